/*
 * Runs RawDataRepository over compound storage files in three fixtures. The first fixture reads a
 * run that SyntheticRun writes once for the whole fixture and reopens file and repository before
 * each test. The second writes into a freshly created file, and the third damages a written run.
 * The worked numbers trace the run's layout: 12 scans in 6 loops of 500 ms, loop k starting at
 * 500k ms with an event 1 scan followed by an event 2 scan 250 ms later. In event 1 of loop k, m/z
 * 50 holds 100k, m/z 69 1000 + 10k and m/z 100 500, and the profile is k, 2k, 3k.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.MIVILIA;
using Calvetix.MIVILIA.DataRepository;
using ComStorage;
using NUnit.Framework;

namespace Calvetix.MIVILIA.DataRepository.Tests
{
    [TestFixture]
    public class RawDataRepositoryTests
    {
        private string _path;
        private StorageFile _file;
        private RawDataRepository _repository;

        [OneTimeSetUp]
        public void WriteRun()
        {
            // A GUID makes the file name unique for this fixture's run.
            _path = Path.Combine(Path.GetTempPath(), $"mivilia-run-{Guid.NewGuid():N}.dat");
            SyntheticRun.Write(_path);
        }

        [OneTimeTearDown]
        public void DeleteRun() => File.Delete(_path);

        [SetUp]
        public void OpenRun()
        {
            _file = StorageFile.Open(_path);
            // Every test gets its own file handle and repository, and TearDown disposes the
            // repository before the file.
            _repository = new RawDataRepository(SyntheticRun.Streams(_file));
        }

        [TearDown]
        public void CloseRun()
        {
            _repository?.Dispose();
            _file?.Dispose();
        }

        [Test]
        public void WrittenRunReadsBackWithItsMethodSumTicBaseLevelAndChecksum()
        {
            Assert.That(_repository.GetSavedVersion(), Is.EqualTo(1));
            Assert.That(_repository.GetAcquisitionMethod().EventList.Events.Select(x => x.EventNo), Is.EqualTo(new[] { 1, 2 }));
            Assert.That(_repository.GetSpectrumCount(), Is.EqualTo(12));
            Assert.That(_repository.GetExecutedScanCount(), Is.EqualTo(12));
            Assert.That(_repository.GetCentroidSpectra().ElementAt(2).GetTIC(), Is.EqualTo(SyntheticRun.ScanCentroid(2).GetTIC()));
            Assert.That(_repository.GetProfileSpectra().First().Intensities, Is.EqualTo(new uint[] { 1, 2, 3 }));
            Assert.That(_repository.GetSegmentCount(), Is.EqualTo(1));
            Assert.That(_repository.GetEventCountInSegment(1), Is.EqualTo(2));
            Assert.That(_repository.GetEventNo(1, 2), Is.EqualTo(2));
            // Scan 12 is the event 2 scan of loop 6: 3000 + 250 = 3250.
            Assert.That(_repository.GetLastRetentionTime_ms(), Is.EqualTo(3250));
            Assert.That(_repository.GetBaseLevelData().BaseLevelAverage, Is.EqualTo(12.5f));

            // Each loop sums the TIC of its two scans: (1500 + 110k) + (2300 + k).
            var sumTic = _repository.GetSumTIC(true, out bool hasNext);
            Assert.That(hasNext, Is.False);
            // For k = 1, the sum is 1610 + 2301 = 3911 = 3800 + 111.
            Assert.That(sumTic.ChromPointList.Select(x => x.Intensity), Is.EqualTo(Enumerable.Range(1, 6).Select(k => 3800L + 111 * k)));
            Assert.That(sumTic.IsSameInterval, Is.True);

            // The checksum and data size saved with the run must equal those computed from the
            // streams; the damaged-run fixture shows the checksum catching a changed byte.
            Assert.That(_repository.GetSavedCheckSum(), Is.EqualTo(_repository.CalculateCheckSum()));
            Assert.That(_repository.GetSavedDataSize(), Is.EqualTo(_repository.CalculateStreamSize()));
        }

        [Test]
        public void ChromatogramsComeFromHeadersAndCentroids()
        {
            // Event 1 scans between 1000 and 2000 ms are scans 3, 5 and 7.
            var tic = _repository.GetTIC(1, 1000, 2000);
            Assert.That(tic.ChromType, Is.EqualTo(ChromatogramType.Tic));
            Assert.That(tic.ChromPointList.Select(x => x.RetentionTimeMsec), Is.EqualTo(new[] { 1000, 1500, 2000 }));
            Assert.That((tic.StartScanNo, tic.EndScanNo), Is.EqualTo((3u, 7u)));

            // Without a mass range the header's base peak is used, with one the centroid's.
            Assert.That(_repository.GetBPC(1, 0, 0, false, 0, 0).ChromPointList.First().Intensity, Is.EqualTo(1010));
            // The range 4000 to 6000 covers only m/z 50, whose intensity is 100k in loop k.
            var bpc = _repository.GetBPC(1, 0, 0, true, 4000, 6000).ChromPointList.ToList();
            Assert.That(bpc.Select(x => x.Intensity), Is.EqualTo(new long[] { 100, 200, 300, 400, 500, 600 }));

            // MzRange bounds are in 0.01 u, so the two ranges pick event 2's peaks near m/z 69 and
            // m/z 130.
            var mic = _repository.GetMIC(2, 0, 0, new[] { new MzRange(6850, 6950), new MzRange(13050, 13150) });
            Assert.That(mic.AcqMode, Is.EqualTo(Device.EventAcqMode.Q1Sim));
            // Loop 1's event 2 holds 2001 at m/z 69 and 300 near m/z 130, and the two ranges add
            // up.
            Assert.That(mic.ChromPointList.First().Intensity, Is.EqualTo(2001 + 300));

            // A single m/z of a scan event is widened to 68.60-69.59.
            var mc = _repository.GetMC(1, 1, 0, 0, 6900, 0);
            Assert.That((mc.StartMass10mu, mc.EndMass10mu), Is.EqualTo((6860u, 6959u)));
            // The flagged point is loop 4, scan 7, the same scan GetSaturateScanList returns.
            Assert.That(mc.ChromPointList.Select(x => x.IsSaturate), Is.EqualTo(new[] { false, false, false, true, false, false }));

            var multi = _repository.GetMultiMC(1, new[] { new MzRange(6900, 0), new MzRange(10000, 0) }).ToList();
            Assert.That(multi.Select(x => x.ChannelNo), Is.EqualTo(new[] { 1, 2 }));
            Assert.That(multi[0].ChromPointList.First().Intensity, Is.EqualTo(1010));
            // Channel 2 is m/z 100, which holds 500 in every loop.
            Assert.That(multi[1].ChromPointList.All(x => x.Intensity == 500), Is.True);
        }

        [Test]
        public void SpectrumIsReadAveragedOrWithBackgroundSubtracted()
        {
            var background = new BackgroundSetting();
            // The background is scan 1 (loop 1), and the condition asks for scan 5 (loop 3).
            background.Blocks.Add(new BackgroundBlock(new List<uint> { 1 }, SpectrumType.Single));
            var condition = new SpectrumCondition(SpectrumType.Single, new uint[] { 5 });
            condition.BackgroundSettings.Add(background);

            // Loop 3 minus loop 1: m/z 50 300-100, m/z 69 1030-1010, m/z 100 cancels out.
            var subtracted = _repository.GetMassSpectrum(condition);
            Assert.That(subtracted.SpecType, Is.EqualTo(SpectrumType.Subtract));
            Assert.That(subtracted.CentroidDataList.Select(x => (x.Mz_0_0001u, x.Intensity)),
                Is.EqualTo(new[] { (500000u, 200u), (690000u, 20u) }));
            Assert.That(subtracted.BasepeakIntensity, Is.EqualTo(200));
            // Profiles scale with the loop: 3, 6, 9 minus 1, 2, 3.
            Assert.That(subtracted.ProfileDataList.Select(x => x.Intensity), Is.EqualTo(new uint[] { 2, 4, 6 }));

            var average = _repository.GetMassSpectrum(new SpectrumCondition(SpectrumType.Average, new uint[] { 1, 3 }));
            // Scans 1 and 3 are loops 1 and 2: (100 + 200) / 2 = 150 and (1010 + 1020) / 2 = 1015.
            Assert.That(average.CentroidDataList.Select(x => x.Intensity), Is.EqualTo(new uint[] { 150, 1015, 500 }));
            // The profile average 1.5, 3, 4.5 comes back as 1, 3, 4, so fractions are dropped.
            Assert.That(average.ProfileDataList.Select(x => x.Intensity), Is.EqualTo(new uint[] { 1, 3, 4 }));

            // A scan number past the last scan gives null instead of throwing.
            Assert.That(_repository.GetMassSpectrum(new SpectrumCondition(SpectrumType.Single, new uint[] { 99 })), Is.Null);
        }

        [Test]
        public void ScansRetentionTimesAndEventsConvertAndNavigate()
        {
            Assert.That(_repository.ScanNoToRetentionTimeMsec(3), Is.EqualTo(1000));
            Assert.That(_repository.ScanNoToRetentionTimeMsec(99), Is.EqualTo(3250), "clamped to the last scan");
            // Each time goes to the nearest scan: 1100 lies 100 from scan 3 and 150 from scan 4,
            // while 1200 lies 50 from scan 4; 0 and 9999 clamp to scans 1 and 12.
            Assert.That(_repository.RetentionTimeMsecToScanNo(new uint[] { 0, 1100, 1200, 9999 }), Is.EqualTo(new uint[] { 1, 3, 4, 12 }));
            // Restricted to event 2, the candidates near 1100 are 750 and 1250, and 1250 is
            // nearer.
            Assert.That(_repository.RetentionTimeMsecToScanNo(1100, 2), Is.EqualTo(4));
            Assert.That(_repository.ScanNoToEventNo(4), Is.EqualTo(2));
            Assert.That(_repository.ScanNoToSameLoopScanNo(3, 2), Is.EqualTo(4));
            Assert.That(_repository.ScanNoToLoopTime(new uint[] { 1, 3, 5 }), Is.EqualTo(new uint[] { 500, 500, 500 }));

            // From scan 3, the next event 1 scan is 5.
            Assert.That(_repository.GetNextScanNo(3, Direction.Forward, 1), Is.EqualTo(5));
            // No scan comes before scan 1, so the result is 0.
            Assert.That(_repository.GetPreNextScanNoInSameEvent(1, Direction.Reverse), Is.EqualTo(0));
            Assert.That(_repository.GetNextScanNo(4, Direction.Forward, 0), Is.EqualTo(5), "top of the next loop");
            // Direction.Current with event 0 gives the top of scan 4's own loop.
            Assert.That(_repository.GetNextScanNo(4, Direction.Current, 0), Is.EqualTo(3));
            Assert.That(_repository.GetNextScanNo(6, Direction.Reverse, 0), Is.EqualTo(3), "top of the previous loop");
            Assert.That(_repository.GetEventCountInLoop(3, Direction.Current), Is.EqualTo(2));
            // 1200 ms falls in loop 2, which starts with scan 3 at 1000.
            Assert.That(_repository.GetLoopTopScanNoFromRetentionTime(1200), Is.EqualTo(3));
            Assert.That(_repository.GetSaturateScanList(1, 12, 1), Is.EqualTo(new uint[] { 7 }));
            Assert.That(_repository.GetProfileScanCount(), Is.EqualTo(6));

            _repository.GetStartEndRTScanNoCentroid(2, out uint startRt, out uint endRt, out uint startScan, out uint endScan);
            // Event 2 runs from scan 2 at 750 ms to scan 12 at 3250 ms.
            Assert.That((startRt, endRt, startScan, endScan), Is.EqualTo((750u, 3250u, 2u, 12u)));
        }

        [Test]
        public void FirstLoopsTopIsItsFirstScan()
        {
            // Scan 2 (750 ms) is the second scan of loop 1, whose top is scan 1.
            Assert.That(_repository.GetLoopTopScanNoFromRetentionTime(750), Is.EqualTo(1));
        }

        [Test]
        public void LogsAndStatusCurvesReadBack()
        {
            Assert.That(_repository.GetErrorLogList().Single().SwErrorCode, Is.EqualTo(42));
            Assert.That(_repository.GetOperationLogList().Select(x => x.Comment1), Is.EqualTo(new[] { "start", "ready", "stop" }));
            // Only "ready" and "stop" come back for (1, 5), and (3, 1) returns nothing.
            Assert.That(_repository.GetOperationLogList(1, 5).Select(x => x.Comment1), Is.EqualTo(new[] { "ready", "stop" }));
            Assert.That(_repository.GetOperationLogList(3, 1), Is.Empty);

            // Ion source temperature 200+k °C is charted in hundredths.
            var status = _repository.GetAcquistionStatusList();
            var ionSource = status[AcquisitionStatusCurveType.IonSourceTemperature][0];
            Assert.That(ionSource.ChromPointList.Select(x => x.Intensity), Is.EqualTo(Enumerable.Range(1, 6).Select(k => 20000L + 100 * k)));
            Assert.That(status[AcquisitionStatusCurveType.PreIonSourceTemperatureMax][0].ChromPointList.Select(x => x.Intensity),
                Is.EqualTo(new long[] { 18100, 18100 }));
        }
    }

    /// <summary>Writes into a new, empty repository.</summary>
    [TestFixture]
    public class RawDataRepositoryWriterTests
    {
        private string _path;
        private StorageFile _file;
        private RawDataRepository _writer;

        [SetUp]
        public void CreateRun()
        {
            _path = Path.Combine(Path.GetTempPath(), $"mivilia-run-{Guid.NewGuid():N}.dat");
            // The new file is created with every stream name of StreamSet, so the repository
            // opened on it finds the streams it needs.
            _file = StorageFile.Create(_path, StreamSet.GetStreamNameList());
            _writer = new RawDataRepository(SyntheticRun.Streams(_file), false);
        }

        [TearDown]
        public void DeleteRun()
        {
            _writer.Dispose();
            _file.Dispose();
            File.Delete(_path);
        }

        [Test]
        public void AClearedOperationLogIsEmptyAndTakesNewItems()
        {
            _writer.AddOperationLog(new OperationLogItem { Comment1 = "op1" });
            _writer.AddOperationLog(new OperationLogItem { Comment1 = "op2" });
            // ClearAllEventLog empties the operation log; the next add starts a new list.
            _writer.ClearAllEventLog();
            Assert.That(_writer.GetOperationLogList(), Is.Empty);
            _writer.AddOperationLog(new OperationLogItem { Comment1 = "op3" });
            Assert.That(_writer.GetOperationLogList().Select(x => x.Comment1), Is.EqualTo(new[] { "op3" }));
        }

        [Test]
        public void ASpectrumWithoutHeaderIsRefusedToTheCaller()
        {
            Assert.Throws<ArgumentNullException>(() => _writer.AddSpectrum(null, SyntheticRun.ScanCentroid(1), new Device.ScanData(), 1));
            // The rejected call leaves no spectrum behind.
            Assert.That(_writer.GetSpectrumCount(), Is.Zero);
        }

        [Test]
        public void ASpectrumWithoutProfileKeepsTheListsAligned()
        {
            _writer.AddSpectrum(new Device.EventHeader(), SyntheticRun.ScanCentroid(1), null, 1);
            _writer.AddSpectrum(new Device.EventHeader(), SyntheticRun.ScanCentroid(2), new Device.ScanData(), 1);
            // A null profile still gets a slot, so two centroid spectra come with two profile
            // entries.
            Assert.That(_writer.GetProfileSpectra().Count, Is.EqualTo(2));
            Assert.That(_writer.GetCentroidSpectra().Last().ToString(), Is.EqualTo(SyntheticRun.ScanCentroid(2).ToString()));
        }

        [Test]
        public void StatusesStoredBeforeCompleteAreReadAfterIt()
        {
            _writer.AddAcquisitionStatus(new Device.MSNTAcquisitionStatus { RetentionTimeMsec = 500, IsMonitorTemperatureC = 201 });
            _writer.AddAcquisitionStatus(new Device.MSNTAcquisitionStatus { RetentionTimeMsec = 1000, IsMonitorTemperatureC = 202 });
            // Both statuses are added before Complete and read only after it.
            _writer.Complete();
            var ionSource = _writer.GetAcquistionStatusList()[AcquisitionStatusCurveType.IonSourceTemperature][0];
            // 201 and 202 °C are charted in hundredths.
            Assert.That(ionSource.ChromPointList.Select(x => x.Intensity), Is.EqualTo(new long[] { 20100, 20200 }));
        }
    }

    /// <summary>Repositories that the reader must not take as they are.</summary>
    [TestFixture]
    public class DamagedRepositoryTests
    {
        private string _path;

        [SetUp]
        public void WriteRun()
        {
            _path = Path.Combine(Path.GetTempPath(), $"mivilia-run-{Guid.NewGuid():N}.dat");
            SyntheticRun.Write(_path);
        }

        [TearDown]
        public void DeleteRun() => File.Delete(_path);

        [Test]
        public void DamagedStreamNoLongerMatchesTheSavedChecksum()
        {
            using (var file = StorageFile.Open(_path))
            {
                var stream = new ComStreamWrapper(file.OpenStream("CentroidSpectrum"));
                stream.Position = 10;
                // The byte is read and then written back plus one at the same offset; the byte
                // cast wraps 255 to 0, so the stored byte always changes.
                int value = stream.ReadByte();
                stream.Position = 10;
                stream.WriteByte((byte)(value + 1));
            }

            using (var file = StorageFile.Open(_path))
            using (var repository = new RawDataRepository(SyntheticRun.Streams(file)))
            {
                // The stream length is unchanged, so only the checksum can reveal the change.
                Assert.That(repository.GetSavedDataSize(), Is.EqualTo(repository.CalculateStreamSize()));
                Assert.That(repository.GetSavedCheckSum(), Is.Not.EqualTo(repository.CalculateCheckSum()));
            }
        }

        [Test]
        public void StreamSetWithoutOneOfItsStreamsIsRefused()
        {
            using (var file = StorageFile.Open(_path))
            {
                // The stream set is built with SumTIC left out.
                var streams = SyntheticRun.Streams(file, without: "SumTIC");
                // The constructor throws KeyNotFoundException when a stream of the set is missing.
                Assert.Throws<KeyNotFoundException>(() => new RawDataRepository(streams));
            }
        }
    }
}
