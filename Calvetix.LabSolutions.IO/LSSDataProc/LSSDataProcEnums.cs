namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Results of LSSNoiseCalc.Tool_CompareDouble: the sign of val1 - val2,
    /// as MassCalcTool.Tool_CompareDouble returns it.
    /// </summary>
    public enum ECompareResult : short
    {
        eSmaller = -1,
        eEqual = 0,
        eLarger = 1,
    }
}

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Event codes of the peak-integration time program that the AI adapters write (the values are this
    /// library's own): a forced ("bunch") integration block begins, each peak
    /// starts (BunchCalSt) and ends (BunchCalEn) at the given time, and the block is applied to all peaks.
    /// </summary>
    public enum EvType : ushort
    {
        BunchCalBegin = 0x0530,
        BunchCalSt = 0x0531,
        BunchCalEn = 0x0532,
        AllCalBegin = 0x0533,
    }

    /// <summary>
    /// Option bits of HakeiParam.OnOffFlag for the iPreCFinder integration:
    /// the same bits as OnOffFlagForLcV2, which the AI adapter maps onto them.
    /// </summary>
    [System.Flags]
    public enum OnOffFlag : ushort
    {
        UsesIntegrationInterval = (ushort)Generic.OnOffFlagForLcV2.UsesIntegrationInterval,
        UsesMinArea = (ushort)Generic.OnOffFlagForLcV2.UsesMinArea,
        UsesMinHeight = (ushort)Generic.OnOffFlagForLcV2.UsesMinHeight,
        UsesMaxPeakNumber = (ushort)Generic.OnOffFlagForLcV2.UsesMaxPeakNumber,
        UsesRelativeValue = (ushort)Generic.OnOffFlagForLcV2.UsesRelativeValue,
    }

    /// <summary>The 3D (PDA) option bits of HakeiParam.OnOffFlag (as OnOffFlagForLcV2).</summary>
    [System.Flags]
    public enum OnOffFlag_3D : ushort
    {
        UsesRelativeValueForAllPeak = (ushort)Generic.OnOffFlagForLcV2.UsesRelativeValueForAllPeak,
    }

    /// <summary>
    /// Baseline kinds in LSSPeakData.flag (the values are this library's own):
    /// a peak whose flag is exactly StoU | UtoE is a baseline row, not a detected peak.
    /// </summary>
    [System.Flags]
    public enum PeakType : uint
    {
        StoU = 0x0100,
        UtoE = 0x0200,
    }
}

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Constants of the LC/GC data processing named by its callers:
    /// the group/curve id that stands for "all" (-100, as LSSDataProcObject.CalibPointsAndResults.cs documents it).
    /// </summary>
    internal static class CONST
    {
        internal const int DP_CLEAR_ALL = -100;
    }

    /// <summary>The on/off value of the processing flags (UseFlag, UseDilfactor).</summary>
    internal static class LabSolutionsDef
    {
        internal enum Flag
        {
            OFF = 0,
            ON = 1,
        }
    }

    /// <summary>
    /// Row kinds and display modes of the PDA spectrum table (the table counts a row as displayed when
    /// DispMode is not 0; the kinds are this library's own values: rows the peak table registers are SP_AUTO).
    /// </summary>
    internal enum SPECTABLE_TYPE
    {
        SP_MANUAL = 0,
        SP_AUTO = 1,
    }

    internal enum SPECTABLE_DISP_MODE
    {
        SP_HIDE = 0,
        SP_DISP = 1,
    }

    /// <summary>Multi-chromatogram kinds: 0 is the derivative (centre wavelength and bandwidth) kind.</summary>
    internal enum PDAMultiCRType
    {
        Derivative = 0,
    }
}
