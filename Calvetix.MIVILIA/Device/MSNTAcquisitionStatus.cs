/*
 * Holds one device status snapshot as a protobuf message: version and control-status enums, a
 * retention time, pressures, turbo pump readings, several monitor temperatures, a gas flow, a
 * dynode voltage and a list of floats. ParseFromByteArray turns bytes into an instance through the
 * static Parser, which creates an empty instance and fills it with MergeFrom(CodedInputStream).
 * WriteTo and CalculateSize are the IMessage hooks the protobuf library calls when writing.
 * Scalars equal to zero count as unset: they are not written, hashed or merged. Adding a field
 * means updating every per-field method together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>GMNTから送信されてくるStatusのパラメータリスト</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MSNTAcquisitionStatus : pb::IMessage<MSNTAcquisitionStatus> {
    /// <summary>
    /// Builds a new instance from one complete serialized message via the shared Parser. Fields
    /// absent from data keep their zero defaults, and tags the switch in
    /// MergeFrom(CodedInputStream) does not list are skipped.
    /// </summary>
    public static MSNTAcquisitionStatus ParseFromByteArray(byte[] data){
    return Parser.ParseFrom(data);
    }

    /// <summary>
    /// Hands this instance to MessageSerializer for conversion to bytes; ParseFromByteArray is the
    /// matching reader in this class.
    /// </summary>
    public byte[] SerializeToByteArray(){
    return MessageSerializer.Serialize(this);
    }

    #region |Parser and Descriptor|

    /// <summary>
    /// The factory lambda gives the parser a fresh empty instance for each parse, so parsed
    /// messages never share field storage.
    /// </summary>
    private static readonly pb::MessageParser<MSNTAcquisitionStatus> _parser = new pb::MessageParser<MSNTAcquisitionStatus>(() => new MSNTAcquisitionStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MSNTAcquisitionStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects the second message type declared in the reflection descriptor. It must
      // stay in step with the declaration order there, because ToString and other reflection-based
      // code look up field names through this descriptor.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareAcquisitionStatusReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    #endregion

    #region |Constructors|

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MSNTAcquisitionStatus() {
    }

    /// <summary>
    /// Copy constructor. Scalar and enum fields are value types, so assignment copies them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MSNTAcquisitionStatus(MSNTAcquisitionStatus other) : this() {
      version_ = other.version_;
      retentionTimeMsec_ = other.retentionTimeMsec_;
      controlStatus_ = other.controlStatus_;
      pgPressurePa_ = other.pgPressurePa_;
      igPressurePa_ = other.igPressurePa_;
      turboMolecularPumpSpeedRpm_ = other.turboMolecularPumpSpeedRpm_;
      turboMolecularMotorCurrentMA_ = other.turboMolecularMotorCurrentMA_;
      turboMolecularMotorTemperatureC_ = other.turboMolecularMotorTemperatureC_;
      isMonitorTemperatureC_ = other.isMonitorTemperatureC_;
      ifMonitorTemperatureC_ = other.ifMonitorTemperatureC_;
      diMonitorTemperatureC_ = other.diMonitorTemperatureC_;
      q1RfMonitorTemperatureC_ = other.q1RfMonitorTemperatureC_;
      ciGasMonitorFlowMlmin_ = other.ciGasMonitorFlowMlmin_;
      conversionDynodeMonitorVoltageKV_ = other.conversionDynodeMonitorVoltageKV_;
      // Cloning instead of sharing keeps the two lists independent, so edits to the copy's
      // GcMonitor leave the source untouched. Because gcMonitor_ is readonly, the constructor is
      // the only place the copy can get its own list.
      gcMonitor_ = other.gcMonitor_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MSNTAcquisitionStatus Clone() {
      return new MSNTAcquisitionStatus(this);
    }

    #endregion

    #region |Public Properties|

    /// <summary>
    /// Each wire tag is the field number shifted left three bits, plus the wire type. For example,
    /// 10 &lt;&lt; 3 | 0 = 80 is the tag that WriteTo and MergeFrom use for this field.
    /// </summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// The zero enum value is the default; WriteTo omits it and MergeFrom(other) never copies it.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.Version version_ = 0;

    /// <summary>
    ///データ送信側のマイコンのファームウェアバージョン、機能毎の設定値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>
    /// Field 20 is a varint, so its tag is 20 &lt;&lt; 3 = 160. As a varint, 160 needs two bytes
    /// (160, 1), which is why CalculateSize adds 2 for it.
    /// </summary>
    public const int RetentionTimeMsecFieldNumber = 20;
    private uint retentionTimeMsec_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint RetentionTimeMsec {
      get { return retentionTimeMsec_; }
      set {
        retentionTimeMsec_ = value;
      }
    }

    public const int ControlStatusFieldNumber = 30;
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT controlStatus_ = 0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT ControlStatus {
      get { return controlStatus_; }
      set {
        controlStatus_ = value;
      }
    }

    /// <summary>
    /// The float fields use wire type 5 (fixed32). For this one, 40 &lt;&lt; 3 | 5 = 325, encoded
    /// as the bytes 197, 2. Every float field therefore costs 2 tag bytes plus 4 data bytes, 6 in
    /// all.
    /// </summary>
    public const int PgPressurePaFieldNumber = 40;
    private float pgPressurePa_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float PgPressurePa {
      get { return pgPressurePa_; }
      set {
        pgPressurePa_ = value;
      }
    }

    public const int IgPressurePaFieldNumber = 50;
    private float igPressurePa_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float IgPressurePa {
      get { return igPressurePa_; }
      set {
        igPressurePa_ = value;
      }
    }

    public const int TurboMolecularPumpSpeedRpmFieldNumber = 60;
    private float turboMolecularPumpSpeedRpm_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TurboMolecularPumpSpeedRpm {
      get { return turboMolecularPumpSpeedRpm_; }
      set {
          turboMolecularPumpSpeedRpm_ = value;
      }
    }

    public const int TurboMolecularMotorCurrentMAFieldNumber = 70;
    private float turboMolecularMotorCurrentMA_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TurboMolecularMotorCurrentMA {
      get { return turboMolecularMotorCurrentMA_; }
      set {
        turboMolecularMotorCurrentMA_ = value;
      }
    }

    public const int TurboMolecularMotorTemperatureCFieldNumber = 80;
    private float turboMolecularMotorTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TurboMolecularMotorTemperatureC {
      get { return turboMolecularMotorTemperatureC_; }
      set {
        turboMolecularMotorTemperatureC_ = value;
      }
    }

    public const int IsMonitorTemperatureCFieldNumber = 90;
    private float isMonitorTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float IsMonitorTemperatureC {
      get { return isMonitorTemperatureC_; }
      set {
        isMonitorTemperatureC_ = value;
      }
    }

    public const int IfMonitorTemperatureCFieldNumber = 100;
    private float ifMonitorTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float IfMonitorTemperatureC {
      get { return ifMonitorTemperatureC_; }
      set {
        ifMonitorTemperatureC_ = value;
      }
    }

    public const int DiMonitorTemperatureCFieldNumber = 110;
    private float diMonitorTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float DiMonitorTemperatureC {
      get { return diMonitorTemperatureC_; }
      set {
        diMonitorTemperatureC_ = value;
      }
    }

    public const int Q1RfMonitorTemperatureCFieldNumber = 120;
    private float q1RfMonitorTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float Q1RfMonitorTemperatureC {
      get { return q1RfMonitorTemperatureC_; }
      set {
        q1RfMonitorTemperatureC_ = value;
      }
    }

    public const int CiGasMonitorFlowMlminFieldNumber = 130;
    private float ciGasMonitorFlowMlmin_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float CiGasMonitorFlowMlmin {
      get { return ciGasMonitorFlowMlmin_; }
      set {
        ciGasMonitorFlowMlmin_ = value;
      }
    }

    public const int ConversionDynodeMonitorVoltageKVFieldNumber = 140;
    private float conversionDynodeMonitorVoltageKV_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float ConversionDynodeMonitorVoltageKV {
      get { return conversionDynodeMonitorVoltageKV_; }
      set {
        conversionDynodeMonitorVoltageKV_ = value;
      }
    }

    public const int GcMonitorFieldNumber = 150;
    /// <summary>
    /// 1202 = 150 &lt;&lt; 3 | 2, the length-delimited form. With this codec the list is written
    /// packed: one tag, a byte length, then 4 bytes per value.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_gcMonitor_codec
        = pb::FieldCodec.ForFloat(1202);
    /// <summary>
    /// Readonly with no property setter, so callers change the contents through the list itself,
    /// and MergeFrom appends instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<float> gcMonitor_ = new pbc::RepeatedField<float>();

    /// <summary>最新のGCの温調温度[deg]</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<float> GcMonitor {
      get { return gcMonitor_; }
    }
    #endregion

    #region |Equals|

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Anything that is not an MSNTAcquisitionStatus becomes null through as, and the typed
      // overload then returns false.
      return Equals(other as MSNTAcquisitionStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(MSNTAcquisitionStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared with != one by one. For floats this means 0F and -0F count as equal,
      // and a NaN field makes two distinct instances unequal even when both hold NaN.
      if (Version != other.Version) return false;
      if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
      if (ControlStatus != other.ControlStatus) return false;
      if (PgPressurePa != other.PgPressurePa) return false;
      if (IgPressurePa != other.IgPressurePa) return false;
      if (TurboMolecularPumpSpeedRpm != other.TurboMolecularPumpSpeedRpm) return false;
      if (TurboMolecularMotorCurrentMA != other.TurboMolecularMotorCurrentMA) return false;
      if (TurboMolecularMotorTemperatureC != other.TurboMolecularMotorTemperatureC) return false;
      if (IsMonitorTemperatureC != other.IsMonitorTemperatureC) return false;
      if (IfMonitorTemperatureC != other.IfMonitorTemperatureC) return false;
      if (DiMonitorTemperatureC != other.DiMonitorTemperatureC) return false;
      if (Q1RfMonitorTemperatureC != other.Q1RfMonitorTemperatureC) return false;
      if (CiGasMonitorFlowMlmin != other.CiGasMonitorFlowMlmin) return false;
      if (ConversionDynodeMonitorVoltageKV != other.ConversionDynodeMonitorVoltageKV) return false;
      // The list comparison is delegated to RepeatedField.Equals.
      if(!gcMonitor_.Equals(other.gcMonitor_)) return false;
      return true;
    }

    #endregion

    #region |GetHashCode|

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1. Each nonzero scalar XORs in its own hash, while zero-valued ones are skipped,
      // so fields at their default add nothing. Example: with only RetentionTimeMsec = 5 set, the
      // result is 1 ^ 5 ^ the list's hash, since a uint hashes to its own value.
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
      if (ControlStatus != 0) hash ^= ControlStatus.GetHashCode();
      if (PgPressurePa != 0F) hash ^= PgPressurePa.GetHashCode();
      if (IgPressurePa != 0F) hash ^= IgPressurePa.GetHashCode();
      if (TurboMolecularPumpSpeedRpm != 0F) hash ^= TurboMolecularPumpSpeedRpm.GetHashCode();
      if (TurboMolecularMotorCurrentMA != 0F) hash ^= TurboMolecularMotorCurrentMA.GetHashCode();
      if (TurboMolecularMotorTemperatureC != 0F) hash ^= TurboMolecularMotorTemperatureC.GetHashCode();
      if (IsMonitorTemperatureC != 0F) hash ^= IsMonitorTemperatureC.GetHashCode();
      if (IfMonitorTemperatureC != 0F) hash ^= IfMonitorTemperatureC.GetHashCode();
      if (DiMonitorTemperatureC != 0F) hash ^= DiMonitorTemperatureC.GetHashCode();
      if (Q1RfMonitorTemperatureC != 0F) hash ^= Q1RfMonitorTemperatureC.GetHashCode();
      if (CiGasMonitorFlowMlmin != 0F) hash ^= CiGasMonitorFlowMlmin.GetHashCode();
      if (ConversionDynodeMonitorVoltageKV != 0F) hash ^= ConversionDynodeMonitorVoltageKV.GetHashCode();
      // The list's hash is always mixed in, even when the list is empty.
      hash ^= gcMonitor_.GetHashCode();
      return hash;
    }
    #endregion

    #region |ToString|

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, which gets field
      // names from Descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    #endregion

    #region |WriteTo|

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and each only when nonzero. A reader
      // treats an absent field as zero, so omitting it changes no value. -0F compares equal to 0F
      // and is therefore omitted too.
      if (Version != 0) {
        // Tag 80 is field 10 with the varint wire type; it fits in a single byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (RetentionTimeMsec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(RetentionTimeMsec);
      }
      if (ControlStatus != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) ControlStatus);
      }
      if (PgPressurePa != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(PgPressurePa);
      }
      if (IgPressurePa != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(IgPressurePa);
      }
      if (TurboMolecularPumpSpeedRpm != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(TurboMolecularPumpSpeedRpm);
      }
      if (TurboMolecularMotorCurrentMA != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(TurboMolecularMotorCurrentMA);
      }
      if (TurboMolecularMotorTemperatureC != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(TurboMolecularMotorTemperatureC);
      }
      if (IsMonitorTemperatureC != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(IsMonitorTemperatureC);
      }
      if (IfMonitorTemperatureC != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(IfMonitorTemperatureC);
      }
      if (DiMonitorTemperatureC != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(DiMonitorTemperatureC);
      }
      if (Q1RfMonitorTemperatureC != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(Q1RfMonitorTemperatureC);
      }
      if (CiGasMonitorFlowMlmin != 0F) {
        output.WriteRawTag(149, 8);
        output.WriteFloat(CiGasMonitorFlowMlmin);
      }
      if (ConversionDynodeMonitorVoltageKV != 0F) {
        output.WriteRawTag(229, 8);
        output.WriteFloat(ConversionDynodeMonitorVoltageKV);
      }
      // Writes nothing for an empty list; otherwise writes the packed form under tag 1202.
      gcMonitor_.WriteTo(output, _repeated_gcMonitor_codec);
    }
    #endregion

    #region |CalculateSize|

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Each condition here must match the one in WriteTo, so the computed size equals the bytes
      // WriteTo emits. Update both together whenever a field changes.
      int size = 0;
      if (Version != 0) {
        // Tag 80 takes 1 byte. Every later tag is 160 or more and needs 2 varint bytes, hence the
        // constant 2 from here on.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (RetentionTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetentionTimeMsec);
      }
      if (ControlStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ControlStatus);
      }
      if (PgPressurePa != 0F) {
        // 2 tag bytes plus the 4 bytes of a little-endian fixed32 float.
        size += 6;
      }
      if (IgPressurePa != 0F) {
        size += 6;
      }
      if (TurboMolecularPumpSpeedRpm != 0F) {
        size += 6;
      }
      if (TurboMolecularMotorCurrentMA != 0F) {
        size += 6;
      }
      if (TurboMolecularMotorTemperatureC != 0F) {
        size += 6;
      }
      if (IsMonitorTemperatureC != 0F) {
        size += 6;
      }
      if (IfMonitorTemperatureC != 0F) {
        size += 6;
      }
      if (DiMonitorTemperatureC != 0F) {
        size += 6;
      }
      if (Q1RfMonitorTemperatureC != 0F) {
        size += 6;
      }
      if (CiGasMonitorFlowMlmin != 0F) {
        size += 6;
      }
      if (ConversionDynodeMonitorVoltageKV != 0F) {
        size += 6;
      }
      size += gcMonitor_.CalculateSize(_repeated_gcMonitor_codec);
      return size;
    }
    #endregion

    #region |MergeFrom|

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(MSNTAcquisitionStatus other) {
      // A null argument leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so a merge can never reset a field to zero. With
      // other.PgPressurePa = 0F and this.PgPressurePa = 3.5F, the result stays 3.5F.
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.RetentionTimeMsec != 0) {
        RetentionTimeMsec = other.RetentionTimeMsec;
      }
      if (other.ControlStatus != 0) {
        ControlStatus = other.ControlStatus;
      }
      if (other.PgPressurePa != 0F) {
        PgPressurePa = other.PgPressurePa;
      }
      if (other.IgPressurePa != 0F) {
        IgPressurePa = other.IgPressurePa;
      }
      if (other.TurboMolecularPumpSpeedRpm != 0F) {
        TurboMolecularPumpSpeedRpm = other.TurboMolecularPumpSpeedRpm;
      }
      if (other.TurboMolecularMotorCurrentMA != 0F) {
        TurboMolecularMotorCurrentMA = other.TurboMolecularMotorCurrentMA;
      }
      if (other.TurboMolecularMotorTemperatureC != 0F) {
        TurboMolecularMotorTemperatureC = other.TurboMolecularMotorTemperatureC;
      }
      if (other.IsMonitorTemperatureC != 0F) {
        IsMonitorTemperatureC = other.IsMonitorTemperatureC;
      }
      if (other.IfMonitorTemperatureC != 0F) {
        IfMonitorTemperatureC = other.IfMonitorTemperatureC;
      }
      if (other.DiMonitorTemperatureC != 0F) {
        DiMonitorTemperatureC = other.DiMonitorTemperatureC;
      }
      if (other.Q1RfMonitorTemperatureC != 0F) {
        Q1RfMonitorTemperatureC = other.Q1RfMonitorTemperatureC;
      }
      if (other.CiGasMonitorFlowMlmin != 0F) {
        CiGasMonitorFlowMlmin = other.CiGasMonitorFlowMlmin;
      }
      if (other.ConversionDynodeMonitorVoltageKV != 0F) {
        ConversionDynodeMonitorVoltageKV = other.ConversionDynodeMonitorVoltageKV;
      }
      // The other message's elements are appended after the existing ones, so merging the same
      // message twice doubles the list.
      gcMonitor_.Add(other.gcMonitor_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. Each case label is a full tag
      // (field number plus wire type), so a known field arriving with a different wire type falls
      // to default.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Discards the value of any tag not listed below, so data from unknown fields is not
            // kept.
            input.SkipLastField();
            break;
          case 80: {
            // The number is cast straight to the enum without a range check, so a value not
            // defined in Version is stored as-is.
            version_ = (global::Calvetix.MIVILIA.Device.Version) input.ReadEnum();
            break;
          }
          case 160: {
            // Each case simply assigns, so if a field appears more than once in the stream, the
            // last value wins.
            RetentionTimeMsec = input.ReadUInt32();
            break;
          }
          case 240: {
            controlStatus_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 325: {
            PgPressurePa = input.ReadFloat();
            break;
          }
          case 405: {
            IgPressurePa = input.ReadFloat();
            break;
          }
          case 485: {
            TurboMolecularPumpSpeedRpm = input.ReadFloat();
            break;
          }
          case 565: {
            TurboMolecularMotorCurrentMA = input.ReadFloat();
            break;
          }
          case 645: {
            TurboMolecularMotorTemperatureC = input.ReadFloat();
            break;
          }
          case 725: {
            IsMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 805: {
            IfMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 885: {
            DiMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 965: {
            Q1RfMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 1045: {
            CiGasMonitorFlowMlmin = input.ReadFloat();
            break;
          }
          case 1125: {
            ConversionDynodeMonitorVoltageKV = input.ReadFloat();
            break;
          }
          // 1202 is the packed form, and 1205 = 150 << 3 | 5 is a single unpacked float.
          // AddEntriesFrom accepts either form and appends to the entries already present.
          case 1202:
          case 1205: {
            gcMonitor_.AddEntriesFrom(input, _repeated_gcMonitor_codec);
            break;
          }
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
