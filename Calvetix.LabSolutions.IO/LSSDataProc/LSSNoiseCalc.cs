/*
 * Computes baseline noise and drift figures for one chromatogram, held either as a 2D chromatogram
 * or as a mass chromatogram, by ASTM windows, RMS, EP/USP/JP windows around a peak, or a slope
 * test. A caller first loads data with Set2DChromData or SetMassChromData, which clone the object
 * and copy its intensities and time axis into _chromDataArray and _time. It then sets ranges in
 * minutes: peak-detected ranges are turned into indices immediately, so they must be added after
 * the data. Calculate dispatches on Mode and NoiseTest/DriftTest, and results are read back with
 * GetNoiseResult, GetDriftResult and the EP and minimum-noise accessors. The _useMassChromato flag
 * is shared state: every index, time and point-count helper reads whichever chromatogram object it
 * selects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// CAUConv2DChrom.h, CAUConv2DChrom.cpp移植
    /// </summary>
    class LSSNoiseCalc
    {
        #region Constant
        // ---------------------------------------------------
        // 処理に依存する定数
        // ---------------------------------------------------
        /// <summary> ＡＳＴＭ方式の計算時間 </summary>
        private const short LssBcASTMCalcRange = 30;
        /// <summary>
        /// ★★CLASSTAB番号861049 ASTM法ノイズ算出範囲，新規追加定数
        ///         ASTM法ノイズ算出範囲の下限値を定義します．
        ///         相定義ファイルに追加の項目が増えてしまうため、本仕様はLC/GCで統一しない
        /// </summary>
        private const short LssBcASTMCalcMinConst = 6;
        /// <summary>
        /// ★★CLASSTAB番号861049 ASTM法ノイズ算出範囲，新規追加定数
        ///         ASTM法ノイズ算出範囲の上限値を定義します．
        ///         相定義ファイルに追加の項目が増えてしまうため、本仕様はLC/GCで統一しない
        /// </summary>
        private const short LssBcASTMCalcMaxConst = 60;
        /// <summary> ピーク半値幅 </summary>
        private const short LssBCBandWidthHalf = 10;

        /// <summary> 有効デジット数 </summary>
        private const short CompareMinDigit = 5;

        // ---------------------------------------------------
        // 初期化に依存する定数
        // ---------------------------------------------------
        /// <summary> 無効時間 </summary>
        private const float NOISE_INTERVAL_INIT = 0.0f;
        /// <summary> 測定区間始点 </summary>
        private const int NOISE_STARTTIME_INIT = 0;
        /// <summary> 測定区間終点 </summary>
        private const int NOISE_ENDTIME_INIT = 0;
        /// <summary> ノイズ最小値 </summary>
        private const double NOISE_SD_INIT = -1.0;
        /// <summary> 最大値 </summary>
        private const double DBL_MAX = 1.7976931348623158E+308;
        #endregion

        #region private メンバ

        /// <summary> ノイズ計算に使用する2Dクロマトデータ </summary>
        private LSSChromatogramObject _lssChromatogramObject;

        /// <summary> ノイズ計算に使用する質量クロマトデータ </summary>
        private MassChromatogramObject _massChromatogramObject;

        /// <summary> 質量クロマトデータ判定フラグ </summary>
        private bool _useMassChromato;

        /// <summary> 遅延時間 </summary>
        private Double _delayTime;

        /// <summary>
        /// ノイズ計算データの開始位置、終了位置(min単位)
        /// </summary>
        /// <remarks>EP/USP/JP部分使用されていますが、
        /// SubCalcNoiseInfo関数の中で初期化されているので全部の処理で使用されてないですね。
        /// c.f. SubCalcNoiseInfo\IF_LSSDataProcess\LSSDataProcObj\LSSNoiseCalc\LSSNoiseCalc.cpp</remarks>
        private Double _noiseFrom;
        /// <summary>
        /// Both data setters reset this to the chromatogram end time in minutes; SetNoiseCalcTime
        /// and the sliding search in GetMinNoiseRange overwrite both ends of the range.
        /// </summary>
        private Double _noiseTo;

        /// <summary> ドリフト計算データの開始位置、終了位置(min単位) </summary>
        private Double _driftFrom;
        /// <summary>
        /// Drift range in minutes, turned into buffer indices by TimeToIndex inside CalculateDrift.
        /// </summary>
        private Double _driftTo;

        /// <summary> 標準偏差I　[%/hour] </summary>
        private Double _sTDDrift;
        /// <summary> 最小二乗法　[%/hour] </summary>
        private Double _lSMDrift;

        /// <summary> ノイズ計算の結果 </summary>
        private Double _noiseResult;

        /// <summary> ピーク半値幅[minute単位] </summary>
        private Double _width;

        /// <summary> ピークトップのRT [minute単位] </summary>
        private Double _peakRT;
        #endregion

        /// <summary>ASTM法計算の計算時間</summary>
        private uint _aSTMPeriod = (uint)LssBcASTMCalcRange;

        /// <summary>ASTM/ASTMPROC計算用一時データ</summary>
        private uint _n;
        /// <summary>ASTM/ASTMPROC計算用一時データ</summary>
        private double _aSTMPROCNoise;

        /// <summary>
        /// Multiple of the peak width that sets the EP window, which spans peakRT ± width ×
        /// multiple / 2; with width 0.05 min and the default 20, the window runs from 0.5 min
        /// before the peak top to 0.5 min after it.
        /// </summary>
        private short _nHalfWidthMultiple = 20; // LSSNoiseHalfWidthMultiple;       // n*Wep　旧ノイズ法、ピーク位置、
        /// <summary>
        /// When this is 1, Calculate uses CalculateEPNoise2, which also fills the signal and S/N
        /// fields; any other value selects CalculateEPNoise.
        /// </summary>
        private short _bUseHeightFromExtrapolatedBL = 1;

        /// <summary>
        /// Peak height above the extrapolated baseline, written by CalculateEPNoise2.
        /// </summary>
        private double _dEp7_Signal;
        /// <summary>
        /// Signal divided by the noise result; it is only written when that noise is non-zero, so
        /// otherwise the previous value stays.
        /// </summary>
        private double _dEp7_SNRatio;

        /// <summary>
        /// Width handed to the slope-test calculation as its block-width argument.
        /// </summary>
        private float _hakeiWidth;

        // 実数配列データ
        private double[] _chromDataArray;
        // 実数配列データ
        private double[] _time;

        /// <summary> ピーク検出範囲のインデックスリスト </summary>
        /// (ノイズ計算用)
        private List<PeakDetectedRange> _peakDetectedRangeArray = new List<PeakDetectedRange>();

        /// <summary>ASTM法にかかる検出情報MSをすべて格納する</summary>
        private List<ASTMNoiseMS> _aSTMNoiseMSList = new List<ASTMNoiseMS>();

        /// <summary>LCかGCのモード情報</summary>
        private ushort _modeLCMS;

        /// <summary>
        /// Bounds in milliseconds of the quietest window that GetMinNoiseRange found, filled by
        /// reference from Calculate.
        /// </summary>
        private int _noiseStartTime;
        /// <summary>
        /// Paired with _noiseStartTime; both are returned by GetMinNoiseStartAndEndTime.
        /// </summary>
        private int _noiseEndTime;
        /// <summary>
        /// Lowest RMS noise found by the sliding search; it stays at -1 until a search runs, and
        /// the search itself writes -1 when no window qualifies.
        /// </summary>
        private double _noise = LSSNoiseCalc.NOISE_SD_INIT;
        /// <summary>
        /// Search bounds in milliseconds, set by SetNoiseTimeRange; GetMinNoiseRange compares them
        /// with StartRT/EndRT and divides them by 60000 to get minutes.
        /// </summary>
        private int _start_ptime;
        /// <summary>
        /// Upper search bound; _end_ptime - _start_ptime is also the longest window length the
        /// search will accept.
        /// </summary>
        private int _end_ptime;

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LSSNoiseCalc()
        {
            //メンバ変数初期値設定
            NoiseTest = true;
            // Noise and drift are both computed by default, with ASTM as the noise method and a
            // fixed range rather than the automatic search.
            DriftTest = true;
            Mode = ENoiseMethod.eASTM;
            NoiseAuto = false;
            NoiseInterval = LSSNoiseCalc.NOISE_INTERVAL_INIT;

            // Empty placeholder objects let IsEmpty and the point-count reads work before any data
            // has been loaded.
            _lssChromatogramObject = new LSSChromatogramObject();
            // A placeholder mass object with zero points makes IsEmpty report empty while
            // _useMassChromato is set.
            _massChromatogramObject = new MassChromatogramObject();
            //配列の各要素は、比較式で0～n-1の間を処理するのでnが0
            // データがなくなったときのために一応ここにも条件追加
            _massChromatogramObject.TotalPoints = 0;
        }

        #endregion コンストラクタ

        #region プロパティ
        ///<summary>
        /// NoiseTest
        ///</summary>
        /// <remarks>HPP</remarks>
        public bool NoiseTest
        {
            // When false, Calculate skips noise entirely and the noise result keeps its previous
            // value.
            get; set;
        }
        /// <summary>
        /// DriftTest
        /// </summary>
        /// <remarks>HPP</remarks>
        public bool DriftTest
        {
            // When false, Calculate leaves _sTDDrift and _lSMDrift unchanged.
            get; set;
        }
        /// <summary>
        /// Mode
        /// ENoiseMethodを使用しています
        /// </summary>
        public ENoiseMethod Mode
        {
            // Selects the noise branch in Calculate; eASTM and eASTMPROC also differ in how window
            // results are combined.
            get; set;
        }

        /// <summary>
        /// <para> CAUConv2DChrom.cpp M_CAUConv2DChromAnalysis.SubCalcNoiseInfo():
        /// ノイズ下限値機能</para>
        /// </summary>
        public bool UseMinNoise
        {
            // When true, every noise method raises its result to a floor derived from
            // MinNoiseValue, so MinNoiseValue must be set first.
            internal get; set;
        }
        /// <summary>
        /// <para> CAUConv2DChrom.h M_CAUConv2DChromAnalysis.HPP.SetMinNoiseValue:
        /// ノイズ下限値機能</para>
        /// </summary>
        public NoiseValue MinNoiseValue
        {
            // Floor source: ASTM uses its value as given, EP uses half of it and RMS uses a sixth
            // of it.
            internal get; set;
        }

        /// <summary>
        /// <para> ノイズ範囲自動算出の有無 ノイズ下限値機能 M_CAUConv2DChromAnalysis.Calc_NoiseDriftRange</para>
        /// </summary>
        public bool NoiseAuto
        {
            // In RMS mode, true runs the sliding minimum-noise search over the SetNoiseTimeRange
            // span instead of one RMS over the fixed noise range.
            get; set;
        }
        /// <summary>
        /// M_CNoiseDriftrangeCalculator.m_Calculator.NoiseInterval. ノイズ下限値機能
        /// </summary>
        public float NoiseInterval
        {
            // Length in minutes of each window in the sliding search; GetMinNoiseRange rounds it
            // to milliseconds, e.g. 0.05 min gives 3000 ms.
            get; set;
        }
        /// <summary>
        /// Expose the current noise range in minutes; after an automatic search they hold the last
        /// window that was tried, not the quietest one.
        /// </summary>
        internal double NoiseFrom {get { return _noiseFrom; } }
        internal double NoiseTo { get { return _noiseTo; } }

        /// <summary>
        /// ☆★CLASSTAB番号：862008 nHalfWidthMultiple変更可能化．排他制御のため staticをやめてオブジェクト変数に．
        /// </summary>
        public short HalfWidthMultiple
        {
            // Read by Calculate for both EP variants.
            get {
				return _nHalfWidthMultiple;
			}
            // No range check is made here; the EP window checks reject windows that fall outside
            // the chromatogram.
            set { _nHalfWidthMultiple = value; }
        }
		/// <summary>
		/// Flag that chooses between the two EP calculations; only the value 1 selects the
		/// extrapolated-baseline variant.
		/// </summary>
		public short UseHeightFromExtrapolatedBL
		{
			get {
				return _bUseHeightFromExtrapolatedBL;
			}
			set {
				_bUseHeightFromExtrapolatedBL = value;
			}
		}
        /// <summary>
        /// Written by CalculateEPNoise2; a value set here is overwritten by the next run of that
        /// method.
        /// </summary>
        public double Ep7_Signal
        {
            get {
				return _dEp7_Signal;
			}
            set { _dEp7_Signal = value; }
        }
        /// <summary>
        /// Written by CalculateEPNoise2 only when the noise result is non-zero.
        /// </summary>
        public double Ep7_SNRatio
        {
            get {
				return _dEp7_SNRatio;
			}
            set { _dEp7_SNRatio = value; }
        }
        #endregion
        #region 異なるクラスに同名のプロパティがあるため、直接参照する

        /// <summary>
        /// LSSNoiseCalcクラスに同名のメンバがあるため直接参照
        /// </summary>
        public short WidthAtHalfHeightInit = 20;
        /// <summary>
        /// LSSNoiseCalcクラスに同名のメンバがあるため直接参照
        /// </summary>
        public short WidthAtHalfHeightMin = 5;
        /// <summary>
        /// LSSNoiseCalcクラスに同名のメンバがあるため直接参照
        /// </summary>
        public short WidthAtHalfHeightMax = 99;

        #endregion

        #region Public メソッド

        /// <summary>
        /// ２次元クロマトデータの設定
        /// </summary>
        public IoModuleResult Set2DChromData(LSSChromatogramObject lssChromatogram)
        {
            // A null or empty chromatogram is rejected before any state changes.
            if (lssChromatogram == null || lssChromatogram.TotalPoints == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The flag must be cleared before buffers are sized, because InitCalcDataBuff and
            // every later helper read the object it selects.
            _useMassChromato = false;
            // At this point the buffers are sized from the previously held 2D object; a failure
            // here skips the copy and is returned as is.
            IoModuleResult ret = InitCalcDataBuff();
            if (Tool.Succeeded(ret))
            {
                // Works on a clone, so later changes to the caller's object do not reach the
                // calculation.
                _lssChromatogramObject = lssChromatogram.Clone();

                // StartRT is in milliseconds; in minutes it becomes the delay that TimeToIndex
                // subtracts, e.g. 30000 ms gives 0.5 min.
                _delayTime = (_lssChromatogramObject.StartRT / 60000.0);
                // The noise range end defaults to the chromatogram end until SetNoiseCalcTime
                // narrows it.
                _noiseTo = (_lssChromatogramObject.EndRT / 60000.0);

                // CalcDataUnit re-sizes the buffers from the newly cloned object and copies its
                // points and time axis into them.
                if (!CalcDataUnit())
                {
                    // データ格納用バッファに格納できない
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        /// <summary>
        /// ２次元クロマトデータの設定
        /// </summary>
        public IoModuleResult SetMassChromData(MassChromatogramObject stMassChrom)
        {
            // No null or empty check is made here, so the status stays S_OK going into the buffer
            // setup.
            IoModuleResult ret = IoModuleResult.S_OK;
            // Every later index, time and point-count helper now reads the mass chromatogram
            // object.
            _useMassChromato = true;
            if (Tool.Succeeded(ret))
            {
                // 配列のメモリ確保
                ret = InitCalcDataBuff();
            }
            if (Tool.Succeeded(ret))
            {
                // Cloned so that later changes to the caller's object do not reach the
                // calculation.
                _massChromatogramObject = stMassChrom.Clone();

                double dMsec = _massChromatogramObject.StartRT;
                // RetTimes are in milliseconds; the start time becomes the delay in minutes.
                _delayTime = dMsec / 60000.0;
                dMsec = _massChromatogramObject.EndRT;
                // Sets the default noise range end to the chromatogram end in minutes.
                _noiseTo = dMsec / 60000.0;

                // Copies intensities and times into the buffers; the layout of _time depends on
                // the kind of mass data.
                if (!CalcDataUnit())
                {
                    // データ格納用バッファに格納できない
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        /// <summary>
        /// Re-sizes both working buffers to TotalPoints + 1 zero-filled elements for the
        /// chromatogram the flag selects. With zero points both buffers end up null, which
        /// CheckTime, CalculateRMSNoise, CalculateDrift and the max/min helpers treat as failure.
        /// </summary>
        private IoModuleResult InitCalcDataBuff()
        {
            //幅優先の厳しいルール変数初期化
            IoModuleResult ret = IoModuleResult.S_OK;

            // The old buffers are dropped first, so a chromatogram with zero points leaves both
            // buffers null and not stale.
            if (_chromDataArray != null)
            {
                _chromDataArray = null;
            }

            if (_time != null)
            {
                _time = null;
            }

            // TotalPoints is unsigned, so n is at least 1 and only an empty chromatogram gives
            // exactly 1.
            uint n = 0;

            if (!_useMassChromato)
            {
                // One slot beyond the point count is allocated; 100 points give 101 elements.
                n = _lssChromatogramObject.TotalPoints + 1;
            }
            else
            {
                n = _massChromatogramObject.TotalPoints + 1;
            }

            // Allocation only happens when there is at least one point.
            if (1 < n)
            {
                //配列はDate[point] (pointの値は4)ので配列の処理0～n-1でnの要素数いる
                //データ
                _chromDataArray = Enumerable.Repeat(0.0, (int)n).ToArray();
                if (_chromDataArray != null)
                {
                    //時間
                    _time = Enumerable.Repeat(0.0, (int)n).ToArray();
                    if (_time == null)
                    {
                        _chromDataArray = null;
                        ret = IoModuleResult.E_OUTOFMEMORY;
                        return ret;
                    }
                }
                else
                {
                    ret = IoModuleResult.E_OUTOFMEMORY;
                    return ret;
                }
            }
            return ret;
        } // InitCalcDataBuff

        /// <summary>
        /// ピーク検出範囲の設定
        /// </summary>
        public bool SetPeakDetectedRange(Double from, Double to)
        {
            // Minutes are converted to buffer indices now, using the current chromatogram and
            // delay, so this must follow a data setter; ranges added before new data keep their
            // old indices.
            PeakDetectedRange elem = new PeakDetectedRange();
            elem.from = TimeToIndex(from);
            elem.to = TimeToIndex(to);
            // Ranges accumulate with each call, and every noise and fit helper excludes all of
            // them.
            _peakDetectedRangeArray.Add(elem);

            // The result is true whatever the times are; out-of-range indices are bounded later by
            // the point count.
            return true;
        }

        /// <summary>
        /// EP/USP/JP/SlopeTest用計算パラメータ設定
        /// </summary>
        public void SetEPCalcParams(Double height, Double width, Double rt)
        {
            // height引数廃止
            _width = width;
            // Width and RT are in minutes and define the EP window; the height argument is not
            // stored.
            _peakRT = rt;
        }

        /// <summary>
        /// ノイズ計算範囲の設定
        /// </summary>
        public bool SetNoiseCalcTime(Double from, Double to)
        {
            bool ret = false;

            // The range is stored only if data is loaded, 0 ≤ from < to, and to does not pass the
            // chromatogram end; otherwise both ends are left unchanged.
            if (CheckTime(from, to))
            {
                _noiseFrom = from;
                _noiseTo = to;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ドリフト計算範囲の設定
        /// </summary>
        public bool SetDriftCalcTime(Double dFrom, Double dTo)
        {
            // Uses the same checks as the noise range, so data must be loaded first.
            if (!CheckTime(dFrom, dTo))
            {
                IoModuleLogger.Error("SetDriftTime:Invalid parameter.");
                return false;
            }

            // The drift range is only used the next time CalculateDrift runs.
            _driftFrom = dFrom;
            _driftTo = dTo; //ドリフト計算が完了していなくてもプロパティを書き換える現状

            return true;
        }

        /// <summary>
        /// ASTM法計算の計算時間指定
        /// </summary>
        public bool SetASTMTimePeriod(uint period)
        {
            bool ret = true;

            // ★★CLASSTAB番号861049 ASTM法ノイズ算出範囲
            //         相定義ファイルに追加の項目が増えてしまうため、本仕様はLC/GCで統一しない
            if ((period < LssBcASTMCalcMinConst) || (period > LssBcASTMCalcMaxConst))
            {
                ret = false;
            }
            else
            {
                _aSTMPeriod = period;
            }

            return ret;
        }
        #endregion

        #region Private メソッド

        /// <summary>
        /// Accepts a range only when buffers exist, from is non-negative and before to, and the
        /// chromatogram end in minutes is not below to at 5 decimals. For example, with EndRT
        /// 600000 ms (10 min), to = 10.0000005 compares equal and is accepted.
        /// </summary>
        private bool CheckTime(double from, double to)
        {
            bool bRet = false;

            // Null buffers mean no data was loaded or the chromatogram was empty, and every range
            // is then rejected.
            if (_chromDataArray != null && _chromDataArray.Length != 0)
            {
                if (!_useMassChromato)
                {
                    // 分に変換
                    bRet = (from < to && from >= 0.0 && Tool_CompareDouble(Msec2min(_lssChromatogramObject.EndRT), to, CompareMinDigit) != -1);
                }
                else
                {
                    // Same rule against the mass chromatogram end time.
                    bRet = (from < to && from >= 0.0 && Tool_CompareDouble(Msec2min(_massChromatogramObject.EndRT), to, CompareMinDigit) != -1);
                }
            }

            return bRet;
        }

        /// <summary>
        /// 時間→インデックス
        /// </summary>
        private uint TimeToIndex(double tmin)
        {
            // Each branch works on a copy of tmin, and the computed index is not bounded by the
            // buffer size.
            uint nidx = 0;
            // 2D
            if (!_useMassChromato)
            {
                // 遅延時間除く
                tmin -= _delayTime;

                double dmsec = tmin * 60000.0;
                // Times at or below one interval past the start, including negative ones, map to
                // index 0, so exactly one interval also gives 0 and not 1.
                if (Tool_CompareDouble(dmsec, _lssChromatogramObject.Interval, CompareMinDigit) != (short)ECompareResult.eLarger)
                {
                    nidx = 0;
                }
                else
                {
                    // Adding 0.5 before the unsigned cast rounds to the nearest point.
                    nidx = (uint)(dmsec / _lssChromatogramObject.Interval + 0.5);
                }
            }
            else if(_massChromatogramObject.IsUseMassChromData) // 時間変化型
            {
                // Time-varying mass data: the binary search that follows assumes RetTimeList is
                // ascending in milliseconds, and no delay is subtracted because the list holds
                // absolute times.
                int out_nidx = (int)(_massChromatogramObject.TotalPoints- 1);
                double d1, dtmin;
                int nmax = 0;
                // The first guess uses the shortest scan interval, so it is at or beyond the true
                // position and serves as the search's upper bound; it is clamped to the last
                // point.
                nmax = (int)((tmin*60.0*1000.0) / _massChromatogramObject.MinInterval + 0.5); // 推定位置のインデックス 
                if(nmax > (_massChromatogramObject.TotalPoints - 1))
                    nmax = (int)_massChromatogramObject.TotalPoints-1;

                dtmin = _massChromatogramObject.RetTimeList[nmax] / 60000.0;
                // When the target is not earlier than the time at the guess, the guess itself is
                // taken.
                if (Tool_CompareDouble(tmin, dtmin, CompareMinDigit) != (int)ECompareResult.eSmaller)
                {
                    // 最大の数値が検索値以下の場合
                    nidx = (uint)nmax;
                }
                else
                {
                    int nlt = 0; // nidx<tminを満たした最大indx
                    int nmid = 0;

                    // The search narrows [nlt, nmax] until the two are adjacent, returning early
                    // on an exact match at 5 decimals. Example: times 0, 1000, 2100, 3000 ms with
                    // MinInterval 1000 and tmin 0.03 min (1800 ms) give guess 2 at 2100 ms; mid 1
                    // at 1000 ms is earlier, so nlt becomes 1 and the loop stops.
                    do {
                        nmid = (nlt + nmax) / 2;
                        dtmin = _massChromatogramObject.RetTimeList[nmid] / 60000.0;
                        if (Tool_CompareDouble(tmin, dtmin, CompareMinDigit) == (int)ECompareResult.eSmaller)
                        {
                            nmax = nmid;
                        }
                        else if (Tool_CompareDouble(tmin, dtmin, CompareMinDigit) == (int)ECompareResult.eEqual)
                        {
                            return (uint)nmid;
                        }
                        else
                        {
                            nlt = nmid;
                        }

                    } while (Math.Abs(nlt-nmax)>=2);

                    // The nearer of the two bracketing points wins; in the example 1800 ms is 800
                    // ms from index 1 and 300 ms from index 2, so 2 is returned. Ties go to nmax.
                    d1 = _massChromatogramObject.RetTimeList[nlt] / 60000.0;
                    dtmin = _massChromatogramObject.RetTimeList[nmax] / 60000.0;
                    // fix candidateMaxのインデックスが代入されていなかったので修正
                    if (Tool_CompareDouble(Math.Abs(tmin - d1), Math.Abs(tmin - dtmin), CompareMinDigit) == (int)ECompareResult.eSmaller)
                    {
                        out_nidx = nlt;
                    }
                    else
                    {
                        out_nidx = nmax;
                    }
                    nidx = (uint)out_nidx;
                }
            }
            else // インターバルがある時
            {
                // Fixed-interval mass data follows the 2D rule; an interval of 0 maps every time
                // to index 0.
                if (0 < _massChromatogramObject.Interval)
                {
                    // 遅延時間除く
                    tmin -= _delayTime;

                    double dmsec = tmin * 60000.0;
                    if (Tool_CompareDouble(dmsec, _massChromatogramObject.Interval, CompareMinDigit) != (short)ECompareResult.eLarger)
                    {
                        nidx = 0;
                    }
                    else
                    {
                        nidx = (uint)(dmsec / _massChromatogramObject.Interval + 0.5);
                    }
                }
                else
                {
                    nidx = 0;
                }
            } // インターバルがある時、ここまで

            return nidx;
        }

        /// <summary>
        /// インデックス→時間 ##分単位
        /// </summary>
        private Double IndexToTime(uint index)
        {
            Double mTime = 0.0;

            // Only 2D data converts back to minutes; for mass data this returns 0.0, so
            // CalculateDrift gets a zero time span and leaves its drift fields unchanged.
            if (!_useMassChromato)
            {
                // Example: interval 500 ms, index 120 and delay 0.5 min give 60000 ms, i.e. 1.0
                // min, plus 0.5, so 1.5 min.
                mTime = (_lssChromatogramObject.Interval * index / 60000.0) + _delayTime;
            }

            return mTime;
        }

        /// <summary>
        /// @param[in] msec - msec単位の変数
        /// @return 計算結果(min)
        /// 
        /// msec単位の変数をmin単位に変換
        /// </summary>
        private double Msec2min(double msec)
        {
            // Example: 90000 ms gives 1.5 min.
            return ((double)(msec) / 60000.0);
        }

        /// <summary>
        /// クロマトデータが空かどうか
        /// </summary>
        private bool IsEmpty()
        {
            // Empty means the point count of the selected object is 0; the placeholders from the
            // constructor count as empty.
            bool bRet = true;

            if (!_useMassChromato)
            {
                if (0 < _lssChromatogramObject.TotalPoints)
                {
                    bRet = false;
                }
            }
            else if (0 < _massChromatogramObject.TotalPoints)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// クロマトデータを計算用バッファに格納する
        /// </summary>
        private bool CalcDataUnit()
        {
            // An empty chromatogram returns true without touching the buffers.
            bool bRet = true;
            int i = 0;

            if (!IsEmpty())
            {
                // Re-sizes the buffers from the object held now, so their length matches the
                // cloned data.
                if (Tool.Succeeded(InitCalcDataBuff()))
                {
                    if (_chromDataArray != null)
                    {
                        if (!_useMassChromato)
                        {
                            // 2D copy: EndPoint - StartPoint + 1 values from the start of
                            // ChromList; _time holds the point index, not minutes, so fitted
                            // slopes in this mode are per point.
                            for (i = 0; i <= _lssChromatogramObject.EndPoint - _lssChromatogramObject.StartPoint; i++)
                            {
                                _chromDataArray[i] = _lssChromatogramObject.ChromList[i];
                                _time[i] = i;
                            }
                        }
                        else if (_massChromatogramObject.IsUseMassChromData) // 時間変化型
                        {
                            // Time-varying mass copy: _time holds each retention time in minutes,
                            // so fitted slopes are per minute.
                            for (i = 0; i < _massChromatogramObject.TotalPoints; i++)
                            {
                                double retTime = _massChromatogramObject.RetTimeList[i];
                                _chromDataArray[i] = _massChromatogramObject.ChromIntList[i];
                                _time[i] = Msec2min(retTime);
                            }
                        }
                        else if (!_massChromatogramObject.IsUseMassChromData && 0 < _massChromatogramObject.Interval)
                        {
                            // Fixed-interval mass copy: like the 2D case, _time holds point
                            // indices. Mass data that is neither time-varying nor has a positive
                            // interval keeps the zero-filled buffers.
                            for (i = 0; i < _massChromatogramObject.TotalPoints; i++)
                            {
                                _chromDataArray[i] = _massChromatogramObject.ChromIntList[i];
                                _time[i] = i;
                            }
                        }
                    }
                }
                else
                {
                    bRet = false;
                }
            }

            return bRet;
        } // CalcDataUnit

        public IoModuleResult Calculate()
        {
            // Noise and drift statuses are kept apart so that a noise failure can be reported
            // ahead of a drift failure.
            IoModuleResult ret_indCalc = IoModuleResult.S_OK;
            IoModuleResult ret_driftCalc = IoModuleResult.S_OK;
            IoModuleResult stat = IoModuleResult.S_OK;

            bool bRet = true;

            if (NoiseTest)
            {
                switch (Mode)
                {
                    case ENoiseMethod.eASTM:
                    // Both ASTM variants share the windowed pass; only the way the window results
                    // are combined differs.
                    case ENoiseMethod.eASTMPROC:
                        // ★★CLASSTAB番号861049 ASTM法ノイズ算出範囲
                        bRet = CalculateASTMNoise();
                        // When _modeLCMS is 1 and the ASTM result is exactly zero, the windows are
                        // recomputed and stored in _aSTMNoiseMSList, and GetNoiseResult later
                        // derives the result from that list.
                        if (bRet && _modeLCMS == 1 &&
                            _noiseResult == 0.0)
                        {
                            bRet = CalculateASTMNoiseMS();
                        }

                        if (!bRet)
                        {
                            ret_indCalc = IoModuleResult.E_FAIL;
                        }
                        break;
                    case ENoiseMethod.eRMS:
                        //若干計算方法が違うがこっちの方が目的に近い計算方法

                        if (NoiseAuto)
                        {

                            // The search writes the quietest window and its noise into the three
                            // fields; along the way it overwrites _noiseFrom/_noiseTo, and
                            // _noiseResult is left at the RMS of the last window evaluated.
                            ret_indCalc = GetMinNoiseRange(ref _noiseStartTime, ref _noiseEndTime, ref _noise);
                        }
                        else
                        {

                            // Fixed-range RMS over _noiseFrom.._noiseTo with peak ranges excluded.
                            if (!CalculateRMSNoise())
                            {
                                ret_indCalc = IoModuleResult.E_FAIL;
                            }
                        }
                        break;
                    case ENoiseMethod.eEP:
                    case ENoiseMethod.eUSP:
                    case ENoiseMethod.eJP:
						// The EP window is peakRT ± _width × _nHalfWidthMultiple / 2, so
						// SetEPCalcParams must run first.
						if (this._bUseHeightFromExtrapolatedBL == 1)
						{
							bRet = CalculateEPNoise2(_width, _peakRT, this._nHalfWidthMultiple);
						}
						else
						{
							// USP/JPの場合
							bRet = CalculateEPNoise(_width, _peakRT);
						}

                        if (!bRet) {
                            ret_indCalc = IoModuleResult.E_FAIL;
                        }

                        break;
                    case ENoiseMethod.eSLOPETEST:
                        // The slope test reads the 2D chromatogram object whatever data setter was
                        // used.
                        bRet = CalculateSLOPETESTNoise(_hakeiWidth);

                        if (!bRet) {
                            ret_indCalc = IoModuleResult.E_FAIL;
                        }
                        break;
                }
            }

            // Drift runs whatever the noise outcome, as long as DriftTest is set.
            if (DriftTest && !CalculateDrift())
            {
                ret_driftCalc = IoModuleResult.E_FAIL;
            }

            // A noise failure takes precedence; a drift failure is returned only when the noise
            // step succeeded.
            if (Tool.Failed(ret_indCalc))
            {
                stat = ret_indCalc;
            }
            else if (Tool.Failed(ret_driftCalc))
            {
                stat = ret_driftCalc;
            }
            else
            {
                // ret_indCalc == S_OK かつ ret_driftcalc == S_OK
                stat = ret_indCalc;// O_K
            }

            return stat;
        }

        #region ノイズ計算
        /// <summary>
        /// ASTMノイズを求める
        /// </summary>
        private bool CalculateASTMNoise()
        {
            // Slides windows of _aSTMPeriod seconds from _noiseFrom and stops before a window
            // whose end passes _noiseTo, so a trailing partial window is dropped. Each window adds
            // its peak-to-peak residual around a least-squares line. Example: range 0–2.2 min with
            // 30 s windows gives 0–0.5, 0.5–1, 1–1.5 and 1.5–2; the next end, 2.5, passes 2.2, so
            // 4 windows are used.
            bool bRet = true;

            double dASTMNoise = 0.0;
            // Cleared first so that a failure leaves 0 and not a stale value.
            _noiseResult = 0.0;

            if (IsEmpty())
            {
                return false;
            }

            double dFrom = _noiseFrom;
            // The period is in seconds, so dividing by 60 gives the window length in minutes.
            double dTo = _noiseFrom + (_aSTMPeriod / 60.0);

            double dASTMNoiseSum = 0.0;
            uint nNum = 0;

            // A window ending within 1e-6 min of _noiseTo still counts as fitting inside the
            // range.
            while (Tool_CompareDouble(dTo, _noiseTo, CompareMinDigit) != (short)ECompareResult.eLarger)
            {
                double dNoiseMax = 0.0;
                double dNoiseMin = 0.0;

                // get Max min
                if (Tool_CompareDouble(dTo, _noiseTo, CompareMinDigit) == (short)ECompareResult.eEqual)
                {
                    bRet = CalculateMaxMin(true, dFrom, dTo, ref dNoiseMax, ref dNoiseMin);
                }
                else
                {
                    bRet = CalculateMaxMin(false, dFrom, dTo, ref dNoiseMax, ref dNoiseMin);
                }

                // A window whose fit fails, such as one covering fewer than two indices, aborts
                // the whole calculation.
                if (!bRet)
                {
                    return false;
                }

                dASTMNoiseSum += dNoiseMax - dNoiseMin;

                // next time range
                dFrom = dTo;
                dTo = dFrom + (_aSTMPeriod / 60.0);

                nNum++;
            }

            // store noise result
            switch (Mode)
            {
                // 今までの計算方法
                case ENoiseMethod.eASTM:
                    // When the range is shorter than one window, nNum is 0 and the result is 0
                    // while the method still returns true.
                    if (0 < nNum)
                    {
                        dASTMNoise = dASTMNoiseSum / nNum;
                    }
                    else
                    {
                        dASTMNoise = 0.0;
                    }
                    _noiseResult = dASTMNoise;
                    break;
                case ENoiseMethod.eASTMPROC:
                    // _n and _aSTMPROCNoise persist across calls, so repeated Calculate runs give
                    // a running mean over every window seen so far.
                    _n += nNum;
                    _aSTMPROCNoise += dASTMNoiseSum;
                    if (_n > 0)
                    {
                        _noiseResult = _aSTMPROCNoise / _n;
                    }
                    break;
            }
            // ノイズ下限値機能
            if (UseMinNoise)
            {
                // The floor is applied after averaging.
                _noiseResult = Math.Max(_noiseResult, MinNoiseValue.ASTM());
            }

            return bRet;
        } // CalculateASTMNoise


        /// <summary>
        /// ASTM法追加修正クロマトと特定点情報後にこれをうごかす
        /// </summary>
        private bool CalculateASTMNoiseMS()
        {
            #region ASTM法追加修正クロマトと特定点情報クロマトから特定点表示
            // Splits _noiseFrom.._noiseTo into period-long windows, clipping the last one to the
            // range end, so unlike CalculateASTMNoise a trailing partial window is kept. Each
            // window's peak-to-peak is appended to _aSTMNoiseMSList and _noiseResult is left at 0.
            // Example: 0–1.2 min with 30 s windows records 0–0.5, 0.5–1 and 1–1.2.
            bool bRet = false;
            _noiseResult = 0.0;

            if (!IsEmpty())
            {
                double dAstm_SecPeriod = _aSTMPeriod / 60.0;
                // ノイズ算出範囲始点をノイズ処理範囲始点に設定します
                double dStartTime = _noiseFrom;
                // A range no longer than one window is measured as a single window covering all of
                // it.
                double dEndTime = _noiseTo;

                // ノイズ計算単純ループ(ASTM)
                if (Tool_CompareDouble(_noiseTo - _noiseFrom, dAstm_SecPeriod, CompareMinDigit) == (short)ECompareResult.eLarger)
                {
                    dEndTime = _noiseFrom + dAstm_SecPeriod;
                }
                do
                {
                    ASTMNoiseMS stData = new ASTMNoiseMS();
                    stData.from = dStartTime;
                    stData.to = dEndTime;

                    // ノイズ算出範囲始点から算出範囲終点単位で、範囲内の最高値を取得
                    // ノイズ算出範囲始点から算出範囲終点単位で、範囲内の最低値を取得
                    double fAstmStartNoiseMaxValue = 0.0;
                    double fAstmStartNoiseMinValue = 0.0;

                    // Only the window that ends exactly at _noiseTo includes its end point.
                    if (!CalculateMaxMin(dEndTime == _noiseTo, dStartTime, dEndTime, ref fAstmStartNoiseMaxValue, ref fAstmStartNoiseMinValue))
                    {
                        return false;
                    }
                    stData.value = fAstmStartNoiseMaxValue - fAstmStartNoiseMinValue;
                    // The list grows with every call, and CalcResultASTMNoiseMS pools all of its
                    // entries.
                    _aSTMNoiseMSList.Add(stData);

                    // The exit happens here once the clipped window ending at _noiseTo has been
                    // recorded.
                    if (Tool_CompareDouble(dEndTime, _noiseTo, CompareMinDigit) == (short)ECompareResult.eEqual)
                    {
                        break;
                    }

                    dStartTime = dEndTime;
                    dEndTime = dStartTime + dAstm_SecPeriod;
                    // A next window that would run past the range end is clipped to it.
                    if ((short)ECompareResult.eSmaller == Tool_CompareDouble(_noiseTo, dEndTime, CompareMinDigit))
                    {
                        dEndTime = _noiseTo;
                    }

                } while ((short)ECompareResult.eLarger != Tool_CompareDouble(dEndTime, _noiseTo, CompareMinDigit));	//　dEndTime <= _noiseTo

                bRet = true;
            }
            #endregion
            return bRet;
        } // CalculateASTMNoiseMS


        /// <summary>
        /// RMSノイズを求める
        /// </summary>
        private bool CalculateRMSNoise()
        {
            // Computes the sample standard deviation, with an n - 1 divisor, of the points between
            // the noise range indices that lie outside every peak range. Example: remaining values
            // 1, 2 and 3 give mean 2, squared deviations summing to 2, and 2 / 2 = 1, so the noise
            // is 1.
            bool bRet = true;

            _noiseResult = 0.0;

            if (IsEmpty()) bRet = false;

            if (bRet && _chromDataArray == null) bRet = false;

            if (bRet)
            {
                uint from = TimeToIndex(_noiseFrom);
                uint to = TimeToIndex(_noiseTo);

                uint nTmp = 0;

                int n = 0;
                double dSum = 0.0;
                double dAverage = 0.0;
                double dDelta = 0.0;

                // A range that collapses to one index, or runs backwards, fails.
                if (to <= from) bRet = false;

                if (bRet)
                {
                    dSum = 0.0;

                    uint[] isPeak = null;

                    uint uPoints = 0;
                    if (!_useMassChromato)
                    {
                        uPoints = _lssChromatogramObject.TotalPoints;
                    }
                    else
                    {
                        uPoints = _massChromatogramObject.TotalPoints;
                    }
                    if (0 < uPoints)
                    {
                        // The mask is sized to the point count, and every loop that uses it stops
                        // at that count.
                        isPeak = Enumerable.Repeat<uint>(0, (int)uPoints).ToArray();
                        if (isPeak == null)
                        {
                            bRet = false;
                        }
                    }

                    if (bRet)
                    {
                        uint uCount = (uint)_peakDetectedRangeArray.Count();
                        for (int pi = 0; pi < uCount; ++pi)
                        {

                            PeakDetectedRange pkTr = new PeakDetectedRange();
                            pkTr.from = _peakDetectedRangeArray[pi].from;
                            pkTr.to = _peakDetectedRangeArray[pi].to;

                            // Peak ranges are inclusive at both ends.
                            for (n = (int)pkTr.from; n <= pkTr.to && n < uPoints; ++n)
                            {
                                isPeak[n] = 1;
                            }
                        }

                        // The range is inclusive at both ends and is cut off at the last data
                        // point.
                        for (n = (int)from; n <= to && n < uPoints; ++n)
                        {
                            if (isPeak != null)
                            {
                                if (1 != isPeak[n])
                                {
                                    dSum += _chromDataArray[n];
                                    nTmp++;
                                }
                            }
                        }

                        // If every point is excluded the average stays 0.
                        if (0 < nTmp)
                        {
                            dAverage = dSum / nTmp;
                        }

                        dSum = 0.0;

                        for (n = (int)from; n <= to && n < uPoints; ++n)
                        {
                            if (isPeak != null)
                            {
                                if (1 != isPeak[n])
                                {
                                    dDelta = _chromDataArray[n] - dAverage;
                                    dSum += dDelta * dDelta;
                                }
                            }
                        }

                        if (isPeak != null)
                        {
                            isPeak = null;
                        }

                        double dRMSNoise2 = 0.0;
                        // nTmp is unsigned, so with no points nTmp - 1 wraps to uint.MaxValue in
                        // the default unchecked context; dSum is 0 then and the result is still 0.
                        // With a single point the result is also 0.
                        if (0 < nTmp - 1)
                        {
                            dRMSNoise2 = Math.Sqrt(dSum / (nTmp - 1));
                        }
                        _noiseResult = dRMSNoise2;


                        // The RMS floor is a sixth of the ASTM floor value.
                        if (UseMinNoise)
                        {
                            // ノイズ下限値機能
                            _noiseResult = Math.Max(_noiseResult, MinNoiseValue.rms());
                        }
                    }
                }
            }

            return bRet;
        } // CalculateRMSNoise

        /// <summary>
        /// EPノイズを計算する関数
        /// </summary>
        private bool CalculateEPNoise(double peakWidth, double peakRT)
        {
            // EP/USP/JP用
            double dEPNoise = 0.0;

            // Cleared first so that an out-of-range window leaves 0.
            _noiseResult = 0.0;

            bool ret = CalculateEP_Sub(peakWidth, peakRT, _nHalfWidthMultiple, ref dEPNoise);
            if (ret)
            {
                // EP noise is half the peak-to-peak residual inside the window.
                _noiseResult = dEPNoise / 2.0;

                // ノイズ下限値機能
                if (UseMinNoise)
                {
                    _noiseResult = Math.Max(_noiseResult, MinNoiseValue.EP());
                }
            }
            return ret;
        } // CalculateEPNoise
		
        /// <summary>
        /// 指定された位置、半値幅を使用して、外挿ベースラインを考慮したEPノイズを計算する
        /// ノイズ測定範囲：ピークトップの前後 ピークの半値全幅の halfWidthMultiple 倍の範囲
        /// 外挿ベースラインからのピーク高さとS/N比も算出する（CAUConv2DChrom.cpp）
        /// </summary>
        private bool CalculateEPNoise2(double peakWidth, double peakRT, short halfWidthMultiple)
        {
            // Computes EP noise as half the residual range around a least-squares line fitted over
            // the window's non-peak points. It then measures the peak height above that line
            // shifted to the middle of the noise band. The window must start after the
            // chromatogram start and must not end after its end.
            if (IsEmpty()) return false;

            Double mStart = 0.0;
            Double mStop = 0.0;

            // 2D/MSクロマトの一致および範囲内を考慮する場合に必要
            if (!_useMassChromato)
            {
                mStart = _lssChromatogramObject.StartRT / 60000.0;
                mStop = _lssChromatogramObject.EndRT / 60000.0;
            }
            else
            {
                mStart = _massChromatogramObject.StartRT / 60000.0;
                mStop = _massChromatogramObject.EndRT / 60000.0;
            }

            // Example: peakRT 5.0, width 0.05 and multiple 20 give a window from 4.5 to 5.5 min.
            double mStartPoint = peakRT - (peakWidth * halfWidthMultiple) / 2.0;  // USP/JPの場合、半値幅のn倍を使用する
            // A window starting at or before the chromatogram start is rejected, so the peak needs
            // half a window of data before it.
            if (Tool_CompareDouble(mStartPoint, mStart) != (int)ECompareResult.eLarger)
            {
                return false;  // 計算範囲外
            }

            double mStopPoint = peakRT + (peakWidth * halfWidthMultiple) / 2.0;  // USP/JPの場合、半値幅のn倍を使用する
            if (Tool_CompareDouble(mStopPoint, mStop) == (int)ECompareResult.eLarger)
            {
                return false;  // 計算範囲外
            }

            double mTmp_Height1 = 0.0;
            double mTmp_Height2 = 0.0;
            double mMaxRef = 0.0;
            double mMinRef = 0.0;
            // The fit returns slope, intercept and the largest and smallest residuals, and fails
            // when either half of the window has no usable point.
            if (!CalculateMaxMin2(true, mStartPoint, mStopPoint, ref mTmp_Height1, ref mTmp_Height2, ref mMaxRef, ref mMinRef)) return false;

            _noiseResult = (mMaxRef - mMinRef) / 2.0;
            // ノイズ下限値機能
            if (UseMinNoise)
            {
                _noiseResult = Math.Max(_noiseResult, MinNoiseValue.EP());
            }

            // The peak top index uses the same time-to-index rule as the window.
            uint n = TimeToIndex(peakRT);

            // ピーク位置にて、高さを計算する
            double mMaxHeight = _chromDataArray[n] ;
            uint uIndex = n;
            // The tallest of the three points around the peak index is taken, which relies on
            // points on both sides of n existing in the buffer.
            if (_chromDataArray[n - 1] > mMaxHeight) { mMaxHeight = _chromDataArray[n - 1]; uIndex = n - 1; };
            if (_chromDataArray[n + 1] > mMaxHeight) { mMaxHeight = _chromDataArray[n + 1]; uIndex = n + 1; };

            // The baseline at the peak is the fitted line plus the midpoint of the residual range.
            // Example: _time 100, slope 0.01, intercept 2 and residuals 0.4 and -0.2 give 1 + 2 +
            // 0.1 = 3.1; a height of 10 then gives a signal of 6.9, a noise of 0.3 and an S/N of
            // 23.
            double mExtrapolatedBLnow = _time[(int)uIndex] * mTmp_Height1 + mTmp_Height2 + (mMaxRef + mMinRef) / 2.0;

            _dEp7_Signal = mMaxHeight - mExtrapolatedBLnow;
            if (_noiseResult != 0)
            {
                _dEp7_SNRatio = _dEp7_Signal / _noiseResult;
            }

            return true;
        }

        /// <summary>
        /// @brief EPノイズ計算
        /// </summary>
        private bool CalculateEP_Sub(double peakWidth, double peakRT, int bandWidth, ref double ePNoise)
        {
            // Returns the full peak-to-peak residual within peakRT ± peakWidth × bandWidth / 2;
            // the caller halves it. The window bounds follow the same rules as in
            // CalculateEPNoise2.
            bool bRet = true;

            double dBegin = 0.0, dEnd = 0.0;

            if (IsEmpty()) bRet = false;

            if (bRet)
            {
                double mStart = 0.0;
                double mStop = 0.0;

                // 2D/MSクロマトの一致および範囲内を考慮する場合に必要
                if (!_useMassChromato)
                {
                    mStart = _lssChromatogramObject.StartRT / 60000.0;
                    mStop = _lssChromatogramObject.EndRT / 60000.0;
                }
                else
                {
                    mStart = _massChromatogramObject.StartRT / 60000.0;
                    mStop = _massChromatogramObject.EndRT / 60000.0;

                }

                // peakWidth is a double, so dividing by 2 keeps the fraction.
                dBegin = peakRT - (peakWidth * bandWidth) / 2;
                if (Tool_CompareDouble(dBegin, mStart, CompareMinDigit) != (int)ECompareResult.eLarger) bRet = false;

                dEnd = peakRT + (peakWidth * bandWidth) / 2;
                if (Tool_CompareDouble(dEnd, mStop, CompareMinDigit) == (int)ECompareResult.eLarger) bRet = false;

                if (bRet)
                {
                    double dEPmax = 0.0;
                    double dEPmin = 0.0;
                    // The end point is included because the window is a single span.
                    if(!CalculateMaxMin(true, dBegin, dEnd, ref dEPmax, ref dEPmin))
					{
						return false;
					}

                    ePNoise = dEPmax - dEPmin;
                }
            }

            return bRet;
        } // CalculateEP_Sub

        /// <summary>
        /// @brief SLOPETESTノイズ計算
        /// </summary>
        private bool CalculateSLOPETESTNoise(float width)
        {
            // SlopeTest
            bool bRet = true;

            // Without a positive interval both indices stay 0, and the slope helper then returns
            // E_INVALIDARG.
            int nstart = 0;
            int nstop = 0;
            if (0 < _lssChromatogramObject.Interval)
            {
                // datatype.h	:	int _start, int _stop	...ポイント数
                nstart = Math.Max(0, (int)((_noiseFrom - _delayTime) / (_lssChromatogramObject.Interval / 60000.0)));
                // The stop point lands one before the range end: noiseTo 2.0 gives 240 - 1 = 239.
                nstop = (int)((_noiseTo - _delayTime) / (_lssChromatogramObject.Interval / 60000.0)) - 1;
            }

            float noiseResult;

            // The same interval is passed as both the base rate and the rate, so the helper's rate
            // ratio is 1.
            IoModuleResult ret = NCBMTool_CalcSlopeTestEx(
                out noiseResult,
                    _lssChromatogramObject.ChromList,
                    (int)_lssChromatogramObject.Interval,
                    (int)_lssChromatogramObject.Interval,
                    nstart,
                    nstop,
                    width);

            // Stored even on failure, in which case the helper has set it to 0.
            _noiseResult = noiseResult;

            if (Tool.Failed(ret))
            {
                bRet = false;
            }

            return bRet;
        } // CalculateSLOPETESTNoise

        #endregion


        #region ドリフト計算

        /// <summary>
        /// Driftを求める
        /// </summary>
        private bool CalculateDrift()
        {
            // Computes two drift figures per hour over the drift range. The STD figure uses the
            // end-to-end height change; the LSM figure uses the rise of a least-squares line over
            // the same span, fitted with peak ranges excluded.
            bool bRet = true;

            if (IsEmpty())
            {
                bRet = false;
            }
            else
            {
                if (_chromDataArray == null)
                {
                    return false;
                }

                uint from = TimeToIndex(_driftFrom);
                uint to = TimeToIndex(_driftTo);

                double f_1 = 0.0; // arctg（直線と水平線（時間軸）の傾き）
                double f_2 = 0.0;
                double dTime = 0.0;
                double dHeight = 0.0;

                //direct calculate 
                if (to <= from)
                {
                    _sTDDrift = 0.0;
                    _lSMDrift = 0.0;

                    return false;
                }

                // For mass data IndexToTime returns 0, so dTime is 0 and both drift fields keep
                // their previous values.
                dTime = IndexToTime(to) - IndexToTime(from);
                dHeight = _chromDataArray[to] - _chromDataArray[from];

                if (dTime > 0.0)
                {
                    // Height change per minute × 60 gives per hour: a rise of 0.5 over 10 min
                    // gives 3.
                    _sTDDrift = dHeight / dTime * 60.0;
                }

                // The slope is per unit of _time, which is a point index for 2D data, so
                // multiplying by the _time span gives the fitted rise across the range.
                CalculateFactor(from, to, ref f_1, ref f_2);
                dHeight = f_1 * (_time[to] - _time[from]);

                if (dTime > 0.0)
                {
                    // Same per-hour scaling as the STD figure, applied to the fitted rise.
                    _lSMDrift = dHeight / dTime * 60.0;
                }
            }

            return bRet;
        } // CalculateDrift

        /// <summary>
        /// ノイズ計算結果を取得する
        /// </summary>
        public double GetNoiseResult()
        {
            // 計算式異なるので_noiseResult計算が終わった時点でここへ来る
            if (0 < _aSTMNoiseMSList.Count())
            {
                // Whenever the MS window list has entries, the result is recomputed from it on
                // every read; in eASTMPROC each read adds the list again to the running totals.
                CalcResultASTMNoiseMS();
            }

            return _noiseResult;
        } // GetNoiseResult


        /// <summary>
        /// ASTM法追加修正クロマトと特定点情報後にこれをうごかす
        /// </summary>
        private IoModuleResult CalcResultASTMNoiseMS()
        {
#region _noiseResult（検出結果）計算 ASTM/ASTM PROC
            // Cuts the range into period-long slots starting at the first recorded window. It
            // averages the values of the entries whose start falls in each slot, then averages
            // those slot averages. Because the list accumulates across runs, repeated windows with
            // the same start are pooled in the same slot.
            uint uAstmSec = (uint)_aSTMNoiseMSList.Count();
            IoModuleResult bRet = IoModuleResult.S_OK;
            double dASTMNoise = 0.0;
            _noiseResult = 0.0;
            double dAstm_SecPeriod = _aSTMPeriod / 60.0;
            double dFrom = _aSTMNoiseMSList[0].from;
            double dTo = dFrom + dAstm_SecPeriod;
            List<double> vAveVal = new List<double>();
            // Slots continue until the slot start passes _noiseTo, so a final slot starting at the
            // range end is still examined.
            while (Tool_CompareDouble(dFrom, _noiseTo, CompareMinDigit) != (int)ECompareResult.eLarger)
            {
                double dAve = 0.0;
                uint uNum = 0;
                for(int iAstmSec = 0;	iAstmSec < uAstmSec;	++iAstmSec)
                {
                    ASTMNoiseMS astmNoiseMS = new ASTMNoiseMS();
                    astmNoiseMS.from = _aSTMNoiseMSList[iAstmSec].from;
                    astmNoiseMS.to = _aSTMNoiseMSList[iAstmSec].to;
                    // An entry belongs to a slot when its start is at or after the slot start and
                    // before the slot end, at 5 decimals.
                    if (Tool_CompareDouble(dFrom , astmNoiseMS.from) != (int) ECompareResult.eLarger &&
                        Tool_CompareDouble(astmNoiseMS.from, dTo) == (int) ECompareResult.eSmaller)
                    {
                        dAve += _aSTMNoiseMSList[iAstmSec].value;
                        ++uNum;
                    }
                }
                // Empty slots are skipped and do not pull the mean toward zero.
                if (0 < uNum)
                {
                    vAveVal.Add( dAve / uNum);
                }

                dFrom = dTo;
                dTo += dAstm_SecPeriod;
            }

            uint uAvesize = (uint)vAveVal.Count();
            double dAveValue = 0.0;
            for(int iv = 0;	iv < uAvesize;	++iv)
            {
                dAveValue += ( vAveVal[iv]);
            }

            //store noise result
            switch (Mode)
            {
                // 今までの計算方法
                case ENoiseMethod.eASTM:
                    if (0 < uAvesize)
                    {
                        dASTMNoise = dAveValue / uAvesize;
                    }
                    else
                    {
                        dASTMNoise = 0.0;
                    }

					_noiseResult = dASTMNoise;
                    break;
                case ENoiseMethod.eASTMPROC:
                    // These are the same running totals that CalculateASTMNoise uses in eASTMPROC
                    // mode.
                    _n += uAvesize;
                    _aSTMPROCNoise += dAveValue;
                    if (0 < _n)
                    {
                        _noiseResult = _aSTMPROCNoise / _n;
                    }
                    break;
            }
            // ノイズ下限値機能
            if (UseMinNoise)
            {
                // The ASTM floor is applied to the pooled result.
                _noiseResult = Math.Max(_noiseResult, MinNoiseValue.ASTM());
            }

            return (bRet);
#endregion
        } // CalcResultASTMNoiseMS


        /// <summary>
        /// 最小二乗法の計算解を求める   
        ///
        /// 最小二乗法の式から、回帰直線を求める
        /// y = Aｘ＋B
        /// </summary>
        private bool CalcLeastSquaresMethod(double[] xlist, double[] ylist, uint[] uselist, int n, ref double dA, ref double dB)
        {
            // Both outputs are zeroed first, so a failure returns a line of 0.
            dA = 0.0;
            dB = 0.0;

            // n is the array length passed in; uselist filters which entries count.
            if (n < 2)
            {
                return false;
            }

            double m = 0.0;
            double sumX = 0.0;
            double sumY = 0.0;
            double sumXX = 0.0;
            double sumXY = 0.0;

            // Example: points (0,1), (1,3) and (2,5) give m 3, sumX 3, sumY 9, sumXX 5 and sumXY
            // 13, so the denominator is 15 - 9 = 6, A = (39 - 27) / 6 = 2 and B = (45 - 39) / 6 =
            // 1.
            for (int i = 0; i < n; ++i)
            {
                if (uselist == null || uselist[i] != 0)
                {
                    double x = xlist[i];
                    double y = ylist[i];

                    sumX += x;
                    sumY += y;
                    sumXX += x * x;
                    sumXY += x * y;

                    m++;
                }
            }

            // The denominator is zero when the used points have fewer than two distinct x values,
            // and the fit then fails.
            if (m * sumXX - sumX * sumX != 0.0)
            {
                dA = (m * sumXY - sumX * sumY) / (m * sumXX - sumX * sumX);
            }
            else
            {
                return false;
            }

            if (m * sumXX - sumX * sumX != 0.0)
            {
                dB = (sumXX * sumY - sumXY * sumX) / (m * sumXX - sumX * sumX);
            }
            else
            {
                return false;
            }

            return true;
        } // CalcLeastSquaresMethod

        /// <summary>
        /// 最小二乗法の計算解を求める。最大値、最小値を取得する
        /// </summary>
        private bool CalcLeastSquaresMethodMaxMin(double[] xlist, double[] ylist, uint[] uselist, int n
            , ref double dA, ref double dB, ref double dMax, ref double dMin)
        {
            if (!CalcLeastSquaresMethod(xlist, ylist, uselist, n, ref dA, ref dB))
            {
                // エラー発生
                return false;
            }

            // Residual extremes start at 0, so dMax is never negative and dMin never positive.
            dMax = 0.0;
            dMin = 0.0;

            // 回帰直線からの差分の最大値、最小値を求める
            for (int i = 0; i < n; ++i)
            {
                if (uselist == null || uselist[i] != 0)
                {
                    // Residuals are measured over the same used points as the fit.
                    double def = dA * xlist[i] + dB;
                    double ref2 = ylist[i] - def;
                    dMax = Math.Max(dMax, ref2);
                    dMin = Math.Min(dMin, ref2);
                }
            }
            return true;
        }

        /// <summary>
        /// ピークの存在しない区間の傾きをもとめる
        /// </summary>
        private bool CalculateMaxMin2(bool bFull, double dFrom, double dTo, ref double dA, ref double dB, ref double pdMax, ref double pdMin)
        {
            // Marks the indices from dFrom to dTo as usable, then unmarks every peak range. It
            // requires a usable point in each half of the window, fits a line over the whole
            // buffer through that mask, and returns slope, intercept and the residual extremes.
            if (_chromDataArray == null) return false;

            uint[] pulUse = null;

            uint from = TimeToIndex(dFrom);
            // TimeToIndex is unsigned, so this rejects an end that maps to index 0.
            if (TimeToIndex(dTo) <= 0)
            {
                return false; // TimeToIndex(dTo) - 1が0の場合はほかに移動
            }

            uint to = 0;
            // With bFull false the end point is dropped, as in CalculateMaxMin.
            if (bFull) to = TimeToIndex(dTo);
            else to = TimeToIndex(dTo) - 1;

            // 質量クロマトを使用する場合は、CMassChromDataを使う
            uint numOfData = _useMassChromato ?
                _massChromatogramObject.TotalPoints : _lssChromatogramObject.TotalPoints;

            // 2D/MSクロマトの一致および範囲内を考慮する場合、配列数はクロマトデータ数と同じ必要がある。
            pulUse = Enumerable.Repeat<uint>(0, (int)numOfData).ToArray();
            if (pulUse == null) return false;

            for (int i = (int)from; i <= to && i < numOfData; ++i)
            {
                pulUse[i] = 1;

            }

            for (int j = 0; j < _peakDetectedRangeArray.Count; ++j)
            {

                // 2D/MSクロマトの一致および範囲内を考慮する場合に必要
                PeakDetectedRange pkTr = new PeakDetectedRange();
                pkTr.from = _peakDetectedRangeArray[j].from;
                pkTr.to = _peakDetectedRangeArray[j].to;
                // Peak ranges override the window, so a peak inside the window is left out of the
                // fit.
                for (int i = (int)pkTr.from; i <= pkTr.to && i < numOfData; ++i)
                {
                    pulUse[i] = 0;
                }
            }

            // Use LSM
            //
            // 最大/最小値を求める前に、後続の計算において最小二乗法が破綻しないように、チェックしておく
            // ・クロマト全域が Ignored Regions と換われているとき
            // ・クロマトの後半部分が Ignored Regions と換われているとき（この場合x軸情報が0となり、分母も0となってエラーになる）
            uint middle = (from + to) / 2;		// クロマトの半分地点

            bool isValidStart = false;
            for (uint i = from; i < middle; i++)
            {
                if (pulUse[i] == 1)
                {
                    isValidStart = true;
                    break;
                }
            }
            if (!isValidStart) return false;
            
			// ノイズ計算範囲が少ないと無限大の計算が発生する処理回避処理
			// 後半に1つも有効な点がないときfalseを返す。
			bool isValidStop = false;
            for (uint i = middle; i <= to; i++)
            {
                if (pulUse[i] == 1)
                {
                    isValidStop = true;
                    break;
                }
            }
            if (!isValidStop) return false;

            double dMax = 0.0, dMin = 0.0;

            // 傾きと切片を用いて最大最小を求める
            bool bRet = CalcLeastSquaresMethodMaxMin(_time, _chromDataArray, pulUse,
                (int)(numOfData), ref dA, ref dB, ref dMax, ref dMin);

            if (pulUse != null) pulUse = null;

            // The caller's residual outputs are written only on success, while slope and intercept
            // are written whatever the result.
            if (bRet)
            {
                // minmaxを設定
                pdMax = dMax;
                pdMin = dMin;
            }
            return bRet;

        } // CalculateMaxMin2



        /// <summary>
        /// ２次元クロマトの最大値、最小値を求める
        /// 最小二乗法で求めた推定直線から差し引いて、 
        /// Ignored Regions（ピーク検出範囲）を除外して処理します
        /// </summary>
        private bool CalculateMaxMin(bool full, double from, double to, ref double maxRef, ref double minRef)
        {
            // Fits a least-squares line over the window's non-peak points and returns the largest
            // and smallest residuals from it, both starting at 0. Example: residuals ranging from
            // -0.3 to 0.4 give max 0.4 and min -0.3, a peak-to-peak of 0.7.
            IoModuleResult ret = IoModuleResult.S_OK;

            uint f = TimeToIndex(from);
            uint t = 0;
            // A full window includes its end index; otherwise the end stops one short, and an end
            // at index 0 gives 0, which CalculateFactor then rejects.
            if (full)
            {
                t = TimeToIndex(to);
            }
            else if (0 < TimeToIndex(to))
            {
                t = TimeToIndex(to) - 1;
            }
            else
            {
                t = 0;
            }

            double fTmp_factor1 = 0.0;
            double fTmp_factor2 = 0.0;
            double minTmp = 0.0, maxTmp = 0.0, def = 0.0;

            // No buffer means no data, and the caller aborts.
            if (_chromDataArray == null)
            {
                ret = IoModuleResult.E_FAIL;
                return false;
            }

            if (Tool.Succeeded(ret))
            {
                // Fails when the window covers fewer than two indices.
                if (!CalculateFactor(f, t, ref fTmp_factor1, ref fTmp_factor2))
                {
                    ret = IoModuleResult.E_FAIL;
                    return false;
                }
            }

            if (Tool.Succeeded(ret))
            {
                uint[] isPeak = null;

                uint numOfData = 0;
                if (!_useMassChromato)
                {
                    numOfData = _lssChromatogramObject.TotalPoints;
                }
                else
                {
                    numOfData = _massChromatogramObject.TotalPoints;
                }

                uint numOfPeak = (uint)_peakDetectedRangeArray.Count();
                // The peak mask is only built when peak ranges exist; with none, every point in
                // the window counts.
                if (0 < numOfData && 0 < numOfPeak)
                {
                    isPeak = Enumerable.Repeat<uint>(0, (int)numOfData).ToArray();
                    if (isPeak == null)
                    {
                        ret = IoModuleResult.E_OUTOFMEMORY;
                        return false;
                    }
                }

                // Ignored Regionsの判定処理

                for (int i = 0; i < numOfPeak; ++i)
                {
                    PeakDetectedRange pkTr = new PeakDetectedRange();
                    pkTr.from = _peakDetectedRangeArray[i].from;
                    pkTr.to = _peakDetectedRangeArray[i].to;

                    for (int j = (int)pkTr.from; j <= pkTr.to && j < numOfData; ++j)
                    {
                        isPeak[j] = 1;
                    }
                }

                minTmp = maxTmp = 0.0;

				// 2次元クロマトの最大値、最小値を求める
                // 最小二乗法で求めた推定直線から差し引いて考える
                for (uint i = f; i <= t && i < numOfData; ++i)
                {
                	if (isPeak == null || 0 == isPeak[i])
                	{
                		double loData = _chromDataArray[i];

                		def = fTmp_factor1 * _time[i] + fTmp_factor2;
                		double offLoData = loData - def;

                		if (offLoData > maxTmp)
                		{
                			maxTmp = offLoData;
                		}
                		if (offLoData < minTmp)
                		{
                			minTmp = offLoData;
                		}
                	}
                }

                if (isPeak != null)
                {
                    isPeak = null;
                }

                maxRef = maxTmp;
                minRef = minTmp;

            }
            // Succeeds even when every point was excluded, leaving both extremes at 0.
            return true;
        } // CalculateMaxMin


        /// <summary>
        /// 係数計算を行う
        /// </summary>
        private bool CalculateFactor(uint from, uint to, ref double f1, ref double f2)
        {
            // Least-squares slope f1 and intercept f2 over indices from..to, inclusive, skipping
            // peak ranges; _time supplies x and the intensities supply y.
            bool bRet = true;

            if (_chromDataArray == null)
            {
                return false;
            }

            // A collapsed or reversed index range gives a zero line and fails.
            if (to <= from)
            {
                f1 = 0.0;
                f2 = 0.0;
                return false;
            }

            uint[] isPeak = null;

            uint numOfData = 0;
            if (!_useMassChromato)
            {
                numOfData = _lssChromatogramObject.TotalPoints;
            }
            else
            {
                numOfData = _massChromatogramObject.TotalPoints;
            }
            uint numOfPeak = (uint)_peakDetectedRangeArray.Count();
            if (0 < numOfData && 0 < numOfPeak)
            {
                isPeak = Enumerable.Repeat<uint>(0, (int)numOfData).ToArray();
                if (isPeak == null)
                {
                    bRet = false;
                }
            }

            // Ignored Regionsの判定処理

            for (int p = 0; p < numOfPeak; ++p)
            {

                PeakDetectedRange pkTr = new PeakDetectedRange();
                pkTr.from = _peakDetectedRangeArray[p].from;
                pkTr.to = _peakDetectedRangeArray[p].to;

                for (int i = (int)pkTr.from; i <= pkTr.to && i < numOfData; ++i)
                {
                    isPeak[i] = 1;
                }
            }

            double x = 0.0;
            double y = 0.0;

            double n = 0.0;
            double sumX = 0.0;
            double sumY = 0.0;
            double sumXX = 0.0;
            double sumXY = 0.0;

            // Points beyond the point count are not read.
            for (uint i = from; i <= to && i < numOfData; ++i)
            {
                if (isPeak == null || 0 == isPeak[i])
                {
                    // x = 時間
                    // y = クロマトの値
                    x = _time[i];
                    y = _chromDataArray[i];

                    sumY += y;
                    sumX += x;

                    sumXX += x * x;
                    sumXY += x * y;

                    n++;
                }
            }

            if (isPeak != null)
            {
                isPeak = null;
            }

            // When fewer than two distinct x values remain, the line is set to 0 but the method
            // still returns success, so residuals are then taken from zero.
            if (n * sumXX - sumX * sumX != 0.0)
            {
                f1 = (n * sumXY - sumX * sumY) / (n * sumXX - sumX * sumX);
            }
            else
            {
                f1 = 0.0;
            }

            if (n * sumXX - sumX * sumX != 0.0)
            {
                f2 = (sumXX * sumY - sumXY * sumX) / (n * sumXX - sumX * sumX);
            }
            else
            {
                f2 = 0.0;
            }

            return bRet;
        } // CalculateFactor

        #endregion

        #endregion

        /// <summary>
        /// ドリフトの結果を取得する
        /// </summary>
        internal double GetDriftResult(EDriftMethod nMode)
        {
            // Any method other than the two listed gives 0.
            double ret = 0.0;

            // Results come from the last CalculateDrift that got past its range check.
            switch (nMode)
            {
                case EDriftMethod.eSTDDrift:
                    ret = _sTDDrift;
                    break;
                case EDriftMethod.eLSMDrift:
                    ret = _lSMDrift;
                    break;
            }

            return ret;
        }

        #region Private type
        /// <summary>
        /// ピーク検出範囲リスト構造体
        /// </summary>
        private class PeakDetectedRange
        {
            /// <summary>
            /// An inclusive index range set from minutes by SetPeakDetectedRange.
            /// </summary>
            public PeakDetectedRange()
            {
                from = 0;
                to = 0;
            }

            public uint from { get; set; }
            public uint to { get; set; }
        }

        /// <summary>
        /// ASTM法計算情報を入れたリスト
        /// </summary>
        private class ASTMNoiseMS
        {
            /// <summary>
            /// Window bounds in minutes and the window's peak-to-peak residual.
            /// </summary>
            public double from { get; set; }
            public double to { get; set; }
            public double value { get; set; }

            public ASTMNoiseMS()
            {
                value = 0.0;
            }

        }
        #endregion


        #region Util Function

        /// <summary>
        /// ２つのdouble値を小数点以下によって評価。
        /// </summary>
        /// <param name="val1"> 比較値１ </param>
        /// <param name="val2"> 比較値２ </param>
        /// <param name="numOfDecimals"> 何位までの小数まで判別するか </param>
        /// <returns>   -1 : val1 &lt; val2
        ///              1 : val1 &gt; val2
        ///              0 : 等しい
        /// </returns>
        public static short Tool_CompareDouble(double val1, double val2, short numOfDecimals = CompareMinDigit)
        {
            // Values within 10^-(digits+1) of each other compare equal; with the default of 5
            // digits the tolerance is 1e-6, so 1.0000004 equals 1.0 while 1.000002 is larger.
            short ret = 0;
            double val = val1 - val2;
            double gei = Math.Pow(10.0, -numOfDecimals - 1);
            double iv = Math.Abs(val);
            if (iv < gei)
            {
                ret = (int)ECompareResult.eEqual;
            }
            else if (val < 0.0)
            {
                ret = (int)ECompareResult.eSmaller;
            }
            else
            {
                ret = (int)ECompareResult.eLarger;
            }
            return ret;
        } // Tool_CompareDouble

        /// <summary>
        /// SlopeTestノイズを計算する
        /// </summary>
        private static IoModuleResult NCBMTool_CalcSlopeTestEx(out float slope, IList<double> chromList, int baseSamplingRate, int samplingRate, int startPoint, int stopPoint, float width)
        {
            // Both rates are in milliseconds per point; dividing by 1000 gives seconds.
            float	nInt = samplingRate / 1000.0f;
            float	bi   = baseSamplingRate / 1000.0f;

            // A ratio of rates below 1 is raised to 1 so that each block has at least one point.
            int	num = samplingRate / baseSamplingRate;
            num = num == 0 ? 1 : num;
                
            // Points per block from the width: width 5 at 0.5 s per point gives 5 / 10 / 0.5 = 1;
            // at least 1 is kept.
            int	need = (int)(width / 10.0f / nInt);
            need = need == 0 ? 1 : need;

            need *= num;
                
            slope = 0.0f;

            // Start and stop in seconds from the point numbers and the base rate.
            float	initial = startPoint * bi;
            float	end = stopPoint * bi;

            // The range must hold more points than one block; a zero-length range always fails
            // here.
            if (need > stopPoint - startPoint) return IoModuleResult.E_INVALIDARG;

            // 開始点の計算
            double	tmp = 0.0;
            for (int i=0; i<need ;i++)	tmp += chromList[startPoint + i];
                
            double sum = 0.0;
            // Sums consecutive blocks of need points and adds the absolute change between
            // neighbouring blocks. With need 2, start 0 and stop 7 the blocks are 0–1, 2–3, 4–5
            // and 6–7, since 6 ≤ 7 - 2 + 1.
            for (int loop = startPoint + need; loop <= stopPoint - need +1 ;loop += need) {
                double	tmp2 = 0;
                for (int i=0; i<need ;i++)	tmp2 += chromList[loop + i];

                sum += Math.Abs(tmp2 - tmp);
                tmp = tmp2;
            }

            // The total change per minute of range, × 2 / need, becomes the reported slope value.
            slope = (float)(sum / ((end - initial) / 60.0) * 2.0 / need);
            return IoModuleResult.S_OK;
        }

        #endregion

        #region ノイズ下限値機能，ノイズ範囲機能  CalcDriftTest, get min noise range
        /// <summary>
        /// <para> CAUPackagePreDefinedHPP.HPP ノイズ下限値機能 </para>
        /// </summary>
        public class NoiseValue
        {
            /// <summary> ASTM法ノイズ下限値 </summary>
            private double _noiseValueASTM;
            
            /// <summary> デフォルトコンストラクタ </summary>
            public NoiseValue()
            {
            }
            
            /// <summary> ASTMノイズ値が与えられるコンストラクタ </summary>
            /// <param name="noiseValueASTM"> ノイズ下限値ASTMノイズ値</param>
            public NoiseValue(double noiseValueASTM)
            {
                // The floor in ASTM units; the default constructor leaves it at 0, so every floor
                // is 0.
                _noiseValueASTM = noiseValueASTM;
            }
            /// ノイズ下限値ASTMノイズ値
            public double ASTM()
            {
                return _noiseValueASTM;
            }
            /// ノイズ下限値EPノイズ値
            /// EPノイズはASTM/2
            public double EP()
            {
                // Example: an ASTM floor of 0.6 gives an EP floor of 0.3.
                return _noiseValueASTM / 2.0;
            }
            /// ノイズ下限値rmsノイズ値
            /// rms:ASTM/6
            public double rms()
            {
                // Example: an ASTM floor of 0.6 gives an RMS floor of 0.1.
                return _noiseValueASTM / 6.0;
            }
        }

        /// <summary>
        /// <para> 指定範囲内の最低ノイズ区間を求める </para>
        /// <para> CAUConv2DChromAnalysis.CalcDriftTest, FindPeakThreshHigh </para>
        /// </summary>
        private IoModuleResult GetMinNoiseRange(ref int noiseStart, ref int noiseEnd, ref double noise)
        {
            // Slides a window of NoiseInterval across _start_ptime.._end_ptime in scan steps,
            // takes an RMS for each window and keeps the lowest. All times here are milliseconds,
            // and scan timing is read from the mass chromatogram object.
            double minNoise = DBL_MAX;
            long startPoint = _start_ptime;
            long stopPoint = _end_ptime;
            uint timeInterval = 0;

            // The scan step is the fixed interval, or else the shortest interval; with neither the
            // search fails.
            if (_massChromatogramObject.Interval != 0)
                timeInterval = _massChromatogramObject.Interval;
            else
                timeInterval = _massChromatogramObject.MinInterval;
            if (timeInterval == 0) 
            {
                return IoModuleResult.E_FAIL;
            }

            uint tmp;
            // A chromatogram whose minimum and maximum intensity are both 0 is rejected.
            if (_massChromatogramObject.MinInt == 0 && _massChromatogramObject.MaxInt == 0)
            {
                // 取得クロマト
                return IoModuleResult.E_FAIL;
            }

            // A start before the data is raised to StartRT; otherwise it is snapped to the nearest
            // scan. Example: StartRT 0, step 500 and start 1200 give 2.4 + 0.5, truncated to 2, so
            // 1000.
            if (startPoint < _massChromatogramObject.StartRT)
            {
                startPoint = _massChromatogramObject.StartRT;
            }
            else
            {
                if ((startPoint - _massChromatogramObject.StartRT) % timeInterval != 0)
                {
                    // スキャン間隔に合わせて丸める
                    tmp = (uint)(((double)(startPoint - _massChromatogramObject.StartRT) / timeInterval) + 0.5);
                    // A start that rounds to the first scan keeps its unsnapped value.
                    if (0 < tmp)
                    {
                        startPoint = _massChromatogramObject.StartRT + timeInterval * tmp;
                    }
                }
            }

            // A stop past the data is lowered to EndRT; otherwise it is snapped to the nearest
            // scan with the same rounding.
            if (_massChromatogramObject.EndRT < stopPoint)
            {
                stopPoint = _massChromatogramObject.EndRT;
            }
            else
            {
                if ((stopPoint - _massChromatogramObject.StartRT) % timeInterval != 0)
                {
                    // スキャン間隔に合わせて丸める
                    tmp = (uint)(((stopPoint - _massChromatogramObject.StartRT) / (double)timeInterval) + 0.5);
                    if (0 < tmp)
                    {
                        stopPoint = _massChromatogramObject.StartRT + timeInterval * tmp;
                    }
                }
            }

            // Minutes to milliseconds, rounded: 0.05 min gives 3000.
            long interval = (long)(NoiseInterval * 60000f + 0.5f);

            // This is compared with the raw requested span, not the snapped one; a longer window
            // is shortened to that span and the stop is moved to fit.
            if (interval > (_end_ptime - _start_ptime))
            {
                // 有効範囲より無効時間が大きい場合、後部を有効範囲にあわせる
                interval = _end_ptime - _start_ptime;
                stopPoint = startPoint + interval;
            }

            // 計測対象範囲のノイズを算出する
            long noiseStartTime = startPoint;
            long noiseEndTime = stopPoint;
            // Example: start 1000, stop 10000 and window 3000 try starts 1000, 1500 and so on up
            // to 7000; the start at 7500 would end at 10500, so the loop breaks.
            for (long i = startPoint; i < stopPoint; i += timeInterval)
            {
                long prevEndTime = i + interval;
                // The window is applied through SetNoiseCalcTime in minutes; a window that
                // CheckTime rejects also ends the search.
                if (prevEndTime <= stopPoint && SetNoiseCalcTime(i / 60000f, prevEndTime / 60000f))
                {
                    // Each window's RMS excludes peak ranges, and a failing window aborts the
                    // whole search.
                    if (!CalculateRMSNoise())  // @note ノイズ計算開始
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    // 範囲内最低値更新
                    if (minNoise > _noiseResult && _noiseResult != -1.0)
                    {
                        noiseStartTime = i;
                        noiseEndTime = prevEndTime;
                        minNoise = _noiseResult;
                    }
                }
                else
                {
                    // 判定個所が有効範囲を超えたのでループを抜ける
                    break;
                }
            }
            // A search that tried no window reports -1 with the unsnapped start and stop.
            if (minNoise == DBL_MAX)
            {
                minNoise = -1.0;
            }

            // Millisecond bounds are narrowed to int for the caller.
            noiseStart = (int)noiseStartTime;
            noiseEnd = (int)noiseEndTime;
            noise = minNoise;
            return IoModuleResult.S_OK;
        } // GetMinNoiseRange

        /// <summary>
        /// <para> CAUConv2DChromAnalysis.CalcDriftTest </para>
        /// </summary>
        public void GetMinNoiseStartAndEndTime(ref int noiseStartTime, ref int noiseEndTime, ref double noise)
        {
            // Values from the last automatic RMS run; before any run they are 0, 0 and -1.
            noiseStartTime = _noiseStartTime;
            noiseEndTime = _noiseEndTime;
            noise = _noise;
        }


        /// <summary>
        /// <para> CAUConv2DChromAnalysis.CalcDriftTest
        /// 測定区間始点、測定区間終点インデクスをメンバ変数へ代入.</para>
        /// </summary>
        public void SetNoiseTimeRange(int start, int end)
        {
            // Millisecond bounds for the automatic RMS search; they must be set before Calculate
            // in RMS mode with NoiseAuto on.
            _start_ptime = start;
            _end_ptime = end;
        }
        #endregion ノイズ範囲機能
    }
}
