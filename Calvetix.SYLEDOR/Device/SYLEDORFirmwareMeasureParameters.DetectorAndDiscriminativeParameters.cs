/*
 * Defines two protocol buffer messages that carry scan settings: MeasureDetectorParameter and
 * MeasureDiscriminativeParameter, each a flat set of enum, float or unsigned integer fields. Each
 * message writes itself with WriteTo, reports its byte count with CalculateSize and reads itself
 * with MergeFrom(CodedInputStream). All three are keyed on the same field numbers and wire tags,
 * so a change to one field must be made in all three in the same way. A field holding zero is left
 * off the wire and is ignored by the object form of MergeFrom, so zero works as "not set".
 * Properties with the same name have different field numbers and types in the two messages.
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
  /// 検出器測定パラメータ
  /// </summary>
  public sealed class MeasureDetectorParameter : pb::IMessage<MeasureDetectorParameter> {
    /// <summary>
    /// Shared parser whose factory builds an empty message for MergeFrom(CodedInputStream) to fill,
    /// so each parse through Parser yields a new instance.
    /// </summary>
    private static readonly pb::MessageParser<MeasureDetectorParameter> _parser = new pb::MessageParser<MeasureDetectorParameter>(() => new MeasureDetectorParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureDetectorParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes this message's descriptor by position, index 6, in the reflection class's
      // MessageTypes list; the index has to line up with that list, or reflection and JSON output
      // will describe another message's fields.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureParametersReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDetectorParameter() {
    }

    /// <summary>
    /// Copies every field one by one; all are enums, floats or uints, which are value types, so the
    /// copy shares no state with other. A field added to the class also has to be added here, or
    /// Clone will drop it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDetectorParameter(MeasureDetectorParameter other) : this() {
      voltageTableNumber_ = other.voltageTableNumber_;
      voltageId_ = other.voltageId_;
      startVoltage_ = other.startVoltage_;
      scanVoltageInterval_ = other.scanVoltageInterval_;
      dataCount_ = other.dataCount_;
      additionRepeat_ = other.additionRepeat_;
      q1Mz10Mu_ = other.q1Mz10Mu_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDetectorParameter Clone() {
      return new MeasureDetectorParameter(this);
    }

    /// <summary>Field number for the "voltage_table_number" field.</summary>
    public const int VoltageTableNumberFieldNumber = 10;
    /// <summary>
    /// Starts at enum value 0, which WriteTo, CalculateSize, GetHashCode and MergeFrom(other) all
    /// treat as not set.
    /// </summary>
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = 0;
    /// <summary>
    ///ダミー
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    /// <summary>Field number for the "voltage_id" field.</summary>
    public const int VoltageIdFieldNumber = 30;
    /// <summary>
    /// Field 30; its tag 240 needs two varint bytes (240, 1), while field 10's tag 80 fits in one,
    /// which is why CalculateSize adds 2 here and 1 for VoltageTableNumber.
    /// </summary>
    private global::Calvetix.SYLEDOR.CoMSVoltageID voltageId_ = 0;
    /// <summary>
    ///機種依存した電圧パラメータID
    ///CoMSのみ対応（CoMSダミー対応）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CoMSVoltageID VoltageId {
      get { return voltageId_; }
      set {
        voltageId_ = value;
      }
    }

    /// <summary>Field number for the "start_voltage" field.</summary>
    public const int StartVoltageFieldNumber = 40;
    /// <summary>
    /// Field 40 is sent as a fixed 4-byte float (wire type 5), so its tag is 40 * 8 + 5 = 325.
    /// </summary>
    private float startVoltage_;
    /// <summary>
    ///スキャン開始電圧
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float StartVoltage {
      get { return startVoltage_; }
      set {
        startVoltage_ = value;
      }
    }

    /// <summary>Field number for the "scan_voltage_interval" field.</summary>
    public const int ScanVoltageIntervalFieldNumber = 50;
    /// <summary>
    /// A float under field 50 here, but a uint under field 30 in MeasureDiscriminativeParameter, so
    /// bytes of one message parsed as the other land in different properties or are skipped.
    /// </summary>
    private float scanVoltageInterval_;
    /// <summary>
    ///スキャン間隔
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ScanVoltageInterval {
      get { return scanVoltageInterval_; }
      set {
        scanVoltageInterval_ = value;
      }
    }

    /// <summary>Field number for the "data_count" field.</summary>
    public const int DataCountFieldNumber = 60;
    /// <summary>
    /// Field 60 is a varint: its tag is 60 * 8 + 0 = 480, written as bytes 224, 3.
    /// </summary>
    private uint dataCount_;
    /// <summary>
    ///データポイント数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataCount {
      get { return dataCount_; }
      set {
        dataCount_ = value;
      }
    }

    /// <summary>Field number for the "addition_repeat" field.</summary>
    public const int AdditionRepeatFieldNumber = 70;
    private uint additionRepeat_;
    /// <summary>
    ///積算回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeat {
      get { return additionRepeat_; }
      set {
        additionRepeat_ = value;
      }
    }

    /// <summary>Field number for the "q1_mz_10_mu" field.</summary>
    public const int Q1Mz10MuFieldNumber = 90;
    /// <summary>
    /// Field 90, tag 90 * 8 = 720, written as bytes 208, 5.
    /// </summary>
    private uint q1Mz10Mu_;
    /// <summary>
    ///Q1 Mz10µ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1Mz10Mu {
      get { return q1Mz10Mu_; }
      set {
        q1Mz10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MeasureDetectorParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureDetectorParameter other) {
      // A null argument gives false and the same reference gives true before any field is
      // compared. Fields are then compared with ==, so floats must match exactly, and -0F counts
      // as equal to 0F.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      if (VoltageId != other.VoltageId) return false;
      if (StartVoltage != other.StartVoltage) return false;
      if (ScanVoltageInterval != other.ScanVoltageInterval) return false;
      if (DataCount != other.DataCount) return false;
      if (AdditionRepeat != other.AdditionRepeat) return false;
      if (Q1Mz10Mu != other.Q1Mz10Mu) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each nonzero field, skipping zeros the same way
      // WriteTo does. Messages that are Equals therefore hash alike (a -0F float is skipped just
      // like 0F), and a message with every field zero hashes to 1.
      int hash = 1;
      if (VoltageTableNumber != 0) hash ^= VoltageTableNumber.GetHashCode();
      if (VoltageId != 0) hash ^= VoltageId.GetHashCode();
      if (StartVoltage != 0F) hash ^= StartVoltage.GetHashCode();
      if (ScanVoltageInterval != 0F) hash ^= ScanVoltageInterval.GetHashCode();
      if (DataCount != 0) hash ^= DataCount.GetHashCode();
      if (AdditionRepeat != 0) hash ^= AdditionRepeat.GetHashCode();
      if (Q1Mz10Mu != 0) hash ^= Q1Mz10Mu.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the protobuf JsonFormatter, which reads field
      // names from Descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes nonzero fields in rising field-number order, each as its tag bytes followed by the
      // value, so a message with all fields zero writes no bytes. Each tag is the varint of field
      // * 8 + wire type.
      if (VoltageTableNumber != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (VoltageId != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) VoltageId);
      }
      // -0F compares equal to 0F, so a negative zero is not written and reads back as 0.
      if (StartVoltage != 0F) {
        // Tag 325 as a varint: its low seven bits are 69, plus the continuation bit gives 197,
        // then 325 >> 7 = 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(StartVoltage);
      }
      if (ScanVoltageInterval != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(ScanVoltageInterval);
      }
      if (DataCount != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(DataCount);
      }
      if (AdditionRepeat != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(AdditionRepeat);
      }
      if (Q1Mz10Mu != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(Q1Mz10Mu);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must give exactly the byte count WriteTo emits: the tag length plus the value length for
      // each nonzero field. Tag 80 takes 1 byte, every other tag here takes 2, and a uint takes 1
      // to 5 varint bytes by size. For example, DataCount = 300 adds 2 + 2 = 4.
      int size = 0;
      if (VoltageTableNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (VoltageId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageId);
      }
      if (StartVoltage != 0F) {
        // Two tag bytes for 325 plus the float's fixed four bytes, whatever its value.
        size += 2 + 4;
      }
      if (ScanVoltageInterval != 0F) {
        size += 2 + 4;
      }
      if (DataCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataCount);
      }
      if (AdditionRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeat);
      }
      if (Q1Mz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1Mz10Mu);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureDetectorParameter other) {
      // A null argument is ignored. Only nonzero fields of other overwrite this message, so
      // merging can set a field but never clear it back to zero; to reset a field, assign 0 to it
      // directly.
      if (other == null) {
        return;
      }
      if (other.VoltageTableNumber != 0) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.VoltageId != 0) {
        VoltageId = other.VoltageId;
      }
      if (other.StartVoltage != 0F) {
        StartVoltage = other.StartVoltage;
      }
      if (other.ScanVoltageInterval != 0F) {
        ScanVoltageInterval = other.ScanVoltageInterval;
      }
      if (other.DataCount != 0) {
        DataCount = other.DataCount;
      }
      if (other.AdditionRepeat != 0) {
        AdditionRepeat = other.AdditionRepeat;
      }
      if (other.Q1Mz10Mu != 0) {
        Q1Mz10Mu = other.Q1Mz10Mu;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input. Each known tag stores its value,
      // and a later copy of the same field overwrites an earlier one. Any other tag, including a
      // known field number with a different wire type, is skipped and its value is discarded.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The enum number is cast without a range check, so a number with no named member is
            // kept as its raw value.
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 240: {
            voltageId_ = (global::Calvetix.SYLEDOR.CoMSVoltageID) input.ReadEnum();
            break;
          }
          // 325 is field 40 with wire type 5; a StartVoltage sent as a varint would carry tag 320
          // and fall to the default branch.
          case 325: {
            StartVoltage = input.ReadFloat();
            break;
          }
          case 405: {
            ScanVoltageInterval = input.ReadFloat();
            break;
          }
          case 480: {
            DataCount = input.ReadUInt32();
            break;
          }
          case 560: {
            AdditionRepeat = input.ReadUInt32();
            break;
          }
          case 720: {
            Q1Mz10Mu = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 判別結果特有のパラメータ
  /// 簡易機種（GCMS-2050 / 2030 / 2035)
  /// </summary>
  public sealed class MeasureDiscriminativeParameter : pb::IMessage<MeasureDiscriminativeParameter> {
    private static readonly pb::MessageParser<MeasureDiscriminativeParameter> _parser = new pb::MessageParser<MeasureDiscriminativeParameter>(() => new MeasureDiscriminativeParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureDiscriminativeParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7, the entry after MeasureDetectorParameter's index 6 in the same MessageTypes list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureParametersReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDiscriminativeParameter() {
    }

    /// <summary>
    /// Copies the six value-type fields: one enum and five uints, with no float among them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDiscriminativeParameter(MeasureDiscriminativeParameter other) : this() {
      voltageTableNumber_ = other.voltageTableNumber_;
      startScanDa_ = other.startScanDa_;
      scanVoltageInterval_ = other.scanVoltageInterval_;
      dataCount_ = other.dataCount_;
      additionRepeat_ = other.additionRepeat_;
      q1Mz10Mu_ = other.q1Mz10Mu_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDiscriminativeParameter Clone() {
      return new MeasureDiscriminativeParameter(this);
    }

    /// <summary>Field number for the "voltage_table_number" field.</summary>
    public const int VoltageTableNumberFieldNumber = 10;
    /// <summary>
    /// Unlike MeasureDetectorParameter, this message has no voltage id and no float field; its
    /// start point is the uint StartScanDa under field 20.
    /// </summary>
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    /// <summary>Field number for the "start_scan_da" field.</summary>
    public const int StartScanDaFieldNumber = 20;
    /// <summary>
    /// Field 20, varint tag 160, sent as 160, 1 because 160 is above 127.
    /// </summary>
    private uint startScanDa_;
    /// <summary>
    ///スキャン開始質量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartScanDa {
      get { return startScanDa_; }
      set {
        startScanDa_ = value;
      }
    }

    /// <summary>Field number for the "scan_voltage_interval" field.</summary>
    public const int ScanVoltageIntervalFieldNumber = 30;
    /// <summary>
    /// A uint under field 30, the number MeasureDetectorParameter uses for VoltageId, so tag 240
    /// means ScanVoltageInterval here and VoltageId there.
    /// </summary>
    private uint scanVoltageInterval_;
    /// <summary>
    ///スキャン間隔
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanVoltageInterval {
      get { return scanVoltageInterval_; }
      set {
        scanVoltageInterval_ = value;
      }
    }

    /// <summary>Field number for the "data_count" field.</summary>
    public const int DataCountFieldNumber = 40;
    /// <summary>
    /// Field 40 here is a varint with tag 320; in MeasureDetectorParameter, field 40 is a float
    /// with tag 325.
    /// </summary>
    private uint dataCount_;
    /// <summary>
    ///データポイント数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataCount {
      get { return dataCount_; }
      set {
        dataCount_ = value;
      }
    }

    /// <summary>Field number for the "addition_repeat" field.</summary>
    public const int AdditionRepeatFieldNumber = 50;
    private uint additionRepeat_;
    /// <summary>
    ///積算回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeat {
      get { return additionRepeat_; }
      set {
        additionRepeat_ = value;
      }
    }

    /// <summary>Field number for the "q1_mz_10_mu" field.</summary>
    public const int Q1Mz10MuFieldNumber = 60;
    /// <summary>
    /// Field 60, tag 480 (bytes 224, 3), the same tag DataCount has in MeasureDetectorParameter.
    /// </summary>
    private uint q1Mz10Mu_;
    /// <summary>
    ///Q1 Mz10µ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1Mz10Mu {
      get { return q1Mz10Mu_; }
      set {
        q1Mz10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MeasureDiscriminativeParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureDiscriminativeParameter other) {
      // Null gives false and the same reference gives true; the six fields are enums or uints, so
      // each comparison is an exact integer match.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      if (StartScanDa != other.StartScanDa) return false;
      if (ScanVoltageInterval != other.ScanVoltageInterval) return false;
      if (DataCount != other.DataCount) return false;
      if (AdditionRepeat != other.AdditionRepeat) return false;
      if (Q1Mz10Mu != other.Q1Mz10Mu) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same XOR scheme over six fields. A uint's hash is its own value, so with only StartScanDa
      // = 3 set the result is 1 ^ 3 = 2.
      int hash = 1;
      if (VoltageTableNumber != 0) hash ^= VoltageTableNumber.GetHashCode();
      if (StartScanDa != 0) hash ^= StartScanDa.GetHashCode();
      if (ScanVoltageInterval != 0) hash ^= ScanVoltageInterval.GetHashCode();
      if (DataCount != 0) hash ^= DataCount.GetHashCode();
      if (AdditionRepeat != 0) hash ^= AdditionRepeat.GetHashCode();
      if (Q1Mz10Mu != 0) hash ^= Q1Mz10Mu.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Nonzero fields only, in field-number order. Each uint goes out as a varint after a
      // two-byte tag; only the enum's tag 80 is one byte.
      if (VoltageTableNumber != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (StartScanDa != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(StartScanDa);
      }
      if (ScanVoltageInterval != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(ScanVoltageInterval);
      }
      if (DataCount != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(DataCount);
      }
      if (AdditionRepeat != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(AdditionRepeat);
      }
      if (Q1Mz10Mu != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(Q1Mz10Mu);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: with VoltageTableNumber 0, StartScanDa 100 and DataCount 1000 the total is (2 +
      // 1) + (2 + 2) = 7 bytes, matching what WriteTo writes.
      int size = 0;
      if (VoltageTableNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (StartScanDa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartScanDa);
      }
      if (ScanVoltageInterval != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanVoltageInterval);
      }
      if (DataCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataCount);
      }
      if (AdditionRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeat);
      }
      if (Q1Mz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1Mz10Mu);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureDiscriminativeParameter other) {
      // A null argument is ignored, and a zero in other keeps the current value; for example, a
      // ScanVoltageInterval of 10 stays 10 when other has 0.
      if (other == null) {
        return;
      }
      if (other.VoltageTableNumber != 0) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.StartScanDa != 0) {
        StartScanDa = other.StartScanDa;
      }
      if (other.ScanVoltageInterval != 0) {
        ScanVoltageInterval = other.ScanVoltageInterval;
      }
      if (other.DataCount != 0) {
        DataCount = other.DataCount;
      }
      if (other.AdditionRepeat != 0) {
        AdditionRepeat = other.AdditionRepeat;
      }
      if (other.Q1Mz10Mu != 0) {
        Q1Mz10Mu = other.Q1Mz10Mu;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Known tags run from 80 to 480 in steps of 80, because the six varint fields are numbered
      // 10 to 60 in steps of 10 and each tag is field * 8. Any other tag is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The enum is stored straight into its field while the uint cases go through setters;
            // the setters only assign, so both paths store values the same way.
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 160: {
            StartScanDa = input.ReadUInt32();
            break;
          }
          case 240: {
            ScanVoltageInterval = input.ReadUInt32();
            break;
          }
          case 320: {
            DataCount = input.ReadUInt32();
            break;
          }
          case 400: {
            AdditionRepeat = input.ReadUInt32();
            break;
          }
          case 480: {
            Q1Mz10Mu = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

#endregion


}

#endregion Designer generated code
