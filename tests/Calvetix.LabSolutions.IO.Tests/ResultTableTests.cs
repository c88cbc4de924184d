/*
 * Integrates a generated LC file with two peaks and checks the XML result table that
 * CreateResultTableXMLAll writes for it. Each test works in a fresh temp directory. The using
 * block disposes the data object before TearDown removes the directory and everything in it.
 * Numbers in the table are hex text of a double's eight bytes, so the Number helper turns them
 * back into doubles before any comparison.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The result table (J16) of a data object: an LC data file made by LSSDataProcJobTests.WriteLcData (two peaks, at
    /// 2 and 5 min) is integrated, and DataObject.IO.CreateResultTableXMLAll writes its table, one row a peak.
    /// </summary>
    [TestFixture]
    public class ResultTableTests
    {
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            // A unique name keeps parallel or repeated runs from sharing files.
            _dir = Path.Combine(Path.GetTempPath(), "ResultTableTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown()
        {
            // The recursive delete removes the data file and results.xml together.
            Directory.Delete(_dir, true);
        }

        // a number of the table: the hex of its 8 bytes
        private static double Number(XElement dble) => BitConverter.ToDouble(
            Enumerable.Range(0, 8).Select(i => Convert.ToByte(dble.Value.Substring(2 * i, 2), 16)).ToArray(), 0);

        [Test]
        public void ResultTableOfAnIntegratedDataFileHasARowPerPeak()
        {
            string xmlPath = Path.Combine(_dir, "results.xml");
            using (DataObject data = LSSDataProcJobTests.Load(LSSDataProcJobTests.WriteLcData(Path.Combine(_dir, "sample.lcd"), LSSDataProcJobTests.Counts())))
            {
                // Peak detection settings are placed on the detector channel before PeakPick runs.
                data.Quantitative.LSS.GetDataProcObject().GetDetector().GetChannel().HakeiParam = new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 };
                Assert.That(data.Quantitative.LSS.PeakPick(), Is.EqualTo(IoModuleResult.S_OK));
                // The vial number is set as text "3" so that it can later be found among the row
                // numbers as 3.0.
                data.SampleInfoRef.VialNumber = "3";

                Assert.That(data.IO.CreateResultTableXMLAll(out var table, xmlPath), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(File.Exists(xmlPath), Is.True);

                XElement root = XElement.Load(xmlPath);
                // FileName holds only the file name, not the directory.
                Assert.That(root.Element("FileName").Value, Is.EqualTo("sample.lcd"));
                XElement lc = root.Element("ResultTableType");
                Assert.That(lc.Element("ResultTableName").Value, Is.EqualTo("LC"));
                var rows = lc.Elements("row").ToList();
                Assert.That(rows.Count, Is.EqualTo(2));
                // peak number, then retention time in minutes
                Assert.That(rows.Select(r => Number(r.Elements("dble").ElementAt(0))), Is.EqualTo(new[] { 1.0, 2.0 }));
                // Peak apexes from integration need not land exactly on 2 and 5 min, so 0.01 min
                // is allowed.
                Assert.That(rows.Select(r => Number(r.Elements("dble").ElementAt(1))), Is.EqualTo(new[] { 2.0, 5.0 }).Within(0.01));
                // The vial number is looked for in any dble of the row, not at a fixed position.
                Assert.That(rows.All(r => r.Elements("dble").Select(Number).Contains(3.0)), Is.True, "the vial number of the sample");
            }
        }
    }
}
