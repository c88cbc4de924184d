/*
 * Defines four protobuf message classes for voltage calibration tables. Each class can copy,
 * compare, hash, size, write and read itself through Google.Protobuf streams.
 * ResolutionVoltageTable and VoltageTable_Depended_Mz each pair an ArraySize count with two
 * repeated lists. MzScanOrConstVoltage holds, for one voltage ID, a choice between scanning and a
 * constant voltage, and may also hold a nested VoltageTable_Depended_Mz.
 * VoltageTable_Depended_MzAndScanSpeed keeps a scan-speed list beside a list of
 * VoltageTable_Depended_Mz tables. Serialization follows proto3 rules: scalars equal to their
 * default are neither written nor hashed, repeated uint lists are written packed, and MergeFrom
 * appends lists while overwriting only non-default scalars.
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
  ///電圧値、分解能キャリブレーションテーブル作成用
  /// </summary>
  public sealed class ResolutionVoltageTable : pb::IMessage<ResolutionVoltageTable> {
    /// <summary>
    /// Shared parser whose factory creates a fresh instance for every parse, which
    /// MergeFrom(CodedInputStream) then fills, so parsing always starts from default values.
    /// </summary>
    private static readonly pb::MessageParser<ResolutionVoltageTable> _parser = new pb::MessageParser<ResolutionVoltageTable>(() => new ResolutionVoltageTable());
    /// <summary>
    /// DebuggerNonUserCode makes debuggers step over this member and every other member marked with
    /// it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResolutionVoltageTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 selects this message from the file descriptor's MessageTypes list. Reflection and
      // JSON formatting resolve fields through it, so the index has to match the message's
      // position in SYLEDORFirmwareVoltageTableSetReflection.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[7]; }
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
      // The copy constructor clones both repeated lists, so the copy and the source can be edited
      // independently. ArraySize is a plain value and is simply assigned.
      arraySize_ = other.arraySize_;
      mz10MuList_ = other.mz10MuList_.Clone();
      resolutionList_ = other.resolutionList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResolutionVoltageTable Clone() {
      return new ResolutionVoltageTable(this);
    }

    /// <summary>Field number for the "ArraySize" field.</summary>
    public const int ArraySizeFieldNumber = 10;
    /// <summary>
    /// Stored on its own: nothing in this class ties ArraySize to the counts of Mz10MuList or
    /// ResolutionList, so callers must keep them consistent themselves.
    /// </summary>
    private uint arraySize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySize {
      get { return arraySize_; }
      set {
        arraySize_ = value;
      }
    }

    /// <summary>Field number for the "Mz10MuList" field.</summary>
    public const int Mz10MuListFieldNumber = 30;
    /// <summary>
    /// Tag 242 is field 30 with wire type 2 (30 &lt;&lt; 3 | 2). WriteTo therefore emits this list
    /// packed: one tag, a byte length, then the varint values.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_mz10MuList_codec
        = pb::FieldCodec.ForUInt32(242);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers change its contents in
    /// place instead of replacing it. Clone and both MergeFrom overloads work on this same
    /// instance.
    /// </summary>
    private readonly pbc::RepeatedField<uint> mz10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Mz10MuList {
      get { return mz10MuList_; }
    }

    /// <summary>Field number for the "ResolutionList" field.</summary>
    public const int ResolutionListFieldNumber = 40;
    /// <summary>
    /// Tag 322 is field 40 with wire type 2 (40 &lt;&lt; 3 | 2), so ResolutionList is packed the
    /// same way as Mz10MuList.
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
      // The as-cast turns an object of any other type into null, which the typed overload then
      // reports as unequal.
      return Equals(other as ResolutionVoltageTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResolutionVoltageTable other) {
      // A null argument compares unequal; the reference check that follows short-cuts comparing a
      // message with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ArraySize != other.ArraySize) return false;
      // RepeatedField equality compares elements one by one in order, so the same values in a
      // different order make the tables unequal.
      if(!mz10MuList_.Equals(other.mz10MuList_)) return false;
      if(!resolutionList_.Equals(other.resolutionList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero ArraySize is left out, just as it is left out of the wire form; equal messages
      // still always get equal hashes.
      if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
      hash ^= mz10MuList_.GetHashCode();
      hash ^= resolutionList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the protobuf JsonFormatter, for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Proto3 does not write default values: an ArraySize of 0 produces no bytes, and a reader
      // sees 0 again. Tag 80 is field 10 as a varint (10 << 3 | 0) and fits in one byte.
      if (ArraySize != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(ArraySize);
      }
      // An empty list writes nothing. A non-empty list writes tag 242, the byte length, then the
      // packed values.
      mz10MuList_.WriteTo(output, _repeated_mz10MuList_codec);
      resolutionList_.WriteTo(output, _repeated_resolutionList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits. Example: an ArraySize of 300 costs 1 tag byte
      // plus 2 varint bytes, so 3 bytes before the lists are added.
      int size = 0;
      if (ArraySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySize);
      }
      size += mz10MuList_.CalculateSize(_repeated_mz10MuList_codec);
      size += resolutionList_.CalculateSize(_repeated_resolutionList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResolutionVoltageTable other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Merging follows protobuf rules: a non-zero scalar overwrites, a zero one keeps the current
      // value, and lists are appended. Merging a table with 3 entries into one with 2 yields 5
      // entries, and ArraySize takes the other's value unless that value is 0.
      if (other.ArraySize != 0) {
        ArraySize = other.ArraySize;
      }
      mz10MuList_.Add(other.mz10MuList_);
      resolutionList_.Add(other.resolutionList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. Fields may arrive in any order, and a repeated scalar tag overwrites the earlier
      // value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so re-serializing a parsed message drops
            // any field this class does not know.
            input.SkipLastField();
            break;
          case 80: {
            ArraySize = input.ReadUInt32();
            break;
          }
          // 242 is the packed form of field 30 and 240 the unpacked varint form (30 << 3 | 0).
          // AddEntriesFrom accepts either and appends to the list in both cases.
          case 242:
          case 240: {
            mz10MuList_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
            break;
          }
          // Likewise, 322 and 320 are the packed and unpacked forms of field 40.
          case 322:
          case 320: {
            resolutionList_.AddEntriesFrom(input, _repeated_resolutionList_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///分解能-Mz特性、Mz特性、VLineScan時用
  ///排他的な電圧ID毎
  /// </summary>
  public sealed class MzScanOrConstVoltage : pb::IMessage<MzScanOrConstVoltage> {
    private static readonly pb::MessageParser<MzScanOrConstVoltage> _parser = new pb::MessageParser<MzScanOrConstVoltage>(() => new MzScanOrConstVoltage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MzScanOrConstVoltage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in the reflection descriptor's MessageTypes; it must match this message's position
      // there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MzScanOrConstVoltage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MzScanOrConstVoltage(MzScanOrConstVoltage other) : this() {
      // The enum and float fields are copied as values. The nested table is deep-copied through
      // its Clone, and when the source has none the copy stays null.
      id_ = other.id_;
      scanOrConstUse_ = other.scanOrConstUse_;
      constVoltageV_ = other.constVoltageV_;
      VoltageDependedMz = other.voltageDependedMz_ != null ? other.VoltageDependedMz.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MzScanOrConstVoltage Clone() {
      return new MzScanOrConstVoltage(this);
    }

    /// <summary>Field number for the "Id" field.</summary>
    public const int IdFieldNumber = 10;
    /// <summary>
    /// ComsvMcp is the initial value and is also treated as unset by WriteTo, GetHashCode and
    /// MergeFrom. An Id of ComsvMcp is therefore never written and never overrides another Id
    /// during a merge.
    /// </summary>
    private global::Calvetix.SYLEDOR.CoMSVoltageID id_ = global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CoMSVoltageID Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "Scan_orConstUse" field.</summary>
    public const int ScanOrConstUseFieldNumber = 20;
    /// <summary>
    /// MscUseScan is the initial value and is treated as unset in the same way, so choosing it
    /// leaves the wire form unchanged.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.MzScanOrConst scanOrConstUse_ = global::Calvetix.SYLEDOR.Device.MzScanOrConst.MscUseScan;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MzScanOrConst ScanOrConstUse {
      get { return scanOrConstUse_; }
      set {
        scanOrConstUse_ = value;
      }
    }

    /// <summary>Field number for the "ConstVoltageV" field.</summary>
    public const int ConstVoltageVFieldNumber = 30;
    /// <summary>
    /// 0F is the unset value: a constant voltage of exactly zero is not written and reads back as
    /// zero anyway.
    /// </summary>
    private float constVoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ConstVoltageV {
      get { return constVoltageV_; }
      set {
        constVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "VoltageDependedMz" field.</summary>
    public const int VoltageDependedMzFieldNumber = 40;
    /// <summary>
    /// Null until assigned, merged or read. Unlike the scalars, presence is tested with a null
    /// check, so an empty but assigned table is still written.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz voltageDependedMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz VoltageDependedMz {
      get { return voltageDependedMz_; }
      set {
        voltageDependedMz_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MzScanOrConstVoltage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MzScanOrConstVoltage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (ScanOrConstUse != other.ScanOrConstUse) return false;
      if (ConstVoltageV != other.ConstVoltageV) return false;
      // object.Equals handles null on either side and otherwise calls the nested table's Equals,
      // so two messages that both lack a table compare equal.
      if (!object.Equals(VoltageDependedMz, other.VoltageDependedMz)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields add to the hash, matching what WriteTo would emit.
      if (Id != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) hash ^= Id.GetHashCode();
      if (ScanOrConstUse != global::Calvetix.SYLEDOR.Device.MzScanOrConst.MscUseScan) hash ^= ScanOrConstUse.GetHashCode();
      if (ConstVoltageV != 0F) hash ^= ConstVoltageV.GetHashCode();
      if (voltageDependedMz_ != null) hash ^= VoltageDependedMz.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Id is field 10 as a varint, so it uses the one-byte tag 80.
      if (Id != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Id);
      }
      if (ScanOrConstUse != global::Calvetix.SYLEDOR.Device.MzScanOrConst.MscUseScan) {
        // Field 20 as a varint is tag 160, and the tag varint needs two bytes: 160 & 127 = 32,
        // plus the continuation bit, gives 160, then 160 >> 7 gives 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ScanOrConstUse);
      }
      if (ConstVoltageV != 0F) {
        // Field 30 with wire type 5 (fixed 32-bit) is tag 245, written as bytes 245 and 1. The
        // float that follows always takes 4 bytes.
        output.WriteRawTag(245, 1);
        output.WriteFloat(ConstVoltageV);
      }
      if (voltageDependedMz_ != null) {
        // Field 40, length-delimited, is tag 322, written as bytes 194 and 2 (322 & 127 = 66, OR
        // 128 = 194; 322 >> 7 = 2). WriteMessage writes the nested size before the nested bytes.
        output.WriteRawTag(194, 2);
        output.WriteMessage(VoltageDependedMz);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Sizes match the tags above: 1 byte for field 10 and 2 for fields 20 to 40. Example: a
      // non-default ScanOrConstUse whose number is below 128, together with ConstVoltageV 1.5,
      // gives 2 + 1 + 2 + 4 = 9 bytes.
      int size = 0;
      if (Id != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Id);
      }
      if (ScanOrConstUse != global::Calvetix.SYLEDOR.Device.MzScanOrConst.MscUseScan) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ScanOrConstUse);
      }
      if (ConstVoltageV != 0F) {
        size += 2 + 4;
      }
      if (voltageDependedMz_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VoltageDependedMz);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MzScanOrConstVoltage other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      if (other.Id != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) {
        Id = other.Id;
      }
      if (other.ScanOrConstUse != global::Calvetix.SYLEDOR.Device.MzScanOrConst.MscUseScan) {
        ScanOrConstUse = other.ScanOrConstUse;
      }
      if (other.ConstVoltageV != 0F) {
        ConstVoltageV = other.ConstVoltageV;
      }
      // The nested table is merged field by field, with an empty one created first if needed. Its
      // lists are therefore extended rather than replaced.
      if (other.voltageDependedMz_ != null) {
        if (voltageDependedMz_ == null) {
          voltageDependedMz_ = new global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz();
        }
        VoltageDependedMz.MergeFrom(other.VoltageDependedMz);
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
            // The raw int is cast to the enum without a range check, so a number with no named
            // member is kept as it is.
            Id = (global::Calvetix.SYLEDOR.CoMSVoltageID) input.ReadEnum();
            break;
          }
          // Only the wire types WriteTo produces are recognized; the same field sent with another
          // wire type falls to the default branch and is skipped.
          case 160: {
            ScanOrConstUse = (global::Calvetix.SYLEDOR.Device.MzScanOrConst) input.ReadEnum();
            break;
          }
          case 245: {
            ConstVoltageV = input.ReadFloat();
            break;
          }
          // A repeated occurrence of field 40 merges into the existing table instead of replacing
          // it, as protobuf requires for embedded messages.
          case 322: {
            if (voltageDependedMz_ == null) {
              voltageDependedMz_ = new global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz();
            }
            input.ReadMessage(voltageDependedMz_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds one voltage ID, an ArraySize, a list of scan speeds and a list of
  /// VoltageTable_Depended_Mz tables. The code keeps the two lists and ArraySize independent of one
  /// another.
  /// </summary>
  public sealed class VoltageTable_Depended_MzAndScanSpeed : pb::IMessage<VoltageTable_Depended_MzAndScanSpeed> {
    private static readonly pb::MessageParser<VoltageTable_Depended_MzAndScanSpeed> _parser = new pb::MessageParser<VoltageTable_Depended_MzAndScanSpeed>(() => new VoltageTable_Depended_MzAndScanSpeed());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VoltageTable_Depended_MzAndScanSpeed> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the reflection descriptor's MessageTypes.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable_Depended_MzAndScanSpeed() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable_Depended_MzAndScanSpeed(VoltageTable_Depended_MzAndScanSpeed other) : this() {
      coMSVoltageID_ = other.coMSVoltageID_;
      arraySize_ = other.arraySize_;
      // Both lists are cloned. RepeatedField.Clone also clones message elements, so the copy
      // shares no table with the source.
      scanSpeedupersList_ = other.scanSpeedupersList_.Clone();
      voltageTableDependedMzList_ = other.voltageTableDependedMzList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable_Depended_MzAndScanSpeed Clone() {
      return new VoltageTable_Depended_MzAndScanSpeed(this);
    }

    /// <summary>Field number for the "CoMSVoltageID" field.</summary>
    public const int CoMSVoltageIDFieldNumber = 10;
    private global::Calvetix.SYLEDOR.CoMSVoltageID coMSVoltageID_ = global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CoMSVoltageID CoMSVoltageID {
      get { return coMSVoltageID_; }
      set {
        coMSVoltageID_ = value;
      }
    }

    /// <summary>Field number for the "ArraySize" field.</summary>
    public const int ArraySizeFieldNumber = 20;
    private uint arraySize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySize {
      get { return arraySize_; }
      set {
        arraySize_ = value;
      }
    }

    /// <summary>Field number for the "ScanSpeedupersList" field.</summary>
    public const int ScanSpeedupersListFieldNumber = 30;
    private static readonly pb::FieldCodec<uint> _repeated_scanSpeedupersList_codec
        = pb::FieldCodec.ForUInt32(242);
    private readonly pbc::RepeatedField<uint> scanSpeedupersList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> ScanSpeedupersList {
      get { return scanSpeedupersList_; }
    }

    /// <summary>Field number for the "VoltageTableDependedMzList" field.</summary>
    public const int VoltageTableDependedMzListFieldNumber = 40;
    /// <summary>
    /// Message lists are never packed: each table is written with its own tag 322 and length, and
    /// ForMessage uses its Parser to build one new element per occurrence.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz> _repeated_voltageTableDependedMzList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz> voltageTableDependedMzList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz> VoltageTableDependedMzList {
      get { return voltageTableDependedMzList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VoltageTable_Depended_MzAndScanSpeed);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VoltageTable_Depended_MzAndScanSpeed other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CoMSVoltageID != other.CoMSVoltageID) return false;
      if (ArraySize != other.ArraySize) return false;
      if(!scanSpeedupersList_.Equals(other.scanSpeedupersList_)) return false;
      // The message list is compared element by element in order, calling each table's Equals.
      if(!voltageTableDependedMzList_.Equals(other.voltageTableDependedMzList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (CoMSVoltageID != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) hash ^= CoMSVoltageID.GetHashCode();
      if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
      hash ^= scanSpeedupersList_.GetHashCode();
      hash ^= voltageTableDependedMzList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CoMSVoltageID != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) {
        output.WriteRawTag(80);
        output.WriteEnum((int) CoMSVoltageID);
      }
      if (ArraySize != 0) {
        // Here ArraySize is field 20, so it takes the two-byte tag 160, 1 rather than the tag 80
        // it uses in the other two tables.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ArraySize);
      }
      scanSpeedupersList_.WriteTo(output, _repeated_scanSpeedupersList_codec);
      voltageTableDependedMzList_.WriteTo(output, _repeated_voltageTableDependedMzList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CoMSVoltageID != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CoMSVoltageID);
      }
      if (ArraySize != 0) {
        // The 2 counts those two tag bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ArraySize);
      }
      size += scanSpeedupersList_.CalculateSize(_repeated_scanSpeedupersList_codec);
      size += voltageTableDependedMzList_.CalculateSize(_repeated_voltageTableDependedMzList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VoltageTable_Depended_MzAndScanSpeed other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      if (other.CoMSVoltageID != global::Calvetix.SYLEDOR.CoMSVoltageID.ComsvMcp) {
        CoMSVoltageID = other.CoMSVoltageID;
      }
      if (other.ArraySize != 0) {
        ArraySize = other.ArraySize;
      }
      scanSpeedupersList_.Add(other.scanSpeedupersList_);
      // Appends the other message's tables after the existing ones, keeping their order.
      voltageTableDependedMzList_.Add(other.voltageTableDependedMzList_);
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
            CoMSVoltageID = (global::Calvetix.SYLEDOR.CoMSVoltageID) input.ReadEnum();
            break;
          }
          case 160: {
            ArraySize = input.ReadUInt32();
            break;
          }
          case 242:
          case 240: {
            scanSpeedupersList_.AddEntriesFrom(input, _repeated_scanSpeedupersList_codec);
            break;
          }
          // Only 322 is accepted for the table list, since embedded messages have no packed form;
          // each occurrence appends one parsed table.
          case 322: {
            voltageTableDependedMzList_.AddEntriesFrom(input, _repeated_voltageTableDependedMzList_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///スキャン速度-Mz-電圧特性用
  /// </summary>
  public sealed class VoltageTable_Depended_Mz : pb::IMessage<VoltageTable_Depended_Mz> {
    private static readonly pb::MessageParser<VoltageTable_Depended_Mz> _parser = new pb::MessageParser<VoltageTable_Depended_Mz>(() => new VoltageTable_Depended_Mz());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VoltageTable_Depended_Mz> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 in the reflection descriptor's MessageTypes.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable_Depended_Mz() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable_Depended_Mz(VoltageTable_Depended_Mz other) : this() {
      arraySize_ = other.arraySize_;
      mz10MuList_ = other.mz10MuList_.Clone();
      voltageVList_ = other.voltageVList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable_Depended_Mz Clone() {
      return new VoltageTable_Depended_Mz(this);
    }

    /// <summary>Field number for the "ArraySize" field.</summary>
    public const int ArraySizeFieldNumber = 10;
    /// <summary>
    /// As in ResolutionVoltageTable, ArraySize is stored independently of the counts of Mz10MuList
    /// and VoltageVList.
    /// </summary>
    private uint arraySize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySize {
      get { return arraySize_; }
      set {
        arraySize_ = value;
      }
    }

    /// <summary>Field number for the "Mz10MuList" field.</summary>
    public const int Mz10MuListFieldNumber = 30;
    private static readonly pb::FieldCodec<uint> _repeated_mz10MuList_codec
        = pb::FieldCodec.ForUInt32(242);
    private readonly pbc::RepeatedField<uint> mz10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Mz10MuList {
      get { return mz10MuList_; }
    }

    /// <summary>Field number for the "VoltageVList" field.</summary>
    public const int VoltageVListFieldNumber = 40;
    /// <summary>
    /// VoltageVList holds UnionType_32bit messages under tag 322, one tag and length per element,
    /// unlike the packed uint list at field 30.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.UnionType_32bit> _repeated_voltageVList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.UnionType_32bit.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.UnionType_32bit> voltageVList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.UnionType_32bit>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.UnionType_32bit> VoltageVList {
      get { return voltageVList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VoltageTable_Depended_Mz);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VoltageTable_Depended_Mz other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ArraySize != other.ArraySize) return false;
      if(!mz10MuList_.Equals(other.mz10MuList_)) return false;
      if(!voltageVList_.Equals(other.voltageVList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
      hash ^= mz10MuList_.GetHashCode();
      // Each list hashes its elements, so reordering or changing any voltage entry changes the
      // hash.
      hash ^= voltageVList_.GetHashCode();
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
      mz10MuList_.WriteTo(output, _repeated_mz10MuList_codec);
      // Mz10MuList is written before the voltage entries, so fields appear on the wire in
      // field-number order.
      voltageVList_.WriteTo(output, _repeated_voltageVList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ArraySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySize);
      }
      size += mz10MuList_.CalculateSize(_repeated_mz10MuList_codec);
      // Each message element costs 2 tag bytes, a length varint and its own size, all summed by
      // the codec.
      size += voltageVList_.CalculateSize(_repeated_voltageVList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VoltageTable_Depended_Mz other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      if (other.ArraySize != 0) {
        ArraySize = other.ArraySize;
      }
      mz10MuList_.Add(other.mz10MuList_);
      // Appends in order. The two lists stay the same length only if the other message's lists
      // match in length as well: 2 + 3 entries give 5 in both lists, but 2 + 3 and 2 + 4 give 5
      // and 6.
      voltageVList_.Add(other.voltageVList_);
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
          // Both the packed and unpacked encodings of field 30 are accepted, as in
          // ResolutionVoltageTable.
          case 242:
          case 240: {
            mz10MuList_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
            break;
          }
          case 322: {
            // Each occurrence of tag 322 parses one UnionType_32bit through the codec's Parser and
            // appends it.
            voltageVList_.AddEntriesFrom(input, _repeated_voltageVList_codec);
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
