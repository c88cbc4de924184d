/*
 * Defines two protobuf message classes, ImageHeader and ROMHeaderInfo, that serialize themselves
 * through Google.Protobuf's CodedOutputStream and CodedInputStream. ImageHeader holds nine scalar
 * fields: four strings and five int32 values. ROMHeaderInfo embeds one optional ImageHeader and a
 * repeated list of ImageInfo entries. Both classes work the same way: CalculateSize and WriteTo
 * emit only fields that differ from their default (empty string, zero or null),
 * MergeFrom(CodedInputStream) reads tags back until the input ends, and MergeFrom(other) overlays
 * non-default values. Each class takes its descriptor from SQCLROMInfoReflection.Descriptor by
 * position, so the message order in that descriptor must match these indexes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Messages
  public sealed class ImageHeader : pb::IMessage<ImageHeader> {
    /// <summary>
    /// One static parser shared by all callers. Its factory creates an empty ImageHeader for each
    /// parse, which MergeFrom(CodedInputStream) then fills, as in
    /// ImageHeader.Parser.ParseFrom(bytes).
    /// </summary>
    private static readonly pb::MessageParser<ImageHeader> _parser = new pb::MessageParser<ImageHeader>(() => new ImageHeader());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ImageHeader> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 into the message list of SQCLROMInfoReflection.Descriptor. If the message order in
      // that descriptor changes, this returns the descriptor of a different type.
      get { return global::Calvetix.SYLEDOR.SQCLROMInfoReflection.Descriptor.MessageTypes[1]; }
    }

    /// <summary>
    /// Explicit IMessage implementation, so code holding only the interface gets the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ImageHeader() {
    }

    /// <summary>
    /// Backs Clone. Every field is a string or an int, and strings are immutable, so copying the
    /// references yields a fully independent message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ImageHeader(ImageHeader other) : this() {
      magic_ = other.magic_;
      fileVer_ = other.fileVer_;
      deviceName_ = other.deviceName_;
      comment_ = other.comment_;
      clock_ = other.clock_;
      reserved_ = other.reserved_;
      baudRate_ = other.baudRate_;
      imageNum_ = other.imageNum_;
      chksum_ = other.chksum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ImageHeader Clone() {
      return new ImageHeader(this);
    }

    /// <summary>Field number for the "Magic" field.</summary>
    public const int MagicFieldNumber = 10;
    /// <summary>
    /// Starts as "" rather than null. The setter passes values through CheckNotNull, which throws
    /// ArgumentNullException on null, so the Length checks in WriteTo, CalculateSize, GetHashCode
    /// and MergeFrom never meet null.
    /// </summary>
    private string magic_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Magic {
      get { return magic_; }
      set {
        magic_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "FileVer" field.</summary>
    public const int FileVerFieldNumber = 20;
    /// <summary>
    /// Zero is the default and counts as unset for every int field here: it is not written, not
    /// counted in the size, not copied by MergeFrom(other), and not folded into the hash.
    /// </summary>
    private int fileVer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FileVer {
      get { return fileVer_; }
      set {
        fileVer_ = value;
      }
    }

    /// <summary>Field number for the "DeviceName" field.</summary>
    public const int DeviceNameFieldNumber = 30;
    private string deviceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceName {
      get { return deviceName_; }
      set {
        deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Comment" field.</summary>
    public const int CommentFieldNumber = 40;
    private string comment_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Comment {
      get { return comment_; }
      set {
        comment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Clock" field.</summary>
    public const int ClockFieldNumber = 50;
    private int clock_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Clock {
      get { return clock_; }
      set {
        clock_ = value;
      }
    }

    /// <summary>Field number for the "Reserved" field.</summary>
    public const int ReservedFieldNumber = 60;
    private string reserved_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Reserved {
      get { return reserved_; }
      set {
        reserved_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "BaudRate" field.</summary>
    public const int BaudRateFieldNumber = 70;
    private int baudRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BaudRate {
      get { return baudRate_; }
      set {
        baudRate_ = value;
      }
    }

    /// <summary>Field number for the "ImageNum" field.</summary>
    public const int ImageNumFieldNumber = 80;
    private int imageNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ImageNum {
      get { return imageNum_; }
      set {
        imageNum_ = value;
      }
    }

    /// <summary>Field number for the "Chksum" field.</summary>
    public const int ChksumFieldNumber = 90;
    private int chksum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Chksum {
      get { return chksum_; }
      set {
        chksum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any non-ImageHeader object, or null, into null, which the typed overload
      // reports as unequal.
      return Equals(other as ImageHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ImageHeader other) {
      // Null is checked first and always unequal; the same reference is then a quick match before
      // the field-by-field comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String fields compare by value through the != operator, and int fields compare
      // numerically.
      if (Magic != other.Magic) return false;
      if (FileVer != other.FileVer) return false;
      if (DeviceName != other.DeviceName) return false;
      if (Comment != other.Comment) return false;
      if (Clock != other.Clock) return false;
      if (Reserved != other.Reserved) return false;
      if (BaudRate != other.BaudRate) return false;
      if (ImageNum != other.ImageNum) return false;
      if (Chksum != other.Chksum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so an all-default message
      // hashes to exactly 1. Equal messages hash alike because defaults are skipped in the same
      // way on both sides.
      int hash = 1;
      if (Magic.Length != 0) hash ^= Magic.GetHashCode();
      if (FileVer != 0) hash ^= FileVer.GetHashCode();
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      if (Comment.Length != 0) hash ^= Comment.GetHashCode();
      if (Clock != 0) hash ^= Clock.GetHashCode();
      if (Reserved.Length != 0) hash ^= Reserved.GetHashCode();
      if (BaudRate != 0) hash ^= BaudRate.GetHashCode();
      if (ImageNum != 0) hash ^= ImageNum.GetHashCode();
      if (Chksum != 0) hash ^= Chksum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through JsonFormatter.ToDiagnosticString.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each raw tag is the varint of (field number << 3) | wire type. Magic is field 10 and
      // length-delimited (type 2), so its tag is 10*8+2 = 82, which fits in one byte. Comment is
      // field 40, giving 322, which is written as 194, 2: the low seven bits are 66 plus the
      // continuation bit 128, and 322 >> 7 = 2.
      if (Magic.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Magic);
      }
      if (FileVer != 0) {
        // FileVer is field 20 with wire type 0 (varint), so its tag is 160. Because 160 is above
        // 127, it takes two bytes, 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteInt32(FileVer);
      }
      if (DeviceName.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(DeviceName);
      }
      if (Comment.Length != 0) {
        output.WriteRawTag(194, 2);
        output.WriteString(Comment);
      }
      if (Clock != 0) {
        output.WriteRawTag(144, 3);
        output.WriteInt32(Clock);
      }
      if (Reserved.Length != 0) {
        output.WriteRawTag(226, 3);
        output.WriteString(Reserved);
      }
      if (BaudRate != 0) {
        output.WriteRawTag(176, 4);
        output.WriteInt32(BaudRate);
      }
      if (ImageNum != 0) {
        output.WriteRawTag(128, 5);
        output.WriteInt32(ImageNum);
      }
      if (Chksum != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(Chksum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte. Each term is the tag length plus the encoded value: 1
      // byte for field 10, and 2 bytes for fields 20 to 90 because their tags exceed 127.
      // ComputeStringSize includes the length prefix. A negative int32 encodes as 10 bytes, so
      // Clock = -1 adds 2 + 10 = 12.
      int size = 0;
      if (Magic.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Magic);
      }
      if (FileVer != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FileVer);
      }
      if (DeviceName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
      }
      if (Comment.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Comment);
      }
      if (Clock != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Clock);
      }
      if (Reserved.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Reserved);
      }
      if (BaudRate != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(BaudRate);
      }
      if (ImageNum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ImageNum);
      }
      if (Chksum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Chksum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ImageHeader other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a merge can never reset a field to "" or 0.
      // For example, merging a source whose FileVer is 0 keeps the target's FileVer.
      if (other.Magic.Length != 0) {
        Magic = other.Magic;
      }
      if (other.FileVer != 0) {
        FileVer = other.FileVer;
      }
      if (other.DeviceName.Length != 0) {
        DeviceName = other.DeviceName;
      }
      if (other.Comment.Length != 0) {
        Comment = other.Comment;
      }
      if (other.Clock != 0) {
        Clock = other.Clock;
      }
      if (other.Reserved.Length != 0) {
        Reserved = other.Reserved;
      }
      if (other.BaudRate != 0) {
        BaudRate = other.BaudRate;
      }
      if (other.ImageNum != 0) {
        ImageNum = other.ImageNum;
      }
      if (other.Chksum != 0) {
        Chksum = other.Chksum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. When a field appears more
      // than once, the last value wins. Tags that match no case go to SkipLastField and are
      // discarded, not kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Case labels are the full tags that WriteTo emits, not field numbers; for example, 322
          // is field 40 with wire type 2, and 720 is field 90 with wire type 0.
          case 82: {
            Magic = input.ReadString();
            break;
          }
          case 160: {
            FileVer = input.ReadInt32();
            break;
          }
          case 242: {
            DeviceName = input.ReadString();
            break;
          }
          case 322: {
            Comment = input.ReadString();
            break;
          }
          case 400: {
            Clock = input.ReadInt32();
            break;
          }
          case 482: {
            Reserved = input.ReadString();
            break;
          }
          case 560: {
            BaudRate = input.ReadInt32();
            break;
          }
          case 640: {
            ImageNum = input.ReadInt32();
            break;
          }
          case 720: {
            Chksum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message pairing an optional ImageHeader (field 10) with a repeated list of ImageInfo entries
  /// (field 20).
  /// </summary>
  public sealed class ROMHeaderInfo : pb::IMessage<ROMHeaderInfo> {
    private static readonly pb::MessageParser<ROMHeaderInfo> _parser = new pb::MessageParser<ROMHeaderInfo>(() => new ROMHeaderInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ROMHeaderInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 into the same SQCLROMInfoReflection.Descriptor message list that ImageHeader reads
      // at index 1.
      get { return global::Calvetix.SYLEDOR.SQCLROMInfoReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMHeaderInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMHeaderInfo(ROMHeaderInfo other) : this() {
      // The header is deep-copied through ImageHeader.Clone, so later edits to the copy leave the
      // source untouched; a null header stays null. The list is copied through its own Clone and
      // is not shared.
      ImageHeader = other.imageHeader_ != null ? other.ImageHeader.Clone() : null;
      imageInfoList_ = other.imageInfoList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMHeaderInfo Clone() {
      return new ROMHeaderInfo(this);
    }

    /// <summary>Field number for the "ImageHeader" field.</summary>
    public const int ImageHeaderFieldNumber = 10;
    /// <summary>
    /// Null means the header is absent: the setter accepts null, and WriteTo and CalculateSize then
    /// leave out field 10 entirely.
    /// </summary>
    private global::Calvetix.SYLEDOR.ImageHeader imageHeader_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.ImageHeader ImageHeader {
      get { return imageHeader_; }
      set {
        imageHeader_ = value;
      }
    }

    /// <summary>Field number for the "ImageInfoList" field.</summary>
    public const int ImageInfoListFieldNumber = 20;
    /// <summary>
    /// Codec for the list entries, built with tag 162, which is field 20 with wire type 2 (20*8+2).
    /// WriteTo, CalculateSize and AddEntriesFrom all use it, so each entry travels as its own
    /// length-delimited ImageInfo.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.ImageInfo> _repeated_imageInfoList_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.ImageInfo.Parser);
    /// <summary>
    /// Readonly and created with the object. Callers change its contents through ImageInfoList,
    /// which has no setter, so the list itself is never replaced.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.ImageInfo> imageInfoList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.ImageInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.ImageInfo> ImageInfoList {
      get { return imageInfoList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ROMHeaderInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ROMHeaderInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles null on either side: two absent headers are equal, and one absent
      // header is not. The lists then compare element by element through RepeatedField.Equals.
      if (!object.Equals(ImageHeader, other.ImageHeader)) return false;
      if(!imageInfoList_.Equals(other.imageInfoList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An absent header adds nothing to the hash, but the list's hash is always folded in, even
      // when the list is empty.
      if (imageHeader_ != null) hash ^= ImageHeader.GetHashCode();
      hash ^= imageInfoList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (imageHeader_ != null) {
        // Tag 82 is field 10, length-delimited. WriteMessage writes the header's size and then its
        // bytes, so ImageHeader.CalculateSize must agree with ImageHeader.WriteTo.
        output.WriteRawTag(82);
        output.WriteMessage(ImageHeader);
      }
      imageInfoList_.WriteTo(output, _repeated_imageInfoList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (imageHeader_ != null) {
        // One tag byte plus ComputeMessageSize, which counts both the length prefix and the
        // header's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImageHeader);
      }
      size += imageInfoList_.CalculateSize(_repeated_imageInfoList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ROMHeaderInfo other) {
      if (other == null) {
        return;
      }
      // The source header merges into the existing one field by field instead of replacing it, and
      // a target with no header first gets an empty one. For example, if the target has only Magic
      // set and the source has only BaudRate set, the result holds both.
      if (other.imageHeader_ != null) {
        if (imageHeader_ == null) {
          imageHeader_ = new global::Calvetix.SYLEDOR.ImageHeader();
        }
        ImageHeader.MergeFrom(other.ImageHeader);
      }
      // Appends the source's entries after the existing ones, so merging the same source twice
      // adds its entries twice.
      imageInfoList_.Add(other.imageInfoList_);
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
            // A repeated header field in the stream merges into the header already read rather
            // than replacing it, which matches MergeFrom(ROMHeaderInfo).
            if (imageHeader_ == null) {
              imageHeader_ = new global::Calvetix.SYLEDOR.ImageHeader();
            }
            input.ReadMessage(imageHeader_);
            break;
          }
          case 162: {
            // Each occurrence of tag 162 appends the entries read with the list codec; entries
            // already in the list are kept.
            imageInfoList_.AddEntriesFrom(input, _repeated_imageInfoList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
