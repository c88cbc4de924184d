/*
 * Pairs UV spectrum data with a relative retention time value.
 */
namespace Calvetix.LabSolutions.IO.UVLibrary
{
    /// <summary>
    /// UVスぺ拡張クラス（保持されたRT）
    /// </summary>
    public class UVSpecDataEx
    {
        /// <summary>
        /// UVスぺデータ
        /// </summary>
        public LSSDataProc.UVSpectrumData UVSpecData { get; set; }

        /// <summary>
        /// 相対リテンションタイム
        /// </summary>
        public double RRT { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the same UVSpecData object.
        /// </summary>
        public UVSpecDataEx Clone()
        {
            return (UVSpecDataEx)this.MemberwiseClone();
        }
    }
}
