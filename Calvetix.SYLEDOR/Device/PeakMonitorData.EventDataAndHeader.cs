/*
 * Defines two protobuf messages for peak monitor results. PeakMonitorEventData wraps one
 * PeakMonitorEventDataHeader under field 10 and one PeakMonitorData under field 20, and the header
 * carries an event number, tuning mode, polarity, a peak-check flag and two repeated voltage
 * lists. Both classes follow the same cycle: CalculateSize and WriteTo emit only fields that are
 * non-null or differ from their defaults. MergeFrom(CodedInputStream) reads tags until the input
 * ends, creates absent nested messages on demand and skips unknown tags. Their descriptors are
 * entries 2 and 3 of SYLEDORFirmwarePeakMonitorDataReflection's message list, so these classes
 * depend on that order.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code
namespace Calvetix.SYLEDOR.Device {
  #region Messages
  /// <summary>
  /// Peak Monitor Event Data Message
  /// </summary>
  public sealed class PeakMonitorEventData : pb::IMessage<PeakMonitorEventData> {
    /// <summary>
    /// Shared parser whose factory makes an empty instance, which the library then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PeakMonitorEventData> _parser = new pb::MessageParser<PeakMonitorEventData>(() => new PeakMonitorEventData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PeakMonitorEventData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message from the file descriptor's MessageTypes list, so reordering
      // the messages in that descriptor would make this return the wrong type.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorDataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventData(PeakMonitorEventData other) : this() {
      // This is a deep copy: nested messages are cloned rather than shared, so editing the copy's
      // header or data leaves the source untouched, and a null in the source stays null.
      EventHeader = other.eventHeader_ != null ? other.EventHeader.Clone() : null;
      Data = other.data_ != null ? other.Data.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventData Clone() {
      return new PeakMonitorEventData(this);
    }

    /// <summary>Field number for the "event_header" field.</summary>
    public const int EventHeaderFieldNumber = 10;
    /// <summary>
    /// Null means the header is absent, so WriteTo and CalculateSize skip it, and MergeFrom creates
    /// it only when the source has one.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.PeakMonitorEventDataHeader eventHeader_;
    /// <summary>
    /// Event Header
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakMonitorEventDataHeader EventHeader {
      get { return eventHeader_; }
      set {
        // The setter accepts null, which clears the field so that it is not serialized.
        eventHeader_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.PeakMonitorData data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakMonitorData Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not a PeakMonitorEventData, including null, into
      // null, which the typed overload rejects.
      return Equals(other as PeakMonitorEventData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PeakMonitorEventData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both sides are null and otherwise calls the nested
      // message's own Equals, so two instances that both lack a header compare equal on that
      // field.
      if (!object.Equals(EventHeader, other.EventHeader)) return false;
      if (!object.Equals(Data, other.Data)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only the fields that are present, so an instance with
      // neither field hashes to 1.
      int hash = 1;
      if (eventHeader_ != null) hash ^= EventHeader.GetHashCode();
      if (data_ != null) hash ^= Data.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (eventHeader_ != null) {
        // Tag 82 is field 10 with wire type 2 (10 << 3 | 2) and fits in one varint byte, and the
        // nested message follows with a length prefix.
        output.WriteRawTag(82);
        output.WriteMessage(EventHeader);
      }
      if (data_ != null) {
        // Field 20 with wire type 2 gives tag 162, which as a varint needs two bytes, 162 and 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Data);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (eventHeader_ != null) {
        // The 1 is the byte for tag 82, and ComputeMessageSize adds the nested size together with
        // its length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EventHeader);
      }
      if (data_ != null) {
        // The 2 counts the two bytes of tag 162, and this must stay in step with WriteTo or the
        // computed size will not match the bytes written.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PeakMonitorEventData other) {
      if (other == null) {
        return;
      }
      if (other.eventHeader_ != null) {
        // A nested message is merged field by field rather than replaced, so non-default values
        // already in this header survive unless the source overrides them.
        if (eventHeader_ == null) {
          eventHeader_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorEventDataHeader();
        }
        EventHeader.MergeFrom(other.EventHeader);
      }
      if (other.data_ != null) {
        if (data_ == null) {
          data_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorData();
        }
        Data.MergeFrom(other.Data);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown field numbers are skipped and not stored, so they are lost when this message
            // is written again.
            input.SkipLastField();
            break;
          // Reading into an existing header merges into it, so a field 10 that appears twice in
          // the stream is combined rather than replaced.
          case 82: {
            if (eventHeader_ == null) {
              eventHeader_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorEventDataHeader();
            }
            input.ReadMessage(eventHeader_);
            break;
          }
          // The case value is the whole decoded tag 162, not its first byte.
          case 162: {
            if (data_ == null) {
              data_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorData();
            }
            input.ReadMessage(data_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  Peak Monitor Event Data Header
  /// </summary>
  public sealed class PeakMonitorEventDataHeader : pb::IMessage<PeakMonitorEventDataHeader> {
    private static readonly pb::MessageParser<PeakMonitorEventDataHeader> _parser = new pb::MessageParser<PeakMonitorEventDataHeader>(() => new PeakMonitorEventDataHeader());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PeakMonitorEventDataHeader> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the same descriptor list that gives PeakMonitorEventData position 2.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorDataReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventDataHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventDataHeader(PeakMonitorEventDataHeader other) : this() {
      // Scalars and enums copy by value, and both repeated lists are cloned so that the copy owns
      // separate lists.
      eventNo_ = other.eventNo_;
      tuningMode_ = other.tuningMode_;
      polarity_ = other.polarity_;
      wasPeakChecked_ = other.wasPeakChecked_;
      voltageIDList_ = other.voltageIDList_.Clone();
      voltageList_ = other.voltageList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEventDataHeader Clone() {
      return new PeakMonitorEventDataHeader(this);
    }

    /// <summary>Field number for the "event_no" field.</summary>
    public const int EventNoFieldNumber = 10;
    private uint eventNo_;
    /// <summary>
    /// Event No
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    /// <summary>Field number for the "tuning_mode" field.</summary>
    public const int TuningModeFieldNumber = 20;
    /// <summary>
    /// TuningMode.Unknown is the unset default, which is never written and is not mixed into the
    /// hash.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.TuningMode tuningMode_ = global::Calvetix.SYLEDOR.Device.TuningMode.Unknown;
    /// <summary>
    /// Tuning Mode
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TuningMode TuningMode {
      get { return tuningMode_; }
      set {
        tuningMode_ = value;
      }
    }

    /// <summary>Field number for the "polarity" field.</summary>
    public const int PolarityFieldNumber = 30;
    /// <summary>
    /// Polarity.Unknown plays the same unset role as the tuning mode default.
    /// </summary>
    private Polarity polarity_ = Polarity.Unknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Polarity Polarity {
      get { return polarity_; }
      set {
        polarity_ = value;
      }
    }

    /// <summary>Field number for the "was_peak_checked" field.</summary>
    public const int WasPeakCheckedFieldNumber = 40;
    private bool wasPeakChecked_;
    /// <summary>
    /// Peak Check実施有無
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool WasPeakChecked {
      get { return wasPeakChecked_; }
      set {
        wasPeakChecked_ = value;
      }
    }

    /// <summary>Field number for the "voltage_ID_list" field.</summary>
    public const int VoltageIDListFieldNumber = 70;
    /// <summary>
    /// Codec tag 562 is field 70 with wire type 2, so the enum list is written packed in one
    /// length-delimited block, with values converted through int.
    /// </summary>
    private static readonly pb::FieldCodec<CoMSVoltageID> _repeated_voltageIDList_codec
        = pb::FieldCodec.ForEnum(562, x => (int) x, x => (CoMSVoltageID) x);
    /// <summary>
    /// The list is readonly and has only a getter, so callers change its contents in place and
    /// cannot replace it, and Clone and MergeFrom work on this same instance.
    /// </summary>
    private readonly pbc::RepeatedField<CoMSVoltageID> voltageIDList_ = new pbc::RepeatedField<CoMSVoltageID>();
    /// <summary>
    /// Peak Monitor 電圧リスト
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<CoMSVoltageID> VoltageIDList {
      get { return voltageIDList_; }
    }

    /// <summary>Field number for the "voltage_list" field.</summary>
    public const int VoltageListFieldNumber = 80;
    /// <summary>
    /// Tag 642 is field 80 with wire type 2, and each element is written as its own
    /// length-delimited message rather than packed.
    /// </summary>
    private static readonly pb::FieldCodec<UnionType_32bit> _repeated_voltageList_codec
        = pb::FieldCodec.ForMessage(642, UnionType_32bit.Parser);
    private readonly pbc::RepeatedField<UnionType_32bit> voltageList_ = new pbc::RepeatedField<UnionType_32bit>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<UnionType_32bit> VoltageList {
      get { return voltageList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PeakMonitorEventDataHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PeakMonitorEventDataHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventNo != other.EventNo) return false;
      if (TuningMode != other.TuningMode) return false;
      if (Polarity != other.Polarity) return false;
      if (WasPeakChecked != other.WasPeakChecked) return false;
      // RepeatedField equality compares counts and then elements in order, so the same voltages in
      // a different order make two headers unequal.
      if(!voltageIDList_.Equals(other.voltageIDList_)) return false;
      if(!voltageList_.Equals(other.voltageList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      if (TuningMode != global::Calvetix.SYLEDOR.Device.TuningMode.Unknown) hash ^= TuningMode.GetHashCode();
      if (Polarity != Polarity.Unknown) hash ^= Polarity.GetHashCode();
      if (WasPeakChecked != false) hash ^= WasPeakChecked.GetHashCode();
      hash ^= voltageIDList_.GetHashCode();
      hash ^= voltageList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventNo != 0) {
        // Tag 80 is field 10 as a varint (10 << 3 | 0), and an EventNo of 0 is not written and
        // reads back as 0.
        output.WriteRawTag(80);
        output.WriteUInt32(EventNo);
      }
      if (TuningMode != global::Calvetix.SYLEDOR.Device.TuningMode.Unknown) {
        // Field 20 as a varint gives tag 160, written as the two bytes 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) TuningMode);
      }
      if (Polarity != Polarity.Unknown) {
        // Field 30 as a varint gives tag 240, written as 240 and 1.
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) Polarity);
      }
      if (WasPeakChecked != false) {
        // Field 40 as a varint gives tag 320, whose varint bytes are 192 and 2 (320 & 127 = 64,
        // plus 128 for continuation, then 320 >> 7 = 2).
        output.WriteRawTag(192, 2);
        output.WriteBool(WasPeakChecked);
      }
      // An empty list writes nothing, so neither list emits a tag when it is empty.
      voltageIDList_.WriteTo(output, _repeated_voltageIDList_codec);
      voltageList_.WriteTo(output, _repeated_voltageList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventNo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNo);
      }
      if (TuningMode != global::Calvetix.SYLEDOR.Device.TuningMode.Unknown) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TuningMode);
      }
      if (Polarity != Polarity.Unknown) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Polarity);
      }
      if (WasPeakChecked != false) {
        // Two bytes for tag 320 plus one byte for the bool value.
        size += 2 + 1;
      }
      size += voltageIDList_.CalculateSize(_repeated_voltageIDList_codec);
      size += voltageList_.CalculateSize(_repeated_voltageList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PeakMonitorEventDataHeader other) {
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a source with EventNo 0 or Unknown enums
      // cannot reset this header's values.
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      if (other.TuningMode != global::Calvetix.SYLEDOR.Device.TuningMode.Unknown) {
        TuningMode = other.TuningMode;
      }
      if (other.Polarity != Polarity.Unknown) {
        Polarity = other.Polarity;
      }
      if (other.WasPeakChecked != false) {
        WasPeakChecked = other.WasPeakChecked;
      }
      // Lists are appended rather than replaced: merging a header with 3 voltages into one with 2
      // leaves 5, and merging the same source twice duplicates its entries.
      voltageIDList_.Add(other.voltageIDList_);
      voltageList_.Add(other.voltageList_);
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
            EventNo = input.ReadUInt32();
            break;
          }
          case 160: {
            // The enum number is cast without a range check, so a number outside the declared
            // values is kept as it is.
            tuningMode_ = (global::Calvetix.SYLEDOR.Device.TuningMode) input.ReadEnum();
            break;
          }
          case 240: {
            polarity_ = (Polarity) input.ReadEnum();
            break;
          }
          // Case 320 is the whole decoded tag of field 40, matching the bytes 192 and 2 that
          // WriteTo emits.
          case 320: {
            WasPeakChecked = input.ReadBool();
            break;
          }
          // Both the packed form (562) and the unpacked form (560, wire type 0) of field 70 are
          // accepted, and AddEntriesFrom appends from either.
          case 562:
          case 560: {
            voltageIDList_.AddEntriesFrom(input, _repeated_voltageIDList_codec);
            break;
          }
          case 642: {
            // Each occurrence of tag 642 parses one message and appends it as one element.
            voltageList_.AddEntriesFrom(input, _repeated_voltageList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
