namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// The PDA raw data of one data file as the stateless processing API reads it
    /// (implemented by LSSRawData.PDARawDataObject).
    /// </summary>
    public interface IPDARawData
    {
    }
}
