/*
 * Runs the feature-finding pipeline against .bmap files and writes the results back through the
 * same reader. Each test reads MS features, MS1 spectra, the scan-to-index map and peaks or peak
 * candidates, and builds a spectra dictionary from the spectra. It then clusters MS features into
 * LC-MS features, keeps clusters with at least MinPeaks members, writes them, and matches peaks or
 * candidates to those features before writing the matches. Table-creation calls always come before
 * the write calls that fill those tables. The tests print results and assert nothing.
 */
using System;
using System.Linq;
using FeatureFinder.IO;
using FeatureFinder.Cluster;
using FeatureFinder.Domain;
using FeatureFinder.Util;
using NUnit.Framework;

namespace LcmsFeatureFinderTests
{
    public class ByomapTests {
        /// <summary>
        /// Lower bound on MsFeatureList.Count; clusters with fewer MS features are dropped before
        /// writing and matching.
        /// </summary>
        private const int MinPeaks = 3;

        [Test]
        public void TestGetPeakCandidates()
        {
            var reader = new BySpecReaderWriter("../../../testFiles/ref_byomap_with_some_features.bmap");
            Console.WriteLine(reader.GetAllPeakCandidates().Count());
        }

        [Test]
        public void TestMatchPeakCandidatesToLcmsFeatures()
        {
            var fileName          = "../../../testFiles/ref_byomap.5000.bmap";
            var reader            = new BySpecReaderWriter(fileName);
            var msFeatures        = reader.GetAllMsFeatures(0.2);
            var spectraList       = reader.GetAllMs1Spectra();
            var scanToIndexMap    = reader.GetScanToIndexMap();
            var peakCandidateList = reader.GetAllPeakCandidates();
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(spectraList);
            var clusterer         = new ToleranceClusterer(10, scanToIndexMap, spectraDictionary, 2);
            // The Where is deferred, so the filter runs again each time features is enumerated,
            // here by WriteLcmsFeatures and again by the matching call.
            var features          = clusterer.Cluster(msFeatures, false).Where(x=>x.MsFeatureList.Count>=MinPeaks);

            reader.CreateLcmsFeaturesTables();
            reader.WriteLcmsFeatures(features);
            // The result maps each peak candidate to the LC-MS features it matched; an empty list
            // means no match.
            var map = ByomapUtil.MatchPeakCandidatesToLcmsFeatures(features, peakCandidateList, spectraList, 10);
            int missed = 0;
            foreach (var item in map)
            {
                var peakCandidate = item.Key;
                var li = item.Value;
                Console.WriteLine("Peak Candidate = " + peakCandidate);
                if (!li.Any())
                {

                    // For an unmatched candidate, prints the m/z that its mass gives at charges 1
                    // through 6.
                    for (var charge = 1; charge < 7; charge++)
                    {
                        var mz = MathUtil.CalculateMz(peakCandidate.Mass, charge);
                        Console.WriteLine("Charge = " + charge + "\t" + "m/z = " + mz);
                    }
                    missed++;
                }
                foreach (var lcmsFeature in li)
                {
                    Console.WriteLine("Feature = " + lcmsFeature);
                }
                Console.WriteLine("*********************************************************************");
            }

            Console.WriteLine("Missed " + missed);
            reader.CreateLcmsFeaturesToPeakCandidatesTables();
            reader.WriteLcmsFeaturesToPeakCandidates(map);

            // Counts candidates with at least one matched feature; peakCandidateList is enumerated
            // again for the total.
            Console.WriteLine("Matched " + map.Count(x=>x.Value.Count>0) + " of " + peakCandidateList.Count() + " candidates.");
        }

        [Test]
        public void TestMatchPeaksToLcmsFeatures()
        {
            var reader = new BySpecReaderWriter("../../../testFiles/ref_byomap.5000.bmap");
            var msFeatures = reader.GetAllMsFeatures(0.2);
            var spectraList = reader.GetAllMs1Spectra();
            var scanToIndexMap = reader.GetScanToIndexMap();
            var peaks = reader.GetAllPeaks();
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(spectraList);
            var clusterer = new ToleranceClusterer(10, scanToIndexMap, spectraDictionary, 2);
            var features = clusterer.Cluster(msFeatures, false).Where(x => x.MsFeatureList.Count >= MinPeaks);
            reader.CreateLcmsFeaturesTables();
            reader.WriteLcmsFeatures(features);
            // Unlike the candidate matcher, this call takes no tolerance argument.
            var map = ByomapUtil.MatchPeaksToLcmsFeatures(features, peaks, spectraList);
            reader.CreateLcmsFeaturesToPeakCandidatesTables();
            // The peaks map is written after the same CreateLcmsFeaturesToPeakCandidatesTables
            // call that the candidate matches use.
            reader.WriteLcmsFeaturesToPeaksMap(map);
        }

        [Test]
        public void TestMatchCandidatesAndPeaksToFeatures()
        {
            var fileName = "D:\\jdoe\\dev\\TestData\\Pelrovia\\05132014_008.raw.v1.bmap";
            var reader = new BySpecReaderWriter(fileName);
            var msFeatures = reader.GetAllMsFeatures(0.1);
            var spectraList = reader.GetAllMs1Spectra();
            var scanToIndexMap = reader.GetScanToIndexMap();
            var peaks = reader.GetAllPeaks();
            var peakCandidateList = reader.GetAllPeakCandidates();
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(spectraList);
            // PeakDetectionClusterer takes no fourth argument; 20 is also passed to the candidate
            // matcher below.
            var clusterer = new PeakDetectionClusterer(20, scanToIndexMap, spectraDictionary);
            var features = clusterer.Cluster(msFeatures, false).Where(x => x.MsFeatureList.Count >= MinPeaks);
            reader.CreateLcmsFeaturesTables();
            reader.WriteLcmsFeatures(features);
            var peakMap = ByomapUtil.MatchPeaksToLcmsFeatures(features, peaks, spectraList);
            var candidateMap = ByomapUtil.MatchPeakCandidatesToLcmsFeatures(features, peakCandidateList, spectraList, 20);
            reader.CreateLcmsFeaturesToPeakCandidatesTables();
            // Both maps are written after one table-creation call, peaks first, then candidates.
            reader.WriteLcmsFeaturesToPeaksMap(peakMap);
            reader.WriteLcmsFeaturesToPeakCandidates(candidateMap);
        }
    }
}
