namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Small enums of the MS data processing.

    /// <summary>Which peak-pick parameters to delete.</summary>
    internal enum PPParamType
    {
        ALL,
        MC,
        ID,
    }
}
