namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>Relative retention time on/off (ColPerfomParam.RelativeRtFlag).</summary>
    public enum ERelRtFlag
    {
        eRelRtFlag_Off = 0,
        eRelRtFlag_On = 1,
    }

    /// <summary>Reference of the relative retention time (ColPerfomParam.RelativeRtRefrtFlag).</summary>
    public enum ERelRtRefrtFlag
    {
        eRelRtRefrtFlag_Time = 0,
        eRelRtRefrtFlag_PeakID = 1,
    }
}
