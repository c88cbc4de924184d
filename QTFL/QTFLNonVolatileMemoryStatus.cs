/*
 * Stores one record of fifty fields (counters, thresholds, flags, dates and control gains) and
 * converts it to and from the protobuf binary wire format. Each field has a private backing field
 * and a plain property. WriteTo emits every non-default field in ascending field-number order, and
 * CalculateSize must predict exactly those bytes. MergeFrom(CodedInputStream) accepts tags in any
 * order: it overwrites scalars and merges nested messages into the instances already held. The
 * copy constructor, MergeFrom(other), Equals and GetHashCode apply the same "zero, empty or null
 * means absent" rule to in-memory data. The nested PIDGain and FTGain messages carry integer gain
 * sets and follow the same pattern.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Messages
/// <summary>
/// 保守ツール用 　不揮発メモリー内データ
/// </summary>
public sealed class QTFLNonVolatileMemoryStatus : pb::IMessage<QTFLNonVolatileMemoryStatus> {
  /// <summary>
  /// One parser is shared by all callers. Its factory lambda builds a fresh, empty message for
  /// every parse, so the library's ParseFrom methods fill a new object through
  /// MergeFrom(CodedInputStream) and never change an instance the caller already holds.
  /// </summary>
  private static readonly pb::MessageParser<QTFLNonVolatileMemoryStatus> _parser = new pb::MessageParser<QTFLNonVolatileMemoryStatus>(() => new QTFLNonVolatileMemoryStatus());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<QTFLNonVolatileMemoryStatus> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Returns entry 5, the sixth message type, of the QTFLMaintenanceToolDataReflection file
    // descriptor. JSON formatting, ToString and any reflection over this message use this
    // descriptor, so the index must keep pointing at this same message.
    get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface member, so code that holds the message only as pb::IMessage still gets
    // the same static descriptor.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLNonVolatileMemoryStatus() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLNonVolatileMemoryStatus(QTFLNonVolatileMemoryStatus other) : this() {
    // Copies every scalar and the string by value. Each nested message is deep-copied through its
    // own Clone, so changing a gain or date on the copy never shows through on the source. A null
    // nested message stays null and does not become an empty instance. That matters because an
    // empty instance is still serialized, so the copy keeps the same WriteTo bytes, Equals result
    // and hash as its source.
    instType_ = other.instType_;
    powerSupplyFrequencyHz_ = other.powerSupplyFrequencyHz_;
    targetVacuumDetectorHVONUPa_ = other.targetVacuumDetectorHVONUPa_;
    targetVacuumFTHVONUPa_ = other.targetVacuumFTHVONUPa_;
    rotaryPumpUsedTimeMin_ = other.rotaryPumpUsedTimeMin_;
    rotaryPumpOilUsedTimeMin_ = other.rotaryPumpOilUsedTimeMin_;
    rotaryPumpFilterUsedTimeMin_ = other.rotaryPumpFilterUsedTimeMin_;
    turboPumpQPUsedTimeMin_ = other.turboPumpQPUsedTimeMin_;
    turboPumpTOFUsedTimeMin_ = other.turboPumpTOFUsedTimeMin_;
    detectorUsedTimeMin_ = other.detectorUsedTimeMin_;
    heatingGasHeaterSwitchTimes_ = other.heatingGasHeaterSwitchTimes_;
    mainProbeHeaterSwitchTimes_ = other.mainProbeHeaterSwitchTimes_;
    flightTubeHVReedRelaySwitchTimes_ = other.flightTubeHVReedRelaySwitchTimes_;
    rEF1HVReedRelaySwitchTimes_ = other.rEF1HVReedRelaySwitchTimes_;
    cDSValveRotorSwitchTimes_ = other.cDSValveRotorSwitchTimes_;
    cDSValveStatorSwitchTimes_ = other.cDSValveStatorSwitchTimes_;
    diverterValveRotorSwitchTimes_ = other.diverterValveRotorSwitchTimes_;
    diverterValveStatorSwitchTimes_ = other.diverterValveStatorSwitchTimes_;
    // Strings are immutable in .NET, so sharing the reference with the source cannot let either
    // object change the other's serial number.
    serialNumber_ = other.serialNumber_;
    // The conditional keeps an absent date absent. Calling Clone on a null reference would throw
    // NullReferenceException, and replacing null with an empty RealTimeClock would add bytes to
    // WriteTo.
    InstallationDate = other.installationDate_ != null ? other.InstallationDate.Clone() : null;
    isInstallationDateRegistered_ = other.isInstallationDateRegistered_;
    SafeInspectionDate = other.safeInspectionDate_ != null ? other.SafeInspectionDate.Clone() : null;
    isSafeInspectionDateRegistered_ = other.isSafeInspectionDateRegistered_;
    isSafeInspectionEnabled_ = other.isSafeInspectionEnabled_;
    leakCheckConductionRatioThreshold_ = other.leakCheckConductionRatioThreshold_;
    leakCheckConductionBase_ = other.leakCheckConductionBase_;
    HeatingGasHeaterGain = other.heatingGasHeaterGain_ != null ? other.HeatingGasHeaterGain.Clone() : null;
    heatingGasHeaterTempStableTh001C_ = other.heatingGasHeaterTempStableTh001C_;
    MainProbeHeaterGain = other.mainProbeHeaterGain_ != null ? other.MainProbeHeaterGain.Clone() : null;
    mainProbeHeaterTempStableTh001C_ = other.mainProbeHeaterTempStableTh001C_;
    DLHeaterGain = other.dLHeaterGain_ != null ? other.DLHeaterGain.Clone() : null;
    dLHeaterTempStableTh001C_ = other.dLHeaterTempStableTh001C_;
    BlockHeaterGain = other.blockHeaterGain_ != null ? other.BlockHeaterGain.Clone() : null;
    blockHeaterTempStableTh001C_ = other.blockHeaterTempStableTh001C_;
    Q1RFCHeaterGain = other.q1RFCHeaterGain_ != null ? other.Q1RFCHeaterGain.Clone() : null;
    FlightTubeHeaterGain = other.flightTubeHeaterGain_ != null ? other.FlightTubeHeaterGain.Clone() : null;
    NebulizingGasGain = other.nebulizingGasGain_ != null ? other.NebulizingGasGain.Clone() : null;
    nebulizingGasInitialITerm_ = other.nebulizingGasInitialITerm_;
    HeatingGasGain = other.heatingGasGain_ != null ? other.HeatingGasGain.Clone() : null;
    heatingGasInitialITerm_ = other.heatingGasInitialITerm_;
    DryingGasGain = other.dryingGasGain_ != null ? other.DryingGasGain.Clone() : null;
    dryingGasInitialITerm_ = other.dryingGasInitialITerm_;
    SubNebulizingGasGain = other.subNebulizingGasGain_ != null ? other.SubNebulizingGasGain.Clone() : null;
    subNebulizingGasInitialITerm_ = other.subNebulizingGasInitialITerm_;
    pullerOnDelayTimePositive64Ns_ = other.pullerOnDelayTimePositive64Ns_;
    pullerOnDelayTimeNegative64Ns_ = other.pullerOnDelayTimeNegative64Ns_;
    piraniGaugeWarningThresholdFirstUPa_ = other.piraniGaugeWarningThresholdFirstUPa_;
    piraniGaugeWarningThresholdSecondUPa_ = other.piraniGaugeWarningThresholdSecondUPa_;
    PartsVersion = other.partsVersion_ != null ? other.PartsVersion.Clone() : null;
    DissociationInfo = other.dissociationInfo_ != null ? other.DissociationInfo.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLNonVolatileMemoryStatus Clone() {
    // Public deep copy. It returns the same result as calling the copy constructor directly,
    // including the cloned nested messages.
    return new QTFLNonVolatileMemoryStatus(this);
  }

  /// <summary>Field number for the "InstType" field.</summary>
  public const int InstTypeFieldNumber = 10;
  /// <summary>
  /// Signed int32 with field number 10. Its tag (10 &lt;&lt; 3 | 0 = 80) fits in one varint byte,
  /// so WriteTo emits WriteRawTag(80) alone and CalculateSize adds 1 rather than 2. Zero is the
  /// default and is never written, so a reader cannot tell an explicit 0 from a missing field.
  /// </summary>
  private int instType_;
  /// <summary>
  /// 機器種別
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int InstType {
    get { return instType_; }
    set {
      instType_ = value;
    }
  }

  /// <summary>Field number for the "PowerSupplyFrequencyHz" field.</summary>
  public const int PowerSupplyFrequencyHzFieldNumber = 20;
  /// <summary>
  /// uint32, field 20. The tag 20 &lt;&lt; 3 = 160 needs two varint bytes, 160 and 1. A stored
  /// value of 50 serializes as the bytes 160, 1, 50, which is three bytes and matches
  /// CalculateSize's 2 + 1.
  /// </summary>
  private uint powerSupplyFrequencyHz_;
  /// <summary>
  /// 電源周波数 単位：Hz
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PowerSupplyFrequencyHz {
    get { return powerSupplyFrequencyHz_; }
    set {
      powerSupplyFrequencyHz_ = value;
    }
  }

  /// <summary>Field number for the "TargetVacuumDetectorHVONUPa" field.</summary>
  public const int TargetVacuumDetectorHVONUPaFieldNumber = 30;
  /// <summary>
  /// The setter stores any uint32 with no range check. The same holds for every numeric property in
  /// this class, so any limit on the value has to be enforced by whoever assigns it.
  /// </summary>
  private uint targetVacuumDetectorHVONUPa_;
  /// <summary>
  /// 検出器HVON真空度
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TargetVacuumDetectorHVONUPa {
    get { return targetVacuumDetectorHVONUPa_; }
    set {
      targetVacuumDetectorHVONUPa_ = value;
    }
  }

  /// <summary>Field number for the "TargetVacuumFTHVONUPa" field.</summary>
  public const int TargetVacuumFTHVONUPaFieldNumber = 40;
  /// <summary>
  /// Field 40 gives tag 320. Its low seven bits are 64; adding the continuation bit gives 192, and
  /// 320 &gt;&gt; 7 = 2. That is why WriteTo writes the raw tag bytes 192, 2 for this field.
  /// </summary>
  private uint targetVacuumFTHVONUPa_;
  /// <summary>
  /// FTHVON真空度
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TargetVacuumFTHVONUPa {
    get { return targetVacuumFTHVONUPa_; }
    set {
      targetVacuumFTHVONUPa_ = value;
    }
  }

  /// <summary>Field number for the "RotaryPumpUsedTimeMin" field.</summary>
  public const int RotaryPumpUsedTimeMinFieldNumber = 60;
  /// <summary>
  /// A uint32 count of minutes can reach 4294967295, about 8166 years. The value is varint encoded,
  /// so 300 minutes becomes the two bytes 172, 2 after the two-byte tag, and CalculateSize reports
  /// 2 + 2 = 4.
  /// </summary>
  private uint rotaryPumpUsedTimeMin_;
  /// <summary>
  /// ロータリポンプ使用経過時間 単位：分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RotaryPumpUsedTimeMin {
    get { return rotaryPumpUsedTimeMin_; }
    set {
      rotaryPumpUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "RotaryPumpOilUsedTimeMin" field.</summary>
  public const int RotaryPumpOilUsedTimeMinFieldNumber = 70;
  /// <summary>
  /// Kept apart from the pump's own counter. MergeFrom(other) can never set this value back to
  /// zero, because a zero in the source counts as absent. A reset must therefore assign the
  /// property directly.
  /// </summary>
  private uint rotaryPumpOilUsedTimeMin_;
  /// <summary>
  /// ロータリポンプオイル使用経過時間 単位：分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RotaryPumpOilUsedTimeMin {
    get { return rotaryPumpOilUsedTimeMin_; }
    set {
      rotaryPumpOilUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "RotaryPumpFilterUsedTimeMin" field.</summary>
  public const int RotaryPumpFilterUsedTimeMinFieldNumber = 80;
  /// <summary>
  /// Field 80 gives tag 640, written as 128, 5. The low seven bits are zero, so only the
  /// continuation bit is set in the first byte.
  /// </summary>
  private uint rotaryPumpFilterUsedTimeMin_;
  /// <summary>
  /// ロータリーポンプフィルター使用経過時間 単位：分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RotaryPumpFilterUsedTimeMin {
    get { return rotaryPumpFilterUsedTimeMin_; }
    set {
      rotaryPumpFilterUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "TurboPumpQPUsedTimeMin" field.</summary>
  public const int TurboPumpQPUsedTimeMinFieldNumber = 90;
  /// <summary>
  /// Field 90, tag 720, written as 208, 5. Like the other elapsed-time counters, it is read back
  /// with ReadUInt32, so its varint bytes always decode as an unsigned value.
  /// </summary>
  private uint turboPumpQPUsedTimeMin_;
  /// <summary>
  /// 　ターボ分子ポンプ（Q部分） 使用経過時間 単位：分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TurboPumpQPUsedTimeMin {
    get { return turboPumpQPUsedTimeMin_; }
    set {
      turboPumpQPUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "TurboPumpTOFUsedTimeMin" field.</summary>
  public const int TurboPumpTOFUsedTimeMinFieldNumber = 100;
  /// <summary>
  /// Field 100, tag 800, written as 160, 6. The QP and TOF counters are independent fields, and
  /// nothing here keeps them in step.
  /// </summary>
  private uint turboPumpTOFUsedTimeMin_;
  /// <summary>
  /// 　ターボ分子ポンプ（TOF部分） 使用経過時間 単位：分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TurboPumpTOFUsedTimeMin {
    get { return turboPumpTOFUsedTimeMin_; }
    set {
      turboPumpTOFUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "DetectorUsedTimeMin" field.</summary>
  public const int DetectorUsedTimeMinFieldNumber = 110;
  /// <summary>
  /// Field 110, tag 880, written as 240, 6. It is the last of the elapsed-time counters; the
  /// switch-count fields follow from field 120.
  /// </summary>
  private uint detectorUsedTimeMin_;
  /// <summary>
  /// 　検出器使用経過時間 単位：分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint DetectorUsedTimeMin {
    get { return detectorUsedTimeMin_; }
    set {
      detectorUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasHeaterSwitchTimes" field.</summary>
  public const int HeatingGasHeaterSwitchTimesFieldNumber = 120;
  /// <summary>
  /// Switch counts are uint32 like the time counters, so incrementing past 4294967295 wraps to 0 in
  /// unchecked C# arithmetic. A wrapped 0 would then vanish from the serialized output. Field 120
  /// gives tag 960, written as 192, 7.
  /// </summary>
  private uint heatingGasHeaterSwitchTimes_;
  /// <summary>
  /// 加熱ガスヒーター　スイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint HeatingGasHeaterSwitchTimes {
    get { return heatingGasHeaterSwitchTimes_; }
    set {
      heatingGasHeaterSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "MainProbeHeaterSwitchTimes" field.</summary>
  public const int MainProbeHeaterSwitchTimesFieldNumber = 130;
  /// <summary>
  /// Field 130, tag 1040, written as 144, 8. This count is stored independently of the heating-gas
  /// heater count above.
  /// </summary>
  private uint mainProbeHeaterSwitchTimes_;
  /// <summary>
  /// メインプローブヒーターのスイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MainProbeHeaterSwitchTimes {
    get { return mainProbeHeaterSwitchTimes_; }
    set {
      mainProbeHeaterSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "FlightTubeHVReedRelaySwitchTimes" field.</summary>
  public const int FlightTubeHVReedRelaySwitchTimesFieldNumber = 140;
  /// <summary>
  /// Field 140, tag 1120, written as 224, 8.
  /// </summary>
  private uint flightTubeHVReedRelaySwitchTimes_;
  /// <summary>
  /// フライトチューブ　高電圧スイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FlightTubeHVReedRelaySwitchTimes {
    get { return flightTubeHVReedRelaySwitchTimes_; }
    set {
      flightTubeHVReedRelaySwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "REF1HVReedRelaySwitchTimes" field.</summary>
  public const int REF1HVReedRelaySwitchTimesFieldNumber = 150;
  /// <summary>
  /// Field 150, tag 1200, written as 176, 9. The odd capitalisation of the backing field follows
  /// from the property name REF1HVReedRelaySwitchTimes.
  /// </summary>
  private uint rEF1HVReedRelaySwitchTimes_;
  /// <summary>
  /// REF1　高電圧リレー　スイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint REF1HVReedRelaySwitchTimes {
    get { return rEF1HVReedRelaySwitchTimes_; }
    set {
      rEF1HVReedRelaySwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "CDSValveRotorSwitchTimes" field.</summary>
  public const int CDSValveRotorSwitchTimesFieldNumber = 160;
  /// <summary>
  /// The rotor and stator counters for each valve are two separate fields, and no code here relates
  /// them. Field 160 gives tag 1280, written as 128, 10.
  /// </summary>
  private uint cDSValveRotorSwitchTimes_;
  /// <summary>
  /// CDS　ロータ　スイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CDSValveRotorSwitchTimes {
    get { return cDSValveRotorSwitchTimes_; }
    set {
      cDSValveRotorSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "CDSValveStatorSwitchTimes" field.</summary>
  public const int CDSValveStatorSwitchTimesFieldNumber = 170;
  /// <summary>
  /// Field 170, tag 1360, written as 208, 10.
  /// </summary>
  private uint cDSValveStatorSwitchTimes_;
  /// <summary>
  /// CDS　ステータ　スイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CDSValveStatorSwitchTimes {
    get { return cDSValveStatorSwitchTimes_; }
    set {
      cDSValveStatorSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "DiverterValveRotorSwitchTimes" field.</summary>
  public const int DiverterValveRotorSwitchTimesFieldNumber = 180;
  /// <summary>
  /// Field 180, tag 1440, written as 160, 11.
  /// </summary>
  private uint diverterValveRotorSwitchTimes_;
  /// <summary>
  /// デバータバルブ ロータ スイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint DiverterValveRotorSwitchTimes {
    get { return diverterValveRotorSwitchTimes_; }
    set {
      diverterValveRotorSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "DiverterValveStatorSwitchTimes" field.</summary>
  public const int DiverterValveStatorSwitchTimesFieldNumber = 190;
  /// <summary>
  /// Field 190, tag 1520, written as 240, 11. This is the last varint counter before the string
  /// field.
  /// </summary>
  private uint diverterValveStatorSwitchTimes_;
  /// <summary>
  /// デバータバルブ　ステータ　スイッチ回数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint DiverterValveStatorSwitchTimes {
    get { return diverterValveStatorSwitchTimes_; }
    set {
      diverterValveStatorSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "SerialNumber" field.</summary>
  public const int SerialNumberFieldNumber = 200;
  /// <summary>
  /// Starts as the empty string, so SerialNumber never returns null and GetHashCode, WriteTo and
  /// CalculateSize can read .Length without a null check. An empty serial number is the default and
  /// is left out of the output.
  /// </summary>
  private string serialNumber_ = "";
  /// <summary>
  /// シリアル番号
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SerialNumber {
    get { return serialNumber_; }
    set {
      // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null. To clear the serial
      // number, assign "" instead.
      serialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "InstallationDate" field.</summary>
  public const int InstallationDateFieldNumber = 210;
  /// <summary>
  /// Nested RealTimeClock message, null when absent. Unlike the string setter, this setter accepts
  /// null. Null drops the field from WriteTo, CalculateSize and GetHashCode, and makes Equals treat
  /// it as different from any date that is present.
  /// </summary>
  private global::QTFL.RealTimeClock installationDate_;
  /// <summary>
  /// 設置日
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.RealTimeClock InstallationDate {
    get { return installationDate_; }
    set {
      installationDate_ = value;
    }
  }

  /// <summary>Field number for the "IsInstallationDateRegistered" field.</summary>
  public const int IsInstallationDateRegisteredFieldNumber = 220;
  /// <summary>
  /// A separate flag beside the date. Nothing in this class ties it to installationDate_, so a date
  /// can be present while the flag is false, or the reverse. It is written only when true, as the
  /// tag bytes 224, 13 followed by the single byte 1.
  /// </summary>
  private bool isInstallationDateRegistered_;
  /// <summary>
  /// 設置日　登録有無
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsInstallationDateRegistered {
    get { return isInstallationDateRegistered_; }
    set {
      isInstallationDateRegistered_ = value;
    }
  }

  /// <summary>Field number for the "SafeInspectionDate" field.</summary>
  public const int SafeInspectionDateFieldNumber = 230;
  /// <summary>
  /// Field 230 with wire type 2 gives tag 1842, written as 178, 14. Like the installation date, it
  /// is null when absent, and MergeFrom merges into an existing instance instead of replacing it.
  /// </summary>
  private global::QTFL.RealTimeClock safeInspectionDate_;
  /// <summary>
  /// 安全点検日
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.RealTimeClock SafeInspectionDate {
    get { return safeInspectionDate_; }
    set {
      safeInspectionDate_ = value;
    }
  }

  /// <summary>Field number for the "IsSafeInspectionDateRegistered" field.</summary>
  public const int IsSafeInspectionDateRegisteredFieldNumber = 240;
  /// <summary>
  /// Registration flag for the inspection date. It is independent of safeInspectionDate_ in the
  /// same way the installation flag is independent of its date.
  /// </summary>
  private bool isSafeInspectionDateRegistered_;
  /// <summary>
  /// 安全点検日登録有無
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSafeInspectionDateRegistered {
    get { return isSafeInspectionDateRegistered_; }
    set {
      isSafeInspectionDateRegistered_ = value;
    }
  }

  /// <summary>Field number for the "IsSafeInspectionEnabled" field.</summary>
  public const int IsSafeInspectionEnabledFieldNumber = 250;
  /// <summary>
  /// Bool fields always cost three bytes when true (a two-byte tag plus one value byte) and nothing
  /// when false. Here field 250 gives the tag bytes 208, 15.
  /// </summary>
  private bool isSafeInspectionEnabled_;
  /// <summary>
  /// 安全点検機能を有効化するか
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSafeInspectionEnabled {
    get { return isSafeInspectionEnabled_; }
    set {
      isSafeInspectionEnabled_ = value;
    }
  }

  /// <summary>Field number for the "LeakCheckConductionRatioThreshold" field.</summary>
  public const int LeakCheckConductionRatioThresholdFieldNumber = 260;
  /// <summary>
  /// Double with wire type 1, so the value is always eight bytes regardless of magnitude. Field 260
  /// gives tag 260 &lt;&lt; 3 | 1 = 2081, written as 161, 16. Only 0.0 is skipped, and -0.0
  /// compares equal to 0.0 in C#. A negative zero is therefore not written and reads back as
  /// positive zero.
  /// </summary>
  private double leakCheckConductionRatioThreshold_;
  /// <summary>
  /// 　リークチェック閾値
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double LeakCheckConductionRatioThreshold {
    get { return leakCheckConductionRatioThreshold_; }
    set {
      leakCheckConductionRatioThreshold_ = value;
    }
  }

  /// <summary>Field number for the "LeakCheckConductionBase" field.</summary>
  public const int LeakCheckConductionBaseFieldNumber = 270;
  /// <summary>
  /// Field 270, tag 2161, written as 241, 16. Like the ratio threshold it always takes 2 + 8 = 10
  /// bytes when non-zero.
  /// </summary>
  private double leakCheckConductionBase_;
  /// <summary>
  /// 　リークチェック基準コンダクタンス
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double LeakCheckConductionBase {
    get { return leakCheckConductionBase_; }
    set {
      leakCheckConductionBase_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasHeaterGain" field.</summary>
  public const int HeatingGasHeaterGainFieldNumber = 300;
  /// <summary>
  /// PIDGain nested message, field 300 with wire type 2, giving tag 2402, written as 226, 18. A
  /// non-null but all-zero gain is still serialized as the tag plus a zero length byte, three bytes
  /// in all. Null and an empty gain are therefore distinct on the wire and under Equals.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain heatingGasHeaterGain_;
  /// <summary>
  /// 加熱ガスヒーターゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain HeatingGasHeaterGain {
    get { return heatingGasHeaterGain_; }
    set {
      heatingGasHeaterGain_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasHeaterTempStableTh001C" field.</summary>
  public const int HeatingGasHeaterTempStableTh001CFieldNumber = 310;
  /// <summary>
  /// Signed int32 in 0.01 ℃ steps, so 150 stands for 1.50 ℃. A negative value is a sign-extended
  /// varint of ten bytes, so -1 costs 12 bytes with its tag, while 150 costs 2 + 2 = 4.
  /// </summary>
  private int heatingGasHeaterTempStableTh001C_;
  /// <summary>
  /// 加熱ガスヒーター温度安定閾値 単位：0.01℃
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeatingGasHeaterTempStableTh001C {
    get { return heatingGasHeaterTempStableTh001C_; }
    set {
      heatingGasHeaterTempStableTh001C_ = value;
    }
  }

  /// <summary>Field number for the "MainProbeHeaterGain" field.</summary>
  public const int MainProbeHeaterGainFieldNumber = 320;
  /// <summary>
  /// Same layout as the heating-gas heater gain. Field 320 gives tag 2562, written as 130, 20.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain mainProbeHeaterGain_;
  /// <summary>
  /// メインプローブヒーターゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain MainProbeHeaterGain {
    get { return mainProbeHeaterGain_; }
    set {
      mainProbeHeaterGain_ = value;
    }
  }

  /// <summary>Field number for the "MainProbeHeaterTempStableTh001C" field.</summary>
  public const int MainProbeHeaterTempStableTh001CFieldNumber = 330;
  /// <summary>
  /// Field 330, tag 2640, written as 208, 20. It is signed, so the ten-byte varint rule for
  /// negative values applies here too.
  /// </summary>
  private int mainProbeHeaterTempStableTh001C_;
  /// <summary>
  /// メインプローブヒーター温度安定閾値 単位：0.01℃
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MainProbeHeaterTempStableTh001C {
    get { return mainProbeHeaterTempStableTh001C_; }
    set {
      mainProbeHeaterTempStableTh001C_ = value;
    }
  }

  /// <summary>Field number for the "DLHeaterGain" field.</summary>
  public const int DLHeaterGainFieldNumber = 340;
  /// <summary>
  /// Field 340, tag 2722, written as 162, 21. It is null until assigned, parsed or merged.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain dLHeaterGain_;
  /// <summary>
  /// ＤＬヒーターゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain DLHeaterGain {
    get { return dLHeaterGain_; }
    set {
      dLHeaterGain_ = value;
    }
  }

  /// <summary>Field number for the "DLHeaterTempStableTh001C" field.</summary>
  public const int DLHeaterTempStableTh001CFieldNumber = 350;
  /// <summary>
  /// Field 350, tag 2800, written as 240, 21.
  /// </summary>
  private int dLHeaterTempStableTh001C_;
  /// <summary>
  /// ＤＬヒーター温度安定閾値 単位：0.01℃
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DLHeaterTempStableTh001C {
    get { return dLHeaterTempStableTh001C_; }
    set {
      dLHeaterTempStableTh001C_ = value;
    }
  }

  /// <summary>Field number for the "BlockHeaterGain" field.</summary>
  public const int BlockHeaterGainFieldNumber = 360;
  /// <summary>
  /// Field 360, tag 2882, written as 194, 22.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain blockHeaterGain_;
  /// <summary>
  /// ブロックヒーターゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain BlockHeaterGain {
    get { return blockHeaterGain_; }
    set {
      blockHeaterGain_ = value;
    }
  }

  /// <summary>Field number for the "BlockHeaterTempStableTh001C" field.</summary>
  public const int BlockHeaterTempStableTh001CFieldNumber = 370;
  /// <summary>
  /// Field 370, tag 2960, written as 144, 23.
  /// </summary>
  private int blockHeaterTempStableTh001C_;
  /// <summary>
  /// ブロックヒーター温度安定閾値 単位：0.01℃
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BlockHeaterTempStableTh001C {
    get { return blockHeaterTempStableTh001C_; }
    set {
      blockHeaterTempStableTh001C_ = value;
    }
  }

  /// <summary>Field number for the "Q1RFCHeaterGain" field.</summary>
  public const int Q1RFCHeaterGainFieldNumber = 380;
  /// <summary>
  /// Unlike the four heater gains above, this PIDGain has no companion stability-threshold field.
  /// Field 380 gives tag 3042, written as 226, 23.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain q1RFCHeaterGain_;
  /// <summary>
  /// Q1RFCヒーターゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain Q1RFCHeaterGain {
    get { return q1RFCHeaterGain_; }
    set {
      q1RFCHeaterGain_ = value;
    }
  }

  /// <summary>Field number for the "FlightTubeHeaterGain" field.</summary>
  public const int FlightTubeHeaterGainFieldNumber = 400;
  /// <summary>
  /// The only gain field that uses FTGain; the heater and gas gains all use PIDGain. Field 400
  /// gives tag 3202, written as 130, 25. The two nested types are not interchangeable, and
  /// MergeFrom creates an FTGain here when the field is absent.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.FTGain flightTubeHeaterGain_;
  /// <summary>
  /// フライトチューブヒーターゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.FTGain FlightTubeHeaterGain {
    get { return flightTubeHeaterGain_; }
    set {
      flightTubeHeaterGain_ = value;
    }
  }

  /// <summary>Field number for the "NebulizingGasGain" field.</summary>
  public const int NebulizingGasGainFieldNumber = 500;
  /// <summary>
  /// Starts the gas-control group, where each PIDGain is followed by a signed initial term in the
  /// next field number. Field 500 gives tag 4002, written as 162, 31.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain nebulizingGasGain_;
  /// <summary>
  /// ネブライジングガス　PWM　ゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain NebulizingGasGain {
    get { return nebulizingGasGain_; }
    set {
      nebulizingGasGain_ = value;
    }
  }

  /// <summary>Field number for the "NebulizingGasInitialITerm" field.</summary>
  public const int NebulizingGasInitialITermFieldNumber = 510;
  /// <summary>
  /// Signed int32, field 510, tag 4080, written as 240, 31. Zero is indistinguishable from absent,
  /// so a merge cannot set this term back to 0.
  /// </summary>
  private int nebulizingGasInitialITerm_;
  /// <summary>
  /// ネブライジングガス　PWM 初期Iｔｅｒｍ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int NebulizingGasInitialITerm {
    get { return nebulizingGasInitialITerm_; }
    set {
      nebulizingGasInitialITerm_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasGain" field.</summary>
  public const int HeatingGasGainFieldNumber = 520;
  /// <summary>
  /// Field 520, tag 4162, written as 194, 32.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain heatingGasGain_;
  /// <summary>
  /// 加熱ガス　PWM　ゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain HeatingGasGain {
    get { return heatingGasGain_; }
    set {
      heatingGasGain_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasInitialITerm" field.</summary>
  public const int HeatingGasInitialITermFieldNumber = 530;
  /// <summary>
  /// Field 530, tag 4240, written as 144, 33.
  /// </summary>
  private int heatingGasInitialITerm_;
  /// <summary>
  /// 加熱ガス　PWM 初期Iｔｅｒｍ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeatingGasInitialITerm {
    get { return heatingGasInitialITerm_; }
    set {
      heatingGasInitialITerm_ = value;
    }
  }

  /// <summary>Field number for the "DryingGasGain" field.</summary>
  public const int DryingGasGainFieldNumber = 540;
  /// <summary>
  /// Field 540, tag 4322, written as 226, 33.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain dryingGasGain_;
  /// <summary>
  /// ドライングガス PWM ゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain DryingGasGain {
    get { return dryingGasGain_; }
    set {
      dryingGasGain_ = value;
    }
  }

  /// <summary>Field number for the "DryingGasInitialITerm" field.</summary>
  public const int DryingGasInitialITermFieldNumber = 550;
  /// <summary>
  /// Field 550, tag 4400, written as 176, 34.
  /// </summary>
  private int dryingGasInitialITerm_;
  /// <summary>
  /// ドライングガス PWM 初期Iｔｅｒｍ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DryingGasInitialITerm {
    get { return dryingGasInitialITerm_; }
    set {
      dryingGasInitialITerm_ = value;
    }
  }

  /// <summary>Field number for the "SubNebulizingGasGain" field.</summary>
  public const int SubNebulizingGasGainFieldNumber = 560;
  /// <summary>
  /// Field 560, tag 4482, written as 130, 35.
  /// </summary>
  private global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain subNebulizingGasGain_;
  /// <summary>
  /// サブネブライジングガス PWM ゲイン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain SubNebulizingGasGain {
    get { return subNebulizingGasGain_; }
    set {
      subNebulizingGasGain_ = value;
    }
  }

  /// <summary>Field number for the "SubNebulizingGasInitialITerm" field.</summary>
  public const int SubNebulizingGasInitialITermFieldNumber = 570;
  /// <summary>
  /// Field 570, tag 4560, written as 208, 35. It is the last gas-control field.
  /// </summary>
  private int subNebulizingGasInitialITerm_;
  /// <summary>
  /// サブネブライジングガス PWM 初期Iｔｅｒｍ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SubNebulizingGasInitialITerm {
    get { return subNebulizingGasInitialITerm_; }
    set {
      subNebulizingGasInitialITerm_ = value;
    }
  }

  /// <summary>Field number for the "PullerOnDelayTimePositive64Ns" field.</summary>
  public const int PullerOnDelayTimePositive64NsFieldNumber = 700;
  /// <summary>
  /// Counts in 64 ns steps, so 10 stands for 640 ns and the uint32 range covers a little over 274
  /// seconds. Field 700 gives tag 5600, written as 224, 43.
  /// </summary>
  private uint pullerOnDelayTimePositive64Ns_;
  /// <summary>
  /// プラス引き出し電極ＯＮディレイタイム 単位：64ｎｓ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PullerOnDelayTimePositive64Ns {
    get { return pullerOnDelayTimePositive64Ns_; }
    set {
      pullerOnDelayTimePositive64Ns_ = value;
    }
  }

  /// <summary>Field number for the "PullerOnDelayTimeNegative64Ns" field.</summary>
  public const int PullerOnDelayTimeNegative64NsFieldNumber = 710;
  /// <summary>
  /// Independent of the positive delay, with no ordering or relation between the two enforced here.
  /// Field 710 gives tag 5680, written as 176, 44.
  /// </summary>
  private uint pullerOnDelayTimeNegative64Ns_;
  /// <summary>
  /// マイナス引き出し電極ＯＮディレイタイム 単位：64ｎｓ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PullerOnDelayTimeNegative64Ns {
    get { return pullerOnDelayTimeNegative64Ns_; }
    set {
      pullerOnDelayTimeNegative64Ns_ = value;
    }
  }

  /// <summary>Field number for the "PiraniGaugeWarningThresholdFirstUPa" field.</summary>
  public const int PiraniGaugeWarningThresholdFirstUPaFieldNumber = 800;
  /// <summary>
  /// The first and second thresholds are stored separately, and nothing here requires one to be
  /// larger than the other. Field 800 gives tag 6400 = 50 × 128, written as 128, 50.
  /// </summary>
  private uint piraniGaugeWarningThresholdFirstUPa_;
  /// <summary>
  /// ピラニゲージ警告閾値（１回目）
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PiraniGaugeWarningThresholdFirstUPa {
    get { return piraniGaugeWarningThresholdFirstUPa_; }
    set {
      piraniGaugeWarningThresholdFirstUPa_ = value;
    }
  }

  /// <summary>Field number for the "PiraniGaugeWarningThresholdSecondUPa" field.</summary>
  public const int PiraniGaugeWarningThresholdSecondUPaFieldNumber = 810;
  /// <summary>
  /// Field 810, tag 6480, written as 208, 50.
  /// </summary>
  private uint piraniGaugeWarningThresholdSecondUPa_;
  /// <summary>
  /// ピラニゲージ警告閾値（２回目）
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PiraniGaugeWarningThresholdSecondUPa {
    get { return piraniGaugeWarningThresholdSecondUPa_; }
    set {
      piraniGaugeWarningThresholdSecondUPa_ = value;
    }
  }

  /// <summary>Field number for the "PartsVersion" field.</summary>
  public const int PartsVersionFieldNumber = 900;
  /// <summary>
  /// Nested message, field 900 with wire type 2, giving tag 7202, written as 162, 56. It is handled
  /// like the dates: null when absent and merged in place when present.
  /// </summary>
  private global::QTFL.PartsVersion partsVersion_;
  /// <summary>
  /// 部品バージョン
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.PartsVersion PartsVersion {
    get { return partsVersion_; }
    set {
      partsVersion_ = value;
    }
  }

  /// <summary>Field number for the "DissociationInfo" field.</summary>
  public const int DissociationInfoFieldNumber = 910;
  /// <summary>
  /// The highest field number, 910, giving tag 7282, written as 242, 56. It is therefore the last
  /// field WriteTo emits.
  /// </summary>
  private global::QTFL.DissociationInfo dissociationInfo_;
  /// <summary>
  /// 解離情報
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.DissociationInfo DissociationInfo {
    get { return dissociationInfo_; }
    set {
      dissociationInfo_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast yields null for any other type, so the typed overload returns false for a
    // foreign object instead of throwing.
    return Equals(other as QTFLNonVolatileMemoryStatus);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(QTFLNonVolatileMemoryStatus other) {
    // A null argument is never equal. This keeps a.Equals(null) false even though
    // object.Equals(null, null) elsewhere counts as equal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same reference is equal without comparing the fields one by one.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares all fifty fields in field-number order and returns false at the first mismatch. The
    // order affects only how fast a mismatch is found, not the result.
    if (InstType != other.InstType) return false;
    if (PowerSupplyFrequencyHz != other.PowerSupplyFrequencyHz) return false;
    if (TargetVacuumDetectorHVONUPa != other.TargetVacuumDetectorHVONUPa) return false;
    if (TargetVacuumFTHVONUPa != other.TargetVacuumFTHVONUPa) return false;
    if (RotaryPumpUsedTimeMin != other.RotaryPumpUsedTimeMin) return false;
    if (RotaryPumpOilUsedTimeMin != other.RotaryPumpOilUsedTimeMin) return false;
    if (RotaryPumpFilterUsedTimeMin != other.RotaryPumpFilterUsedTimeMin) return false;
    if (TurboPumpQPUsedTimeMin != other.TurboPumpQPUsedTimeMin) return false;
    if (TurboPumpTOFUsedTimeMin != other.TurboPumpTOFUsedTimeMin) return false;
    if (DetectorUsedTimeMin != other.DetectorUsedTimeMin) return false;
    if (HeatingGasHeaterSwitchTimes != other.HeatingGasHeaterSwitchTimes) return false;
    if (MainProbeHeaterSwitchTimes != other.MainProbeHeaterSwitchTimes) return false;
    if (FlightTubeHVReedRelaySwitchTimes != other.FlightTubeHVReedRelaySwitchTimes) return false;
    if (REF1HVReedRelaySwitchTimes != other.REF1HVReedRelaySwitchTimes) return false;
    if (CDSValveRotorSwitchTimes != other.CDSValveRotorSwitchTimes) return false;
    if (CDSValveStatorSwitchTimes != other.CDSValveStatorSwitchTimes) return false;
    if (DiverterValveRotorSwitchTimes != other.DiverterValveRotorSwitchTimes) return false;
    if (DiverterValveStatorSwitchTimes != other.DiverterValveStatorSwitchTimes) return false;
    // The string inequality operator compares character by character (ordinal), so serial numbers
    // that differ only in case are unequal.
    if (SerialNumber != other.SerialNumber) return false;
    // object.Equals treats two nulls as equal and null against a present date as unequal. When
    // both dates are present it calls RealTimeClock's own Equals.
    if (!object.Equals(InstallationDate, other.InstallationDate)) return false;
    if (IsInstallationDateRegistered != other.IsInstallationDateRegistered) return false;
    if (!object.Equals(SafeInspectionDate, other.SafeInspectionDate)) return false;
    if (IsSafeInspectionDateRegistered != other.IsSafeInspectionDateRegistered) return false;
    if (IsSafeInspectionEnabled != other.IsSafeInspectionEnabled) return false;
    // Compared with the double inequality operator, so thresholds that differ in the last bit are
    // unequal, even if they would display the same.
    if (LeakCheckConductionRatioThreshold != other.LeakCheckConductionRatioThreshold) return false;
    if (LeakCheckConductionBase != other.LeakCheckConductionBase) return false;
    // A null gain and an empty PIDGain are not equal here, which matches WriteTo writing the empty
    // one but not the null one.
    if (!object.Equals(HeatingGasHeaterGain, other.HeatingGasHeaterGain)) return false;
    if (HeatingGasHeaterTempStableTh001C != other.HeatingGasHeaterTempStableTh001C) return false;
    if (!object.Equals(MainProbeHeaterGain, other.MainProbeHeaterGain)) return false;
    if (MainProbeHeaterTempStableTh001C != other.MainProbeHeaterTempStableTh001C) return false;
    if (!object.Equals(DLHeaterGain, other.DLHeaterGain)) return false;
    if (DLHeaterTempStableTh001C != other.DLHeaterTempStableTh001C) return false;
    if (!object.Equals(BlockHeaterGain, other.BlockHeaterGain)) return false;
    if (BlockHeaterTempStableTh001C != other.BlockHeaterTempStableTh001C) return false;
    if (!object.Equals(Q1RFCHeaterGain, other.Q1RFCHeaterGain)) return false;
    if (!object.Equals(FlightTubeHeaterGain, other.FlightTubeHeaterGain)) return false;
    if (!object.Equals(NebulizingGasGain, other.NebulizingGasGain)) return false;
    if (NebulizingGasInitialITerm != other.NebulizingGasInitialITerm) return false;
    if (!object.Equals(HeatingGasGain, other.HeatingGasGain)) return false;
    if (HeatingGasInitialITerm != other.HeatingGasInitialITerm) return false;
    if (!object.Equals(DryingGasGain, other.DryingGasGain)) return false;
    if (DryingGasInitialITerm != other.DryingGasInitialITerm) return false;
    if (!object.Equals(SubNebulizingGasGain, other.SubNebulizingGasGain)) return false;
    if (SubNebulizingGasInitialITerm != other.SubNebulizingGasInitialITerm) return false;
    if (PullerOnDelayTimePositive64Ns != other.PullerOnDelayTimePositive64Ns) return false;
    if (PullerOnDelayTimeNegative64Ns != other.PullerOnDelayTimeNegative64Ns) return false;
    if (PiraniGaugeWarningThresholdFirstUPa != other.PiraniGaugeWarningThresholdFirstUPa) return false;
    if (PiraniGaugeWarningThresholdSecondUPa != other.PiraniGaugeWarningThresholdSecondUPa) return false;
    if (!object.Equals(PartsVersion, other.PartsVersion)) return false;
    if (!object.Equals(DissociationInfo, other.DissociationInfo)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that differs from its default. A default
    // field adds nothing, so two messages that Equals accepts always hash the same. With only
    // InstType = 3 set, int.GetHashCode returns 3 and the result is 1 ^ 3 = 2.
    int hash = 1;
    if (InstType != 0) hash ^= InstType.GetHashCode();
    if (PowerSupplyFrequencyHz != 0) hash ^= PowerSupplyFrequencyHz.GetHashCode();
    if (TargetVacuumDetectorHVONUPa != 0) hash ^= TargetVacuumDetectorHVONUPa.GetHashCode();
    if (TargetVacuumFTHVONUPa != 0) hash ^= TargetVacuumFTHVONUPa.GetHashCode();
    if (RotaryPumpUsedTimeMin != 0) hash ^= RotaryPumpUsedTimeMin.GetHashCode();
    if (RotaryPumpOilUsedTimeMin != 0) hash ^= RotaryPumpOilUsedTimeMin.GetHashCode();
    if (RotaryPumpFilterUsedTimeMin != 0) hash ^= RotaryPumpFilterUsedTimeMin.GetHashCode();
    if (TurboPumpQPUsedTimeMin != 0) hash ^= TurboPumpQPUsedTimeMin.GetHashCode();
    if (TurboPumpTOFUsedTimeMin != 0) hash ^= TurboPumpTOFUsedTimeMin.GetHashCode();
    if (DetectorUsedTimeMin != 0) hash ^= DetectorUsedTimeMin.GetHashCode();
    if (HeatingGasHeaterSwitchTimes != 0) hash ^= HeatingGasHeaterSwitchTimes.GetHashCode();
    if (MainProbeHeaterSwitchTimes != 0) hash ^= MainProbeHeaterSwitchTimes.GetHashCode();
    if (FlightTubeHVReedRelaySwitchTimes != 0) hash ^= FlightTubeHVReedRelaySwitchTimes.GetHashCode();
    if (REF1HVReedRelaySwitchTimes != 0) hash ^= REF1HVReedRelaySwitchTimes.GetHashCode();
    if (CDSValveRotorSwitchTimes != 0) hash ^= CDSValveRotorSwitchTimes.GetHashCode();
    if (CDSValveStatorSwitchTimes != 0) hash ^= CDSValveStatorSwitchTimes.GetHashCode();
    if (DiverterValveRotorSwitchTimes != 0) hash ^= DiverterValveRotorSwitchTimes.GetHashCode();
    if (DiverterValveStatorSwitchTimes != 0) hash ^= DiverterValveStatorSwitchTimes.GetHashCode();
    // Only a non-empty serial number contributes, which matches the empty-string default that
    // WriteTo also skips.
    if (SerialNumber.Length != 0) hash ^= SerialNumber.GetHashCode();
    // The backing field is tested, not the property, and the nested message's own GetHashCode
    // supplies the value. An empty but present date still changes the hash through that call.
    if (installationDate_ != null) hash ^= InstallationDate.GetHashCode();
    if (IsInstallationDateRegistered != false) hash ^= IsInstallationDateRegistered.GetHashCode();
    if (safeInspectionDate_ != null) hash ^= SafeInspectionDate.GetHashCode();
    if (IsSafeInspectionDateRegistered != false) hash ^= IsSafeInspectionDateRegistered.GetHashCode();
    if (IsSafeInspectionEnabled != false) hash ^= IsSafeInspectionEnabled.GetHashCode();
    // Double.GetHashCode combines the value's bits, and 0.0 is skipped like any other default.
    if (LeakCheckConductionRatioThreshold != 0D) hash ^= LeakCheckConductionRatioThreshold.GetHashCode();
    if (LeakCheckConductionBase != 0D) hash ^= LeakCheckConductionBase.GetHashCode();
    if (heatingGasHeaterGain_ != null) hash ^= HeatingGasHeaterGain.GetHashCode();
    if (HeatingGasHeaterTempStableTh001C != 0) hash ^= HeatingGasHeaterTempStableTh001C.GetHashCode();
    if (mainProbeHeaterGain_ != null) hash ^= MainProbeHeaterGain.GetHashCode();
    if (MainProbeHeaterTempStableTh001C != 0) hash ^= MainProbeHeaterTempStableTh001C.GetHashCode();
    if (dLHeaterGain_ != null) hash ^= DLHeaterGain.GetHashCode();
    if (DLHeaterTempStableTh001C != 0) hash ^= DLHeaterTempStableTh001C.GetHashCode();
    if (blockHeaterGain_ != null) hash ^= BlockHeaterGain.GetHashCode();
    if (BlockHeaterTempStableTh001C != 0) hash ^= BlockHeaterTempStableTh001C.GetHashCode();
    if (q1RFCHeaterGain_ != null) hash ^= Q1RFCHeaterGain.GetHashCode();
    if (flightTubeHeaterGain_ != null) hash ^= FlightTubeHeaterGain.GetHashCode();
    if (nebulizingGasGain_ != null) hash ^= NebulizingGasGain.GetHashCode();
    if (NebulizingGasInitialITerm != 0) hash ^= NebulizingGasInitialITerm.GetHashCode();
    if (heatingGasGain_ != null) hash ^= HeatingGasGain.GetHashCode();
    if (HeatingGasInitialITerm != 0) hash ^= HeatingGasInitialITerm.GetHashCode();
    if (dryingGasGain_ != null) hash ^= DryingGasGain.GetHashCode();
    if (DryingGasInitialITerm != 0) hash ^= DryingGasInitialITerm.GetHashCode();
    if (subNebulizingGasGain_ != null) hash ^= SubNebulizingGasGain.GetHashCode();
    if (SubNebulizingGasInitialITerm != 0) hash ^= SubNebulizingGasInitialITerm.GetHashCode();
    if (PullerOnDelayTimePositive64Ns != 0) hash ^= PullerOnDelayTimePositive64Ns.GetHashCode();
    if (PullerOnDelayTimeNegative64Ns != 0) hash ^= PullerOnDelayTimeNegative64Ns.GetHashCode();
    if (PiraniGaugeWarningThresholdFirstUPa != 0) hash ^= PiraniGaugeWarningThresholdFirstUPa.GetHashCode();
    if (PiraniGaugeWarningThresholdSecondUPa != 0) hash ^= PiraniGaugeWarningThresholdSecondUPa.GetHashCode();
    if (partsVersion_ != null) hash ^= PartsVersion.GetHashCode();
    if (dissociationInfo_ != null) hash ^= DissociationInfo.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // JsonFormatter.ToDiagnosticString renders the message as JSON text for logs and debugging;
    // WriteTo produces the binary form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes the fields in ascending field-number order, each under the same default test
    // CalculateSize uses. The two methods must stay in step: the library sizes output buffers and
    // nested length prefixes from CalculateSize before WriteTo runs.
    if (InstType != 0) {
      // With InstType = 3 this writes the bytes 80 and 3, two bytes in total.
      output.WriteRawTag(80);
      output.WriteInt32(InstType);
    }
    if (PowerSupplyFrequencyHz != 0) {
      // Raw tag bytes are already varint encoded: 160, 1 is tag 160, that is field 20 with wire
      // type 0.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(PowerSupplyFrequencyHz);
    }
    if (TargetVacuumDetectorHVONUPa != 0) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(TargetVacuumDetectorHVONUPa);
    }
    if (TargetVacuumFTHVONUPa != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(TargetVacuumFTHVONUPa);
    }
    if (RotaryPumpUsedTimeMin != 0) {
      output.WriteRawTag(224, 3);
      output.WriteUInt32(RotaryPumpUsedTimeMin);
    }
    if (RotaryPumpOilUsedTimeMin != 0) {
      output.WriteRawTag(176, 4);
      output.WriteUInt32(RotaryPumpOilUsedTimeMin);
    }
    if (RotaryPumpFilterUsedTimeMin != 0) {
      output.WriteRawTag(128, 5);
      output.WriteUInt32(RotaryPumpFilterUsedTimeMin);
    }
    if (TurboPumpQPUsedTimeMin != 0) {
      output.WriteRawTag(208, 5);
      output.WriteUInt32(TurboPumpQPUsedTimeMin);
    }
    if (TurboPumpTOFUsedTimeMin != 0) {
      output.WriteRawTag(160, 6);
      output.WriteUInt32(TurboPumpTOFUsedTimeMin);
    }
    if (DetectorUsedTimeMin != 0) {
      output.WriteRawTag(240, 6);
      output.WriteUInt32(DetectorUsedTimeMin);
    }
    if (HeatingGasHeaterSwitchTimes != 0) {
      output.WriteRawTag(192, 7);
      output.WriteUInt32(HeatingGasHeaterSwitchTimes);
    }
    if (MainProbeHeaterSwitchTimes != 0) {
      output.WriteRawTag(144, 8);
      output.WriteUInt32(MainProbeHeaterSwitchTimes);
    }
    if (FlightTubeHVReedRelaySwitchTimes != 0) {
      output.WriteRawTag(224, 8);
      output.WriteUInt32(FlightTubeHVReedRelaySwitchTimes);
    }
    if (REF1HVReedRelaySwitchTimes != 0) {
      output.WriteRawTag(176, 9);
      output.WriteUInt32(REF1HVReedRelaySwitchTimes);
    }
    if (CDSValveRotorSwitchTimes != 0) {
      output.WriteRawTag(128, 10);
      output.WriteUInt32(CDSValveRotorSwitchTimes);
    }
    if (CDSValveStatorSwitchTimes != 0) {
      output.WriteRawTag(208, 10);
      output.WriteUInt32(CDSValveStatorSwitchTimes);
    }
    if (DiverterValveRotorSwitchTimes != 0) {
      output.WriteRawTag(160, 11);
      output.WriteUInt32(DiverterValveRotorSwitchTimes);
    }
    if (DiverterValveStatorSwitchTimes != 0) {
      output.WriteRawTag(240, 11);
      output.WriteUInt32(DiverterValveStatorSwitchTimes);
    }
    // A string is length-delimited: tag bytes 194, 12, then the UTF-8 length and bytes. "ABC"
    // becomes 194, 12, 3, 65, 66, 67, which is six bytes.
    if (SerialNumber.Length != 0) {
      output.WriteRawTag(194, 12);
      output.WriteString(SerialNumber);
    }
    if (installationDate_ != null) {
      output.WriteRawTag(146, 13);
      // WriteMessage writes the nested message's size as a varint and then its fields, using the
      // nested CalculateSize to get that size.
      output.WriteMessage(InstallationDate);
    }
    if (IsInstallationDateRegistered != false) {
      output.WriteRawTag(224, 13);
      // WriteBool emits the single byte 1. False is never reached here because of the guard above.
      output.WriteBool(IsInstallationDateRegistered);
    }
    if (safeInspectionDate_ != null) {
      output.WriteRawTag(178, 14);
      output.WriteMessage(SafeInspectionDate);
    }
    if (IsSafeInspectionDateRegistered != false) {
      output.WriteRawTag(128, 15);
      output.WriteBool(IsSafeInspectionDateRegistered);
    }
    if (IsSafeInspectionEnabled != false) {
      output.WriteRawTag(208, 15);
      output.WriteBool(IsSafeInspectionEnabled);
    }
    if (LeakCheckConductionRatioThreshold != 0D) {
      output.WriteRawTag(161, 16);
      // WriteDouble emits the IEEE 754 bits as eight little-endian bytes, with no varint
      // compression.
      output.WriteDouble(LeakCheckConductionRatioThreshold);
    }
    if (LeakCheckConductionBase != 0D) {
      output.WriteRawTag(241, 16);
      output.WriteDouble(LeakCheckConductionBase);
    }
    if (heatingGasHeaterGain_ != null) {
      output.WriteRawTag(226, 18);
      // Runs even for an all-zero PIDGain, producing 226, 18, 0.
      output.WriteMessage(HeatingGasHeaterGain);
    }
    if (HeatingGasHeaterTempStableTh001C != 0) {
      output.WriteRawTag(176, 19);
      // A negative threshold is written as a ten-byte sign-extended varint, and ComputeInt32Size
      // accounts for this in CalculateSize.
      output.WriteInt32(HeatingGasHeaterTempStableTh001C);
    }
    if (mainProbeHeaterGain_ != null) {
      output.WriteRawTag(130, 20);
      output.WriteMessage(MainProbeHeaterGain);
    }
    if (MainProbeHeaterTempStableTh001C != 0) {
      output.WriteRawTag(208, 20);
      output.WriteInt32(MainProbeHeaterTempStableTh001C);
    }
    if (dLHeaterGain_ != null) {
      output.WriteRawTag(162, 21);
      output.WriteMessage(DLHeaterGain);
    }
    if (DLHeaterTempStableTh001C != 0) {
      output.WriteRawTag(240, 21);
      output.WriteInt32(DLHeaterTempStableTh001C);
    }
    if (blockHeaterGain_ != null) {
      output.WriteRawTag(194, 22);
      output.WriteMessage(BlockHeaterGain);
    }
    if (BlockHeaterTempStableTh001C != 0) {
      output.WriteRawTag(144, 23);
      output.WriteInt32(BlockHeaterTempStableTh001C);
    }
    if (q1RFCHeaterGain_ != null) {
      output.WriteRawTag(226, 23);
      output.WriteMessage(Q1RFCHeaterGain);
    }
    if (flightTubeHeaterGain_ != null) {
      output.WriteRawTag(130, 25);
      // The flight tube gain is written as an FTGain, whose own WriteTo supplies up to twenty-one
      // inner fields.
      output.WriteMessage(FlightTubeHeaterGain);
    }
    if (nebulizingGasGain_ != null) {
      output.WriteRawTag(162, 31);
      output.WriteMessage(NebulizingGasGain);
    }
    if (NebulizingGasInitialITerm != 0) {
      output.WriteRawTag(240, 31);
      output.WriteInt32(NebulizingGasInitialITerm);
    }
    if (heatingGasGain_ != null) {
      output.WriteRawTag(194, 32);
      output.WriteMessage(HeatingGasGain);
    }
    if (HeatingGasInitialITerm != 0) {
      output.WriteRawTag(144, 33);
      output.WriteInt32(HeatingGasInitialITerm);
    }
    if (dryingGasGain_ != null) {
      output.WriteRawTag(226, 33);
      output.WriteMessage(DryingGasGain);
    }
    if (DryingGasInitialITerm != 0) {
      output.WriteRawTag(176, 34);
      output.WriteInt32(DryingGasInitialITerm);
    }
    if (subNebulizingGasGain_ != null) {
      output.WriteRawTag(130, 35);
      output.WriteMessage(SubNebulizingGasGain);
    }
    if (SubNebulizingGasInitialITerm != 0) {
      output.WriteRawTag(208, 35);
      output.WriteInt32(SubNebulizingGasInitialITerm);
    }
    if (PullerOnDelayTimePositive64Ns != 0) {
      output.WriteRawTag(224, 43);
      output.WriteUInt32(PullerOnDelayTimePositive64Ns);
    }
    if (PullerOnDelayTimeNegative64Ns != 0) {
      output.WriteRawTag(176, 44);
      output.WriteUInt32(PullerOnDelayTimeNegative64Ns);
    }
    if (PiraniGaugeWarningThresholdFirstUPa != 0) {
      output.WriteRawTag(128, 50);
      output.WriteUInt32(PiraniGaugeWarningThresholdFirstUPa);
    }
    if (PiraniGaugeWarningThresholdSecondUPa != 0) {
      output.WriteRawTag(208, 50);
      output.WriteUInt32(PiraniGaugeWarningThresholdSecondUPa);
    }
    if (partsVersion_ != null) {
      output.WriteRawTag(162, 56);
      output.WriteMessage(PartsVersion);
    }
    if (dissociationInfo_ != null) {
      output.WriteRawTag(242, 56);
      // Last write, because field 910 is the largest field number in the message.
      output.WriteMessage(DissociationInfo);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Adds up tag bytes plus payload for every field WriteTo would write. Only field 10 has a
    // one-byte tag. Every other tag, 160 through 7282, is below 16384 and so takes exactly two
    // varint bytes, hence the constant 2.
    int size = 0;
    if (InstType != 0) {
      // For InstType = 3 this adds 1 + 1 = 2. For InstType = -1 it adds 1 + 10 = 11, because
      // negative int32 values take ten varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstType);
    }
    if (PowerSupplyFrequencyHz != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PowerSupplyFrequencyHz);
    }
    if (TargetVacuumDetectorHVONUPa != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetVacuumDetectorHVONUPa);
    }
    if (TargetVacuumFTHVONUPa != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetVacuumFTHVONUPa);
    }
    if (RotaryPumpUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RotaryPumpUsedTimeMin);
    }
    if (RotaryPumpOilUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RotaryPumpOilUsedTimeMin);
    }
    if (RotaryPumpFilterUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RotaryPumpFilterUsedTimeMin);
    }
    if (TurboPumpQPUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TurboPumpQPUsedTimeMin);
    }
    if (TurboPumpTOFUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TurboPumpTOFUsedTimeMin);
    }
    if (DetectorUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorUsedTimeMin);
    }
    if (HeatingGasHeaterSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatingGasHeaterSwitchTimes);
    }
    if (MainProbeHeaterSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MainProbeHeaterSwitchTimes);
    }
    if (FlightTubeHVReedRelaySwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FlightTubeHVReedRelaySwitchTimes);
    }
    if (REF1HVReedRelaySwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(REF1HVReedRelaySwitchTimes);
    }
    if (CDSValveRotorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CDSValveRotorSwitchTimes);
    }
    if (CDSValveStatorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CDSValveStatorSwitchTimes);
    }
    if (DiverterValveRotorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DiverterValveRotorSwitchTimes);
    }
    if (DiverterValveStatorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DiverterValveStatorSwitchTimes);
    }
    if (SerialNumber.Length != 0) {
      // ComputeStringSize already counts the length prefix, so "ABC" gives 1 + 3 = 4 and the total
      // is 2 + 4 = 6.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNumber);
    }
    if (installationDate_ != null) {
      // ComputeMessageSize counts the nested message's size plus the varint holding that size. An
      // empty RealTimeClock gives 1, so the field costs 3 bytes.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstallationDate);
    }
    if (IsInstallationDateRegistered != false) {
      // A bool payload is always one byte.
      size += 2 + 1;
    }
    if (safeInspectionDate_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SafeInspectionDate);
    }
    if (IsSafeInspectionDateRegistered != false) {
      size += 2 + 1;
    }
    if (IsSafeInspectionEnabled != false) {
      size += 2 + 1;
    }
    if (LeakCheckConductionRatioThreshold != 0D) {
      // Fixed64 payloads are always eight bytes, so each non-zero double adds exactly 10.
      size += 2 + 8;
    }
    if (LeakCheckConductionBase != 0D) {
      size += 2 + 8;
    }
    if (heatingGasHeaterGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasHeaterGain);
    }
    if (HeatingGasHeaterTempStableTh001C != 0) {
      // Signed fields cost 2 + 10 = 12 bytes when negative. Storing -1 therefore costs more than
      // storing 150.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(HeatingGasHeaterTempStableTh001C);
    }
    if (mainProbeHeaterGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MainProbeHeaterGain);
    }
    if (MainProbeHeaterTempStableTh001C != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainProbeHeaterTempStableTh001C);
    }
    if (dLHeaterGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DLHeaterGain);
    }
    if (DLHeaterTempStableTh001C != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(DLHeaterTempStableTh001C);
    }
    if (blockHeaterGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(BlockHeaterGain);
    }
    if (BlockHeaterTempStableTh001C != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(BlockHeaterTempStableTh001C);
    }
    if (q1RFCHeaterGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1RFCHeaterGain);
    }
    if (flightTubeHeaterGain_ != null) {
      // FTGain's own CalculateSize feeds ComputeMessageSize, so a change there changes the length
      // prefix counted here.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FlightTubeHeaterGain);
    }
    if (nebulizingGasGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NebulizingGasGain);
    }
    if (NebulizingGasInitialITerm != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(NebulizingGasInitialITerm);
    }
    if (heatingGasGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasGain);
    }
    if (HeatingGasInitialITerm != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(HeatingGasInitialITerm);
    }
    if (dryingGasGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DryingGasGain);
    }
    if (DryingGasInitialITerm != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(DryingGasInitialITerm);
    }
    if (subNebulizingGasGain_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubNebulizingGasGain);
    }
    if (SubNebulizingGasInitialITerm != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubNebulizingGasInitialITerm);
    }
    if (PullerOnDelayTimePositive64Ns != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PullerOnDelayTimePositive64Ns);
    }
    if (PullerOnDelayTimeNegative64Ns != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PullerOnDelayTimeNegative64Ns);
    }
    if (PiraniGaugeWarningThresholdFirstUPa != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PiraniGaugeWarningThresholdFirstUPa);
    }
    if (PiraniGaugeWarningThresholdSecondUPa != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PiraniGaugeWarningThresholdSecondUPa);
    }
    if (partsVersion_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PartsVersion);
    }
    if (dissociationInfo_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DissociationInfo);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(QTFLNonVolatileMemoryStatus other) {
    // Merging from null leaves this message unchanged rather than throwing.
    if (other == null) {
      return;
    }
    // A scalar is copied only when it is non-zero in the source. A source value of 0 can never
    // overwrite a non-zero value here, so merging acts as "overlay what the source set".
    if (other.InstType != 0) {
      InstType = other.InstType;
    }
    if (other.PowerSupplyFrequencyHz != 0) {
      PowerSupplyFrequencyHz = other.PowerSupplyFrequencyHz;
    }
    if (other.TargetVacuumDetectorHVONUPa != 0) {
      TargetVacuumDetectorHVONUPa = other.TargetVacuumDetectorHVONUPa;
    }
    if (other.TargetVacuumFTHVONUPa != 0) {
      TargetVacuumFTHVONUPa = other.TargetVacuumFTHVONUPa;
    }
    if (other.RotaryPumpUsedTimeMin != 0) {
      RotaryPumpUsedTimeMin = other.RotaryPumpUsedTimeMin;
    }
    if (other.RotaryPumpOilUsedTimeMin != 0) {
      RotaryPumpOilUsedTimeMin = other.RotaryPumpOilUsedTimeMin;
    }
    if (other.RotaryPumpFilterUsedTimeMin != 0) {
      RotaryPumpFilterUsedTimeMin = other.RotaryPumpFilterUsedTimeMin;
    }
    if (other.TurboPumpQPUsedTimeMin != 0) {
      TurboPumpQPUsedTimeMin = other.TurboPumpQPUsedTimeMin;
    }
    if (other.TurboPumpTOFUsedTimeMin != 0) {
      TurboPumpTOFUsedTimeMin = other.TurboPumpTOFUsedTimeMin;
    }
    if (other.DetectorUsedTimeMin != 0) {
      DetectorUsedTimeMin = other.DetectorUsedTimeMin;
    }
    if (other.HeatingGasHeaterSwitchTimes != 0) {
      HeatingGasHeaterSwitchTimes = other.HeatingGasHeaterSwitchTimes;
    }
    if (other.MainProbeHeaterSwitchTimes != 0) {
      MainProbeHeaterSwitchTimes = other.MainProbeHeaterSwitchTimes;
    }
    if (other.FlightTubeHVReedRelaySwitchTimes != 0) {
      FlightTubeHVReedRelaySwitchTimes = other.FlightTubeHVReedRelaySwitchTimes;
    }
    if (other.REF1HVReedRelaySwitchTimes != 0) {
      REF1HVReedRelaySwitchTimes = other.REF1HVReedRelaySwitchTimes;
    }
    if (other.CDSValveRotorSwitchTimes != 0) {
      CDSValveRotorSwitchTimes = other.CDSValveRotorSwitchTimes;
    }
    if (other.CDSValveStatorSwitchTimes != 0) {
      CDSValveStatorSwitchTimes = other.CDSValveStatorSwitchTimes;
    }
    if (other.DiverterValveRotorSwitchTimes != 0) {
      DiverterValveRotorSwitchTimes = other.DiverterValveRotorSwitchTimes;
    }
    if (other.DiverterValveStatorSwitchTimes != 0) {
      DiverterValveStatorSwitchTimes = other.DiverterValveStatorSwitchTimes;
    }
    // An empty source serial number is treated as unset and keeps the current one.
    if (other.SerialNumber.Length != 0) {
      SerialNumber = other.SerialNumber;
    }
    // When the source has a date, a missing local date is first created empty and then merged
    // into. The source instance is never shared: later edits to either message stay separate.
    if (other.installationDate_ != null) {
      if (installationDate_ == null) {
        installationDate_ = new global::QTFL.RealTimeClock();
      }
      // Merges field by field through RealTimeClock.MergeFrom, so an existing local date keeps any
      // fields the source date leaves at default.
      InstallationDate.MergeFrom(other.InstallationDate);
    }
    if (other.IsInstallationDateRegistered != false) {
      IsInstallationDateRegistered = other.IsInstallationDateRegistered;
    }
    if (other.safeInspectionDate_ != null) {
      if (safeInspectionDate_ == null) {
        safeInspectionDate_ = new global::QTFL.RealTimeClock();
      }
      SafeInspectionDate.MergeFrom(other.SafeInspectionDate);
    }
    if (other.IsSafeInspectionDateRegistered != false) {
      IsSafeInspectionDateRegistered = other.IsSafeInspectionDateRegistered;
    }
    if (other.IsSafeInspectionEnabled != false) {
      IsSafeInspectionEnabled = other.IsSafeInspectionEnabled;
    }
    // As with the integers, a source value of 0.0 leaves the current threshold unchanged.
    if (other.LeakCheckConductionRatioThreshold != 0D) {
      LeakCheckConductionRatioThreshold = other.LeakCheckConductionRatioThreshold;
    }
    if (other.LeakCheckConductionBase != 0D) {
      LeakCheckConductionBase = other.LeakCheckConductionBase;
    }
    if (other.heatingGasHeaterGain_ != null) {
      if (heatingGasHeaterGain_ == null) {
        heatingGasHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      HeatingGasHeaterGain.MergeFrom(other.HeatingGasHeaterGain);
    }
    if (other.HeatingGasHeaterTempStableTh001C != 0) {
      HeatingGasHeaterTempStableTh001C = other.HeatingGasHeaterTempStableTh001C;
    }
    if (other.mainProbeHeaterGain_ != null) {
      if (mainProbeHeaterGain_ == null) {
        mainProbeHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      MainProbeHeaterGain.MergeFrom(other.MainProbeHeaterGain);
    }
    if (other.MainProbeHeaterTempStableTh001C != 0) {
      MainProbeHeaterTempStableTh001C = other.MainProbeHeaterTempStableTh001C;
    }
    if (other.dLHeaterGain_ != null) {
      if (dLHeaterGain_ == null) {
        dLHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      DLHeaterGain.MergeFrom(other.DLHeaterGain);
    }
    if (other.DLHeaterTempStableTh001C != 0) {
      DLHeaterTempStableTh001C = other.DLHeaterTempStableTh001C;
    }
    if (other.blockHeaterGain_ != null) {
      if (blockHeaterGain_ == null) {
        blockHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      BlockHeaterGain.MergeFrom(other.BlockHeaterGain);
    }
    if (other.BlockHeaterTempStableTh001C != 0) {
      BlockHeaterTempStableTh001C = other.BlockHeaterTempStableTh001C;
    }
    if (other.q1RFCHeaterGain_ != null) {
      if (q1RFCHeaterGain_ == null) {
        q1RFCHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      Q1RFCHeaterGain.MergeFrom(other.Q1RFCHeaterGain);
    }
    // Creates an FTGain, not a PIDGain, when absent, then merges all twenty-one inner fields by
    // the same non-zero rule.
    if (other.flightTubeHeaterGain_ != null) {
      if (flightTubeHeaterGain_ == null) {
        flightTubeHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.FTGain();
      }
      FlightTubeHeaterGain.MergeFrom(other.FlightTubeHeaterGain);
    }
    if (other.nebulizingGasGain_ != null) {
      if (nebulizingGasGain_ == null) {
        nebulizingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      NebulizingGasGain.MergeFrom(other.NebulizingGasGain);
    }
    if (other.NebulizingGasInitialITerm != 0) {
      NebulizingGasInitialITerm = other.NebulizingGasInitialITerm;
    }
    if (other.heatingGasGain_ != null) {
      if (heatingGasGain_ == null) {
        heatingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      HeatingGasGain.MergeFrom(other.HeatingGasGain);
    }
    if (other.HeatingGasInitialITerm != 0) {
      HeatingGasInitialITerm = other.HeatingGasInitialITerm;
    }
    if (other.dryingGasGain_ != null) {
      if (dryingGasGain_ == null) {
        dryingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      DryingGasGain.MergeFrom(other.DryingGasGain);
    }
    if (other.DryingGasInitialITerm != 0) {
      DryingGasInitialITerm = other.DryingGasInitialITerm;
    }
    if (other.subNebulizingGasGain_ != null) {
      if (subNebulizingGasGain_ == null) {
        subNebulizingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
      }
      SubNebulizingGasGain.MergeFrom(other.SubNebulizingGasGain);
    }
    if (other.SubNebulizingGasInitialITerm != 0) {
      SubNebulizingGasInitialITerm = other.SubNebulizingGasInitialITerm;
    }
    if (other.PullerOnDelayTimePositive64Ns != 0) {
      PullerOnDelayTimePositive64Ns = other.PullerOnDelayTimePositive64Ns;
    }
    if (other.PullerOnDelayTimeNegative64Ns != 0) {
      PullerOnDelayTimeNegative64Ns = other.PullerOnDelayTimeNegative64Ns;
    }
    if (other.PiraniGaugeWarningThresholdFirstUPa != 0) {
      PiraniGaugeWarningThresholdFirstUPa = other.PiraniGaugeWarningThresholdFirstUPa;
    }
    if (other.PiraniGaugeWarningThresholdSecondUPa != 0) {
      PiraniGaugeWarningThresholdSecondUPa = other.PiraniGaugeWarningThresholdSecondUPa;
    }
    if (other.partsVersion_ != null) {
      if (partsVersion_ == null) {
        partsVersion_ = new global::QTFL.PartsVersion();
      }
      PartsVersion.MergeFrom(other.PartsVersion);
    }
    if (other.dissociationInfo_ != null) {
      if (dissociationInfo_ == null) {
        dissociationInfo_ = new global::QTFL.DissociationInfo();
      }
      DissociationInfo.MergeFrom(other.DissociationInfo);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads tags until ReadTag returns 0, which happens at the end of the input. When called for a
    // nested message, it also happens at that message's length limit. Fields may arrive in any
    // order, and a scalar that appears twice keeps the value read last.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Tags not listed below are skipped. This covers field numbers this message lacks, such as
        // 50, and known numbers sent with a different wire type, since their tag differs (field 10
        // as length-delimited is 82, not 80). Skipped bytes are not kept, so writing the message
        // again does not reproduce them.
        default:
          input.SkipLastField();
          break;
        // 80 is the whole decoded tag: field 10 shifted left by three with wire type 0.
        case 80: {
          InstType = input.ReadInt32();
          break;
        }
        // The switch compares decoded tag values, so 160 matches the two raw bytes 160, 1 that
        // WriteTo emits for field 20.
        case 160: {
          PowerSupplyFrequencyHz = input.ReadUInt32();
          break;
        }
        case 240: {
          TargetVacuumDetectorHVONUPa = input.ReadUInt32();
          break;
        }
        case 320: {
          TargetVacuumFTHVONUPa = input.ReadUInt32();
          break;
        }
        case 480: {
          RotaryPumpUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 560: {
          RotaryPumpOilUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 640: {
          RotaryPumpFilterUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 720: {
          TurboPumpQPUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 800: {
          TurboPumpTOFUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 880: {
          DetectorUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 960: {
          HeatingGasHeaterSwitchTimes = input.ReadUInt32();
          break;
        }
        case 1040: {
          MainProbeHeaterSwitchTimes = input.ReadUInt32();
          break;
        }
        case 1120: {
          FlightTubeHVReedRelaySwitchTimes = input.ReadUInt32();
          break;
        }
        case 1200: {
          REF1HVReedRelaySwitchTimes = input.ReadUInt32();
          break;
        }
        case 1280: {
          CDSValveRotorSwitchTimes = input.ReadUInt32();
          break;
        }
        case 1360: {
          CDSValveStatorSwitchTimes = input.ReadUInt32();
          break;
        }
        case 1440: {
          DiverterValveRotorSwitchTimes = input.ReadUInt32();
          break;
        }
        case 1520: {
          DiverterValveStatorSwitchTimes = input.ReadUInt32();
          break;
        }
        // 1602 = 200 << 3 | 2, the length-delimited form. ReadString decodes the UTF-8 payload,
        // and the setter's null check cannot fail on it.
        case 1602: {
          SerialNumber = input.ReadString();
          break;
        }
        // Reuses an instance that is already present, so a date that occurs twice in the stream,
        // or that arrives after a MergeFrom(other), is merged rather than replaced.
        case 1682: {
          if (installationDate_ == null) {
            installationDate_ = new global::QTFL.RealTimeClock();
          }
          input.ReadMessage(installationDate_);
          break;
        }
        case 1760: {
          IsInstallationDateRegistered = input.ReadBool();
          break;
        }
        case 1842: {
          if (safeInspectionDate_ == null) {
            safeInspectionDate_ = new global::QTFL.RealTimeClock();
          }
          input.ReadMessage(safeInspectionDate_);
          break;
        }
        case 1920: {
          IsSafeInspectionDateRegistered = input.ReadBool();
          break;
        }
        case 2000: {
          IsSafeInspectionEnabled = input.ReadBool();
          break;
        }
        // 2081 = 260 << 3 | 1. A double sent as a varint would carry tag 2080 instead and be
        // skipped by the default branch.
        case 2081: {
          LeakCheckConductionRatioThreshold = input.ReadDouble();
          break;
        }
        case 2161: {
          LeakCheckConductionBase = input.ReadDouble();
          break;
        }
        case 2402: {
          if (heatingGasHeaterGain_ == null) {
            heatingGasHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(heatingGasHeaterGain_);
          break;
        }
        case 2480: {
          HeatingGasHeaterTempStableTh001C = input.ReadInt32();
          break;
        }
        case 2562: {
          if (mainProbeHeaterGain_ == null) {
            mainProbeHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(mainProbeHeaterGain_);
          break;
        }
        case 2640: {
          MainProbeHeaterTempStableTh001C = input.ReadInt32();
          break;
        }
        case 2722: {
          if (dLHeaterGain_ == null) {
            dLHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(dLHeaterGain_);
          break;
        }
        case 2800: {
          DLHeaterTempStableTh001C = input.ReadInt32();
          break;
        }
        case 2882: {
          if (blockHeaterGain_ == null) {
            blockHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(blockHeaterGain_);
          break;
        }
        case 2960: {
          BlockHeaterTempStableTh001C = input.ReadInt32();
          break;
        }
        case 3042: {
          if (q1RFCHeaterGain_ == null) {
            q1RFCHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(q1RFCHeaterGain_);
          break;
        }
        // Parses into an FTGain. A stream holding a PIDGain under field 400 would still be read
        // here, and any inner fields FTGain does not know would be skipped.
        case 3202: {
          if (flightTubeHeaterGain_ == null) {
            flightTubeHeaterGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.FTGain();
          }
          input.ReadMessage(flightTubeHeaterGain_);
          break;
        }
        case 4002: {
          if (nebulizingGasGain_ == null) {
            nebulizingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(nebulizingGasGain_);
          break;
        }
        case 4080: {
          NebulizingGasInitialITerm = input.ReadInt32();
          break;
        }
        case 4162: {
          if (heatingGasGain_ == null) {
            heatingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(heatingGasGain_);
          break;
        }
        case 4240: {
          HeatingGasInitialITerm = input.ReadInt32();
          break;
        }
        case 4322: {
          if (dryingGasGain_ == null) {
            dryingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(dryingGasGain_);
          break;
        }
        case 4400: {
          DryingGasInitialITerm = input.ReadInt32();
          break;
        }
        case 4482: {
          if (subNebulizingGasGain_ == null) {
            subNebulizingGasGain_ = new global::QTFL.QTFLNonVolatileMemoryStatus.Types.PIDGain();
          }
          input.ReadMessage(subNebulizingGasGain_);
          break;
        }
        case 4560: {
          SubNebulizingGasInitialITerm = input.ReadInt32();
          break;
        }
        // 5600 = 700 << 3. The value is read unsigned, so the same bytes as a signed field give a
        // different number for values at or above 2147483648.
        case 5600: {
          PullerOnDelayTimePositive64Ns = input.ReadUInt32();
          break;
        }
        case 5680: {
          PullerOnDelayTimeNegative64Ns = input.ReadUInt32();
          break;
        }
        case 6400: {
          PiraniGaugeWarningThresholdFirstUPa = input.ReadUInt32();
          break;
        }
        case 6480: {
          PiraniGaugeWarningThresholdSecondUPa = input.ReadUInt32();
          break;
        }
        case 7202: {
          if (partsVersion_ == null) {
            partsVersion_ = new global::QTFL.PartsVersion();
          }
          input.ReadMessage(partsVersion_);
          break;
        }
        // Last known tag, 910 << 3 | 2. Anything after it with an unknown tag falls to the default
        // branch.
        case 7282: {
          if (dissociationInfo_ == null) {
            dissociationInfo_ = new global::QTFL.DissociationInfo();
          }
          input.ReadMessage(dissociationInfo_);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the QTFLNonVolatileMemoryStatus message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    /// <summary>
    /// Gain set of three signed integers, shared by nine of the outer message's gain fields. Its
    /// field numbers 10, 20 and 30 give the same tag bytes as the outer message's first three
    /// fields. This causes no clash, because each message decodes its own bytes.
    /// </summary>
    public sealed class PIDGain : pb::IMessage<PIDGain> {
      private static readonly pb::MessageParser<PIDGain> _parser = new pb::MessageParser<PIDGain>(() => new PIDGain());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<PIDGain> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Entry 0 of the outer message's nested types. FTGain uses entry 1, so the two index
        // values must match the declaration order in the descriptor.
        get { return global::QTFL.QTFLNonVolatileMemoryStatus.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public PIDGain() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public PIDGain(PIDGain other) : this() {
        // All three gains are plain ints, so copying the values is a complete deep copy.
        pGain_ = other.pGain_;
        iGain_ = other.iGain_;
        dGain_ = other.dGain_;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public PIDGain Clone() {
        return new PIDGain(this);
      }

      /// <summary>Field number for the "P_Gain" field.</summary>
      public const int PGainFieldNumber = 10;
      /// <summary>
      /// Signed int32, field 10. A negative gain serializes as a ten-byte varint after the one-byte
      /// tag 80.
      /// </summary>
      private int pGain_;
      /// <summary>
      /// Pゲイン
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int PGain {
        get { return pGain_; }
        set {
          pGain_ = value;
        }
      }

      /// <summary>Field number for the "I_Gain" field.</summary>
      public const int IGainFieldNumber = 20;
      private int iGain_;
      /// <summary>
      /// Iゲイン
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int IGain {
        get { return iGain_; }
        set {
          iGain_ = value;
        }
      }

      /// <summary>Field number for the "D_Gain" field.</summary>
      public const int DGainFieldNumber = 30;
      private int dGain_;
      /// <summary>
      /// Dゲイン
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int DGain {
        get { return dGain_; }
        set {
          dGain_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as PIDGain);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(PIDGain other) {
        // Same null and reference shortcuts as the outer Equals, then a value comparison of the
        // three gains.
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (PGain != other.PGain) return false;
        if (IGain != other.IGain) return false;
        if (DGain != other.DGain) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // Starts at 1 and XORs the non-zero gains. Gains of 2, 0 and 2 cancel out to 1 ^ 2 ^ 2 =
        // 1, the same hash as an all-zero gain, which is allowed since hashes only need to agree
        // for equal objects.
        int hash = 1;
        if (PGain != 0) hash ^= PGain.GetHashCode();
        if (IGain != 0) hash ^= IGain.GetHashCode();
        if (DGain != 0) hash ^= DGain.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // Writes only non-zero gains, in P, I, D order. An all-zero PIDGain writes nothing, and
        // the outer message then records it as a zero-length nested message.
        if (PGain != 0) {
          output.WriteRawTag(80);
          output.WriteInt32(PGain);
        }
        if (IGain != 0) {
          output.WriteRawTag(160, 1);
          output.WriteInt32(IGain);
        }
        if (DGain != 0) {
          output.WriteRawTag(240, 1);
          output.WriteInt32(DGain);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        // With PGain 5, IGain 0 and DGain 2 the size is (1 + 1) + (2 + 1) = 5, matching the bytes
        // 80, 5, 240, 1, 2.
        if (PGain != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(PGain);
        }
        if (IGain != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(IGain);
        }
        if (DGain != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(DGain);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(PIDGain other) {
        // Null is ignored. Non-zero source gains overwrite, and zero gains in the source leave the
        // local values as they are.
        if (other == null) {
          return;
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
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Stops at the nested length limit set by the outer ReadMessage, or at the end of input
        // when parsed on its own. Unknown tags are skipped and lost.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            case 80: {
              PGain = input.ReadInt32();
              break;
            }
            case 160: {
              IGain = input.ReadInt32();
              break;
            }
            case 240: {
              DGain = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Flat set of twenty-one integer parameters with no nested messages, used only by the outer
    /// FlightTubeHeaterGain field. It has the same default-skipping, merge and hash rules as
    /// PIDGain. Its field numbers run from 10 to 210 in steps of 10.
    /// </summary>
    public sealed class FTGain : pb::IMessage<FTGain> {
      private static readonly pb::MessageParser<FTGain> _parser = new pb::MessageParser<FTGain>(() => new FTGain());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<FTGain> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Entry 1 of the outer message's nested types, right after PIDGain.
        get { return global::QTFL.QTFLNonVolatileMemoryStatus.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public FTGain() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public FTGain(FTGain other) : this() {
        // Every field is an int or uint, so copying the values gives a complete independent copy.
        propotionalTerm01_ = other.propotionalTerm01_;
        etaTerm01_ = other.etaTerm01_;
        a110001_ = other.a110001_;
        a120001_ = other.a120001_;
        a210001_ = other.a210001_;
        a220001_ = other.a220001_;
        b10001_ = other.b10001_;
        b20001_ = other.b20001_;
        gOffSetUpMW_ = other.gOffSetUpMW_;
        gOffSetDownMW_ = other.gOffSetDownMW_;
        gMaxUpMW_ = other.gMaxUpMW_;
        gMaxDownMW_ = other.gMaxDownMW_;
        gMaxRHMW_ = other.gMaxRHMW_;
        rHProportionalGain01_ = other.rHProportionalGain01_;
        rHFrontTempWeight01Pct_ = other.rHFrontTempWeight01Pct_;
        rHBackTempWeight01Pct_ = other.rHBackTempWeight01Pct_;
        atmTauMs_ = other.atmTauMs_;
        vacTauMs_ = other.vacTauMs_;
        estimatedTempCycleMs_ = other.estimatedTempCycleMs_;
        overHeatThreshold001C_ = other.overHeatThreshold001C_;
        overHeatCountThresholdMs_ = other.overHeatCountThresholdMs_;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public FTGain Clone() {
        return new FTGain(this);
      }

      /// <summary>Field number for the "PropotionalTerm01" field.</summary>
      public const int PropotionalTerm01FieldNumber = 10;
      /// <summary>
      /// Field 10, signed, with the one-byte tag 80. It is the only FTGain field whose tag costs
      /// one byte in CalculateSize; the other twenty cost two.
      /// </summary>
      private int propotionalTerm01_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int PropotionalTerm01 {
        get { return propotionalTerm01_; }
        set {
          propotionalTerm01_ = value;
        }
      }

      /// <summary>Field number for the "EtaTerm01" field.</summary>
      public const int EtaTerm01FieldNumber = 20;
      private int etaTerm01_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int EtaTerm01 {
        get { return etaTerm01_; }
        set {
          etaTerm01_ = value;
        }
      }

      /// <summary>Field number for the "A_11_0001" field.</summary>
      public const int A110001FieldNumber = 30;
      /// <summary>
      /// The A and B fields are signed int32 values with field numbers 30 through 80. Each can be
      /// negative, at a cost of ten varint bytes.
      /// </summary>
      private int a110001_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int A110001 {
        get { return a110001_; }
        set {
          a110001_ = value;
        }
      }

      /// <summary>Field number for the "A_12_0001" field.</summary>
      public const int A120001FieldNumber = 40;
      private int a120001_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int A120001 {
        get { return a120001_; }
        set {
          a120001_ = value;
        }
      }

      /// <summary>Field number for the "A_21_0001" field.</summary>
      public const int A210001FieldNumber = 50;
      private int a210001_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int A210001 {
        get { return a210001_; }
        set {
          a210001_ = value;
        }
      }

      /// <summary>Field number for the "A_22_0001" field.</summary>
      public const int A220001FieldNumber = 60;
      private int a220001_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int A220001 {
        get { return a220001_; }
        set {
          a220001_ = value;
        }
      }

      /// <summary>Field number for the "B_1_0001" field.</summary>
      public const int B10001FieldNumber = 70;
      private int b10001_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int B10001 {
        get { return b10001_; }
        set {
          b10001_ = value;
        }
      }

      /// <summary>Field number for the "B_2_0001" field.</summary>
      public const int B20001FieldNumber = 80;
      private int b20001_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int B20001 {
        get { return b20001_; }
        set {
          b20001_ = value;
        }
      }

      /// <summary>Field number for the "GOffSetUpMW" field.</summary>
      public const int GOffSetUpMWFieldNumber = 90;
      /// <summary>
      /// The G fields are signed int32 values with field numbers 90 through 130. Their tags start
      /// at 720, written as 208, 5.
      /// </summary>
      private int gOffSetUpMW_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int GOffSetUpMW {
        get { return gOffSetUpMW_; }
        set {
          gOffSetUpMW_ = value;
        }
      }

      /// <summary>Field number for the "GOffSetDownMW" field.</summary>
      public const int GOffSetDownMWFieldNumber = 100;
      private int gOffSetDownMW_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int GOffSetDownMW {
        get { return gOffSetDownMW_; }
        set {
          gOffSetDownMW_ = value;
        }
      }

      /// <summary>Field number for the "GMaxUpMW" field.</summary>
      public const int GMaxUpMWFieldNumber = 110;
      private int gMaxUpMW_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int GMaxUpMW {
        get { return gMaxUpMW_; }
        set {
          gMaxUpMW_ = value;
        }
      }

      /// <summary>Field number for the "GMaxDownMW" field.</summary>
      public const int GMaxDownMWFieldNumber = 120;
      private int gMaxDownMW_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int GMaxDownMW {
        get { return gMaxDownMW_; }
        set {
          gMaxDownMW_ = value;
        }
      }

      /// <summary>Field number for the "GMaxRHMW" field.</summary>
      public const int GMaxRHMWFieldNumber = 130;
      private int gMaxRHMW_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int GMaxRHMW {
        get { return gMaxRHMW_; }
        set {
          gMaxRHMW_ = value;
        }
      }

      /// <summary>Field number for the "RHProportionalGain01" field.</summary>
      public const int RHProportionalGain01FieldNumber = 140;
      /// <summary>
      /// Field 140, signed, tag 1120, written as 224, 8.
      /// </summary>
      private int rHProportionalGain01_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int RHProportionalGain01 {
        get { return rHProportionalGain01_; }
        set {
          rHProportionalGain01_ = value;
        }
      }

      /// <summary>Field number for the "RHFrontTempWeight01Pct" field.</summary>
      public const int RHFrontTempWeight01PctFieldNumber = 150;
      /// <summary>
      /// The front and back values are separate fields with no constraint between them here. Field
      /// 150 gives tag 1200.
      /// </summary>
      private int rHFrontTempWeight01Pct_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int RHFrontTempWeight01Pct {
        get { return rHFrontTempWeight01Pct_; }
        set {
          rHFrontTempWeight01Pct_ = value;
        }
      }

      /// <summary>Field number for the "RHBackTempWeight01Pct" field.</summary>
      public const int RHBackTempWeight01PctFieldNumber = 160;
      private int rHBackTempWeight01Pct_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int RHBackTempWeight01Pct {
        get { return rHBackTempWeight01Pct_; }
        set {
          rHBackTempWeight01Pct_ = value;
        }
      }

      /// <summary>Field number for the "AtmTauMs" field.</summary>
      public const int AtmTauMsFieldNumber = 170;
      /// <summary>
      /// Unsigned, so the value can never be negative and always uses the shorter unsigned varint.
      /// Field 170 gives tag 1360, written as 208, 10.
      /// </summary>
      private uint atmTauMs_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint AtmTauMs {
        get { return atmTauMs_; }
        set {
          atmTauMs_ = value;
        }
      }

      /// <summary>Field number for the "VacTauMs" field.</summary>
      public const int VacTauMsFieldNumber = 180;
      /// <summary>
      /// Field 180, unsigned, tag 1440, written as 160, 11.
      /// </summary>
      private uint vacTauMs_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint VacTauMs {
        get { return vacTauMs_; }
        set {
          vacTauMs_ = value;
        }
      }

      /// <summary>Field number for the "EstimatedTempCycleMs" field.</summary>
      public const int EstimatedTempCycleMsFieldNumber = 190;
      /// <summary>
      /// Field 190, unsigned, tag 1520, written as 240, 11.
      /// </summary>
      private uint estimatedTempCycleMs_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint EstimatedTempCycleMs {
        get { return estimatedTempCycleMs_; }
        set {
          estimatedTempCycleMs_ = value;
        }
      }

      /// <summary>Field number for the "OverHeatThreshold001C" field.</summary>
      public const int OverHeatThreshold001CFieldNumber = 200;
      /// <summary>
      /// Signed int32, field 200, tag 1600, written as 192, 12. The outer message uses field 200
      /// for its string, but each message decodes its own tags, so the numbers never meet.
      /// </summary>
      private int overHeatThreshold001C_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int OverHeatThreshold001C {
        get { return overHeatThreshold001C_; }
        set {
          overHeatThreshold001C_ = value;
        }
      }

      /// <summary>Field number for the "OverHeatCountThresholdMs" field.</summary>
      public const int OverHeatCountThresholdMsFieldNumber = 210;
      /// <summary>
      /// Field 210, unsigned, tag 1680, written as 144, 13. It is the highest FTGain field and the
      /// last one written.
      /// </summary>
      private uint overHeatCountThresholdMs_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint OverHeatCountThresholdMs {
        get { return overHeatCountThresholdMs_; }
        set {
          overHeatCountThresholdMs_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as FTGain);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(FTGain other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares all twenty-one fields in field-number order and returns false at the first
        // difference.
        if (PropotionalTerm01 != other.PropotionalTerm01) return false;
        if (EtaTerm01 != other.EtaTerm01) return false;
        if (A110001 != other.A110001) return false;
        if (A120001 != other.A120001) return false;
        if (A210001 != other.A210001) return false;
        if (A220001 != other.A220001) return false;
        if (B10001 != other.B10001) return false;
        if (B20001 != other.B20001) return false;
        if (GOffSetUpMW != other.GOffSetUpMW) return false;
        if (GOffSetDownMW != other.GOffSetDownMW) return false;
        if (GMaxUpMW != other.GMaxUpMW) return false;
        if (GMaxDownMW != other.GMaxDownMW) return false;
        if (GMaxRHMW != other.GMaxRHMW) return false;
        if (RHProportionalGain01 != other.RHProportionalGain01) return false;
        if (RHFrontTempWeight01Pct != other.RHFrontTempWeight01Pct) return false;
        if (RHBackTempWeight01Pct != other.RHBackTempWeight01Pct) return false;
        if (AtmTauMs != other.AtmTauMs) return false;
        if (VacTauMs != other.VacTauMs) return false;
        if (EstimatedTempCycleMs != other.EstimatedTempCycleMs) return false;
        if (OverHeatThreshold001C != other.OverHeatThreshold001C) return false;
        if (OverHeatCountThresholdMs != other.OverHeatCountThresholdMs) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // XOR of the hashes of non-zero fields, starting at 1. Zero fields add nothing, which
        // keeps equal instances hashing the same.
        int hash = 1;
        if (PropotionalTerm01 != 0) hash ^= PropotionalTerm01.GetHashCode();
        if (EtaTerm01 != 0) hash ^= EtaTerm01.GetHashCode();
        if (A110001 != 0) hash ^= A110001.GetHashCode();
        if (A120001 != 0) hash ^= A120001.GetHashCode();
        if (A210001 != 0) hash ^= A210001.GetHashCode();
        if (A220001 != 0) hash ^= A220001.GetHashCode();
        if (B10001 != 0) hash ^= B10001.GetHashCode();
        if (B20001 != 0) hash ^= B20001.GetHashCode();
        if (GOffSetUpMW != 0) hash ^= GOffSetUpMW.GetHashCode();
        if (GOffSetDownMW != 0) hash ^= GOffSetDownMW.GetHashCode();
        if (GMaxUpMW != 0) hash ^= GMaxUpMW.GetHashCode();
        if (GMaxDownMW != 0) hash ^= GMaxDownMW.GetHashCode();
        if (GMaxRHMW != 0) hash ^= GMaxRHMW.GetHashCode();
        if (RHProportionalGain01 != 0) hash ^= RHProportionalGain01.GetHashCode();
        if (RHFrontTempWeight01Pct != 0) hash ^= RHFrontTempWeight01Pct.GetHashCode();
        if (RHBackTempWeight01Pct != 0) hash ^= RHBackTempWeight01Pct.GetHashCode();
        if (AtmTauMs != 0) hash ^= AtmTauMs.GetHashCode();
        if (VacTauMs != 0) hash ^= VacTauMs.GetHashCode();
        if (EstimatedTempCycleMs != 0) hash ^= EstimatedTempCycleMs.GetHashCode();
        if (OverHeatThreshold001C != 0) hash ^= OverHeatThreshold001C.GetHashCode();
        if (OverHeatCountThresholdMs != 0) hash ^= OverHeatCountThresholdMs.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // Writes each non-zero field in ascending field-number order. Every write has a matching
        // term in CalculateSize that the outer message's length prefix relies on.
        if (PropotionalTerm01 != 0) {
          output.WriteRawTag(80);
          output.WriteInt32(PropotionalTerm01);
        }
        if (EtaTerm01 != 0) {
          output.WriteRawTag(160, 1);
          output.WriteInt32(EtaTerm01);
        }
        if (A110001 != 0) {
          output.WriteRawTag(240, 1);
          output.WriteInt32(A110001);
        }
        if (A120001 != 0) {
          output.WriteRawTag(192, 2);
          output.WriteInt32(A120001);
        }
        if (A210001 != 0) {
          output.WriteRawTag(144, 3);
          output.WriteInt32(A210001);
        }
        if (A220001 != 0) {
          output.WriteRawTag(224, 3);
          output.WriteInt32(A220001);
        }
        if (B10001 != 0) {
          output.WriteRawTag(176, 4);
          output.WriteInt32(B10001);
        }
        if (B20001 != 0) {
          output.WriteRawTag(128, 5);
          output.WriteInt32(B20001);
        }
        if (GOffSetUpMW != 0) {
          output.WriteRawTag(208, 5);
          output.WriteInt32(GOffSetUpMW);
        }
        if (GOffSetDownMW != 0) {
          output.WriteRawTag(160, 6);
          output.WriteInt32(GOffSetDownMW);
        }
        if (GMaxUpMW != 0) {
          output.WriteRawTag(240, 6);
          output.WriteInt32(GMaxUpMW);
        }
        if (GMaxDownMW != 0) {
          output.WriteRawTag(192, 7);
          output.WriteInt32(GMaxDownMW);
        }
        if (GMaxRHMW != 0) {
          output.WriteRawTag(144, 8);
          output.WriteInt32(GMaxRHMW);
        }
        if (RHProportionalGain01 != 0) {
          output.WriteRawTag(224, 8);
          output.WriteInt32(RHProportionalGain01);
        }
        if (RHFrontTempWeight01Pct != 0) {
          output.WriteRawTag(176, 9);
          output.WriteInt32(RHFrontTempWeight01Pct);
        }
        if (RHBackTempWeight01Pct != 0) {
          output.WriteRawTag(128, 10);
          output.WriteInt32(RHBackTempWeight01Pct);
        }
        if (AtmTauMs != 0) {
          output.WriteRawTag(208, 10);
          output.WriteUInt32(AtmTauMs);
        }
        if (VacTauMs != 0) {
          output.WriteRawTag(160, 11);
          output.WriteUInt32(VacTauMs);
        }
        if (EstimatedTempCycleMs != 0) {
          output.WriteRawTag(240, 11);
          output.WriteUInt32(EstimatedTempCycleMs);
        }
        if (OverHeatThreshold001C != 0) {
          output.WriteRawTag(192, 12);
          output.WriteInt32(OverHeatThreshold001C);
        }
        if (OverHeatCountThresholdMs != 0) {
          output.WriteRawTag(144, 13);
          output.WriteUInt32(OverHeatCountThresholdMs);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        // Tag cost is 1 for field 10 and 2 for all others, since tags 160 to 1680 fit in two
        // varint bytes. Three uint32 fields set to 1000 would add 3 × (2 + 2) = 12.
        if (PropotionalTerm01 != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(PropotionalTerm01);
        }
        if (EtaTerm01 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(EtaTerm01);
        }
        if (A110001 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(A110001);
        }
        if (A120001 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(A120001);
        }
        if (A210001 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(A210001);
        }
        if (A220001 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(A220001);
        }
        if (B10001 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(B10001);
        }
        if (B20001 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(B20001);
        }
        if (GOffSetUpMW != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(GOffSetUpMW);
        }
        if (GOffSetDownMW != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(GOffSetDownMW);
        }
        if (GMaxUpMW != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(GMaxUpMW);
        }
        if (GMaxDownMW != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(GMaxDownMW);
        }
        if (GMaxRHMW != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(GMaxRHMW);
        }
        if (RHProportionalGain01 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(RHProportionalGain01);
        }
        if (RHFrontTempWeight01Pct != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(RHFrontTempWeight01Pct);
        }
        if (RHBackTempWeight01Pct != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(RHBackTempWeight01Pct);
        }
        if (AtmTauMs != 0) {
          size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AtmTauMs);
        }
        if (VacTauMs != 0) {
          size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacTauMs);
        }
        if (EstimatedTempCycleMs != 0) {
          size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EstimatedTempCycleMs);
        }
        if (OverHeatThreshold001C != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(OverHeatThreshold001C);
        }
        if (OverHeatCountThresholdMs != 0) {
          size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OverHeatCountThresholdMs);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(FTGain other) {
        // Null is ignored. Each non-zero source field overwrites, and zero source fields never
        // clear local ones.
        if (other == null) {
          return;
        }
        if (other.PropotionalTerm01 != 0) {
          PropotionalTerm01 = other.PropotionalTerm01;
        }
        if (other.EtaTerm01 != 0) {
          EtaTerm01 = other.EtaTerm01;
        }
        if (other.A110001 != 0) {
          A110001 = other.A110001;
        }
        if (other.A120001 != 0) {
          A120001 = other.A120001;
        }
        if (other.A210001 != 0) {
          A210001 = other.A210001;
        }
        if (other.A220001 != 0) {
          A220001 = other.A220001;
        }
        if (other.B10001 != 0) {
          B10001 = other.B10001;
        }
        if (other.B20001 != 0) {
          B20001 = other.B20001;
        }
        if (other.GOffSetUpMW != 0) {
          GOffSetUpMW = other.GOffSetUpMW;
        }
        if (other.GOffSetDownMW != 0) {
          GOffSetDownMW = other.GOffSetDownMW;
        }
        if (other.GMaxUpMW != 0) {
          GMaxUpMW = other.GMaxUpMW;
        }
        if (other.GMaxDownMW != 0) {
          GMaxDownMW = other.GMaxDownMW;
        }
        if (other.GMaxRHMW != 0) {
          GMaxRHMW = other.GMaxRHMW;
        }
        if (other.RHProportionalGain01 != 0) {
          RHProportionalGain01 = other.RHProportionalGain01;
        }
        if (other.RHFrontTempWeight01Pct != 0) {
          RHFrontTempWeight01Pct = other.RHFrontTempWeight01Pct;
        }
        if (other.RHBackTempWeight01Pct != 0) {
          RHBackTempWeight01Pct = other.RHBackTempWeight01Pct;
        }
        if (other.AtmTauMs != 0) {
          AtmTauMs = other.AtmTauMs;
        }
        if (other.VacTauMs != 0) {
          VacTauMs = other.VacTauMs;
        }
        if (other.EstimatedTempCycleMs != 0) {
          EstimatedTempCycleMs = other.EstimatedTempCycleMs;
        }
        if (other.OverHeatThreshold001C != 0) {
          OverHeatThreshold001C = other.OverHeatThreshold001C;
        }
        if (other.OverHeatCountThresholdMs != 0) {
          OverHeatCountThresholdMs = other.OverHeatCountThresholdMs;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Reads until the nested length limit or end of input. A repeated field keeps the last
        // value read, and tags not listed are skipped and dropped.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            case 80: {
              PropotionalTerm01 = input.ReadInt32();
              break;
            }
            case 160: {
              EtaTerm01 = input.ReadInt32();
              break;
            }
            case 240: {
              A110001 = input.ReadInt32();
              break;
            }
            case 320: {
              A120001 = input.ReadInt32();
              break;
            }
            case 400: {
              A210001 = input.ReadInt32();
              break;
            }
            case 480: {
              A220001 = input.ReadInt32();
              break;
            }
            case 560: {
              B10001 = input.ReadInt32();
              break;
            }
            case 640: {
              B20001 = input.ReadInt32();
              break;
            }
            case 720: {
              GOffSetUpMW = input.ReadInt32();
              break;
            }
            case 800: {
              GOffSetDownMW = input.ReadInt32();
              break;
            }
            case 880: {
              GMaxUpMW = input.ReadInt32();
              break;
            }
            case 960: {
              GMaxDownMW = input.ReadInt32();
              break;
            }
            case 1040: {
              GMaxRHMW = input.ReadInt32();
              break;
            }
            case 1120: {
              RHProportionalGain01 = input.ReadInt32();
              break;
            }
            case 1200: {
              RHFrontTempWeight01Pct = input.ReadInt32();
              break;
            }
            case 1280: {
              RHBackTempWeight01Pct = input.ReadInt32();
              break;
            }
            case 1360: {
              AtmTauMs = input.ReadUInt32();
              break;
            }
            case 1440: {
              VacTauMs = input.ReadUInt32();
              break;
            }
            case 1520: {
              EstimatedTempCycleMs = input.ReadUInt32();
              break;
            }
            // 1600 = 200 << 3 with wire type 0. The outer message's 1602 for field 200 is a
            // different tag in a different switch.
            case 1600: {
              OverHeatThreshold001C = input.ReadInt32();
              break;
            }
            case 1680: {
              OverHeatCountThresholdMs = input.ReadUInt32();
              break;
            }
          }
        }
      }

    }

  }
  #endregion

}

#endregion

}

#endregion Designer generated code
