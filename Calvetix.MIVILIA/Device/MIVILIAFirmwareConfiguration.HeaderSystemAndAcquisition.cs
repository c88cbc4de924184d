/*
 * Holds three protobuf message types for firmware configuration: a header with two enum
 * identifiers and a data size, a system configuration with one unsigned ion source value, and an
 * acquisition configuration with timing values, flags, a filter enum, three nested sub-messages
 * and wait settings. Each type reads through its static Parser or MergeFrom(CodedInputStream),
 * which loops over wire tags and fills fields; it writes through WriteTo, while CalculateSize
 * gives the exact byte count that enclosing messages use as a length prefix. Zero, false and null
 * all mean unset: such fields are not written, not hashed and never overwrite a value during a
 * merge. In the acquisition message, Clone deep-copies the nested sub-messages and MergeFrom
 * merges into them recursively.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Messages
  public sealed class InstrumentConfigurationHeaderMSNT : pb::IMessage<InstrumentConfigurationHeaderMSNT> {
    /// <summary>
    /// One parser is shared by every caller. Its factory makes a fresh empty instance for each
    /// parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentConfigurationHeaderMSNT> _parser = new pb::MessageParser<InstrumentConfigurationHeaderMSNT>(() => new InstrumentConfigurationHeaderMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentConfigurationHeaderMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position 0 in the reflection descriptor's message list, so this
      // index must point at this message's entry in that list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationHeaderMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationHeaderMSNT(InstrumentConfigurationHeaderMSNT other) : this() {
      // All three fields are value types, so copying them makes the clone fully independent of the
      // source.
      deviceConfigID_ = other.deviceConfigID_;
      instrumentConfigID_ = other.instrumentConfigID_;
      dataSize_ = other.dataSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationHeaderMSNT Clone() {
      return new InstrumentConfigurationHeaderMSNT(this);
    }

    /// <summary>Field number for the "deviceConfigID" field.</summary>
    public const int DeviceConfigIDFieldNumber = 10;
    /// <summary>
    /// The enum value 0 is the unset state. A header whose DeviceConfigID is 0 writes nothing for
    /// this field.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DeviceConfigID deviceConfigID_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DeviceConfigID DeviceConfigID {
      get { return deviceConfigID_; }
      set {
        deviceConfigID_ = value;
      }
    }

    /// <summary>Field number for the "instrumentConfigID" field.</summary>
    public const int InstrumentConfigIDFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.InstrumentConfigIDMSNT instrumentConfigID_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.InstrumentConfigIDMSNT InstrumentConfigID {
      get { return instrumentConfigID_; }
      set {
        instrumentConfigID_ = value;
      }
    }

    /// <summary>Field number for the "dataSize" field.</summary>
    public const int DataSizeFieldNumber = 30;
    /// <summary>
    /// Encoded as a varint, so small sizes take fewer bytes. For example, 100 takes one byte and
    /// 1000 takes two.
    /// </summary>
    private uint dataSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InstrumentConfigurationHeaderMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentConfigurationHeaderMSNT other) {
      // A null argument is never equal. A reference to the same instance returns true without
      // comparing any fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DeviceConfigID != other.DeviceConfigID) return false;
      if (InstrumentConfigID != other.InstrumentConfigID) return false;
      if (DataSize != other.DataSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so an all-default header
      // hashes to 1. Equals compares the same fields, so equal headers always hash alike.
      int hash = 1;
      if (DeviceConfigID != 0) hash ^= DeviceConfigID.GetHashCode();
      if (InstrumentConfigID != 0) hash ^= InstrumentConfigID.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left by three, ORed with the wire type. Field 10 with
      // varint type 0 gives 10<<3 = 80, which fits in one byte.
      if (DeviceConfigID != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) DeviceConfigID);
      }
      if (InstrumentConfigID != 0) {
        // Field 20 gives tag 160. That is above 127, so the varint takes two bytes: (160 & 127) |
        // 128 = 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) InstrumentConfigID);
      }
      if (DataSize != 0) {
        // Field 30 gives tag 240, which is written as the two bytes 240 and 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DeviceConfigID != 0) {
        // The size must match what WriteTo emits, or the length prefixes of enclosing messages go
        // wrong. For example, DeviceConfigID 5 costs a 1-byte tag plus a 1-byte value, 2 in total.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceConfigID);
      }
      if (InstrumentConfigID != 0) {
        // Tags for fields 20 and 30 take two bytes each, hence the 2.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InstrumentConfigID);
      }
      if (DataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentConfigurationHeaderMSNT other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a merge can never reset a field to 0. For example,
      // a DataSize of 7 stays 7 when merged with an other whose DataSize is 0.
      if (other.DeviceConfigID != 0) {
        DeviceConfigID = other.DeviceConfigID;
      }
      if (other.InstrumentConfigID != 0) {
        InstrumentConfigID = other.InstrumentConfigID;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns the decoded tag value, not the raw bytes, so field 20 arrives as 160. It
      // returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized fields are skipped and not kept, so writing the message back out drops
            // them.
            input.SkipLastField();
            break;
          case 80: {
            // The int is cast without checking that it is a defined enum member, so unknown
            // numbers are kept as they are.
            deviceConfigID_ = (global::Calvetix.MIVILIA.Device.DeviceConfigID) input.ReadEnum();
            break;
          }
          case 160: {
            instrumentConfigID_ = (global::Calvetix.MIVILIA.Device.InstrumentConfigIDMSNT) input.ReadEnum();
            break;
          }
          case 240: {
            // If the field appears more than once, the last value read wins.
            DataSize = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  public sealed class SystemConfigurationMSNT : pb::IMessage<SystemConfigurationMSNT> {
    private static readonly pb::MessageParser<SystemConfigurationMSNT> _parser = new pb::MessageParser<SystemConfigurationMSNT>(() => new SystemConfigurationMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemConfigurationMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position 2 in the same reflection message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemConfigurationMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemConfigurationMSNT(SystemConfigurationMSNT other) : this() {
      // The single uint field is copied by value, so the clone is independent.
      ionSourceType_ = other.ionSourceType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemConfigurationMSNT Clone() {
      return new SystemConfigurationMSNT(this);
    }

    /// <summary>Field number for the "ionSourceType" field.</summary>
    public const int IonSourceTypeFieldNumber = 30;
    /// <summary>
    /// A plain unsigned number rather than an enum. Here too, 0 means unset and is not written.
    /// </summary>
    private uint ionSourceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IonSourceType {
      get { return ionSourceType_; }
      set {
        ionSourceType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemConfigurationMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemConfigurationMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IonSourceType != other.IonSourceType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An instance with IonSourceType 0 hashes to 1, the same as any other empty instance.
      if (IonSourceType != 0) hash ^= IonSourceType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IonSourceType != 0) {
        // Uses the same two-byte tag as the header's DataSize, because both are field 30 with
        // varint type.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(IonSourceType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IonSourceType != 0) {
        // For example, IonSourceType 300 needs a two-byte varint, so the size is 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IonSourceType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemConfigurationMSNT other) {
      if (other == null) {
        return;
      }
      // A zero in other leaves the current value in place.
      if (other.IonSourceType != 0) {
        IonSourceType = other.IonSourceType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag except 240 is skipped and discarded.
            input.SkipLastField();
            break;
          case 240: {
            IonSourceType = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  public sealed class AcquisitionConfigurationMSNT : pb::IMessage<AcquisitionConfigurationMSNT> {
    private static readonly pb::MessageParser<AcquisitionConfigurationMSNT> _parser = new pb::MessageParser<AcquisitionConfigurationMSNT>(() => new AcquisitionConfigurationMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AcquisitionConfigurationMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position 3 in the reflection message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionConfigurationMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionConfigurationMSNT(AcquisitionConfigurationMSNT other) : this() {
      acquisitionMonitorPeriodMsec_ = other.acquisitionMonitorPeriodMsec_;
      polaritySwitchTimeMsec_ = other.polaritySwitchTimeMsec_;
      isPulseCountCorrected_ = other.isPulseCountCorrected_;
      fPGAFilter_ = other.fPGAFilter_;
      // The sub-messages are cloned rather than shared, so editing the copy's ChargeSweeper does
      // not touch the source. A null sub-message stays null.
      ChargeSweeper = other.chargeSweeper_ != null ? other.ChargeSweeper.Clone() : null;
      UFSweeper = other.uFSweeper_ != null ? other.UFSweeper.Clone() : null;
      MassFilter = other.massFilter_ != null ? other.MassFilter.Clone() : null;
      isWaitStable_ = other.isWaitStable_;
      waitStableTimeMin_ = other.waitStableTimeMin_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionConfigurationMSNT Clone() {
      return new AcquisitionConfigurationMSNT(this);
    }

    /// <summary>Field number for the "acquisitionMonitorPeriodMsec" field.</summary>
    public const int AcquisitionMonitorPeriodMsecFieldNumber = 10;
    /// <summary>
    /// Field 10, a varint uint32. A value of 0 means unset, so it is neither written nor merged.
    /// </summary>
    private uint acquisitionMonitorPeriodMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AcquisitionMonitorPeriodMsec {
      get { return acquisitionMonitorPeriodMsec_; }
      set {
        acquisitionMonitorPeriodMsec_ = value;
      }
    }

    /// <summary>Field number for the "polaritySwitchTimeMsec" field.</summary>
    public const int PolaritySwitchTimeMsecFieldNumber = 20;
    private uint polaritySwitchTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PolaritySwitchTimeMsec {
      get { return polaritySwitchTimeMsec_; }
      set {
        polaritySwitchTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "isPulseCountCorrected" field.</summary>
    public const int IsPulseCountCorrectedFieldNumber = 30;
    /// <summary>
    /// A bool field. Only true is written, hashed or merged, so false cannot override true during
    /// MergeFrom(other).
    /// </summary>
    private bool isPulseCountCorrected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPulseCountCorrected {
      get { return isPulseCountCorrected_; }
      set {
        isPulseCountCorrected_ = value;
      }
    }

    /// <summary>Field number for the "FPGAFilter" field.</summary>
    public const int FPGAFilterFieldNumber = 40;
    /// <summary>
    /// An enum field. As with the header, 0 means unset, and values read from the wire are cast
    /// without range checks.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.FPGAFilterMSNT fPGAFilter_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FPGAFilterMSNT FPGAFilter {
      get { return fPGAFilter_; }
      set {
        fPGAFilter_ = value;
      }
    }

    /// <summary>Field number for the "chargeSweeper" field.</summary>
    public const int ChargeSweeperFieldNumber = 50;
    /// <summary>
    /// A null reference is the unset state. An empty, non-null instance still counts as present: it
    /// is written, it changes the hash, and it compares unequal to null.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.SweeperInformationMSNT chargeSweeper_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SweeperInformationMSNT ChargeSweeper {
      get { return chargeSweeper_; }
      set {
        chargeSweeper_ = value;
      }
    }

    /// <summary>Field number for the "UFSweeper" field.</summary>
    public const int UFSweeperFieldNumber = 60;
    private global::Calvetix.MIVILIA.Device.SweeperInformationMSNT uFSweeper_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SweeperInformationMSNT UFSweeper {
      get { return uFSweeper_; }
      set {
        uFSweeper_ = value;
      }
    }

    /// <summary>Field number for the "massFilter" field.</summary>
    public const int MassFilterFieldNumber = 70;
    /// <summary>
    /// Nested message of its own type; it follows the same presence rules as the two sweeper
    /// fields.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.MassFilterMSNT massFilter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.MassFilterMSNT MassFilter {
      get { return massFilter_; }
      set {
        massFilter_ = value;
      }
    }

    /// <summary>Field number for the "isWaitStable" field.</summary>
    public const int IsWaitStableFieldNumber = 80;
    private bool isWaitStable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsWaitStable {
      get { return isWaitStable_; }
      set {
        isWaitStable_ = value;
      }
    }

    /// <summary>Field number for the "waitStableTimeMin" field.</summary>
    public const int WaitStableTimeMinFieldNumber = 90;
    /// <summary>
    /// Field 90, a varint uint32 whose default of 0 is never written.
    /// </summary>
    private uint waitStableTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WaitStableTimeMin {
      get { return waitStableTimeMin_; }
      set {
        waitStableTimeMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AcquisitionConfigurationMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionConfigurationMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AcquisitionMonitorPeriodMsec != other.AcquisitionMonitorPeriodMsec) return false;
      if (PolaritySwitchTimeMsec != other.PolaritySwitchTimeMsec) return false;
      if (IsPulseCountCorrected != other.IsPulseCountCorrected) return false;
      if (FPGAFilter != other.FPGAFilter) return false;
      // object.Equals copes with null on either side and otherwise calls the sub-message's own
      // Equals, so the comparison is by value, field by field.
      if (!object.Equals(ChargeSweeper, other.ChargeSweeper)) return false;
      if (!object.Equals(UFSweeper, other.UFSweeper)) return false;
      if (!object.Equals(MassFilter, other.MassFilter)) return false;
      if (IsWaitStable != other.IsWaitStable) return false;
      if (WaitStableTimeMin != other.WaitStableTimeMin) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AcquisitionMonitorPeriodMsec != 0) hash ^= AcquisitionMonitorPeriodMsec.GetHashCode();
      if (PolaritySwitchTimeMsec != 0) hash ^= PolaritySwitchTimeMsec.GetHashCode();
      if (IsPulseCountCorrected != false) hash ^= IsPulseCountCorrected.GetHashCode();
      if (FPGAFilter != 0) hash ^= FPGAFilter.GetHashCode();
      // A sub-message adds its hash only when present, mirroring how Equals treats null.
      if (chargeSweeper_ != null) hash ^= ChargeSweeper.GetHashCode();
      if (uFSweeper_ != null) hash ^= UFSweeper.GetHashCode();
      if (massFilter_ != null) hash ^= MassFilter.GetHashCode();
      if (IsWaitStable != false) hash ^= IsWaitStable.GetHashCode();
      if (WaitStableTimeMin != 0) hash ^= WaitStableTimeMin.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AcquisitionMonitorPeriodMsec != 0) {
        // A one-byte tag (80), because field 10 of varint type stays below 128.
        output.WriteRawTag(80);
        output.WriteUInt32(AcquisitionMonitorPeriodMsec);
      }
      if (PolaritySwitchTimeMsec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(PolaritySwitchTimeMsec);
      }
      if (IsPulseCountCorrected != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsPulseCountCorrected);
      }
      if (FPGAFilter != 0) {
        // Field 40 as a varint gives tag 320, written as (320 & 127) | 128 = 192, then 320 >> 7 =
        // 2.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) FPGAFilter);
      }
      if (chargeSweeper_ != null) {
        // Sub-messages use wire type 2, length-delimited, so field 50 gives 50<<3 | 2 = 402,
        // written as 146 and 3. WriteMessage writes a length prefix taken from the sub-message's
        // size, then its bytes.
        output.WriteRawTag(146, 3);
        output.WriteMessage(ChargeSweeper);
      }
      if (uFSweeper_ != null) {
        // Field 60 with wire type 2 gives tag 482, written as 226 and 3.
        output.WriteRawTag(226, 3);
        output.WriteMessage(UFSweeper);
      }
      if (massFilter_ != null) {
        // Field 70 with wire type 2 gives tag 562, written as 178 and 4.
        output.WriteRawTag(178, 4);
        output.WriteMessage(MassFilter);
      }
      if (IsWaitStable != false) {
        // Field 80 as a varint gives tag 640, written as 128 and 5.
        output.WriteRawTag(128, 5);
        output.WriteBool(IsWaitStable);
      }
      if (WaitStableTimeMin != 0) {
        // Field 90 as a varint gives tag 720, written as 208 and 5.
        output.WriteRawTag(208, 5);
        output.WriteUInt32(WaitStableTimeMin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AcquisitionMonitorPeriodMsec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AcquisitionMonitorPeriodMsec);
      }
      if (PolaritySwitchTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PolaritySwitchTimeMsec);
      }
      if (IsPulseCountCorrected != false) {
        // A bool encodes as a single-byte varint, so each true flag costs its 2-byte tag plus 1,
        // which is 3 bytes.
        size += 2 + 1;
      }
      if (FPGAFilter != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FPGAFilter);
      }
      if (chargeSweeper_ != null) {
        // ComputeMessageSize counts both the length-prefix varint and the sub-message's own
        // CalculateSize, so only the tag bytes are added here.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ChargeSweeper);
      }
      if (uFSweeper_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UFSweeper);
      }
      if (massFilter_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MassFilter);
      }
      if (IsWaitStable != false) {
        size += 2 + 1;
      }
      if (WaitStableTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(WaitStableTimeMin);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionConfigurationMSNT other) {
      if (other == null) {
        return;
      }
      if (other.AcquisitionMonitorPeriodMsec != 0) {
        AcquisitionMonitorPeriodMsec = other.AcquisitionMonitorPeriodMsec;
      }
      if (other.PolaritySwitchTimeMsec != 0) {
        PolaritySwitchTimeMsec = other.PolaritySwitchTimeMsec;
      }
      if (other.IsPulseCountCorrected != false) {
        IsPulseCountCorrected = other.IsPulseCountCorrected;
      }
      if (other.FPGAFilter != 0) {
        FPGAFilter = other.FPGAFilter;
      }
      if (other.chargeSweeper_ != null) {
        // If this side has no sub-message yet, an empty one is created before merging into it. The
        // fields then combine one by one, and other's instance is never shared with this message.
        if (chargeSweeper_ == null) {
          chargeSweeper_ = new global::Calvetix.MIVILIA.Device.SweeperInformationMSNT();
        }
        ChargeSweeper.MergeFrom(other.ChargeSweeper);
      }
      if (other.uFSweeper_ != null) {
        if (uFSweeper_ == null) {
          uFSweeper_ = new global::Calvetix.MIVILIA.Device.SweeperInformationMSNT();
        }
        UFSweeper.MergeFrom(other.UFSweeper);
      }
      if (other.massFilter_ != null) {
        if (massFilter_ == null) {
          massFilter_ = new global::Calvetix.MIVILIA.Device.MassFilterMSNT();
        }
        MassFilter.MergeFrom(other.MassFilter);
      }
      if (other.IsWaitStable != false) {
        IsWaitStable = other.IsWaitStable;
      }
      if (other.WaitStableTimeMin != 0) {
        WaitStableTimeMin = other.WaitStableTimeMin;
      }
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
            // As in the other messages, the last occurrence of a scalar field wins.
            AcquisitionMonitorPeriodMsec = input.ReadUInt32();
            break;
          }
          case 160: {
            PolaritySwitchTimeMsec = input.ReadUInt32();
            break;
          }
          case 240: {
            IsPulseCountCorrected = input.ReadBool();
            break;
          }
          case 320: {
            // This writes the backing field directly, with no check that the value is a defined
            // member.
            fPGAFilter_ = (global::Calvetix.MIVILIA.Device.FPGAFilterMSNT) input.ReadEnum();
            break;
          }
          case 402: {
            // ReadMessage merges into any existing instance, so if field 50 appears twice the two
            // parts combine rather than one replacing the other.
            if (chargeSweeper_ == null) {
              chargeSweeper_ = new global::Calvetix.MIVILIA.Device.SweeperInformationMSNT();
            }
            input.ReadMessage(chargeSweeper_);
            break;
          }
          case 482: {
            // Field 60 follows the same create-then-merge rule on its own sub-message.
            if (uFSweeper_ == null) {
              uFSweeper_ = new global::Calvetix.MIVILIA.Device.SweeperInformationMSNT();
            }
            input.ReadMessage(uFSweeper_);
            break;
          }
          case 562: {
            // Field 70 does the same with a MassFilterMSNT instance.
            if (massFilter_ == null) {
              massFilter_ = new global::Calvetix.MIVILIA.Device.MassFilterMSNT();
            }
            input.ReadMessage(massFilter_);
            break;
          }
          case 640: {
            // Tag 640 is field 80. Any nonzero varint reads as true.
            IsWaitStable = input.ReadBool();
            break;
          }
          case 720: {
            // Tag 720 is field 90, the last field the loop recognizes; any other tag falls to the
            // default skip.
            WaitStableTimeMin = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
