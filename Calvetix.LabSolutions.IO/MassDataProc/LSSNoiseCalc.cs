using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Noise and drift calculation for chromatograms
    /// </summary>
    internal class LSSNoiseCalc
    {
        /// <summary>
        /// "ASTM 1/2 width calculation range"
        /// </summary>
        private const short LssBcASTMCalcRange = 30;

        /// <summary>
        /// "ASTM 1/2 width calculation min constant value"
        /// </summary>
        private const short LssBcASTMCalcMinConst = 6;

        /// <summary>
        /// "ASTM 1/2 width calculation Max constant value"
        /// </summary>
        private const short LssBcASTMCalcMaxConst = 60;

        /// <summary>
        /// "Chromatogram baseline width calculation range"
        /// </summary>
        private const short LssBCBandWidthHalf = 10;

        /// <summary>
        /// "Double type data comparison digit"
        /// </summary>
        private const short CompareMinDigit = 5;

        private const float NOISE_INTERVAL_INIT = 0;
        private const int NOISE_STARTTIME_INIT = 0;
        private const int NOISE_ENDTIME_INIT = 0;
        private const double NOISE_SD_INIT = -1;
        private const double DBL_MAX = Double.MaxValue;

        /// <summary>
        /// Calculation subject chromatogram
        /// </summary>
        private labSolStruct2DCHROM _chromatogramStruct;
        private MassChromatogramObject _massChromatogramObject;

        /// <summary>
        /// Use Mass chromatogram
        /// </summary>
        private bool _useMassChromato;

        /// <summary>
        /// Chromatogram delay time(minutes)
        /// </summary>
        private double _delayTime;

        /// <summary>
        /// Noise calculation start time(minutes)
        /// </summary>
        private double _noiseFrom;

        /// <summary>
        /// Noise calculation end time(minutes)
        /// </summary>
        private double _noiseTo;

        /// <summary>
        /// Drift calculation start time(minutes)
        /// </summary>
        private double _driftFrom;

        /// <summary>
        /// Drift calculation end time(minutes)
        /// </summary>
        private double _driftTo;

        /// <summary>
        /// (Result)STD method Drift
        /// </summary>
        private double _sTDDrift;

        /// <summary>
        /// (Result)LSM method Drift
        /// </summary>
        private double _lSMDrift;

        /// <summary>
        /// (Result)Noise
        /// </summary>
        private double _noiseResult;

        /// <summary>
        /// Peak width(minutes)
        /// </summary>
        private double _width;

        /// <summary>
        /// Peak P.Time (minutes)
        /// </summary>
        private double _peakRT;

        /// <summary>
        /// Number of measured points for ASTMPROC calculation
        /// </summary>
        private uint _n;

        /// <summary>
        /// Noise ASTMPROC Calculation employment numerator
        /// </summary>
        private double _aSTMPROCNoise;

        /// <summary>
        /// [out]Emprical formula signal
        /// </summary>
        public double _dEp7_Signal;

        /// <summary>
        /// [out]SN amount
        /// </summary>
        public double _dEp7_SNRatio;

        /// <summary>
        /// 1/2 width Height
        /// </summary>
        private float _hakeiWidth;


        /// <summary>
        /// Chromatogram after user setting range reading
        /// </summary>
        private double[] _chromDataArray;

        /// <summary>
        /// It corresponds to each response value time of the chromatogram.
        /// </summary>
        private double[] _time;

        /// <summary>
        /// LCMS classification
        /// 0:GC
        /// 1:LC-MS
        /// 2:GC-MS
        /// </summary>
        private ushort _modeLCMS;

        /// <summary>
        /// auto noise range start time(ms)
        /// </summary>
        private int _noiseStartTime;

        /// <summary>
        /// auto noise range end time(ms)
        /// </summary>
        private int _noiseEndTime;

        /// <summary>
        /// Chromatogram data range start time(ms)
        /// </summary>
        private int _start_ptime;

        /// <summary>
        /// Chromatogram data range end time(ms)
        /// </summary>
        private int _end_ptime;


        //------------------------- Property interface
        /// <summary>
        /// Noise test Execution flag
        /// </summary>
        public bool NoiseTest
        {
            get;
            set;
        }

        /// <summary>
        /// drift test execution flag
        /// </summary>
        public bool DriftTest
        {
            get;
            set;
        }

        /// <summary>
        /// Noise calculation method
        /// </summary>
        public ENoiseMethod Mode
        {
            get;
            set;

        }

        /// <summary>
        /// Whether to use the minimum noise value
        /// </summary>
        public bool UseMinNoise
        {
            internal get;
            set;
        }


        /// <summary>
        /// Minimum noise value
        /// </summary>
        public NoiseValue MinNoiseValue
        {
            internal get;
            set;

        }

        /// <summary>
        /// Automatic selection noise
        /// </summary>
        public bool NoiseAuto
        {
            get;
            set;
        }

        /// <summary>
        /// Automatic selection noise time range
        /// </summary>
        public float NoiseInterval
        {
            get;
            set;
        }

        /// <summary>
        /// Refer to noise calculation range start time
        /// </summary>
        internal double NoiseFrom
        {
            get { return _noiseFrom; }
        }

        /// <summary>
        /// Refer to noise calculation range end time
        /// </summary>
        internal double NoiseTo
        {
            get { return _noiseTo; }
        }

        /// <summary>
        /// Width at half height initial value
        /// </summary>
        public short WidthAtHalfHeightInit = 20;

        /// <summary>
        /// Width at half height minimum value
        /// </summary>
        public short WidthAtHalfHeightMin = 5;

        /// <summary>
        /// Width at half height maximum value
        /// </summary>
        public short WidthAtHalfHeightMax = 99;

        /// <summary>
        /// ASTM calculation period(sec)
        /// </summary>
        private uint _aSTMPeriod = 30;

        /// <summary>
        /// Multiple of the half width used for EP noise range
        /// </summary>
        public short _nHalfWidthMultiple = 20;

        /// <summary>
        /// Use height from the extrapolated baseline (1:use)
        /// </summary>
        public short _bUseHeightFromExtrapolatedBL = 1;

        /// <summary>
        /// Detected peak ranges (excluded from calculation)
        /// </summary>
        private List<PeakDetectedRange> _peakDetectedRangeArray = new List<PeakDetectedRange>();

        /// <summary>
        /// ASTM noise MS partial results
        /// </summary>
        private List<ASTMNoiseMS> _aSTMNoiseMSList = new List<ASTMNoiseMS>();

        /// <summary>
        /// auto noise value
        /// </summary>
        private double _noise = -1;


        /// <summary>
        ///Constructor
        /// </summary>
        public LSSNoiseCalc()
        {
            NoiseTest = true;
            DriftTest = true;
            Mode = ENoiseMethod.eASTM;

            NoiseAuto = false;
            NoiseInterval = 0;

            _chromatogramStruct = new labSolStruct2DCHROM();
            _chromatogramStruct.detectorID = 0;
            _chromatogramStruct.chromType = 0;
            _chromatogramStruct.procFlag = 0;
            _chromatogramStruct.mass = 0;
            _chromatogramStruct.range = 0;
            _chromatogramStruct.group = 0;
            _chromatogramStruct.wave = 0.0;
            _chromatogramStruct.interval = 0;
            _chromatogramStruct.totalPoints = 0;
            _chromatogramStruct.startPoint = 0;
            _chromatogramStruct.endPoint = 0;
            _chromatogramStruct.startRT = 0;
            _chromatogramStruct.endRT = 0;
            _chromatogramStruct.maxInt = 0.0;
            _chromatogramStruct.minInt = 0.0;
            _chromatogramStruct.factor = 0;
            _chromatogramStruct.reserve = 0;
            _chromatogramStruct.offset = 0;
            _chromatogramStruct.chromInt = IntPtr.Zero;
            _chromatogramStruct.bySaturate = IntPtr.Zero;

            _massChromatogramObject = new MassChromatogramObject();
            _massChromatogramObject.TotalPoints = 0;
        }

        /// <summary>
        /// Set chromatogram data.
        /// </summary>
        /// <param name="stMassChrom">Chromatogram data.</param>
        /// <returns>Standard State Code</returns>
        public IoModuleResult SetMassChromData(MassChromatogramObject stMassChrom)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            _useMassChromato = true;

            if (Tool.Succeeded(result))
            {
                result = InitCalcDataBuff();
            }

            if (Tool.Succeeded(result))
            {
                _massChromatogramObject = stMassChrom.Clone();

                double dtmp = _massChromatogramObject.StartRT;
                // StartRT and EndRT are in milliseconds. The end time becomes the default upper
                // limit of the noise range, while _noiseFrom keeps its current value.
                _delayTime = (dtmp / MassCalcConstVal.MinToMillSec);

                dtmp = _massChromatogramObject.EndRT;
                _noiseTo = dtmp / MassCalcConstVal.MinToMillSec;

                if (!CalcDataUnit())
                {
                    result = IoModuleResult.E_FAIL;
                }
            }
            return result;
        }

        /// <summary>
        /// Initialize the chromatogram data buffer.
        /// </summary>
        /// <returns>Standard State Code</returns>
        private IoModuleResult InitCalcDataBuff()
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (null != _chromDataArray)
            {
                _chromDataArray = null;
            }

            if (null != _time)
            {
                _time = null;
            }

            uint bufferSize = 0;
            if (!_useMassChromato)
            {
                bufferSize = _chromatogramStruct.totalPoints + 1;
            }
            else
            {
                bufferSize = _massChromatogramObject.TotalPoints + 1;
            }

            // Buffers get one slot more than TotalPoints, and with zero points they are left null.
            if (1 < bufferSize)
            {
                _chromDataArray = Enumerable.Repeat(0.0, (int)bufferSize).ToArray();
                if (null != _chromDataArray)
                {
                    _time = Enumerable.Repeat(0.0, (int)bufferSize).ToArray();
                    if (null == _time)
                    {
                        _chromDataArray = null;
                        result = IoModuleResult.E_OUTOFMEMORY;
                    }
                }
                else
                {
                    result = IoModuleResult.E_OUTOFMEMORY;
                }
            }
            return result;
        }

        /// <summary>
        /// Set peak range
        /// </summary>
        /// <param name="from">start time (minutes)</param>
        /// <param name="to">end time (minutes)</param>
        /// <returns></returns>
        public bool SetPeakDetectedRange(double from, double to)
        {
            PeakDetectedRange range = new PeakDetectedRange();
            // Ranges are stored as indices, so chromatogram data must be set before this call for
            // the conversion to use the right timing.
            range.from = TimeToIndex(from);
            range.to = TimeToIndex(to);
            _peakDetectedRangeArray.Add(range);
            return true;
        }

        /// <summary>
        /// Set EP calculation parameters
        /// </summary>
        /// <param name="height">height</param>
        /// <param name="width">width</param>
        /// <param name="rt">rt</param>
        public void SetEPCalcParams(double height, double width, double rt)
        {
            _width = width;
            _peakRT = rt;
        }

        /// <summary>
        /// Set the noise calculation time
        /// </summary>
        /// <param name="from">start time (minutes)</param>
        /// <param name="to">end time (minutes)</param>
        /// <returns>setting result</returns>
        public bool SetNoiseCalcTime(double from, double to)
        {
            bool result = false;
            if (CheckTime(from, to))
            {
                _noiseFrom = from;
                _noiseTo = to;
                result = true;
            }
            return result;

        }

        /// <summary>
        /// set ASTM
        /// </summary>
        /// <param name="period">ASTM calculation period[6-60(sec)]</param>
        /// <returns></returns>
        public bool SetASTMTimePeriod(uint period)
        {
            bool ret = true;
            // The period is in seconds and must be from 6 to 60 inclusive. An out-of-range value
            // leaves the current period unchanged.
            if (period < LSSNoiseCalc.LssBcASTMCalcMinConst || period > LSSNoiseCalc.LssBcASTMCalcMaxConst)
            {
                ret = false;
            }
            else
            {
                _aSTMPeriod = period;
            }
            return ret;
        }

        /// <summary>
        /// Time check
        /// </summary>
        /// <param name="from">start time</param>
        /// <param name="to">end time</param>
        /// <returns>result</returns>
        private bool CheckTime(double from, double to)
        {
            bool result = false;
            if (_chromDataArray != null &&
                 _chromDataArray.Length != 0 &&
              _useMassChromato)
            {
                // The range must be non-empty, must not start before 0 and must not end after the
                // chromatogram end time, compared to 5 digits.
                result = ((from < to) &&
                          (0 <= from) &&
                          !(-1 == MassCalcTool.Tool_CompareDouble(Msec2min(_massChromatogramObject.EndRT), to, CompareMinDigit))
                         );
            }
            return result;

        }

        /// <summary>
        /// Time to data index conversion
        /// </summary>
        /// <param name="tmin">time</param>
        /// <returns>index</returns>
        private uint TimeToIndex(double tmin)
        {
            uint retVal = 0;
            //Calculate start time
            if (_useMassChromato == false)
            {
                tmin = tmin - _delayTime;
                retVal = 0;
            }
            else if (_massChromatogramObject.IsUseMassChromData)
            {
                int ret = (int)(_massChromatogramObject.TotalPoints - 1);
                double retTimeMin = 0;

                // search for a rough time index value
                int highIndex = 0;
                // The first guess assumes evenly spaced points at MinInterval ms and rounds to the
                // nearest index. It is then clamped to the last point.
                highIndex = (int)((tmin * 60 * 1000) / _massChromatogramObject.MinInterval + 0.5);

                if (highIndex > (_massChromatogramObject.TotalPoints - 1))
                {
                    highIndex = (int)_massChromatogramObject.TotalPoints - 1;
                }

                double rt = 0;
                rt = _massChromatogramObject.RetTimeList[highIndex] / MassCalcConstVal.MinToMillSec;

                // If the time is at or after the guessed point, the guess is returned as is.
                // Otherwise a bisection between index 0 and the guess narrows the search to two
                // adjacent points, and the nearer one is chosen, with ties going to the higher
                // index.
                if (-1 != MassCalcTool.Tool_CompareDouble(tmin, rt, CompareMinDigit))
                {
                    retVal = (uint)highIndex;
                }
                else
                {
                    int lowIndex = 0;
                    int middleIndex = 0;
                    do
                    {
                        middleIndex = (lowIndex + highIndex) / 2;

                        rt = _massChromatogramObject.RetTimeList[middleIndex] / MassCalcConstVal.MinToMillSec;
                        if (-1 == MassCalcTool.Tool_CompareDouble(tmin, rt, CompareMinDigit))
                        {
                            highIndex = middleIndex;
                        }
                        else
                        {
                            if (0 == MassCalcTool.Tool_CompareDouble(tmin, rt, CompareMinDigit))
                            {//exactly compared
                                return (uint)middleIndex;
                            }
                            else
                            {
                                lowIndex = middleIndex;
                            }
                        }
                    } while (1 < Math.Abs(lowIndex - highIndex));


                    retTimeMin = _massChromatogramObject.RetTimeList[lowIndex] / MassCalcConstVal.MinToMillSec;
                    rt = _massChromatogramObject.RetTimeList[highIndex] / MassCalcConstVal.MinToMillSec;

                    if (-1 == MassCalcTool.Tool_CompareDouble(Math.Abs(tmin - retTimeMin), Math.Abs(tmin - rt), CompareMinDigit))
                    {
                        ret = lowIndex;
                    }
                    else
                    {
                        ret = highIndex;
                    }

                    retVal = (uint)ret;
                }
            }
            else if (0 < _massChromatogramObject.Interval)
            {
                tmin = tmin - _delayTime;
                double dmilsec = tmin * MassCalcConstVal.MinToMillSec;

                // Times up to one interval from the start map to index 0. Later times round to the
                // nearest multiple of the interval.
                if (1 != MassCalcTool.Tool_CompareDouble(dmilsec, _massChromatogramObject.Interval, CompareMinDigit))
                {
                    retVal = 0;
                }
                else
                {
                    retVal = (uint)((dmilsec / _massChromatogramObject.Interval) + 0.5);
                }
            }
            else
            {
                retVal = 0;
            }
            return retVal;
        }

        /// <summary>
        /// Index to time conversion
        /// </summary>
        /// <param name="index">Index of chromatogram</param>
        /// <returns>time(Minutes)</returns>
        private double IndexToTime(uint index)
        {
            return 0;
        }

        /// <summary>
        /// millisecond to minitus
        /// </summary>
        /// <param name="msec"></param>
        /// <returns></returns>
        private double Msec2min(double msec)
        {
            return ((double)msec / MassCalcConstVal.MinToMillSec);
        }


        /// <summary>
        /// Noise calculation execution
        /// </summary>
        /// <returns>Standard State Code</returns>
        public IoModuleResult Calculate()
        {
            IoModuleResult result = IoModuleResult.S_OK;
            IoModuleResult noiseResult = IoModuleResult.S_OK;
            IoModuleResult driftResult = IoModuleResult.S_OK;
            bool rslt = true;

            if (NoiseTest)
            {

                switch (Mode)
                {
                    case ENoiseMethod.eASTM:
                    case ENoiseMethod.eASTMPROC:
                        rslt = CalculateASTMNoise();
                        // For LC-MS, a zero ASTM noise triggers the segmented MS calculation. Its
                        // result is applied later, in GetNoiseResult.
                        if (rslt && (1 == _modeLCMS) && (_noiseResult == 0))
                        {
                            rslt = CalculateASTMNoiseMS();
                        }
                        if (!rslt)
                        {
                            noiseResult = IoModuleResult.E_FAIL;
                        }
                        break;

                    case ENoiseMethod.eRMS:
                        if (NoiseAuto)
                        {
                            noiseResult = GetMinNoiseRange(ref _noiseStartTime, ref _noiseEndTime, ref _noise);
                            break;
                        }


                        rslt = CalculateRMSNoise();
                        if (!rslt)
                        {
                            noiseResult = IoModuleResult.E_FAIL;
                        }
                        break;

                    case ENoiseMethod.eEP:
                    case ENoiseMethod.eUSP:
                    case ENoiseMethod.eJP:
                        if (1 == _bUseHeightFromExtrapolatedBL)
                        {
                            rslt = CalculateEPNoise2(_width, _peakRT, _nHalfWidthMultiple);
                        }
                        else
                        {
                            rslt = CalculateEPNoise(_width, _peakRT);
                        }

                        if (!rslt)
                        {
                            noiseResult = IoModuleResult.E_FAIL;
                        }
                        break;

                    case ENoiseMethod.eSLOPETEST:
                        rslt = CalculateSLOPETESTNoise(_hakeiWidth);
                        if (!rslt)
                        {
                            noiseResult = IoModuleResult.E_FAIL;
                        }
                        break;
                }
            }

            if (Tool.Failed(noiseResult))
            {
                result = noiseResult;
            }
            else if (Tool.Failed(driftResult))
            {
                result = driftResult;
            }
            else
            {
                result = noiseResult;
            }
            return result;
        }


        /// <summary>
        /// ASTM noise calculation
        /// </summary>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateASTMNoise()
        {
            bool result = true;
            double dTmp = 0;
            _noiseResult = 0;

            // Non-existence of data points has been detected and an error termination occurred from this section.
            if (IsEmpty())
            {
                return false;
            }

            double start_d = _noiseFrom;
            // _aSTMPeriod is in seconds and is converted to minutes here. For example, 30 s gives
            // 0.5 min per period.
            double end_d = _noiseFrom + _aSTMPeriod / MassCalcConstVal.MinToSecond;
            double d_noise = 0;
            uint time_cnt = 0;

            // Fixed-length periods are processed while their end does not pass _noiseTo. A
            // trailing piece shorter than one period is ignored.
            while (1 != MassCalcTool.Tool_CompareDouble(end_d, _noiseTo, CompareMinDigit))
            {
                double max_d = 0;
                double min_d = 0;
                bool ret = true;
                // Only the period ending exactly at _noiseTo includes its last point. Earlier
                // periods drop their end index so neighbouring periods do not overlap.
                if (MassCalcTool.Tool_CompareDouble(end_d, _noiseTo, CompareMinDigit) == 0)
                {
                    ret = CalculateMaxMin(true, start_d, end_d, ref max_d, ref min_d);
                }
                else
                {
                    ret = CalculateMaxMin(false, start_d, end_d, ref max_d, ref min_d);
                }

                if (!ret)
                {
                    return false;
                }
                d_noise = d_noise + ((double)max_d - (double)min_d);
                start_d = end_d;
                end_d = start_d + _aSTMPeriod / MassCalcConstVal.MinToSecond;
                time_cnt++;
            }
            switch (Mode)
            {
                case ENoiseMethod.eASTM:
                    if (0 < time_cnt)
                    {
                        dTmp = d_noise / time_cnt;
                    }
                    else
                    {
                        dTmp = 0;
                    }
                    _noiseResult = dTmp;
                    break;

                case ENoiseMethod.eASTMPROC:
                    // ASTMPROC accumulates period counts and range sums across calls, so the
                    // result is an average over every period seen so far.
                    _n += time_cnt;
                    _aSTMPROCNoise += d_noise;
                    if (0 < _n)
                    {
                        _noiseResult = _aSTMPROCNoise / _n;
                    }
                    break;
            }

            if (UseMinNoise)
            {
                _noiseResult = Math.Max(_noiseResult, MinNoiseValue.ASTM());
            }
            return result;
        }

        /// <summary>
        /// Calculate ASTM noise MS
        /// </summary>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateASTMNoiseMS()
        {
            bool result = false;

            _noiseResult = 0;

            if (!IsEmpty())
            {
                double period = _aSTMPeriod / MassCalcConstVal.MinToSecond;

                double start_d  = _noiseFrom;
                double end_d = _noiseTo;

                // When the range is longer than one period, the first segment covers one period.
                // Otherwise the whole range forms a single segment.
                if (1 == MassCalcTool.Tool_CompareDouble(_noiseTo - _noiseFrom, period, CompareMinDigit))
                {
                    end_d = _noiseFrom + period;
                }

                while (1 != MassCalcTool.Tool_CompareDouble(end_d, _noiseTo, CompareMinDigit))
                {
                    ASTMNoiseMS calcResult = new ASTMNoiseMS();
                    calcResult.from = start_d;
                    calcResult.to = end_d;

                    double max_d = 0;
                    double min_d = 0;

                    // This is an exact double comparison. It is true only for a segment whose end
                    // was set directly from _noiseTo.
                    if (!CalculateMaxMin((end_d == _noiseTo), start_d, end_d, ref max_d, ref min_d))
                    {
                        return false;
                    }

                    calcResult.value = (double)max_d - (double)min_d;

                    _aSTMNoiseMSList.Add(calcResult);

                    if (0 == MassCalcTool.Tool_CompareDouble(end_d, _noiseTo, CompareMinDigit))
                    {
                        break;
                    }
                    start_d = end_d;
                    end_d = start_d + period;

                    // The last segment is clipped to _noiseTo, so unlike the plain ASTM loop, a
                    // shorter final piece is still measured.
                    if (-1 == MassCalcTool.Tool_CompareDouble(_noiseTo, end_d, CompareMinDigit))
                    {
                        end_d = _noiseTo;
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// RMS noise calculation
        /// </summary>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateRMSNoise()
        {
            bool result = true;
            _noiseResult = 0;

            // Checking the presence or absence of data points
            if (IsEmpty())
            {
                result = false;
            }

            // Check the presence or absence of chromatographic data arrays
            if (result && (_chromDataArray == null))
            {
                result = false;
            }

            if (result)
            {
                uint from = TimeToIndex(_noiseFrom);
                uint to = TimeToIndex(_noiseTo);
                int loop_index = 0;
                double sumSignal = 0;
                double avgSignal = 0.0;
                double amntBase = 0;

                if (to <= from)
                {
                    result = false;
                }

                if (result)
                {
                    sumSignal = 0;
                    uint[] useList = null;
                    uint validPointCount = 0;

                    uint retcnt = 0;
                    if (_useMassChromato)
                    {
                        retcnt = _massChromatogramObject.TotalPoints;
                    }

                    if (0 < retcnt)
                    {
                        //keep int type
                        useList = Enumerable.Repeat<uint>(0, (int)(retcnt)).ToArray();
                        if (null == useList)
                        {
                            result = false;
                        }
                    }

                    if (result)
                    {
                        uint peak_cnt = (uint)_peakDetectedRangeArray.Count();

                        // Detected peak ranges are marked in useList and then left out of both the
                        // mean and the deviation.
                        for (int i = 0; i < peak_cnt; ++i)
                        {
                            PeakDetectedRange range = new PeakDetectedRange();
                            range.from = _peakDetectedRangeArray[i].from;
                            range.to = _peakDetectedRangeArray[i].to;

                            for (loop_index = (int)range.from; loop_index <= range.to && loop_index < retcnt; ++loop_index)
                            {
                                useList[loop_index] = 1;
                            }
                        }

                        for (loop_index = (int)from; loop_index <= to && loop_index < retcnt; ++loop_index)
                        {
                            if (null != useList && 1 != useList[loop_index])
                            {
                                sumSignal += _chromDataArray[loop_index];
                                validPointCount++;
                            }
                        }

                        if (0 < validPointCount)
                        {
                            avgSignal = sumSignal / validPointCount;
                        }

                        sumSignal = 0;
                        for (loop_index = (int)from; loop_index <= to && loop_index < retcnt; ++loop_index)
                        {
                            if (null != useList && 1 != useList[loop_index])
                            {
                                amntBase = _chromDataArray[loop_index] - avgSignal;
                                sumSignal += amntBase * amntBase;
                            }
                        }

                        if (null != useList)
                        {
                            useList = null;
                        }

                        double rmsBase = 0;
                        // The standard deviation uses n−1. With 0 or 1 valid points, the unsigned
                        // subtraction does not give a positive count, so the noise stays 0.
                        if (0 < validPointCount - 1)
                        {
                            rmsBase = Math.Sqrt(sumSignal / (validPointCount - 1));
                        }

                        _noiseResult = rmsBase;

                        if (UseMinNoise)
                        {
                            _noiseResult = Math.Max(_noiseResult, MinNoiseValue.rms());
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// EP noise 1 calculation
        /// </summary>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateEPNoise(double peakWidth, double peakRT)
        {
            double dtmp = 0;
            _noiseResult = 0;

            bool ret = CalculateEP_Sub(peakWidth, peakRT, _nHalfWidthMultiple, ref dtmp);

            if (ret)
            {
                // EP noise is half the peak-to-peak deviation from the baseline fit.
                _noiseResult = dtmp / 2;
                if (UseMinNoise)
                {
                    _noiseResult = Math.Max(_noiseResult, MinNoiseValue.EP());
                }
            }

            return ret;
        }


        /// <summary>
        /// EP noise 2 calculation
        /// </summary>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateEPNoise2(double peakWidth, double peakRT, short halfWidthMultiple)
        {
            // Non-existence of data points has been detected and an error termination occurred from this section.
            if (IsEmpty())
            {
                return false;
            }

            double ChromStartRT = 0;
            double ChromEndRT = 0;

            if (false == _useMassChromato)
            {
                ChromStartRT = _massChromatogramObject.StartRT / MassCalcConstVal.MinToMillSec;
                ChromEndRT = _massChromatogramObject.EndRT / MassCalcConstVal.MinToMillSec;
            }
            else
            {
                ChromStartRT = _massChromatogramObject.StartRT / MassCalcConstVal.MinToMillSec;
                ChromEndRT = _massChromatogramObject.EndRT / MassCalcConstVal.MinToMillSec;
            }

            // The noise window is halfWidthMultiple peak widths wide and centred on the peak. It
            // must start strictly after the chromatogram start and must not end after the
            // chromatogram end. For example, width 0.1, multiple 20 and RT 5 give a window from
            // 4.0 to 6.0 min.
            double peakStatrtRT = peakRT - peakWidth * halfWidthMultiple / 2;
            if (1 != MassCalcTool.Tool_CompareDouble(peakStatrtRT, ChromStartRT, CompareMinDigit))
            {
                return false;
            }

            double peakEndRT = peakRT + peakWidth * halfWidthMultiple / 2;
            if (1 == MassCalcTool.Tool_CompareDouble(peakEndRT, ChromEndRT, CompareMinDigit))
            {
                return false;
            }

            double a = 0;
            double b = 0;
            double max = 0;
            double min = 0;

            if (!CalculateMaxMin2(true, peakStatrtRT, peakEndRT, ref a, ref b, ref max, ref min))
            {
                return false;
            }

            _noiseResult = (max - min) / 2;

            if (UseMinNoise)
            {
                _noiseResult = Math.Max(_noiseResult, MinNoiseValue.EP());
            }

            /* Emprical formula 7 Calculation of signal */

            uint index_pk = TimeToIndex(peakRT);
            double peak = _chromDataArray[index_pk];
            uint max_index = index_pk;

            // The signal is the highest of the three points around the peak index. The neighbours
            // at index−1 and index+1 are read without bounds checks, so the peak must not sit on
            // the first or last point.
            if (_chromDataArray[(int)index_pk - 1] > peak)
            {
                peak = _chromDataArray[(int)index_pk - 1];
                max_index = index_pk - 1;
            }

            if (_chromDataArray[(int)index_pk + 1] > peak)
            {
                peak = _chromDataArray[(int)index_pk + 1];
                max_index = index_pk + 1;
            }

            // The baseline is the regression line at the apex time, shifted up to the midpoint of
            // the residual band.
            double baseline = _time[(int)max_index] * a + b + (max + min) / 2;
            _dEp7_Signal = peak - baseline;

            // The S/N ratio is updated only when the noise is nonzero. Otherwise it keeps its
            // previous value.
            if (_noiseResult != 0)
            {
                _dEp7_SNRatio = _dEp7_Signal / _noiseResult;
            }

            return true;
        }
        

        /// <summary>
        /// EP calculation 1 subroutine
        /// </summary>
        /// <param name="peakWidth">peak width</param>
        /// <param name="peakRT">peakRT</param>
        /// <param name="bandWidth">band width</param>
        /// <param name="ePNoise">EP noise value</param>
        /// <returns>succeeded -> true failed -> false</returns>
        private bool CalculateEP_Sub(double peakWidth, double peakRT, int bandWidth, ref double ePNoise)
        {
            bool result = true;
            double from = 0;
            double to = 0;

            if (IsEmpty())
            {
                result = false;
            }

            if (result)
            {
                double massStartRT = 0;
                double massEndRT = 0;

                if (_useMassChromato)
                {
                    massStartRT = _massChromatogramObject.StartRT / MassCalcConstVal.MinToMillSec;
                    massEndRT = _massChromatogramObject.EndRT / MassCalcConstVal.MinToMillSec;
                }

                from = peakRT - peakWidth * bandWidth / 2;
                if (1 != MassCalcTool.Tool_CompareDouble(from, massStartRT, CompareMinDigit))
                {
                    result = false;
                }

                to = peakRT + peakWidth * bandWidth / 2;
                if (1 == MassCalcTool.Tool_CompareDouble(to, massEndRT, CompareMinDigit))
                {
                    result = false;
                }

                if (result)
                {
                    double max = 0;
                    double min = 0;
                    if (!CalculateMaxMin(true, from, to, ref max, ref min))
                    {
                        return false;
                    }
                    ePNoise = max - min;
                }
            }
            return result;
        }

        /// <summary>
        /// SLOPETEST calculation
        /// </summary>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateSLOPETESTNoise(float width)
        {
            bool result = true;

            float d1 = 0;
            if ( 0 < _chromatogramStruct.interval )
            {
                double fromc = _noiseFrom  / ( _chromatogramStruct.interval / MassCalcConstVal.MinToMillSec );
                double toc = _noiseTo      / ( _chromatogramStruct.interval / MassCalcConstVal.MinToMillSec );
            }

            int nRslt = -99999;
            _noiseResult = d1;

            // :Check for a measurement failure and an error termination occurred from this section
            if (Tool.Failed((IoModuleResult)nRslt))
            {
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Drift calculation
        /// </summary>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateDrift()
        {
            bool result = true;
            double xmp = 0;
            double ymp = 0;
            double dTmp = 0;
            double ytmp = 0;

            // Non-existence of data points has been detected
            if (IsEmpty())
            {
                result = false;
            }
            else
            {
                // Check the presence or absence of chromatographic data arrays
                if (_chromDataArray == null)
                {
                    return false;
                }

                // Convert drift time range to data index
                uint from = TimeToIndex(_driftFrom);
                uint to = TimeToIndex(_driftTo);

                if (to <= from)
                {
                    _sTDDrift = 0;
                    _lSMDrift = 0;
                    return false;
                }

                // Drift calculation
                xmp = IndexToTime(to) - IndexToTime(from);

                // Output values in STD method
                ymp = _chromDataArray[to] - _chromDataArray[from];
                if (0 < xmp)
                {
                    _sTDDrift = (ymp / xmp) * MassCalcConstVal.MinToSecond;
                }

                // Output values in LSM method
                CalculateFactor(from, to, ref dTmp, ref ytmp);

                ymp = dTmp * (_time[(int)to] - _time[(int)from]);
                if (0 < xmp)
                {
                    _lSMDrift = (ymp / xmp) * MassCalcConstVal.MinToSecond;
                }
            }
            return result;
        }

        /// <summary>
        /// Max Min calculation 
        /// </summary>
        /// <param name="full">calculat range's end is Endts[min] - 1</param>
        /// <param name="from">time range start time</param>
        /// <param name="to">time range end time</param>
        /// <param name="maxRef">return value Max in chromatogram in time range</param>
        /// <param name="minRef">return value Min in chromatogram in time range</param>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateMaxMin(bool full, double from, double to, ref double maxRef, ref double minRef)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            uint index_from = TimeToIndex(from);
            uint index_to = 0;

            if (full)
            {
                index_to = TimeToIndex(to);
            }
            else
            {
                // When full is false, the last index is dropped so that adjacent ASTM segments do
                // not share their boundary point. The guard stops the unsigned index from wrapping
                // below zero.
                if (0 < TimeToIndex(to))
                {
                    index_to = TimeToIndex(to) - 1;
                }
                else
                {
                    index_to = 0;
                }

            }

            double a = 0;
            double b = 0;
            double max_d = 0.0;
            double min_d = 0.0;
            double amnt = 0.0;

            // Check for chromatographic data existence
            if (_chromDataArray == null)
            {
                result = IoModuleResult.E_FAIL;
                return false;
            }

            // Factor calculation
            if (Tool.Succeeded(result))
            {
                if (!CalculateFactor(index_from, index_to, ref a, ref b))
                {
                    result = IoModuleResult.E_FAIL;
                    return false;
                }
            }

            // Calculation of the max and minimum values
            if (Tool.Succeeded(result))
            {

                //keep int type
                uint[] useList = null;
                uint retcnt = 0;
                if (_useMassChromato)
                {
                    retcnt = _massChromatogramObject.TotalPoints;
                }
                uint peak_cnt = (uint)_peakDetectedRangeArray.Count();

                if (retcnt > 0 && peak_cnt > 0)
                {
                    useList = Enumerable.Repeat<uint>(0, (int)retcnt).ToArray();
                    if (null == useList)
                    {
                        result = IoModuleResult.E_OUTOFMEMORY;
                        return false;
                    }
                }

                for (int i = 0; i < peak_cnt; ++i)
                {
                    PeakDetectedRange range = new PeakDetectedRange();
                    range.from = _peakDetectedRangeArray[i].from;
                    range.to = _peakDetectedRangeArray[i].to;

                    for (int j = (int)range.from; j <= range.to && j < retcnt; ++j)
                    {
                        useList[j] = 1;
                    }
                }

                // Residuals are measured from the regression line. Starting max and min at zero
                // means a segment lying entirely on one side of the line still gets a zero bound
                // on the other side.
                max_d = 0.0;
                min_d = 0.0;
                for (uint i = index_from; i <= index_to && i < retcnt; ++i)
                {
                    // An index set to 1 lies inside a detected peak and is skipped.
                    if ((null == useList) || 0 >= useList[i])
                    {
                        double dTmp1 = _chromDataArray[i];
                        amnt = a * _time[i] + b;
                        double diff = dTmp1 - amnt;
                        if (diff > max_d)
                        {
                            max_d = diff;
                        }
                        if (diff < min_d)
                        {
                            min_d = diff;
                        }
                    }
                }
                if (null != useList)
                {
                    useList = null;
                }

                maxRef = max_d;
                minRef = min_d;
            }
            return true;
        }

        /// <summary>
        /// Factor calculation
        /// </summary>
        /// <param name="from">index range start time</param>
        /// <param name="to">index range end time</param>
        /// <param name="f1">return value factor1</param>
        /// <param name="f2">return value factor2</param>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateFactor(uint from, uint to, ref double f1, ref double f2)
        {
            bool result = true;

            if (_chromDataArray == null)
            {
                return false;
            }

            // Scan the actual measurement points and the start and end time
            if (to <= from)
            {
                f1 = 0.0;
                f2 = 0.0;
                return false;
            }

            //keep int type
            uint[] useList = null;
            uint retcnt = 0;
            if (!_useMassChromato)
            {
                retcnt = _massChromatogramObject.TotalPoints;
            }
            else
            {
                retcnt = _massChromatogramObject.TotalPoints;
            }
            uint peak_cnt = (uint)_peakDetectedRangeArray.Count();

            if (retcnt > 0 && peak_cnt > 0)
            {
                useList = Enumerable.Repeat<uint>(0, (int)retcnt).ToArray();
                if (null == useList)
                {
                    result = false;
                }
            }

            for (int i = 0; i < peak_cnt; ++i)
            {
                PeakDetectedRange range = new PeakDetectedRange();
                range.from = _peakDetectedRangeArray[i].from;
                range.to = _peakDetectedRangeArray[i].to;

                for (int j = (int)range.from; j <= range.to && j < retcnt; ++j)
                {
                    useList[j] = 1;
                }
            }

            // Factor calculation
            double dTmp2 = 0.0;
            double dTmp1 = 0.0;
            double dCnt = 0.0;
            double xx = 0.0;
            double x1 = 0.0;
            double x2 = 0.0;
            double y1 = 0.0;

            // The range is inclusive of `to` and is also capped at TotalPoints, so the extra
            // trailing buffer slot is never read.
            for (uint i = from; i <= to && i < retcnt; ++i)
            {
                if ((null == useList) || 0 >= useList[i])
                {
                    dTmp2 = _time[i];
                    dTmp1 = _chromDataArray[i];
                    x1 = x1 + dTmp2;
                    y1 = y1 + dTmp1;
                    x2 = x2 + (dTmp2 * dTmp2);
                    xx = xx + (dTmp2 * dTmp1);
                    dCnt = dCnt + 1;
                }
            }

            if (null != useList)
            {
                useList = null;
            }

            // These are the closed-form least-squares slope (f1) and intercept (f2) over the
            // unexcluded points. When the x values do not vary, both fall back to 0, leaving a
            // flat line at zero.
            if (((dCnt * x2) - (x1 * x1)) != 0)
            {
                f1 = ((dCnt * xx) - (x1 * y1)) / ((dCnt * x2) - (x1 * x1));
            }
            else
            {
                f1 = 0;
            }

            if (((dCnt * x2) - (x1 * x1)) != 0)
            {
                f2 = ((x2 * y1) - (xx * x1)) / ((dCnt * x2) - (x1 * x1));
            }
            else
            {
                f2 = 0;
            }
            return result;
        }

        /// <summary>
        /// Check for data point presence or absence
        /// </summary>
        /// <returns>true : non-existent / false : exists</returns>
        private bool IsEmpty()
        {
            bool ret = true;
            if (_useMassChromato && 0 < _massChromatogramObject.TotalPoints)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// calculation process
        /// </summary>
        /// <returns>true : successed / false : failed</returns>
        private bool CalcDataUnit()
        {
            bool ret = true;
            int count = 0;

            // Nothing to do without data points
            if (IsEmpty())
            {
                return true;
            }

            if (Tool.Succeeded(InitCalcDataBuff()))
            {
                //chrom array
                if (_chromDataArray != null && _useMassChromato)
                {
                    if (_massChromatogramObject.IsUseMassChromData)
                    {
                        for (count = 0; (count < _massChromatogramObject.TotalPoints); count++)
                        {
                            double dmilltm = _massChromatogramObject.RetTimeList[count];
                            _chromDataArray[count] = _massChromatogramObject.ChromIntList[count];
                            // With mass data, x values are retention times in minutes. In the
                            // interval-only case, x values are point numbers, which changes the
                            // units of the fitted slope.
                            _time[count] = Msec2min(dmilltm);
                        }
                    }
                    else if (!_massChromatogramObject.IsUseMassChromData && 0 < _massChromatogramObject.Interval)
                    {
                        for (count = 0; (count < _massChromatogramObject.TotalPoints); count++)
                        {
                            _chromDataArray[count] = _massChromatogramObject.ChromIntList[count];
                            _time[count] = count;
                        }
                    }
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Get the noise calculation result
        /// </summary>
        /// <returns>result</returns>
        public double GetNoiseResult()
        {
            // MS segment results take precedence. Once the list is filled, each call recomputes
            // the result from it, and in ASTMPROC mode each call also adds to the running totals
            // again.
            if (0 < _aSTMNoiseMSList.Count())
            {
                CalcResultASTMNoiseMS();
            }

            return _noiseResult;
        }

        /// <summary>
        /// Calculate ASTMNoiseMS result
        /// </summary>
        /// <returns></returns>
        private IoModuleResult CalcResultASTMNoiseMS()
        {
            uint size = (uint)_aSTMNoiseMSList.Count();
            IoModuleResult result = IoModuleResult.S_OK;
            double d_noise = 0;
            _noiseResult = 0;

            double period = _aSTMPeriod / MassCalcConstVal.MinToSecond;
            double tmp_from = _aSTMNoiseMSList[0].from;
            double tmp_to = tmp_from + period;
            List<double> resutoList = new List<double>();

            // The collected segments are regrouped into period-long buckets starting at the first
            // segment's start time. The noises of segments starting within [tmp_from, tmp_to) are
            // averaged, and buckets with no segments are left out.
            while (1 != MassCalcTool.Tool_CompareDouble(tmp_from, _noiseTo, CompareMinDigit))
            {
                double tmpResult = 0;
                uint checkCount = 0;

                for (int idx = 0; idx < size; ++idx)
                {
                    ASTMNoiseMS tmp = new ASTMNoiseMS();
                    tmp.from = _aSTMNoiseMSList[idx].from;
                    tmp.to = _aSTMNoiseMSList[idx].to;
                    if (1 != MassCalcTool.Tool_CompareDouble(tmp_from, tmp.from, CompareMinDigit) && -1 == MassCalcTool.Tool_CompareDouble(tmp.from, tmp_to, CompareMinDigit))
                    {
                        tmpResult += _aSTMNoiseMSList[idx].value;
                        checkCount++;
                    }
                }

                if (0 < checkCount)
                {
                    resutoList.Add(tmpResult / checkCount);
                }

                tmp_from = tmp_to;
                tmp_to = tmp_to + period;
            }

            uint usize = (uint)resutoList.Count();

            double tmp_sum = 0;
            for (int idx = 0; idx < usize; ++idx)
            {
                tmp_sum += resutoList[idx];
            }

            switch (Mode)
            {
                case ENoiseMethod.eASTM:
                    if (0 < usize)
                    {
                        d_noise = tmp_sum / usize;
                    }
                    else
                    {
                        d_noise = 0;
                    }
                    _noiseResult = d_noise;
                    break;

                case ENoiseMethod.eASTMPROC:
                    // ASTMPROC keeps running totals across calls, so repeated Calculate calls
                    // accumulate buckets instead of replacing them.
                    _n += usize;
                    _aSTMPROCNoise += tmp_sum;
                    if (0 < _n)
                    {
                        _noiseResult = _aSTMPROCNoise / _n;
                    }
                    break;
            }

            if (UseMinNoise)
            {
                _noiseResult = Math.Max(_noiseResult, MinNoiseValue.ASTM());
            }
            return result;
        }

        /// <summary>
        /// First order linear regression calculation: y = Ax + B
        /// </summary>
        /// <param name="xlist">x value array</param>
        /// <param name="ylist">y value array</param>
        /// <param name="uselist">used array</param>
        /// <param name="n">measurement count</param>
        /// <param name="dA">result A</param>
        /// <param name="dB">result B</param>
        /// <returns>success : true / failure : false</returns>
        private bool CalcLeastSquaresMethod(double[] xlist, double[] ylist, uint[] uselist, int n, ref double dA, ref double dB)
        {
            dA = 0.0;
            dB = 0.0;

            // n counts array entries, not used points. Any shortage of used points is caught by
            // the zero-denominator check below.
            if (n < 2)
            {
                return false;
            }

            double dsz = 0;
            double dsx = 0;
            double dsy = 0;
            double dsxx = 0;
            double dsxy = 0;
            for (int i = 0; i < n; ++i)
            {
                if (uselist == null || uselist[i] != 0)
                {
                    double dtmtm = xlist[i];
                    double dmv = ylist[i];

                    dsx = dsx + dtmtm;
                    dsy = dsy + dmv;
                    dsxx = dsxx + (dtmtm * dtmtm);
                    dsxy = dsxy + (dtmtm * dmv);
                    dsz = dsz + 1;
                }
            }

            // Zero means every used x is identical, or fewer than two points were used, so no line
            // can be fitted.
            if ((dsz * dsxx) - (dsx * dsx) != 0)
            {
                dA = ((dsz * dsxy) - (dsx * dsy)) / ((dsz * dsxx) - (dsx * dsx));
                dB = ((dsxx * dsy) - (dsxy * dsx)) / ((dsz * dsxx) - (dsx * dsx));
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// First order linear regression max min calculation: y = Ax + B
        /// </summary>
        /// <param name="xlist"> x value array </param>
        /// <param name="ylist"> y value array </param>
        /// <param name="uselist"> used array (non-zero: used)</param>
        /// <param name="n"> Number of measurements </param>
        /// <param name="dA"> Return value A </param>
        /// <param name="dB"> Return value B </param>
        /// <param name="dMax"> return value Max </param>
        /// <param name="dMin"> return value Min </param>
        /// <returns> succeeded -> true failed -> false </returns>
        private bool CalcLeastSquaresMethodMaxMin(double[] xlist, double[] ylist, uint[] uselist, int n, ref double dA, ref double dB, ref double dMax, ref double dMin)
        {
            if (!CalcLeastSquaresMethod(xlist, ylist, uselist, n, ref dA, ref dB))
            {
                return false;
            }

            // Max and min start at zero, so dMax is never negative and dMin is never positive,
            // even if every residual has the same sign.
            dMax = 0;
            dMin = 0;
            for (int i = 0; i < n; ++i)
            {
                if (uselist == null || uselist[i] != 0)
                {
                    double dwk = dA * xlist[i] + dB;     //regression line value
                    double dtmp = ylist[i] - dwk;
                    dMax = Math.Max(dMax, dtmp);
                    dMin = Math.Min(dMin, dtmp);
                }
            }

            return true;
        }

        /// <summary>
        /// Max Min calculation against the regression line of the time range
        /// </summary>
        /// <param name="bFull">calculate up to the end index (false: end index - 1)</param>
        /// <param name="dFrom">time range start time</param>
        /// <param name="dTo">time range end time</param>
        /// <param name="dA">return value A</param>
        /// <param name="dB">return value B</param>
        /// <param name="pdMax">return value Max</param>
        /// <param name="pdMin">return value Min</param>
        /// <returns>success : true / failure : false</returns>
        private bool CalculateMaxMin2(bool bFull, double dFrom, double dTo, ref double dA, ref double dB, ref double pdMax, ref double pdMin)
        {
            if (_chromDataArray == null)
            {
                return false;
            }

            uint[] useList = null;
            uint index_from = TimeToIndex(dFrom);

            if (TimeToIndex(dTo) <= 0)
            {
                return false;
            }

            uint index_to = 0;
            if (bFull)
            {
                index_to = TimeToIndex(dTo);
            }
            else
            {
                index_to = TimeToIndex(dTo) - 1;
            }

            uint retcnt = _massChromatogramObject.TotalPoints;
            useList = Enumerable.Repeat<uint>(0, (int)retcnt).ToArray();
            if (null == useList)
            {
                return false;
            }

            // Mark the calculation range as used
            for (uint i = index_from; i <= index_to && i < retcnt; ++i)
            {
                useList[i] = 1;
            }

            // Exclude the detected peak ranges
            for (int i = 0; i < _peakDetectedRangeArray.Count; ++i)
            {
                PeakDetectedRange range = new PeakDetectedRange();
                range.from = _peakDetectedRangeArray[i].from;
                range.to = _peakDetectedRangeArray[i].to;

                for (uint j = range.from; j <= range.to && j < retcnt; ++j)
                {
                    useList[j] = 0;
                }
            }

            // Both halves of the range must contain used points
            uint index_middle = (index_from + index_to) / 2;
            bool found = false;
            for (uint i = index_from; i < index_middle; ++i)
            {
                if (1 == useList[i])
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                return false;
            }

            found = false;
            for (uint i = index_middle; i <= index_to; ++i)
            {
                if (1 == useList[i])
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                return false;
            }

            double max = 0;
            double min = 0;
            // The whole array is passed, and only indices flagged in useList contribute, so points
            // outside the range never enter the fit.
            bool ret = CalcLeastSquaresMethodMaxMin(_time, _chromDataArray, useList, (int)retcnt, ref dA, ref dB, ref max, ref min);

            if (ret)
            {
                pdMax = max;
                pdMin = min;
            }
            return ret;
        }

        /// <summary>
        /// Obtaining the minimum noisy region
        /// </summary>
        /// <param name="noiseStart">auto noise start time</param>
        /// <param name="noiseEnd">auto noise end time</param>
        /// <param name="noise">noise value</param>
        private IoModuleResult GetMinNoiseRange(ref int noiseStart, ref int noiseEnd, ref double noise)
        {
            // calculation noise
            double noiseValue = DBL_MAX;

            long start_ptime = _start_ptime;
            long end_ptime = _end_ptime;

            uint interval = 0;

            // Determine the acquisition interval
            if (0 != _massChromatogramObject.Interval)
                interval = _massChromatogramObject.Interval;
            else
                interval = _massChromatogramObject.MinInterval;

            // Unable to calculate the acquisition cycle
            if (0 == interval)
            {
                return IoModuleResult.E_FAIL;
            }

            uint n = 0;
            // A chromatogram whose minimum and maximum intensity are both zero is treated as
            // having no signal, and the search fails.
            if (0 == _massChromatogramObject.MinInt && 0 == _massChromatogramObject.MaxInt)
            {
                return IoModuleResult.E_FAIL;
            }

            // Start time of the measurement
            if (start_ptime < _massChromatogramObject.StartRT)
            {
                start_ptime = _massChromatogramObject.StartRT;
            }
            else if ((start_ptime - _massChromatogramObject.StartRT) % interval != 0)
            {
                n = (uint)(((double)(start_ptime - _massChromatogramObject.StartRT) / interval) + 0.5);
                if (0 < n)
                {
                    start_ptime = _massChromatogramObject.StartRT + interval * n;
                }
            }

            // End time of the measurement
            if (_massChromatogramObject.EndRT < end_ptime)
            {
                end_ptime = _massChromatogramObject.EndRT;
            }

            else if ((end_ptime - _massChromatogramObject.StartRT) % interval != 0)
            {
                n = (uint)((double)(end_ptime - _massChromatogramObject.StartRT) / interval + 0.5);
                if (0 < n)
                {
                    end_ptime = _massChromatogramObject.StartRT + interval * n;
                }
            }

            // Sampling width
            long step = ((long)(NoiseInterval * (float)MassCalcConstVal.MinToMillSec + 0.5f));

            // Verify sampling width
            if (step > _end_ptime - _start_ptime)
            {
                step = _end_ptime - _start_ptime;
                end_ptime = start_ptime + step;
            }

            // Deriving the RMS value
            long cal_start_ptime = start_ptime;
            long cal_end_ptime = end_ptime;
            long time_from = start_ptime;
            long time_to = end_ptime;

            // A window whose end would pass end_ptime is not evaluated, so the last tried window
            // ends at or before end_ptime.
            while (time_from < end_ptime)
            {
                time_to = time_from + step;
                if (time_to > end_ptime)
                {
                    break;
                }

                // SetNoiseCalcTime rejects windows that do not lie inside the loaded chromatogram,
                // and that rejection ends the search instead of skipping the window.
                if (!SetNoiseCalcTime(time_from / (float)MassCalcConstVal.MinToMillSec, time_to / (float)MassCalcConstVal.MinToMillSec))
                {
                    break;
                }

                // RMS calculation
                if (!CalculateRMSNoise())
                {
                    return IoModuleResult.E_FAIL;
                }

                // The candidate replaces the best one only when strictly lower, so on equal noise
                // the earliest window is kept; the -1 test excludes an unset result.
                if (noiseValue > _noiseResult && -1 != _noiseResult)
                {
                    cal_start_ptime = time_from;
                    cal_end_ptime = time_to;
                    noiseValue = _noiseResult;
                }
                // Windows slide forward by one acquisition interval and overlap, so every start
                // point on the sampling grid is tried. With a 500 ms interval and a 60000 ms step,
                // windows start at 0, 500, 1000 ms and so on.
                time_from += interval;
                if (time_from >= end_ptime)
                {
                    break;
                }
            }

            // If no window produced a result, the noise is reported as -1, the same value the
            // field holds before any search.
            if (DBL_MAX == noiseValue)
            {
                noiseValue = -1;
            }

            noiseStart = (int)cal_start_ptime;
            noiseEnd = (int)cal_end_ptime;
            noise = noiseValue;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get the automatically selected noise range and noise value
        /// </summary>
        /// <param name="noiseStartTime">auto noise start time(ms)</param>
        /// <param name="noiseEndTime">auto noise end time(ms)</param>
        /// <param name="noise">noise value</param>
        public void GetMinNoiseStartAndEndTime(ref int noiseStartTime, ref int noiseEndTime, ref double noise)
        {
            noiseStartTime = _noiseStartTime;
            noiseEndTime = _noiseEndTime;
            noise = _noise;
        }

        /// <summary>
        /// Set noise calculation range time (ms)
        /// </summary>
        /// <param name="start">start</param>
        /// <param name="end">end</param>
        public void SetNoiseTimeRange(int start, int end)
        {
            _start_ptime = start;
            _end_ptime = end;
        }

        /// <summary>
        /// peak detection range
        /// </summary>
        private class PeakDetectedRange
        {
            public uint from
            {
                get;
                set;
            }
            public uint to
            {
                get;
                set;
            }

            /// <summary>
            ///Constructor
            /// </summary>
            public PeakDetectedRange()
            {
                this.from = 0;
                this.to = 0;
            }
        }

        private class ASTMNoiseMS
        {
            public double from
            {
                get;
                set;
            }
            public double to
            {
                get;
                set;
            }

            public double value
            {
                get;
                set;
            }


            /// <summary>
            ///Constructor
            /// </summary>
            public ASTMNoiseMS()
            {
                this.value = 0;
            }
        }

        public class NoiseValue
        {
            private double _noiseValueASTM;

            public NoiseValue()
            {

            }
            public NoiseValue(double noiseValueASTM)
            {
                _noiseValueASTM = noiseValueASTM;

            }

            public double ASTM()
            {
                return _noiseValueASTM;
            }

            public double EP()
            {
                return _noiseValueASTM / 2;
            }

            /// <summary>
            /// All three minimums are derived from the single ASTM value: EP uses half of it and
            /// RMS uses one sixth.
            /// </summary>
            public double rms()
            {
                return _noiseValueASTM / 6;
            }

        }

        /// <summary>
        /// coupon chromatogram structure for calculation
        /// </summary>
        private struct labSolStruct2DCHROM
        {
            /// <summary>
            /// Detector ID
            /// </summary>
            public ushort detectorID;
            /// <summary>
            /// Chromatogram type
            /// </summary>
            public short chromType;
            /// <summary>
            /// Processing flag
            /// </summary>
            public short procFlag;
            /// <summary>
            /// Mass number
            /// </summary>
            public ushort mass;
            /// <summary>
            /// Mass range
            /// </summary>
            public short range;
            /// <summary>
            /// Mass group number
            /// </summary>
            public short group;
            /// <summary>
            /// UV wavelength
            /// </summary>
            public double wave;
            /// <summary>
            /// Data acquisition interval
            /// </summary>
            public uint interval;
            /// <summary>
            /// Total number of data points
            /// </summary>
            public uint totalPoints;
            /// <summary>
            /// Data acquisition start point number
            /// </summary>
            public uint startPoint;
            /// <summary>
            /// Data acquisition end point number
            /// </summary>
            public uint endPoint;
            /// <summary>
            /// Data acquisition start RT
            /// </summary>
            public int startRT;
            /// <summary>
            /// Data acquisition end RT
            /// </summary>
            public int endRT;
            /// <summary>
            /// Maximum intensity (show)
            /// </summary>
            public double maxInt;
            /// <summary>
            /// Minimum intensity (show)
            /// </summary>
            public double minInt;
            /// <summary>
            /// Scale factor
            /// </summary>
            public short factor;
            /// <summary>
            /// For reservation
            /// </summary>
            public short reserve;
            /// <summary>
            /// Offset file from the beginning of the data storage area for the chromatogram
            /// </summary>
            public int offset;
            /// <summary>
            /// data array:LCMSserver
            /// </summary>
            public IntPtr chromInt;
            /// <summary>
            /// data array：Saturated measurement point list
            /// </summary>
            public IntPtr bySaturate;

        }



    }

}
