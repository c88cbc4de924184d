/*
 * Holds the settings of a temperature-control board as a Protocol Buffers message of 24 scalar
 * fields, 10 float and 14 uint, and moves them to and from the protobuf binary format. Writing
 * goes through WriteTo, and CalculateSize predicts its byte count using the same per-field zero
 * checks. Reading goes through Parser, which creates an empty instance and fills it with
 * MergeFrom(CodedInputStream). A value of zero stands for an absent field throughout: it is not
 * written, not counted, not merged from another message and not mixed into the hash. The only
 * shared state is the static parser, and each instance owns plain value fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  /// <summary>
  /// 温度制御基板コンフィグ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TemperatureConfiguration : pb::IMessage<TemperatureConfiguration> {
    /// <summary>
    /// One parser shared by all callers; its factory makes a fresh empty instance for each parse,
    /// which MergeFrom(CodedInputStream) then fills, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<TemperatureConfiguration> _parser = new pb::MessageParser<TemperatureConfiguration>(() => new TemperatureConfiguration());

    /// <summary>
    /// Entry point for reading this message from bytes or streams; it returns the shared static
    /// parser rather than building a new one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<TemperatureConfiguration> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection metadata for this message, taken by position from the message type list of the
    /// containing file descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The index 17 ties this class to the eighteenth entry of that list; if the order of entries
      // differed, reflection users such as the JSON formatter in ToString would describe the wrong
      // message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[17]; }
    }

    /// <summary>
    /// Explicit interface implementation so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at zero, the protobuf default, so a new instance is equal to any other
    /// empty one and WriteTo emits no bytes for it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TemperatureConfiguration() {
    }

    /// <summary>
    /// Copies all 24 backing fields directly, bypassing the setters; since every field is a float
    /// or uint value, the new message shares nothing with other. A null other throws
    /// NullReferenceException on the first field read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TemperatureConfiguration(TemperatureConfiguration other) : this() {
      initTargetTemperatureC_ = other.initTargetTemperatureC_;
      targetTemperatureMaxC_ = other.targetTemperatureMaxC_;
      targetTemperatureMinC_ = other.targetTemperatureMinC_;
      readyTemperatureWidthC_ = other.readyTemperatureWidthC_;
      readyTimeSec_ = other.readyTimeSec_;
      readyErrorTimeUpSec_ = other.readyErrorTimeUpSec_;
      notReadyTimeSec_ = other.notReadyTimeSec_;
      heaterErrorTimeSec_ = other.heaterErrorTimeSec_;
      heaterErrorTemperatureWidthC_ = other.heaterErrorTemperatureWidthC_;
      heaterErrorPowerThreshold_ = other.heaterErrorPowerThreshold_;
      heaterErrorJudgeTemperatureC_ = other.heaterErrorJudgeTemperatureC_;
      overHeatTemperatureThresholdC_ = other.overHeatTemperatureThresholdC_;
      overHeatTimeSec_ = other.overHeatTimeSec_;
      pGain_ = other.pGain_;
      iGain_ = other.iGain_;
      dGain_ = other.dGain_;
      pIDControlWidthC_ = other.pIDControlWidthC_;
      readyErrorTimeDownSec_ = other.readyErrorTimeDownSec_;
      sensorCutADThreshold_ = other.sensorCutADThreshold_;
      sensorCutTimeMsec_ = other.sensorCutTimeMsec_;
      sensorShortADThreshold_ = other.sensorShortADThreshold_;
      sensorShortTimeMsec_ = other.sensorShortTimeMsec_;
      temperatureAverageNumber_ = other.temperatureAverageNumber_;
      heaterOutputLimitPercent_ = other.heaterOutputLimitPercent_;
    }

    /// <summary>
    /// Returns an independent copy through the copy constructor; later changes to either message do
    /// not show in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TemperatureConfiguration Clone() {
      return new TemperatureConfiguration(this);
    }

    /// <summary>Field number for the "init_target_temperature_c" field.</summary>
    public const int InitTargetTemperatureCFieldNumber = 10;
    /// <summary>
    /// Field 10, sent as fixed32 (wire type 5), so its tag is 10 × 8 + 5 = 85, which fits in one
    /// varint byte.
    /// </summary>
    private float initTargetTemperatureC_;
    /// <summary>
    /// 初期目標温度[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float InitTargetTemperatureC {
      get { return initTargetTemperatureC_; }
      // Stores any float, including NaN, negative numbers or values outside the min and max below;
      // nothing here relates it to TargetTemperatureMaxC or TargetTemperatureMinC.
      set {
        initTargetTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "target_temperature_max_c" field.</summary>
    public const int TargetTemperatureMaxCFieldNumber = 20;
    /// <summary>
    /// Field 20, tag 20 × 8 + 5 = 165, which needs two varint bytes (165, 1) on the wire.
    /// </summary>
    private float targetTemperatureMaxC_;
    /// <summary>
    /// 目標温度範囲上限値[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TargetTemperatureMaxC {
      get { return targetTemperatureMaxC_; }
      // Stores the value as given; no check here keeps it above TargetTemperatureMinC.
      set {
        targetTemperatureMaxC_ = value;
      }
    }

    /// <summary>Field number for the "target_temperature_min_c" field.</summary>
    public const int TargetTemperatureMinCFieldNumber = 30;
    /// <summary>
    /// Field 30, tag 245, written as the two bytes (245, 1).
    /// </summary>
    private float targetTemperatureMinC_;
    /// <summary>
    /// 目標温度範囲下限値[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TargetTemperatureMinC {
      get { return targetTemperatureMinC_; }
      set {
        targetTemperatureMinC_ = value;
      }
    }

    /// <summary>Field number for the "ready_temperature_width_c" field.</summary>
    public const int ReadyTemperatureWidthCFieldNumber = 40;
    /// <summary>
    /// Field 40, tag 325 = 2 × 128 + 69, written as (69 | 128, 2) = (197, 2).
    /// </summary>
    private float readyTemperatureWidthC_;
    /// <summary>
    /// 温調準備完了温度幅
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float ReadyTemperatureWidthC {
      get { return readyTemperatureWidthC_; }
      set {
        readyTemperatureWidthC_ = value;
      }
    }

    /// <summary>Field number for the "ready_time_sec" field.</summary>
    public const int ReadyTimeSecFieldNumber = 50;
    /// <summary>
    /// Field 50 as a uint32 varint (wire type 0), tag 400; a value of 0 is indistinguishable from
    /// an absent field.
    /// </summary>
    private uint readyTimeSec_;
    /// <summary>
    /// 温調準備完了状態時間 [秒]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ReadyTimeSec {
      get { return readyTimeSec_; }
      set {
        readyTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "ready_error_time_up_sec" field.</summary>
    public const int ReadyErrorTimeUpSecFieldNumber = 60;
    /// <summary>
    /// Field 60, varint tag 480, written as (224, 3).
    /// </summary>
    private uint readyErrorTimeUpSec_;
    /// <summary>
    /// 目標温度上限値超過エラー判
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ReadyErrorTimeUpSec {
      get { return readyErrorTimeUpSec_; }
      set {
        readyErrorTimeUpSec_ = value;
      }
    }

    /// <summary>Field number for the "not_ready_time_sec" field.</summary>
    public const int NotReadyTimeSecFieldNumber = 70;
    /// <summary>
    /// Field 70, varint tag 560, written as (176, 4).
    /// </summary>
    private uint notReadyTimeSec_;
    /// <summary>
    /// 温調準備中待機時間 [秒]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint NotReadyTimeSec {
      get { return notReadyTimeSec_; }
      set {
        notReadyTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "heater_error_time_sec" field.</summary>
    public const int HeaterErrorTimeSecFieldNumber = 80;
    /// <summary>
    /// Field 80, varint tag 640, written as (128, 5).
    /// </summary>
    private uint heaterErrorTimeSec_;
    /// <summary>
    /// ヒーター故障無制御状態継続時間 [秒]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint HeaterErrorTimeSec {
      get { return heaterErrorTimeSec_; }
      set {
        heaterErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "heater_error_temperature_width_c" field.</summary>
    public const int HeaterErrorTemperatureWidthCFieldNumber = 90;
    /// <summary>
    /// Field 90, fixed32 tag 725, written as (213, 5).
    /// </summary>
    private float heaterErrorTemperatureWidthC_;
    /// <summary>
    /// ヒーター故障無制御高温側温度
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float HeaterErrorTemperatureWidthC {
      get { return heaterErrorTemperatureWidthC_; }
      set {
        heaterErrorTemperatureWidthC_ = value;
      }
    }

    /// <summary>Field number for the "heater_error_power_threshold" field.</summary>
    public const int HeaterErrorPowerThresholdFieldNumber = 100;
    /// <summary>
    /// Field 100, fixed32 tag 805, written as (165, 6).
    /// </summary>
    private float heaterErrorPowerThreshold_;
    /// <summary>
    /// ヒーター出力閾値[０．０ー１００．０の間の値]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float HeaterErrorPowerThreshold {
      get { return heaterErrorPowerThreshold_; }
      // The setter does not clamp the value, so anything outside 0.0 to 100.0 is stored and
      // serialized unchanged.
      set {
        heaterErrorPowerThreshold_ = value;
      }
    }

    /// <summary>Field number for the "heater_error_judge_temperature_c" field.</summary>
    public const int HeaterErrorJudgeTemperatureCFieldNumber = 110;
    /// <summary>
    /// Field 110, fixed32 tag 885, written as (245, 6).
    /// </summary>
    private float heaterErrorJudgeTemperatureC_;
    /// <summary>
    /// ヒーター出力最大かつヒーター温度下降中の判定温度[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float HeaterErrorJudgeTemperatureC {
      get { return heaterErrorJudgeTemperatureC_; }
      set {
        heaterErrorJudgeTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "over_heat_temperature_threshold_c" field.</summary>
    public const int OverHeatTemperatureThresholdCFieldNumber = 120;
    /// <summary>
    /// Field 120, fixed32 tag 965, written as (197, 7).
    /// </summary>
    private float overHeatTemperatureThresholdC_;
    /// <summary>
    /// 過熱保護温度[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float OverHeatTemperatureThresholdC {
      get { return overHeatTemperatureThresholdC_; }
      set {
        overHeatTemperatureThresholdC_ = value;
      }
    }

    /// <summary>Field number for the "over_heat_time_sec" field.</summary>
    public const int OverHeatTimeSecFieldNumber = 130;
    /// <summary>
    /// Field 130, varint tag 1040, written as (144, 8).
    /// </summary>
    private uint overHeatTimeSec_;
    /// <summary>
    /// 過熱保護遅延時間[秒]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint OverHeatTimeSec {
      get { return overHeatTimeSec_; }
      set {
        overHeatTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "p_gain" field.</summary>
    public const int PGainFieldNumber = 140;
    /// <summary>
    /// Field 140, varint tag 1120; the gains are unsigned integers, so they cannot hold negative or
    /// fractional values.
    /// </summary>
    private uint pGain_;
    /// <summary>
    /// Ｐゲイン
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint PGain {
      get { return pGain_; }
      set {
        pGain_ = value;
      }
    }

    /// <summary>Field number for the "i_gain" field.</summary>
    public const int IGainFieldNumber = 150;
    /// <summary>
    /// Field 150, varint tag 1200, written as (176, 9).
    /// </summary>
    private uint iGain_;
    /// <summary>
    /// Ｉゲイン
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint IGain {
      get { return iGain_; }
      set {
        iGain_ = value;
      }
    }

    /// <summary>Field number for the "d_gain" field.</summary>
    public const int DGainFieldNumber = 160;
    /// <summary>
    /// Field 160, varint tag 1280, written as (128, 10).
    /// </summary>
    private uint dGain_;
    /// <summary>
    /// Ｄゲイン
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint DGain {
      get { return dGain_; }
      set {
        dGain_ = value;
      }
    }

    /// <summary>Field number for the "pid_control_width_c" field.</summary>
    public const int PIDControlWidthCFieldNumber = 170;
    /// <summary>
    /// Field 170, fixed32 tag 1365, written as (213, 10).
    /// </summary>
    private float pIDControlWidthC_;
    /// <summary>
    /// PID制御温度幅[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float PIDControlWidthC {
      get { return pIDControlWidthC_; }
      set {
        pIDControlWidthC_ = value;
      }
    }

    /// <summary>Field number for the "ready_error_time_down_sec" field.</summary>
    public const int ReadyErrorTimeDownSecFieldNumber = 180;
    /// <summary>
    /// Field 180, varint tag 1440 = 11 × 128 + 32, written as (160, 11).
    /// </summary>
    private uint readyErrorTimeDownSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ReadyErrorTimeDownSec {
      get { return readyErrorTimeDownSec_; }
      set {
        readyErrorTimeDownSec_ = value;
      }
    }

    /// <summary>Field number for the "sensor_cut_a_d_threshold" field.</summary>
    public const int SensorCutADThresholdFieldNumber = 190;
    /// <summary>
    /// Field 190, varint tag 1520 = 11 × 128 + 112, written as (240, 11).
    /// </summary>
    private uint sensorCutADThreshold_;
    /// <summary>
    /// センサー正常閾値下限
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint SensorCutADThreshold {
      get { return sensorCutADThreshold_; }
      set {
        sensorCutADThreshold_ = value;
      }
    }

    /// <summary>Field number for the "sensor_cut_time_msec" field.</summary>
    public const int SensorCutTimeMsecFieldNumber = 200;
    /// <summary>
    /// Field 200, varint tag 1600, written as (192, 12); the value is a millisecond count.
    /// </summary>
    private uint sensorCutTimeMsec_;
    /// <summary>
    /// センサー断線無制御状態継続時間(ms)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint SensorCutTimeMsec {
      get { return sensorCutTimeMsec_; }
      set {
        sensorCutTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "sensor_short_a_d_threshold" field.</summary>
    public const int SensorShortADThresholdFieldNumber = 210;
    /// <summary>
    /// Field 210, varint tag 1680 = 13 × 128 + 16, written as (144, 13).
    /// </summary>
    private uint sensorShortADThreshold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint SensorShortADThreshold {
      get { return sensorShortADThreshold_; }
      set {
        sensorShortADThreshold_ = value;
      }
    }

    /// <summary>Field number for the "sensor_short_time_msec" field.</summary>
    public const int SensorShortTimeMsecFieldNumber = 220;
    /// <summary>
    /// Field 220, varint tag 1760 = 13 × 128 + 96, written as (224, 13).
    /// </summary>
    private uint sensorShortTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint SensorShortTimeMsec {
      get { return sensorShortTimeMsec_; }
      set {
        sensorShortTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "temperature_average_number" field.</summary>
    public const int TemperatureAverageNumberFieldNumber = 250;
    /// <summary>
    /// Field 250, varint tag 2000 = 15 × 128 + 80, written as (208, 15); field numbers 230 and 240
    /// are not declared here.
    /// </summary>
    private uint temperatureAverageNumber_;
    /// <summary>
    /// 温度移動平均取得数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint TemperatureAverageNumber {
      get { return temperatureAverageNumber_; }
      set {
        temperatureAverageNumber_ = value;
      }
    }

    /// <summary>Field number for the "heater_output_limit_percent" field.</summary>
    public const int HeaterOutputLimitPercentFieldNumber = 260;
    /// <summary>
    /// Field 260, fixed32 tag 2085 = 16 × 128 + 37, written as (165, 16).
    /// </summary>
    private float heaterOutputLimitPercent_;
    /// <summary>
    /// ヒーター出力上限(%)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float HeaterOutputLimitPercent {
      get { return heaterOutputLimitPercent_; }
      set {
        heaterOutputLimitPercent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not a TemperatureConfiguration becomes null through the as cast, so the
      // typed overload returns false for it.
      return Equals(other as TemperatureConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(TemperatureConfiguration other) {
      // A null argument is never equal, which also covers the failed cast from the object
      // overload.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-circuits to true before any field is compared.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Floats are compared with IEEE !=, so a field holding NaN makes two distinct instances
      // unequal, while 0.0 and -0.0 compare equal.
      if (InitTargetTemperatureC != other.InitTargetTemperatureC) return false;
      if (TargetTemperatureMaxC != other.TargetTemperatureMaxC) return false;
      if (TargetTemperatureMinC != other.TargetTemperatureMinC) return false;
      if (ReadyTemperatureWidthC != other.ReadyTemperatureWidthC) return false;
      if (ReadyTimeSec != other.ReadyTimeSec) return false;
      if (ReadyErrorTimeUpSec != other.ReadyErrorTimeUpSec) return false;
      if (NotReadyTimeSec != other.NotReadyTimeSec) return false;
      if (HeaterErrorTimeSec != other.HeaterErrorTimeSec) return false;
      if (HeaterErrorTemperatureWidthC != other.HeaterErrorTemperatureWidthC) return false;
      if (HeaterErrorPowerThreshold != other.HeaterErrorPowerThreshold) return false;
      if (HeaterErrorJudgeTemperatureC != other.HeaterErrorJudgeTemperatureC) return false;
      if (OverHeatTemperatureThresholdC != other.OverHeatTemperatureThresholdC) return false;
      if (OverHeatTimeSec != other.OverHeatTimeSec) return false;
      if (PGain != other.PGain) return false;
      if (IGain != other.IGain) return false;
      if (DGain != other.DGain) return false;
      if (PIDControlWidthC != other.PIDControlWidthC) return false;
      if (ReadyErrorTimeDownSec != other.ReadyErrorTimeDownSec) return false;
      if (SensorCutADThreshold != other.SensorCutADThreshold) return false;
      if (SensorCutTimeMsec != other.SensorCutTimeMsec) return false;
      if (SensorShortADThreshold != other.SensorShortADThreshold) return false;
      if (SensorShortTimeMsec != other.SensorShortTimeMsec) return false;
      if (TemperatureAverageNumber != other.TemperatureAverageNumber) return false;
      if (HeaterOutputLimitPercent != other.HeaterOutputLimitPercent) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, so an all-default message hashes
      // to 1. For example, only PGain = 5 gives 1 ^ 5 = 4.
      int hash = 1;
      // Zero fields are skipped to match Equals, where zero and absent are the same; 0F == -0F, so
      // -0.0 is skipped as well. Two fields with the same hash cancel each other out under XOR.
      if (InitTargetTemperatureC != 0F) hash ^= InitTargetTemperatureC.GetHashCode();
      if (TargetTemperatureMaxC != 0F) hash ^= TargetTemperatureMaxC.GetHashCode();
      if (TargetTemperatureMinC != 0F) hash ^= TargetTemperatureMinC.GetHashCode();
      if (ReadyTemperatureWidthC != 0F) hash ^= ReadyTemperatureWidthC.GetHashCode();
      if (ReadyTimeSec != 0) hash ^= ReadyTimeSec.GetHashCode();
      if (ReadyErrorTimeUpSec != 0) hash ^= ReadyErrorTimeUpSec.GetHashCode();
      if (NotReadyTimeSec != 0) hash ^= NotReadyTimeSec.GetHashCode();
      if (HeaterErrorTimeSec != 0) hash ^= HeaterErrorTimeSec.GetHashCode();
      if (HeaterErrorTemperatureWidthC != 0F) hash ^= HeaterErrorTemperatureWidthC.GetHashCode();
      if (HeaterErrorPowerThreshold != 0F) hash ^= HeaterErrorPowerThreshold.GetHashCode();
      if (HeaterErrorJudgeTemperatureC != 0F) hash ^= HeaterErrorJudgeTemperatureC.GetHashCode();
      if (OverHeatTemperatureThresholdC != 0F) hash ^= OverHeatTemperatureThresholdC.GetHashCode();
      if (OverHeatTimeSec != 0) hash ^= OverHeatTimeSec.GetHashCode();
      if (PGain != 0) hash ^= PGain.GetHashCode();
      if (IGain != 0) hash ^= IGain.GetHashCode();
      if (DGain != 0) hash ^= DGain.GetHashCode();
      if (PIDControlWidthC != 0F) hash ^= PIDControlWidthC.GetHashCode();
      if (ReadyErrorTimeDownSec != 0) hash ^= ReadyErrorTimeDownSec.GetHashCode();
      if (SensorCutADThreshold != 0) hash ^= SensorCutADThreshold.GetHashCode();
      if (SensorCutTimeMsec != 0) hash ^= SensorCutTimeMsec.GetHashCode();
      if (SensorShortADThreshold != 0) hash ^= SensorShortADThreshold.GetHashCode();
      if (SensorShortTimeMsec != 0) hash ^= SensorShortTimeMsec.GetHashCode();
      if (TemperatureAverageNumber != 0) hash ^= TemperatureAverageNumber.GetHashCode();
      if (HeaterOutputLimitPercent != 0F) hash ^= HeaterOutputLimitPercent.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces the JSON diagnostic text through the descriptor, so it depends on the Descriptor
      // index above matching this class.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits fields in ascending field-number order, each as a precomputed tag followed by its
    /// value, and skips every zero value. Any change here must be mirrored in CalculateSize and in
    /// the case labels of MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // A -0.0 float also fails this test, because -0F != 0F is false, so its sign is not kept on
      // the wire.
      if (InitTargetTemperatureC != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(InitTargetTemperatureC);
      }
      if (TargetTemperatureMaxC != 0F) {
        // Two-byte varint form of tag 165: the low seven bits 37 with the continuation bit set
        // give 165, then the high part is 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(TargetTemperatureMaxC);
      }
      if (TargetTemperatureMinC != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetTemperatureMinC);
      }
      if (ReadyTemperatureWidthC != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(ReadyTemperatureWidthC);
      }
      // uint32 values go out as varints, from 1 byte (values below 128) up to 5 bytes.
      if (ReadyTimeSec != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ReadyTimeSec);
      }
      if (ReadyErrorTimeUpSec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(ReadyErrorTimeUpSec);
      }
      if (NotReadyTimeSec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(NotReadyTimeSec);
      }
      if (HeaterErrorTimeSec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(HeaterErrorTimeSec);
      }
      if (HeaterErrorTemperatureWidthC != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(HeaterErrorTemperatureWidthC);
      }
      if (HeaterErrorPowerThreshold != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(HeaterErrorPowerThreshold);
      }
      if (HeaterErrorJudgeTemperatureC != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(HeaterErrorJudgeTemperatureC);
      }
      if (OverHeatTemperatureThresholdC != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(OverHeatTemperatureThresholdC);
      }
      if (OverHeatTimeSec != 0) {
        output.WriteRawTag(144, 8);
        output.WriteUInt32(OverHeatTimeSec);
      }
      if (PGain != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(PGain);
      }
      if (IGain != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(IGain);
      }
      if (DGain != 0) {
        output.WriteRawTag(128, 10);
        output.WriteUInt32(DGain);
      }
      if (PIDControlWidthC != 0F) {
        output.WriteRawTag(213, 10);
        output.WriteFloat(PIDControlWidthC);
      }
      if (ReadyErrorTimeDownSec != 0) {
        output.WriteRawTag(160, 11);
        output.WriteUInt32(ReadyErrorTimeDownSec);
      }
      if (SensorCutADThreshold != 0) {
        output.WriteRawTag(240, 11);
        output.WriteUInt32(SensorCutADThreshold);
      }
      if (SensorCutTimeMsec != 0) {
        output.WriteRawTag(192, 12);
        output.WriteUInt32(SensorCutTimeMsec);
      }
      if (SensorShortADThreshold != 0) {
        output.WriteRawTag(144, 13);
        output.WriteUInt32(SensorShortADThreshold);
      }
      if (SensorShortTimeMsec != 0) {
        output.WriteRawTag(224, 13);
        output.WriteUInt32(SensorShortTimeMsec);
      }
      if (TemperatureAverageNumber != 0) {
        output.WriteRawTag(208, 15);
        output.WriteUInt32(TemperatureAverageNumber);
      }
      if (HeaterOutputLimitPercent != 0F) {
        // Last field written; the output stream is not flushed here, which is left to the caller.
        output.WriteRawTag(165, 16);
        output.WriteFloat(HeaterOutputLimitPercent);
      }
    }

    /// <summary>
    /// Must return exactly the number of bytes WriteTo emits, because length-prefixed framing built
    /// on it would otherwise misalign.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (InitTargetTemperatureC != 0F) {
        // One tag byte for field 10 plus a fixed 4-byte float.
        size += 1 + 4;
      }
      if (TargetTemperatureMaxC != 0F) {
        // Every other float costs a 2-byte tag plus 4 bytes, so a fully populated float section is
        // 5 + 9 × 6 = 59 bytes.
        size += 2 + 4;
      }
      if (TargetTemperatureMinC != 0F) {
        size += 2 + 4;
      }
      if (ReadyTemperatureWidthC != 0F) {
        size += 2 + 4;
      }
      if (ReadyTimeSec != 0) {
        // 2 tag bytes plus the varint length; for example, ReadyTimeSec = 300 takes 2 + 2 = 4
        // bytes, while 100 takes 3.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyTimeSec);
      }
      if (ReadyErrorTimeUpSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyErrorTimeUpSec);
      }
      if (NotReadyTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NotReadyTimeSec);
      }
      if (HeaterErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeaterErrorTimeSec);
      }
      if (HeaterErrorTemperatureWidthC != 0F) {
        size += 2 + 4;
      }
      if (HeaterErrorPowerThreshold != 0F) {
        size += 2 + 4;
      }
      if (HeaterErrorJudgeTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (OverHeatTemperatureThresholdC != 0F) {
        size += 2 + 4;
      }
      if (OverHeatTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OverHeatTimeSec);
      }
      if (PGain != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PGain);
      }
      if (IGain != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGain);
      }
      if (DGain != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DGain);
      }
      if (PIDControlWidthC != 0F) {
        size += 2 + 4;
      }
      if (ReadyErrorTimeDownSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyErrorTimeDownSec);
      }
      if (SensorCutADThreshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutADThreshold);
      }
      if (SensorCutTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutTimeMsec);
      }
      if (SensorShortADThreshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortADThreshold);
      }
      if (SensorShortTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortTimeMsec);
      }
      if (TemperatureAverageNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TemperatureAverageNumber);
      }
      if (HeaterOutputLimitPercent != 0F) {
        size += 2 + 4;
      }
      // An all-default message yields 0, matching the empty output of WriteTo.
      return size;
    }

    /// <summary>
    /// Copies only the non-zero fields of other onto this message, so a zero in other can never
    /// clear a value already set here. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(TemperatureConfiguration other) {
      if (other == null) {
        return;
      }
      // The != 0F test also skips -0.0 and lets NaN through, since NaN != 0F is true.
      if (other.InitTargetTemperatureC != 0F) {
        InitTargetTemperatureC = other.InitTargetTemperatureC;
      }
      if (other.TargetTemperatureMaxC != 0F) {
        TargetTemperatureMaxC = other.TargetTemperatureMaxC;
      }
      if (other.TargetTemperatureMinC != 0F) {
        TargetTemperatureMinC = other.TargetTemperatureMinC;
      }
      if (other.ReadyTemperatureWidthC != 0F) {
        ReadyTemperatureWidthC = other.ReadyTemperatureWidthC;
      }
      if (other.ReadyTimeSec != 0) {
        ReadyTimeSec = other.ReadyTimeSec;
      }
      if (other.ReadyErrorTimeUpSec != 0) {
        ReadyErrorTimeUpSec = other.ReadyErrorTimeUpSec;
      }
      if (other.NotReadyTimeSec != 0) {
        NotReadyTimeSec = other.NotReadyTimeSec;
      }
      if (other.HeaterErrorTimeSec != 0) {
        HeaterErrorTimeSec = other.HeaterErrorTimeSec;
      }
      if (other.HeaterErrorTemperatureWidthC != 0F) {
        HeaterErrorTemperatureWidthC = other.HeaterErrorTemperatureWidthC;
      }
      if (other.HeaterErrorPowerThreshold != 0F) {
        HeaterErrorPowerThreshold = other.HeaterErrorPowerThreshold;
      }
      if (other.HeaterErrorJudgeTemperatureC != 0F) {
        HeaterErrorJudgeTemperatureC = other.HeaterErrorJudgeTemperatureC;
      }
      if (other.OverHeatTemperatureThresholdC != 0F) {
        OverHeatTemperatureThresholdC = other.OverHeatTemperatureThresholdC;
      }
      if (other.OverHeatTimeSec != 0) {
        OverHeatTimeSec = other.OverHeatTimeSec;
      }
      if (other.PGain != 0) {
        PGain = other.PGain;
      }
      if (other.IGain != 0) {
        IGain = other.IGain;
      }
      if (other.DGain != 0) {
        DGain = other.DGain;
      }
      if (other.PIDControlWidthC != 0F) {
        PIDControlWidthC = other.PIDControlWidthC;
      }
      if (other.ReadyErrorTimeDownSec != 0) {
        ReadyErrorTimeDownSec = other.ReadyErrorTimeDownSec;
      }
      if (other.SensorCutADThreshold != 0) {
        SensorCutADThreshold = other.SensorCutADThreshold;
      }
      if (other.SensorCutTimeMsec != 0) {
        SensorCutTimeMsec = other.SensorCutTimeMsec;
      }
      if (other.SensorShortADThreshold != 0) {
        SensorShortADThreshold = other.SensorShortADThreshold;
      }
      if (other.SensorShortTimeMsec != 0) {
        SensorShortTimeMsec = other.SensorShortTimeMsec;
      }
      if (other.TemperatureAverageNumber != 0) {
        TemperatureAverageNumber = other.TemperatureAverageNumber;
      }
      if (other.HeaterOutputLimitPercent != 0F) {
        HeaterOutputLimitPercent = other.HeaterOutputLimitPercent;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input and assigns each recognized field.
    /// Unlike MergeFrom(TemperatureConfiguration), an explicit zero on the wire does overwrite the
    /// current value, and a repeated field ends with its last value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown field numbers, and known numbers arriving with a different wire type (which
          // yields a different tag), are skipped and not kept, so they are lost if this message is
          // written back out.
          default:
            input.SkipLastField();
            break;
          // Case labels are full tag values, field number × 8 + wire type, matching the bytes
          // WriteTo emits; for example, 165 here is the decoded form of (165, 1).
          case 85: {
            InitTargetTemperatureC = input.ReadFloat();
            break;
          }
          // Tag 165: field 20 as fixed32, the maximum target temperature.
          case 165: {
            TargetTemperatureMaxC = input.ReadFloat();
            break;
          }
          case 245: {
            TargetTemperatureMinC = input.ReadFloat();
            break;
          }
          // 325 = 40 × 8 + 5, the ready-width float.
          case 325: {
            ReadyTemperatureWidthC = input.ReadFloat();
            break;
          }
          // 400 = 50 × 8 + 0, the first varint field; ReadUInt32 rejects nothing, so any 32-bit
          // value is accepted.
          case 400: {
            ReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 480: {
            ReadyErrorTimeUpSec = input.ReadUInt32();
            break;
          }
          case 560: {
            NotReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 640: {
            HeaterErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 725: {
            HeaterErrorTemperatureWidthC = input.ReadFloat();
            break;
          }
          case 805: {
            HeaterErrorPowerThreshold = input.ReadFloat();
            break;
          }
          case 885: {
            HeaterErrorJudgeTemperatureC = input.ReadFloat();
            break;
          }
          case 965: {
            OverHeatTemperatureThresholdC = input.ReadFloat();
            break;
          }
          case 1040: {
            OverHeatTimeSec = input.ReadUInt32();
            break;
          }
          case 1120: {
            PGain = input.ReadUInt32();
            break;
          }
          case 1200: {
            IGain = input.ReadUInt32();
            break;
          }
          case 1280: {
            DGain = input.ReadUInt32();
            break;
          }
          // 1365 = 170 × 8 + 5, the PID control width float.
          case 1365: {
            PIDControlWidthC = input.ReadFloat();
            break;
          }
          case 1440: {
            ReadyErrorTimeDownSec = input.ReadUInt32();
            break;
          }
          case 1520: {
            SensorCutADThreshold = input.ReadUInt32();
            break;
          }
          case 1600: {
            SensorCutTimeMsec = input.ReadUInt32();
            break;
          }
          case 1680: {
            SensorShortADThreshold = input.ReadUInt32();
            break;
          }
          case 1760: {
            SensorShortTimeMsec = input.ReadUInt32();
            break;
          }
          // 2000 = 250 × 8 + 0, the averaging count; a value of 0 read here ends up looking absent
          // to WriteTo.
          case 2000: {
            TemperatureAverageNumber = input.ReadUInt32();
            break;
          }
          // 2085 = 260 × 8 + 5, the last known tag; the value is stored as read, with no clamp to
          // any percent range.
          case 2085: {
            HeaterOutputLimitPercent = input.ReadFloat();
            break;
          }
        }
      }
    }
  }
  #endregion
}
#endregion Designer generated code
