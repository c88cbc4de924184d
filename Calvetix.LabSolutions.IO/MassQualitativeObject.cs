using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.MassDataProc;
using static Calvetix.LabSolutions.IO.Insight.InsightObject;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// <para> Inner class of IoModuleObject that provides access to all Qualitative related functions.</para>
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public partial class MassQualitativeObject
        {

            /// <summary>
            /// Builds the qualitative peak list for one sample. With deconvolution on, deconvoluted
            /// peaks replace previous results and only manual integration peaks are added from the
            /// integration pass. With it off, all earlier results are cleared and every integrated
            /// peak is added. Returns E_FAIL when no method is loaded.
            /// </summary>
            internal IoModuleResult GenerateQualPeakList(int dataObjIndex, MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList(" + dataObjIndex + ")");

                IoModuleResult ret = IoModuleResult.E_FAIL;
                if (null == _parent._methodObj) return ret;

                ret = GetSampleResult(dataObjIndex, out DataObject pDataObj, out SampleResultObject pSmpResOut, true);

                if (Tool.Failed(ret))
                {
                    return ret;
                }

                InsightObject cInsightObj = _parent.IO.GetInsightObject();
                InsightObject.DeconvolutionParametersObject deconvolutionParams = cInsightObj.DeconvolutionParameters;
                InsightObject.QualitativeSettingsObject qualSettings = cInsightObj.QualitativeSettings;

                // A repository of any manual peaks that should not be removed by Deconvolution.
                // These will be added back in after the deconvolution.
                List<GCMSQualitativeResultObject> addedManualResults = new List<GCMSQualitativeResultObject>();
                bool resultsCleared = false;
                // Manual spectrum-only results must be captured before any clearing below, since
                // both the deconvolution branch and the non-deconvolution branch wipe the result
                // list.
                if (qualSettings.KeepAddedManualResults)
                {
                    int resultCountOut = pSmpResOut.QualitativeResultCount;
                    // Note: Index is 1-based. Not a 0-based index!
                    for (int nCount = 1; nCount <= resultCountOut; nCount++)
                    {
                        // Does this assume that all qualitative peoaks are added by IntegrationChromatogram()?
                        var qualResultObj = pSmpResOut.GetQualitativeResult(nCount);
                        if (qualResultObj is GCMSQualitativeResultObject gcmsQualRes)
                        {
                            if (GCMSQualitativeResultObject.PeakType.AddedSpectrumOnly == gcmsQualRes.PeaksType)
                            {
                                addedManualResults.Add(gcmsQualRes);
                            }
                        }
                    }
                }

                if (deconvolutionParams.EnableDeconvolution)
                {
                    List<DeconvolutedPeak> listDeconvolutedPeaks;
                    ret = pDataObj.Qualitative.MS.Deconvolute(deconvolutionParams, out listDeconvolutedPeaks);
                    if (Tool.Succeeded(ret))
                    {
                        // Results are cleared only after deconvolution succeeds, so a failed
                        // deconvolution leaves earlier results in place.
                        pSmpResOut.ClearQualitativeResults(true);
                        resultsCleared = true;
                        var massPropertyAccessObject = (MassDataProcObject)pDataObj.GetLssStgObject(MassDataProcObject.ClassName);
                        if (massPropertyAccessObject == null)
                        {
                            return IoModuleResult.E_FAIL;
                        }

                        foreach (DeconvolutedPeak peak in listDeconvolutedPeaks)
                        {
                            // A failed retention index lookup stops adding deconvoluted peaks;
                            // the remaining steps below still run on the partly rebuilt list.
                            ret = massPropertyAccessObject.GetCalculatedRetIndex(peak.RetentionTime, out float ri);
                            if (Tool.Failed(ret))
                            {
                                break;
                            }

                            // Resets ret so a success code other than S_OK from the index lookup
                            // does not carry forward.
                            ret = IoModuleResult.S_OK;

                            // Pass -1 as spectrumObj.id since we wont be able to figure out at this point list of all the raw masses
                            if (!(pSmpResOut.AddQualitativeResult(
                                              ri,
                                              peak.RetentionTime,
                                              peak.MzComponentList.ToList(),
                                              peak.StartRetentionTime,
                                              peak.EndRetentionTime,
                                              peak.SegmentNo,
                                              peak.EventNo) is GCMSQualitativeResultObject qualRes))
                            {
                                throw new InvalidOperationException("GenerateQualPeakList: Unable to access GCMSQualitativeResultObject information.");
                            }

                            // When a model peak is chosen it becomes the only model peak of the
                            // result, so its index is reset to 0; otherwise -1 is stored to mark
                            // no selection.
                            int selectedModelPeakIndex = SelectBestModelPeak(peak);
                            if (selectedModelPeakIndex > -1)
                            {
                                // Add the best scoring Model Peak
                                qualRes.AddModelPeak(peak.ModelNames[selectedModelPeakIndex],
                                                     peak.Responses[selectedModelPeakIndex],
                                                     peak.DeconvSpecScores[selectedModelPeakIndex],
                                                     peak.DeconvPeakTailing,
                                                     peak.MassChromatogramObjects[selectedModelPeakIndex],
                                                     peak.MassSpectrumObjects[selectedModelPeakIndex]);
                                // Check the best scoring peak
                                selectedModelPeakIndex = 0;
                            }
                            qualRes.SetSelectedModelPeakIndex(selectedModelPeakIndex);
                        }
                    }
                }


                // Clearing integration commands also removes manual integration commands, so this
                // only happens when manual results are not being kept and nothing failed above.
                if (!qualSettings.KeepAddedManualResults && Tool.Succeeded(ret))
                {
                    ret = pDataObj.MS.PeakData.IntegrationChromatogram_ClearCommands(mzTran);
                }

                // If deconvolution or command clearing failed, integration is skipped but manual
                // results stay in the list and area percent is still recalculated.
                if (Tool.Succeeded(ret))
                {
                    List<MassPeakTable> outPeakList;
                    if (Tool.IsLabSolutionsGCMS(pDataObj.GetMassType()))
                    {
                        ret = pDataObj.Qualitative.MS.IntegrationChromatogram(mzTran, out outPeakList, true);
                    }
                    else
                    {
                        ret = pDataObj.MS.PeakData.IntegrationChromatogram(mzTran, out outPeakList, true);
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // We need to keep any manually added peaks when deconvolution is active.
                        // However, when deconvolution is off all previous results should be removed.
                        if (!deconvolutionParams.EnableDeconvolution)
                        {
                            // Aside-but-not-related: We do not currently do matching against manually added models in non-deconvolution mode (should we?).
                            pSmpResOut.ClearQualitativeResults(true);
                            resultsCleared = true;
                        }
                        foreach (MassPeakTable peakTable in outPeakList)
                        {
                            // Note: The peak results are simple peak results with no spectra.  To note what mass to manually pick a peak on we need that information
                            //   Will require a peak specific qualitative pick mode at some point to do this.
                            GCMSQualitativeResultObject.PeakType peakType = (0x8000 == (peakTable.PeakFlag & 0x8000) ? GCMSQualitativeResultObject.PeakType.ManuallySpecifiedPeak : GCMSQualitativeResultObject.PeakType.AutoDetectedPeak);
                            // With deconvolution on, auto-detected integration peaks are dropped
                            // because the deconvoluted peaks already cover them.
                            if (!deconvolutionParams.EnableDeconvolution || peakType != GCMSQualitativeResultObject.PeakType.AutoDetectedPeak)
                            {
                                pSmpResOut.AddQualitativeResult(
                                peakType,
                                peakTable.RetIndex,
                                peakTable.Area,
                                peakTable.Height,
                                peakTable.BasePeakMass,
                                peakTable.BasePeakInt,
                                peakTable.Rt,
                                peakTable.T1,
                                peakTable.T2,
                                peakTable.H1,
                                peakTable.H2,
                                peakTable.Segment,
                                peakTable.EventNo);
                            }
                        }
                    }
                }

                // Kept manual spectrum-only results are re-added last, after all clearing, so they
                // appear at the end of the result list.
                if (qualSettings.KeepAddedManualResults && resultsCleared)
                {
                    // Add back in any deconvolution manual results.
                    for (int i = 0, n = addedManualResults.Count; i < n; i++)
                    {
                        GCMSQualitativeResultObject rep = addedManualResults[i];
                        // Note: in retrospect, we should have probably created a version of the AddQualitativeResult that just copies all key data members.
                        //   It is unclear if this approach might leave out any key data
                        pSmpResOut.AddQualitativeResult(rep.RetentionIndex, rep.SpectrumInformation, rep.Spectrum, rep.RT);
                    }
                }

                // Area percent is recomputed over the final list, including re-added manual
                // results.
                CalculateAreaPercentForAllQualitativeResults(pSmpResOut);

                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList()=>" + ret);

                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Adds peaks from a manual integration between startPeakRT and endPeakRT into the
            /// existing qualitative results without clearing them. Returns S_NOMANUALPEAKADDED when
            /// nothing new was added, and area percent is then left untouched.
            /// </summary>
            internal IoModuleResult GenerateQualPeakList_ManualLP(int dataObjIndex, MzTransition mzTran, int startPeakRT, int endPeakRT)
            {
                IoModuleLogger.Verbose($"Info:IoModuleObject.MS.GenerateQualPeakList_ManualLP({dataObjIndex},{startPeakRT},{endPeakRT})");

                IoModuleResult ret = IoModuleResult.E_FAIL;
                if (null == _parent._methodObj) return ret;

                ret = GetSampleResult(dataObjIndex, out DataObject pDataObj, out SampleResultObject pSmpResOut, true);

                if (Tool.Failed(ret))
                {
                    return ret;
                }

                List<MassPeakTable> outPeakList;
                if (Tool.IsLabSolutionsGCMS(pDataObj.GetMassType()))
                {
                    ret = pDataObj.Qualitative.MS.IntegrationChromatogram_ManualLP(mzTran, startPeakRT, endPeakRT, out outPeakList, true, false);
                }
                else
                {
                    ret = pDataObj.MS.PeakData.IntegrationChromatogram_ManualLP(mzTran, startPeakRT, endPeakRT, out outPeakList, true, false);
                }

                if (Tool.Succeeded(ret))
                {
                    // It seems that manually fetching qualitative peaks is independent of any automatic detection run earlier
                    //   as such, we can never have a situation where the count of automatically detected peaks can be
                    //   meaningfully used to determine whether any manually detected peaks occur before them on the
                    //   Sample Result Qualitative Result timeline.
                    //   Presumably, this was intentionally designed this way with the assumption that no hybrid mode would be necessary.
                    bool integrationPerformed = ((pSmpResOut.StatusFlags & SampleResultObject.SampleStatusFlags.IntegrationPerformed) == SampleResultObject.SampleStatusFlags.IntegrationPerformed);
                    SynchronizeQualitativeResultsWithPeakDataList(pSmpResOut, outPeakList, out int peaksAdded, out int peaksUpdated, integrationPerformed);
                    if (0 == peaksAdded)
                    {
                        ret = IoModuleResult.S_NOMANUALPEAKADDED;
                    }
                    else
                    {
                        CalculateAreaPercentForAllQualitativeResults(pSmpResOut);
                    }
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList_ManualLP()=>" + ret);

                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Same flow as the manual LP variant, with an intensity argument passed to the
            /// integration call.
            /// </summary>
            internal IoModuleResult GenerateQualPeakList_ManualHL(int dataObjIndex, MzTransition mzTran, int startPeakRT, int endPeakRT, int intensity)
            {
                IoModuleLogger.Verbose($"Info:IoModuleObject.MS.GenerateQualPeakList_ManualHL({dataObjIndex},{startPeakRT},{endPeakRT},{intensity})");

                IoModuleResult ret = IoModuleResult.E_FAIL;
                if (null == _parent._methodObj) return ret;

                ret = GetSampleResult(dataObjIndex, out DataObject pDataObj, out SampleResultObject pSmpResOut, true);

                if (Tool.Failed(ret))
                {
                    return ret;
                }

                List<MassPeakTable> outPeakList;
                if (Tool.IsLabSolutionsGCMS(pDataObj.GetMassType()))
                {
                    ret = pDataObj.Qualitative.MS.IntegrationChromatogram_ManualHL(mzTran, startPeakRT, endPeakRT, intensity, out outPeakList, true, false);
                }
                else
                {
                    ret = pDataObj.MS.PeakData.IntegrationChromatogram_ManualHL(mzTran, startPeakRT, endPeakRT, intensity, out outPeakList, true, false);
                }

                if (Tool.Succeeded(ret))
                {
                    // It seems that manually fetching qualitative peaks is independent of any automatic detection run earlier
                    //   as such, we can never have a situation where the count of automatically detected peaks can be
                    //   meaningfully used to determine whether any manually detected peaks occur before them on the
                    //   Sample Result Qualitative Result timeline.
                    //   Presumably, this was intentionally designed this way with the assumption that no hybrid mode would be necessary.
                    bool integrationPerformed = ((pSmpResOut.StatusFlags & SampleResultObject.SampleStatusFlags.IntegrationPerformed) == SampleResultObject.SampleStatusFlags.IntegrationPerformed);
                    SynchronizeQualitativeResultsWithPeakDataList(pSmpResOut, outPeakList, out int peaksAdded, out int peaksUpdated, integrationPerformed);
                    if (0 == peaksAdded)
                    {
                        ret = IoModuleResult.S_NOMANUALPEAKADDED;
                    }
                    else
                    {
                        CalculateAreaPercentForAllQualitativeResults(pSmpResOut);
                    }
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList_ManualHL()=>" + ret);

                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Same flow as the manual LP variant, using a new baseline defined by start and end
            /// intensities.
            /// </summary>
            internal IoModuleResult GenerateQualPeakList_ManualNewBL(int dataObjIndex, MzTransition mzTran, int startPeakRT, int endPeakRT, int startIntensity, int endIntensity)
            {
                IoModuleLogger.Verbose($"Info:IoModuleObject.MS.GenerateQualPeakList_ManualNewBL({dataObjIndex},{startPeakRT},{endPeakRT},{startIntensity},{endIntensity})");

                IoModuleResult ret = IoModuleResult.E_FAIL;
                if (null == _parent._methodObj) return ret;

                ret = GetSampleResult(dataObjIndex, out DataObject pDataObj, out SampleResultObject pSmpResOut, true);

                if (Tool.Failed(ret))
                {
                    return ret;
                }

                List<MassPeakTable> outPeakList;
                if (Tool.IsLabSolutionsGCMS(pDataObj.GetMassType()))
                {
                    ret = pDataObj.Qualitative.MS.IntegrationChromatogram_ManualNewBL(mzTran, startPeakRT, endPeakRT, startIntensity, endIntensity, out outPeakList, true, false);
                }
                else
                {
                    ret = pDataObj.MS.PeakData.IntegrationChromatogram_ManualNewBL(mzTran, startPeakRT, endPeakRT, startIntensity, endIntensity, out outPeakList, true, false);
                }

                if (Tool.Succeeded(ret))
                {
                    // It seems that manually fetching qualitative peaks is independent of any automatic detection run earlier
                    //   as such, we can never have a situation where the count of automatically detected peaks can be
                    //   meaningfully used to determine whether any manually detected peaks occur before them on the
                    //   Sample Result Qualitative Result timeline.
                    //   Presumably, this was intentionally designed this way with the assumption that no hybrid mode would be necessary.
                    bool integrationPerformed = ((pSmpResOut.StatusFlags & SampleResultObject.SampleStatusFlags.IntegrationPerformed) == SampleResultObject.SampleStatusFlags.IntegrationPerformed);
                    SynchronizeQualitativeResultsWithPeakDataList(pSmpResOut, outPeakList, out int peaksAdded, out int peaksUpdated, integrationPerformed);
                    if (0 == peaksAdded)
                    {
                        ret = IoModuleResult.S_NOMANUALPEAKADDED;
                    }
                    else
                    {
                        CalculateAreaPercentForAllQualitativeResults(pSmpResOut);
                    }
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList_ManualNewBL()=>" + ret);

                return _parent._methodObj.SetLastError(ret);
            }

            private readonly IoModuleObject _parent;

            internal MassQualitativeObject(IoModuleObject parent)
            {
                _parent = parent;
            }
        }
    }
}
