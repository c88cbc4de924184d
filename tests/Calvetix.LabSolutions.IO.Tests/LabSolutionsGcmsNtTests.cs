/*
 * Builds GC-MS compound files on disk from a synthetic run and checks what the library reads back
 * from them. Load writes the system information and adds the instrument storage. It fills a
 * StreamSet with a write stream for each listed name and passes it to SyntheticRun.Write. It then
 * adds the empty processing storage, commits and closes the file, and only after that hands the
 * path to IoModuleObject.IO.LoadData. Each test gets its own temporary directory from SetUp, and
 * TearDown deletes it recursively with the file inside.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.MIVILIA;
using Calvetix.MIVILIA.DataRepository;
using Calvetix.MIVILIA.DataRepository.Tests;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// GC-MS NT data (instrument "MIVILIA-QP"): a data file whose instrument storage "GUMM_Information/CalvetixGCMS.1"
    /// holds a run the MIVILIA repository's writer made (SyntheticRun: scan event 1 and SIM event 2, loop k at
    /// 500k ms), read through DataObject.MS.
    /// </summary>
    [TestFixture]
    public class LabSolutionsGcmsNtTests
    {
        /// <summary>
        /// Per-test temporary directory, made unique by a Guid so runs never share a file.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "gcmsnt_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        /// <summary>
        /// The loops argument sets how many loops are written, and scanCentroid gives the scan
        /// event's centroids for a loop number. The method returns item 0 of the module's
        /// collection, so call it once per module.
        /// </summary>
        private DataObject Load(IoModuleObject module, int loops, Func<uint, CentroidSpectrum> scanCentroid)
        {
            string path = Path.Combine(_dir, "ms.qgd");
            CompoundFile.CreateStorage(out IStorage root, path);
            MsDataFile.WriteSystemInformation(root, "SI", "GCMS", "MIVILIA-QP");
            IStorage instrument = CompoundFile.CreateSubStorage(root, "CalvetixGCMS.1");
            var streams = new StreamSet();
            // A stream is opened under every name StreamSet lists, so the set holds a write stream
            // for each name before the run is written.
            foreach (string name in StreamSet.GetStreamNameList())
            {
                streams.AddStream(CompoundFile.OpenWriteStream(instrument, name), name);
            }
            SyntheticRun.Write(streams, loops, scanCentroid);
            // the (empty) MS processing storage every acquired data file carries
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            // The root is committed and closed before LoadData, which opens the file again by its
            // path.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
            return module.DataCollection.GetAt(0);
        }

        [Test]
        public void RawData_TicMassChromatogramAndSpectrumReadBackThroughDataObjectMs()
        {
            var module = new IoModuleObject();
            DataObject data = Load(module, SyntheticRun.Loops, SyntheticRun.ScanCentroid);
            var loops = Enumerable.Range(1, SyntheticRun.Loops).ToList();

            // (as stored: without the smoothing of the processing parameters)
            Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject tic, new MzTransition { Segment = 1, Event = 1 }),
                Is.EqualTo(IoModuleResult.S_OK));
            // Loop k lies at 500k ms, so the times run 500, 1000, 1500 and on up to 500 times the
            // loop count.
            Assert.That(tic.RetTimeList, Is.EqualTo(loops.Select(k => 500 * k)));
            // Each TIC point sums the three scan peaks of loop k: m/z 50 at 100k, m/z 69 at 1000 +
            // 10k and m/z 100 at 500. For loop 2 that gives 200 + 1020 + 500 = 1720.
            Assert.That(tic.ChromIntList, Is.EqualTo(loops.Select(k => 100 * k + 1000 + 10 * k + 500)));

            // m/z 69 of the scan event, saturated in loop 4
            var mz69 = new MzTransition { Segment = 1, Event = 1, StartMass = 690000 };
            Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject mc, mz69), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(mc.ChromIntList, Is.EqualTo(loops.Select(k => 1000 + 10 * k)));
            // Only loop 4 carries the saturation flag, so the list is 1 at index 3 and 0
            // everywhere else.
            Assert.That(mc.SaturateList, Is.EqualTo(loops.Select(k => k == 4 ? 1 : 0)));

            // scan 3: the scan event of loop 2
            Assert.That(data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, 3), Is.EqualTo(IoModuleResult.S_OK));
            // Scans number both events in turn: scan 1 is the scan event of loop 1 and scan 2 its
            // SIM event. Scan 3 is therefore event 1 of loop 2, at 500 x 2 = 1000 ms.
            Assert.That((spectrum.EventNo, spectrum.RetentionTime), Is.EqualTo(((short)1, 1000)));
            // Masses are in 1/10000 u, so 500000 is m/z 50. The intensities are those of loop 2:
            // 100 x 2, 1000 + 10 x 2 and 500.
            Assert.That(spectrum.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (500000, 200), (690000, 1020), (1000000, 500) }));
            module.Dispose();
        }

        [Test]
        public void Deconvolute_ReturnsTheComponentsOfTheMadePeaks()
        {
            // two compounds of 24 loops, at loops 5 (m/z 50-53) and 20 (m/z 60-63): triangles 7 scans wide
            uint[] mz10mu = { 5000, 5100, 5200, 5300, 6000, 6100, 6200, 6300 };
            // Peak i centres on loop 5 for i below 4 and on loop 20 otherwise. Its intensity is
            // 400 less 100 per loop of distance, floored at 0, times i % 4 + 1. For example, m/z
            // 52 reads 900, 1200 and 900 at loops 4, 5 and 6, and only loops 2 to 8 are nonzero.
            // The third tuple value is false for every peak.
            Func<uint, CentroidSpectrum> scan = k => SyntheticRun.Centroid(mz10mu.Select((mz, i) =>
                (mz, (uint)(Math.Max(0, 400 - 100 * Math.Abs((int)k - (i < 4 ? 5 : 20))) * (i % 4 + 1)), false)).ToArray());
            var module = new IoModuleObject();
            DataObject data = Load(module, 24, scan);

            Assert.That(data.Qualitative.MS.Deconvolute(new DeconvolutionParameters(DeconvolutionType.PeakIDEA), out List<DeconvolutedPeak> peaks),
                Is.EqualTo(IoModuleResult.S_OK));
            // The apexes at loops 5 and 20 give 500 x 5 = 2500 ms and 500 x 20 = 10000 ms.
            // Component masses come back in 1/10000 u, so the table's 5000 becomes 500000.
            Assert.That(peaks.Select(p => (p.RetentionTime, p.MzComponentList)), Is.EqualTo(new[]
            {
                (2500, new[] { 500000, 510000, 520000, 530000 }),
                (10000, new[] { 600000, 610000, 620000, 630000 }),
            }));
            module.Dispose();
        }
    }
}
