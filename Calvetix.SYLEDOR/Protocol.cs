#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
namespace Calvetix.SYLEDOR {

  /// <summary>
  /// 通信データ標準ヘッダにて使用する機能ID
  /// </summary>
  public enum FunctionID {
    /// <summary>
    /// Command is 0, the protobuf default for an unset field, so a header without a function value
    /// reads as Command.
    /// </summary>
    [pbr::OriginalName("FUNCTIONID_command")] Command = 0,
    [pbr::OriginalName("FUNCTIONID_response")] Response = 1,
    [pbr::OriginalName("FUNCTIONID_message")] Message = 2,
  }

  /// <summary>
  /// コマンドコード
  /// </summary>
  public enum CommandCode {
    /// <summary>
    /// InvalidCommand takes 0, so an unset command field reads as InvalidCommand. The other codes
    /// cluster by upper byte; for example, 256 is 0x100 and 286 is 0x11E, both in the 0x1xx block.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_invalid_command")] InvalidCommand = 0,
    /// <summary>
    /// Set and Get pairs take adjacent numbers here and elsewhere, 16 and 17 being the
    /// communication-parameter pair.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_set_communication_parameter")] SetCommunicationParameter = 16,
    [pbr::OriginalName("COMMANDCODE_get_communication_parameter")] GetCommunicationParameter = 17,
    /// <summary>
    /// Codes 256 to 266 cover the voltage table and the tuning condition. Numbering then jumps to
    /// 272, so 267 to 271 have no member.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_set_acquisition_voltage_table")] SetAcquisitionVoltageTable = 256,
    [pbr::OriginalName("COMMANDCODE_get_acquisition_voltage_table")] GetAcquisitionVoltageTable = 257,
    [pbr::OriginalName("COMMANDCODE_output_acquisition_voltage_table")] OutputAcquisitionVoltageTable = 258,
    [pbr::OriginalName("COMMANDCODE_read_acquisition_voltage_table")] ReadAcquisitionVoltageTable = 259,
    [pbr::OriginalName("COMMANDCODE_reset_acquisition_voltage_table")] ResetAcquisitionVoltageTable = 260,
    [pbr::OriginalName("COMMANDCODE_save_acquisition_voltage_table")] SaveAcquisitionVoltageTable = 261,
    [pbr::OriginalName("COMMANDCODE_set_tuning_condition")] SetTuningCondition = 262,
    [pbr::OriginalName("COMMANDCODE_get_tuning_condition")] GetTuningCondition = 263,
    [pbr::OriginalName("COMMANDCODE_read_tuning_condition")] ReadTuningCondition = 264,
    [pbr::OriginalName("COMMANDCODE_reset_tuning_condition")] ResetTuningCondition = 265,
    [pbr::OriginalName("COMMANDCODE_save_tuning_condition")] SaveTuningCondition = 266,
    [pbr::OriginalName("COMMANDCODE_set_acquisition_parameter")] SetAcquisitionParameter = 272,
    [pbr::OriginalName("COMMANDCODE_set_time_program")] SetTimeProgram = 273,
    [pbr::OriginalName("COMMANDCODE_set_peak_monitor_parameter")] SetPeakMonitorParameter = 274,
    [pbr::OriginalName("COMMANDCODE_set_peak_monitor_event")] SetPeakMonitorEvent = 275,
    [pbr::OriginalName("COMMANDCODE_set_manual_acquisition_parameter")] SetManualAcquisitionParameter = 276,
    [pbr::OriginalName("COMMANDCODE_start_acquisition")] StartAcquisition = 277,
    [pbr::OriginalName("COMMANDCODE_stop_acquisition")] StopAcquisition = 278,
    [pbr::OriginalName("COMMANDCODE_extend_acquisition")] ExtendAcquisition = 279,
    [pbr::OriginalName("COMMANDCODE_get_acquisition_data")] GetAcquisitionData = 280,
    [pbr::OriginalName("COMMANDCODE_get_acquisition_status")] GetAcquisitionStatus = 281,
    [pbr::OriginalName("COMMANDCODE_get_peak_monitor_data")] GetPeakMonitorData = 282,
    [pbr::OriginalName("COMMANDCODE_get_manual_acquisition_data")] GetManualAcquisitionData = 283,
    [pbr::OriginalName("COMMANDCODE_clear_peak_monitor_data")] ClearPeakMonitorData = 284,
    [pbr::OriginalName("COMMANDCODE_start_bese_level_measurement")] StartBeseLevelMeasurement = 285,
    [pbr::OriginalName("COMMANDCODE_get_base_level_data")] GetBaseLevelData = 286,
    /// <summary>
    /// The 0x200 block holds only the standard sample injection start and stop pair, 512 and 513.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_start_standard_sample_injection")] StartStandardSampleInjection = 512,
    [pbr::OriginalName("COMMANDCODE_stop_standard_sample_injection")] StopStandardSampleInjection = 513,
    /// <summary>
    /// The 0x300 block runs from 768 to 789 with no member for 777. Google.Protobuf keeps a
    /// received 777, like any undeclared number, as the raw integer cast to CommandCode, so a
    /// switch over this enum needs a default branch.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_set_config")] SetConfig = 768,
    [pbr::OriginalName("COMMANDCODE_get_config")] GetConfig = 769,
    [pbr::OriginalName("COMMANDCODE_reset_config")] ResetConfig = 770,
    [pbr::OriginalName("COMMANDCODE_get_initial_config")] GetInitialConfig = 771,
    [pbr::OriginalName("COMMANDCODE_set_serial_no")] SetSerialNo = 772,
    [pbr::OriginalName("COMMANDCODE_set_device_name")] SetDeviceName = 773,
    [pbr::OriginalName("COMMANDCODE_set_manufacturing_date")] SetManufacturingDate = 774,
    [pbr::OriginalName("COMMANDCODE_set_installation_date")] SetInstallationDate = 775,
    [pbr::OriginalName("COMMANDCODE_set_device_type")] SetDeviceType = 776,
    [pbr::OriginalName("COMMANDCODE_get_safety_check_parameter")] GetSafetyCheckParameter = 778,
    [pbr::OriginalName("COMMANDCODE_clear_safety_message")] ClearSafetyMessage = 779,
    [pbr::OriginalName("COMMANDCODE_set_running_time")] SetRunningTime = 780,
    [pbr::OriginalName("COMMANDCODE_set_date")] SetDate = 781,
    [pbr::OriginalName("COMMANDCODE_set_safety_date")] SetSafetyDate = 782,
    [pbr::OriginalName("COMMANDCODE_set_safety_message")] SetSafetyMessage = 783,
    [pbr::OriginalName("COMMANDCODE_set_safety_period")] SetSafetyPeriod = 784,
    [pbr::OriginalName("COMMANDCODE_get_consumables_info")] GetConsumablesInfo = 785,
    [pbr::OriginalName("COMMANDCODE_set_parts_number")] SetPartsNumber = 786,
    [pbr::OriginalName("COMMANDCODE_set_replacement_threshold")] SetReplacementThreshold = 787,
    [pbr::OriginalName("COMMANDCODE_set_consumables_wip")] SetConsumablesWip = 788,
    [pbr::OriginalName("COMMANDCODE_set_consumables_serial")] SetConsumablesSerial = 789,
    /// <summary>
    /// The 0x600 block, 1536 to 1542, holds the device status, information and log commands; each
    /// log has a get code and a clear code.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_get_device_status")] GetDeviceStatus = 1536,
    [pbr::OriginalName("COMMANDCODE_get_device_information")] GetDeviceInformation = 1537,
    [pbr::OriginalName("COMMANDCODE_get_installation")] GetInstallation = 1538,
    [pbr::OriginalName("COMMANDCODE_get_status_log")] GetStatusLog = 1539,
    [pbr::OriginalName("COMMANDCODE_clear_status_log")] ClearStatusLog = 1540,
    [pbr::OriginalName("COMMANDCODE_get_error_log")] GetErrorLog = 1541,
    [pbr::OriginalName("COMMANDCODE_clear_error_log")] ClearErrorLog = 1542,
    /// <summary>
    /// Manual alone occupies 1792, which is 0x700.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_manual")] Manual = 1792,
    /// <summary>
    /// The 0x800 block splits by 16: 2048 to 2050 for EEPROM, 2064 and 2065 (0x810) for firmware,
    /// and 2080 to 2083 (0x820) for preamp offset and RF maintenance.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_set_eeprom")] SetEeprom = 2048,
    [pbr::OriginalName("COMMANDCODE_get_eeprom")] GetEeprom = 2049,
    [pbr::OriginalName("COMMANDCODE_update_eeprom")] UpdateEeprom = 2050,
    [pbr::OriginalName("COMMANDCODE_reset_fw")] ResetFw = 2064,
    [pbr::OriginalName("COMMANDCODE_update_fw")] UpdateFw = 2065,
    [pbr::OriginalName("COMMANDCODE_set_preamp_offset")] SetPreampOffset = 2080,
    [pbr::OriginalName("COMMANDCODE_save_preamp_offset")] SavePreampOffset = 2081,
    [pbr::OriginalName("COMMANDCODE_set_rf_maintenance")] SetRfMaintenance = 2082,
    [pbr::OriginalName("COMMANDCODE_save_rf_maintenance")] SaveRfMaintenance = 2083,
    /// <summary>
    /// Flash ROM commands sit in the 0xFE00 block, running from 65024 to 65033 in a row.
    /// FlashRomGetImageInfo follows at 65040, after six unused values.
    /// </summary>
    [pbr::OriginalName("COMMANDCODE_flash_rom_start_update")] FlashRomStartUpdate = 65024,
    [pbr::OriginalName("COMMANDCODE_flash_rom_finish_update")] FlashRomFinishUpdate = 65025,
    [pbr::OriginalName("COMMANDCODE_flash_rom_set_target")] FlashRomSetTarget = 65026,
    [pbr::OriginalName("COMMANDCODE_flash_rom_get_status")] FlashRomGetStatus = 65027,
    [pbr::OriginalName("COMMANDCODE_flash_rom_read")] FlashRomRead = 65028,
    [pbr::OriginalName("COMMANDCODE_flash_rom_erase_all")] FlashRomEraseAll = 65029,
    [pbr::OriginalName("COMMANDCODE_flash_rom_erase")] FlashRomErase = 65030,
    [pbr::OriginalName("COMMANDCODE_flash_rom_write")] FlashRomWrite = 65031,
    [pbr::OriginalName("COMMANDCODE_flash_rom_comfirm_image")] FlashRomComfirmImage = 65032,
    [pbr::OriginalName("COMMANDCODE_flash_rom_cancel")] FlashRomCancel = 65033,
    [pbr::OriginalName("COMMANDCODE_flash_rom_get_image_info")] FlashRomGetImageInfo = 65040,
  }

