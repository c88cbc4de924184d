/*
 * Holds one snapshot of heating-gas control values as a protobuf message and moves it to and from
 * the protobuf binary wire format. The layout follows the drying-gas message, except that a
 * connection state takes field 20 and there is no flow-direction field. As a result, every field
 * from the sensor state through the output rate sits ten field numbers higher here, and bytes of
 * one message read as the other would land in the wrong fields. WriteTo and CalculateSize skip
 * zero fields, the stream MergeFrom matches fixed tags, and HasHeatingGasHWError folds the sensor
 * and control states into one fault flag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// 加熱ガスステータス
  /// </summary>
  public sealed class HeatingGasStatus : pb::IMessage<HeatingGasStatus> {
    /// <summary>
    /// One parser instance is shared; its factory supplies a new empty message per parse, which is
    /// then filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<HeatingGasStatus> _parser = new pb::MessageParser<HeatingGasStatus>(() => new HeatingGasStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HeatingGasStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 21 is this message's slot in the reflection file descriptor's message list, and it
      // must match that descriptor for reflection and JSON formatting to see the right fields.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeatingGasStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeatingGasStatus(HeatingGasStatus other) : this() {
      // All ten fields are enums or floats, so assigning them copies the whole state and the new
      // instance shares nothing with the source.
      status_ = other.status_;
      connectionStatus_ = other.connectionStatus_;
      sensorStatus_ = other.sensorStatus_;
      targetPressKPa_ = other.targetPressKPa_;
      targetFlowLpermin_ = other.targetFlowLpermin_;
      constOutPercent_ = other.constOutPercent_;
      monitorPressKPa_ = other.monitorPressKPa_;
      monitorFlowLpermin_ = other.monitorFlowLpermin_;
      outputPercent_ = other.outputPercent_;
      totalGasFlowL_ = other.totalGasFlowL_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeatingGasStatus Clone() {
      // Because the copy constructor copies value fields only, the clone can be changed freely
      // without affecting this instance.
      return new HeatingGasStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    /// <summary>
    /// 制御ステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "connection_status" field.</summary>
    public const int ConnectionStatusFieldNumber = 20;
    /// <summary>
    /// Zero is the default and is treated as unset: it is omitted by WriteTo, ignored by the
    /// message-merge overload and left out of the hash.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ConnectionStatus connectionStatus_ = 0;
    /// <summary>
    /// 接続ステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ConnectionStatus ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "sensor_status" field.</summary>
    public const int SensorStatusFieldNumber = 30;
    /// <summary>
    /// Field 30 here, not 20 as in the drying-gas message, so its tag is 240 rather than 160.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = 0;
    /// <summary>
    /// センサーステータス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "target_press_kpa" field.</summary>
    public const int TargetPressKPaFieldNumber = 40;
    private float targetPressKPa_;
    /// <summary>
    /// 目標圧力値[kPa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetPressKPa {
      get { return targetPressKPa_; }
      set {
        targetPressKPa_ = value;
      }
    }

    /// <summary>Field number for the "target_flow_lpermin" field.</summary>
    public const int TargetFlowLperminFieldNumber = 50;
    private float targetFlowLpermin_;
    /// <summary>
    /// 流量目標値[l/min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetFlowLpermin {
      get { return targetFlowLpermin_; }
      set {
        targetFlowLpermin_ = value;
      }
    }

    /// <summary>Field number for the "const_out_percent" field.</summary>
    public const int ConstOutPercentFieldNumber = 60;
    private float constOutPercent_;
    /// <summary>
    ///一定出力異常時の出力率[%]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ConstOutPercent {
      get { return constOutPercent_; }
      set {
        constOutPercent_ = value;
      }
    }

    /// <summary>Field number for the "monitor_press_kpa" field.</summary>
    public const int MonitorPressKPaFieldNumber = 70;
    private float monitorPressKPa_;
    /// <summary>
    /// 現在の圧力値[kPa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorPressKPa {
      get { return monitorPressKPa_; }
      set {
        monitorPressKPa_ = value;
      }
    }

    /// <summary>Field number for the "monitor_flow_lpermin" field.</summary>
    public const int MonitorFlowLperminFieldNumber = 80;
    private float monitorFlowLpermin_;
    /// <summary>
    /// 現在の流量値[l/min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorFlowLpermin {
      get { return monitorFlowLpermin_; }
      set {
        monitorFlowLpermin_ = value;
      }
    }

    /// <summary>Field number for the "output_percent" field.</summary>
    public const int OutputPercentFieldNumber = 90;
    private float outputPercent_;
    /// <summary>
    /// 現在の出力率[%]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    /// <summary>Field number for the "total_gas_flow_l" field.</summary>
    public const int TotalGasFlowLFieldNumber = 100;
    /// <summary>
    /// The last field is 100 in both gas messages, so its tag, 805, is the same in each.
    /// </summary>
    private float totalGasFlowL_;
    /// <summary>
    /// ガス経路切替バルブ通過前の全ガス流量[l/min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TotalGasFlowL {
      get { return totalGasFlowL_; }
      set {
        totalGasFlowL_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a HeatingGasStatus becomes null through the cast and compares
      // unequal.
      return Equals(other as HeatingGasStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HeatingGasStatus other) {
      // Null is never equal to an instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Identity check first; apart from saving work, it is the only path to true when a float
      // field holds NaN, because NaN never equals itself in the comparisons below.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (TargetPressKPa != other.TargetPressKPa) return false;
      if (TargetFlowLpermin != other.TargetFlowLpermin) return false;
      if (ConstOutPercent != other.ConstOutPercent) return false;
      if (MonitorPressKPa != other.MonitorPressKPa) return false;
      if (MonitorFlowLpermin != other.MonitorFlowLpermin) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (TotalGasFlowL != other.TotalGasFlowL) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The XOR of the non-zero fields' hashes, seeded with 1; zero fields add nothing, so a
      // default instance hashes to 1, and 0 and -0, which Equals treats as equal, hash alike.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (ConnectionStatus != 0) hash ^= ConnectionStatus.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (TargetPressKPa != 0F) hash ^= TargetPressKPa.GetHashCode();
      if (TargetFlowLpermin != 0F) hash ^= TargetFlowLpermin.GetHashCode();
      if (ConstOutPercent != 0F) hash ^= ConstOutPercent.GetHashCode();
      if (MonitorPressKPa != 0F) hash ^= MonitorPressKPa.GetHashCode();
      if (MonitorFlowLpermin != 0F) hash ^= MonitorFlowLpermin.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (TotalGasFlowL != 0F) hash ^= TotalGasFlowL.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON text for logs and debugging, produced through the message descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, and each is guarded by the same zero test
      // as in CalculateSize, so the two stay in agreement.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (ConnectionStatus != 0) {
        // Field 20 as a varint: 20 << 3 | 0 = 160, which is 128 or more, so it is written as two
        // bytes, 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (SensorStatus != 0) {
        // Field 30 as a varint gives 240 = 1 × 128 + 112; the low byte 112 with the continuation
        // bit is 240, followed by 1.
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (TargetPressKPa != 0F) {
        // Field 40, fixed 32-bit: 40 << 3 | 5 = 325 = 2 × 128 + 69, written as 197, 2 and followed
        // by the four float bytes.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TargetPressKPa);
      }
      if (TargetFlowLpermin != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(TargetFlowLpermin);
      }
      if (ConstOutPercent != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(ConstOutPercent);
      }
      if (MonitorPressKPa != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(MonitorPressKPa);
      }
      if (MonitorFlowLpermin != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(MonitorFlowLpermin);
      }
      if (OutputPercent != 0F) {
        // Field 90 is a float here, so its tag is 725 (bytes 213, 5), not the varint tag 720 that
        // field 90 has in the drying-gas message.
        output.WriteRawTag(213, 5);
        output.WriteFloat(OutputPercent);
      }
      if (TotalGasFlowL != 0F) {
        // 805 = 6 × 128 + 37, so the bytes are 37 | 128 = 165 and 6.
        output.WriteRawTag(165, 6);
        output.WriteFloat(TotalGasFlowL);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Adds up exactly what WriteTo would emit, so a caller can size a buffer before writing.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ConnectionStatus != 0) {
        // Two tag bytes, since 160 is at least 128, plus the varint length of the enum value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionStatus);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (TargetPressKPa != 0F) {
        // Two tag bytes plus four bytes for the float, whatever its value.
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
      if (TotalGasFlowL != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HeatingGasStatus other) {
      // Merging from null is a no-op.
      if (other == null) {
        return;
      }
      // Copies only fields that are non-zero in the source, so a zero in the source can never
      // clear a value already held here.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.ConnectionStatus != 0) {
        ConnectionStatus = other.ConnectionStatus;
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
      if (other.TotalGasFlowL != 0F) {
        TotalGasFlowL = other.TotalGasFlowL;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; a field seen twice keeps its last
      // value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed, including a listed field number sent with an unexpected wire
            // type, is skipped and discarded rather than kept for re-serialization.
            input.SkipLastField();
            break;
          case 80: {
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            // Enum values are cast straight from the integer with no range check, so an unnamed
            // number is kept as it is.
            connectionStatus_ = (global::Calvetix.SYLEDOR.Device.ConnectionStatus) input.ReadEnum();
            break;
          }
          case 240: {
            // Tag 240 is field 30 as a varint, matching the bytes 240, 1 written by WriteTo.
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 325: {
            // The float tags are the varint values of the two-byte tags in WriteTo: 325 for field
            // 40, rising by 80 per ten field numbers up to 805 for field 100.
            TargetPressKPa = input.ReadFloat();
            break;
          }
          case 405: {
            TargetFlowLpermin = input.ReadFloat();
            break;
          }
          case 485: {
            ConstOutPercent = input.ReadFloat();
            break;
          }
          case 565: {
            MonitorPressKPa = input.ReadFloat();
            break;
          }
          case 645: {
            MonitorFlowLpermin = input.ReadFloat();
            break;
          }
          case 725: {
            // 725 is field 90 with the fixed 32-bit wire type.
            OutputPercent = input.ReadFloat();
            break;
          }
          case 805: {
            TotalGasFlowL = input.ReadFloat();
            break;
          }
        }
      }
    }

    public bool HasHeatingGasHWError()
    {
      // ConnectionStatus is not consulted, so a connection state alone never makes this true; only
      // a non-Normal sensor state or one of the three listed control states does.
      return SensorStatus != SensorStatus.Normal || Status == ControlStatus.OffCannotOn || Status == ControlStatus.OnCannotOff || Status == ControlStatus.MonitoringError;
    }
  }

}

#endregion Designer generated code
