/*
 * Turns a scan speed into a default acquisition count by piecewise-linear interpolation over a
 * fixed table of (speed, count) points; the repeat-count entry first converts to a scan speed.
 * Speeds below 1 or above 30000 throw.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Calvetix.SYLEDOR.Parameter;

namespace Calvetix.SYLEDOR
{
    public static class AcquisitionCountCalculator
    {
        /// <summary>
        /// Points must stay sorted by ascending x, since the lookup takes the first point whose x
        /// is not below the speed.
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

        public static uint GetDefaultFromRepeatCount(uint repeatCount)
        {
            return GetDefaultFromScanSpeed(UnitConverter.Convert_RepeatCount_perLoop_ToScanSpeed_upers(repeatCount));
        }

        public static uint GetDefaultFromScanSpeed(uint scanSpeed_ups)
        {
            var index = _points.FindIndex(value => (int)scanSpeed_ups <= value.x);

            if (-1 == index || index == 0 && scanSpeed_ups < _points[0].x)
            {
                throw new System.ArgumentOutOfRangeException("out of range scanSpeed = " + scanSpeed_ups);
            }

            if (scanSpeed_ups == _points[index].x)
            {
                return (uint)_points[index].y;
            }

            // Index 0 only survives the checks above when the speed equals 1, which already
            // returned, so a previous point always exists here.
            Trace.Assert(0 < index);

            var point_n_m1 = _points[index - 1];
            var point_n = _points[index];

            Trace.Assert(point_n_m1.x != point_n.x);

            // Example: speed 1000 falls between (125, 4) and (2500, 12): 8 × 875 / 2375 + 4 ≈
            // 6.95, truncated to 6.
            return (uint)((double)(point_n.y - point_n_m1.y) * ((int)scanSpeed_ups - point_n_m1.x) / (point_n.x - point_n_m1.x) + point_n_m1.y);
        }
    }
}
