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

    /// <summary>
    /// Peak-data error bits checked before identification and quantitation (the PEAKDATAERR_*
    /// values of MassDataProcObject).
    /// </summary>
    internal enum ErrorType : ushort
    {
        Peak = MassDataProcObject.PEAKDATAERR_NOTPEAK,
        Retention = MassDataProcObject.PEAKDATAERR_NOTIDENTIFIED,
        NoSpecifiedPeak = MassDataProcObject.PEAKDATAERR_NOTQUANTIFY,
    }
}
