/*
 * Holds one chromatogram's points together with the metadata that identifies it. The general
 * constructor copies the points and derives from them the start and end times and the spacing
 * figures. The BPC and MC forms chain to the general constructor and add the m/z range, plus the
 * channel for MC. The summed-TIC form copies its figures from a SumTICInformation. The last form,
 * used for status curves, sets the type to Invalid and stores the times and intensity factor as
 * given. Any property that a constructor does not set keeps its default value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// A chromatogram (TIC, MIC, MC, BPC, summed TIC or a status curve) made from a list of points.
    /// </summary>
    public class ChromatogramMIVILIA : IChromatogram
    {
        public ChromatogramType ChromType { get; private set; }
        public uint StartMass10mu { get; private set; }
        public uint EndMass10mu { get; private set; }
        public int SegmentNo { get; private set; }
        public uint EventNo { get; private set; }
        public int ChannelNo { get; private set; }
        public uint StartScanNo { get; private set; }
        public uint EndScanNo { get; private set; }
        public int StartRetentionTimeMsec { get; private set; }
        public int EndRetentionTimeMsec { get; private set; }
        public Polarity Polarity { get; private set; }
        public int MinInterval { get; private set; }
        public bool IsSameInterval { get; private set; }
        public short IntensityFactor { get; private set; }
        public EventAcqMode AcqMode { get; private set; }
        /// <summary>
        /// Each constructor builds a new list with ToList, so later changes to the source sequence
        /// do not show here.
        /// </summary>
        public IList<ChromatogramPoint> ChromPointList { get; private set; }
        /// <summary>
        /// Set only by the summed-TIC constructor; it is null for every other form.
        /// </summary>
        public IEnumerable<uint> LoopNumber { get; private set; }

        public ChromatogramMIVILIA(ChromatogramType type, int segmentNo, uint eventNo, EventAcqMode acqMode, uint startScanNo, uint endScanNo, IEnumerable<ChromatogramPoint> points)
        {
            ChromType = type;
            SegmentNo = segmentNo;
            EventNo = eventNo;
            AcqMode = acqMode;
            StartScanNo = startScanNo;
            EndScanNo = endScanNo;
            ChromPointList = points.ToList();
            // An empty point list gives 0 for both ends instead of throwing.
            StartRetentionTimeMsec = ChromPointList.FirstOrDefault()?.RetentionTimeMsec ?? 0;
            EndRetentionTimeMsec = ChromPointList.LastOrDefault()?.RetentionTimeMsec ?? 0;
            // Zip with Skip(1) pairs each point with the next one. Example: times 0, 500, 1000,
            // 1600 give gaps of 500, 500 and 600, so MinInterval is 500 and IsSameInterval is
            // false.
            var deltaRT = ChromPointList.Zip(ChromPointList.Skip(1), (x, y) => y.RetentionTimeMsec - x.RetentionTimeMsec).ToArray();
            MinInterval = deltaRT.Any() ? deltaRT.Min() : 0;
            // Fewer than two points give no gaps, so MinInterval stays 0 and IsSameInterval is
            // false.
            IsSameInterval = deltaRT.Any() && deltaRT.All(x => x == deltaRT[0]);
        }

        public ChromatogramMIVILIA(int segmentNo, uint eventNo, EventAcqMode acqMode, uint startScanNo, uint endScanNo, uint startMass10mu, uint endMass10mu, IEnumerable<ChromatogramPoint> points)
            : this(ChromatogramType.Bpc, segmentNo, eventNo, acqMode, startScanNo, endScanNo, points)
        {
            StartMass10mu = startMass10mu;
            EndMass10mu = endMass10mu;
        }

        /// <summary>
        /// Interval, time range and segment come from the precomputed summary and are not derived
        /// from the points. The event, scan and mass properties stay 0.
        /// </summary>
        public ChromatogramMIVILIA(ChromatogramType type, SumTICInformation sumTicInformation)
        {
            ChromType = type;
            MinInterval = sumTicInformation.MinInterval;
            LoopNumber = sumTicInformation.LoopInfo.Select(x => x.LoopNum).ToList();
            ChromPointList = sumTicInformation.LoopInfo.Select(x => new ChromatogramPoint { Intensity = x.AccumulatedTICIntensity, RetentionTimeMsec = x.RetentionTimeMsec, IsSaturate = false }).ToList();
            IsSameInterval = sumTicInformation.IsSameInterval;
            StartRetentionTimeMsec = sumTicInformation.StartRetentionTimeMsec;
            EndRetentionTimeMsec = sumTicInformation.EndRetentionTimeMsec;
            SegmentNo = sumTicInformation.SegmentNo;
        }

        public ChromatogramMIVILIA(int segmentNo, uint eventNo, int channelNo, EventAcqMode acqMode, uint startScanNo, uint endScanNo, uint startMass10mu, uint endMass10mu, IEnumerable<ChromatogramPoint> points)
            : this(ChromatogramType.Mc, segmentNo, eventNo, acqMode, startScanNo, endScanNo, points)
        {
            ChannelNo = channelNo;
            StartMass10mu = startMass10mu;
            EndMass10mu = endMass10mu;
        }

        /// <summary>
        /// MinInterval and IsSameInterval are not computed here, so they stay 0 and false. The
        /// start and end times are taken as passed, not read from the points.
        /// </summary>
        public ChromatogramMIVILIA(int startRetentionTimeMsec, int endRetentionTimeMsec, short intensityFactor, IEnumerable<ChromatogramPoint> points)
        {
            ChromType = ChromatogramType.Invalid;
            StartRetentionTimeMsec = startRetentionTimeMsec;
            EndRetentionTimeMsec = endRetentionTimeMsec;
            IntensityFactor = intensityFactor;
            ChromPointList = points.ToList();
        }

        /// <summary>
        /// Disposing releases nothing, because the object holds only managed lists.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
