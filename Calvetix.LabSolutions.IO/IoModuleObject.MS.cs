/*
 * Adds qualitative results to a mass-spec sample result and keeps them up to date: it builds and
 * edits the peak list, fetches results, records screening results, adds spectra as results and
 * runs library searches. Every entry point first resolves a data object and its sample result from
 * a data index through GetSampleResult or GetSampleFilePath, then works on that pair. Edits that
 * change the integration go through the peak data (or the Qualitative MS object for LabSolutions
 * GCMS data). Each such edit then calls SynchronizeQualitativeResultsWithPeakDataList and
 * CalculateAreaPercentForAllQualitativeResults so that the result list and its area percentages
 * match the new peak table. Most methods log on entry and exit and record their outcome through
 * the method object's SetLastError.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.MassDataProc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        #region MS Classes
        #region MassQualitativeObject Class

        public partial class MassQualitativeObject
        {
            #region Qualitative

            #region Peak List

            #region Move Baseline

            /// <summary>
            /// Moves the baseline point at beforePeakRT to afterPeakRT and re-integrates. It only
            /// proceeds when beforePeakRT is the start or end of an existing qualitative result.
            /// </summary>
            internal IoModuleResult GenerateQualPeakList_MoveBL(int dataObjIndex, MzTransition mzTran, int beforePeakRT, int afterPeakRT)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList_MoveBL(" + dataObjIndex + "," + beforePeakRT + "," + afterPeakRT + ")");
                // The method object is needed for SetLastError at the end, so without it nothing
                // is attempted.
                if (_parent._methodObj == null)
                    return IoModuleResult.E_FAIL;
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, false);
                if (rt.Failed())
                    return rt;

                // Qualitative か否か check
                int qualitativeCount = sr.QualitativeResultCount;
                bool isQual = false;
                // Qualitative results are numbered from 1, so the loop runs 1..count inclusive.
                // With zero results the loop never runs and the move is refused.
                for (int i = 1; i <= qualitativeCount; i++)
                {
                    InsightObject.QualitativeResultObject qualRst = sr.GetQualitativeResult(i);
                    if (beforePeakRT == qualRst.PeakStart || beforePeakRT == qualRst.PeakEnd)
                    {
                        isQual = true;
                        break;
                    }
                }
                // Returns this status without re-integrating, logging the exit or calling
                // SetLastError.
                if (!isQual)
                    return IoModuleResult.S_CANNOTMOVEBASELINEFORPEAKNOTINQUALITATIVERESULTS;

                List<Generic.Param.MS.MassPeakTable> newPeakDataList;

                // LabSolutions GCMS data integrates through its Qualitative MS object, and all
                // other mass types integrate through the peak data. Both calls fill
                // newPeakDataList with the peak table after the move.
                if (resultDataObj.GetMassType().IsLabSolutionsGCMS())
                {
                    // LabSolutions GCMS
                    rt = resultDataObj.Qualitative.MS.IntegrationChromatogram_MoveBL(mzTran, beforePeakRT, afterPeakRT, out newPeakDataList, true, false);
                }
                else
                {
                    rt = resultDataObj.MS.PeakData.IntegrationChromatogram_MoveBL(mzTran, beforePeakRT, afterPeakRT, out newPeakDataList, true, false);
                }
                if (rt.Succeeded())
                {
                    // True only when the IntegrationPerformed bit is set in the status flags. It
                    // is passed on so the synchronization knows whether integration has already
                    // run for this sample.
                    bool isIntegPerformed = ((sr.StatusFlags & InsightObject.SampleResultObject.SampleStatusFlags.IntegrationPerformed) == InsightObject.SampleResultObject.SampleStatusFlags.IntegrationPerformed);
                    int addedQualRstCount, deletedQualRstCount;
                    // The added and deleted counts are not used here. Area percentages are
                    // recomputed afterwards because the set of peaks and their areas may have
                    // changed.
                    SynchronizeQualitativeResultsWithPeakDataList(sr, newPeakDataList, out addedQualRstCount, out deletedQualRstCount, isIntegPerformed);
                    CalculateAreaPercentForAllQualitativeResults(sr);
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList_MoveBL()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }
            #endregion // Move Baseline

            #region Clear Manual

            /// <summary>
            /// Removes the manual integration commands for mzTran and integrates again from
            /// scratch, then brings the qualitative results in line with the new peak table.
            /// </summary>
            internal IoModuleResult GenerateQualPeakList_ClearManualIntegration(int dataObjIndex, MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList_ClearManualIntegration(" + dataObjIndex + ")");
                if (_parent._methodObj == null)
                    return IoModuleResult.E_FAIL;
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, true);

                if (rt.Failed())
                    return rt;

                // The commands are cleared on the peak data for every mass type. Only the
                // re-integration below is split between GCMS and other data.
                rt = resultDataObj.MS.PeakData.IntegrationChromatogram_ClearCommands(mzTran);
                // The list starts as null and is only filled when both the clear and the
                // re-integration succeed, which is why synchronization checks rt again.
                List<Generic.Param.MS.MassPeakTable> newPeakDataList = null;
                if (rt.Succeeded())
                {
                    if (resultDataObj.GetMassType().IsLabSolutionsGCMS())
                    {
                        // LabSolutions GCMS
                        rt = resultDataObj.Qualitative.MS.IntegrationChromatogram(mzTran, out newPeakDataList, true);
                    }
                    else
                    {
                        rt = resultDataObj.MS.PeakData.IntegrationChromatogram(mzTran, out newPeakDataList, true);
                    }
                }

                if (rt.Succeeded())
                {
                    bool isIntegPerformed = ((sr.StatusFlags & InsightObject.SampleResultObject.SampleStatusFlags.IntegrationPerformed) == InsightObject.SampleResultObject.SampleStatusFlags.IntegrationPerformed);
                    int addedQualRstCount, deletedQualRstCount;
                    SynchronizeQualitativeResultsWithPeakDataList(sr, newPeakDataList, out addedQualRstCount, out deletedQualRstCount, isIntegPerformed);
                    CalculateAreaPercentForAllQualitativeResults(sr);
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakList_ClearManualIntegration()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }
            #endregion // Clear Manual
            #endregion // Peak List
            /// <summary>
            /// Returns the qualitative result at a zero-based peakIndex. For example, with 3
            /// results, indices 0..2 are accepted and index 2 maps to result number 3.
            /// </summary>
            internal IoModuleResult GetQualitativeResult(int dataObjIndex, short peakIndex, out InsightObject.QualitativeResultObject qualResult)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GetQualitativeResult(" + dataObjIndex + "," + peakIndex + ")");
                qualResult = null;
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, false);
                if (rt.Failed())
                    return rt;
                if (peakIndex < 0 || peakIndex >= sr.QualitativeResultCount)
                    return IoModuleResult.E_INVALIDARG;
                qualResult = sr.GetQualitativeResult(peakIndex + 1);
                // A null result at a valid index is reported as E_FAIL rather than as an argument
                // error.
                rt = (qualResult != null) ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GetQualitativeResult()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }

            /// <summary>
            /// Discards every sample result in the insight object, then rebuilds the qualitative
            /// peak list for each data object in order. Processing stops at the first failure, so
            /// later data objects are left without results. With an empty data collection rt stays
            /// E_FAIL.
            /// </summary>
            internal IoModuleResult GenerateQualPeakListAll(MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakListAll()");
                IoModuleResult rt = IoModuleResult.E_FAIL;
                _parent.IO.GetInsightObject().SampleResults.ClearSampleResults();
                int sz = _parent.DataCollection.Count;
                for (int i = 0; i < sz; i++)
                {
                    rt = GenerateQualPeakList(i, mzTran);
                    if (rt.Failed())
                        break;
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GenerateQualPeakListAll()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }

            /// <summary>
            /// Collects every qualitative result of one sample into a new list. The list is created
            /// before any check, so callers get an empty list rather than null on failure.
            /// </summary>
            internal IoModuleResult GetQualitativeResults(int dataObjIndex, out List<InsightObject.QualitativeResultObject> qualResults)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GetQualitativeResults(" + dataObjIndex + ",)");
                qualResults = new List<InsightObject.QualitativeResultObject>();
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, false);
                if (rt.Failed())
                    return rt;
                int sz = sr.QualitativeResultCount;
                for (int i = 0; i < sz; i++)
                {
                    InsightObject.QualitativeResultObject qual = sr.GetQualitativeResult(i + 1);
                    if (qual != null)
                    {
                        qualResults.Add(qual);
                    }
                    else
                    {
                        // A missing result ends the loop with E_FAIL, and the results gathered so
                        // far remain in the list.
                        rt = IoModuleResult.E_FAIL;
                        break;
                    }
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.GetQualitativeResults()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }

            /// <summary>
            /// Copies each screening result onto the qualitative result at the same position.
            /// Element i goes to result number i + 1.
            /// </summary>
            internal IoModuleResult SetScreeningResults(int dataObjIndex, List<QualitativeObject.ScreeningResult> screeningResults)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.SetScreeningResults(" + dataObjIndex + ")");
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, false);
                if (rt.Failed())
                    return rt;
                var sz = sr.QualitativeResultCount;
                // The list must have exactly one entry per qualitative result. For example, 4
                // results with 3 screening entries gives E_INVALIDARG and changes nothing.
                if (sz != screeningResults.Count)
                    return IoModuleResult.E_INVALIDARG;
                for (int i = 0; i < sz; ++i)
                {
                    var qualResult = sr.GetQualitativeResult(i + 1);
                    if (qualResult != null)
                    {
                        qualResult.SetScreeningResult(
                            screeningResults[i].TargetName,
                            screeningResults[i].TargetMz,
                            screeningResults[i].TargetRT,
                            screeningResults[i].TargetRetentionIndex,
                            screeningResults[i].FoundMz);
                    }
                    else
                    {
                        rt = IoModuleResult.E_FAIL;
                        break;
                    }
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.MS.SetScreeningResults()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }

            /// <summary>
            /// Looks up the retention index for the spectrum's top retention time through the data
            /// object's MassDataProcObject. retIndex stays -1 and the call still succeeds when the
            /// top retention time is zero or negative. E_FAIL is returned only when the data object
            /// holds no MassDataProcObject.
            /// </summary>
            internal IoModuleResult CalculateRetentionIndexForSpectrum(DataObject dataObj, MassSpectrumObject spectrum, out float retIndex)
            {
                retIndex = -1;
                if (!(dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject") is MassDataProcObject mdpObj))
                    return IoModuleResult.E_FAIL;
                int retTime = -1;
                if (spectrum.MassSpcList.RawSpc.TopRetentionTime > 0)
                {
                    retTime = spectrum.MassSpcList.RawSpc.TopRetentionTime;
                    var rt = mdpObj.GetCalculatedRetIndex(retTime, out retIndex);
                    if (rt.Failed())
                        return rt;
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Adds a spectrum as a new qualitative result together with its retention index,
            /// information text and top retention time.
            /// </summary>
            internal IoModuleResult AddSpectrumToQualitativeResults(int dataObjIndex, string spectrumInformation, MassSpectrumObject spectrum)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.AddSpectrumToQualitativeResults(" + dataObjIndex + "," + spectrumInformation + ")");
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                var rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, true);
                if (rt.Failed())
                    return rt;

                rt = CalculateRetentionIndexForSpectrum(resultDataObj, spectrum, out var retIndex);
                if (rt.Failed())
                    return rt;

                // Uses the same positive-only rule as CalculateRetentionIndexForSpectrum, so a
                // spectrum without a top retention time is stored with -1 for both time and index.
                int retTime = -1;
                if (spectrum.MassSpcList.RawSpc.TopRetentionTime > 0)
                {
                    retTime = spectrum.MassSpcList.RawSpc.TopRetentionTime;
                }
                InsightObject.QualitativeResultObject newQual = sr.AddQualitativeResult(retIndex, spectrumInformation, spectrum, retTime);
                rt = (newQual != null) ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.AddSpectrumToQualitativeResults()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }

            /// <summary>
            /// Deletes the qualitative result at a zero-based peakIndex.
            /// </summary>
            internal IoModuleResult DeleteQualitativePeak(int dataObjIndex, short peakIndex, MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.DeleteQualitativePeak(" + dataObjIndex + "," + peakIndex + ")");
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, false);
                if (rt.Failed())
                    return rt;
                InsightObject.QualitativeResultObject qualRst;
                try
                {
                    // An out-of-range index is detected by catching the exception from
                    // GetQualitativeResult instead of checking the count first.
                    qualRst = sr.GetQualitativeResult(peakIndex + 1);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // GCMS results of type AddedManual or AutoNormal are tied to integrated peaks.
                // They are removed by deleting the peak at their retention time and
                // re-synchronizing the list, so the peak table and the results stay consistent.
                // Any other result is removed from the list directly.
                if (qualRst is InsightObject.GCMSQualitativeResultObject gcmsQualRst
                    && (gcmsQualRst.PeaksType == InsightObject.GCMSQualitativeResultObject.PeakType.AddedManual
                        || gcmsQualRst.PeaksType == InsightObject.GCMSQualitativeResultObject.PeakType.AutoNormal))
                {
                    rt = resultDataObj.MS.PeakData.IntegrationChromatogram_DeletePeak(mzTran, qualRst.RT, out List<Generic.Param.MS.MassPeakTable> newPeakDataList, true);
                    if (rt.Succeeded())
                    {
                        bool isIntegPerformed = ((sr.StatusFlags & InsightObject.SampleResultObject.SampleStatusFlags.IntegrationPerformed) == InsightObject.SampleResultObject.SampleStatusFlags.IntegrationPerformed);
                        SynchronizeQualitativeResultsWithPeakDataList(sr, newPeakDataList, out int addedQualRstCount, out int deletedQualRstCount, isIntegPerformed);
                        CalculateAreaPercentForAllQualitativeResults(sr);
                    }
                }
                else
                {
                    // rt still holds the result of GetSampleResult here, so this branch reports
                    // that value.
                    sr.DeleteQualitativeResult(peakIndex + 1);
                    CalculateAreaPercentForAllQualitativeResults(sr);
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.DeleteQualitativePeak()=>" + rt);
                return _parent._methodObj.SetLastError(rt);
            }

            #region Library Search

            /// <summary>
            /// Checks that the zero-based peakIndex is in range, then searches for that one peak.
            /// It passes null where LibrarySearch passes its shared readers.
            /// </summary>
            internal IoModuleResult LibrarySearchPeak(int dataObjIndex, short peakIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.LibrarySearchPeak(" + dataObjIndex + "," + peakIndex + ")");
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, false);
                if (rt.Failed())
                    return rt;
                if (peakIndex < 0 || peakIndex >= sr.QualitativeResultCount)
                    return IoModuleResult.E_INVALIDARG;
                return LibrarySearchPeak(resultDataObj, sr, peakIndex, null);
            }

            /// <summary>
            /// Runs the library search for every qualitative result of one sample in order and
            /// returns at the first failure. The readers stay owned by the caller and are not
            /// disposed here.
            /// </summary>
            internal IoModuleResult LibrarySearch(int dataObjIndex, IReadOnlyList<MassLibLibraryReader> readers)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.LibrarySearch(" + dataObjIndex + ")");
                if (readers == null || readers.Count == 0)
                    return IoModuleResult.E_INVALIDARG;
                DataObject resultDataObj;
                InsightObject.SampleResultObject sr;
                IoModuleResult rt = GetSampleResult(dataObjIndex, out resultDataObj, out sr, false);
                if (rt.Failed())
                    return rt;
                var szQres = sr.QualitativeResultCount;
                // The index is a short to match the peak-index type of the per-peak search.
                for (short i = 0; i < szQres; i++)
                {
                    rt = LibrarySearchPeak(resultDataObj, sr, i, readers);
                    if (rt.Failed())
                        return rt;
                }
                // With no qualitative results the loop does not run, and the status from
                // GetSampleResult is returned.
                return rt;
            }

            /// <summary>
            /// Opens every library reader once through the method object and shares it across all
            /// data objects. The readers are disposed in the finally block whether the loop
            /// finishes, returns early on failure or throws.
            /// </summary>
            internal IoModuleResult LibrarySearchAll()
            {
                if (_parent._methodObj == null)
                    return IoModuleResult.E_FAIL;
                var sz = _parent.DataCollection.Count;
                var rt = _parent._methodObj.MS.CreateAllLibLibraryReaders(out var readers);
                if (rt.Failed())
                    return rt;
                try
                {
                    for (int i = 0; i < sz; i++)
                    {
                        rt = LibrarySearch(i, readers);
                        if (rt.Failed())
                            return rt;
                    }
                }
                finally
                {
                    foreach (var r in readers)
                        r?.Dispose();
                }
                // This success does not pass through SetLastError.
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Searches the libraries for a single spectrum and turns the selected hits into hit
            /// objects with their structure information. selectedLibrarySearchHitIndex comes from
            /// PrepareLibrarySearchHitsForAdding and stays -1 if the search fails earlier.
            /// </summary>
            internal IoModuleResult LibrarySearchSingleSpectrum(int dataObjIndex, MassSpectrumObject spectrum, out List<InsightObject.LibSearchHitObject> libSearchHitList, out int selectedLibrarySearchHitIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS.LibrarySearchSingleSpectrum(" + dataObjIndex + ")");
                libSearchHitList = new List<InsightObject.LibSearchHitObject>();
                selectedLibrarySearchHitIndex = -1;
                var rt = GetSampleFilePath(dataObjIndex, out var resultDataObj, out _);
                if (rt.Failed())
                    return rt;
                rt = resultDataObj.MS.Library.LibSimilaritySearch(spectrum, out var hits);
                if (rt.Failed())
                    return rt;

                rt = CalculateRetentionIndexForSpectrum(resultDataObj, spectrum, out float retIndex);
                if (rt.Failed())
                    return rt;

                // Creates one reader per distinct library file among the hits. For example, two
                // hits from library A and one from library B give two readers. Because the readers
                // are built from the hits' own paths, the First lookup below always finds a match.
                var readers = hits.Select(x => x.LibFilePath).Distinct().Select(path => new MassLibLibraryReader(path)).ToList();
                try
                {
                    // Each item names a hit by its index and carries the score and penalty to
                    // store with it. Hits left out by the preparation step are never read.
                    foreach (var hitAndValues in PrepareLibrarySearchHitsForAdding(hits, retIndex, readers, out selectedLibrarySearchHitIndex))
                    {
                        var hit = hits[hitAndValues.hitIndex];
                        var entry = readers.First(r => r.FilePath == hit.LibFilePath).ReadEntry(hit.EntryNo);
                        // The library entry supplies the compound data and the hit supplies the
                        // entry number, file, library number and similarity. The score and penalty
                        // come from the preparation step.
                        var ret = new InsightObject.LibSearchHitObject(null, entry.BasePeakMz, entry.BasePeakIntensity, entry.CasNo,  (InsightObject.LibSearchHitObject.ClassType)entry.ClassType, entry.CustomClassType, entry.CompositionFormula, entry.CompoundName, entry.ShortCompoundName, entry.Comment, hit.EntryNo, hit.LibFilePath, (InsightObject.LibSearchHitObject.LibraryFileType)entry.LibraryType, hit.LibNo, hitAndValues.score, entry.MassSpectrum.ToList(), entry.MolecularWeight, entry.RetentionIndex, hitAndValues.penalty, hit.Similarity, entry.StructuralFormulaImagePath);
                        // Copies the entry's structural formula, meaning its aromatic,
                        // arrangement, bond and hetero atom records, onto the hit's structure
                        // info.
                        InsightObject.StructureInfoObject sInfo = ret.SetStructureInfo(entry.StructuralFormulaInfo.LibName, (InsightObject.LibSearchHitObject.LibraryFileType)entry.StructuralFormulaInfo.LibType, entry.StructuralFormulaInfo.HitNo);
                        foreach (AromaInfo aro in entry.StructuralFormulaInfo.AromaInfo)
                            sInfo.AddAromaInfo(aro.X, aro.Y);
                        foreach (ArrInfo arv in entry.StructuralFormulaInfo.ArrInfo)
                            sInfo.AddArrInfo(arv.X, arv.Y, arv.StrNo, arv.AtomStr);
                        foreach (BondInfo arb in entry.StructuralFormulaInfo.BondInfo)
                            sInfo.AddBondInfo(arb.X1, arb.Y1, arb.X2, arb.Y2, arb.BondType);
                        foreach (HeteroInfo her in entry.StructuralFormulaInfo.HeteroInfo)
                            sInfo.AddHeteroInfo(her.Order, her.StrNo, her.HeteroAtom);
                        libSearchHitList.Add(ret);
                    }
                    IoModuleLogger.Verbose("Info:IoModuleObject.MS.LibrarySearchSingleSpectrum()=>" + rt);
                    return _parent._methodObj.SetLastError(rt);
                }
                finally
                {
                    // The readers are released even when reading an entry throws.
                    foreach (var reader in readers)
                        reader.Dispose();
                }
            }

            #endregion
            #endregion //Qualitative
        }
        #endregion
        #endregion // MS Classes
    }
}
