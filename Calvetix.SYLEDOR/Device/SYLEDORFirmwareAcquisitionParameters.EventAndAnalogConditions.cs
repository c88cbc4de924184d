/*
 * Defines three Protocol Buffers message types: event settings, and analog conditions for the scan
 * and SIM variants. Each type supports copying, equality, hashing, size calculation, binary
 * writing, and merging from another instance or from an input stream. EventParameter holds eight
 * scalar or enum fields, plus a oneof that carries either a ScanParameter or a SIMParameter. The
 * oneof is tracked by a case value that is kept in step with one shared object field. The two
 * analog types hold only repeated fields. CalculateSize and WriteTo must agree field for field,
 * because when a message is nested its length prefix comes from CalculateSize.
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
  /// Scalar and enum fields use numbers 10 to 90, and the oneof uses 110 and 120. Because most of
  /// these numbers are 16 or higher, their wire tags exceed 127 and take two bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class EventParameter : pb::IMessage<EventParameter> {
    /// <summary>
    /// Shared parser whose factory creates an empty message; MergeFrom(CodedInputStream) then fills
    /// it from the input bytes.
    /// </summary>
    private static readonly pb::MessageParser<EventParameter> _parser = new pb::MessageParser<EventParameter>(() => new EventParameter());

    /// <summary>
    /// Field 10 is a varint with tag 80 (10 &lt;&lt; 3 | 0). A value of zero counts as unset and is
    /// never written.
    /// </summary>
    private uint eventNo_;
    public const int EventNoFieldNumber = 10;

    /// <summary>
    /// Enum fields store the enum value directly. Zero is the default and is left off the wire,
    /// like the numeric fields.
    /// </summary>
    private global::Calvetix.SYLEDOR.EventAcqMode acqMode_;
    public const int AcqModeFieldNumber = 20;

    private global::Calvetix.SYLEDOR.EventType eventType_;
    public const int EventTypeFieldNumber = 30;

    private global::Calvetix.SYLEDOR.SurveyType surveyType_;
    public const int SurveyTypeFieldNumber = 40;

    private uint eventTimeMsec_;
    public const int EventTimeMsecFieldNumber = 60;

    private uint eventStartTimeMsec_;
    public const int EventStartTimeMsecFieldNumber = 70;

    private uint eventEndTimeMsec_;
    public const int EventEndTimeMsecFieldNumber = 80;

    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_;
    public const int VoltageTableNumberFieldNumber = 90;

    /// <summary>
    /// Neither oneof member has a backing field of its own; whichever one is set lives in
    /// parameter_.
    /// </summary>
    public const int ScanParameterFieldNumber = 110;

    public const int SimParameterFieldNumber = 120;

    /// <summary>
    /// Holds whichever oneof member is set. Only parameterCase_ says which type to cast it to, so
    /// the two must change together, as both setters and ClearParameter do.
    /// </summary>
    private object parameter_;
    /// <summary>Enum of possible cases for the "Parameter" oneof.</summary>
    public enum ParameterOneofCase {
      None = 0,
      /// <summary>
      /// These case values equal the field numbers, so GetHashCode can fold the case in as a plain
      /// int.
      /// </summary>
      ScanParameter = 110,
      SimParameter = 120,
    }
    private ParameterOneofCase parameterCase_ = ParameterOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EventParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the file descriptor's message list; this index has to stay in step with that
      // list's order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParameter(EventParameter other) : this() {
      eventNo_ = other.eventNo_;
      acqMode_ = other.acqMode_;
      eventType_ = other.eventType_;
      surveyType_ = other.surveyType_;
      eventTimeMsec_ = other.eventTimeMsec_;
      eventStartTimeMsec_ = other.eventStartTimeMsec_;
      eventEndTimeMsec_ = other.eventEndTimeMsec_;
      voltageTableNumber_ = other.voltageTableNumber_;
      switch (other.ParameterCase) {
        case ParameterOneofCase.ScanParameter:
          ScanParameter = other.ScanParameter.Clone();
          break;
        case ParameterOneofCase.SimParameter:
          SimParameter = other.SimParameter.Clone();
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParameter Clone() {
      return new EventParameter(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.EventAcqMode AcqMode {
      get { return acqMode_; }
      set {
        acqMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.EventType EventType {
      get { return eventType_; }
      set {
        eventType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SurveyType SurveyType {
      get { return surveyType_; }
      set {
        surveyType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventTimeMsec {
      get { return eventTimeMsec_; }
      set {
        eventTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventStartTimeMsec {
      get { return eventStartTimeMsec_; }
      set {
        eventStartTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventEndTimeMsec {
      get { return eventEndTimeMsec_; }
      set {
        eventEndTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ScanParameter ScanParameter {
      // Returns null instead of throwing when the other member, or none, is set. For example,
      // after SimParameter is assigned, ScanParameter reads null.
      get { return parameterCase_ == ParameterOneofCase.ScanParameter ? (global::Calvetix.SYLEDOR.Device.ScanParameter) parameter_ : null; }
      set {
        // Assigning replaces whichever member was set before. Assigning null clears the oneof to
        // None even if SimParameter was the one set.
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.ScanParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SIMParameter SimParameter {
      get { return parameterCase_ == ParameterOneofCase.SimParameter ? (global::Calvetix.SYLEDOR.Device.SIMParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.SimParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ParameterOneofCase ParameterCase {
      get { return parameterCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearParameter() {
      // Clears the case and the object together, so the getters cannot return a stale member.
      parameterCase_ = ParameterOneofCase.None;
      parameter_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for objects of other types, and the typed overload reports null as
      // not equal.
      return Equals(other as EventParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EventParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventNo != other.EventNo) return false;
      if (AcqMode != other.AcqMode) return false;
      if (EventType != other.EventType) return false;
      if (SurveyType != other.SurveyType) return false;
      if (EventTimeMsec != other.EventTimeMsec) return false;
      if (EventStartTimeMsec != other.EventStartTimeMsec) return false;
      if (EventEndTimeMsec != other.EventEndTimeMsec) return false;
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      // object.Equals copes with null on either side; both getters return null when that member is
      // not the one set.
      if (!object.Equals(ScanParameter, other.ScanParameter)) return false;
      if (!object.Equals(SimParameter, other.SimParameter)) return false;
      if (ParameterCase != other.ParameterCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Default fields contribute
      // nothing, matching WriteTo, which omits them. The case value is XORed last, so None (0)
      // changes nothing.
      int hash = 1;
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      if (AcqMode != 0) hash ^= AcqMode.GetHashCode();
      if (EventType != 0) hash ^= EventType.GetHashCode();
      if (SurveyType != 0) hash ^= SurveyType.GetHashCode();
      if (EventTimeMsec != 0) hash ^= EventTimeMsec.GetHashCode();
      if (EventStartTimeMsec != 0) hash ^= EventStartTimeMsec.GetHashCode();
      if (EventEndTimeMsec != 0) hash ^= EventEndTimeMsec.GetHashCode();
      if (VoltageTableNumber != 0) hash ^= VoltageTableNumber.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.ScanParameter) hash ^= ScanParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.SimParameter) hash ^= SimParameter.GetHashCode();
      hash ^= (int) parameterCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, and each zero field is skipped, so an
      // all-default message encodes as zero bytes.
      if (EventNo != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EventNo);
      }
      if (AcqMode != 0) {
        // Tag 160 (20 << 3 | 0) becomes the varint bytes 160, 1: the low seven bits 0x20 plus the
        // continuation bit 0x80 give 160, and 160 >> 7 gives 1. The other two-byte tags below
        // follow the same rule, e.g. 320 becomes 192, 2.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) AcqMode);
      }
      if (EventType != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) EventType);
      }
      if (SurveyType != 0) {
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) SurveyType);
      }
      if (EventTimeMsec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(EventTimeMsec);
      }
      if (EventStartTimeMsec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(EventStartTimeMsec);
      }
      if (EventEndTimeMsec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(EventEndTimeMsec);
      }
      if (VoltageTableNumber != 0) {
        output.WriteRawTag(208, 5);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (parameterCase_ == ParameterOneofCase.ScanParameter) {
        // Tag 882 is 110 << 3 | 2, marking a length-delimited field: 882 & 127 is 114, plus 0x80
        // gives 242, and 882 >> 7 gives 6. WriteMessage then writes the length prefix followed by
        // the body.
        output.WriteRawTag(242, 6);
        output.WriteMessage(ScanParameter);
      }
      if (parameterCase_ == ParameterOneofCase.SimParameter) {
        // Tag 962 (120 << 3 | 2) encodes as 194, 7. At most one of these two branches runs,
        // because parameterCase_ holds a single case.
        output.WriteRawTag(194, 7);
        output.WriteMessage(SimParameter);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventNo != 0) {
        // Field 10 adds 1 byte for its tag because 80 is below 128; every later field adds 2. The
        // value size then varies: for example, EventNo 300 needs 2 varint bytes, for 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNo);
      }
      if (AcqMode != 0) {
        // Each condition and tag byte count here must mirror WriteTo, or a nested message's length
        // prefix will not match its bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AcqMode);
      }
      if (EventType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) EventType);
      }
      if (SurveyType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SurveyType);
      }
      if (EventTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventTimeMsec);
      }
      if (EventStartTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventStartTimeMsec);
      }
      if (EventEndTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventEndTimeMsec);
      }
      if (VoltageTableNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (parameterCase_ == ParameterOneofCase.ScanParameter) {
        // ComputeMessageSize covers the sub-message's length prefix plus its own CalculateSize
        // result.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ScanParameter);
      }
      if (parameterCase_ == ParameterOneofCase.SimParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SimParameter);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EventParameter other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Zero-valued fields in other are treated as absent, so a zero never overwrites a non-zero
      // value here. For example, merging EventNo 0 into EventNo 7 leaves 7.
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      if (other.AcqMode != 0) {
        AcqMode = other.AcqMode;
      }
      if (other.EventType != 0) {
        EventType = other.EventType;
      }
      if (other.SurveyType != 0) {
        SurveyType = other.SurveyType;
      }
      if (other.EventTimeMsec != 0) {
        EventTimeMsec = other.EventTimeMsec;
      }
      if (other.EventStartTimeMsec != 0) {
        EventStartTimeMsec = other.EventStartTimeMsec;
      }
      if (other.EventEndTimeMsec != 0) {
        EventEndTimeMsec = other.EventEndTimeMsec;
      }
      if (other.VoltageTableNumber != 0) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      // Other's member replaces this one's and switches the case if it differs; if other is None,
      // nothing changes. The sub-message object itself is assigned rather than cloned, so
      // afterwards both messages refer to the same instance.
      switch (other.ParameterCase) {
        case ParameterOneofCase.ScanParameter:
          ScanParameter = other.ScanParameter;
          break;
        case ParameterOneofCase.SimParameter:
          SimParameter = other.SimParameter;
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Fields may arrive in any
      // order, and a scalar field that appears more than once keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed is skipped and not stored, so re-serialising drops it. This
            // includes a known field number arriving with a different wire type, e.g. 82 for field
            // 10.
            input.SkipLastField();
            break;
          case 80: {
            EventNo = input.ReadUInt32();
            break;
          }
          case 160: {
            // The enum is read as an int and cast without a range check, so a number not defined
            // in the enum is stored as it is.
            acqMode_ = (global::Calvetix.SYLEDOR.EventAcqMode) input.ReadEnum();
            break;
          }
          case 240: {
            eventType_ = (global::Calvetix.SYLEDOR.EventType) input.ReadEnum();
            break;
          }
          case 320: {
            surveyType_ = (global::Calvetix.SYLEDOR.SurveyType) input.ReadEnum();
            break;
          }
          case 480: {
            EventTimeMsec = input.ReadUInt32();
            break;
          }
          case 560: {
            EventStartTimeMsec = input.ReadUInt32();
            break;
          }
          case 640: {
            EventEndTimeMsec = input.ReadUInt32();
            break;
          }
          case 720: {
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 882: {
            // If a ScanParameter is already held, its content is first copied into a fresh
            // builder, so the incoming bytes merge onto it. Otherwise the builder starts empty,
            // and the assignment below displaces any SimParameter.
            global::Calvetix.SYLEDOR.Device.ScanParameter subBuilder = new global::Calvetix.SYLEDOR.Device.ScanParameter();
            if (parameterCase_ == ParameterOneofCase.ScanParameter) {
              subBuilder.MergeFrom(ScanParameter);
            }
            input.ReadMessage(subBuilder);
            ScanParameter = subBuilder;
            break;
          }
          case 962: {
            global::Calvetix.SYLEDOR.Device.SIMParameter subBuilder = new global::Calvetix.SYLEDOR.Device.SIMParameter();
            if (parameterCase_ == ParameterOneofCase.SimParameter) {
              subBuilder.MergeFrom(SimParameter);
            }
            input.ReadMessage(subBuilder);
            SimParameter = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds two repeated fields and nothing else: unsigned intensity values and AnalogListTable
  /// entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AnalogConditionScan : pb::IMessage<AnalogConditionScan> {
    private static readonly pb::MessageParser<AnalogConditionScan> _parser = new pb::MessageParser<AnalogConditionScan>(() => new AnalogConditionScan());
    /// <summary>
    /// Tag 82 is 10 &lt;&lt; 3 | 2, so the intensity list is written packed: one length-delimited
    /// block holding every value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_analogMaxIntensityList_codec
        = pb::FieldCodec.ForUInt32(82);
    /// <summary>
    /// Tag 322 is 40 &lt;&lt; 3 | 2; each AnalogListTable is written as its own tagged,
    /// length-delimited entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.AnalogListTable> _repeated_analogList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.Device.AnalogListTable.Parser);
    /// <summary>
    /// The lists are readonly, so callers change their contents through the properties but cannot
    /// swap the list object. Only the copy constructor assigns them.
    /// </summary>
    private readonly pbc::RepeatedField<uint> analogMaxIntensityList_ = new pbc::RepeatedField<uint>();
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.AnalogListTable> analogList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.AnalogListTable>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AnalogConditionScan> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 5 in the file descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogConditionScan() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogConditionScan(AnalogConditionScan other) : this() {
      // Both lists are cloned, so adding to or removing from one message's lists leaves the
      // other's lists unchanged.
      analogMaxIntensityList_ = other.analogMaxIntensityList_.Clone();
      analogList_ = other.analogList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogConditionScan Clone() {
      return new AnalogConditionScan(this);
    }

    /// <summary>Field number for the "AnalogMaxIntensityList" field.</summary>
    public const int AnalogMaxIntensityListFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> AnalogMaxIntensityList {
      get { return analogMaxIntensityList_; }
    }

    /// <summary>Field number for the "AnalogList" field.</summary>
    public const int AnalogListFieldNumber = 40;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.AnalogListTable> AnalogList {
      get { return analogList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AnalogConditionScan);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AnalogConditionScan other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares elements pairwise in order, so the same values in a different order
      // are unequal.
      if(!analogMaxIntensityList_.Equals(other.analogMaxIntensityList_)) return false;
      if(!analogList_.Equals(other.analogList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Both list hashes are always XORed in, even when a list is empty.
      hash ^= analogMaxIntensityList_.GetHashCode();
      hash ^= analogList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. A non-empty packed list writes its tag and byte length
      // before the values.
      analogMaxIntensityList_.WriteTo(output, _repeated_analogMaxIntensityList_codec);
      analogList_.WriteTo(output, _repeated_analogList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For the packed list, the size counts the tag, the length prefix and each varint. For
      // example, values 1 and 300 give 1 + 1 + (1 + 2) = 5 bytes.
      size += analogMaxIntensityList_.CalculateSize(_repeated_analogMaxIntensityList_codec);
      size += analogList_.CalculateSize(_repeated_analogList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AnalogConditionScan other) {
      if (other == null) {
        return;
      }
      // Other's entries are appended after the existing ones, keeping duplicates and replacing
      // nothing. For example, [5] merged with [5, 6] gives [5, 5, 6].
      analogMaxIntensityList_.Add(other.analogMaxIntensityList_);
      analogList_.Add(other.analogList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Field 10 is accepted both packed (82) and as single unpacked varints (80).
          // AddEntriesFrom reads whichever form the tag indicates and appends each value.
          case 82:
          case 80: {
            analogMaxIntensityList_.AddEntriesFrom(input, _repeated_analogMaxIntensityList_codec);
            break;
          }
          case 322: {
            // Each 322 tag adds one AnalogListTable, so the list order follows the input order.
            analogList_.AddEntriesFrom(input, _repeated_analogList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries the same intensity list as AnalogConditionScan, with the same field number and codec,
  /// but no AnalogList. Bytes from an AnalogConditionScan parse into this type with the intensity
  /// values kept and field 40 skipped.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AnalogConditionSIM : pb::IMessage<AnalogConditionSIM> {
    private static readonly pb::MessageParser<AnalogConditionSIM> _parser = new pb::MessageParser<AnalogConditionSIM>(() => new AnalogConditionSIM());
    private static readonly pb::FieldCodec<uint> _repeated_analogMaxIntensityList_codec
        = pb::FieldCodec.ForUInt32(82);
    private readonly pbc::RepeatedField<uint> analogMaxIntensityList_ = new pbc::RepeatedField<uint>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AnalogConditionSIM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 6 in the file descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogConditionSIM() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogConditionSIM(AnalogConditionSIM other) : this() {
      // Cloning the list keeps later changes to either message's intensity list from affecting the
      // other.
      analogMaxIntensityList_ = other.analogMaxIntensityList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogConditionSIM Clone() {
      return new AnalogConditionSIM(this);
    }

    /// <summary>Field number for the "AnalogMaxIntensityList" field.</summary>
    public const int AnalogMaxIntensityListFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> AnalogMaxIntensityList {
      get { return analogMaxIntensityList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AnalogConditionSIM);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AnalogConditionSIM other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!analogMaxIntensityList_.Equals(other.analogMaxIntensityList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= analogMaxIntensityList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      analogMaxIntensityList_.WriteTo(output, _repeated_analogMaxIntensityList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += analogMaxIntensityList_.CalculateSize(_repeated_analogMaxIntensityList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AnalogConditionSIM other) {
      if (other == null) {
        return;
      }
      // Appends other's values after the existing ones rather than replacing them.
      analogMaxIntensityList_.Add(other.analogMaxIntensityList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // As in AnalogConditionScan, both the packed and the unpacked encodings of field 10 are
          // read and appended.
          case 82:
          case 80: {
            analogMaxIntensityList_.AddEntriesFrom(input, _repeated_analogMaxIntensityList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion
}

#endregion Designer generated code
