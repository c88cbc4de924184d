/*
 * Holds one protobuf message of seven scalar fields (two strings, four enums, one bool) and gives
 * it cloning, value equality, hashing, binary encoding and decoding. WriteTo and CalculateSize
 * must agree byte for byte. Both skip any field still at its default (zero enum, empty string,
 * false), and both use the same tag lengths for each field. MergeFrom(CodedInputStream) reverses
 * WriteTo using the same tag values. Changing a field number therefore means changing the
 * constant, the WriteTo tag bytes, the size term and the parse case together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  public sealed class ConfigInfoForTuningFactory : pb::IMessage<ConfigInfoForTuningFactory> {
    /// <summary>
    /// The shared parser's factory creates an empty instance, which MergeFrom(CodedInputStream)
    /// then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<ConfigInfoForTuningFactory> _parser = new pb::MessageParser<ConfigInfoForTuningFactory>(() => new ConfigInfoForTuningFactory());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigInfoForTuningFactory> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position among the message types of the reflection file, so it
      // must follow the declaration order there.
      get { return global::Calvetix.MIVILIA.MIVILIATuningUploadInfoReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInfoForTuningFactory() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInfoForTuningFactory(ConfigInfoForTuningFactory other) : this() {
      deviceType_ = other.deviceType_;
      deviceName_ = other.deviceName_;
      operatingName_ = other.operatingName_;
      operatingMode_ = other.operatingMode_;
      operatingDeviceType_ = other.operatingDeviceType_;
      ionSource_ = other.ionSource_;
      usesCidGas_ = other.usesCidGas_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInfoForTuningFactory Clone() {
      return new ConfigInfoForTuningFactory(this);
    }

    /// <summary>Field number for the "DeviceType" field.</summary>
    public const int DeviceTypeFieldNumber = 10;
    /// <summary>
    /// Zero is the proto3 default, so a zero value is never written to the wire and never
    /// overwrites a target in MergeFrom.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DeviceTypeMSNT deviceType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DeviceTypeMSNT DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = value;
      }
    }

    /// <summary>Field number for the "DeviceName" field.</summary>
    public const int DeviceNameFieldNumber = 20;
    private string deviceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceName {
      get { return deviceName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. This keeps the field non-null, so
        // Equals, GetHashCode, WriteTo and MergeFrom can use .Length without checks; to clear the
        // field, assign an empty string.
        deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OperatingName" field.</summary>
    public const int OperatingNameFieldNumber = 30;
    private string operatingName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OperatingName {
      get { return operatingName_; }
      set {
        operatingName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OperatingMode" field.</summary>
    public const int OperatingModeFieldNumber = 40;
    private global::Calvetix.MIVILIA.Device.OperatingModeMSNT operatingMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.OperatingModeMSNT OperatingMode {
      get { return operatingMode_; }
      set {
        operatingMode_ = value;
      }
    }

    /// <summary>Field number for the "OperatingDeviceType" field.</summary>
    public const int OperatingDeviceTypeFieldNumber = 50;
    private global::Calvetix.MIVILIA.Device.DeviceTypeMSNT operatingDeviceType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DeviceTypeMSNT OperatingDeviceType {
      get { return operatingDeviceType_; }
      set {
        operatingDeviceType_ = value;
      }
    }

    /// <summary>Field number for the "IonSource" field.</summary>
    public const int IonSourceFieldNumber = 60;
    private global::Calvetix.MIVILIA.IonSource ionSource_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.IonSource IonSource {
      get { return ionSource_; }
      set {
        ionSource_ = value;
      }
    }

    /// <summary>Field number for the "UsesCidGas" field.</summary>
    public const int UsesCidGasFieldNumber = 65;
    /// <summary>
    /// False is the default, and like a zero enum it is neither written nor merged.
    /// </summary>
    private bool usesCidGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UsesCidGas {
      get { return usesCidGas_; }
      set {
        usesCidGas_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigInfoForTuningFactory);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigInfoForTuningFactory other) {
      // A null argument is unequal, the same instance is equal, and otherwise all seven fields
      // must match.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DeviceType != other.DeviceType) return false;
      if (DeviceName != other.DeviceName) return false;
      if (OperatingName != other.OperatingName) return false;
      if (OperatingMode != other.OperatingMode) return false;
      if (OperatingDeviceType != other.OperatingDeviceType) return false;
      if (IonSource != other.IonSource) return false;
      if (UsesCidGas != other.UsesCidGas) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-default fields. Two messages that are equal under
      // Equals therefore hash the same, and an all-default message hashes to 1.
      int hash = 1;
      if (DeviceType != 0) hash ^= DeviceType.GetHashCode();
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      if (OperatingName.Length != 0) hash ^= OperatingName.GetHashCode();
      if (OperatingMode != 0) hash ^= OperatingMode.GetHashCode();
      if (OperatingDeviceType != 0) hash ^= OperatingDeviceType.GetHashCode();
      if (IonSource != 0) hash ^= IonSource.GetHashCode();
      if (UsesCidGas != false) hash ^= UsesCidGas.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives the JSON diagnostic form of the message for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is (field number << 3) | wire type, written as a varint. Field 10 as a varint
      // gives 80, a single byte. Field 20 as a length-delimited value gives 162, which is above
      // 127 and so is written as the two bytes 162, 1.
      if (DeviceType != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) DeviceType);
      }
      if (DeviceName.Length != 0) {
        output.WriteRawTag(162, 1);
        output.WriteString(DeviceName);
      }
      if (OperatingName.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(OperatingName);
      }
      if (OperatingMode != 0) {
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) OperatingMode);
      }
      if (OperatingDeviceType != 0) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) OperatingDeviceType);
      }
      if (IonSource != 0) {
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) IonSource);
      }
      if (UsesCidGas != false) {
        // Field 65 as a varint gives 65 << 3 = 520, which is written as the bytes 136, 4.
        output.WriteRawTag(136, 4);
        output.WriteBool(UsesCidGas);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Field 10's tag fits in one byte, so it adds 1; every other tag takes two bytes, so it adds
      // 2. The bool adds its 2 tag bytes plus 1 value byte.
      int size = 0;
      if (DeviceType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceType);
      }
      if (DeviceName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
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
      if (IonSource != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) IonSource);
      }
      if (UsesCidGas != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigInfoForTuningFactory other) {
      // A null source is ignored. Only non-default source fields are copied, so a merge cannot
      // reset a field to zero, empty or false.
      if (other == null) {
        return;
      }
      if (other.DeviceType != 0) {
        DeviceType = other.DeviceType;
      }
      if (other.DeviceName.Length != 0) {
        DeviceName = other.DeviceName;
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
      if (other.IonSource != 0) {
        IonSource = other.IonSource;
      }
      if (other.UsesCidGas != false) {
        UsesCidGas = other.UsesCidGas;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. The cases match the whole tag
      // value, e.g. 320 for field 40, not the two bytes WriteTo emits. A repeated tag overwrites
      // the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped, so input with extra fields still parses, but those values
            // are dropped.
            input.SkipLastField();
            break;
          case 80: {
            // Enums are cast without a range check, so numbers this enum does not define are kept
            // as raw values.
            deviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
            break;
          }
          case 162: {
            DeviceName = input.ReadString();
            break;
          }
          case 242: {
            OperatingName = input.ReadString();
            break;
          }
          case 320: {
            operatingMode_ = (global::Calvetix.MIVILIA.Device.OperatingModeMSNT) input.ReadEnum();
            break;
          }
          case 400: {
            operatingDeviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
            break;
          }
          case 480: {
            ionSource_ = (global::Calvetix.MIVILIA.IonSource) input.ReadEnum();
            break;
          }
          case 520: {
            UsesCidGas = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
