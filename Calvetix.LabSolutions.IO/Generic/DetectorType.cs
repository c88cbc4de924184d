namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// The detector kind of a detector/channel-information entry (S_LSS_DETCH_DATA.nDetType):
    /// 0 an LC/GC detector, 1 a PDA (the 3D-PDA check of the data object tests DetType == 1).
    /// </summary>
    public enum DetectorType
    {
        LCGC = 0,
        DAD = 1,
        // the names the LC/GC data processing uses for the same values
        Lc = LCGC,
        LC = LCGC,
        Pda = DAD,
        PDA = DAD,
    }
}
