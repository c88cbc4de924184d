/*
 * Builds noise-reference chromatograms from a separate noise data file, scores how closely each
 * peak's spectrum matches a compound's registered standard spectrum, moves peak times from one
 * scan event to another, and removes baseline from peak tables and chromatograms. The noise path
 * opens a second data object, applies the current data's load and processing settings to it, and
 * extracts either a compound-table chromatogram or a TIC/MIC/MC trace. It may then smooth and
 * baseline-correct the trace, and it closes the file on every path once it has been opened.
 * Similarity scoring first marks every peak as not calculated. Only for the standard-reference
 * target does it extract a spectrum per peak, re-timed to the TIC event when quantitation uses
 * TIC, and store the algorithm's score on the peak. Both baseline routines build a BaselineSegment
 * from each normal peak's pre-baseline heights at its start and end times.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.Processing;

#pragma warning disable 1591
#pragma warning disable CS1591
namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        /// <param name="massChrom">[Out]</param>
        /// <returns>IoModuleResult</returns>
        private static IoModuleResult LoadNoiseCalcBackgroundData(out MassChromatogramObject massChrom,
            string strNoiseDataPath,
            MassDataProcObject currentMassDataProc,
            LSSDataLoadFormatObject currentLssDataLoadFormat,
            MassDataLoadFormatObject currentmassDataLoadFormat,
            short nIdentNo, 
            short nID,
            HakeiParam hakeiParam)
        {
            // Cleared first so the out value is null on every early return; callers must check the
            // result before using it.
            massChrom = null;

            // All three current-data objects are required because their settings are applied to
            // the noise data before any chromatogram is read.
            if (currentMassDataProc == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (currentLssDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (currentmassDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var noiseDataObj = new DataObject();
            // The noise file is opened in a fresh DataObject, separate from the data being
            // processed; if loading fails, the method returns before the try block and Close is
            // not called.
            var iret = noiseDataObj.IO.LoadData(strNoiseDataPath);

            if (Tool.Failed(iret))
            {
                return iret;
            }

            // The finally block closes the noise file on every path after a successful load,
            // including each early return inside it.
            try
            {
                // Extraction runs only when bit value 2 of the load status is clear; otherwise the
                // method falls through, leaving massChrom null, and returns the load result.
                if ((noiseDataObj.IO.GetStatus() & 2u) == 0)
                {
                    //MassRawData --------------------------------------
                    var massRawdate = (MassRawDataObject)noiseDataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
                    // Both storage objects are looked up by full type name; a missing one yields
                    // E_FAIL rather than an argument error.
                    if (massRawdate == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    //MassDataProc -------------------------------------
                    var nosieMassDataProc = (MassDataProcObject)noiseDataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (nosieMassDataProc == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    // Applies the current data's settings to the noise data first, so the
                    // chromatogram below is read under the current load format and processing
                    // settings.
                    iret = ApplytCurrentDataSettingToNoiseData(noiseDataObj, massRawdate, nosieMassDataProc, currentMassDataProc, currentLssDataLoadFormat, currentmassDataLoadFormat);
                    if (Tool.Failed(iret))
                    {
                        return iret;
                    }

                    // Connects the noise file's processing object to the current one, after the
                    // settings are applied and before the compound-table load.
                    iret = nosieMassDataProc.ConnectDataProc(currentMassDataProc);
                    if (Tool.Failed(iret))
                    {
                        return iret;
                    }

                    // nID goes in before nIdentNo here; the last argument is true whenever
                    // NoiseRefSmoothing is nonzero, the same condition that gates baseline
                    // correction below.
                    iret = noiseDataObj.MS.Chromatogram.LoadChromatoFromCompTable(out massChrom,
                        nID,
                        nIdentNo,
                        true,
                        false,
                        hakeiParam.NoiseRefSmoothing != 0);

                    if (Tool.Failed(iret))
                    {
                        return iret;
                    }

                    // Smoothing処理したものに対してベースライン補正。Xlectr では、補正取得ごとにベースライン補正するか、IO側では取得時にBLコレクション渡して
                    // 補正かけているので、Xlectr側でBLコレクションを作った段階で、かけるタイミングが違ってもいいようにする
                    if (hakeiParam.BaselineCorrect == 1 && hakeiParam.NoiseRefSmoothing != 0)
                    {
                        // A null peak list makes the correction run the high-pass filter over the
                        // whole trace, with no peak regions subtracted; as in the MC variant, it
                        // runs only when smoothing was requested.
                        CorrectBaselineForChromatogram(null, massChrom, hakeiParam.BaselineFollowingDegree);
                    }
                }
            }
            finally
            {
                noiseDataObj.IO.Close();
            }


            // Carries the last call's result, which may be a success code other than S_OK.
            return iret;
        }

        /// <summary>
        /// Same load, settings and close sequence as the compound-table variant, but it builds the
        /// trace itself from a mass transition; it is an instance method because smoothing needs
        /// the mass type of this object's file.
        /// </summary>
        private IoModuleResult LoadNoiseCalcBackgroundDataMC(out MassChromatogramObject massChrom,
            string strNoiseDataPath,
            MassDataProcObject currentMassDataProc,
            LSSDataLoadFormatObject currentLssDataLoadFormat,
            MassDataLoadFormatObject currentmassDataLoadFormat,
            MzTransition mzTran, HakeiParam hakeiParam)
        {
            massChrom = null;

            if (currentMassDataProc == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (currentLssDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (currentmassDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var noiseDataObj = new DataObject();
            var iret = noiseDataObj.IO.LoadData(strNoiseDataPath);
            if (Tool.Failed(iret))
            {
                return iret;
            }

            try
            {
                // Same status-bit gate as the compound-table variant: with the bit set, the method
                // returns the load result and a null chromatogram.
                if ((noiseDataObj.IO.GetStatus() & 2u) == 0)
                {
                    //MassRawData --------------------------------------
                    var massRawdate = (MassRawDataObject)noiseDataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
                    if (massRawdate == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    //MassDataProc -------------------------------------
                    var noiseMassDataProc = (MassDataProcObject)noiseDataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (noiseMassDataProc == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    iret = ApplytCurrentDataSettingToNoiseData(noiseDataObj, massRawdate, noiseMassDataProc, currentMassDataProc, currentLssDataLoadFormat, currentmassDataLoadFormat);
                    if (Tool.Failed(iret))
                    {
                        return iret;
                    }

                    int nStartRetTime, nEndRetTime;
                    // The transition's segment fixes the retention-time window; if this lookup
                    // fails, no chromatogram is created and massChrom stays null.
                    iret = massRawdate.SegmentToRTime(out nStartRetTime, out nEndRetTime, mzTran.Segment);

                    if (iret.Succeeded())
                    {
                        massChrom = new MassChromatogramObject();

                        // A start mass of 0 selects the TIC of the event. A start mass among the
                        // fourteen highest unsigned 32-bit values, 0xFFFFFFF2 to 0xFFFFFFFF,
                        // selects a MIC for that mass value. Any other value builds an MC from the
                        // whole transition.
                        if (mzTran.StartMass == 0)
                        {
                            iret = massRawdate.GetTIC(massChrom, nStartRetTime, nEndRetTime, mzTran.Event);
                        }
                        else if ((mzTran.StartMass <= 0xFFFFFFFF) && (mzTran.StartMass >= (0xFFFFFFFF - 0x0D)))//For the LabDataObj Case(Mass=-1=0xFFFFFFFF...)
                        {
                            iret = massRawdate.GetMIC(massChrom, nStartRetTime, nEndRetTime, mzTran.StartMass, mzTran.Event);
                        }
                        else
                        {
                            iret = massRawdate.GetMC(massChrom, nStartRetTime, nEndRetTime, mzTran, false);
                        }
                    }

                    // Unlike the compound-table variant, smoothing is a separate step here, and it
                    // runs only after a successful extraction.
                    if (iret.Succeeded() && hakeiParam.NoiseRefSmoothing != 0)
                    {
                        iret = MassChromatoSmoothObject.Smooth(massChrom, hakeiParam, this._fileObj.GetMassType());
                    }

                    // Baseline correction follows smoothing and, as in the other variant, runs
                    // only when both options are set.
                    if (iret.Succeeded() && hakeiParam.BaselineCorrect == 1 && hakeiParam.NoiseRefSmoothing != 0)
                    {
                        CorrectBaselineForChromatogram(null, massChrom, hakeiParam.BaselineFollowingDegree);
                    }
                }
            }
            finally
            {
                noiseDataObj.IO.Close();
            }

            return iret;
        }

        /// <summary>
        /// Resolves the noise data path from the waveform parameters and the data file path, then
        /// loads the compound-table noise chromatogram for the given reference ion and compound ID.
        /// </summary>
        internal static IoModuleResult MassCalcTool_GetNoiseCalcChromatogramFromDataFileForCompTable(
            out MassChromatogramObject massChromData,


            HakeiParam hakeiParam,
            string dataFilePath,
            MassDataProcObject massDataProc,
            LSSDataLoadFormatObject lssDataLoadFormat,
            MassDataLoadFormatObject massDataLoadFormat,

            short refIonNo, short compId)
        {
            massChromData = null;

            if (massDataProc == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (lssDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (massDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            string strNoiseDataPath = GetNoiseDataPath(hakeiParam, dataFilePath);
            // refIonNo is passed as the ident number and compId as the ID; the loader then hands
            // them to the compound table in ID-first order.
            var iret = LoadNoiseCalcBackgroundData(out massChromData, strNoiseDataPath,
                massDataProc,
                lssDataLoadFormat,
                massDataLoadFormat,
                refIonNo,
            compId,
                hakeiParam);

            if (Tool.Failed(iret))
            {
                return iret;
            }

            // Any success code, including S_FALSE, is reported as S_OK; failures pass through
            // unchanged.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Transition-based counterpart of the compound-table wrapper, with the same argument
        /// checks and the same collapse of success codes to S_OK.
        /// </summary>
        private IoModuleResult MassCalcTool_GetNoiseCalcChromatogramFromDataFileForMC(
            out MassChromatogramObject massChromData,

            HakeiParam hakeiParam,
            string dataFilePath,
            MassDataProcObject massDataProc,
            LSSDataLoadFormatObject lssDataLoadFormat,
            MassDataLoadFormatObject massDataLoadFormat,
            MzTransition mzTran)
        {
            massChromData = null;

            if (massDataProc == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (lssDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (massDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Uses the same path resolution as the compound-table wrapper, so both read the same
            // noise file for a given parameter set and data path.
            string strNoiseDataPath = GetNoiseDataPath(hakeiParam, dataFilePath);
            var iret = LoadNoiseCalcBackgroundDataMC(out massChromData, strNoiseDataPath,
                massDataProc,
                lssDataLoadFormat,
                massDataLoadFormat,
                mzTran,
                hakeiParam);

            if (Tool.Failed(iret))
            {
                return iret;
            }

            return IoModuleResult.S_OK;
        }

        #region Similarity

        /// <summary>
        /// Scores each peak's spectrum against the compound's standard spectrum and stores the
        /// result in CalculatedSi; GC-MS files go to a separate path that re-times peaks through a
        /// bulk time conversion.
        /// </summary>
        private IoModuleResult CalculateSimilarity(MassRawDataObject rawData,
            QuantitationParam quantitationParam, MassCompoundTable compoundTable,
            short targetId, List<MassPeakTable> peakTableList,
            SimilarityCalculationAlgorithm algorithm,
            MassSpcProcessParam spcProcessParam,
            bool bProfile)
        {
            // Null arguments are an error, but a null peak list simply means there is nothing to
            // score.
            if (rawData == null || quantitationParam == null || compoundTable == null ||
                algorithm == null || spcProcessParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (peakTableList == null)
            {
                return IoModuleResult.S_OK;
            }

            // Every peak is reset before any early exit, so peaks that are skipped, or left behind
            // by a later break or S_FALSE return, read as not calculated.
            foreach (var peakTable in peakTableList)
            {
                peakTable.CalculatedSi = Tool.NotCalculatedSi;//Not calculated
            }

            // Only target 0 is scored; any other target returns success with all peaks left
            // unscored.
            if (targetId != 0) // Not Std ref
            {
                return IoModuleResult.S_OK;
            }

            // Without a registered standard spectrum there is nothing to compare against, and this
            // is not treated as an error.
            if (!compoundTable.IsRegisteredStandardSpectrum())
            {
                return IoModuleResult.S_OK;
            }

            if (MassType.GCMS == _fileObj.GetMassType())
            {
                return CalculateSimilarity_GCMS(rawData, quantitationParam, compoundTable, peakTableList,
                    algorithm, spcProcessParam, bProfile);
            }

            MassStandardSpectrum standardData = compoundTable.GetStandardSpectrumDataRef();

            IoModuleResult iret = IoModuleResult.S_OK;
            var massParamsObj =
                (MassParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");

            // Defaults to the retention-time path when the parameters object is absent; otherwise
            // it follows the file's declared support for this query.
            bool bCompSimilarityMatchRetTimeFlag = true;

            if (massParamsObj != null)
            {
                bCompSimilarityMatchRetTimeFlag = massParamsObj.IsSupported((int)QueryValueType.ComponentTableSimilarityMatchRetTime);
            }

            foreach (var peakTable in peakTableList)
            {
                MassSpectrumObject spec = null;

                // Spectra are taken from a clone, so re-timing for the TIC event never alters the
                // caller's peak times; only CalculatedSi is written back to the original.
                var peakTableForSpec = peakTable.Clone();

                // True when quantitation uses the TIC but the peak belongs to another event, so
                // its times must be expressed on the TIC event before a spectrum is taken.
                var calculateByTIC = quantitationParam.QuantEvent == (short)QuantEventType.TIC && !(EventNoType.TicEvent == peakTable.EventNo);

                if (bCompSimilarityMatchRetTimeFlag)
                {
                    //↑のベース処理は基本NCLonlyだった、ただQuantEventがTICだとすると、ConvertPeakDataByEventが必要だと思われる
                    //ただし、RetTimeが言及されないEventNoTypeは時間がわからない(allはいつを基準にするのかわからない)
                    //スレ13556, 13980
                    if (calculateByTIC)
                    {
                        // Re-times Rt, T1 and T2 of the clone onto the TIC event, using the
                        // compound's retention time to pick the reference segment.
                        iret = ConvertPeakDataByEvent(rawData, compoundTable.Rt, ref peakTableForSpec,
                            EventNoType.TicEvent);
                    }

                    if (Tool.Succeeded(iret))
                    {
                        // Extracts the spectrum from the clone, re-timed or not; a failed
                        // conversion above skips this step and ends the loop at the failure check
                        // below.
                        iret = GetPeakDataSpec(
                            out spec,
                            out _,
                            rawData,
                            spcProcessParam,
                            peakTableForSpec,
                            bProfile,
                            (short)0);
                    }
                }
                else
                {
                    // This path reads the spectrum list from the original peak table and switches
                    // only the list's event to TIC, instead of converting the peak times.
                    iret = LoadSpecPeakData(out var startSpec, out var peakDataSpecList2, rawData, peakTable, bProfile);

                    if (Tool.Succeeded(iret))
                    {
                        if (calculateByTIC)
                        {
                            peakDataSpecList2.EventNo = EventNoType.TicEvent;
                        }

                        iret = rawData.GetSpcListSpectrum(out spec, peakDataSpecList2, bProfile);

                        // A failure here leaves the loop at once and is returned.
                        if (Tool.Failed(iret))
                        {
                            break;
                        }


                        // An empty centroid list scores 0 rather than not-calculated, and the loop
                        // moves to the next peak without calling the algorithm.
                        if (spec.CentroidList.Count == 0)
                        {
                            peakTable.CalculatedSi = 0;
                            continue;
                        }
                    }
                }

                if (Tool.Failed(iret))
                {
                    break;
                }

                // S_FALSE or a missing spectrum stops the whole calculation with S_FALSE, leaving
                // this peak and all later ones unscored.
                if (IoModuleResult.S_FALSE == iret || spec == null)
                {
                    return IoModuleResult.S_FALSE;
                }


                if (Tool.Succeeded(iret))
                {
                    // Pairs the standard spectrum with this peak's spectrum; the GC-MS path passes
                    // true for the last argument where this one passes false.
                    iret = algorithm.SetSpectrumData(standardData, spec, false);
                }

                if (Tool.Succeeded(iret))
                {
                    short nOver;
                    // The score comes back as a short and is stored even when Calculate returns a
                    // failure, which then ends the loop.
                    iret = algorithm.Calculate(out nOver);
                    peakTable.CalculatedSi = nOver;
                }

                if (Tool.Failed(iret))
                {
                    break;
                }
            }

            // Returns the last step's result; after a break this is the failing code, with earlier
            // peaks already scored.
            return iret;
        }

        /// <summary>
        /// GC-MS scoring: re-times the cloned peak onto the TIC event itself, by a scan lookup and
        /// a bulk time conversion, instead of calling ConvertPeakDataByEvent.
        /// </summary>
        private IoModuleResult CalculateSimilarity_GCMS(MassRawDataObject rawData,
            QuantitationParam quantitationParam, MassCompoundTable compoundTable,
            List<MassPeakTable> peakTableList,
            SimilarityCalculationAlgorithm algorithm,
            MassSpcProcessParam spcProcessParam,
            bool bProfile)
        {
            if (rawData == null || quantitationParam == null || compoundTable == null ||
                algorithm == null || spcProcessParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (peakTableList == null)
            {
                return IoModuleResult.S_OK;
            }

            MassStandardSpectrum standardData = compoundTable.GetStandardSpectrumDataRef();

            var iret = IoModuleResult.S_OK;

            foreach (var peakTable in peakTableList)
            {
                var peakTableForSpec = peakTable.Clone();

                // Conversion happens only when quantitation uses TIC and the peak is on another
                // event; the clone's event is switched before its times are converted.
                if (iret.Succeeded() && quantitationParam.QuantEvent == (short)QuantEventType.TIC && peakTable.EventNo != EventNoType.TicEvent)
                {
                    // QuantEventがTICの場合でのpeakTableをTICイベントに変換
                    peakTableForSpec.EventNo = EventNoType.TicEvent;

                    var timeList = new List<int>();

                    if (iret.Succeeded())
                    {
                        uint scanNum;
                        // Snapping Rt to a scan of the peak's own event and reading that scan's
                        // time gives a scan-aligned time for the conversion.
                        iret = rawData.RTimeToScan(out scanNum, peakTableForSpec.Rt, peakTable.EventNo);

                        var rtStart = 0;
                        if (iret.Succeeded())
                        {
                            iret = rawData.ScanToRTime(out rtStart, scanNum);
                        }

                        if (iret.Succeeded())
                        {
                            // Order matters: the converted list is read back by index, with 0 as
                            // Rt, 1 as T1 and 2 as T2.
                            timeList.Add(rtStart);
                            timeList.Add(peakTableForSpec.T1);
                            timeList.Add(peakTableForSpec.T2);
                        }
                    }

                    List<int> timeListConverted = null;
                    if (iret.Succeeded())
                    {
                        // Converts all three times at once onto the TIC event, with the compound's
                        // retention time as the reference.
                        iret = rawData.ConvertToRTimeForSpecifiedEvent(out timeListConverted, timeList, compoundTable.Rt, EventNoType.TicEvent);
                    }

                    if (iret.Succeeded())
                    {
                        peakTableForSpec.Rt = timeListConverted[0];
                        peakTableForSpec.T1 = timeListConverted[1];
                        peakTableForSpec.T2 = timeListConverted[2];
                    }
                }

                MassSpectrumObject spec = null;
                if (iret.Succeeded())
                {
                    iret = GetPeakDataSpec(
                        out spec,
                        out _,
                        rawData,
                        spcProcessParam,
                        peakTableForSpec, bProfile, (short)0);
                }

                // Catches a failure from any earlier step; as in the other path, the loop breaks
                // and the code is returned.
                if (iret.Failed())
                {
                    break;
                }

                if (IoModuleResult.S_FALSE == iret || spec == null)
                {
                    return IoModuleResult.S_FALSE;
                }


                if (iret.Succeeded())
                {
                    // Passes true here where the non-GC-MS path passes false.
                    iret = algorithm.SetSpectrumData(standardData, spec, true);
                }

                if (iret.Succeeded())
                {
                    iret = algorithm.Calculate(out var nOver);
                    // The score goes onto the original peak, never onto the clone.
                    peakTable.CalculatedSi = nOver;
                }

                if (iret.Failed())
                {
                    break;
                }
            }

            return iret;
        }

        #endregion


        /// <param name="rtStd">current rt</param>
        private IoModuleResult ConvertPeakDataByEvent(MassRawDataObject rawData, int rtStd,
            ref MassPeakTable peakData, short eventNew)
        {
            // Instance overload: takes the mass type and parameters object from this object's file
            // and delegates to the static version, which can run without a file object.
            var massType = _fileObj.GetMassType();
            // May be null; the static version needs it only when a time must cross segment
            // boundaries.
            var massParametersObject = (MassParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");

            return ConvertPeakDataByEvent(rawData, rtStd, ref peakData, eventNew, massType, massParametersObject);
        }

        /// <param name="rtStd">current rt</param>
        internal static IoModuleResult ConvertPeakDataByEvent(IMassRawData rawData, int rtStd,
            ref MassPeakTable peakData, short eventNew, MassType massType, IMassParametersObject massParametersObject)
        {
            // Null raw data or a null peak table is an argument error; event numbers start at 1,
            // so 0 or below is rejected as well.
            if (rawData == null || peakData == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (eventNew < 1)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Works on a clone and assigns it to the ref argument only when every conversion
            // succeeds, so on failure the caller keeps its original peak table.
            MassPeakTable newPeakData = peakData.Clone();

            short nSeg = 1;
            // The segment holding rtStd is the reference segment for all three times, even when
            // Rt, T1 and T2 fall in different segments.
            var iret = rawData.RTimeToSegment(out nSeg, rtStd);

            //(r,e1)(t1,e1)(t2,e1)が異なるセグメントに属でも全て(r,t1,t2)のセグメント(e1イベント番号0の場合)
            if (iret.Succeeded() && peakData.Rt != 0)
            {
                uint scanSrc = 0;
                // Rt is passed as a scan of the peak's current event rather than as a time; the
                // sub-method turns that scan back into a time before converting it.
                rawData.RTimeToScan(out scanSrc, peakData.Rt, peakData.EventNo);

                int rtDst;
                uint scanDst;
                iret = ConvertPeakDataByEventSub(rawData, nSeg, eventNew,
                    0, scanSrc,
                    out rtDst, out scanDst, massType, massParametersObject);

                newPeakData.Rt = rtDst;
            }

            // T1 and T2 are passed directly as times, with scan 0; each is converted only if every
            // step before it succeeded.
            if (iret.Succeeded() && peakData.T1 != 0)
            {
                int rtDst;
                uint scanDst;
                iret = ConvertPeakDataByEventSub(rawData, nSeg, eventNew,
                    peakData.T1, 0,
                    out rtDst, out scanDst, massType, massParametersObject);

                newPeakData.T1 = rtDst;
            }

            if (iret.Succeeded() && peakData.T2 != 0)
            {
                int rtDst;
                uint scanDst;
                iret = ConvertPeakDataByEventSub(rawData, nSeg, eventNew,
                    peakData.T2, 0,
                    out rtDst, out scanDst, massType, massParametersObject);

                newPeakData.T2 = rtDst;
            }

            if (iret.Succeeded())
            {
                // The event number changes only together with the times, so the peak table is
                // never left with new times on an old event.
                newPeakData.EventNo = eventNew;
                peakData = newPeakData;
            }

            return iret;
        }

        /// <summary>
        /// Maps one time, or one scan when rtSrc is 0, onto a scan of eventNew and returns that
        /// scan and its time; when the time lies outside the reference segment, it follows
        /// connected events across segment boundaries.
        /// </summary>
        private static IoModuleResult ConvertPeakDataByEventSub(IMassRawData rawData, short segment, short eventNew,
            int rtSrc, uint scanSrc,
            out int rtDst, out uint scanDst, MassType massType, IMassParametersObject massParametersObject)
        {
            var iret = IoModuleResult.S_OK;
            rtDst = 0;
            scanDst = 0;

            // With both the time and the scan at 0 there is nothing to convert.
            if (rtSrc == 0)
            {
                if (scanSrc == 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                iret = rawData.ScanToRTime(out rtSrc, scanSrc);

                if (Tool.Failed(iret))
                {
                    return iret;
                }
            }

            var rtSrcConv = rtSrc;
            var totalTime = rawData.GetTotalTime();

            // Times past the end of the run are clamped to the total time before the segment and
            // scan lookups; e.g. with a total of 600000, a source of 610000 becomes 600000.
            if (totalTime < rtSrcConv)
            {
                rtSrcConv = totalTime;
            }

            short nCurrSeg = 0;
            iret = rawData.RTimeToSegment(out nCurrSeg, rtSrcConv);

            if (Tool.Failed(iret))
            {
                return iret;
            }

            uint nScanNew = 0;

            // Same segment: the scan of the new event is looked up directly at the source time.
            if (segment == nCurrSeg)
            {
                iret = rawData.RTimeToScan(out nScanNew, rtSrcConv, eventNew);

                if (Tool.Succeeded(iret))
                {
                    iret = rawData.ScanToRTime(out rtDst, nScanNew);
                }
            }
            else
            {
                short[] eventConnTable = null;
                // Crossing segments needs the event connection table, and only the parameters
                // object supplies it.
                if (massParametersObject == null)
                {
                    IoModuleLogger.Error("Failed to get MassParametersObject");
                    return IoModuleResult.E_FAIL;
                }

                // MIC/MC/TICデータではイベント連結情報が無いため、
                // MaxStepScanの取得に失敗する。

                if (Tool.Succeeded(iret))
                {
                    int nMaxStepDataTime = 0;
                    // The time of the last scan is passed with segments 1 to the segment maximum
                    // when requesting the connection table.
                    uint maxStepDataScan = rawData.GetTotalScanNumber();

                    iret = rawData.ScanToRTime(out nMaxStepDataTime, maxStepDataScan);

                    if (Tool.Succeeded(iret))
                    {
                        short maxSegment = rawData.GetSegmentMax();

                        iret = massParametersObject.GetConnectChromatogramEventInfo(segment, eventNew, 1, maxSegment, nMaxStepDataTime,
                            ref eventConnTable);
                    }
                }

                if (Tool.Failed(iret))
                {
                    return iret;
                }


                // nNextSeg starts at the reference segment and steps toward the source time's
                // segment while each step has a connected event; eventConnTable is indexed by
                // segment number minus 1.
                short nNextSeg = segment;
                int nRetTimeOfSegStart = 0, nRetTimeOfSegEnd = 0;
                iret = rawData.SegmentToRTime(out nRetTimeOfSegStart, out nRetTimeOfSegEnd, segment);

                if (Tool.Failed(iret))
                {
                    return iret;
                }

                // Moving earlier, e.g. with reference segment 3 and the source in segment 1: if
                // entry 1 (segment 2) is nonzero and entry 0 (segment 1) is 0, nNextSeg stops at
                // 2.
                if (rtSrcConv < nRetTimeOfSegStart)
                {
                    for (int i = segment - 1; i >= nCurrSeg; i--)
                    {
                        if (eventConnTable[i - 1] == 0)
                        {
                            break;
                        }

                        nNextSeg--;
                    }
                }
                else
                {
                    // Moving later works the same way upward, stopping at the first segment whose
                    // table entry is 0.
                    for (int i = segment + 1; i <= nCurrSeg; i++)
                    {
                        if (eventConnTable[i - 1] == 0)
                        {
                            break;
                        }

                        nNextSeg++;
                    }
                }

                // The source segment was reached, so the connected event for that segment is
                // looked up at the source time itself.
                if (nCurrSeg == nNextSeg)
                {
                    iret = rawData.RTimeToScan(out nScanNew, rtSrcConv, eventConnTable[nNextSeg - 1]);
                }
                else
                {
                    int nRetTimeOfSegTemp1 = 0, nRetTimeOfSegTemp2 = 0;
                    iret = rawData.SegmentToRTime(out nRetTimeOfSegTemp1, out nRetTimeOfSegTemp2, nNextSeg);

                    if (Tool.Succeeded(iret))
                    {
                        // Otherwise the time is clamped to an edge of the farthest reachable
                        // segment: its start when moving earlier, its end when moving later. In
                        // the example above that is the start of segment 2, looked up for segment
                        // 2's connected event.
                        int nRetTimeTemp = rtSrcConv < nRetTimeOfSegStart ? nRetTimeOfSegTemp1 : nRetTimeOfSegTemp2;

                        iret = rawData.RTimeToScan(out nScanNew, nRetTimeTemp, eventConnTable[nNextSeg - 1]);
                    }
                }

                if (Tool.Succeeded(iret))
                {
                    iret = rawData.ScanToRTime(out rtDst, nScanNew);
                }
            }

            if (Tool.Succeeded(iret))
            {
                // scanDst is set only on success; on failure it stays 0.
                scanDst = nScanNew;
            }

            return iret;
        }


        /// <summary>
        /// Baseline correction for peakTable
        /// </summary>
        /// <param name="peakTableList"></param>
        internal static void CorrectBaselineForPeakTable(ref List<MassPeakTable> peakTableList)
        {
            // Peaks are taken in list order. A normal peak defines the current baseline segment
            // from its pre-baseline heights, and its own H1 and H2 become 0 because it sits on
            // that baseline.
            BaselineSegment baselineSegment = new BaselineSegment();
            // Leading peaks come before the normal peak that defines their baseline, so they wait
            // on this stack and are corrected last-in first-out once that peak is reached; any
            // still waiting when the list ends stay uncorrected.
            Stack<MassPeakTable> leadingStack = new Stack<MassPeakTable>();

            for (int i = 0; i < peakTableList.Count; i++)
            {
                var peakTable = peakTableList[i];

                if (peakTable.IsLeading)
                {
                    leadingStack.Push(peakTable);
                }
                else if (peakTable.IsTailing)
                {
                    // A tailing peak is corrected at once against the segment of the most recent
                    // normal peak.
                    baselineSegment.CorrectBase(peakTable);
                }
                else
                {
                    baselineSegment.SetPoint(peakTable.T1, peakTable.T2, peakTable.H1PreBS, peakTable.H2PreBS);
                    peakTable.H1 = 0;
                    peakTable.H2 = 0;

                    while (leadingStack.Count != 0)
                    {
                        baselineSegment.CorrectBase(leadingStack.Pop());
                    }
                }
            }
        }


        /// <summary>
        /// Baseline correction for chromatogram
        /// </summary>
        /// <param name="peakTableList">peakTableList</param>
        /// <param name="chrom">chromatogram</param>
        /// <param name="baselineFollowingDegree">baseline following degree(for GC)</param>
        public static void CorrectBaselineForChromatogram(IReadOnlyList<MassPeakTable> peakTableList, MassChromatogramObject chrom, double baselineFollowingDegree)
        {
            // An empty chromatogram is returned unchanged.
            uint chromTotalPoints = chrom.TotalPoints;
            if (chromTotalPoints == 0)
            {
                return;
            }

            var retTimeList = new List<int>();
            var chromIntList = new List<double>();
            // Times come from the stored list when present; otherwise they are rebuilt from start
            // and interval, e.g. StartRT 1000 and Interval 500 give 2500 for point 3.
            if (chrom.IsUseMassChromData)
            {
                for (int i = 0; i < chromTotalPoints; i++)
                {
                    retTimeList.Add(chrom.RetTimeList[i]);
                    chromIntList.Add(chrom.ChromIntList[i] );
                }
            }
            else
            {
                for (int i = 0; i < chromTotalPoints; i++)
                {
                    retTimeList.Add(chrom.StartRT + (int)chrom.Interval * i);
                    chromIntList.Add(chrom.ChromIntList[i] );
                }
            }

            // The filter's value is the reciprocal of the following degree, e.g. a degree of 4.0
            // gives 0.25.
            var filterBaseLine = new HighPassFilter(1.0 / baselineFollowingDegree);

            // startPoint marks the first point not yet processed; the search for each peak begins
            // where the previous peak's region ended, so each point is handled once.
            int startPoint = 0;
            if (peakTableList != null)
            {
                for (int i = 0; i < peakTableList.Count; i++)
                {
                    var p = peakTableList[i];
                    // Leading and tailing peaks are skipped; only normal peaks define regions with
                    // their own baseline.
                    if (p.IsLeading || p.IsTailing)
                    {
                        continue;
                    }

                    int t1 = p.T1;
                    int t2 = p.T2;
                    var baseline = new BaselineSegment(t1, t2, p.H1PreBS, p.H2PreBS);

                    // If no point reaches t1, secondPointStart stays at the point count, so the
                    // filter below runs to the end of the chromatogram.
                    int secondPointStart = retTimeList.Count;
                    for (int j = startPoint; j < retTimeList.Count; j++)
                    {
                        if (retTimeList[j] >= t1)
                        {
                            secondPointStart = j;
                            break;
                        }
                    }

                    // If no point lies after t2, secondPointEnd stays at the point count, so the
                    // peak's points run to the end of the chromatogram.
                    int secondPointEnd = retTimeList.Count;
                    for (int j = secondPointStart; j < retTimeList.Count; j++)
                    {
                        if (retTimeList[j] > t2)
                        {
                            secondPointEnd = j;
                            break;
                        }
                    }

                    // The gap before the peak, from startPoint up to the peak's first point, gets
                    // the high-pass filter; the peak region itself is not filtered.
                    filterBaseLine.Filter(chromIntList, startPoint, secondPointStart);

                    for (int j = secondPointStart; j < secondPointEnd; j++)
                    {
                        // Inside the peak, the baseline segment's value at each point's time is
                        // subtracted instead.
                        chromIntList[j] -= baseline.GetY(retTimeList[j]);
                    }

                    startPoint = secondPointEnd;
                }
            }

            // Filters everything after the last normal peak, or the whole trace when the peak list
            // is null.
            filterBaseLine.Filter(chromIntList, startPoint, chromIntList.Count);

            for (int i = 0, iend = chromIntList.Count; i < iend; i++)
            {
                // Rounds half away from zero and clamps at 0, e.g. 2.5 becomes 3, and -3.5 becomes
                // -4 and then 0.
                chromIntList[i] = Math.Max(0.0, Math.Round(chromIntList[i], 0, MidpointRounding.AwayFromZero));
            }

            for (int i = 0; i < chromTotalPoints; i++)
            {
                // Written back as integers, so the corrected values replace the chromatogram's
                // original intensities in place.
                chrom.ChromIntList[i] = (int)(chromIntList[i] );
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore CS1591
