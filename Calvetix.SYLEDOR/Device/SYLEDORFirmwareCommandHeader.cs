/*
 * Declares two protobuf messages, each with three scalar fields: a device id, a code and a data
 * size. SendCommandHeader carries a CommandCode and ReceiveCommandHeader an AnswerCode. The static
 * reflection class builds the file descriptor once from embedded serialized bytes, and each
 * message's Descriptor property picks its entry from that descriptor by index. Both messages
 * follow the same path: properties set the fields, CalculateSize and WriteTo encode only
 * non-default values with fixed tags, and the static Parser creates an empty instance that
 * MergeFrom(CodedInputStream) fills tag by tag. Both classes use the same field numbers and wire
 * tags, so bytes written by one parse into the other, with the code enum cast across types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareCommandHeader.proto</summary>
  public static class SYLEDORFirmwareCommandHeaderReflection {

    #region Descriptor
    /// <summary>
    /// The static constructor has always run before this getter returns, because the runtime runs
    /// it on first access to any member of the class.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the embedded base64 into descriptor bytes and builds the FileDescriptor with the
    /// common-definitions file descriptor as its dependency; reading that dependency's Descriptor
    /// property forces its initialization first.
    /// </summary>
    static SYLEDORFirmwareCommandHeaderReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9TUUNMRmlybXdhcmVDb21tYW5kSGVhZGVyLnByb3RvEhRTaGltYWR6dS5T",
            "UUNMLkRldmljZRobU1FDTENvbW1vbkRlZmluaXRpb25zLnByb3RvImsKEVNl",
            "bmRDb21tYW5kSGVhZGVyEhEKCWRldmljZV9pZBgKIAEoDRIwCgxjb21tYW5k",
            "X2NvZGUYFCABKA4yGi5TaGltYWR6dS5TUUNMLkNvbW1hbmRDb2RlEhEKCWRh",
            "dGFfc2l6ZRgeIAEoDSJsChRSZWNlaXZlQ29tbWFuZEhlYWRlchIRCglkZXZp",
            "Y2VfaWQYCiABKA0SLgoLYW5zd2VyX2NvZGUYFCABKA4yGS5TaGltYWR6dS5T",
            "UUNMLkFuc3dlckNvZGUSEQoJZGF0YV9zaXplGB4gASgNYgZwcm90bzM="));
      // The order of the GeneratedClrTypeInfo entries sets the MessageTypes indices:
      // SendCommandHeader is 0 and ReceiveCommandHeader is 1, which is what their Descriptor
      // properties read. Each name array lists C# property names in field order and must match the
      // properties declared below.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.SendCommandHeader), global::Calvetix.SYLEDOR.Device.SendCommandHeader.Parser, new[]{ "DeviceId", "CommandCode", "DataSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.ReceiveCommandHeader), global::Calvetix.SYLEDOR.Device.ReceiveCommandHeader.Parser, new[]{ "DeviceId", "AnswerCode", "DataSize" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Message for the outgoing header; every field is a value type, so Clone and the copy
  /// constructor produce fully independent copies.
  /// </summary>
  public sealed class SendCommandHeader : pb::IMessage<SendCommandHeader> {
    /// <summary>Field number for the "device_id" field.</summary>
    public const int DeviceIdFieldNumber = 10;
    /// <summary>
    /// Plain uint with no sentinel: 0 is the proto3 default and is treated as absent when writing.
    /// </summary>
    private uint deviceId_;

    /// <summary>Field number for the "command_code" field.</summary>
    public const int CommandCodeFieldNumber = 20;
    /// <summary>
    /// Starts at enum value 0, the default that WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom(other) treat as not set.
    /// </summary>
    private global::Calvetix.SYLEDOR.CommandCode commandCode_ = 0;

    /// <summary>Field number for the "data_size" field.</summary>
    public const int DataSizeFieldNumber = 30;
    /// <summary>
    /// Holds whatever size the caller sets; nothing in this class checks it against any payload.
    /// </summary>
    private uint dataSize_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendCommandHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendCommandHeader(SendCommandHeader other) : this() {
      // Copies the backing fields directly rather than going through the setters.
      deviceId_ = other.deviceId_;
      commandCode_ = other.commandCode_;
      dataSize_ = other.dataSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SendCommandHeader Clone() {
      return new SendCommandHeader(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CommandCode CommandCode {
      get { return commandCode_; }
      set {
        commandCode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not a SendCommandHeader becomes null and compares unequal, even a
      // ReceiveCommandHeader with identical values.
      return Equals(other as SendCommandHeader);
    }

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SendCommandHeader> Parser { get { return _parser; } }
    /// <summary>
    /// Single shared parser; its factory supplies the empty instance that each parse merges into.
    /// </summary>
    private static readonly pb::MessageParser<SendCommandHeader> _parser = new pb::MessageParser<SendCommandHeader>(() => new SendCommandHeader());

    /// <summary>Gets the descriptor for this message.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first entry registered in the static constructor above.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareCommandHeaderReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SendCommandHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field after the null and same-reference shortcuts.
      if (DeviceId != other.DeviceId) return false;
      if (CommandCode != other.CommandCode) return false;
      if (DataSize != other.DataSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field's hash, so equal messages hash alike.
      // Example: DeviceId 5 alone gives 1 ^ 5 = 4, because a uint hashes to its own value.
      int hash = 1;
      if (DeviceId != 0) hash ^= DeviceId.GetHashCode();
      if (CommandCode != 0) hash ^= CommandCode.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags are (field << 3) | 0 as varints: 80 for field 10 in one byte, 160 for field 20
      // written as 160, 1, and 240 for field 30 written as 240, 1. Example: DeviceId 5 with the
      // other fields at their defaults writes the two bytes 80, 5.
      if (DeviceId != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(DeviceId);
      }
      if (CommandCode != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) CommandCode);
      }
      if (DataSize != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo: one tag byte for DeviceId and two for the others, plus each value's
      // varint length. With DeviceId 5 and DataSize 300 the size is (1 + 1) + (2 + 2) = 6.
      int size = 0;
      if (DeviceId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DeviceId);
      }
      if (CommandCode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommandCode);
      }
      if (DataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SendCommandHeader other) {
      // A null other is ignored, and a default field in other never clears a value here.
      if (other == null) {
        return;
      }
      if (other.DeviceId != 0) {
        DeviceId = other.DeviceId;
      }
      if (other.CommandCode != 0) {
        CommandCode = other.CommandCode;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input; unknown tags are skipped and dropped, and a
      // repeated tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            DeviceId = input.ReadUInt32();
            break;
          }
          case 160: {
            // The cast accepts any integer, even one with no named CommandCode member.
            commandCode_ = (global::Calvetix.SYLEDOR.CommandCode) input.ReadEnum();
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
  /// Message for the reply header; it has the same layout and field numbers as SendCommandHeader,
  /// with an AnswerCode as the second field.
  /// </summary>
  public sealed class ReceiveCommandHeader : pb::IMessage<ReceiveCommandHeader> {
    /// <summary>Field number for the "device_id" field.</summary>
    public const int DeviceIdFieldNumber = 10;
    private uint deviceId_;

    /// <summary>Field number for the "answer_code" field.</summary>
    public const int AnswerCodeFieldNumber = 20;
    /// <summary>
    /// Enum value 0 is the default and is left out of the encoding, the hash and the merge.
    /// </summary>
    private global::Calvetix.SYLEDOR.AnswerCode answerCode_ = 0;

    /// <summary>Field number for the "data_size" field.</summary>
    public const int DataSizeFieldNumber = 30;
    private uint dataSize_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReceiveCommandHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReceiveCommandHeader(ReceiveCommandHeader other) : this() {
      // Copies field by field; with only value-type fields the result is independent of other.
      deviceId_ = other.deviceId_;
      answerCode_ = other.answerCode_;
      dataSize_ = other.dataSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReceiveCommandHeader Clone() {
      return new ReceiveCommandHeader(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.AnswerCode AnswerCode {
      get { return answerCode_; }
      set {
        answerCode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not a ReceiveCommandHeader, including a SendCommandHeader, compares
      // unequal.
      return Equals(other as ReceiveCommandHeader);
    }

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReceiveCommandHeader> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReceiveCommandHeader> _parser = new pb::MessageParser<ReceiveCommandHeader>(() => new ReceiveCommandHeader());

    /// <summary>Gets the descriptor for this message.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is the second registration in the static constructor; reordering those entries
      // without updating this index returns the wrong descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareCommandHeaderReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReceiveCommandHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All three fields must match by value for the headers to be equal.
      if (DeviceId != other.DeviceId) return false;
      if (AnswerCode != other.AnswerCode) return false;
      if (DataSize != other.DataSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Uses the same scheme as SendCommandHeader: start at 1 and XOR in non-default field hashes,
      // so an all-default reply hashes to 1.
      int hash = 1;
      if (DeviceId != 0) hash ^= DeviceId.GetHashCode();
      if (AnswerCode != 0) hash ^= AnswerCode.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes the same tag bytes as the send header (80; 160, 1; 240, 1), so the bytes alone do
      // not show which of the two messages was written.
      if (DeviceId != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(DeviceId);
      }
      if (AnswerCode != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) AnswerCode);
      }
      if (DataSize != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // With AnswerCode at its zero value and DataSize 0, only DeviceId counts; DeviceId 200 needs
      // two varint bytes, giving 1 + 2 = 3.
      int size = 0;
      if (DeviceId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DeviceId);
      }
      if (AnswerCode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AnswerCode);
      }
      if (DataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReceiveCommandHeader other) {
      // Non-default fields of other overwrite this instance's values; a null other and default
      // fields leave this instance unchanged.
      if (other == null) {
        return;
      }
      if (other.DeviceId != 0) {
        DeviceId = other.DeviceId;
      }
      if (other.AnswerCode != 0) {
        AnswerCode = other.AnswerCode;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags 80, 160 and 240 are the full encoded values for fields 10, 20 and 30; any other tag
      // is skipped through SkipLastField and not retained.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            DeviceId = input.ReadUInt32();
            break;
          }
          case 160: {
            // Assigns the backing field directly, and the cast keeps enum values that have no
            // name.
            answerCode_ = (global::Calvetix.SYLEDOR.AnswerCode) input.ReadEnum();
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

  #endregion

}

#endregion Designer generated code
