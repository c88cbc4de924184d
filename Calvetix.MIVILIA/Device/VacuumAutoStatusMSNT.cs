/*
 * Defines four protobuf message classes for instrument status records: vacuum auto-run, LV, FP and
 * TMP. They hold enum status codes and unsigned counters, and TMP also carries a float voltage and
 * a nested monitor message. Each class runs the same cycle: a static Parser builds empty
 * instances, MergeFrom(CodedInputStream) fills fields by matching wire tags, CalculateSize and
 * WriteTo emit only fields that differ from zero or null, and MergeFrom(other) overlays
 * non-default values. Descriptor ties each class to a fixed index in the shared
 * MIVILIAFirmwareInstrumentStatusReflection descriptor, so that index and the descriptor's message
 * order must stay in step.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using System;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {
  /// <summary>
  /// Message with a status, start and stop process enums and an unsigned seconds count; every field
  /// defaults to zero, and zero fields are absent from the encoded form.
  /// </summary>
  public sealed class VacuumAutoStatusMSNT : pb::IMessage<VacuumAutoStatusMSNT> {
    /// <summary>
    /// Shared parser whose factory yields a fresh empty message, which parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<VacuumAutoStatusMSNT> _parser = new pb::MessageParser<VacuumAutoStatusMSNT>(() => new VacuumAutoStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VacuumAutoStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 selects this message's entry in the file descriptor's MessageTypes list; if the
      // descriptor's message order changed, this would point at another type.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoStatusMSNT(VacuumAutoStatusMSNT other) : this() {
      // All four fields are enums or a uint, which are value types, so field-by-field assignment
      // leaves the copy independent of the source.
      status_ = other.status_;
      startProcess_ = other.startProcess_;
      stopProcess_ = other.stopProcess_;
      vacuumAutoTimeSec_ = other.vacuumAutoTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoStatusMSNT Clone() {
      return new VacuumAutoStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Zero is the default enum value; WriteTo, CalculateSize and both MergeFrom overloads treat it
    /// as "not set".
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "startProcess" field.</summary>
    public const int StartProcessFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.VacuumStartProcessMSNT startProcess_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VacuumStartProcessMSNT StartProcess {
      get { return startProcess_; }
      set {
        startProcess_ = value;
      }
    }

    /// <summary>Field number for the "stopProcess" field.</summary>
    public const int StopProcessFieldNumber = 30;
    private global::Calvetix.MIVILIA.Device.VacuumStopProcessMSNT stopProcess_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VacuumStopProcessMSNT StopProcess {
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
      // The as-cast turns an object of any other type into null, which the typed overload answers
      // with false.
      return Equals(other as VacuumAutoStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VacuumAutoStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance short-circuits to true before any field comparison.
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
      // The hash starts at 1 and XORs in each non-default field, so default fields contribute
      // nothing and a message equal to a fresh one hashes to 1; with only VacuumAutoTimeSec = 5
      // set, the result is 1 ^ 5 = 4.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 80 is field 10 with varint wire type, (10 << 3) | 0, which fits in a single byte.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (StartProcess != 0) {
        // Fields 20 and above need a two-byte varint tag: 20 << 3 = 160 encodes as bytes 160, 1;
        // field 30 gives 240 as 240, 1; and field 40 gives 320 as 192, 2.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) StartProcess);
      }
      if (StopProcess != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) StopProcess);
      }
      // A zero count is skipped, so a receiver cannot tell an explicit zero from an absent field.
      if (VacuumAutoTimeSec != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(VacuumAutoTimeSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Sizes mirror WriteTo: tag bytes (1 for field 10, 2 for the others) plus the varint length
      // of each value. The two methods must agree, or buffers sized from this result will not
      // match what is written. For example, Status = 3 adds 1 + 1 = 2 bytes, and VacuumAutoTimeSec
      // = 300 adds 2 + 2 = 4 bytes.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VacuumAutoStatusMSNT other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can never reset a field back to its default.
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
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded, and so is a known field number that arrives
            // with a different wire type, because its tag value differs.
            input.SkipLastField();
            break;
          case 80: {
            // The cast does not check the number, so an enum value this code does not define is
            // stored as its raw integer.
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            startProcess_ = (global::Calvetix.MIVILIA.Device.VacuumStartProcessMSNT) input.ReadEnum();
            break;
          }
          case 240: {
            stopProcess_ = (global::Calvetix.MIVILIA.Device.VacuumStopProcessMSNT) input.ReadEnum();
            break;
          }
          case 320: {
            // A later occurrence of the same tag overwrites an earlier one, so the last value in
            // the stream wins.
            VacuumAutoTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Single-field message that carries only a ControlStatusMSNT; an instance with Status 0 encodes
  /// to zero bytes.
  /// </summary>
  public sealed class LVStatusMSNT : pb::IMessage<LVStatusMSNT> {
    private static readonly pb::MessageParser<LVStatusMSNT> _parser = new pb::MessageParser<LVStatusMSNT>(() => new LVStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LVStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the shared descriptor's message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LVStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LVStatusMSNT(LVStatusMSNT other) : this() {
      status_ = other.status_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LVStatusMSNT Clone() {
      return new LVStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LVStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LVStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality reduces to comparing the one enum value.
      if (Status != other.Status) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash is 1 for the default status; otherwise it is 1 XOR the status hash.
      if (Status != 0) hash ^= Status.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        // Uses the same single-byte tag 80 as the other messages' field 10, so the status field
        // has one encoding across all four types.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        // The result is 0 when Status is default, which matches WriteTo writing nothing.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LVStatusMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 80 is skipped, so bytes from a message with more fields parse
            // into just its status.
            input.SkipLastField();
            break;
          case 80: {
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with a status and three unsigned minute counters at field numbers 20, 30 and 40.
  /// </summary>
  public sealed class FPStatusMSNT : pb::IMessage<FPStatusMSNT> {
    private static readonly pb::MessageParser<FPStatusMSNT> _parser = new pb::MessageParser<FPStatusMSNT>(() => new FPStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FPStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in the shared descriptor's message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FPStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FPStatusMSNT(FPStatusMSNT other) : this() {
      // Only value-type fields are copied, so the copy shares nothing with the source.
      status_ = other.status_;
      operationTimeMin_ = other.operationTimeMin_;
      filterOperationTimeMin_ = other.filterOperationTimeMin_;
      oilOperationTimeMin_ = other.oilOperationTimeMin_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FPStatusMSNT Clone() {
      return new FPStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "operationTimeMin" field.</summary>
    public const int OperationTimeMinFieldNumber = 20;
    private uint operationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "filterOperationTimeMin" field.</summary>
    public const int FilterOperationTimeMinFieldNumber = 30;
    private uint filterOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FilterOperationTimeMin {
      get { return filterOperationTimeMin_; }
      set {
        filterOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "oilOperationTimeMin" field.</summary>
    public const int OilOperationTimeMinFieldNumber = 40;
    private uint oilOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OilOperationTimeMin {
      get { return oilOperationTimeMin_; }
      set {
        oilOperationTimeMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FPStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FPStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (FilterOperationTimeMin != other.FilterOperationTimeMin) return false;
      if (OilOperationTimeMin != other.OilOperationTimeMin) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR can cancel: with OperationTimeMin = 6 and FilterOperationTimeMin = 6, the hash is 1 ^
      // 6 ^ 6 = 1, the same as an empty message. Equal hashes therefore do not imply equal
      // messages, and Equals still tells them apart.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (FilterOperationTimeMin != 0) hash ^= FilterOperationTimeMin.GetHashCode();
      if (OilOperationTimeMin != 0) hash ^= OilOperationTimeMin.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (OperationTimeMin != 0) {
        // Field numbers 20 to 40 and the varint wire type match the vacuum message, so these tag
        // bytes coincide with that message's fields even though it holds enums there; both are
        // encoded as varints.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OperationTimeMin);
      }
      if (FilterOperationTimeMin != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(FilterOperationTimeMin);
      }
      if (OilOperationTimeMin != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(OilOperationTimeMin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (OperationTimeMin != 0) {
        // Each counter takes 2 tag bytes plus 1 to 5 varint bytes; 100000 minutes needs 3 value
        // bytes, for 5 in all.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (FilterOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FilterOperationTimeMin);
      }
      if (OilOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OilOperationTimeMin);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FPStatusMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      // Zero counters in the source leave this instance's counters untouched.
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
      if (other.FilterOperationTimeMin != 0) {
        FilterOperationTimeMin = other.FilterOperationTimeMin;
      }
      if (other.OilOperationTimeMin != 0) {
        OilOperationTimeMin = other.OilOperationTimeMin;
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
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            // The property setter and direct field assignment are interchangeable here, because
            // the setters only store the value.
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 240: {
            FilterOperationTimeMin = input.ReadUInt32();
            break;
          }
          // Tag 320 is field 40 as a varint, the same tag the vacuum message uses for its seconds
          // count.
          case 320: {
            OilOperationTimeMin = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with a status, operating minutes, monitor type, a float voltage, a communication
  /// status and an optional nested TMPMonitorValueMSNT.
  /// </summary>
  public sealed class TMPStatusMSNT : pb::IMessage<TMPStatusMSNT> {
    private static readonly pb::MessageParser<TMPStatusMSNT> _parser = new pb::MessageParser<TMPStatusMSNT>(() => new TMPStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TMPStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the shared descriptor's message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPStatusMSNT(TMPStatusMSNT other) : this() {
      status_ = other.status_;
      operationTimeMin_ = other.operationTimeMin_;
      tmpMonitorType_ = other.tmpMonitorType_;
      tmpVoltageV_ = other.tmpVoltageV_;
      communicationStatus_ = other.communicationStatus_;
      // The nested message goes through its Clone, so the copy holds what that call returns
      // instead of the source's reference; a null monitor in the source stays null.
      UniMonitor = other.uniMonitor_ != null ? other.UniMonitor.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPStatusMSNT Clone() {
      return new TMPStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "operationTimeMin" field.</summary>
    public const int OperationTimeMinFieldNumber = 20;
    private uint operationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "tmpMonitorType" field.</summary>
    public const int TmpMonitorTypeFieldNumber = 30;
    private global::Calvetix.MIVILIA.Device.TMPMonitorType tmpMonitorType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.TMPMonitorType TmpMonitorType {
      get { return tmpMonitorType_; }
      set {
        tmpMonitorType_ = value;
      }
    }

    /// <summary>Field number for the "tmpVoltageV" field.</summary>
    public const int TmpVoltageVFieldNumber = 40;
    /// <summary>
    /// The voltage uses fixed32 encoding, so its encoded size does not depend on the value.
    /// </summary>
    private float tmpVoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TmpVoltageV {
      get { return tmpVoltageV_; }
      set {
        tmpVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "communicationStatus" field.</summary>
    public const int CommunicationStatusFieldNumber = 60;
    /// <summary>
    /// Enum nested in Types; its zero value, Disconnected, is the default and is never written.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.TMPStatusMSNT.Types.TMPCommunicationStatus communicationStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.TMPStatusMSNT.Types.TMPCommunicationStatus CommunicationStatus {
      get { return communicationStatus_; }
      set {
        communicationStatus_ = value;
      }
    }

    /// <summary>Field number for the "uniMonitor" field.</summary>
    public const int UniMonitorFieldNumber = 70;
    /// <summary>
    /// Null means absent; unlike the scalar fields, presence here is tracked by reference.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.TMPMonitorValueMSNT uniMonitor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.TMPMonitorValueMSNT UniMonitor {
      get { return uniMonitor_; }
      set {
        uniMonitor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TMPStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TMPStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (TmpMonitorType != other.TmpMonitorType) return false;
      // Compared with !=, so a NaN voltage makes two distinct instances unequal even when every
      // other field matches, while 0 and -0 compare equal.
      if (TmpVoltageV != other.TmpVoltageV) return false;
      if (CommunicationStatus != other.CommunicationStatus) return false;
      // object.Equals handles null on either side and otherwise defers to the nested message's
      // Equals.
      if (!object.Equals(UniMonitor, other.UniMonitor)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (TmpMonitorType != 0) hash ^= TmpMonitorType.GetHashCode();
      // -0.0F compares equal to 0F and is skipped here, just as WriteTo skips it.
      if (TmpVoltageV != 0F) hash ^= TmpVoltageV.GetHashCode();
      if (CommunicationStatus != 0) hash ^= CommunicationStatus.GetHashCode();
      if (uniMonitor_ != null) hash ^= UniMonitor.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (OperationTimeMin != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OperationTimeMin);
      }
      if (TmpMonitorType != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) TmpMonitorType);
      }
      if (TmpVoltageV != 0F) {
        // Field 40 with fixed32 wire type: (40 << 3) | 5 = 325, varint-encoded as 197, 2, followed
        // by four raw little-endian bytes.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TmpVoltageV);
      }
      if (CommunicationStatus != 0) {
        // Field 60 as a varint: 480 encodes as 224, 3.
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) CommunicationStatus);
      }
      if (uniMonitor_ != null) {
        // Field 70 is length-delimited: (70 << 3) | 2 = 562, encoded as 178, 4; WriteMessage puts
        // a length prefix before the nested bytes.
        output.WriteRawTag(178, 4);
        output.WriteMessage(UniMonitor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (TmpMonitorType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TmpMonitorType);
      }
      if (TmpVoltageV != 0F) {
        // Two tag bytes plus the fixed four bytes of a float.
        size += 2 + 4;
      }
      if (CommunicationStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommunicationStatus);
      }
      if (uniMonitor_ != null) {
        // ComputeMessageSize counts the nested length prefix as well as the nested content.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UniMonitor);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TMPStatusMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
      if (other.TmpMonitorType != 0) {
        TmpMonitorType = other.TmpMonitorType;
      }
      // Both 0 and -0.0 fail this test, while NaN passes because NaN != 0.
      if (other.TmpVoltageV != 0F) {
        TmpVoltageV = other.TmpVoltageV;
      }
      if (other.CommunicationStatus != 0) {
        CommunicationStatus = other.CommunicationStatus;
      }
      // The nested message is merged field by field instead of replaced: an empty target is
      // created if needed, then the source's values are layered onto it.
      if (other.uniMonitor_ != null) {
        if (uniMonitor_ == null) {
          uniMonitor_ = new global::Calvetix.MIVILIA.Device.TMPMonitorValueMSNT();
        }
        UniMonitor.MergeFrom(other.UniMonitor);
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
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 240: {
            tmpMonitorType_ = (global::Calvetix.MIVILIA.Device.TMPMonitorType) input.ReadEnum();
            break;
          }
          // Tag 325 means fixed32; the same field sent as a varint would carry tag 320 and be
          // skipped by the default branch.
          case 325: {
            TmpVoltageV = input.ReadFloat();
            break;
          }
          case 480: {
            communicationStatus_ = (global::Calvetix.MIVILIA.Device.TMPStatusMSNT.Types.TMPCommunicationStatus) input.ReadEnum();
            break;
          }
          // Reads into any existing instance, so a second occurrence of field 70 merges into the
          // first rather than replacing it.
          case 562: {
            if (uniMonitor_ == null) {
              uniMonitor_ = new global::Calvetix.MIVILIA.Device.TMPMonitorValueMSNT();
            }
            input.ReadMessage(uniMonitor_);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the TMPStatusMSNT message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// The numeric values are what goes on the wire; the OriginalName attributes keep the
      /// descriptor-side names used by reflection and by the JSON text from ToString.
      /// </summary>
      public enum TMPCommunicationStatus {
        /// <summary>
        /// Because zero is the default, a disconnected status is left out when encoding, and a
        /// message without field 60 reads back as Disconnected.
        /// </summary>
        [pbr::OriginalName("TMPCOMMUNICATIONSTATUS_disconnected")] Disconnected = 0,
        [pbr::OriginalName("TMPCOMMUNICATIONSTATUS_connected")] Connected = 1,
        [pbr::OriginalName("TMPCOMMUNICATIONSTATUS_cut")] Cut = 2,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
