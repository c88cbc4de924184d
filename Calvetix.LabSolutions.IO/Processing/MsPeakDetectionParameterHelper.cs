/*
 * Gathers into one MsPeakDetectionParameter everything peak detection needs for a mass data file:
 * storage objects from the data object, compound tables and quantitation settings, and
 * per-compound method settings from the processing object. The public GetMsPeakDetectionParameter
 * walks each compound that has a HakeiParam. For each one it collects compound-level time
 * programs, one MsPeakDetectionRefIonParameter per ion index with two noise chromatograms, and an
 * AI model when the algorithm needs one. The internal overload does the same walk but reads
 * HakeiParams, time programs and ref ion tables from dictionaries the caller supplies. Time
 * programs are wrapped by MsPeakDetectionTimeProgramParameter, which files each list under the
 * slot for the compound's peak-pick algorithm. Missing storage objects, compound tables or
 * quantitation settings make the public method return null.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Utility class for MS peak detection.
    /// </summary>
    /// <remarks>This class is designed to be used internally in LSSQ Assist module.</remarks>
    public static class MsPeakDetectionParameterHelper
    {
        /// <summary>
        /// Gets the MS peak detection parameter.
        /// </summary>
        /// <returns>The MS peak detection parameter.</returns>
        /// <remarks>This method is designed to be used internally in LSSQ Assist module.</remarks>
        public static MsPeakDetectionParameter GetMsPeakDetectionParameter(MassDataProcObject massDataProcObject, DataObject dataObject, bool isProfile)
        {
            // The mass type is read once and passed to every chromatogram load below, where it
            // decides which smoothing flag of the HakeiParam is consulted.
            var massType = dataObject.GetMassType();

            // Get MS raw data
            var massRawDataObject = dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject") as MassRawDataObject;
            // Storage objects are looked up by full type name and cast with as, so a missing entry
            // and an entry of another type both come out as null and are caught by the check
            // below.
            var massParametersObject = dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject") as MassParametersObject;
            // dataObject itself is dereferenced here and above without a null check, so callers
            // must pass a non-null data object.
            var massChromatogramMng = dataObject.MS.Chromatogram;

            // A null in any of the four ends the build with a null result before any compound is
            // visited, so callers must treat null as "no parameter available".
            if (massRawDataObject == null || massParametersObject == null || massChromatogramMng == null || massDataProcObject == null)
            {
                return null;
            }

            // Get MassLib data
            var lssDataLoadFormatObject = dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject") as LSSDataLoadFormatObject;
            // These two load-format objects are not required at this point. They are only used
            // when a compound's noise data comes from another file (HakeiNoiseData.Order), and a
            // null one then makes that single chromatogram null with a logged error instead of
            // aborting the build.
            var massDataLoadFormatObject = dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject") as MassDataLoadFormatObject;

            // Set MsPeakDetectionCompoundParameter
            var msPeakDetectionCompoundParameters = new List<MsPeakDetectionCompoundParameter>();
            // Failures are only logged; when compoundTables or quantitativeParameter is null
            // afterwards, null is returned as for the storage objects above.
            massDataProcObject.GetCompoundTable(out var compoundTables).IfFailedLogError("no target compound table.");
            massDataProcObject.GetQuantitativeParameters(out var quantitativeParameter).IfFailedLogError("no quantitative parameter.");
            if (compoundTables == null || quantitativeParameter == null)
            {
                return null;
            }
            // Each compound table entry yields at most one MsPeakDetectionCompoundParameter, added
            // in table order; skipped entries leave no placeholder in the list.
            foreach (var compoundTable in compoundTables)
            {
                // The result is only logged; a compound without a HakeiParam is skipped.
                massDataProcObject.GetPeakPickParam(out var hakeiParam, compoundTable.IdNo).IfFailedLogError($"Failed to get HakeiParam: CompoundId {compoundTable.IdNo}");
                if (hakeiParam == null)
                {
                    continue;
                }

                // Fetches the compound-level time programs (ref ion number 0) for method and data,
                // plus the ref ion table whose Count sets how many ion indexes are walked next.
                GetCompoundParameters(
                    massDataProcObject,
                    compoundTable.IdNo,
                    hakeiParam.PeakPickAlgorithm,
                    out var compoundLevelTimeProgramsForAD,
                    out var compoundLevelTimeProgramsForData,
                    out var compoundRefIonParameters);

                var msPeakDetectionRefIonParameters = new List<MsPeakDetectionRefIonParameter>();
                // The loop runs Count + 1 times because index 0 is the compound-level slot queried
                // above and 1..Count are the ref ions; with two ref ions, i takes 0, 1 and 2 and
                // three MsPeakDetectionRefIonParameter entries are built.
                for (short i = 0; i < compoundRefIonParameters.Count + 1; i++)
                {
                    // Each ion index gets its own method and data time programs, and both
                    // chromatograms below are loaded per index; for HakeiNoiseData.Current the
                    // second chromatogram goes through the same load path as the first, so every
                    // index costs two separate loads.
                    GetRefIonParameters(
                        massDataProcObject,
                        compoundTable.IdNo,
                        i,
                        hakeiParam.PeakPickAlgorithm,
                        out var refIonLevelTimeProgramsForAD,
                        out var refIonLevelTimeProgramsForData);

                    // A chromatogram that failed to load (logged) is passed on as null; the
                    // noise calculation reports it for this ion.
                    msPeakDetectionRefIonParameters.Add(new MsPeakDetectionRefIonParameter(
                        i,
                        GetCurrentChromatogramForNoiseCalculation(hakeiParam, massChromatogramMng, compoundTable.IdNo, i, massType),
                        GetChromatogramForNoiseCalculation(hakeiParam, massDataProcObject, massChromatogramMng, lssDataLoadFormatObject, massDataLoadFormatObject, compoundTable.IdNo, i, massRawDataObject.FileName, massType),
                        MsPeakDetectionTimeProgramParameter.Create(refIonLevelTimeProgramsForAD, hakeiParam.PeakPickAlgorithm),
                        MsPeakDetectionTimeProgramParameter.Create(refIonLevelTimeProgramsForData, hakeiParam.PeakPickAlgorithm)
                    ));
                }

                // A fresh instance is created for each compound so every compound parameter holds
                // its own object; the AI branch replaces it through the out argument.
                AIPeakIntegrationModel aiPeakIntegrationModel = new AIPeakIntegrationModel();
                // The model is requested only when the algorithm is an AI one; for other
                // algorithms aiPeakIntegrationModel stays empty.
                if (PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                {
                    // The HakeiParam's SelectAIModelID picks the model, and whatever the out
                    // argument holds afterwards is what the compound parameter receives.
                    massDataProcObject.GetAIPeakIntegrationModel(hakeiParam.SelectAIModelID, out aiPeakIntegrationModel);
                }

                // The spectrum-similarity block mixes per-compound values from the table row (Rt,
                // registered standard spectrum) with reverse-search and quant-event values from
                // the single quantitation parameter, so those two are the same for every compound.
                msPeakDetectionCompoundParameters.Add(new MsPeakDetectionCompoundParameter(
                    MsPeakDetectionCompoundSettingHelper.GetMsPeakDetectionCompoundSetting(compoundTable),
                    hakeiParam,
                    MsPeakDetectionTimeProgramParameter.Create(compoundLevelTimeProgramsForAD, hakeiParam.PeakPickAlgorithm),
                    MsPeakDetectionTimeProgramParameter.Create(compoundLevelTimeProgramsForData, hakeiParam.PeakPickAlgorithm),
                    msPeakDetectionRefIonParameters,
                    new MsSpectrumSimilarityParameter
                    {
                        Rt = compoundTable.Rt,
                        IsRegisteredStandardSpectrum = compoundTable.IsRegisteredStandardSpectrum(),
                        QuantitationParamIsReverseSearch = quantitativeParameter.IsReverseSearch,
                        QuantitationParamQuantEvent = quantitativeParameter.QuantEvent,
                        StandardSpectrumDataRef = compoundTable.GetStandardSpectrumDataRef(),
                    },
                    aiPeakIntegrationModel
                ));
            }

            // Column performance and spectrum processing parameters do not stop the build: a
            // failed column performance lookup is only a warning, and the result is built with
            // whatever the out arguments hold.
            massDataProcObject.GetColPerfomParam(out var colPerfomParam).IfFailedLogWarning("no column performance parameter.");
            massDataProcObject.GetSpcProcessParam(out var massSpcProcessParam);

            // Set MsPeakDetectionMethodParameter
            return new MsPeakDetectionParameter(
                massParametersObject,
                massRawDataObject,
                massChromatogramMng,
                colPerfomParam,
                (RefIonTypes)quantitativeParameter.IrefpIdentifyMode,
                quantitativeParameter.DefaultProcTimeRt,
                quantitativeParameter.DefaultProcTimeWb,
                quantitativeParameter.RefWindow,
                quantitativeParameter.TargWindow,
                quantitativeParameter.DefaultProcTimeMode,
                massSpcProcessParam,
                massType,
                msPeakDetectionCompoundParameters,
                isProfile
            );
        }

        // For testing
        internal static MsPeakDetectionParameter GetMsPeakDetectionParameter(
            MassType massType,
            IMassRawData massRawDataObject,
            IMassParametersObject massParametersObject,
            IMassChromatogramMng massChromatogramMng,
            MassDataProcObject currentDataProcObject,
            DataObject dataObject,
            bool isProfile,
            List<MassCompoundTable> compoundTables,
            QuantitationParam quantitativeParameter,
            Dictionary<short, HakeiParam> hakeiParameters,
            Dictionary<short, Dictionary<short, List<TimeProg>>> methodTimeProgLists,
            Dictionary<short, Dictionary<short, List<TimeProg>>> dataTimeProgLists,
            Dictionary<short, List<MassIdentTable>> refIonLists,
            ColPerfomParam colPerformParam,
            MassSpcProcessParam massSpcProcessParam
        )
        {
            // This overload takes its inputs already resolved, so only these four are
            // null-checked. dataObject, compoundTables, quantitativeParameter and the dictionaries
            // must be non-null, because each is dereferenced without a check.
            if (massRawDataObject == null || massParametersObject == null || massChromatogramMng == null || currentDataProcObject == null)
            {
                return null;
            }

            // Get MassLib data
            var lssDataLoadFormatObject = dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject") as LSSDataLoadFormatObject;
            // As in the public overload, these may be null and only matter for compounds whose
            // noise data kind is Order.
            var massDataLoadFormatObject = dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject") as MassDataLoadFormatObject;

            var msPeakDetectionCompoundParameters = new List<MsPeakDetectionCompoundParameter>();
            foreach (var compoundTable in compoundTables)
            {
                // Compounds without an entry in hakeiParameters are skipped without a log line,
                // which mirrors the public overload skipping compounds that have no HakeiParam.
                if (hakeiParameters.TryGetValue(compoundTable.IdNo, out var hakeiParam))
                {
                    var msPeakDetectionRefIonParameters = new List<MsPeakDetectionRefIonParameter>();
                    // refIonLists, methodTimeProgLists and dataTimeProgLists are read with the
                    // indexer, so every compound that has a HakeiParam must also have a key in
                    // each of them, or a KeyNotFoundException is thrown.
                    var refIonTable = refIonLists[compoundTable.IdNo];

                    // Same Count + 1 walk as the public overload: index 0 plus one index per ref
                    // ion.
                    for (short i = 0; i < refIonTable.Count + 1; i++)
                    {
                        // Ion indexes missing from a compound's inner dictionary fall back to an
                        // empty list below; for example, an inner dictionary {0: A, 2: B} with two
                        // ref ions gives index 1 empty time programs.
                        var methodLevelTimeProgram = methodTimeProgLists[compoundTable.IdNo];
                        var dataLevelTimeProgram = dataTimeProgLists[compoundTable.IdNo];
                        // Both chromatograms still come from the live chromatogram manager and
                        // processing object, not from the supplied dictionaries, so this overload
                        // needs real mass data for the noise calculation.
                        msPeakDetectionRefIonParameters.Add(new MsPeakDetectionRefIonParameter(
                            i,
                            GetCurrentChromatogramForNoiseCalculation(hakeiParameters[compoundTable.IdNo], massChromatogramMng, compoundTable.IdNo, i, massType),
                            GetChromatogramForNoiseCalculation(hakeiParameters[compoundTable.IdNo], currentDataProcObject, massChromatogramMng, lssDataLoadFormatObject, massDataLoadFormatObject, compoundTable.IdNo, i, massRawDataObject.FileName, massType),
                            MsPeakDetectionTimeProgramParameter.Create(methodLevelTimeProgram.ContainsKey(i) ? methodLevelTimeProgram[i] : new List<TimeProg>(), hakeiParam.PeakPickAlgorithm),
                            MsPeakDetectionTimeProgramParameter.Create(dataLevelTimeProgram.ContainsKey(i) ? dataLevelTimeProgram[i] : new List<TimeProg>(), hakeiParam.PeakPickAlgorithm)
                        ));
                    }

                    // Same AI-model step as the public overload, with the model read from
                    // currentDataProcObject rather than from a supplied dictionary.
                    AIPeakIntegrationModel aiPeakIntegrationModel = new AIPeakIntegrationModel();
                    if (PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                    {
                        currentDataProcObject.GetAIPeakIntegrationModel(hakeiParam.SelectAIModelID, out aiPeakIntegrationModel);
                    }

                    msPeakDetectionCompoundParameters.Add(new MsPeakDetectionCompoundParameter(
                        MsPeakDetectionCompoundSettingHelper.GetMsPeakDetectionCompoundSetting(compoundTable),
                        hakeiParam,                     
                        MsPeakDetectionTimeProgramParameter.Create(methodTimeProgLists[compoundTable.IdNo][0], hakeiParam.PeakPickAlgorithm),
                        MsPeakDetectionTimeProgramParameter.Create(dataTimeProgLists[compoundTable.IdNo][0], hakeiParam.PeakPickAlgorithm),
                        msPeakDetectionRefIonParameters,
                        new MsSpectrumSimilarityParameter
                        {
                            Rt = compoundTable.Rt,
                            IsRegisteredStandardSpectrum = compoundTable.IsRegisteredStandardSpectrum(),
                            QuantitationParamIsReverseSearch = quantitativeParameter.IsReverseSearch,
                            QuantitationParamQuantEvent = quantitativeParameter.QuantEvent,
                            StandardSpectrumDataRef = compoundTable.GetStandardSpectrumDataRef(),
                        },
                        aiPeakIntegrationModel
                    ));
                }
            }

            // Set MsPeakDetectionMethodParameter
            return new MsPeakDetectionParameter(
                massParametersObject,
                massRawDataObject,
                massChromatogramMng,
                colPerformParam,
                (RefIonTypes)quantitativeParameter.IrefpIdentifyMode,
                quantitativeParameter.DefaultProcTimeRt,
                quantitativeParameter.DefaultProcTimeWb,
                quantitativeParameter.RefWindow,
                quantitativeParameter.TargWindow,
                quantitativeParameter.DefaultProcTimeMode,
                massSpcProcessParam,
                massType,
                msPeakDetectionCompoundParameters,
                isProfile
            );
        }

        /// <summary>
        /// Gets the parameters for the compound.
        /// </summary>
        /// <param name="massDataProcObject">The mass data processing object.</param>
        /// <param name="compoundId">The compound identifier.</param>
        /// <param name="peakPickAlgorithm">The peak pick algorithm.</param>
        /// <param name="targetTimeProgList">The target time program list [Output].</param>
        /// <param name="targetTimeProgForDataList">The target time program for data list [Output].</param>
        /// <param name="refIonList">The ref ion list [Output].</param>
        /// <remarks>This method is designed to be used internally in LSSQ Assist module.</remarks>
        public static void GetCompoundParameters(
            MassDataProcObject massDataProcObject,
            short compoundId,
            PeakPickAlgorithms peakPickAlgorithm,
            out List<TimeProg> targetTimeProgList,
            out List<TimeProg> targetTimeProgForDataList,
            out List<MassIdentTable> refIonList)
        {
            // Ref ion number 0 selects the compound-level (target) entries, which is why the
            // builders treat index 0 of their ion loop as the compound itself. Each lookup here
            // only logs its failure, so callers receive whatever the out arguments hold.
            massDataProcObject.GetTimeProgram(out targetTimeProgList, compoundId, 0, peakPickAlgorithm).IfFailedLogError($"Failed to get target TimeProgramList: CompoundId {compoundId}");
            massDataProcObject.GetTimeProgramForData(out targetTimeProgForDataList, compoundId, 0, peakPickAlgorithm).IfFailedLogError($"Failed to get target TimeProgramForDataList: CompoundId {compoundId}");
            // In the shown builders the ref ion table is used only for its Count, which sets the
            // length of the ion loop.
            massDataProcObject.GetIdentPeakTableRef(out refIonList, compoundId).IfFailedLogError($"Failed to get ref ion table: CompoundId {compoundId}");
        }

        /// <summary>
        /// Chooses the chromatogram used as the noise source for one compound and ion index,
        /// according to NoiseDataFileKind: either the current data's chromatogram or one read from
        /// a data file through the load-format objects. Each failure detected here logs an error
        /// and returns null.
        /// </summary>
        private static MassChromatogramObject GetChromatogramForNoiseCalculation(
            HakeiParam hakeiParam,
            MassDataProcObject massDataProcObject,
            IMassChromatogramMng massChromatogramMng,
            LSSDataLoadFormatObject lSSDataLoadFormatObject,
            MassDataLoadFormatObject massDataLoadFormatObject,
            short compId,
            short refIonNo,
            string dataFileName,
            MassType massType)
        {
            switch (hakeiParam.NoiseDataFileKind)
            {
                case HakeiNoiseData.Current:
                    {
                        return GetCurrentChromatogramForNoiseCalculation(hakeiParam, massChromatogramMng, compId, refIonNo, massType);
                    }
                case HakeiNoiseData.Order:
                    {
                        // The file branch runs when NoiseDataFullPath is non-zero or the passed
                        // file name is non-empty; both callers pass the raw data object's FileName
                        // as dataFileName.
                        if (hakeiParam.NoiseDataFullPath != 0 || !string.IsNullOrEmpty(dataFileName))
                        {
                            // The three objects are checked one at a time so the log names the
                            // specific one that is missing.
                            if (massDataProcObject == null)
                            {
                                IoModuleLogger.Error("massDataProcObject is null.");
                                return null;
                            }

                            if (lSSDataLoadFormatObject == null)
                            {
                                IoModuleLogger.Error("lSSDataLoadFormatObject is null.");
                                return null;
                            }

                            if (massDataLoadFormatObject == null)
                            {
                                IoModuleLogger.Error("massDataLoadFormatObject is null.");
                                return null;
                            }

                            // The static tool reads the chromatogram for this compound and ion
                            // index from dataFileName, using the HakeiParam, the processing object
                            // and both load-format objects.
                            var result = MassDataProcObject.MassCalcTool_GetNoiseCalcChromatogramFromDataFileForCompTable(
                                out var chromatogramObject,
                                hakeiParam,
                                dataFileName,
                                massDataProcObject,
                                lSSDataLoadFormatObject,
                                massDataLoadFormatObject,
                                refIonNo,
                                compId);

                            result.IfFailedLogError($"Failed to get chromatogram for noise calculation: dataFileName: {dataFileName}, CompId {compId}, RefIonNo {refIonNo}");

                            // The failure is logged first and then checked again, so a failed read
                            // returns null instead of whatever the out argument was left holding.
                            if (result.Failed())
                            {
                                return null;
                            }

                            return chromatogramObject;
                        }
                        else
                        {
                            IoModuleLogger.Error("No data file name.");
                            return null;
                        }
                    }
                // Any NoiseDataFileKind value other than Current and Order yields null.
                default:
                    {
                        IoModuleLogger.Error("Unknown HakeiNoiseData type.");
                        return null;
                    }
            }
        }

        /// <summary>
        /// Loads the current data's chromatogram for one compound and ion index from the
        /// chromatogram manager. For GCMS data useGcmsSmoothing follows SmoothingMode, and for any
        /// other mass type it follows NoiseRefSmoothing; a non-GCMS run with NoiseRefSmoothing 1
        /// therefore loads with smoothing on even when SmoothingMode is NONE.
        /// </summary>
        private static MassChromatogramObject GetCurrentChromatogramForNoiseCalculation(HakeiParam hakeiParam, IMassChromatogramMng massChromatogramMng, short compId, short refIonNo, MassType massType)
        {
            bool useGcmsSmoothing = false;

            if (MassType.GCMS == massType)
            {
                if (hakeiParam.SmoothingMode != MassSmoothingMethods.NONE)
                {
                    useGcmsSmoothing = true;
                }
            }
            else
            {
                if (hakeiParam.NoiseRefSmoothing != 0)
                {
                    useGcmsSmoothing = true;
                }
            }

            // The two fixed booleans are the same on every call and only the smoothing flag
            // varies; a failed load is logged and the out value is returned as it stands.
            massChromatogramMng.LoadChromatoFromCompTable(
                out MassChromatogramObject chromatogramObject,
                compId,
                refIonNo,
                true,
                false,
                useGcmsSmoothing).IfFailedLogError($"Failed to load chromatogram: CompId {compId}, RefIonNo {refIonNo}");

            return chromatogramObject;
        }

        /// <summary>
        /// Gets the parameters for the ref ion.
        /// </summary>
        /// <param name="massDataProcObject">The mass data processing object.</param>
        /// <param name="compoundId">The compound identifier.</param>
        /// <param name="refIonNo">The ref ion number.</param>
        /// <param name="peakPickAlgorithm">The peak pick algorithm.</param>
        /// <param name="refIonTimeProgList">The ref ion time program list [Output].</param>
        /// <param name="refIonTimeProgForDataList">The ref ion time program for data [Output].</param>
        /// <remarks>This method is designed to be used internally in LSSQ Assist module.</remarks>
        public static void GetRefIonParameters(
            MassDataProcObject massDataProcObject,
            short compoundId,
            short refIonNo,
            PeakPickAlgorithms peakPickAlgorithm,
            out List<TimeProg> refIonTimeProgList,
            out List<TimeProg> refIonTimeProgForDataList)
        {
            // Same pattern as GetCompoundParameters but for one ion index. Only the time programs
            // are fetched, because the ion table itself comes from the compound-level call.
            massDataProcObject.GetTimeProgram(out refIonTimeProgList, compoundId, refIonNo, peakPickAlgorithm).IfFailedLogError($"Failed to get target TimeProgramList: CompoundId {compoundId}, RefIonId {refIonNo}");
            massDataProcObject.GetTimeProgramForData(out refIonTimeProgForDataList, compoundId, refIonNo, peakPickAlgorithm).IfFailedLogError($"Failed to get target TimeProgramForDataList: CompoundId {compoundId}, RefIonId {refIonNo}");
        }
    }

    /// <summary>
    /// The MS peak detector ref ion parameter.
    /// </summary>
    public class MsPeakDetectionRefIonParameter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MsPeakDetectionRefIonParameter"/> class.
        /// </summary>
        /// <param name="refIonId">The ref ion identifier.</param>
        /// <param name="timeProg">The time program.</param>
        /// <param name="timeProgForData">The time program for data.</param>
        /// <remarks>This class is designed to be used internally in IO module.</remarks>
        public MsPeakDetectionRefIonParameter(short refIonId, MassChromatogramObject currentChromatogramForNoiseCalculation, MassChromatogramObject chromatogramForNoiseCalculation, MsPeakDetectionTimeProgramParameter timeProg, MsPeakDetectionTimeProgramParameter timeProgForData)
        {
            this.RefIonId = refIonId;
            // Either chromatogram is null when it could not be loaded.
            this.CurrentChromatogramForNoiseCalculation = currentChromatogramForNoiseCalculation;
            this.ChromatogramForNoiseCalculation = chromatogramForNoiseCalculation;
            // The time program wrappers are required, unlike the chromatograms;
            // MsPeakDetectionTimeProgramParameter.Create always returns a new instance, so the
            // builders above meet this rule.
            this.TimeProg = timeProg ?? throw new System.ArgumentNullException(nameof(timeProg));
            this.TimeProgForData = timeProgForData ?? throw new System.ArgumentNullException(nameof(timeProgForData));
        }

        /// <summary>
        /// Gets the ref ion identifier.
        /// </summary>
        public short RefIonId { get; }

        /// <summary>
        /// Gets the current chromatogram for noise calculation.
        /// </summary>
        public MassChromatogramObject CurrentChromatogramForNoiseCalculation { get; }

        /// <summary>
        /// Gets the file chromatogram for noise calculation.
        /// </summary>
        public MassChromatogramObject ChromatogramForNoiseCalculation { get; }

        /// <summary>
        /// Gets the time program.
        /// </summary>
        public MsPeakDetectionTimeProgramParameter TimeProg { get; }

        /// <summary>
        /// Gets the time program for data.
        /// </summary>
        public MsPeakDetectionTimeProgramParameter TimeProgForData { get; }
    }

    /// <summary>
    /// Holds a time program list in one slot per peak-pick algorithm family. Create fills only the
    /// slot for the given algorithm and GetTimeProgram reads the slot for the algorithm asked for,
    /// so a reader must ask with the same family used at creation, or it gets the unset slot's
    /// null.
    /// </summary>
    public class MsPeakDetectionTimeProgramParameter
    {
        /// <summary>
        /// The setters are public, so a caller can fill several slots on one instance; Create never
        /// fills more than one.
        /// </summary>
        public List<TimeProg> TimeProgram_Pac { get; set; }

        public List<TimeProg> TimeProgram_IPeaks { get; set; }

        public List<TimeProg> TimeProgram_AI_V2 { get; set; }

        public List<TimeProg> TimeProgram_AI_GCMS { get; set; }

        /// <summary>
        /// Example: after Create(list, AI_GCMS_V2), both GetTimeProgram(AI_GCMS) and
        /// GetTimeProgram(AI_GCMS_V2) return list, while GetTimeProgram(Pac) returns null.
        /// </summary>
        public List<TimeProg> GetTimeProgram(PeakPickAlgorithms algorithms)
        {
            switch (algorithms)
            {
                case PeakPickAlgorithms.Pac:
                    {
                        return this.TimeProgram_Pac;
                    }
                case PeakPickAlgorithms.iPreCFinder:
                    {
                        return this.TimeProgram_IPeaks;
                    }
                case PeakPickAlgorithms.AI_V2:
                    {
                        return this.TimeProgram_AI_V2;
                    }
                // AI_GCMS and AI_GCMS_V2 share one slot, matching Create below.
                case PeakPickAlgorithms.AI_GCMS:
                case PeakPickAlgorithms.AI_GCMS_V2:
                    {
                        return this.TimeProgram_AI_GCMS;
                    }
            }

            // Any other algorithm gets a new empty list rather than null, and each such call
            // returns a separate list, so adding to it changes nothing stored here.
            return new List<TimeProg>(); // undefined;
        }

        public static MsPeakDetectionTimeProgramParameter Create(List<TimeProg> timeProgram, PeakPickAlgorithms algorithms)
        {
            MsPeakDetectionTimeProgramParameter msPeakDetectionTimeProgramParameter = new MsPeakDetectionTimeProgramParameter();

            // For an algorithm not listed, the returned instance has every slot null, yet
            // GetTimeProgram for that same algorithm still returns an empty list.
            switch (algorithms)
            {
                case PeakPickAlgorithms.Pac:
                    {
                        msPeakDetectionTimeProgramParameter.TimeProgram_Pac = timeProgram;
                        break;
                    }
                case PeakPickAlgorithms.iPreCFinder:
                    {
                        msPeakDetectionTimeProgramParameter.TimeProgram_IPeaks = timeProgram;
                        break;
                    }
                case PeakPickAlgorithms.AI_V2:
                    {
                        msPeakDetectionTimeProgramParameter.TimeProgram_AI_V2 = timeProgram;
                        break;
                    }
                case PeakPickAlgorithms.AI_GCMS:
                case PeakPickAlgorithms.AI_GCMS_V2:
                    {
                        // This shared slot must stay in step with GetTimeProgram; changing the
                        // mapping in one method without the other breaks the round trip for the
                        // GCMS AI algorithms.
                        msPeakDetectionTimeProgramParameter.TimeProgram_AI_GCMS = timeProgram;
                        break;
                    }
            }

            return msPeakDetectionTimeProgramParameter;
        }
    }
}
