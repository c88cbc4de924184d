/*
 * Runs the library's caller-facing jobs end to end on files written into a per-test temporary
 * directory. These are MS and LC data files loaded through IoModuleObject, a batch table carried
 * into a zipped data set, a method file rewritten by AcqMethodObject, and a fraction report added
 * to an LC data file. Each test writes and closes its compound file, loads it, and compares the
 * values read back with what it wrote. J1 and J2 change shared state (the trace source, the
 * thread's UI culture and the logged-in user) and restore it in finally blocks. The fixture is
 * marked NonParallelizable so its tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading;
using Calvetix.LabSolutions.IO.AcqMethodIO;
using Calvetix.LabSolutions.IO.Batch;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.Method;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The library's jobs as a caller runs them, from IoModuleObject (or the object a caller starts from), on files
    /// the library writes itself or the test makes: the triple-quadrupole MS data file of the example program
    /// (MsDataFile) and the LC data file of LSSDataProcJobTests.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class LibraryJobTests
    {
        /// <summary>
        /// Per-test directory; TearDown deletes it recursively along with every file the test wrote
        /// into it.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "libjob_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        /// <summary>
        /// Writes the example MS data file, adds the empty "Mass Data Processing" storage and loads
        /// the file. It returns item 0 of the collection, so a module should get only one call.
        /// </summary>
        private DataObject LoadMsData(IoModuleObject module)
        {
            string path = Path.Combine(_dir, "ms.lcd");
            MsDataFile.Write(path);
            // the (empty) MS processing storage every acquired data file carries
            CompoundFile.OpenStorage(out IStorage root, path, false);
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            // Commit comes before close so the new storage reaches the file that LoadData then
            // opens by path.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
            return module.DataCollection.GetAt(0);
        }

        /// <summary>Loads an LC data file in LSSDataProcJobTests' layout into the module.</summary>
        private DataObject LoadLcData(IoModuleObject module, string name, int delayA = 0)
        {
            string path = LSSDataProcJobTests.WriteLcData(Path.Combine(_dir, name), LSSDataProcJobTests.Counts(), delayA);
            Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
            // The last item is returned rather than item 0, so this also works on a module that
            // already holds other data.
            return module.DataCollection.GetAt(module.DataCollection.Count - 1);
        }

        [Test]
        public void J1_Module_TakesItsCultureAndTracesThroughTheConfiguredSource()
        {
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            try
            {
                // The trace source is shared by the whole process, so the finally block removes
                // this listener again and later tests do not write into this log.
                IoModuleLoggerHandler.ConfigureTraceSource(listener, SourceLevels.Verbose);
                var module = new IoModuleObject();
                // Setting ModuleCulture also switches the calling thread's UI culture, which the
                // next assert checks and the finally block restores.
                module.ModuleCulture = Cultures.JP;
                Assert.That(Thread.CurrentThread.CurrentUICulture.Name, Is.EqualTo("ja-JP"));
                Assert.That(module.ModuleCulture, Is.EqualTo(Cultures.JP));

                // The file does not exist, so LoadData returns E_FAIL, yet the verbose trace still
                // records the call with its full path.
                Assert.That(module.IO.LoadData(Path.Combine(_dir, "none.lcd")), Is.EqualTo(IoModuleResult.E_FAIL));
                // TextWriterTraceListener can buffer its output, so it is flushed before the
                // StringWriter is read.
                listener.Flush();
                Assert.That(log.ToString(), Does.Contain("IoModuleObject.IO.LoadData(" + Path.Combine(_dir, "none.lcd") + ")"));

                // From here only error-level lines pass: the second load's call line is dropped
                // while its failure message is kept.
                IoModuleLoggerHandler.SetTraceLevel(SourceLevels.Error);
                // Clearing the buffer keeps the first load's lines out of the checks below.
                log.GetStringBuilder().Clear();
                module.IO.LoadData(Path.Combine(_dir, "other.lcd"));
                listener.Flush();
                Assert.That(log.ToString(), Does.Not.Contain("other.lcd)"), "verbose lines are left out at level Error");
                Assert.That(log.ToString(), Does.Contain("Failed to load some data."));
            }
            finally
            {
                IoModuleLoggerHandler.RemoveListener(listener);
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Test]
        public void J2_Login_NamesTheUserInTheAuditTrailOfWhatIsSaved()
        {
            // an LC data file with a file property and an audit trail (as IoModuleObjectTests writes it)
            string path = Path.Combine(_dir, "a.lcd");
            // A bare LC data file: the instrument storage, an empty File Property stream, and an
            // empty Audit Trail Property stream inside the Audit Trail storage.
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CreateSubStorage(CompoundFile.CreateSubStorage(root, "GUMM_Information"), "CalvetixLC.1");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "File Property"), new byte[0]);
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(CompoundFile.CreateSubStorage(root, "Audit Trail"), "Audit Trail Property"), new byte[0]);
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            // The logged-in user lives in a shared UserObject instance. Its name is kept so the
            // finally block can log back in as that user.
            string previous = UserObject.GetInstance().UserName;
            var module = new IoModuleObject();
            try
            {
                // The user logged in here is the name the test later expects to find in the saved
                // audit trail.
                Assert.That(module.IO.Login("Analyst A", 1), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
                DataObject data = module.DataCollection.GetAt(0);
                // Audit trail logging is switched on for this data object before the change, so
                // the save below is expected to write an entry.
                data.IO.IsAuditTrailLog = true;
                var sampleInfo = data.SampleInfoFile;
                // SampleInfoFile is read, changed and assigned back through the property; the new
                // method path is the change that gets saved.
                sampleInfo.MethodFile = Path.Combine(_dir, "m.lcm");
                data.SampleInfoFile = sampleInfo;
                Assert.That(module.IO.SaveData("method set"), Is.EqualTo(IoModuleResult.S_OK));
                // Disposing releases the loaded file before a second module reloads it to read
                // back what was saved.
                module.Dispose();

                var again = new IoModuleObject();
                Assert.That(again.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(again.DataCollection.GetAt(0).IO.GetAuditTrailLog(out string log), Is.EqualTo(IoModuleResult.S_OK));
                // The saved entry carries the user name as an XML element.
                Assert.That(log, Does.Contain("<UserName>Analyst A</UserName>"));
                again.Dispose();
            }
            finally
            {
                // Logs back in as the previous user so later tests see the shared user as it was.
                module.IO.Login(previous, 0);
            }
        }

        [Test]
        public void J4_ZippedDataSet_LoadsTheDataFilesItHoldsInBatchOrder()
        {
            // the batch the data were acquired by, written by the library: b.lcd, then a.lcd
            string batchPath = MethodBatchProcFileTests.NewBatchFile(Path.Combine(_dir, "batch.lcb"));
            var batch = new BatchObject();
            Assert.That(batch.IO.LoadBatch(batchPath, false), Is.EqualTo(IoModuleResult.S_OK));
            batch.IO.GetBatchSetting(out BatchSettingObject setting);
            // BatchCount matches the two rows of the table set next.
            setting.BatchCount = 2;
            batch.IO.SetBatchSetting(setting);
            // The rows list b.lcd before a.lcd, the reverse of the order in which the files are
            // written and zipped. The load order asserted below can therefore only come from this
            // table.
            batch.IO.SetBatchTable(new List<BatchTableLineObject> { new BatchTableLineObject { DataFileName = "b.lcd" }, new BatchTableLineObject { DataFileName = "a.lcd" } });
            Assert.That(batch.IO.SaveBatch(), Is.EqualTo(IoModuleResult.S_OK));
            batch.IO.Close();

            // two MS data files carrying that batch table as acquired, zipped into an .lrdz by the library's zip storage
            string lrdz = Path.Combine(_dir, "set.lrdz");
            // The batch file stays open until both data files have copied its LSS Batch Table
            // storage.
            CompoundFile.OpenStorage(out IStorage batchRoot, batchPath, true);
            // ZipArchiveMode.Update creates the .lrdz when it does not exist yet.
            using (ZipArchive zip = ZipFile.Open(lrdz, ZipArchiveMode.Update))
            {
                var zipRoot = new ZipStorage(zip);
                foreach (string name in new[] { "a.lcd", "b.lcd" })
                {
                    string path = Path.Combine(_dir, name);
                    MsDataFile.Write(path);
                    CompoundFile.OpenStorage(out IStorage root, path, false);
                    CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
                    // Each data file gets a copy of the batch's LSS Batch Table as "LSS Batch
                    // Table Original", the table the load order is expected to follow.
                    CompoundFile.CopyTo(CompoundFile.OpenChildStorage(batchRoot, "LSS Batch Table"), CompoundFile.CreateSubStorage(root, "LSS Batch Table Original"));
                    // Committed before the copy, so the zip entry receives the storages just
                    // added.
                    CompoundFile.CommitStorage(root);
                    // Each data file becomes a storage entry of the zip under its own name, and
                    // the whole root is then copied into it.
                    zipRoot.CreateStorage(name, 0, 0, 0, out IStorage entry);
                    Assert.That(CompoundFile.CopyTo(root, entry), Is.EqualTo(IoModuleResult.S_OK));
                    CompoundFile.CloseStorage(root);
                }
            }
            // The batch root is closed only after the zip archive has been disposed.
            CompoundFile.CloseStorage(batchRoot);

            var module = new IoModuleObject();
            Assert.That(module.IO.AddAllDataObjectsInLrdzFile(lrdz), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(module.DataCollection.Count, Is.EqualTo(2));
            // Files load in batch-table order, b.lcd then a.lcd, although a.lcd was zipped first.
            Assert.That(Enumerable.Range(0, 2).Select(i => Path.GetFileName(module.DataCollection.GetAt(i).FileName)), Is.EqualTo(new[] { "b.lcd", "a.lcd" }));
            DataObject data = module.DataCollection.GetAt(1);
            // LrdzFilename keeps the path of the archive the data object was read from.
            Assert.That(data.LrdzFilename, Is.EqualTo(lrdz));
            Assert.That(data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, 3), Is.EqualTo(IoModuleResult.S_OK));
            // Scan 3 is read from inside the archive, with masses in 1/10000 u, so 1000000 is m/z
            // 100.
            Assert.That(spectrum.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (1000000, 30), (1010000, 5), (1020000, 60) }));
            module.Dispose();
        }

        [Test]
        public void J5_MsRawData_TicAndSpectraOfTheEventsThroughDataObjectMs()
        {
            var module = new IoModuleObject();
            DataObject data = LoadMsData(module);

            Assert.That(data.MS.Chromatogram.GetTICChromatogram(out MassChromatogramObject tic, 1, 2), Is.EqualTo(IoModuleResult.S_OK));
            // The TIC for the arguments 1 and 2 holds two points, at 30500 and 31500 ms.
            Assert.That(tic.RetTimeList, Is.EqualTo(new[] { 30500, 31500 }));
            Assert.That(tic.ChromIntList, Is.EqualTo(new[] { 60, 120 }));

            // scan 5: neutral loss scan (event 3) of segment 2; its loss is Q1 start less Q3 start (100 u)
            Assert.That(data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, 5), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((spectrum.SegmentNo, spectrum.EventNo, spectrum.AnalysisMode), Is.EqualTo(((short)2, (short)3, AcqModes.NeutralLosScan)));
            Assert.That(spectrum.CentroidList.ConvertAll(p => (p.Mass, p.Intensity)), Is.EqualTo(new[] { (1000000, 50), (1010000, 5), (1020000, 100) }));
            // The neutral loss of 100 u is reported as 1000000, in the same 1/10000 u as the
            // centroid masses.
            Assert.That(spectrum.AcqModeMz, Is.EqualTo(1000000));
            module.Dispose();
        }

        [Test]
        public void J6_LcRawData_DetectorChromatogramThroughDataObject()
        {
            var module = new IoModuleObject();
            // A 1000 ms delay on detector A shifts the chromatogram's start time but not its
            // values.
            DataObject data = LoadLcData(module, "a.lcd", delayA: 1000);

            Assert.That(data.LSSData.LSSChromatogram.GetLSSChromatogramByChannelNumber(out LSSChromatogramObject chrom, 1), Is.EqualTo(IoModuleResult.S_OK));
            int[] counts = LSSDataProcJobTests.Counts();
            // The counts come back unchanged, only widened to double.
            Assert.That(chrom.ChromList, Is.EqualTo(counts.Select(c => (double)c)));
            Assert.That((chrom.StartRT, chrom.Unit), Is.EqualTo((1000, "uV")), "times carry the detector's 1 s delay");
            module.Dispose();
        }

        [Test]
        public void J7_AcquisitionParameters_OfTheDataFileThroughDataObjectMs()
        {
            var module = new IoModuleObject();
            DataObject data = LoadMsData(module);

            // Events come back ordered by segment and then event number, each with its own mode
            // and polarity; only event 2 is negative.
            Assert.That(data.MS.Parameters.GetEventInfo(out List<MassEventInfo> events), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(events.Select(e => (e.Segment, e.Event, e.AnalysisMode, e.Polarity)), Is.EqualTo(new[]
            {
                ((short)1, (short)1, AcqModes.Q3Scan, Polarities.Positive),
                ((short)1, (short)2, AcqModes.PrecursorIonScan, Polarities.Negative),
                ((short)2, (short)3, AcqModes.NeutralLosScan, Polarities.Positive),
            }));
            // For the argument 2 the analysis window runs from 60000 to 120000 ms.
            Assert.That(data.MS.Parameters.GetAnalysisTime(out int start, out int end, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((start, end), Is.EqualTo((60000, 120000)));
            module.Dispose();
        }

        [Test]
        public void J14_PeakTable_OfTheIntegratedDetectorChannel()
        {
            var module = new IoModuleObject();
            DataObject data = LoadLcData(module, "a.lcd");
            // The peak-picking parameters are set on the detector channel of the processing object
            // before PeakPick, so the pick runs with them.
            data.Quantitative.LSS.GetDataProcObject().GetDetectorChannel().HakeiParam = new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 };
            Assert.That(data.Quantitative.LSS.PeakPick(), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(data.LSSData.LSSPeakData.GetLSSPeakData(out List<LSSPeakData> peaks, out List<PDAPeakTableData> pda, 1, (short)DetectorNumber.DetA),
                Is.EqualTo(IoModuleResult.S_OK));
            // Channel 1, detector A yields two peaks, at 120000 and 300000 ms, and no PDA peak
            // table.
            Assert.That(peaks.Select(p => p.rt), Is.EqualTo(new[] { 120000, 300000 }));
            Assert.That(pda, Is.Null);
            // Asking for detector B of the same channel returns E_INVALIDARG.
            Assert.That(data.LSSData.LSSPeakData.GetLSSPeakData(out peaks, out pda, 1, (short)DetectorNumber.DetB), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            module.Dispose();
        }

        [Test]
        public void J20_AcquisitionMethod_UpdateWritesTheGivenEventTable()
        {
            // an LCMS-8050 method file: its instrument name, and the acquisition parameters (the stream of
            // MassParametersTests) as the instrument's method stream holds them (length, version, hex text)
            string path = Path.Combine(_dir, "acq.lcm");
            byte[] parameters = MassParametersTests.MakeStream();
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            IStorage gumm = CompoundFile.CreateSubStorage(root, "GUMM_Information");
            // SystemInformation is UTF-16 (Encoding.Unicode) XML naming the LCMS-8050 under the
            // LCMS-QP system.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(CompoundFile.CreateSubStorage(gumm, "GUMMSubStg"), "SystemInformation"),
                Encoding.Unicode.GetBytes("<SystemInformation><SGLI Name=\"LCMS-QP\"><U>LCMS-8050</U></SGLI></SystemInformation>"));
            // The parameter bytes go into the Mass parameter's Val element as their length, a tab,
            // version 1, a tab and then their hex text.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(CompoundFile.CreateSubStorage(gumm, "CalvetixLCMS3030.1"), "GUM.METHOD"),
                Encoding.Unicode.GetBytes("<GUM><P ID=\"Mass\"><Val>" + parameters.Length + "\t1\t" + Tool.BytesToHexString(parameters, true) + "</Val></P></GUM>"));
            // Empty processing and audit trail storages complete the file.
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Audit Trail"));
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            // the event table becomes the rows given: event 2 (MRM, from the method's event 2) with 195.1 > 69.0 at -35 V
            var row = new[] { "2", "caffeine", "0", "60000", ((ushort)AcqModes.MRM).ToString(), "1", "0", "0", "195.1", "69.0", "0.3", "100", "1", "-35" };
            // UpdateMethod rewrites the file on disk, so a separate MethodObject loads it again to
            // check the result.
            Assert.That(new AcqMethodObject().UpdateMethod(path, new List<string[]> { row }), Is.EqualTo(IoModuleResult.S_OK));

            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.Parameters.GetEventInfo(out List<MassEventInfo> events), Is.EqualTo(IoModuleResult.S_OK));
            // The event table holds just the one given row, as event 2.
            Assert.That(events.Select(e => (e.Event, e.AnalysisMode, e.Polarity, e.StartRt, e.EndRt, e.StartMzRaw, e.EndMzRaw, e.CE)), Is.EqualTo(new[]
            {
                ((short)2, AcqModes.MRM, Polarities.Negative, 0, 60000, 1951000, 690000, -35.0),
            }));
            method.IO.Close();
        }

        [Test]
        public void J22_FractionReport_GivesTheCollectedFractionsAndTheDelay()
        {
            var module = new IoModuleObject();
            // The data file is written directly here, not through LoadLcData, because the fraction
            // report must be added before the file is loaded.
            string path = LSSDataProcJobTests.WriteLcData(Path.Combine(_dir, "frac.lcd"), LSSDataProcJobTests.Counts());
            // "Fraction Collection Data/Fraction Report", first layout (version 0): delay, count, version, then one
            // record per fraction (vial, collection vial, trap flag, spare, start and end time in ms)
            var report = new MemoryStream();
            using (var w = new BinaryWriter(report))
            {
                // The header is 8 bytes: the 1500 ms delay (int), the fraction count 3 (ushort)
                // and layout version 0 (short).
                w.Write(1500); w.Write((ushort)3); w.Write((short)0);
                for (int i = 0; i < 3; i++)
                {
                    // Each record is 16 bytes: four 2-byte fields followed by two int times.
                    // Fraction i = 0 gives vial 11, collection vial 1 and 60000 to 80000 ms.
                    w.Write((ushort)(11 + i)); w.Write((short)(i + 1)); w.Write((short)0); w.Write((short)0);
                    w.Write(60000 * (i + 1)); w.Write(60000 * (i + 1) + 20000);
                }
            }
            CompoundFile.OpenStorage(out IStorage root, path, false);
            // report.ToArray() runs after disposing the writer has closed the MemoryStream;
            // ToArray still returns the written bytes of a closed MemoryStream.
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(CompoundFile.CreateSubStorage(root, "Fraction Collection Data"), "Fraction Report"), report.ToArray());
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            Assert.That(module.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
            var fractions = module.DataCollection.GetAt(0).LSSData.LSSFractionReport;

            Assert.That(fractions.GetFractionData(out List<FractionData> list), Is.EqualTo(IoModuleResult.S_OK));
            // Fractions come back in record order with vial, collection vial and times as written;
            // the trap and spare fields are not checked.
            Assert.That(list.Select(f => (f.Vial, f.AcqFrc, f.StartTime, f.EndTime)), Is.EqualTo(new[]
            {
                ((ushort)11, (short)1, 60000, 80000), ((ushort)12, (short)2, 120000, 140000), ((ushort)13, (short)3, 180000, 200000),
            }));
            Assert.That(fractions.GetFractionDelayTime(out FractionDelayTime delay), Is.EqualTo(IoModuleResult.S_OK));
            // The delay comes from the report header, not from any record.
            Assert.That(delay.DelayTime, Is.EqualTo(1500));
            module.Dispose();
        }
    }
}
