using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// LabSolutions GC-MS raw data ("GCMS Raw Data") read through DataObject.MS and the stand-in of the run-time assembly
    /// IoModuleGCMSRawDataRepository.dll, on a data file of LabSolutionsGcmsDataFile's parameters (segment 1: scan, segment 2:
    /// SIM of m/z 69, 131, 219) with raw-data streams in the old GC-MS reader's layouts: scans 1-4 of segment 1 at 10-40 s,
    /// scans 5-7 of segment 2 at 70-90 s. Records hold masses in 1/20 u; the library reads them in 1/10000 u.
    /// </summary>
    [TestFixture]
    public class LabSolutionsGcmsRawDataTests
    {
        private static readonly int[] RetTime = { 10000, 20000, 30000, 40000, 70000, 80000, 90000 };
        private string _path;
        private IoModuleObject _module;

        /// <summary>Peaks (mass, intensity) of a 0-based scan: scan peaks m/z 50, 69 and 100 in segment 1 (m/z 69 saturated in
        /// scan 3), SIM peaks m/z 69, 131 and 219 in segment 2.</summary>
        private static (ushort Mass, uint Intensity)[] Peaks(int scan) => scan < 4
            ? new[] { ((ushort)1000, 100u * (uint)(scan + 1)), ((ushort)1380, (scan == 2 ? 0x80000000u : 0) | (uint)(1000 + 10 * scan)), ((ushort)2000, 500u) }
            : new[] { ((ushort)1380, 70u * (uint)scan), ((ushort)2620, 20u), ((ushort)4380, 30u) };

        /// <summary>The streams of "GCMS Raw Data": status, retention times, scan group and spectrum indexes, TIC and records</summary>
        internal static void WriteRawData(IStorage raw)
        {
            var streams = new Dictionary<string, MemoryStream>();
            BinaryWriter W(string name) => new BinaryWriter(streams[name] = new MemoryStream());
            BinaryWriter status = W("Status"), rt = W("Retention Time"), groups = W("Scan Group Index"), index = W("Spectrum Index"),
                tic = W("TIC Data"), records = W("MS Raw Data");
            status.Write((ushort)0x0067); status.Write((ushort)70); status.Write(120000); status.Write((uint)RetTime.Length);
            status.Write((ushort)2); status.Write((ushort)900); status.Write((ushort)10000); status.Write(0UL);
            status.Write((ushort)0); status.Write(new byte[32 + 64]); status.Write((short)2);
            status.Write((short)1); status.Write(4u); status.Write(0); status.Write(0u);
            status.Write((short)1); status.Write(3u); status.Write(60000); status.Write(4u);
            status.Write((ushort)0);
            groups.Write(0u); groups.Write(4u);
            for (int scan = 0; scan < RetTime.Length; scan++)
            {
                var peaks = Peaks(scan);
                rt.Write(RetTime[scan]);
                index.Write((uint)records.BaseStream.Length);
                // a record in the 4-byte peak layout: scan peaks in segment 1, SIM peaks in segment 2
                records.Write((short)4); records.Write((ushort)(scan < 4 ? peaks.Length : 0));
                records.Write((short)4); records.Write((ushort)(scan < 4 ? 0 : peaks.Length));
                foreach (var p in peaks) { records.Write(p.Mass); records.Write(p.Intensity); }
                tic.Write((uint)peaks.Sum(p => p.Intensity & 0x7FFFFFFF) | peaks.Aggregate(0u, (f, p) => f | (p.Intensity & 0x80000000)));
            }
            foreach (var s in streams)
            {
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, s.Key), s.Value.ToArray());
            }
        }

        /// <summary>The data file, with the storages every acquired file carries beside its raw data: the delay times
        /// ("LSS Data Load Format") and page 1 of the MIC table (m/z 50 and 69) in "Mass Data Load Format"</summary>
        internal static void WriteDataFile(string path)
        {
            LabSolutionsGcmsDataFile.Write(path, LabSolutionsGcmsDataFile.Parameters(), WriteRawData);
            CompoundFile.OpenStorage(out IStorage root, path, false);
            LSSDataProcJobTests.WriteDelayTimes(root, 0);
            LabSolutionsIOExample.MsDataFile.WriteMicPage(root, (500000, 500000), (690000, 690000));
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }

        [SetUp]
        public void SetUp()
        {
            _path = Path.Combine(Path.GetTempPath(), "lsgcms-raw-" + Guid.NewGuid().ToString("N") + ".qgd");
            WriteDataFile(_path);
            _module = new IoModuleObject();
            Assert.That(_module.IO.LoadData(_path), Is.EqualTo(IoModuleResult.S_OK));
        }

        [TearDown]
        public void TearDown()
        {
            _module.Dispose();
            File.Delete(_path);
        }

        [Test]
        public void Tic_OfEvent1OverBothSegments()
        {
            DataObject data = _module.DataCollection.GetAt(0);
            Assert.That(data.MS.Chromatogram.GetChromatogrambyEvent(out MassChromatogramObject tic, new MzTransition { Event = 1 }),
                Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(tic.RetTimeList, Is.EqualTo(RetTime));
            Assert.That(tic.ChromIntList, Is.EqualTo(Enumerable.Range(0, 7).Select(s => (int)Peaks(s).Sum(p => p.Intensity & 0x7FFFFFFF))));
            Assert.That(tic.SaturateList, Is.EqualTo(new byte[] { 0, 0, 1, 0, 0, 0, 0 }));
        }

        [Test]
        public void MassChromatogram_ScanWindowInSegment1AndSimMassInSegment2()
        {
            DataObject data = _module.DataCollection.GetAt(0);
            Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject mc, new MzTransition { Event = 1, StartMass = 690000 }),
                Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(mc.ChromIntList, Is.EqualTo(new[] { 1000, 1010, 1020, 1030, 280, 350, 420 }));
            Assert.That(mc.SaturateList, Is.EqualTo(new byte[] { 0, 0, 1, 0, 0, 0, 0 }));
        }

        [Test]
        public void MicPage1_SumsItsMassesOverTheScansOfEvent1()
        {
            DataObject data = _module.DataCollection.GetAt(0);
            Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject mic, new MzTransition { Event = 1, StartMass = -1 }),
                Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(mic.RetTimeList, Is.EqualTo(RetTime.Take(4)));
            Assert.That(mic.ChromIntList, Is.EqualTo(new[] { 1100, 1210, 1320, 1430 }));
        }

        [Test]
        public void Spectrum_OfAScanReadBackAsWritten()
        {
            DataObject data = _module.DataCollection.GetAt(0);
            Assert.That(data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, 3), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((spectrum.SegmentNo, spectrum.EventNo, spectrum.RetentionTime), Is.EqualTo(((short)1, (short)1, 30000)));
            Assert.That(spectrum.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (500000, 300), (690000, 1020), (1000000, 500) }));
            Assert.That(spectrum.SaturateList, Is.EqualTo(new byte[] { 0, 1, 0 }));
        }

        [Test]
        public void ShiftScan_AsFarAsTheLimitsAllow()
        {
            var raw = (MassRawDataObject)_module.DataCollection.GetAt(0).GetLssStgObject(MassRawDataObject.FileTag);
            uint scan = 0;
            int shift = 0, rt = 0;
            short endActual = 0;
            // from scan 2 (20 s) as far as possible within 0-35 s: scan 3 (30 s), one loop on
            Assert.That(raw.ShiftScanOnConnectChrom(2, int.MaxValue, 0, 35000, ref scan, ref shift, ref endActual, ref rt), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((scan, shift, rt), Is.EqualTo((3u, 1, 30000)));
        }

        [Test]
        public void SpectrumList_AveragesItsScansLessTheBackground()
        {
            var raw = (MassRawDataObject)_module.DataCollection.GetAt(0).GetLssStgObject(MassRawDataObject.FileTag);
            var list = new MassSpecListObject { RawMode = 1, SegmentNo = 1, EventNo = 1, SubMode = 1 };
            list.RawSpc.StartScan = 2;
            list.RawSpc.EndScan = 4;
            list.BackSpc.TopScan = 1;
            list.BackSpc.TopRetentionTime = 10000;
            Assert.That(raw.GetSpcListSpectrum(out MassSpectrumObject spectrum, list, false), Is.EqualTo(IoModuleResult.S_OK));
            // scans 2-4 less scan 1: m/z 50 300 - 100, m/z 69 1020 - 1000; m/z 100 (500 - 500) is left out
            Assert.That(spectrum.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (500000, 200), (690000, 20) }));
            Assert.That((spectrum.RawStart, spectrum.RawEnd, spectrum.BackScan), Is.EqualTo((2u, 4u, 1u)));
            Assert.That((list.RawSpc.StartRetentionTime, list.RawSpc.EndRetentionTime), Is.EqualTo((20000, 40000)));
        }

        [Test]
        public void SpectrumList_OfScansPastTheLastFails()
        {
            var raw = (MassRawDataObject)_module.DataCollection.GetAt(0).GetLssStgObject(MassRawDataObject.FileTag);
            var list = new MassSpecListObject { RawMode = 1, SegmentNo = 1, EventNo = 1 };
            list.RawSpc.StartScan = 8;
            list.RawSpc.EndScan = 9;
            Assert.That(raw.GetSpcListSpectrum(out MassSpectrumObject spectrum, list, false), Is.Not.EqualTo(IoModuleResult.S_OK));
        }
    }
}
