namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// Data-file property tag of a file property (missing from the first commit; written from its callers).
    /// </summary>
    public class DataFilePropTagObject
    {
        // Version of the acquisition software that wrote the data file (read by DataObject).
        public string Version { get; internal set; }

        // Number of measured wavelengths (DataObject.LineNumber).
        public int LineNo { get; internal set; }
    }
}
