/*
 * Tests read back a Q-TOF run through DataObject and MassRawDataObject and check chromatograms,
 * spectra, parameters and precursor links against the numbers the writer puts in. Each test gets
 * its own file: SetUp writes it to a unique temp path and loads it, and TearDown closes the data
 * object before deleting the file. Survey scans 1, 3 and 5 hold m/z 200.1, 300.2 and 400.3 at
 * 10/50/20, 20/50/40 and 30/50/60, and dependent scans 2, 4 and 6 follow them. Each expected value
 * below is a sum, average or difference of these numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Q-TOF raw data read through DataObject.MS over the IOModuleQTFL replacement (stubs/IOModuleQTFL), on the
    /// file that the example's writer makes (MsDataFile.WriteQtof): three loops of a survey scan and a dependent scan.
    /// </summary>
    [TestFixture]
    public class QtflRawDataObjectTests
    {
        /// <summary>
        /// A new path per test, so no two tests touch the same file.
        /// </summary>
        string _path;
        DataObject _data;

        [SetUp]
        public void Open()
        {
            _path = Path.Combine(Path.GetTempPath(), "qtfl-" + Guid.NewGuid().ToString("N") + ".lcd");
            MsDataFile.WriteQtof(_path);
            _data = new DataObject();
            // Every test depends on this load succeeding, so a failure here stops the test before
            // it reads anything.
            Assert.That(_data.IO.LoadData(_path), Is.EqualTo(IoModuleResult.S_OK));
        }

        [TearDown]
        public void Close()
        {
            // Close runs first so that the file is released before it is deleted.
            _data.IO.Close();
            File.Delete(_path);
        }

        /// <summary>
        /// Intensities come back in the order of the centroid list, which the assertions compare
        /// position by position.
        /// </summary>
        static List<int> Intensities(MassSpectrumObject spectrum) => spectrum.CentroidList.Select(p => p.Intensity).ToList();

        [Test]
        public void Tic_SumsEachSurveyScan()
        {
            // Only the survey scans appear: 10+50+20=80, 20+50+40=110 and 30+50+60=140.
            Assert.That(_data.MS.Chromatogram.GetTICChromatogram(out MassChromatogramObject tic, 1, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(tic.RetTimeList, Is.EqualTo(new[] { 30000, 60000, 90000 }));
            Assert.That(tic.ChromIntList, Is.EqualTo(new[] { 80, 110, 140 }));
        }

        [Test]
        public void MassChromatogram_SumsTheMassWindowOrTheOneMass()
        {
            // The window 400.2 to 400.4 holds only the m/z 400.3 peak, giving 20, 40 and 60 from
            // scans 1, 3 and 5.
            var trans = new MzTransition { StartMass = 4002000, EndMass = 4004000, Segment = 1, Event = 1 };
            Assert.That(_data.MS.Chromatogram.GetMassChromatogram(out MassChromatogramObject mc, 1, 1, trans), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(mc.ChromIntList, Is.EqualTo(new[] { 20, 40, 60 }));
            // one m/z: EndMass 0
            trans = new MzTransition { StartMass = 4003000, Segment = 1, Event = 1 };
            // A single StartMass gives the same trace as the window around it.
            Assert.That(_data.MS.Chromatogram.GetMassChromatogram(out mc, 1, 1, trans), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(mc.ChromIntList, Is.EqualTo(new[] { 20, 40, 60 }));
        }

        [Test]
        public void SpectrumByScan_ReadsBackTheDependentScan()
        {
            // Scan 4 is the dependent scan of the second loop. Its time of 60500 falls just after
            // that loop's survey at 60000.
            Assert.That(_data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, 4), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(spectrum.CentroidList.Select(p => p.Mass), Is.EqualTo(new[] { 1000500, 1501000 }));
            Assert.That(Intensities(spectrum), Is.EqualTo(new[] { 10, 7 }));
            Assert.That((spectrum.EventNo, spectrum.RetentionTime, spectrum.AnalysisMode), Is.EqualTo(((short)2, 60500, AcqModes.QtflMsMs)));
        }

        [Test]
        public void AveragedSpectrum_AveragesTheSurveyScans()
        {
            // Each m/z is averaged over scans 1, 3 and 5: (10+20+30)/3 = 20, 50 stays 50, and
            // (20+40+60)/3 = 40.
            Assert.That(_data.MS.Spectrum.GetMSAveragedSpectrum(out MassSpectrumObject spectrum, new List<uint> { 1, 3, 5 }, true, false),
                Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(spectrum.CentroidList.Select(p => p.Mass), Is.EqualTo(new[] { 2001000, 3002000, 4003000 }));
            Assert.That(Intensities(spectrum), Is.EqualTo(new[] { 20, 50, 40 }));
        }

        [Test]
        public void SpectrumList_AveragesItsRangeLessTheBackgroundTopScan()
        {
            // The cast reaches GetSpcListSpectrum and ConvertToRTimeForSpecifiedEvent, which the
            // MS facade does not offer.
            var raw = (MassRawDataObject)_data.GetLssStgObject(MassRawDataObject.FileTag);
            var list = new MassSpecListObject { RawMode = 1, SegmentNo = 1, EventNo = 1, SubMode = 1 };
            // Scans 3 to 5 include dependent scan 4, but EventNo 1 keeps only survey scans 3 and 5
            // in the average.
            list.RawSpc.StartScan = 3;
            list.RawSpc.EndScan = 5;
            // Scan 1 is subtracted as background.
            list.BackSpc.TopScan = 1;
            Assert.That(raw.GetSpcListSpectrum(out MassSpectrumObject spectrum, list, false), Is.EqualTo(IoModuleResult.S_OK));
            // scans 3 and 5 (20/50/40, 30/50/60) averaged, less scan 1 (10/50/20); m/z 300.2 (50 - 50) is left out
            Assert.That(spectrum.CentroidList.Select(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (2001000, 15), (4003000, 30) }));
        }

        [Test]
        public void ConvertToRTimeForSpecifiedEvent_GivesTheTimesOfTheEventInTheSameLoops()
        {
            var raw = (MassRawDataObject)_data.GetLssStgObject(MassRawDataObject.FileTag);
            // 30500 falls in loop 1 and 60400 in loop 2. Each is replaced by event 1's time in the
            // same loop.
            Assert.That(raw.ConvertToRTimeForSpecifiedEvent(out List<int> times, new List<int> { 30500, 60400 }, 0, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(times, Is.EqualTo(new[] { 30000, 60000 }));
        }

        [Test]
        public void ParametersXml_GivesTheScanRangeOfAnEventInU()
        {
            Assert.That(_data.MS.Parameters.GetParameters(out string xml, MassParams.Parameter), Is.EqualTo(IoModuleResult.S_OK));
            // the survey scan is stored as m/z 100-1000 in units of 1e-9 u
            XElement channel = XDocument.Parse(xml).Descendants("Event").First(e => (string)e.Attribute("no") == "1").Element("Channel");
            // The doubles are in u, so 100 and 1000 come back unscaled.
            Assert.That(((double)channel.Element("StartMz"), (double)channel.Element("EndMz")), Is.EqualTo((100.0, 1000.0)));
        }

        [Test]
        public void PrecursorList_GivesEachSurveyItsDependentScan()
        {
            Assert.That(_data.MS.Spectrum.GetPrecoursorList(new DdaPrecursorFilter(), out PrecursorResultData result), Is.EqualTo(IoModuleResult.S_OK));
            // There is one survey per loop, at each survey scan's time.
            Assert.That(result.SurveyList.Select(s => s.RtList[0]), Is.EqualTo(new[] { 30000, 60000, 90000 }));
            var dependents = result.SurveyList.SelectMany(s => s.DependentList).ToList();
            // Each survey's dependent is the scan that follows it.
            Assert.That(dependents.Select(d => d.ScanNoList[0]), Is.EqualTo(new[] { 2, 4, 6 }));
            // Distinct collapses the list to a single tuple, so all three dependents share
            // precursor m/z 300.2 (300200000000 in 1e-9 u) at intensity 50, the middle peak of
            // every survey scan.
            Assert.That(dependents.Select(d => (d.PrecursorMass, d.PrecursorIntensity, d.Charge)).Distinct(),
                Is.EqualTo(new[] { (300200000000L, 50UL, Charges.Charge1) }));
        }
    }
}
