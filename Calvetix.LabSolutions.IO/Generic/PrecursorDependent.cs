/*
 * Holds one entry of precursor information that PrecursorSurvey keeps in its DependentList. It
 * covers segment, event and step numbers, polarity, charge, acquisition mode, collision energy,
 * precursor selection details, and lists of retention times, scan numbers and precursor m/z
 * values. Values are assigned only from this assembly through internal setters. The constructor
 * creates the four collections, and Clear resets every member. Clone and CopyTo give copies whose
 * collections are new instances, so edits to one object's lists do not show in the other.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 親子関係リザルトスキャン
    /// </summary>
    public class PrecursorDependent
    {
        /// <summary>セグメント番号</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short SegmentNo
        {
            // All properties share this internal setter, so outside the assembly an instance can
            // only be read, cloned or cleared.
            get; internal set;
        }

        /// <summary>正負</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public Polarities Polarity
        {
            get; internal set;
        }

        /// <summary>イベントモード</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short EventMode
        {
            get; internal set;
        }

        /// <summary>イベント番号</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short EventNo
        {
            get; internal set;
        }

        /// <summary>スキャンステップ番号</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short MassStep
        {
            get; internal set;
        }

        /// <summary>プリカーサリスト番号</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short PrecursorListIdx
        {
            get; internal set;
        }

        /// <summary>荷電</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public Charges Charge
        {
            get; internal set;
        }

        /// <summary>プリカーサイオンセレクト</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short PrecursorIonSelection
        {
            get; internal set;
        }

        /// <summary>プリカーサ検出方法</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short PrecursorSearchMethod
        {
            get; internal set;
        }

        /// <summary>イベント番号</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short EventNoMySelf
        {
            get; internal set;
        }

        /// <summary>指定 m/z</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public int SpecifiedMz
        {
            get; internal set;
        }

        /// <summary>親のインデックス</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public short ParentIdx
        {
            get; internal set;
        }

        /// <summary>取得方法</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public AcqModes AcqMode
        {
            get; internal set;
        }

        /// <summary>リテンションタイムリスト</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public System.Collections.Generic.List<int> RtList
        {
            // Created by the constructor and replaced, not emptied, by Clear, so a reference taken
            // before Clear keeps the old values.
            get; internal set;
        }

        /// <summary>衝突エネルギー</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public double CollisionEnergy
        {
            get; internal set;
        }

        /// <summary>スキャン番号リスト</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public System.Collections.Generic.List<int> ScanNoList
        {
            get; internal set;
        }

        /// <summary>プリカーサ m/z リスト</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public System.Collections.Generic.List<int> PrecursorMZList
        {
            get; internal set;
        }

        /// <summary>プリカーサ高精度 m/z リスト</summary>
        /// <remarks>取得：IoModule,スキャン番号情報</remarks>
        public System.Collections.Generic.Dictionary<int, long> HighPrecisionPrecursorMZList
        {
            // A new Dictionary with the default comparer is made in the constructor, Clear, Clone
            // and CopyTo, and each copies the int keys and long values entry for entry.
            get; internal set;
        }

        /// <summary>
        /// プリカーサ選択方法
        /// </summary>
        public SelectMethod SelectMethod
        {
            get; internal set;
        }

        /// <summary>
        /// プリカーサ選択位置
        /// </summary>
        public uint SelectIndex
        {
            get; internal set;
        }

        /// <summary>
        /// プリカーサが単一同位体ピークか
        /// </summary>
        public bool IsMonoIsotopic
        {
            get; internal set;
        }

        /// <summary>
        /// BasePeak Intensity
        /// </summary>
        public ulong BasePeakIntensity
        {
            get; internal set;
        }

        /// <summary>
        /// プリカーサ質量
        /// </summary>
        public long PrecursorMass
        {
            get; internal set;
        }

        /// <summary>
        /// プリカーサ検出強度
        /// </summary>
        public ulong PrecursorIntensity
        {
            get; internal set;
        }

        /// <summary>
        /// プリカーサ選択理由
        /// </summary>
        public SelectMethod PrecursorSelectReason
        {
            // Uses the same SelectMethod enum as SelectMethod; Clear resets both to
            // SelectMethod.None.
            get; internal set;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>基本情報のみ初期化</remarks>
        public PrecursorDependent()
        {
            // Only the collections are created here, and every scalar member keeps its type
            // default. Clear instead assigns Polarities.Positive, Charges.Unknown, AcqModes.Scan
            // and SelectMethod.None, so a new instance and a cleared one may differ in those
            // members.
            RtList                       = new System.Collections.Generic.List<int>(); // 取得：IoModule,スキャン番号情報
            ScanNoList                   = new System.Collections.Generic.List<int>(); // 取得：IoModule,スキャン番号情報
            PrecursorMZList              = new System.Collections.Generic.List<int>(); // 取得：IoModule,スキャン番号情報
            HighPrecisionPrecursorMZList = new System.Collections.Generic.Dictionary<int, long>(); // 取得：IoModule,スキャン番号情報
        }

        /// <summary>
        /// この値型メンバのコピーを作る
        /// </summary>
        /// <returns>コピーを返す</returns>
        public PrecursorDependent Clone()
        {
            // MemberwiseCloneはshallow copy
            var cpy = (PrecursorDependent)this.MemberwiseClone();

            // shallow copyにより、Referenceをコピーしてしまったメンバーをdeep copyする
            cpy.RtList = new System.Collections.Generic.List<int>(this.RtList);
            // MemberwiseClone has already copied every scalar and enum member, so only the four
            // collections need new instances.
            cpy.ScanNoList = new System.Collections.Generic.List<int>(this.ScanNoList);
            cpy.PrecursorMZList = new System.Collections.Generic.List<int>(this.PrecursorMZList);
            // Keys and values are value types, so the copied dictionary shares nothing with this
            // object.
            cpy.HighPrecisionPrecursorMZList = new System.Collections.Generic.Dictionary<int, long>(this.HighPrecisionPrecursorMZList);

            return cpy;
        }

        /// <summary>
        /// このオブジェクトをクリアする
        /// </summary>
        public void Clear()
        {
            // Assigns every property; the four collections become new empty instances rather than
            // being emptied in place, so lists a caller obtained earlier keep their contents.
            SegmentNo                    = 0;                                    // 取得：IoModule,スキャン番号情報
            Polarity                     = Polarities.Positive;                  // 取得：IoModule,スキャン番号情報
            EventMode                    = 0;                                    // 取得：IoModule,スキャン番号情報
            EventNo                      = 0;                                    // 取得：IoModule,スキャン番号情報
            MassStep                     = 0;                                    // 取得：IoModule,スキャン番号情報
            PrecursorListIdx             = 0;                                    // 取得：IoModule,スキャン番号情報
            Charge                       = Charges.Unknown;                      // 取得：IoModule,スキャン番号情報
            PrecursorIonSelection        = 0;                                    // 取得：IoModule,スキャン番号情報
            PrecursorSearchMethod        = 0;                                    // 取得：IoModule,スキャン番号情報
            EventNoMySelf                = 0;                                    // 取得：IoModule,スキャン番号情報
            SpecifiedMz                  = 0;                                    // 取得：IoModule,スキャン番号情報
            ParentIdx                    = 0;                                    // 取得：IoModule,スキャン番号情報
            AcqMode                      = AcqModes.Scan;                        // 取得：IoModule,スキャン番号情報
            RtList                       = new System.Collections.Generic.List<int>(); // 取得：IoModule,スキャン番号情報
            CollisionEnergy              = 0;                                    // 取得：IoModule,スキャン番号情報
            ScanNoList                   = new System.Collections.Generic.List<int>(); // 取得：IoModule,スキャン番号情報
            PrecursorMZList              = new System.Collections.Generic.List<int>(); // 取得：IoModule,スキャン番号情報
            HighPrecisionPrecursorMZList = new System.Collections.Generic.Dictionary<int, long>(); // 取得：IoModule,スキャン番号情報
            SelectMethod                 = SelectMethod.None;
            SelectIndex                  = 0;
            IsMonoIsotopic               = false;
            BasePeakIntensity            = 0;
            PrecursorMass                = 0;
            PrecursorIntensity           = 0;
            PrecursorSelectReason        = SelectMethod.None;
        }

        /// <summary>
        /// メンバをコピーする
        /// </summary>
        /// <param name="dst">コピー先</param>
        internal void CopyTo(PrecursorDependent dst)
        {
            // Writes all 25 members into an existing dst instead of returning a new object. dst
            // must not be null, and its previous collections are replaced by copies rather than
            // modified.
            dst.SegmentNo                    = this.SegmentNo;                    // 取得：IoModule,スキャン番号情報
            dst.Polarity                     = this.Polarity;                     // 取得：IoModule,スキャン番号情報
            dst.EventMode                    = this.EventMode;                    // 取得：IoModule,スキャン番号情報
            dst.EventNo                      = this.EventNo;                      // 取得：IoModule,スキャン番号情報
            dst.MassStep                     = this.MassStep;                     // 取得：IoModule,スキャン番号情報
            dst.PrecursorListIdx             = this.PrecursorListIdx;             // 取得：IoModule,スキャン番号情報
            dst.Charge                       = this.Charge;                       // 取得：IoModule,スキャン番号情報
            dst.PrecursorIonSelection        = this.PrecursorIonSelection;        // 取得：IoModule,スキャン番号情報
            dst.PrecursorSearchMethod        = this.PrecursorSearchMethod;        // 取得：IoModule,スキャン番号情報
            dst.EventNoMySelf                = this.EventNoMySelf;                // 取得：IoModule,スキャン番号情報
            dst.SpecifiedMz                  = this.SpecifiedMz;                  // 取得：IoModule,スキャン番号情報
            dst.ParentIdx                    = this.ParentIdx;                    // 取得：IoModule,スキャン番号情報
            dst.AcqMode                      = this.AcqMode;                      // 取得：IoModule,スキャン番号情報
            // New lists built from this object's values, so after the copy dst and the source can
            // be changed independently.
            dst.RtList                       = new System.Collections.Generic.List<int>(this.RtList); // 取得：IoModule,スキャン番号情報
            dst.CollisionEnergy              = this.CollisionEnergy;              // 取得：IoModule,スキャン番号情報
            dst.ScanNoList                   = new System.Collections.Generic.List<int>(this.ScanNoList); // 取得：IoModule,スキャン番号情報
            dst.PrecursorMZList              = new System.Collections.Generic.List<int>(this.PrecursorMZList); // 取得：IoModule,スキャン番号情報
            dst.HighPrecisionPrecursorMZList = new System.Collections.Generic.Dictionary<int, long>(this.HighPrecisionPrecursorMZList); // 取得：IoModule,スキャン番号情報
            dst.SelectMethod                 = this.SelectMethod;
            dst.SelectIndex                  = this.SelectIndex;
            dst.IsMonoIsotopic               = this.IsMonoIsotopic;
            dst.BasePeakIntensity            = this.BasePeakIntensity;
            dst.PrecursorMass                = this.PrecursorMass;
            dst.PrecursorIntensity           = this.PrecursorIntensity;
            dst.PrecursorSelectReason        = this.PrecursorSelectReason;
        }
    }
}
