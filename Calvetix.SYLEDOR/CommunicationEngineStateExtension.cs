/*
 * Pure extension predicates over CommunicationEngineState that the program calls to decide whether
 * the port is open, the instrument is powered, data is being acquired, or a given command may
 * start. Each method checks one value and keeps no state, so call order does not matter. The first
 * three methods use exclusion lists, so any state they do not name returns true. The rest use
 * inclusion lists, so any state they do not name returns false. Several standby and manual-method
 * checks share one private helper.
 */
namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// 通信エンジン状態の状態の拡張メソッドクラス.
    /// </summary>
    public static class CommunicationEngineStateExtension
    {
        /// <summary>
        /// 指定した装置状態から、ポートがオープンされている状態か判定を行います.
        /// </summary>
        /// <param name="state">判定を行う装置状態</param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool IsPortOpened(this CommunicationEngineState state)
        {
            // Only NotConnected is excluded, so every other state, including the firmware and
            // shutdown states, counts as port open.
            return state != CommunicationEngineState.NotConnected;
        }

        public static bool IsInitialized(this CommunicationEngineState state)
        {
            // Stricter than IsPortOpened by one state: PortOpened itself returns false here, so a
            // port that is open but has not moved past that state is not treated as initialized.
            return state != CommunicationEngineState.NotConnected && state != CommunicationEngineState.PortOpened;
        }

        /// <summary>
        /// 指定した装置状態から、装置が動作可能な状態か判定を行います.
        /// </summary>
        /// <param name="state">判定を行う装置状態</param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool IsPowerOn(this CommunicationEngineState state)
        {
            // Excludes the two connection states plus DuringShutdown and InstrumentStopped; for
            // example ManualTuningMethodSent or any firmware state is not listed, so it returns
            // true.
            return state != CommunicationEngineState.NotConnected &&
                    state != CommunicationEngineState.PortOpened &&
                    state != CommunicationEngineState.DuringShutdown &&
                    state != CommunicationEngineState.InstrumentStopped;
            // 新たに装置状態を追加した際は確認を必ずして実装を行うこと.
        }

        /// <summary>
        /// ファームウェア更新中状態かを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool IsFirmwareUpdatingStatus(this CommunicationEngineState state)
        {
            // Three firmware states return true; any other value leaves the switch and reaches the
            // false below.
            switch(state)
            {
                case CommunicationEngineState.FirmwareUpdating:
                case CommunicationEngineState.FirmwareRebooting:
                case CommunicationEngineState.FirmwareDisconnect:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// データ取得中かどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool IsDataAcquiring(this CommunicationEngineState state)
        {
            // Covers the acquisition states from method sent to finalizing and the three plot
            // states; AcquisitionAborting is not listed, so an aborting run reports false here.
            switch(state)
            {
                case CommunicationEngineState.AcquisitionMethodSent:
                case CommunicationEngineState.AcquisitionUnstable:
                case CommunicationEngineState.AcquisitionStable:
                case CommunicationEngineState.AcquisitionRunning:
                case CommunicationEngineState.AcquisitionFinalizing:
                case CommunicationEngineState.PlotMethodSent:
                case CommunicationEngineState.PlotStable:
                case CommunicationEngineState.PlotRunning:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// データ取得中(Acquisition)を開始できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <param name="allowsUnstableStart"></param>
        /// <returns></returns>
        public static bool IsReadyForAcquisition(this CommunicationEngineState state, bool allowsUnstableStart)
        {
            // Example: AcquisitionUnstable returns false when allowsUnstableStart is false and
            // true when it is true; AcquisitionStable and PlotStable return true whatever the flag
            // is.
            switch (state)
            {
                case CommunicationEngineState.AcquisitionUnstable:
                    return allowsUnstableStart;
                case CommunicationEngineState.AcquisitionStable:
                case CommunicationEngineState.PlotStable:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// メソッド送信状態へ遷移可能かどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanDownloadMethod(this CommunicationEngineState state)
        {
            // Inclusion list: the connection states, firmware states, ManualTuningMethodSent and
            // InstrumentStopped are not named, so they return false, while DuringShutdown and
            // InstrumentOff return true even though IsPowerOn is false for DuringShutdown.
            switch (state)
            {
                case CommunicationEngineState.Initialized:
                case CommunicationEngineState.DuringStartup:
                case CommunicationEngineState.DuringShutdown:
                case CommunicationEngineState.InstrumentUnstable:
                case CommunicationEngineState.InstrumentStable:
                case CommunicationEngineState.AcquisitionMethodSent:
                case CommunicationEngineState.AcquisitionUnstable:
                case CommunicationEngineState.AcquisitionStable:
                case CommunicationEngineState.AcquisitionRunning:
                case CommunicationEngineState.AcquisitionFinalizing:
                case CommunicationEngineState.AcquisitionAborting:
                case CommunicationEngineState.PlotMethodSent:
                case CommunicationEngineState.PlotStable:
                case CommunicationEngineState.PlotRunning:
                case CommunicationEngineState.InstrumentOff:
                    return true;
             
                default:
                    return false;
            }
        }

        /// <summary>
        /// ガスのコンディショニングの実行が可能かどうかを判定する。
        /// (ガスコンディショニング中は画面終了を不可とする為に、外部モジュールから呼ばれる。)
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStartUp(this CommunicationEngineState state)
        {
            // True only for the shutdown, off and two settled instrument states; DuringStartup is
            // absent, so a startup already under way returns false.
            switch (state)
            {
                case CommunicationEngineState.DuringShutdown:
                case CommunicationEngineState.InstrumentUnstable:
                case CommunicationEngineState.InstrumentStable:
                case CommunicationEngineState.InstrumentOff:
                    return true;

                default:
                    return false;
            }
        }
        
        /// <summary>
        /// 検出器OFF中へ遷移可能かどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>遷移可能の場合はtrue, 遷移不可はfalse</returns>
        public static bool CanShutDown(this CommunicationEngineState state)
        {
            // Allows exactly the same three states as CanSendAcquistionMethod but checks them
            // separately, so changing one list does not change the other.
            switch (state)
            {
                case CommunicationEngineState.DuringStartup:
                case CommunicationEngineState.InstrumentUnstable:
                case CommunicationEngineState.InstrumentStable:
                    return true;

                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Acquisition Standby へ遷移できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStandbyAcquisition(this CommunicationEngineState state)
        {
            // Delegates to the shared helper, so it is true only for DuringStartup,
            // InstrumentUnstable and InstrumentStable.
            return CanSendAcquistionMethod(state);
        }

        /// <summary>
        /// Acquisitionを手動で開始できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStartAcquisitionManually(this CommunicationEngineState state)
        {
            // Unlike IsReadyForAcquisition, AcquisitionUnstable is accepted without any flag and
            // PlotStable is rejected.
            if(state == CommunicationEngineState.AcquisitionUnstable ||
               state == CommunicationEngineState.AcquisitionStable)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Plot待機状態へ遷移できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStandbyPlot(this CommunicationEngineState state)
        {
            // Uses the same helper as acquisition standby, so plot standby and acquisition standby
            // are allowed in the same states.
            return CanSendAcquistionMethod(state);
        }

        /// <summary>
        /// Plotを開始できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStartPlot(this CommunicationEngineState state)
        {
            // Only PlotStable qualifies; PlotMethodSent and PlotRunning return false even though
            // CanStopPlot accepts them.
            if(state == CommunicationEngineState.PlotStable)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Plotを停止できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStopPlot(this CommunicationEngineState state)
        {
            // Accepts any of the three plot states, the same plot subset that IsDataAcquiring
            // counts.
            switch(state)
            {
                case CommunicationEngineState.PlotMethodSent:
                case CommunicationEngineState.PlotStable:
                case CommunicationEngineState.PlotRunning:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// PeakMonitor Scanを開始できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStartPeakMonitorScan(this CommunicationEngineState state)
        {
            // ManualTuningMethodSent is the only accepted state, and no other inclusion list in
            // this class names it.
            if (state == CommunicationEngineState.ManualTuningMethodSent)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// PeakMonitor Scan Standby 状態へ遷移できるかどうかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanStandbyPeakMonitorScan(this CommunicationEngineState state)
        {
            // Also routed through the shared helper, so peak-monitor standby follows the same
            // three states.
            return CanSendAcquistionMethod(state);
        }

        /// <summary>
        /// Common rule for every standby and manual-method check: the instrument must be starting
        /// up or in one of its two settled states. Any other state, including every acquisition and
        /// plot state, returns false.
        /// </summary>
        private static bool CanSendAcquistionMethod(this CommunicationEngineState state)
        {
            if(state == CommunicationEngineState.DuringStartup ||
               state == CommunicationEngineState.InstrumentUnstable ||
               state == CommunicationEngineState.InstrumentStable)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same helper, so a manual acquisition method can be sent in exactly the states where
        /// standby is allowed.
        /// </summary>
        public static bool CanSendManualAcquisitionMethod(this CommunicationEngineState state)
        {
            return CanSendAcquistionMethod(state);
        }

        /// <summary>
        /// MS Setting内容OFFへ遷移できるかを判定する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns>動作中の場合はtrue, 動作中以外はfalse</returns>
        public static bool CanMonSettingContentOff(this CommunicationEngineState state)
        {
            // Same as IsDataAcquiring except that AcquisitionAborting returns true and PlotStable
            // returns false.
            switch(state)
            {
                case CommunicationEngineState.AcquisitionMethodSent:
                case CommunicationEngineState.AcquisitionUnstable:
                case CommunicationEngineState.AcquisitionStable:
                case CommunicationEngineState.AcquisitionRunning:
                case CommunicationEngineState.AcquisitionFinalizing:
                case CommunicationEngineState.AcquisitionAborting:
                case CommunicationEngineState.PlotMethodSent:
                case CommunicationEngineState.PlotRunning:
                    return true;

                default:
                    return false;
            }
        }
    }
}
