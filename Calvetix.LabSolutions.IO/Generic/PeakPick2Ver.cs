namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// PeakPick2Current and PeakPickVer5 share the value 5, so ToString may return either name.
    /// </summary>
    public enum PeakPick2Ver
    {
        PeakPick2Current = 5,
        PeakPick2VerNone = 0,
        PeakPick2Ver1 = 1,
        PeakPick2Ver2 = 2,
        PeakPick2Ver3 = 3,
        PeakPick2Ver4 = 4,
        PeakPickVer5 = 5,
        // Names the LC/GC data processing uses (LSSDataProcObject.Channel.cs): the versions in order; PeakPick2_50
        // is a case label beside PeakPick2Current in one switch, so it takes a value of its own (chosen).
        PeakPick2None = PeakPick2VerNone,
        PeakPick2_10 = PeakPick2Ver1,
        PeakPick2_11 = PeakPick2Ver2,
        PeakPick2_12 = PeakPick2Ver3,
        PeakPick2_20 = PeakPick2Ver4,
        PeakPick2_50 = 6,
        // Names the tests (021) use: the versions in order, and NeedUpdate, which the code names nowhere
        // (value not known from the code; an unassigned number)
        Version1 = PeakPick2Ver1,
        Version2 = PeakPick2Ver2,
        Version3 = PeakPick2Ver3,
        Version4 = PeakPick2Ver4,
        Version5 = PeakPickVer5,
        NeedUpdate = -1,
    }
}
