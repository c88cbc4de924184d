/*
 * Round-trips method, batch and processing files through the library inside a per-test temporary
 * folder. NewMethodFile builds the bare storages of a method file with CompoundFile. NewBatchFile
 * writes a zero-row batch through BatchObject and BatchData, and NewDataFile adds a file-property
 * stream and an audit-trail storage to an LC data file. Each test loads one of these, edits it,
 * saves it and reloads it into a new object to compare. Method tests cover compound, group and
 * quantitation tables, audit-trail versions and argument limits. Batch tests cover rows, extended
 * columns, system checks and row removal and insertion. Processing-file tests cover the stored
 * method, data set and sample information, and the refusals when no method is loaded or the
 * extension is wrong.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Xml.Linq;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Batch;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.ProcFile;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Method (.lcm), batch (.lcb) and processing (.iproc) files written and read again by the library. The library
    /// makes no method or batch from nothing: a method starts from the empty storages of a method file of a
    /// triple-quadrupole LC/MS (instrument information, processing and audit-trail storages) made with CompoundFile,
    /// a batch from an empty batch table written by the library's own batch writer (LcmsBatchData).
    /// </summary>
    [TestFixture]
    public class MethodBatchProcFileTests
    {
        /// <summary>
        /// Per-test folder under the temp path; TearDown deletes it with every file a test wrote
        /// there.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "MethodProcTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_dir, true);
        }

        private string NewMethodFile()
        {
            string path = Path.Combine(_dir, "method.lcm");
            // The root is created first and is committed and closed only after all sub-storages
            // exist.
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            // GUMM_Information/GUMMSubStg/SystemInformation holds the instrument description as
            // UTF-16 XML (Encoding.Unicode), the only instrument data in the file.
            IStorage gumm = CompoundFile.CreateSubStorage(root, "GUMM_Information");
            IStorage sub = CompoundFile.CreateSubStorage(gumm, "GUMMSubStg");
            IStream info = CompoundFile.OpenWriteStream(sub, "SystemInformation");
            CompoundFile.WriteStream(info, Encoding.Unicode.GetBytes("<GUMM><SGLI Name=\"LCMS-QP\"><U>LCMS-8050</U></SGLI></GUMM>"));
            // Each child is closed before its parent, innermost first.
            CompoundFile.CloseStream(info);
            CompoundFile.CloseStorage(sub);
            CompoundFile.CloseStorage(gumm);
            // The processing and audit-trail storages are created and closed at once and left
            // empty.
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Audit Trail"));
            // Commit comes before close; in transacted mode an uncommitted root would drop the
            // storages written above.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            return path;
        }

        private string NewBatchFile()
        {
            // The default batch is empty.lcb in the test folder, with no extended columns.
            return NewBatchFile(Path.Combine(_dir, "empty.lcb"));
        }

        /// <summary>An empty batch file at path, written through the library's own batch writer, with exColumns extended columns.</summary>
        internal static string NewBatchFile(string path, int exColumns = 0)
        {
            // OpenNewFile creates the file and its root storage, to which the audit-trail storage
            // and file-property stream are added directly.
            var batch = new BatchObject();
            Assert.That(batch.OpenNewFile(path), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(batch.RootStorage, "Audit Trail"));
            CompoundFile.CloseStream(CompoundFile.OpenWriteStream(batch.RootStorage, "File Property"));
            // The batch table is fetched by its object id and cast to BatchData, and its
            // CurrentStorage must already be open before the table is filled and saved.
            var table = (BatchData)batch.GetLssStgObject(FileObject.LCMSBATCHDATAOBJ);
            Assert.That(table.CurrentStorage, Is.Not.Null);
            // a table of no rows, with the parts a loaded table always has
            table.BatchTableLineList.Clear();
            // max_rows 0 agrees with the cleared line list.
            table.BatchSetting1.max_rows = 0;
            // Start-up, shut-down and custom parameters get fresh empty objects instead of staying
            // unset, so the writer has a value to save for each.
            table.BatchExStartUp1 = new BatchData.BatchExStartUp();
            table.BatchExShutDown1 = new BatchData.BatchExShutDown();
            table.BatchCustomParameterList = new List<BatchData.BatchCustomParameter>();
            table.SystemCheckList.Add("");
            // The column count, titles and contents grow together: exColumns 2 gives
            // max_tableexcolumn 2, titles "Column" and "Column", and two empty contents.
            table.BatchSetting1.max_tableexcolumn = (short)exColumns;
            table.ExColumnTitleList.AddRange(Enumerable.Repeat("Column", exColumns));
            table.ExColumnContentList.AddRange(Enumerable.Repeat("", exColumns));
            table.BatchProperties = "<Properties/>";
            // The ProgID stream is opened for saving and closed empty, so that it exists in the
            // file.
            Assert.That(table.GetStreamSave("Extended Column ProgID", out IStream progIds), Is.EqualTo(IoModuleResult.S_OK));
            table.CloseStream(progIds);
            // SaveProc writes the table and SaveRoot saves the root; closing afterwards lets each
            // test load the file into a new BatchObject.
            Assert.That(table.SaveProc(), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.SaveRoot(), Is.EqualTo(IoModuleResult.S_OK));
            batch.IO.Close();
            return path;
        }

        /// <summary>
        /// Every compound joins group 1, and Rt is in milliseconds, which the audit log shows as
        /// minutes: 12000 appears as 0.200.
        /// </summary>
        private static MassCompoundTable Compound(short id, string name, int rtMs, uint keyId)
        {
            // KeyId is given, as the method has no acquisition events to take it from
            return new MassCompoundTable { IdNo = id, Name = name, Rt = rtMs, GroupNo = 1, KeyId = keyId };
        }

        [Test]
        public void MethodSavedAndLoadedKeepsCompoundAndGroupTablesAndCalibrationSettings()
        {
            string path = NewMethodFile();
            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            // The mass type is taken from the instrument description that NewMethodFile wrote.
            Assert.That(method.GetMassTypeForPublic(), Is.EqualTo(MassType.LCMS80XX));
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { Compound(1, "Caffeine", 12000, 7), Compound(2, "Theobromine", 15000, 8) }, -1),
                Is.EqualTo(IoModuleResult.S_OK));
            // GroupId 1 matches the GroupNo that Compound gives every compound.
            Assert.That(method.MS.SetGroupTable(new List<MassGroupTable> { new MassGroupTable { GroupId = 1, Name = "Xanthines", Function = 2 } }, 1),
                Is.EqualTo(IoModuleResult.S_OK));
            // The quantitative parameters are read, changed and written back as a whole, so fields
            // left alone keep the values that were read.
            Assert.That(method.MS.GetQuantitativeParameters(out var quant), Is.EqualTo(IoModuleResult.S_OK));
            quant.LevelMax = 4;
            quant.Function = 1;
            quant.WeightedRegression = 2;
            quant.UnitName = "ng/mL";
            Assert.That(method.MS.SetQuantitativeParameters(quant), Is.EqualTo(IoModuleResult.S_OK));
            // The method is saved to the path it was loaded from, then reopened in a fresh
            // MethodObject so nothing is read from memory.
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();

            var loaded = new MethodObject();
            Assert.That(loaded.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(loaded.MS.GetCompoundCount(), Is.EqualTo(2));
            // The first and last ID, 1..2, select the compounds, which come back in ID order.
            Assert.That(loaded.MS.GetCompoundTable(out var compounds, 1, 2), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(compounds[0].Name, Is.EqualTo("Caffeine"));
            Assert.That(compounds[0].Rt, Is.EqualTo(12000));
            Assert.That(compounds[1].Name, Is.EqualTo("Theobromine"));
            Assert.That(loaded.MS.GetGroupCount(), Is.EqualTo(1));
            Assert.That(loaded.MS.GetGroupTable(out var groups, 1, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(groups[0].Name, Is.EqualTo("Xanthines"));
            Assert.That(groups[0].Function, Is.EqualTo(2));
            Assert.That(loaded.MS.GetQuantitativeParameters(out var loadedQuant), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(loadedQuant.LevelMax, Is.EqualTo(4));
            Assert.That(loadedQuant.Function, Is.EqualTo(1));
            Assert.That(loadedQuant.WeightedRegression, Is.EqualTo(2));
            Assert.That(loadedQuant.UnitName, Is.EqualTo("ng/mL"));
            loaded.IO.Close();
        }

        [Test]
        public void MethodAuditTrailListsTheChangeAndAVersionPerSave()
        {
            string path = NewMethodFile();
            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            // Logging is switched on before the first change, and the flag is stored with the
            // method, since the reloaded method reports it on.
            method.IO.IsAuditTrailLog = true;
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { Compound(1, "Caffeine", 12000, 7) }, -1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();

            var loaded = new MethodObject();
            Assert.That(loaded.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(loaded.IO.IsAuditTrailLog, Is.True);
            Assert.That(loaded.MS.GetCompoundTable(out var compounds, 1, 1), Is.EqualTo(IoModuleResult.S_OK));
            // The change from 12000 to 13000 ms shows as 0.200 -> 0.217 min (13000 / 60000 =
            // 0.2167, rounded to three places).
            compounds[0].Rt = 13000;
            Assert.That(loaded.MS.SetCompoundTable(compounds, 1), Is.EqualTo(IoModuleResult.S_OK));

            // the pending change: the retention time of compound 1, in minutes
            Assert.That(loaded.IO.GetCurrentAuditTrailLog(out string current), Is.EqualTo(IoModuleResult.S_OK));
            // The current log holds the pending, unsaved version together with its Modified entry.
            XElement change = XElement.Parse(current).Element("Version").Element("Modified");
            Assert.That(change, Is.Not.Null);
            // Contents is compared after Regex.Unescape, which turns any escaped characters back
            // into plain ones.
            Assert.That(System.Text.RegularExpressions.Regex.Unescape(change.Element("Contents").Value), Is.EqualTo("ID1: 0.200 -> 0.217"));

            Assert.That(loaded.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(loaded.IO.GetAuditTrailLog(out string log), Is.EqualTo(IoModuleResult.S_OK));
            var versions = new List<XElement>(XElement.Parse(log).Elements("Version"));
            // The first save made version 1 and this save makes version 2, whose Modified entry
            // carries the same change.
            Assert.That(versions.Count, Is.EqualTo(2));
            Assert.That(versions[1].Attribute("no").Value, Is.EqualTo("2"));
            Assert.That(System.Text.RegularExpressions.Regex.Unescape(versions[1].Element("Modified").Element("Contents").Value), Is.EqualTo("ID1: 0.200 -> 0.217"));
            loaded.IO.Close();
        }

        [Test]
        public void MethodRefusesAnInvalidLineAndCompoundsBeyondTheLast()
        {
            string path = NewMethodFile();
            var method = new MethodObject();
            // a method holds the settings of line 1 and line 2 only
            Assert.That(method.IO.LoadMethod(path, 3), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            Assert.That(method.IO.LoadMethod(path, 2), Is.EqualTo(IoModuleResult.S_OK));
            // compound IDs end at 4000
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { Compound(1, "A", 1000, 1), Compound(2, "B", 2000, 2) }, 4000),
                Is.EqualTo(IoModuleResult.E_INVALIDARG));
            method.IO.Close();
        }

        [Test]
        public void BatchSavedAndLoadedKeepsItsRows()
        {
            var batch = new BatchObject();
            // The zero-row file reads back with BatchCount 0.
            Assert.That(batch.IO.LoadBatch(NewBatchFile(), false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.GetBatchSetting(out BatchSettingObject setting), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(setting.BatchCount, Is.EqualTo(0));
            // BatchCount is set to the row count before SetBatchTable hands over the two rows.
            setting.BatchCount = 2;
            Assert.That(batch.IO.SetBatchSetting(setting), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.SetBatchTable(new List<BatchTableLineObject>
            {
                new BatchTableLineObject { SampleName = "Standard 1", VialNo = "1", DataFileName = "std1.lcd", MethodFileName = "caffeine.lcm", Level = 1, InjVol = 5f },
                new BatchTableLineObject { SampleName = "Unknown", VialNo = "2", DataFileName = "unknown.lcd", MethodFileName = "caffeine.lcm", InjVol = 10f },
            }), Is.EqualTo(IoModuleResult.S_OK));
            string path = Path.Combine(_dir, "batch.lcb");
            // SaveAsBatch writes to a new path and leaves empty.lcb as it was.
            Assert.That(batch.IO.SaveAsBatch(path), Is.EqualTo(IoModuleResult.S_OK));
            batch.IO.Close();

            var loaded = new BatchObject();
            Assert.That(loaded.IO.LoadBatch(path, false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(loaded.IO.GetBatchTable(out var rows), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rows.Select(r => r.SampleName), Is.EqualTo(new[] { "Standard 1", "Unknown" }));
            Assert.That(rows.Select(r => r.DataFileName), Is.EqualTo(new[] { "std1.lcd", "unknown.lcd" }));
            // both rows name the same method through one entry of the file table
            Assert.That(rows.Select(r => r.MethodFileName), Is.EqualTo(new[] { "caffeine.lcm", "caffeine.lcm" }));
            Assert.That(rows.Select(r => r.VialNo), Is.EqualTo(new[] { "1", "2" }));
            // InjVol is a float and comes back exactly as 5 and 10.
            Assert.That(rows.Select(r => r.InjVol), Is.EqualTo(new[] { 5f, 10f }));
            Assert.That(rows[0].Level, Is.EqualTo(1));
            loaded.IO.Close();
        }

        [Test]
        public void BatchSavedTwiceKeepsEditedExtendedColumnsAndSystemChecks()
        {
            var batch = new BatchObject();
            // The file carries two extended columns, matching the two values each row gives.
            Assert.That(batch.IO.LoadBatch(NewBatchFile(Path.Combine(_dir, "empty.lcb"), 2), false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.GetBatchSetting(out BatchSettingObject setting), Is.EqualTo(IoModuleResult.S_OK));
            setting.BatchCount = 2;
            Assert.That(batch.IO.SetBatchSetting(setting), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.SetBatchTable(new List<BatchTableLineObject>
            {
                new BatchTableLineObject { SampleName = "Standard 1", ExtendedColumnData = new List<string> { "a1", "b1" }, ExtendedSize = new List<uint> { 2, 2 }, SystemCheck = "check 1" },
                new BatchTableLineObject { SampleName = "Unknown", ExtendedColumnData = new List<string> { "a22", "b22" }, ExtendedSize = new List<uint> { 3, 3 }, SystemCheck = "check 2" },
            }), Is.EqualTo(IoModuleResult.S_OK));
            string path = Path.Combine(_dir, "batch.lcb");
            Assert.That(batch.IO.SaveAsBatch(path), Is.EqualTo(IoModuleResult.S_OK));
            batch.IO.Close();

            var loaded = new BatchObject();
            Assert.That(loaded.IO.LoadBatch(path, false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(loaded.IO.GetBatchTable(out var rows), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rows.Select(r => r.ExtendedColumnData), Is.EqualTo(new[] { new[] { "a1", "b1" }, new[] { "a22", "b22" } }));
            Assert.That(rows.Select(r => r.SystemCheck), Is.EqualTo(new[] { "check 1", "check 2" }));
            // The new text is longer than its stored size of 2, and ExtendedSize is not changed,
            // yet the next save keeps the whole text.
            rows[0].ExtendedColumnData = new List<string> { "a1", "longer b1" };
            Assert.That(loaded.IO.SetBatchTable(rows), Is.EqualTo(IoModuleResult.S_OK));
            string path2 = Path.Combine(_dir, "batch2.lcb");
            // The second save starts from data read back from a file, not from the first
            // SetBatchTable call.
            Assert.That(loaded.IO.SaveAsBatch(path2), Is.EqualTo(IoModuleResult.S_OK));
            loaded.IO.Close();

            var again = new BatchObject();
            Assert.That(again.IO.LoadBatch(path2, false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(again.IO.GetBatchTable(out rows), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rows.Select(r => r.ExtendedColumnData), Is.EqualTo(new[] { new[] { "a1", "longer b1" }, new[] { "a22", "b22" } }));
            again.IO.Close();
        }

        [Test]
        public void NewBatchReadsBackWithEmptyUnsetFields()
        {
            // The writer marshals a new batch's unset fields (null arrays) into unmanaged memory; they read back empty each time.
            for (int i = 0; i < 20; i++)
            {
                // Each of the twenty rounds writes its own file, so any round that reads back a
                // non-empty field fails the test.
                var batch = new BatchObject();
                Assert.That(batch.IO.LoadBatch(NewBatchFile(Path.Combine(_dir, i + ".lcb")), false), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(batch.IO.GetBatchSetting(out BatchSettingObject setting), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(new[] { setting.DefDataFolder, setting.DefMethodFolder, setting.DefReportFolder }, Is.All.Empty);
                batch.IO.Close();
            }
        }

        [Test]
        public void RemovingOneOfTwoBatchRowsKeepsTheOther()
        {
            var batch = new BatchObject();
            Assert.That(batch.IO.LoadBatch(NewBatchFile(), false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.GetBatchSetting(out BatchSettingObject setting), Is.EqualTo(IoModuleResult.S_OK));
            setting.BatchCount = 2;
            Assert.That(batch.IO.SetBatchSetting(setting), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.SetBatchTable(new List<BatchTableLineObject> { new BatchTableLineObject { SampleName = "First" }, new BatchTableLineObject { SampleName = "Second" } }),
                Is.EqualTo(IoModuleResult.S_OK));

            // RemoveRow takes a zero-based index, so 0 removes "First".
            Assert.That(batch.IO.RemoveRow(0), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.GetBatchTable(out var rows), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(rows.Select(r => r.SampleName), Is.EqualTo(new[] { "Second" }));
            batch.IO.Close();
        }

        [Test]
        public void BatchRowsAreInsertedBeforeAnExistingRowOnly()
        {
            var batch = new BatchObject();
            Assert.That(batch.IO.LoadBatch(NewBatchFile(), false), Is.EqualTo(IoModuleResult.S_OK));
            // A zero-row table has no row to insert before, so index 0 is refused.
            Assert.That(batch.IO.AddRow(0), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            Assert.That(batch.IO.GetBatchSetting(out BatchSettingObject setting), Is.EqualTo(IoModuleResult.S_OK));
            setting.BatchCount = 1;
            Assert.That(batch.IO.SetBatchSetting(setting), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(batch.IO.SetBatchTable(new List<BatchTableLineObject> { new BatchTableLineObject { SampleName = "Last" } }), Is.EqualTo(IoModuleResult.S_OK));

            // With one row, index 1 lies past the last row and is refused, while index 0 inserts a
            // new row before "Last".
            Assert.That(batch.IO.AddRow(1), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            Assert.That(batch.IO.AddRow(0), Is.EqualTo(IoModuleResult.S_OK));
            // GetBatchTableLine is zero-based as well: the new row is 0, "Last" has moved to 1,
            // and 2 lies past both rows.
            Assert.That(batch.IO.GetBatchTableLine(out var second, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(second.SampleName, Is.EqualTo("Last"));
            Assert.That(batch.IO.GetBatchTableLine(out _, 2), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            batch.IO.Close();
        }

        /// <summary>
        /// An LC data file (LSSDataProcJobTests.WriteLcData) with the file-property stream and audit-trail storage
        /// every data file carries.
        /// </summary>
        private string NewDataFile()
        {
            // The LC data file is reopened as a storage to add the two parts, then committed and
            // closed so LoadData can read it.
            string path = LSSDataProcJobTests.WriteLcData(Path.Combine(_dir, "sample.lcd"), LSSDataProcJobTests.Counts());
            Assert.That(CompoundFile.OpenStorage(out IStorage root, path, false), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStream(CompoundFile.OpenWriteStream(root, "File Property"));
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Audit Trail"));
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            return path;
        }

        [Test]
        public void ProcessingFileSavedAndLoadedCarriesItsMethodAndDataSet()
        {
            string path = NewMethodFile();
            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { Compound(1, "Caffeine", 12000, 7) }, -1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();

            string dataPath = NewDataFile();
            string procPath = Path.Combine(_dir, "processing.iproc");
            var io = new IoModuleObject();
            Assert.That(io.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(io.IO.LoadData(dataPath), Is.EqualTo(IoModuleResult.S_OK));
            // Sample type and level are set in memory after loading, and the reopened processing
            // file must return them.
            io.DataCollection.GetAt(0).SampleType = SampleTypeKind.Standard;
            io.DataCollection.GetAt(0).LevelNo = 2;
            Assert.That(io.IO.SaveProcFile(procPath, "first save"), Is.EqualTo(IoModuleResult.S_OK));
            // CloseProcFile releases the processing file before it is probed and reopened.
            io.IO.CloseProcFile();
            // The processing file is itself a compound file, for which IsStorageFile answers 0.
            Assert.That(CompoundFile.IsStorageFile(procPath), Is.EqualTo(0));

            var reopened = new IoModuleObject();
            Assert.That(reopened.IO.LoadProcFile(procPath), Is.EqualTo(IoModuleResult.S_OK));
            // the method comes back from the processing file (as a temporary copy)
            MethodObject procMethod = reopened.IO.GetMethod();
            // A file name different from path shows the method was read out of the processing
            // file, not reopened from method.lcm.
            Assert.That(procMethod.FileName, Is.Not.EqualTo(path));
            Assert.That(procMethod.MS.GetCompoundTable(out var compounds, 1, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(compounds[0].Name, Is.EqualTo("Caffeine"));
            Assert.That(compounds[0].Rt, Is.EqualTo(12000));
            // and so does the data set, with the sample type and level of each data file
            Assert.That(reopened.DataCollection.Count, Is.EqualTo(1));
            // The data entry keeps the full path of the original data file.
            Assert.That(reopened.DataCollection.GetAt(0).FileName, Is.EqualTo(dataPath));
            Assert.That(reopened.DataCollection.GetAt(0).SampleType, Is.EqualTo(SampleTypeKind.Standard));
            Assert.That(reopened.DataCollection.GetAt(0).LevelNo, Is.EqualTo(2));
            reopened.IO.CloseProcFile();
        }

        [Test]
        public void ProcessingFileLoadedShowsTheSampleInformationItHolds()
        {
            string dataPath = NewDataFile();
            string procPath = Path.Combine(_dir, "processing.iproc");
            var io = new IoModuleObject();
            Assert.That(io.IO.LoadMethod(NewMethodFile()), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(io.IO.LoadData(dataPath), Is.EqualTo(IoModuleResult.S_OK));
            // Only the in-memory sample information is changed; the data file is never saved.
            io.DataCollection.GetAt(0).SampleInfo.SampleName = "Edited in the processing file";
            Assert.That(io.IO.SaveProcFile(procPath, "sample name"), Is.EqualTo(IoModuleResult.S_OK));
            io.IO.CloseProcFile();

            // the data file itself still holds its own (empty) sample name
            var reopened = new IoModuleObject();
            Assert.That(reopened.IO.LoadProcFile(procPath), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(reopened.DataCollection.GetAt(0).SampleInfo.SampleName, Is.EqualTo("Edited in the processing file"));
            reopened.IO.CloseProcFile();
        }

        [Test]
        public void ProcessingFileNeedsAMethodAndAProcessingFileName()
        {
            string procPath = Path.Combine(_dir, "processing.iproc");
            var io = new IoModuleObject();
            // An IoModuleObject with nothing loaded cannot save, and the next check shows the
            // failure comes before any file is created.
            Assert.That(io.IO.SaveProcFile(procPath, "no method"), Is.EqualTo(IoModuleResult.E_FAIL));
            Assert.That(File.Exists(procPath), Is.False);

            Assert.That(io.IO.LoadMethod(NewMethodFile()), Is.EqualTo(IoModuleResult.S_OK));
            string wrongPath = Path.Combine(_dir, "processing.lcm");
            // Only the extension sets this path apart from procPath, and loading from it is
            // refused with the same code.
            Assert.That(io.IO.SaveProcFile(wrongPath, "wrong kind"), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
            Assert.That(new IoModuleObject().IO.LoadProcFile(wrongPath), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
        }
    }
}
