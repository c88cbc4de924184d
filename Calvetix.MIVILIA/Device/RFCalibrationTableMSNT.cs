/*
 * Holds an RF calibration table as a protobuf message: a uint32 count, a list of uint32 scan
 * speeds and five lists of nested voltage tables. GetScanSpeedIndex, the only hand-written member,
 * maps a scan speed to its position in ScanSpeedupersList. The other members follow the
 * Google.Protobuf pattern: MergeFrom(CodedInputStream) reads tagged fields, WriteTo and
 * CalculateSize emit them in field-number order, and Clone, Equals, GetHashCode and MergeFrom
 * cover the same seven fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA.Device {

  public sealed class RFCalibrationTableMSNT : pb::IMessage<RFCalibrationTableMSNT> {

    /// <summary>
    /// Varint field 10 has tag 10*8+0 = 80, a single byte.
    /// </summary>
    public const int ArraySizeFieldNumber = 10;
    private uint arraySize_;
    /// <summary>
    /// Repeated uint32 field 30 has tag 242 in packed form (wire type 2) and 240 in unpacked form
    /// (wire type 0), and MergeFrom accepts both.
    /// </summary>
    public const int ScanSpeedupersListFieldNumber = 30;
    /// <summary>
    /// The message lists use wire type 2, so fields 40 to 80 give tags 322, 402, 482, 562 and 642.
    /// </summary>
    public const int RfTableListFieldNumber = 40;
    public const int ResolutionTableUnitListFieldNumber = 50;
    public const int ResolutionTableHighListFieldNumber = 60;
    public const int ResolutionTableLowListFieldNumber = 70;
    public const int ResolutionTableRfonlyListFieldNumber = 80;

    private static readonly pb::MessageParser<RFCalibrationTableMSNT> _parser = new pb::MessageParser<RFCalibrationTableMSNT>(() => new RFCalibrationTableMSNT());
    /// <summary>
    /// Built with the packed tag, so WriteTo emits all scan speeds as one length-delimited block.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_scanSpeedupersList_codec
        = pb::FieldCodec.ForUInt32(242);
    private static readonly pb::FieldCodec<RFVoltageTable> _repeated_rfTableList_codec
        = pb::FieldCodec.ForMessage(322, RFVoltageTable.Parser);
    /// <summary>
    /// The four resolution codecs share one parser and differ only in tag, and that tag alone
    /// decides which list an entry is read into.
    /// </summary>
    private static readonly pb::FieldCodec<ResolutionVoltageTable> _repeated_resolutionTableUnitList_codec
        = pb::FieldCodec.ForMessage(402, ResolutionVoltageTable.Parser);
    private static readonly pb::FieldCodec<ResolutionVoltageTable> _repeated_resolutionTableHighList_codec
        = pb::FieldCodec.ForMessage(482, ResolutionVoltageTable.Parser);
    private static readonly pb::FieldCodec<ResolutionVoltageTable> _repeated_resolutionTableLowList_codec
        = pb::FieldCodec.ForMessage(562, ResolutionVoltageTable.Parser);
    private static readonly pb::FieldCodec<ResolutionVoltageTable> _repeated_resolutionTableRfonlyList_codec
        = pb::FieldCodec.ForMessage(642, ResolutionVoltageTable.Parser);

    private readonly pbc::RepeatedField<uint> scanSpeedupersList_ = new pbc::RepeatedField<uint>();
    private readonly pbc::RepeatedField<RFVoltageTable> rfTableList_ = new pbc::RepeatedField<RFVoltageTable>();
    private readonly pbc::RepeatedField<ResolutionVoltageTable> resolutionTableUnitList_ = new pbc::RepeatedField<ResolutionVoltageTable>();
    private readonly pbc::RepeatedField<ResolutionVoltageTable> resolutionTableHighList_ = new pbc::RepeatedField<ResolutionVoltageTable>();
    private readonly pbc::RepeatedField<ResolutionVoltageTable> resolutionTableLowList_ = new pbc::RepeatedField<ResolutionVoltageTable>();
    private readonly pbc::RepeatedField<ResolutionVoltageTable> resolutionTableRfonlyList_ = new pbc::RepeatedField<ResolutionVoltageTable>();

    // スキャンスピードに一致するインデックスを返す
    public int GetScanSpeedIndex(uint scanSpeed) {
      // Returns the first index whose value equals scanSpeed, or -1 when there is none. Zero
      // entries never match, so a scanSpeed of 0 always gives -1: with [0, 100, 200], 200 gives 2,
      // 100 gives 1 and 0 gives -1. A duplicated speed resolves to its lowest index.
      for (int i = 0; i < ScanSpeedupersList.Count; i++) {
        if (scanSpeed == ScanSpeedupersList[i] && ScanSpeedupersList[i] != 0) {
          return i;
        }
      }

      return -1;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFCalibrationTableMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the reflection file's message types, which has to stay in step with the order
      // of that file.
      get { return MIVILIAFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Nothing is created here, so all lists start empty and ArraySize starts at 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFCalibrationTableMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFCalibrationTableMSNT(RFCalibrationTableMSNT other) : this() {
      arraySize_ = other.arraySize_;
      scanSpeedupersList_ = other.scanSpeedupersList_.Clone();
      rfTableList_ = other.rfTableList_.Clone();
      resolutionTableUnitList_ = other.resolutionTableUnitList_.Clone();
      resolutionTableHighList_ = other.resolutionTableHighList_.Clone();
      resolutionTableLowList_ = other.resolutionTableLowList_.Clone();
      resolutionTableRfonlyList_ = other.resolutionTableRfonlyList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFCalibrationTableMSNT Clone() {
      return new RFCalibrationTableMSNT(this);
    }

    /// <summary>
    /// Set independently of the lists; this class never compares it with any list's Count.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySize {
      get { return arraySize_; }
      set { arraySize_ = value; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> ScanSpeedupersList {
      get { return scanSpeedupersList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<RFVoltageTable> RfTableList {
      get { return rfTableList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ResolutionVoltageTable> ResolutionTableUnitList {
      get { return resolutionTableUnitList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ResolutionVoltageTable> ResolutionTableHighList {
      get { return resolutionTableHighList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ResolutionVoltageTable> ResolutionTableLowList {
      get { return resolutionTableLowList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ResolutionVoltageTable> ResolutionTableRfonlyList {
      get { return resolutionTableRfonlyList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RFCalibrationTableMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RFCalibrationTableMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ArraySize != other.ArraySize) return false;
      if (!scanSpeedupersList_.Equals(other.scanSpeedupersList_)) return false;
      if (!rfTableList_.Equals(other.rfTableList_)) return false;
      if (!resolutionTableUnitList_.Equals(other.resolutionTableUnitList_)) return false;
      if (!resolutionTableHighList_.Equals(other.resolutionTableHighList_)) return false;
      if (!resolutionTableLowList_.Equals(other.resolutionTableLowList_)) return false;
      if (!resolutionTableRfonlyList_.Equals(other.resolutionTableRfonlyList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // A zero ArraySize adds nothing, as in WriteTo, while every list contributes even when
      // empty, which keeps equal tables at equal hashes.
      int hash = 1;
      if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
      hash ^= scanSpeedupersList_.GetHashCode();
      hash ^= rfTableList_.GetHashCode();
      hash ^= resolutionTableUnitList_.GetHashCode();
      hash ^= resolutionTableHighList_.GetHashCode();
      hash ^= resolutionTableLowList_.GetHashCode();
      hash ^= resolutionTableRfonlyList_.GetHashCode();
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
      scanSpeedupersList_.WriteTo(output, _repeated_scanSpeedupersList_codec);
      rfTableList_.WriteTo(output, _repeated_rfTableList_codec);
      resolutionTableUnitList_.WriteTo(output, _repeated_resolutionTableUnitList_codec);
      resolutionTableHighList_.WriteTo(output, _repeated_resolutionTableHighList_codec);
      resolutionTableLowList_.WriteTo(output, _repeated_resolutionTableLowList_codec);
      resolutionTableRfonlyList_.WriteTo(output, _repeated_resolutionTableRfonlyList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ArraySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySize);
      }
      size += scanSpeedupersList_.CalculateSize(_repeated_scanSpeedupersList_codec);
      size += rfTableList_.CalculateSize(_repeated_rfTableList_codec);
      size += resolutionTableUnitList_.CalculateSize(_repeated_resolutionTableUnitList_codec);
      size += resolutionTableHighList_.CalculateSize(_repeated_resolutionTableHighList_codec);
      size += resolutionTableLowList_.CalculateSize(_repeated_resolutionTableLowList_codec);
      size += resolutionTableRfonlyList_.CalculateSize(_repeated_resolutionTableRfonlyList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFCalibrationTableMSNT other) {
      if (other == null) {
        return;
      }
      if (other.ArraySize != 0) {
        ArraySize = other.ArraySize;
      }
      scanSpeedupersList_.Add(other.scanSpeedupersList_);
      rfTableList_.Add(other.rfTableList_);
      resolutionTableUnitList_.Add(other.resolutionTableUnitList_);
      resolutionTableHighList_.Add(other.resolutionTableHighList_);
      resolutionTableLowList_.Add(other.resolutionTableLowList_);
      resolutionTableRfonlyList_.Add(other.resolutionTableRfonlyList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at end of input; unknown tags are skipped and not kept for
      // later output.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            ArraySize = input.ReadUInt32();
            break;
          }
          // Both encodings share one codec, which reads either a packed block of several values or
          // one unpacked value, depending on the tag.
          case 242:
          case 240: {
            scanSpeedupersList_.AddEntriesFrom(input, _repeated_scanSpeedupersList_codec);
            break;
          }
          case 322: {
            // Each occurrence appends one element, which keeps stream order.
            rfTableList_.AddEntriesFrom(input, _repeated_rfTableList_codec);
            break;
          }
          case 402: {
            resolutionTableUnitList_.AddEntriesFrom(input, _repeated_resolutionTableUnitList_codec);
            break;
          }
          case 482: {
            resolutionTableHighList_.AddEntriesFrom(input, _repeated_resolutionTableHighList_codec);
            break;
          }
          case 562: {
            resolutionTableLowList_.AddEntriesFrom(input, _repeated_resolutionTableLowList_codec);
            break;
          }
          case 642: {
            resolutionTableRfonlyList_.AddEntriesFrom(input, _repeated_resolutionTableRfonlyList_codec);
            break;
          }
        }
      }
    }
  }
}
