/*
 * Assembles the default vacuum status tree. InitializeVacuumParameters calls each per-device
 * initializer and puts the results into one VacuumStatusMSNT. Every initializer creates a new
 * object, so no two parts share an instance. The leak valves and auto-vacuum start Off; the
 * foreline pumps, turbomolecular pump and ion gauge start OffCannotOn. The gauges start Connected
 * with a pressure of 0 Pa.
 */
using Google.Protobuf.WellKnownTypes;

namespace Calvetix.MIVILIA.Device
{
    /// <summary>
    /// 真空状態を提供するためのお便利FacroryおCしゅです。
    /// </summary>
    public class VacuumParametersFactory
    {
        /// <summary>
        /// 真空状態のオブジェクトを初期化する
        /// </summary>
        /// <returns>各真空デバイスの型ごとに新たに初期化された真空状態のオブジェクト</returns>
        public static VacuumStatusMSNT InitializeVacuumParameters()
        {
            // ForelinePump1 and ForelinePump2 each get their own call, so changing one pump's
            // status does not affect the other. IsPgWarning starts false.
            return new VacuumStatusMSNT()
            {
                Status = ControlStatusMSNT.Off,
                LeakValve = InitializeLeakValveParameters(),
                IsPgWarning = false,
                VacuumAuto = InitializeAutoVacuumParameters(),
                ForelinePump1 = InitializeForelinePumpParameters(),
                ForelinePump2 = InitializeForelinePumpParameters(),
                CoolingLeakValve = InitializeCoolingLeakValveParameters(),
                PiraniGauge = InitializePiraniGaugeParameters(),
                TurboMolecularPump = InitializeTurboMolecularPumpParameters(),
                IonGauge = InitializeIonGaugeParameters(),
            };
        }

        public static VacuumAutoStatusMSNT InitializeAutoVacuumParameters()
        {
            return new VacuumAutoStatusMSNT()
            {
                Status = ControlStatusMSNT.Off,
            };
        }

        public static LVStatusMSNT InitializeLeakValveParameters()
        {
            return new LVStatusMSNT()
            {
                Status = ControlStatusMSNT.Off,
            };
        }

        /// <summary>
        /// Returns the same type and initial state as the leak-valve initializer, but as a separate
        /// object for the cooling valve.
        /// </summary>
        public static LVStatusMSNT InitializeCoolingLeakValveParameters()
        {
            return new LVStatusMSNT()
            {
                Status = ControlStatusMSNT.Off,
            };
        }

        public static FPStatusMSNT InitializeForelinePumpParameters()
        {
            return new FPStatusMSNT()
            {
                Status = ControlStatusMSNT.OffCannotOn,
            };
        }

        /// <summary>
        /// The Pirani gauge gets no control status here; only its connection state and a zero
        /// pressure reading are set.
        /// </summary>
        public static PGStatusMSNT InitializePiraniGaugeParameters()
        {
            return new PGStatusMSNT()
            {
                ConnectionStatus = ConnectionStatusMSNT.Connected,
                PressurePa = 0,
            };
        }

        /// <summary>
        /// Only the Pfeiffer monitor values are filled in, matching the fixed monitor type, with
        /// motor current and speed both at zero.
        /// </summary>
        public static TMPStatusMSNT InitializeTurboMolecularPumpParameters()
        {
            return new TMPStatusMSNT()
            {
                Status = ControlStatusMSNT.OffCannotOn,
                TmpMonitorType = TMPMonitorType.Pfeiffer,    // TMPはPfeiffer固定。
                CommunicationStatus = TMPStatusMSNT.Types.TMPCommunicationStatus.Connected,
                UniMonitor = new TMPMonitorValueMSNT
                {
                    MonitorValuePfeiffer = new TMPMonitorValuePfeifferMSNT
                    {
                        MotorCurrentA = 0,
                        MotorSpeedRpm = 0,
                    }
                },
            };
        }

        public static IGStatusMSNT InitializeIonGaugeParameters()
        {
            return new IGStatusMSNT()
            {
                Status = ControlStatusMSNT.OffCannotOn,
                ConnectionStatus = ConnectionStatusMSNT.Connected,
                PressurePa = 0,
            };
        }
    }
}
