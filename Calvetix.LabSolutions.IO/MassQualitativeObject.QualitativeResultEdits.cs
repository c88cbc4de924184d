using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.MassDataProc;
using System.Data;
using System.IO;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject : IDisposable
    {

        /// <summary>MS Qualitative data object class.
        /// </summary>
        public partial class MassQualitativeObject
        {
            #region Internal Methods


            /// <summary>Set the selected hit index in the LibraryHits list in a qualitative result.
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="peakIndex">short - PeakID value in the QualitativeResult.PeaksTable. Every
            /// single row in the QualitativeResult.PeaksTable can have a hit list.
            /// </param>
            /// <param name="hitIndex">int -0-based hit index in the hit list
            /// </param>
            internal IoModuleResult SetQualitativeResultSelectedHitIndex(int dataObjIndex, short peakIndex, int hitIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultSelectedHitIndex(" + dataObjIndex + "," + peakIndex + "," + hitIndex + ")");

                IoModuleResult ret = IoModuleResult.S_OK;

                DataObject dataObj;
                InsightObject.SampleResultObject sampleResult;
                ret = GetSampleResult(dataObjIndex, out dataObj, out sampleResult);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                if (peakIndex < 0 || peakIndex >= sampleResult.QualitativeResultCount)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // PeakIndex is 0-based and range-checked against QualitativeResultCount, but
                // GetQualitativeResult is addressed 1-based, so peak 0 maps to result 1; dropping
                // the +1 would skip the first result and overrun at the last one.
                InsightObject.QualitativeResultObject qualResult = sampleResult.GetQualitativeResult(peakIndex + 1);
                if (qualResult == null)
                {
                    return IoModuleResult.E_FAIL;
                }
                try
                {
                    InsightObject.GCMSQualitativeResultObject gcmsQualResult;
                    // Because GC CompoundSearchListVO has
                    // the qualitative result index.
                    if ((gcmsQualResult = qualResult as InsightObject.GCMSQualitativeResultObject) != null)
                    {
                        gcmsQualResult.SetSelectedLibrarySearchHitIndex(hitIndex);
                    }
                    else
                    {
                        qualResult.SetSelectedLibrarySearchHitIndex(hitIndex);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultSelectedHitIndex()=>" + ret);
                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>Set the selected hit index in the LibraryHits list in a qualitative result
            /// for a GCMS (i.e. deconvoluted) model peak.
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="peakIndex">short - PeakID value in the QualitativeResult.PeaksTable. Every
            /// single row in the QualitativeResult.PeaksTable can have a hit list.
            /// </param>
            /// <param name="modelPeakIndex">int - 0-based index in the qualitative result's ModelPeaksTable list.
            /// (this method is only valid for a GCMS type results where the ModelPeaksTable list is meaningful)
            /// </param>
            /// <param name="hitIndex">int -0-based hit index in the hit list.
            /// </param>
            internal IoModuleResult SetQualitativeResultSelectedHitIndex(int dataObjIndex, short peakIndex, int modelPeakIndex, int hitIndex)
            {
                // The modelPeakIndex argument is not part of this log line.
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultSelectedHitIndex(" + dataObjIndex + "," + peakIndex + "," + hitIndex + ")");

                IoModuleResult ret = IoModuleResult.S_OK;

                DataObject dataObj;
                InsightObject.SampleResultObject sampleResult;
                ret = GetSampleResult(dataObjIndex, out dataObj, out sampleResult);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                if (peakIndex < 0 || peakIndex >= sampleResult.QualitativeResultCount)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // Same 0-based to 1-based shift as in the other overload: peakIndex 2 reads
                // qualitative result 3.
                InsightObject.QualitativeResultObject qualResult = sampleResult.GetQualitativeResult(peakIndex + 1);
                if (qualResult == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                InsightObject.GCMSQualitativeResultObject gcmsQualResult;
                // Because GC CompoundSearchListVO has
                // the qualitative result index.
                if ((gcmsQualResult = qualResult as InsightObject.GCMSQualitativeResultObject) != null)
                {
                    try
                    {
                        gcmsQualResult.SetSelectedLibrarySearchHitIndex(modelPeakIndex, hitIndex);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
                else
                {
                    // This overload needs the model peak table, which only GCMS results have, so
                    // any other result type is rejected with an exception rather than an error
                    // code.
                    throw new NotSupportedException("For a non-GCMS result, this method cannot be used. Overload method NOT including modelPeakIndex argument should be used.");
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultSelectedHitIndex()=>" + ret);
                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Calls the qualitative result's SetCompoundName() method.
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="peakIndex">short - PeakID value in the QualitativeResult.PeaksTable. Every
            /// single row in the QualitativeResult.PeaksTable can have a hit list.
            /// </param>
            /// <param name="compoundName">String - New compound name.
            /// </param>
            internal IoModuleResult SetQualitativeResultCompoundName(int dataObjIndex, short peakIndex, string compoundName)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultCompoundName(" + dataObjIndex + "," + peakIndex + "," + compoundName + ")");

                IoModuleResult ret = IoModuleResult.S_OK;

                DataObject dataObj;
                InsightObject.SampleResultObject sampleResult;
                ret = GetSampleResult(dataObjIndex, out dataObj, out sampleResult);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                if (peakIndex < 0 || peakIndex >= sampleResult.QualitativeResultCount)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // The +1 converts the 0-based peakIndex into the 1-based position
                // GetQualitativeResult takes.
                InsightObject.QualitativeResultObject qualResult = sampleResult.GetQualitativeResult(peakIndex + 1);
                if (qualResult == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                qualResult.SetCompoundName(compoundName);

                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultCompoundName()=>" + ret);
                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Calls the qualitative result's SetStatusFlags() method.
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="peakIndex">short - PeakID value in the QualitativeResult.PeaksTable. Every
            /// single row in the QualitativeResult.PeaksTable can have a hit list.
            /// </param>
            internal IoModuleResult SetQualitativeResultStatusFlags(int dataObjIndex, short peakIndex, InsightObject.QualitativeResultObject.ResultStatusFlags statusFlags)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultStatusFlags(" + dataObjIndex + "," + peakIndex + "," + statusFlags + ")");

                IoModuleResult ret = IoModuleResult.S_OK;

                DataObject dataObj;
                InsightObject.SampleResultObject sampleResult;
                ret = GetSampleResult(dataObjIndex, out dataObj, out sampleResult);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                if (peakIndex < 0 || peakIndex >= sampleResult.QualitativeResultCount)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // The +1 converts the 0-based peakIndex into the 1-based position
                // GetQualitativeResult takes.
                InsightObject.QualitativeResultObject qualResult = sampleResult.GetQualitativeResult(peakIndex + 1);
                if (qualResult == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                qualResult.SetStatusFlags(statusFlags);

                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultStatusFlags()=>" + ret);
                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Sets Qualitative result Status Flags property for the list of peakIndices provided.
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="peakIndices">short - PeakID value in the QualitativeResult.PeaksTable. Every
            /// single row in the QualitativeResult.PeaksTable can have a hit list.
            /// </param>
            internal IoModuleResult SetQualitativeResultsStatusFlags(int dataObjIndex, List<short> peakIndices, InsightObject.QualitativeResultObject.ResultStatusFlags statusFlags)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultsStatusFlags(" + dataObjIndex + "," + statusFlags + ")");

                IoModuleResult ret = IoModuleResult.S_OK;

                DataObject dataObj;
                InsightObject.SampleResultObject sampleResult;
                ret = GetSampleResult(dataObjIndex, out dataObj, out sampleResult);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                int peakCount = sampleResult.QualitativeResultCount;
                if (peakIndices == null)
                {
                    // A null list means apply the flags to every qualitative result; an empty
                    // list, by contrast, changes nothing and returns S_OK.
                    for (int i = 0; i < peakCount; i++)
                    {
                        // Loop counter i runs 0..peakCount-1 and is shifted to the 1-based result
                        // position, so every result from 1 to peakCount is visited.
                        InsightObject.QualitativeResultObject qualResult = sampleResult.GetQualitativeResult(i + 1);
                        if (qualResult != null)
                        {
                            qualResult.SetStatusFlags(statusFlags);
                        }
                        else
                        {
                            // Stops at the first missing result, so results before it keep the new
                            // flags and later ones keep the old; the method is not all-or-nothing.
                            ret = IoModuleResult.E_FAIL;
                            break;
                        }
                    }
                }
                else
                {
                    // Every index is checked before any flag is written, so an out-of-range entry
                    // leaves all results unchanged; duplicates pass and just set the same flags
                    // again.
                    if (peakIndices.Any(i => i < 0 || i >= peakCount))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                    foreach (short i in peakIndices)
                    {
                        // Indices were validated as 0-based above, so each one is shifted by one
                        // for the 1-based lookup.
                        InsightObject.QualitativeResultObject qualResult = sampleResult.GetQualitativeResult(i + 1);
                        if (qualResult != null)
                        {
                            qualResult.SetStatusFlags(statusFlags);
                        }
                        else
                        {
                            // Same partial-update rule: results already handled in this list stay
                            // changed when a later lookup returns null.
                            ret = IoModuleResult.E_FAIL;
                            break;
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetQualitativeResultsStatusFlags()=>" + ret);
                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Calls SetStatusFlags() method of the SampleResult object
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="statusFlags">The new status flags value to set in the SampleResult object
            /// </param>
            internal IoModuleResult SetSampleResultStatusFlags(int dataObjIndex, InsightObject.SampleResultObject.SampleStatusFlags statusFlags)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetSampleResultStatusFlags(" + dataObjIndex + "," + statusFlags + ")");

                IoModuleResult ret = IoModuleResult.S_OK;

                DataObject dataObj;
                InsightObject.SampleResultObject sampleResult;
                // createIfNotExist is true here, so setting sample flags on a file with no stored
                // result creates that result first.
                ret = GetSampleResult(dataObjIndex, out dataObj, out sampleResult, true);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                sampleResult.SetStatusFlags(statusFlags);

                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "SetSampleResultStatusFlags()=>" + ret);
                return _parent._methodObj.SetLastError(ret);
            }
            /// <summary>
            /// Gets the StatusFlags property of the SampleResult object
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="statusFlags">The status flags value in the SampleResult object is returned
            /// </param>
            internal IoModuleResult GetSampleResultStatusFlags(int dataObjIndex, out InsightObject.SampleResultObject.SampleStatusFlags statusFlags)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "GetSampleResultStatusFlags(" + dataObjIndex + ")");
                // The out value is set to NoFlags before any early return, so callers see NoFlags
                // on every failure path.
                statusFlags = InsightObject.SampleResultObject.SampleStatusFlags.NoFlags;

                IoModuleResult ret = IoModuleResult.S_OK;

                DataObject dataObj;
                InsightObject.SampleResultObject sampleResult;
                // The getter also passes true, so just reading the flags can add a sample result
                // record when none exists.
                ret = GetSampleResult(dataObjIndex, out dataObj, out sampleResult, true);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                statusFlags = sampleResult.StatusFlags;

                IoModuleLogger.Verbose("Info:IoModuleObject.MS." + "GetSampleResultStatusFlags()=>" + ret);
                return _parent._methodObj.SetLastError(ret);
            }

            /// <summary>
            /// Calls UpdateSampleResultPath method of the SampleResults object
            /// </summary>
            /// <param name="dataFileFullPath">String value of the full data file path.
            /// </param>
            internal void UpdateSampleResultPath(string dataFileFullPath)
            {
                _parent.IO.GetInsightObject().SampleResults.UpdateSampleResultPath(dataFileFullPath);
            }
            /// <summary>
            /// Gets the sample result type for the data file's extension.
            /// </summary>
            /// <param name="dataFileName">String value of the data file name.
            /// </param>
            /// <param name="resultType">InsightObject.SampleResultObject.ResultType value of the result (either LCMS / GCMS)
            /// </param>
            /// <returns>Boolean value True is returned when dataFileName has a known extension type
            /// (.lcd or .gcd). Otherwise False is returned.
            /// </returns>
            private bool GetResultTypeForDataFile(string dataFileName, out InsightObject.SampleResultObject.ResultType resultType)
            {
                bool ret = false;
                // LCMS is the default out value even when the extension is unknown; callers must
                // check the returned bool.
                resultType = InsightObject.SampleResultObject.ResultType.LCMS;
                switch (Path.GetExtension(dataFileName))
                {
                    case ".lcd":
                        resultType = InsightObject.SampleResultObject.ResultType.LCMS;
                        ret = true;
                        break;
                    case ".gcd":
                        resultType = InsightObject.SampleResultObject.ResultType.GCMS;
                        ret = true;
                        break;
                    default:
                        break;
                }
                return ret;
            }

            /// <summary>
            /// Gets the data object at the dataObjIndex from the DataCollection.
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            private IoModuleResult GetSampleFilePath(int dataObjIndex, out DataObject dataObj, out string filePath)
            {
                dataObj = null;
                filePath = "";
                // Rejects negative and past-the-end indices before GetAt is called.
                if (dataObjIndex < 0 || dataObjIndex >= _parent.DataCollection.Count)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                dataObj = _parent.DataCollection.GetAt(dataObjIndex);
                // Check if the data object is valid
                if (dataObj == null || (dataObj.IO.GetStatus() & 2u) != 0u)
                {
                    return IoModuleResult.E_FAIL;
                }
                filePath = dataObj.FileName;
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Gets the sample result from the sample result database using the dataObj's file name.
            /// </summary>
            /// <param name="dataObjIndex">int - Data object index in the data object collection.
            /// </param>
            /// <param name="dataObj">MethodOut - The data object at the dataObjIndex in the dataobject collection.
            /// </param>
            /// <param name="sampleResult">MethodOut - The SampleResult object. The method will return the Insight
            /// SampleResult object in the IO module.
            /// </param>
            private IoModuleResult GetSampleResult(int dataObjIndex, out DataObject dataObj, out InsightObject.SampleResultObject sampleResult, bool createIfNotExist = false)
            {
                sampleResult = null;

                // Get the data file path
                IoModuleResult ret;
                // Filled by GetSampleFilePath and used both as the lookup key and, if needed, to
                // pick the result type.
                string dataFilePath;
                ret = GetSampleFilePath(dataObjIndex, out dataObj, out dataFilePath);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                InsightObject.SampleResultsObject sampleResults = _parent.IO.GetInsightObject().SampleResults;
                try
                {
                    sampleResult = sampleResults.GetSampleResult(dataFilePath, dataObj);
                }
                catch (System.Data.ObjectNotFoundException)
                {
                    if (createIfNotExist)
                    {
                        // Add a new record in the SampleResults database

                        // Get suitable sample result type (LCMS or GCMS) using the data file's extension.
                        InsightObject.SampleResultObject.ResultType resultType;
                        // Only .lcd and .gcd files get a result type; any other extension cannot
                        // have a result created. The match is exact, so ".LCD" is not recognised.
                        if (!GetResultTypeForDataFile(dataFilePath, out resultType))
                        {
                            return IoModuleResult.E_FAIL;
                        }
                        sampleResult = sampleResults.AddSampleResult(dataFilePath, resultType, dataObj);
                    }
                }

                // Covers both a lookup that returned null and a missing result when creation was
                // not requested.
                if (sampleResult == null)
                {
                    return IoModuleResult.E_FAIL;
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Returns the surviving hits as indices into libHitList with their penalty and score,
            /// and outputs 0 as the selected index when any survive or -1 when none do.
            /// </summary>
            private List<HitIndexAndCalcValues> PrepareLibrarySearchHitsForAdding(List<MassLibSiList> libHitList, float retentionIndex, IReadOnlyList<MassLibLibraryReader> readers, out int selectedLibrarySearchHitIndex)
            {
                if (libHitList == null)
                {
                    throw new ArgumentNullException(nameof(libHitList));
                }

                // Stays -1 when every hit is filtered out, which tells the caller not to select
                // anything.
                selectedLibrarySearchHitIndex = -1;

                var qualSettings = _parent.IO.GetInsightObject().QualitativeSettings;
                var hitIndexAndCalcValuesList = new List<HitIndexAndCalcValues>();

                for (int i = 0; i < libHitList.Count; i++)
                {
                    MassLibSiList libHit = libHitList[i];
                    // Throws InvalidOperationException if no reader's FilePath matches the hit's
                    // library path, so the readers list must cover every library the hits refer
                    // to.
                    MassLibCompoundInfo libHitNative = readers.First(r => r.FilePath == libHit.LibFilePath).ReadEntry(libHit.EntryNo);

                    // Similarity is narrowed to short for the score calculation, while the
                    // unscaled Similarity is what gets stored on the hit later.
                    CalculateRIPenaltyAndLibScore(retentionIndex, libHitNative.RetentionIndex, (short)libHit.Similarity, out int calcPenalty, out int calcScore);
                    // Hits scoring below MinimumScore are dropped; hitIndex keeps the position in
                    // the original libHitList so the entry can be reread later.
                    if (calcScore >= qualSettings.MinimumScore)
                    {
                        hitIndexAndCalcValuesList.Add(new HitIndexAndCalcValues() { hitIndex = i, penalty = calcPenalty, score = calcScore });
                    }
                }

                // When at least one hit survives, the first entry of the returned list is the
                // selected hit; after the score sort that is the first in compare order, otherwise
                // the first in search order.
                if (hitIndexAndCalcValuesList.Count > 0)
                {
                    selectedLibrarySearchHitIndex = 0;
                }
                if (qualSettings.LibraryHitOrder == InsightObject.QualitativeSettingsObject.LibraryHitOrderType.Score)
                {
                    // Sorting happens after the selected index is fixed at 0, so index 0 always
                    // names whichever entry the sort puts first.
                    hitIndexAndCalcValuesList.Sort(CompareHitIndexAndCalcValues);
                }
                return hitIndexAndCalcValuesList;
            }

            /// <summary>
            /// Replaces the hit list either on the GCMS result itself or, when modelPeak is given,
            /// on that model peak, then selects the first prepared hit.
            /// </summary>
            private void AddLibrarySearchHits(
                List<MassLibSiList> massLibSiList,
                IReadOnlyList<MassLibLibraryReader> readers,
                InsightObject.GCMSQualitativeResultObject gcmsQualResult, // Obviously for GCMS
                InsightObject.ModelPeakObject modelPeak = null  // For GCMS where the ModelPeaksTable list is in the gcmsQualResult
            )
            {
                if (gcmsQualResult == null)
                {
                    throw new System.ArgumentException("AddLibrarySearchHits: gcmsQualResult must never be null in order to use this method.");
                }

                // Readers are opened here only when the caller gave none, one per distinct library
                // path, and only these are disposed in finally; caller-supplied readers are left
                // open.
                bool needToDisposeReaders = (readers == null || readers.Count == 0);
                if (needToDisposeReaders)
                {
                    readers = massLibSiList
                        .Select(x => x.LibFilePath).Distinct()
                        .Select(path => new MassLibLibraryReader(path)).ToList();
                }

                try
                {
                    List<HitIndexAndCalcValues> hitIndexAndCalcValuesList = PrepareLibrarySearchHitsForAdding(massLibSiList, (float)gcmsQualResult.RetentionIndex, readers, out int selectedLibrarySearchHitIndex);

                    // Existing hits are cleared before new ones are added, so an empty or fully
                    // filtered list leaves the peak with no hits.
                    if (modelPeak == null)
                    {
                        gcmsQualResult.ClearLibSearchHits();
                    }
                    else
                    {
                        modelPeak.ClearLibSearchHits();
                    }
                    foreach (var hitIndexAndCalcValues in hitIndexAndCalcValuesList)
                    {
                        var libHit = massLibSiList[hitIndexAndCalcValues.hitIndex];
                        // Each surviving entry is read again from its library, once for scoring
                        // and once here for the stored data.
                        var libHitNative = readers.First(r => r.FilePath == libHit.LibFilePath).ReadEntry(libHit.EntryNo);

                        InsightObject.LibSearchHitObject libSearchHit = null;
                        if (modelPeak == null)
                        {
                            libSearchHit = gcmsQualResult.AddLibSearchHit(
                                libHitNative.BasePeakMz,
                                libHitNative.BasePeakIntensity,
                                libHitNative.CasNo,
                                (InsightObject.LibSearchHitObject.ClassType)libHitNative.ClassType,
                                libHitNative.CustomClassType,
                                libHitNative.CompositionFormula,
                                libHitNative.CompoundName,
                                libHitNative.ShortCompoundName,
                                libHitNative.Comment,
                                libHit.EntryNo,
                                libHit.LibFilePath,
                                (InsightObject.LibSearchHitObject.LibraryFileType)libHitNative.LibraryType,
                                libHit.LibNo,
                                hitIndexAndCalcValues.score,
                                libHitNative.MassSpectrum.ToList(),
                                libHitNative.MolecularWeight,
                                libHitNative.RetentionIndex,
                                hitIndexAndCalcValues.penalty,
                                libHit.Similarity,
                                libHitNative.StructuralFormulaImagePath);
                        }
                        else 
                        {
                            libSearchHit = modelPeak.AddLibSearchHit(
                                libHitNative.BasePeakMz,
                                libHitNative.BasePeakIntensity,
                                libHitNative.CasNo,
                                (InsightObject.LibSearchHitObject.ClassType)libHitNative.ClassType,
                                libHitNative.CustomClassType,
                                libHitNative.CompositionFormula,
                                libHitNative.CompoundName,
                                libHitNative.ShortCompoundName,
                                libHitNative.Comment,
                                libHit.EntryNo,
                                libHit.LibFilePath,
                                (InsightObject.LibSearchHitObject.LibraryFileType)libHitNative.LibraryType,
                                libHit.LibNo,
                                hitIndexAndCalcValues.score,
                                libHitNative.MassSpectrum.ToList(),
                                libHitNative.MolecularWeight,
                                libHitNative.RetentionIndex,
                                hitIndexAndCalcValues.penalty,
                                libHit.Similarity,
                                libHitNative.StructuralFormulaImagePath);
                        }

                        // Structure info is attached to the hit just added, so it must follow
                        // AddLibSearchHit in this loop.
                        var structureInfo = libSearchHit.SetStructureInfo(
                            libHitNative.StructuralFormulaInfo.LibName,
                            (InsightObject.LibSearchHitObject.LibraryFileType)libHitNative.StructuralFormulaInfo.LibType,
                            libHitNative.StructuralFormulaInfo.HitNo);
                        foreach (var aromaInfo in libHitNative.StructuralFormulaInfo.AromaInfo)
                        {
                            structureInfo.AddAromaInfo(aromaInfo.X, aromaInfo.Y);
                        }
                        foreach (var arrInfo in libHitNative.StructuralFormulaInfo.ArrInfo)
                        {
                            structureInfo.AddArrInfo(arrInfo.X, arrInfo.Y, arrInfo.StrNo, arrInfo.AtomStr);
                        }
                        foreach (var bondInfo in libHitNative.StructuralFormulaInfo.BondInfo)
                        {
                            structureInfo.AddBondInfo(bondInfo.X1, bondInfo.Y1, bondInfo.X2, bondInfo.Y2, bondInfo.BondType);
                        }
                        foreach (var heteroInfo in libHitNative.StructuralFormulaInfo.HeteroInfo)
                        {
                            structureInfo.AddHeteroInfo(heteroInfo.Order, heteroInfo.StrNo, heteroInfo.HeteroAtom);
                        }
                    }

                    // No selection is made when no hit passed the minimum score, so the previous
                    // selection state is left to the cleared hit list.
                    if (selectedLibrarySearchHitIndex >= 0)
                    {
                        if (modelPeak == null)
                        {
                            // Deconvoluted GCMS results are selected through the two-argument
                            // overload with a model peak index of -1, which this code uses for the
                            // result itself rather than a model peak.
                            if (InsightObject.GCMSQualitativeResultObject.PeakType.Deconvoluted == gcmsQualResult.PeaksType)
                            {
                                gcmsQualResult.SetSelectedLibrarySearchHitIndex(-1, selectedLibrarySearchHitIndex);
                            }
                            else
                            {
                                gcmsQualResult.SetSelectedLibrarySearchHitIndex(selectedLibrarySearchHitIndex);
                            }
                        }
                        else
                        {
                            modelPeak.SetSelectedLibrarySearchHit(selectedLibrarySearchHitIndex);
                        }
                    }
                }
                finally
                {
                    // Disposal runs even when scoring or adding throws, but only for readers
                    // created in this method.
                    if (needToDisposeReaders)
                    {
                        foreach (var reader in readers)
                        {
                            reader.Dispose();
                        }
                    }
                }
            }
            #endregion
        }
    }
}
