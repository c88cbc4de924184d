/*
 * Exercises the raw-data repository through three fixtures. FileRepositoryTests writes the
 * synthetic run once to a temporary compound file and reopens it read-only. It then checks
 * settings, chromatograms, spectra, scan/time/event mapping, logs, status curves, and the saved
 * checksum and size, all against values derived from SyntheticRun. DamagedRepositoryTests writes a
 * fresh file per test, alters one stream through OpenMcdf, and checks that the checksum, the size
 * or the stream lookup detects it. FileRepositoryWriterTests drives a writer over in-memory
 * streams to check input rejection, sum TIC segments during acquisition, status reads after
 * Complete, log clearing and the write lock.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using NUnit.Framework;
using OpenMcdf;
using static Calvetix.SYLEDOR.RawDataRepository.Tests.SyntheticRun;

namespace Calvetix.SYLEDOR.RawDataRepository.Tests
{
    /// <summary>
    /// The synthetic run is written once into a compound file, then read back through a reader
    /// opened on the file's named streams.
    /// </summary>
    [TestFixture]
    public class FileRepositoryTests
    {
        /// <summary>
        /// _root stays open for the whole fixture because the reader's streams are opened from it;
        /// it is disposed only in Close.
        /// </summary>
        private string _path;
        private RootStorage _root;
        private IRawDataRepositoryReader _reader;

        [OneTimeSetUp]
        public void WriteAndOpen()
        {
            // A random name in the temp directory keeps runs apart; the file is deleted in Close.
            _path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cfb");
            WriteFile(_path);
            _root = RootStorage.OpenRead(_path);
            // The reader is built over every stream present in the file. The tests here only read,
            // so one shared reader serves them all.
            _reader = new FileRepository(OpenStreams(_root));
        }

        [OneTimeTearDown]
        public void Close()
        {
            // Disposing the root first releases the file before File.Delete.
            _root.Dispose();
            File.Delete(_path);
        }

        /// <summary>
        /// Inclusive range, e.g. LoopRange(2, 5) gives 2, 3, 4, 5.
        /// </summary>
        private static uint[] LoopRange(uint first, uint last) => Enumerable.Range((int)first, (int)(last - first + 1)).Select(x => (uint)x).ToArray();

        private static long[] Intensities(IChromatogram chromatogram) => chromatogram.ChromPointList.Select(x => x.Intensity).ToArray();

        [Test]
        public void SettingsComeBackAsWritten()
        {
            // Each getter must return what SyntheticRun.Write stored. The 20 spectra are 10 loops
            // × 2 events, and the 10 profile scans come from event 1, the only event that saves
            // profiles.
            Assert.AreEqual(new InstrumentConfiguration { Version = Version.Version2 }, _reader.GetConfig());
            Assert.AreEqual(Method(), _reader.GetAcquisitionMethod());
            Assert.AreEqual(AcquisitionInterfaceParamFactory.Create(), _reader.GetAcquisitionInterfaceParameter());
            Assert.AreEqual(12.5f, _reader.GetBaseLevelIntensity());
            Assert.AreEqual(20, _reader.GetSpectrumCount());
            Assert.AreEqual(10, _reader.GetProfileScanCount());
        }

        [Test]
        public void ChromatogramsAreBuiltFromTheStoredScans()
        {
            var all = LoopRange(1, Loops);
            // Arguments 0, 0 ask for the whole time range of event 1, giving one point per loop
            // with intensity Tic(l, 1). For example, loop 3 gives 300 + 1000 + 10 = 1310, at 200,
            // 400, …, 2000 ms.
            var tic = _reader.GetTIC(1, 0, 0);
            Assert.AreEqual(all.Select(l => (long)Tic(l, 1)), Intensities(tic));
            Assert.AreEqual(all.Select(l => (int)RetentionTime(l, 1)), tic.ChromPointList.Select(x => x.RetentionTimeMsec));
            // Event 1 scans are the odd numbers 2l − 1, so the range runs from scan 1 to scan 19.
            Assert.AreEqual((ChromatogramType.Tic, Polarity.Positive, 1u, 19u), (tic.ChromType, tic.Polarity, tic.StartScanNo, tic.EndScanNo));

            // Both ends of the time range are included.
            Assert.AreEqual(LoopRange(2, 5).Select(l => (long)Tic(l, 1)), Intensities(_reader.GetTIC(1, 400, 1000)));

            // The base peak inside 15000–25000 is the m/z 200 peak, 1000 × event = 1000 on every
            // loop. Only loop 5 is flagged saturated, since scan 9 holds the saturated peak.
            var bpc = _reader.GetBPC(1, 0, 0, true, 15000, 25000);
            Assert.AreEqual(all.Select(l => 1000L), Intensities(bpc));
            Assert.AreEqual(all.Select(l => l == 5), bpc.ChromPointList.Select(x => x.IsSaturate));

            // For event 2, the m/z 200 peak (2000) falls in the first window and the m/z 300 peak
            // (10) in the second, giving 2010 per loop. The m/z 100 peak at 10000 lies outside
            // both windows, and event 2 is the negative scan.
            var mic = _reader.GetMIC(2, 0, 0, new[] { new MzRange(15000, 25000), new MzRange(25000, 35000) });
            Assert.AreEqual(all.Select(l => 2010L), Intensities(mic));
            Assert.AreEqual(Polarity.Negative, mic.Polarity);

            // A single m/z of a scan event is widened to the extraction window.
            var mcs = _reader.GetMultiMC(1, new[] { new MzRange(10000, 0), new MzRange(20000, 0) }).ToList();
            // Channels are numbered from 1 in request order. m/z 100 follows 100 × loop, while m/z
            // 200 stays at 1000 for event 1.
            Assert.AreEqual(new[] { 1, 2 }, mcs.Select(x => x.ChannelNo));
            Assert.AreEqual(all.Select(l => 100L * l), Intensities(mcs[0]));
            Assert.AreEqual(all.Select(l => 1000L), Intensities(mcs[1]));

            // The sum TIC holds one point per loop, summed over its events.
            var sumTic = _reader.GetSumTIC(true, out var isNextDataExist);
            // Every loop was written to segment 1 and AddFinalSumTIC was called, so the first read
            // returns everything and reports no further data.
            Assert.IsFalse(isNextDataExist);
            // For example, loop 1 gives 1110 + 2110 = 3220.
            Assert.AreEqual(all.Select(l => (long)(Tic(l, 1) + Tic(l, 2))), Intensities(sumTic));
        }

        [Test]
        public void SpectraFollowTheirCondition()
        {
            // Scan 5 is loop 3, event 1. The centroid is stored as running totals 300, 1300, 1310
            // but read back as per-peak values 300, 1000, 10. Mz10Mu 10000 is reported as 1000000
            // in 0.0001 units, and profile points step by 1000 from the stored start.
            var single = _reader.GetMassSpectrum(new SpectrumCondition(SpectrumType.Single, new[] { ScanNo(3, 1) }));
            Assert.AreEqual(new uint[] { 300, 1000, 10 }, single.CentroidDataList.Select(x => x.Intensity));
            Assert.AreEqual(new uint[] { 1000000, 2000000, 3000000 }, single.CentroidDataList.Select(x => x.Mz_0_0001u));
            Assert.AreEqual(new uint[] { 3, 6, 9 }, single.ProfileDataList.Select(x => x.Intensity));
            Assert.AreEqual(new uint[] { 1000000, 1001000, 1002000 }, single.ProfileDataList.Select(x => x.Mz_0_0001u));
            // The base peak is the m/z 200 peak, and 600 ms is loop 3 × 200.
            Assert.AreEqual((1000u, 2000000u, 600u), (single.BasepeakIntensity, single.BasePeakMz10000u, single.RetentionTimeMsec));

            // Averaging loops 2–4 gives (200 + 300 + 400) / 3 = 300 at m/z 100. The profile points
            // (2, 3, 4), (4, 6, 8) and (6, 9, 12) average to 3, 6, 9.
            var average = _reader.GetMassSpectrum(new SpectrumCondition(SpectrumType.Average, new[] { ScanNo(2, 1), ScanNo(3, 1), ScanNo(4, 1) }));
            Assert.AreEqual(new uint[] { 300, 1000, 10 }, average.CentroidDataList.Select(x => x.Intensity));
            Assert.AreEqual(new uint[] { 3, 6, 9 }, average.ProfileDataList.Select(x => x.Intensity));

            // Scan 9 is saturated and is left out of the average.
            var excluded = _reader.GetMassSpectrum(new SpectrumCondition(SpectrumType.Average, new[] { ScanNo(4, 1), ScanNo(5, 1), ScanNo(6, 1) }) { IsExcludedSaturationSpectrum = true });
            // With scan 9 left out, the m/z 100 average runs over loops 4 and 6: (400 + 600) / 2 =
            // 500.
            Assert.AreEqual(500u, excluded.CentroidDataList.First().Intensity);

            // Average minus a single-scan background: peaks that cancel are dropped.
            var condition = new SpectrumCondition(SpectrumType.Average, new[] { ScanNo(6, 1), ScanNo(7, 1), ScanNo(8, 1) });
            var background = new BackgroundSetting();
            background.Blocks.Add(new BackgroundBlock(new[] { ScanNo(2, 1) }, SpectrumType.Single));
            condition.BackgroundSettings.Add(background);
            // Loops 6–8 average to 700, 1000, 10. Subtracting scan 3 (loop 2: 200, 1000, 10)
            // leaves 500, while m/z 200 and 300 cancel to zero and are dropped. The profile
            // averages 7, 14, 21 minus 2, 4, 6 give 5, 10, 15.
            var subtracted = _reader.GetMassSpectrum(condition);
            Assert.AreEqual(SpectrumType.AveSub, subtracted.SpecType);
            Assert.AreEqual(new uint[] { 500 }, subtracted.CentroidDataList.Select(x => x.Intensity));
            Assert.AreEqual(new uint[] { 5, 10, 15 }, subtracted.ProfileDataList.Select(x => x.Intensity));

            // Scan 99 lies beyond the 20 written scans, so null is expected.
            Assert.IsNull(_reader.GetMassSpectrum(new SpectrumCondition(SpectrumType.Single, new[] { 99u })));
        }

        [Test]
        public void ScansTimesAndEventsMapOntoEachOther()
        {
            // The last retention time is loop 10, event 2: 2000 + 100 = 2100 ms. One segment holds
            // both events.
            Assert.AreEqual(20u, _reader.GetExecutedScanCount());
            Assert.AreEqual(2100, _reader.GetLastRetentionTime_ms());
            Assert.AreEqual((1, 2, 2, 2u), (_reader.GetSegmentCount(), _reader.GetEventCountInSegment(1), _reader.GetEventCount(), _reader.GetEventNo(1, 2)));

            // Scan 3 is loop 2, event 1 at 400 ms. The unknown scan 99 maps to the last time, 2100
            // ms.
            Assert.AreEqual(400u, _reader.ScanNoToRetentionTimeMsec(ScanNo(2, 1)));
            Assert.AreEqual(2100u, _reader.ScanNoToRetentionTimeMsec(99));
            // 430 ms lies between scan 3 (400 ms) and scan 4 (500 ms). Event 1 gives scan 3 and
            // event 2 gives scan 4.
            Assert.AreEqual(ScanNo(2, 1), _reader.RetentionTimeMsecToScanNo(430));
            Assert.AreEqual(ScanNo(2, 2), _reader.RetentionTimeMsecToScanNo(430, 2));
            Assert.AreEqual(2u, _reader.ScanNoToEventNo(ScanNo(2, 2)));

            // Next and Previous move one loop within the given event. With event 0, the scan after
            // 4 is expected to be the adjacent scan 5. Current with event 2 stays in loop 2.
            Assert.AreEqual(ScanNo(3, 1), _reader.GetNextScanNo(ScanNo(2, 1), Direction.Next, 1));
            Assert.AreEqual(ScanNo(1, 1), _reader.GetNextScanNo(ScanNo(2, 1), Direction.Previous, 1));
            Assert.AreEqual(ScanNo(3, 1), _reader.GetNextScanNo(ScanNo(2, 2), Direction.Next, 0));
            Assert.AreEqual(ScanNo(2, 2), _reader.GetNextScanNo(ScanNo(2, 1), Direction.Current, 2));
            Assert.AreEqual(2, _reader.GetEventCountInLoop(ScanNo(2, 2), Direction.Current));
            // 500 ms is event 2 of loop 2, whose first scan is 3.
            Assert.AreEqual(ScanNo(2, 1), _reader.GetLoopTopScanNoFromRetentionTime(500));
            // Loops start 200 ms apart, so both scans report a 200 ms loop time.
            Assert.AreEqual(new uint[] { 200, 200 }, _reader.ScanNoToLoopTime(new[] { ScanNo(2, 1), ScanNo(3, 1) }));

            // Only scan 9 (loop 5, event 1) carries a saturated peak.
            Assert.AreEqual(new[] { ScanNo(5, 1) }, _reader.GetSaturateScanList(1, 20, 1));
            // For event 2, the first centroid scan is 2 at 300 ms and the last is scan 20 at 2100
            // ms.
            _reader.GetStartEndRTScanNoCentroid(2, out var startRT, out var endRT, out var startScan, out var endScan);
            Assert.AreEqual((300u, 2100u, 2u, 20u), (startRT, endRT, startScan, endScan));
        }

        [Test]
        public void LogsAndStatusComeBack()
        {
            // SyntheticRun wrote one error entry and three operation entries, at 100, 200 and 300
            // ms.
            Assert.AreEqual(new[] { new InstrumentErrorInfo { SwErrorCode = 7, RetentionTimeMsec = 600 } }, _reader.GetErrorLogList());
            Assert.AreEqual(new[] { "op1", "op2", "op3" }, _reader.GetOperationLogList().Select(x => x.Comment1));
            Assert.AreEqual(new[] { "op2", "op3" }, _reader.GetOperationLogList(1, 5).Select(x => x.Comment1));
            Assert.IsEmpty(_reader.GetOperationLogList(3, 1));

            // Flows are kept with three decimals.
            var status = _reader.GetAcquistionStatusList();
            // A flow of 1.5 × loop L/min is stored with three decimals, so loop 1 reads 1500. The
            // curve spans the first and last status times, 200 and 2000 ms.
            var nebulizingGas = status[AcquisitionStatusCurveType.NebulizingGas][0];
            Assert.AreEqual(LoopRange(1, Loops).Select(l => (long)(1500 * l)), Intensities(nebulizingGas));
            Assert.AreEqual((200, 2000), (nebulizingGas.StartRetentionTimeMsec, nebulizingGas.EndRetentionTimeMsec));
        }

        [Test]
        public void SavedCheckSumAndSizeMatchTheStreams()
        {
            // The calculated checksum is cast to ushort before comparing, so only its low 16 bits
            // count. The saved size must equal the current total stream size and be non-zero.
            Assert.AreEqual((ushort)_reader.CalculateCheckSum(), _reader.GetSavedCheckSum());
            Assert.AreEqual(_reader.CalculateStreamSize(), _reader.GetSavedDataSize());
            Assert.Greater(_reader.GetSavedDataSize(), 0UL);
        }
    }

    /// <summary>
    /// Each test writes its own file in SetUp and deletes it in TearDown, because every test
    /// damages the file.
    /// </summary>
    [TestFixture]
    public class DamagedRepositoryTests
    {
        private string _path;

        [SetUp]
        public void Write()
        {
            _path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cfb");
            WriteFile(_path);
        }

        [TearDown]
        public void Delete()
        {
            File.Delete(_path);
        }

        [Test]
        public void AChangedByteNoLongerMatchesTheSavedCheckSum()
        {
            // Flips the lowest bit of the byte at offset 10 in CentroidSpectrum, in place, keeping
            // the stream length unchanged.
            using (var root = RootStorage.Open(_path, FileMode.Open))
            using (var stream = root.OpenStream("CentroidSpectrum"))
            {
                stream.Position = 10;
                var value = stream.ReadByte();
                stream.Position = 10;
                stream.WriteByte((byte)(value ^ 0x01));
            }

            using (var root = RootStorage.OpenRead(_path))
            {
                var reader = new FileRepository(OpenStreams(root));
                // The checksum now differs, while the size still matches because no bytes were
                // added or removed.
                Assert.AreNotEqual((ushort)reader.CalculateCheckSum(), reader.GetSavedCheckSum());
                Assert.AreEqual(reader.CalculateStreamSize(), reader.GetSavedDataSize());
            }
        }

        [Test]
        public void ATruncatedStreamNoLongerMatchesTheSavedSize()
        {
            // Drops the last byte of OperationLog, so the total stream size shrinks by one.
            using (var root = RootStorage.Open(_path, FileMode.Open))
            using (var stream = root.OpenStream("OperationLog"))
            {
                stream.SetLength(stream.Length - 1);
            }

            using (var root = RootStorage.OpenRead(_path))
            {
                var reader = new FileRepository(OpenStreams(root));
                Assert.AreNotEqual(reader.CalculateStreamSize(), reader.GetSavedDataSize());
            }
        }

        [Test]
        public void AMissingStreamIsRefused()
        {
            using (var root = RootStorage.Open(_path, FileMode.Open))
            {
                // With BaseLevel deleted, building the repository over the remaining streams is
                // expected to throw KeyNotFoundException.
                root.Delete("BaseLevel");
            }

            using (var root = RootStorage.OpenRead(_path))
            {
                Assert.Throws<KeyNotFoundException>(() => new FileRepository(OpenStreams(root)));
            }
        }
    }

    /// <summary>
    /// Writers here sit on in-memory streams from SyntheticRun.InMemory, so no file is involved.
    /// </summary>
    [TestFixture]
    public class FileRepositoryWriterTests
    {
        [Test]
        public void ASpectrumWithoutCentroidIsRefusedAndTheListsStayAligned()
        {
            var writer = InMemory(out var streamSet);
            writer.SetVersion(1);
            writer.SetAcquisitionMethod(Method());
            var header = new EventHeader { LoopNumber = 1, EventNumber = 1, ScanNumber = 1 };
            // A null centroid throws ArgumentNullException. After one valid spectrum, the counts
            // are one spectrum, one profile and one executed scan, so the refused call left no
            // entry behind.
            Assert.Throws<System.ArgumentNullException>(() => writer.AddSpectrum(header, null, new ScanData(), 1));
            writer.AddSpectrum(header, Centroid(1, 1), new ScanData(), 1);

            // A second FileRepository over the same stream set reads what the writer stored.
            var reader = new FileRepository(streamSet);
            Assert.AreEqual(1, reader.GetSpectrumCount());
            Assert.AreEqual(1, reader.GetProfileSpectra().Count());
            Assert.AreEqual(1u, reader.GetExecutedScanCount());
        }

        [Test]
        public void ReadingTheSumTicDuringAcquisitionKeepsEachSegmentWhole()
        {
            var writer = InMemory(out _);
            for (uint loop = 1; loop <= 4; loop++)
            {
                // Loops 1–2 go to segment 1 and loops 3–4 to segment 2. GetSumTIC runs after each
                // add, as a read during acquisition would.
                writer.AddSumTIC(Centroid(loop, 1), new EventHeader { LoopNumber = loop, RetentionTimeMsec = loop * 200 }, (short)(loop <= 2 ? 1 : 2));
                writer.GetSumTIC(true, out _);
            }
            writer.AddFinalSumTIC();

            // The call with true returns segment 1 and reports more data; the call with false
            // returns segment 2 and reports none. Each segment holds both of its loops.
            var first = writer.GetSumTIC(true, out var hasSecond);
            var second = writer.GetSumTIC(false, out var hasThird);
            Assert.AreEqual((true, false), (hasSecond, hasThird));
            Assert.AreEqual((2, 2), (first.ChromPointList.Count(), second.ChromPointList.Count()));
        }

        [Test]
        public void StatusesStoredBeforeCompleteAreReadAfterIt()
        {
            var writer = InMemory(out _);
            // Flows of 1.5 and 3 L/min are expected back as 1500 and 3000 once Complete has run.
            writer.AddAcquisitionStatus(new CoMSAcquisitionStatus { RetentionTimeMsec = 200, NebulisingGasMonitorFlowLmin = 1.5f });
            writer.AddAcquisitionStatus(new CoMSAcquisitionStatus { RetentionTimeMsec = 400, NebulisingGasMonitorFlowLmin = 3f });
            writer.Complete();
            var nebulizingGas = writer.GetAcquistionStatusList()[AcquisitionStatusCurveType.NebulizingGas][0];
            Assert.AreEqual(new long[] { 1500, 3000 }, nebulizingGas.ChromPointList.Select(x => x.Intensity));
        }

        [Test]
        public void AClearedOperationLogIsEmptyAndTakesNewItems()
        {
            var writer = InMemory(out _);
            writer.AddOperationLog(new OperationLogItem { Comment1 = "op1" });
            writer.AddOperationLog(new OperationLogItem { Comment1 = "op2" });
            Assert.AreEqual(2, writer.GetOperationLogList().Count);
            // ClearAllEventLog empties the operation log, and the next add starts a new list
            // holding only op3.
            writer.ClearAllEventLog();
            Assert.AreEqual(0, writer.GetOperationLogList().Count);
            writer.AddOperationLog(new OperationLogItem { Comment1 = "op3" });
            Assert.AreEqual(new[] { "op3" }, writer.GetOperationLogList().Select(x => x.Comment1));
        }

        [Test]
        public void LockHoldsWritesUntilReleased()
        {
            var writer = InMemory(out _);
            // While locked, SetBaseLevelIntensity on another task must not finish within 200 ms.
            // After unlocking, it must complete within 5 s and its value must be readable.
            writer.Lock(true);
            var write = System.Threading.Tasks.Task.Run(() => writer.SetBaseLevelIntensity(3f));
            Assert.IsFalse(write.Wait(200));
            writer.Lock(false);
            Assert.IsTrue(write.Wait(5000));
            Assert.AreEqual(3f, writer.GetBaseLevelIntensity());
        }
    }
}
