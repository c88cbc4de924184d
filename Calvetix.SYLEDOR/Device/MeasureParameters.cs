/*
 * Two protobuf message classes, MeasureScanParameter and MeasureStepParameter, hold measurement
 * settings as plain properties and convert them to and from the protobuf wire format. Each class
 * keeps its values in private fields. WriteTo and CalculateSize cover only the fields that differ
 * from their defaults, and MergeFrom(CodedInputStream) reads them back by matching each wire tag.
 * The copy constructor behind Clone and MergeFrom(other) copy or combine instances, and they clone
 * or merge the UnionType_32bit submessages instead of sharing them. Both classes allocate their
 * two UnionType_32bit fields in OnConstruction, so a new instance already carries both
 * submessages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed partial class MeasureScanParameter : pb::IMessage<MeasureScanParameter> {
    /// <summary>
    /// One shared parser for the type. Its factory builds each instance through the parameterless
    /// constructor, so a parsed message starts with StartVoltage and ScanVoltageInterval already
    /// allocated before any bytes are read.
    /// </summary>
    private static readonly pb::MessageParser<MeasureScanParameter> _parser = new pb::MessageParser<MeasureScanParameter>(() => new MeasureScanParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureScanParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 picks this message's descriptor from the reflection class's list, and
      // MeasureStepParameter uses index 5. If the order of message types there changes, this
      // returns a different descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureParametersReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureScanParameter() {
      // OnConstruction is declared partial and implemented just below. Every constructor path runs
      // it, including the copy constructor through this(), so both submessages exist before any
      // copying happens.
      OnConstruction();
    }

    partial void OnConstruction();

    partial void OnConstruction() {
      // Because these two fields are set here, a fresh instance has non-null submessages. WriteTo
      // and CalculateSize therefore include both fields even when nothing has been assigned, and
      // only setting the property to null keeps them out of the output.
      StartVoltage = new global::Calvetix.SYLEDOR.UnionType_32bit();
      ScanVoltageInterval = new global::Calvetix.SYLEDOR.UnionType_32bit();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureScanParameter(MeasureScanParameter other) : this() {
      // Scalars and enums are copied by value. The submessages that this() allocated are then
      // replaced by clones of the source's, or by null when the source holds null, so the copy
      // never shares a UnionType_32bit object with the original.
      eventNumber_ = other.eventNumber_;
      voltageTableNumber_ = other.voltageTableNumber_;
      voltageId_ = other.voltageId_;
      StartVoltage = other.startVoltage_ != null ? other.StartVoltage.Clone() : null;
      ScanVoltageInterval = other.scanVoltageInterval_ != null ? other.ScanVoltageInterval.Clone() : null;
      dataCount_ = other.dataCount_;
      additionRepeat_ = other.additionRepeat_;
      scanRepeat_ = other.scanRepeat_;
      scanVoltageNumber_ = other.scanVoltageNumber_;
      // RepeatedField.Clone gives the copy its own lists, so adding to one instance's
      // ScanVoltageIdList or Q1MzList leaves the other instance unchanged.
      scanVoltageIdList_ = other.scanVoltageIdList_.Clone();
      q1MzList_ = other.q1MzList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureScanParameter Clone() {
      return new MeasureScanParameter(this);
    }

    /// <summary>Field number for the "EventNumber" field.</summary>
    public const int EventNumberFieldNumber = 10;
    /// <summary>
    /// This is wire field 10. Zero is the default: it is neither written nor hashed, and
    /// MergeFrom(other) does not copy it, so a zero in the source never overwrites a nonzero value
    /// here.
    /// </summary>
    private uint eventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNumber {
      get { return eventNumber_; }
      set {
        eventNumber_ = value;
      }
    }

    /// <summary>Field number for the "VoltageTableNumber" field.</summary>
    public const int VoltageTableNumberFieldNumber = 20;
    /// <summary>
    /// NoUse serves as the unset value. WriteTo skips it, GetHashCode ignores it, and
    /// MergeFrom(other) never copies it over an existing value.
    /// </summary>
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    /// <summary>Field number for the "VoltageId" field.</summary>
    public const int VoltageIdFieldNumber = 30;
    /// <summary>
    /// DetectorGain is the default in the same way. Choosing DetectorGain explicitly cannot be told
    /// apart on the wire from leaving VoltageId unset.
    /// </summary>
    private global::Calvetix.SYLEDOR.CoMSVoltageID voltageId_ = global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CoMSVoltageID VoltageId {
      get { return voltageId_; }
      set {
        voltageId_ = value;
      }
    }

    /// <summary>Field number for the "StartVoltage" field.</summary>
    public const int StartVoltageFieldNumber = 40;
    /// <summary>
    /// Null means absent. The setter accepts null, and because OnConstruction fills this field,
    /// assigning null is the only way to leave field 40 out of the serialized bytes.
    /// </summary>
    private global::Calvetix.SYLEDOR.UnionType_32bit startVoltage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.UnionType_32bit StartVoltage {
      get { return startVoltage_; }
      set {
        startVoltage_ = value;
      }
    }

    /// <summary>Field number for the "ScanVoltageInterval" field.</summary>
    public const int ScanVoltageIntervalFieldNumber = 50;
    private global::Calvetix.SYLEDOR.UnionType_32bit scanVoltageInterval_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.UnionType_32bit ScanVoltageInterval {
      get { return scanVoltageInterval_; }
      set {
        scanVoltageInterval_ = value;
      }
    }

    /// <summary>Field number for the "DataCount" field.</summary>
    public const int DataCountFieldNumber = 60;
    /// <summary>
    /// DataCount, AdditionRepeat, ScanRepeat and ScanVoltageNumber follow the same zero-means-unset
    /// rule as EventNumber. Each is written as a varint after a two-byte tag.
    /// </summary>
    private uint dataCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataCount {
      get { return dataCount_; }
      set {
        dataCount_ = value;
      }
    }

    /// <summary>Field number for the "AdditionRepeat" field.</summary>
    public const int AdditionRepeatFieldNumber = 70;
    private uint additionRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeat {
      get { return additionRepeat_; }
      set {
        additionRepeat_ = value;
      }
    }

    /// <summary>Field number for the "ScanRepeat" field.</summary>
    public const int ScanRepeatFieldNumber = 80;
    private uint scanRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanRepeat {
      get { return scanRepeat_; }
      set {
        scanRepeat_ = value;
      }
    }

    /// <summary>Field number for the "ScanVoltageNumber" field.</summary>
    public const int ScanVoltageNumberFieldNumber = 90;
    private uint scanVoltageNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanVoltageNumber {
      get { return scanVoltageNumber_; }
      set {
        scanVoltageNumber_ = value;
      }
    }

    /// <summary>Field number for the "ScanVoltageIdList" field.</summary>
    public const int ScanVoltageIdListFieldNumber = 100;
    /// <summary>
    /// The codec carries tag 802, which is field 100 with wire type 2 (100 &lt;&lt; 3 | 2), so the
    /// list is written packed as one length-delimited block. Values pass through int casts in both
    /// directions, so a number with no named CoMSVoltageID member is kept as it is.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.CoMSVoltageID> _repeated_scanVoltageIdList_codec
        = pb::FieldCodec.ForEnum(802, x => (int) x, x => (global::Calvetix.SYLEDOR.CoMSVoltageID) x);
    /// <summary>
    /// The field is readonly and the property has no setter. Callers change the contents through
    /// the returned list but cannot replace it, so WriteTo, CalculateSize and MergeFrom always work
    /// on the same instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID> scanVoltageIdList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID> ScanVoltageIdList {
      get { return scanVoltageIdList_; }
    }

    /// <summary>Field number for the "Q1MzList" field.</summary>
    public const int Q1MzListFieldNumber = 110;
    /// <summary>
    /// Tag 882 is field 110 with wire type 2 (110 &lt;&lt; 3 | 2), so these unsigned values are
    /// also written packed. MergeFrom(CodedInputStream) accepts both 882 and the unpacked tag 880.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_q1MzList_codec
        = pb::FieldCodec.ForUInt32(882);
    private readonly pbc::RepeatedField<uint> q1MzList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Q1MzList {
      get { return q1MzList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns null, or an object of any other type, into a null argument, and the
      // typed Equals answers that with false.
      return Equals(other as MeasureScanParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureScanParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every field takes part in the comparison. Submessages go through object.Equals, so two
      // nulls match. The lists compare element by element in order, so the same values in a
      // different order are not equal.
      if (EventNumber != other.EventNumber) return false;
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      if (VoltageId != other.VoltageId) return false;
      if (!object.Equals(StartVoltage, other.StartVoltage)) return false;
      if (!object.Equals(ScanVoltageInterval, other.ScanVoltageInterval)) return false;
      if (DataCount != other.DataCount) return false;
      if (AdditionRepeat != other.AdditionRepeat) return false;
      if (ScanRepeat != other.ScanRepeat) return false;
      if (ScanVoltageNumber != other.ScanVoltageNumber) return false;
      if(!scanVoltageIdList_.Equals(other.scanVoltageIdList_)) return false;
      if(!q1MzList_.Equals(other.q1MzList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each field that differs from its default, so default
      // values add nothing, in line with Equals. XOR lets equal terms cancel: uint hashes equal
      // their value, so DataCount = 5 and AdditionRepeat = 5 give 1 ^ 5 ^ 5 = 1, the same as when
      // both are unset.
      int hash = 1;
      if (EventNumber != 0) hash ^= EventNumber.GetHashCode();
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) hash ^= VoltageTableNumber.GetHashCode();
      if (VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) hash ^= VoltageId.GetHashCode();
      if (startVoltage_ != null) hash ^= StartVoltage.GetHashCode();
      if (scanVoltageInterval_ != null) hash ^= ScanVoltageInterval.GetHashCode();
      if (DataCount != 0) hash ^= DataCount.GetHashCode();
      if (AdditionRepeat != 0) hash ^= AdditionRepeat.GetHashCode();
      if (ScanRepeat != 0) hash ^= ScanRepeat.GetHashCode();
      if (ScanVoltageNumber != 0) hash ^= ScanVoltageNumber.GetHashCode();
      hash ^= scanVoltageIdList_.GetHashCode();
      hash ^= q1MzList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the library's diagnostic JSON text, which is meant for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, and each tag is written as precomputed varint
      // bytes. Tag 80 is field 10, varint (10 << 3 | 0), and fits in one byte. From field 20 on,
      // the tag exceeds 127 and takes two bytes: 160 for field 20 becomes 160, 1.
      if (EventNumber != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EventNumber);
      }
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) VoltageId);
      }
      if (startVoltage_ != null) {
        // The bytes 194, 2 encode tag 322, which is field 40 with wire type 2, since (194 - 128) +
        // 2 * 128 = 322. WriteMessage then writes the submessage's length ahead of its bytes.
        output.WriteRawTag(194, 2);
        output.WriteMessage(StartVoltage);
      }
      if (scanVoltageInterval_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(ScanVoltageInterval);
      }
      if (DataCount != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(DataCount);
      }
      if (AdditionRepeat != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(AdditionRepeat);
      }
      if (ScanRepeat != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(ScanRepeat);
      }
      if (ScanVoltageNumber != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ScanVoltageNumber);
      }
      // The lists come last and are written through their codecs. An empty list writes nothing at
      // all.
      scanVoltageIdList_.WriteTo(output, _repeated_scanVoltageIdList_codec);
      q1MzList_.WriteTo(output, _repeated_q1MzList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This must count exactly the bytes WriteTo emits. The constant in each term is the tag
      // length: 1 for field 10 and 2 for every other field, matching the raw tags above. If a
      // field number changes in only one of the two methods, the length prefix of any enclosing
      // message will disagree with the bytes actually written.
      int size = 0;
      if (EventNumber != 0) {
        // For example, EventNumber = 300 exceeds 127 and needs a two-byte varint, so this adds 1 +
        // 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNumber);
      }
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageId);
      }
      if (startVoltage_ != null) {
        // ComputeMessageSize includes the submessage's length prefix. A submessage whose own size
        // is 0 therefore still costs 2 tag bytes plus 1 length byte here.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StartVoltage);
      }
      if (scanVoltageInterval_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ScanVoltageInterval);
      }
      if (DataCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataCount);
      }
      if (AdditionRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeat);
      }
      if (ScanRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanRepeat);
      }
      if (ScanVoltageNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanVoltageNumber);
      }
      // The packed list size includes its own tag and length prefix, and it is zero for an empty
      // list.
      size += scanVoltageIdList_.CalculateSize(_repeated_scanVoltageIdList_codec);
      size += q1MzList_.CalculateSize(_repeated_q1MzList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureScanParameter other) {
      // A null source is ignored and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Scalars and enums are copied only when the source differs from the default, so merging a
      // fresh instance changes nothing. For example, DataCount = 7 merged with a source whose
      // DataCount is 0 stays 7.
      if (other.EventNumber != 0) {
        EventNumber = other.EventNumber;
      }
      if (other.VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) {
        VoltageId = other.VoltageId;
      }
      if (other.startVoltage_ != null) {
        // A submessage is merged into the existing object instead of being replaced. A null target
        // first receives a new instance so the merge has something to write into.
        if (startVoltage_ == null) {
          StartVoltage = new global::Calvetix.SYLEDOR.UnionType_32bit();
        }
        StartVoltage.MergeFrom(other.StartVoltage);
      }
      if (other.scanVoltageInterval_ != null) {
        if (scanVoltageInterval_ == null) {
          ScanVoltageInterval = new global::Calvetix.SYLEDOR.UnionType_32bit();
        }
        ScanVoltageInterval.MergeFrom(other.ScanVoltageInterval);
      }
      if (other.DataCount != 0) {
        DataCount = other.DataCount;
      }
      if (other.AdditionRepeat != 0) {
        AdditionRepeat = other.AdditionRepeat;
      }
      if (other.ScanRepeat != 0) {
        ScanRepeat = other.ScanRepeat;
      }
      if (other.ScanVoltageNumber != 0) {
        ScanVoltageNumber = other.ScanVoltageNumber;
      }
      // Lists are appended, not replaced: merging [1, 2] into [3] gives [3, 1, 2]. Merging the
      // same source twice adds its entries twice.
      scanVoltageIdList_.Add(other.scanVoltageIdList_);
      q1MzList_.Add(other.q1MzList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each tag is the field
      // number shifted left three bits plus the wire type, for example 480 = 60 << 3 | 0 for
      // DataCount.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not define are skipped and discarded. They are not kept, so
            // WriteTo cannot write them back.
            input.SkipLastField();
            break;
          case 80: {
            EventNumber = input.ReadUInt32();
            break;
          }
          case 160: {
            // Enum values are stored by direct cast into the field, so a number with no named
            // member is accepted as it is.
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 240: {
            voltageId_ = (global::Calvetix.SYLEDOR.CoMSVoltageID) input.ReadEnum();
            break;
          }
          case 322: {
            // Reading into an existing submessage merges into it, so repeated occurrences of tag
            // 322 combine instead of replacing each other. The null check covers an instance whose
            // property was set to null.
            if (startVoltage_ == null) {
              StartVoltage = new global::Calvetix.SYLEDOR.UnionType_32bit();
            }
            input.ReadMessage(StartVoltage);
            break;
          }
          case 402: {
            if (scanVoltageInterval_ == null) {
              ScanVoltageInterval = new global::Calvetix.SYLEDOR.UnionType_32bit();
            }
            input.ReadMessage(ScanVoltageInterval);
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
          case 640: {
            ScanRepeat = input.ReadUInt32();
            break;
          }
          case 720: {
            ScanVoltageNumber = input.ReadUInt32();
            break;
          }
          // Both wire forms of field 100 are accepted: 802 is a packed block and 800 is a single
          // unpacked value. AddEntriesFrom appends in either case, so parsing adds to whatever the
          // list already holds.
          case 802:
          case 800: {
            scanVoltageIdList_.AddEntriesFrom(input, _repeated_scanVoltageIdList_codec);
            break;
          }
          // The same two forms apply to field 110: 882 is packed and 880 is one unpacked value.
          case 882:
          case 880: {
            q1MzList_.AddEntriesFrom(input, _repeated_q1MzList_codec);
            break;
          }
        }
      }
    }

  }

  public sealed partial class MeasureStepParameter : pb::IMessage<MeasureStepParameter> {
    /// <summary>
    /// One shared parser for MeasureStepParameter. Each parsed instance comes from the
    /// parameterless constructor with both step voltage submessages already allocated.
    /// </summary>
    private static readonly pb::MessageParser<MeasureStepParameter> _parser = new pb::MessageParser<MeasureStepParameter>(() => new MeasureStepParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureStepParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the reflection descriptor's message list, one position after
      // MeasureScanParameter.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureParametersReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureStepParameter() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// As in MeasureScanParameter, both voltage values exist from construction and are serialized
    /// unless set to null.
    /// </summary>
    partial void OnConstruction() {
      BeforeStepVoltageValue = new global::Calvetix.SYLEDOR.UnionType_32bit();
      AfterStepVoltageValue = new global::Calvetix.SYLEDOR.UnionType_32bit();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureStepParameter(MeasureStepParameter other) : this() {
      // Scalars are copied by value, and the two submessages are cloned or set to null to match
      // the source. There are no lists, so nothing else needs a deep copy.
      voltageTableNumber_ = other.voltageTableNumber_;
      voltageId_ = other.voltageId_;
      BeforeStepVoltageValue = other.beforeStepVoltageValue_ != null ? other.BeforeStepVoltageValue.Clone() : null;
      beforeStepDataCount_ = other.beforeStepDataCount_;
      AfterStepVoltageValue = other.afterStepVoltageValue_ != null ? other.AfterStepVoltageValue.Clone() : null;
      afterStepDataCount_ = other.afterStepDataCount_;
      additionRepeat_ = other.additionRepeat_;
      scanRepeat_ = other.scanRepeat_;
      q1Mz10Mu_ = other.q1Mz10Mu_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureStepParameter Clone() {
      return new MeasureStepParameter(this);
    }

    /// <summary>Field number for the "VoltageTableNumber" field.</summary>
    public const int VoltageTableNumberFieldNumber = 10;
    /// <summary>
    /// Here VoltageTableNumber is field 10, not 20 as in MeasureScanParameter, and the later fields
    /// are numbered differently too. Bytes of one message cannot be read as the other even where
    /// the field names match; only VoltageId at 30 and the submessage at 40 line up.
    /// </summary>
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    /// <summary>Field number for the "VoltageId" field.</summary>
    public const int VoltageIdFieldNumber = 30;
    private global::Calvetix.SYLEDOR.CoMSVoltageID voltageId_ = global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CoMSVoltageID VoltageId {
      get { return voltageId_; }
      set {
        voltageId_ = value;
      }
    }

    /// <summary>Field number for the "BeforeStepVoltageValue" field.</summary>
    public const int BeforeStepVoltageValueFieldNumber = 40;
    /// <summary>
    /// Null means absent. OnConstruction fills this field, so only an explicit null keeps field 40
    /// out of the output.
    /// </summary>
    private global::Calvetix.SYLEDOR.UnionType_32bit beforeStepVoltageValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.UnionType_32bit BeforeStepVoltageValue {
      get { return beforeStepVoltageValue_; }
      set {
        beforeStepVoltageValue_ = value;
      }
    }

    /// <summary>Field number for the "BeforeStepDataCount" field.</summary>
    public const int BeforeStepDataCountFieldNumber = 50;
    /// <summary>
    /// BeforeStepDataCount and the uint fields after it keep the zero-means-unset rule: zero is not
    /// written, not hashed and not merged.
    /// </summary>
    private uint beforeStepDataCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BeforeStepDataCount {
      get { return beforeStepDataCount_; }
      set {
        beforeStepDataCount_ = value;
      }
    }

    /// <summary>Field number for the "AfterStepVoltageValue" field.</summary>
    public const int AfterStepVoltageValueFieldNumber = 60;
    private global::Calvetix.SYLEDOR.UnionType_32bit afterStepVoltageValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.UnionType_32bit AfterStepVoltageValue {
      get { return afterStepVoltageValue_; }
      set {
        afterStepVoltageValue_ = value;
      }
    }

    /// <summary>Field number for the "AfterStepDataCount" field.</summary>
    public const int AfterStepDataCountFieldNumber = 70;
    private uint afterStepDataCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AfterStepDataCount {
      get { return afterStepDataCount_; }
      set {
        afterStepDataCount_ = value;
      }
    }

    /// <summary>Field number for the "AdditionRepeat" field.</summary>
    public const int AdditionRepeatFieldNumber = 80;
    private uint additionRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeat {
      get { return additionRepeat_; }
      set {
        additionRepeat_ = value;
      }
    }

    /// <summary>Field number for the "ScanRepeat" field.</summary>
    public const int ScanRepeatFieldNumber = 90;
    private uint scanRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanRepeat {
      get { return scanRepeat_; }
      set {
        scanRepeat_ = value;
      }
    }

    /// <summary>Field number for the "Q1Mz10Mu" field.</summary>
    public const int Q1Mz10MuFieldNumber = 100;
    /// <summary>
    /// Q1Mz10Mu is a single value at field 100, while MeasureScanParameter uses field 100 for a
    /// repeated enum list.
    /// </summary>
    private uint q1Mz10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1Mz10Mu {
      get { return q1Mz10Mu_; }
      set {
        q1Mz10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MeasureStepParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureStepParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All nine fields are compared. The submessages go through object.Equals, so two nulls count
      // as equal.
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      if (VoltageId != other.VoltageId) return false;
      if (!object.Equals(BeforeStepVoltageValue, other.BeforeStepVoltageValue)) return false;
      if (BeforeStepDataCount != other.BeforeStepDataCount) return false;
      if (!object.Equals(AfterStepVoltageValue, other.AfterStepVoltageValue)) return false;
      if (AfterStepDataCount != other.AfterStepDataCount) return false;
      if (AdditionRepeat != other.AdditionRepeat) return false;
      if (ScanRepeat != other.ScanRepeat) return false;
      if (Q1Mz10Mu != other.Q1Mz10Mu) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-default fields, the same scheme as
      // MeasureScanParameter, so equal values in two fields cancel out.
      int hash = 1;
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) hash ^= VoltageTableNumber.GetHashCode();
      if (VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) hash ^= VoltageId.GetHashCode();
      if (beforeStepVoltageValue_ != null) hash ^= BeforeStepVoltageValue.GetHashCode();
      if (BeforeStepDataCount != 0) hash ^= BeforeStepDataCount.GetHashCode();
      if (afterStepVoltageValue_ != null) hash ^= AfterStepVoltageValue.GetHashCode();
      if (AfterStepDataCount != 0) hash ^= AfterStepDataCount.GetHashCode();
      if (AdditionRepeat != 0) hash ^= AdditionRepeat.GetHashCode();
      if (ScanRepeat != 0) hash ^= ScanRepeat.GetHashCode();
      if (Q1Mz10Mu != 0) hash ^= Q1Mz10Mu.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field 10 here is an enum written after the one-byte tag 80. VoltageId keeps the two-byte
      // tag 240, 1, the same as in MeasureScanParameter.
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) {
        output.WriteRawTag(80);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) VoltageId);
      }
      if (beforeStepVoltageValue_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(BeforeStepVoltageValue);
      }
      if (BeforeStepDataCount != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(BeforeStepDataCount);
      }
      if (afterStepVoltageValue_ != null) {
        // The bytes 226, 3 encode (226 - 128) + 3 * 128 = 482, which is field 60 with wire type 2,
        // so AfterStepVoltageValue is written length-delimited.
        output.WriteRawTag(226, 3);
        output.WriteMessage(AfterStepVoltageValue);
      }
      if (AfterStepDataCount != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(AfterStepDataCount);
      }
      if (AdditionRepeat != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(AdditionRepeat);
      }
      if (ScanRepeat != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ScanRepeat);
      }
      if (Q1Mz10Mu != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(Q1Mz10Mu);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Only VoltageTableNumber has a one-byte tag, so it adds 1. Every later field adds 2,
      // matching the raw tags in WriteTo.
      int size = 0;
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageId);
      }
      if (beforeStepVoltageValue_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BeforeStepVoltageValue);
      }
      if (BeforeStepDataCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BeforeStepDataCount);
      }
      if (afterStepVoltageValue_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AfterStepVoltageValue);
      }
      if (AfterStepDataCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AfterStepDataCount);
      }
      if (AdditionRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeat);
      }
      if (ScanRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanRepeat);
      }
      if (Q1Mz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1Mz10Mu);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureStepParameter other) {
      // The merge rules match MeasureScanParameter: default scalars are not copied, and non-null
      // submessages are merged into existing or newly created targets.
      if (other == null) {
        return;
      }
      if (other.VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.NoUse) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.VoltageId != global::Calvetix.SYLEDOR.CoMSVoltageID.DetectorGain) {
        VoltageId = other.VoltageId;
      }
      if (other.beforeStepVoltageValue_ != null) {
        if (beforeStepVoltageValue_ == null) {
          BeforeStepVoltageValue = new global::Calvetix.SYLEDOR.UnionType_32bit();
        }
        BeforeStepVoltageValue.MergeFrom(other.BeforeStepVoltageValue);
      }
      if (other.BeforeStepDataCount != 0) {
        BeforeStepDataCount = other.BeforeStepDataCount;
      }
      if (other.afterStepVoltageValue_ != null) {
        if (afterStepVoltageValue_ == null) {
          AfterStepVoltageValue = new global::Calvetix.SYLEDOR.UnionType_32bit();
        }
        AfterStepVoltageValue.MergeFrom(other.AfterStepVoltageValue);
      }
      if (other.AfterStepDataCount != 0) {
        AfterStepDataCount = other.AfterStepDataCount;
      }
      if (other.AdditionRepeat != 0) {
        AdditionRepeat = other.AdditionRepeat;
      }
      if (other.ScanRepeat != 0) {
        ScanRepeat = other.ScanRepeat;
      }
      if (other.Q1Mz10Mu != 0) {
        Q1Mz10Mu = other.Q1Mz10Mu;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tag 400 is field 50 as a varint, and 800 is field 100 as a plain varint for Q1Mz10Mu. A
      // packed form of field 100 (tag 802) falls through to the default case and is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not define are discarded, so WriteTo cannot write them back
            // out.
            input.SkipLastField();
            break;
          case 80: {
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 240: {
            voltageId_ = (global::Calvetix.SYLEDOR.CoMSVoltageID) input.ReadEnum();
            break;
          }
          case 322: {
            // Repeated occurrences of tag 322 merge into one BeforeStepVoltageValue. The null
            // check restores an object if the property was set to null.
            if (beforeStepVoltageValue_ == null) {
              BeforeStepVoltageValue = new global::Calvetix.SYLEDOR.UnionType_32bit();
            }
            input.ReadMessage(BeforeStepVoltageValue);
            break;
          }
          case 400: {
            BeforeStepDataCount = input.ReadUInt32();
            break;
          }
          case 482: {
            if (afterStepVoltageValue_ == null) {
              AfterStepVoltageValue = new global::Calvetix.SYLEDOR.UnionType_32bit();
            }
            input.ReadMessage(AfterStepVoltageValue);
            break;
          }
          case 560: {
            AfterStepDataCount = input.ReadUInt32();
            break;
          }
          case 640: {
            AdditionRepeat = input.ReadUInt32();
            break;
          }
          case 720: {
            ScanRepeat = input.ReadUInt32();
            break;
          }
          case 800: {
            Q1Mz10Mu = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
