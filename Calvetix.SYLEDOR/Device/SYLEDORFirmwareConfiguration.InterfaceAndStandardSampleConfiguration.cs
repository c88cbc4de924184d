/*
 * Defines two configuration messages that copy, compare, hash, size, write and read themselves in
 * the protocol buffer wire format. The first holds five unsigned counts, one float and two enums,
 * and the second holds ten unsigned counts and two floats. Each value sits in a private field
 * behind a plain property. WriteTo, CalculateSize and both MergeFrom overloads share one rule: a
 * field at its default (zero, 0F or the enum default) is left off the wire. CalculateSize must
 * agree byte for byte with WriteTo, and the tags MergeFrom matches must equal the tags WriteTo
 * emits.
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
  /// Holds eight scalar settings, each keyed on the wire by a field number that is a multiple of
  /// ten from 10 to 80, so the gaps leave room for numbers in between.
  /// </summary>
  public sealed class LCMSInterfaceConfiguration : pb::IMessage<LCMSInterfaceConfiguration> {
    /// <summary>
    /// Shared parser whose factory creates a fresh empty instance for every parse, which is then
    /// filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<LCMSInterfaceConfiguration> _parser = new pb::MessageParser<LCMSInterfaceConfiguration>(() => new LCMSInterfaceConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LCMSInterfaceConfiguration> Parser { get { return _parser; } }

    /// <summary>
    /// Index 22 selects this message from the reflection descriptor's message list. It must stay in
    /// step with that list, or JSON formatting and reflection would describe the wrong type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[22]; }
    }

    /// <summary>
    /// Explicit interface member that forwards to the static descriptor, so callers holding only an
    /// IMessage still reach the same schema.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every numeric field at zero and each enum at the default given in its field
    /// initialiser, which WriteTo treats as absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LCMSInterfaceConfiguration() {
    }

    /// <summary>
    /// All eight fields are value types, so plain assignment gives a fully independent copy;
    /// changing either instance afterwards does not affect the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LCMSInterfaceConfiguration(LCMSInterfaceConfiguration other) : this() {
      interfaceHVErrorTimeMsec_ = other.interfaceHVErrorTimeMsec_;
      needleHVErrorTimeMsec_ = other.needleHVErrorTimeMsec_;
      fanLockErrorTimeSec_ = other.fanLockErrorTimeSec_;
      gasFlowMaxLMin_ = other.gasFlowMaxLMin_;
      connectTimeMsec_ = other.connectTimeMsec_;
      disconnectTimeMsec_ = other.disconnectTimeMsec_;
      valveType_ = other.valveType_;
      eSIOrDuis2_ = other.eSIOrDuis2_;
    }

    /// <summary>
    /// Returns a deep copy through the copy constructor; because no field is a reference type, this
    /// is the same as a shallow copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LCMSInterfaceConfiguration Clone() {
      return new LCMSInterfaceConfiguration(this);
    }

    /// <summary>Field number for the "InterfaceHVErrorTimeMsec" field.</summary>
    public const int InterfaceHVErrorTimeMsecFieldNumber = 10;
    /// <summary>
    /// Zero is both the starting value and the unset value: WriteTo skips it, GetHashCode ignores
    /// it and MergeFrom(other) never copies it.
    /// </summary>
    private uint interfaceHVErrorTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InterfaceHVErrorTimeMsec {
      get { return interfaceHVErrorTimeMsec_; }
      set {
        interfaceHVErrorTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "NeedleHVErrorTimeMsec" field.</summary>
    public const int NeedleHVErrorTimeMsecFieldNumber = 20;
    private uint needleHVErrorTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NeedleHVErrorTimeMsec {
      get { return needleHVErrorTimeMsec_; }
      set {
        needleHVErrorTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "FanLockErrorTimeSec" field.</summary>
    public const int FanLockErrorTimeSecFieldNumber = 30;
    private uint fanLockErrorTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FanLockErrorTimeSec {
      get { return fanLockErrorTimeSec_; }
      set {
        fanLockErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "GasFlowMaxLMin" field.</summary>
    public const int GasFlowMaxLMinFieldNumber = 40;
    /// <summary>
    /// Presence is judged by comparing with 0F. On the wire the value is written as four fixed
    /// bytes instead of a varint, so CalculateSize charges a flat 4 bytes for it.
    /// </summary>
    private float gasFlowMaxLMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float GasFlowMaxLMin {
      get { return gasFlowMaxLMin_; }
      set {
        gasFlowMaxLMin_ = value;
      }
    }

    /// <summary>Field number for the "ConnectTimeMsec" field.</summary>
    public const int ConnectTimeMsecFieldNumber = 50;
    private uint connectTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ConnectTimeMsec {
      get { return connectTimeMsec_; }
      set {
        connectTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "DisconnectTimeMsec" field.</summary>
    public const int DisconnectTimeMsecFieldNumber = 60;
    private uint disconnectTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DisconnectTimeMsec {
      get { return disconnectTimeMsec_; }
      set {
        disconnectTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "ValveType" field.</summary>
    public const int ValveTypeFieldNumber = 70;
    /// <summary>
    /// VltMicroPeek acts as the unset value: it is not written, not hashed and not taken over by
    /// MergeFrom(other).
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ValveType valveType_ = global::Calvetix.SYLEDOR.Device.ValveType.VltMicroPeek;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ValveType ValveType {
      get { return valveType_; }
      set {
        valveType_ = value;
      }
    }

    /// <summary>Field number for the "ESIOrDuis2" field.</summary>
    public const int ESIOrDuis2FieldNumber = 80;
    /// <summary>
    /// Duis2None plays the same unset role for this enum as VltMicroPeek does for the valve enum.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ESIOrDuis2 eSIOrDuis2_ = global::Calvetix.SYLEDOR.Device.ESIOrDuis2.Duis2None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ESIOrDuis2 ESIOrDuis2 {
      get { return eSIOrDuis2_; }
      set {
        eSIOrDuis2_ = value;
      }
    }

    /// <summary>
    /// The as-cast gives null for a null argument or any other type, and the typed overload then
    /// returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LCMSInterfaceConfiguration);
    }

    /// <summary>
    /// Compares all eight fields by value in field-number order and stops at the first difference;
    /// the same instance short-circuits to true before any field is read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LCMSInterfaceConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InterfaceHVErrorTimeMsec != other.InterfaceHVErrorTimeMsec) return false;
      if (NeedleHVErrorTimeMsec != other.NeedleHVErrorTimeMsec) return false;
      if (FanLockErrorTimeSec != other.FanLockErrorTimeSec) return false;
      if (GasFlowMaxLMin != other.GasFlowMaxLMin) return false;
      if (ConnectTimeMsec != other.ConnectTimeMsec) return false;
      if (DisconnectTimeMsec != other.DisconnectTimeMsec) return false;
      if (ValveType != other.ValveType) return false;
      if (ESIOrDuis2 != other.ESIOrDuis2) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field, so an all-default instance
    /// hashes to 1. Skipping defaults keeps the result consistent with Equals. Under XOR, two
    /// fields whose hashes are equal cancel: if both HV times are 500, the result is again 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (InterfaceHVErrorTimeMsec != 0) hash ^= InterfaceHVErrorTimeMsec.GetHashCode();
      if (NeedleHVErrorTimeMsec != 0) hash ^= NeedleHVErrorTimeMsec.GetHashCode();
      if (FanLockErrorTimeSec != 0) hash ^= FanLockErrorTimeSec.GetHashCode();
      if (GasFlowMaxLMin != 0F) hash ^= GasFlowMaxLMin.GetHashCode();
      if (ConnectTimeMsec != 0) hash ^= ConnectTimeMsec.GetHashCode();
      if (DisconnectTimeMsec != 0) hash ^= DisconnectTimeMsec.GetHashCode();
      if (ValveType != global::Calvetix.SYLEDOR.Device.ValveType.VltMicroPeek) hash ^= ValveType.GetHashCode();
      if (ESIOrDuis2 != global::Calvetix.SYLEDOR.Device.ESIOrDuis2.Duis2None) hash ^= ESIOrDuis2.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Renders the message as diagnostic JSON through the library formatter; the output is meant
    /// for logs and debugging, not for parsing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the non-default fields in ascending field number. Each tag is field number times 8
    /// plus the wire type, sent as a varint. Field 10 as a varint gives 80, which fits in one byte.
    /// Field 20 gives 160, which needs the two bytes 160 and 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (InterfaceHVErrorTimeMsec != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(InterfaceHVErrorTimeMsec);
      }
      if (NeedleHVErrorTimeMsec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(NeedleHVErrorTimeMsec);
      }
      if (FanLockErrorTimeSec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(FanLockErrorTimeSec);
      }
      // Field 40 uses wire type 5 (fixed 32-bit): 40 × 8 + 5 = 325, which is sent as the bytes 197
      // and 2, followed by the four bytes of the float.
      if (GasFlowMaxLMin != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(GasFlowMaxLMin);
      }
      if (ConnectTimeMsec != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ConnectTimeMsec);
      }
      if (DisconnectTimeMsec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(DisconnectTimeMsec);
      }
      // Enums travel as the varint of their integer value. Field 70 gives tag 560, sent as the
      // bytes 176 and 4, and field 80 gives 640, sent as 128 and 5.
      if (ValveType != global::Calvetix.SYLEDOR.Device.ValveType.VltMicroPeek) {
        output.WriteRawTag(176, 4);
        output.WriteEnum((int) ValveType);
      }
      if (ESIOrDuis2 != global::Calvetix.SYLEDOR.Device.ESIOrDuis2.Duis2None) {
        output.WriteRawTag(128, 5);
        output.WriteEnum((int) ESIOrDuis2);
      }
    }

    /// <summary>
    /// Mirrors WriteTo, adding the tag length and the value length for each non-default field. For
    /// example, InterfaceHVErrorTimeMsec = 300 adds 1 + 2 = 3, because 300 needs two varint bytes.
    /// An all-default message has size 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (InterfaceHVErrorTimeMsec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InterfaceHVErrorTimeMsec);
      }
      if (NeedleHVErrorTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NeedleHVErrorTimeMsec);
      }
      if (FanLockErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FanLockErrorTimeSec);
      }
      // A float always costs the two tag bytes plus four fixed bytes, whatever its value.
      if (GasFlowMaxLMin != 0F) {
        size += 2 + 4;
      }
      if (ConnectTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ConnectTimeMsec);
      }
      if (DisconnectTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DisconnectTimeMsec);
      }
      if (ValveType != global::Calvetix.SYLEDOR.Device.ValveType.VltMicroPeek) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ValveType);
      }
      if (ESIOrDuis2 != global::Calvetix.SYLEDOR.Device.ESIOrDuis2.Duis2None) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ESIOrDuis2);
      }
      return size;
    }

    /// <summary>
    /// A null argument is a no-op. Only fields that are non-default in other overwrite this
    /// instance, so a merge can never reset a field back to zero or to its enum default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LCMSInterfaceConfiguration other) {
      if (other == null) {
        return;
      }
      if (other.InterfaceHVErrorTimeMsec != 0) {
        InterfaceHVErrorTimeMsec = other.InterfaceHVErrorTimeMsec;
      }
      if (other.NeedleHVErrorTimeMsec != 0) {
        NeedleHVErrorTimeMsec = other.NeedleHVErrorTimeMsec;
      }
      if (other.FanLockErrorTimeSec != 0) {
        FanLockErrorTimeSec = other.FanLockErrorTimeSec;
      }
      if (other.GasFlowMaxLMin != 0F) {
        GasFlowMaxLMin = other.GasFlowMaxLMin;
      }
      if (other.ConnectTimeMsec != 0) {
        ConnectTimeMsec = other.ConnectTimeMsec;
      }
      if (other.DisconnectTimeMsec != 0) {
        DisconnectTimeMsec = other.DisconnectTimeMsec;
      }
      if (other.ValveType != global::Calvetix.SYLEDOR.Device.ValveType.VltMicroPeek) {
        ValveType = other.ValveType;
      }
      if (other.ESIOrDuis2 != global::Calvetix.SYLEDOR.Device.ESIOrDuis2.Duis2None) {
        ESIOrDuis2 = other.ESIOrDuis2;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of the input or of the current
    /// length limit. If a tag appears twice, the later value wins. Fields absent from the input
    /// keep their current value, so reusing an instance merges the input into it rather than
    /// replacing it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number sent with a different wire
            // type, has its value skipped and discarded. Such values are not stored anywhere, so
            // WriteTo will not write them back.
            input.SkipLastField();
            break;
          case 80: {
            InterfaceHVErrorTimeMsec = input.ReadUInt32();
            break;
          }
          case 160: {
            NeedleHVErrorTimeMsec = input.ReadUInt32();
            break;
          }
          case 240: {
            FanLockErrorTimeSec = input.ReadUInt32();
            break;
          }
          // Tag 325 is field 40 with wire type 5. A field 40 sent as a varint would arrive as tag
          // 320 and fall into the skip branch above.
          case 325: {
            GasFlowMaxLMin = input.ReadFloat();
            break;
          }
          case 400: {
            ConnectTimeMsec = input.ReadUInt32();
            break;
          }
          case 480: {
            DisconnectTimeMsec = input.ReadUInt32();
            break;
          }
          case 560: {
            // The backing field is assigned directly from a plain cast, so a number with no
            // matching enum member is stored unchanged rather than rejected.
            valveType_ = (global::Calvetix.SYLEDOR.Device.ValveType) input.ReadEnum();
            break;
          }
          case 640: {
            eSIOrDuis2_ = (global::Calvetix.SYLEDOR.Device.ESIOrDuis2) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 標準試料設定
  /// </summary>
  public sealed class StandardSampleConfiguration : pb::IMessage<StandardSampleConfiguration> {
    /// <summary>
    /// Shared parser for a message of twelve scalar settings: ten unsigned counts at field numbers
    /// 10 to 100 and two floats at 110 and 120.
    /// </summary>
    private static readonly pb::MessageParser<StandardSampleConfiguration> _parser = new pb::MessageParser<StandardSampleConfiguration>(() => new StandardSampleConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StandardSampleConfiguration> Parser { get { return _parser; } }

    /// <summary>
    /// Index 23 is the entry right after the first message's; like that one, it must match the
    /// order in the reflection descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleConfiguration() {
    }

    /// <summary>
    /// Copies all twelve value-type fields, so the new instance shares no state with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleConfiguration(StandardSampleConfiguration other) : this() {
      startDryPressureOnWaitTime1Sec_ = other.startDryPressureOnWaitTime1Sec_;
      startDryInTime1Sec_ = other.startDryInTime1Sec_;
      startFlowTime1Sec_ = other.startFlowTime1Sec_;
      startDryPressureChangeWaitTime1Sec_ = other.startDryPressureChangeWaitTime1Sec_;
      startDryPressureOffTime1Sec_ = other.startDryPressureOffTime1Sec_;
      startDryPressureOnWaitTime2Sec_ = other.startDryPressureOnWaitTime2Sec_;
      startDryInTime2Sec_ = other.startDryInTime2Sec_;
      startValveCloseTimeSec_ = other.startValveCloseTimeSec_;
      stopDryPressureOffWaitTimeSec_ = other.stopDryPressureOffWaitTimeSec_;
      stopDryOffTimeSec_ = other.stopDryOffTimeSec_;
      dryGasPressure1KPa_ = other.dryGasPressure1KPa_;
      dryGasPressure2KPa_ = other.dryGasPressure2KPa_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleConfiguration Clone() {
      return new StandardSampleConfiguration(this);
    }

    /// <summary>Field number for the "StartDryPressureOnWaitTime1Sec" field.</summary>
    public const int StartDryPressureOnWaitTime1SecFieldNumber = 10;
    /// <summary>
    /// This field and the next nine are unsigned counts that use zero as unset. A value keeps its
    /// varint cost small while under 128: one byte, plus the tag.
    /// </summary>
    private uint startDryPressureOnWaitTime1Sec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartDryPressureOnWaitTime1Sec {
      get { return startDryPressureOnWaitTime1Sec_; }
      set {
        startDryPressureOnWaitTime1Sec_ = value;
      }
    }

    /// <summary>Field number for the "StartDryInTime1Sec" field.</summary>
    public const int StartDryInTime1SecFieldNumber = 20;
    private uint startDryInTime1Sec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartDryInTime1Sec {
      get { return startDryInTime1Sec_; }
      set {
        startDryInTime1Sec_ = value;
      }
    }

    /// <summary>Field number for the "StartFlowTime1Sec" field.</summary>
    public const int StartFlowTime1SecFieldNumber = 30;
    private uint startFlowTime1Sec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartFlowTime1Sec {
      get { return startFlowTime1Sec_; }
      set {
        startFlowTime1Sec_ = value;
      }
    }

    /// <summary>Field number for the "StartDryPressureChangeWaitTime1Sec" field.</summary>
    public const int StartDryPressureChangeWaitTime1SecFieldNumber = 40;
    private uint startDryPressureChangeWaitTime1Sec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartDryPressureChangeWaitTime1Sec {
      get { return startDryPressureChangeWaitTime1Sec_; }
      set {
        startDryPressureChangeWaitTime1Sec_ = value;
      }
    }

    /// <summary>Field number for the "StartDryPressureOffTime1Sec" field.</summary>
    public const int StartDryPressureOffTime1SecFieldNumber = 50;
    private uint startDryPressureOffTime1Sec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartDryPressureOffTime1Sec {
      get { return startDryPressureOffTime1Sec_; }
      set {
        startDryPressureOffTime1Sec_ = value;
      }
    }

    /// <summary>Field number for the "StartDryPressureOnWaitTime2Sec" field.</summary>
    public const int StartDryPressureOnWaitTime2SecFieldNumber = 60;
    private uint startDryPressureOnWaitTime2Sec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartDryPressureOnWaitTime2Sec {
      get { return startDryPressureOnWaitTime2Sec_; }
      set {
        startDryPressureOnWaitTime2Sec_ = value;
      }
    }

    /// <summary>Field number for the "StartDryInTime2Sec" field.</summary>
    public const int StartDryInTime2SecFieldNumber = 70;
    private uint startDryInTime2Sec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartDryInTime2Sec {
      get { return startDryInTime2Sec_; }
      set {
        startDryInTime2Sec_ = value;
      }
    }

    /// <summary>Field number for the "StartValveCloseTimeSec" field.</summary>
    public const int StartValveCloseTimeSecFieldNumber = 80;
    private uint startValveCloseTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartValveCloseTimeSec {
      get { return startValveCloseTimeSec_; }
      set {
        startValveCloseTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "StopDryPressureOffWaitTimeSec" field.</summary>
    public const int StopDryPressureOffWaitTimeSecFieldNumber = 90;
    private uint stopDryPressureOffWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StopDryPressureOffWaitTimeSec {
      get { return stopDryPressureOffWaitTimeSec_; }
      set {
        stopDryPressureOffWaitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "StopDryOffTimeSec" field.</summary>
    public const int StopDryOffTimeSecFieldNumber = 100;
    private uint stopDryOffTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StopDryOffTimeSec {
      get { return stopDryOffTimeSec_; }
      set {
        stopDryOffTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "DryGasPressure1KPa" field.</summary>
    public const int DryGasPressure1KPaFieldNumber = 110;
    /// <summary>
    /// Same float rules as in the first message: 0F means absent, and any other value is written as
    /// four fixed bytes.
    /// </summary>
    private float dryGasPressure1KPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DryGasPressure1KPa {
      get { return dryGasPressure1KPa_; }
      set {
        dryGasPressure1KPa_ = value;
      }
    }

    /// <summary>Field number for the "DryGasPressure2KPa" field.</summary>
    public const int DryGasPressure2KPaFieldNumber = 120;
    private float dryGasPressure2KPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DryGasPressure2KPa {
      get { return dryGasPressure2KPa_; }
      set {
        dryGasPressure2KPa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StandardSampleConfiguration);
    }

    /// <summary>
    /// Compares all twelve fields in field-number order, with a null argument giving false and the
    /// same instance giving true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StandardSampleConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartDryPressureOnWaitTime1Sec != other.StartDryPressureOnWaitTime1Sec) return false;
      if (StartDryInTime1Sec != other.StartDryInTime1Sec) return false;
      if (StartFlowTime1Sec != other.StartFlowTime1Sec) return false;
      if (StartDryPressureChangeWaitTime1Sec != other.StartDryPressureChangeWaitTime1Sec) return false;
      if (StartDryPressureOffTime1Sec != other.StartDryPressureOffTime1Sec) return false;
      if (StartDryPressureOnWaitTime2Sec != other.StartDryPressureOnWaitTime2Sec) return false;
      if (StartDryInTime2Sec != other.StartDryInTime2Sec) return false;
      if (StartValveCloseTimeSec != other.StartValveCloseTimeSec) return false;
      if (StopDryPressureOffWaitTimeSec != other.StopDryPressureOffWaitTimeSec) return false;
      if (StopDryOffTimeSec != other.StopDryOffTimeSec) return false;
      if (DryGasPressure1KPa != other.DryGasPressure1KPa) return false;
      if (DryGasPressure2KPa != other.DryGasPressure2KPa) return false;
      return true;
    }

    /// <summary>
    /// Uses the same XOR scheme as the first message, so an all-default instance again hashes to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (StartDryPressureOnWaitTime1Sec != 0) hash ^= StartDryPressureOnWaitTime1Sec.GetHashCode();
      if (StartDryInTime1Sec != 0) hash ^= StartDryInTime1Sec.GetHashCode();
      if (StartFlowTime1Sec != 0) hash ^= StartFlowTime1Sec.GetHashCode();
      if (StartDryPressureChangeWaitTime1Sec != 0) hash ^= StartDryPressureChangeWaitTime1Sec.GetHashCode();
      if (StartDryPressureOffTime1Sec != 0) hash ^= StartDryPressureOffTime1Sec.GetHashCode();
      if (StartDryPressureOnWaitTime2Sec != 0) hash ^= StartDryPressureOnWaitTime2Sec.GetHashCode();
      if (StartDryInTime2Sec != 0) hash ^= StartDryInTime2Sec.GetHashCode();
      if (StartValveCloseTimeSec != 0) hash ^= StartValveCloseTimeSec.GetHashCode();
      if (StopDryPressureOffWaitTimeSec != 0) hash ^= StopDryPressureOffWaitTimeSec.GetHashCode();
      if (StopDryOffTimeSec != 0) hash ^= StopDryOffTimeSec.GetHashCode();
      if (DryGasPressure1KPa != 0F) hash ^= DryGasPressure1KPa.GetHashCode();
      if (DryGasPressure2KPa != 0F) hash ^= DryGasPressure2KPa.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags follow the same arithmetic as before. Field 90 as a varint gives 720, sent as 208 and
    /// 5, and field 100 gives 800, sent as 160 and 6.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartDryPressureOnWaitTime1Sec != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(StartDryPressureOnWaitTime1Sec);
      }
      if (StartDryInTime1Sec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(StartDryInTime1Sec);
      }
      if (StartFlowTime1Sec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(StartFlowTime1Sec);
      }
      // Field 40 here is a varint with tag 320, sent as 192 and 2. In the first message the same
      // field number carries a float with tag 325, so the two messages cannot read each other's
      // field 40.
      if (StartDryPressureChangeWaitTime1Sec != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(StartDryPressureChangeWaitTime1Sec);
      }
      if (StartDryPressureOffTime1Sec != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(StartDryPressureOffTime1Sec);
      }
      if (StartDryPressureOnWaitTime2Sec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(StartDryPressureOnWaitTime2Sec);
      }
      if (StartDryInTime2Sec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(StartDryInTime2Sec);
      }
      if (StartValveCloseTimeSec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(StartValveCloseTimeSec);
      }
      if (StopDryPressureOffWaitTimeSec != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(StopDryPressureOffWaitTimeSec);
      }
      if (StopDryOffTimeSec != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(StopDryOffTimeSec);
      }
      // The two floats use wire type 5. Field 110 gives 885, sent as 245 and 6, and field 120
      // gives 965, sent as 197 and 7.
      if (DryGasPressure1KPa != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(DryGasPressure1KPa);
      }
      if (DryGasPressure2KPa != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(DryGasPressure2KPa);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field. A uint32 varint takes at most 5 bytes, so the largest
    /// message is 1 + 5 for field 10, plus 9 × (2 + 5), plus 2 × (2 + 4), which totals 81 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartDryPressureOnWaitTime1Sec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartDryPressureOnWaitTime1Sec);
      }
      if (StartDryInTime1Sec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartDryInTime1Sec);
      }
      if (StartFlowTime1Sec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartFlowTime1Sec);
      }
      if (StartDryPressureChangeWaitTime1Sec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartDryPressureChangeWaitTime1Sec);
      }
      if (StartDryPressureOffTime1Sec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartDryPressureOffTime1Sec);
      }
      if (StartDryPressureOnWaitTime2Sec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartDryPressureOnWaitTime2Sec);
      }
      if (StartDryInTime2Sec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartDryInTime2Sec);
      }
      if (StartValveCloseTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartValveCloseTimeSec);
      }
      if (StopDryPressureOffWaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StopDryPressureOffWaitTimeSec);
      }
      if (StopDryOffTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StopDryOffTimeSec);
      }
      if (DryGasPressure1KPa != 0F) {
        size += 2 + 4;
      }
      if (DryGasPressure2KPa != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    /// <summary>
    /// As in the first message, a null argument does nothing and only non-default values from other
    /// are copied, so this cannot zero a field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StandardSampleConfiguration other) {
      if (other == null) {
        return;
      }
      if (other.StartDryPressureOnWaitTime1Sec != 0) {
        StartDryPressureOnWaitTime1Sec = other.StartDryPressureOnWaitTime1Sec;
      }
      if (other.StartDryInTime1Sec != 0) {
        StartDryInTime1Sec = other.StartDryInTime1Sec;
      }
      if (other.StartFlowTime1Sec != 0) {
        StartFlowTime1Sec = other.StartFlowTime1Sec;
      }
      if (other.StartDryPressureChangeWaitTime1Sec != 0) {
        StartDryPressureChangeWaitTime1Sec = other.StartDryPressureChangeWaitTime1Sec;
      }
      if (other.StartDryPressureOffTime1Sec != 0) {
        StartDryPressureOffTime1Sec = other.StartDryPressureOffTime1Sec;
      }
      if (other.StartDryPressureOnWaitTime2Sec != 0) {
        StartDryPressureOnWaitTime2Sec = other.StartDryPressureOnWaitTime2Sec;
      }
      if (other.StartDryInTime2Sec != 0) {
        StartDryInTime2Sec = other.StartDryInTime2Sec;
      }
      if (other.StartValveCloseTimeSec != 0) {
        StartValveCloseTimeSec = other.StartValveCloseTimeSec;
      }
      if (other.StopDryPressureOffWaitTimeSec != 0) {
        StopDryPressureOffWaitTimeSec = other.StopDryPressureOffWaitTimeSec;
      }
      if (other.StopDryOffTimeSec != 0) {
        StopDryOffTimeSec = other.StopDryOffTimeSec;
      }
      if (other.DryGasPressure1KPa != 0F) {
        DryGasPressure1KPa = other.DryGasPressure1KPa;
      }
      if (other.DryGasPressure2KPa != 0F) {
        DryGasPressure2KPa = other.DryGasPressure2KPa;
      }
    }

    /// <summary>
    /// Reads until ReadTag returns 0. A repeated tag keeps its last value, and unmatched tags are
    /// skipped and dropped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            StartDryPressureOnWaitTime1Sec = input.ReadUInt32();
            break;
          }
          case 160: {
            StartDryInTime1Sec = input.ReadUInt32();
            break;
          }
          case 240: {
            StartFlowTime1Sec = input.ReadUInt32();
            break;
          }
          case 320: {
            StartDryPressureChangeWaitTime1Sec = input.ReadUInt32();
            break;
          }
          case 400: {
            StartDryPressureOffTime1Sec = input.ReadUInt32();
            break;
          }
          case 480: {
            StartDryPressureOnWaitTime2Sec = input.ReadUInt32();
            break;
          }
          case 560: {
            StartDryInTime2Sec = input.ReadUInt32();
            break;
          }
          case 640: {
            StartValveCloseTimeSec = input.ReadUInt32();
            break;
          }
          case 720: {
            StopDryPressureOffWaitTimeSec = input.ReadUInt32();
            break;
          }
          case 800: {
            StopDryOffTimeSec = input.ReadUInt32();
            break;
          }
          // Tags 885 and 965 only match fixed 32-bit values. A varint sent for field 110 would
          // arrive as tag 880 and be skipped.
          case 885: {
            DryGasPressure1KPa = input.ReadFloat();
            break;
          }
          case 965: {
            DryGasPressure2KPa = input.ReadFloat();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
