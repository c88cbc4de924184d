namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Column-performance calculation methods: the slot of each method in MassPeakTable's result and
    /// error-flag arrays, as MassColumnPerformance fills them.
    /// </summary>
    public enum ECalculationMethod : short
    {
        USP = 0,
        JP = 1,
        JP2 = 2,
        EP = 3,
        BP = 4,
        DAB = 5,
        EMG = 6,
        EMG50 = 7,
        AH = 8,
        USP2 = 9,
        USER = 15,
    }
}
