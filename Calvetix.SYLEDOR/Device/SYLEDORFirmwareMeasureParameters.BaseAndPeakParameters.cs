/*
 * Defines the in-memory shape and wire encoding of two Protocol Buffers messages for measurement
 * methods. The base message has four scalars and a q1Mz list. The peak message has six scalars and
 * eight lists, one of which holds EventElectrodeTable messages. Each message writes itself with
 * WriteTo, sizes itself with CalculateSize and reads with MergeFrom(CodedInputStream), and all
 * three depend on the same field numbers. A changed field number must therefore be mirrored in its
 * constant, tag literals, codec and size prefix. Parsing goes through the static Parser, which
 * builds an empty instance and merges input into it.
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
  /// Mode=0,1共通のメソッドパラメータ
  /// </summary>
  public sealed partial class MeasureBaseParameter : pb::IMessage<MeasureBaseParameter> {
    /// <summary>
    /// The factory creates an empty message and parsing merges bytes into it. Fields absent from
    /// the input keep their defaults of zero and empty lists.
    /// </summary>
    private static readonly pb::MessageParser<MeasureBaseParameter> _parser = new pb::MessageParser<MeasureBaseParameter>(() => new MeasureBaseParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureBaseParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position: this message is entry 1 among the message types of the descriptor
      // held by SYLEDORFirmwareMeasureParametersReflection.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureParametersReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureBaseParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureBaseParameter(MeasureBaseParameter other) : this() {
      eventNumber_ = other.eventNumber_;
      voltageTableNumber_ = other.voltageTableNumber_;
      additionRepeat_ = other.additionRepeat_;
      dataCount_ = other.dataCount_;
      q1MzList_ = other.q1MzList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureBaseParameter Clone() {
      return new MeasureBaseParameter(this);
    }

    /// <summary>Field number for the "eventNumber" field.</summary>
    public const int EventNumberFieldNumber = 10;
    /// <summary>
    /// Zero is both the default and the "unset" value: WriteTo omits it and MergeFrom never copies
    /// it.
    /// </summary>
    private uint eventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNumber {
      get { return eventNumber_; }
      set {
        eventNumber_ = value;
      }
    }

    /// <summary>Field number for the "voltageTableNumber" field.</summary>
    public const int VoltageTableNumberFieldNumber = 20;
    /// <summary>
    /// Like the other scalars, this enum starts at 0 and is left off the wire while it stays 0.
    /// </summary>
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    /// <summary>Field number for the "additionRepeat" field.</summary>
    public const int AdditionRepeatFieldNumber = 30;
    private uint additionRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeat {
      get { return additionRepeat_; }
      set {
        additionRepeat_ = value;
      }
    }

    /// <summary>Field number for the "dataCount" field.</summary>
    public const int DataCountFieldNumber = 40;
    private uint dataCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataCount {
      get { return dataCount_; }
      set {
        dataCount_ = value;
      }
    }

    /// <summary>Field number for the "q1Mz" field.</summary>
    public const int Q1MzListFieldNumber = 50;
    /// <summary>
    /// Tag 402 is field 50 with wire type 2 (50 × 8 + 2), so the list is written packed: one tag, a
    /// byte length, then each value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_q1MzList_codec
        = pb::FieldCodec.ForUInt32(402);
    /// <summary>
    /// The field is readonly and exposed without a setter, so callers change its contents through
    /// Q1MzList but cannot swap the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<uint> q1MzList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Q1MzList {
      get { return q1MzList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each scalar is written only when nonzero. Tag 80 is field 10 as a varint (10 × 8 + 0) and
      // fits in one byte.
      if (EventNumber != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EventNumber);
      }
      if (VoltageTableNumber != 0) {
        // Tag 160 (field 20 × 8) takes two varint bytes: 160 = 1 × 128 + 32, giving 160 (32 plus
        // the continuation bit) and then 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (AdditionRepeat != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(AdditionRepeat);
      }
      if (DataCount != 0) {
        // Field 40 gives tag 320 = 2 × 128 + 64, which is encoded as 192 (64 plus the continuation
        // bit) followed by 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(DataCount);
      }
      // An empty list writes nothing, so an all-default message serialises to zero bytes.
      q1MzList_.WriteTo(output, _repeated_q1MzList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo. The 1 and 2 added per field are the tag lengths
      // written there: one byte for tag 80, two for tags 160, 240 and 320.
      int size = 0;
      if (EventNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNumber);
      }
      if (VoltageTableNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (AdditionRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeat);
      }
      if (DataCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataCount);
      }
      // Covers the packed tag, the length prefix and the varint sizes of all entries together.
      size += q1MzList_.CalculateSize(_repeated_q1MzList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureBaseParameter other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Nonzero scalars overwrite the target, but zero never clears an existing value, because
      // zero cannot be told apart from unset. Example: a target with EventNumber 5 merged with
      // EventNumber 0 keeps 5.
      if (other.EventNumber != 0) {
        EventNumber = other.EventNumber;
      }
      if (other.VoltageTableNumber != 0) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.AdditionRepeat != 0) {
        AdditionRepeat = other.AdditionRepeat;
      }
      if (other.DataCount != 0) {
        DataCount = other.DataCount;
      }
      // The list is appended, not replaced: merging [1, 2] into [3] gives [3, 1, 2].
      q1MzList_.Add(other.q1MzList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Tags this class does not know
      // fall to the default branch and are skipped without error.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            EventNumber = input.ReadUInt32();
            break;
          }
          case 160: {
            // The raw int is cast straight to the enum, so values that name no defined member are
            // kept as they arrive.
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 240: {
            AdditionRepeat = input.ReadUInt32();
            break;
          }
          // Case labels are whole tag values, not field numbers: 320 is field 40 as a varint.
          case 320: {
            DataCount = input.ReadUInt32();
            break;
          }
          // Both encodings of field 50 are accepted: 402 for a packed block and 400 for a single
          // unpacked varint. AddEntriesFrom appends in either case.
          case 402:
          case 400: {
            q1MzList_.AddEntriesFrom(input, _repeated_q1MzList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Mode=3共通のメソッドパラメータ
  /// </summary>
  public sealed partial class MeasurePeakParameter : pb::IMessage<MeasurePeakParameter> {
    /// <summary>
    /// Same parser pattern as the base message: an empty instance is created and input is merged
    /// into it.
    /// </summary>
    private static readonly pb::MessageParser<MeasurePeakParameter> _parser = new pb::MessageParser<MeasurePeakParameter>(() => new MeasurePeakParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasurePeakParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 2 among the message types of the same descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureParametersReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasurePeakParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasurePeakParameter(MeasurePeakParameter other) : this() {
      eventNumber_ = other.eventNumber_;
      voltageTableNumber_ = other.voltageTableNumber_;
      mode_ = other.mode_;
      additionRepeat_ = other.additionRepeat_;
      scanRepeat_ = other.scanRepeat_;
      dataCountPerDa_ = other.dataCountPerDa_;
      startMz10MuList_ = other.startMz10MuList_.Clone();
      endMz10MuList_ = other.endMz10MuList_.Clone();
      mzMarginFront10MuList_ = other.mzMarginFront10MuList_.Clone();
      mzMarginBehind10MuList_ = other.mzMarginBehind10MuList_.Clone();
      q1ResolutionList_ = other.q1ResolutionList_.Clone();
      isCheckPeakList_ = other.isCheckPeakList_.Clone();
      eventVoltageNumberList_ = other.eventVoltageNumberList_.Clone();
      eventElectrodeTableList_ = other.eventElectrodeTableList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasurePeakParameter Clone() {
      return new MeasurePeakParameter(this);
    }

    /// <summary>Field number for the "eventNumber" field.</summary>
    public const int EventNumberFieldNumber = 10;
    private uint eventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNumber {
      get { return eventNumber_; }
      set {
        eventNumber_ = value;
      }
    }

    /// <summary>Field number for the "voltageTableNumber" field.</summary>
    public const int VoltageTableNumberFieldNumber = 20;
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    /// <summary>Field number for the "mode" field.</summary>
    public const int ModeFieldNumber = 30;
    /// <summary>
    /// Mode holds an EventAcqMode, and its 0 default is never written.
    /// </summary>
    private global::Calvetix.SYLEDOR.EventAcqMode mode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.EventAcqMode Mode {
      get { return mode_; }
      set {
        mode_ = value;
      }
    }

    /// <summary>Field number for the "additionRepeat" field.</summary>
    public const int AdditionRepeatFieldNumber = 40;
    private uint additionRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeat {
      get { return additionRepeat_; }
      set {
        additionRepeat_ = value;
      }
    }

    /// <summary>Field number for the "scanRepeat" field.</summary>
    public const int ScanRepeatFieldNumber = 50;
    private uint scanRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanRepeat {
      get { return scanRepeat_; }
      set {
        scanRepeat_ = value;
      }
    }

    /// <summary>Field number for the "dataCountPerDa" field.</summary>
    public const int DataCountPerDaFieldNumber = 60;
    private uint dataCountPerDa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataCountPerDa {
      get { return dataCountPerDa_; }
      set {
        dataCountPerDa_ = value;
      }
    }

    /// <summary>Field number for the "startMz_10Mu" field.</summary>
    public const int StartMz10MuListFieldNumber = 70;
    /// <summary>
    /// Packed codec for field 70: 70 × 8 + 2 = 562. The other scalar list codecs follow the same
    /// formula, for example 642 for field 80 and 1042 for field 130.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_startMz10MuList_codec
        = pb::FieldCodec.ForUInt32(562);
    private readonly pbc::RepeatedField<uint> startMz10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> StartMz10MuList {
      get { return startMz10MuList_; }
    }

    /// <summary>Field number for the "endMz_10Mu" field.</summary>
    public const int EndMz10MuListFieldNumber = 80;
    private static readonly pb::FieldCodec<uint> _repeated_endMz10MuList_codec
        = pb::FieldCodec.ForUInt32(642);
    private readonly pbc::RepeatedField<uint> endMz10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> EndMz10MuList {
      get { return endMz10MuList_; }
    }

    /// <summary>Field number for the "mzMarginFront_10Mu" field.</summary>
    public const int MzMarginFront10MuListFieldNumber = 90;
    private static readonly pb::FieldCodec<uint> _repeated_mzMarginFront10MuList_codec
        = pb::FieldCodec.ForUInt32(722);
    private readonly pbc::RepeatedField<uint> mzMarginFront10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> MzMarginFront10MuList {
      get { return mzMarginFront10MuList_; }
    }

    /// <summary>Field number for the "mzMarginBehind_10Mu" field.</summary>
    public const int MzMarginBehind10MuListFieldNumber = 100;
    private static readonly pb::FieldCodec<uint> _repeated_mzMarginBehind10MuList_codec
        = pb::FieldCodec.ForUInt32(802);
    private readonly pbc::RepeatedField<uint> mzMarginBehind10MuList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> MzMarginBehind10MuList {
      get { return mzMarginBehind10MuList_; }
    }

    /// <summary>Field number for the "q1Resolution" field.</summary>
    public const int Q1ResolutionListFieldNumber = 110;
    /// <summary>
    /// Enum list codec: values go on the wire as ints and come back by casting. The tag is 882 =
    /// 110 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Resolution> _repeated_q1ResolutionList_codec
        = pb::FieldCodec.ForEnum(882, x => (int) x, x => (global::Calvetix.SYLEDOR.Resolution) x);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Resolution> q1ResolutionList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Resolution>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Resolution> Q1ResolutionList {
      get { return q1ResolutionList_; }
    }

    /// <summary>Field number for the "isCheckPeak" field.</summary>
    public const int IsCheckPeakListFieldNumber = 120;
    /// <summary>
    /// Bools are varints of 0 or 1, packed under tag 962 = 120 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<bool> _repeated_isCheckPeakList_codec
        = pb::FieldCodec.ForBool(962);
    private readonly pbc::RepeatedField<bool> isCheckPeakList_ = new pbc::RepeatedField<bool>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<bool> IsCheckPeakList {
      get { return isCheckPeakList_; }
    }

    /// <summary>Field number for the "eventVoltageNumber" field.</summary>
    public const int EventVoltageNumberListFieldNumber = 130;
    private static readonly pb::FieldCodec<uint> _repeated_eventVoltageNumberList_codec
        = pb::FieldCodec.ForUInt32(1042);
    private readonly pbc::RepeatedField<uint> eventVoltageNumberList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> EventVoltageNumberList {
      get { return eventVoltageNumberList_; }
    }

    /// <summary>Field number for the "eventElectrode" field.</summary>
    public const int EventElectrodeTableListFieldNumber = 140;
    /// <summary>
    /// Tag 1122 = 140 × 8 + 2 marks length-delimited entries. Each element is written with its own
    /// tag and length and read back through EventElectrodeTable.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.EventElectrodeTable> _repeated_eventElectrodeTableList_codec
        = pb::FieldCodec.ForMessage(1122, global::Calvetix.SYLEDOR.Device.EventElectrodeTable.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.EventElectrodeTable> eventElectrodeTableList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.EventElectrodeTable>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.EventElectrodeTable> EventElectrodeTableList {
      get { return eventElectrodeTableList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Scalars go out in field order, each only when nonzero. Tags from field 20 onward need two
      // bytes.
      if (EventNumber != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EventNumber);
      }
      if (VoltageTableNumber != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (Mode != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) Mode);
      }
      if (AdditionRepeat != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(AdditionRepeat);
      }
      if (ScanRepeat != 0) {
        // Field 50 as a varint gives tag 400 = 3 × 128 + 16, written as 144 and 3. Field 60
        // likewise gives 480, written as 224 and 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ScanRepeat);
      }
      if (DataCountPerDa != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(DataCountPerDa);
      }
      // Lists follow in field order, and an empty list adds no bytes.
      startMz10MuList_.WriteTo(output, _repeated_startMz10MuList_codec);
      endMz10MuList_.WriteTo(output, _repeated_endMz10MuList_codec);
      mzMarginFront10MuList_.WriteTo(output, _repeated_mzMarginFront10MuList_codec);
      mzMarginBehind10MuList_.WriteTo(output, _repeated_mzMarginBehind10MuList_codec);
      q1ResolutionList_.WriteTo(output, _repeated_q1ResolutionList_codec);
      isCheckPeakList_.WriteTo(output, _repeated_isCheckPeakList_codec);
      eventVoltageNumberList_.WriteTo(output, _repeated_eventVoltageNumberList_codec);
      eventElectrodeTableList_.WriteTo(output, _repeated_eventElectrodeTableList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Tag byte counts here must match WriteTo: 1 for EventNumber and 2 for every other scalar.
      int size = 0;
      if (EventNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNumber);
      }
      if (VoltageTableNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (Mode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      }
      if (AdditionRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeat);
      }
      if (ScanRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanRepeat);
      }
      if (DataCountPerDa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataCountPerDa);
      }
      size += startMz10MuList_.CalculateSize(_repeated_startMz10MuList_codec);
      size += endMz10MuList_.CalculateSize(_repeated_endMz10MuList_codec);
      size += mzMarginFront10MuList_.CalculateSize(_repeated_mzMarginFront10MuList_codec);
      size += mzMarginBehind10MuList_.CalculateSize(_repeated_mzMarginBehind10MuList_codec);
      size += q1ResolutionList_.CalculateSize(_repeated_q1ResolutionList_codec);
      size += isCheckPeakList_.CalculateSize(_repeated_isCheckPeakList_codec);
      size += eventVoltageNumberList_.CalculateSize(_repeated_eventVoltageNumberList_codec);
      // For message elements the codec counts each element's tag, length prefix and body.
      size += eventElectrodeTableList_.CalculateSize(_repeated_eventElectrodeTableList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasurePeakParameter other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Nonzero scalars overwrite the target and zero leaves it unchanged. All eight lists are
      // then appended in field order.
      if (other.EventNumber != 0) {
        EventNumber = other.EventNumber;
      }
      if (other.VoltageTableNumber != 0) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.Mode != 0) {
        Mode = other.Mode;
      }
      if (other.AdditionRepeat != 0) {
        AdditionRepeat = other.AdditionRepeat;
      }
      if (other.ScanRepeat != 0) {
        ScanRepeat = other.ScanRepeat;
      }
      if (other.DataCountPerDa != 0) {
        DataCountPerDa = other.DataCountPerDa;
      }
      startMz10MuList_.Add(other.startMz10MuList_);
      endMz10MuList_.Add(other.endMz10MuList_);
      mzMarginFront10MuList_.Add(other.mzMarginFront10MuList_);
      mzMarginBehind10MuList_.Add(other.mzMarginBehind10MuList_);
      q1ResolutionList_.Add(other.q1ResolutionList_);
      isCheckPeakList_.Add(other.isCheckPeakList_);
      eventVoltageNumberList_.Add(other.eventVoltageNumberList_);
      eventElectrodeTableList_.Add(other.eventElectrodeTableList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same loop as the base message: tag 0 ends the input and unknown tags are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            EventNumber = input.ReadUInt32();
            break;
          }
          case 160: {
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 240: {
            mode_ = (global::Calvetix.SYLEDOR.EventAcqMode) input.ReadEnum();
            break;
          }
          case 320: {
            AdditionRepeat = input.ReadUInt32();
            break;
          }
          // Here 400 means ScanRepeat (field 50 as a varint). In MeasureBaseParameter the same 400
          // is the unpacked q1Mz entry, so tag tables belong to one message and cannot be shared.
          case 400: {
            ScanRepeat = input.ReadUInt32();
            break;
          }
          case 480: {
            DataCountPerDa = input.ReadUInt32();
            break;
          }
          // Each scalar list accepts its packed tag (field × 8 + 2) and its unpacked tag (field ×
          // 8), for example 562 and 560 for field 70.
          case 562:
          case 560: {
            startMz10MuList_.AddEntriesFrom(input, _repeated_startMz10MuList_codec);
            break;
          }
          case 642:
          case 640: {
            endMz10MuList_.AddEntriesFrom(input, _repeated_endMz10MuList_codec);
            break;
          }
          case 722:
          case 720: {
            mzMarginFront10MuList_.AddEntriesFrom(input, _repeated_mzMarginFront10MuList_codec);
            break;
          }
          case 802:
          case 800: {
            mzMarginBehind10MuList_.AddEntriesFrom(input, _repeated_mzMarginBehind10MuList_codec);
            break;
          }
          case 882:
          case 880: {
            q1ResolutionList_.AddEntriesFrom(input, _repeated_q1ResolutionList_codec);
            break;
          }
          case 962:
          case 960: {
            isCheckPeakList_.AddEntriesFrom(input, _repeated_isCheckPeakList_codec);
            break;
          }
          case 1042:
          case 1040: {
            eventVoltageNumberList_.AddEntriesFrom(input, _repeated_eventVoltageNumberList_codec);
            break;
          }
          // Message entries accept only the length-delimited tag, and each match reads one
          // EventElectrodeTable.
          case 1122: {
            eventElectrodeTableList_.AddEntriesFrom(input, _repeated_eventElectrodeTableList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
