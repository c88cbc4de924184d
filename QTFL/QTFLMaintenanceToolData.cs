/*
 * Defines three Protocol Buffers message classes: a record of four part-type enums, a holder for
 * one dissociation-method enum, and a set of seven unsigned wait times. Each class writes itself
 * with WriteTo and sizes that output with CalculateSize. Each parses through its static Parser,
 * which builds a fresh instance and fills it from MergeFrom(CodedInputStream), and copies itself
 * through Clone. All three follow proto3 rules: a field equal to its default is left off the wire,
 * so an empty stream yields an all-default instance. Descriptors come from a shared reflection
 * class, chosen by position in its message list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {
  #region Messages

  /// <summary>
  /// 部品バージョン情報
  /// </summary>
  public sealed partial class PartsVersion : pb::IMessage<PartsVersion> {
    /// <summary>
    /// The factory gives the parser a new default instance for every parse, which is then filled
    /// from the input, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<PartsVersion> _parser = new pb::MessageParser<PartsVersion>(() => new PartsVersion());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PartsVersion> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 must match this message's position in the file descriptor held by the reflection
      // class; a different index would attach another message's field metadata to this type.
      get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PartsVersion() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PartsVersion(PartsVersion other) : this() {
      mcpType90XX_ = other.mcpType90XX_;
      fTHVPSType_ = other.fTHVPSType_;
      r1HVPSType_ = other.r1HVPSType_;
      reflectronPCBType_ = other.reflectronPCBType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PartsVersion Clone() {
      return new PartsVersion(this);
    }

    /// <summary>Field number for the "MCPType90XX" field.</summary>
    public const int McpType90XXFieldNumber = 10;
    /// <summary>
    /// This initial value counts as unset. WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom(PartsVersion) all compare against it, so changing the default means changing every
    /// one of those checks together.
    /// </summary>
    private global::QTFL.MCP_TYPE mcpType90XX_ = global::QTFL.MCP_TYPE._9030;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.MCP_TYPE McpType90XX {
      get { return mcpType90XX_; }
      set {
        mcpType90XX_ = value;
      }
    }

    /// <summary>Field number for the "FTHVPSType" field.</summary>
    public const int FTHVPSTypeFieldNumber = 20;
    /// <summary>
    /// One is the unset default for this field and for R1HVPSType alike, so a field holding One is
    /// omitted from serialized output.
    /// </summary>
    private global::QTFL.HVPS_TYPE fTHVPSType_ = global::QTFL.HVPS_TYPE.One;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.HVPS_TYPE FTHVPSType {
      get { return fTHVPSType_; }
      set {
        fTHVPSType_ = value;
      }
    }

    /// <summary>Field number for the "R1HVPSType" field.</summary>
    public const int R1HVPSTypeFieldNumber = 30;
    private global::QTFL.HVPS_TYPE r1HVPSType_ = global::QTFL.HVPS_TYPE.One;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.HVPS_TYPE R1HVPSType {
      get { return r1HVPSType_; }
      set {
        r1HVPSType_ = value;
      }
    }

    /// <summary>Field number for the "ReflectronPCBType" field.</summary>
    public const int ReflectronPCBTypeFieldNumber = 40;
    /// <summary>
    /// Fourtytwo is the unset default for this field; the same literal appears in every comparison
    /// below and must stay in step with this initializer.
    /// </summary>
    private global::QTFL.PCB_TYPE reflectronPCBType_ = global::QTFL.PCB_TYPE.Fourtytwo;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.PCB_TYPE ReflectronPCBType {
      get { return reflectronPCBType_; }
      set {
        reflectronPCBType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PartsVersion);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PartsVersion other) {
      // A null argument is never equal, and this includes an object of another type that the
      // as-cast above turned into null. Every field is compared, defaults included.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (McpType90XX != other.McpType90XX) return false;
      if (FTHVPSType != other.FTHVPSType) return false;
      if (R1HVPSType != other.R1HVPSType) return false;
      if (ReflectronPCBType != other.ReflectronPCBType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only the fields that differ from their defaults, so an
      // all-default instance hashes to 1. Equal instances still hash alike because Equals compares
      // the same four fields.
      int hash = 1;
      if (McpType90XX != global::QTFL.MCP_TYPE._9030) hash ^= McpType90XX.GetHashCode();
      if (FTHVPSType != global::QTFL.HVPS_TYPE.One) hash ^= FTHVPSType.GetHashCode();
      if (R1HVPSType != global::QTFL.HVPS_TYPE.One) hash ^= R1HVPSType.GetHashCode();
      if (ReflectronPCBType != global::QTFL.PCB_TYPE.Fourtytwo) hash ^= ReflectronPCBType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for diagnostics, with field names taken from the descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and only when they are not at their
      // default. Each tag is the varint of field number times eight plus wire type 0. Field 10
      // gives 80, which fits in one byte; field 20 gives 160, which needs the two varint bytes 160
      // and 1.
      if (McpType90XX != global::QTFL.MCP_TYPE._9030) {
        output.WriteRawTag(80);
        output.WriteEnum((int) McpType90XX);
      }
      if (FTHVPSType != global::QTFL.HVPS_TYPE.One) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) FTHVPSType);
      }
      if (R1HVPSType != global::QTFL.HVPS_TYPE.One) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) R1HVPSType);
      }
      if (ReflectronPCBType != global::QTFL.PCB_TYPE.Fourtytwo) {
        // Field 40 gives 320. Its varint bytes are 320 mod 128 = 64, plus the continuation bit
        // 128, making 192, followed by 320 / 128 = 2.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) ReflectronPCBType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo. The 1 and 2 added per field are the tag lengths
      // written there, so any change to a tag or a condition has to be made in both places.
      int size = 0;
      if (McpType90XX != global::QTFL.MCP_TYPE._9030) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) McpType90XX);
      }
      if (FTHVPSType != global::QTFL.HVPS_TYPE.One) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FTHVPSType);
      }
      if (R1HVPSType != global::QTFL.HVPS_TYPE.One) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) R1HVPSType);
      }
      if (ReflectronPCBType != global::QTFL.PCB_TYPE.Fourtytwo) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ReflectronPCBType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PartsVersion other) {
      // A null source is ignored. Only fields that differ from their defaults overwrite this
      // instance, so this merge can never reset a field to its default.
      if (other == null) {
        return;
      }
      if (other.McpType90XX != global::QTFL.MCP_TYPE._9030) {
        McpType90XX = other.McpType90XX;
      }
      if (other.FTHVPSType != global::QTFL.HVPS_TYPE.One) {
        FTHVPSType = other.FTHVPSType;
      }
      if (other.R1HVPSType != global::QTFL.HVPS_TYPE.One) {
        R1HVPSType = other.R1HVPSType;
      }
      if (other.ReflectronPCBType != global::QTFL.PCB_TYPE.Fourtytwo) {
        ReflectronPCBType = other.ReflectronPCBType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of input, which ends the loop. Tags not listed are skipped and
      // not stored, so a parse-then-write round trip drops them. A field seen twice keeps the last
      // value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The number read is cast without a range check. A value with no named enum member is
            // therefore stored as is and written back by WriteTo, unless it equals the default.
            mcpType90XX_ = (global::QTFL.MCP_TYPE) input.ReadEnum();
            break;
          }
          case 160: {
            fTHVPSType_ = (global::QTFL.HVPS_TYPE) input.ReadEnum();
            break;
          }
          case 240: {
            r1HVPSType_ = (global::QTFL.HVPS_TYPE) input.ReadEnum();
            break;
          }
          // 320 is the single-integer form of the two-byte tag that WriteTo writes as 192, 2.
          case 320: {
            reflectronPCBType_ = (global::QTFL.PCB_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 解離ユニット情報
  /// </summary>
  public sealed partial class DissociationInfo : pb::IMessage<DissociationInfo> {
    private static readonly pb::MessageParser<DissociationInfo> _parser = new pb::MessageParser<DissociationInfo>(() => new DissociationInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DissociationInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 must match this message's position in the shared file descriptor.
      get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DissociationInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DissociationInfo(DissociationInfo other) : this() {
      // The only field is an enum, so the clone shares nothing with its source.
      dissociationMethod_ = other.dissociationMethod_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DissociationInfo Clone() {
      return new DissociationInfo(this);
    }

    /// <summary>Field number for the "DissociationMethod" field.</summary>
    public const int DissociationMethodFieldNumber = 10;
    /// <summary>
    /// UseNone is the default. It is never written, and an empty stream parses to it.
    /// </summary>
    private global::QTFL.DISSOCIATIONMETHOD dissociationMethod_ = global::QTFL.DISSOCIATIONMETHOD.UseNone;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.DISSOCIATIONMETHOD DissociationMethod {
      get { return dissociationMethod_; }
      set {
        dissociationMethod_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DissociationInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DissociationInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DissociationMethod != other.DissociationMethod) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // With the method at UseNone the hash is 1; otherwise it is 1 XOR the enum's hash.
      if (DissociationMethod != global::QTFL.DISSOCIATIONMETHOD.UseNone) hash ^= DissociationMethod.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Uses the same tag, 80, as the first field of PartsVersion, because both are field number
      // 10 with varint encoding; tags only need to be unique within one message.
      if (DissociationMethod != global::QTFL.DISSOCIATIONMETHOD.UseNone) {
        output.WriteRawTag(80);
        output.WriteEnum((int) DissociationMethod);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DissociationMethod != global::QTFL.DISSOCIATIONMETHOD.UseNone) {
        // One tag byte plus the varint length of the enum value; this must match the bytes WriteTo
        // emits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DissociationMethod);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DissociationInfo other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      if (other.DissociationMethod != global::QTFL.DISSOCIATIONMETHOD.UseNone) {
        // A merge cannot set the method back to UseNone.
        DissociationMethod = other.DissociationMethod;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Unlike MergeFrom(DissociationInfo), this assigns whatever value the stream carries, so an
      // explicit UseNone on the wire does overwrite a method that was already set.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            dissociationMethod_ = (global::QTFL.DISSOCIATIONMETHOD) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  public sealed partial class QTFLTOFHVPolSwParam : pb::IMessage<QTFLTOFHVPolSwParam> {
    private static readonly pb::MessageParser<QTFLTOFHVPolSwParam> _parser = new pb::MessageParser<QTFLTOFHVPolSwParam>(() => new QTFLTOFHVPolSwParam());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QTFLTOFHVPolSwParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 must match this message's position in the shared file descriptor.
      get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLTOFHVPolSwParam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLTOFHVPolSwParam(QTFLTOFHVPolSwParam other) : this() {
      // All seven wait times are plain uint values, so the copy is independent of the source.
      ref1VSetWaitTime_ = other.ref1VSetWaitTime_;
      ref2VSetWaitTime_ = other.ref2VSetWaitTime_;
      pulser0VSetWaitTime_ = other.pulser0VSetWaitTime_;
      oa2NdsVSetWaitTime_ = other.oa2NdsVSetWaitTime_;
      pulserPSetWaitTime_ = other.pulserPSetWaitTime_;
      pulserVSetWaitTime_ = other.pulserVSetWaitTime_;
      tOFPolswCompWaitTime_ = other.tOFPolswCompWaitTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLTOFHVPolSwParam Clone() {
      return new QTFLTOFHVPolSwParam(this);
    }

    /// <summary>Field number for the "Ref1VSetWaitTime" field.</summary>
    public const int Ref1VSetWaitTimeFieldNumber = 10;
    /// <summary>
    /// Zero is the unset default for all seven wait times. A zero is never written, and a field
    /// absent from the stream reads back as zero.
    /// </summary>
    private uint ref1VSetWaitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Ref1VSetWaitTime {
      get { return ref1VSetWaitTime_; }
      set {
        ref1VSetWaitTime_ = value;
      }
    }

    /// <summary>Field number for the "Ref2VSetWaitTime" field.</summary>
    public const int Ref2VSetWaitTimeFieldNumber = 20;
    private uint ref2VSetWaitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Ref2VSetWaitTime {
      get { return ref2VSetWaitTime_; }
      set {
        ref2VSetWaitTime_ = value;
      }
    }

    /// <summary>Field number for the "Pulser0VSetWaitTime" field.</summary>
    public const int Pulser0VSetWaitTimeFieldNumber = 30;
    private uint pulser0VSetWaitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Pulser0VSetWaitTime {
      get { return pulser0VSetWaitTime_; }
      set {
        pulser0VSetWaitTime_ = value;
      }
    }

    /// <summary>Field number for the "OA2NdsVSetWaitTime" field.</summary>
    public const int Oa2NdsVSetWaitTimeFieldNumber = 40;
    private uint oa2NdsVSetWaitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Oa2NdsVSetWaitTime {
      get { return oa2NdsVSetWaitTime_; }
      set {
        oa2NdsVSetWaitTime_ = value;
      }
    }

    /// <summary>Field number for the "PulserPSetWaitTime" field.</summary>
    public const int PulserPSetWaitTimeFieldNumber = 50;
    private uint pulserPSetWaitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PulserPSetWaitTime {
      get { return pulserPSetWaitTime_; }
      set {
        pulserPSetWaitTime_ = value;
      }
    }

    /// <summary>Field number for the "PulserVSetWaitTime" field.</summary>
    public const int PulserVSetWaitTimeFieldNumber = 60;
    private uint pulserVSetWaitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PulserVSetWaitTime {
      get { return pulserVSetWaitTime_; }
      set {
        pulserVSetWaitTime_ = value;
      }
    }

    /// <summary>Field number for the "TOFPolswCompWaitTime" field.</summary>
    public const int TOFPolswCompWaitTimeFieldNumber = 70;
    private uint tOFPolswCompWaitTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TOFPolswCompWaitTime {
      get { return tOFPolswCompWaitTime_; }
      set {
        tOFPolswCompWaitTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QTFLTOFHVPolSwParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QTFLTOFHVPolSwParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Ref1VSetWaitTime != other.Ref1VSetWaitTime) return false;
      if (Ref2VSetWaitTime != other.Ref2VSetWaitTime) return false;
      if (Pulser0VSetWaitTime != other.Pulser0VSetWaitTime) return false;
      if (Oa2NdsVSetWaitTime != other.Oa2NdsVSetWaitTime) return false;
      if (PulserPSetWaitTime != other.PulserPSetWaitTime) return false;
      if (PulserVSetWaitTime != other.PulserVSetWaitTime) return false;
      if (TOFPolswCompWaitTime != other.TOFPolswCompWaitTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // uint hashes to its own value, so equal non-zero values in two fields cancel out.
      // Ref1VSetWaitTime = 5 and Ref2VSetWaitTime = 5, with the rest zero, give 1 ^ 5 ^ 5 = 1, the
      // same as an all-zero instance; Equals still tells the two apart.
      if (Ref1VSetWaitTime != 0) hash ^= Ref1VSetWaitTime.GetHashCode();
      if (Ref2VSetWaitTime != 0) hash ^= Ref2VSetWaitTime.GetHashCode();
      if (Pulser0VSetWaitTime != 0) hash ^= Pulser0VSetWaitTime.GetHashCode();
      if (Oa2NdsVSetWaitTime != 0) hash ^= Oa2NdsVSetWaitTime.GetHashCode();
      if (PulserPSetWaitTime != 0) hash ^= PulserPSetWaitTime.GetHashCode();
      if (PulserVSetWaitTime != 0) hash ^= PulserVSetWaitTime.GetHashCode();
      if (TOFPolswCompWaitTime != 0) hash ^= TOFPolswCompWaitTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each value is written as an unsigned varint after its tag, so small wait times take fewer
      // bytes than large ones.
      if (Ref1VSetWaitTime != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Ref1VSetWaitTime);
      }
      if (Ref2VSetWaitTime != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Ref2VSetWaitTime);
      }
      if (Pulser0VSetWaitTime != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Pulser0VSetWaitTime);
      }
      if (Oa2NdsVSetWaitTime != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Oa2NdsVSetWaitTime);
      }
      if (PulserPSetWaitTime != 0) {
        // Field 50 gives 400: 400 mod 128 = 16, plus 128 makes 144, and 400 / 128 = 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(PulserPSetWaitTime);
      }
      if (PulserVSetWaitTime != 0) {
        // Field 60 gives 480: 480 mod 128 = 96, plus 128 makes 224, and 480 / 128 = 3.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(PulserVSetWaitTime);
      }
      if (TOFPolswCompWaitTime != 0) {
        // Field 70 gives 560: 560 mod 128 = 48, plus 128 makes 176, and 560 / 128 = 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(TOFPolswCompWaitTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: with Ref1VSetWaitTime = 300 and the rest zero, the size is 1 tag byte plus 2
      // varint bytes for 300, a total of 3. A value up to 127 would take a single varint byte.
      int size = 0;
      if (Ref1VSetWaitTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Ref1VSetWaitTime);
      }
      if (Ref2VSetWaitTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Ref2VSetWaitTime);
      }
      if (Pulser0VSetWaitTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Pulser0VSetWaitTime);
      }
      if (Oa2NdsVSetWaitTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Oa2NdsVSetWaitTime);
      }
      if (PulserPSetWaitTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PulserPSetWaitTime);
      }
      if (PulserVSetWaitTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PulserVSetWaitTime);
      }
      if (TOFPolswCompWaitTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TOFPolswCompWaitTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QTFLTOFHVPolSwParam other) {
      // A null source is ignored, and zero values in the source never overwrite a non-zero wait
      // time here.
      if (other == null) {
        return;
      }
      if (other.Ref1VSetWaitTime != 0) {
        Ref1VSetWaitTime = other.Ref1VSetWaitTime;
      }
      if (other.Ref2VSetWaitTime != 0) {
        Ref2VSetWaitTime = other.Ref2VSetWaitTime;
      }
      if (other.Pulser0VSetWaitTime != 0) {
        Pulser0VSetWaitTime = other.Pulser0VSetWaitTime;
      }
      if (other.Oa2NdsVSetWaitTime != 0) {
        Oa2NdsVSetWaitTime = other.Oa2NdsVSetWaitTime;
      }
      if (other.PulserPSetWaitTime != 0) {
        PulserPSetWaitTime = other.PulserPSetWaitTime;
      }
      if (other.PulserVSetWaitTime != 0) {
        PulserVSetWaitTime = other.PulserVSetWaitTime;
      }
      if (other.TOFPolswCompWaitTime != 0) {
        TOFPolswCompWaitTime = other.TOFPolswCompWaitTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Each case value is the field's tag read as one integer, the field number times eight. Here
      // 400, 480 and 560 match the two-byte tags 144 3, 224 3 and 176 4 written in WriteTo. Values
      // are assigned through the properties, which only store them, so an explicit zero on the
      // wire does clear a field.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            Ref1VSetWaitTime = input.ReadUInt32();
            break;
          }
          case 160: {
            Ref2VSetWaitTime = input.ReadUInt32();
            break;
          }
          case 240: {
            Pulser0VSetWaitTime = input.ReadUInt32();
            break;
          }
          case 320: {
            Oa2NdsVSetWaitTime = input.ReadUInt32();
            break;
          }
          case 400: {
            PulserPSetWaitTime = input.ReadUInt32();
            break;
          }
          case 480: {
            PulserVSetWaitTime = input.ReadUInt32();
            break;
          }
          case 560: {
            TOFPolswCompWaitTime = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
