/*
 * Holds one snapshot of a heater's temperature control state, made of status enums, an overheat
 * flag, float temperatures and percentages, and two unsigned counters, as a Protocol Buffers
 * message, and decides from it whether the snapshot shows a hardware fault. Values arrive either
 * through the static Parser, which makes an empty instance and fills it with
 * MergeFrom(CodedInputStream), or through the property setters. WriteTo and CalculateSize emit and
 * measure the same fields in proto3 style, leaving out any field at its default value. For every
 * field, the field number constant, the raw tag bytes in WriteTo, the size prefix in CalculateSize
 * and the case label in MergeFrom(CodedInputStream) must agree, so changing one field means
 * changing all four places. HasHeatingGasHeaterHWError only reads properties and changes nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed class HeatingGasTemperatureStatus : pb::IMessage<HeatingGasTemperatureStatus> {
    /// <summary>
    /// Returns true as soon as any one check flags a fault: sensor status other than None,
    /// protecting circuit status other than None, protection sensor status other than Normal, the
    /// overheat flag, connection status other than Connected, or a control status of
    /// MonitoringError, OffCannotOn or OnCannotOff. Any other control status, and every
    /// temperature, percentage and counter, plays no part. Inside this class a name such as
    /// SensorStatus followed by a member like None resolves to the enum type, so each test compares
    /// a property with an enum constant.
    /// </summary>
    public bool HasHeatingGasHeaterHWError()
    {
      // Every field starts at 0 or false, so whether a freshly constructed instance reports a
      // fault depends on which members of these enums have the value 0.
      return SensorStatus != SensorStatus.None ||
      ProtectingCircuitStatus != ProtectingCircuitStatus.None ||
      ProtectionSensorStatus != ProtectionSensorStatus.Normal ||
      IsOverHeat ||
      ConnectionStatus != ConnectionStatus.Connected ||
      Status == ControlStatus.MonitoringError ||
      Status == ControlStatus.OffCannotOn ||
      Status == ControlStatus.OnCannotOff;
    }

    /// <summary>
    /// One shared parser; its factory lambda gives each parse a new empty instance, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<HeatingGasTemperatureStatus> _parser = new pb::MessageParser<HeatingGasTemperatureStatus>(() => new HeatingGasTemperatureStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HeatingGasTemperatureStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by position, index 17, in the message list of the
      // containing proto file; the index must follow the order of messages there, or reflection
      // and JSON formatting will describe the wrong type.
      get { return SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeatingGasTemperatureStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeatingGasTemperatureStatus(HeatingGasTemperatureStatus other) : this() {
      status_ = other.status_;
      connectionStatus_ = other.connectionStatus_;
      sensorStatus_ = other.sensorStatus_;
      isOverHeat_ = other.isOverHeat_;
      protectingCircuitStatus_ = other.protectingCircuitStatus_;
      targetTemperatureC_ = other.targetTemperatureC_;
      constOutPercent_ = other.constOutPercent_;
      monitorTemperatureC_ = other.monitorTemperatureC_;
      outputPercent_ = other.outputPercent_;
      operationTimeMin_ = other.operationTimeMin_;
      onCount_ = other.onCount_;
      protectionTemperatureC_ = other.protectionTemperatureC_;
      protectionSensorStatus_ = other.protectionSensorStatus_;
      sensorMonitorTemperatureC_ = other.sensorMonitorTemperatureC_;
      sensorTargetTemperatureC_ = other.sensorTargetTemperatureC_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeatingGasTemperatureStatus Clone() {
      return new HeatingGasTemperatureStatus(this);
    }

    /// <summary>
    /// Field numbers run 10 to 120 in steps of ten, then 160 to 180. The wire tag is the field
    /// number shifted left three bits plus the wire type, so field 10 as a varint (type 0) becomes
    /// tag 80.
    /// </summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Enum fields start at 0, which proto3 treats as the default and never writes to the wire.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int ConnectionStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.ConnectionStatus connectionStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ConnectionStatus ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    public const int SensorStatusFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    public const int IsOverHeatFieldNumber = 40;
    private bool isOverHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOverHeat {
      get { return isOverHeat_; }
      set {
        isOverHeat_ = value;
      }
    }

    public const int ProtectingCircuitStatusFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.ProtectingCircuitStatus protectingCircuitStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ProtectingCircuitStatus ProtectingCircuitStatus {
      get { return protectingCircuitStatus_; }
      set {
        protectingCircuitStatus_ = value;
      }
    }

    public const int TargetTemperatureCFieldNumber = 60;
    /// <summary>
    /// Float fields use wire type 5 (fixed 32-bit), so field 60 has tag 60 &lt;&lt; 3 | 5 = 485 and
    /// always takes four payload bytes.
    /// </summary>
    private float targetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetTemperatureC {
      get { return targetTemperatureC_; }
      set {
        targetTemperatureC_ = value;
      }
    }

    public const int ConstOutPercentFieldNumber = 70;
    private float constOutPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ConstOutPercent {
      get { return constOutPercent_; }
      set {
        constOutPercent_ = value;
      }
    }

    public const int MonitorTemperatureCFieldNumber = 80;
    private float monitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorTemperatureC {
      get { return monitorTemperatureC_; }
      set {
        monitorTemperatureC_ = value;
      }
    }

    public const int OutputPercentFieldNumber = 90;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    public const int OperationTimeMinFieldNumber = 100;
    /// <summary>
    /// Unsigned counters are varint encoded, so small values take fewer bytes; see CalculateSize.
    /// </summary>
    private uint operationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    public const int OnCountFieldNumber = 110;
    private uint onCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OnCount {
      get { return onCount_; }
      set {
        onCount_ = value;
      }
    }

    public const int ProtectionTemperatureCFieldNumber = 120;
    private float protectionTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ProtectionTemperatureC {
      get { return protectionTemperatureC_; }
      set {
        protectionTemperatureC_ = value;
      }
    }

    /// <summary>
    /// Numbering jumps from 120 to 160 here; tag 1280 = 160 &lt;&lt; 3 is written as the two varint
    /// bytes 128 and 10.
    /// </summary>
    public const int ProtectionSensorStatusFieldNumber = 160;
    private global::Calvetix.SYLEDOR.Device.ProtectionSensorStatus protectionSensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ProtectionSensorStatus ProtectionSensorStatus {
      get { return protectionSensorStatus_; }
      set {
        protectionSensorStatus_ = value;
      }
    }

    public const int SensorMonitorTemperatureCFieldNumber = 170;
    private float sensorMonitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SensorMonitorTemperatureC {
      get { return sensorMonitorTemperatureC_; }
      set {
        sensorMonitorTemperatureC_ = value;
      }
    }

    public const int SensorTargetTemperatureCFieldNumber = 180;
    private float sensorTargetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SensorTargetTemperatureC {
      get { return sensorTargetTemperatureC_; }
      set {
        sensorTargetTemperatureC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast and so compares unequal.
      return Equals(other as HeatingGasTemperatureStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HeatingGasTemperatureStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field by value. Floats use !=, so the same NaN in both instances compares
      // unequal, while 0.0 and -0.0 compare equal.
      if (Status != other.Status) return false;
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (IsOverHeat != other.IsOverHeat) return false;
      if (ProtectingCircuitStatus != other.ProtectingCircuitStatus) return false;
      if (TargetTemperatureC != other.TargetTemperatureC) return false;
      if (ConstOutPercent != other.ConstOutPercent) return false;
      if (MonitorTemperatureC != other.MonitorTemperatureC) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (OnCount != other.OnCount) return false;
      if (ProtectionTemperatureC != other.ProtectionTemperatureC) return false;
      if (ProtectionSensorStatus != other.ProtectionSensorStatus) return false;
      if (SensorMonitorTemperatureC != other.SensorMonitorTemperatureC) return false;
      if (SensorTargetTemperatureC != other.SensorTargetTemperatureC) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their defaults, so a default instance
      // hashes to 1 and instances that are equal field by field hash alike. XOR ignores order, and
      // two fields with the same hash cancel out.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (ConnectionStatus != 0) hash ^= ConnectionStatus.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (IsOverHeat != false) hash ^= IsOverHeat.GetHashCode();
      if (ProtectingCircuitStatus != 0) hash ^= ProtectingCircuitStatus.GetHashCode();
      if (TargetTemperatureC != 0F) hash ^= TargetTemperatureC.GetHashCode();
      if (ConstOutPercent != 0F) hash ^= ConstOutPercent.GetHashCode();
      if (MonitorTemperatureC != 0F) hash ^= MonitorTemperatureC.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (OnCount != 0) hash ^= OnCount.GetHashCode();
      if (ProtectionTemperatureC != 0F) hash ^= ProtectionTemperatureC.GetHashCode();
      if (ProtectionSensorStatus != 0) hash ^= ProtectionSensorStatus.GetHashCode();
      if (SensorMonitorTemperatureC != 0F) hash ^= SensorMonitorTemperatureC.GetHashCode();
      if (SensorTargetTemperatureC != 0F) hash ^= SensorTargetTemperatureC.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the protobuf JsonFormatter, meant for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes fields in ascending field-number order and skips any at its default (0, false or
      // 0F), so a default instance writes no bytes. Tag bytes are the varint form of the tag: tag
      // 160 for field 20 becomes 160 & 127 | 128 = 160, then 160 >> 7 = 1.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (ConnectionStatus != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (SensorStatus != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) SensorStatus);
      }
      // A true flag goes out as tag 320 (field 40, varint), written as bytes 192 and 2, then one
      // byte for the bool.
      if (IsOverHeat != false) {
        output.WriteRawTag(192, 2);
        output.WriteBool(IsOverHeat);
      }
      if (ProtectingCircuitStatus != 0) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) ProtectingCircuitStatus);
      }
      // -0.0 compares equal to 0F, so it is not written and a reader gets 0.
      if (TargetTemperatureC != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(TargetTemperatureC);
      }
      if (ConstOutPercent != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(ConstOutPercent);
      }
      if (MonitorTemperatureC != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(MonitorTemperatureC);
      }
      if (OutputPercent != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(OutputPercent);
      }
      if (OperationTimeMin != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(OperationTimeMin);
      }
      if (OnCount != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(OnCount);
      }
      if (ProtectionTemperatureC != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(ProtectionTemperatureC);
      }
      if (ProtectionSensorStatus != 0) {
        output.WriteRawTag(128, 10);
        output.WriteEnum((int) ProtectionSensorStatus);
      }
      if (SensorMonitorTemperatureC != 0F) {
        output.WriteRawTag(213, 10);
        output.WriteFloat(SensorMonitorTemperatureC);
      }
      if (SensorTargetTemperatureC != 0F) {
        output.WriteRawTag(165, 11);
        output.WriteFloat(SensorTargetTemperatureC);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree with WriteTo field for field. Field 10's tag 80 fits in one varint byte, and
      // every other tag is at least 160, so it takes two. Floats add a fixed 4 bytes and the bool
      // adds 1. Enums and uints add their varint length: an OnCount of 300 needs 2 bytes, so that
      // field costs 4 in all, and a negative enum value is sign-extended to 10 bytes.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ConnectionStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionStatus);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (IsOverHeat != false) {
        size += 2 + 1;
      }
      if (ProtectingCircuitStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ProtectingCircuitStatus);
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
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (OnCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OnCount);
      }
      if (ProtectionTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (ProtectionSensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ProtectionSensorStatus);
      }
      if (SensorMonitorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (SensorTargetTemperatureC != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HeatingGasTemperatureStatus other) {
      // A null argument leaves this instance untouched.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can set a field but never clear it back to
      // 0, false or 0F; merging a default instance changes nothing.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.ConnectionStatus != 0) {
        ConnectionStatus = other.ConnectionStatus;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
      if (other.IsOverHeat != false) {
        IsOverHeat = other.IsOverHeat;
      }
      if (other.ProtectingCircuitStatus != 0) {
        ProtectingCircuitStatus = other.ProtectingCircuitStatus;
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
      if (other.ProtectionTemperatureC != 0F) {
        ProtectionTemperatureC = other.ProtectionTemperatureC;
      }
      if (other.ProtectionSensorStatus != 0) {
        ProtectionSensorStatus = other.ProtectionSensorStatus;
      }
      if (other.SensorMonitorTemperatureC != 0F) {
        SensorMonitorTemperatureC = other.SensorMonitorTemperatureC;
      }
      if (other.SensorTargetTemperatureC != 0F) {
        SensorTargetTemperatureC = other.SensorTargetTemperatureC;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input, and a field that appears twice
      // keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags not listed below are skipped and their data is dropped, so writing this instance
          // out again does not reproduce them. This includes a known field number sent with a
          // different wire type, such as 81 for field 10.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The integer is cast without a range check, so a control status the enum does not
            // define is kept as it is and matches none of the three error values in
            // HasHeatingGasHeaterHWError.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            // An undefined connection value is kept as it is and, not being Connected, makes
            // HasHeatingGasHeaterHWError return true.
            connectionStatus_ = (global::Calvetix.SYLEDOR.Device.ConnectionStatus) input.ReadEnum();
            break;
          }
          case 240: {
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 320: {
            IsOverHeat = input.ReadBool();
            break;
          }
          case 400: {
            protectingCircuitStatus_ = (global::Calvetix.SYLEDOR.Device.ProtectingCircuitStatus) input.ReadEnum();
            break;
          }
          // Tag 485 is field 60 with wire type 5; a field 60 value sent with any other wire type
          // falls to the default branch and is discarded.
          case 485: {
            TargetTemperatureC = input.ReadFloat();
            break;
          }
          case 565: {
            ConstOutPercent = input.ReadFloat();
            break;
          }
          case 645: {
            MonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 725: {
            OutputPercent = input.ReadFloat();
            break;
          }
          case 800: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 880: {
            OnCount = input.ReadUInt32();
            break;
          }
          case 965: {
            ProtectionTemperatureC = input.ReadFloat();
            break;
          }
          case 1280: {
            protectionSensorStatus_ = (global::Calvetix.SYLEDOR.Device.ProtectionSensorStatus) input.ReadEnum();
            break;
          }
          case 1365: {
            SensorMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 1445: {
            SensorTargetTemperatureC = input.ReadFloat();
            break;
          }
        }
      }
    }

    }
}

#endregion Designer generated code
