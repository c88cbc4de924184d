using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// The insight object class.
    /// </summary>
    public partial class InsightObject : InsightStorage
    {

        #region I/O Operation

        #region Insight IO Operation

        /// <summary>
        /// This class has methods of saving and loading Analytical information
        /// </summary>
        public partial class IoObject
        {
            #region DAAA
            #region DALP

            /// <summary>
            /// Load DALP file (partial loading, for hidden compounds only).
            /// </summary>
            /// <param name="filePath">DALP file path</param>
            /// <returns>I/O module result.</returns>
            /// <remarks>
            /// The following information is excluded for excluding data which needs to be saved as a ZIP file.
            /// -	Transitional peaks path folder information
            /// -	EIC chromatograms path folder information
            /// -	Quantitative results information
            /// -	Qualitative results information (Qualitative result, Qualitative compound properties tab information)
            /// -	Quantitative data information as a result of screening
            /// -	Audit trail information
            /// Assume that input path is full path.
            /// </remarks>
            public IoModuleResult LoadDamlpHiddenCompoundsOnly(string filePath)
            {
                // Every public I/O wrapper logs its entry, runs the operation, stores the result
                // through SetLastError and logs that result, so GetLastError shows the most recent
                // call.
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.LoadDamlpHiddenCompoundsOnly({0})", filePath));

                // Only hidden compounds are loaded. The parts named in the remarks are not loaded.
                IoModuleResult result = _insightObj.SetLastError(_insightObj.LoadDamlpHiddenCompoundsOnly(filePath));

                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.LoadDamlpHiddenCompoundsOnly()=>{0}", result));

                return result;
            }
            #endregion
            #region DAMLP
            /// <summary>
            /// Saves the Insight project (*.damlp) file.
            /// </summary>
            /// <param name="filePath">Destination file path.</param>
            /// <returns>I/O module result.</returns>
            public IoModuleResult SaveDamlp(string filePath)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.SaveDamlp()");
                // The result is stored through SetLastError so that GetLastError reports the
                // outcome of this save.
                IoModuleResult result = _insightObj.SetLastError(_insightObj.SaveDamlp(filePath));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.SaveDamlp()=>{0}", result));
                return result;
            }
            /// <summary>
            /// Gets data file information list which are obtained from the project retrieved from LabSolutions DB server.<br />
            /// (Since IO module does not access the LabSolutions DB server, the data file information to be obtained is retrieved from IO module.)
            /// </summary>
            /// <param name="standardFileNames">Data file names of RawDataRepository</param>
            /// <param name="nonStandardDataFileNames">Data files that were excluded from obtained list</param>
            /// <returns>Data file name list (with path). Depends on the Insight object instance, it is like the following:<br />
            /// - Under analytical batch (LC/GC): Files that are not in specified DataFiles folder are excluded.<br />
            /// - Otherwise: All files specified in LC/GC data file list including different data folders and file types are included.</returns>
            /// <remarks>This method outputs extra path information for data files without standard directory, this intention is to recognize whether these data files are not found, or actually except from the match list due to the properties of the Insight object instance.</remarks>
            public IList<string> GetDamlpDataFiles(IList<string> standardFileNames, out IList<string> nonStandardDataFileNames)
            {
                // Both outputs stay null when no project is loaded, so callers must check for null
                // before they use either list.
                nonStandardDataFileNames = null;

                IList<string> damlpDataFiles = null;
                if (_insightObj.DAMLP != null)
                {
                    damlpDataFiles = _insightObj.DAMLP.GetLoadedDataFiles(standardFileNames, out nonStandardDataFileNames);
                }

                // File paths in the review status are adjusted even when DAMLP is null, so this
                // side effect always happens whenever ReviewStatus exists.
                if (_insightObj.ReviewStatus != null)
                {
                    _insightObj.ReviewStatus.AdjustFilePaths();
                }

                return damlpDataFiles;
            }
            #endregion
            #endregion

            #region Serialize

            /// <summary>
            /// Serializes the Insight project.
            /// </summary>
            /// <returns>Binarized project.</returns>
            public byte[] SerializeInsightProject()
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.SerializeInsightProject()");

                // The return value is not passed through SetLastError here. The log line reads the
                // error that the inner call has already stored.
                var result = _insightObj.SerializeInsightProject();

                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.SerializeInsightProject()=>{0}", GetLastError()));

                return result;
            }

            /// <summary>
            /// Deserializes the Insight project.
            /// </summary>
            /// <param name="insightProject">Binarized project.</param>
            /// <param name="processingFilePath">Processing file path.</param>
            /// <returns>I/O module result.</returns>
            public IoModuleResult DeSerializeInsightProject(byte[] insightProject, string processingFilePath)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.DeSerializeInsightProject()");
                // The processing file path is passed on unchanged to the inner deserializer.
                IoModuleResult result = _insightObj.SetLastError(_insightObj.DeSerializeInsightProject(insightProject, processingFilePath));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.DeSerializeInsightProject()=>{0}", result));
                return result;
            }

            /// <summary>
            /// Deserialize project (Load filter conditions only).
            /// </summary>
            /// <param name="insightProject">Binarized project.</param>
            /// <returns>I/O module result.</returns>
            public IoModuleResult DeSerializeInsightProjectFlagConditionsOnly(byte[] insightProject)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.DeSerializeInsightProjectFlagConditionsOnly()");
                // Each OnlyX deserializer loads just its own section from the same serialized
                // project bytes. The other sections of the current project are left to the inner
                // method.
                IoModuleResult result = _insightObj.SetLastError(_insightObj.DeSerializeInsightProjectFlagConditionsOnly(insightProject));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.DeSerializeInsightProjectFlagConditionsOnly()=>{0}", result));
                return result;
            }

            /// <summary>
            /// Deserialize project (Load hidden compounds only).
            /// </summary>
            /// <param name="insightProject">Binarized project.</param>
            /// <returns>I/O module result.</returns>
            public IoModuleResult DeSerializeInsightProjectHiddenCompoundsOnly(byte[] insightProject)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.DeSerializeInsightProjectHiddenCompoundsOnly()");
                IoModuleResult result = _insightObj.SetLastError(_insightObj.DeSerializeInsightProjectHiddenCompoundsOnly(insightProject));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.DeSerializeInsightProjectHiddenCompoundsOnly()=>{0}", result));
                return result;
            }

            /// <summary>
            /// Deserialize project (Load library search parameters only).
            /// </summary>
            /// <param name="insightProject">Binarized project.</param>
            /// <returns>I/O module result.</returns>
            public IoModuleResult DeSerializeInsightProjectLibrarySearchParametersOnly(byte[] insightProject)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.DeSerializeInsightProjectLibrarySearchParametersOnly()");
                IoModuleResult result = _insightObj.SetLastError(_insightObj.DeSerializeInsightProjectLibrarySearchParametersOnly(insightProject));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.DeSerializeInsightProjectLibrarySearchParametersOnly()=>{0}", result));
                return result;
            }

            /// <summary>
            /// Load screening parameters only.
            /// </summary>
            /// <param name="insightProject">Binarized project.</param>
            /// <returns>I/O module result.</returns>
            public IoModuleResult DeSerializeInsightProjectScreeningParametersOnly(byte[] insightProject)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.DeSerializeInsightProjectScreeningParametersOnly()");
                IoModuleResult result = _insightObj.SetLastError(_insightObj.DeSerializeInsightProjectScreeningParametersOnly(insightProject));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.DeSerializeInsightProjectScreeningParametersOnly()=>{0}", result));
                return result;
            }

            /// <summary>
            /// Deserialize project (Load qualitative settings only).
            /// </summary>
            /// <param name="insightProject">Binarized project.</param>
            /// <returns>I/O module result.</returns>
            public IoModuleResult DeSerializeInsightProjectQualitativeSettingsOnly(byte[] insightProject)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.DeSerializeInsightProjectQualitativeSettingsOnly()");
                IoModuleResult result = _insightObj.SetLastError(_insightObj.DeSerializeInsightProjectQualitativeSettingsOnly(insightProject));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.DeSerializeInsightProjectQualitativeSettingsOnly()=>{0}", result));
                return result;
            }

            /// <summary>
            /// Load deconvolution parameters only.
            /// </summary>
            /// <param name="insightProject">Binarized project.</param>
            /// <returns>IO module result.</returns>
            public IoModuleResult DeSerializeInsightProjectDeconvolutionParametersOnly(byte[] insightProject)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.DeSerializeInsightProjectDeconvolutionParametersOnly()");
                IoModuleResult result = _insightObj.SetLastError(_insightObj.DeSerializeInsightProjectDeconvolutionParametersOnly(insightProject));
                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.DeSerializeInsightProjectDeconvolutionParametersOnly()=>{0}", result));
                return result;
            }
            #endregion

            #region Close
            /// <summary>
            /// Close all resources.
            /// </summary>
            public void Close()
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.Close()");

                // Closing is passed to the inner object and no error is stored, so GetLastError
                // still shows the previous call afterwards.
                _insightObj.Close();

                IoModuleLogger.Verbose("Info:InsightObject.IO.Close()=>Finished");
            }
            #endregion

            #region Error

            /// <summary>
            /// Gets the last error that occurred in I/O methods.<br />
            /// Each I/O method resets this error at the beginning, so when the method is completed without errors, returns null now.
            /// </summary>
            /// <returns>
            /// I/O module result A object that stores the error type, HRESULT, display message, number of details, detail error content, etc.<br />
            /// Details can be obtained using the GetIoModuleErrorDetail method.<br />
            /// Returns null except when the method of the subordinate objects is called directly.
            /// </returns>
            public IoModuleResult GetLastError()
            {
                // This returns the stored field directly. It is null after a call that completed
                // without error.
                return _insightObj._lastError;
            }
            #endregion
            #region Audit trail (HM only)

            internal IoModuleResult GetCurrentAuditTrailList(out List<AuditTrailContents> auditTrailList)
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.GetCurrentAuditTrailList()");

                // The output list comes from the inner call, and the result is stored as the last
                // error like every other I/O call.
                IoModuleResult result = _insightObj.SetLastError(_insightObj.GetCurrentAuditTrailList(out auditTrailList));

                IoModuleLogger.Verbose(string.Format(CultureInfo.InvariantCulture, "Info:InsightObject.IO.GetCurrentAuditTrailList()=>{0}", result));

                return result;
            }

            /// <summary>
            /// Clears modified flag and clears audit trail.
            /// </summary>
            internal void ClearModifiedFlagAndAuditTrail()
            {
                IoModuleLogger.Verbose("Info:InsightObject.IO.ClearModifiedFlagAndAuditTrail()");

                // This neither returns a result nor sets the last error.
                _insightObj.ClearModifiedFlagAndAuditTrail();

                IoModuleLogger.Verbose("Info:InsightObject.IO.ClearModifiedFlagAndAuditTrail()=>Finished");
            }
            #endregion
        }

        #endregion

        #endregion

        #region Component
        /// <summary>
        /// Serialized container of analytical information.
        /// </summary>
        public abstract class InsightObjectComponent
        {
            /// <summary>
            /// Each component handles these five steps for its own data. OnGetData writes to the
            /// parent's project writer, and implementations may throw where a step does not apply
            /// to them.
            /// </summary>
            internal abstract void OnLoadData(bool createAuditData);
            internal abstract void OnGetData();
            internal abstract void OnGetCurrentAuditTrailList();
            internal abstract void OnClearModifiedFlagAndAuditTrail();
            internal abstract void OnClose();
        }
        #endregion

        #region Qualitative/Deconvolution
        /// <summary>
        /// Stores the results of qualitative and Deconvolution analysis.
        /// </summary>
        /// <remarks>
        /// This container was created for unified handling of "Qualitative result" and "Deconvolution EI spectrum" with many common items.
        /// </remarks>
        public partial class QualitativeResultObject : InsightObjectComponent
        {
            #region Field

            private const string RTTag = "rt";
            private const string ModelMzListTag = "model_mz_list";
            private const string MzItemTag = "mzitem";
            private const string TargetNameTag = "target_name";
            private const string TargetMzTag = "target_mz";
            private const string TargetRTTag = "target_rt";
            private const string TargetRetentionIndexTag = "target_retention_index";
            private const string FoundMzTag = "found_mz";
            private const string LibSynonymTag = "lib_synonym";
            private const string LibCompoundNameTag = "lib_compound_name";
            private const string LibSITag = "lib_si";
            private const string LibFilenameTag = "lib_filename";
            private const string LibFileTypeTag = "lib_filetype";
            private const string LibFormulaTag = "lib_formula";
            private const string LibCASTag = "lib_cas";
            private const string LibRetIndexTag = "lib_ret_index";
            private const string LibRIPenaltyTag = "lib_ri_penalty";
            private const string LibScoreTag = "lib_score";
            private const string LibMolWTag = "lib_mol_w";
            private const string LibClassFlagTag = "lib_class_flag";
            private const string LibCustomClassFlagTag = "lib_custom_class_flag";
            private const string LibBasePeakMzTag = "lib_base_peak_mz";
            private const string LibBasePeakIntTag = "lib_base_peak_int";
            private const string LibCommentTag = "lib_comment";
            private const string LibEntryNoTag = "lib_entry_no";
            private const string LibNoTag = "lib_no";
            private const string CompoundNameTag = "compound_name";
            private const string PeakStartTag = "peak_start";
            private const string PeakEndTag = "peak_end";
            private const string StartHeightTag = "start_height";
            private const string EndHeightTag = "end_height";
            private const string LibSearchHitsTag = "lib_search_hits";
            private const string SegmentTag = "segment";
            private const string EventNoTag = "event_no";
            private const string SelectedHitIndexTag = "selected_hit_index";
            private const string StatusFlagsTag = "status_flags";

            private const int DefaultRT = 0;
            private const string DefaultTargetName = "";
            private const int DefaultTargetMz = 0;
            private const int DefaultTargetRT = 0;
            private const float DefaultTargetRetentionIndex = 0f;
            private const int DefaultFoundMz = 0;
            private const string DefaultLibSynonym = "";
            private const string DefaultLibCompoundName = "";
            private const short DefaultLibSI = 0;
            private const string DefaultLibFilename = "";
            /// <summary>
            /// The file type defaults to NoLibraryFile, so a result without a library hit does not
            /// claim any library.
            /// </summary>
            private const LibSearchHitObject.LibraryFileType DefaultLibFileType = LibSearchHitObject.LibraryFileType.NoLibraryFile;
            private const string DefaultLibFormula = "";
            private const string DefaultLibCAS = "";
            private const ushort DefaultLibRetIndex = 0;
            private const int DefaultLibRIPenalty = 0;
            private const int DefaultLibScore = 0;
            private const ushort DefaultLibMolW = 0;
            private const LibSearchHitObject.ClassType DefaultLibClassFlag = LibSearchHitObject.ClassType.None;
            private const string DefaultLibCustomClassFlag = "";
            private const ushort DefaultLibBasePeakMz = 0;
            private const int DefaultLibBasePeakInt = 0;
            private const string DefaultLibComment = "";
            private const int DefaultLibEntryNo = 0;
            private const int DefaultLibNo = 0;
            private const string DefaultLibStructureFilePath = "";

            private const string DefaultCompoundName = "";
            private const int DefaultPeakStart = 0;
            private const int DefaultPeakEnd = 0;
            private const double DefaultStartHeight = 0.0;
            private const double DefaultEndHeight = 0.0;

            private const short DefaultSegment = 0;
            private const short DefaultEventNo = 0;
            /// <summary>
            /// -1 means that no library search hit has been selected yet, because 0 is a valid
            /// index into the hit list.
            /// </summary>
            private const int DefaultSelectedHitIndex = -1;
            private const ResultStatusFlags DefaultStatusFlags = ResultStatusFlags.NoFlags;

            /// <summary>
            /// This is the owning project. Its ProjectWriter is the only output target used by
            /// OnGetData, and it is passed on to the structure object.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            #endregion

            #region Construction
            /// <summary>
            /// The parent must be set before Initialize runs, because Initialize hands it to the
            /// new StructureInfoObject.
            /// </summary>
            protected QualitativeResultObject(InsightObject insightObj)
            {
                _parentInsightObj = insightObj;
                Initialize();
            }

            /// <summary>
            /// Only RT is set after the defaults. Everything else keeps its default value until a
            /// derived class sets it.
            /// </summary>
            protected QualitativeResultObject(InsightObject insightObj, int rt)
            {
                _parentInsightObj = insightObj;
                Initialize();
                RT = rt;
            }

            /// <summary>
            /// This is the deconvolution form with peak bounds and heights. Values are assigned
            /// after Initialize so that the defaults do not overwrite them.
            /// </summary>
            protected QualitativeResultObject(InsightObject insightObj, int rt, int peakStart, int peakEnd, double startHeight, double endHeight, short segment, short eventNo)
            {
                _parentInsightObj = insightObj;
                Initialize();
                RT = rt;
                PeakStart = peakStart;
                PeakEnd = peakEnd;
                StartHeight = startHeight;
                EndHeight = endHeight;
                Segment = segment;
                EventNo = eventNo;
            }

            /// <summary>
            /// This form takes a model m/z list but no heights, so StartHeight and EndHeight stay
            /// at 0.0.
            /// </summary>
            protected QualitativeResultObject(InsightObject insightObj, int rt, List<int> modelMzList, int peakStart, int peakEnd, short segment, short eventNo)
            {
                _parentInsightObj = insightObj;
                Initialize();
                // ModelMzList is filled with a copy of the caller's list, so later changes to the
                // caller's list do not reach this result. A null list throws here, after
                // Initialize has already reset the other properties.
                ModelMzList = modelMzList.ToList();
                RT = rt;
                PeakStart = peakStart;
                PeakEnd = peakEnd;
                Segment = segment;
                EventNo = eventNo;
            }

            /// <summary>
            /// Sets every property to its default, and every constructor calls this first. Lists
            /// and the structure object are created new here, so instances never share them and the
            /// properties are never null after construction. Reference values that are not lists
            /// start as empty strings, except LibStructureInfo, which gets a new object tied to the
            /// parent.
            /// </summary>
            private void Initialize()
            {
                RT = DefaultRT;

                ModelMzList = new List<int>();
                TargetName = DefaultTargetName;
                TargetMz = DefaultTargetMz;
                TargetRT = DefaultTargetRT;
                TargetRetentionIndex = DefaultTargetRetentionIndex;
                FoundMz = DefaultFoundMz;

                LibSynonym = DefaultLibSynonym;
                LibCompoundName = DefaultLibCompoundName;
                LibSI = DefaultLibSI;
                LibFilename = DefaultLibFilename;
                LibFileType = DefaultLibFileType;
                LibFormula = DefaultLibFormula;
                LibCAS = DefaultLibCAS;
                LibRetIndex = DefaultLibRetIndex;
                LibRIPenalty = DefaultLibRIPenalty;
                LibScore = DefaultLibScore;
                LibMolW = DefaultLibMolW;
                LibClassFlag = DefaultLibClassFlag;
                LibCustomClassFlag = DefaultLibCustomClassFlag;

                LibBasePeakMz = DefaultLibBasePeakMz;
                LibBasePeakInt = DefaultLibBasePeakInt;
                LibComment = DefaultLibComment;
                LibEntryNo = DefaultLibEntryNo;
                LibNo = DefaultLibNo;
                LibSpectrum = new List<MassSpecMzObject>();

                LibStructureFilePath = DefaultLibStructureFilePath;
                LibStructureInfo = new StructureInfoObject(_parentInsightObj);

                CompoundName = DefaultCompoundName;
                PeakStart = DefaultPeakStart;
                PeakEnd = DefaultPeakEnd;
                StartHeight = DefaultStartHeight;
                EndHeight = DefaultEndHeight;

                LibSearchHitList = new List<LibSearchHitObject>();

                Segment = DefaultSegment;
                EventNo = DefaultEventNo;
                SelectedHitIndex = DefaultSelectedHitIndex;

				StatusFlags = DefaultStatusFlags;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets the retention time [msec.]
            /// </summary>
            public int RT { get; private set; }

            /// <summary>
            /// Gets the selected ion list of extracted chromatogram.
            /// </summary>
            /// <remarks>
            /// Can not be edited in Insight (and unused by old Insight).
            /// </remarks>
            public List<int> ModelMzList { get; private set; }

            /// <summary>
            /// Gets the target name.
            /// </summary>
            public string TargetName { get; private set; }

            /// <summary>
            /// Gets the target m/z.
            /// </summary>
            public int TargetMz { get; private set; }

            /// <summary>
            /// Gets the target retention time [msec.].
            /// </summary>
            public int TargetRT { get; private set; }

            /// <summary>
            /// Gets the target retention index.
            /// </summary>
            public float TargetRetentionIndex { get; private set; }

            /// <summary>
            /// Gets the found m/z.
            /// </summary>
            public int FoundMz { get; private set; }

            /// <summary>
            /// Gets the library search hit synonym of target compound.
            /// </summary>
            public string LibSynonym { get; protected set; }

            /// <summary>
            /// Gets the library search hit name of target compound.
            /// </summary>
            public string LibCompoundName { get; protected set; }

            /// <summary>
            /// Gets the library search hit Similarity Index of target compound.
            /// </summary>
            public short LibSI { get; protected set; }

            /// <summary>
            /// Gets the library search hit GcmsRef Model name.
            /// </summary>
            public string LibFilename { get; protected set; }

            /// <summary>
            /// Gets the library search hit library file type.
            /// </summary>
            public LibSearchHitObject.LibraryFileType LibFileType { get; protected set; }

            /// <summary>
            /// Gets the library search hit molecular formula.
            /// </summary>
            public string LibFormula { get; protected set; }

            /// <summary>
            /// Gets the library search hit CAS No.
            /// </summary>
            public string LibCAS { get; protected set; }

            /// <summary>
            /// Gets the library search hit RI.
            /// </summary>
            public ushort LibRetIndex { get; protected set; }

            /// <summary>
            /// Gets the library search hit RI penalty point.
            /// </summary>
            public int LibRIPenalty { get; protected set; }

            /// <summary>
            /// Gets the library search hit total score.
            /// </summary>
            public int LibScore { get; protected set; }

            /// <summary>
            /// Gets the library search hit molecular weight.
            /// </summary>
            public ushort LibMolW { get; protected set; }

            /// <summary>
            /// Gets the library search hit class.
            /// </summary>
            public LibSearchHitObject.ClassType LibClassFlag { get; protected set; }

            /// <summary>
            /// Gets the library search hit custom class.
            /// </summary>
            public string LibCustomClassFlag { get; protected set; }

            /// <summary>
            /// Gets the library search hit base peak m/z.
            /// </summary>
            public ushort LibBasePeakMz { get; protected set; }

            /// <summary>
            /// Gets the library search hit base peak height.
            /// </summary>
            public int LibBasePeakInt { get; protected set; }

            /// <summary>
            /// Gets the library search hit comment.
            /// </summary>
            public string LibComment { get; protected set; }

            /// <summary>
            /// Gets the library search hit totalized library number (An extension version number is added to the library specified in library path).
            /// </summary>
            public int LibEntryNo { get; protected set; }

            /// <summary>
            /// Gets the library search hit actual library number of selected library (An extension version number is added to the library specified in library path).
            /// </summary>
            public int LibNo { get; protected set; }

            /// <summary>
            /// Gets the library search hit mass spectrum information.
            /// </summary>
            public List<MassSpecMzObject> LibSpectrum { get; private set; }

            /// <summary>
            /// Gets the library search hit structure file path.
            /// </summary>
            public string LibStructureFilePath { get; protected set; }

            /// <summary>
            /// Gets the structure object of a library search hit.
            /// </summary>
            public StructureInfoObject LibStructureInfo { get; protected set; }


            /// <summary>
            /// Gets the compound name of deconvolution result.
            /// </summary>
            /// <remarks>
            /// Used in deconvolution results only (this property is valid only when the instance is DeconvolutionResultObject class)
            /// </remarks>
            public string CompoundName { get; private set; }

            /// <summary>
            /// Gets the deconvolution segment start time[msec.].
            /// </summary>
            /// <remarks>
            /// Used in deconvolution results only (this property is valid only when the instance is DeconvolutionResultObject class)
            /// </remarks>
            public int PeakStart { get; private set; }

            /// <summary>
            /// Gets the deconvolution segment end time [msec.].
            /// </summary>
            /// <remarks>
            /// Used in deconvolution results only (this property is valid only when the instance is DeconvolutionResultObject class)
            /// </remarks>
            public int PeakEnd { get; private set; }

            /// <summary>
            /// Get the spectrum starting head height.
            /// </summary>
            /// <remarks>
            /// Used in deconvolution results only (this property is valid only when the instance is DeconvolutionResultObject class)
            /// </remarks>
            public double StartHeight { get; private set; }

            /// <summary>
            /// Get the spectrum end head height.
            /// </summary>
            /// <remarks>
            /// Used in deconvolution results only (this property is valid only when the instance is DeconvolutionResultObject class)
            /// </remarks>
            public double EndHeight { get; private set; }

            /// <summary>
            /// Gets the library search hit number of deconvolution result.
            /// </summary>
            /// <remarks>
            /// Used in deconvolution results only (this property is valid only when the instance is DeconvolutionResultObject class)
            /// </remarks>
            public int LibSearchHitCount
            {
                get
                {
                    // This is never negative and is 0 after Initialize, because the list always
                    // exists.
                    return LibSearchHitList.Count;
                }
            }


            /// <summary>
            /// Gets the segment number.
            /// </summary>
            public short Segment { get; private set; }

            /// <summary>
            /// Gets the event number.
            /// </summary>
            public short EventNo { get; private set; }

            /// <summary>
            /// Gets the library search hit selected index (If Library search hit was not selected yet, set to -1).
            /// </summary>
            public int SelectedHitIndex { get; protected set; }


            /// <summary>
            /// Gets the result status flags.
            /// </summary>
            /// <remarks>
            /// If no values are assigned, set to ResultStatusFlags.NoFlags.
            /// </remarks>
            public ResultStatusFlags StatusFlags { get; private set; }

            #endregion

            #region Private Methods

            /// <summary>
            /// The hit list stays private, so outside code sees only LibSearchHitCount and cannot
            /// change it directly.
            /// </summary>
            private List<LibSearchHitObject> LibSearchHitList { get; set; }

            internal override void OnLoadData(bool createAuditData)
            {
                // Loading only resets every property to its default. No values are read back here,
                // so a result is empty after OnLoadData until a derived class or the caller sets
                // its properties. The createAuditData argument is ignored because results take no
                // part in the audit trail.
                Initialize();
            }
            #endregion
            /// <summary>
            /// Writes the child elements of one result in a fixed order to the parent's
            /// ProjectWriter. The caller must already have opened the enclosing element and must
            /// close it afterwards. Keep the element order and tag names as they are, because
            /// readers of the project XML rely on them.
            /// </summary>
            internal override void OnGetData()
            {
                // Every number is written with the invariant culture, so decimal separators stay
                // the same on every machine locale. For example, 1.5 is always written as "1.5"
                // and never as "1,5".
                _parentInsightObj.ProjectWriter.WriteElementString(RTTag, RT.ToString(CultureInfo.InvariantCulture));

                // The list element is always written, even when ModelMzList is empty, so readers
                // can expect it to be present. Each m/z value becomes one mzitem child.
                _parentInsightObj.ProjectWriter.WriteStartElement(ModelMzListTag);
                foreach (int item in ModelMzList)
                {
                    _parentInsightObj.ProjectWriter.WriteElementString(MzItemTag, item.ToString(CultureInfo.InvariantCulture));
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();

                // Free-text fields go through EscapeTextForXML before they are written. Numeric
                // fields are written as plain invariant strings.
                _parentInsightObj.ProjectWriter.WriteElementString(TargetNameTag, TargetName.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(TargetMzTag, TargetMz.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(TargetRTTag, TargetRT.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(TargetRetentionIndexTag, TargetRetentionIndex.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(FoundMzTag, FoundMz.ToString(CultureInfo.InvariantCulture));

                _parentInsightObj.ProjectWriter.WriteElementString(LibSynonymTag, LibSynonym.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(LibCompoundNameTag, LibCompoundName.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(LibSITag, LibSI.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibFilenameTag, LibFilename.EscapeTextForXML());
                // Enums are stored as their integer values, not their names. Renumbering
                // LibraryFileType members would change what existing project files mean.
                _parentInsightObj.ProjectWriter.WriteElementString(LibFileTypeTag, ((int)LibFileType).ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibFormulaTag, LibFormula.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(LibCASTag, LibCAS.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(LibRetIndexTag, LibRetIndex.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibRIPenaltyTag, LibRIPenalty.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibScoreTag, LibScore.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibMolWTag, LibMolW.ToString(CultureInfo.InvariantCulture));
                // ClassType is stored as an integer for the same reason as LibFileType, so its
                // member values must stay stable.
                _parentInsightObj.ProjectWriter.WriteElementString(LibClassFlagTag, ((int)LibClassFlag).ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibCustomClassFlagTag, LibCustomClassFlag.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(LibBasePeakMzTag, LibBasePeakMz.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibBasePeakIntTag, LibBasePeakInt.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibCommentTag, LibComment.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(LibEntryNoTag, LibEntryNo.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(LibNoTag, LibNo.ToString(CultureInfo.InvariantCulture));

                // Each spectrum point is written by the parent InsightObject, which writes to the
                // same ProjectWriter, so its elements nest inside this one.
                _parentInsightObj.ProjectWriter.WriteStartElement(LibSpectrumTag);
                foreach (MassSpecMzObject item in LibSpectrum)
                {
                    _parentInsightObj.GetMassSpecMzObjectInfo(item);
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();

                _parentInsightObj.ProjectWriter.WriteElementString(StructureFilePathTag, LibStructureFilePath.EscapeTextForXML());
                // The structure object writes its own children between this start element and the
                // matching end element, so it must not close anything it did not open.
                _parentInsightObj.ProjectWriter.WriteStartElement(StructureInfoTag);
                LibStructureInfo.OnGetData();
                _parentInsightObj.ProjectWriter.WriteEndElement();

                _parentInsightObj.ProjectWriter.WriteElementString(CompoundNameTag, CompoundName.EscapeTextForXML());
                _parentInsightObj.ProjectWriter.WriteElementString(PeakStartTag, PeakStart.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(PeakEndTag, PeakEnd.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(StartHeightTag, StartHeight.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(EndHeightTag, EndHeight.ToString(CultureInfo.InvariantCulture));

                // Each hit writes its own elements inside lib_search_hits, in list order.
                // SelectedHitIndex, written further down, is a position in this order, so
                // reordering the hits would point the selection at a different hit.
                _parentInsightObj.ProjectWriter.WriteStartElement(LibSearchHitsTag);
                foreach (LibSearchHitObject item in LibSearchHitList)
                {
                    item.OnGetData();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();

                _parentInsightObj.ProjectWriter.WriteElementString(SegmentTag, Segment.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(EventNoTag, EventNo.ToString(CultureInfo.InvariantCulture));
                // -1 is written when no hit has been selected. Any other value refers to a
                // position in lib_search_hits above.
                _parentInsightObj.ProjectWriter.WriteElementString(SelectedHitIndexTag, SelectedHitIndex.ToString(CultureInfo.InvariantCulture));
                // The flags are stored as their combined integer value. NoFlags is the default
                // when nothing has been assigned.
                _parentInsightObj.ProjectWriter.WriteElementString(StatusFlagsTag, ((int)StatusFlags).ToString(CultureInfo.InvariantCulture));
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                // This always throws. Qualitative and deconvolution results have no audit trail
                // entries, so any code that walks components to gather audit trails must skip this
                // type, or the whole gathering call fails.
                throw new System.NotImplementedException("Qualitative result information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                // This always throws, for the same reason as OnGetCurrentAuditTrailList. Code that
                // clears modified flags and audit trails across components must leave this type
                // out.
                throw new System.NotImplementedException("Qualitative result information is not included in the audit trail.");
            }

            internal override void OnClose()
            {
                // Closing resets the object to its defaults instead of releasing anything. The
                // instance can be written again afterwards and gives default values, with empty
                // lists and a new structure object.
                Initialize();
            }
        }
        #endregion
    }
}
