/*
 * Holds the temperature status of two column ovens as Protocol Buffers messages: control and
 * sensor status enums, an overheat flag, target and monitored temperatures in Celsius, output
 * percentages and a raw monitor reading. Each class converts to and from the Google.Protobuf wire
 * format. WriteTo emits only fields that differ from their default, CalculateSize predicts exactly
 * those bytes, and MergeFrom(CodedInputStream) reads tags back into the same fields, skipping any
 * it does not know. Parser creates a fresh instance and fills it through MergeFrom, while
 * Descriptor links each class to its entry in the shared reflection descriptor. Both classes hold
 * only value-type fields, so instances share no state and Clone gives fully independent copies.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// iSカラムオーブン(MSNT)温度ステータス
  /// </summary>
  public sealed partial class ISTemperatureStatusMSNT : pb::IMessage<ISTemperatureStatusMSNT> {
    /// <summary>
    /// One parser is shared by all callers; its factory lambda creates a new empty message for each
    /// parse, so parsed results never share an instance.
    /// </summary>
    private static readonly pb::MessageParser<ISTemperatureStatusMSNT> _parser = new pb::MessageParser<ISTemperatureStatusMSNT>(() => new ISTemperatureStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ISTemperatureStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 is this message's position in the reflection descriptor's list of message types,
      // which follows declaration order; if messages are reordered in the descriptor, this index
      // must change with them or the class is bound to the wrong schema.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation, so code holding only an IMessage gets the same
      // descriptor as code using the static property.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ISTemperatureStatusMSNT() {
      // OnConstruction is a partial method; when no other part of the class supplies a body, this
      // call does nothing.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ISTemperatureStatusMSNT(ISTemperatureStatusMSNT other) : this() {
      // Chaining to this() means copies also run the OnConstruction hook. Every field is an enum,
      // bool, float or uint, so plain assignment gives a copy that shares nothing with the source.
      status_ = other.status_;
      sensorStatus_ = other.sensorStatus_;
      isOvertHeat_ = other.isOvertHeat_;
      targetTemperatureC_ = other.targetTemperatureC_;
      constantOutputPercent_ = other.constantOutputPercent_;
      monitorTemperatureC_ = other.monitorTemperatureC_;
      outputPercent_ = other.outputPercent_;
      monitorTemperatureAdForDebug_ = other.monitorTemperatureAdForDebug_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ISTemperatureStatusMSNT Clone() {
      return new ISTemperatureStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Zero is the proto3 default; while a field holds its default it is left out of WriteTo,
    /// CalculateSize and GetHashCode, and MergeFrom(message) does not copy it.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "sensor_status" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.SensorStatusMSNT sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.SensorStatusMSNT SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "is_overt_heat" field.</summary>
    public const int IsOvertHeatFieldNumber = 30;
    private bool isOvertHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsOvertHeat {
      get { return isOvertHeat_; }
      set {
        isOvertHeat_ = value;
      }
    }

    /// <summary>Field number for the "target_temperature_c" field.</summary>
    public const int TargetTemperatureCFieldNumber = 40;
    /// <summary>
    /// Temperatures and percentages are 32-bit floats, written on the wire as fixed four-byte
    /// values with wire type 5.
    /// </summary>
    private float targetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TargetTemperatureC {
      get { return targetTemperatureC_; }
      set {
        targetTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "constant_output_percent" field.</summary>
    public const int ConstantOutputPercentFieldNumber = 50;
    private float constantOutputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float ConstantOutputPercent {
      get { return constantOutputPercent_; }
      set {
        constantOutputPercent_ = value;
      }
    }

    /// <summary>Field number for the "monitor_temperature_c" field.</summary>
    public const int MonitorTemperatureCFieldNumber = 60;
    private float monitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float MonitorTemperatureC {
      get { return monitorTemperatureC_; }
      set {
        monitorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "output_percent" field.</summary>
    public const int OutputPercentFieldNumber = 70;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    /// <summary>Field number for the "monitor_temperature_ad_for_debug" field.</summary>
    public const int MonitorTemperatureAdForDebugFieldNumber = 80;
    /// <summary>
    /// Written as an unsigned varint, so its encoded length grows with the value: one byte up to
    /// 127, two bytes up to 16383, and at most five bytes.
    /// </summary>
    private uint monitorTemperatureAdForDebug_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint MonitorTemperatureAdForDebug {
      get { return monitorTemperatureAdForDebug_; }
      set {
        monitorTemperatureAdForDebug_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not this type becomes null through the as cast, so the typed overload
      // returns false for it.
      return Equals(other as ISTemperatureStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ISTemperatureStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same-instance shortcut; after it, fields are compared in field-number order and the first
      // difference returns false.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (IsOvertHeat != other.IsOvertHeat) return false;
      if (TargetTemperatureC != other.TargetTemperatureC) return false;
      if (ConstantOutputPercent != other.ConstantOutputPercent) return false;
      if (MonitorTemperatureC != other.MonitorTemperatureC) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (MonitorTemperatureAdForDebug != other.MonitorTemperatureAdForDebug) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Because defaults are skipped
      // exactly as in WriteTo, two messages whose fields compare equal get the same hash.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (IsOvertHeat != false) hash ^= IsOvertHeat.GetHashCode();
      if (TargetTemperatureC != 0F) hash ^= TargetTemperatureC.GetHashCode();
      if (ConstantOutputPercent != 0F) hash ^= ConstantOutputPercent.GetHashCode();
      if (MonitorTemperatureC != 0F) hash ^= MonitorTemperatureC.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (MonitorTemperatureAdForDebug != 0) hash ^= MonitorTemperatureAdForDebug.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Returns the JSON form of the message for logs and debugging; it is not the binary wire
      // format produced by WriteTo.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits and ORed with the wire type: Status
      // is field 10 as a varint (type 0), so 10 << 3 = 80, which fits in one byte.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (SensorStatus != 0) {
        // Field numbers from 16 up need a two-byte varint tag: 20 << 3 = 160, whose low seven bits
        // with the continuation bit set give 160 and whose remaining bits give 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (IsOvertHeat != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsOvertHeat);
      }
      if (TargetTemperatureC != 0F) {
        // Floats use wire type 5: 40 << 3 | 5 = 325, encoded as the varint bytes 197 and 2.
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
      if (MonitorTemperatureAdForDebug != 0) {
        // Field 80 as a varint: 80 << 3 = 640, encoded as 128 (low bits zero plus continuation
        // bit) and 5.
        output.WriteRawTag(128, 5);
        output.WriteUInt32(MonitorTemperatureAdForDebug);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo, because Google.Protobuf sizes output buffers and
      // length prefixes from this result before writing. The leading 1 or 2 in each term is the
      // tag length that matches the raw tag bytes in WriteTo.
      int size = 0;
      if (Status != 0) {
        // Enums are encoded as int32 varints, so a negative enum value costs ten bytes here and in
        // WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (IsOvertHeat != false) {
        // A bool is a one-byte varint after its two-byte tag.
        size += 2 + 1;
      }
      if (TargetTemperatureC != 0F) {
        // A float always takes four bytes whatever its value, so each float term is the constant 2
        // + 4.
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
      if (MonitorTemperatureAdForDebug != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MonitorTemperatureAdForDebug);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ISTemperatureStatusMSNT other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default source fields are copied, so merging can set a value but never reset one
      // to zero or false; for example, a TargetTemperatureC of 25 stays 25 when merged with a
      // source holding 0. To clear a field, assign it directly.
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
      if (other.MonitorTemperatureAdForDebug != 0) {
        MonitorTemperatureAdForDebug = other.MonitorTemperatureAdForDebug;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. The tag comes back as the
      // decoded varint, so the cases compare against combined field-number-and-wire-type values
      // such as 160 for SensorStatus, not the written bytes 160 and 1.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed, including a known field number that arrives with a different wire
            // type, are skipped so that parsing continues past them.
            input.SkipLastField();
            break;
          case 80: {
            // The int is cast without a range check, so an enum number this code does not define
            // is kept as it stands.
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            sensorStatus_ = (global::Calvetix.MIVILIA.Device.SensorStatusMSNT) input.ReadEnum();
            break;
          }
          case 240: {
            // Unlike MergeFrom(message), a field present in the stream is assigned even when its
            // value is zero or false, and if the same tag appears twice the later value wins.
            IsOvertHeat = input.ReadBool();
            break;
          }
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
          case 640: {
            // Tag 640 is field 80 with wire type 0; the matching bytes written by WriteTo are 128
            // and 5.
            MonitorTemperatureAdForDebug = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// iFカラムオーブン(MSNT)温度ステータス
  /// </summary>
  public sealed partial class IFTemperatureStatusMSNT : pb::IMessage<IFTemperatureStatusMSNT> {
    /// <summary>
    /// Same shared-parser pattern as the iS message, building a fresh IFTemperatureStatusMSNT for
    /// each parse.
    /// </summary>
    private static readonly pb::MessageParser<IFTemperatureStatusMSNT> _parser = new pb::MessageParser<IFTemperatureStatusMSNT>(() => new IFTemperatureStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<IFTemperatureStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 is the entry right after the iS message in the descriptor's message list; both
      // indices depend on that order.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IFTemperatureStatusMSNT() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IFTemperatureStatusMSNT(IFTemperatureStatusMSNT other) : this() {
      status_ = other.status_;
      sensorStatus_ = other.sensorStatus_;
      isOvertHeat_ = other.isOvertHeat_;
      // Besides the fields it shares with the iS message, the copy also carries the
      // protecting-circuit status and the protection sensor status.
      protectingCircuitStatus_ = other.protectingCircuitStatus_;
      protectionSensorStatus_ = other.protectionSensorStatus_;
      targetTemperatureC_ = other.targetTemperatureC_;
      constantOutputPercent_ = other.constantOutputPercent_;
      monitorTemperatureC_ = other.monitorTemperatureC_;
      outputPercent_ = other.outputPercent_;
      monitorTemperatureAdForDebug_ = other.monitorTemperatureAdForDebug_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IFTemperatureStatusMSNT Clone() {
      return new IFTemperatureStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "sensor_status" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.SensorStatusMSNT sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.SensorStatusMSNT SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "is_overt_heat" field.</summary>
    public const int IsOvertHeatFieldNumber = 30;
    private bool isOvertHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsOvertHeat {
      get { return isOvertHeat_; }
      set {
        isOvertHeat_ = value;
      }
    }

    /// <summary>Field number for the "protecting_circuit_status" field.</summary>
    public const int ProtectingCircuitStatusFieldNumber = 40;
    /// <summary>
    /// With this field at number 40, every later field has a different number than its namesake in
    /// the iS message, so the two messages share wire layout only for fields 10 to 30.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ProtectingCircuitStatusMSNT protectingCircuitStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.ProtectingCircuitStatusMSNT ProtectingCircuitStatus {
      get { return protectingCircuitStatus_; }
      set {
        protectingCircuitStatus_ = value;
      }
    }

    /// <summary>Field number for the "protection_sensor_status" field.</summary>
    public const int ProtectionSensorStatusFieldNumber = 50;
    /// <summary>
    /// Uses the same sensor status enum as field 20, so both sensor fields take the same set of
    /// values.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.SensorStatusMSNT protectionSensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.SensorStatusMSNT ProtectionSensorStatus {
      get { return protectionSensorStatus_; }
      set {
        protectionSensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "target_temperature_c" field.</summary>
    public const int TargetTemperatureCFieldNumber = 60;
    private float targetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TargetTemperatureC {
      get { return targetTemperatureC_; }
      set {
        targetTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "constant_output_percent" field.</summary>
    public const int ConstantOutputPercentFieldNumber = 70;
    private float constantOutputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float ConstantOutputPercent {
      get { return constantOutputPercent_; }
      set {
        constantOutputPercent_ = value;
      }
    }

    /// <summary>Field number for the "monitor_temperature_c" field.</summary>
    public const int MonitorTemperatureCFieldNumber = 80;
    private float monitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float MonitorTemperatureC {
      get { return monitorTemperatureC_; }
      set {
        monitorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "output_percent" field.</summary>
    public const int OutputPercentFieldNumber = 90;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    /// <summary>Field number for the "monitor_temperature_ad_for_debug" field.</summary>
    public const int MonitorTemperatureAdForDebugFieldNumber = 110;
    /// <summary>
    /// Field 110 gives tag 110 &lt;&lt; 3 = 880, written as the bytes 240 and 6; no field in this
    /// message uses number 100, so such a tag falls to the skip branch.
    /// </summary>
    private uint monitorTemperatureAdForDebug_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint MonitorTemperatureAdForDebug {
      get { return monitorTemperatureAdForDebug_; }
      set {
        monitorTemperatureAdForDebug_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as IFTemperatureStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(IFTemperatureStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (IsOvertHeat != other.IsOvertHeat) return false;
      if (ProtectingCircuitStatus != other.ProtectingCircuitStatus) return false;
      if (ProtectionSensorStatus != other.ProtectionSensorStatus) return false;
      if (TargetTemperatureC != other.TargetTemperatureC) return false;
      if (ConstantOutputPercent != other.ConstantOutputPercent) return false;
      if (MonitorTemperatureC != other.MonitorTemperatureC) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (MonitorTemperatureAdForDebug != other.MonitorTemperatureAdForDebug) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Covers the same ten fields as Equals, including both protection enums, with defaults left
      // out as in WriteTo.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (IsOvertHeat != false) hash ^= IsOvertHeat.GetHashCode();
      if (ProtectingCircuitStatus != 0) hash ^= ProtectingCircuitStatus.GetHashCode();
      if (ProtectionSensorStatus != 0) hash ^= ProtectionSensorStatus.GetHashCode();
      if (TargetTemperatureC != 0F) hash ^= TargetTemperatureC.GetHashCode();
      if (ConstantOutputPercent != 0F) hash ^= ConstantOutputPercent.GetHashCode();
      if (MonitorTemperatureC != 0F) hash ^= MonitorTemperatureC.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (MonitorTemperatureAdForDebug != 0) hash ^= MonitorTemperatureAdForDebug.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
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
      if (ProtectingCircuitStatus != 0) {
        // Field 40 as a varint enum: 40 << 3 = 320, written as 192 and 2. In the iS message field
        // 40 is a float with tag 325, so that value, read by this parser, falls to the default
        // branch and is skipped.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) ProtectingCircuitStatus);
      }
      if (ProtectionSensorStatus != 0) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) ProtectionSensorStatus);
      }
      if (TargetTemperatureC != 0F) {
        // Field 60 as a float gives tag 485, the same tag the iS message uses for
        // MonitorTemperatureC; bytes of one message parsed as the other would move the monitored
        // temperature into TargetTemperatureC without any error.
        output.WriteRawTag(229, 3);
        output.WriteFloat(TargetTemperatureC);
      }
      if (ConstantOutputPercent != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(ConstantOutputPercent);
      }
      if (MonitorTemperatureC != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(MonitorTemperatureC);
      }
      if (OutputPercent != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(OutputPercent);
      }
      if (MonitorTemperatureAdForDebug != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(MonitorTemperatureAdForDebug);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Adds two-byte tags for the two protection enums; every term still mirrors one branch of
      // WriteTo, so a field added in one method must be added in the other.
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
      if (ProtectingCircuitStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ProtectingCircuitStatus);
      }
      if (ProtectionSensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ProtectionSensorStatus);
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
      if (MonitorTemperatureAdForDebug != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MonitorTemperatureAdForDebug);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(IFTemperatureStatusMSNT other) {
      // As in the iS message, zero or false fields in the source leave this message's values
      // untouched.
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
      if (other.ProtectingCircuitStatus != 0) {
        ProtectingCircuitStatus = other.ProtectingCircuitStatus;
      }
      if (other.ProtectionSensorStatus != 0) {
        ProtectionSensorStatus = other.ProtectionSensorStatus;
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
      if (other.MonitorTemperatureAdForDebug != 0) {
        MonitorTemperatureAdForDebug = other.MonitorTemperatureAdForDebug;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Cases match the raw tags written above: enums at 320 and 400, and floats from 485 to 725
      // in steps of 80, because field numbers 10 apart become tags 80 apart after the three-bit
      // shift.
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
            sensorStatus_ = (global::Calvetix.MIVILIA.Device.SensorStatusMSNT) input.ReadEnum();
            break;
          }
          case 240: {
            IsOvertHeat = input.ReadBool();
            break;
          }
          case 320: {
            protectingCircuitStatus_ = (global::Calvetix.MIVILIA.Device.ProtectingCircuitStatusMSNT) input.ReadEnum();
            break;
          }
          case 400: {
            // Stored in the same enum type as SensorStatus; as with the other enums, an undefined
            // number is kept without a check.
            protectionSensorStatus_ = (global::Calvetix.MIVILIA.Device.SensorStatusMSNT) input.ReadEnum();
            break;
          }
          case 485: {
            TargetTemperatureC = input.ReadFloat();
            break;
          }
          case 565: {
            ConstantOutputPercent = input.ReadFloat();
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
          case 880: {
            // Tag 880 is field 110 as a varint; the matching bytes written by WriteTo are 240 and
            // 6.
            MonitorTemperatureAdForDebug = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
