using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>Numbers the MS identification uses (values as its comments and callers give them).</summary>
    internal static class Constant
    {
        /// <summary>Per cent (ratios and window widths).</summary>
        internal const double Percent = 100.0;

        /// <summary>Milliseconds per minute.</summary>
        internal const double MinInMsec = 60000.0;

        /// <summary>Upper bound of a reference-ion intensity ratio [%].</summary>
        internal const double MaxRefIntensityRatio = 100.0;
    }

    /// <summary>Reference ions of a compound: numbered 1 to 5.</summary>
    internal enum RefionFlagState
    {
        None = 0,
        One = 1,
        Five = 5,
    }

    /// <summary>Peak-table index values: 0 = no entry / first index, 1 = step to the next (1-based) index, -1 = not found.</summary>
    internal enum ArrayIndexState
    {
        UNKNOWN_VAL = -1,
        EMPTY = 0,
        ALL_RANGE = 0,
        NEXT = 1,
        ADJUST = 1,
    }
}

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>Values of the MS calibration settings (group table, quantitation parameters) as the calibration code compares them.</summary>
    internal static class ConstantValue
    {
        /// <summary>MassGroupTable.MakeCalCurve: 1 = the group makes its calibration curve.</summary>
        internal enum MakeCalCurve
        {
            Off = 0,
            On = 1,
        }

        /// <summary>QuantitationParam.GroupingMode: 0 = no grouping; it takes the MakeCalCurve codes
        /// (CalibrationMs.MakeCalibrationCurve.cs), 3 being the QC-check grouping (MassGroupTable.CalibCurveType).</summary>
        internal enum GroupingMode
        {
            Individual = 0,
            ObjectOfQuantitation_QCCheckCompound = Generic.Param.MS.MassGroupTable.CalibCurveType.NoAotoCal_AllUseOutputCalibrationCurve,
        }

        /// <summary>Quantitation method numbers (QuantitationMode): 3 = internal standard.</summary>
        internal enum QMethod
        {
            SpecifyIs = Generic.Param.QuantitationMode.InternalStandard,
        }
    }

    /// <summary>The quantitation method numbers (QuantitationMode values) under the names the concentration calculation switches on.</summary>
    internal static class CalcQMethodTypes
    {
        internal const short NaiveInternal = (short)Generic.Param.QuantitationMode.AreaNormalization;
        internal const short TotalAreaPercent = (short)Generic.Param.QuantitationMode.CorrectedAreaNormalization;
        internal const short Internal = (short)Generic.Param.QuantitationMode.InternalStandard;
        internal const short Absolute = (short)Generic.Param.QuantitationMode.ExternalStandard;
        internal const short ExternalStandardTotalArea100 = (short)Generic.Param.QuantitationMode.CorrectedAreaNormalizationWithScaleFactor;
        internal const short StandardAddition = (short)Generic.Param.QuantitationMode.StandardAddition;
    }
}

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>HakeiParam.NoiseDataFileKind under the name the MS peak integration compares it with.</summary>
    internal static class NoiseCalcDataFile
    {
        /// <summary>Noise from the selected (original) data file.</summary>
        internal const HakeiNoiseData SelectDataFile = HakeiNoiseData.Order;
    }

    /// <summary>HakeiParam.SmoothingMode under the name the MS peak detection compares it with.</summary>
    internal static class MassSmoothingMethods
    {
        internal const Generic.Smoothes NONE = Generic.Smoothes.None;
    }
}

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>Function codes that the MS spectrum processing asks IMassParametersObject.IsSupported about.</summary>
    internal static class MassParameterType
    {
        /// <summary>LCMS frequency-cutoff spectrum procedure: the next function-code bit after 1 and 2
        /// (MassParameters/Added/FuncCode.cs); none of the parameter readers here supports it.</summary>
        internal const ushort LCMSFrequencyCutoff = 4;
    }
}
