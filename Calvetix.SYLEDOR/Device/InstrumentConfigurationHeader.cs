/*
 * Defines three protocol buffer messages for the Google.Protobuf runtime: a header pairing a
 * device and an instrument configuration ID with a data size, a pair of disconnect timeouts, and a
 * check result holding a timestamp, two counts and two nested peak check results. Each class works
 * the same way: the static Parser creates an empty instance and feeds it to
 * MergeFrom(CodedInputStream), WriteTo emits only fields that differ from their default, and
 * CalculateSize must predict exactly the bytes WriteTo produces. A wire tag is the field number
 * shifted left three bits plus the wire type, so field 10 as a varint is tag 80 and field 50 as a
 * nested message is tag 402. SystemCheckResult adds byte array helpers that wrap the parser and
 * the writer.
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
  /// Holds three scalar fields; a field equal to None or zero counts as absent, so it is not
  /// written, not hashed and not copied by the object merge.
  /// </summary>
  public sealed class InstrumentConfigurationHeader : pb::IMessage<InstrumentConfigurationHeader> {

    /// <summary>
    /// The factory lambda is what the parser uses to create each parsed result, so parsed instances
    /// start from the parameterless constructor before any input is merged in.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentConfigurationHeader> _parser = new pb::MessageParser<InstrumentConfigurationHeader>(() => new InstrumentConfigurationHeader());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentConfigurationHeader> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects this message's entry in the file-level descriptor; ToString and other
      // reflection-based code read field names and numbers from that entry.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationHeader(InstrumentConfigurationHeader other) : this() {
      // Every field is an enum or a uint, so plain assignment gives a copy that shares nothing
      // with the source.
      deviceConfigID_ = other.deviceConfigID_;
      instrumentConfigID_ = other.instrumentConfigID_;
      dataSize_ = other.dataSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationHeader Clone() {
      return new InstrumentConfigurationHeader(this);
    }

    /// <summary>Field number for the "DeviceConfigID" field.</summary>
    public const int DeviceConfigIDFieldNumber = 10;
    /// <summary>
    /// None is the default and the value every serializing method here tests for to decide whether
    /// the field is present.
    /// </summary>
    private global::Calvetix.SYLEDOR.DeviceConfigID deviceConfigID_ = global::Calvetix.SYLEDOR.DeviceConfigID.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DeviceConfigID DeviceConfigID {
      get { return deviceConfigID_; }
      set {
        deviceConfigID_ = value;
      }
    }

    /// <summary>Field number for the "InstrumentConfigID" field.</summary>
    public const int InstrumentConfigIDFieldNumber = 20;
    private global::Calvetix.SYLEDOR.InstrumentConfigID instrumentConfigID_ = global::Calvetix.SYLEDOR.InstrumentConfigID.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.InstrumentConfigID InstrumentConfigID {
      get { return instrumentConfigID_; }
      set {
        instrumentConfigID_ = value;
      }
    }

    /// <summary>Field number for the "DataSize" field.</summary>
    public const int DataSizeFieldNumber = 30;
    private uint dataSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InstrumentConfigurationHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentConfigurationHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value one at a time, returning false at the first difference.
      if (DeviceConfigID != other.DeviceConfigID) return false;
      if (InstrumentConfigID != other.InstrumentConfigID) return false;
      if (DataSize != other.DataSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so a default instance hashes
      // to 1 and two instances that Equals accepts always hash alike.
      int hash = 1;
      if (DeviceConfigID != global::Calvetix.SYLEDOR.DeviceConfigID.None) hash ^= DeviceConfigID.GetHashCode();
      if (InstrumentConfigID != global::Calvetix.SYLEDOR.InstrumentConfigID.None) hash ^= InstrumentConfigID.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 80 is field 10 shifted left three bits with wire type 0 (varint), which fits in one
      // byte.
      if (DeviceConfigID != global::Calvetix.SYLEDOR.DeviceConfigID.None) {
        output.WriteRawTag(80);
        output.WriteEnum((int) DeviceConfigID);
      }
      if (InstrumentConfigID != global::Calvetix.SYLEDOR.InstrumentConfigID.None) {
        // Field 20 gives tag 160, which exceeds 127 and so is written as the two varint bytes 160
        // and 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) InstrumentConfigID);
      }
      if (DataSize != 0) {
        // Field 30 gives tag 240, written as the varint bytes 240 and 1; the value follows as a
        // varint.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DeviceConfigID != global::Calvetix.SYLEDOR.DeviceConfigID.None) {
        // One byte for tag 80 plus the varint length of the enum's integer value; this must stay
        // in step with WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceConfigID);
      }
      if (InstrumentConfigID != global::Calvetix.SYLEDOR.InstrumentConfigID.None) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InstrumentConfigID);
      }
      if (DataSize != 0) {
        // Two tag bytes plus the value's varint length; for example DataSize 300 needs two varint
        // bytes, adding 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentConfigurationHeader other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values are copied, so merging can never reset a field back to None
      // or zero.
      if (other.DeviceConfigID != global::Calvetix.SYLEDOR.DeviceConfigID.None) {
        DeviceConfigID = other.DeviceConfigID;
      }
      if (other.InstrumentConfigID != global::Calvetix.SYLEDOR.InstrumentConfigID.None) {
        InstrumentConfigID = other.InstrumentConfigID;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; when a field appears twice
      // the later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped and their data is not kept, so re-serializing
            // drops them.
            input.SkipLastField();
            break;
          case 80: {
            deviceConfigID_ = (global::Calvetix.SYLEDOR.DeviceConfigID) input.ReadEnum();
            break;
          }
          // The switch matches the decoded tag value, so field 20 is 160 here even though it
          // arrived as two bytes.
          case 160: {
            instrumentConfigID_ = (global::Calvetix.SYLEDOR.InstrumentConfigID) input.ReadEnum();
            break;
          }
          case 240: {
            DataSize = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds two uint timeouts in seconds; zero counts as absent on the wire and in merges, so zero
  /// cannot be sent as a value distinct from unset.
  /// </summary>
  public sealed class SystemConfiguration : pb::IMessage<SystemConfiguration> {

    private static readonly pb::MessageParser<SystemConfiguration> _parser = new pb::MessageParser<SystemConfiguration>(() => new SystemConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message's entry in the shared file-level descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemConfiguration(SystemConfiguration other) : this() {
      // Both fields are uints, so the copy is independent of the source.
      pCDisconnectTimeSec_ = other.pCDisconnectTimeSec_;
      boardDisconnectTimeSec_ = other.boardDisconnectTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemConfiguration Clone() {
      return new SystemConfiguration(this);
    }

    /// <summary>Field number for the "PCDisconnectTimeSec" field.</summary>
    public const int PCDisconnectTimeSecFieldNumber = 10;
    private uint pCDisconnectTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PCDisconnectTimeSec {
      get { return pCDisconnectTimeSec_; }
      set {
        pCDisconnectTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "BoardDisconnectTimeSec" field.</summary>
    public const int BoardDisconnectTimeSecFieldNumber = 20;
    private uint boardDisconnectTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoardDisconnectTimeSec {
      get { return boardDisconnectTimeSec_; }
      set {
        boardDisconnectTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PCDisconnectTimeSec != other.PCDisconnectTimeSec) return false;
      if (BoardDisconnectTimeSec != other.BoardDisconnectTimeSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Same scheme as the header: start at 1 and XOR only non-zero fields.
      if (PCDisconnectTimeSec != 0) hash ^= PCDisconnectTimeSec.GetHashCode();
      if (BoardDisconnectTimeSec != 0) hash ^= BoardDisconnectTimeSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PCDisconnectTimeSec != 0) {
        // Uses the same tags as the header's first two fields because the field numbers 10 and 20
        // and the varint wire type match.
        output.WriteRawTag(80);
        output.WriteUInt32(PCDisconnectTimeSec);
      }
      if (BoardDisconnectTimeSec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(BoardDisconnectTimeSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PCDisconnectTimeSec != 0) {
        // For example PCDisconnectTimeSec 30 adds 1 + 1 = 2 bytes, and BoardDisconnectTimeSec 200
        // adds 2 + 2 = 4 because 200 needs two varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PCDisconnectTimeSec);
      }
      if (BoardDisconnectTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoardDisconnectTimeSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemConfiguration other) {
      if (other == null) {
        return;
      }
      // Zero values in the source are skipped, so a merge only ever raises or replaces timeouts,
      // never clears them.
      if (other.PCDisconnectTimeSec != 0) {
        PCDisconnectTimeSec = other.PCDisconnectTimeSec;
      }
      if (other.BoardDisconnectTimeSec != 0) {
        BoardDisconnectTimeSec = other.BoardDisconnectTimeSec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until end of input; unknown tags are skipped and a repeated field keeps its last
      // value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            PCDisconnectTimeSec = input.ReadUInt32();
            break;
          }
          case 160: {
            BoardDisconnectTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// システム動作結果
  /// </summary>
  public sealed class SystemCheckResult : pb::IMessage<SystemCheckResult> {

    /// <summary>
    /// Parsed instances come from the parameterless constructor, so they already hold the empty
    /// nested messages set up by OnConstruction.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckResult> _parser = new pb::MessageParser<SystemCheckResult>(() => new SystemCheckResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 selects this message's entry in the shared file-level descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckResult() {
      // Because the constructor fills the nested fields, a new or parsed message never has them
      // null unless a caller later assigns null.
      OnConstruction();
    }

    /// <summary>
    /// Creates empty nested messages so callers can set their contents without null checks; WriteTo
    /// then emits them even when empty, since it tests only for null.
    /// </summary>
    private void OnConstruction() {
      DateTime = new DateTimeFW();
      PeakCheckResultPositive = new PeakCheckResult();
      PeakCheckResultNegative = new PeakCheckResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckResult(SystemCheckResult other) : this() {
      // this() first creates fresh defaults, which are then replaced by deep clones, or by null
      // when the source field is null, so a null survives copying.
      DateTime = other.dateTime_ != null ? other.DateTime.Clone() : null;
      peakCheckResultNumberPositive_ = other.peakCheckResultNumberPositive_;
      peakCheckResultNumberNegative_ = other.peakCheckResultNumberNegative_;
      PeakCheckResultPositive = other.peakCheckResultPositive_ != null ? other.PeakCheckResultPositive.Clone() : null;
      PeakCheckResultNegative = other.peakCheckResultNegative_ != null ? other.PeakCheckResultNegative.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckResult Clone() {
      return new SystemCheckResult(this);
    }

    /// <summary>Field number for the "DateTime" field.</summary>
    public const int DateTimeFieldNumber = 10;
    /// <summary>
    /// Can be null after a caller assigns null; every serializing method tests the backing field
    /// for null before use.
    /// </summary>
    private global::Calvetix.SYLEDOR.DateTimeFW dateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW DateTime {
      get { return dateTime_; }
      set {
        dateTime_ = value;
      }
    }

    /// <summary>Field number for the "PeakCheckResultNumberPositive" field.</summary>
    public const int PeakCheckResultNumberPositiveFieldNumber = 20;
    private uint peakCheckResultNumberPositive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakCheckResultNumberPositive {
      get { return peakCheckResultNumberPositive_; }
      set {
        peakCheckResultNumberPositive_ = value;
      }
    }

    /// <summary>Field number for the "PeakCheckResultNumberNegative" field.</summary>
    public const int PeakCheckResultNumberNegativeFieldNumber = 30;
    private uint peakCheckResultNumberNegative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakCheckResultNumberNegative {
      get { return peakCheckResultNumberNegative_; }
      set {
        peakCheckResultNumberNegative_ = value;
      }
    }

    /// <summary>Field number for the "PeakCheckResultPositive" field.</summary>
    public const int PeakCheckResultPositiveFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.PeakCheckResult peakCheckResultPositive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakCheckResult PeakCheckResultPositive {
      get { return peakCheckResultPositive_; }
      set {
        peakCheckResultPositive_ = value;
      }
    }

    /// <summary>Field number for the "PeakCheckResultNegative" field.</summary>
    public const int PeakCheckResultNegativeFieldNumber = 60;
    private global::Calvetix.SYLEDOR.Device.PeakCheckResult peakCheckResultNegative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakCheckResult PeakCheckResultNegative {
      get { return peakCheckResultNegative_; }
      set {
        peakCheckResultNegative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal, one null as unequal, and otherwise calls the
      // nested message's own Equals.
      if (!object.Equals(DateTime, other.DateTime)) return false;
      if (PeakCheckResultNumberPositive != other.PeakCheckResultNumberPositive) return false;
      if (PeakCheckResultNumberNegative != other.PeakCheckResultNumberNegative) return false;
      if (!object.Equals(PeakCheckResultPositive, other.PeakCheckResultPositive)) return false;
      if (!object.Equals(PeakCheckResultNegative, other.PeakCheckResultNegative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Nested hashes depend on the nested messages' contents, so changing a nested message after
      // using this one as a dictionary key changes its hash.
      if (dateTime_ != null) hash ^= DateTime.GetHashCode();
      if (PeakCheckResultNumberPositive != 0) hash ^= PeakCheckResultNumberPositive.GetHashCode();
      if (PeakCheckResultNumberNegative != 0) hash ^= PeakCheckResultNumberNegative.GetHashCode();
      if (peakCheckResultPositive_ != null) hash ^= PeakCheckResultPositive.GetHashCode();
      if (peakCheckResultNegative_ != null) hash ^= PeakCheckResultNegative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (dateTime_ != null) {
        // Tag 82 is field 10 with wire type 2 (length-delimited); WriteMessage writes the nested
        // size as a varint and then its bytes.
        output.WriteRawTag(82);
        output.WriteMessage(DateTime);
      }
      if (PeakCheckResultNumberPositive != 0) {
        // The two counts reuse the varint tags 160 and 240 for fields 20 and 30.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(PeakCheckResultNumberPositive);
      }
      if (PeakCheckResultNumberNegative != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(PeakCheckResultNumberNegative);
      }
      if (peakCheckResultPositive_ != null) {
        // Field 50 with wire type 2 gives 402, written as the varint bytes 146 and 3.
        output.WriteRawTag(146, 3);
        output.WriteMessage(PeakCheckResultPositive);
      }
      if (peakCheckResultNegative_ != null) {
        // Field 60 with wire type 2 gives 482, written as the varint bytes 226 and 3.
        output.WriteRawTag(226, 3);
        output.WriteMessage(PeakCheckResultNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (dateTime_ != null) {
        // ComputeMessageSize counts the length prefix together with the nested body, so a nested
        // message of n bytes (n under 128) adds 1 + 1 + n here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DateTime);
      }
      if (PeakCheckResultNumberPositive != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakCheckResultNumberPositive);
      }
      if (PeakCheckResultNumberNegative != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakCheckResultNumberNegative);
      }
      if (peakCheckResultPositive_ != null) {
        // Two tag bytes for field 50, plus the length prefix and body of the nested message.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakCheckResultPositive);
      }
      if (peakCheckResultNegative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakCheckResultNegative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckResult other) {
      if (other == null) {
        return;
      }
      // The nested source is merged into a local instance rather than assigned, so this message
      // never shares a nested object with the source.
      if (other.dateTime_ != null) {
        if (dateTime_ == null) {
          dateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        DateTime.MergeFrom(other.DateTime);
      }
      // As with the scalar classes, zero counts in the source leave the current counts unchanged.
      if (other.PeakCheckResultNumberPositive != 0) {
        PeakCheckResultNumberPositive = other.PeakCheckResultNumberPositive;
      }
      if (other.PeakCheckResultNumberNegative != 0) {
        PeakCheckResultNumberNegative = other.PeakCheckResultNumberNegative;
      }
      if (other.peakCheckResultPositive_ != null) {
        if (peakCheckResultPositive_ == null) {
          peakCheckResultPositive_ = new global::Calvetix.SYLEDOR.Device.PeakCheckResult();
        }
        PeakCheckResultPositive.MergeFrom(other.PeakCheckResultPositive);
      }
      if (other.peakCheckResultNegative_ != null) {
        if (peakCheckResultNegative_ == null) {
          peakCheckResultNegative_ = new global::Calvetix.SYLEDOR.Device.PeakCheckResult();
        }
        PeakCheckResultNegative.MergeFrom(other.PeakCheckResultNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // ReadMessage merges into the existing instance, so a nested field that appears twice
            // in the input is combined rather than replaced.
            if (dateTime_ == null) {
              dateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(dateTime_);
            break;
          }
          case 160: {
            PeakCheckResultNumberPositive = input.ReadUInt32();
            break;
          }
          case 240: {
            PeakCheckResultNumberNegative = input.ReadUInt32();
            break;
          }
          // 402 is the decoded tag for field 50; the instance created by the constructor is
          // normally already present and is merged into.
          case 402: {
            if (peakCheckResultPositive_ == null) {
              peakCheckResultPositive_ = new global::Calvetix.SYLEDOR.Device.PeakCheckResult();
            }
            input.ReadMessage(peakCheckResultPositive_);
            break;
          }
          // 482 is the decoded tag for field 60, handled the same way as the positive result.
          case 482: {
            if (peakCheckResultNegative_ == null) {
              peakCheckResultNegative_ = new global::Calvetix.SYLEDOR.Device.PeakCheckResult();
            }
            input.ReadMessage(peakCheckResultNegative_);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Delegates to the shared parser, which throws InvalidProtocolBufferException when the bytes
    /// are malformed.
    /// </summary>
    public static SystemCheckResult ParseFrom(byte[] data) {
      return SystemCheckResult.Parser.ParseFrom(data);
    }

    public byte[] SerializeToByteArray() {
      // The MemoryStream is disposed when the block exits, after the result array has been copied
      // out of it.
      using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
      {
        pb::CodedOutputStream output = new pb::CodedOutputStream(stream);
        this.WriteTo(output);
        // CodedOutputStream buffers internally, so Flush must run before reading the stream or the
        // array could be short or empty.
        output.Flush();
        // Zero bytes are written only when all three nested fields have been set to null and both
        // counts are zero; in that case the method throws ArgumentNullException instead of
        // returning an empty array.
        if (stream.ToArray().Length == 0)
        {
          throw new System.ArgumentNullException();
        }
        return stream.ToArray();
      }
    }
  }

  #endregion

}

#endregion Designer generated code
