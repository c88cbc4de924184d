/*
 * Holds one instrument configuration record as a Google.Protobuf message and moves it between
 * object form and the binary wire format. Each field sits in a private backing field behind a
 * property. WriteTo, CalculateSize, Equals, GetHashCode and both MergeFrom overloads walk the same
 * field list in ascending field-number order, and all of them except Equals treat zero, false and
 * the empty string as "not present": such values are never written and never override anything on
 * merge. Parsing goes through the static parser, which builds an empty instance and fills it
 * through MergeFrom(CodedInputStream). Create supplies a populated starting configuration stamped
 * with CurrentVersion, and the GetParamID helpers turn proto field names into identifier strings
 * through the message descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Messages
  /// <summary>
  /// Message type whose properties match the field-number constants below. Zero-valued fields are
  /// dropped on the wire, so a decoded message cannot tell a field sent as 0, false or "" from one
  /// that was never sent. Any new field has to be added to the copy constructor, Equals,
  /// GetHashCode, WriteTo, CalculateSize and both MergeFrom methods together, or those methods fall
  /// out of step.
  /// </summary>
  public sealed class ConfigInformationMIVILIA : pb::IMessage<ConfigInformationMIVILIA> {
    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 5;

    /// <summary>Field number for the "detector_name" field.</summary>
    public const int DetectorNameFieldNumber = 10;

    /// <summary>Field number for the "serial_no" field.</summary>
    public const int SerialNoFieldNumber = 20;

    /// <summary>Field number for the "fw_ver" field.</summary>
    public const int FwVerFieldNumber = 30;

    /// <summary>Field number for the "device_type" field.</summary>
    public const int DeviceTypeFieldNumber = 35;

    /// <summary>Field number for the "device_name" field.</summary>
    public const int DeviceNameFieldNumber = 37;

    /// <summary>Field number for the "make_date" field.</summary>
    public const int MakeDateFieldNumber = 40;

    /// <summary>Field number for the "operating_name" field.</summary>
    public const int OperatingNameFieldNumber = 45;

    /// <summary>Field number for the "operating_mode" field.</summary>
    public const int OperatingModeFieldNumber = 46;

    /// <summary>Field number for the "operating_device_type" field.</summary>
    public const int OperatingDeviceTypeFieldNumber = 47;

    /// <summary>Field number for the "unit_id" field.</summary>
    public const int UnitIdFieldNumber = 50;

    /// <summary>Field number for the "uses_cid_gas" field.</summary>
    public const int UsesCidGasFieldNumber = 60;

    /// <summary>Field number for the "cid_gas_press_pa" field.</summary>
    public const int CidGasPressPaFieldNumber = 70;

    /// <summary>Field number for the "ion_source" field.</summary>
    public const int IonSourceFieldNumber = 80;

    /// <summary>Field number for the "ion_source_temp_celsius" field.</summary>
    public const int IonSourceTempCelsiusFieldNumber = 90;

    /// <summary>Field number for the "filament1_type" field.</summary>
    public const int Filament1TypeFieldNumber = 101;

    /// <summary>Field number for the "filament2_type" field.</summary>
    public const int Filament2TypeFieldNumber = 111;

    /// <summary>Field number for the "reagent_gas1" field.</summary>
    public const int ReagentGas1FieldNumber = 120;

    /// <summary>Field number for the "reagent_gas2" field.</summary>
    public const int ReagentGas2FieldNumber = 130;

    /// <summary>Field number for the "tmp" field.</summary>
    public const int TmpFieldNumber = 140;

    /// <summary>Field number for the "tmp_name" field.</summary>
    public const int TmpNameFieldNumber = 145;

    /// <summary>Field number for the "foreline_pump" field.</summary>
    public const int ForelinePumpFieldNumber = 150;

    /// <summary>Field number for the "foreline_pump2" field.</summary>
    public const int ForelinePump2FieldNumber = 152;

    /// <summary>Field number for the "foreline_pump1_name" field.</summary>
    public const int ForelinePump1NameFieldNumber = 154;

    /// <summary>Field number for the "foreline_pump2_name" field.</summary>
    public const int ForelinePump2NameFieldNumber = 156;

    /// <summary>Field number for the "pg_connected" field.</summary>
    public const int PgConnectedFieldNumber = 161;

    /// <summary>Field number for the "ig_connected" field.</summary>
    public const int IgConnectedFieldNumber = 171;

    /// <summary>Field number for the "di_device_name" field.</summary>
    public const int DiDeviceNameFieldNumber = 181;

    /// <summary>Field number for the "uses_di" field.</summary>
    public const int UsesDiFieldNumber = 185;

    /// <summary>Field number for the "vacuum_unit" field.</summary>
    public const int VacuumUnitFieldNumber = 190;

    /// <summary>Field number for the "run_at_result" field.</summary>
    public const int RunAtResultFieldNumber = 200;

    /// <summary>Field number for the "sys_std_filament1_time_hour" field.</summary>
    public const int SysStdFilament1TimeHourFieldNumber = 220;

    /// <summary>Field number for the "sys_std_filament2_time_hour" field.</summary>
    public const int SysStdFilament2TimeHourFieldNumber = 230;

    /// <summary>Field number for the "sys_std_ion_source_time_hour" field.</summary>
    public const int SysStdIonSourceTimeHourFieldNumber = 240;

    /// <summary>Field number for the "sys_std_detector_time_hour" field.</summary>
    public const int SysStdDetectorTimeHourFieldNumber = 250;

    /// <summary>Field number for the "sys_std_fp_time_hour" field.</summary>
    public const int SysStdFpTimeHourFieldNumber = 260;

    /// <summary>Field number for the "sys_std_fp_oil_time_hour" field.</summary>
    public const int SysStdFpOilTimeHourFieldNumber = 270;

    /// <summary>Field number for the "sys_std_noise_level" field.</summary>
    public const int SysStdNoiseLevelFieldNumber = 280;

    /// <summary>Field number for the "sys_std_vacuum_leak_0_01x" field.</summary>
    public const int SysStdVacuumLeak001XFieldNumber = 290;

    /// <summary>Field number for the "sys_std_mass_pattern_gap_0_01unit" field.</summary>
    public const int SysStdMassPatternGap001UnitFieldNumber = 310;

    /// <summary>Field number for the "sys_std_fwhm_0_01unit" field.</summary>
    public const int SysStdFwhm001UnitFieldNumber = 320;

    /// <summary>Field number for the "tune_std_fwhm_0_01unit" field.</summary>
    public const int TuneStdFwhm001UnitFieldNumber = 350;

    /// <summary>Field number for the "tune_std_mass_pattern_gap_0_05unit" field.</summary>
    public const int TuneStdMassPatternGap005UnitFieldNumber = 360;

    /// <summary>Field number for the "tune_std_emhv_0_01kv" field.</summary>
    public const int TuneStdEmhv001KvFieldNumber = 370;

    /// <summary>Field number for the "tune_std_relative_int_0_01x" field.</summary>
    public const int TuneStdRelativeInt001XFieldNumber = 380;

    /// <summary>Field number for the "tune_std_vacuum_leak_0_01x" field.</summary>
    public const int TuneStdVacuumLeak001XFieldNumber = 390;

    /// <summary>Field number for the "uses_instrument" field.</summary>
    public const int UsesInstrumentFieldNumber = 500;

    /// <summary>Field number for the "is_modified" field.</summary>
    public const int IsModifiedFieldNumber = 520;

    /// <summary>Field number for the "reagent_gas_valve" field.</summary>
    public const int ReagentGasValveFieldNumber = 540;

    /// <summary>Field number for the "nci_power" field.</summary>
    public const int NciPowerFieldNumber = 550;

    /// <summary>
    /// Static entry point for parsing. Each ParseFrom call on it creates a fresh instance through
    /// the factory in _parser and then merges the input into it, so every parse starts from
    /// all-default values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigInformationMIVILIA> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 binds this class to the first message type listed in the reflection class's file
      // descriptor. Reordering the messages there would point this class, and every GetParamID
      // helper, at another message's field layout.
      get { return global::Calvetix.MIVILIA.MIVILIAConfigInformationReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface implementation sends generic protobuf code that holds only an
      // IMessage to the same static descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// Every string field starts as "" rather than null, and every string setter rejects null.
    /// Because of that, WriteTo, CalculateSize, GetHashCode and MergeFrom can read .Length without
    /// a null check.
    /// </summary>
    private string detectorName_ = "";
    private string serialNo_ = "";
    private string fwVer_ = "";
    private string deviceName_ = "";
    private string operatingName_ = "";
    private string unitId_ = "";
    private string tmpName_ = "";
    private string forelinePump1Name_ = "";
    private string forelinePump2Name_ = "";
    private string diDeviceName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInformationMIVILIA() {
      // Leaves every field at its default: zero, false, empty string, or enum value 0. Create is
      // the method that fills in a working configuration.
      OnConstruction();
    }

    /// <summary>
    /// Empty hook. The copy constructor also reaches it, through its this() call.
    /// </summary>
    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInformationMIVILIA(ConfigInformationMIVILIA other) : this() {
      // Copies every backing field in turn. All of them are value types or immutable strings, so
      // later changes to the copy never show up in the source.
      version_ = other.version_;
      detectorName_ = other.detectorName_;
      serialNo_ = other.serialNo_;
      fwVer_ = other.fwVer_;
      deviceType_ = other.deviceType_;
      deviceName_ = other.deviceName_;
      makeDate_ = other.makeDate_;
      operatingName_ = other.operatingName_;
      operatingMode_ = other.operatingMode_;
      operatingDeviceType_ = other.operatingDeviceType_;
      unitId_ = other.unitId_;
      usesCidGas_ = other.usesCidGas_;
      cidGasPressPa_ = other.cidGasPressPa_;
      ionSource_ = other.ionSource_;
      ionSourceTempCelsius_ = other.ionSourceTempCelsius_;
      filament1Type_ = other.filament1Type_;
      filament2Type_ = other.filament2Type_;
      reagentGas1_ = other.reagentGas1_;
      reagentGas2_ = other.reagentGas2_;
      tmp_ = other.tmp_;
      tmpName_ = other.tmpName_;
      forelinePump_ = other.forelinePump_;
      forelinePump2_ = other.forelinePump2_;
      forelinePump1Name_ = other.forelinePump1Name_;
      forelinePump2Name_ = other.forelinePump2Name_;
      pgConnected_ = other.pgConnected_;
      igConnected_ = other.igConnected_;
      diDeviceName_ = other.diDeviceName_;
      usesDi_ = other.usesDi_;
      vacuumUnit_ = other.vacuumUnit_;
      runAtResult_ = other.runAtResult_;
      sysStdFilament1TimeHour_ = other.sysStdFilament1TimeHour_;
      sysStdFilament2TimeHour_ = other.sysStdFilament2TimeHour_;
      sysStdIonSourceTimeHour_ = other.sysStdIonSourceTimeHour_;
      sysStdDetectorTimeHour_ = other.sysStdDetectorTimeHour_;
      sysStdFpTimeHour_ = other.sysStdFpTimeHour_;
      sysStdFpOilTimeHour_ = other.sysStdFpOilTimeHour_;
      sysStdNoiseLevel_ = other.sysStdNoiseLevel_;
      sysStdVacuumLeak001X_ = other.sysStdVacuumLeak001X_;
      sysStdMassPatternGap001Unit_ = other.sysStdMassPatternGap001Unit_;
      sysStdFwhm001Unit_ = other.sysStdFwhm001Unit_;
      tuneStdFwhm001Unit_ = other.tuneStdFwhm001Unit_;
      tuneStdMassPatternGap005Unit_ = other.tuneStdMassPatternGap005Unit_;
      tuneStdEmhv001Kv_ = other.tuneStdEmhv001Kv_;
      tuneStdRelativeInt001X_ = other.tuneStdRelativeInt001X_;
      tuneStdVacuumLeak001X_ = other.tuneStdVacuumLeak001X_;
      usesInstrument_ = other.usesInstrument_;
      isModified_ = other.isModified_;
      reagentGasValve_ = other.reagentGasValve_;
      nciPower_ = other.nciPower_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInformationMIVILIA Clone() {
      // Returns an independent copy by way of the copy constructor.
      return new ConfigInformationMIVILIA(this);
    }

    /// <summary>
    /// Format version carried as field 5. Create sets it to CurrentVersion. A value of 0 is never
    /// written, so an input without field 5 decodes to Version 0.
    /// </summary>
    private uint version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DetectorName {
      get { return detectorName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. An empty string is accepted and then
        // counts as absent when serializing, hashing and merging. Create sets this field to "MS",
        // so records built by Create always carry it.
        detectorName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SerialNo {
      get { return serialNo_; }
      set {
        // Same null rule as DetectorName. Field 20 is above 15, so its tag takes two bytes on the
        // wire instead of one.
        serialNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FwVer {
      get { return fwVer_; }
      set {
        fwVer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Enum backing fields can hold any int read from the wire, because the C# cast in MergeFrom
    /// does not restrict the value to declared members. Value 0 counts as unset in every
    /// serialization path.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DeviceTypeMSNT deviceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DeviceTypeMSNT DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceName {
      get { return deviceName_; }
      set {
        deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Signed 64-bit value written with WriteInt64, so a negative number takes the full ten-byte
    /// varint. Create leaves it at 0, which keeps it off the wire.
    /// </summary>
    private long makeDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MakeDate {
      get { return makeDate_; }
      set {
        makeDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OperatingName {
      get { return operatingName_; }
      set {
        operatingName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Create does not assign this field or OperatingDeviceType, so both keep enum value 0 and are
    /// left out of the serialized bytes until a caller sets them.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.OperatingModeMSNT operatingMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.OperatingModeMSNT OperatingMode {
      get { return operatingMode_; }
      set {
        operatingMode_ = value;
      }
    }

    /// <summary>
    /// Shares the DeviceTypeMSNT enum with DeviceType but is stored as a separate field, field 47.
    /// The two can hold different values.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DeviceTypeMSNT operatingDeviceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DeviceTypeMSNT OperatingDeviceType {
      get { return operatingDeviceType_; }
      set {
        operatingDeviceType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UnitId {
      get { return unitId_; }
      set {
        unitId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Bool fields are written only when true, each costing a two-byte tag plus one byte. A stored
    /// false and a missing field decode identically.
    /// </summary>
    private bool usesCidGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UsesCidGas {
      get { return usesCidGas_; }
      set {
        usesCidGas_ = value;
      }
    }

    /// <summary>
    /// Written as a fixed 32-bit float (wire type 5), so a non-zero value always costs 2 tag bytes
    /// plus 4 data bytes. -0.0f compares equal to 0F, so it is skipped on write as well and decodes
    /// as +0.
    /// </summary>
    private float cidGasPressPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float CidGasPressPa {
      get { return cidGasPressPa_; }
      set {
        cidGasPressPa_ = value;
      }
    }

    /// <summary>
    /// Create sets this to IonSource.Ei. Enum value 0 would be omitted on write, like every other
    /// zero enum.
    /// </summary>
    private global::Calvetix.MIVILIA.IonSource ionSource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.IonSource IonSource {
      get { return ionSource_; }
      set {
        ionSource_ = value;
      }
    }

    /// <summary>
    /// Create fills this from the ParameterRanges default for ion source temperature, converted to
    /// float. Like CidGasPressPa, it uses the four-byte fixed encoding.
    /// </summary>
    private float ionSourceTempCelsius_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float IonSourceTempCelsius {
      get { return ionSourceTempCelsius_; }
      set {
        ionSourceTempCelsius_ = value;
      }
    }

    /// <summary>
    /// Create sets both filament types to FilamentType.Standard. The two filaments are independent
    /// fields, 101 and 111.
    /// </summary>
    private global::Calvetix.MIVILIA.FilamentType filament1Type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.FilamentType Filament1Type {
      get { return filament1Type_; }
      set {
        filament1Type_ = value;
      }
    }

    private global::Calvetix.MIVILIA.FilamentType filament2Type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.FilamentType Filament2Type {
      get { return filament2Type_; }
      set {
        filament2Type_ = value;
      }
    }

    /// <summary>
    /// Both reagent gas fields use CiGasType, and Create sets both to CiGasType.None.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.CiGasType reagentGas1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CiGasType ReagentGas1 {
      get { return reagentGas1_; }
      set {
        reagentGas1_ = value;
      }
    }

    private global::Calvetix.MIVILIA.Device.CiGasType reagentGas2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CiGasType ReagentGas2 {
      get { return reagentGas2_; }
      set {
        reagentGas2_ = value;
      }
    }

    /// <summary>
    /// Create sets this to TMPTypeMSNT.None. The free-text name in TmpName is a separate field and
    /// is not tied to this value in this class.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.TMPTypeMSNT tmp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.TMPTypeMSNT Tmp {
      get { return tmp_; }
      set {
        tmp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TmpName {
      get { return tmpName_; }
      set {
        tmpName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Create sets the first foreline pump to RotaryPump and the second to OilfreePump. Each type
    /// has a separate name field, ForelinePump1Name or ForelinePump2Name.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.FPTypeMSNT forelinePump_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FPTypeMSNT ForelinePump {
      get { return forelinePump_; }
      set {
        forelinePump_ = value;
      }
    }

    private global::Calvetix.MIVILIA.Device.FPTypeMSNT forelinePump2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FPTypeMSNT ForelinePump2 {
      get { return forelinePump2_; }
      set {
        forelinePump2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ForelinePump1Name {
      get { return forelinePump1Name_; }
      set {
        forelinePump1Name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ForelinePump2Name {
      get { return forelinePump2Name_; }
      set {
        forelinePump2Name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// PgConnected and IgConnected are independent flags. Create sets both to false, so neither is
    /// serialized until it becomes true.
    /// </summary>
    private bool pgConnected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PgConnected {
      get { return pgConnected_; }
      set {
        pgConnected_ = value;
      }
    }

    private bool igConnected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IgConnected {
      get { return igConnected_; }
      set {
        igConnected_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DiDeviceName {
      get { return diDeviceName_; }
      set {
        diDeviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Create leaves this false and DiDeviceName empty. Nothing in this class links the flag to the
    /// name.
    /// </summary>
    private bool usesDi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UsesDi {
      get { return usesDi_; }
      set {
        usesDi_ = value;
      }
    }

    /// <summary>
    /// Create sets this to VacuumUnit.Pa.
    /// </summary>
    private global::Calvetix.MIVILIA.VacuumUnit vacuumUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.VacuumUnit VacuumUnit {
      get { return vacuumUnit_; }
      set {
        vacuumUnit_ = value;
      }
    }

    /// <summary>
    /// Create sets this to true. That means a Create-built message carries this field on the wire,
    /// while a default-constructed one does not.
    /// </summary>
    private bool runAtResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool RunAtResult {
      get { return runAtResult_; }
      set {
        runAtResult_ = value;
      }
    }

    /// <summary>
    /// The hour-count fields (filament 1 and 2, ion source, detector, foreline pump and pump oil)
    /// take their ParameterRanges defaults in Create with no scaling, unlike the fields suffixed
    /// 001X or 001Unit further down.
    /// </summary>
    private uint sysStdFilament1TimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdFilament1TimeHour {
      get { return sysStdFilament1TimeHour_; }
      set {
        sysStdFilament1TimeHour_ = value;
      }
    }

    private uint sysStdFilament2TimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdFilament2TimeHour {
      get { return sysStdFilament2TimeHour_; }
      set {
        sysStdFilament2TimeHour_ = value;
      }
    }

    private uint sysStdIonSourceTimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdIonSourceTimeHour {
      get { return sysStdIonSourceTimeHour_; }
      set {
        sysStdIonSourceTimeHour_ = value;
      }
    }

    private uint sysStdDetectorTimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdDetectorTimeHour {
      get { return sysStdDetectorTimeHour_; }
      set {
        sysStdDetectorTimeHour_ = value;
      }
    }

    private uint sysStdFpTimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdFpTimeHour {
      get { return sysStdFpTimeHour_; }
      set {
        sysStdFpTimeHour_ = value;
      }
    }

    private uint sysStdFpOilTimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdFpOilTimeHour {
      get { return sysStdFpOilTimeHour_; }
      set {
        sysStdFpOilTimeHour_ = value;
      }
    }

    /// <summary>
    /// Create copies the noise-level default unscaled as well. Any uint field set to 0 is treated
    /// as absent on the wire.
    /// </summary>
    private uint sysStdNoiseLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdNoiseLevel {
      get { return sysStdNoiseLevel_; }
      set {
        sysStdNoiseLevel_ = value;
      }
    }

    /// <summary>
    /// Create stores this as the ParameterRanges default times 100, rounded. One stored unit is
    /// therefore a hundredth of the unit the default is expressed in.
    /// </summary>
    private uint sysStdVacuumLeak001X_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdVacuumLeak001X {
      get { return sysStdVacuumLeak001X_; }
      set {
        sysStdVacuumLeak001X_ = value;
      }
    }

    /// <summary>
    /// Stored in hundredths, the same way: Create multiplies the ParameterRanges default by 100 and
    /// rounds.
    /// </summary>
    private uint sysStdMassPatternGap001Unit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdMassPatternGap001Unit {
      get { return sysStdMassPatternGap001Unit_; }
      set {
        sysStdMassPatternGap001Unit_ = value;
      }
    }

    /// <summary>
    /// Hundredths again. SysStdFwhm001Unit and TuneStdFwhm001Unit are separate fields, 320 and 350,
    /// each with its own default.
    /// </summary>
    private uint sysStdFwhm001Unit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SysStdFwhm001Unit {
      get { return sysStdFwhm001Unit_; }
      set {
        sysStdFwhm001Unit_ = value;
      }
    }

    private uint tuneStdFwhm001Unit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdFwhm001Unit {
      get { return tuneStdFwhm001Unit_; }
      set {
        tuneStdFwhm001Unit_ = value;
      }
    }

    /// <summary>
    /// Create multiplies the default by 20 here instead of 100, so one stored unit is a twentieth
    /// of the default's unit. For example, 0.5 becomes 10 + 0.5 = 10.5, which truncates to 10. The
    /// default is read from ParameterRanges.TuneStdMassPatternGap001Unit.
    /// </summary>
    private uint tuneStdMassPatternGap005Unit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdMassPatternGap005Unit {
      get { return tuneStdMassPatternGap005Unit_; }
      set {
        tuneStdMassPatternGap005Unit_ = value;
      }
    }

    /// <summary>
    /// Create stores the ParameterRanges default times 100, rounded, the same way as the other
    /// hundredth-scaled fields.
    /// </summary>
    private uint tuneStdEmhv001Kv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdEmhv001Kv {
      get { return tuneStdEmhv001Kv_; }
      set {
        tuneStdEmhv001Kv_ = value;
      }
    }

    /// <summary>
    /// Unlike its neighbours, Create assigns this default without the ×100 step, so the
    /// ParameterRanges value is taken as already being in stored units.
    /// </summary>
    private uint tuneStdRelativeInt001X_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdRelativeInt001X {
      get { return tuneStdRelativeInt001X_; }
      set {
        tuneStdRelativeInt001X_ = value;
      }
    }

    private uint tuneStdVacuumLeak001X_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdVacuumLeak001X {
      get { return tuneStdVacuumLeak001X_; }
      set {
        tuneStdVacuumLeak001X_ = value;
      }
    }

    /// <summary>
    /// Create sets this to true, so it appears on the wire for Create-built records. IsModified,
    /// ReagentGasValve and NciPower start false and stay off the wire until set.
    /// </summary>
    private bool usesInstrument_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UsesInstrument {
      get { return usesInstrument_; }
      set {
        usesInstrument_ = value;
      }
    }

    private bool isModified_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsModified {
      get { return isModified_; }
      set {
        isModified_ = value;
      }
    }

    private bool reagentGasValve_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ReagentGasValve {
      get { return reagentGasValve_; }
      set {
        reagentGasValve_ = value;
      }
    }

    private bool nciPower_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool NciPower {
      get { return nciPower_; }
      set {
        nciPower_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast turns null or any other type into null, and the typed overload then returns
      // false.
      return Equals(other as ConfigInformationMIVILIA);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigInformationMIVILIA other) {
      // A null argument is never equal, so Equals(null) is false, not an exception.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Identity shortcut: the same instance is equal without comparing any fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field by value and returns on the first mismatch. Strings use C#'s ordinal
      // ==, and enums compare by their numeric value.
      if (Version != other.Version) return false;
      if (DetectorName != other.DetectorName) return false;
      if (SerialNo != other.SerialNo) return false;
      if (FwVer != other.FwVer) return false;
      if (DeviceType != other.DeviceType) return false;
      if (DeviceName != other.DeviceName) return false;
      if (MakeDate != other.MakeDate) return false;
      if (OperatingName != other.OperatingName) return false;
      if (OperatingMode != other.OperatingMode) return false;
      if (OperatingDeviceType != other.OperatingDeviceType) return false;
      if (UnitId != other.UnitId) return false;
      if (UsesCidGas != other.UsesCidGas) return false;
      if (CidGasPressPa != other.CidGasPressPa) return false;
      if (IonSource != other.IonSource) return false;
      if (IonSourceTempCelsius != other.IonSourceTempCelsius) return false;
      if (Filament1Type != other.Filament1Type) return false;
      if (Filament2Type != other.Filament2Type) return false;
      if (ReagentGas1 != other.ReagentGas1) return false;
      if (ReagentGas2 != other.ReagentGas2) return false;
      if (Tmp != other.Tmp) return false;
      if (TmpName != other.TmpName) return false;
      if (ForelinePump != other.ForelinePump) return false;
      if (ForelinePump2 != other.ForelinePump2) return false;
      if (ForelinePump1Name != other.ForelinePump1Name) return false;
      if (ForelinePump2Name != other.ForelinePump2Name) return false;
      if (PgConnected != other.PgConnected) return false;
      if (IgConnected != other.IgConnected) return false;
      if (DiDeviceName != other.DiDeviceName) return false;
      if (UsesDi != other.UsesDi) return false;
      if (VacuumUnit != other.VacuumUnit) return false;
      if (RunAtResult != other.RunAtResult) return false;
      if (SysStdFilament1TimeHour != other.SysStdFilament1TimeHour) return false;
      if (SysStdFilament2TimeHour != other.SysStdFilament2TimeHour) return false;
      if (SysStdIonSourceTimeHour != other.SysStdIonSourceTimeHour) return false;
      if (SysStdDetectorTimeHour != other.SysStdDetectorTimeHour) return false;
      if (SysStdFpTimeHour != other.SysStdFpTimeHour) return false;
      if (SysStdFpOilTimeHour != other.SysStdFpOilTimeHour) return false;
      if (SysStdNoiseLevel != other.SysStdNoiseLevel) return false;
      if (SysStdVacuumLeak001X != other.SysStdVacuumLeak001X) return false;
      if (SysStdMassPatternGap001Unit != other.SysStdMassPatternGap001Unit) return false;
      if (SysStdFwhm001Unit != other.SysStdFwhm001Unit) return false;
      if (TuneStdFwhm001Unit != other.TuneStdFwhm001Unit) return false;
      if (TuneStdMassPatternGap005Unit != other.TuneStdMassPatternGap005Unit) return false;
      if (TuneStdEmhv001Kv != other.TuneStdEmhv001Kv) return false;
      if (TuneStdRelativeInt001X != other.TuneStdRelativeInt001X) return false;
      if (TuneStdVacuumLeak001X != other.TuneStdVacuumLeak001X) return false;
      if (UsesInstrument != other.UsesInstrument) return false;
      if (IsModified != other.IsModified) return false;
      if (ReagentGasValve != other.ReagentGasValve) return false;
      if (NciPower != other.NciPower) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so a
      // default-constructed message hashes to 1. Equal messages have equal fields and therefore
      // equal hashes.
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (DetectorName.Length != 0) hash ^= DetectorName.GetHashCode();
      if (SerialNo.Length != 0) hash ^= SerialNo.GetHashCode();
      if (FwVer.Length != 0) hash ^= FwVer.GetHashCode();
      if (DeviceType != 0) hash ^= DeviceType.GetHashCode();
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      if (MakeDate != 0L) hash ^= MakeDate.GetHashCode();
      if (OperatingName.Length != 0) hash ^= OperatingName.GetHashCode();
      if (OperatingMode != 0) hash ^= OperatingMode.GetHashCode();
      if (OperatingDeviceType != 0) hash ^= OperatingDeviceType.GetHashCode();
      if (UnitId.Length != 0) hash ^= UnitId.GetHashCode();
      if (UsesCidGas != false) hash ^= UsesCidGas.GetHashCode();
      if (CidGasPressPa != 0F) hash ^= CidGasPressPa.GetHashCode();
      if (IonSource != 0) hash ^= IonSource.GetHashCode();
      if (IonSourceTempCelsius != 0F) hash ^= IonSourceTempCelsius.GetHashCode();
      if (Filament1Type != 0) hash ^= Filament1Type.GetHashCode();
      if (Filament2Type != 0) hash ^= Filament2Type.GetHashCode();
      if (ReagentGas1 != 0) hash ^= ReagentGas1.GetHashCode();
      if (ReagentGas2 != 0) hash ^= ReagentGas2.GetHashCode();
      if (Tmp != 0) hash ^= Tmp.GetHashCode();
      if (TmpName.Length != 0) hash ^= TmpName.GetHashCode();
      if (ForelinePump != 0) hash ^= ForelinePump.GetHashCode();
      if (ForelinePump2 != 0) hash ^= ForelinePump2.GetHashCode();
      if (ForelinePump1Name.Length != 0) hash ^= ForelinePump1Name.GetHashCode();
      if (ForelinePump2Name.Length != 0) hash ^= ForelinePump2Name.GetHashCode();
      // Because XOR is self-cancelling, the bool flags can mask each other. true.GetHashCode() is
      // 1, so with only PgConnected set the hash is 1 ^ 1 = 0, and with PgConnected and
      // IgConnected both set it is back to 1.
      if (PgConnected != false) hash ^= PgConnected.GetHashCode();
      if (IgConnected != false) hash ^= IgConnected.GetHashCode();
      if (DiDeviceName.Length != 0) hash ^= DiDeviceName.GetHashCode();
      if (UsesDi != false) hash ^= UsesDi.GetHashCode();
      if (VacuumUnit != 0) hash ^= VacuumUnit.GetHashCode();
      if (RunAtResult != false) hash ^= RunAtResult.GetHashCode();
      if (SysStdFilament1TimeHour != 0) hash ^= SysStdFilament1TimeHour.GetHashCode();
      if (SysStdFilament2TimeHour != 0) hash ^= SysStdFilament2TimeHour.GetHashCode();
      if (SysStdIonSourceTimeHour != 0) hash ^= SysStdIonSourceTimeHour.GetHashCode();
      if (SysStdDetectorTimeHour != 0) hash ^= SysStdDetectorTimeHour.GetHashCode();
      if (SysStdFpTimeHour != 0) hash ^= SysStdFpTimeHour.GetHashCode();
      if (SysStdFpOilTimeHour != 0) hash ^= SysStdFpOilTimeHour.GetHashCode();
      if (SysStdNoiseLevel != 0) hash ^= SysStdNoiseLevel.GetHashCode();
      if (SysStdVacuumLeak001X != 0) hash ^= SysStdVacuumLeak001X.GetHashCode();
      if (SysStdMassPatternGap001Unit != 0) hash ^= SysStdMassPatternGap001Unit.GetHashCode();
      if (SysStdFwhm001Unit != 0) hash ^= SysStdFwhm001Unit.GetHashCode();
      if (TuneStdFwhm001Unit != 0) hash ^= TuneStdFwhm001Unit.GetHashCode();
      if (TuneStdMassPatternGap005Unit != 0) hash ^= TuneStdMassPatternGap005Unit.GetHashCode();
      if (TuneStdEmhv001Kv != 0) hash ^= TuneStdEmhv001Kv.GetHashCode();
      if (TuneStdRelativeInt001X != 0) hash ^= TuneStdRelativeInt001X.GetHashCode();
      if (TuneStdVacuumLeak001X != 0) hash ^= TuneStdVacuumLeak001X.GetHashCode();
      if (UsesInstrument != false) hash ^= UsesInstrument.GetHashCode();
      if (IsModified != false) hash ^= IsModified.GetHashCode();
      if (ReagentGasValve != false) hash ^= ReagentGasValve.GetHashCode();
      if (NciPower != false) hash ^= NciPower.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through Google.Protobuf's
      // JsonFormatter.ToDiagnosticString.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each non-default field as a pre-encoded tag followed by its value, in ascending
      // field order. A tag is (field number << 3) | wire type, encoded as a varint. For Version,
      // (5 << 3) | 0 = 40, which fits in one byte.
      if (Version != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Version);
      }
      if (DetectorName.Length != 0) {
        // Wire type 2 is length-delimited: (10 << 3) | 2 = 82. WriteString then emits the UTF-8
        // byte length followed by the bytes.
        output.WriteRawTag(82);
        output.WriteString(DetectorName);
      }
      if (SerialNo.Length != 0) {
        // (20 << 3) | 2 = 162 needs two varint bytes. The low seven bits are 34, which becomes 162
        // once the continuation bit is added, and the remaining bits give 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteString(SerialNo);
      }
      if (FwVer.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(FwVer);
      }
      if (DeviceType != 0) {
        // (35 << 3) | 0 = 280 is 2 × 128 + 24. The first byte is 24 + 128 = 152 and the second is
        // 2. WriteEnum writes the enum's int value as a varint.
        output.WriteRawTag(152, 2);
        output.WriteEnum((int) DeviceType);
      }
      if (DeviceName.Length != 0) {
        output.WriteRawTag(170, 2);
        output.WriteString(DeviceName);
      }
      if (MakeDate != 0L) {
        // (40 << 3) = 320 is 2 × 128 + 64, which gives the bytes 192 and 2.
        output.WriteRawTag(192, 2);
        output.WriteInt64(MakeDate);
      }
      if (OperatingName.Length != 0) {
        output.WriteRawTag(234, 2);
        output.WriteString(OperatingName);
      }
      if (OperatingMode != 0) {
        output.WriteRawTag(240, 2);
        output.WriteEnum((int) OperatingMode);
      }
      if (OperatingDeviceType != 0) {
        output.WriteRawTag(248, 2);
        output.WriteEnum((int) OperatingDeviceType);
      }
      if (UnitId.Length != 0) {
        output.WriteRawTag(146, 3);
        output.WriteString(UnitId);
      }
      if (UsesCidGas != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(UsesCidGas);
      }
      if (CidGasPressPa != 0F) {
        // Wire type 5 is fixed 32-bit: (70 << 3) | 5 = 565 = 4 × 128 + 53, which encodes as 53 +
        // 128 = 181 followed by 4.
        output.WriteRawTag(181, 4);
        output.WriteFloat(CidGasPressPa);
      }
      if (IonSource != 0) {
        // (80 << 3) = 640 = 5 × 128 exactly. The first byte is 0 with the continuation bit set,
        // hence 128, followed by 5.
        output.WriteRawTag(128, 5);
        output.WriteEnum((int) IonSource);
      }
      if (IonSourceTempCelsius != 0F) {
        // (90 << 3) | 5 = 725 = 5 × 128 + 85, which encodes as 213 and 5. The value is the same
        // four-byte float as CidGasPressPa.
        output.WriteRawTag(213, 5);
        output.WriteFloat(IonSourceTempCelsius);
      }
      if (Filament1Type != 0) {
        output.WriteRawTag(168, 6);
        output.WriteEnum((int) Filament1Type);
      }
      if (Filament2Type != 0) {
        output.WriteRawTag(248, 6);
        output.WriteEnum((int) Filament2Type);
      }
      if (ReagentGas1 != 0) {
        output.WriteRawTag(192, 7);
        output.WriteEnum((int) ReagentGas1);
      }
      if (ReagentGas2 != 0) {
        output.WriteRawTag(144, 8);
        output.WriteEnum((int) ReagentGas2);
      }
      if (Tmp != 0) {
        output.WriteRawTag(224, 8);
        output.WriteEnum((int) Tmp);
      }
      if (TmpName.Length != 0) {
        output.WriteRawTag(138, 9);
        output.WriteString(TmpName);
      }
      if (ForelinePump != 0) {
        output.WriteRawTag(176, 9);
        output.WriteEnum((int) ForelinePump);
      }
      if (ForelinePump2 != 0) {
        output.WriteRawTag(192, 9);
        output.WriteEnum((int) ForelinePump2);
      }
      if (ForelinePump1Name.Length != 0) {
        output.WriteRawTag(210, 9);
        output.WriteString(ForelinePump1Name);
      }
      if (ForelinePump2Name.Length != 0) {
        output.WriteRawTag(226, 9);
        output.WriteString(ForelinePump2Name);
      }
      if (PgConnected != false) {
        output.WriteRawTag(136, 10);
        output.WriteBool(PgConnected);
      }
      if (IgConnected != false) {
        output.WriteRawTag(216, 10);
        output.WriteBool(IgConnected);
      }
      if (DiDeviceName.Length != 0) {
        output.WriteRawTag(170, 11);
        output.WriteString(DiDeviceName);
      }
      if (UsesDi != false) {
        output.WriteRawTag(200, 11);
        output.WriteBool(UsesDi);
      }
      if (VacuumUnit != 0) {
        // (190 << 3) = 1520 = 11 × 128 + 112, which encodes as 240 and 11.
        output.WriteRawTag(240, 11);
        output.WriteEnum((int) VacuumUnit);
      }
      if (RunAtResult != false) {
        output.WriteRawTag(192, 12);
        output.WriteBool(RunAtResult);
      }
      if (SysStdFilament1TimeHour != 0) {
        // (220 << 3) = 1760 = 13 × 128 + 96, which encodes as 224 and 13. Every field from here on
        // uses the same two-byte form.
        output.WriteRawTag(224, 13);
        output.WriteUInt32(SysStdFilament1TimeHour);
      }
      if (SysStdFilament2TimeHour != 0) {
        output.WriteRawTag(176, 14);
        output.WriteUInt32(SysStdFilament2TimeHour);
      }
      if (SysStdIonSourceTimeHour != 0) {
        output.WriteRawTag(128, 15);
        output.WriteUInt32(SysStdIonSourceTimeHour);
      }
      if (SysStdDetectorTimeHour != 0) {
        output.WriteRawTag(208, 15);
        output.WriteUInt32(SysStdDetectorTimeHour);
      }
      if (SysStdFpTimeHour != 0) {
        output.WriteRawTag(160, 16);
        output.WriteUInt32(SysStdFpTimeHour);
      }
      if (SysStdFpOilTimeHour != 0) {
        output.WriteRawTag(240, 16);
        output.WriteUInt32(SysStdFpOilTimeHour);
      }
      if (SysStdNoiseLevel != 0) {
        output.WriteRawTag(192, 17);
        output.WriteUInt32(SysStdNoiseLevel);
      }
      if (SysStdVacuumLeak001X != 0) {
        output.WriteRawTag(144, 18);
        output.WriteUInt32(SysStdVacuumLeak001X);
      }
      if (SysStdMassPatternGap001Unit != 0) {
        output.WriteRawTag(176, 19);
        output.WriteUInt32(SysStdMassPatternGap001Unit);
      }
      if (SysStdFwhm001Unit != 0) {
        output.WriteRawTag(128, 20);
        output.WriteUInt32(SysStdFwhm001Unit);
      }
      if (TuneStdFwhm001Unit != 0) {
        output.WriteRawTag(240, 21);
        output.WriteUInt32(TuneStdFwhm001Unit);
      }
      if (TuneStdMassPatternGap005Unit != 0) {
        output.WriteRawTag(192, 22);
        output.WriteUInt32(TuneStdMassPatternGap005Unit);
      }
      if (TuneStdEmhv001Kv != 0) {
        output.WriteRawTag(144, 23);
        output.WriteUInt32(TuneStdEmhv001Kv);
      }
      if (TuneStdRelativeInt001X != 0) {
        output.WriteRawTag(224, 23);
        output.WriteUInt32(TuneStdRelativeInt001X);
      }
      if (TuneStdVacuumLeak001X != 0) {
        output.WriteRawTag(176, 24);
        output.WriteUInt32(TuneStdVacuumLeak001X);
      }
      if (UsesInstrument != false) {
        // (500 << 3) = 4000 = 31 × 128 + 32, which encodes as 160 and 31.
        output.WriteRawTag(160, 31);
        output.WriteBool(UsesInstrument);
      }
      if (IsModified != false) {
        output.WriteRawTag(192, 32);
        output.WriteBool(IsModified);
      }
      if (ReagentGasValve != false) {
        output.WriteRawTag(224, 33);
        output.WriteBool(ReagentGasValve);
      }
      if (NciPower != false) {
        // (550 << 3) = 4400 = 34 × 128 + 48, which encodes as 176 and 34. Any field number up to
        // 2047 keeps its tag within two bytes, because 2047 << 3 | 7 = 16383 = 2^14 − 1.
        output.WriteRawTag(176, 34);
        output.WriteBool(NciPower);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, with the same fields, the same default checks and the same
      // tag lengths, because Google.Protobuf sizes its output buffers from this result. Tags take
      // 1 byte for field numbers 1–15 and 2 bytes above that, which is why only Version and
      // DetectorName add 1.
      int size = 0;
      if (Version != 0) {
        // ComputeUInt32Size returns the varint length. For example, Version 1 costs 1 + 1 = 2
        // bytes, while a value of 300 needs a two-byte varint and costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
      }
      if (DetectorName.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. Create's "MS" is 1 + 2
        // = 3 bytes, so with its tag the field costs 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DetectorName);
      }
      if (SerialNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNo);
      }
      if (FwVer.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FwVer);
      }
      if (DeviceType != 0) {
        // ComputeEnumSize uses the int32 varint rule, so a negative enum value would cost 10 bytes
        // plus the tag.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceType);
      }
      if (DeviceName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
      }
      if (MakeDate != 0L) {
        // ComputeInt64Size gives 1 to 10 bytes depending on magnitude, and always 10 for negative
        // values.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(MakeDate);
      }
      if (OperatingName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(OperatingName);
      }
      if (OperatingMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OperatingMode);
      }
      if (OperatingDeviceType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OperatingDeviceType);
      }
      if (UnitId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(UnitId);
      }
      if (UsesCidGas != false) {
        // A bool is always one payload byte, so the size is fixed: 2 tag bytes plus 1.
        size += 2 + 1;
      }
      if (CidGasPressPa != 0F) {
        // A float is always four bytes in fixed encoding, whatever its value.
        size += 2 + 4;
      }
      if (IonSource != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) IonSource);
      }
      if (IonSourceTempCelsius != 0F) {
        size += 2 + 4;
      }
      if (Filament1Type != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Filament1Type);
      }
      if (Filament2Type != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Filament2Type);
      }
      if (ReagentGas1 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ReagentGas1);
      }
      if (ReagentGas2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ReagentGas2);
      }
      if (Tmp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Tmp);
      }
      if (TmpName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TmpName);
      }
      if (ForelinePump != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ForelinePump);
      }
      if (ForelinePump2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ForelinePump2);
      }
      if (ForelinePump1Name.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ForelinePump1Name);
      }
      if (ForelinePump2Name.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ForelinePump2Name);
      }
      if (PgConnected != false) {
        size += 2 + 1;
      }
      if (IgConnected != false) {
        size += 2 + 1;
      }
      if (DiDeviceName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DiDeviceName);
      }
      if (UsesDi != false) {
        size += 2 + 1;
      }
      if (VacuumUnit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VacuumUnit);
      }
      if (RunAtResult != false) {
        size += 2 + 1;
      }
      if (SysStdFilament1TimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdFilament1TimeHour);
      }
      if (SysStdFilament2TimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdFilament2TimeHour);
      }
      if (SysStdIonSourceTimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdIonSourceTimeHour);
      }
      if (SysStdDetectorTimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdDetectorTimeHour);
      }
      if (SysStdFpTimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdFpTimeHour);
      }
      if (SysStdFpOilTimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdFpOilTimeHour);
      }
      if (SysStdNoiseLevel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdNoiseLevel);
      }
      if (SysStdVacuumLeak001X != 0) {
        // For example, a stored value of 150 needs a two-byte varint (150 ≥ 128), so the field
        // costs 2 + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdVacuumLeak001X);
      }
      if (SysStdMassPatternGap001Unit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdMassPatternGap001Unit);
      }
      if (SysStdFwhm001Unit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SysStdFwhm001Unit);
      }
      if (TuneStdFwhm001Unit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdFwhm001Unit);
      }
      if (TuneStdMassPatternGap005Unit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdMassPatternGap005Unit);
      }
      if (TuneStdEmhv001Kv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdEmhv001Kv);
      }
      if (TuneStdRelativeInt001X != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdRelativeInt001X);
      }
      if (TuneStdVacuumLeak001X != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdVacuumLeak001X);
      }
      if (UsesInstrument != false) {
        size += 2 + 1;
      }
      if (IsModified != false) {
        size += 2 + 1;
      }
      if (ReagentGasValve != false) {
        size += 2 + 1;
      }
      if (NciPower != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigInformationMIVILIA other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Copies only fields that are non-default in other. Merging can therefore set values but can
      // never clear one back to 0, false or "". Fields that are default in other keep this
      // instance's current value.
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.DetectorName.Length != 0) {
        DetectorName = other.DetectorName;
      }
      if (other.SerialNo.Length != 0) {
        SerialNo = other.SerialNo;
      }
      if (other.FwVer.Length != 0) {
        FwVer = other.FwVer;
      }
      if (other.DeviceType != 0) {
        DeviceType = other.DeviceType;
      }
      if (other.DeviceName.Length != 0) {
        DeviceName = other.DeviceName;
      }
      if (other.MakeDate != 0L) {
        MakeDate = other.MakeDate;
      }
      if (other.OperatingName.Length != 0) {
        OperatingName = other.OperatingName;
      }
      if (other.OperatingMode != 0) {
        OperatingMode = other.OperatingMode;
      }
      if (other.OperatingDeviceType != 0) {
        OperatingDeviceType = other.OperatingDeviceType;
      }
      if (other.UnitId.Length != 0) {
        UnitId = other.UnitId;
      }
      if (other.UsesCidGas != false) {
        UsesCidGas = other.UsesCidGas;
      }
      if (other.CidGasPressPa != 0F) {
        CidGasPressPa = other.CidGasPressPa;
      }
      if (other.IonSource != 0) {
        IonSource = other.IonSource;
      }
      if (other.IonSourceTempCelsius != 0F) {
        IonSourceTempCelsius = other.IonSourceTempCelsius;
      }
      if (other.Filament1Type != 0) {
        Filament1Type = other.Filament1Type;
      }
      if (other.Filament2Type != 0) {
        Filament2Type = other.Filament2Type;
      }
      if (other.ReagentGas1 != 0) {
        ReagentGas1 = other.ReagentGas1;
      }
      if (other.ReagentGas2 != 0) {
        ReagentGas2 = other.ReagentGas2;
      }
      if (other.Tmp != 0) {
        Tmp = other.Tmp;
      }
      if (other.TmpName.Length != 0) {
        TmpName = other.TmpName;
      }
      if (other.ForelinePump != 0) {
        ForelinePump = other.ForelinePump;
      }
      if (other.ForelinePump2 != 0) {
        ForelinePump2 = other.ForelinePump2;
      }
      if (other.ForelinePump1Name.Length != 0) {
        ForelinePump1Name = other.ForelinePump1Name;
      }
      if (other.ForelinePump2Name.Length != 0) {
        ForelinePump2Name = other.ForelinePump2Name;
      }
      if (other.PgConnected != false) {
        PgConnected = other.PgConnected;
      }
      if (other.IgConnected != false) {
        IgConnected = other.IgConnected;
      }
      if (other.DiDeviceName.Length != 0) {
        DiDeviceName = other.DiDeviceName;
      }
      if (other.UsesDi != false) {
        UsesDi = other.UsesDi;
      }
      if (other.VacuumUnit != 0) {
        VacuumUnit = other.VacuumUnit;
      }
      if (other.RunAtResult != false) {
        RunAtResult = other.RunAtResult;
      }
      if (other.SysStdFilament1TimeHour != 0) {
        SysStdFilament1TimeHour = other.SysStdFilament1TimeHour;
      }
      if (other.SysStdFilament2TimeHour != 0) {
        SysStdFilament2TimeHour = other.SysStdFilament2TimeHour;
      }
      if (other.SysStdIonSourceTimeHour != 0) {
        SysStdIonSourceTimeHour = other.SysStdIonSourceTimeHour;
      }
      if (other.SysStdDetectorTimeHour != 0) {
        SysStdDetectorTimeHour = other.SysStdDetectorTimeHour;
      }
      if (other.SysStdFpTimeHour != 0) {
        SysStdFpTimeHour = other.SysStdFpTimeHour;
      }
      if (other.SysStdFpOilTimeHour != 0) {
        SysStdFpOilTimeHour = other.SysStdFpOilTimeHour;
      }
      if (other.SysStdNoiseLevel != 0) {
        SysStdNoiseLevel = other.SysStdNoiseLevel;
      }
      if (other.SysStdVacuumLeak001X != 0) {
        SysStdVacuumLeak001X = other.SysStdVacuumLeak001X;
      }
      if (other.SysStdMassPatternGap001Unit != 0) {
        SysStdMassPatternGap001Unit = other.SysStdMassPatternGap001Unit;
      }
      if (other.SysStdFwhm001Unit != 0) {
        SysStdFwhm001Unit = other.SysStdFwhm001Unit;
      }
      if (other.TuneStdFwhm001Unit != 0) {
        TuneStdFwhm001Unit = other.TuneStdFwhm001Unit;
      }
      if (other.TuneStdMassPatternGap005Unit != 0) {
        TuneStdMassPatternGap005Unit = other.TuneStdMassPatternGap005Unit;
      }
      if (other.TuneStdEmhv001Kv != 0) {
        TuneStdEmhv001Kv = other.TuneStdEmhv001Kv;
      }
      if (other.TuneStdRelativeInt001X != 0) {
        TuneStdRelativeInt001X = other.TuneStdRelativeInt001X;
      }
      if (other.TuneStdVacuumLeak001X != 0) {
        TuneStdVacuumLeak001X = other.TuneStdVacuumLeak001X;
      }
      if (other.UsesInstrument != false) {
        UsesInstrument = other.UsesInstrument;
      }
      if (other.IsModified != false) {
        IsModified = other.IsModified;
      }
      if (other.ReagentGasValve != false) {
        ReagentGasValve = other.ReagentGasValve;
      }
      if (other.NciPower != false) {
        NciPower = other.NciPower;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input. A field that appears twice is
      // assigned twice, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and thrown away, so they are lost if the message is
            // written back out. This includes a known field number arriving with a different wire
            // type, since its full tag then matches no case.
            input.SkipLastField();
            break;
          // Case labels are whole tag values, the same numbers WriteTo emits as varint bytes. Case
          // 162, for example, is the byte pair 162, 1 read back as 34 + 1 × 128.
          case 40: {
            Version = input.ReadUInt32();
            break;
          }
          case 82: {
            // String cases go through the property setters, so the same null check applies as for
            // callers.
            DetectorName = input.ReadString();
            break;
          }
          case 162: {
            SerialNo = input.ReadString();
            break;
          }
          case 242: {
            FwVer = input.ReadString();
            break;
          }
          case 280: {
            // Enum cases assign the backing field directly and cast the raw int, so undeclared
            // numbers are kept as they are.
            deviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
            break;
          }
          case 298: {
            DeviceName = input.ReadString();
            break;
          }
          case 320: {
            MakeDate = input.ReadInt64();
            break;
          }
          case 362: {
            OperatingName = input.ReadString();
            break;
          }
          case 368: {
            operatingMode_ = (global::Calvetix.MIVILIA.Device.OperatingModeMSNT) input.ReadEnum();
            break;
          }
          case 376: {
            operatingDeviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
            break;
          }
          case 402: {
            UnitId = input.ReadString();
            break;
          }
          case 480: {
            UsesCidGas = input.ReadBool();
            break;
          }
          case 565: {
            // 565 is field 70 with wire type 5. A float arriving with any other wire type falls to
            // the default case and is skipped.
            CidGasPressPa = input.ReadFloat();
            break;
          }
          case 640: {
            ionSource_ = (global::Calvetix.MIVILIA.IonSource) input.ReadEnum();
            break;
          }
          case 725: {
            // 725 = (90 << 3) | 5, the fixed 32-bit form of the ion source temperature.
            IonSourceTempCelsius = input.ReadFloat();
            break;
          }
          case 808: {
            filament1Type_ = (global::Calvetix.MIVILIA.FilamentType) input.ReadEnum();
            break;
          }
          case 888: {
            filament2Type_ = (global::Calvetix.MIVILIA.FilamentType) input.ReadEnum();
            break;
          }
          case 960: {
            reagentGas1_ = (global::Calvetix.MIVILIA.Device.CiGasType) input.ReadEnum();
            break;
          }
          case 1040: {
            reagentGas2_ = (global::Calvetix.MIVILIA.Device.CiGasType) input.ReadEnum();
            break;
          }
          case 1120: {
            tmp_ = (global::Calvetix.MIVILIA.Device.TMPTypeMSNT) input.ReadEnum();
            break;
          }
          case 1162: {
            TmpName = input.ReadString();
            break;
          }
          case 1200: {
            forelinePump_ = (global::Calvetix.MIVILIA.Device.FPTypeMSNT) input.ReadEnum();
            break;
          }
          case 1216: {
            forelinePump2_ = (global::Calvetix.MIVILIA.Device.FPTypeMSNT) input.ReadEnum();
            break;
          }
          case 1234: {
            ForelinePump1Name = input.ReadString();
            break;
          }
          case 1250: {
            ForelinePump2Name = input.ReadString();
            break;
          }
          case 1288: {
            // 1288 = (161 << 3) | 0. Bool cases read a varint and treat any non-zero value as
            // true.
            PgConnected = input.ReadBool();
            break;
          }
          case 1368: {
            IgConnected = input.ReadBool();
            break;
          }
          case 1450: {
            DiDeviceName = input.ReadString();
            break;
          }
          case 1480: {
            UsesDi = input.ReadBool();
            break;
          }
          case 1520: {
            vacuumUnit_ = (global::Calvetix.MIVILIA.VacuumUnit) input.ReadEnum();
            break;
          }
          case 1600: {
            RunAtResult = input.ReadBool();
            break;
          }
          case 1760: {
            SysStdFilament1TimeHour = input.ReadUInt32();
            break;
          }
          case 1840: {
            SysStdFilament2TimeHour = input.ReadUInt32();
            break;
          }
          case 1920: {
            SysStdIonSourceTimeHour = input.ReadUInt32();
            break;
          }
          case 2000: {
            SysStdDetectorTimeHour = input.ReadUInt32();
            break;
          }
          case 2080: {
            SysStdFpTimeHour = input.ReadUInt32();
            break;
          }
          case 2160: {
            SysStdFpOilTimeHour = input.ReadUInt32();
            break;
          }
          case 2240: {
            SysStdNoiseLevel = input.ReadUInt32();
            break;
          }
          case 2320: {
            SysStdVacuumLeak001X = input.ReadUInt32();
            break;
          }
          case 2480: {
            SysStdMassPatternGap001Unit = input.ReadUInt32();
            break;
          }
          case 2560: {
            SysStdFwhm001Unit = input.ReadUInt32();
            break;
          }
          case 2800: {
            TuneStdFwhm001Unit = input.ReadUInt32();
            break;
          }
          case 2880: {
            TuneStdMassPatternGap005Unit = input.ReadUInt32();
            break;
          }
          case 2960: {
            TuneStdEmhv001Kv = input.ReadUInt32();
            break;
          }
          case 3040: {
            TuneStdRelativeInt001X = input.ReadUInt32();
            break;
          }
          case 3120: {
            TuneStdVacuumLeak001X = input.ReadUInt32();
            break;
          }
          case 4000: {
            UsesInstrument = input.ReadBool();
            break;
          }
          case 4160: {
            IsModified = input.ReadBool();
            break;
          }
          case 4320: {
            ReagentGasValve = input.ReadBool();
            break;
          }
          case 4400: {
            // 4400 = (550 << 3) | 0, the last known field number. Anything beyond it goes to the
            // default case.
            NciPower = input.ReadBool();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Numeric values for the Version field.
    /// </summary>
    public enum VersionHistory {
      /// <summary>Version_Beta = 0 ではデフォルト値の 0 が反映されてしまうので注意</summary>
      Version_Beta = 0,
      /// <summary>
      /// CurrentVersion returns this member, so records built by Create carry 1 in field 5.
      /// </summary>
      Version_GMNTQP = 1,
    }

    /// <summary>
    /// The factory lambda gives the parser an empty instance for each parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<ConfigInformationMIVILIA> _parser = new pb::MessageParser<ConfigInformationMIVILIA>(() => new ConfigInformationMIVILIA());

    /// <summary>
    ///バージョン
    /// </summary>
    public static uint CurrentVersion { get; } = (uint) VersionHistory.Version_GMNTQP;

    public byte[] SerializeToByteArray() {
      // Produces bytes through the MessageSerializer helper. ParseFromByteArray reads bytes back
      // with the protobuf Parser.
      return MessageSerializer.Serialize(this);
    }

    /// <summary>
    /// Builds a populated configuration. ParameterRanges supplies the numeric defaults, scaled to
    /// stored units for the fixed-point fields, and Version is set to CurrentVersion. Unlike new
    /// ConfigInformationMIVILIA(), the result holds non-default values such as DetectorName "MS"
    /// and RunAtResult true, so it never serializes to an empty byte array.
    /// </summary>
    public static ConfigInformationMIVILIA Create() {
      // The object initializer runs after the parameterless constructor, so fields not named here,
      // such as OperatingMode and OperatingDeviceType, keep their zero default. The scaled fields
      // use (uint)(x * 100 + 0.5), which rounds half up for non-negative x: 0.257 gives 25.7 + 0.5
      // = 26.2, which truncates to 26.
      return new ConfigInformationMIVILIA() {
        DetectorName = "MS",
        SerialNo = "",
        FwVer = "",
        DeviceType = Device.DeviceTypeMSNT.Invalid,
        DeviceName = "",
        MakeDate = 0,
        OperatingName = "",
        UnitId = "",
        UsesCidGas = false,
        CidGasPressPa = 0.0f,
        IonSource = IonSource.Ei,
        IonSourceTempCelsius = (float)Parameter.ParameterRanges.IonSourceTempCelsius.DefaultValue,
        Filament1Type = FilamentType.Standard,
        Filament2Type = FilamentType.Standard,
        ReagentGas1 = Device.CiGasType.None,
        ReagentGas2 = Device.CiGasType.None,
        Tmp = Device.TMPTypeMSNT.None,
        TmpName = "",
        ForelinePump = Device.FPTypeMSNT.RotaryPump,
        ForelinePump2 = Device.FPTypeMSNT.OilfreePump,
        ForelinePump1Name = "",
        ForelinePump2Name = "",
        PgConnected = false,
        IgConnected = false,
        DiDeviceName = "",
        UsesDi = false,
        VacuumUnit = VacuumUnit.Pa,
        RunAtResult = true,
        SysStdFilament1TimeHour = Parameter.ParameterRanges.SysStdFilament1TimeHour.DefaultValue,
        SysStdFilament2TimeHour = Parameter.ParameterRanges.SysStdFilament2TimeHour.DefaultValue,
        SysStdIonSourceTimeHour = Parameter.ParameterRanges.SysStdIonSourceTimeHour.DefaultValue,
        SysStdDetectorTimeHour = Parameter.ParameterRanges.SysStdDetectorTimeHour.DefaultValue,
        SysStdFpTimeHour = Parameter.ParameterRanges.SysStdFpTimeHour.DefaultValue,
        SysStdFpOilTimeHour = Parameter.ParameterRanges.SysStdFpOilTimeHour.DefaultValue,
        SysStdNoiseLevel = Parameter.ParameterRanges.SysStdNoiseLevel.DefaultValue,
        SysStdVacuumLeak001X = (uint)(Parameter.ParameterRanges.SysStdVacuumLeak001X.DefaultValue * 100 + 0.5),
        SysStdMassPatternGap001Unit = (uint)(Parameter.ParameterRanges.SysStdMassPatternGap001Unit.DefaultValue * 100 + 0.5),
        SysStdFwhm001Unit = (uint)(Parameter.ParameterRanges.SysStdFwhm001Unit.DefaultValue * 100 + 0.5),
        TuneStdFwhm001Unit = (uint)(Parameter.ParameterRanges.TuneStdFwhm001Unit.DefaultValue * 100 + 0.5),
        TuneStdMassPatternGap005Unit = (uint)(Parameter.ParameterRanges.TuneStdMassPatternGap001Unit.DefaultValue * 20 + 0.5),
        TuneStdEmhv001Kv = (uint)(Parameter.ParameterRanges.TuneStdEmhv001Kv.DefaultValue * 100 + 0.5),
        TuneStdRelativeInt001X = Parameter.ParameterRanges.TuneStdRelativeInt001X.DefaultValue,
        TuneStdVacuumLeak001X = (uint)(Parameter.ParameterRanges.TuneStdVacuumLeak001X.DefaultValue * 100 + 0.5),
        UsesInstrument = true,
        IsModified = false,
        ReagentGasValve = false,
        NciPower = false,
        Version = CurrentVersion
      };
    }

    public static ConfigInformationMIVILIA ParseFromByteArray(byte[] bytes) {
      // Malformed protobuf input makes Google.Protobuf throw InvalidProtocolBufferException.
      // Unknown fields in the input are skipped by MergeFrom.
      return Parser.ParseFrom(bytes);
    }

    public static string GetParamID_DetectorName() {
      // Each GetParamID helper passes this message's descriptor and a snake_case proto field name
      // to ProtobufHelper.GetFullName. The result therefore follows the .proto field name, not the
      // C# property name, and renaming a field in the schema means changing the literal here too.
      return ProtobufHelper.GetFullName(Descriptor, "detector_name");
    }

    public static string GetParamID_SerialNo() {
      return ProtobufHelper.GetFullName(Descriptor, "serial_no");
    }

    public static string GetParamID_FwVer() {
      return ProtobufHelper.GetFullName(Descriptor, "fw_ver");
    }

    public static string GetParamID_DeviceType() {
      return ProtobufHelper.GetFullName(Descriptor, "device_type");
    }
    
    public static string GetParamID_DeviceName() {
      return ProtobufHelper.GetFullName(Descriptor, "device_name");
    }
    
    public static string GetParamID_MakeDate() {
      return ProtobufHelper.GetFullName(Descriptor, "make_date");
    }

    public static string GetParamID_OperatingName() {
      return ProtobufHelper.GetFullName(Descriptor, "operating_name");
    }
    
    /// <summary>
    /// The method name spells UnitID, but the field looked up is unit_id, the same field as the
    /// UnitId property.
    /// </summary>
    public static string GetParamID_UnitID() {
      return ProtobufHelper.GetFullName(Descriptor, "unit_id");
    }

    public static string GetParamID_UsesCidGas() {
      return ProtobufHelper.GetFullName(Descriptor, "uses_cid_gas");
    }

    public static string GetParamID_CidGasPressPa() {
      return ProtobufHelper.GetFullName(Descriptor, "cid_gas_press_pa");
    }

    public static string GetParamID_IonSource() {
      return ProtobufHelper.GetFullName(Descriptor, "ion_source");
    }

    public static string GetParamID_IonSourceTempCelsius() {
      return ProtobufHelper.GetFullName(Descriptor, "ion_source_temp_celsius");
    }

    /// <summary>
    /// The method name drops "Type", but the field looked up is filament1_type, which backs
    /// Filament1Type.
    /// </summary>
    public static string GetParamID_Filament1() {
      return ProtobufHelper.GetFullName(Descriptor, "filament1_type");
    }

    public static string GetParamID_Filament2() {
      return ProtobufHelper.GetFullName(Descriptor, "filament2_type");
    }

    public static string GetParamID_ReagentGas1() {
      return ProtobufHelper.GetFullName(Descriptor, "reagent_gas1");
    }

    public static string GetParamID_ReagentGas2() {
      return ProtobufHelper.GetFullName(Descriptor, "reagent_gas2");
    }

    public static string GetParamID_Tmp() {
      return ProtobufHelper.GetFullName(Descriptor, "tmp");
    }

    /// <summary>
    /// Looks up tmp_name, the field behind TmpName.
    /// </summary>
    public static string GetParamID_Tmp_Name() {
      return ProtobufHelper.GetFullName(Descriptor, "tmp_name");
    }

    public static string GetParamID_ForelinePump() {
      return ProtobufHelper.GetFullName(Descriptor, "foreline_pump");
    }

    public static string GetParamID_ForelinePump1Name() {
      return ProtobufHelper.GetFullName(Descriptor, "foreline_pump1_name");
    }

    public static string GetParamID_ForelinePump2Name() {
      return ProtobufHelper.GetFullName(Descriptor, "foreline_pump2_name");
    }

    public static string GetParamID_PgConnected() {
      return ProtobufHelper.GetFullName(Descriptor, "pg_connected");
    }

    public static string GetParamID_IgConnected() {
      return ProtobufHelper.GetFullName(Descriptor, "ig_connected");
    }

    /// <summary>
    /// Looks up vacuum_unit, field 190, which backs the VacuumUnit enum property.
    /// </summary>
    public static string GetParamID_VacuumUnit() {
      return ProtobufHelper.GetFullName(Descriptor, "vacuum_unit");
    }

    public static string GetParamID_DiDeviceName() {
      return ProtobufHelper.GetFullName(Descriptor, "di_device_name");
    }

    public static string GetParamID_RunAtResult() {
      return ProtobufHelper.GetFullName(Descriptor, "run_at_result");
    }

    public static string GetParamID_SysStdFilament1TimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_filament1_time_hour");
    }

    public static string GetParamID_SysStdFilament2TimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_filament2_time_hour");
    }

    public static string GetParamID_SysStdIonSourceTimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_ion_source_time_hour");
    }

    public static string GetParamID_SysStdDetectorTimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_detector_time_hour");
    }

    public static string GetParamID_SysStdFpTimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_fp_time_hour");
    }

    public static string GetParamID_SysStdFpOilTimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_fp_oil_time_hour");
    }

    public static string GetParamID_StdFp2TimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "std_fp2_time_hour");
    }

    public static string GetParamID_StdFp2OilTimeHour() {
      return ProtobufHelper.GetFullName(Descriptor, "std_fp2_oil_time_hour");
    }

    public static string GetParamID_SysStdNoiseLevel() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_noise_level");
    }

    /// <summary>
    /// The literal keeps the underscored proto spelling sys_std_vacuum_leak_0_01x, which differs
    /// from the C# property name SysStdVacuumLeak001X.
    /// </summary>
    public static string GetParamID_SysStdVacuumLeak_0_01x() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_vacuum_leak_0_01x");
    }

    public static string GetParamID_SysStdMassPatternGap_0_01unit() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_mass_pattern_gap_0_01unit");
    }

    public static string GetParamID_SysStdFwhm_0_01unit() {
      return ProtobufHelper.GetFullName(Descriptor, "sys_std_fwhm_0_01unit");
    }

    public static string GetParamID_TuneStdFwhm_0_01unit() {
      return ProtobufHelper.GetFullName(Descriptor, "tune_std_fwhm_0_01unit");
    }

    /// <summary>
    /// The literal refers to the 0_05unit field, the one Create fills with the ×20 scale.
    /// </summary>
    public static string GetParamID_TuneStdMassPatternGap_0_05unit() {
      return ProtobufHelper.GetFullName(Descriptor, "tune_std_mass_pattern_gap_0_05unit");
    }

    public static string GetParamID_TuneStdEmhv_0_01kv() {
      return ProtobufHelper.GetFullName(Descriptor, "tune_std_emhv_0_01kv");
    }

    public static string GetParamID_TuneStdRelativeInt_0_01x() {
      return ProtobufHelper.GetFullName(Descriptor, "tune_std_relative_int_0_01x");
    }

    /// <summary>
    /// Looks up tune_std_vacuum_leak_0_01x, field 390, which backs TuneStdVacuumLeak001X.
    /// </summary>
    public static string GetParamID_TuneStdVacuumLeak_0_01x() {
      return ProtobufHelper.GetFullName(Descriptor, "tune_std_vacuum_leak_0_01x");
    }    
  }

  #endregion

}

#endregion
