using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// The stream data management class in the file
    /// </summary>
    public class StgDataObjectInfo
    {
        /// <summary>
        /// The name of instance's type
        /// </summary>
        internal string ObjectName
        {
            // Key used by StgDataCollectionObj.Search, compared case-insensitively, and by
            // DataObject.GetLssStgObject to find the matching object in a data file.
            get;
            set;
        }

        /// <summary>
        ///  Stream data object
        /// </summary>
        internal LssStgObject StgObj
        {
            // Searching, saving and deploying all read this without a null check.
            get;
            set;
        }
    }
}
