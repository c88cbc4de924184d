/*
 * Defines spectrum records: data points with m/z in 0.0001u steps, intensity and flags, and a
 * spectrum holding centroid and profile lists, totals, base peak data and background settings.
 * GetCentroidIntensitySum adds up centroid intensities inside an m/z window.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;
namespace Calvetix.SYLEDOR
{
    public class MassSpectrumDataPoint
    {
        public uint Mz_0_0001u { get; set; }
        public uint Intensity { get; set; }
        public bool IsSaturate { get; set; }
        public bool IsDecchiage { get; set; }
    }

    public class MassSpectrumSYLEDOR : IMassSpectrumSYLEDOR
    {
        /// <summary>
        /// int.MaxValue stored as uint, so it is half the uint range.
        /// </summary>
        public static readonly uint MaxIntensity = int.MaxValue;
        /// <summary>
        /// Predicate that flags a scan for skipping when its loop number is 0.
        /// </summary>
        public static readonly System.Func<int, EventHeader, bool> IgnoreScan = (int index, EventHeader scan) => scan.LoopNumber == 0;

        public SpectrumType SpecType { get; set; }
        public IEnumerable<uint> SpecScanNo{ get; set; } = new List<uint>( );
        public IEnumerable<BackgroundSetting> BackgroundSettings { get; set; } = new List<BackgroundSetting>();

        /// <summary>
        /// Flattens every block of every setting in order; duplicate scan numbers are kept.
        /// </summary>
        public IEnumerable<uint> BackgroundScanNos => BackgroundSettings.SelectMany( x => x.Blocks.SelectMany( y => y.ScanNos ) );


        public int SegmentNo { get; set; }
        public uint EventNo { get; set; }
        public uint ScanNo { get; set; }

        public IEnumerable<MassSpectrumDataPoint> CentroidDataList { get; set; } = new List<MassSpectrumDataPoint>( );
        public IEnumerable<MassSpectrumDataPoint> ProfileDataList { get; set; } = new List<MassSpectrumDataPoint>();
        public ulong CentroidTotalIntensity { get; set; }
        public ulong ProfileTotalIntensity { get; set; }
        public uint BasePeakMz10000u { get; set; }
        public uint BasepeakIntensity { get; set; }
        public uint ProfileMaxIntensity { get; set; }

        public uint RetentionTimeMsec { get; set; }
        public Polarity Polarity { get; set; }
        public EventAcqMode AcqMode  { get; set; }
        public bool IsAllSpectrumSaturate { get; set; }
        public bool IsNotAcquired { get; set; }

        public double GetCentroidIntensitySum(MzRange mzRange)
        {
            double sum = 0;
            // Converts the range bounds from the 10mu scale to the 10000u scale through
            // MzConverter, so they can be compared with Mz_0_0001u.
            uint startMz_10mu = MzConverter.To10000u( MzConverter.From10muTo1u( mzRange.StartMz10mu ) );
            uint endMz_10mu = MzConverter.To10000u( MzConverter.From10muTo1u( mzRange.EndMz10mu ) );
            // An end of 0 means a single mass: only points exactly at the start m/z are counted.
            if( endMz_10mu == 0 )
            {
                endMz_10mu = startMz_10mu;
            }
            foreach( var dat in CentroidDataList )
            {
                // Both bounds are inclusive; intensities are added as doubles, so the sum can't
                // wrap.
                if( startMz_10mu <= dat.Mz_0_0001u && dat.Mz_0_0001u <= endMz_10mu )
                {
                    sum += dat.Intensity;
                }
            }

            return sum;
        }
    }
}
