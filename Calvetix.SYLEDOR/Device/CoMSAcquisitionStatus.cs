/*
 * Defines a protobuf message carrying one snapshot of device state: a version enum, a retention
 * time in milliseconds, a control-status enum, a polarity flag and fourteen float readings. Each
 * field has a matching branch in the copy constructor, Equals, GetHashCode, WriteTo, CalculateSize
 * and both MergeFrom overloads, so adding a field means touching all of them with the same field
 * number. ParseFrom and SerializeToByteArray wrap the parser and WriteTo for whole byte arrays.
 * Fields at their zero default are never written, and a zero in a merge source never overwrites.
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
  /// SYLEDOR Firmware->PC 取得状態
  /// </summary>
  public sealed partial class CoMSAcquisitionStatus : pb::IMessage<CoMSAcquisitionStatus> {

    public static pb::MessageParser<CoMSAcquisitionStatus> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<CoMSAcquisitionStatus> _parser = new pb::MessageParser<CoMSAcquisitionStatus>(() => new CoMSAcquisitionStatus());
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects the second message type in that reflection descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionStatusReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Every field starts at its default: enums at 0, the bool false, the numbers 0.
    /// </summary>
    public CoMSAcquisitionStatus() {
    }

    /// <summary>
    /// Every field is an enum or a primitive, so this copy shares no state with the source.
    /// </summary>
    public CoMSAcquisitionStatus(CoMSAcquisitionStatus other) : this() {
      version_ = other.version_;
      retentionTimeMsec_ = other.retentionTimeMsec_;
      controlStatus_ = other.controlStatus_;
      isPolaritySwitched_ = other.isPolaritySwitched_;
      pgPressurePa_ = other.pgPressurePa_;
      igPressurePa_ = other.igPressurePa_;
      turboMolecularPumpSpeedRpm_ = other.turboMolecularPumpSpeedRpm_;
      turboMolecularMotorCurrentA_ = other.turboMolecularMotorCurrentA_;
      turboMolecularMotorTemperatureC_ = other.turboMolecularMotorTemperatureC_;
      dlMonitorTemperatureC_ = other.dlMonitorTemperatureC_;
      heatingGasHeaterMonitorTemperatureC_ = other.heatingGasHeaterMonitorTemperatureC_;
      q1RfMonitorTemperatureC_ = other.q1RfMonitorTemperatureC_;
      nebulisingGasMonitorFlowLmin_ = other.nebulisingGasMonitorFlowLmin_;
      dryingGasMonitorFlowLmin_ = other.dryingGasMonitorFlowLmin_;
      heatingGasMonitorFlowLmin_ = other.heatingGasMonitorFlowLmin_;
      probeCurrentMicroA_ = other.probeCurrentMicroA_;
      probeVoltageKV_ = other.probeVoltageKV_;
      conversionDynodeMonitorVoltageKV_ = other.conversionDynodeMonitorVoltageKV_;
    }

    public CoMSAcquisitionStatus Clone() {
      return new CoMSAcquisitionStatus(this);
    }

    /// <summary>
    /// Field 10 is a varint enum with tag (10 &lt;&lt; 3) | 0 = 80, one byte on the wire.
    /// </summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Zero is both the starting value and the value treated as unset, so a message whose version
    /// is 0 carries no version bytes at all.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version version_ = 0;
    /// <summary>
    /// SQCLソフトとFWのバージョン
    /// </summary>
    public global::Calvetix.SYLEDOR.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }
    /// <summary>
    /// Field 20 gives tag 160, written as the two raw bytes 160, 1 because 160 is at least 128.
    /// </summary>
    public const int RetentionTimeMsecFieldNumber = 20;
    private uint retentionTimeMsec_;
    public uint RetentionTimeMsec {
      get { return retentionTimeMsec_; }
      set {
        retentionTimeMsec_ = value;
      }
    }

    /// <summary>
    /// Field 30 gives tag (30 &lt;&lt; 3) | 0 = 240, written as 240, 1.
    /// </summary>
    public const int ControlStatusFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.ControlStatus controlStatus_ = 0;
    public global::Calvetix.SYLEDOR.Device.ControlStatus ControlStatus {
      get { return controlStatus_; }
      set {
        controlStatus_ = value;
      }
    }

    /// <summary>
    /// Field 40 gives tag 320, written as 192, 2 because 320 = 2 × 128 + 64 and the low byte
    /// carries the continuation bit.
    /// </summary>
    public const int IsPolaritySwitchedFieldNumber = 40;
    private bool isPolaritySwitched_;
    public bool IsPolaritySwitched {
      get { return isPolaritySwitched_; }
      set {
        isPolaritySwitched_ = value;
      }
    }

    /// <summary>
    /// From here every field is a float sent as fixed32 (wire type 5). Field 60 gives tag 60 × 8 +
    /// 5 = 485, written as 229, 3 because 485 = 3 × 128 + 101, followed by exactly 4 payload bytes.
    /// </summary>
    public const int PgPressurePaFieldNumber = 60;
    private float pgPressurePa_;
    public float PgPressurePa {
      get { return pgPressurePa_; }
      set {
        pgPressurePa_ = value;
      }
    }

    public const int IgPressurePaFieldNumber = 70;
    private float igPressurePa_;
    public float IgPressurePa {
      get { return igPressurePa_; }
      set {
        igPressurePa_ = value;
      }
    }

    public const int TurboMolecularPumpSpeedRpmFieldNumber = 80;
    private float turboMolecularPumpSpeedRpm_;
    public float TurboMolecularPumpSpeedRpm {
      get { return turboMolecularPumpSpeedRpm_; }
      set {
        turboMolecularPumpSpeedRpm_ = value;
      }
    }

    public const int TurboMolecularMotorCurrentAFieldNumber = 90;
    private float turboMolecularMotorCurrentA_;
    public float TurboMolecularMotorCurrentA {
      get { return turboMolecularMotorCurrentA_; }
      set {
        turboMolecularMotorCurrentA_ = value;
      }
    }

    public const int TurboMolecularMotorTemperatureCFieldNumber = 100;
    private float turboMolecularMotorTemperatureC_;
    public float TurboMolecularMotorTemperatureC {
      get { return turboMolecularMotorTemperatureC_; }
      set {
        turboMolecularMotorTemperatureC_ = value;
      }
    }

    public const int DlMonitorTemperatureCFieldNumber = 110;
    private float dlMonitorTemperatureC_;
    public float DlMonitorTemperatureC {
      get { return dlMonitorTemperatureC_; }
      set {
        dlMonitorTemperatureC_ = value;
      }
    }

    public const int HeatingGasHeaterMonitorTemperatureCFieldNumber = 120;
    private float heatingGasHeaterMonitorTemperatureC_;
    public float HeatingGasHeaterMonitorTemperatureC {
      get { return heatingGasHeaterMonitorTemperatureC_; }
      set {
        heatingGasHeaterMonitorTemperatureC_ = value;
      }
    }

    public const int Q1RfMonitorTemperatureCFieldNumber = 130;
    private float q1RfMonitorTemperatureC_;
    public float Q1RfMonitorTemperatureC {
      get { return q1RfMonitorTemperatureC_; }
      set {
        q1RfMonitorTemperatureC_ = value;
      }
    }

    public const int NebulisingGasMonitorFlowLminFieldNumber = 140;
    private float nebulisingGasMonitorFlowLmin_;
    public float NebulisingGasMonitorFlowLmin {
      get { return nebulisingGasMonitorFlowLmin_; }
      set {
        nebulisingGasMonitorFlowLmin_ = value;
      }
    }

    public const int DryingGasMonitorFlowLminFieldNumber = 150;
    private float dryingGasMonitorFlowLmin_;
    public float DryingGasMonitorFlowLmin {
      get { return dryingGasMonitorFlowLmin_; }
      set {
        dryingGasMonitorFlowLmin_ = value;
      }
    }

    public const int HeatingGasMonitorFlowLminFieldNumber = 160;
    private float heatingGasMonitorFlowLmin_;
    public float HeatingGasMonitorFlowLmin {
      get { return heatingGasMonitorFlowLmin_; }
      set {
        heatingGasMonitorFlowLmin_ = value;
      }
    }

    public const int ProbeCurrentMicroAFieldNumber = 170;
    private float probeCurrentMicroA_;
    public float ProbeCurrentMicroA {
      get { return probeCurrentMicroA_; }
      set {
        probeCurrentMicroA_ = value;
      }
    }

    /// <summary>
    /// Field 190 gives tag 1525 = 11 × 128 + 117, written as 245, 11.
    /// </summary>
    public const int ProbeVoltageKVFieldNumber = 190;
    private float probeVoltageKV_;
    public float ProbeVoltageKV {
      get { return probeVoltageKV_; }
      set {
        probeVoltageKV_ = value;
      }
    }

    /// <summary>
    /// Field 210 gives tag 1685 = 13 × 128 + 21, written as 149, 13.
    /// </summary>
    public const int ConversionDynodeMonitorVoltageKVFieldNumber = 210;
    private float conversionDynodeMonitorVoltageKV_;
    public float ConversionDynodeMonitorVoltageKV {
      get { return conversionDynodeMonitorVoltageKV_; }
      set {
        conversionDynodeMonitorVoltageKV_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as CoMSAcquisitionStatus);
    }

    public bool Equals(CoMSAcquisitionStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Checks fields one at a time and returns at the first difference; the order of checks
      // doesn't change the result.
      if (Version != other.Version) return false;
      if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
      if (ControlStatus != other.ControlStatus) return false;
      if (IsPolaritySwitched != other.IsPolaritySwitched) return false;
      if (PgPressurePa != other.PgPressurePa) return false;
      if (IgPressurePa != other.IgPressurePa) return false;
      if (TurboMolecularPumpSpeedRpm != other.TurboMolecularPumpSpeedRpm) return false;
      if (TurboMolecularMotorCurrentA != other.TurboMolecularMotorCurrentA) return false;
      if (TurboMolecularMotorTemperatureC != other.TurboMolecularMotorTemperatureC) return false;
      if (DlMonitorTemperatureC != other.DlMonitorTemperatureC) return false;
      if (HeatingGasHeaterMonitorTemperatureC != other.HeatingGasHeaterMonitorTemperatureC) return false;
      if (Q1RfMonitorTemperatureC != other.Q1RfMonitorTemperatureC) return false;
      if (NebulisingGasMonitorFlowLmin != other.NebulisingGasMonitorFlowLmin) return false;
      if (DryingGasMonitorFlowLmin != other.DryingGasMonitorFlowLmin) return false;
      if (HeatingGasMonitorFlowLmin != other.HeatingGasMonitorFlowLmin) return false;
      if (ProbeCurrentMicroA != other.ProbeCurrentMicroA) return false;
      if (ProbeVoltageKV != other.ProbeVoltageKV) return false;
      if (ConversionDynodeMonitorVoltageKV != other.ConversionDynodeMonitorVoltageKV) return false;
      return true;
    }

    public override int GetHashCode() {
      // Seeds with 1 and XORs in the hash of each non-default field. Equal messages compare the
      // same fields, so they get equal hashes.
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
      if (ControlStatus != 0) hash ^= ControlStatus.GetHashCode();
      if (IsPolaritySwitched != false) hash ^= IsPolaritySwitched.GetHashCode();
      if (PgPressurePa != 0F) hash ^= PgPressurePa.GetHashCode();
      if (IgPressurePa != 0F) hash ^= IgPressurePa.GetHashCode();
      if (TurboMolecularPumpSpeedRpm != 0F) hash ^= TurboMolecularPumpSpeedRpm.GetHashCode();
      if (TurboMolecularMotorCurrentA != 0F) hash ^= TurboMolecularMotorCurrentA.GetHashCode();
      if (TurboMolecularMotorTemperatureC != 0F) hash ^= TurboMolecularMotorTemperatureC.GetHashCode();
      if (DlMonitorTemperatureC != 0F) hash ^= DlMonitorTemperatureC.GetHashCode();
      if (HeatingGasHeaterMonitorTemperatureC != 0F) hash ^= HeatingGasHeaterMonitorTemperatureC.GetHashCode();
      if (Q1RfMonitorTemperatureC != 0F) hash ^= Q1RfMonitorTemperatureC.GetHashCode();
      if (NebulisingGasMonitorFlowLmin != 0F) hash ^= NebulisingGasMonitorFlowLmin.GetHashCode();
      if (DryingGasMonitorFlowLmin != 0F) hash ^= DryingGasMonitorFlowLmin.GetHashCode();
      if (HeatingGasMonitorFlowLmin != 0F) hash ^= HeatingGasMonitorFlowLmin.GetHashCode();
      if (ProbeCurrentMicroA != 0F) hash ^= ProbeCurrentMicroA.GetHashCode();
      if (ProbeVoltageKV != 0F) hash ^= ProbeVoltageKV.GetHashCode();
      if (ConversionDynodeMonitorVoltageKV != 0F) hash ^= ConversionDynodeMonitorVoltageKV.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        output.WriteRawTag(80);
        // The enum goes out as its int value, encoded as a varint.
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
      // Only true is written; false is the default and leaves no bytes.
      if (IsPolaritySwitched != false) {
        output.WriteRawTag(192, 2);
        output.WriteBool(IsPolaritySwitched);
      }
      // Each float is written only when it differs from 0F, always as a 2-byte tag plus 4 bytes.
      if (PgPressurePa != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(PgPressurePa);
      }
      if (IgPressurePa != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(IgPressurePa);
      }
      if (TurboMolecularPumpSpeedRpm != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(TurboMolecularPumpSpeedRpm);
      }
      if (TurboMolecularMotorCurrentA != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(TurboMolecularMotorCurrentA);
      }
      if (TurboMolecularMotorTemperatureC != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(TurboMolecularMotorTemperatureC);
      }
      if (DlMonitorTemperatureC != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(DlMonitorTemperatureC);
      }
      if (HeatingGasHeaterMonitorTemperatureC != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(HeatingGasHeaterMonitorTemperatureC);
      }
      if (Q1RfMonitorTemperatureC != 0F) {
        output.WriteRawTag(149, 8);
        output.WriteFloat(Q1RfMonitorTemperatureC);
      }
      if (NebulisingGasMonitorFlowLmin != 0F) {
        output.WriteRawTag(229, 8);
        output.WriteFloat(NebulisingGasMonitorFlowLmin);
      }
      if (DryingGasMonitorFlowLmin != 0F) {
        output.WriteRawTag(181, 9);
        output.WriteFloat(DryingGasMonitorFlowLmin);
      }
      if (HeatingGasMonitorFlowLmin != 0F) {
        output.WriteRawTag(133, 10);
        output.WriteFloat(HeatingGasMonitorFlowLmin);
      }
      if (ProbeCurrentMicroA != 0F) {
        output.WriteRawTag(213, 10);
        output.WriteFloat(ProbeCurrentMicroA);
      }
      if (ProbeVoltageKV != 0F) {
        output.WriteRawTag(245, 11);
        output.WriteFloat(ProbeVoltageKV);
      }
      if (ConversionDynodeMonitorVoltageKV != 0F) {
        output.WriteRawTag(149, 13);
        output.WriteFloat(ConversionDynodeMonitorVoltageKV);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Tag 80 costs one byte; the enum's varint length depends on its int value.
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (RetentionTimeMsec != 0) {
        // Tag 160 costs two bytes. For example, RetentionTimeMsec = 1000 needs a 2-byte varint,
        // giving 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetentionTimeMsec);
      }
      if (ControlStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ControlStatus);
      }
      if (IsPolaritySwitched != false) {
        // Two tag bytes plus one byte for the bool.
        size += 2 + 1;
      }
      if (PgPressurePa != 0F) {
        // Two tag bytes plus a fixed 4-byte float. A message with only PgPressurePa and
        // IgPressurePa set therefore totals 6 + 6 = 12 bytes.
        size += 2 + 4;
      }
      if (IgPressurePa != 0F) {
        size += 2 + 4;
      }
      if (TurboMolecularPumpSpeedRpm != 0F) {
        size += 2 + 4;
      }
      if (TurboMolecularMotorCurrentA != 0F) {
        size += 2 + 4;
      }
      if (TurboMolecularMotorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (DlMonitorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (HeatingGasHeaterMonitorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (Q1RfMonitorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (NebulisingGasMonitorFlowLmin != 0F) {
        size += 2 + 4;
      }
      if (DryingGasMonitorFlowLmin != 0F) {
        size += 2 + 4;
      }
      if (HeatingGasMonitorFlowLmin != 0F) {
        size += 2 + 4;
      }
      if (ProbeCurrentMicroA != 0F) {
        size += 2 + 4;
      }
      if (ProbeVoltageKV != 0F) {
        size += 2 + 4;
      }
      if (ConversionDynodeMonitorVoltageKV != 0F) {
        size += 2 + 4;
      }
      // This total must equal the number of bytes WriteTo emits for the same message.
      return size;
    }

    /// <summary>
    /// A null source is ignored. A source value of 0 or 0F leaves this message's value unchanged,
    /// so a real zero reading can't be merged in over a non-zero one.
    /// </summary>
    public void MergeFrom(CoMSAcquisitionStatus other) {
      if (other == null) {
        return;
      }
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.RetentionTimeMsec != 0) {
        RetentionTimeMsec = other.RetentionTimeMsec;
      }
      if (other.ControlStatus != 0) {
        ControlStatus = other.ControlStatus;
      }
      if (other.IsPolaritySwitched != false) {
        IsPolaritySwitched = other.IsPolaritySwitched;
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
      if (other.TurboMolecularMotorCurrentA != 0F) {
        TurboMolecularMotorCurrentA = other.TurboMolecularMotorCurrentA;
      }
      if (other.TurboMolecularMotorTemperatureC != 0F) {
        TurboMolecularMotorTemperatureC = other.TurboMolecularMotorTemperatureC;
      }
      if (other.DlMonitorTemperatureC != 0F) {
        DlMonitorTemperatureC = other.DlMonitorTemperatureC;
      }
      if (other.HeatingGasHeaterMonitorTemperatureC != 0F) {
        HeatingGasHeaterMonitorTemperatureC = other.HeatingGasHeaterMonitorTemperatureC;
      }
      if (other.Q1RfMonitorTemperatureC != 0F) {
        Q1RfMonitorTemperatureC = other.Q1RfMonitorTemperatureC;
      }
      if (other.NebulisingGasMonitorFlowLmin != 0F) {
        NebulisingGasMonitorFlowLmin = other.NebulisingGasMonitorFlowLmin;
      }
      if (other.DryingGasMonitorFlowLmin != 0F) {
        DryingGasMonitorFlowLmin = other.DryingGasMonitorFlowLmin;
      }
      if (other.HeatingGasMonitorFlowLmin != 0F) {
        HeatingGasMonitorFlowLmin = other.HeatingGasMonitorFlowLmin;
      }
      if (other.ProbeCurrentMicroA != 0F) {
        ProbeCurrentMicroA = other.ProbeCurrentMicroA;
      }
      if (other.ProbeVoltageKV != 0F) {
        ProbeVoltageKV = other.ProbeVoltageKV;
      }
      if (other.ConversionDynodeMonitorVoltageKV != 0F) {
        ConversionDynodeMonitorVoltageKV = other.ConversionDynodeMonitorVoltageKV;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at end of input; a field that appears twice keeps its
      // last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is skipped and discarded, such as field 50 or a known field sent with
            // a different wire type.
            input.SkipLastField();
            break;
          case 80: {
            // Written straight to the backing field. A number with no named member in the C# enum
            // is still kept as the cast int.
            version_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            RetentionTimeMsec = input.ReadUInt32();
            break;
          }
          case 240: {
            controlStatus_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 320: {
            IsPolaritySwitched = input.ReadBool();
            break;
          }
          // 485 is field 60 with wire type 5, so this case and every float case below read exactly
          // 4 bytes.
          case 485: {
            PgPressurePa = input.ReadFloat();
            break;
          }
          case 565: {
            IgPressurePa = input.ReadFloat();
            break;
          }
          case 645: {
            TurboMolecularPumpSpeedRpm = input.ReadFloat();
            break;
          }
          case 725: {
            TurboMolecularMotorCurrentA = input.ReadFloat();
            break;
          }
          case 805: {
            TurboMolecularMotorTemperatureC = input.ReadFloat();
            break;
          }
          case 885: {
            DlMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 965: {
            HeatingGasHeaterMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 1045: {
            Q1RfMonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 1125: {
            NebulisingGasMonitorFlowLmin = input.ReadFloat();
            break;
          }
          case 1205: {
            DryingGasMonitorFlowLmin = input.ReadFloat();
            break;
          }
          case 1285: {
            HeatingGasMonitorFlowLmin = input.ReadFloat();
            break;
          }
          case 1365: {
            ProbeCurrentMicroA = input.ReadFloat();
            break;
          }
          // Field 190 gives 190 × 8 + 5 = 1525. Field 180 has no case, so it falls to the default
          // branch and is skipped.
          case 1525: {
            ProbeVoltageKV = input.ReadFloat();
            break;
          }
          // Field 210 gives 210 × 8 + 5 = 1685; field 200 is likewise skipped by the default
          // branch.
          case 1685: {
            ConversionDynodeMonitorVoltageKV = input.ReadFloat();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Delegates to the shared parser, which builds a new instance and runs
    /// MergeFrom(CodedInputStream) over the bytes.
    /// </summary>
    public static CoMSAcquisitionStatus ParseFrom(byte[] data) {
        return Parser.ParseFrom(data);
    }

    /// <summary>
    /// Encodes with WriteTo into an in-memory stream and returns its contents. The array's length
    /// equals CalculateSize() for the same message.
    /// </summary>
    public byte[] SerializeToByteArray()
    {
        using (var stream = new System.IO.MemoryStream())
        {
            var output = new pb::CodedOutputStream(stream);
            WriteTo(output);
            // CodedOutputStream buffers its writes. Without Flush, the last bytes would still sit
            // in that buffer when ToArray copies the stream.
            output.Flush();
            return stream.ToArray();
        }
    }
  }

  #endregion

}

#endregion Designer generated code
