/*
 * Builds LC-MS features in memory on a fixed grid of scans and checks three rules: the clusterer
 * joins masses only within its ppm tolerance, peak candidates match by file, mass and apex window,
 * and peaks link to features by apex time with the largest-area feature as primary. Every test
 * shares the static scan list, its dictionary and the scan-to-index map, and all elutions used
 * here fall inside scans 1..200.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FeatureFinder.Cluster;
using FeatureFinder.Domain;
using FeatureFinder.Util;
using NUnit.Framework;

namespace LcmsFeatureFinder.Tests
{
    /// <summary>
    /// The rules the program's clustering and matching rest on, on features made in memory.
    /// </summary>
    public class MatchingTests
    {
        // Scans 1..200 of files 1 and 2, 0.1 min apart.
        private static readonly List<Spectra> Spectra = new[] { 1, 2 }.SelectMany(f => Enumerable.Range(1, 200)
            .Select(s => new Spectra { FilesId = f, ScanNumber = s, MsLevel = 1, ScanTime = s * 0.1 })).ToList();

        private static readonly Dictionary<int, Dictionary<int, Spectra>> SpectraDictionary = SpectraUtil.CreateSpectraDictionary(Spectra);

        /// <summary>
        /// Maps each scan number to a zero-based index, s - 1, since the scans start at 1 with no
        /// gaps: scan 45 is index 44.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, int>> ScanToIndex =
            SpectraDictionary.ToDictionary(x => x.Key, x => x.Value.Keys.ToDictionary(s => s, s => s - 1));

        /// <summary>A Gaussian elution over 11 scans around apexTime.</summary>
        private static List<MsFeature> Elution(double mass, double apexTime, double height, int filesId = 1)
        {
            // Scan s lies at s * 0.1 min, so an apex at 5.0 min is scan 50 and the elution spans
            // scans 45..55.
            var apexScan = (int)Math.Round(apexTime * 10);
            // The intensity is height * exp(-(s - apex)^2 / 8), a Gaussian with a sigma of 2
            // scans: the apex carries the full height, and the edge scans, 5 away, carry about
            // 4.4% of it.
            return Enumerable.Range(apexScan - 5, 11).Select(s => new MsFeature {
                FilesId = filesId, ScanNumber = s, Charge = 2, MonoMass = mass, MonoMz = MathUtil.CalculateMz(mass, 2),
                ExperimentalIntensity = height * Math.Exp(-Math.Pow(s - apexScan, 2) / 8)
            }).ToList();
        }

        private static LcmsFeature Feature(double mass, double apexTime, double height)
        {
            // The first scan's MsFeature seeds the LcmsFeature, the other ten are added to it, and
            // its XIC is then built from file 1's spectra.
            var msFeatures = Elution(mass, apexTime, height);
            var feature = new LcmsFeature(msFeatures[0]);
            msFeatures.Skip(1).ToList().ForEach(feature.AddMsFeature);
            feature.UpdateXic(SpectraDictionary[1]);
            return feature;
        }

        [Test]
        public void PeakDetectionClusterer_JoinsMassesOnlyWithinPpm()
        {
            // Both elutions share one apex, so only mass separates them: 0.02 Da is 20 ppm of
            // 1000, which 5 ppm keeps apart and 30 ppm joins.
            var msFeatures = Elution(1000, 5.0, 1e6).Concat(Elution(1000.02, 5.0, 1e6)).ToList();

            Assert.AreEqual(2, new PeakDetectionClusterer(5, ScanToIndex, SpectraDictionary).Cluster(msFeatures).Count());
            Assert.AreEqual(1, new PeakDetectionClusterer(30, ScanToIndex, SpectraDictionary).Cluster(msFeatures).Count());
        }

        [Test]
        public void Candidates_MatchSameFileMassWithinPpmAndApexInWindow()
        {
            var feature = Feature(1000, 5.0, 1e6);
            // 1000.004 is 4 ppm from the feature and 1000.006 is 6 ppm, on either side of 5 ppm;
            // candidate 3 differs only in its file, and candidate 4 only in a 6..7 window that
            // misses the apex at 5.0.
            var inside = new PeakCandidate { CandidatesId = 1, FilesId = 1, Mass = 1000.004, StartTime = 4.5, EndTime = 5.5 };
            var candidates = new[] {
                inside,
                new PeakCandidate { CandidatesId = 2, FilesId = 1, Mass = 1000.006, StartTime = 4.5, EndTime = 5.5 },
                new PeakCandidate { CandidatesId = 3, FilesId = 2, Mass = 1000, StartTime = 4.5, EndTime = 5.5 },
                new PeakCandidate { CandidatesId = 4, FilesId = 1, Mass = 1000, StartTime = 6, EndTime = 7 },
            };

            var map = ByomapUtil.MatchPeakCandidatesToLcmsFeatures(new[] { feature }, candidates, Spectra, 5);

            // Every candidate is a key of the map, matched or not, and only the inside one has a
            // non-empty list.
            Assert.AreEqual(4, map.Count);
            CollectionAssert.AreEqual(new[] { feature }, map[inside]);
            Assert.AreEqual(1, map.Count(x => x.Value.Any()));
        }

        [Test]
        public void Peaks_LinkFeaturesWithApexInWindow_LargestAreaPrimary()
        {
            var large = Feature(1000, 5.0, 1e6);
            // Peaks carry no mass, so small links through its apex at 5.2, inside 4.5..5.5, while
            // later's apex at 9.0 lies outside.
            var small = Feature(2000, 5.2, 2e5);
            var later = Feature(1000, 9.0, 1e6);
            var peak = new Peak { PeaksId = 1, StartTime = 4.5, EndTime = 5.5 };

            var links = ByomapUtil.MatchPeaksToLcmsFeatures(new[] { large, small, later }, new[] { peak }, Spectra).ToList();

            CollectionAssert.AreEquivalent(new[] { large, small }, links.Select(x => x.LcmsFeature));
            var primary = links.Single(x => x.IsPrimary);
            Assert.AreSame(large, primary.LcmsFeature);
            // The primary's XicArea is the feature's intensity over the peak window; large, at
            // five times small's height, has the larger area.
            Assert.AreEqual(large.GetIntensity(4.5, 5.5), primary.XicArea, 1e-9);
            Assert.Greater(primary.XicArea, 0);
        }
    }
}
