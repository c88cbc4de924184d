/*
 * Builds fixed starting values for temperature-controller status, PID gains, tuning parameters and
 * the vacuum system. Every method is static, reads no shared state and returns a newly constructed
 * object on each call, so a caller can change what it receives without affecting later calls. The
 * three temperature statuses share a monitor reading of 20.0, zero output and a normal sensor;
 * they differ in target and control state, and only heating gas also sets a connection status.
 * InitializeVacuumParameters builds its status from the component methods for the auto sequence,
 * rotary pump, Pirani gauge, turbo pump and ion gauge, so a default changed in one of those also
 * shows up there.
 */
namespace Calvetix.SYLEDOR.Device
{
    public class TemperatureParametersFactory
    {
        public static Q1RFCTemperatureStatus InitializeQ1RFCTemperatureParametersForDemo()
        {
            // This status is OnReady rather than Off, with the monitor at 20.0 against a target of
            // 50.0, so it starts 30.0 below its target while the other two statuses start Off.
            var param = new Q1RFCTemperatureStatus
            {
                SensorStatus = SensorStatus.Normal,
                Status = ControlStatus.OnReady,
                MonitorTemperatureC = 20.0f,
                TargetTemperatureC = 50.0f,
                OutputPercent = 0.0f,
            };
            return param;
        }

        public static DLTemperatureStatus InitializeDLTemperatureParametersForDemo()
        {
            // The target of 250.0 equals DlHeaterTemperatureC in the tuning initial setting, but
            // the two are separate literals, so changing one does not change the other.
            var param = new DLTemperatureStatus
            {
                SensorStatus = SensorStatus.Normal,
                Status = ControlStatus.Off,
                MonitorTemperatureC = 20.0f,
                TargetTemperatureC = 250.0f,
                OutputPercent = 0.0f,
            };
            return param;
        }
        public static HeatingGasTemperatureStatus InitializeHeatingGasTemperatureParametersForDemo()
        {
            // The target of 650.0 is set independently of HeatingGasHeaterTemperatureC, which the
            // tuning initial setting puts at 350.0.
            var param = new HeatingGasTemperatureStatus
            {
                SensorStatus = SensorStatus.Normal,
                ConnectionStatus = ConnectionStatus.Connected,
                Status = ControlStatus.Off,
                MonitorTemperatureC = 20.0f,
                TargetTemperatureC = 650.0f,
                OutputPercent = 0.0f,
            };
            return param;
        }

