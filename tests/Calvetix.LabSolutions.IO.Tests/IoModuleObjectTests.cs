using System;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The module façade (J1, J3): IoModuleObject opens data files into its DataCollection and saves them, on LC
    /// data files the test writes (an LC instrument entry, an empty file property and an empty audit trail).
    /// </summary>
    [TestFixture]
    public class IoModuleObjectTests
    {
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "iomodule_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        /// <summary>
        /// The "CalvetixLC.1" storage under "GUMM_Information" names an LC instrument. The streams
        /// stay empty.
        /// </summary>
        private string MakeLcData(string name)
        {
            string path = Path.Combine(_dir, name);
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CreateSubStorage(CompoundFile.CreateSubStorage(root, "GUMM_Information"), "CalvetixLC.1");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "File Property"), new byte[0]);
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(CompoundFile.CreateSubStorage(root, "Audit Trail"), "Audit Trail Property"), new byte[0]);
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStorage(root);
            return path;
        }

        [Test]
        public void LoadData_PutsEachListedFileIntoTheCollection_AndRefusesAFileAlreadyThere()
        {
            string a = MakeLcData("a.lcd"), b = MakeLcData("b.lcd");
            var module = new IoModuleObject();

            // Paths are separated by tabs.
            Assert.That(module.IO.LoadData(a + "\t" + b), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(module.DataCollection.Count, Is.EqualTo(2));
            Assert.That(module.DataCollection.GetAt(0).FileName, Is.EqualTo(a));
            Assert.That(module.DataCollection.GetAt(1).FileName, Is.EqualTo(b));
            // An index past the end gives null.
            Assert.That(module.DataCollection.GetAt(2), Is.Null);
            Assert.That(module.DataCollection.IndexOf(b), Is.EqualTo(1));
            // Only the file name is compared; the directory is ignored.
            Assert.That(module.DataCollection.IndexOfSameDataName(Path.Combine("elsewhere", "b.lcd")), Is.EqualTo(1));

            // One path of the list already loaded rejects the whole call.
            Assert.That(module.IO.LoadData(MakeLcData("c.lcd") + "\t" + a), Is.EqualTo(IoModuleResult.E_EXISTSAMEDATA));
            // c.lcd is not added either: the call adds nothing when any path is refused.
            Assert.That(module.DataCollection.Count, Is.EqualTo(2));

            module.Dispose();
            // Dispose empties the collection.
            Assert.That(module.DataCollection.Count, Is.EqualTo(0));
        }

        [Test]
        public void SaveData_WritesTheChangedDataBackToItsFile()
        {
            string a = MakeLcData("a.lcd");
            var module = new IoModuleObject();
            Assert.That(module.IO.LoadData(a), Is.EqualTo(IoModuleResult.S_OK));
            var data = module.DataCollection.GetAt(0);
            var sampleInfo = data.SampleInfoFile;
            sampleInfo.MethodFile = Path.Combine(_dir, "m.lcm");
            // IsModified is checked after the changed value is assigned back.
            data.SampleInfoFile = sampleInfo;
            Assert.That(data.IsModified, Is.True);

            Assert.That(module.IO.SaveData("test"), Is.EqualTo(IoModuleResult.S_OK));
            module.Dispose();

            // A new module reads the saved file, not the copy held in memory.
            var reopened = new IoModuleObject();
            Assert.That(reopened.IO.LoadData(a), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(reopened.DataCollection.GetAt(0).SampleInfoFile.MethodFile, Is.EqualTo(Path.Combine(_dir, "m.lcm")));
            reopened.Dispose();
        }
    }
}
