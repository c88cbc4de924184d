/*
 * Holds one snapshot of drying-gas control values as a protobuf message and converts it to and
 * from the protobuf binary wire format. The ten fields are plain enum and float backing fields.
 * WriteTo and CalculateSize emit only fields that differ from zero, in ascending field-number
 * order, and the stream overload of MergeFrom reads them back by matching fixed tags. Equals,
 * GetHashCode, Clone, WriteTo, CalculateSize and both MergeFrom overloads each handle all ten
 * fields, so a new field must be added to every one of them. HasDryingGasHWError reduces the
 * sensor and control states to one hardware-fault flag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// 乾燥ガスステータス
  /// </summary>
  public sealed class DryingGasStatus : pb::IMessage<DryingGasStatus> {
    /// <summary>
    /// Shared by all callers; the factory gives the parser a fresh empty instance for each parse,
    /// which it then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DryingGasStatus> _parser = new pb::MessageParser<DryingGasStatus>(() => new DryingGasStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DryingGasStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 20 is this message's position among the message types of the reflection file
      // descriptor; it has to stay in step with that descriptor, or reflection-based tools such as
      // the JSON formatter will read the wrong field list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DryingGasStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DryingGasStatus(DryingGasStatus other) : this() {
      // Every field is an enum or a float, so plain assignment gives a copy that shares no state
      // with the source.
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
    public DryingGasStatus Clone() {
      // The copy constructor does the work, so changing the clone leaves this instance untouched.
      return new DryingGasStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Zero is the proto3 default: a zero status is never written to the wire, and it is what a
    /// parsed message keeps when the field is absent.
    /// </summary>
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

    /// <summary>Field number for the "sensor_status" field.</summary>
    public const int SensorStatusFieldNumber = 20;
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
    public const int TargetPressKPaFieldNumber = 30;
    /// <summary>
    /// Floats default to 0, and as with every field here, 0 counts as unset and is left off the
    /// wire; -0 compares equal to 0, so it is skipped too.
    /// </summary>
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
    public const int TargetFlowLperminFieldNumber = 40;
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
    public const int ConstOutPercentFieldNumber = 50;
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
    public const int MonitorPressKPaFieldNumber = 60;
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
    public const int MonitorFlowLperminFieldNumber = 70;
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
    public const int OutputPercentFieldNumber = 80;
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

    /// <summary>Field number for the "line" field.</summary>
    public const int LineFieldNumber = 90;
    /// <summary>
    /// Field 90 appears only in this message; it is written as a varint with tag 90 &lt;&lt; 3 | 0
    /// = 720, encoded as the bytes 208, 5.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.DryingGasFlowDirection line_ = 0;
    /// <summary>
    /// ガス経路
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.DryingGasFlowDirection Line {
      get { return line_; }
      set {
        line_ = value;
      }
    }

    /// <summary>Field number for the "total_gas_flow_l" field.</summary>
    public const int TotalGasFlowLFieldNumber = 100;
    /// <summary>
    /// Field 100 with wire type 5 (fixed 32-bit) gives the tag 100 &lt;&lt; 3 | 5 = 805, sent as
    /// bytes 165, 6 because 805 = 6 × 128 + 37 and 37 | 128 = 165.
    /// </summary>
    private float totalGasFlowL_;
    /// <summary>
    /// ガス経路切替バルブ通過後の全ガス流量[l/min]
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
      // The as-cast yields null for any other type, and the typed overload reports null as
      // unequal.
      return Equals(other as DryingGasStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DryingGasStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same-instance shortcut; it is also the only way an instance holding NaN in a float field
      // can be equal to anything, since NaN != NaN makes the field checks below fail.
      if (ReferenceEquals(other, this)) {
        return true;
      }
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
      // Starts at 1 and XORs in the hash of each non-zero field, so a default instance hashes to
      // 1. Zero fields are skipped to match their being treated as absent elsewhere.
      int hash = 1;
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
      // Produces JSON text for debugging, built from the descriptor rather than from the wire
      // bytes.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is guarded by the same zero test used in CalculateSize, so the size computed
      // there matches the bytes written here.
      if (Status != 0) {
        // Tag 80 = field 10 << 3 | wire type 0 (varint); it is below 128, so it fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (SensorStatus != 0) {
        // Field 20 as a varint gives tag 160, which takes two varint bytes: the low seven bits 32
        // with the continuation bit set make 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (TargetPressKPa != 0F) {
        // Field 30 with wire type 5 gives 245, written as 245, 1; the float itself follows as four
        // little-endian bytes.
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetPressKPa);
      }
      if (TargetFlowLpermin != 0F) {
        // Every later float tag follows the same rule: field 40 gives 325 = 2 × 128 + 69, so the
        // bytes are 69 | 128 = 197 and 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TargetFlowLpermin);
      }
      if (ConstOutPercent != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(ConstOutPercent);
      }
      if (MonitorPressKPa != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(MonitorPressKPa);
      }
      if (MonitorFlowLpermin != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(MonitorFlowLpermin);
      }
      if (OutputPercent != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(OutputPercent);
      }
      if (Line != 0) {
        output.WriteRawTag(208, 5);
        output.WriteEnum((int) Line);
      }
      if (TotalGasFlowL != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(TotalGasFlowL);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly: one tag byte for field 10 and two for every other field,
      // because all their tags are 128 or more.
      int size = 0;
      if (Status != 0) {
        // ComputeEnumSize returns the varint length of the enum's integer value, for example 1
        // byte for values 1 to 127.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (TargetPressKPa != 0F) {
        // Two tag bytes plus a fixed four-byte float.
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
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Line);
      }
      if (TotalGasFlowL != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DryingGasStatus other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-zero source fields overwrite. A field the source holds at zero cannot reset a
      // value here, because zero means unset in this format.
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
      // ReadTag returns 0 at the end of input, which ends the loop; if a tag repeats, the later
      // value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, and so is a known field number that arrives
            // with a different wire type. Re-serializing this message therefore drops them.
            input.SkipLastField();
            break;
          case 80: {
            // The enum value is cast without a range check, so a number with no named member is
            // stored as it is.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 245: {
            // Float tags here are the two-byte values from WriteTo read back as one varint: 245
            // for field 30, 325 for field 40, and so on up to 805 for field 100.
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
            // Tag 720 is field 90 as a varint, matching the bytes 208, 5 written in WriteTo.
            line_ = (global::Calvetix.SYLEDOR.Device.DryingGasFlowDirection) input.ReadEnum();
            break;
          }
          case 805: {
            TotalGasFlowL = input.ReadFloat();
            break;
          }
        }
      }
    }

    public bool HasDryingGasHWError()
    {
      // True when the sensor state is anything other than Normal, or when the control state is one
      // of the three listed states; Line and the measured or target values play no part.
      return SensorStatus != SensorStatus.Normal || Status == ControlStatus.OffCannotOn || Status == ControlStatus.OnCannotOff || Status == ControlStatus.MonitoringError;
    }
  }

}

#endregion Designer generated code
