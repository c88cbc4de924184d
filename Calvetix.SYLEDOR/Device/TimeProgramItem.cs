/*
 * Represents one timed step with a millisecond time value, a ManualCommand code and a nested
 * UnionType_32bit payload, and converts it to and from the protocol buffer wire format. The copy
 * constructor and Clone deep-copy the payload, and Equals and GetHashCode compare all three
 * fields. WriteTo and CalculateSize skip a zero time, a zero command and a null payload, and must
 * stay in step. The stream MergeFrom reads until end of input, drops unknown tags and merges
 * repeated payloads into one instance.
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
  /// A new item always starts with an empty Data payload, so it serializes a three-byte data field
  /// even when the time and command are zero.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TimeProgramItem : pb::IMessage<TimeProgramItem> {
    private static readonly pb::MessageParser<TimeProgramItem> _parser = new pb::MessageParser<TimeProgramItem>(() => new TimeProgramItem());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TimeProgramItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Uses entry 1 of the time-program reflection descriptor, which must match the message order
      // defined there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTimeProgramReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeProgramItem() {
      OnConstruction();
    }

    private void OnConstruction() {
      Data = new global::Calvetix.SYLEDOR.UnionType_32bit();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeProgramItem(TimeProgramItem other) : this() {
      timeMsec_ = other.timeMsec_;
      commandCode_ = other.commandCode_;
      Data = other.data_ != null ? other.Data.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeProgramItem Clone() {
      return new TimeProgramItem(this);
    }

    /// <summary>Field number for the "time_msec" field.</summary>
    public const int TimeMsecFieldNumber = 10;
    private uint timeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TimeMsec {
      // Zero is the unset value: it is not written, and a merge cannot copy it over a non-zero
      // time.
      get { return timeMsec_; }
      set {
        timeMsec_ = value;
      }
    }

    /// <summary>Field number for the "command_code" field.</summary>
    public const int CommandCodeFieldNumber = 20;
    private global::Calvetix.SYLEDOR.ManualCommand commandCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.ManualCommand CommandCode {
      get { return commandCode_; }
      set {
        commandCode_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 30;
    private global::Calvetix.SYLEDOR.UnionType_32bit data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.UnionType_32bit Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TimeProgramItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TimeProgramItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TimeMsec != other.TimeMsec) return false;
      if (CommandCode != other.CommandCode) return false;
      if (!object.Equals(Data, other.Data)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (TimeMsec != 0) hash ^= TimeMsec.GetHashCode();
      if (CommandCode != 0) hash ^= CommandCode.GetHashCode();
      // XOR folding starts at 1; a zero time, a zero command and a null payload leave the hash
      // untouched.
      if (data_ != null) hash ^= Data.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TimeMsec != 0) {
        // Tag 80 is (10 << 3) | 0; the bytes 160, 1 encode 160 = (20 << 3) | 0; the bytes 242, 1
        // encode 242 = (30 << 3) | 2 for the length-delimited payload.
        output.WriteRawTag(80);
        output.WriteUInt32(TimeMsec);
      }
      if (CommandCode != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) CommandCode);
      }
      if (data_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(Data);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TimeMsec != 0) {
        // Example: TimeMsec = 1000 takes two varint bytes, so 1 + 2 = 3; the command adds a
        // two-byte tag, and the payload adds a two-byte tag plus its length-prefixed size.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimeMsec);
      }
      if (CommandCode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommandCode);
      }
      if (data_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TimeProgramItem other) {
      if (other == null) {
        return;
      }
      if (other.TimeMsec != 0) {
        TimeMsec = other.TimeMsec;
      }
      if (other.CommandCode != 0) {
        CommandCode = other.CommandCode;
      }
      // A missing payload is created before merging, so fields already set in it survive where the
      // source's fields are unset.
      if (other.data_ != null) {
        if (data_ == null) {
          data_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
        }
        Data.MergeFrom(other.Data);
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
          case 80: {
            TimeMsec = input.ReadUInt32();
            break;
          }
          case 160: {
            // Any integer is cast into ManualCommand without checking, so unnamed command values
            // pass through unchanged.
            commandCode_ = (global::Calvetix.SYLEDOR.ManualCommand) input.ReadEnum();
            break;
          }
          case 242: {
            // A second payload occurrence in the stream merges into the existing instance instead
            // of replacing it.
            if (data_ == null) {
              data_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
            }
            input.ReadMessage(data_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
