using System;
using System.IO;
using LcmsFeatureFinderTests;
using Microsoft.Data.Sqlite;
using NUnit.Framework;

namespace LcmsFeatureFinder.Tests
{
    /// <summary>
    /// The jobs of the program, run through Program.Main on a file made by SyntheticBySpecFile.
    /// </summary>
    public class ProgramTests
    {
        private string _file;

        [SetUp]
        public void MakeInputFile()
        {
            _file = Path.Combine(Path.GetTempPath(), "lcmsff-" + Guid.NewGuid().ToString("N") + ".sqlite");
            SyntheticBySpecFile.Create(_file);
        }

        [TearDown]
        public void RemoveInputFile()
        {
            SqliteConnection.ClearAllPools();
            File.Delete(_file);
        }

        [Test]
        public void Run_WritesFeaturesAndLinksAndPrintsCounts()
        {
            var output = RunMain("-file=" + _file);

            // 4 compounds x 12 MS1 scans; the 17 poor matches are above the default score 0.2.
            StringAssert.Contains("Total MS Features = 48", output);
            // The two elutions of mass A, 9 min apart, are split into two features.
            StringAssert.Contains("Total LC-MS Features = 4", output);
            StringAssert.Contains("Matched 3 of 4 candidates.", output);

            Assert.AreEqual(4L, Scalar("SELECT COUNT(*) FROM LcmsFeatures"));
            Assert.AreEqual(2L, Scalar("SELECT COUNT(*) FROM LcmsFeatures WHERE abs(MonoMass - 1500.7) < 1e-6"));
            Assert.AreEqual(48L, Scalar("SELECT COUNT(*) FROM LcmsFeaturesToMsFeatures"));
            // Candidate 2 (mass B) meets both charge states of B; candidate 4 meets nothing.
            Assert.AreEqual("1,2,2,3", Scalar("SELECT group_concat(CandidatesId) FROM (SELECT CandidatesId FROM LcmsFeaturesToPeakCandidates ORDER BY CandidatesId)"));
            Assert.AreEqual(4L, Scalar("SELECT COUNT(*) FROM LcmsFeaturesToPeaks"));
            // Peak 2 holds both features of mass B; the charge 3 one is the larger and primary.
            Assert.AreEqual(3L, Scalar("SELECT f.Charge FROM LcmsFeaturesToPeaks p JOIN LcmsFeatures f ON f.Id = p.LcmsFeaturesId WHERE p.PeaksId = 2 AND p.IsPrimary = 1"));
            // The links are written from features clustered again, yet they point at written features.
            Assert.AreEqual(0L, Scalar("SELECT COUNT(*) FROM (SELECT LcmsFeaturesId FROM LcmsFeaturesToPeakCandidates UNION ALL " +
                                       "SELECT LcmsFeaturesId FROM LcmsFeaturesToPeaks) WHERE LcmsFeaturesId NOT IN (SELECT Id FROM LcmsFeatures)"));
        }

        [Test]
        public void CollapseCharge_JoinsChargeStatesOfOneMass()
        {
            var output = RunMain("-file=" + _file, "-c", "-score=0.6");

            // The poor matches now count, but each is one scan and is dropped by the clusterer.
            StringAssert.Contains("Total MS Features = 65", output);
            StringAssert.Contains("Total LC-MS Features = 3", output);
            Assert.AreEqual("2,3", Scalar("SELECT ChargeList FROM LcmsFeatures WHERE abs(MonoMass - 2201.1) < 1e-6"));
        }

        [Test]
        public void Usage_WhenNoFileOrHelp()
        {
            var output = RunMain();
            StringAssert.Contains("No file was given", output);
            StringAssert.Contains("--file=", output);

            output = RunMain("-h", "-file=" + _file);
            StringAssert.DoesNotContain("No file was given", output);
            StringAssert.Contains("--collapseCharge", output);
            StringAssert.DoesNotContain("Total MS Features", output);
        }

        private static string RunMain(params string[] args)
        {
            var before = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                Program.Main(args);
            }
            finally
            {
                Console.SetOut(before);
            }
            return writer.ToString();
        }

        private object Scalar(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + _file))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
