/*
 * Saves Insight projects to .damlp files in a temporary directory made for each test, and loads
 * them back. One test round-trips a flag default and a compound review status. Another alters the
 * saved text and expects the load to refuse it. The last rewrites the Flags element as version 13
 * through LINQ to XML, to check the upgrade steps that add the Asymmetry and AIResultConfidence
 * flags.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>The Insight project (.damlp): saved and loaded again with its flags and review statuses.</summary>
    [TestFixture]
    public class InsightTests
    {
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            // Each test gets a fresh directory, removed with all its contents in TearDown, so the
            // fixed project.damlp name never collides between tests.
            _dir = Path.Combine(Path.GetTempPath(), "InsightTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_dir, true);
        }

        [Test]
        public void DamlpSavedAndLoadedKeepsFlagsAndReviewStatus()
        {
            string path = Path.Combine(_dir, "project.damlp");
            var insight = new InsightObject();
            // a new project starts from the flag definitions shipped with the library
            Assert.That(insight.FlagConditions.LoadDefaultFlags(), Is.True);
            Assert.That(insight.FlagConditions.GetFlagDefaultSetting(FlagID.RTToleranceAbs, out InsightParam.QuantFlagSetting rt), Is.True);
            // rt is changed in place and never passed back, yet the loaded project shows 0.25. So
            // the out value is the setting the project itself holds.
            rt.SetValue(0.25, CultureInfo.InvariantCulture);
            Assert.That(insight.ReviewStatus.CreateSampleReviewStatus("Std01.lcd"), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(insight.ReviewStatus.CreateSampleReviewStatusCompound("Std01.lcd", "Caffeine", ReviewStatuses.Pending), Is.EqualTo(IoModuleResult.S_OK));
            // The compound is created Pending and then set to Accepted, so the load below checks
            // the updated status.
            Assert.That(insight.ReviewStatus.SetReviewStatus("Std01.lcd", "Caffeine", ReviewStatuses.Accepted), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(insight.IO.SaveDamlp(path), Is.EqualTo(IoModuleResult.S_OK));

            var loaded = new InsightObject();
            Assert.That(loaded.IO.LoadDamlp(path), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(loaded.ReviewStatus.GetReviewStatus("Std01.lcd", "Caffeine"), Is.EqualTo(ReviewStatuses.Accepted));
            Assert.That(loaded.FlagConditions.GetFlagDefaultSetting(FlagID.RTToleranceAbs, out InsightParam.QuantFlagSetting loadedRt), Is.True);
            Assert.That(loadedRt.Value, Is.EqualTo(0.25));
            // A default flag that was never touched must also survive the round trip.
            Assert.That(loaded.FlagConditions.GetFlagDefaultSetting(FlagID.MaxConcentration, out _), Is.True);
        }

        [Test]
        public void DamlpWithAlteredContentsIsRefused()
        {
            string path = Path.Combine(_dir, "project.damlp");
            var insight = new InsightObject();
            Assert.That(insight.IO.SaveDamlp(path), Is.EqualTo(IoModuleResult.S_OK));
            // the project carries a checksum of its contents
            string text = File.ReadAllText(path);
            int i = text.IndexOf("<flags", StringComparison.Ordinal);
            // A result above 0 confirms the text was found. Inserting <x/> there changes the
            // contents without breaking the XML.
            Assert.That(i, Is.GreaterThan(0));
            File.WriteAllText(path, text.Insert(i, "<x/>"));

            // Any result other than S_OK passes; the kind of error is not checked.
            Assert.That(new InsightObject().IO.LoadDamlp(path), Is.Not.EqualTo(IoModuleResult.S_OK));
        }

        [Test]
        public void FlagsBelowVersion14ThatHaveAsymmetryGainTheConfidenceFlag()
        {
            string path = Path.Combine(_dir, "project.damlp");
            var insight = new InsightObject();
            Assert.That(insight.FlagConditions.LoadDefaultFlags(), Is.True);
            Assert.That(insight.IO.SaveDamlp(path), Is.EqualTo(IoModuleResult.S_OK));
            // the version 14 step adds the Asymmetry flag to the defaults, which lack it
            InsightObject upgraded = LoadFlagsAsVersion13(path, null);
            Assert.That(upgraded.FlagConditions.GetFlagDefaultSetting(FlagID.Asymmetry, out _), Is.True);
            // The project is saved again so the next pass starts from one that has Asymmetry,
            // which the test name gives as the condition for gaining AIResultConfidence.
            Assert.That(upgraded.IO.SaveDamlp(path), Is.EqualTo(IoModuleResult.S_OK));

            InsightObject loaded = LoadFlagsAsVersion13(path, "AIResultConfidence");
            Assert.That(loaded.FlagConditions.GetFlagDefaultSetting(FlagID.AIResultConfidence, out _), Is.True);
        }

        // Marks the project's flags as version 13, without the flag dropFlag, and loads them again.
        private static InsightObject LoadFlagsAsVersion13(string path, string dropFlag)
        {
            XDocument x = XDocument.Load(path);
            XElement flags = x.Descendants("Flags").First();
            flags.SetAttributeValue("version", 13);
            // Remove on the sequence deletes every matching Flag, not just the first.
            flags.Descendants("Flag").Where(f => (string)f.Element("ID") == dropFlag).Remove();
            x.Save(path);
            var loaded = new InsightObject();
            // Only the flag conditions are loaded, and this load is expected to succeed on the
            // rewritten file.
            Assert.That(loaded.IO.LoadDamlpFlagConditionsOnly(path), Is.EqualTo(IoModuleResult.S_OK));
            return loaded;
        }
    }
}
