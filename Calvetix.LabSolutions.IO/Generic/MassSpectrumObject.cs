/*
 * Holds one mass spectrum: its scan and segment identity, base-peak and total-intensity summaries,
 * precursor and ionization settings, and lists of centroid points, profile points and per-point
 * saturation bytes. Internal spectrum-list, hit-list and timetable data sit alongside these in
 * private fields. Only code in this assembly can assign the values, but any caller can read them.
 * The Allocate and Reallocate methods size the point lists before they are filled. Normalize
 * rescales centroid intensities against BPInt, and GetSpectrumState, GetAverageRange and
 * GetSubtractRange read the private MassSpecListObject to hand out copies and scan ranges as
 * MassSpectrumRange. Clone gives a copy with its own lists, and Clear returns every member to its
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Mass spectrum data
    /// </summary>
    /// <remarks>
    /// This class is compatible with MassSpectrumObjectCs
    /// </remarks>
    public class MassSpectrumObject
    {
        #region 定数

        /// <summary>number of precursor m/z entries</summary>
        private const int PRECURSORMZ_COUNT = 9;

        #endregion

        #region private メンバ変数

        /// <summary>MassSpecList</summary>
        private MassSpecListObject _massSpcList = new MassSpecListObject();

        /// <summary>Ret time list for TTFL Scan</summary>
        private List<int> _ttflRetTimeList = new List<int>();

        /// <summary>Loop time list for TTFL Scan</summary>
        private List<int> _ttflLoopTimeList = new List<int>();

        /// <summary>MS Library Information</summary>
        private MassHitListObject _massHitList = new MassHitListObject();
        #endregion

        #region プロパティ

        /// <summary>Names of SpecType values the MS processing sets (the value is not known from the code).</summary>
        public static class SpecTypes
        {
            public const short Centroid = 1;
        }

        /// <summary>Spectrum Data Recording Method</summary>
        public short SpecType
        {
            // Every property below has an internal setter, so only code in this assembly can
            // assign it; Clear resets them all.
            get; internal set;
        }
        /// <summary>Scan Mass Step Number(0 to 9)</summary>
        public short MassStep
        {
            get; internal set;
        }
        /// <summary>DDA measurement counting from survey scan(0 to 9)</summary>
        public short DDAGeneration
        {
            get; internal set;
        }
        /// <summary>Scan Segment Number(0 to 63)</summary>
        public short SegmentNo
        {
            get; internal set;
        }
        /// <summary>Scan Event Number within SegmentNo (0 to 99)</summary>
        public short EventNo
        {
            get; internal set;
        }
        /// <summary>precursor mz list</summary>
        public List<int> PrecursorMzList
        {
            // Starts with PRECURSORMZ_COUNT entries, and 0 is the value the constructor and Clear
            // leave in each slot.
            get; internal set;
        }
        /// <summary>Scan number of spectrum</summary>
        public uint ScanNo
        {
            get; internal set;
        }
        /// <summary>Raw start Scan number</summary>
        public uint RawStart
        {
            get; internal set;
        }
        /// <summary>the end Scan number of Raw</summary>
        public uint RawEnd
        {
            get; internal set;
        }
        /// <summary>Rough back scan number</summary>
        public uint BackScan
        {
            get; internal set;
        }
        /// <summary>the start Scan number of Rough back scan</summary>
        public uint BackStart
        {
            get; internal set;
        }
        /// <summary>the end Scan number of Rough back scan</summary>
        public uint BackEnd
        {
            get; internal set;
        }
        /// <summary>Mass value of base peak(1e-5 amu)</summary>
        public int BPMass
        {
            get; internal set;
        }
        /// <summary>Intensity of base peak</summary>
        public int BPInt
        {
            // Normalize divides by this to get its scale ratio and compares each centroid against
            // it to find the base peak; when it is 0, Normalize changes no intensities.
            get; internal set;
        }
        /// <summary>max intensity of profile wave</summary>
        public int ProfileMaxInt
        {
            get; internal set;
        }
        /// <summary>Total of intensity of mass peaks</summary>
        public int TotalInt
        {
            // Normalize rewrites this to the sum of the rescaled centroid intensities.
            get; internal set;
        }
        /// <summary>Number of profile points of mass peak on centroid</summary>
        public int PeakOffset
        {
            get; internal set;
        }
        /// <summary>if it's compensated</summary>
        public bool IsCompensate
        {
            get; internal set;
        }
        /// <summary>precursor charge state</summary>
        public short PrecursorChargeState
        {
            get; internal set;
        }
        /// <summary>precursor scan no</summary>
        public uint PrecursorScanNo
        {
            get; internal set;
        }
        /// <summary>precursor EventExec Number</summary>
        public uint EventExecNo
        {
            get; internal set;
        }
        /// <summary>Event Mode(punctual, extract sampling etc)</summary>
        public short EventMode
        {
            get; internal set;
        }
        /// <summary>accurate mz value for selected ion monitoring</summary>
        public int AcqModeMz
        {
            get; internal set;
        }
        /// <summary>mode of analysis method(0 to 11)</summary>
        public AcqModes AnalysisMode
        {
            get; internal set;
        }
        /// <summary>columns of subtracting correction</summary>
        public List<MassSpecSubtractObject> SubtractInfo
        {
            get; internal set;
        }
        /// <summary>retention time when the scan was executed(millisecond)</summary>
        public int RetentionTime
        {
            get; internal set;
        }
        /// <summary>profile saturation flag(true=saturated/false=not saturated)</summary>
        public bool IsProfileSaturated
        {
            get; internal set;
        }
        /// <summary>polarity(positive/negative)</summary>
        public Polarities Polarity
        {
            get; internal set;
        }
        /// <summary>ionization mode(0 to 64)</summary>
        public IonizationType IfKind
        {
            get; internal set;
        }
        /// <summary>ionization details(0だ～10)</summary>
        public short IfDetail
        {
            get; internal set;
        }
        /// <summary>centroid data list</summary>
        public List<MassSpecMzObject> CentroidList
        {
            // Normalize and Clear replace this with a new list, so a reference taken from the
            // getter beforehand keeps the old contents.
            get; internal set;
        }
        /// <summary>profile data list</summary>
        public List<MassSpecMzObject> ProfileList
        {
            get; internal set;
        }
        /// <summary>saturation data list</summary>
        public List<byte> SaturateList
        {
            // One byte per point, where 0 means not saturated. AllocateMassCentroid sizes it with
            // CentroidList, and AllocateMassProfile sizes it to the profile count only when it
            // already has entries.
            get; internal set;
        }
        /// <summary>List of scan numbers measured by scan averaging</summary>
        public List<uint> AveragedScanList
        {
            get; internal set;
        }
        /// <summary>collision energy</summary>
        public double CollisionEnergy
        {
            get; internal set;
        }
        /// <summary>The retention time list for Timetable file i/f(millisecond)</summary>
        internal List<int> RetTimeList
        {
            get
            {
                // Returns the live backing list, so code in the assembly can change it directly;
                // only assignment goes through the copying setter.
                return _ttflRetTimeList;
            }
            set
            {
                if (null == value)
                {
                    _ttflRetTimeList = new List<int>();
                }
                else
                {
                    _ttflRetTimeList = new List<int>(value);
                }
            }
        }
        /// <summary>The loop time list for Timetable file i/f(millisecond)</summary>
        internal List<int> LoopTimeList
        {
            get
            {
                // Same pattern as RetTimeList: the live list is returned, a copy is stored on
                // assignment, and null becomes an empty list.
                return _ttflLoopTimeList;
            }
            set
            {
                if (null == value)
                {
                    _ttflLoopTimeList = new List<int>();
                }
                else
                {
                    _ttflLoopTimeList = new List<int>(value);
                }
            }
        }
        /// <summary>true if merged spectrum</summary>
        public bool IsMergedSpectrum
        {
            get
            {
                // Derived, not stored: it is true only when MergedInfoList is non-null with at
                // least one entry, so Clear, which assigns an empty list, makes it false.
                return (this.MergedInfoList != null) && (0 < this.MergedInfoList.Count);
            }
        }
        public List<MassMergedSpecObject> MergedInfoList
        {
            get; internal set;
        }

        /// <summary>
        /// This and the five properties after it are reset to 0 or false by Clear and copied as
        /// values by MemberwiseClone in Clone.
        /// </summary>
        public long BPMassHigh
        {
            get;internal set;
        }

        public double StartCE
        {
            get; internal set;
        }

        public double EndCE
        {
            get; internal set;
        }

        public long AcqModeMzHigh
        {
            get; internal set;
        }

        public int QTransmissionWidthMz
        {
            get; internal set;
        }

        public bool IsCenterPrecursorMz
        {
            get; internal set;
        }

        /// <summary>MassSpecList</summary>
        internal MassSpecListObject MassSpcList
        {
            get
            {
                return _massSpcList;
            }
            set
            {
                if (null != value)
                {
                    // Stores a Clone, so the caller's MassSpecListObject and this object do not
                    // hold the same instance.
                    _massSpcList = value.Clone();
                }
                else
                {
                    // Null clears the existing instance rather than assigning null, which keeps
                    // _massSpcList usable by GetSpectrumState, GetAverageRange and
                    // GetSubtractRange.
                    _massSpcList.Clear();
                }
            }
        }

        /// <summary>MS Lib ratio's list</summary>
        internal MassHitListObject MassHitList
        {
            get
            {
                return _massHitList;
            }
            set
            {
                if (null != value)
                {
                    // Same rule as MassSpcList: a clone is stored, and null empties the current
                    // hit list in place.
                    _massHitList = value.Clone();
                }
                else
                {
                    _massHitList.Clear();
                }
            }
        }
        #endregion

        #region Initialize & Terminate

        /// <summary>
        /// Constructor
        /// </summary>
        public MassSpectrumObject()
        {
            //初期化
            PrecursorMzList = new List<int>();
            // Pre-fills the fixed PRECURSORMZ_COUNT slots with zeros; with the other lists created
            // empty below, every collection property starts non-null.
            for (int i = 0; i < PRECURSORMZ_COUNT; i++)
            {
                PrecursorMzList.Add(0);
            }

            SubtractInfo = new List<MassSpecSubtractObject>();
            CentroidList = new List<MassSpecMzObject>();
            ProfileList = new List<MassSpecMzObject>();
            SaturateList = new List<byte>();
            AveragedScanList = new List<uint>();
            MergedInfoList = new List<MassMergedSpecObject>();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// make copy this object
        /// </summary>
        /// <returns>the copied MassSpectrumObject</returns>
        public MassSpectrumObject Clone()
        {
            // MemberwiseCloneはshallow copy
            var cpy = (MassSpectrumObject)MemberwiseClone();

            // shallow copyにより、Referenceをコピーしてしまったメンバーをdeep copyする
            cpy.PrecursorMzList = new List<int>(PrecursorMzList);
            // Each element's own Clone is taken, so the copy's lists do not hold the same
            // MassSpecSubtractObject, MassSpecMzObject or MassMergedSpecObject objects as this
            // one. Lists of plain numbers only need a new List.
            cpy.SubtractInfo = SubtractInfo.Select(x => x.Clone()).ToList();
            cpy.CentroidList = CentroidList.Select(x => x.Clone()).ToList();
            cpy.ProfileList = ProfileList.Select(x => x.Clone()).ToList();
            cpy.SaturateList = new List<byte>(SaturateList);
            cpy.AveragedScanList = new List<uint>(AveragedScanList);
            cpy.MergedInfoList = MergedInfoList.Select(x => x.Clone()).ToList();
            // MemberwiseClone also copied the private backing fields as references, so they are
            // replaced here. Without this, Clear on one object's _massSpcList or _massHitList
            // would also empty the other's.
            cpy._massSpcList = this._massSpcList.Clone();
            cpy._ttflRetTimeList = new List<int>(this._ttflRetTimeList);
            cpy._ttflLoopTimeList = new List<int>(this._ttflLoopTimeList);
            cpy._massHitList = this._massHitList.Clone();

            return cpy;
        }

        /// <summary>
        /// allocate centroid data area
        /// </summary>
        /// <param name="points">number of elements</param>
        /// <returns>result</returns>
        public IoModuleResult AllocateMassCentroid(uint points)
        {
            // An empty CentroidList means a fresh allocation: both lists are rebuilt with points
            // new entries, and SaturateList is emptied first even if it had entries. Otherwise
            // both are resized and keep their existing entries. Example: CentroidList 0 and
            // SaturateList 4 with points 3 gives 3 and 3; CentroidList 5 with points 2 keeps the
            // first 2 centroids and sizes SaturateList to 2.
            if (0 == CentroidList.Count)
            {
                //Clear
                CentroidList.Clear();
                SaturateList.Clear();

                for (uint i = 0; i < points; i++)
                {
                    CentroidList.Add(new MassSpecMzObject());
                    SaturateList.Add(0);
                }
            }
            else
            {
                ReallocateMassCentroid(points);
                // Resized separately, so a SaturateList whose length differs from CentroidList
                // still ends with exactly points entries.
                ReallocateMassSaturate(points);
            }
            // Always S_OK; no value of points makes this fail.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// reallocate centroid data area
        /// </summary>
        /// <param name="points">number of elements</param>
        /// <returns>result</returns>
        public IoModuleResult ReallocateMassCentroid(uint points)
        {
            // Truncates from the end or appends default MassSpecMzObject entries, and leaves
            // entries below points untouched. Example: Count 5 with points 3 removes indices 3 and
            // 4; Count 2 with points 5 adds 3 new entries; equal counts do nothing.
            if (points < CentroidList.Count)
            {
                // In this branch points is less than an int Count, so it fits in int for the
                // casts.
                int count = (int)(CentroidList.Count - points);
                CentroidList.RemoveRange((int)points, count);
            }
            else if (points > CentroidList.Count)
            {
                for (int i = CentroidList.Count; i < points; i++)
                {
                    CentroidList.Add(new MassSpecMzObject());
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// allcate saturage data area
        /// </summary>
        /// <param name="points">number of elements</param>
        /// <returns>result</returns>
        public IoModuleResult AllocateMassSaturate(uint points)
        {
            // Discards every existing flag instead of resizing, unlike ReallocateMassSaturate,
            // which keeps the leading entries.
            SaturateList.Clear();
            for (uint i = 0; i < points; i++)
            {
                SaturateList.Add(0);
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// reallocate saturage data area
        /// </summary>
        /// <param name="points">number of elements</param>
        /// <returns>result</returns>
        public IoModuleResult ReallocateMassSaturate(uint points)
        {
            // Same truncate-or-pad rule as ReallocateMassCentroid, padding with 0 (not saturated).
            if (points < SaturateList.Count)
            {
                int count = (int)(SaturateList.Count - points);
                SaturateList.RemoveRange((int)points, count);
            }
            else if (points > SaturateList.Count)
            {
                for (int i = SaturateList.Count; i < points; i++)
                {
                    SaturateList.Add(0);
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// allocate profile data area
        /// </summary>
        /// <param name="points">number of elements</param>
        /// <returns>result</returns>
        public IoModuleResult AllocateMassProfile(uint points)
        {
            // Builds a new profile list of points default entries and discards all previous
            // points.
            ProfileList.Clear();
            for (uint i = 0; i < points; i++)
            {
                ProfileList.Add(new MassSpecMzObject());
            }

            // SaturateList is resized only if it already has entries, and then every flag becomes
            // 0; an empty SaturateList stays empty. Example: SaturateList 10 with points 4 gives 4
            // zeros, and SaturateList 0 with points 4 stays at 0.
            if (0 < SaturateList.Count)
            {
                SaturateList.Clear();
                for (uint i = 0; i < points; i++)
                {
                    SaturateList.Add(0);
                }
            }

            return IoModuleResult.S_OK;

        }

        /// <summary>
        /// realocate profile data area
        /// </summary>
        /// <param name="points">number of elements</param>
        /// <returns>result</returns>
        public IoModuleResult ReallocateMassProfile(uint points)
        {
            // Truncate-or-pad like ReallocateMassCentroid; unlike AllocateMassProfile, it leaves
            // SaturateList alone.
            if (points < ProfileList.Count)
            {
                int count = (int)(ProfileList.Count - points);
                ProfileList.RemoveRange((int)points, count);
            }
            else if (points > ProfileList.Count)
            {
                for (int i = ProfileList.Count; i < points; i++)
                {
                    ProfileList.Add(new MassSpecMzObject());
                }
            }

            return IoModuleResult.S_OK;
        }

        #region Work variables

        /// <summary>
        /// clear Maas spectrum work variable
        /// </summary>
        public void Clear()
        {
            // Collection properties get new empty lists rather than being emptied in place. The
            // exceptions are PrecursorMzList, which keeps its PRECURSORMZ_COUNT slots, and the
            // spectrum and hit lists, which are cleared on their existing instances.
            SpecType = 0;
            MassStep = 0;
            DDAGeneration = 0;
            SegmentNo = 0;
            EventNo = 0;
            // Zeroed in place, so the fixed slot count survives Clear.
            for (int i = 0; i < PrecursorMzList.Count; i++)
            {
                PrecursorMzList[i] = 0;
            }
            ScanNo = 0;
            RawStart = 0;
            RawEnd = 0;
            BackScan = 0;
            BackStart = 0;
            BackEnd = 0;
            BPMass = 0;
            BPInt = 0;
            ProfileMaxInt = 0;
            TotalInt = 0;
            PeakOffset = 0;
            IsCompensate = false;
            PrecursorChargeState = 0;
            PrecursorScanNo = 0;
            EventExecNo = 0;
            EventMode = 0;
            AcqModeMz = 0;
            AnalysisMode = AcqModes.None;
            SubtractInfo = new List<MassSpecSubtractObject>();
            RetentionTime = 0;
            IsProfileSaturated = false;
            Polarity = Polarities.None;
            IfKind = IonizationType.None;
            IfDetail = 0;
            CentroidList = new List<MassSpecMzObject>();
            ProfileList = new List<MassSpecMzObject>();
            SaturateList = new List<byte>();
            AveragedScanList = new List<uint>();
            MergedInfoList = new List<MassMergedSpecObject>();
            // Cleared, not replaced, which keeps the non-null rule the MassSpcList and MassHitList
            // setters follow.
            _massSpcList.Clear();
            _ttflRetTimeList = new List<int>();
            _ttflLoopTimeList = new List<int>();
            _massHitList.Clear();
            BPMassHigh = 0;
            AcqModeMzHigh = 0;
            StartCE = 0;
            EndCE = 0;
            QTransmissionWidthMz = 0;
            IsCenterPrecursorMz = false;
        }
        #endregion

        #region 正規化

        /// <summary>
        /// Normalize this instance.
        /// </summary>
        /// <param name="intensity">指定強度</param>
        /// <returns>
        /// StsCode : S_OK         =処理終了
        ///         : E_INVALIDARG = 引数異常
        /// </returns>
        public IoModuleResult Normalize(int intensity)
        {
            // Rejected before anything is touched, so the saturation flags and intensities keep
            // their values on this path.
            if (intensity <= 0)
            {
                //最大強度がゼロ以下の場合は処理しない
                return IoModuleResult.E_INVALIDARG;
            }

            //飽和情報クリア
            ClearAllSaturageFlag();

            // Sum of the rescaled intensities, written to TotalInt only in the scaling branch.
            // When BPInt is 0, TotalInt keeps its previous value, although the saturation flags
            // have still been cleared.
            int totalInt = 0;

            if (BPInt == 0)
            {
                //ベースピークが無いので処理しない
                BPInt = 0;
                totalInt = 0;
            }
            else
            {

                //指定強度の比率
                double ratio = intensity / (double)BPInt;

                //正規化を反映
                foreach (MassSpecMzObject obj in CentroidList)
                {
                    // Peaks equal to the old BPInt are set straight to the target, so the base
                    // peak lands exactly on intensity however ratio rounds.
                    if (obj.Intensity == BPInt)
                    {
                        obj.Intensity = intensity; //誤差による比率を引き継がない
                    }
                    else
                    {
                        // Other peaks are rounded half up by adding 0.5 and truncating. Example:
                        // BPInt 2000 and intensity 1000 give ratio 0.5, so a peak of 3 becomes
                        // (int)(1.5 + 0.5) = 2 and a peak of 1 becomes 1. With BPInt 100000 and
                        // intensity 100, a peak of 400 becomes (int)0.9 = 0.
                        obj.Intensity = (int)(obj.Intensity * ratio + 0.5);
                    }
                    totalInt += obj.Intensity;
                }

                //ゼロ強度のリストは削除する
                var modifiedCentroidList = CentroidList.Where(x => x.Intensity != 0).ToList();
                // Peaks that rounded to 0 are dropped by assigning a new filtered list.
                // SaturateList keeps its length, so after removals the two lists can differ in
                // count.
                CentroidList = modifiedCentroidList;

                //ベースピーク
                BPInt = intensity;
                // Dropped peaks added 0 to totalInt, so the sum matches the filtered list.
                TotalInt = totalInt;
            }

            return IoModuleResult.S_OK;
        }
        #endregion

        #region 飽和

        /// <summary>
        /// Clears the all saturage flag.
        /// </summary>
        private void ClearAllSaturageFlag()
        {
            // The list's length is kept; only the values change.
            if (SaturateList != null)
            {
                //飽和情報F全ての要素SFオフ
                int count = SaturateList.Count, i;
                for (i = 0; i < count; i++)
                {
                    SaturateList[i] = 0; //飽和無し
                }
            }
        }
        #endregion

        #region スペクトル状態
        /// <summary>
        /// Gets the state of the spectrum.
        /// </summary>
        /// <param name="spcList">MassSpecListオブジェクトのコピー先</param>
        /// <param name="subtractInfoList">MassSpecSubtractオブジェクトのコピー先リスト</param>
        /// <param name="averagedList">平均化スペクトル読み取り時の取得範囲リストのコピー先リスト</param>
        /// <returns></returns>
        internal IoModuleResult GetSpectrumState(MassSpecListObject spcList, List<MassSpecSubtractObject> subtractInfoList = null, List<uint> averagedList = null)
        {
            // The output lists are emptied before spcList is checked, so a call with a null
            // spcList still clears them and then returns E_INVALIDARG.
            if (subtractInfoList != null)
            {
                subtractInfoList.Clear();
            }

            if (averagedList != null)
            {
                averagedList.Clear();
            }

            if (spcList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Not changed after this point, so every return past the null check gives S_OK.
            IoModuleResult sts = IoModuleResult.S_OK;

            // MassSpecList
            _massSpcList.CopyTo(spcList);

            // MassSpecSubtractリスト
            if (subtractInfoList != null
                && SubtractInfo != null
                && 0 < SubtractInfo.Count)
            {
                // Each entry is cloned, so the caller's list does not share MassSpecSubtractObject
                // instances with SubtractInfo. The earlier Clear means the result holds only this
                // object's entries.
                foreach (MassSpecSubtractObject obj in SubtractInfo)
                {
                    subtractInfoList.Add(obj.Clone());
                }
            }

            // 平均化範囲リスト
            if (averagedList != null
                && AveragedScanList != null
                && 0 < AveragedScanList.Count)
            {
                // The scan numbers are uint values, so AddRange gives the caller independent
                // copies.
                averagedList.AddRange(AveragedScanList);
            }

            return sts;
        }
        #endregion

        #region 平均化範囲
        /// <summary>
        /// 平均化範囲取得
        /// </summary>
        /// <param name="range">平均化範囲</param>
        public void GetAverageRange(out MassSpectrumRange range)
        {
            range = new MassSpectrumRange();

            // RawMode 0 yields a single-scan range from the top scan and its retention time,
            // leaving ScanEnd and RTEnd at 0. Any other RawMode yields an averaged range from
            // StartScan to EndScan with both retention times.
            if (this._massSpcList.RawMode == 0)
            {
                range.ScanStart = this._massSpcList.RawSpc.TopScan;
                range.RTStart = this._massSpcList.RawSpc.TopRetentionTime;
                range.ScanMode = ScanModes.Single;
            }
            else
            {
                range.ScanStart = this._massSpcList.RawSpc.StartScan;
                range.ScanEnd = this._massSpcList.RawSpc.EndScan;
                range.RTStart = this._massSpcList.RawSpc.StartRetentionTime;
                range.RTEnd = this._massSpcList.RawSpc.EndRetentionTime;
                range.ScanMode = ScanModes.Average;
            }
        }
        #endregion

        #region 副成分除去範囲
        /// <summary>
        /// 副成分除去範囲取得
        /// </summary>
        /// <param name="rangeList">副成分除去範囲リスト</param>
        public void GetSubtractRange(out List<MassSpectrumRange> rangeList)
        {
            rangeList = new List<MassSpectrumRange>();

            // Gives an empty list for SubMode 0, 5 or any unlisted value, and exactly one range
            // otherwise. Modes 1 and 2 take BackSpc's top scan as a single-scan range; modes 3, 4
            // and 6 take its start-to-end span as an averaged range. Check Count before indexing
            // the result.
            switch (this._massSpcList.SubMode)
            {
                case 1: // Background
                case 2: // 副成分
                    {
                        var range = new MassSpectrumRange();
                        range.ScanStart = this._massSpcList.BackSpc.TopScan;
                        range.RTStart = this._massSpcList.BackSpc.TopRetentionTime;
                        range.ScanMode = ScanModes.Single;

                        rangeList.Add(range);
                    }
                    break;

                case 3: // FromToBack
                case 4: // FromToProfile
                    {
                        var range = new MassSpectrumRange();
                        range.ScanStart = this._massSpcList.BackSpc.StartScan;
                        range.ScanEnd = this._massSpcList.BackSpc.EndScan;
                        range.RTStart = this._massSpcList.BackSpc.StartRetentionTime;
                        range.RTEnd = this._massSpcList.BackSpc.EndRetentionTime;
                        range.ScanMode = ScanModes.Average;

                        rangeList.Add(range);
                    }
                    break;

                case 6: // Overlay 
                    {
                        // MS一致と同一扱い
                        var range = new MassSpectrumRange();
                        range.ScanStart = this._massSpcList.BackSpc.StartScan;
                        range.ScanEnd = this._massSpcList.BackSpc.EndScan;
                        range.RTStart = this._massSpcList.BackSpc.StartRetentionTime;
                        range.RTEnd = this._massSpcList.BackSpc.EndRetentionTime;
                        range.ScanMode = ScanModes.Average;

                        rangeList.Add(range);
                    }
                    break;

                case 0: // None
                case 5: // Propotional 
                default:
                    break;
            }
        }
        #endregion

        #endregion
    }
}
