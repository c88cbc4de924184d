/*
 * Defines FileRepositoryInfo, a protobuf message with three unsigned integer fields, and the
 * holder that builds its file descriptor. The message finds its descriptor as the holder's first
 * message type. It parses through Parser, which creates an empty instance and fills it with
 * MergeFrom. CalculateSize must match what WriteTo emits byte for byte, because the library sizes
 * buffers and length prefixes from it. Zero values follow proto3 rules: they are never written,
 * and a zero in a merged source never overwrites a set value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIAFilerepositoryParameter.proto</summary>
  public static class MIVILIAFilerepositoryParameterReflection {

    #region Descriptor
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static MIVILIAFilerepositoryParameterReflection() {
      // Binds FileRepositoryInfo's parser and its three property names, in field order, to the
      // single message in the bytes. The null first argument and the trailing nulls mean there are
      // no enums, oneofs or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              "CiFHTU5URmlsZXJlcG9zaXRvcnlQYXJhbWV0ZXIucHJvdG8SDVNoaW1hZHp1" +
              "LkdNTlQiTQoSRmlsZVJlcG9zaXRvcnlJbmZvEg8KB3ZlcnNpb24YBSABKA0S" +
              "EQoJY2hlY2tfc3VtGAogASgEEhMKC3N0cmVhbV9zaXplGBQgASgEYgZwcm90" +
              "bzM="),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.FileRepositoryInfo), global::Calvetix.MIVILIA.FileRepositoryInfo.Parser, new[]{ "Version", "CheckSum", "StreamSize" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  public sealed class FileRepositoryInfo : pb::IMessage<FileRepositoryInfo> {
    private static readonly pb::MessageParser<FileRepositoryInfo> _parser = new pb::MessageParser<FileRepositoryInfo>(() => new FileRepositoryInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FileRepositoryInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 works because FileRepositoryInfo is the only message registered for this file.
      get { return global::Calvetix.MIVILIA.MIVILIAFilerepositoryParameterReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FileRepositoryInfo() {
    }

    /// <summary>
    /// All three fields are value types, so copying them makes the clone fully independent of the
    /// source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FileRepositoryInfo(FileRepositoryInfo other) : this() {
      version_ = other.version_;
      checkSum_ = other.checkSum_;
      streamSize_ = other.streamSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FileRepositoryInfo Clone() {
      return new FileRepositoryInfo(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 5;
    private uint version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "check_sum" field.</summary>
    public const int CheckSumFieldNumber = 10;
    private ulong checkSum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong CheckSum {
      get { return checkSum_; }
      set {
        checkSum_ = value;
      }
    }

    /// <summary>Field number for the "stream_size" field.</summary>
    public const int StreamSizeFieldNumber = 20;
    private ulong streamSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong StreamSize {
      get { return streamSize_; }
      set {
        streamSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FileRepositoryInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FileRepositoryInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (CheckSum != other.CheckSum) return false;
      if (StreamSize != other.StreamSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting at 1 and folding in only non-zero fields keeps the hash in step with Equals:
      // messages that compare equal always hash alike, and an all-zero message hashes to 1.
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (CheckSum != 0UL) hash ^= CheckSum.GetHashCode();
      if (StreamSize != 0UL) hash ^= StreamSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits, combined with wire type 0 (varint).
      // Field 5 gives 40 and field 10 gives 80. Fields left at zero are skipped entirely.
      if (Version != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Version);
      }
      if (CheckSum != 0UL) {
        output.WriteRawTag(80);
        output.WriteUInt64(CheckSum);
      }
      if (StreamSize != 0UL) {
        // Field 20 gives tag 160, which needs two varint bytes. The first is the low seven bits
        // with the continuation bit set (0x20 | 0x80 = 160), and the second is 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt64(StreamSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo: one tag byte each for fields 5 and 10, two for field 20, plus each
      // value's varint length. For example, Version 300 with the other fields zero gives 1 + 2 = 3
      // bytes.
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
      }
      if (CheckSum != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(CheckSum);
      }
      if (StreamSize != 0UL) {
        size += 2 + pb::CodedOutputStream.ComputeUInt64Size(StreamSize);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FileRepositoryInfo other) {
      if (other == null) {
        return;
      }
      // Only non-zero source values are copied, so merging cannot reset a field to zero. For
      // example, Version 7 merged with a source whose Version is 0 stays 7.
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.CheckSum != 0UL) {
        CheckSum = other.CheckSum;
      }
      if (other.StreamSize != 0UL) {
        StreamSize = other.StreamSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A field that appears more than
      // once keeps its last value, because each case overwrites it.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are read past and dropped, including a known field number sent
            // with a different wire type. This class keeps no store for unknown fields, so they
            // are lost when the message is written out again.
            input.SkipLastField();
            break;
          case 40: {
            Version = input.ReadUInt32();
            break;
          }
          case 80: {
            CheckSum = input.ReadUInt64();
            break;
          }
          // ReadTag returns the decoded tag, so the two wire bytes 160, 1 arrive here as the
          // single number 160.
          case 160: {
            StreamSize = input.ReadUInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
