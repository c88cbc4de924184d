/*
 * Defines three protobuf message classes for instrument status reports: acquisition progress and
 * counters, boot state, and automatic vacuum state. Every field is an enum, a uint or a bool, and
 * proto3 rules apply: a value of 0 or false counts as unset. Unset fields are skipped when
 * writing, sizing, hashing and merging. Input is read through each class's static Parser, which
 * makes a fresh instance and passes the stream to MergeFrom(CodedInputStream). Output relies on
 * CalculateSize and WriteTo testing the same fields with the same conditions, so the length
 * computed for a message matches the bytes written for it. Clone and the copy constructors give
 * fully independent copies, because no field refers to shared objects.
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
  /// Definition of AcquisitionStatus
  /// </summary>
  public sealed class AcquisitionStatus : pb::IMessage<AcquisitionStatus> {
    /// <summary>
    /// One parser per class, shared by all callers. Its factory makes a new, empty
    /// AcquisitionStatus for every parse, so parsed messages never share state with each other or
    /// with the parser.
    /// </summary>
    private static readonly pb::MessageParser<AcquisitionStatus> _parser = new pb::MessageParser<AcquisitionStatus>(() => new AcquisitionStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AcquisitionStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position among the messages declared in the
      // SYLEDORFirmwareInstrumentStatus descriptor, so it has to follow the declaration order there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[3]; }
    }

    /// <summary>
    /// This explicit IMessage member returns the same static descriptor. It lets reflection-based
    /// protobuf code, such as the JSON formatter behind ToString, reach the schema through an
    /// instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default, 0 or false, which is also the state an empty input parses
    /// to.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionStatus() {
    }

    /// <summary>
    /// Copies each of the thirteen backing fields directly. All of them are value types, so the
    /// copy shares nothing with the source. A field added to the class also needs a line here, or
    /// Clone will drop it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionStatus(AcquisitionStatus other) : this() {
      acqMode_ = other.acqMode_;
      acqStatus_ = other.acqStatus_;
      timeProgramStatus_ = other.timeProgramStatus_;
      retentionTimeMsec_ = other.retentionTimeMsec_;
      dataSize_ = other.dataSize_;
      loopNumber_ = other.loopNumber_;
      missingEventNumber_ = other.missingEventNumber_;
      missingAcqStatusNumber_ = other.missingAcqStatusNumber_;
      acqStatusSize_ = other.acqStatusSize_;
      detectorProtectNumber_ = other.detectorProtectNumber_;
      detectorSaturationNumber_ = other.detectorSaturationNumber_;
      preAmpOffset_ = other.preAmpOffset_;
      isBaseDataNotTransferred_ = other.isBaseDataNotTransferred_;
    }

    /// <summary>
    /// Delegates to the copy constructor, so changing one object afterwards never affects the
    /// other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionStatus Clone() {
      return new AcquisitionStatus(this);
    }

    /// <summary>Field number for the "acqMode" field.</summary>
    public const int AcqModeFieldNumber = 10;
    /// <summary>
    /// Enum fields start at 0, the proto3 default, which every method below treats as unset. Field
    /// numbers step by 10, so only field 10 fits its tag in one byte; every later field needs a
    /// two-byte tag.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.AcquisitionMode acqMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.AcquisitionMode AcqMode {
      get { return acqMode_; }
      set {
        acqMode_ = value;
      }
    }

    /// <summary>Field number for the "acqStatus" field.</summary>
    public const int AcqStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.AcqStatus acqStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.AcqStatus AcqStatus {
      get { return acqStatus_; }
      set {
        acqStatus_ = value;
      }
    }

    /// <summary>Field number for the "timeProgramStatus" field.</summary>
    public const int TimeProgramStatusFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.ControlStatus timeProgramStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus TimeProgramStatus {
      get { return timeProgramStatus_; }
      set {
        timeProgramStatus_ = value;
      }
    }

    /// <summary>Field number for the "retentionTimeMsec" field.</summary>
    public const int RetentionTimeMsecFieldNumber = 40;
    /// <summary>
    /// A plain uint with no range check: any 32-bit value round-trips, written as a varint of 1 to
    /// 5 bytes depending on its size.
    /// </summary>
    private uint retentionTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RetentionTimeMsec {
      get { return retentionTimeMsec_; }
      set {
        retentionTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "dataSize" field.</summary>
    public const int DataSizeFieldNumber = 50;
    private uint dataSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    /// <summary>Field number for the "loopNumber" field.</summary>
    public const int LoopNumberFieldNumber = 60;
    private uint loopNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoopNumber {
      get { return loopNumber_; }
      set {
        loopNumber_ = value;
      }
    }

    /// <summary>Field number for the "missingEventNumber" field.</summary>
    public const int MissingEventNumberFieldNumber = 70;
    private uint missingEventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MissingEventNumber {
      get { return missingEventNumber_; }
      set {
        missingEventNumber_ = value;
      }
    }

    /// <summary>Field number for the "missingAcqStatusNumber" field.</summary>
    public const int MissingAcqStatusNumberFieldNumber = 80;
    private uint missingAcqStatusNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MissingAcqStatusNumber {
      get { return missingAcqStatusNumber_; }
      set {
        missingAcqStatusNumber_ = value;
      }
    }

    /// <summary>Field number for the "acqStatusSize" field.</summary>
    public const int AcqStatusSizeFieldNumber = 90;
    private uint acqStatusSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AcqStatusSize {
      get { return acqStatusSize_; }
      set {
        acqStatusSize_ = value;
      }
    }

    /// <summary>Field number for the "detectorProtectNumber" field.</summary>
    public const int DetectorProtectNumberFieldNumber = 100;
    private uint detectorProtectNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetectorProtectNumber {
      get { return detectorProtectNumber_; }
      set {
        detectorProtectNumber_ = value;
      }
    }

    /// <summary>Field number for the "detectorSaturationNumber" field.</summary>
    public const int DetectorSaturationNumberFieldNumber = 110;
    private uint detectorSaturationNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetectorSaturationNumber {
      get { return detectorSaturationNumber_; }
      set {
        detectorSaturationNumber_ = value;
      }
    }

    /// <summary>Field number for the "preAmpOffset" field.</summary>
    public const int PreAmpOffsetFieldNumber = 120;
    private uint preAmpOffset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PreAmpOffset {
      get { return preAmpOffset_; }
      set {
        preAmpOffset_ = value;
      }
    }

    /// <summary>Field number for the "isBaseDataNotTransferred" field.</summary>
    public const int IsBaseDataNotTransferredFieldNumber = 130;
    /// <summary>
    /// The only bool field. False is its default, so it reaches the wire only when true.
    /// </summary>
    private bool isBaseDataNotTransferred_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBaseDataNotTransferred {
      get { return isBaseDataNotTransferred_; }
      set {
        isBaseDataNotTransferred_ = value;
      }
    }

    /// <summary>
    /// The cast with as turns null, or an object of another type, into null, and the typed Equals
    /// then returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AcquisitionStatus);
    }

    /// <summary>
    /// After the null and same-reference shortcuts, compares all thirteen fields by value. Unknown
    /// fields skipped during parsing are not stored, so two messages parsed from inputs that differ
    /// only in such fields compare equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AcqMode != other.AcqMode) return false;
      if (AcqStatus != other.AcqStatus) return false;
      if (TimeProgramStatus != other.TimeProgramStatus) return false;
      if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
      if (DataSize != other.DataSize) return false;
      if (LoopNumber != other.LoopNumber) return false;
      if (MissingEventNumber != other.MissingEventNumber) return false;
      if (MissingAcqStatusNumber != other.MissingAcqStatusNumber) return false;
      if (AcqStatusSize != other.AcqStatusSize) return false;
      if (DetectorProtectNumber != other.DetectorProtectNumber) return false;
      if (DetectorSaturationNumber != other.DetectorSaturationNumber) return false;
      if (PreAmpOffset != other.PreAmpOffset) return false;
      if (IsBaseDataNotTransferred != other.IsBaseDataNotTransferred) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field, so a fresh instance hashes to 1.
    /// XOR lets equal values cancel: DataSize 5 with LoopNumber 5 gives 1 ^ 5 ^ 5 = 1, the same
    /// hash as an empty message. Equals still tells the two apart. Equal messages always hash
    /// alike, because both methods look at the same fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AcqMode != 0) hash ^= AcqMode.GetHashCode();
      if (AcqStatus != 0) hash ^= AcqStatus.GetHashCode();
      if (TimeProgramStatus != 0) hash ^= TimeProgramStatus.GetHashCode();
      if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      if (LoopNumber != 0) hash ^= LoopNumber.GetHashCode();
      if (MissingEventNumber != 0) hash ^= MissingEventNumber.GetHashCode();
      if (MissingAcqStatusNumber != 0) hash ^= MissingAcqStatusNumber.GetHashCode();
      if (AcqStatusSize != 0) hash ^= AcqStatusSize.GetHashCode();
      if (DetectorProtectNumber != 0) hash ^= DetectorProtectNumber.GetHashCode();
      if (DetectorSaturationNumber != 0) hash ^= DetectorSaturationNumber.GetHashCode();
      if (PreAmpOffset != 0) hash ^= PreAmpOffset.GetHashCode();
      if (IsBaseDataNotTransferred != false) hash ^= IsBaseDataNotTransferred.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Returns the JSON text from the protobuf JsonFormatter's diagnostic mode, intended for logs
    /// and debugging output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as a fixed tag followed by its value, in ascending
    /// field-number order. Each tag is the field number shifted left by three with wire type 0
    /// (varint) in the low bits, then varint-encoded. For field 10 that gives 80, a single byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AcqMode != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) AcqMode);
      }
      if (AcqStatus != 0) {
        // Field 20 gives tag 160. Because 160 is at least 128, it takes two varint bytes: 160 &
        // 127 = 32 plus the continuation bit is 160, and 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) AcqStatus);
      }
      if (TimeProgramStatus != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) TimeProgramStatus);
      }
      if (RetentionTimeMsec != 0) {
        // Field 40 gives tag 320, sent as 192, 2: 320 & 127 = 64, plus 128 is 192, and 320 >> 7 =
        // 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(RetentionTimeMsec);
      }
      if (DataSize != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(DataSize);
      }
      if (LoopNumber != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(LoopNumber);
      }
      if (MissingEventNumber != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(MissingEventNumber);
      }
      if (MissingAcqStatusNumber != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(MissingAcqStatusNumber);
      }
      if (AcqStatusSize != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(AcqStatusSize);
      }
      if (DetectorProtectNumber != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(DetectorProtectNumber);
      }
      if (DetectorSaturationNumber != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(DetectorSaturationNumber);
      }
      if (PreAmpOffset != 0) {
        output.WriteRawTag(192, 7);
        output.WriteUInt32(PreAmpOffset);
      }
      if (IsBaseDataNotTransferred != false) {
        // Field 130 gives tag 1040, sent as 144, 8: 1040 & 127 = 16, plus 128 is 144, and 1040 >>
        // 7 = 8.
        output.WriteRawTag(144, 8);
        output.WriteBool(IsBaseDataNotTransferred);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field for field. A tag costs 1 byte when it is below 128, which holds only
    /// for field 10, and 2 bytes for every other field here. The varint length of the value is
    /// added on top. For example, RetentionTimeMsec 1000 adds 2 + 2 = 4 bytes, since 1000 needs two
    /// 7-bit groups. If a condition here ever differs from the one in WriteTo, the declared length
    /// no longer matches the bytes written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AcqMode != 0) {
        // ComputeEnumSize takes the int value. A negative enum value would take 10 bytes, because
        // protobuf sign-extends negative int32 varints.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AcqMode);
      }
      if (AcqStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AcqStatus);
      }
      if (TimeProgramStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TimeProgramStatus);
      }
      if (RetentionTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetentionTimeMsec);
      }
      if (DataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      if (LoopNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoopNumber);
      }
      if (MissingEventNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MissingEventNumber);
      }
      if (MissingAcqStatusNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MissingAcqStatusNumber);
      }
      if (AcqStatusSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AcqStatusSize);
      }
      if (DetectorProtectNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorProtectNumber);
      }
      if (DetectorSaturationNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorSaturationNumber);
      }
      if (PreAmpOffset != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PreAmpOffset);
      }
      if (IsBaseDataNotTransferred != false) {
        // A bool is always one varint byte, so a true flag costs a 2-byte tag plus 1.
        size += 2 + 1;
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields that are non-default in other. Merging can therefore set or overwrite
    /// a value but never reset one to 0 or false; to clear a field, assign it directly. A null
    /// other leaves this message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionStatus other) {
      if (other == null) {
        return;
      }
      if (other.AcqMode != 0) {
        AcqMode = other.AcqMode;
      }
      if (other.AcqStatus != 0) {
        AcqStatus = other.AcqStatus;
      }
      if (other.TimeProgramStatus != 0) {
        TimeProgramStatus = other.TimeProgramStatus;
      }
      if (other.RetentionTimeMsec != 0) {
        RetentionTimeMsec = other.RetentionTimeMsec;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
      if (other.LoopNumber != 0) {
        LoopNumber = other.LoopNumber;
      }
      if (other.MissingEventNumber != 0) {
        MissingEventNumber = other.MissingEventNumber;
      }
      if (other.MissingAcqStatusNumber != 0) {
        MissingAcqStatusNumber = other.MissingAcqStatusNumber;
      }
      if (other.AcqStatusSize != 0) {
        AcqStatusSize = other.AcqStatusSize;
      }
      if (other.DetectorProtectNumber != 0) {
        DetectorProtectNumber = other.DetectorProtectNumber;
      }
      if (other.DetectorSaturationNumber != 0) {
        DetectorSaturationNumber = other.DetectorSaturationNumber;
      }
      if (other.PreAmpOffset != 0) {
        PreAmpOffset = other.PreAmpOffset;
      }
      if (other.IsBaseDataNotTransferred != false) {
        IsBaseDataNotTransferred = other.IsBaseDataNotTransferred;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // message when this one is nested, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // The switch matches on the full tag, so both the field number and the wire type must
          // match. An unknown field number, or a known one sent with another wire type (field 40
          // as wire type 1 would be 321), lands here and is skipped without being kept.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The int from ReadEnum is cast without a range check. A number with no named
            // AcquisitionMode member is still stored, and WriteTo writes it back out unchanged.
            acqMode_ = (global::Calvetix.SYLEDOR.Device.AcquisitionMode) input.ReadEnum();
            break;
          }
          case 160: {
            acqStatus_ = (global::Calvetix.SYLEDOR.Device.AcqStatus) input.ReadEnum();
            break;
          }
          case 240: {
            timeProgramStatus_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 320: {
            // Enum cases assign backing fields, while uint cases go through the setters; both only
            // assign, so the result is the same. A repeated tag overwrites the earlier value, so
            // the last one wins. Unlike the message overload of MergeFrom, a 0 read from the
            // stream does set the field to 0.
            RetentionTimeMsec = input.ReadUInt32();
            break;
          }
          case 400: {
            DataSize = input.ReadUInt32();
            break;
          }
          case 480: {
            LoopNumber = input.ReadUInt32();
            break;
          }
          case 560: {
            MissingEventNumber = input.ReadUInt32();
            break;
          }
          case 640: {
            MissingAcqStatusNumber = input.ReadUInt32();
            break;
          }
          case 720: {
            AcqStatusSize = input.ReadUInt32();
            break;
          }
          case 800: {
            DetectorProtectNumber = input.ReadUInt32();
            break;
          }
          case 880: {
            DetectorSaturationNumber = input.ReadUInt32();
            break;
          }
          case 960: {
            PreAmpOffset = input.ReadUInt32();
            break;
          }
          case 1040: {
            // Tag 1040 is field 130 shifted left by three, matching the bytes 144, 8 that WriteTo
            // emits. ReadBool turns any nonzero varint into true.
            IsBaseDataNotTransferred = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Boot report with a power switch state, a boot control status and a uint time counter. It
  /// follows the same proto3 pattern as AcquisitionStatus: 0 means unset and is left out of
  /// writing, sizing, hashing and merging.
  /// </summary>
  public sealed class BootStatus : pb::IMessage<BootStatus> {
    /// <summary>
    /// A shared parser whose factory builds a new BootStatus for each parse.
    /// </summary>
    private static readonly pb::MessageParser<BootStatus> _parser = new pb::MessageParser<BootStatus>(() => new BootStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BootStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is this message's position in the SYLEDORFirmwareInstrumentStatus descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BootStatus() {
    }

    /// <summary>
    /// Copies the three value-type fields, giving Clone an independent copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BootStatus(BootStatus other) : this() {
      powerSwitchStatus_ = other.powerSwitchStatus_;
      bootStatus_ = other.bootStatus_;
      bootTimeSec_ = other.bootTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BootStatus Clone() {
      return new BootStatus(this);
    }

    /// <summary>Field number for the "powerSwitchStatus" field.</summary>
    public const int PowerSwitchStatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.PowerSwitchStatus powerSwitchStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PowerSwitchStatus PowerSwitchStatus {
      get { return powerSwitchStatus_; }
      set {
        powerSwitchStatus_ = value;
      }
    }

    /// <summary>Field number for the "bootStatus" field.</summary>
    public const int BootStatus_FieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.ControlStatus bootStatus_ = 0;
    /// <summary>
    /// The trailing underscore on BootStatus_ and BootStatus_FieldNumber is needed because C#
    /// forbids a member with the same name as its enclosing class. On the wire the field is simply
    /// number 20.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus BootStatus_ {
      get { return bootStatus_; }
      set {
        bootStatus_ = value;
      }
    }

    /// <summary>Field number for the "bootTimeSec" field.</summary>
    public const int BootTimeSecFieldNumber = 30;
    private uint bootTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BootTimeSec {
      get { return bootTimeSec_; }
      set {
        bootTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BootStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BootStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the three fields by value. Equals and GetHashCode cover the same set of fields.
      if (PowerSwitchStatus != other.PowerSwitchStatus) return false;
      if (BootStatus_ != other.BootStatus_) return false;
      if (BootTimeSec != other.BootTimeSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Uses the same scheme as AcquisitionStatus, so an all-default BootStatus hashes to 1.
      int hash = 1;
      if (PowerSwitchStatus != 0) hash ^= PowerSwitchStatus.GetHashCode();
      if (BootStatus_ != 0) hash ^= BootStatus_.GetHashCode();
      if (BootTimeSec != 0) hash ^= BootTimeSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 80, (160, 1) and (240, 1) are fields 10, 20 and 30 with wire type 0. These are the same
    /// bytes AcquisitionStatus uses for its first three fields. The encoded bytes don't say which
    /// message they hold, so the reader must pick the right parser.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PowerSwitchStatus != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) PowerSwitchStatus);
      }
      if (BootStatus_ != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) BootStatus_);
      }
      if (BootTimeSec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(BootTimeSec);
      }
    }

    /// <summary>
    /// A BootStatus with every field set costs 1 + 2 + 2 tag bytes plus the three value varints. An
    /// all-default one costs 0 bytes, matching WriteTo writing nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PowerSwitchStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PowerSwitchStatus);
      }
      if (BootStatus_ != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) BootStatus_);
      }
      if (BootTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BootTimeSec);
      }
      return size;
    }

    /// <summary>
    /// Non-default fields of other overwrite the fields here. Defaults in other never clear a
    /// value, and a null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BootStatus other) {
      if (other == null) {
        return;
      }
      if (other.PowerSwitchStatus != 0) {
        PowerSwitchStatus = other.PowerSwitchStatus;
      }
      if (other.BootStatus_ != 0) {
        BootStatus_ = other.BootStatus_;
      }
      if (other.BootTimeSec != 0) {
        BootTimeSec = other.BootTimeSec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags 80, 160 and 240 map to the three fields; anything else is skipped without being kept.
      // The loop ends when ReadTag returns 0.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The enum casts accept any int, including values without a named member.
            powerSwitchStatus_ = (global::Calvetix.SYLEDOR.Device.PowerSwitchStatus) input.ReadEnum();
            break;
          }
          case 160: {
            bootStatus_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 240: {
            BootTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Automatic vacuum report holding a control status, start and stop process enums, and a uint
  /// time counter. Its handling of defaults, merging, hashing and encoding matches the other two
  /// messages.
  /// </summary>
  public sealed class VacuumAutoStatus : pb::IMessage<VacuumAutoStatus> {
    /// <summary>
    /// A shared parser whose factory builds a new VacuumAutoStatus for each parse.
    /// </summary>
    private static readonly pb::MessageParser<VacuumAutoStatus> _parser = new pb::MessageParser<VacuumAutoStatus>(() => new VacuumAutoStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VacuumAutoStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 is this message's position in the SYLEDORFirmwareInstrumentStatus descriptor and has
      // to follow its declaration order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoStatus() {
    }

    /// <summary>
    /// Copies the four value-type fields, giving Clone an independent copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoStatus(VacuumAutoStatus other) : this() {
      status_ = other.status_;
      startProcess_ = other.startProcess_;
      stopProcess_ = other.stopProcess_;
      vacuumAutoTimeSec_ = other.vacuumAutoTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoStatus Clone() {
      return new VacuumAutoStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Field 10 here holds a ControlStatus, the same enum type that BootStatus stores in field 20.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "startProcess" field.</summary>
    public const int StartProcessFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.VacuumStartProcess startProcess_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VacuumStartProcess StartProcess {
      get { return startProcess_; }
      set {
        startProcess_ = value;
      }
    }

    /// <summary>Field number for the "stopProcess" field.</summary>
    public const int StopProcessFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.VacuumStopProcess stopProcess_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VacuumStopProcess StopProcess {
      get { return stopProcess_; }
      set {
        stopProcess_ = value;
      }
    }

    /// <summary>Field number for the "vacuumAutoTimeSec" field.</summary>
    public const int VacuumAutoTimeSecFieldNumber = 40;
    private uint vacuumAutoTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumAutoTimeSec {
      get { return vacuumAutoTimeSec_; }
      set {
        vacuumAutoTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VacuumAutoStatus);
    }

    /// <summary>
    /// After the null and same-reference checks, compares all four fields by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VacuumAutoStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (StartProcess != other.StartProcess) return false;
      if (StopProcess != other.StopProcess) return false;
      if (VacuumAutoTimeSec != other.VacuumAutoTimeSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field's hash, so a fresh VacuumAutoStatus hashes
      // to 1.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (StartProcess != 0) hash ^= StartProcess.GetHashCode();
      if (StopProcess != 0) hash ^= StopProcess.GetHashCode();
      if (VacuumAutoTimeSec != 0) hash ^= VacuumAutoTimeSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Only fields with a nonzero value produce bytes, so an all-default VacuumAutoStatus writes
    /// nothing at all. Field 40 takes tag 320, sent as 192, 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (StartProcess != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) StartProcess);
      }
      if (StopProcess != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) StopProcess);
      }
      if (VacuumAutoTimeSec != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(VacuumAutoTimeSec);
      }
    }

    /// <summary>
    /// Must agree with WriteTo. For example, VacuumAutoTimeSec 300 costs 2 tag bytes plus 2 value
    /// bytes, since 300 needs two 7-bit groups (300 &gt;&gt; 7 = 2).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (StartProcess != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StartProcess);
      }
      if (StopProcess != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StopProcess);
      }
      if (VacuumAutoTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumAutoTimeSec);
      }
      return size;
    }

    /// <summary>
    /// Non-default fields of other overwrite the fields here, so a StartProcess of 0 in other
    /// leaves the current StartProcess in place. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VacuumAutoStatus other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.StartProcess != 0) {
        StartProcess = other.StartProcess;
      }
      if (other.StopProcess != 0) {
        StopProcess = other.StopProcess;
      }
      if (other.VacuumAutoTimeSec != 0) {
        VacuumAutoTimeSec = other.VacuumAutoTimeSec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0, dispatching on the full tag. Unknown tags go to default and
      // are skipped without being kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // ReadEnum's int is cast straight into the field, so values with no named member are
            // kept as they are.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            startProcess_ = (global::Calvetix.SYLEDOR.Device.VacuumStartProcess) input.ReadEnum();
            break;
          }
          case 240: {
            stopProcess_ = (global::Calvetix.SYLEDOR.Device.VacuumStopProcess) input.ReadEnum();
            break;
          }
          case 320: {
            // 320 is field 40 shifted left by three with wire type 0. VacuumAutoTimeSec sent with
            // any other wire type would carry a different tag and be skipped. A repeated
            // occurrence overwrites the earlier value.
            VacuumAutoTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
