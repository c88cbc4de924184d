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
        PeakPickVer5 = 5
    }
}
