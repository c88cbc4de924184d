/*
 * Wraps a processing file kept as a compound storage. Inside it, a header storage lists data sets
 * and method sets, and separate storages hold each data set, each method, the file properties, the
 * audit trail and the insight bytes. Loading opens the root storage, falling back to read-only,
 * and SetLoadData then builds the data and method collections from the header. Saving goes through
 * the nested IoObject: SaveProcFile stores the caller's methods, data collection and audit items
 * with SetSaveParameter, runs SaveFile or SaveAsFile, and ends with ClearSaveParameter, so those
 * fields hold values only during one save. SaveFile reconciles the collections with the caller's
 * objects, rewrites the header, saves every storage and then calls SaveCompleted on each.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Properties;



namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// IO.ProcFile module 用のファイルオブジェクトクラス
    /// </summary>
    public class ProcFileObject : FileObject, IDisposable
    {
        /// <summary>
        /// Version string that BeforeSaveFile stamps into the file-property storage, after the base
        /// pre-save work has succeeded.
        /// </summary>
        private const string PROCFILE_FILEVERSION = "1.0";

        /// <summary>
        /// One entry per data set listed in the header. SetLoadData fills it,
        /// UpdateProcFileDataCollection reconciles it with the caller's data before a save, and
        /// Close replaces it with an empty one when it held entries.
        /// </summary>
        private ProcFileDataCollectionObj _procFileDataCollection = null;           // Processingデータコレクションオブジェクト
        /// <summary>
        /// Caller's data collection, set only between SetSaveParameter and ClearSaveParameter.
        /// SaveFile looks up each stored data set in it by path to find the object to save from.
        /// </summary>
        private IoModuleObject.DataCollectionObject _dataCollection = null;         // データオブジェクトのコレクションオブジェクト
        /// <summary>
        /// Cloned copy of the caller's insight bytes. SetSaveData writes it into the insight
        /// storage as it stands, so null stores null.
        /// </summary>
        private byte[] _insightInfo = null;                                     // Insight.protoファイルの内容

        /// <summary>
        /// Cache of the tag last returned by the FilePropTag getter. The setter forwards a value
        /// only when this is non-null, so the getter must have run at least once before an
        /// assignment has any effect.
        /// </summary>
        private FilePropTagObject _filePropTagObj = null;
        /// <summary>
        /// Maps bare file names to logical paths. After reconciliation, each stored data path whose
        /// last segment is a key is replaced by the mapped value. A null map skips that rewrite.
        /// </summary>
        private Dictionary<string, string> _fileNameToLogicalFilePathMapping = null;
        /// <summary>
        /// Clones of the caller's audit items for the current save. SaveFile fills in their Reason,
        /// adds them to the audit storage and passes them to BeforeSaveFile.
        /// </summary>
        private List<AuditTrailContents> _auditTrailList = null;
        /// <summary>
        /// When set, a file with no audit log yet gets a creation item naming the batch and its
        /// number instead of the method path.
        /// </summary>
        private BatchDataSetInformation _batchDataSetInformation = null;
        /// <summary>
        /// Method path quoted in the creation audit item when no batch information is set.
        /// </summary>
        private string _methodFilePathForAuditTrail = null;
        /// <summary>
        /// A non-zero value selects the versioned wording of the method-loaded audit item.
        /// SetLoadedMethodSourceFilePath resets it to 0 each time it runs.
        /// </summary>
        private int _methodSourceFileVersionNumber = 0;
        /// <summary>
        /// A non-empty value makes GetCurrentAuditTrailList emit a method-loaded item.
        /// ClearSaveParameter empties it after each save.
        /// </summary>
        private string _methodSourceFilePathForAuditTrail = null;
        /// <summary>
        /// When true, GetCurrentAuditTrailList emits a new-version-saved item. LoadProcFileData and
        /// ClearSaveParameter reset it to false.
        /// </summary>
        private bool _addNewVersionSavedAuditTrailItem = false;

        // 下記2つは元々processingTable/methodTableの役割で、ioModuleを非公開にするまでは削除しない
        private ProcFileMethodCollectionObj _procFileMethodCollection = null;         	// Processingメソッドコレクションオブジェクト
        /// <summary>
        /// Copy of the caller's method list. SaveFile pairs it by position with the stored method
        /// entries, and its first element supplies the method path given to every data set and to a
        /// new header.
        /// </summary>
        private List<MethodObject> _methodCollection = null;      			// メソッドオブジェクトのコレクションオブジェクト

        /// <summary>
        /// ファイルオブジェクトクラスのコンストラクタ.
        /// </summary>
        public ProcFileObject()
        {
            // Registers every storage object this file kind can hold in the base dictionary, so
            // GetLssStgObject can resolve it by class name. The flag is true for the general
            // property, audit trail, header and insight entries, and false for the LCMS, GCMS and
            // dummy property entries.
            _lssStgObjDic.Add(FILEPROPERTYOBJ, new LssStgObjectKey(null, true));
            _lssStgObjDic.Add(LCMSFILEPROPERTYOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCMSFILEPROPERTYOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(DUMMYFILEPROPERTYOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(AUDITTRAILOBJ, new LssStgObjectKey(null, true));
            _lssStgObjDic.Add(PROCFILEHEADEROBJ, new LssStgObjectKey(null, true));
            _lssStgObjDic.Add(PROCFILEINSIGHTOBJ, new LssStgObjectKey(null, true));

            // An empty name marks an object with no file behind it. SaveProcFile treats that as
            // the signal to create a new file at the target path.
            FileName = string.Empty;
            this._fileKind = FileKinds.Proc;

            // Both collections start empty, so IsModified, SaveAsFile and GetDataItemList can
            // iterate them before any load.
            _procFileDataCollection = new ProcFileDataCollectionObj();

            _procFileMethodCollection = new ProcFileMethodCollectionObj();

            //outのIoObject.includeのためにここでnewが必要でユーザも使いやすい
            this.IO = new IoObject(this);
        }

        /// <summary>
        /// ファイルを閉じてリソースを解放します。
        /// </summary>
        ~ProcFileObject() { Close(); }
        /// <summary>
        /// Dispose goes through IoObject.CloseProcFile, which logs and calls Close; the finalizer
        /// calls Close directly. Close releases storage only when a root is open, so a second call
        /// clears only the name and the lend counter.
        /// </summary>
        public void Dispose() { IO.CloseProcFile(); }

        /// <summary>
        /// IoObject
        /// </summary>
        public IoObject IO { get; internal set; }

        /// <summary>
        /// These expose the live collection objects, not copies, to IoObject and other module code.
        /// </summary>
        internal ProcFileDataCollectionObj ProcFileDataCollection { get { return _procFileDataCollection; } }
        internal ProcFileMethodCollectionObj ProcFileMethodCollection { get { return _procFileMethodCollection; } }

        /// <summary>
        /// IsModified
        /// </summary>
        public override bool IsModified
        {
            // The base flag is checked first. If it is clear, data sets are scanned in collection
            // order and the scan stops at the first modified one. Method entries are not
            // consulted.
            get
            {
                bool isModified = base.IsModified;
                if (!isModified)
                {
                    // DataObject
                    foreach (ProcFileDataObjectInfo datainfo in _procFileDataCollection)
                    {
                        isModified = datainfo.ProcFileDataObject.IsModified;
                        if (isModified)
                            break;
                    }
                }

                return isModified;
            }
        }

        /// <summary>
        /// FilePropTagObject
        /// </summary>
        public FilePropTagObject FilePropTag
        {
            // The tag is read again from the property storage on every get and cached. Without
            // that storage, a fresh empty tag is cached and returned, and changes made to it stay
            // in memory.
            get
            {
                FilePropertyObject filePropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                if (filePropObj != null)
                    _filePropTagObj = filePropObj.GetFilePropTag();
                else
                    _filePropTagObj = new FilePropTagObject();

                return _filePropTagObj;
            }

            // A value is written only when the cache is non-null, meaning the getter has run, and
            // the property storage exists. Otherwise the value is dropped without any log.
            set
            {
                if (_filePropTagObj != null)
                {
                    FilePropertyObject filePropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                    if (filePropObj != null)
                        filePropObj.SetFilePropTag(value);
                }
            }
        }

        /// <summary>
        /// オリジナルメソッドファイルパスを返します。
        /// </summary>
        public string OriginalMethodFilePath
        {
            // Returns an empty string, not null, when the header storage cannot be obtained, after
            // a verbose log.
            get
            {
                string originalMethodFilePath;
                ProcFileHeaderObject ProcHeaderStg = (ProcFileHeaderObject)GetLssStgObject(PROCFILEHEADEROBJ);
                if (ProcHeaderStg == null)
                {
                    IoModuleLogger.Verbose("Info:ProcFileObject.OriginalMethodFilePath -> PROCFILEHEADEROBJ not found");
                    return "";
                }
                originalMethodFilePath = ProcHeaderStg.OriginalMethodfilePath;

                return originalMethodFilePath;
            }
        }

        /// <summary>
        /// IsAuditTrailLog
        /// </summary>
        public bool IsAuditTrailLog { get { return IO.IsAuditTrailLog; } set { IO.IsAuditTrailLog = value; } }        // 電子帳簿使用時にtrueを設定する、trueなら監査証跡を取得する

        /// <summary>
        /// IsInputReason
        /// </summary>
        public bool IsInputReason { get { return IO.IsInputReason; } set { IO.IsInputReason = value; } }        // 変更理由入力時にtrueを設定する、trueなら変更理由を記録する

        /// <summary>
        /// カレントメソッドファイルパスの取得/設定を行います。
        /// </summary>
        public string CurrentMethodFilePath
        {
            get
            {
                string currentMethodFilePath;
                ProcFileHeaderObject ProcHeaderStg = (ProcFileHeaderObject)GetLssStgObject(PROCFILEHEADEROBJ);
                if (ProcHeaderStg == null)
                {
                    IoModuleLogger.Verbose("Info:ProcFileObject.CurrentMethodFilePath -> PROCFILEHEADEROBJ not found");
                    return "";
                }
                currentMethodFilePath = ProcHeaderStg.CurrentMethodfilePath;

                return currentMethodFilePath;
            }
            // Without a header storage the assignment is dropped after a verbose log. SetSaveData
            // overwrites this path only while the original path is still empty.
            set
            {
                ProcFileHeaderObject ProcHeaderStg = (ProcFileHeaderObject)GetLssStgObject(PROCFILEHEADEROBJ);
                if (ProcHeaderStg == null)
                {
                    IoModuleLogger.Verbose("Info:ProcFileObject.CurrentMethodFilePath -> PROCFILEHEADEROBJ not found");
                    return;
                }

                ProcHeaderStg.CurrentMethodfilePath = value;
            }
        }
        /// <summary>
        /// 本ストレージオブジェクトを使用中のストレージオブジェクト数を取得します。
        /// </summary>
        internal int LendResultsDataObjectCount { get; private set; }                        // 移管したLSSストレージオブジェクトの使用数

        /// <summary>
        /// Path of the first method in the current save. SetSaveParameter sets it, SetSaveData uses
        /// it to seed both header paths of a new file, and ClearSaveParameter empties it.
        /// </summary>
        private string _methodFilePath = string.Empty;							// メソッドファイルパス

        /// <summary>
        /// オーバーライド用メソッド.
        /// </summary> 
        /// <returns>ステータス</returns>
        public override uint GetStatus()
        {
            // Status bits are computed once, while _checkStatus is false, and then returned from
            // the cache. NonLoadFile is added when no root storage is open and FileIsReadOnly when
            // the load fell back to read-only. Bits are only ever OR-ed in here, never cleared.
            if (!_checkStatus)
            {
                // ルートがない場合
                if (_rootStorage == null) _status |= ((uint)IoModuleObject.IoModuleStatus.NonLoadFile);
                if (_isReadOnly) _status |= ((uint)IoModuleObject.IoModuleStatus.FileIsReadOnly);
                _checkStatus = true;
            }
            return _status;
        }

        #region インターフェース

        /// <summary>
        /// ProcFileのロード.
        /// </summary>
        /// <param name="processingFilePath">生成するファイルファイルパス（絶対パス）</param>
        /// <returns>戻りコード</returns>
        internal IoModuleResult LoadProcFileData(string processingFilePath)
        {
            //既に読み込まれている場合は、閉じる
            Close();


            // セーブ用メンバーを初期化
            _batchDataSetInformation = null;
            // Save-time audit settings are reset so that values set for an earlier file do not
            // leak into the audit items of this one.
            _methodFilePathForAuditTrail = null;
            _methodSourceFileVersionNumber = 0;
            _methodSourceFilePathForAuditTrail = null;
            _addNewVersionSavedAuditTrailItem = false;

            // The result starts as success, and each later step runs only while it is still a
            // success, so the first failing code is the one returned. A missing file gives
            // E_CANNOTOPENFILE.
            IoModuleResult res = IoModuleResult.S_OK;

            //ファイルの存在チェック
            if (!File.Exists(processingFilePath))
                res = IoModuleResult.E_CANNOTOPENFILE;


            if (Tool.Succeeded(res))
            {
                // ブックを開く.通常のオープンで失敗したら、読み取り専用で開く
                // 読み取り専用で開いたは場合も，ProcFileObject自身は書き込みありで読んでいる
                res = this.OpenRootStorage(processingFilePath, false);

                // A failed read-write open is retried read-only. Success then marks this object
                // read-only, which GetStatus reports as FileIsReadOnly.
                if (Tool.Failed(res))
                {
                    res = this.OpenRootStorage(processingFilePath, true);
                    if (Tool.Succeeded(res))
                    {
                        _isReadOnly = true;
                    }
                }

                if (Tool.Succeeded(res))
                {
                    // The file kind is taken from the path instead of staying Proc, so the kind
                    // reflects the file actually opened.
                    _fileKind = Tool.GetFileKind(processingFilePath);

                    // ルートからのデータをセットする
                    res = this.SetLoadData();
                }

                if (Tool.Succeeded(res))
                {
                    // FileName is set only after the header was parsed into collections, so a
                    // failed load leaves it empty.
                    FileName = processingFilePath;
                }
            }

            return res;

        }

        /// <summary>
        /// 作成元のソリューションを取得します
        /// </summary>
        /// <param name="processingFilePath">生成するファイルファイルパス（絶対パス）</param>
        /// <returns>戻りコード</returns>
        public IoModuleResult GetProcFileCreatedSolutionInfo(string processingFilePath, out SolutionType solutionType)
        {
            // Opens the root read-only and reads only the header's solution type, without building
            // the data or method collections. solutionType stays Unknown whenever any step fails.
            IoModuleResult res = IoModuleResult.S_OK;

            solutionType = SolutionType.Unknown;

            //ファイルの存在チェック
            if (!File.Exists(processingFilePath))
                res = IoModuleResult.E_CANNOTOPENFILE;


            if (Tool.Succeeded(res))
            {
                res = this.OpenRootStorage(processingFilePath, true);
                if (Tool.Succeeded(res))
                {
                    _isReadOnly = true;
                }

                if (Tool.Succeeded(res))
                {
                    _fileKind = Tool.GetFileKind(processingFilePath);

                    res = this.GetCreatedSolutionInfo(out solutionType);
                }
            }

            return res;
        }

        /// <summary>
        /// 処理表ファイルを閉じる
        /// </summary>
        internal void Close()
        {
            // 番号をクリア
            FileName = string.Empty;
            // The name and the lend counter are cleared even when no file is open.
            this.LendResultsDataObjectCount = 0;

            if (_rootStorage != null)
            {
                //設定されているすべてのオブジェクトを開放
                ReleaseAllObject();

                // The collections are emptied and replaced with new empty ones only when they hold
                // items. SetLoadData recreates them if they are null.
                if (_procFileDataCollection != null && 0 < _procFileDataCollection.Count())
                {
                    _procFileDataCollection.RemoveAll();
                    _procFileDataCollection = new ProcFileDataCollectionObj();
                }

                if (_procFileMethodCollection != null && 0 < _procFileMethodCollection.Count())
                {
                    _procFileMethodCollection.RemoveAll();
                    _procFileMethodCollection = new ProcFileMethodCollectionObj();
                }

                // The root storage is closed last, after all storage objects were released and the
                // collections were emptied.
                CloseRootStorage();
            }
        }

        /// <summary>
        /// 解析向けデータマイニング情報プロパティか取得する.
        /// </summary> 
        /// <param name="insightInfo">解析向けデータマイニング情報プロパティ</param>
        /// <returns>戻しコード</returns>
        internal IoModuleResult GetInsightInfo(out byte[] insightInfo)
        {
            IoModuleResult res = IoModuleResult.S_OK;
            insightInfo = null;

            // 解析向けデータマイニング情報プロパティの取得
            InsightStgObject insightObj = (InsightStgObject)GetLssStgObject(PROCFILEINSIGHTOBJ);
            // A missing insight storage counts as a failure, so LoadProcFile reports E_FAIL for
            // such a file even though the root opened and the collections were built.
            if (insightObj == null)
            {
                res = IoModuleResult.E_FAIL;
                return res;
            }

            // 解析向けデータマイニング情報プロパティのコピー
            insightInfo = insightObj.InsightInfo;

            return res;
        }

        /// <summary>
        /// Finds the data set whose name matches filename, binds dataObj to it, lets the data set
        /// deploy its stored contents, and then unbinds. An empty name or null data gives
        /// E_INVALIDARG; an unknown name gives E_FAIL.
        /// </summary>
        private IoModuleResult DeployData(string filename, DataObject dataObj)
        {
            if (string.IsNullOrEmpty(filename))
                return IoModuleResult.E_INVALIDARG;
            if (dataObj == null)
                return IoModuleResult.E_INVALIDARG;

            int findIndex = _procFileDataCollection.IndexOfSameDataName(filename);
            if (0 > findIndex)
                return IoModuleResult.E_FAIL;

            IoModuleResult res = IoModuleResult.S_OK;
            ProcFileDataObject procFileDataObject = _procFileDataCollection.GetAt(findIndex).ProcFileDataObject;

            res = procFileDataObject.ConnectDataObject(dataObj);
            if (Tool.Failed(res))
                return res;

            res = procFileDataObject.DeployProcFileData();

            // Disconnect runs whatever the deploy returned, so the data object is not left bound.
            // A failed connect returns before this point and needs no disconnect.
            procFileDataObject.DisconnectDataObject();

            return res;
        }

        /// <summary>
        /// Links a loaded data object to the matching stored data set as its audit-trail source. It
        /// returns success without doing anything when the object has no loaded file or is already
        /// connected; otherwise it looks the object up by bare file name and returns E_FAIL if
        /// nothing matches.
        /// </summary>
        internal IoModuleResult ConnectAudittrailSourceObject(DataObject dataObj)
        {
            if (dataObj == null)
                return IoModuleResult.E_INVALIDARG;
            if (0 != (dataObj.IO.GetStatus() & (uint)IoModuleObject.IoModuleStatus.NonLoadFile) || dataObj.IsConnectedProcFile)
                return IoModuleResult.S_OK;     // 監査証跡元がない、またはソリューションからのデータストレージに接続済みならすぐ終了
            string searchString = Path.GetFileName(dataObj.FileName);
            int findIndex = _procFileDataCollection.IndexOfSameDataName(searchString);
            if (0 > findIndex)
                return IoModuleResult.E_FAIL;

            ProcFileDataObject procFileDataObject = _procFileDataCollection.GetAt(findIndex).ProcFileDataObject;

            return procFileDataObject.ConnectAudittrailSourceObject(dataObj);
        }

        // DataAnalysisがオープン中のProc側データストレージへのアクセスのために対象データストレージ保持用IoModuleのDictionaryにアクセスする
        internal LssStgObject GetProcDataObjectRef(int dataIndex, string className)
        {
            //最終データと指定されたDataIndexがあっているか
            if (0 > dataIndex || _procFileDataCollection.Count <= dataIndex)
                return null;

            // An out-of-range index or an empty class name returns null instead of an error code.
            // With three data sets, only indices 0 to 2 reach the search.
            if (string.IsNullOrEmpty(className))
                return null;

            // Searches the chosen data set's own storage collection by class name and returns
            // whatever that search yields.
            return _procFileDataCollection.GetAt(dataIndex).ProcFileDataObject.StgDataCollection.Search(className);
        }

        // IoModuleが使う下記3つData/Method/AuditTrail以外は下記IoObject.SaveProcFileコールの前に外部で保存
        internal IoModuleResult SetSaveParameter(string processingFilePath, List<MethodObject> methodObjList, IoModuleObject.DataCollectionObject dataCollection, byte[] insightInfo, Dictionary<string, string> fileNameToLogicalFilePathMapping, List<AuditTrailContents> auditTrailList)
        {
            // methodObjList must hold at least one method, since index 0 supplies the method path.
            // A null list throws NullReferenceException and an empty one throws
            // ArgumentOutOfRangeException at this line.
            _methodFilePath = methodObjList[0].FileName;
            // The data collection is kept by reference, unlike the other arguments, so SaveFile
            // sees the caller's objects as they are when it runs.
            _dataCollection = dataCollection;

            // The insight bytes, the name mapping and each audit item are copied, so the caller
            // can reuse or change its own objects after this call.
            if (insightInfo != null)
                _insightInfo = (byte[])insightInfo.Clone();
            else
                _insightInfo = null;

            if (fileNameToLogicalFilePathMapping == null)
                _fileNameToLogicalFilePathMapping = null;
            else
                _fileNameToLogicalFilePathMapping = new Dictionary<string, string>(fileNameToLogicalFilePathMapping);

            if (auditTrailList == null)
                _auditTrailList = null;
            else
            {
                _auditTrailList = new List<AuditTrailContents>();

                foreach (AuditTrailContents atc in auditTrailList)
                    _auditTrailList.Add(atc.Clone());
            }

            // The caller's method list is copied, so ClearSaveParameter's Clear empties only
            // the copy.
            _methodCollection = new List<MethodObject>(methodObjList);

            // Always returns S_OK; problems with the stored parameters show up later in SaveFile.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ファイルの保存処理
        /// オーバーライド元は "in file" だがioModuleを可視化しないためここでは非公開メソッド化
        /// </summary> 
        /// <param name="sameAsLoad">sameAsLoad</param>
        /// <returns>戻りコード</returns>
        protected override IoModuleResult SaveFile(bool sameAsLoad, bool isNotOutputAuditTrail = false)
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.SaveFile(" + sameAsLoad.ToString() + ")");
            // SetSaveData reconciles the collections and rewrites the insight and header storages
            // before anything is written to disk.
            var result = SetSaveData();

            // The storage list is captured now and taken again after BeforeSaveFile. Once all
            // pre-save steps succeed, only the later snapshot is used.
            var createdStgObjectList = CreatedStgObjectList;
            if (Tool.Succeeded(result))
            {
                // 変更理由の取得（変更理由取得の設定は保留、電子帳簿の監査証跡取得の話もその設定も同じ保留状態）
                var auditTrailLogObject = (AuditTrailObject)GetLssStgObject(AUDITTRAILOBJ);
                // Reasons are applied only when an audit storage exists and the caller passed
                // audit items.
                if (auditTrailLogObject != null && _auditTrailList != null)
                {
                    // The user's change reason can hold several reasons separated by NUL
                    // characters. With as many reasons as audit items they are paired by index;
                    // otherwise the first reason goes to every item. For example, a string split
                    // into a and b gives a and b to two items, but gives a to all three of three
                    // items.
                    string[] reaSons = UserObject.GetInstance().ChangeReason.Split('\0');
                    if (reaSons.Length == _auditTrailList.Count)  //AuditTrailが配列なので、1つ1つに理由を入れられればいいが
                    {
                        for (int i = 0; i < _auditTrailList.Count; i++)
                        {
                            _auditTrailList[i].Reason = reaSons[i];
                        }
                    }
                    else if (reaSons.Length > 0)
                    {
                        for (int i = 0; i < _auditTrailList.Count; i++)
                        {
                            _auditTrailList[i].Reason = reaSons[0];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _auditTrailList.Count; i++)
                        {
                            _auditTrailList[i].Reason = "";
                        }
                    }

                    //監査証跡ログに登録
                    if (auditTrailLogObject.IsAuditTrailLog && Tool.Succeeded(result))
                    {
                        if (_auditTrailList.Count > 0)
                            result = auditTrailLogObject.AddContents(_auditTrailList);
                    }
                }

                // Proc/Method/CoeData以外のストレージオブジェクトの保存に先立って行う処理
                if (Tool.Succeeded(result))
                    result = BeforeSaveFile(_auditTrailList, sameAsLoad);

                // BeforeSaveFileでstgContentsObjectをセットすると_createdStgObjectListは取得中に追加プロパティが生じて無効になる。したがって、SaveProcで取得したものを使用する。
                if (Tool.Succeeded(result))
                    createdStgObjectList = CreatedStgObjectList;
            }

            // Every created storage object saves in list order. The first failure stops the loop,
            // and every later stage is then skipped because result is checked before each one.
            if (Tool.Succeeded(result))
            {
                // 個別ファイルのストレージへ保存
                foreach (LssStgObject lssStgObject in createdStgObjectList)
                {
                    result = lssStgObject.SaveProc();

                    if (Tool.Failed(result))
                        break;
                }
            }

            // DataObjectの内容を反映してファイルを保存する
            if (Tool.Succeeded(result))
            {
                // Each stored data set is matched to a caller data object by fuzzy path search. It
                // is connected only when that object has a loaded file and is not already
                // connected to a processing file. Either way the data set saves and is then
                // disconnected.
                foreach (ProcFileDataObjectInfo procDataInfo in _procFileDataCollection)
                {
                    DataObject dataObject = _dataCollection.FuzzySearch(procDataInfo.DatafilePath);
                    if (0 == (dataObject.IO.GetStatus() & (uint)IoModuleObject.IoModuleStatus.NonLoadFile)
                        && !dataObject.IsConnectedProcFile)
                    {
                        result = procDataInfo.ProcFileDataObject.ConnectDataObject(dataObject);
                    }
                    if (Tool.Failed(result))
                        break;

                    result = procDataInfo.ProcFileDataObject.SaveProc();
                    procDataInfo.ProcFileDataObject.DisconnectDataObject();

                    if (Tool.Failed(result))
                        break;
                }
            }

            if (Tool.Succeeded(result))
            {
                // Method entries are paired with the caller's methods by position: the first entry
                // gets _methodCollection[0], the second gets [1], and so on. Running out of
                // methods makes the list indexer throw, which is caught here and turned into
                // E_FAIL.
                int sameIndex = 0;
                foreach (ProcFileMethodObjectInfo procMethodInfo in _procFileMethodCollection)
                {
                    MethodObject methodObject = null;

                    try
                    {
                        methodObject = _methodCollection[sameIndex];
                        sameIndex++;
                    }
                    catch
                    {
                        methodObject = null;
                    }

                    if (methodObject == null)
                    {
                        result = IoModuleResult.E_FAIL;
                        break;
                    }

                    result = procMethodInfo.ProcFileMethodObject.ConnectMethodObject(methodObject);
                    if (Tool.Failed(result))
                        break;

                    result = procMethodInfo.ProcFileMethodObject.SaveProc();
                    procMethodInfo.ProcFileMethodObject.DisconnectMethodObject();

                    if (Tool.Failed(result))
                        break;
                }
            }

            // ルートの保存前の処理
            if (Tool.Succeeded(result))
                result = SaveRoot();

            // SaveCompleted runs only after the root saved, in the same order as the save stages:
            // storage objects, then data sets, then methods. Any failure stops the remaining
            // calls.
            if (Tool.Succeeded(result))
            {
                foreach (LssStgObject lssStgObject in createdStgObjectList)
                {
                    result = lssStgObject.SaveCompleted();
                    if (Tool.Failed(result))
                        break;
                }
            }
            if (Tool.Succeeded(result))
            {
                foreach (ProcFileDataObjectInfo dataInfo in _procFileDataCollection)
                {
                    result = dataInfo.ProcFileDataObject.SaveCompleted();
                    if (Tool.Failed(result))
                        break;
                }
            }
            if (Tool.Succeeded(result))
            {
                foreach (ProcFileMethodObjectInfo methodInfo in _procFileMethodCollection)
                {
                    result = methodInfo.ProcFileMethodObject.SaveCompleted();
                    if (Tool.Failed(result))
                        break;
                }
            }

            IoModuleLogger.Verbose("Info:FileObject.ProcFileObject()=>" + result);
            return result;
        }

        /// <summary>
        /// Each data set and method entry is told that the root storage is changing before the base
        /// writes the file to filePath.
        /// </summary>
        protected override IoModuleResult SaveAsFile(string filePath)
        {
            IoModuleLogger.Verbose("Info:FileObject.ProcFileObject(" + filePath + ")");
            IoModuleResult result = IoModuleResult.S_OK;

            foreach (ProcFileDataObjectInfo datainfo in _procFileDataCollection)
                datainfo.ProcFileDataObject.NotifyChangingRootStorage();
            foreach (ProcFileMethodObjectInfo methodInfo in _procFileMethodCollection)
                methodInfo.ProcFileMethodObject.NotifyChangingRootStorage();

            result = base.SaveAsFile(filePath);

            IoModuleLogger.Verbose("Info:FileObject.ProcFileObject()=>" + result);
            return result;
        }

        /// <summary>
        /// 指定した名称のストレッジオブジェクトを取得
        /// </summary>
        /// <returns>戻りコード</returns>
        internal override LssStgObject GetLssStgObject(string className)
        {
            // Asks the base for the named storage object and learns whether it was just created. A
            // newly created file-property or audit-trail object is put into create mode; existing
            // objects and other classes are returned unchanged.
            bool isNewCreate = false;
            LssStgObject ret = base.GetLssStgObject(className, ref isNewCreate);
            if (isNewCreate)
            {
                if (FILEPROPERTYOBJ == className && ret != null)
                {
                    ((FilePropertyObject)ret).SetCreateMode(true);
                }

                if (AUDITTRAILOBJ == className && ret != null)
                {
                    ((AuditTrailObject)ret).SetCreateMode(true);
                }
            }

            return ret;
        }

        /// <summary>
        /// ファイル保存前の処理
        /// </summary>
        /// <param name="auditTrailList">監査証跡リスト</param>
        /// <param name="sameAsLoad">読み込んだファイルと同じファイルへの保存か</param>
        /// <returns>処理結果</returns>
        internal override IoModuleResult BeforeSaveFile(List<AuditTrailContents> auditTrailList, bool sameAsLoad)
        {
            // The base pre-save work runs first and only then is the file version stamped. A
            // missing property storage fails the save with E_FAIL.
            IoModuleResult result = base.BeforeSaveFile(auditTrailList, sameAsLoad);
            if (Tool.Failed(result))
                return result;

            FilePropertyObject fileProp = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
            if (fileProp == null)
                return IoModuleResult.E_FAIL;

            return fileProp.SetFileVersion(PROCFILE_FILEVERSION);
        }

        #endregion

        #region CQS -> IO.ProcFile 非公開メソッド


        /// <summary>
        /// Writes the stored method whose name matches trgMethodPath to outMethodFilePath. Null
        /// arguments give E_INVALIDARG and no match gives E_FAIL.
        /// </summary>
        internal IoModuleResult ExportMethod(string trgMethodPath, string outMethodFilePath)
        {
            if (trgMethodPath == null || outMethodFilePath == null)
                return IoModuleResult.E_INVALIDARG;

            int findIndex = _procFileMethodCollection.IndexOfSameMethodName(trgMethodPath);
            if (0 > findIndex)
                return IoModuleResult.E_FAIL;

            return _procFileMethodCollection.GetAt(findIndex).ProcFileMethodObject.ExportMethod(outMethodFilePath);
        }

        /// <summary>
        /// ファイルの読み込み処理
        /// </summary> 
        /// <returns>戻りコード</returns>
        private IoModuleResult SetLoadData()
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()");

            IoModuleResult result = IoModuleResult.S_OK;
            // The header storage is required. A missing header, data-set list or method-set list
            // each ends the load with E_FAIL after a verbose log.
            ProcFileHeaderObject procHeaderStg = (ProcFileHeaderObject)GetLssStgObject(PROCFILEHEADEROBJ);
            if (procHeaderStg == null)
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()=>" + result);
                return result;
            }

            if (procHeaderStg.DataSetCollection == null)
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()=>" + result);
                return result;
            }


            // A collection is recreated only when null. Close keeps an existing collection when it
            // was already empty, so entries are then appended to that empty one.
            if (_procFileDataCollection == null)
            {
                _procFileDataCollection = new ProcFileDataCollectionObj();
            }

            foreach (DataSetInfo dataSetInfo in procHeaderStg.DataSetCollection)
            {
                ProcFileDataObjectInfo procDataInfo = new ProcFileDataObjectInfo();
                procDataInfo.DatafilePath = dataSetInfo.DatafilePath;
                procDataInfo.ManagementNo = dataSetInfo.ManagementNo;
                procDataInfo.MassTypeValue = dataSetInfo.MassTypeValue;
                procDataInfo.SampleTypeValue = dataSetInfo.SampleTypeValue;
                procDataInfo.LevelNo = dataSetInfo.LevelNo;
                procDataInfo.MethodfilePath = dataSetInfo.MethodfilePath;
                // Each entry copies its header fields, and the stored integer mass type is cast to
                // MassType for the new data object. Entries from the file pass false as the second
                // constructor argument, while AddProcFileData passes true.
                procDataInfo.ProcFileDataObject = new ProcFileDataObject(procDataInfo.ManagementNo, false, this, (MassType)procDataInfo.MassTypeValue);

                // Processingデータリストに登録
                if (0 > _procFileDataCollection.Add(procDataInfo))
                {
                    result = IoModuleResult.E_FAIL;
                    IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()=>" + result);
                    return result;
                }

                // The entry is connected to this file only after it is in the collection.
                procDataInfo.ProcFileDataObject.ConnectFileObj(this);
            }

            if (procHeaderStg.MethodSetCollection == null)
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()=>" + result);
                return result;
            }

            if (_procFileMethodCollection == null)
            {
                _procFileMethodCollection = new ProcFileMethodCollectionObj();
            }

            foreach (MethodSetInfo meSetInfo in procHeaderStg.MethodSetCollection)
            {
                ProcFileMethodObjectInfo procMethodInfo = new ProcFileMethodObjectInfo();
                procMethodInfo.MethodFilePath = meSetInfo.MethodfilePath;
                procMethodInfo.ManagementNo = meSetInfo.ManagementNo;
                // Method entries are built the same way, with their path and management number
                // copied from the header and false passed for entries read from the file.
                procMethodInfo.ProcFileMethodObject = new ProcFileMethodObject(procMethodInfo.ManagementNo, false);

                // Processingデータリストに登録
                if (0 > _procFileMethodCollection.Add(procMethodInfo))
                {
                    result = IoModuleResult.E_FAIL;
                    IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()=>" + result);
                    return result;
                }

                procMethodInfo.ProcFileMethodObject.ConnectFileObj(this);
            }

            IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()=>" + result);
            return result;
        }

        /// <summary>
        /// Reads only the solution type recorded in the header. When the header storage is missing
        /// it returns E_FAIL and leaves the type Unknown.
        /// </summary>
        private IoModuleResult GetCreatedSolutionInfo(out SolutionType solutionType)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            solutionType = SolutionType.Unknown;

            ProcFileHeaderObject procHeaderStg = (ProcFileHeaderObject)this.GetLssStgObject(PROCFILEHEADEROBJ);
            if (procHeaderStg == null)
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.SetLoadData()=>" + result);
                return result;
            }

            solutionType = procHeaderStg.SolutionType;

            return result;
        }



        /// <summary>
        /// ファイルの保存処理
        /// </summary> 
        /// <returns 型="IoModuleResult">戻りコード</returns>
        private IoModuleResult SetSaveData()
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.SetSaveData()");

            IoModuleResult result = IoModuleResult.S_OK;

            //--------------------------------------------------------------------------------------
            //     解析向けデータマイニング情報の設定
            //--------------------------------------------------------------------------------------
            // 解析向けデータマイニング情報プロパティの取得
            InsightStgObject insightObj = (InsightStgObject)this.GetLssStgObject(PROCFILEINSIGHTOBJ);
            // The insight storage is required. Its contents are replaced with the cached bytes,
            // which may be null.
            if (insightObj == null)
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.SetSaveData()=>" + result);
                return result;
            }

            insightObj.InsightInfo = _insightInfo;

            // 更新対象オブジェクトのリスト取得
            result = UpdateProcFileDataCollection();
            // Data sets are reconciled before methods, and either failure stops the save before
            // the header is touched.
            if (Tool.Failed(result))
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.SetSaveData()=>" + result);
                return result;
            }

            // 更新対象オブジェクトのリスト取得
            result = UpdateProcFileMethodCollection();
            if (Tool.Failed(result))
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.SetSaveData()=>" + result);
                return result;
            }

            // Processingへッダストレージオブジェクトの取得
            ProcFileHeaderObject procHeaderStg = (ProcFileHeaderObject)this.GetLssStgObject(PROCFILEHEADEROBJ);
            if (procHeaderStg == null)
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.SetSaveData()=>" + result);
                return result;
            }
            // An empty original method path marks a header never saved with a method. Both the
            // original and current paths then get the first method's path, and the solution type
            // is set from the mass type. A loaded file keeps its paths. The test compares with
            // string.Empty, so a null path does not match.
            if (string.Empty == procHeaderStg.OriginalMethodfilePath)
            {
                procHeaderStg.OriginalMethodfilePath = _methodFilePath;
                procHeaderStg.CurrentMethodfilePath = _methodFilePath;

                //新規作成の場合、オリジナルメソッドパスが空の場合のみ、LabSolutions serviceはloadしないので、対象ソリューションを新規保存時にセットする
                switch (GetMassType())
                {
                    // The GCMS value maps to one solution type, the next three GC mass-type values
                    // share another, and every other value falls to the default branch.
                    case MassType.GCMS:
                        procHeaderStg.SolutionType = SolutionType.GCMSsolution;
                        break;
                    case MassType.LabSolGCMSSQ:
                    case MassType.LabSolGCMSTQ:
                    case MassType.LabSolGCMSNTSQ:
                        procHeaderStg.SolutionType = SolutionType.LabSolutionsGCMS;
                        break;
                    default:
                        procHeaderStg.SolutionType = SolutionType.LabSolutionsLCMS;
                        break;
                }
            }

            // The header's data-set and method-set lists are rebuilt from scratch from the
            // reconciled collections, so removed entries disappear and the order follows the
            // collections.
            var dataSetCollection = new DataSetCollectionObj();
            foreach (ProcFileDataObjectInfo dataInfo in _procFileDataCollection)
            {
                var dataSetInfo = new DataSetInfo();

                dataSetInfo.ManagementNo = dataInfo.ManagementNo;
                dataSetInfo.DatafilePath = dataInfo.DatafilePath;
                dataSetInfo.MassTypeValue = dataInfo.MassTypeValue;
                dataSetInfo.SampleTypeValue = dataInfo.SampleTypeValue;
                dataSetInfo.LevelNo = dataInfo.LevelNo;
                dataSetInfo.MethodfilePath = dataInfo.MethodfilePath;

                dataSetCollection.Add(dataSetInfo);
            }
            procHeaderStg.DataSetCollection = dataSetCollection;

            var methodSetCollection = new MethodSetCollectionObj();
            foreach (ProcFileMethodObjectInfo methodInfo in _procFileMethodCollection)
            {
                var methodSetInfo = new MethodSetInfo();

                methodSetInfo.ManagementNo = methodInfo.ManagementNo;
                methodSetInfo.MethodfilePath = methodInfo.MethodFilePath;

                methodSetCollection.Add(methodSetInfo);
            }
            procHeaderStg.MethodSetCollection = methodSetCollection;
            IoModuleLogger.Verbose("Info:ProcFileObject.SetSaveData()=>" + result);
            return result;
        }

        /// <summary>
        /// Finds the entry by fuzzy path match, removes it from the collection and deletes its
        /// sub-storage from the root. When nothing matches it returns E_FAIL and deletes nothing.
        /// </summary>
        private IoModuleResult RemoveProcFileData(string datafilePath, int managementNo)
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.RemoveProcFileData()");

            IoModuleResult result = IoModuleResult.S_OK;

            int index = _procFileDataCollection.IndexOfFuzzy(datafilePath);

            if (0 <= index)
            {
                // The storage name must be read before RemoveAt, because the entry is gone
                // afterwards.
                string storageName = _procFileDataCollection.GetAt(index).ProcFileDataObject.GetStorageName();
                _procFileDataCollection.RemoveAt(index);
                result = CompoundFile.RemoveSubElement(this.RootStorage, storageName);
            }
            else
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.RemoveProcFileData()=>" + result);
                return result;
            }

            IoModuleLogger.Verbose("Info:ProcFileObject.RemoveProcFileData()=>" + result);
            return result;
        }

        /// <summary>
        /// Creates an entry with the collection's next management number and the file path, mass
        /// type, sample type, level and method path carried by the action.
        /// </summary>
        private IoModuleResult AddProcFileData(ProcFileDataActionInfo actionInfo)
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.AddProcFileData()");

            IoModuleResult result = IoModuleResult.S_OK;
            ProcFileDataObjectInfo procDataInfo = new ProcFileDataObjectInfo();

            procDataInfo.DatafilePath = actionInfo.FilePath;
            procDataInfo.ManagementNo = _procFileDataCollection.NextManagementNo;
            procDataInfo.MassTypeValue = actionInfo.MassTypeValue;
            procDataInfo.SampleTypeValue = actionInfo.SampleTypeValue;
            procDataInfo.LevelNo = actionInfo.LevelNo;
            procDataInfo.MethodfilePath = actionInfo.MethodfilePathOfEachData;
            procDataInfo.ProcFileDataObject = new ProcFileDataObject(procDataInfo.ManagementNo, true, this, (MassType)procDataInfo.MassTypeValue);

            // Processingデータリストに登録
            if (0 > _procFileDataCollection.Add(procDataInfo))
            {
                result = IoModuleResult.E_FAIL;
            }

            procDataInfo.ProcFileDataObject.ConnectFileObj(this);

            IoModuleLogger.Verbose("Info:ProcFileObject.AddProcFileData()=>" + result);
            return result;
        }

        /// <summary>
        /// Processingデータリストの更新を行います。
        /// </summary>
        /// <returns>能力戻りコード</returns>
        private IoModuleResult UpdateProcFileDataCollection()
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.UpdateProcFileDataCollection()");

            // Works in passes. First, each caller data object is classed as an update or an
            // addition. Next, stored entries missing from the caller's collection are queued for
            // removal. Then all removals are applied, followed by all additions.
            IoModuleResult result = IoModuleResult.S_OK;
            // 削除／更新／追加のアイテムをそろえるためのリスト
            List<ProcFileDataActionInfo> actionInfoList = new List<ProcFileDataActionInfo>();

            foreach (DataObject dataObj in _dataCollection)
            {
                // Every data set gets the first method's path, so all data sets in a save share
                // one method path.
                string methodfilePath = _methodCollection[0].FileName;

                // An exact path match decides between update and add. For a match, the stored
                // entry is corrected in place to the data object's mass type, sample type and
                // level, and to the shared method path, which is compared ignoring case.
                int findIndex = _procFileDataCollection.IndexOfFilePath(dataObj.FileName);

                // 更新対象オブジェクトの場合
                if (0 <= findIndex)
                {
                    // 追加、更新に使用する情報を作成して、actionInfoListに追加
                    ProcFileDataActionInfo actionInfo = new ProcFileDataActionInfo();
                    actionInfo.ActionKind = ProcDataActionKind.Update;
                    actionInfo.FilePath = _procFileDataCollection.GetAt(findIndex).DatafilePath;
                    actionInfo.ManagementNo = _procFileDataCollection.GetAt(findIndex).ManagementNo;
                    actionInfo.DataCollectionIndex = findIndex;
                    actionInfoList.Add(actionInfo);
                    // ProcFile側の設定値と異なる場合は補正
                    if (_procFileDataCollection.GetAt(findIndex).MassTypeValue != (int)dataObj.GetMassType())
                        _procFileDataCollection.GetAt(findIndex).MassTypeValue = (int)dataObj.GetMassType();
                    if (_procFileDataCollection.GetAt(findIndex).SampleTypeValue != (int)dataObj.SampleType)
                        _procFileDataCollection.GetAt(findIndex).SampleTypeValue = (int)dataObj.SampleType;
                    if (_procFileDataCollection.GetAt(findIndex).LevelNo != dataObj.LevelNo)
                        _procFileDataCollection.GetAt(findIndex).LevelNo = dataObj.LevelNo;
                    if (string.Compare(_procFileDataCollection.GetAt(findIndex).MethodfilePath, methodfilePath, true) != 0)
                        _procFileDataCollection.GetAt(findIndex).MethodfilePath = methodfilePath;
                }
                else
                {   // 追加対象オブジェクトの場合
                    // データオブジェクトのためkeyは不要
                    // 追加、更新に使用する情報を作成して、actionInfoListに追加
                    ProcFileDataActionInfo actionInfo = new ProcFileDataActionInfo();
                    actionInfo.ActionKind = ProcDataActionKind.Add;
                    actionInfo.FilePath = dataObj.FileName;
                    actionInfo.DataCollectionIndex = findIndex;
                    actionInfo.MassTypeValue = (int)dataObj.GetMassType();
                    actionInfo.SampleTypeValue = (int)dataObj.SampleType;
                    actionInfo.LevelNo = dataObj.LevelNo;
                    actionInfo.MethodfilePathOfEachData = methodfilePath;
                    actionInfoList.Add(actionInfo);
                }
            }

            foreach (ProcFileDataObjectInfo procDataInfo in _procFileDataCollection)
            {
                // Removal is decided by the data collection's IndexOf on the stored path, with
                // null and false as the extra arguments. A negative result queues the stored entry
                // for removal.
                if (0 > _dataCollection.IndexOf(procDataInfo.DatafilePath, null, false))
                {   // 削除対象の場合、処理対象リストに登録

                    // 追加、更新に使用する情報を作成して、actionInfoListに追加
                    ProcFileDataActionInfo actionInfo = new ProcFileDataActionInfo();

                    actionInfo.ActionKind = ProcDataActionKind.Remove;
                    actionInfo.FilePath = procDataInfo.DatafilePath;
                    actionInfo.ManagementNo = procDataInfo.ManagementNo;

                    actionInfoList.Add(actionInfo);
                }
            }

            // 処理対象リストを走査
            foreach (ProcFileDataActionInfo actionInfo in actionInfoList)
            {
                // Every removal is applied before any addition. A failing removal stops the pass
                // with E_FAIL and no additions run.
                if (actionInfo.ActionKind == ProcDataActionKind.Remove)
                {
                    result = RemoveProcFileData(actionInfo.FilePath, actionInfo.ManagementNo);

                    if (Tool.Failed(result))
                    {
                        result = IoModuleResult.E_FAIL;
                        IoModuleLogger.Verbose("Info:ProcFileObject.UpdateProcFileDataCollection()=>" + result);
                        return result;
                    }
                }
            }
            foreach (ProcFileDataActionInfo actionInfo in actionInfoList)
            {
                // Additions follow in the order the caller's data objects were scanned, so new
                // entries are appended in that order.
                if (actionInfo.ActionKind == ProcDataActionKind.Add)
                {
                    result = AddProcFileData(actionInfo);

                    if (Tool.Failed(result))
                    {
                        result = IoModuleResult.E_FAIL;
                        IoModuleLogger.Verbose("Info:ProcFileObject.UpdateProcFileDataCollection()=>" + result);
                        return result;
                    }
                }
            }

            // After reconciliation, each stored path is cut to its last segment, with a trailing
            // backslash trimmed first. If that name is a mapping key, the whole path is replaced
            // by the mapped value. For example, a path ending in Sample1 and a backslash gives
            // Sample1, and a mapping for Sample1 rewrites the entry.
            if (_fileNameToLogicalFilePathMapping != null)
            {
                foreach (ProcFileDataObjectInfo dataInfo in _procFileDataCollection)
                {
                    var fName = Path.GetFileName(dataInfo.DatafilePath.TrimEnd('\\'));

                    if (!string.IsNullOrEmpty(fName) && _fileNameToLogicalFilePathMapping.ContainsKey(fName))
                        dataInfo.DatafilePath = _fileNameToLogicalFilePathMapping[fName];
                }
            }

            // 後始末
            actionInfoList.Clear();
            actionInfoList = null;

            IoModuleLogger.Verbose("Info:ProcFileObject.UpdateProcFileDataCollection()=>" + result);
            return result;

        }

        /// <summary>
        /// Processingメソッドリストの更新を行います。
        /// </summary>
        /// <returns>能力戻りコード</returns>
        private IoModuleResult UpdateProcFileMethodCollection()
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.ProcFileMethodObjectUpdateProcFileMethodCollection()");

            // Reconciles method entries by count only. The difference between the number of caller
            // methods and stored entries decides whether to add or remove, and entries are matched
            // to methods by position at the end.
            IoModuleResult result = IoModuleResult.S_OK;
            // 削除／更新／追加のアイテムをそろえるためのリスト
            List<ProcFileDataActionInfo> actionInfoList = new List<ProcFileDataActionInfo>();


            // Example: three caller methods and one stored entry give 2, so up to two caller
            // methods without a fuzzy match are added. One method and three entries give -2, so up
            // to two entries whose file name is absent among the methods are removed. Equal counts
            // add and remove nothing.
            int someMethodsDiff = _methodCollection.Count - _procFileMethodCollection.Count;

            if (0 < someMethodsDiff)
            {
                int sameIndex = 0;
                foreach (MethodObject methodObject in _methodCollection)
                {
                    int findIndex = _procFileMethodCollection.IndexOfFuzzy(methodObject.FileName);

                    if (0 > findIndex)
                    {
                        // 追加、更新に使用する情報を作成して、actionInfoListに追加
                        ProcFileDataActionInfo actionInfo = new ProcFileDataActionInfo();
                        actionInfo.ActionKind = ProcDataActionKind.Add;
                        actionInfo.FilePath = methodObject.FileName;

                        actionInfoList.Add(actionInfo);

                        sameIndex++;

                        if (sameIndex >= someMethodsDiff)
                            break;
                    }
                }
            }

            if (0 > someMethodsDiff)
            {
                int sameIndex = 0;
                foreach (ProcFileMethodObjectInfo procMethodInfo in _procFileMethodCollection)
                {
                    var methodName = Path.GetFileName(procMethodInfo.MethodFilePath.TrimEnd('\\'));
                    // The comparison uses bare file names, ignoring case, after trimming a
                    // trailing backslash from the stored path.
                    if (!_methodCollection.Any(x => string.Compare(Path.GetFileName(x.FileName), methodName, true) == 0))
                    {   // 削除対象の場合、処理対象リストに登録

                        // 追加、更新に使用する情報を作成して、actionInfoListに追加
                        ProcFileDataActionInfo actionInfo = new ProcFileDataActionInfo();

                        actionInfo.ActionKind = ProcDataActionKind.Remove;
                        actionInfo.FilePath = procMethodInfo.MethodFilePath;
                        actionInfo.ManagementNo = procMethodInfo.ManagementNo;

                        actionInfoList.Add(actionInfo);

                        sameIndex++;

                        if (sameIndex >= Math.Abs(someMethodsDiff))
                            break;
                    }
                }
            }

            // 処理対象リストを走査
            foreach (ProcFileDataActionInfo actionInfo in actionInfoList)
            {
                // As for data sets, removals run before additions, and either failure ends the
                // pass with E_FAIL.
                if (actionInfo.ActionKind == ProcDataActionKind.Remove)
                {
                    result = RemoveProcFileMethod(actionInfo.FilePath, actionInfo.ManagementNo);

                    if (Tool.Failed(result))
                    {
                        result = IoModuleResult.E_FAIL;
                        IoModuleLogger.Verbose("Info:ProcFileObject.ProcFileMethodObjectUpdateProcFileMethodCollection()=>" + result);
                        return result;
                    }
                }
            }
            foreach (ProcFileDataActionInfo actionInfo in actionInfoList)
            {
                if (actionInfo.ActionKind == ProcDataActionKind.Add)
                {
                    result = AddProcFileMethod(actionInfo.FilePath);

                    if (Tool.Failed(result))
                    {
                        result = IoModuleResult.E_FAIL;
                        IoModuleLogger.Verbose("Info:ProcFileObject.ProcFileMethodObjectUpdateProcFileMethodCollection()=>" + result);
                        return result;
                    }
                }
            }

            // Stored entries take the paths of the methods at the same position, matching how
            // SaveFile pairs them.
            for (int i = 0; i < _procFileMethodCollection.Count && i < _methodCollection.Count; i++)
                _procFileMethodCollection.GetAt(i).MethodFilePath = _methodCollection[i].FileName;

            // 後始末
            actionInfoList.Clear();
            actionInfoList = null;

            IoModuleLogger.Verbose("Info:ProcFileObject.ProcFileMethodObjectUpdateProcFileMethodCollection()=>" + result);
            return result;

        }

        /// <summary>
        /// Adds a method entry with the collection's next management number, passing true as the
        /// second constructor argument, and connects it to this file. A rejected Add yields E_FAIL.
        /// </summary>
        private IoModuleResult AddProcFileMethod(string methodfilePath)
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.AddProcFileMethod()");

            IoModuleResult result = IoModuleResult.S_OK;
            ProcFileMethodObjectInfo procMethodInfo = new ProcFileMethodObjectInfo();

            procMethodInfo.MethodFilePath = methodfilePath;
            procMethodInfo.ManagementNo = _procFileMethodCollection.NextManagementNo;
            procMethodInfo.ProcFileMethodObject = new ProcFileMethodObject(procMethodInfo.ManagementNo, true);

            // Processingメソッドリストに登録
            if (0 > _procFileMethodCollection.Add(procMethodInfo))
            {
                result = IoModuleResult.E_FAIL;
            }

            procMethodInfo.ProcFileMethodObject.ConnectFileObj(this);

            IoModuleLogger.Verbose("Info:ProcFileObject.AddProcFileMethod()=>" + result);
            return result;
        }

        /// <summary>
        /// Mirrors RemoveProcFileData for methods: a fuzzy lookup, the storage name read before
        /// removal, and the sub-storage deleted from the root. E_FAIL is returned when no entry
        /// matches.
        /// </summary>
        private IoModuleResult RemoveProcFileMethod(string methodfilePath, int managementNo)
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.RemoveProcFileMethod()");

            IoModuleResult result = IoModuleResult.S_OK;

            int index = _procFileMethodCollection.IndexOfFuzzy(methodfilePath);

            if (0 <= index)
            {
                string storageName = _procFileMethodCollection.GetAt(index).ProcFileMethodObject.GetStorageName();
                _procFileMethodCollection.RemoveAt(index);
                result = CompoundFile.RemoveSubElement(this.RootStorage, storageName);
            }
            else
            {
                result = IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:ProcFileObject.RemoveProcFileMethod()=>" + result);
                return result;
            }

            IoModuleLogger.Verbose("Info:ProcFileObject.RemoveProcFileMethod()=>" + result);
            return result;
        }
        /// <summary>
        /// ファイルの保存情報をクリアする
        /// </summary>
        internal void ClearSaveParameter()
        {
            // Undoes SetSaveParameter after each attempted save, so a later save cannot reuse
            // stale caller objects.
            IoModuleLogger.Verbose("Info:ProcFileObject.ClearSaveFileInfo()");

            _methodFilePath = string.Empty;

            // データオブジェクトのコレクションオブジェクト
            _dataCollection = null;
            // Proteinパネルのクロマトデータ
            _insightInfo = null;

            if (_fileNameToLogicalFilePathMapping != null)
            {
                _fileNameToLogicalFilePathMapping.Clear();
                _fileNameToLogicalFilePathMapping = null;
            }

            if (_auditTrailList != null)
            {
                _auditTrailList.Clear();
                _auditTrailList = null;
            }

            if (_methodCollection != null)
            {
                _methodCollection.Clear();
                _methodCollection = null;
            }


            // Also empties the method-source path, which resets the version number to 0, and
            // clears the new-version flag, so those audit items apply to one save only.
            // LoadProcFileData resets the batch information and the creation method path.
            this.SetLoadedMethodSourceFilePath( string.Empty );
            this.AddProcFileNewVersionSavedAuditTrailLogItem( false );

            IoModuleLogger.Verbose("Info:ProcFileObject.ClearSaveFileInfo()");
        }

        /// <summary>
        /// FileServicePropertyParamを取得する
        /// </summary>
        /// <returns>対応するプロパティ番号なし、ファイルオープン中でなければNULL</returns>
        internal override IFileProperty GetFilePropertyInterface()
        {
            // Returns null when the property storage cannot be obtained; otherwise returns that
            // storage's interface.
            FilePropertyObject filePropertyObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
            if (filePropertyObj == null)
                return null;

            return filePropertyObj.GetFilePropertyInterface();
        }

        /// <summary>
        /// 対象ストレージオブジェクトが未参照状態であれば参照可能状態にし、Dictionaryからストレージオブジェクトの参照を取得する
        /// </summary>
        /// <param name="index">ファイルのデータインデックス</param>
        /// <param name="keyName">キー名称（ストレージ名称NOT含む）</param>
        internal Dictionary<string, LssStgObject> LendResultsDataObject(int index, string[] keyName)
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.LendResultsDataObject()");

            // Builds a fresh dictionary mapping each key to the data set's storage object. A valid
            // index and a non-empty key array raise the lend count once per call, not once per
            // key; otherwise the empty dictionary comes back and the count is unchanged. A key
            // with no matching storage maps to null, and a duplicate key makes Dictionary.Add
            // throw.
            Dictionary<string, LssStgObject> retDic = new Dictionary<string, LssStgObject>();

            if (keyName != null && keyName.Count() > 0
                && 0 <= index && index < _procFileDataCollection.Count())
            {
                foreach (string key in keyName)
                {
                    LssStgObject stgObj = this.GetProcDataObjectRef(index, key);

                    retDic.Add(key, stgObj);
                }
                LendResultsDataObjectCount++;
            }

            IoModuleLogger.Verbose("Info:ProcFileObject.LendResultsDataObject()");
            return retDic;

        }

        internal void ReturnResultsDataObject()
        {
            IoModuleLogger.Verbose("Info:ProcFileObject.ReturnResultsDataObject()");

            // Decrements the lend count but never below zero, so extra returns are ignored. Close
            // resets the count to zero.
            if (0 < this.LendResultsDataObjectCount)
                this.LendResultsDataObjectCount--;

            IoModuleLogger.Verbose("Info:ProcFileObject.ReturnResultsDataObject()");
        }

        internal void SetMethodFilePathForAuditTrail(string methodFilePath)
        {
            _methodFilePathForAuditTrail = methodFilePath;
        }

        internal void SetBatchDataSetInfo(BatchDataSetInformation batchDataSetInfo)
        {
            _batchDataSetInformation = batchDataSetInfo;
        }

        /// <summary>
        /// Setting a source path always resets the version number, so
        /// SetMethodSourceFileVersionNumber only takes effect when called after this.
        /// </summary>
        internal void SetLoadedMethodSourceFilePath(string methodSourceFilePath)
        {
            _methodSourceFilePathForAuditTrail = methodSourceFilePath;

            this.SetMethodSourceFileVersionNumber(0);
        }

        internal void AddProcFileNewVersionSavedAuditTrailLogItem(bool isAddItem)
        {
            _addNewVersionSavedAuditTrailItem = isAddItem;
        }

        internal void SetMethodSourceFileVersionNumber(int versionNumber)
        {
            _methodSourceFileVersionNumber = versionNumber;
        }

        internal override IoModuleResult GetCurrentAuditTrailList(out List<AuditTrailContents> auditTrailList)
        {
            auditTrailList = null;

            // ファイル新規作成時
            string xmlLog;
            // The creation item is produced only when reading the audit log fails or returns an
            // empty log. When batch information is set, the batch wording is used instead of the
            // method-path wording.
            if (IoModuleResult.S_OK != this.GetAuditTrailLog(out xmlLog) || string.IsNullOrEmpty(xmlLog))
            {
                var res = ModuleResourceMng.GetInstance();
                if (_batchDataSetInformation != null)
                {
                    string objectString = string.Format(res.GetString(Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_CREATED_BDS_CONTENTS)), _batchDataSetInformation.BatchName, _batchDataSetInformation.BatchDataSetNumber);

                    AuditTrailContents audit = new AuditTrailContents(
                        AuditTrailContents.Categoy.FileOperation,
                        Tool.RCtoID(Properties.Resources.IDS_GLB_PROP),
                        Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_FILEOP),
                        Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_FILE_CREATED_BDS),
                        0, objectString);

                    auditTrailList = new List<AuditTrailContents>() { audit };
                }
                else
                {
                    string objectString = string.Format(res.GetString(Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_CREATED_CONTENTS)), _methodFilePathForAuditTrail);

                    AuditTrailContents audit = new AuditTrailContents(
                        AuditTrailContents.Categoy.FileOperation,
                        Tool.RCtoID(Properties.Resources.IDS_GLB_PROP),
                        Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_FILEOP),
                        Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_FILE_CREATED),
                        0, objectString);

                    auditTrailList = new List<AuditTrailContents>() { audit };
                }
            }

            // Each later block assigns a new one-item list instead of appending. A method-loaded
            // item therefore replaces a new-version item, which in turn replaces a creation item.
            // For example, a new file with a loaded method source yields only the method-loaded
            // item, plus any base items.
            if (_addNewVersionSavedAuditTrailItem)
            {
                var res = ModuleResourceMng.GetInstance();

                string objectString = string.Empty;
                
                AuditTrailContents audit = new AuditTrailContents(
                    AuditTrailContents.Categoy.FileOperation,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROP),
                    Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_FILEOP),
                    Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_NEW_VERSION_SAVED),
                    0, objectString);

                auditTrailList = new List<AuditTrailContents>() { audit };
            }

            // メソッドをロードしている場合
            if (!string.IsNullOrEmpty(_methodSourceFilePathForAuditTrail))
            {
                var res = ModuleResourceMng.GetInstance();

                string objectString = string.Empty;
                // A non-zero version number selects the versioned wording with only the file name
                // of the source path; zero uses the full path.
                if (_methodSourceFileVersionNumber != 0)
                {
                        objectString = string.Format(res.GetString(Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_METHOD_LOADED_DBCS_CONTENTS)), System.IO.Path.GetFileName(_methodSourceFilePathForAuditTrail), _methodSourceFileVersionNumber);
                }
                else
                {
                        objectString = string.Format(res.GetString(Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_METHOD_LOADED_CONTENTS)), _methodSourceFilePathForAuditTrail);
                }

                AuditTrailContents audit = new AuditTrailContents(
                    AuditTrailContents.Categoy.FileOperation,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROP),
                    Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_FILEOP),
                    Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_METHOD_LOADED),
                    0, objectString);

                auditTrailList = new List<AuditTrailContents>() { audit };
            }

            List<AuditTrailContents> additionalTrailList = null;
            // Base items are cloned and appended after any item built here. The base's return code
            // is ignored and this method always returns S_OK.
            base.GetCurrentAuditTrailList(out additionalTrailList);
            if (additionalTrailList != null && additionalTrailList.Count > 0)
            {
                if (auditTrailList == null)
                    auditTrailList = new List<AuditTrailContents>();

                foreach (var audittrail in additionalTrailList)
                    auditTrailList.Add(audittrail.Clone());
            }

            return IoModuleResult.S_OK;
        }

        #endregion


        #region 内部クラス
        // 処理名を扱いやすくしたクラスからioModuleを可視化しない為の余分なプロパティ削除
        // 内部クラスから上位クラスを呼ぶため先に呼んだ方が管理しやすい
        /// <summary>
        /// ファイルオブジェクトのインターフェースクラス
        /// </summary>
        public class IoObject
        {
            /// <summary>
            /// Back-reference to the owning file object; every member of this class forwards to it.
            /// </summary>
            private ProcFileObject _ProcFileObj;

            /// <summary>
            /// 監査証跡、変更点の変更判断を行う
            /// </summary>
            public bool IsModified { get { return _ProcFileObj.IsModified; } }

            /// <summary>
            /// 読み取り専用判断を行う
            /// </summary>
            public bool IsReadable { get { return _ProcFileObj.IsReadable; } }

            /// <summary>
            /// IsAuditTrailLog
            /// </summary>
            public bool IsAuditTrailLog { get { return ((FileObject)_ProcFileObj).IsAuditTrailLog; } set { ((FileObject)_ProcFileObj).IsAuditTrailLog = value; } }        // 電子帳簿使用時にtrueを設定する、trueなら監査証跡を取得する

            /// <summary>
            /// IsInputReason
            /// </summary>
            public bool IsInputReason { get { return ((FileObject)_ProcFileObj).IsInputReason; } set { ((FileObject)_ProcFileObj).IsInputReason = value; } }        // 変更理由入力時にtrueを設定する、trueなら変更理由を入力する

            /// <summary>
            /// ファイルオブジェクトクラスのコンストラクタ.
            /// </summary> 
            /// <returns>なし</returns>
            internal IoObject(ProcFileObject procFileObj)
            {
                // Only ProcFileObject's constructor creates this object, passing itself, so the
                // reference is set before any member can be called.
                _ProcFileObj = procFileObj;
            }

            /// <summary>
            /// 処理表ファイルをオープンする。
            /// </summary>
            /// <param name="processingFilePath">処理表ファイルパス</param>
            /// <param name="insightInfo">Protein用データ</param>
            /// <returns>処理結果</returns>
            public IoModuleResult LoadProcFile(string processingFilePath, out byte[] insightInfo)
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.LoadProcFile()");

                IoModuleResult result = IoModuleResult.S_OK;

                insightInfo = null;

                // 処理表ファイル読み込み
                result = _ProcFileObj.SetLastError(_ProcFileObj.LoadProcFileData(processingFilePath));

                if (Tool.Succeeded(result))
                {
                    result = _ProcFileObj.GetInsightInfo(out insightInfo);
                }
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.LoadProcFile()=>" + result + ")");
                return result;
            }

            /// <summary>
            /// 処理表ファイルを保存する。（LabSolutions Solution起動でのみ使用想定）
            /// </summary>
            /// <param name="processingFilePath">処理表ファイルパス</param>
            /// <param name="methodObjList">コレクション解析条件オブジェクト本体</param>
            /// <param name="dataCollection">保存先ファイルオブジェクトコレクション</param>
            /// <param name="insightInfo">Protein用データ</param>
            /// <returns>処理結果</returns>
            internal IoModuleResult SaveProcFile(string processingFilePath, List<MethodObject> methodObjList, IoModuleObject.DataCollectionObject dataCollection, byte[] insightInfo, out bool isCreatedProcFile, List<AuditTrailContents> auditTrailList = null, Dictionary<string, string> fileNameToLogicalFilePathMapping = null) // <= AuditTrailContentsを可視化しないため非公開メソッドに変更
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.SaveProcFile()");

                IoModuleResult result = IoModuleResult.S_OK;

                isCreatedProcFile = false;

                // A target path whose kind is not Proc is rejected before any state changes, and
                // the method returns without clearing the save parameters.
                if (FileKinds.Proc != Tool.GetFileKind(processingFilePath))
                {
                    result = IoModuleResult.E_UNSUPPORTEDFILE;
                    IoModuleLogger.Verbose("Info:ProcFileObject.IO.SaveProcFile()=>" + result);
                    return result;
                }

                bool isSameProcFilePath = true;

                //新規にProcを作成する場合
                if (string.IsNullOrEmpty(_ProcFileObj.FileName))
                {
                    //この時点でProc.lssに更新が行われるので、保存をキャンセルしても出力されてしまう
                    _ProcFileObj.OpenNewFile(processingFilePath);
                    isCreatedProcFile = true;
                    isSameProcFilePath = false;
                }
                else if (string.Compare(processingFilePath, _ProcFileObj.FileName, true) != 0)      //Proc指定とは別のProcに出力の場合
                {
                    isSameProcFilePath = false;
                }

                //処理表情報をセットする
                result = _ProcFileObj.SetLastError(_ProcFileObj.SetSaveParameter(processingFilePath, methodObjList, dataCollection, insightInfo, fileNameToLogicalFilePathMapping, auditTrailList));
                if (Tool.Succeeded(result))
                {
                    //同じファイルネームで保存
                    if (isCreatedProcFile || isSameProcFilePath)
                        result = _ProcFileObj.SetLastError(_ProcFileObj.SaveFile(isSameProcFilePath));

                    //オートに保存JOBなど、Save As
                    else
                        result = _ProcFileObj.SetLastError(_ProcFileObj.SaveAsFile(processingFilePath));
                }


                // Save parameters are cleared whether setting them, saving or saving-as succeeded
                // or failed.
                _ProcFileObj.ClearSaveParameter();

                IoModuleLogger.Verbose("Info:ProcFileObject.IO.SaveProcFile()=>" + result);

                return result;
            }

            /// <summary>
            /// Processingファイルを閉じる
            /// </summary>
            public void CloseProcFile()
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.CloseProcFile()");

                //Processingファイルを閉じる
                _ProcFileObj.Close();

                IoModuleLogger.Verbose("Info:ProcFileObject.IO.CloseProcFile()=>");
            }

            internal IoModuleResult DeployData(string filename, DataObject dataObj)
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.DeployData()");

                // The result is recorded with SetLastError, so GetLastError reports it afterwards.
                IoModuleResult res = _ProcFileObj.SetLastError(_ProcFileObj.DeployData(filename, dataObj));

                IoModuleLogger.Verbose("Info:ProcFileObject.IO.DeployData()=>" + res + ")");

                return res;
            }

            /// <summary>
            /// ステータスを取得する
            /// </summary>
            /// <returns>ステータス</returns>
            public uint GetStatus()
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.GetStatus()");

                // Returns the owner's cached status bits, computed on the first call after
                // construction.
                uint result = _ProcFileObj.GetStatus();

                IoModuleLogger.Verbose("Info:ProcFileObject.IO.GetStatus()=>" + result);

                return result;
            }

            /// <summary>
            /// 最終エラーコードを取得する
            /// </summary>
            /// <returns>最終エラードコード</returns>
            public IoModuleResult GetLastError()
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.GetLastError()");

                IoModuleResult ret = _ProcFileObj.GetLastError();

                IoModuleLogger.Verbose("Info:ProcFileObject.IO.GetLastError()=>" + ret);

                return ret;
            }


            /// <summary>
            /// ProcFileオブジェクトからデータ名、サンプルタイプ、レベル名リストを作成して返す
            /// </summary>
            /// <returns>戻りコード</returns>
            public IoModuleResult GetDataItemList(out IEnumerable<DataItem> dataList)
            {
                IoModuleLogger.Verbose("Info:ProcFileObject.IO.GetDataItemList()");

                IoModuleResult result = IoModuleResult.S_OK;

                // Builds a new list from the stored data sets in collection order, casting each
                // stored sample-type integer to SampleTypeKind. The list is empty when nothing is
                // loaded, and the result is always S_OK.
                var dataItemList = new DataList();
                foreach (ProcFileDataObjectInfo procDataInfo in _ProcFileObj.ProcFileDataCollection)
                {
                    var dataItem = new DataItem();
                    dataItem.DatafilePath = procDataInfo.DatafilePath;
                    dataItem.SampleType = (SampleTypeKind)procDataInfo.SampleTypeValue;
                    dataItem.LevelNo = procDataInfo.LevelNo;

                    dataItemList.Add(dataItem);
                }
                dataList = dataItemList;

                IoModuleLogger.Verbose("Info:ProcFileObject.IO.GetDataItemList()=>" + result);

                return result;
            }

            /// <summary>
            /// 監査証跡ログを取得します。
            /// </summary>
            /// <returns>監査証跡ログ</returns>
            public IoModuleResult GetAuditTrailLog(out string xmlLog)
            {
                // Reads the log through the owner's base implementation without going through
                // SetLastError.
                return _ProcFileObj.GetAuditTrailLog(out xmlLog);
            }
        }
        #endregion

        #region enum
        /// <summary>
        /// Tags the reconcile actions in both update passes, where removals are applied before
        /// additions; Unknown is the zero value.
        /// </summary>
        internal enum ProcDataActionKind
        {
            Unknown = 0,        // 不明
            Update = 1,         // 更新
            Add = 2,            // 追加
            Remove = 3,         // 削除
        }
        #endregion

    }

}
