/*
 * Covers saving MIVILIA state to files. WhiteBoard dumps instrument status into numbered files per
 * serial number and restores them. Non-volatile memory is backed up to a folder that does not yet
 * exist and read back. Inspection results are saved and loaded as JSON. Each test gets a fresh
 * temp folder, and the working directory, which the dump tests change, is put back afterwards.
 */
using System;
using System.IO;
using Calvetix.MIVILIA.Debugger;
using Calvetix.MIVILIA.Device;
using Calvetix.MIVILIA.MaintenanceTool;
using NUnit.Framework;

namespace Calvetix.MIVILIA.Tests
{
    [TestFixture]
    public class StorageTests
    {
        /// <summary>
        /// The per-test temp folder, deleted in TearDown.
        /// </summary>
        private string _dir;
        /// <summary>
        /// The working directory at setup, restored in TearDown before the folder is deleted.
        /// </summary>
        private string _cwd;

        [SetUp]
        public void Setup()
        {
            DebugLog.IsLoggerTestMode = true;
            _dir = Path.Combine(Path.GetTempPath(), "mivilia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _cwd = Environment.CurrentDirectory;
        }

        [TearDown]
        public void TearDown()
        {
            Environment.CurrentDirectory = _cwd;
            Directory.Delete(_dir, true);
        }

        [Test]
        public void WhiteBoard_DumpsNewGenerationsAndRestores()
        {
            // Without the registry value the dump goes under the default log folder, taken
            // relative to the working directory here.
            Environment.CurrentDirectory = _dir;
            var status = new InstrumentStatusMSNT { StatusVersion = Device.Version.Version2 };
            var board = new WhiteBoard(status, new InstrumentConfigurationMSNT());

            // Two dumps for one serial number give generations 0001 and 0002; the second file's
            // existence shows the counter advances instead of overwriting.
            Assert.That(board.Dump("SN1"), Is.True);
            Assert.That(board.Dump("SN1"), Is.True);

            // A Windows-rooted path; off Windows, Path.Combine treats it as relative, so it
            // resolves under _dir.
            var folder = Path.Combine(@"C:\LabSolutions\Log", "Debug", "MIVILIA");
            var first = Path.Combine(_dir, folder, "InstStatus_Log_SN1_0001.dat");
            Assert.That(File.Exists(Path.Combine(_dir, folder, "InstStatus_Log_SN1_0002.dat")), Is.True);
            var restored = new WhiteBoard();
            Assert.That(restored.RestoreFromDump(first), Is.True);
            Assert.That(restored.InstrumentStatus.StatusVersion, Is.EqualTo(Device.Version.Version2));
            // A missing file makes RestoreFromDump return false rather than throw.
            Assert.That(restored.RestoreFromDump(Path.Combine(_dir, "none.dat")), Is.False);
        }

        [Test]
        public void WhiteBoard_RestoresTheGaugePressures()
        {
            Environment.CurrentDirectory = _dir;
            // Non-default pressures are set so the whole vacuum message can be compared after the
            // dump and restore.
            var status = new InstrumentStatusMSNT { Vacuum = new VacuumStatusMSNT { PiraniGauge = new PGStatusMSNT { PressurePa = 12.34f }, IonGauge = new IGStatusMSNT { PressurePa = 0.0025f } } };

            Assert.That(new WhiteBoard(status, new InstrumentConfigurationMSNT()).Dump("SN2"), Is.True);
            var restored = new WhiteBoard();
            Assert.That(restored.RestoreFromDump(Path.Combine(_dir, @"C:\LabSolutions\Log", "Debug", "MIVILIA", "InstStatus_Log_SN2_0001.dat")), Is.True);

            Assert.That(restored.InstrumentStatus.Vacuum, Is.EqualTo(status.Vacuum));
        }

        [Test]
        public void NonVolatileMemory_BacksUpAndRestores()
        {
            var memory = new NonVolatileMemoryMSNT();
            memory.DeviceInformation.SerialNo = "O12345";
            memory.VoltageTable.VoltageTableList.Add(new VoltageTableWithIDMSNT { TableNumber = VoltageTableNumber.EiNotUseCid, VoltageTable = VoltageTableFactory.InitializeVoltageTableSQMSNT() });
            // The sub folder does not exist yet, so BackUp must create it for the file to be
            // written.
            var path = Path.Combine(_dir, "sub", "nvm.bin");

            Assert.That(memory.BackUp(path), Is.True);
            // Restore returns the success flag and the parsed memory; equality covers the serial
            // number and the voltage table together.
            var (ok, data) = memory.Restore(path);

            Assert.That(ok, Is.True);
            Assert.That(data, Is.EqualTo(memory));
            Assert.That(data.GetAcquisitionVoltageTable(VoltageTableNumber.EiNotUseCid), Is.EqualTo(VoltageTableFactory.InitializeVoltageTableSQMSNT()));
            // A missing file gives Success false.
            Assert.That(memory.Restore(Path.Combine(_dir, "missing.bin")).Success, Is.False);
        }

        [Test]
        public void InspectionResults_SaveAndLoadAsJson()
        {
            var summary = new InspectionResultSummary();
            summary.Temperature.IsHeater.Result = InspectionResult.NotInspected;
            // A full timestamp is set so the minute, 8, can confirm the time survives the JSON
            // round trip.
            summary.Temperature.IsHeater.UpdateDateTime = new DateTimeFW(new DateTime(2024, 5, 6, 7, 8, 9));
            var path = Path.Combine(_dir, "inspection.json");

            Assert.That(summary.SaveToFile(path), Is.True);
            var loaded = new InspectionResultSummary();
            Assert.That(loaded.LoadFromFile(path), Is.True);

            Assert.That(loaded.Temperature.IsHeater.Result, Is.EqualTo(InspectionResult.NotInspected));
            Assert.That(loaded.Temperature.IsHeater.UpdateDateTime.Minute, Is.EqualTo(8));
            // LoadFromFile reports false for a missing path.
            Assert.That(loaded.LoadFromFile(Path.Combine(_dir, "missing.json")), Is.False);
        }
    }
}
