/*
 * Holds one operation-log entry as a Protocol Buffers message with these fields: a signed 64-bit
 * RtMsec, three uint string ids, three comment strings and a nested DateTimeFW time. Zero and
 * empty values are proto3 defaults, so WriteTo does not write them, CalculateSize does not count
 * them and MergeFrom(OperationLogItem) does not copy them. Construction creates an empty Time, so
 * a new item already carries a time sub-message. SerializeToByteArray and ParseFrom wrap writing
 * and parsing through the shared static parser.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Messages

  public sealed class OperationLogItem : pb::IMessage<OperationLogItem> {
    /// <summary>
    /// Each parse starts from the parameterless constructor, so a parsed item has a Time even when
    /// the bytes hold none.
    /// </summary>
    private static readonly pb::MessageParser<OperationLogItem> _parser = new pb::MessageParser<OperationLogItem>(() => new OperationLogItem());

    public byte[] SerializeToByteArray()
    {
        using (var buffer = new System.IO.MemoryStream())
        {
            var output = new pb::CodedOutputStream(buffer);
            WriteTo(output);
            output.Flush();
            // A fresh item has a non-null Time, so WriteTo writes at least its two tag bytes and a
            // zero length. The buffer, and hence this exception, is empty only when Time is null
            // and every other field is at its default.
            if (buffer.ToArray().Length == 0)
            {
                throw new System.ArgumentNullException();
            }
            return buffer.ToArray();
        }
    }
      
    public static OperationLogItem ParseFrom(byte[] data)
    {
        return _parser.ParseFrom(data);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<OperationLogItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORControlLogReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public OperationLogItem() {
      OnConstruction();
    }

    private void OnConstruction() {
      // This also runs at the start of the copy constructor, whose body then replaces this Time
      // with a clone or null.
      Time = new global::Calvetix.SYLEDOR.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public OperationLogItem(OperationLogItem other) : this() {
      // Direct copies are enough for the value types and the immutable strings; only Time is
      // cloned, so the copy owns its own sub-message.
      rtMsec_ = other.rtMsec_;
      commentStrId_ = other.commentStrId_;
      param1StrId_ = other.param1StrId_;
      param2StrId_ = other.param2StrId_;
      comment1_ = other.comment1_;
      comment2_ = other.comment2_;
      comment3_ = other.comment3_;
      Time = other.time_ != null ? other.Time.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public OperationLogItem Clone() {
      return new OperationLogItem(this);
    }

    /// <summary>Field number for the "rt_msec" field.</summary>
    public const int RtMsecFieldNumber = 10;
    private long rtMsec_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long RtMsec {
      get { return rtMsec_; }
      set {
        rtMsec_ = value;
      }
    }

    /// <summary>Field number for the "comment_str_id" field.</summary>
    public const int CommentStrIdFieldNumber = 20;
    private uint commentStrId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint CommentStrId {
      get { return commentStrId_; }
      set {
        commentStrId_ = value;
      }
    }

    /// <summary>Field number for the "param1_str_id" field.</summary>
    public const int Param1StrIdFieldNumber = 30;
    private uint param1StrId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint Param1StrId {
      get { return param1StrId_; }
      set {
        param1StrId_ = value;
      }
    }

    /// <summary>Field number for the "param2_str_id" field.</summary>
    public const int Param2StrIdFieldNumber = 40;
    private uint param2StrId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint Param2StrId {
      get { return param2StrId_; }
      set {
        param2StrId_ = value;
      }
    }

    /// <summary>Field number for the "comment1" field.</summary>
    public const int Comment1FieldNumber = 50;
    private string comment1_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Comment1 {
      get { return comment1_; }
      set {
        // Strings may be empty but not null. CheckNotNull throws ArgumentNullException on null,
        // which keeps the Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom
        // valid.
        comment1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "comment2" field.</summary>
    public const int Comment2FieldNumber = 60;
    private string comment2_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Comment2 {
      get { return comment2_; }
      set {
        comment2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "comment3" field.</summary>
    public const int Comment3FieldNumber = 70;
    private string comment3_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Comment3 {
      get { return comment3_; }
      set {
        comment3_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 80;
    private global::Calvetix.SYLEDOR.DateTimeFW time_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.DateTimeFW Time {
      get { return time_; }
      set {
        // Unlike the string setters, this one accepts null, and a null Time is left out of the
        // output.
        time_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as OperationLogItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(OperationLogItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RtMsec != other.RtMsec) return false;
      if (CommentStrId != other.CommentStrId) return false;
      if (Param1StrId != other.Param1StrId) return false;
      if (Param2StrId != other.Param2StrId) return false;
      // String != compares contents, not references.
      if (Comment1 != other.Comment1) return false;
      if (Comment2 != other.Comment2) return false;
      if (Comment3 != other.Comment3) return false;
      // object.Equals treats two null Times as equal and otherwise defers to DateTimeFW's Equals.
      if (!object.Equals(Time, other.Time)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are XORed in, the same fields that WriteTo emits.
      if (RtMsec != 0L) hash ^= RtMsec.GetHashCode();
      if (CommentStrId != 0) hash ^= CommentStrId.GetHashCode();
      if (Param1StrId != 0) hash ^= Param1StrId.GetHashCode();
      if (Param2StrId != 0) hash ^= Param2StrId.GetHashCode();
      if (Comment1.Length != 0) hash ^= Comment1.GetHashCode();
      if (Comment2.Length != 0) hash ^= Comment2.GetHashCode();
      if (Comment3.Length != 0) hash ^= Comment3.GetHashCode();
      if (time_ != null) hash ^= Time.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RtMsec != 0L) {
        // The byte written is TimeFieldNumber's value, 80. This equals the tag of field 10 with
        // varint wire type (10 × 8 + 0 = 80), and MergeFrom reads it back under case 80.
        output.WriteRawTag((byte)(TimeFieldNumber));
        output.WriteInt64(RtMsec);
      }
      if (CommentStrId != 0) {
        // Field 20 as a varint gives tag 20 × 8 = 160, which exceeds 127 and takes two bytes: 160
        // (low seven bits 32 plus the continuation bit) and 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(CommentStrId);
      }
      if (Param1StrId != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Param1StrId);
      }
      if (Param2StrId != 0) {
        // Field 40 gives 40 × 8 = 320, encoded as 192 (low seven bits 64 plus the continuation
        // bit) and 2 (320 / 128).
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Param2StrId);
      }
      if (Comment1.Length != 0) {
        // Strings use wire type 2, so field 50 gives 50 × 8 + 2 = 402, encoded as bytes 146 and 3;
        // fields 60 and 70 give 482 and 562 the same way.
        output.WriteRawTag(146, 3);
        output.WriteString(Comment1);
      }
      if (Comment2.Length != 0) {
        output.WriteRawTag(226, 3);
        output.WriteString(Comment2);
      }
      if (Comment3.Length != 0) {
        output.WriteRawTag(178, 4);
        output.WriteString(Comment3);
      }
      if (time_ != null) {
        // Field 80 with wire type 2 gives 642, bytes 130 and 5. A Time that is present but empty
        // still writes these bytes plus a zero length.
        output.WriteRawTag(130, 5);
        output.WriteMessage(Time);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      // Must match WriteTo: field 10's tag fits in one byte, while every later field's tag needs
      // two.
      if (RtMsec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RtMsec);
      }
      if (CommentStrId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CommentStrId);
      }
      if (Param1StrId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Param1StrId);
      }
      if (Param2StrId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Param2StrId);
      }
      if (Comment1.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Comment1);
      }
      if (Comment2.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Comment2);
      }
      if (Comment3.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Comment3);
      }
      if (time_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(OperationLogItem other) {
      if (other == null) {
        return;
      }
      // A zero or empty value in other never clears this item's field, because it cannot be told
      // apart from an unset one.
      if (other.RtMsec != 0L) {
        RtMsec = other.RtMsec;
      }
      if (other.CommentStrId != 0) {
        CommentStrId = other.CommentStrId;
      }
      if (other.Param1StrId != 0) {
        Param1StrId = other.Param1StrId;
      }
      if (other.Param2StrId != 0) {
        Param2StrId = other.Param2StrId;
      }
      if (other.Comment1.Length != 0) {
        Comment1 = other.Comment1;
      }
      if (other.Comment2.Length != 0) {
        Comment2 = other.Comment2;
      }
      if (other.Comment3.Length != 0) {
        Comment3 = other.Comment3;
      }
      if (other.time_ != null) {
        // An existing Time is merged into field by field rather than replaced.
        if (time_ == null) {
          time_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        Time.MergeFrom(other.Time);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input. Cases hold decoded tags, so 402
      // for comment1 arrives as bytes 146 and 3.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped rather than kept, so they are absent if the item is
            // written again.
            input.SkipLastField();
            break;
          case 80: {
            // When a scalar or string field occurs more than once, the last value read wins.
            RtMsec = input.ReadInt64();
            break;
          }
          case 160: {
            CommentStrId = input.ReadUInt32();
            break;
          }
          case 240: {
            Param1StrId = input.ReadUInt32();
            break;
          }
          case 320: {
            Param2StrId = input.ReadUInt32();
            break;
          }
          case 402: {
            Comment1 = input.ReadString();
            break;
          }
          case 482: {
            Comment2 = input.ReadString();
            break;
          }
          case 562: {
            Comment3 = input.ReadString();
            break;
          }
          case 642: {
            // A parsed item normally already holds the Time made by the constructor, so the bytes
            // merge into that instance.
            if (time_ == null) {
              time_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(time_);
            break;
          }
        }
      }
    }
      
      /// <summary>Container for nested types declared in the OperationLogItem message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static class Types {
        public enum StringId {
          [pbr::OriginalName("STRINGID_None")] None = 0,
        }

      }

  }

  #endregion

}

#endregion Designer generated code
