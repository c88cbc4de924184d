/*
 * Holds one RF status message defined by a protocol-buffers schema: control state, target rod bias
 * voltages, rod polarity, fan state, RF frequency settings, variable-resistor digital values,
 * monitor readings and a flag for ignoring RF errors. Data leaves through CalculateSize and
 * WriteTo, and arrives through MergeFrom(CodedInputStream), which the static Parser drives. Each
 * field follows proto3 presence rules. A field equal to its default is not written, does not
 * change the hash, and is not copied by MergeFrom(Q1RFStatus), so a default value and an absent
 * field cannot be told apart. All state is value-type fields, so Clone gives a fully independent
 * object.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {
  public sealed class Q1RFStatus : pb::IMessage<Q1RFStatus>
  {

    /// <summary>
    /// The shared parser builds an empty instance with the parameterless constructor and then fills
    /// it from input through MergeFrom. The factory must therefore produce a message whose fields
    /// all hold their defaults.
    /// </summary>
    private static readonly pb::MessageParser<Q1RFStatus> _parser = new pb::MessageParser<Q1RFStatus>(() => new Q1RFStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Q1RFStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position 26 in the reflection class's message list. It is
      // valid only while that list keeps this message at that index, which the schema's
      // declaration order fixes.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1RFStatus() {
    }
    /// <summary>
    /// The copy constructor copies each of the fifteen backing fields directly and bypasses the
    /// setters. A new field added to the class must also be added here, or Clone will silently
    /// reset it to its default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1RFStatus(Q1RFStatus other) : this() {
      // Each field is an enum, float, uint or bool, so plain assignment already yields a deep copy
      // with no shared references.
      status_ = other.status_;
      targetPreRodBiasV_ = other.targetPreRodBiasV_;
      targetMainRodBiasV_ = other.targetMainRodBiasV_;
      rodPolarity_ = other.rodPolarity_;
      fanStatus_ = other.fanStatus_;
      targetRFFrequencyMHz_ = other.targetRFFrequencyMHz_;
      targetResistanceGainDigit_ = other.targetResistanceGainDigit_;
      targetResistanceMzDigit_ = other.targetResistanceMzDigit_;
      targetRFVoltageDigit_ = other.targetRFVoltageDigit_;
      monitorRFOutputDigit_ = other.monitorRFOutputDigit_;
      monitorUVoltageV_ = other.monitorUVoltageV_;
      isIgnoreRFError_ = other.isIgnoreRFError_;
      targetResistanceGainCoarseDigit_ = other.targetResistanceGainCoarseDigit_;
      targetResistanceMzCoarseDigit_ = other.targetResistanceMzCoarseDigit_;
      targetRFFrequencyDDS_ = other.targetRFFrequencyDDS_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1RFStatus Clone() {
      return new Q1RFStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Undefined is the proto3 default for this field. WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom all compare against this same value, so it must stay in step with them.
    /// </summary>
    private ControlStatus status_ = ControlStatus.Undefined;
    /// <summary>
    /// 制御情報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "targetPreRodBiasV" field.</summary>
    public const int TargetPreRodBiasVFieldNumber = 20;
    private float targetPreRodBiasV_;
    /// <summary>
    /// プレロッドの目標印可バイアス　単位:V
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetPreRodBiasV {
      get { return targetPreRodBiasV_; }
      set {
        targetPreRodBiasV_ = value;
      }
    }

    /// <summary>Field number for the "targetMainRodBiasV" field.</summary>
    public const int TargetMainRodBiasVFieldNumber = 30;
    private float targetMainRodBiasV_;
    /// <summary>
    /// メインロッドの目標印可バイアス　単位:V
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetMainRodBiasV {
      get { return targetMainRodBiasV_; }
      set {
        targetMainRodBiasV_ = value;
      }
    }

    /// <summary>Field number for the "rodPolarity" field.</summary>
    public const int RodPolarityFieldNumber = 50;
    /// <summary>
    /// Positive, not a zero-like name, is the default here. A message with Positive polarity
    /// therefore puts no bytes for field 50 on the wire, and a reader that sees no field 50 reports
    /// Positive.
    /// </summary>
    private global::Calvetix.SYLEDOR.RodPolarity rodPolarity_ = global::Calvetix.SYLEDOR.RodPolarity.Positive;
    /// <summary>
    /// ロッドの極性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.RodPolarity RodPolarity {
      get { return rodPolarity_; }
      set {
        rodPolarity_ = value;
      }
    }

    /// <summary>Field number for the "fanStatus" field.</summary>
    public const int FanStatusFieldNumber = 60;
    /// <summary>
    /// Control is the default fan state. Like the other defaults, it is skipped on write and never
    /// copied by MergeFrom(Q1RFStatus).
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.eFanStatus fanStatus_ = global::Calvetix.SYLEDOR.Device.eFanStatus.Control;
    /// <summary>
    /// ファンの状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.eFanStatus FanStatus {
      get { return fanStatus_; }
      set {
        fanStatus_ = value;
      }
    }

    /// <summary>Field number for the "targetRFFrequencyMHz" field.</summary>
    public const int TargetRFFrequencyMHzFieldNumber = 80;
    private float targetRFFrequencyMHz_;
    /// <summary>
    /// RFの目標周波数 単位:MHz
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetRFFrequencyMHz {
      get { return targetRFFrequencyMHz_; }
      set {
        targetRFFrequencyMHz_ = value;
      }
    }

    /// <summary>Field number for the "targetResistanceGainDigit" field.</summary>
    public const int TargetResistanceGainDigitFieldNumber = 90;
    private uint targetResistanceGainDigit_;
    /// <summary>
    /// 目標可変抵抗デジタル値（ゲイン）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetResistanceGainDigit {
      get { return targetResistanceGainDigit_; }
      set {
        targetResistanceGainDigit_ = value;
      }
    }

    /// <summary>Field number for the "targetResistanceMzDigit" field.</summary>
    public const int TargetResistanceMzDigitFieldNumber = 100;
    private uint targetResistanceMzDigit_;
    /// <summary>
    /// 目標可変抵抗デジタル値（Mz）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetResistanceMzDigit {
      get { return targetResistanceMzDigit_; }
      set {
        targetResistanceMzDigit_ = value;
      }
    }

    /// <summary>Field number for the "targetRFVoltageDigit" field.</summary>
    public const int TargetRFVoltageDigitFieldNumber = 110;
    private uint targetRFVoltageDigit_;
    /// <summary>
    /// 目標RF電圧出力デジタル値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetRFVoltageDigit {
      get { return targetRFVoltageDigit_; }
      set {
        targetRFVoltageDigit_ = value;
      }
    }

    /// <summary>Field number for the "monitorRFOutputDigit" field.</summary>
    public const int MonitorRFOutputDigitFieldNumber = 120;
    private uint monitorRFOutputDigit_;
    /// <summary>
    /// モニタRF出力デジタル値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MonitorRFOutputDigit {
      get { return monitorRFOutputDigit_; }
      set {
        monitorRFOutputDigit_ = value;
      }
    }

    /// <summary>Field number for the "monitorUVoltageV" field.</summary>
    public const int MonitorUVoltageVFieldNumber = 130;
    private float monitorUVoltageV_;
    /// <summary>
    /// モニタUの測定値 単位:V
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorUVoltageV {
      get { return monitorUVoltageV_; }
      set {
        monitorUVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "isIgnoreRFError" field.</summary>
    public const int IsIgnoreRFErrorFieldNumber = 140;
    /// <summary>
    /// In proto3 false is the default for a bool, so only true ever reaches the wire, the hash or
    /// MergeFrom.
    /// </summary>
    private bool isIgnoreRFError_;
    /// <summary>
    /// RFエラーを無視するかどうか
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsIgnoreRFError {
      get { return isIgnoreRFError_; }
      set {
        isIgnoreRFError_ = value;
      }
    }

    /// <summary>Field number for the "targetResistanceGainCoarseDigit" field.</summary>
    public const int TargetResistanceGainCoarseDigitFieldNumber = 150;
    private uint targetResistanceGainCoarseDigit_;
    /// <summary>
    /// 目標可変抵抗デジタル値（ゲイン）（HATAKA PCBのみ必須）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetResistanceGainCoarseDigit {
      get { return targetResistanceGainCoarseDigit_; }
      set {
        targetResistanceGainCoarseDigit_ = value;
      }
    }

    /// <summary>Field number for the "targetResistanceMzCoarseDigit" field.</summary>
    public const int TargetResistanceMzCoarseDigitFieldNumber = 160;
    private uint targetResistanceMzCoarseDigit_;
    /// <summary>
    /// 目標可変抵抗デジタル値（Mz）（HATAKA PCBのみ必須）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetResistanceMzCoarseDigit {
      get { return targetResistanceMzCoarseDigit_; }
      set {
        targetResistanceMzCoarseDigit_ = value;
      }
    }

    /// <summary>Field number for the "targetRFFrequencyDDS" field.</summary>
    public const int TargetRFFrequencyDDSFieldNumber = 170;
    private uint targetRFFrequencyDDS_;
    /// <summary>
    /// RFの目標周波数 単位:DDS
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetRFFrequencyDDS {
      get { return targetRFFrequencyDDS_; }
      set {
        targetRFFrequencyDDS_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast turns a null argument or a different type into null, which the typed
      // overload then treats as not equal.
      return Equals(other as Q1RFStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Q1RFStatus other) {
      // A null argument is never equal. The reference check that follows is only a shortcut for
      // comparing an object with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one with !=, and the first difference returns false. Floats use
      // IEEE comparison, so 0.0 and -0.0 are equal, and a NaN in either message makes the two
      // unequal.
      if (Status != other.Status) return false;
      if (TargetPreRodBiasV != other.TargetPreRodBiasV) return false;
      if (TargetMainRodBiasV != other.TargetMainRodBiasV) return false;
      if (RodPolarity != other.RodPolarity) return false;
      if (FanStatus != other.FanStatus) return false;
      if (TargetRFFrequencyMHz != other.TargetRFFrequencyMHz) return false;
      if (TargetResistanceGainDigit != other.TargetResistanceGainDigit) return false;
      if (TargetResistanceMzDigit != other.TargetResistanceMzDigit) return false;
      if (TargetRFVoltageDigit != other.TargetRFVoltageDigit) return false;
      if (MonitorRFOutputDigit != other.MonitorRFOutputDigit) return false;
      if (MonitorUVoltageV != other.MonitorUVoltageV) return false;
      if (IsIgnoreRFError != other.IsIgnoreRFError) return false;
      if (TargetResistanceGainCoarseDigit != other.TargetResistanceGainCoarseDigit) return false;
      if (TargetResistanceMzCoarseDigit != other.TargetResistanceMzCoarseDigit) return false;
      if (TargetRFFrequencyDDS != other.TargetRFFrequencyDDS) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in the hash of each non-default field. Two Equal messages
      // skip the same default fields and therefore produce the same hash. An all-default message
      // hashes to 1.
      int hash = 1;
      // Fields at their default are skipped, matching WriteTo. An explicit default and an unset
      // field therefore hash identically.
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Undefined) hash ^= Status.GetHashCode();
      if (TargetPreRodBiasV != 0F) hash ^= TargetPreRodBiasV.GetHashCode();
      if (TargetMainRodBiasV != 0F) hash ^= TargetMainRodBiasV.GetHashCode();
      if (RodPolarity != global::Calvetix.SYLEDOR.RodPolarity.Positive) hash ^= RodPolarity.GetHashCode();
      if (FanStatus != global::Calvetix.SYLEDOR.Device.eFanStatus.Control) hash ^= FanStatus.GetHashCode();
      if (TargetRFFrequencyMHz != 0F) hash ^= TargetRFFrequencyMHz.GetHashCode();
      if (TargetResistanceGainDigit != 0) hash ^= TargetResistanceGainDigit.GetHashCode();
      if (TargetResistanceMzDigit != 0) hash ^= TargetResistanceMzDigit.GetHashCode();
      if (TargetRFVoltageDigit != 0) hash ^= TargetRFVoltageDigit.GetHashCode();
      if (MonitorRFOutputDigit != 0) hash ^= MonitorRFOutputDigit.GetHashCode();
      if (MonitorUVoltageV != 0F) hash ^= MonitorUVoltageV.GetHashCode();
      if (IsIgnoreRFError != false) hash ^= IsIgnoreRFError.GetHashCode();
      if (TargetResistanceGainCoarseDigit != 0) hash ^= TargetResistanceGainCoarseDigit.GetHashCode();
      if (TargetResistanceMzCoarseDigit != 0) hash ^= TargetResistanceMzCoarseDigit.GetHashCode();
      if (TargetRFFrequencyDDS != 0) hash ^= TargetRFFrequencyDDS.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Debug output comes from the library's JSON formatter. It is meant for diagnostics, not as
      // a stable serialization format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and each is written only when it
      // differs from its default.
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Undefined) {
        // A tag is (field number << 3) | wire type, written as a varint. For example, field 10
        // with varint type 0 gives 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (TargetPreRodBiasV != 0F) {
        // Field 20 as a fixed 32-bit float (wire type 5) gives 20 × 8 + 5 = 165. As a varint this
        // is 165 & 0x7F = 37 with the continuation bit set (165), followed by 165 >> 7 = 1, so the
        // bytes are 165, 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(TargetPreRodBiasV);
      }
      if (TargetMainRodBiasV != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetMainRodBiasV);
      }
      if (RodPolarity != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        // Field 50 with varint type 0 gives tag 400. The low seven bits are 16, which becomes 144
        // with the continuation bit, and 400 >> 7 = 3, so the bytes are 144, 3.
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) RodPolarity);
      }
      if (FanStatus != global::Calvetix.SYLEDOR.Device.eFanStatus.Control) {
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) FanStatus);
      }
      if (TargetRFFrequencyMHz != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(TargetRFFrequencyMHz);
      }
      if (TargetResistanceGainDigit != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(TargetResistanceGainDigit);
      }
      if (TargetResistanceMzDigit != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(TargetResistanceMzDigit);
      }
      if (TargetRFVoltageDigit != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(TargetRFVoltageDigit);
      }
      if (MonitorRFOutputDigit != 0) {
        output.WriteRawTag(192, 7);
        output.WriteUInt32(MonitorRFOutputDigit);
      }
      if (MonitorUVoltageV != 0F) {
        output.WriteRawTag(149, 8);
        output.WriteFloat(MonitorUVoltageV);
      }
      if (IsIgnoreRFError != false) {
        // Field 140 as a varint gives tag 1120, encoded as 224, 8. The bool that follows is one
        // byte, and it is always 1 because false is never written.
        output.WriteRawTag(224, 8);
        output.WriteBool(IsIgnoreRFError);
      }
      if (TargetResistanceGainCoarseDigit != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(TargetResistanceGainCoarseDigit);
      }
      if (TargetResistanceMzCoarseDigit != 0) {
        output.WriteRawTag(128, 10);
        output.WriteUInt32(TargetResistanceMzCoarseDigit);
      }
      if (TargetRFFrequencyDDS != 0) {
        // Field 170 as a varint gives tag 1360: 1360 & 0x7F = 80, plus the continuation bit, gives
        // 208, and 1360 >> 7 = 10, so the bytes are 208, 10.
        output.WriteRawTag(208, 10);
        output.WriteUInt32(TargetRFFrequencyDDS);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The result must equal the exact number of bytes WriteTo emits, because callers size
      // buffers from it. Each branch here therefore mirrors one branch there, with the same
      // default checks.
      int size = 0;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Undefined) {
        // Only field 10 has a one-byte tag (80 < 128). Every other field number produces a tag of
        // 128 or more and needs two varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (TargetPreRodBiasV != 0F) {
        // A fixed32 float is always 4 bytes regardless of value. Each float field therefore costs
        // 2 + 4 = 6 bytes when present.
        size += 2 + 4;
      }
      if (TargetMainRodBiasV != 0F) {
        size += 2 + 4;
      }
      if (RodPolarity != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) RodPolarity);
      }
      if (FanStatus != global::Calvetix.SYLEDOR.Device.eFanStatus.Control) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FanStatus);
      }
      if (TargetRFFrequencyMHz != 0F) {
        size += 2 + 4;
      }
      if (TargetResistanceGainDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetResistanceGainDigit);
      }
      if (TargetResistanceMzDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetResistanceMzDigit);
      }
      if (TargetRFVoltageDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetRFVoltageDigit);
      }
      if (MonitorRFOutputDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MonitorRFOutputDigit);
      }
      if (MonitorUVoltageV != 0F) {
        size += 2 + 4;
      }
      if (IsIgnoreRFError != false) {
        // A bool is a one-byte varint, so a true flag costs exactly 3 bytes.
        size += 2 + 1;
      }
      if (TargetResistanceGainCoarseDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetResistanceGainCoarseDigit);
      }
      if (TargetResistanceMzCoarseDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetResistanceMzCoarseDigit);
      }
      if (TargetRFFrequencyDDS != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetRFFrequencyDDS);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Q1RFStatus other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values in other overwrite this object. Merging cannot reset a field back
      // to its default: if this has FanStatus set to something other than Control and other has
      // Control, this keeps its own value.
      if (other.Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Undefined) {
        Status = other.Status;
      }
      if (other.TargetPreRodBiasV != 0F) {
        TargetPreRodBiasV = other.TargetPreRodBiasV;
      }
      if (other.TargetMainRodBiasV != 0F) {
        TargetMainRodBiasV = other.TargetMainRodBiasV;
      }
      if (other.RodPolarity != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        RodPolarity = other.RodPolarity;
      }
      if (other.FanStatus != global::Calvetix.SYLEDOR.Device.eFanStatus.Control) {
        FanStatus = other.FanStatus;
      }
      if (other.TargetRFFrequencyMHz != 0F) {
        TargetRFFrequencyMHz = other.TargetRFFrequencyMHz;
      }
      if (other.TargetResistanceGainDigit != 0) {
        TargetResistanceGainDigit = other.TargetResistanceGainDigit;
      }
      if (other.TargetResistanceMzDigit != 0) {
        TargetResistanceMzDigit = other.TargetResistanceMzDigit;
      }
      if (other.TargetRFVoltageDigit != 0) {
        TargetRFVoltageDigit = other.TargetRFVoltageDigit;
      }
      if (other.MonitorRFOutputDigit != 0) {
        MonitorRFOutputDigit = other.MonitorRFOutputDigit;
      }
      if (other.MonitorUVoltageV != 0F) {
        MonitorUVoltageV = other.MonitorUVoltageV;
      }
      if (other.IsIgnoreRFError != false) {
        IsIgnoreRFError = other.IsIgnoreRFError;
      }
      if (other.TargetResistanceGainCoarseDigit != 0) {
        TargetResistanceGainCoarseDigit = other.TargetResistanceGainCoarseDigit;
      }
      if (other.TargetResistanceMzCoarseDigit != 0) {
        TargetResistanceMzCoarseDigit = other.TargetResistanceMzCoarseDigit;
      }
      if (other.TargetRFFrequencyDDS != 0) {
        TargetRFFrequencyDDS = other.TargetRFFrequencyDDS;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
      // order and may repeat, and the last value read for a field wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // An unknown tag, or a known field number with an unexpected wire type, falls here and
          // is skipped. It is not stored, so it is lost when the message is written out again.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Enum values are cast straight from the wire integer into the backing field. A number
            // with no matching named member is kept as-is.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          // Case labels are full tag values, not field numbers. 165 means field 20 with wire type
          // 5, and it matches the first varint byte only because ReadTag returns the decoded tag.
          case 165: {
            TargetPreRodBiasV = input.ReadFloat();
            break;
          }
          case 245: {
            TargetMainRodBiasV = input.ReadFloat();
            break;
          }
          // Tag 400 is field 50 (rod polarity) with varint type, the same value WriteTo emits as
          // bytes 144, 3.
          case 400: {
            rodPolarity_ = (global::Calvetix.SYLEDOR.RodPolarity) input.ReadEnum();
            break;
          }
          case 480: {
            fanStatus_ = (global::Calvetix.SYLEDOR.Device.eFanStatus) input.ReadEnum();
            break;
          }
          case 645: {
            TargetRFFrequencyMHz = input.ReadFloat();
            break;
          }
          case 720: {
            TargetResistanceGainDigit = input.ReadUInt32();
            break;
          }
          case 800: {
            TargetResistanceMzDigit = input.ReadUInt32();
            break;
          }
          case 880: {
            TargetRFVoltageDigit = input.ReadUInt32();
            break;
          }
          case 960: {
            MonitorRFOutputDigit = input.ReadUInt32();
            break;
          }
          case 1045: {
            MonitorUVoltageV = input.ReadFloat();
            break;
          }
          case 1120: {
            IsIgnoreRFError = input.ReadBool();
            break;
          }
          case 1200: {
            TargetResistanceGainCoarseDigit = input.ReadUInt32();
            break;
          }
          case 1280: {
            TargetResistanceMzCoarseDigit = input.ReadUInt32();
            break;
          }
          // Tag 1360 is field 170, the DDS frequency setting, and the highest field in this
          // message.
          case 1360: {
            TargetRFFrequencyDDS = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }
}
#endregion Designer generated code
