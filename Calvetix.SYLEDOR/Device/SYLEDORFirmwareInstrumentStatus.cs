/*
 * Holds three status messages: one for room temperature, one for the DL temperature controller and
 * one for the nebulizing gas unit. Each is read from and written to the Protocol Buffers wire
 * format through Google.Protobuf. Each class keeps its values in private value-type fields and
 * writes only the fields that differ from zero. Parsing reads tags in a loop and matches each one
 * in a switch, so WriteTo, CalculateSize and MergeFrom(CodedInputStream) must agree on every field
 * number, wire type and tag byte. Each class also has one helper that folds its sensor and control
 * status into a single hardware-error flag.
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
  /// 室温ステータス
  /// </summary>
  public sealed class RoomTemperatureStatus : pb::IMessage<RoomTemperatureStatus> {
    /// <summary>
    /// The parser is shared and static. Each parse calls the lambda to get a fresh empty
    /// RoomTemperatureStatus and then merges the input into it, so any field absent from the input
    /// keeps its zero default.
    /// </summary>
    private static readonly pb::MessageParser<RoomTemperatureStatus> _parser = new pb::MessageParser<RoomTemperatureStatus>(() => new RoomTemperatureStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoomTemperatureStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes this message's descriptor by its position in the reflection class's MessageTypes
      // list. The index must match that list's order, or reflection-based features such as
      // ToString's JSON output would describe the wrong message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomTemperatureStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomTemperatureStatus(RoomTemperatureStatus other) : this() {
      // Both fields are value types (a float and an enum), so plain assignment gives the new
      // instance state fully independent of the source.
      temperatureC_ = other.temperatureC_;
      sensorStatus_ = other.sensorStatus_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoomTemperatureStatus Clone() {
      return new RoomTemperatureStatus(this);
    }

    /// <summary>Field number for the "TemperatureC" field.</summary>
    public const int TemperatureCFieldNumber = 10;
    /// <summary>
    /// Stored as a 32-bit float. A value of 0 is the default and is never written to the stream.
    /// </summary>
    private float temperatureC_;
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
    /// Defaults to 0, which HasRoomTempHWError treats as no fault; every other value makes it
    /// report an error.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for an object of any other type, so the typed overload returns
      // false for it.
      return Equals(other as RoomTemperatureStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoomTemperatureStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Exact float comparison: two messages are equal only if both values match bit for bit or
      // compare equal under ==.
      if (TemperatureC != other.TemperatureC) return false;
      if (SensorStatus != other.SensorStatus) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their zero default are skipped, so a new message hashes to 1, which matches
      // WriteTo leaving out zero fields.
      if (TemperatureC != 0F) hash ^= TemperatureC.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 85 is field 10 shifted left three bits plus wire type 5 (fixed 32-bit): 10 × 8 + 5 =
      // 85, which fits in one varint byte because it is below 128.
      if (TemperatureC != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(TemperatureC);
      }
      if (SensorStatus != 0) {
        // Field 20 as a varint enum gives tag 20 × 8 + 0 = 160. Since that is 128 or more, it is
        // written as two varint bytes: 160 (low seven bits 32 plus the continuation bit), then 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TemperatureC != 0F) {
        // One tag byte plus four fixed bytes for the float. This must equal what WriteTo emits for
        // this field.
        size += 1 + 4;
      }
      if (SensorStatus != 0) {
        // Two tag bytes for field 20 plus the varint length of the enum value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoomTemperatureStatus other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-zero source values are copied, so merging can never reset a field to zero.
      // Clearing a field has to be done through its setter.
      if (other.TemperatureC != 0F) {
        TemperatureC = other.TemperatureC;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a field appears twice,
      // the later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags that match no case are skipped and not stored, so writing the message back out
            // drops them.
            input.SkipLastField();
            break;
          case 85: {
            TemperatureC = input.ReadFloat();
            break;
          }
          case 160: {
            // The enum is stored in its backing field without being checked against the defined
            // members.
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

      /// <summary>
    /// 室温ユニットのHWエラーを検出した場合、trueを返す。
    /// </summary>
    public bool HasRoomTempHWError() {
        // Any non-zero SensorStatus counts as a hardware error, whichever enum member it is.
        return this.SensorStatus != 0;
    }
  }

  /// <summary>
  /// DL温度調節(ステータス)
  /// </summary>
  public sealed class DLTemperatureStatus : pb::IMessage<DLTemperatureStatus> {
    /// <summary>
    /// Static parser shared by all callers. The lambda supplies a fresh DLTemperatureStatus before
    /// the input is merged into it.
    /// </summary>
    private static readonly pb::MessageParser<DLTemperatureStatus> _parser = new pb::MessageParser<DLTemperatureStatus>(() => new DLTemperatureStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DLTemperatureStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 selects this message from the reflection descriptor's MessageTypes list and must
      // stay aligned with that list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DLTemperatureStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DLTemperatureStatus(DLTemperatureStatus other) : this() {
      // Copies all eight fields. Each is an enum, float or uint, so the copy shares nothing with
      // the source. A field added to this class must also be handled here, in Equals, GetHashCode,
      // WriteTo, CalculateSize and both MergeFrom overloads.
      status_ = other.status_;
      sensorStatus_ = other.sensorStatus_;
      targetTemperatureC_ = other.targetTemperatureC_;
      constOutPercent_ = other.constOutPercent_;
      monitorTemperatureC_ = other.monitorTemperatureC_;
      outputPercent_ = other.outputPercent_;
      operationTimeMin_ = other.operationTimeMin_;
      onCount_ = other.onCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DLTemperatureStatus Clone() {
      return new DLTemperatureStatus(this);
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Control state. MonitoringError, OffCannotOn and OnCannotOff each make HasDLHeaterHWError
    /// return true.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "SensorStatus" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "TargetTemperatureC" field.</summary>
    public const int TargetTemperatureCFieldNumber = 30;
    private float targetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetTemperatureC {
      get { return targetTemperatureC_; }
      set {
        targetTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "ConstOutPercent" field.</summary>
    public const int ConstOutPercentFieldNumber = 40;
    private float constOutPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ConstOutPercent {
      get { return constOutPercent_; }
      set {
        constOutPercent_ = value;
      }
    }

    /// <summary>Field number for the "MonitorTemperatureC" field.</summary>
    public const int MonitorTemperatureCFieldNumber = 50;
    private float monitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorTemperatureC {
      get { return monitorTemperatureC_; }
      set {
        monitorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "OutputPercent" field.</summary>
    public const int OutputPercentFieldNumber = 60;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    /// <summary>Field number for the "OperationTimeMin" field.</summary>
    public const int OperationTimeMinFieldNumber = 70;
    /// <summary>
    /// Unsigned counter sent as a varint (wire type 0), so small values take fewer bytes than the
    /// fixed four-byte floats.
    /// </summary>
    private uint operationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "OnCount" field.</summary>
    public const int OnCountFieldNumber = 80;
    private uint onCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnCount {
      get { return onCount_; }
      set {
        onCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DLTemperatureStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DLTemperatureStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order, and the first mismatch returns false.
      if (Status != other.Status) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (TargetTemperatureC != other.TargetTemperatureC) return false;
      if (ConstOutPercent != other.ConstOutPercent) return false;
      if (MonitorTemperatureC != other.MonitorTemperatureC) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (OnCount != other.OnCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each non-zero field is XORed in, and zero fields contribute nothing. This keeps the hash
      // in line with Equals for messages that differ only in how a zero was set.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (TargetTemperatureC != 0F) hash ^= TargetTemperatureC.GetHashCode();
      if (ConstOutPercent != 0F) hash ^= ConstOutPercent.GetHashCode();
      if (MonitorTemperatureC != 0F) hash ^= MonitorTemperatureC.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (OnCount != 0) hash ^= OnCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        // Tag 80 is field 10 × 8 + wire type 0 (varint) for the enum, and it fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (SensorStatus != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (TargetTemperatureC != 0F) {
        // Field 30 float: 30 × 8 + 5 = 245, written as the varint bytes 245 (117 + 128), then 1.
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetTemperatureC);
      }
      if (ConstOutPercent != 0F) {
        // Field 40 float: tag 325 has low seven bits 69, sent with the continuation bit as 197,
        // followed by 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(ConstOutPercent);
      }
      if (MonitorTemperatureC != 0F) {
        // Field 50 float: tag 405 becomes 149 (21 + 128), then 3.
        output.WriteRawTag(149, 3);
        output.WriteFloat(MonitorTemperatureC);
      }
      if (OutputPercent != 0F) {
        // Field 60 float: tag 485 becomes 229 (101 + 128), then 3.
        output.WriteRawTag(229, 3);
        output.WriteFloat(OutputPercent);
      }
      if (OperationTimeMin != 0) {
        // Field 70 is a varint, so wire type 0: 70 × 8 = 560, encoded as 176 (48 + 128), then 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(OperationTimeMin);
      }
      if (OnCount != 0) {
        // Field 80 varint: 640 = 5 × 128, so the first byte is 0 plus the continuation bit (128),
        // followed by 5.
        output.WriteRawTag(128, 5);
        output.WriteUInt32(OnCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        // Only the first field needs one tag byte here, because tag 80 is below 128; every later
        // tag is two bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (TargetTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (ConstOutPercent != 0F) {
        size += 2 + 4;
      }
      if (MonitorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (OutputPercent != 0F) {
        size += 2 + 4;
      }
      if (OperationTimeMin != 0) {
        // The varint size of the counter is 1 byte for values up to 127 and grows to 5 bytes for
        // the largest uint.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (OnCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OnCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DLTemperatureStatus other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Each field is copied only when the source holds a non-zero value, so zeros in the source
      // never overwrite values already set here.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
      if (other.TargetTemperatureC != 0F) {
        TargetTemperatureC = other.TargetTemperatureC;
      }
      if (other.ConstOutPercent != 0F) {
        ConstOutPercent = other.ConstOutPercent;
      }
      if (other.MonitorTemperatureC != 0F) {
        MonitorTemperatureC = other.MonitorTemperatureC;
      }
      if (other.OutputPercent != 0F) {
        OutputPercent = other.OutputPercent;
      }
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
      if (other.OnCount != 0) {
        OnCount = other.OnCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Case labels are whole tag values after varint decoding; for example, the bytes 245,
            // 1 that WriteTo writes decode back to 245.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 245: {
            TargetTemperatureC = input.ReadFloat();
            break;
          }
          // 325 means field 40 with wire type 5. A field 40 arriving with any other wire type
          // matches no case and is skipped by default.
          case 325: {
            ConstOutPercent = input.ReadFloat();
            break;
          }
          case 405: {
            MonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 485: {
            OutputPercent = input.ReadFloat();
            break;
          }
          case 560: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 640: {
            OnCount = input.ReadUInt32();
            break;
          }
        }
      }
    }

      /// <summary>
    /// DL温度調節ユニットのHWエラーを検出した場合、trueを返す。
    /// </summary>
    public bool HasDLHeaterHWError() {
        // True when the sensor reports any non-zero status, or the control status is one of the
        // three listed fault states. Any other control state alone does not count.
        return this.SensorStatus != 0 || this.Status == ControlStatus.MonitoringError
                                      || this.Status == ControlStatus.OffCannotOn
                                      || this.Status == ControlStatus.OnCannotOff;
    }
  }

  /// <summary>
  /// ネブライジングガス(ステータス)
  /// </summary>
  public sealed class NebulizingGasStatus : pb::IMessage<NebulizingGasStatus> {
    /// <summary>
    /// Static parser. Each parse starts from a new NebulizingGasStatus built by the lambda.
    /// </summary>
    private static readonly pb::MessageParser<NebulizingGasStatus> _parser = new pb::MessageParser<NebulizingGasStatus>(() => new NebulizingGasStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NebulizingGasStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 19 picks this message from the reflection descriptor's MessageTypes list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NebulizingGasStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NebulizingGasStatus(NebulizingGasStatus other) : this() {
      // Copies all ten value-type fields. A field added later must be copied here and also handled
      // in every serialization, equality and merge method.
      status_ = other.status_;
      sensorStatus_ = other.sensorStatus_;
      targetPressKPa_ = other.targetPressKPa_;
      targetFlowLpermin_ = other.targetFlowLpermin_;
      constOutPercent_ = other.constOutPercent_;
      monitorPressKPa_ = other.monitorPressKPa_;
      monitorFlowLpermin_ = other.monitorFlowLpermin_;
      outputPercent_ = other.outputPercent_;
      line_ = other.line_;
      totalGasFlowL_ = other.totalGasFlowL_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NebulizingGasStatus Clone() {
      return new NebulizingGasStatus(this);
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "SensorStatus" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "TargetPressKPa" field.</summary>
    public const int TargetPressKPaFieldNumber = 30;
    private float targetPressKPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetPressKPa {
      get { return targetPressKPa_; }
      set {
        targetPressKPa_ = value;
      }
    }

    /// <summary>Field number for the "TargetFlowLpermin" field.</summary>
    public const int TargetFlowLperminFieldNumber = 40;
    private float targetFlowLpermin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetFlowLpermin {
      get { return targetFlowLpermin_; }
      set {
        targetFlowLpermin_ = value;
      }
    }

    /// <summary>Field number for the "ConstOutPercent" field.</summary>
    public const int ConstOutPercentFieldNumber = 50;
    private float constOutPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ConstOutPercent {
      get { return constOutPercent_; }
      set {
        constOutPercent_ = value;
      }
    }

    /// <summary>Field number for the "MonitorPressKPa" field.</summary>
    public const int MonitorPressKPaFieldNumber = 60;
    private float monitorPressKPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorPressKPa {
      get { return monitorPressKPa_; }
      set {
        monitorPressKPa_ = value;
      }
    }

    /// <summary>Field number for the "MonitorFlowLpermin" field.</summary>
    public const int MonitorFlowLperminFieldNumber = 70;
    private float monitorFlowLpermin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorFlowLpermin {
      get { return monitorFlowLpermin_; }
      set {
        monitorFlowLpermin_ = value;
      }
    }

    /// <summary>Field number for the "OutputPercent" field.</summary>
    public const int OutputPercentFieldNumber = 80;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    /// <summary>Field number for the "Line" field.</summary>
    public const int LineFieldNumber = 90;
    /// <summary>
    /// Enum sent as a varint under field 90. It defaults to 0, and a value of 0 is not written.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.NebulizingGasFlowDirection line_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.NebulizingGasFlowDirection Line {
      get { return line_; }
      set {
        line_ = value;
      }
    }

    /// <summary>Field number for the "TotalGasFlowL" field.</summary>
    public const int TotalGasFlowLFieldNumber = 100;
    /// <summary>
    /// Float under field 100. It is the only field in this file whose tag needs a third hundred of
    /// varint range, encoding as 165, 6.
    /// </summary>
    private float totalGasFlowL_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TotalGasFlowL {
      get { return totalGasFlowL_; }
      set {
        totalGasFlowL_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NebulizingGasStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NebulizingGasStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every field is compared exactly, including all seven floats.
      if (Status != other.Status) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (TargetPressKPa != other.TargetPressKPa) return false;
      if (TargetFlowLpermin != other.TargetFlowLpermin) return false;
      if (ConstOutPercent != other.ConstOutPercent) return false;
      if (MonitorPressKPa != other.MonitorPressKPa) return false;
      if (MonitorFlowLpermin != other.MonitorFlowLpermin) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (Line != other.Line) return false;
      if (TotalGasFlowL != other.TotalGasFlowL) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields left at zero are skipped, so an all-default message hashes to 1.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (TargetPressKPa != 0F) hash ^= TargetPressKPa.GetHashCode();
      if (TargetFlowLpermin != 0F) hash ^= TargetFlowLpermin.GetHashCode();
      if (ConstOutPercent != 0F) hash ^= ConstOutPercent.GetHashCode();
      if (MonitorPressKPa != 0F) hash ^= MonitorPressKPa.GetHashCode();
      if (MonitorFlowLpermin != 0F) hash ^= MonitorFlowLpermin.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (Line != 0) hash ^= Line.GetHashCode();
      if (TotalGasFlowL != 0F) hash ^= TotalGasFlowL.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        // Same tag layout as the DL status for fields 10 and 20: 80 for the varint Status, then
        // 160, 1 for SensorStatus.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (SensorStatus != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (TargetPressKPa != 0F) {
        // Field 30 float: 245, then 1.
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetPressKPa);
      }
      if (TargetFlowLpermin != 0F) {
        // Field 40 float: 325 encoded as 197, then 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TargetFlowLpermin);
      }
      if (ConstOutPercent != 0F) {
        // Field 50 float: 405 encoded as 149, then 3.
        output.WriteRawTag(149, 3);
        output.WriteFloat(ConstOutPercent);
      }
      if (MonitorPressKPa != 0F) {
        // Field 60 float: 485 encoded as 229, then 3.
        output.WriteRawTag(229, 3);
        output.WriteFloat(MonitorPressKPa);
      }
      if (MonitorFlowLpermin != 0F) {
        // Field 70 here is a float, unlike the DL status's field 70, so its tag is 70 × 8 + 5 =
        // 565, encoded as 181 (53 + 128), then 4, rather than 560.
        output.WriteRawTag(181, 4);
        output.WriteFloat(MonitorFlowLpermin);
      }
      if (OutputPercent != 0F) {
        // Field 80 float: 645 encoded as 133 (5 + 128), then 5.
        output.WriteRawTag(133, 5);
        output.WriteFloat(OutputPercent);
      }
      if (Line != 0) {
        // Field 90 enum: 90 × 8 = 720, encoded as 208 (80 + 128), then 5.
        output.WriteRawTag(208, 5);
        output.WriteEnum((int) Line);
      }
      if (TotalGasFlowL != 0F) {
        // Field 100 float: 805 encoded as 165 (37 + 128), then 6.
        output.WriteRawTag(165, 6);
        output.WriteFloat(TotalGasFlowL);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        // Status is the only field with a one-byte tag. Every other field adds two tag bytes plus
        // either 4 bytes for a float or the varint size of an enum.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (TargetPressKPa != 0F) {
        size += 2 + 4;
      }
      if (TargetFlowLpermin != 0F) {
        size += 2 + 4;
      }
      if (ConstOutPercent != 0F) {
        size += 2 + 4;
      }
      if (MonitorPressKPa != 0F) {
        size += 2 + 4;
      }
      if (MonitorFlowLpermin != 0F) {
        size += 2 + 4;
      }
      if (OutputPercent != 0F) {
        size += 2 + 4;
      }
      if (Line != 0) {
        // Two tag bytes plus the varint length of the flow-direction value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Line);
      }
      if (TotalGasFlowL != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NebulizingGasStatus other) {
      // A null source leaves the message as it is.
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
      if (other.TargetPressKPa != 0F) {
        TargetPressKPa = other.TargetPressKPa;
      }
      if (other.TargetFlowLpermin != 0F) {
        TargetFlowLpermin = other.TargetFlowLpermin;
      }
      if (other.ConstOutPercent != 0F) {
        ConstOutPercent = other.ConstOutPercent;
      }
      if (other.MonitorPressKPa != 0F) {
        MonitorPressKPa = other.MonitorPressKPa;
      }
      if (other.MonitorFlowLpermin != 0F) {
        MonitorFlowLpermin = other.MonitorFlowLpermin;
      }
      if (other.OutputPercent != 0F) {
        OutputPercent = other.OutputPercent;
      }
      // As with every field here, a zero Line in the source is treated as absent and does not
      // replace the current value.
      if (other.Line != 0) {
        Line = other.Line;
      }
      if (other.TotalGasFlowL != 0F) {
        TotalGasFlowL = other.TotalGasFlowL;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until the input is used up (ReadTag returns 0). If a tag repeats, the later value
      // overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags, including fields this class does not define, are skipped and lost.
            input.SkipLastField();
            break;
          case 80: {
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 245: {
            TargetPressKPa = input.ReadFloat();
            break;
          }
          case 325: {
            TargetFlowLpermin = input.ReadFloat();
            break;
          }
          case 405: {
            ConstOutPercent = input.ReadFloat();
            break;
          }
          case 485: {
            MonitorPressKPa = input.ReadFloat();
            break;
          }
          case 565: {
            MonitorFlowLpermin = input.ReadFloat();
            break;
          }
          case 645: {
            OutputPercent = input.ReadFloat();
            break;
          }
          case 720: {
            // The flow direction is cast straight from the read integer without checking it
            // against the defined members.
            line_ = (global::Calvetix.SYLEDOR.Device.NebulizingGasFlowDirection) input.ReadEnum();
            break;
          }
          // 805 is field 100 with wire type 5, the decoded form of the bytes 165, 6 written by
          // WriteTo.
          case 805: {
            TotalGasFlowL = input.ReadFloat();
            break;
          }
        }
      }
    }

      /// <summary>
    /// ネブライジングガスユニットのHWエラーを検出した場合、trueを返す。
    /// </summary>
    public bool HasNebGasHWError() {
        // Same three control states as the DL heater check, tested in a different order. The
        // result does not change, since any one match, or a non-zero sensor status, returns true.
        return this.SensorStatus != 0 || this.Status == ControlStatus.OffCannotOn
                                      || this.Status == ControlStatus.OnCannotOff
                                      || this.Status == ControlStatus.MonitoringError;
    }
  }

  #endregion

}

#endregion Designer generated code
