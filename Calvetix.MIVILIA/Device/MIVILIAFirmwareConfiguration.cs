/*
 * Defines three protocol buffer message classes, FPConfigurationMSNT, TMPConfigurationMSNT and
 * PGConfigurationMSNT, built from enum, bool, float, unsigned integer and string fields. Each
 * class works the same way: WriteTo emits each non-default field as a fixed tag followed by its
 * value, CalculateSize must predict exactly those bytes, and MergeFrom(CodedInputStream) reads
 * tags in a loop and dispatches on the full tag value. Fields holding their type's default (0,
 * false or an empty string) are never written, so after parsing, an absent field cannot be told
 * apart from one set to its default. Each static Descriptor reads a fixed index of a shared
 * reflection descriptor, so these indexes must match that descriptor's message order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

#region Messages
/// <summary>
/// Holds two enum fields, three bool flags and a string, numbered 10 to 60 in steps of ten; the
/// debugger shows it through ToString as diagnostic JSON.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class FPConfigurationMSNT : pb::IMessage<FPConfigurationMSNT> {
  /// <summary>
  /// The factory lambda creates a fresh empty instance for each parse, so parsed messages never
  /// share state.
  /// </summary>
  private static readonly pb::MessageParser<FPConfigurationMSNT> _parser = new pb::MessageParser<FPConfigurationMSNT>(() => new FPConfigurationMSNT());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FPConfigurationMSNT> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Reads entry 10 of the shared descriptor's MessageTypes list; if that list is reordered, this
    // index must follow, or reflection-based code sees the wrong message layout.
    get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FPConfigurationMSNT() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FPConfigurationMSNT(FPConfigurationMSNT other) : this() {
    pumpType_ = other.pumpType_;
    powerType_ = other.powerType_;
    isCountOpeTime_ = other.isCountOpeTime_;
    isCountFilterOpeTime_ = other.isCountFilterOpeTime_;
    isCountOilOpeTime_ = other.isCountOilOpeTime_;
    pumpName_ = other.pumpName_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FPConfigurationMSNT Clone() {
    return new FPConfigurationMSNT(this);
  }

  /// <summary>Field number for the "pumpType" field.</summary>
  public const int PumpTypeFieldNumber = 10;
  /// <summary>
  /// An enum value of 0 is treated as unset: WriteTo, CalculateSize, GetHashCode and MergeFrom all
  /// skip it.
  /// </summary>
  private global::Calvetix.MIVILIA.Device.FPTypeMSNT pumpType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.FPTypeMSNT PumpType {
    get { return pumpType_; }
    set {
      pumpType_ = value;
    }
  }

  /// <summary>Field number for the "powerType" field.</summary>
  public const int PowerTypeFieldNumber = 20;
  private global::Calvetix.MIVILIA.Device.FPPowerTypeMSNT powerType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.FPPowerTypeMSNT PowerType {
    get { return powerType_; }
    set {
      powerType_ = value;
    }
  }

  /// <summary>Field number for the "isCountOpeTime" field.</summary>
  public const int IsCountOpeTimeFieldNumber = 30;
  private bool isCountOpeTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsCountOpeTime {
    get { return isCountOpeTime_; }
    set {
      isCountOpeTime_ = value;
    }
  }

  /// <summary>Field number for the "isCountFilterOpeTime" field.</summary>
  public const int IsCountFilterOpeTimeFieldNumber = 40;
  private bool isCountFilterOpeTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsCountFilterOpeTime {
    get { return isCountFilterOpeTime_; }
    set {
      isCountFilterOpeTime_ = value;
    }
  }

  /// <summary>Field number for the "isCountOilOpeTime" field.</summary>
  public const int IsCountOilOpeTimeFieldNumber = 50;
  private bool isCountOilOpeTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsCountOilOpeTime {
    get { return isCountOilOpeTime_; }
    set {
      isCountOilOpeTime_ = value;
    }
  }

  /// <summary>Field number for the "pumpName" field.</summary>
  public const int PumpNameFieldNumber = 60;
  private string pumpName_ = "";
  /// <summary>
  /// 型式
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PumpName {
    get { return pumpName_; }
    set {
      // Null is rejected with ArgumentNullException, which keeps PumpName non-null; the Length
      // checks in WriteTo, CalculateSize, GetHashCode and MergeFrom depend on that.
      pumpName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FPConfigurationMSNT);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FPConfigurationMSNT other) {
    // Compares all six fields by value; strings are compared with the ordinal == operator, so case
    // and culture matter.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PumpType != other.PumpType) return false;
    if (PowerType != other.PowerType) return false;
    if (IsCountOpeTime != other.IsCountOpeTime) return false;
    if (IsCountFilterOpeTime != other.IsCountFilterOpeTime) return false;
    if (IsCountOilOpeTime != other.IsCountOilOpeTime) return false;
    if (PumpName != other.PumpName) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so messages that are Equals always hash
    // alike. XOR lets distinct messages collide: a message with only IsCountOpeTime true and one
    // with only IsCountOilOpeTime true both hash to 1 ^ true.GetHashCode().
    int hash = 1;
    if (PumpType != 0) hash ^= PumpType.GetHashCode();
    if (PowerType != 0) hash ^= PowerType.GetHashCode();
    if (IsCountOpeTime != false) hash ^= IsCountOpeTime.GetHashCode();
    if (IsCountFilterOpeTime != false) hash ^= IsCountFilterOpeTime.GetHashCode();
    if (IsCountOilOpeTime != false) hash ^= IsCountOilOpeTime.GetHashCode();
    if (PumpName.Length != 0) hash ^= PumpName.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (PumpType != 0) {
      // The tag is the field number shifted left three bits plus the wire type: field 10 with
      // varint type 0 gives 10*8+0 = 80, which fits in one byte.
      output.WriteRawTag(80);
      output.WriteEnum((int) PumpType);
    }
    if (PowerType != 0) {
      // Field 20 as a varint gives tag 160; because that exceeds 127 it is written as two bytes:
      // 160 (low seven bits 32 plus continuation bit 128) and 1 (160>>7).
      output.WriteRawTag(160, 1);
      output.WriteEnum((int) PowerType);
    }
    if (IsCountOpeTime != false) {
      // Field 30 as a varint: 30*8 = 240, encoded as bytes 240 and 1; the bool then takes one
      // byte.
      output.WriteRawTag(240, 1);
      output.WriteBool(IsCountOpeTime);
    }
    if (IsCountFilterOpeTime != false) {
      // Field 40 as a varint: 320, encoded as 192 (64 plus continuation bit) and 2.
      output.WriteRawTag(192, 2);
      output.WriteBool(IsCountFilterOpeTime);
    }
    if (IsCountOilOpeTime != false) {
      // Field 50 as a varint: 400, encoded as 144 (16 plus continuation bit) and 3.
      output.WriteRawTag(144, 3);
      output.WriteBool(IsCountOilOpeTime);
    }
    if (PumpName.Length != 0) {
      // Field 60 with wire type 2 (length-delimited): 60*8+2 = 482, encoded as 226 and 3;
      // WriteString then writes the UTF-8 byte count followed by the bytes.
      output.WriteRawTag(226, 3);
      output.WriteString(PumpName);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must count exactly the bytes WriteTo emits, because Google.Protobuf sizes its output buffers
    // from this result. Each term is tag length plus payload: field 10's tag takes 1 byte and
    // every later tag takes 2. A message with only IsCountOpeTime true totals 2+1 = 3.
    int size = 0;
    if (PumpType != 0) {
      // ComputeEnumSize is the varint length of the int value; a negative enum value would take 10
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PumpType);
    }
    if (PowerType != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PowerType);
    }
    if (IsCountOpeTime != false) {
      size += 2 + 1;
    }
    if (IsCountFilterOpeTime != false) {
      size += 2 + 1;
    }
    if (IsCountOilOpeTime != false) {
      size += 2 + 1;
    }
    if (PumpName.Length != 0) {
      // ComputeStringSize counts the length prefix as well as the UTF-8 bytes, so a five-character
      // ASCII name costs 2 + 1 + 5 = 8.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(PumpName);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FPConfigurationMSNT other) {
    // A null source merges nothing. Only non-default values overwrite, so merging can never reset
    // a field: if this has IsCountOpeTime true and other has it false, it stays true.
    if (other == null) {
      return;
    }
    if (other.PumpType != 0) {
      PumpType = other.PumpType;
    }
    if (other.PowerType != 0) {
      PowerType = other.PowerType;
    }
    if (other.IsCountOpeTime != false) {
      IsCountOpeTime = other.IsCountOpeTime;
    }
    if (other.IsCountFilterOpeTime != false) {
      IsCountFilterOpeTime = other.IsCountFilterOpeTime;
    }
    if (other.IsCountOilOpeTime != false) {
      IsCountOilOpeTime = other.IsCountOilOpeTime;
    }
    if (other.PumpName.Length != 0) {
      PumpName = other.PumpName;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Cases match field number and
    // wire type together, so a field that arrives with a different wire type goes to default and
    // is skipped.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unknown fields are skipped and discarded; the class keeps no unknown-field store, so
          // re-serializing drops them.
          input.SkipLastField();
          break;
        case 80: {
          // ReadEnum's int is cast without a range check, so numbers the enum does not define are
          // kept as raw values.
          PumpType = (global::Calvetix.MIVILIA.Device.FPTypeMSNT) input.ReadEnum();
          break;
        }
        // 160 is the decoded varint of the two bytes 160, 1 that WriteTo sends for field 20.
        case 160: {
          PowerType = (global::Calvetix.MIVILIA.Device.FPPowerTypeMSNT) input.ReadEnum();
          break;
        }
        case 240: {
          IsCountOpeTime = input.ReadBool();
          break;
        }
        // 320 is field 40 as a varint. When a field appears more than once, the last value read
        // wins.
        case 320: {
          IsCountFilterOpeTime = input.ReadBool();
          break;
        }
        case 400: {
          IsCountOilOpeTime = input.ReadBool();
          break;
        }
        // 482 is field 60, length-delimited; ReadString reads the length and then that many UTF-8
        // bytes.
        case 482: {
          PumpName = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Holds two enums, two floats, three unsigned integers and a string at field numbers 10 to 80;
/// floats use fixed 32-bit encoding and the unsigned values use varints.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class TMPConfigurationMSNT : pb::IMessage<TMPConfigurationMSNT> {
  private static readonly pb::MessageParser<TMPConfigurationMSNT> _parser = new pb::MessageParser<TMPConfigurationMSNT>(() => new TMPConfigurationMSNT());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TMPConfigurationMSNT> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 11 of the shared descriptor's message list; it must stay in step with that list's
    // order.
    get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TMPConfigurationMSNT() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TMPConfigurationMSNT(TMPConfigurationMSNT other) : this() {
    // Every field is a value type or an immutable string, so Clone shares no mutable state with
    // its source.
    pumpType_ = other.pumpType_;
    cOMProtocol_ = other.cOMProtocol_;
    tMPOnPressurePa_ = other.tMPOnPressurePa_;
    tMPProtectPressurePa_ = other.tMPProtectPressurePa_;
    tMPMotorErrorTimeSec_ = other.tMPMotorErrorTimeSec_;
    tMPStanbyRotationPercent_ = other.tMPStanbyRotationPercent_;
    pumpIdName_ = other.pumpIdName_;
    tMPSpecifiedSpeedRpm_ = other.tMPSpecifiedSpeedRpm_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TMPConfigurationMSNT Clone() {
    return new TMPConfigurationMSNT(this);
  }

  /// <summary>Field number for the "pumpType" field.</summary>
  public const int PumpTypeFieldNumber = 10;
  private global::Calvetix.MIVILIA.Device.TMPTypeMSNT pumpType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.TMPTypeMSNT PumpType {
    get { return pumpType_; }
    set {
      pumpType_ = value;
    }
  }

  /// <summary>Field number for the "cOMProtocol" field.</summary>
  public const int COMProtocolFieldNumber = 20;
  private global::Calvetix.MIVILIA.Device.COMProtocolMSNT cOMProtocol_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.COMProtocolMSNT COMProtocol {
    get { return cOMProtocol_; }
    set {
      cOMProtocol_ = value;
    }
  }

  /// <summary>Field number for the "tMPOnPressurePa" field.</summary>
  public const int TMPOnPressurePaFieldNumber = 30;
  /// <summary>
  /// Only a value comparing equal to 0F counts as unset; -0F compares equal to 0F, so it is also
  /// skipped on write and lost on round trip.
  /// </summary>
  private float tMPOnPressurePa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float TMPOnPressurePa {
    get { return tMPOnPressurePa_; }
    set {
      tMPOnPressurePa_ = value;
    }
  }

  /// <summary>Field number for the "tMPProtectPressurePa" field.</summary>
  public const int TMPProtectPressurePaFieldNumber = 40;
  private float tMPProtectPressurePa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float TMPProtectPressurePa {
    get { return tMPProtectPressurePa_; }
    set {
      tMPProtectPressurePa_ = value;
    }
  }

  /// <summary>Field number for the "tMPMotorErrorTimeSec" field.</summary>
  public const int TMPMotorErrorTimeSecFieldNumber = 50;
  /// <summary>
  /// Unsigned varint field; 0 counts as unset and is never written.
  /// </summary>
  private uint tMPMotorErrorTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TMPMotorErrorTimeSec {
    get { return tMPMotorErrorTimeSec_; }
    set {
      tMPMotorErrorTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "tMPStanbyRotationPercent" field.</summary>
  public const int TMPStanbyRotationPercentFieldNumber = 60;
  private uint tMPStanbyRotationPercent_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TMPStanbyRotationPercent {
    get { return tMPStanbyRotationPercent_; }
    set {
      tMPStanbyRotationPercent_ = value;
    }
  }

  /// <summary>Field number for the "pumpIdName" field.</summary>
  public const int PumpIdNameFieldNumber = 70;
  private string pumpIdName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string PumpIdName {
    get { return pumpIdName_; }
    set {
      // Null is rejected with ArgumentNullException, keeping PumpIdName non-null for the Length
      // checks below.
      pumpIdName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "tMPSpecifiedSpeedRpm" field.</summary>
  public const int TMPSpecifiedSpeedRpmFieldNumber = 80;
  private uint tMPSpecifiedSpeedRpm_;
  /// <summary>
  /// 指定速度 [rpm]
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TMPSpecifiedSpeedRpm {
    get { return tMPSpecifiedSpeedRpm_; }
    set {
      tMPSpecifiedSpeedRpm_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TMPConfigurationMSNT);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TMPConfigurationMSNT other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PumpType != other.PumpType) return false;
    if (COMProtocol != other.COMProtocol) return false;
    // Floats are compared with !=, so 0F and -0F count as equal here.
    if (TMPOnPressurePa != other.TMPOnPressurePa) return false;
    if (TMPProtectPressurePa != other.TMPProtectPressurePa) return false;
    if (TMPMotorErrorTimeSec != other.TMPMotorErrorTimeSec) return false;
    if (TMPStanbyRotationPercent != other.TMPStanbyRotationPercent) return false;
    if (PumpIdName != other.PumpIdName) return false;
    if (TMPSpecifiedSpeedRpm != other.TMPSpecifiedSpeedRpm) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Same scheme as the other classes: start at 1 and XOR in the hashes of non-default fields
    // only, which keeps the hash consistent with Equals.
    int hash = 1;
    if (PumpType != 0) hash ^= PumpType.GetHashCode();
    if (COMProtocol != 0) hash ^= COMProtocol.GetHashCode();
    if (TMPOnPressurePa != 0F) hash ^= TMPOnPressurePa.GetHashCode();
    if (TMPProtectPressurePa != 0F) hash ^= TMPProtectPressurePa.GetHashCode();
    if (TMPMotorErrorTimeSec != 0) hash ^= TMPMotorErrorTimeSec.GetHashCode();
    if (TMPStanbyRotationPercent != 0) hash ^= TMPStanbyRotationPercent.GetHashCode();
    if (PumpIdName.Length != 0) hash ^= PumpIdName.GetHashCode();
    if (TMPSpecifiedSpeedRpm != 0) hash ^= TMPSpecifiedSpeedRpm.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (PumpType != 0) {
      output.WriteRawTag(80);
      output.WriteEnum((int) PumpType);
    }
    if (COMProtocol != 0) {
      output.WriteRawTag(160, 1);
      output.WriteEnum((int) COMProtocol);
    }
    if (TMPOnPressurePa != 0F) {
      // Field 30 with wire type 5 (fixed 32-bit): 30*8+5 = 245, encoded as 245 and 1; WriteFloat
      // then writes four little-endian bytes.
      output.WriteRawTag(245, 1);
      output.WriteFloat(TMPOnPressurePa);
    }
    if (TMPProtectPressurePa != 0F) {
      // Field 40, fixed 32-bit: 325, encoded as 197 (69 plus continuation bit) and 2.
      output.WriteRawTag(197, 2);
      output.WriteFloat(TMPProtectPressurePa);
    }
    if (TMPMotorErrorTimeSec != 0) {
      // Field 50 as a varint: 400, encoded as 144 and 3.
      output.WriteRawTag(144, 3);
      output.WriteUInt32(TMPMotorErrorTimeSec);
    }
    if (TMPStanbyRotationPercent != 0) {
      // Field 60 as a varint: 480, encoded as 224 (96 plus continuation bit) and 3.
      output.WriteRawTag(224, 3);
      output.WriteUInt32(TMPStanbyRotationPercent);
    }
    if (PumpIdName.Length != 0) {
      // Field 70, length-delimited: 562, encoded as 178 (50 plus continuation bit) and 4.
      output.WriteRawTag(178, 4);
      output.WriteString(PumpIdName);
    }
    if (TMPSpecifiedSpeedRpm != 0) {
      // Field 80 as a varint: 640, encoded as 128 (0 plus continuation bit) and 5.
      output.WriteRawTag(128, 5);
      output.WriteUInt32(TMPSpecifiedSpeedRpm);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each float costs a 2-byte tag plus 4 fixed bytes whatever its value. An unsigned value costs
    // 1 to 5 bytes depending on its size: TMPSpecifiedSpeedRpm = 3000 needs two varint bytes (at
    // least 128 but below 16384), so it adds 2 + 2 = 4.
    int size = 0;
    if (PumpType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PumpType);
    }
    if (COMProtocol != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) COMProtocol);
    }
    if (TMPOnPressurePa != 0F) {
      size += 2 + 4;
    }
    if (TMPProtectPressurePa != 0F) {
      size += 2 + 4;
    }
    if (TMPMotorErrorTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPMotorErrorTimeSec);
    }
    if (TMPStanbyRotationPercent != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPStanbyRotationPercent);
    }
    if (PumpIdName.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(PumpIdName);
    }
    if (TMPSpecifiedSpeedRpm != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPSpecifiedSpeedRpm);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TMPConfigurationMSNT other) {
    // A null source merges nothing. A source value of 0F, 0 or an empty string never overwrites,
    // so merging cannot clear a field.
    if (other == null) {
      return;
    }
    if (other.PumpType != 0) {
      PumpType = other.PumpType;
    }
    if (other.COMProtocol != 0) {
      COMProtocol = other.COMProtocol;
    }
    if (other.TMPOnPressurePa != 0F) {
      TMPOnPressurePa = other.TMPOnPressurePa;
    }
    if (other.TMPProtectPressurePa != 0F) {
      TMPProtectPressurePa = other.TMPProtectPressurePa;
    }
    if (other.TMPMotorErrorTimeSec != 0) {
      TMPMotorErrorTimeSec = other.TMPMotorErrorTimeSec;
    }
    if (other.TMPStanbyRotationPercent != 0) {
      TMPStanbyRotationPercent = other.TMPStanbyRotationPercent;
    }
    if (other.PumpIdName.Length != 0) {
      PumpIdName = other.PumpIdName;
    }
    if (other.TMPSpecifiedSpeedRpm != 0) {
      TMPSpecifiedSpeedRpm = other.TMPSpecifiedSpeedRpm;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0. Each case matches a full tag, so a value with an unexpected
    // wire type is skipped by default instead of being read.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 80: {
          PumpType = (global::Calvetix.MIVILIA.Device.TMPTypeMSNT) input.ReadEnum();
          break;
        }
        case 160: {
          COMProtocol = (global::Calvetix.MIVILIA.Device.COMProtocolMSNT) input.ReadEnum();
          break;
        }
        // 245 is field 30 with wire type 5; ReadFloat consumes exactly four bytes.
        case 245: {
          TMPOnPressurePa = input.ReadFloat();
          break;
        }
        // 325 is field 40 with wire type 5.
        case 325: {
          TMPProtectPressurePa = input.ReadFloat();
          break;
        }
        // 400 is field 50 as a varint; a value too large for 32 bits raises a parse error in
        // ReadUInt32 instead of being cut short.
        case 400: {
          TMPMotorErrorTimeSec = input.ReadUInt32();
          break;
        }
        case 480: {
          TMPStanbyRotationPercent = input.ReadUInt32();
          break;
        }
        // 562 is field 70, length-delimited.
        case 562: {
          PumpIdName = input.ReadString();
          break;
        }
        // 640 is field 80 as a varint.
        case 640: {
          TMPSpecifiedSpeedRpm = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Holds two unsigned varint fields at numbers 10 and 20.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class PGConfigurationMSNT : pb::IMessage<PGConfigurationMSNT> {
  private static readonly pb::MessageParser<PGConfigurationMSNT> _parser = new pb::MessageParser<PGConfigurationMSNT>(() => new PGConfigurationMSNT());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PGConfigurationMSNT> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 12 of the shared descriptor's message list; it must stay in step with that list's
    // order.
    get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PGConfigurationMSNT() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PGConfigurationMSNT(PGConfigurationMSNT other) : this() {
    // Both fields are unsigned integers, so copying them gives a fully independent message.
    cutThresholdAD_ = other.cutThresholdAD_;
    cutTimeMsec_ = other.cutTimeMsec_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PGConfigurationMSNT Clone() {
    return new PGConfigurationMSNT(this);
  }

  /// <summary>Field number for the "cutThresholdAD" field.</summary>
  public const int CutThresholdADFieldNumber = 10;
  /// <summary>
  /// 0 counts as unset and is skipped by WriteTo, CalculateSize, GetHashCode and MergeFrom.
  /// </summary>
  private uint cutThresholdAD_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CutThresholdAD {
    get { return cutThresholdAD_; }
    set {
      cutThresholdAD_ = value;
    }
  }

  /// <summary>Field number for the "cutTimeMsec" field.</summary>
  public const int CutTimeMsecFieldNumber = 20;
  private uint cutTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CutTimeMsec {
    get { return cutTimeMsec_; }
    set {
      cutTimeMsec_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PGConfigurationMSNT);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PGConfigurationMSNT other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two messages are equal exactly when both unsigned values match.
    if (CutThresholdAD != other.CutThresholdAD) return false;
    if (CutTimeMsec != other.CutTimeMsec) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each non-zero field, so equal messages hash alike.
    int hash = 1;
    if (CutThresholdAD != 0) hash ^= CutThresholdAD.GetHashCode();
    if (CutTimeMsec != 0) hash ^= CutTimeMsec.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tags 80 and the two bytes 160, 1 are fields 10 and 20 as varints; CutThresholdAD = 300, for
    // example, is written as 80, 172, 2, which is three bytes.
    if (CutThresholdAD != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(CutThresholdAD);
    }
    if (CutTimeMsec != 0) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(CutTimeMsec);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // For CutThresholdAD = 300 and CutTimeMsec = 50: 1+2 for the first field plus 2+1 for the
    // second gives 6, matching what WriteTo emits.
    int size = 0;
    if (CutThresholdAD != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CutThresholdAD);
    }
    if (CutTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CutTimeMsec);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PGConfigurationMSNT other) {
    // A null source merges nothing, and a source value of 0 never overwrites, so merging cannot
    // reset either field to 0.
    if (other == null) {
      return;
    }
    if (other.CutThresholdAD != 0) {
      CutThresholdAD = other.CutThresholdAD;
    }
    if (other.CutTimeMsec != 0) {
      CutTimeMsec = other.CutTimeMsec;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Each time a field occurs it overwrites the earlier value, so a stream that holds field 10
    // twice keeps the later value. Unknown tags are skipped and not kept.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 80: {
          CutThresholdAD = input.ReadUInt32();
          break;
        }
        case 160: {
          CutTimeMsec = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
