namespace Calvetix.LabSolutions.IO.MassDataProc
{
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
