// In the protoc style, used by FileRepository: the repository's StreamInfo
// message, whose descriptor is not in the project. Binary serialization works; JSON, ToString and
// reflection need a descriptor and are not available for it.
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR.RawDataRepository {

  /// <summary>
  /// Data structure version, total size and checksum of the other streams of a repository.
  /// </summary>
  public sealed class FileRepositoryInfo : pb::IMessage<FileRepositoryInfo> {
    /// <summary>
    /// A shared parser whose factory creates an empty message for each parse, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<FileRepositoryInfo> _parser = new pb::MessageParser<FileRepositoryInfo>(() => new FileRepositoryInfo());
    public static pb::MessageParser<FileRepositoryInfo> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return null; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public FileRepositoryInfo() {
    }

    /// <summary>
    /// All three fields are value types, so the copy shares no state with the source.
    /// </summary>
    public FileRepositoryInfo(FileRepositoryInfo other) : this() {
      version_ = other.version_;
      streamSize_ = other.streamSize_;
      checkSum_ = other.checkSum_;
    }

    public FileRepositoryInfo Clone() {
      return new FileRepositoryInfo(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 10;
    private uint version_;
    public uint Version {
      get { return version_; }
      set { version_ = value; }
    }

    /// <summary>Field number for the "stream_size" field.</summary>
    public const int StreamSizeFieldNumber = 20;
    private ulong streamSize_;
    public ulong StreamSize {
      get { return streamSize_; }
      set { streamSize_ = value; }
    }

    /// <summary>Field number for the "check_sum" field.</summary>
    public const int CheckSumFieldNumber = 30;
    private uint checkSum_;
    public uint CheckSum {
      get { return checkSum_; }
      set { checkSum_ = value; }
    }

    public override bool Equals(object other) {
      return Equals(other as FileRepositoryInfo);
    }

    public bool Equals(FileRepositoryInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (StreamSize != other.StreamSize) return false;
      if (CheckSum != other.CheckSum) return false;
      return true;
    }

    /// <summary>
    /// Zero fields are left out of the hash, just as they are left out of the wire form, so a
    /// default instance hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (StreamSize != 0UL) hash ^= StreamSize.GetHashCode();
      if (CheckSum != 0) hash ^= CheckSum.GetHashCode();
      return hash;
    }

    /// <summary>
    /// A field equal to 0 is not written, so a default instance serializes to no bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        // Tag 80 is field 10 with wire type 0 (varint): 10 << 3 | 0 = 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteUInt32(Version);
      }
      if (StreamSize != 0UL) {
        // Field 20 as a varint gives tag 160, which needs two bytes: the low seven bits with the
        // continuation bit give 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt64(StreamSize);
      }
      if (CheckSum != 0) {
        // Field 30 as a varint: 30 << 3 = 240, encoded the same way as 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(CheckSum);
      }
    }

    /// <summary>
    /// The sizes must match WriteTo: 1 and 2 are the tag byte counts worked out there, and each
    /// value's varint length is added to them.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
      }
      if (StreamSize != 0UL) {
        size += 2 + pb::CodedOutputStream.ComputeUInt64Size(StreamSize);
      }
      if (CheckSum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CheckSum);
      }
      return size;
    }

    /// <summary>
    /// Only non-zero fields are copied, so a zero in other never clears a value here; a null other
    /// is ignored.
    /// </summary>
    public void MergeFrom(FileRepositoryInfo other) {
      if (other == null) {
        return;
      }
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.StreamSize != 0UL) {
        StreamSize = other.StreamSize;
      }
      if (other.CheckSum != 0) {
        CheckSum = other.CheckSum;
      }
    }

    /// <summary>
    /// ReadTag returns 0 at the end of the input, which ends the loop. Unknown tags are skipped,
    /// not rejected. If a field appears twice, the last value read wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each case compares the whole tag, wire type included, so a known field sent with
          // another wire type goes to default and is skipped.
          case 80: {
            Version = input.ReadUInt32();
            break;
          }
          case 160: {
            StreamSize = input.ReadUInt64();
            break;
          }
          case 240: {
            CheckSum = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}
