/*
 * Holds one device's information record as a protobuf message and converts it to and from the
 * protobuf binary wire format. Values are set through properties. WriteTo writes them out, and
 * CalculateSize reports how many bytes that will take. MergeFrom(CodedInputStream) reads them back
 * into the same backing fields, one tag at a time. Fields at their default (zero enum, empty
 * string, null date) are left off the wire and skipped when merging, so an unset field and one
 * holding its default cannot be told apart. Equality and hashing both cover all seven fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  ///モジュール情報
  /// </summary>
  public sealed class DeviceInformation : pb::IMessage<DeviceInformation> {
    /// <summary>
    /// Shared parser whose factory builds an empty instance, which parsing then fills through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<DeviceInformation> _parser = new pb::MessageParser<DeviceInformation>(() => new DeviceInformation());
    /// <summary>
    /// On the wire this field's varint tag is 10 &lt;&lt; 3 | 0 = 80, the value matched in
    /// MergeFrom and the single tag byte written in WriteTo.
    /// </summary>
    public const int InfoVersionFieldNumber = 10;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DeviceInformation> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves to the first message type in the device-information reflection descriptor, so
      // this class depends on that descriptor listing this message at index 0.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareDeviceInformationReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
        
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeviceInformation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeviceInformation(DeviceInformation other) : this() {
      // Enums and strings are assigned directly because strings are immutable; only the nested
      // date needs separate handling.
      infoVersion_ = other.infoVersion_;
      deviceType_ = other.deviceType_;
      serialNo_ = other.serialNo_;
      deviceName_ = other.deviceName_;
      fWVersion_ = other.fWVersion_;
      // Calls Clone on the nested date instead of copying the reference, and a null date stays
      // null.
      ManifacturingDate = other.manifacturingDate_ != null ? other.ManifacturingDate.Clone() : null;
      mACAddress_ = other.mACAddress_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeviceInformation Clone() {
      // Cloning goes through the copy constructor, so any field added later must also be copied
      // there to survive Clone.
      return new DeviceInformation(this);
    }

    private Version infoVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Version InfoVersion {
      get { return infoVersion_; }
      set {
        infoVersion_ = value;
      }
    }

    /// <summary>Field number for the "DeviceType" field.</summary>
    public const int DeviceTypeFieldNumber = 20;
    private DeviceType deviceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeviceType DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = value;
      }
    }

    /// <summary>Field number for the "SerialNo" field.</summary>
    public const int SerialNoFieldNumber = 30;
    private string serialNo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SerialNo {
      get { return serialNo_; }
      set {
        // CheckNotNull throws on null, so the string fields are never null and the Length checks
        // elsewhere need no null guard; to clear a field, assign the empty string.
        serialNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DeviceName" field.</summary>
    public const int DeviceNameFieldNumber = 40;
    private string deviceName_ = "";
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
    /// Unlike the string fields, the date may be null, and null is what marks it absent in WriteTo,
    /// CalculateSize, GetHashCode and both MergeFrom methods.
    /// </summary>
    private global::Calvetix.SYLEDOR.DateFW manifacturingDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateFW ManifacturingDate {
      get { return manifacturingDate_; }
      set {
        manifacturingDate_ = value;
      }
    }

    /// <summary>Field number for the "MACAddress" field.</summary>
    public const int MACAddressFieldNumber = 70;
    private string mACAddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MACAddress {
      get { return mACAddress_; }
      set {
        mACAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument that is not a DeviceInformation becomes null through the as cast and so
      // compares unequal.
      return Equals(other as DeviceInformation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DeviceInformation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InfoVersion != other.InfoVersion) return false;
      if (DeviceType != other.DeviceType) return false;
      // The string comparisons here are ordinal and case-sensitive.
      if (SerialNo != other.SerialNo) return false;
      if (DeviceName != other.DeviceName) return false;
      if (FWVersion != other.FWVersion) return false;
      // object.Equals treats two null dates as equal and otherwise defers to the date's own
      // Equals.
      if (!object.Equals(ManifacturingDate, other.ManifacturingDate)) return false;
      if (MACAddress != other.MACAddress) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs the hashes of non-default fields onto a start value of 1; skipping defaults keeps
      // equal objects, which share the same defaults, at the same hash.
      int hash = 1;
      if (InfoVersion != 0) hash ^= InfoVersion.GetHashCode();
      if (DeviceType != 0) hash ^= DeviceType.GetHashCode();
      if (SerialNo.Length != 0) hash ^= SerialNo.GetHashCode();
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      if (FWVersion.Length != 0) hash ^= FWVersion.GetHashCode();
      if (manifacturingDate_ != null) hash ^= ManifacturingDate.GetHashCode();
      if (MACAddress.Length != 0) hash ^= MACAddress.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (InfoVersion != 0) {
        // Field 10 as a varint gives tag 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) InfoVersion);
      }
      if (DeviceType != 0) {
        // Tags above 127 take two varint bytes: field 20 gives 160, written as 160, 1; field 40
        // length-delimited gives 40 << 3 | 2 = 322 = 2 * 128 + 66, written as 194 (66 + 128), 2.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) DeviceType);
      }
      if (SerialNo.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(SerialNo);
      }
      if (DeviceName.Length != 0) {
        output.WriteRawTag(194, 2);
        output.WriteString(DeviceName);
      }
      if (FWVersion.Length != 0) {
        output.WriteRawTag(146, 3);
        output.WriteString(FWVersion);
      }
      // The date is written as a length-prefixed nested message under tag 482 (field 60, wire type
      // 2).
      if (manifacturingDate_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(ManifacturingDate);
      }
      if (MACAddress.Length != 0) {
        output.WriteRawTag(178, 4);
        output.WriteString(MACAddress);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (InfoVersion != 0) {
        // The tag costs 1 byte for field 10 and 2 bytes for every other field, whose tags run from
        // 160 to 562; these counts must match the raw tag bytes in WriteTo.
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
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DeviceInformation other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field back to zero or
      // empty.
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
      if (other.manifacturingDate_ != null) {
        // The nested date is merged field by field into the existing date, which is created empty
        // first if absent, rather than being replaced.
        if (manifacturingDate_ == null) {
          manifacturingDate_ = new global::Calvetix.SYLEDOR.DateFW();
        }
        ManifacturingDate.MergeFrom(other.ManifacturingDate);
      }
      if (other.MACAddress.Length != 0) {
        MACAddress = other.MACAddress;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; each case value is the full tag,
      // for example 322 = field 40 << 3 | 2.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are skipped and discarded. This includes a known field number sent
            // with another wire type, because its tag differs from every case.
            input.SkipLastField();
            break;
          case 80: {
            // The integer read is cast straight to the enum, so a number with no named value is
            // stored as it is.
            infoVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            deviceType_ = (global::Calvetix.SYLEDOR.DeviceType) input.ReadEnum();
            break;
          }
          case 242: {
            SerialNo = input.ReadString();
            break;
          }
          case 322: {
            DeviceName = input.ReadString();
            break;
          }
          case 402: {
            FWVersion = input.ReadString();
            break;
          }
          case 482: {
            // If the date tag appears more than once, later occurrences merge into the date
            // already read.
            if (manifacturingDate_ == null) {
              manifacturingDate_ = new global::Calvetix.SYLEDOR.DateFW();
            }
            input.ReadMessage(manifacturingDate_);
            break;
          }
          case 562: {
            MACAddress = input.ReadString();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
