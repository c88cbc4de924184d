/*
 * Pins QtflRawDataObject results against one sample .lcd file. Setup opens the file's root storage
 * through a FileObject and connects a fresh raw data object to it. TearDown disconnects the raw
 * data object and then closes the storage, so every test starts from newly opened data. NUnit
 * skips the tests marked Ignore, and the memory tests pass as long as their call does not throw.
 */
using System.Collections.Generic;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData.Qtfl;

namespace TestIoModule
{
    [TestFixture]
    public class QtflRawDataObjectTest
    {
        /// <summary>
        /// Both objects are recreated for each test by Setup, and TearDown calls into both without
        /// checking for null.
        /// </summary>
        private QtflRawDataObject _rawDataObject;
        private FileObject _fileObject;

        [SetUp]
        public void Setup()
        {
            _fileObject = new FileObject();
            // The storage is opened before ConnectFileObj, which receives the already open file
            // object; the sample path comes from UTCommon.GetTestData.
            _fileObject.OpenRootStorage(UTCommon.GetTestData("9030/MS__Standard 1_001.lcd"), true);
            _rawDataObject = new QtflRawDataObject();
            _rawDataObject.ConnectFileObj(_fileObject);
        }

        [TearDown]
        public void TearDown()
        {
            // Reverses Setup's order, so the raw data object lets go of the file object before its
            // storage is closed.
            _rawDataObject.DisconnectFileObj();
            _fileObject.CloseRootStorage();
        }

        [Test]
        [Ignore("動かない")]
        public void GetAveragedScanData()
        {
            List<int> prof1 = new List<int>();
            List<int> prof2 = new List<int>();
            // Averages scan 1 into a new spectrum with empty profile lists; the expected 100 is
            // checked only once the Ignore attribute is removed.
            _rawDataObject.GetAveragedScanData(out MassSpectrumObject spObj, new List<uint> { 1 }, true, prof1, prof2, false);
            Assert.That(spObj.ProfileMaxInt, Is.EqualTo(100));
        }

        [Test]
        [Ignore("動かない")]
        public void GetBPC()
        {
            MassChromatogramObject mass = new MassChromatogramObject();
            _rawDataObject.GetBPC(mass, 0, 100, 1);
            Assert.That(mass.MaxInt, Is.EqualTo(100));
        }

        [Test]
        public void GetEventCount()
        {
            // The expected numbers in these tests come from the sample file opened in Setup, so
            // replacing that file changes them.
            Assert.That(_rawDataObject.GetEventCount(1), Is.EqualTo(1));
        }

        [Test]
        public void GetEventNo()
        {
            Assert.That(_rawDataObject.GetEventNo(1, 1), Is.EqualTo(1));
        }

        [Test]
        [Ignore("動かない")]
        public void GetMC()
        {
            MassChromatogramObject mass = new MassChromatogramObject();

            // The transition sets both the plain and raw fields to the same mass range, 100 to
            // 200.
            _rawDataObject.GetMC(mass, 0, 10, new MzTransition
            {
                StartMass = 100,
                StartMassRaw = 100,
                EndMass = 200,
                EndMassRaw = 200,
            }, false);
            Assert.That(mass.MaxInt, Is.EqualTo(100));
        }

        [Test]
        [Ignore("動かない")]
        public void GetMCbyRT()
        {
            MassChromatogramObject mass = new MassChromatogramObject();

            _rawDataObject.GetMCbyRT(mass, 1, 100, 100, new MzTransition
            {
                StartMass = 100,
                StartMassRaw = 100,
                EndMass = 200,
                EndMassRaw = 200,
            });
            Assert.That(mass.MaxInt, Is.EqualTo(100));
        }

        [Test]
        [Ignore("動かない")]
        public void GetMIC()
        {
            MassChromatogramObject massObj = new MassChromatogramObject();
            _rawDataObject.GetMIC(massObj, 1, 100, 1, 1);
            Assert.That(massObj.MaxInt, Is.EqualTo(100));
        }

        [Test]
        [Ignore("未実装")]
        public void GetMICbyRT()
        {
            MassChromatogramObject massObj = new MassChromatogramObject();
            _rawDataObject.GetMICbyRT(massObj, 1, 100, 1, 1, 1);
            Assert.That(massObj.MaxInt, Is.EqualTo(100));
        }

