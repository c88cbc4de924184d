/*
 * Unit tests for the instrument side. They build messages with the library's factories, round-trip
 * them through protobuf bytes, and check the results the messages derive: system-check summaries,
 * tuning state, calibration lists and engine-state predicates. HealthyCheck gives the system-check
 * test a passing baseline, which the test then breaks one step at a time. The tests that write
 * files undo their changes in finally blocks. The inspection tests poll for history entries that a
 * background thread adds, instead of reading them once.
 */
using System;
using System.IO;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR.MaintenanceTool;
using NUnit.Framework;

namespace Calvetix.SYLEDOR.Tests
{
    public class InstrumentTests
    {
        [Test]
        public void VoltageTablesAndPeakMonitorPresets()
        {
            // Default tables must come back with the positive and negative polarities in place and
            // must survive a protobuf round trip unchanged.
            var tables = VoltageTableFactory.InitializeVoltageTableList();
            Assert.That(tables.TablePositive.Polarity, Is.EqualTo(Polarity.Positive));
            Assert.That(tables.TableNegative.Polarity, Is.EqualTo(Polarity.Negative));
            Assert.That(VoltageTableSetList.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(tables)), Is.EqualTo(tables));
            // The EEPROM backup bytes must come out as a whole multiple of 14 long, for example 0,
            // 14 or 28.
            Assert.That(VoltageTableFactory.InitializeVoltageTableForEEPROMBackup().Length % 14, Is.EqualTo(0));

            var narrow = PeakMonitorParametersExFactory.CreateNarrowPeakMonitorPositive();
            Assert.That(narrow.Mode, Is.EqualTo(PeakMonitorMode.Narrow));
            // The preset's declared event count must match the number of events actually in its
            // list.
            Assert.That(narrow.PeakMonitorParameters.PeakMonitorEventList.Count, Is.EqualTo(narrow.PeakMonitorParameters.EventNumber));
            Assert.That(narrow.PeakMonitorParameters.PeakMonitorEventList.All(e => e.VoltageTableNumber == VoltageTableNumber.Positive));
            var wide = PeakMonitorParametersExFactory.CreateWidePeakMonitorNegative(repeatForLoop: 10);
            Assert.That(wide.Mode, Is.EqualTo(PeakMonitorMode.Wide));
            Assert.That(wide.PeakMonitorParameters.PeakMonitorEventList.All(e => e.VoltageTableNumber == VoltageTableNumber.Negative && e.RepeatCount == 10));
            // A repeat count of uint.MaxValue is rejected with ArgumentOutOfRangeException rather
            // than accepted.
            Assert.Throws<ArgumentOutOfRangeException>(() => PeakMonitorParametersExFactory.CreateNarrowPeakMonitorPositive(repeatForLoop: uint.MaxValue));
        }

