/*
 * Maps the communication engine's state, together with an error-recovery flag and the system-check
 * status, onto a single monitor status. The last status stored is kept in one static field shared
 * by every caller. A few transitional engine states report that remembered status instead of
 * setting a new one.
 */
using System;
using Calvetix.SYLEDOR.Debugger;

namespace Calvetix.SYLEDOR
{
    /// \~japanese <summary>現在のメンテの状態</summary>
    /// \~english <summary>Current monitor statue</summary>
    /// \~chinese <summary>目前保養狀態</summary>
    public static class MonitorStatusExtentions
    {
        #region Fields
        /// <summary>
        /// Starts as SystemOff, so a first call with a transitional state such as PortOpened
        /// reports SystemOff until some other status has been stored.
        /// </summary>
        private static MonitorStatus CurrentMonitorStatus = MonitorStatus.SystemOff;
        #endregion


        #region Methods
        /// <summary>
        /// Stores the status and returns it, so each branch below can record and return its result
        /// in one statement.
        /// </summary>
        private static MonitorStatus SetMonitorStatus(MonitorStatus monitorStatus)
        {
            CurrentMonitorStatus = monitorStatus;
            return CurrentMonitorStatus;
        }

        /// <summary>Convert CE status to monitor status</summary>
        /// <param name="ceState">Current status</param>
        /// <param name="isRecoveringFromError"></param>
        /// <param name="systemCheckState"></param>
        /// <returns></returns>
        public static MonitorStatus ConvertToMonitorStatus(
            this CommunicationEngineState ceState, bool isRecoveringFromError,
            SystemCheckStatus systemCheckState = SystemCheckStatus.NotRun)
        {
            // Error recovery outranks everything else: it yields Error even if a system check is
            // running or the engine reports an acquisition.
            if (isRecoveringFromError)
            {
                return SetMonitorStatus(MonitorStatus.Error);
            }

            // システムチェック実行中ならシステムチェックあることを表示する
            if (SystemCheckStatus.Running == systemCheckState ||
                SystemCheckStatus.Aborting == systemCheckState)
            {
                return SetMonitorStatus(MonitorStatus.SystemChecking);
            }

            // Reached only when not recovering and the system check is neither Running nor
            // Aborting; several related engine states share one monitor status here.
            switch (ceState)
            {
                case CommunicationEngineState.SystemCheckRunning:
                    return SetMonitorStatus(MonitorStatus.SystemChecking);

                case CommunicationEngineState.NotConnected:
                    return SetMonitorStatus(MonitorStatus.NotConnected);

                case CommunicationEngineState.InstrumentOff:
                    return SetMonitorStatus(MonitorStatus.SystemOff);

                case CommunicationEngineState.DuringStartup:
                    return SetMonitorStatus(MonitorStatus.StartUp);

                case CommunicationEngineState.DuringShutdown:
                    return SetMonitorStatus(MonitorStatus.Shutdown);

                case CommunicationEngineState.InstrumentUnstable:
                case CommunicationEngineState.AcquisitionMethodSent:
                case CommunicationEngineState.AcquisitionUnstable:
                case CommunicationEngineState.ManualTuningMethodSent:
                case CommunicationEngineState.ManualAcquisitionMethodSent:
                    return SetMonitorStatus(MonitorStatus.AcquisitionStandby_NotReady);

                case CommunicationEngineState.InstrumentStable:
                case CommunicationEngineState.AcquisitionStable:
                    return SetMonitorStatus(MonitorStatus.AcquisitionStandby_Ready);

                case CommunicationEngineState.AcquisitionRunning:
                case CommunicationEngineState.AcquisitionFinalizing:
                case CommunicationEngineState.AcquisitionAborting:
                case CommunicationEngineState.ManualTuningRunning:
                case CommunicationEngineState.ManualAcquisitionRunning:
                    return SetMonitorStatus(MonitorStatus.AcquisitionRunning);

                case CommunicationEngineState.PlotMethodSent:
                case CommunicationEngineState.PlotStable:
                case CommunicationEngineState.PlotRunning:
                    return SetMonitorStatus(MonitorStatus.Plotting);

                case CommunicationEngineState.AutoTuningRunning:
                    return SetMonitorStatus(MonitorStatus.Autotuning);

                case CommunicationEngineState.InstrumentStopped:
                    return SetMonitorStatus(MonitorStatus.VacuumStop);

                case CommunicationEngineState.RPOnTMPOff:
                    return SetMonitorStatus(MonitorStatus.RPOnTMPOff);

                case CommunicationEngineState.IsEquilibrium:
                    return SetMonitorStatus(MonitorStatus.IsEquilibrium);

                case CommunicationEngineState.PortOpened:
                case CommunicationEngineState.Initialized:
                case CommunicationEngineState.FirmwareUpdating:
                case CommunicationEngineState.FirmwareRebooting:
                case CommunicationEngineState.FirmwareDisconnect:
                    // These transitional states leave the stored status unchanged, e.g. once
                    // StartUp has been stored, a following Initialized still reports StartUp.
                    return CurrentMonitorStatus;

                // An unlisted engine state is logged and reported as Error, but Error is not
                // stored, so a later transitional state returns the status that was set before it.
                default:
                    DebugLog.OutputError("Invalid CE State => " + ceState.ToString());
                    return MonitorStatus.Error;
            }
        }
        #endregion
    }
}
