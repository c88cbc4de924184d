namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// 純度ピーク情報クラス 
    /// </summary>
    public class PDAPurityPeakData
    {
        /// <summary>
        /// 保持時間
        /// </summary>
        public long Rt { get; set; }

        /// <summary>
        /// 純度ピーク始点
        /// </summary>
        public long T1 { get; set; }

        /// <summary>
        /// 純度ピーク終点
        /// </summary>
        public long T2 { get; set; }

        /// <summary>
        /// 測定波長数
        /// </summary>
        public long WaveLength { get; set; }

        /// <summary>
        /// バンド幅
        /// </summary>
        public short BandWidth { get; set; }

        /// <summary>
        /// ベースライン算出開始保持時間（２点ローラー時）
        /// </summary>
        public long BaseRtS { get; set; }

        /// <summary>
        /// ベースライン算出終了保持時間（２点ローラー時）
        /// </summary>
        public long BaseRtE { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDAPurityPeakData()
        {

        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
        public PDAPurityPeakData Clone()
        {
            // Every field is a value type, so the clone is independent.
            return (PDAPurityPeakData)this.MemberwiseClone();
        }
    }
}
