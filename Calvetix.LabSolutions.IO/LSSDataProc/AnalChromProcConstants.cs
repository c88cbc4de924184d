using System;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    // Constants of the LC/GC/PDA data processing that LSSDataProcObject.ConcAccuracy.cs/.DynamicRangeExtension.cs
    // use. Where Processing writes the same flags as literals, the
    // values are taken from there; the others are chosen, distinct, as noted.

    /// <summary>
    /// Bits of LSSPeakData.flag set by the PDA dynamic-range extension. Processing/PeakIntegrationLcGcPda.cs writes
    /// NoCorrectSPC|OverlappedByMultiPeak as 0x04000040 and NoCorrectSPC|FailedToOptimizeRT as 0x08000040:
    /// NoCorrectSPC is Generic.PeakFlags.Error and the kinds are the values of the two-bit PeakFlags.ErrorInfo field;
    /// SpecBeyond takes its last value. DynamicRangeExtension is PeakFlags.SatPkCorrect (saturated-peak correction).
    /// </summary>
    [Flags]
    internal enum AnalChromProcPeakFlag
    {
        NoCorrectSPC = 0x00000040,
        OverlappedByMultiPeak = 0x04000000,
        FailedToOptimizeRT = 0x08000000,
        SpecBeyond = 0x0C000000,
        DynamicRangeExtension = 0x02000000,
    }

    internal enum AnalChromProcCalcurate : long
    {
        /// <summary>No correction-spectrum time found: the -1 that LSSChromatogramObject.CalcDRE_GetCorrectionSpectrumTime returns.</summary>
        PDA_CHROM_SE_NOTPK = -1,
    }

    /// <summary>Search direction for the next absorption maximum: 0 longer, 1 shorter wavelengths (as the parameter's comment gives).</summary>
    internal enum PDAWaveDirection : short
    {
        Longer = 0,
        Shorter = 1,
    }

    /// <summary>The PDA extracted-chromatogram channels, numbered from 1 (chosen: 1 to 16).</summary>
    internal enum PDAAnalyChAll : short
    {
        Extract1 = 1,
        Extract16 = 16,
    }

    internal static class LabSolutionsConst
    {
        /// <summary>
        /// Quantitation methods (QuantitationParam.Method) of GC/MS that QC checks skip. The values 0 to 6 are
        /// Generic.Param.QuantitationMode; these follow it (chosen).
        /// </summary>
        internal static class LQT_ANALYSIS_METHOD_KIND
        {
            internal const short LQT_METHOD_GC_MASS_SPECTRA = 7;
            internal const short LQT_METHOD_LIBRARY = 8;
            internal const short LQT_METHOD_TABLE = 9;
        }
    }

    /// <summary>Bits of the compound result's qu_error; Tool.RESULT_QUERROR_* use 2 to 256, the calculation error takes 1 (chosen).</summary>
    [Flags]
    internal enum LSQT_ERR_CODE
    {
        LQT_ERR_COMP_CALC = 0x0001,
    }
}

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// HakeiParam.TimeRange, how the noise time range is set: Processing/NoiseCalculationLcGcPda.cs takes 2 as the
    /// per-peak (ASTM) range, which NoiseDriftCalcTool calls ProximityOfPeak; UserDesignation (start/end times of the
    /// parameter) takes 1, after the default 0 (chosen).
    /// </summary>
    internal enum TimeRange
    {
        UserDesignation = 1,
        ProximityOfPeak = 2,
    }

    /// <summary>The PDA raw data kinds that PDARawDataObject.IsExistData tells apart (PDARawDataAccess.*DATA).</summary>
    internal enum RawDataKind
    {
        ForeGround = LSSRawData.PDARawDataAccess.FOREGROUNDDATA,
        BackGround = LSSRawData.PDARawDataAccess.BACKGROUNDDATA,
    }
}
