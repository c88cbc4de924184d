using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData.Qlm;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Single-quadrupole LCMS raw data ("Mass Raw Data" storage of an LCMS-2020 data file) read through
    /// QlmRawDataObject from a compound file the test writes: one segment of two events, 6 scans
    /// taken event 1, event 2, event 1, ... every 0.25 s.
    /// </summary>
    [TestFixture]
    public class QlmRawDataTests
    {
        private string _path;
        private FileObject _file;
        private QlmRawDataObject _raw;

        private static readonly int[] RetTime = { 0, 250, 500, 750, 1000, 1250 };

        /// <summary>A data file with the MS objects the reader asks for registered, as DataObject registers them</summary>
        private class QlmDataFile : FileObject
        {
            public QlmDataFile()
            {
                _lssStgObjDic.Add(MSPARAMETERSOBJ, new LssStgObjectKey(null, true));
                _lssStgObjDic.Add(QLMPARAMETERSOBJ, new LssStgObjectKey(null, false));
            }
        }

        private static byte[] Status()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((ushort)300); w.Write((ushort)0); w.Write(1500); w.Write((uint)RetTime.Length);
                w.Write((ushort)2); w.Write((ushort)50); w.Write((ushort)1000);
                w.Write(new byte[32]); w.Write((short)0); w.Write(0u);
                w.Write((short)1);
                for (int i = 0; i < 64; i++) w.Write((short)(i == 0 ? 2 : 0));
                for (int i = 0; i < 64; i++) w.Write(i == 0 ? 3u : 0u);
                for (int i = 0; i < 64; i++) w.Write(0);
                for (int i = 0; i < 64; i++) w.Write(0u);
                w.Write((short)0); w.Write((ushort)0); w.Write((ushort)0); w.Write(0UL);
                w.Write(new byte[32]);
                w.Write(new byte[16]);
                w.Write(new byte[64 * 2 + 64 * 2]);
            }
            return ms.ToArray();
        }

        [SetUp]
        public void SetUp()
        {
            _path = Path.Combine(Path.GetTempPath(), "qlm-" + Guid.NewGuid().ToString("N") + ".lcd");
            var tic = new MemoryStream();
            var rt = new MemoryStream();
            var index = new MemoryStream();
            using (var wt = new BinaryWriter(tic))
            using (var wr = new BinaryWriter(rt))
            using (var wi = new BinaryWriter(index))
            {
                for (int i = 0; i < RetTime.Length; i++)
                {
                    wt.Write(i == 3 ? unchecked((int)0x80000000u) | 40 : 10 * (i + 1));
                    wr.Write(RetTime[i]);
                    wi.Write(0u);
                }
            }
            var streams = new Dictionary<string, byte[]>
            {
                { "Status", Status() },
                { "Retention Time", rt.ToArray() },
                { "Scan Group Index", index.ToArray() },
                { "Spectrum Index", index.ToArray() },
                { "TIC Data", tic.ToArray() },
                { "MS Raw Data", new byte[0] },
            };
            Assert.That(CompoundFile.CreateStorage(out IStorage root, _path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage qlm = CompoundFile.CreateSubStorage(root, "Mass Raw Data");
            foreach (var s in streams)
            {
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(qlm, s.Key), s.Value);
            }
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            _file = new QlmDataFile();
            Assert.That(_file.OpenRootStorage(_path, true), Is.EqualTo(IoModuleResult.S_OK));
            _file.InitObjInsteadOfLoad(MassType.LCMS2020);
            _raw = new QlmRawDataObject();
            _raw.ConnectFileObj(_file);
        }

        [TearDown]
        public void TearDown()
        {
            _raw?.DisconnectFileObj();
            _file.CloseRootStorage();
            File.Delete(_path);
        }

        [Test]
        public void Tic_OfOneEvent()
        {
            Assert.That(_raw.IsReadable(), Is.True);
            var chrom = new MassChromatogramObject();
            Assert.That(_raw.GetTIC(chrom, 0, 1250, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.ChromIntList, Is.EqualTo(new[] { 20, 40, 60 }));
            Assert.That(chrom.RetTimeList, Is.EqualTo(new[] { 250, 750, 1250 }));
            Assert.That(chrom.SaturateList, Is.EqualTo(new byte[] { 0, 1, 0 }));
        }

        [Test]
        public void RetentionTimeToScanAndBack()
        {
            Assert.That(_raw.RTimeToScan(out uint scanNo, 800, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(scanNo, Is.EqualTo(4));
            Assert.That(_raw.ScanToRTime(out int rt, scanNo), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rt, Is.EqualTo(750));
            Assert.That(_raw.ScanToRTime(out rt, 7), Is.EqualTo(IoModuleResult.E_INVALIDARG));
        }
    }
}
