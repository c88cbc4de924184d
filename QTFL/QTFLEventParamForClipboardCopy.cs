/*
 * Builds the reflection descriptor for two protobuf messages and implements the first, which pairs
 * an optional EventParam sub-message with a uint ChNo. The reflection class decodes a serialized
 * file descriptor that depends on QTFLParametersReflection.Descriptor. It registers
 * EventParamForClipboardCopy and EventParamForClipboardCopyArray with their property names.
 * EventParamForClipboardCopy serializes, merges, clones and compares its sub-message through that
 * sub-message's own methods, so presence of EventParam is tracked by null while ChNo, like any
 * scalar, is omitted when zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>Holder for reflection information generated from QTFLEventParamForClipboardCopy.proto</summary>
  public static class QTFLEventParamForClipboardCopyReflection {

    #region Descriptor
    /// <summary>File descriptor for QTFLEventParamForClipboardCopy.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built once by the static constructor, which the runtime runs before
      // the first access.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static QTFLEventParamForClipboardCopyReflection() {
      // The concatenated Base64 text holds the serialized descriptor bytes, which are read only by
      // the library.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiRRVEZMRXZlbnRQYXJhbUZvckNsaXBib2FyZENvcHkucHJvdG8SBFFURkwa",
            "FFFURkxQYXJhbWV0ZXJzLnByb3RvIlEKGkV2ZW50UGFyYW1Gb3JDbGlwYm9h",
            "cmRDb3B5EiUKC2V2ZW50X1BhcmFtGAogASgLMhAuUVRGTC5FdmVudFBhcmFt",
            "EgwKBGNoTm8YFCABKA0iWAofRXZlbnRQYXJhbUZvckNsaXBib2FyZENvcHlB",
            "cnJheRI1CgtldmVudF9BcnJheRgKIAMoCzIgLlFURkwuRXZlbnRQYXJhbUZv",
            "ckNsaXBib2FyZENvcHliBnByb3RvMw=="));
      // The dependency array supplies the imported descriptor that EventParam resolves against.
      // The name arrays bind fields to properties in field order: EventParam and ChNo for the
      // first message, and EventArray for the second.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::QTFL.QTFLParametersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.EventParamForClipboardCopy), global::QTFL.EventParamForClipboardCopy.Parser, new[]{ "EventParam", "ChNo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.EventParamForClipboardCopyArray), global::QTFL.EventParamForClipboardCopyArray.Parser, new[]{ "EventArray" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class EventParamForClipboardCopy : pb::IMessage<EventParamForClipboardCopy> {
    private static readonly pb::MessageParser<EventParamForClipboardCopy> _parser = new pb::MessageParser<EventParamForClipboardCopy>(() => new EventParamForClipboardCopy());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EventParamForClipboardCopy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message declared in the descriptor; the array type
      // sits at index 1.
      get { return global::QTFL.QTFLEventParamForClipboardCopyReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParamForClipboardCopy() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParamForClipboardCopy(EventParamForClipboardCopy other) : this() {
      // The sub-message is copied through its own Clone, so the copy does not share it with the
      // source. A null sub-message stays null.
      EventParam = other.eventParam_ != null ? other.EventParam.Clone() : null;
      chNo_ = other.chNo_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParamForClipboardCopy Clone() {
      return new EventParamForClipboardCopy(this);
    }

    /// <summary>Field number for the "event_Param" field.</summary>
    public const int EventParamFieldNumber = 10;
    /// <summary>
    /// A reference field: null means absent. WriteTo, CalculateSize, GetHashCode and both MergeFrom
    /// overloads test it for null instead of comparing with zero.
    /// </summary>
    private global::QTFL.EventParam eventParam_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.EventParam EventParam {
      get { return eventParam_; }
      set {
        eventParam_ = value;
      }
    }

    /// <summary>Field number for the "chNo" field.</summary>
    public const int ChNoFieldNumber = 20;
    private uint chNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChNo {
      get { return chNo_; }
      set {
        chNo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EventParamForClipboardCopy);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EventParamForClipboardCopy other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles a null on either side; when both are set, it defers to EventParam's
      // own Equals.
      if (!object.Equals(EventParam, other.EventParam)) return false;
      if (ChNo != other.ChNo) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (eventParam_ != null) hash ^= EventParam.GetHashCode();
      if (ChNo != 0) hash ^= ChNo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (eventParam_ != null) {
        // Tag 82 = (10 << 3) | 2, the length-delimited wire type. WriteMessage writes the
        // sub-message's length before its bytes.
        output.WriteRawTag(82);
        output.WriteMessage(EventParam);
      }
      if (ChNo != 0) {
        // ChNo is field 20, encoded as tag bytes 160, 1 followed by a varint.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ChNo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (eventParam_ != null) {
        // ComputeMessageSize counts both the length prefix and the sub-message body, and the 1
        // adds the tag byte 82.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EventParam);
      }
      if (ChNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ChNo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EventParamForClipboardCopy other) {
      if (other == null) {
        return;
      }
      // The sub-message is merged field by field rather than replaced, so values already set here
      // survive unless the source's sub-message overrides them. An empty instance is created first
      // when none exists.
      if (other.eventParam_ != null) {
        if (eventParam_ == null) {
          eventParam_ = new global::QTFL.EventParam();
        }
        EventParam.MergeFrom(other.EventParam);
      }
      if (other.ChNo != 0) {
        ChNo = other.ChNo;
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
            if (eventParam_ == null) {
              eventParam_ = new global::QTFL.EventParam();
            }
            // ReadMessage fills the existing instance, so two occurrences of field 10 in the input
            // combine into one sub-message instead of the last one replacing the first.
            input.ReadMessage(eventParam_);
            break;
          }
          case 160: {
            ChNo = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }
  #endregion

}

#endregion Designer generated code
