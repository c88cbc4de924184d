namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// 同定パラメータ構造体(IO）
    /// </summary>
    public partial class MassIdentTable
    {
        /// <summary>
        /// 質量範囲(開始質量）
        /// </summary>
		public int StartMass { get; set; }

        /// <summary>
        /// 開始質量（intで読み込んできたワンタグ取得値を保持）
        /// </summary>
		public int StartMassRaw { get; internal set; }

        /// <summary>
        /// 相対強度(%)
        /// </summary>
		public double RInt { get; set; }

        /// <summary>
        /// Ar注入モード
        /// </summary>
		public short ArMode { get; set; }

        /// <summary>
        /// 絶対保持指標
        /// </summary>
		public double AbsRi { get; set; }

        /// <summary>
        /// 相対保持指標
        /// </summary>
		public double RelRi { get; set; }

        /// <summary>
        /// 質量範囲(後端質量)
        /// </summary>
		public int EndMass { get; set; }

        /// <summary>
        /// 終了質量（intで読み込んできたワンタグ取得値を保持）
        /// </summary>
		public int EndMassRaw { get; internal set; }

        /// <summary>
        /// 包含質量範囲(開始質量）
        /// </summary>
		public double RangeFrom { get; set; }

        /// <summary>
        /// 包含質量範囲(終了質量)
        /// </summary>
		public double RangeTo { get; set; }

        /// <summary>
        /// 質量校正方法(ppmタイプ)
        /// </summary>
		public short PpmType { get; set; }

        /// <summary>
        /// ピーク検出感度
        /// </summary>
		public short Ppm { get; set; }

        /// <summary>
        /// イベントNo
        /// </summary>
		public short EventNo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public MassIdentTable()
        {

        }

        /// <summary>
        /// クラスデータのディープコピーを作成する
        /// </summary>
        /// <returns>複製したクラスデータ</returns>
        public MassIdentTable Clone()
        {
            // Every property is a number, so the memberwise copy is a complete, independent copy.
            return (MassIdentTable)this.MemberwiseClone();
        }

        /// <summary>
        /// 指定クラスデータの内容と、このインスタンスを比較する
        /// </summary>
        /// <param name="trgParam">比較先のクラスデータ</param>
        /// <returns>True: 不一致 / False: 一致</returns>
        public bool Compare(MassIdentTable trgParam)
        {
            // Returns true when the entries differ. StartMassRaw, EndMassRaw, RangeFrom and
            // RangeTo are not compared. Doubles compare exactly, so a NaN always reads as a
            // difference.
            if (StartMass != trgParam.StartMass ||
                RInt != trgParam.RInt ||
                ArMode != trgParam.ArMode ||
                AbsRi != trgParam.AbsRi ||
                RelRi != trgParam.RelRi ||
                EndMass != trgParam.EndMass ||
                this.PpmType != trgParam.PpmType ||
                Ppm != trgParam.Ppm ||
                EventNo != trgParam.EventNo)
            {
                return true;
            }

            return false;
        }
    }
}
