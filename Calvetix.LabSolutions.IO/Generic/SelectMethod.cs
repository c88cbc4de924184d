/*
 * Stored as ulong. Mixed is 0xFFFFFFFF (4294967295), the 32-bit maximum, not ulong.MaxValue.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum SelectMethod : ulong
    {
        Mixed = 0xFFFFFFFF,
        None = 0,
        Preferred = 1,
        SpectrumPattern = 2,
        Intensity = 3
    }
}
