/*
 * Writes a temporary compound file with six triple-quadrupole scans through MsDataFile.WriteTlm,
 * reopens it through FileObject and TlmRawDataObject, and checks the TICs, mass chromatograms,
 * spectra and scan/time conversions read back from it. Scan i (0-based) sits at RetTime[i]. Even
 * indices are event 1 Q1 scans and odd indices are event 2 MRM scans, so 1-based scans 1, 3 and 5
 * are event 1 and scans 2, 4 and 6 are event 2. Index 3 (scan 4) is stored in the zlib form, so
 * the MRM results also cover decompression. SetUp closes the written storage before reopening it,
 * and TearDown disconnects the reader before closing the root storage and deleting the file. A
 * last test builds a version 0 interface parameter stream by hand and checks the defaults it
 * takes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData.Tlm;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Triple-quadrupole raw data ("TLM Raw Data" storage of an LCMS-80xx data file) read through
    /// TlmRawDataObject from a compound file the test writes: 6 scans alternating a Q1 scan event
    /// (1) and an MRM event (2) of the parameters of MassParametersTests.
    /// </summary>
    [TestFixture]
    public class TlmRawDataTests
    {
        private string _path;
        private FileObject _file;
        private TlmRawDataObject _raw;

        /// <summary>
        /// Retention times of scans 1 to 6 in order; the TIC test expects this exact list back as
        /// the time axis.
        /// </summary>
        private static readonly int[] RetTime = { 0, 500, 1000, 1500, 2000, 2500 };

        // Q1 scan over 100.0-102.0 u in 3 points, and MRM channels 195.1>138.1 and 195.1>110.0
        // (record masses in hundredths of m/z).
        private static byte[] Record(int i) => i % 2 == 0
            ? MsDataFile.Record(RetTime[i], 1, i + 1, AcqModes.Q1Scan, 3, 10000, 10200, 0, 0, (uint)(10 * (i + 1)), (uint)(20 * (i + 1)), 0x80000000u | 5u)
            : MsDataFile.Record(RetTime[i], 2, i + 1, AcqModes.MRM, 2, 19510, 13810, (uint)(100 * i), 19510, 11000, 7);

        // The zlib form of a record: 0xFFFFFFFF, expanded size, size of the zlib data, zlib data.
        private static byte[] Compressed(byte[] record)
        {
            // The DeflateStream is told to leave this stream open, so ToArray can still read it
            // once disposing the DeflateStream has flushed the final block.
            var deflated = new MemoryStream();
            using (var d = new DeflateStream(deflated, CompressionMode.Compress, true))
            {
                d.Write(record, 0, record.Length);
            }
            byte[] z = deflated.ToArray();
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                // The size field is z.Length + 2 because the two zlib header bytes written next
                // count as part of the zlib data.
                w.Write(uint.MaxValue); w.Write((uint)record.Length); w.Write((uint)(z.Length + 2));
                w.Write((byte)0x78); w.Write((byte)0x9C); w.Write(z);
            }
            return ms.ToArray();
        }

        [SetUp]
        public void SetUp()
        {
            // A fresh GUID in the name gives every test its own file.
            _path = Path.Combine(Path.GetTempPath(), "tlm-" + Guid.NewGuid().ToString("N") + ".lcd");
            Assert.That(CompoundFile.CreateStorage(out IStorage root, _path), Is.EqualTo(IoModuleResult.S_OK));
            // For each scan index, the lambda returns the record bytes (zlib form for index 3),
            // the event number 1 or 2, and 1000 + i, which GetTIC later returns as that scan's
            // intensity.
            MsDataFile.WriteTlm(root, RetTime, 3000, DeviceIds.MSID_3030, MassParametersTests.MakeStream(),
                i => (i == 3 ? Compressed(Record(i)) : Record(i), (short)(i % 2 == 0 ? 1 : 2), (ulong)(1000 + i)));
            // Committing and closing the written root storage comes before OpenRootStorage opens
            // the same path again.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            // as FileObject.GetLssStgObject does once DataObject has registered the reader
            _file = new FileObject();
            Assert.That(_file.OpenRootStorage(_path, true), Is.EqualTo(IoModuleResult.S_OK));
            _raw = new TlmRawDataObject();
            _raw.ConnectFileObj(_file);
        }

        [TearDown]
        public void TearDown()
        {
            // The null-conditional covers a SetUp that failed before the reader was created.
            _raw?.DisconnectFileObj();
            _file.CloseRootStorage();
            File.Delete(_path);
        }

        [Test]
        public void Tic_OfAllScansAndOfOneEvent()
        {
            Assert.That(_raw.IsReadable(), Is.True);
            Assert.That(_raw.GetTotalScanNumber(), Is.EqualTo(6));
            var chrom = new MassChromatogramObject();
            // Event 0 takes every scan between 0 and 3000, giving one point per scan with
            // intensities 1000 to 1005.
            Assert.That(_raw.GetTIC(chrom, 0, 3000, 0), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.ChromIntList, Is.EqualTo(new[] { 1000, 1001, 1002, 1003, 1004, 1005 }));
            Assert.That(chrom.RetTimeList, Is.EqualTo(RetTime));

            // Event 2 keeps only the odd indices: times 500, 1500 and 2500.
            Assert.That(_raw.GetTIC(chrom, 0, 3000, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.RetTimeList, Is.EqualTo(new[] { 500, 1500, 2500 }));
            Assert.That(chrom.Polarity, Is.EqualTo(Polarities.Negative));
        }

        [Test]
        public void MassChromatogram_OfAnMrmChannelAndOfAScanMass()
        {
            var chrom = new MassChromatogramObject();
            // Masses here are m/z times 10000, so 1951000 is the 195.1 stored as 19510 in
            // hundredths, and 1381000 matches the 138.1 channel.
            var mrm = new MzTransition { Event = 2, StartMassRaw = 1951000, StartMass = 1951000, EndMassRaw = 1381000, EndMass = -1381000 };
            // The 138.1 channel holds 100 * i at indices 1, 3 and 5, which gives 100, 300 and 500.
            Assert.That(_raw.GetMC(chrom, 0, 3000, mrm), Is.EqualTo(IoModuleResult.S_OK));
            // scan 4 is stored zlib-compressed
            Assert.That(chrom.ChromIntList, Is.EqualTo(new[] { 100, 300, 500 }));

            // 1010000 is 101.0, the middle point of the 100.0 to 102.0 scan, and EndMass 0 asks
            // for that single mass.
            var scan = new MzTransition { Event = 1, StartMass = 1010000, EndMass = 0 };
            // Between 1000 and 3000, event 1 has indices 2 and 4, whose middle points hold 20 * (i
            // + 1): 60 and 100.
            Assert.That(_raw.GetMC(chrom, 1000, 3000, scan), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.RetTimeList, Is.EqualTo(new[] { 1000, 2000 }));
            Assert.That(chrom.ChromIntList, Is.EqualTo(new[] { 60, 100 }));
        }

        [Test]
        public void Spectrum_OfAScanAndOfAnMrmScan()
        {
            // Scan 3 is index 2: its intensities are 10 * 3 and 20 * 3, and the third point's
            // record value has the top bit set, which comes back as intensity 5 with saturate flag
            // 1.
            Assert.That(_raw.GetSpectrumByScan(out MassSpectrumObject spec, 3, false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(spec.EventNo, Is.EqualTo(1));
            Assert.That(spec.CentroidList.ConvertAll(p => p.Mass), Is.EqualTo(new[] { 1000000, 1010000, 1020000 }));
            Assert.That(spec.CentroidList.ConvertAll(p => p.Intensity), Is.EqualTo(new[] { 30, 60, 5 }));
            Assert.That(spec.SaturateList, Is.EqualTo(new byte[] { 0, 0, 1 }));
            Assert.That((spec.BPMass, spec.BPInt), Is.EqualTo((1010000, 60)));

            // Time 1600 on event 2 lands on scan 4 (1500 ms), the zlib-compressed record.
            Assert.That(_raw.GetSpectrum(out spec, 1600, 2, false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(spec.ScanNo, Is.EqualTo(4));
            // The 110.0 channel comes back first, although the record lists 138.1 first.
            Assert.That(spec.CentroidList.ConvertAll(p => (p.Q1Mass, p.Mass, p.Intensity)),
                Is.EqualTo(new[] { (1951000, 1100000, 7), (1951000, 1381000, 300) }));
        }

        [Test]
        public void RetentionTimeToScanAndBack()
        {
            // On event 2, time 1400 maps to scan 4 at 1500.
            Assert.That(_raw.RTimeToScan(out uint scanNo, 1400, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(scanNo, Is.EqualTo(4));
            Assert.That(_raw.ScanToRTime(out int rt, scanNo), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rt, Is.EqualTo(1500));
            // The next event 2 scan after scan 4 is scan 6.
            Assert.That(_raw.GetNextScanNo(scanNo, 1, 2), Is.EqualTo(6));
            // Only six scans exist, so scan 7 is rejected.
            Assert.That(_raw.ScanToRTime(out rt, 7), Is.EqualTo(IoModuleResult.E_INVALIDARG));

            // an external MS delay moves the time axis of the data
            _raw.SetDelayTimeExternally(200);
            // With the 200 delay, scan 4 reports 1500 + 200 = 1700, and time 1700 maps back to
            // scan 4.
            Assert.That(_raw.ScanToRTime(out rt, scanNo), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rt, Is.EqualTo(1700));
            Assert.That(_raw.RTimeToScan(out scanNo, 1700, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(scanNo, Is.EqualTo(4));
        }

        [Test]
        public void InterfaceParameters_OfAVersion0StreamTakeTheHeaterDefaults()
        {
            // a version 0 stream: the version 1 stream without its last four fields (8 bytes)
            byte[] v1 = new GummInformation.TlmInterfaceObject { CdlTemp = 250 }.SerializeParameters();
            // Eight bytes cut from the end drop the four version 1 fields.
            byte[] v0 = new byte[v1.Length - 8];
            Array.Copy(v1, v0, v0.Length);
            // The uint at byte offset 64 is set to 0, which makes the stream declare version 0.
            BitConverter.GetBytes(0u).CopyTo(v0, 64);

            var intf = new GummInformation.TlmInterfaceObject();
            Assert.That(intf.DeserializeParameters(v0), Is.EqualTo(IoModuleResult.S_OK));
            // CdlTemp keeps the serialized 250, while the four missing fields take 1, 30000, 1 and
            // 15000.
            Assert.That((intf.CdlTemp, intf.UseInterfaceHeater, intf.InterfaceTemp, intf.UseHeatingGas, intf.HeatingFlow),
                Is.EqualTo(((ushort)250, (ushort)1, (ushort)30000, (ushort)1, (ushort)15000)));
        }
    }
}
