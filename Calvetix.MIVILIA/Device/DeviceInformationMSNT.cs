/*
 * Holds one record of device identity and operating settings as a protocol buffer message and
 * converts it to and from the protobuf wire format. Each of the eleven fields has a private
 * backing value that starts at zero, an empty string or null, a public property and a field-number
 * constant, and the wire methods treat those defaults as absent. WriteTo and CalculateSize must
 * agree field by field, because a caller that sizes a buffer with CalculateSize then fills it with
 * WriteTo. MergeFrom(CodedInputStream) is the inverse of WriteTo and dispatches on each tag it
 * reads. Clone, Equals and GetHashCode all go over the same eleven fields.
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
///   ”\ŒX‰¼î•ñî•ñ
/// </summary>
public sealed partial class DeviceInformationMSNT : pb::IMessage<DeviceInformationMSNT> {
  /// <summary>
  /// The single shared parser builds each instance with the parameterless constructor and then
  /// fills it from the input, so parsing starts from all-default fields.
  /// </summary>
  private static readonly pb::MessageParser<DeviceInformationMSNT> _parser = new pb::MessageParser<DeviceInformationMSNT>(() => new DeviceInformationMSNT());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DeviceInformationMSNT> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 holds only while the descriptor file lists this message first among its message
    // types.
    get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareDeviceInformationReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DeviceInformationMSNT() {
    OnConstruction();
  }

  /// <summary>
  /// Declared without a body here, so the call in the constructor does nothing unless another part
  /// of this partial class implements it.
  /// </summary>
  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DeviceInformationMSNT(DeviceInformationMSNT other) : this() {
    // Enums are value types and strings are immutable, so plain assignment gives an independent
    // copy for those fields.
    infoVersion_ = other.infoVersion_;
    deviceType_ = other.deviceType_;
    serialNo_ = other.serialNo_;
    deviceName_ = other.deviceName_;
    fWVersion_ = other.fWVersion_;
    // The nested date message is cloned so that later edits to the copy's date do not reach the
    // source; a null date stays null.
    ManifacturingDate = other.manifacturingDate_ != null ? other.ManifacturingDate.Clone() : null;
    mACAddress_ = other.mACAddress_;
    unitName_ = other.unitName_;
    operatingName_ = other.operatingName_;
    operatingMode_ = other.operatingMode_;
    operatingDeviceType_ = other.operatingDeviceType_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DeviceInformationMSNT Clone() {
    return new DeviceInformationMSNT(this);
  }

  /// <summary>Field number for the "InfoVersion" field.</summary>
  public const int InfoVersionFieldNumber = 10;
  /// <summary>
  /// Zero counts as unset, so a message with InfoVersion 0 writes nothing for this field.
  /// </summary>
  private global::Calvetix.MIVILIA.Device.Version infoVersion_ = 0;
  ///<summary>
  /// î•ñî•ñƒoƒ[ƒWƒ‡ƒ“
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.Version InfoVersion {
    get { return infoVersion_; }
    set {
      infoVersion_ = value;
    }
  }

  /// <summary>Field number for the "DeviceType" field.</summary>
  public const int DeviceTypeFieldNumber = 20;
  private global::Calvetix.MIVILIA.Device.DeviceTypeMSNT deviceType_ = 0;
  ///<summary>
  /// ”\ŒX•¨ŒßŽí•ÊŽqá
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.DeviceTypeMSNT DeviceType {
    get { return deviceType_; }
    set {
      deviceType_ = value;
    }
  }

  /// <summary>Field number for the "SerialNo" field.</summary>
  public const int SerialNoFieldNumber = 30;
  /// <summary>
  /// An empty string counts as unset and is never written. Every string setter passes through
  /// CheckNotNull, so assigning null throws ArgumentNullException and these fields are never null.
  /// </summary>
  private string serialNo_ = "";
  ///<summary>
  /// ŠÇ—”Ô† ‘•’u‹L†A‘•’uŽR”Ô
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SerialNo {
    get { return serialNo_; }
    set {
      serialNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "DeviceName" field.</summary>
  public const int DeviceNameFieldNumber = 80;
  /// <summary>
  /// Field number 80 is declared between fields 30 and 50, but the wire format orders fields by
  /// number, not by where they are declared.
  /// </summary>
  private string deviceName_ = "";
  ///<summary>
  /// ƒf[ƒ^ƒƒOŒşƒfƒBƒŒƒNƒgƒŠ–¼Ì
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string DeviceName {
    get { return deviceName_; }
    set {
      deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "FWVersion" field.</summary>
  public const int FWVersionFieldNumber = 50;
  private string fWVersion_ = "";
  ///<summary>
  /// ƒtƒ@[ƒ€ƒEƒFƒAƒo[ƒWƒ‡ƒ“
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string FWVersion {
    get { return fWVersion_; }
    set {
      fWVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ManifacturingDate" field.</summary>
  public const int ManifacturingDateFieldNumber = 60;
  /// <summary>
  /// Null means absent. Unlike the string properties, this setter accepts null, and assigning null
  /// clears the date.
  /// </summary>
  private global::Calvetix.MIVILIA.Device.DateFW manifacturingDate_;
  ///<summary>
  /// Ž‘‘•“úŽž
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.DateFW ManifacturingDate {
    get { return manifacturingDate_; }
    set {
      manifacturingDate_ = value;
    }
  }

  /// <summary>Field number for the "MACAddress" field.</summary>
  public const int MACAddressFieldNumber = 70;
  private string mACAddress_ = "";
  ///<summary>
  /// MACƒAƒhƒŒƒX
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string MACAddress {
    get { return mACAddress_; }
    set {
      mACAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "UnitName" field.</summary>
  public const int UnitNameFieldNumber = 40;
  private string unitName_ = "";
  ///<summary>
  /// “ú–{Ž––±Ž–¼Ì
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UnitName {
    get { return unitName_; }
    set {
      unitName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "OperatingName" field.</summary>
  public const int OperatingNameFieldNumber = 90;
  private string operatingName_ = "";
  ///<summary>
  /// “¯ã‘•’uƒfƒoƒCƒX¼¯Ìegcicb_codeA—ª–¼
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string OperatingName {
    get { return operatingName_; }
    set {
      operatingName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "OperatingMode" field.</summary>
  public const int OperatingModeFieldNumber = 100;
  private global::Calvetix.MIVILIA.Device.OperatingModeMSNT operatingMode_ = 0;
  ///<summary>
  /// “¯ã‘•’uŒŸ‰ñ“®ƒ‚[ƒhNMaldi‚Ìõ‡‚Ír
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.OperatingModeMSNT OperatingMode {
    get { return operatingMode_; }
    set {
      operatingMode_ = value;
    }
  }

  /// <summary>Field number for the "OperatingDeviceType" field.</summary>
  public const int OperatingDeviceTypeFieldNumber = 110;
  /// <summary>
  /// Same enum type as DeviceType but a separate field, 110, so the two values are stored and
  /// compared independently.
  /// </summary>
  private global::Calvetix.MIVILIA.Device.DeviceTypeMSNT operatingDeviceType_ = 0;
  ///<summary>
  /// “¯ã‘•’uÞÊ
  ///DEVICE_TYPE_NMaldi
  ///DEVICE_TYPE_NImaging
  ///DEVICE_TYPE_MiniMaldi
  ///DEVICE_TYPE_WellplateExtractor
  ///DEVICE_TYPE_G93802
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.DeviceTypeMSNT OperatingDeviceType {
    get { return operatingDeviceType_; }
    set {
      operatingDeviceType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as-cast turns any other type into null, and the typed Equals then returns false.
    return Equals(other as DeviceInformationMSNT);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DeviceInformationMSNT other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (InfoVersion != other.InfoVersion) return false;
    if (DeviceType != other.DeviceType) return false;
    if (SerialNo != other.SerialNo) return false;
    if (DeviceName != other.DeviceName) return false;
    if (FWVersion != other.FWVersion) return false;
    // object.Equals treats two nulls as equal and a null against a non-null as unequal, and
    // otherwise defers to the date message's own Equals.
    if (!object.Equals(ManifacturingDate, other.ManifacturingDate)) return false;
    if (MACAddress != other.MACAddress) return false;
    if (UnitName != other.UnitName) return false;
    if (OperatingName != other.OperatingName) return false;
    if (OperatingMode != other.OperatingMode) return false;
    if (OperatingDeviceType != other.OperatingDeviceType) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field, so an all-default message hashes
    // to 1. Messages that are equal by Equals have the same fields and so the same hash.
    int hash = 1;
    if (InfoVersion != 0) hash ^= InfoVersion.GetHashCode();
    if (DeviceType != 0) hash ^= DeviceType.GetHashCode();
    if (SerialNo.Length != 0) hash ^= SerialNo.GetHashCode();
    if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
    if (FWVersion.Length != 0) hash ^= FWVersion.GetHashCode();
    if (manifacturingDate_ != null) hash ^= ManifacturingDate.GetHashCode();
    if (MACAddress.Length != 0) hash ^= MACAddress.GetHashCode();
    if (UnitName.Length != 0) hash ^= UnitName.GetHashCode();
    if (OperatingName.Length != 0) hash ^= OperatingName.GetHashCode();
    if (OperatingMode != 0) hash ^= OperatingMode.GetHashCode();
    if (OperatingDeviceType != 0) hash ^= OperatingDeviceType.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Fields are written in ascending field-number order. Each raw tag is the varint of number*8
  /// plus the wire type. For DeviceType, field 20 with varint type 0 gives 160, which is at least
  /// 128, so it takes two bytes: 160 (the low seven bits 32 plus the continuation bit 128) and then
  /// 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (InfoVersion != 0) {
      // Field 10, varint: 10*8+0 = 80, below 128, so one byte.
      output.WriteRawTag(80);
      output.WriteEnum((int) InfoVersion);
    }
    if (DeviceType != 0) {
      output.WriteRawTag(160, 1);
      output.WriteEnum((int) DeviceType);
    }
    if (SerialNo.Length != 0) {
      // Field 30, length-delimited type 2: 30*8+2 = 242, encoded as 242 and 1.
      output.WriteRawTag(242, 1);
      output.WriteString(SerialNo);
    }
    if (UnitName.Length != 0) {
      // UnitName is field 40, so it goes out before FWVersion (50) and DeviceName (80) even though
      // the properties above are declared in a different order.
      output.WriteRawTag(194, 2);
      output.WriteString(UnitName);
    }
    if (FWVersion.Length != 0) {
      output.WriteRawTag(146, 3);
      output.WriteString(FWVersion);
    }
    if (manifacturingDate_ != null) {
      // The nested message is written with a length prefix after its tag.
      output.WriteRawTag(226, 3);
      output.WriteMessage(ManifacturingDate);
    }
    if (MACAddress.Length != 0) {
      output.WriteRawTag(178, 4);
      output.WriteString(MACAddress);
    }
    if (DeviceName.Length != 0) {
      output.WriteRawTag(130, 5);
      output.WriteString(DeviceName);
    }
    if (OperatingName.Length != 0) {
      output.WriteRawTag(210, 5);
      output.WriteString(OperatingName);
    }
    if (OperatingMode != 0) {
      // Field 100, varint: 800, encoded as 160 (800 mod 128 = 32, plus 128) and 6 (800 / 128).
      output.WriteRawTag(160, 6);
      output.WriteEnum((int) OperatingMode);
    }
    if (OperatingDeviceType != 0) {
      output.WriteRawTag(240, 6);
      output.WriteEnum((int) OperatingDeviceType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (InfoVersion != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InfoVersion);
    }
    if (DeviceType != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceType);
    }
    if (SerialNo.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNo);
    }
    if (DeviceName.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
    }
    if (FWVersion.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(FWVersion);
    }
    if (manifacturingDate_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ManifacturingDate);
    }
    if (MACAddress.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(MACAddress);
    }
    if (UnitName.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(UnitName);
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
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(DeviceInformationMSNT other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values in other overwrite this message, so merging cannot reset a field
    // back to zero or an empty string.
    if (other.InfoVersion != 0) {
      InfoVersion = other.InfoVersion;
    }
    if (other.DeviceType != 0) {
      DeviceType = other.DeviceType;
    }
    if (other.SerialNo.Length != 0) {
      SerialNo = other.SerialNo;
    }
    if (other.DeviceName.Length != 0) {
      DeviceName = other.DeviceName;
    }
    if (other.FWVersion.Length != 0) {
      FWVersion = other.FWVersion;
    }
    // An existing date is merged into rather than replaced; if there is none, an empty one is
    // created first and then filled.
    if (other.manifacturingDate_ != null) {
      if (manifacturingDate_ == null) {
        manifacturingDate_ = new global::Calvetix.MIVILIA.Device.DateFW();
      }
      ManifacturingDate.MergeFrom(other.ManifacturingDate);
    }
    if (other.MACAddress.Length != 0) {
      MACAddress = other.MACAddress;
    }
    if (other.UnitName.Length != 0) {
      UnitName = other.UnitName;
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
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadTag returns 0 at the end of the input, which ends the loop.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        // Tags not listed below are skipped, so values of fields this class does not know are not
        // kept.
        default:
          input.SkipLastField();
          break;
        case 80: {
          // The integer is cast straight to the enum, so a number with no named member is still
          // stored as that number.
          infoVersion_ = (global::Calvetix.MIVILIA.Device.Version) input.ReadEnum();
          break;
        }
        case 160: {
          deviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
          break;
        }
        case 242: {
          SerialNo = input.ReadString();
          break;
        }
        // ReadTag returns the decoded tag, so the two bytes 194 and 2 written for UnitName arrive
        // as 322, which is 40*8+2.
        case 322: {
          UnitName = input.ReadString();
          break;
        }
        case 402: {
          FWVersion = input.ReadString();
          break;
        }
        case 482: {
          // If field 60 appears more than once, each occurrence is merged into the same date
          // instance.
          if (manifacturingDate_ == null) {
            manifacturingDate_ = new global::Calvetix.MIVILIA.Device.DateFW();
          }
          input.ReadMessage(manifacturingDate_);
          break;
        }
        case 562: {
          MACAddress = input.ReadString();
          break;
        }
        case 642: {
          DeviceName = input.ReadString();
          break;
        }
        case 722: {
          OperatingName = input.ReadString();
          break;
        }
        // 800 = 100*8+0, OperatingMode as a varint.
        case 800: {
          operatingMode_ = (global::Calvetix.MIVILIA.Device.OperatingModeMSNT) input.ReadEnum();
          break;
        }
        case 880: {
          operatingDeviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
