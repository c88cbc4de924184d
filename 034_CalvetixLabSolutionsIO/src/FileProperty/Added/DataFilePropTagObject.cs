namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// Data-file property tag of a file property (missing from the first commit; written from its callers).
    /// </summary>
    public class DataFilePropTagObject
    {
    }
}
