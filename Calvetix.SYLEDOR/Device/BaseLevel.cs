/*
 * Defines a protobuf message holding two unsigned counters and a list of BaseLevelPoint messages,
 * each with its own binary encoding. WriteTo and CalculateSize must stay in step, with every field
 * written by one counted by the other. MergeFrom(CodedInputStream) is the inverse of WriteTo and
 * is what Parser runs on a new instance. Scalars equal to zero are never written and never
 * overwrite when merging, so a zero read back can't be told apart from an absent field.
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
  /// Base/Coreレベルの定義
  /// </summary>
  public sealed partial class BaseLevel : pb::IMessage<BaseLevel> {

    /// <summary>
    /// Field 10 is a varint, so its wire tag is (10 &lt;&lt; 3) | 0 = 80, the value the reader
    /// switches on.
    /// </summary>
    public const int SizeFieldNumber = 10;
    private uint size_;
    /// <summary>
    /// BaseLevelPoint数
    /// </summary>
    public uint Size {
      get { return size_; }
      set {
        size_ = value;
      }
    }

    /// <summary>
    /// Field 20 gives tag (20 &lt;&lt; 3) | 0 = 160. That takes two varint bytes, hence
    /// WriteRawTag(160, 1) and the 2-byte tag cost in CalculateSize.
    /// </summary>
    public const int AnalogOutputLevelFieldNumber = 20;
    private uint analogOutputLevel_;
    /// <summary>
    /// アナログ出力レベル
    /// </summary>
    public uint AnalogOutputLevel {
      get { return analogOutputLevel_; }
      set {
        analogOutputLevel_ = value;
      }
    }

    public const int BaseLevelContentListFieldNumber = 30;
    /// <summary>
    /// Field 30 is made of length-delimited messages: tag (30 &lt;&lt; 3) | 2 = 242. This one codec
    /// writes, sizes and reads the list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.BaseLevelPoint> _repeated_baseLevelContentList_codec
        = pb::FieldCodec.ForMessage(242, global::Calvetix.SYLEDOR.Device.BaseLevelPoint.Parser);
    /// <summary>
    /// Readonly with no setter, so callers edit the list in place; it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.BaseLevelPoint> baseLevelContentList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.BaseLevelPoint>();
    /// <summary>
    /// BaseLevelPointリスト
    /// </summary>
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.BaseLevelPoint> BaseLevelContentList {
      get { return baseLevelContentList_; }
    }

    public static pb::MessageParser<BaseLevel> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<BaseLevel> _parser = new pb::MessageParser<BaseLevel>(() => new BaseLevel());
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 picks the twelfth message type in that reflection descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public BaseLevel() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Cloning the list also clones each BaseLevelPoint, so later edits to one message's points
    /// don't reach the other.
    /// </summary>
    public BaseLevel(BaseLevel other) : this() {
      size_ = other.size_;
      analogOutputLevel_ = other.analogOutputLevel_;
      baseLevelContentList_ = other.baseLevelContentList_.Clone();
    }

    public BaseLevel Clone() {
      return new BaseLevel(this);
    }


    public override bool Equals(object other) {
      return Equals(other as BaseLevel);
    }

    public bool Equals(BaseLevel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Size != other.Size) return false;
      if (AnalogOutputLevel != other.AnalogOutputLevel) return false;
      // Compares count and then each element in order, so the same points in another order make
      // the messages unequal.
      if(!baseLevelContentList_.Equals(other.baseLevelContentList_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (Size != 0) hash ^= Size.GetHashCode();
      if (AnalogOutputLevel != 0) hash ^= AnalogOutputLevel.GetHashCode();
      hash ^= baseLevelContentList_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Size != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Size);
      }
      if (AnalogOutputLevel != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(AnalogOutputLevel);
      }
      // Writes one tag-242 record per point, each a length followed by its body; an empty list
      // writes nothing.
      baseLevelContentList_.WriteTo(output, _repeated_baseLevelContentList_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (Size != 0) {
        // Tag 80 is one byte. For example, Size = 300 needs a 2-byte varint, giving 3 bytes in
        // total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Size);
      }
      if (AnalogOutputLevel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalogOutputLevel);
      }
      size += baseLevelContentList_.CalculateSize(_repeated_baseLevelContentList_codec);
      return size;
    }

    public void MergeFrom(BaseLevel other) {
      if (other == null) {
        return;
      }
      if (other.Size != 0) {
        Size = other.Size;
      }
      if (other.AnalogOutputLevel != 0) {
        AnalogOutputLevel = other.AnalogOutputLevel;
      }
      // Points are appended, not replaced, so merging the same source twice leaves its points in
      // the list twice.
      baseLevelContentList_.Add(other.baseLevelContentList_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. A scalar tag seen twice
      // overwrites, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unlisted tags are skipped and not kept, so re-serializing drops them.
            input.SkipLastField();
            break;
          case 80: {
            Size = input.ReadUInt32();
            break;
          }
          case 160: {
            AnalogOutputLevel = input.ReadUInt32();
            break;
          }
          case 242: {
            baseLevelContentList_.AddEntriesFrom(input, _repeated_baseLevelContentList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
