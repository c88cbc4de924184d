/*
 * Loads and saves a project made of many sub-objects, each of which reads or writes its own part
 * through storage inherited from InsightStorage. Two forms are handled: a project file on disk,
 * covering DAMLP plus six other objects, and a byte array, covering fifteen objects but neither
 * DAMLP nor IO. Each load closes the affected objects, opens storage, checks the root attributes,
 * calls OnLoadData on each object, then releases load storage. Each save creates a writer, stamps
 * root attributes, gathers OnGetData from each object, then releases save storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        #region String tag definitions
        /// <summary>
        /// These names are read and written as root attributes of the byte-array form. The
        /// disk-file form stores its version under DAMLPFileVersionTag instead of DamlpVersionTag.
        /// </summary>
        private const string InsightObjectVersionTag = "insightobjectversion";
        private const string DamlpVersionTag = "damlpversion";
        private const string ModeTag = "mode";

        private const string TimestampTag = "timestamp";


        /// <summary>
        /// These are the newest versions this code accepts. A load fails when the stored value is
        /// higher. For example, a stored DAMLP version of 12 gives E_FAIL because 11 &lt; 12, while
        /// 11 or lower passes.
        /// </summary>
        private const int INSIGHTOBJECTVERSION = 4;
        private const int DAMLPVERSION = 11;
        #endregion

        /// <summary>
        /// ResetAttributes runs before any data object exists, so AuditTrailList must already be
        /// non-null here. Every data object is created with a reference back to this instance.
        /// Close and the load and save methods call them without null checks, so all of them must
        /// be created here.
        /// </summary>
        internal InsightObject()
        {
            ResetAttributes();

            // Create the data objects
            IO = new IoObject(this);
            HiddenCompounds = new HiddenCompoundsObject(this);
            ReviewStatus = new ReviewStatusObject(this);
            SampleTypes = new SampleTypesObject(this);
            FlagConditions = new FlagConditionsObject(this);
            FlagResults = new FlagResultsObject(this);
            DAMLP = new DAMLPObject(this);
            BatchOrder = new BatchOrderObject(this);
            FlexibleIonRatioSettings = new FlexibleIonRatioSettingsObject(this);
            InsightBrowserCache = new InsightBrowserCacheObject(this);
            LibrarySearchParameters = new LibrarySearchParametersObject(this);
            GeneralSettings = new GeneralSettingsObject(this);
            MatrixSpikeGroupSettings = new MatrixSpikeGroupSettingsObject(this);
            SampleResults = new SampleResultsObject(this);
            ScreeningParameters = new ScreeningParametersObject(this);
            QualitativeSettings = new QualitativeSettingsObject(this);
            DeconvolutionParameters = new DeconvolutionParametersObject(this);
        }

        /// <summary>
        /// If the owner never calls Close, the finalizer still runs OnClose on every data object
        /// and resets the shared attributes when the instance is collected.
        /// </summary>
        ~InsightObject()
        {
            Close();
        }

        public int InsightObjectVersion { get; private set; } = INSIGHTOBJECTVERSION;
        public int DamlProjectFileVersion { get; private set; } = DAMLPVERSION;
        /// <summary>
        /// default(DateTime) marks an object with no loaded or saved timestamp. A load replaces it
        /// with the value parsed from the root attribute.
        /// </summary>
        public DateTime Timestamp { get; private set; } = default(DateTime);

        public Mode AppMode { get; set; } = Mode.None;

        public IoObject IO { get; private set; }
        public HiddenCompoundsObject HiddenCompounds { get; private set; }
        public ReviewStatusObject ReviewStatus { get; private set; }  
        public SampleTypesObject SampleTypes { get; private set; }    
        public FlagConditionsObject FlagConditions { get; private set; }  
        public FlagResultsObject FlagResults { get; private set; }
        public DAMLPObject DAMLP { get; private set; }
        public BatchOrderObject BatchOrder { get; private set; }
        public FlexibleIonRatioSettingsObject FlexibleIonRatioSettings { get; private set; }
        public InsightBrowserCacheObject InsightBrowserCache { get; private set; }
        public LibrarySearchParametersObject LibrarySearchParameters { get; private set; }
        public GeneralSettingsObject GeneralSettings { get; private set; }
        public MatrixSpikeGroupSettingsObject MatrixSpikeGroupSettings { get; private set; }
        internal SampleResultsObject SampleResults { get; private set; }
        public ScreeningParametersObject ScreeningParameters { get; private set; }
        public DeconvolutionParametersObject DeconvolutionParameters { get; private set; }
        public QualitativeSettingsObject QualitativeSettings { get; private set; }

        IoModuleResult _lastError = IoModuleResult.S_OK;
        /// <summary>
        /// The assignment is returned so a caller can record a result and pass it on in one
        /// expression. SerializeInsightProject depends on this, because it returns bytes rather
        /// than a result code.
        /// </summary>
        internal IoModuleResult SetLastError(IoModuleResult result) { return _lastError = result; }

        /// <summary>
        /// OnClose is called on every data object except IO, starting with DAMLP. ResetAttributes
        /// then restores the default versions, the mode and the timestamp, clears the audit trail
        /// list and replaces the adjusted-path dictionary.
        /// </summary>
        internal void Close()
        {
            DAMLP.OnClose();
            HiddenCompounds.OnClose();
            ReviewStatus.OnClose();
            SampleTypes.OnClose();
            FlagConditions.OnClose();
            FlagResults.OnClose();
            BatchOrder.OnClose();
            FlexibleIonRatioSettings.OnClose();
            InsightBrowserCache.OnClose();
            LibrarySearchParameters.OnClose();
            GeneralSettings.OnClose();
            MatrixSpikeGroupSettings.OnClose();
            SampleResults.OnClose();
            ScreeningParameters.OnClose();
            QualitativeSettings.OnClose();
            DeconvolutionParameters.OnClose();

            ResetAttributes();
        }

        /// <summary>
        /// Close runs first, so when the file cannot be opened or checked, the object is left empty
        /// rather than holding the previous project. Only DAMLP and six other objects are loaded
        /// from the file; the others stay in their closed state.
        /// </summary>
        internal IoModuleResult LoadDamlp(string filePath)
        {
            Close();

            var result = OpenAndCheckDamlpFile(filePath, LoadDAMLProjectMode.All);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }
            
            try
            {
                // Get the data objects
                DAMLP.OnLoadData(false);
                HiddenCompounds.OnLoadData(false);
                ReviewStatus.OnLoadData(false);
                FlagConditions.OnLoadData(false);
                FlexibleIonRatioSettings.OnLoadData(false);
                GeneralSettings.OnLoadData(false);
                MatrixSpikeGroupSettings.OnLoadData(false);
            }
            catch(Exception)
            {
                // A failure in any object discards the objects already loaded, so the caller never
                // sees a partly loaded project.
                Close();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                // The finally block releases load storage on both the success path and the failure
                // path, but only once the file has passed OpenAndCheckDamlpFile.
                ReleaseLoadStorage();
            }
            return result;
        }

        /// <summary>
        /// Only FlagConditions is closed and reloaded, and every other object keeps its current
        /// data. OpenAndCheckDamlpFile still overwrites the shared version and timestamp, and the
        /// mode as well for file versions 8 and higher.
        /// </summary>
        internal IoModuleResult LoadDamlpFlagConditionsOnly(string filePath)
        {
            FlagConditions.OnClose();

            var result = OpenAndCheckDamlpFile(filePath, LoadDAMLProjectMode.FlagConditionsOnly);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                FlagConditions.OnLoadData(false);
            }
            catch (Exception)
            {
                FlagConditions.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        /// <summary>
        /// This does the same as LoadDamlpFlagConditionsOnly but for HiddenCompounds, with the same
        /// side effect on the shared version, mode and timestamp.
        /// </summary>
        internal IoModuleResult LoadDamlpHiddenCompoundsOnly(string filePath)
        {
            HiddenCompounds.OnClose();

            var result = OpenAndCheckDamlpFile(filePath, LoadDAMLProjectMode.HiddenCompoundsOnly);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                HiddenCompounds.OnLoadData(false);
            }
            catch (Exception)
            {
                HiddenCompounds.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        /// <summary>
        /// An empty or whitespace path is rejected before any writer is created. It writes the same
        /// seven objects that LoadDamlp reads, so both lists must change together. Any exception,
        /// including one from writing the file, becomes E_FAIL, and save storage is released either
        /// way.
        /// </summary>
        internal IoModuleResult SaveDamlp(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                return IoModuleResult.E_INVALIDARG;

            CreateProjectWriter(true);

            SetRootAttribute(DAMLPFileVersionTag, DAMLPVERSION.ToString(System.Globalization.CultureInfo.InvariantCulture));
            SetRootAttribute(ModeTag, AppMode.ToString());
            SetRootAttribute(TimestampTag, FormatHelper.GetUTCTimeStamp());

            // Create a check sum of zeros as a place holder to store the check sum of the data.
            SetRootAttribute(ChecksumTag, new string('0', Utilities.Security.Generator.GetMD5ChecksumStringLength()));

            var result = IoModuleResult.S_OK;

            try
            {
                // Get the data objects
                DAMLP.OnGetData();
                HiddenCompounds.OnGetData();
                ReviewStatus.OnGetData();
                FlagConditions.OnGetData();
                FlexibleIonRatioSettings.OnGetData();
                GeneralSettings.OnGetData();
                MatrixSpikeGroupSettings.OnGetData();

                SaveDAMLProjectToFile(filePath);
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseSaveStorage();
            }
            return result;
        }

        /// <summary>
        /// Both version numbers are written so that LoadAndCheckProjectBytes can check each one
        /// separately. On any exception the method returns null and stores E_FAIL through
        /// SetLastError. On success it stores S_OK, so a caller has to check for null or read the
        /// last error.
        /// </summary>
        internal byte[] SerializeInsightProject()
        {
            CreateProjectWriter(false);

            // Save the versions.
            SetRootAttribute(DamlpVersionTag, DAMLPVERSION.ToString(System.Globalization.CultureInfo.InvariantCulture));
            SetRootAttribute(InsightObjectVersionTag, INSIGHTOBJECTVERSION.ToString(System.Globalization.CultureInfo.InvariantCulture));
            SetRootAttribute(ModeTag, AppMode.ToString());
            SetRootAttribute(TimestampTag, FormatHelper.GetUTCTimeStamp());

            // Save the data
            var result = IoModuleResult.S_OK;
            byte[] insightProject = null;

            try
            {
                // Get the data objects
                HiddenCompounds.OnGetData();
                ReviewStatus.OnGetData();
                SampleTypes.OnGetData();
                FlagConditions.OnGetData();
                FlagResults.OnGetData();
                BatchOrder.OnGetData();
                FlexibleIonRatioSettings.OnGetData();
                InsightBrowserCache.OnGetData();
                LibrarySearchParameters.OnGetData();
                GeneralSettings.OnGetData();
                MatrixSpikeGroupSettings.OnGetData();
                SampleResults.OnGetData();
                ScreeningParameters.OnGetData();
                QualitativeSettings.OnGetData();
                DeconvolutionParameters.OnGetData();

                insightProject = SaveProjectToBytes();
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseSaveStorage();
            }
            SetLastError(result);
            return insightProject;
        }

        /// <summary>
        /// Close runs first, so a rejected byte array leaves the object empty. processingFilePath
        /// goes only to LoadProjectFromBytes; the single-object variants leave it null.
        /// </summary>
        internal IoModuleResult DeSerializeInsightProject(byte[] insightProject, string processingFilePath)
        {
            Close();

            IoModuleResult result = LoadAndCheckProjectBytes(insightProject, processingFilePath);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                HiddenCompounds.OnLoadData(true);
                ReviewStatus.OnLoadData(true);
                SampleTypes.OnLoadData(true);
                FlagConditions.OnLoadData(true);
                FlagResults.OnLoadData(false);
                BatchOrder.OnLoadData(false);
                FlexibleIonRatioSettings.OnLoadData(false);
                InsightBrowserCache.OnLoadData(false);
                LibrarySearchParameters.OnLoadData(true);
                GeneralSettings.OnLoadData(true);
                MatrixSpikeGroupSettings.OnLoadData(true);
                SampleResults.OnLoadData(false);
                ScreeningParameters.OnLoadData(true);
                QualitativeSettings.OnLoadData(true);
                DeconvolutionParameters.OnLoadData(true);
            }
            catch (Exception)
            {                
                Close();                
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        /// <summary>
        /// Only FlagConditions is replaced. LoadAndCheckProjectBytes still overwrites both
        /// versions, the mode and the timestamp shared by all objects.
        /// </summary>
        internal IoModuleResult DeSerializeInsightProjectFlagConditionsOnly(byte[] insightProject)
        {
            FlagConditions.OnClose();

            IoModuleResult result = LoadAndCheckProjectBytes(insightProject);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                FlagConditions.OnLoadData(false);
            }
            catch (Exception)
            {
                FlagConditions.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();

            }
            return result;
        }

        internal IoModuleResult DeSerializeInsightProjectHiddenCompoundsOnly(byte[] insightProject)
        {
            HiddenCompounds.OnClose();

            IoModuleResult result = LoadAndCheckProjectBytes(insightProject);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                HiddenCompounds.OnLoadData(false);
            }
            catch (Exception)
            {
                HiddenCompounds.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        /// <summary>
        /// This follows the same close, check, load and release pattern as the other single-object
        /// variants. A failure closes only LibrarySearchParameters, and the shared attributes are
        /// still overwritten by the check.
        /// </summary>
        internal IoModuleResult DeSerializeInsightProjectLibrarySearchParametersOnly(byte[] insightProject)
        {
            LibrarySearchParameters.OnClose();

            IoModuleResult result = LoadAndCheckProjectBytes(insightProject);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                LibrarySearchParameters.OnLoadData(false);
            }
            catch (Exception)
            {
                LibrarySearchParameters.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        internal IoModuleResult DeSerializeInsightProjectScreeningParametersOnly(byte[] insightProject)
        {
            ScreeningParameters.OnClose();

            IoModuleResult result = LoadAndCheckProjectBytes(insightProject);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                ScreeningParameters.OnLoadData(false);
            }
            catch (Exception)
            {
                ScreeningParameters.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        internal IoModuleResult DeSerializeInsightProjectQualitativeSettingsOnly(byte[] insightProject)
        {
            QualitativeSettings.OnClose();

            IoModuleResult result = LoadAndCheckProjectBytes(insightProject);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                QualitativeSettings.OnLoadData(false);
            }
            catch (Exception)
            {
                QualitativeSettings.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        internal IoModuleResult DeSerializeInsightProjectDeconvolutionParametersOnly(byte[] insightProject)
        {
            DeconvolutionParameters.OnClose();

            IoModuleResult result = LoadAndCheckProjectBytes(insightProject);
            if (result != IoModuleResult.S_OK)
            {
                return result;
            }

            try
            {
                // Get the data objects
                DeconvolutionParameters.OnLoadData(false);
            }
            catch (Exception)
            {
                DeconvolutionParameters.OnClose();
                return result = IoModuleResult.E_FAIL;
            }
            finally
            {
                ReleaseLoadStorage();
            }
            return result;
        }

        /// <summary>
        /// The shared list is cleared, then ten objects contribute in turn. The out parameter
        /// refers to the same list instance, not a copy, so a later call,
        /// ClearModifiedFlagAndAuditTrail, Close or ResetAttributes empties what the caller holds.
        /// </summary>
        internal IoModuleResult GetCurrentAuditTrailList(out List<AuditTrailContents> auditTrailList)
        {
            AuditTrailList.Clear();

            // Get Audit Trails of all items that support audit trails.
            HiddenCompounds.OnGetCurrentAuditTrailList();
            ReviewStatus.OnGetCurrentAuditTrailList();
            SampleTypes.OnGetCurrentAuditTrailList();
            FlagConditions.OnGetCurrentAuditTrailList();
            LibrarySearchParameters.OnGetCurrentAuditTrailList();
            GeneralSettings.OnGetCurrentAuditTrailList();
            MatrixSpikeGroupSettings.OnGetCurrentAuditTrailList();
            ScreeningParameters.OnGetCurrentAuditTrailList();
            QualitativeSettings.OnGetCurrentAuditTrailList();
            DeconvolutionParameters.OnGetCurrentAuditTrailList();

            auditTrailList = AuditTrailList;

            return IoModuleResult.S_OK;
        }

        internal void ClearModifiedFlagAndAuditTrail()
        {
            // This covers the same ten objects as GetCurrentAuditTrailList, so the two lists must
            // stay in step.
            HiddenCompounds.OnClearModifiedFlagAndAuditTrail();
            ReviewStatus.OnClearModifiedFlagAndAuditTrail();
            SampleTypes.OnClearModifiedFlagAndAuditTrail();
            FlagConditions.OnClearModifiedFlagAndAuditTrail();
            LibrarySearchParameters.OnClearModifiedFlagAndAuditTrail();
            GeneralSettings.OnClearModifiedFlagAndAuditTrail();
            MatrixSpikeGroupSettings.OnClearModifiedFlagAndAuditTrail();
            ScreeningParameters.OnClearModifiedFlagAndAuditTrail();
            QualitativeSettings.OnClearModifiedFlagAndAuditTrail();
            DeconvolutionParameters.OnClearModifiedFlagAndAuditTrail();
            AuditTrailList.Clear();
        }

        #region private methods

        /// <summary>
        /// An empty or missing path gives E_INVALIDARG, and a file that LoadDAMLProjectFromFile
        /// rejects gives E_CANNOTOPENFILE. The disk file's insight object version is not read; it
        /// is set to the current value.
        /// </summary>
        IoModuleResult OpenAndCheckDamlpFile(string filePath, LoadDAMLProjectMode loadMode)
        {
            if (string.IsNullOrWhiteSpace(filePath) || !System.IO.File.Exists(filePath))
                return IoModuleResult.E_INVALIDARG;

            if (!LoadDAMLProjectFromFile(filePath, loadMode))
                return IoModuleResult.E_CANNOTOPENFILE;
            
            InsightObjectVersion = INSIGHTOBJECTVERSION;
            // The fallback passed is 0, so a file without this attribute passes the upper-bound
            // check and skips the mode read.
            DamlProjectFileVersion = XmlHelper.GetAttributeIntValue(GetRootAttribute(DAMLPFileVersionTag), 0);

            // On this failure path the version properties already hold the file's values, and the
            // storage opened above is not released here.
            if (DAMLPVERSION < DamlProjectFileVersion)
            {
                return IoModuleResult.E_FAIL;
            }

            // The mode is read only for file versions 8 and higher. A version 7 file leaves
            // AppMode as it was: Mode.None after LoadDamlp's Close, or the previous mode in the
            // single-object loads.
            if(8 <= DamlProjectFileVersion)
            {
                AppMode = XmlHelper.GetAttributeEnumValue<Mode>(GetRootAttribute(ModeTag), Mode.None);
            }
            Timestamp = FormatHelper.GetUTCTimeFromUTCTimeStamp(XmlHelper.GetAttributeStringValue(GetRootAttribute(TimestampTag)));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// A null array gives E_INVALIDARG, and an array LoadProjectFromBytes rejects gives E_FAIL.
        /// The two versions are checked in order, and the mode is read unconditionally, unlike the
        /// disk-file path.
        /// </summary>
        private IoModuleResult LoadAndCheckProjectBytes(byte[] insightProject, string processingFilePath = null)
        {
            if (insightProject == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (!LoadProjectFromBytes(insightProject, processingFilePath))
            {
                return IoModuleResult.E_FAIL;
            }

            InsightObjectVersion = XmlHelper.GetAttributeIntValue(GetRootAttribute(InsightObjectVersionTag), 0);
            if (INSIGHTOBJECTVERSION < InsightObjectVersion)
            {
                return IoModuleResult.E_FAIL;
            }

            DamlProjectFileVersion = XmlHelper.GetAttributeIntValue(GetRootAttribute(DamlpVersionTag), 0);
            if (DAMLPVERSION < DamlProjectFileVersion)
            {
                return IoModuleResult.E_FAIL;
            }

            this.AppMode = XmlHelper.GetAttributeEnumValue<Mode>(GetRootAttribute(ModeTag), Mode.None);
            Timestamp = FormatHelper.GetUTCTimeFromUTCTimeStamp(XmlHelper.GetAttributeStringValue(GetRootAttribute(TimestampTag)));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// This runs from the constructor and from Close. AdjustedFilePaths is replaced with a new
        /// dictionary rather than cleared, so code still holding the old dictionary keeps its
        /// entries.
        /// </summary>
        void ResetAttributes()
        {
            InsightObjectVersion = INSIGHTOBJECTVERSION;
            DamlProjectFileVersion = DAMLPVERSION;
            Timestamp = default(DateTime);
            AppMode = Mode.None;

            _lastError = IoModuleResult.S_OK;

            AuditTrailList.Clear();
            AdjustedFilePaths = new Dictionary<string, string>();
        }
        #endregion
    }
}
