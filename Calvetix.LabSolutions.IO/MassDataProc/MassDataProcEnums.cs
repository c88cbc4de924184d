namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Small enums of the MS data processing that the first commit uses and does not hold; written
    // from their callers.

    /// <summary>Which peak-pick parameters to delete.</summary>
    internal enum PPParamType
    {
        ALL,
        MC,
        ID,
    }
}
