using Calvetix.LabSolutions.IO;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// グループ情報構造体(IO)
    /// </summary>
    public partial class MassGroupResults
    {
        /// <summary> 成分ピークタイプ </summary>
        public PeakTypes PeakType { get; set; }
        /// <summary> グループエラー </summary>
        public short GroupError { get; set; }
        /// <summary> 検量線作成フラグ </summary>
        public short MakeCalCurve { get; set; }
        /// <summary> 総ピーク面積 </summary>
        public double TotalArea { get; set; }
        /// <summary> 総ピーク高さ </summary>
        public double TotalHeight { get; set; }
        /// <summary> 総濃度 </summary>
        public double TotalConc { get; set; }
        /// <summary> 正確さ </summary>
        public double Accuracy { get; set; }
        /// <summary> 偏差 </summary>
        public double PerDev { get; set; }
        /// <summary> 定量1本目のエラー値 </summary>
		public ushort ConcCalcFlag { get; set; }
        /// <summary> 添加回収率 </summary>
        public int Recovery { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MassGroupResults()
        {
            // The constructor goes through Clear, so a new instance and a cleared one are
            // identical.
            Clear();
        }

        /// <summary>
        /// クラスデータのディープコピーを作成する
        /// </summary>
        /// <returns>複製したクラスデータ</returns>
        public MassGroupResults Clone()
        {
            // No property is an array or list, so the memberwise copy shares nothing with the
            // source.
            return (MassGroupResults)this.MemberwiseClone();
        }

        /// <summary>
        /// 情報の初期化
        /// </summary>
        internal void Clear()
        {
            this.PeakType = PeakTypes.None;
            this.GroupError = 0;
            this.MakeCalCurve = 0;
            this.TotalArea = 0.0;
            this.TotalHeight = 0.0;
            this.TotalConc = 0.0;
            this.Accuracy = 0.0;
            this.PerDev = 0.0;
            this.ConcCalcFlag = 0;
            this.Recovery = 0;
        }
    }
}
