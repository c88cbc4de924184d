/*
 * Sorts filtering modes into two groups for the smoothing code: Hamming, Hanning, Blackman and
 * LowPass use windowed coefficients, while SMA and TMA use moving-average coefficients. Any other
 * mode, None included, matches neither group.
 */
namespace Calvetix.Converter
{
    internal static class FilteringModeHelper
    {
        /// <summary>
        /// 窓関数による平滑化かどうかを返します
        /// </summary>
        /// <param name="mode">平滑化モード</param>
        public static bool IsWindowFunction(FilteringMode mode)
        {
            return mode == FilteringMode.Hamming || mode == FilteringMode.Hanning || mode == FilteringMode.Blackman
                || mode == FilteringMode.LowPass;
        }

        /// <summary>
        /// 移動平均による平滑化かどうかを返します
        /// </summary>
        /// <param name="mode">平滑化モード</param>
        public static bool IsMovingAverage(FilteringMode mode)
        {
            return mode == FilteringMode.SMA || mode == FilteringMode.TMA;
        }
    }

}
