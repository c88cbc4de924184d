/*
 * Holds a flat set of gas-control settings (flow targets and limits, pressure widths and
 * thresholds, timers, gain values, A/D sensor-break limits and gas-empty settings) as a
 * Google.Protobuf message, and converts it to and from the protobuf binary wire format. Every
 * field is a scalar under proto3 rules, so a zero value counts as unset: WriteTo and CalculateSize
 * skip it, GetHashCode ignores it, and MergeFrom(GasConfiguration) never copies it. The library
 * relies on CalculateSize matching, field for field, the bytes WriteTo emits.
 * MergeFrom(CodedInputStream) reverses WriteTo by matching the same tag values. Parser creates an
 * empty instance and fills it through that MergeFrom.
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
/// Sealed message class with no unknown-field storage, so any field this code does not recognise is
/// dropped when parsing and is not written back out.
/// </summary>
public sealed class GasConfiguration : pb::IMessage<GasConfiguration> {

  /// <summary>
  /// The factory lambda gives the shared parser a fresh empty instance for each parse, so parsed
  /// messages never share state with one another.
  /// </summary>
  private static readonly pb::MessageParser<GasConfiguration> _parser = new pb::MessageParser<GasConfiguration>(() => new GasConfiguration());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<GasConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by its position in the reflection class's file descriptor,
    // so the position has to agree with the order of message types in that descriptor.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[18]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GasConfiguration() {
  }

  /// <summary>
  /// Copy constructor. Every field is a float, int or uint value type, so assigning each one gives
  /// a fully independent copy with no shared references.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GasConfiguration(GasConfiguration other) : this() {
    initTargetFlowLMin_ = other.initTargetFlowLMin_;
    targetFlowMaxLMin_ = other.targetFlowMaxLMin_;
    targetFlowMinLMin_ = other.targetFlowMinLMin_;
    pIDControlWidthKPa_ = other.pIDControlWidthKPa_;
    readyPressureWidthKPa_ = other.readyPressureWidthKPa_;
    readyTimeSec_ = other.readyTimeSec_;
    notReadyTimeSec_ = other.notReadyTimeSec_;
    overPressureErrorPressureThresholdKPa_ = other.overPressureErrorPressureThresholdKPa_;
    overPressureErrorTimeSec_ = other.overPressureErrorTimeSec_;
    pGain_ = other.pGain_;
    iGain_ = other.iGain_;
    dGain_ = other.dGain_;
    sensorBreakThresholdMaxAD_ = other.sensorBreakThresholdMaxAD_;
    sensorBreakThresholdMinAD_ = other.sensorBreakThresholdMinAD_;
    sensorBreakTimeMsec_ = other.sensorBreakTimeMsec_;
    gasEmptyThresholdPercent_ = other.gasEmptyThresholdPercent_;
    gasEmptyTimeSec_ = other.gasEmptyTimeSec_;
    gasOffTimeSec_ = other.gasOffTimeSec_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GasConfiguration Clone() {
    return new GasConfiguration(this);
  }

  /// <summary>Field number for the "init_target_flow_l_min" field.</summary>
  public const int InitTargetFlowLMinFieldNumber = 10;
  /// <summary>
  /// Backing field for field number 10. Like every field here it defaults to 0, which is treated as
  /// unset and is never serialized.
  /// </summary>
  private float initTargetFlowLMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float InitTargetFlowLMin {
    get { return initTargetFlowLMin_; }
    set {
      initTargetFlowLMin_ = value;
    }
  }

  /// <summary>Field number for the "target_flow_max_l_min" field.</summary>
  public const int TargetFlowMaxLMinFieldNumber = 20;
  private float targetFlowMaxLMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float TargetFlowMaxLMin {
    get { return targetFlowMaxLMin_; }
    set {
      targetFlowMaxLMin_ = value;
    }
  }

  /// <summary>Field number for the "target_flow_min_l_min" field.</summary>
  public const int TargetFlowMinLMinFieldNumber = 30;
  private float targetFlowMinLMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float TargetFlowMinLMin {
    get { return targetFlowMinLMin_; }
    set {
      targetFlowMinLMin_ = value;
    }
  }

  /// <summary>Field number for the "p_i_d_control_width_k_pa" field.</summary>
  public const int PIDControlWidthKPaFieldNumber = 40;
  private float pIDControlWidthKPa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float PIDControlWidthKPa {
    get { return pIDControlWidthKPa_; }
    set {
      pIDControlWidthKPa_ = value;
    }
  }

  /// <summary>Field number for the "ready_pressure_width_k_pa" field.</summary>
  public const int ReadyPressureWidthKPaFieldNumber = 50;
  private float readyPressureWidthKPa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float ReadyPressureWidthKPa {
    get { return readyPressureWidthKPa_; }
    set {
      readyPressureWidthKPa_ = value;
    }
  }

  /// <summary>Field number for the "ready_time_sec" field.</summary>
  public const int ReadyTimeSecFieldNumber = 60;
  /// <summary>
  /// Unsigned field written as a varint, so small values such as 30 take one byte after the tag,
  /// while values up to uint.MaxValue take up to five.
  /// </summary>
  private uint readyTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ReadyTimeSec {
    get { return readyTimeSec_; }
    set {
      readyTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "not_ready_time_sec" field.</summary>
  public const int NotReadyTimeSecFieldNumber = 70;
  private uint notReadyTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint NotReadyTimeSec {
    get { return notReadyTimeSec_; }
    set {
      notReadyTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "over_pressure_error_pressure_threshold_k_pa" field.</summary>
  public const int OverPressureErrorPressureThresholdKPaFieldNumber = 80;
  private float overPressureErrorPressureThresholdKPa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float OverPressureErrorPressureThresholdKPa {
    get { return overPressureErrorPressureThresholdKPa_; }
    set {
      overPressureErrorPressureThresholdKPa_ = value;
    }
  }

  /// <summary>Field number for the "over_pressure_error_time_sec" field.</summary>
  public const int OverPressureErrorTimeSecFieldNumber = 90;
  private uint overPressureErrorTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint OverPressureErrorTimeSec {
    get { return overPressureErrorTimeSec_; }
    set {
      overPressureErrorTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "p_gain" field.</summary>
  public const int PGainFieldNumber = 100;
  /// <summary>
  /// The three gain fields (numbers 100, 110 and 120) are unsigned integers, not floats, so any
  /// fractional gain cannot be stored in them.
  /// </summary>
  private uint pGain_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint PGain {
    get { return pGain_; }
    set {
      pGain_ = value;
    }
  }

  /// <summary>Field number for the "i_gain" field.</summary>
  public const int IGainFieldNumber = 110;
  private uint iGain_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IGain {
    get { return iGain_; }
    set {
      iGain_ = value;
    }
  }

  /// <summary>Field number for the "d_gain" field.</summary>
  public const int DGainFieldNumber = 120;
  private uint dGain_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint DGain {
    get { return dGain_; }
    set {
      dGain_ = value;
    }
  }

  /// <summary>Field number for the "sensor_break_threshold_max_a_d" field.</summary>
  public const int SensorBreakThresholdMaxADFieldNumber = 130;
  /// <summary>
  /// Signed int32 field. A negative value is sign-extended to 64 bits on the wire and so always
  /// costs ten bytes after its tag.
  /// </summary>
  private int sensorBreakThresholdMaxAD_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SensorBreakThresholdMaxAD {
    get { return sensorBreakThresholdMaxAD_; }
    set {
      sensorBreakThresholdMaxAD_ = value;
    }
  }

  /// <summary>Field number for the "sensor_break_threshold_min_a_d" field.</summary>
  public const int SensorBreakThresholdMinADFieldNumber = 140;
  private int sensorBreakThresholdMinAD_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SensorBreakThresholdMinAD {
    get { return sensorBreakThresholdMinAD_; }
    set {
      sensorBreakThresholdMinAD_ = value;
    }
  }

  /// <summary>Field number for the "sensor_break_time_msec" field.</summary>
  public const int SensorBreakTimeMsecFieldNumber = 150;
  private uint sensorBreakTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SensorBreakTimeMsec {
    get { return sensorBreakTimeMsec_; }
    set {
      sensorBreakTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "gas_empty_threshold_percent" field.</summary>
  public const int GasEmptyThresholdPercentFieldNumber = 170;
  /// <summary>
  /// Float field written as fixed32, so a non-zero value always costs exactly four bytes after its
  /// two-byte tag.
  /// </summary>
  private float gasEmptyThresholdPercent_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float GasEmptyThresholdPercent {
    get { return gasEmptyThresholdPercent_; }
    set {
      gasEmptyThresholdPercent_ = value;
    }
  }

  /// <summary>Field number for the "gas_empty_time_sec" field.</summary>
  public const int GasEmptyTimeSecFieldNumber = 180;
  private uint gasEmptyTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint GasEmptyTimeSec {
    get { return gasEmptyTimeSec_; }
    set {
      gasEmptyTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "gas_off_time_sec" field.</summary>
  public const int GasOffTimeSecFieldNumber = 190;
  private uint gasOffTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint GasOffTimeSec {
    get { return gasOffTimeSec_; }
    set {
      gasOffTimeSec_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as GasConfiguration);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(GasConfiguration other) {
    // A null argument is never equal. This check also keeps the field comparisons below from
    // dereferencing null.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same-instance shortcut. It also makes an instance equal to itself even when a float field
    // holds NaN, which the field-by-field checks would reject.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (InitTargetFlowLMin != other.InitTargetFlowLMin) return false;
    if (TargetFlowMaxLMin != other.TargetFlowMaxLMin) return false;
    if (TargetFlowMinLMin != other.TargetFlowMinLMin) return false;
    if (PIDControlWidthKPa != other.PIDControlWidthKPa) return false;
    if (ReadyPressureWidthKPa != other.ReadyPressureWidthKPa) return false;
    if (ReadyTimeSec != other.ReadyTimeSec) return false;
    if (NotReadyTimeSec != other.NotReadyTimeSec) return false;
    if (OverPressureErrorPressureThresholdKPa != other.OverPressureErrorPressureThresholdKPa) return false;
    if (OverPressureErrorTimeSec != other.OverPressureErrorTimeSec) return false;
    if (PGain != other.PGain) return false;
    if (IGain != other.IGain) return false;
    if (DGain != other.DGain) return false;
    if (SensorBreakThresholdMaxAD != other.SensorBreakThresholdMaxAD) return false;
    if (SensorBreakThresholdMinAD != other.SensorBreakThresholdMinAD) return false;
    if (SensorBreakTimeMsec != other.SensorBreakTimeMsec) return false;
    if (GasEmptyThresholdPercent != other.GasEmptyThresholdPercent) return false;
    if (GasEmptyTimeSec != other.GasEmptyTimeSec) return false;
    if (GasOffTimeSec != other.GasOffTimeSec) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-zero field, so an all-zero message hashes to 1.
    // Skipping zeros keeps the hash consistent with Equals, since a zero field adds nothing either
    // way.
    int hash = 1;
    if (InitTargetFlowLMin != 0F) hash ^= InitTargetFlowLMin.GetHashCode();
    if (TargetFlowMaxLMin != 0F) hash ^= TargetFlowMaxLMin.GetHashCode();
    if (TargetFlowMinLMin != 0F) hash ^= TargetFlowMinLMin.GetHashCode();
    if (PIDControlWidthKPa != 0F) hash ^= PIDControlWidthKPa.GetHashCode();
    if (ReadyPressureWidthKPa != 0F) hash ^= ReadyPressureWidthKPa.GetHashCode();
    if (ReadyTimeSec != 0) hash ^= ReadyTimeSec.GetHashCode();
    if (NotReadyTimeSec != 0) hash ^= NotReadyTimeSec.GetHashCode();
    if (OverPressureErrorPressureThresholdKPa != 0F) hash ^= OverPressureErrorPressureThresholdKPa.GetHashCode();
    if (OverPressureErrorTimeSec != 0) hash ^= OverPressureErrorTimeSec.GetHashCode();
    if (PGain != 0) hash ^= PGain.GetHashCode();
    if (IGain != 0) hash ^= IGain.GetHashCode();
    if (DGain != 0) hash ^= DGain.GetHashCode();
    if (SensorBreakThresholdMaxAD != 0) hash ^= SensorBreakThresholdMaxAD.GetHashCode();
    if (SensorBreakThresholdMinAD != 0) hash ^= SensorBreakThresholdMinAD.GetHashCode();
    if (SensorBreakTimeMsec != 0) hash ^= SensorBreakTimeMsec.GetHashCode();
    if (GasEmptyThresholdPercent != 0F) hash ^= GasEmptyThresholdPercent.GetHashCode();
    if (GasEmptyTimeSec != 0) hash ^= GasEmptyTimeSec.GetHashCode();
    if (GasOffTimeSec != 0) hash ^= GasOffTimeSec.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // The text comes from the library's JSON formatter in diagnostic form. It is meant for logs
    // and debugging, not as a stable exchange format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // A float equal to 0F, including -0F, is skipped, so a reader sees the field as absent and
    // gets 0 back.
    if (InitTargetFlowLMin != 0F) {
      // Field 10 with wire type 5 gives 10 << 3 | 5 = 85, which is below 128 and so fits in a
      // single tag byte.
      output.WriteRawTag(85);
      output.WriteFloat(InitTargetFlowLMin);
    }
    if (TargetFlowMaxLMin != 0F) {
      // Field 20 with wire type 5 gives 165, which needs two varint bytes: 165 & 0x7F | 0x80 =
      // 165, then 165 >> 7 = 1.
      output.WriteRawTag(165, 1);
      output.WriteFloat(TargetFlowMaxLMin);
    }
    if (TargetFlowMinLMin != 0F) {
      output.WriteRawTag(245, 1);
      output.WriteFloat(TargetFlowMinLMin);
    }
    if (PIDControlWidthKPa != 0F) {
      output.WriteRawTag(197, 2);
      output.WriteFloat(PIDControlWidthKPa);
    }
    if (ReadyPressureWidthKPa != 0F) {
      output.WriteRawTag(149, 3);
      output.WriteFloat(ReadyPressureWidthKPa);
    }
    if (ReadyTimeSec != 0) {
      // Field 60 with wire type 0 gives 480, encoded as 480 & 0x7F | 0x80 = 224, then 480 >> 7 =
      // 3. MergeFrom matches the same tag as the number 480.
      output.WriteRawTag(224, 3);
      output.WriteUInt32(ReadyTimeSec);
    }
    if (NotReadyTimeSec != 0) {
      output.WriteRawTag(176, 4);
      output.WriteUInt32(NotReadyTimeSec);
    }
    if (OverPressureErrorPressureThresholdKPa != 0F) {
      output.WriteRawTag(133, 5);
      output.WriteFloat(OverPressureErrorPressureThresholdKPa);
    }
    if (OverPressureErrorTimeSec != 0) {
      output.WriteRawTag(208, 5);
      output.WriteUInt32(OverPressureErrorTimeSec);
    }
    if (PGain != 0) {
      output.WriteRawTag(160, 6);
      output.WriteUInt32(PGain);
    }
    if (IGain != 0) {
      output.WriteRawTag(240, 6);
      output.WriteUInt32(IGain);
    }
    if (DGain != 0) {
      output.WriteRawTag(192, 7);
      output.WriteUInt32(DGain);
    }
    if (SensorBreakThresholdMaxAD != 0) {
      // WriteInt32 is used, not a zigzag encoding, so the wire type is a plain varint (130 << 3 =
      // 1040) and negative A/D limits keep their sign-extended form.
      output.WriteRawTag(144, 8);
      output.WriteInt32(SensorBreakThresholdMaxAD);
    }
    if (SensorBreakThresholdMinAD != 0) {
      output.WriteRawTag(224, 8);
      output.WriteInt32(SensorBreakThresholdMinAD);
    }
    if (SensorBreakTimeMsec != 0) {
      output.WriteRawTag(176, 9);
      output.WriteUInt32(SensorBreakTimeMsec);
    }
    if (GasEmptyThresholdPercent != 0F) {
      // Field 170 with wire type 5 gives 1365, written as 213 then 10. It is read back by the case
      // 1365 branch.
      output.WriteRawTag(213, 10);
      output.WriteFloat(GasEmptyThresholdPercent);
    }
    if (GasEmptyTimeSec != 0) {
      output.WriteRawTag(160, 11);
      output.WriteUInt32(GasEmptyTimeSec);
    }
    if (GasOffTimeSec != 0) {
      output.WriteRawTag(240, 11);
      output.WriteUInt32(GasOffTimeSec);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (InitTargetFlowLMin != 0F) {
      // One tag byte plus four bytes for the fixed32 float, so this field adds 5 whenever it is
      // non-zero.
      size += 1 + 4;
    }
    if (TargetFlowMaxLMin != 0F) {
      // Two tag bytes plus four float bytes. If this field is set, together with the field above,
      // the size is 11.
      size += 2 + 4;
    }
    if (TargetFlowMinLMin != 0F) {
      size += 2 + 4;
    }
    if (PIDControlWidthKPa != 0F) {
      size += 2 + 4;
    }
    if (ReadyPressureWidthKPa != 0F) {
      size += 2 + 4;
    }
    if (ReadyTimeSec != 0) {
      // Varint fields count a two-byte tag plus the encoded length. For example, ReadyTimeSec =
      // 300 needs two varint bytes (300 > 127), so this adds 2 + 2 = 4.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyTimeSec);
    }
    if (NotReadyTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NotReadyTimeSec);
    }
    if (OverPressureErrorPressureThresholdKPa != 0F) {
      size += 2 + 4;
    }
    if (OverPressureErrorTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OverPressureErrorTimeSec);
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
    if (SensorBreakThresholdMaxAD != 0) {
      // ComputeInt32Size gives 10 for any negative value, matching the sign-extended bytes that
      // WriteInt32 emits.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(SensorBreakThresholdMaxAD);
    }
    if (SensorBreakThresholdMinAD != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(SensorBreakThresholdMinAD);
    }
    if (SensorBreakTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorBreakTimeMsec);
    }
    if (GasEmptyThresholdPercent != 0F) {
      size += 2 + 4;
    }
    if (GasEmptyTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(GasEmptyTimeSec);
    }
    if (GasOffTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(GasOffTimeSec);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(GasConfiguration other) {
    // A null source is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // The same non-zero test as WriteTo, so merging from a message gives the same result as
    // parsing its serialized bytes into this instance.
    if (other.InitTargetFlowLMin != 0F) {
      InitTargetFlowLMin = other.InitTargetFlowLMin;
    }
    if (other.TargetFlowMaxLMin != 0F) {
      TargetFlowMaxLMin = other.TargetFlowMaxLMin;
    }
    if (other.TargetFlowMinLMin != 0F) {
      TargetFlowMinLMin = other.TargetFlowMinLMin;
    }
    if (other.PIDControlWidthKPa != 0F) {
      PIDControlWidthKPa = other.PIDControlWidthKPa;
    }
    if (other.ReadyPressureWidthKPa != 0F) {
      ReadyPressureWidthKPa = other.ReadyPressureWidthKPa;
    }
    if (other.ReadyTimeSec != 0) {
      ReadyTimeSec = other.ReadyTimeSec;
    }
    if (other.NotReadyTimeSec != 0) {
      NotReadyTimeSec = other.NotReadyTimeSec;
    }
    if (other.OverPressureErrorPressureThresholdKPa != 0F) {
      OverPressureErrorPressureThresholdKPa = other.OverPressureErrorPressureThresholdKPa;
    }
    if (other.OverPressureErrorTimeSec != 0) {
      OverPressureErrorTimeSec = other.OverPressureErrorTimeSec;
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
    if (other.SensorBreakThresholdMaxAD != 0) {
      SensorBreakThresholdMaxAD = other.SensorBreakThresholdMaxAD;
    }
    if (other.SensorBreakThresholdMinAD != 0) {
      SensorBreakThresholdMinAD = other.SensorBreakThresholdMinAD;
    }
    if (other.SensorBreakTimeMsec != 0) {
      SensorBreakTimeMsec = other.SensorBreakTimeMsec;
    }
    if (other.GasEmptyThresholdPercent != 0F) {
      GasEmptyThresholdPercent = other.GasEmptyThresholdPercent;
    }
    if (other.GasEmptyTimeSec != 0) {
      GasEmptyTimeSec = other.GasEmptyTimeSec;
    }
    if (other.GasOffTimeSec != 0) {
      GasOffTimeSec = other.GasOffTimeSec;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 when input is exhausted, which ends the loop. No valid field tag is 0, so
    // this cannot be mistaken for data.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not listed below, including a known field number sent with a different wire
        // type, is skipped and discarded, because the class keeps no unknown fields.
        default:
          input.SkipLastField();
          break;
        // The case values are the same tag numbers that WriteTo writes as varint bytes. For
        // example, 85 is field 10 with wire type 5.
        case 85: {
          InitTargetFlowLMin = input.ReadFloat();
          break;
        }
        // 165 is the decoded form of the bytes 165, 1 that WriteTo emits for field 20, that is 20
        // << 3 | 5.
        case 165: {
          TargetFlowMaxLMin = input.ReadFloat();
          break;
        }
        case 245: {
          TargetFlowMinLMin = input.ReadFloat();
          break;
        }
        case 325: {
          PIDControlWidthKPa = input.ReadFloat();
          break;
        }
        case 405: {
          ReadyPressureWidthKPa = input.ReadFloat();
          break;
        }
        case 480: {
          ReadyTimeSec = input.ReadUInt32();
          break;
        }
        case 560: {
          NotReadyTimeSec = input.ReadUInt32();
          break;
        }
        case 645: {
          OverPressureErrorPressureThresholdKPa = input.ReadFloat();
          break;
        }
        case 720: {
          OverPressureErrorTimeSec = input.ReadUInt32();
          break;
        }
        case 800: {
          PGain = input.ReadUInt32();
          break;
        }
        case 880: {
          IGain = input.ReadUInt32();
          break;
        }
        case 960: {
          DGain = input.ReadUInt32();
          break;
        }
        // 1040 is 130 << 3 with wire type 0. ReadInt32 truncates the 64-bit varint back to 32
        // bits, which restores negative values.
        case 1040: {
          SensorBreakThresholdMaxAD = input.ReadInt32();
          break;
        }
        case 1120: {
          SensorBreakThresholdMinAD = input.ReadInt32();
          break;
        }
        case 1200: {
          SensorBreakTimeMsec = input.ReadUInt32();
          break;
        }
        // 1365 is 170 << 3 | 5. Because field numbers 150 and 170 are not contiguous, nothing in
        // this class reads field 160, so its data is skipped by the default branch.
        case 1365: {
          GasEmptyThresholdPercent = input.ReadFloat();
          break;
        }
        case 1440: {
          GasEmptyTimeSec = input.ReadUInt32();
          break;
        }
        case 1520: {
          GasOffTimeSec = input.ReadUInt32();
          break;
        }
      }
    }
  }

}
#endregion

}

#endregion Designer generated code
