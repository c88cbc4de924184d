/*
 * Holds one temperature-and-vacuum log record as a protobuf message: an unsigned serial number,
 * sixteen optional TempLogItem readings and three optional VacLogItem readings. A zero serial or a
 * null reading counts as absent. Bytes come in through Parser, which builds an empty instance and
 * fills it with MergeFrom(CodedInputStream). Bytes go out through WriteTo, whose tag bytes and
 * skip rules CalculateSize mirrors so that the computed length matches what is written. Clone and
 * the copy constructor copy every nested reading, while Equals and GetHashCode compare and mix
 * field values.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbf = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Messages
/// <summary>
/// Summary description for enum_Temp_Vac_Log_Unit.
/// </summary>
public sealed class TempVacLogUnit : pb::IMessage<TempVacLogUnit>
{
  /// <summary>
  /// Shared parser whose factory returns a fresh empty TempVacLogUnit for each parse; the input is
  /// then merged into it, so fields missing from the bytes keep their defaults (zero serial, null
  /// readings).
  /// </summary>
  private static readonly pb::MessageParser<TempVacLogUnit> _parser = new pb::MessageParser<TempVacLogUnit>(() => new TempVacLogUnit());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TempVacLogUnit> Parser { get { return _parser; } }

  /// <summary>
  /// Static descriptor used by reflection and JSON formatting for this message type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbf::MessageDescriptor Descriptor {
    // Index 1 selects the second message type in the QTFLTempVacLogReflection file descriptor; it
    // must stay in step with the order of messages there, or reflection and formatting would
    // describe the wrong type.
    get { return global::QTFL.QTFLTempVacLogReflection.Descriptor.MessageTypes[1]; }
  }

  /// <summary>
  /// Explicit IMessage implementation, so code that holds the message only through the interface
  /// gets the same static descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbf::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every field at its default: serial 0 and all readings null, so a new instance writes no
  /// bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TempVacLogUnit() {
  }

  /// <summary>
  /// The serial number is copied as a value, and each nested reading is replaced by the result of
  /// its own Clone instead of sharing the same reference; a null reading stays null, so it is still
  /// absent in the copy.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TempVacLogUnit(TempVacLogUnit other) : this() {
    serialNo_ = other.serialNo_;
    TofUpTemp = other.tofUpTemp_ != null ? other.TofUpTemp.Clone() : null;
    TofDownTemp = other.tofDownTemp_ != null ? other.TofDownTemp.Clone() : null;
    FlightTubeHvTemp = other.flightTubeHvTemp_ != null ? other.FlightTubeHvTemp.Clone() : null;
    PulserSwTemp = other.pulserSwTemp_ != null ? other.PulserSwTemp.Clone() : null;
    Ref1HvTemp = other.ref1HvTemp_ != null ? other.Ref1HvTemp.Clone() : null;
    RfTemp = other.rfTemp_ != null ? other.RfTemp.Clone() : null;
    InstrumentTemp = other.instrumentTemp_ != null ? other.InstrumentTemp.Clone() : null;
    FlightTubeTemp = other.flightTubeTemp_ != null ? other.FlightTubeTemp.Clone() : null;
    AmbientTofTemp = other.ambientTofTemp_ != null ? other.AmbientTofTemp.Clone() : null;
    TofBaseTemp = other.tofBaseTemp_ != null ? other.TofBaseTemp.Clone() : null;
    TofBaseFrontTemp = other.tofBaseFrontTemp_ != null ? other.TofBaseFrontTemp.Clone() : null;
    TofBaseRearTemp = other.tofBaseRearTemp_ != null ? other.TofBaseRearTemp.Clone() : null;
    AssistgasTemp = other.assistgasTemp_ != null ? other.AssistgasTemp.Clone() : null;
    ApciTemp = other.apciTemp_ != null ? other.ApciTemp.Clone() : null;
    DlTemp = other.dlTemp_ != null ? other.DlTemp.Clone() : null;
    HeatBlockTemp = other.heatBlockTemp_ != null ? other.HeatBlockTemp.Clone() : null;
    // The three vacuum readings are VacLogItem instances, copied the same way as the temperature
    // readings above.
    PgVacuum = other.pgVacuum_ != null ? other.PgVacuum.Clone() : null;
    IgVacuum = other.igVacuum_ != null ? other.IgVacuum.Clone() : null;
    BaVacuum = other.baVacuum_ != null ? other.BaVacuum.Clone() : null;
  }

  /// <summary>
  /// Delegates to the copy constructor, so the same per-field copy rules apply.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TempVacLogUnit Clone() {
    return new TempVacLogUnit(this);
  }

  /// <summary>Field number for the "Serial_No" field.</summary>
  public const int SerialNoFieldNumber = 10;

  /// <summary>
  /// Zero is the default and also means "not set": WriteTo skips it, CalculateSize counts nothing
  /// for it, and MergeFrom(TempVacLogUnit) never copies a zero over an existing value.
  /// </summary>
  private uint serialNo_;
  /// <summary>
  ///序列号
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SerialNo {
    get { return serialNo_; }
    set {
      serialNo_ = value;
    }
  }

  /// <summary>Field number for the "Tof_UPTemp" field.</summary>
  public const int TofUpTempFieldNumber = 20;

  /// <summary>
  /// Null means the reading is absent; the setter stores whatever it receives, including null,
  /// without any check.
  /// </summary>
  private global::QTFL.TempLogItem tofUpTemp_;
  /// <summary>
  ///飞行器上边板状态和电压电流(U1  I1  U2  I2  U3  I3) 序列16
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem TofUpTemp {
    get { return tofUpTemp_; }
    set {
      tofUpTemp_ = value;
    }
  }

  /// <summary>Field number for the "Tof_DOWNTemp" field.</summary>
  public const int TofDownTempFieldNumber = 30;

  private global::QTFL.TempLogItem tofDownTemp_;
  /// <summary>
  ///飞行器下边板状态和电压电流 (U1  I1  U2  I2  U3  I3)序列 17
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem TofDownTemp {
    get { return tofDownTemp_; }
    set {
      tofDownTemp_ = value;
    }
  }

  /// <summary>Field number for the "FlightTubeHV_Temp" field.</summary>
  public const int FlightTubeHvTempFieldNumber = 40;

  private global::QTFL.TempLogItem flightTubeHvTemp_;
  /// <summary>
  ///飞行管高压板 状态 36-40  序列 18
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem FlightTubeHvTemp {
    get { return flightTubeHvTemp_; }
    set {
      flightTubeHvTemp_ = value;
    }
  }

  /// <summary>Field number for the "PulserSW_Temp" field.</summary>
  public const int PulserSwTempFieldNumber = 50;

  private global::QTFL.TempLogItem pulserSwTemp_;
  /// <summary>
  ///脉冲板状态 41-50  序列 19
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem PulserSwTemp {
    get { return pulserSwTemp_; }
    set {
      pulserSwTemp_ = value;
    }
  }

  /// <summary>Field number for the "Ref1HV_Temp" field.</summary>
  public const int Ref1HvTempFieldNumber = 60;

  private global::QTFL.TempLogItem ref1HvTemp_;
  /// <summary>
  ///参考1状态板 51-53
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem Ref1HvTemp {
    get { return ref1HvTemp_; }
    set {
      ref1HvTemp_ = value;
    }
  }

  /// <summary>Field number for the "RF_Temp" field.</summary>
  public const int RfTempFieldNumber = 70;

  private global::QTFL.TempLogItem rfTemp_;
  /// <summary>
  ///RF放大电源 状态 序列20 序列 61 - 68
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem RfTemp {
    get { return rfTemp_; }
    set {
      rfTemp_ = value;
    }
  }

  /// <summary>Field number for the "Instrument_Temp" field.</summary>
  public const int InstrumentTempFieldNumber = 80;

  private global::QTFL.TempLogItem instrumentTemp_;
  /// <summary>
  ///主机温度 序列21
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem InstrumentTemp {
    get { return instrumentTemp_; }
    set {
      instrumentTemp_ = value;
    }
  }

  /// <summary>Field number for the "FlightTube_Temp" field.</summary>
  public const int FlightTubeTempFieldNumber = 90;

  private global::QTFL.TempLogItem flightTubeTemp_;
  /// <summary>
  ///RF放大电源 状态TOF飞行管温度 序列22
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem FlightTubeTemp {
    get { return flightTubeTemp_; }
    set {
      flightTubeTemp_ = value;
    }
  }

  /// <summary>Field number for the "AmbientTof_Temp" field.</summary>
  public const int AmbientTofTempFieldNumber = 100;

  private global::QTFL.TempLogItem ambientTofTemp_;
  /// <summary>
  ///环境温度 序列22
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem AmbientTofTemp {
    get { return ambientTofTemp_; }
    set {
      ambientTofTemp_ = value;
    }
  }

  /// <summary>Field number for the "TofBase_Temp" field.</summary>
  public const int TofBaseTempFieldNumber = 110;

  private global::QTFL.TempLogItem tofBaseTemp_;
  /// <summary>
  ///涡轮泵底座温度 序列23
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem TofBaseTemp {
    get { return tofBaseTemp_; }
    set {
      tofBaseTemp_ = value;
    }
  }

  /// <summary>Field number for the "TofBaseFront_Temp" field.</summary>
  public const int TofBaseFrontTempFieldNumber = 120;

  private global::QTFL.TempLogItem tofBaseFrontTemp_;
  /// <summary>
  ///进气温度  序列24
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem TofBaseFrontTemp {
    get { return tofBaseFrontTemp_; }
    set {
      tofBaseFrontTemp_ = value;
    }
  }

  /// <summary>Field number for the "TofBaseRear_Temp" field.</summary>
  public const int TofBaseRearTempFieldNumber = 130;

  private global::QTFL.TempLogItem tofBaseRearTemp_;
  /// <summary>
  ///排气温度  序列25
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem TofBaseRearTemp {
    get { return tofBaseRearTemp_; }
    set {
      tofBaseRearTemp_ = value;
    }
  }

  /// <summary>Field number for the "AssistgasTemp" field.</summary>
  public const int AssistgasTempFieldNumber = 140;

  private global::QTFL.TempLogItem assistgasTemp_;
  /// <summary>
  ///反吹气Temp 序列 26
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem AssistgasTemp {
    get { return assistgasTemp_; }
    set {
      assistgasTemp_ = value;
    }
  }

  /// <summary>Field number for the "APCI_Temp" field.</summary>
  public const int ApciTempFieldNumber = 150;

  private global::QTFL.TempLogItem apciTemp_;
  /// <summary>
  ///APCI Temp  序列27
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem ApciTemp {
    get { return apciTemp_; }
    set {
      apciTemp_ = value;
    }
  }

  /// <summary>Field number for the "DL_Temp" field.</summary>
  public const int DlTempFieldNumber = 160;

  private global::QTFL.TempLogItem dlTemp_;
  /// <summary>
  ///DL Temp 序列28
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem DlTemp {
    get { return dlTemp_; }
    set {
      dlTemp_ = value;
    }
  }

  /// <summary>Field number for the "HeatBlock_Temp" field.</summary>
  public const int HeatBlockTempFieldNumber = 170;

  private global::QTFL.TempLogItem heatBlockTemp_;
  /// <summary>
  ///加热块 Temp序列29
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.TempLogItem HeatBlockTemp {
    get { return heatBlockTemp_; }
    set {
      heatBlockTemp_ = value;
    }
  }

  /// <summary>Field number for the "PGVacuum" field.</summary>
  public const int PgVacuumFieldNumber = 180;

  /// <summary>
  /// From here on the readings are VacLogItem instead of TempLogItem; presence, copying, equality
  /// and wire handling otherwise follow the same pattern as the temperature fields.
  /// </summary>
  private global::QTFL.VacLogItem pgVacuum_;
  /// <summary>
  ///序列34
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.VacLogItem PgVacuum {
    get { return pgVacuum_; }
    set {
      pgVacuum_ = value;
    }
  }

  /// <summary>Field number for the "IGVacuum" field.</summary>
  public const int IgVacuumFieldNumber = 190;

  private global::QTFL.VacLogItem igVacuum_;
  /// <summary>
  ///序列35
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.VacLogItem IgVacuum {
    get { return igVacuum_; }
    set {
      igVacuum_ = value;
    }
  }

  /// <summary>Field number for the "BAVacuum" field.</summary>
  public const int BaVacuumFieldNumber = 200;

  private global::QTFL.VacLogItem baVacuum_;
  /// <summary>
  ///序列36
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.VacLogItem BaVacuum {
    get { return baVacuum_; }
    set {
      baVacuum_ = value;
    }
  }

  /// <summary>
  /// Routes any object to the typed overload; an argument that is not a TempVacLogUnit becomes null
  /// through the cast and so compares unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TempVacLogUnit);
  }

  /// <summary>
  /// Null is never equal and the same reference always is; otherwise every field must match,
  /// checked in field-number order and stopping at the first difference.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TempVacLogUnit other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SerialNo != other.SerialNo) return false;
    // object.Equals treats two nulls as equal and exactly one null as unequal, and otherwise calls
    // the reading's own Equals, so readings compare by content rather than by reference.
    if (!object.Equals(TofUpTemp, other.TofUpTemp)) return false;
    if (!object.Equals(TofDownTemp, other.TofDownTemp)) return false;
    if (!object.Equals(FlightTubeHvTemp, other.FlightTubeHvTemp)) return false;
    if (!object.Equals(PulserSwTemp, other.PulserSwTemp)) return false;
    if (!object.Equals(Ref1HvTemp, other.Ref1HvTemp)) return false;
    if (!object.Equals(RfTemp, other.RfTemp)) return false;
    if (!object.Equals(InstrumentTemp, other.InstrumentTemp)) return false;
    if (!object.Equals(FlightTubeTemp, other.FlightTubeTemp)) return false;
    if (!object.Equals(AmbientTofTemp, other.AmbientTofTemp)) return false;
    if (!object.Equals(TofBaseTemp, other.TofBaseTemp)) return false;
    if (!object.Equals(TofBaseFrontTemp, other.TofBaseFrontTemp)) return false;
    if (!object.Equals(TofBaseRearTemp, other.TofBaseRearTemp)) return false;
    if (!object.Equals(AssistgasTemp, other.AssistgasTemp)) return false;
    if (!object.Equals(ApciTemp, other.ApciTemp)) return false;
    if (!object.Equals(DlTemp, other.DlTemp)) return false;
    if (!object.Equals(HeatBlockTemp, other.HeatBlockTemp)) return false;
    if (!object.Equals(PgVacuum, other.PgVacuum)) return false;
    if (!object.Equals(IgVacuum, other.IgVacuum)) return false;
    if (!object.Equals(BaVacuum, other.BaVacuum)) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each field that is set, skipping a zero serial and null
  /// readings, so instances that are equal under Equals hash alike. Example: with only SerialNo = 5
  /// set, the result is 1 ^ 5 = 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SerialNo != 0) hash ^= SerialNo.GetHashCode();
    if (tofUpTemp_ != null) hash ^= TofUpTemp.GetHashCode();
    if (tofDownTemp_ != null) hash ^= TofDownTemp.GetHashCode();
    if (flightTubeHvTemp_ != null) hash ^= FlightTubeHvTemp.GetHashCode();
    if (pulserSwTemp_ != null) hash ^= PulserSwTemp.GetHashCode();
    if (ref1HvTemp_ != null) hash ^= Ref1HvTemp.GetHashCode();
    if (rfTemp_ != null) hash ^= RfTemp.GetHashCode();
    if (instrumentTemp_ != null) hash ^= InstrumentTemp.GetHashCode();
    if (flightTubeTemp_ != null) hash ^= FlightTubeTemp.GetHashCode();
    if (ambientTofTemp_ != null) hash ^= AmbientTofTemp.GetHashCode();
    if (tofBaseTemp_ != null) hash ^= TofBaseTemp.GetHashCode();
    if (tofBaseFrontTemp_ != null) hash ^= TofBaseFrontTemp.GetHashCode();
    if (tofBaseRearTemp_ != null) hash ^= TofBaseRearTemp.GetHashCode();
    if (assistgasTemp_ != null) hash ^= AssistgasTemp.GetHashCode();
    if (apciTemp_ != null) hash ^= ApciTemp.GetHashCode();
    if (dlTemp_ != null) hash ^= DlTemp.GetHashCode();
    if (heatBlockTemp_ != null) hash ^= HeatBlockTemp.GetHashCode();
    if (pgVacuum_ != null) hash ^= PgVacuum.GetHashCode();
    if (igVacuum_ != null) hash ^= IgVacuum.GetHashCode();
    if (baVacuum_ != null) hash ^= BaVacuum.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as diagnostic JSON through the protobuf JsonFormatter, which uses the
    // descriptor above.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes each set field as a tag followed by its value, in ascending field-number order; unset
  /// fields produce no bytes, so a default instance writes nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (SerialNo != 0) {
      // Tag 80 is field 10 shifted left three bits with wire type 0 (varint): 10 * 8 + 0 = 80,
      // which fits in one byte.
      output.WriteRawTag(80);
      output.WriteUInt32(SerialNo);
    }
    // A non-null reading is written even if it holds only default values, as its tag followed by
    // its own length-prefixed encoding.
    if (tofUpTemp_ != null) {
      // Nested readings use wire type 2 (length-delimited). Field 20 gives 20 * 8 + 2 = 162; as a
      // varint that is 0xA2 followed by 0x01, written here as the two bytes 162, 1. WriteMessage
      // then emits the reading's length and its bytes.
      output.WriteRawTag(162, 1);
      output.WriteMessage(TofUpTemp);
    }
    if (tofDownTemp_ != null) {
      output.WriteRawTag(242, 1);
      output.WriteMessage(TofDownTemp);
    }
    if (flightTubeHvTemp_ != null) {
      // Field 40: 40 * 8 + 2 = 322. The low seven bits are 66, plus the continuation bit 128 gives
      // 194, and 322 >> 7 = 2, hence the bytes 194, 2.
      output.WriteRawTag(194, 2);
      output.WriteMessage(FlightTubeHvTemp);
    }
    if (pulserSwTemp_ != null) {
      output.WriteRawTag(146, 3);
      output.WriteMessage(PulserSwTemp);
    }
    if (ref1HvTemp_ != null) {
      output.WriteRawTag(226, 3);
      output.WriteMessage(Ref1HvTemp);
    }
    if (rfTemp_ != null) {
      output.WriteRawTag(178, 4);
      output.WriteMessage(RfTemp);
    }
    if (instrumentTemp_ != null) {
      output.WriteRawTag(130, 5);
      output.WriteMessage(InstrumentTemp);
    }
    if (flightTubeTemp_ != null) {
      output.WriteRawTag(210, 5);
      output.WriteMessage(FlightTubeTemp);
    }
    if (ambientTofTemp_ != null) {
      output.WriteRawTag(162, 6);
      output.WriteMessage(AmbientTofTemp);
    }
    if (tofBaseTemp_ != null) {
      output.WriteRawTag(242, 6);
      output.WriteMessage(TofBaseTemp);
    }
    if (tofBaseFrontTemp_ != null) {
      output.WriteRawTag(194, 7);
      output.WriteMessage(TofBaseFrontTemp);
    }
    if (tofBaseRearTemp_ != null) {
      output.WriteRawTag(146, 8);
      output.WriteMessage(TofBaseRearTemp);
    }
    if (assistgasTemp_ != null) {
      output.WriteRawTag(226, 8);
      output.WriteMessage(AssistgasTemp);
    }
    if (apciTemp_ != null) {
      output.WriteRawTag(178, 9);
      output.WriteMessage(ApciTemp);
    }
    if (dlTemp_ != null) {
      output.WriteRawTag(130, 10);
      output.WriteMessage(DlTemp);
    }
    if (heatBlockTemp_ != null) {
      output.WriteRawTag(210, 10);
      output.WriteMessage(HeatBlockTemp);
    }
    if (pgVacuum_ != null) {
      output.WriteRawTag(162, 11);
      output.WriteMessage(PgVacuum);
    }
    if (igVacuum_ != null) {
      output.WriteRawTag(242, 11);
      output.WriteMessage(IgVacuum);
    }
    if (baVacuum_ != null) {
      // Field 200: 200 * 8 + 2 = 1602, encoded as 194, 12 by the same rule; this must match case
      // 1602 in the reading loop below.
      output.WriteRawTag(194, 12);
      output.WriteMessage(BaVacuum);
    }
  }

  /// <summary>
  /// Returns the exact byte count that WriteTo produces, using the same presence checks. The
  /// constants are tag lengths: 1 byte for tag 80 and 2 bytes for every tag from 162 to 1602, since
  /// each is at least 128 and below 16384.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (SerialNo != 0) {
      // Example: SerialNo = 300 costs 1 tag byte plus 2 varint bytes, so 3 bytes in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SerialNo);
    }
    if (tofUpTemp_ != null) {
      // ComputeMessageSize covers the length prefix plus the reading's own size; a reading whose
      // own size is 0 still costs 3 bytes, 2 for the tag and 1 for the zero length.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofUpTemp);
    }
    if (tofDownTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofDownTemp);
    }
    if (flightTubeHvTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FlightTubeHvTemp);
    }
    if (pulserSwTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PulserSwTemp);
    }
    if (ref1HvTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ref1HvTemp);
    }
    if (rfTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RfTemp);
    }
    if (instrumentTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentTemp);
    }
    if (flightTubeTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FlightTubeTemp);
    }
    if (ambientTofTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(AmbientTofTemp);
    }
    if (tofBaseTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofBaseTemp);
    }
    if (tofBaseFrontTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofBaseFrontTemp);
    }
    if (tofBaseRearTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofBaseRearTemp);
    }
    if (assistgasTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(AssistgasTemp);
    }
    if (apciTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ApciTemp);
    }
    if (dlTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DlTemp);
    }
    if (heatBlockTemp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatBlockTemp);
    }
    if (pgVacuum_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PgVacuum);
    }
    if (igVacuum_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(IgVacuum);
    }
    if (baVacuum_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(BaVacuum);
    }
    return size;
  }

  /// <summary>
  /// Merges other into this instance. Only set fields of other have an effect, so zeros and nulls
  /// in other never clear anything here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TempVacLogUnit other) {
    // A null source does nothing instead of throwing.
    if (other == null) {
      return;
    }
    // The serial is overwritten, not combined; a zero in other leaves the current value in place.
    if (other.SerialNo != 0) {
      SerialNo = other.SerialNo;
    }
    // A missing reading is first created empty so that the nested MergeFrom has a target. Because
    // other's reading is merged rather than assigned, this instance does not end up holding
    // other's object.
    if (other.tofUpTemp_ != null) {
      if (tofUpTemp_ == null) {
        tofUpTemp_ = new global::QTFL.TempLogItem();
      }
      // Sub-fields already present here that other's reading does not set are kept.
      TofUpTemp.MergeFrom(other.TofUpTemp);
    }
    if (other.tofDownTemp_ != null) {
      if (tofDownTemp_ == null) {
        tofDownTemp_ = new global::QTFL.TempLogItem();
      }
      TofDownTemp.MergeFrom(other.TofDownTemp);
    }
    if (other.flightTubeHvTemp_ != null) {
      if (flightTubeHvTemp_ == null) {
        flightTubeHvTemp_ = new global::QTFL.TempLogItem();
      }
      FlightTubeHvTemp.MergeFrom(other.FlightTubeHvTemp);
    }
    if (other.pulserSwTemp_ != null) {
      if (pulserSwTemp_ == null) {
        pulserSwTemp_ = new global::QTFL.TempLogItem();
      }
      PulserSwTemp.MergeFrom(other.PulserSwTemp);
    }
    if (other.ref1HvTemp_ != null) {
      if (ref1HvTemp_ == null) {
        ref1HvTemp_ = new global::QTFL.TempLogItem();
      }
      Ref1HvTemp.MergeFrom(other.Ref1HvTemp);
    }
    if (other.rfTemp_ != null) {
      if (rfTemp_ == null) {
        rfTemp_ = new global::QTFL.TempLogItem();
      }
      RfTemp.MergeFrom(other.RfTemp);
    }
    if (other.instrumentTemp_ != null) {
      if (instrumentTemp_ == null) {
        instrumentTemp_ = new global::QTFL.TempLogItem();
      }
      InstrumentTemp.MergeFrom(other.InstrumentTemp);
    }
    if (other.flightTubeTemp_ != null) {
      if (flightTubeTemp_ == null) {
        flightTubeTemp_ = new global::QTFL.TempLogItem();
      }
      FlightTubeTemp.MergeFrom(other.FlightTubeTemp);
    }
    if (other.ambientTofTemp_ != null) {
      if (ambientTofTemp_ == null) {
        ambientTofTemp_ = new global::QTFL.TempLogItem();
      }
      AmbientTofTemp.MergeFrom(other.AmbientTofTemp);
    }
    if (other.tofBaseTemp_ != null) {
      if (tofBaseTemp_ == null) {
        tofBaseTemp_ = new global::QTFL.TempLogItem();
      }
      TofBaseTemp.MergeFrom(other.TofBaseTemp);
    }
    if (other.tofBaseFrontTemp_ != null) {
      if (tofBaseFrontTemp_ == null) {
        tofBaseFrontTemp_ = new global::QTFL.TempLogItem();
      }
      TofBaseFrontTemp.MergeFrom(other.TofBaseFrontTemp);
    }
    if (other.tofBaseRearTemp_ != null) {
      if (tofBaseRearTemp_ == null) {
        tofBaseRearTemp_ = new global::QTFL.TempLogItem();
      }
      TofBaseRearTemp.MergeFrom(other.TofBaseRearTemp);
    }
    if (other.assistgasTemp_ != null) {
      if (assistgasTemp_ == null) {
        assistgasTemp_ = new global::QTFL.TempLogItem();
      }
      AssistgasTemp.MergeFrom(other.AssistgasTemp);
    }
    if (other.apciTemp_ != null) {
      if (apciTemp_ == null) {
        apciTemp_ = new global::QTFL.TempLogItem();
      }
      ApciTemp.MergeFrom(other.ApciTemp);
    }
    if (other.dlTemp_ != null) {
      if (dlTemp_ == null) {
        dlTemp_ = new global::QTFL.TempLogItem();
      }
      DlTemp.MergeFrom(other.DlTemp);
    }
    if (other.heatBlockTemp_ != null) {
      if (heatBlockTemp_ == null) {
        heatBlockTemp_ = new global::QTFL.TempLogItem();
      }
      HeatBlockTemp.MergeFrom(other.HeatBlockTemp);
    }
    // Vacuum readings merge the same way, with a fresh VacLogItem as the empty target.
    if (other.pgVacuum_ != null) {
      if (pgVacuum_ == null) {
        pgVacuum_ = new global::QTFL.VacLogItem();
      }
      PgVacuum.MergeFrom(other.PgVacuum);
    }
    if (other.igVacuum_ != null) {
      if (igVacuum_ == null) {
        igVacuum_ = new global::QTFL.VacLogItem();
      }
      IgVacuum.MergeFrom(other.IgVacuum);
    }
    if (other.baVacuum_ != null) {
      if (baVacuum_ == null) {
        baVacuum_ = new global::QTFL.VacLogItem();
      }
      BaVacuum.MergeFrom(other.BaVacuum);
    }
  }

  /// <summary>
  /// Reads fields until ReadTag returns 0, which marks the end of the input; fields may arrive in
  /// any order and any number of times.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Tags not listed below are skipped instead of rejected, and their data is dropped. This
        // covers unknown field numbers and also a known field number sent with another wire type;
        // for example, field 20 as a varint gives tag 160, which no case matches.
        default:
          input.SkipLastField();
          break;
        // A repeated serial field overwrites the earlier value, so the last occurrence wins.
        case 80: {
          SerialNo = input.ReadUInt32();
          break;
        }
        // Tag 162 is field 20 with wire type 2, the same value WriteTo sends as the bytes 162, 1,
        // because ReadTag returns the decoded varint.
        case 162: {
          if (tofUpTemp_ == null) {
            tofUpTemp_ = new global::QTFL.TempLogItem();
          }
          // The reading is created only when null, so a second occurrence of field 20 merges into
          // the first instead of replacing it.
          input.ReadMessage(tofUpTemp_);
          break;
        }
        case 242: {
          if (tofDownTemp_ == null) {
            tofDownTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(tofDownTemp_);
          break;
        }
        // 322 is field 40 (40 * 8 + 2). Each later case steps by 80, which is ten field numbers,
        // up to 1602 for field 200.
        case 322: {
          if (flightTubeHvTemp_ == null) {
            flightTubeHvTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(flightTubeHvTemp_);
          break;
        }
        case 402: {
          if (pulserSwTemp_ == null) {
            pulserSwTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(pulserSwTemp_);
          break;
        }
        case 482: {
          if (ref1HvTemp_ == null) {
            ref1HvTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(ref1HvTemp_);
          break;
        }
        case 562: {
          if (rfTemp_ == null) {
            rfTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(rfTemp_);
          break;
        }
        case 642: {
          if (instrumentTemp_ == null) {
            instrumentTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(instrumentTemp_);
          break;
        }
        case 722: {
          if (flightTubeTemp_ == null) {
            flightTubeTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(flightTubeTemp_);
          break;
        }
        case 802: {
          if (ambientTofTemp_ == null) {
            ambientTofTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(ambientTofTemp_);
          break;
        }
        case 882: {
          if (tofBaseTemp_ == null) {
            tofBaseTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(tofBaseTemp_);
          break;
        }
        case 962: {
          if (tofBaseFrontTemp_ == null) {
            tofBaseFrontTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(tofBaseFrontTemp_);
          break;
        }
        case 1042: {
          if (tofBaseRearTemp_ == null) {
            tofBaseRearTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(tofBaseRearTemp_);
          break;
        }
        case 1122: {
          if (assistgasTemp_ == null) {
            assistgasTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(assistgasTemp_);
          break;
        }
        case 1202: {
          if (apciTemp_ == null) {
            apciTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(apciTemp_);
          break;
        }
        case 1282: {
          if (dlTemp_ == null) {
            dlTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(dlTemp_);
          break;
        }
        case 1362: {
          if (heatBlockTemp_ == null) {
            heatBlockTemp_ = new global::QTFL.TempLogItem();
          }
          input.ReadMessage(heatBlockTemp_);
          break;
        }
        // From here the targets are VacLogItem; 1442 is field 180 (180 * 8 + 2).
        case 1442: {
          if (pgVacuum_ == null) {
            pgVacuum_ = new global::QTFL.VacLogItem();
          }
          input.ReadMessage(pgVacuum_);
          break;
        }
        case 1522: {
          if (igVacuum_ == null) {
            igVacuum_ = new global::QTFL.VacLogItem();
          }
          input.ReadMessage(igVacuum_);
          break;
        }
        // 1602 is field 200, the highest field number; any tag without a case here falls to the
        // default branch.
        case 1602: {
          if (baVacuum_ == null) {
            baVacuum_ = new global::QTFL.VacLogItem();
          }
          input.ReadMessage(baVacuum_);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
