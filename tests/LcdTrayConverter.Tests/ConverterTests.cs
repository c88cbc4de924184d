/*
 * Runs the converter's own classes on data files written by LcdFile and checks the text they
 * produce. A batch writes a .txt next to each input, counts a broken file as failed and reports
 * progress once per file. A file with its processing gets one named trace per event. A token
 * canceled from the start ends the batch with an exception. The watch folder converts a new file
 * into an output folder. The exporter is also checked directly for its layout and rounding. Every
 * test works in a fresh temporary folder.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NUnit.Framework;

namespace LcdTrayConverter.Tests
{
    /// <summary>
    /// The converter's jobs through its own classes: a drop batch (J2) and the watch folder (J1), on data files
    /// the tests write (LcdFile), and the text format they produce.
    /// </summary>
    [TestFixture]
    public class ConverterTests
    {
        /// <summary>
        /// Detector counts for six points; they are written into the raw files and appear unchanged
        /// in the expected first trace.
        /// </summary>
        private static readonly uint[] Counts = { 10, 20, 300, 40, 5, 0 };

        /// <summary>
        /// The expected first chromatogram, the MRM trace. It ends with an empty element, so the
        /// joined text ends with a newline and the next block can follow directly.
        /// </summary>
        private static readonly string Transition = string.Join(Environment.NewLine,
            "cvParam:",
            "   index: 0",
            "   id: ##Q1=195.1 Q3=138.1 CE=-20",
            "   binaryDataArray:",
            "   cvParam: time array, minutes",
            "   binary: [6] 0 0.1 0.2 0.3 0.4 0.5",
            "   binaryDataArray:",
            "   cvParam: intensity array, number of detector counts",
            "   binary: [6] 10 20 300 40 5 0", "");

        private string _dir = "";

        /// <summary>
        /// A concurrent queue, because a batch run with 4 as its parallel argument may report from
        /// several threads at once.
        /// </summary>
        private sealed class Reports : IProgress<ConvertProgress>
        {
            public readonly ConcurrentQueue<ConvertProgress> All = new();
            public void Report(ConvertProgress value) => All.Enqueue(value);
        }

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "lcdtray_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        [Test]
        public async Task Batch_WritesTextNextToEachFile_AndCountsABrokenFileAsFailed()
        {
            string good = Path.Combine(_dir, "good.lcd");
            string broken = Path.Combine(_dir, "broken.lcd");
            // The last array holds raw pump values. The expected pressure trace is 1 1.5 2 2.5, so
            // each is scaled down by 100 (for example, 150 gives 1.5), with times 0 to 0.3.
            LcdFile.Write(good, Counts, new[] { 100, 150, 200, 250 });
            File.WriteAllText(broken, "not a data file");
            var reports = new Reports();

            // The constructor's callback discards every message.
            ConvertSummary summary = await new ConverterService(_ => { }).ConvertManyToSameFolderAsync(
                new[] { good, broken }, false, true, 4, reports, CancellationToken.None);

            Assert.That((summary.Total, summary.Success, summary.Fail, summary.Canceled), Is.EqualTo((2, 1, 1, false)));
            // Done is the running count of finished files; it is sorted because the two files may
            // finish in either order.
            Assert.That(reports.All.Select(p => p.Done).OrderBy(d => d), Is.EqualTo(new[] { 1, 2 }));
            Assert.That(reports.All.Single(p => p.FileName == "good.lcd").Stage, Is.EqualTo("done"));
            Assert.That(reports.All.Single(p => p.FileName == "broken.lcd").Stage, Does.StartWith("err("));

            // the MRM trace from the raw records, the TIC from its own stream, then the pump pressure scaled by
            // its data item; nothing for the broken file
            Assert.That(File.ReadAllText(Path.Combine(_dir, "good.txt")), Is.EqualTo(
                "chromatogramList:" + Environment.NewLine + Transition + string.Join(Environment.NewLine,
                "cvParam:",
                "   index: 1",
                "   id: TIC",
                "   binaryDataArray:",
                "   cvParam: time array, minutes",
                "   binary: [6] 0 0.1 0.2 0.3 0.4 0.5",
                "   binaryDataArray:",
                "   cvParam: intensity array, number of detector counts",
                "   binary: [6] 1010 1020 1300 1040 1005 1000",
                "cvParam:",
                "   index: 2",
                "   id: Pump A Pressure",
                "   binaryDataArray:",
                "   cvParam: time array, minutes",
                "   binary: [4] 0 0.1 0.2 0.3",
                "   binaryDataArray:",
                "   cvParam: pressure array, MPa",
                "   binary: [4] 1 1.5 2 2.5", "")));
            // The broken file leaves no .txt behind.
            Assert.That(Directory.GetFiles(_dir).Select(Path.GetFileName).OrderBy(n => n),
                Is.EqualTo(new[] { "broken.lcd", "good.lcd", "good.txt" }));
        }

        [Test]
        public async Task Batch_OnAFileWithItsProcessing_NamesEachEventsTrace_AndSortsByName()
        {
            string file = Path.Combine(_dir, "named.lcd");
            LcdFile.WriteProcessed(file, Path.Combine(_dir, "m.lcm"), Counts);

            ConvertSummary summary = await new ConverterService(_ => { }).ConvertManyToSameFolderAsync(
                new[] { file }, true, false, 1, null, CancellationToken.None);

            // one trace per event through the reader's own chromatograms, named from the compound table, with the
            // masses at the instrument's precision (the raw records would give 195.09 > 138.07), sorted by name
            Assert.That(summary.Success, Is.EqualTo(1));
            // Points alternate between the two events. Caffeine takes times 0, 0.2 and 0.4 with
            // counts 10, 300 and 5; Acetaminophen takes 0.1, 0.3 and 0.5 with 20, 40 and 0.
            // Sorting by name makes Acetaminophen index 0.
            Assert.That(File.ReadAllText(Path.Combine(_dir, "named.txt")), Is.EqualTo(string.Join(Environment.NewLine,
                "chromatogramList:",
                "cvParam:",
                "   index: 0",
                "   id: Acetaminophen ##Q1=152.05 Q3=110.05 CE=-15",
                "   binaryDataArray:",
                "   cvParam: time array, minutes",
                "   binary: [3] 0.1 0.3 0.5",
                "   binaryDataArray:",
                "   cvParam: intensity array, number of detector counts",
                "   binary: [3] 20 40 0",
                "cvParam:",
                "   index: 1",
                "   id: Caffeine ##Q1=195.1 Q3=138.05 CE=-20",
                "   binaryDataArray:",
                "   cvParam: time array, minutes",
                "   binary: [3] 0 0.2 0.4",
                "   binaryDataArray:",
                "   cvParam: intensity array, number of detector counts",
                "   binary: [3] 10 300 5", "")));
        }

        [Test]
        public void Batch_Canceled_EndsWithoutASummary()
        {
            string good = Path.Combine(_dir, "good.lcd");
            LcdFile.Write(good, Counts);
            var reports = new Reports();

            // An already canceled token must throw before any file is converted, so nothing is
            // reported and no .txt is written.
            Assert.That(async () => await new ConverterService(_ => { }).ConvertManyToSameFolderAsync(
                new[] { good }, false, false, 1, reports, new CancellationToken(true)),
                Throws.InstanceOf<OperationCanceledException>());
            Assert.That(reports.All, Is.Empty);
            Assert.That(File.Exists(Path.Combine(_dir, "good.txt")), Is.False);
        }

        [Test]
        public async Task WatchFolder_ConvertsANewFileIntoTheOutputFolder()
        {
            string input = Path.Combine(_dir, "in");
            string output = Path.Combine(_dir, "out");
            var service = new ConverterService(_ => { });
            await service.StartAsync(input, output, false, false);
            Assert.That(service.IsRunning, Is.True);

            LcdFile.Write(Path.Combine(input, "new.lcd"), Counts);
            string txt = Path.Combine(output, "new.txt");
            var clock = Stopwatch.StartNew();
            // Polls every 200 ms for up to 60 seconds. If no file appears, the ReadAllText below
            // throws and fails the test.
            while (!File.Exists(txt) && clock.Elapsed < TimeSpan.FromSeconds(60))
                await Task.Delay(200);
            // Stopped before the asserts, so IsRunning must have turned false by the time
            // StopAsync returns.
            await service.StopAsync();

            Assert.That(service.IsRunning, Is.False);
            Assert.That(File.ReadAllText(txt), Is.EqualTo("chromatogramList:" + Environment.NewLine + Transition));
        }

        [Test]
        public void Exporter_IndexesByPosition_TrimsTimes_AndRoundsValuesPerTrace()
        {
            var counts = new CompoundData("first", 5);
            counts.Points.Add(new PointD(1, 2.4));
            counts.Points.Add(new PointD(0.1234567, 2.6));
            counts.Points.Add(new PointD(2.0000000001, 1000000.4));
            var pressure = new CompoundData("Pump A Pressure", 9, "pressure array, MPa", false, true);
            pressure.Points.Add(new PointD(0.5, 12.3456789));
            pressure.Points.Add(new PointD(1, 3.5));
            string path = Path.Combine(_dir, "x.txt");

            // Indexes follow the list order. The empty trace is still written, with [0] followed
            // by a trailing space in both arrays.
            TxtExporter.Write(new Sample("x", new() { counts, pressure, new CompoundData("empty", 1) }), path);

            byte[] bytes = File.ReadAllBytes(path);
            // A BOM would make the first byte 0xEF; 'c' shows the file starts straight with
            // "chromatogramList:".
            Assert.That(bytes[0], Is.EqualTo((byte)'c'), "UTF-8 without a BOM");
            // Times keep up to six decimals with trailing zeros dropped: 0.1234567 becomes
            // 0.123457 and 2.0000000001 becomes 2. Detector counts are rounded to integers (2.4 to
            // 2, 2.6 to 3), while the pressure trace keeps six decimals (12.3456789 to 12.345679).
            Assert.That(File.ReadAllText(path), Is.EqualTo(string.Join(Environment.NewLine,
                "chromatogramList:",
                "cvParam:",
                "   index: 0",
                "   id: first",
                "   binaryDataArray:",
                "   cvParam: time array, minutes",
                "   binary: [3] 1 0.123457 2",
                "   binaryDataArray:",
                "   cvParam: intensity array, number of detector counts",
                "   binary: [3] 2 3 1000000",
                "cvParam:",
                "   index: 1",
                "   id: Pump A Pressure",
                "   binaryDataArray:",
                "   cvParam: time array, minutes",
                "   binary: [2] 0.5 1",
                "   binaryDataArray:",
                "   cvParam: pressure array, MPa",
                "   binary: [2] 12.345679 3.5",
                "cvParam:",
                "   index: 2",
                "   id: empty",
                "   binaryDataArray:",
                "   cvParam: time array, minutes",
                "   binary: [0] ",
                "   binaryDataArray:",
                "   cvParam: intensity array, number of detector counts",
                "   binary: [0] ", "")));
        }
    }
}