        [Test]
        public void GetNextScanNo()
        {
            // For the arguments 1, 1, 1 the next scan number is expected to be 2.
            Assert.That(_rawDataObject.GetNextScanNo(1, 1, 1), Is.EqualTo(2));
        }

        [Test]
        public void GetParentScanList()
        {
            _rawDataObject.GetParentScanList(out List<uint[]> listParent, new uint[] { 1 });
            // Scan 1 is expected to have no parent scans in this file.
            Assert.That(listParent.Count, Is.Zero);
        }

        /// <summary>
        /// Empty body: NUnit skips it for the reason given in its attribute.
        /// </summary>
        [Test]
        [Ignore("フィルター条件が難しい")]
        public void GetPrecursorList()
        {
        }

        [Test]
        public void GetPreNextScanNoInSameEvent()
        {
            // The out parameter receives the neighbouring scan; for scan 1 with false it is
            // expected to be 2.
            _rawDataObject.GetPreNextScanNoInSameEvent(out uint scanNo, 1, false);
            Assert.That(scanNo, Is.EqualTo(2));
        }

        [Test]
        [Ignore("spcListを作るのが難しい")]
        public void GetReferenceIonIntensityBySpectrum()
        {
        }

        [Test]
        public void GetSegmentMax()
        {
            Assert.That(_rawDataObject.GetSegmentMax(), Is.EqualTo(1));
        }

        [Test]
        [Ignore("spcListを作るのが難しい")]
        public void GetSpcListSpectrum()
        {
        }

        [Test]
        [Ignore("正常に動作しない")]
        public void GetSpectrum()
        {
            _rawDataObject.GetSpectrum(out MassSpectrumObject massSpectrumObject, 1, 1, false);
            Assert.That(massSpectrumObject.ProfileMaxInt, Is.EqualTo(100));
        }

        [Test]
        [Ignore("正常に動作しない")]
        public void GetSpectrumByScan()
        {
            _rawDataObject.GetSpectrumByScan(out MassSpectrumObject massSpectrumObject, 1, false);
            Assert.That(massSpectrumObject.ProfileMaxInt, Is.EqualTo(100));
        }

        [Test]
        [Ignore("正常に動作しない")]
        public void GetTIC()
        {
            MassChromatogramObject mass = new MassChromatogramObject();
            _rawDataObject.GetTIC(mass, 1, 100, 1);
            Assert.That(mass.MaxInt, Is.EqualTo(100));
        }

        [Test]
        public void GetTotalScanNumber()
        {
            // The sample holds 630 scans in total.
            Assert.That(_rawDataObject.GetTotalScanNumber(), Is.EqualTo(630));
        }

        [Test]
        public void GetTotalTime()
        {
            Assert.That(_rawDataObject.GetTotalTime(), Is.EqualTo(179800));
        }

        [Test]
        public void OffMemoryRawData()
        {
            // No assertion, so the test passes unless the call throws. Since each test has its own
            // raw data object, memory state set here does not carry into other tests.
            _rawDataObject.OffMemoryRawData();
        }

        [Test]
        public void OnMemoryRawData()
        {
            _rawDataObject.OnMemoryRawData();
        }

        [Test]
        public void ReleaseLargeMemory()
        {
            _rawDataObject.ReleaseLargeMemory();
        }

        [Test]
        public void RTimeToScan()
        {
            // With the arguments 1000 and 1, the out scan number is expected to be 0.
            _rawDataObject.RTimeToScan(out uint scanNo, 1000, 1);
            Assert.That(scanNo, Is.EqualTo(0));
        }

        [Test]
        public void RTimeToSegment()
        {
            _rawDataObject.RTimeToSegment(out short segmentNo, 1);
            Assert.That(segmentNo, Is.EqualTo(0));
        }

        [Test]
        public void ScanToRTime()
        {
            _rawDataObject.ScanToRTime(out int rTime, 1);
            Assert.That(rTime, Is.EqualTo(54000));
        }

        [Test]
        public void SegmentToRTime()
        {
            // Both bounds of segment 1 are expected to be 0 for this file.
            _rawDataObject.SegmentToRTime(out int startTime, out int endTime, 1);
            Assert.That(startTime, Is.EqualTo(0));
            Assert.That(endTime, Is.EqualTo(0));
        }

        [Test]
        public void SerializeMassParameters()
        {
            // Checks only that serialization produces a non-empty result, not its content.
            Assert.That(_rawDataObject.SerializeMassParameters().Length, Is.Positive);
        }
    }
}
