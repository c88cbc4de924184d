/*
 * Defines two protocol buffer messages for tuning measurement results. ResultSet holds one run's
 * settings, such as wait times and mode flags, plus a positive and a negative Result. ResultTable
 * holds a list of Entry rows, each with mass values, their error, resolution and peak height. Each
 * message writes itself with WriteTo, sizes itself with CalculateSize and is rebuilt by its static
 * Parser through MergeFrom(CodedInputStream), so the tag numbers in those three places must stay
 * in step with the field number constants. Fields holding zero, false or empty bytes are never
 * written, so a parsed message cannot tell an explicit default from an absent field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  #region Messages
  /// <summary>
  ///測定結果情報
  /// </summary>
  public sealed class ResultSet : pb::IMessage<ResultSet> {
    /// <summary>
    /// One shared parser for all callers; its factory builds a fresh ResultSet for every parse,
    /// which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<ResultSet> _parser = new pb::MessageParser<ResultSet>(() => new ResultSet());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResultSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 is this message's position among the top-level types of the reflection
      // descriptor; ResultTable uses the next index, 27, so reordering messages in the schema
      // shifts both.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResultSet() {
    }

    /// <summary>
    /// Scalars and enums are copied by value and ByteString values are shared, which is harmless
    /// because ByteString is immutable; Positive and Negative are cloned so the copy shares no
    /// mutable Result, and a null side stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResultSet(ResultSet other) : this() {
      serialNumber_ = other.serialNumber_;
      interfaceType_ = other.interfaceType_;
      subProbeExists_ = other.subProbeExists_;
      ifsHvUse_ = other.ifsHvUse_;
      settlingTime01Msec_ = other.settlingTime01Msec_;
      polSwWaitTime01Msec_ = other.polSwWaitTime01Msec_;
      isMaintenanceMode_ = other.isMaintenanceMode_;
      isAccuracyState_ = other.isAccuracyState_;
      Positive = other.positive_ != null ? other.Positive.Clone() : null;
      Negative = other.negative_ != null ? other.Negative.Clone() : null;
      sampleName_ = other.sampleName_;
      q1Resolution_ = other.q1Resolution_;
      deviceId_ = other.deviceId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResultSet Clone() {
      return new ResultSet(this);
    }

    /// <summary>
    ///EEPROMの製造番号
    /// </summary>
    public const int SerialNumberFieldNumber = 5;
    /// <summary>
    /// Starts as empty bytes rather than null, so the Length checks elsewhere need no null guard;
    /// the setter throws ArgumentNullException on null to keep that rule.
    /// </summary>
    private pb::ByteString serialNumber_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString SerialNumber {
      get { return serialNumber_; }
      set {
        serialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///インタフェース種別
    /// </summary>
    public const int InterfaceTypeFieldNumber = 10;
    /// <summary>
    /// Zero is the enum default; it is skipped on write and on merge, so it can never be sent or
    /// merged in explicitly.
    /// </summary>
    private global::QTFL.InterfaceType interfaceType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.InterfaceType InterfaceType {
      get { return interfaceType_; }
      set {
        interfaceType_ = value;
      }
    }

    /// <summary>
    ///サブプローブ接続判定結果
    /// </summary>
    public const int SubProbeExistsFieldNumber = 20;
    private bool subProbeExists_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SubProbeExists {
      get { return subProbeExists_; }
      set {
        subProbeExists_ = value;
      }
    }

    /// <summary>
    ///IFS-HV使用判定結果
    /// </summary>
    public const int IfsHvUseFieldNumber = 25;
    private bool ifsHvUse_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IfsHvUse {
      get { return ifsHvUse_; }
      set {
        ifsHvUse_ = value;
      }
    }

    /// <summary>
    ///安定後の待ち時間（1/100Msec）
    /// </summary>
    public const int SettlingTime01MsecFieldNumber = 30;
    /// <summary>
    /// Per the field comment the unit is 1/100 ms, so 250 means 2.5 ms; a negative value is still
    /// written, but as a ten-byte varint.
    /// </summary>
    private int settlingTime01Msec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SettlingTime01Msec {
      get { return settlingTime01Msec_; }
      set {
        settlingTime01Msec_ = value;
      }
    }

    /// <summary>
    ///極性切り替え後の待ち時間（1/100Msec）
    /// </summary>
    public const int PolSwWaitTime01MsecFieldNumber = 40;
    private int polSwWaitTime01Msec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PolSwWaitTime01Msec {
      get { return polSwWaitTime01Msec_; }
      set {
        polSwWaitTime01Msec_ = value;
      }
    }

    /// <summary>
    ///保守モード（0＝無効, 1＝有効）
    /// </summary>
    public const int IsMaintenanceModeFieldNumber = 50;
    private bool isMaintenanceMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMaintenanceMode {
      get { return isMaintenanceMode_; }
      set {
        isMaintenanceMode_ = value;
      }
    }

    /// <summary>
    ///精度状態値（0＝標準, 1＝高精度）
    /// </summary>
    public const int IsAccuracyStateFieldNumber = 55;
    /// <summary>
    /// Per the field comment true is the high-accuracy state; false is the default and is never
    /// written.
    /// </summary>
    private bool isAccuracyState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAccuracyState {
      get { return isAccuracyState_; }
      set {
        isAccuracyState_ = value;
      }
    }

    /// <summary>
    ///正極性データ
    /// </summary>
    public const int PositiveFieldNumber = 60;
    /// <summary>
    /// Null means the positive side is absent: it is then not written, and Equals treats two nulls
    /// as equal. Unlike the bytes fields, this setter accepts null.
    /// </summary>
    private global::QTFL.Tuning.Result positive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.Result Positive {
      get { return positive_; }
      set {
        positive_ = value;
      }
    }

    /// <summary>
    ///負極性データ
    /// </summary>
    public const int NegativeFieldNumber = 70;
    private global::QTFL.Tuning.Result negative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.Result Negative {
      get { return negative_; }
      set {
        negative_ = value;
      }
    }

    /// <summary>
    ///サンプル名
    /// </summary>
    public const int SampleNameFieldNumber = 80;
    /// <summary>
    /// Held as raw bytes rather than a string, so no text encoding is applied here; empty bytes are
    /// skipped on write and ignored on merge.
    /// </summary>
    private pb::ByteString sampleName_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString SampleName {
      get { return sampleName_; }
      set {
        sampleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///Q1解像度
    /// </summary>
    public const int Q1ResolutionFieldNumber = 90;
    private global::QTFL.Tuning.Q1Resolution q1Resolution_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.Q1Resolution Q1Resolution {
      get { return q1Resolution_; }
      set {
        q1Resolution_ = value;
      }
    }

    /// <summary>
    ///実行端末Id
    /// </summary>
    public const int DeviceIdFieldNumber = 100;
    /// <summary>
    /// Zero counts as unset, so a device id of 0 is never serialized and never overrides another
    /// value in MergeFrom.
    /// </summary>
    private int deviceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResultSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResultSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SerialNumber != other.SerialNumber) return false;
      if (InterfaceType != other.InterfaceType) return false;
      if (SubProbeExists != other.SubProbeExists) return false;
      if (IfsHvUse != other.IfsHvUse) return false;
      if (SettlingTime01Msec != other.SettlingTime01Msec) return false;
      if (PolSwWaitTime01Msec != other.PolSwWaitTime01Msec) return false;
      if (IsMaintenanceMode != other.IsMaintenanceMode) return false;
      if (IsAccuracyState != other.IsAccuracyState) return false;
      if (!object.Equals(Positive, other.Positive)) return false;
      if (!object.Equals(Negative, other.Negative)) return false;
      if (SampleName != other.SampleName) return false;
      if (Q1Resolution != other.Q1Resolution) return false;
      if (DeviceId != other.DeviceId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so equal messages hash alike, and a field
      // at its default contributes nothing, just as it is absent on the wire.
      int hash = 1;
      if (SerialNumber.Length != 0) hash ^= SerialNumber.GetHashCode();
      if (InterfaceType != 0) hash ^= InterfaceType.GetHashCode();
      if (SubProbeExists != false) hash ^= SubProbeExists.GetHashCode();
      if (IfsHvUse != false) hash ^= IfsHvUse.GetHashCode();
      if (SettlingTime01Msec != 0) hash ^= SettlingTime01Msec.GetHashCode();
      if (PolSwWaitTime01Msec != 0) hash ^= PolSwWaitTime01Msec.GetHashCode();
      if (IsMaintenanceMode != false) hash ^= IsMaintenanceMode.GetHashCode();
      if (IsAccuracyState != false) hash ^= IsAccuracyState.GetHashCode();
      if (positive_ != null) hash ^= Positive.GetHashCode();
      if (negative_ != null) hash ^= Negative.GetHashCode();
      if (SampleName.Length != 0) hash ^= SampleName.GetHashCode();
      if (Q1Resolution != 0) hash ^= Q1Resolution.GetHashCode();
      if (DeviceId != 0) hash ^= DeviceId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message through the protobuf JSON formatter, which makes it readable in logs
      // and the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SerialNumber.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(SerialNumber);
      }
      if (InterfaceType != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) InterfaceType);
      }
      if (SubProbeExists != false) {
        // Field 20 with wire type 0 gives tag 160, which is 128 or more, so the varint takes two
        // bytes: 160 & 127 = 32, plus the continuation bit 128 makes 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(SubProbeExists);
      }
      if (IfsHvUse != false) {
        output.WriteRawTag(200, 1);
        output.WriteBool(IfsHvUse);
      }
      if (SettlingTime01Msec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(SettlingTime01Msec);
      }
      if (PolSwWaitTime01Msec != 0) {
        // Field 40 gives tag 320: its low seven bits, 64, plus the continuation bit make 192, and
        // 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteInt32(PolSwWaitTime01Msec);
      }
      if (IsMaintenanceMode != false) {
        output.WriteRawTag(144, 3);
        output.WriteBool(IsMaintenanceMode);
      }
      if (IsAccuracyState != false) {
        output.WriteRawTag(184, 3);
        output.WriteBool(IsAccuracyState);
      }
      if (positive_ != null) {
        // Field 60 with wire type 2 for a nested message gives 482, encoded as 226, 3;
        // WriteMessage then writes Positive's length followed by its bytes.
        output.WriteRawTag(226, 3);
        output.WriteMessage(Positive);
      }
      if (negative_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(Negative);
      }
      if (SampleName.Length != 0) {
        output.WriteRawTag(130, 5);
        output.WriteBytes(SampleName);
      }
      if (Q1Resolution != 0) {
        output.WriteRawTag(208, 5);
        output.WriteEnum((int) Q1Resolution);
      }
      if (DeviceId != 0) {
        // Field 100 gives tag 800, encoded as 160, 6.
        output.WriteRawTag(160, 6);
        output.WriteInt32(DeviceId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SerialNumber.Length != 0) {
        // ComputeBytesSize counts the length prefix and the data, so a 10-byte serial number adds
        // 1 + 1 + 10 = 12.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(SerialNumber);
      }
      if (InterfaceType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InterfaceType);
      }
      if (SubProbeExists != false) {
        // Two tag bytes plus one byte for the bool value.
        size += 2 + 1;
      }
      if (IfsHvUse != false) {
        size += 2 + 1;
      }
      if (SettlingTime01Msec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SettlingTime01Msec);
      }
      if (PolSwWaitTime01Msec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PolSwWaitTime01Msec);
      }
      if (IsMaintenanceMode != false) {
        size += 2 + 1;
      }
      if (IsAccuracyState != false) {
        size += 2 + 1;
      }
      if (positive_ != null) {
        // ComputeMessageSize includes the nested message's own length prefix.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Positive);
      }
      if (negative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Negative);
      }
      if (SampleName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeBytesSize(SampleName);
      }
      if (Q1Resolution != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Q1Resolution);
      }
      if (DeviceId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DeviceId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResultSet other) {
      if (other == null) {
        return;
      }
      if (other.SerialNumber.Length != 0) {
        SerialNumber = other.SerialNumber;
      }
      if (other.InterfaceType != 0) {
        InterfaceType = other.InterfaceType;
      }
      if (other.SubProbeExists != false) {
        SubProbeExists = other.SubProbeExists;
      }
      if (other.IfsHvUse != false) {
        IfsHvUse = other.IfsHvUse;
      }
      if (other.SettlingTime01Msec != 0) {
        SettlingTime01Msec = other.SettlingTime01Msec;
      }
      if (other.PolSwWaitTime01Msec != 0) {
        PolSwWaitTime01Msec = other.PolSwWaitTime01Msec;
      }
      if (other.IsMaintenanceMode != false) {
        IsMaintenanceMode = other.IsMaintenanceMode;
      }
      if (other.IsAccuracyState != false) {
        IsAccuracyState = other.IsAccuracyState;
      }
      if (other.positive_ != null) {
        // Creates an empty Result first so the merge copies other's fields into an object this
        // message owns, instead of sharing other's mutable instance.
        if (positive_ == null) {
          positive_ = new global::QTFL.Tuning.Result();
        }
        Positive.MergeFrom(other.Positive);
      }
      if (other.negative_ != null) {
        if (negative_ == null) {
          negative_ = new global::QTFL.Tuning.Result();
        }
        Negative.MergeFrom(other.Negative);
      }
      if (other.SampleName.Length != 0) {
        SampleName = other.SampleName;
      }
      if (other.Q1Resolution != 0) {
        Q1Resolution = other.Q1Resolution;
      }
      if (other.DeviceId != 0) {
        DeviceId = other.DeviceId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
          default:
            // Skips the value of a tag this message does not know, using its wire type to find
            // where it ends, so data carrying extra fields still parses.
            input.SkipLastField();
            break;
          case 42: {
            SerialNumber = input.ReadBytes();
            break;
          }
          case 80: {
            // The raw number is cast without a range check, so an enum number this code does not
            // define is kept as that number; the backing field is written directly.
            interfaceType_ = (global::QTFL.InterfaceType) input.ReadEnum();
            break;
          }
          case 160: {
            SubProbeExists = input.ReadBool();
            break;
          }
          case 200: {
            IfsHvUse = input.ReadBool();
            break;
          }
          case 240: {
            SettlingTime01Msec = input.ReadInt32();
            break;
          }
          case 320: {
            PolSwWaitTime01Msec = input.ReadInt32();
            break;
          }
          case 400: {
            IsMaintenanceMode = input.ReadBool();
            break;
          }
          case 440: {
            IsAccuracyState = input.ReadBool();
            break;
          }
          case 482: {
            // A repeated occurrence of field 60 merges into the existing Result instead of
            // replacing it, following the protobuf rule for message fields.
            if (positive_ == null) {
              positive_ = new global::QTFL.Tuning.Result();
            }
            input.ReadMessage(positive_);
            break;
          }
          case 562: {
            if (negative_ == null) {
              negative_ = new global::QTFL.Tuning.Result();
            }
            input.ReadMessage(negative_);
            break;
          }
          case 642: {
            SampleName = input.ReadBytes();
            break;
          }
          case 720: {
            // The same unchecked enum cast as for InterfaceType.
            q1Resolution_ = (global::QTFL.Tuning.Q1Resolution) input.ReadEnum();
            break;
          }
          case 800: {
            DeviceId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 結果情報
  /// </summary>
  public sealed class ResultTable : pb::IMessage<ResultTable> {
    private static readonly pb::MessageParser<ResultTable> _parser = new pb::MessageParser<ResultTable>(() => new ResultTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResultTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 27 among the top-level types, right after ResultSet.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResultTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResultTable(ResultTable other) : this() {
      // RepeatedField.Clone clones each Entry, so the copy's rows are independent objects.
      entries_ = other.entries_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResultTable Clone() {
      return new ResultTable(this);
    }

    /// <summary>
    ///データエントリ
    /// </summary>
    public const int EntriesFieldNumber = 10;
    /// <summary>
    /// Codec for the Entries elements: 82 is field 10 with wire type 2, and each Entry is written
    /// as its own length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.Tuning.ResultTable.Types.Entry> _repeated_entries_codec
        = pb::FieldCodec.ForMessage(82, global::QTFL.Tuning.ResultTable.Types.Entry.Parser);
    /// <summary>
    /// Readonly and never null; callers add or remove rows through Entries, and there is no setter
    /// to replace the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.Tuning.ResultTable.Types.Entry> entries_ = new pbc::RepeatedField<global::QTFL.Tuning.ResultTable.Types.Entry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.Tuning.ResultTable.Types.Entry> Entries {
      get { return entries_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResultTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResultTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the counts and then each Entry in order, so the same rows
      // in a different order are not equal.
      if(!entries_.Equals(other.entries_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash depends on each Entry's hash and on their order, matching Equals.
      hash ^= entries_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one tag-82 record per Entry; an empty list writes nothing.
      entries_.WriteTo(output, _repeated_entries_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += entries_.CalculateSize(_repeated_entries_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResultTable other) {
      if (other == null) {
        return;
      }
      // Appends other's rows after the existing ones; nothing is replaced or deduplicated, so
      // merging the same table twice yields every row twice.
      entries_.Add(other.entries_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // Reads the Entry under this tag and any immediately following records with the same
            // tag, appending each one.
            entries_.AddEntriesFrom(input, _repeated_entries_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      public sealed class Entry : pb::IMessage<Entry> {
        private static readonly pb::MessageParser<Entry> _parser = new pb::MessageParser<Entry>(() => new Entry());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Entry> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Entry is the first nested type of ResultTable's descriptor.
          get { return global::QTFL.Tuning.ResultTable.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Entry() {
        }

        /// <summary>
        /// All six fields are value types, so this field-by-field copy is already a full,
        /// independent copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Entry(Entry other) : this() {
          theoreticalMz_ = other.theoreticalMz_;
          actualMz_ = other.actualMz_;
          diffU_ = other.diffU_;
          diffPpm_ = other.diffPpm_;
          resolution_ = other.resolution_;
          intensity_ = other.intensity_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Entry Clone() {
          return new Entry(this);
        }

        /// <summary>
        ///理論MZ値（1/1E5 u）
        /// </summary>
        public const int TheoreticalMzFieldNumber = 10;
        /// <summary>
        /// Per the field comment, mass values are fixed-point integers in units of 1E-5 u, so
        /// 12345678 stands for 123.45678 u; a long holds that exact value.
        /// </summary>
        private long theoreticalMz_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long TheoreticalMz {
          get { return theoreticalMz_; }
          set {
            theoreticalMz_ = value;
          }
        }

        /// <summary>
        ///実測MZ値（1/1E5 u）
        /// </summary>
        public const int ActualMzFieldNumber = 20;
        private long actualMz_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long ActualMz {
          get { return actualMz_; }
          set {
            actualMz_ = value;
          }
        }

        /// <summary>
        ///理論MZ値と実測MZ値との間の相対誤差値（1/1E5 u）
        /// </summary>
        public const int DiffUFieldNumber = 30;
        /// <summary>
        /// Uses the same 1E-5 u units as the mass values; nothing here derives it from
        /// TheoreticalMz and ActualMz, so whoever fills the row must set it.
        /// </summary>
        private long diffU_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long DiffU {
          get { return diffU_; }
          set {
            diffU_ = value;
          }
        }

        /// <summary>
        ///理論MZ値と実測MZ値との間の相対誤差値（ppm）
        /// </summary>
        public const int DiffPpmFieldNumber = 40;
        /// <summary>
        /// Unlike DiffU this is a double in ppm, sent as 8 fixed bytes with wire type 1.
        /// </summary>
        private double diffPpm_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double DiffPpm {
          get { return diffPpm_; }
          set {
            diffPpm_ = value;
          }
        }

        /// <summary>
        ///FWHM分解能
        /// </summary>
        public const int ResolutionFieldNumber = 50;
        private double resolution_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Resolution {
          get { return resolution_; }
          set {
            resolution_ = value;
          }
        }

        /// <summary>
        ///ピーク高さ
        /// </summary>
        public const int IntensityFieldNumber = 60;
        private int intensity_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Intensity {
          get { return intensity_; }
          set {
            intensity_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Entry);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Entry other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (TheoreticalMz != other.TheoreticalMz) return false;
          if (ActualMz != other.ActualMz) return false;
          if (DiffU != other.DiffU) return false;
          if (DiffPpm != other.DiffPpm) return false;
          if (Resolution != other.Resolution) return false;
          if (Intensity != other.Intensity) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (TheoreticalMz != 0L) hash ^= TheoreticalMz.GetHashCode();
          if (ActualMz != 0L) hash ^= ActualMz.GetHashCode();
          if (DiffU != 0L) hash ^= DiffU.GetHashCode();
          if (DiffPpm != 0D) hash ^= DiffPpm.GetHashCode();
          if (Resolution != 0D) hash ^= Resolution.GetHashCode();
          if (Intensity != 0) hash ^= Intensity.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (TheoreticalMz != 0L) {
            output.WriteRawTag(80);
            output.WriteInt64(TheoreticalMz);
          }
          if (ActualMz != 0L) {
            output.WriteRawTag(160, 1);
            output.WriteInt64(ActualMz);
          }
          if (DiffU != 0L) {
            output.WriteRawTag(240, 1);
            output.WriteInt64(DiffU);
          }
          if (DiffPpm != 0D) {
            // DiffPpm is field 40 with wire type 1 (fixed 64-bit), giving 321, encoded as 193, 2.
            // A value of -0.0 compares equal to 0D, so it is not written and reads back as 0.0.
            output.WriteRawTag(193, 2);
            output.WriteDouble(DiffPpm);
          }
          if (Resolution != 0D) {
            output.WriteRawTag(145, 3);
            output.WriteDouble(Resolution);
          }
          // A negative Intensity is sign-extended and takes ten bytes on the wire.
          if (Intensity != 0) {
            output.WriteRawTag(224, 3);
            output.WriteInt32(Intensity);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (TheoreticalMz != 0L) {
            // Field 10 is the only field here with a one-byte tag; the others need two.
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(TheoreticalMz);
          }
          if (ActualMz != 0L) {
            size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActualMz);
          }
          if (DiffU != 0L) {
            size += 2 + pb::CodedOutputStream.ComputeInt64Size(DiffU);
          }
          if (DiffPpm != 0D) {
            // Two tag bytes plus the 8 bytes of a fixed 64-bit double.
            size += 2 + 8;
          }
          if (Resolution != 0D) {
            size += 2 + 8;
          }
          if (Intensity != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(Intensity);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Entry other) {
          if (other == null) {
            return;
          }
          if (other.TheoreticalMz != 0L) {
            TheoreticalMz = other.TheoreticalMz;
          }
          if (other.ActualMz != 0L) {
            ActualMz = other.ActualMz;
          }
          if (other.DiffU != 0L) {
            DiffU = other.DiffU;
          }
          if (other.DiffPpm != 0D) {
            DiffPpm = other.DiffPpm;
          }
          if (other.Resolution != 0D) {
            Resolution = other.Resolution;
          }
          if (other.Intensity != 0) {
            Intensity = other.Intensity;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch (tag) {
              default:
                input.SkipLastField();
                break;
              case 80: {
                TheoreticalMz = input.ReadInt64();
                break;
              }
              case 160: {
                ActualMz = input.ReadInt64();
                break;
              }
              case 240: {
                DiffU = input.ReadInt64();
                break;
              }
              case 321: {
                DiffPpm = input.ReadDouble();
                break;
              }
              case 401: {
                Resolution = input.ReadDouble();
                break;
              }
              case 480: {
                Intensity = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

    }
    #endregion
  }

  #endregion

}

#endregion Designer generated code
