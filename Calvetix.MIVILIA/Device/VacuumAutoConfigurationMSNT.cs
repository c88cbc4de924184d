/*
 * Holds one set of numeric and on/off settings as a protobuf message and converts it to and from
 * the protobuf binary wire format. Each of the 25 settings is a plain value-type field with a
 * getter and setter, and the copy constructor, Equals, GetHashCode, WriteTo, CalculateSize and
 * both MergeFrom overloads all walk the same fields in ascending field-number order. A caller
 * serialises by sizing the message with CalculateSize and then writing it with WriteTo, and
 * deserialises through Parser or MergeFrom on a CodedInputStream. A field left at 0, 0F or false
 * counts as unset, so it is not written, not hashed and not copied by the message-to-message
 * merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {
#region Messages
/// <summary>
/// Flat message with 16 uint, 5 float and 4 bool fields and no nested messages, repeated fields or
/// unknown-field store. Any value a setter accepts is kept as is, and no range or cross-field check
/// exists here.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class VacuumAutoConfigurationMSNT : pb::IMessage<VacuumAutoConfigurationMSNT> {
  /// <summary>
  /// Shared parser whose factory makes an empty instance for each parse. The protobuf library then
  /// fills that instance through MergeFrom(CodedInputStream), so every parsed message starts from
  /// all-zero defaults.
  /// </summary>
  private static readonly pb::MessageParser<VacuumAutoConfigurationMSNT> _parser = new pb::MessageParser<VacuumAutoConfigurationMSNT>(() => new VacuumAutoConfigurationMSNT());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<VacuumAutoConfigurationMSNT> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's schema by position, as entry 9 of the message types in the
    // MIVILIAFirmwareConfigurationReflection file descriptor. Reordering the messages in that
    // descriptor without changing this index would bind the wrong schema for reflection and JSON
    // formatting.
    get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public VacuumAutoConfigurationMSNT() {
  }

  /// <summary>
  /// Copies every field from other. All fields are uint, float or bool, so the copy shares nothing
  /// with the source and later changes to either side stay separate. Passing null throws at the
  /// first field access.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public VacuumAutoConfigurationMSNT(VacuumAutoConfigurationMSNT other) : this() {
    fPOnWaitTimeSec_ = other.fPOnWaitTimeSec_;
    tMPOnWaitTimeSec_ = other.tMPOnWaitTimeSec_;
    tMPOnPressurePa_ = other.tMPOnPressurePa_;
    iGOnWaitTimeSec_ = other.iGOnWaitTimeSec_;
    lowVacuumErrorTimeSec_ = other.lowVacuumErrorTimeSec_;
    pGErrorTimeSec_ = other.pGErrorTimeSec_;
    tMPErrorTimeSec_ = other.tMPErrorTimeSec_;
    iGErrorTimeSec_ = other.iGErrorTimeSec_;
    carrierGasErrorTimeMsec_ = other.carrierGasErrorTimeMsec_;
    iSOffWaitTemperatureC_ = other.iSOffWaitTemperatureC_;
    iFOffWaitTemperatureC_ = other.iFOffWaitTemperatureC_;
    tMPOffWaitTimeSec_ = other.tMPOffWaitTimeSec_;
    tMPOffWaitTimeForCutSec_ = other.tMPOffWaitTimeForCutSec_;
    fPOffWaitTimeSec_ = other.fPOffWaitTimeSec_;
    lVOpenWaitTimeSec_ = other.lVOpenWaitTimeSec_;
    lVCloseWaitTimeSec_ = other.lVCloseWaitTimeSec_;
    isCoolingOption_ = other.isCoolingOption_;
    lV1CloseWaitTimeCoolingOptionSec_ = other.lV1CloseWaitTimeCoolingOptionSec_;
    lV2CloseWaitTimeCoolingOptionSec_ = other.lV2CloseWaitTimeCoolingOptionSec_;
    tempDropLimitTime_ = other.tempDropLimitTime_;
    isIonSourceTemperatureControl_ = other.isIonSourceTemperatureControl_;
    isInterfaceTemperatureControl_ = other.isInterfaceTemperatureControl_;
    isIgControl_ = other.isIgControl_;
    iSAutoStartSubsequentTemperatureC_ = other.iSAutoStartSubsequentTemperatureC_;
    iFAutoStartSubsequentTemperatureC_ = other.iFAutoStartSubsequentTemperatureC_;
  }

  /// <summary>
  /// Returns an independent copy through the copy constructor. Editing the clone leaves this
  /// instance unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public VacuumAutoConfigurationMSNT Clone() {
    return new VacuumAutoConfigurationMSNT(this);
  }

  /// <summary>Field number for the "FPOnWaitTimeSec" field.</summary>
  public const int FPOnWaitTimeSecFieldNumber = 10;
  /// <summary>
  /// Field 10 is a varint. Its tag is 10 &lt;&lt; 3 | 0 = 80, which is below 128, so this is the
  /// only field whose tag fits in one byte.
  /// </summary>
  private uint fPOnWaitTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint FPOnWaitTimeSec {
    get { return fPOnWaitTimeSec_; }
    set {
      fPOnWaitTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "TMPOnWaitTimeSec" field.</summary>
  public const int TMPOnWaitTimeSecFieldNumber = 20;
  /// <summary>
  /// Field 20, varint, tag 160. From here on every tag needs two varint bytes, which is why
  /// CalculateSize adds 2 for each of these fields.
  /// </summary>
  private uint tMPOnWaitTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint TMPOnWaitTimeSec {
    get { return tMPOnWaitTimeSec_; }
    set {
      tMPOnWaitTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "TMPOnPressurePa" field.</summary>
  public const int TMPOnPressurePaFieldNumber = 30;
  /// <summary>
  /// Field 30 is a float and uses the 4-byte fixed wire type 5. Its tag is 30 &lt;&lt; 3 | 5 = 245.
  /// </summary>
  private float tMPOnPressurePa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float TMPOnPressurePa {
    get { return tMPOnPressurePa_; }
    set {
      tMPOnPressurePa_ = value;
    }
  }

  /// <summary>Field number for the "IGOnWaitTimeSec" field.</summary>
  public const int IGOnWaitTimeSecFieldNumber = 40;
  private uint iGOnWaitTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IGOnWaitTimeSec {
    get { return iGOnWaitTimeSec_; }
    set {
      iGOnWaitTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "LowVacuumErrorTimeSec" field.</summary>
  public const int LowVacuumErrorTimeSecFieldNumber = 60;
  private uint lowVacuumErrorTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LowVacuumErrorTimeSec {
    get { return lowVacuumErrorTimeSec_; }
    set {
      lowVacuumErrorTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "PGErrorTimeSec" field.</summary>
  public const int PGErrorTimeSecFieldNumber = 70;
  private uint pGErrorTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint PGErrorTimeSec {
    get { return pGErrorTimeSec_; }
    set {
      pGErrorTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "TMPErrorTimeSec" field.</summary>
  public const int TMPErrorTimeSecFieldNumber = 80;
  private uint tMPErrorTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint TMPErrorTimeSec {
    get { return tMPErrorTimeSec_; }
    set {
      tMPErrorTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "IGErrorTimeSec" field.</summary>
  public const int IGErrorTimeSecFieldNumber = 90;
  private uint iGErrorTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint IGErrorTimeSec {
    get { return iGErrorTimeSec_; }
    set {
      iGErrorTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "CarrierGasErrorTimeMsec" field.</summary>
  public const int CarrierGasErrorTimeMsecFieldNumber = 100;
  /// <summary>
  /// Stored and encoded like the other uint fields. The name's unit differs from the neighbouring
  /// Sec fields, but nothing in this type converts between units.
  /// </summary>
  private uint carrierGasErrorTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint CarrierGasErrorTimeMsec {
    get { return carrierGasErrorTimeMsec_; }
    set {
      carrierGasErrorTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "ISOffWaitTemperatureC" field.</summary>
  public const int ISOffWaitTemperatureCFieldNumber = 120;
  private float iSOffWaitTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float ISOffWaitTemperatureC {
    get { return iSOffWaitTemperatureC_; }
    set {
      iSOffWaitTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "IFOffWaitTemperatureC" field.</summary>
  public const int IFOffWaitTemperatureCFieldNumber = 140;
  private float iFOffWaitTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float IFOffWaitTemperatureC {
    get { return iFOffWaitTemperatureC_; }
    set {
      iFOffWaitTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "TMPOffWaitTimeSec" field.</summary>
  public const int TMPOffWaitTimeSecFieldNumber = 160;
  private uint tMPOffWaitTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint TMPOffWaitTimeSec {
    get { return tMPOffWaitTimeSec_; }
    set {
      tMPOffWaitTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "TMPOffWaitTimeForCutSec" field.</summary>
  public const int TMPOffWaitTimeForCutSecFieldNumber = 170;
  private uint tMPOffWaitTimeForCutSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint TMPOffWaitTimeForCutSec {
    get { return tMPOffWaitTimeForCutSec_; }
    set {
      tMPOffWaitTimeForCutSec_ = value;
    }
  }

  /// <summary>Field number for the "FPOffWaitTimeSec" field.</summary>
  public const int FPOffWaitTimeSecFieldNumber = 180;
  private uint fPOffWaitTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint FPOffWaitTimeSec {
    get { return fPOffWaitTimeSec_; }
    set {
      fPOffWaitTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "LVOpenWaitTimeSec" field.</summary>
  public const int LVOpenWaitTimeSecFieldNumber = 190;
  private uint lVOpenWaitTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LVOpenWaitTimeSec {
    get { return lVOpenWaitTimeSec_; }
    set {
      lVOpenWaitTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "LVCloseWaitTimeSec" field.</summary>
  public const int LVCloseWaitTimeSecFieldNumber = 200;
  private uint lVCloseWaitTimeSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LVCloseWaitTimeSec {
    get { return lVCloseWaitTimeSec_; }
    set {
      lVCloseWaitTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "IsCoolingOption" field.</summary>
  public const int IsCoolingOptionFieldNumber = 210;
  /// <summary>
  /// Field 210 uses the varint wire type, and the value travels as a single byte. false is the
  /// default and is never written.
  /// </summary>
  private bool isCoolingOption_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsCoolingOption {
    get { return isCoolingOption_; }
    set {
      isCoolingOption_ = value;
    }
  }

  /// <summary>Field number for the "LV1CloseWaitTimeCoolingOptionSec" field.</summary>
  public const int LV1CloseWaitTimeCoolingOptionSecFieldNumber = 220;
  private uint lV1CloseWaitTimeCoolingOptionSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LV1CloseWaitTimeCoolingOptionSec {
    get { return lV1CloseWaitTimeCoolingOptionSec_; }
    set {
      lV1CloseWaitTimeCoolingOptionSec_ = value;
    }
  }

  /// <summary>Field number for the "LV2CloseWaitTimeCoolingOptionSec" field.</summary>
  public const int LV2CloseWaitTimeCoolingOptionSecFieldNumber = 230;
  private uint lV2CloseWaitTimeCoolingOptionSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LV2CloseWaitTimeCoolingOptionSec {
    get { return lV2CloseWaitTimeCoolingOptionSec_; }
    set {
      lV2CloseWaitTimeCoolingOptionSec_ = value;
    }
  }

  /// <summary>Field number for the "TempDropLimitTime" field.</summary>
  public const int TempDropLimitTimeFieldNumber = 240;
  /// <summary>
  /// Field 240, varint, tag 1920. No unit is encoded; the value is an opaque uint to this type.
  /// </summary>
  private uint tempDropLimitTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint TempDropLimitTime {
    get { return tempDropLimitTime_; }
    set {
      tempDropLimitTime_ = value;
    }
  }

  /// <summary>Field number for the "IsIonSourceTemperatureControl" field.</summary>
  public const int IsIonSourceTemperatureControlFieldNumber = 250;
  private bool isIonSourceTemperatureControl_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsIonSourceTemperatureControl {
    get { return isIonSourceTemperatureControl_; }
    set {
      isIonSourceTemperatureControl_ = value;
    }
  }

  /// <summary>Field number for the "IsInterfaceTemperatureControl" field.</summary>
  public const int IsInterfaceTemperatureControlFieldNumber = 260;
  private bool isInterfaceTemperatureControl_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsInterfaceTemperatureControl {
    get { return isInterfaceTemperatureControl_; }
    set {
      isInterfaceTemperatureControl_ = value;
    }
  }

  /// <summary>Field number for the "IsIgControl" field.</summary>
  public const int IsIgControlFieldNumber = 265;
  /// <summary>
  /// Field number 265 breaks the step of ten used elsewhere. Its tag is 265 &lt;&lt; 3 | 0 = 2120,
  /// and that tag must match the case in MergeFrom(CodedInputStream).
  /// </summary>
  private bool isIgControl_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsIgControl {
    get { return isIgControl_; }
    set {
      isIgControl_ = value;
    }
  }

  /// <summary>Field number for the "ISAutoStartSubsequentTemperatureC" field.</summary>
  public const int ISAutoStartSubsequentTemperatureCFieldNumber = 270;
  /// <summary>
  /// Field 270 is a float, so its tag is 270 &lt;&lt; 3 | 5 = 2165, sent as the two varint bytes
  /// 245 and 16.
  /// </summary>
  private float iSAutoStartSubsequentTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float ISAutoStartSubsequentTemperatureC {
    get { return iSAutoStartSubsequentTemperatureC_; }
    set {
      iSAutoStartSubsequentTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "IFAutoStartSubsequentTemperatureC" field.</summary>
  public const int IFAutoStartSubsequentTemperatureCFieldNumber = 280;
  private float iFAutoStartSubsequentTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float IFAutoStartSubsequentTemperatureC {
    get { return iFAutoStartSubsequentTemperatureC_; }
    set {
      iFAutoStartSubsequentTemperatureC_ = value;
    }
  }

  /// <summary>
  /// Casting with as yields null for null or for any other type, and the typed overload then
  /// returns false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as VacuumAutoConfigurationMSNT);
  }

  /// <summary>
  /// Returns true for the same instance and otherwise compares all 25 fields in order, stopping at
  /// the first mismatch. Float fields are compared with !=, so 0F and -0F count as equal here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(VacuumAutoConfigurationMSNT other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (FPOnWaitTimeSec != other.FPOnWaitTimeSec) return false;
    if (TMPOnWaitTimeSec != other.TMPOnWaitTimeSec) return false;
    if (TMPOnPressurePa != other.TMPOnPressurePa) return false;
    if (IGOnWaitTimeSec != other.IGOnWaitTimeSec) return false;
    if (LowVacuumErrorTimeSec != other.LowVacuumErrorTimeSec) return false;
    if (PGErrorTimeSec != other.PGErrorTimeSec) return false;
    if (TMPErrorTimeSec != other.TMPErrorTimeSec) return false;
    if (IGErrorTimeSec != other.IGErrorTimeSec) return false;
    if (CarrierGasErrorTimeMsec != other.CarrierGasErrorTimeMsec) return false;
    if (ISOffWaitTemperatureC != other.ISOffWaitTemperatureC) return false;
    if (IFOffWaitTemperatureC != other.IFOffWaitTemperatureC) return false;
    if (TMPOffWaitTimeSec != other.TMPOffWaitTimeSec) return false;
    if (TMPOffWaitTimeForCutSec != other.TMPOffWaitTimeForCutSec) return false;
    if (FPOffWaitTimeSec != other.FPOffWaitTimeSec) return false;
    if (LVOpenWaitTimeSec != other.LVOpenWaitTimeSec) return false;
    if (LVCloseWaitTimeSec != other.LVCloseWaitTimeSec) return false;
    if (IsCoolingOption != other.IsCoolingOption) return false;
    if (LV1CloseWaitTimeCoolingOptionSec != other.LV1CloseWaitTimeCoolingOptionSec) return false;
    if (LV2CloseWaitTimeCoolingOptionSec != other.LV2CloseWaitTimeCoolingOptionSec) return false;
    if (TempDropLimitTime != other.TempDropLimitTime) return false;
    if (IsIonSourceTemperatureControl != other.IsIonSourceTemperatureControl) return false;
    if (IsInterfaceTemperatureControl != other.IsInterfaceTemperatureControl) return false;
    if (IsIgControl != other.IsIgControl) return false;
    if (ISAutoStartSubsequentTemperatureC != other.ISAutoStartSubsequentTemperatureC) return false;
    if (IFAutoStartSubsequentTemperatureC != other.IFAutoStartSubsequentTemperatureC) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each non-default field. Default fields are skipped, so a
  /// message with every field at 0, 0F or false hashes to 1. Equal messages always hash alike
  /// because both skip the same defaults.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (FPOnWaitTimeSec != 0) hash ^= FPOnWaitTimeSec.GetHashCode();
    if (TMPOnWaitTimeSec != 0) hash ^= TMPOnWaitTimeSec.GetHashCode();
    if (TMPOnPressurePa != 0F) hash ^= TMPOnPressurePa.GetHashCode();
    if (IGOnWaitTimeSec != 0) hash ^= IGOnWaitTimeSec.GetHashCode();
    if (LowVacuumErrorTimeSec != 0) hash ^= LowVacuumErrorTimeSec.GetHashCode();
    if (PGErrorTimeSec != 0) hash ^= PGErrorTimeSec.GetHashCode();
    if (TMPErrorTimeSec != 0) hash ^= TMPErrorTimeSec.GetHashCode();
    if (IGErrorTimeSec != 0) hash ^= IGErrorTimeSec.GetHashCode();
    if (CarrierGasErrorTimeMsec != 0) hash ^= CarrierGasErrorTimeMsec.GetHashCode();
    if (ISOffWaitTemperatureC != 0F) hash ^= ISOffWaitTemperatureC.GetHashCode();
    if (IFOffWaitTemperatureC != 0F) hash ^= IFOffWaitTemperatureC.GetHashCode();
    if (TMPOffWaitTimeSec != 0) hash ^= TMPOffWaitTimeSec.GetHashCode();
    if (TMPOffWaitTimeForCutSec != 0) hash ^= TMPOffWaitTimeForCutSec.GetHashCode();
    if (FPOffWaitTimeSec != 0) hash ^= FPOffWaitTimeSec.GetHashCode();
    if (LVOpenWaitTimeSec != 0) hash ^= LVOpenWaitTimeSec.GetHashCode();
    if (LVCloseWaitTimeSec != 0) hash ^= LVCloseWaitTimeSec.GetHashCode();
    if (IsCoolingOption != false) hash ^= IsCoolingOption.GetHashCode();
    if (LV1CloseWaitTimeCoolingOptionSec != 0) hash ^= LV1CloseWaitTimeCoolingOptionSec.GetHashCode();
    if (LV2CloseWaitTimeCoolingOptionSec != 0) hash ^= LV2CloseWaitTimeCoolingOptionSec.GetHashCode();
    if (TempDropLimitTime != 0) hash ^= TempDropLimitTime.GetHashCode();
    if (IsIonSourceTemperatureControl != false) hash ^= IsIonSourceTemperatureControl.GetHashCode();
    if (IsInterfaceTemperatureControl != false) hash ^= IsInterfaceTemperatureControl.GetHashCode();
    if (IsIgControl != false) hash ^= IsIgControl.GetHashCode();
    if (ISAutoStartSubsequentTemperatureC != 0F) hash ^= ISAutoStartSubsequentTemperatureC.GetHashCode();
    if (IFAutoStartSubsequentTemperatureC != 0F) hash ^= IFAutoStartSubsequentTemperatureC.GetHashCode();
    return hash;
  }

  /// <summary>
  /// Renders the message as diagnostic JSON through the protobuf JsonFormatter instead of a
  /// hand-built string.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes each non-default field as a tag followed by its value, in ascending field-number order.
  /// Tags are written as precomputed varint bytes. The bytes written must add up to what
  /// CalculateSize returns, so any field added here must also be added there and in
  /// MergeFrom(CodedInputStream).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (FPOnWaitTimeSec != 0) {
      // 80 is field 10 with wire type 0, and it fits in one byte.
      output.WriteRawTag(80);
      output.WriteUInt32(FPOnWaitTimeSec);
    }
    if (TMPOnWaitTimeSec != 0) {
      // Tag 160 as a varint: 160 mod 128 = 32 with the continuation bit gives 160, and 160 / 128 =
      // 1 gives the second byte.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(TMPOnWaitTimeSec);
    }
    if (TMPOnPressurePa != 0F) {
      // Tag 245 as a varint: 245 mod 128 = 117, plus the continuation bit 128, gives 245, and 245
      // / 128 = 1 gives the second byte. WriteFloat then adds 4 little-endian bytes.
      output.WriteRawTag(245, 1);
      output.WriteFloat(TMPOnPressurePa);
    }
    if (IGOnWaitTimeSec != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(IGOnWaitTimeSec);
    }
    if (LowVacuumErrorTimeSec != 0) {
      output.WriteRawTag(224, 3);
      output.WriteUInt32(LowVacuumErrorTimeSec);
    }
    if (PGErrorTimeSec != 0) {
      output.WriteRawTag(176, 4);
      output.WriteUInt32(PGErrorTimeSec);
    }
    if (TMPErrorTimeSec != 0) {
      output.WriteRawTag(128, 5);
      output.WriteUInt32(TMPErrorTimeSec);
    }
    if (IGErrorTimeSec != 0) {
      output.WriteRawTag(208, 5);
      output.WriteUInt32(IGErrorTimeSec);
    }
    if (CarrierGasErrorTimeMsec != 0) {
      output.WriteRawTag(160, 6);
      output.WriteUInt32(CarrierGasErrorTimeMsec);
    }
    if (ISOffWaitTemperatureC != 0F) {
      output.WriteRawTag(197, 7);
      output.WriteFloat(ISOffWaitTemperatureC);
    }
    if (IFOffWaitTemperatureC != 0F) {
      output.WriteRawTag(229, 8);
      output.WriteFloat(IFOffWaitTemperatureC);
    }
    if (TMPOffWaitTimeSec != 0) {
      output.WriteRawTag(128, 10);
      output.WriteUInt32(TMPOffWaitTimeSec);
    }
    if (TMPOffWaitTimeForCutSec != 0) {
      output.WriteRawTag(208, 10);
      output.WriteUInt32(TMPOffWaitTimeForCutSec);
    }
    if (FPOffWaitTimeSec != 0) {
      output.WriteRawTag(160, 11);
      output.WriteUInt32(FPOffWaitTimeSec);
    }
    if (LVOpenWaitTimeSec != 0) {
      output.WriteRawTag(240, 11);
      output.WriteUInt32(LVOpenWaitTimeSec);
    }
    if (LVCloseWaitTimeSec != 0) {
      output.WriteRawTag(192, 12);
      output.WriteUInt32(LVCloseWaitTimeSec);
    }
    if (IsCoolingOption != false) {
      output.WriteRawTag(144, 13);
      // A bool is written as a one-byte varint, 1 for true. Only true reaches this line.
      output.WriteBool(IsCoolingOption);
    }
    if (LV1CloseWaitTimeCoolingOptionSec != 0) {
      output.WriteRawTag(224, 13);
      output.WriteUInt32(LV1CloseWaitTimeCoolingOptionSec);
    }
    if (LV2CloseWaitTimeCoolingOptionSec != 0) {
      output.WriteRawTag(176, 14);
      output.WriteUInt32(LV2CloseWaitTimeCoolingOptionSec);
    }
    if (TempDropLimitTime != 0) {
      output.WriteRawTag(128, 15);
      output.WriteUInt32(TempDropLimitTime);
    }
    if (IsIonSourceTemperatureControl != false) {
      output.WriteRawTag(208, 15);
      output.WriteBool(IsIonSourceTemperatureControl);
    }
    if (IsInterfaceTemperatureControl != false) {
      output.WriteRawTag(160, 16);
      output.WriteBool(IsInterfaceTemperatureControl);
    }
    if (IsIgControl != false) {
      output.WriteRawTag(200, 16);
      output.WriteBool(IsIgControl);
    }
    if (ISAutoStartSubsequentTemperatureC != 0F) {
      // Tag 2165 as a varint: 2165 - 16 × 128 = 117, which with the continuation bit gives 245,
      // then 16.
      output.WriteRawTag(245, 16);
      output.WriteFloat(ISAutoStartSubsequentTemperatureC);
    }
    if (IFAutoStartSubsequentTemperatureC != 0F) {
      output.WriteRawTag(197, 17);
      output.WriteFloat(IFAutoStartSubsequentTemperatureC);
    }
  }

  /// <summary>
  /// Totals the encoded byte length by the same non-default rule as WriteTo, so a message with
  /// every field at its default has size 0. Example: FPOnWaitTimeSec = 300 and IsIgControl = true
  /// give (1 + 2) + (2 + 1) = 6 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (FPOnWaitTimeSec != 0) {
      // One tag byte plus the varint length of the value, which is 1 to 5 bytes. For example, 127
      // takes 1 byte and 300 takes 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FPOnWaitTimeSec);
    }
    if (TMPOnWaitTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOnWaitTimeSec);
    }
    if (TMPOnPressurePa != 0F) {
      // Two tag bytes plus a fixed 4-byte float, whatever the value.
      size += 2 + 4;
    }
    if (IGOnWaitTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGOnWaitTimeSec);
    }
    if (LowVacuumErrorTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LowVacuumErrorTimeSec);
    }
    if (PGErrorTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PGErrorTimeSec);
    }
    if (TMPErrorTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPErrorTimeSec);
    }
    if (IGErrorTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGErrorTimeSec);
    }
    if (CarrierGasErrorTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CarrierGasErrorTimeMsec);
    }
    if (ISOffWaitTemperatureC != 0F) {
      size += 2 + 4;
    }
    if (IFOffWaitTemperatureC != 0F) {
      size += 2 + 4;
    }
    if (TMPOffWaitTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOffWaitTimeSec);
    }
    if (TMPOffWaitTimeForCutSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOffWaitTimeForCutSec);
    }
    if (FPOffWaitTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FPOffWaitTimeSec);
    }
    if (LVOpenWaitTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LVOpenWaitTimeSec);
    }
    if (LVCloseWaitTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LVCloseWaitTimeSec);
    }
    if (IsCoolingOption != false) {
      // Two tag bytes plus the single byte of the encoded bool.
      size += 2 + 1;
    }
    if (LV1CloseWaitTimeCoolingOptionSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LV1CloseWaitTimeCoolingOptionSec);
    }
    if (LV2CloseWaitTimeCoolingOptionSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LV2CloseWaitTimeCoolingOptionSec);
    }
    if (TempDropLimitTime != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TempDropLimitTime);
    }
    if (IsIonSourceTemperatureControl != false) {
      size += 2 + 1;
    }
    if (IsInterfaceTemperatureControl != false) {
      size += 2 + 1;
    }
    if (IsIgControl != false) {
      size += 2 + 1;
    }
    if (ISAutoStartSubsequentTemperatureC != 0F) {
      size += 2 + 4;
    }
    if (IFAutoStartSubsequentTemperatureC != 0F) {
      size += 2 + 4;
    }
    return size;
  }

  /// <summary>
  /// Overwrites a field only when other holds a non-default value. Merging therefore can never
  /// reset a field to 0, 0F or false; to clear a field, set it directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(VacuumAutoConfigurationMSNT other) {
    // A null source is ignored and leaves this instance unchanged.
    if (other == null) {
      return;
    }
    if (other.FPOnWaitTimeSec != 0) {
      FPOnWaitTimeSec = other.FPOnWaitTimeSec;
    }
    if (other.TMPOnWaitTimeSec != 0) {
      TMPOnWaitTimeSec = other.TMPOnWaitTimeSec;
    }
    if (other.TMPOnPressurePa != 0F) {
      TMPOnPressurePa = other.TMPOnPressurePa;
    }
    if (other.IGOnWaitTimeSec != 0) {
      IGOnWaitTimeSec = other.IGOnWaitTimeSec;
    }
    if (other.LowVacuumErrorTimeSec != 0) {
      LowVacuumErrorTimeSec = other.LowVacuumErrorTimeSec;
    }
    if (other.PGErrorTimeSec != 0) {
      PGErrorTimeSec = other.PGErrorTimeSec;
    }
    if (other.TMPErrorTimeSec != 0) {
      TMPErrorTimeSec = other.TMPErrorTimeSec;
    }
    if (other.IGErrorTimeSec != 0) {
      IGErrorTimeSec = other.IGErrorTimeSec;
    }
    if (other.CarrierGasErrorTimeMsec != 0) {
      CarrierGasErrorTimeMsec = other.CarrierGasErrorTimeMsec;
    }
    if (other.ISOffWaitTemperatureC != 0F) {
      ISOffWaitTemperatureC = other.ISOffWaitTemperatureC;
    }
    if (other.IFOffWaitTemperatureC != 0F) {
      IFOffWaitTemperatureC = other.IFOffWaitTemperatureC;
    }
    if (other.TMPOffWaitTimeSec != 0) {
      TMPOffWaitTimeSec = other.TMPOffWaitTimeSec;
    }
    if (other.TMPOffWaitTimeForCutSec != 0) {
      TMPOffWaitTimeForCutSec = other.TMPOffWaitTimeForCutSec;
    }
    if (other.FPOffWaitTimeSec != 0) {
      FPOffWaitTimeSec = other.FPOffWaitTimeSec;
    }
    if (other.LVOpenWaitTimeSec != 0) {
      LVOpenWaitTimeSec = other.LVOpenWaitTimeSec;
    }
    if (other.LVCloseWaitTimeSec != 0) {
      LVCloseWaitTimeSec = other.LVCloseWaitTimeSec;
    }
    if (other.IsCoolingOption != false) {
      IsCoolingOption = other.IsCoolingOption;
    }
    if (other.LV1CloseWaitTimeCoolingOptionSec != 0) {
      LV1CloseWaitTimeCoolingOptionSec = other.LV1CloseWaitTimeCoolingOptionSec;
    }
    if (other.LV2CloseWaitTimeCoolingOptionSec != 0) {
      LV2CloseWaitTimeCoolingOptionSec = other.LV2CloseWaitTimeCoolingOptionSec;
    }
    if (other.TempDropLimitTime != 0) {
      TempDropLimitTime = other.TempDropLimitTime;
    }
    if (other.IsIonSourceTemperatureControl != false) {
      IsIonSourceTemperatureControl = other.IsIonSourceTemperatureControl;
    }
    if (other.IsInterfaceTemperatureControl != false) {
      IsInterfaceTemperatureControl = other.IsInterfaceTemperatureControl;
    }
    if (other.IsIgControl != false) {
      IsIgControl = other.IsIgControl;
    }
    if (other.ISAutoStartSubsequentTemperatureC != 0F) {
      ISAutoStartSubsequentTemperatureC = other.ISAutoStartSubsequentTemperatureC;
    }
    if (other.IFAutoStartSubsequentTemperatureC != 0F) {
      IFAutoStartSubsequentTemperatureC = other.IFAutoStartSubsequentTemperatureC;
    }
  }

  /// <summary>
  /// Reads tag and value pairs until the stream is exhausted and assigns each known field. When a
  /// field appears more than once, its last value wins. Fields absent from the input keep their
  /// current values, which lets this method layer input over an existing instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unknown tags are skipped and discarded. This also covers a known field number sent with
        // another wire type, since that gives a different tag: for example, field 10 with wire
        // type 5 gives tag 85 and lands here.
        default:
          input.SkipLastField();
          break;
        // Tag 80 is field 10 as a varint and matches the single byte written by WriteTo.
        case 80: {
          FPOnWaitTimeSec = input.ReadUInt32();
          break;
        }
        case 160: {
          TMPOnWaitTimeSec = input.ReadUInt32();
          break;
        }
        // Tag 245 is the decoded form of the two bytes 245 and 1 written for field 30. ReadTag
        // reassembles the varint before this switch sees it.
        case 245: {
          TMPOnPressurePa = input.ReadFloat();
          break;
        }
        case 320: {
          IGOnWaitTimeSec = input.ReadUInt32();
          break;
        }
        case 480: {
          LowVacuumErrorTimeSec = input.ReadUInt32();
          break;
        }
        case 560: {
          PGErrorTimeSec = input.ReadUInt32();
          break;
        }
        case 640: {
          TMPErrorTimeSec = input.ReadUInt32();
          break;
        }
        case 720: {
          IGErrorTimeSec = input.ReadUInt32();
          break;
        }
        case 800: {
          CarrierGasErrorTimeMsec = input.ReadUInt32();
          break;
        }
        case 965: {
          ISOffWaitTemperatureC = input.ReadFloat();
          break;
        }
        case 1125: {
          IFOffWaitTemperatureC = input.ReadFloat();
          break;
        }
        case 1280: {
          TMPOffWaitTimeSec = input.ReadUInt32();
          break;
        }
        case 1360: {
          TMPOffWaitTimeForCutSec = input.ReadUInt32();
          break;
        }
        case 1440: {
          FPOffWaitTimeSec = input.ReadUInt32();
          break;
        }
        case 1520: {
          LVOpenWaitTimeSec = input.ReadUInt32();
          break;
        }
        case 1600: {
          LVCloseWaitTimeSec = input.ReadUInt32();
          break;
        }
        case 1680: {
          IsCoolingOption = input.ReadBool();
          break;
        }
        case 1760: {
          LV1CloseWaitTimeCoolingOptionSec = input.ReadUInt32();
          break;
        }
        case 1840: {
          LV2CloseWaitTimeCoolingOptionSec = input.ReadUInt32();
          break;
        }
        case 1920: {
          TempDropLimitTime = input.ReadUInt32();
          break;
        }
        case 2000: {
          IsIonSourceTemperatureControl = input.ReadBool();
          break;
        }
        case 2080: {
          IsInterfaceTemperatureControl = input.ReadBool();
          break;
        }
        // Tag 2120 is field 265 as a varint, matching the bytes 200 and 16 written by WriteTo.
        case 2120: {
          IsIgControl = input.ReadBool();
          break;
        }
        // Tag 2165 is field 270 with the fixed 4-byte float wire type.
        case 2165: {
          ISAutoStartSubsequentTemperatureC = input.ReadFloat();
          break;
        }
        // Tag 2245 is field 280 with wire type 5, written as 197 and 17: 2245 - 17 × 128 = 69,
        // plus the continuation bit, gives 197.
        case 2245: {
          IFAutoStartSubsequentTemperatureC = input.ReadFloat();
          break;
        }
      }
    }
  }

}
#endregion
}
#endregion Designer generated code
