/*
 * Manages a compound-file root storage for derived file classes, with _lssStgObjDic mapping full
 * type names of LssStgObject parts to keys that hold each part once it is made. GetLssStgObject
 * turns a family name into a concrete type chosen by mass type, instrument data or file kind. It
 * reuses a part already made or one supplied by a connected proc file, and otherwise creates one
 * by reflection. SaveFile collects audit entries and reasons, updates file properties, runs
 * SaveProc on each part, commits the root, then runs SaveCompleted. Mass type, readability and
 * status are cached on first query, and counted child storages close the root when the last one
 * closes.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.FileProperty;
using System.Text.RegularExpressions;
namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// FileDataクラスの基底クラス
    /// </summary>
    public class FileObject
    {
        #region 定数

        #region FileProperty

        /// <summary> ファイルプロパティ(共通) </summary>
        internal const string FILEPROPERTYOBJ = "Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject";

        /// <summary> ファイルプロパティ(LCMS) </summary>
        internal const string LCMSFILEPROPERTYOBJ = "Calvetix.LabSolutions.IO.FileProperty.LcmsFilePropertyObject";

        /// <summary> ファイルプロパティ(GCMS) </summary>
        internal const string GCMSFILEPROPERTYOBJ = "Calvetix.LabSolutions.IO.FileProperty.GcmsFilePropertyObject";

        /// <summary> ファイルプロパティ(Other) </summary>
        internal const string DUMMYFILEPROPERTYOBJ = "Calvetix.LabSolutions.IO.FileProperty.DummyFilePropertyObject";

        /// <summary> ファイルプロパティ(メソッドファイル、共通) </summary>
        internal const string METHODFILEPROPERTYOBJ = "Calvetix.LabSolutions.IO.FileProperty.MethodFilePropertyObject";

        /// <summary> ファイルプロパティ(メソッドファイル、LCMS) </summary>
        internal const string LCMSMETHODFILEPROPERTYOBJ = "Calvetix.LabSolutions.IO.FileProperty.LcmsMethodFilePropertyObject";

        /// <summary> ファイルプロパティ(メソッドファイル、GCMS) </summary>
        internal const string GCMSMETHODFILEPROPERTYOBJ = "Calvetix.LabSolutions.IO.FileProperty.GcmsMethodFilePropertyObject";

        #endregion FileProperty

        #region AuditTrail

        /// <summary> オーディットトレイルのストリーム、ストレージ名 </summary>
        internal const string AUDITTRAILOBJ = "Calvetix.LabSolutions.IO.Generic.AuditTrailObject";

        #endregion AuditTrail

        #region MassDataProc

        /// <summary> CFStgクラスの質量分析派生クラスの名前(LCMS) </summary>
        internal const string MSDATAPROCOBJ = "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject";

        #endregion MassDataProc

        #region MassDataLoadFormat
        /// <summary> MassDataLoadFormatObjectオブジェクト </summary>
        internal const string MSDATALOADFORMATOBJ = "Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject";

        #endregion MassDataLoadFormat

        #region MassRawData

        /// <summary> MassRawDataObjectオブジェクト </summary>
        internal const string MASSRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject";

        /// <summary> TLMRawDataオブジェクト名 </summary>
        internal const string TLMRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.Tlm.TlmRawDataObject";

        /// <summary> QLMRawDataオブジェクト名 </summary>
        internal const string QLMRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.Qlm.QlmRawDataObject";

        /// <summary> QTFLRawDataオブジェクト名 </summary>
        internal const string QTFLRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.Qtfl.QtflRawDataObject";

        /// <summary> TLM8080RawDataオブジェクト名 </summary>
        internal const string TLM8080RAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.Tlm8080.Tlm8080RawDataObject";

        /// <summary> GCMSRawDataオブジェクト名 </summary>
        internal const string GCMSRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.Gcms.GcmsRawDataObject";

        /// <summary> LabSolutionsGCMSRawDataオブジェクト名 </summary>
        internal const string LABSOLUTIONSGCMSRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS.LabSolutionsGCMSRawDataObject";

        /// <summary> LCMSCompactRawDataオブジェクト名 </summary>
        internal const string LCMSCOMPACTRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.LCMSCompact.LCMSCompactRawDataObject";

        /// <summary> LabSolutionsGCMSNTRawDataオブジェクト名 </summary>
        internal const string LABSOLUTIONSGCMSNTRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS.LabSolutionsGCMSNTRawDataObject";

        /// <summary> DummyRawDataオブジェクト名 </summary>
        internal const string DUMMYRAWDATAOBJ = "Calvetix.LabSolutions.IO.MassRawData.Dummy.DummyRawDataObject";

        #endregion MassRawData

        #region MassParameters

        /// <summary> MassParametersオブジェクト名 </summary>
        internal const string MSPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.MassParametersObject";

        /// <summary> TLMParametersオブジェクト名 </summary>
        internal const string TLMPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.TlmParametersObject";

        /// <summary> QlmParametersオブジェクト名 </summary>
        internal const string QLMPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.QlmParametersObject";

        /// <summary> QTFLParametersオブジェクト名 </summary>
        internal const string QTFLPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.QtflParametersObject";

        /// <summary> GCMSParametersオブジェクト名 </summary>
        internal const string GCMSPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.GcmsParametersObject";

        /// <summary> LabSolutionsGCMSParametersオブジェクト名 </summary>
        internal const string LABSOLUTIONSGCMSPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.LabSolutionsGCMSParametersObject";

        /// <summary> LCMSCompactParametersオブジェクト名 </summary>
        internal const string LCMSCOMPACTPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.LCMSCompactParametersObject";

        /// <summary> LabSolutionsGCMSNTParametersオブジェクト名 </summary>
        internal const string LABSOLUTIONSGCMSNTPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.LabSolutionsGCMSNTParametersObject";

        /// <summary> DummyParametersオブジェクト名 </summary>
        internal const string DUMMYPARAMETERSOBJ = "Calvetix.LabSolutions.IO.MassParameters.DummyParametersObject";

        #endregion MassParameters

        #region LSSDataLoadFormat

        /// <summary> LSSDataLoadFormatObjectオブジェクト </summary>
        internal const string LSSDATALOADFORMATOBJ = "Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject";

        /// <summary> GCMSDataLoadFormatObjectオブジェクト </summary>
        internal const string GCMSDATALOADFORMATOBJ = "Calvetix.LabSolutions.IO.MassDataLoadFormat.GCMSDataLoadFormatObject";

        /// <summary> LCMSDataLoadFormatObjectオブジェクト </summary>
        internal const string LCMSDATALOADFORMATOBJ = "Calvetix.LabSolutions.IO.MassDataLoadFormat.LCMSDataLoadFormatObject";

        #endregion

        #region GummInformation

        /// <summary> GummInformationオブジェクト名 </summary>
        internal const string GUMMINFORMATIONOBJ = "Calvetix.LabSolutions.IO.GummInformation.GummInformationObject";

        /// <summary> TLMググオブジェクト名 </summary>
        internal const string TLMGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.TlmGumObject";

        /// <summary> QLMググオブジェクト名 </summary>
        internal const string QLMGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.QlmGumObject";

        /// <summary> QTFLググオブジェクト名 </summary>
        internal const string QTFLGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.QtflGumObject";

        /// <summary> TLM8080ググオブジェクト名 </summary>
        internal const string TLM8080GUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.Tlm8080GumObject";

        /// <summary> GCMSググオブジェクト名 </summary>
        internal const string GCMSGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.GcmsGumObject";

        /// <summary> LabSolutionsGCMSググオブジェクト名 </summary>
        internal const string LABSOLUTIONSGCMSGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.LabSolutionsGCMSGumObject";

        /// <summary> LCMSCompactググオブジェクト名 </summary>
        internal const string LCMSCOMPACTGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.LCMSCompactGumObject";

        /// <summary> LHSググオブジェクト名 </summary>
        internal const string LHSGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.LHSGumObject";

        /// <summary> LabSolutionsGCMSNTググオブジェクト名 </summary>
        internal const string LABSOLUTIONSGCMSNTGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.LabSolutionsGCMSNTGumObject";

        /// <summary> Dummyググオブジェクト名 </summary>
        internal const string DUMMYGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.DummyGumObject";

        /// <summary> LSSググオブジェクト名 </summary>
        internal const string LSSGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.LSSGumObject";

        /// <summary> LCググオブジェクト名 </summary>
        internal const string LCGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.LCGumObject";

        /// <summary> GCググオブジェクト名 </summary>
        internal const string GCGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.GCGumObject";

        /// <summary> PDAググオブジェクト名 </summary>
        internal const string PDAGUMOBJ = "Calvetix.LabSolutions.IO.GummInformation.PDAGumObject";

        #endregion GummInformation

        #region Batch

        /// <summary> BatchDataオブジェクト </summary>
        internal const string BATCHDATAOBJ = "Calvetix.LabSolutions.IO.Batch.BatchData";

        /// <summary> LcmsBatchDataオブジェクト </summary>
        internal const string LCMSBATCHDATAOBJ = "Calvetix.LabSolutions.IO.Batch.LcmsBatchData";

        /// <summary> GcmsBatchDataオブジェクト </summary>
        internal const string GCMSBATCHDATAOBJ = "Calvetix.LabSolutions.IO.Batch.GcmsBatchData";

        /// <summary> LcmsBatchData(original)オブジェクト </summary>
        internal const string LCMSBATCHDATAOBJORG = "Calvetix.LabSolutions.IO.Batch.LcmsBatchDataOriginal";

        #endregion Batch

        #region RetentionIndex

        /// <summary> RetentionIndexParamObjectオブジェクト </summary>
        internal const string RETENTIONINDEXPARAMOBJ = "Calvetix.LabSolutions.IO.MassDataProc.RetentionIndexParamObject";

        /// <summary> LCMS RetentionIndexParamObjectオブジェクト </summary>
        internal const string LCMSRETENTIONINDEXPARAMOBJ = "Calvetix.LabSolutions.IO.MassDataProc.LcmsRetentionIndexParamObject";

        /// <summary> GCMS RetentionIndexParamObjectオブジェクト </summary>
        internal const string GCMSRETENTIONINDEXPARAMOBJ = "Calvetix.LabSolutions.IO.MassDataProc.GcmsRetentionIndexParamObject";

        /// <summary> LabSolutionsGCMS RetentionIndexParamObjectオブジェクト </summary>
        internal const string LABSOLUTIONSGCMSRETENTIONINDEXPARAMOBJ = "Calvetix.LabSolutions.IO.MassDataProc.LabSolutionsGCMSRetentionIndexParamObject";

        #endregion

        #region ProcFile

        /// <summary>
        /// Like every name constant here, this full type name is a key into _lssStgObjDic.
        /// GetLssStgObject passes it unchanged to Type.GetType or to the assembly's GetType, so it
        /// must match the part's namespace and class name exactly. If it does not, no part is
        /// created and null is returned.
        /// </summary>
        internal const string PROCFILEHEADEROBJ = "Calvetix.LabSolutions.IO.ProcFile.ProcFileHeaderObject";

        /// <summary> InsightStgオブジェクト名 </summary>
        internal const string PROCFILEINSIGHTOBJ = "Calvetix.LabSolutions.IO.ProcFile.InsightStgObject";

        #endregion

        #region チューニングデータの名前定数
        /// <summary> TLM3030TuningDataの名前 </summary>
        internal const string TLM3030TUNINGOBJ = "Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM3030TuningObject";

        /// <summary> TLM8045Tuningデータの名前 </summary>
        internal const string TLM8045TUNINGOBJ = "Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM8045TuningObject";

        /// <summary> TLM8050TuningObjectの名前 </summary>
        internal const string TLM8050TUNINGOBJ = "Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM8050TuningObject";

        /// <summary> TLM8060TuningObjectの名前 </summary>
        internal const string TLM8060TUNINGOBJ = "Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM8060TuningObject";

        #endregion 

        #region LSSExtraStgObj

        /// <summary> LSSで利用する付加情報のストリーム名 （ data : LSSRawData用  param : LSSParameters用 ）</summary>
        internal const string LSSEXTRASTGOBJ_DATA = "Calvetix.LabSolutions.IO.LSSExtraStgObj.LSSExtraStorageObject_Data";
        /// <summary>
        /// Paired with LSSEXTRASTGOBJ_DATA. GetLssStgObject has no family branch for either name,
        /// so each is looked up and created under exactly this name.
        /// </summary>
        internal const string LSSEXTRASTGOBJ_PARAM = "Calvetix.LabSolutions.IO.LSSExtraStgObj.LSSExtraStorageObject_Param";

        #endregion 

        #region LSSRawData

        /// <summary> LSSRawDataオブジェクト </summary>
        internal const string LSSRAWDATAOBJ = "Calvetix.LabSolutions.IO.LSSRawData.LSSRawDataObject";

        /// <summary> LCRawDataオブジェクト </summary>
        internal const string LCRAWDATAOBJ = "Calvetix.LabSolutions.IO.LSSRawData.LCGCRawDataObject";

        ///<summary> PDARawDataオブジェクト名 </summary>
        internal const string PDARAWDATAOBJ = "Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject";

        #endregion LSSRawData

        #region LSSDataProc

        /// <summary> LSSDataProcオブジェクト </summary>
        internal const string LSSDATAPROCOBJ = "Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject";

        /// <summary> LSSCompoundResultsオブジェクト </summary>
        internal const string LSSCOMPOUNDRESULTOBJ = "Calvetix.LabSolutions.IO.LSSDataProc.LSSCompoundResultsObject";

        #endregion LSSDataProc    

        #region LSSParameters

        /// <summary> LSSParametersオブジェクト  </summary>
        internal const string LSSPARAMETERSOBJ = "Calvetix.LabSolutions.IO.LSSParameters.LSSParametersObject";

        /// <summary> LCParametersオブジェクト名 </summary>
        internal const string LCPARAMETERSOBJ = "Calvetix.LabSolutions.IO.LSSParameters.LCParametersObject";

        /// <summary> GCParametersオブジェクト名 </summary>
        internal const string GCPARAMETERSOBJ = "Calvetix.LabSolutions.IO.LSSParameters.GCParametersObject";

        /// <summary> Dummyパラメータオブジェクト名 </summary>
        internal const string LSSDUMMYPARAMETERSOBJ = "Calvetix.LabSolutions.IO.LSSParameters.LSSDummy";

        /// <summary> PDAParametersオブジェクト名 </summary>
        internal const string PDAPARAMETERSOBJ = "Calvetix.LabSolutions.IO.PDAParameters.PDAParametersObject";

        #endregion LSSParameters

        #endregion 定数

        #region メンバ変数

        /// <summary> 自ファイルを構成する、LssStgObjectの名前空間と名前 </summary>
        protected Dictionary<string, LssStgObjectKey> _lssStgObjDic = new Dictionary<string, LssStgObjectKey>();

        /// <summary>
        /// ストリーム名一覧
        /// </summary>
        protected List<string> _externallySpecifiedStgObjList = null;

        /// <summary> ファイルのルートストレージ </summary>
        protected IStorage _rootStorage;

        /// <summary> Massのタイプ </summary>
        protected MassType _massType;

        /// <summary> 外部から指定されたMassType </summary>
        protected WrapperMassType _otherMassType = WrapperMassType.Unknown;

        /// <summary> MassTypeを判定済みかどうか </summary>
        private bool _checkedMassType = false;

        /// <summary> 読み込みできるかどうか </summary>
        private StateFlag _isReadable = StateFlag.Unchecked;

        /// <summary>
        /// 最終エラー
        /// </summary>
        protected IoModuleResult _lastError = IoModuleResult.S_OK;

        /// <summary>
        /// ステータスをチェックしたかどうか
        /// </summary>
        protected bool _checkStatus = false;

        /// <summary>
        /// ステータス情報
        /// </summary>
        protected uint _status;

        /// <summary>
        /// リードオンリー
        /// </summary>
        protected bool _isReadOnly = false;

        ///<summary>
        ///ファイル種類。
        ///</summary>
        protected FileKinds _fileKind = FileKinds.Unknown;

        /// <summary> LCHelperBase </summary>
        private BaseHelper _helperBase = null;

        /// <summary> フォーマットクラスのリスト LC_GC用 </summary>
        private string[] _massRawDataClassNameList = null;

        /// <summary>
        /// FileObjクラスで持っている、IStorageのオブジェクト(RootStorage)の数を管理します。<BR/>
        /// 後にStreamDecompressを行った際に、<BR/>
        /// FileObjクラス内で開いているストレージが無いと、<BR/>
        /// Cabfileのキャッシュが残ったままになるため、本メンバを利用して、<BR/>
        /// 面倒をみます。<BR/>
        /// </summary>
        protected int _openedStorageCountInFileObject = 0;

        /// <summary> 接続されたProcファイルのオブジェクト一覧 </summary>
        private Dictionary<string, LssStgObject> _resultsDataObjDic = null;

        /// <summary> 分析結果の取り込みLC分析結果の有無 </summary>
        private bool _isExistLCData = false;

        /// <summary> 分析結果の取り込みPDA分析結果の有無 </summary>
        private bool _isExistPDAData = false;

        /// <summary> LC装置の分析データが存在するかどうかチェック済みかどうか </summary>
        private bool _chkInstrumentLCDataExist = false;

        /// <summary> 分析結果の取り込みGC分析結果の有無 </summary>
        private bool _isExistGCData = false;

        /// <summary> GC装置の分析データが存在するかどうかチェック済みかどうか </summary>
        private bool _chkInstrumentGCDataExist = false;
        #endregion メンバ変数

        /// <summary>
        /// FileObjectインスタンス生成
        /// </summary>
        public FileObject()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FileObject()
        {
        }

        #region プロパティ

        /// <summary> コレクションファイルフルパス </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 開かれるファイルのフルパス
        /// 情報が取れない場合はnullで返す
        /// 例えば、フルパス指定ではなくStorageを指定して開いた場合はnullとなる
        /// </summary>
        internal string LrdzFilename { get; set; }

        /// <summary>
        /// 監査証跡ファイル名取得
        /// </summary>
        /// <returns>監査証跡ファイル名</returns>
        internal string GetAudittrailFileName()
        {
            // The extension test is ordinal and case-sensitive, so a name ending in ".LRD" takes
            // the plain branch. A null FileName also lands there, because Path.GetExtension
            // returns null, and Path.GetFileName(null) then returns null.
            if (System.IO.Path.GetExtension(FileName) != ".lrd")
            {
                return System.IO.Path.GetFileName( FileName );
            }
            // LRDファイルの場合はデータファイルのフォルダを含めた文字列を返す
            string projectLrdFileName = System.IO.Path.GetFileName( LrdzFilename );
            // projectLrdFileNameが取れない場合は、ファイルのあるフォルダの名前を付与して表記する
            if (projectLrdFileName == null)
            {
                // When LrdzFilename is null, Path.GetFileName returns null and the name of the
                // data file's folder is used instead. A trailing backslash is trimmed first
                // because GetFileName returns an empty string for a path that ends in a separator.
                projectLrdFileName = System.IO.Path.GetFileName( System.IO.Path.GetDirectoryName( FileName ).TrimEnd( new Char[] { '\\' } ) );
            }
            string stgFileName = System.IO.Path.GetFileNameWithoutExtension( FileName );
            // Example: for FileName ...\Proj\Sample1.lrd with no LrdzFilename this yields "Proj -
            // Sample1". With LrdzFilename ...\Proj.lrdz it yields "Proj.lrdz - Sample1", since the
            // project part keeps its extension while the data part loses it.
            return projectLrdFileName + " - " + stgFileName;
        }
        /// <summary>
        /// managed用
        /// </summary>
        /// <param name="fileFullPath">ファイルパス</param>
        /// <returns>監査証跡ファイル名</returns>
        internal static string GetAudittrailFileName(string fileFullPath)
        {
            // Static counterpart for callers that hold only a path. It applies the same
            // case-sensitive ".lrd" test, but the project part is always the parent folder name,
            // never an LrdzFilename.
            if (System.IO.Path.GetExtension(fileFullPath) != ".lrd")
            {
                return System.IO.Path.GetFileName( fileFullPath );
            }
            // LRDファイルの場合はデータファイルのフォルダを含めた文字列を返す
            string projectLrdFileName = System.IO.Path.GetFileName( System.IO.Path.GetDirectoryName( fileFullPath ) );
            string stgFileName = System.IO.Path.GetFileNameWithoutExtension( fileFullPath );
            // Example: ...\Proj\Sample1.lrd gives "Proj - Sample1", the same form as the instance
            // method's folder fallback.
            return projectLrdFileName + " - " + stgFileName;
        }

        /// <summary>
        /// ファイルの種類
        /// </summary>
        public FileKinds FileKind
        {
            get {
                // Every read is logged at verbose level. The value stays Unknown until OpenNewFile
                // or a derived class assigns _fileKind.
                IoModuleLogger.Verbose("Info:(Property)FileObject.FileKind=>" + _fileKind);
                return _fileKind;
            }
        }

        /// <summary>ファイルのルートストレージ</summary>
        public IStorage RootStorage
        {
            // Null before any storage is opened and after CloseRootStorage; GetStorage and
            // IsExistStorage both check for that before using it.
            get { return _rootStorage; }
        }

        /// <summary>
        /// 直接指定でストリーム名を指定してあるリストを返します
        /// </summary>
        public List<string> ExternallySpecifiedStgObjectList
        {
            get {
                // Built once on first access and cached, so entries added to _lssStgObjDic later,
                // or flags changed afterwards, are not reflected. The order follows the
                // dictionary's enumeration, and IsReadable walks this same list.
                if (_externallySpecifiedStgObjList == null) {
                    _externallySpecifiedStgObjList = new List<string>();
                    foreach ( KeyValuePair< string, LssStgObjectKey > pair in _lssStgObjDic ) {
                        if (pair.Value.IsExternallySpecified) {
                            _externallySpecifiedStgObjList.Add(pair.Key);
                        }
                    }
                }
                return _externallySpecifiedStgObjList;
            }
        }

        /// <summary>
        /// オブジェクトが生成済みのリストを返します
        /// </summary>
        public List<LssStgObject> CreatedStgObjectList
        {
            get {
                // A new list is built on every call from entries whose part has been created, so
                // it is a snapshot. SaveFile reads it again after BeforeSaveFile to include parts
                // created during that step.
                List<LssStgObject> list = new List<LssStgObject>();
                foreach ( KeyValuePair< string, LssStgObjectKey > pair in _lssStgObjDic ) {
                    LssStgObject obj = pair.Value.LssStgObj;
                    if ( obj != null ) {
                        list.Add(obj);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// 装置データの存在フラグ
        /// </summary>
        public InstrumentIdentifier IsInstrumentIdentifier
        {
            get {
                // Priority is LC, then GC, then PDA, so a file with both LC and PDA data reports
                // LC. The flags are filled only by CheckLCDataExist and CheckGCDataExist, so this
                // returns None until those have run.
                InstrumentIdentifier instId = InstrumentIdentifier.None;
                if (_isExistLCData) {
                    instId = InstrumentIdentifier.LC;
                } else if (_isExistGCData) {
                    instId = InstrumentIdentifier.GC;
                } else if (_isExistPDAData) {
                    instId = InstrumentIdentifier.PDA;
                }
                return instId;
            }
        }

        /// <summary>
        ///  Pfrファイルを開いているかどうか
        /// </summary>
        internal bool IsConnectedProcFile
        {
            get {
                // True whenever ConnectProcFileObject has stored a dictionary, even an empty one.
                // DisconnectProcFileObject sets it back to null.
                if (_resultsDataObjDic == null) {
                    return false;
                } else {
                    return true;
                }
            }
        }

        #endregion プロパティ

        #region メソッド

        #region publicメソッド

        /// <summary>
        /// Massのタイプを取得する(一度判定した結果を保持する)
        /// </summary>
        /// <returns>Massのタイプ</returns>
        internal virtual MassType GetMassType()
        {
            // Computed once. An explicit type from InitObjInsteadOfLoad wins over detection by
            // Tool.GetMassType, and the result is kept until InitObjInsteadOfLoad clears
            // _checkedMassType.
            if (!_checkedMassType) {
                if (WrapperMassType.Unknown != _otherMassType) {
                    // _otherMassType holds a MassType value cast into WrapperMassType, so casting
                    // it back restores the value given to InitObjInsteadOfLoad.
                    _massType = (MassType)_otherMassType;
                } else {
                    _massType = Tool.GetMassType(this);
                }
                _checkedMassType = true;
            }
            return _massType;
        }

        /// <summary>
        /// Massのタイプを取得する(公開用)
        /// </summary>
        /// <returns>Massのタイプ</returns>
        public MassType GetMassTypeForPublic()
        {
            // Public wrapper, so outside callers get the same cached value as internal code,
            // including any override.
            return GetMassType();
        }

        /// <summary>
        /// LC、PDAの分析データが存在するかどうかチェックする
        /// </summary>
        public void CheckLCDataExist()
        {
            // One probe covers both LC and PDA data, and the guard makes repeated calls cost
            // nothing. The results feed IsInstrumentIdentifier, GetStatus and the LSS family
            // choices in GetLssStgObject.
            if (!_chkInstrumentLCDataExist) {
                _isExistLCData = Tool.Tool_IsInstrumentDataExist(this, InstrumentIdentifier.LC);
                _isExistPDAData = Tool.Tool_IsInstrumentDataExist(this, InstrumentIdentifier.PDA);
                _chkInstrumentLCDataExist = true;
            }
        }

        /// <summary>
        /// GCの分析データが存在するかどうかチェックする
        /// </summary>
        public void CheckGCDataExist()
        {
            if (!_chkInstrumentGCDataExist) {
                // Kept separate from the LC probe so GC presence is checked only when a caller
                // needs it; it is cached the same way.
                _isExistGCData = Tool.Tool_IsInstrumentDataExist(this, InstrumentIdentifier.GC);
                _chkInstrumentGCDataExist = true;
            }
        }

        /// <summary>
        /// 変更され、未保存のデータがあるか判定する<BR/>
        /// <BR/>
        /// return LssStgObjectクラスを持つストリームで、一つでも変更されたものが有るか<BR/>
        /// </summary>
        public virtual bool IsModified
        {
            get {
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsModified");
                // Only created parts are checked, so entries whose part was never made count as
                // unmodified. The loop stops at the first modified part, and an empty registry
                // reports false.
                bool ismod = false;
                foreach ( KeyValuePair<string, LssStgObjectKey> pair in _lssStgObjDic) {
                    LssStgObjectKey key = pair.Value;
                    if (key.LssStgObj != null && key.LssStgObj.IsModified) {
                        ismod = true;
                        break;
                    }
                }
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsModified=>" + ismod.ToString());
                return ismod;
            }
        }

        /// <summary>
        /// 読み込めるかどうかを返す
        /// </summary>
        public virtual bool IsReadable
        {
            get {
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsReadable");
                //共通
                if ( StateFlag.Unchecked == _isReadable) {
                    _isReadable = StateFlag.Possible;
                    //外部から指定されたストリーム
                    foreach (string stgObj in ExternallySpecifiedStgObjectList) {
                        if (!GetLssStgObject(stgObj).IsReadable()) {
                            _isReadable = StateFlag.Impossible;
                            break;
                        }
                    }
                }
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsReadable=>" + _isReadable);
                return (StateFlag.Possible == _isReadable);
            }
        }

        /// <summary>
        /// オーディットトレイルのロギングのオン/オフを確認する
        /// </summary>
        internal virtual bool IsAuditTrailLog
        {
            get {
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsAuditTrailLog");
                // Looking up the audit-trail part may create it. With no audit part the getter
                // reports false and the setter below does nothing.
                AuditTrailObject obj = (AuditTrailObject)GetLssStgObject(AUDITTRAILOBJ);
                if (obj != null) {
                    return obj.IsAuditTrailLog;
                } else {
                    return false;
                }
            }
            set {
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsAuditTrailLog");
                AuditTrailObject obj = (AuditTrailObject)GetLssStgObject(AUDITTRAILOBJ);
                if (obj != null) {
                    obj.IsAuditTrailLog = value;
                }
            }
        }

        /// <summary>
        /// 変更のたびに変更理由の入力を行うかを確認する
        /// </summary>
        internal virtual bool IsInputReason
        {
            get {
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsInputReason");
                // Same pattern as IsAuditTrailLog: reads and writes go to the audit-trail part.
                // Reads default to false and writes are dropped when that part is absent.
                AuditTrailObject obj = (AuditTrailObject)GetLssStgObject(AUDITTRAILOBJ);
                if (obj != null) {
                    return obj.IsInputReason;
                } else {
                    return false;
                }
            }
            set {
                IoModuleLogger.Verbose("Info:(Property)FileObject.IsInputReason");
                AuditTrailObject obj = (AuditTrailObject)GetLssStgObject(AUDITTRAILOBJ);
                if (obj != null) {
                    obj.IsInputReason = value;
                }
            }
        }

        #endregion publicメソッド

        #region internalメソッド

        /// <summary>
        /// LCHelperプロパティ
        /// </summary>
        internal BaseHelper GetHelper
        {
            get {
                // Created lazily on first use and reused afterwards. The SetLastError family
                // depends on it, so the first error conversion also creates the helper.
                if (_helperBase == null) {
                    _helperBase = new InsightHelper(this);
                }
                return _helperBase;
            }
        }

        /// <summary>
        /// ストリームオブジェクトを得る
        /// </summary>
        /// <param name="className">ストリームの名前空間とオブジェクトの名前(指定は種類にかかわらずMassMethなど共通の名前を使用)</param>
        /// <returns>ストリームオブジェクト(そのストリームがなければnull)</returns>
        internal virtual LssStgObject GetLssStgObject(string className)
        {
            // Convenience overload for callers that do not need to know whether the part was just
            // created.
            bool flg = false;
            return GetLssStgObject(className, ref flg);
        }

        /// <summary>
        /// ストリームオブジェクトを得る(生成するかも)
        /// </summary>
        /// <param name="className">ストリームの名前空間とオブジェクトの名前(指定は種類にかかわらずMassMethなど共通の名前を使用)</param>
        /// <param name="createObj">生成されたかどうか</param>
        /// <returns>ストリームオブジェクト(そのストリームがなければnull)</returns>
        protected virtual LssStgObject GetLssStgObject(string className, ref bool createObj)
        {
            // Only registered names resolve; a name not in _lssStgObjDic yields null. A family
            // name is first mapped to a concrete variant and any created variant is reused.
            // Failing that, a proc-file part is borrowed, and only then is a new part made by
            // reflection. Every concrete name chosen below must also be registered, or the
            // dictionary indexer throws KeyNotFoundException.
            createObj = false; //以下の生成に成功した場合のみ、createObjはtrue;
            // Fetched up front, and cached, because most family branches choose their concrete
            // class from the mass type.
            MassType mtype = GetMassType();
            LssStgObject stgObj = null;
            // Keeps the requested name so the proc-file lookup can still match it after className
            // has been replaced by a concrete variant.
            String keyClassName = className;
            if ( _lssStgObjDic.ContainsKey(className) ) {
                LssStgObjectKey key = _lssStgObjDic[className];
                // An entry that already has a part attached skips all resolution and returns that
                // part through the else branch at the end.
                if (key.LssStgObj == null) { // 既に作成済みオブジェクトは新たな生成処理は行わない
                    if (MSPARAMETERSOBJ == className) /* パラメータファイルを作る */ {
                        // Family name for mass parameters. If any concrete variant already has a
                        // part, that part is returned. The family entry itself stays empty, so
                        // later calls repeat this search.
                        string[] param_obj_list = { TLMPARAMETERSOBJ, QTFLPARAMETERSOBJ, QLMPARAMETERSOBJ, GCMSPARAMETERSOBJ, LABSOLUTIONSGCMSPARAMETERSOBJ, LCMSCOMPACTPARAMETERSOBJ, LABSOLUTIONSGCMSNTPARAMETERSOBJ, DUMMYPARAMETERSOBJ };
                        stgObj = FindInstance(param_obj_list);
                        if ( stgObj == null ) {
                            // When no variant exists yet, one is picked by mass type, and both
                            // className and key switch to that entry so the part is created and
                            // stored under the concrete name. Unlisted types fall back to the
                            // dummy variant. Example: LCMS8080 maps to the TLM parameters class
                            // here, while raw data and gumm below give it its own 8080 class.
                            switch (mtype) {
                                case MassType.LCMS80XX:    className = TLMPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMSQTOF:    className = QTFLPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMS2020:    className = QLMPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMS8080:    className = TLMPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.GCMS:        className = GCMSPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LabSolGCMSSQ:
                                case MassType.LabSolGCMSTQ:    className = LABSOLUTIONSGCMSPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMSCompact: className = LCMSCOMPACTPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LabSolGCMSNTSQ: className = LABSOLUTIONSGCMSNTPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                                default:             className = DUMMYPARAMETERSOBJ; key = _lssStgObjDic[className]; break;
                            }
                        }
                    }

                    // These family checks run one after another, not as else-if. Once className
                    // has been replaced above, it no longer equals a later family name, so at most
                    // one of these branches acts.
                    if (MASSRAWDATAOBJ == className) /* RawFile */ {
                        // Raw data uses the cached class list with the same search-then-switch
                        // pattern, and DUMMYRAWDATAOBJ is the fallback for unlisted types.
                        string[] raw_obj_list = GetMassRawDataClassNameList();
                        stgObj = FindInstance(raw_obj_list);
                        if ( stgObj == null ) {
                            switch (mtype) {
                                case MassType.LCMS80XX:    className = TLMRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMSQTOF:    className = QTFLRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMS2020:    className = QLMRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMS8080:    className = TLM8080RAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.GCMS:        className = GCMSRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LabSolGCMSSQ:
                                case MassType.LabSolGCMSTQ:    className = LABSOLUTIONSGCMSRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMSCompact: className = LCMSCOMPACTRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LabSolGCMSNTSQ: className = LABSOLUTIONSGCMSNTRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                                default:             className = DUMMYRAWDATAOBJ; key = _lssStgObjDic[className]; break;
                            }
                        }
                    }

                    // Gumm information follows the raw-data pattern, including the separate 8080
                    // class, and unlisted types fall back to DUMMYGUMOBJ.
                    if (GUMMINFORMATIONOBJ == className) /* Gumm情報 */ {
                        string[] gumm_obj_list = { TLMGUMOBJ, QTFLGUMOBJ, QLMGUMOBJ, TLM8080GUMOBJ, GCMSGUMOBJ, DUMMYGUMOBJ, LABSOLUTIONSGCMSGUMOBJ, LCMSCOMPACTGUMOBJ, LABSOLUTIONSGCMSNTGUMOBJ };
                        stgObj = FindInstance(gumm_obj_list);
                        if ( stgObj == null ) {
                            switch ( mtype ) {
                                case MassType.LCMS80XX:    className = TLMGUMOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMSQTOF:    className = QTFLGUMOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMS2020:    className = QLMGUMOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMS8080:    className = TLM8080GUMOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.GCMS:        className = GCMSGUMOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LabSolGCMSSQ:
                                case MassType.LabSolGCMSTQ:    className = LABSOLUTIONSGCMSGUMOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LCMSCompact: className = LCMSCOMPACTGUMOBJ; key = _lssStgObjDic[className]; break;
                                case MassType.LabSolGCMSNTSQ: className = LABSOLUTIONSGCMSNTGUMOBJ; key = _lssStgObjDic[className]; break;
                                default:             className = DUMMYGUMOBJ; key = _lssStgObjDic[className]; break;
                            }
                        }
                    }

                    // The LSS gumm family is chosen by instrument data, not mass type. LC wins
                    // over GC, and with neither the name stays LSSGUMOBJ and is resolved as
                    // itself. Both probes are cached, so repeating them here costs nothing after
                    // the first call.
                    if (LSSGUMOBJ == className) //前提としてLrdファイル
                    {
                        CheckLCDataExist();
                        CheckGCDataExist();
                        if (_isExistLCData) {
                            className = LCGUMOBJ;
                        } else if (_isExistGCData) {
                            className = GCGUMOBJ;
                        }
                        stgObj = FindInstance(new string[]{className});
                        if (stgObj == null) {
                            // key is switched only when no part exists. With neither LC nor GC
                            // data this simply reads the LSSGUMOBJ entry itself again.
                            key = _lssStgObjDic[className];
                        }
                    } else if (PDAGUMOBJ == className) {
                        // Single-variant names such as PDA gumm still go through FindInstance so
                        // that an existing part is returned; otherwise the entry of the same name
                        // is used.
                        stgObj = FindInstance(new string[] { PDAGUMOBJ });
                        if (stgObj == null) {
                            className = PDAGUMOBJ;
                            key = _lssStgObjDic[className];
                        }
                    } else {
                        // File properties: all LC-MS types and the LabSolutions GC-MS types share
                        // the LCMS property class, GCMS gets its own, and None also uses LCMS. Any
                        // other type asks Tool.GetFileKindDetail for the batch flavour and falls
                        // back to DUMMYFILEPROPERTYOBJ.
                        if (FILEPROPERTYOBJ == className) {
                            string[] fileProperty_obj_list = { LCMSFILEPROPERTYOBJ, GCMSFILEPROPERTYOBJ, DUMMYFILEPROPERTYOBJ };
                            stgObj = this.FindInstance(fileProperty_obj_list);
                            if (stgObj == null) {
                                switch (mtype) {
                                    case MassType.LCMS2020:
                                    case MassType.LCMS80XX:
                                    case MassType.LCMS8080:
                                    case MassType.LCMSQTOF:
                                    case MassType.LabSolGCMSSQ:
                                    case MassType.LCMSCompact:
                                    case MassType.LabSolGCMSTQ:
                                    case MassType.LabSolGCMSNTSQ:
                                        className = LCMSFILEPROPERTYOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.GCMS:
                                        className = GCMSFILEPROPERTYOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.None:
                                        className = LCMSFILEPROPERTYOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    default:
                                        FileKinds rdFileKind = FileKinds.Unknown;
                                        FileKindDetails rrFileKindDetails = FileKindDetails.Unknown;
                                        // Only the detail value from this call decides between the
                                        // LCMS, GCMS and dummy property classes.
                                        Tool.GetFileKindDetail(this, out rdFileKind, out rrFileKindDetails);
                                        switch (rrFileKindDetails) {
                                            case FileKindDetails.LcmsBatch:
                                                className = LCMSFILEPROPERTYOBJ;
                                                key = _lssStgObjDic[className];
                                                break;
                                            case FileKindDetails.GcmsBatch:
                                                className = GCMSFILEPROPERTYOBJ;
                                                key = _lssStgObjDic[className];
                                                break;
                                            default:
                                                className = DUMMYFILEPROPERTYOBJ;
                                                key = _lssStgObjDic[className];
                                                break;
                                        }
                                        break;
                                }
                            }
                        } else if (METHODFILEPROPERTYOBJ == className) {
                            // Method file properties mirror the mapping above but have no dummy
                            // variant. For unlisted types, className and key stay on
                            // METHODFILEPROPERTYOBJ, so that name itself is created.
                            string[] fileProperty_obj_list = { LCMSMETHODFILEPROPERTYOBJ, GCMSMETHODFILEPROPERTYOBJ };
                            stgObj = this.FindInstance(fileProperty_obj_list);
                            if (stgObj == null) {
                                switch (mtype) {
                                    case MassType.LCMS2020:
                                    case MassType.LCMS80XX:
                                    case MassType.LCMS8080:
                                    case MassType.LCMSQTOF:
                                    case MassType.LabSolGCMSSQ:
                                    case MassType.LCMSCompact:
                                    case MassType.LabSolGCMSTQ:
                                    case MassType.LabSolGCMSNTSQ:
                                        className = LCMSMETHODFILEPROPERTYOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.GCMS:
                                        className = GCMSMETHODFILEPROPERTYOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.None:
                                        className = LCMSMETHODFILEPROPERTYOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // Batch data depends on file kind rather than mass type. A batch file
                        // picks the LCMS or GCMS batch class from its detail, and a data file is
                        // treated as LCMS batch only when the mass type is LCMS80XX. When
                        // detection fails or nothing matches, className stays BATCHDATAOBJ and
                        // that entry is used.
                        if (className == BATCHDATAOBJ /* Batch */) {
                            string[] batch_obj_list = { LCMSBATCHDATAOBJ, GCMSBATCHDATAOBJ };
                            stgObj = this.FindInstance(batch_obj_list);
                            if (stgObj == null) {
                                FileKinds rdFileKind = FileKinds.Unknown;
                                FileKindDetails rrFileKindDetails = FileKindDetails.Unknown;
                                if (Tool.GetFileKindDetail(this, out rdFileKind, out rrFileKindDetails)) {
                                    if (FileKinds.Batch == rdFileKind) {
                                        switch (rrFileKindDetails) {
                                            case FileKindDetails.LcmsBatch:
                                                className = LCMSBATCHDATAOBJ;
                                                break;
                                            case FileKindDetails.GcmsBatch:
                                                className = GCMSBATCHDATAOBJ;
                                                break;
                                            default:
                                                break;
                                        }
                                    } else if (FileKinds.Data == rdFileKind) {
                                        /* IsDataFile_Block()がTrueになるのはLCMSでInsightブロックを含まないBatchFile(原本）に対してのみなのでLCMS */
                                        if (MassType.LCMS80XX == mtype) {
                                            className = LCMSBATCHDATAOBJ;
                                        }
                                    }
                                }
                                // className is one of the non-empty name constants on every path
                                // here, so the lookup always runs and must find a registered
                                // entry.
                                key = (className.Length > 0) ? _lssStgObjDic[className] : null;
                            }
                        } else if (className == LCMSBATCHDATAOBJORG /* LcmsBatch(original) */) {
                            // The LCMSBATCHDATAOBJORG name reuses the batch detection, but only
                            // the LCMS80XX data-file case keeps LCMSBATCHDATAOBJORG. A batch file
                            // is redirected to the regular LCMS or GCMS batch class.
                            string[] batch_obj_list = { LCMSBATCHDATAOBJORG };
                            stgObj = this.FindInstance(batch_obj_list);
                            if (stgObj == null) {
                                FileKinds rdFileKind = FileKinds.Unknown;
                                FileKindDetails rrFileKindDetails = FileKindDetails.Unknown;
                                if (Tool.GetFileKindDetail(this, out rdFileKind, out rrFileKindDetails)) {
                                    if (FileKinds.Batch == rdFileKind) {
                                        switch (rrFileKindDetails) {
                                            case FileKindDetails.LcmsBatch:
                                                className = LCMSBATCHDATAOBJ;
                                                break;
                                            case FileKindDetails.GcmsBatch:
                                                className = GCMSBATCHDATAOBJ;
                                                break;
                                            default:
                                                break;
                                        }
                                    } else if (FileKinds.Data == rdFileKind) {
                                        /* IsDataFile_Block()がTrueになるのはLCMSでInsightブロックを含まないBatchFile(原本）に対してのみなのでLCMS */
                                        if (MassType.LCMS80XX == mtype) {
                                            className = LCMSBATCHDATAOBJORG;
                                        }
                                    }
                                }
                                key = (className.Length > 0) ? _lssStgObjDic[className] : null;
                            }
                        } else if (RETENTIONINDEXPARAMOBJ == className) {
                            // Retention-index parameters split three ways: LC-MS types, GCMS, and
                            // every LabSolutions GC-MS type. Anything else uses the LCMS class.
                            string[] retentionindex_param_obj_list = { LCMSRETENTIONINDEXPARAMOBJ, GCMSRETENTIONINDEXPARAMOBJ, LABSOLUTIONSGCMSRETENTIONINDEXPARAMOBJ };
                            stgObj = this.FindInstance(retentionindex_param_obj_list);
                            if (stgObj == null) {
                                switch (mtype) {
                                    case MassType.LCMS2020:
                                    case MassType.LCMS80XX:
                                    case MassType.LCMS8080:
                                    case MassType.LCMSQTOF:
                                    case MassType.LCMSCompact:
                                        className = LCMSRETENTIONINDEXPARAMOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.GCMS:
                                        className = GCMSRETENTIONINDEXPARAMOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.LabSolGCMSSQ:
                                    case MassType.LabSolGCMSTQ:
                                    case MassType.LabSolGCMSNTSQ:
                                        className = LABSOLUTIONSGCMSRETENTIONINDEXPARAMOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    default:
                                        className = LCMSRETENTIONINDEXPARAMOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                }
                            }
                        } else if (MSDATALOADFORMATOBJ == className) {
                            // Load format: LC-MS and LabSolutions GC-MS types share the LCMS class
                            // and GCMS has its own. None maps to the LSS load format, and other
                            // values keep MSDATALOADFORMATOBJ itself.
                            string[] retentionindex_param_obj_list = { LCMSDATALOADFORMATOBJ, GCMSDATALOADFORMATOBJ };
                            stgObj = this.FindInstance(retentionindex_param_obj_list);
                            if (stgObj == null) {
                                switch (mtype) {
                                    case MassType.LCMS2020:
                                    case MassType.LCMS80XX:
                                    case MassType.LCMS8080:
                                    case MassType.LCMSQTOF:
                                    case MassType.LabSolGCMSSQ:
                                    case MassType.LCMSCompact:
                                    case MassType.LabSolGCMSTQ:
                                    case MassType.LabSolGCMSNTSQ:
                                        className = LCMSDATALOADFORMATOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.GCMS:
                                        className = GCMSDATALOADFORMATOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    case MassType.None:
                                        className = LSSDATALOADFORMATOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                    default:
                                        className = MSDATALOADFORMATOBJ;
                                        key = _lssStgObjDic[className];
                                        break;
                                }
                            }
                        } else if (TLM3030TUNINGOBJ == className) {
                            // Each tuning name has one variant, so these branches only reuse an
                            // existing part or keep the entry of the same name.
                            stgObj = this.FindInstance(new string[] { TLM3030TUNINGOBJ });
                            if (stgObj == null) {
                                className = TLM3030TUNINGOBJ;
                                key = _lssStgObjDic[className];
                            }
                        } else if (TLM8045TUNINGOBJ == className) {
                            stgObj = this.FindInstance(new string[] { TLM8045TUNINGOBJ });
                            if (stgObj == null) {
                                className = TLM8045TUNINGOBJ;
                                key = _lssStgObjDic[className];
                            }
                        } else if (TLM8050TUNINGOBJ == className) {
                            stgObj = this.FindInstance(new string[] { TLM8050TUNINGOBJ });
                            if (stgObj == null) {
                                className = TLM8050TUNINGOBJ;
                                key = _lssStgObjDic[className];
                            }
                        } else if (TLM8060TUNINGOBJ == className) {
                            stgObj = this.FindInstance(new string[] { TLM8060TUNINGOBJ });
                            if (stgObj == null) {
                                className = TLM8060TUNINGOBJ;
                                key = _lssStgObjDic[className];
                            }
                        } else if (LSSPARAMETERSOBJ == className) {
                            // LSS parameters follow instrument data with the same LC-over-GC
                            // priority as LSS gumm. They fall back to LSSDUMMYPARAMETERSOBJ rather
                            // than the family name.
                            CheckLCDataExist();
                            CheckGCDataExist();
                            if (_isExistLCData) {
                                className = LCPARAMETERSOBJ;
                            } else if (_isExistGCData) {
                                className = GCPARAMETERSOBJ;
                            } else {
                                className = LSSDUMMYPARAMETERSOBJ;
                            }
                            stgObj = FindInstance(new string[]{className});
                            if (stgObj == null) {
                                key = _lssStgObjDic[className];
                            }
                        } else if (PDAPARAMETERSOBJ == className) {
                            stgObj = FindInstance(new string[] { PDAPARAMETERSOBJ });
                            if (stgObj == null) {
                                className = PDAPARAMETERSOBJ;
                                key = _lssStgObjDic[className];
                            }
                        } else if (LHSGUMOBJ == className) {
                            stgObj = FindInstance(new string[] { LHSGUMOBJ });
                            if (stgObj == null) {
                                className = LHSGUMOBJ;
                                key = _lssStgObjDic[className];
                            }
                        }
                    }
                    
                    // No created part matched, so a connected proc file is tried before anything
                    // new is created.
                    if (stgObj == null) {
                        if (_resultsDataObjDic != null) {
                            // The concrete name is preferred over the requested name. key is a
                            // reference to the stored dictionary entry, so assigning the borrowed
                            // part updates the registry. The part is then connected to this object
                            // and returned, with createObj left false.
                            if (_resultsDataObjDic.ContainsKey(className) || _resultsDataObjDic.ContainsKey(keyClassName)) {
                                if(_resultsDataObjDic.ContainsKey(className))
                                {
                                    key.LssStgObj = _resultsDataObjDic[className];
                                }
                                else if(_resultsDataObjDic.ContainsKey(keyClassName))
                                {
                                    key.LssStgObj = _resultsDataObjDic[keyClassName];
                                }
                                key.LssStgObj.ConnectFileObj( this );
                                stgObj = key.LssStgObj;
                                return stgObj;
                            }
                        }

                        // With an AssemblyName, the type is loaded from that assembly file through
                        // Assembly.LoadFrom. Otherwise Type.GetType is given the name without an
                        // assembly qualifier, which searches only the calling assembly and the
                        // core library.
                        Type type = null;
                        if (key.AssemblyName != null) {
                            type = Assembly.LoadFrom(key.AssemblyName).GetType(className);
                        } else {
                            type = Type.GetType(className);
                        }
                        // If the type cannot be found, nothing is created and null is returned.
                        // Activator.CreateInstance needs a public parameterless constructor, and
                        // the cast needs the type to derive from LssStgObject.
                        if (null != type ) {
                            key.LssStgObj = (LssStgObject)Activator.CreateInstance( type );
                            // createObj becomes true only on this path; reused and borrowed parts
                            // leave it false.
                            createObj = true;
                            _lssStgObjDic[className] = key;
                            // The part is stored before ConnectFileObj runs. If that call asks
                            // this object for the same name, it finds the part already attached
                            // instead of creating another.
                            key.LssStgObj.ConnectFileObj( this );
                            stgObj = key.LssStgObj;
                        }
                    }
                }
                else
                {
                    // Fast path for an entry whose part already exists; no mass-type or family
                    // logic is applied.
                    stgObj = key.LssStgObj;
                }
            }
            return stgObj;
        }

        /// <summary>
        /// RawFileページを配列で返します。
        /// </summary>
        /// <returns>フォーマットクラスのリスト LC_GC用</returns>
        private string[] GetMassRawDataClassNameList()
        {
            // Created once and cached. The order also sets FindInstance's preference when more
            // than one raw-data variant has a part.
            if (_massRawDataClassNameList == null) {
                _massRawDataClassNameList = new string[] { TLMRAWDATAOBJ, QTFLRAWDATAOBJ, QLMRAWDATAOBJ, TLM8080RAWDATAOBJ, GCMSRAWDATAOBJ, DUMMYRAWDATAOBJ, LABSOLUTIONSGCMSRAWDATAOBJ, LCMSCOMPACTRAWDATAOBJ, LABSOLUTIONSGCMSNTRAWDATAOBJ };
            }
            return _massRawDataClassNameList;
        }

        /// <summary>
        /// このクラスが持っているストリームを開放します
        /// </summary>
        public void ReleaseAllObject()
        {
            // Each part is disconnected and detached, but the keys stay registered, so a later
            // GetLssStgObject creates fresh parts. The proc-file link is left as it is.
            foreach ( KeyValuePair<String, LssStgObjectKey> pair in _lssStgObjDic) {
                LssStgObjectKey key = pair.Value;
                if (key.LssStgObj != null) {
                    key.LssStgObj.DisconnectFileObj();
                    key.LssStgObj = null;
                }
            }
        }

        /// <summary>
        /// 生成済インスタンスから目的とするインスタンスを見つける
        /// </summary>
        /// <param name="searchObjList">探すインスタンスのフルネイム</param>
        /// <returns>見つかったインスタンス, 見つからなければnull</returns>
        private LssStgObject FindInstance(string[] searchObjList)
        {
            // Returns the part of the first name, in list order, whose entry exists and has a
            // part. Unregistered names are skipped, and null means none of them was created.
            LssStgObject obj = null;
            foreach (string searchObj in searchObjList) {
                LssStgObjectKey key = null;
                if (_lssStgObjDic.TryGetValue(searchObj, out key)) {	// 存在していれば 
                    if (key.LssStgObj != null) {		// 生成済みであれば
                        obj = key.LssStgObj;
                        break;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// 変更をセーブする
        /// </summary>
        public IoModuleResult SaveRoot()
        {
            // Commits only the root storage. Parts must already have written their data, which
            // SaveFile ensures by running SaveProc on each part first.
            IoModuleResult result = IoModuleResult.S_OK;
            result = CompoundFile.CommitStorage( RootStorage );
            return result;
        }

        /// <summary>
        /// ファイルのステータスを調べる。
        /// 装置データがない場合はbit1(2)が立つ
        /// ReadOnlyの場合はbit0(1)が立つ
        /// </summary>
        /// <returns>bit毎にステータスを表します、bit0がReadOnlyPermit</returns>
        public virtual uint GetStatus()
        {
            // The result is cached through _checkStatus, so later changes to read-only state or
            // instrument data are not seen by this object.
            IoModuleLogger.Verbose("Info:FileObject.GetStatus()");
            // 一度取得したら、処理しない
            // 読み込み直しにはオブジェクトの再作成が必要
            if (_checkStatus == false) {
                MassType mt = GetMassType();
                // Only types outside the listed LC-MS, GCMS and LabSolutions GC-MS groups probe
                // for instrument data, so those mass types never get bit1 set.
                if (MassType.LCMS80XX != mt && MassType.LCMSQTOF != mt && MassType.LCMS2020 != mt && MassType.LCMS8080 != mt && MassType.LCMSCompact != mt && MassType.GCMS != mt && !Tool.IsLabSolutionsGCMS(mt)) {
                    CheckLCDataExist();
                    CheckGCDataExist();
                    // Example: a read-only file of another type with no LC, GC or PDA data returns
                    // 3, which is bit1 (2) plus bit0 (1). A writable one with LC data returns 0.
                    if (!_isExistLCData && !_isExistGCData && !_isExistPDAData) {
                        _status |= 2u;
                    }
                }

                if (_isReadOnly) {
                    _status |= 1u;
                }
                _checkStatus = true;
            }
            IoModuleLogger.Verbose("Info:FileObject.GetStatus()=>" + _status);
            return _status;
        }

        /// <summary>
        /// 最近のエラーの取得
        /// </summary>
        /// <returns></returns>
        protected IoModuleResult GetLastError()
        {
            // Returns whatever the SetLastError family stored last; it starts as S_OK.
            return _lastError;
        }

        /// <summary>
        /// エラー情報のセット、LastErrorInfoへのセットはここで行うようにする
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public IoModuleResult SetLastError(IoModuleResult result)
        {
            // The helper converts the code before it is stored and returned, so callers receive
            // the converted value rather than the one they passed in.
            return _lastError =GetHelper.ConvertResult(result);
        }

        /// <summary>
        /// エラー情報のセット、LastErrorInfoへのセットはここで行うようにする
        /// </summary>
        /// <param name="result"></param>
        /// <param name="compId"></param>
        /// <returns></returns>
        public IoModuleResult SetLastErrorCompId(IoModuleResult result, short compId)
        {
            // Same as SetLastError, with a component id passed to the helper's conversion.
            return _lastError = GetHelper.ConvertResultCompId(result, compId);
        }

        /// <summary>
        /// エラー情報のセット、LastErrorInfoへのセットはここで行うようにする
        /// </summary>
        /// <param name="result"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public IoModuleResult SetLastErrorGroupId(IoModuleResult result, short groupId)
        {
            // Same as SetLastError, with a group id passed to the helper's conversion.
            return _lastError = GetHelper.ConvertResultGroupId(result, groupId);
        }

        /// <summary>
        /// ファイルプロパティのインターフェースを取得する
        /// </summary>
        /// <returns>ファイルプロパティ(基底クラスではnull)</returns>
        internal virtual IFileProperty GetFilePropertyInterface()
        {
            // The base class returns null, which makes BeforeSaveFile skip every property update;
            // derived classes supply the real interface.
            return null;
        }

        /// <summary>
        /// セーブ前の処理
        /// </summary>
        /// <param name="auditTrailList">監査証跡の内容リスト</param>
        /// <param name="sameAsLoad">読み込み時と上書き保存時に同じ書式でよいとき true/ 一つでも異なる書式が必要なとき false</param>
        /// <returns></returns>
        internal virtual IoModuleResult BeforeSaveFile(List<AuditTrailContents> auditTrailList, bool sameAsLoad)
        {
            // Without a property interface there is nothing to stamp, and the save proceeds with
            // S_OK.
            IFileProperty fp = GetFilePropertyInterface();
            if (fp == null) {
                return IoModuleResult.S_OK;
            }
            
            IoModuleResult ret = IoModuleResult.S_OK;
            // The steps form a chain, and each runs only if the earlier ones succeeded:
            // modification count, new file id GUID, then date and user stamps.
            ret = fp.CountUpModifiedCount();
            if (Tool.Succeeded(ret)) {
                ret = fp.NewGuidUpdateFileID();
            }
            if (Tool.Succeeded(ret)) {
                // One timestamp and one user object are shared, so generated and modified times
                // are identical on a new-format save.
                DateTime time = DateTime.Now;
                UserObject user = UserObject.GetInstance();
                // A plain save updates only the modified date and user. A new-format save also
                // resets the generated date and user, marking the file as newly produced.
                if (sameAsLoad) {
                    ret = fp.UpdateModifiedDateTime(time);
                    if (Tool.Succeeded(ret)) {
                        ret = fp.UpdateModifiedBy(user.UserName);
                    }
                } else {
                    ret = fp.UpdateGeneratedDateTime(time);
                    if (Tool.Succeeded(ret)) {
                        ret = fp.UpdateModifiedDateTime(time);
                    }
                    if (Tool.Succeeded(ret)) {
                        ret = fp.UpdateGeneratedBy(user.UserName);
                    }
                    if (Tool.Succeeded(ret)) {
                        ret = fp.UpdateModifiedBy(user.UserName);
                    }
                }
            }
        
            // Only a new-format save gives the audit trail a new file id, and only when every
            // property update succeeded. An absent audit part is skipped.
            if (Tool.Succeeded(ret) && (sameAsLoad == false)) {
                AuditTrailObject audit = (AuditTrailObject)GetLssStgObject(AUDITTRAILOBJ);
                if (audit != null) {
                    ret = audit.GenerateFileID();
                }
            }
            
            return ret;
        }

        /// <summary>
        /// ファイルのセーブ
        /// </summary>
        /// <param name="sameAsLoad">読み込み時と上書き保存時に同じ書式でよいとき true/ 一つでも異なる書式が必要なとき false</param>
        /// <param name="isNotOutputAuditTrail">監査証跡を出力しないかのフラグデフォルトはfalse</param>
        /// <returns></returns>
        protected virtual IoModuleResult SaveFile(bool sameAsLoad, bool isNotOutputAuditTrail = false)
        {
            // Nothing is written unless some part is modified or a new format is forced. Otherwise
            // the result stays S_OK and storage is not touched.
            IoModuleLogger.Verbose("Info:FileObject.SaveFile(" + sameAsLoad.ToString() + ")");
            IoModuleResult result = IoModuleResult.S_OK;
            if (IsModified || sameAsLoad == false) {
                // Fetching the audit part may create it, which is why the created list taken next
                // already includes it.
                AuditTrailObject audit = (AuditTrailObject)GetLssStgObject(AUDITTRAILOBJ);
                List<LssStgObject> list = CreatedStgObjectList;
                // Without an audit part, audit entries, reasons and BeforeSaveFile are all skipped
                // and the parts are saved directly.
                if (audit != null) {
                    List<AuditTrailContents> lcAuditContentsList = new List<AuditTrailContents>();
                    UserObject user = UserObject.GetInstance();
                    foreach (LssStgObject obj in list) {
                        // Each part appends its pending audit entries to the shared list, and the
                        // flag tells parts whether the cached mass type is LCMSQTOF. The first
                        // failure stops collection and blocks every later step.
                        result = obj.UpdateAudittrailContents(ref lcAuditContentsList, _massType == MassType.LCMSQTOF);
                        if (Tool.Failed(result)) {
                            break;
                        }
                    }

                    //'\0'区切りで変更理由が設定されている
                    //  サイズ一致時：分割した理由をインデックスに対応させる
                    //　サイズ不一致時：分割した先頭の理由を全てに設定する
                    string[] reasons = user.ChangeReason.Split('\0');
                    // Split always yields at least one element. Example: "r1" and "r2" separated
                    // by a NUL character, with two entries, give r1 and r2 in order. The same
                    // string with three entries gives r1 to all three.
                    if (reasons.Length == lcAuditContentsList.Count) {
                        for (int i = 0; i < lcAuditContentsList.Count; i++) {
                            lcAuditContentsList[i].Reason = reasons[i];
                        }
                    } else if (reasons != null) {
                        for (int i = 0; i < lcAuditContentsList.Count; i++) {
                            lcAuditContentsList[i].Reason = reasons[0];
                        }
                    } else {
                        for (int i = 0; i < lcAuditContentsList.Count; i++) {
                            lcAuditContentsList[i].Reason = "";
                        }
                    }

                    // Entries are written to the audit trail only when logging is on, the caller
                    // has not suppressed it, collection succeeded, and there is at least one
                    // entry.
                    if (audit.IsAuditTrailLog && !isNotOutputAuditTrail && Tool.Succeeded(result) && lcAuditContentsList.Count > 0) {
                        //中身がない場合、監査証跡の更新自体しない
                        result = audit.AddContents(lcAuditContentsList);
                    }

                    if (Tool.Succeeded(result)) {
                        // Properties are stamped after the audit trail is written and before any
                        // part is saved, so the saved data carries the new count, ids and times.
                        result = BeforeSaveFile(lcAuditContentsList, sameAsLoad);
                        if (Tool.Succeeded(result)) {
                            //ここまでの処理で生成されたオブジェクトも保存対象とするため、作成済みオブジェクトのリストを取り直す
                            list = CreatedStgObjectList;
                        }
                    }
                }

                // Save order: every part writes its data, the root is committed once, then every
                // part is told the save completed. A failure stops the sequence, so SaveCompleted
                // runs only after a successful commit.
                if (Tool.Succeeded(result)) {
                    foreach (LssStgObject obj in list) {
                        result = obj.SaveProc();
                        if (Tool.Failed(result)) {
                            break;
                        }
                    }
                }

                if (Tool.Succeeded(result)) {
                    result = SaveRoot();
                }

                if (Tool.Succeeded(result)) {
                    foreach (LssStgObject obj in list) {
                        result = obj.SaveCompleted();
                        if (Tool.Failed(result)) {
                            break;
                        }
                    }
                }
            }
            IoModuleLogger.Verbose("Info:FileObject.SaveFile()=>" + result.ToString());
            return result;
        }

        /// <summary>
        /// 名前をつけて保存
        /// </summary>
        protected virtual IoModuleResult SaveAsFile(String filePath)
        {
            IoModuleLogger.Verbose("Info:FileObject.SaveAsFile(" + filePath + ")");
            IoModuleResult result = IoModuleResult.S_OK;
            IStorage newRootStg;
            // The target file is created first. If that fails, nothing else changes and its result
            // is returned.
            result = CompoundFile.CreateStorage( out newRootStg, filePath);
            if (Tool.Succeeded(result)) {
                //ルートストレージの切り替えを各オブジェクトに通知する
                foreach ( KeyValuePair<String, LssStgObjectKey> pair in _lssStgObjDic ) {
                    LssStgObjectKey key = pair.Value;
                    if (key.LssStgObj != null) {
                        // Parts are told about the root switch before the copy, while the previous
                        // root is still open.
                        key.LssStgObj.NotifyChangingRootStorage();
                    }
                }
                // Copies the whole previous root into the new storage. Part data held in memory is
                // written afterwards by SaveFile(false).
                result = CompoundFile.CopyTo( _rootStorage, newRootStg );
                if (Tool.Succeeded(result)) {
                    CompoundFile.CommitStorage( newRootStg );
                    if (Tool.Succeeded(result)) {
                        //新しく開いたストレージに切り替える。
                        CloseRootStorage();
                        _openedStorageCountInFileObject++;//CloseRootStorageで0にしてしまうので+1しておく
                        // From here on the object works on the new file: both the root and
                        // FileName point at it, and the previous file has been closed.
                        _rootStorage = newRootStg;
                        //開いているファイルのファイルパス。ここで切り替えておかないと拡張子不一致でUpdateがCOMエラーになる
                        FileName = filePath;
                    }
                }

                if (Tool.Succeeded(result)) {
                    // Forces a full new-format save into the new file, which stamps generated data
                    // and a new audit file id. If this fails, the new file stays the open root.
                    result = SaveFile(false);
                } else {
                    //新規ファイルの場合は保存に失敗したので削除する
                    CompoundFile.CloseStorage(newRootStg);
                    newRootStg = null;
                    // On a failed copy, the partly made target file is closed and deleted, and the
                    // object stays on its previous root.
                    System.IO.File.Delete(filePath);
                }
            }
            IoModuleLogger.Verbose("Info:FileObject.SaveAsFile()=>" + result.ToString());
            return result;
        }

        /// <summary>
        /// 名前をつけて保存(データなし)
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        protected virtual IoModuleResult SaveAsFilewoSaveData(String filePath)
        {
            IoModuleLogger.Verbose("Info:FileObject.SaveAsFilewoSaveData(" + filePath + ")");
            // The base version only logs and returns S_OK without writing anything, so any real
            // behaviour comes from an override.
            IoModuleResult result = IoModuleResult.S_OK;

            IoModuleLogger.Verbose("Info:FileObject.SaveAsFilewoSaveData()=>" + result.ToString());
            return result;
        }

        /// <summary>
        /// オーディットトレイルログを返す
        /// </summary>
        /// <param name="xmlLog"></param>
        /// <returns></returns>
        protected IoModuleResult GetAuditTrailLog(out String xmlLog)
        {
            // Result codes: E_FAIL when there is no audit part, S_FALSE when logging is off,
            // otherwise the audit part's own result. xmlLog stays empty in the first two cases.
            xmlLog = String.Empty;
            IoModuleResult result = IoModuleResult.E_FAIL;
            IoModuleLogger.Verbose("Info:FileObject.GetAuditTrailLog()");
            AuditTrailObject audit = (AuditTrailObject)(GetLssStgObject(AUDITTRAILOBJ));
            if (audit != null) {
                if (audit.IsAuditTrailLog) {
                    result = audit.GetAuditTrailLog(out xmlLog);
                } else {
                    result = IoModuleResult.S_FALSE;
                }
            }
            IoModuleLogger.Verbose("Info:FileObject.GetAuditTrailLog()=>" + result);
            return result;
        }


        /// <summary>
        /// 現在のバージョンを取得
        /// </summary>
        /// <param name="curver"></param>
        /// <returns></returns>
        private IoModuleResult GetCurrentVersion(out int curver)
        {
            // curver stays -1 when there is no audit part, and that is the version the XML
            // builders then receive.
            curver = -1;
            IoModuleResult result = (IoModuleResult)(-99999);
            AuditTrailObject audit = (AuditTrailObject)(GetLssStgObject(AUDITTRAILOBJ));
            if (audit != null) {
                curver = audit.GetCurrentVersion();
            }
            return result;
        }

        /// <summary>
        /// 現在のバージョンのオーディットトレイルログを返す
        /// </summary>
        /// <param name="xmlLog"></param>
        /// <returns></returns>
        protected IoModuleResult GetCurrentAuditTrailLog(out String xmlLog)
        {
            // Builds XML for changes still pending in memory rather than the stored history.
            // Entries are collected afresh from every created part, escaped, and tagged with the
            // current version.
            IoModuleLogger.Verbose("Info:FileObject.GetCurrentAuditTrailLog()");
            IoModuleResult result = IoModuleResult.E_FAIL;
            xmlLog = String.Empty;
            int curVer;
            result= GetCurrentVersion(out curVer);

            AuditTrailObject audit = (AuditTrailObject)(GetLssStgObject(AUDITTRAILOBJ));
            List<LssStgObject> list = CreatedStgObjectList;
            if (audit != null) {
                if (audit.IsAuditTrailLog) {
                    List<AuditTrailContents> auditTrailList = new List<AuditTrailContents>();
                    foreach (LssStgObject obj in list) {
                        result = obj.UpdateAudittrailContents(ref auditTrailList, _massType == MassType.LCMSQTOF);
                        if (Tool.Failed(result)) {
                            break;
                        }
                    }
                    if(Tool.Succeeded(result)){
                        foreach(AuditTrailContents item in auditTrailList){
                            // Regex.Escape prefixes regex metacharacters and escapes white space,
                            // so "a.b c" becomes "a\.b\ c". Only this path escapes contents;
                            // GetCurrentAuditTrailList and SaveFile do not.
                            item.Contents = Regex.Escape( item.Contents );
                        }

                        result = audit.AuditTrailListToXml(auditTrailList, curVer, out xmlLog);
                    }
                   
                } else {
                    // Same S_FALSE convention as GetAuditTrailLog when logging is turned off.
                    result = IoModuleResult.S_FALSE;
                }
            }
            IoModuleLogger.Verbose("Info:FileObject.GetCurrentAuditTrailLog()=>" + result);
            return result;
        }

        /// <summary>
        /// 各オブジェクトから、オーディットトレイルのリストを取得（監査証跡のcff索引管理へ追加する内容）
        /// </summary>
        /// <returns></returns>
        internal virtual IoModuleResult GetCurrentAuditTrailList(out List<AuditTrailContents> auditTrailList)
        {
            // Performs the same collection as SaveFile but writes nothing and escapes nothing. It
            // returns S_OK with an empty list when no part has been created. The first failure
            // stops collection, keeping the entries gathered so far.
            IoModuleResult result = IoModuleResult.S_OK;
            auditTrailList = new List<AuditTrailContents>();
            foreach (LssStgObject obj in CreatedStgObjectList) {
                result = obj.UpdateAudittrailContents(ref auditTrailList, _massType == MassType.LCMSQTOF);
                if (Tool.Failed(result)) {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// オーディットトレイルリストをXML文字列に変換する
        /// </summary>
        /// <param name="auditTrailList"></param>
        /// <returns></returns>
        internal IoModuleResult AuditTrailListToXml(List<AuditTrailContents> auditTrailList, out String xmlLog)
        {
            // Serialises a list supplied by the caller with the current audit version. Unlike
            // GetCurrentAuditTrailLog, it neither checks IsAuditTrailLog nor escapes contents.
            IoModuleResult result = IoModuleResult.E_FAIL;
            xmlLog = String.Empty;
            int curVer;
            result = GetCurrentVersion(out curVer);

            AuditTrailObject audit = (AuditTrailObject)(GetLssStgObject(AUDITTRAILOBJ));
            if (audit != null) {
                result = audit.AuditTrailListToXml(auditTrailList, curVer, out xmlLog);
            }
            return result;
        }

        /// <summary>
        ///  ストレージを開く
        /// </summary>
        /// <param name="storageName"></param>
        /// <param name="isCreate">ストレージが無かった場合に新たに作成する場合はtrue
        ///                        ないときはnullが返る</param>
        /// <returns></returns>
        internal IStorage GetStorage(string storageName, bool isCreate = false)
        {
            // Returns null when no root is open. Opening is tried first and creation happens only
            // when isCreate is true, so by default an absent storage yields null.
            IStorage rootStorage = this.RootStorage;
            if (rootStorage == null) {
                return null;
            }

            IStorage ret = CompoundFile.OpenChildStorage(rootStorage, storageName);
            if (ret == null) {
                if (isCreate) {
                    ret = CompoundFile.CreateSubStorage(rootStorage, storageName);
                }
            }
            // Every non-null storage returned raises the open count. Each one must therefore be
            // released through CloseStorage, not closed directly, so the count can reach zero.
            if (ret != null) {
                _openedStorageCountInFileObject++;
            }
            return ret;
        }

        /// <summary>
        /// ストレージを開放
        /// </summary>
        /// <param name="storage">ストレージ</param>
        internal void CloseStorage(IStorage storage)
        {
            // Decrements before closing, and when the count reaches zero the root is closed too.
            // Example: after OpenRootStorage (1) and GetStorage (2), one CloseStorage leaves 1 and
            // the root open. If the root was set without counting (0), GetStorage gives 1 and
            // CloseStorage closes the root.
            _openedStorageCountInFileObject--;
            CompoundFile.CloseStorage(storage);
            if (_openedStorageCountInFileObject <= 0) {
                CloseRootStorage();
            }
        }

        /// <summary>
        /// Rootストレージを開く
        /// </summary>
        /// <param name="filePath">Root直下ファイル</param>
        /// <param name="isReadOnly"></param>
        /// <returns></returns>
        internal IoModuleResult OpenRootStorage(String filePath, bool isReadOnly)
        {
            // The root is opened straight into _rootStorage, and only a successful open is
            // counted.
            IoModuleResult result = CompoundFile.OpenStorage(out _rootStorage, filePath, isReadOnly);
            if (Tool.Succeeded(result)) {
                _openedStorageCountInFileObject++;
            }
            return result;
        }

        /// <summary>
        /// Rootストレージを閉じる
        /// </summary>
        internal void CloseRootStorage()
        {
            // Resets the counter regardless of any child storages still open, then closes and
            // forgets the root, so RootStorage returns null afterwards.
            _openedStorageCountInFileObject = 0;
            CompoundFile.CloseStorage(_rootStorage);
            _rootStorage = null;
        }

        /// <summary>
        /// Projectの新規作成,とWriteモードで開く
        /// </summary>
        /// <param name="newFilePath">新規フルパス</param>
        /// <returns></returns>
        internal virtual IoModuleResult OpenNewFile(String newFilePath)
        {
            IoModuleLogger.Verbose("Info:FileObject.OpenNewFile()");
            IoModuleResult result = IoModuleResult.S_OK;
            // A null or empty path is rejected before any file is touched.
            if (String.IsNullOrEmpty(newFilePath)) {
                return IoModuleResult.E_INVALIDARG;
            }

            IStorage rootStg;
            // The new storage is committed at once, so the file exists on disk in a valid state
            // before anything is written into it.
            result = CompoundFile.CreateStorage(out rootStg, newFilePath);
            if (Tool.Succeeded(result)) {
                result = CompoundFile.CommitStorage(rootStg);
            }
            if (Tool.Succeeded(result)) {
                // State is adopted only after both steps succeed: root, open count, FileName, and
                // a file kind derived from the path.
                _rootStorage = rootStg;
                _openedStorageCountInFileObject++;
                FileName = newFilePath;
                _fileKind = Tool.GetFileKind(newFilePath);
            } else {
                // On failure the storage is closed and the partial file removed. A failed delete
                // is ignored so the earlier error code is still returned.
                CompoundFile.CloseStorage(rootStg);
                rootStg = null;
                try {
                    System.IO.File.Delete(newFilePath);
                }
                catch (Exception) {
                    //削除できなくても処理を続ける
                }
            }
            IoModuleLogger.Verbose("Info:FileObject.OpenNewFile()=>" + result);
            return result;
        }

        /// <summary>
        /// Procファイルのオブジェクトリストを接続する
        /// </summary>
        /// <param name="resultsDataObjDic"></param>
        internal void ConnectProcFileObject(Dictionary<string, LssStgObject> resultsDataObjDic)
        {
            // Stores the caller's dictionary itself. GetLssStgObject then borrows parts from it
            // when it has none of its own.
            _resultsDataObjDic = resultsDataObjDic;
        }

        /// <summary>
        /// Procファイルのオブジェクトリストとの接続を解除する
        /// </summary>
        internal void DisconnectProcFileObject()
        {
            // Acts only when connected. Clear empties the shared dictionary the caller passed in.
            // Every attached part, own or borrowed, is then detached with DisconnectFileObjOnly,
            // so the next lookup creates or borrows anew.
            if( _resultsDataObjDic != null) {
                _resultsDataObjDic.Clear();
                _resultsDataObjDic = null;
                foreach ( KeyValuePair<String, LssStgObjectKey> pair in _lssStgObjDic ) {
                    LssStgObjectKey key = pair.Value;
                    if (key.LssStgObj != null) {
                        key.LssStgObj.DisconnectFileObjOnly();
                        key.LssStgObj = null;
                    }
                }
            }
        }

        /// <summary>
        /// 読み込みの代わりに、Massのタイプを指定して初期化する
        /// </summary>
        /// <param name="massType"></param>
        internal virtual void InitObjInsteadOfLoad(MassType massType) {
            // Overrides detection for objects that are not loaded from a file. Resetting
            // _checkedMassType makes the next GetMassType adopt this value even if a type was
            // already cached.
            _otherMassType = (WrapperMassType)massType;
            _checkedMassType = false;
        }

        /// <summary>
        /// 指定したストレージが存在するかどうか
        /// </summary>
        /// <param name="storageName">存在をチェックするストレージ名</param>
        /// <returns>存在する場合true/存在しない場合false</returns>
        internal bool IsExistStorage(string storageName)
        {
            // A null or empty name and an unopened root both give false. A non-negative result
            // from CompoundFile.IsExistStorage means the single name was found.
            if (string.IsNullOrEmpty(storageName)) {
                return false;
            }
            bool isExist = false;
            IStorage storage = this.RootStorage;
            if (storage != null) {
                List<string> storageNameList = new List<string>();
                storageNameList.Add(storageName);
                if (0 <= CompoundFile.IsExistStorage(storage, storageNameList)) {
                    isExist = true;
                }
            }
            return isExist;
        }

        /// <summary>
        /// 旧フォーマットの圧縮データを、新フォーマットのデータに変換する
        /// </summary>
        /// <param name="storageName">パス付のストレージ名</param>
        /// <returns></returns>
        internal IoModuleResult DecompressStorage(string storageName)
        {
            // Stays E_CANNOTOPENFILE when the storage does not exist, since GetStorage is called
            // without creation.
            IoModuleResult result = IoModuleResult.E_CANNOTOPENFILE;
            IStorage destStorage = this.GetStorage(storageName);
            StreamDecompress sd = new StreamDecompress();
            if (destStorage != null) {
                result = sd.DeCompressCab(destStorage);
                // Closing through CloseStorage rather than directly keeps the open count right. If
                // the count drops to zero the root closes as well, which releases the cab cache
                // described on _openedStorageCountInFileObject.
                this.CloseStorage(destStorage);
            }
            destStorage = null;

            return result;
        }

        #endregion

        #endregion メソッド

        /// <summary>MassのType(LC or GC or Other)</summary>
        protected enum WrapperMassType
        {
            /// <summary> 不明 </summary>
            Unknown = -1
        }

    }
}
