namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Extension methods for CommunicationEngineState.
    /// </summary>
    public static class CommunicationEngineStateExtension
    {
        /// <summary>
        /// Gets a value indicating whether specified <paramref name="state"/> is that port is opened.
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>
        /// <returns>Result</returns>
        public static bool IsPortOpened(this CommunicationEngineState state)
        {
            // Every state other than NotConnected counts as opened, including the firmware update
            // states.
            return state != CommunicationEngineState.NotConnected;
        }

        /// <summary>
        /// Gets a value indicating whether specified <paramref name="state"/> is that communication is initialized.
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>
        /// <returns>Result</returns>
        public static bool IsInitialized(this CommunicationEngineState state)
        {
            // Initialized means past the port stages, so any later state returns true.
            return state != CommunicationEngineState.NotConnected &&
                   state != CommunicationEngineState.PortOpened;
        }

        /// <summary>
        /// Gets a value indicating whether specified <paramref name="state"/> is firmware updating status.
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>
        public static bool IsFirmwareUpdatingStatus(this CommunicationEngineState state)
        {
            return state == CommunicationEngineState.FirmwareUpdating
                   || state == CommunicationEngineState.FirmwareRebooting
                   || state == CommunicationEngineState.FirmwareDisconnect;
        }

        /// <summary>
        /// Gets a value indicating whether specified <paramref name="state"/> is data acquiring.
        /// </summary>
        /// <param name="state">state.</param>
        /// <returns>Result</returns>
        public static bool IsDataAcquiring(this CommunicationEngineState state)
        {
            return state == CommunicationEngineState.AcquisitionMethodSent
                   || state == CommunicationEngineState.AcquisitionUnstable
                   || state == CommunicationEngineState.AcquisitionStable
                   || state == CommunicationEngineState.AcquisitionRunning
                   || state == CommunicationEngineState.AcquisitionFinalizing;
        }

        /// <summary>
        /// Ready for acquisition.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="allowsUnstableStart">allowsUnstableStart.</param>
        /// <returns>Result.</returns>
        public static bool IsReadyForAcquisition(this CommunicationEngineState state, bool allowsUnstableStart)
        {
            // AND binds tighter than OR, so Stable is always ready. Unstable is ready only when
            // the caller allows an unstable start.
            return state == CommunicationEngineState.AcquisitionUnstable && allowsUnstableStart
                   || state == CommunicationEngineState.AcquisitionStable;
        }

        /// <summary>
        /// Check whether method can be downloaded.
        /// </summary>
        /// <param name="state">state.</param>
        /// <returns>Result.</returns>
        public static bool CanDownloadMethod(this CommunicationEngineState state)
        {
            // Download is allowed in every instrument state and acquisition state, including
            // aborting. It is refused only before initialization, while firmware updates, and in
            // states not listed.
            return state == CommunicationEngineState.Initialized
                   || state == CommunicationEngineState.InstrumentStopped
                   || state == CommunicationEngineState.WaitVaccum
                   || state == CommunicationEngineState.InstrumentUnstable
                   || state == CommunicationEngineState.InstrumentStable
                   || state == CommunicationEngineState.AcquisitionMethodSent
                   || state == CommunicationEngineState.AcquisitionUnstable
                   || state == CommunicationEngineState.AcquisitionStable
                   || state == CommunicationEngineState.AcquisitionRunning
                   || state == CommunicationEngineState.AcquisitionFinalizing
                   || state == CommunicationEngineState.AcquisitionAborting;
        }

        /// <summary>
        /// 起動できる状態かを判定する。
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>

        /// <returns>起動できる場合true。</returns>
        public static bool CanStartUp(this CommunicationEngineState state)
        {
            // Startup is also accepted when the instrument is already unstable or stable, and is
            // not limited to the stopped state.
            return state == CommunicationEngineState.InstrumentStopped
                   || state == CommunicationEngineState.WaitVaccum
                   || state == CommunicationEngineState.InstrumentUnstable
                   || state == CommunicationEngineState.InstrumentStable;
        }

        /// <summary>
        /// シャットダウン実行可能かを判定する。
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>

        /// <returns>シャットダウン実行可能の場合true。</returns>
        public static bool CanShutDown(this CommunicationEngineState state)
        {
            // Shutdown is refused when the instrument is already stopped and in all acquisition or
            // other states. It is allowed only while waiting for vacuum or while the instrument is
            // running unstable or stable.
            switch (state)
            {
                case CommunicationEngineState.InstrumentStopped:
                    return false;
                case CommunicationEngineState.WaitVaccum:
                case CommunicationEngineState.InstrumentUnstable:
                case CommunicationEngineState.InstrumentStable:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 測定スタンバイ可能な状態か判定する。
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>

        /// <returns>測定スタンバイ可能かの結果。</returns>
        public static bool CanStandbyAcquisition(this CommunicationEngineState state)
        {
            // Standby uses the same three states as sending a method, so it is not possible once
            // an acquisition method has been sent.
            return CanSendAcquistionMethod(state);
        }

        /// <summary>
        /// 測定開始（トリガ）を開始できる状態かを判定する。
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>

        /// <returns>測定開始（トリガ）を開始できるかの結果。</returns>
        public static bool CanStartAcquisitionManually(this CommunicationEngineState state)
        {
            // The same states as IsReadyForAcquisition with unstable start allowed, but with no
            // option to refuse Unstable.
            return state == CommunicationEngineState.AcquisitionUnstable
                   || state == CommunicationEngineState.AcquisitionStable;
        }

        /// <summary>
        /// ピークモニターが可能かを判定する。
        /// </summary>
        /// <param name="state"><see cref="CommunicationEngineState"/>.</param>
        /// <returns>PM可能かの結果。</returns>
        public static bool CanStartPeakMonitorScan(this CommunicationEngineState state)
        {
            // A peak monitor scan can start only after a manual tuning method has been sent.
            // Standby for it goes through CanSendAcquistionMethod.
            return state == CommunicationEngineState.ManualTuningMethodSent;
        }

        public static bool CanStandbyPeakMonitorScan(this CommunicationEngineState state)
        {
            return CanSendAcquistionMethod(state);
        }

        private static bool CanSendAcquistionMethod(this CommunicationEngineState state)
        {
            // A method can be sent only while the instrument is powered up and idle. Stopped and
            // every acquisition state return false.
            return state == CommunicationEngineState.WaitVaccum
                   || state == CommunicationEngineState.InstrumentUnstable
                   || state == CommunicationEngineState.InstrumentStable;
        }

        public static bool CanSendManualAcquisitionMethod(this CommunicationEngineState state)
        {
            return CanSendAcquistionMethod(state);
        }
    }
}
