/*
 * Runs peak picking and noise calculation for mass chromatograms, and stores a compound's standard
 * spectrum, using the parameter and table state held by this object and by ParamProc. PeakPick
 * validates the transition, loads the parameter tables it needs, clears old peaks and calls
 * PeakPickOne either once or for each segment and event. PeakPickOne gathers parameters, and
 * Integrate builds and smooths a chromatogram. IntegrateChromAdd then finds peaks, either through
 * repeated slope sweeps or through an AI model whose results become time-program entries for the
 * ordinary integration. The resulting peaks are stored in _peakMCTableObject; NoiseCalcMC reads
 * them back, adds noise values from the current or another data file and stores them again.
 */
using Google.Protobuf;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassRawData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using AIChromatoID = Calvetix.LabSolutions.IO.LSSDataProc.AIChromatoID;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Rescales a standard spectrum and stores it on entry compId of the compound table held by
        /// ParamProc, marking the table modified on success. compId is 1-based and valid from 1 up
        /// to the table count. A spectrum with more m/z entries than StandardSpectrumLimit is
        /// rejected before anything is loaded.
        /// </summary>
        internal IoModuleResult SetStandardSpectrumData(MassStandardSpectrum standardSpec, short compId)
        {
            IoModuleResult ret;
            MassDataProcObject paramProc = ParamProc;
            CompoundTableObject compTbl = paramProc._compoundTableObj;
            if (standardSpec.MzListCount > StandardSpectrumLimit)
            {
                return IoModuleResult.E_EXCEEDSTANDARDSPECTRUMLIMIT;
   }

            // Calibration and identification tables are loaded before the compound table.
            ret        = LoadCalibInfo(false);
            if (Tool.Succeeded(ret)) { ret = LoadIdentTbl(false); }
            // The compound table is read only when it is not already marked as loading. GC-MS
            // files load it with the calibration object, LabSolutions GC-MS types read it from the
            // STMN_COMPOUNDTABLE stream, and other types skip the load.
            if (!paramProc._compoundTableObj.IsLoading)
            {
                if(_fileObj.GetMassType() == MassType.GCMS)
                {
                    ret = compTbl.LoadCompoundTbl_forGCMS(paramProc, paramProc._calibrationObj);
                }
                else if (Tool.IsLabSolutionsGCMS(_fileObj.GetMassType()))
                {
                    IStream stream;
                    // The stream is closed after the load attempt whatever the result of GetStream
                    // or the load.
                    ret = paramProc.GetStream(STMN_COMPOUNDTABLE, out stream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = compTbl.LoadCompoundTbl_forLCMS(stream);
                    }
                    paramProc.CloseStream(stream);
                }
            }

            // The range check runs after loading, so the count reflects the stored table. With 3
            // compounds, compId 1 to 3 pass, while 0 or 4 return E_INVALIDARG.
            if (compTbl.GetCompTblCount() < compId||(compId<1))
            {
               return IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(ret))
            {
                // Stored standard spectra are loaded into compTbl unless the table has already
                // flagged them as loading.
                if (!paramProc._compoundTableObj.IsLoadingStandardSpectrum)
                {
                    paramProc._massStdSpectrumIO.Load(paramProc, ref compTbl);
                }
                if (paramProc._compoundTableObj.GetCompTblLocal(compId, out MassCompoundTable param))
                {
                    double temp = 0;
                    double roughness = 0;

                    //‹ï‘Ì“I‚ةhogehoge‚ھچإ‚àچ‚‚¢ڈؤگ”’l‚ًژو“¾
                    foreach (MassStandardSpectrumMz pSpectrumMz in standardSpec.MzList)
                    {
                        // Finds the largest intensity in the spectrum; temp starts at 0.
                        if (temp < pSpectrumMz.Intensity)
                        {
                            temp = pSpectrumMz.Intensity;
                        }
                    }
                    // Intensities are scaled so the largest becomes RegistrationIntensityMax,
                    // rounding up. If the largest is half of RegistrationIntensityMax, roughness
                    // is 2: an intensity of 7 becomes 14 and an intensity of 1 becomes 2. Any
                    // result below 4 is stored as 2. When the largest already equals
                    // RegistrationIntensityMax, nothing changes.
                    if (temp != RegistrationIntensityMax)
                    {
                        roughness = RegistrationIntensityMax / temp;
                        foreach (MassStandardSpectrumMz mS in standardSpec.MzList)
                        {
                            double intensity      = mS.Intensity;
                            mS.Intensity = (int)Math.Ceiling(intensity *= roughness);
                            if (mS.Intensity < 4)
                            {
                                mS.Intensity = 2;
                            }
                        }
                    }

                    // The scaled spectrum is attached to the fetched entry, which is written back
                    // under the same compId; only a successful write sets the modified flag.
                    param.SetStandardSpectrumData(standardSpec);
                    ret = paramProc._compoundTableObj.SetCompTblLocal(compId,param);

                    if (Tool.Succeeded(ret)) { ParamProc._compoundTableObj.SetModifiedFlag(); }
                }
                else
                {
                   ret = IoModuleResult.E_FAIL;
                }
            }

            return ret;
        }
        /// <summary>
        /// Writes the standard spectra held in ParamProc's compound table into the given storage
        /// through _massStdSpectrumIO.
        /// </summary>
        internal IoModuleResult SaveStandardSpectrumData(LssStgObject stg)
        {
            MassDataProcObject paramProc   = ParamProc;
            CompoundTableObject compoundTbl = paramProc._compoundTableObj;
            return paramProc._massStdSpectrumIO.Save(stg, compoundTbl);
        }
        /// <summary>
        /// Picks peaks for one transition and replaces its stored peaks. Segment -1 means every
        /// segment and event of the raw data, and a positive segment picks just that segment; 0 and
        /// other negatives return E_INVALIDARG. bProfile is passed through to the base-peak-mass
        /// step.
        /// </summary>
        internal IoModuleResult PeakPick(MassRawDataObject massRawData, MzTransition mzTran, bool bProfile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            if ((mzTran.Segment!=-1)&&(mzTran.Segment <= 0))
               return IoModuleResult.E_INVALIDARG;
            // Each loader runs only if the previous one succeeded. The first failure is returned
            // before any audit entry is made or any peak data is deleted.
            ret = LoadPeakPickParam(false);
            if (Tool.Succeeded(ret)) { ret = LoadQuantParam(false); }
            if (Tool.Succeeded(ret)) { ret = LoadSpcProcessParam(false); }
            if (Tool.Succeeded(ret)) { ret = LoadMcPeakTbl(); }
            if (Tool.Succeeded(ret)) { ret = LoadComptblParam(false, true, 0); }
            if (Tool.Succeeded(ret)) { ret = LoadPeakTbl(); }
            if (Tool.Succeeded(ret)) { ret = LoadQurTable(); }
            if (Tool.Succeeded(ret)) { ret = LoadColPerfomParam(false); }
            if (Tool.Failed(ret))
                return ret;

            if (Tool.Succeeded(ret))
            {
                // The integration is recorded for auditing with the transition's mass range,
                // segment, event and channel.
                RegisterProcAuditIntegrate(mzTran.StartMass, mzTran.EndMass, mzTran.Segment, mzTran.Event, mzTran.Channel);
            }

            int peak_max = 0;
            if (mzTran.Segment > 0)
            {
                // Old peaks for this transition are deleted before picking; a failed delete ends
                // the run.
                ret = DeletePeakData(1, -1, mzTran);
                if (Tool.Failed(ret)) return ret;

                ret = PeakPickOne(massRawData, mzTran, out peak_max, bProfile);
            }
            else
            {
                // In all-segment mode, peaks for the mass range are cleared once. Then each
                // segment from 1 to GetSegmentMax and each of its events from 1 to GetEventCount
                // is visited, with the event index mapped to the stored event number through
                // GetEventNo.
                ret = DeletePeakDataForMass(mzTran.StartMass, mzTran.EndMass);
                short arraymax = massRawData.GetSegmentMax();
                for (short segment = 1; segment <= arraymax; segment++)
                {
                    short eventmax = massRawData.GetEventCount(segment);
                    for (short eventNo = 1; eventNo <= eventmax; eventNo++)
                    {
                        short massEventNo = massRawData.GetEventNo(segment, eventNo);
                        // A fresh transition is built for each segment and event, copying the mass
                        // range and channel from the request. Each pass assigns ret, so the
                        // returned result is that of the last PeakPickOne call, while peak counts
                        // add up in peak_max.
                        MzTransition mt = new MzTransition();
                        mt.StartMass = mzTran.StartMass;
                        mt.StartMassRaw = mzTran.StartMassRaw;
                        mt.EndMass = mzTran.EndMass; 
                        mt.EndMassRaw = mzTran.EndMassRaw;
                        mt.Segment = segment;
                        mt.Event = massEventNo;
                        mt.Channel = mzTran.Channel;
                        ret = PeakPickOne(massRawData, mt, out int no, bProfile);

                        peak_max += no;
                    }
                }
            }

            // A run that finds no peaks anywhere returns QUANTI_S_NOPEAK, replacing a successful
            // result.
            if (peak_max == 0 && Tool.Succeeded(ret))
            {
                ret = IoModuleResult.QUANTI_S_NOPEAK;
            }

            return ret;
        }
        /// <summary>
        /// Integrates one transition, stores its peaks, and then adds noise and area-percent values
        /// to them. Each step runs only after the previous ones succeeded, except the
        /// identified-name copy, which runs whatever ret holds. peakMax is the number of integrated
        /// peaks, or 0 when no list was produced.
        /// </summary>
        internal IoModuleResult PeakPickOne(MassRawDataObject massRawData, MzTransition mzTran, out int peakMax, bool bProfile)
        {
            peakMax = 0;
            IoModuleResult ret= IoModuleResult.S_OK;

            // Peak-pick parameters and both time programs are resolved for this transition; the
            // time programs are requested with PeakPickAlgorithms.Auto.
            ret = GetPeakPickParam(out HakeiParam param, mzTran);

            List<TimeProg> timeProgK = null;
            if (Tool.Succeeded(ret)) { ret = GetTimeProgram(out timeProgK, mzTran, PeakPickAlgorithms.Auto); }

            List<TimeProg>  timeProgK_forData= null;
            if (Tool.Succeeded(ret)) { ret = GetTimeProgramForData(out timeProgK_forData, mzTran, PeakPickAlgorithms.Auto); }

            MassSpcProcessParam spcParam = null;
            if (Tool.Succeeded(ret)) { ret = GetSpcProcessParam(out spcParam); }

            ColPerfomParam colPerfomParam = null;
            if (Tool.Succeeded(ret)) { ret = GetColPerfomParam(out colPerfomParam); }

            List<MassPeakTable> peakDataList = null;
            // status collects flags from Integrate, where bit 0 marks baseline correction of the
            // peak table. It is stored together with the peaks.
            ushort status = 0;

            if (Tool.Succeeded(ret))
            {
                ret = Integrate(param, timeProgK, timeProgK_forData, colPerfomParam, mzTran, out peakDataList, massRawData, spcParam, ref status, bProfile);
            }

            if (Tool.Succeeded(ret))
            {
                // Column-performance values are computed into the peak list before the list is
                // stored.
                ret = CalcMS_ColumnPerformance(colPerfomParam, peakDataList, false);
            }
            if (Tool.Succeeded(ret))
            {
                // The peaks are stored under the full transition. NoiseCalcMC reads them back by
                // the same transition, so this store has to come before it.
                ret = _peakMCTableObject.SetPeakData(
                                 peakDataList
                               , mzTran.StartMass, mzTran.StartMassRaw, mzTran.EndMass, mzTran.EndMassRaw, mzTran.Segment, mzTran.Event, mzTran.Channel
                               , 0, 0, status);
            }

            // Names are copied using the mass range cast to unsigned integers, together with the
            // transition's segment and event.
            CopyIdentifiedNameToPeakTable((uint)mzTran.StartMass, (uint)mzTran.EndMass, 0, mzTran.Segment, mzTran.Event);

            // ƒiƒCƒYŒvژZ
            if (Tool.Succeeded(ret))
            {
                // Noise is calculated with the raw data's own file name, which NoiseCalcMC uses as
                // the data file when the noise source is another file.
                ret = NoiseCalcMC(massRawData,mzTran, massRawData.FileName);
            }
            //–ت’·
            if (Tool.Succeeded(ret))
            {
                // Area percentages are computed last, over the peaks now stored for this
                // transition.
                ret = CalcAreaPercent(mzTran);
            }

            peakMax = peakDataList?.Count ?? 0;
            return ret;
        }
        /// <summary>
        /// Builds the chromatogram for the segment's time range, smooths it with hakeiParam and
        /// finds peaks through IntegrateChromAdd. A null hakeiParam or massRawData returns
        /// E_INVALIDARG with an empty list. For iPreCFinder with BaselineCorrect 1, the peak table
        /// is baseline-corrected afterwards and bit 0 of status is set.
        /// </summary>
        private IoModuleResult Integrate(HakeiParam hakeiParam,
                                         List<TimeProg> timeProgList,
                                         List<TimeProg> timeProgForDataList,
                                         ColPerfomParam colPerformParam,
                                         MzTransition mzTran,
                                         out List<MassPeakTable> peakDataList,
                                         MassRawDataObject massRawData,
                                         MassSpcProcessParam spcProcParam,
                                         ref ushort status,
                                         bool bProfile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            peakDataList = new List<MassPeakTable>();
            if ((hakeiParam == null) || (massRawData == null))
                return IoModuleResult.E_INVALIDARG;

            MassChromatogramObject massChromObject = null;
            int startRT;
            int endRT;
            // The segment number is converted to start and end retention times, which bound the
            // chromatogram read.
            ret = massRawData.SegmentToRTime(out startRT, out endRT, mzTran.Segment);
            if (Tool.Succeeded(ret))
            {
                massChromObject = new MassChromatogramObject();
                // StartMass 0 reads the total ion chromatogram for the event. StartMass values
                // whose unsigned form is 4294967282 or higher are read through GetMIC with that
                // value, and every other value reads a mass chromatogram for the whole transition.
                if (mzTran.StartMass == 0) { ret = massRawData.GetTIC(massChromObject, startRT, endRT, mzTran.Event); }
                else if (((uint)mzTran.StartMass <= uint.MaxValue)
                     && ((uint)mzTran.StartMass >= 4294967282u)) { ret = massRawData.GetMIC(massChromObject, startRT, endRT, mzTran.StartMass, mzTran.Event); }                  // â—–ج
                else { ret = massRawData.GetMC(massChromObject, startRT, endRT, mzTran, false); }                  // ’ت

            }
            if (Tool.Succeeded(ret))
            {
                ret = MassChromatoSmoothObject.Smooth(massChromObject, hakeiParam, _fileObj.GetMassType());
            }

            if (Tool.Succeeded(ret))
            {
                ret = IntegrateChromAdd(hakeiParam, timeProgList, timeProgForDataList, colPerformParam, massChromObject, out peakDataList, massRawData, spcProcParam, bProfile);
            }

            if (Tool.Succeeded(ret) && hakeiParam.BaselineCorrect == 1 && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
            {
                CorrectBaselineForPeakTable(ref peakDataList);
                status = (ushort)(status | 1 << 0);
            }


            return ret;

        }
        /// <summary>
        /// Finds peaks in an already smoothed chromatogram using a clone of hakeiParam, so changes
        /// to slope, drift and AI settings stay local. The Standard algorithm with a nonzero
        /// IntegMode runs a slope sweep aimed at IntegMinPeaks peaks. Every other case runs one
        /// integration, first adding AI-derived time-program entries when an AI algorithm is
        /// selected. Base-peak masses are then added to the peaks.
        /// </summary>
        private IoModuleResult IntegrateChromAdd(HakeiParam hakeiParam,
                                                 List<TimeProg> timeProgList,
                                                 List<TimeProg> timeProgForDataList,
                                                 ColPerfomParam colPerformParam,
                                                 MassChromatogramObject massChromObject,
                                                 out List<MassPeakTable> peakDataList,
                                                 MassRawDataObject massRawData,
                                                 MassSpcProcessParam spcProcParam,
                                                 bool bProfile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            peakDataList = new List<MassPeakTable>();

            // ‚P‰ٌ–ع‚جˆ—
            HakeiParam hakeiParam1 = hakeiParam.Clone();

            int peakCount1 = 0;
            int _peakMax1  = 0;
            // The chromatogram's detector ID is saved; GC-MS files integrate with 0x0100, and the
            // saved value is put back after integration.
            ushort b = massChromObject.DetectorID;
            if (MassType.GCMS == _fileObj.GetMassType())
            {
                // GC-MS‚ج‚حTIC‚©DET‚ھ‘I‘ً‰آ”\‚¾‚¯‚ا، DET:0x0100‚ًچإڈ‰‚É‚·‚é
                massChromObject.DetectorID = 0x0100;
            }

            if ((PeakPickAlgorithms.Standard == hakeiParam1.PeakPickAlgorithm) && (hakeiParam1.IntegMode != 0))
            {
                // Up to five integration passes adjust PeakSlope to bring the peak count toward
                // IntegMinPeaks, with BaseDrift and Tdbl zeroed for the sweep.
                short scanReduceCount = 5; //”è’Eڈk‰ٌگ”
                hakeiParam1.BaseDrift = 0.0f;//’èگ”ƒhƒٹƒtƒgپiڈ‰‹L’l‚ÉƒٹƒZƒbƒgپj
                hakeiParam1.Tdbl = 0.0f; // ’èگ”ƒhƒٹƒtƒgپiڈ‰‹L’l‚ÉƒٹƒZƒbƒgپj
                short expectedPeakCount = (short)(hakeiParam1.IntegMinPeaks * 0.9);
                if (expectedPeakCount == 0)
                {
                    expectedPeakCount = 1;
                }

                // _peakMax2 holds the smallest excess over IntegMinPeaks kept so far, and
                // _peakMax3 the smallest shortfall; 0x7FFF means no result at or above
                // IntegMinPeaks has been kept.
                short _peakMax2 = 0x7FFF;
                short _peakMax3 = 0x7FFF;
                // bBtmSpk records the last slope change: -1 for none yet, 1 for doubled, 0 for
                // halved.
                short bBtmSpk = -1;
                // The starting slope is one thousandth of the chromatogram's maximum intensity,
                // with a floor of 10. A maximum of 5000 gives 5, which is raised to 10, while
                // 50000 gives 50.
                hakeiParam1.PeakSlope = massChromObject.MaxInt / 1000;//max*1/1000‚ًracceptance‚ئ‚·‚é
                if (hakeiParam1.PeakSlope < 10.0f)//10پX100‚جچ·‚ھ‚ ‚éڈêچ‡ A10‚ج• ‚ًdetect‚·‚é
                {
                    hakeiParam1.PeakSlope = 10.0f;
                }
                for (short sweepCounter = 0; sweepCounter < scanReduceCount; ++sweepCounter)
                {
                    List<MassPeakTable> peakDataListForLoop = new List<MassPeakTable>();
                    ret = CalcFuncWrapper.CalcMS_PeakIntegration(hakeiParam1, hakeiParam1.MinCountMode, timeProgList, timeProgForDataList, colPerformParam, massChromObject, peakDataListForLoop);

                    // A failed integration ends the sweep with its error left in ret.
                    if (Tool.Failed(ret))
                        break;

                    peakCount1 = peakDataListForLoop.Count;

                    // A nonempty pass replaces the kept list while no result at or above
                    // IntegMinPeaks has been kept, or when its excess is smaller than the kept
                    // excess. A count equal to the kept count is not taken. Once a result at or
                    // above IntegMinPeaks is kept, _peakMax3 becomes 0, and results below
                    // IntegMinPeaks no longer replace it.
                    if (peakCount1 >= 1)
                    {
                        //â½‰ٌ–ع‚ھچإڈ­‚³‚ھŒë”»’èچإ‚àڈ­‚ب‚¢‚©
                        if ((_peakMax2 == 0x7FFF) || ((((peakCount1 - hakeiParam1.IntegMinPeaks) >= 0) && ((peakCount1 - hakeiParam1.IntegMinPeaks) < _peakMax2))
                            || ((_peakMax3 > 0) && ((peakCount1 - hakeiParam1.IntegMinPeaks) < 0) && (Math.Abs(peakCount1 - hakeiParam1.IntegMinPeaks) < _peakMax3))))
                        {

                            if (_peakMax1 != peakCount1)
                            {
                                _peakMax1 = peakCount1;
                                peakDataList = peakDataListForLoop;

                                if ((peakCount1 - hakeiParam1.IntegMinPeaks) >= 0)
                                {
                                    _peakMax2 = (short)(peakCount1 - hakeiParam1.IntegMinPeaks);
                                    _peakMax3 = 0;
                                }
                                else
                                {
                                    _peakMax3 = (short)Math.Abs(peakCount1 - hakeiParam1.IntegMinPeaks);
                                }
                            }
                        }
                    }

                    // Too many peaks doubles the slope, unless the previous change was a halving,
                    // in which case the sweep stops. Too few peaks halves the slope unless it was
                    // doubled before; in that case, or on an exact match, the sweep stops. With
                    // IntegMinPeaks 3, counts 8, 5 and 3 are each kept as the excess shrinks from
                    // 5 to 2 to 0, and the match ends the loop.
                    if ((peakCount1 - hakeiParam1.IntegMinPeaks) > 0)
                    {
                        if (bBtmSpk == 0)//ڈd‚ب‚ء‚½
                            break;

                        hakeiParam1.PeakSlope *= 2;
                        bBtmSpk = 1;
                    }
                    else
                    {
                        //•Kگ”ˆبڈمپOˆبڈɪچİ‚¢‚½گ”‚جپ@baddetectپ@“–‚½‚ç‚¸پF80
                        //•Kگ”ˆبڈمپOˆبڈمپ@Œ©ژ؟‚ê  ‚P’i‚إڈ­‚ب‚¢‚ھA@–’گ”‚ھڈ­‚ب‚¢‚ج‚إپA’ٌ‰؛‚³‚¹‚½‚¢
                        if (!((peakCount1 - hakeiParam1.IntegMinPeaks) >= 0) && (bBtmSpk != 1))
                        {
                            hakeiParam1.PeakSlope /= 2;
                            bBtmSpk = 0;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // A kept list longer than IntegMinPeaks is cut down to its IntegMinPeaks largest
                // peaks by Area (IntegMode 1) or Height (other modes), plus flagged peaks when
                // AutoDetectManipulation is 1, and returned in retention-time order. A list at or
                // below IntegMinPeaks is kept as it is.
                if (_peakMax1 > hakeiParam1.IntegMinPeaks)
                {
                    // Sort[ ]‚إAreaڈ‡‚ة‚·‚×‚«•ذڈW‚ً‚µ‚½گ”‚ًپAregulat‚إŒ³‚ح‚·‚×‚ؤ‚جpeak
                    short bIdx;
                    {
                        bIdx = 0;
                        // This is a partial descending bubble sort: each outer pass moves the
                        // largest remaining peak to position bIdx, and the sort stops after
                        // IntegMinPeaks passes. For IntegMinPeaks 2 and areas 5, 9, 1, 7, two
                        // passes give 9, 7, 5, 1.
                        for (short fIdx = 1; ((fIdx < _peakMax1) && (bIdx < hakeiParam1.IntegMinPeaks)); ++bIdx, ++fIdx)
                        {
                            for (short num0 = (short)(_peakMax1 - 1); num0 >= fIdx; num0--)
                            {
                                var tmp = (hakeiParam1.IntegMode == 1) ?
                                    peakDataList[num0 - 1].Area < peakDataList[num0].Area :
                                    peakDataList[num0 - 1].Height < peakDataList[num0].Height;

                                if (tmp)
                                {
                                    MassPeakTable temp = peakDataList[num0 - 1];
                                    peakDataList[num0 - 1] = peakDataList[num0];
                                    peakDataList[num0] = temp;
                                }
                            }
                        }
                    }

                    // Mo‚چ‰آ”\گ«‚ج‚ ‚éPeakNo‘‚©‚ç”CˆD‚إIntegMinPeaks‘‚¾‚¯
                    short peakCountF = hakeiParam1.IntegMinPeaks;
                    // Peaks past the first IntegMinPeaks whose PeakFlag has bit 0x8000 set are
                    // swapped forward and kept as well, extending peakCountF by one for each.
                    if (hakeiParam1.AutoDetectManipulation == 1)
                    {
                        for (short j = peakCountF; j < _peakMax1; ++j)
                        {
                            if ((peakDataList[j].PeakFlag & 0x8000/*ws_flag*/) != 0)
                            {
                                MassPeakTable temp = peakDataList[peakCountF];
                                peakDataList[peakCountF] = peakDataList[j];
                                peakDataList[j] = temp;
                                ++peakCountF;
                            }
                        }
                    }

                    // ‚»‚ê‚¼‚ê‚ج’†‚إ‚à‚¤ˆê“x‘هگ”•”•ھ‚جPeakNoڈ‡‚ةƒ\پ[ƒg‚µ’¼‚·
                    for (short num3 = 1; num3 < peakCountF; ++num3)
                    {
                        // Inner pass of a bubble sort over the first peakCountF entries, ascending
                        // by Rt, so the kept peaks end up in retention-time order.
                        for (short num0 = (short)(peakCountF - 1); num0 >= num3; num0--)
                        {
                            if (peakDataList[num0 - 1].Rt > peakDataList[num0].Rt)
                            {
                                MassPeakTable temp = peakDataList[num0 - 1];
                                peakDataList[num0 - 1] = peakDataList[num0];
                                peakDataList[num0] = temp;
                            }
                        }
                    }

                    //    ‚»‚ê‚¾‚¯Œ³‚ج”‚إ—c‚·
                    _peakMax1 = peakCountF;
                    // Everything after the kept peaks is dropped; in the example above, only the
                    // peaks with areas 9 and 7 remain.
                    peakDataList.RemoveRange(_peakMax1, peakDataList.Count - _peakMax1);
                }
            }
            else
            {
                // The AI path uses one chromatogram keyed by the string form of AIChromatoID(1,
                // 0), and the same ID reads the result back from dict.
                AIChromatoID aiChromatoID = new AIChromatoID((short)1, (short)0);
                string chromaKey = aiChromatoID.ToString();

                AIPeakDictionary dict = new AIPeakDictionary();

                PeakPickAlgorithms peakPickAlg = hakeiParam1.PeakPickAlgorithm;
                // For non-AI algorithms dict stays empty, so the post-processing lookup below
                // finds nothing and only the ordinary integration runs.
                if (PeakPickAlgorithm.IsAIPeakPickAlgorithm(peakPickAlg))
                {
                    //chromato‚ھ–{“–‚ة“ü‚ء‚ؤ‚¢‚é‚©
                    if (massChromObject.RetTimeList.Length == 0)
                    {
                        return IoModuleResult.QUANTI_E_NOTPEAKDETECT;
                    }

                    //ژg—phakeiparam‚©‚çAModelID‚جژو“¾
                    ret = GetAIPeakIntegrationModel(hakeiParam.SelectAIModelID, out AIPeakIntegrationModel aiModel);

                    if (Tool.Failed(ret))
                    {
                        IoModuleLogger.Error("Failed to GetSelectModel");
                        return ret;
                    }
                    // The model is resolved from SelectAIModelID on the caller's hakeiParam, not
                    // the clone, and its ID is sent as a string in the request.
                    Guid selectModelId = aiModel.ModelID;
                    Calvetix.AIPeakIntegration.Chromatogram chromatogram;
                    double beforeMaxInt;
                    double scale;
                    // GC-MS AI algorithms convert the chromatogram without preprocessing, and the
                    // others use MakeAiChromato. Both return beforeMaxInt and scale, which later
                    // map AI peak intensities back to the chromatogram's scale.
                    if (!PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(peakPickAlg))
                    {
                        (chromatogram, beforeMaxInt, scale) = AIPeakIntegrationAdapter.MakeAiChromato(massChromObject);
                    }
                    else
                    {
                        (chromatogram, beforeMaxInt, scale) = AIPeakIntegrationAdapter.MakeAiChromatoNoPreprocess(massChromObject);
                    }

                    Calvetix.AIPeakIntegration.PeakPickingRequest aiRequest = new Calvetix.AIPeakIntegration.PeakPickingRequest
                    {
                        ModelID = selectModelId.ToString(),
                        CompoundIDToChromatogram =
                        {
                            [chromaKey] = chromatogram,
                        },
                    };

                    // PickPeaks fills dict with peaks for each chromatogram ID; a failure is
                    // logged and returned.
                    ret = new AIPeakIntegrationAdapter(peakPickAlg).PickPeaks(aiRequest, ref dict);
                    if (Tool.Failed(ret))
                    {
                        IoModuleLogger.Error("Failed to PickPeaks");
                        return ret;
                    }

                    //ai‚ج”’läی”ھڈo—ح
                    if (dict.TryGetValue(aiChromatoID, out List<Calvetix.AIPeakIntegration.Peak> retAiPeakList))
                    {
                        // Each AI peak's intensities are transformed with beforeMaxInt and scale
                        // before the peaks become time-program entries.
                        foreach (var aiPeak in retAiPeakList)
                        {
                            //aipeak‚جچ‚‚³A–ت’·‚ة‚©‚¯‚éژ²’،گ®
                            aiPeak.TransformIntensity(beforeMaxInt, scale);
                        }

                        List<TimeProg> timeProgFromAi =
                            PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(peakPickAlg) ?
                            AIPeakIntegrationAdapter.ToTimeProg_GCMS(retAiPeakList)
                          : AIPeakIntegrationAdapter.ToTimeProg(retAiPeakList);
                        // The entries are appended to timeProgList, the list passed in by the
                        // caller, so the integration below uses them together with the existing
                        // program.
                        timeProgList.AddRange(timeProgFromAi);
                    }

                    //•K—v‚ب‚çhakeiparam‚ًڈ‘‚«–·‚¦‚é
                    ret = AIPeakIntegrationAdapter.ChangeHakeiParamForAI(ref hakeiParam1);
                    // ChangeHakeiParamForAI adjusts only the cloned parameters; a failure is
                    // logged and returned.
                    if (Tool.Failed(ret))
                    {
                        IoModuleLogger.Error("Failed to ChangeHakeiParamForAI");
                        return ret;
                    }
                }

                // This single integration serves every path except the Standard sweep. For AI
                // algorithms it runs with the AI time-program entries and the adjusted parameters.
                ret = CalcFuncWrapper.CalcMS_PeakIntegration(hakeiParam1, hakeiParam1.MinCountMode, timeProgList, timeProgForDataList, colPerformParam, massChromObject, peakDataList);

                if (dict.TryGetValue(aiChromatoID, out List<Calvetix.AIPeakIntegration.Peak> retPeakList))
                {
                    // AI_V2 and the GC-MS AI algorithms post-process the integrated peaks against
                    // the AI peak list; other AI algorithms keep the integrated list unchanged.
                    if (peakPickAlg == PeakPickAlgorithms.AI_V2)
                    {
                        AIPeakIntegrationAdapter.Postprocess(ref retPeakList, ref peakDataList);
                    }
                    else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(peakPickAlg))
                    {
                        AIPeakIntegrationAdapter.Postprocess_GCMS(ref retPeakList, ref peakDataList);
                    }
                }
            }

            // Restores, for GC-MS files, the detector ID saved before integration.
            if (MassType.GCMS == _fileObj.GetMassType())
            {
                // GC-MS‚ج‚حTIC‚©DET‚ھ‘I‘ً‰آ”\‚¾‚¯‚ا
                massChromObject.DetectorID = b;
            }

            if (Tool.Succeeded(ret))
            {
                // Base-peak masses are added only after a successful integration, using the
                // spectrum-processing parameters and bProfile.
                ret = SetBasePeakMassToPeakData(massRawData, spcProcParam, peakDataList, bProfile);
            }

            return ret;
        }

        /// <summary>
        /// Adds noise values to the peaks already stored for the transition and stores them again;
        /// GC-MS files go to NoiseCalcMC_forGCMS instead. The noise chromatogram comes from the
        /// current raw data or, when NoiseDataFileKind is Order, from another data file.
        /// </summary>
        private IoModuleResult NoiseCalcMC(MassRawDataObject massRawData, MzTransition mzTran, string dataFileName)
        {
            if(_fileObj.GetMassType() == MassType.GCMS)
            {
                return NoiseCalcMC_forGCMS(massRawData, mzTran, dataFileName);
            }

            IoModuleResult ret;
            bool bUseDataFile = !string.IsNullOrEmpty(dataFileName);

            // Parameter and peak tables are reloaded in the same order as in PeakPick, without the
            // column-performance parameters; the first failure is returned.
            ret = LoadPeakPickParam(false);
            if (Tool.Succeeded(ret)) { ret = LoadQuantParam(false); }
            if (Tool.Succeeded(ret)) { ret = LoadSpcProcessParam(false); }
            if (Tool.Succeeded(ret)) { ret = LoadMcPeakTbl(); }
            if (Tool.Succeeded(ret)) { ret = LoadComptblParam(false, true, 0); }
            if (Tool.Succeeded(ret)) { ret = LoadPeakTbl(); }
            if (Tool.Succeeded(ret)) { ret = LoadQurTable(); }
            if (Tool.Failed(ret))
                return ret;

            ret = GetPeakPickParam(out HakeiParam param, mzTran);

            List<MassPeakTable> mcPeakDataList = null;
            // Peaks are read back from the MC peak table for this transition, which PeakPickOne
            // filled just before calling this method.
            if (Tool.Succeeded(ret)) { ret = GetMCPeakData(out mcPeakDataList, mzTran); }

            MassChromatogramObject massChrom = null;
            if (Tool.Succeeded(ret))
            {
                HakeiNoiseData hakeiNoiseData = param.NoiseDataFileKind;
                switch (hakeiNoiseData)
                {
                    case HakeiNoiseData.Current:
                        {
                            // For Current, the transition's chromatogram is loaded from
                            // massRawData. Smoothing and baseline correction apply only when
                            // NoiseRefSmoothing is nonzero, and baseline correction also needs
                            // BaselineCorrect 1.
                            ret = LoadMCChromData(massRawData, mzTran, out massChrom);
                            if (Tool.Succeeded(ret) && param.NoiseRefSmoothing != 0) { ret = MassChromatoSmoothObject.Smooth(massChrom, param, _fileObj.GetMassType()); }

                            if (Tool.Succeeded(ret) && param.BaselineCorrect == 1 && param.NoiseRefSmoothing != 0) { CorrectBaselineForChromatogram(mcPeakDataList, massChrom, param.BaselineFollowingDegree); }
                            break;
                        }
                    case HakeiNoiseData.Order:
                        {
                            // For Order, E_UNEXPECTED is returned when NoiseDataFullPath is 0 and
                            // no data file name was given.
                            if (param.NoiseDataFullPath == 0 && !bUseDataFile)
                            {
                                return IoModuleResult.E_UNEXPECTED;
                            }

                            MassDataProcObject objPeakTableObj = null;
                            // The three storage objects are looked up from _fileObj by full type
                            // name and passed to the chromatogram loader; a missing object sets
                            // E_UNEXPECTED.
                            if (Tool.Succeeded(ret)) { objPeakTableObj = (MassDataProcObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject"); }
                            if (null == objPeakTableObj) { ret = IoModuleResult.E_UNEXPECTED; }

                            LSSDataLoadFormatObject objDataLoadFormat = null;
                            if (Tool.Succeeded(ret)) { objDataLoadFormat = (LSSDataLoadFormatObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject"); }
                            if (null == objDataLoadFormat) { ret = IoModuleResult.E_UNEXPECTED; }

                            MassDataLoadFormatObject massDataLoadFormat = null;
                            if (Tool.Succeeded(ret)) { massDataLoadFormat = (MassDataLoadFormatObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject"); }
                            if (Tool.Succeeded(ret) && null == massDataLoadFormat) { ret = IoModuleResult.E_UNEXPECTED; }

                            if (Tool.Succeeded(ret))
                            {
                                // A failure to build the chromatogram from the other file returns
                                // S_OK and leaves the stored peaks unchanged.
                                ret = MassCalcTool_GetNoiseCalcChromatogramFromDataFileForMC(out massChrom, param, dataFileName, objPeakTableObj, objDataLoadFormat, massDataLoadFormat, mzTran);
                                if (Tool.Failed(ret))
                                {
                                    return IoModuleResult.S_OK;
                                }
                            }
                        }
                        break;
                }
            }


            if (Tool.Succeeded(ret))
            {
                // For Order, CalcNoiseAllPeak receives null as the original peak list; for
                // Current, it receives the same list that is being updated. The chromatogram's own
                // start and end times bound the calculation.
                List<MassPeakTable> originalPeakList = mcPeakDataList;
                if (param.NoiseDataFileKind == HakeiNoiseData.Order)
                {
                    originalPeakList = null;
                }
                CalcNoiseAllPeak(massChrom, param, mcPeakDataList, originalPeakList, massChrom.StartRT, massChrom.EndRT);
            }

            if (Tool.Succeeded(ret))
            {
                bool bUseArea = false;
                // Only the EP, USP and JP methods can request heights from the extrapolated
                // baseline, through a nonzero UseHeightFromExtrapolatedBL.
                if ((param.CalcMethod == ENoiseMethod.eEP) ||
                    (param.CalcMethod == ENoiseMethod.eUSP) ||
                    (param.CalcMethod == ENoiseMethod.eJP))
                {
                    bUseArea = param.UseHeightFromExtrapolatedBL != 0;
                }

                // When noise came from another file, peak heights are recomputed from the current
                // data's chromatogram, prepared with the same smoothing and baseline rules as in
                // the Current case.
                if ((param.NoiseDataFileKind == HakeiNoiseData.Order) && bUseArea)
                {
                    MassChromatogramObject massChromT = null;
                    ret = LoadMCChromData(massRawData, mzTran, out massChromT);
                    if (Tool.Succeeded(ret) && param.NoiseRefSmoothing != 0) { ret = MassChromatoSmoothObject.Smooth(massChromT, param, _fileObj.GetMassType()); }

                    if (Tool.Succeeded(ret) && param.BaselineCorrect == 1 && param.NoiseRefSmoothing != 0) { CorrectBaselineForChromatogram(mcPeakDataList, massChromT, param.BaselineFollowingDegree); }

                    if (Tool.Succeeded(ret))
                    {
                        ReplaceHeightFromCurrentData(massChromT, param, ref mcPeakDataList, massChromT.StartRT, massChromT.EndRT);
                    }
                }
            }

            if (Tool.Succeeded(ret))
            {
                // The updated peaks are written back under the same transition with status 0.
                ret = _peakMCTableObject.SetPeakData(mcPeakDataList, mzTran.StartMass, mzTran.StartMassRaw, mzTran.EndMass, mzTran.EndMassRaw, mzTran.Segment, mzTran.Event, mzTran.Channel, 0, 0, 0);
            }
            return ret;

        }
    }
}