  /// <summary>
  /// アンサーコード
  /// </summary>
  public enum AnswerCode {
    /// <summary>
    /// Succeed is the only zero answer. Failure codes are not one ordered range: AccessError is 1,
    /// nine codes fill 65427 to 65435, and two more sit at 65335 and 65336. Test for success with
    /// == Succeed rather than with bounds.
    /// </summary>
    [pbr::OriginalName("ANSWERCODE_succeed")] Succeed = 0,
    /// <summary>
    /// From here each line's value is one less than the last, 65435 down to 65427, so declaration
    /// order is the reverse of numeric order.
    /// </summary>
    [pbr::OriginalName("ANSWERCODE_undefine_error")] UndefineError = 65435,
    [pbr::OriginalName("ANSWERCODE_device_id_error")] DeviceIdError = 65434,
    [pbr::OriginalName("ANSWERCODE_data_size_error")] DataSizeError = 65433,
    [pbr::OriginalName("ANSWERCODE_undef_command_error")] UndefCommandError = 65432,
    [pbr::OriginalName("ANSWERCODE_undef_message_error")] UndefMessageError = 65431,
    [pbr::OriginalName("ANSWERCODE_parameter_size_error")] ParameterSizeError = 65430,
    [pbr::OriginalName("ANSWERCODE_out_of_range_parameter_error")] OutOfRangeParameterError = 65429,
    [pbr::OriginalName("ANSWERCODE_invalid_status_error")] InvalidStatusError = 65428,
    [pbr::OriginalName("ANSWERCODE_execution_error")] ExecutionError = 65427,
    /// <summary>
    /// DisconnectError and InvalidSubstrateError drop to 65336 and 65335, 91 below ExecutionError.
    /// </summary>
    [pbr::OriginalName("ANSWERCODE_disconnect_error")] DisconnectError = 65336,
    [pbr::OriginalName("ANSWERCODE_invalid_substrate_error")] InvalidSubstrateError = 65335,
    /// <summary>
    /// AccessError is declared last yet has the smallest non-zero value, 1.
    /// </summary>
    [pbr::OriginalName("ANSWERCODE_access_error")] AccessError = 1,
  }

