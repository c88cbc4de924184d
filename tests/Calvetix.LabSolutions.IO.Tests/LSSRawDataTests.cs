/*
 * Writes compound files laid out as the raw-data readers expect, then reads them back to check 2D
 * detector chromatograms and PDA 3D spectra and chromatograms. SetUp gives each test its own
 * temporary directory, and TearDown deletes it with its contents. Chromatogram blocks go through
 * the library's ConvertChromato via Encode, so each read also checks the round trip of that
 * encoding, while status records are written field by field with WriteStatus. WritePda is internal
 * static so other tests can build a PDA file the same way, and it returns a reader already
 * connected to the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// LC/GC 2D and PDA 3D raw chromatograms (J6) read back from a data file the test writes: the streams are
    /// laid out as the readers expect, the chromatogram blocks encoded by the library's own ConvertChromato.
    /// </summary>
    [TestFixture]
    public class LSSRawDataTests
    {
        /// <summary>
        /// A fresh directory for every test, so files never collide between tests.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            // A GUID without dashes makes the directory name unique across runs.
            _dir = Path.Combine(Path.GetTempPath(), "lssraw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        /// <summary>
        /// The recursive delete also removes the files each test wrote.
        /// </summary>
        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        /// <summary>
        /// A rounded, Gaussian-shaped count around center; 8 samples away it falls to height/e,
        /// about 37 %.
        /// </summary>
        private static int Peak(int i, double center, double height) => (int)Math.Round(height * Math.Exp(-Math.Pow((i - center) / 8.0, 2)));

        /// <summary>Encodes one chromatogram (or, with multi, the next of several) through ConvertChromato.</summary>
        private static void Encode(IStream stream, bool multi, ref ConvertChromato.S_CWBEXT cwb, uint width, IEnumerable<int> values, int index = 0)
        {
            // The write order is open, put each value, then close. cwb carries the encoder state
            // across these calls and, with multi, across successive chromatograms in one stream,
            // so the caller must reuse one struct.
            var convert = new ConvertChromato();
            Assert.That(convert.convraw_open_chrmt_write(0, multi, stream, ref cwb, width, index), Is.EqualTo(IoModuleResult.S_OK));
            foreach (int value in values)
            {
                Assert.That(convert.convraw_put_chrmt_dt(stream, value, ref cwb, 0), Is.EqualTo(IoModuleResult.S_OK));
            }
            Assert.That(convert.convraw_close_chrmt_write(stream, ref cwb), Is.EqualTo(IoModuleResult.S_OK));
        }

        /// <summary>
        /// The eight bytes of a double as BitConverter.ToString gives them, dash-separated; the CF
        /// and GF elements of the item XML are written in this form.
        /// </summary>
        private static string Hex(double value) => BitConverter.ToString(BitConverter.GetBytes(value));

        /// <summary>One chromatogram status record, in the field order LSSRawDataAccess reads.</summary>
        private static void WriteStatus(BinaryWriter writer, short exist, int delay, double cFact, string unit)
        {
            // The test writes 1 in the first record only, and the reader then reports one
            // chromatogram.
            writer.Write(exist);
            writer.Write((short)0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(delay);
            // The conversion factor applied to each decoded count; 0.001 turns a count of 1000
            // into 1.0 in the given unit.
            writer.Write(cFact);
            writer.Write(1.0);
            writer.Write(0.0);
            // The unit is a fixed 16-byte ASCII field padded with zeros; a unit longer than 16
            // bytes makes CopyTo throw.
            var unitBytes = new byte[16];
            Encoding.ASCII.GetBytes(unit).CopyTo(unitBytes, 0);
            writer.Write(unitBytes);
            writer.Write(0f);
            writer.Write((short)0);
            writer.Write((short)0);
        }

        /// <summary>
        /// Opens the written file as a FileObject and fails the test if the root storage does not
        /// open.
        /// </summary>
        private static FileObject Open(string path)
        {
            var file = new FileObject();
            Assert.That(file.OpenRootStorage(path, true), Is.EqualTo(IoModuleResult.S_OK));
            return file;
        }

        [Test]
        public void LcDetectorChromatogram_IsDecodedAndScaled()
        {
            const int points = 600;
            // A baseline of 1000 with peaks at samples 200 and 420; the first apex is 51000, since
            // the second peak adds nothing that far away.
            int[] counts = Enumerable.Range(0, points).Select(i => 1000 + Peak(i, 200, 50000) + Peak(i, 420, 20000)).ToArray();
            string path = Path.Combine(_dir, "lc.lcd");

            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage raw = CompoundFile.CreateSubStorage(root, "LSS Raw Data");
            // The item description gives one channel, CF and GF of 1.0 as hex doubles, and a rate
            // of 500 that matches the Encode width and the expected Interval.
            string gud = "<GUD Type=\"2DDataItem\" Rev=\"1\"><DII><DT>0</DT><DK>0</DK><CCID>1</CCID><RDC>1</RDC>"
                       + "<CF>" + Hex(1.0) + "</CF><GF>" + Hex(1.0) + "</GF><Rate>500</Rate><DETN>Detector A</DETN></DII></GUD>";
            // The XML is stored as UTF-16, as Encoding.Unicode produces it.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, "2D Data Item U"), Encoding.Unicode.GetBytes(gud));
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                WriteStatus(writer, 1, 0, 0.001, "mV");
                // 21 empty records follow the filled one, 22 in all.
                for (int i = 1; i < 22; i++)
                {
                    WriteStatus(writer, 0, 0, 0, "");
                }
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, "Chromatogram Status"), ms.ToArray());
            }
            var cwb = new ConvertChromato.S_CWBEXT();
            // The channel 1 stream is encoded with width 500, the same rate as the item
            // description.
            Encode(CompoundFile.OpenWriteStream(raw, "Chromatogram Ch1"), false, ref cwb, 500, counts);
            // Committed before the storage is closed and then reopened for reading.
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStorage(root);

            var rawData = new LCGCRawDataObject();
            rawData.ConnectFileObj(Open(path));
            Assert.That(rawData.GetChromatogramCount(), Is.EqualTo(1));
            Assert.That(rawData.GetLSSChromatoByConventionalChannelID(out LSSChromatogramObject chrom, 1, false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(chrom.TotalPoints, Is.EqualTo((uint)points));
            Assert.That(chrom.Interval, Is.EqualTo(500u));
            // EndRT is the time of the last point: 500 * 599 = 299500 ms.
            Assert.That(chrom.EndRT, Is.EqualTo(500 * (points - 1)));
            Assert.That(chrom.Unit, Is.EqualTo("mV"));
            // The decoded counts times the 0.001 factor from the status record.
            Assert.That(chrom.ChromList, Is.EqualTo(counts.Select(c => c * 0.001)).Within(1e-9));

            // No second detector channel in this file.
            Assert.That(rawData.GetLSSChromatoByConventionalChannelID(out LSSChromatogramObject none, 2, false), Is.Not.EqualTo(IoModuleResult.S_OK));
            // When the lookup fails, the out chromatogram is null.
            Assert.That(none, Is.Null);
        }

        /// <summary>Writes a PDA 3D data file (status, wavelength table, one encoded scan per spectrum; a PDA unit in the
        /// instrument configuration) and opens it.</summary>
        internal static PDARawDataObject WritePda(string path, int scans, int startTime, int rate, List<int> waves, Func<int, int, int> absorbance)
        {
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage pda = CompoundFile.CreateSubStorage(root, "PDA 3D Raw Data");
            // EndTime is the time of the last scan, for example 1000 + 250 * 119 = 30750 ms, and
            // the wavelength bounds are the first and last table entries.
            var status = new PDARawDataStruct.S_PDA_STATUS
            {
                exist_flag = 1, DataCount = scans, StartWave = waves.First(), EndWave = waves.Last(), StartTime = startTime,
                EndTime = startTime + rate * (scans - 1), SamplingRate = rate, BackgroundRT = startTime,
                szUnit = new char[16], szBackFile = new char[384], reserve = new char[92],
            };
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(pda, "Status"), status.ToBytes());
            // The wavelength table is a count followed by each wavelength as a 4-byte int, for
            // example 101, then 20000, 20200 and so on.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(pda, "Wavelength Table"),
                BitConverter.GetBytes(waves.Count).Concat(waves.SelectMany(BitConverter.GetBytes)).ToArray());
            IStream data = CompoundFile.OpenWriteStream(pda, "3D Raw Data");
            var cwb = new ConvertChromato.S_CWBEXT();
            // One encoded block per scan holds the absorbance at every table wavelength; the scan
            // number is its index, and all blocks go into the one stream with a shared cwb.
            for (int scan = 0; scan < scans; scan++)
            {
                Encode(data, true, ref cwb, 1, waves.Select(w => absorbance(scan, w)), scan);
            }
            // The instrument configuration names a PDA unit, so DataObject takes the file as PDA data.
            CompoundFile.CreateSubStorage(CompoundFile.CreateSubStorage(root, "GUMM_Information"), "CalvetixPDA.1");
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStorage(root);

            var rawData = new PDARawDataObject();
            rawData.ConnectFileObj(Open(path));
            return rawData;
        }

        [Test]
        public void Pda3DData_GivesChromatogramsAtAWavelengthAndSpectraAtATime()
        {
            const int scans = 120, startTime = 1000, rate = 250;
            // Wavelengths are stored in hundredths of a nanometre, so a step of 200 is 2 nm.
            List<int> waves = Enumerable.Range(0, 101).Select(i => 20000 + 200 * i).ToList(); // 200-400 nm
            // Compound A (lambda max 250 nm) elutes at scan 40, compound B (lambda max 330 nm) at scan 80.
            Func<int, int, int> absorbance = (scan, wave) =>
                (int)Math.Round(200000 * Math.Exp(-Math.Pow((scan - 40) / 6.0, 2)) * Math.Exp(-Math.Pow((wave / 100.0 - 250) / 12.0, 2))
                              + 100000 * Math.Exp(-Math.Pow((scan - 80) / 6.0, 2)) * Math.Exp(-Math.Pow((wave / 100.0 - 330) / 12.0, 2)));
            var rawData = WritePda(Path.Combine(_dir, "pda.lcd"), scans, startTime, rate, waves, absorbance);
            Assert.That(rawData.GetTotalScanNumber(), Is.EqualTo((uint)scans));

            // 25000 is 250 nm with a band of 1, which matches one table wavelength exactly, so the
            // values match without any tolerance.
            Assert.That(rawData.GetPDAChromatogram(out LSSChromatogramObject at250, 25000, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(at250.TotalPoints, Is.EqualTo((uint)scans));
            // StartRT is the status StartTime, 1000 ms.
            Assert.That(at250.StartRT, Is.EqualTo(startTime));
            Assert.That(at250.ChromList, Is.EqualTo(Enumerable.Range(0, scans).Select(s => (double)absorbance(s, 25000))));
            // Compound A's apex is at scan 40.
            Assert.That(at250.ChromList.IndexOf(at250.MaxInt), Is.EqualTo(40));

            // A 4 nm band averages the three table wavelengths 328-332 nm.
            rawData.GetPDAChromatogram(out LSSChromatogramObject at330, 33000, 4);
            Assert.That(at330.ChromList.IndexOf(at330.MaxInt), Is.EqualTo(80));
            Assert.That(at330.ChromList[80], Is.EqualTo((absorbance(80, 32800) + absorbance(80, 33000) + absorbance(80, 33200)) / 3.0).Within(1e-9));

            // The spectrum at the nearest scan to 21.1 s (scan 80).
            Assert.That(rawData.GetPDASpectrum(out PDASpectrumObject spectrum, startTime + 80 * rate + 100, 0), Is.EqualTo(IoModuleResult.S_OK));
            // The requested 1000 + 80 * 250 + 100 = 21100 ms is 100 ms past scan 80 (21000) and
            // 150 ms before scan 81, so scan 80 is chosen and its own time is reported.
            Assert.That(spectrum.RT, Is.EqualTo(startTime + 80 * rate));
            Assert.That(spectrum.WavelengthDataList, Is.EqualTo(waves));
            // The spectrum's maximum falls at 330 nm, compound B's lambda max.
            Assert.That(spectrum.WavelengthDataList[spectrum.SpectrumDataList.IndexOf(spectrum.MaxInt)], Is.EqualTo(33000));
        }

        [Test]
        public void PdaMaxPlotThroughDataObject_TakesTheLargestAbsorbanceInTheRangeAtEachTime()
        {
            const int scans = 60;
            // A step of 400 is 4 nm, giving 51 wavelengths.
            List<int> waves = Enumerable.Range(0, 51).Select(i => 20000 + 400 * i).ToList(); // 200-400 nm
            // A tall compound (lambda max 220 nm) at scan 15 and a smaller one (lambda max 300 nm) at scan 40.
            Func<int, int, int> absorbance = (scan, wave) =>
                (int)Math.Round(300000 * Math.Exp(-Math.Pow((scan - 15) / 4.0, 2)) * Math.Exp(-Math.Pow((wave / 100.0 - 220) / 10.0, 2))
                              + 100000 * Math.Exp(-Math.Pow((scan - 40) / 4.0, 2)) * Math.Exp(-Math.Pow((wave / 100.0 - 300) / 10.0, 2)));
            string path = Path.Combine(_dir, "maxplot.lcd");
            // Scans start at 0 ms, one every 500 ms.
            WritePda(path, scans, 0, 500, waves, absorbance);

            using (var data = new Data.DataObject())
            {
                Assert.That(data.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
                // The range 24000 to 32000 is 240 to 320 nm; the expected values treat both ends
                // as included.
                Assert.That(data.LSSData.PDAChromatogram.GetPDAMaxPlotChromatogram(out LSSChromatogramObject maxPlot, 24000, 32000, 0), Is.EqualTo(IoModuleResult.S_OK));
                // At each scan, the largest absorbance over the table wavelengths inside the
                // range.
                Assert.That(maxPlot.ChromList, Is.EqualTo(Enumerable.Range(0, scans).Select(s => (double)waves.Where(w => w >= 24000 && w <= 32000).Max(w => absorbance(s, w)))));
                Assert.That(maxPlot.ChromList[15], Is.EqualTo(absorbance(15, 24000)), "the tall compound counts only from 240 nm up");
            }
        }

        [Test]
        public void PdaSpectrumLessBackground_TakesTheBaselineDrawnBetweenThePeakEnds()
        {
            const int scans = 100, startTime = 0, rate = 500;
            List<int> waves = Enumerable.Range(0, 51).Select(i => 20000 + 400 * i).ToList(); // 200-400 nm
            // A baseline drifting with time and rising with wavelength under one peak (lambda max 260 nm) at scan 50.
            Func<int, int> baseline = scan => 1000 + 20 * scan;
            // The absorbance is the time-drifting baseline, plus wave / 100 (200 to 400) rising
            // with wavelength, plus the peak.
            Func<int, int, int> absorbance = (scan, wave) => baseline(scan) + wave / 100
                + (int)Math.Round(100000 * Math.Exp(-Math.Pow((scan - 50) / 4.0, 2)) * Math.Exp(-Math.Pow((wave / 100.0 - 260) / 15.0, 2)));
            var rawData = WritePda(Path.Combine(_dir, "pdabg.lcd"), scans, startTime, rate, waves, absorbance);

            // The apex is at 25000 ms, with peak ends at 15000 and 40000 ms (scans 30 and 80). The
            // baseline is linear in scan, so the line from 1600 to 2600 gives exactly 2000 =
            // baseline(50) at scan 50. The wavelength term is the same at both ends, and the peak
            // has died out there.
            var background = new UVSpecBgSubStuct(rawData, null) { RT = 50 * rate, RtS = 30 * rate, RtE = 80 * rate };
            Assert.That(background.GetBGSubtractedUVSpecData(out PDASpectrumObject spectrum), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(spectrum.WavelengthDataList, Is.EqualTo(waves));
            // After subtraction only the peak term should remain, to within 1 for rounding.
            Assert.That(spectrum.SpectrumDataList, Is.EqualTo(waves.Select(w => (double)absorbance(50, w) - baseline(50) - w / 100)).Within(1.0));
            // The largest remaining value falls at 260 nm, the peak's lambda max.
            Assert.That(spectrum.WavelengthDataList[spectrum.SpectrumDataList.IndexOf(spectrum.SpectrumDataList.Max())], Is.EqualTo(26000));
        }
    }
}
