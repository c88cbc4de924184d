/*
 * ElmIonMSNT and ResolutionVoltageTable hold unsigned values for device voltage tables and move
 * them to and from the protobuf binary wire format. ElmIonMSNT carries two uint fields, and
 * ResolutionVoltageTable carries an ArraySize plus two uint lists. For each type, Parser builds an
 * empty instance and fills it through MergeFrom(CodedInputStream), which reads tags until the
 * input ends and routes each tag to a field. WriteTo and CalculateSize walk the fields in the same
 * order and must agree byte for byte. Scalar fields at zero are neither written nor copied by
 * MergeFrom(other), so zero and unset cannot be told apart. Descriptor reads from
 * MIVILIAFirmwareVoltageTableSetReflection, so its first use runs that class's static constructor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Messages
  /// <summary>
  /// Both fields, numbered 10 and 20, are plain uint values, so the copy constructor and Clone give
  /// a fully independent copy.
  /// </summary>
  public sealed class ElmIonMSNT : pb::IMessage<ElmIonMSNT> {
    /// <summary>
    /// One parser serves every parse; its factory yields a fresh empty message that the parse then
    /// fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ElmIonMSNT> _parser = new pb::MessageParser<ElmIonMSNT>(() => new ElmIonMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ElmIonMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position in the descriptor's message list and must match the
      // fourth entry, ElmIonMSNT, in the type info array built by the reflection class; otherwise
      // reflection would describe a different message.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ElmIonMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ElmIonMSNT(ElmIonMSNT other) : this() {
      elmStartMz_ = other.elmStartMz_;
      elmEndMz_ = other.elmEndMz_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ElmIonMSNT Clone() {
      return new ElmIonMSNT(this);
    }

    /// <summary>Field number for the "elm_start_mz" field.</summary>
    public const int ElmStartMzFieldNumber = 10;
    private uint elmStartMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ElmStartMz {
      get { return elmStartMz_; }
      set {
        elmStartMz_ = value;
      }
    }

    /// <summary>Field number for the "elm_end_mz" field.</summary>
    public const int ElmEndMzFieldNumber = 20;
    private uint elmEndMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ElmEndMz {
      get { return elmEndMz_; }
      set {
        elmEndMz_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ElmIonMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ElmIonMSNT other) {
      // Null is unequal and the same reference is equal at once; otherwise both fields must match,
      // so an unset field equals an explicit zero.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ElmStartMz != other.ElmStartMz) return false;
      if (ElmEndMz != other.ElmEndMz) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-zero fields, so a message with both fields zero
      // hashes to 1; equal messages get equal hashes because Equals compares the same two values.
      int hash = 1;
      if (ElmStartMz != 0) hash ^= ElmStartMz.GetHashCode();
      if (ElmEndMz != 0) hash ^= ElmEndMz.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero values are skipped, as proto3 does for scalars, so a message with both fields zero
      // writes no bytes.
      if (ElmStartMz != 0) {
        // 80 is the tag for field 10 with varint wire type: 10 << 3 | 0 = 80, which fits in one
        // byte.
        output.WriteRawTag(80);
        output.WriteUInt32(ElmStartMz);
      }
      if (ElmEndMz != 0) {
        // Field 20 gives 20 << 3 = 160, which is 128 or more, so its varint tag needs two bytes:
        // the low seven bits (32) plus the continuation bit give 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ElmEndMz);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ElmStartMz != 0) {
        // Mirrors WriteTo: one tag byte for field 10 here and two for field 20 below, plus the
        // varint length of the value; for example, ElmStartMz = 300 takes 2 bytes, so 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ElmStartMz);
      }
      if (ElmEndMz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ElmEndMz);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ElmIonMSNT other) {
      // A null source is ignored, and only non-zero source fields overwrite, so merging a message
      // whose ElmEndMz is 0 keeps the current ElmEndMz.
      if (other == null) {
        return;
      }
      if (other.ElmStartMz != 0) {
        ElmStartMz = other.ElmStartMz;
      }
      if (other.ElmEndMz != 0) {
        ElmEndMz = other.ElmEndMz;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; tags are compared as whole
      // varint values, so field 20 matches 160 and not its two raw bytes.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags this type does not define are read past and not kept, so a parse followed by
          // WriteTo drops them.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // A repeated occurrence of a scalar tag overwrites the earlier value, so the last one
            // in the stream wins.
            ElmStartMz = input.ReadUInt32();
            break;
          }
          case 160: {
            ElmEndMz = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Clone copies both lists, so edits to a clone's lists do not reach the source.
  /// </summary>
  public sealed class ResolutionVoltageTable : pb::IMessage<ResolutionVoltageTable> {
    private static readonly pb::MessageParser<ResolutionVoltageTable> _parser = new pb::MessageParser<ResolutionVoltageTable>(() => new ResolutionVoltageTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResolutionVoltageTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 matches the ninth entry, ResolutionVoltageTable, in the reflection class's type
      // info array; the two orders must stay in step.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResolutionVoltageTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResolutionVoltageTable(ResolutionVoltageTable other) : this() {
      arraySize_ = other.arraySize_;
      mz10MuList_ = other.mz10MuList_.Clone();
      resolutionList_ = other.resolutionList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResolutionVoltageTable Clone() {
      return new ResolutionVoltageTable(this);
    }

    /// <summary>Field number for the "array_size" field.</summary>
    public const int ArraySizeFieldNumber = 10;
    /// <summary>
    /// ArraySize is stored apart from the lists; nothing here ties it to the count of either list.
    /// </summary>
    private uint arraySize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySize {
      get { return arraySize_; }
      set {
        arraySize_ = value;
      }
    }

    /// <summary>Field number for the "mz_10mu_list" field.</summary>
    public const int Mz10MuListFieldNumber = 30;
    /// <summary>
    /// 242 is field 30 with length-delimited wire type (30 &lt;&lt; 3 | 2), so the list is written
    /// packed: one tag, a byte length, then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_mz10MuList_codec
        = pb::FieldCodec.ForUInt32(242);
    /// <summary>
    /// Readonly and created with the instance, so the list is not null; callers change its contents
    /// through Mz10MuList but cannot replace it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> mz10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Mz10MuList {
      get { return mz10MuList_; }
    }

    /// <summary>Field number for the "resolution_list" field.</summary>
    public const int ResolutionListFieldNumber = 40;
    /// <summary>
    /// 322 is field 40 packed (40 &lt;&lt; 3 | 2); like 242, it takes two bytes as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_resolutionList_codec
        = pb::FieldCodec.ForUInt32(322);
    private readonly pbc::RepeatedField<uint> resolutionList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> ResolutionList {
      get { return resolutionList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResolutionVoltageTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResolutionVoltageTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare element by element in order, so the same values in a different order make
      // the messages unequal.
      if (ArraySize != other.ArraySize) return false;
      if(!mz10MuList_.Equals(other.mz10MuList_)) return false;
      if(!resolutionList_.Equals(other.resolutionList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
      // List hashes are XORed in even when the lists are empty, unlike ArraySize, which counts
      // only when non-zero.
      hash ^= mz10MuList_.GetHashCode();
      hash ^= resolutionList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ArraySize != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(ArraySize);
      }
      // Empty lists write nothing; fields go out in number order 10, 30, 40, the same order
      // CalculateSize sums.
      mz10MuList_.WriteTo(output, _repeated_mz10MuList_codec);
      resolutionList_.WriteTo(output, _repeated_resolutionList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ArraySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySize);
      }
      // Each list's size covers its tag, length prefix and packed varints; for example, Mz10MuList
      // [1, 200] gives a 2-byte tag + 1-byte length + 1 + 2 value bytes = 6.
      size += mz10MuList_.CalculateSize(_repeated_mz10MuList_codec);
      size += resolutionList_.CalculateSize(_repeated_resolutionList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResolutionVoltageTable other) {
      if (other == null) {
        return;
      }
      if (other.ArraySize != 0) {
        ArraySize = other.ArraySize;
      }
      // Lists are appended, not replaced, so merging a source with three entries into a table that
      // has three gives six; ArraySize is copied only when the source's is non-zero.
      mz10MuList_.Add(other.mz10MuList_);
      resolutionList_.Add(other.resolutionList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            ArraySize = input.ReadUInt32();
            break;
          }
          // Both encodings of field 30 are accepted: 242 for a packed run and 240 for a single
          // unpacked varint; AddEntriesFrom reads whichever form the tag names and appends.
          case 242:
          case 240: {
            mz10MuList_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
            break;
          }
          // Field 40 likewise accepts 322 packed and 320 unpacked, each appending to
          // ResolutionList.
          case 322:
          case 320: {
            resolutionList_.AddEntriesFrom(input, _repeated_resolutionList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
