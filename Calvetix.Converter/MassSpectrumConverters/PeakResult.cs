using System;

namespace Calvetix.Converter.MassSpectrumConverters
{
    /// <summary>
    /// ピーク検出結果
    /// </summary>
    public class PeakResult
    {
        /// <summary>
        /// ピーク中心の位置
        /// </summary>
        public uint CenterIndex { get; set; }
        /// <summary>
        /// ピークの左端
        /// </summary>
        public uint LeftIndex { get; set; }
        /// <summary>
        /// ピークの右端
        /// </summary>
        public uint RightIndex { get; set; }
        /// <summary>
        /// ピークの強度
        /// </summary>
        public uint Intensity { get; set; }
        /// <summary>
        /// 飽和してるか
        /// </summary>
        public bool IsSaturated { get; set; }
        /// <summary>
        /// 算出重心位置
        /// </summary>
        public float Center { get; set; }
        /// <summary>
        /// 左テール開始位置
        /// </summary>
        public float LeftCut { get; set; }
        /// <summary>
        /// 右テール終了位置
        /// </summary>
        public float RightCut { get; set; }
        /// <summary>
        /// デチャージ点かどうか
        /// </summary>
        public bool IsDecchiage { get; set; }
    }
}
