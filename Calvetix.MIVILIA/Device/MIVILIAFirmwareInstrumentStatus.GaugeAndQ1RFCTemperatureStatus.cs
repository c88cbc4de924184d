/*
 * Defines three status messages that use the Google.Protobuf runtime: PGStatusMSNT, IGStatusMSNT
 * and Q1RFCTemperatureStatusMSNT. Each one holds only enum, float, bool or uint fields, and each
 * follows the same cycle. The static Parser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream). WriteTo and CalculateSize produce the proto3 wire form, and they
 * leave out every field that still has its default value. Equals, GetHashCode and MergeFrom(other)
 * all treat zero, 0F and false as "unset", so a merge can never clear a field back to its default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// Message with two enum fields and one float. Each of the three is serialized only when it
  /// differs from its default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PGStatusMSNT : pb::IMessage<PGStatusMSNT> {
    /// <summary>
    /// Created once per type. The factory lambda gives each parse its own new instance, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<PGStatusMSNT> _parser = new pb::MessageParser<PGStatusMSNT>(() => new PGStatusMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<PGStatusMSNT> Parser { get { return _parser; } }

    /// <summary>
    /// The schema for this type is entry 14 in the file descriptor's message list. Changing the
    /// order of messages in that list would point this at the wrong schema.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PGStatusMSNT() {
    }

    /// <summary>
    /// Every field is a value type, so copying them one by one leaves the copy fully independent of
    /// the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PGStatusMSNT(PGStatusMSNT other) : this() {
      connectionStatus_ = other.connectionStatus_;
      sensorStatus_ = other.sensorStatus_;
      pressurePa_ = other.pressurePa_;
    }

    /// <summary>
    /// Deep copy via the copy constructor. Changing the clone never affects this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PGStatusMSNT Clone() {
      return new PGStatusMSNT(this);
    }

    /// <summary>Field number for the "connectionStatus" field.</summary>
    public const int ConnectionStatusFieldNumber = 10;
    /// <summary>
    /// Enum fields start at numeric 0, the proto3 default. Zero is also the value that WriteTo,
    /// GetHashCode and MergeFrom treat as "not set".
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT connectionStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "sensorStatus" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.SensorStatusMSNT sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.SensorStatusMSNT SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "pressure_Pa" field.</summary>
    public const int PressurePaFieldNumber = 30;
    /// <summary>
    /// The float starts at 0F, which counts as "not set". Negative zero compares equal to 0F, so it
    /// is also left out when the message is written.
    /// </summary>
    private float pressurePa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float PressurePa {
      get { return pressurePa_; }
      set {
        pressurePa_ = value;
      }
    }

    /// <summary>
    /// The "as" cast gives null for any other type, so comparing against a different type returns
    /// false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as PGStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PGStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field with !=. For floats this means NaN never matches NaN, so two
      // separate copies holding NaN are unequal, while an instance still equals itself through the
      // reference check above.
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (PressurePa != other.PressurePa) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only the non-default fields. This matches the fields that Equals
      // can tell apart, so equal messages get equal hashes.
      int hash = 1;
      if (ConnectionStatus != 0) hash ^= ConnectionStatus.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (PressurePa != 0F) hash ^= PressurePa.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging. It is not meant as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // A field is written only when it is non-default, so an all-default message serializes to
      // zero bytes.
      if (ConnectionStatus != 0) {
        // The wire tag is (field number << 3) | wire type. Field 10 as a varint gives 10<<3|0 =
        // 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (SensorStatus != 0) {
        // Field 20 as a varint gives 160. That is 128 or more, so the tag is written as the two
        // varint bytes 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (PressurePa != 0F) {
        // Field 30 as a fixed 32-bit value gives 30<<3|5 = 245, written as the two bytes 245 and
        // 1.
        output.WriteRawTag(245, 1);
        output.WriteFloat(PressurePa);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // The size must match WriteTo byte for byte. Each branch adds the tag length plus the value
      // length.
      int size = 0;
      if (ConnectionStatus != 0) {
        // One tag byte for field 10, plus the varint length of the enum's integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionStatus);
      }
      if (SensorStatus != 0) {
        // Fields numbered 16 and above need a two-byte tag, so 2 is added before the enum's varint
        // length.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (PressurePa != 0F) {
        // Two tag bytes plus the fixed 4 bytes of a float, so a set pressure always costs 6 bytes.
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PGStatusMSNT other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values in the source overwrite this instance. A source field of 0 or 0F
      // therefore cannot reset a value that is already set here.
      if (other.ConnectionStatus != 0) {
        ConnectionStatus = other.ConnectionStatus;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
      if (other.PressurePa != 0F) {
        PressurePa = other.PressurePa;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input. If the same tag appears more than
      // once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not kept. Fields this type doesn't know are dropped and
          // will be missing from a later WriteTo.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The cast stores whatever integer arrived, even if it matches no named member of the
            // enum.
            connectionStatus_ = (global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT) input.ReadEnum();
            break;
          }
          // The switch matches the full tag value (160 for field 20), not the two bytes that
          // WriteTo emits.
          case 160: {
            sensorStatus_ = (global::Calvetix.MIVILIA.Device.SensorStatusMSNT) input.ReadEnum();
            break;
          }
          case 245: {
            // Tag 245 is field 30 as a fixed 32-bit value. A float sent under a different wire
            // type would fall through to the default branch and be skipped.
            PressurePa = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// イオンゲージの状態
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IGStatusMSNT : pb::IMessage<IGStatusMSNT> {
    /// <summary>
    /// Holds seven fields: two enums, four floats and one uint. It serializes, merges and compares
    /// them the same way as the first message, with fields numbered 10 through 70 in steps of 10.
    /// </summary>
    private static readonly pb::MessageParser<IGStatusMSNT> _parser = new pb::MessageParser<IGStatusMSNT>(() => new IGStatusMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<IGStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The schema is entry 15 in the same descriptor's message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IGStatusMSNT() {
    }

    /// <summary>
    /// All seven fields are value types, so the copy is fully independent of the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IGStatusMSNT(IGStatusMSNT other) : this() {
      status_ = other.status_;
      connectionStatus_ = other.connectionStatus_;
      pressurePa_ = other.pressurePa_;
      gridVoltageV_ = other.gridVoltageV_;
      filamentCurrentA_ = other.filamentCurrentA_;
      emissionCurrentUA_ = other.emissionCurrentUA_;
      operationTimeMin_ = other.operationTimeMin_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IGStatusMSNT Clone() {
      return new IGStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// This enum uses a different type than the connection enum, but it has the same "0 means
    /// unset" rule.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "connectionStatus" field.</summary>
    public const int ConnectionStatusFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT connectionStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "pressure_Pa" field.</summary>
    public const int PressurePaFieldNumber = 30;
    private float pressurePa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float PressurePa {
      get { return pressurePa_; }
      set {
        pressurePa_ = value;
      }
    }

    /// <summary>Field number for the "gridVoltage_V" field.</summary>
    public const int GridVoltageVFieldNumber = 40;
    private float gridVoltageV_;
    /// <summary>
    /// Grid電圧の設定値値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float GridVoltageV {
      get { return gridVoltageV_; }
      set {
        gridVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "filamentCurrent_A" field.</summary>
    public const int FilamentCurrentAFieldNumber = 50;
    private float filamentCurrentA_;
    /// <summary>
    /// Filament電流の設定値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float FilamentCurrentA {
      get { return filamentCurrentA_; }
      set {
        filamentCurrentA_ = value;
      }
    }

    /// <summary>Field number for the "emissionCurrent_uA" field.</summary>
    public const int EmissionCurrentUAFieldNumber = 60;
    private float emissionCurrentUA_;
    /// <summary>
    /// エミッションの設定値：IG0.5Iの設定値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float EmissionCurrentUA {
      get { return emissionCurrentUA_; }
      set {
        emissionCurrentUA_ = value;
      }
    }

    /// <summary>Field number for the "operationTime_min" field.</summary>
    public const int OperationTimeMinFieldNumber = 70;
    /// <summary>
    /// Unsigned count, written as a varint. Larger values take more bytes on the wire.
    /// </summary>
    private uint operationTimeMin_;
    /// <summary>
    /// Filament積算時間
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as IGStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(IGStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (PressurePa != other.PressurePa) return false;
      if (GridVoltageV != other.GridVoltageV) return false;
      if (FilamentCurrentA != other.FilamentCurrentA) return false;
      if (EmissionCurrentUA != other.EmissionCurrentUA) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // XORs only the non-default fields into a seed of 1. Two messages that differ only in fields
      // left at default therefore hash alike.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (ConnectionStatus != 0) hash ^= ConnectionStatus.GetHashCode();
      if (PressurePa != 0F) hash ^= PressurePa.GetHashCode();
      if (GridVoltageV != 0F) hash ^= GridVoltageV.GetHashCode();
      if (FilamentCurrentA != 0F) hash ^= FilamentCurrentA.GetHashCode();
      if (EmissionCurrentUA != 0F) hash ^= EmissionCurrentUA.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and each only when it is non-default.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (ConnectionStatus != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (PressurePa != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(PressurePa);
      }
      if (GridVoltageV != 0F) {
        // Field 40 as fixed 32-bit is 40<<3|5 = 325, written as the varint bytes 197 and 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(GridVoltageV);
      }
      if (FilamentCurrentA != 0F) {
        // Field 50 gives 405, sent as 149 and 3. The next field, 60, gives 485, sent as 229 and 3.
        output.WriteRawTag(149, 3);
        output.WriteFloat(FilamentCurrentA);
      }
      if (EmissionCurrentUA != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(EmissionCurrentUA);
      }
      if (OperationTimeMin != 0) {
        // Field 70 as a varint is 70<<3|0 = 560, written as 176 and 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(OperationTimeMin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Example: only Status = 1 and PressurePa = 2.5 are set. The total is 1 + 1 for the enum
      // plus 2 + 4 for the float, 8 bytes in all.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ConnectionStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionStatus);
      }
      if (PressurePa != 0F) {
        size += 2 + 4;
      }
      if (GridVoltageV != 0F) {
        size += 2 + 4;
      }
      if (FilamentCurrentA != 0F) {
        size += 2 + 4;
      }
      if (EmissionCurrentUA != 0F) {
        size += 2 + 4;
      }
      if (OperationTimeMin != 0) {
        // Two tag bytes plus 1 to 5 bytes, depending on how large the count is.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(IGStatusMSNT other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Copies each field from the source only when it is non-default there. Zero-valued source
      // fields keep the current values.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.ConnectionStatus != 0) {
        ConnectionStatus = other.ConnectionStatus;
      }
      if (other.PressurePa != 0F) {
        PressurePa = other.PressurePa;
      }
      if (other.GridVoltageV != 0F) {
        GridVoltageV = other.GridVoltageV;
      }
      if (other.FilamentCurrentA != 0F) {
        FilamentCurrentA = other.FilamentCurrentA;
      }
      if (other.EmissionCurrentUA != 0F) {
        EmissionCurrentUA = other.EmissionCurrentUA;
      }
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until end of input, storing each known field as it arrives. Unknown tags are
      // discarded by SkipLastField.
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
            connectionStatus_ = (global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT) input.ReadEnum();
            break;
          }
          case 245: {
            PressurePa = input.ReadFloat();
            break;
          }
          // Tags 325, 405 and 485 are the combined tag values of fields 40, 50 and 60 as fixed
          // 32-bit floats.
          case 325: {
            GridVoltageV = input.ReadFloat();
            break;
          }
          case 405: {
            FilamentCurrentA = input.ReadFloat();
            break;
          }
          case 485: {
            EmissionCurrentUA = input.ReadFloat();
            break;
          }
          // Tag 560 is field 70 as a varint. A uint32 read keeps the low 32 bits.
          case 560: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Q1_RFCののステータス
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Q1RFCTemperatureStatusMSNT : pb::IMessage<Q1RFCTemperatureStatusMSNT> {
    /// <summary>
    /// Holds two enums, one bool and four floats. Serializing, merging and comparing follow the
    /// same "default means absent" rule as the other two messages.
    /// </summary>
    private static readonly pb::MessageParser<Q1RFCTemperatureStatusMSNT> _parser = new pb::MessageParser<Q1RFCTemperatureStatusMSNT>(() => new Q1RFCTemperatureStatusMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Q1RFCTemperatureStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The schema is entry 16 in the same descriptor's message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Q1RFCTemperatureStatusMSNT() {
    }

    /// <summary>
    /// The copy is independent of the source, since every field is a value type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Q1RFCTemperatureStatusMSNT(Q1RFCTemperatureStatusMSNT other) : this() {
      status_ = other.status_;
      sensorStatus_ = other.sensorStatus_;
      isOvertHeat_ = other.isOvertHeat_;
      targetTemperatureC_ = other.targetTemperatureC_;
      constantOutputPercent_ = other.constantOutputPercent_;
      monitorTemperatureC_ = other.monitorTemperatureC_;
      outputPercent_ = other.outputPercent_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Q1RFCTemperatureStatusMSNT Clone() {
      return new Q1RFCTemperatureStatusMSNT(this);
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

    /// <summary>Field number for the "sensorStatus" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.SensorStatusMSNT sensorStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.SensorStatusMSNT SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "isOvertHeat" field.</summary>
    public const int IsOvertHeatFieldNumber = 30;
    /// <summary>
    /// False is the default, so the flag reaches the wire only when it is true.
    /// </summary>
    private bool isOvertHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsOvertHeat {
      get { return isOvertHeat_; }
      set {
        isOvertHeat_ = value;
      }
    }

    /// <summary>Field number for the "targetTemperature_C" field.</summary>
    public const int TargetTemperatureCFieldNumber = 40;
    private float targetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TargetTemperatureC {
      get { return targetTemperatureC_; }
      set {
        targetTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "constantOutputPercent" field.</summary>
    public const int ConstantOutputPercentFieldNumber = 50;
    private float constantOutputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float ConstantOutputPercent {
      get { return constantOutputPercent_; }
      set {
        constantOutputPercent_ = value;
      }
    }

    /// <summary>Field number for the "monitorTemperature_C" field.</summary>
    public const int MonitorTemperatureCFieldNumber = 60;
    private float monitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float MonitorTemperatureC {
      get { return monitorTemperatureC_; }
      set {
        monitorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "outputPercent" field.</summary>
    public const int OutputPercentFieldNumber = 70;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as Q1RFCTemperatureStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Q1RFCTemperatureStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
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
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      // The flag enters the hash only when true, matching the way WriteTo leaves out false.
      if (IsOvertHeat != false) hash ^= IsOvertHeat.GetHashCode();
      if (TargetTemperatureC != 0F) hash ^= TargetTemperatureC.GetHashCode();
      if (ConstantOutputPercent != 0F) hash ^= ConstantOutputPercent.GetHashCode();
      if (MonitorTemperatureC != 0F) hash ^= MonitorTemperatureC.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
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
        // Field 30 as a varint is 240, written as 240 and 1. The float fields that follow reuse
        // the same tag bytes as the float fields 40 to 60 in the previous message.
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
        // Field 70 as fixed 32-bit is 70<<3|5 = 565, written as 181 and 4.
        output.WriteRawTag(181, 4);
        output.WriteFloat(OutputPercent);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (IsOvertHeat != false) {
        // Two tag bytes plus one byte for the boolean value.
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
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Q1RFCTemperatureStatusMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
      // A false flag in the source leaves a true flag here unchanged, so merging can turn the flag
      // on but never off.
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            sensorStatus_ = (global::Calvetix.MIVILIA.Device.SensorStatusMSNT) input.ReadEnum();
            break;
          }
          // Tag 240 is field 30 read as a varint bool.
          case 240: {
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
          // Tag 565 is field 70 as a fixed 32-bit float. Any other encoding of field 70 is skipped
          // by the default branch.
          case 565: {
            OutputPercent = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
