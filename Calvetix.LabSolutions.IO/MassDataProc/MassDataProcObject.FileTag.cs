namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // The storage name under which a file holds this object (FileObject.GetLssStgObject), read by Data under
    // both names, as MassRawDataObject has them.
    public partial class MassDataProcObject
    {
        internal const string FileTag = "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject";
        internal const string StreamName = FileTag;
    }
}
