/*
 * Carries one operation log entry as a protobuf message: a running time in milliseconds, three
 * numeric string IDs, three comment strings and a DateTimeFW timestamp. Zero and empty values
 * count as unset, so WriteTo skips them, CalculateSize ignores them and MergeFrom(other) does not
 * copy them. These three methods and GetHashCode test presence with the same conditions.
 * OnConstruction gives every new item a non-null Time, so WriteTo emits field 80 unless a caller
 * sets Time to null. SerializeToByteArray encodes through a MemoryStream and refuses to return an
 * empty array, and ParseFromByteArray rebuilds an item through Parser.
 */
namespace Calvetix.MIVILIA {

  /// <summary>
  ///  OperationLogの1件分の情報
  /// </summary>
  public sealed class OperationLogItem : Google.Protobuf.IMessage<OperationLogItem>, Google.Protobuf.IMessage, System.IEquatable<OperationLogItem>, Google.Protobuf.IDeepCloneable<OperationLogItem> {
    private static readonly Google.Protobuf.MessageParser<OperationLogItem> _parser = new Google.Protobuf.MessageParser<OperationLogItem>(() => new OperationLogItem());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<OperationLogItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MIVILIAControlLogReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OperationLogItem() {
      OnConstruction();
    }

    private void OnConstruction() {
      // Runs on every constructor path through this(), including Parser's factory, so Time is
      // non-null until someone sets it to null.
      Time = new global::Calvetix.MIVILIA.Device.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OperationLogItem(OperationLogItem other) : this() {
      rtMsec_ = other.rtMsec_;
      commentStrId_ = other.commentStrId_;
      param1StrId_ = other.param1StrId_;
      param2StrId_ = other.param2StrId_;
      comment1_ = other.comment1_;
      comment2_ = other.comment2_;
      comment3_ = other.comment3_;
      // Replaces the DateTimeFW made by this() with a clone of other's Time, or with null when
      // other has none, so the copy never shares Time with other.
      Time = other.time_ != null ? other.Time.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OperationLogItem Clone() {
      return new OperationLogItem(this);
    }

    /// <summary>
    /// The nested StringId enum defines only None = 0; the StrId properties below are plain uint,
    /// not this enum.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      ///  IRMessage(IDの動的変更は無し)
      /// </summary>
      public enum StringId {
        /// <summary>
        /// 'STRINGID_' 要定義
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("STRINGID_None")] None = 0,
      }
    }

    /// <summary>リアルタイム[ms]:ゲートウェイ起動時からの積算時間</summary>
    public const int RtMsecFieldNumber = 10;
    /// <summary>
    /// Written as an int64 varint, so a negative value takes ten bytes on the wire.
    /// </summary>
    private long rtMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RtMsec {
      get { return rtMsec_; }
      set {
        rtMsec_ = value;
      }
    }

    public const int CommentStrIdFieldNumber = 20;
    private uint commentStrId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CommentStrId {
      get { return commentStrId_; }
      set {
        commentStrId_ = value;
      }
    }

    public const int Param1StrIdFieldNumber = 30;
    private uint param1StrId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Param1StrId {
      get { return param1StrId_; }
      set {
        param1StrId_ = value;
      }
    }

    public const int Param2StrIdFieldNumber = 40;
    private uint param2StrId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Param2StrId {
      get { return param2StrId_; }
      set {
        param2StrId_ = value;
      }
    }

