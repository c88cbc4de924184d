using System;
using Calvetix.MIVILIA.Parameter;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Scan speed, repeat count and m/z margins of a scan event from its m/z range (0.0001 u) and
    /// its event time. The repeat count follows the parameter library's
    /// repeat-count/scan-speed conversion at the given points per Da.
    /// </summary>
    public class CalculateScanSpeed
    {
        // 1.00 u, the lowest m/z the margin may reach.
        private const int LowerLimitMeasurableRange10000u = 10000;

        public uint ScanSpeed_ups { get; private set; }
        public uint AccumulationCount { get; private set; } = 1;
        public int StartMass10000u { get; private set; }
        public int EndMass10000u { get; private set; }
        public int StartMargin10000u { get; private set; }
        public int EndMargin10000u { get; private set; }

        public CalculateScanSpeed(int startMass10000u, int endMass10000u, uint eventTimeMsec, uint countPerDa)
        {
            if (eventTimeMsec == 0)
            {
                throw new ArgumentException("eventTimeMsec == 0");
            }
            StartMass10000u = startMass10000u;
            EndMass10000u = endMass10000u;
            StartMargin10000u = Math.Max(0, Math.Min(10000, startMass10000u - LowerLimitMeasurableRange10000u));
            EndMargin10000u = 10000;

            double range_u = (EndMass10000u - StartMass10000u + StartMargin10000u + EndMargin10000u) / 10000.0;
            double speed = range_u * 1000.0 / eventTimeMsec;

            // The repeat count is truncated, so the resulting speed covers the range within the
            // event time. A range too wide for the event time gives a repeat count of 0, which
            // is reported as a scan speed of 0.
            AccumulationCount = UnitConverter.Convert_ScanSpeed_upers_ToRepeatCount_perLoop((uint)Math.Ceiling(speed), countPerDa);
            ScanSpeed_ups = AccumulationCount == 0 ? 0 : UnitConverter.Convert_RepeatCount_perLoop_ToScanSpeed_upers(AccumulationCount, countPerDa);
        }
    }
}
