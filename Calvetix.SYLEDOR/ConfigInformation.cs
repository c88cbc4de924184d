/*
 * Holds one device configuration record and converts it to and from Protocol Buffers bytes with
 * the Google.Protobuf library. Values come in through the property setters, the copy constructor,
 * MergeFrom from another instance, or MergeFrom from a CodedInputStream. WriteTo and CalculateSize
 * walk the same fields to produce the bytes and to predict their length. A field is written only
 * when it differs from its default, and the reader leaves fields that are not in the stream
 * untouched. That makes the constructor's defaults, the settling time of 5 and the two non-null
 * sub-messages, part of the format. SerializeToByteArray and ParseFromByteArray wrap this for byte
 * arrays, and the GetParamID_ methods map fields to full schema names.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR {

  /// <summary>
  /// Configuration record stored in Protocol Buffers wire format. Each field has a constant holding
  /// its field number; that number, not the declaration order or the C# name, is what identifies
  /// the field in serialized bytes. Renumbering a field makes previously stored bytes read into the
  /// wrong field or be skipped.
  /// </summary>
  public sealed class ConfigInformation : pb::IMessage<ConfigInformation> {
    /// <summary>
    /// The tag bytes in WriteTo and the case labels in MergeFrom(CodedInputStream) are literals
    /// worked out from these numbers, not references to these constants. Editing a constant alone
    /// changes nothing on the wire, so all three places must change together.
    /// </summary>
    public const int DeviceTypeFieldNumber = 20;
    /// <summary>
    /// Enum fields default to their 0 value. That value is never written, never hashed, and never
    /// copied over by MergeFrom(ConfigInformation).
    /// </summary>
    private global::Calvetix.SYLEDOR.DeviceType deviceType_ = 0;
    public const int SerialNoFieldNumber = 50;
    /// <summary>
    /// String fields start as "" and the setters refuse null, so WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom can read .Length without a null check.
    /// </summary>
    private string serialNo_ = "";
    public const int FwVerFieldNumber = 70;
    private string fwVer_ = "";
    public const int MainInterfaceTypeFieldNumber = 80;
    private global::Calvetix.SYLEDOR.InterfaceType mainInterfaceType_;
    public const int NonVolatileMemoryFieldNumber = 170;
    /// <summary>
    /// Sub-message fields are the only ones that may be null. OnConstruction makes them non-null,
    /// and the setters, the copy constructor and both MergeFrom methods each handle a null either
    /// way.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.NonVolatileMemory nonVolatileMemory_;
    public const int PolaritySwitchTimeMsecFieldNumber = 190;
    private uint polaritySwitchTimeMsec_;
    public const int UnitIdFieldNumber = 60;
    private string unitId_ = "";
    public const int ValveFieldNumber = 90;
    private global::Calvetix.SYLEDOR.Device.ValveType valve_;
    public const int AnalogOutputFieldNumber = 100;
    private bool analogOutput_;
    public const int InputTerminal1FieldNumber = 110;
    private global::Calvetix.SYLEDOR.Device.FWInputTerminal inputTerminal1_;
    public const int InputTerminal2FieldNumber = 111;
    private global::Calvetix.SYLEDOR.Device.FWInputTerminal inputTerminal2_;
    public const int InputTerminal3FieldNumber = 112;
    private global::Calvetix.SYLEDOR.Device.FWInputTerminal inputTerminal3_;
    public const int InputTerminal4FieldNumber = 113;
    private global::Calvetix.SYLEDOR.Device.FWInputTerminal inputTerminal4_;
    public const int InputTerminal5FieldNumber = 114;
    private global::Calvetix.SYLEDOR.Device.FWInputTerminal inputTerminal5_;
    public const int InputTerminal6FieldNumber = 115;
    private global::Calvetix.SYLEDOR.Device.FWInputTerminal inputTerminal6_;
    public const int OutputTerminal1FieldNumber = 120;
    private global::Calvetix.SYLEDOR.OutputTerminal outputTerminal1_;
    public const int OutputTerminal2FieldNumber = 121;
    private global::Calvetix.SYLEDOR.OutputTerminal outputTerminal2_;
    public const int IsAutoRecoveryFieldNumber = 140;
    private bool isAutoRecovery_;
    public const int TotalGasFlowMaxLminFieldNumber = 180;
    private float totalGasFlowMaxLmin_;
    public const int UsesInstrumentFieldNumber = 10;
    /// <summary>
    /// Field 10 is the smallest number in the message, so WriteTo emits it first even though it is
    /// declared far down here.
    /// </summary>
    private bool usesInstrument_;
    public const int DetectorNameFieldNumber = 30;
    private string detectorName_ = "";
    public const int SystemCheckInformationFieldNumber = 150;
    private SysChkInfoData systemCheckInformation_;
    public const int SettlingTimeMsecFieldNumber = 200;
    /// <summary>
    /// The field initializer leaves 0, but OnConstruction sets 5 before the constructor returns.
    /// Both writing and merging treat 5 as the value that is left out.
    /// </summary>
    private uint settlingTimeMsec_;
    public const int IsModifiedFieldNumber = 210;
    private bool isModified_;
    public const int IsEnableATParameterSettingFieldNumber = 220;
    private bool isEnableATParameterSetting_;

    /// <summary>
    /// The factory runs the public constructor, so every instance this parser builds starts with
    /// the OnConstruction defaults before any bytes are merged in.
    /// </summary>
    private static readonly pb::MessageParser<ConfigInformation> _parser = new pb::MessageParser<ConfigInformation>(() => new ConfigInformation());

    /// <summary>
    /// Returns the wire-format bytes. Throws ArgumentNullException when nothing is written. A
    /// constructed instance always writes both sub-message tags, so this happens only when both
    /// sub-messages are null and every scalar is at its default (the settling time at 5).
    /// </summary>
    public byte[] SerializeToByteArray()
    {
      using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
      {
        Google.Protobuf.CodedOutputStream codedStream = new Google.Protobuf.CodedOutputStream(stream);
        this.WriteTo(codedStream);
        // CodedOutputStream buffers internally, so it has to be flushed before the MemoryStream is
        // read. Otherwise the array can be short or empty.
        codedStream.Flush();
        if (stream.ToArray().Length == 0)
        {
          throw new System.ArgumentNullException();
        }
        // ToArray copies the stream's buffer, so the caller owns the returned array and can change
        // it without affecting this instance.
        return stream.ToArray();
      }
    }

    /// <summary>
    /// Counterpart of SerializeToByteArray. The bytes and this type go to
    /// MessageSerializer.Deserialize, which decides how empty or malformed input is handled.
    /// </summary>
    public static ConfigInformation ParseFromByteArray(byte[] bytes)
    {
      return MessageSerializer.Deserialize<ConfigInformation>(bytes);
    }

    /// <summary>
    /// Only the enum value 0 has a name. Any other DeviceType returns an empty string.
    /// </summary>
    public string GetDeviceTypeName()
    {
      string deviceTypeName = string.Empty;

      // Casting to uint turns a negative raw enum value into a large positive number, so it falls
      // through to the empty result like every other value without a case.
      switch ((uint)this.DeviceType)
      {
        case 0: deviceTypeName = "LCMS-2050"; break;
      }

      return deviceTypeName;
    }

    /// <summary>
    /// The GetParamID_ methods pass the schema field names (snake_case), not the C# property names.
    /// A field renamed in the schema needs the matching string changed here.
    /// </summary>
    public static string GetParamID_DeviceType()
    {
      // Every GetParamID_ method builds its result from Descriptor, so each one relies on this
      // message being entry 0 of the reflection class's MessageTypes.
      return ProtobufHelper.GetFullName(Descriptor, "device_type");
    }

    public static string GetParamID_DetectorName()
    {
      return ProtobufHelper.GetFullName(Descriptor, "detector_name");
    }

    public static string GetParamID_SerialNo()
    {
      return ProtobufHelper.GetFullName(Descriptor, "serial_no");
    }

    public static string GetParamID_UnitID()
    {
      // The method name writes ID in capitals while the property is UnitId. The string follows the
      // schema name, unit_id.
      return ProtobufHelper.GetFullName(Descriptor, "unit_id");
    }

    public static string GetParamID_FwVer()
    {
      return ProtobufHelper.GetFullName(Descriptor, "fw_ver");
    }

    public static string GetParamID_MainInterfaceType()
    {
      return ProtobufHelper.GetFullName(Descriptor, "main_interface_type");
    }

    public static string GetParamID_Valve()
    {
      return ProtobufHelper.GetFullName(Descriptor, "valve");
    }

    public static string GetParamID_AnalogOutput()
    {
      return ProtobufHelper.GetFullName(Descriptor, "analog_output");
    }

    public static string GetParamID_InputTerminal1()
    {
      return ProtobufHelper.GetFullName(Descriptor, "input_terminal1");
    }

    public static string GetParamID_InputTerminal2()
    {
      return ProtobufHelper.GetFullName(Descriptor, "input_terminal2");
    }

    public static string GetParamID_InputTerminal3()
    {
      return ProtobufHelper.GetFullName(Descriptor, "input_terminal3");
    }

    public static string GetParamID_InputTerminal4()
    {
      return ProtobufHelper.GetFullName(Descriptor, "input_terminal4");
    }

    public static string GetParamID_InputTerminal5()
    {
      return ProtobufHelper.GetFullName(Descriptor, "input_terminal5");
    }

    public static string GetParamID_InputTerminal6()
    {
      return ProtobufHelper.GetFullName(Descriptor, "input_terminal6");
    }

    public static string GetParamID_OutputTerminal1()
    {
      return ProtobufHelper.GetFullName(Descriptor, "output_terminal1");
    }

    public static string GetParamID_OutputTerminal2()
    {
      return ProtobufHelper.GetFullName(Descriptor, "output_terminal2");
    }

    public static string GetParamID_IsAutoRecovery()
    {
      return ProtobufHelper.GetFullName(Descriptor, "is_auto_recovery");
    }

    /// <summary>
    /// The method name drops the unit, but the schema name keeps it: "total_gas_flow_max_lmin".
    /// </summary>
    public static string GetParamID_TotalGasFlowMax()
    {
      return ProtobufHelper.GetFullName(Descriptor, "total_gas_flow_max_lmin");
    }

    public static string GetParamID_SystemCheckInformation()
    {
      return ProtobufHelper.GetFullName(Descriptor, "system_check_information");
    }

    public static string GetParamID_NonVolatileMemory()
    {
      return ProtobufHelper.GetFullName(Descriptor, "non_volatile_memory");
    }

    public static string GetParamID_PolaritySwitchTime()
    {
      // The method name drops the unit, but the string keeps the _msec suffix of the schema field.
      // GetParamID_SettlingTime below does the same.
      return ProtobufHelper.GetFullName(Descriptor, "polarity_switch_time_msec");
    }

    public static string GetParamID_SettlingTime()
    {
      return ProtobufHelper.GetFullName(Descriptor, "settling_time_msec");
    }

    public static string GetParamID_IsEnableATParamSetting()
    {
      // This schema name keeps the upper-case AT, unlike the all-lower-case names in the other
      // methods. The method name also shortens Parameter to Param, so search by the string, not
      // the method name, when matching schema fields.
      return ProtobufHelper.GetFullName(Descriptor, "is_enable_AT_parameter_setting");
    }
    /// <summary>
    /// A single static parser object is handed to every caller.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<ConfigInformation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 assumes this is the first message declared in its schema file. Declaring another
      // message before it would make this return the wrong descriptor.
      get { return global::Calvetix.SYLEDOR.SYLEDORConfigInformationReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface member, so code holding the message as pb::IMessage gets the same static
    /// descriptor as code using the class directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Both the public constructor and the copy constructor run OnConstruction, so every instance
    /// has its defaults before anything else touches it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ConfigInformation() {
      OnConstruction();
    }

    /// <summary>
    /// Sets the defaults that differ from the wire defaults: both sub-messages are non-null and the
    /// settling time is 5 instead of 0.
    /// </summary>
    private void OnConstruction() {
      NonVolatileMemory = new global::Calvetix.SYLEDOR.Device.NonVolatileMemory();
      // Every new instance gets an empty sub-message, so a null set before serializing does not
      // survive parsing. The parsed instance starts non-null, sees no tag in the stream, and
      // writes an empty sub-message the next time WriteTo runs.
      SystemCheckInformation = new SysChkInfoData();
      // The settling time is written only when it differs from 5, so a parsed instance that starts
      // from here reads back any value, 0 included.
      SettlingTimeMsec = 5;
    }

    /// <summary>
    /// Chains to this() so the defaults are set first, then overwrites every field from other. The
    /// order matters because a null sub-message in other must replace the non-null default. Strings
    /// are shared by reference, which is harmless because they are immutable. A null other throws
    /// NullReferenceException at the first field access.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ConfigInformation(ConfigInformation other) : this() {
      deviceType_ = other.deviceType_;
      serialNo_ = other.serialNo_;
      fwVer_ = other.fwVer_;
      mainInterfaceType_ = other.mainInterfaceType_;
      // Sub-messages are cloned so that later edits to the copy do not reach the source.
      NonVolatileMemory = other.nonVolatileMemory_ != null ? other.NonVolatileMemory.Clone() : null;
      polaritySwitchTimeMsec_ = other.polaritySwitchTimeMsec_;
      unitId_ = other.unitId_;
      valve_ = other.valve_;
      analogOutput_ = other.analogOutput_;
      inputTerminal1_ = other.inputTerminal1_;
      inputTerminal2_ = other.inputTerminal2_;
      inputTerminal3_ = other.inputTerminal3_;
      inputTerminal4_ = other.inputTerminal4_;
      inputTerminal5_ = other.inputTerminal5_;
      inputTerminal6_ = other.inputTerminal6_;
      outputTerminal1_ = other.outputTerminal1_;
      outputTerminal2_ = other.outputTerminal2_;
      isAutoRecovery_ = other.isAutoRecovery_;
      totalGasFlowMaxLmin_ = other.totalGasFlowMaxLmin_;
      usesInstrument_ = other.usesInstrument_;
      detectorName_ = other.detectorName_;
      // When the source holds null, that null replaces the empty sub-message this() created. The
      // copy keeps the same presence and writes the same bytes.
      SystemCheckInformation = other.systemCheckInformation_ != null ? other.SystemCheckInformation.Clone() : null;
      // Copied raw, so the 5 set by this() is always overwritten: a source value of 0 stays 0 and
      // 5 stays 5.
      settlingTimeMsec_ = other.settlingTimeMsec_;
      isModified_ = other.isModified_;
      isEnableATParameterSetting_ = other.isEnableATParameterSetting_;
    }

    /// <summary>
    /// Deep for the two sub-messages, which are cloned through their own Clone. Every other field
    /// is copied by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ConfigInformation Clone() {
      return new ConfigInformation(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.DeviceType DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public string SerialNo {
      get { return serialNo_; }
      set {
        // The string properties reject null with ArgumentNullException. Use "" for "not set"; it
        // is also the value that is omitted from the wire.
        serialNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public string FwVer {
      get { return fwVer_; }
      set {
        fwVer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.InterfaceType MainInterfaceType {
      get { return mainInterfaceType_; }
      set {
        mainInterfaceType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.NonVolatileMemory NonVolatileMemory {
      get { return nonVolatileMemory_; }
      set {
        // Unlike the strings, the sub-message properties accept null. A null sub-message is
        // neither written nor hashed.
        nonVolatileMemory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint PolaritySwitchTimeMsec {
      get { return polaritySwitchTimeMsec_; }
      set {
        polaritySwitchTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public string UnitId {
      get { return unitId_; }
      set {
        unitId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.ValveType Valve {
      get { return valve_; }
      set {
        valve_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool AnalogOutput {
      get { return analogOutput_; }
      set {
        analogOutput_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.FWInputTerminal InputTerminal1 {
      get { return inputTerminal1_; }
      set {
        inputTerminal1_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.FWInputTerminal InputTerminal2 {
      get { return inputTerminal2_; }
      set {
        inputTerminal2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.FWInputTerminal InputTerminal3 {
      get { return inputTerminal3_; }
      set {
        inputTerminal3_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.FWInputTerminal InputTerminal4 {
      get { return inputTerminal4_; }
      set {
        inputTerminal4_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.FWInputTerminal InputTerminal5 {
      get { return inputTerminal5_; }
      set {
        inputTerminal5_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.FWInputTerminal InputTerminal6 {
      get { return inputTerminal6_; }
      set {
        inputTerminal6_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.OutputTerminal OutputTerminal1 {
      get { return outputTerminal1_; }
      set {
        outputTerminal1_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.OutputTerminal OutputTerminal2 {
      get { return outputTerminal2_; }
      set {
        outputTerminal2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsAutoRecovery {
      get { return isAutoRecovery_; }
      set {
        isAutoRecovery_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public float TotalGasFlowMaxLmin {
      get { return totalGasFlowMaxLmin_; }
      set {
        totalGasFlowMaxLmin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool UsesInstrument {
      get { return usesInstrument_; }
      set {
        usesInstrument_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public string DetectorName {
      get { return detectorName_; }
      set {
        detectorName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public SysChkInfoData SystemCheckInformation {
      get { return systemCheckInformation_; }
      set {
        systemCheckInformation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint SettlingTimeMsec {
      get { return settlingTimeMsec_; }
      set {
        settlingTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsModified {
      get { return isModified_; }
      set {
        isModified_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsEnableATParameterSetting {
      get { return isEnableATParameterSetting_; }
      set {
        isEnableATParameterSetting_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as ConfigInformation);
    }

    /// <summary>
    /// Compares the same set of fields that GetHashCode mixes in, so equal instances always hash
    /// alike. Strings use C# ==, which compares their content ordinally. A null sub-message and an
    /// empty one are unequal, which matches WriteTo, since only the empty one produces bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(ConfigInformation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DeviceType != other.DeviceType) return false;
      if (SerialNo != other.SerialNo) return false;
      if (FwVer != other.FwVer) return false;
      if (MainInterfaceType != other.MainInterfaceType) return false;
      // object.Equals treats two nulls as equal and null versus non-null as unequal, without
      // calling into a null instance.
      if (!object.Equals(NonVolatileMemory, other.NonVolatileMemory)) return false;
      if (PolaritySwitchTimeMsec != other.PolaritySwitchTimeMsec) return false;
      if (UnitId != other.UnitId) return false;
      if (Valve != other.Valve) return false;
      if (AnalogOutput != other.AnalogOutput) return false;
      if (InputTerminal1 != other.InputTerminal1) return false;
      if (InputTerminal2 != other.InputTerminal2) return false;
      if (InputTerminal3 != other.InputTerminal3) return false;
      if (InputTerminal4 != other.InputTerminal4) return false;
      if (InputTerminal5 != other.InputTerminal5) return false;
      if (InputTerminal6 != other.InputTerminal6) return false;
      if (OutputTerminal1 != other.OutputTerminal1) return false;
      if (OutputTerminal2 != other.OutputTerminal2) return false;
      if (IsAutoRecovery != other.IsAutoRecovery) return false;
      if (TotalGasFlowMaxLmin != other.TotalGasFlowMaxLmin) return false;
      if (UsesInstrument != other.UsesInstrument) return false;
      if (DetectorName != other.DetectorName) return false;
      if (!object.Equals(SystemCheckInformation, other.SystemCheckInformation)) return false;
      if (SettlingTimeMsec != other.SettlingTimeMsec) return false;
      if (IsModified != other.IsModified) return false;
      if (IsEnableATParameterSetting != other.IsEnableATParameterSetting) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields. Because XOR lets equal hashes cancel,
      // collisions occur: with AnalogOutput and IsAutoRecovery both true, each XORs
      // true.GetHashCode(), which is 1, and the two cancel to the same hash as both false. Equals
      // still tells those instances apart.
      int hash = 1;
      if (DeviceType != 0) hash ^= DeviceType.GetHashCode();
      if (SerialNo.Length != 0) hash ^= SerialNo.GetHashCode();
      if (FwVer.Length != 0) hash ^= FwVer.GetHashCode();
      if (MainInterfaceType != 0) hash ^= MainInterfaceType.GetHashCode();
      if (nonVolatileMemory_ != null) hash ^= NonVolatileMemory.GetHashCode();
      if (PolaritySwitchTimeMsec != 0) hash ^= PolaritySwitchTimeMsec.GetHashCode();
      if (UnitId.Length != 0) hash ^= UnitId.GetHashCode();
      if (Valve != 0) hash ^= Valve.GetHashCode();
      if (AnalogOutput != false) hash ^= AnalogOutput.GetHashCode();
      if (InputTerminal1 != 0) hash ^= InputTerminal1.GetHashCode();
      if (InputTerminal2 != 0) hash ^= InputTerminal2.GetHashCode();
      if (InputTerminal3 != 0) hash ^= InputTerminal3.GetHashCode();
      if (InputTerminal4 != 0) hash ^= InputTerminal4.GetHashCode();
      if (InputTerminal5 != 0) hash ^= InputTerminal5.GetHashCode();
      if (InputTerminal6 != 0) hash ^= InputTerminal6.GetHashCode();
      if (OutputTerminal1 != 0) hash ^= OutputTerminal1.GetHashCode();
      if (OutputTerminal2 != 0) hash ^= OutputTerminal2.GetHashCode();
      if (IsAutoRecovery != false) hash ^= IsAutoRecovery.GetHashCode();
      // -0f compares equal to 0F here, so it is skipped just as 0 is. This matches Equals, where
      // 0f == -0f is true.
      if (TotalGasFlowMaxLmin != 0F) hash ^= TotalGasFlowMaxLmin.GetHashCode();
      if (UsesInstrument != false) hash ^= UsesInstrument.GetHashCode();
      if (DetectorName.Length != 0) hash ^= DetectorName.GetHashCode();
      if (systemCheckInformation_ != null) hash ^= SystemCheckInformation.GetHashCode();
      // Tests against 0, not the wire default of 5. A default settling time therefore does
      // contribute: with every other field at its default and both sub-messages null, the hash is
      // 1 ^ 5 = 4.
      if (SettlingTimeMsec != 0) hash ^= SettlingTimeMsec.GetHashCode();
      if (IsModified != false) hash ^= IsModified.GetHashCode();
      if (IsEnableATParameterSetting != false) hash ^= IsEnableATParameterSetting.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, for logging and
      // debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, not declaration order: 10, 20, 30, 50,
      // 60, 70, 80, 90, 100, 110 to 115, 120, 121, 140, 150, 170, 180, 190, 200, 210, 220. Each
      // tag is pre-encoded as the varint bytes of (field << 3) | wire type.
      if (UsesInstrument != false) {
        // Field 10, varint: 10 << 3 | 0 = 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteBool(UsesInstrument);
      }
      if (DeviceType != 0) {
        // Field 20, varint: 160 needs two varint bytes, 160 & 0x7F | 0x80 = 160 followed by 160 >>
        // 7 = 1.
        output.WriteRawTag(160, 1);
        // WriteEnum sends the underlying int as a varint, so a value the enum does not name is
        // still written as its number and read back through the cast in MergeFrom.
        output.WriteEnum((int) DeviceType);
      }
      if (DetectorName.Length != 0) {
        // Field 30, length-delimited: 30 << 3 | 2 = 242, encoded as 242, 1.
        output.WriteRawTag(242, 1);
        output.WriteString(DetectorName);
      }
      if (SerialNo.Length != 0) {
        // Field 50, length-delimited: 402, encoded as 18 | 0x80 = 146, then 3.
        output.WriteRawTag(146, 3);
        output.WriteString(SerialNo);
      }
      if (UnitId.Length != 0) {
        // Field 60, length-delimited: 60 << 3 | 2 = 482 = 3 * 128 + 98, so the bytes are 98 | 0x80
        // = 226, then 3. The reader matches this as case 482.
        output.WriteRawTag(226, 3);
        output.WriteString(UnitId);
      }
      if (FwVer.Length != 0) {
        output.WriteRawTag(178, 4);
        output.WriteString(FwVer);
      }
      if (MainInterfaceType != 0) {
        // Field 80, varint: 640 = 5 * 128 + 0, giving 0 | 0x80 = 128, then 5.
        output.WriteRawTag(128, 5);
        output.WriteEnum((int) MainInterfaceType);
      }
      if (Valve != 0) {
        output.WriteRawTag(208, 5);
        output.WriteEnum((int) Valve);
      }
      if (AnalogOutput != false) {
        output.WriteRawTag(160, 6);
        output.WriteBool(AnalogOutput);
      }
      if (InputTerminal1 != 0) {
        // Input terminals 1 to 6 use consecutive fields 110 to 115, so their tags step by 8: 880,
        // 888, 896, 904, 912, 920. At 896 the low seven bits wrap to 0, which is why the bytes
        // jump from 248, 6 to 128, 7.
        output.WriteRawTag(240, 6);
        output.WriteEnum((int) InputTerminal1);
      }
      if (InputTerminal2 != 0) {
        output.WriteRawTag(248, 6);
        output.WriteEnum((int) InputTerminal2);
      }
      if (InputTerminal3 != 0) {
        output.WriteRawTag(128, 7);
        output.WriteEnum((int) InputTerminal3);
      }
      if (InputTerminal4 != 0) {
        output.WriteRawTag(136, 7);
        output.WriteEnum((int) InputTerminal4);
      }
      if (InputTerminal5 != 0) {
        output.WriteRawTag(144, 7);
        output.WriteEnum((int) InputTerminal5);
      }
      if (InputTerminal6 != 0) {
        output.WriteRawTag(152, 7);
        output.WriteEnum((int) InputTerminal6);
      }
      if (OutputTerminal1 != 0) {
        // Output terminals use fields 120 and 121, tags 960 and 968, encoded as 192, 7 and 200, 7.
        output.WriteRawTag(192, 7);
        output.WriteEnum((int) OutputTerminal1);
      }
      if (OutputTerminal2 != 0) {
        output.WriteRawTag(200, 7);
        output.WriteEnum((int) OutputTerminal2);
      }
      if (IsAutoRecovery != false) {
        output.WriteRawTag(224, 8);
        output.WriteBool(IsAutoRecovery);
      }
      if (systemCheckInformation_ != null) {
        // A non-null sub-message is written even when it is empty, as its tag plus a zero length.
        // This is why a constructed instance never serializes to zero bytes.
        output.WriteRawTag(178, 9);
        output.WriteMessage(SystemCheckInformation);
      }
      if (nonVolatileMemory_ != null) {
        // Field 170, length-delimited: 1362 = 10 * 128 + 82, giving 210, 10. CalculateSize lists
        // the fields in a different order, which does not matter because it only sums sizes.
        output.WriteRawTag(210, 10);
        output.WriteMessage(NonVolatileMemory);
      }
      if (TotalGasFlowMaxLmin != 0F) {
        // Field 180, wire type 5 (fixed 32-bit): 180 << 3 | 5 = 1445, encoded as 165, 11, followed
        // by 4 raw float bytes.
        output.WriteRawTag(165, 11);
        output.WriteFloat(TotalGasFlowMaxLmin);
      }
      if (PolaritySwitchTimeMsec != 0) {
        // Field 190, varint: 1520 = 11 * 128 + 112, giving 240, 11. WriteUInt32 then takes one
        // byte for values below 128, two below 16384, and at most five.
        output.WriteRawTag(240, 11);
        output.WriteUInt32(PolaritySwitchTimeMsec);
      }
      if (SettlingTimeMsec != 5) {
        // Field 200: 1600 = 12 * 128 + 64, giving 192, 12. This test against 5 must match the one
        // in CalculateSize, the one in MergeFrom and the 5 set in OnConstruction. If they
        // disagreed, a value would be dropped or the predicted size would differ from the bytes
        // written.
        output.WriteRawTag(192, 12);
        output.WriteUInt32(SettlingTimeMsec);
      }
      if (IsModified != false) {
        output.WriteRawTag(144, 13);
        output.WriteBool(IsModified);
      }
      if (IsEnableATParameterSetting != false) {
        // Field 220, the highest number: 1760 = 13 * 128 + 96, giving 224, 13.
        output.WriteRawTag(224, 13);
        output.WriteBool(IsEnableATParameterSetting);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      // Must equal the number of bytes WriteTo produces, field for field, because the library uses
      // this count when the message is written as a length-prefixed field. The 2 is the two-byte
      // tag of every field from 16 up. ComputeStringSize counts the length prefix plus the UTF-8
      // bytes, so SerialNo "ABC" adds 2 + (1 + 3) = 6.
      int size = 0;
      if (DeviceType != 0) {
        // ComputeEnumSize gives the varint length of the enum number: one byte for 1 to 127, two
        // for 128 to 16383, and ten for a negative value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceType);
      }
      if (SerialNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNo);
      }
      if (FwVer.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FwVer);
      }
      if (MainInterfaceType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MainInterfaceType);
      }
      if (nonVolatileMemory_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NonVolatileMemory);
      }
      if (PolaritySwitchTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PolaritySwitchTimeMsec);
      }
      if (UnitId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(UnitId);
      }
      if (Valve != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Valve);
      }
      if (AnalogOutput != false) {
        // A bool is one varint byte, since only true is written.
        size += 2 + 1;
      }
      if (InputTerminal1 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal1);
      }
      if (InputTerminal2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal2);
      }
      if (InputTerminal3 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal3);
      }
      if (InputTerminal4 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal4);
      }
      if (InputTerminal5 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal5);
      }
      if (InputTerminal6 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal6);
      }
      if (OutputTerminal1 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OutputTerminal1);
      }
      if (OutputTerminal2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OutputTerminal2);
      }
      if (IsAutoRecovery != false) {
        size += 2 + 1;
      }
      if (TotalGasFlowMaxLmin != 0F) {
        // A float is always 4 bytes (fixed32), whatever its value.
        size += 2 + 4;
      }
      if (UsesInstrument != false) {
        // Field 10 is the only field below 16, so its tag takes 1 byte.
        size += 1 + 1;
      }
      if (DetectorName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DetectorName);
      }
      if (systemCheckInformation_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SystemCheckInformation);
      }
      if (SettlingTimeMsec != 5) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SettlingTimeMsec);
      }
      if (IsModified != false) {
        size += 2 + 1;
      }
      if (IsEnableATParameterSetting != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(ConfigInformation other) {
      // A null source is ignored. Only fields whose value in other differs from the default
      // overwrite this instance, so a merge cannot reset a field: an other with AnalogOutput false
      // leaves a true here as it is.
      if (other == null) {
        return;
      }
      if (other.DeviceType != 0) {
        DeviceType = other.DeviceType;
      }
      if (other.SerialNo.Length != 0) {
        SerialNo = other.SerialNo;
      }
      if (other.FwVer.Length != 0) {
        FwVer = other.FwVer;
      }
      if (other.MainInterfaceType != 0) {
        MainInterfaceType = other.MainInterfaceType;
      }
      if (other.nonVolatileMemory_ != null) {
        // A null sub-message here is created first so that the merge has a target.
        if (nonVolatileMemory_ == null) {
          NonVolatileMemory = new global::Calvetix.SYLEDOR.Device.NonVolatileMemory();
        }
        NonVolatileMemory.MergeFrom(other.NonVolatileMemory);
      }
      if (other.PolaritySwitchTimeMsec != 0) {
        PolaritySwitchTimeMsec = other.PolaritySwitchTimeMsec;
      }
      if (other.UnitId.Length != 0) {
        UnitId = other.UnitId;
      }
      if (other.Valve != 0) {
        Valve = other.Valve;
      }
      if (other.AnalogOutput != false) {
        AnalogOutput = other.AnalogOutput;
      }
      if (other.InputTerminal1 != 0) {
        InputTerminal1 = other.InputTerminal1;
      }
      if (other.InputTerminal2 != 0) {
        InputTerminal2 = other.InputTerminal2;
      }
      if (other.InputTerminal3 != 0) {
        InputTerminal3 = other.InputTerminal3;
      }
      if (other.InputTerminal4 != 0) {
        InputTerminal4 = other.InputTerminal4;
      }
      if (other.InputTerminal5 != 0) {
        InputTerminal5 = other.InputTerminal5;
      }
      if (other.InputTerminal6 != 0) {
        InputTerminal6 = other.InputTerminal6;
      }
      if (other.OutputTerminal1 != 0) {
        OutputTerminal1 = other.OutputTerminal1;
      }
      if (other.OutputTerminal2 != 0) {
        OutputTerminal2 = other.OutputTerminal2;
      }
      if (other.IsAutoRecovery != false) {
        IsAutoRecovery = other.IsAutoRecovery;
      }
      if (other.TotalGasFlowMaxLmin != 0F) {
        TotalGasFlowMaxLmin = other.TotalGasFlowMaxLmin;
      }
      if (other.UsesInstrument != false) {
        UsesInstrument = other.UsesInstrument;
      }
      if (other.DetectorName.Length != 0) {
        DetectorName = other.DetectorName;
      }
      if (other.systemCheckInformation_ != null) {
        if (systemCheckInformation_ == null) {
          systemCheckInformation_ = new global::Calvetix.SYLEDOR.SysChkInfoData();
        }
        SystemCheckInformation.MergeFrom(other.SystemCheckInformation);
      }
      // Uses the same default of 5 as WriteTo. If this instance holds 20 and other holds 5, the
      // result keeps 20; if other holds 0, the result becomes 0.
      if (other.SettlingTimeMsec != 5) {
        SettlingTimeMsec = other.SettlingTimeMsec;
      }
      if (other.IsModified != false) {
        IsModified = other.IsModified;
      }
      if (other.IsEnableATParameterSetting != false) {
        IsEnableATParameterSetting = other.IsEnableATParameterSetting;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown field numbers are skipped and not kept, so re-serializing drops them.
            input.SkipLastField();
            break;
          // Each case label is the full tag value that WriteTo emits as varint bytes. For field 10
          // that is the single byte 80.
          case 80: {
            UsesInstrument = input.ReadBool();
            break;
          }
          case 160: {
            // The cast keeps enum numbers this build does not define, as raw numeric values.
            deviceType_ = (global::Calvetix.SYLEDOR.DeviceType) input.ReadEnum();
            break;
          }
          case 242: {
            DetectorName = input.ReadString();
            break;
          }
          // Tag 402 is field 50 with wire type 2, the value WriteTo encodes as 146, 3.
          case 402: {
            SerialNo = input.ReadString();
            break;
          }
          case 482: {
            UnitId = input.ReadString();
            break;
          }
          case 562: {
            FwVer = input.ReadString();
            break;
          }
          case 640: {
            // Enum cases assign the backing field directly instead of going through the property.
            // The enum setters only store the value, so the result is the same.
            mainInterfaceType_ = (global::Calvetix.SYLEDOR.InterfaceType) input.ReadEnum();
            break;
          }
          case 720: {
            valve_ = (global::Calvetix.SYLEDOR.Device.ValveType) input.ReadEnum();
            break;
          }
          case 800: {
            // Tag 800 is field 100 as a varint. ReadBool turns any non-zero varint into true.
            AnalogOutput = input.ReadBool();
            break;
          }
          case 880: {
            inputTerminal1_ = (global::Calvetix.SYLEDOR.Device.FWInputTerminal) input.ReadEnum();
            break;
          }
          case 888: {
            inputTerminal2_ = (global::Calvetix.SYLEDOR.Device.FWInputTerminal) input.ReadEnum();
            break;
          }
          case 896: {
            inputTerminal3_ = (global::Calvetix.SYLEDOR.Device.FWInputTerminal) input.ReadEnum();
            break;
          }
          case 904: {
            inputTerminal4_ = (global::Calvetix.SYLEDOR.Device.FWInputTerminal) input.ReadEnum();
            break;
          }
          case 912: {
            inputTerminal5_ = (global::Calvetix.SYLEDOR.Device.FWInputTerminal) input.ReadEnum();
            break;
          }
          case 920: {
            inputTerminal6_ = (global::Calvetix.SYLEDOR.Device.FWInputTerminal) input.ReadEnum();
            break;
          }
          case 960: {
            outputTerminal1_ = (global::Calvetix.SYLEDOR.OutputTerminal) input.ReadEnum();
            break;
          }
          case 968: {
            outputTerminal2_ = (global::Calvetix.SYLEDOR.OutputTerminal) input.ReadEnum();
            break;
          }
          case 1120: {
            // Tag 1120 is field 140 as a varint, written as 224, 8.
            IsAutoRecovery = input.ReadBool();
            break;
          }
          case 1202: {
            // Merges into the existing sub-message instead of replacing it. With this instance's
            // defaults, the sub-message already exists, so fields absent from the stream keep
            // their current values.
            if (systemCheckInformation_ == null) {
              systemCheckInformation_ = new global::Calvetix.SYLEDOR.SysChkInfoData();
            }
            input.ReadMessage(systemCheckInformation_);
            break;
          }
          case 1362: {
            if (nonVolatileMemory_ == null) {
              NonVolatileMemory = new global::Calvetix.SYLEDOR.Device.NonVolatileMemory();
            }
            // Same merge-instead-of-replace handling as field 150, here for the field 170
            // sub-message.
            input.ReadMessage(NonVolatileMemory);
            break;
          }
          // Tag 1445 is field 180 with wire type 5. A float arriving under another wire type has a
          // different tag and falls to the default branch.
          case 1445: {
            TotalGasFlowMaxLmin = input.ReadFloat();
            break;
          }
          case 1520: {
            PolaritySwitchTimeMsec = input.ReadUInt32();
            break;
          }
          case 1600: {
            // No special case for 5 when reading: a stream carrying 5 sets 5, which gives the same
            // result as leaving the field out.
            SettlingTimeMsec = input.ReadUInt32();
            break;
          }
          case 1680: {
            IsModified = input.ReadBool();
            break;
          }
          case 1760: {
            // Tag 1760 is field 220 as a varint, the last field WriteTo emits.
            IsEnableATParameterSetting = input.ReadBool();
            break;
          }
        }
      }
    }
  }
}
