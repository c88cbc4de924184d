/*
 * Holds a chromatogram, and its properties can be set only through one of five constructors, each
 * filling a different subset. The point-list constructor derives the retention-time range and
 * interval statistics from the points. The BPC and MC constructors chain to it and add a mass
 * range, and for MC also a channel. Another constructor copies loop-based TIC data from a
 * SumTICInformation. The last one builds an Invalid-typed chromatogram from an explicit time range
 * and intensity factor. Properties a constructor doesn't touch keep their defaults; for example,
 * LoopNumber is null except on the SumTICInformation path.
 */
using System.Collections.Generic;

using System.Linq;
namespace Calvetix.SYLEDOR
{
    // SumTicInformationから来るので、あれに依存している
    // ドメインモデルぽくない。。
    public class ChromatogramSYLEDOR : IChromatogram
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
        public short IntensityFactor { get;  private set; }
        public EventAcqMode AcqMode { get; private set; }
        public IEnumerable<ChromatogramPoint> ChromPointList { get; private set; }
        public IEnumerable<uint> LoopNumber { get; private set; }


        /// <summary>
        /// Both ends of the time range come from the first and last points and fall back to 0 when
        /// the list is empty. The points sequence is enumerated several times, so a lazy query is
        /// re-run for each use.
        /// </summary>
        public ChromatogramSYLEDOR( ChromatogramType type, int segmentNo, uint eventNo, EventAcqMode acqMode, Polarity polarity, uint startScanNo, uint endScanNo, IEnumerable<ChromatogramPoint> points )
        {
            this.ChromType = type;
            this.EventNo = eventNo;
            this.SegmentNo = segmentNo;
            this.AcqMode = acqMode;
            this.Polarity = polarity;
            this.StartScanNo = startScanNo;
            this.EndScanNo = endScanNo;
            this.StartRetentionTimeMsec = points.FirstOrDefault()?.RetentionTimeMsec ?? 0;
            this.EndRetentionTimeMsec = points.LastOrDefault()?.RetentionTimeMsec ?? 0;
            // Takes consecutive differences: times 0, 500, 1000, 1600 give 500, 500, 600, so
            // MinInterval is 500 and IsSameInterval is false. With fewer than two points there are
            // no differences, giving 0 and false.
            var deltaRT = points.Zip( points.Skip( 1 ), ( x, y ) => y.RetentionTimeMsec - x.RetentionTimeMsec ).ToArray( );
            this.MinInterval = deltaRT.Any( ) ? deltaRT.Min( ) : 0;
            this.IsSameInterval = deltaRT.Any( ) ? deltaRT.All( x => x == deltaRT.First( ) ) : false;
            IntensityFactor = 0;
            ChromPointList = points;
        }

        /// <summary>
        /// Builds a BPC chromatogram with a mass range.
        /// </summary>
        public ChromatogramSYLEDOR( int segmentNo, uint eventNo, EventAcqMode acqMode, Polarity polarity, uint startScanNo, uint endScanNo, uint startMass10mu, uint endMass10mu, IEnumerable<ChromatogramPoint> points )
            : this( ChromatogramType.Bpc, segmentNo, eventNo, acqMode, polarity, startScanNo, endScanNo, points )
        {
            StartMass10mu = startMass10mu;
            EndMass10mu = endMass10mu;
            IntensityFactor = 0;
        }

        /// <summary>
        /// Leaves EventNo, scan numbers, polarity and AcqMode at their defaults. ChromPointList and
        /// LoopNumber are deferred queries over LoopInfo, so each enumeration creates new points,
        /// each with IsSaturate false.
        /// </summary>
        public ChromatogramSYLEDOR( ChromatogramType type, SumTICInformation sumTicInformation )
        {
            MinInterval = sumTicInformation.MinInterval;
            LoopNumber = sumTicInformation.LoopInfo.Select( x => x.LoopNum );
            ChromType = type;
            ChromPointList = sumTicInformation.LoopInfo.Select( x => new ChromatogramPoint( ) { Intensity = x.AccumulatedTICIntensity, RetentionTimeMsec = x.RetentionTimeMsec, IsSaturate = false } );
            IsSameInterval = sumTicInformation.IsSameInterval;
            StartRetentionTimeMsec = sumTicInformation.StartRetentionTimeMsec;
            EndRetentionTimeMsec = sumTicInformation.EndRetentionTimeMsec;
            SegmentNo = sumTicInformation.SegmentNo;
            IntensityFactor = 0;
        }
        /// <summary>
        /// Builds an MC chromatogram with a channel and mass range.
        /// </summary>
        public ChromatogramSYLEDOR( int segmentNo, uint eventNo, int channelNo, EventAcqMode acqMode, Polarity polarity, uint startScanNo, uint endScanNo, uint startMass10mu, uint endMass10mu, IEnumerable<ChromatogramPoint> points )
            : this( ChromatogramType.Mc, segmentNo, eventNo, acqMode, polarity, startScanNo, endScanNo, points )
        {
            this.ChannelNo = channelNo;
            this.StartMass10mu = startMass10mu;
            this.EndMass10mu = endMass10mu;
            IntensityFactor = 0;
        }

        /// <summary>
        /// Takes the time range from the arguments instead of the points, so MinInterval and
        /// IsSameInterval stay 0 and false.
        /// </summary>
        public ChromatogramSYLEDOR( int startRetentionTimeMsec, int endRetentionTimeMsec, short intensityFactor, IEnumerable<ChromatogramPoint> points )
        {
            this.ChromType = ChromatogramType.Invalid;
            this.StartRetentionTimeMsec = startRetentionTimeMsec;
            this.EndRetentionTimeMsec = endRetentionTimeMsec;
            this.IntensityFactor = intensityFactor;
            ChromPointList = points;
        }
    }
}
