/*
 * Runs mass-spectral library searches for GC-MS qualitative peaks and keeps a sample's qualitative
 * result list in step with a peak table. LibrarySearchPeak chooses which spectrum to search from
 * the peak type and model peak count, passes each search result to AddLibrarySearchHits, and
 * records the best selected hit across model peaks. SynchronizeQualitativeResultsWithPeakDataList
 * first deletes integrated and manual results missing from the table, then adds table peaks not
 * yet present, with PeakTypeFromMassPeakTable deciding each type from a flag bit.
 * CalculateAreaPercentForAllQualitativeResults normalizes areas over those same two peak types,
 * and the RI penalty and model peak helpers read their settings from the parent's Insight object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject : IDisposable
    {
        #region TYPE: MassQualitativeObject

        /// <summary>
        /// Internal implementation of 'subsection' object
        /// </summary>
        public partial class MassQualitativeObject
        {
            // -- LibrarySearch -----------------------
            private Generic.IoModuleResult LibrarySearchPeak(Data.DataObject dataObj, Insight.InsightObject.SampleResultObject sampleResult, short peakIndex, IReadOnlyList<MassDataProc.MassLibLibraryReader> readers = null)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.LibrarySearchPeak(" + peakIndex + ")");

                // A null or empty reader list means every loaded library is searched; otherwise
                // only the given readers are used, which is why readers is null-forgiven in the
                // second branch of each search below.
                bool useAllLoadedLibraries = readers == null || readers.Count == 0;
                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;

                // peakIndex is zero-based while qualitative results are indexed from 1, so peak 0
                // maps to result 1.
                Insight.InsightObject.QualitativeResultObject? qualResult = sampleResult.GetQualitativeResult(peakIndex + 1);
                if (qualResult == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                // Only GC-MS results carry the spectrum and model peak data needed here, so any
                // other result type is treated as a hard error rather than a failure code.
                if (!(qualResult is Insight.InsightObject.GCMSQualitativeResultObject massQualResult))
                {
                    throw new InvalidOperationException($"{nameof(LibrarySearchPeak)}: Unable to access GCMSQualitativeResultObject information.");
                }
                // Spectrum-only peaks already hold their own spectrum, so it is searched directly
                // without pulling one from the data file.
                if (Insight.InsightObject.GCMSQualitativeResultObject.PeakType.AddedSpectrumOnly == massQualResult.PeaksType)
                {
                    result = useAllLoadedLibraries
                        ? dataObj.MS.Library.LibSimilaritySearch(massQualResult.Spectrum!, out List<Generic.Param.MS.MassLibSiList> siList)
                        : dataObj.MS.Library.LibSimilaritySearch(massQualResult.Spectrum!, readers!, out siList);
                    if (Generic.Tool.Failed(result))
                    {
                        return result; // error
                    }

                    // No model peak is involved here, so the hits are attached to the qualitative
                    // result itself.
                    AddLibrarySearchHits(siList, readers, massQualResult, null);
                }
                else
                {
                    int modelPeakCount = massQualResult.ModelPeakCount;
                    // With no deconvolution model peaks, a spectrum is extracted from the raw data
                    // over the peak's segment, event, RT and start/end window and searched
                    // instead.
                    if (modelPeakCount == 0)
                    {
                        result = dataObj.MS.Spectrum.GetMSSpectrumForMCPeakData(massQualResult.Segment, massQualResult.EventNo,
                                                                  massQualResult.RT, massQualResult.PeakStart,
                                                                  massQualResult.PeakEnd, out Generic.MassSpectrumObject peakSpec_MshieldAlign);
                        if (Generic.Tool.Failed(result))
                        {
                            return result; // error
                        }
                        result = useAllLoadedLibraries
                            ? dataObj.MS.Library.LibSimilaritySearch(peakSpec_MshieldAlign, out List<Generic.Param.MS.MassLibSiList> siList)
                            : dataObj.MS.Library.LibSimilaritySearch(peakSpec_MshieldAlign, readers!, out siList);
                        if (Generic.Tool.Failed(result))
                        {
                            return result; // error
                        }

                        AddLibrarySearchHits(siList, readers, massQualResult, null);
                    }
                    else
                    {
                        // These track the model peak whose selected hit has the highest
                        // similarity; -1 means nothing has been selected yet.
                        int maxScorePeakIndex = -1;
                        int maxScoreHitIndex = -1;
                        int maxScore = -1;
                        for (int mPeakIndex = 0; mPeakIndex < modelPeakCount; mPeakIndex++)
                        {
                            Insight.InsightObject.ModelPeakObject modelPeakObject = massQualResult.GetModelPeak(mPeakIndex);
                            result = useAllLoadedLibraries
                                ? dataObj.MS.Library.LibSimilaritySearch(modelPeakObject.Spectrum, out List<Generic.Param.MS.MassLibSiList> siList)
                                : dataObj.MS.Library.LibSimilaritySearch(modelPeakObject.Spectrum, readers!, out siList);
                            if (Generic.Tool.Failed(result))
                            {
                                return result; // error
                            }

                            // Hits must be added before reading SelectedHitIndex, since the
                            // selection is made against the hits just attached to this model peak.
                            AddLibrarySearchHits(siList, readers, massQualResult, modelPeakObject);

                            int selectedHitIndex_mModel = modelPeakObject.SelectedHitIndex;
                            if (selectedHitIndex_mModel >= 0)
                            {
                                Insight.InsightObject.LibSearchHitObject hit = modelPeakObject.GetLibSearchHit(selectedHitIndex_mModel);
                                // The strict comparison keeps the earlier model peak on ties; for
                                // example similarities 85, 92, 92 select model peak 1.
                                if (hit.Similarity > maxScore)
                                {
                                    maxScorePeakIndex = mPeakIndex;
                                    maxScoreHitIndex = modelPeakObject.SelectedHitIndex;
                                    maxScore = hit.Similarity;
                                }
                            }
                        }
                        // The overall selection is only changed when at least one model peak had a
                        // selected hit.
                        if (maxScoreHitIndex >= 0)
                        {
                            massQualResult.SetSelectedLibrarySearchHitIndex(maxScorePeakIndex, maxScoreHitIndex);
                        }
                    }
                }

                Generic.IoModuleLogger.Verbose($"Info:IoModuleObject.MS.LibrarySearchPeak()=>{result}");
                // Only this final path passes the result through SetLastError; the earlier error
                // returns hand back the failing code directly.
                return _parent._methodObj.SetLastError(result);
            }

            // -- Calculate RIPenaltyAndLibScore
            private void CalculateRIPenaltyAndLibScore(float measuredRI, ushort libRI, short libSI, out int riPenalty, out int libScore)
            {
                // With no measured RI (zero or negative), no penalty is applied and the score
                // equals the library SI, floored at zero.
                riPenalty = 0;
                if (measuredRI > 0.0F)
                {
                    var insight = _parent.IO.GetInsightObject();
                    Insight.InsightObject.QualitativeSettingsObject qsettings = insight.QualitativeSettings;
                    // libRI is unsigned, so this only matches zero, meaning the library entry has
                    // no RI; a fixed configured penalty is used then.
                    if (libRI <= 0)
                    {
                        riPenalty = qsettings.PenaltyToUseIfNoRIInLibrary;
                    }
                    else
                    {
                        // The tolerance widens with RI: a fixed part RIWindowB plus RIWindowA
                        // percent of the measured RI. For example B=10, A=2 and measured RI 1000
                        // give 10 + 0.02*1000 = 30.
                        double maxDiff = qsettings.RIWindowB + qsettings.RIWindowA * 0.01 * measuredRI;
                        // The difference is expressed in units of the tolerance, so values up to
                        // 1.0 fall inside the window and cost nothing.
                        double riDiff = Math.Abs(measuredRI - libRI) / maxDiff;
                        if (riDiff > 1.0)
                        {
                            // Penalty grows linearly beyond the window and is capped; with the
                            // numbers above and library RI 1060, riDiff is 60/30 = 2.0, so a
                            // LevelFactor of 50 gives round(1.0*50) = 50 before the MaximumPenalty
                            // cap.
                            riPenalty = (int)Math.Round((riDiff - 1) * (int)qsettings.LevelFactor);
                            riPenalty = Math.Min(riPenalty, qsettings.MaximumPenalty);
                        }
                    }
                }

                // The penalty is subtracted from the library similarity and clamped at zero, so SI
                // 40 with penalty 50 yields 0 rather than -10.
                libScore = libSI - riPenalty;
                libScore = Math.Max(0, libScore);
            }

            // -- Select the better model peak index ---
            private int SelectBestModelPeak(Generic.Param.MS.DeconvolutedPeak deconvPeak)
            {
                var insight = _parent.IO.GetInsightObject();
                Insight.InsightObject.DeconvolutionParametersObject deconvParams = insight.DeconvolutionParameters;
                // A configured initial index from -1 up to ModelPeakNum-1 is returned as is, so -1
                // here returns no model peak even when model peaks exist; any other value falls
                // through to the score search.
                if (deconvParams.InitialSelectedModelPeakIndex >= -1 && deconvParams.InitialSelectedModelPeakIndex < deconvPeak.ModelPeakNum)
                {
                    return deconvParams.InitialSelectedModelPeakIndex;
                }
                int mhits = deconvPeak.ModelPeakNum;
                if (mhits > 0)
                {
                    int maxScorePeakIndex = -1;
                    double maxScore = -1;
                    for (int mPeakIndex = 0; mPeakIndex < mhits; mPeakIndex++)
                    {
                        // The first model peak with the highest deconvolution score wins; later
                        // equal scores do not replace it.
                        short score = deconvPeak.DeconvSpecScores[mPeakIndex];
                        if (score > maxScore)
                        {
                            maxScorePeakIndex = mPeakIndex;
                            maxScore = score;
                        }
                    }
                    return maxScorePeakIndex;
                }
                return -1; // none
            }

            /// <summary>
            /// Makes the qualitative results match peakDataList by position (RT, start and end
            /// time) and reports how many manual and automatic results were added.
            /// </summary>
            private void SynchronizeQualitativeResultsWithPeakDataList(Insight.InsightObject.SampleResultObject sampleResult,
                List<Generic.Param.MS.MassPeakTable>  peakDataList,
                out int manualPeaksAddedCount,
                out int automaticPeaksAddedCount,
                bool includeAddingAutomaticPeaks = true)
            {
                // Delete and re-add qualpeaks
                int qualCount = sampleResult.QualitativeResultCount;
                // Deletion walks from the highest index down so removing a result does not shift
                // the indices still to be visited.
                for (int qualIndex = qualCount; qualIndex >= 1; qualIndex--)
                {
                    var qualResult = sampleResult.GetQualitativeResult(qualIndex);
                    if (!(qualResult is Insight.InsightObject.GCMSQualitativeResultObject massQualResult))
                    {
                        throw new InvalidOperationException(
                            "GenerateQualPeakList_MoveBL: Unable to access GCMSQualitativeResultObject information.");
                    }
                    Insight.InsightObject.GCMSQualitativeResultObject.PeakType peakType = massQualResult.PeaksType;
                    // Only integrated and manually added results are checked against the table;
                    // other types, such as spectrum-only peaks, are always kept.
                    if (Insight.InsightObject.GCMSQualitativeResultObject.PeakType.Integrated == peakType ||
                        Insight.InsightObject.GCMSQualitativeResultObject.PeakType.AddedManual == peakType)
                    {
                        int qualRT = qualResult.RT;
                        int qualPeakStart = qualResult.PeakStart;
                        int qualPeakEnd = qualResult.PeakEnd;
                        // A result survives only if a table peak matches its RT, start, end and
                        // also its integrated-versus-manual type.
                        bool exists = peakDataList.Any(peakTable => (peakTable.Rt == qualRT &&
                            peakTable.T1 == qualPeakStart &&
                            peakTable.T2 == qualPeakEnd &&
                            PeakTypeFromMassPeakTable( peakTable ) == peakType));
                        if (!exists)
                        {
                            sampleResult.DeleteQualitativeResult(qualIndex);
                        }
                    }
                }

                // The counts are set here, after deletions, so they reflect only results added in
                // the second pass.
                manualPeaksAddedCount = 0;
                automaticPeaksAddedCount = 0;

                // Assumes peakDataList is chromatographically sorted
                qualCount = sampleResult.QualitativeResultCount;
                // The count is taken once before adding, so newly added results are not compared
                // against later table peaks.
                foreach (Generic.Param.MS.MassPeakTable peakData in peakDataList)
                {
                    bool found = false;
                    for (int qualIndex = 1; qualIndex <= qualCount; qualIndex++)
                    {
                        Insight.InsightObject.QualitativeResultObject? qualResult = sampleResult.GetQualitativeResult(qualIndex);
                        // Matching here uses RT, start and end only, not the peak type, and it
                        // checks every remaining result, including spectrum-only ones.
                        if (peakData.Rt == qualResult.RT &&
                            peakData.T1 == qualResult.PeakStart &&
                            peakData.T2 == qualResult.PeakEnd)
                        {

                            found = true;
                        }
                    }

                    if (!found)
                    {
                        var addType = PeakTypeFromMassPeakTable( peakData );
                        // Manual peaks are always added; integrated peaks are added only when
                        // includeAddingAutomaticPeaks is true.
                        if (addType != Insight.InsightObject.GCMSQualitativeResultObject.PeakType.Integrated || 
                          includeAddingAutomaticPeaks)
                        {
                            sampleResult.AddQualitativeResult(addType, peakData.RetIndex, peakData.Area, peakData.Height,
                                                     peakData.BasePeakMass, peakData.BasePeakInt,
                                                     peakData.Rt, peakData.T1, peakData.T2, peakData.H1, peakData.H2,
                                                     peakData.Segment, peakData.EventNo);
                            // Every added result that is not manual is counted as automatic, which
                            // here means integrated.
                            if (Insight.InsightObject.GCMSQualitativeResultObject.PeakType.AddedManual == addType)
                            {
                                manualPeaksAddedCount++;
                            }
                            else
                            {
                                automaticPeaksAddedCount++;
                            }
                        }
                    }
                }
            }

            private Insight.InsightObject.GCMSQualitativeResultObject.PeakType PeakTypeFromMassPeakTable(Generic.Param.MS.MassPeakTable peakTable)
            {
                // Bit 15 (value 32768) of PeakFlag marks a manually added peak; when it is clear
                // the peak counts as integrated.
                return 32768u != (peakTable.PeakFlag & 32768u)
                               ? Insight.InsightObject.GCMSQualitativeResultObject.PeakType.Integrated
                               : Insight.InsightObject.GCMSQualitativeResultObject.PeakType.AddedManual;
            }

            /// <summary>
            /// Computes each integrated or manual result's share of the summed area of those same
            /// results, in percent.
            /// </summary>
            private void CalculateAreaPercentForAllQualitativeResults(Insight.InsightObject.SampleResultObject sampleResult)
            {
                int qualCount = sampleResult.QualitativeResultCount;

                // First pass sums the areas so the second pass can divide by the total; for
                // example areas 300 and 100 give a total of 400.
                double totalArea = 0;
                for (int qualIndex = 1; qualIndex <= qualCount; qualIndex++)
                {
                    if (!(sampleResult.GetQualitativeResult(qualIndex) is Insight.InsightObject.GCMSQualitativeResultObject massQualResult))
                    {
                        throw new InvalidOperationException(
                            $"{nameof(CalculateAreaPercentForAllQualitativeResults)}: Unable to access GCMSQualitativeResultObject information.");
                    }
                    Insight.InsightObject.GCMSQualitativeResultObject.PeakType peakType = massQualResult.PeaksType;
                    if (Insight.InsightObject.GCMSQualitativeResultObject.PeakType.Integrated == peakType ||
                        Insight.InsightObject.GCMSQualitativeResultObject.PeakType.AddedManual == peakType)
                    {
                        totalArea += massQualResult.Area;
                    }
                }

                // Second pass writes the percentages, so areas 300 and 100 become 75 and 25;
                // results of other types keep their current AreaPercent.
                for (int qualIndex = 1; qualIndex <= qualCount; qualIndex++)
                {
                    if (!(sampleResult.GetQualitativeResult(qualIndex) is Insight.InsightObject.GCMSQualitativeResultObject massQualResult))
                    {
                        throw new InvalidOperationException(
                            $"{nameof(CalculateAreaPercentForAllQualitativeResults)}: Unable to access GCMSQualitativeResultObject information.");
                    }
                    Insight.InsightObject.GCMSQualitativeResultObject.PeakType peakType = massQualResult.PeaksType;
                    if (Insight.InsightObject.GCMSQualitativeResultObject.PeakType.Integrated == peakType ||
                        Insight.InsightObject.GCMSQualitativeResultObject.PeakType.AddedManual == peakType)
                    {
                        massQualResult.AreaPercent = massQualResult.Area / totalArea * 100;
                    }
                }
            }

            /// <summary>
            /// Orders by score in descending order: with score1 80 and score2 90,
            /// score2.CompareTo(score1) is positive, so score2 sorts first.
            /// </summary>
            private static int CompareHitIndexAndCalcValues(HitIndexAndCalcValues score1, HitIndexAndCalcValues score2)
            {
                return Math.Sign(score2.score.CompareTo(score1.score));
            }

            /// <summary>
            /// Holds a library hit's index together with its computed score and RI penalty so hits
            /// can be ranked by score.
            /// </summary>
            private class HitIndexAndCalcValues
            {
                public int hitIndex;
                public int score;
                public int penalty;
            }
        }

        #endregion TYPE: MassQualitativeObject
    }
}
