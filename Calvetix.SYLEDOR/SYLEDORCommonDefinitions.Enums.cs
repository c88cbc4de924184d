#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Enums
  /// <summary>
  /// 機器モード設定値
  /// instrument_mode.device_data_group_command_device_com_command で使用する
  /// </summary>
  public enum ManualCommand {
    /// <summary>
    /// switch_dummy
    /// デバイスの動作をダミー動作に設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_dummy")] SwitchDummy = 0,
    /// <summary>
    /// switch_polarity
    /// 入力された機器パラメーターで指定の極性に切り替える
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_polarity")] SwitchPolarity = 1,
    /// <summary>
    /// switch_force_output
    /// 初段電源のパラメーターを指定の極性で強制出力する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_force_output")] SwitchForceOutput = 2,
    /// <summary>
    /// switch_all_hv
    /// 各電源を入力された機器パラメーターで出力する(0:停止/1:シーケンス出力を開始)(20:十分に真空引き完了 30:リセット出力完了
    /// 40:常時出力中)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_all_hv")] SwitchAllHv = 16,
    /// <summary>
    /// switch_q1_rf
    /// 入力された機器パラメーターでRF高周波電源を出力をする(0:停止/1:高周波DDSで出力を開始)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_q1_rf")] SwitchQ1Rf = 17,
    /// <summary>
    /// switch_detector_voltage
    /// 検出器電圧を出力する(0:停止/1:出力を開始)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_detector_voltage")] SwitchDetectorVoltage = 20,
    /// <summary>
    /// switch_probe_hv
    /// プローブ電源を出力する(0:停止/1:シーケンス出力を開始)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_probe_hv")] SwitchProbeHv = 32,
    /// <summary>
    /// switch_needle_hv
    /// ニードル電源を出力する(0:停止/1:シーケンス出力を開始)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_needle_hv")] SwitchNeedleHv = 33,
    /// <summary>
    /// switch_qa_rf
    /// QA電源を出力する(0:停止/1:シーケンス出力を開始)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_qa_rf")] SwitchQaRf = 35,
    /// <summary>
    /// switch_mp_rf
    /// MP電源を出力する(0:停止/1:シーケンス出力を開始)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_mp_rf")] SwitchMpRf = 36,
    /// <summary>
    /// set_q1_rf
    /// 入力された機器パラメーターでRF高周波の電圧を設定する
    /// （但し、RF高周波が停止中の時は、何もしない）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_rf")] SetQ1Rf = 257,
    /// <summary>
    /// set_q1_resolution
    /// 入力された機器パラメーターでRF高周波の分解能を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_resolution")] SetQ1Resolution = 258,
    /// <summary>
    /// set_q1_prerod
    /// 入力された機器パラメーターでRF前段電源の出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_prerod")] SetQ1Prerod = 259,
    /// <summary>
    /// set_q1_mainrod
    /// 入力された機器パラメーターでRF主段電源の出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_mainrod")] SetQ1Mainrod = 260,
    /// <summary>
    /// set_conversion_dynode_voltage
    /// 入力された機器パラメーターで中間電極の出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_conversion_dynode_voltage")] SetConversionDynodeVoltage = 288,
    /// <summary>
    /// set_detector_voltage
    /// 入力された機器パラメーターで検出器電圧出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_detector_voltage")] SetDetectorVoltage = 289,
    /// <summary>
    /// set_dl_bias
    /// 入力された機器パラメーターで初段電源（Lens2）の出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_dl_bias")] SetDlBias = 304,
    /// <summary>
    /// set_qa_rf
    /// 入力された機器パラメーターでQA電圧出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_qa_rf")] SetQaRf = 305,
    /// <summary>
    /// set_qa_bias
    /// 入力された機器パラメーターでQAのBias電圧(Q弾き出し電圧)を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_qa_bias")] SetQaBias = 306,
    /// <summary>
    /// set_mp_rf
    /// 入力された機器パラメーターでMPの出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_mp_rf")] SetMpRf = 320,
    /// <summary>
    /// set_mp1_bias
    /// 入力された機器パラメーターで初段電源（Lens3）の出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_mp1_bias")] SetMp1Bias = 321,
    /// <summary>
    /// set_entrance_lens1
    /// 入力された機器パラメーターでEntranceLens1電源の出力設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_entrance_lens1")] SetEntranceLens1 = 323,
    /// <summary>
    /// set_spare1
    /// 入力された機器パラメーターでSpare1（0～200Vガード）の設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_spare1")] SetSpare1 = 325,
    /// <summary>
    /// set_spare2
    /// 入力された機器パラメーターでSpare2（0～200Vガード）の設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_spare2")] SetSpare2 = 326,
    /// <summary>
    /// set_spare3
    /// 入力された機器パラメーターでSpa3（0～40Vディストーター）の設定値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_spare3")] SetSpare3 = 327,
    /// <summary>
    /// set_probe_hv
    /// 入力された機器パラメーターでプローブの電圧を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_probe_hv")] SetProbeHv = 336,
    /// <summary>
    /// set_needle_hv
    /// 入力された機器パラメーターでニードルの電圧を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_needle_hv")] SetNeedleHv = 337,
    /// <summary>
    /// set_probe_current
    /// 入力された機器パラメーターでプローブの電流リミットを設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_probe_current")] SetProbeCurrent = 338,
    /// <summary>
    /// set_needle_current
    /// 入力された機器パラメーターでニードルの電流リミットを設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_needle_current")] SetNeedleCurrent = 339,
    /// <summary>
    /// set_q1_frequency
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_frequency")] SetQ1Frequency = 416,
    /// <summary>
    /// set_q1_resist_gain
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_resist_gain")] SetQ1ResistGain = 417,
    /// <summary>
    /// set_q1_resist_mz
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_resist_mz")] SetQ1ResistMz = 418,
    /// <summary>
    /// set_q1_resist_gain_coarse
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_resist_gain_coarse")] SetQ1ResistGainCoarse = 423,
    /// <summary>
    /// set_q1_resist_mz_coarse
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_resist_mz_coarse")] SetQ1ResistMzCoarse = 424,
    /// <summary>
    /// set_q1_frequency_dds
    /// DDS周波数をArgon設定にする
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_frequency_dds")] SetQ1FrequencyDds = 425,
    /// <summary>
    /// set_qa_frequency
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_qa_frequency")] SetQaFrequency = 426,
    /// <summary>
    /// set_mp_frequency
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_mp_frequency")] SetMpFrequency = 427,
    /// <summary>
    /// set_qa_frequency_dds
    /// QA周波数をArgon設定にする
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_qa_frequency_dds")] SetQaFrequencyDds = 428,
    /// <summary>
    /// set_mp_frequency_dds
    /// MP周波数をArgon設定にする
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_mp_frequency_dds")] SetMpFrequencyDds = 429,
    /// <summary>
    /// set_event_vol_probe_positive
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_event_vol_probe_positive")] SetEventVolProbePositive = 448,
    /// <summary>
    /// set_event_vol_probe_negative
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_event_vol_probe_negative")] SetEventVolProbeNegative = 449,
    /// <summary>
    /// set_event_vol_needle_positive
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_event_vol_needle_positive")] SetEventVolNeedlePositive = 450,
    /// <summary>
    /// set_event_vol_needle_negative
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_event_vol_needle_negative")] SetEventVolNeedleNegative = 451,
    /// <summary>
    /// set_pol_probe_fixed
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_pol_probe_fixed")] SetPolProbeFixed = 452,
    /// <summary>
    /// set_pol_needle_fixed
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_pol_needle_fixed")] SetPolNeedleFixed = 453,
    /// <summary>
    /// set_pol_CD_fixed
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_pol_CD_fixed")] SetPolCdFixed = 454,
    /// <summary>
    /// 入力された機器パラメーターでQ1RFヒーター出力を制御する
    /// switch_q1_rfc_heater_power
    /// （0：停止/1：恒温動作を開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_q1_rfc_heater_power")] SwitchQ1RfcHeaterPower = 512,
    /// <summary>
    /// set_q1_rfc_temperature
    /// 入力された機器パラメーターでQ1RF温度制御の目標温度を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_rfc_temperature")] SetQ1RfcTemperature = 513,
    /// <summary>
    /// set_q1_rfc_heater_constant_output
    /// 入力された機器パラメーターでQ1RFヒーター固定出力を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_q1_rfc_heater_constant_output")] SetQ1RfcHeaterConstantOutput = 514,
    /// <summary>
    /// 入力された機器パラメーターで加熱ガスヒーター出力を制御する
    /// switch_heating_gas_heater_power
    /// （0：停止/1：恒温動作を開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_heating_gas_heater_power")] SwitchHeatingGasHeaterPower = 560,
    /// <summary>
    /// set_heating_gas_temperature
    /// 入力された機器パラメーターで加熱ガス温度制御の目標温度を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_heating_gas_temperature")] SetHeatingGasTemperature = 561,
    /// <summary>
    /// set_heating_gas_heater_constant_output
    /// 入力された機器パラメーターで加熱ガスヒーター固定出力を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_heating_gas_heater_constant_output")] SetHeatingGasHeaterConstantOutput = 562,
    /// <summary>
    /// 入力された機器パラメーターでDLヒーター出力を制御する
    /// switch_dl_heater_power
    /// （0：停止/1：恒温動作を開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_dl_heater_power")] SwitchDlHeaterPower = 576,
    /// <summary>
    /// set_dl_temperature
    /// 入力された機器パラメーターでDL温度制御の目標温度を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_dl_temperature")] SetDlTemperature = 577,
    /// <summary>
    /// set_dl_heater_constant_output
    /// 入力された機器パラメーターでDLヒーター固定出力を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_dl_heater_constant_output")] SetDlHeaterConstantOutput = 578,
    /// <summary>
    /// switch_nebulizing_gas_flow
    /// 入力された機器パラメーターでネブライジングガスの流量を制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_nebulizing_gas_flow")] SwitchNebulizingGasFlow = 784,
    /// <summary>
    /// set_nebulizing_gas_flow
    /// 入力された機器パラメーターでネブライジングガスの目標流量を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_nebulizing_gas_flow")] SetNebulizingGasFlow = 785,
    /// <summary>
    /// set_nebulizing_gas_constant_output
    /// 入力された機器パラメーターでネブライジングガスの固定出力値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_nebulizing_gas_constant_output")] SetNebulizingGasConstantOutput = 786,
    /// <summary>
    /// set_nebulizing_gas_pressure
    /// 入力された機器パラメーターでネブライジングガスの固定圧力を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_nebulizing_gas_pressure")] SetNebulizingGasPressure = 787,
    /// <summary>
    /// switch_nebulizing_gas_line
    /// 入力された機器パラメーターでネブライジングガスのラインを制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_nebulizing_gas_line")] SwitchNebulizingGasLine = 788,
    /// <summary>
    /// switch_drying_gas_flow
    /// 入力された機器パラメーターでドライインググガスの流量を制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_drying_gas_flow")] SwitchDryingGasFlow = 800,
    /// <summary>
    /// set_drying_gas_flow
    /// 入力された機器パラメーターでドライインググガスの目標流量を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_drying_gas_flow")] SetDryingGasFlow = 801,
    /// <summary>
    /// set_drying_gas_constant_output
    /// 入力された機器パラメーターでドライインググガスの固定出力値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_drying_gas_constant_output")] SetDryingGasConstantOutput = 802,
    /// <summary>
    /// set_drying_gas_pressure
    /// 入力された機器パラメーターでドライインググガスの固定圧力を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_drying_gas_pressure")] SetDryingGasPressure = 803,
    /// <summary>
    /// switch_drying_gas_line
    /// 入力された機器パラメーターでドライインググガスのラインを制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_drying_gas_line")] SwitchDryingGasLine = 804,
    /// <summary>
    /// switch_heating_gas_flow
    /// 入力された機器パラメーターで加熱ガスの流量を制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_heating_gas_flow")] SwitchHeatingGasFlow = 816,
    /// <summary>
    /// set_heating_gas_flow
    /// 入力された機器パラメーターで加熱ガスの目標流量を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_heating_gas_flow")] SetHeatingGasFlow = 817,
    /// <summary>
    /// set_heating_gas_constant_output
    /// 入力された機器パラメーターで加熱ガスの固定出力値を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_heating_gas_constant_output")] SetHeatingGasConstantOutput = 818,
    /// <summary>
    /// set_heating_gas_pressure
    /// 入力された機器パラメーターで加熱ガスの固定圧力を設定する
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_heating_gas_pressure")] SetHeatingGasPressure = 819,
    /// <summary>
    /// switch_vacuum_auto_control
    /// 入力された機器パラメーターで真空自動立ち上げシーケンスを制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_vacuum_auto_control")] SwitchVacuumAutoControl = 1025,
    /// <summary>
    /// switch_leak_valve
    /// 入力された機器パラメーターでLEAKバルブ動作を制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_leak_valve")] SwitchLeakValve = 1026,
    /// <summary>
    /// switch_rotary_pump
    /// 入力された機器パラメーターでロータリーポンプの動作を制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_rotary_pump")] SwitchRotaryPump = 1027,
    /// <summary>
    /// switch_turbo_molecular_pump
    /// 入力された機器パラメーターでターボ分子ポンプの動作を制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_turbo_molecular_pump")] SwitchTurboMolecularPump = 1028,
    /// <summary>
    /// switch_ion_gauge
    /// 入力された機器パラメーターでイオンゲージの動作を制御する（0：停止/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_ion_gauge")] SwitchIonGauge = 1030,
    /// <summary>
    /// switch_main_power
    /// 入力された機器パラメーターでメインパワー動作を制御する（0：OFF/1：ON/2：NO_OP）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_main_power")] SwitchMainPower = 1281,
    /// <summary>
    /// switch_system
    /// システム起動終了の動作を制御する（0：終了/1：開始）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_system")] SwitchSystem = 1282,
    /// <summary>
    /// set_system_on_configuration_once
    /// システム起動終了時のVac制御起動モードを1回限りの設定で変更する
    /// （0：変更なし/1：全て起動/2：RP 起動、TMP は起動しない/3：全て終了）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_system_on_configuration_once")] SetSystemOnConfigurationOnce = 1283,
    /// <summary>
    /// switch_fcv
    /// 入力された機器パラメーターでFCVの動作を制御する（0：close/1：open/2：Inverted Open/3：Inverted close/4：NO_OP）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_fcv")] SwitchFcv = 1537,
    /// <summary>
    /// switch_event1
    /// 入力された機器パラメーターでイベント端子1の動作を制御する（0：HIGH(+5V)/1：LOW(GND)/2：NoControl/3：ReverseControl）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_event1")] SwitchEvent1 = 1538,
    /// <summary>
    /// switch_event2
    /// 入力された機器パラメーターでイベント端子2の動作を制御する（0：HIGH(+5V)/1：LOW(GND)/2：NoControl/3：ReverseControl）
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_switch_event2")] SwitchEvent2 = 1539,
    /// <summary>
    /// set_analog1
    /// 入力された機器パラメーターで指定のアナログ出力端子の出力値を設定する(0-100)
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_analog1")] SetAnalog1 = 1552,
    /// <summary>
    /// set_analog2
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_analog2")] SetAnalog2 = 1553,
    /// <summary>
    /// set_analog3
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_analog3")] SetAnalog3 = 1554,
    /// <summary>
    /// set_analog4
    /// </summary>
    [pbr::OriginalName("MANUALCOMMAND_set_analog4")] SetAnalog4 = 1555,
  }

  /// <summary>
  /// Values run 0 to 6 with no gaps, so a range check from Single to AveComplex covers every named
  /// kind. Single is 0 and is therefore what default(SpectrumType) or an unset field holds.
  /// IMassSpectrumSYLEDOR.SpecType returns this type, so a spectrum whose kind was never set
  /// reports Single.
  /// </summary>
  public enum SpectrumType {
    Single = 0,
    Average = 1,
    Subtract = 2,
    AveSub = 3,
    AveAveSub = 4,
    Complex = 5,
    AveComplex = 6,
  }

  /// <summary>
  /// Value 5 is skipped, so Complex is 6 and not the next number after PeakTop. A cast of 5 gives
  /// an unnamed value for which Enum.IsDefined returns false, and a loop over 0–6 meets it. None is
  /// 0, the default.
  /// </summary>
  public enum SubtractMode {
    None = 0,
    Start = 1,// 開始設定
    End = 2, // 終了設定
    Average = 3, //平均設定
    PeakTop = 4,// ピーク頂点
    Complex = 6,// 複合
  }

  /// <summary>
  /// Positive and Unknown are both 0, so an unset Polarity reads as Positive, an equality test
  /// cannot tell the two apart, and Enum.ToString may return either name. Only Negative, at 1, is
  /// distinct. IMassSpectrumSYLEDOR.Polarity returns this type, so a spectrum with unknown polarity
  /// compares equal to a positive one.
  /// </summary>
  public enum Polarity {
    [pbr::OriginalName("POLARITY_positive")] Positive = 0,
    /// <summary>
    /// Both names map to POLARITY_positive; because this entry has PreferredAlias = false,
    /// Google.Protobuf writes the value 0 in JSON under the Positive entry's original name.
    /// </summary>
    [pbr::OriginalName("POLARITY_positive", PreferredAlias = false)] Unknown = 0,
    [pbr::OriginalName("POLARITY_negative")] Negative = 1,
  }

  /// <summary>
  /// Two values only; Cycle is 0 and is the default, and any integer other than 0 or 1 cast to this
  /// type is unnamed.
  /// </summary>
  public enum SamplingRateType {
    [pbr::OriginalName("SAMPLINGRATETYPE_CYCLE")] Cycle = 0,
    [pbr::OriginalName("SAMPLINGRATETYPE_PEAK")] Peak = 1,
  }

  /// <summary>
  /// Six values from 0 to 5 in order, with no protobuf names, so these names exist only in C#.
  /// AcquisitionMethod, at 0, is the default, so a MessageId that was never set reads as
  /// AcquisitionMethod.
  /// </summary>
  public enum MessageId {
    AcquisitionMethod = 0,
    AcquisitionEvent = 1,
    AcquisitionTimeProgram = 2,
    AcquisitionInterface = 3,
    AnalogoutParam = 4,
    InstrumentParameter = 5,
  }

  /// <summary>
  /// All and None share 0, so a zero ID compares equal to both; All is the preferred alias and is
  /// the name Google.Protobuf writes to JSON. The named IDs run from 1 to 30 with gaps at 6, 10,
  /// 11, 26 and 27; casting one of those integers gives a value that Enum.IsDefined rejects.
  /// </summary>
  public enum InstrumentConfigID {
    [pbr::OriginalName("INSTRUMENTCONFIGID_all")] All = 0,
    [pbr::OriginalName("INSTRUMENTCONFIGID_all", PreferredAlias = false)] None = 0,
    [pbr::OriginalName("INSTRUMENTCONFIGID_system")] System = 1,
    [pbr::OriginalName("INSTRUMENTCONFIGID_acq")] Acq = 2,
    [pbr::OriginalName("INSTRUMENTCONFIGID_boot")] Boot = 3,
    [pbr::OriginalName("INSTRUMENTCONFIGID_vacuum")] Vacuum = 4,
    [pbr::OriginalName("INSTRUMENTCONFIGID_rf_temperature")] RfTemperature = 5,
    [pbr::OriginalName("INSTRUMENTCONFIGID_apci_temperature")] ApciTemperature = 7,
    [pbr::OriginalName("INSTRUMENTCONFIGID_HeatGasTemp")] HeatGasTemp = 8,
    /// <summary>
    /// C# names fold the case of the schema names, so INSTRUMENTCONFIGID_DLTemp becomes Dltemp and
    /// INSTRUMENTCONFIGID_LCMSInterface becomes Lcmsinterface; a search by the schema spelling must
    /// use the OriginalName text, not the member name.
    /// </summary>
    [pbr::OriginalName("INSTRUMENTCONFIGID_DLTemp")] Dltemp = 9,
    [pbr::OriginalName("INSTRUMENTCONFIGID_NebGas")] NebGas = 12,
    [pbr::OriginalName("INSTRUMENTCONFIGID_DryGas")] DryGas = 13,
    [pbr::OriginalName("INSTRUMENTCONFIGID_HeatGas")] HeatGas = 14,
    [pbr::OriginalName("INSTRUMENTCONFIGID_QPRF")] Qprf = 15,
    [pbr::OriginalName("INSTRUMENTCONFIGID_DetHV")] DetHv = 16,
    [pbr::OriginalName("INSTRUMENTCONFIGID_DetProtect")] DetProtect = 17,
    [pbr::OriginalName("INSTRUMENTCONFIGID_LCMSInterface")] Lcmsinterface = 18,
    [pbr::OriginalName("INSTRUMENTCONFIGID_StdSample")] StdSample = 19,
    [pbr::OriginalName("INSTRUMENTCONFIGID_Leak")] Leak = 20,
    [pbr::OriginalName("INSTRUMENTCONFIGID_RoomTemp")] RoomTemp = 21,
    [pbr::OriginalName("INSTRUMENTCONFIGID_Pio")] Pio = 22,
    [pbr::OriginalName("INSTRUMENTCONFIGID_Date")] Date = 23,
    [pbr::OriginalName("INSTRUMENTCONFIGID_Fan")] Fan = 24,
    [pbr::OriginalName("INSTRUMENTCONFIGID_Buzzer")] Buzzer = 25,
    [pbr::OriginalName("INSTRUMENTCONFIGID_Iot")] Iot = 28,
    [pbr::OriginalName("INSTRUMENTCONFIGID_BoardTemp")] BoardTemp = 29,
    [pbr::OriginalName("INSTRUMENTCONFIGID_Bcm")] Bcm = 30,
  }

  /// <summary>
  /// None is 0 and is the default. Values 1 to 5 are contiguous, so a range check from Esi to Dart
  /// covers every named interface.
  /// </summary>
  public enum InterfaceType {
    [pbr::OriginalName("INTERFACETYPE_none")] None = 0,
    [pbr::OriginalName("INTERFACETYPE_esi")] Esi = 1,
    [pbr::OriginalName("INTERFACETYPE_apci")] Apci = 2,
    [pbr::OriginalName("INTERFACETYPE_duis")] Duis = 3,
    /// <summary>
    /// SmartFlow is another name for 3 and shares INTERFACETYPE_duis with Duis; Duis is the
    /// preferred alias, so 3 is written to JSON as INTERFACETYPE_duis, and SmartFlow == Duis is
    /// true.
    /// </summary>
    [pbr::OriginalName("INTERFACETYPE_duis", PreferredAlias = false)] SmartFlow = 3,
    [pbr::OriginalName("INTERFACETYPE_appi")] Appi = 4,
    [pbr::OriginalName("INTERFACETYPE_dart")] Dart = 5,
  }

  /// <summary>
  /// Six contiguous values from 0 to 5, with Base at 0 as the default. Each member maps to a
  /// MEASUREMODE_ schema name made of the lower-case, underscore-separated form of its C# name.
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
  /// Contiguous values 0 to 15 with no protobuf names. NotConnected is 0, so an unset status reads
  /// as not connected, and End at 15 is the highest named value, so a check of 15 or below matches
  /// every named state.
  /// </summary>
  public enum MonitorStatus {
    NotConnected = 0,
    SystemOff = 1,
    StartUp = 2,
    Shutdown = 3,
    /// <summary>
    /// The underscore in these two names splits one standby state into NotReady (4) and Ready (5),
    /// which sit next to each other, so a test for 4 or 5 matches standby in either form.
    /// </summary>
    AcquisitionStandby_NotReady = 4,
    AcquisitionStandby_Ready = 5,
    Plotting = 6,
    AcquisitionRunning = 7,
    Autotuning = 8,
    SystemChecking = 9,
    Error = 10,
    InterfaceOff = 11,
    VacuumStop = 12,
    RPOnTMPOff = 13,
    IsEquilibrium = 14,
    End = 15,
  }

  /// <summary>
  /// Values 0 to 6 are contiguous, with NoneOutput at 0 as the default. C# names drop the
  /// underscores of the schema names, so OUTPUTTERMINAL_MS_Ready_And_Input_Ready becomes
  /// MsReadyAndInputReady.
  /// </summary>
  public enum OutputTerminal {
    [pbr::OriginalName("OUTPUTTERMINAL_None_Output")] NoneOutput = 0,
    [pbr::OriginalName("OUTPUTTERMINAL_Signal1")] Signal1 = 1,
    [pbr::OriginalName("OUTPUTTERMINAL_Signal2")] Signal2 = 2,
    [pbr::OriginalName("OUTPUTTERMINAL_MS_Ready")] MsReady = 3,
    /// <summary>
    /// The enum has no [Flags] attribute, and 4 and 6 are plain values, not bit unions of other
    /// members, so a combined condition is tested by equality, not by masking.
    /// </summary>
    [pbr::OriginalName("OUTPUTTERMINAL_MS_Ready_And_Input_Ready")] MsReadyAndInputReady = 4,
    [pbr::OriginalName("OUTPUTTERMINAL_MS_Error")] MsError = 5,
    [pbr::OriginalName("OUTPUTTERMINAL_MS_Error_Or_Input_Error")] MsErrorOrInputError = 6,
  }

  /// <summary>
  /// Narrow and InvalidValue share 0 and the schema name PeakMonitorMode_Narrow, so InvalidValue ==
  /// Narrow is true and an unset mode reads as Narrow. Narrow is the preferred alias written to
  /// JSON; Wide, at 1, is the only other value.
  /// </summary>
  public enum PeakMonitorMode {
    [pbr::OriginalName("PeakMonitorMode_Narrow")] Narrow = 0,
    [pbr::OriginalName("PeakMonitorMode_Narrow", PreferredAlias = false)] InvalidValue = 0,
    [pbr::OriginalName("PeakMonitorMode_Wide")] Wide = 1,
  }

  /// <summary>
  /// Zero has two names, InvalidValue (preferred) and PortinstrumentstatusInvalidValue, both
  /// mapping to the same schema name. The named states run contiguously from Ready at 401 to
  /// Holding at 430, so the default 0 never equals a named state, and a range check from 401 to 430
  /// covers all thirty of them.
  /// </summary>
  public enum PortInstrumentStatus {
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_InvalidValue")] InvalidValue = 0,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_InvalidValue", PreferredAlias = false)] PortinstrumentstatusInvalidValue = 0,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Ready")] Ready = 401,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Run")] Run = 402,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_NotReady")] NotReady = 403,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Error")] Error = 404,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Pause")] Pause = 405,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Pretreat")] Pretreat = 406,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Transit")] Transit = 407,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaitDP")] WaitDp = 408,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaitSP")] WaitSp = 409,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_CoolingDown")] CoolingDown = 410,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaltCTO")] WaltCto = 411,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Stop")] Stop = 412,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_DrainOpen")] DrainOpen = 413,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_A_Purge")] APurge = 414,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_B_Purge")] BPurge = 415,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_C_Purge")] CPurge = 416,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_D_Purge")] DPurge = 417,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SIL_Purge")] SilPurge = 418,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_InitConcFlow")] InitConcFlow = 419,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_ManualPurge")] ManualPurge = 420,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Z_Home")] ZHome = 421,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Rinse")] Rinse = 422,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SafetyLock")] SafetyLock = 423,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SIL_DoorOpen")] SilDoorOpen = 424,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_NeedleFlush")] NeedleFlush = 425,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_StartUp")] StartUp = 426,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_PowerDown")] PowerDown = 427,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SystemOff")] SystemOff = 428,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaitSeq")] WaitSeq = 429,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Holding")] Holding = 430,
  }

  /// <summary>
  /// Zero is InvalidValue under two names, InvalidValue being the preferred one. The named states
  /// run from LoginBase at 600 to LoginFreeInstrumentMonitor at 606, so a test for values of 600 or
  /// more excludes both the default 0 and LoginError.
  /// </summary>
  public enum PortLoginStatus {
    [pbr::OriginalName("PORTLOGINSTATUS_InvalidValue")] InvalidValue = 0,
    [pbr::OriginalName("PORTLOGINSTATUS_InvalidValue", PreferredAlias = false)] PortloginstatusInvalidValue = 0,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginBase")] LoginBase = 600,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginEnable")] LoginEnable = 601,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginAlready")] LoginAlready = 602,
    [pbr::OriginalName("PORTLOGINSTATUS_SystemLock")] SystemLock = 603,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginDisable")] LoginDisable = 604,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginAlreadyWS")] LoginAlreadyWs = 605,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginFreeInstrumentMonitor")] LoginFreeInstrumentMonitor = 606,
    /// <summary>
    /// This is the only negative value in these enums; because the underlying type is int, an
    /// unchecked cast of it to uint gives 4294967295, not -1.
    /// </summary>
    [pbr::OriginalName("PORTLOGINSTATUS_LoginError")] LoginError = -1,
  }

  /// <summary>
  /// The single member Unit is 0, so every default or unset Resolution is Unit, and any other
  /// integer cast to this type is unnamed.
  /// </summary>
  public enum Resolution {
    [pbr::OriginalName("RESOLUTION_unit")] Unit = 0,
  }

  /// <summary>
  /// AMode and Positive share 0 and the schema name RODPOLARITY_a_mode, with AMode as the preferred
  /// alias, so Positive == AMode is true. BMode at 1 is the only other value; this enum has no
  /// member named Negative, so it does not mirror Polarity name for name.
  /// </summary>
  public enum RodPolarity {
    [pbr::OriginalName("RODPOLARITY_a_mode")] AMode = 0,
    [pbr::OriginalName("RODPOLARITY_a_mode", PreferredAlias = false)] Positive = 0,
    [pbr::OriginalName("RODPOLARITY_b_mode")] BMode = 1,
  }

  /// <summary>
  /// Only 0, 10 and 20 are named, with nothing in between, so integers 1–9 and 11–19 cast to
  /// unnamed values. Normal, at 0, is the default for an unset SurveyType.
  /// </summary>
  public enum SurveyType {
    [pbr::OriginalName("SURVEYTYPE_normal")] Normal = 0,
    [pbr::OriginalName("SURVEYTYPE_survey_event")] SurveyEvent = 10,
    [pbr::OriginalName("SURVEYTYPE_dependent_event")] DependentEvent = 20,
  }
  #endregion
}

#endregion Designer generated code
