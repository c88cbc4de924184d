/*
 * Gives a default acquisition count for a scan speed by linear interpolation between table points.
 * A repeat count is first turned into a scan speed by the parameter library's converter.
 */
using System.Collections.Generic;
using Calvetix.MIVILIA.Parameter;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Default number of acquisitions (loops) for a scan speed, interpolated linearly between
    /// fixed points.
    /// </summary>
    public static class AcquisitionCountCalculator
    {
        /// <summary>
        /// Points are (scan speed, count) in ascending speed order, because the lookup takes the
        /// first point that is not below the speed.
        /// </summary>
        private static readonly List<(int x, int y)> _points = new List<(int x, int y)>() {
            (1, 1),
            (125, 4),
            (2500, 12),
            (5000, 20),
            (7500, 60),
            (10000, 80),
            (15000, 120),
            (30000, 240) };

        public static uint GetDefaultFromRepeatCount(uint repeatCount, uint measurementPointPerMass)
        {
            return GetDefaultFromScanSpeed(UnitConverter.Convert_RepeatCount_perLoop_ToScanSpeed_upers(repeatCount, measurementPointPerMass));
        }

        public static uint GetDefaultFromScanSpeed(uint scanSpeed_ups)
        {
            var index = _points.FindIndex(value => (int)scanSpeed_ups <= value.x);
            // Speeds above 30000 find no point. A speed of 0 finds index 0 but lies below 1. Both
            // throw.
            if (-1 == index || index == 0 && scanSpeed_ups < _points[0].x)
            {
                throw new System.ArgumentOutOfRangeException("out of range scanSpeed = " + scanSpeed_ups);
            }
            // An exact hit returns here, including speed 1 at index 0, so index - 1 below never
            // goes negative.
            if (scanSpeed_ups == _points[index].x)
            {
                return (uint)_points[index].y;
            }
            var low = _points[index - 1];
            var high = _points[index];
            // Example: 1000 lies between (125, 4) and (2500, 12), giving 8 * 875 / 2375 + 4 =
            // 6.95, which truncates to 6.
            return (uint)((double)(high.y - low.y) * ((int)scanSpeed_ups - low.x) / (high.x - low.x) + low.y);
        }
    }
}
