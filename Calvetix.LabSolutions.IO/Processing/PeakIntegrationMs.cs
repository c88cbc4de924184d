/*
 * Runs MS peak integration for a list of compounds in three stages. First, each compound's
 * processing window is filled in from the quantitation defaults when it is unset, and the caller's
 * CompoundParameters list is rewritten in place. Next, the chromatograms of compounds that use AI
 * peak-pick algorithms are batched into one request per algorithm, and the picked peaks are
 * collected in a dictionary keyed by compound and ref-ion position. Finally, each compound's
 * selected ref ions are integrated in turn: time-program choice, AI peak merge, integration,
 * post-processing, area and height percent, optional baseline correction, similarity and noise.
 * The first failing step ends the whole run and leaves the output null.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using AIChromatoID = Calvetix.LabSolutions.IO.LSSDataProc.AIChromatoID;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Public class of peak integration MS compounds of I/O module
    /// </summary>
    public static class PeakIntegrationMs
    {
        /// <summary>
        /// Integrates peaks for MS compounds.
        /// </summary>
        /// <param name="peakDetectionParameter">Peak detection parameter.</param>
        /// <param name="peakDetectionOutput">Peak detection output.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        public static IoModuleResult IntegratePeaksForMsCompounds(MsPeakDetectionParameter peakDetectionParameter, out MsPeakDetectionOutput peakDetectionOutput)
        {
            // Computed before the null check, so a null parameter reads as false here instead of
            // throwing.
            var isProfile = peakDetectionParameter != null && peakDetectionParameter.IsProfile;

            var ioModuleResult = IoModuleResult.S_OK;
            // Set first so that every early return hands back a null output.
            peakDetectionOutput = null;

            if (peakDetectionParameter == null)
            {
                IoModuleLogger.Error("peakDetectionParameter is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            // Process AI peak integration
            MsPeakDetectionCompoundSetting compoundSetting;
            // Each entry is rebuilt around a possibly defaulted setting and written back into the
            // caller's list. A second run leaves it unchanged, because the defaulting only fires
            // while a processing time is zero or less.
            for (int i = 0; i < peakDetectionParameter.CompoundParameters.Count; i++)
            {
                compoundSetting = peakDetectionParameter.CompoundParameters[i].CompoundSetting;

                // compoundSetting is passed by ref and may be replaced by a new object. The new
                // object, not the one stored in the list, is used in the constructor below.
                SetDefaultToCompTable(ref compoundSetting,
                        peakDetectionParameter.QuantitationParamDefaultProcTimeRt,
                        peakDetectionParameter.QuantitationParamDefaultProcTimeWb,
                        peakDetectionParameter.QuantitationParamRefWindow,
                        peakDetectionParameter.QuantitationParamTargWindow,
                        peakDetectionParameter.QuantitationParamDefaultProcTimeMode,
                        peakDetectionParameter.CompoundParameters[i].SpectrumSimilarityParameter.Rt,
                        peakDetectionParameter.MassType);

                // All other parts of the compound parameter are carried over unchanged. Only the
                // setting can differ from the entry being replaced.
                var newCompoundParameter = new MsPeakDetectionCompoundParameter(
                    compoundSetting,
                    peakDetectionParameter.CompoundParameters[i].HakeiParam,
                    peakDetectionParameter.CompoundParameters[i].TargetTimeProgList,
                    peakDetectionParameter.CompoundParameters[i].TargetTimeProgForDataList,
                    peakDetectionParameter.CompoundParameters[i].RefIonParameters,
                    peakDetectionParameter.CompoundParameters[i].SpectrumSimilarityParameter,
                    peakDetectionParameter.CompoundParameters[i].AIModelParameter);

                peakDetectionParameter.CompoundParameters[i] = newCompoundParameter;
            }

            // Runs once for all compounds before any integration, so each ref ion can later look
            // up its AI peaks by compound ID and ref-ion position. Non-AI compounds simply have no
            // entries.
            ioModuleResult = ProcessAIPeakIntegration(
                peakDetectionParameter.CompoundParameters,
                peakDetectionParameter.QuantitationParamIrefpIdentifyMode,
                peakDetectionParameter.MassChromatogramMng,
                out var aiPeakDict);
            // If AI picking fails, no compound is integrated.
            if (ioModuleResult.Failed())
            {
                ioModuleResult.LogError("Failed to process AI peak integration.");
                return ioModuleResult;
            }

            // Process each compound
            var peakDetectionCompoundOutput = new List<MsPeakDetectionCompoundOutput>();
            foreach (var compoundParameter in peakDetectionParameter.CompoundParameters)
            {
                // Every compound shares the same raw data, chromatogram manager, AI dictionary and
                // processing settings; only compoundParameter varies.
                ioModuleResult = IntegratePeakForMsCompound(compoundParameter, peakDetectionParameter.QuantitationParamIrefpIdentifyMode, peakDetectionParameter.MassRawDataObject, peakDetectionParameter.MassParametersObject, peakDetectionParameter.MassChromatogramMng, aiPeakDict, isProfile, peakDetectionParameter.MassType, peakDetectionParameter.MassSpcProcessParam, peakDetectionParameter.ColPerformParam
                    , out var compoundOutput);
                if (ioModuleResult.Failed())
                {
                    ioModuleResult.LogError($"Failed to integrate peaks for compound {compoundParameter.CompoundSetting.CompoundId}.");
                    return ioModuleResult;
                }
                // Outputs keep the order of CompoundParameters, one per compound, including the
                // empty output of a Discovery compound.
                peakDetectionCompoundOutput.Add(compoundOutput);
            }

            // Store result in output structure
            peakDetectionOutput = new MsPeakDetectionOutput(peakDetectionCompoundOutput);
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Integrates peaks for a single MS compound.
        /// </summary>
        /// <param name="compoundParameter">Compound parameter.</param>
        /// <param name="irefpIdentifyMode">Reference ion type.</param>
        /// <param name="massRawData">Mass raw data.</param>
        /// <param name="massParametersObject">Mass parameter object.</param>
        /// <param name="massChromatogramMng">Mass chromatogram manager.</param>
        /// <param name="aiPeakDict">AI peak dictionary.</param>
        /// <param name="bProfile">Profile flag.</param>
        /// <param name="massType">Mass type.</param>
        /// <param name="massSpcProcessParam">Mass spectrum process parameter.</param>
        /// <param name="colPerformParam">Column performance parameter.</param>
        /// <param name="output">Output parameter.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        static IoModuleResult IntegratePeakForMsCompound(MsPeakDetectionCompoundParameter compoundParameter
            , RefIonTypes irefpIdentifyMode
            , IMassRawData massRawData
            , IMassParametersObject massParametersObject
            , IMassChromatogramMng massChromatogramMng
            , AIPeakDictionary aiPeakDict
            , bool bProfile
            , MassType massType
            , MassSpcProcessParam massSpcProcessParam
            , ColPerfomParam colPerformParam
            ,out MsPeakDetectionCompoundOutput output)
        {
            var ret = IoModuleResult.S_OK;
            // compoundSetting already holds the defaulted processing window written back by the
            // caller's first loop.
            var compoundSetting = compoundParameter.CompoundSetting;
            var compoundId = compoundSetting.CompoundId;
            var hakei = compoundParameter.HakeiParam;

            // Discovery type compounds do not require chromatogram processing, so exit here
            if (PeakTypes.Discovery == compoundSetting.CompoundType) {
                // A Discovery compound gets an output with no ref-ion entries, and none of its ref
                // ions are looked at.
                output = new MsPeakDetectionCompoundOutput(compoundId, new List<MsPeakDetectionRefIonOutput>());
                return IoModuleResult.S_OK;
            }

            // Determine RefIonId to process
            IEnumerable<short> refIonIds;
            // Ref ions are chosen by position. With three ref ions, a normal mode gives IDs 0, 1
            // and 2, while PeakDetectionOnly gives only 0. ProcessAIPeakIntegration makes the same
            // choice, so the AI lookups below match.
            if (irefpIdentifyMode != RefIonTypes.PeakDetectionOnly)
            {
                refIonIds = Enumerable.Range(0, compoundParameter.RefIonParameters.Count).Select(x => (short)x);
            }
            else
            {
                // For PeakDetectionOnly, only process the first RefIonId
                refIonIds = Enumerable.Range(0, 1).Select(x => (short)x);
            }

            // Determine time program to use
            var targetTimeProg = compoundParameter.TargetTimeProgList.GetTimeProgram(hakei.PeakPickAlgorithm);
            // These compound-level programs, picked for the compound's algorithm, are only the
            // fallback used when a ref ion has no program of its own.
            var targetTimeProgForData = compoundParameter.TargetTimeProgForDataList.GetTimeProgram(hakei.PeakPickAlgorithm);

            // Process each RefIonId
            var dicRefIonOutput = new List<MsPeakDetectionRefIonOutput>();
            foreach (var refIonId in refIonIds)
            {

                // The position is used as an index here. The output is tagged with the ref ion's
                // own RefIonId, which is read inside IntegratePeaksForRefIonChromatogram.
                var refIonParameter = compoundParameter.RefIonParameters[refIonId];


                // The key is built from the position, matching the keys stored during AI picking.
                var chromatoID = new AIChromatoID(compoundId, refIonId);
                // With no entry, for a non-AI compound or a ref ion whose chromatogram was empty,
                // aiPeaks is null and the integration takes the non-AI path.
                aiPeakDict.TryGetValue(chromatoID, out var aiPeaks);


                ret = IntegratePeaksForRefIonChromatogram(massRawData
                                  , massChromatogramMng
                                  , massParametersObject
                                  , compoundSetting
                                  , hakei                                       // Reference here
                                  , refIonParameter                             // Contains chromatogram to process
                                  , targetTimeProg                              // Default time program
                                  , targetTimeProgForData                       // Default time program for data
                                  , aiPeaks
                                  , massSpcProcessParam
                                  , colPerformParam
                                  , bProfile
                                  , massType
                                  , compoundParameter.SpectrumSimilarityParameter
                                  , out var refIonOutput);
                // One failing ref ion fails the compound, and the results already made for earlier
                // ref ions are dropped.
                if (ret.Failed())
                {
                    ret.LogError($"Failed to IntegratePeaksForTargetChromatogram for refIonId {refIonId}.");
                    output = null;
                    return ret;
                }
                // Results are added in ref-ion position order.
                dicRefIonOutput.Add(refIonOutput);
            }

            // Store result in output structure
            output = new MsPeakDetectionCompoundOutput(compoundId, dicRefIonOutput);
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Calculates the area percent and height percent of peaks.
        /// </summary>
        /// <param name="massPeaks">Reference of mass peak table list.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        static IoModuleResult CalcAreaPercentAndHeightPercent(ref List<MassPeakTable> massPeaks)
        {
            // A null list is not an error; nothing is computed.
            if (massPeaks == null)
                return IoModuleResult.S_OK;

            // Peaks whose PeakFlag has bit 8192 set are left out of both totals, and their AreaPct
            // and HeightPct are not touched.
            double TotalArea = 0.0;
            double TotalHeight = 0.0;
            for (int i = 0; i < massPeaks.Count; i++) {
                if ((massPeaks[i].PeakFlag & 8192u) == 0u) {
                    TotalArea += massPeaks[ i ].Area;
                    TotalHeight += massPeaks[ i ].Height;
                }
            }

            // A second pass is needed because each share depends on the totals from the first
            // pass. For example, two counted peaks with areas 30 and 10 give an AreaPct of 75 and
            // 25.
            for (int i = 0; i < massPeaks.Count; i++) {
                if ((massPeaks[i].PeakFlag & 8192u) == 0u) {
                    // When a total is zero, the percent is set to 0 instead of dividing by zero.
                    massPeaks[ i ].AreaPct = 0.0 != TotalArea ? massPeaks[ i ].Area / TotalArea * 100.0 : 0.0;
                    massPeaks[ i ].HeightPct = 0.0 != TotalHeight ? massPeaks[ i ].Height / TotalHeight * 100.0 : 0.0;
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Integrates peaks for a RefIon chromatogram.
        /// </summary>
        /// <param name="massRawData">Mass raw data.</param>
        /// <param name="massChromatogramMng">Mass chromatogram manager.</param>
        /// <param name="massParametersObject">Mass parameter object.</param>
        /// <param name="compoundSetting">Compound setting.</param>
        /// <param name="hakeiParam">Hakei parameter.</param>
        /// <param name="refIonParameter">RefIon parameter.</param>
        /// <param name="targetTimeProg">Target time prog list (Default time program)</param>
        /// <param name="targetTimeProgForData">Target time prog list for data (Default time program for data)</param>
        /// <param name="aiPeaks">AI peak list. If null, is not AI.</param>
        /// <param name="spcProcessParam">Spectrum processing parameter.</param>
        /// <param name="colPerformParam">Column performance parameter.</param>
        /// <param name="bProfile">Profile flag.</param>
        /// <param name="massType">Mass type.</param>
        /// <param name="similarityParameter">Spectrum similarity parameter.</param>
        /// <param name="output">Output parameter.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        static IoModuleResult IntegratePeaksForRefIonChromatogram( IMassRawData massRawData
                                      , IMassChromatogramMng massChromatogramMng
                                      , IMassParametersObject massParametersObject
                                      , MsPeakDetectionCompoundSetting compoundSetting
                                      , HakeiParam hakeiParam      // Reference here
                                      , MsPeakDetectionRefIonParameter refIonParameter
                                      , List<TimeProg> targetTimeProg           // Default time program
                                      , List<TimeProg> targetTimeProgForData    // Default time program for data
                                      , List<Calvetix.AIPeakIntegration.Peak> aiPeaks
                                      , MassSpcProcessParam spcProcessParam
                                      , ColPerfomParam colPerformParam
                                      , bool bProfile
                                      , MassType massType
                                      , MsSpectrumSimilarityParameter similarityParameter
                                      ,out MsPeakDetectionRefIonOutput output)
        {
            var compoundId = compoundSetting.CompoundId;
            var compoundType = compoundSetting.CompoundType;
            var refIonId = refIonParameter.RefIonId;
            var ret = IoModuleResult.S_OK;
            // Raw data is needed for integration and similarity, so the method stops before
            // fetching any chromatogram.
            if (massRawData == null)
            {
                IoModuleLogger.Error("massRawData is null.");
                output = null;
                return IoModuleResult.E_INVALIDARG;
            }

            // Gives an empty chromatogram and peak table for Discovery compounds.
            if ( PeakTypes.Discovery == compoundType)
            {
                output = new MsPeakDetectionRefIonOutput(refIonId, new MassChromatogramObject(), new List<MassPeakTable>());
                IoModuleLogger.Information($"Discovery type compound {compoundId} does not require chromatogram processing.");
                return IoModuleResult.S_OK;
            }
            // Determine time program
            var timeProg = refIonParameter.TimeProg.GetTimeProgram(hakeiParam.PeakPickAlgorithm);
            // The ref ion's own program for the algorithm wins. A null or empty one falls back to
            // the compound default.
            if (timeProg == null || timeProg.Count == 0)
            {
                timeProg = targetTimeProg;  // Default time program
            }

            // Add AI peaks to time program if any
            if( aiPeaks != null)
            {
                // GC-MS AI algorithms convert peaks with a separate routine from the other AI
                // algorithms.
                var aiTimeProgList = PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm) ? AIPeakIntegrationAdapter.ToTimeProg_GCMS(aiPeaks) : AIPeakIntegrationAdapter.ToTimeProg(aiPeaks);
                // AI time-program entries are appended to a copy, so neither the ref ion's own list
                // nor the compound's shared default list changes for the ref ions that follow.
                timeProg = new List<TimeProg>(timeProg);
                // The AI entries follow the chosen program's entries.
                timeProg.AddRange(aiTimeProgList);
            }

            // Determine time program for data
            var timeProgForData = refIonParameter.TimeProgForData.GetTimeProgram(hakeiParam.PeakPickAlgorithm);
            // Same fallback rule as for the time program, applied to the program for data.
            if (timeProgForData == null || timeProgForData.Count == 0)
            {
                timeProgForData = targetTimeProgForData;    // Default time program for data
            }


            // Get chromatogram for id
            ret = massChromatogramMng.GetRefIonChromatogram(out var refIonChrom, compoundId, refIonId, getRawData:true, isMSChrom:false);
            // The same chromatogram is later returned in the output and, when baseline correction
            // is on, corrected in place.
            if (ret.Failed())
            {
                ret.LogError($"Failed to GetRefIonChromatogram for compoundId {compoundId}, refIonId {refIonId}.");
                output = null;
                return ret;
            }

            // Integrates only between the compound's start and end processing times, which may be
            // the defaults computed in SetDefaultToCompTable.
            ret = MassDataProcObject.IntegrateIDChromSub(massRawData,
                                                             hakeiParam,
                                                             timeProg,                        // Using ref ion specific timeProg
                                                             timeProgForData,                 // Using ref ion specific timeProgForData
                                                             spcProcessParam,
                                                             refIonChrom,          // Chromatogram for requested type
                                                             massParametersObject,
                                                             out var normalChromIntegration,
                                                             compoundSetting.StartProcessingTime,
                                                             compoundSetting.EndProcessingTime,
                                                             colPerformParam,
                                                             bProfile,
                                                             compoundId,
                                                             refIonId,
                                                             massType);
            // On failure, no post-processing runs and the output is null.
            if (ret.Failed())
            {
                ret.LogError($"Failed to IntegrateIDChromSub for compoundId {compoundId}, refIonId {refIonId}.");
                output = null;
                return ret;
            }

            // Correct peak table after AI peak integration
            if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.AI_V2)
            {
                // Only AI_V2 and the GC-MS AI algorithms reconcile the integrated peaks with the
                // AI peaks. Any other algorithm keeps the peak table exactly as it was integrated.
                AIPeakIntegrationAdapter.Postprocess(ref aiPeaks, ref normalChromIntegration);
            }
            else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
            {
                AIPeakIntegrationAdapter.Postprocess_GCMS(ref aiPeaks, ref normalChromIntegration);
            }

            // Calculate area percent and height percent
            ret = CalcAreaPercentAndHeightPercent(ref normalChromIntegration);
            // The percentages are computed before the optional baseline correction below.
            if (ret.Failed())
            {
                ret.LogError($"Failed to CalcAreaPercent for refIonId {refIonId}.");
                output = null;
                return ret;
            }

            // Baseline correction
            if (hakeiParam.BaselineCorrect == 1
                && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
            {
                // Correct baseline for chromatogram and peak table
                MassDataProcObject.CorrectBaselineForChromatogram(normalChromIntegration, refIonChrom, hakeiParam.BaselineFollowingDegree);
                // Correction runs only when BaselineCorrect is 1 and the algorithm is iPreCFinder.
                // The chromatogram is corrected before the peak table.
                MassDataProcObject.CorrectBaselineForPeakTable(ref normalChromIntegration);
            }

            // Calculate spectrum similarity
            ret = MsSpectrumProcessing.CalculateSimilarity(
            similarityParameter,
            massRawData,
            refIonId,
            normalChromIntegration,
            spcProcessParam,
            bProfile,
            massType,
            massParametersObject);

            // Clone chromatogram for noise calculation (Baseline is not corrected for noise calculation)
            var tmpChrom = refIonParameter.CurrentChromatogramForNoiseCalculation?.Clone();
            // The clone keeps the ref ion's stored chromatogram unchanged when the copy is
            // corrected. If the ref ion has no such chromatogram, tmpChrom is null.
            if ((hakeiParam.NoiseDataFileKind == NoiseCalcDataFile.SelectDataFile)
                && (hakeiParam.BaselineCorrect == 1)
                && (hakeiParam.NoiseRefSmoothing != 0) 
                && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder
               )
            {
                // All four conditions must hold, so the noise chromatogram is corrected only for
                // iPreCFinder with baseline correction on, a selected data file and non-zero noise
                // smoothing.
                BaselineCorrection.CorrectBaseline(tmpChrom, normalChromIntegration, hakeiParam.BaselineFollowingDegree);
            }

            // Noise calculation (for each peak)
            ret = NoiseCalculationMs.CalculateNoiseForMsPeaks(
                tmpChrom,
                refIonParameter.ChromatogramForNoiseCalculation,
                massType,
                hakeiParam,
                ref normalChromIntegration,
                compoundSetting.StartProcessingTime,
                compoundSetting.EndProcessingTime,
                compoundSetting.NoiseStartTimeForGcms,
                compoundSetting.NoiseEndTimeForGcms);

            // A noise failure discards the whole ref-ion result, including the similarity already
            // computed.
            if (ret.Failed())
            {
                ret.LogError($"Failed to CalculateNoiseForMsPeaks for refIonId {refIonId}.");
                output = null;
                return ret;
            }


            // Store result in output structure
            output = new MsPeakDetectionRefIonOutput(refIonId, refIonChrom, normalChromIntegration);
            // ret here is the noise calculation's result, which has already been checked as
            // successful.
            return ret;
        }

        /// <summary>
        /// Sets the default to comp table.
        /// </summary>
        /// <param name="compTbl">Compound setting (reference).</param>
        /// <param name="quantitationParamDefaultProcTimeRt">Default processing time RT.</param>
        /// <param name="quantitationParamDefaultProcTimeWb">Default processing time WB.</param>
        /// <param name="quantitationParamRefWindow">Reference window.</param>
        /// <param name="quantitationParamTargWindow">Target window.</param>
        /// <param name="quantitationParamDefaultProcTimeMode">Default processing time mode.</param>
        /// <param name="rt">Retention time.</param>
        /// <param name="massType">Mass type.</param>
        static void SetDefaultToCompTable(ref MsPeakDetectionCompoundSetting compTbl, int quantitationParamDefaultProcTimeRt, short quantitationParamDefaultProcTimeWb, short quantitationParamRefWindow, short quantitationParamTargWindow, short quantitationParamDefaultProcTimeMode, int rt, MassType massType)
        {
            // Defaults apply when either time is zero or less. Both times are then recomputed
            // around rt, which also replaces a positive value that was already set.
            if (compTbl.StartProcessingTime <= 0 || compTbl.EndProcessingTime <= 0)
            {
                var tmpStart = compTbl.StartProcessingTime;
                var tmpEnd = compTbl.EndProcessingTime;

                // Mode 0 uses a fixed half-width. For example, rt 6000 and DefaultProcTimeRt 1000
                // give 5000 to 7000, while rt 500 gives a start of -500, clamped to 0, and an end
                // of 1500.
                if (0 == quantitationParamDefaultProcTimeMode)
                {
                    tmpStart = rt - quantitationParamDefaultProcTimeRt;
                    if(tmpStart < 0)
                    {
                        tmpStart = 0;
                    }

                    tmpEnd = rt+ quantitationParamDefaultProcTimeRt;
                }
                else
                {
                    // Any other mode scales the window band range by DefaultProcTimeWb. For
                    // example, a range of 4200 with Wb 2 around rt 60000 gives 51600 to 68400.
                    var windowBandRange = GetWindowBandRange(compTbl, quantitationParamTargWindow, quantitationParamRefWindow, rt, massType);
                    tmpStart = rt - windowBandRange * quantitationParamDefaultProcTimeWb;
                    if (tmpStart < 0)
                    {
                        tmpStart = 0;
                    }

                    tmpEnd = rt + windowBandRange * quantitationParamDefaultProcTimeWb;
                }

                // A new setting replaces the one the caller holds through ref. Every field except
                // the two times is copied from the old one.
                compTbl = new MsPeakDetectionCompoundSetting(
                    compTbl.CompoundId,
                    compTbl.CompoundType,
                    compTbl.WbFlag,
                    compTbl.Band,
                    tmpStart,
                    tmpEnd,
                    compTbl.NoiseStartTimeForGcms,
                    compTbl.NoiseEndTimeForGcms);
            }
        }

        /// <summary>
        /// Gets the window band range.
        /// </summary>
        /// <param name="compTbl">Compound setting.</param>
        /// <param name="quantitationParamTargWindow">Target window.</param>
        /// <param name="quantitationParamRefWindow">Reference window.</param>
        /// <param name="rt">Retention time.</param>
        /// <param name="massType">Mass type.</param>
        /// <returns>Window band range.</returns>
        private static int GetWindowBandRange(MsPeakDetectionCompoundSetting compTbl, short quantitationParamTargWindow, short quantitationParamRefWindow, int rt, MassType massType)
        {
            int windowBandRange = 0;
            // With WbFlag 1, the range grows with rt. Any other value uses the compound's fixed
            // Band.
            if (1 == compTbl.WbFlag)
            {
                windowBandRange = rt;

                // Internal-standard compounds, and compounds the setting marks as target kind for
                // the given mass type, use the target window. All others use the reference window.
                if ((PeakTypes.Is == compTbl.CompoundType) || (compTbl.IsTypeTargetKind(massType == MassType.GCMS)))
                {
                    // The window is divided by 100 twice and 1200 is added; the cast then
                    // truncates. For example, rt 60000 with window 500 gives 30,000,000 / 100 /
                    // 100 = 3000, plus 1200, so 4200.
                    windowBandRange = (int)((((double)windowBandRange * quantitationParamTargWindow) / 100.0) / 100.0 + 1200.0);
                }
                else
                {
                    windowBandRange = (int)((((double)windowBandRange * quantitationParamRefWindow) / 100.0) / 100.0 + 1200.0);
                }
            }
            else
            {
                windowBandRange = compTbl.Band;
            }

            return windowBandRange;
        }

        /// <summary>
        /// Collects the chromatograms of every compound that uses an AI peak-pick algorithm, scales
        /// each through the adapter while keeping its min and range, and sends one request per
        /// algorithm. It then maps the returned peak intensities back using the stored min and
        /// range. The result is a dictionary keyed by compound ID and ref-ion position; a failed
        /// fetch or pick returns at once with whatever the dictionary already holds.
        /// </summary>
        private static IoModuleResult ProcessAIPeakIntegration(IReadOnlyList<MsPeakDetectionCompoundParameter> compoundParameters, RefIonTypes quantitationParamIrefpIdentifyMode, IMassChromatogramMng massChromatogramMng, out AIPeakDictionary aiPeakDict)
        {
            var ret = IoModuleResult.S_OK;
            // Created before any work, so callers get an empty dictionary rather than null when no
            // compound uses AI.
            aiPeakDict = new AIPeakDictionary();

            // Group compunds by algorithm
            var dicRequest = new Dictionary<PeakPickAlgorithms, Calvetix.AIPeakIntegration.PeakPickingRequest>();
            // Keeps the min and range produced when each chromatogram was converted, so the second
            // pass can transform that chromatogram's peaks.
            var dicTransformParam = new Dictionary<AIChromatoID, (double min, double range)>();

            foreach (var compound in compoundParameters)
            {
                var compoundId = compound.CompoundSetting.CompoundId;
                // Compounds with non-AI algorithms add nothing, so later lookups for them find no
                // entry.
                if (PeakPickAlgorithm.IsAIPeakPickAlgorithm(compound.HakeiParam.PeakPickAlgorithm))
                {

                    // Make request
                    var modelId = compound.AIModelParameter.ModelID;
                    var timeProg = compound.TargetTimeProgForDataList.GetTimeProgram(compound.HakeiParam.PeakPickAlgorithm);


                    // Every mode except PeakDetectionOnly takes every ref ion, as the
                    // integration loop does.
                    var sourceRefIonIds = quantitationParamIrefpIdentifyMode != RefIonTypes.PeakDetectionOnly ?
                    Enumerable.Range(0, compound.RefIonParameters.Count).Select(x => (short)x) : // for normal
                        Enumerable.Range(0, 1).Select(x => (short)x);               // for PeakDetectionOnly

                    foreach (var refIonId in sourceRefIonIds)
                    {
                        ret = massChromatogramMng.GetRefIonChromatogram(out var refIonChrom, compoundId, refIonId, getRawData: true, isMSChrom: false);
                        if (ret.Failed())
                        {
                            IoModuleLogger.Error("Failed to GetRefIonChromatogram");
                            return ret;
                        }

                        // An empty chromatogram is left out of the request. That ref ion then gets
                        // no AI peaks and takes the non-AI path during integration.
                        if (refIonChrom.RetTimeList.Length == 0)
                        {
                            continue;
                        }


                        var chromatoID = new AIChromatoID(compoundId, refIonId);
                        // Requests are keyed by the ID's string form, while the transform
                        // parameters use the ID itself.
                        var chromatoIDKey = chromatoID.ToString();
                        (Calvetix.AIPeakIntegration.Chromatogram chromato, double min, double range) = !PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(compound.HakeiParam.PeakPickAlgorithm) ?
                            AIPeakIntegrationAdapter.MakeAiChromato(refIonChrom) :
                            AIPeakIntegrationAdapter.MakeAiChromatoNoPreprocess (refIonChrom);

                        // Store transform parameter
                        dicTransformParam[chromatoID] = (min, range);

                        // Store request
                        Calvetix.AIPeakIntegration.PeakPickingRequest request = null;
                        // One request per algorithm. The model ID comes from whichever compound
                        // first creates the request, and later compounds with the same algorithm
                        // join that request under that model.
                        if (!dicRequest.TryGetValue(compound.HakeiParam.PeakPickAlgorithm, out request))
                        {
                            request = new Calvetix.AIPeakIntegration.PeakPickingRequest();
                            request.ModelID = modelId.ToString();
                            dicRequest[compound.HakeiParam.PeakPickAlgorithm] = request;
                        }
                        // A repeated key would overwrite the earlier chromatogram in the request.
                        request.CompoundIDToChromatogram[chromatoIDKey] = chromato;
                    }

                }
            }

            // Process each algorithm
            foreach (var algorithm in dicRequest.Keys)
            {
                // A new adapter is made per algorithm, and each adds its peaks to the same shared
                // dictionary.
                var adapter = new AIPeakIntegrationAdapter(algorithm);
                var request = dicRequest[algorithm];
                ret = adapter.PickPeaks(request, ref aiPeakDict);

                // The first failing algorithm stops the run, and algorithms not yet processed get
                // no peaks.
                if (ret.Failed())
                {
                    IoModuleLogger.Error("Failed to PickPeaks");
                    return ret;
                }
            }

            // Inverse transform peaks
            foreach (var kv in dicTransformParam)
            {
                var chromatoID = kv.Key;
                var range = kv.Value.range;
                var min = kv.Value.min;
                // Chromatograms for which picking returned no peak list are skipped.
                if (aiPeakDict.TryGetValue(chromatoID, out var peaks))
                {
                    foreach (var peak in peaks)
                    {
                        // Each peak of a chromatogram is transformed with the min and range stored
                        // for that same chromatogram when it was converted.
                        peak.TransformIntensity(min, range);
                    }
                }
            }

            // Reached only when every fetch and every pick succeeded.
            return IoModuleResult.S_OK;
        }
    }
}
