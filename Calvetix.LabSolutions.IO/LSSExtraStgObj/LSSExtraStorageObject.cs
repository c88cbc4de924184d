namespace Calvetix.LabSolutions.IO.LSSExtraStgObj
{
    //Storage folder to store additional LabSolutions data not defined as StgObject
    /// <summary>
    /// Storage folders / streams / struct for storing data not defined as StgObject in LabSolutions
    /// </summary>
    public class LSSExtraStorageObject_Data : LSSExtraStorageObject
    {
        // The key under which the file object holds this storage object (GetLssStgObject).
        internal const string FileTag = Generic.FileObject.LSSEXTRASTGOBJ_DATA;
        static string STGN_LSS_EXTRASTGOBJ_DATA = "LSSExtStgObj Data";
        public LSSExtraStorageObject_Data()
        {
            // Setting the storage name here lets the shared base class find the sub-storage called
            // "LSSExtStgObj Data".
            _myStorageName = STGN_LSS_EXTRASTGOBJ_DATA;
        }
    }

    /// <summary>
    /// Storage folders / streams / struct for storing data not defined as StgObject in LabSolutions
    /// </summary>
    public class LSSExtraStorageObject_Param : LSSExtraStorageObject
    {
        // The key under which the file object holds this storage object (GetLssStgObject).
        internal const string FileTag = Generic.FileObject.LSSEXTRASTGOBJ_PARAM;
        static string STGN_LSS_EXTRASTGOBJ_PARAM = "LSSExtStgObj Param";
        public LSSExtraStorageObject_Param()
        {
            // Same as the data class, but it points at the "LSSExtStgObj Param" sub-storage.
            _myStorageName = STGN_LSS_EXTRASTGOBJ_PARAM;
        }
    }
}
