/*
 * Builds a small GCMS data file in SetUp and reads it back through GcmsRawDataObject. SetUp writes
 * the raw-data streams (status, retention times, scan group index, spectrum index, TIC and the
 * concatenated scan records), an empty instrument-parameters storage and a spectrum load format.
 * It then opens the file, loads the mass parameters into the GcmsParametersObject the file
 * resolves, and connects the reader; TearDown disconnects, closes and deletes. The tests check the
 * TIC, single spectra, a mass chromatogram, a background-subtracted spectrum and the segment times
 * against numbers worked out from Record and MassParameters. The last test deserializes a
 * triple-quad parameter layout on its own, without the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData.Gcms;
using Calvetix.LabSolutions.IO.MassRawData.Qtfl;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Single-quadrupole GCMS raw data ("GCMS Raw Data" storage of an old GCMS data file, told apart
    /// by its "QP5K Instrument Parameters" storage) read through GcmsRawDataObject from a compound
    /// file the test writes: 4 scans of one scan group at 1.0-2.5 s, each record a header and
    /// three scan peaks in one of the peak layouts.
    /// </summary>
    [TestFixture]
    public class GcmsRawDataTests
    {
        /// <summary>
        /// Per-test state, assigned in SetUp and released in TearDown, so each test reads a freshly
        /// written file.
        /// </summary>
        private string _path;
        private FileObject _file;
        private GcmsRawDataObject _raw;

        /// <summary>A data file with the MS objects the reader asks for registered, as DataObject registers them</summary>
        private class GcmsDataFile : FileObject
        {
            public GcmsDataFile()
            {
                // Each generic key is flagged true and paired with its GCMS counterpart. SetUp
                // checks that on this file the generic mass-parameters key resolves to
                // GcmsParametersObject.
                _lssStgObjDic.Add(MSPARAMETERSOBJ, new LssStgObjectKey(null, true));
                _lssStgObjDic.Add(GCMSPARAMETERSOBJ, new LssStgObjectKey(null, false));
                _lssStgObjDic.Add(MSDATALOADFORMATOBJ, new LssStgObjectKey(null, true));
                _lssStgObjDic.Add(GCMSDATALOADFORMATOBJ, new LssStgObjectKey(null, false));
                _lssStgObjDic.Add(GUMMINFORMATIONOBJ, new LssStgObjectKey(null, true));
                _lssStgObjDic.Add(GCMSGUMOBJ, new LssStgObjectKey(null, false));
            }
        }

        /// <summary>
        /// Retention times in ms, one per scan. The TIC test expects them back unchanged, and the
        /// background test addresses scans by these same times.
        /// </summary>
        private static readonly int[] RetTime = { 1000, 1500, 2000, 2500 };

        // Scan peaks at 50.0, 51.0 and 60.0 u (raw units of 1/20 u); scan 3 (index 2) is stored in the
        // 2-byte layout, the others in the 4-byte one; the 60 u peak of scan 4 is saturated.
        private static byte[] Record(int i)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                // The type is the byte width of each intensity: 2 for scan 3 (index 2), 4 for the
                // rest. With four 2-byte header fields, a record is 8 + 3 × 6 = 26 bytes in the
                // 4-byte layout and 8 + 3 × 4 = 20 bytes in the 2-byte one.
                short type = (short)(i == 2 ? 2 : 4);
                w.Write(type); w.Write((ushort)3); w.Write((short)4); w.Write((ushort)0);
                // Peaks are stored out of mass order: 60, 50 and 51 u (1200/20, 1000/20, 1020/20).
                // The spectrum test expects them in ascending mass, so the reader returns them
                // sorted.
                ushort[] mass = { 1200, 1000, 1020 };
                // The top bit marks saturation. Only scan 4's 60 u peak carries it, on top of the
                // value 7, and the spectrum test expects 7 back with a saturation flag.
                uint[] intensity = { i == 3 ? 0x80000000u | 7u : 7u, (uint)(100 * (i + 1)), (uint)(10 * (i + 1)) };
                for (int p = 0; p < 3; p++)
                {
                    w.Write(mass[p]);
                    // In the 2-byte layout the intensity is cut to 16 bits. Every value here is at
                    // most 400, so nothing is lost.
                    if (type == 2) w.Write((ushort)intensity[p]); else w.Write(intensity[p]);
                }
            }
            return ms.ToArray();
        }

        private static byte[] Status()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((ushort)0x0067); w.Write((ushort)70); w.Write(3000); w.Write((uint)RetTime.Length);
                w.Write((ushort)1); w.Write((ushort)45); w.Write((ushort)600); w.Write(0UL);
                w.Write((ushort)0);
                // Two zero-filled blocks of 32 and 64 bytes sit where the version strings go. The
                // Status test reads the segment count after them, so these sizes decide where the
                // short below is found.
                w.Write(new byte[32]); w.Write(new byte[64]);
                // This is the segment count, which GetSegmentMax returns as 1. The record after it
                // describes that one segment.
                w.Write((short)1);
                w.Write((short)1); w.Write((uint)RetTime.Length); w.Write(0); w.Write(0u);
                w.Write((ushort)0);
            }
            return ms.ToArray();
        }

        // Mass parameters, layout version 1: one scan group (eScan) from 0 to 3 s every 0.5 s.
        internal static byte[] MassParameters()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                // Layout version 1. The version 10 layout in the last test uses different padding
                // sizes, so the field positions below hold only for this version.
                w.Write((short)1); w.Write((short)0);
                w.Write((ushort)0); w.Write((ushort)AcqModes.eScan); w.Write((ushort)0);
                w.Write((ushort)1); w.Write((ushort)0); w.Write((ushort)0);
                w.Write(0); w.Write(200); w.Write((ushort)0); w.Write(new byte[6]);
                w.Write(new byte[12]);
                // The scan group runs from 0 to 3000 ms every 500 ms. These are the times
                // SegmentToRTime reports.
                w.Write(0); w.Write(3000); w.Write(500); w.Write(400);
                // 900 and 12000 in 1/20 u are 45 and 600 u, the same mass range the spectrum load
                // format gives.
                w.Write((ushort)900); w.Write((ushort)12000); w.Write((ushort)0); w.Write((ushort)0);
                w.Write((short)0); w.Write((short)0); w.Write((ushort)0); w.Write((ushort)0);
                w.Write((ushort)AcqModes.eScan); w.Write((short)0); w.Write(0); w.Write(0);
                w.Write(new byte[65 * 4 + 65 * 2 + 65 * 2]);
                w.Write((short)1); w.Write((short)1); w.Write(new byte[20]);
                w.Write(new byte[32]);
            }
            return ms.ToArray();
        }

        [SetUp]
        public void SetUp()
        {
            _path = Path.Combine(Path.GetTempPath(), "gcms-" + Guid.NewGuid().ToString("N") + ".qgd");
            var raw = new MemoryStream();
            var index = new MemoryStream();
            var tic = new MemoryStream();
            var rt = new MemoryStream();
            var group = new MemoryStream();
            using (var wi = new BinaryWriter(index))
            using (var wt = new BinaryWriter(tic))
            using (var wr = new BinaryWriter(rt))
            using (var wg = new BinaryWriter(group))
            {
                for (int i = 0; i < RetTime.Length; i++)
                {
                    byte[] rec = Record(i);
                    // Each index entry is the byte offset of its record in the raw stream, taken
                    // before the record is written. The offsets are 0, 26, 52 and 72, because scan
                    // 3's record is the 20-byte one.
                    wi.Write((uint)raw.Length);
                    raw.Write(rec, 0, rec.Length);
                    // TIC values are 1000 × scan number, except that scan 2 is written as 2000
                    // with the top bit set. The TIC test expects 2000 back, with a saturation flag
                    // at that point.
                    wt.Write(i == 1 ? unchecked((int)0x80000000u) | 2000 : 1000 * (i + 1));
                    wr.Write(RetTime[i]);
                    // Every scan belongs to scan group 0, the only group the mass parameters
                    // define.
                    wg.Write(0u);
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
            Assert.That(CompoundFile.CreateStorage(out IStorage root, _path), Is.EqualTo(IoModuleResult.S_OK));
            // The instrument-parameters storage is only created and closed, so it stays empty. Its
            // presence alone is what marks this data as the single-quadrupole kind.
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "QP5K Instrument Parameters"));
            IStorage gcms = CompoundFile.CreateSubStorage(root, "GCMS Raw Data");
            foreach (var s in streams)
            {
                // The stream names must match the ones the reader opens inside GCMS Raw Data.
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gcms, s.Key), s.Value);
            }
            // spectrum format: no processing, 45-600 u, no hydrogen correction
            var form = new MemoryStream();
            using (var w = new BinaryWriter(form))
            {
                w.Write((short)0); w.Write((ushort)900); w.Write((ushort)12000); w.Write((short)0); w.Write((ushort)0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0); w.Write(1f); w.Write(1f); w.Write(new byte[24]);
            }
            IStorage loadFormat = CompoundFile.CreateSubStorage(root, "GCMS Data Load Format");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(loadFormat, "Spc Format Param"), form.ToArray());
            // The root is committed before closing so that the reopen below finds the storages and
            // streams.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            _file = new GcmsDataFile();
            Assert.That(_file.OpenRootStorage(_path, true), Is.EqualTo(IoModuleResult.S_OK));
            // the data file loads its mass parameters (as DataObject does when it opens a file)
            var param = (MassParametersObject)_file.GetLssStgObject(MassParametersObject.FileTag);
            Assert.That(param, Is.InstanceOf<GcmsParametersObject>());
            // The written file holds no mass-parameters stream, so the parameters are set from
            // MassParameters() directly, before the reader is connected.
            Assert.That(param.DeserializeMassParameters(MassParameters()), Is.EqualTo(IoModuleResult.S_OK));
            _raw = new GcmsRawDataObject();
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
        public void Tic_WithTheSaturatedPointFlagged()
        {
            var chrom = new MassChromatogramObject();
            // The 1000 to 2500 ms window includes both ends, so all four scans come back.
            Assert.That(_raw.GetTIC(chrom, 1000, 2500, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.ChromIntList, Is.EqualTo(new[] { 1000, 2000, 3000, 4000 }));
            Assert.That(chrom.RetTimeList, Is.EqualTo(RetTime));
            Assert.That(chrom.SaturateList, Is.EqualTo(new byte[] { 0, 1, 0, 0 }));
        }

        [Test]
        public void Spectrum_OfAScanInEitherPeakLayout()
        {
            // Scan numbers are 1-based, so scan 3 is record index 2: the 2-byte layout, at 2000
            // ms. Masses come back as raw / 20 × 10000; for example 1000 gives 50 u, which is
            // 500000.
            Assert.That(_raw.GetSpectrumByScan(out MassSpectrumObject spec, 3, false), Is.EqualTo(IoModuleResult.S_OK));
            // masses in the library's unit (1/10000 u)
            Assert.That(spec.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (500000, 300), (510000, 30), (600000, 7) }));
            Assert.That(spec.RetentionTime, Is.EqualTo(2000));

            Assert.That(_raw.GetSpectrumByScan(out spec, 4, false), Is.EqualTo(IoModuleResult.S_OK));
            // Scan 4 (index 3) has intensities 100 × 4 and 10 × 4. The 60 u peak comes last after
            // sorting, with its top bit cleared to 7 and its flag set.
            Assert.That(spec.CentroidList.ConvertAll(p => p.Intensity), Is.EqualTo(new[] { 400, 40, 7 }));
            Assert.That(spec.SaturateList, Is.EqualTo(new byte[] { 0, 0, 1 }));
        }

        [Test]
        public void MassChromatogram_SumsThePeaksInTheMassWindow()
        {
            var chrom = new MassChromatogramObject();
            // 50 u: the window 49.6-50.55 u holds the 50.0 u peak only
            var trans = new MzTransition { Event = 1, StartMass = 500000, EndMass = 0 };
            // Only the 50 u peak counts, giving 100 × scan number. If the 51 u peak were inside
            // the window, the values would be 110, 220, 330 and 440.
            Assert.That(_raw.GetMC(chrom, 1000, 2500, trans), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.ChromIntList, Is.EqualTo(new[] { 100, 200, 300, 400 }));
        }

        [Test]
        public void SpectrumLessTheBackgroundAtThePeakTop_WhenTheTopIsTheBackgroundStart()
        {
            // scan 3 less the background interpolated between scans 1 and 4 at the time of scan 1: scan 1 itself
            var list = new MassSpecListObject { RawMode = 0, SegmentNo = 1, EventNo = 1, SubMode = 4 };
            list.RawSpc.TopRetentionTime = 2000;
            list.RawSpc.TopScan = 3;
            // The background top is placed on its start, so the values subtracted are scan 1's
            // peaks: 100, 10 and 7.
            list.BackSpc.StartRetentionTime = list.BackSpc.TopRetentionTime = 1000;
            list.BackSpc.EndRetentionTime = 2500;
            list.BackSpc.StartScan = 1;
            list.BackSpc.EndScan = 4;
            Assert.That(_raw.GetSpcListSpectrum(out MassSpectrumObject spec, list, false), Is.EqualTo(IoModuleResult.S_OK));
            // 50 u: 300 - 100, 51 u: 30 - 10; 60 u (7 - 7) is left out
            Assert.That(spec.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (500000, 200), (510000, 20) }));
        }

        [Test]
        public void Status_SegmentRecordsFollowTheVersionStringsAndStatusHeads()
        {
            // the status stream gives one segment (the segment count follows the two status heads), its one
            // scan group running over the whole run
            Assert.That(_raw.GetSegmentMax(), Is.EqualTo(1));
            Assert.That(_raw.SegmentToRTime(out int startRT, out int endRT, 1), Is.EqualTo(IoModuleResult.S_OK));
            // These come from the scan group span in MassParameters, not from the 1000 to 2500 ms
            // of the recorded scans.
            Assert.That((startRT, endRT), Is.EqualTo((0, 3000)));
        }

        [Test]
        public void CollisionEnergy_OfAProductIonScanIsInVoltsAsForMrm()
        {
            // mass parameters, layout version 10 (triple quad): one scan group, a product ion scan (segment 1,
            // event 1) at a collision energy of 12.5 V, stored in hundredths
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((short)10);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)AcqModes.Triple); w.Write((ushort)0);
                w.Write((ushort)1); w.Write((ushort)0); w.Write((ushort)0);
                w.Write(0); w.Write(200); w.Write((ushort)0); w.Write((ushort)0); w.Write(0u);
                w.Write(new byte[12]);
                w.Write(0); w.Write(3000); w.Write(500); w.Write(400);
                w.Write((ushort)900); w.Write((ushort)12000); w.Write((ushort)0); w.Write((ushort)0);
                w.Write((short)0); w.Write((short)0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)AcqModes.ProductIonScan); w.Write((short)0);
                w.Write(0); w.Write(0);
                // The per-entry blocks of this layout total 68 + 132 + 132 = 332 bytes, against 65
                // × 4 + 65 × 2 + 65 × 2 = 520 in version 1.
                w.Write(new byte[68 + 132 + 132]);
                w.Write((short)1); w.Write((short)1); w.Write((ushort)4000); w.Write((short)0);
                // 1250 hundredths is the 12.5 V collision energy the event reports.
                w.Write(0u); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)1250); w.Write((short)0);
                w.Write(new byte[128 + 32]);
            }
            // This is a fresh parameters object, not the file's, because only the deserialized
            // bytes matter here.
            var param = new GcmsParametersObject();
            Assert.That(param.DeserializeMassParameters(ms.ToArray()), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(param.GetEventInfo(out var events), Is.EqualTo(IoModuleResult.S_OK));

            // Single() also checks that the layout yields exactly one event.
            Assert.That(events.Single().CE, Is.EqualTo(12.5));
            // GetCollisionEnergy returns an integer, so 12.5 V comes back as 12.
            Assert.That(param.GetCollisionEnergy(1, 1), Is.EqualTo(12));
        }
    }
}
