#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class VacuumCommandList : pb::IMessage<VacuumCommandList> {
    /// <summary>
    /// Shared parser whose factory creates an empty message. Parsing through it calls
    /// MergeFrom(CodedInputStream) on that fresh instance, so every field absent from the wire
    /// stays at its default.
    /// </summary>
    private static readonly pb::MessageParser<VacuumCommandList> _parser = new pb::MessageParser<VacuumCommandList>(() => new VacuumCommandList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VacuumCommandList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // This index must match this message's position in the message list of the file descriptor
      // from SYLEDORFirmwareInstrumentStatusReflection.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member returns the same static descriptor, so reflection through
      // IMessage and through the class name see one descriptor object.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumCommandList() {
      // Hook for another partial part of the class. If no part implements OnConstruction, the
      // language removes this call entirely.
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Chains to the parameterless constructor so OnConstruction runs before the copy. All four
    /// fields are bools, so the new instance shares no state with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumCommandList(VacuumCommandList other) : this() {
      isRotaryPompPowerOn_ = other.isRotaryPompPowerOn_;
      isTurboMolecularPumpPowerOn_ = other.isTurboMolecularPumpPowerOn_;
      isPiraniGuagePowerOn_ = other.isPiraniGuagePowerOn_;
      isIonGuagePowerOn_ = other.isIonGuagePowerOn_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumCommandList Clone() {
      // Clone goes through the copy constructor, so a later change to either message never shows
      // in the other.
      return new VacuumCommandList(this);
    }

    /// <summary>Field number for the "IsRotaryPompPowerOn" field.</summary>
    public const int IsRotaryPompPowerOnFieldNumber = 10;
    /// <summary>
    /// Backing field for wire field 10. False is the default and is never written, so a false value
    /// and an absent field read back identically.
    /// </summary>
    private bool isRotaryPompPowerOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRotaryPompPowerOn {
      get { return isRotaryPompPowerOn_; }
      set {
        isRotaryPompPowerOn_ = value;
      }
    }

    /// <summary>Field number for the "IsTurboMolecularPumpPowerOn" field.</summary>
    public const int IsTurboMolecularPumpPowerOnFieldNumber = 20;
    private bool isTurboMolecularPumpPowerOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsTurboMolecularPumpPowerOn {
      get { return isTurboMolecularPumpPowerOn_; }
      set {
        isTurboMolecularPumpPowerOn_ = value;
      }
    }

    /// <summary>Field number for the "IsPiraniGuagePowerOn" field.</summary>
    public const int IsPiraniGuagePowerOnFieldNumber = 30;
    private bool isPiraniGuagePowerOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPiraniGuagePowerOn {
      get { return isPiraniGuagePowerOn_; }
      set {
        isPiraniGuagePowerOn_ = value;
      }
    }

    /// <summary>Field number for the "IsIonGuagePowerOn" field.</summary>
    public const int IsIonGuagePowerOnFieldNumber = 40;
    private bool isIonGuagePowerOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsIonGuagePowerOn {
      get { return isIonGuagePowerOn_; }
      set {
        isIonGuagePowerOn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast turns any object of another type into null, which the typed overload then
      // reports as unequal.
      return Equals(other as VacuumCommandList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VacuumCommandList other) {
      // A null argument is unequal rather than an error.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Shortcut for the same instance; the field checks below would reach the same answer.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares each flag in turn and stops at the first difference. Because every field is
      // compared, Equals and GetHashCode agree.
      if (IsRotaryPompPowerOn != other.IsRotaryPompPowerOn) return false;
      if (IsTurboMolecularPumpPowerOn != other.IsTurboMolecularPumpPowerOn) return false;
      if (IsPiraniGuagePowerOn != other.IsPiraniGuagePowerOn) return false;
      if (IsIonGuagePowerOn != other.IsIonGuagePowerOn) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default. Default fields
      // add nothing, so two messages that are equal under Equals always get the same hash.
      int hash = 1;
      if (IsRotaryPompPowerOn != false) hash ^= IsRotaryPompPowerOn.GetHashCode();
      if (IsTurboMolecularPumpPowerOn != false) hash ^= IsTurboMolecularPumpPowerOn.GetHashCode();
      if (IsPiraniGuagePowerOn != false) hash ^= IsPiraniGuagePowerOn.GetHashCode();
      if (IsIonGuagePowerOn != false) hash ^= IsIonGuagePowerOn.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as diagnostic JSON. The DebuggerDisplay attribute on the class shows
      // this string in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field number, and any field at its default is skipped, so
      // an all-false message writes zero bytes.
      if (IsRotaryPompPowerOn != false) {
        // Tag 80 is field 10 shifted left three bits with varint wire type 0 (10 << 3 = 80). It is
        // below 128, so it fits in one byte.
        output.WriteRawTag(80);
        output.WriteBool(IsRotaryPompPowerOn);
      }
      if (IsTurboMolecularPumpPowerOn != false) {
        // Field 20 gives tag 20 << 3 = 160, which needs two varint bytes. The low seven bits (32)
        // plus the continuation bit give 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsTurboMolecularPumpPowerOn);
      }
      if (IsPiraniGuagePowerOn != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsPiraniGuagePowerOn);
      }
      if (IsIonGuagePowerOn != false) {
        // Field 40 gives tag 320. The low seven bits (64) plus the continuation bit give 192, then
        // 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteBool(IsIonGuagePowerOn);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsRotaryPompPowerOn != false) {
        // One tag byte plus one byte for the bool; the later fields need two tag bytes, matching
        // WriteTo. With all four flags true the total is 2 + 3 + 3 + 3 = 11 bytes.
        size += 1 + 1;
      }
      if (IsTurboMolecularPumpPowerOn != false) {
        size += 2 + 1;
      }
      if (IsPiraniGuagePowerOn != false) {
        size += 2 + 1;
      }
      if (IsIonGuagePowerOn != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VacuumCommandList other) {
      // A null source is ignored and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only true values are copied, so a false in the source never clears a true here. Merging
      // therefore acts as a logical OR on each flag.
      if (other.IsRotaryPompPowerOn != false) {
        IsRotaryPompPowerOn = other.IsRotaryPompPowerOn;
      }
      if (other.IsTurboMolecularPumpPowerOn != false) {
        IsTurboMolecularPumpPowerOn = other.IsTurboMolecularPumpPowerOn;
      }
      if (other.IsPiraniGuagePowerOn != false) {
        IsPiraniGuagePowerOn = other.IsPiraniGuagePowerOn;
      }
      if (other.IsIonGuagePowerOn != false) {
        IsIonGuagePowerOn = other.IsIonGuagePowerOn;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0, which marks the end of the readable input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped with SkipLastField. Fields this class does not know are
          // dropped and will not appear when WriteTo runs later.
          default:
            input.SkipLastField();
            break;
          // Case labels are whole tag values, so 320 below matches the bytes 192, 2 that WriteTo
          // emits for field 40. If a field appears twice on the wire, the later value overwrites
          // the earlier one.
          case 80: {
            IsRotaryPompPowerOn = input.ReadBool();
            break;
          }
          case 160: {
            IsTurboMolecularPumpPowerOn = input.ReadBool();
            break;
          }
          case 240: {
            IsPiraniGuagePowerOn = input.ReadBool();
            break;
          }
          case 320: {
            IsIonGuagePowerOn = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class FanStatus : pb::IMessage<FanStatus> {
    /// <summary>
    /// Same parser pattern as VacuumCommandList: an empty FanStatus is created and then filled from
    /// the stream.
    /// </summary>
    private static readonly pb::MessageParser<FanStatus> _parser = new pb::MessageParser<FanStatus>(() => new FanStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FanStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 35 in the same descriptor message list. It must move if the schema's message order
      // changes.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FanStatus() {
      // Runs the optional partial hook, exactly as in the other classes here.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FanStatus(FanStatus other) : this() {
      // Both fields are enum values, so copying them gives a fully independent message.
      fan1Status_ = other.fan1Status_;
      fan2Status_ = other.fan2Status_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FanStatus Clone() {
      return new FanStatus(this);
    }

    /// <summary>Field number for the "Fan1Status" field.</summary>
    public const int Fan1StatusFieldNumber = 10;
    /// <summary>
    /// Enum backing field defaulting to the zero member. Zero is never written, so it is
    /// indistinguishable from an absent field.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus fan1Status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Fan1Status {
      get { return fan1Status_; }
      set {
        fan1Status_ = value;
      }
    }

    /// <summary>Field number for the "Fan2Status" field.</summary>
    public const int Fan2StatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.ControlStatus fan2Status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Fan2Status {
      get { return fan2Status_; }
      set {
        fan2Status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FanStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FanStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the two enum values directly. An enum value outside the defined members still
      // compares by its number.
      if (Fan1Status != other.Fan1Status) return false;
      if (Fan2Status != other.Fan2Status) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Same XOR scheme as VacuumCommandList, skipping fields that hold zero.
      if (Fan1Status != 0) hash ^= Fan1Status.GetHashCode();
      if (Fan2Status != 0) hash ^= Fan2Status.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Fan1Status != 0) {
        output.WriteRawTag(80);
        // WriteEnum writes the enum's integer value as a varint after the one-byte tag for field
        // 10.
        output.WriteEnum((int) Fan1Status);
      }
      if (Fan2Status != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Fan2Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Fan1Status != 0) {
        // One tag byte plus the varint length of the enum's number. For example, a value of 3
        // totals 1 + 1 = 2 bytes, while Fan2Status uses a two-byte tag and would total 3.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Fan1Status);
      }
      if (Fan2Status != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Fan2Status);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FanStatus other) {
      if (other == null) {
        return;
      }
      // Only non-zero states are copied, so a merge cannot reset a fan back to the zero member.
      if (other.Fan1Status != 0) {
        Fan1Status = other.Fan1Status;
      }
      if (other.Fan2Status != 0) {
        Fan2Status = other.Fan2Status;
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
            // The cast does not check that the number is a defined ControlStatus member. Unknown
            // numbers are kept as they are and written back unchanged. Assigning the backing field
            // has the same effect as the setter, which only assigns.
            fan1Status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            fan2Status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class BoardCommunicationData : pb::IMessage<BoardCommunicationData> {
    /// <summary>
    /// Parser for the board communication record; parsing follows the same path as the other two
    /// messages.
    /// </summary>
    private static readonly pb::MessageParser<BoardCommunicationData> _parser = new pb::MessageParser<BoardCommunicationData>(() => new BoardCommunicationData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BoardCommunicationData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 37 in the same descriptor message list. As with the other messages, it must match
      // the schema order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[37]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationData() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationData(BoardCommunicationData other) : this() {
      // Copies all nine fields. Every one is a bool, enum or uint, so no state is shared with the
      // source.
      isBoardExist_ = other.isBoardExist_;
      communicaitonCpuStatus_ = other.communicaitonCpuStatus_;
      communicationCpuAndPldStatus_ = other.communicationCpuAndPldStatus_;
      errorCpuStatus_ = other.errorCpuStatus_;
      errorCpuAndPldStatus_ = other.errorCpuAndPldStatus_;
      pldTimeoutStatus_ = other.pldTimeoutStatus_;
      cpuDisconnectCount_ = other.cpuDisconnectCount_;
      cpuAndPldDisconnectCount_ = other.cpuAndPldDisconnectCount_;
      pldCheckSumErrorCount_ = other.pldCheckSumErrorCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationData Clone() {
      return new BoardCommunicationData(this);
    }

    /// <summary>Field number for the "IsBoardExist" field.</summary>
    public const int IsBoardExistFieldNumber = 10;
    /// <summary>
    /// Presence flag for wire field 10. False is omitted on the wire.
    /// </summary>
    private bool isBoardExist_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBoardExist {
      get { return isBoardExist_; }
      set {
        isBoardExist_ = value;
      }
    }

    /// <summary>Field number for the "CommunicaitonCpuStatus" field.</summary>
    public const int CommunicaitonCpuStatusFieldNumber = 20;
    /// <summary>
    /// Enum fields default to their zero member and are omitted when zero. Two of them use
    /// CommunicationStatus, two use CPUCommunicationStatus, and one uses PLDCommunicationStatus.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.CommunicationStatus communicaitonCpuStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.CommunicationStatus CommunicaitonCpuStatus {
      get { return communicaitonCpuStatus_; }
      set {
        communicaitonCpuStatus_ = value;
      }
    }

    /// <summary>Field number for the "CommunicationCpuAndPldStatus" field.</summary>
    public const int CommunicationCpuAndPldStatusFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.CommunicationStatus communicationCpuAndPldStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.CommunicationStatus CommunicationCpuAndPldStatus {
      get { return communicationCpuAndPldStatus_; }
      set {
        communicationCpuAndPldStatus_ = value;
      }
    }

    /// <summary>Field number for the "ErrorCpuStatus" field.</summary>
    public const int ErrorCpuStatusFieldNumber = 40;
    private global::Calvetix.SYLEDOR.Device.CPUCommunicationStatus errorCpuStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.CPUCommunicationStatus ErrorCpuStatus {
      get { return errorCpuStatus_; }
      set {
        errorCpuStatus_ = value;
      }
    }

    /// <summary>Field number for the "ErrorCpuAndPldStatus" field.</summary>
    public const int ErrorCpuAndPldStatusFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.CPUCommunicationStatus errorCpuAndPldStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.CPUCommunicationStatus ErrorCpuAndPldStatus {
      get { return errorCpuAndPldStatus_; }
      set {
        errorCpuAndPldStatus_ = value;
      }
    }

    /// <summary>Field number for the "PldTimeoutStatus" field.</summary>
    public const int PldTimeoutStatusFieldNumber = 60;
    private global::Calvetix.SYLEDOR.Device.PLDCommunicationStatus pldTimeoutStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PLDCommunicationStatus PldTimeoutStatus {
      get { return pldTimeoutStatus_; }
      set {
        pldTimeoutStatus_ = value;
      }
    }

    /// <summary>Field number for the "CpuDisconnectCount" field.</summary>
    public const int CpuDisconnectCountFieldNumber = 70;
    /// <summary>
    /// Counter for field 70, encoded as an unsigned varint of one to five bytes. Zero is omitted,
    /// so a zero count is never sent.
    /// </summary>
    private uint cpuDisconnectCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CpuDisconnectCount {
      get { return cpuDisconnectCount_; }
      set {
        cpuDisconnectCount_ = value;
      }
    }

    /// <summary>Field number for the "CpuAndPldDisconnectCount" field.</summary>
    public const int CpuAndPldDisconnectCountFieldNumber = 80;
    private uint cpuAndPldDisconnectCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CpuAndPldDisconnectCount {
      get { return cpuAndPldDisconnectCount_; }
      set {
        cpuAndPldDisconnectCount_ = value;
      }
    }

    /// <summary>Field number for the "PldCheckSumErrorCount" field.</summary>
    public const int PldCheckSumErrorCountFieldNumber = 90;
    private uint pldCheckSumErrorCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PldCheckSumErrorCount {
      get { return pldCheckSumErrorCount_; }
      set {
        pldCheckSumErrorCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BoardCommunicationData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BoardCommunicationData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Checks all nine fields in schema order and returns false at the first mismatch.
      if (IsBoardExist != other.IsBoardExist) return false;
      if (CommunicaitonCpuStatus != other.CommunicaitonCpuStatus) return false;
      if (CommunicationCpuAndPldStatus != other.CommunicationCpuAndPldStatus) return false;
      if (ErrorCpuStatus != other.ErrorCpuStatus) return false;
      if (ErrorCpuAndPldStatus != other.ErrorCpuAndPldStatus) return false;
      if (PldTimeoutStatus != other.PldTimeoutStatus) return false;
      if (CpuDisconnectCount != other.CpuDisconnectCount) return false;
      if (CpuAndPldDisconnectCount != other.CpuAndPldDisconnectCount) return false;
      if (PldCheckSumErrorCount != other.PldCheckSumErrorCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR of the hashes of non-default fields, starting from 1. This keeps it consistent with
      // Equals, which compares the same nine fields.
      if (IsBoardExist != false) hash ^= IsBoardExist.GetHashCode();
      if (CommunicaitonCpuStatus != 0) hash ^= CommunicaitonCpuStatus.GetHashCode();
      if (CommunicationCpuAndPldStatus != 0) hash ^= CommunicationCpuAndPldStatus.GetHashCode();
      if (ErrorCpuStatus != 0) hash ^= ErrorCpuStatus.GetHashCode();
      if (ErrorCpuAndPldStatus != 0) hash ^= ErrorCpuAndPldStatus.GetHashCode();
      if (PldTimeoutStatus != 0) hash ^= PldTimeoutStatus.GetHashCode();
      if (CpuDisconnectCount != 0) hash ^= CpuDisconnectCount.GetHashCode();
      if (CpuAndPldDisconnectCount != 0) hash ^= CpuAndPldDisconnectCount.GetHashCode();
      if (PldCheckSumErrorCount != 0) hash ^= PldCheckSumErrorCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Only the first field has a one-byte tag. Fields 20 to 90 have tags of 160 or more and need
      // two bytes.
      if (IsBoardExist != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsBoardExist);
      }
      if (CommunicaitonCpuStatus != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) CommunicaitonCpuStatus);
      }
      if (CommunicationCpuAndPldStatus != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) CommunicationCpuAndPldStatus);
      }
      if (ErrorCpuStatus != 0) {
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) ErrorCpuStatus);
      }
      if (ErrorCpuAndPldStatus != 0) {
        // Field 50 gives tag 400. The low seven bits (16) plus the continuation bit give 144, then
        // 400 >> 7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) ErrorCpuAndPldStatus);
      }
      if (PldTimeoutStatus != 0) {
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) PldTimeoutStatus);
      }
      if (CpuDisconnectCount != 0) {
        // Field 70 gives tag 560. The low seven bits (48) plus the continuation bit give 176, then
        // 560 >> 7 = 4. WriteUInt32 then appends the count as a varint.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(CpuDisconnectCount);
      }
      if (CpuAndPldDisconnectCount != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(CpuAndPldDisconnectCount);
      }
      if (PldCheckSumErrorCount != 0) {
        // Field 90 gives tag 720. The low seven bits (80) plus the continuation bit give 208, then
        // 720 >> 7 = 5.
        output.WriteRawTag(208, 5);
        output.WriteUInt32(PldCheckSumErrorCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsBoardExist != false) {
        // One tag byte plus one bool byte. Every entry below adds two tag bytes, so this method
        // stays in step with WriteTo.
        size += 1 + 1;
      }
      if (CommunicaitonCpuStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommunicaitonCpuStatus);
      }
      if (CommunicationCpuAndPldStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommunicationCpuAndPldStatus);
      }
      if (ErrorCpuStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCpuStatus);
      }
      if (ErrorCpuAndPldStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCpuAndPldStatus);
      }
      if (PldTimeoutStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PldTimeoutStatus);
      }
      if (CpuDisconnectCount != 0) {
        // ComputeUInt32Size gives the count's varint length. For example, IsBoardExist true and
        // CpuDisconnectCount 300 total (1 + 1) + (2 + 2) = 6 bytes, since 300 needs two varint
        // bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CpuDisconnectCount);
      }
      if (CpuAndPldDisconnectCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CpuAndPldDisconnectCount);
      }
      if (PldCheckSumErrorCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PldCheckSumErrorCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BoardCommunicationData other) {
      // A null source leaves every field as it was.
      if (other == null) {
        return;
      }
      // Each field is copied only when the source holds a non-default value, so defaults in the
      // source never erase values here.
      if (other.IsBoardExist != false) {
        IsBoardExist = other.IsBoardExist;
      }
      if (other.CommunicaitonCpuStatus != 0) {
        CommunicaitonCpuStatus = other.CommunicaitonCpuStatus;
      }
      if (other.CommunicationCpuAndPldStatus != 0) {
        CommunicationCpuAndPldStatus = other.CommunicationCpuAndPldStatus;
      }
      if (other.ErrorCpuStatus != 0) {
        ErrorCpuStatus = other.ErrorCpuStatus;
      }
      if (other.ErrorCpuAndPldStatus != 0) {
        ErrorCpuAndPldStatus = other.ErrorCpuAndPldStatus;
      }
      if (other.PldTimeoutStatus != 0) {
        PldTimeoutStatus = other.PldTimeoutStatus;
      }
      // Counters are overwritten, not added or compared. If this message holds 5 and the source
      // holds 0, it stays 5; if the source holds 2, it becomes 2.
      if (other.CpuDisconnectCount != 0) {
        CpuDisconnectCount = other.CpuDisconnectCount;
      }
      if (other.CpuAndPldDisconnectCount != 0) {
        CpuAndPldDisconnectCount = other.CpuAndPldDisconnectCount;
      }
      if (other.PldCheckSumErrorCount != 0) {
        PldCheckSumErrorCount = other.PldCheckSumErrorCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same read loop as the other messages: it stops when ReadTag returns 0 and skips
      // unrecognised tags.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            IsBoardExist = input.ReadBool();
            break;
          }
          case 160: {
            // The enum casts accept any number without range checks, so values unknown to this
            // enum survive a read and write round trip.
            communicaitonCpuStatus_ = (global::Calvetix.SYLEDOR.Device.CommunicationStatus) input.ReadEnum();
            break;
          }
          case 240: {
            communicationCpuAndPldStatus_ = (global::Calvetix.SYLEDOR.Device.CommunicationStatus) input.ReadEnum();
            break;
          }
          case 320: {
            errorCpuStatus_ = (global::Calvetix.SYLEDOR.Device.CPUCommunicationStatus) input.ReadEnum();
            break;
          }
          case 400: {
            errorCpuAndPldStatus_ = (global::Calvetix.SYLEDOR.Device.CPUCommunicationStatus) input.ReadEnum();
            break;
          }
          case 480: {
            pldTimeoutStatus_ = (global::Calvetix.SYLEDOR.Device.PLDCommunicationStatus) input.ReadEnum();
            break;
          }
          case 560: {
            // Tags 560, 640 and 720 are fields 70, 80 and 90 shifted left three bits. Each count
            // is read as an unsigned varint, and a repeated field keeps its last value.
            CpuDisconnectCount = input.ReadUInt32();
            break;
          }
          case 640: {
            CpuAndPldDisconnectCount = input.ReadUInt32();
            break;
          }
          case 720: {
            PldCheckSumErrorCount = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
