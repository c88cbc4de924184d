/*
 * Holds one measurement method as a Protocol Buffers message with three optional sub-messages: the
 * acquisition method (field 10), its time program (field 20) and its interface parameters (field
 * 30). Each field is either null or a sub-message instance. WriteTo emits only the non-null
 * fields, and CalculateSize counts the same bytes. The two MergeFrom overloads fill fields in
 * place, creating a sub-message where none exists. SerializeToByteArray writes through WriteTo,
 * and ParseFromByteArray reads back through the shared static parser.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Messages
  /// <summary>
  /// 測定メソッドデータのストリーム
  /// </summary>
  public sealed class MethodStream : pb::IMessage<MethodStream> {
    /// <summary>
    /// One parser is shared by every caller. Its factory lambda gives each parse a fresh, empty
    /// MethodStream, which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<MethodStream> _parser = new pb::MessageParser<MethodStream>(() => new MethodStream());

    public byte[] SerializeToByteArray()
    {
        using (var buffer = new System.IO.MemoryStream())
        {
            var output = new pb::CodedOutputStream(buffer);
            WriteTo(output);
            output.Flush();
            // When all three fields are null, WriteTo writes nothing. The empty buffer then makes
            // this method throw ArgumentNullException instead of returning a zero-length array.
            if (buffer.ToArray().Length == 0)
            {
                throw new System.ArgumentNullException();
            }
            return buffer.ToArray();
        }
    }

    /// <summary>
    /// Parsing builds a new instance through the shared parser and merges the bytes into it; bytes
    /// of unrecognised fields are skipped.
    /// </summary>
    public static MethodStream ParseFromByteArray(byte[] bytes)
    {
        return _parser.ParseFrom(bytes);
    }

      [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<MethodStream> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is the first message type listed by the reflection class for this schema.
      get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public MethodStream() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public MethodStream(MethodStream other) : this() {
      Method = other.method_ != null ? other.Method.Clone() : null;
      TimeProgram = other.timeProgram_ != null ? other.TimeProgram.Clone() : null;
      Interface = other.interface_ != null ? other.Interface.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public MethodStream Clone() {
      return new MethodStream(this);
    }

    /// <summary>Field number for the "method" field.</summary>
    public const int MethodFieldNumber = 10;
    private global::Calvetix.SYLEDOR.AcquisitionMethod method_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.AcquisitionMethod Method {
      get { return method_; }
      set {
        // The setter stores the given reference without copying, so the caller and this message
        // share the sub-message; null clears the field.
        method_ = value;
      }
    }

    /// <summary>Field number for the "time_program" field.</summary>
    public const int TimeProgramFieldNumber = 20;
    private global::Calvetix.SYLEDOR.AcquisitionTimeProgram timeProgram_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.AcquisitionTimeProgram TimeProgram {
      get { return timeProgram_; }
      set {
        timeProgram_ = value;
      }
    }

    /// <summary>Field number for the "interface" field.</summary>
    public const int InterfaceFieldNumber = 30;
    private global::Calvetix.SYLEDOR.AcquisitionInterfaceParam interface_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.AcquisitionInterfaceParam Interface {
      get { return interface_; }
      set {
        interface_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as MethodStream);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(MethodStream other) {
      // Null is never equal, and the same reference is equal without comparing any fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null sub-messages as equal and otherwise defers to the
      // sub-message's own Equals.
      if (!object.Equals(Method, other.Method)) return false;
      if (!object.Equals(TimeProgram, other.TimeProgram)) return false;
      if (!object.Equals(Interface, other.Interface)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each set sub-message. Unset fields add nothing, so
      // messages that are equal under Equals hash alike.
      int hash = 1;
      if (method_ != null) hash ^= Method.GetHashCode();
      if (timeProgram_ != null) hash ^= TimeProgram.GetHashCode();
      if (interface_ != null) hash ^= Interface.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (method_ != null) {
        // 82 is the one-byte tag for field 10 with wire type 2 (length-delimited): 10 × 8 + 2 =
        // 82.
        output.WriteRawTag(82);
        output.WriteMessage(Method);
      }
      if (timeProgram_ != null) {
        // Field 20 gives tag 20 × 8 + 2 = 162, which exceeds 127 and so takes two varint bytes.
        // The low seven bits (34) with the continuation bit set give 162, and the remaining bits
        // give 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(TimeProgram);
      }
      if (interface_ != null) {
        // Field 30 gives 30 × 8 + 2 = 242, which is encoded the same way as bytes 242 and 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(Interface);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      // Must stay in step with WriteTo: one tag byte for field 10 and two for fields 20 and 30,
      // each followed by the length-prefixed sub-message.
      int size = 0;
      if (method_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Method);
      }
      if (timeProgram_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TimeProgram);
      }
      if (interface_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Interface);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(MethodStream other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.method_ != null) {
        // A missing sub-message is first created empty so the merge can recurse into it; an
        // existing one is merged into, not replaced.
        if (method_ == null) {
          method_ = new global::Calvetix.SYLEDOR.AcquisitionMethod();
        }
        Method.MergeFrom(other.Method);
      }
      if (other.timeProgram_ != null) {
        if (timeProgram_ == null) {
          timeProgram_ = new global::Calvetix.SYLEDOR.AcquisitionTimeProgram();
        }
        TimeProgram.MergeFrom(other.TimeProgram);
      }
      if (other.interface_ != null) {
        if (interface_ == null) {
          interface_ = new global::Calvetix.SYLEDOR.AcquisitionInterfaceParam();
        }
        Interface.MergeFrom(other.Interface);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. The case values are full
      // decoded tags (82, 162, 242), not raw bytes.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags of any other field are skipped, so input that carries extra fields still
            // parses.
            input.SkipLastField();
            break;
          case 82: {
            // If the field occurs more than once, later occurrences merge into the instance
            // already read rather than replacing it.
            if (method_ == null) {
              method_ = new global::Calvetix.SYLEDOR.AcquisitionMethod();
            }
            input.ReadMessage(method_);
            break;
          }
          case 162: {
            if (timeProgram_ == null) {
              timeProgram_ = new global::Calvetix.SYLEDOR.AcquisitionTimeProgram();
            }
            input.ReadMessage(timeProgram_);
            break;
          }
          case 242: {
            if (interface_ == null) {
              interface_ = new global::Calvetix.SYLEDOR.AcquisitionInterfaceParam();
            }
            input.ReadMessage(interface_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
