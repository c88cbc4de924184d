namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>Peak-list numbers of a compound: 0 is the target (quantitation) ion, 1 to 5 its reference ions
    /// (the refIonNo of GetPeakDataRef / GetOffsetById); used by the MS identification's callers.</summary>
    internal enum RefIonPeakNumber : short
    {
        Target = 0,
    }
}
