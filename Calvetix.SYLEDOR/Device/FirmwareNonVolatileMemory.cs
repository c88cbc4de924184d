/*
 * Defines four protobuf message classes that convert to and from the protobuf wire format. The
 * classes hold board identity, RF tuning values, a pre-amplifier offset, and a header describing a
 * stored data block. Each class follows the same cycle: a static Parser creates an empty instance,
 * and MergeFrom(CodedInputStream) fills it by reading tags until input ends. CalculateSize and
 * WriteTo walk the same fields in ascending field-number order and skip any field still at its
 * default. Equals, GetHashCode and MergeFrom(other) share that default-skipping rule, so a field
 * holding zero, false or an empty string behaves as absent.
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
  /// Holds a connected flag, lane, address, device and function identifiers, and three strings for
  /// FWVersion, PLDVersion and SerialNumber. Under proto3 rules an unset field reads as false, 0 or
  /// an empty string, never null, so every method below can test Length without a null check.
  /// </summary>
  public sealed class BoardInformation : pb::IMessage<BoardInformation> {
    /// <summary>
    /// One parser is shared by all callers; its factory lambda gives each parse a fresh empty
    /// instance, which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<BoardInformation> _parser = new pb::MessageParser<BoardInformation>(() => new BoardInformation());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BoardInformation> Parser { get { return _parser; } }

    /// <summary>
    /// Resolved on each call from the shared reflection descriptor rather than cached here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message from the reflection descriptor's message list. If messages
      // there were reordered without updating this index, reflection and JSON formatting would
      // pair this class with the wrong field layout.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[2]; }
    }

    /// <summary>
    /// Explicit interface member so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardInformation() {
    }

    /// <summary>
    /// Copies every field one by one. The strings are immutable, so sharing their references still
    /// leaves the copy independent of the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardInformation(BoardInformation other) : this() {
      isBoardConnected_ = other.isBoardConnected_;
      laneNumber_ = other.laneNumber_;
      boardAddress_ = other.boardAddress_;
      boardDeviceID_ = other.boardDeviceID_;
      boardFunctionID_ = other.boardFunctionID_;
      fWVersion_ = other.fWVersion_;
      pLDVersion_ = other.pLDVersion_;
      serialNumber_ = other.serialNumber_;
    }

    /// <summary>
    /// Returns a field-by-field copy through the copy constructor, so later setter calls on either
    /// object do not affect the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardInformation Clone() {
      return new BoardInformation(this);
    }

    /// <summary>
    /// Each field number below is also encoded in the hard-coded tags of WriteTo, CalculateSize and
    /// MergeFrom(CodedInputStream), so changing one number means changing all four places.
    /// </summary>
    public const int IsBoardConnectedFieldNumber = 10;
    private bool isBoardConnected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBoardConnected {
      get { return isBoardConnected_; }
      set {
        isBoardConnected_ = value;
      }
    }

    public const int LaneNumberFieldNumber = 20;
    private uint laneNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LaneNumber {
      get { return laneNumber_; }
      set {
        laneNumber_ = value;
      }
    }

    public const int BoardAddressFieldNumber = 40;
    private uint boardAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoardAddress {
      get { return boardAddress_; }
      set {
        boardAddress_ = value;
      }
    }

    public const int BoardDeviceIDFieldNumber = 50;
    private uint boardDeviceID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoardDeviceID {
      get { return boardDeviceID_; }
      set {
        boardDeviceID_ = value;
      }
    }

    public const int BoardFunctionIDFieldNumber = 60;
    private uint boardFunctionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BoardFunctionID {
      get { return boardFunctionID_; }
      set {
        boardFunctionID_ = value;
      }
    }

    public const int FWVersionFieldNumber = 70;
    /// <summary>
    /// Starts as an empty string rather than null, which is the proto3 default and keeps Length
    /// reads below valid on a fresh instance.
    /// </summary>
    private string fWVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FWVersion {
      get { return fWVersion_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which preserves the never-null
        // invariant that the Length tests rely on.
        fWVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PLDVersionFieldNumber = 80;
    private string pLDVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PLDVersion {
      get { return pLDVersion_; }
      set {
        pLDVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SerialNumberFieldNumber = 90;
    private string serialNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SerialNumber {
      get { return serialNumber_; }
      set {
        serialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast, so it compares unequal.
      return Equals(other as BoardInformation);
    }

    /// <summary>
    /// Compares all eight fields by value, with strings compared ordinally by the == operator. A
    /// null argument gives false, and the same reference short-circuits to true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BoardInformation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsBoardConnected != other.IsBoardConnected) return false;
      if (LaneNumber != other.LaneNumber) return false;
      if (BoardAddress != other.BoardAddress) return false;
      if (BoardDeviceID != other.BoardDeviceID) return false;
      if (BoardFunctionID != other.BoardFunctionID) return false;
      if (FWVersion != other.FWVersion) return false;
      if (PLDVersion != other.PLDVersion) return false;
      if (SerialNumber != other.SerialNumber) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so fields left at default
      // never change it and equal messages hash equally. For example, with only LaneNumber set to
      // 3 the result is 1 ^ 3 = 2, because a uint hashes to its own value.
      int hash = 1;
      if (IsBoardConnected != false) hash ^= IsBoardConnected.GetHashCode();
      if (LaneNumber != 0) hash ^= LaneNumber.GetHashCode();
      if (BoardAddress != 0) hash ^= BoardAddress.GetHashCode();
      if (BoardDeviceID != 0) hash ^= BoardDeviceID.GetHashCode();
      if (BoardFunctionID != 0) hash ^= BoardFunctionID.GetHashCode();
      if (FWVersion.Length != 0) hash ^= FWVersion.GetHashCode();
      if (PLDVersion.Length != 0) hash ^= PLDVersion.GetHashCode();
      if (SerialNumber.Length != 0) hash ^= SerialNumber.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text of the current field values for logging and debugging; it is not meant
      // for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as a fixed tag followed by its value. A tag is the field
    /// number shifted left three bits, plus the wire type, sent as a varint. Field 10 as a varint
    /// gives 10 &lt;&lt; 3 = 80, which fits in one byte; field 20 gives 160, which needs the two
    /// varint bytes 160 and 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsBoardConnected != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsBoardConnected);
      }
      if (LaneNumber != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(LaneNumber);
      }
      if (BoardAddress != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(BoardAddress);
      }
      if (BoardDeviceID != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(BoardDeviceID);
      }
      if (BoardFunctionID != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(BoardFunctionID);
      }
      if (FWVersion.Length != 0) {
        // Strings use wire type 2, length-delimited. Field 70 gives 70 << 3 | 2 = 562, which is
        // written as the varint bytes 178 and 4; WriteString then adds the UTF-8 byte length and
        // the bytes.
        output.WriteRawTag(178, 4);
        output.WriteString(FWVersion);
      }
      if (PLDVersion.Length != 0) {
        output.WriteRawTag(130, 5);
        output.WriteString(PLDVersion);
      }
      if (SerialNumber.Length != 0) {
        output.WriteRawTag(210, 5);
        output.WriteString(SerialNumber);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsBoardConnected != false) {
        size += 1 + 1;
      }
      if (LaneNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LaneNumber);
      }
      if (BoardAddress != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoardAddress);
      }
      if (BoardDeviceID != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoardDeviceID);
      }
      if (BoardFunctionID != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoardFunctionID);
      }
      if (FWVersion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FWVersion);
      }
      if (PLDVersion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(PLDVersion);
      }
      if (SerialNumber.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNumber);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BoardInformation other) {
      if (other == null) {
        return;
      }
      if (other.IsBoardConnected != false) {
        IsBoardConnected = other.IsBoardConnected;
      }
      if (other.LaneNumber != 0) {
        LaneNumber = other.LaneNumber;
      }
      if (other.BoardAddress != 0) {
        BoardAddress = other.BoardAddress;
      }
      if (other.BoardDeviceID != 0) {
        BoardDeviceID = other.BoardDeviceID;
      }
      if (other.BoardFunctionID != 0) {
        BoardFunctionID = other.BoardFunctionID;
      }
      if (other.FWVersion.Length != 0) {
        FWVersion = other.FWVersion;
      }
      if (other.PLDVersion.Length != 0) {
        PLDVersion = other.PLDVersion;
      }
      if (other.SerialNumber.Length != 0) {
        SerialNumber = other.SerialNumber;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Handles unknown tags, including a known field number arriving with an unexpected
            // wire type. Their data is skipped and not stored anywhere in this class, so writing
            // the message back drops it.
            input.SkipLastField();
            break;
          case 80: {
            IsBoardConnected = input.ReadBool();
            break;
          }
          // The cases match whole tag values, not the byte pairs written by WriteTo. 160 is the
          // varint value of the bytes 160 and 1.
          case 160: {
            LaneNumber = input.ReadUInt32();
            break;
          }
          // 320 is field 40 as a varint (40 << 3), which WriteTo emits as the bytes 192 and 2.
          case 320: {
            BoardAddress = input.ReadUInt32();
            break;
          }
          case 400: {
            BoardDeviceID = input.ReadUInt32();
            break;
          }
          case 480: {
            BoardFunctionID = input.ReadUInt32();
            break;
          }
          // 562 is field 70 with wire type 2, matching the bytes 178 and 4 in WriteTo; ReadString
          // decodes the length-prefixed UTF-8 payload.
          case 562: {
            FWVersion = input.ReadString();
            break;
          }
          case 642: {
            PLDVersion = input.ReadString();
            break;
          }
          case 722: {
            SerialNumber = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds five uint32 values, RFFrequencyDDS plus fine and coarse gain and Mz resistance digits,
  /// each sent as a varint with the same proto3 default-skipping rules as BoardInformation.
  /// </summary>
  public sealed class RFTuning : pb::IMessage<RFTuning> {
    private static readonly pb::MessageParser<RFTuning> _parser = new pb::MessageParser<RFTuning>(() => new RFTuning());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFTuning> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 in the shared descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFTuning() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFTuning(RFTuning other) : this() {
      rFFrequencyDDS_ = other.rFFrequencyDDS_;
      resistanceGainDigit_ = other.resistanceGainDigit_;
      resistanceMzDigit_ = other.resistanceMzDigit_;
      resistanceGainCoarseDigit_ = other.resistanceGainCoarseDigit_;
      resistanceMzCoarseDigit_ = other.resistanceMzCoarseDigit_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFTuning Clone() {
      return new RFTuning(this);
    }

    public const int RFFrequencyDDSFieldNumber = 10;
    private uint rFFrequencyDDS_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RFFrequencyDDS {
      get { return rFFrequencyDDS_; }
      set {
        rFFrequencyDDS_ = value;
      }
    }

    public const int ResistanceGainDigitFieldNumber = 20;
    private uint resistanceGainDigit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ResistanceGainDigit {
      get { return resistanceGainDigit_; }
      set {
        resistanceGainDigit_ = value;
      }
    }

    public const int ResistanceMzDigitFieldNumber = 30;
    private uint resistanceMzDigit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ResistanceMzDigit {
      get { return resistanceMzDigit_; }
      set {
        resistanceMzDigit_ = value;
      }
    }

    public const int ResistanceGainCoarseDigitFieldNumber = 40;
    private uint resistanceGainCoarseDigit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ResistanceGainCoarseDigit {
      get { return resistanceGainCoarseDigit_; }
      set {
        resistanceGainCoarseDigit_ = value;
      }
    }

    public const int ResistanceMzCoarseDigitFieldNumber = 50;
    private uint resistanceMzCoarseDigit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ResistanceMzCoarseDigit {
      get { return resistanceMzCoarseDigit_; }
      set {
        resistanceMzCoarseDigit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RFTuning);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RFTuning other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RFFrequencyDDS != other.RFFrequencyDDS) return false;
      if (ResistanceGainDigit != other.ResistanceGainDigit) return false;
      if (ResistanceMzDigit != other.ResistanceMzDigit) return false;
      if (ResistanceGainCoarseDigit != other.ResistanceGainCoarseDigit) return false;
      if (ResistanceMzCoarseDigit != other.ResistanceMzCoarseDigit) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Uses the same XOR scheme as BoardInformation, so a message with every field zero hashes to
      // 1.
      int hash = 1;
      if (RFFrequencyDDS != 0) hash ^= RFFrequencyDDS.GetHashCode();
      if (ResistanceGainDigit != 0) hash ^= ResistanceGainDigit.GetHashCode();
      if (ResistanceMzDigit != 0) hash ^= ResistanceMzDigit.GetHashCode();
      if (ResistanceGainCoarseDigit != 0) hash ^= ResistanceGainCoarseDigit.GetHashCode();
      if (ResistanceMzCoarseDigit != 0) hash ^= ResistanceMzCoarseDigit.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RFFrequencyDDS != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(RFFrequencyDDS);
      }
      if (ResistanceGainDigit != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ResistanceGainDigit);
      }
      if (ResistanceMzDigit != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(ResistanceMzDigit);
      }
      if (ResistanceGainCoarseDigit != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(ResistanceGainCoarseDigit);
      }
      if (ResistanceMzCoarseDigit != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ResistanceMzCoarseDigit);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RFFrequencyDDS != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RFFrequencyDDS);
      }
      if (ResistanceGainDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceGainDigit);
      }
      if (ResistanceMzDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceMzDigit);
      }
      if (ResistanceGainCoarseDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceGainCoarseDigit);
      }
      if (ResistanceMzCoarseDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceMzCoarseDigit);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFTuning other) {
      if (other == null) {
        return;
      }
      if (other.RFFrequencyDDS != 0) {
        RFFrequencyDDS = other.RFFrequencyDDS;
      }
      if (other.ResistanceGainDigit != 0) {
        ResistanceGainDigit = other.ResistanceGainDigit;
      }
      if (other.ResistanceMzDigit != 0) {
        ResistanceMzDigit = other.ResistanceMzDigit;
      }
      if (other.ResistanceGainCoarseDigit != 0) {
        ResistanceGainCoarseDigit = other.ResistanceGainCoarseDigit;
      }
      if (other.ResistanceMzCoarseDigit != 0) {
        ResistanceMzCoarseDigit = other.ResistanceMzCoarseDigit;
      }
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
            RFFrequencyDDS = input.ReadUInt32();
            break;
          }
          case 160: {
            ResistanceGainDigit = input.ReadUInt32();
            break;
          }
          case 240: {
            ResistanceMzDigit = input.ReadUInt32();
            break;
          }
          case 320: {
            ResistanceGainCoarseDigit = input.ReadUInt32();
            break;
          }
          case 400: {
            ResistanceMzCoarseDigit = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps a single signed value, PreAmpOffset, at field 10. Because it is signed, its encoded size
  /// differs sharply between positive and negative values.
  /// </summary>
  public sealed class PreAmpAdjust : pb::IMessage<PreAmpAdjust> {
    private static readonly pb::MessageParser<PreAmpAdjust> _parser = new pb::MessageParser<PreAmpAdjust>(() => new PreAmpAdjust());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PreAmpAdjust> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the shared descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PreAmpAdjust() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PreAmpAdjust(PreAmpAdjust other) : this() {
      preAmpOffset_ = other.preAmpOffset_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PreAmpAdjust Clone() {
      return new PreAmpAdjust(this);
    }

    public const int PreAmpOffsetFieldNumber = 10;
    private int preAmpOffset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PreAmpOffset {
      get { return preAmpOffset_; }
      set {
        preAmpOffset_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PreAmpAdjust);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PreAmpAdjust other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PreAmpOffset != other.PreAmpOffset) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An offset of 0 leaves the hash at 1, the same as a new instance, so the two compare and
      // hash as equal.
      if (PreAmpOffset != 0) hash ^= PreAmpOffset.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PreAmpOffset != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(PreAmpOffset);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PreAmpOffset != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreAmpOffset);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PreAmpAdjust other) {
      if (other == null) {
        return;
      }
      // An offset of zero in other cannot be told apart from an unset one, so it never overwrites
      // a nonzero offset here.
      if (other.PreAmpOffset != 0) {
        PreAmpOffset = other.PreAmpOffset;
      }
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
            // ReadInt32 reads the varint and keeps its low 32 bits, which turns the sign-extended
            // form written by WriteTo back into the negative value.
            PreAmpOffset = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries three fields: a Version enum, a DeviceConfigID enum in DataId, and a uint32 DataSize.
  /// An enum field counts as default, and is left off the wire, when its numeric value is 0.
  /// </summary>
  public sealed class NonVolatileMemoryHeader : pb::IMessage<NonVolatileMemoryHeader> {
    private static readonly pb::MessageParser<NonVolatileMemoryHeader> _parser = new pb::MessageParser<NonVolatileMemoryHeader>(() => new NonVolatileMemoryHeader());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NonVolatileMemoryHeader> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the shared descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NonVolatileMemoryHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NonVolatileMemoryHeader(NonVolatileMemoryHeader other) : this() {
      version_ = other.version_;
      dataId_ = other.dataId_;
      dataSize_ = other.dataSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NonVolatileMemoryHeader Clone() {
      return new NonVolatileMemoryHeader(this);
    }

    public const int VersionFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Version version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    public const int DataIdFieldNumber = 20;
    /// <summary>
    /// Initialized to enum value 0, the proto3 default, which WriteTo, GetHashCode and
    /// MergeFrom(other) all treat as unset.
    /// </summary>
    private global::Calvetix.SYLEDOR.DeviceConfigID dataId_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DeviceConfigID DataId {
      get { return dataId_; }
      set {
        dataId_ = value;
      }
    }

    public const int DataSizeFieldNumber = 30;
    private uint dataSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NonVolatileMemoryHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NonVolatileMemoryHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enums compare by underlying value, so two headers are equal only when Version, DataId and
      // DataSize all match.
      if (Version != other.Version) return false;
      if (DataId != other.DataId) return false;
      if (DataSize != other.DataSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Compares the enum against the literal 0, which is its default numeric value.
      if (Version != 0) hash ^= Version.GetHashCode();
      if (DataId != 0) hash ^= DataId.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (DataId != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) DataId);
      }
      if (DataSize != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (DataId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DataId);
      }
      if (DataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NonVolatileMemoryHeader other) {
      if (other == null) {
        return;
      }
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.DataId != 0) {
        DataId = other.DataId;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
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
            // Any int read here is cast to the enum type, so a number the enum does not name is
            // kept as that number rather than rejected.
            version_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            dataId_ = (global::Calvetix.SYLEDOR.DeviceConfigID) input.ReadEnum();
            break;
          }
          case 240: {
            // 240 is field 30 as a varint, matching the bytes 240 and 1 written by WriteTo.
            DataSize = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
