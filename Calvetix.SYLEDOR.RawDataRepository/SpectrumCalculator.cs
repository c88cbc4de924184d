/*
 * Averages and subtracts mass spectra in two forms. Centroid spectra are pooled as
 * CentroidPeakCluster values and grouped by HierarchicalClustering1D, so peaks within the mass
 * threshold combine. Profile spectra are combined point by point at matching positions, with no
 * mass matching. The averages can skip any spectrum that has a saturated point, and subtraction
 * clamps intensities at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    internal static class SpectrumCalculator
    {
        /// <summary>
        /// Largest gap between peaks that may be merged: 5000 in Mz_0_0001u units.
        /// </summary>
        private static readonly double _clusteringThresholdMz10000u = 5 * 1e+3;

        public static IEnumerable<MassSpectrumDataPoint> AverageCentroidSpectrum(IEnumerable<IEnumerable<MassSpectrumDataPoint>> centroidSpectrums, Boolean isExcludedSaturationSpectrum)
        {
            if (centroidSpectrums == null)
            {
                throw new ArgumentNullException();
            }
            if (isExcludedSaturationSpectrum)
            {
                centroidSpectrums = centroidSpectrums.Where(x => !x.Any(y => y.IsSaturate));
            }
            if (!centroidSpectrums.Any())
            {
                return new List<MassSpectrumDataPoint>();
            }

            var clustering = new HierarchicalClustering1D<CentroidPeakCluster, double>(
                    centroidSpectrums.SelectMany(x => x).Select(x => new CentroidPeakCluster(x, false)),
                    _clusteringThresholdMz10000u
                );
            // Dividing by the number of spectra counts a peak missing from a spectrum as zero. For
            // example, peaks of 300 and 600 found in two of three spectra average to 900 / 3 =
            // 300.
            uint spectrunCount = (uint)centroidSpectrums.Count();
            return clustering.Result.Select(x =>
            {
                var value = x.ToMassSpectrumDataPoint();
                value.Intensity = value.Intensity / spectrunCount;
                return value;
            });
        }

        public static IEnumerable<MassSpectrumDataPoint> SubtractCentroidSpectrum(IEnumerable<MassSpectrumDataPoint> foreground, IEnumerable<MassSpectrumDataPoint> background)
        {
            if (foreground == null || background == null)
            {
                throw new ArgumentNullException();
            }
            // Background peaks enter with negative intensity, so a cluster holding both keeps the
            // difference. Foreground 1000 against background 400 gives 600, with the mass moved
            // toward the background peak by its share of 400 out of 1400.
            var clustering = new HierarchicalClustering1D<CentroidPeakCluster, double>(
                    foreground.Select(x => new CentroidPeakCluster(x))
                        .Concat(background.Select(x => new CentroidPeakCluster(x, true))),
                    _clusteringThresholdMz10000u
                );
            // Clusters where the background matched or exceeded the foreground come out as zero
            // and are dropped.
            return clustering.Result.Select(x => x.ToMassSpectrumDataPoint()).Where(x => x.Intensity != 0);
        }

        private class AverageBuffer
        {
            public UInt32 Mz0_0001u { get; set; }
            public decimal Intensity { get; set; }
            public Boolean IsSaturate { get; set; }
        }

        public static IEnumerable<MassSpectrumDataPoint> AverageProfileSpectrum(IIndexedCollection<ScanData> scans, IEnumerable<Int32> indices, IEnumerable<UInt32> loopTimes, Boolean isExcludedSaturationSpectrum)
        {
            if (!indices.Any() || !scans.Any() || !scans.Get(indices.First()).Intensities.Any())
            {
                return new List<MassSpectrumDataPoint>();
            }

            // The first listed scan fixes the m/z grid even when it is later skipped as saturated.
            // Later scans are added by position, not by mass.
            var spectrum = scans.Get(indices.First()).ToSpectrum().Select(x => new AverageBuffer { Mz0_0001u = x.Mz_0_0001u }).ToList();
            decimal totalLoopTime = 0;
            var isValidSpectrum = false;

            // Zip stops at the shorter of indices and loopTimes, so extra entries in either are
            // ignored.
            foreach (var item in indices.Zip(loopTimes, (x, y) => new { Index = x, LoopTime = y }))
            {
                var targetSpectrum = scans.Get(item.Index).ToSpectrum();
                if (isExcludedSaturationSpectrum)
                {
                    if (targetSpectrum.Any(x => x.IsSaturate))
                    {
                        continue;
                    }
                }

                isValidSpectrum = true;
                totalLoopTime += item.LoopTime;
                // This Zip also stops at the shorter spectrum, so grid points beyond it get no
                // contribution from that scan.
                foreach (var merged in spectrum.Zip(targetSpectrum, (x, y) => new { Result = x, Target = y }))
                {
                    merged.Result.Intensity += (decimal)merged.Target.Intensity * item.LoopTime;
                    merged.Result.IsSaturate |= merged.Target.IsSaturate;
                }
            }
            if (!isValidSpectrum)
            {
                return new List<MassSpectrumDataPoint>();
            }
            // Each intensity is a mean weighted by loop time and then truncated. For example, 100
            // with loop time 1 and 200 with loop time 3 give 700 / 4 = 175.
            return spectrum.Select(x => new MassSpectrumDataPoint
            {
                Mz_0_0001u = x.Mz0_0001u,
                Intensity = totalLoopTime == 0 ? 0 : (uint)(x.Intensity / totalLoopTime),
                IsSaturate = x.IsSaturate
            });
        }

        public static IEnumerable<MassSpectrumDataPoint> SubtractProfileSpectrum(IEnumerable<MassSpectrumDataPoint> foreground, IEnumerable<MassSpectrumDataPoint> background)
        {
            // The points are copied, so setting Intensity below leaves the foreground items alone.
            var newSpectrum = foreground.Select(x => new MassSpectrumDataPoint { Mz_0_0001u = x.Mz_0_0001u, Intensity = x.Intensity, IsSaturate = x.IsSaturate, IsDecchiage = x.IsDecchiage }).ToList();
            var enumFg = newSpectrum.GetEnumerator();
            var enumSgSpectrum = foreground.GetEnumerator();
            var enumBgSpectrum = background.GetEnumerator();

            // Pairs points by position. Once either spectrum ends, the remaining foreground copies
            // keep their original intensity.
            while (enumSgSpectrum.MoveNext() && enumBgSpectrum.MoveNext() && enumFg.MoveNext())
            {
                // Subtracting as long keeps a larger background from wrapping around, so 50 minus
                // 80 becomes 0.
                var tempIntensity = (long)enumSgSpectrum.Current.Intensity - (long)enumBgSpectrum.Current.Intensity;
                if (tempIntensity < 0)
                {
                    tempIntensity = 0;
                }
                enumFg.Current.Intensity = (UInt32)tempIntensity;
            }
            return newSpectrum;
        }
    }
}