        public static TemperatureConfiguration InitializeTemperaturePIDParameters()
        {
            // Sets only the three gains, all to zero; any other member of TemperatureConfiguration
            // keeps the value its constructor gives.
            var param = new TemperatureConfiguration
            {
                PGain = 0,
                IGain = 0,
                DGain = 0,
            };
            return param;
        }
    }
    public class TuningParameterFactory
    {
        public static TuningParameter_CoMS Initialize()
        {
            // InitialSetting holds the non-zero start-up values, while Monitor is all zeros apart
            // from its state and timestamp, so the result reports AutoTuned with no recorded
            // measurements or running-time counts.
            var param = new TuningParameter_CoMS
            {
                // 立ち上げ時のデフォルト条件
                InitialSetting = new TuningSettingParameter_CoMS
                {
                    HeatingGasHeaterTemperatureC = 350.0f,
                    DlHeaterTemperatureC = 250.0f,
                    NebulizingGasFlowLpermin = 1.5f,
                    DryingGasFlowLpermin = 5.0f,
                    HeatingGasFlowLpermin = 3.0f,
                    DetectorHVkV = 1.15f, // 最終的に1.15kVで利用するため、キープする
                    DetectorHVkVForAT = 1.40f,　// チューニング用に1.40kVを利用
                    Q1RFCTemperatureC = 50.0f,
                    RodModeNegative = RodPolarity.AMode,
                    RodModePositive = RodPolarity.AMode,
                },
                Monitor = new TuningMonitorParameter_CoMS
                {
                    TuningState = TuningState.AutoTuned,
                    TimeStampUtc = new DateTimeFW
                    {
                        Year = 2000,
                        Month = 01,
                        Day = 01,
                    },
                    Q1RFCTemperatureC = 0.0f,
                    DlHeaterTemperatureC = 0.0f,
                    HeatingGasHeaterTemperatureC = 0.0f,
                    NebulizingGasFlowLpermin = 0.0f,
                    HeatingGasFlowLpermin = 0.0f,
                    DryingGasFlowLpermin = 0.0f,
                    MultipoleRFFrequencyMHz = 0.0f,
                    QarrayRFFrequencyMHz = 0.0f,
                    QpRFFrequencyMHz = 0.0f,
                    ResistanceGainDigit = 0,
                    ResistanceMzDigit = 0,
                    IonGaugePressurePa = 0.0f,
                    PiraniGaugePressurePa = 0.0f,
                    MainProbeVoltageKV = 0.0f,
                    MainProbeCurrentUA = 0.0f,
                    RunningTime = new RunningTimeCoMS
                    {
                        ConversionDinodePolaritySwitchCount = 0,
                        DetectorOperationTimeMin = 0,
                        DetectorProtectCount = 0,
                        DetectorSaturationCount = 0,
                        DLDisconnectCount = 0,
                        DLOnCount = 0,
                        DLOperationTimeMin = 0,
                        DryingGasFlowTotalL = 0.0f,
                        HeatingGasFlowTotalL = 0.0f,
                        HeatingGasHeaterOnCount = 0,
                        HeatingGasHeaterOperationTimeMin = 0,
                        IGOperationTimeMin = 0,
                        NeblizerGasFlowTotalL = 0.0f,
                        ProbePolaritySwitchCount = 0,
                        RPFilterOperationTimeMin = 0,
                        RPOilOperationTimeMin = 0,
                        RPOperationTimeMin = 0,
                        StandardSampleOperationTimeMin = 0,
                        TMPOperationTimeMin = 0,
                        TotalOperationTimeMin = 0,
                    },
                    ResistanceCoarseMzDigit = 0,
                    ResistanceGainCoarseDigit = 0,
                }
            };
            return param;
        }
    }
    public class VacuumParametersFactory
    {
        public static VacuumStatus InitializeVacuumParameters()
        {
            // The top-level status and its leak valve are Off and no Pirani warning is flagged;
            // each other component comes from its own method and is new on every call.
            return new VacuumStatus
            {
                Status = ControlStatus.Off,
                LeakValve = new LVStatus
                {
                    Status = ControlStatus.Off
                },
                IsPgWarning = false,
                VacuumAuto = InitializeAutoVacuumParameters(),
                RotaryPump = InitializeRotaryPumpParameters(),
                PiraniGauge = InitializePiraniGaugeParameters(),
                TurboMolecularPump = InitializeTurboMolecularPumpParameters(),
                IonGauge = InitializeIonGaugeParameters(),
            };
        }
        public static VacuumAutoStatus InitializeAutoVacuumParameters()
        {
            return new VacuumAutoStatus
            {
                Status = ControlStatus.Off
            };
        }
        public static LVStatus InitializeLeakValveParameters()
        {
            return new LVStatus
            {
                Status = ControlStatus.Off
            };
        }
        public static RPStatus InitializeRotaryPumpParameters()
        {
            // The rotary pump starts OffCannotOn, the same state given to the turbo pump and ion
            // gauge, unlike the Off used for the auto sequence and leak valve.
            return new RPStatus
            {
                Status = ControlStatus.OffCannotOn,
            };
        }
        public static PGStatus InitializePiraniGaugeParameters()
        {
            // Starts Disconnected with a pressure of 0.0, which InitializeVacuumParameters pairs
            // with IsPgWarning set to false.
            return new PGStatus
            {
                ConnectionStatus = ConnectionStatus.Disconnected,
                PressurePa = 0.0f
            };
        }
        public static TMPStatus InitializeTurboMolecularPumpParameters()
        {
            // The monitor type and the value block filled inside UniMonitor are set together here,
            // with motor current and speed at 0.
            return new TMPStatus
            {
                Status = ControlStatus.OffCannotOn,
                TmpMonitorType = TMPMonitorType.Pfeiffer,
                UniMonitor = new TMPMonitorValue
                {
                    MonitorValuePfeiffer = new TMPMonitorValuePfeiffer
                    {
                        MotorCurrentA = 0,
                        MotorSpeedRpm = 0,
                    }
                }
            };
        }
        public static IGStatus InitializeIonGaugeParameters()
        {
            return new IGStatus
            {
                Status = ControlStatus.OffCannotOn,
                PressurePa = 0.0f,
            };
        }
    }
}
