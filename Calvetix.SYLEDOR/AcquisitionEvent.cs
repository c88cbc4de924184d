/*
 * Holds one acquisition event as a protobuf message: key and event numbers, polarity, start, end
 * and event times in milliseconds, several voltages and manual or auto flags, plus a oneof that
 * carries either a scan event or a sim event. WriteTo and CalculateSize emit each non-default
 * field with precomputed tag bytes, and MergeFrom(CodedInputStream) decodes those same tags, so
 * the three must stay in step when a field is added. Equality, hashing, cloning and merging all
 * walk the same field list. Extra helpers reach the analog output list of whichever sub-event is
 * present and build parameter identifiers from the proto field names.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR {

  /// <summary>
	/// AQCD内部専用構造体
	/// </summary>
  public sealed class AcquisitionEvent : pb::IMessage<AcquisitionEvent> {
    /// <summary>
    /// The parser creates each new instance through the parameterless constructor and then merges
    /// wire data into it.
    /// </summary>
    private static readonly pb::MessageParser<AcquisitionEvent> _parser = new pb::MessageParser<AcquisitionEvent>(() => new AcquisitionEvent());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AcquisitionEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 picks this message by its position among the message types in the file's
      // reflection descriptor, so it depends on the declaration order there; reordering messages
      // in the schema would point this at another type.
      get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code holding only an IMessage reach the same static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionEvent(AcquisitionEvent other) : this() {
      // Scalar fields are value types and copy directly; only the oneof payload below needs a deep
      // copy.
      keyId_ = other.keyId_;
      eventNo_ = other.eventNo_;
      polarity_ = other.polarity_;
      startTimeMsec_ = other.startTimeMsec_;
      endTimeMsec_ = other.endTimeMsec_;
      interfaceVoltageKV_ = other.interfaceVoltageKV_;
      dlV_ = other.dlV_;
      qarrayV_ = other.qarrayV_;
      mpBiasV_ = other.mpBiasV_;
      eventTimeMsec_ = other.eventTimeMsec_;
      isManualInputEventTimeMsec_ = other.isManualInputEventTimeMsec_;
      isAutoDl_ = other.isAutoDl_;
      isAutoQarray_ = other.isAutoQarray_;
      isManualMpBias_ = other.isManualMpBias_;
      // The sub-message is cloned so the copy and the source never share a mutable scan or sim
      // event; with EventCase None nothing is set and the copy stays None.
      switch (other.EventCase) {
        case EventOneofCase.ScanEvent:
          ScanEvent = other.ScanEvent.Clone();
          break;
        case EventOneofCase.SimEvent:
          SimEvent = other.SimEvent.Clone();
          break;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionEvent Clone() {
      // Deep copy through the copy constructor, so later changes to the clone's sub-event leave
      // this instance unchanged.
      return new AcquisitionEvent(this);
    }

    /// <summary>
    /// True only while the oneof holds a scan event; as the oneof holds at most one value, IsScan
    /// and IsSIM are never both true, and both are false when EventCase is None.
    /// </summary>
    public bool IsScan() {
      return ScanEvent != null;
    }

    public bool IsSIM() {
      return SimEvent != null;
    }

    /// <summary>
    /// Delegates to the AnalogoutList of the matching sub-event. When this instance is not a scan
    /// it goes straight to SimEvent, so it expects this instance to hold a scan or sim event and
    /// other to hold the same kind, since other's sub-event is read through the branch chosen from
    /// this instance.
    /// </summary>
    public void AnalogOutputEventCopyFrom(AcquisitionEvent other) {
      if (IsScan()) {
        ScanEvent.AnalogoutList.AnalogOutputEventCopyFrom(other.ScanEvent.AnalogoutList);
        return;
      }
      SimEvent.AnalogoutList.AnalogOutputEventCopyFrom(other.SimEvent.AnalogoutList);
    }

    public AnalogoutList AnalogoutList {
      // Same selection as above: the scan list when a scan event is present, otherwise the sim
      // event's list, which needs SimEvent to be set.
      get { return IsScan() ? ScanEvent.AnalogoutList : SimEvent.AnalogoutList; }
    }

    /// <summary>
    /// Each GetParamID_ method passes the descriptor and a proto field name, not the C# property
    /// name, to ProtobufHelper.GetFullName; the string must match the schema's field name exactly,
    /// including case as in interface_voltage_kV.
    /// </summary>
    public static string GetParamID_KeyId() {
      return ProtobufHelper.GetFullName(Descriptor, "key_id");
    }

    /// <summary>
    /// Looks up the event_no field, the one behind the EventNo property.
    /// </summary>
    public static string GetParamID_EventId() {
      return ProtobufHelper.GetFullName(Descriptor, "event_no");
    }

    public static string GetParamID_Polarity() {
      return ProtobufHelper.GetFullName(Descriptor, "polarity");
    }

    public static string GetParamID_StartTime() {
      return ProtobufHelper.GetFullName(Descriptor, "start_time_msec");
    }

    public static string GetParamID_EndTime() {
      return ProtobufHelper.GetFullName(Descriptor, "end_time_msec");
    }

    public static string GetParamID_InterfaceVoltage() {
      return ProtobufHelper.GetFullName(Descriptor, "interface_voltage_kV");
    }

    public static string GetParamID_Dl() {
      return ProtobufHelper.GetFullName(Descriptor, "dl_V");
    }

    public static string GetParamID_Qarray() {
      return ProtobufHelper.GetFullName(Descriptor, "qarray_V");
    }

    public static string GetParamID_EventTime() {
      return ProtobufHelper.GetFullName(Descriptor, "event_time_msec");
    }

    public static string GetParamID_IsManualInputEventTime() {
      return ProtobufHelper.GetFullName(Descriptor, "is_manual_input_event_time_msec");
    }

    /// <summary>
    /// The scan and sim identifiers name the oneof members themselves, not fields inside them.
    /// </summary>
    public static string GetParamID_ScanEvent() {
      return ProtobufHelper.GetFullName(Descriptor, "scan_event");
    }

    public static string GetParamID_SimEvent() {
      return ProtobufHelper.GetFullName(Descriptor, "sim_event");
    }

    public static string GetParamID_IsAutoDl() {
      return ProtobufHelper.GetFullName(Descriptor, "is_auto_dl");
    }

    public static string GetParamID_IsAutoQarray() {
      return ProtobufHelper.GetFullName(Descriptor, "is_auto_qarray");
    }

    public static string GetParamID_IsManualMPBias() {
      return ProtobufHelper.GetFullName(Descriptor, "is_manual_mp_bias");
    }

    public static string GetParamID_MPBias() {
      return ProtobufHelper.GetFullName(Descriptor, "mp_bias_V");
    }

    /// <summary>Field number for the "key_id" field.</summary>
    public const int KeyIdFieldNumber = 10;
    /// <summary>
    /// Proto3 defaults apply to every scalar here: 0, 0.0 or false counts as unset, so such values
    /// are left off the wire, skipped in hashing and never copied by MergeFrom.
    /// </summary>
    private int keyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KeyId {
      get { return keyId_; }
      set { keyId_ = value; }
    }

    /// <summary>Field number for the "event_no" field.</summary>
    public const int EventNoFieldNumber = 20;
    private int eventNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventNo {
      get { return eventNo_; }
      set { eventNo_ = value; }
    }

    /// <summary>Field number for the "polarity" field.</summary>
    public const int PolarityFieldNumber = 30;
    /// <summary>
    /// Starts at enum value 0; a decoded number with no named Polarity member is still stored
    /// through the cast in MergeFrom.
    /// </summary>
    private global::Calvetix.SYLEDOR.Polarity polarity_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Polarity Polarity {
      get { return polarity_; }
      set { polarity_ = value; }
    }

    /// <summary>Field number for the "start_time_msec" field.</summary>
    public const int StartTimeMsecFieldNumber = 40;
    /// <summary>
    /// Times are unsigned 32-bit millisecond counts, so they cannot go negative and reach at most
    /// uint.MaxValue.
    /// </summary>
    private uint startTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartTimeMsec {
      get { return startTimeMsec_; }
      set { startTimeMsec_ = value; }
    }

    /// <summary>Field number for the "end_time_msec" field.</summary>
    public const int EndTimeMsecFieldNumber = 50;
    private uint endTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EndTimeMsec {
      get { return endTimeMsec_; }
      set { endTimeMsec_ = value; }
    }

    /// <summary>Field number for the "interface_voltage_kV" field.</summary>
    public const int InterfaceVoltageKVFieldNumber = 60;
    private double interfaceVoltageKV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double InterfaceVoltageKV {
      get { return interfaceVoltageKV_; }
      set { interfaceVoltageKV_ = value; }
    }

    /// <summary>Field number for the "dl_V" field.</summary>
    public const int DlVFieldNumber = 80;
    private double dlV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double DlV {
      get { return dlV_; }
      set { dlV_ = value; }
    }

    /// <summary>Field number for the "qarray_V" field.</summary>
    public const int QarrayVFieldNumber = 90;
    private double qarrayV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double QarrayV {
      get { return qarrayV_; }
      set { qarrayV_ = value; }
    }

    // これまでのQarrayVに当たるパラメータは、MPモード以外ではQarrayVの定義を変えて踏襲しておく

    /// <summary>Field number for the "mp_bias_V" field.</summary>
    public const int MpBiasVFieldNumber = 91;
    private double mpBiasV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double MpBiasV {
      get { return mpBiasV_; }
      set { mpBiasV_ = value; }
    }

    /// <summary>Field number for the "event_time_msec" field.</summary>
    public const int EventTimeMsecFieldNumber = 100;
    private uint eventTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventTimeMsec {
      get { return eventTimeMsec_; }
      set { eventTimeMsec_ = value; }
    }

    /// <summary>Field number for the "is_manual_input_event_time_msec" field.</summary>
    public const int IsManualInputEventTimeMsecFieldNumber = 102;
    private bool isManualInputEventTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsManualInputEventTimeMsec {
      get { return isManualInputEventTimeMsec_; }
      set { isManualInputEventTimeMsec_ = value; }
    }

    /// <summary>Field number for the "scan_event" field.</summary>
    public const int ScanEventFieldNumber = 110;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.AcquisitionScanEvent ScanEvent {
      // Returns the stored object only while the case says ScanEvent; if event_ holds a sim event
      // this getter yields null rather than failing a cast.
      get { return eventCase_ == EventOneofCase.ScanEvent ? (global::Calvetix.SYLEDOR.AcquisitionScanEvent) event_ : null; }
      set {
        // Assigning a scan event replaces any sim event held in event_, and assigning null clears
        // the oneof to None whichever member was set.
        event_ = value;
        eventCase_ = value == null ? EventOneofCase.None : EventOneofCase.ScanEvent;
      }
    }

    /// <summary>Field number for the "sim_event" field.</summary>
    public const int SimEventFieldNumber = 120;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.AcquisitionSimEvent SimEvent {
      get { return eventCase_ == EventOneofCase.SimEvent ? (global::Calvetix.SYLEDOR.AcquisitionSimEvent) event_ : null; }
      set {
        // Mirrors the ScanEvent setter: a sim event displaces a scan event, and null resets the
        // case to None.
        event_ = value;
        eventCase_ = value == null ? EventOneofCase.None : EventOneofCase.SimEvent;
      }
    }

    /// <summary>Field number for the "is_auto_dl" field.</summary>
    public const int IsAutoDlFieldNumber = 130;
    private bool isAutoDl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAutoDl {
      get { return isAutoDl_; }
      set { isAutoDl_ = value; }
    }

    /// <summary>Field number for the "is_auto_qarray" field.</summary>
    public const int IsAutoQarrayFieldNumber = 140;
    private bool isAutoQarray_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAutoQarray {
      get { return isAutoQarray_; }
      set { isAutoQarray_ = value; }
    }

    /// <summary>Field number for the "is_manual_mp_bias" field.</summary>
    public const int IsManualMpBiasFieldNumber = 150;
    private bool isManualMpBias_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsManualMpBias {
      get { return isManualMpBias_; }
      set { isManualMpBias_ = value; }
    }

    /// <summary>
    /// Shared storage for both oneof members; eventCase_ records which type it holds and must
    /// always change together with it.
    /// </summary>
    private object event_;
    /// <summary>Enum of possible cases for the "event" oneof.</summary>
    public enum EventOneofCase {
      None = 0,
      /// <summary>
      /// Case values equal the field numbers 110 and 120, which GetHashCode XORs in directly.
      /// </summary>
      ScanEvent = 110,
      SimEvent = 120,
    }
    private EventOneofCase eventCase_ = EventOneofCase.None;

    /// <summary>Gets the event case.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventOneofCase EventCase {
      get { return eventCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearEvent() {
      // Resets both halves of the oneof so ScanEvent and SimEvent both read null afterwards.
      eventCase_ = EventOneofCase.None;
      event_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-AcquisitionEvent argument becomes null through the as cast and so compares unequal.
      return Equals(other as AcquisitionEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Doubles are compared with exact equality, so values such as 1.0 and 1.0000001 count as
      // different.
      if (KeyId != other.KeyId) return false;
      if (EventNo != other.EventNo) return false;
      if (Polarity != other.Polarity) return false;
      if (StartTimeMsec != other.StartTimeMsec) return false;
      if (EndTimeMsec != other.EndTimeMsec) return false;
      if (InterfaceVoltageKV != other.InterfaceVoltageKV) return false;
      if (DlV != other.DlV) return false;
      if (QarrayV != other.QarrayV) return false;
      if (MpBiasV != other.MpBiasV) return false;
      if (EventTimeMsec != other.EventTimeMsec) return false;
      if (IsManualInputEventTimeMsec != other.IsManualInputEventTimeMsec) return false;
      // object.Equals handles a null on either side and otherwise calls the sub-message's own
      // Equals, so sub-events compare by content, not by reference.
      if (!object.Equals(ScanEvent, other.ScanEvent)) return false;
      if (!object.Equals(SimEvent, other.SimEvent)) return false;
      if (IsAutoDl != other.IsAutoDl) return false;
      if (IsAutoQarray != other.IsAutoQarray) return false;
      if (IsManualMpBias != other.IsManualMpBias) return false;
      if (EventCase != other.EventCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so unset fields add nothing.
      // Example: only KeyId = 5 set and no sub-event gives 1 ^ 5 = 4, since an int hashes to
      // itself and case None adds 0.
      int hash = 1;
      if (KeyId != 0) hash ^= KeyId.GetHashCode();
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      if (Polarity != 0) hash ^= Polarity.GetHashCode();
      if (StartTimeMsec != 0) hash ^= StartTimeMsec.GetHashCode();
      if (EndTimeMsec != 0) hash ^= EndTimeMsec.GetHashCode();
      if (InterfaceVoltageKV != 0D) hash ^= InterfaceVoltageKV.GetHashCode();
      if (DlV != 0D) hash ^= DlV.GetHashCode();
      if (QarrayV != 0D) hash ^= QarrayV.GetHashCode();
      if (MpBiasV != 0D) hash ^= MpBiasV.GetHashCode();
      if (EventTimeMsec != 0) hash ^= EventTimeMsec.GetHashCode();
      if (IsManualInputEventTimeMsec != false) hash ^= IsManualInputEventTimeMsec.GetHashCode();
      if (eventCase_ == EventOneofCase.ScanEvent) hash ^= ScanEvent.GetHashCode();
      if (eventCase_ == EventOneofCase.SimEvent) hash ^= SimEvent.GetHashCode();
      if (IsAutoDl != false) hash ^= IsAutoDl.GetHashCode();
      if (IsAutoQarray != false) hash ^= IsAutoQarray.GetHashCode();
      if (IsManualMpBias != false) hash ^= IsManualMpBias.GetHashCode();
      // Folding in the case number, 110 or 120, makes the hash depend on which member is set, not
      // only on its content.
      hash ^= (int) eventCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for debugging through the protobuf JsonFormatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte sequence is the varint of field number times 8 plus wire type. KeyId: 10 * 8
      // + 0 = 80, one byte. EventNo: 20 * 8 = 160, above 127, so it becomes the two bytes 160, 1.
      if (KeyId != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(KeyId);
      }
      if (EventNo != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(EventNo);
      }
      if (Polarity != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) Polarity);
      }
      if (StartTimeMsec != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(StartTimeMsec);
      }
      if (EndTimeMsec != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(EndTimeMsec);
      }
      if (InterfaceVoltageKV != 0D) {
        // Doubles use wire type 1, fixed 64-bit: 60 * 8 + 1 = 481, encoded as 225, 3.
        output.WriteRawTag(225, 3);
        output.WriteDouble(InterfaceVoltageKV);
      }
      if (DlV != 0D) {
        output.WriteRawTag(129, 5);
        output.WriteDouble(DlV);
      }
      if (QarrayV != 0D) {
        output.WriteRawTag(209, 5);
        output.WriteDouble(QarrayV);
      }
      if (MpBiasV != 0D) {
        output.WriteRawTag(217, 5);
        output.WriteDouble(MpBiasV);
      }
      if (EventTimeMsec != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(EventTimeMsec);
      }
      if (IsManualInputEventTimeMsec != false) {
        output.WriteRawTag(176, 6);
        output.WriteBool(IsManualInputEventTimeMsec);
      }
      if (eventCase_ == EventOneofCase.ScanEvent) {
        // Sub-messages use wire type 2, length-delimited: 110 * 8 + 2 = 882, encoded as 242, 6;
        // WriteMessage writes the length before the body.
        output.WriteRawTag(242, 6);
        output.WriteMessage(ScanEvent);
      }
      if (eventCase_ == EventOneofCase.SimEvent) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(SimEvent);
      }
      if (IsAutoDl != false) {
        output.WriteRawTag(144, 8);
        output.WriteBool(IsAutoDl);
      }
      if (IsAutoQarray != false) {
        output.WriteRawTag(224, 8);
        output.WriteBool(IsAutoQarray);
      }
      if (IsManualMpBias != false) {
        output.WriteRawTag(176, 9);
        output.WriteBool(IsManualMpBias);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree with WriteTo byte for byte: each present field costs its tag length plus its
      // value length.
      int size = 0;
      if (KeyId != 0) {
        // Tag 80 fits in one varint byte, so KeyId alone adds 1; every other tag here is at least
        // 160 and takes 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KeyId);
      }
      if (EventNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNo);
      }
      if (Polarity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Polarity);
      }
      if (StartTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartTimeMsec);
      }
      if (EndTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndTimeMsec);
      }
      if (InterfaceVoltageKV != 0D) {
        // A double is always 8 bytes on the wire, so no compute call is needed.
        size += 2 + 8;
      }
      if (DlV != 0D) {
        size += 2 + 8;
      }
      if (QarrayV != 0D) {
        size += 2 + 8;
      }
      if (MpBiasV != 0D) {
        size += 2 + 8;
      }
      if (EventTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventTimeMsec);
      }
      if (IsManualInputEventTimeMsec != false) {
        // A bool is written as a single varint byte.
        size += 2 + 1;
      }
      if (eventCase_ == EventOneofCase.ScanEvent) {
        // ComputeMessageSize counts the length prefix as well as the body.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ScanEvent);
      }
      if (eventCase_ == EventOneofCase.SimEvent) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SimEvent);
      }
      if (IsAutoDl != false) {
        size += 2 + 1;
      }
      if (IsAutoQarray != false) {
        size += 2 + 1;
      }
      if (IsManualMpBias != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionEvent other) {
      // A null source merges nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field to 0 or false;
      // clearing one needs a direct assignment.
      if (other.KeyId != 0) {
        KeyId = other.KeyId;
      }
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      if (other.Polarity != 0) {
        Polarity = other.Polarity;
      }
      if (other.StartTimeMsec != 0) {
        StartTimeMsec = other.StartTimeMsec;
      }
      if (other.EndTimeMsec != 0) {
        EndTimeMsec = other.EndTimeMsec;
      }
      if (other.InterfaceVoltageKV != 0D) {
        InterfaceVoltageKV = other.InterfaceVoltageKV;
      }
      if (other.DlV != 0D) {
        DlV = other.DlV;
      }
      if (other.QarrayV != 0D) {
        QarrayV = other.QarrayV;
      }
      if (other.MpBiasV != 0D) {
        MpBiasV = other.MpBiasV;
      }
      if (other.EventTimeMsec != 0) {
        EventTimeMsec = other.EventTimeMsec;
      }
      if (other.IsManualInputEventTimeMsec != false) {
        IsManualInputEventTimeMsec = other.IsManualInputEventTimeMsec;
      }
      if (other.IsAutoDl != false) {
        IsAutoDl = other.IsAutoDl;
      }
      if (other.IsAutoQarray != false) {
        IsAutoQarray = other.IsAutoQarray;
      }
      if (other.IsManualMpBias != false) {
        IsManualMpBias = other.IsManualMpBias;
      }
      // The sub-event is assigned by reference, not cloned or merged, so afterwards this instance
      // and other hold the same scan or sim object, and it replaces any sub-event of the other
      // kind. With other's case None, this instance keeps its own.
      switch (other.EventCase) {
        case EventOneofCase.ScanEvent:
          ScanEvent = other.ScanEvent;
          break;
        case EventOneofCase.SimEvent:
          SimEvent = other.SimEvent;
          break;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input; the cases below match the full
      // tag values WriteTo produces, e.g. 481 for interface_voltage_kV.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, and known fields arriving with a different wire type, which yields a
            // different tag number, are skipped rather than rejected.
            input.SkipLastField();
            break;
          case 80: {
            KeyId = input.ReadInt32();
            break;
          }
          case 160: {
            EventNo = input.ReadInt32();
            break;
          }
          case 240: {
            // Any integer is accepted and cast to Polarity, even one without a matching named
            // value.
            polarity_ = (global::Calvetix.SYLEDOR.Polarity) input.ReadEnum();
            break;
          }
          case 320: {
            StartTimeMsec = input.ReadUInt32();
            break;
          }
          case 400: {
            EndTimeMsec = input.ReadUInt32();
            break;
          }
          case 481: {
            InterfaceVoltageKV = input.ReadDouble();
            break;
          }
          case 641: {
            DlV = input.ReadDouble();
            break;
          }
          case 721: {
            QarrayV = input.ReadDouble();
            break;
          }
          case 729: {
            MpBiasV = input.ReadDouble();
            break;
          }
          case 800: {
            EventTimeMsec = input.ReadUInt32();
            break;
          }
          case 816: {
            IsManualInputEventTimeMsec = input.ReadBool();
            break;
          }
          case 882: {
            // If a scan event is already present its contents go into the new builder first, so a
            // repeated scan_event on the wire merges into the earlier one; a sim event held before
            // is dropped when ScanEvent is assigned.
            global::Calvetix.SYLEDOR.AcquisitionScanEvent subBuilder = new global::Calvetix.SYLEDOR.AcquisitionScanEvent();
            if (eventCase_ == EventOneofCase.ScanEvent) {
              subBuilder.MergeFrom(ScanEvent);
            }
            input.ReadMessage(subBuilder);
            ScanEvent = subBuilder;
            break;
          }
          case 962: {
            // Same merge rule for sim_event, which likewise displaces an earlier scan event.
            global::Calvetix.SYLEDOR.AcquisitionSimEvent subBuilder = new global::Calvetix.SYLEDOR.AcquisitionSimEvent();
            if (eventCase_ == EventOneofCase.SimEvent) {
              subBuilder.MergeFrom(SimEvent);
            }
            input.ReadMessage(subBuilder);
            SimEvent = subBuilder;
            break;
          }
          // Tag 1040 is field 130 with wire type 0: 130 * 8 = 1040.
          case 1040: {
            IsAutoDl = input.ReadBool();
            break;
          }
          case 1120: {
            IsAutoQarray = input.ReadBool();
            break;
          }
          case 1200: {
            IsManualMpBias = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}
#endregion
