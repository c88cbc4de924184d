#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// 装置モデル
  /// </summary>
  public enum MSModel {
    /// <summary>
    /// 未設定
    /// </summary>
    [pbr::OriginalName("MSMODEL_NoSetting")] NoSetting = 0,
    /// <summary>
    /// CoMS
    /// </summary>
    [pbr::OriginalName("MSMODEL_CoMS")] CoMs = 1,
    [pbr::OriginalName("MSMODEL_MSNT")] Msnt = 2,
  }

  /// <summary>
  ///動作モード
  /// </summary>
  public enum OperatingModeMSNT {
    /// <summary>
    /// MSNT仕様
    /// </summary>
    [pbr::OriginalName("OPERATINGMODEMSNT_original")] Original = 0,
    /// <summary>
    /// CoMS(6000)互換仕様
    /// </summary>
    [pbr::OriginalName("OPERATINGMODEMSNT_compatible")] Compatible = 1,
  }

  /// <summary>
  ///m/z Scan/Const
  /// </summary>
  public enum MzScanOrConst {
    /// <summary>
    /// Const
    /// </summary>
    [pbr::OriginalName("MZSCANORCONST_Const")] Const = 0,
    /// <summary>
    /// Scan
    /// </summary>
    [pbr::OriginalName("MZSCANORCONST_Scan")] Scan = 1,
  }

  /// <summary>
  /// Polarity
  /// </summary>
  public enum Polarity {
    /// <summary>
    /// POSITIVE
    /// </summary>
    [pbr::OriginalName("POLARITY_positive")] Positive = 0,
    /// <summary>
    /// NEGATIVE
    /// </summary>
    [pbr::OriginalName("POLARITY_negative")] Negative = 1,
  }

  /// <summary>
  ///測定モード
  /// </summary>
  public enum MeasureMode {
    [pbr::OriginalName("MEASUREMODE_base")] Base = 0,
    [pbr::OriginalName("MEASUREMODE_peak")] Peak = 1,
    [pbr::OriginalName("MEASUREMODE_scan")] Scan = 2,
    [pbr::OriginalName("MEASUREMODE_step")] Step = 3,
    [pbr::OriginalName("MEASUREMODE_detector_tuning")] DetectorTuning = 4,
    [pbr::OriginalName("MEASUREMODE_discriminative_tuning")] DiscriminativeTuning = 5,
  }

  /// <summary>
  ///検出器検出区分
  /// </summary>
  public enum SurveyType {
    [pbr::OriginalName("SURVEYTYPE_normal")] Normal = 0,
    [pbr::OriginalName("SURVEYTYPE_survey_event")] SurveyEvent = 10,
    [pbr::OriginalName("SURVEYTYPE_dependent_event")] DependentEvent = 20,
  }

  /// <summary>
  ///分解能
  /// </summary>
  public enum Resolution {
    [pbr::OriginalName("RESOLUTION_unit")] Unit = 0,
  }

  /// <summary>
  ///バージョン
  /// </summary>
  public enum Version {
    /// <summary>
    /// 未設定（降格処理で使用）
    /// </summary>
    [pbr::OriginalName("VERSION_invalid")] Invalid = 0,
    /// <summary>
    /// 初版
    /// </summary>
    [pbr::OriginalName("VERSION_version1")] Version1 = 1,
    [pbr::OriginalName("VERSION_version2")] Version2 = 2,
  }

  /// <summary>
  ///電圧制御モード(４重極/ＭＳ)
  /// </summary>
  public enum VoltageControlMode {
    [pbr::OriginalName("VOLTAGECONTROLMODE_q1_ms")] Q1Ms = 0,
  }

  /// <summary>
  ///電圧テーブル_項目
  /// </summary>
  public enum VoltageTableNumber {
    [pbr::OriginalName("VOLTAGETABLENUMBER_invalid")] Invalid = 0,
    [pbr::OriginalName("VOLTAGETABLENUMBER_ei_not_use_cid")] EiNotUseCid = 1,
    [pbr::OriginalName("VOLTAGETABLENUMBER_ci_not_use_cid")] CiNotUseCid = 2,
    [pbr::OriginalName("VOLTAGETABLENUMBER_sei_not_use_cid")] SeiNotUseCid = 3,
    [pbr::OriginalName("VOLTAGETABLENUMBER_nci_not_use_cid")] NciNotUseCid = 4,
    [pbr::OriginalName("VOLTAGETABLENUMBER_sci_not_use_cid")] SciNotUseCid = 5,
    [pbr::OriginalName("VOLTAGETABLENUMBER_ei_use_cid")] EiUseCid = 9,
    [pbr::OriginalName("VOLTAGETABLENUMBER_ci_use_cid")] CiUseCid = 10,
    [pbr::OriginalName("VOLTAGETABLENUMBER_sei_use_cid")] SeiUseCid = 11,
    [pbr::OriginalName("VOLTAGETABLENUMBER_nci_use_cid")] NciUseCid = 12,
    [pbr::OriginalName("VOLTAGETABLENUMBER_sci_use_cid")] SciUseCid = 13,
  }

  /// <summary>
  ///H/W構成
  ///----装置共通設定----
  /// </summary>
  public enum MFCType {
    [pbr::OriginalName("MFCTYPE_NONE")] None = 0,
    [pbr::OriginalName("MFCTYPE_ELFLOW")] Elflow = 1,
  }

  /// <summary>
  ///----装置領域----
  ///PLD通信ステータス
  /// </summary>
  public enum PLDCommunicationStatus {
    /// <summary>
    /// PLD間通信エラーなし
    /// </summary>
    [pbr::OriginalName("PLDCOMMUNICATONSTATUS_Normal")] PldcommunicatonstatusNormal = 0,
    /// <summary>
    /// PLD間通信タイムアウトありエラー
    /// </summary>
    [pbr::OriginalName("PLDCOMMUNICATONSTATUS_Timeout")] PldcommunicatonstatusTimeout = 1,
  }

  /// <summary>
  ///MSNT_SystemStatus_受信
  ///系統状態
  /// </summary>
  public enum SystemStatusContentMSNT {
    /// <summary>
    /// 不明
    /// </summary>
    [pbr::OriginalName("SYSTEMSTATUSCONTENTMSNT_Unknown")] Unknown = 0,
    /// <summary>
    /// 未準備(システム停止)
    /// </summary>
    [pbr::OriginalName("SYSTEMSTATUSCONTENTMSNT_Stop")] Stop = 1,
    /// <summary>
    /// 真空待ち
    /// </summary>
    [pbr::OriginalName("SYSTEMSTATUSCONTENTMSNT_WaitVacuum")] WaitVacuum = 2,
    /// <summary>
    /// 未準備(システム起動中・システム停止中・回路異常)
    /// </summary>
    [pbr::OriginalName("SYSTEMSTATUSCONTENTMSNT_NotReady")] NotReady = 3,
    /// <summary>
    /// 準備完了
    /// </summary>
    [pbr::OriginalName("SYSTEMSTATUSCONTENTMSNT_Ready")] Ready = 4,
  }

  /// <summary>
  ///電源スイッチ状態
  ///POWER_SW_STATUS_MSNTと定義すると、プロトコル版が異なるモジュールの制御ソフトで、
  ///インクルードパス違いによるビルドエラー（定義重複）が発生するので注意
  /// </summary>
  public enum PowerSwitchStatusMSNT {
    /// <summary>
    /// シャットダウン完了
    /// </summary>
    [pbr::OriginalName("POWERSWITCHSTATUSMSNT_ShutdownFinished")] ShutdownFinished = 0,
    /// <summary>
    /// スタートアップ完了(スタンバイ状態)
    /// </summary>
    [pbr::OriginalName("POWERSWITCHSTATUSMSNT_StartupFinished")] StartupFinished = 1,
    /// <summary>
    /// スタートアップ実施中
    /// </summary>
    [pbr::OriginalName("POWERSWITCHSTATUSMSNT_StartupRun")] StartupRun = 2,
    /// <summary>
    /// シャットダウン実施中
    /// </summary>
    [pbr::OriginalName("POWERSWITCHSTATUSMSNT_ShutdownRun")] ShutdownRun = 3,
  }

  /// <summary>
  ///状態回路異常
  /// </summary>
  public enum ProtectingCircuitStatusMSNT {
    /// <summary>
    /// 正常
    /// </summary>
    [pbr::OriginalName("PROTECTINGCIRCUITSTATUSMSNT_Normal")] Normal = 0,
    /// <summary>
    /// 過熱
    /// </summary>
    [pbr::OriginalName("PROTECTINGCIRCUITSTATUSMSNT_OverHeat")] OverHeat = 1,
    /// <summary>
    /// 回路異常
    /// </summary>
    [pbr::OriginalName("PROTECTINGCIRCUITSTATUSMSNT_CircuitError")] CircuitError = 2,
  }

  /// <summary>
  ///センサ状態
  /// </summary>
  public enum SensorStatusMSNT {
    /// <summary>
    /// 正常
    /// </summary>
    [pbr::OriginalName("SENSORSTATUSMSNT_Normal")] Normal = 0,
    /// <summary>
    /// 断線
    /// </summary>
    [pbr::OriginalName("SENSORSTATUSMSNT_Cut")] Cut = 1,
    /// <summary>
    /// 短絡
    /// </summary>
    [pbr::OriginalName("SENSORSTATUSMSNT_Short")] Short = 2,
  }

  /// <summary>
  ///ファン状態
  /// </summary>
  public enum eFanStatus {
    /// <summary>
    /// オフ
    /// </summary>
    [pbr::OriginalName("EFANSTATUS_Off")] Off = 0,
    /// <summary>
    /// 監視中(正常)
    /// </summary>
    [pbr::OriginalName("EFANSTATUS_MonitoringNormal")] MonitoringNormal = 1,
    /// <summary>
    /// 監視中(異常)
    /// </summary>
    [pbr::OriginalName("EFANSTATUS_MonitoringError")] MonitoringError = 2,
  }

  /// <summary>
  ///リークチェック失敗確定要因
  /// </summary>
  public enum LeakCheckFailReason {
    /// <summary>
    /// 要因不明
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_NOTHING")] Nothing = 0,
    /// <summary>
    /// ピーク読み込み不可能
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_NO_PEAK")] NoPeak = 1,
    /// <summary>
    /// 検出器出力NG
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_INTENSITY")] Intensity = 2,
    /// <summary>
    /// 検出器飽和
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_SATURATE")] Saturate = 3,
    /// <summary>
    /// 未ベント
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_VACUUM")] Vacuum = 4,
    /// <summary>
    /// 検出器電圧異常
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_HV")] Hv = 5,
    /// <summary>
    /// リークチェック状態 != MSNT_SC_PROGRESS
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_STOP")] Stop = 6,
    /// <summary>
    /// SC可能状態に該当せず（スタンバイ、検出器起動中など）
    /// </summary>
    [pbr::OriginalName("LEAKCHECKFAILREASON_UNCHECKABLE")] Uncheckable = 7,
  }

  /// <summary>
  ///リークチェック結果
  /// </summary>
  public enum LeakCheckResultType {
    /// <summary>
    /// 未実施
    /// </summary>
    [pbr::OriginalName("LEAKCHECKRESULTTYPE_INIT")] Init = 0,
    /// <summary>
    /// 正常
    /// </summary>
    [pbr::OriginalName("LEAKCHECKRESULTTYPE_OK")] Ok = 1,
    /// <summary>
    /// リーク検出
    /// </summary>
    [pbr::OriginalName("LEAKCHECKRESULTTYPE_NG")] Ng = 2,
    /// <summary>
    /// 実行不能（リーク判定実行時にリークチェック状態が不正だった）
    /// </summary>
    [pbr::OriginalName("LEAKCHECKRESULTTYPE_IMPOSSIBLE")] Impossible = 3,
  }

  /// <summary>
  ///リーク管理パラメータテーブル識別子
  /// </summary>
  public enum LeakCheckParameterTableNumberMSNT {
    /// <summary>
    /// Vacuumready_リークパラメータ管理テーブル番号
    /// </summary>
    [pbr::OriginalName("LeakCheckParameterTableNumberMSNT_VacuumReady")] VacuumReady = 0,
    /// <summary>
    /// EasyStop_リークパラメータ管理テーブル番号
    /// </summary>
    [pbr::OriginalName("LeakCheckParameterTableNumberMSNT_EasyStop")] EasyStop = 1,
    /// <summary>
    /// システムチェック_リークパラメータ管理テーブル番号
    /// </summary>
    [pbr::OriginalName("LeakCheckParameterTableNumberMSNT_SystemCheck")] SystemCheck = 2,
  }

  /// <summary>
  ///真空引き処理状態
  /// </summary>
  public enum VacuumStartProcessMSNT {
    /// <summary>
    /// 真空引き処理なし(オフ)
    /// </summary>
    [pbr::OriginalName("VACUUMSTARTPROCESSMSNT_Off")] Off = 0,
    /// <summary>
    /// LVClose処理中
    /// </summary>
    [pbr::OriginalName("VACUUMSTARTPROCESSMSNT_LvClose")] LvClose = 1,
    /// <summary>
    /// FPバルブON
    /// </summary>
    [pbr::OriginalName("VACUUMSTARTPROCESSMSNT_FpOn")] FpOn = 2,
    /// <summary>
    /// TMPバルブON
    /// </summary>
    [pbr::OriginalName("VACUUMSTARTPROCESSMSNT_TmpOn")] TmpOn = 3,
    /// <summary>
    /// 準備完了
    /// </summary>
    [pbr::OriginalName("VACUUMSTARTPROCESSMSNT_WaitReady")] WaitReady = 4,
  }

  /// <summary>
  ///真空解放処理状態
  /// </summary>
  public enum VacuumStopProcessMSNT {
    /// <summary>
    /// 真空解放処理なし(オフ)
    /// </summary>
    [pbr::OriginalName("VACUUMSTOPPROCESSMSNT_Off")] Off = 0,
    /// <summary>
    /// 冷却待機中
    /// </summary>
    [pbr::OriginalName("VACUUMSTOPPROCESSMSNT_WaitCooling")] WaitCooling = 1,
    /// <summary>
    /// TMP OFF処理中
    /// </summary>
    [pbr::OriginalName("VACUUMSTOPPROCESSMSNT_TmpOff")] TmpOff = 2,
    /// <summary>
    /// FP OFF処理中
    /// </summary>
    [pbr::OriginalName("VACUUMSTOPPROCESSMSNT_FpOff")] FpOff = 3,
    /// <summary>
    /// LV Open処理中
    /// </summary>
    [pbr::OriginalName("VACUUMSTOPPROCESSMSNT_LvOpen")] LvOpen = 4,
  }

  /// <summary>
  ///手動操作コマンド
  ///スイッチ、ユーザによる手動操作値が混在しており、切り分けが困難なため、INT16などを代表値として扱う。
  ///必要に応じキャストする前提とする
  /// </summary>
  public enum ManualCommandMSNT {
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_dummy")] SwitchDummy = 0,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_polarity")] SwitchPolarity = 1,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_force_output")] SwitchForceOutput = 2,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_allhv")] SwitchAllhv = 16,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_q1_rf")] SwitchQ1Rf = 17,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_dethv")] SwitchDethv = 20,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cdhv")] SwitchCdhv = 21,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_emhv")] SwitchEmhv = 22,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_fil")] SwitchFil = 48,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_rf")] SetQ1Rf = 257,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_res")] SetQ1Res = 258,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_prerod")] SetQ1Prerod = 259,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_mainrod")] SetQ1Mainrod = 260,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_cdhv")] SetCdhv = 288,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_emhv")] SetEmhv = 289,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_lens1")] SetLens1 = 352,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_lens2")] SetLens2 = 353,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_lens3")] SetLens3 = 354,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_lens4")] SetLens4 = 355,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_filev")] SetFilev = 356,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_filem")] SetFilem = 357,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_fil_sel")] SwitchFilSel = 358,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_fil_mode")] SwitchFilMode = 359,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_frequency")] SetQ1Frequency = 416,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_resist_gain")] SetQ1ResistGain = 417,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_resist_mz")] SetQ1ResistMz = 418,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_resist_gain_coarse")] SetQ1ResistGainCoarse = 423,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_resist_mz_coarse")] SetQ1ResistMzCoarse = 424,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1_frequency_dds")] SetQ1FrequencyDds = 425,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_q1t_ctrl")] SwitchQ1TCtrl = 512,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1t_temp")] SetQ1TTemp = 513,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_q1t_power")] SetQ1TPower = 514,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_ist_ctrl")] SwitchIstCtrl = 608,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_ist_temp")] SetIstTemp = 609,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_ist_power")] SetIstPower = 610,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_gcift_ctrl")] SwitchGciftCtrl = 624,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_gcift_temp")] SetGciftTemp = 625,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_gcift_power")] SetGciftPower = 626,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_dit_ctrl")] SwitchDitCtrl = 640,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_dit_temp")] SetDitTemp = 641,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_dit_power")] SetDitPower = 642,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cig_vlv_ctrl")] SwitchCigVlvCtrl = 928,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cig_flow_ctrl")] SwitchCigFlowCtrl = 929,
    [pbr::OriginalName("MANUALCOMMANDMSNT_set_cig_flow")] SetCigFlow = 930,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cig_vlv1_in")] SwitchCigVlv1In = 931,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cig_vlv2_in")] SwitchCigVlv2In = 932,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cig_vlv_rel")] SwitchCigVlvRel = 933,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cig_vlv_stop")] SwitchCigVlvStop = 934,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_vac_ctrl")] SwitchVacCtrl = 1025,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_leak_vlv")] SwitchLeakVlv = 1026,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_fp1")] SwitchFp1 = 1027,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_tmp")] SwitchTmp = 1028,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_ig")] SwitchIg = 1030,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_cooling_leak_vlv")] SwitchCoolingLeakVlv = 1031,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_fp2")] SwitchFp2 = 1034,
    [pbr::OriginalName("MANUALCOMMANDMSNT_switch_std_sample")] SwitchStdSample = 1153,
  }

  /// <summary>
  ///時間ID一覧
  ///積算項目の定義に合わせて使用可能なIDは使用する。
  /// </summary>
  public enum TimeIDMSNT {
    /// <summary>
    /// 無効
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_Invalid")] Invalid = 0,
    /// <summary>
    /// 装置運転時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_Instrument_UsedTime")] InstrumentUsedTime = 1,
    /// <summary>
    /// フォアライン1使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_ForelinePump1_UsedTime")] ForelinePump1UsedTime = 2,
    /// <summary>
    /// フォアライン1オイル交換時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_ForelinePump1_Oil_UsedTime")] ForelinePump1OilUsedTime = 3,
    /// <summary>
    /// フォアライン1フィルタ交換時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_ForelinePump1_Filter_UsedTime")] ForelinePump1FilterUsedTime = 4,
    /// <summary>
    /// TMP使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_TMP_UsedTime")] TmpUsedTime = 5,
    /// <summary>
    /// IGC使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_IonGauge_UsedTime")] IonGaugeUsedTime = 7,
    /// <summary>
    /// 検出器使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_Detector_UsedTime")] DetectorUsedTime = 8,
    /// <summary>
    /// 検出器保護作動回数
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_ProtectDetector_Count")] ProtectDetectorCount = 9,
    /// <summary>
    /// 飽和作動回数
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_Saturation_Count")] SaturationCount = 10,
    /// <summary>
    /// 極性切替作動回数
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_Polarity_SwitchCount")] PolaritySwitchCount = 13,
    /// <summary>
    /// 標準試料LINE1使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_StandardSample1_UsedTime")] StandardSample1UsedTime = 16,
    /// <summary>
    /// 標準試料LINE2使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_StandardSample2_UsedTime")] StandardSample2UsedTime = 17,
    /// <summary>
    /// イオン化部フィラメント使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_IonSource_UsedTime")] IonSourceUsedTime = 18,
    /// <summary>
    /// フィラメント系統１　使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_Filament1_UsedTime")] Filament1UsedTime = 19,
    /// <summary>
    /// フィラメント系統２　使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_Filament2_UsedTime")] Filament2UsedTime = 20,
    /// <summary>
    /// フォアライン2使用時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_ForelinePump2_UsedTime")] ForelinePump2UsedTime = 21,
    /// <summary>
    /// フォアライン2オイル交換時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_ForelinePump2_Oil_UsedTime")] ForelinePump2OilUsedTime = 22,
    /// <summary>
    /// フォアライン2フィルタ交換時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_ForelinePump2_Filter_UsedTime")] ForelinePump2FilterUsedTime = 23,
    /// <summary>
    /// DI測定時間
    /// </summary>
    [pbr::OriginalName("TIMEIDMSNT_DI_MeasurementTime")] DiMeasurementTime = 24,
  }

  /// <summary>
  /// 電圧ID
  /// </summary>
  public enum MSNTVoltageID {
    /// <summary>
    /// 値としては使われていない。
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_Invalid")] Invalid = 0,
    /// <summary>
    /// Rf
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_RF")] Rf = 1,
    /// <summary>
    /// Resolution
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_Resolution")] Resolution = 2,
    /// <summary>
    /// Prerod bias
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_PrerodBias")] PrerodBias = 3,
    /// <summary>
    /// Mainrod bias
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_MainrodBias")] MainrodBias = 4,
    /// <summary>
    /// Conversion dynode
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_ConversionDynode")] ConversionDynode = 16,
    /// <summary>
    /// Detector HV
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_DetectorHV")] DetectorHv = 17,
    /// <summary>
    /// Fil Ev
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_FilEv")] FilEv = 18,
    /// <summary>
    /// Fil Em
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_FilEm")] FilEm = 19,
    /// <summary>
    /// Lens1 bias
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_Lens1Bias")] Lens1Bias = 20,
    /// <summary>
    /// Lens2 Bias
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_Lens2Bias")] Lens2Bias = 21,
    /// <summary>
    /// Lens3 Bias
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_Lens3Bias")] Lens3Bias = 22,
    /// <summary>
    /// Lens4 Bias
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_Lens4Bias")] Lens4Bias = 23,
    /// <summary>
    /// mz
    /// </summary>
    [pbr::OriginalName("MSNTVOLTAGEID_mz")] Mz = 65,
  }

  /// <summary>
  ///調整モード
  /// </summary>
  public enum TuningMode {
    /// <summary>
    /// 質量校正
    /// </summary>
    [pbr::OriginalName("TUNINGMODE_Q1_SCAN")] Q1Scan = 0,
  }

  /// <summary>
  ///調整状態
  /// </summary>
  public enum TuningState {
    /// <summary>
    /// 装置デフォルト値
    /// </summary>
    [pbr::OriginalName("TUNINGSTATE_default")] Default = 0,
    /// <summary>
    /// 自動調整完了
    /// </summary>
    [pbr::OriginalName("TUNINGSTATE_auto_tuned")] AutoTuned = 1,
    /// <summary>
    /// 手動調整完了
    /// </summary>
    [pbr::OriginalName("TUNINGSTATE_manual_tuned")] ManualTuned = 2,
  }

  /// <summary>
  /// ロッドの極性を選択
  /// </summary>
  public enum RodPolarity {
    /// <summary>
    /// barを付ける
    /// </summary>
    [pbr::OriginalName("RODPOLARITY_a_mode")] AMode = 0,
    [pbr::OriginalName("RODPOLARITY_b_mode")] BMode = 1,
  }

  /// <summary>
  /// TMP種別
  /// </summary>
  public enum TMPTypeMSNT {
    /// <summary>
    /// 使用しない
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_None")] None = 0,
    /// <summary>
    /// TMP70
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_calvetix_70")] Calvetix70 = 1,
    /// <summary>
    /// TMP300
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_calvetix_300")] Calvetix300 = 2,
    /// <summary>
    /// TMP200/200
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_calvetix_200_200")] Calvetix200200 = 3,
    /// <summary>
    /// TMP80
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_pfeiffer_80")] Pfeiffer80 = 4,
    /// <summary>
    /// TMP300
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_pfeiffer_300")] Pfeiffer300 = 5,
    /// <summary>
    /// TMP270/270
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_pfeiffer_270_270")] Pfeiffer270270 = 6,
    /// <summary>
    /// TMP85
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_edwards_85")] Edwards85 = 7,
    /// <summary>
    /// TMP240
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_edwards_240")] Edwards240 = 8,
    /// <summary>
    /// TMP200/200
    /// </summary>
    [pbr::OriginalName("TMPTypeMSNT_edwards_200_200")] Edwards200200 = 9,
  }

  /// <summary>
  /// TMP監視装置接続C/B種別
  /// </summary>
  public enum TMPMonitorType {
    [pbr::OriginalName("TMPMONITORTYPE_None")] None = 0,
    [pbr::OriginalName("TMPMONITORTYPE_Edwards")] Edwards = 1,
    [pbr::OriginalName("TMPMONITORTYPE_Pfeiffer")] Pfeiffer = 2,
    [pbr::OriginalName("TMPMONITORTYPE_Calvetix")] Calvetix = 3,
  }

  /// <summary>
  /// 導入部バルブ番号
  /// </summary>
  public enum IntroValveNumberMSNT {
    [pbr::OriginalName("INTROVALVENUMBERMSNT_ValveNone")] ValveNone = 0,
    [pbr::OriginalName("INTROVALVENUMBERMSNT_Valve1")] Valve1 = 1,
    [pbr::OriginalName("INTROVALVENUMBERMSNT_Valve2")] Valve2 = 2,
  }

  /// <summary>
  ///ループ制御モード
  /// </summary>
  public enum LoopControlMode {
    [pbr::OriginalName("LOOPCONTROLMODE_Event_Time_Control")] EventTimeControl = 0,
    [pbr::OriginalName("LOOPCONTROLMODE_Loop_Time_Control")] LoopTimeControl = 1,
  }

}

#endregion Designer generated code
