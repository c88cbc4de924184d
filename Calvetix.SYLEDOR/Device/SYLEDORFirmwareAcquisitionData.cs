/*
 * Defines two protobuf message classes: EventHeader with sixteen scalar and enum fields, and SimCh
 * with four. Each class can copy, compare, hash, size, write and read itself. Writing and reading
 * share one wire layout. A field appears under its fixed tag only when it differs from its
 * default: zero, false, Version.Unknown, EventAcqMode.Unknown or VoltageTableNumber.None.
 * CalculateSize, WriteTo, GetHashCode and MergeFrom(other) all skip defaults by the same tests.
 * The static Parser creates an empty instance and fills it through MergeFrom(CodedInputStream),
 * while Descriptor picks this type by position from a message list held by
 * SYLEDORFirmwareAcquisitionDataReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// 取得データ仕様
  /// </summary>
  public sealed class EventHeader : pb::IMessage<EventHeader> {
    /// <summary>
    /// Shared parser whose factory builds a new empty EventHeader for every parse, so parsed
    /// messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<EventHeader> _parser = new pb::MessageParser<EventHeader>(() => new EventHeader());

    /// <summary>
    /// Entry point for parsing bytes or streams into EventHeader; it returns the same static parser
    /// instance on every call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<EventHeader> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 must be where this message sits in the reflection descriptor's list; if
      // messages there were reordered, reflection-based code such as ToString would describe the
      // wrong type.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so code holding only an IMessage reaches the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EventHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EventHeader(EventHeader other) : this() {
      // Every field is a number, bool or enum, so these assignments make a complete, independent
      // copy; there is no nested message or list that would need deep cloning.
      headerVersion_ = other.headerVersion_;
      eventDataSize_ = other.eventDataSize_;
      loopNumber_ = other.loopNumber_;
      loopRetentionTimeMsec_ = other.loopRetentionTimeMsec_;
      eventSetNumber_ = other.eventSetNumber_;
      isPreviousDataMissing_ = other.isPreviousDataMissing_;
      eventNumber_ = other.eventNumber_;
      loopEventNumber_ = other.loopEventNumber_;
      executedNumber_ = other.executedNumber_;
      scanNumber_ = other.scanNumber_;
      retentionTimeMsec_ = other.retentionTimeMsec_;
      acqMode_ = other.acqMode_;
      voltageTableNumber_ = other.voltageTableNumber_;
      controlStatus_ = other.controlStatus_;
      totalIntensity_ = other.totalIntensity_;
      basePeakIntensity_ = other.basePeakIntensity_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EventHeader Clone() {
      // Delegates to the copy constructor, so the clone can be changed without touching the
      // original.
      return new EventHeader(this);
    }

    /// <summary>Field number for the "HeaderVersion" field.</summary>
    public const int HeaderVersionFieldNumber = 10;
    /// <summary>
    /// The unset state is Version.Unknown, which is the same value that the write, size, hash and
    /// merge code treats as absent.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version headerVersion_ = global::Calvetix.SYLEDOR.Version.Unknown;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Version HeaderVersion {
      get { return headerVersion_; }
      set {
        headerVersion_ = value;
      }
    }

    /// <summary>Field number for the "EventDataSize" field.</summary>
    public const int EventDataSizeFieldNumber = 20;
    /// <summary>
    /// Unsigned fields start at 0, and 0 counts as not set: it is never written, and it never
    /// overwrites a value during MergeFrom(EventHeader).
    /// </summary>
    private uint eventDataSize_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint EventDataSize {
      get { return eventDataSize_; }
      set {
        eventDataSize_ = value;
      }
    }

    /// <summary>Field number for the "LoopNumber" field.</summary>
    public const int LoopNumberFieldNumber = 30;
    private uint loopNumber_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint LoopNumber {
      get { return loopNumber_; }
      set {
        loopNumber_ = value;
      }
    }

    /// <summary>Field number for the "LoopRetentionTimeMsec" field.</summary>
    public const int LoopRetentionTimeMsecFieldNumber = 40;
    private uint loopRetentionTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint LoopRetentionTimeMsec {
      get { return loopRetentionTimeMsec_; }
      set {
        loopRetentionTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "EventSetNumber" field.</summary>
    public const int EventSetNumberFieldNumber = 50;
    private uint eventSetNumber_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint EventSetNumber {
      get { return eventSetNumber_; }
      set {
        eventSetNumber_ = value;
      }
    }

    /// <summary>Field number for the "IsPreviousDataMissing" field.</summary>
    public const int IsPreviousDataMissingFieldNumber = 60;
    /// <summary>
    /// false is the unset state, so this flag only appears on the wire when it is true.
    /// </summary>
    private bool isPreviousDataMissing_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsPreviousDataMissing {
      get { return isPreviousDataMissing_; }
      set {
        isPreviousDataMissing_ = value;
      }
    }

    /// <summary>Field number for the "EventNumber" field.</summary>
    public const int EventNumberFieldNumber = 70;
    private uint eventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint EventNumber {
      get { return eventNumber_; }
      set {
        eventNumber_ = value;
      }
    }

    /// <summary>Field number for the "LoopEventNumber" field.</summary>
    public const int LoopEventNumberFieldNumber = 80;
    private uint loopEventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint LoopEventNumber {
      get { return loopEventNumber_; }
      set {
        loopEventNumber_ = value;
      }
    }

    /// <summary>Field number for the "ExecutedNumber" field.</summary>
    public const int ExecutedNumberFieldNumber = 90;
    private uint executedNumber_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint ExecutedNumber {
      get { return executedNumber_; }
      set {
        executedNumber_ = value;
      }
    }

    /// <summary>Field number for the "ScanNumber" field.</summary>
    public const int ScanNumberFieldNumber = 100;
    private uint scanNumber_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint ScanNumber {
      get { return scanNumber_; }
      set {
        scanNumber_ = value;
      }
    }

    /// <summary>Field number for the "RetentionTimeMsec" field.</summary>
    public const int RetentionTimeMsecFieldNumber = 110;
    private uint retentionTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint RetentionTimeMsec {
      get { return retentionTimeMsec_; }
      set {
        retentionTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "AcqMode" field.</summary>
    public const int AcqModeFieldNumber = 120;
    /// <summary>
    /// Unknown is the unset value; an AcqMode of Unknown is left out on write and ignored by
    /// MergeFrom(EventHeader).
    /// </summary>
    private global::Calvetix.SYLEDOR.EventAcqMode acqMode_ = global::Calvetix.SYLEDOR.EventAcqMode.Unknown;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.EventAcqMode AcqMode {
      get { return acqMode_; }
      set {
        acqMode_ = value;
      }
    }

    /// <summary>Field number for the "VoltageTableNumber" field.</summary>
    public const int VoltageTableNumberFieldNumber = 160;
    /// <summary>
    /// For this enum the unset value is None rather than an Unknown member, and every default check
    /// below compares against None.
    /// </summary>
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = global::Calvetix.SYLEDOR.VoltageTableNumber.None;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    /// <summary>Field number for the "ControlStatus" field.</summary>
    public const int ControlStatusFieldNumber = 210;
    /// <summary>
    /// Like the other uint fields, ControlStatus is written and merged only when non-zero, so a
    /// status of 0 cannot be told apart from an absent one after parsing.
    /// </summary>
    private uint controlStatus_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint ControlStatus {
      get { return controlStatus_; }
      set {
        controlStatus_ = value;
      }
    }

    /// <summary>Field number for the "TotalIntensity" field.</summary>
    public const int TotalIntensityFieldNumber = 230;
    private uint totalIntensity_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint TotalIntensity {
      get { return totalIntensity_; }
      set {
        totalIntensity_ = value;
      }
    }

    /// <summary>Field number for the "BasePeakIntensity" field.</summary>
    public const int BasePeakIntensityFieldNumber = 240;
    private uint basePeakIntensity_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint BasePeakIntensity {
      get { return basePeakIntensity_; }
      set {
        basePeakIntensity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not an EventHeader into null, and the typed
      // overload answers null with false.
      return Equals(other as EventHeader);
    }

    /// <summary>
    /// Value equality over all sixteen fields; the two reference checks settle null and
    /// self-comparison before any field is read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(EventHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HeaderVersion != other.HeaderVersion) return false;
      if (EventDataSize != other.EventDataSize) return false;
      if (LoopNumber != other.LoopNumber) return false;
      if (LoopRetentionTimeMsec != other.LoopRetentionTimeMsec) return false;
      if (EventSetNumber != other.EventSetNumber) return false;
      if (IsPreviousDataMissing != other.IsPreviousDataMissing) return false;
      if (EventNumber != other.EventNumber) return false;
      if (LoopEventNumber != other.LoopEventNumber) return false;
      if (ExecutedNumber != other.ExecutedNumber) return false;
      if (ScanNumber != other.ScanNumber) return false;
      if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
      if (AcqMode != other.AcqMode) return false;
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      if (ControlStatus != other.ControlStatus) return false;
      if (TotalIntensity != other.TotalIntensity) return false;
      if (BasePeakIntensity != other.BasePeakIntensity) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so messages that Equals treats as equal
      // hash alike. XOR is order-free and default fields add nothing, so an all-default message
      // hashes to 1.
      int hash = 1;
      if (HeaderVersion != global::Calvetix.SYLEDOR.Version.Unknown) hash ^= HeaderVersion.GetHashCode();
      if (EventDataSize != 0) hash ^= EventDataSize.GetHashCode();
      if (LoopNumber != 0) hash ^= LoopNumber.GetHashCode();
      if (LoopRetentionTimeMsec != 0) hash ^= LoopRetentionTimeMsec.GetHashCode();
      if (EventSetNumber != 0) hash ^= EventSetNumber.GetHashCode();
      if (IsPreviousDataMissing != false) hash ^= IsPreviousDataMissing.GetHashCode();
      if (EventNumber != 0) hash ^= EventNumber.GetHashCode();
      if (LoopEventNumber != 0) hash ^= LoopEventNumber.GetHashCode();
      if (ExecutedNumber != 0) hash ^= ExecutedNumber.GetHashCode();
      if (ScanNumber != 0) hash ^= ScanNumber.GetHashCode();
      if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
      if (AcqMode != global::Calvetix.SYLEDOR.EventAcqMode.Unknown) hash ^= AcqMode.GetHashCode();
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.None) hash ^= VoltageTableNumber.GetHashCode();
      if (ControlStatus != 0) hash ^= ControlStatus.GetHashCode();
      if (TotalIntensity != 0) hash ^= TotalIntensity.GetHashCode();
      if (BasePeakIntensity != 0) hash ^= BasePeakIntensity.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      // Produces the protobuf library's diagnostic JSON text for the message, which is suited to
      // logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as a precomputed varint tag followed by
    /// its value. A tag is field number × 8 plus wire type 0, so field 10 gives 80 in one byte.
    /// Field 20 gives 160, which becomes the bytes 160 and 1 because values above 127 spill into a
    /// second varint byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeaderVersion != global::Calvetix.SYLEDOR.Version.Unknown) {
        output.WriteRawTag(80);
        // Enums go on the wire as their integer value, so a number outside the declared members is
        // still written unchanged.
        output.WriteEnum((int) HeaderVersion);
      }
      if (EventDataSize != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(EventDataSize);
      }
      if (LoopNumber != 0) {
        // Field 30 has tag 240; its low seven bits are 112, which gets the continuation bit (112 +
        // 128 = 240), followed by 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(LoopNumber);
      }
      if (LoopRetentionTimeMsec != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(LoopRetentionTimeMsec);
      }
      if (EventSetNumber != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(EventSetNumber);
      }
      if (IsPreviousDataMissing != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(IsPreviousDataMissing);
      }
      if (EventNumber != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(EventNumber);
      }
      if (LoopEventNumber != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(LoopEventNumber);
      }
      if (ExecutedNumber != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ExecutedNumber);
      }
      if (ScanNumber != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(ScanNumber);
      }
      if (RetentionTimeMsec != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(RetentionTimeMsec);
      }
      if (AcqMode != global::Calvetix.SYLEDOR.EventAcqMode.Unknown) {
        output.WriteRawTag(192, 7);
        output.WriteEnum((int) AcqMode);
      }
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.None) {
        // Field 160 has tag 1280 = 10 × 128 + 0, so the first byte is 0 with the continuation bit
        // set (128) and the second is 10.
        output.WriteRawTag(128, 10);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (ControlStatus != 0) {
        // Field 210 has tag 1680 = 13 × 128 + 16, written as 16 + 128 = 144 followed by 13.
        output.WriteRawTag(144, 13);
        output.WriteUInt32(ControlStatus);
      }
      if (TotalIntensity != 0) {
        output.WriteRawTag(176, 14);
        output.WriteUInt32(TotalIntensity);
      }
      if (BasePeakIntensity != 0) {
        output.WriteRawTag(128, 15);
        output.WriteUInt32(BasePeakIntensity);
      }
    }

    /// <summary>
    /// Must mirror WriteTo test for test, because serializing sizes its output from this count.
    /// Field 10's tag takes 1 byte, every other tag here takes 2, and the value's varint length is
    /// added. Example: an EventDataSize of 300 costs 2 + 2 = 4 bytes, since 300 needs two varint
    /// bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (HeaderVersion != global::Calvetix.SYLEDOR.Version.Unknown) {
        // HeaderVersion is the only field whose tag (80) fits in a single byte, hence 1 rather
        // than 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HeaderVersion);
      }
      if (EventDataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventDataSize);
      }
      if (LoopNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoopNumber);
      }
      if (LoopRetentionTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoopRetentionTimeMsec);
      }
      if (EventSetNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventSetNumber);
      }
      if (IsPreviousDataMissing != false) {
        // A bool varint is always one byte, so a true flag costs a fixed 2-byte tag plus 1.
        size += 2 + 1;
      }
      if (EventNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventNumber);
      }
      if (LoopEventNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoopEventNumber);
      }
      if (ExecutedNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ExecutedNumber);
      }
      if (ScanNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanNumber);
      }
      if (RetentionTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetentionTimeMsec);
      }
      if (AcqMode != global::Calvetix.SYLEDOR.EventAcqMode.Unknown) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AcqMode);
      }
      if (VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.None) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (ControlStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ControlStatus);
      }
      if (TotalIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TotalIntensity);
      }
      if (BasePeakIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BasePeakIntensity);
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields of other that hold non-default values and leaves the rest of this
    /// message as it was. For example, merging a message whose LoopNumber is 0 keeps this message's
    /// LoopNumber of 5, so merging can never clear a field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(EventHeader other) {
      // A null source is ignored rather than raising an error.
      if (other == null) {
        return;
      }
      if (other.HeaderVersion != global::Calvetix.SYLEDOR.Version.Unknown) {
        HeaderVersion = other.HeaderVersion;
      }
      if (other.EventDataSize != 0) {
        EventDataSize = other.EventDataSize;
      }
      if (other.LoopNumber != 0) {
        LoopNumber = other.LoopNumber;
      }
      if (other.LoopRetentionTimeMsec != 0) {
        LoopRetentionTimeMsec = other.LoopRetentionTimeMsec;
      }
      if (other.EventSetNumber != 0) {
        EventSetNumber = other.EventSetNumber;
      }
      if (other.IsPreviousDataMissing != false) {
        IsPreviousDataMissing = other.IsPreviousDataMissing;
      }
      if (other.EventNumber != 0) {
        EventNumber = other.EventNumber;
      }
      if (other.LoopEventNumber != 0) {
        LoopEventNumber = other.LoopEventNumber;
      }
      if (other.ExecutedNumber != 0) {
        ExecutedNumber = other.ExecutedNumber;
      }
      if (other.ScanNumber != 0) {
        ScanNumber = other.ScanNumber;
      }
      if (other.RetentionTimeMsec != 0) {
        RetentionTimeMsec = other.RetentionTimeMsec;
      }
      if (other.AcqMode != global::Calvetix.SYLEDOR.EventAcqMode.Unknown) {
        AcqMode = other.AcqMode;
      }
      if (other.VoltageTableNumber != global::Calvetix.SYLEDOR.VoltageTableNumber.None) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.ControlStatus != 0) {
        ControlStatus = other.ControlStatus;
      }
      if (other.TotalIntensity != 0) {
        TotalIntensity = other.TotalIntensity;
      }
      if (other.BasePeakIntensity != 0) {
        BasePeakIntensity = other.BasePeakIntensity;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. A field that occurs again overwrites
    /// the earlier value, and any tag not listed goes to SkipLastField, so unrecognised fields are
    /// dropped instead of failing the read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Enum values are stored straight into the backing field with a cast, so a number that
            // is not a declared member is kept as is.
            headerVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          // Case labels are full tag values, field number × 8: field 20 is 160, field 30 is 240
          // and field 40 is 320, matching what WriteTo emits.
          case 160: {
            EventDataSize = input.ReadUInt32();
            break;
          }
          case 240: {
            LoopNumber = input.ReadUInt32();
            break;
          }
          case 320: {
            LoopRetentionTimeMsec = input.ReadUInt32();
            break;
          }
          case 400: {
            EventSetNumber = input.ReadUInt32();
            break;
          }
          case 480: {
            IsPreviousDataMissing = input.ReadBool();
            break;
          }
          case 560: {
            EventNumber = input.ReadUInt32();
            break;
          }
          case 640: {
            LoopEventNumber = input.ReadUInt32();
            break;
          }
          case 720: {
            ExecutedNumber = input.ReadUInt32();
            break;
          }
          case 800: {
            ScanNumber = input.ReadUInt32();
            break;
          }
          case 880: {
            RetentionTimeMsec = input.ReadUInt32();
            break;
          }
          case 960: {
            acqMode_ = (global::Calvetix.SYLEDOR.EventAcqMode) input.ReadEnum();
            break;
          }
          case 1280: {
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 1680: {
            ControlStatus = input.ReadUInt32();
            break;
          }
          case 1840: {
            TotalIntensity = input.ReadUInt32();
            break;
          }
          // Field 240 × 8 = 1920, the largest tag this message reads.
          case 1920: {
            BasePeakIntensity = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 取得SIMチャンネル
  /// </summary>
  public sealed class SimCh : pb::IMessage<SimCh> {
    /// <summary>
    /// Parser for SimCh, which builds a new empty instance per parse in the same way as
    /// EventHeader's.
    /// </summary>
    private static readonly pb::MessageParser<SimCh> _parser = new pb::MessageParser<SimCh>(() => new SimCh());

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<SimCh> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Position 6 in the same reflection message list must be where this type sits.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public SimCh() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public SimCh(SimCh other) : this() {
      // All four fields are plain values, so the copy is complete and independent.
      q1Mz10Mu_ = other.q1Mz10Mu_;
      dwellTime10Usec_ = other.dwellTime10Usec_;
      intensity_ = other.intensity_;
      isSaturated_ = other.isSaturated_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public SimCh Clone() {
      return new SimCh(this);
    }

    /// <summary>Field number for the "Q1Mz10Mu" field.</summary>
    public const int Q1Mz10MuFieldNumber = 10;
    /// <summary>
    /// 0 is the unset value for all three integer fields here, so a zero value never reaches the
    /// wire.
    /// </summary>
    private uint q1Mz10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint Q1Mz10Mu {
      get { return q1Mz10Mu_; }
      set {
        q1Mz10Mu_ = value;
      }
    }

    /// <summary>Field number for the "DwellTime10Usec" field.</summary>
    public const int DwellTime10UsecFieldNumber = 30;
    private uint dwellTime10Usec_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint DwellTime10Usec {
      get { return dwellTime10Usec_; }
      set {
        dwellTime10Usec_ = value;
      }
    }

    /// <summary>Field number for the "Intensity" field.</summary>
    public const int IntensityFieldNumber = 40;
    private uint intensity_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint Intensity {
      get { return intensity_; }
      set {
        intensity_ = value;
      }
    }

    /// <summary>Field number for the "IsSaturated" field.</summary>
    public const int IsSaturatedFieldNumber = 50;
    private bool isSaturated_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsSaturated {
      get { return isSaturated_; }
      set {
        isSaturated_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as SimCh);
    }

    /// <summary>
    /// Compares all four fields by value after settling null and self-comparison by reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(SimCh other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Q1Mz10Mu != other.Q1Mz10Mu) return false;
      if (DwellTime10Usec != other.DwellTime10Usec) return false;
      if (Intensity != other.Intensity) return false;
      if (IsSaturated != other.IsSaturated) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Same XOR scheme as EventHeader: default fields add nothing, and an all-default SimCh
      // hashes to 1.
      int hash = 1;
      if (Q1Mz10Mu != 0) hash ^= Q1Mz10Mu.GetHashCode();
      if (DwellTime10Usec != 0) hash ^= DwellTime10Usec.GetHashCode();
      if (Intensity != 0) hash ^= Intensity.GetHashCode();
      if (IsSaturated != false) hash ^= IsSaturated.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Field numbers 10, 30, 40 and 50 give tags 80, 240, 320 and 400. Only 80 fits in one varint
    /// byte; for example, 320 = 2 × 128 + 64 is written as 64 + 128 = 192 followed by 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Q1Mz10Mu != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Q1Mz10Mu);
      }
      if (DwellTime10Usec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DwellTime10Usec);
      }
      if (Intensity != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Intensity);
      }
      if (IsSaturated != false) {
        output.WriteRawTag(144, 3);
        output.WriteBool(IsSaturated);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      // Q1Mz10Mu's tag costs 1 byte and the other tags cost 2, matching the raw tags in WriteTo; a
      // true IsSaturated always adds exactly 3 bytes.
      int size = 0;
      if (Q1Mz10Mu != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Q1Mz10Mu);
      }
      if (DwellTime10Usec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DwellTime10Usec);
      }
      if (Intensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Intensity);
      }
      if (IsSaturated != false) {
        size += 2 + 1;
      }
      return size;
    }

    /// <summary>
    /// Non-default values in other replace this message's values. Zero and false in other never
    /// clear an existing value, and a null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(SimCh other) {
      if (other == null) {
        return;
      }
      if (other.Q1Mz10Mu != 0) {
        Q1Mz10Mu = other.Q1Mz10Mu;
      }
      if (other.DwellTime10Usec != 0) {
        DwellTime10Usec = other.DwellTime10Usec;
      }
      if (other.Intensity != 0) {
        Intensity = other.Intensity;
      }
      if (other.IsSaturated != false) {
        IsSaturated = other.IsSaturated;
      }
    }

    /// <summary>
    /// Reads until end of input, routing tags 80, 240, 320 and 400 to the four fields and skipping
    /// any other field, so input that carries extra fields still parses.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            Q1Mz10Mu = input.ReadUInt32();
            break;
          }
          case 240: {
            DwellTime10Usec = input.ReadUInt32();
            break;
          }
          case 320: {
            Intensity = input.ReadUInt32();
            break;
          }
          case 400: {
            IsSaturated = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
