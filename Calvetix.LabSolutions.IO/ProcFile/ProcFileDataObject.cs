/*
 * Manages one processing file's data storage, named from a management number, and the two child
 * storage objects it holds: a file-property object (GC/MS or LC/MS variant, picked by mass type)
 * and a mass data processing object. The constructor builds both, makes this object their parent
 * and connects them to the file object. SaveProc copies state from a connected DataObject into the
 * children and saves them, while DeployProcFileData copies the children back out into that
 * DataObject. ConnectDataObject must come first for either to move data; DeployProcFileData reads
 * the DataObject without a null check. The mass data processing child is linked to the
 * DataObject's processing object only for the length of a save or deploy, then closed.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// It is the stream data management class in the processing file
    /// </summary>
    internal class ProcFileDataObject : LssStgObject
    {
        /// <summary>
        /// Default storage name
        /// </summary>
        private const string STGN_PROCFILEDATA = "Processing File Data_";

        /// <summary>
        /// Instance of data object
        /// </summary>
        private DataObject _dataObj = null;

        /// <summary>
        /// Management number managed in PF
        /// </summary>
        private int _managementNo = 0;

        /// <summary>
        /// Flag which indicate whether the file storage is new or not.
        /// </summary>
        private bool _isAdd = false;

        /// <summary>
        /// Stream data management object
        /// </summary>
        private StgDataCollectionObj _stgDataCollection = null;

        /// <summary>
        /// Stream data management object
        /// </summary>
        internal StgDataCollectionObj StgDataCollection
        {
            get
            {
                return _stgDataCollection;
            }
        }

        /// <summary>
        /// This flag indicates whether the information has been changed after the previous save operation.
        /// </summary>
        internal override bool IsModified
        {
            get
            {
                // The result is true as soon as any child reports a change. With an empty
                // collection the loop never runs, so the result is false.
                bool isModified = false;
                foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
                {
                    isModified = dataInfo.StgObj.IsModified;
                    if (isModified)
                        break;
                }

                return (isModified);
            }
        }

        /// <summary>
        /// Disconnect FileObj. 
        /// </summary>
        public override void DisconnectFileObj()
        {
            // RemoveAll disconnects each child from this parent before clearing the list. Setting
            // the field to null makes the destructor skip its own cleanup afterwards.
            if (_stgDataCollection != null)
            {
                _stgDataCollection.RemoveAll();
                _stgDataCollection = null;
            }
            base.DisconnectFileObj();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="managementNo">Management number executed in ProcFileObject</param>
        /// <param name="isAdd">Whether the storage of processing file is new or not</param>
        /// <param name="fileObj">Instance of FileObject</param>
        /// <param name="massType">Type of mass data</param>
        public ProcFileDataObject(int managementNo, bool isAdd, FileObject fileObj, MassType massType)
        {
            // Example: management number 3 gives the storage name "Processing File Data_3".
            _myStorageName = STGN_PROCFILEDATA + managementNo.ToString();
            _managementNo = managementNo;
            _isAdd = isAdd;
            _stgDataCollection = new StgDataCollectionObj();

            // Any mass type other than GCMS gets the LC/MS variant. Both variants are registered
            // under the FilePropertyObject name, so later lookups by name find whichever one was
            // built.
            if (MassType.GCMS != massType)
            {
                StgDataObjectInfo filePropertyInfo = new StgDataObjectInfo();
                filePropertyInfo.ObjectName = "Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject";
                filePropertyInfo.StgObj = new LcmsFilePropertyObject();
                _stgDataCollection.Add(filePropertyInfo);
            }
            else
            {
                StgDataObjectInfo filePropertyInfo = new StgDataObjectInfo();
                filePropertyInfo.ObjectName = "Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject";
                filePropertyInfo.StgObj = new GcmsFilePropertyObject();
                _stgDataCollection.Add(filePropertyInfo);
            }

            StgDataObjectInfo massDataProcInfo;
            massDataProcInfo = new StgDataObjectInfo();
            massDataProcInfo.ObjectName = "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject";
            var massDataProcObject = new MassDataProcObject();
            massDataProcObject.RestrictSaveMode = true; //キャッシュに保存するのみで完了させる
            massDataProcInfo.StgObj = massDataProcObject;
            _stgDataCollection.Add(massDataProcInfo);

            // Every child gets this object as its parent storage before it is connected to the
            // file object.
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                dataInfo.StgObj.ConnectParentStorage(this);
            }
            // The mass data processing child receives the default external level 0 here.
            ConnectFileObjectToStorageObjects(fileObj);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ProcFileDataObject()
        {
            // The null check skips this cleanup when DisconnectFileObj has already released the
            // collection.
            if (_stgDataCollection != null)
            {
                foreach (StgDataObjectInfo info in _stgDataCollection)
                {
                    info.StgObj.DisconnectParentStorage();
                }
                _stgDataCollection.RemoveAll();
                _stgDataCollection = null;
            }
        }

        /// <summary>
        /// Connect the DataObject
        /// </summary>
        /// <param name="dataObject">DataObject instance</param>
        /// <returns>Result</returns>
        internal IoModuleResult ConnectDataObject(DataObject dataObject)
        {
            // There is no null check, so passing null has the same effect as DisconnectDataObject.
            // The result is always S_OK.
            _dataObj = dataObject;
            return (IoModuleResult.S_OK);
        }

        /// <summary>
        /// Disconnect DataObject
        /// </summary>
        internal void DisconnectDataObject()
        {
            _dataObj = null;
        }

        /// <summary>
        /// Save the processing file
        /// </summary>
        /// <returns>Processing result</returns>
        internal override IoModuleResult SaveProc()
        {
            IoModuleLogger.Verbose("Info:ProcFileDataObject.SaveProc()");

            var res = IoModuleResult.S_OK;
            // _isAdd is cleared only in SaveCompleted. Repeated SaveProc calls before then create
            // the inner storages again each time.
            if (_isAdd)
                res = CreateInnerStg();

            // With no DataObject connected, only the storage-creation result is returned and no
            // child is saved.
            if (_dataObj == null)
            {
                IoModuleLogger.Verbose("Info:ProcFileDataObject.SaveProc()=>" + res);
                return (res);
            }

            MassDataProcObject massDataObj = (MassDataProcObject)_stgDataCollection.Search("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");

            if (res.Succeeded() && massDataObj != null)
            {
                MassDataProcObject ss = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                // The local mass data processing child is linked to the processing object held by
                // the DataObject's own MassDataProcObject. Copying and saving then work against
                // that object.
                res = massDataObj.ConnectDataProc(ss.GetConnectedDataProcObj());
            }

            // Each child takes in the state of its same-named counterpart in the DataObject before
            // any child is saved.
            if (res.Succeeded())
                res = ReflectDataObject();

            if (res.Succeeded())
            {
                // Children are saved in insertion order, file property first and mass data
                // processing second. The loop stops at the first failure.
                foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
                {
                    res = dataInfo.StgObj.SaveProc();
                    if (res.Failed())
                        break;
                }
            }

            // The link is closed whatever res is, so it never outlives this call, even on failure.
            if (massDataObj != null)
                massDataObj.CloseConnectDataProc();

            IoModuleLogger.Verbose("Info:ProcFileDataObject.SaveProc()=>" + res);
            return (res);
        }

        internal override IoModuleResult SaveCompleted()
        {
            var res = IoModuleResult.S_OK;
            // The flag is cleared before the children are notified. A later SaveProc therefore
            // skips CreateInnerStg even if a child's SaveCompleted fails.
            _isAdd = false;
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                res = dataInfo.StgObj.SaveCompleted();
                if (res.Failed())
                    break;
            }

            return (res);
        }

        /// <summary>
        /// Notice that the root storage is going to be changed.
        /// </summary>
        internal override void NotifyChangingRootStorage()
        {
            // Children are notified before the base class.
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                dataInfo.StgObj.NotifyChangingRootStorage();
            }

            base.NotifyChangingRootStorage();
        }

        /// <summary>
        /// The processing file is deployed .
        /// </summary>
        /// <returns>Process result</returns>
        internal IoModuleResult DeployProcFileData()
        {
            IoModuleLogger.Verbose("Info:ProcFileDataObject.DeployProcFileData()");
            var res = IoModuleResult.S_OK;

            MassDataProcObject massDataObj = (MassDataProcObject)_stgDataCollection.Search("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");

            if (massDataObj != null)
            {
                // This needs ConnectDataObject to have been called first.
                MassDataProcObject ss = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                res = massDataObj.ConnectDataProc(ss.GetConnectedDataProcObj());
            }

            //Return if it failed
            if (res.Failed())
            {
                IoModuleLogger.Verbose("Info:ProcFileDataObject.DeployProcFileData()=>" + res);
                return (res);
            }

            // This runs in the opposite direction from ReflectDataObject: each DataObject
            // counterpart receives a copy of the child and is then linked to it as an audit trail
            // source. The first failure stops the loop.
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                LssStgObject dest = _dataObj.GetLssStgObject(dataInfo.ObjectName);
                res = dest.CopyObject(dataInfo.StgObj, true, false);
                if (res.Failed())
                    break;

                res = dest.ConnectAudittrailSourceObject(dataInfo.StgObj);
                if (res.Failed())
                    break;
            }

            // Closed on both the success and the failure path, matching SaveProc.
            if (massDataObj != null)
                massDataObj.CloseConnectDataProc();

            IoModuleLogger.Verbose("Info:ProcFileDataObject.DeployProcFileData()=>" + res);
            return (res);
        }

        /// <summary>
        /// Create internal storage
        /// </summary>
        /// <returns>Result</returns>
        private IoModuleResult CreateInnerStg()
        {
            IoModuleLogger.Verbose("Info:ProcFileDataObject.CreateInnerStg()");
            var res = IoModuleResult.S_OK;
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                // A child that reports a storage name gets its child storage created (the true
                // argument) and closed at once, so the storage exists before the children save
                // into it.
                string stgName = dataInfo.StgObj.GetStorageName();
                if (!string.IsNullOrEmpty(stgName))
                {
                    IStorage stg = GetChildStorage(stgName, true);
                    CloseChildStorage(stg);
                    // res is assigned only in the file-property branch below, so this check ends
                    // the loop only after an earlier item has failed.
                    if (res.Failed())
                        break;
                    continue;
                }
                else if (string.Compare(dataInfo.ObjectName, "Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject", true) == 0)
                {
                    //FilePropertyの場合はDataObjectのそれをセットする
                    if (_dataObj != null)
                    {
                        // This runs only when a DataObject is connected; otherwise res keeps its
                        // previous value.
                        var dataFileProp = _dataObj.GetLssStgObject(dataInfo.ObjectName);
                        res = ((FilePropertyObject)dataInfo.StgObj).SetFilePropertyStream((FilePropertyObject)dataFileProp);
                    }
                }
            }

            IoModuleLogger.Verbose("Info:ProcFileDataObject.CreateInnerStg()=>" + res);
            return (res);
        }

        /// <summary>
        /// Reflect DataObject
        /// </summary>
        /// <returns>Result</returns>
        private IoModuleResult ReflectDataObject()
        {
            IoModuleLogger.Verbose("Info:ProcFileDataObject.ReflectDataObject()");
            var res = IoModuleResult.S_OK;
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                // The source is found by the child's registered name, so both sides must use the
                // same names.
                var src = _dataObj.GetLssStgObject(dataInfo.ObjectName);
                // The children stay writable after the copy.
                bool isReadOnly = false;
                res = dataInfo.StgObj.CopyObject(src, false, isReadOnly);
                if (res.Failed())
                    break;
            }

            IoModuleLogger.Verbose("Info:ProcFileDataObject.ReflectDataObject()=>" + res);
            return (res);
        }

        /// <summary>
        /// Connect Audittrail Source
        /// </summary>
        /// <param name="dataObj">DataObject to connect</param>
        /// <returns>Result</returns>
        internal IoModuleResult ConnectAudittrailSourceObject(DataObject dataObj)
        {
            IoModuleLogger.Verbose("Info:ProcFileDataObject.ConnectAudittrailSourceObject()");
            var res = IoModuleResult.S_OK;
            // A null argument returns before the exit log line is written.
            if (dataObj == null)
                return (IoModuleResult.E_INVALIDARG);

            // An empty collection returns S_OK. Otherwise the first failing link ends the loop and
            // its result is returned.
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                LssStgObject obj = dataObj.GetLssStgObject(dataInfo.ObjectName);
                res = obj.ConnectAudittrailSourceObject(dataInfo.StgObj);
                if (res.Failed())
                    break;
            }

            IoModuleLogger.Verbose("Info:ProcFileDataObject.ConnectAudittrailSourceObject()=>" + res);
            return (res);
        }

        /// <summary>
        /// Call the ConnectFileObj method of stored data object
        /// </summary>
        /// <param name="fileObject">the instance of FileObject</param>
        /// <param name="externalLevel">Level information passed to the mass data processing object</param>
        internal void ConnectFileObjectToStorageObjects(FileObject fileObject, short externalLevel = 0)
        {
            foreach (StgDataObjectInfo dataInfo in _stgDataCollection)
            {
                // Entries without a storage object are skipped.
                if (dataInfo.StgObj != null)
                {
                    dataInfo.StgObj.ConnectFileObj(fileObject);
                    // This is an exact, case-sensitive match, unlike the case-insensitive compare
                    // used by Search. Only the mass data processing child receives the level.
                    if (dataInfo.ObjectName == "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject")
                    {
                        (dataInfo.StgObj as MassDataProcObject).ConnectLevelInfo(externalLevel);
                    }
                }
            }
        }
    }
}
