using NUnit.Framework;

namespace LcmsFeatureFinderTests
{
    /// <summary>
    /// Makes the SQLite files the tests open, at the paths they use, before any test runs.
    /// </summary>
    [SetUpFixture]
    public class TestFilesSetup
    {
        [OneTimeSetUp]
        public void CreateTestFiles()
        {
            foreach (var name in new[] {
                "TestMab.CID_Trypsin_1(partial).raw.byspec2", "TestMab.CID_Trypsin_1(full).raw.byspec2",
                "ref_byomap_with_some_features.bmap", "ref_byomap.5000.bmap", "Jordan.Ref.501.Agilent.test.1.bmap" })
            {
                SyntheticBySpecFile.Create("../../../testFiles/" + name);
            }
        }
    }
}
