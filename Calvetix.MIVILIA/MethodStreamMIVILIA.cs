/*
 * Holds one method stream as a protobuf message with three optional sub-messages: Method (field
 * 10), TimeProgram (field 20) and DiTempProgram (field 30). WriteTo writes a sub-message only when
 * its field is non-null, and CalculateSize counts it under the same test.
 * MergeFrom(CodedInputStream) reads those same tags back, and ParseFromByteArray goes through it
 * via Parser. Clone, the copy constructor and MergeFrom(other) copy or merge sub-messages instead
 * of sharing the caller's instances.
 */
namespace Calvetix.MIVILIA {

  #region Messages
  /// <summary>
  ///  メソッドストリーム
  /// </summary>
  public sealed class MethodStreamMIVILIA : Google.Protobuf.IMessage<MethodStreamMIVILIA>, Google.Protobuf.IMessage, System.IEquatable<MethodStreamMIVILIA>, Google.Protobuf.IDeepCloneable<MethodStreamMIVILIA> {
    private static readonly Google.Protobuf.MessageParser<MethodStreamMIVILIA> _parser = new Google.Protobuf.MessageParser<MethodStreamMIVILIA>(() => new MethodStreamMIVILIA());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<MethodStreamMIVILIA> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 0 selects the first message type in the MIVILIAAcquisitionMethodReflection
      // descriptor, so it has to match that descriptor's message order.
      get { return global::Calvetix.MIVILIA.MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MethodStreamMIVILIA() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MethodStreamMIVILIA(MethodStreamMIVILIA other) : this() {
      // Each present sub-message is cloned, so the copy shares no mutable state with other; a null
      // field stays null.
      Method = other.method_ != null ? other.Method.Clone() : null;
      TimeProgram = other.timeProgram_ != null ? other.TimeProgram.Clone() : null;
      DiTempProgram = other.diTempProgram_ != null ? other.DiTempProgram.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MethodStreamMIVILIA Clone() {
      return new MethodStreamMIVILIA(this);
    }

    /// <summary>
    ///  GTリブラリのモジュール情報（メソッドパラメータ）
    /// </summary>
    public const int MethodFieldNumber = 10;
    private global::Calvetix.MIVILIA.AcquisitionMethodMIVILIA method_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.AcquisitionMethodMIVILIA Method {
      get { return method_; }
      set {
        method_ = value;
      }
    }

    public const int TimeProgramFieldNumber = 20;
    private global::Calvetix.MIVILIA.AcquisitionTimeProgramMIVILIA timeProgram_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.AcquisitionTimeProgramMIVILIA TimeProgram {
      get { return timeProgram_; }
      set {
        timeProgram_ = value;
      }
    }

    public const int DiTempProgramFieldNumber = 30;
    private global::Calvetix.MIVILIA.AcquisitionDITempProgram diTempProgram_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.AcquisitionDITempProgram DiTempProgram {
      get { return diTempProgram_; }
      set {
        diTempProgram_ = value;
      }
    }
    public byte[] SerializeToByteArray()
    {
      // Delegates to MessageSerializer, and unlike SerializeToByteArray in the other message types
      // here, it makes no empty-result check.
      return MessageSerializer.Serialize(this);
    }

    public static MethodStreamMIVILIA ParseFromByteArray(byte[] bytes)
    {
      // Returns a new instance built by the parser's factory and filled from the bytes.
      return Parser.ParseFrom(bytes);
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MethodStreamMIVILIA);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MethodStreamMIVILIA other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal, so an absent field
      // matches only an absent field.
      if (!object.Equals(Method, other.Method)) return false;
      if (!object.Equals(TimeProgram, other.TimeProgram)) return false;
      if (!object.Equals(DiTempProgram, other.DiTempProgram)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-null sub-message; an absent field leaves the
      // hash as it is.
      int hash = 1;
      if (method_ != null) hash ^= Method.GetHashCode();
      if (timeProgram_ != null) hash ^= TimeProgram.GetHashCode();
      if (diTempProgram_ != null) hash ^= DiTempProgram.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (method_ != null) {
        // Tag for field 10 with wire type 2 (length-delimited): (10 << 3) | 2 = 82, which fits in
        // one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(Method);
      }
      if (timeProgram_ != null) {
        // Field 20 gives (20 << 3) | 2 = 162, which is above 127 and needs two varint bytes: (162
        // & 0x7F) | 0x80 = 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(TimeProgram);
      }
      if (diTempProgram_ != null) {
        // Field 30: (30 << 3) | 2 = 242, written as the varint bytes 242 and 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(DiTempProgram);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (method_ != null) {
        // One tag byte for field 10; fields 20 and 30 below cost two tag bytes each, matching the
        // WriteRawTag calls.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Method);
      }
      if (timeProgram_ != null) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(TimeProgram);
      }
      if (diTempProgram_ != null) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(DiTempProgram);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MethodStreamMIVILIA other) {
      if (other == null) {
        return;
      }
      // A sub-message present in other is merged into ours, and an empty one is created first if
      // ours is null. A null in other leaves ours untouched, so this merge never clears a field.
      if (other.method_ != null) {
        if (method_ == null) {
          method_ = new global::Calvetix.MIVILIA.AcquisitionMethodMIVILIA();
        }
        Method.MergeFrom(other.Method);
      }
      if (other.timeProgram_ != null) {
        if (timeProgram_ == null) {
          timeProgram_ = new global::Calvetix.MIVILIA.AcquisitionTimeProgramMIVILIA();
        }
        TimeProgram.MergeFrom(other.TimeProgram);
      }
      if (other.diTempProgram_ != null) {
        if (diTempProgram_ == null) {
          diTempProgram_ = new global::Calvetix.MIVILIA.AcquisitionDITempProgram();
        }
        DiTempProgram.MergeFrom(other.DiTempProgram);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; unlisted tags are skipped, so
      // unknown fields don't stop parsing.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // If the field appears more than once, later occurrences merge into the existing
            // instance instead of replacing it.
            if (method_ == null) {
              method_ = new global::Calvetix.MIVILIA.AcquisitionMethodMIVILIA();
            }
            input.ReadMessage(method_);
            break;
          }
          case 162: {
            if (timeProgram_ == null) {
              timeProgram_ = new global::Calvetix.MIVILIA.AcquisitionTimeProgramMIVILIA();
            }
            input.ReadMessage(timeProgram_);
            break;
          }
          case 242: {
            if (diTempProgram_ == null) {
              diTempProgram_ = new global::Calvetix.MIVILIA.AcquisitionDITempProgram();
            }
            input.ReadMessage(diTempProgram_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
