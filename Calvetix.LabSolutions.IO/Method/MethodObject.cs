/*
 * Opens, queries, copies and saves method files stored as COM structured-storage compound files,
 * and exposes their contents through typed sub-objects. The constructor registers the
 * storage-object keys this object can request. GetLssStgObject returns the object for a key, and
 * the first time it creates the MS or LSS parameter object it fills that object from the matching
 * gum source. The load paths open or adopt a root storage and then let the MS and LSS wrappers and
 * LSSDataProc attach to it. For GCMS methods, a load fails when a group uses batch group
 * calibration but has no ISTD number. The nested IoObject, MassParamObject, LSSParamObject and
 * CommonObject call back into this object and record results through SetLastError, and the save-as
 * paths copy this method into a second MethodObject and delete the new file if saving fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Google.Protobuf;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.GummInformation;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSParameters;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassParameters;
using static Calvetix.LabSolutions.IO.Generic.CompoundFile;
using static Calvetix.LabSolutions.IO.Generic.FileKinds;
using static Calvetix.LabSolutions.IO.Generic.FileObject;
using static Calvetix.LabSolutions.IO.Generic.IoModuleResult;
using static Calvetix.LabSolutions.IO.Generic.IoModuleResultExtension;
using static Calvetix.LabSolutions.IO.Generic.Tool;

namespace Calvetix.LabSolutions.IO.Method
{
    public partial class MethodObject : FileObject, IDisposable
    {
        /// <summary>
        /// Input/Output class.
        /// </summary>
        public MethodObject.IoObject IO { get; internal set; }

        /// <summary>
        /// MS Parameters class.
        /// </summary>
        public MassParamObject MS { get; internal set; }

        /// <summary>
        /// LSS parameters class.
        /// </summary>
        public LSSParamObject LSS { get; internal set; }

        /// <summary>
        /// LSS Data Processing class.
        /// </summary>
        public LSSDataProcObject LSSDataProc { get; }

        /// <summary>
        /// Common class.
        /// </summary>
        public CommonObject Common { get; internal set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MethodObject()
        {
            CalcFuncWrapperSetting.Set();

            // Add LssStgObjDic to method object
            this._lssStgObjDic.Add(FILEPROPERTYOBJ, new LssStgObjectKey(null, true));
            // Keys are registered in families. The file property, method file property, retention
            // index, parameters, gum information and data-load-format families each start with a
            // key built as LssStgObjectKey(null, true), followed by variant keys built with the
            // default constructor. GetLssStgObject, CopyMethodParam and the wrappers later request
            // objects under these same names.
            this._lssStgObjDic.Add(LCMSFILEPROPERTYOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCMSFILEPROPERTYOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(DUMMYFILEPROPERTYOBJ, new LssStgObjectKey());

            // The method file property key is the one GetFilePropertyInterface, BeforeSaveFile and
            // CopyMethodParam use. FILEPROPERTYOBJ above is read by FilePropTag and by the
            // DummyConfig step of a copy.
            this._lssStgObjDic.Add(METHODFILEPROPERTYOBJ, new LssStgObjectKey(null, true));
            this._lssStgObjDic.Add(LCMSMETHODFILEPROPERTYOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCMSMETHODFILEPROPERTYOBJ, new LssStgObjectKey());

            // MSDATAPROCOBJ is copied with CopyObject, both by CopyMethodParam when the source has
            // a mass type and by CopyALLParam after its raw storage copy.
            this._lssStgObjDic.Add(MSDATAPROCOBJ, new LssStgObjectKey(null, true));

            // AUDITTRAILOBJ is read in LoadMethod to decide whether a read/write open must be
            // downgraded to read-only. CopyALLParam clears its contents and copies over the
            // source's flags.
            this._lssStgObjDic.Add(AUDITTRAILOBJ, new LssStgObjectKey(null, true));

            this._lssStgObjDic.Add(RETENTIONINDEXPARAMOBJ, new LssStgObjectKey(null, true));
            this._lssStgObjDic.Add(LCMSRETENTIONINDEXPARAMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCMSRETENTIONINDEXPARAMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LABSOLUTIONSGCMSRETENTIONINDEXPARAMOBJ, new LssStgObjectKey());

            // MSPARAMETERSOBJ is the key that GetLssStgObject fills from the gum-information
            // object's serialized mass parameters when the object is first created.
            this._lssStgObjDic.Add(MSPARAMETERSOBJ, new LssStgObjectKey(null, true));
            this._lssStgObjDic.Add(TLMPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(QLMPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(QTFLPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCMSPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LABSOLUTIONSGCMSPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LCMSCOMPACTPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LABSOLUTIONSGCMSNTPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(DUMMYPARAMETERSOBJ, new LssStgObjectKey());

            // GUMMINFORMATIONOBJ is the source of the serialized mass parameters used to fill a
            // newly created MS parameters object.
            this._lssStgObjDic.Add(GUMMINFORMATIONOBJ, new LssStgObjectKey(null, true));
            this._lssStgObjDic.Add(TLMGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(QLMGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(QTFLGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(TLM8080GUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCMSGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(DUMMYGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LABSOLUTIONSGCMSGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LCMSCOMPACTGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LABSOLUTIONSGCMSNTGUMOBJ, new LssStgObjectKey());


            // MSDATALOADFORMATOBJ supplies the chromatogram table and spectrum format readers.
            // CopyMethodParam copies its storage only when the source has a mass type.
            this._lssStgObjDic.Add(MSDATALOADFORMATOBJ, new LssStgObjectKey(null, true));
            this._lssStgObjDic.Add(LCMSDATALOADFORMATOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCMSDATALOADFORMATOBJ, new LssStgObjectKey());

            // LSSDATALOADFORMATOBJ holds the delay time read by GetDelayTime and written by
            // SetDelayTime.
            this._lssStgObjDic.Add(LSSDATALOADFORMATOBJ, new LssStgObjectKey(null, true));

            // The LSS gum, LC/GC parameter and LSS parameter keys below have no (null, true) head
            // key. LSSGUMOBJ supplies the CONFIG and METHOD streams that fill a newly created
            // LSSPARAMETERSOBJ.
            this._lssStgObjDic.Add(LSSGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LCGUMOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCGUMOBJ, new LssStgObjectKey());

            this._lssStgObjDic.Add(LCPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(GCPARAMETERSOBJ, new LssStgObjectKey());

            this._lssStgObjDic.Add(LSSPARAMETERSOBJ, new LssStgObjectKey());
            this._lssStgObjDic.Add(LSSDUMMYPARAMETERSOBJ, new LssStgObjectKey());

            // LSSDATAPROCOBJ is registered here and bound a few lines below to the LSSDataProc
            // instance the property exposes.
            this._lssStgObjDic.Add(LSSDATAPROCOBJ, new LssStgObjectKey(null, true));

            // Set instance
            this.IO = new MethodObject.IoObject(this);
            // The wrappers get this object and call back into it. They are created before any load
            // because LoadMethod, LoadProcMethod and Close call the MS and LSS OnLoadData and
            // OnCloseData methods.
            this.MS = new MassParamObject(this);
            this.LSS = new LSSParamObject(this);
            this.Common = new CommonObject(this);

            // entity of LSSDataProcobject
            this.LSSDataProc = new LSSDataProcObject();//no need AddRef to _lssStgObjDic
            // The key entry is bound directly to the LSSDataProc instance, so this key refers to
            // the same object as the read-only LSSDataProc property.
            this._lssStgObjDic[LSSDATAPROCOBJ].LssStgObj = this.LSSDataProc;

            // An empty FileName marks an object with no file attached. Close sets the same value.
            this.FileName = "";
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~MethodObject()
        {
            // Runs Close if the object is collected. Close resets the wrappers and fields, and
            // releases storage objects only when a root storage is still open.
            this.Close();
        }

        /// <summary>
        /// Disposer.
        /// </summary>
        public void Dispose()
        {
            // Dispose goes through IO.Close, which logs and then calls Close, so disposal and
            // finalization end in the same Close logic.
            this.IO.Close();
        }

        /// <summary>
        /// Loads a method.
        /// </summary>
        /// <param name="filePath">File path of a method.</param>
        /// <returns>Returns an instance of SetOfMethodDataObject class.</returns>
        internal IoModuleResult LoadMethod(string filePath)
        {
            return LoadMethod(filePath, 1);
        }

        /// <summary>
        /// Loads a method.
        /// </summary>
        /// <param name="filePath">File path of a method.</param>
        /// <returns>Returns an instance of SetOfMethodDataObject class.</returns>
        internal IoModuleResult LoadMethod(string filePath, short lineNo)
        {
            // Any previously loaded file is closed before validation, so a call with a bad lineNo
            // still leaves the object with nothing loaded.
            this.Close();

            IoModuleResult result = IoModuleResult.S_OK;

            // The line number is checked before the file is touched. An invalid value returns
            // E_INVALIDARG with no further cleanup.
            result = ValidateLineNo(lineNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            // A missing file is logged and sets E_CANNOTOPENFILE. The steps below are then
            // skipped, and control reaches the failure cleanup at the end.
            if (!File.Exists(filePath))
            {
                IoModuleLogger.Error("File dose not exist: " + filePath);
                result = IoModuleResult.E_CANNOTOPENFILE;
            }
            if (Tool.Succeeded(result))
            {
                // IsStorageFile returning 0 means the path is a compound file; GetLineCount logs
                // any other value as not a compound file. Other files give E_UNSUPPORTEDFILE.
                if (CompoundFile.IsStorageFile(filePath) == 0)
                {
                    // Open as read/write.
                    result = this.OpenRootStorage(filePath, false);

                    // The file is first opened read/write. When audit-trail read-only mode is on
                    // and the file's audit-trail object has logging set, that open is closed and
                    // the result is forced to E_CANNOTOPENFILE, so the read-only retry below is
                    // what opens the file.
                    if (Tool.Succeeded(result) && GetHelper.IsReadOnlyForAuditTrail())
                    {
                        // The file kind is recorded before the audit-trail object is requested, so
                        // that lookup runs with the kind of the file just opened.
                        this._fileKind = Tool.GetFileKind(filePath);
                        AuditTrailObject auditTrailObj =
                            (AuditTrailObject)GetLssStgObject(FileObject.AUDITTRAILOBJ);
                        if (auditTrailObj != null && auditTrailObj.IsAuditTrailLog)
                        {
                            this.Close();
                            result = IoModuleResult.E_CANNOTOPENFILE;
                        }
                    }

                    // This block runs both when the read/write open itself failed and when the
                    // audit-trail rule above forced a failure. In both cases it tries a read-only
                    // open.
                    if (Tool.Failed(result))
                    {
                        // Open as Read Only.
                        result = this.OpenRootStorage(filePath, true);
                        if (Tool.Succeeded(result))
                        {
                            // _isReadOnly is set only when the read-only fallback succeeds. Close
                            // clears it again.
                            this._isReadOnly = true;
                        }
                    }

                    if (Tool.Succeeded(result))
                    {
                        // With the root storage open, FileName and the file kind are set first.
                        // The MS and LSS wrappers then resolve their Parameters objects, and
                        // LSSDataProc attaches to the requested line, in that order.
                        this.FileName = filePath;
                        this._fileKind = Tool.GetFileKind(filePath);

                        this.MS.OnLoadData(this);
                        this.LSS.OnLoadData(this);
                        this.LSSDataProc.ConnectFileObj(this, lineNo);
                    }
                }
                else
                {
                    result = IoModuleResult.E_UNSUPPORTEDFILE;
                }
            }

            if (Tool.Succeeded(result))
            {
                // A file that opened correctly can still be rejected here. For a GCMS method,
                // CheckSupportedGCMSsolutionMethod returns an error when a batch-calibrated group
                // calculated by the group method has no ISTD number.
                result = this.CheckSupportedGCMSsolutionMethod();
            }

            if (Tool.Failed(result))
            {
                // Close clears FileName, so it is set again afterwards. After a failed load,
                // FileName still names the path that was tried, while the storages are released.
                this.Close();
                this.FileName = filePath;
            }

            return result;
        }

        /// <summary>
        /// Loads a method from root storage.
        /// </summary>
        /// <param name="rootStorage">IStroage interface.</param>
        /// <param name="filePath">File path of a method.</param>
        /// <param name="lineNo">Line No.. It must be 1 or 2. </param>
        /// <returns>Returns an instance of IoModuleResult class.</returns>
        private IoModuleResult LoadMethodFromRootStorage(IStorage rootStorage, string filePath, short lineNo)
        {
            // Unlike LoadMethod, the line number is checked before Close. An invalid lineNo
            // therefore returns E_INVALIDARG and leaves the currently loaded method in place.
            IoModuleResult result = ValidateLineNo(lineNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            // The previous file is closed before the caller's storage is adopted, so objects read
            // from the old root are released first.
            this.Close();

            this.FileName = filePath;
            this._fileKind = Tool.GetFileKind(filePath);
            // The caller's storage becomes the root instead of a file being opened. It is treated
            // as read-only, and the open-storage counter is raised for it.
            this._rootStorage = rootStorage;
            this._isReadOnly = true;
            this._openedStorageCountInFileObject++;

            // Same attach order as LoadMethod: the MS wrapper, then the LSS wrapper, then
            // LSSDataProc for the requested line.
            this.MS.OnLoadData(this);
            this.LSS.OnLoadData(this);
            this.LSSDataProc.ConnectFileObj(this, lineNo);


            // result can only be S_OK here, because only the lineNo check assigned it, so the GCMS
            // check runs on every adopted storage.
            if (Tool.Succeeded(result))
            {
                result = this.CheckSupportedGCMSsolutionMethod();
            }

            if (Tool.Failed(result))
            {
                // On failure the adopted storage goes through Close, and FileName is left empty,
                // unlike the failure path of LoadMethod.
                this.Close();
            }

            return result;
        }

        private static IoModuleResult ValidateLineNo(short lineNo)
        {
            // Only line numbers 1 and 2 are accepted. For example, 0 or 3 is logged and yields
            // E_INVALIDARG.
            if (lineNo is 1 or 2)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleLogger.Error($"Invalid {nameof(lineNo)}:{lineNo}");
            return IoModuleResult.E_INVALIDARG;
        }

        /// <summary>
        /// Loads a processing method.
        /// </summary>
        /// <param name="processingMethodFilePath">File path of a processing method.</param>
        /// <returns>Returns an instance of IoModuleResult class.</returns>
        internal IoModuleResult LoadProcMethod(string processingMethodFilePath)
        {
            // Processing methods are opened read-only without a read/write attempt, and
            // LSSDataProc attaches without a line number. Unlike LoadMethod, no missing-file error
            // is logged and no GCMS check runs.
            this.Close();

            IoModuleResult result = IoModuleResult.S_OK;

            if (!File.Exists(processingMethodFilePath))
            {
                result = IoModuleResult.E_CANNOTOPENFILE;
            }
            if (Tool.Succeeded(result))
            {

                // The same compound-file test as LoadMethod: 0 means compound, and any other value
                // gives E_UNSUPPORTEDFILE.
                if (CompoundFile.IsStorageFile(processingMethodFilePath) == 0)
                {
                    // Open as read only.
                    result = this.OpenRootStorage(processingMethodFilePath, true);

                    if (Tool.Succeeded(result))
                    {
                        this._isReadOnly = true;
                    }
                    if (Tool.Succeeded(result))
                    {
                        this.FileName = processingMethodFilePath;
                        this._fileKind = Tool.GetFileKind(processingMethodFilePath);

                        this.MS.OnLoadData(this);
                        this.LSS.OnLoadData(this);
                        this.LSSDataProc.ConnectFileObj(this);
                    }
                }
                else
                {
                    result = IoModuleResult.E_UNSUPPORTEDFILE;
                }
            }

            // As in LoadMethod, FileName is set again after the cleanup so it names the file that
            // failed to load.
            if (Tool.Failed(result))
            {
                this.Close();
                this.FileName = processingMethodFilePath;
            }

            return result;
        }

        /// <summary>
        /// Closes a data.
        /// </summary>
        internal void Close()
        {
            // Close runs at the start of LoadMethod, LoadMethodFromRootStorage and LoadProcMethod,
            // so it must handle an object with nothing open. FileName, the wrappers and the flags
            // are reset unconditionally; storage objects are released only when a root storage
            // exists.
            this.FileName = "";

            this.MS.OnCloseData();
            this.LSS.OnCloseData();

            this._otherMassType = WrapperMassType.Unknown;
            if (this._rootStorage != null)
            {
                // Objects taken from the root are released before the root itself is closed.
                this.ReleaseAllObject();
                this.CloseRootStorage();
            }

            this._isReadOnly = false;
        }

        /// <summary>
        /// GetLssStgObject.
        /// </summary>
        /// <param name="className">class name</param>
        /// <returns>return result. (S_OK:succeded,E_FAIL:failed)</returns>
        internal override LssStgObject GetLssStgObject(string className)
        {
            bool newCreate = false;
            // The base lookup reports through newCreate whether this call created the object. Only
            // newly created MS and LSS parameter objects are filled below; existing objects are
            // returned as they are.
            LssStgObject lssStgObj = base.GetLssStgObject(className, ref newCreate);

            if (newCreate)
            {
                if (MSPARAMETERSOBJ == className)
                {
                    // A new MS parameters object is filled from the mass parameters serialized by
                    // the gum-information object. A null byte array leaves ret at E_FAIL, and any
                    // failure makes the caller receive null rather than an unfilled object.
                    IoModuleResult ret = IoModuleResult.E_FAIL;
                    //Copy the parameters from the ParameterObj
                    byte[] streamdata =
                        ((GummInformationObject)base.GetLssStgObject(GUMMINFORMATIONOBJ)).SerializeMassParameters();
                    if (streamdata != null)
                    {
                        ret = ((MassParametersObject)lssStgObj).DeserializeMassParameters(streamdata);
                    }
                    if (Tool.Failed(ret))
                    {
                        lssStgObj = null;
                    }
                }
                else if (LSSPARAMETERSOBJ == className)
                {
                    // A new LSS parameters object needs both the CONFIG and the METHOD stream of
                    // the LSS gum object. If either stream is null, or setting the config fails
                    // (the method set is then skipped), the caller receives null.
                    IoModuleResult ret = IoModuleResult.E_FAIL;
                    //Copy the parameters from the LSSParameterObj
                    //Has some mismatch.
                    LSSGumObject lssGumObj = (LSSGumObject)base.GetLssStgObject(LSSGUMOBJ);
                    byte[] streamdataConfig =
                        lssGumObj.ReadStreamData(LSSGumObject.PARAMETER_TYPE.CONFIG);
                    byte[] streamdataMethod =
                        lssGumObj.ReadStreamData(LSSGumObject.PARAMETER_TYPE.METHOD);
                    if (streamdataConfig != null && streamdataMethod != null)
                    {
                        LSSParametersObject parametersObj = (LSSParametersObject)lssStgObj;
                        ret = parametersObj.SetConfigStreamData(streamdataConfig);
                        if (!Tool.Failed(ret))
                        {
                            ret = parametersObj.SetMethodStreamData(streamdataMethod);
                        }
                    }
                    if (Tool.Failed(ret))
                    {
                        lssStgObj = null;
                    }
                }
            }

            // For keys other than the two parameter objects, or for objects that already existed,
            // the base result is returned unchanged, null included.
            return lssStgObj;
        }

        /// <summary>
        /// GetFilePropertyInterface.
        /// </summary>
        /// <returns>return result. (S_OK:succeded,E_FAIL:failed)</returns>
        internal override IFileProperty GetFilePropertyInterface()
        {
            // Reads the method file property object, not FILEPROPERTYOBJ, and returns null when
            // that object cannot be obtained.
            MethodFilePropertyObject filePropertyObj =
                (MethodFilePropertyObject)this.GetLssStgObject(FileObject.METHODFILEPROPERTYOBJ);
            if (filePropertyObj == null)
            {
                return null;
            }

            return filePropertyObj.GetFilePropertyInterface();
        }

        /// <summary>
        /// Cache for FilePropTag. Close does not reset it, so the first value read stays in use for
        /// the lifetime of this object.
        /// </summary>
        private FilePropTagObject _filePropTagObj;

        /// <summary>
        /// Returns a FilePropTagObject class.
        /// Supported in version 2.04 or later.
        /// </summary>
        public FilePropTagObject FilePropTag
        {
            get
            {
                IoModuleLogger.Verbose("Info:(Property)MethodObject.FilePropTag");
                // When FILEPROPERTYOBJ is unavailable, an empty FilePropTagObject is cached
                // instead, so the property does not return null.
                if (this._filePropTagObj == null)
                {
                    FilePropertyObject filePropertyObj = (FilePropertyObject)this.GetLssStgObject(FileObject.FILEPROPERTYOBJ);
                    if (filePropertyObj != null)
                    {
                        this._filePropTagObj = filePropertyObj.GetFilePropTag();
                    }
                    else
                    {
                        this._filePropTagObj = new FilePropTagObject();
                    }
                }

                IoModuleLogger.Verbose("Info:(Property)MethodObject.FilePropTag=>" + this._filePropTagObj);
                return this._filePropTagObj;
            }
        }

        /// <summary>
        /// Last table read by GetChromatogramTable. It is returned unchanged when the load-format
        /// object is unavailable, and is null if no table has been read yet.
        /// </summary>
        private ChromatogramTableObject _chromatogramTableObj;

        /// <summary>
        /// Get Chromatogram Table Settings Param.
        /// Supported in version 2.04 or later.
        /// </summary>
        /// <returns>Returns an ChromatogramTableObject object.</returns>
        public ChromatogramTableObject GetChromatogramTable()
        {
            IoModuleLogger.Verbose("Info:(Method)MethodObject.GetChromatogramTable");

            MassDataLoadFormatObject loadObj =
                (MassDataLoadFormatObject)this.GetLssStgObject(FileObject.MSDATALOADFORMATOBJ);

            if (loadObj != null)
            {
                // Every successful lookup replaces the cached table with a fresh read from the MS
                // data-load-format object.
                this._chromatogramTableObj = loadObj.GetChromatogramTable();
            }

            IoModuleLogger.Verbose("Info:(Method)MethodObject.GetChromatogramTable=>" + this._chromatogramTableObj);
            return this._chromatogramTableObj;
        }

        /// <summary>
        /// Last spectrum format read by GetSpcForm, kept for the same fallback as the chromatogram
        /// table cache.
        /// </summary>
        private MassSpcForm _spectrumFormatObj;

        /// <summary>
        /// Gets the mass spectrum format parameter.
        /// TLM, QLM, QTFL and GC/MS method supported.
        /// Supported in version 3.03 or later.
        /// Supported in version 3.51 or later(QTFL only)
        /// </summary>
        /// <param name="spcForm">Output mass spectrum format parameter.</param>
        /// <returns>Result of method.</returns>
        public IoModuleResult GetSpcForm(out MassSpcForm spcForm)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            IoModuleLogger.Verbose("Info:(Method)MethodObject.GetSpcForm");

            MassDataLoadFormatObject loadObj =
                (MassDataLoadFormatObject)this.GetLssStgObject(FileObject.MSDATALOADFORMATOBJ);

            // When MSDATALOADFORMATOBJ is unavailable, result stays S_OK and spcForm receives the
            // previously cached value, or null if none was read.
            if (loadObj != null)
            {
                result = loadObj.GetSpcForm(out this._spectrumFormatObj);
            }

            IoModuleLogger.Verbose("Info:(Method)MethodObject.GetSpectrumFormat=>" + this._spectrumFormatObj);
            spcForm = this._spectrumFormatObj;

            return result;
        }

        /// <summary>
        /// BeforeSaveFile
        /// </summary>
        /// <param name="auditTrailList">List of AuditTrailContents</param>
        /// <param name="sameAsLoad">SaveAs Or SaveFile</param>
        /// <returns>return result. (S_OK:succeded,E_FAIL:failed)</returns>
        internal override IoModuleResult BeforeSaveFile(List<AuditTrailContents> auditTrailList, bool sameAsLoad)
        {
            // The base hook runs first, and its result gates every update-ID step below.
            // Categories are gathered into a set so that each ID is renewed once per save, however
            // many audit entries share a category.
            IoModuleResult result = base.BeforeSaveFile(auditTrailList, sameAsLoad);

            var category = new HashSet<AuditTrailContents.Categoy>();
            foreach (AuditTrailContents auditTrail in auditTrailList)
            {
                category.Add(auditTrail.CategoryID);
            }

            MethodFilePropertyObject methodFilePropertyObj =
                (MethodFilePropertyObject)this.GetLssStgObject(FileObject.METHODFILEPROPERTYOBJ);
            // Example: entries with ANALYSIS_PARAMETERS and CALIBRATION_CURVE renew the analysis
            // and calibration-curve IDs and leave the instrument ID unchanged.
            // MASS_SPECTRAL_PARAMETERS also renews the analysis ID. Each step runs only if the
            // earlier ones succeeded, and an empty audit list renews nothing.
            if (category.Count > 0)
            {
                if (Tool.Succeeded(result) &&
                    category.Contains(AuditTrailContents.Categoy.INSTRUMENTAL_PARAMETERS))
                {
                    result = methodFilePropertyObj.NewGuidInstumentParamUpdateID();
                }

                if (Tool.Succeeded(result) &&
                    (category.Contains(AuditTrailContents.Categoy.ANALYSIS_PARAMETERS) ||
                     category.Contains(AuditTrailContents.Categoy.MASS_SPECTRAL_PARAMETERS)))
                {
                    result = methodFilePropertyObj.NewGuidAnalysisParamUpdateID();
                }

                if (Tool.Succeeded(result) &&
                    category.Contains(AuditTrailContents.Categoy.CALIBRATION_CURVE))
                {
                    result = methodFilePropertyObj.NewGuidCalCurveParamUpdateID();
                }
            }

            return result;
        }

        /// <summary>
        ///  Method for acquiring the delay time.
        ///  Supported in version 3.00 or later.
        /// </summary>
        /// <returns>Returns the LssDelayTime object.</returns>
        public LssDelayTime GetDelayTime()
        {
            // Returns a clone, so changing the returned delay time does not change the stored one.
            // SetDelayTime writes a value back.
            LSSDataLoadFormatObject loadObj =
                (LSSDataLoadFormatObject)this.GetLssStgObject(FileObject.LSSDATALOADFORMATOBJ);

            return loadObj.GetDelayTimeRef().Clone();
        }

        /// <summary>
        /// Method for setting the delay time.
        /// This is a classification method for parameters.
        /// The LSSDataLoadFormatObject is internal.
        /// Supported in version 3.02 or later.
        /// </summary>
        /// <param name="delayTime">Input delayTime.</param>
        /// <returns> Returns an instance of IoModuleResult class.</returns>
        public IoModuleResult SetDelayTime(LssDelayTime delayTime)
        {
            // Forwards to the LSS data-load-format object, which holds the stored delay time that
            // GetDelayTime clones.
            LSSDataLoadFormatObject loadObj =
                (LSSDataLoadFormatObject)this.GetLssStgObject(FileObject.LSSDATALOADFORMATOBJ);

            return loadObj.SetDelayTime(delayTime);
        }

        /// <summary>
        /// Method to copy all methods.
        /// </summary>
        /// <param name="fileObj">Source data.</param>
        /// <returns>Returns an instance of IoModuleResult class.</returns>
        internal IoModuleResult CopyMethodParam(FileObject fileObj)
        {
            // Each entry maps a storage-object key to a copy mode: true copies the object through
            // CopyObject, and false copies its whole storage from the source file. The MS
            // data-processing and MS data-load-format entries are added only when the source file
            // has a mass type other than None.
            var saveObjects = new Dictionary<string, bool>
            {
                { METHODFILEPROPERTYOBJ , false},
                { AUDITTRAILOBJ , true}
            };

            if (!fileObj.GetMassType().Equals(MassType.None))
            {
                saveObjects.Add(MSDATAPROCOBJ, true);
            }

            saveObjects.Add(GUMMINFORMATIONOBJ, false);

            if (!fileObj.GetMassType().Equals(MassType.None))
            {
                saveObjects.Add(MSDATALOADFORMATOBJ, false);
            }

            saveObjects.Add(LSSDATALOADFORMATOBJ, false);

            // First pass: for each source object that has a storage name, the sub-storage of that
            // name is created in this file and closed at once, so every target storage exists
            // before any object is copied.
            foreach (var v in saveObjects)
            {
                var srcobj = fileObj.GetLssStgObject(v.Key);
                if (srcobj != null)
                {
                    string storageNameInDataFile = srcobj.GetStorageName();
                    if (!string.IsNullOrEmpty(storageNameInDataFile))
                    {
                        IStorage stgWriteParent = GetStorage(storageNameInDataFile, true);//サブストレージに書き込む
                        CloseStorage(stgWriteParent);
                    }
                }
            }

            IoModuleResult result1 = IoModuleResult.S_OK;
            // Second pass. It stops at the first destination object that cannot be obtained
            // (E_FAIL) or the first failed copy. Keys missing from the source are skipped.
            foreach (var v in saveObjects)
            {
                var srcobj = fileObj.GetLssStgObject(v.Key);
                if (srcobj != null)
                {
                    var dstobj = this.GetLssStgObject(v.Key);
                    if (dstobj == null)
                    {
                        result1 = IoModuleResult.E_FAIL;
                        break;
                    }
                    if (v.Value)
                    {
                        result1 = dstobj.CopyObject(srcobj, false, true);
                    }
                    else
                    {
                        string storageNameInDataFile = srcobj.GetStorageName();
                        // A source object with no storage name is accepted only for the method
                        // file property, whose data sits in a root stream; that stream is copied
                        // through SetFilePropertyStream. The key is compared case-insensitively,
                        // and any other key without a storage name fails.
                        if (string.IsNullOrEmpty(storageNameInDataFile))
                        {
                            //Declare Property stream is root stream (Friend structure)
                            if (string.Compare(v.Key, FileObject.METHODFILEPROPERTYOBJ, true) == 0)
                            {
                                result1 = ((MethodFilePropertyObject)dstobj).SetFilePropertyStream((MethodFilePropertyObject)srcobj, true);
                            }
                            else
                            {
                                result1 = IoModuleResult.E_FAIL;
                            }
                        }
                        else
                        {
                            // Opens the destination sub-storage created in the first pass, lets
                            // the source object copy its storage into it, then closes it.
                            IStorage stgReadParent = GetStorage(storageNameInDataFile, true);//サブストレージをコピー

                            result1 = srcobj.CopyStorage(stgReadParent);
                            CloseStorage(stgReadParent);
                        }

                    }
                    if (Tool.Failed(result1))
                    {
                        break;
                    }
                }
            }

            // A failure in the object copies returns before the DummyConfig step and before the
            // root entries are copied.
            if (Tool.Failed(result1))
            {
                return result1;
            }

            // The source file's DummyConfig tag is written into this method's file property when
            // it is nonzero. A value of 0, or a missing property, tag or interface object, leaves
            // the method unchanged.
            FilePropertyObject filePropertyObj = (FilePropertyObject)fileObj.GetLssStgObject(FileObject.FILEPROPERTYOBJ);
            uint dummyConfig = 0;

            if (filePropertyObj != null)
            {

                FilePropTagObject filePropTagObj = filePropertyObj.GetFilePropTag();

                if (filePropTagObj != null)
                {
                    dummyConfig = filePropTagObj.DummyConfig;
                }
            }

            if (dummyConfig != 0)
            {
                // MethodFilePropertyObjの取得
                MethodFilePropertyObject methodFilePropertyObj = (MethodFilePropertyObject)this.GetLssStgObject(FileObject.METHODFILEPROPERTYOBJ);

                if (methodFilePropertyObj != null)
                {
                    IFileProperty filePropertyInterface = methodFilePropertyObj.GetFilePropertyInterface();

                    if (filePropertyInterface != null)
                    {
                        // ファイルにDummyConfig情報をセットする
                        filePropertyInterface.SetDummyConfig(dummyConfig);
                    }
                }
            }

            // Copy root entries
            result1 = DirectCopyMethod(fileObj);
            // The result of the root-entry copy becomes the overall result, because every earlier
            // step has already succeeded.
            return result1;
        }

        /// <summary>
        /// ルートディレクトリのストリームとサブストレージをコピーする
        /// </summary>
        /// <param name="fileObj">コピー元</param>
        /// <returns>IoModuleResult.S_OK:成功、IoModuleResult.E_FAIL:失敗</returns>
        private IoModuleResult DirectCopyMethod(FileObject fileObj)
        {
            // Each entry pairs a name in the data file with the name used in the method file; for
            // example "LSS SST" is copied as "LSS SST-1". IsStorage false marks a single stream,
            // and true marks a whole sub-storage.
            var copyStrageInfos = new List<CopyStrageInfo>();

            copyStrageInfos.Add(new CopyStrageInfo()
            {
                StrageNameInDataFile = "Method File Extended Info",
                StrageNameInMethodFile = "Extended Information",
                IsStorage = false
            });

            copyStrageInfos.Add(new CopyStrageInfo()
            {
                StrageNameInDataFile = "LSS QAQC Processing",
                StrageNameInMethodFile = "LSS QAQC Processing-1",
                IsStorage = true
            });

            copyStrageInfos.Add(new CopyStrageInfo()
            {
                StrageNameInDataFile = "LSS SST",
                StrageNameInMethodFile = "LSS SST-1",
                IsStorage = true
            });

            copyStrageInfos.Add(new CopyStrageInfo()
            {
                StrageNameInDataFile = "LSS Data Processing",
                StrageNameInMethodFile = "LSS Data Processing-1",
                IsStorage = true
            });

            copyStrageInfos.Add(new CopyStrageInfo()
            {
                StrageNameInDataFile = "LSSExtStgObj Param",
                StrageNameInMethodFile = "LSSExtStgObj Param",
                IsStorage = true
            });

            //AIPeakIntegrationStgInfos
            copyStrageInfos.Add(new CopyStrageInfo()
            {
                StrageNameInDataFile = "ICFObjectData",
                StrageNameInMethodFile = "ICFObjectData",
                IsStorage = true
            });


            IoModuleResult result = IoModuleResult.S_OK;

            // A source that does not exist is skipped without error, so a data file lacking some
            // of these entries still has the rest copied. A target that cannot be created ends the
            // loop with E_FAIL after the source is closed.
            foreach (var copyStrageInfo in copyStrageInfos)
            {
                if (!copyStrageInfo.IsStorage)
                {
                    var dataStreamSrc = CompoundFile.OpenStream(fileObj.RootStorage, copyStrageInfo.StrageNameInDataFile);
                    if (dataStreamSrc != null)
                    {
                        var methodStream = CompoundFile.OpenWriteStream(this.RootStorage, copyStrageInfo.StrageNameInMethodFile);

                        if (methodStream == null)
                        {
                            CompoundFile.CloseStream(dataStreamSrc);
                            dataStreamSrc = null;
                            result = IoModuleResult.E_FAIL;
                            break;
                        }

                        // Stream entries are copied byte for byte under their method-file name. A
                        // failed copy ends the loop with that result.
                        result = CompoundFile.StreamCopyTo(dataStreamSrc, methodStream);

                        if (Tool.Failed(result))
                        {
                            break;
                        }

                        CompoundFile.CloseStream(dataStreamSrc);
                        CompoundFile.CloseStream(methodStream);
                        dataStreamSrc = null;
                        methodStream = null;
                    }
                    continue;
                }

                // Sub-storage entries open the source child storage and continue with the next
                // entry when it is absent.
                IStorage subStrageSrc = CompoundFile.OpenChildStorage(fileObj.RootStorage, copyStrageInfo.StrageNameInDataFile);

                if (subStrageSrc == null)
                {
                    continue;
                }

                var subStrage = CompoundFile.CreateSubStorage(RootStorage, copyStrageInfo.StrageNameInMethodFile);

                if (subStrage == null)
                {
                    CompoundFile.CloseStorage(subStrageSrc);
                    subStrageSrc = null;
                    result = IoModuleResult.E_FAIL;
                    break;
                }


                // The new sub-storage is committed only when CopyTo succeeded. Both storages are
                // closed either way before a failure ends the loop.
                result = CompoundFile.CopyTo(subStrageSrc, subStrage);

                if (Tool.Succeeded(result))
                {
                    CompoundFile.CommitStorage(subStrage);
                }

                CompoundFile.CloseStorage(subStrageSrc);
                CompoundFile.CloseStorage(subStrage);
                subStrageSrc = null;
                subStrage = null;

                if (Tool.Failed(result))
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// メソッドファイルを保存する(データロードファイルを使わない実装に設計変更したもの)
        ///  SaveAsのみ Updated in version 6.14.1 for LabSolutions MS 3.51
        /// </summary>
        /// <param name="methodFilePath">メソッドファイルのパス</param>
        /// <returns>入力パラメータ異常 / IoModuleResult.S_OK:成功 / IoModuleResult.E_FAIL:失敗</returns>
        protected override IoModuleResult SaveAsFilewoSaveData(string methodFilePath)
        {
            // Rejects an empty path, and any path whose file kind is not Method, before touching
            // the disk.
            if (string.IsNullOrEmpty(methodFilePath))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (FileKinds.Method != Tool.GetFileKind(methodFilePath))
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            /// 最初にファイルオブジェクトを作成(中で先に消すこと)
            MethodObject methodObject = new MethodObject();

            /// メソッドファイルを新規ファイルに指定する。
            result = methodObject.OpenNewFile(methodFilePath);
            // The copy is built in a separate MethodObject opened on the new path. If OpenNewFile
            // fails, nothing else is done and its error is returned as it is.
            if (Tool.Failed(result))
            {
                return result;
            }

            /// メソッドファイルのパラメータをコピーする
            result = methodObject.CopyALLParam(this);

            // The new file is saved only after the copy succeeded. SaveFile(false, true) is the
            // same call IO.LikeSaveAsMethod makes, while IO.SaveMethod passes (true, false).
            if (Tool.Succeeded(result))
            {
                result = methodObject.SaveFile(false, true);
            }

            // The temporary object is closed whenever the target file exists, and the file is
            // deleted if the copy or the save failed, so a failed save-as does not leave the new
            // file on disk.
            if (File.Exists(methodFilePath))
            {
                methodObject.IO.Close();
                methodObject = null;

                // 失敗した場合はファイルを消す
                if (Tool.Failed(result))
                {
                    File.Delete(methodFilePath);
                }
            }

            return result;
        }

        /// <summary>
        /// プロセシングメソッドファイルを保存する
        /// SaveAsのみ　追加一覧6.0 6.1
        /// </summary>
        /// <param name="processingMethodFilePath">プロセシングメソッドファイルのパス</param>
        /// <returns>入力パラメータ異常 / IoModuleResult.S_OK:成功 / IoModuleResult.E_FAIL:失敗</returns>
        protected IoModuleResult SaveAsProcMethodwoSaveData(string processingMethodFilePath)
        {
            // Same flow as SaveAsFilewoSaveData, except that the target must have the ProcMethod
            // file kind and the copy's calibration curves are cleared before saving.
            if (string.IsNullOrEmpty(processingMethodFilePath))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (FileKinds.ProcMethod != Tool.GetFileKind(processingMethodFilePath))
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            /// 最初にファイルオブジェクトを作成(中で先に消すこと)
            MethodObject methodObject = new MethodObject();

            /// メソッドファイルを新規ファイルに指定する。
            result = methodObject.OpenNewFile(processingMethodFilePath);
            // An OpenNewFile failure returns at once; nothing has been written at that point.
            if (Tool.Failed(result))
            {
                return result;
            }

            /// メソッドファイルのパラメータをコピーする
            result = methodObject.CopyALLParam(this);

            /// 検量線テーブルはコピーしない
            if (Tool.Succeeded(result))
            {
                // ClearCalcurve acts on the new object's MS data-processing object, so the source
                // method keeps its curves.
                result = ((MassDataProcObject)(methodObject.GetLssStgObject(FileObject.MSDATAPROCOBJ)))
                    .ClearCalcurve(-1);//-1:全componentID
            }

            /// ファイルオブジェクトを保存する(プロセシングファイルになる)
            if (Tool.Succeeded(result))
            {
                result = methodObject.SaveFile(false, true);
            }

            // Same cleanup as the method save-as: the temporary object is closed, and the file is
            // removed on failure.
            if (File.Exists(processingMethodFilePath))
            {
                methodObject.IO.Close();
                methodObject = null;

                // 失敗した場合はファイルを消す
                if (Tool.Failed(result))
                {
                    File.Delete(processingMethodFilePath);
                }
            }

            return result;
        }

        /// <summary>
        /// ALLパラメータのコピー
        /// </summary>
        /// <param name="fileObj">コピー元</param>
        /// <returns>S_OK/E_FAIL</returns>
        internal IoModuleResult CopyALLParam(FileObject fileObj)
        {
            IoModuleResult result;

            // A null source gives E_INVALIDARG. A missing root on either side gives E_FAIL, so
            // this object must already have a file opened, as OpenNewFile provides in the save-as
            // paths.
            if (fileObj == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IStorage rootFileObj = fileObj.RootStorage;

            if (this._rootStorage == null || rootFileObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // The whole source root is copied first and saved with SaveRoot. The later steps
            // adjust that raw copy.
            result = CompoundFile.CopyTo(rootFileObj, this._rootStorage);

            //保存
            if (Tool.Succeeded(result))
            {
                result = SaveRoot();
            }

            if (Tool.Succeeded(result))
            {
                // The copied audit-trail contents are cleared, and the source's audit-trail log
                // and input-reason flags are carried over. The flags are set even if clearing
                // failed, but that failure is still returned.
                AuditTrailObject auditTrailObj = (AuditTrailObject)this.GetLssStgObject(FileObject.AUDITTRAILOBJ);
                if (auditTrailObj != null)
                {
                    result = auditTrailObj.ClearAuditTrailContents();
                    auditTrailObj.IsAuditTrailLog = fileObj.IsAuditTrailLog;
                    auditTrailObj.IsInputReason = fileObj.IsInputReason;
                }
            }

            if (Tool.Failed(result))
            {
                return result;
            }

            /// コピー対象とするstorage名
            List<string> saveObj = new List<string>();
            // MSDATAPROCOBJ is copied again through CopyObject on top of the raw storage copy. If
            // the source has no such object, the earlier result stands; a missing destination
            // object gives E_FAIL.
            saveObj.Add(FileObject.MSDATAPROCOBJ);

            foreach (var v in saveObj)
            {
                var srcObj = fileObj.GetLssStgObject(v);
                if (srcObj != null)
                {
                    LssStgObject dstObj = this.GetLssStgObject(v);
                    if (dstObj == null)
                    {
                        result = IoModuleResult.E_FAIL;
                        break;
                    }

                    result = dstObj.CopyObject(srcObj, false, true);
                    if (Tool.Failed(result))
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 任意のメソッドのコピー
        /// </summary>
        /// <param name="copySourceObjList">コピー対象とするstorage名およびLssStorageObjectのKeyValuePairリスト</param>
        /// <returns>S_OK/E_FAIL</returns>
        internal IoModuleResult PartialCopyMethodParam(Dictionary<string, LssStgObject> copySourceObjList)
        {
            // A null dictionary gives E_INVALIDARG, and an empty one returns S_OK. Entries with a
            // null value are skipped in both passes.
            if (copySourceObjList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result;

            //コピー対象とするストレージを取得する
            foreach (var v in copySourceObjList)
            {
                // First pass: each destination sub-storage named by a source object is created and
                // closed at once, so the copies below find it.
                if (v.Value != null)
                {
                    string storageName = v.Value.GetStorageName();
                    if (!string.IsNullOrEmpty(storageName))
                    {
                        IStorage substg = GetStorage(storageName, true);//サブストレージに書き込む
                        CloseStorage(substg);
                    }
                }
            }

            //コピー対象とする各LssStorageObjectをコピーする
            result = IoModuleResult.S_OK;
            // The destination object is looked up by the dictionary key and the source is the
            // value, so the key must be a storage-object key of this method. The first failure
            // stops the loop and is returned.
            foreach (var v in copySourceObjList)
            {
                if (v.Value != null)
                {
                    LssStgObject lssStgObject = this.GetLssStgObject(v.Key);
                    if (lssStgObject == null)
                    {
                        result = IoModuleResult.E_FAIL;
                        break;
                    }

                    result = lssStgObject.CopyObject(v.Value, false, true);
                    if (Tool.Failed(result))
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 「ファイル」→「新規保存」選択時に単波形ファイルのパラメータのうち、
        /// CommonObject/QuanResultObject/MSFilsObject/SampleInfoObject/SysErrObject
        /// CommonObject は SAMPLEINFOOBJ (sub-storage "Description", but also saved with sample = name)
        /// QuanResultObject is not present currently
        /// SampleInfoObject is not present in MS versions
        /// MSFilsObject is SPCFILEINFOOBJ not present in version 5+ files
        /// SysErrObject is not part of MethodFiles or DataFiles
        /// の情報は削除して保存する
        /// Updated in version 6.14.1 for LabSolutions MS 3.51
        /// </summary>
        /// <param name="fileObj">参照元のファイルオブジェクト</param>
        /// <returns>失敗 / IoModuleResult.S_OK:成功</returns>
        public IoModuleResult CopyMethodReferenceFromFileObject(FileObject fileObj)
        {
            // Opens the referenced file's path read-only as this method's root instead of copying
            // it. Unlike the load methods, it does not call Close first or check that the file
            // exists, and it attaches LSSDataProc without a line number.
            IoModuleResult result = IoModuleResult.E_FAIL;

            /// data file is readonly
            if (Tool.Failed(result = this.OpenRootStorage(fileObj.FileName, true)))
            {
                return result;
            }

            // The attach steps match LoadProcMethod: read-only flag, FileName, file kind, then the
            // MS wrapper, the LSS wrapper and LSSDataProc.
            this._isReadOnly = true;

            this.FileName = fileObj.FileName;
            this._fileKind = Tool.GetFileKind(fileObj.FileName);

            this.MS.OnLoadData(this);
            this.LSS.OnLoadData(this);
            this.LSSDataProc.ConnectFileObj(this);

            // The GCMS group-calibration check applies here too, and its error is returned
            // unchanged.
            if (Tool.Failed(result = this.CheckSupportedGCMSsolutionMethod()))
            {
                return result;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// check:1077279
        /// </summary>
        /// <returns></returns>
        private IoModuleResult CheckSupportedGCMSsolutionMethod()
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // Only GCMS methods are checked; every other mass type passes with S_OK.
            if (GetMassType() == MassType.GCMS)
            {
                //isNGGCMSMethodGroupCalibUsingISTD
                result = CheckISTDSettingForGroupCalibrationUsingISTDMethod();
            }

            return result;
        }

        /// <summary>
        /// check:1077279
        /// </summary>
        /// <returns></returns>
        private IoModuleResult CheckISTDSettingForGroupCalibrationUsingISTDMethod()
        {
            // Looks for a group that is calculated by the group method with batch calibration on
            // but has no ISTD number, and reports it as
            // E_NOISTDSETTINGFORGROUPCALIBUSINGISTDMETHOD.
            IoModuleResult result = IoModuleResult.S_OK;

            QuantitationParam quantParam = null;

            //GCMS method?
            result = MS.GetQuantitativeParameters(out quantParam);
            // A GroupingMode of 0 in the quantitative parameters ends the check with S_OK, even if
            // a group sets MakeCalCurve. If reading the parameters failed, the group checks are
            // skipped and that failure is returned.
            if (Tool.Succeeded(result) && quantParam.GroupingMode == 0)
            {
                //return if batchcalibration is not used
                return IoModuleResult.S_OK;
            }

            List<Generic.Param.MS.MassGroupTable> GroupTable = null;

            if (Tool.Succeeded(result))
            {
                // With no groups there is nothing to check. Otherwise every group from ID 1 is
                // read, and each group's nonzero QMethod replaces quantParam.Method while a
                // nonzero MakeCalCurve replaces GroupingMode.
                if (MS.GetGroupCount() == 0)
                {
                    return IoModuleResult.S_OK;
                }

                result = MS.GetGroupTable(out GroupTable, 1, -1);

                //if quantification method is gennerated
                //check:
                //quantParam.Method
                //quantParam.GroupingMode
                //and
                //GroupInfomatio.QMethod
                //GroupInfomatio.MakeCalCurve
                foreach (var groupInfomation in GroupTable)
                {

                    //if quantificatin method is the gennerated
                    short quantitationMethod = quantParam.Method;      //Setting"Quantitation method" Individual / IS / Group
                                                                       //Code = 1/2/3 Values=01(IND,"INDIVIDUAL")/02(ISTD,"IS")/03(GEN,"GROUP")
                    if (groupInfomation.QMethod != 0)
                    {
                        quantitationMethod = groupInfomation.QMethod;   // Individual or not?(Group)
                    }

                    //quantificatin method is the gennerated group method
                    if (quantitationMethod == 3/*Method:Group*/)
                    {
                        //if using each group mode
                        short batchMode = quantParam.GroupingMode;            //PressedForGroups Tab "Batch calibration" / Option.Analysis=NO/YES Values=0/1(M_CALC)
                        // Example: quantParam.Method 2 with group QMethod 3 gives method 3.
                        // GroupingMode 1 with MakeCalCurve 0 keeps batch mode 1. A group IsIdNo of
                        // 0 then fails the check, while the same group with IsIdNo 1 passes.
                        if (groupInfomation.MakeCalCurve != 0)
                        {
                            batchMode = groupInfomation.MakeCalCurve;       // not "No" - Each Group -> "Yes"
                        }

                        //Check whether batchMode mode group method uses ISTD method.
                        if ((batchMode == 1/* Batch calibration : Yes */)
                            && (groupInfomation.IsIdNo < 1))
                        {
                            return IoModuleResult.E_NOISTDSETTINGFORGROUPCALIBUSINGISTDMETHOD;
                        }
                    }
                }
            }

            // Reached when no group failed; the result of the group-table read is returned.
            return result;
        }

        /// <summary>
        /// Analysis Data File が存在しなかった場合、xbmファイルと同じ名称のファイルがメソッドファイルと
        /// 同ディレクトリに存在するのであれば、メソッドファイルと同一ディレクトリのファイルを使うように変更する
        /// Updated in version 7.11 for LabSolutions MS 5.53
        /// </summary>
        /// <param name="dataFilePath">データファイルパス</param>
        /// <param name="methodFilePath">メソッドファイルパス</param>
        /// <returns>安全なデータファイルパス</returns>
        private string GenerateSafeDataFilePath(string dataFilePath, string methodFilePath)
        {
            // A logical path on either side is returned unchanged, with no file-system lookup.
            if (Tool.IsLogicalPath(dataFilePath) || Tool.IsLogicalPath(methodFilePath))
            {
                return dataFilePath;
            }

            // Example: data path dirA\run1.ext and method path dirB\m.ext give the candidate
            // dirB\run1.ext. It is returned only if that file exists; otherwise the stored data
            // path is kept.
            string newPath = Path.Combine(Path.GetDirectoryName(methodFilePath), Path.GetFileName(dataFilePath));
            if (File.Exists(newPath))
            {
                return newPath;
            }
            return dataFilePath;
        }

        /// <summary>
        /// Get Calibration Curve Data Files for GC/MS and LC/MS (parent-method file)
        /// Added in package file version 5.95
        /// Updated in version 7.11 for LabSolutions MS 5.53
        /// rewrited in version 4.6 and later for LabSolutions MS 5.70
        /// </summary>
        /// <returns>Calibration Curve Data Files</returns>
        internal IoModuleResult GetCalibData(out Dictionary<short, List<string>> calibData)
        {
            // The MS data-processing calibration list is the first source. A failure is logged and
            // returned, a null dictionary gives E_FAIL, and a nonempty dictionary is returned as
            // read.
            IoModuleResult result = this.MS.GetCalibData(out calibData);

            result.IfFailedLogError("Failed to get MS calibration data.");
            if (Tool.Failed(result))
            {
                return result;
            }

            if (calibData == null)
            {
                IoModuleLogger.Error($"{nameof(calibData)} is null");
                return IoModuleResult.E_FAIL;
            }

            // return if incomplete calib data is read succecssfully
            if (calibData.Count > 0)
            {
                return IoModuleResult.S_OK;
            }

            // createIncompleteCalibData
            calibData = new Dictionary<short, List<string>>();

            // this.LSSDataProc.Detectors が取得できず空の場合、そのままreturn
            if (!this.LSSDataProc.Detectors.Any())
            {
                return IoModuleResult.S_OK;
            }

            // Fallback used when MS gives no entries: the dictionary is rebuilt from the first LSS
            // detector's calibration file names. With no detectors, the empty dictionary is
            // returned with S_OK.
            string methodFilePath = this.FileName;

            var detector = this.LSSDataProc.Detectors.First();
            // Items are ordered by (Item1, Item2) and grouped by Item1 as the chromatogram ID,
            // with Item3 as the path. Example: (2,1,a), (1,2,b), (1,1,c) give {1: [c, b], 2: [a]},
            // and each path is passed through GenerateSafeDataFilePath.
            foreach (var item in detector.CalibDataFile.FileNames.Items.OrderBy(x => (x.Item1, x.Item2)))
            {
                string strFileName = GenerateSafeDataFilePath(item.Item3, methodFilePath);

                short useChromatogramId = (short)item.Item1;

                if (!calibData.ContainsKey(useChromatogramId))
                {
                    calibData.Add(useChromatogramId, new List<string>());
                }

                calibData[useChromatogramId].Add(strFileName);
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Tells how many lines a method file carries without loading it into a MethodObject: 1
        /// unless a second LSS data-processing storage holds entries beyond its two basic ones.
        /// </summary>
        public static IoModuleResult GetLineCount(string filePath, out int lineCount)
        {
            // lineCount is 1 on every error return and whenever the second storage is absent.
            lineCount = 1;
            if (!File.Exists(filePath))
            {
                IoModuleLogger.Error("File dose not exist: " + filePath);
                return IoModuleResult.E_CANNOTOPENFILE;
            }

            if (CompoundFile.IsStorageFile(filePath) != 0)
            {
                IoModuleLogger.Error("File is not compound file: " + filePath);
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            // The root is opened read-only and closed in the outer finally on every path after a
            // successful open.
            var result = CompoundFile.OpenStorage(out IStorage root, filePath, true);

            if (!Tool.Succeeded(result))
            {
                IoModuleLogger.Error("Failed to open root storage: " + filePath);
                return result;
            }

            try
            {
                string lssDataProc2 = "LSS Data Processing-2";

                var stg = CompoundFile.OpenChildStorage(root, lssDataProc2);

                // No "LSS Data Processing-2" storage means a one-line file, returned with S_OK.
                if (stg is null)
                {
                    return IoModuleResult.S_OK;
                }

                try
                {
                    // Any element whose name is neither "2D Data Item" nor "Detector Channel
                    // Information" (compared case-insensitively) counts as second-line content. A
                    // storage holding only those two keeps lineCount at 1, and the child storage
                    // is closed in the inner finally.
                    if (stg.EnumElements().Any(
                        elem => !elem.pwcsName.Equals("2D Data Item", StringComparison.OrdinalIgnoreCase)
                        &&
                        !elem.pwcsName.Equals("Detector Channel Information", StringComparison.OrdinalIgnoreCase)))
                    {
                        lineCount = 2;
                    }

                    return result;
                }
                finally
                {
                    CompoundFile.CloseStorage(stg);
                }
            }
            finally
            {
                CompoundFile.CloseStorage(root);
            }
        }

        /// <summary>
        /// Class for Input/Output.
        /// </summary>
        public class IoObject
        {
            /// <summary>
            /// Owning MethodObject. Every IoObject member delegates to it, and most also write
            /// Verbose logs and record the result through SetLastError so that GetLastError can
            /// report it later.
            /// </summary>
            private MethodObject _methodObj;

            /// <summary>
            /// Is parameter(Method) modified?
            /// </summary>
            public bool IsModified
            {
                get
                {
                    IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsModified");
                    // Reports the owner's modified state, with logging around the read.
                    bool ret = this._methodObj.IsModified;
                    IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsModified=>" + ret);
                    return ret;
                }
            }

            /// <summary>
            /// 編集可能かどうかを判定
            /// (実装メモ：LabSolutionsAppでは、編集可能かによって、動作が変わることが多い)
            /// </summary>
            public bool IsReadable
            {
                get
                {
                    IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsReadable");

                    // Bit 0x2 of the status marks a file that cannot be read at all, and then
                    // false is returned without asking the owner. For example, status 3 gives 3 &
                    // 2 = 2, so false; status 1 gives 0, so the owner's value is returned.
                    if ((2u & this._methodObj.GetStatus()) == 0)
                    {
                        bool ret = this._methodObj.IsReadable;
                        IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsReadable=>" + ret);
                        return ret;
                    }

                    IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsReadable=>" + false);
                    return false;
                }
            }

            /// <summary>
            /// 監査証跡ファイルかどうかを判定します
            /// </summary>
            public bool IsAuditTrailLog
            {
                get
                {
                    // Same status gate as IsReadable: with bit 0x2 set, the getter reports false.
                    if ((2u & this._methodObj.GetStatus()) == 0)
                    {
                        bool ret = this._methodObj.IsAuditTrailLog;
                        IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsAuditTrailLog=>" + ret);
                        return ret;
                    }

                    IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsAuditTrailLog=>" + false);
                    return false;
                }
                set
                {
                    // With bit 0x2 set, the new value is dropped without logging or error.
                    if ((2u & this._methodObj.GetStatus()) == 0)
                    {
                        IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsAuditTrailLog(set)=>" + value);
                        this._methodObj.IsAuditTrailLog = value;
                    }
                }
            }

            /// <summary>
            ///  Is input change reason successfully?
            /// </summary>
            public bool IsInputReason
            {
                get
                {
                    // Uses the same 0x2 gate as IsAuditTrailLog for both reading and writing.
                    // These flags are what CopyALLParam copies from a source file.
                    if ((2u & this._methodObj.GetStatus()) == 0)
                    {
                        bool ret = this._methodObj.IsInputReason;
                        IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsInputReason=>" + ret);
                        return ret;
                    }

                    IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsInputReason=>" + false);
                    return false;
                }
                set
                {
                    if ((2u & this._methodObj.GetStatus()) == 0)
                    {
                        IoModuleLogger.Verbose("Info:(Property)MethodObject.IoObject.IsInputReason(set)=>" + value);
                        this._methodObj.IsInputReason = value;
                    }
                }
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="methodObj">Method FileObject</param>
            internal IoObject(MethodObject methodObj)
            {
                // The owner is fixed at construction; MethodObject creates one IoObject for
                // itself.
                this._methodObj = methodObj;
            }

            /// <summary>
            /// Loads a method.
            /// </summary>
            /// <param name="filePath">File path of a method.</param>
            /// <returns>Returns an instance of SetOfMethodDataObject class.</returns>
            public IoModuleResult LoadMethod(string filePath)
            {
                return this.LoadMethod(filePath, 1);
            }

            /// <summary>
            /// Loads a method.
            /// </summary>
            /// <param name="filePath">File path of a method.</param>
            /// <returns>Returns an instance of SetOfMethodDataObject class.</returns>
            public IoModuleResult LoadMethod(string filePath, short lineNo)
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.LoadMethod(" + filePath + ")");
                // The internal load's result goes through SetLastError before it is logged and
                // returned, so GetLastError reflects this load.
                IoModuleResult result = this._methodObj.SetLastError(this._methodObj.LoadMethod(filePath, lineNo));
                IoModuleLogger.Verbose("Info:MethodObject.IO.LoadMethod()=>" + result);
                return result;
            }

            /// <summary>
            /// Loads a method from root storage.
            /// </summary>
            /// <param name="rootStorage">IStroage interface.</param>
            /// <param name="filePath">File path of a method.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult LoadMethodFromRootStorage(IStorage rootStorage, string filePath, short lineNo = 1)
            {
                // Unlike the other loaders here, the result is not passed to SetLastError; a
                // failure is only logged together with the path and line number.
                var result = this._methodObj.LoadMethodFromRootStorage(rootStorage, filePath, lineNo);
                result.IfFailedLogError($"Failed to load method from root storage. {(filePath, lineNo)}");
                return result;
            }

            /// <summary>
            /// Loads a processing method.
            /// </summary>
            /// <param name="processingMethodFilePath">File path of a processing method.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult LoadProcMethod(string processingMethodFilePath)
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.LoadProcMethod(" + processingMethodFilePath + ")");
                // Records the processing-method load result as the last error.
                IoModuleResult result = this._methodObj.SetLastError(this._methodObj.LoadProcMethod(processingMethodFilePath));
                IoModuleLogger.Verbose("Info:MethodObject.IO.LoadProcMethod()=>" + result);
                return result;
            }

            /// <summary>
            /// Method for saving a method.
            /// </summary>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SaveMethod()
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveMethod()");
                // Passes (true, false) to SaveFile, the reverse of the (false, true) used by
                // LikeSaveAsMethod and by the save-as copies.
                IoModuleResult result = this._methodObj.SetLastError(this._methodObj.SaveFile(true, false));
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveMethod()=>" + result);
                return result;
            }

            /// <summary>
            /// Method for saving as filed a method.
            /// </summary>
            /// <param name="filePath">File path.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            internal IoModuleResult SaveAsMethod(string filePath)
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveAsMethod(" + filePath + ")");
                // Uses SaveAsFile, not the SaveAsFilewoSaveData override that
                // SaveAsMethodwoSaveData calls.
                IoModuleResult result = this._methodObj.SetLastError(this._methodObj.SaveAsFile(filePath));
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveAsMethod()=>" + result);
                return result;
            }

            /// <summary>
            /// Method for saving a method.
            /// </summary>
            /// <param name="filePath">File path.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            internal IoModuleResult SaveAsMethodwoSaveData(string filePath)
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveAsMethodwoSaveData(" + filePath + ")");
                // Builds a new method file at filePath from this method's storages, and deletes
                // that file if copying or saving fails.
                IoModuleResult result = this._methodObj.SetLastError(this._methodObj.SaveAsFilewoSaveData(filePath));
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveAsMethodwoSaveData()=>" + result);
                return result;
            }

            /// <summary>
            /// Method for saving a method.
            /// </summary>
            /// <param name="processingMethodFilePath">File path.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            internal IoModuleResult SaveAsProcMethodwoSaveData(string processingMethodFilePath)
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveAsProcMethodwoSaveData(" + processingMethodFilePath + ")");
                // Like SaveAsMethodwoSaveData, but the target must be a processing-method path,
                // and the calibration curves are cleared in the new file.
                IoModuleResult result = this._methodObj.SetLastError(this._methodObj.SaveAsProcMethodwoSaveData(processingMethodFilePath));
                IoModuleLogger.Verbose("Info:MethodObject.IO.SaveAsProcMethodwoSaveData()=>" + result);
                return result;
            }

            /// <summary>
            /// To save the interface method.
            /// </summary>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            internal IoModuleResult LikeSaveAsMethod()
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.LikeSaveAsMethod()");
                // Saves through the same SaveFile(false, true) call that the save-as copies make
                // on their temporary object.
                IoModuleResult result = this._methodObj.SetLastError(this._methodObj.SaveFile(false, true));
                IoModuleLogger.Verbose("Info:MethodObject.IO.LikeSaveAsMethod()=>" + result);
                return result;
            }

            /// <summary>
            /// Method for closing a method.
            /// </summary>
            public void Close()
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.Close()");
                // Dispose calls this method, so disposing the owner and calling IO.Close run the
                // same Close logic.
                this._methodObj.Close();
                IoModuleLogger.Verbose("Info:MethodObject.IO.Close()=>");
            }

            /// <summary>
            /// Analytical data object states are returned. <br />
            /// "0" is normal.<br />
            /// The "0x00000001" bit is ReadOnly mode. <br />
            /// The "0x00000002" bit is the state that can not be read at all.
            /// </summary>
            /// <returns>status</returns>
            public uint GetStatus()
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.GetStatus()");
                uint ret = this._methodObj.GetStatus();
                IoModuleLogger.Verbose("Info:MethodObject.IO.GetStatus()=>" + ret);
                return ret;
            }

            /// <summary>
            /// Gets the last error occurred.
            /// </summary>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetLastError()
            {
                IoModuleLogger.Verbose("Info:MethodObject.IO.GetLastError()");
                IoModuleResult ret = this._methodObj.GetLastError();
                IoModuleLogger.Verbose("Info:MethodObject.IO.GetLastError()=>" + ret);
                return ret;
            }

            /// <summary>
            /// Gets the audit trail for the method file.
            /// The audit trail log is written in the XML format.
            /// Supported in version 4.20 or later.
            /// </summary>
            /// <param name="xmlLog">:Out: Audit trail log to be output.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetAuditTrailLog(out string xmlLog)
            {
                // Delegates directly to the owner, without logging or SetLastError, as
                // GetCurrentAuditTrailLog does.
                return this._methodObj.GetAuditTrailLog(out xmlLog);
            }

            /// <summary>
            /// Gets the audit trail for the current method file.
            /// The audit trail log is written in the XML format.
            /// Supported in version 4.20 or later.
            /// </summary>
            /// <param name="xmlLog">:Out: Audit trail log to be output.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCurrentAuditTrailLog(out string xmlLog)
            {
                return this._methodObj.GetCurrentAuditTrailLog(out xmlLog);
            }
        }

        /// <summary>
        /// Class for MS parameters.
        /// </summary>
        public class MassParamObject
        {
            /// <summary>
            /// Name under which every MS accessor below requests the MS data-processing object from
            /// the parent. When that object cannot be obtained, each accessor returns E_FAIL or an
            /// empty, null or zero value.
            /// </summary>
            private const string MassDataProcObjectName = "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject";

            /// <summary>
            /// Owning method object, set in the constructor. It supplies the storage objects and
            /// records results through SetLastError.
            /// </summary>
            private MethodObject _parentMethodObj;

            /// <summary>
            /// MassParametersObject.
            /// </summary>
            public MassParametersObject Parameters { get; internal set; }

            internal CalibDataFile CalibDataFile
            {
                get
                {
                    // Returns an empty CalibDataFile rather than null when no parent or
                    // data-processing object is available. CalibPeaks, GroupCalibDataFile and
                    // GroupCalibPeaks follow the same pattern.
                    var result = new CalibDataFile();

                    if (this._parentMethodObj != null)
                    {
                        var obj = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);

                        if (obj != null)
                        {
                            result = obj.CalibDataFile;
                        }
                    }

                    return result;
                }
            }

            internal List<CalibPeak> CalibPeaks
            {
                get
                {
                    // An empty list stands in for a missing data-processing object.
                    var result = new List<CalibPeak>();

                    if (this._parentMethodObj != null)
                    {
                        var obj = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);

                        if (obj != null)
                        {
                            result = obj.CalibPeaks;
                        }
                    }

                    return result;
                }
            }

            internal CalibDataFile GroupCalibDataFile
            {
                get
                {
                    // Group-calibration counterpart of CalibDataFile, read from the same
                    // data-processing object.
                    var result = new CalibDataFile();

                    if (this._parentMethodObj != null)
                    {
                        var obj = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);

                        if (obj != null)
                        {
                            result = obj.GroupCalibDataFile;
                        }
                    }

                    return result;
                }
            }

            internal List<CalibPeak> GroupCalibPeaks
            {
                get
                {
                    // Group-calibration counterpart of CalibPeaks, with the same empty fallback.
                    var result = new List<CalibPeak>();

                    if (this._parentMethodObj != null)
                    {
                        var obj = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);

                        if (obj != null)
                        {
                            result = obj.GroupCalibPeaks;
                        }
                    }

                    return result;
                }
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="fileObj">:IN: file object.</param>
            public MassParamObject(MethodObject fileObj)
            {
                this._parentMethodObj = fileObj;
            }

            /// <summary>
            /// OnLoadData.
            /// </summary>
            /// <param name="fileObj">:IN: file object</param>
            internal void OnLoadData(FileObject fileObj)
            {
                if (fileObj != null)
                {
                    // Parameters is resolved again on every load and takes whatever
                    // GetLssStgObject returns for the MS parameters type name, including null when
                    // filling it failed.
                    this.Parameters =
                        (MassParametersObject)fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
                }
            }

            /// <summary>
            /// OnCloseData.
            /// </summary>
            internal void OnCloseData()
            {
                // Called from Close, so Parameters does not keep an object from a closed file.
                this.Parameters = null;
            }

            /// <summary>
            /// CreateInitialObject.
            /// </summary>
            /// <returns>IoModuleResult.</returns>
            internal IoModuleResult CreateInitialObject()
            {
                // Starts from S_OK, so a missing parent or data-processing object counts as
                // success. Only a failed InitialzeMassDataObject is logged and returned.
                IoModuleResult result = IoModuleResult.S_OK;

                if (this._parentMethodObj != null)
                {
                    var obj = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);

                    if (obj != null)
                    {
                        result = obj.InitialzeMassDataObject();
                    }
                }

                if (!Tool.Succeeded(result))
                {
                    IoModuleLogger.Error("Failed to create initial process method object.");
                }

                return result;
            }

            /// <summary>
            ///  Set compound table.
            /// </summary>
            /// <param name="compTblList">List of Compound table information.</param>
            /// <param name="compId">Compoound ID</param>
            /// <returns>Return an instance of IoModuleResult class.</returns>
            public IoModuleResult SetCompoundTable(
                List<Generic.Param.MS.MassCompoundTable> compTblList, short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCompoundTable(" + compId + ")");

                // A null list is rejected with E_INVALIDARG, which is also recorded as the last
                // error. Otherwise the table is written for compId, and E_FAIL stands when the
                // data-processing object is unavailable.
                if (compTblList == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).SetCompoundTable(compTblList, compId);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCompoundTable()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Sets concentration unit in the compound tables.
            /// </summary>
            /// <param name="unitDictionary">Concentration units for each compound.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetCompoundTableConcentrationUnit(
                Dictionary<short, string> unitDictionary)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCompoundTableConcentrationUnit( )");

                // A null dictionary is rejected. Each entry maps an ID to its concentration unit
                // string, and the dictionary is handed on whole.
                if (unitDictionary == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).SetCompoundTableConcentrationUnit(unitDictionary);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCompoundTableConcentrationUnit()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Adds a new compound table.
            /// </summary>
            /// <param name="massCompoundTable"> Compound table information.</param>
            /// <returns> Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult AddNewCompound(
                Generic.Param.MS.MassCompoundTable massCompoundTable)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.AddNewCompound()");

                // A null table is rejected. Otherwise it is appended through the data-processing
                // object's AddNewCompound.
                if (massCompoundTable == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).AddNewCompound(massCompoundTable);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.AddNewCompound()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Sets concentration unit in the group tables.
            /// </summary>
            /// <param name="unitDictionary">Concentration units for each group.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetGroupTableConcentrationUnit(
                Dictionary<short, string> unitDictionary)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetGroupTableConcentrationUnit( )");

                // Group counterpart of SetCompoundTableConcentrationUnit, with the same null
                // rejection.
                if (unitDictionary == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).SetGroupTableConcentrationUnit(unitDictionary);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetGroupTableConcentrationUnit()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets a compound table.
            /// The method value obtained is different based on whether it is an individual or not.<br />
            /// When calculating the <br />
            /// The Method value (CalibParam_ST.Formula_ST.Method) and the ComponentName (MassCompoundInfo_ST.ComponentName) are used <br />
            /// to check if it is a group or group batch.<br />
            /// A value of 0 is supported as the input argument for the ID number of the compds. <br />
            /// To maintain compatibility, the value that is input as an argument is the method or componentName <br />
            /// of the input argument if the stored value is 0. Used when providing values.<br />
            /// QUAN_FORM_INFO_ST::Method until version 1.02.
            /// Supported in version 1.03 or later.
            /// When saved in .qgd method file QUAN_FORM_INFO_ST::Method, PEAK_INFO_ST::Method is not present.
            /// System uses CALC_CONDITION_INFO_ST::QMethod.
            /// </summary>
            /// <param name="compTblList">List of Compound table information.</param>
            /// <param name="compId">Compound ID.</param>
            /// <param name="num">Number of data.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCompoundTable(
                out List<Generic.Param.MS.MassCompoundTable> compTblList, short compId, short num)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundTable(" + compId + "," + num + ")");
                // Passes setDefault false; the four-argument overload lets the caller choose.
                // compTblList stays null when the object is unavailable.
                compTblList = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).GetCompoundTable(out compTblList, compId, num, false);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundTable()=>" + result);

                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets a compound table.
            /// Supported in version 3.50 or later.
            /// </summary>
            /// <param name="compTblList">List of Compound table information.</param>
            /// <param name="compId">Compound ID.</param>
            /// <param name="num">Number of data.</param>
            /// <param name="setDefault">
            /// Set defaultQTFL is uses IsDefaultLevel, default value = false.
            /// For GC/MS and LC/MS is uses IsDefault, default value = true.
            /// </param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCompoundTable(
                out List<Generic.Param.MS.MassCompoundTable> compTblList, short compId, short num,
                bool setDefault)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundTable(" + compId + "," + num + "," +
                                  setDefault + ")");
                // Same as the three-argument overload, except that setDefault is passed on as
                // given.
                compTblList = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).GetCompoundTable(out compTblList, compId, num, setDefault);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundTable()=>" + result);

                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets a list of reference ion in a compound table.
            /// Supported in version 1.03 or later.
            /// </summary>
            /// <param name="massIdentTblList">List of Compound table information.</param>
            /// <param name="compId">Compound ID.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCompoundTableRefIon(
                out List<Generic.Param.MS.MassIdentTable> massIdentTblList,
                short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundTableRefIon(" + compId + ")");
                massIdentTblList = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        // Reference ions are read through GetIdentPeakTable with its flag set to
                        // true. The list stays null when the object is unavailable.
                        result = ((MassDataProcObject)stgobj).GetIdentPeakTable(out massIdentTblList, compId, true);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundTableRefIon()=>" + result);

                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Sets a list of reference ion in a compound table.
            /// Supported in version 1.03 or later.
            /// </summary>
            /// <param name="massIdentTblList">List of Compound table information.</param>
            /// <param name="compId">Compound ID.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetCompoundTableRefIon(
                List<Generic.Param.MS.MassIdentTable> massIdentTblList, short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCompoundTableRefIon(" + compId + ")");

                IoModuleResult result = IoModuleResult.E_FAIL;

                // Writes the table through SetReferenceIonTable, and E_FAIL is recorded when the
                // data-processing object is unavailable.
                var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                if (stgobj != null)
                {
                    result = ((MassDataProcObject)stgobj).SetReferenceIonTable(massIdentTblList, compId);
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCompoundTableRefIon()=>" + result);

                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Method for obtaining the number of compounds.
            /// Supported in version 1.04 or later.
            /// </summary>
            /// <returns>Returns the number of compounds.</returns>
            public short GetCompoundCount()
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundCount()");
                // Returns GetCompoundMax of the data-processing object, or 0 when it is
                // unavailable.
                short ret = 0;
                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        ret = ((MassDataProcObject)stgobj).GetCompoundMax();
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCompoundCount()=>" + ret);
                return ret;
            }

            /// <summary>
            /// Sets a group table.
            /// Focused on the groupId when the data is combined with down multiple sets.
            /// </summary>
            /// <param name="groupTblList">List of Group table information.</param>
            /// <param name="groupId">Group ID.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetGroupTable(List<Generic.Param.MS.MassGroupTable> groupTblList,
                short groupId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetGroupTable(" + groupId + ")");

                // A null list is rejected. Otherwise the group table for groupId is written.
                if (groupTblList == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).SetGroupTable(groupTblList, groupId);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetGroupTable()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets a group table
            /// Focused on the groupId when the data is combined with down multiple sets.
            /// </summary>
            /// <param name="groupTblList">List of Compound table information.</param>
            /// <param name="groupId">Group ID.</param>
            /// <param name="num">Number of data.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetGroupTable(
                out List<Generic.Param.MS.MassGroupTable> groupTblList, short groupId, short num)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetGroupTable(" + groupId + "," + num + ")");
                // Passes false as the last argument.
                // CheckISTDSettingForGroupCalibrationUsingISTDMethod calls this with groupId 1 and
                // num -1 to read every group.
                groupTblList = null;
                IoModuleResult result = IoModuleResult.E_FAIL;
                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).GetGroupTable(out groupTblList, groupId, num, false);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetGroupTable()=>" + result);

                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Method for obtaining the number of groups.
            /// Supported in version 1.04 or later.
            /// </summary>
            /// <returns>Returns the number of groups.</returns>
            public short GetGroupCount()
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetGroupCount()");
                // Returns GetGroupMax, or 0 when unavailable. A count of 0 makes the GCMS ISTD
                // check end with S_OK.
                short ret = 0;
                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        ret = ((MassDataProcObject)stgobj).GetGroupMax();
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetGroupCount()=>" + ret);
                return ret;
            }

            /// <summary>
            /// Sets the quantitative parameters(fixed value of compId).
            /// Added in package file version 4.12
            /// </summary>
            /// <param name="quantParam">Quantitative parameters.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetQuantitativeParameters(Generic.Param.QuantitationParam quantParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetQuantitativeParameters()");

                // A null parameter set is rejected. Otherwise the quantitative parameters are
                // written to the data-processing object.
                if (quantParam == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).SetQuantitativeParameters(quantParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetQuantitativeParameters()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets the quantitative parameters.
            /// Added in package file version 2.14.
            /// </summary>
            /// <param name="quantParam">Quantitative parameters.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetQuantitativeParameters(out Generic.Param.QuantitationParam quantParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetQuantitativeParameters()");
                // quantParam stays null on E_FAIL. The GCMS ISTD check reads GroupingMode and
                // Method from it.
                quantParam = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).GetQuantitativeParameters(out quantParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetQuantitativeParameters()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }


            /// <summary>
            /// Gets the column EPerformance parameter.
            /// Added in package file version 2.21
            /// </summary>
            /// <param name="colPerformParam">Output column performance parameter.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetColPerformParam(out Generic.Param.ColPerfomParam colPerformParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetColPerfomParam()");
                // colPerformParam stays null when the object is unavailable.
                colPerformParam = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).GetColPerfomParam(out colPerformParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetColPerfomParam()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Sets the column performance parameter.
            /// Added in package file version 2.21
            /// </summary>
            /// <param name="colPerformParam">Input column performance parameter</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetColPerformanceParam(Generic.Param.ColPerfomParam colPerformParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetColPerformanceParam( )");

                // A null parameter set is rejected before the lookup.
                if (colPerformParam == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).SetColPerfomParam(colPerformParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetColPerformanceParam()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// ピーク取り込みのアルゴリズムで使用するAIモデルのリストを取得する
            /// Added in package file version 7.17 for LabSolutions MS 5.56
            /// </summary>
            /// <param name="modelDictonary">AIモデルのリスト</param>
            /// <param name="isSelectedOnly">true:選択中のモデルのみ取得,false:全部のモデルを取得</param>
            /// <returns>IoModuleResult.S_OK:成功 / IoModuleResult.E_FAIL:失敗</returns>
            public IoModuleResult GetAIPeakIntegrationModels(out Dictionary<Guid, Tuple<string, bool>> modelDictonary, bool isSelectedOnly = false, PeakPickAlgorithms algorithm = PeakPickAlgorithms.AI_V2)
            {
                IoModuleLogger.Verbose("GetAIPeakIntegrationModels");

                // The dictionary maps a model GUID to a name and flag pair. isSelectedOnly and
                // algorithm are passed on unchanged, with AI_V2 as the default algorithm.
                modelDictonary = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).GetAIPeakIntegrationModels(out modelDictonary, isSelectedOnly,algorithm);
                    }
                }

                IoModuleLogger.Verbose($"{nameof(GetAIPeakIntegrationModels)} => {result}");
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// AIモデルのリストからインデックス番号で対象のオブジェクトを取得する
            /// </summary>
            /// <param name="modelIndex">インデックス番号</param>
            /// <param name="modelID">AIモデルのID</param>
            /// <param name="modelName">AIモデルの名前</param>
            /// <returns>IoModuleResult.S_OK:成功 / IoModuleResult.E_FAIL:失敗 / IoModuleResult.E_INVALIDARG:Index番号エラー</returns>
            public IoModuleResult GetAIPeakIntegrationModelByIndex(int modelIndex, out Guid modelID, out string modelName)
            {
                // Unlike most accessors, the result is not recorded through SetLastError. On
                // failure modelID is the default GUID and modelName is empty, so both outputs are
                // set either way.
                IoModuleResult result = IoModuleResult.E_FAIL;

                var massDataProc = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                var stgobj = new AIPeakIntegrationModel();
                if (massDataProc != null)
                {
                    result = massDataProc.GetAIPeakIntegrationModel(modelIndex, out stgobj);
                }

                if (Tool.Succeeded(result))
                {
                    modelID = stgobj.ModelID;
                    modelName = stgobj.ModelName;
                }
                else
                {
                    modelID = default;
                    modelName = string.Empty;
                }

                return result;
            }

            public IoModuleResult GetOrCreateAIPeakIntegrationModelIndex(Guid modelID, string modelName, out int modelIndex, PeakPickAlgorithms algorithm = PeakPickAlgorithms.Auto)
            {
                // modelIndex is 0 unless the data-processing object supplies one. A missing parent
                // or object is logged and gives E_FAIL. The default algorithm here is Auto, unlike
                // the AI_V2 default of GetAIPeakIntegrationModels.
                modelIndex = 0;
                var massDataProc = (MassDataProcObject)(this._parentMethodObj?.GetLssStgObject(MassDataProcObjectName));
                if(massDataProc is null)
                {
                    IoModuleLogger.Error($"Failed to get {nameof(MassDataProcObject)}.");
                    return IoModuleResult.E_FAIL;
                }

                return massDataProc.GetOrCreateAIPeakIntegrationModelIndex(modelID, modelName, out modelIndex, algorithm);
            }

            [Obsolete("Use GetAIPeakIntegrationModels()")]
            public IoModuleResult GetAIModelList(out Dictionary<Guid, Tuple<string, bool>> modelDictonary, bool isSelectedOnly = false, PeakPickAlgorithms algorithm = PeakPickAlgorithms.AI_V2)
            {
                // Alias kept under the obsolete name; it forwards every argument unchanged.
                return this.GetAIPeakIntegrationModels(out modelDictonary, isSelectedOnly, algorithm);
            }

            [Obsolete("Use GetAIPeakIntegraionModelByIndex()")]
            public IoModuleResult GetAISelectModel(int modelIndex, out Guid modelID, out string modelName)
            {
                // Alias kept under the obsolete name for GetAIPeakIntegrationModelByIndex.
                return this.GetAIPeakIntegrationModelByIndex(modelIndex, out modelID, out modelName);
            }

            /// <summary>
            /// comp.IDに対する特定の積分フォーマットを設定する。
            /// </summary>
            /// <param name="compId">Compound ID.</param>
            /// <param name="integrationParam">積分パラメータ</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            [Obsolete("Use GetOrCreateAIPeakIntegrationModelIndex() to get AI peak integration model index, and then set HakeiParam.SelectAIModelID the index, and then call SetIntegrationParameters to set the HakeiParam for compId.")]
            public IoModuleResult SetAIIntegrationParameters(short compId, ref Generic.Param.HakeiParam integrationParam, Guid modelID, string modelName)
            {
                // SelectAIModelID is set to 0 first, so if the index lookup fails the passed
                // parameter holds 0 rather than an older index. The model is looked up or created
                // under the parameter's own PeakPickAlgorithm.
                integrationParam.SelectAIModelID = 0;
                PeakPickAlgorithms algorithm = integrationParam.PeakPickAlgorithm;
                IoModuleResult result;
                result = this.GetOrCreateAIPeakIntegrationModelIndex(modelID, modelName, out int index, algorithm);
                if(Tool.Failed(result))
                {
                    IoModuleLogger.Error("Failed to get or create AI peak integration model index.");
                    return result;
                }
                // Example: a lookup that yields index 2 stores 2 in SelectAIModelID before the
                // parameters are written for compId through SetIntegrationParameters.
                integrationParam.SelectAIModelID = (short)index;
                result = this.SetIntegrationParameters(compId, integrationParam);
                if (Tool.Failed(result))
                {
                    IoModuleLogger.Error("Failed to set integration parameters.");
                    return result;
                    
                }

                return result;
            }

            /// <summary>
            /// Sets integration parameter
            /// </summary>
            /// <param name="compId">Compound ID.</param>
            /// <param name="integrationParam">Integration parameter</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetIntegrationParameters(short compId, Generic.Param.HakeiParam integrationParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetIntegrationParameters(" + compId + ")");

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        var massDataProc = ((MassDataProcObject)stgObj);
                        // A null integrationParam deletes compId's peak-pick parameters instead of
                        // setting them.
                        if (null != integrationParam)
                        {
                            // For GCMS with Savitzky-Golay smoothing, SmoothingWidth is converted
                            // from milliseconds to points before it is stored, and the converted
                            // value is written into the caller's object. GetIntegrationParameters
                            // converts it back.
                            if ((MassType.GCMS == this._parentMethodObj.GetMassType()) && (Smoothes.Savistzkygollay == integrationParam.SmoothingMode))
                            {
                                integrationParam.SmoothingWidth =
                                    Tool.ConvertSavitzkyMsecToPoint(integrationParam.SmoothingWidth);
                            }

                            result = massDataProc.SetPeakPickParam(integrationParam, compId);
                        }
                        else
                        {
                            result = massDataProc.DeletePeakPickParam(compId);
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetIntegrationParameters()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets integration parameter.
            /// </summary>
            /// <param name="integrationParam">Integration parameter</param>
            /// <param name="compId">Compound ID.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetIntegrationParameters(out Generic.Param.HakeiParam integrationParam, short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetIntegrationParameters(" + compId + ")");
                integrationParam = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).GetPeakPickParam(out integrationParam, compId);

                        // The conversion back to milliseconds happens only after a successful
                        // read, and only for GCMS Savitzky-Golay settings.
                        if (Tool.Succeeded(result) && (MassType.GCMS == this._parentMethodObj.GetMassType()) && (Smoothes.Savistzkygollay == integrationParam.SmoothingMode))
                        {
                            integrationParam.SmoothingWidth =
                                Tool.ConvertSavitzkyPointToMsec(integrationParam.SmoothingWidth);
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetIntegrationParameters()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Is individual?
            /// </summary>
            /// <returns>true:Individual;false:Not Individual</returns>
            public bool IsIndividual(short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.IsIndividual(" + compId + ")");
                // Returns false when no parent or data-processing object is available.
                bool ret = false;
                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).IsIndividual(compId);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.IsIndividual()=>" + ret);
                return ret;
            }

            /// <summary>
            /// Gets the calibration curve.
            /// </summary>
            /// <param name="calCurve">The calibration curve</param>
            /// <param name="compId">Compound ID.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalCurve(out Generic.Param.CalibCurve calCurve, short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalCurve(" + compId + ")");
                // calCurve is created here and filled by the data-processing object, so the caller
                // receives an empty curve, not null, on failure.
                calCurve = new Generic.Param.CalibCurve();
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).GetCalCurve(calCurve, compId);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalCurve()" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Get calibration data file path list.
            /// Added in package file version 3.41 or later.
            /// Updated if too many character length.
            /// Updated for incomplete calib data in version 7.11 for LabSolutions MS 5.53
            /// Updated for CULMS in version 7.11 for LabSolutions MS 5.53
            /// </summary>
            /// <param name="calibData">Calibration data</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalibData(out Dictionary<short, List<string>> calibData)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibData()");
                // calibData is an empty dictionary when the object is unavailable, and that early
                // E_FAIL is returned without SetLastError. MethodObject.GetCalibData uses this as
                // its first source.
                calibData = new Dictionary<short, List<string>>();
                MassDataProcObject massDataProc = null;
                if (this._parentMethodObj != null)
                {
                    massDataProc = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                }

                if (massDataProc == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                IoModuleResult result = massDataProc.GetCalibData(out calibData);

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibData()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Get calibration data file path list (On the logical paths / to use logical file systems(LabSolutions MS 5.60 and later)).
            /// Added in package file version 5.52 or later.
            /// </summary>
            /// <param name="calibData">Calibration data</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalibData_LogicalFilePaths(out Dictionary<short, List<string>> calibData)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibData()");
                // Same shape as GetCalibData, but it reads the logical-path variant from the
                // data-processing object.
                calibData = new Dictionary<short, List<string>>();
                MassDataProcObject massDataProc = null;
                if (this._parentMethodObj != null)
                {
                    massDataProc = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                }

                if (massDataProc == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                IoModuleResult result = massDataProc.GetCalibData_LogicalFilePaths(out calibData);

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibData()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Get the original calibration data file path list.
            /// Added in package file version 4.90.
            /// </summary>
            /// <param name="calibData">Calibration data</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            internal IoModuleResult GetOriginalCalibData(out Dictionary<short, List<string>> calibData)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetOriginalCalibData()");
                // Same shape again, reading the data-processing object's original calibration
                // list.
                calibData = new Dictionary<short, List<string>>();
                MassDataProcObject massDataProc = null;
                if (this._parentMethodObj != null)
                {
                    massDataProc = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                }

                if (massDataProc == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                IoModuleResult result = massDataProc.GetOriginalCalibData(out calibData);

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetOriginalCalibData()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Get Calibration Curve Data Files for GC/MS
            /// Added in package file version 3.61 or later.
            /// </summary>
            /// <param name="calibPointInfoDic">Calibration Curve Data Points</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalibPoint(out Dictionary<short, Generic.Param.CalibPointInfo> calibPointInfoDic, short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibPoint(" + compId + ")");
                calibPointInfoDic = new Dictionary<short, Generic.Param.CalibPointInfo>();
                // compId -1 is rejected with E_INVALIDARG, which is returned without being
                // recorded as the last error.
                if (-1 == compId)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                MassDataProcObject massDataProc = null;
                if (this._parentMethodObj != null)
                {
                    massDataProc = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                }

                if (massDataProc == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                IoModuleResult result = massDataProc.GetCalibPoint(out calibPointInfoDic, compId);

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibPoint()=>" + result);
                // The result is recorded together with compId through SetLastErrorCompId.
                return this._parentMethodObj.SetLastErrorCompId(result, compId);
            }

            /// <summary>
            /// Get the calibration curve.
            /// Get the calibration curve even if you generate it with the group or group batch.
            /// Added in package file version 3.13 or later.
            /// </summary>
            /// <param name="calCurve">Calibration curve</param>
            /// <param name="groupId">Group ID.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalCurveGroup(out Generic.Param.CalibCurve calCurve, short groupId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalCurveGroup(" + groupId + ")");
                // An empty curve is returned on failure, as in GetCalCurve, here keyed by groupId.
                calCurve = new Generic.Param.CalibCurve();
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).GetCalCurveGroup(calCurve, groupId);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalCurveGroup()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Get calibration data file path list.
            /// Get the calibCurveData files even if you generate it with the group or group batch.
            /// Added in package file version 3.41 or later.
            /// </summary>
            /// <param name="calibData">Calibration data</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalibDataGroup(out Dictionary<short, List<string>> calibData)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibDataGroup()");
                // calibData is empty on failure. An unavailable object returns E_FAIL without
                // SetLastError.
                calibData = new Dictionary<short, List<string>>();
                MassDataProcObject massDataProc = null;
                if (this._parentMethodObj != null)
                {
                    massDataProc = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                }

                if (massDataProc == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                IoModuleResult result = massDataProc.GetCalibDataGroup(out calibData);

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibDataGroup()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Get Calibration Curve Data Files
            /// Added in package file version 3.61 or later.
            /// </summary>
            /// <param name="groupId">Group ID.</param>
            /// <param name="calibPointInfoDic">Calibration Curve Data Points</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalibPointGroup(out Dictionary<short, Generic.Param.CalibPointInfo> calibPointInfoDic, short groupId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibPointGroup(" + groupId + ")");
                calibPointInfoDic = new Dictionary<short, Generic.Param.CalibPointInfo>();
                // groupId -1 is rejected like compId -1 in GetCalibPoint. The final result is
                // recorded with groupId.
                if (-1 == groupId)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                MassDataProcObject massDataProc = null;
                if (this._parentMethodObj != null)
                {
                    massDataProc = (MassDataProcObject)this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                }

                if (massDataProc == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                IoModuleResult result = massDataProc.GetCalibPointGroup(out calibPointInfoDic, groupId);

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalibPointGroup()=>" + result);
                return this._parentMethodObj.SetLastErrorGroupId(result, groupId);
            }

            /// <summary>
            /// Method to obtain the name of the ith calib file.
            /// Supported in version 1.03 or later.
            /// </summary>
            /// <param name="fullPath">Output full path of the calibration file.</param>
            /// <param name="name">Output name of the calibration file.</param>
            /// <param name="levelNo">levelNo.</param>
            /// <param name="timeNo">timeNo.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetCalDataName(out string fullPath, out string name, short levelNo,
                    short timeNo)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalDataName(" + levelNo + "," + timeNo + ")");
                // Both outputs stay null when the object is unavailable. levelNo and timeNo are
                // passed on unchanged.
                fullPath = null;
                name = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).GetCalDataName(out fullPath, out name, levelNo, timeNo);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCalDataName()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets the MLB parameters.
            /// </summary>
            /// <param name="mlbParam">:OUT: MsMlbParam class.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult GetMlbParameter(out Generic.Param.MS.MassMlbParam mlbParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetMlbParameter()");
                // mlbParam stays null when the object is unavailable.
                mlbParam = null;
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).GetMlbParameter(out mlbParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetMlbParameter()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Gets the MLB file list.
            /// </summary>
            /// <param name="mlbFileList">:OUT: MLB file list.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult GetMlbFileList(out List<Generic.Param.MS.MassMlbFile> mlbFileList)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetMlbFileList()");
                // mlbFileList stays null when the object is unavailable.
                mlbFileList = null;
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).GetMlbFileList(out mlbFileList);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetMlbFileList()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            ///  Sets the MLB file list.
            /// </summary>
            /// <param name="mlbFileList">:IN: MLB file list.</param>
            /// <returns>true if successful.</returns>
            public IoModuleResult SetMlbFileList(List<Generic.Param.MS.MassMlbFile> mlbFileList)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetMlbFileList()");
                // The list is handed to the data-processing object as given.
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).SetMlbFileList(mlbFileList);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetMlbFileList()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Sets the MLB parameters.
            /// </summary>
            /// <param name="mlbParam">:IN: MsMlbParam class.</param>
            /// <returns>true if successful.</returns>
            public IoModuleResult SetMlbParameter(Generic.Param.MS.MassMlbParam mlbParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetMlbParameter()");
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).SetMlbParameter(mlbParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetMlbParameter()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Gets the library file list.
            /// </summary>
            /// <param name="libFileList">:OUT: Library file list.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult GetLibFileList(out List<Generic.Param.MS.MassLibFile> libFileList)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetLibFileList()");
                // libFileList stays null when the object is unavailable.
                libFileList = null;
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).GetLibFileList(out libFileList);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetLibFileList()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Sets the library file list.
            /// </summary>
            /// <param name="libFileList">:IN: Library file list.</param>
            /// <returns>true if successful.</returns>
            public IoModuleResult SetLibFileList(List<Generic.Param.MS.MassLibFile> libFileList)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetLibFileList()");
                // The list is handed on as given, and the outcome is recorded as the last error.
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).SetLibFileList(libFileList);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetLibFileList()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Gets the library file.
            /// </summary>
            /// <param name="libFile">:OUT: Library file MassLibFile class.</param>
            /// <param name="libNo">:IN: 1.2.3.lib</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult GetLibFile(out Generic.Param.MS.MassLibFile libFile, short libNo)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetLibFile()");
                // libFile stays null when the object is unavailable. libNo selects the library
                // slot.
                IoModuleResult ret = IoModuleResult.E_FAIL;
                libFile = null;
                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).GetLibFile(out libFile, libNo);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetLibFile()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Sets the library file.
            /// </summary>
            /// <param name="libFile">:IN: Library file MassLibFile class.</param>
            /// <param name="libNo">:IN: 1.2.3.lib</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult SetLibFile(Generic.Param.MS.MassLibFile libFile, short libNo)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetLibFile()");
                // Writes the library file into slot libNo of the data-processing object.
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).SetLibFile(libFile, libNo);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetLibFile()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            internal IoModuleResult CreateAllLibLibraryReaders(out List<MassLibLibraryReader> readers)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.CreateAllLibLibraryReaders");
                readers = null;
                // Goes through the data-processing object's ParamProc. readers stays null when
                // that object is unavailable.
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).ParamProc.CreateAllLibLibraryReaders(out readers);
                    }
                }

                IoModuleLogger.Verbose("Info:Info:MethodObject.MS.CreateAllLibLibraryReaders()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets the library parameter.
            /// </summary>
            /// <param name="libParam">:OUT: Library parameter MassLibParam class.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult GetLibParameter(out Generic.Param.MS.MassLibParam libParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetLibParameter()");
                // libParam stays null when the object is unavailable.
                libParam = null;
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).GetLibParameter(out libParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetLibParameter()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Sets the library parameter.
            /// </summary>
            /// <param name="libParam">:IN: Library parameter MassLibParam class.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult SetLibParameter(Generic.Param.MS.MassLibParam libParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetLibParameter()");
                // The parameter is handed on as given.
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).SetLibParameter(libParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetLibParameter()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Sets the custom parameter item.
            /// </summary>
            /// <param name="customParam">:IN: Custom parameter.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult SetCustomParam(List<Generic.Param.CustomParam> customParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCustomParam()");
                // At most five custom items are accepted, stored in slots 1 to 5 by list position.
                // With six items, ret becomes E_INVALIDARG and the loop condition fails at once,
                // so nothing is written. An empty list writes nothing and returns S_OK.
                IoModuleResult ret = IoModuleResult.S_OK;

                if (customParam.Count > 5)
                {
                    ret = IoModuleResult.E_INVALIDARG;
                }

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null && 0 < customParam.Count)
                    {
                        for (short i = 0; (i < customParam.Count) && Tool.Succeeded(ret); ++i)
                        {
                            var param = customParam[i];
                            // Each item's title is set before its formula and constants, and the
                            // first failure stops the loop with that result.
                            ret = ((MassDataProcObject)stgObj).SetCustomTitle((short)(i + 1), param.Title);
                            if (Tool.Succeeded(ret))
                            {
                                ret = ((MassDataProcObject)stgObj).SetCustomParam((short)(i + 1), param.Formula,
                                    param.ConstantA, param.ConstantB, param.ConstantC);
                            }
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCustomParam()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Gets the custom parameter items.
            /// </summary>
            /// <param name="customParam">:OUT: Custom parameter.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult GetCustomParam(out List<Generic.Param.CustomParam> customParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCustomParam()");
                // All five slots are read whenever the object is available, empty ones included,
                // so the list has five entries on success and none on E_FAIL.
                IoModuleResult ret = IoModuleResult.E_FAIL;
                customParam = new List<Generic.Param.CustomParam>();

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = IoModuleResult.S_OK;
                        for (short i = 0; i < 5; ++i)
                        {
                            var param = new Generic.Param.CustomParam();
                            double constantA = 0;
                            double constantB = 0;
                            double constantC = 0;
                            param.Title = ((MassDataProcObject)stgObj).GetCustomTitle((short)(i + 1));
                            param.Formula = ((MassDataProcObject)stgObj).GetCustomParam((short)(i + 1),
                                ref constantA, ref constantB, ref constantC);
                            param.ConstantA = constantA;
                            param.ConstantB = constantB;
                            param.ConstantC = constantC;
                            customParam.Add(param);
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetCustomParam()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Method to obtain the time program settings.
            /// Supported in version 1.05 or later.
            /// </summary>
            /// <param name="compoundId">Compound ID.</param>
            /// <param name="timeProgramTable_Pac">The dead volume of the column.</param>
            /// <param name="timeProgramTable_IPeak">The integration time program.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult GetIntegrationTimeProgramsForID(
                short compoundId,
                out List<Generic.Param.TimeProgram_Pac> timeProgramTable_Pac,
                out List<Generic.Param.TimeProgram_IPeak> timeProgramTable_IPeak)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetIntegrationTimePrograms()");
                IoModuleResult result = IoModuleResult.E_FAIL;
                // Both lists start empty. The IPeak program is read only after the Pac program
                // succeeds, and both lists are set to null if either read fails.
                timeProgramTable_Pac = new List<Generic.Param.TimeProgram_Pac>();
                timeProgramTable_IPeak = new List<Generic.Param.TimeProgram_IPeak>();

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        result = ((MassDataProcObject)stgobj).GetTimeProgramPacForID(out timeProgramTable_Pac,
                            compoundId);
                        if (Tool.Succeeded(result))
                        {
                            result = ((MassDataProcObject)stgobj).GetTimeProgramIPeakForID(out timeProgramTable_IPeak,
                                compoundId);
                        }

                        if (!Tool.Succeeded(result))
                        {
                            timeProgramTable_Pac = null;
                            timeProgramTable_IPeak = null;
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetIntegrationTimePrograms()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Method to obtain the time program settings for a speficied compound ID.
            /// Supported in version 1.05 or later.
            /// </summary>
            /// <param name="compoundId">Compound ID.</param>
            /// <param name="timeProgramTable_Pac">The dead volume of the column.</param>
            /// <param name="timeProgramTable_IPeak">The integration time program.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetIntegrationTimeProgramForID(
                short compoundId,
                List<Generic.Param.TimeProgram_Pac> timeProgramTable_Pac,
                List<Generic.Param.TimeProgram_IPeak> timeProgramTable_IPeak)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetIntegrationTimeProgramForID()");
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        HakeiParam param;
                        // The compound's integration parameters are read first only as a gate: if
                        // compoundId has none, neither time program is written. The Pac program is
                        // written next, then the IPeak program.
                        result = ((MassDataProcObject)stgobj).GetIntegrationParameters(out param, compoundId);
                        if (Tool.Succeeded(result))
                        {
                            result = ((MassDataProcObject)stgobj).SetTimeProgramPacForID(timeProgramTable_Pac,
                                compoundId);
                            if (Tool.Succeeded(result))
                            {
                                result = ((MassDataProcObject)stgobj).SetTimeProgramIPeakForID(timeProgramTable_IPeak,
                                    compoundId);
                            }
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetIntegrationTimeProgramForID()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// 標準スペクトルの取得
            /// Added in version 6.13 for LabSolutions MS 3.50
            /// </summary>
            /// <param name="standardSpec">標準スペクトル情報を取得したいMassStandardSpectrumのリスト</param>
            /// <param name="compId">component.ID</param>
            /// <returns>IoModuleResult.S_OK:成功 / IoModuleResult.E_FAIL:失敗</returns>
            public IoModuleResult GetStandardSpectrum(out Generic.Param.MS.MassStandardSpectrum standardSpec, short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCustomParam()");
                // standardSpec stays null when the object is unavailable.
                standardSpec = null;
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).GetStandardSpectrumData(out standardSpec, compId);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetStandardSpectrum()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// 標準スペクトルの設定
            /// Added in version 6.13 for LabSolutions MS 3.50
            /// </summary>
            /// <param name="standardSpec">標準スペクトルの情報をセットしたいMassStandardSpectrum</param>
            /// <param name="compId">component.ID</param>
            /// <returns>IoModuleResult.S_OK:成功 / IoModuleResult.E_FAIL:失敗</returns>
            public IoModuleResult SetStandardSpectrum(Generic.Param.MS.MassStandardSpectrum standardSpec, short compId)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetCustomParam()");
                // Writes the standard spectrum for compId as given.
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        ret = ((MassDataProcObject)stgObj).SetStandardSpectrumData(standardSpec, compId);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetStandardSpectrum()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Gets the mass spectrum processing parameter.
            /// Updated in LabSolutions MS 3.50
            /// </summary>
            /// <param name="spcProcParam">Class MassSpcProcessParam</param>
            /// <returns>Result of method.</returns>
            public IoModuleResult GetSpcProcessParam(out Generic.Param.MS.MassSpcProcessParam spcProcParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetSpcProcessParam()");
                spcProcParam = null;
                // spcProcParam stays null when the object is unavailable. This accessor logs no
                // result line.
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).GetSpcProcessParam(out spcProcParam);
                    }
                }

                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Sets the mass spectrum processing parameter.
            /// </summary>
            /// <param name="spcProcParam">Class MassSpcProcessParam</param>
            /// <returns>Result of method.</returns>
            public IoModuleResult SetSpcProcessParam(Generic.Param.MS.MassSpcProcessParam spcProcParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetSpcProcessParam()");
                // The parameter is passed on as given, and the result is recorded as the last
                // error.
                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).SetSpcProcessParam(spcProcParam);
                    }
                }

                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Sets the retention index parameters.
            /// </summary>
            /// <param name="retentionIndexParam">The retention index parameter.</param>
            /// <returns>Returns an instance of IoModuleResult class.</returns>
            public IoModuleResult SetRetentionIndexParameters(Generic.Param.MS.RetentionIndexParam retentionIndexParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.SetRetentionIndexParameters()");

                // A null parameter set is rejected before the lookup.
                if (retentionIndexParam == null)
                {
                    return this._parentMethodObj.SetLastError(IoModuleResult.E_INVALIDARG);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgObj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgObj != null)
                    {
                        result = ((MassDataProcObject)stgObj).SetRetentionIndexParameters(retentionIndexParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.SetRetentionIndexParameters()=>" + result);
                return this._parentMethodObj.SetLastError(result);
            }

            /// <summary>
            /// Gets the retention index parameters
            /// </summary>
            /// <param name="retentionIndexParam">Output : The retention index parameter</param>
            /// <returns></returns>
            public IoModuleResult GetRetentionIndexParameters(out Generic.Param.MS.RetentionIndexParam retentionIndexParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.GetRetentionIndexParameters()");
                retentionIndexParam = null;
                // retentionIndexParam stays null when the object is unavailable.
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        ret = ((MassDataProcObject)stgobj).GetRetentionIndexParameters(out retentionIndexParam);
                    }
                }

                IoModuleLogger.Verbose("Info:MethodObject.MS.GetRetentionIndexParameters()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }

            /// <summary>
            /// Loads retention index parameter from the data file.
            /// </summary>
            /// <param name="retentionIndexParam">Output: The retention index parameter.</param>
            /// <returns>True if successful.</returns>
            public IoModuleResult LoadRetentionIndexParametersFromDataFile(string dataFilePath, out Generic.Param.MS.RetentionIndexParam retentionIndexParam)
            {
                IoModuleLogger.Verbose("Info:MethodObject.MS.LoadRetentionIndexParametersFromDataFile()");
                retentionIndexParam = null;
                // Reads retention index parameters for the file at dataFilePath through this
                // method's data-processing object. The output stays null when that object is
                // unavailable.
                IoModuleResult ret = IoModuleResult.E_FAIL;

                if (this._parentMethodObj != null)
                {
                    var stgobj = this._parentMethodObj.GetLssStgObject(MassDataProcObjectName);
                    if (stgobj != null)
                    {
                        ret = ((MassDataProcObject)stgobj).LoadRetentionIndexParamFromData(dataFilePath, out retentionIndexParam);
                    }
                }


                IoModuleLogger.Verbose("Info:MethodObject.MS.LoadRetentionIndexParametersFromDataFile()=>" + ret);
                return this._parentMethodObj.SetLastError(ret);
            }
        }

        /// <summary>
        /// Class for LSS parameters.
        /// </summary>
        public class LSSParamObject
        {
            /// <summary>
            /// Owner passed in the constructor. This wrapper only tracks the LSS Parameters object,
            /// which is resolved on load and cleared on close.
            /// </summary>
            private MethodObject _parentMethodObj;

            /// <summary>
            /// LSSParametersObject.
            /// </summary>
            public LSSParametersObject Parameters { get; internal set; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="fileObj">:IN: file object.</param>
            public LSSParamObject(MethodObject fileObj)
            {
                this._parentMethodObj = fileObj;
            }

            /// <summary>
            /// OnLoadData.
            /// </summary>
            /// <param name="fileObj">:IN: file object</param>
            internal void OnLoadData(FileObject fileObj)
            {
                if (fileObj != null)
                {
                    // Resolved by its full type name. It is null when GetLssStgObject could not
                    // fill a newly created object from the LSS gum streams.
                    this.Parameters =
                        (LSSParametersObject)fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSParameters.LSSParametersObject");
                }
            }

            /// <summary>
            /// OnCloseData.
            /// </summary>
            internal void OnCloseData()
            {
                // Called from Close, like the MS wrapper, so Parameters does not refer to an
                // object from a closed file.
                this.Parameters = null;
            }
        }

        /// <summary>
        /// Common parameters class.
        /// </summary>
        public class CommonObject
        {
            /// <summary>
            /// A value of -1 means not yet computed. Any value from 0 up is cached and reused on
            /// later reads.
            /// </summary>
            private double _cycleTime = -1d;
            private MethodObject _methodObj;

            public double CycleTime
            {
                get
                {
                    IoModuleLogger.Verbose("Info:(Property)MethodObject.Common.CycleTime");
                    double ret;

                    // Computed once. When the method is missing or its status has bit 0x2 set, 0.0
                    // is cached. When the MS parameters object is unavailable, the value stays -1,
                    // 0 is returned, and the next read tries again.
                    if (this._cycleTime < 0)
                    {
                        if ((this._methodObj != null) && ((2u & this._methodObj.GetStatus()) == 0))
                        {
                            var stgObj = this._methodObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
                            if (stgObj != null)
                            {
                                // The second output of GetAnalysisTime, in milliseconds, becomes
                                // the cycle time in minutes; for example, 90000 ms gives 1.5.
                                int analysisTime;
                                int neutronTime;
                                ((MassParametersObject)stgObj).GetAnalysisTime(out analysisTime, out neutronTime, 0);

                                // Since the analysis time is held in milliseconds and <br />
                                // the unit is expressed in minutes.
                                this._cycleTime = neutronTime / 60000d;
                            }
                        }
                        else
                        {
                            this._cycleTime = 0.0;
                        }
                    }

                    // A negative value is never returned: an uncomputed -1 reads as 0.0.
                    ret = this._cycleTime < 0.0 ? 0.0 : this._cycleTime;
                    IoModuleLogger.Verbose("Info:(Property)MethodObject.Common.CycleTime=>" + ret);
                    return ret;
                }
            }

            public CommonObject(MethodObject methodObj)
            {
                this._methodObj = methodObj;
            }
        }
    }
}
