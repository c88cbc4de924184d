using Calvetix.LabSolutions.IO;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// データ+クロマトグラム情報構造体(IO)
    /// </summary>
    public class MassEventInfo
    {
        /// <summary>
        /// セグメントNo
        /// </summary>
		public short Segment { get; set; }

        /// <summary>
        /// イベントNo
        /// </summary>
		public short Event { get; set; }

        /// <summary>
        /// イベントの開始RT
        /// </summary>
		public int StartRt { get; set; }

        /// <summary>
        /// イベントの終了RT
        /// </summary>
		public int EndRt { get; set; }

        /// <summary>
        /// チャネルNo(MA_MAX_CHN)
        /// </summary>
		public short Channel { get; set; }

        /// <summary>
        /// 取り込みモード
        /// </summary>
		public AcqModes AnalysisMode { get; set; }

        /// <summary>
        /// 解析開始質量
        /// </summary>
		public int StartMz { get; set; }

        /// <summary>
        /// 解析終了質量
        /// </summary>
		public int EndMz { get; set; }

        /// <summary>
        /// 解析開始質量（質量校正前の値）
        /// </summary>
		public int StartMzRaw { get; set; }

        /// <summary>
        /// 解析終了質量（質量校正前の値）
        /// </summary>
		public int EndMzRaw { get; set; }

        /// <summary>
        /// SIM,MRM時の値  /* AnalysisMode =  1 */
		/// </summary>
		public int AcqModeMz { get; set; }

        /// <summary>
        /// 衝突エネルギー
        /// </summary>
		public double CE { get; set; }

        /// <summary>
        /// 衝突エネルギー(最小値)(QTrap専用)
        /// </summary>
		public double MinCE { get; set; }

        /// <summary>
        /// 衝突エネルギー(最大値)(QTrap専用)
        /// </summary>
		public double MaxCE { get; set; }

        /// <summary>
        /// プリカーサーイオン取込時に入力する親イベント番号
        /// </summary>
		public short ParentEvent { get; set; }

        /// <summary>
        /// 取込時の極性
        /// </summary>
		public Polarities Polarity { get; set; }

        /// <summary>
        /// Q1解像度
        /// </summary>
		public Q1Resolutions Q1Resolution { get; set; }

        /// <summary>
        /// Q1のトランスミッションウィンドウ(mz width)nmz
        /// </summary>
		public long QTransmissionMzWidthNmzManual { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public MassEventInfo()
        {

        }

        /// <summary>
        /// クラスデータのディープコピーを作成する
        /// </summary>
        /// <returns>複製したクラスデータ</returns>
        public MassEventInfo Clone()
        {
            // A memberwise copy is the whole clone. Every property here is a number or a mode,
            // polarity or resolution value, and none is an array or list, so nothing needs
            // separate copying. A reference-typed property added later would be shared between the
            // source and the copy unless it is copied here.
            return (MassEventInfo)this.MemberwiseClone();
        }
    }
}
