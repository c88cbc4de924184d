/*
 * Holds the state shared by one module session: a collection of loaded data objects, the current
 * method object and the UI culture. The nested IoObject fills that state. It loads data files
 * (singly, tab-separated or from LRDZ zip archives) and method files, and connects every data
 * object to the current method when one exists. The method loaders call Close for data, method,
 * batch and LRDZ before replacing the method, so a method should be loaded before the data that
 * must be connected to it. Each loaded data object gets a sample type and level and a NotifyEvent
 * subscription before it joins the collection. Dispose passes the call on to IO.Close.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.ProcFile;
using Calvetix.LabSolutions.IO.Batch;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.Method;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Newtonsoft.Json;
using System.Data.Entity;

namespace Calvetix.LabSolutions.IO
{
    /// <summary>
    /// IO Module Object.
    /// </summary>
    public partial class IoModuleObject : IDisposable
    {
        private const int BROWS_MAX_DATA_FILE = 1024;
        private const int DataFilesMaxString = 240;

        /// <summary>
        /// The method shared by all loaded data. LoadMethod, LoadMethodFromRootStorage and
        /// LoadProcMethod replace it, and so does AddData when asked to copy the method from a data
        /// file. While it is null, the data loaders skip the ConnectDataProc calls.
        /// </summary>
        private MethodObject _methodObj;
        private BatchObject _batchObj;
        /// <summary>
        /// Set by the constructor from the thread's UI culture, and later only through the
        /// ModuleCulture setter.
        /// </summary>
        private Cultures _moduleCulture;
        private ProcFileObject _procFileObj;
        private InsightObject _insightObj;

        /// <summary>
        /// Disable the mass difference and relative error calculation.
        /// </summary>
        public static bool DisableMassErrorCalculation { get; set; }

        /// <summary>
        /// Gets the IO Object.
        /// </summary>
        public IoObject IO { get; internal set; }

        /// <summary>
        /// Gets the Quantitative Object.
        /// </summary>
        public QuantitativeObject Quantitative { get; internal set; }

        /// <summary>
        /// Gets the Qualitative Object.
        /// </summary>
        public QualitativeObject Qualitative { get; internal set; }

        /// <summary>
        /// Gets the LSS Quantitative Object.
        /// </summary>
        public LSSQuantitativeObject LSSQuantitative { get; internal set; }

        /// <summary>
        /// Gets the Data Collection.
        /// </summary>
        public DataCollectionObject DataCollection { get; internal set; }

        /// <summary>
        /// Sets or gets the culture of IO module objects.
        /// </summary>
        public Cultures ModuleCulture
        {
            get
            {
                return _moduleCulture;
            }
            set
            {
                // Only JP, EN and ZH change anything, and only the current thread's UI culture is
                // switched. Any other value leaves both the thread culture and the stored value as
                // they were.
                switch (value)
                {
                    case Cultures.JP:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                        _moduleCulture = Cultures.JP;
                        break;
                    case Cultures.EN:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                        _moduleCulture = Cultures.EN;
                        break;
                    case Cultures.ZH:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                        _moduleCulture = Cultures.ZH;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// IoModuleObject constructor.
        /// </summary>
        public IoModuleObject()
        {
            // Names are matched exactly, so only "ja-JP" gives JP and only "zh-CN" gives ZH. Any
            // other name, such as "ja", "zh-TW" or "fr-FR", falls back to EN. The thread culture
            // itself is left as it was, so with "fr-FR" the property reports EN while the thread
            // stays French.
            if (Thread.CurrentThread.CurrentUICulture.Name.CompareTo("ja-JP") == 0)
            {
                _moduleCulture = Cultures.JP;
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name.CompareTo("zh-CN") == 0)
            {
                _moduleCulture = Cultures.ZH;
            }
            else
            {
                _moduleCulture = Cultures.EN;
            }
            CalcFuncWrapperSetting.Set();

            // The collection is created before IO and the other sub-objects, which get this
            // instance as parent; IoObject reads DataCollection through the parent in IsModified
            // and in every loader.
            DataCollection = new DataCollectionObject();

            this.IO = new IoObject(this);
            Quantitative = new QuantitativeObject(this);
            Qualitative = new QualitativeObject(this);
            LSSQuantitative = new LSSQuantitativeObject(this);
        }


        /// <summary>
        /// 終了処理
        /// </summary>
        public void Dispose()
        {
            // Only IO.Close is called here; the collection and the other sub-objects are not
            // handled directly in this method.
            this.IO.Close();
        }


        /// <summary>
        /// Input Output Request function Object
        /// </summary>
        public partial class IoObject
        {
            /// <summary>
            /// Back reference to the owning module; the collection and the current method object
            /// are read and written through it, not stored here.
            /// </summary>
            private IoModuleObject _parent;

            public bool IsModified
            {
                get
                {
                    // Returns true at the first data object that reports a change and stops
                    // scanning. An empty collection gives false.
                    bool rc = false;
                    int count = _parent.DataCollection.Count;
                    for (int i=0; i<count; i++)
                    {
                        var dataObject = _parent.DataCollection.GetAt(i);
                        if (dataObject.IO.IsModified)
                        {
                            rc = true;
                            break;
                        }
                    }
                    return rc;
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="parent">親</param>
            internal IoObject(IoModuleObject parent)
            {
                _parent = parent;
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~IoObject()
            {
                // Errors from File.Delete are swallowed, because an exception escaping a finalizer
                // would end the process.
                if (!string.IsNullOrEmpty(_tempMethodFilePath))
                {
                    try
                    {
                        File.Delete(_tempMethodFilePath);
                    }
                    catch (Exception)
                    {
                    }
                    _tempMethodFilePath = string.Empty;
                }
            }


            /// <summary>
            /// An empty path means there is no temporary method file for the finalizer to delete.
            /// </summary>
            private string _tempMethodFilePath =string.Empty;
            private Dictionary<string, string> _initialDataFileToDataNumberMapping;
            private Dictionary<string, string> _finalDataFileToDataNumberMapping;

            /// <summary>
            /// Login.
            /// </summary>
            /// <param name="userName">user name. Specify an empty string when you do not need login operation.</param>
            /// <param name="userRights">user right.</param>
            /// <returns>success or fail.</returns>
            /// <remarks>n/a</remarks>
            public IoModuleResult Login(string userName, int userRights)
            {
                IoModuleLogger.Verbose($"Info:IoModuleObject.IO.Login({userName},{userRights})");
                IoModuleResult rc = IoModuleResult.E_FAIL;
                // Takes the shared UserObject instance. If none is returned, the result is E_FAIL
                // and nothing changes. Otherwise the name and rights are overwritten as given,
                // with no check of either value.
                UserObject userObj = UserObject.GetInstance();
                if (userObj != null)
                { // update userName and userRight.
                    userObj.UserName = userName;
                    userObj.SetRights(userRights);
                    rc = IoModuleResult.S_OK;
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.Login()=>" + rc);
                return rc;
            }



            /// <summary>
            /// Load data.
            /// </summary>
            /// <param name="rootStorage">A root storage.</param>
            /// <param name="filePath">Data file path.</param>
            /// <returns>success or fail.</returns>
            public IoModuleResult LoadDataFromRootStorage(IStorage rootStorage, string filePath)
            {
                IoModuleResult rc = IoModuleResult.S_OK;
                IoModuleLogger.Verbose($"Info:IoModuleObject.IO.LoadData(IStorage, {filePath})");
                // A path already in the collection is refused with E_EXISTSAMEDATA before anything
                // is read.
                if (_parent.DataCollection.IndexOf(filePath) >= 0)
                {  // クロマトグラムデータが1つ以上存在する
                    IoModuleLogger.Verbose("同一データファイルが存在する.");
                    return IoModuleResult.E_EXISTSAMEDATA;
                }

                // データをコレクションに格納
                var dataObject = new DataObject();
                rc = dataObject.IO.LoadDataFromRootStorage(rootStorage, filePath);
                rc.IfFailedLogError($"Failed to load data: {filePath}");

                // A failed load returns here, before AddData, so the collection is left unchanged.
                if (rc.Failed())
                {
                    return rc;
                }

                // Passing false means a method stored inside the data file is not adopted as the
                // shared method.
                rc = this.AddData(dataObject, false);
                rc.IfFailedLogError($"Failed to add data: {filePath}");

                if (rc.Failed())
                {
                    return rc;
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadData()=>" + rc);
                return rc;
            }

            /// <summary>
            /// Load data.
            /// </summary>
            /// <param name="filePath">Data file path.</param>
            /// <param name="loadMethodInDataObj">load the method object in the data.</param>
            /// <returns>success or fail.</returns>
            /// <remarks>n/a</remarks>
            public IoModuleResult LoadData(string filePath, bool loadMethodInDataObj = false)
            {
                IoModuleResult rc = IoModuleResult.S_OK;
                IoModuleLogger.Verbose($"Info:IoModuleObject.IO.LoadData({filePath})");
                // Several paths can be passed in one string separated by tabs, e.g. "a.lcd\tb.lcd"
                // gives two paths; a string without a tab gives one path.
                var files = filePath.Split('\t');

                // Every path is checked against the collection before any loading starts, so one
                // duplicate makes the whole call return without loading anything. Paths are not
                // compared with each other, so a path repeated inside filePath passes this check.
                foreach (string f in files)
                {
                    if (_parent.DataCollection.IndexOf(f) >= 0)
                    {  // クロマトグラムデータが1つ以上存在する
                        return IoModuleResult.E_EXISTSAMEDATA;
                    }
                }

                bool logError = false;

                // A failure does not end the loop: a data object whose load failed is still handed
                // to AddData, and the next file is tried. With three files where the second fails
                // to load, AddData is called for all three and the call returns E_FAIL.
                foreach (var file in files)
                {
                    // データをコレクションに格納
                    var dataObject = new DataObject();
                    rc = dataObject.IO.LoadData(file);
                    rc.IfFailedLogWarning($"Failed to load data: {file}.");
                    if (rc.Failed())
                    {
                        logError = true;
                    }


                    rc = this.AddData(dataObject, loadMethodInDataObj);
                    rc.IfFailedLogWarning($"Failed to add data: {file}");
                    if (rc.Failed())
                    {
                        logError = true;
                    }
                }
                if (logError)
                {
                    IoModuleLogger.Error("Failed to load some data.");
                    // Any failure turns the overall result into E_FAIL. Otherwise rc holds the
                    // result of the last AddData.
                    rc = IoModuleResult.E_FAIL;
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadData()=>" + rc);
                return rc;
            }

            /// <summary>
            /// Add data to Collection.
            /// </summary>
            /// <param name="dataObj">Data file object before adding.</param>
            /// <param name="loadMethodInDataObj">method loading required or not.</param>
            /// <returns>Result of add.</returns>
            /// <changeHistory date="2017/02/13">Add.</changeHistory>
            private IoModuleResult AddData(DataObject dataObj, bool loadMethodInDataObj)
            {
                IoModuleResult rc = IoModuleResult.S_OK;

                // Data whose status has QSB_NOT_FOUND_IN_QUANT_SETTING_BLOCK set skip method
                // connection, sample type setup and event subscription, but are still added below.
                if ((dataObj.IO.GetStatus() & (uint)DataObject.ErrFlag.QSB_NOT_FOUND_IN_QUANT_SETTING_BLOCK) == 0)
                {
                    // On success the method copied from this data file replaces the shared method
                    // for the whole module. On failure the method returns before the Add at the
                    // end, so this data object is not added.
                    if (loadMethodInDataObj)
                    {
                        var methodObj = new MethodObject();
                        rc = methodObj.CopyMethodReferenceFromFileObject(dataObj);
                        if (rc.Succeeded())
                        {
                            _parent._methodObj = methodObj;
                        }
                        else
                        {
                            IoModuleLogger.Error("Info:methodObj.CopyMethodReferenceFromFileObject()=>" + rc);
                            return rc;
                        }
                    }

                    if (_parent._methodObj != null)
                    { // if not, it's LC or DC.
                        // Every object already in the collection is reconnected first, then the
                        // new one, so all data point at the same method even after it was just
                        // replaced. Connection failures are only logged and never change rc.
                        foreach (var dataObject in _parent.DataCollection)
                        {
                            dataObject.Quantitative.MS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to MS.ConnectDataProc. Data: " + dataObject.FileName);
                            dataObject.Quantitative.LSS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to LSS.ConnectDataProc. Data: " + dataObject.FileName);
                            dataObject.Qualitative.MS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to Qualitative.MS.ConnectDataProc. Data: " + dataObject.FileName);
                        }
                        dataObj.Quantitative.MS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to MS.ConnectDataProc. Data: " + dataObj.FileName);
                        dataObj.Quantitative.LSS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to LSS.ConnectDataProc. Data: " + dataObj.FileName);
                        dataObj.Qualitative.MS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to Qualitative.MS.ConnectDataProc. Data: " + dataObj.FileName);
                    }
                    var sampleTypeKind = dataObj.SampleInfoRef.SampleTypeID;
                    if (sampleTypeKind == SampleTypeKind.Standard)
                    {
                        sampleTypeKind = SampleTypeKind.Unknown;    // ACS8030ではStandardは処理していないので、指定できるものであっても、強制的にUnknownにしている。
                    }
                    // The sample type, after the mapping above, and the level from the data's own
                    // sample info become the MS quantitative settings.
                    dataObj.Quantitative.MS.SetSampleTypeAndLevel(sampleTypeKind, dataObj.SampleInfoRef.Level, 0, 0);
                    dataObj.NotifyEvent += dataObj_NotifyEvent;
                }

                // Reached for every call that did not return early, whichever way the status check
                // went.
                _parent.DataCollection.Add(dataObj);

                return rc;
            }

            /// <summary>
            /// Gives the distinct first path segments of the archive entries, leaving out entries
            /// whose names start with "_obj" or "_refs". For entries "s1/a", "s1/b", "_refs/x" and
            /// "s2" the result is "s1" and "s2".
            /// </summary>
            private static IEnumerable<string> GetDataFileNamesInLrdz(IReadOnlyCollection<ZipArchiveEntry> entries)
            {
                return entries
                    .Where(entry => !entry.FullName.StartsWith("_obj"))
                    .Where(entry => !entry.FullName.StartsWith("_refs"))
                    .Select(entry => entry.FullName.Split('/')[0])
                    .Distinct();
            }

            /// <summary>
            /// 指定された LRDZ パスを使用して、すべての <see cref="DataObject"/> を読み込みます。
            /// </summary>
            /// <param name="filePath">LRDZ ファイルのパス</param>
            /// <returns>すべてのデータファイルの読み込みに成功すると <see cref="IoModuleResult.S_OK"/> を返します。</returns>
            /// <remarks>n/a</remarks>
            /// <changeHistory date="2024/10/21">Add.</changeHistory>
            public IoModuleResult AddAllDataObjectsInLrdzFile(string filePath)
            {
                // The filter accepts every object, so all data the archive yields are added.
                return AddDataObjectsInLrdzFile(filePath, _ => true);
            }


            /// <summary>
            /// 指定された LRDZ パスを使用して、すべての <see cref="DataObject"/> を読み込みます。
            /// </summary>
            /// <param name="filePath">LRDZ ファイルのパス</param>
            /// <returns>すべてのデータファイルの読み込みに成功すると <see cref="IoModuleResult.S_OK"/> を返します。</returns>
            /// <remarks>n/a</remarks>
            /// <changeHistory date="2024/10/21">Add.</changeHistory>
            public IoModuleResult AddDataObjectsInLrdzFile(string filePath, Func<DataObject, bool> loadingFilter)
            {
                // A null, empty or whitespace path is refused before the file system is touched.
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    IoModuleLogger.Critical("File path is null or empty. : " + filePath);
                    return IoModuleResult.E_INVALIDARG;
                }

                if (!File.Exists(filePath))
                {
                    IoModuleLogger.Critical("No file. : " + filePath);
                    return IoModuleResult.E_CANNOTOPENFILE;
                }

                // Failures inside the archive loading are not reported. An archive that yields no
                // objects still ends in S_OK.
                var dataObjects = this.LoadDataObjectsFromLrdz(filePath);

                // A null filter selects nothing, so the call adds no data and still returns S_OK.
                // Objects whose own load failed are offered to the filter as well, and paths are
                // not checked for duplicates as LoadData does.
                foreach (var dataObj in dataObjects.Where(loadingFilter ?? (_ => false)))
                {
                    _parent.DataCollection.Add(dataObj);
                }

                return IoModuleResult.S_OK;
            }

            private IEnumerable<DataObject> LoadDataObjectsFromLrdz(string filePath)
            {
                // The archive is stored in _zipArchives rather than disposed here, so it stays
                // open after this method returns, together with the storages opened on it.
                var archive = ZipFile.OpenRead(filePath);
                _zipArchives.Add(archive);

                var rootStorage = new ZipStorage(archive);
                var myDataList = new List<DataObject>();

                // Each early return below gives an empty list with no error code, so the caller
                // cannot tell a failure from an archive without data.
                var dataFiles = GetDataFileNamesInLrdz(archive.Entries).ToList();
                if (!dataFiles.Any())
                {
                    return myDataList;
                }

                // Only the storage of the first data file is used to read the batch table, which
                // then gives the order of the files to load.
                rootStorage.OpenStorage(dataFiles.First(), null, 0, IntPtr.Zero, 0, out var rootStorageForDataFile);
                if (rootStorageForDataFile == null)
                {
                    return myDataList;
                }
                var batch = new BatchObject();
                if (batch.IO.LoadBatchFromLrdzFile(rootStorageForDataFile, dataFiles.First()).Failed())
                {
                    return myDataList;
                }

                if (batch.GetOriginalDataFileList(out var batchDataList).Failed())
                {
                    return myDataList;
                }

                // Only files named in the batch table are loaded, in the batch table's order; data
                // folders the batch does not list are skipped.
                foreach (var myFilename in SortDataObjectByBatchTable(dataFiles, batchDataList))
                {
                    rootStorage.OpenStorage(myFilename, null, 0, IntPtr.Zero, 0, out var myRootStorageForDataFile);
                    if (myRootStorageForDataFile != null)
                    {
                        // LrdzFilename is set before the load, whatever its outcome.
                        var _myDataObj = new DataObject();
                        _myDataObj.LrdzFilename = filePath;

                        // On a failed load the object is still added to the list, but without
                        // method connection, sample type setup or event subscription.
                        if (_myDataObj.IO.LoadDataFromLrdzFile(myRootStorageForDataFile, filePath, myFilename).Succeeded())
                        {
                            if (_parent._methodObj != null)
                            { // if not, it's LC or DC.
                                _myDataObj.Quantitative.MS.ConnectDataProc(_parent._methodObj);
                                _myDataObj.Quantitative.LSS.ConnectDataProc(_parent._methodObj);
                                _myDataObj.Qualitative.MS.ConnectDataProc(_parent._methodObj);
                            }

                            // Unlike AddData, the sample type is passed as stored, so Standard is
                            // not turned into Unknown here.
                            _myDataObj.Quantitative.MS.SetSampleTypeAndLevel(_myDataObj.SampleInfoRef.SampleTypeID, _myDataObj.SampleInfoRef.Level, 0, 0);
                            _myDataObj.NotifyEvent += dataObj_NotifyEvent;
                        }

                        myDataList.Add(_myDataObj);
                    }
                }

                return myDataList;
            }

            /// <summary>
            /// Holds every archive opened by LoadDataObjectsFromLrdz, so they stay open after that
            /// method returns.
            /// </summary>
            private readonly List<ZipArchive> _zipArchives = new List<ZipArchive>();

            private IReadOnlyList<string> SortDataObjectByBatchTable(IReadOnlyList<string> fileNames, IReadOnlyList<string> batchDataList)
            {
                // File names are keyed by name without extension, using the Dictionary's default
                // comparer, which is case-sensitive. A later file with the same key overwrites the
                // earlier one.
                var filenameDic = new Dictionary<string, string>();
                foreach (var file in fileNames)
                {
                    var key = Path.GetFileNameWithoutExtension(file);
                    filenameDic[key] = file;
                }

                var myFilename = new List<string>();
                // The result follows the batch order. Batch names without a matching file are
                // dropped, and a name the batch lists twice yields that file twice. With files
                // ["B.lcd", "A.lcd"] and batch ["A.lcd", "C.lcd", "B.lcd"] the result is ["A.lcd",
                // "B.lcd"].
                foreach (var dataName in batchDataList)
                {
                    var key = Path.GetFileNameWithoutExtension(dataName);
                    if (filenameDic.TryGetValue(key, out string value))
                    {
                        myFilename.Add(value);
                    }
                }

                return myFilename;
            }

            /// <summary>
            /// メソッドファイルを読む
            /// </summary>
            /// <param name="filePath">読み込みたい、メソッドファイルのパス</param>
            /// <param name="readCalibCurveDataFile">calibCurveDataFileを読みに行くかどうか</param>
            /// <returns>成功可否</returns>
            /// <remarks>n/a</remarks>
            public IoModuleResult LoadMethod(string filePath, bool readCalibCurveDataFile = false)
            {
                return this.LoadMethod(filePath, 1, readCalibCurveDataFile);
            }

            /// <summary>
            /// Load a method file.
            /// </summary>
            /// <param name="filePath">Method file path.</param>
            /// <param name="lineNo">Select line number.</param>
            /// <param name="readCalibCurveDataFile">flag which specify whether the calibcurvedatafile is read </param>
            /// <returns>success or fail.</returns>
            /// <remarks>n/a</remarks>
            /// <changeHistory date="2023/07/11">Change the custom exception to IoModuleResult.</changeHistory>
            public IoModuleResult LoadMethod(string filePath, short lineNo, bool readCalibCurveDataFile = false)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadMethod(" + filePath + "," + readCalibCurveDataFile + ")");
                // Close is called before the extension is checked, so it runs even when the path
                // is rejected just after.
                Close(CloseProcActionKind.DataObject | CloseProcActionKind.MethodObject | CloseProcActionKind.BatchObject | CloseProcActionKind.LrdzFile);
                IoModuleResult rc = IoModuleResult.S_OK;

                try
                {
                    var ext = Path.GetExtension(filePath);
                    // The extension check ignores case, so "x.LCM" is accepted and "x.lcd" gives
                    // E_FAIL. Any exception while reading the extension also becomes E_FAIL.
                    if (string.Compare(ext, ".lcm", true) != 0 && // .lcm
                        string.Compare(ext, ".gcm", true) != 0 && // .gcm
                        string.Compare(ext, ".qgm", true) != 0)       // .qgm
                    {
                        IoModuleLogger.Error(filePath + " is not supported file.");
                        rc = IoModuleResult.E_FAIL;
                    }
                }
                catch (Exception e)
                {
                    IoModuleLogger.Error(e, "Failed to get extension of " + filePath + ".");
                    rc = IoModuleResult.E_FAIL;
                }
                if (rc.Failed())
                {
                    return rc;
                }

                // A new method object replaces the shared one before loading, so even after a
                // failed load the module holds this new object, and it gets the error code through
                // SetLastError below.
                _parent._methodObj = new MethodObject();
                rc = _parent._methodObj.IO.LoadMethod(filePath, lineNo);
                if (rc.Succeeded())
                {
                    // A load that succeeds but reports RECOVERY_FILE_NOT_FOUND still ends as
                    // E_UNSUPPORTEDFILE, and the calibration data are then not read.
                    if ((_parent._methodObj.IO.GetStatus() & (uint)MethodObject.ErrFlag.RECOVERY_FILE_NOT_FOUND) == 0)
                    {
                        if (readCalibCurveDataFile)
                        {
                            // The calibration standard data are read only on request and only when
                            // the status flag is clear. Their result replaces rc.
                            rc = LoadStandardDatasInCalibData(filePath);
                            rc.IfFailedLogError("Failed to load standard data in calib data.");
                        }
                    }
                    else
                    {
                        rc = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                    
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadMethod()=>" + rc);

                if (_parent._methodObj != null)
                {
                    // The value returned by SetLastError, not the raw load result, is what the
                    // caller receives.
                    rc = _parent._methodObj.SetLastError(rc);
                }

                return rc;
            }

            /// <summary>
            /// Load method data by root storage.
            /// </summary>
            /// <param name="rootStorage">A root storage.</param>
            /// <param name="filePath">Method file path.</param>
            /// <param name="lineNo">Select line number.</param>
            /// <returns>success or fail.</returns>
            /// <changeHistory date="2023/07/11">Change the custom exception to IoModuleResult.</changeHistory>
            public IoModuleResult LoadMethodFromRootStorage(IStorage rootStorage, string filePath, short lineNo = 1)
            {
                IoModuleLogger.Verbose($"Start: {(rootStorage, filePath, lineNo)}");

                Close(CloseProcActionKind.DataObject | CloseProcActionKind.MethodObject | CloseProcActionKind.BatchObject | CloseProcActionKind.LrdzFile);

                var methodObj = new MethodObject();
                // The method is loaded into a local first, and then becomes the shared method
                // whatever the result.
                var rc = methodObj.IO.LoadMethodFromRootStorage(rootStorage, filePath, lineNo);

                rc.IfFailedLogError($"Failed to load method from root storage. {(filePath, lineNo)}.");

                _parent._methodObj = methodObj;

                // As in LoadMethod, a successful load whose status reports RECOVERY_FILE_NOT_FOUND
                // becomes E_UNSUPPORTEDFILE.
                if (rc.Succeeded() && (_parent._methodObj.IO.GetStatus() & (uint)MethodObject.ErrFlag.RECOVERY_FILE_NOT_FOUND) != 0)
                {
                    rc = IoModuleResult.E_UNSUPPORTEDFILE;
                }

                if (_parent._methodObj != null)
                {
                    rc = _parent._methodObj.SetLastError(rc);
                }

                IoModuleLogger.Verbose($"Result: {rc}");

                return rc;
            }

            /// <summary>
            /// *.ipromファイルを読む。
            /// </summary>
            /// <param name="processingMethodFilePath">読み込み対象のファイルパス</param>
            /// <returns>処理結果</returns>
            /// <remarks>n/a</remarks>
            /// <changeHistory date="2023/07/11">Change the custom exception to IoModuleResult.</changeHistory>
            public IoModuleResult LoadProcMethod(string processingMethodFilePath)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcMethod(" + processingMethodFilePath + ")");
                Close(CloseProcActionKind.DataObject | CloseProcActionKind.MethodObject | CloseProcActionKind.BatchObject | CloseProcActionKind.LrdzFile);

                IoModuleResult rc = IoModuleResult.S_OK;

                try
                {
                    // Only ".iprom" (any case) is accepted. Another extension gives
                    // E_UNSUPPORTEDFILE, unlike LoadMethod's E_FAIL, while an exception reading
                    // the extension gives E_FAIL.
                    var ext = Path.GetExtension(processingMethodFilePath);
                    if (string.Compare(ext, ".iprom", true) != 0) // .iprom
                        rc = IoModuleResult.E_UNSUPPORTEDFILE;
                }
                catch (Exception)
                {
                    rc = IoModuleResult.E_FAIL;
                }
                if (rc.Failed())
                {
                    return rc;
                }

                // As in LoadMethod, the new object becomes the shared method before loading and
                // stays there on failure.
                _parent._methodObj = new MethodObject();
                rc = _parent._methodObj.IO.LoadProcMethod(processingMethodFilePath);

                if (rc.Succeeded() && (_parent._methodObj.IO.GetStatus() & (uint)MethodObject.ErrFlag.RECOVERY_FILE_NOT_FOUND) != 0)
                {
                    rc = IoModuleResult.E_UNSUPPORTEDFILE;
                }


                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcMethod()=>" + rc);

                if (_parent._methodObj != null)
                {
                    rc = _parent._methodObj.SetLastError(rc);
                }

                return rc;
            }

        }
    }

}
