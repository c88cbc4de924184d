/*
 * Runs MS-feature clustering on .byspec2 and .bmap test files and reports counts on the console,
 * writing LC-MS features back in two tests. Each test loads MS features for a given argument, the
 * scan-to-index map and a spectra dictionary built from MS1 spectra, then clusters. One test
 * sweeps the GetAllMsFeatures argument and records the counts from each pass in a CSV file.
 * Nothing is asserted.
 */
using System;
using System.IO;
using FeatureFinder.Cluster;
using NUnit.Framework;
using FeatureFinder.IO;
using System.Linq;
using FeatureFinder.Util;

namespace LcmsFeatureFinderTests
{
    public class FeatureFinderTests
    {
        /// <summary>
        /// Clusters with fewer MS features than this are filtered out wherever the Where clause is
        /// applied.
        /// </summary>
        private const int MinPeaks = 3;

        [Test]
        public void TestFeatureFinderSmallData()
        {
            var reader = new BySpecReaderWriter("../../../testFiles/TestMab.CID_Trypsin_1(partial).raw.byspec2");
            var msFeatures = reader.GetAllMsFeatures(0.4);
            var scanToIndexMap = reader.GetScanToIndexMap();
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(reader.GetAllMs1Spectra());
            Console.WriteLine("# MS Features = "+msFeatures.Count());
            var clusterer = new ToleranceClusterer(10, scanToIndexMap, spectraDictionary, 2);
            // No MinPeaks filter here, so every cluster is counted and written.
            var features = clusterer.Cluster(msFeatures, false);
            Console.WriteLine("# LC-MS Features = "+features.Count());
            reader.CreateLcmsFeaturesTables();
            reader.WriteLcmsFeatures(features);
        }

        [Test]
        public void TestFeatureFinderFullData()
        {
            var reader = new BySpecReaderWriter("../../../testFiles/TestMab.CID_Trypsin_1(full).raw.byspec2");
            var msFeatures = reader.GetAllMsFeatures(0.4);
            var scanToIndexMap = reader.GetScanToIndexMap();
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(reader.GetAllMs1Spectra());
            Console.WriteLine("# MS Features = " + msFeatures.Count());
            var clusterer = new ToleranceClusterer(10, scanToIndexMap, spectraDictionary, 2);
            var features = clusterer.Cluster(msFeatures, false).Where(x => x.MsFeatureList.Count >= MinPeaks);
            Console.WriteLine("# LC-MS Features = " + features.Count());
            reader.CreateLcmsFeaturesTables();
            reader.WriteLcmsFeatures(features);
        }

        [Test]
        public void TestFeatureFinderMultipleThresholds()
        {
            var filename="../../../testFiles/TestMab.CID_Trypsin_1(full).raw.byspec2";
            var reader = new BySpecReaderWriter(filename);
            // Built once and shared by every pass; the MS features and the scan map are re-read
            // inside the loop.
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(reader.GetAllMs1Spectra());
            // Written relative to the working directory, one row per pass: threshold, MS feature
            // count, LC-MS feature count, with no header.
            TextWriter tw = new StreamWriter("output.csv");
            // Repeated addition of 0.01 accumulates floating-point error, so printed thresholds
            // can carry trailing rounding digits, and whether a last pass runs near 0.59 depends
            // on that drift.
            for (var threshold = 0.01; threshold < 0.6; threshold = threshold + 0.01)
            {
                Console.WriteLine("Testing " + threshold);
                var msFeatures = reader.GetAllMsFeatures(threshold);
                var scanToIndexMap = reader.GetScanToIndexMap();
                var msCount = msFeatures.Count();
                Console.WriteLine("# MS Features = " + msCount);
                var clusterer = new ToleranceClusterer(10, scanToIndexMap, spectraDictionary, 2);
                // Count() enumerates the unfiltered clusters; MinPeaks isn't applied in the sweep.
                var lcmsCount = clusterer.Cluster(msFeatures, false).Count();
                Console.WriteLine("# LC-MS Features = " + lcmsCount);
                tw.WriteLine(threshold+","+msCount+","+lcmsCount);
                Console.WriteLine("**********************************************************");
            }
            // Closing flushes the buffered rows to output.csv.
            tw.Close();
        }


        [Test]
        public void TestPeakDetectionClusterer()
        {
            var filename = "../../../testFiles/Jordan.Ref.501.Agilent.test.1.bmap";
            var reader = new BySpecReaderWriter(filename);
            var msFeatures = reader.GetAllMsFeatures(0.2);
            var scanToIndexMap = reader.GetScanToIndexMap();
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(reader.GetAllMs1Spectra());
            var msCount = msFeatures.Count();
            Console.WriteLine("# MS Features = " + msCount);
            // Same pipeline with PeakDetectionClusterer, which takes three arguments instead of
            // the tolerance clusterer's four.
            var clusterer = new PeakDetectionClusterer(30, scanToIndexMap, spectraDictionary);
            var features = clusterer.Cluster(msFeatures, false).Where(x => x.MsFeatureList.Count >= MinPeaks);
            var lcmsCount = features.Count();
            Console.WriteLine("# LC-MS Features = " + lcmsCount);
        }
    }
}
