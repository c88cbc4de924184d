/*
 * Combines mass spectra by averaging or subtracting them. The centroid methods turn each point
 * into a CentroidPeakCluster, merge points at exactly the same m/z in a SortedList, and hand the
 * sorted clusters to HierarchicalClustering1D with a fixed threshold. The profile methods pair
 * points by position and take the m/z values from one spectrum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA.DataRepository
{
    internal static class SpectrumCalculator
    {
        /// <summary>
        /// Get Averaged Centroid Spectrum
        /// </summary>
        public static MassSpectrumDataPoint[] AverageCentroidSpectrum(
            IEnumerable<IEnumerable<MassSpectrumDataPoint>> centroidSpectrums,
            bool isExcludedSaturationSpectrum) //GT0486に対して要求対応
        {
            if (centroidSpectrums == null)
            {
                throw new ArgumentNullException();
            }
            if (isExcludedSaturationSpectrum) //GT0486に対して要求対応
            {
                // Drops any spectrum with even one saturated point; the spectrum count used for
                // averaging is taken after this filter.
                centroidSpectrums = centroidSpectrums.Where(x => !x.Any(y => y.IsSaturate));
            }
            if (!centroidSpectrums.Any())
            {
                return new MassSpectrumDataPoint[0];
            }
            var clusters = new SortedList<double, CentroidPeakCluster>(500);
            // Points from all spectra are pooled; points at identical m/z are merged at once
            // because SortedList keys must be unique.
            foreach (var cluster in centroidSpectrums.SelectMany(x => x).Select(x => new CentroidPeakCluster(x)))
            {
                if (clusters.ContainsKey(cluster.Order))
                {
                    clusters[cluster.Order].Merge(cluster);
                }
                else
                {
                    clusters.Add(cluster.Order, cluster);
                }
            }

            using (var clustering = new HierarchicalClustering1D<CentroidPeakCluster>(clusters, _clusteringThresholdMz10000u))
            {
                uint spectrunCount = (uint)centroidSpectrums.Count();
                return clustering.Result
                    .Select(x =>
                    {
                        MassSpectrumDataPoint p = x.ToMassSpectrumDataPoint();
                        // The summed intensity, already clamped to uint, is divided by the number
                        // of spectra, so a peak missing from a spectrum counts as zero there. For
                        // example, 100 + 120 + 90 over three spectra gives 310 / 3 = 103,
                        // truncated.
                        p.Intensity = p.Intensity / spectrunCount;
                        return p;
                    })
                    .ToArray();
            }
        }

        /// <summary>
        /// Get Centroid Spectrum with subtraction between two Centroid Spectrum.
        /// </summary>
        public static MassSpectrumDataPoint[] SubtractCentroidSpectrum(IList<MassSpectrumDataPoint> foreground, IList<MassSpectrumDataPoint> background)
        {
            if (foreground == null || background == null)
            {
                throw new ArgumentNullException();
            }
            var clusters = new SortedList<double, CentroidPeakCluster>(foreground.Count + background.Count);
            foreach (var cluster1 in foreground.Select(x => new CentroidPeakCluster(x)))
            {
                if (clusters.ContainsKey(cluster1.Order))
                {
                    clusters[cluster1.Order].Merge(cluster1);
                }
                else
                {
                    clusters.Add(cluster1.Order, cluster1);
                }
            }
            // Background points enter negated, so a cluster's intensity is foreground minus
            // background, while both still weigh on its m/z.
            foreach (var cluster2 in background.Select(x => new CentroidPeakCluster(x, true)))
            {
                if (clusters.ContainsKey(cluster2.Order))
                {
                    clusters[cluster2.Order].Merge(cluster2);
                }
                else
                {
                    clusters.Add(cluster2.Order, cluster2);
                }
            }
            using (var clustering = new HierarchicalClustering1D<CentroidPeakCluster>(clusters, _clusteringThresholdMz10000u))
            {
                // Net zero or negative clusters become 0 on conversion and are filtered out. For
                // example, 500 against 200 leaves 300, while 200 against 500 is removed.
                return clustering.Result
                    .Select(x => x.ToMassSpectrumDataPoint())
                    .Where(x => x.Intensity != 0)
                    .ToArray();
            }
        }

        /// <summary>
        /// Get Averaged ProfileSpectrum with considering LoopTime
        /// </summary>
        public static MassSpectrumDataPoint[] AverageProfileSpectrum(IIndexedCollection<ScanData> scans, IList<int> indices, IList<uint> loopTimes, bool isExcludedSaturationSpectrum) //GT0486に対して要求対応
        {
            // The first indexed scan fixes the m/z axis of the result, even if it is later skipped
            // as saturated.
            if (!indices.Any() || !scans.Any() || !scans.Get(indices.First()).Intensities.Any())
            {
                return new MassSpectrumDataPoint[0];
            }
            AverageBuffer[] spectrum = scans.Get(indices.First()).ToSpectrum()
                .Select(x => new AverageBuffer { Mz0_0001u = x.Mz_0_0001u }).ToArray();
            decimal totalLoopTime = 0;
            bool isExisitUseData = false;

            // Zip pairs each index with its loop time and stops at the shorter list.
            foreach ((int index, uint loopTime) pair in indices.Zip(loopTimes, (x, y) => (x, y)))
            {
                var nextSpec = scans.Get(pair.index).ToSpectrum();
                if (isExcludedSaturationSpectrum) //GT0486に対して要求対応
                {
                    if (nextSpec.Any(x => x.IsSaturate))
                    {
                        continue;
                    }
                }
                isExisitUseData = true;
                totalLoopTime += pair.loopTime;
                foreach ((AverageBuffer avgDataPoint, MassSpectrumDataPoint dataPoint) in spectrum.Zip(nextSpec, (x, y) => (x, y)))
                {
                    // Sums in decimal so uint products cannot overflow. Points are matched by
                    // position only, and points past the end of a shorter scan count as zero for
                    // that scan.
                    avgDataPoint.Intensity += (decimal)dataPoint.Intensity * pair.loopTime;
                    avgDataPoint.IsSaturate |= dataPoint.IsSaturate;
                }
            }
            if (!isExisitUseData)
            {
                return new MassSpectrumDataPoint[0];
            }

            // Example: intensities 100 and 200 with loop times 1 and 3 give (100 + 600) / 4 = 175,
            // truncated to uint.
            return spectrum.Select(x =>
                new MassSpectrumDataPoint
                {
                    Mz_0_0001u = x.Mz0_0001u,
                    Intensity = totalLoopTime == 0 ? 0 : (uint)(x.Intensity / totalLoopTime),
                    IsSaturate = x.IsSaturate
                }).ToArray();
        }
        /// <summary>
        /// Per-point accumulator; IsDecchiage is not carried into the averaged result.
        /// </summary>
        private class AverageBuffer
        {
            public uint Mz0_0001u { get; set; }
            public decimal Intensity { get; set; }
            public bool IsSaturate { get; set; }
        }

        /// <summary>
        /// Get ProfileSpectrum with subtraction between two ProfileSpectrum.
        /// </summary>
        public static MassSpectrumDataPoint[] SubtractProfileSpectrum(IList<MassSpectrumDataPoint> foreground, IList<MassSpectrumDataPoint> background)
        {
            var resultSpectrum = foreground.Select(x => new MassSpectrumDataPoint { Mz_0_0001u = x.Mz_0_0001u, Intensity = x.Intensity, IsSaturate = x.IsSaturate, IsDecchiage = x.IsDecchiage }).ToList();
            var enumerator = resultSpectrum.GetEnumerator();
            var fgEnumerator = foreground.GetEnumerator();
            var bgEnumerator = background.GetEnumerator();
            while (fgEnumerator.MoveNext() && bgEnumerator.MoveNext() && enumerator.MoveNext())
            {
                // Subtracts in long so a larger background cannot wrap around in uint, then clamps
                // at 0. Foreground points beyond the end of the background keep their copied
                // intensity.
                long intensity = (long)fgEnumerator.Current.Intensity - bgEnumerator.Current.Intensity;
                if (intensity < 0)
                {
                    intensity = 0;
                }
                enumerator.Current.Intensity = (uint)intensity;
            }
            return resultSpectrum.ToArray();
        }

        /// <summary>
        /// Largest gap, in the units of Mz_0_0001u, at which neighbouring clusters still merge.
        /// </summary>
        private static readonly double _clusteringThresholdMz10000u = 5000;
    }
}
