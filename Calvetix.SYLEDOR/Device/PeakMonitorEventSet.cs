/*
 * Holds an event-setting request as a protobuf message with three fields: a version enum (field
 * 10), an event number (field 20) and a nested PeakMonitorEvent parameter (field 30). WriteTo and
 * CalculateSize skip the same fields, a zero scalar or a null nested message, so CalculateSize
 * gives exactly the byte count WriteTo emits. MergeFrom(CodedInputStream) reads tags back in any
 * order, and the static Parser builds an empty instance that parsing then fills. Equals,
 * GetHashCode and the copy constructor treat the nested message by value rather than by reference.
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
  /// イベント設定申請データ
  /// </summary>
  public sealed class PeakMonitorEventSet : pb::IMessage<PeakMonitorEventSet> {
    /// <summary>
    /// The shared parser's factory makes an empty instance, which parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PeakMonitorEventSet> _parser = new pb::MessageParser<PeakMonitorEventSet>(() => new PeakMonitorEventSet());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PeakMonitorEventSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message's entry in the descriptor of the proto file that declares it,
      // so it must follow the order in which messages are declared there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorParametersReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventSet(PeakMonitorEventSet other) : this() {
      version_ = other.version_;
      eventNo_ = other.eventNo_;
      // The nested message is cloned so that the copy and the source do not share it, and a null
      // parameter stays null.
      EventParameter = other.eventParameter_ != null ? other.EventParameter.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventSet Clone() {
      return new PeakMonitorEventSet(this);
    }

    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Zero is the enum default, and a zero version is treated as unset, so it is neither written
    /// nor hashed.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version version_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "eventNo" field.</summary>
    public const int EventNoFieldNumber = 20;
    private uint eventNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    /// <summary>Field number for the "eventParameter" field.</summary>
    public const int EventParameterFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.PeakMonitorEvent eventParameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakMonitorEvent EventParameter {
      get { return eventParameter_; }
      set {
        eventParameter_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PeakMonitorEventSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PeakMonitorEventSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (EventNo != other.EventNo) return false;
      // object.Equals handles a null on either side and otherwise compares the nested messages by
      // value.
      if (!object.Equals(EventParameter, other.EventParameter)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      if (eventParameter_ != null) hash ^= EventParameter.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        // Tag 80 is (10 << 3) | 0, meaning field 10 with the varint wire type, and it fits in one
        // byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (EventNo != 0) {
        // Field 20 with the varint type gives tag 160, which as a varint takes the two bytes 160,
        // 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(EventNo);
      }
      if (eventParameter_ != null) {
        // Field 30 with length-delimited type 2 gives tag 242, encoded as 242, 1, and WriteMessage
        // writes the nested message's length before its bytes.
        output.WriteRawTag(242, 1);
        output.WriteMessage(EventParameter);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        // The 1 here and the 2 below are the tag byte counts written in WriteTo, so each must
        // match its WriteRawTag call.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (EventNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventNo);
      }
      if (eventParameter_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EventParameter);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PeakMonitorEventSet other) {
      if (other == null) {
        return;
      }
      // Only non-zero scalars overwrite, so merging cannot reset a value to zero; for example,
      // merging EventNo 0 into EventNo 5 leaves 5.
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      if (other.eventParameter_ != null) {
        // An absent nested message is first created empty, so the source's fields are merged into
        // it and the source instance is never shared.
        if (eventParameter_ == null) {
          eventParameter_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorEvent();
        }
        EventParameter.MergeFrom(other.EventParameter);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so data carrying extra fields still parses.
            input.SkipLastField();
            break;
          case 80: {
            version_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            EventNo = input.ReadUInt32();
            break;
          }
          case 242: {
            // A repeated occurrence of field 30 merges into the existing nested message instead of
            // replacing it.
            if (eventParameter_ == null) {
              eventParameter_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorEvent();
            }
            input.ReadMessage(eventParameter_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
