namespace Calvetix.LabSolutions.IO.MassRawData.Qlm
{
    /// <summary>
    /// One MS spectrum of the single-quadrupole peak-picking work area (QlmRawDataMain.TPeakPicking.spectra);
    /// nothing reads its content.
    /// </summary>
    internal struct TQpMsSpectra
    {
    }
}
