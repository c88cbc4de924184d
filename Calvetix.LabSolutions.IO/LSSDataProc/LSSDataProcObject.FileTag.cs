namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    // The storage name under which a file holds this object (FileObject.GetLssStgObject), read by Data.
    public partial class LSSDataProcObject
    {
        internal const string FileTag = Generic.FileObject.LSSDATAPROCOBJ;
    }
}
