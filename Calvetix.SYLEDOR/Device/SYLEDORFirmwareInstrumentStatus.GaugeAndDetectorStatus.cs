/*
 * Defines three status messages: PGStatus with three fields, IGStatus with nine and
 * DetectorHVStatus with eleven, made of enums, floats, unsigned counters and flags. Each can be
 * built by hand, copied, compared, hashed, shown as JSON text, and moved to and from the protobuf
 * binary wire format. Writing follows proto3 rules: a field holding its default (Unknown, 0 or
 * false) is left out, and CalculateSize predicts exactly the bytes WriteTo emits. Parsing fills
 * fields one tag at a time. MergeFrom overlays only non-default values, so defaults never
 * overwrite a value already set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  ///<summary>PG-NE のステータス</summary>
  public sealed class PGStatus : pb::IMessage<PGStatus>
  {
    /// <summary>
    /// One parser shared by every caller. Its factory makes a fresh, empty PGStatus for each parse,
    /// which MergeFrom(CodedInputStream) then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<PGStatus> _parser = new pb::MessageParser<PGStatus>(() => new PGStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<PGStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's schema at position 14 in the shared reflection descriptor's
      // message list. The index must stay in step with that list, or reflection and JSON output
      // will describe the wrong message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface form returns the same static descriptor, so reflection through IMessage and
      // through the concrete type agree.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PGStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PGStatus(PGStatus other) : this() {
      // All three fields are value types (two enums and a float), so plain assignment makes the
      // new object fully independent of other.
      connectionStatus_ = other.connectionStatus_;
      sensorStatus_ = other.sensorStatus_;
      pressurePa_ = other.pressurePa_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PGStatus Clone() {
      // Goes through the copy constructor, so later changes to either object never show in the
      // other.
      return new PGStatus(this);
    }

    /// <summary>Field number for the "connection_status" field.</summary>
    public const int ConnectionStatusFieldNumber = 10;
    /// <summary>
    /// Unknown acts as the unset value for this enum. WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom all skip the field while it holds Unknown.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ConnectionStatus connectionStatus_ = global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown;
    /// <summary>
    /// 接続
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.ConnectionStatus ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "sensor_status" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = global::Calvetix.SYLEDOR.Device.SensorStatus.Unknown;
    /// <summary>
    /// センサー
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "pressure_pa" field.</summary>
    public const int PressurePaFieldNumber = 30;
    /// <summary>
    /// Starts at 0. A reading of exactly zero is never written, so on the wire it cannot be told
    /// apart from a message that never set it.
    /// </summary>
    private float pressurePa_;
    /// <summary>
    /// 圧力[Pa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float PressurePa {
      get { return pressurePa_; }
      set {
        pressurePa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as-cast turns an object of any other type into null, which the typed overload below
      // rejects with false.
      return Equals(other as PGStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PGStatus other) {
      // Null never equals a message. The same reference returns true at once, without comparing
      // fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value in declaration order, stopping at the first difference. The
      // float uses plain != with no tolerance.
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (PressurePa != other.PressurePa) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each field that differs from its default; a default field adds
      // nothing. Two messages that Equals calls equal therefore get the same hash. Example: with
      // only ConnectionStatus set, the hash is 1 ^ ConnectionStatus.GetHashCode().
      int hash = 1;
      if (ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) hash ^= ConnectionStatus.GetHashCode();
      if (SensorStatus != global::Calvetix.SYLEDOR.Device.SensorStatus.Unknown) hash ^= SensorStatus.GetHashCode();
      if (PressurePa != 0F) hash ^= PressurePa.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging. This is not the binary form that
      // WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits, ORed with the wire type, then
      // written as a varint. Field 10 as a varint gives 10*8+0 = 80, which fits in one byte.
      if (ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) {
        output.WriteRawTag(80);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (SensorStatus != global::Calvetix.SYLEDOR.Device.SensorStatus.Unknown) {
        // Field 20 as a varint gives 160. Since that exceeds 127 it takes two varint bytes: 160
        // (low seven bits 32 plus the continuation bit 128), then 1 (160 >> 7).
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (PressurePa != 0F) {
        // Field 30 with wire type 5 (fixed 32-bit) gives 30*8+5 = 245, encoded as 245 and 1. The
        // float then follows as four little-endian bytes.
        output.WriteRawTag(245, 1);
        output.WriteFloat(PressurePa);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must match WriteTo byte for byte, because callers size buffers from it. Each term is the
      // tag bytes plus the value bytes, under the same default test that WriteTo uses.
      int size = 0;
      if (ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) {
        // Tag 80 takes one byte. The enum value is a varint, so its size depends on the value; a
        // negative enum takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionStatus);
      }
      if (SensorStatus != global::Calvetix.SYLEDOR.Device.SensorStatus.Unknown) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (PressurePa != 0F) {
        // Two tag bytes plus a fixed four-byte float, so a set pressure always costs six bytes
        // whatever its value.
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PGStatus other) {
      // Merging null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values are copied. A source holding Unknown or 0 therefore cannot clear a
      // value already set here.
      if (other.ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) {
        ConnectionStatus = other.ConnectionStatus;
      }
      if (other.SensorStatus != global::Calvetix.SYLEDOR.Device.SensorStatus.Unknown) {
        SensorStatus = other.SensorStatus;
      }
      if (other.PressurePa != 0F) {
        PressurePa = other.PressurePa;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each pass reads exactly
      // one field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed is skipped and dropped, because this type keeps no store of
            // unknown fields. This includes a known field number sent with a different wire type:
            // field 10 as fixed32 arrives as 85, not 80.
            input.SkipLastField();
            break;
          case 80: {
            // The integer is cast straight to the enum with no range check, so values outside the
            // defined names are kept as they are. If a field appears twice, the last value read
            // wins.
            connectionStatus_ = (global::Calvetix.SYLEDOR.Device.ConnectionStatus) input.ReadEnum();
            break;
          }
          case 160: {
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 245: {
            // Goes through the property, while the enum cases write the backing fields. Both only
            // assign, so the effect is the same.
            PressurePa = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  ///<summary>IG-MB のステータス</summary>
  public sealed class IGStatus : pb::IMessage<IGStatus>
  {
    /// <summary>
    /// Shared parser; each parse starts from a new, empty IGStatus.
    /// </summary>
    private static readonly pb::MessageParser<IGStatus> _parser = new pb::MessageParser<IGStatus>(() => new IGStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<IGStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 15 in the shared descriptor's message list, directly after PGStatus.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IGStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IGStatus(IGStatus other) : this() {
      // Nine value-type fields are copied one by one. A field added to the type must also be added
      // here, or Clone leaves it at its default.
      status_ = other.status_;
      connectionStatus_ = other.connectionStatus_;
      pressurePa_ = other.pressurePa_;
      gridVoltageV_ = other.gridVoltageV_;
      filamentCurrentA_ = other.filamentCurrentA_;
      emissionCurrentUA_ = other.emissionCurrentUA_;
      operationTimeMin_ = other.operationTimeMin_;
      isPressureStable_ = other.isPressureStable_;
      pressureRatePapermin_ = other.pressureRatePapermin_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IGStatus Clone() {
      return new IGStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Unknown is the unset value and is skipped when writing, sizing, hashing and merging.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown;
    /// <summary>
    /// 制御状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "connection_status" field.</summary>
    public const int ConnectionStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.ConnectionStatus connectionStatus_ = global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown;
    /// <summary>
    /// 接続
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.ConnectionStatus ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "pressure_pa" field.</summary>
    public const int PressurePaFieldNumber = 30;
    /// <summary>
    /// Same field number and wire type as PGStatus pressure, so both messages encode this value
    /// with identical bytes.
    /// </summary>
    private float pressurePa_;
    /// <summary>
    /// 圧力[Pa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float PressurePa {
      get { return pressurePa_; }
      set {
        pressurePa_ = value;
      }
    }

    /// <summary>Field number for the "grid_voltage_v" field.</summary>
    public const int GridVoltageVFieldNumber = 40;
    private float gridVoltageV_;
    /// <summary>
    /// グリッド電圧[V]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float GridVoltageV {
      get { return gridVoltageV_; }
      set {
        gridVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "filament_current_a" field.</summary>
    public const int FilamentCurrentAFieldNumber = 50;
    private float filamentCurrentA_;
    /// <summary>
    /// フィラメント電流[A]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float FilamentCurrentA {
      get { return filamentCurrentA_; }
      set {
        filamentCurrentA_ = value;
      }
    }

    /// <summary>Field number for the "emission_current_ua" field.</summary>
    public const int EmissionCurrentUAFieldNumber = 60;
    private float emissionCurrentUA_;
    /// <summary>
    /// エミッション電流[uA]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float EmissionCurrentUA {
      get { return emissionCurrentUA_; }
      set {
        emissionCurrentUA_ = value;
      }
    }

    /// <summary>Field number for the "operation_time_min" field.</summary>
    public const int OperationTimeMinFieldNumber = 70;
    /// <summary>
    /// Accumulated minutes, sent as an unsigned varint. Values up to 127 take one byte on the wire;
    /// larger values take more.
    /// </summary>
    private uint operationTimeMin_;
    /// <summary>
    /// 動作累積時間[min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "is_pressure_stable" field.</summary>
    public const int IsPressureStableFieldNumber = 130;
    /// <summary>
    /// The flag is sent only when true, so false and absent read back the same.
    /// </summary>
    private bool isPressureStable_;
    /// <summary>
    /// 安定状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsPressureStable {
      get { return isPressureStable_; }
      set {
        isPressureStable_ = value;
      }
    }

    /// <summary>Field number for the "pressure_rate_papermin" field.</summary>
    public const int PressureRatePaperminFieldNumber = 140;
    /// <summary>
    /// The field number jumps from 70 to 130. Like every field here from 16 upward, it needs a
    /// two-byte tag.
    /// </summary>
    private float pressureRatePapermin_;
    /// <summary>
    /// 圧力の変化率[Pa/min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float PressureRatePapermin {
      get { return pressureRatePapermin_; }
      set {
        pressureRatePapermin_ = value;
      }
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not an IGStatus becomes null here and compares unequal.
      return Equals(other as IGStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(IGStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Status and ConnectionStatus are different enum types and are each compared only with the
      // matching field of other.
      if (Status != other.Status) return false;
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (PressurePa != other.PressurePa) return false;
      if (GridVoltageV != other.GridVoltageV) return false;
      if (FilamentCurrentA != other.FilamentCurrentA) return false;
      if (EmissionCurrentUA != other.EmissionCurrentUA) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (IsPressureStable != other.IsPressureStable) return false;
      if (PressureRatePapermin != other.PressureRatePapermin) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Same scheme as PGStatus: a seed of 1, with each non-default field XORed in.
      int hash = 1;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) hash ^= Status.GetHashCode();
      if (ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) hash ^= ConnectionStatus.GetHashCode();
      if (PressurePa != 0F) hash ^= PressurePa.GetHashCode();
      if (GridVoltageV != 0F) hash ^= GridVoltageV.GetHashCode();
      if (FilamentCurrentA != 0F) hash ^= FilamentCurrentA.GetHashCode();
      if (EmissionCurrentUA != 0F) hash ^= EmissionCurrentUA.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      // != false is the default test for bools, matching the zero and Unknown tests on the other
      // fields.
      if (IsPressureStable != false) hash ^= IsPressureStable.GetHashCode();
      if (PressureRatePapermin != 0F) hash ^= PressureRatePapermin.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) {
        // Fields are written in ascending field number, each guarded by its own default test.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (PressurePa != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(PressurePa);
      }
      if (GridVoltageV != 0F) {
        // Field 40 as a fixed 32-bit float gives 40*8+5 = 325. Its varint bytes are 197 (325 & 127
        // = 69, plus the continuation bit 128) and 2 (325 >> 7).
        output.WriteRawTag(197, 2);
        output.WriteFloat(GridVoltageV);
      }
      if (FilamentCurrentA != 0F) {
        // Field 50 as a float gives 405, written as 149 and 3. Field 60 below gives 485, written
        // as 229 and 3.
        output.WriteRawTag(149, 3);
        output.WriteFloat(FilamentCurrentA);
      }
      if (EmissionCurrentUA != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(EmissionCurrentUA);
      }
      if (OperationTimeMin != 0) {
        // Field 70 as a varint gives 560, written as 176 and 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(OperationTimeMin);
      }
      if (IsPressureStable != false) {
        // Field 130 as a varint gives 1040, written as 144 and 8.
        output.WriteRawTag(144, 8);
        output.WriteBool(IsPressureStable);
      }
      if (PressureRatePapermin != 0F) {
        // Field 140 as a fixed 32-bit float gives 1125, written as 229 and 8.
        output.WriteRawTag(229, 8);
        output.WriteFloat(PressureRatePapermin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) {
        // Only the status tag takes one byte. Every other field number here is 16 or more, so its
        // tag takes two.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) {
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
        // Example: OperationTimeMin = 300 needs a two-byte varint, so this adds 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (IsPressureStable != false) {
        // A bool is a one-byte varint and only true reaches here, so this always adds 3.
        size += 2 + 1;
      }
      if (PressureRatePapermin != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(IGStatus other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) {
        Status = other.Status;
      }
      if (other.ConnectionStatus != global::Calvetix.SYLEDOR.Device.ConnectionStatus.Unknown) {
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
      // A true flag is copied but a false one is not, so merging can set the flag but never clear
      // it.
      if (other.IsPressureStable != false) {
        IsPressureStable = other.IsPressureStable;
      }
      if (other.PressureRatePapermin != 0F) {
        PressureRatePapermin = other.PressureRatePapermin;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until the end of input. Each recognised tag overwrites its field, and other
      // tags are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            connectionStatus_ = (global::Calvetix.SYLEDOR.Device.ConnectionStatus) input.ReadEnum();
            break;
          }
          case 245: {
            PressurePa = input.ReadFloat();
            break;
          }
          // Case values are full tag numbers, the same values WriteTo emits as two varint bytes:
          // 325 here matches 197, 2 there.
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
          case 560: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 1040: {
            // Any nonzero varint reads as true.
            IsPressureStable = input.ReadBool();
            break;
          }
          case 1125: {
            PressureRatePapermin = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  ///<summary>HV2 モジュールのステータス</summary>
  public sealed class DetectorHVStatus : pb::IMessage<DetectorHVStatus>
  {
    /// <summary>
    /// Shared parser; each parse starts from a new, empty DetectorHVStatus.
    /// </summary>
    private static readonly pb::MessageParser<DetectorHVStatus> _parser = new pb::MessageParser<DetectorHVStatus>(() => new DetectorHVStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DetectorHVStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 22 in the shared descriptor's message list. The two types above sit at 14 and 15,
      // so positions in this file are not consecutive.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DetectorHVStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DetectorHVStatus(DetectorHVStatus other) : this() {
      // Eleven value-type fields are copied directly, so Clone yields a fully separate object.
      status_ = other.status_;
      polarity_ = other.polarity_;
      targetVoltageKV_ = other.targetVoltageKV_;
      conversionDynodeKV_ = other.conversionDynodeKV_;
      conversionDynodeKVMon_ = other.conversionDynodeKVMon_;
      switchCount_ = other.switchCount_;
      eMOperationTime_ = other.eMOperationTime_;
      isCDHVON_ = other.isCDHVON_;
      isEMHVON_ = other.isEMHVON_;
      isCDHVPolarityFixed_ = other.isCDHVPolarityFixed_;
      cDHVFixedPolarity_ = other.cDHVFixedPolarity_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DetectorHVStatus Clone() {
      return new DetectorHVStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown;
    /// <summary>
    /// 制御状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "polarity" field.</summary>
    public const int PolarityFieldNumber = 20;
    /// <summary>
    /// Polarity comes from the parent namespace. Like the other enums, it uses Unknown as its unset
    /// value.
    /// </summary>
    private global::Calvetix.SYLEDOR.Polarity polarity_ = global::Calvetix.SYLEDOR.Polarity.Unknown;
    /// <summary>
    /// 極性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Polarity Polarity {
      get { return polarity_; }
      set {
        polarity_ = value;
      }
    }

    /// <summary>Field number for the "target_voltage_kv" field.</summary>
    public const int TargetVoltageKVFieldNumber = 30;
    private float targetVoltageKV_;
    /// <summary>
    /// 設定値[kV]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TargetVoltageKV {
      get { return targetVoltageKV_; }
      set {
        targetVoltageKV_ = value;
      }
    }

    /// <summary>Field number for the "conversion_dynode_kv" field.</summary>
    public const int ConversionDynodeKVFieldNumber = 40;
    private float conversionDynodeKV_;
    /// <summary>
    /// コンバージョンダイノード出力[kV]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float ConversionDynodeKV {
      get { return conversionDynodeKV_; }
      set {
        conversionDynodeKV_ = value;
      }
    }

    /// <summary>Field number for the "conversion_dynode_kv_mon" field.</summary>
    public const int ConversionDynodeKVMonFieldNumber = 50;
    /// <summary>
    /// Kept separate from ConversionDynodeKV (field 40). Each has its own tag, and nothing here
    /// ties one value to the other.
    /// </summary>
    private float conversionDynodeKVMon_;
    /// <summary>
    /// コンバージョンダイノード電圧モニタ値[kV]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float ConversionDynodeKVMon {
      get { return conversionDynodeKVMon_; }
      set {
        conversionDynodeKVMon_ = value;
      }
    }

    /// <summary>Field number for the "switch_count" field.</summary>
    public const int SwitchCountFieldNumber = 60;
    private uint switchCount_;
    /// <summary>
    /// スイッチ切替回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint SwitchCount {
      get { return switchCount_; }
      set {
        switchCount_ = value;
      }
    }

    /// <summary>Field number for the "em_operation_time" field.</summary>
    public const int EMOperationTimeFieldNumber = 70;
    /// <summary>
    /// Unsigned counter sent as a varint under field 70, the same number and tag bytes IGStatus
    /// uses for its operation time.
    /// </summary>
    private uint eMOperationTime_;
    /// <summary>
    /// EM動作累積時間[時間]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint EMOperationTime {
      get { return eMOperationTime_; }
      set {
        eMOperationTime_ = value;
      }
    }

    /// <summary>Field number for the "is_cdhv_on" field.</summary>
    public const int IsCDHVONFieldNumber = 90;
    private bool isCDHVON_;
    /// <summary>
    /// CDHV 状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsCDHVON {
      get { return isCDHVON_; }
      set {
        isCDHVON_ = value;
      }
    }

    /// <summary>Field number for the "is_emhv_on" field.</summary>
    public const int IsEMHVONFieldNumber = 100;
    private bool isEMHVON_;
    /// <summary>
    /// EMHV 状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsEMHVON {
      get { return isEMHVON_; }
      set {
        isEMHVON_ = value;
      }
    }

    /// <summary>Field number for the "is_cdhv_polarity_fixed" field.</summary>
    public const int IsCDHVPolarityFixedFieldNumber = 110;
    private bool isCDHVPolarityFixed_;
    /// <summary>
    /// CDHV Polarity Fixed 状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsCDHVPolarityFixed {
      get { return isCDHVPolarityFixed_; }
      set {
        isCDHVPolarityFixed_ = value;
      }
    }

    /// <summary>Field number for the "cdhv_fixed_polarity" field.</summary>
    public const int CDHVFixedPolarityFieldNumber = 120;
    /// <summary>
    /// Second field of the Polarity type. Equals, hashing and writing handle it independently of
    /// Polarity, though both skip Unknown.
    /// </summary>
    private global::Calvetix.SYLEDOR.Polarity cDHVFixedPolarity_ = global::Calvetix.SYLEDOR.Polarity.Unknown;
    /// <summary>
    /// Polarity Fixed時の極性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Polarity CDHVFixedPolarity {
      get { return cDHVFixedPolarity_; }
      set {
        cDHVFixedPolarity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object of another type becomes null here, and the typed overload returns false.
      return Equals(other as DetectorHVStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DetectorHVStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All eleven fields must match for equality. The three floats are compared exactly.
      if (Status != other.Status) return false;
      if (Polarity != other.Polarity) return false;
      if (TargetVoltageKV != other.TargetVoltageKV) return false;
      if (ConversionDynodeKV != other.ConversionDynodeKV) return false;
      if (ConversionDynodeKVMon != other.ConversionDynodeKVMon) return false;
      if (SwitchCount != other.SwitchCount) return false;
      if (EMOperationTime != other.EMOperationTime) return false;
      if (IsCDHVON != other.IsCDHVON) return false;
      if (IsEMHVON != other.IsEMHVON) return false;
      if (IsCDHVPolarityFixed != other.IsCDHVPolarityFixed) return false;
      if (CDHVFixedPolarity != other.CDHVFixedPolarity) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // The seed 1 is XORed with the hash of each non-default field. If all fields are default,
      // the result stays 1.
      int hash = 1;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) hash ^= Status.GetHashCode();
      if (Polarity != global::Calvetix.SYLEDOR.Polarity.Unknown) hash ^= Polarity.GetHashCode();
      if (TargetVoltageKV != 0F) hash ^= TargetVoltageKV.GetHashCode();
      if (ConversionDynodeKV != 0F) hash ^= ConversionDynodeKV.GetHashCode();
      if (ConversionDynodeKVMon != 0F) hash ^= ConversionDynodeKVMon.GetHashCode();
      if (SwitchCount != 0) hash ^= SwitchCount.GetHashCode();
      if (EMOperationTime != 0) hash ^= EMOperationTime.GetHashCode();
      if (IsCDHVON != false) hash ^= IsCDHVON.GetHashCode();
      if (IsEMHVON != false) hash ^= IsEMHVON.GetHashCode();
      if (IsCDHVPolarityFixed != false) hash ^= IsCDHVPolarityFixed.GetHashCode();
      if (CDHVFixedPolarity != global::Calvetix.SYLEDOR.Polarity.Unknown) hash ^= CDHVFixedPolarity.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (Polarity != global::Calvetix.SYLEDOR.Polarity.Unknown) {
        // Field 20 here carries Polarity, using the same tag bytes, 160 and 1, as ConnectionStatus
        // in PGStatus. Tags are scoped to each message, so the same bytes mean different fields in
        // each type.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Polarity);
      }
      if (TargetVoltageKV != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetVoltageKV);
      }
      if (ConversionDynodeKV != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(ConversionDynodeKV);
      }
      if (ConversionDynodeKVMon != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(ConversionDynodeKVMon);
      }
      if (SwitchCount != 0) {
        // Field 60 as a varint gives 480, written as 224 and 3. The float at field 60 in IGStatus
        // is 485 instead, because of its wire type 5.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(SwitchCount);
      }
      if (EMOperationTime != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(EMOperationTime);
      }
      if (IsCDHVON != false) {
        // Fields 90, 100 and 110 as varints give tags 720, 800 and 880, written as 208,5; 160,6;
        // and 240,6.
        output.WriteRawTag(208, 5);
        output.WriteBool(IsCDHVON);
      }
      if (IsEMHVON != false) {
        output.WriteRawTag(160, 6);
        output.WriteBool(IsEMHVON);
      }
      if (IsCDHVPolarityFixed != false) {
        output.WriteRawTag(240, 6);
        output.WriteBool(IsCDHVPolarityFixed);
      }
      if (CDHVFixedPolarity != global::Calvetix.SYLEDOR.Polarity.Unknown) {
        // Field 120 as a varint gives 960, written as 192 and 7.
        output.WriteRawTag(192, 7);
        output.WriteEnum((int) CDHVFixedPolarity);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // Must agree with WriteTo field for field. Only the status tag is one byte here.
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (Polarity != global::Calvetix.SYLEDOR.Polarity.Unknown) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Polarity);
      }
      if (TargetVoltageKV != 0F) {
        size += 2 + 4;
      }
      if (ConversionDynodeKV != 0F) {
        size += 2 + 4;
      }
      if (ConversionDynodeKVMon != 0F) {
        size += 2 + 4;
      }
      if (SwitchCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SwitchCount);
      }
      if (EMOperationTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EMOperationTime);
      }
      if (IsCDHVON != false) {
        // Each of the three flags adds three bytes, and only when true, so all three set add nine.
        size += 2 + 1;
      }
      if (IsEMHVON != false) {
        size += 2 + 1;
      }
      if (IsCDHVPolarityFixed != false) {
        size += 2 + 1;
      }
      if (CDHVFixedPolarity != global::Calvetix.SYLEDOR.Polarity.Unknown) {
        // Same two-byte tag and varint enum sizing as Polarity above.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CDHVFixedPolarity);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DetectorHVStatus other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.Status != global::Calvetix.SYLEDOR.Device.ControlStatus.Unknown) {
        Status = other.Status;
      }
      if (other.Polarity != global::Calvetix.SYLEDOR.Polarity.Unknown) {
        Polarity = other.Polarity;
      }
      if (other.TargetVoltageKV != 0F) {
        TargetVoltageKV = other.TargetVoltageKV;
      }
      if (other.ConversionDynodeKV != 0F) {
        ConversionDynodeKV = other.ConversionDynodeKV;
      }
      if (other.ConversionDynodeKVMon != 0F) {
        ConversionDynodeKVMon = other.ConversionDynodeKVMon;
      }
      if (other.SwitchCount != 0) {
        SwitchCount = other.SwitchCount;
      }
      if (other.EMOperationTime != 0) {
        EMOperationTime = other.EMOperationTime;
      }
      // True flags are copied and false ones are not. Merging can turn a flag on but never off.
      if (other.IsCDHVON != false) {
        IsCDHVON = other.IsCDHVON;
      }
      if (other.IsEMHVON != false) {
        IsEMHVON = other.IsEMHVON;
      }
      if (other.IsCDHVPolarityFixed != false) {
        IsCDHVPolarityFixed = other.IsCDHVPolarityFixed;
      }
      if (other.CDHVFixedPolarity != global::Calvetix.SYLEDOR.Polarity.Unknown) {
        CDHVFixedPolarity = other.CDHVFixedPolarity;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads one tag per pass until ReadTag returns 0. Unlisted tags are skipped and discarded.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Cast with no range check, so an enum number not defined in ControlStatus is stored
            // as it is.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            polarity_ = (global::Calvetix.SYLEDOR.Polarity) input.ReadEnum();
            break;
          }
          case 245: {
            TargetVoltageKV = input.ReadFloat();
            break;
          }
          case 325: {
            ConversionDynodeKV = input.ReadFloat();
            break;
          }
          case 405: {
            ConversionDynodeKVMon = input.ReadFloat();
            break;
          }
          // Full tag values: 480 is field 60 as a varint, and 720, 800 and 880 below are fields
          // 90, 100 and 110.
          case 480: {
            SwitchCount = input.ReadUInt32();
            break;
          }
          case 560: {
            EMOperationTime = input.ReadUInt32();
            break;
          }
          case 720: {
            IsCDHVON = input.ReadBool();
            break;
          }
          case 800: {
            IsEMHVON = input.ReadBool();
            break;
          }
          case 880: {
            IsCDHVPolarityFixed = input.ReadBool();
            break;
          }
          case 960: {
            // Written to the backing field directly, like the other enums, while scalars go
            // through their setters. Either way only an assignment happens.
            cDHVFixedPolarity_ = (global::Calvetix.SYLEDOR.Polarity) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
