using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing
{
    // Codes the stateless MS identification / calibration and the PDA purity compare by name; the numbers are
    // those the MassDataProc / LSSDataProc code uses for the same fields (literals or its enums).

    /// <summary>Bits of MassPeakTable.PeakFlag: a split main peak keeps the leading (before) and tailing (after)
    /// parts flagged beside it; the identified peak carries the identification bit.</summary>
    internal enum PeakFlagKind : uint
    {
        PeakTop = PeakFlags.LeadingMain,
        Backward = PeakFlags.Leading,
        DividedPeakAfter = PeakFlags.TailingMain,
        Forward = PeakFlags.Tailing,
        Identified = PeakFlags.ManualIdentify,
    }

    /// <summary>QuantitationParam.RemoveUnidPeaks: 1 removes the peaks that are not identified.</summary>
    internal enum RemoveUnidPeaksKind : short
    {
        Enabled = QuantitationParam.RemoveUnidPeaksMode.RemoveUnident,
    }

    /// <summary>CalibCurve.Function on GC/MS when the curve is not applied: mapped as MassDataProcObject.CalibInfo.cs
    /// (GetCalCurve) maps the same functions.</summary>
    internal enum CalCurveFuncKind : short
    {
        LinearWithIntercept = ContLineFunctions.Linear,
        LinearWithoutInterceptBy0 = ContLineFunctions.Multiple,
        QualitativeCurve = ContLineFunctions.MultipleUT,
        QualitativeCurveWithoutInterceptBy0 = ContLineFunctions.MultipleUT,
        LinearWithoutIntercept = ContLineFunctions.UvLinear,
        QualitativeCurveWithoutIntercept = ContLineFunctions.UvLinear,
    }

    /// <summary>Bits of MassCompoundResults.QuError: 0x0040 below and 0x0020 above the calibration range
    /// (MassDataProcObject.ConcentrationCalc.cs).</summary>
    internal static class QuErrorKind
    {
        internal enum MassCompoundResults : short
        {
            CalibRangeUpper = 0x0020,
            CalibRangeLower = 0x0040,
        }
    }

    /// <summary>QuError bits when a quadratic curve has no solution: 0x0080 for a curve opening downward,
    /// 0x0100 otherwise (MassDataProcObject.ConcentrationCalc.cs).</summary>
    internal enum MassQuantiError : short
    {
        CurveUpExceeded = 0x0080,
        CurveDownExceeded = 0x0100,
    }

    /// <summary>The same bits of MassGroupResults.GroupError.</summary>
    internal enum MassGroupMemberError : short
    {
        CurveUpExceeded = MassQuantiError.CurveUpExceeded,
        CurveDownExceeded = MassQuantiError.CurveDownExceeded,
    }

    /// <summary>IdError bit set on GC/MS with it (0x2000, MassDataProcObject.ConcentrationCalc.cs).</summary>
    internal enum MassIdError : short
    {
        RetentionTimeNotMatched = 0x2000,
    }

    /// <summary>QuantitationParam.UseDilfactor 10: the dilution is applied per mass (MassDataProcObject.ConcentrationCalc.cs
    /// skips the dilution step on it).</summary>
    internal static class QuantitationParamEntryWordDefs
    {
        internal const short USE_DIL_FACTOR_PER_MASS = QuantitationParam.USE_DILFACTOR_TO_CURVE_AREA;
    }

    /// <summary>PDAMultiCRTableData.Type: the derivative kind is LSSDataProc's PDAMultiCRType.Derivative; the
    /// purity-angle kinds take the next numbers (not known from the code).</summary>
    internal enum PDA_MULTICR : short
    {
        PDA_MULTICR_DERIVATIVE_SPEC = PDAMultiCRType.Derivative,
        PDA_MULTICR_PURITY_ANGLE = 1,
        PDA_MULTICR_PURITY_ANGLE_RATIO = 2,
        PDA_MULTICR_PURITY_ANGLE_DIFF = 3,
    }

    /// <summary>ElementAtOrDefault with a default of the caller's (net48's LINQ has none).</summary>
    internal static class ReadOnlyListExtensions
    {
        internal static T ElementAtOrDefault<T>(this IReadOnlyList<T> list, int index, T defaultValue)
            => list != null && index >= 0 && index < list.Count ? list[index] : defaultValue;
    }
}
