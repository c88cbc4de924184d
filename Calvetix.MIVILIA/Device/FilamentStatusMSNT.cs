/*
 * Holds one filament and lens status record as a protocol buffer message: three enum fields, float
 * target and monitored values, and unsigned integer counters and readings. Values are set through
 * plain properties, copied by the copy constructor or Clone, and compared field by field in
 * Equals, with GetHashCode matching that comparison. WriteTo emits only non-zero fields in
 * ascending field-number order, CalculateSize predicts the byte count of exactly that output, and
 * MergeFrom(CodedInputStream) maps the same tags back to fields. Adding or renumbering a field
 * therefore means changing all three together. Parser builds an empty instance and fills it from a
 * stream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>フィラメント制御情報</summary>
  public sealed class FilamentStatusMSNT : pb::IMessage<FilamentStatusMSNT> {
    /// <summary>
    /// Created once and shared by every caller. The factory lambda gives each parse its own fresh,
    /// all-zero instance, so parsed messages never share state through the parser.
    /// </summary>
    private static readonly pb::MessageParser<FilamentStatusMSNT> _parser = new pb::MessageParser<FilamentStatusMSNT>(() => new FilamentStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FilamentStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the reflection class's message list. The index must
      // match where this message sits in that list, or reflection-based code such as ToString
      // would describe a different message.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Forwards to the static property, so code holding the message only as IMessage gets the
      // same descriptor as code using the type directly.
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at 0. That is the value that WriteTo omits, so a freshly constructed
    /// instance serializes to zero bytes and CalculateSize returns 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentStatusMSNT() {
    }

    /// <summary>
    /// Every field is an enum, float or uint, so plain assignment copies the value and the new
    /// instance is fully independent of other. Passing a null other throws on the first field
    /// access.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentStatusMSNT(FilamentStatusMSNT other) : this() {
      status_ = other.status_;
      selectFilament_ = other.selectFilament_;
      targetFilamentEMUA_ = other.targetFilamentEMUA_;
      targetFilamentEVV_ = other.targetFilamentEVV_;
      targetLens1VoltageV_ = other.targetLens1VoltageV_;
      targetLens2VoltageV_ = other.targetLens2VoltageV_;
      targetLens3VoltageV_ = other.targetLens3VoltageV_;
      targetLens4VoltageV_ = other.targetLens4VoltageV_;
      monitorFilamentEMUA_ = other.monitorFilamentEMUA_;
      monitorFilamentEVV_ = other.monitorFilamentEVV_;
      monitorFilamentCurrentA_ = other.monitorFilamentCurrentA_;
      monitorLens1VoltageV_ = other.monitorLens1VoltageV_;
      monitorLens2VoltageV_ = other.monitorLens2VoltageV_;
      monitorLens3VoltageV_ = other.monitorLens3VoltageV_;
      monitorLens4VoltageV_ = other.monitorLens4VoltageV_;
      iSTimeMin_ = other.iSTimeMin_;
      filament1TimeMin_ = other.filament1TimeMin_;
      filament2TimeMin_ = other.filament2TimeMin_;
      aDFilEM_ = other.aDFilEM_;
      aDFilEV_ = other.aDFilEV_;
      aDFilCur_ = other.aDFilCur_;
      aDLens1_ = other.aDLens1_;
      aDLens2_ = other.aDLens2_;
      aDLens3_ = other.aDLens3_;
      aDLens4_ = other.aDLens4_;
      aDFilamentTrapCurrent_ = other.aDFilamentTrapCurrent_;
      filamentMode_ = other.filamentMode_;
      monitorFilamentTrapCurrentUA_ = other.monitorFilamentTrapCurrentUA_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentStatusMSNT Clone() {
      // Relies on the copy constructor. Changing a field on the clone never affects the original,
      // and the reverse also holds.
      return new FilamentStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Enum fields start at 0, which WriteTo, CalculateSize, MergeFrom and GetHashCode all treat as
    /// unset.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "selectFilament" field.</summary>
    public const int SelectFilamentFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.FilamentSelect selectFilament_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FilamentSelect SelectFilament {
      get { return selectFilament_; }
      set {
        selectFilament_ = value;
      }
    }

    /// <summary>Field number for the "targetFilamentEMUA" field.</summary>
    public const int TargetFilamentEMUAFieldNumber = 30;
    /// <summary>
    /// Float fields are sent as fixed 4-byte values. Both 0F and -0F count as unset in WriteTo,
    /// CalculateSize, MergeFrom and GetHashCode, because the test -0F != 0F is false.
    /// </summary>
    private float targetFilamentEMUA_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetFilamentEMUA {
      get { return targetFilamentEMUA_; }
      set {
        targetFilamentEMUA_ = value;
      }
    }

    /// <summary>Field number for the "targetFilamentEVV" field.</summary>
    public const int TargetFilamentEVVFieldNumber = 40;
    private float targetFilamentEVV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetFilamentEVV {
      get { return targetFilamentEVV_; }
      set {
        targetFilamentEVV_ = value;
      }
    }

    /// <summary>Field number for the "targetLens1VoltageV" field.</summary>
    public const int TargetLens1VoltageVFieldNumber = 50;
    private float targetLens1VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetLens1VoltageV {
      get { return targetLens1VoltageV_; }
      set {
        targetLens1VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "targetLens2VoltageV" field.</summary>
    public const int TargetLens2VoltageVFieldNumber = 60;
    private float targetLens2VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetLens2VoltageV {
      get { return targetLens2VoltageV_; }
      set {
        targetLens2VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "targetLens3VoltageV" field.</summary>
    public const int TargetLens3VoltageVFieldNumber = 70;
    private float targetLens3VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetLens3VoltageV {
      get { return targetLens3VoltageV_; }
      set {
        targetLens3VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "targetLens4VoltageV" field.</summary>
    public const int TargetLens4VoltageVFieldNumber = 80;
    private float targetLens4VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetLens4VoltageV {
      get { return targetLens4VoltageV_; }
      set {
        targetLens4VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "monitorFilamentEMUA" field.</summary>
    public const int MonitorFilamentEMUAFieldNumber = 90;
    private float monitorFilamentEMUA_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorFilamentEMUA {
      get { return monitorFilamentEMUA_; }
      set {
        monitorFilamentEMUA_ = value;
      }
    }

    /// <summary>Field number for the "monitorFilamentEVV" field.</summary>
    public const int MonitorFilamentEVVFieldNumber = 100;
    private float monitorFilamentEVV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorFilamentEVV {
      get { return monitorFilamentEVV_; }
      set {
        monitorFilamentEVV_ = value;
      }
    }

    /// <summary>Field number for the "monitorFilamentCurrentA" field.</summary>
    public const int MonitorFilamentCurrentAFieldNumber = 110;
    private float monitorFilamentCurrentA_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorFilamentCurrentA {
      get { return monitorFilamentCurrentA_; }
      set {
        monitorFilamentCurrentA_ = value;
      }
    }

    /// <summary>Field number for the "monitorLens1VoltageV" field.</summary>
    public const int MonitorLens1VoltageVFieldNumber = 120;
    private float monitorLens1VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorLens1VoltageV {
      get { return monitorLens1VoltageV_; }
      set {
        monitorLens1VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "monitorLens2VoltageV" field.</summary>
    public const int MonitorLens2VoltageVFieldNumber = 130;
    private float monitorLens2VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorLens2VoltageV {
      get { return monitorLens2VoltageV_; }
      set {
        monitorLens2VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "monitorLens3VoltageV" field.</summary>
    public const int MonitorLens3VoltageVFieldNumber = 140;
    private float monitorLens3VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorLens3VoltageV {
      get { return monitorLens3VoltageV_; }
      set {
        monitorLens3VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "monitorLens4VoltageV" field.</summary>
    public const int MonitorLens4VoltageVFieldNumber = 150;
    private float monitorLens4VoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorLens4VoltageV {
      get { return monitorLens4VoltageV_; }
      set {
        monitorLens4VoltageV_ = value;
      }
    }

    /// <summary>Field number for the "iSTime_min" field.</summary>
    public const int ISTimeMinFieldNumber = 160;
    /// <summary>
    /// Unsigned fields are sent as varints, so small values take fewer bytes. A value of 0 is never
    /// written, and any value from 1 to 4294967295 takes between 1 and 5 bytes.
    /// </summary>
    private uint iSTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ISTimeMin {
      get { return iSTimeMin_; }
      set {
        iSTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "filament1Time_min" field.</summary>
    public const int Filament1TimeMinFieldNumber = 170;
    private uint filament1TimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Filament1TimeMin {
      get { return filament1TimeMin_; }
      set {
        filament1TimeMin_ = value;
      }
    }

    /// <summary>Field number for the "filament2Time_min" field.</summary>
    public const int Filament2TimeMinFieldNumber = 180;
    private uint filament2TimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Filament2TimeMin {
      get { return filament2TimeMin_; }
      set {
        filament2TimeMin_ = value;
      }
    }

    /// <summary>Field number for the "aDFilEM" field.</summary>
    public const int ADFilEMFieldNumber = 190;
    /// <summary>
    /// The fields numbered 190 to 260 are all uint and follow the same varint and zero-skipping
    /// rules as ISTimeMin.
    /// </summary>
    private uint aDFilEM_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADFilEM {
      get { return aDFilEM_; }
      set {
        aDFilEM_ = value;
      }
    }

    /// <summary>Field number for the "aDFilEV" field.</summary>
    public const int ADFilEVFieldNumber = 200;
    private uint aDFilEV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADFilEV {
      get { return aDFilEV_; }
      set {
        aDFilEV_ = value;
      }
    }

    /// <summary>Field number for the "aDFilCur" field.</summary>
    public const int ADFilCurFieldNumber = 210;
    private uint aDFilCur_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADFilCur {
      get { return aDFilCur_; }
      set {
        aDFilCur_ = value;
      }
    }

    /// <summary>Field number for the "aDLens1" field.</summary>
    public const int ADLens1FieldNumber = 220;
    private uint aDLens1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADLens1 {
      get { return aDLens1_; }
      set {
        aDLens1_ = value;
      }
    }

    /// <summary>Field number for the "aDLens2" field.</summary>
    public const int ADLens2FieldNumber = 230;
    private uint aDLens2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADLens2 {
      get { return aDLens2_; }
      set {
        aDLens2_ = value;
      }
    }

    /// <summary>Field number for the "aDLens3" field.</summary>
    public const int ADLens3FieldNumber = 240;
    private uint aDLens3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADLens3 {
      get { return aDLens3_; }
      set {
        aDLens3_ = value;
      }
    }

    /// <summary>Field number for the "aDLens4" field.</summary>
    public const int ADLens4FieldNumber = 250;
    private uint aDLens4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADLens4 {
      get { return aDLens4_; }
      set {
        aDLens4_ = value;
      }
    }

    /// <summary>Field number for the "aDFilamentTrapCurrent" field.</summary>
    public const int ADFilamentTrapCurrentFieldNumber = 260;
    private uint aDFilamentTrapCurrent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADFilamentTrapCurrent {
      get { return aDFilamentTrapCurrent_; }
      set {
        aDFilamentTrapCurrent_ = value;
      }
    }

    /// <summary>Field number for the "filamentMode" field.</summary>
    public const int FilamentModeFieldNumber = 270;
    /// <summary>
    /// Parsing casts the incoming int straight into this enum without checking it, so a number with
    /// no named member is stored and written back unchanged.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.FilamentMode filamentMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FilamentMode FilamentMode {
      get { return filamentMode_; }
      set {
        filamentMode_ = value;
      }
    }

    /// <summary>Field number for the "monitorFilamentTrapCurrentUA" field.</summary>
    public const int MonitorFilamentTrapCurrentUAFieldNumber = 280;
    /// <summary>
    /// Field 280 is a float sent with the fixed 4-byte encoding, like the other float fields.
    /// </summary>
    private float monitorFilamentTrapCurrentUA_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorFilamentTrapCurrentUA {
      get { return monitorFilamentTrapCurrentUA_; }
      set {
        monitorFilamentTrapCurrentUA_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns null, or any object that is not this type, into null, and the typed
      // overload then returns false.
      return Equals(other as FilamentStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FilamentStatusMSNT other) {
      // A null argument is never equal. The reference check that follows only skips the
      // field-by-field comparison; it does not change the result.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each field is compared with ==, so -0F equals 0F. A NaN in any float field makes two
      // separate instances unequal, even when one is a Clone of the other.
      if (Status != other.Status) return false;
      if (SelectFilament != other.SelectFilament) return false;
      if (TargetFilamentEMUA != other.TargetFilamentEMUA) return false;
      if (TargetFilamentEVV != other.TargetFilamentEVV) return false;
      if (TargetLens1VoltageV != other.TargetLens1VoltageV) return false;
      if (TargetLens2VoltageV != other.TargetLens2VoltageV) return false;
      if (TargetLens3VoltageV != other.TargetLens3VoltageV) return false;
      if (TargetLens4VoltageV != other.TargetLens4VoltageV) return false;
      if (MonitorFilamentEMUA != other.MonitorFilamentEMUA) return false;
      if (MonitorFilamentEVV != other.MonitorFilamentEVV) return false;
      if (MonitorFilamentCurrentA != other.MonitorFilamentCurrentA) return false;
      if (MonitorLens1VoltageV != other.MonitorLens1VoltageV) return false;
      if (MonitorLens2VoltageV != other.MonitorLens2VoltageV) return false;
      if (MonitorLens3VoltageV != other.MonitorLens3VoltageV) return false;
      if (MonitorLens4VoltageV != other.MonitorLens4VoltageV) return false;
      if (ISTimeMin != other.ISTimeMin) return false;
      if (Filament1TimeMin != other.Filament1TimeMin) return false;
      if (Filament2TimeMin != other.Filament2TimeMin) return false;
      if (ADFilEM != other.ADFilEM) return false;
      if (ADFilEV != other.ADFilEV) return false;
      if (ADFilCur != other.ADFilCur) return false;
      if (ADLens1 != other.ADLens1) return false;
      if (ADLens2 != other.ADLens2) return false;
      if (ADLens3 != other.ADLens3) return false;
      if (ADLens4 != other.ADLens4) return false;
      if (ADFilamentTrapCurrent != other.ADFilamentTrapCurrent) return false;
      if (FilamentMode != other.FilamentMode) return false;
      if (MonitorFilamentTrapCurrentUA != other.MonitorFilamentTrapCurrentUA) return false;
      // Reached only when all 28 fields match.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, so a default instance hashes to
      // 1. Zero fields, including -0F, are skipped, which keeps the hash consistent with Equals.
      // Equal values in two fields cancel out: with only ADLens1 = 5 and ADLens2 = 5 set, the hash
      // is 1 ^ 5 ^ 5 = 1, the same as the default.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (SelectFilament != 0) hash ^= SelectFilament.GetHashCode();
      if (TargetFilamentEMUA != 0F) hash ^= TargetFilamentEMUA.GetHashCode();
      if (TargetFilamentEVV != 0F) hash ^= TargetFilamentEVV.GetHashCode();
      if (TargetLens1VoltageV != 0F) hash ^= TargetLens1VoltageV.GetHashCode();
      if (TargetLens2VoltageV != 0F) hash ^= TargetLens2VoltageV.GetHashCode();
      if (TargetLens3VoltageV != 0F) hash ^= TargetLens3VoltageV.GetHashCode();
      if (TargetLens4VoltageV != 0F) hash ^= TargetLens4VoltageV.GetHashCode();
      if (MonitorFilamentEMUA != 0F) hash ^= MonitorFilamentEMUA.GetHashCode();
      if (MonitorFilamentEVV != 0F) hash ^= MonitorFilamentEVV.GetHashCode();
      if (MonitorFilamentCurrentA != 0F) hash ^= MonitorFilamentCurrentA.GetHashCode();
      if (MonitorLens1VoltageV != 0F) hash ^= MonitorLens1VoltageV.GetHashCode();
      if (MonitorLens2VoltageV != 0F) hash ^= MonitorLens2VoltageV.GetHashCode();
      if (MonitorLens3VoltageV != 0F) hash ^= MonitorLens3VoltageV.GetHashCode();
      if (MonitorLens4VoltageV != 0F) hash ^= MonitorLens4VoltageV.GetHashCode();
      if (ISTimeMin != 0) hash ^= ISTimeMin.GetHashCode();
      if (Filament1TimeMin != 0) hash ^= Filament1TimeMin.GetHashCode();
      if (Filament2TimeMin != 0) hash ^= Filament2TimeMin.GetHashCode();
      if (ADFilEM != 0) hash ^= ADFilEM.GetHashCode();
      if (ADFilEV != 0) hash ^= ADFilEV.GetHashCode();
      if (ADFilCur != 0) hash ^= ADFilCur.GetHashCode();
      if (ADLens1 != 0) hash ^= ADLens1.GetHashCode();
      if (ADLens2 != 0) hash ^= ADLens2.GetHashCode();
      if (ADLens3 != 0) hash ^= ADLens3.GetHashCode();
      if (ADLens4 != 0) hash ^= ADLens4.GetHashCode();
      if (ADFilamentTrapCurrent != 0) hash ^= ADFilamentTrapCurrent.GetHashCode();
      if (FilamentMode != 0) hash ^= FilamentMode.GetHashCode();
      if (MonitorFilamentTrapCurrentUA != 0F) hash ^= MonitorFilamentTrapCurrentUA.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Builds JSON text from the descriptor and the property values. It is meant for logs and
      // debugging, not as the serialized form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left by 3, with the wire type in the low 3 bits,
      // written as a varint. For Status, 10 << 3 | 0 = 80, which fits in one byte.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (SelectFilament != 0) {
        // For field 20, 20 << 3 | 0 = 160, which needs two varint bytes: 160 & 127 | 128 = 160,
        // followed by 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SelectFilament);
      }
      if (TargetFilamentEMUA != 0F) {
        // Floats use wire type 5. For field 30, 30 << 3 | 5 = 245, written as 245 | 128 = 245,
        // followed by 245 >> 7 = 1.
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetFilamentEMUA);
      }
      if (TargetFilamentEVV != 0F) {
        // For field 40, 40 << 3 | 5 = 325. Its low seven bits are 69, which becomes 69 | 128 =
        // 197, followed by 325 >> 7 = 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TargetFilamentEVV);
      }
      if (TargetLens1VoltageV != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(TargetLens1VoltageV);
      }
      if (TargetLens2VoltageV != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(TargetLens2VoltageV);
      }
      if (TargetLens3VoltageV != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(TargetLens3VoltageV);
      }
      if (TargetLens4VoltageV != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(TargetLens4VoltageV);
      }
      if (MonitorFilamentEMUA != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(MonitorFilamentEMUA);
      }
      if (MonitorFilamentEVV != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(MonitorFilamentEVV);
      }
      if (MonitorFilamentCurrentA != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(MonitorFilamentCurrentA);
      }
      if (MonitorLens1VoltageV != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(MonitorLens1VoltageV);
      }
      if (MonitorLens2VoltageV != 0F) {
        output.WriteRawTag(149, 8);
        output.WriteFloat(MonitorLens2VoltageV);
      }
      if (MonitorLens3VoltageV != 0F) {
        output.WriteRawTag(229, 8);
        output.WriteFloat(MonitorLens3VoltageV);
      }
      if (MonitorLens4VoltageV != 0F) {
        output.WriteRawTag(181, 9);
        output.WriteFloat(MonitorLens4VoltageV);
      }
      if (ISTimeMin != 0) {
        // For field 160, 160 << 3 | 0 = 1280. Its low seven bits are 0, which becomes 0 | 128 =
        // 128, followed by 1280 >> 7 = 10.
        output.WriteRawTag(128, 10);
        output.WriteUInt32(ISTimeMin);
      }
      if (Filament1TimeMin != 0) {
        output.WriteRawTag(208, 10);
        output.WriteUInt32(Filament1TimeMin);
      }
      if (Filament2TimeMin != 0) {
        output.WriteRawTag(160, 11);
        output.WriteUInt32(Filament2TimeMin);
      }
      if (ADFilEM != 0) {
        output.WriteRawTag(240, 11);
        output.WriteUInt32(ADFilEM);
      }
      if (ADFilEV != 0) {
        output.WriteRawTag(192, 12);
        output.WriteUInt32(ADFilEV);
      }
      if (ADFilCur != 0) {
        output.WriteRawTag(144, 13);
        output.WriteUInt32(ADFilCur);
      }
      if (ADLens1 != 0) {
        output.WriteRawTag(224, 13);
        output.WriteUInt32(ADLens1);
      }
      if (ADLens2 != 0) {
        output.WriteRawTag(176, 14);
        output.WriteUInt32(ADLens2);
      }
      if (ADLens3 != 0) {
        output.WriteRawTag(128, 15);
        output.WriteUInt32(ADLens3);
      }
      if (ADLens4 != 0) {
        output.WriteRawTag(208, 15);
        output.WriteUInt32(ADLens4);
      }
      if (ADFilamentTrapCurrent != 0) {
        output.WriteRawTag(160, 16);
        output.WriteUInt32(ADFilamentTrapCurrent);
      }
      if (FilamentMode != 0) {
        output.WriteRawTag(240, 16);
        // The enum is written as its int value. A value that has no named member is still emitted
        // whenever it is non-zero.
        output.WriteEnum((int) FilamentMode);
      }
      if (MonitorFilamentTrapCurrentUA != 0F) {
        // For the last field, 280 << 3 | 5 = 2245. Its low seven bits are 69, which becomes 197,
        // followed by 2245 >> 7 = 17.
        output.WriteRawTag(197, 17);
        output.WriteFloat(MonitorFilamentTrapCurrentUA);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly the bytes WriteTo emits for the same state. Status has a 1-byte tag
      // because 80 < 128. Every other tag, from 160 to 2245, lies between 128 and 16383 and so
      // takes 2 bytes. For example, with only Status = 1 and TargetFilamentEMUA = 2.5F set, the
      // size is (1 + 1) + (2 + 4) = 8.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (SelectFilament != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SelectFilament);
      }
      if (TargetFilamentEMUA != 0F) {
        // A float is always 4 bytes on the wire, whatever its value, so no size computation is
        // needed.
        size += 2 + 4;
      }
      if (TargetFilamentEVV != 0F) {
        size += 2 + 4;
      }
      if (TargetLens1VoltageV != 0F) {
        size += 2 + 4;
      }
      if (TargetLens2VoltageV != 0F) {
        size += 2 + 4;
      }
      if (TargetLens3VoltageV != 0F) {
        size += 2 + 4;
      }
      if (TargetLens4VoltageV != 0F) {
        size += 2 + 4;
      }
      if (MonitorFilamentEMUA != 0F) {
        size += 2 + 4;
      }
      if (MonitorFilamentEVV != 0F) {
        size += 2 + 4;
      }
      if (MonitorFilamentCurrentA != 0F) {
        size += 2 + 4;
      }
      if (MonitorLens1VoltageV != 0F) {
        size += 2 + 4;
      }
      if (MonitorLens2VoltageV != 0F) {
        size += 2 + 4;
      }
      if (MonitorLens3VoltageV != 0F) {
        size += 2 + 4;
      }
      if (MonitorLens4VoltageV != 0F) {
        size += 2 + 4;
      }
      if (ISTimeMin != 0) {
        // The varint length depends on the value. For example, ISTimeMin = 300 needs two 7-bit
        // groups, giving 2 + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ISTimeMin);
      }
      if (Filament1TimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Filament1TimeMin);
      }
      if (Filament2TimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Filament2TimeMin);
      }
      if (ADFilEM != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADFilEM);
      }
      if (ADFilEV != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADFilEV);
      }
      if (ADFilCur != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADFilCur);
      }
      if (ADLens1 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADLens1);
      }
      if (ADLens2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADLens2);
      }
      if (ADLens3 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADLens3);
      }
      if (ADLens4 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADLens4);
      }
      if (ADFilamentTrapCurrent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADFilamentTrapCurrent);
      }
      if (FilamentMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FilamentMode);
      }
      if (MonitorFilamentTrapCurrentUA != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FilamentStatusMSNT other) {
      // Merging from null leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-zero fields in other overwrite this instance, so a zero in other cannot clear a
      // value here. For example, if this.ADLens1 = 7 and other.ADLens1 = 0, the result keeps 7.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.SelectFilament != 0) {
        SelectFilament = other.SelectFilament;
      }
      if (other.TargetFilamentEMUA != 0F) {
        TargetFilamentEMUA = other.TargetFilamentEMUA;
      }
      if (other.TargetFilamentEVV != 0F) {
        TargetFilamentEVV = other.TargetFilamentEVV;
      }
      if (other.TargetLens1VoltageV != 0F) {
        TargetLens1VoltageV = other.TargetLens1VoltageV;
      }
      if (other.TargetLens2VoltageV != 0F) {
        TargetLens2VoltageV = other.TargetLens2VoltageV;
      }
      if (other.TargetLens3VoltageV != 0F) {
        TargetLens3VoltageV = other.TargetLens3VoltageV;
      }
      if (other.TargetLens4VoltageV != 0F) {
        TargetLens4VoltageV = other.TargetLens4VoltageV;
      }
      if (other.MonitorFilamentEMUA != 0F) {
        MonitorFilamentEMUA = other.MonitorFilamentEMUA;
      }
      if (other.MonitorFilamentEVV != 0F) {
        MonitorFilamentEVV = other.MonitorFilamentEVV;
      }
      if (other.MonitorFilamentCurrentA != 0F) {
        MonitorFilamentCurrentA = other.MonitorFilamentCurrentA;
      }
      if (other.MonitorLens1VoltageV != 0F) {
        MonitorLens1VoltageV = other.MonitorLens1VoltageV;
      }
      if (other.MonitorLens2VoltageV != 0F) {
        MonitorLens2VoltageV = other.MonitorLens2VoltageV;
      }
      if (other.MonitorLens3VoltageV != 0F) {
        MonitorLens3VoltageV = other.MonitorLens3VoltageV;
      }
      if (other.MonitorLens4VoltageV != 0F) {
        MonitorLens4VoltageV = other.MonitorLens4VoltageV;
      }
      if (other.ISTimeMin != 0) {
        ISTimeMin = other.ISTimeMin;
      }
      if (other.Filament1TimeMin != 0) {
        Filament1TimeMin = other.Filament1TimeMin;
      }
      if (other.Filament2TimeMin != 0) {
        Filament2TimeMin = other.Filament2TimeMin;
      }
      if (other.ADFilEM != 0) {
        ADFilEM = other.ADFilEM;
      }
      if (other.ADFilEV != 0) {
        ADFilEV = other.ADFilEV;
      }
      if (other.ADFilCur != 0) {
        ADFilCur = other.ADFilCur;
      }
      if (other.ADLens1 != 0) {
        ADLens1 = other.ADLens1;
      }
      if (other.ADLens2 != 0) {
        ADLens2 = other.ADLens2;
      }
      if (other.ADLens3 != 0) {
        ADLens3 = other.ADLens3;
      }
      if (other.ADLens4 != 0) {
        ADLens4 = other.ADLens4;
      }
      if (other.ADFilamentTrapCurrent != 0) {
        ADFilamentTrapCurrent = other.ADFilamentTrapCurrent;
      }
      if (other.FilamentMode != 0) {
        FilamentMode = other.FilamentMode;
      }
      if (other.MonitorFilamentTrapCurrentUA != 0F) {
        MonitorFilamentTrapCurrentUA = other.MonitorFilamentTrapCurrentUA;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadTag returns 0 when the input is exhausted, which ends the loop. The case labels are
      // whole tag values, field number and wire type combined, so a known field number arriving
      // with a different wire type falls to default.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and their data is dropped, so re-serializing this
            // instance does not reproduce them.
            input.SkipLastField();
            break;
          case 80: {
            // A field that appears more than once is simply reassigned, so the last occurrence in
            // the input wins.
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            selectFilament_ = (global::Calvetix.MIVILIA.Device.FilamentSelect) input.ReadEnum();
            break;
          }
          case 245: {
            // Field 30 as fixed32 gives tag 245. Each float case reads exactly 4 bytes.
            TargetFilamentEMUA = input.ReadFloat();
            break;
          }
          case 325: {
            TargetFilamentEVV = input.ReadFloat();
            break;
          }
          case 405: {
            TargetLens1VoltageV = input.ReadFloat();
            break;
          }
          case 485: {
            TargetLens2VoltageV = input.ReadFloat();
            break;
          }
          case 565: {
            TargetLens3VoltageV = input.ReadFloat();
            break;
          }
          case 645: {
            TargetLens4VoltageV = input.ReadFloat();
            break;
          }
          case 725: {
            MonitorFilamentEMUA = input.ReadFloat();
            break;
          }
          case 805: {
            MonitorFilamentEVV = input.ReadFloat();
            break;
          }
          case 885: {
            MonitorFilamentCurrentA = input.ReadFloat();
            break;
          }
          case 965: {
            MonitorLens1VoltageV = input.ReadFloat();
            break;
          }
          case 1045: {
            MonitorLens2VoltageV = input.ReadFloat();
            break;
          }
          case 1125: {
            MonitorLens3VoltageV = input.ReadFloat();
            break;
          }
          case 1205: {
            MonitorLens4VoltageV = input.ReadFloat();
            break;
          }
          case 1280: {
            // Field 160 as a varint gives 160 << 3 = 1280. The fields from 160 to 260 step by 80
            // in tag value because their field numbers step by 10.
            ISTimeMin = input.ReadUInt32();
            break;
          }
          case 1360: {
            Filament1TimeMin = input.ReadUInt32();
            break;
          }
          case 1440: {
            Filament2TimeMin = input.ReadUInt32();
            break;
          }
          case 1520: {
            ADFilEM = input.ReadUInt32();
            break;
          }
          case 1600: {
            ADFilEV = input.ReadUInt32();
            break;
          }
          case 1680: {
            ADFilCur = input.ReadUInt32();
            break;
          }
          case 1760: {
            ADLens1 = input.ReadUInt32();
            break;
          }
          case 1840: {
            ADLens2 = input.ReadUInt32();
            break;
          }
          case 1920: {
            ADLens3 = input.ReadUInt32();
            break;
          }
          case 2000: {
            ADLens4 = input.ReadUInt32();
            break;
          }
          case 2080: {
            ADFilamentTrapCurrent = input.ReadUInt32();
            break;
          }
          case 2160: {
            // As with Status, the value is cast without a range check, so unnamed enum numbers are
            // kept.
            filamentMode_ = (global::Calvetix.MIVILIA.Device.FilamentMode) input.ReadEnum();
            break;
          }
          case 2245: {
            // Tag 2245 is field 280 read as fixed32. Any other wire type for this field falls to
            // default and is skipped.
            MonitorFilamentTrapCurrentUA = input.ReadFloat();
            break;
          }
        }
      }
    }
  }
}

#endregion
