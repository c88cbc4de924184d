/*
 * Turns the communication engine's state, or a wider synchronized state that also carries tuning
 * and system-check progress, into a single MonitorStatus for display. Every mapped result is
 * recorded in one static field before it is returned. States with no display meaning of their own
 * return that recorded value, so a result can depend on earlier calls. The field is shared by all
 * callers in the process.
 */
using System;
using Calvetix.MIVILIA.Debugger;

namespace Calvetix.MIVILIA
{
  /// <summary>
  /// ステータス表示用拡張メソッド
  /// </summary>
  public static class MonitorStatusExtentions
  {
    #region ステータス履歴

    /// <summary>
    /// 現在のステータス
    /// </summary>
    static MonitorStatus CurrentMonitorStatus;

    /// <summary>
    /// ステータスを設定する
    /// </summary>
    static MonitorStatus SetMonitorStatus( MonitorStatus monitorStatus )
    {
      // Until the first call stores a value, the field holds the enum's zero value, which
      // transitional states would then return.
      CurrentMonitorStatus = monitorStatus;
      return CurrentMonitorStatus;
    }

    #endregion

    #region ConvertToMonitorStatus - CEの状態からステータスを返す

    /// <summary>
    /// CeStateの状態から 大小比較、非使用スコープメソッドを除いています
    /// </summary>
    public static MonitorStatus ConvertToMonitorStatus( GUMSynchronizedState gumSynchronizedState )
    {
      // AutoTuning実行中
      if( gumSynchronizedState.AutoTuningProgress.Status == TuningStatus.Running )
      {
        // Auto-tuning takes priority over everything else, then a running or aborting system
        // check, and only then the engine state.
        return SetMonitorStatus( MonitorStatus.Autotuning );
      }
      // システムチェック実行中
      if( gumSynchronizedState.SystemCheckStatus == SystemCheckStatus.Running ||
          gumSynchronizedState.SystemCheckStatus == SystemCheckStatus.Aborting )
      {
        return SetMonitorStatus( MonitorStatus.SystemChecking );
      }
      return gumSynchronizedState.CeState.ConvertToMonitorStatus();
    }

    /// <summary>
    /// CE の状態からステータスを返す
    /// </summary>
    public static MonitorStatus ConvertToMonitorStatus( this CommunicationEngineState ceState )
    {
      switch( ceState )
      {
        case CommunicationEngineState.NotConnected:
          return SetMonitorStatus( MonitorStatus.NotConnected );
        case CommunicationEngineState.InstrumentStopped:
        case CommunicationEngineState.WaitVaccum:
          return SetMonitorStatus( MonitorStatus.Vacuum_NotReady );
        case CommunicationEngineState.InstrumentUnstable:
        case CommunicationEngineState.AcquisitionMethodSent:
        case CommunicationEngineState.AcquisitionUnstable:
        case CommunicationEngineState.ManualTuningMethodSent:
        case CommunicationEngineState.ManualAcquisitionMethodSent:
          return SetMonitorStatus( MonitorStatus.AcquisitionStandby_NotReady );
        case CommunicationEngineState.InstrumentStable:
        case CommunicationEngineState.AcquisitionStable:
          return SetMonitorStatus( MonitorStatus.AcquisitionStandby_Ready );
        case CommunicationEngineState.AcquisitionRunning:
        case CommunicationEngineState.AcquisitionFinalizing:
        case CommunicationEngineState.AcquisitionAborting:
        case CommunicationEngineState.ManualAcquisitionRunning:
          return SetMonitorStatus( MonitorStatus.AcquisitionRunning );
        case CommunicationEngineState.ManualTuningRunning:
          return SetMonitorStatus( MonitorStatus.PeakMonitorRunning );
        case CommunicationEngineState.PortOpened:
        case CommunicationEngineState.Initialized:
        case CommunicationEngineState.FirmwareUpdating:
        case CommunicationEngineState.FirmwareRebooting:
        case CommunicationEngineState.FirmwareDisconnect:
          // Port-opening, initialization and firmware states return the last recorded status
          // unchanged and record nothing.
          return CurrentMonitorStatus;
        default:
          // An unlisted state is logged and reported as NotConnected but not recorded, so a later
          // transitional state still repeats the previous status.
          DebugLog.OutputError( "Invalid CE State => " + ceState.ToString() );
          return MonitorStatus.NotConnected;
      }
    }

    #endregion

    #region ToEnum - static メゾッド

    /// <summary>
    /// integer値を列挙型に変換する。
    /// </summary>
    /// <param name="value">変換されるinteger値。</param>
    /// <returns>有効な場合は変換後の列挙型、無効な場合はDefault</returns>
    public static MonitorStatus ToEnum( int value )
    {
      // An undefined value is only logged; the cast still goes ahead, so the caller can receive a
      // value outside the named members.
      if( !Enum.IsDefined( typeof( MonitorStatus ), value ) )
      {
        DebugLog.OutputError( "value = " + value );
      }
      return (MonitorStatus)value;
    }

    #endregion

  }
}
