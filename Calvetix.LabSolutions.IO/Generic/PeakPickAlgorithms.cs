namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Auto is -1, and the remaining algorithms count up from Pac at 0.
    /// </summary>
    public enum PeakPickAlgorithms
    {
        Auto = -1,
        Pac = 0,
        iPreCFinder,
        AI_V2,
        AI_GCMS,
        AI_GCMS_V2,
        AI_LC,
        AI_LC_V2,
        // Names the MS processing uses for existing values
        Standard = Pac,
        StandardAlgorithm = Pac,
        iCRomatopeak = iPreCFinder,
        // and the data object
        Calvetix = Pac,
        OriginalAlgorithmCalvetix = Pac,
        CFinders = iPreCFinder,
        // Names the tests (021) use that the code names nowhere (values not known from the code; unassigned numbers)
        Undefined = -2,
        GCMSScan = 20,
        GCMSSIM = 21,
        GCMSMSQ = 22,
        OneLineOnly = 23,
    }
}
