#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Messages
  /// <summary>
  /// 室温温度データ
  /// </summary>
  public sealed class RoomTemperatureStatusMSNT : pb::IMessage<RoomTemperatureStatusMSNT> {
    /// <summary>
    /// Shared parser for RoomTemperatureStatusMSNT. Its factory makes a fresh instance with every
    /// field at its initial value, and the parser then fills that instance from the incoming bytes
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<RoomTemperatureStatusMSNT> _parser = new pb::MessageParser<RoomTemperatureStatusMSNT>(() => new RoomTemperatureStatusMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoomTemperatureStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 27 in the shared descriptor's message list. If messages are added to the schema
      // or reordered, this index must change with them, or reflection and the JSON text from
      // ToString will describe the wrong type.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member lets code that only knows IMessage reach the same static
      // descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// TemperatureC starts at 0 and SensorStatus at Normal, which are exactly the values WriteTo
    /// leaves out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomTemperatureStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomTemperatureStatusMSNT(RoomTemperatureStatusMSNT other) : this() {
      // Both fields are value types, so this field-by-field copy gives an instance that shares no
      // state with other.
      temperatureC_ = other.temperatureC_;
      sensorStatus_ = other.sensorStatus_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomTemperatureStatusMSNT Clone() {
      // Goes through the copy constructor, so later changes to the clone never reach this
      // instance.
      return new RoomTemperatureStatusMSNT(this);
    }

    /// <summary>Field number for the "TemperatureC" field.</summary>
    public const int TemperatureCFieldNumber = 10;
    /// <summary>
    /// A value of 0 is not written, and a reader that finds no field 10 keeps its initial 0, so a
    /// reading of exactly 0 still round-trips as 0.
    /// </summary>
    private float temperatureC_;
    /// <summary>
    /// 温度データ[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TemperatureC {
      get { return temperatureC_; }
      set {
        // There is no range check: any float, including a negative one, is stored as given.
        temperatureC_ = value;
      }
    }

    /// <summary>Field number for the "SensorStatus" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    /// <summary>
    /// Starts at Normal. As with TemperatureC, Normal is left off the wire and comes back from this
    /// initializer when the message is read.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.SensorStatusMSNT sensorStatus_ = global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal;
    /// <summary>
    /// センサ接続ステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SensorStatusMSNT SensorStatus {
      get { return sensorStatus_; }
      set {
        // The setter does no check, so any enum value is accepted, including one with no named
        // member.
        sensorStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for null or for another type, and the typed overload then returns
      // false.
      return Equals(other as RoomTemperatureStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoomTemperatureStatusMSNT other) {
      // A null argument is never equal and the same instance always is; both checks come before
      // any field is read.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order, and the first difference ends the check.
      if (TemperatureC != other.TemperatureC) return false;
      if (SensorStatus != other.SensorStatus) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that differ from their initial value. Instances
      // that Equals calls equal therefore hash the same, and an all-default message hashes to 1.
      int hash = 1;
      // Example: with SensorStatus at Normal, the second line adds nothing and the result is 1 ^
      // TemperatureC.GetHashCode().
      if (TemperatureC != 0F) hash ^= TemperatureC.GetHashCode();
      if (SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) hash ^= SensorStatus.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns JSON text built by reflection over Descriptor, for logs and debugging rather than
      // for storage.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 85 is field 10 shifted left three bits (80) plus wire type 5, the fixed four-byte
      // float. This byte must match case 85 in MergeFrom.
      if (TemperatureC != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(TemperatureC);
      }
      if (SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) {
        // Field 20 with varint wire type gives tag 160, which takes two varint bytes. Its low
        // seven bits are 32, and adding the continuation bit gives 160; then 160 >> 7 gives 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TemperatureC != 0F) {
        // One tag byte plus a fixed four-byte float. CalculateSize and WriteTo must count the same
        // bytes, so changing one means changing the other.
        size += 1 + 4;
      }
      if (SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) {
        // Two tag bytes plus the varint length of the enum's int value. Example: a value of 2
        // takes one byte, for 3 in total. A negative value is sign-extended and takes ten bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoomTemperatureStatusMSNT other) {
      // A null other does nothing instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset a field. With this at 25.5 and
      // other at 0, TemperatureC stays 25.5.
      if (other.TemperatureC != 0F) {
        TemperatureC = other.TemperatureC;
      }
      if (other.SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) {
        SensorStatus = other.SensorStatus;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a field appears twice, the
      // last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown field numbers are skipped and dropped, so WriteTo never writes them back. So
            // is a known number sent with another wire type, such as field 10 as a varint (tag
            // 80).
            input.SkipLastField();
            break;
          case 85: {
            TemperatureC = input.ReadFloat();
            break;
          }
          // ReadTag decodes the two-byte pair 160, 1 into the single value 160 that this case
          // matches.
          case 160: {
            SensorStatus = (global::Calvetix.MIVILIA.Device.SensorStatusMSNT) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// ファンステータス
  /// </summary>
  public sealed class FanStatusMSNT : pb::IMessage<FanStatusMSNT> {
    /// <summary>
    /// Parser for a message whose only content is the Fan1Status enum. It merges into a fresh
    /// instance just as the room temperature parser does.
    /// </summary>
    private static readonly pb::MessageParser<FanStatusMSNT> _parser = new pb::MessageParser<FanStatusMSNT>(() => new FanStatusMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FanStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 28 in the shared descriptor's message list; it must follow the schema's message
      // order.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Fan1Status starts at Off.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FanStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FanStatusMSNT(FanStatusMSNT other) : this() {
      // The single enum field is a value type, so the copy is fully independent.
      fan1Status_ = other.fan1Status_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FanStatusMSNT Clone() {
      return new FanStatusMSNT(this);
    }

    /// <summary>Field number for the "Fan1Status" field.</summary>
    public const int Fan1StatusFieldNumber = 10;
    /// <summary>
    /// Off is the initial value and is never written, so a message with Fan1Status at Off
    /// serializes to zero bytes.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT fan1Status_ = global::Calvetix.MIVILIA.Device.ControlStatusMSNT.Off;
    /// <summary>
    /// ファン1ステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Fan1Status {
      get { return fan1Status_; }
      set {
        fan1Status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Another type or null becomes null through the as cast and compares unequal.
      return Equals(other as FanStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FanStatusMSNT other) {
      // A null argument is never equal and the same instance always is.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Fan1Status != other.Fan1Status) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // With Fan1Status at Off the hash stays 1. Any other value XORs in the enum's hash.
      if (Fan1Status != global::Calvetix.MIVILIA.Device.ControlStatusMSNT.Off) hash ^= Fan1Status.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Fan1Status != global::Calvetix.MIVILIA.Device.ControlStatusMSNT.Off) {
        // Tag 80 is field 10 shifted left three bits, with wire type 0 for a varint.
        output.WriteRawTag(80);
        output.WriteEnum((int) Fan1Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Fan1Status != global::Calvetix.MIVILIA.Device.ControlStatusMSNT.Off) {
        // One tag byte plus the enum varint. A small non-negative value gives 2 bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Fan1Status);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FanStatusMSNT other) {
      if (other == null) {
        return;
      }
      // A merge can change Fan1Status away from Off but can never set it back to Off.
      if (other.Fan1Status != global::Calvetix.MIVILIA.Device.ControlStatusMSNT.Off) {
        Fan1Status = other.Fan1Status;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input, and the last Fan1Status read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 80 is skipped and dropped.
            input.SkipLastField();
            break;
          case 80: {
            Fan1Status = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// ボードとの通信データ
  /// </summary>
  public sealed class BoardCommunicationDataMSNT : pb::IMessage<BoardCommunicationDataMSNT> {
    /// <summary>
    /// Parser for the board communication message, which has nine scalar fields: a presence flag,
    /// five status enums and three counters.
    /// </summary>
    private static readonly pb::MessageParser<BoardCommunicationDataMSNT> _parser = new pb::MessageParser<BoardCommunicationDataMSNT>(() => new BoardCommunicationDataMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BoardCommunicationDataMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 30 in the shared descriptor's message list; it must follow the schema's message
      // order.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Every field starts at the value WriteTo leaves out: false, the first named enum member shown
    /// in each initializer, or 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationDataMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationDataMSNT(BoardCommunicationDataMSNT other) : this() {
      // All nine fields are value types, so the copy shares nothing with other.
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
    public BoardCommunicationDataMSNT Clone() {
      return new BoardCommunicationDataMSNT(this);
    }

    /// <summary>Field number for the "IsBoardExist" field.</summary>
    public const int IsBoardExistFieldNumber = 10;
    /// <summary>
    /// false is the default and is never written.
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
    /// Starts at CommunicationstatsusDisconnect. That value is sent as no field at all and comes
    /// back from this initializer when the message is read.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.CommunicationStatus communicaitonCpuStatus_ = global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect;
    /// <summary>
    /// CPUとの通信ステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CommunicationStatus CommunicaitonCpuStatus {
      get { return communicaitonCpuStatus_; }
      set {
        communicaitonCpuStatus_ = value;
      }
    }

    /// <summary>Field number for the "CommunicationCpuAndPldStatus" field.</summary>
    public const int CommunicationCpuAndPldStatusFieldNumber = 30;
    /// <summary>
    /// Shares its enum type and default with CommunicaitonCpuStatus but has its own field number,
    /// 30.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.CommunicationStatus communicationCpuAndPldStatus_ = global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect;
    /// <summary>
    /// Pldとの間のCPUとの通信ステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CommunicationStatus CommunicationCpuAndPldStatus {
      get { return communicationCpuAndPldStatus_; }
      set {
        communicationCpuAndPldStatus_ = value;
      }
    }

    /// <summary>Field number for the "ErrorCpuStatus" field.</summary>
    public const int ErrorCpuStatusFieldNumber = 40;
    /// <summary>
    /// Starts at Normal, and Normal is never written.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.CPUCommunicationStatus errorCpuStatus_ = global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal;
    /// <summary>
    /// CPUとの通信エラーステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CPUCommunicationStatus ErrorCpuStatus {
      get { return errorCpuStatus_; }
      set {
        errorCpuStatus_ = value;
      }
    }

    /// <summary>Field number for the "ErrorCpuAndPldStatus" field.</summary>
    public const int ErrorCpuAndPldStatusFieldNumber = 50;
    /// <summary>
    /// Same enum type and default as ErrorCpuStatus, under field number 50.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.CPUCommunicationStatus errorCpuAndPldStatus_ = global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal;
    /// <summary>
    /// Pldとの間のCPUとの通信エラーステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CPUCommunicationStatus ErrorCpuAndPldStatus {
      get { return errorCpuAndPldStatus_; }
      set {
        errorCpuAndPldStatus_ = value;
      }
    }

    /// <summary>Field number for the "PldTimeoutStatus" field.</summary>
    public const int PldTimeoutStatusFieldNumber = 60;
    /// <summary>
    /// PldcommunicatonstatusNormal is the default here and is never written.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.PLDCommunicationStatus pldTimeoutStatus_ = global::Calvetix.MIVILIA.Device.PLDCommunicationStatus.PldcommunicatonstatusNormal;
    /// <summary>
    /// PLD間通信のタイムアウトステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.PLDCommunicationStatus PldTimeoutStatus {
      get { return pldTimeoutStatus_; }
      set {
        pldTimeoutStatus_ = value;
      }
    }

    /// <summary>Field number for the "CpuDisconnectCount" field.</summary>
    public const int CpuDisconnectCountFieldNumber = 70;
    /// <summary>
    /// A counter sent as a varint of one to five bytes. 0 is never written.
    /// </summary>
    private uint cpuDisconnectCount_;
    /// <summary>
    /// CPU切断回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CpuDisconnectCount {
      get { return cpuDisconnectCount_; }
      set {
        cpuDisconnectCount_ = value;
      }
    }

    /// <summary>Field number for the "CpuAndPldDisconnectCount" field.</summary>
    public const int CpuAndPldDisconnectCountFieldNumber = 80;
    /// <summary>
    /// Unsigned counter with the same encoding and default rules as CpuDisconnectCount.
    /// </summary>
    private uint cpuAndPldDisconnectCount_;
    /// <summary>
    /// Pld-CPU間の切断回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CpuAndPldDisconnectCount {
      get { return cpuAndPldDisconnectCount_; }
      set {
        cpuAndPldDisconnectCount_ = value;
      }
    }

    /// <summary>Field number for the "PldCheckSumErrorCount" field.</summary>
    public const int PldCheckSumErrorCountFieldNumber = 90;
    /// <summary>
    /// Unsigned counter with the same encoding and default rules as the other two counters.
    /// </summary>
    private uint pldCheckSumErrorCount_;
    /// <summary>
    /// PLD間通信のチェックサムエラー回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PldCheckSumErrorCount {
      get { return pldCheckSumErrorCount_; }
      set {
        pldCheckSumErrorCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns null or another type into null, which the typed overload rejects.
      return Equals(other as BoardCommunicationDataMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BoardCommunicationDataMSNT other) {
      // A null argument is never equal and the same instance always is.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Nine comparisons in field order; the first mismatch returns false.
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
      // Starts at 1 and XORs in each non-default field. Example: with only IsBoardExist true and
      // CpuDisconnectCount at 3, the result is 1 ^ 1 ^ 3 = 3, since true hashes to 1 and a uint
      // hashes to its own value.
      int hash = 1;
      if (IsBoardExist != false) hash ^= IsBoardExist.GetHashCode();
      if (CommunicaitonCpuStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) hash ^= CommunicaitonCpuStatus.GetHashCode();
      if (CommunicationCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) hash ^= CommunicationCpuAndPldStatus.GetHashCode();
      if (ErrorCpuStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) hash ^= ErrorCpuStatus.GetHashCode();
      if (ErrorCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) hash ^= ErrorCpuAndPldStatus.GetHashCode();
      if (PldTimeoutStatus != global::Calvetix.MIVILIA.Device.PLDCommunicationStatus.PldcommunicatonstatusNormal) hash ^= PldTimeoutStatus.GetHashCode();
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
      // Fields are written in ascending field-number order, and each is guarded by its own default
      // check.
      if (IsBoardExist != false) {
        // Tag 80 is field 10 with varint wire type; a bool is written as a one-byte varint.
        output.WriteRawTag(80);
        output.WriteBool(IsBoardExist);
      }
      if (CommunicaitonCpuStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) CommunicaitonCpuStatus);
      }
      if (CommunicationCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) {
        // Field 30 gives tag 240. Its low seven bits are 112, which with the continuation bit
        // makes 240, and 240 >> 7 gives 1.
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) CommunicationCpuAndPldStatus);
      }
      if (ErrorCpuStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) {
        // Field 40 gives tag 320. Its low seven bits are 64, which with the continuation bit makes
        // 192, and 320 >> 7 gives 2.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) ErrorCpuStatus);
      }
      if (ErrorCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) {
        // Field 50 gives tag 400, which is 3 × 128 + 16. That yields 16 + 128 = 144, followed by
        // 3.
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) ErrorCpuAndPldStatus);
      }
      if (PldTimeoutStatus != global::Calvetix.MIVILIA.Device.PLDCommunicationStatus.PldcommunicatonstatusNormal) {
        // Field 60 gives tag 480, which is 3 × 128 + 96. That yields 96 + 128 = 224, followed by
        // 3.
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) PldTimeoutStatus);
      }
      if (CpuDisconnectCount != 0) {
        // Field 70 gives tag 560, which is 4 × 128 + 48. That yields 176, followed by 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(CpuDisconnectCount);
      }
      if (CpuAndPldDisconnectCount != 0) {
        // Field 80 gives tag 640, which is 5 × 128 + 0. That yields 128, followed by 5.
        output.WriteRawTag(128, 5);
        output.WriteUInt32(CpuAndPldDisconnectCount);
      }
      if (PldCheckSumErrorCount != 0) {
        // Field 90 gives tag 720, which is 5 × 128 + 80. That yields 208, followed by 5.
        output.WriteRawTag(208, 5);
        output.WriteUInt32(PldCheckSumErrorCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsBoardExist != false) {
        // One tag byte and one byte for the bool.
        size += 1 + 1;
      }
      if (CommunicaitonCpuStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) {
        // Every field from number 20 up has a two-byte tag, hence the 2 in each of these sums.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommunicaitonCpuStatus);
      }
      if (CommunicationCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommunicationCpuAndPldStatus);
      }
      if (ErrorCpuStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCpuStatus);
      }
      if (ErrorCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCpuAndPldStatus);
      }
      if (PldTimeoutStatus != global::Calvetix.MIVILIA.Device.PLDCommunicationStatus.PldcommunicatonstatusNormal) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PldTimeoutStatus);
      }
      if (CpuDisconnectCount != 0) {
        // Example: a CpuDisconnectCount of 300 needs a two-byte varint, so the field takes 2 + 2 =
        // 4 bytes. A value below 128 needs one byte.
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
    public void MergeFrom(BoardCommunicationDataMSNT other) {
      // A null other does nothing instead of throwing.
      if (other == null) {
        return;
      }
      // Only a true value is copied, so a merge can set IsBoardExist but never clear it.
      if (other.IsBoardExist != false) {
        IsBoardExist = other.IsBoardExist;
      }
      // A status can only be moved away from CommunicationstatsusDisconnect by a merge, never back
      // to it.
      if (other.CommunicaitonCpuStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) {
        CommunicaitonCpuStatus = other.CommunicaitonCpuStatus;
      }
      if (other.CommunicationCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CommunicationStatus.CommunicationstatsusDisconnect) {
        CommunicationCpuAndPldStatus = other.CommunicationCpuAndPldStatus;
      }
      if (other.ErrorCpuStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) {
        ErrorCpuStatus = other.ErrorCpuStatus;
      }
      if (other.ErrorCpuAndPldStatus != global::Calvetix.MIVILIA.Device.CPUCommunicationStatus.Normal) {
        ErrorCpuAndPldStatus = other.ErrorCpuAndPldStatus;
      }
      if (other.PldTimeoutStatus != global::Calvetix.MIVILIA.Device.PLDCommunicationStatus.PldcommunicatonstatusNormal) {
        PldTimeoutStatus = other.PldTimeoutStatus;
      }
      // Counters merge by overwriting, not by adding. Merging an other with CpuDisconnectCount 5
      // into this with 7 gives 5, and merging an other with 0 leaves 7.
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
      // Reads until ReadTag returns 0 at the end of input. A repeated field keeps the last value
      // read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and dropped, so WriteTo never writes them back.
            input.SkipLastField();
            break;
          // Each case value is the decoded tag, which is the field number times 8 because all nine
          // fields use varint wire type: 80, 160, 240 and so on up to 720.
          case 80: {
            IsBoardExist = input.ReadBool();
            break;
          }
          case 160: {
            CommunicaitonCpuStatus = (global::Calvetix.MIVILIA.Device.CommunicationStatus) input.ReadEnum();
            break;
          }
          case 240: {
            CommunicationCpuAndPldStatus = (global::Calvetix.MIVILIA.Device.CommunicationStatus) input.ReadEnum();
            break;
          }
          case 320: {
            ErrorCpuStatus = (global::Calvetix.MIVILIA.Device.CPUCommunicationStatus) input.ReadEnum();
            break;
          }
          case 400: {
            ErrorCpuAndPldStatus = (global::Calvetix.MIVILIA.Device.CPUCommunicationStatus) input.ReadEnum();
            break;
          }
          case 480: {
            PldTimeoutStatus = (global::Calvetix.MIVILIA.Device.PLDCommunicationStatus) input.ReadEnum();
            break;
          }
          case 560: {
            // ReadUInt32 decodes the varint that WriteUInt32 produced. A counter value outside the
            // uint range is not expected here.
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

  /// <summary>
  /// ボード温度データ
  /// </summary>
  public sealed class BoardTemperatureDataMSNT : pb::IMessage<BoardTemperatureDataMSNT> {
    /// <summary>
    /// Parser for the board temperature message: a float reading, a sensor status and an overheat
    /// flag.
    /// </summary>
    private static readonly pb::MessageParser<BoardTemperatureDataMSNT> _parser = new pb::MessageParser<BoardTemperatureDataMSNT>(() => new BoardTemperatureDataMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BoardTemperatureDataMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 32 in the shared descriptor's message list; it must follow the schema's message
      // order.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Starts at 0, Normal and false, the three values WriteTo leaves out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureDataMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureDataMSNT(BoardTemperatureDataMSNT other) : this() {
      // All three fields are value types, so the copy is fully independent.
      temperatureC_ = other.temperatureC_;
      sensorStatus_ = other.sensorStatus_;
      isOverHeat_ = other.isOverHeat_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureDataMSNT Clone() {
      return new BoardTemperatureDataMSNT(this);
    }

    /// <summary>Field number for the "TemperatureC" field.</summary>
    public const int TemperatureCFieldNumber = 10;
    /// <summary>
    /// As in the room temperature message, 0 is not written and still reads back as 0.
    /// </summary>
    private float temperatureC_;
    /// <summary>
    /// 温度[℃]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TemperatureC {
      get { return temperatureC_; }
      set {
        temperatureC_ = value;
      }
    }

    /// <summary>Field number for the "SensorStatus" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    /// <summary>
    /// Starts at Normal, which is never written.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.SensorStatusMSNT sensorStatus_ = global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal;
    /// <summary>
    /// センサ接続ステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SensorStatusMSNT SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "IsOverHeat" field.</summary>
    public const int IsOverHeatFieldNumber = 30;
    /// <summary>
    /// false is the default and is never written.
    /// </summary>
    private bool isOverHeat_;
    /// <summary>
    /// オーバーヒートステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOverHeat {
      get { return isOverHeat_; }
      set {
        isOverHeat_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Null or another type fails the as cast and compares unequal.
      return Equals(other as BoardTemperatureDataMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BoardTemperatureDataMSNT other) {
      // A null argument is never equal and the same instance always is.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Three comparisons in field order; the first mismatch returns false.
      if (TemperatureC != other.TemperatureC) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (IsOverHeat != other.IsOverHeat) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field. Example: with only IsOverHeat true, 1 ^ 1
      // = 0.
      int hash = 1;
      if (TemperatureC != 0F) hash ^= TemperatureC.GetHashCode();
      if (SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) hash ^= SensorStatus.GetHashCode();
      if (IsOverHeat != false) hash ^= IsOverHeat.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields 10 and 20 use the same tags as RoomTemperatureStatusMSNT. Bytes from this message
      // parsed as that type keep TemperatureC and SensorStatus and lose IsOverHeat, because tag
      // 240 is unknown there.
      if (TemperatureC != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(TemperatureC);
      }
      if (SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (IsOverHeat != false) {
        // Field 30 with varint wire type gives tag 240, written as the two bytes 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteBool(IsOverHeat);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TemperatureC != 0F) {
        size += 1 + 4;
      }
      if (SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (IsOverHeat != false) {
        // Two tag bytes plus one byte for true. Example: with a nonzero temperature, a non-Normal
        // status below 128 and IsOverHeat set, the total is 5 + 3 + 3 = 11 bytes.
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BoardTemperatureDataMSNT other) {
      // A null other does nothing instead of throwing.
      if (other == null) {
        return;
      }
      if (other.TemperatureC != 0F) {
        TemperatureC = other.TemperatureC;
      }
      if (other.SensorStatus != global::Calvetix.MIVILIA.Device.SensorStatusMSNT.Normal) {
        SensorStatus = other.SensorStatus;
      }
      // A merge can raise IsOverHeat but never clear it.
      if (other.IsOverHeat != false) {
        IsOverHeat = other.IsOverHeat;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input. A repeated field keeps the last value
      // read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and dropped, so WriteTo never writes them back.
            input.SkipLastField();
            break;
          case 85: {
            TemperatureC = input.ReadFloat();
            break;
          }
          case 160: {
            SensorStatus = (global::Calvetix.MIVILIA.Device.SensorStatusMSNT) input.ReadEnum();
            break;
          }
          // Decoded tag 240 is field 30 as a varint, matching the 240, 1 pair written by WriteTo.
          case 240: {
            IsOverHeat = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  #endregion
}

#endregion Designer generated code