  /// <summary>
  /// データモード
  /// </summary>
  public enum DataMode {
    /// <summary>
    /// Profile is 0 and so is the default. Both is its own value, 20, not a flag combination, since
    /// 10 | 20 gives 30.
    /// </summary>
    [pbr::OriginalName("DATAMODE_profile")] Profile = 0,
    [pbr::OriginalName("DATAMODE_centroid")] Centroid = 10,
    [pbr::OriginalName("DATAMODE_both")] Both = 20,
  }

  public enum ChromatogramType {
    /// <summary>
    /// Invalid is 0, so an unset chromatogram type reports Invalid; real types start at Tic, 1, and
    /// run in a row to SumTic, 5.
    /// </summary>
    [pbr::OriginalName("CHROMATOGRAMTYPE_invalid")] Invalid = 0,
    /// <summary>
    /// Undefined is a second name for 0 and repeats CHROMATOGRAMTYPE_invalid, so protobuf
    /// formatting prints the same name either way. Enum.ToString on 0 may return Invalid or
    /// Undefined, so compare values, not strings.
    /// </summary>
    [pbr::OriginalName("CHROMATOGRAMTYPE_invalid", PreferredAlias = false)] Undefined = 0,
    [pbr::OriginalName("CHROMATOGRAMTYPE_tic")] Tic = 1,
    [pbr::OriginalName("CHROMATOGRAMTYPE_mic")] Mic = 2,
    [pbr::OriginalName("CHROMATOGRAMTYPE_mc")] Mc = 3,
    [pbr::OriginalName("CHROMATOGRAMTYPE_bpc")] Bpc = 4,
    [pbr::OriginalName("CHROMATOGRAMTYPE_sum_tic")] SumTic = 5,
  }

