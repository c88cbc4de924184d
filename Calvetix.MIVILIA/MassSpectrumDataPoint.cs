namespace Calvetix.MIVILIA
{
    /// <summary>
    /// マススペクトルのスペクトル情報を管理する為のクラス
    /// </summary>
    public class MassSpectrumDataPoint
    {
        /// <summary>
        /// 質量電荷比
        /// </summary>
        public uint Mz_0_0001u { get; set; }
        /// <summary>
        /// 強度
        /// </summary>
        public uint Intensity { get; set; }
        /// <summary>
        /// 飽和点フラグ
        /// </summary>
        public bool IsSaturate { get; set; }
        /// <summary>
        /// 減衰点フラグ
        /// </summary>
        public bool IsDecchiage { get; set; }
    }
}
