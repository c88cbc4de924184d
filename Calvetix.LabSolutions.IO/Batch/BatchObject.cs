using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.FileProperty;

namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// Batch operation class
    /// </summary>
    /// <remarks>
    /// This class provides the interface for operating the Batch objects.
    /// </remarks>
    public partial class BatchObject : FileObject, IDisposable
    {
        /// <summary>
        /// Handle to a caller-supplied file object; only the constructor that takes a FileObject
        /// sets it.
        /// </summary>
        FileObject _fileObj;
        BatchSettingObject _batchSetting;
        /// <summary>
        /// One entry per batch row. Every path that builds or edits rows keeps its count equal to
        /// _batchSetting.BatchCount, so the row accessors can index by that count.
        /// </summary>
        List<BatchTableLineObject> _batchTableLineList;
        /// <summary>
        /// Raw structure read from storage. It is reused as the write target on save, so it must be
        /// loaded before SaveFile, AddRow or BatchProperties are used.
        /// </summary>
        BatchData _batchData;
        FilePropTagObject _filePropTagObj;

        /// <summary>
        /// Gets the file tag object.
        /// </summary>
        /// <value>
        /// The file tag interface.
        /// </value>
        public FilePropTagObject FilePropTag
        {
            get
            {
                IoModuleLogger.Verbose("Info:(Property)BatchObject.FilePropTag");
                // Built lazily and cached. Later calls return the same tag object even after the
                // file is closed, because Close does not reset this field.
                if (_filePropTagObj == null)
                {
                    var propObj = GetLssStgObject(FILEPROPERTYOBJ) as FilePropertyObject;
                    if (propObj != null)
                    {
                        _filePropTagObj = propObj.GetFilePropTag();
                    }
                    else
                    {
                        // A batch without a file property stream still gets an empty tag object,
                        // so callers never receive null.
                        _filePropTagObj = new FilePropTagObject();
                    }
                }
                IoModuleLogger.Verbose($"Info:(Property)BatchObject.FilePropTag=>{_filePropTagObj}");
                return _filePropTagObj;
            }
        }        

        /// <summary>
        /// Instance of objects.
        /// </summary>
        public IoObject IO { get; internal set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BatchObject"/> class.
        /// </summary>
        public BatchObject(FileObject fileObj)
        {
            _fileObj = fileObj;
        }

        /// <summary>
        /// Initialize empty batch object.
        /// </summary>
        public BatchObject()
        {
            // Registers the storage stream keys this object may read or write. Only the file
            // property and audit trail streams are flagged as shared with method files.
            _lssStgObjDic.Add(FILEPROPERTYOBJ, new LssStgObjectKey(null, externallySpecified: true));
            _lssStgObjDic.Add(LCMSFILEPROPERTYOBJ, new LssStgObjectKey(null));
            _lssStgObjDic.Add(GCMSFILEPROPERTYOBJ, new LssStgObjectKey(null));
            _lssStgObjDic.Add(DUMMYFILEPROPERTYOBJ, new LssStgObjectKey(null));
            _lssStgObjDic.Add(AUDITTRAILOBJ, new LssStgObjectKey(null, externallySpecified: true));
            _lssStgObjDic.Add(BATCHDATAOBJ, new LssStgObjectKey());
            _lssStgObjDic.Add(LCMSBATCHDATAOBJ, new LssStgObjectKey());
            _lssStgObjDic.Add(GCMSBATCHDATAOBJ, new LssStgObjectKey());
            _lssStgObjDic.Add(LCMSBATCHDATAOBJORG, new LssStgObjectKey());

            // IO must exist before anything calls Dispose or Close through it, so it is created
            // before the rest of the state.
            IO = new IoObject(this);
            _batchSetting = new BatchSettingObject();
            _batchTableLineList = new List<BatchTableLineObject>();
            FileName = "";
        }
        /// <summary>
        /// Finalizes an instance of the <see cref="BatchObject"/> class.
        /// </summary>
        ~BatchObject()
        {
            // Releases the storage if the caller never closed it. Close is a no-op on the storage
            // when no root is open.
            Close();
        }

        /// <summary>
        /// Dispose All Resource
        /// </summary>
        public void Dispose()
        {
            // Closes through IO, which leads to the same Close as the finalizer. Calling it twice
            // only clears the name again.
            IO.Close();
        }

        /// <summary>
        /// Gets the flags for the current Batch file status.
        /// </summary>
        /// <remarks>
        /// 読み込みに関わるエラーの判別用に公開する
        /// </remarks>
        public override uint GetStatus()
        {
            // The status flags are worked out once and then cached. After the first call, a later
            // open or close does not change the result until _checkStatus is reset elsewhere.
            if (!_checkStatus)
            {
                if (_rootStorage == null)
                {
                    // 0x00000002 marks that no root storage is open. 0x00000001 marks a read-only
                    // open. Both bits can be set together.
                    _status |= 0x00000002;
                }
                if (_isReadOnly)
                {
                    _status |= 0x00000001;
                }
                _checkStatus = true;
            }
            return _status;
        }

        /// <summary>
        /// Gets the IFileProperty interface.
        /// </summary>
        internal override IFileProperty GetFilePropertyInterface()
        {
            FilePropertyObject propObj = GetLssStgObject(FILEPROPERTYOBJ) as FilePropertyObject;
            if (propObj == null)
            {
                return null;
            }
            return propObj.GetFilePropertyInterface();
        }

        /// <summary>
        /// Loads the batch.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Return value may be determined outside request by using a predefined macro function.
        /// S_OK             Success
        /// E_CANNOTOPENFILE FIle cannot be opened
        /// E_UNSUPPORTEDFILE File cannot be used(Compound file is invalid)
        /// E_NOTMETHODFILE File is not Batchfile(FileID is incompatible)
        /// </returns>
        /// <remarks>
        /// An Exception error is returned when openning BatchFile fails.
        /// </remarks>
        internal IoModuleResult LoadBatch(string filePath, bool autoConvertDataFileLogicalToPhysicalPaths)
        {
            // Drops any storage already open, so loading twice on the same instance does not leak
            // the previous file.
            Close();

            IoModuleResult ret = IoModuleResult.S_OK;

            if (!File.Exists(filePath))
            {
                ret = IoModuleResult.E_CANNOTOPENFILE;
            }
            // Check the file format
            if (ret.Succeeded())
            {
                // A return of 0 means the file is a compound storage file. Any other result is
                // rejected as unsupported before any open is attempted.
                if (CompoundFile.IsStorageFile(filePath) == 0)
                {
                    // Load the file as Read-Write
                    ret = OpenRootStorage(filePath, false);
                    // When audit-trail rules force read-only and the file itself is an audit trail
                    // log, the read-write open is undone and reported as failed. The read-only
                    // branch below then picks the file up instead.
                    if (ret.Succeeded() && GetHelper.IsReadOnlyForAuditTrail())
                    {
                        _fileKind = filePath.GetFileKind();
                        //The operation is not normal if the file kind is audit trail, file open error when data file without log, the file operation is readonly.
                        AuditTrailObject atObj = GetLssStgObject(AUDITTRAILOBJ) as AuditTrailObject;
                        if (atObj != null && atObj.IsAuditTrailLog)
                        {
                            Close();
                            ret = IoModuleResult.E_CANNOTOPENFILE;
                        }
                    }
                    // Load the file as Read-Only
                    if (ret.Failed())
                    {
                        // The read-only retry runs after any read-write failure, including the
                        // audit-trail case above. A locked or protected file still loads, with
                        // _isReadOnly set.
                        ret = OpenRootStorage(filePath, isReadOnly: true);
                        if (ret.Succeeded())
                        {
                            _isReadOnly = true;
                        }
                    }
                    if (ret.Succeeded())
                    {
                        FileName = filePath;
                        _fileKind = filePath.GetFileKind();
                    }
                }
                else
                {
                    ret = IoModuleResult.E_UNSUPPORTEDFILE;
                }
            }
            if (ret.Failed())
            {
                // The name is kept even on failure, so error messages and callers can still see
                // which file was attempted.
                FileName = filePath;
            }

            // Rows are parsed only on exact S_OK. Other success codes leave _batchData and the row
            // list as they were.
            if (ret == IoModuleResult.S_OK)
            {
                BatchFilePath = filePath;
                ret = GetBatch(out _batchData, autoConvertDataFileLogicalToPhysicalPaths);
            }

            return ret;
        }

        /// <summary>
        /// Loads the batch from a lrdz file.
        /// </summary>
        /// <param name="dataRootStorage">The lrdz file dataRootStorage.</param>
        /// <param name="entryname">The entryname.</param>
        /// <returns>Return value may be determined outside request by using a predefined macro function.
        /// S_OK or Failed
        /// </returns>
        /// <remarks>
        /// An Exception error is returned when openning BatchFile fails.
        /// </remarks>
        public IoModuleResult LoadBatchFromLrdzFile(IStorage dataRootStorage, string entryname)
        {
            Close();
            // Borrows the caller's archive storage rather than opening a file. The counter is
            // raised so this object's own storage counting stays balanced when it closes.
            _rootStorage = dataRootStorage;
            _openedStorageCountInFileObject++;
            _isReadOnly = true;
            FileName = entryname;
            _fileKind = FileKinds.Batch;

            BatchFilePath = "";
            // Reads the LCMSBATCHDATAOBJORG stream, not BATCHDATAOBJ. BatchFilePath is empty, so
            // rows loaded here carry no batch path for resolving relative names.
            return GetBatchOriginal(out _batchData, false);
        }

        /// <summary>
        /// Close this instance.
        /// </summary>
        /// <remarks>
        /// Close file opened by internally
        /// </remarks>
        internal void Close()
        {
            // FileName is cleared even when nothing is open, so a closed object never reports a
            // stale name.
            FileName = "";
            if (_rootStorage != null)
            {
                ReleaseAllObject();
                CloseRootStorage();
            }
            _isReadOnly = false;
            return;
        }

        /// <summary>
        /// Gets the BatchData.
        /// </summary>
        /// <returns>Return value may be determined outside request by using a predefined macro function.
        /// S_OK             Success
        /// Other valye in IoModuleResult
        /// </returns>
        internal IoModuleResult GetBatch(out BatchData batchStructure, bool autoConvertDataFileLogicalToPhysicalPaths)
        {
            batchStructure = null;
            var ret = IoModuleResult.E_FAIL;

            BatchData batchData = GetLssStgObject(BATCHDATAOBJ) as BatchData;
            // A missing or wrongly typed stream leaves the result at E_FAIL. In that case the
            // settings and rows are left untouched.
            if (batchData != null) { ret = batchData.LoadBatchData(out batchStructure); }

            if (ret.Succeeded())
            {
                _batchSetting.GetBatchSettingFormStructure(batchStructure);
            }

            if (ret.Succeeded())
            {
                _batchTableLineList = new List<BatchTableLineObject>();
                // Rows are created from BatchCount in the settings. The count stored in the
                // settings, not the number of entries in the structure, decides how many rows
                // exist.
                for (int i = 0; i < _batchSetting.BatchCount; i++)
                {
                    var batchLineObj = new BatchTableLineObject();
                    // The path has to be set before the row is parsed, because the row reads it
                    // while it converts data file paths.
                    batchLineObj.BatchFilePath = BatchFilePath;
                    batchLineObj.GetBatchTableFromStructure(batchStructure, i, autoConvertDataFileLogicalToPhysicalPaths);
                    _batchTableLineList.Add(batchLineObj);
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the original.
        /// </summary>
        internal IoModuleResult GetBatchOriginal(out BatchData batchStructure, bool autoConvertDataFileLogicalToPhysicalPaths)
        {
            batchStructure = null;
            var ret = IoModuleResult.E_FAIL;

            BatchData batchData = GetLssStgObject(LCMSBATCHDATAOBJORG) as BatchData;
            if (batchData != null) { ret = batchData.LoadBatchData(out batchStructure); }

            if (ret.Succeeded())
            {
                _batchSetting.GetBatchSettingFormStructure(batchStructure);
            }
            if (ret.Succeeded())
            {
                _batchTableLineList = new List<BatchTableLineObject>();
                for (int i = 0; i < _batchSetting.BatchCount; i++)
                {
                    var batchLineObj = new BatchTableLineObject();
                    batchLineObj.BatchFilePath = BatchFilePath;
                    batchLineObj.GetBatchTableFromStructure(batchStructure, i, autoConvertDataFileLogicalToPhysicalPaths);
                    _batchTableLineList.Add(batchLineObj);
                }
            }

            return ret;
        }

        /// <summary>
        /// Determines whether the specified Batch file has been modified.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the Batc file is modified; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsModified
        {
            get
            {
                // Only the rows and the settings are checked. A change made only through
                // BatchProperties is not reported as a modification.
                foreach (var row in _batchTableLineList) { if (row.IsModified) { return true; } }
                if (_batchSetting.IsModified) { return true; }
                return false;
            }
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns>Return value may be determined outside request by using a predefined macro function.
        /// S_OK       Success
        /// STG_E_*    from IStorage method
        /// E_INVALID_BACKUP
        /// E_INVALID_PREVAUDTCHG
        /// </returns>
        protected override IoModuleResult SaveFile(bool sameAsLoad, bool isNotOutputAuditTrail = false)
        {
            FileKinds tmpFileKind;
            FileKindDetails tmpFileKindDetail;
            // GCMS batches are reported as saved without anything being written, so callers still
            // receive S_OK.
            if (this.GetFileKindDetail(out tmpFileKind, out	tmpFileKindDetail) && (tmpFileKindDetail == FileKindDetails.GcmsBatch))
            {
                // If it is GCMS batched file, it does not support output
                return IoModuleResult.S_OK;
            }

 	 		// Pre/post-run file names have to be settled before the file index table is built from
 	 		// them further down.
 	 		foreach(var row in _batchTableLineList) { row.SetPrePostRunFile(); }
            _batchSetting.SetBatchSettingToBatchStructure(_batchData);

            short optionIndex = 0;
            // All per-row lists are rebuilt from scratch, so rows that were removed since loading
            // do not survive into the file.
            _batchData.BatchOptionList = new List<string>();
            _batchData.BatchDataCommentList.Clear();
            _batchData.SystemCheckList.Clear();
            _batchData.BatchTableLineList.Clear();
            _batchData.DataFileNameList.Clear();
            _batchData.BatchActionList.Clear();
            _batchData.BatchCustomParameterList.Clear();
            _batchData.ExColumnContentList = Enumerable.Repeat("", _batchData.BatchSetting1.max_tableexcolumn).ToList();
            for (int i = 0; i < _batchTableLineList.Count; i++)
            {
                _batchTableLineList[i].SetBatchTableLineFromStructure(_batchData, i);
                // optionIndex keeps counting across all rows. When the loop ends it holds the
                // total number of options written, which is stored as max_tableoptions.
                _batchData.BatchOptionList = _batchTableLineList[i].SetBatchOption(_batchData, i, ref optionIndex, _batchData.BatchOptionList);
            }
            // This has to run after the loop above, because it writes index fields into the
            // BatchTableLineList entries that the loop has just filled.
            FileIndexProcess();
            _batchData.BatchSetting1.max_tablefiles = (short)_batchData.OtherFileNameList.Count;
            _batchData.BatchSetting1.max_tableoptions = optionIndex;

            // The caller's isNotOutputAuditTrail value is not passed on. The base save is always
            // called with false.
            var retVal = base.SaveFile(sameAsLoad, isNotOutputAuditTrail: false);

            // The flags are cleared whatever the base save returned, so a failed save still
            // reports the object as unmodified.
            ClearModifiedFlag();
            return retVal;
        }

        private void ClearModifiedFlag()
        {
            foreach (var row in _batchTableLineList) { row.ClearModifiedFlag(); }
            _batchSetting.ClearModifiedFlag();
        }

        /// <summary>
        /// Collects the distinct file names from all rows into a single table and stores each row's
        /// reference as a short index into that table. For example, rows using methods A, B and A
        /// give the table [A, B] with indexes 0, 1 and 0.
        /// </summary>
        private void FileIndexProcess()
        {
            short fileIndex = 0;
            List<string> fileNames = new List<string>();
            for (int i = 0; i < _batchTableLineList.Count; i++)
            {
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].MethodFileName, ref _batchData.BatchTableLineList[i].methodfile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].TuningFilaName, ref _batchData.BatchTableLineList[i].tunefile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].ReportFileName, ref _batchData.BatchTableLineList[i].repfmtfile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].BackgroundFileName, ref _batchData.BatchTableLineList[i].backfile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].AutoSamplerFileName, ref _batchData.BatchTableLineList[i].autosamplerfile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].SummaryReportFileName, ref _batchData.BatchTableLineList[i].sumrepfile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].PrerunProgFile, ref _batchData.BatchTableLineList[i].prerunfile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].PostrunProgFile, ref _batchData.BatchTableLineList[i].postrunfile_index);
                SetFileNameToIndex(ref fileIndex, fileNames, _batchTableLineList[i].SamplerFileName, ref _batchData.BatchTableLineList[i].smplrfile_index);
            }
            _batchData.OtherFileNameList = fileNames;
            _batchData.BatchSetting1.max_tablefiles = (short)_batchData.OtherFileNameList.Count;
        }

        /// <summary>
        /// An empty name gives index -1. A name already in the list reuses its position. A new name
        /// is added at the end and gets the next index. Names are compared case-sensitively, so
        /// "a.lcm" and "A.lcm" get separate entries. A null name throws.
        /// </summary>
        private void SetFileNameToIndex(ref short index, List<string> filenames, string thisFileName, ref short thisFileIndex)
        {
            if (thisFileName.Length > 0)
            {
                var i = (short)filenames.FindIndex(a => a == thisFileName);
                if (i >= 0)
                {
                    thisFileIndex = i;
                    return;
                }
                filenames.Add(thisFileName);
                thisFileIndex = index;
                ++index;
            }
            else
            {
                thisFileIndex = -1;
            }
        }

        /// <summary>
        /// Removes the row from the Batch file.
        /// </summary>
        /// <param name="rowNumber">The row number.</param>
        /// <returns>
        /// S_OK: Remove line is succeeded.
        /// E_INVALIDARG: If parameter is wrong, retern value is E_INVALIDARG.
        /// </returns>
        /// <remarks>
        /// If the number of lines are two lines or more, remove to the number of passed ones. And it does nothing when only a line has been used.
        /// </remarks>
        private IoModuleResult RemoveRow(int rowNumber)
        {
            // The row number is zero-based and must be below BatchCount.
            if (rowNumber >= _batchSetting.BatchCount || rowNumber < 0)
            { return IoModuleResult.E_INVALIDARG; }// x < 0(rowNumber = unsigned) or x >= BatchSetting.BatchCount
            // A table always keeps at least one row. Removing from a one-row table only resets
            // that row.
            if (_batchSetting.BatchCount > 1) //MDAC82174 ForTS1
            {
                _batchSetting.BatchCount--;
                _batchTableLineList.RemoveAt(rowNumber);
            }
            // When the table had only one row, that row is replaced by a blank one.
            // For example, removing row 0 from two rows leaves the former row 1.
            else { RemoveAllRow(); }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Removes all rows from the Batch file.
        /// </summary>
        /// <returns>
        /// S_OK: Remove line is succeeded.
        /// </returns>
        private IoModuleResult RemoveAllRow()
        {
            // The reset keeps a single empty row rather than none, so the table is never left at
            // BatchCount 0.
            _batchSetting.BatchCount = 1;
            _batchTableLineList.RemoveRange(0, _batchTableLineList.Count);
            var objBatchLine = new BatchTableLineObject();
            _batchTableLineList.Add(objBatchLine);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Adds a row to the Batch file.
        /// </summary>
        /// <param name="rowNumber">The row number.</param>
        /// <returns>
        /// S_OK: Add line is succeeded.
        /// E_INVALIDARG: If parameter is wrong, retern value is E_INVALIDARG.
        /// </returns>
        private IoModuleResult AddRow(int rowNumber)
        {
            // Inserting is allowed only before an existing row. An insert at rowNumber ==
            // BatchCount (appending at the end) is rejected.
            if (rowNumber < 0 || rowNumber >= _batchSetting.BatchCount)
            { return IoModuleResult.E_INVALIDARG; } //rowNumber = unsigned >= _batchSetting.BatchCount or < 0
            _batchSetting.BatchCount++;

            var objBatchLine = new BatchTableLineObject(); //if normal line, below 1row can be skipped.
            // Adds the new row's data file name to the end of this list, while the row itself is
            // inserted at rowNumber. SaveFile clears and rebuilds this list anyway.
            _batchData.DataFileNameList.Add(objBatchLine.DataFileName); //if normal line, this line is overlab (_batchData.DataFileNameList.Add(objBatchLine.DataFileName))
            var batchLine = new BatchData.BatchTableLine();
            _batchData.BatchTableLineList.Insert(rowNumber, batchLine);
            _batchTableLineList.Insert(rowNumber, objBatchLine);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Adds the row.
        /// </summary>
        /// <param name="rowNumber">The row number.</param>
        /// <param name="batchLine">The batch line.</param>
        /// <returns>
        /// S_OK: Add line is succeeded.
        /// E_INVALIDARG: If parameter is wrong, retern value is E_INVALIDARG.
        /// </returns>
        private IoModuleResult AddRow(int rowNumber, BatchTableLineObject batchLine)
        {
            if (rowNumber < 0 || rowNumber >= _batchSetting.BatchCount)
            { return IoModuleResult.E_INVALIDARG; } //rowNumber = unsigned >= _batchSetting.BatchCount or < 0
            _batchSetting.BatchCount++;

            // The caller's object is stored as it is, not cloned, so later changes made by the
            // caller show up in the batch.
            _batchTableLineList.Insert(rowNumber, batchLine);
            var tableLine = new BatchData.BatchTableLine();
            _batchData.BatchTableLineList.Insert(rowNumber, tableLine);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Gets the extended title.
        /// </summary>
        /// <returns>
        /// The string list of the batch extended column title.
        /// </returns>
        private List<string> GetExtendedTitle()
        {
            return _batchData.ExColumnTitleList;
        }

        /// <summary>
        /// Gets the max extended.
        /// </summary>
        /// <returns>
        /// The maximum number of extended columns used in batch file.
        /// </returns>
        private int GetMaxExtended()
        {
            return _batchData.ExColumnTitleList.Count;
        }

        /// <summary>
        /// Initialises the extended.
        /// </summary>
        /// <param name="exColumnNumber">The ex column number.</param>
        /// <returns>
        /// S_OK: Initialise is succeeded.
        /// E_INVALIDARG: If parameter is wrong, retern value is E_INVALIDARG.
        /// </returns>
        private IoModuleResult InitialiseExtended(int exColumnNumber)
        {
            if (exColumnNumber >= _batchData.ExColumnTitleList.Count || exColumnNumber < 0)
            { return IoModuleResult.E_INVALIDARG; } //exColumnNumber >= ExColumnTitleList.Count or < 0(exColumnNumber = unsigned)
            foreach (var batchLine in _batchTableLineList)
            {
                var num = batchLine.ExtendedColumnData.Count;
                // The capacity value passed here does not set the number of items, so every row's
                // extended data is left empty. The checked column number is used only for the
                // range test, and all columns are cleared.
                batchLine.ExtendedColumnData = new List<string>(num);
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Gets or sets the batch file path.
        /// </summary>
        /// <value>
        /// The position after the batch has been read, and a batch file path that is read.
        /// </value>
        public string BatchFilePath { get; set; }

        /// <summary>
        /// Gets or sets the batch properties.
        /// </summary>
        /// <value>
        /// The batch properties which are used by user.
        /// </value>
        public string BatchProperties
        {
            get { return _batchData.BatchProperties; }
            set { _batchData.BatchProperties = value; }
        }

        /// <summary>
        /// Gets the original data file list.
        /// </summary>
        /// <param name="dataFileList">The data file list.</param>
        /// <returns>Return value may be determined outside request by using a predefined macro function.
        /// S_OK             Success
        /// </returns>
        internal IoModuleResult GetOriginalDataFileList(out List<string> dataFileList)
        {
            if (_batchData.DataFileNameList != null)
            {
                // Returns a copy, so callers cannot change the loaded list. The result is null
                // when no list exists.
                dataFileList = new List<string>(_batchData.DataFileNameList);
            }
            else
            {
                dataFileList = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get the used line number set
        /// </summary>
        /// <param name="filePath">The batch file path</param>
        /// <param name="lineNoList">The batch used line number</param>
        public static IoModuleResult GetUsedLineNumbers(string filePath, out IEnumerable<int> lineNoList)
        {
            // The out list is always assigned, so callers get an empty list on every failure path.
            lineNoList = new List<int>();

            if (!System.IO.File.Exists(filePath))
            {
                IoModuleLogger.Error("File dose not exist: " + filePath);
                return IoModuleResult.E_CANNOTOPENFILE;
            }

            if (Tool.GetFileKind(filePath) != FileKinds.Batch)
            {
                IoModuleLogger.Error("File is not supported file: " + filePath);
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            // A throwaway instance is used, and the finally block always closes it, even when
            // returning early.
            BatchObject batchObj = new BatchObject();
            try
            {
                var ret = batchObj.IO.LoadBatch(filePath, true);
                if (ret.Failed())
                {
                    ret.IfFailedLogError("Failed to load batch file: " + filePath);
                    return ret;
                }

                List<int> list = new List<int>();
                BatchSettingObject batchSetting = null;
                ret = batchObj.IO.GetBatchSetting(out batchSetting);
                if (ret.Failed())
                {
                    ret.IfFailedLogError("Failed to get batch setting: " + filePath);
                    return ret;
                }

                // For a single-line batch, the line usage comes from the setting flags. For a
                // two-line batch, it comes from which rows have data files.
                if (batchSetting.IsTwoLine == false)
                {
                    if (batchSetting.UseLine1)
                        list.Add(1);
                    if (batchSetting.UseLine2)
                        list.Add(2);
                }
                else
                {
                    List<BatchTableLineObject> batchTable;
                    ret = batchObj.IO.GetBatchTable(out batchTable);

                    if (ret.Failed())
                    {
                        ret.IfFailedLogError("Failed to get batch table: " + filePath);
                        return ret;
                    }

                    for (int i = 0; i < batchTable.Count; i++)
                    {
                        if (string.IsNullOrEmpty(batchTable[i].DataFileName))
                            continue;

                        // Rows alternate between lines: even indexes belong to line 1 and odd
                        // indexes to line 2. For example, data files only in rows 0 and 2 give
                        // [1].
                        if (list.Any(x => x == (i % 2) + 1))
                            continue;

                        list.Add((i % 2) + 1);

                        // The scan stops once both lines are found. The order in the result
                        // follows which line is found first.
                        if (list.Count() == 2)
                            break;
                    }
                }

                lineNoList = list;

                return IoModuleResult.S_OK;
            }
            finally
            {
                batchObj.IO.Close();
            }

        }
    }
}
