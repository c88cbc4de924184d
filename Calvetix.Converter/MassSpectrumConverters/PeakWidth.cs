/*
 * Value type that bundles a peak's left, right and full widths with several intensity levels and
 * an m/z value, all as public doubles, and has no behavior.
 */
using System;

namespace Calvetix.Converter.MassSpectrumConverters
{
    /// <summary>
    /// ピーク検出に利用する構造体
    /// </summary>
    public struct PeakWidth
    {
        public double rightWidth;
        public double leftWidth;
        public double fullWidth;
        public double centroidIntensity;
        public double thresholdIntensity;
        public double mz_u;
        public double profilePeakTopIntensnity;
    }
}
