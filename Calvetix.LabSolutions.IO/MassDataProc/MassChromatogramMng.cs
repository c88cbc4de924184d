/*
 * Builds mass chromatograms from one opened data file by lazily fetching three storage objects
 * from it: raw data, data processing and mass parameters. Each public request checks that the
 * segment, event or compound exists and works out a retention-time window, usually from segment
 * bounds. It then asks the raw-data object for the trace and smooths it with the peak-pick
 * parameters from the processing object. Compound requests can join traces from time-adjacent
 * segments into one chromatogram and trim it to the compound's peak window. Smoothed compound
 * chromatograms are kept compressed in a per-instance cache until a caller clears or replaces
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.Processing;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Nearly all work is delegated to the three storage objects; this class mainly validates
    /// input, chooses time and mass ranges, orders the calls and post-processes the returned
    /// chromatogram.
    /// </summary>
    public class MassChromatogramMng : IMassChromatogramMng
    {
        /// <summary>
        /// FileObjectインスタンス
        /// </summary>
        private FileObject _fileObj;

        /// <summary>
        /// MassRawDataObjectインスタンス
        /// </summary>
        private MassRawDataObject _massRawDataObj;

        /// <summary>
        /// MassDataProcObjectインスタンス
        /// </summary>
        private MassDataProcObject _massDataProcObj;

        /// <summary>
        /// MassParametersObjectインスタンス
        /// </summary>
        private MassParametersObject _massParametersObj;

        /// <summary>
        /// Reports 0 rather than failing when the file holds no raw-data object, so callers that
        /// loop from 1 to SegmentCount do nothing in that case.
        /// </summary>
        public int SegmentCount
        {
            get
            {
                int lRet = 0;
                MassRawDataObject rawObj = GetRawDataObj();

                if (rawObj != null)
                {
                    lRet = rawObj.GetSegmentMax();

                }
                return lRet;
            }
        }

        /// <summary>
        /// The storage objects are not looked up here; each one is fetched from fileObj on first
        /// use by the lazy getters below. A null fileObj is accepted, and every later request then
        /// fails with E_FAIL or an empty default.
        /// </summary>
        public MassChromatogramMng(FileObject fileObj)
        {
            _fileObj = fileObj;
        }

        /// <summary>
        /// A raw-data object can be present but not hold valid info, so both the null check and
        /// IsValidObjectInfo must pass.
        /// </summary>
        internal bool IsExistRawData()
        {
            var obj = this.GetRawDataObj();
            return (obj != null && obj.IsValidObjectInfo);
        }

        /// <summary>
        /// MassRawDataObjectクラスのインスタンスを取得
        /// </summary>
        /// <returns></returns>
        private MassRawDataObject GetRawDataObj()
        {
            // The lookup runs only while the field is still null. If the file has no such object,
            // the field stays null and the lookup is repeated on the next call instead of the miss
            // being remembered.
            if (this._massRawDataObj == null && this._fileObj != null)
            {
                this._massRawDataObj = (MassRawDataObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
            }
            return this._massRawDataObj;
        }

        /// <summary>
        /// MassDataProcObjectクラスのインスタンスを取得
        /// </summary>
        /// <returns></returns>
        private MassDataProcObject GetMassDataProcObj()
        {
            // Same lazy pattern as GetRawDataObj: the processing object is looked up by its full
            // type name once and reused after that.
            if (this._massDataProcObj == null && this._fileObj != null)
            {
                this._massDataProcObj = (MassDataProcObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
            }
            return this._massDataProcObj;
        }

        /// <summary>
        /// MassParametersObjectクラスのインスタンスを取得
        /// </summary>
        /// <returns></returns>
        private MassParametersObject GetMassParametersObj()
        {
            // Same lazy pattern: the parameters object is fetched once by full type name and then
            // reused for acquisition modes, segment/event checks and transitions.
            if (this._massParametersObj == null && this._fileObj != null)
            {
                this._massParametersObj = (MassParametersObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
            }
            return this._massParametersObj;
        }

        public short EventCount(short segmentNo)
        {
            // With no raw data the event count is 0, which callers cannot tell apart from a
            // segment that has no events.
            short lRet = 0;
            MassRawDataObject rawObj = GetRawDataObj();

            if (rawObj != null)
            {
                lRet = rawObj.GetEventCount(segmentNo);
            }

            return lRet;

        }

        public short GetEventNo(short segmentNo, short eventIndex)
        {
            // The -1 default is returned when there is no raw-data object; otherwise the raw
            // object's answer is passed through unchanged.
            short lRet = -1;
            MassRawDataObject rawObj = GetRawDataObj();

            if (rawObj != null)
            {
                lRet = rawObj.GetEventNo(segmentNo, eventIndex);
            }

            return lRet;

        }

        /// <summary>
        /// PeakTableのIDに一致するComponent Tableに対するクロマトグラム取得を行います
        /// </summary>
        /// <param name="massChrom">取得クロマトグラムを格納するMassChromatogramObject</param>
        /// <param name="compId">取得するCompoundId</param>
        /// <param name="rangeAll">インテグレーション範囲適用の有無</param>
        /// <returns></returns>
        public IoModuleResult GetIDChromatogram(out MassChromatogramObject massChrom, short compId, bool rangeAll)
        {
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetIDChromatogram(" + compId + "," + rangeAll.ToString() + ")");
            // refIonNo 0 selects the compound's own mass range instead of a reference ion.
            // baseCorrect and smooth keep their default true, so the result goes through the
            // compound cache in LoadChromatoFromCompTable.
            IoModuleResult lRet = LoadChromatoFromCompTable(out massChrom, compId, 0, rangeAll);
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetIDChromatogram()=>" + lRet);

            return lRet;

        }

        /// <summary>
        /// 参照イオン
        /// </summary>
        /// <param name="massChrom"></param>
        /// <param name="compId"></param>
        /// <param name="refIonNo"></param>
        /// <param name="rangeAll">instrument not collected parts are changed into "null" .</param>
        /// <returns></returns>
        public IoModuleResult GetRefIonChromatogram(out MassChromatogramObject massChrom, short compId, short refIonNo, bool rangeAll, bool baseCorrect = true)
        {
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetRefIonChromatogram(" + compId + "," + refIonNo + "," + rangeAll.ToString() + ")");
            // refIonNo picks one of the compound's identification-table entries, 1 to 5. Values
            // outside 0..5 are rejected by LoadChromatoFromCompTable with E_INVALIDARG before any
            // data is read.
            IoModuleResult lRet = LoadChromatoFromCompTable(out massChrom, compId, refIonNo, rangeAll, baseCorrect);
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetRefIonChromatogram()=>" + lRet);
            return lRet;

        }

        /// <summary>
        /// TICクロマトグラム取得
        /// </summary>
        /// <param name="massChrom"></param>
        /// <param name="segmentNo">セグメント番号</param>
        /// <param name="eventNo">イベント種別</param>
        /// <returns></returns>
        public IoModuleResult GetTICChromatogram(out MassChromatogramObject massChrom, short segmentNo, short eventNo)
        {
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetTICChromatogram(" + segmentNo + "," + eventNo + ")");

            massChrom = null;
            IoModuleResult lRet = IoModuleResult.S_OK;

            MassRawDataObject rawObj = GetRawDataObj();
            MassDataProcObject procObj = GetMassDataProcObj();
            MassParametersObject mpObj = GetMassParametersObj();

            // All three storage objects are needed: raw data for the trace, processing for the
            // peak-pick parameters and parameters for validation and acquisition mode.
            if (rawObj == null || procObj == null || mpObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // Checking the segment/event pair before reading keeps an undefined event from
            // reaching GetMC.
            if (!mpObj.IsExistSegmentEvent(segmentNo, eventNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            lRet = IoModuleResult.S_OK;
            int lStartRTime, lEndRTime;
            // The TIC covers the whole time span of the segment, so the window comes from the
            // segment's bounds rather than from the caller.
            lRet = GetStartEndTimeFromSegment(segmentNo, out lStartRTime, out lEndRTime);
            if (lRet.Failed())
            {
                return lRet;
            }

            // Only Segment and Event are set; the mass fields keep their MzTransition defaults,
            // and GetMC builds the trace from that transition.
            MzTransition transition = new MzTransition();
            transition.Segment = segmentNo;
            transition.Event = eventNo;

            massChrom = new MassChromatogramObject();
            // The last argument, setMassRangeOnMRM, is false, the same value the event-based
            // default overload passes to GetMC.
            lRet = rawObj.GetMC(massChrom, lStartRTime, lEndRTime, transition, false);
            if (lRet.Succeeded())
            {
                AcqModes acqMode = mpObj.GetAcqMode(transition.Segment, transition.Event);
                if (massChrom != null)
                {
                    massChrom.AnalysisMode = acqMode;
                }
                //ピーク検出パラメータ取得
                HakeiParam hakeiParam;
                // A failed parameter lookup becomes the method's result even though the
                // chromatogram was already read and stays assigned to massChrom without smoothing.
                lRet = procObj.GetPeakPickParam(out hakeiParam, transition);
                if (lRet.Succeeded())
                {
                    //スムージング、ベースライン補正
                    Smooth(massChrom, hakeiParam);
                }
            }

            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetTICChromatogram()=>" + lRet);
            return lRet;

        }


        public IoModuleResult GetMultipleIonChromatogram(out List<MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT, List<MzTransition> transitionList, short eventNo)
        {
            // The list is created up front so the out parameter is non-null even when the raw-data
            // object is missing and E_FAIL is returned.
            massChromList = new List<MassChromatogramObject>();

            MassRawDataObject rawObj = GetRawDataObj();
            MassDataProcObject procObj = GetMassDataProcObj();

            if (rawObj == null)
            {
                return IoModuleResult.E_FAIL;
            }
            // GetMultiMC builds every trace over the same startRT..endRT window, and the same
            // eventNo is passed for all of them.
            IoModuleResult lRet = rawObj.GetMultiMC(out massChromList, mcCount, startRT, endRT, transitionList, eventNo);
            if (lRet.Succeeded())
            {
                HakeiParam hakeiParam = null;
                // Entry i of the result list is paired with transitionList[i] to look up its
                // smoothing parameters, so both lists must hold at least mcCount items. The result
                // returned is the status of the last parameter lookup; an earlier failed lookup
                // only leaves that trace unsmoothed.
                for (int i = 0; i < mcCount; i++)
                {
                    lRet = procObj.GetPeakPickParam(out hakeiParam, transitionList[i]);
                    if (lRet.Succeeded())
                    {
                        Smooth(massChromList[i], hakeiParam);

                    }

                }
            }
            return lRet;

        }


        /// <summary>
        /// PPM指定クロマトグラム取得
        /// </summary>
        /// <param name="massChrom"></param>
        /// <param name="segmentNo">セグメント番号</param>
        /// <param name="eventNo">イベント種別</param>
        /// <param name="mz"></param>
        /// <param name="ppmType">PPM指定フラグ(0:ppm,1:ppm)</param>
        /// <param name="ppm">Ppm</param>
        /// <param name="channel">チャンネル</param>
        /// <returns></returns>
        private IoModuleResult GetChromatogrambyPpm(out MassChromatogramObject massChrom, short segmentNo, short eventNo, int mz, short ppmType, short ppm, short channel, bool smooth, bool useDelayTime)
        {
            // Builds a transition for a single m/z and delegates to LoadChromatogrambyEvent with
            // doValid true and setMassRangeOnMRM false. It goes straight there, so the MRM EndMass
            // sign change and the AnalysisMode assignment done in GetChromatogrambyEvent do not
            // happen on this path.
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetChromatogrambyPpm(" + segmentNo + "," + eventNo + "," + mz + "," + ppmType + "," + ppm + "," + channel + ")");
            MzTransition transition = new MzTransition();
            transition.Segment = segmentNo;
            transition.Event = eventNo;

            int sm, em;
            // An end mass of 0 is passed, so ppmType and ppm alone set the width of the window
            // around mz.
            Tool.AdjustMzRangeAtPPM(mz, 0, ppmType, ppm, out sm, out em);
            transition.StartMass = sm;
            transition.EndMass = em;

            int smRaw, emRaw;
            // The raw mass range is computed with exactly the same arguments, so StartMassRaw and
            // EndMassRaw equal StartMass and EndMass here.
            Tool.AdjustMzRangeAtPPM(mz, 0, ppmType, ppm, out smRaw, out emRaw);
            transition.StartMassRaw = smRaw;
            transition.EndMassRaw = emRaw;


            transition.Channel = channel;

            IoModuleResult lRet = LoadChromatogrambyEvent(out massChrom, transition, true, false, smooth, useDelayTime);

            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetChromatogrambyPpm()=>" + lRet);
            return lRet;

        }
        public IoModuleResult GetChromatogrambyPpm(out MassChromatogramObject massChrom, short segmentNo, short eventNo, int mz, short ppmType, short ppm, short channel)
        {
            // The public default smooths and keeps delay-time shifted retention times.
            return GetChromatogrambyPpm(out massChrom, segmentNo, eventNo, mz, ppmType, ppm, channel, true, true);
        }
        public IoModuleResult GetChromatogrambyPpmWithoutSmoothing(out MassChromatogramObject massChrom, short segmentNo, short eventNo, int mz, short ppmType, short ppm, short channel)
        {
            // Keeps the raw, unsmoothed trace. Peak-pick parameters are still looked up, so a
            // failed lookup still fails the call.
            return GetChromatogrambyPpm(out massChrom, segmentNo, eventNo, mz, ppmType, ppm, channel, false, true);
        }
        public IoModuleResult GetChromatogrambyPpmAdvanced(out MassChromatogramObject massChrom, short segmentNo, short eventNo, int mz, short ppmType, short ppm, short channel, bool smooth = true, bool useDelayTime = true)
        {
            return GetChromatogrambyPpm(out massChrom, segmentNo, eventNo, mz, ppmType, ppm, channel, smooth, useDelayTime);
        }

        /// <summary>
        /// segmentNo and eventNo are used only to validate and to pick the time window. The data
        /// request itself, and the acquisition mode written to AnalysisMode, use the caller's
        /// transition, so both must describe the same segment and event.
        /// </summary>
        public IoModuleResult GetMassChromatogram(out MassChromatogramObject massChrom, short segmentNo, short eventNo, MzTransition transition)
        {
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetMassChromatogram(" + segmentNo + "," + eventNo + ")");
            massChrom = null;
            IoModuleResult lRet = IoModuleResult.S_OK;

            MassRawDataObject rawObj = GetRawDataObj();
            MassDataProcObject procObj = GetMassDataProcObj();
            MassParametersObject mpObj = GetMassParametersObj();

            if (rawObj == null || procObj == null || mpObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            if (!mpObj.IsExistSegmentEvent(segmentNo, eventNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            lRet = IoModuleResult.S_OK;
            int lStartRTime, lEndRTime;
            lRet = GetStartEndTimeFromSegment(segmentNo, out lStartRTime, out lEndRTime);
            if (lRet.Failed())
            {
                return lRet;
            }

            massChrom = new MassChromatogramObject();
            lRet = rawObj.GetMC(massChrom, lStartRTime, lEndRTime, transition, false);
            if (lRet.Succeeded())
            {
                AcqModes acqMode = mpObj.GetAcqMode(transition.Segment, transition.Event);
                if (massChrom != null)
                {
                    massChrom.AnalysisMode = acqMode;
                }
                //ピーク検出パラメータ取得
                HakeiParam hakeiParam;
                lRet = procObj.GetPeakPickParam(out hakeiParam, transition);
                if (lRet.Succeeded())
                {
                    //スムージング、ベースライン補正
                    Smooth(massChrom, hakeiParam);
                }
            }

            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetMassChromatogram()=>" + lRet);
            return lRet;

        }

        /// <summary>
        /// Same flow as GetTICChromatogram, except that micPageId selects a fixed negative
        /// StartMass that GetMC receives.
        /// </summary>
        public IoModuleResult GetMassIonChromatogram(out MassChromatogramObject massChrom, short segmentNo, short eventNo, int micPageId)
        {
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetMassIonChromatogram(" + segmentNo + "," + eventNo + ")");

            massChrom = null;
            IoModuleResult lRet = IoModuleResult.S_OK;

            MassRawDataObject rawObj = GetRawDataObj();
            MassDataProcObject procObj = GetMassDataProcObj();
            MassParametersObject mpObj = GetMassParametersObj();

            if (rawObj == null || procObj == null || mpObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            if (!mpObj.IsExistSegmentEvent(segmentNo, eventNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            lRet = IoModuleResult.S_OK;
            int lStartRTime, lEndRTime;
            lRet = GetStartEndTimeFromSegment(segmentNo, out lStartRTime, out lEndRTime);
            if (lRet.Failed())
            {
                return lRet;
            }

            MzTransition transition = new MzTransition();
            transition.Segment = segmentNo;
            transition.Event = eventNo;

            massChrom = new MassChromatogramObject();

            // Ids 1 to 8 map to StartMass -1 to -8. Any other id returns E_INVALIDARG after
            // massChrom has already been set to a new, empty object.
            switch (micPageId)
            {
                case 1:
                    transition.StartMass = -1;
                    break;
                case 2:
                    transition.StartMass = -2;
                    break;
                case 3:
                    transition.StartMass = -3;
                    break;
                case 4:
                    transition.StartMass = -4;
                    break;
                case 5:
                    transition.StartMass = -5;
                    break;
                case 6:
                    transition.StartMass = -6;
                    break;
                case 7:
                    transition.StartMass = -7;
                    break;
                case 8:
                    transition.StartMass = -8;
                    break;
                default:
                    return IoModuleResult.E_INVALIDARG;

            }

            lRet = rawObj.GetMC(massChrom, lStartRTime, lEndRTime, transition, false);
            if (lRet.Succeeded())
            {
                AcqModes acqMode = mpObj.GetAcqMode(transition.Segment, transition.Event);
                if (massChrom != null)
                {
                    massChrom.AnalysisMode = acqMode;
                }
                //ピーク検出パラメータ取得
                HakeiParam hakeiParam;
                lRet = procObj.GetPeakPickParam(out hakeiParam, transition);
                if (lRet.Succeeded())
                {
                    //スムージング、ベースライン補正
                    Smooth(massChrom, hakeiParam);
                }
            }

            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetGetMassIonChromatogram()=>" + lRet);
            return lRet;
        }

        /// <summary>
        /// Reads over the caller's time window with no segment check and no smoothing. AnalysisMode
        /// is filled in only when the parameters object is available.
        /// </summary>
        public IoModuleResult GetBasePeakChromatogram(out MassChromatogramObject massChrom, int startRT, int endRT, MzTransition transition)
        {
            massChrom = new MassChromatogramObject();

            MassRawDataObject rawObj = GetRawDataObj();

            if (rawObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // StartMass is overwritten with -65536 no matter what the caller set, so the caller's
            // mass range has no effect on this request.
            transition.StartMass = -65536;
            var ret = rawObj.GetMC(massChrom, startRT, endRT, transition, false);
            if (ret.Succeeded())
            {
                MassParametersObject mpObj = GetMassParametersObj();
                if (mpObj != null)
                {
                    AcqModes acqMode = mpObj.GetAcqMode(transition.Segment, transition.Event);
                    if (massChrom != null)
                    {
                        massChrom.AnalysisMode = acqMode;
                    }
                }
            }

            return ret;
        }

        private IoModuleResult GetChromatogrambyEvent(out MassChromatogramObject massChrom, MzTransition transition, bool doValid, bool setMassRangeOnMRM, bool smooth, bool useDelayTime)
        {
            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetChromatogrambyEvent(" + transition + ")");

            // The acquisition mode is read before loading so it can drive the MRM sign change and
            // later be written to AnalysisMode.
            AcqModes acqMode = this.GetMassParametersObj().GetAcqMode(transition.Segment, transition.Event);
            // For MRM events a positive EndMass is made negative before the load, for example 4500
            // becomes -4500. A value that is already zero or negative is left as it is.
            if (AcqModes.MRM == acqMode && 0 < transition.EndMass)
            {
                transition.EndMass = -transition.EndMass;
            }

            IoModuleResult lRet = LoadChromatogrambyEvent(out massChrom, transition, doValid, setMassRangeOnMRM, smooth, useDelayTime);

            IoModuleLogger.Verbose("Info:MassChromatogramMng.GetChromatogrambyEvent()=>" + lRet);


            // AnalysisMode is set only on success, because a failed load can leave massChrom null.
            if (Tool.Succeeded(lRet) && massChrom != null)
            {
                massChrom.AnalysisMode = acqMode;
            }


            return lRet;

        }
        public IoModuleResult GetChromatogrambyEvent(out MassChromatogramObject massChrom, MzTransition transition, bool doValid = true, bool setMassRangeOnMRM = false)
        {
            // Public default: validate the transition, smooth, and keep delay-time shifted times.
            return GetChromatogrambyEvent(out massChrom, transition, doValid, setMassRangeOnMRM, true, true);
        }
        public IoModuleResult GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject massChrom, MzTransition transition, bool doValid = true, bool setMassRangeOnMRM = false)
        {
            // Returns the trace without smoothing but still validated and still shifted by the
            // delay time.
            return GetChromatogrambyEvent(out massChrom, transition, doValid, setMassRangeOnMRM, false, true);
        }
        public IoModuleResult GetChromatogrambyEventAdvanced(out MassChromatogramObject massChrom, MzTransition transition, bool doValid = true, bool setMassRangeOnMRM = false, bool smooth = true, bool useDelayTime = true)
        {
            return GetChromatogrambyEvent(out massChrom, transition, doValid, setMassRangeOnMRM, smooth, useDelayTime);
        }

        /// <summary>
        /// イベント指定クロマトグラム生成
        /// </summary>
        /// <param name="massChrom"></param>
        /// <param name="transition"></param>
        /// <param name="doValid"></param>
        /// <param name="setMassRangeOnMRM"></param>
        /// <returns></returns>
        private IoModuleResult LoadChromatogrambyEvent(out MassChromatogramObject massChrom, MzTransition transition, bool doValid = true, bool setMassRangeOnMRM = false, bool smooth = true, bool useDelayTime = true)
        {
            // massChrom stays null on every early return, so callers must check the result before
            // using it.
            massChrom = null;

            if (-131072 == transition.StartMass)
            {
                return IoModuleResult.E_NOTIMPL;   // ダイレクトインフュージョンモードでは使用できない。
            }

            MassRawDataObject rawObj = GetRawDataObj();
            MassDataProcObject procObj = GetMassDataProcObj();
            MassParametersObject mpObj = GetMassParametersObj();

            if (rawObj == null || procObj == null || mpObj == null)
            {
                return IoModuleResult.E_FAIL;
            }
            IoModuleResult lRet = IoModuleResult.S_OK;

            int lStartRTime = 0;
            int lEndRTime = 0;

            // Segments -1 and -2 are accepted only with StartMass equal to int.MinValue. That same
            // value is answered with E_NOTIMPL further down, so these segments never reach GetMC.
            if (-1 == transition.Segment ||
                -2 == transition.Segment)
            {
                if (int.MinValue != transition.StartMass)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }
            else if (0 == transition.Segment)
            {
                // Segment 0 skips validation and passes a 0..0 window to GetMC.
                lStartRTime = 0;
                lEndRTime = 0;
                lRet = IoModuleResult.S_OK;
            }
            else
            {
                if (doValid)
                {
                    // IsValid can also fail for a segment/event that is not defined. In that case
                    // the segment-time lookup is skipped and E_INVALIDARG is returned.
                    if (!IsValid(transition)) lRet = IoModuleResult.E_INVALIDARG;
                }

                if (lRet.Succeeded())
                {
                    lRet = GetStartEndTimeFromSegment(transition.Segment, out lStartRTime, out lEndRTime);

                }

                if (lRet.Failed())
                {
                    return lRet;
                }
            }

            // The object is created before the direct-infusion check, so on E_NOTIMPL the out
            // value is an empty chromatogram rather than null.
            massChrom = new MassChromatogramObject();
            if (int.MinValue == transition.StartMass)
            {
                lRet = IoModuleResult.E_NOTIMPL;  // ダイレクトインフュージョンモードは未対応
            }
            else
            {
                lRet = rawObj.GetMC(massChrom, lStartRTime, lEndRTime, transition, setMassRangeOnMRM);
            }

            if (Tool.Succeeded(lRet))
            {
                // 取得クロマトグラムに回避処理を行う。
                if (!useDelayTime)
                {
                    // Removing the delay shift runs before smoothing, so smoothing sees the
                    // corrected times. When it fails, for example E_NOTIMPL for the two
                    // LabSolutions GC-MS types, the whole call fails and no smoothing is done.
                    lRet = UndoShiftChromWithDelayTime(massChrom);
                }
            }

            if (Tool.Succeeded(lRet))
            {
                //ピーク検出パラメータ取得
                HakeiParam hakeiParam;
                // The parameter lookup runs even when smooth is false, and its failure is returned
                // in either case.
                lRet = procObj.GetPeakPickParam(out hakeiParam, transition);

                if (Tool.Succeeded(lRet) & smooth)
                {
                    //スムージング、ベースライン補正
                    Smooth(massChrom, hakeiParam);
                }
            }


            return lRet;
        }

        /// <summary>
        /// 時間をずらしたクロマトグラムを復元する
        /// </summary>
        /// <param name="massChrom"></param>
        /// <returns></returns>
        private IoModuleResult UndoShiftChromWithDelayTime(MassChromatogramObject massChrom)
        {

            // GC-MS single-quad and triple-quad files are refused before the delay time is asked
            // for.
            if (MassType.LabSolGCMSSQ == _fileObj.GetMassType() ||
                MassType.LabSolGCMSTQ == _fileObj.GetMassType())
            {
                return IoModuleResult.E_NOTIMPL;
            }

            var ret = IoModuleResult.S_OK;
            try
            {

                int delayTime;
                ret = GetInternalDelayTime(out delayTime);
                if (Tool.Succeeded(ret))
                {

                    // Every stored time moves earlier by the same delay. For example, with a delay
                    // of 300, StartRT 1300 becomes 1000 and each RetTimeList entry drops by 300.
                    massChrom.StartRT -= delayTime;
                    massChrom.EndRT -= delayTime;

                    for (uint pos = 0; pos < massChrom.TotalPoints; ++pos)
                    {
                        massChrom.RetTimeList[pos] -= delayTime;
                    }

                }
            }

            catch (System.NotImplementedException)
            {

                // A NotImplementedException from the delay-time lookup becomes the E_NOTIMPL
                // status instead of leaving the method.
                ret = IoModuleResult.E_NOTIMPL;
            }
            return ret;
        }


        /// <summary>
        /// Holds compressed, serialized, already smoothed compound chromatograms, keyed by
        /// ToCompChromCacheKey. It lives as long as this instance and is emptied only by
        /// ClearAllCache, ClearCache or by removal of single entries.
        /// </summary>
        private Dictionary<int, CompressMemory> _compChromCache = new Dictionary<int, CompressMemory>();
        // 通則キャッシュ格納メソッド
        public IoModuleResult LoadChromatoFromCompTable(out MassChromatogramObject massChrom, short compId, short refIonNo, bool rangeAll, bool baseCorrect = true, bool smooth = true)
        {
            // キャッシュが効く条件→smoothが指定されている

            // 取得対象のidがキャッシュに既に含まれている
            var memKey = ToCompChromCacheKey(compId, refIonNo, baseCorrect, rangeAll);
            // Only smoothed requests are served from or added to the cache. A hit skips every
            // check, including the compound-range check, and returns a freshly deserialized copy,
            // so changes a caller makes do not affect the cached bytes.
            if (smooth && _compChromCache.ContainsKey(memKey))
            {
                byte[] byary = Tool.Decompress(_compChromCache[memKey]);
                massChrom = new MassChromatogramObject();
                massChrom.Deserialize(byary, _fileObj.GetMassType());

                return IoModuleResult.S_OK;

            }

            var rawobj = this.GetRawDataObj();
            var proobj = this.GetMassDataProcObj();
            var mpObj = this.GetMassParametersObj();
            massChrom = new MassChromatogramObject();

            if (rawobj == null || proobj == null || mpObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            short nCount = proobj.GetCompoundMax();
            // compId must lie between 1 and the compound count. refIonNo must be 0, meaning the
            // compound's own mass, or 1 to 5 for an identification-table entry.
            if (compId < 1 || nCount < compId || refIonNo < 0 || 5 < refIonNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult lRet = IoModuleResult.S_OK;

            // When the parameters object reports IsSupported(2), the over-segment loader is used,
            // which can join neighboring segments. Otherwise the single-window loader is used.
            if (mpObj.IsSupported(2))
            {
                lRet = LoadChromatoFromCompTableOverSegment(massChrom, compId, refIonNo, rangeAll, baseCorrect, smooth);
            }
            else
            {
                lRet = LoadChromatoFromCompTableSub(massChrom, compId, refIonNo, rangeAll, baseCorrect, smooth);

            }

            // The result is stored only when the status equals exactly 0 and smoothing was
            // requested. Add cannot hit an existing key here, because in that case the
            // smooth-and-cached branch above has already returned.
            if (lRet == 0)
            {
                // 新規追加
                if (smooth)
                {
                    // スムージング済みなので、クロマトグラムをキャッシュに格納する。
                    massChrom.ProcFlag = refIonNo;
                    // データ変換して圧縮。
                    var byt = massChrom.Serialize();
                    var mem = Tool.Compress(byt);
                    _compChromCache.Add(memKey, mem);
                }


            }

            return lRet;

        }


        public IoModuleResult SetDelayTimeExternally(int delayTime)
        {
            // Passes the value straight to the raw-data object. It does not change this instance's
            // cache, so cached compound chromatograms keep the times they were built with.
            GetRawDataObj().SetDelayTimeExternally(delayTime);


            return IoModuleResult.S_OK;
        }

        public IoModuleResult GetInternalDelayTime(out int delayTime)
        {
            // Gives the delay that UndoShiftChromWithDelayTime subtracts from every retention
            // time.
            return GetRawDataObj().GetInternalDelayTime(out delayTime);
        }

        /// <summary>
        /// 新1D-Chrom方式
        /// </summary>
        /// <param name="massChrom">MassChromatogramObjectのインスタンス</param>
        /// <param name="compId">対象のCompoundNo</param>
        /// <param name="refIonNo">Reference Ion No (1-5)</param>
        /// <param name="rangeAll">指定なしの時：false.  取得域の一部がData CollectionTime外だった場合に、Data Collection Time内の部分のみ取得する。RetentionTimeのみ元に戻る。</param>
        /// <param name="baseCorrect">ベースライン補正</param>
        /// <param name="smooth">スムージング</param>
        /// <returns></returns>
        private IoModuleResult LoadChromatoFromCompTableSub(MassChromatogramObject massChrom, short compId, short refIonNo, bool rangeAll, bool baseCorrect = true, bool smooth = true)
        {
            MassRawDataObject rawObj = GetRawDataObj();
            MassDataProcObject procObj = GetMassDataProcObj();
            var mpObj = this.GetMassParametersObj();

            if (rawObj == null || procObj == null || mpObj == null)
            {
                return IoModuleResult.E_FAIL;
            }
            IoModuleResult lRet = IoModuleResult.S_OK;

            List<MassCompoundTable> masscomplist;
            // Only the first compound-table row is used, for both the time window and the mass
            // range.
            lRet = procObj.GetCompoundTable(out masscomplist, compId, 1);

            int lStartRT = 0;
            int lEndRT = 0;


            if (Tool.Succeeded(lRet) && masscomplist != null && masscomplist.Count > 0)
            {
                var comp = masscomplist[0];
                int sm = 0, em = 0;
                int smRaw = 0, emRaw = 0;

                // The compound's own peak window is the fallback when no segment is found. It is
                // replaced by the segment bounds when segment is above 0.
                lStartRT = comp.StartPTime;
                lEndRT = comp.EndPTime;

                short segment = 0;
                if (lRet.Succeeded())
                {
                    lRet = GetSegmentFromRTEvent(out segment, comp.Rt, comp.EventNo);
                }
                if (lRet.Succeeded() && segment > 0)
                {
                    lRet = GetStartEndTimeFromSegment(segment, out lStartRT, out lEndRT);
                    if (lRet.Succeeded() && _fileObj.GetMassType() == MassType.GCMS)
                    {

                        // For GC-MS the segment window is first cut at the compound's peak end.
                        // That clamp is undone below whenever the peak window spans more than one
                        // segment, unless the connected-event check restores it.
                        lEndRT = Math.Min(lEndRT, comp.EndPTime);

                        short dwStartSegNo, dwEndSegNo = 0;
                        lRet = GetSegmentFromRTEvent(out dwStartSegNo, comp.StartPTime, comp.EventNo);
                        if (lRet.Succeeded())
                        {
                            lRet = GetSegmentFromRTEvent(out dwEndSegNo, comp.EndPTime, comp.EventNo);
                        }
                        if (lRet.Succeeded())
                        {
                            // When the peak window spans fewer than 3 segments, the range is
                            // widened to up to three segments so that neighbors can be checked for
                            // connected events. Example: start and end both 4 with 10 segments
                            // gives start 3 and end min(10, 3 + 2) = 5; a start of 1 gives 1 to
                            // min(10, 3).
                            if (3 > (dwEndSegNo - dwStartSegNo + 1))
                            {
                                // 指定範囲内に指定イベント番号のセグメントが3つ以下しか存在しない(接続イベントである可能性がある)
                                int segCt = this.SegmentCount;   // GCMSのセグメントの数が3以上かチェック
                                if (1 == dwStartSegNo)
                                    dwEndSegNo = (short)Math.Min(segCt, 3);   // 上記の条件の中に含まれる接続イベントのみ取得するため
                                else
                                {
                                    dwStartSegNo--;
                                    dwEndSegNo = (short)Math.Min(segCt, dwStartSegNo + 2);   // 上記の条件の中に含まれる接続イベントのみ取得するため
                                }
                            }

                            Dictionary<short, short> mapConnectedEventInfo = null;
                            // The returned map holds the segments that carry an event connected to
                            // the compound's event. Only the segments from dwStartSegNo to
                            // dwEndSegNo that appear in it are counted.
                            lRet = rawObj.GetConnectedEventInfo(out mapConnectedEventInfo, segment, comp.EventNo, dwStartSegNo, dwEndSegNo);
                            int nConnectedEventCount = 0;
                            for (short segmentNo = dwStartSegNo; segmentNo <= dwEndSegNo; ++segmentNo)
                            {
                                if (mapConnectedEventInfo.ContainsKey(segmentNo))
                                {
                                    ++nConnectedEventCount;
                                }
                            }

                            int tEndRT = lEndRT;
                            if (dwStartSegNo != dwEndSegNo)
                            {
                                // A range of several segments resets the window to the full bounds
                                // of the compound's segment, dropping the peak-end clamp.
                                lRet = GetStartEndTimeFromSegment(segment, out lStartRT, out lEndRT);
                                if (lRet.Failed())
                                {
                                    return IoModuleResult.E_FAIL;
                                }
                            }

                            // 同一セグメント範囲内に接続イベントを含んでいたら、終了時刻を調整
                            if (1 == nConnectedEventCount && mapConnectedEventInfo.ContainsKey(segment))
                            {
                                lEndRT = tEndRT;
                            }
                        }
                    }
                }


                // eventNo and the mass range come either from identification-table entry refIonNo
                // - 1 (for example refIonNo 2 reads index 1) or from the compound row when
                // refIonNo is 0.
                short eventNo = 0;
                if (1 <= refIonNo && refIonNo <= 5)
                {
                    // 参照イオン指定

                    List<MassIdentTable> listIdentTable;
                    lRet = procObj.GetIdentPeakTable(out listIdentTable, compId);
                    if (lRet.Succeeded())
                    {
                        if (listIdentTable.Count > refIonNo - 1)
                        {
                            var idtbl = listIdentTable[refIonNo - 1];
                            Tool.AdjustMzRangeAtPPM(idtbl.StartMass, idtbl.EndMass, idtbl.PpmType, idtbl.Ppm, out sm, out em);
                            // Raw masses are copied as stored. Only the nominal masses go through
                            // the ppm adjustment.
                            smRaw = idtbl.StartMassRaw;
                            emRaw = idtbl.EndMassRaw;
                            // An identification entry with EventNo 0 falls back to the compound's
                            // event.
                            eventNo = idtbl.EventNo != 0 ? idtbl.EventNo : comp.EventNo;
                        }
                        else
                        {
                            lRet = IoModuleResult.E_INVALIDARG;
                        }
                    }
                }
                else
                {
                    Tool.AdjustMzRangeAtPPM(comp.StartMass, comp.EndMass, comp.PpmType, comp.Ppm, out sm, out em);
                    smRaw = comp.StartMassRaw;
                    emRaw = comp.EndMassRaw;
                    eventNo = comp.EventNo;
                }

                if (lRet.Succeeded())
                {
                    MzTransition transition = new MzTransition();
                    transition.StartMass = sm;
                    transition.StartMassRaw = smRaw;
                    transition.EndMass = em;
                    transition.EndMassRaw = emRaw;

                    transition.Event = eventNo;

                    // For the two LCMS types the adjusted masses are converted to instrument
                    // precision before the request. The raw masses stay as they were.
                    if (_fileObj.GetMassType() == MassType.LCMS80XX || _fileObj.GetMassType() == MassType.LCMS8080)
                    {
                        transition.StartMass = (int)Tool.ConvertToInstPrecisionMass(sm, _fileObj.GetMassType());
                        transition.EndMass = (int)Tool.ConvertToInstPrecisionMass(em, _fileObj.GetMassType());
                    }

                    // comp.Rt is passed as the target time along with the window, and Segment is
                    // not set on this transition.
                    lRet = rawObj.GetMCbyRT(massChrom, lStartRT, lEndRT, comp.Rt, transition);

                }
            }

            if (lRet.Succeeded())
            {
                HakeiParam hakeiParam;

                // Smoothing uses the compound's peak-pick parameters, and baseline correction is
                // passed compId and refIonNo so it can choose the matching peak table.
                lRet = procObj.GetPeakPickParam(out hakeiParam, compId);
                if (lRet.Succeeded() & smooth)
                {
                    //スムージング、ベースライン補正
                    Smooth(massChrom, hakeiParam, baseCorrect, refIonNo, compId);

                }
            }

            // Trimming runs after smoothing, so smoothing sees the wider segment window and only
            // the result is cut back to StartPTime..EndPTime. The status returned is the one from
            // CutRangeMassChromato; the two scan lookups only supply the StartPoint and EndPoint
            // it stores.
            if (lRet.Succeeded() && masscomplist != null && masscomplist.Count > 0 && !rangeAll)
            {
                // 指定なしの時：false.  取得域の一部がData CollectionTime外だった場合に、Data Collection Time内の部分のみ取得する
                var comp = masscomplist[0];
                uint spos = 0;
                uint epos = 0;
                lRet = MassDataProcObject.RTimeToScanOrGetLoopTop(rawObj, out spos, comp.StartPTime, comp.EventNo);
                lRet = MassDataProcObject.RTimeToScanOrGetLoopTop(rawObj, out epos, comp.EndPTime, comp.EventNo);
                lRet = CutRangeMassChromato(massChrom, comp.StartPTime, comp.EndPTime, spos, epos);
            }
            return lRet;
        }

        private IoModuleResult LoadChromatoFromCompTableOverSegment(MassChromatogramObject massChrom, short compId, short refIonNo, bool rangeAll, bool baseCorrect, bool smooth)
        {
            MassDataProcObject procObj = GetMassDataProcObj();
            MassRawDataObject rawObj = GetRawDataObj();
            MassParametersObject mpObj = GetMassParametersObj();

            IoModuleResult lRes;

            List<MassCompoundTable> masscomplist;
            lRes = procObj.GetCompoundTable(out masscomplist, compId, 1);

            // Compound Table取得
            if (Tool.Succeeded(lRes) && masscomplist.Count > 0)
            {
                var comp = masscomplist[0];

                short StSegment = 0;
                short EdSegment = 0;
                short RtSegment = 0;
                // Finds which segment holds the peak start, the peak end and the compound
                // retention time. Peaks that start and end in the same segment go to the
                // single-window loader.
                lRes = rawObj.RTimeToSegment(out StSegment, comp.StartPTime);
                if (Tool.Succeeded(lRes))
                {
                    lRes = rawObj.RTimeToSegment(out EdSegment, comp.EndPTime);
                }
                if (Tool.Succeeded(lRes))
                {
                    lRes = rawObj.RTimeToSegment(out RtSegment, comp.Rt);
                }
                if (StSegment == EdSegment)
                {
                    lRes = LoadChromatoFromCompTableSub(massChrom, compId, refIonNo, rangeAll, baseCorrect, smooth);
                }
                else
                {
                    int dwSegStartRT, dwSegEndRT;
                    lRes = GetStartEndTimeFromSegment(RtSegment, out dwSegStartRT, out dwSegEndRT);

                    if (Tool.Succeeded(lRes))
                    {
                        short[] saryConnectEventList = null; // 各セグメントの接続イベント値(0～)

                        int nRTime = 0;
                        uint dwSaveCount = rawObj.GetTotalScanNumber();
                        // The time of the last saved scan is passed as the upper limit of the
                        // connected-event search in the parameters object.
                        rawObj.ScanToRTime(out nRTime, dwSaveCount);

                        // On success saryConnectEventList holds, for each segment from StSegment
                        // to EdSegment, the connected event number, with 0 meaning none. E_NOTIMPL
                        // switches to the time-contiguity search below.
                        lRes = mpObj.GetConnectChromatogramEventInfo(RtSegment, comp.EventNo, StSegment, EdSegment, nRTime, ref saryConnectEventList);
                        if (IoModuleResult.E_NOTIMPL == lRes)
                        {
                            /* 旧LabSolutions(PreVer4.X)で作成されたイベントチューニングファイル、メソッドファイルの場合       */
                            /* カウントの取れなかった(GetMassMSParameterでイベント名に接続スキャンと入っていないparam.eventのsegment) */
                            /* segmentを再チェックし、その中にparam.event番号の接続イベントがあるかチェックする                  */

                            int dwStTime, dwEdTime;
                            lRes = IoModuleResult.S_OK;
                            short prevSegmentNo = StSegment;
                            short nextSegmentNo = EdSegment;

                            // 時刻がつながっているSegment範囲を検索し、検出対象に含める
                            int dwScanStTime = dwSegStartRT;
                            int dwScanEdTime = dwSegEndRT;
                            // Walks backward from the segment before RtSegment for as long as each
                            // segment's end time equals the start time of the segment after it.
                            // The first gap or failed lookup stops the walk, and a failed lookup
                            // is turned back into S_OK.
                            for (int segmentNo = RtSegment - 1; segmentNo >= StSegment && lRes.Succeeded(); --segmentNo)
                            {
                                lRes = GetStartEndTimeFromSegment((short)segmentNo, out dwStTime, out dwEdTime);

                                if (Tool.Succeeded(lRes))
                                {
                                    if (dwScanStTime == dwEdTime)
                                    {
                                        prevSegmentNo = (short)segmentNo;
                                    }
                                    else
                                    {
                                        prevSegmentNo = (short)(segmentNo + 1);
                                        break;
                                    }
                                    dwScanStTime = dwStTime;
                                    dwScanEdTime = dwEdTime;
                                }
                                else
                                {
                                    prevSegmentNo = (short)(segmentNo + 1);
                                    lRes = IoModuleResult.S_OK;
                                    break;
                                }
                            }

                            dwScanStTime = dwSegStartRT;
                            dwScanEdTime = dwSegEndRT;
                            // Walks forward the same way. Example: RtSegment 4 spans 100..200 and
                            // segment 5 starts at 210, so the gap stops the walk and nextSegmentNo
                            // stays 4.
                            for (int segNo = RtSegment + 1; segNo <= EdSegment && lRes.Succeeded(); ++segNo)
                            {
                                lRes = GetStartEndTimeFromSegment((short)segNo, out dwStTime, out dwEdTime);

                                if (Tool.Succeeded(lRes))
                                {
                                    if (dwScanEdTime == dwStTime)
                                    {
                                        nextSegmentNo = (short)segNo;
                                    }
                                    else
                                    {
                                        nextSegmentNo = (short)(segNo - 1);
                                        break;
                                    }
                                    dwScanStTime = dwStTime;
                                    dwScanEdTime = dwEdTime;
                                }
                                else
                                {
                                    nextSegmentNo = (short)(segNo - 1);
                                    lRes = IoModuleResult.S_OK;
                                    break;
                                }
                            }

                            StSegment = prevSegmentNo;
                            EdSegment = nextSegmentNo;
                            // In the fallback every segment in the contiguous run is given the
                            // compound's own event number, one slot per segment, at index segment
                            // - StSegment.
                            saryConnectEventList = new short[(EdSegment - StSegment + 1)];
                            for (int i = StSegment; i <= EdSegment; i++)
                            {
                                saryConnectEventList[i - StSegment] = comp.EventNo;
                            }
                        }

                        if (lRes.Succeeded())
                        {
                            if (StSegment == EdSegment)
                            {
                                lRes = LoadChromatoFromCompTableSub(massChrom, compId, refIonNo, rangeAll, baseCorrect, smooth);
                            }
                            else
                            {
                                // Joining happens only when the narrowed run still spans more than
                                // one segment; a single segment goes back to the simpler loader.
                                lRes = this.CombineChromato(massChrom, StSegment, EdSegment, RtSegment, saryConnectEventList, comp, rangeAll, refIonNo, baseCorrect, smooth);
                            }
                        }
                    }
                    else
                    {
                        lRes = LoadChromatoFromCompTableSub(massChrom, compId, refIonNo, rangeAll, baseCorrect, smooth);
                    }
                }
            }
            return lRes;
        }




        private IoModuleResult CombineChromato(
            MassChromatogramObject combineChrom
            , short StSegment, short EdSegment, short RtSegment, short[] connectEventList
            , MassCompoundTable compTbl
            , bool bRangeAll, short nProcFlag, bool baseCorrect, bool smooth)
        {
            MassDataProcObject procObj = GetMassDataProcObj();
            MassRawDataObject rawObj = GetRawDataObj();

            IoModuleResult lRet = IoModuleResult.S_OK;
            int lStartMass = 0;
            int lStartMassRaw = 0;
            int lEndMass = 0;
            int lEndMassRaw = 0;

            // nProcFlag is the reference-ion number. Both the nominal and raw mass ranges are
            // widened by the entry's ppm settings, so every segment is read with identical masses.
            if (1 <= nProcFlag && nProcFlag <= 5)
            {
                // 参照イオン指定
                List<MassIdentTable> identTableList;
                lRet = procObj.GetIdentPeakTable(out identTableList, compTbl.IdNo);
                if (lRet.Succeeded() && identTableList.Count > (nProcFlag - 1))
                {
                    Tool.AdjustMzRangeAtPPM(identTableList[nProcFlag - 1].StartMass, identTableList[nProcFlag - 1].EndMass, identTableList[nProcFlag - 1].PpmType, identTableList[nProcFlag - 1].Ppm, out lStartMass, out lEndMass);
                    Tool.AdjustMzRangeAtPPM(identTableList[nProcFlag - 1].StartMassRaw, identTableList[nProcFlag - 1].EndMassRaw, identTableList[nProcFlag - 1].PpmType, identTableList[nProcFlag - 1].Ppm, out lStartMassRaw, out lEndMassRaw);
                }
                else
                {
                    lRet = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                Tool.AdjustMzRangeAtPPM(compTbl.StartMass, compTbl.EndMass, compTbl.PpmType, compTbl.Ppm, out lStartMass, out lEndMass);
                Tool.AdjustMzRangeAtPPM(compTbl.StartMassRaw, compTbl.EndMassRaw, compTbl.PpmType, compTbl.Ppm, out lStartMassRaw, out lEndMassRaw);
            }

            bool bIsExistData = true;

            List<MassChromatogramObject> paryMassChrom = new List<MassChromatogramObject>();
            {
                if (lRet.Succeeded())
                {
                    MassChromatogramObject rtChrom = new MassChromatogramObject();

                    // The compound's own segment is read first and becomes the reference for the
                    // combined result. If it has no points, or both its MinInt and MaxInt are 0,
                    // the neighbors are not read at all.
                    lRet = CombineGetChromato(RtSegment, compTbl.EventNo, lStartMass, lStartMassRaw, lEndMass, lEndMassRaw, compTbl, true, rtChrom);

                    if (Tool.Succeeded(lRet))
                    {
                        if (0 == rtChrom.TotalPoints ||
                            (0 == rtChrom.MinInt && 0 == rtChrom.MaxInt))
                        {
                            bIsExistData = false;
                        }

                        paryMassChrom.Add(rtChrom);
                    }

                }
            }

            if (lRet.Succeeded() & bIsExistData)
            {
                Dictionary<short, short> mapConnectedEventInfo = null;
                if (RtSegment < EdSegment)
                {

                    // For GC-MS the connected events of later segments come from the raw-data
                    // object. Other types use connectEventList instead.
                    lRet = rawObj.GetConnectedEventInfo(out mapConnectedEventInfo, RtSegment, compTbl.EventNo, (short)(RtSegment + 1), EdSegment);

                }
                // Extends forward one segment at a time. The walk stops at the first segment with
                // no connected event, a failed read, no points, all-zero intensity, or a result
                // recorded under a different segment, so only an unbroken run next to RtSegment is
                // joined.
                for (int dwSegmentNo = RtSegment + 1; dwSegmentNo <= EdSegment && lRet.Succeeded(); ++dwSegmentNo)
                {
                    MassChromatogramObject segChrom = new MassChromatogramObject();
                    if (MassType.GCMS == _fileObj.GetMassType())
                    {
                        if (!mapConnectedEventInfo.ContainsKey((short)dwSegmentNo))
                        {
                            break;
                        }
                    }
                    else
                    {
                        if ((dwSegmentNo - StSegment) < 0 ||
                            (dwSegmentNo - StSegment) >= connectEventList.Count() ||
                            0 == connectEventList[(dwSegmentNo - StSegment)])
                        {
                            break;
                        }
                    }
                    if (MassType.GCMS == _fileObj.GetMassType())
                    {
                        lRet = CombineGetChromato((short)dwSegmentNo, mapConnectedEventInfo[(short)dwSegmentNo], lStartMass, lStartMassRaw, lEndMass, lEndMassRaw, compTbl, true, segChrom);
                    }
                    else
                    {
                        lRet = CombineGetChromato((short)dwSegmentNo, connectEventList[(dwSegmentNo - StSegment)], lStartMass, lStartMassRaw, lEndMass, lEndMassRaw, compTbl, true, segChrom);
                    }
                    if (lRet.Failed() || segChrom.TotalPoints <= 0)
                    {
                        break;
                    }
                    if (0 == segChrom.MinInt && 0 == segChrom.MaxInt)
                    {
                        break;
                    }
                    if (dwSegmentNo != segChrom.Transition.Segment)
                    {
                        break;
                    }
                    paryMassChrom.Add(segChrom);

                }

                if (lRet.Succeeded() && StSegment < RtSegment)
                {
                    // The map is fetched again for the earlier segments. Without the call it would
                    // still hold only later segments, or stay null when RtSegment equals
                    // EdSegment.
                    lRet = rawObj.GetConnectedEventInfo(out mapConnectedEventInfo, RtSegment, compTbl.EventNo, StSegment, (short)(RtSegment - 1));
                }
                for (int dwSegmentNo = RtSegment - 1; StSegment <= dwSegmentNo && lRet.Succeeded(); --dwSegmentNo)
                {
                    MassChromatogramObject segChrom = new MassChromatogramObject();
                    if (MassType.GCMS == _fileObj.GetMassType())
                    {
                        if (!mapConnectedEventInfo.ContainsKey((short)dwSegmentNo))
                        {
                            break;
                        }
                    }
                    else
                    {
                        if ((dwSegmentNo - StSegment) < 0 ||
                            (dwSegmentNo - StSegment) >= connectEventList.Count() ||
                            0 == connectEventList[(dwSegmentNo - StSegment)])
                        {
                            break;
                        }
                    }
                    if (MassType.GCMS == _fileObj.GetMassType())
                    {
                        lRet = CombineGetChromato((short)dwSegmentNo, mapConnectedEventInfo[(short)dwSegmentNo], lStartMass, lStartMassRaw, lEndMass, lEndMassRaw, compTbl, true, segChrom);

                    }
                    else
                    {
                        lRet = CombineGetChromato((short)dwSegmentNo, connectEventList[(dwSegmentNo - StSegment)], lStartMass, lStartMassRaw, lEndMass, lEndMassRaw, compTbl, true, segChrom);
                    }
                    if (lRet.Failed() || segChrom.TotalPoints <= 0)
                    {
                        break;
                    }
                    if (0 == segChrom.MinInt && 0 == segChrom.MaxInt)
                    {
                        break;
                    }
                    if (dwSegmentNo != segChrom.Transition.Segment)
                    {
                        break;
                    }
                    // Earlier segments are put at the front so the list stays in time order for
                    // the join.
                    paryMassChrom.Insert(0, segChrom);

                }
            }

            if (MassType.GCMS == _fileObj.GetMassType())
            {
                if (lRet.Succeeded())
                {
                    HakeiParam hakeiParam;
                    lRet = procObj.GetPeakPickParam(out hakeiParam, compTbl.IdNo);
                    if (lRet.Succeeded())
                    {
                        // GC-MS traces are smoothed per segment as a group before joining,
                        // whatever the smooth flag says, and no baseline correction is applied on
                        // this path.
                        Smooth_OverGroup(paryMassChrom, hakeiParam);
                    }
                    if (paryMassChrom.Count == 1)
                    {
                        paryMassChrom[0].CopyTo(combineChrom);
                    }
                    if (paryMassChrom.Count > 1)
                    {
                        lRet = this.SetCombineChromatoDiffInterval(RtSegment, paryMassChrom, combineChrom);
                        if (lRet.Succeeded() && paryMassChrom.Count > 1)
                        {
                            combineChrom.IsCombined = true;
                        }
                    }
                }
            }
            else
            {
                // Other types join first and then smooth the joined trace, including baseline
                // correction chosen by nProcFlag. When no trace was collected, combineChrom is
                // left as the caller passed it.
                if (lRet.Succeeded() && paryMassChrom.Count == 1)
                {
                    paryMassChrom[0].CopyTo(combineChrom);
                }
                if (lRet.Succeeded() && paryMassChrom.Count > 1)
                {
                    lRet = SetCombineChromatoDiffInterval(RtSegment, paryMassChrom, combineChrom);
                    if (lRet.Succeeded() && paryMassChrom.Count > 1)
                    {
                        combineChrom.IsCombined = true;
                    }
                }

                if (lRet.Succeeded() & smooth)
                {
                    HakeiParam hakeiParam;
                    lRet = procObj.GetPeakPickParam(out hakeiParam, compTbl.IdNo);
                    if (lRet.Succeeded())
                    {
                        //スムージング、ベースライン補正
                        Smooth(combineChrom, hakeiParam, baseCorrect, nProcFlag, compTbl.IdNo);

                    }


                }

            }


            // Trimming to the compound's peak window comes last, and the status returned is that
            // of CutRangeMassChromato.
            if (lRet.Succeeded() && compTbl != null && !bRangeAll)
            {
                uint dwStartSpos = 0;
                uint dwEndSpos = 0;
                lRet = MassDataProcObject.RTimeToScanOrGetLoopTop(rawObj, out dwStartSpos, compTbl.StartPTime, compTbl.EventNo);
                lRet = MassDataProcObject.RTimeToScanOrGetLoopTop(rawObj, out dwEndSpos, compTbl.EndPTime, compTbl.EventNo);
                lRet = CutRangeMassChromato(combineChrom, compTbl.StartPTime, compTbl.EndPTime, dwStartSpos, dwEndSpos);
            }

            return lRet;

        }


        private IoModuleResult CombineGetChromato(
            short nSegment
            , short eventNo
            , int lStartMass
            , int lStartMassRaw
            , int lEndMass
            , int lEndMassRaw
            , MassCompoundTable compTbl
            , bool bRangeAll
            , MassChromatogramObject massChrom)
        {
            // Event 0 is the connected-event list's marker for no event, so a non-positive event
            // is rejected before any read.
            if (eventNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult lRet;
            int dwSegStartRT, dwSegEndRT;
            lRet = GetStartEndTimeFromSegment(nSegment, out dwSegStartRT, out dwSegEndRT);
            if (lRet.Succeeded())
            {
                var rawObj = this.GetRawDataObj();

                if (!bRangeAll)
                {
                    if (dwSegStartRT > compTbl.EndPTime || dwSegEndRT < compTbl.StartPTime)
                    {
                        massChrom.Transition.Segment = nSegment;
                        massChrom.Transition.Event = eventNo;

                    }
                    else
                    {
                        if (dwSegStartRT < compTbl.StartPTime) dwSegStartRT = compTbl.StartPTime;
                        if (dwSegEndRT > compTbl.EndPTime) dwSegEndRT = compTbl.EndPTime;

                        // The segment's midpoint is used as the target time. For example, bounds
                        // of 100 and 200 give 150.
                        int lRT = (dwSegStartRT + dwSegEndRT) / 2;

                        MzTransition transition = new MzTransition();
                        transition.StartMass = lStartMass;
                        transition.EndMass = lEndMass;
                        transition.StartMassRaw = lStartMassRaw;
                        transition.EndMassRaw = lEndMassRaw;
                        transition.Event = eventNo;

                        lRet = rawObj.GetMCbyRT(massChrom, dwSegStartRT, dwSegEndRT, lRT, transition);

                    }
                }
                else
                {
                    // Every call from CombineChromato passes bRangeAll true, so each segment is
                    // read over its full time range.
                    int lRT = (dwSegStartRT + dwSegEndRT) / 2;

                    MzTransition transition = new MzTransition();
                    transition.StartMass = lStartMass;
                    transition.EndMass = lEndMass;
                    transition.StartMassRaw = lStartMassRaw;
                    transition.EndMassRaw = lEndMassRaw;
                    transition.Event = eventNo;

                    lRet = rawObj.GetMCbyRT(massChrom, dwSegStartRT, dwSegEndRT, lRT, transition);

                }
            }

            return lRet;
        }

        private IoModuleResult SetCombineChromatoSameInterval(short RtSegment, List<MassChromatogramObject> paryMassChrom, MassChromatogramObject massChrom)
        {
            IoModuleResult lRet = IoModuleResult.S_OK;
            uint dwPointCt = 0;

            MassChromatogramObject refMassChrom = null;
            int refMassChromIdx = -1;
            {
                for (int i = 0; i < paryMassChrom.Count; i++)
                {
                    MassChromatogramObject pMassChrom = paryMassChrom[i];
                    dwPointCt += pMassChrom.TotalPoints;
                    if (pMassChrom.Transition.Segment == RtSegment)
                    {
                        refMassChrom = pMassChrom;
                        refMassChromIdx = i;
                    }
                }
            }
            if (0 < dwPointCt && 0 <= refMassChromIdx)
            {
                massChrom = refMassChrom.Clone();
                massChrom.ChromIntList = null;
                massChrom.SaturateList = null;
                lRet = massChrom.AllocatePoint((int)dwPointCt);
                if (Tool.Succeeded(lRet))
                {
                    uint dwStartPoint = refMassChrom.StartPoint;
                    int lStartRT = refMassChrom.StartRT;
                    uint dwPrevScanDataCt = 0;
                    for (int i = 0; i < refMassChromIdx; i++)
                    {
                        MassChromatogramObject pMassChrom = paryMassChrom[i];
                        dwPrevScanDataCt += pMassChrom.TotalPoints;
                    }

                    int lMaxInt = int.MinValue;
                    int lMinInt = int.MaxValue;
                    uint dwSetChromCount = 0;
                    unsafe
                    {
                        for (int i = 0; i < paryMassChrom.Count; i++)
                        {
                            MassChromatogramObject pMassChrom = paryMassChrom[i];
                            for (uint j = 0; j < pMassChrom.TotalPoints; j++)
                            {
                                massChrom.ChromIntList[dwSetChromCount] = pMassChrom.ChromIntList[j];
                                massChrom.SaturateList[dwSetChromCount] = pMassChrom.SaturateList[j];

                                if (lMaxInt < pMassChrom.ChromIntList[j])
                                {
                                    lMaxInt = pMassChrom.ChromIntList[j];
                                }
                                if (lMinInt > pMassChrom.ChromIntList[j])
                                {
                                    lMinInt = pMassChrom.ChromIntList[j];
                                }
                                dwSetChromCount++;
                            }
                        }
                    }

                    massChrom.TotalPoints = dwPointCt;
                    massChrom.StartPoint = (dwStartPoint - dwPrevScanDataCt);
                    massChrom.EndPoint = (massChrom.StartPoint + dwPointCt);
                    massChrom.StartRT = lStartRT - (int)(massChrom.Interval * dwPrevScanDataCt);
                    massChrom.EndRT = massChrom.StartRT + (int)(massChrom.Interval * (dwPointCt));
                    massChrom.MaxInt = lMaxInt;
                    massChrom.MinInt = lMinInt;

                }
            }
            return lRet;
        }



        private IoModuleResult SetCombineChromatoDiffInterval(short RtSegment, List<MassChromatogramObject> paryMassChrom, MassChromatogramObject combineChrom)
        {
            IoModuleResult lRet = IoModuleResult.S_OK;
            uint dwPointCt = 0;

            MassChromatogramObject refMassChrom = null;
            int refMassChromIdx = -1;
            {
                // The trace whose segment equals RtSegment is the reference; if several match, the
                // last one wins. If none matches, combineChrom is left untouched and S_OK is
                // returned.
                for (int i = 0; i < paryMassChrom.Count; i++)
                {
                    MassChromatogramObject pMassChrom = paryMassChrom[i];
                    dwPointCt += pMassChrom.TotalPoints;
                    if (pMassChrom.Transition.Segment == RtSegment)
                    {
                        refMassChrom = pMassChrom;
                        refMassChromIdx = i;
                    }
                }
            }

            if (0 <= refMassChromIdx)
            {
                if (dwPointCt == 0)
                {
                    // With no points at all only the reference's segment and event are copied, so
                    // the caller can still see where the empty result belongs.
                    combineChrom.Transition.Segment = refMassChrom.Transition.Segment;
                    combineChrom.Transition.Event = refMassChrom.Transition.Event;
                }
                else
                {
                    // Header fields are copied from the reference, and then the point arrays are
                    // reallocated to the total point count of all parts.
                    refMassChrom.CopyTo(combineChrom);

                    combineChrom.ChromIntList = null;
                    combineChrom.SaturateList = null;
                    combineChrom.AllocatePoint((int)dwPointCt);


                    if (lRet.Succeeded())
                    {
                        int lMaxInt = int.MinValue;
                        int lMinInt = int.MaxValue;
                        uint dwSetChromCount = 0;
                        unsafe
                        {
                            for (int i = 0; i < paryMassChrom.Count; i++)
                            {
                                MassChromatogramObject pMassChrom = paryMassChrom[i];
                                for (uint j = 0; j < pMassChrom.TotalPoints; j++)
                                {
                                    // Times are rebuilt from each part's own StartRT and Interval,
                                    // so parts recorded at different scan rates keep correct times
                                    // after joining.
                                    combineChrom.RetTimeList[dwSetChromCount] = (int)(pMassChrom.StartRT + (pMassChrom.Interval * j));
                                    combineChrom.ChromIntList[dwSetChromCount] = pMassChrom.ChromIntList[j];
                                    combineChrom.SaturateList[dwSetChromCount] = pMassChrom.SaturateList[j];

                                    if (lMaxInt < pMassChrom.ChromIntList[j])
                                    {
                                        lMaxInt = pMassChrom.ChromIntList[j];
                                    }
                                    if (lMinInt > pMassChrom.ChromIntList[j])
                                    {
                                        lMinInt = pMassChrom.ChromIntList[j];
                                    }
                                    dwSetChromCount++;
                                }
                            }
                        }
                        MassChromatogramObject pLastMassChrom = paryMassChrom[paryMassChrom.Count - 1];
                        MassChromatogramObject pFirstMassChrom = paryMassChrom[0];

                        // Interval 0 marks the joined trace as having no single uniform step;
                        // readers then use RetTimeList, and IsUseMassChromData is set for that
                        // reason. AreaCalcMode is 0 for GC-MS and 1 otherwise.
                        combineChrom.Interval = 0;
                        if (MassType.GCMS == _fileObj.GetMassType())
                        {
                            combineChrom.AreaCalcMode = 0;
                        }
                        else
                        {
                            combineChrom.AreaCalcMode = 1;
                        }

                        combineChrom.TotalPoints = dwPointCt;
                        combineChrom.StartPoint = pFirstMassChrom.StartPoint;
                        combineChrom.EndPoint = pLastMassChrom.EndPoint;
                        combineChrom.StartRT = combineChrom.RetTimeList[0];
                        combineChrom.EndRT = combineChrom.RetTimeList[dwPointCt - 1];
                        combineChrom.MaxInt = lMaxInt;
                        combineChrom.MinInt = lMinInt;
                        combineChrom.IsUseMassChromData = true;

                        // MinInterval becomes the smallest step between neighbors, and
                        // IsSameInterval is true only if every step is equal. Example: times 0,
                        // 100, 200, 300, 350 give MinInterval 50 and IsSameInterval false. With
                        // exactly two points the loop does not run and both fields are left as
                        // copied.
                        if (1 < dwPointCt)
                        {
                            int step = int.MaxValue;
                            bool bSame = true;
                            for (int i = 2; i < dwPointCt; i++)
                            {
                                int before = combineChrom.RetTimeList[i - 2];
                                int middle = combineChrom.RetTimeList[i - 1];
                                int after = combineChrom.RetTimeList[i];

                                int diffBM = middle - before;
                                int diffAM = after - middle;

                                if (diffBM != diffAM)
                                {
                                    bSame = false;
                                }

                                if (step > diffBM)
                                {
                                    step = diffBM;
                                }
                                if (step > diffAM)
                                {
                                    step = diffAM;
                                }
                            }

                            if (int.MaxValue != step)
                            {
                                combineChrom.MinInterval = (uint)step;
                                combineChrom.IsSameInterval = bSame;
                            }
                        }

                    }

                }

            }
            return lRet;
        }

        private IoModuleResult GetSegmentFromRTEvent(out short segmentNo, int rt, short eventNo)
        {
            MassRawDataObject rawObj = GetRawDataObj();
            // segmentNo defaults to 1 and the status to E_FAIL, which is what callers get when
            // there is no raw-data object.
            segmentNo = 1;
            IoModuleResult lRet = IoModuleResult.E_FAIL;

            if (rawObj != null)
            {
                MassParametersObject mpObj = GetMassParametersObj();
                // With IsSupported(1) the segment is found from the retention time. Otherwise it
                // is taken from the event number alone, and rt is ignored.
                if (mpObj.IsSupported(1))
                {
                    lRet = rawObj.RTimeToSegment(out segmentNo, rt);
                }
                else
                {
                    segmentNo = mpObj.GetSegmentNo(eventNo);
                    lRet = (IoModuleResult.S_OK);
                }
            }

            return lRet;
        }



        /// <summary>
        /// IDcChromato.flc準拠：CutRangeMassChromato
        /// クロマトグラムが変わる
        /// </summary>
        /// <param name="massChrom"></param>
        /// <param name="lTargetStartRT"></param>
        /// <param name="lTargetEndRT"></param>
        /// <returns></returns>
        private IoModuleResult CutRangeMassChromato(MassChromatogramObject massChrom, long lTargetStartRT, long lTargetEndRT, uint dwStartScanNo, uint dwEndScanNo)
        {
            if (0 == massChrom.TotalPoints)
            {
                return IoModuleResult.S_OK;
            }

            bool bExist = false;
            // A uniform trace needs a non-zero Interval and intensity data, while a joined trace
            // is recognized by IsUseMassChromData. Anything else is returned unchanged.
            if (0 != massChrom.Interval && 0 != massChrom.ChromIntList.Length)
            {
                bExist = true;
            }
            else if (massChrom.IsUseMassChromData)
            {
                bExist = true;
            }

            // massChromにデータがない場合、早期 returnする。
            if (!bExist)
                return IoModuleResult.S_OK;

            IoModuleResult lRet = IoModuleResult.S_OK;


            // The clone keeps the source data while massChrom is reallocated and refilled below.
            var rangeChrom = massChrom.Clone();



            //変数
            var dwStartScan = 0u;
            var dwEndScan = 0u;
            int lStartRT = 0;
            int lEndRT = 0;
            int lMaxInt = 0;
            int lMinInt = 0;

            var dwPoint = 0u;
            if (0 != rangeChrom.Interval && 0 != rangeChrom.ChromIntList.Length)
            {
                // 1Dint-Chromatogram

                if (lTargetStartRT > rangeChrom.StartRT)
                {
                    // The start index rounds down and is clamped to the last point. Example:
                    // StartRT 1000, Interval 200, 10 points and target 1500..2900 give indexes 2
                    // and 9, times 1400 and 2800, and 8 points.
                    dwStartScan = (uint)((lTargetStartRT - rangeChrom.StartRT) / rangeChrom.Interval);
                    if (dwStartScan >= rangeChrom.TotalPoints)
                    {
                        dwStartScan = rangeChrom.TotalPoints - 1;
                    }
                }
                else
                {
                    dwStartScan = 0;
                }

                if (lTargetEndRT > rangeChrom.StartRT)
                {
                    dwEndScan = (uint)((lTargetEndRT - rangeChrom.StartRT) / rangeChrom.Interval);
                    if (dwEndScan >= rangeChrom.TotalPoints)
                    {
                        dwEndScan = rangeChrom.TotalPoints - 1;
                    }
                }
                else
                {
                    dwEndScan = 0;
                }


                // 取得したデータ数を求める
                lStartRT = (int)(rangeChrom.StartRT + dwStartScan * rangeChrom.Interval);
                lEndRT = (int)(rangeChrom.StartRT + dwEndScan * rangeChrom.Interval);
                dwPoint = (dwEndScan - dwStartScan) + 1;
                var chromIntList = new int[(int)dwPoint];
                Array.Copy(rangeChrom.ChromIntList, dwStartScan, chromIntList, 0, dwPoint);

                lMaxInt = chromIntList.Max();
                lMinInt = chromIntList.Min();

                chromIntList = null;
            }
            else if (0 < rangeChrom.ChromIntList.Length)
            {

                // Median Chromatogram
                massChrom.Interval = 0;
                // Joined traces are scanned in time order, and the scan stops at the first time
                // past the target end. If no point falls inside the window, both indexes stay 0,
                // so one point is kept with MaxInt and MinInt 0.
                var isHit = false;
                for (var i = 0u; i < rangeChrom.TotalPoints; i++)
                {
                    if (lTargetEndRT < rangeChrom.RetTimeList[i])
                    {
                        break;
                    }

                    if (lTargetStartRT <= rangeChrom.RetTimeList[i] && lTargetEndRT >= rangeChrom.RetTimeList[i])
                    {

                        if (false == isHit)
                        {
                            isHit = true;

                            dwStartScan = i;
                            lStartRT = rangeChrom.RetTimeList[i];

                            dwEndScan = i;
                            lEndRT = rangeChrom.RetTimeList[i];

                            lMaxInt = rangeChrom.ChromIntList[i];
                            lMinInt = rangeChrom.ChromIntList[i];
                        }
                        else
                        {
                            dwEndScan = i;
                            lEndRT = rangeChrom.RetTimeList[i];
                            // 前のレンジで取得した最大値・最小値と比較
                            if (lMaxInt < rangeChrom.ChromIntList[i])
                            {
                                lMaxInt = rangeChrom.ChromIntList[i];
                            }
                            if (lMinInt > rangeChrom.ChromIntList[i])
                            {
                                lMinInt = rangeChrom.ChromIntList[i];
                            }
                        }
                    }
                }
                // 取得したデータ数を計算
                dwPoint = (dwEndScan - dwStartScan) + 1;
            }


            if (Tool.Succeeded(massChrom.AllocatePoint((int)dwPoint)))
            {

                // massChromは積みマシンを読み込んだスプレッドから張られているが、再アロケートしても１個目と解放してない領域を掴んでいるので、この関数に渡された際、毎回AllocateMassChromPointしなければならない。
                massChrom.TotalPoints = dwPoint;
                massChrom.MaxInt = lMaxInt;
                massChrom.MinInt = lMinInt;
                // StartPoint and EndPoint come from the caller's scan numbers, not from the cut
                // indexes, so they refer to raw scan positions.
                massChrom.StartPoint = dwStartScanNo;
                massChrom.EndPoint = dwEndScanNo;
                massChrom.StartRT = lStartRT;
                massChrom.EndRT = lEndRT;

                if (0 < rangeChrom.ChromIntList.Length)
                {
                    Array.Copy(rangeChrom.RetTimeList, dwStartScan, massChrom.RetTimeList, 0, dwPoint);
                    Array.Copy(rangeChrom.ChromIntList, dwStartScan, massChrom.ChromIntList, 0, dwPoint);
                    Array.Copy(rangeChrom.SaturateList, dwStartScan, massChrom.SaturateList, 0, dwPoint);

                }
            }


            return lRet;
        }


        /// <summary>
        /// セグメントINDEXから、SaveFileにおけるLC0Dataのタイム数値を取得
        /// </summary>
        /// <param name="segmentNo">セグメント番号</param>
        /// <param name="startRT">開始時刻</param>
        /// <param name="endRT">終了時刻</param>
        private IoModuleResult GetStartEndTimeFromSegment(short segmentNo, out int startRT, out int endRT)
        {
            var obj = GetRawDataObj();
            if (obj != null)
            {
                // Gives the segment's start and end retention times. Without a raw-data object
                // both come back as 0 with E_INVALIDARG.
                return obj.SegmentToRTime(out startRT, out endRT, segmentNo);

            }
            else
            {
                startRT = 0;
                endRT = 0;

                return IoModuleResult.E_INVALIDARG;
            }

        }


        /// <summary>
        /// LssMassChromatogramクラス：AIIOMODULE_SMOOTH_REQの実装.
        /// </summary>
        /// <param name="massChrom">スムージング対象MassChromatogramObject</param>
        /// <param name="hakeiParam"></param>
        /// <param name="baseCorrect">ベースライン</param>
        /// <param name="nProcFlag">True:に*bIsBaseLine = 1。指定のベースライン補正を行うか。両対応Finderのベースライン補正方法は、尖頭検出パラメータ(1D)のBaseline Followness degreeを使用する 
        /// The Ref 1-5：bIsBaseLineが 0。(ベースライン補正を行わないか)。nIdentNoの数に合わせたBaseline Followness degreeを使用する</param>
        /// <param name="compId"></param>
        /// <returns>成功時は0以上。失敗は0未満</returns>
        private IoModuleResult Smooth(MassChromatogramObject massChrom, HakeiParam hakeiParam, bool baseCorrect = true, short nProcFlag = 0, short compId = 0)
        {
            // The processing object is required even for plain smoothing, because baseline
            // correction reads its peak tables.
            MassDataProcObject proObj = GetMassDataProcObj();
            IoModuleResult lRet = IoModuleResult.S_OK;
            if (proObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // スムージング : Smooth & Remove Frequency Noise この関数内でpRowMassChromatoがスムージングした値で上書きされる。
            lRet = MassChromatoSmoothObject.Smooth(massChrom, hakeiParam, _fileObj.GetMassType());

            if (baseCorrect)
            {
                // ベースライン補正が必要な場合
                List<MassPeakTable> targetPeakTable = null;
                // A compId of 0, as on the event-based paths, corrects against an empty peak
                // table. Otherwise nProcFlag 0 picks the target table and 1 to 5 the matching
                // identification table.
                if (compId > 0)
                {
                    // ピークテーブルの取得
                    if (lRet.Succeeded())
                    {
                        if (nProcFlag == 0)
                        {
                            lRet = proObj.GetTargetTableRef(out targetPeakTable, compId);

                        }
                        else if (1 <= nProcFlag && nProcFlag <= 5)
                        {
                            lRet = proObj.GetIdentTableRef(out targetPeakTable, compId, nProcFlag);

                        }
                        else
                        {
                            lRet = IoModuleResult.E_INVALIDARG;

                        }
                    }

                }
                else
                {
                    targetPeakTable = new List<MassPeakTable>();
                }


                if (lRet.Succeeded())
                {
                    // Baseline correction runs only when the parameters ask for it
                    // (BaselineCorrect 1) and the iPreCFinder algorithm is selected. Otherwise
                    // baseCorrect has no effect on the data.
                    if (hakeiParam.BaselineCorrect == 1 && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
                    {
                        MassDataProcObject.CorrectBaselineForChromatogram(targetPeakTable, massChrom, hakeiParam.BaselineFollowingDegree);
                    }
                }

            }

            return lRet;
        }

        /// <summary>
        /// LssMassChromatogramクラス：AIIOMODULE_SMOOTH_OVER_GROUP_REQの実装.
        /// </summary>
        /// <param name="massChromList">スムージング対象MassChromatogramObject</param>
        /// <param name="hakeiParam"></param>
        /// <returns>成功時は0以上。失敗は0未満</returns>
        private IoModuleResult Smooth_OverGroup(List<MassChromatogramObject> massChromList, HakeiParam hakeiParam)
        {
            MassDataProcObject proObj = GetMassDataProcObj();
            if (proObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // Smooths every segment's trace in one call so the group is treated together before
            // joining.
            return MassChromatoSmoothObject.Smooth_OverGroup(massChromList, hakeiParam, _fileObj.GetMassType());
        }

        /// <summary>
        /// transitionがSegment,Event,StartMass(Channel),EndMassが有効かどうか
        /// </summary>
        /// <param name="transition"></param>
        /// <returns>有効の場合true</returns>
        private bool IsValid(MzTransition transition)
        {
            MassParametersObject mpObj = GetMassParametersObj();
            if (mpObj == null)
            {
                return false;
            }
            // Segment/event pairs unknown to the parameters object are rejected first.
            if (!mpObj.IsExistSegmentEvent(transition.Segment, transition.Event))
            {
                return false;
            }

            bool bRetVal = false;

            AcqModes mode = mpObj.GetAcqMode(transition.Segment, transition.Event);
            // Only MRM, the three SIM variants and QtflMRM are checked against the event's stored
            // transitions. Every other mode is accepted without further checks.
            if ((AcqModes.MRM == mode) ||
                (AcqModes.Q1Sim == mode) ||
                (AcqModes.Q3Sim == mode) ||
                (AcqModes.SIM == mode) ||
                (AcqModes.QtflMRM == mode))
            {

                // 指定したイベント情報のMS Compound Tableを取得する
                List<MzTransition> transList;

                if (mpObj.GetTransition(out transList, transition.Segment, transition.Event).Failed())
                {
                    return false;
                }

                switch (mode)
                {
                    case AcqModes.Q1Scan:
                    case AcqModes.ProductIonScan:
                        break;
                    case AcqModes.MRM:
                        bRetVal = ValidateMRM(transList, transition);
                        break;
                    case AcqModes.Q1Sim:
                    case AcqModes.Q3Sim:
                    case AcqModes.SIM:
                        bRetVal = ValidateSIM(transList, transition);
                        break;
                    case AcqModes.QtflMRM:
                        bRetVal = ValidateQtflMRM(transList, transition);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // 以下の条件をクリアする必要のないモードの場合はリターン
                return true;
            }

            return bRetVal;
        }

        private bool ValidateQtflMRM(List<MzTransition> transList, MzTransition transition)
        {
            bool lRet = false;
            // A positive Channel is a 1-based index into the stored transitions, and channels past
            // the list end fail. With no channel, any stored entry within 0.1 on both masses is a
            // match.
            if (transition.Channel > 0)
            {
                if (transition.Channel <= transList.Count)
                {
                    MzTransition trans = transList[transition.Channel - 1];
                    if (Math.Abs(trans.StartMass - (transition.StartMass)) < 0.1 &&
                        Math.Abs(Math.Abs(trans.EndMass) - Math.Abs(transition.EndMass)) < 0.1)
                    {
                        lRet = true;
                    }
                }
            }
            else
            {
                lRet = (transList.Count(t => ((Math.Abs(t.StartMass - (transition.StartMass)) < 0.1)
                    && (Math.Abs(t.EndMass - Math.Abs(transition.EndMass)) < 0.1))) > 0) ? true : false;

            }
            return lRet;
        }

        private bool ValidateMRM(List<MzTransition> transList, MzTransition transition)
        {
            bool lRet = false;
            // Requested masses are converted to instrument precision before being compared against
            // stored transitions within 10 units, and the converted values are written back into
            // the transition.
            transition.StartMass = (int)Tool.ConvertToInstPrecisionMass(transition.StartMass, _fileObj.GetMassType());
            transition.EndMass = (int)Tool.ConvertToInstPrecisionMass(transition.EndMass, _fileObj.GetMassType());
            if (transition.Channel > 0)
            {
                if (transition.Channel <= transList.Count)
                {
                    MzTransition trans = transList[transition.Channel - 1];
                    if (Math.Abs(trans.StartMass - (transition.StartMass)) < 10 &&
                        Math.Abs(Math.Abs(trans.EndMass) - Math.Abs(transition.EndMass)) < 10)
                    {
                        lRet = true;
                    }
                }
            }
            else
            {
                lRet = (transList.Count(t => ((Math.Abs(t.StartMass - (transition.StartMass)) < 10)
                    && (Math.Abs(t.EndMass - Math.Abs(transition.EndMass)) < 10))) > 0) ? true : false;
            }
            return lRet;
        }

        private bool ValidateSIM(List<MzTransition> transList, MzTransition transition)
        {
            bool lRet = false;
            if (transition.Channel > 0)
            {
                // SIM is matched on StartMass only, within 10, either at the given 1-based channel
                // or against any stored entry.
                if (transition.Channel <= transList.Count && Math.Abs(transList[transition.Channel - 1].StartMass - (transition.StartMass)) < 10)
                {
                    lRet = true;
                }
            }
            else
            {
                lRet = (transList.Count(t => ((Math.Abs(t.StartMass - (transition.StartMass)) < 10))) > 0) ? true : false;

            }
            return lRet;
        }

        /// <summary>
        /// キャッシュ用のキー生成。
        /// </summary>
        /// <param name="compId"></param>
        /// <param name="refIonNo"></param>
        /// <param name="baseCorrect"></param>
        /// <param name="rangeAll"></param>
        /// <returns></returns>
        internal int ToCompChromCacheKey(short compId, short refIonNo, bool baseCorrect, bool rangeAll)
        {
            // Packs the four inputs into decimal digits. Example: compId 12, refIonNo 3,
            // baseCorrect true and rangeAll false give 12000 + 300 + 10 + 0 = 12310. Because
            // refIonNo is at most 5, the lower part stays below 1000.
            return compId * 1000 + refIonNo * 100 + (baseCorrect ? 1 : 0) * 10 + (rangeAll ? 1 : 0);
        }

        /// <summary>
        /// 全キャッシュクリア
        /// </summary>
        internal void ClearAllCache()
        {
            this._compChromCache.Clear();
        }

        /// <summary>
        /// 指定条件によってキャッシュクリア
        /// </summary>
        /// <param name="compId"></param>
        internal void ClearCache(short compId)
        {
            // Dividing a key by 1000 gives back its compId (12310 / 1000 = 12), so every cached
            // variant of that compound is removed. The matches are copied into a list first
            // because the dictionary is changed inside the loop.
            var keys = this._compChromCache.Where(x => (x.Key / 1000) == compId).ToList();
            foreach (var k in keys)
            {
                this._compChromCache.Remove(k.Key);
            }

        }

        /// <summary>
        /// キャッシュクロマトの差し替え
        /// </summary>
        /// <param name="massChrom"></param>
        /// <param name="compId"></param>
        /// <param name="refIonNo"></param>
        /// <param name="baseCorrect"></param>
        /// <param name="rangeAll"></param>
        internal void ReplaceCachedChrom(MassChromatogramObject massChrom, short compId, short refIonNo, bool baseCorrect, bool rangeAll)
        {
            // Cacheの差し替え
            var mem = Tool.Compress(massChrom.Serialize());
            var targetKey = ToCompChromCacheKey(compId, refIonNo, baseCorrect, rangeAll);
            // Only an existing entry is overwritten; when the key is not cached, nothing is added
            // and the compressed bytes are discarded.
            var target = this._compChromCache.Where(x => x.Key == targetKey).ToList();
            if (target != null)
            {
                // キャッシュは更新してあげる必要あり。
                foreach (var kvp in target)
                {
                    this._compChromCache[kvp.Key] = mem;
                }

            }
        }
    }

}
