/*
 * Defines three protocol-buffer message types, VoltageStatus, QarrayStatus and MultipoleStatus,
 * each holding flat scalar status fields (a ControlStatus enum, floats, uints and one bool). Each
 * class follows the same cycle: CalculateSize measures the encoding, WriteTo emits it, and
 * MergeFrom(CodedInputStream) reads it back into an empty instance that the static Parser creates.
 * A field that holds its default (Standby, zero or false) is never written, and MergeFrom(message)
 * never copies it, so a default value cannot be told apart from an absent one. Descriptors are
 * fetched by position from the shared SYLEDORFirmwareInstrumentStatusReflection descriptor, so the
 * message order there must stay aligned with the indexes used here.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  /// <summary>
  /// Status message with two fields: a ControlStatus under field 10 and an unsigned ForceOutput
  /// under field 20. No unknown-field store is kept, so unrecognised data read from a stream is
  /// discarded rather than carried through a later WriteTo.
  /// </summary>
  public sealed class VoltageStatus : pb::IMessage<VoltageStatus> {
    /// <summary>
    /// Shared parser whose factory hands out a fresh, all-default instance; parsing then fills that
    /// instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<VoltageStatus> _parser = new pb::MessageParser<VoltageStatus>(() => new VoltageStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VoltageStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 23 is this message's position in the file descriptor's MessageTypes list; if
      // messages are added to or reordered in the schema, this index must follow or reflection
      // will describe the wrong type.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageStatus(VoltageStatus other) : this() {
      // Both fields are value types (an enum and a uint), so assigning them gives the copy its own
      // state and later changes to either instance do not affect the other.
      status_ = other.status_;
      forceOutput_ = other.forceOutput_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageStatus Clone() {
      // Clone goes through the copy constructor, so a new field must be added there as well or
      // clones will silently reset it to its default.
      return new VoltageStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Defaults to Standby; because WriteTo skips Standby, a receiver cannot tell an explicit
    /// Standby from a Status that was never set.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = global::Calvetix.SYLEDOR.Device.ControlStatus.Standby;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "ForceOutput" field.</summary>
    public const int ForceOutputFieldNumber = 20;
    private uint forceOutput_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ForceOutput {
      get { return forceOutput_; }
      set {
        forceOutput_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns any non-VoltageStatus argument, and null, into null, which the typed
      // overload below reports as unequal.
      return Equals(other as VoltageStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VoltageStatus other) {
      // Null is never equal; the reference check that follows is only a shortcut for comparing an
      // instance with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field by value; Equals, GetHashCode, the copy constructor and the
      // serializers must all cover the same set of fields.
      if (Status != other.Status) return false;
      if (ForceOutput != other.ForceOutput) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, so equal messages always hash
      // alike. For example, with Status at zero and ForceOutput = 5, the uint hash is 5 and the
      // result is 1 ^ 5 = 4.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (ForceOutput != 0) hash ^= ForceOutput.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the library's diagnostic formatter, intended for
      // logging and debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and only when they differ from their
      // default; an all-default message therefore encodes to zero bytes.
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        // Tag 80 is field 10 shifted left three bits with wire type 0 (varint): 10 << 3 | 0 = 80,
        // which fits in a single byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (ForceOutput != 0) {
        // Field 20 with wire type 0 gives 20 << 3 = 160, which is too large for one varint byte:
        // the low seven bits (32) with the continuation bit set give 160, and 160 >> 7 gives the
        // second byte, 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ForceOutput);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, or buffers sized from this result will be too small or leave
      // trailing space. Each added term is the tag length plus the value's encoded length.
      int size = 0;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        // One tag byte for field 10 plus the enum's varint length.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ForceOutput != 0) {
        // Two tag bytes for field 20 plus the varint length of the value. For example, ForceOutput
        // = 300 needs two varint bytes, so this adds 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ForceOutput);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VoltageStatus other) {
      // Merging from null leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field back to Standby or
      // zero; to clear a field, assign it directly.
      if (other.Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        Status = other.Status;
      }
      if (other.ForceOutput != 0) {
        ForceOutput = other.ForceOutput;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. If a tag appears more than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, including a known field number sent with a different wire type,
            // are consumed and dropped so that parsing can continue past them.
            input.SkipLastField();
            break;
          // Tag 80 is field 10 read as a varint.
          case 80: {
            // The raw integer is cast to ControlStatus without a range check, so numbers that
            // match no named member are still stored.
            Status = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          // Tag 160 is field 20 as a varint; the two wire bytes 160,1 written by WriteTo decode
          // back to this single tag value.
          case 160: {
            ForceOutput = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Status message with eleven scalar fields: the ControlStatus, nine floats and uints for bias,
  /// RF and supply readings and targets, and the IsIgnoreRFError flag. Field numbers run in steps
  /// of ten except the last, which is 120. It follows the same sizing, writing and merging rules as
  /// VoltageStatus, with every float encoded as a fixed 32-bit value.
  /// </summary>
  public sealed class QarrayStatus : pb::IMessage<QarrayStatus> {
    private static readonly pb::MessageParser<QarrayStatus> _parser = new pb::MessageParser<QarrayStatus>(() => new QarrayStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QarrayStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QarrayStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QarrayStatus(QarrayStatus other) : this() {
      // Every field is a value type, so this field-by-field copy yields a fully independent
      // instance; a field added to the class must be added to this list too.
      status_ = other.status_;
      targetQABiasV_ = other.targetQABiasV_;
      targetDLBiasV_ = other.targetDLBiasV_;
      monitorDLBiasV_ = other.monitorDLBiasV_;
      targetRFVoltageV_ = other.targetRFVoltageV_;
      targetRFFrequencyMHz_ = other.targetRFFrequencyMHz_;
      monitorRFOutputAD_ = other.monitorRFOutputAD_;
      isIgnoreRFError_ = other.isIgnoreRFError_;
      power240PositiveV_ = other.power240PositiveV_;
      power240NegativeV_ = other.power240NegativeV_;
      targetRFFrequencyDDS_ = other.targetRFFrequencyDDS_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QarrayStatus Clone() {
      return new QarrayStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Default of Standby, omitted on the wire like the other defaults.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = global::Calvetix.SYLEDOR.Device.ControlStatus.Standby;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "TargetQABiasV" field.</summary>
    public const int TargetQABiasVFieldNumber = 20;
    private float targetQABiasV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetQABiasV {
      get { return targetQABiasV_; }
      set {
        targetQABiasV_ = value;
      }
    }

    /// <summary>Field number for the "TargetDLBiasV" field.</summary>
    public const int TargetDLBiasVFieldNumber = 30;
    private float targetDLBiasV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetDLBiasV {
      get { return targetDLBiasV_; }
      set {
        targetDLBiasV_ = value;
      }
    }

    /// <summary>Field number for the "MonitorDLBiasV" field.</summary>
    public const int MonitorDLBiasVFieldNumber = 40;
    private float monitorDLBiasV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorDLBiasV {
      get { return monitorDLBiasV_; }
      set {
        monitorDLBiasV_ = value;
      }
    }

    /// <summary>Field number for the "TargetRFVoltageV" field.</summary>
    public const int TargetRFVoltageVFieldNumber = 50;
    private float targetRFVoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetRFVoltageV {
      get { return targetRFVoltageV_; }
      set {
        targetRFVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "TargetRFFrequencyMHz" field.</summary>
    public const int TargetRFFrequencyMHzFieldNumber = 60;
    private float targetRFFrequencyMHz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetRFFrequencyMHz {
      get { return targetRFFrequencyMHz_; }
      set {
        targetRFFrequencyMHz_ = value;
      }
    }

    /// <summary>Field number for the "MonitorRFOutputAD" field.</summary>
    public const int MonitorRFOutputADFieldNumber = 70;
    private uint monitorRFOutputAD_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MonitorRFOutputAD {
      get { return monitorRFOutputAD_; }
      set {
        monitorRFOutputAD_ = value;
      }
    }

    /// <summary>Field number for the "IsIgnoreRFError" field.</summary>
    public const int IsIgnoreRFErrorFieldNumber = 80;
    /// <summary>
    /// Only true is ever written, since false is the default and is skipped.
    /// </summary>
    private bool isIgnoreRFError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsIgnoreRFError {
      get { return isIgnoreRFError_; }
      set {
        isIgnoreRFError_ = value;
      }
    }

    /// <summary>Field number for the "Power240PositiveV" field.</summary>
    public const int Power240PositiveVFieldNumber = 90;
    private float power240PositiveV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Power240PositiveV {
      get { return power240PositiveV_; }
      set {
        power240PositiveV_ = value;
      }
    }

    /// <summary>Field number for the "Power240NegativeV" field.</summary>
    public const int Power240NegativeVFieldNumber = 100;
    private float power240NegativeV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Power240NegativeV {
      get { return power240NegativeV_; }
      set {
        power240NegativeV_ = value;
      }
    }

    /// <summary>Field number for the "TargetRFFrequencyDDS" field.</summary>
    public const int TargetRFFrequencyDDSFieldNumber = 120;
    /// <summary>
    /// Field 120 breaks the step-of-ten numbering used by the others; its tag becomes 120 &lt;&lt;
    /// 3 = 960 as a varint.
    /// </summary>
    private uint targetRFFrequencyDDS_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetRFFrequencyDDS {
      get { return targetRFFrequencyDDS_; }
      set {
        targetRFFrequencyDDS_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QarrayStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QarrayStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // Floats are compared with ordinary floating-point equality, so 0F and -0F count as equal
      // here.
      if (TargetQABiasV != other.TargetQABiasV) return false;
      if (TargetDLBiasV != other.TargetDLBiasV) return false;
      if (MonitorDLBiasV != other.MonitorDLBiasV) return false;
      if (TargetRFVoltageV != other.TargetRFVoltageV) return false;
      if (TargetRFFrequencyMHz != other.TargetRFFrequencyMHz) return false;
      if (MonitorRFOutputAD != other.MonitorRFOutputAD) return false;
      if (IsIgnoreRFError != other.IsIgnoreRFError) return false;
      if (Power240PositiveV != other.Power240PositiveV) return false;
      if (Power240NegativeV != other.Power240NegativeV) return false;
      if (TargetRFFrequencyDDS != other.TargetRFFrequencyDDS) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each field is tested against its zero value before being mixed into the hash; fields at
      // their default contribute nothing, which matches WriteTo leaving them out.
      if (Status != 0) hash ^= Status.GetHashCode();
      // The float's own GetHashCode is XORed in; two fields with identical hashes cancel each
      // other out, which weakens spread but does not break equality consistency.
      if (TargetQABiasV != 0F) hash ^= TargetQABiasV.GetHashCode();
      if (TargetDLBiasV != 0F) hash ^= TargetDLBiasV.GetHashCode();
      if (MonitorDLBiasV != 0F) hash ^= MonitorDLBiasV.GetHashCode();
      if (TargetRFVoltageV != 0F) hash ^= TargetRFVoltageV.GetHashCode();
      if (TargetRFFrequencyMHz != 0F) hash ^= TargetRFFrequencyMHz.GetHashCode();
      if (MonitorRFOutputAD != 0) hash ^= MonitorRFOutputAD.GetHashCode();
      if (IsIgnoreRFError != false) hash ^= IsIgnoreRFError.GetHashCode();
      if (Power240PositiveV != 0F) hash ^= Power240PositiveV.GetHashCode();
      if (Power240NegativeV != 0F) hash ^= Power240NegativeV.GetHashCode();
      if (TargetRFFrequencyDDS != 0) hash ^= TargetRFFrequencyDDS.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Order of writes follows field number: Status, then fields 20 to 100, then 120.
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (TargetQABiasV != 0F) {
        // Field 20 with wire type 5 (fixed 32-bit) gives 20 << 3 | 5 = 165; as a varint that is
        // the low seven bits 37 with the continuation bit, which is 165, followed by 165 >> 7 = 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(TargetQABiasV);
      }
      if (TargetDLBiasV != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetDLBiasV);
      }
      if (MonitorDLBiasV != 0F) {
        // Field 40 with wire type 5 gives 325: the low seven bits are 69, so the first byte is 69
        // | 128 = 197, and 325 >> 7 = 2 is the second.
        output.WriteRawTag(197, 2);
        output.WriteFloat(MonitorDLBiasV);
      }
      if (TargetRFVoltageV != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(TargetRFVoltageV);
      }
      if (TargetRFFrequencyMHz != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(TargetRFFrequencyMHz);
      }
      if (MonitorRFOutputAD != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(MonitorRFOutputAD);
      }
      if (IsIgnoreRFError != false) {
        // Field 80 with wire type 0 gives 640: the low seven bits are 0, so the first byte is 128,
        // and 640 >> 7 = 5.
        output.WriteRawTag(128, 5);
        output.WriteBool(IsIgnoreRFError);
      }
      if (Power240PositiveV != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(Power240PositiveV);
      }
      if (Power240NegativeV != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(Power240NegativeV);
      }
      if (TargetRFFrequencyDDS != 0) {
        // Field 120 with wire type 0 gives 960: the low seven bits are 64, so the first byte is 64
        // | 128 = 192, and 960 >> 7 = 7.
        output.WriteRawTag(192, 7);
        output.WriteUInt32(TargetRFFrequencyDDS);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo term by term; the tags for fields 20 to 120 all fall between 128 and
      // 16383, so each takes exactly two bytes.
      int size = 0;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (TargetQABiasV != 0F) {
        // Two tag bytes plus the fixed four bytes of a 32-bit float, whatever its value.
        size += 2 + 4;
      }
      if (TargetDLBiasV != 0F) {
        size += 2 + 4;
      }
      if (MonitorDLBiasV != 0F) {
        size += 2 + 4;
      }
      if (TargetRFVoltageV != 0F) {
        size += 2 + 4;
      }
      if (TargetRFFrequencyMHz != 0F) {
        size += 2 + 4;
      }
      if (MonitorRFOutputAD != 0) {
        // Varint-encoded uint, so the length varies: values up to 127 take one byte, and larger
        // ones take up to five.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MonitorRFOutputAD);
      }
      if (IsIgnoreRFError != false) {
        // Two tag bytes plus one byte for the bool, which is written only when true.
        size += 2 + 1;
      }
      if (Power240PositiveV != 0F) {
        size += 2 + 4;
      }
      if (Power240NegativeV != 0F) {
        size += 2 + 4;
      }
      if (TargetRFFrequencyDDS != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetRFFrequencyDDS);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QarrayStatus other) {
      // Null input is ignored, and the non-default rule means zero or false in the source never
      // clears a value already set here.
      if (other == null) {
        return;
      }
      if (other.Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        Status = other.Status;
      }
      // A float of 0F is treated as unset, so a genuine zero reading in the source will not
      // overwrite a non-zero value here.
      if (other.TargetQABiasV != 0F) {
        TargetQABiasV = other.TargetQABiasV;
      }
      if (other.TargetDLBiasV != 0F) {
        TargetDLBiasV = other.TargetDLBiasV;
      }
      if (other.MonitorDLBiasV != 0F) {
        MonitorDLBiasV = other.MonitorDLBiasV;
      }
      if (other.TargetRFVoltageV != 0F) {
        TargetRFVoltageV = other.TargetRFVoltageV;
      }
      if (other.TargetRFFrequencyMHz != 0F) {
        TargetRFFrequencyMHz = other.TargetRFFrequencyMHz;
      }
      if (other.MonitorRFOutputAD != 0) {
        MonitorRFOutputAD = other.MonitorRFOutputAD;
      }
      // Can only turn the flag on, never off, because false in the source is skipped.
      if (other.IsIgnoreRFError != false) {
        IsIgnoreRFError = other.IsIgnoreRFError;
      }
      if (other.Power240PositiveV != 0F) {
        Power240PositiveV = other.Power240PositiveV;
      }
      if (other.Power240NegativeV != 0F) {
        Power240NegativeV = other.Power240NegativeV;
      }
      if (other.TargetRFFrequencyDDS != 0) {
        TargetRFFrequencyDDS = other.TargetRFFrequencyDDS;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Case labels are the full tag values, field number << 3 | wire type, so renumbering a field
      // or changing its type must update both the case here and the raw bytes in WriteTo.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skips any tag not listed below, which includes a known field sent with a wire type
            // that does not match its case.
            input.SkipLastField();
            break;
          case 80: {
            Status = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          // 165 is field 20 with wire type 5, read as a fixed 32-bit float.
          case 165: {
            TargetQABiasV = input.ReadFloat();
            break;
          }
          case 245: {
            TargetDLBiasV = input.ReadFloat();
            break;
          }
          // 325 is field 40 with wire type 5.
          case 325: {
            MonitorDLBiasV = input.ReadFloat();
            break;
          }
          case 405: {
            TargetRFVoltageV = input.ReadFloat();
            break;
          }
          case 485: {
            TargetRFFrequencyMHz = input.ReadFloat();
            break;
          }
          // 560 is field 70 with wire type 0 (varint).
          case 560: {
            MonitorRFOutputAD = input.ReadUInt32();
            break;
          }
          // 640 is field 80 with wire type 0; ReadBool accepts the varint and treats any non-zero
          // value as true.
          case 640: {
            IsIgnoreRFError = input.ReadBool();
            break;
          }
          case 725: {
            Power240PositiveV = input.ReadFloat();
            break;
          }
          case 805: {
            Power240NegativeV = input.ReadFloat();
            break;
          }
          // 960 is field 120 with wire type 0.
          case 960: {
            TargetRFFrequencyDDS = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Status message with nine scalar fields, including pole bias, entrance-lens and RF values.
  /// Field numbers 10 to 60 and their wire tags match those in QarrayStatus, but from field 70
  /// onward the two layouts differ. Here IgnoreRFError is an unsigned integer at field 70 rather
  /// than a bool, so the two messages cannot be parsed as each other beyond field 60.
  /// </summary>
  public sealed class MultipoleStatus : pb::IMessage<MultipoleStatus> {
    private static readonly pb::MessageParser<MultipoleStatus> _parser = new pb::MessageParser<MultipoleStatus>(() => new MultipoleStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MultipoleStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 25 is this message's position in the shared descriptor's MessageTypes list,
      // immediately after QarrayStatus at 24.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MultipoleStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MultipoleStatus(MultipoleStatus other) : this() {
      // Copies each value-type field; as with the other messages, this list, Equals, GetHashCode,
      // WriteTo, CalculateSize and both MergeFrom overloads must all cover the same fields.
      status_ = other.status_;
      targetPoleBiasV_ = other.targetPoleBiasV_;
      targetEntranceLensV_ = other.targetEntranceLensV_;
      monitorEntranceLensV_ = other.monitorEntranceLensV_;
      targetRFVoltageV_ = other.targetRFVoltageV_;
      targetRFFrequencyMHz_ = other.targetRFFrequencyMHz_;
      ignoreRFError_ = other.ignoreRFError_;
      monitorRFOutputAD_ = other.monitorRFOutputAD_;
      targetRFFrequencyDDS_ = other.targetRFFrequencyDDS_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MultipoleStatus Clone() {
      return new MultipoleStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = global::Calvetix.SYLEDOR.Device.ControlStatus.Standby;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "TargetPoleBiasV" field.</summary>
    public const int TargetPoleBiasVFieldNumber = 20;
    private float targetPoleBiasV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetPoleBiasV {
      get { return targetPoleBiasV_; }
      set {
        targetPoleBiasV_ = value;
      }
    }

    /// <summary>Field number for the "TargetEntranceLensV" field.</summary>
    public const int TargetEntranceLensVFieldNumber = 30;
    private float targetEntranceLensV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetEntranceLensV {
      get { return targetEntranceLensV_; }
      set {
        targetEntranceLensV_ = value;
      }
    }

    /// <summary>Field number for the "MonitorEntranceLensV" field.</summary>
    public const int MonitorEntranceLensVFieldNumber = 40;
    private float monitorEntranceLensV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorEntranceLensV {
      get { return monitorEntranceLensV_; }
      set {
        monitorEntranceLensV_ = value;
      }
    }

    /// <summary>Field number for the "TargetRFVoltageV" field.</summary>
    public const int TargetRFVoltageVFieldNumber = 50;
    private float targetRFVoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetRFVoltageV {
      get { return targetRFVoltageV_; }
      set {
        targetRFVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "TargetRFFrequencyMHz" field.</summary>
    public const int TargetRFFrequencyMHzFieldNumber = 60;
    private float targetRFFrequencyMHz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetRFFrequencyMHz {
      get { return targetRFFrequencyMHz_; }
      set {
        targetRFFrequencyMHz_ = value;
      }
    }

    /// <summary>Field number for the "IgnoreRFError" field.</summary>
    public const int IgnoreRFErrorFieldNumber = 70;
    /// <summary>
    /// Held as a uint rather than a bool, so any non-zero value is stored and written as given.
    /// </summary>
    private uint ignoreRFError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IgnoreRFError {
      get { return ignoreRFError_; }
      set {
        ignoreRFError_ = value;
      }
    }

    /// <summary>Field number for the "MonitorRFOutputAD" field.</summary>
    public const int MonitorRFOutputADFieldNumber = 80;
    private uint monitorRFOutputAD_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MonitorRFOutputAD {
      get { return monitorRFOutputAD_; }
      set {
        monitorRFOutputAD_ = value;
      }
    }

    /// <summary>Field number for the "TargetRFFrequencyDDS" field.</summary>
    public const int TargetRFFrequencyDDSFieldNumber = 100;
    private uint targetRFFrequencyDDS_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetRFFrequencyDDS {
      get { return targetRFFrequencyDDS_; }
      set {
        targetRFFrequencyDDS_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MultipoleStatus);
    }

    /// <summary>
    /// Compares every field in declaration order and returns false at the first difference; null is
    /// never equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MultipoleStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (TargetPoleBiasV != other.TargetPoleBiasV) return false;
      if (TargetEntranceLensV != other.TargetEntranceLensV) return false;
      if (MonitorEntranceLensV != other.MonitorEntranceLensV) return false;
      if (TargetRFVoltageV != other.TargetRFVoltageV) return false;
      if (TargetRFFrequencyMHz != other.TargetRFFrequencyMHz) return false;
      if (IgnoreRFError != other.IgnoreRFError) return false;
      if (MonitorRFOutputAD != other.MonitorRFOutputAD) return false;
      if (TargetRFFrequencyDDS != other.TargetRFFrequencyDDS) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Same XOR scheme as the other messages, starting from 1 and skipping fields at their zero
      // value.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (TargetPoleBiasV != 0F) hash ^= TargetPoleBiasV.GetHashCode();
      if (TargetEntranceLensV != 0F) hash ^= TargetEntranceLensV.GetHashCode();
      if (MonitorEntranceLensV != 0F) hash ^= MonitorEntranceLensV.GetHashCode();
      if (TargetRFVoltageV != 0F) hash ^= TargetRFVoltageV.GetHashCode();
      if (TargetRFFrequencyMHz != 0F) hash ^= TargetRFFrequencyMHz.GetHashCode();
      if (IgnoreRFError != 0) hash ^= IgnoreRFError.GetHashCode();
      if (MonitorRFOutputAD != 0) hash ^= MonitorRFOutputAD.GetHashCode();
      if (TargetRFFrequencyDDS != 0) hash ^= TargetRFFrequencyDDS.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes only non-default fields, in ascending field-number order.
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (TargetPoleBiasV != 0F) {
        output.WriteRawTag(165, 1);
        output.WriteFloat(TargetPoleBiasV);
      }
      if (TargetEntranceLensV != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetEntranceLensV);
      }
      if (MonitorEntranceLensV != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(MonitorEntranceLensV);
      }
      if (TargetRFVoltageV != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(TargetRFVoltageV);
      }
      if (TargetRFFrequencyMHz != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(TargetRFFrequencyMHz);
      }
      if (IgnoreRFError != 0) {
        // Field 70 with wire type 0 gives 560, whose varint bytes are 176 and 4; in QarrayStatus
        // these same bytes carry MonitorRFOutputAD.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(IgnoreRFError);
      }
      if (MonitorRFOutputAD != 0) {
        // Field 80 with wire type 0 gives 640, encoded as 128,5.
        output.WriteRawTag(128, 5);
        output.WriteUInt32(MonitorRFOutputAD);
      }
      if (TargetRFFrequencyDDS != 0) {
        // Field 100 with wire type 0 gives 800: the low seven bits are 32, so the first byte is 32
        // | 128 = 160, and 800 >> 7 = 6.
        output.WriteRawTag(160, 6);
        output.WriteUInt32(TargetRFFrequencyDDS);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo: one byte for the Status tag, two bytes for every other tag, four bytes
      // for each float and a variable varint length for each uint.
      int size = 0;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (TargetPoleBiasV != 0F) {
        size += 2 + 4;
      }
      if (TargetEntranceLensV != 0F) {
        size += 2 + 4;
      }
      if (MonitorEntranceLensV != 0F) {
        size += 2 + 4;
      }
      if (TargetRFVoltageV != 0F) {
        size += 2 + 4;
      }
      if (TargetRFFrequencyMHz != 0F) {
        size += 2 + 4;
      }
      if (IgnoreRFError != 0) {
        // IgnoreRFError is a variable-length varint here, unlike the fixed one-byte bool in
        // QarrayStatus.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IgnoreRFError);
      }
      if (MonitorRFOutputAD != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MonitorRFOutputAD);
      }
      if (TargetRFFrequencyDDS != 0) {
        // Two tag bytes plus the varint length; a value of 0 is skipped entirely rather than
        // costing a single byte.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetRFFrequencyDDS);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MultipoleStatus other) {
      // Null leaves this instance unchanged; only non-default source values are copied over.
      if (other == null) {
        return;
      }
      if (other.Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Standby) {
        Status = other.Status;
      }
      // 0F in the source counts as unset and leaves any existing value here in place.
      if (other.TargetPoleBiasV != 0F) {
        TargetPoleBiasV = other.TargetPoleBiasV;
      }
      if (other.TargetEntranceLensV != 0F) {
        TargetEntranceLensV = other.TargetEntranceLensV;
      }
      if (other.MonitorEntranceLensV != 0F) {
        MonitorEntranceLensV = other.MonitorEntranceLensV;
      }
      if (other.TargetRFVoltageV != 0F) {
        TargetRFVoltageV = other.TargetRFVoltageV;
      }
      if (other.TargetRFFrequencyMHz != 0F) {
        TargetRFFrequencyMHz = other.TargetRFFrequencyMHz;
      }
      // A source value of 0 cannot clear a non-zero IgnoreRFError here.
      if (other.IgnoreRFError != 0) {
        IgnoreRFError = other.IgnoreRFError;
      }
      if (other.MonitorRFOutputAD != 0) {
        MonitorRFOutputAD = other.MonitorRFOutputAD;
      }
      if (other.TargetRFFrequencyDDS != 0) {
        TargetRFFrequencyDDS = other.TargetRFFrequencyDDS;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0; a repeated field keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unlisted tags are skipped and lost, so a newer sender's extra fields do not survive
            // a parse and re-serialise.
            input.SkipLastField();
            break;
          case 80: {
            Status = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 165: {
            TargetPoleBiasV = input.ReadFloat();
            break;
          }
          case 245: {
            TargetEntranceLensV = input.ReadFloat();
            break;
          }
          case 325: {
            MonitorEntranceLensV = input.ReadFloat();
            break;
          }
          case 405: {
            TargetRFVoltageV = input.ReadFloat();
            break;
          }
          case 485: {
            TargetRFFrequencyMHz = input.ReadFloat();
            break;
          }
          // 560 is field 70 as a varint, read into IgnoreRFError.
          case 560: {
            IgnoreRFError = input.ReadUInt32();
            break;
          }
          case 640: {
            MonitorRFOutputAD = input.ReadUInt32();
            break;
          }
          // 800 is field 100 as a varint; it must agree with the 160,6 bytes written by WriteTo.
          case 800: {
            TargetRFFrequencyDDS = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
