using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing;

/// <summary>
/// The calibration standard sample helper for MS.
/// </summary>
public class CalibrationStandardSampleMs
{
    /// <summary>
    /// Get or Set the FileName.
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// Get or Set the Sample information.
    /// </summary>
    public SampleInfoObject SampleInfo { get; set; }

    /// <summary>
    /// Get or set the level no.
    /// </summary>
    public short LevelNo { get; set; }

    /// <summary>
    /// Get or Set the AverageTime.
    /// </summary>
    public short AveTime { get; set; }

    /// <summary>
    /// Get or Set the Hashmap, (compound_id, peak_table)
    /// </summary>
    public IReadOnlyDictionary<short, MassPeakTable> IdentifiledPeaks { get; set; }
}

/// <summary>
/// Work class for CalibrationStandardSampleMs.
/// </summary>
public static class CalibrationStandardSampleMsHelper
{
    /// <summary>
    /// Convert DataObject to CalibrationStandardSampleMs.
    /// </summary>
    /// <param name="dataObj">The DataObject we need to convert</param>
    /// <param name="compoundCount">The compound count</param>
    /// <returns>The CalibrationStandardSampleMs</returns>
    public static CalibrationStandardSampleMs ToCalibrationStandardSampleMs(this DataObject dataObj, int compoundCount)
    {
        // The cast assumes the data object's storage object of this type name is a
        // MassDataProcObject.
        var dataProcObj = (MassDataProcObject)dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName);

        // Compound ids are tried from 1 to compoundCount; results that are null or have an id of 0
        // or less are dropped. Duplicate ids make ToDictionary throw.
        var identifiledMassPeaks = Enumerable.Range(1, compoundCount)
                                             .Select((compoundId) =>
                                             {
                                                 dataProcObj.GetTargetIdentifiedResult(out var dataPeakTable, (short)compoundId);
                                                 return dataPeakTable;
                                             })
                                             .Where(peakData => peakData != null && peakData.IdNo > 0)
                                             .ToDictionary(peakData => peakData.IdNo); // key = compound_id, value = peak_table

        return new CalibrationStandardSampleMs
        {
            FileName = dataObj.FileName,
            IdentifiledPeaks = identifiledMassPeaks,
            SampleInfo = dataObj.SampleInfo,
            LevelNo = dataObj.LevelNo,
            AveTime = dataObj.AveTime,
        };
    }
}
