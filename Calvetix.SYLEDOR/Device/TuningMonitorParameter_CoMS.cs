/*
 * Holds one snapshot of device monitor readings as a protobuf message: a tuning state enum, a
 * timestamp submessage, float pressures, temperatures, gas flows, probe voltage and current, RF
 * frequencies, four unsigned integer values and a running-time submessage. WriteTo and
 * CalculateSize both include only fields that differ from their defaults, and they must agree so
 * that a length prefix computed by CalculateSize matches the bytes WriteTo emits.
 * MergeFrom(CodedInputStream) reads the same tags back, and the static Parser supplies an empty
 * instance for the library to fill. Clone, Equals and GetHashCode work on field values, with the
 * two submessages copied in depth and compared through their own Equals.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {
#region Messages
public sealed class TuningMonitorParameter_CoMS : pb::IMessage<TuningMonitorParameter_CoMS> {
  /// <summary>
  /// The factory yields a fresh instance whose constructor already holds both submessages, and the
  /// library's parser then merges input into it.
  /// </summary>
  private static readonly pb::MessageParser<TuningMonitorParameter_CoMS> _parser = new pb::MessageParser<TuningMonitorParameter_CoMS>(() => new TuningMonitorParameter_CoMS());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TuningMonitorParameter_CoMS> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 selects this type's entry in the reflection file's message list, so it depends on
    // the order of messages there.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TuningMonitorParameter_CoMS() {
    // Gives both submessages non-null empty values, so WriteTo emits them as present even before
    // any value is assigned to them.
    OnConstruction();
  }

  /// <summary>
  /// Runs from both constructors; the copy constructor then overwrites the two objects allocated
  /// here.
  /// </summary>
  private void OnConstruction() {
    TimeStampUtc = new global::Calvetix.SYLEDOR.DateTimeFW();
    RunningTime = new global::Calvetix.SYLEDOR.Device.RunningTimeCoMS();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TuningMonitorParameter_CoMS(TuningMonitorParameter_CoMS other) : this() {
    tuningState_ = other.tuningState_;
    TimeStampUtc = other.timeStampUtc_ != null ? other.TimeStampUtc.Clone() : null;
    piraniGaugePressurePa_ = other.piraniGaugePressurePa_;
    ionGaugePressurePa_ = other.ionGaugePressurePa_;
    q1RFCTemperatureC_ = other.q1RFCTemperatureC_;
    dlHeaterTemperatureC_ = other.dlHeaterTemperatureC_;
    heatingGasHeaterTemperatureC_ = other.heatingGasHeaterTemperatureC_;
    nebulizingGasFlowLpermin_ = other.nebulizingGasFlowLpermin_;
    dryingGasFlowLpermin_ = other.dryingGasFlowLpermin_;
    heatingGasFlowLpermin_ = other.heatingGasFlowLpermin_;
    mainProbeVoltageKV_ = other.mainProbeVoltageKV_;
    mainProbeCurrentUA_ = other.mainProbeCurrentUA_;
    qpRFFrequencyMHz_ = other.qpRFFrequencyMHz_;
    resistanceGainDigit_ = other.resistanceGainDigit_;
    resistanceMzDigit_ = other.resistanceMzDigit_;
    resistanceGainCoarseDigit_ = other.resistanceGainCoarseDigit_;
    resistanceCoarseMzDigit_ = other.resistanceCoarseMzDigit_;
    qarrayRFFrequencyMHz_ = other.qarrayRFFrequencyMHz_;
    multipoleRFFrequencyMHz_ = other.multipoleRFFrequencyMHz_;
    RunningTime = other.runningTime_ != null ? other.RunningTime.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TuningMonitorParameter_CoMS Clone() {
    // Deep copy through the copy constructor; changing the result's submessages leaves this
    // instance untouched.
    return new TuningMonitorParameter_CoMS(this);
  }

  /// <summary>Field number for the "TuningState" field.</summary>
  public const int TuningStateFieldNumber = 10;
  /// <summary>
  /// Zero is the proto3 default: at zero the field is left out of WriteTo, CalculateSize and
  /// GetHashCode and is not copied by MergeFrom(other).
  /// </summary>
  private global::Calvetix.SYLEDOR.TuningState tuningState_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.TuningState TuningState {
    get { return tuningState_; }
    set {
      tuningState_ = value;
    }
  }

  /// <summary>Field number for the "TimeStampUtc" field.</summary>
  public const int TimeStampUtcFieldNumber = 20;
  /// <summary>
  /// The setter has no null check; assigning null makes WriteTo, CalculateSize and GetHashCode
  /// treat the timestamp as absent.
  /// </summary>
  private global::Calvetix.SYLEDOR.DateTimeFW timeStampUtc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.DateTimeFW TimeStampUtc {
    get { return timeStampUtc_; }
    set {
      timeStampUtc_ = value;
    }
  }

  /// <summary>Field number for the "PiraniGaugePressurePa" field.</summary>
  public const int PiraniGaugePressurePaFieldNumber = 30;
  /// <summary>
  /// Every float field follows the same rule: 0F, and also negative zero because it compares equal
  /// to 0F, is treated as absent and not serialized.
  /// </summary>
  private float piraniGaugePressurePa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float PiraniGaugePressurePa {
    get { return piraniGaugePressurePa_; }
    set {
      piraniGaugePressurePa_ = value;
    }
  }

  /// <summary>Field number for the "IonGaugePressurePa" field.</summary>
  public const int IonGaugePressurePaFieldNumber = 40;
  private float ionGaugePressurePa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float IonGaugePressurePa {
    get { return ionGaugePressurePa_; }
    set {
      ionGaugePressurePa_ = value;
    }
  }

  /// <summary>Field number for the "Q1RFCTemperatureC" field.</summary>
  public const int Q1RFCTemperatureCFieldNumber = 50;
  private float q1RFCTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Q1RFCTemperatureC {
    get { return q1RFCTemperatureC_; }
    set {
      q1RFCTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "DlHeaterTemperatureC" field.</summary>
  public const int DlHeaterTemperatureCFieldNumber = 60;
  private float dlHeaterTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float DlHeaterTemperatureC {
    get { return dlHeaterTemperatureC_; }
    set {
      dlHeaterTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasHeaterTemperatureC" field.</summary>
  public const int HeatingGasHeaterTemperatureCFieldNumber = 70;
  private float heatingGasHeaterTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float HeatingGasHeaterTemperatureC {
    get { return heatingGasHeaterTemperatureC_; }
    set {
      heatingGasHeaterTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "NebulizingGasFlowLpermin" field.</summary>
  public const int NebulizingGasFlowLperminFieldNumber = 80;
  private float nebulizingGasFlowLpermin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float NebulizingGasFlowLpermin {
    get { return nebulizingGasFlowLpermin_; }
    set {
      nebulizingGasFlowLpermin_ = value;
    }
  }

  /// <summary>Field number for the "DryingGasFlowLpermin" field.</summary>
  public const int DryingGasFlowLperminFieldNumber = 90;
  private float dryingGasFlowLpermin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float DryingGasFlowLpermin {
    get { return dryingGasFlowLpermin_; }
    set {
      dryingGasFlowLpermin_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasFlowLpermin" field.</summary>
  public const int HeatingGasFlowLperminFieldNumber = 100;
  private float heatingGasFlowLpermin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float HeatingGasFlowLpermin {
    get { return heatingGasFlowLpermin_; }
    set {
      heatingGasFlowLpermin_ = value;
    }
  }

  /// <summary>Field number for the "MainProbeVoltageKV" field.</summary>
  public const int MainProbeVoltageKVFieldNumber = 110;
  private float mainProbeVoltageKV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float MainProbeVoltageKV {
    get { return mainProbeVoltageKV_; }
    set {
      mainProbeVoltageKV_ = value;
    }
  }

  /// <summary>Field number for the "MainProbeCurrentUA" field.</summary>
  public const int MainProbeCurrentUAFieldNumber = 120;
  private float mainProbeCurrentUA_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float MainProbeCurrentUA {
    get { return mainProbeCurrentUA_; }
    set {
      mainProbeCurrentUA_ = value;
    }
  }

  /// <summary>Field number for the "QpRFFrequencyMHz" field.</summary>
  public const int QpRFFrequencyMHzFieldNumber = 150;
  private float qpRFFrequencyMHz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float QpRFFrequencyMHz {
    get { return qpRFFrequencyMHz_; }
    set {
      qpRFFrequencyMHz_ = value;
    }
  }

  /// <summary>Field number for the "ResistanceGainDigit" field.</summary>
  public const int ResistanceGainDigitFieldNumber = 160;
  /// <summary>
  /// The four unsigned values are written as varints, so their size grows with magnitude: 1 byte up
  /// to 127, 2 bytes up to 16383, and at most 5 bytes.
  /// </summary>
  private uint resistanceGainDigit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ResistanceGainDigit {
    get { return resistanceGainDigit_; }
    set {
      resistanceGainDigit_ = value;
    }
  }

  /// <summary>Field number for the "ResistanceMzDigit" field.</summary>
  public const int ResistanceMzDigitFieldNumber = 170;
  private uint resistanceMzDigit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ResistanceMzDigit {
    get { return resistanceMzDigit_; }
    set {
      resistanceMzDigit_ = value;
    }
  }

  /// <summary>Field number for the "ResistanceGainCoarseDigit" field.</summary>
  public const int ResistanceGainCoarseDigitFieldNumber = 180;
  private uint resistanceGainCoarseDigit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ResistanceGainCoarseDigit {
    get { return resistanceGainCoarseDigit_; }
    set {
      resistanceGainCoarseDigit_ = value;
    }
  }

  /// <summary>Field number for the "ResistanceCoarseMzDigit" field.</summary>
  public const int ResistanceCoarseMzDigitFieldNumber = 190;
  private uint resistanceCoarseMzDigit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ResistanceCoarseMzDigit {
    get { return resistanceCoarseMzDigit_; }
    set {
      resistanceCoarseMzDigit_ = value;
    }
  }

  /// <summary>Field number for the "QarrayRFFrequencyMHz" field.</summary>
  public const int QarrayRFFrequencyMHzFieldNumber = 200;
  private float qarrayRFFrequencyMHz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float QarrayRFFrequencyMHz {
    get { return qarrayRFFrequencyMHz_; }
    set {
      qarrayRFFrequencyMHz_ = value;
    }
  }

  /// <summary>Field number for the "MultipoleRFFrequencyMHz" field.</summary>
  public const int MultipoleRFFrequencyMHzFieldNumber = 210;
  private float multipoleRFFrequencyMHz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float MultipoleRFFrequencyMHz {
    get { return multipoleRFFrequencyMHz_; }
    set {
      multipoleRFFrequencyMHz_ = value;
    }
  }

  /// <summary>Field number for the "RunningTime" field.</summary>
  public const int RunningTimeFieldNumber = 220;
  /// <summary>
  /// Like the timestamp, null here means absent for serialization, hashing and equality.
  /// </summary>
  private global::Calvetix.SYLEDOR.Device.RunningTimeCoMS runningTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.RunningTimeCoMS RunningTime {
    get { return runningTime_; }
    set {
      runningTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as-cast yields null for any other type, which the typed overload answers with false.
    return Equals(other as TuningMonitorParameter_CoMS);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TuningMonitorParameter_CoMS other) {
    // Null is never equal to an existing instance.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same instance short-circuits to true before any field is read.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order and the method returns at the first difference;
    // floats use ==, so positive and negative zero compare equal while a NaN field makes two
    // distinct instances unequal.
    if (TuningState != other.TuningState) return false;
    // object.Equals handles null on either side: two nulls are equal, one null is not, otherwise
    // the submessage's own Equals decides.
    if (!object.Equals(TimeStampUtc, other.TimeStampUtc)) return false;
    if (PiraniGaugePressurePa != other.PiraniGaugePressurePa) return false;
    if (IonGaugePressurePa != other.IonGaugePressurePa) return false;
    if (Q1RFCTemperatureC != other.Q1RFCTemperatureC) return false;
    if (DlHeaterTemperatureC != other.DlHeaterTemperatureC) return false;
    if (HeatingGasHeaterTemperatureC != other.HeatingGasHeaterTemperatureC) return false;
    if (NebulizingGasFlowLpermin != other.NebulizingGasFlowLpermin) return false;
    if (DryingGasFlowLpermin != other.DryingGasFlowLpermin) return false;
    if (HeatingGasFlowLpermin != other.HeatingGasFlowLpermin) return false;
    if (MainProbeVoltageKV != other.MainProbeVoltageKV) return false;
    if (MainProbeCurrentUA != other.MainProbeCurrentUA) return false;
    if (QpRFFrequencyMHz != other.QpRFFrequencyMHz) return false;
    if (ResistanceGainDigit != other.ResistanceGainDigit) return false;
    if (ResistanceMzDigit != other.ResistanceMzDigit) return false;
    if (ResistanceGainCoarseDigit != other.ResistanceGainCoarseDigit) return false;
    if (ResistanceCoarseMzDigit != other.ResistanceCoarseMzDigit) return false;
    if (QarrayRFFrequencyMHz != other.QarrayRFFrequencyMHz) return false;
    if (MultipoleRFFrequencyMHz != other.MultipoleRFFrequencyMHz) return false;
    if (!object.Equals(RunningTime, other.RunningTime)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field; skipping defaults keeps the hash
    // in step with Equals, e.g. 0F and -0F are equal and both contribute nothing.
    int hash = 1;
    if (TuningState != 0) hash ^= TuningState.GetHashCode();
    if (timeStampUtc_ != null) hash ^= TimeStampUtc.GetHashCode();
    if (PiraniGaugePressurePa != 0F) hash ^= PiraniGaugePressurePa.GetHashCode();
    if (IonGaugePressurePa != 0F) hash ^= IonGaugePressurePa.GetHashCode();
    if (Q1RFCTemperatureC != 0F) hash ^= Q1RFCTemperatureC.GetHashCode();
    if (DlHeaterTemperatureC != 0F) hash ^= DlHeaterTemperatureC.GetHashCode();
    if (HeatingGasHeaterTemperatureC != 0F) hash ^= HeatingGasHeaterTemperatureC.GetHashCode();
    if (NebulizingGasFlowLpermin != 0F) hash ^= NebulizingGasFlowLpermin.GetHashCode();
    if (DryingGasFlowLpermin != 0F) hash ^= DryingGasFlowLpermin.GetHashCode();
    if (HeatingGasFlowLpermin != 0F) hash ^= HeatingGasFlowLpermin.GetHashCode();
    if (MainProbeVoltageKV != 0F) hash ^= MainProbeVoltageKV.GetHashCode();
    if (MainProbeCurrentUA != 0F) hash ^= MainProbeCurrentUA.GetHashCode();
    if (QpRFFrequencyMHz != 0F) hash ^= QpRFFrequencyMHz.GetHashCode();
    if (ResistanceGainDigit != 0) hash ^= ResistanceGainDigit.GetHashCode();
    if (ResistanceMzDigit != 0) hash ^= ResistanceMzDigit.GetHashCode();
    if (ResistanceGainCoarseDigit != 0) hash ^= ResistanceGainCoarseDigit.GetHashCode();
    if (ResistanceCoarseMzDigit != 0) hash ^= ResistanceCoarseMzDigit.GetHashCode();
    if (QarrayRFFrequencyMHz != 0F) hash ^= QarrayRFFrequencyMHz.GetHashCode();
    if (MultipoleRFFrequencyMHz != 0F) hash ^= MultipoleRFFrequencyMHz.GetHashCode();
    if (runningTime_ != null) hash ^= RunningTime.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the fields as JSON text for diagnostics, not the binary wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each non-default field is written as its precomputed varint tag bytes followed by the value,
    // in ascending field-number order.
    if (TuningState != 0) {
      // Tag 80 is field 10 shifted left three bits with wire type 0 (varint): 10 × 8 + 0 = 80,
      // which fits in one byte.
      output.WriteRawTag(80);
      output.WriteEnum((int) TuningState);
    }
    if (timeStampUtc_ != null) {
      // Field 20 with wire type 2 (length-delimited) gives 20 × 8 + 2 = 162; since that exceeds
      // 127 its varint is the two bytes 162 and 1, and WriteMessage then writes the submessage's
      // length followed by its bytes.
      output.WriteRawTag(162, 1);
      output.WriteMessage(TimeStampUtc);
    }
    if (PiraniGaugePressurePa != 0F) {
      // Field 30 with wire type 5 (fixed 32-bit) gives 245, encoded as bytes 245 and 1; the float
      // then takes exactly four bytes.
      output.WriteRawTag(245, 1);
      output.WriteFloat(PiraniGaugePressurePa);
    }
    if (IonGaugePressurePa != 0F) {
      // 325 = 40 × 8 + 5; its varint bytes are 325 mod 128 = 69 with the continuation bit set
      // (197), then 325 / 128 = 2.
      output.WriteRawTag(197, 2);
      output.WriteFloat(IonGaugePressurePa);
    }
    if (Q1RFCTemperatureC != 0F) {
      output.WriteRawTag(149, 3);
      output.WriteFloat(Q1RFCTemperatureC);
    }
    if (DlHeaterTemperatureC != 0F) {
      output.WriteRawTag(229, 3);
      output.WriteFloat(DlHeaterTemperatureC);
    }
    if (HeatingGasHeaterTemperatureC != 0F) {
      output.WriteRawTag(181, 4);
      output.WriteFloat(HeatingGasHeaterTemperatureC);
    }
    if (NebulizingGasFlowLpermin != 0F) {
      output.WriteRawTag(133, 5);
      output.WriteFloat(NebulizingGasFlowLpermin);
    }
    if (DryingGasFlowLpermin != 0F) {
      output.WriteRawTag(213, 5);
      output.WriteFloat(DryingGasFlowLpermin);
    }
    if (HeatingGasFlowLpermin != 0F) {
      output.WriteRawTag(165, 6);
      output.WriteFloat(HeatingGasFlowLpermin);
    }
    if (MainProbeVoltageKV != 0F) {
      output.WriteRawTag(245, 6);
      output.WriteFloat(MainProbeVoltageKV);
    }
    if (MainProbeCurrentUA != 0F) {
      output.WriteRawTag(197, 7);
      output.WriteFloat(MainProbeCurrentUA);
    }
    if (QpRFFrequencyMHz != 0F) {
      output.WriteRawTag(181, 9);
      output.WriteFloat(QpRFFrequencyMHz);
    }
    if (ResistanceGainDigit != 0) {
      // Field 160 with wire type 0: 1280 = 10 × 128, so the low seven bits are zero and the bytes
      // are 128 and 10.
      output.WriteRawTag(128, 10);
      output.WriteUInt32(ResistanceGainDigit);
    }
    if (ResistanceMzDigit != 0) {
      output.WriteRawTag(208, 10);
      output.WriteUInt32(ResistanceMzDigit);
    }
    if (ResistanceGainCoarseDigit != 0) {
      output.WriteRawTag(160, 11);
      output.WriteUInt32(ResistanceGainCoarseDigit);
    }
    if (ResistanceCoarseMzDigit != 0) {
      output.WriteRawTag(240, 11);
      output.WriteUInt32(ResistanceCoarseMzDigit);
    }
    if (QarrayRFFrequencyMHz != 0F) {
      output.WriteRawTag(197, 12);
      output.WriteFloat(QarrayRFFrequencyMHz);
    }
    if (MultipoleRFFrequencyMHz != 0F) {
      output.WriteRawTag(149, 13);
      output.WriteFloat(MultipoleRFFrequencyMHz);
    }
    if (runningTime_ != null) {
      // Field 220 length-delimited: 1762 = 13 × 128 + 98, giving bytes 98 + 128 = 226 and 13.
      output.WriteRawTag(226, 13);
      output.WriteMessage(RunningTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo field by field and must stay in step with it, because the library uses this
    // result as the length prefix when the message is nested in another.
    int size = 0;
    if (TuningState != 0) {
      // One byte for tag 80 plus the enum's varint size; a negative enum value would take ten
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TuningState);
    }
    if (timeStampUtc_ != null) {
      // Two tag bytes plus the submessage's length prefix and body, as reported by
      // ComputeMessageSize.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TimeStampUtc);
    }
    if (PiraniGaugePressurePa != 0F) {
      // Two tag bytes plus four for the fixed 32-bit float, so each present float field costs 6
      // bytes.
      size += 2 + 4;
    }
    if (IonGaugePressurePa != 0F) {
      size += 2 + 4;
    }
    if (Q1RFCTemperatureC != 0F) {
      size += 2 + 4;
    }
    if (DlHeaterTemperatureC != 0F) {
      size += 2 + 4;
    }
    if (HeatingGasHeaterTemperatureC != 0F) {
      size += 2 + 4;
    }
    if (NebulizingGasFlowLpermin != 0F) {
      size += 2 + 4;
    }
    if (DryingGasFlowLpermin != 0F) {
      size += 2 + 4;
    }
    if (HeatingGasFlowLpermin != 0F) {
      size += 2 + 4;
    }
    if (MainProbeVoltageKV != 0F) {
      size += 2 + 4;
    }
    if (MainProbeCurrentUA != 0F) {
      size += 2 + 4;
    }
    if (QpRFFrequencyMHz != 0F) {
      size += 2 + 4;
    }
    if (ResistanceGainDigit != 0) {
      // Two tag bytes plus the value's varint length, e.g. 300 needs 2 bytes, for 4 in total.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceGainDigit);
    }
    if (ResistanceMzDigit != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceMzDigit);
    }
    if (ResistanceGainCoarseDigit != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceGainCoarseDigit);
    }
    if (ResistanceCoarseMzDigit != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResistanceCoarseMzDigit);
    }
    if (QarrayRFFrequencyMHz != 0F) {
      size += 2 + 4;
    }
    if (MultipoleRFFrequencyMHz != 0F) {
      size += 2 + 4;
    }
    if (runningTime_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RunningTime);
    }
    // Example: TuningState 1 and PiraniGaugePressurePa 1.5F with both submessages null sum to (1 +
    // 1) + (2 + 4) = 8 bytes.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TuningMonitorParameter_CoMS other) {
    // A null source is ignored rather than throwing.
    if (other == null) {
      return;
    }
    // Scalars are copied only when the source holds a non-default value, so a merge can overwrite
    // a field but never reset it to zero.
    if (other.TuningState != 0) {
      TuningState = other.TuningState;
    }
    if (other.timeStampUtc_ != null) {
      // A missing target submessage is created first, so the source's fields merge into an object
      // owned by this message instead of sharing the source's reference.
      if (timeStampUtc_ == null) {
        timeStampUtc_ = new global::Calvetix.SYLEDOR.DateTimeFW();
      }
      TimeStampUtc.MergeFrom(other.TimeStampUtc);
    }
    if (other.PiraniGaugePressurePa != 0F) {
      PiraniGaugePressurePa = other.PiraniGaugePressurePa;
    }
    if (other.IonGaugePressurePa != 0F) {
      IonGaugePressurePa = other.IonGaugePressurePa;
    }
    if (other.Q1RFCTemperatureC != 0F) {
      Q1RFCTemperatureC = other.Q1RFCTemperatureC;
    }
    if (other.DlHeaterTemperatureC != 0F) {
      DlHeaterTemperatureC = other.DlHeaterTemperatureC;
    }
    if (other.HeatingGasHeaterTemperatureC != 0F) {
      HeatingGasHeaterTemperatureC = other.HeatingGasHeaterTemperatureC;
    }
    if (other.NebulizingGasFlowLpermin != 0F) {
      NebulizingGasFlowLpermin = other.NebulizingGasFlowLpermin;
    }
    if (other.DryingGasFlowLpermin != 0F) {
      DryingGasFlowLpermin = other.DryingGasFlowLpermin;
    }
    if (other.HeatingGasFlowLpermin != 0F) {
      HeatingGasFlowLpermin = other.HeatingGasFlowLpermin;
    }
    if (other.MainProbeVoltageKV != 0F) {
      MainProbeVoltageKV = other.MainProbeVoltageKV;
    }
    if (other.MainProbeCurrentUA != 0F) {
      MainProbeCurrentUA = other.MainProbeCurrentUA;
    }
    if (other.QpRFFrequencyMHz != 0F) {
      QpRFFrequencyMHz = other.QpRFFrequencyMHz;
    }
    if (other.ResistanceGainDigit != 0) {
      ResistanceGainDigit = other.ResistanceGainDigit;
    }
    if (other.ResistanceMzDigit != 0) {
      ResistanceMzDigit = other.ResistanceMzDigit;
    }
    if (other.ResistanceGainCoarseDigit != 0) {
      ResistanceGainCoarseDigit = other.ResistanceGainCoarseDigit;
    }
    if (other.ResistanceCoarseMzDigit != 0) {
      ResistanceCoarseMzDigit = other.ResistanceCoarseMzDigit;
    }
    if (other.QarrayRFFrequencyMHz != 0F) {
      QarrayRFFrequencyMHz = other.QarrayRFFrequencyMHz;
    }
    if (other.MultipoleRFFrequencyMHz != 0F) {
      MultipoleRFFrequencyMHz = other.MultipoleRFFrequencyMHz;
    }
    if (other.runningTime_ != null) {
      if (runningTime_ == null) {
        runningTime_ = new global::Calvetix.SYLEDOR.Device.RunningTimeCoMS();
      }
      RunningTime.MergeFrom(other.RunningTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; each tag is the field number
    // times 8 plus the wire type, matching the values WriteTo emits.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags, and known fields arriving with another wire type (whose tag therefore
          // differs), are skipped and not kept, so they are lost on re-serialization.
          input.SkipLastField();
          break;
        case 80: {
          // Assigned to the field directly; the cast keeps any integer, including values the enum
          // does not name.
          tuningState_ = (global::Calvetix.SYLEDOR.TuningState) input.ReadEnum();
          break;
        }
        case 162: {
          // Repeated occurrences of the timestamp merge into the same instance, including the one
          // the constructor created, instead of replacing it.
          if (timeStampUtc_ == null) {
            timeStampUtc_ = new global::Calvetix.SYLEDOR.DateTimeFW();
          }
          input.ReadMessage(timeStampUtc_);
          break;
        }
        case 245: {
          // For scalars a repeated tag overwrites the earlier value, so the last occurrence wins;
          // a zero read here is stored, unlike MergeFrom(other), which skips zeros.
          PiraniGaugePressurePa = input.ReadFloat();
          break;
        }
        case 325: {
          IonGaugePressurePa = input.ReadFloat();
          break;
        }
        case 405: {
          Q1RFCTemperatureC = input.ReadFloat();
          break;
        }
        case 485: {
          DlHeaterTemperatureC = input.ReadFloat();
          break;
        }
        case 565: {
          HeatingGasHeaterTemperatureC = input.ReadFloat();
          break;
        }
        case 645: {
          NebulizingGasFlowLpermin = input.ReadFloat();
          break;
        }
        case 725: {
          DryingGasFlowLpermin = input.ReadFloat();
          break;
        }
        case 805: {
          HeatingGasFlowLpermin = input.ReadFloat();
          break;
        }
        case 885: {
          MainProbeVoltageKV = input.ReadFloat();
          break;
        }
        case 965: {
          MainProbeCurrentUA = input.ReadFloat();
          break;
        }
        case 1205: {
          QpRFFrequencyMHz = input.ReadFloat();
          break;
        }
        // 1280 = 160 × 8 + 0, the varint tag of field 160.
        case 1280: {
          ResistanceGainDigit = input.ReadUInt32();
          break;
        }
        case 1360: {
          ResistanceMzDigit = input.ReadUInt32();
          break;
        }
        case 1440: {
          ResistanceGainCoarseDigit = input.ReadUInt32();
          break;
        }
        case 1520: {
          ResistanceCoarseMzDigit = input.ReadUInt32();
          break;
        }
        case 1605: {
          QarrayRFFrequencyMHz = input.ReadFloat();
          break;
        }
        case 1685: {
          MultipoleRFFrequencyMHz = input.ReadFloat();
          break;
        }
        // 1762 = 220 × 8 + 2; merged into an existing instance in the same way as the timestamp.
        case 1762: {
          if (runningTime_ == null) {
            runningTime_ = new global::Calvetix.SYLEDOR.Device.RunningTimeCoMS();
          }
          input.ReadMessage(runningTime_);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
