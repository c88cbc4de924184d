/*
 * Defines MethodStream, a protobuf message carrying three opaque byte fields, together with the
 * reflection class that builds its file descriptor. The static constructor of
 * QTFLMethodStreamReflection decodes the embedded descriptor bytes once and registers MethodStream
 * with its property names, and MethodStream.Descriptor reads entry 0 of that descriptor. An empty
 * byte string counts as unset, so it is never written, hashed or merged from another message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {
#region Descriptor
public static class QTFLMethodStreamReflection {
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Runs once, before Descriptor is first read. The empty dependency array means this descriptor
  /// imports no other file. The three names must match MethodStream's properties so that reflection
  /// can find them.
  /// </summary>
  static QTFLMethodStreamReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZRVEZMTWV0aG9kU3RyZWFtLnByb3RvEgRRVEZMIkQKDE1ldGhvZFN0cmVh",
          "bRIKCgJtcxgKIAEoDBIUCgxtc19pbnRlcmZhY2UYFCABKAwSEgoKbXNfcHJv",
          "Z3JhbRgeIAEoDGIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.MethodStream), global::QTFL.MethodStream.Parser, new[]{ "Ms", "MsInterface", "MsProgram" }, null, null, null)
          }));
  }

}
#endregion

#region Messages
public sealed class MethodStream : pb::IMessage<MethodStream>
{
  private static readonly pb::MessageParser<MethodStream> _parser = new pb::MessageParser<MethodStream>(() => new MethodStream());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MethodStream> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::QTFL.QTFLMethodStreamReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MethodStream() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MethodStream(MethodStream other) : this() {
    // ByteString is immutable, so the copy can share the same instances; a setter on either
    // message replaces the reference and does not alter the shared bytes.
    ms_ = other.ms_;
    msInterface_ = other.msInterface_;
    msProgram_ = other.msProgram_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MethodStream Clone() {
    return new MethodStream(this);
  }

  /// <summary>Field number for the "ms" field.</summary>
  public const int MsFieldNumber = 10;
  private pb::ByteString ms_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString Ms {
    get { return ms_; }
    set {
      // Null throws an ArgumentNullException. Assigning ByteString.Empty clears the field instead,
      // which also keeps it off the wire.
      ms_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ms_interface" field.</summary>
  public const int MsInterfaceFieldNumber = 20;
  private pb::ByteString msInterface_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString MsInterface {
    get { return msInterface_; }
    set {
      msInterface_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ms_program" field.</summary>
  public const int MsProgramFieldNumber = 30;
  private pb::ByteString msProgram_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString MsProgram {
    get { return msProgram_; }
    set {
      msProgram_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as MethodStream);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MethodStream other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // ByteString's != compares contents, so two messages whose fields hold equal bytes in separate
    // instances are equal.
    if (Ms != other.Ms) return false;
    if (MsInterface != other.MsInterface) return false;
    if (MsProgram != other.MsProgram) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Empty fields are skipped, so an all-empty message hashes to 1, in line with Equals on
    // default values.
    if (Ms.Length != 0) hash ^= Ms.GetHashCode();
    if (MsInterface.Length != 0) hash ^= MsInterface.GetHashCode();
    if (MsProgram.Length != 0) hash ^= MsProgram.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Ms.Length != 0) {
      // Tag 82 is field 10 shifted left by three with wire type 2 (length-delimited). Fields 20
      // and 30 give 162 and 242, and each of those needs a second tag byte of 1.
      output.WriteRawTag(82);
      output.WriteBytes(Ms);
    }
    if (MsInterface.Length != 0) {
      output.WriteRawTag(162, 1);
      output.WriteBytes(MsInterface);
    }
    if (MsProgram.Length != 0) {
      output.WriteRawTag(242, 1);
      output.WriteBytes(MsProgram);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Ms.Length != 0) {
      // ComputeBytesSize counts the length prefix plus the bytes. A 3-byte Ms adds 1 + 1 + 3 = 5,
      // and a 200-byte MsInterface adds 2 + 2 + 200 = 204, because a length above 127 needs a
      // two-byte prefix.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Ms);
    }
    if (MsInterface.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeBytesSize(MsInterface);
    }
    if (MsProgram.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeBytesSize(MsProgram);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MethodStream other) {
    if (other == null) {
      return;
    }
    // An empty byte string in other never clears a field here, whereas an empty value read from a
    // stream does replace the current one.
    if (other.Ms.Length != 0) {
      Ms = other.Ms;
    }
    if (other.MsInterface.Length != 0) {
      MsInterface = other.MsInterface;
    }
    if (other.MsProgram.Length != 0) {
      MsProgram = other.MsProgram;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Unlisted tags are skipped and discarded, and a field that occurs more than once keeps its
    // last value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          Ms = input.ReadBytes();
          break;
        }
        case 162: {
          MsInterface = input.ReadBytes();
          break;
        }
        case 242: {
          MsProgram = input.ReadBytes();
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
