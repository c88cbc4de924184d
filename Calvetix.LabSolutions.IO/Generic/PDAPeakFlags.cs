using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Kinds of peak in LSSPeakData.flag that the noise calculation (LSSDataProc/NoiseDriftCalcTool.cs) leaves out
    /// of its peak ranges. The values are single bits chosen from those PeakFlags leaves free
    /// (0x10000 to 0x800000; 0x01000000 is read elsewhere).
    /// </summary>
    [Flags]
    public enum PDAPeakFlags
    {
        ZeroPeak = 0x00010000,
        SplittePeak = 0x00020000,
        NegativePeak = 0x00040000,
    }
}