        /// <summary>
        /// Builds a system-check result that passes every check. Both temperatures are under
        /// stability control. The Pirani reading of 1 Pa is below the 10 Pa warning level, and the
        /// ion gauge reading of 1e-4 Pa is below the 1e-2 Pa HV-on limit.
        /// </summary>
        static SystemCheckResult HealthyCheck()
        {
            var result = SystemCheckResultFactory.Create(SysChkConditionFactory.Create(), ConfigInformationFactory.Create());
            var status = new InstrumentStatus();
            status.HeatingGasTemperature.Status = ControlStatus.StabilityControl;
            status.DLTemperature.Status = ControlStatus.StabilityControl;
            status.Vacuum.PiraniGauge.PressurePa = 1f;
            status.Vacuum.IonGauge.PressurePa = 1e-4f;
            var config = new InstrumentConfiguration();
            config.Vacuum.ReadyConfiguration.PGWaringPressurePa = 10f;
            config.DetectorProtection.HVOnEnablePressurePa = 1e-2f;
            // All three checks share the same status object here; the round trip at the end gives
            // each its own copy.
            result.Measured.InstStsForTemperatureCheck = status;
            result.Measured.InstStsForVacuumCheck = status;
            result.Measured.InstStsForConsumablesCheck = status;
            result.Measured.InstConfiguration = config;
            // Parsing the serialized bytes creates separate message instances per field, so a test
            // that edits InstStsForVacuumCheck afterwards does not also change the temperature or
            // consumables status.
            return SystemCheckResult.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(result));
        }

        [Test]
        public void ConfigSettlingTimeZeroIsKept()
        {
            var config = ConfigInformationFactory.Create();
            config.SettlingTimeMsec = 0;
            // An explicit settling time of 0 must survive both a byte round trip and MergeFrom.
            Assert.That(ConfigInformation.ParseFromByteArray(config.SerializeToByteArray()).SettlingTimeMsec, Is.EqualTo(0));
            var merged = new ConfigInformation();
            merged.MergeFrom(config);
            Assert.That(merged.SettlingTimeMsec, Is.EqualTo(0));
            // An untouched instance, by contrast, comes back with a settling time of 5.
            Assert.That(ConfigInformation.ParseFromByteArray(new ConfigInformation().SerializeToByteArray()).SettlingTimeMsec, Is.EqualTo(5));
        }

        [Test]
        public void TuningParameterParsesItsOwnBytes()
        {
            // The tuning condition and the voltage tables travel together in one message, and both
            // must survive the byte round trip.
            var tuning = new TuningParameter { TuningCondition = TuningParameterFactory.Initialize(), VoltageTableList = VoltageTableFactory.InitializeVoltageTableList() };
            object back = TuningParameter.ParseFromByteArray(tuning.SerializeToByteArray());
            Assert.That(back, Is.EqualTo(tuning));
        }

        [Test]
        public void SystemCheckAndTuningEvaluation()
        {
            var result = HealthyCheck();
            // The healthy baseline summarises to a single Pass, and it is not yet tuned because no
            // tuning result is attached.
            Assert.That(result.Summary, Is.EqualTo(new[] { SysChkResult.Pass }));
            Assert.That(result.IsTuned(false), Is.False);

            // At 1 Pa the ion gauge is far above the 1e-2 Pa limit, and the DL temperature is also
            // made not ready. Both failures together still summarise to one Fail.
            result.Measured.InstStsForVacuumCheck.Vacuum.IonGauge.PressurePa = 1f;
            result.Measured.InstStsForTemperatureCheck.DLTemperature.Status = ControlStatus.OnNotReady;
            Assert.That(result.Summary, Is.EqualTo(new[] { SysChkResult.Fail }));

            result = HealthyCheck();
            result.Conditions.Settings.IsConsumables = true;
            // The pump's operating minutes are set to the configured used time times 60. For
            // example, a used time of 100 gives 6000 minutes, which trips the consumables check.
            result.Measured.InstStsForConsumablesCheck.Vacuum.RotaryPump.OperationTimeMin = result.Conditions.Config.SystemCheckInformation.RotaryPumpUsedTime * 60;
            Assert.That(result.Summary, Is.EqualTo(new[] { SysChkResult.Consumed }));

            // A failed tuning run adds Fail next to Consumed. EquivalentTo ignores the order of
            // the two entries.
            result.TuningExecutionResult = TuningExecutionResult.Failed;
            Assert.That(result.Summary, Is.EquivalentTo(new[] { SysChkResult.Consumed, SysChkResult.Fail }));

            var tables = VoltageTableFactory.InitializeVoltageTableList();
            var tuning = TuningParameterFactory.Initialize();
            tuning.Monitor.TuningState = TuningState.AutoTuned;
            result.Measured.TuneResultAfterTuning = new SystemCheckTuningResult { TuningParameter = tuning, VoltageTablePositive = tables.TablePositive, VoltageTableNegative = tables.TableNegative };
            // Attaching a tuning result whose monitor state is AutoTuned turns IsTuned to true.
            Assert.That(result.IsTuned(false), Is.True);
            var calibration = result.GetCalibrationResult(Polarity.Positive);
            // The positive calibration needs scan speeds that are ascending, free of duplicates
            // and never zero, plus a non-empty, ordered m/z list.
            Assert.That(calibration.ScanSpeeds_u_sec, Is.Ordered.And.Unique.And.Not.Contains(0u));
            Assert.That(calibration.MzList_0_0001u, Is.Not.Empty.And.Ordered);
        }

        [Test]
        public void WhiteBoardDumpAndRestore()
        {
            // A GUID-named temporary folder keeps concurrent or leftover runs from sharing dump
            // files.
            var dir = Path.Combine(Path.GetTempPath(), "syledor-wb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The current directory belongs to the whole process, so it is saved here and put back
            // in finally before the folder is deleted.
            var cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;   // no registry "Log Path" here: the default folder is taken relative to it
                var status = new InstrumentStatus();
                status.Vacuum.IonGauge.PressurePa = 2.5e-3f;
                var board = new WhiteBoard(status, new InstrumentConfiguration());
                // Two dumps of the same board must produce two files numbered 0001 and 0002;
                // neither overwrites the other.
                Assert.That(board.Dump("SN01"), Is.True);
                Assert.That(board.Dump("SN01"), Is.True);

                // The search covers subfolders because the default log folder may sit below dir,
                // and sorting puts 0001 first.
                var files = Directory.GetFiles(dir, "InstStatus_Log_SN01_*.dat", SearchOption.AllDirectories).OrderBy(f => f).ToList();
                Assert.That(files.Select(Path.GetFileName), Is.EqualTo(new[] { "InstStatus_Log_SN01_0001.dat", "InstStatus_Log_SN01_0002.dat" }));
                var restored = new WhiteBoard();
                Assert.That(restored.RestoreFromDump(files[0]), Is.True);
                // Restoring the first dump must give a board equal to the one that was dumped.
                Assert.That(restored, Is.EqualTo(board));
                // A missing file makes RestoreFromDump return false instead of throwing.
                Assert.That(new WhiteBoard().RestoreFromDump(Path.Combine(dir, "missing.dat")), Is.False);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        [Test]
        public void MaintenanceResultsSavedAndLoadedAsJson()
        {
            // A GUID-named path keeps runs from reading each other's saved JSON.
            var path = Path.Combine(Path.GetTempPath(), "syledor-inspection-" + Guid.NewGuid().ToString("N") + ".json");
            try
            {
                var summary = new InspectionResultSummary(true);
                // A value of 12.5 lies inside the 10 to 20 range, so the cartridge heater
                // succeeds. The ESI heater's 30.0 lies outside it, so the heater group fails
                // overall.
                summary.HeaterResistance.CartridgeHeaterAssy.SetValueAndResult(12.5, new Calvetix.SYLEDOR.Parameter.ParameterRangeImpl<double>(10, 20, 15, "F1", "F1"));
                summary.HeaterResistance.EsiHeaterAssy.SetValueAndResult(30.0, new Calvetix.SYLEDOR.Parameter.ParameterRangeImpl<double>(10, 20, 15, "F1", "F1"));
                summary.MainPowerSwitch.SetCheckAndResult(true);
                Assert.That(summary.HeaterResistance.CartridgeHeaterAssy.Result, Is.EqualTo(InspectionResult.Success));
                Assert.That(summary.HeaterResistance.OverAllResult.IsFailed(), Is.True);
                // each update time seen changing adds one history entry
                // (the entries are added by the polling thread: read them until all three stand; a read that meets
                // the list while that thread grows it counts as seeing nothing yet)
                Assert.That(() =>
                            {
                                try { return summary.History.ToArray().Where(h => h != null).Select(h => h.Item).ToArray(); }
                                catch (ArgumentException) { return new InspectionItem[0]; }
                            },
                            Is.EquivalentTo(new[] { InspectionItem.CartridgeHeaterAssy, InspectionItem.EsiHeaterAssy, InspectionItem.MainPowerSwitch }).After(3000, 20));
                // The save waits until all three history entries are present, so the saved file
                // includes them.
                Assert.That(summary.SaveToFile(path), Is.True);

                var loaded = new InspectionResultSummary(false);
                Assert.That(loaded.LoadFromFile(path), Is.True);
                // The loaded summary must equal the saved one, including the history, the values
                // and the failing overall result.
                Assert.That(loaded, Is.EqualTo(summary));
                Assert.That(loaded.MainPowerSwitch.Result.IsSucceeded(), Is.True);
                Assert.That(loaded.HeaterResistance.EsiHeaterAssy.Value, Is.EqualTo(30.0));
                Assert.That(loaded.OverAllResult.IsFailed(), Is.True);
                // RemoveFile must report success and actually remove the file; loading afterwards
                // then fails instead of throwing.
                Assert.That(loaded.RemoveFile(path) && !File.Exists(path), Is.True);
                Assert.That(loaded.LoadFromFile(path), Is.False);
            }
            finally
            {
                // File.Delete does nothing on a missing file, so cleanup also works when
                // RemoveFile already ran.
                File.Delete(path);
            }
        }

        [Test]
        public void HistoryKeepsEveryResultSetTogether()
        {
            var items = new[] { InspectionItem.MainPowerSwitch, InspectionItem.Led, InspectionItem.GasLeak, InspectionItem.AccessoriesWashing,
                                InspectionItem.FrontPowerSwitch, InspectionItem.SerialNumberPlate, InspectionItem.AppearanceClean, InspectionItem.EsiInterLock };
            // Twenty fresh summaries give timing-dependent loss or duplication of history entries
            // more chances to show. The "run" message names the iteration that failed.
            for (int run = 0; run < 20; run++)
            {
                var summary = new InspectionResultSummary(true);
                // The eight elements span the top level and the SnOthers and ProtectFunc groups,
                // so each group's updates must reach the one history.
                foreach (var element in new[] { summary.MainPowerSwitch, summary.Led, summary.GasLeak, summary.AccessoriesWashing, summary.FrontPowerSwitch,
                                                summary.SnOthers.SerialNumberPlate, summary.SnOthers.AppearanceClean, summary.ProtectFunc.EsiInterLock })
                    element.SetCheckAndResult(true);
                // the polling thread adds the entries: read them (element by element) until all eight stand
                Assert.That(() => summary.History.Select(h => h?.Item).ToArray(), Is.EquivalentTo(items.Cast<InspectionItem?>()).After(3000, 20), "run " + run);
            }
        }

        [Test]
        public void EngineStatePredicates()
        {
            // Each predicate is checked on the state just below or just at its threshold.
            Assert.That(CommunicationEngineState.NotConnected.IsPortOpened(), Is.False);
            Assert.That(CommunicationEngineState.PortOpened.IsInitialized(), Is.False);
            Assert.That(CommunicationEngineState.InstrumentStable.IsPowerOn(), Is.True);
            Assert.That(CommunicationEngineState.InstrumentStopped.IsPowerOn(), Is.False);
            Assert.That(CommunicationEngineState.AcquisitionUnstable.IsReadyForAcquisition(false), Is.False);
            // The flag decides whether an unstable acquisition still counts as ready.
            Assert.That(CommunicationEngineState.AcquisitionUnstable.IsReadyForAcquisition(true), Is.True);
            Assert.That(CommunicationEngineState.InstrumentStable.CanDownloadMethod(), Is.True);
            Assert.That(CommunicationEngineState.PortOpened.CanDownloadMethod(), Is.False);
        }
    }
}
