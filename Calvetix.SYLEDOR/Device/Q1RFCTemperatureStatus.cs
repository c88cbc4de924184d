/*
 * Holds the readings and status codes of one temperature control channel as an eight-field
 * Protocol Buffers message, and decides from them whether the channel shows a hardware fault. The
 * static Parser makes an empty instance and fills it through MergeFrom(CodedInputStream); WriteTo
 * and CalculateSize emit and measure the same fields, leaving out any at its default value. The
 * field number constants, the raw tag bytes in WriteTo, the size prefixes in CalculateSize and the
 * case labels in MergeFrom(CodedInputStream) must stay in agreement for each field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed class Q1RFCTemperatureStatus : pb::IMessage<Q1RFCTemperatureStatus> {
    /// <summary>
    /// Returns true for a sensor status other than None, a set overheat flag, or a control status
    /// of OffCannotOn, OnCannotOff or MonitoringError. No float reading is examined, the radiator
    /// temperature included, and unlike the heating gas check there is no connection or protection
    /// test.
    /// </summary>
    public bool HasQ1RFHWError()
    {
      // Every field starts at 0 or false, so whether a new instance reports a fault depends on
      // which enum members have the value 0.
      return SensorStatus != SensorStatus.None ||
      IsOvertHeat ||
      Status == ControlStatus.OffCannotOn ||
      Status == ControlStatus.OnCannotOff||
      Status == ControlStatus.MonitoringError;
    }

    private static readonly pb::MessageParser<Q1RFCTemperatureStatus> _parser = new pb::MessageParser<Q1RFCTemperatureStatus>(() => new Q1RFCTemperatureStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Q1RFCTemperatureStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 in the proto file's message list, one before the heating gas message at 17; the
      // index must follow the order of messages in that file.
      get { return SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1RFCTemperatureStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1RFCTemperatureStatus(Q1RFCTemperatureStatus other) : this() {
      status_ = other.status_;
      sensorStatus_ = other.sensorStatus_;
      isOvertHeat_ = other.isOvertHeat_;
      targetTemperatureC_ = other.targetTemperatureC_;
      constantOutputPercent_ = other.constantOutputPercent_;
      monitorTemperatureC_ = other.monitorTemperatureC_;
      outputPercent_ = other.outputPercent_;
      radiatorTemperatureC_ = other.radiatorTemperatureC_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1RFCTemperatureStatus Clone() {
      return new Q1RFCTemperatureStatus(this);
    }

    /// <summary>
    /// Field numbers run 10 to 80 in steps of ten. The heating gas message reuses the same numbers
    /// for other fields, so the two layouts cannot be read as each other: tag 485 is
    /// MonitorTemperatureC here but TargetTemperatureC there.
    /// </summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    public const int IsOvertHeatFieldNumber = 30;
    private bool isOvertHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOvertHeat {
      get { return isOvertHeat_; }
      set {
        isOvertHeat_ = value;
      }
    }

    public const int TargetTemperatureCFieldNumber = 40;
    private float targetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetTemperatureC {
      get { return targetTemperatureC_; }
      set {
        targetTemperatureC_ = value;
      }
    }

    public const int ConstantOutputPercentFieldNumber = 50;
    private float constantOutputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ConstantOutputPercent {
      get { return constantOutputPercent_; }
      set {
        constantOutputPercent_ = value;
      }
    }

    public const int MonitorTemperatureCFieldNumber = 60;
    private float monitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorTemperatureC {
      get { return monitorTemperatureC_; }
      set {
        monitorTemperatureC_ = value;
      }
    }

    public const int OutputPercentFieldNumber = 70;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    public const int RadiatorTemperatureCFieldNumber = 80;
    private float radiatorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float RadiatorTemperatureC {
      get { return radiatorTemperatureC_; }
      set {
        radiatorTemperatureC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast and compares unequal.
      return Equals(other as Q1RFCTemperatureStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Q1RFCTemperatureStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Float fields use !=, so a NaN in the same field of both instances makes them unequal,
      // while 0.0 and -0.0 count as equal.
      if (Status != other.Status) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (IsOvertHeat != other.IsOvertHeat) return false;
      if (TargetTemperatureC != other.TargetTemperatureC) return false;
      if (ConstantOutputPercent != other.ConstantOutputPercent) return false;
      if (MonitorTemperatureC != other.MonitorTemperatureC) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (RadiatorTemperatureC != other.RadiatorTemperatureC) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a default instance hashes to 1.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (IsOvertHeat != false) hash ^= IsOvertHeat.GetHashCode();
      if (TargetTemperatureC != 0F) hash ^= TargetTemperatureC.GetHashCode();
      if (ConstantOutputPercent != 0F) hash ^= ConstantOutputPercent.GetHashCode();
      if (MonitorTemperatureC != 0F) hash ^= MonitorTemperatureC.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (RadiatorTemperatureC != 0F) hash ^= RadiatorTemperatureC.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order, each only when not at its default. The flag, field 30
      // as a varint, is tag 240, written as bytes 240 and 1. Floats use wire type 5, so field 40
      // gives tag 325, written as 197 and 2 (325 & 127 | 128 = 197, 325 >> 7 = 2).
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (SensorStatus != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (IsOvertHeat != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsOvertHeat);
      }
      if (TargetTemperatureC != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(TargetTemperatureC);
      }
      if (ConstantOutputPercent != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(ConstantOutputPercent);
      }
      if (MonitorTemperatureC != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(MonitorTemperatureC);
      }
      if (OutputPercent != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(OutputPercent);
      }
      if (RadiatorTemperatureC != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(RadiatorTemperatureC);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree with WriteTo. An instance with every field set, and both enums small enough for
      // one varint byte, costs 2 + 3 + 3 + 5 × 6 = 38 bytes: one tag byte for field 10 and two for
      // every later field.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (IsOvertHeat != false) {
        size += 2 + 1;
      }
      if (TargetTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (ConstantOutputPercent != 0F) {
        size += 2 + 4;
      }
      if (MonitorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (OutputPercent != 0F) {
        size += 2 + 4;
      }
      if (RadiatorTemperatureC != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Q1RFCTemperatureStatus other) {
      // A null argument is ignored. Below, only non-default values overwrite, so a merge cannot
      // reset a field to 0, false or 0F.
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
      if (other.IsOvertHeat != false) {
        IsOvertHeat = other.IsOvertHeat;
      }
      if (other.TargetTemperatureC != 0F) {
        TargetTemperatureC = other.TargetTemperatureC;
      }
      if (other.ConstantOutputPercent != 0F) {
        ConstantOutputPercent = other.ConstantOutputPercent;
      }
      if (other.MonitorTemperatureC != 0F) {
        MonitorTemperatureC = other.MonitorTemperatureC;
      }
      if (other.OutputPercent != 0F) {
        OutputPercent = other.OutputPercent;
      }
      if (other.RadiatorTemperatureC != 0F) {
        RadiatorTemperatureC = other.RadiatorTemperatureC;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input. Unlisted tags, including a known
      // field number with a different wire type, are skipped and lost.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The integer is cast unchecked, so an undefined control status is stored as it is and
            // counts as no fault in HasQ1RFHWError.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            // An undefined sensor status value is stored as it is and, not being None, makes
            // HasQ1RFHWError return true.
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 240: {
            IsOvertHeat = input.ReadBool();
            break;
          }
          // Tag 325 is field 40 with wire type 5; the four payload bytes are read as a
          // little-endian float.
          case 325: {
            TargetTemperatureC = input.ReadFloat();
            break;
          }
          case 405: {
            ConstantOutputPercent = input.ReadFloat();
            break;
          }
          case 485: {
            MonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 565: {
            OutputPercent = input.ReadFloat();
            break;
          }
          case 645: {
            RadiatorTemperatureC = input.ReadFloat();
            break;
          }
        }
      }
    }

    }
}

#endregion Designer generated code
