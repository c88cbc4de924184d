/*
 * Two protocol buffer status messages are defined here: DITemperatureStatusMSNT carries float
 * temperature and output readings, counters, enum states and a device name, and CIGasStatusMSNT
 * carries enum states, flow readings, a gas type, four valve flags and an open-valve selector.
 * Each class keeps its data in private backing fields behind plain properties. The static Parser
 * builds an empty instance and fills it through MergeFrom(CodedInputStream), while WriteTo and
 * CalculateSize walk the same fields in field-number order. Serialization, merging, equality and
 * hashing all treat a zero, false or empty value as an absent field.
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
  ///Digital温調系のステータスデータ
  /// </summary>
  public sealed class DITemperatureStatusMSNT : pb::IMessage<DITemperatureStatusMSNT> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory supplies a fresh empty message,
    /// which the library then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DITemperatureStatusMSNT> _parser = new pb::MessageParser<DITemperatureStatusMSNT>(() => new DITemperatureStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DITemperatureStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 19 is this message's position in the reflection file's MessageTypes list, so the
      // list order and this index must stay in step or reflection and JSON formatting will
      // describe the wrong message.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DITemperatureStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DITemperatureStatusMSNT(DITemperatureStatusMSNT other) : this() {
      // Every field is an enum, bool, float, uint or immutable string, so copying each backing
      // field gives a copy that shares no mutable state with the source.
      status_ = other.status_;
      connectionStatus_ = other.connectionStatus_;
      isOvertHeat_ = other.isOvertHeat_;
      targetTemperatureC_ = other.targetTemperatureC_;
      constantOutputPercent_ = other.constantOutputPercent_;
      monitorTemperatureC_ = other.monitorTemperatureC_;
      outputPercent_ = other.outputPercent_;
      count_ = other.count_;
      monitorTemperatureAdForDebug_ = other.monitorTemperatureAdForDebug_;
      fanStatus_ = other.fanStatus_;
      communicationStatus_ = other.communicationStatus_;
      deviceName_ = other.deviceName_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DITemperatureStatusMSNT Clone() {
      // The clone is built through the copy constructor, so changing the clone later never touches
      // the original.
      return new DITemperatureStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Enum fields start at 0, the value the wire format treats as "not set"; WriteTo leaves a
    /// field at 0 out of the output entirely.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "connection_status" field.</summary>
    public const int ConnectionStatusFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT connectionStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "is_overt_heat" field.</summary>
    public const int IsOvertHeatFieldNumber = 30;
    /// <summary>
    /// With the wire format's defaults, false here means the field is not written; a reader cannot
    /// tell an explicit false from an absent one.
    /// </summary>
    private bool isOvertHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOvertHeat {
      get { return isOvertHeat_; }
      set {
        isOvertHeat_ = value;
      }
    }

    /// <summary>Field number for the "target_temperature_C" field.</summary>
    public const int TargetTemperatureCFieldNumber = 40;
    /// <summary>
    /// Floats are written as fixed 4-byte values with wire type 5, which is why CalculateSize adds
    /// 4 bytes plus the tag rather than computing a variable length.
    /// </summary>
    private float targetTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetTemperatureC {
      get { return targetTemperatureC_; }
      set {
        targetTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "constant_output_percent" field.</summary>
    public const int ConstantOutputPercentFieldNumber = 50;
    private float constantOutputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ConstantOutputPercent {
      get { return constantOutputPercent_; }
      set {
        constantOutputPercent_ = value;
      }
    }

    /// <summary>Field number for the "monitor_temperature_C" field.</summary>
    public const int MonitorTemperatureCFieldNumber = 60;
    private float monitorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorTemperatureC {
      get { return monitorTemperatureC_; }
      set {
        monitorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "output_percent" field.</summary>
    public const int OutputPercentFieldNumber = 70;
    private float outputPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OutputPercent {
      get { return outputPercent_; }
      set {
        outputPercent_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 80;
    /// <summary>
    /// Unsigned values use varint encoding, so small counts take fewer bytes: 100 needs 1 byte and
    /// 300 needs 2, as ComputeUInt32Size reports.
    /// </summary>
    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "monitor_temperature_ad_for_debug" field.</summary>
    public const int MonitorTemperatureAdForDebugFieldNumber = 90;
    /// <summary>
    /// Field 90 is read and written as a plain uint with the same varint rules as Count.
    /// </summary>
    private uint monitorTemperatureAdForDebug_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MonitorTemperatureAdForDebug {
      get { return monitorTemperatureAdForDebug_; }
      set {
        monitorTemperatureAdForDebug_ = value;
      }
    }

    /// <summary>Field number for the "fan_status" field.</summary>
    public const int FanStatusFieldNumber = 160;
    /// <summary>
    /// Field numbers jump here from 90 to 160, so this field and the ones after it need 2-byte tags
    /// on the wire.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.eFanStatus fanStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.eFanStatus FanStatus {
      get { return fanStatus_; }
      set {
        fanStatus_ = value;
      }
    }

    /// <summary>Field number for the "communication_status" field.</summary>
    public const int CommunicationStatusFieldNumber = 170;
    /// <summary>
    /// This field shares its enum type with ConnectionStatus but has its own field number, 170, and
    /// its own tag bytes.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT communicationStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT CommunicationStatus {
      get { return communicationStatus_; }
      set {
        communicationStatus_ = value;
      }
    }

    /// <summary>Field number for the "device_name" field.</summary>
    public const int DeviceNameFieldNumber = 180;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in GetHashCode, WriteTo,
    /// CalculateSize and MergeFrom never meet a null here.
    /// </summary>
    private string deviceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceName {
      get { return deviceName_; }
      set {
        // The setter rejects null through the library precondition check, which keeps the non-null
        // rule that the Length checks elsewhere depend on.
        deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A plain "as" cast gives null for any other type, and the typed overload then returns
      // false.
      return Equals(other as DITemperatureStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DITemperatureStatusMSNT other) {
      // A null argument is never equal, which also covers calls from the object overload with an
      // unrelated type.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing a reference with itself returns true at once, before any field is compared.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one and the method returns false at the first difference; the
      // order has no effect on the result.
      if (Status != other.Status) return false;
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (IsOvertHeat != other.IsOvertHeat) return false;
      // Float fields use the == operator, so 0F and -0F count as equal, and a NaN value never
      // matches a NaN in a different instance.
      if (TargetTemperatureC != other.TargetTemperatureC) return false;
      if (ConstantOutputPercent != other.ConstantOutputPercent) return false;
      if (MonitorTemperatureC != other.MonitorTemperatureC) return false;
      if (OutputPercent != other.OutputPercent) return false;
      if (Count != other.Count) return false;
      if (MonitorTemperatureAdForDebug != other.MonitorTemperatureAdForDebug) return false;
      if (FanStatus != other.FanStatus) return false;
      if (CommunicationStatus != other.CommunicationStatus) return false;
      // String inequality here compares contents in ordinal order, not references, so two
      // separately read names with the same text are equal.
      if (DeviceName != other.DeviceName) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in the hash of each non-default field. For example, if only
      // Count is 5, the result is 1 ^ 5 = 4.
      int hash = 1;
      // Fields at their default are skipped, so a message with every field unset hashes to 1, and
      // hashes stay consistent with Equals.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (ConnectionStatus != 0) hash ^= ConnectionStatus.GetHashCode();
      if (IsOvertHeat != false) hash ^= IsOvertHeat.GetHashCode();
      // Because -0F != 0F is false, a negative zero is skipped just like 0F, so it hashes like the
      // positive zero it is equal to.
      if (TargetTemperatureC != 0F) hash ^= TargetTemperatureC.GetHashCode();
      if (ConstantOutputPercent != 0F) hash ^= ConstantOutputPercent.GetHashCode();
      if (MonitorTemperatureC != 0F) hash ^= MonitorTemperatureC.GetHashCode();
      if (OutputPercent != 0F) hash ^= OutputPercent.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (MonitorTemperatureAdForDebug != 0) hash ^= MonitorTemperatureAdForDebug.GetHashCode();
      if (FanStatus != 0) hash ^= FanStatus.GetHashCode();
      if (CommunicationStatus != 0) hash ^= CommunicationStatus.GetHashCode();
      // An empty name adds nothing to the hash, which matches WriteTo leaving an empty name out of
      // the output.
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // The text comes from the library's diagnostic JSON formatter, which looks up field names
      // through Descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, and each is written only when it differs
      // from its default.
      if (Status != 0) {
        // The tag byte is (field number << 3) | wire type; for field 10 with varint type 0 that
        // gives 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (ConnectionStatus != 0) {
        // Tag 160 = 20 << 3 is 128 or more, so as a varint it takes two bytes: 160 & 127 | 128 =
        // 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (IsOvertHeat != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsOvertHeat);
      }
      if (TargetTemperatureC != 0F) {
        // Field 40 with fixed32 type 5 gives tag 325; its varint bytes are 325 & 127 | 128 = 197
        // and 325 >> 7 = 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TargetTemperatureC);
      }
      if (ConstantOutputPercent != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(ConstantOutputPercent);
      }
      if (MonitorTemperatureC != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(MonitorTemperatureC);
      }
      if (OutputPercent != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(OutputPercent);
      }
      if (Count != 0) {
        // Field 80 with varint type gives tag 640, encoded as 128 (low bits 0 plus the
        // continuation bit) and 640 >> 7 = 5.
        output.WriteRawTag(128, 5);
        output.WriteUInt32(Count);
      }
      if (MonitorTemperatureAdForDebug != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(MonitorTemperatureAdForDebug);
      }
      if (FanStatus != 0) {
        // Field 160 gives tag 1280, encoded as bytes 128 and 10; the parser's case 1280 matches
        // it.
        output.WriteRawTag(128, 10);
        output.WriteEnum((int) FanStatus);
      }
      if (CommunicationStatus != 0) {
        output.WriteRawTag(208, 10);
        output.WriteEnum((int) CommunicationStatus);
      }
      if (DeviceName.Length != 0) {
        // Field 180 with length-delimited type 2 gives tag 1442, encoded as 162 and 11;
        // WriteString then writes the UTF-8 byte length and the bytes.
        output.WriteRawTag(162, 11);
        output.WriteString(DeviceName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This total must match what WriteTo emits byte for byte, so any change to a tag or a
      // condition there has to be made here as well.
      int size = 0;
      if (Status != 0) {
        // One tag byte for field 10, plus the varint size of the enum value; a negative enum value
        // takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ConnectionStatus != 0) {
        // Every field from number 20 upward has a two-byte tag, which is why the constant becomes
        // 2 from here on.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionStatus);
      }
      if (IsOvertHeat != false) {
        // Two tag bytes plus one byte for a bool, since true is written as the varint 1.
        size += 2 + 1;
      }
      if (TargetTemperatureC != 0F) {
        // Two tag bytes plus the fixed 4-byte float, whatever the float's value.
        size += 2 + 4;
      }
      if (ConstantOutputPercent != 0F) {
        size += 2 + 4;
      }
      if (MonitorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (OutputPercent != 0F) {
        size += 2 + 4;
      }
      if (Count != 0) {
        // A Count of 300, for example, adds 2 + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (MonitorTemperatureAdForDebug != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MonitorTemperatureAdForDebug);
      }
      if (FanStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FanStatus);
      }
      if (CommunicationStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommunicationStatus);
      }
      if (DeviceName.Length != 0) {
        // ComputeStringSize includes both the length prefix and the UTF-8 bytes, so a 5-byte ASCII
        // name adds 2 + 1 + 5 = 8.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DITemperatureStatusMSNT other) {
      // Merging from null leaves this message unchanged rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this message, so a merge can set a field but can never
      // reset it back to 0, false or empty.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.ConnectionStatus != 0) {
        ConnectionStatus = other.ConnectionStatus;
      }
      if (other.IsOvertHeat != false) {
        IsOvertHeat = other.IsOvertHeat;
      }
      // A source value of -0F passes the != 0F test as false, so it is not copied and the target
      // keeps its current value.
      if (other.TargetTemperatureC != 0F) {
        TargetTemperatureC = other.TargetTemperatureC;
      }
      if (other.ConstantOutputPercent != 0F) {
        ConstantOutputPercent = other.ConstantOutputPercent;
      }
      if (other.MonitorTemperatureC != 0F) {
        MonitorTemperatureC = other.MonitorTemperatureC;
      }
      if (other.OutputPercent != 0F) {
        OutputPercent = other.OutputPercent;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.MonitorTemperatureAdForDebug != 0) {
        MonitorTemperatureAdForDebug = other.MonitorTemperatureAdForDebug;
      }
      if (other.FanStatus != 0) {
        FanStatus = other.FanStatus;
      }
      if (other.CommunicationStatus != 0) {
        CommunicationStatus = other.CommunicationStatus;
      }
      // The copy goes through the DeviceName setter, so the null check still applies, though a
      // non-empty source string is never null.
      if (other.DeviceName.Length != 0) {
        DeviceName = other.DeviceName;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears twice
      // is read twice, and the later value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognised tags, including a known field number sent with an unexpected wire type,
          // are skipped, so input with extra fields still parses.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The int read from the wire is cast straight to the enum and stored in the backing
            // field, so numbers that no enum member names are kept as they are.
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            connectionStatus_ = (global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT) input.ReadEnum();
            break;
          }
          case 240: {
            // Non-enum fields are assigned through their properties; for this bool that behaves
            // the same as writing the backing field.
            IsOvertHeat = input.ReadBool();
            break;
          }
          // The case values are whole tags before varint encoding: 325 = 40 << 3 | 5 matches the
          // bytes 197, 2 that WriteTo emits.
          case 325: {
            TargetTemperatureC = input.ReadFloat();
            break;
          }
          case 405: {
            ConstantOutputPercent = input.ReadFloat();
            break;
          }
          case 485: {
            MonitorTemperatureC = input.ReadFloat();
            break;
          }
          case 565: {
            OutputPercent = input.ReadFloat();
            break;
          }
          case 640: {
            Count = input.ReadUInt32();
            break;
          }
          case 720: {
            MonitorTemperatureAdForDebug = input.ReadUInt32();
            break;
          }
          // Tag 1280 = 160 << 3 | 0, matching the bytes 128, 10 written for FanStatus.
          case 1280: {
            fanStatus_ = (global::Calvetix.MIVILIA.Device.eFanStatus) input.ReadEnum();
            break;
          }
          case 1360: {
            communicationStatus_ = (global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT) input.ReadEnum();
            break;
          }
          // Tag 1442 = 180 << 3 | 2; the string setter's null check passes because the read
          // returns a string.
          case 1442: {
            DeviceName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///CIガスのステータスデータ
  /// </summary>
  public sealed class CIGasStatusMSNT : pb::IMessage<CIGasStatusMSNT> {
    /// <summary>
    /// This is a separate shared parser for the gas status message, built the same way as the
    /// temperature parser, with a factory that makes empty instances.
    /// </summary>
    private static readonly pb::MessageParser<CIGasStatusMSNT> _parser = new pb::MessageParser<CIGasStatusMSNT>(() => new CIGasStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CIGasStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 20 is the entry after the temperature message's 19 in the reflection file's
      // MessageTypes list and must follow that list's order.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CIGasStatusMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CIGasStatusMSNT(CIGasStatusMSNT other) : this() {
      // As in the temperature message, every field is a value type, so this copy is fully
      // independent of the source.
      status_ = other.status_;
      mFCInstall_ = other.mFCInstall_;
      mFCStatus_ = other.mFCStatus_;
      targetFlowMLpermin_ = other.targetFlowMLpermin_;
      monitorFlowMLpermin_ = other.monitorFlowMLpermin_;
      introduceGasType_ = other.introduceGasType_;
      isCiGasValve1InOpen_ = other.isCiGasValve1InOpen_;
      isCiGasValve2InOpen_ = other.isCiGasValve2InOpen_;
      isCiGasValveReleaseOpen_ = other.isCiGasValveReleaseOpen_;
      isCiGasValveStopOpen_ = other.isCiGasValveStopOpen_;
      openGasValveNumber_ = other.openGasValveNumber_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CIGasStatusMSNT Clone() {
      return new CIGasStatusMSNT(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Field numbers 10, 20 and 30 reuse the same tag bytes (80, 160 and 240) as the temperature
    /// message, so the two messages can only be told apart by context, not by their bytes.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "MFC_install" field.</summary>
    public const int MFCInstallFieldNumber = 20;
    /// <summary>
    /// This field holds a ConnectionStatusMSNT value, read and written as a varint like the other
    /// enums.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT mFCInstall_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT MFCInstall {
      get { return mFCInstall_; }
      set {
        mFCInstall_ = value;
      }
    }

    /// <summary>Field number for the "MFC_Status" field.</summary>
    public const int MFCStatusFieldNumber = 30;
    /// <summary>
    /// A uint field, unlike Status above; it uses varint encoding with tag 240 (bytes 240, 1).
    /// </summary>
    private uint mFCStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MFCStatus {
      get { return mFCStatus_; }
      set {
        mFCStatus_ = value;
      }
    }

    /// <summary>Field number for the "target_flow_ml_permin" field.</summary>
    public const int TargetFlowMLperminFieldNumber = 60;
    /// <summary>
    /// Field numbers go from 30 straight to 60, and the first float uses tag 60 &lt;&lt; 3 | 5 =
    /// 485.
    /// </summary>
    private float targetFlowMLpermin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetFlowMLpermin {
      get { return targetFlowMLpermin_; }
      set {
        targetFlowMLpermin_ = value;
      }
    }

    /// <summary>Field number for the "monitor_flow_ml_permin" field.</summary>
    public const int MonitorFlowMLperminFieldNumber = 70;
    private float monitorFlowMLpermin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorFlowMLpermin {
      get { return monitorFlowMLpermin_; }
      set {
        monitorFlowMLpermin_ = value;
      }
    }

    /// <summary>Field number for the "introduce_gas_type" field.</summary>
    public const int IntroduceGasTypeFieldNumber = 80;
    /// <summary>
    /// Enum field 80; zero means "not set" and is left out of the output.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.CiGasType introduceGasType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CiGasType IntroduceGasType {
      get { return introduceGasType_; }
      set {
        introduceGasType_ = value;
      }
    }

    /// <summary>Field number for the "is_ci_gas_valve1_in_open" field.</summary>
    public const int IsCiGasValve1InOpenFieldNumber = 90;
    private bool isCiGasValve1InOpen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCiGasValve1InOpen {
      get { return isCiGasValve1InOpen_; }
      set {
        isCiGasValve1InOpen_ = value;
      }
    }

    /// <summary>Field number for the "is_ci_gas_valve2_in_open" field.</summary>
    public const int IsCiGasValve2InOpenFieldNumber = 100;
    private bool isCiGasValve2InOpen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCiGasValve2InOpen {
      get { return isCiGasValve2InOpen_; }
      set {
        isCiGasValve2InOpen_ = value;
      }
    }

    /// <summary>Field number for the "is_ci_gas_valve_release_open" field.</summary>
    public const int IsCiGasValveReleaseOpenFieldNumber = 110;
    private bool isCiGasValveReleaseOpen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCiGasValveReleaseOpen {
      get { return isCiGasValveReleaseOpen_; }
      set {
        isCiGasValveReleaseOpen_ = value;
      }
    }

    /// <summary>Field number for the "is_ci_gas_valve_stop_open" field.</summary>
    public const int IsCiGasValveStopOpenFieldNumber = 120;
    private bool isCiGasValveStopOpen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCiGasValveStopOpen {
      get { return isCiGasValveStopOpen_; }
      set {
        isCiGasValveStopOpen_ = value;
      }
    }

    /// <summary>Field number for the "open_gas_valve_number" field.</summary>
    public const int OpenGasValveNumberFieldNumber = 130;
    /// <summary>
    /// The last field, number 130, uses tag 1040 (bytes 144, 8).
    /// </summary>
    private global::Calvetix.MIVILIA.Device.IntroValveNumberMSNT openGasValveNumber_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.IntroValveNumberMSNT OpenGasValveNumber {
      get { return openGasValveNumber_; }
      set {
        openGasValveNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CIGasStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CIGasStatusMSNT other) {
      // Equality follows the same rules as the temperature message: null never matches, the same
      // reference always does, and then fields are compared in order.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (MFCInstall != other.MFCInstall) return false;
      if (MFCStatus != other.MFCStatus) return false;
      // Float comparison with == makes 0F equal to -0F, and a NaN never equals a NaN held by
      // another instance.
      if (TargetFlowMLpermin != other.TargetFlowMLpermin) return false;
      if (MonitorFlowMLpermin != other.MonitorFlowMLpermin) return false;
      if (IntroduceGasType != other.IntroduceGasType) return false;
      if (IsCiGasValve1InOpen != other.IsCiGasValve1InOpen) return false;
      if (IsCiGasValve2InOpen != other.IsCiGasValve2InOpen) return false;
      if (IsCiGasValveReleaseOpen != other.IsCiGasValveReleaseOpen) return false;
      if (IsCiGasValveStopOpen != other.IsCiGasValveStopOpen) return false;
      if (OpenGasValveNumber != other.OpenGasValveNumber) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs each non-default field's hash; two true valve flags add
      // True.GetHashCode() twice, which cancels out to the same hash as both false.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (MFCInstall != 0) hash ^= MFCInstall.GetHashCode();
      if (MFCStatus != 0) hash ^= MFCStatus.GetHashCode();
      if (TargetFlowMLpermin != 0F) hash ^= TargetFlowMLpermin.GetHashCode();
      if (MonitorFlowMLpermin != 0F) hash ^= MonitorFlowMLpermin.GetHashCode();
      if (IntroduceGasType != 0) hash ^= IntroduceGasType.GetHashCode();
      if (IsCiGasValve1InOpen != false) hash ^= IsCiGasValve1InOpen.GetHashCode();
      if (IsCiGasValve2InOpen != false) hash ^= IsCiGasValve2InOpen.GetHashCode();
      if (IsCiGasValveReleaseOpen != false) hash ^= IsCiGasValveReleaseOpen.GetHashCode();
      if (IsCiGasValveStopOpen != false) hash ^= IsCiGasValveStopOpen.GetHashCode();
      if (OpenGasValveNumber != 0) hash ^= OpenGasValveNumber.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending number order, and zero, false or unset fields are left
      // out.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (MFCInstall != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) MFCInstall);
      }
      if (MFCStatus != 0) {
        // The uint is written as a varint after the two-byte tag 240 = 30 << 3.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(MFCStatus);
      }
      if (TargetFlowMLpermin != 0F) {
        // Field 60 with fixed32 type: 485 = 60 << 3 | 5, encoded as 485 & 127 | 128 = 229 and 485
        // >> 7 = 3.
        output.WriteRawTag(229, 3);
        output.WriteFloat(TargetFlowMLpermin);
      }
      if (MonitorFlowMLpermin != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(MonitorFlowMLpermin);
      }
      if (IntroduceGasType != 0) {
        output.WriteRawTag(128, 5);
        output.WriteEnum((int) IntroduceGasType);
      }
      if (IsCiGasValve1InOpen != false) {
        output.WriteRawTag(208, 5);
        output.WriteBool(IsCiGasValve1InOpen);
      }
      if (IsCiGasValve2InOpen != false) {
        // Field 100 with varint type: tag 800, encoded as 800 & 127 | 128 = 160 and 800 >> 7 = 6.
        output.WriteRawTag(160, 6);
        output.WriteBool(IsCiGasValve2InOpen);
      }
      if (IsCiGasValveReleaseOpen != false) {
        output.WriteRawTag(240, 6);
        output.WriteBool(IsCiGasValveReleaseOpen);
      }
      if (IsCiGasValveStopOpen != false) {
        // Field 120 gives tag 960, encoded as 960 & 127 | 128 = 192 and 960 >> 7 = 7.
        output.WriteRawTag(192, 7);
        output.WriteBool(IsCiGasValveStopOpen);
      }
      if (OpenGasValveNumber != 0) {
        // Field 130 gives tag 1040, encoded as 144 and 8.
        output.WriteRawTag(144, 8);
        output.WriteEnum((int) OpenGasValveNumber);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every condition here must match WriteTo, or the byte count will not match the bytes that
      // are written.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (MFCInstall != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MFCInstall);
      }
      if (MFCStatus != 0) {
        // MFCStatus is a uint, so it is sized with ComputeUInt32Size rather than the enum helper.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MFCStatus);
      }
      if (TargetFlowMLpermin != 0F) {
        size += 2 + 4;
      }
      if (MonitorFlowMLpermin != 0F) {
        size += 2 + 4;
      }
      if (IntroduceGasType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) IntroduceGasType);
      }
      if (IsCiGasValve1InOpen != false) {
        // Each valve flag that is true costs 2 tag bytes plus 1 value byte; all four true add 12
        // bytes.
        size += 2 + 1;
      }
      if (IsCiGasValve2InOpen != false) {
        size += 2 + 1;
      }
      if (IsCiGasValveReleaseOpen != false) {
        size += 2 + 1;
      }
      if (IsCiGasValveStopOpen != false) {
        size += 2 + 1;
      }
      if (OpenGasValveNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OpenGasValveNumber);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CIGasStatusMSNT other) {
      // Merging from null returns at once and changes nothing.
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.MFCInstall != 0) {
        MFCInstall = other.MFCInstall;
      }
      if (other.MFCStatus != 0) {
        MFCStatus = other.MFCStatus;
      }
      if (other.TargetFlowMLpermin != 0F) {
        TargetFlowMLpermin = other.TargetFlowMLpermin;
      }
      if (other.MonitorFlowMLpermin != 0F) {
        MonitorFlowMLpermin = other.MonitorFlowMLpermin;
      }
      if (other.IntroduceGasType != 0) {
        IntroduceGasType = other.IntroduceGasType;
      }
      // A false flag in the source is not copied, so merging cannot close a valve flag that is
      // already true in this message.
      if (other.IsCiGasValve1InOpen != false) {
        IsCiGasValve1InOpen = other.IsCiGasValve1InOpen;
      }
      if (other.IsCiGasValve2InOpen != false) {
        IsCiGasValve2InOpen = other.IsCiGasValve2InOpen;
      }
      if (other.IsCiGasValveReleaseOpen != false) {
        IsCiGasValveReleaseOpen = other.IsCiGasValveReleaseOpen;
      }
      if (other.IsCiGasValveStopOpen != false) {
        IsCiGasValveStopOpen = other.IsCiGasValveStopOpen;
      }
      if (other.OpenGasValveNumber != 0) {
        OpenGasValveNumber = other.OpenGasValveNumber;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop reads tags until ReadTag returns 0 at the end of the input, handling fields in
      // whatever order they arrive.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped instead of rejected, so data that carries extra fields still
          // parses.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Enum values are cast from the raw int without range checks and written straight to
            // the backing field.
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            mFCInstall_ = (global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT) input.ReadEnum();
            break;
          }
          // Tag 240 here is a uint, while in the temperature message the same tag is a bool; the
          // two decode the same varint in different ways.
          case 240: {
            MFCStatus = input.ReadUInt32();
            break;
          }
          // Case 485 = 60 << 3 | 5 matches the bytes 229, 3 that WriteTo writes for
          // TargetFlowMLpermin.
          case 485: {
            TargetFlowMLpermin = input.ReadFloat();
            break;
          }
          case 565: {
            MonitorFlowMLpermin = input.ReadFloat();
            break;
          }
          case 640: {
            introduceGasType_ = (global::Calvetix.MIVILIA.Device.CiGasType) input.ReadEnum();
            break;
          }
          case 720: {
            IsCiGasValve1InOpen = input.ReadBool();
            break;
          }
          // Cases 720, 800, 880 and 960 are fields 90 to 120 with varint type 0, each read as a
          // bool.
          case 800: {
            IsCiGasValve2InOpen = input.ReadBool();
            break;
          }
          case 880: {
            IsCiGasValveReleaseOpen = input.ReadBool();
            break;
          }
          case 960: {
            IsCiGasValveStopOpen = input.ReadBool();
            break;
          }
          // Case 1040 = 130 << 3; its raw enum value is stored as it is, like the other enums.
          case 1040: {
            openGasValveNumber_ = (global::Calvetix.MIVILIA.Device.IntroValveNumberMSNT) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
