/*
 * Holds one survey entry of precursor results: segment, polarity, step, event, acquisition mode,
 * ionization type, retention times, compound name and the PrecursorDependent entries linked to it.
 * Setters are internal, and Clear resets the members to named defaults. Clone and CopyTo give new
 * RtList and DependentList instances, but the dependent entries themselves are shared between
 * source and copy.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// リザルトスキャン出力情報
    /// </summary>
    public class PrecursorSurvey
    {
        /// <summary>そのセグメント番号</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public short SegmentNo
        {
            get; internal set;
        }

        /// <summary>正負</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public Polarities Polarity
        {
            get; internal set;
        }

        /// <summary>スキャンステップの番号</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public short MassStep
        {
            get; internal set;
        }

        /// <summary>イベント番号</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public short EventNoMySelf
        {
            get; internal set;
        }

        /// <summary>取得方法</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public AcqModes AcqMode
        {
            get; internal set;
        }

        /// <summary>イオン化方法</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public IonizationType IfType
        {
            get; internal set;
        }

        /// <summary>リテンションタイムリスト</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public System.Collections.Generic.List<int> RtList
        {
            get; internal set;
        }

        /// <summary>化合物名</summary>
        /// <remarks>取得：IoModule,探索結果情報</remarks>
        public string CompoundName
        {
            // Null after construction and after Clear; Clone and CopyTo share the same string,
            // which cannot be changed in place.
            get; internal set;
        }

        /// <summary>
        /// サーベイに纏わるパラメータ付き解析対象
        /// </summary>
        public System.Collections.Generic.List<PrecursorDependent> DependentList
        {
            get; internal set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrecursorSurvey()
        {
            // Scalars keep their type defaults here, while Clear sets Polarities.Positive,
            // AcqModes.Scan and IonizationType.ESI, so a new instance and a cleared one may
            // differ.
            RtList         = new System.Collections.Generic.List<int>(); // 取得：IoModule,探索結果情報
            DependentList  = new System.Collections.Generic.List<PrecursorDependent>(); // 取得：IoModule,探索結果情報
        }

        /// <summary>
        /// この値型メンバのコピーを作る
        /// </summary>
        /// <returns>コピーを返す</returns>
        public PrecursorSurvey Clone()
        {
            // MemberwiseCloneはshallow copy
            var cpy = (PrecursorSurvey)this.MemberwiseClone();

            // shallow copyにより、Referenceをコピーしてしまったメンバーをdeep copyする
            cpy.RtList        = new System.Collections.Generic.List<int>(this.RtList);
            // The new list holds the same PrecursorDependent objects as this survey, so changing a
            // dependent through either survey affects both; call Clone on each element where
            // independent dependents are needed.
            cpy.DependentList = new System.Collections.Generic.List<PrecursorDependent>(this.DependentList);

            return cpy;
        }

        /// <summary>
        /// このオブジェクトをクリアする
        /// </summary>
        public void Clear()
        {
            SegmentNo      = 0;                                 // 取得：IoModule,探索結果情報
            Polarity       = Polarities.Positive;               // 取得：IoModule,探索結果情報
            MassStep       = 0;                                 // 取得：IoModule,探索結果情報
            EventNoMySelf  = 0;                                 // 取得：IoModule,探索結果情報
            AcqMode        = AcqModes.Scan;                     // 取得：IoModule,探索結果情報
            IfType         = IonizationType.ESI;                // 取得：IoModule,探索結果情報
            RtList         = new System.Collections.Generic.List<int>(); // 取得：IoModule,探索結果情報
            CompoundName   = null;                              // 取得：IoModule,探索結果情報
            DependentList  = new System.Collections.Generic.List<PrecursorDependent>(); // 取得：IoModule,探索結果情報
        }

        /// <summary>
        /// メンバをコピーする
        /// </summary>
        /// <param name="dst">コピー先</param>
        internal void CopyTo(PrecursorSurvey dst)
        {
            dst.SegmentNo      = this.SegmentNo;                         // 取得：IoModule,探索結果情報
            dst.Polarity       = this.Polarity;                          // 取得：IoModule,探索結果情報
            dst.MassStep       = this.MassStep;                          // 取得：IoModule,探索結果情報
            dst.EventNoMySelf  = this.EventNoMySelf;                     // 取得：IoModule,探索結果情報
            dst.AcqMode        = this.AcqMode;                           // 取得：IoModule,探索結果情報
            dst.IfType         = this.IfType;                            // 取得：IoModule,探索結果情報
            dst.RtList         = new System.Collections.Generic.List<int>(this.RtList); // 取得：IoModule,探索結果情報
            dst.CompoundName   = this.CompoundName;                      // 取得：IoModule,探索結果情報
            // Same sharing as Clone: dst gets a new list of the same PrecursorDependent instances,
            // while its RtList values are fully copied.
            dst.DependentList  = new System.Collections.Generic.List<PrecursorDependent>(this.DependentList); // 取得：IoModule,探索結果情報
        }
    }
}
