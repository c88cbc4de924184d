using System;
using System.Collections.Generic;

using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Compound Storage Object Class
    /// </summary>
    public class LssStgObject
    {
        /// <summary>
        /// File object
        /// </summary>
        protected FileObject _fileObj = null;

        /// <summary>
        /// Storage name
        /// </summary>
        protected string _myStorageName = "";

        /// <summary>
        /// Storage
        /// </summary>
        protected IStorage _myStorage = null;

        /// <summary>
        /// Current opened Child element count(Storage or Stream) under parent storage
        /// </summary>
        protected int _openedStorageStreamCountInStgObject = 0;

        /// <summary>
        /// Parent storage
        /// </summary>
        protected LssStgObject _parentStorage = null;

        /// <summary>
        /// Storage exist flag [IsValidObjectInfo]
        /// </summary>
        StateFlag _isValidObjectInfo = StateFlag.Init;

        /// <summary>
        /// Audittrail source object
        /// </summary>
        protected LssStgObject _audittrailSourceObject = null;

        /// <summary>
        /// Modified Flag
        /// </summary>
        internal virtual bool IsModified
        {
            // The base object never reports changes; types that track edits override this.
            get { return false; }
        }

        /// <summary>
        /// CurrentStorageプロパティ
        /// </summary>
        public IStorage CurrentStorage
        {
            // Reading this property can create the storage when it does not exist yet, since it
            // asks for it with creation allowed.
            get { return GetMyStorage(true); }
        }

        /// <summary>
        /// Whether the Storage exists or not プロパティ
        /// </summary>
        internal bool IsValidObjectInfo
        {
            get
            {
                // The existence check runs once and its outcome is cached; later changes to the
                // file are not seen until the flag is reset.
                if (_isValidObjectInfo == StateFlag.Init)
                {
                    if (IsExistMyStorage() == true)
                    {
                        _isValidObjectInfo = StateFlag.Possible;
                    }
                    else
                    {
                        _isValidObjectInfo = StateFlag.Impossible;
                    }
                }
                if (StateFlag.Possible != _isValidObjectInfo)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Falls back to this object when no separate audit trail source has been connected.
        /// </summary>
        internal LssStgObject AudittrailSourceObj
        {
            get
            {
                if (_audittrailSourceObject != null)
                {
                    return _audittrailSourceObject;
                }
                else
                {
                    return this;
                }
            }
        }

        /// <summary>
        /// If can read when modified
        /// </summary>
        /// <returns>True:Can read False:Can't read</returns>
        internal virtual bool IsReadable()
        {
            return true;
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public LssStgObject()
        {
        }
        /// ディストラクタ
        /// <summary>
        /// Default Destructor
        /// </summary>
        ~LssStgObject()
        {
            // The finalizer releases the storage handle if the owner never disconnected it
            // explicitly.
            CloseMyStorage();
        }
        /// <summary>
        /// Connect FileObject
        /// </summary>
        /// <param name="fileObj">FileObject</param>
        public virtual void ConnectFileObj(FileObject fileObj)
        {
            _fileObj = fileObj;
        }
        /// <summary>
        /// Unconnect FileObject
        /// </summary>
        public virtual void DisconnectFileObj()
        {
            // The storage is closed before the file link is dropped, because closing it goes
            // through the file object.
            CloseMyStorage();
            _fileObj = null;
        }
        /// <summary>
        /// Disconnect the file object only
        /// </summary>
        internal virtual void DisconnectFileObjOnly()
        {
            // Only the link is dropped and the storage is left as it is, for callers that close or
            // reuse it themselves.
            _fileObj = null;
        }

        /// <summary>
        /// Get the Storage of its own
        /// </summary>
        /// <param name="isCreate">True:Create False:Not Create</param>
        /// <returns>Storage</returns>
        protected IStorage GetMyStorage(bool isCreate = false)
        {
            // The storage is resolved once and cached; CloseMyStorage clears the cache so the next
            // call opens it again.
            if (_myStorage == null)
            {
                // A named storage is opened as a child of the parent object when there is one,
                // otherwise as a child of the file.
                if (_myStorageName.Length > 0)    // Myストレージ名指定あり
                {
                    if (_parentStorage != null)
                    {
                        _myStorage = _parentStorage.GetStorage(_myStorageName, isCreate);
                    }
                    else if (_fileObj != null)
                    {
                        _myStorage = _fileObj.GetStorage(_myStorageName, isCreate);
                    }
                }
                else if (_parentStorage != null)  //ストレージは同じってこと　そのまま返す
                {
                    // With no name of its own, the object shares the parent's storage instead of
                    // opening a new one.
                    _myStorage = _parentStorage.CurrentStorage;
                }
                else if (_fileObj != null)
                {
                    _myStorage = _fileObj.RootStorage;
                }
            }
            return _myStorage;
        }
        /// <summary>
        /// Close the Storage of its own
        /// </summary>
        internal void CloseMyStorage()
        {
            // Only a storage this object opened by name is closed. A shared parent or root storage
            // is just forgotten, not closed.
            if (_parentStorage != null && _myStorage != null)
            {
                if (string.IsNullOrEmpty(_myStorageName) == false)
                {
                    _parentStorage.CloseStorage(_myStorage);
                }
            }
            else if (_fileObj != null && _myStorage != null && string.IsNullOrEmpty(_myStorageName) == false)
            {
                _fileObj.CloseStorage(_myStorage);
            }

            // The reference is cleared in every case, so a shared storage is never closed twice
            // through this object.
            _myStorage = null; // ファイルを閉じるが、リソースが残るのでNULLにすること.
        }
        /// <summary>
        /// Root storage change notification
        /// </summary>
        internal virtual void NotifyChangingRootStorage()
        {
            if (string.IsNullOrEmpty(_myStorageName) == false)
            {
                CloseMyStorage();
            }
            _myStorage = null;
        }
        /// <summary>
        /// Child storage read/write open
        /// </summary>
        /// <param name="storageName">Storage name</param>
        /// <param name="isCreate">True:Create False:Not create</param>
        /// <returns>Child storage</returns>
        protected IStorage GetChildStorage(string storageName, bool isCreate = false)
        {
            // With creation requested, this may also create this object's own storage on the way
            // down.
            IStorage parentStorage = GetMyStorage(isCreate);
            if (parentStorage == null)
            {
                return null;
            }
            IStorage currentStorage = CompoundFile.OpenChildStorage(parentStorage, storageName);
            if (currentStorage == null)
            {
                if (isCreate == true)
                {
                    currentStorage = CompoundFile.CreateSubStorage(parentStorage, storageName);
                }
            }
            if (currentStorage != null)
            {
                // Every successful open is counted. When the matching close brings the count back
                // to zero, this object's storage is released.
                _openedStorageStreamCountInStgObject++;
            }

            return currentStorage;
        }
        /// <summary>
        /// Child storage close
        /// </summary>
        /// <param name="storage">Child storage</param>
        protected void CloseChildStorage(IStorage storage)
        {
            if (storage != null)
            {
                _openedStorageStreamCountInStgObject--;
                CompoundFile.CloseStorage(storage);
            }
            // Closing the last child also closes this object's storage, and that can cascade up
            // the chain of parents.
            if (_openedStorageStreamCountInStgObject == 0)
            {
                CloseMyStorage();
            }
        }
        /// <summary>
        /// Stream read open
        /// </summary>
        /// <param name="streamName">Stream name</param>
        /// <param name="stream">Stream</param>
        /// <returns>Success or error code</returns>
        public IoModuleResult GetStream(string streamName, out IStream stream)
        {
            stream = null;
            IStorage currentStorage = GetMyStorage(false);
            if (currentStorage == null)
            {
                return IoModuleResult.E_FAIL;
            }
            stream = CompoundFile.OpenStream(currentStorage, streamName);
            if (stream == null)
            {
                // S_FALSE means the storage exists but the stream does not, while E_FAIL means the
                // storage itself could not be resolved.
                return IoModuleResult.S_FALSE;
            }
            _openedStorageStreamCountInStgObject++;

            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Stream close
        /// </summary>
        /// <param name="stream">Stream</param>
        internal void CloseStream(IStream stream)
        {
            if (stream != null)
            {
                _openedStorageStreamCountInStgObject--;
                CompoundFile.CloseStream(stream);
            }
            if (_openedStorageStreamCountInStgObject == 0)
            {
                CloseMyStorage();
            }
        }

        /// <summary>
        /// Stream read open (Audittrail source file object)
        /// </summary>
        /// <param name="streamName">Stream name</param>
        /// <param name="stream">Stream</param>
        /// <returns>Success or error code</returns>
        public IoModuleResult GetStreamAudittrail(string streamName, out IStream stream)
        {
            // Reads from AudittrailSourceObj, which is this object when no source object is
            // connected. Callers close the stream through this object, so the open is counted here.
            LssStgObject source = AudittrailSourceObj;
            IoModuleResult ret = source.GetStream(streamName, out stream);
            if (stream != null && source != this)
            {
                source._openedStorageStreamCountInStgObject--;
                _openedStorageStreamCountInStgObject++;
            }
            return ret;
        }

        /// <summary>
        /// Stream read open(Write)
        /// </summary>
        /// <param name="streamName">Stream name</param>
        /// <param name="stream">Stream</param>
        /// <returns>Success or error code</returns>
        internal IoModuleResult GetStreamSave(string streamName, out IStream stream)
        {
            IoModuleResult ioRet = IoModuleResult.E_FAIL;
            stream = null;
            // The storage is never created here, so writing needs an existing storage or one
            // already opened with creation allowed.
            IStorage currentStorage = GetMyStorage(false);
            if (currentStorage == null)
            {
                return ioRet;
            }

            stream = CompoundFile.OpenWriteStream(currentStorage, streamName);
            if (stream == null)
            {
                return IoModuleResult.S_FALSE;
            }
            _openedStorageStreamCountInStgObject++;
            return IoModuleResult.S_OK;
        }

        protected IoModuleResult GetStreamAddSave(string streamName, out IStream stream)
        {
            IoModuleResult ioRet = IoModuleResult.E_FAIL;
            stream = null;
            IStorage currentStorage = GetMyStorage(false);
            if (currentStorage == null)
            {
                return ioRet;
            }

            // This uses the add-write open rather than the plain write open of GetStreamSave.
            stream = CompoundFile.OpenAddWriteStream(currentStorage, streamName);
            if (stream == null)
            {
                return IoModuleResult.S_FALSE;
            }
            _openedStorageStreamCountInStgObject++;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Check stream existence
        /// </summary>
        /// <param name="streamName">Stream name</param>
        /// <returns>True:Exist False:Not exist</returns>
        internal bool IsStreamExist(string streamName)
        {
            bool ret = false;

            IStorage currentStorage = GetMyStorage(false);
            if (currentStorage != null)
            {
                ret = CompoundFile.IsStreamExist(currentStorage, streamName);
            }
            // A storage opened only for this check is released again when no streams or children
            // are still open.
            if (_openedStorageStreamCountInStgObject == 0)
            {
                CloseMyStorage();
            }
            return ret;
        }
        /// <summary>
        /// Save processing
        /// </summary>
        /// <returns>Success or Error code</returns>
        internal virtual IoModuleResult SaveProc()
        {
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Save processing completed
        /// </summary>
        /// <returns>Success or Error code</returns>
        internal virtual IoModuleResult SaveCompleted()
        {
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Update audittrail contents
        /// </summary>
        /// <param name="auditTrailList">Audittrail content list</param>
        /// <returns>Success</returns>
        internal virtual IoModuleResult UpdateAudittrailContents(ref List<AuditTrailContents> auditTrailList, bool useHR = false)
        {
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Get audittrail contents
        /// </summary>
        /// <param name="auditTrailList">Audittrail content list</param>
        /// <returns>Success</returns>
        internal virtual IoModuleResult GetProcessAudittrailContents(List<AuditTrailContents> auditTrailList)
        {
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Ownストレージ名取得
        /// </summary>
        /// <returns>Ownストレージ名</returns>
        internal string GetStorageName()
        {
            return _myStorageName;
        }
        /// <summary>
        /// 別ファイルへ保存する
        /// </summary>
        /// <param name="toStg"></param>
        /// <returns></returns>
        internal IoModuleResult CopyStorage(IStorage toStg)
        {
            // Passing true creates this object's storage if it is missing before the copy runs.
            // The target is committed only when the copy succeeds.
            IoModuleResult hr = CompoundFile.CopyTo(GetMyStorage(true), toStg);
            if (Tool.Succeeded(hr))
            {
                CompoundFile.CommitStorage(toStg);
            }
            return hr;
        }
        /// <summary>
        /// Connect the parent storage
        /// </summary>
        /// <param name="stgObj">Parent storage</param>
        public virtual void ConnectParentStorage(LssStgObject stgObj)
        {
            _parentStorage = stgObj;
        }
        /// <summary>
        /// Unconnect the parent storage
        /// </summary>
        public virtual void DisconnectParentStorage()
        {
            CloseMyStorage();
            _parentStorage = null;
        }
        /// <summary>
        /// Child storage read/write read/write open
        /// </summary>
        /// <param name="storageName">Child storage name</param>
        /// <param name="isCreate">True:Create False:Not create</param>
        /// <returns>Child storage</returns>
        internal virtual IStorage GetStorage(string storageName, bool isCreate = false)
        {
            return GetChildStorage(storageName, isCreate);
        }
        /// <summary>
        /// Child storage close
        /// </summary>
        /// <param name="storage">Child storage</param>
        internal virtual void CloseStorage(IStorage storage)
        {
            CloseChildStorage(storage);
        }
        /// <summary>
        /// Copy objects
        /// </summary>
        /// <param name="fromObj">Copy source object</param>
        /// <param name="isResetModifiedFlag">True:Modified flag reset False:Npt modified flag reset</param>
        /// <param name="isNotCopyResult">True:No copy results False:copy results</param>
        /// <returns>Copy result</returns>
        internal virtual IoModuleResult CopyObject(LssStgObject fromObj, bool isResetModifiedFlag, bool isNotCopyResult = false)
        {
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Check whether the Storage exists of its own
        /// </summary>
        /// <returns>True:Exist False:Not exist</returns>
        internal bool IsExistMyStorage()
        {
            bool ret = false;

            if (_myStorage == null)
            {
                if (_myStorageName.Length > 0)    // Myストレージ名指定あり
                {
                    if (_parentStorage != null)
                    {
                        ret = _parentStorage.IsExistChildStorage(_myStorageName);
                    }
                    else
                    {
                        // This branch assumes a file object is connected whenever there is no
                        // parent.
                        ret = _fileObj.IsExistStorage(_myStorageName);
                    }
                }
                else
                {
                    // An object with no storage name of its own is reported as not existing, even
                    // though it shares its parent's storage.
                    ret = false;
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }
        // -------------------------------------------------------------------
        /// <summary>
        /// Check whether the Child storage exists
        /// </summary>
        /// <param name="storageName">Child storage name</param>
        /// <returns>True:Exist False:Not exist</returns>
        internal bool IsExistChildStorage(string storageName)
        {
            bool ret = false;
            IStorage currentStorage = GetMyStorage(false);
            if (currentStorage != null)
            {
                List<string> nameList = new List<string>();
                nameList.Add(storageName);
                // A negative result means the name was not found; zero or above counts as
                // existing.
                if (0 <= CompoundFile.IsExistStorage(currentStorage,nameList))
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Remove stream
        /// </summary>
        /// <param name="streamNameArray">Stream name</param>
        /// <returns>Success or Error code</returns>
        protected IoModuleResult RemoveStreams(string[] streamNameArray)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            IStorage currentStorage = GetMyStorage(false);
            // The removal stops at the first failure, so streams later in the array are left
            // untouched.
            foreach (string streamName in streamNameArray)
            {
                if (CompoundFile.IsStreamExist(currentStorage, streamName) == true)
                {
                    ret = CompoundFile.RemoveSubElement(currentStorage, streamName);
                    if (Tool.Failed(ret))
                    {
                        break;
                    }
                }
            }

            if (_openedStorageStreamCountInStgObject == 0)
            {
                CloseMyStorage();
            }

            return ret;
        }
        /// <summary>
        /// Audittrail source file object connection
        /// </summary>
        /// <param name="sourceObject">Source object</param>
        /// <returns>Success or Error code</returns>
        internal virtual IoModuleResult ConnectAudittrailSourceObject(LssStgObject sourceObject)
        {
            // The old source is always dropped first, so passing null simply disconnects.
            DisconnectAudittrailSourceObject();
            if (sourceObject != null)
            {
                _audittrailSourceObject = sourceObject;
            }
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Audittrail source file object unconnection
        /// </summary>
        internal void DisconnectAudittrailSourceObject()
        {
            _audittrailSourceObject = null;
        }
    }
}
