/*
 * Smoke tests that open a small .byspec2 file through BySpecReaderWriter and print how many MS
 * features it returns, with and without an argument to GetAllMsFeatures.
 */
using System;
using NUnit.Framework;
using System.Linq;
using FeatureFinder.IO;

namespace LcmsFeatureFinderTests
{
    public class BySpecTests
    {
        /// <summary>
        /// Relative path, resolved against the test runner's working directory.
        /// </summary>
        public const string testFileSmall="../../../testFiles/TestMab.CID_Trypsin_1(partial).raw.byspec2";
        [Test]
        public void TestQueryAllMsFeatures()
        {
            var reader = new BySpecReaderWriter(testFileSmall);
            Console.WriteLine(reader.GetAllMsFeatures().Count());
        }

        [Test]
        public void TestQueryAllMsFeaturesLessThanPointFourMatchScore()
        {
            var reader = new BySpecReaderWriter(testFileSmall);
            Console.WriteLine(reader.GetAllMsFeatures(0.4).Count());
        }
    }
}
