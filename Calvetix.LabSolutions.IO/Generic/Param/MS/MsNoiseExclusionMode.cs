namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Noise exclusion setting of a Q-TOF event; the values are those of QTFL.NOISE_EXCLUSION_MODE
    /// (0: the default setting, 2: set from the precursor by hand), which callers cast to.
    /// </summary>
    internal enum MsNoiseExclusionMode
    {
        _None = 0,
        _SetPrecursor = 2,
    }
}
