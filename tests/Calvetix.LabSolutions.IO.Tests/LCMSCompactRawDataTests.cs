using System;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.SYLEDOR.RawDataRepository;
using LabSolutionsIOExample;
using NUnit.Framework;
using OpenMcdf;
using static Calvetix.SYLEDOR.RawDataRepository.Tests.SyntheticRun;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// LC-MS compact data: the SYLEDOR repository's synthetic run (its tests' writer) in the storage
    /// "CalvetixLCMS-CoMS.1" of a data file whose instrument information names a CoMS unit.
    /// </summary>
    [TestFixture]
    public class LCMSCompactRawDataTests
    {
        [Test]
        public void RepositoryRun_ReadsBackThroughDataObjectMs()
        {
            string path = Path.Combine(Path.GetTempPath(), "coms-" + Guid.NewGuid().ToString("N") + ".lcd");
            // The compound file is committed and closed before OpenMcdf opens the same file.
            CompoundFile.CreateStorage(out IStorage root, path);
            MsDataFile.WriteSystemInformation(root, "SystemInformation", name: "CoMS");
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            using (var file = RootStorage.Open(path, FileMode.Open))
            {
                // The using block ends before the module loads the file.
                Write(new FileRepository(CreateStreams(file.CreateStorage("CalvetixLCMS-CoMS.1")), isReadMode: false));
            }

            var module = new IoModuleObject();
            try
            {
                Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
                DataObject data = module.DataCollection.GetAt(0);
                // Loop numbers run from 1 to Loops.
                uint[] loops = Enumerable.Range(1, Loops).Select(l => (uint)l).ToArray();

                // unsmoothed, to compare with the stored values: the event's TIC (start mass 0), then m/z 100 of the
                // scan event, widened by the repository to its extraction window
                var ticOfEvent1 = new MzTransition { Segment = 1, Event = 1 };
                Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject tic, ticOfEvent1), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(tic.RetTimeList, Is.EqualTo(loops.Select(l => (int)RetentionTime(l, 1))));
                Assert.That(tic.ChromIntList, Is.EqualTo(loops.Select(l => (int)Tic(l, 1))));
                // 1000000 in 1/10000 u is m/z 100.
                var mz100 = new MzTransition { Segment = 1, Event = 1, StartMass = 1000000 };
                Assert.That(data.MS.Chromatogram.GetChromatogrambyEventWithoutSmoothing(out MassChromatogramObject mc, mz100), Is.EqualTo(IoModuleResult.S_OK));
                // 100 × loop number, the value the synthetic run stores at m/z 100.
                Assert.That(mc.ChromIntList, Is.EqualTo(loops.Select(l => 100 * (int)l)));

                Assert.That(data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, ScanNo(3, 1)), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(spectrum.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (1000000, 300), (2000000, 1000), (3000000, 10) }));
                Assert.That((spectrum.EventNo, spectrum.RetentionTime), Is.EqualTo(((short)1, (int)RetentionTime(3, 1))));
            }
            finally
            {
                // The module is disposed before the delete, so the data it loaded no longer refers
                // to the file.
                module.Dispose();
                File.Delete(path);
            }
        }
    }
}
