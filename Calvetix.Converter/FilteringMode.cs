using System;

namespace Calvetix.Converter
{
    /// <summary>
    /// ノイズ除去方式
    /// </summary>
    public enum FilteringMode
    {
        /// <summary>無し</summary>
        None,
        /// <summary>ハミング</summary>
        Hamming,
        /// <summary>ハニング</summary>
        Hanning,
        /// <summary>ブラックマン</summary>
        Blackman,
        /// <summary>SMA</summary>
        SMA,
        /// <summary>TMA</summary>
        TMA,
        /// <summary>ローパス（矩形窓）</summary>
        LowPass,
    }
}
