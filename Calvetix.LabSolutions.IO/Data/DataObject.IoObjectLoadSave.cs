using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.GummInformation;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat; //LS資料処理・定量和基データ処理対応
using Calvetix.LabSolutions.IO.LSSExtraStgObj;
using Calvetix.LabSolutions.IO.LSSParameters;
using Calvetix.LabSolutions.IO.LSSRawData;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.PDAParameters;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Properties;
using System;
using System.Collections.Generic;
using System.Linq; //LS資料処理・定量対応
using System.IO; //LS資料処理・定量対応

namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>
    /// データファイルのデータクラスです。
    /// </summary>
    public partial class DataObject : FileObject, IDisposable
    {
        public LSSDataObject LSSData { get; internal set; }
        /// <summary>
        /// データ処理クラスです。
        /// </summary>
        public partial class IoObject
        {
            private DataObject _dataObj;
            /// <summary>
            /// システム名称の生格納用変数です。
            /// </summary>
            protected string _systemName;
            /// <summary>
            /// システム名称取得済フラグです。
            /// </summary>
            private bool _checkedSystemName;

            /// <summary>
            /// 更新されたかどうかのフラグの取得処理
            /// </summary>
            public bool IsModified
            {
                get
                {
                    return _dataObj.IsModified;
                }
            }

            /// <summary>
            /// 読み込みのみ可能かどうかのフラグ
            /// </summary>
            public bool IsReadable
            {
                get
                {
                    return _dataObj.IsReadable;
                }
            }

            /// <summary>
            /// 操作履歴にログを記録するかどうか
            /// </summary>
            public bool IsAuditTrailLog
            {
                get
                {
                    return _dataObj.IsAuditTrailLog;
                }
                set
                {
                    _dataObj.IsAuditTrailLog = value;
                }
            }
            
            /// <summary>
            /// ファイルを保存する際に理由入力ダイアログを表示するかどうか
            /// </summary>
            public bool IsInputReason
            {
                get
                {
                    return _dataObj.IsInputReason;
                }
                set
                {
                    _dataObj.IsInputReason = value;
                }
            }

            /// <summary>
            /// システム名称の取得
            /// </summary>
            public string SystemName()
            {
                if (!_checkedSystemName)
                {
                    GummInformationObject info =
                        (GummInformationObject)_dataObj.GetLssStgObject(
                            typeof(Calvetix.LabSolutions.IO.GummInformation.GummInformationObject).FullName);
                    this._systemName = info.GetSystemName();
                    _checkedSystemName = true;
                }

                return _systemName;
            }

            /// <summary>
            /// ログインする
            /// </summary>
            /// <param name="userName">ログインするユーザー名</param>
            /// <returns>結果コード</returns>
            public IoModuleResult Login(string userName)
            {

                IoModuleLogger.Verbose("Info:DataObject.IO.Login(" + userName + ")",
#if DEBUG
 IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
 "", 0, "");
#endif
                IoModuleResult ioResult = IoModuleResult.E_FAIL;
                UserObject user = UserObject.GetInstance();
                if (user != null)
                {
                    user.UserName = userName;
                    ioResult = IoModuleResult.S_OK;
                }

                IoModuleLogger.Verbose("Info:DataObject.IO.Login()=>" + ioResult,
#if DEBUG
 IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
 "", 0, "");
#endif
                return ioResult;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            internal IoObject(DataObject dataObj)
            {
                this._dataObj = dataObj;
            }


            /// <summary>
            /// データファイルを読み込む
            /// </summary>
            /// <param name="filePath">データファイルのファイルパス</param>
            /// <returns>結果コード</returns>
            public IoModuleResult LoadData(string filePath)
            {
                //ロガーに詳細な情報をタグ付きで書き込むための文字列
                IoModuleLogger.Verbose("Info:DataObject.IO.LoadData(" + filePath + ")",
#if DEBUG
IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
"", 0, "");
#endif

                IoModuleResult ioResult = _dataObj.SetLastError(_dataObj.LoadData(filePath));

                //IoModuleLoggerクラスの静的メソッドVerboseを呼び出す（ログに記録する）
                IoModuleLogger.Verbose("Info:DataObject.IO.LoadData()=>" + ioResult,
#if DEBUG
                     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
                     "", 0, "");
#endif


                if (Tool.Succeeded(ioResult))
                {
                    _checkedSystemName = false;
                }

                return ioResult;
            }

            /// <summary>
            /// rootStorageからデータファイルを読み込む
            /// </summary>
            /// <param name="rootStorage">ファイル保存場所</param>
            /// <param name="filePath">データファイルのファイルパス</param>
            /// <returns>結果コード</returns>
            public IoModuleResult LoadDataFromRootStorage(IStorage rootStorage, string filePath)
            {
                var ioResult = _dataObj.LoadDataFromMsrdFile(rootStorage, "", filePath);
                ioResult.IfFailedLogError(
                    "Failed to load data from root storage. filePath: " + filePath,
#if DEBUG
                    IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
                    "", 0, "");
#endif
                return ioResult;
            }

            /// <summary>
            /// lrdzファイルからデータファイルを読み込む
            /// </summary>
            /// <param name="dataStorage">データファイルを格納しているストレージ</param>
            /// <param name="lrdzFilePath">データファイルをアーカイブ化したファイルのファイルパス</param>
            /// <param name="dataName">データファイル名</param>
            /// <returns>結果コード</returns>
            public IoModuleResult LoadDataFromLrdzFile(IStorage dataStorage, string lrdzFilePath, string dataName)
            {
                return _dataObj.LoadDataFromMsrdFile(dataStorage, lrdzFilePath, dataName);
            }

            /// <summary>
            /// 現在のファイルパスに保存する
            /// </summary>
            /// <returns>結果コード</returns>
            public IoModuleResult SaveData()
            {
                //ロガーに詳細な情報をタグ付きで書き込むための文字列
                IoModuleLogger.Verbose("Info:DataObject.IO.SaveData()",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
                IoModuleResult ioResult = _dataObj.SetLastError(_dataObj.SaveFile(true, false));
                //IoModuleLoggerクラスの静的メソッドVerboseを呼び出す（ログに記録する）
                IoModuleLogger.Verbose("Info:DataObject.IO.SaveData()=>" + ioResult,
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif

                return ioResult;
            }

            /// <summary>
            /// 現在のファイルパスに保存する
            /// </summary>
            /// <param name="reasons">理由</param>
            /// <returns>結果コード</returns>
            public IoModuleResult SaveData(IEnumerable<string> reasons)
            {
                UserObject.GetInstance().ChangeReason = string.Join("\0", reasons);

                //ロガーに詳細な情報をタグ付きで書き込むための文字列
                IoModuleLogger.Verbose("Info:DataObject.IO.SaveData()",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
                IoModuleResult ioResult = _dataObj.SetLastError(_dataObj.SaveFile(true, false));
                //IoModuleLoggerクラスの静的メソッドVerboseを呼び出す（ログに記録する）
                IoModuleLogger.Verbose("Info:DataObject.IO.SaveData()=>" + ioResult,
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif

                return ioResult;
            }

            /// <summary>
            /// データファイルを閉じる
            /// </summary>
            public void Close()
            {
                //ロガーに詳細な情報をタグ付きで書き込むための文字列
                IoModuleLogger.Verbose("Info:DataObject.IO.Close()",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
                _dataObj.Close();
                //IoModuleLoggerクラスの静的メソッドVerboseを呼び出す（ログに記録する）
                IoModuleLogger.Verbose("Info:DataObject.IO.Close()=>",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
            }

            /// <summary>
            /// データオブジェクトの内部オブジェクトの参照を開放する
            /// </summary>
            internal void CloseInnerObjectRef()
            {
                //ロガーに詳細な情報をタグ付きで書き込むための文字列
                IoModuleLogger.Verbose("Info:DataObject.IO.CloseInnerObjectRef()",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
                _dataObj.CloseInnerObjectRef();
                //IoModuleLoggerクラスの静的メソッドVerboseを呼び出す（ログに記録する）
                IoModuleLogger.Verbose("Info:DataObject.IO.CloseInnerObjectRef()=>",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
            }
            /// <summary>
            /// データファイルの状態取得
            /// </summary>
            /// <returns>状態</returns>
            public UInt32 GetStatus()
            {
                //ロガーに詳細な情報をタグ付きで書き込むための文字列
                IoModuleLogger.Verbose("Info:DataObject.IO.GetStatus()",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
                UInt32 uiState = _dataObj.GetStatus();
                //IoModuleLoggerクラスの静的メソッドVerboseを呼び出す（ログに記録する）
                IoModuleLogger.Verbose("Info:DataObject.IO.GetStatus()=>" + uiState,
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif

                return uiState;
            }

            /// <summary>
            /// エラー履歴取得
            /// </summary>
            /// <returns>結果コード</returns>
            public IoModuleResult GetLastError()
            {
                //ロガーに詳細な情報をタグ付きで書き込むための文字列
                IoModuleLogger.Verbose("Info:DataObject.IO.GetLastError()",
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif
                IoModuleResult nSts = _dataObj.GetLastError();
                //IoModuleLoggerクラスの静的メソッドVerboseを呼び出す（ログに記録する）
                IoModuleLogger.Verbose("Info:DataObject.IO.GetLastError()=>" + nSts,
#if DEBUG
     IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
     "", 0, "");
#endif

                return nSts;
            }

            /// <summary>
            /// 監査証跡ログ（XML）を取得する
            /// </summary>
            /// <param name="xmlLog">認証証跡ログ</param>
            /// <returns>結果コード</returns>
            public IoModuleResult GetAuditTrailLog(out string xmlLog)
            {
                return _dataObj.GetAuditTrailLog(out xmlLog);
            }

        }
        /// <summary>
        /// ストレージオブジェクトを取得する
        /// </summary>
        /// <param name="className">取得するストレージオブジェクトのフルクラス名</param>
        /// <returns>取得したストレージオブジェクト</returns>
        internal override LssStgObject GetLssStgObject(string className)
        {
            bool isCreated = false;
            var stg = base.GetLssStgObject(className, ref isCreated);

            if (isCreated)
            {
                if (MSPARAMETERSOBJ == className)
                {
                    var ioResult = IoModuleResult.E_FAIL;

                    byte[] massParams = ((MassRawDataObject)base.GetLssStgObject(MASSRAWDATAOBJ)).SerializeMassParameters();
                    if (massParams == null)
                    {
                        // 以下の条件を満たすデータファイルなら成功する(互換のため)
                        // - 生データオブジェクトが存在しない、かつ、マススペクトルのストリームが存在している
                        massParams = ((GummInformationObject)base.GetLssStgObject(GUMMINFORMATIONOBJ)).SerializeMassParameters();
                    }

                    if (massParams != null)
                    {
                        ioResult = ((MassParametersObject)stg).DeserializeMassParameters(massParams);
                    }
                    if (Tool.Failed(ioResult)) 
                    {
                        stg = null;
                    }
                }
                else if (PDARAWDATAOBJ == className)
                {
                    LSSDataProcObject dpObj = (LSSDataProcObject)base.GetLssStgObject(LSSDATAPROCOBJ);

                    if (dpObj != null)
                    {
                        ((LSSRawDataObject)stg).ConnectDataProc(dpObj);
                    }

                    FilePropTagMng propMng = (FilePropTagMng)GetFilePropertyInterface();
                    if (propMng != null)
                    {
                        FilePropTagObject fileProp;
                        propMng.GetFilePropTagRef(out fileProp);
                        if (fileProp != null)
                        {
                            // PDAの変換条件はアクションレポートに出力する情報として流用できるので、ここで設定する
                            ((PDARawDataObject)stg).SetMiscInfo(fileProp.ConvertType);
                        }
                    }
                }
                else if (LCRAWDATAOBJ == className)
                {
                    FilePropTagMng propMng = (FilePropTagMng)GetFilePropertyInterface();
                    if (propMng != null)
                    {
                        FilePropTagObject fileProp;
                        propMng.GetFilePropTagRef(out fileProp);
                        if (fileProp != null)
                        {
                            // LCデータの変換条件はアクションレポートに出力する情報として流用できるので、ここで設定する
                            ((LCGCRawDataObject)stg).GetLSSRawDataAccess().SetMiscInfo(fileProp.ConvertType);
                        }
                    }
                }
                else if (LSSPARAMETERSOBJ == className)
                {
                    var ioResult = IoModuleResult.E_FAIL;

                    LSSGumObject gumObj = (LSSGumObject)base.GetLssStgObject(LSSGUMOBJ);
                    byte[] configData = gumObj.ReadStreamData(LSSGumObject.PARAMETER_TYPE.CONFIG);
                    byte[] methodData = gumObj.ReadStreamData(LSSGumObject.PARAMETER_TYPE.METHOD);

                    if ((configData != null) && (methodData != null))
                    {
                        LSSParametersObject paramObj = (LSSParametersObject)stg;
                        ioResult = paramObj.SetConfigStreamData(configData);
                        if (!Tool.Failed(ioResult))
                        {
                            ioResult = paramObj.SetMethodStreamData(methodData);
                        }
                    }
                    if (Tool.Failed(ioResult))
                    {
                        stg = null;
                    }
                }
                else if (PDAPARAMETERSOBJ == className)
                {
                    var ioResult = IoModuleResult.E_FAIL;

                    PDAGumObject gumObj = (PDAGumObject)base.GetLssStgObject(PDAGUMOBJ);
                    byte[] configData = gumObj.ReadStreamData(
                        "PDA.1.CONFIG",
                        "CalvetixPDA_CFG");
                    byte[] methodData = gumObj.ReadStreamData(
                        "PDA.1.METHOD",
                        "CalvetixPDA_MET");

                    if ((configData != null) && (methodData != null))
                    {
                        PDAParametersObject paramObj = (PDAParametersObject)stg;
                        ioResult = paramObj.SetConfigStreamData(configData);
                        if (!Tool.Failed(ioResult))
                        {
                            ioResult = paramObj.SetMethodStreamData(methodData);
                        }
                    }
                    if (Tool.Failed(ioResult))
                    {
                        stg = null;
                    }
                }

                if (METHODFILEPROPERTYOBJ == className)
                {
                    ((MethodFilePropertyObject)stg).SwitchTargetStream(true);
                }

                if (className == LSSEXTRASTGOBJ_DATA)
                {
                    ((LSSExtraStorageObject_Data)stg).ReadStreamData();
                }

                if (className == LSSEXTRASTGOBJ_PARAM)
                {
                    ((LSSExtraStorageObject_Param)stg).ReadStreamData();
                }
            }
            return stg;
        }

        internal override IFileProperty GetFilePropertyInterface()
        {
            var propertyObj = (FilePropertyObject)GetLssStgObject(FILEPROPERTYOBJ);
            if (propertyObj == null)
            {
                return null;
            }

            return propertyObj.GetFilePropertyInterface();
        }

        internal override void InitObjInsteadOfLoad(MassType massType)
        {
            base.InitObjInsteadOfLoad(massType);     // 親側を先に呼び出して



            this.MS.Chromatogram = new Calvetix.LabSolutions.IO.MassDataProc.MassChromatogramMng(this);
            this.MS.PeakData = new MassDataObject.PeakDataObject(this);

            MassDataProcObject dpObject = (MassDataProc.MassDataProcObject)GetLssStgObject(MSDATAPROCOBJ);
            dpObject.ConnectChromatogramMng(this.MS.Chromatogram);
        }

        /// <summary>
        /// 指定成分の操作履歴情報のリストを取得する
        /// </summary>
        /// <param name="auditTrailList">操作履歴情報のリスト</param>
        /// <returns>結果コード</returns>
        internal IoModuleResult GetPerCompoundAuditTrailList(out List<AuditTrailContents> auditTrailList)
        {
            auditTrailList = null;

            MassDataProcObject dataProcObj = (MassDataProcObject)GetLssStgObject(MSDATAPROCOBJ);
            if (dataProcObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            return dataProcObj.GetPerCompoundAuditTrailList(out auditTrailList);
        }

        /// <summary>
        /// ファイルプロパティの操作履歴情報のリストを取得する
        /// </summary>
        /// <param name="auditTrailList">操作履歴情報のリスト</param>
        /// <returns>結果コード</returns>
        internal IoModuleResult GetFilePropertyAuditTrailList(out List<AuditTrailContents> auditTrailList)
        {
            auditTrailList = null;

            FilePropertyObject filePropertyObj = (FilePropertyObject)GetLssStgObject(FILEPROPERTYOBJ);
            if (filePropertyObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            return filePropertyObj.GetFilePropertyAuditTrailListForProcFile(out auditTrailList);
        }

        /// <summary>
        /// このデータファイルオブジェクトが持つ、カレントプロセスの操作履歴情報のリストを取得する
        /// </summary>
        /// <param name="auditTrailList">操作履歴情報のリスト</param>
        /// <returns>結果コード</returns>
        internal IoModuleResult GetCurrentProcessAudittrailList(out List<AuditTrailContents> auditTrailList)
        {
            IoModuleLogger.Verbose("Info:DataObject.GetCurrentProcessAudittrailList()",
#if DEBUG
    IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
    "", 0, "");
#endif

            IoModuleResult ioResult = IoModuleResult.E_FAIL;

            var targetStgList = CreatedStgObjectList;
            auditTrailList = new List<AuditTrailContents>();

            foreach (LssStgObject targetStg in targetStgList)
            {
                ioResult = targetStg.GetProcessAudittrailContents(auditTrailList);
                if (Tool.Failed(ioResult))
                {
                    break;
                }
            }

            if (Tool.Failed(ioResult) || (auditTrailList.Count == 0))
            {
                IoModuleLogger.Verbose(
                            String.Format("Info:DataObject.GetCurrentProcessAudittrailList()=>{0}", ioResult),
#if DEBUG
                            IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
                            "", 0, "");
#endif
                return ioResult;
            }

            //////
            // 演算結果の表示の途中で参照する操作履歴は最終的に消す(MDD2.7)
            //////
            List<AuditTrailContents> lastList = new List<AuditTrailContents>();
            auditTrailList.Reverse();
            foreach (AuditTrailContents contents in auditTrailList)
            {
                // 重複している場合，コピーしない
                var chk = lastList.Any(x => 
                    string.Compare(x.Contents, contents.Contents, false) == 0 &&
                    x.GroupNo == contents.GroupNo &&
                    x.SectionNo == contents.SectionNo &&
                    x.ParamNo == contents.ParamNo &&
                    x.CategoryID == contents.CategoryID
                );

                if (!chk)
                {
                    lastList.Add(contents.Clone());
                }
            }

            auditTrailList.Clear();
            lastList.Reverse();
            uint[] targetIDsArray = 
                { 
                    Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING),
                    Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AUTOIDENTIFICATION)
                };
            foreach (uint targetIDs in targetIDsArray)
            {
                if (IsExistAllIDsContentsOfAutoCalcProcess(lastList, targetIDs))
                {
                    RemoveEachIDsContentsOfAutoCalcProcess(lastList, targetIDs);
                }
            }
            auditTrailList.AddRange(lastList);

            IoModuleLogger.Verbose(
                        String.Format("Info:DataObject.GetCurrentProcessAudittrailList()=>{0}", ioResult),
#if DEBUG
                        IoModuleLogger.TraceSourceFile(), IoModuleLogger.TraceLineNumber(), IoModuleLogger.TraceMethodName());
#else
                        "", 0, "");
#endif
            return ioResult;
        }

        /// <summary>
        /// フェーズの操作履歴のリストに対象IDのAll IDsの文言を含んだ操作履歴が存在するか判定する
        /// </summary>
        /// <param name="auditTrailList">判定する操作記録のリスト</param>
        /// <param name="paramNo">判定する操作記録のパラメータ番号</param>
        /// <returns>判定結果</returns>
        private bool IsExistAllIDsContentsOfAutoCalcProcess(List<AuditTrailContents> auditTrailList, uint paramNo)
        {
            string targetContents = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ALLIDS);
            if (auditTrailList.Any(
                x => string.Compare(x.Contents, targetContents, false) == 0 &&
                    x.GroupNo == Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP) &&                    
                    x.SectionNo == Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION) &&
                    x.ParamNo == paramNo &&
                    x.CategoryID == AuditTrailContents.Categoy.DataProcessing))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// フェーズの操作履歴のリストから対象IDのID番号の文言を含んだ操作履歴を削除する
        /// </summary>
        /// <param name="auditTrailList">削除対象の操作記録のリスト</param>
        /// <param name="paramNo">削除対象の操作記録のパラメータ番号</param>
        private void RemoveEachIDsContentsOfAutoCalcProcess(List<AuditTrailContents> auditTrailList, uint paramNo)
        {
            string targetContents = Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_IDNO);

            auditTrailList.RemoveAll(
                x => x.Contents.StartsWith(targetContents, StringComparison.CurrentCulture) &&
                    x.GroupNo == Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP) &&
                    x.SectionNo == Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION) &&
                    x.ParamNo == paramNo &&
                    x.CategoryID == AuditTrailContents.Categoy.DataProcessing);
        }

        /// <summary>
        /// 変更フラグと操作履歴を初期化する
        /// </summary>
        /// <returns>結果コード</returns>
        internal IoModuleResult ClearModifiedFlagAndAuditTrailContents()
        {
            IoModuleResult ioResult = IoModuleResult.S_OK;

            MassDataProcObject dpObj = (MassDataProcObject)GetLssStgObject(MSDATAPROCOBJ);
            if (dpObj != null)
            {
                ioResult = dpObj.SaveCompleted();
            }
            else
            {
                ioResult = IoModuleResult.E_FAIL;
            }

            return ioResult;
        }

        /// <summary>
        /// 成分データアイテムの情報一覧を取得する
        /// </summary>
        internal List<GUD2DDataItemInfo> GetGUD2DDataItemInfoList()
        {
            var obj = (LCGCRawDataObject)GetLssStgObject(LCRAWDATAOBJ);
            return obj.GetGUD2DDataItemInfoList();
        }

        /// <summary>
        /// 情報取得要求受信先のデータソースIDからイオンクロマトグラムのパラメータIDを取得する
        /// </summary>
        /// <remarks>
        /// テストツールからの使用を前提
        /// </remarks>
        internal IoModuleResult ForTestTool_GetChromatogramParameterIDFromDataSourceID(String dataSourceID, out ChromatogramParameterId chromatogramParameterId)
        {
            List<GUD2DDataItemInfo> items = this.GetGUD2DDataItemInfoList();
            
            for (int i = 0; i < items.Count; i++)
            {
                if ((items[i].DataKind == 0) && dataSourceID.Equals(items[i].DataSourceID))
                {
                    ChromatogramParameterId.GetChromatogramParameterId(items[i], out chromatogramParameterId);

                    return IoModuleResult.S_OK;
                }
            }

            String id = new ParameterId(dataSourceID){ ParameterName = String.Empty }.ToString();
            for (int i = 0; i < items.Count; i++)
            {
                if ((items[i].DataKind == 0) && items[i].DataSourceID.StartsWith(id))
                {
                    ChromatogramParameterId.GetChromatogramParameterId(items[i], out chromatogramParameterId);

                    return IoModuleResult.S_OK;
                }
            }

            chromatogramParameterId = null;
            return IoModuleResult.E_INVALIDARG;
        }

        public Generic.DetectorNumber GetConvDetID(Int16 ConventionalChannelID)
        {
            var obj = (LCGCRawDataObject)GetLssStgObject(LCRAWDATAOBJ);
            var Items = obj.GetGUD2DDataItemInfoList();
            // 該当する情報が見つからなければ 0 検出器を返す
            Generic.DetectorNumber retDetID = Generic.DetectorNumber.Undefined;
            //　装置識別子を取得
            var instId = this.IsInstrumentIdentifier;
            for (int i = 0; i < Items.Count; ++i)
            {
                if ((Items[i].DataKind == 0) &&
                    (ConventionalChannelID == Items[i].ConventionalChannelID))
                {
                    var paramId = new ParameterId(Items[i].DataSourceID);
                    if ("DET" == paramId.UnitName)
                    {
                        if (1 == paramId.UnitNo) { retDetID = Generic.DetectorNumber.DetA; }
                        else if (2 == paramId.UnitNo) { retDetID = Generic.DetectorNumber.DetB; }
                        //　GCの時のみC、Dを取得
                        else if ((3 == paramId.UnitNo) && (instId == Calvetix.LabSolutions.IO.Generic.InstrumentIdentifier.GC)) { retDetID = Generic.DetectorNumber.DetC; }
                        else if ((4 == paramId.UnitNo) && (instId == Calvetix.LabSolutions.IO.Generic.InstrumentIdentifier.GC)) { retDetID = Generic.DetectorNumber.DetD; }
                    }
                    else if ("AD" == paramId.UnitName)
                    {
                        if (1 == paramId.UnitNo) { retDetID = Generic.DetectorNumber.AD1; }
                        else if (2 == paramId.UnitNo) { retDetID = Generic.DetectorNumber.AD2; }
                    }

                    //　どれか一つが取得できていればループから抜ける
                    if (Generic.DetectorNumber.Undefined != retDetID) { break; }
                }
            }

            return retDetID;
        }

        public IoModuleResult GetCalculatedDelaytime(out int delayTime, Generic.DetectorNumber detId)
        {
            return ((LCGCRawDataObject)GetLssStgObject(LCRAWDATAOBJ)).GetLSSRawDataAccess().GetCalculatedDelaytime(out delayTime, detId);
        }

        /// <summary>
        /// <para>遅れ時間を設定する</para>
        /// <para>このIOのオープン時（LoadDataメソッドを呼出し後）に呼出ると、クロマトグラムキャッシュ削除まで行ないます。</para>
        /// </summary>
        public IoModuleResult SetDelayTime(LssDelayTime delayTime)
        {
            // 遅れ時間を設定
            var res = ((LSSDataLoadFormatObject)GetLssStgObject(LSSDATALOADFORMATOBJ)).SetDelayTime(delayTime);

            // キャッシュ削除
            if (Tool.Succeeded(res))
            {
                res = ((LCGCRawDataObject)GetLssStgObject(LCRAWDATAOBJ)).GetLSSRawDataAccess().DeleteCachedChromatogram();
            }

            return res;
        }

        /// <summary>
        /// データバージョンがサポートバージョンかを判定する
        /// </summary>
        /// <returns>判定結果</returns>
        public IoModuleResult CheckDataVersionIsSupported()
        {
            if (DataFilePropTag == null)
            {
                return IoModuleResult.S_FALSE;
            }

            return Tool.IsSupportedAcquisitionSoftwareVersion(DataFilePropTag.Version);
        }

        /// <summary>
        /// 生データオブジェクトを取得する。
        /// </summary>
        /// <remarks>
        /// LSSRawDataObjectがLC/GCとPDAで別々なので、分ける必要が合った。
        /// また、LSSRawDataObjectのため、２つに渡って定義は出来ない。(継承なので)　
        /// </remarks>
        internal PDARawDataObject TryGetPDARawDataObject()
        {
            return GetLssStgObject(PDARAWDATAOBJ) as PDARawDataObject;
        }
    }
}
