/*
 * Checks the GC/MS side of the IO library end to end, using data and method files built on disk in
 * the temp folder. Each test writes a compound file, either by hand through CompoundFile or
 * through LabSolutionsGcmsDataFile.Write. It then opens the file through DataObject,
 * IoModuleObject or MethodObject and asserts on what comes back. In a finally block it closes or
 * disposes what it opened and deletes the file. The acquisition tests pass
 * LabSolutionsGcmsRawDataTests.WriteRawData so that loading finds a readable "GCMS Raw Data"
 * storage. The method tests save, reopen and compare, so only what was actually written reaches
 * the second read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.GCMS;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.MassRawData;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// LabSolutions GC/MS raw data is read through IoModuleGCMSRawDataRepository.dll, loaded from beside this library at
    /// run time (its stand-in, stubs/IoModuleGCMSRawDataRepository.Run; its reads are in LabSolutionsGcmsRawDataTests).
    /// </summary>
    [TestFixture]
    public class LabSolutionsGcmsTests
    {
        /// <summary>
        /// A status stream too short to hold a layout must not make opening fail; the segment count
        /// just comes out as 0.
        /// </summary>
        [Test]
        public void OpeningRawData_WithATruncatedStatusGivesNoSegments()
        {
            // a data file whose instrument information names a single-quadrupole GC/MS, with a status stream too short to read
            string path = Path.Combine(Path.GetTempPath(), "lsgcms-" + Guid.NewGuid().ToString("N") + ".qgd");
            // The file is assembled by hand so that it holds only the instrument information and a
            // status stream, and the test expects the single-quadrupole mass type to be resolved
            // from the SystemInformation XML alone.
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage gumm = CompoundFile.CreateSubStorage(root, "GUMM_Information");
            IStorage sub = CompoundFile.CreateSubStorage(gumm, "GUMMSubStg");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(sub, "SystemInformation"),
                Encoding.Unicode.GetBytes("<GUMM><SGLI Name=\"GCMS\"><U>GCMS-QP</U></SGLI></GUMM>"));
            IStorage raw = CompoundFile.CreateSubStorage(root, "GCMS Raw Data");
            // Sixteen zero bytes fall far short of the status WriteRawData writes, whose reserved
            // block alone is 96 bytes.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, "Status"), new byte[16]);
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            var data = new DataObject();
            try
            {
                Assert.That(data.OpenRootStorage(path, true), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(data.GetMassTypeForPublic(), Is.EqualTo(MassType.LabSolGCMSSQ));
                Assert.That(((MassRawDataObject)data.GetLssStgObject(MassRawDataObject.FileTag)).GetSegmentMax(), Is.EqualTo(0));
            }
            finally
            {
                // The root storage is closed before the file is deleted, so the file is no longer
                // held open.
                data.CloseRootStorage();
                File.Delete(path);
            }
        }

        /// <summary>
        /// Reads the parameters of LabSolutionsGcmsDataFile.Parameters back as a flat event list
        /// and as per-segment times and mass ranges.
        /// </summary>
        [Test]
        public void AcquisitionParameters_GiveTheSegmentsEventsAndMassRangesThroughDataObjectMs()
        {
            // segment 1 (0-1 min): scan of m/z 50-500; segment 2 (1-2 min): SIM of m/z 69, 131 and 219
            string path = Path.Combine(Path.GetTempPath(), "lsgcms-" + Guid.NewGuid().ToString("N") + ".qgd");
            LabSolutionsGcmsDataFile.Write(path, LabSolutionsGcmsDataFile.Parameters(), LabSolutionsGcmsRawDataTests.WriteRawData);
            var module = new IoModuleObject();
            try
            {
                Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
                MassParametersObject parameters = module.DataCollection.GetAt(0).MS.Parameters;

                Assert.That(parameters.GetEventInfo(out List<MassEventInfo> events), Is.EqualTo(IoModuleResult.S_OK));
                // The scan event gives one entry with channel 0 and its m/z window, while each SIM
                // mass gives its own entry, with channels numbered from 1 and EndMz 0. Masses come
                // out in 1/10000 u, 500 times the stored 1/20 u: m/z 50 is stored as 1000 and read
                // as 500000, and m/z 69 is stored as 1380 and read as 690000.
                Assert.That(events.Select(e => (e.Segment, e.Event, e.StartRt, e.EndRt, e.Channel, e.AnalysisMode, e.StartMz, e.EndMz)), Is.EqualTo(new[]
                {
                    ((short)1, (short)1, 0, 60000, (short)0, AcqModes.Scan, 500000, 5000000),
                    ((short)2, (short)1, 60000, 120000, (short)1, AcqModes.SIM, 690000, 0),
                    ((short)2, (short)1, 60000, 120000, (short)2, AcqModes.SIM, 1310000, 0),
                    ((short)2, (short)1, 60000, 120000, (short)3, AcqModes.SIM, 2190000, 0),
                }));
                // Segment 2's StartTime and EndTime come back unchanged, in milliseconds.
                Assert.That(parameters.GetAnalysisTime(out int start, out int end, 2), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That((start, end), Is.EqualTo((60000, 120000)));
                int low = 0, high = 0;
                // Unlike GetEventInfo, the raw range of segment 2, event 1 stays in the stored
                // unit: the lowest and highest SIM masses, 1380 and 4380.
                Assert.That(parameters.GetMassRawRange(ref low, ref high, 2, 1), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That((low, high), Is.EqualTo((69 * 20, 219 * 20)), "the SIM masses, in 1/20 u as stored");
            }
            finally
            {
                // The module is disposed before File.Delete so that it no longer holds the data
                // file.
                module.Dispose();
                File.Delete(path);
            }
        }

        /// <summary>
        /// Only the analysis mode is switched, so the three SIM channels keep their masses and gain
        /// collision energies.
        /// </summary>
        [Test]
        public void EventInfo_OfAnMrmEvent_GivesEachChannelItsOwnCollisionEnergy()
        {
            // segment 2 made an MRM event: its three channels at 10, 20 and 30 V (stored times 100)
            GCMSParameters mrm = LabSolutionsGcmsDataFile.Parameters();
            mrm.SegmentPrm[1].EscanPrm[0].AnalMode = (int)AcqModes.MRM;
            for (int ch = 0; ch < 3; ch++)
            {
                // Stored values 1000, 2000 and 3000 are read back divided by 100; for example,
                // 2000 becomes 20.0 V.
                mrm.SegmentPrm[1].EscanPrm[0].SimChPrm[ch].CollisionEnergy = 1000 * (ch + 1);
            }
            string path = Path.Combine(Path.GetTempPath(), "lsgcms-" + Guid.NewGuid().ToString("N") + ".qgd");
            LabSolutionsGcmsDataFile.Write(path, mrm, LabSolutionsGcmsRawDataTests.WriteRawData);
            var module = new IoModuleObject();
            try
            {
                Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(module.DataCollection.GetAt(0).MS.Parameters.GetEventInfo(out List<MassEventInfo> events), Is.EqualTo(IoModuleResult.S_OK));
                // Only segment 2 is checked, because segment 1's scan event carries no channels
                // with energies.
                Assert.That(events.Where(e => e.Segment == 2).Select(e => (e.Channel, e.CE)),
                    Is.EqualTo(new[] { ((short)1, 10.0), ((short)2, 20.0), ((short)3, 30.0) }));
            }
            finally
            {
                module.Dispose();
                File.Delete(path);
            }
        }

        /// <summary>
        /// A standard spectrum set through the MS interface of one MethodObject must be read back
        /// by a second MethodObject after SaveMethod.
        /// </summary>
        [Test]
        public void StandardSpectrum_SavedIntoAGcmsMethod_ReadsBackAsSet()
        {
            // a method of the single-quadrupole GC/MS with one compound
            string path = Path.Combine(Path.GetTempPath(), "lsgcms-" + Guid.NewGuid().ToString("N") + ".qgm");
            // A minimal method file: instrument information naming GCMS-QP plus empty "Mass Data
            // Processing" and "Audit Trail" storages, which is enough for LoadMethod to return
            // S_OK.
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            LabSolutionsIOExample.MsDataFile.WriteSystemInformation(root, "SI", "GCMS", "GCMS-QP");
            CompoundFile.CreateSubStorage(root, "Mass Data Processing");
            CompoundFile.CreateSubStorage(root, "Audit Trail");
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            var method = new MethodObject();
            var loaded = new MethodObject();
            try
            {
                Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { new MassCompoundTable { IdNo = 1, Name = "C1", Rt = 30000, EventNo = 1, GroupNo = 1, KeyId = 1 } }, -1),
                    Is.EqualTo(IoModuleResult.S_OK));
                var spectrum = new MassStandardSpectrum();
                spectrum.MzList.Add(new MassStandardSpectrumMz { Mass = 690000, Intensity = 1000 });
                spectrum.MzList.Add(new MassStandardSpectrumMz { Mass = 1310000, Intensity = 500 });
                // The masses are in 1/10000 u, so 690000 is m/z 69 and 1310000 is m/z 131.
                Assert.That(method.MS.SetStandardSpectrum(spectrum, 1), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
                // The first object is closed before the second loads the same path, so the read
                // sees the saved file.
                method.IO.Close();

                Assert.That(loaded.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(loaded.MS.GetStandardSpectrum(out MassStandardSpectrum back, 1), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(back.MzList.Select(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (690000, 1000), (1310000, 500) }));
            }
            finally
            {
                loaded.IO.Close();
                File.Delete(path);
            }
        }

        /// <summary>
        /// Drives GcmsStandardSpectrumIO directly, bypassing the MS interface, to cover the older
        /// fixed-block spectrum layout.
        /// </summary>
        [Test]
        public void FixedBlockStandardSpectrum_WithPeaksAt511And767_ReadsBackAtThoseMasses()
        {
            // the older GC-MS layout, written into a method's processing storage: each zero word ahead of a
            // peak adds 255 to the masses read after it
            string path = Path.Combine(Path.GetTempPath(), "lsgcms-" + Guid.NewGuid().ToString("N") + ".qgm");
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            LabSolutionsIOExample.MsDataFile.WriteSystemInformation(root, "SI", "GCMS", "GCMS-QP");
            CompoundFile.CreateSubStorage(root, "Mass Data Processing");
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            var method = new MethodObject();
            try
            {
                Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
                // The processing storage object is fetched by its full type name and is where
                // GcmsStandardSpectrumIO saves to and loads from.
                var proc = (MassDataProcObject)method.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                var spectrum = new MassStandardSpectrum();
                // m/z 511 equals 2 × 255 + 1 and m/z 767 equals 3 × 255 + 2, so both lie past the
                // 255 offsets that the layout's zero words add.
                foreach (int mass in new[] { 69, 511, 767 })
                {
                    spectrum.MzList.Add(new MassStandardSpectrumMz { Mass = mass * 10000, Intensity = 1000 });
                }
                var compound = new MassCompoundTable();
                compound.SetStandardSpectrumData(spectrum);
                // The compound is placed in a GC/MS compound table at number 1, and Load later
                // fills that same table by reference.
                var table = new CompoundTableObject(MassType.GCMS);
                Assert.That(table.SetCompTblLocal(1, compound), Is.EqualTo(IoModuleResult.S_OK));
                var io = new GcmsStandardSpectrumIO();
                Assert.That(io.Save(proc, table), Is.EqualTo(IoModuleResult.S_OK));

                // Reading back into the same table replaces compound 1 with what was read; its
                // masses return in 1/10000 u, so m/z 511 comes back as 5110000.
                Assert.That(io.Load(proc, ref table), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(table.GetCompTblLocal(1, out MassCompoundTable back), Is.True);
                Assert.That(back.GetStandardSpectrumDataRef().MzList.Select(p => p.Mass), Is.EqualTo(new[] { 690000, 5110000, 7670000 }));
            }
            finally
            {
                method.IO.Close();
                File.Delete(path);
            }
        }
    }
}
