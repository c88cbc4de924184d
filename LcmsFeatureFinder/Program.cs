/*
 * Command-line entry point that parses options and then runs a pipeline over one SQLite file. MS
 * features under a score limit are clustered into LC-MS features using the MS1 spectra and a
 * scan-to-index map, and the clusters are written out. The clusters are then matched to peak
 * candidates and to peaks, with each mapping written through the same reader/writer. Main only
 * parses and validates the options, while RunProgram does all of the work.
 */
using System;
using System.Linq;
using FeatureFinder.Cluster;
using FeatureFinder.Domain;
using FeatureFinder.IO;
using FeatureFinder.Util;

namespace LcmsFeatureFinder
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var showHelp = false;

            // These defaults hold whenever the matching option is absent, and they agree with the
            // help text.
            var ppmTolerance = 5.0;
            var maxScore = .20;
            string fileName = null;
            // NDesk passes null for a negated flag such as "-c-", so this is true only when the
            // flag is given plainly.
            var collapseCharge = false;

            var optionSet = new NDesk.Options.OptionSet()
                .Add("file=", "the SQLite file to be processed (required)", v => fileName = v)
                .Add("ppm=", "the ppm tolerance to be used (default=5)", (double v) => ppmTolerance = v)
                .Add("score=",
                     "the maximum score of an MS Feature to consider (default=0.2)",
                     (double v) => maxScore = v)
                .Add("c|collapseCharge", "collapses multiple charge states into a single LC-MS Feature (default=false)", v => collapseCharge = v != null)
                .Add("h|?|help", "show this message and exit", v => showHelp = v != null);

            optionSet.Parse(args);

            if (showHelp)
            {
                ShowHelp(optionSet);
                return;
            }

            // The file is the only required option; every other setting falls back to its default.
            if (fileName == null)
            {
                Console.WriteLine("No file was given. Please see the usage of the application.");
                ShowHelp(optionSet);
                return;
            }

            RunProgram(fileName, ppmTolerance, maxScore, collapseCharge);
        }

        private static void ShowHelp(NDesk.Options.OptionSet optionSet)
        {
            optionSet.WriteOptionDescriptions(Console.Out);
        }

        private static void RunProgram(string sqliteFile, double ppmTolerance, double msFeatureScoreMax, bool collapseCharge)
        {
            var io = new BySpecReaderWriter(sqliteFile);
            // The score limit is applied by the reader, so only features at or under it enter
            // clustering.
            var msFeatures = io.GetAllMsFeatures(msFeatureScoreMax);
            Console.WriteLine("Total MS Features = " + msFeatures.Count());

            var allMs1 = io.GetAllMs1Spectra();
            var scanToIndexMap = io.GetScanToIndexMap();
            var allPeakCandidates = io.GetAllPeakCandidates();
            var allPeaks = io.GetAllPeaks();

            // Create data for peak detection
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(allMs1);

            // Cluster MS Features into LC-MS Features
            Clusterer clusterer = new PeakDetectionClusterer(ppmTolerance, scanToIndexMap, spectraDictionary);
            // The filter is lazy: it drops clusters with fewer than three MS features (one with
            // two is excluded) and is reapplied on each later enumeration.
            var lcmsFeatures = clusterer.Cluster(msFeatures, collapseCharge).Where(x => x.MsFeatureList.Count >= 3);
            Console.WriteLine("Total LC-MS Features = " + lcmsFeatures.Count());

            // Write clusters to output file
            io.CreateLcmsFeaturesTables();
            io.WriteLcmsFeatures(lcmsFeatures);

            // Match LC-MS Features to Peak Candidates
            var featureToPeaksMap = ByomapUtil.MatchPeakCandidatesToLcmsFeatures(lcmsFeatures,
                                                                                 allPeakCandidates,
                                                                                 allMs1,
                                                                                 ppmTolerance);
            io.CreateLcmsFeaturesToPeakCandidatesTables();
            io.WriteLcmsFeaturesToPeakCandidates(featureToPeaksMap);

            // Counts only map entries whose matched list is non-empty, against the total number of
            // candidates read.
            Console.WriteLine("Matched " + featureToPeaksMap.Count(x => x.Value.Count > 0) + " of " + allPeakCandidates.Count() + " candidates.");

            // Map LC-MS Feature Peaks to LC-MS Features
            var lcmsFeaturePeaks = ByomapUtil.MatchPeaksToLcmsFeatures(lcmsFeatures, allPeaks, allMs1);
            io.WriteLcmsFeaturesToPeaksMap(lcmsFeaturePeaks);
        }
    }
}
