/*
 * Holds one chromatogram's settings together with its intensity points in ChromList and a
 * per-point byte in SaturateList, kept at the same length by Allocate. Clone copies both lists, so
 * the copy's points can change without touching the original. CalcDRE_GetCorrectionSpectrumTime
 * turns the retention time and search window into point indices with CalcDRE_GetChromTimeIndex. It
 * then scans forward from the retention-time point for the first point at or below a threshold,
 * and scans backward only when that finds nothing. The time of the point found is returned through
 * lCorrSpecRT.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// One chromatogram with its acquisition settings; times are in msec, and StartRT plus Interval
    /// times an index gives a point's time.
    /// </summary>
    public class LSSChromatogramObject
    {
        /// <summary>
        /// Backing field for Unit; it only ever holds a value with NUL characters removed and
        /// trimmed.
        /// </summary>
        private string _unit;

        public short Type { get; internal set; }

        public short ProcFlag { get; internal set; }

        public ushort LSSChannnerlNumber { get; internal set; }

        public short Range { get; internal set; }

        public short Group { get; internal set; }

        public float Wave { get; internal set; }

        public uint Interval { get; internal set; }

        public uint TotalPoints { get; internal set; }

        public uint StartPoint { get; internal set; }

        public uint EndPoint { get; internal set; }

        public int StartRT { get; internal set; }

        public int EndRT { get; internal set; }

        public double MaxInt { get; internal set; }

        public double MinInt { get; internal set; }

        public short Factor { get; internal set; }

        public int Offset { get; internal set; }

        public double IntensityMultiplier { get; internal set; }

        public List<double> ChromList { get; internal set; }

        public string Unit
        {
            get { return _unit; }
            internal set
            {
                // NUL padding from fixed-width fields is removed; a null value throws here.
                _unit = value.Replace("\0", "").Trim();
            }
        }

        public List<byte> SaturateList { get; internal set; }

        public LSSChromatogramObject()
        {
            Type = 0;

            ProcFlag = 0;
            LSSChannnerlNumber = 0;
            Range = 0;
            Group = 0;
            Wave = 0f;
            Interval = 0;

            TotalPoints = 0;

            StartPoint = 0;
            EndPoint = 0;
            StartRT = 0;
            EndRT = 0;
            MaxInt = 0;
            MinInt = 0;
            Factor = 0;
            Offset = 0;
            IntensityMultiplier = 0.0;

            // Assigning through the setter instead of the field still runs Replace and Trim, and
            // leaves _unit as an empty string rather than null.
            Unit = string.Empty;

            ChromList = new List<double>();
            SaturateList = new List<byte>();
        }

        public LSSChromatogramObject Clone()
        {
            // The constructor has already created empty lists on the clone, so the AddRange calls
            // below fill them rather than adding to shared lists.
            var clone = new LSSChromatogramObject()
            {
                Type = Type,
                ProcFlag = ProcFlag,
                LSSChannnerlNumber = LSSChannnerlNumber,
                Range = Range,
                Group = Group,
                Wave = Wave,
                Interval = Interval,
                TotalPoints = TotalPoints,
                StartPoint = StartPoint,
                EndPoint = EndPoint,
                StartRT = StartRT,
                EndRT = EndRT,
                MaxInt = MaxInt,
                MinInt = MinInt,
                Factor = Factor,
                Offset = Offset,
                IntensityMultiplier = IntensityMultiplier,
                Unit = Unit
            };

            // Lists are copied, so the clone can change its points without touching this instance.
            clone.ChromList.AddRange(this.ChromList);
            clone.SaturateList.AddRange(this.SaturateList);
            return clone;
        }

        /// <param name="DataCount">Number of data points.</param>
        public void Allocate(int DataCount)
        {
            ChromList = null;
            SaturateList = null;
            // Both lists are replaced, not cleared, so a caller still holding an old list keeps
            // its old contents. Example: Allocate(3) gives ChromList [0, 0, 0] and SaturateList
            // [0, 0, 0]; a negative count makes Enumerable.Repeat throw.
            ChromList = Enumerable.Repeat<double>(0, DataCount).ToList();
            SaturateList = Enumerable.Repeat<byte>(0, DataCount).ToList();
        }

        /// <param name="lRT">Unit: msec.</param>
        /// <param name="lSearchStartTime">Unit: msec.</param>
        /// <param name="lSearchEndTime">Unit: msec.</param>
        public IoModuleResult CalcDRE_GetCorrectionSpectrumTime(
            long lCorrectSpcIntensity,
            long lRT,
            long lSearchStartTime,
            long lSearchEndTime,
            out long lCorrSpecRT)
        {
            long lInterval = Interval;
            long lStartTime = StartRT;
            // When TotalPoints is 0, the clamp in CalcDRE_GetChromTimeIndex gives index -1, and
            // the ChromList lookup below throws.
            long lTotalPoints = TotalPoints;

            long lPoint = CalcDRE_GetChromTimeIndex(
                lRT,
                lStartTime,
                Interval,
                lTotalPoints);

            long lSearchStartPoint = CalcDRE_GetChromTimeIndex(
                lSearchStartTime,
                lStartTime,
                Interval,
                lTotalPoints);

            long lSearchEndPoint = CalcDRE_GetChromTimeIndex(
                lSearchEndTime,
                lStartTime,
                Interval,
                lTotalPoints);

            long lStartFoundTime = -1;
            long lEndFoundTime = -1;
            // -1 means no crossing was found, and the method still returns S_OK in that case.
            lCorrSpecRT = -1;

            // Example: an lCorrectSpcIntensity of 5 compares the points against 5000.0.
            double value = lCorrectSpcIntensity * 1000.0;
            // The start point must be at or above the threshold, or nothing would be crossing
            // down.
            if (ChromList[(int)lPoint] < value)
            {
                // Trace.Assert(false) reports through the trace listeners each time this branch is
                // reached, and then the call fails with E_INVALIDARG.
                System.Diagnostics.Trace.Assert(false);
                return IoModuleResult.E_INVALIDARG;
            }

            // Checks i+1, so the last point checked is the search end point.
            for (long i = lPoint; i < lSearchEndPoint; i++)
            {
                var ret = ChromList[(int)i];

                if (ChromList[(int)i + 1] - value <= 0)
                {
                    // The time of the first point at or below the threshold is returned. Example:
                    // start 1000, interval 500 and i = 3 give 1000 + 500 * 4 = 3000.
                    lEndFoundTime = lStartTime + lInterval * (i + 1);
                    lCorrSpecRT = lEndFoundTime;
                    break;
                }
            }

            if (lEndFoundTime == -1)
            {
                // This backward scan runs only when the forward scan found nothing. It stops while
                // i is still above lSearchStartPoint, so i - 1 reaches the search start point at
                // most.
                for (int i = (int)lPoint; i > lSearchStartPoint; i--)
                {
                    var ret = ChromList[i];

                    if (ChromList[i - 1] - value <= 0)
                    {
                        // The returned time is that of point i - 1, the first point at or below
                        // the threshold when moving toward earlier times.
                        lStartFoundTime = lStartTime + lInterval * (i - 1);
                        lCorrSpecRT = lStartFoundTime;
                        break;
                    }
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Rounds to the nearest sample and clamps to 0..lTotalPoints-1. Example: start 1000,
        /// interval 500, time 2300 gives 3.6, so index 3.
        /// </summary>
        private long CalcDRE_GetChromTimeIndex(
            long lTime,
            long lStartTime,
            long lInterval,
            long lTotalPoints)
        {
            // Adding 0.5 before the cast rounds to the nearest index when the offset is zero or
            // positive. For times before StartRT the cast truncates toward zero, and a result
            // below zero is then clamped to 0.
            long lPoint = (long)((lTime - lStartTime) / (double)lInterval + 0.5);

            if (lPoint < 0)
            {
                lPoint = 0;
            }
            else if (lPoint >= lTotalPoints)
            {
                // A time past the last point maps to the last index instead of going out of range.
                lPoint = lTotalPoints - 1;
            }

            return lPoint;
        }
    }
}
