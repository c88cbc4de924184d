/*
 * Works out a scan speed, an accumulation count and an event time for one mass range, from an
 * interval and a settling time. The constructor sets the end margin to 10000 and the start margin
 * to 0, then GetScanSpeed calls CalcScanSpeed twice. The first pass estimates a speed, which sizes
 * the start margin to cover a response delay. The second pass recomputes the speed with that
 * margin and sets AccumulationCount. ScanSpeed_ups and EventTime_ms are computed on each read from
 * AccumulationCount and the margins, so they reflect the second pass.
 */
using System;
namespace Calvetix.SYLEDOR
{
    public class CalculateScanSpeed
    {
        readonly double MAX_SCAN_SPEED = 15000d;
        readonly double MIN_SCAN_SPEED = 1d;
        readonly double MAX_SPEED_UPS = 30000d;

        readonly double POWER_SOURCE_RESPONCE_SEC = 4.40e-4;
        readonly double ION_FLYING_TIME_SEC = 9.90e-6;
        readonly int LOWER_LIMIT_MEASURABLE_RANGE_10000U = (int)MzConverter.To10000u(1.0);
        readonly double MAINROD_BIAS_V = 1.3;

        private double _interval_ms;
        private uint _settlingTime_ms;

        /// <summary>
        /// The speed is quantised by the integer count: a computed speed of 1133.3 gives
        /// AccumulationCount 26, so this returns 30000/26 ≈ 1153.8.
        /// </summary>
        public double ScanSpeed_ups => MAX_SPEED_UPS / AccumulationCount;
        /// <summary>
        /// Adds the start-to-end span, both margins and an extra 10000, converts the total with
        /// MzConverter and divides by ScanSpeed_ups. It then adds the settling time in seconds and
        /// rounds up to whole milliseconds.
        /// </summary>
        public int EventTime_ms => (int)Math.Ceiling( ( MzConverter.From10000uTo1u((uint)( EndMass10000u - StartMass10000u + StartMargin10000u + EndMargin10000u + 10_000 )) / ScanSpeed_ups + _settlingTime_ms / 1000.0 )*1000);
        public int AccumulationCount { get; private set; } = 1;
        public int StartMass10000u { get; private set; }
        public int EndMass10000u { get; private set; }
        public int StartMargin10000u { get; private set; }
        public int EndMargin10000u { get; private set; }

        public CalculateScanSpeed( int startMass10000u, int endMass10000u, double interval_ms, uint settlingTime_ms )
        {
            StartMass10000u = startMass10000u;
            EndMass10000u = endMass10000u;
            _interval_ms = interval_ms;
            _settlingTime_ms = settlingTime_ms;
            StartMargin10000u = 0;
            EndMargin10000u = 10000;

            GetScanSpeed( );
        }

        private void GetScanSpeed( )
        {
            // Keeps at least 1 ms of scanning time after settling, so CalcScanSpeed never sees a
            // zero or negative difference: an interval of 5 with settling 10 becomes 11.
            if( _interval_ms <= _settlingTime_ms + 1 )
            {
                _interval_ms = _settlingTime_ms + 1;
            }

            double eventScanSpeed = CalcScanSpeed( StartMass10000u, EndMass10000u, _interval_ms, _settlingTime_ms, StartMargin10000u, EndMargin10000u );
            // Fixed source response plus an ion flight time that grows with the square root of
            // start mass over the 1.3 V bias, multiplied by the first-pass speed.
            double delay_sec = (POWER_SOURCE_RESPONCE_SEC + ION_FLYING_TIME_SEC * Math.Sqrt( MzConverter.From10000uTo1u((uint)StartMass10000u) / MAINROD_BIAS_V )) * eventScanSpeed;

            // 開始マージンを反応時間分増やして、
            // 実際の測定開始質量よりマージン分少なくした質量から測定を始められるようにする
            StartMargin10000u = (int)Math.Ceiling( delay_sec * 10_000 );

            // The start margin never drops below 10000, even when the delay is tiny.
            if( StartMargin10000u < 10_000 )
            {
                StartMargin10000u = 10_000;
            }

            // Stops the scan from starting below the measurable lower limit by shrinking the
            // margin to exactly reach it.
            if( (StartMass10000u - StartMargin10000u) < LOWER_LIMIT_MEASURABLE_RANGE_10000U )
            {
                StartMargin10000u = StartMass10000u - LOWER_LIMIT_MEASURABLE_RANGE_10000U;
            }

            // The returned speed is discarded; this pass matters for the AccumulationCount it sets
            // using the final start margin.
            CalcScanSpeed( StartMass10000u, EndMass10000u, _interval_ms, _settlingTime_ms, StartMargin10000u, EndMargin10000u );
        }

        /// <summary>
        /// Works in 0.1 ms steps and truncates the interval, so 12.34 ms becomes 123. With start
        /// 1000000, end 2000000, margins 0 and 10000, interval 100 and settling 10: (1000000 +
        /// 10000 + 10000) / (1000 - 100) ≈ 1133.3, and AccumulationCount = floor(30000/1133.3) =
        /// 26.
        /// </summary>
        private double CalcScanSpeed( int startMass10000u, int endMass10000u, double interval_ms, uint settlingTime_ms, int startMargin10000u, int endMargin10000u )
        {
            if( interval_ms <= 0 )
            {
                throw new ArgumentException( "_interval_ms <= 0" );
            }

            uint interval_0_1ms = (uint)(interval_ms * 10.0);
            uint settlingTime_0_1ms = settlingTime_ms * 10;

            // Unsigned arithmetic; the adjustment in GetScanSpeed keeps this difference at 10 or
            // more.
            if( (interval_0_1ms - settlingTime_0_1ms) == 0 )
            {
                throw new ArgumentException( "(eventTime_0_1ms - settlingTime_0_1ms) == 0" );
            }

            double scanSpeed = ( endMass10000u - startMass10000u + startMargin10000u + endMargin10000u + 10000.0 ) / (interval_0_1ms - settlingTime_0_1ms);
            if( scanSpeed <= 0 )
            {
                throw new ArgumentOutOfRangeException( "first scanSpeed <= 0" );
            }

            // Clamping to 1..15000 keeps AccumulationCount between 2 and 30000.
            if( MAX_SCAN_SPEED < scanSpeed )
            {
                scanSpeed = MAX_SCAN_SPEED;
            }
            else if( scanSpeed < MIN_SCAN_SPEED )
            {
                scanSpeed = MIN_SCAN_SPEED;
            }

            AccumulationCount = 0 == scanSpeed ? 1 : (int)Math.Floor( MAX_SPEED_UPS / scanSpeed );

            return scanSpeed;
        }
    }
}
