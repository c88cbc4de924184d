namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Values of MassSpecListObject.RawMode: the raw
    /// spectrum is the top scan alone, or averaged over a scan range of the chromatogram.
    /// </summary>
    internal static class RawMode
    {
        internal const short Spectrum = 0;
        internal const short Chromatogram = 1;
    }
}
