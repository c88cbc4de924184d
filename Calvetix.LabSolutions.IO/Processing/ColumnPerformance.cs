using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.MassDataProc;
using CalcFuncWrapper = Calvetix.LabSolutions.IO.LSSDataProc.CalcFuncWrapper;

namespace Calvetix.LabSolutions.IO.Processing;

/// <summary>
/// The Column Performance class.
/// </summary>
public static class ColumnPerformance
{
    /// <summary>
    /// The Column Performance (LcGc/2D).
    /// </summary>
    /// <param name="colPerformParam">The Column Performance Parameters.</param>
    /// <param name="peakTables">The peak tables.</param>
    /// <returns>The results to contain in return tuple.</returns>
    public static (IoModuleResult ResultCode, List<LSSPeakTable> Result) CalculateColumnPerformanceLcGc2D(
        ColPerfomParam colPerformParam,
        IReadOnlyList<LSSPeakTable> peakTables
    )
    {
        // execute calculate column performance
        IoModuleResult resultCode;
        // The column length is taken from the parameters and passed separately to each per-table
        // calculation.
        var colLen = colPerformParam.ColumnLen;
        var lstLssPeakTable = new List<LSSPeakTable>();
        foreach (var table in peakTables)
        {
            resultCode = CalcFuncWrapper.Calc_ColumnPerformance(colPerformParam, colLen, table, out var outTable);
            if (resultCode.Failed())
            {
                resultCode.LogError("Calc_ColumnPerformance failed.");
                // Processing stops at the first failing table and returns a null list, discarding
                // tables already computed.
                return (resultCode, null);
            }

            lstLssPeakTable.Add(outTable);
        }

        // get relative RT
        resultCode = LSSDataProcObject.GetRelativeRT(colPerformParam, ref lstLssPeakTable);
        if (resultCode.Failed())
        {
            resultCode.LogError("GetRelativeRT failed.");
            return (resultCode, null);
        }

        return (resultCode, lstLssPeakTable);
    }

    /// <summary>
    /// The Column Performance (PDA).
    /// </summary>
    /// <param name="colPerformParam">The Column Performance Parameters.</param>
    /// <param name="peakTables">The peak tables.</param>
    /// <returns>The results to contain in return tuple.</returns>
    public static (IoModuleResult ResultCode, List<PDAPeakTable> Result) CalculateColumnPerformancePda(
        ColPerfomParam colPerformParam,
        IReadOnlyList<PDAPeakTable> peakTables
    )
    {
        // delegate to LcGcModule, because “PDA Column Performance calculation” and “LcGc & 2D Column Performance (List of LSSPeakTable)” are same algorithm.
        var lssTable
            = peakTables.Select(
                                table => new LSSPeakTable { Table = table.Table.Select(x => x.peak_data).ToList() })
                        .ToList();
        // The result tables line up one-to-one and row-by-row with the input tables, which the
        // copy-back below relies on.
        var (resultCode, lssResult)
            = CalculateColumnPerformanceLcGc2D(colPerformParam, lssTable);
        if (resultCode.Failed())
        {
            resultCode.LogError("CalculateColumnPerformance failed.");
            return (resultCode, null);
        }

        var pdaPeakTables = new List<PDAPeakTable>();
        // Zip stops at the shorter sequence, so any extra inputs beyond the returned tables are
        // left out of the result.
        foreach (var (inTable, outTable) in peakTables.Zip(lssResult, (inTable, outTable) => (inTable, outTable)))
        {
            // The input PDA tables are updated in place and returned, so the caller's objects
            // carry the new peak data.
            var res = inTable; // 更新先の PDAPeakTable
            for (var i = 0; i < res.Table.Count; i++)
            {
                res.Table[i].peak_data = outTable.Table[i];
            }

            pdaPeakTables.Add(res);
        }

        return (resultCode, pdaPeakTables);
    }

    /// <summary>
    /// Handles column performance calculation based on different scenarios.
    /// </summary>
    /// <param name="colPerform">The Column Performance Parameters.</param>
    /// <param name="isIDPeak">Whether the identified peaks are used.</param>
    /// <param name="peakTable">The peak table</param>
    /// <returns>The function result.</returns>
    public static IoModuleResult CalculateColumnPerformanceMs(ColPerfomParam colPerform, bool isIDPeak, ref List<MassPeakTable> peakTable)
    {
        // The list is passed by ref only to match the signature; this call never reassigns it.
        return MassDataProcObject.CalcMS_ColumnPerformance(colPerform, peakTable, isIDPeak);
    }
}