    public const int Comment1FieldNumber = 50;
    private string comment1_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Comment1 {
      get { return comment1_; }
      set {
        // CheckNotNull rejects null, so the comment strings are never null and the Length checks
        // in WriteTo, CalculateSize, GetHashCode and MergeFrom are always safe to make on them.
        comment1_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int Comment2FieldNumber = 60;
    private string comment2_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Comment2 {
      get { return comment2_; }
      set {
        comment2_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int Comment3FieldNumber = 70;
    private string comment3_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Comment3 {
      get { return comment3_; }
      set {
        comment3_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>日時</summary>
    public const int TimeFieldNumber = 80;
    private global::Calvetix.MIVILIA.Device.DateTimeFW time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DateTimeFW Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }
    public byte[] SerializeToByteArray()

    {

      using (var stream = new System.IO.MemoryStream())

      {

        // Flush has to run before ToArray, or bytes still buffered in CodedOutputStream would be
        // missing from the array.
        var output = new Google.Protobuf.CodedOutputStream(stream);

        WriteTo(output);

        output.Flush();

        var serialized = stream.ToArray();
        // Zero bytes needs every scalar at zero, every comment empty and Time null, because a
        // non-null Time, even an empty one, writes at least a tag and a length byte.
        if (serialized.Length <= 0 ) //2020/10/27 Add State.Codeのチェックで0の値を検出していた為、がうすに対して保存指示を実施していた為
        {
            throw new System.ArgumentNullException();
                }
        return stream.ToArray();

      }

    }



    public static OperationLogItem ParseFromByteArray(byte[] data)

    {

      // The parser builds the item through the public constructor, so input without field 80 still
      // yields a default, non-null Time.
      return Parser.ParseFrom(data);

    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OperationLogItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OperationLogItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value, and Time uses object.Equals, so two null Times are equal.
      if (RtMsec != other.RtMsec) return false;
      if (CommentStrId != other.CommentStrId) return false;
      if (Param1StrId != other.Param1StrId) return false;
      if (Param2StrId != other.Param2StrId) return false;
      if (Comment1 != other.Comment1) return false;
      if (Comment2 != other.Comment2) return false;
      if (Comment3 != other.Comment3) return false;
      if (!object.Equals(Time, other.Time)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields join the XOR, following the same presence rules as WriteTo.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (RtMsec != 0L) {
        // Field 10, wire type 0 (varint): (10 << 3) | 0 = 80, one byte.
        output.WriteRawTag(80);
        output.WriteInt64(RtMsec);
      }
      if (CommentStrId != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(CommentStrId);
      }
      if (Param1StrId != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Param1StrId);
      }
      if (Param2StrId != 0) {
        // Field 40: 40 << 3 = 320, written as the varint bytes (320 & 0x7F) | 0x80 = 192 and 320
        // >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Param2StrId);
      }
      if (Comment1.Length != 0) {
        // Strings use wire type 2: field 50 gives (50 << 3) | 2 = 402, bytes 146 and 3; Comment2
        // and Comment3 follow the same way with 482 and 562.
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
        // Field 80, wire type 2: 642, bytes 130 and 5.
        output.WriteRawTag(130, 5);
        output.WriteMessage(Time);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RtMsec != 0L) {
        // Only RtMsec has a one-byte tag; every later field needs two, as in WriteTo.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RtMsec);
      }
      if (CommentStrId != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(CommentStrId);
      }
      if (Param1StrId != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Param1StrId);
      }
      if (Param2StrId != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Param2StrId);
      }
      if (Comment1.Length != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Comment1);
      }
      if (Comment2.Length != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Comment2);
      }
      if (Comment3.Length != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Comment3);
      }
      if (time_ != null) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Time);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OperationLogItem other) {
      if (other == null) {
        return;
      }
      // A zero or empty value in other counts as unset and does not overwrite ours, so a merge
      // can't reset a field to its default.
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
        if (time_ == null) {
          time_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
        }
        // Time is merged into ours, not replaced by other's instance.
        Time.MergeFrom(other.Time);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Case values are the decoded tags, so field 40, written as bytes 192 and 2, arrives
          // here as 320. A repeated scalar or string field overwrites, and the last occurrence
          // wins.
          case 80: {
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
            // The Time created by the constructor is merged into rather than replaced, so parts of
            // Time that the input doesn't set keep their current values.
            if (time_ == null) {
              time_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
            }
            input.ReadMessage(time_);
            break;
          }
        }
      }
    }

  }

}
