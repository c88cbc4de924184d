/*
 * Writes a single-quadrupole LCMS compound file to disk and reads it back two ways: through a
 * QlmRawDataObject attached to a bare FileObject, and through a full IoModuleObject load. Status,
 * Record and Method build the binary blobs. Write places them in the "Mass Raw Data" storage,
 * alongside system information, the hex-encoded method XML and empty processing storages. SetUp
 * writes a Scan-mode file, opens it, initialises its MS objects and only then connects the reader.
 * Load writes a second file in a chosen mode and records its path, so TearDown deletes both after
 * disconnecting the reader and closing the root storage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData.Qlm;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Single-quadrupole LCMS raw data ("Mass Raw Data" storage of an LCMS-2020 data file) read through
    /// QlmRawDataObject from a compound file the test writes: one segment of two events, 6 scans
    /// taken event 1, event 2, event 1, ... every 0.25 s. The file is a whole LCMS-2020 data file
    /// (instrument name, acquisition method in the scan or SIM mode, records in the GCMS reader's
    /// layout), so DataObject.MS reads it too.
    /// </summary>
    [TestFixture]
    public class QlmRawDataTests
    {
        private string _path;
        private FileObject _file;
        private QlmRawDataObject _raw;
        /// <summary>
        /// _msPath is set only by Load, which is why TearDown checks it for null.
        /// </summary>
        private string _msPath;

        /// <summary>
        /// Events alternate, so event 1 owns the scans at 0, 500 and 1000, and event 2 owns those
        /// at 250, 750 and 1250.
        /// </summary>
        private static readonly int[] RetTime = { 0, 250, 500, 750, 1000, 1250 };

        /// <summary>A data file with the MS objects the reader asks for registered, as DataObject registers them</summary>
        private class QlmDataFile : FileObject
        {
            public QlmDataFile()
            {
                // Keys are added to the inherited _lssStgObjDic so the reader can find the MS
                // objects it asks for.
                _lssStgObjDic.Add(MSPARAMETERSOBJ, new LssStgObjectKey(null, true));
                _lssStgObjDic.Add(QLMPARAMETERSOBJ, new LssStgObjectKey(null, false));
            }
        }

        private static byte[] Status()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                // Each Write has a fixed width (2 bytes for short/ushort, 4 for int/uint, 8 for
                // ulong), so the cast types set the byte layout the reader parses. The scan count
                // here is RetTime.Length.
                w.Write((ushort)300); w.Write((ushort)0); w.Write(1500); w.Write((uint)RetTime.Length);
                w.Write((ushort)2); w.Write((ushort)50); w.Write((ushort)1000);
                w.Write(new byte[32]); w.Write((short)0); w.Write(0u);
                w.Write((short)1);
                // Each of the four 64-entry arrays is written in full to keep the layout's length.
                // Only the first two carry a non-zero first entry.
                for (int i = 0; i < 64; i++) w.Write((short)(i == 0 ? 2 : 0));
                for (int i = 0; i < 64; i++) w.Write(i == 0 ? 3u : 0u);
                for (int i = 0; i < 64; i++) w.Write(0);
                for (int i = 0; i < 64; i++) w.Write(0u);
                w.Write((short)0); w.Write((ushort)0); w.Write((ushort)0); w.Write(0UL);
                w.Write(new byte[32]);
                w.Write(new byte[16]);
                w.Write(new byte[64 * 2 + 64 * 2]);
            }
            // MemoryStream.ToArray still works after the BinaryWriter has disposed the stream.
            return ms.ToArray();
        }

        // The record of scan i in the GCMS reader's layout (header, then peaks of 2-byte mass and 4-byte intensity):
        // scan peaks at 50, 50.5 and 60 u (raw units of 1/20 u; the 60 u peak of scan 3 saturated), SIM peaks at 50
        // and 60 u.
        private static byte[] Record(int i)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((short)4); w.Write((ushort)3); w.Write((short)4); w.Write((ushort)2);
                // The 50 u scan peak grows with the scan, 100·(i+1). That value drives the m/z 50
                // chromatogram test.
                w.Write((ushort)1000); w.Write(100u * (uint)(i + 1));
                w.Write((ushort)1010); w.Write(1u);
                // The high bit flags saturation on the third record (i == 2). The spectrum test
                // expects intensity 7 with SaturateList 1 there, so the reader strips the bit.
                w.Write((ushort)1200); w.Write(i == 2 ? 0x80000000u | 7u : 7u);
                w.Write((ushort)1000); w.Write(3u);
                // The SIM 60 u peak, 10·(i+1), is what the SIM-mode chromatogram test reads.
                w.Write((ushort)1200); w.Write(10u * (uint)(i + 1));
            }
            return ms.ToArray();
        }

        // The acquisition method (after its 64-byte class name): two events of one segment, 0-2 s, 45-600 u; event 2
        // monitors 60 u.
        private static byte[] Method(AcqModes mode)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                // The class name is left as zeros. The uint that follows sits at offset 64, which
                // is the byte the version-2 test overwrites.
                w.Write(new byte[64]);
                w.Write(1u);
                // The acquisition mode goes in the fourth short, so Load can switch between Scan
                // and SIM by writing the same bytes.
                w.Write((short)0); w.Write((short)0); w.Write((short)0); w.Write((short)mode); w.Write((short)0);
                w.Write((short)2); w.Write((short)0); w.Write((short)0);
                w.Write(0); w.Write((short)0); w.Write((ushort)0); w.Write((short)0);
                w.Write(new byte[18]);
                w.Write(1u);
                // The same per-event block is written for each of the two events, with e as its
                // index.
                for (int e = 0; e < 2; e++)
                {
                    // Per the comment above, 2000 is the 2 s end and 450000/6000000 are 45 and 600
                    // u, the same mass scale as MzTransition (500000 = 50 u).
                    w.Write(0); w.Write(2000); w.Write(500); w.Write(250); w.Write(450000); w.Write(6000000);
                    w.Write(new byte[8]); w.Write((ushort)e); w.Write(new byte[6 + 4 + 11 * 2 + 2 + 3 * 2 + 10]);
                    w.Write(0u);
                    // Only the second event (e == 1) gets the extra monitored mass, 600000 (60 u).
                    if (e == 1)
                    {
                        w.Write(600000); w.Write(new byte[32]);
                    }
                }
            }
            return ms.ToArray();
        }

        /// <summary>Writes an LCMS-2020 data file whose method is in the given mode</summary>
        private static void Write(string path, AcqModes mode)
        {
            // raw collects the records back to back. index stores each record's starting offset.
            var raw = new MemoryStream();
            var tic = new MemoryStream();
            var rt = new MemoryStream();
            var group = new MemoryStream();
            var index = new MemoryStream();
            using (var wt = new BinaryWriter(tic))
            using (var wr = new BinaryWriter(rt))
            using (var wg = new BinaryWriter(group))
            using (var wi = new BinaryWriter(index))
            {
                for (int i = 0; i < RetTime.Length; i++)
                {
                    // The TIC is 10·(i+1), with the high bit set on the fourth scan (i == 3). The
                    // TIC test expects 40 at 750 ms with saturation 1.
                    wt.Write(i == 3 ? unchecked((int)0x80000000u) | 40 : 10 * (i + 1));
                    wr.Write(RetTime[i]);
                    // Every scan goes in group 0.
                    wg.Write(0u);
                    byte[] rec = Record(i);
                    // The offset is taken before appending, so it points at the start of record i.
                    wi.Write((uint)raw.Length);
                    raw.Write(rec, 0, rec.Length);
                }
            }
            var streams = new Dictionary<string, byte[]>
            {
                { "Status", Status() },
                { "Retention Time", rt.ToArray() },
                { "Scan Group Index", group.ToArray() },
                { "Spectrum Index", index.ToArray() },
                { "TIC Data", tic.ToArray() },
                { "MS Raw Data", raw.ToArray() },
            };
            // A failure to create the file stops the test here rather than in a later read.
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage qlm = CompoundFile.CreateSubStorage(root, "Mass Raw Data");
            foreach (var s in streams)
            {
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(qlm, s.Key), s.Value);
            }
            // The instrument name written here is what marks the file as an LCMS-2020 data file.
            MsDataFile.WriteSystemInformation(root, "SystemInformation", name: "LCMS-2020");
            IStorage gum = CompoundFile.CreateSubStorage(CompoundFile.OpenChildStorage(root, "GUMM_Information"), "CalvetixLCMS2020.1");
            // Each method byte becomes two uppercase hex digits, placed in the Val element after
            // two tab-separated zeros.
            string hex = string.Concat(Method(mode).Select(b => b.ToString("X2")));
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gum, "GUC.1.METHOD"),
                Encoding.Unicode.GetBytes("<Method><P ID=\"Mass\"><Val>0\t0\t" + hex + "</Val></P></Method>"));
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gum, "GUC.1.CONFIG"), Encoding.Unicode.GetBytes("<Config/>"));
            // Both storages are created empty and closed at once, just so they exist in the file.
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Load Format"));
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            // The root is committed before it is closed, so the written streams and storages are
            // saved.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }

        [SetUp]
        public void SetUp()
        {
            // The GUID-based name keeps runs from sharing a file.
            _path = Path.Combine(Path.GetTempPath(), "qlm-" + Guid.NewGuid().ToString("N") + ".lcd");
            Write(_path, AcqModes.Scan);

            _file = new QlmDataFile();
            Assert.That(_file.OpenRootStorage(_path, true), Is.EqualTo(IoModuleResult.S_OK));
            // InitObjInsteadOfLoad must run before ConnectFileObj, because the reader needs the MS
            // objects the file registers.
            _file.InitObjInsteadOfLoad(MassType.LCMS2020);
            _raw = new QlmRawDataObject();
            _raw.ConnectFileObj(_file);
        }

        [TearDown]
        public void TearDown()
        {
            // The null-conditional covers a SetUp that failed before _raw was assigned.
            _raw?.DisconnectFileObj();
            _file.CloseRootStorage();
            File.Delete(_path);
            if (_msPath != null) File.Delete(_msPath);
        }

        [Test]
        public void Tic_OfOneEvent()
        {
            Assert.That(_raw.IsReadable(), Is.True);
            var chrom = new MassChromatogramObject();
            // Event 2 between 0 and 1250 ms holds scans 2, 4 and 6. Their TIC values are 20, 40
            // and 60, and the flagged 40 comes back unmasked but marked as saturated.
            Assert.That(_raw.GetTIC(chrom, 0, 1250, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.ChromIntList, Is.EqualTo(new[] { 20, 40, 60 }));
            Assert.That(chrom.RetTimeList, Is.EqualTo(new[] { 250, 750, 1250 }));
            Assert.That(chrom.SaturateList, Is.EqualTo(new byte[] { 0, 1, 0 }));
        }

        [Test]
        public void RetentionTimeToScanAndBack()
        {
            // In event 2, 800 ms resolves to scan 4 at 750 ms, the nearest of that event's 250,
            // 750 and 1250. Scan numbers start at 1.
            Assert.That(_raw.RTimeToScan(out uint scanNo, 800, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(scanNo, Is.EqualTo(4));
            Assert.That(_raw.ScanToRTime(out int rt, scanNo), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rt, Is.EqualTo(750));
            // Scan 7 lies past the six written scans.
            Assert.That(_raw.ScanToRTime(out rt, 7), Is.EqualTo(IoModuleResult.E_INVALIDARG));
        }

        [Test]
        public void MethodOfStreamVersion2_GivesItsEvents()
        {
            byte[] method = Method(AcqModes.Scan);
            method[64] = 2; // the stream version, after the 64-byte class name
            var param = new QlmParametersObject();
            Assert.That(param.DeserializeMassParameters(method), Is.EqualTo(IoModuleResult.S_OK));
            // Segment 1 still reports the two events written by Method.
            Assert.That(param.GetEventCount(1), Is.EqualTo(2));
        }

        /// <summary>The file of SetUp, its method in the given mode, loaded into a module</summary>
        private DataObject Load(IoModuleObject module, AcqModes mode)
        {
            // ChangeExtension gives a separate file, such as qlm-….Scan.lcd, so the one SetUp
            // keeps open is left alone.
            _msPath = Path.ChangeExtension(_path, mode + ".lcd");
            Write(_msPath, mode);
            Assert.That(module.IO.LoadData(_msPath), Is.EqualTo(IoModuleResult.S_OK));
            // The module holds the single loaded file at index 0.
            return module.DataCollection.GetAt(0);
        }

        [Test]
        public void ScanMode_MassChromatogramAndSpectrumReadBackThroughDataObjectMs()
        {
            using (var module = new IoModuleObject())
            {
                DataObject data = Load(module, AcqModes.Scan);
                // m/z 50 of event 1: the scan peaks of its window (widened to 49.6-50.55 u: 50 and 50.5 u)
                var mz50 = new MzTransition { Segment = 1, Event = 1, StartMass = 500000 };
                Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject mc, mz50), Is.EqualTo(IoModuleResult.S_OK));
                // Event 1's scans are i = 0, 2 and 4. Summing the 50 u peak (100·(i+1)) and the
                // 50.5 u peak (1) gives 101, 301 and 501.
                Assert.That(mc.ChromIntList, Is.EqualTo(new[] { 101, 301, 501 }));
                Assert.That(mc.RetTimeList, Is.EqualTo(new[] { 0, 500, 1000 }));

                Assert.That(data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, 3), Is.EqualTo(IoModuleResult.S_OK));
                // Scan 3 is record i = 2. Only its three scan peaks appear; its SIM pairs do not.
                Assert.That(spectrum.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (500000, 300), (505000, 1), (600000, 7) }));
                Assert.That(spectrum.SaturateList, Is.EqualTo(new byte[] { 0, 0, 1 }));
                // Scan 3 belongs to event 1 at 500 ms.
                Assert.That((spectrum.EventNo, spectrum.RetentionTime), Is.EqualTo(((short)1, 500)));
            }
        }

        [Test]
        public void ScanMode_MassChromatogramOfAWindowFromTheBottomOfTheRangeKeepsItsEndMass()
        {
            using (var module = new IoModuleObject())
            {
                DataObject data = Load(module, AcqModes.Scan);
                // 0.2-60 u of event 1: a start of 8 or less (in 1/20 u) starts at 0, the end still bounds the window
                var low = new MzTransition { Segment = 1, Event = 1, StartMass = 2000, EndMass = 600000 };
                Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject mc, low), Is.EqualTo(IoModuleResult.S_OK));
                // All three scan peaks fall in the window, so each point is 100·(i+1) + 1 + 7:
                // 108, 308 and 508.
                Assert.That(mc.ChromIntList, Is.EqualTo(new[] { 108, 308, 508 }));
            }
        }

        [Test]
        public void SimMode_MassChromatogramReadsTheSimPeaks()
        {
            using (var module = new IoModuleObject())
            {
                DataObject data = Load(module, AcqModes.SIM);
                var mz60 = new MzTransition { Segment = 1, Event = 2, StartMass = 600000 };
                Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject mc, mz60), Is.EqualTo(IoModuleResult.S_OK));
                // Event 2's records are i = 1, 3 and 5, whose SIM 60 u values 10·(i+1) give 20, 40
                // and 60.
                Assert.That(mc.ChromIntList, Is.EqualTo(new[] { 20, 40, 60 }));
            }
        }
    }
}
