/*
 * Holds one set of temperature-control settings as a protobuf message and converts it to and from
 * wire bytes: eleven float fields, nineteen uint fields and one repeated list of
 * ISTemperatureOutputSetMSNT messages. Parser builds an empty instance and feeds it to
 * MergeFrom(CodedInputStream), which switches on each raw tag and assigns the matching property or
 * appends to the list. CalculateSize and WriteTo test the same zero conditions and walk the fields
 * in ascending field number, so the computed length matches the bytes written. Zero stands for an
 * unset field: it is never written, never copied by MergeFrom(message) and never mixed into the
 * hash.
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
  /// MSNT温調設定
  /// </summary>
  public sealed class TemperatureConfigurationMSNT : pb::IMessage<TemperatureConfigurationMSNT> {
    /// <summary>
    /// Shared factory behind Parser, so every parse through it starts from a fresh instance made by
    /// the parameterless constructor instead of reusing an existing message.
    /// </summary>
    private static readonly pb::MessageParser<TemperatureConfigurationMSNT> _parser = new pb::MessageParser<TemperatureConfigurationMSNT>(() => new TemperatureConfigurationMSNT());
    /// <summary>
    /// Created once and held in a readonly field, so the list is never null. Callers change its
    /// contents in place through OutputTable, and both MergeFrom overloads append to it rather than
    /// replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ISTemperatureOutputSetMSNT> outputTable_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ISTemperatureOutputSetMSNT>();

    /// <summary>
    /// Leaves every scalar at 0 and the list empty, which is the same state that decoding gives to
    /// fields absent from the input. DebuggerNonUserCode on this and the other members makes the
    /// debugger step over them by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TemperatureConfigurationMSNT() {
    }

    /// <summary>
    /// Copies all 31 fields from other. Scalars are plain values, so assignment gives independent
    /// copies. other is dereferenced without a check, so it must not be null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TemperatureConfigurationMSNT(TemperatureConfigurationMSNT other) : this() {
      initTargetTemperatureC_ = other.initTargetTemperatureC_;
      targetTemperatureMaxC_ = other.targetTemperatureMaxC_;
      targetTemperatureMinC_ = other.targetTemperatureMinC_;
      readyTemperatureWidthC_ = other.readyTemperatureWidthC_;
      readyTimeSec_ = other.readyTimeSec_;
      readyErrorTimeSec_ = other.readyErrorTimeSec_;
      notReadyTimeSec_ = other.notReadyTimeSec_;
      heaterErrorTimeSec_ = other.heaterErrorTimeSec_;
      heaterErrorTemperatureWidthC_ = other.heaterErrorTemperatureWidthC_;
      heaterErrorPowerThreshold_ = other.heaterErrorPowerThreshold_;
      heaterErrorJudgeTemperatureC_ = other.heaterErrorJudgeTemperatureC_;
      overHeatTemperatureThresholdC_ = other.overHeatTemperatureThresholdC_;
      overHeatTimeSec_ = other.overHeatTimeSec_;
      pGain_ = other.pGain_;
      iGain_ = other.iGain_;
      dGain_ = other.dGain_;
      pIDControlWidthC_ = other.pIDControlWidthC_;
      sensorCutADThreshold_ = other.sensorCutADThreshold_;
      sensorCutTimeMsec_ = other.sensorCutTimeMsec_;
      sensorShortADThreshold_ = other.sensorShortADThreshold_;
      sensorShortTimeMsec_ = other.sensorShortTimeMsec_;
      heaterOutputLimitPercent_ = other.heaterOutputLimitPercent_;
      protectionErrorTemperature_ = other.protectionErrorTemperature_;
      protectionErrorTimeSec_ = other.protectionErrorTimeSec_;
      protectionSensorCutADThreshold_ = other.protectionSensorCutADThreshold_;
      protectionSensorCutTimeMsec_ = other.protectionSensorCutTimeMsec_;
      protectionSensorShortADThreshold_ = other.protectionSensorShortADThreshold_;
      protectionSensorShortTimeMsec_ = other.protectionSensorShortTimeMsec_;
      // The list is cloned rather than shared, so adding or removing entries on one instance's
      // OutputTable does not change the other's list.
      outputTable_ = other.outputTable_.Clone();
      addDutyFilamentOnTime_ = other.addDutyFilamentOnTime_;
      addDutyFilamentOffTime_ = other.addDutyFilamentOffTime_;
    }

    /// <summary>
    /// The result compares Equals to this instance until either side is changed, as long as no
    /// float field holds NaN.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TemperatureConfigurationMSNT Clone() {
      return new TemperatureConfigurationMSNT(this);
    }

    /// <summary>Field number for the "InitTargetTemperatureC" field.</summary>
    public const int InitTargetTemperatureCFieldNumber = 10;
    /// <summary>
    /// Field 10, float, wire type 5 (fixed 4 bytes): its tag is 10*8+5 = 85, the only tag in this
    /// message small enough to fit in one byte.
    /// </summary>
    private float initTargetTemperatureC_;

    /// <summary>Field number for the "TargetTemperatureMaxC" field.</summary>
    public const int TargetTemperatureMaxCFieldNumber = 20;
    /// <summary>
    /// Field 20, float: tag 20*8+5 = 165, which is above 127 and so takes two varint bytes, 165 and
    /// 1.
    /// </summary>
    private float targetTemperatureMaxC_;

    /// <summary>Field number for the "TargetTemperatureMinC" field.</summary>
    public const int TargetTemperatureMinCFieldNumber = 30;
    /// <summary>
    /// Field 30, float: tag 245, written as bytes 245, 1.
    /// </summary>
    private float targetTemperatureMinC_;

    /// <summary>Field number for the "ReadyTemperatureWidthC" field.</summary>
    public const int ReadyTemperatureWidthCFieldNumber = 40;
    /// <summary>
    /// Field 40, float: tag 325. The low seven bits of 325 are 69, which with the continuation bit
    /// gives 197, and 325&gt;&gt;7 is 2, so the tag is written as 197, 2.
    /// </summary>
    private float readyTemperatureWidthC_;

    /// <summary>Field number for the "ReadyTimeSec" field.</summary>
    public const int ReadyTimeSecFieldNumber = 50;
    /// <summary>
    /// Field 50, uint, wire type 0 (varint): tag 50*8 = 400, written as 144, 3.
    /// </summary>
    private uint readyTimeSec_;

    /// <summary>Field number for the "ReadyErrorTimeSec" field.</summary>
    public const int ReadyErrorTimeSecFieldNumber = 60;
    /// <summary>
    /// Field 60, uint: tag 480, written as 224, 3.
    /// </summary>
    private uint readyErrorTimeSec_;

    /// <summary>Field number for the "NotReadyTimeSec" field.</summary>
    public const int NotReadyTimeSecFieldNumber = 70;
    /// <summary>
    /// Field 70, uint: tag 560, written as 176, 4.
    /// </summary>
    private uint notReadyTimeSec_;

    /// <summary>Field number for the "HeaterErrorTimeSec" field.</summary>
    public const int HeaterErrorTimeSecFieldNumber = 80;
    /// <summary>
    /// Field 80, uint: tag 640, written as 128, 5.
    /// </summary>
    private uint heaterErrorTimeSec_;

    /// <summary>Field number for the "HeaterErrorTemperatureWidthC" field.</summary>
    public const int HeaterErrorTemperatureWidthCFieldNumber = 90;
    /// <summary>
    /// Field 90, float: tag 725, written as 213, 5.
    /// </summary>
    private float heaterErrorTemperatureWidthC_;

    /// <summary>Field number for the "HeaterErrorPowerThreshold" field.</summary>
    public const int HeaterErrorPowerThresholdFieldNumber = 100;
    /// <summary>
    /// Field 100, float: tag 805, written as 165, 6.
    /// </summary>
    private float heaterErrorPowerThreshold_;

    /// <summary>Field number for the "HeaterErrorJudgeTemperatureC" field.</summary>
    public const int HeaterErrorJudgeTemperatureCFieldNumber = 110;
    /// <summary>
    /// Field 110, float: tag 885, written as 245, 6.
    /// </summary>
    private float heaterErrorJudgeTemperatureC_;

    /// <summary>Field number for the "OverHeatTemperatureThresholdC" field.</summary>
    public const int OverHeatTemperatureThresholdCFieldNumber = 120;
    /// <summary>
    /// Field 120, float: tag 965, written as 197, 7.
    /// </summary>
    private float overHeatTemperatureThresholdC_;

    /// <summary>Field number for the "OverHeatTimeSec" field.</summary>
    public const int OverHeatTimeSecFieldNumber = 130;
    /// <summary>
    /// Field 130, uint: tag 1040, written as 144, 8.
    /// </summary>
    private uint overHeatTimeSec_;

    /// <summary>Field number for the "PGain" field.</summary>
    public const int PGainFieldNumber = 140;
    /// <summary>
    /// Fields 140, 150 and 160 are uints with tags 1120, 1200 and 1280, so these three values can
    /// only be whole numbers.
    /// </summary>
    private uint pGain_;

    /// <summary>Field number for the "IGain" field.</summary>
    public const int IGainFieldNumber = 150;
    private uint iGain_;

    /// <summary>Field number for the "DGain" field.</summary>
    public const int DGainFieldNumber = 160;
    private uint dGain_;

    /// <summary>Field number for the "PIDControlWidthC" field.</summary>
    public const int PIDControlWidthCFieldNumber = 170;
    /// <summary>
    /// Field 170, float: tag 1365, written as 213, 10.
    /// </summary>
    private float pIDControlWidthC_;

    /// <summary>Field number for the "SensorCutADThreshold" field.</summary>
    public const int SensorCutADThresholdFieldNumber = 190;
    /// <summary>
    /// Field 190, uint: tag 1520, written as 240, 11.
    /// </summary>
    private uint sensorCutADThreshold_;

    /// <summary>Field number for the "SensorCutTimeMsec" field.</summary>
    public const int SensorCutTimeMsecFieldNumber = 200;
    /// <summary>
    /// Field 200, uint: tag 1600, written as 192, 12.
    /// </summary>
    private uint sensorCutTimeMsec_;

    /// <summary>Field number for the "SensorShortADThreshold" field.</summary>
    public const int SensorShortADThresholdFieldNumber = 210;
    /// <summary>
    /// Field 210, uint: tag 1680, written as 144, 13.
    /// </summary>
    private uint sensorShortADThreshold_;

    /// <summary>Field number for the "SensorShortTimeMsec" field.</summary>
    public const int SensorShortTimeMsecFieldNumber = 220;
    /// <summary>
    /// Field 220, uint: tag 1760, written as 224, 13.
    /// </summary>
    private uint sensorShortTimeMsec_;

    /// <summary>Field number for the "HeaterOutputLimitPercent" field.</summary>
    public const int HeaterOutputLimitPercentFieldNumber = 230;
    /// <summary>
    /// Field 230, float: tag 1845, written as 181, 14.
    /// </summary>
    private float heaterOutputLimitPercent_;

    /// <summary>Field number for the "ProtectionErrorTemperature" field.</summary>
    public const int ProtectionErrorTemperatureFieldNumber = 250;
    /// <summary>
    /// Field 250, float: tag 2005, written as 213, 15.
    /// </summary>
    private float protectionErrorTemperature_;

    /// <summary>Field number for the "ProtectionErrorTimeSec" field.</summary>
    public const int ProtectionErrorTimeSecFieldNumber = 260;
    /// <summary>
    /// Field 260, uint: tag 2080, written as 160, 16.
    /// </summary>
    private uint protectionErrorTimeSec_;

    /// <summary>Field number for the "ProtectionSensorCutADThreshold" field.</summary>
    public const int ProtectionSensorCutADThresholdFieldNumber = 270;
    /// <summary>
    /// Fields 270 through 300 are uints with tags 2160, 2240, 2320 and 2400.
    /// </summary>
    private uint protectionSensorCutADThreshold_;

    /// <summary>Field number for the "ProtectionSensorCutTimeMsec" field.</summary>
    public const int ProtectionSensorCutTimeMsecFieldNumber = 280;
    private uint protectionSensorCutTimeMsec_;

    /// <summary>Field number for the "ProtectionSensorShortADThreshold" field.</summary>
    public const int ProtectionSensorShortADThresholdFieldNumber = 290;
    private uint protectionSensorShortADThreshold_;

    /// <summary>Field number for the "ProtectionSensorShortTimeMsec" field.</summary>
    public const int ProtectionSensorShortTimeMsecFieldNumber = 300;
    private uint protectionSensorShortTimeMsec_;

    /// <summary>Field number for the "OutputTable" field.</summary>
    public const int OutputTableFieldNumber = 310;
    /// <summary>
    /// Codec for field 310 with wire type 2 (length-delimited): its tag is 310*8+2 = 2482, the same
    /// value that MergeFrom(CodedInputStream) matches. Each entry goes out as this tag, a length
    /// and the entry's own bytes, and comes back in through ISTemperatureOutputSetMSNT.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.ISTemperatureOutputSetMSNT> _repeated_outputTable_codec
        = pb::FieldCodec.ForMessage(2482, global::Calvetix.MIVILIA.Device.ISTemperatureOutputSetMSNT.Parser);
    /// <summary>Field number for the "AddDutyFilamentOnTime" field.</summary>
    public const int AddDutyFilamentOnTimeFieldNumber = 320;
    /// <summary>
    /// Field 320, uint: tag 2560, written as 128, 20.
    /// </summary>
    private uint addDutyFilamentOnTime_;

    /// <summary>Field number for the "AddDutyFilamentOffTime" field.</summary>
    public const int AddDutyFilamentOffTimeFieldNumber = 330;
    /// <summary>
    /// Field 330, uint: tag 2640, written as 208, 20.
    /// </summary>
    private uint addDutyFilamentOffTime_;

    /// <summary>
    /// Entry point for decoding bytes into a new instance: _parser creates the empty message, then
    /// MergeFrom(CodedInputStream) fills it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TemperatureConfigurationMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message by position 16 in the file descriptor's MessageTypes. The index has to
      // match this message's place in that descriptor, or reflection and JSON formatting would
      // describe a different message.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[16]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that forwards to the static Descriptor, so code holding
    /// only an IMessage sees the same descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Each setter here and below stores the value unchanged, with no range check and no check
    /// against related fields. Setting a field to 0 makes WriteTo leave it out and
    /// MergeFrom(message) ignore it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float InitTargetTemperatureC {
      get { return initTargetTemperatureC_; }
      set {
        initTargetTemperatureC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetTemperatureMaxC {
      get { return targetTemperatureMaxC_; }
      set {
        targetTemperatureMaxC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetTemperatureMinC {
      get { return targetTemperatureMinC_; }
      set {
        targetTemperatureMinC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ReadyTemperatureWidthC {
      get { return readyTemperatureWidthC_; }
      set {
        readyTemperatureWidthC_ = value;
      }
    }

    /// <summary>
    /// uint fields accept the full range 0 to 4294967295. Any nonzero value is written as a varint
    /// of one to five bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReadyTimeSec {
      get { return readyTimeSec_; }
      set {
        readyTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReadyErrorTimeSec {
      get { return readyErrorTimeSec_; }
      set {
        readyErrorTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NotReadyTimeSec {
      get { return notReadyTimeSec_; }
      set {
        notReadyTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HeaterErrorTimeSec {
      get { return heaterErrorTimeSec_; }
      set {
        heaterErrorTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeaterErrorTemperatureWidthC {
      get { return heaterErrorTemperatureWidthC_; }
      set {
        heaterErrorTemperatureWidthC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeaterErrorPowerThreshold {
      get { return heaterErrorPowerThreshold_; }
      set {
        heaterErrorPowerThreshold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeaterErrorJudgeTemperatureC {
      get { return heaterErrorJudgeTemperatureC_; }
      set {
        heaterErrorJudgeTemperatureC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OverHeatTemperatureThresholdC {
      get { return overHeatTemperatureThresholdC_; }
      set {
        overHeatTemperatureThresholdC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OverHeatTimeSec {
      get { return overHeatTimeSec_; }
      set {
        overHeatTimeSec_ = value;
      }
    }

    /// <summary>
    /// Integer-only like the other uint fields. A value such as 2.5 cannot be held and would have
    /// to be scaled by the caller.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PGain {
      get { return pGain_; }
      set {
        pGain_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IGain {
      get { return iGain_; }
      set {
        iGain_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DGain {
      get { return dGain_; }
      set {
        dGain_ = value;
      }
    }

    /// <summary>
    /// Float fields keep any float value, including negatives and NaN. -0F compares equal to 0F, so
    /// it is treated as unset on write.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float PIDControlWidthC {
      get { return pIDControlWidthC_; }
      set {
        pIDControlWidthC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorCutADThreshold {
      get { return sensorCutADThreshold_; }
      set {
        sensorCutADThreshold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorCutTimeMsec {
      get { return sensorCutTimeMsec_; }
      set {
        sensorCutTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorShortADThreshold {
      get { return sensorShortADThreshold_; }
      set {
        sensorShortADThreshold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorShortTimeMsec {
      get { return sensorShortTimeMsec_; }
      set {
        sensorShortTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeaterOutputLimitPercent {
      get { return heaterOutputLimitPercent_; }
      set {
        heaterOutputLimitPercent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ProtectionErrorTemperature {
      get { return protectionErrorTemperature_; }
      set {
        protectionErrorTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ProtectionErrorTimeSec {
      get { return protectionErrorTimeSec_; }
      set {
        protectionErrorTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ProtectionSensorCutADThreshold {
      get { return protectionSensorCutADThreshold_; }
      set {
        protectionSensorCutADThreshold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ProtectionSensorCutTimeMsec {
      get { return protectionSensorCutTimeMsec_; }
      set {
        protectionSensorCutTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ProtectionSensorShortADThreshold {
      get { return protectionSensorShortADThreshold_; }
      set {
        protectionSensorShortADThreshold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ProtectionSensorShortTimeMsec {
      get { return protectionSensorShortTimeMsec_; }
      set {
        protectionSensorShortTimeMsec_ = value;
      }
    }

    /// <summary>
    /// No setter: the list object itself cannot be replaced, only its contents changed. An empty
    /// list adds no bytes to the output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ISTemperatureOutputSetMSNT> OutputTable {
      get { return outputTable_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AddDutyFilamentOnTime {
      get { return addDutyFilamentOnTime_; }
      set {
        addDutyFilamentOnTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AddDutyFilamentOffTime {
      get { return addDutyFilamentOffTime_; }
      set {
        addDutyFilamentOffTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns null or an object of any other type into null, which the typed overload
      // rejects with false.
      return Equals(other as TemperatureConfigurationMSNT);
    }

    /// <summary>
    /// Compares the fields in declaration order and returns false at the first difference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TemperatureConfigurationMSNT other) {
      // A null argument is never equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Identical reference short-circuits to true before any field is read, which also makes an
      // instance holding NaN equal to itself.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Floats compare with !=, so 0F and -0F count as equal, while NaN on either side makes the
      // instances unequal.
      if (InitTargetTemperatureC != other.InitTargetTemperatureC) return false;
      if (TargetTemperatureMaxC != other.TargetTemperatureMaxC) return false;
      if (TargetTemperatureMinC != other.TargetTemperatureMinC) return false;
      if (ReadyTemperatureWidthC != other.ReadyTemperatureWidthC) return false;
      if (ReadyTimeSec != other.ReadyTimeSec) return false;
      if (ReadyErrorTimeSec != other.ReadyErrorTimeSec) return false;
      if (NotReadyTimeSec != other.NotReadyTimeSec) return false;
      if (HeaterErrorTimeSec != other.HeaterErrorTimeSec) return false;
      if (HeaterErrorTemperatureWidthC != other.HeaterErrorTemperatureWidthC) return false;
      if (HeaterErrorPowerThreshold != other.HeaterErrorPowerThreshold) return false;
      if (HeaterErrorJudgeTemperatureC != other.HeaterErrorJudgeTemperatureC) return false;
      if (OverHeatTemperatureThresholdC != other.OverHeatTemperatureThresholdC) return false;
      if (OverHeatTimeSec != other.OverHeatTimeSec) return false;
      if (PGain != other.PGain) return false;
      if (IGain != other.IGain) return false;
      if (DGain != other.DGain) return false;
      if (PIDControlWidthC != other.PIDControlWidthC) return false;
      if (SensorCutADThreshold != other.SensorCutADThreshold) return false;
      if (SensorCutTimeMsec != other.SensorCutTimeMsec) return false;
      if (SensorShortADThreshold != other.SensorShortADThreshold) return false;
      if (SensorShortTimeMsec != other.SensorShortTimeMsec) return false;
      if (HeaterOutputLimitPercent != other.HeaterOutputLimitPercent) return false;
      if (ProtectionErrorTemperature != other.ProtectionErrorTemperature) return false;
      if (ProtectionErrorTimeSec != other.ProtectionErrorTimeSec) return false;
      if (ProtectionSensorCutADThreshold != other.ProtectionSensorCutADThreshold) return false;
      if (ProtectionSensorCutTimeMsec != other.ProtectionSensorCutTimeMsec) return false;
      if (ProtectionSensorShortADThreshold != other.ProtectionSensorShortADThreshold) return false;
      if (ProtectionSensorShortTimeMsec != other.ProtectionSensorShortTimeMsec) return false;
      // Compares the two lists entry by entry, so the same entries in a different order make the
      // messages unequal.
      if(!outputTable_.Equals(other.outputTable_)) return false;
      if (AddDutyFilamentOnTime != other.AddDutyFilamentOnTime) return false;
      if (AddDutyFilamentOffTime != other.AddDutyFilamentOffTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each nonzero field. Skipping zeros keeps the hash the
      // same for messages Equals treats as equal, since 0F and -0F both skip. XOR ignores which
      // field a value came from, so ReadyTimeSec = 5 and NotReadyTimeSec = 5 cancel out, giving
      // the same hash as both being 0.
      int hash = 1;
      if (InitTargetTemperatureC != 0F) hash ^= InitTargetTemperatureC.GetHashCode();
      if (TargetTemperatureMaxC != 0F) hash ^= TargetTemperatureMaxC.GetHashCode();
      if (TargetTemperatureMinC != 0F) hash ^= TargetTemperatureMinC.GetHashCode();
      if (ReadyTemperatureWidthC != 0F) hash ^= ReadyTemperatureWidthC.GetHashCode();
      if (ReadyTimeSec != 0) hash ^= ReadyTimeSec.GetHashCode();
      if (ReadyErrorTimeSec != 0) hash ^= ReadyErrorTimeSec.GetHashCode();
      if (NotReadyTimeSec != 0) hash ^= NotReadyTimeSec.GetHashCode();
      if (HeaterErrorTimeSec != 0) hash ^= HeaterErrorTimeSec.GetHashCode();
      if (HeaterErrorTemperatureWidthC != 0F) hash ^= HeaterErrorTemperatureWidthC.GetHashCode();
      if (HeaterErrorPowerThreshold != 0F) hash ^= HeaterErrorPowerThreshold.GetHashCode();
      if (HeaterErrorJudgeTemperatureC != 0F) hash ^= HeaterErrorJudgeTemperatureC.GetHashCode();
      if (OverHeatTemperatureThresholdC != 0F) hash ^= OverHeatTemperatureThresholdC.GetHashCode();
      if (OverHeatTimeSec != 0) hash ^= OverHeatTimeSec.GetHashCode();
      if (PGain != 0) hash ^= PGain.GetHashCode();
      if (IGain != 0) hash ^= IGain.GetHashCode();
      if (DGain != 0) hash ^= DGain.GetHashCode();
      if (PIDControlWidthC != 0F) hash ^= PIDControlWidthC.GetHashCode();
      if (SensorCutADThreshold != 0) hash ^= SensorCutADThreshold.GetHashCode();
      if (SensorCutTimeMsec != 0) hash ^= SensorCutTimeMsec.GetHashCode();
      if (SensorShortADThreshold != 0) hash ^= SensorShortADThreshold.GetHashCode();
      if (SensorShortTimeMsec != 0) hash ^= SensorShortTimeMsec.GetHashCode();
      if (HeaterOutputLimitPercent != 0F) hash ^= HeaterOutputLimitPercent.GetHashCode();
      if (ProtectionErrorTemperature != 0F) hash ^= ProtectionErrorTemperature.GetHashCode();
      if (ProtectionErrorTimeSec != 0) hash ^= ProtectionErrorTimeSec.GetHashCode();
      if (ProtectionSensorCutADThreshold != 0) hash ^= ProtectionSensorCutADThreshold.GetHashCode();
      if (ProtectionSensorCutTimeMsec != 0) hash ^= ProtectionSensorCutTimeMsec.GetHashCode();
      if (ProtectionSensorShortADThreshold != 0) hash ^= ProtectionSensorShortADThreshold.GetHashCode();
      if (ProtectionSensorShortTimeMsec != 0) hash ^= ProtectionSensorShortTimeMsec.GetHashCode();
      // The list's hash is mixed in unconditionally, empty or not.
      hash ^= outputTable_.GetHashCode();
      if (AddDutyFilamentOnTime != 0) hash ^= AddDutyFilamentOnTime.GetHashCode();
      if (AddDutyFilamentOffTime != 0) hash ^= AddDutyFilamentOffTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the descriptor, for logging and debugging rather
      // than for storage.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each nonzero scalar is written as its pre-encoded tag bytes followed by the value, in
    /// ascending field-number order. Any change here needs the matching change in CalculateSize and
    /// in the tag cases of MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // -0F compares equal to 0F, so it is not written and reads back as 0.
      if (InitTargetTemperatureC != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(InitTargetTemperatureC);
      }
      if (TargetTemperatureMaxC != 0F) {
        // Two tag bytes because the tag value 165 needs a second varint byte.
        output.WriteRawTag(165, 1);
        output.WriteFloat(TargetTemperatureMaxC);
      }
      if (TargetTemperatureMinC != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetTemperatureMinC);
      }
      if (ReadyTemperatureWidthC != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(ReadyTemperatureWidthC);
      }
      if (ReadyTimeSec != 0) {
        // Varint tag 400 split into bytes 144, 3. The value follows as a varint.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ReadyTimeSec);
      }
      if (ReadyErrorTimeSec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(ReadyErrorTimeSec);
      }
      if (NotReadyTimeSec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(NotReadyTimeSec);
      }
      if (HeaterErrorTimeSec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(HeaterErrorTimeSec);
      }
      if (HeaterErrorTemperatureWidthC != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(HeaterErrorTemperatureWidthC);
      }
      if (HeaterErrorPowerThreshold != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(HeaterErrorPowerThreshold);
      }
      if (HeaterErrorJudgeTemperatureC != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(HeaterErrorJudgeTemperatureC);
      }
      if (OverHeatTemperatureThresholdC != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(OverHeatTemperatureThresholdC);
      }
      if (OverHeatTimeSec != 0) {
        output.WriteRawTag(144, 8);
        output.WriteUInt32(OverHeatTimeSec);
      }
      if (PGain != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(PGain);
      }
      if (IGain != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(IGain);
      }
      if (DGain != 0) {
        output.WriteRawTag(128, 10);
        output.WriteUInt32(DGain);
      }
      if (PIDControlWidthC != 0F) {
        output.WriteRawTag(213, 10);
        output.WriteFloat(PIDControlWidthC);
      }
      if (SensorCutADThreshold != 0) {
        output.WriteRawTag(240, 11);
        output.WriteUInt32(SensorCutADThreshold);
      }
      if (SensorCutTimeMsec != 0) {
        output.WriteRawTag(192, 12);
        output.WriteUInt32(SensorCutTimeMsec);
      }
      if (SensorShortADThreshold != 0) {
        output.WriteRawTag(144, 13);
        output.WriteUInt32(SensorShortADThreshold);
      }
      if (SensorShortTimeMsec != 0) {
        output.WriteRawTag(224, 13);
        output.WriteUInt32(SensorShortTimeMsec);
      }
      if (HeaterOutputLimitPercent != 0F) {
        output.WriteRawTag(181, 14);
        output.WriteFloat(HeaterOutputLimitPercent);
      }
      if (ProtectionErrorTemperature != 0F) {
        output.WriteRawTag(213, 15);
        output.WriteFloat(ProtectionErrorTemperature);
      }
      if (ProtectionErrorTimeSec != 0) {
        output.WriteRawTag(160, 16);
        output.WriteUInt32(ProtectionErrorTimeSec);
      }
      if (ProtectionSensorCutADThreshold != 0) {
        output.WriteRawTag(240, 16);
        output.WriteUInt32(ProtectionSensorCutADThreshold);
      }
      if (ProtectionSensorCutTimeMsec != 0) {
        output.WriteRawTag(192, 17);
        output.WriteUInt32(ProtectionSensorCutTimeMsec);
      }
      if (ProtectionSensorShortADThreshold != 0) {
        output.WriteRawTag(144, 18);
        output.WriteUInt32(ProtectionSensorShortADThreshold);
      }
      if (ProtectionSensorShortTimeMsec != 0) {
        output.WriteRawTag(224, 18);
        output.WriteUInt32(ProtectionSensorShortTimeMsec);
      }
      // Writes every entry, each under tag 2482, and nothing for an empty list. It sits between
      // fields 300 and 320 to keep the ascending order.
      outputTable_.WriteTo(output, _repeated_outputTable_codec);
      if (AddDutyFilamentOnTime != 0) {
        output.WriteRawTag(128, 20);
        output.WriteUInt32(AddDutyFilamentOnTime);
      }
      if (AddDutyFilamentOffTime != 0) {
        output.WriteRawTag(208, 20);
        output.WriteUInt32(AddDutyFilamentOffTime);
      }
    }

    /// <summary>
    /// Must equal the number of bytes WriteTo emits for the same state, because callers size
    /// buffers and length prefixes from it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // An all-default message has size 0 and WriteTo emits no bytes for it.
      int size = 0;
      if (InitTargetTemperatureC != 0F) {
        // One tag byte plus four fixed float bytes gives 5.
        size += 1 + 4;
      }
      if (TargetTemperatureMaxC != 0F) {
        // Two tag bytes plus four float bytes gives 6.
        size += 2 + 4;
      }
      if (TargetTemperatureMinC != 0F) {
        size += 2 + 4;
      }
      if (ReadyTemperatureWidthC != 0F) {
        size += 2 + 4;
      }
      if (ReadyTimeSec != 0) {
        // Two tag bytes plus the varint length of the value: 100 takes 1 byte (total 3), 300 takes
        // 2 (total 4), and 4294967295 takes 5 (total 7).
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyTimeSec);
      }
      if (ReadyErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyErrorTimeSec);
      }
      if (NotReadyTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NotReadyTimeSec);
      }
      if (HeaterErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeaterErrorTimeSec);
      }
      if (HeaterErrorTemperatureWidthC != 0F) {
        size += 2 + 4;
      }
      if (HeaterErrorPowerThreshold != 0F) {
        size += 2 + 4;
      }
      if (HeaterErrorJudgeTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (OverHeatTemperatureThresholdC != 0F) {
        size += 2 + 4;
      }
      if (OverHeatTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OverHeatTimeSec);
      }
      if (PGain != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PGain);
      }
      if (IGain != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGain);
      }
      if (DGain != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DGain);
      }
      if (PIDControlWidthC != 0F) {
        size += 2 + 4;
      }
      if (SensorCutADThreshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutADThreshold);
      }
      if (SensorCutTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutTimeMsec);
      }
      if (SensorShortADThreshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortADThreshold);
      }
      if (SensorShortTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortTimeMsec);
      }
      if (HeaterOutputLimitPercent != 0F) {
        size += 2 + 4;
      }
      if (ProtectionErrorTemperature != 0F) {
        size += 2 + 4;
      }
      if (ProtectionErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProtectionErrorTimeSec);
      }
      if (ProtectionSensorCutADThreshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProtectionSensorCutADThreshold);
      }
      if (ProtectionSensorCutTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProtectionSensorCutTimeMsec);
      }
      if (ProtectionSensorShortADThreshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProtectionSensorShortADThreshold);
      }
      if (ProtectionSensorShortTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProtectionSensorShortTimeMsec);
      }
      // For each entry, the codec counts the two-byte tag, the length prefix and the entry's body.
      // An empty list adds 0.
      size += outputTable_.CalculateSize(_repeated_outputTable_codec);
      if (AddDutyFilamentOnTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AddDutyFilamentOnTime);
      }
      if (AddDutyFilamentOffTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AddDutyFilamentOffTime);
      }
      return size;
    }

    /// <summary>
    /// Nonzero scalars in other overwrite this instance's values, and zeros leave them alone. If
    /// this has PGain 5 and other has PGain 0, the result keeps 5, so this overload can never reset
    /// a field to 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TemperatureConfigurationMSNT other) {
      // A null argument makes the merge a no-op.
      if (other == null) {
        return;
      }
      if (other.InitTargetTemperatureC != 0F) {
        InitTargetTemperatureC = other.InitTargetTemperatureC;
      }
      if (other.TargetTemperatureMaxC != 0F) {
        TargetTemperatureMaxC = other.TargetTemperatureMaxC;
      }
      if (other.TargetTemperatureMinC != 0F) {
        TargetTemperatureMinC = other.TargetTemperatureMinC;
      }
      if (other.ReadyTemperatureWidthC != 0F) {
        ReadyTemperatureWidthC = other.ReadyTemperatureWidthC;
      }
      if (other.ReadyTimeSec != 0) {
        ReadyTimeSec = other.ReadyTimeSec;
      }
      if (other.ReadyErrorTimeSec != 0) {
        ReadyErrorTimeSec = other.ReadyErrorTimeSec;
      }
      if (other.NotReadyTimeSec != 0) {
        NotReadyTimeSec = other.NotReadyTimeSec;
      }
      if (other.HeaterErrorTimeSec != 0) {
        HeaterErrorTimeSec = other.HeaterErrorTimeSec;
      }
      if (other.HeaterErrorTemperatureWidthC != 0F) {
        HeaterErrorTemperatureWidthC = other.HeaterErrorTemperatureWidthC;
      }
      if (other.HeaterErrorPowerThreshold != 0F) {
        HeaterErrorPowerThreshold = other.HeaterErrorPowerThreshold;
      }
      if (other.HeaterErrorJudgeTemperatureC != 0F) {
        HeaterErrorJudgeTemperatureC = other.HeaterErrorJudgeTemperatureC;
      }
      if (other.OverHeatTemperatureThresholdC != 0F) {
        OverHeatTemperatureThresholdC = other.OverHeatTemperatureThresholdC;
      }
      if (other.OverHeatTimeSec != 0) {
        OverHeatTimeSec = other.OverHeatTimeSec;
      }
      if (other.PGain != 0) {
        PGain = other.PGain;
      }
      if (other.IGain != 0) {
        IGain = other.IGain;
      }
      if (other.DGain != 0) {
        DGain = other.DGain;
      }
      if (other.PIDControlWidthC != 0F) {
        PIDControlWidthC = other.PIDControlWidthC;
      }
      if (other.SensorCutADThreshold != 0) {
        SensorCutADThreshold = other.SensorCutADThreshold;
      }
      if (other.SensorCutTimeMsec != 0) {
        SensorCutTimeMsec = other.SensorCutTimeMsec;
      }
      if (other.SensorShortADThreshold != 0) {
        SensorShortADThreshold = other.SensorShortADThreshold;
      }
      if (other.SensorShortTimeMsec != 0) {
        SensorShortTimeMsec = other.SensorShortTimeMsec;
      }
      if (other.HeaterOutputLimitPercent != 0F) {
        HeaterOutputLimitPercent = other.HeaterOutputLimitPercent;
      }
      if (other.ProtectionErrorTemperature != 0F) {
        ProtectionErrorTemperature = other.ProtectionErrorTemperature;
      }
      if (other.ProtectionErrorTimeSec != 0) {
        ProtectionErrorTimeSec = other.ProtectionErrorTimeSec;
      }
      if (other.ProtectionSensorCutADThreshold != 0) {
        ProtectionSensorCutADThreshold = other.ProtectionSensorCutADThreshold;
      }
      if (other.ProtectionSensorCutTimeMsec != 0) {
        ProtectionSensorCutTimeMsec = other.ProtectionSensorCutTimeMsec;
      }
      if (other.ProtectionSensorShortADThreshold != 0) {
        ProtectionSensorShortADThreshold = other.ProtectionSensorShortADThreshold;
      }
      if (other.ProtectionSensorShortTimeMsec != 0) {
        ProtectionSensorShortTimeMsec = other.ProtectionSensorShortTimeMsec;
      }
      // Appends other's entries after the existing ones. Merging a two-entry list with a
      // three-entry list gives five entries, and merging the same source twice repeats its
      // entries.
      outputTable_.Add(other.outputTable_);
      if (other.AddDutyFilamentOnTime != 0) {
        AddDutyFilamentOnTime = other.AddDutyFilamentOnTime;
      }
      if (other.AddDutyFilamentOffTime != 0) {
        AddDutyFilamentOffTime = other.AddDutyFilamentOffTime;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. A scalar field that appears more
    /// than once ends with its last value. An explicit 0 on the wire does set the field to 0,
    /// unlike MergeFrom(message). Existing list entries are kept and new ones appended.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any unrecognised tag is skipped and its data discarded, including a known field sent
          // with another wire type, such as field 10 as a varint (tag 80). Nothing keeps the
          // skipped bytes, so a read followed by a write drops them.
          default:
            input.SkipLastField();
            break;
          // 85 = field 10 with wire type 5, read as a 4-byte float.
          case 85: {
            InitTargetTemperatureC = input.ReadFloat();
            break;
          }
          // Case labels hold the whole tag value, while WriteTo emits the same value as varint
          // bytes: 165 appears there as 165, 1.
          case 165: {
            TargetTemperatureMaxC = input.ReadFloat();
            break;
          }
          case 245: {
            TargetTemperatureMinC = input.ReadFloat();
            break;
          }
          // 325 = field 40 float, written by WriteTo as 197, 2.
          case 325: {
            ReadyTemperatureWidthC = input.ReadFloat();
            break;
          }
          // 400 = field 50 with wire type 0, read as a varint.
          case 400: {
            ReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 480: {
            ReadyErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 560: {
            NotReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 640: {
            HeaterErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 725: {
            HeaterErrorTemperatureWidthC = input.ReadFloat();
            break;
          }
          case 805: {
            HeaterErrorPowerThreshold = input.ReadFloat();
            break;
          }
          case 885: {
            HeaterErrorJudgeTemperatureC = input.ReadFloat();
            break;
          }
          case 965: {
            OverHeatTemperatureThresholdC = input.ReadFloat();
            break;
          }
          case 1040: {
            OverHeatTimeSec = input.ReadUInt32();
            break;
          }
          // 1120, 1200 and 1280 are fields 140, 150 and 160 as varints.
          case 1120: {
            PGain = input.ReadUInt32();
            break;
          }
          case 1200: {
            IGain = input.ReadUInt32();
            break;
          }
          case 1280: {
            DGain = input.ReadUInt32();
            break;
          }
          case 1365: {
            PIDControlWidthC = input.ReadFloat();
            break;
          }
          case 1520: {
            SensorCutADThreshold = input.ReadUInt32();
            break;
          }
          case 1600: {
            SensorCutTimeMsec = input.ReadUInt32();
            break;
          }
          case 1680: {
            SensorShortADThreshold = input.ReadUInt32();
            break;
          }
          case 1760: {
            SensorShortTimeMsec = input.ReadUInt32();
            break;
          }
          // 1845 = field 230 float, written as 181, 14.
          case 1845: {
            HeaterOutputLimitPercent = input.ReadFloat();
            break;
          }
          case 2005: {
            ProtectionErrorTemperature = input.ReadFloat();
            break;
          }
          case 2080: {
            ProtectionErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 2160: {
            ProtectionSensorCutADThreshold = input.ReadUInt32();
            break;
          }
          case 2240: {
            ProtectionSensorCutTimeMsec = input.ReadUInt32();
            break;
          }
          case 2320: {
            ProtectionSensorShortADThreshold = input.ReadUInt32();
            break;
          }
          case 2400: {
            ProtectionSensorShortTimeMsec = input.ReadUInt32();
            break;
          }
          // 2482 = field 310, length-delimited. Each occurrence holds one entry, which is parsed
          // and appended, so entries keep the order they had in the input.
          case 2482: {
            outputTable_.AddEntriesFrom(input, _repeated_outputTable_codec);
            break;
          }
          case 2560: {
            AddDutyFilamentOnTime = input.ReadUInt32();
            break;
          }
          // 2640 = field 330, the highest field number this message handles.
          case 2640: {
            AddDutyFilamentOffTime = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
