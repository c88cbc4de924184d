/*
 * Checks a set of instrument-side helpers against fixed expectations: the predicate extensions on
 * CommunicationEngineState, byte-array round trips of the synchronized state wrapper and of the
 * tuning parameters, and the vacuum converters that pack gauge readings into tuning units. It also
 * checks removal from a resolution-table dictionary and the system-check result judgements,
 * including a protobuf round trip. Logging is switched to test mode once before any test runs.
 * Each test builds its own objects, so the tests share no state and need no particular order.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Data.Extensions;
using Calvetix.MIVILIA.Debugger;
using Calvetix.MIVILIA.Device;
using NUnit.Framework;

namespace Calvetix.MIVILIA.Tests
{
    [TestFixture]
    public class StateAndTuningTests
    {
        /// <summary>
        /// Sets DebugLog's test-mode flag once, before any test in the fixture runs.
        /// </summary>
        [OneTimeSetUp]
        public void Setup() => DebugLog.IsLoggerTestMode = true;

        [Test]
        public void EngineState_PredicatesFollowTheStateMachine()
        {
            // Each assertion pins one state to the expected answer of one predicate.
            // IsReadyForAcquisition is checked both ways because AcquisitionUnstable is expected
            // to count as ready only when the argument is true.
            Assert.That(CommunicationEngineState.NotConnected.IsPortOpened(), Is.False);
            Assert.That(CommunicationEngineState.PortOpened.IsPortOpened(), Is.True);
            Assert.That(CommunicationEngineState.PortOpened.IsInitialized(), Is.False);
            Assert.That(CommunicationEngineState.InstrumentStable.CanShutDown(), Is.True);
            Assert.That(CommunicationEngineState.InstrumentStopped.CanShutDown(), Is.False);
            Assert.That(CommunicationEngineState.AcquisitionRunning.IsDataAcquiring(), Is.True);
            Assert.That(CommunicationEngineState.AcquisitionRunning.CanStandbyAcquisition(), Is.False);
            Assert.That(CommunicationEngineState.AcquisitionUnstable.IsReadyForAcquisition(false), Is.False);
            Assert.That(CommunicationEngineState.AcquisitionUnstable.IsReadyForAcquisition(true), Is.True);
            Assert.That(CommunicationEngineState.FirmwareUpdating.CanDownloadMethod(), Is.False);

            // The wrapper is serialized and parsed into a fresh instance, so the assertions on
            // copy show that both the engine state and the end time survive the byte-array round
            // trip.
            var state = new GUMSynchronizedStateWrapper();
            state.SetCommunicationEngineState(CommunicationEngineState.InstrumentStable);
            state.AcquisitionEndTime_ms = 600000;
            var copy = new GUMSynchronizedStateWrapper();
            copy.ParseFromByteArray(state.SerializeToByteArray());
            Assert.That(copy.IsDeviceInitialized(), Is.True);
            Assert.That(copy.AcquisitionEndTime_ms, Is.EqualTo(600000));
        }

        [Test]
        public void VacuumReadings_ConvertToTuningUnits()
        {
            // 12.34 Pa is expected as 123, ten times the pascal value as a whole number. A
            // disconnected gauge gives PG_NOVALUE instead of a reading.
            Assert.That(TuningResultVacuumConverter.ToPGVacuum(new PGStatusMSNT { ConnectionStatus = ConnectionStatusMSNT.Connected, PressurePa = 12.34f }), Is.EqualTo(123));
            Assert.That(TuningResultVacuumConverter.ToPGVacuum(new PGStatusMSNT { ConnectionStatus = ConnectionStatusMSNT.Disconnected, PressurePa = 12.34f }), Is.EqualTo(TuningResultVacuumConverter.PG_NOVALUE));
            // The expected value packs 25 in the low bits and 4 from bit 12 up, matching 0.0025 =
            // 25 × 10^-4. With the gauge status Off, IG_NOVALUE is expected even though the gauge
            // is connected.
            Assert.That(TuningResultVacuumConverter.ToIGVacuum(new IGStatusMSNT { ConnectionStatus = ConnectionStatusMSNT.Connected, Status = ControlStatusMSNT.OnReady, PressurePa = 0.0025f }), Is.EqualTo(25 | 4 << 12));
            Assert.That(TuningResultVacuumConverter.ToIGVacuum(new IGStatusMSNT { ConnectionStatus = ConnectionStatusMSNT.Connected, Status = ControlStatusMSNT.Off, PressurePa = 0.0025f }), Is.EqualTo(TuningResultVacuumConverter.IG_NOVALUE));
        }

        [Test]
        public void TuningParameters_SelectTargetIonModesPerSource()
        {
            // Only the three ionization modes get an entry, each with a default auto-tuning
            // condition, before target modes are set and the parameters are round-tripped.
            var tuning = new GMNTSWTuningParameters();
            foreach (var mode in new[] { IonizationMode.Ei, IonizationMode.Ci, IonizationMode.Nci })
                tuning.TuningForIonizationmode[(int)mode] = new MIVILIATuningForIonization { AtCondition = new MIVILIAAutoTuningCondition() };

            // Ei and Nci are chosen. After the round trip, each source reports only its own chosen
            // mode (EiCi gives Ei, Nci gives Nci), and the unchosen Ci has ExecTune false.
            tuning.SetTargetIonMode(new List<IonizationMode> { IonizationMode.Ei, IonizationMode.Nci });
            var back = GMNTSWTuningParameters.ParseFromByteArray(tuning.SerializeToByteArray());

            Assert.That(back.GetTargetIonMode(IonSource.EiCi), Is.EqualTo(new[] { IonizationMode.Ei }));
            Assert.That(back.GetTargetIonMode(IonSource.Nci), Is.EqualTo(new[] { IonizationMode.Nci }));
            Assert.That(back.GetTargetCond(IonizationMode.Ci).ExecTune, Is.False);
        }

        [Test]
        public void ResolutionTable_IsRemovedByItsResolution()
        {
            // Adding and then removing under the same Resolution key must leave the dictionary
            // empty.
            var tables = new MIVILIASpeedCalibTableData().ResTableForResolutionType;
            tables.Add(Resolution.Unit, new MIVILIAResTable());
            tables.Remove(Resolution.Unit);
            Assert.That(tables, Is.Empty);
        }

        [Test]
        public void SystemCheck_JudgesConsumablesLeakAndPeaks()
        {
            // Consumables and leak checks are enabled, and the filament 1 standard time is 10
            // hours, which is 600 minutes.
            var conditions = SysChkConditionFactory.Create();
            conditions.IsConsumables = true;
            conditions.IsLeak = true;
            var config = ConfigInformationMIVILIA.Create();
            config.SysStdFilament1TimeHour = 10;
            var result = SystemCheckResultFactory.Create(conditions, config);
            result.Measured.InstStsForConsumablesCheck = new InstrumentStatusMSNT { Filament = new FilamentStatusMSNT { Filament1TimeMin = 599 } };
            result.Measured.LeakCheckResult = new LeakCheckResultMSNT { Result = LeakCheckResultType.Ng };
            var peaks = new SystemCheckPeakMeasurementResultSet();
            // One peak set holds a failing peak and an error-free peak. JudgePeakResult is
            // expected to return the single Fail only.
            peaks.Judgement.Add(new SystemCheckJudgmentPeakSet { PeakSet = { new SystemCheckJudgmentPeak { Errors = { SystemCheckJudgment.Fail } }, new SystemCheckJudgmentPeak() } });
            result.Measured.PeakMeasurementResultBeforeTuning = peaks;

            // 599 minutes passes against the 600-minute limit, but a time equal to the limit
            // already fails.
            Assert.That(result.IsFilament1OperationTimeOk, Is.True);
            result.Measured.InstStsForConsumablesCheck.Filament.Filament1TimeMin = 600;
            Assert.That(result.IsFilament1OperationTimeOk, Is.False);
            Assert.That(result.IsLeakOk, Is.False);
            Assert.That(result.JudgePeakResult(), Is.EqualTo(new[] { SystemCheckJudgment.Fail }));
            // The result is serialized with Google.Protobuf, parsed back, and must compare equal
            // to the original.
            Assert.That(SystemCheckResult.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(result)), Is.EqualTo(result));
        }
    }
}
