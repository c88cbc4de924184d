/*
 * Bit flags on a detected peak. Bits 0x1 to 0x8000 are all named, while bits 0x00010000 to
 * 0x01000000 have no member.
 */
using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    [Flags]
    public enum PeakFlags
    {
        FirstHPeak = 0x00000001,
        CalculatedPeak = 0x00000002,
        LeadingMain = 0x00000004,
        FinalPeak = 0x00000008,
        FirstPeak = 0x00000010,
        TailingMain = 0x00000020,
        Error = 0x00000040,
        HPeak = 0x00000080,
        Tailing = 0x00000100,
        Force1 = 0x00000200,
        Force2 = 0x00000400,
        Leading = 0x00000800,
        HDown = 0x00001000,
        CutMainArea = 0x00002000,
        ManualIdentify = 0x00004000,
        ManualInteg = 0x00008000,
        SatPkCorrect = 0x02000000,
        /// <summary>
        /// ErrorInfo spans two bits, 0x04000000 and 0x08000000, so test it as (flags &amp;
        /// ErrorInfo) and not as a single flag.
        /// </summary>
        ErrorInfo = 0x0C000000,
        Deconv = 0x10000000
    }
}