  public enum CommunicationEngineEvent {
    /// <summary>
    /// Event codes step by tens within acquisition (0 to 30) and by hundreds after that.
    /// AcquisitionReady is the 0 default.
    /// </summary>
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Acquisition_Ready")] AcquisitionReady = 0,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Acquisition_Started")] AcquisitionStarted = 10,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Acquisition_Aborted")] AcquisitionAborted = 20,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Acquisition_Ended")] AcquisitionEnded = 30,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Plot_Started")] PlotStarted = 100,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Config_Changed")] ConfigChanged = 200,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Stop_LC_Pump")] StopLcPump = 300,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_Close_Port")] ClosePort = 400,
    [pbr::OriginalName("COMMUNICATIONENGINEEVENT_System_Check_Stopped")] SystemCheckStopped = 500,
  }

  public enum DeviceConfigID {
    /// <summary>
    /// LcComs, Dev00000403C0 and None all equal 0 and share one original name, so an unset
    /// configuration ID cannot be told apart from LcComs.
    /// </summary>
    [pbr::OriginalName("DEVICECONFIGID_lc_coms")] LcComs = 0,
    [pbr::OriginalName("DEVICECONFIGID_lc_coms", PreferredAlias = false)] Dev00000403C0 = 0,
    [pbr::OriginalName("DEVICECONFIGID_lc_coms", PreferredAlias = false)] None = 0,
    /// <summary>
    /// MsNt is 11; values 1 to 10 have no member.
    /// </summary>
    [pbr::OriginalName("DEVICECONFIGID_ms_nt")] MsNt = 11,
  }

  /// <summary>
  /// コンソールクライアント状態
  /// </summary>
  public enum CommunicationEngineState {
    /// <summary>
    /// NotConnected is 0 and is the default. Values rise in tens within groups and jump between
    /// them, so states can be grouped by range; for example, 100 to 150 are acquisition states and
    /// 200 to 220 are plot states.
    /// </summary>
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Not_Connected")] NotConnected = 0,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Port_Opened")] PortOpened = 10,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Initialized")] Initialized = 20,
    /// <summary>
    /// No member uses 30, between Initialized (20) and InstrumentStopped (40).
    /// </summary>
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Instrument_Stopped")] InstrumentStopped = 40,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_During_Startup")] DuringStartup = 50,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_During_Shutdown")] DuringShutdown = 60,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Instrument_Unstable")] InstrumentUnstable = 70,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Instrument_Stable")] InstrumentStable = 80,
    /// <summary>
    /// Acquisition states occupy 100 to 150 in steps of ten, from method sent through running to
    /// finalizing and aborting.
    /// </summary>
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Acquisition_Method_Sent")] AcquisitionMethodSent = 100,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Acquisition_Unstable")] AcquisitionUnstable = 110,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Acquisition_Stable")] AcquisitionStable = 120,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Acquisition_Running")] AcquisitionRunning = 130,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Acquisition_Finalizing")] AcquisitionFinalizing = 140,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Acquisition_Aborting")] AcquisitionAborting = 150,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Plot_Method_Sent")] PlotMethodSent = 200,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Plot_Stable")] PlotStable = 210,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Plot_Running")] PlotRunning = 220,
    /// <summary>
    /// Manual tuning (250, 260) and manual acquisition (270, 280) each pair a method-sent state
    /// with a running state.
    /// </summary>
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Manual_Tuning_Method_Sent")] ManualTuningMethodSent = 250,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Manual_Tuning_Running")] ManualTuningRunning = 260,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Manual_Acquisition_Method_Sent")] ManualAcquisitionMethodSent = 270,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Manual_Acquisition_Running")] ManualAcquisitionRunning = 280,
    /// <summary>
    /// Past 280 the states step by 100: system check is 300, auto tuning 400, instrument off 500,
    /// and so on up to 1000.
    /// </summary>
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_System_Check_Running")] SystemCheckRunning = 300,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Auto_Tuning_Running")] AutoTuningRunning = 400,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Instrument_Off")] InstrumentOff = 500,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_R_P_On_T_M_P_Off")] RPOnTMPOff = 600,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_Is_Equilibrium")] IsEquilibrium = 700,
    /// <summary>
    /// The three firmware states, 800 to 1000, have the highest values.
    /// </summary>
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_FirmwareUpdating")] FirmwareUpdating = 800,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_FirmwareRebooting")] FirmwareRebooting = 900,
    [pbr::OriginalName("COMMUNICATIONENGINESTATE_FirmwareDisconnect")] FirmwareDisconnect = 1000,
  }

  /// <summary>
  /// CoMSVoltage ID
  /// </summary>
  public enum CoMSVoltageID {
    /// <summary>
    /// Invalid, ComsvMcp and DetectorGain all share 0. GetParameterRange_V throws ArgumentException
    /// for 0, whichever name the caller used.
    /// </summary>
    [pbr::OriginalName("COMSVOLTAGEID_Invalid")] Invalid = 0,
    [pbr::OriginalName("COMSVOLTAGEID_Invalid", PreferredAlias = false)] ComsvMcp = 0,
    [pbr::OriginalName("COMSVOLTAGEID_Invalid", PreferredAlias = false)] DetectorGain = 0,
    /// <summary>
    /// Rf and Resolution (1 and 2) have no case in GetParameterRange_V and throw there. PrerodBias
    /// (3) and MainrodBias (4) do have cases.
    /// </summary>
    [pbr::OriginalName("COMSVOLTAGEID_RF")] Rf = 1,
    [pbr::OriginalName("COMSVOLTAGEID_Resolution")] Resolution = 2,
    [pbr::OriginalName("COMSVOLTAGEID_PrerodBias")] PrerodBias = 3,
    [pbr::OriginalName("COMSVOLTAGEID_MainrodBias")] MainrodBias = 4,
    /// <summary>
    /// Values jump from 4 to 16. ConversionDynode, DetectorHv and MainProbeHv (16 to 18) have no
    /// case in GetParameterRange_V either.
    /// </summary>
    [pbr::OriginalName("COMSVOLTAGEID_ConversionDynode")] ConversionDynode = 16,
    [pbr::OriginalName("COMSVOLTAGEID_DetectorHV")] DetectorHv = 17,
    [pbr::OriginalName("COMSVOLTAGEID_MainProbeHV")] MainProbeHv = 18,
    /// <summary>
    /// From DlBias (20) to EntranceLensBias (26), each declared ID has a range in
    /// GetParameterRange_V. The values 19 and 23 have no member.
    /// </summary>
    [pbr::OriginalName("COMSVOLTAGEID_DL_Bias")] DlBias = 20,
    [pbr::OriginalName("COMSVOLTAGEID_QarrayRF")] QarrayRf = 21,
    [pbr::OriginalName("COMSVOLTAGEID_QarrayBias")] QarrayBias = 22,
    [pbr::OriginalName("COMSVOLTAGEID_MultipoleRF")] MultipoleRf = 24,
    [pbr::OriginalName("COMSVOLTAGEID_MultipoleBias")] MultipoleBias = 25,
    [pbr::OriginalName("COMSVOLTAGEID_EntranceLensBias")] EntranceLensBias = 26,
    /// <summary>
    /// ReservedVoltage1 to 3 (29 to 31) and ProbeCurrent (32) fall to the throwing default branch
    /// of GetParameterRange_V.
    /// </summary>
    [pbr::OriginalName("COMSVOLTAGEID_ReservedVoltage1")] ReservedVoltage1 = 29,
    [pbr::OriginalName("COMSVOLTAGEID_ReservedVoltage2")] ReservedVoltage2 = 30,
    [pbr::OriginalName("COMSVOLTAGEID_ReservedVoltage3")] ReservedVoltage3 = 31,
    [pbr::OriginalName("COMSVOLTAGEID_ProbeCurrent")] ProbeCurrent = 32,
  }

  public enum DetectorVoltageMode {
    /// <summary>
    /// Relative is 0, so an unset detector voltage mode reads as Relative.
    /// </summary>
    [pbr::OriginalName("DETECTORVOLTAGEMODE_Relative")] Relative = 0,
    [pbr::OriginalName("DETECTORVOLTAGEMODE_Absolute")] Absolute = 1,
  }

  /// <summary>
  /// イベントタイプ
  /// </summary>
  public enum EventType {
    /// <summary>
    /// MasterEvent is 0 and so is the default event type.
    /// </summary>
    [pbr::OriginalName("EVENTTYPE_master_event")] MasterEvent = 0,
    [pbr::OriginalName("EVENTTYPE_slave_event")] SlaveEvent = 1,
  }

  /// <summary>
  /// イベント取込み方向
  /// </summary>
  public enum EventAcqMode {
    [pbr::OriginalName("EVENTACQMODE_q1_scan")] Q1Scan = 0,
    /// <summary>
    /// Unknown shares 0 and its original name with Q1Scan, so an unset mode always reads as Q1Scan.
    /// </summary>
    [pbr::OriginalName("EVENTACQMODE_q1_scan", PreferredAlias = false)] Unknown = 0,
    [pbr::OriginalName("EVENTACQMODE_q1_sim")] Q1Sim = 1,
  }

  /// <summary>
  /// デバイスタイプ
  /// </summary>
  public enum DeviceType {
    /// <summary>
    /// Unlike the other enums here, 0 is a real device, Lcms2050, and Invalid is 1. An unset device
    /// type therefore reads as Lcms2050, not Invalid.
    /// </summary>
    [pbr::OriginalName("DEVICETYPE_lcms2050")] Lcms2050 = 0,
    [pbr::OriginalName("DEVICETYPE_invalid")] Invalid = 1,
  }

  /// <summary>
  /// 自動調整実施方法
  /// </summary>
  public enum AutoTuningExecution {
    /// <summary>
    /// Necessary is 0 and so is the default; Always and Donot are 1 and 2.
    /// </summary>
    [pbr::OriginalName("AUTOTUNINGEXECUTION_Necessary")] Necessary = 0,
    [pbr::OriginalName("AUTOTUNINGEXECUTION_Always")] Always = 1,
    [pbr::OriginalName("AUTOTUNINGEXECUTION_Donot")] Donot = 2,
  }

  /// <summary>
  /// 切り替え通知
  /// </summary>
  public enum ChangeManualTuningStateNotify {
    /// <summary>
    /// None is 0 and is the default when no change is sent; the other values run from 1 to 3.
    /// </summary>
    [pbr::OriginalName("CHANGEMANUALTUNINGSTATENOTIFY_None")] None = 0,
    [pbr::OriginalName("CHANGEMANUALTUNINGSTATENOTIFY_SinglePeakMonitor")] SinglePeakMonitor = 1,
    [pbr::OriginalName("CHANGEMANUALTUNINGSTATENOTIFY_Start")] Start = 2,
    [pbr::OriginalName("CHANGEMANUALTUNINGSTATENOTIFY_Stop")] Stop = 3,
  }
  #endregion
}

#endregion Designer generated code
