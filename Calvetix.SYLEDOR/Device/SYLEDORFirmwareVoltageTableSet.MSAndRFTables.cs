/*
 * Holds three protobuf messages that make up a voltage table. MS_VoltageTable carries two size
 * fields, a list of per-ID voltages, a list of mass-and-speed voltage tables and one
 * RFCalibrationTable. That RFCalibrationTable keeps a scan-speed list whose positions line up with
 * a list of RFVoltageTable entries and a list of resolution tables. Each message reads and writes
 * its fields through CodedInputStream and CodedOutputStream, and clones, compares and merges field
 * by field. The helpers at the end of each class scan these lists linearly, find an entry by key
 * and read or change it in place, so edits show up in the next serialization; zero entries in the
 * scan-speed and mass lists are treated as padding after the used ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Linq;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  /// <summary>
  /// 電圧テーブル（の共通情報）
  /// </summary>
  public sealed partial class MS_VoltageTable : pb::IMessage<MS_VoltageTable> {
    /// <summary>
    /// The parser builds instances through the public constructor, so a parsed MS_VoltageTable runs
    /// OnConstruction and already has a calibration table before any bytes are read.
    /// </summary>
    private static readonly pb::MessageParser<MS_VoltageTable> _parser = new pb::MessageParser<MS_VoltageTable>(() => new MS_VoltageTable());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MS_VoltageTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is this message's position in the file descriptor's message list; it must stay in
      // step with that order or reflection and JSON formatting will describe the wrong type.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[4]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MS_VoltageTable() {
      // OnConstruction is implemented further down in this class and creates an empty
      // CalibrationTable, so a new instance starts with a non-null calibration table.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MS_VoltageTable(MS_VoltageTable other) : this() {
      arraySizeConstOrDependentMz_ = other.arraySizeConstOrDependentMz_;
      arraySizeMzAndSpeedScan_ = other.arraySizeMzAndSpeedScan_;
      CalibrationTable = other.calibrationTable_ != null ? other.CalibrationTable.Clone() : null;
      // The lists are cloned, so the copy gets new list instances rather than sharing the
      // source's.
      voltageMzScanOrConstList_ = other.voltageMzScanOrConstList_.Clone();
      voltageMzAndSpeedScanList_ = other.voltageMzAndSpeedScanList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MS_VoltageTable Clone() {
      return new MS_VoltageTable(this);
    }

    /// <summary>Field number for the "ArraySizeConstOrDependentMz" field.</summary>
    public const int ArraySizeConstOrDependentMzFieldNumber = 10;
    /// <summary>
    /// A plain uint with no link in this code to the count of either list; zero counts as unset and
    /// is not written out.
    /// </summary>
    private uint arraySizeConstOrDependentMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySizeConstOrDependentMz {
      get { return arraySizeConstOrDependentMz_; }
      set {
        arraySizeConstOrDependentMz_ = value;
      }
    }

    /// <summary>Field number for the "ArraySizeMzAndSpeedScan" field.</summary>
    public const int ArraySizeMzAndSpeedScanFieldNumber = 20;
    private uint arraySizeMzAndSpeedScan_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySizeMzAndSpeedScan {
      get { return arraySizeMzAndSpeedScan_; }
      set {
        arraySizeMzAndSpeedScan_ = value;
      }
    }

    /// <summary>Field number for the "CalibrationTable" field.</summary>
    public const int CalibrationTableFieldNumber = 30;
    /// <summary>
    /// Starts non-null because of OnConstruction, but the setter accepts null, and WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom each check for null before touching it.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.RFCalibrationTable calibrationTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.RFCalibrationTable CalibrationTable {
      get { return calibrationTable_; }
      set {
        calibrationTable_ = value;
      }
    }

    /// <summary>Field number for the "VoltageMzScanOrConstList" field.</summary>
    public const int VoltageMzScanOrConstListFieldNumber = 40;
    /// <summary>
    /// 322 is the wire tag for field 40 with wire type 2, (40 &lt;&lt; 3) | 2; each element is
    /// written as its own length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.MzScanOrConstVoltage> _repeated_voltageMzScanOrConstList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.Device.MzScanOrConstVoltage.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.MzScanOrConstVoltage> voltageMzScanOrConstList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.MzScanOrConstVoltage>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.MzScanOrConstVoltage> VoltageMzScanOrConstList {
      get { return voltageMzScanOrConstList_; }
    }

    /// <summary>Field number for the "VoltageMzAndSpeedScanList" field.</summary>
    public const int VoltageMzAndSpeedScanListFieldNumber = 50;
    /// <summary>
    /// 402 is the tag for field 50 with wire type 2, (50 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_MzAndScanSpeed> _repeated_voltageMzAndSpeedScanList_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_MzAndScanSpeed.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_MzAndScanSpeed> voltageMzAndSpeedScanList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_MzAndScanSpeed>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_MzAndScanSpeed> VoltageMzAndSpeedScanList {
      get { return voltageMzAndSpeedScanList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MS_VoltageTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MS_VoltageTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ArraySizeConstOrDependentMz != other.ArraySizeConstOrDependentMz) return false;
      if (ArraySizeMzAndSpeedScan != other.ArraySizeMzAndSpeedScan) return false;
      if (!object.Equals(CalibrationTable, other.CalibrationTable)) return false;
      if(!voltageMzScanOrConstList_.Equals(other.voltageMzScanOrConstList_)) return false;
      if(!voltageMzAndSpeedScanList_.Equals(other.voltageMzAndSpeedScanList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at their default value are skipped, matching the way WriteTo omits them; XOR over
      // the rest gives equal hashes for objects that Equals treats as equal.
      int hash = 1;
      if (ArraySizeConstOrDependentMz != 0) hash ^= ArraySizeConstOrDependentMz.GetHashCode();
      if (ArraySizeMzAndSpeedScan != 0) hash ^= ArraySizeMzAndSpeedScan.GetHashCode();
      if (calibrationTable_ != null) hash ^= CalibrationTable.GetHashCode();
      hash ^= voltageMzScanOrConstList_.GetHashCode();
      hash ^= voltageMzAndSpeedScanList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field 10 as a varint has tag (10 << 3) | 0 = 80, which fits in one byte.
      if (ArraySizeConstOrDependentMz != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(ArraySizeConstOrDependentMz);
      }
      if (ArraySizeMzAndSpeedScan != 0) {
        // Field 20 gives tag 160, which is above 127 and so takes two varint bytes, 160 then 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ArraySizeMzAndSpeedScan);
      }
      if (calibrationTable_ != null) {
        // Tag 242 is field 30 with wire type 2; after the default constructor this block runs even
        // for an otherwise empty table and writes an empty nested message of three bytes, two tag
        // bytes plus a zero length.
        output.WriteRawTag(242, 1);
        output.WriteMessage(CalibrationTable);
      }
      voltageMzScanOrConstList_.WriteTo(output, _repeated_voltageMzScanOrConstList_codec);
      voltageMzAndSpeedScanList_.WriteTo(output, _repeated_voltageMzAndSpeedScanList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo step by step; a field added to one must be added to the other, or the
      // length prefix an enclosing message writes will not match the bytes actually written.
      int size = 0;
      if (ArraySizeConstOrDependentMz != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySizeConstOrDependentMz);
      }
      if (ArraySizeMzAndSpeedScan != 0) {
        // 2 is the byte count of the two-byte tag for field 20; the same holds for field 30 below.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ArraySizeMzAndSpeedScan);
      }
      if (calibrationTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalibrationTable);
      }
      size += voltageMzScanOrConstList_.CalculateSize(_repeated_voltageMzScanOrConstList_codec);
      size += voltageMzAndSpeedScanList_.CalculateSize(_repeated_voltageMzAndSpeedScanList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MS_VoltageTable other) {
      if (other == null) {
        return;
      }
      if (other.ArraySizeConstOrDependentMz != 0) {
        ArraySizeConstOrDependentMz = other.ArraySizeConstOrDependentMz;
      }
      if (other.ArraySizeMzAndSpeedScan != 0) {
        ArraySizeMzAndSpeedScan = other.ArraySizeMzAndSpeedScan;
      }
      if (other.calibrationTable_ != null) {
        // The nested table is merged recursively instead of replaced, and the lists below are
        // appended to, not overwritten, so merging the same source twice doubles the list entries.
        if (calibrationTable_ == null) {
          calibrationTable_ = new global::Calvetix.SYLEDOR.Device.RFCalibrationTable();
        }
        CalibrationTable.MergeFrom(other.CalibrationTable);
      }
      voltageMzScanOrConstList_.Add(other.voltageMzScanOrConstList_);
      voltageMzAndSpeedScanList_.Add(other.voltageMzAndSpeedScanList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-delimited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so fields this class does not know are lost
            // on a read-then-write round trip.
            input.SkipLastField();
            break;
          case 80: {
            ArraySizeConstOrDependentMz = input.ReadUInt32();
            break;
          }
          // The case label is the decoded tag value 160, not the first raw byte; ReadTag has
          // already joined the two varint bytes.
          case 160: {
            ArraySizeMzAndSpeedScan = input.ReadUInt32();
            break;
          }
          case 242: {
            // Normally already non-null from OnConstruction, so incoming bytes merge into that
            // existing instance, and repeated occurrences of field 30 merge together.
            if (calibrationTable_ == null) {
              calibrationTable_ = new global::Calvetix.SYLEDOR.Device.RFCalibrationTable();
            }
            input.ReadMessage(calibrationTable_);
            break;
          }
          case 322: {
            voltageMzScanOrConstList_.AddEntriesFrom(input, _repeated_voltageMzScanOrConstList_codec);
            break;
          }
          case 402: {
            voltageMzAndSpeedScanList_.AddEntriesFrom(input, _repeated_voltageMzAndSpeedScanList_codec);
            break;
          }
        }
      }
    }

    #region Extensions

    partial void OnConstruction()
    {
        // Runs on every constructor path, including the parser and the copy constructor, which
        // then overwrites the value.
        CalibrationTable = new global::Calvetix.SYLEDOR.Device.RFCalibrationTable();
    }

    /// <summary>
    /// 定数電圧を取りだす
    /// </summary>
    public float GetConstVoltage(Calvetix.SYLEDOR.CoMSVoltageID voltageId)
    {
        // Takes the first entry whose Id matches; later entries with the same Id are never read.
        var target = VoltageMzScanOrConstList.FirstOrDefault(x => x.Id == voltageId);
        if (target == null)
        {
            // An ID missing from the list is an error rather than a default voltage; the exception
            // carries no parameter name or message.
            throw new ArgumentOutOfRangeException(); // 必須
        }

        return target.ConstVoltageV;
    }
    

    /// <summary>
    /// 定数電圧を書き換え
    /// </summary>
    public void SetConstVoltage(Calvetix.SYLEDOR.CoMSVoltageID voltageId, float voltage)
    {
        // Changes the first matching entry in place, so the new voltage lives in the list element
        // and goes out with the next WriteTo; a duplicate Id later in the list keeps its old
        // value.
        var target = VoltageMzScanOrConstList.FirstOrDefault(x => x.Id == voltageId);
        if (target == null)
        {
            throw new ArgumentOutOfRangeException(); // 必須
        }

        target.ConstVoltageV = voltage;
    }
    

    #endregion

  }

  /// <summary>
  /// RF（QP）電圧テーブルのキャリブレーションテーブル
  /// </summary>
  public sealed partial class RFCalibrationTable : pb::IMessage<RFCalibrationTable> {
    private static readonly pb::MessageParser<RFCalibrationTable> _parser = new pb::MessageParser<RFCalibrationTable>(() => new RFCalibrationTable());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFCalibrationTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 is this message's position in the same descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[5]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFCalibrationTable() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFCalibrationTable(RFCalibrationTable other) : this() {
      arraySize_ = other.arraySize_;
      scanSpeedupersList_ = other.scanSpeedupersList_.Clone();
      rfTableList_ = other.rfTableList_.Clone();
      resolutionTableUnitList_ = other.resolutionTableUnitList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFCalibrationTable Clone() {
      return new RFCalibrationTable(this);
    }

    /// <summary>Field number for the "ArraySize" field.</summary>
    public const int ArraySizeFieldNumber = 10;
    private uint arraySize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySize {
      get { return arraySize_; }
      set {
        arraySize_ = value;
      }
    }

    /// <summary>Field number for the "scanSpeedupersList" field.</summary>
    public const int ScanSpeedupersListFieldNumber = 30;
    /// <summary>
    /// 242 is field 30 with wire type 2, the packed form: all values go into one length-delimited
    /// block of varints.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_scanSpeedupersList_codec
        = pb::FieldCodec.ForUInt32(242);
    /// <summary>
    /// Position i in this list is the key for RfTableList[i] and ResolutionTableUnitList[i], so the
    /// three lists must be kept in parallel; a zero entry marks the end of the used speeds.
    /// </summary>
    private readonly pbc::RepeatedField<uint> scanSpeedupersList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> ScanSpeedupersList {
      get { return scanSpeedupersList_; }
    }

    /// <summary>Field number for the "RfTableList" field.</summary>
    public const int RfTableListFieldNumber = 40;
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.RFVoltageTable> _repeated_rfTableList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.Device.RFVoltageTable.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.RFVoltageTable> rfTableList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.RFVoltageTable>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.RFVoltageTable> RfTableList {
      get { return rfTableList_; }
    }

    /// <summary>Field number for the "ResolutionTableUnitList" field.</summary>
    public const int ResolutionTableUnitListFieldNumber = 50;
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.ResolutionVoltageTable> _repeated_resolutionTableUnitList_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.SYLEDOR.Device.ResolutionVoltageTable.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.ResolutionVoltageTable> resolutionTableUnitList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.ResolutionVoltageTable>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.ResolutionVoltageTable> ResolutionTableUnitList {
      get { return resolutionTableUnitList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RFCalibrationTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RFCalibrationTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ArraySize != other.ArraySize) return false;
      if(!scanSpeedupersList_.Equals(other.scanSpeedupersList_)) return false;
      if(!rfTableList_.Equals(other.rfTableList_)) return false;
      if(!resolutionTableUnitList_.Equals(other.resolutionTableUnitList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
      hash ^= scanSpeedupersList_.GetHashCode();
      hash ^= rfTableList_.GetHashCode();
      hash ^= resolutionTableUnitList_.GetHashCode();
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ArraySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySize);
      }
      // The packed size covers the tag, the length prefix and every varint, and is zero for an
      // empty list.
      size += scanSpeedupersList_.CalculateSize(_repeated_scanSpeedupersList_codec);
      size += rfTableList_.CalculateSize(_repeated_rfTableList_codec);
      size += resolutionTableUnitList_.CalculateSize(_repeated_resolutionTableUnitList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFCalibrationTable other) {
      if (other == null) {
        return;
      }
      if (other.ArraySize != 0) {
        ArraySize = other.ArraySize;
      }
      // Appending the other's speeds and tables at the end keeps the three lists aligned only if
      // both sides were aligned before the merge.
      scanSpeedupersList_.Add(other.scanSpeedupersList_);
      rfTableList_.Add(other.rfTableList_);
      resolutionTableUnitList_.Add(other.resolutionTableUnitList_);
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
          // 240 is field 30 as a single unpacked varint and 242 the packed form; accepting both
          // lets either encoding fill the same list.
          case 240:
          case 242: {
            scanSpeedupersList_.AddEntriesFrom(input, _repeated_scanSpeedupersList_codec);
            break;
          }
          case 322: {
            rfTableList_.AddEntriesFrom(input, _repeated_rfTableList_codec);
            break;
          }
          case 402: {
            resolutionTableUnitList_.AddEntriesFrom(input, _repeated_resolutionTableUnitList_codec);
            break;
          }
        }
      }
    }

    #region Extensions

    /// <summary>
    /// （指定したスキャンスピード、質量値での）分解能を返す
    /// </summary>
    public uint GetResolutionDA(uint scanSpeed, uint mz_10amu) {
      
      // Tries every position whose speed equals scanSpeed, not just the first, and within it each
      // mass; with speeds [100, 200] and ResolutionTableUnitList[1].Mz10MuList [500, 1000],
      // GetResolutionDA(200, 1000) matches at i = 1, j = 1 and returns ResolutionList[1].
      for (int i = 0; i < ScanSpeedupersList.Count; i++)
      {
        if (scanSpeed == ScanSpeedupersList[i])
        {
            // Indexes ResolutionTableUnitList by the speed position and ResolutionList by the mass
            // position, so each must be at least as long as the list it is paired with.
            for(int j = 0; j < ResolutionTableUnitList[i].Mz10MuList.Count; j++)
            {
                if (ResolutionTableUnitList[i].Mz10MuList[j] == mz_10amu)
                {
                  return ResolutionTableUnitList[i].ResolutionList[j];
                }
            }
        }
      }

      // Reached when no speed matches or when no mass matches under any matching speed; both cases
      // raise the same exception.
      throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// （指定したスキャンスピード、質量値での）分解能を設定する
    /// </summary>
    public void SetResolutionDA(uint scanSpeed, uint mz_10amu, uint da)
    {
        // Same search as GetResolutionDA; only the first matching mass under the first speed that
        // has it is changed, in place in the stored resolution table.
        for (int i = 0; i < ScanSpeedupersList.Count; i++)
        {
            if (scanSpeed == ScanSpeedupersList[i])
            {
                for (int j = 0; j < ResolutionTableUnitList[i].Mz10MuList.Count; j++)
                {
                    if (ResolutionTableUnitList[i].Mz10MuList[j] == mz_10amu)
                    {
                        ResolutionTableUnitList[i].ResolutionList[j] = da;
                        return;
                    }
                }
            }
        }

        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// 指定したスキャンスピードのRFテーブルを返す
    /// （テーブルの参照を返します）
    /// </summary>
    public RFVoltageTable GetRFVoltageTableRef(uint scanSpeed)
    {
      // Returns the stored element, not a clone, so the caller's changes go straight into this
      // calibration table; null means no speed matched. Unlike GetScanSpeedIndex, a scanSpeed of 0
      // can match a zero padding entry here.
      for (int i = 0; i < ScanSpeedupersList.Count; i++)
      {
        if (scanSpeed == ScanSpeedupersList[i])
        {
          return RfTableList[i];
        }
      }
      return null;
    }

    /// <summary>
    /// 指定したスキャンスピードのインデックスを返す
    /// </summary>
    public int GetScanSpeedIndex(uint scanSpeed)
    {
        for (int i = 0; i < ScanSpeedupersList.Count; i++)
        {
            // The non-zero check stops a query for 0 from matching padding; for [100, 0, 0],
            // GetScanSpeedIndex(0) returns -1 while GetScanSpeedIndex(100) returns 0.
            if ((scanSpeed == ScanSpeedupersList[i]) && (ScanSpeedupersList[i] != 0))
            {
                return i;
            }
        }
        return -1;
    }
    
    /// <summary>
    /// 有効なスキャンスピードの数を返す
    /// </summary>
    public int GetEffectiveScanSpeedCount()
    {
        // Counts only the leading run of non-zero speeds; for [100, 200, 0, 300] it returns 2, and
        // an empty list gives 0.
        int count = 0;
        for (int i = 0; i < ScanSpeedupersList.Count; i++)
        {
            if (ScanSpeedupersList[i] == 0) break;   // 最大数が決まっているので、0が出たら抜ける
            count++;
        }

        return count;
    }
    #endregion

  }

  /// <summary>
  /// RF電圧テーブル
  /// スキャンスピードごとの
  /// </summary>
  public sealed partial class RFVoltageTable : pb::IMessage<RFVoltageTable>, scg::IEnumerable<(uint mz_10mu, uint rfDigit)> {
    /// <summary>
    /// Pairs each mass in Mz10MuList with the RF digit at the same position in RfDigitList, and the
    /// class enumerates those pairs directly.
    /// </summary>
    private static readonly pb::MessageParser<RFVoltageTable> _parser = new pb::MessageParser<RFVoltageTable>(() => new RFVoltageTable());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFVoltageTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[6]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFVoltageTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFVoltageTable(RFVoltageTable other) : this() {
      arraySize_ = other.arraySize_;
      mz10MuList_ = other.mz10MuList_.Clone();
      rfDigitList_ = other.rfDigitList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFVoltageTable Clone() {
      return new RFVoltageTable(this);
    }

    /// <summary>Field number for the "ArraySize" field.</summary>
    public const int ArraySizeFieldNumber = 10;
    private uint arraySize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySize {
      get { return arraySize_; }
      set {
        arraySize_ = value;
      }
    }

    /// <summary>Field number for the "mz_10muList" field.</summary>
    public const int Mz10MuListFieldNumber = 30;
    /// <summary>
    /// 242 is field 30 packed; the digit codec below uses 322, field 40 packed.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_mz10MuList_codec
        = pb::FieldCodec.ForUInt32(242);
    private readonly pbc::RepeatedField<uint> mz10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Mz10MuList {
      get { return mz10MuList_; }
    }

    /// <summary>Field number for the "rfDigitList" field.</summary>
    public const int RfDigitListFieldNumber = 40;
    private static readonly pb::FieldCodec<uint> _repeated_rfDigitList_codec
        = pb::FieldCodec.ForUInt32(322);
    private readonly pbc::RepeatedField<uint> rfDigitList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> RfDigitList {
      get { return rfDigitList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RFVoltageTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RFVoltageTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ArraySize != other.ArraySize) return false;
      if(!mz10MuList_.Equals(other.mz10MuList_)) return false;
      if(!rfDigitList_.Equals(other.rfDigitList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
      hash ^= mz10MuList_.GetHashCode();
      hash ^= rfDigitList_.GetHashCode();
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
      rfDigitList_.WriteTo(output, _repeated_rfDigitList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ArraySize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySize);
      }
      size += mz10MuList_.CalculateSize(_repeated_mz10MuList_codec);
      size += rfDigitList_.CalculateSize(_repeated_rfDigitList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFVoltageTable other) {
      if (other == null) {
        return;
      }
      if (other.ArraySize != 0) {
        ArraySize = other.ArraySize;
      }
      mz10MuList_.Add(other.mz10MuList_);
      rfDigitList_.Add(other.rfDigitList_);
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
          // Each list accepts both the unpacked tags (240, 320) and the packed ones (242, 322),
          // while WriteTo emits the packed form through its codecs.
          case 240:
          case 242: {
            mz10MuList_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
            break;
          }
          case 320:
          case 322: {
            rfDigitList_.AddEntriesFrom(input, _repeated_rfDigitList_codec);
            break;
          }
        }
      }
    }

    #region Extensions

    /// <summary>
    /// mz_10muから、インデックスを取得する（算出）
    /// </summary>
    public int GetMzIndex(uint mz_10mu)
    {
        // Returns the first position whose mass equals mz_10mu; for masses [500, 1000, 0],
        // GetMzIndex(1000) is 1, while a query for 0 or for a missing mass gives -1.
        for (int i = 0; i < Mz10MuList.Count; i++)
        {
            if ((mz_10mu == Mz10MuList[i]) && (Mz10MuList[i] != 0))
            {
                return i;
            }
        }
        return -1;
    }
    
    /// <summary>
    /// 有効なmz_10muの数を返す
    /// </summary>
    public int GetEffectiveMzCount()
    {
        int count = 0;
        // Stops at the first zero mass, so only the leading used entries are counted; for [500,
        // 1000, 0, 0] the result is 2.
        for (int i = 0; i < Mz10MuList.Count; i++)
        {
            if (Mz10MuList[i] == 0) break;   // 最大数が決まっているので、0が出たら抜ける
            count++;
        }

        return count;
    }

    /// <summary>
    /// 質量値と、RFデジットのペアで取り出すEnumerator用メソッド
    /// </summary>
    public scg::IEnumerator<(uint mz_10mu, uint rfDigit)> GetEnumerator()
    {
        // Advances both lists together and stops when either runs out, so three masses and two RF
        // digits yield two pairs; the mass enumerator moves first, so the digit enumerator is not
        // advanced once the masses end.
        var mz_10muItr = Mz10MuList.GetEnumerator();
        var rfDigitItr = RfDigitList.GetEnumerator();
        while(mz_10muItr.MoveNext() && rfDigitItr.MoveNext())
        {
            yield return (mz_10muItr.Current, rfDigitItr.Current);
        }
    }

      /// <summary>
      /// The non-generic path returns the same paired iterator, with each tuple boxed as an object.
      /// </summary>
      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }


    #endregion

  }

  #endregion

}

#endregion Designer generated code
