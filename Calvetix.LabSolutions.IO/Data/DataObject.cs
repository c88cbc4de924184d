/*
 * Represents one opened data file as a set of named storage objects and exposes sample
 * information, property tags and a standard-sample test over them. The constructor registers each
 * storage object name in _lssStgObjDic with an empty object, and later code fetches them by name
 * through GetLssStgObject. LoadData opens a root storage and LoadDataFromMsrdFile adopts one that
 * is already open. Both close any previous file first and then let the MS and LSSData sub-objects
 * load from this instance. The property getters cache what they read from the file property
 * storages in private fields. Close releases the storages but leaves those caches, and only
 * CloseInnerObjectRef clears them.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Calvetix.LabSolutions.IO.Data
{
    using FileProperty;
    using Generic;
    using Generic.Param;
    using MassDataProc;

    /// <summary>
    /// ファイルを管理するオブジェクトのルートです。主に、ファイル情報やファイル自体に対する操作を行います。
    /// </summary>
    public partial class DataObject : FileObject, IDisposable
    {
        private const UInt16 TIMEPROG_REJECT_PKS = 1321;    //3桁 or 4桁の数値以外が保存されているか確認するためのフラグ

        /// <summary>
        /// サンプル情報オブジェクト
        /// </summary>
        private SampleInfoObject                _sampleInfoObj;

        /// <summary>
        /// サンプル情報ファイルオブジェクト
        /// </summary>
        private SampleInfoFileObject            _sampleInfoFileObj;

        /// <summary>
        /// ファイルプロパティタグオブジェクト
        /// </summary>
        private FilePropTagObject               _filePropTagObj;

        /// <summary>
        /// 拡張ファイルプロパティタグオブジェクト
        /// </summary>
        private DataFilePropTagObject           _dataFilePropTagObj;

        /// <summary>
        /// メソッドファイルのファイルプロパティタグオブジェクト
        /// </summary>
        private FilePropTagObject               _methodFilePropTagObj;

        /// <summary>
        /// サンプル情報オプションオブジェクト
        /// </summary>
        private SampleInfoOptionObject          _sampleInfoOption;

        /// <summary>
        /// 平均時間データセット回数
        /// </summary>
        private Int16 _aveTime;

        /// <summary>
        /// 内部使用通知イベント
        /// </summary>
        internal event NotifyEventHandler NotifyEvent
        {
            // Subscriptions are forwarded to the private _notifyEvent, which starts with an empty
            // handler, so raising it never meets a null delegate.
            add
            {
                _notifyEvent += value;
            }
            remove
            {
                _notifyEvent -= value;
            }
        }

        /// <summary>
        /// 内部使用通知イベント
        /// </summary>
        private event NotifyEventHandler _notifyEvent = delegate { };

        /// <summary>
        /// IOオブジェクト
        /// </summary>
        public IoObject IO { get; internal set; }

        /// <summary>
        /// 定量オブジェクト
        /// </summary>
        public QuantitativeObject Quantitative { get; internal set; }
        
        /// <summary>
        /// 同定オブジェクト
        /// </summary>
        public QualitativeObject Qualitative { get; internal set; }
        
        /// <summary>
        /// MSデータ
        /// </summary>
        public MassDataObject MS { get; internal set; }
        
        /// <summary>
        /// Levelを初期化または取得します。
        /// </summary>
        public Int16 LevelNo {
            // Level is held on the sample info object, not in a field here, so reading it may
            // trigger the lazy load in SampleInfoRef.
            get {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.Level", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 165, "LevelNo");
                Int16 wkLevelNo = this.SampleInfoRef.Level;
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.Level" + "=>" + wkLevelNo, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 167, "LevelNo");
                return wkLevelNo;
            }
            set {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.Level" + "<=" + value, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 172, "LevelNo");
                // Writes only to the object returned by SampleInfoRef; when no file property
                // storage was available, that is a fallback instance and the value lands there.
                this.SampleInfoRef.Level = value;
            }
        }

        /// <summary>
        /// 平均時間データセット回数
        /// </summary>
        public Int16 AveTime {
            get {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.AveTime" + "=>" + this._aveTime, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 184, "AveTime");
                // Unlike LevelNo, this value lives only in the _aveTime field and is never read
                // from or written to the sample info object.
                return _aveTime;
            }
            set {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.AveTime" + "<=" + value, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 189, "AveTime");
                this._aveTime = value;
            }
        }

        /// <summary>
        /// サンプルタイプを取得または設定します。
        /// </summary>
        public SampleTypeKind SampleType {
            get {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.SampleType" + "=>" + this.SampleInfoRef.SampleTypeID, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 201, "SampleType");
                // SampleTypeID comes from the same cached sample info instance that LevelNo uses,
                // so both reflect one object until CloseInnerObjectRef drops it.
                return this.SampleInfoRef.SampleTypeID;
            }
            set {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.SampleType" + "<=" + value, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 206, "SampleType");
                this.SampleInfoRef.SampleTypeID = value;
            }
        }

        /// <summary>
        /// 標準試料データかどうかを取得します。
        /// </summary>
        public bool IsStandardData {
            get {
                // Without a mass data processing object there are no quantitative parameters to
                // compare LevelMax with, so the else branch returns false.
                MassDataProcObject wl_objMassDataProc = (MassDataProcObject)this.GetLssStgObject(FileObject.MSDATAPROCOBJ);
                if (wl_objMassDataProc != null) {
                    // A set 2 bit in the status is checked before anything else and forces false;
                    // it is the same bit that LoadData turns into E_UNSUPPORTEDFILE.
                    if ((2u & this.GetStatus()) != 0u) {
                        Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.IsStandardData" + "=>" + "false", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 228, "IsStandardData");
                        return false;
                    }
                    // Only samples typed Standard can qualify, and any other sample type gives
                    // false whatever the level.
                    if (SampleTypeKind.Standard != this.SampleType) {
                        Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.IsStandardData" + "=>" + "false", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 234, "IsStandardData");
                        return false;
                    }
                    QuantitationParam wl_stuQuanParam;
                    // If the quantitative parameters cannot be read, the level test is skipped and
                    // the fall-through below returns false.
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(wl_objMassDataProc.GetQuantitativeParameters(out wl_stuQuanParam))) {
                        // The level must lie in 1..LevelMax. With LevelMax 5, LevelNo 3 gives
                        // true, while 0 or 6 give false. Each LevelNo read goes through
                        // SampleInfoRef.
                        if (((0 < this.LevelNo) && (this.LevelNo <= wl_stuQuanParam.LevelMax))) {
                            Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.IsStandardData" + "=>" + "true", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 245, "IsStandardData");
                            return true;
                        }
                    }
                    Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.IsStandardData" + "=>" + "false", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 249, "IsStandardData");
                    return false;
                }
                else {
                    Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.IsStandardData" + "=>" + "false", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 254, "IsStandardData");
                    return false;
                }
            }
        }

        /// <summary>
        /// サンプル情報を取得します。
        /// </summary>
        public SampleInfoObject SampleInfo {
            get {
                // Returns the cached reference itself, so callers change the same object that
                // LevelNo and SampleType read from.
                return this.SampleInfoRef;
            }
        }

        #region "内部使用プロパティ"

        /// <summary>
        /// サンプル情報オブジェクトを取得します。
        /// </summary>
        internal SampleInfoObject SampleInfoRef {
            get {
                // Loaded once: the first access pulls the sample info from the file property
                // storage, and later accesses reuse the field.
                if (null == this._sampleInfoObj) {
                    FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                    if (null != wl_filepropObj) {
                        this._sampleInfoObj = wl_filepropObj.GetSampleInfoRef();
                        // When the storage is absent, or is present but yields null, a new empty
                        // SampleInfoObject is cached. This getter therefore never returns null,
                        // and that fallback stays in use until CloseInnerObjectRef.
                        if (null == this._sampleInfoObj) {
                            this._sampleInfoObj = new SampleInfoObject();
                        }
                    }
                    else {
                        this._sampleInfoObj = new SampleInfoObject();
                    }
                }
                return this._sampleInfoObj;
            }
        }

        #endregion

        #region "SampleInfo連携プロパティ"

        /// <summary>
        /// サンプル情報ファイルを取得または設定します。
        /// </summary>
        public SampleInfoFileObject SampleInfoFile {
            get {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.SampleInfoFile", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 314, "SampleInfoFile");
                // Caching follows SampleInfoRef, except that a null from GetSampleInfoFile is
                // stored as is. The getter can then return null and asks the storage again on the
                // next access.
                if (null == this._sampleInfoFileObj) {
                    FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                    if (wl_filepropObj != null) {
                        this._sampleInfoFileObj = wl_filepropObj.GetSampleInfoFile();
                    }
                    else {
                        this._sampleInfoFileObj = new SampleInfoFileObject();
                    }
                }
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.SampleInfoFile" + "=>" + this._sampleInfoFileObj, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 334, "SampleInfoFile");
                return this._sampleInfoFileObj;
            }
            internal set {
                FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                if (wl_filepropObj != null) {
                    // The value goes straight to the file property storage and _sampleInfoFileObj
                    // is left as it was. The getter keeps returning any earlier cached object
                    // until CloseInnerObjectRef clears it, and with no storage nothing is stored.
                    wl_filepropObj.SetSampleInfoFile(value);
                }
            }
        }

        /// <summary>
        /// ファイルプロパティタグを取得します。
        /// </summary>
        public FilePropTagObject FilePropTag {
            get {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.FilePropTag", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 358, "FilePropTag");
                // A new empty tag is used only when the storage object is missing. A null from
                // GetFilePropTag is returned, and the storage is asked again on later calls.
                if (null == this._filePropTagObj) {
                    FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                    if (wl_filepropObj != null) {
                        this._filePropTagObj = wl_filepropObj.GetFilePropTag();
                    }
                    else {
                        this._filePropTagObj = new FilePropTagObject();
                    }
                }
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.FilePropTag" + "=>" + this._filePropTagObj, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 378, "FilePropTag");
                return this._filePropTagObj;
            }
            set {
                FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                // Writes to the storage without refreshing _filePropTagObj, so a previously cached
                // tag is still what the getter returns.
                wl_filepropObj.SetFilePropTag(value);
            }
        }

        /// <summary>
        /// 拡張ファイルプロパティタグを取得します。
        /// </summary>
        public DataFilePropTagObject DataFilePropTag {
            get {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.DataFilePropTag", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 396, "DataFilePropTag");
                // Same lazy pattern as FilePropTag. LineNumber relies on the null this getter
                // returns when the storage hands back no tag.
                if (null == this._dataFilePropTagObj) {
                    FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                    if (wl_filepropObj != null) {
                        this._dataFilePropTagObj = wl_filepropObj.GetDataFilePropTag();
                    }
                    else {
                        this._dataFilePropTagObj = new DataFilePropTagObject();
                    }
                }
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.DataFilePropTag" + "=>" + this._dataFilePropTagObj, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 416, "DataFilePropTag");
                return this._dataFilePropTagObj;
            }
        }

        /// <summary>
        /// メソッドファイルのファイルプロパティタグを取得します。
        /// </summary>
        public Calvetix.LabSolutions.IO.FileProperty.FilePropTagObject MethodFilePropTag {
            get {
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.FilePropTag", "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 431, "MethodFilePropTag");
                // The method-file tag comes from the method file property storage, not the data
                // file property, and is cached until CloseInnerObjectRef clears it.
                if (null == this._methodFilePropTagObj) {
                    // The empty tag is used only when no method file property storage object is
                    // available. A null from GetMethodFilePropTag is returned and asked for again
                    // next time.
                    MethodFilePropertyObject wl_MethodFilePropObj = (MethodFilePropertyObject)this.GetLssStgObject(FileObject.METHODFILEPROPERTYOBJ);
                    if (wl_MethodFilePropObj != null) {
                        this._methodFilePropTagObj = wl_MethodFilePropObj.GetMethodFilePropTag();
                    }
                    else {
                        this._methodFilePropTagObj = new FilePropTagObject();
                    }
                }
                Generic.IoModuleLogger.Verbose("Info:(Property)DataObject.FilePropTag" + "=>" + this._methodFilePropTagObj, "C:\\GitHub\\IoModule\\IoModule\\DataObj\\DataObj.cs", 452, "MethodFilePropTag");
                return this._methodFilePropTagObj;
            }
        }

        /// <summary>
        /// サンプル情報オプションを取得します。
        /// </summary>
        public Calvetix.LabSolutions.IO.FileProperty.SampleInfoOptionObject SampleInfoOption {
            get {
                // Public callers receive the result of Clone on the cached option object. Internal
                // code that must act on the cached instance itself uses SampleInfoOptionRef.
                return this.SampleInfoOptionRef.Clone();
            }
            internal set {
                FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                if (wl_filepropObj != null) {
                    // Like the SampleInfoFile setter, this updates only the storage, and the
                    // cached _sampleInfoOption is untouched until CloseInnerObjectRef.
                    wl_filepropObj.SetSampleInfoOption(value);
                }
            }
        }

        /// <summary>
        /// サンプル情報オプションを取得します。
        /// </summary>
        internal SampleInfoOptionObject SampleInfoOptionRef {
            get {
                // Same never-null lazy load as SampleInfoRef. The storage result is cached, and a
                // new SampleInfoOptionObject is used instead when the storage is missing or
                // returns null.
                if (null == this._sampleInfoOption) {
                    FilePropertyObject wl_filepropObj = (FilePropertyObject)this.GetLssStgObject(FILEPROPERTYOBJ);
                    if (null != wl_filepropObj) {
                        this._sampleInfoOption = wl_filepropObj.GetSampleInfoOptionRef();
                        if (null == this._sampleInfoOption) {
                            this._sampleInfoOption = new SampleInfoOptionObject();
                        }
                    }
                    else {
                        this._sampleInfoOption = new SampleInfoOptionObject();
                    }
                }
                return this._sampleInfoOption;
            }
        }

        #endregion

        #region "ファイルプロパティタグプロパティ"

        /// <summary>
        /// 測定波長数を取得します。
        /// </summary>
        public int LineNumber {
            get {
                // DataFilePropTag can return null when the storage yields no tag, so this reports
                // 0 wavelengths in that case instead of failing on the member access.
                if (null == this.DataFilePropTag) {
                    return 0;
                }
                return this.DataFilePropTag.LineNo;
            }
        }

        #endregion

        #region "コンストラクタ／デストラクタ."
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataObject() {
            // 遅延データ算出関数ラッパーのオブジェクト設定
            //   CalcFuncWrapperSetting のstaticコンストラクタ/staticメソッドでは遅延データ算出を回避しているため
            //   クラス使用時にここで設定処理を実行
            CalcFuncWrapperSetting.Set();

            //###########################################################################
            // 内部LSSStgの追加
            //###########################################################################
            //################### LSSデータ #####################
            //          オブジェクト名           オブジェクト     アクセスモード
            //###################################################
            _lssStgObjDic.Add(FILEPROPERTYOBJ, new LssStgObjectKey(null, true));
            // Each storage name is registered with a null object. The Boolean is the column the
            // group comment calls access mode. In this group it is true only for the file
            // property, audit trail, mass data processing and retention index parameter entries.
            _lssStgObjDic.Add(LCMSFILEPROPERTYOBJ, new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(GCMSFILEPROPERTYOBJ, new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(DUMMYFILEPROPERTYOBJ, new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(AUDITTRAILOBJ, new LssStgObjectKey(null,true));
            _lssStgObjDic.Add(MSDATAPROCOBJ, new LssStgObjectKey(null,true));
            _lssStgObjDic.Add(RETENTIONINDEXPARAMOBJ, new LssStgObjectKey(null, true));
            _lssStgObjDic.Add(LCMSRETENTIONINDEXPARAMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCMSRETENTIONINDEXPARAMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LABSOLUTIONSGCMSRETENTIONINDEXPARAMOBJ, new LssStgObjectKey(null, false));

            //################### Raw data #####################
            //            オブジェクト名                   オブジェクト     アクセスモード
            //##################################################
            _lssStgObjDic.Add(MSDATALOADFORMATOBJ,  new LssStgObjectKey(null,true));
            // In the raw data group only MSDATALOADFORMATOBJ and MASSRAWDATAOBJ are registered
            // with true, and every instrument-specific raw data entry uses false.
            _lssStgObjDic.Add(MASSRAWDATAOBJ,  new LssStgObjectKey(null,true));
            _lssStgObjDic.Add(TLMRAWDATAOBJ,  new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(QLMRAWDATAOBJ,  new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(TLM8080RAWDATAOBJ,  new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(QTFLRAWDATAOBJ,  new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(GCMSRAWDATAOBJ,  new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(LABSOLUTIONSGCMSRAWDATAOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LCMSCOMPACTRAWDATAOBJ,  new LssStgObjectKey(null,false));
            _lssStgObjDic.Add(LABSOLUTIONSGCMSNTRAWDATAOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(DUMMYRAWDATAOBJ,  new LssStgObjectKey(null,false));

            //###############  メソッドパラメータデータ  ################
            //               オブジェクト名           オブジェクト   アクセスモード
            //###########################################################
            _lssStgObjDic.Add(MSPARAMETERSOBJ, new LssStgObjectKey(null, true));
            // For method parameters only MSPARAMETERSOBJ, registered just above, uses true; the
            // entries that follow all use false.
            _lssStgObjDic.Add(TLMPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(QLMPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(QTFLPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCMSPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LABSOLUTIONSGCMSPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LCMSCOMPACTPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LABSOLUTIONSGCMSNTPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(DUMMYPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LCPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LSSPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LSSDUMMYPARAMETERSOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(PDAPARAMETERSOBJ, new LssStgObjectKey(null, false));

            //###############  データロードフォーマットデータ  ################
            //               オブジェクト名                  オブジェクト   アクセスモード
            //###########################################################
            _lssStgObjDic.Add(LSSDATALOADFORMATOBJ, new LssStgObjectKey(null, true));
            // Of the data load format entries only LSSDATALOADFORMATOBJ, just above, is registered
            // with true.
            _lssStgObjDic.Add(GCMSDATALOADFORMATOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LCMSDATALOADFORMATOBJ, new LssStgObjectKey(null, false));

            //######################## GUM關連 ##########################
            //          オブジェクト名             オブジェクト   アクセスモード
            //###########################################################
            _lssStgObjDic.Add(GUMMINFORMATIONOBJ, new LssStgObjectKey(null, true));
            // GUMMINFORMATIONOBJ, just above, is the only entry of this group registered with
            // true.
            _lssStgObjDic.Add(TLMGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(QLMGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(QTFLGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(TLM8080GUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCMSGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LABSOLUTIONSGCMSGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LCMSCOMPACTGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LABSOLUTIONSGCMSNTGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LSSGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LCGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(PDAGUMOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(DUMMYGUMOBJ, new LssStgObjectKey(null, false));

            //############ メソッドファイルのファイルプロパティーデータ ##############
            //        オブジェクト名                   オブジェクト   アクセスモード
            //#########################################################
            _lssStgObjDic.Add(METHODFILEPROPERTYOBJ, new LssStgObjectKey(null, true));
            // METHODFILEPROPERTYOBJ, just above, is the entry that MethodFilePropTag fetches; its
            // per-instrument variants use false.
            _lssStgObjDic.Add(LCMSMETHODFILEPROPERTYOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCMSMETHODFILEPROPERTYOBJ, new LssStgObjectKey(null, false));

            //############ バッチデータ ##############
            //        オブジェクト名                   オブジェクト   アクセスモード
            //#########################################################
            _lssStgObjDic.Add(BATCHDATAOBJ, new LssStgObjectKey(null, false));
            // Every batch data entry, including the one just above, is registered with false.
            _lssStgObjDic.Add(LCMSBATCHDATAOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(GCMSBATCHDATAOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(LCMSBATCHDATAOBJORG, new LssStgObjectKey(null, false));

            //############ チューニングファイル ##############
            //        オブジェクト名                   オブジェクト   アクセスモード
            //#########################################################
            _lssStgObjDic.Add(TLM3030TUNINGOBJ, new LssStgObjectKey(null, false));
            // All tuning file entries are registered with false.
            _lssStgObjDic.Add(TLM8045TUNINGOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(TLM8050TUNINGOBJ, new LssStgObjectKey(null, false));
            _lssStgObjDic.Add(TLM8060TUNINGOBJ, new LssStgObjectKey(null, false));

            //############ LCSolution HighSpeed融合ファイル ##############
            //        オブジェクト名                   オブジェクト   アクセスモード
            //#########################################################
            _lssStgObjDic.Add(LHSGUMOBJ, new LssStgObjectKey(null, false));

            //############ LSS拡張ストレージ ##############
            //        オブジェクト名                   オブジェクト   アクセスモード
            //#########################################################
            _lssStgObjDic.Add(LSSEXTRASTGOBJ_DATA, new LssStgObjectKey(null, false));
            // Both extra storage entries are registered with false.
            _lssStgObjDic.Add(LSSEXTRASTGOBJ_PARAM, new LssStgObjectKey(null, false));

            //オブジェクトの作成
            this.IO = new DataObject.IoObject(this);
            // IO, Quantitative and Qualitative receive this instance at construction. MS is built
            // without an owner and is handed the DataObject later through OnLoadData.
            this.Quantitative = new DataObject.QuantitativeObject(this);
            this.Qualitative = new DataObject.QualitativeObject(this);
            this.MS = new DataObject.MassDataObject();

            //LC、PDAが追加されました
            _lssStgObjDic.Add(FileObject.LSSDATAPROCOBJ, new LssStgObjectKey(null, true));
            // These three entries are registered with true before LSSData is created.
            // Clear3DDataBuffer looks up the PDARAWDATAOBJ entry added here.
            _lssStgObjDic.Add(FileObject.LCRAWDATAOBJ, new LssStgObjectKey(null, true));
            _lssStgObjDic.Add(FileObject.PDARAWDATAOBJ, new LssStgObjectKey(null, true));
            this.LSSData = new DataObject.LSSDataObject(this);

            // FileName starts as the same empty string that Close sets, so a new object and a
            // closed one carry the same name.
            FileName = "";
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DataObject()
        {
            // The finalizer calls this.Close directly, whereas Dispose goes through IO.Close.
            this.Close();
        }
        #endregion

        #region "IDisposable メンバ"
        /// <summary>
        /// ファイルを閉じ、リソースを解放することができます。
        /// </summary>
        public void Dispose()
        {
            // Dispose delegates to the IO helper's Close rather than calling the internal Close
            // below.
            this.IO.Close();
        }
        #endregion

        #region"ファイル操作メソッド"

        /// <summary>
        /// データファイルをアプリケーションに読み込ませることを目的とします。
        /// </summary>
        /// <param name="filePath">
        /// [in] 読み込みを行うデータファイルのユーザ指定パス
        /// (例) .\LABSOLUTION\LCsolutionDemoData\ChromatoData_LCMS\propranolol_std_20ng_00.lcd
        /// ワイルドカード無し
        /// </param>
        internal Generic.IoModuleResult LoadData(string filePath)
        {
            // Any previous file is closed first, so its root storage is released before another is
            // opened.
            this.Close();
            Generic.IoModuleResult wl_enmRet = Generic.IoModuleResult.S_OK;

            // A missing file yields E_CANNOTOPENFILE and skips the storage branch. It still
            // reaches the failure block at the end, which sets FileName and runs the loaders.
            if (false == File.Exists(filePath)) {
                wl_enmRet = Generic.IoModuleResult.E_CANNOTOPENFILE;
            }
            if (Tool.Succeeded(wl_enmRet)) {
                // The file is opened only when IsStorageFile returns 0; any other return value is
                // reported as E_UNSUPPORTEDFILE.
                if (CompoundFile.IsStorageFile(filePath) == 0) {
                    // ファイルを開く
                    wl_enmRet = this.OpenRootStorage(filePath, false);

                    //無償版注意喚起ログ有りに対応 書き込み不可時の書き込み権限付与をしない
                    //なお、監査証跡はログファイルという特性上、ユーザ操作等が無い限り直後にファイル更新されることはないため、従来通りチェックのみ。
                    if (Tool.Succeeded(wl_enmRet) && GetHelper.IsReadOnlyForAuditTrail()) {
                        // Under the audit-trail read-only condition, a read-write open is kept
                        // only if the audit trail object is absent or not in log form. Otherwise
                        // Close undoes the open, and E_CANNOTOPENFILE sends control to the
                        // read-only retry below.
                        _fileKind = Generic.Tool.GetFileKind(filePath);
                        AuditTrailObject wl_objAuditTrail = (AuditTrailObject)this.GetLssStgObject(AUDITTRAILOBJ);
                        // 監査証跡ログ形式の判別
                        if (null != wl_objAuditTrail) {
                            if (wl_objAuditTrail.IsAuditTrailLog) {
                                this.Close();
                                wl_enmRet = Generic.IoModuleResult.E_CANNOTOPENFILE;
                            }
                        }
                    }

                    //上記にて書き込み不可であれば、書き込み権限なし(ROオプション)で開く
                    if (Tool.Failed(wl_enmRet)) {
                        // Trace: the read-write open fails, or the check above forced
                        // E_CANNOTOPENFILE. The file is then reopened with the read-only argument
                        // true, and on success _isReadOnly is set and the success branch continues
                        // as usual.
                        wl_enmRet = this.OpenRootStorage(filePath, true);
                        if (Tool.Succeeded(wl_enmRet)) {
                            //ReadOnlyフラグのセットします
                            _isReadOnly = true;
                        }
                    }

                    if (Tool.Succeeded(wl_enmRet)) {
                        // Path and kind are set before MS and LSSData are given this object to
                        // load from.
                        FileName = filePath;
                        _fileKind = Generic.Tool.GetFileKind(filePath);
                        //データロードフォーマットの読込
                        try{
                            // An exception from the MS loader becomes E_UNSUPPORTEDFILE, yet
                            // LSSData still loads and the status check still runs.
                            this.MS.OnLoadData(this);
                        }catch(Exception){
                            wl_enmRet = Generic.IoModuleResult.E_UNSUPPORTEDFILE;
                        }
                        this.LSSData.OnLoadData(this);

                        // A set 2 bit in the status after loading makes the call report
                        // E_UNSUPPORTEDFILE, while the root storage stays open.
                        if ((2u & this.GetStatus()) != 0u) {
                            wl_enmRet = Generic.IoModuleResult.E_UNSUPPORTEDFILE;
                        }
                    }
                }
                else {
                    wl_enmRet = Generic.IoModuleResult.E_UNSUPPORTEDFILE;
                }
            }
            // On any failure, including a missing or non-storage file, FileName and kind are still
            // set and both loaders run, with MS exceptions ignored. When the failure came from the
            // MS loader above, both loaders run a second time. The failure code is returned
            // unchanged.
            if (Tool.Failed(wl_enmRet)) {
                FileName = filePath;
                _fileKind = Generic.Tool.GetFileKind(filePath);
                //データロードフォーマットの読込
                try{
                    this.MS.OnLoadData(this);
                }catch(Exception){
                }
                this.LSSData.OnLoadData(this);
            }

            return wl_enmRet;
        }

        /// <summary>
        /// msrdファイル専用読込。
        /// </summary>
        /// <param name="dataStorage">[in] すでに開かれているデータファイルのルートストレージ</param>
        /// <param name="lrdzFilePath">[in] 格納元ファイルのパス</param>
        /// <param name="dataName">[in] データ名</param>
        private Generic.IoModuleResult LoadDataFromMsrdFile(IStorage dataStorage, string lrdzFilePath, string dataName)
        {
            // The current file is closed first, and the given storage is then adopted as the root
            // instead of being opened here.
            this.Close();
            //すでに開かれているデータファイルのルートストレージをセットします
            this.FileName = Path.Combine(lrdzFilePath, dataName);
            // FileName joins the container path and data name with Path.Combine, so a.lrdz and d1
            // give a.lrdz\d1 on Windows. The kind is taken from dataName alone.
            _fileKind = Generic.Tool.GetFileKind(dataName);
            _rootStorage = dataStorage;
            // msrdファイルは上書きが許されないのでtrueを設定
            _isReadOnly = true;
            // The open-storage counter is raised for the adopted storage, which Close later passes
            // to CloseRootStorage since _rootStorage is now non-null.
            _openedStorageCountInFileObject++;
            // ここでデータがロードされる
            this.MS.OnLoadData(this);
            // Unlike in LoadData, an exception from MS.OnLoadData above is not caught here and
            // reaches the caller.
            this.LSSData.OnLoadData(this);

            // Same status check as LoadData: a set 2 bit gives E_UNSUPPORTEDFILE, with the storage
            // still attached.
            if ((2u & this.GetStatus()) != 0u)
            {
                return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
            }

            return Generic.IoModuleResult.S_OK;
        }

        /// <summary>
        /// Resets the name, the sub-object data and the mass type, then disconnects process files.
        /// Only when a root storage is present does it disconnect audit-trail references, release
        /// the storage objects and close the root. Cached property objects are left for
        /// CloseInnerObjectRef.
        /// </summary>
        internal void Close() {
            this.FileName = "";
            this.MS.OnCloseData();
            this.LSSData.OnCloseData();

            _otherMassType = WrapperMassType.Unknown;

            //プロセスファイルのOpen状態を接続解除
            this.DisconnectProcFileObject();

            if (null != this._rootStorage) {
                // 監査証跡ソースオブジェクトオープン状態を接続解除
                this.DisconnectAllAudittrailSourceObject();
                // The disconnect pass runs before ReleaseAllObject and CloseRootStorage, while
                // each entry's object is still in place.
                this.ReleaseAllObject();
                this.CloseRootStorage();
            }
        }

        /// <summary>
        /// 開いているストレージの内部参照するオブジェクトの強制削除を行います
        /// </summary>
        internal void CloseInnerObjectRef() {
            // Clears only the lazily cached property objects so the next access rereads them from
            // the storage, including the method-file tag and sample info option caches.
            _sampleInfoObj = null;
            _methodFilePropTagObj = null;
            _sampleInfoOption = null;
            _sampleInfoFileObj = null;
            _filePropTagObj = null;
            _dataFilePropTagObj = null;
        }

        /// <summary>
        /// 3D測光データは時間がかかるのでここでのみ実施
        /// Storageは解放しない
        /// </summary>
        public void Clear3DDataBuffer() {
            // Early returns cover a missing dictionary, a missing PDARAWDATAOBJ key and an entry
            // whose object has not been obtained. The buffer is therefore cleared only for a PDA
            // raw data object already held, and the storage is not released.
            if (null == this._lssStgObjDic) {
                // オブジェクト未取得
                return;
            }
            if (false == this._lssStgObjDic.ContainsKey(PDARAWDATAOBJ)) {
                // オブジェクト未取得
                return;
            }
            LssStgObjectKey wl_keyAccess = this._lssStgObjDic[PDARAWDATAOBJ];
            if (null == wl_keyAccess.LssStgObj) {
                // オブジェクト未取得
                return;
            }

            // LSSStgObjectに変換
            LSSRawData.PDARawDataObject wl_objPdaRawData = (LSSRawData.PDARawDataObject)this.GetLssStgObject(DataObject.PDARAWDATAOBJ);
            // The cast requires the registered object to be a PDARawDataObject, and a null result
            // is passed over silently.
            if (null == wl_objPdaRawData) {
                //取得できない場合スルー
                return;
            }
            // Only the 3D buffer is released. The object and its entry stay registered, so later
            // reads go through the same object.
            wl_objPdaRawData.Clear3DDataBuffer();
        }

        /// <summary>
        /// 参照を解除する
        /// </summary>
        private void DisconnectAllAudittrailSourceObject() {
            // 各拡張StgオブジェクトのAudittrailObjectの参照を解除する
            foreach (KeyValuePair<string, LssStgObjectKey> wl_pairKeyAccess in this._lssStgObjDic) {
                // Entries never loaded still hold the null set in the constructor and are skipped,
                // and each loaded object is asked to drop its audit trail source reference.
                if (null != wl_pairKeyAccess.Value.LssStgObj) {
                    wl_pairKeyAccess.Value.LssStgObj.DisconnectAudittrailSourceObject();
                }
            }
        }

        #endregion
    }
}
