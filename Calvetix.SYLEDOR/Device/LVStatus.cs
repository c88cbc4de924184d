/*
 * Holds a single ControlStatus value as a Protocol Buffers message and converts it to and from the
 * binary wire format. Parser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream), while WriteTo and CalculateSize must agree byte for byte on what is
 * emitted. The field is skipped when it holds enum value 0, so a default instance serializes to
 * zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>LVステータス</summary>
  public sealed class LVStatus : pb::IMessage<LVStatus> {
    /// <summary>
    /// Shared parser whose factory yields an empty LVStatus, which the parser then fills from the
    /// input stream.
    /// </summary>
    private static readonly pb::MessageParser<LVStatus> _parser = new pb::MessageParser<LVStatus>(() => new LVStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LVStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 is this message's position in the reflection file descriptor's message list and
      // must stay in step with that descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LVStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LVStatus(LVStatus other) : this() {
      status_ = other.status_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LVStatus Clone() {
      return new LVStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LVStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LVStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in the status only when it is non-zero, so a default message hashes
      // to 1 and equal messages always hash alike.
      if (Status != 0) hash ^= Status.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        // 80 is field 10 with wire type 0 (varint): 10 << 3 | 0 = 80, which fits in one tag byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        // One byte for the tag plus the varint length of the enum's integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LVStatus other) {
      if (other == null) {
        return;
      }
      // A zero status in the source counts as unset and never overwrites the current one.
      if (other.Status != 0) {
        Status = other.Status;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 80 is skipped and dropped, because the class keeps no store of
            // unknown fields.
            input.SkipLastField();
            break;
          case 80: {
            // The raw number is cast without a range check, so an enum number that ControlStatus
            // does not name is kept as an unnamed value.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
