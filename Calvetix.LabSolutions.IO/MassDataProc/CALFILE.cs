/*
 * Holds calibration data in memory: a header of curve-building conditions with lists of file
 * names, per-peak records that keep up to ten per-point sample amounts and areas, per-point detail
 * records, and a comparer that sorts peaks. Each class gives its own copies of arrays and
 * collections through Clone. Compare returns true when any checked field differs, so true means
 * "changed", not "equal". Point validity lives in two bitmasks, where bit n-1 stands for point n.
 * PeakInfo drives averaging and IsEnable, and the private _enablePoint drives GetEnablePoint.
 * SetEnablePointAll makes the two masks equal, while SetPeakInfo and SetEnablePoint each change
 * only one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Calibration Data File
    /// </summary>
    public class CalibDataFile
    {
        #region CalFileData
        // 検量線作成条件
        // 構造体 T_CAL_CONDI
        /// <summary>
        /// 検量線作成条件
        /// </summary>
        public short MakeCalibCurve { get; internal set; }      // 検量線作成区分  0:基準試料からの計算による 1:基準試料以外のサンプルを基に作成された検量線による定量 2:CM1 3:CM2
        public short LevelMax { get; internal set; }            // 基準試料分析レベル数 (1<=LEVEL_MAX<=MAX_LEVEL)
        public short IdMax { get; internal set; }               // IDの数     (1<=ID_MAX<=MAX_ID)
        public short MakeCalibCurveGroup { get; internal set; } // '検量線作成区分をグループ設定する区分 0:ｸﾞﾙｰﾌﾟ設定しない 1:切替分析ﾃﾞｰﾀ設定
        public short GroupMax { get; internal set; }            // 切替分析ＤＡＴＡ設定回数 gr_max
        public short BuiltBy { get; internal set; }             // 検量線ビルダー'0:初期値 1:一次 2:重み付き一次 3:二次
        public DateTime CalibDateTime { get; internal set; }    // Save date and time for calibration.

        // パラメータに紐づくファイル一覧
        // 時間化区分-レベル番号をキーとしたファイル名リスト
        public Dictionary<short, List<string>> FileNameMap { get; internal set; }   // KEY:(time_tmpr * 10) + (level_no - 1) VALUE:File Name

        /// <summary>
        /// FileNameMap must be created before Initialize runs, because Initialize calls Clear on
        /// it; swapping the two steps would throw a NullReferenceException.
        /// </summary>
        internal CalibDataFile()
        {
            FileNameMap = new Dictionary<short, List<string>>();
            Initialize();
        }

        // Clone
        internal CalibDataFile Clone()
        {
            // MemberwiseClone copies the value fields but shares the FileNameMap reference, so the
            // map and every list are rebuilt to keep later edits to the clone away from the
            // original; the strings themselves are immutable and can be shared.
            var o = (CalibDataFile)base.MemberwiseClone();
            o.FileNameMap = new Dictionary<short, List<string>>();
            foreach (var kvp in FileNameMap) {
                o.FileNameMap[kvp.Key] = new List<string>(kvp.Value);
            }
            return o;
        }

        // All Clear
        internal void Initialize()
        {
            MakeCalibCurve = 0;
            LevelMax = 0;
            IdMax = 0;
            MakeCalibCurveGroup = 0;
            GroupMax = 0;
            BuiltBy = 0;
            // Initialize stamps the current time, so two separately initialized objects will
            // usually differ under Compare, which checks the date exactly.
            CalibDateTime = DateTime.Now;

            FileNameMap.Clear();
        }

        // Compare
        internal bool Compare(CalibDataFile trgParam)
        {
            // Each check returns true at the first difference; only an object identical in every
            // checked field reaches the final false.
            if (MakeCalibCurve != trgParam.MakeCalibCurve)
                return true;

            if (LevelMax != trgParam.LevelMax)
                return true;

            if (IdMax != trgParam.IdMax)
                return true;

            if (MakeCalibCurveGroup != trgParam.MakeCalibCurveGroup)
                return true;

            if (GroupMax != trgParam.GroupMax)
                return true;

            if (BuiltBy != trgParam.BuiltBy)
                return true;

            // CompareTo compares ticks exactly. Checking the counts first lets the loop below look
            // up only this object's keys: equal counts plus every key found means the key sets
            // match.
            if ((CalibDateTime.CompareTo(trgParam.CalibDateTime) != 0)
                || (FileNameMap.Count != trgParam.FileNameMap.Count))
                return true;

            foreach (var kvp in FileNameMap) {
                List<string> lstName;
                if (trgParam.FileNameMap.TryGetValue(kvp.Key, out lstName)) {
                    if (kvp.Value.Count != lstName.Count) {
                        return true;
                    }
                    // Order matters: the same names in a different order count as a difference;
                    // string != compares values ordinally.
                    for (int i = 0; i < kvp.Value.Count; i++) {
                        if (kvp.Value[i] != lstName[i]) {
                            return true;
                        }
                    }
                } else {
                    return true;
                }
            }

            return false;
        }
    }
    #endregion

    #region CalPeakData

    // Peak Data Array
    // 構造体 T_CAL_PEAK_DATA
    /// <summary>
    /// Peak Data Array
    /// </summary>
    public partial class CalibPeak
    {
        /// <summary>
        /// Bitmask of enabled points, bit n-1 for point n, starting at 0xFFFF so that every point
        /// is enabled; it is separate from PeakInfo.
        /// </summary>
        private ushort _enablePoint;

        public short DeFlag { get; internal set; }  // 削除フラグ
        public short PeakInfo { get; internal set; }        // ピーク有効情報 P平均分のビット反転でピーク情報保持
        public short IdNo { get; internal set; }            // ID番号 (1<=idno<=MAX_ID)
        public short LevelNo { get; internal set; }         // レベル番号(1<=level_no<=MAX_LEVEL)

        /// <summary>
        /// AvetimeMax sizes every per-point array and bounds the valid point numbers to 1..10.
        /// </summary>
        private const int AvetimeMax = 10;  // MAX_AVTM（平均化時間個数制限（１０個））
        private const int AvetimeMin = 1;   // MIN_AVTM（平均化時間個数制限（１個））

        public float AvSmplAmount { get; internal set; }        // PEAK[16]   EQ0020 単位つき溶液量(%はFloat[1])
        public float[] SmplAmount { get; internal set; }       // SMPL[16]  EQ0021  単位つき溶液量
        public float ConcCalculated { get; internal set; }
        public float Conc { get; internal set; }                // EQ0025 試料濃度
        public float ConcStd { get; internal set; }             // EQ0026 基準試料濃度
        public double AvAreaRaw { get; internal set; } // PEAK[16]   EQ0030  単位なし溶液量
        public double[] AreaRaw { get; internal set; } // SMPL[16]   EQ0031  単位なし測定溶液量
        public double AvAreaRatio { get; internal set; }        // PEAK[16]   EQ0040  単位無しピーク面積(平均値）
        public double[] AreaRatio { get; internal set; }       // SMPL[16]  EQ0041 単位なしピーク面積
        public double[] AreaIs { get; internal set; }
        public CalibPeakInfo[] CalPeakInfo { get; internal set; }

        public float ConcRatio   // (Conc / ConcStd)
        {
            get
            {
                // Returns 0 when ConcStd is 0 instead of dividing; for example, Conc 2 and ConcStd
                // 4 give 0.5.
                float ConcRatio = 0.0F;
                if (ConcStd != 0.0F) ConcRatio = Conc / ConcStd;
                return ConcRatio;
            }
        }
        public float AvAreaRF   // (AvAreaRatio / ConcRatio)
        {
            get
            {
                float AvAreaRF = 0.0F;
                // For example, AvAreaRatio 1.0 with ConcRatio 0.5 gives 2.0. Only ConcStd is
                // guarded, so with Conc at 0 the double division by a zero ratio follows IEEE
                // rules and gives infinity, or NaN when AvAreaRatio is also 0.
                if (ConcStd != 0.0F) AvAreaRF = (float)(AvAreaRatio / ConcRatio);
                return AvAreaRF;
            }
        }

        internal CalibPeak()
        {
            // Every per-point array is always AvetimeMax long; Clone and CopyTo depend on equal
            // lengths.
            SmplAmount = new float[AvetimeMax];
            AreaRaw = new double[AvetimeMax];
            AreaRatio = new double[AvetimeMax];
            AreaIs = new double[AvetimeMax];

            CalPeakInfo = new CalibPeakInfo[AvetimeMax];
            for (int i = 0; i < CalPeakInfo.Length; i++) {
                CalPeakInfo[i] = new CalibPeakInfo();
            }

            _enablePoint = 0xFFFF;
        }

        // Clone
        internal CalibPeak Clone()
        {
            // Besides the fields copied here, _enablePoint comes across by value through
            // MemberwiseClone; each CalibPeakInfo is cloned so the two peaks share no point
            // records.
            var o = (CalibPeak)base.MemberwiseClone();
            o.SmplAmount = new float[AvetimeMax];
            SmplAmount.CopyTo(o.SmplAmount, 0);
            o.AreaRaw = new double[AvetimeMax];
            AreaRaw.CopyTo(o.AreaRaw, 0);
            o.AreaRatio = new double[AvetimeMax];
            AreaRatio.CopyTo(o.AreaRatio, 0);
            o.AreaIs = new double[AvetimeMax];
            AreaIs.CopyTo(o.AreaIs, 0);
            o.CalPeakInfo = new CalibPeakInfo[AvetimeMax];
            for (int i = 0; i < CalPeakInfo.Length; i++) {
                o.CalPeakInfo[i] = CalPeakInfo[i].Clone();
            }
            return o;
        }

        // Copy
        internal void CopyTo(CalibPeak trgObj)
        {
            // Arrays are copied into the target's existing arrays, which must be at least as long
            // or Array.CopyTo throws, but the target's CalPeakInfo array is replaced with fresh
            // clones; _enablePoint is not copied.
            trgObj.DeFlag = DeFlag;
            trgObj.PeakInfo = PeakInfo;
            trgObj.IdNo = IdNo;
            trgObj.LevelNo = LevelNo;
            trgObj.AvSmplAmount = AvSmplAmount;
            trgObj.ConcCalculated = ConcCalculated;
            trgObj.Conc = Conc;
            trgObj.ConcStd = ConcStd;
            trgObj.AvAreaRaw = AvAreaRaw;
            trgObj.AvAreaRatio = AvAreaRatio;
            SmplAmount.CopyTo(trgObj.SmplAmount, 0);
            AreaRaw.CopyTo(trgObj.AreaRaw, 0);
            AreaRatio.CopyTo(trgObj.AreaRatio, 0);
            AreaIs.CopyTo(trgObj.AreaIs, 0);
            trgObj.CalPeakInfo = new CalibPeakInfo[CalPeakInfo.Length];
            for (int i = 0; i < CalPeakInfo.Length; i++) {
                trgObj.CalPeakInfo[i] = CalPeakInfo[i].Clone();
            }
        }

        // All Clear
        internal void Clear()
        {
            // Resets values only: the arrays keep their length, and CalPeakInfo and _enablePoint
            // are left untouched.
            DeFlag = 0;
            PeakInfo = 0;
            IdNo = 0;
            LevelNo = 0;
            AvSmplAmount = 0.0F;
            ConcCalculated = 0.0F;
            Conc = 0.0F;
            ConcStd = 0.0F;
            AvAreaRaw = 0.0F;
            AvAreaRatio = 0.0F;
            Array.Clear(SmplAmount, 0, SmplAmount.Length);
            Array.Clear(AreaRaw, 0, AreaRaw.Length);
            Array.Clear(AreaRatio, 0, AreaRatio.Length);
            Array.Clear(AreaIs, 0, AreaIs.Length);
        }

        // Compare
        internal bool Compare(CalibPeak trgParam)
        {
            // CalPeakInfo and _enablePoint are not compared, so peaks that differ only there count
            // as unchanged.
            if (DeFlag != trgParam.DeFlag)
                return true;

            if (PeakInfo != trgParam.PeakInfo)
                return true;

            if (IdNo != trgParam.IdNo)
                return true;

            if (LevelNo != trgParam.LevelNo)
                return true;

            if (AvSmplAmount != trgParam.AvSmplAmount)
                return true;

            if (ConcCalculated != trgParam.ConcCalculated)
                return true;

            if (Conc != trgParam.Conc)
                return true;

            if (ConcStd != trgParam.ConcStd)
                return true;

            if (AvAreaRaw != trgParam.AvAreaRaw)
                return true;

            if (AvAreaRatio != trgParam.AvAreaRatio)
                return true;

            // Each array check ends the method with true as soon as Tool.Compare returns true.
            if (Tool.Compare(SmplAmount, trgParam.SmplAmount))
                return true;
            if (Tool.Compare(AreaRaw, trgParam.AreaRaw))
                return true;
            if (Tool.Compare(AreaRatio, trgParam.AreaRatio))
                return true;
            if (Tool.Compare(AreaIs, trgParam.AreaIs))
                return true;

            return false;
        }
        #endregion

        #region CalFile PeakInfo Set/Get
        /// <summary>
        /// GetEnablePoint
        /// </summary>
        /// <param name="aveTime"></param>
        /// <returns></returns>
        public bool GetEnablePoint(short aveTime)
        {
            // 規定範囲内の平均化時間でない場合
            if (aveTime < AvetimeMin || AvetimeMax < aveTime) return false;

            // For example, aveTime 3 tests mask 0x0004; the result is true only if that bit is
            // set.
            if ((_enablePoint & (ushort)(0x0001 << (aveTime - 1))) == 0x0000)
                return false;
            else
                return true;
        }

        /// <summary>
        /// SetEnablePoint (Point Set)
        /// </summary>
        /// <param name="aveTime"></param>
        /// <param name="sw"></param>
        internal void SetEnablePoint(short aveTime, bool sw)
        {
            if (aveTime < AvetimeMin || AvetimeMax < aveTime) return;

            if (sw == true) {
                // For example, aveTime 2 ORs in 0x0002.
                _enablePoint |= (ushort)(0x0001 << (aveTime - 1));
            }
            else {
                // For example, clearing aveTime 2 ANDs with 0xFFFD, leaving every other point as
                // it was.
                _enablePoint &= (ushort)~(0x0001 << (aveTime - 1));
            }
        }

        /// <summary>
        /// SetEnableAllPoint (Point ALL Set)
        /// </summary>
        /// <param name="peakInfo"></param>
        internal void SetEnablePointAll(short peakInfo)
        {
            // Casting the short to ushort keeps the bit pattern (for example, -1 becomes 0xFFFF),
            // so afterwards both masks hold the same bits.
            PeakInfo = peakInfo;
            _enablePoint = (ushort)PeakInfo;
        }

        /// <summary>
        /// SetDisableAllPoint (all diable Set)
        /// </summary>
        internal void SetDisablePointAll()
        {
            // Only _enablePoint is cleared; PeakInfo keeps its bits, so IsEnable and averaging are
            // not affected.
            _enablePoint = 0x0000;
        }
        #endregion

        #region Calculated Sample Amount
        /// <summary>
        /// CalculateAveragedSampleAmount
        /// </summary>
        /// <param name="averagedTimes"></param>
        internal void CalculateAveragedSampleAmount(short averagedTimes)
        {
            // Averages the first averagedTimes sample amounts whose PeakInfo bit is set. For
            // example, PeakInfo 0b101 with averagedTimes 3 and amounts 2, 4, 6 gives (2+6)/2 = 4;
            // if no point is enabled, the result is 0.
            float ave = 0.0F;
            short pointNo_flag = 1;
            long count = 0;
            for (short loop = 0; loop < averagedTimes; loop++) {
                if ((PeakInfo & pointNo_flag) != 0) {
                    ave += SmplAmount[loop];
                    count++;
                }
                pointNo_flag <<= 1;
            }
            AvSmplAmount = ((count > 0) ? ave / count : 0.0f);
        }

        /// <summary>
        /// SetPeakInfo
        /// </summary>
        /// <param name="averagedTimes"></param>
        /// <param name="enable"></param>
        internal void SetPeakInfo(short averagedTimes, bool enable)
        {
            // Point numbers outside 1..10 are ignored without an error.
            if ((averagedTimes < 1) || (averagedTimes > AvetimeMax)) {
                return;
            }

            if (enable) {
                // For example, averagedTimes 4 sets bit 0x0008.
                PeakInfo |= (short)(1 << (averagedTimes - 1));
            }
            else {
                PeakInfo &= (short)~(1 << (averagedTimes - 1));
            }
        }

        /// <summary>
        /// IsEnable
        /// </summary>
        /// <param name="averagedTimes"></param>
        public bool IsEnable(short averagedTimes)
        {
            // Reads PeakInfo rather than _enablePoint, so it can disagree with GetEnablePoint
            // unless SetEnablePointAll has synced them; unlike the setters, it has no range check.
            return ((PeakInfo & (1 << (averagedTimes - 1))) != 0);
        }
        #endregion
    }


    // 構造体 T_CAL_PEAK_INFO
    public class CalibPeakInfo   // CalPeakInfo[peak_no,loop]
    {
        /// <summary>
        /// Holds the detail of one averaging point; CalibPeak keeps ten of these.
        /// </summary>
        public ushort ConcCalcFlag { get; internal set; }
        public double Accuracy { get; internal set; }
        public double PerDev { get; internal set; }
        public double Deviation { get; internal set; }
        public double ConcCalc { get; internal set; }

        public string DetName { get; internal set; }
        public double Drift { get; internal set; }
        public double Noise { get; internal set; }

        internal CalibPeakInfo()
        {
            // DetName starts empty rather than null.
            DetName = "";
        }

        // Clone
        internal CalibPeakInfo Clone()
        {
            // A shallow copy is a full copy here, since every field is a value type or an
            // immutable string.
            return (CalibPeakInfo)base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Sorts peaks by IdNo, then by LevelNo, both ascending.
    /// </summary>
    internal class CalibPeakComparer : IComparer<CalibPeak>
    {
        public int Compare(CalibPeak p1, CalibPeak p2)
        {
            if (p1.IdNo != p2.IdNo) {
                // The shorts are widened to int before subtracting, so the result cannot overflow.
                // For example, IdNo 2 against 5 gives -3, which puts p1 first.
                return p1.IdNo - p2.IdNo;
            }
            else {
                return p1.LevelNo - p2.LevelNo;
            }
        }
    }
}
