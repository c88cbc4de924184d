/*
 * Defines three message types that hold firmware settings for leak and sensor-fault detection,
 * room-temperature sensor monitoring and fan lock errors. Each message can copy itself, compare by
 * value and convert to and from the Google.Protobuf binary wire format. Writing runs in two steps:
 * CalculateSize adds up the bytes for every field that differs from its default, and WriteTo then
 * emits a tag and a value for those same fields in ascending field-number order, so the two
 * methods must change together. Parsing goes through the static Parser, which starts from an empty
 * instance and fills it with MergeFrom(CodedInputStream). Merging from another instance copies
 * only its non-default fields. Each type finds its descriptor by position in the reflection
 * class's message list.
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
/// リーク検出動作許可期間・リーク検出感度
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class LeakConfiguration : pb::IMessage<LeakConfiguration> {
  /// <summary>
  /// Shared parser whose factory makes a new empty instance for each parse, which
  /// MergeFrom(CodedInputStream) then fills, so any field missing from the input stays at zero.
  /// </summary>
  private static readonly pb::MessageParser<LeakConfiguration> _parser = new pb::MessageParser<LeakConfiguration>(() => new LeakConfiguration());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<LeakConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 24 must match this message's position in the reflection class's message list; if it
    // does not, reflection-based code such as the JSON formatter behind ToString would describe
    // the wrong fields.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[24]; }
  }

  /// <summary>
  /// Explicit interface member, so code that holds only an IMessage reaches the same static
  /// descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Partial hook called by every constructor; if no other part of the class implements it, the
  /// call is removed and has no effect.
  /// </summary>
  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public LeakConfiguration() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public LeakConfiguration(LeakConfiguration other) : this() {
    // Copies each backing field directly instead of going through the setters; all nine are value
    // types, so the copy shares no state with the source.
    heatConductionBase_ = other.heatConductionBase_;
    heatConductionRatioThreshold_ = other.heatConductionRatioThreshold_;
    leakTimeMsec_ = other.leakTimeMsec_;
    leakSensorCutADThreshold_ = other.leakSensorCutADThreshold_;
    leakSensorShortADThreshold_ = other.leakSensorShortADThreshold_;
    roomSensorCutADThreshold_ = other.roomSensorCutADThreshold_;
    roomSendorShortADThreshold_ = other.roomSendorShortADThreshold_;
    sensorCutTimeMsec_ = other.sensorCutTimeMsec_;
    sensorShortTimeMsec_ = other.sensorShortTimeMsec_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public LeakConfiguration Clone() {
    // Returns an independent value copy made by the copy constructor, so later changes to either
    // instance do not reach the other.
    return new LeakConfiguration(this);
  }

  /// <summary>Field number for the "heat_conduction_base" field.</summary>
  public const int HeatConductionBaseFieldNumber = 10;
  /// <summary>
  /// Float sent as a fixed 4-byte value (wire type 5); zero counts as unset, so it is neither
  /// written nor merged.
  /// </summary>
  private float heatConductionBase_;
  /// <summary>
  /// 熱伝導 基準値
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float HeatConductionBase {
    get { return heatConductionBase_; }
    set {
      heatConductionBase_ = value;
    }
  }

  /// <summary>Field number for the "heat_conduction_ratio_threshold" field.</summary>
  public const int HeatConductionRatioThresholdFieldNumber = 20;
  /// <summary>
  /// Field number 20 is above 15, so its tag needs two varint bytes, one more than
  /// HeatConductionBase needs; CalculateSize counts it as 2 + 4.
  /// </summary>
  private float heatConductionRatioThreshold_;
  /// <summary>
  /// 熱伝導 基準値と比較するしきい値
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float HeatConductionRatioThreshold {
    get { return heatConductionRatioThreshold_; }
    set {
      heatConductionRatioThreshold_ = value;
    }
  }

  /// <summary>Field number for the "leak_time_msec" field.</summary>
  public const int LeakTimeMsecFieldNumber = 30;
  /// <summary>
  /// Unsigned varint on the wire: values below 128 take one byte, and values up to uint.MaxValue
  /// take at most five.
  /// </summary>
  private uint leakTimeMsec_;
  /// <summary>
  /// リーク検出 判定時間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LeakTimeMsec {
    get { return leakTimeMsec_; }
    set {
      leakTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "leak_sensor_cut_ad_threshold" field.</summary>
  public const int LeakSensorCutADThresholdFieldNumber = 40;
  /// <summary>
  /// The setter stores any uint without a range check, and the value is serialized as given.
  /// </summary>
  private uint leakSensorCutADThreshold_;
  /// <summary>
  /// リークセンサー断線 判定電圧
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LeakSensorCutADThreshold {
    get { return leakSensorCutADThreshold_; }
    set {
      leakSensorCutADThreshold_ = value;
    }
  }

  /// <summary>Field number for the "leak_sensor_short_ad_threshold" field.</summary>
  public const int LeakSensorShortADThresholdFieldNumber = 50;
  private uint leakSensorShortADThreshold_;
  /// <summary>
  /// リークセンサー短絡 判定電圧
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LeakSensorShortADThreshold {
    get { return leakSensorShortADThreshold_; }
    set {
      leakSensorShortADThreshold_ = value;
    }
  }

  /// <summary>Field number for the "room_sensor_cut_ad_threshold" field.</summary>
  public const int RoomSensorCutADThresholdFieldNumber = 60;
  private uint roomSensorCutADThreshold_;
  /// <summary>
  /// 室温センサー断線 判定電圧
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RoomSensorCutADThreshold {
    get { return roomSensorCutADThreshold_; }
    set {
      roomSensorCutADThreshold_ = value;
    }
  }

  /// <summary>Field number for the "room_sendor_short_ad_threshold" field.</summary>
  public const int RoomSendorShortADThresholdFieldNumber = 70;
  private uint roomSendorShortADThreshold_;
  /// <summary>
  /// 室温センサー短絡 判定電圧
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RoomSendorShortADThreshold {
    get { return roomSendorShortADThreshold_; }
    set {
      roomSendorShortADThreshold_ = value;
    }
  }

  /// <summary>Field number for the "sensor_cut_time_msec" field.</summary>
  public const int SensorCutTimeMsecFieldNumber = 80;
  /// <summary>
  /// Field 80; its tag 640 = 80 &lt;&lt; 3 is written as the bytes 128, 5.
  /// </summary>
  private uint sensorCutTimeMsec_;
  /// <summary>
  /// 各センサー断線 判定時間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SensorCutTimeMsec {
    get { return sensorCutTimeMsec_; }
    set {
      sensorCutTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "sensor_short_time_msec" field.</summary>
  public const int SensorShortTimeMsecFieldNumber = 90;
  private uint sensorShortTimeMsec_;
  /// <summary>
  /// 各センサー短絡 判定時間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SensorShortTimeMsec {
    get { return sensorShortTimeMsec_; }
    set {
      sensorShortTimeMsec_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The 'as' cast gives null for any other type or for null, and the typed Equals returns false
    // for null.
    return Equals(other as LeakConfiguration);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(LeakConfiguration other) {
    // The null check comes first, so equality is never true against null, and the same-reference
    // shortcut skips the field comparisons.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // After the shortcuts, all nine fields must match; the first difference returns false.
    if (HeatConductionBase != other.HeatConductionBase) return false;
    if (HeatConductionRatioThreshold != other.HeatConductionRatioThreshold) return false;
    if (LeakTimeMsec != other.LeakTimeMsec) return false;
    if (LeakSensorCutADThreshold != other.LeakSensorCutADThreshold) return false;
    if (LeakSensorShortADThreshold != other.LeakSensorShortADThreshold) return false;
    if (RoomSensorCutADThreshold != other.RoomSensorCutADThreshold) return false;
    if (RoomSendorShortADThreshold != other.RoomSendorShortADThreshold) return false;
    if (SensorCutTimeMsec != other.SensorCutTimeMsec) return false;
    if (SensorShortTimeMsec != other.SensorShortTimeMsec) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts from 1 and XORs in the hash of each non-default field, so instances that are Equal
    // hash alike. For example, if only LeakTimeMsec = 5 is set, the result is 1 ^ 5 = 4, and an
    // all-default instance hashes to 1.
    int hash = 1;
    if (HeatConductionBase != 0F) hash ^= HeatConductionBase.GetHashCode();
    if (HeatConductionRatioThreshold != 0F) hash ^= HeatConductionRatioThreshold.GetHashCode();
    if (LeakTimeMsec != 0) hash ^= LeakTimeMsec.GetHashCode();
    if (LeakSensorCutADThreshold != 0) hash ^= LeakSensorCutADThreshold.GetHashCode();
    if (LeakSensorShortADThreshold != 0) hash ^= LeakSensorShortADThreshold.GetHashCode();
    if (RoomSensorCutADThreshold != 0) hash ^= RoomSensorCutADThreshold.GetHashCode();
    if (RoomSendorShortADThreshold != 0) hash ^= RoomSendorShortADThreshold.GetHashCode();
    if (SensorCutTimeMsec != 0) hash ^= SensorCutTimeMsec.GetHashCode();
    if (SensorShortTimeMsec != 0) hash ^= SensorShortTimeMsec.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces JSON text for diagnostics through the library formatter; it is not the binary form
    // that WriteTo produces.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each field is written only when it is non-default, as a tag followed by the value; a tag is
    // the field number shifted left 3 bits, OR'd with the wire type, then varint-encoded.
    if (HeatConductionBase != 0F) {
      // 85 = 10 << 3 | 5, which is field 10 as a fixed 32-bit value; it fits in one byte because
      // it is below 128.
      output.WriteRawTag(85);
      output.WriteFloat(HeatConductionBase);
    }
    if (HeatConductionRatioThreshold != 0F) {
      // The bytes 165, 1 are the varint for 165 = 20 << 3 | 5: the low 7 bits 37 with the
      // continuation bit set give 165, and the remaining bits give 1.
      output.WriteRawTag(165, 1);
      output.WriteFloat(HeatConductionRatioThreshold);
    }
    if (LeakTimeMsec != 0) {
      // 240, 1 encodes 240 = 30 << 3 | 0, which is field 30 as a varint.
      output.WriteRawTag(240, 1);
      output.WriteUInt32(LeakTimeMsec);
    }
    if (LeakSensorCutADThreshold != 0) {
      // 192, 2 encodes 320 = 40 << 3; the same rule gives 400, 480, 560, 640 and 720 for the
      // fields below, and the case labels in MergeFrom must match these values.
      output.WriteRawTag(192, 2);
      output.WriteUInt32(LeakSensorCutADThreshold);
    }
    if (LeakSensorShortADThreshold != 0) {
      output.WriteRawTag(144, 3);
      output.WriteUInt32(LeakSensorShortADThreshold);
    }
    if (RoomSensorCutADThreshold != 0) {
      output.WriteRawTag(224, 3);
      output.WriteUInt32(RoomSensorCutADThreshold);
    }
    if (RoomSendorShortADThreshold != 0) {
      output.WriteRawTag(176, 4);
      output.WriteUInt32(RoomSendorShortADThreshold);
    }
    if (SensorCutTimeMsec != 0) {
      output.WriteRawTag(128, 5);
      output.WriteUInt32(SensorCutTimeMsec);
    }
    if (SensorShortTimeMsec != 0) {
      output.WriteRawTag(208, 5);
      output.WriteUInt32(SensorShortTimeMsec);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must count exactly the bytes WriteTo emits: one or two tag bytes per written field, plus 4
    // for each float or the varint length of each uint. For example, LeakTimeMsec = 1000 adds 2 +
    // 2 = 4, because 1000 needs two 7-bit groups.
    int size = 0;
    if (HeatConductionBase != 0F) {
      // One tag byte (85) plus a 4-byte float.
      size += 1 + 4;
    }
    if (HeatConductionRatioThreshold != 0F) {
      size += 2 + 4;
    }
    if (LeakTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LeakTimeMsec);
    }
    if (LeakSensorCutADThreshold != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LeakSensorCutADThreshold);
    }
    if (LeakSensorShortADThreshold != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LeakSensorShortADThreshold);
    }
    if (RoomSensorCutADThreshold != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RoomSensorCutADThreshold);
    }
    if (RoomSendorShortADThreshold != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RoomSendorShortADThreshold);
    }
    if (SensorCutTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutTimeMsec);
    }
    if (SensorShortTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortTimeMsec);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(LeakConfiguration other) {
    // A null source leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // Only non-zero source values overwrite, so a merge can never reset a field to zero; assign
    // the property directly to clear it.
    if (other.HeatConductionBase != 0F) {
      HeatConductionBase = other.HeatConductionBase;
    }
    if (other.HeatConductionRatioThreshold != 0F) {
      HeatConductionRatioThreshold = other.HeatConductionRatioThreshold;
    }
    if (other.LeakTimeMsec != 0) {
      LeakTimeMsec = other.LeakTimeMsec;
    }
    if (other.LeakSensorCutADThreshold != 0) {
      LeakSensorCutADThreshold = other.LeakSensorCutADThreshold;
    }
    if (other.LeakSensorShortADThreshold != 0) {
      LeakSensorShortADThreshold = other.LeakSensorShortADThreshold;
    }
    if (other.RoomSensorCutADThreshold != 0) {
      RoomSensorCutADThreshold = other.RoomSensorCutADThreshold;
    }
    if (other.RoomSendorShortADThreshold != 0) {
      RoomSendorShortADThreshold = other.RoomSendorShortADThreshold;
    }
    if (other.SensorCutTimeMsec != 0) {
      SensorCutTimeMsec = other.SensorCutTimeMsec;
    }
    if (other.SensorShortTimeMsec != 0) {
      SensorShortTimeMsec = other.SensorShortTimeMsec;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Fields keep the values they
    // had before the merge, and a later copy of the same tag overwrites an earlier one.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown field numbers, and known ones sent with a different wire type, fall here and
          // are skipped; they are not kept, so WriteTo does not emit them again.
          input.SkipLastField();
          break;
        // Case labels are whole tags, not field numbers: 85 is field 10 with wire type 5.
        case 85: {
          HeatConductionBase = input.ReadFloat();
          break;
        }
        case 165: {
          HeatConductionRatioThreshold = input.ReadFloat();
          break;
        }
        case 240: {
          LeakTimeMsec = input.ReadUInt32();
          break;
        }
        case 320: {
          LeakSensorCutADThreshold = input.ReadUInt32();
          break;
        }
        case 400: {
          LeakSensorShortADThreshold = input.ReadUInt32();
          break;
        }
        case 480: {
          RoomSensorCutADThreshold = input.ReadUInt32();
          break;
        }
        case 560: {
          RoomSendorShortADThreshold = input.ReadUInt32();
          break;
        }
        case 640: {
          SensorCutTimeMsec = input.ReadUInt32();
          break;
        }
        case 720: {
          SensorShortTimeMsec = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 冷却系異常検出モード 室温センサー
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class RoomTemperatureConfiguration : pb::IMessage<RoomTemperatureConfiguration> {
  /// <summary>
  /// Shared parser; each parse starts from a new instance whose six fields are all zero.
  /// </summary>
  private static readonly pb::MessageParser<RoomTemperatureConfiguration> _parser = new pb::MessageParser<RoomTemperatureConfiguration>(() => new RoomTemperatureConfiguration());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RoomTemperatureConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 25 must match this message's position in the reflection class's message list.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[25]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RoomTemperatureConfiguration() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RoomTemperatureConfiguration(RoomTemperatureConfiguration other) : this() {
    // All six fields are value types, so direct assignment gives a fully independent copy.
    sensorCutADThreshold_ = other.sensorCutADThreshold_;
    sensorShortADThreshold_ = other.sensorShortADThreshold_;
    sensorCutTimeMsec_ = other.sensorCutTimeMsec_;
    sensorShortTimeMsec_ = other.sensorShortTimeMsec_;
    overHeatTemperatureC_ = other.overHeatTemperatureC_;
    overHeatTimeSec_ = other.overHeatTimeSec_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RoomTemperatureConfiguration Clone() {
    return new RoomTemperatureConfiguration(this);
  }

  /// <summary>Field number for the "sensor_cut_ad_threshold" field.</summary>
  public const int SensorCutADThresholdFieldNumber = 10;
  /// <summary>
  /// Field 10 as a varint; its tag 80 = 10 &lt;&lt; 3 | 0 fits in one byte, matching the 1 in
  /// CalculateSize.
  /// </summary>
  private uint sensorCutADThreshold_;
  /// <summary>
  /// 室温センサー断線 判定電圧
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SensorCutADThreshold {
    get { return sensorCutADThreshold_; }
    set {
      sensorCutADThreshold_ = value;
    }
  }

  /// <summary>Field number for the "sensor_short_ad_threshold" field.</summary>
  public const int SensorShortADThresholdFieldNumber = 20;
  private uint sensorShortADThreshold_;
  /// <summary>
  /// 室温センサー短絡 判定電圧
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SensorShortADThreshold {
    get { return sensorShortADThreshold_; }
    set {
      sensorShortADThreshold_ = value;
    }
  }

  /// <summary>Field number for the "sensor_cut_time_msec" field.</summary>
  public const int SensorCutTimeMsecFieldNumber = 30;
  /// <summary>
  /// Field 30 as a varint with tag 240; the other messages use the same tag number for their own
  /// fields, which is harmless because each message parses its own stream.
  /// </summary>
  private uint sensorCutTimeMsec_;
  /// <summary>
  /// センサー断線判定時間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SensorCutTimeMsec {
    get { return sensorCutTimeMsec_; }
    set {
      sensorCutTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "sensor_short_time_msec" field.</summary>
  public const int SensorShortTimeMsecFieldNumber = 40;
  private uint sensorShortTimeMsec_;
  /// <summary>
  /// センサー短絡判定時間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SensorShortTimeMsec {
    get { return sensorShortTimeMsec_; }
    set {
      sensorShortTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "over_heat_temperature_c" field.</summary>
  public const int OverHeatTemperatureCFieldNumber = 50;
  /// <summary>
  /// The only float in this message, so it is written with WriteFloat and sized as 4 bytes; its tag
  /// is 405 = 50 &lt;&lt; 3 | 5.
  /// </summary>
  private float overHeatTemperatureC_;
  /// <summary>
  /// 過熱異常検出温度
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float OverHeatTemperatureC {
    get { return overHeatTemperatureC_; }
    set {
      overHeatTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "over_heat_time_sec" field.</summary>
  public const int OverHeatTimeSecFieldNumber = 60;
  /// <summary>
  /// Field 60 as a varint with tag 480, written as the bytes 224, 3.
  /// </summary>
  private uint overHeatTimeSec_;
  /// <summary>
  /// 過熱異常判定時間
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint OverHeatTimeSec {
    get { return overHeatTimeSec_; }
    set {
      overHeatTimeSec_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RoomTemperatureConfiguration);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RoomTemperatureConfiguration other) {
    // Null is never equal and the same reference always is; otherwise all six fields are compared
    // in declaration order.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SensorCutADThreshold != other.SensorCutADThreshold) return false;
    if (SensorShortADThreshold != other.SensorShortADThreshold) return false;
    if (SensorCutTimeMsec != other.SensorCutTimeMsec) return false;
    if (SensorShortTimeMsec != other.SensorShortTimeMsec) return false;
    if (OverHeatTemperatureC != other.OverHeatTemperatureC) return false;
    if (OverHeatTimeSec != other.OverHeatTimeSec) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Same XOR scheme as the other messages. For example, SensorCutADThreshold = 3 and
    // SensorShortADThreshold = 6 with nothing else set give 1 ^ 3 ^ 6 = 4.
    int hash = 1;
    if (SensorCutADThreshold != 0) hash ^= SensorCutADThreshold.GetHashCode();
    if (SensorShortADThreshold != 0) hash ^= SensorShortADThreshold.GetHashCode();
    if (SensorCutTimeMsec != 0) hash ^= SensorCutTimeMsec.GetHashCode();
    if (SensorShortTimeMsec != 0) hash ^= SensorShortTimeMsec.GetHashCode();
    if (OverHeatTemperatureC != 0F) hash ^= OverHeatTemperatureC.GetHashCode();
    if (OverHeatTimeSec != 0) hash ^= OverHeatTimeSec.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in ascending field-number order, and only when non-default.
    if (SensorCutADThreshold != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(SensorCutADThreshold);
    }
    if (SensorShortADThreshold != 0) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(SensorShortADThreshold);
    }
    if (SensorCutTimeMsec != 0) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(SensorCutTimeMsec);
    }
    if (SensorShortTimeMsec != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(SensorShortTimeMsec);
    }
    if (OverHeatTemperatureC != 0F) {
      // 149, 3 is the varint for 405: 405 mod 128 = 21, plus the continuation bit gives 149, and
      // 405 >> 7 = 3.
      output.WriteRawTag(149, 3);
      output.WriteFloat(OverHeatTemperatureC);
    }
    if (OverHeatTimeSec != 0) {
      output.WriteRawTag(224, 3);
      output.WriteUInt32(OverHeatTimeSec);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (SensorCutADThreshold != 0) {
      // Only field 10 has a one-byte tag here; a value of 300 costs 1 + 2 = 3 bytes, because 300
      // needs two varint groups.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutADThreshold);
    }
    if (SensorShortADThreshold != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortADThreshold);
    }
    if (SensorCutTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutTimeMsec);
    }
    if (SensorShortTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortTimeMsec);
    }
    if (OverHeatTemperatureC != 0F) {
      // Two tag bytes (149, 3) plus four float bytes.
      size += 2 + 4;
    }
    if (OverHeatTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OverHeatTimeSec);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RoomTemperatureConfiguration other) {
    // A null source leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // Zero values in the source are ignored, so a source that sets only some fields updates only
    // those.
    if (other.SensorCutADThreshold != 0) {
      SensorCutADThreshold = other.SensorCutADThreshold;
    }
    if (other.SensorShortADThreshold != 0) {
      SensorShortADThreshold = other.SensorShortADThreshold;
    }
    if (other.SensorCutTimeMsec != 0) {
      SensorCutTimeMsec = other.SensorCutTimeMsec;
    }
    if (other.SensorShortTimeMsec != 0) {
      SensorShortTimeMsec = other.SensorShortTimeMsec;
    }
    if (other.OverHeatTemperatureC != 0F) {
      OverHeatTemperatureC = other.OverHeatTemperatureC;
    }
    if (other.OverHeatTimeSec != 0) {
      OverHeatTimeSec = other.OverHeatTimeSec;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input; a repeated field keeps its last
    // value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are skipped and not stored.
          input.SkipLastField();
          break;
        case 80: {
          SensorCutADThreshold = input.ReadUInt32();
          break;
        }
        case 160: {
          SensorShortADThreshold = input.ReadUInt32();
          break;
        }
        case 240: {
          SensorCutTimeMsec = input.ReadUInt32();
          break;
        }
        case 320: {
          SensorShortTimeMsec = input.ReadUInt32();
          break;
        }
        // 405 is field 50 with wire type 5; the same field sent as a varint (tag 400) would fall
        // to default and be skipped.
        case 405: {
          OverHeatTemperatureC = input.ReadFloat();
          break;
        }
        case 480: {
          OverHeatTimeSec = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// FAN異常検出モード
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class FanConfiguration : pb::IMessage<FanConfiguration> {
  /// <summary>
  /// Shared parser; each parse starts from a new instance with both counters at 0 and the flag
  /// false.
  /// </summary>
  private static readonly pb::MessageParser<FanConfiguration> _parser = new pb::MessageParser<FanConfiguration>(() => new FanConfiguration());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<FanConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 28 must match this message's position in the reflection class's message list.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[28]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public FanConfiguration() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public FanConfiguration(FanConfiguration other) : this() {
    // Copies the two counters and the flag; all are value types, so the copy is independent.
    rearFanLockErrorTimeSec_ = other.rearFanLockErrorTimeSec_;
    fanLockErrorThresholdPercent_ = other.fanLockErrorThresholdPercent_;
    isFanLockErrorEnable_ = other.isFanLockErrorEnable_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public FanConfiguration Clone() {
    return new FanConfiguration(this);
  }

  /// <summary>Field number for the "rear_fan_lock_error_time_sec" field.</summary>
  public const int RearFanLockErrorTimeSecFieldNumber = 10;
  /// <summary>
  /// Field 10 as a varint with the one-byte tag 80.
  /// </summary>
  private uint rearFanLockErrorTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RearFanLockErrorTimeSec {
    get { return rearFanLockErrorTimeSec_; }
    set {
      rearFanLockErrorTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "fan_lock_error_threshold_percent" field.</summary>
  public const int FanLockErrorThresholdPercentFieldNumber = 20;
  /// <summary>
  /// The setter stores any uint and does not limit it to a percentage range; the value is
  /// serialized as given.
  /// </summary>
  private uint fanLockErrorThresholdPercent_;
  /// <summary>
  /// FAN検出エラーと判定する回転数の遅延率(%)
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint FanLockErrorThresholdPercent {
    get { return fanLockErrorThresholdPercent_; }
    set {
      fanLockErrorThresholdPercent_ = value;
    }
  }

  /// <summary>Field number for the "is_fan_lock_error_enable" field.</summary>
  public const int IsFanLockErrorEnableFieldNumber = 30;
  /// <summary>
  /// Sent only when true, because false is the default; a parsed message without field 30 therefore
  /// reads as disabled.
  /// </summary>
  private bool isFanLockErrorEnable_;
  /// <summary>
  /// FANエラーの有効・無効
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsFanLockErrorEnable {
    get { return isFanLockErrorEnable_; }
    set {
      isFanLockErrorEnable_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as FanConfiguration);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(FanConfiguration other) {
    // Null is never equal and the same reference always is; otherwise both counters and the flag
    // must match.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RearFanLockErrorTimeSec != other.RearFanLockErrorTimeSec) return false;
    if (FanLockErrorThresholdPercent != other.FanLockErrorThresholdPercent) return false;
    if (IsFanLockErrorEnable != other.IsFanLockErrorEnable) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // For example, RearFanLockErrorTimeSec = 2 with the flag true: true hashes to 1, giving 1 ^ 2
    // ^ 1 = 2.
    int hash = 1;
    if (RearFanLockErrorTimeSec != 0) hash ^= RearFanLockErrorTimeSec.GetHashCode();
    if (FanLockErrorThresholdPercent != 0) hash ^= FanLockErrorThresholdPercent.GetHashCode();
    if (IsFanLockErrorEnable != false) hash ^= IsFanLockErrorEnable.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (RearFanLockErrorTimeSec != 0) {
      // 80 = 10 << 3 | 0, one tag byte.
      output.WriteRawTag(80);
      output.WriteUInt32(RearFanLockErrorTimeSec);
    }
    if (FanLockErrorThresholdPercent != 0) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(FanLockErrorThresholdPercent);
    }
    if (IsFanLockErrorEnable != false) {
      // 240, 1 encodes tag 240 for field 30; the flag then follows as a one-byte varint 1.
      output.WriteRawTag(240, 1);
      output.WriteBool(IsFanLockErrorEnable);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (RearFanLockErrorTimeSec != 0) {
      // One tag byte plus the varint length of the value.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RearFanLockErrorTimeSec);
    }
    if (FanLockErrorThresholdPercent != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FanLockErrorThresholdPercent);
    }
    if (IsFanLockErrorEnable != false) {
      // Two tag bytes plus one byte for the encoded true.
      size += 2 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(FanConfiguration other) {
    // A null source leaves this instance unchanged.
    if (other == null) {
      return;
    }
    if (other.RearFanLockErrorTimeSec != 0) {
      RearFanLockErrorTimeSec = other.RearFanLockErrorTimeSec;
    }
    if (other.FanLockErrorThresholdPercent != 0) {
      FanLockErrorThresholdPercent = other.FanLockErrorThresholdPercent;
    }
    // Because false is skipped, a merge can switch the flag on but never off; assign
    // IsFanLockErrorEnable directly to disable it.
    if (other.IsFanLockErrorEnable != false) {
      IsFanLockErrorEnable = other.IsFanLockErrorEnable;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input; the last value read for a tag wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are skipped and not stored.
          input.SkipLastField();
          break;
        case 80: {
          RearFanLockErrorTimeSec = input.ReadUInt32();
          break;
        }
        case 160: {
          FanLockErrorThresholdPercent = input.ReadUInt32();
          break;
        }
        case 240: {
          // ReadBool reads a varint and treats any non-zero value as true.
          IsFanLockErrorEnable = input.ReadBool();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
