/*
 * Holds the tuning conditions for analysis parameters as a protobuf message. It covers format
 * version, QP type, device and operating device details, operating mode, ion source, and the
 * referred ion and CID gas. Every field follows proto3 default rules: a zero number or enum and an
 * empty string count as unset. WriteTo and CalculateSize skip unset fields, GetHashCode ignores
 * them, and the message-to-message MergeFrom never copies them. Bytes come in through
 * ParseFromByteArray, which takes a fresh instance from the parser and fills it with the stream
 * MergeFrom. WriteTo and CalculateSize must stay in step, because the encoded length depends on
 * the computed size.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Calvetix.MIVILIA {

  /// <summary>
  ///解析パラメータ用チューニング条件情報
  /// </summary>
  public sealed partial class MIVILIATuningInfo : pb::IMessage<MIVILIATuningInfo> {

    /// <summary>
    /// Builds a new instance from a complete encoded message through the shared parser. Malformed
    /// bytes make the protobuf library throw rather than return a partly filled object.
    /// </summary>
    public static MIVILIATuningInfo ParseFromByteArray(byte[] data)
    {
       return Parser.ParseFrom(data);
    }
    /// <summary>
    /// Hands encoding to MessageSerializer. The resulting bytes are the wire form that
    /// ParseFromByteArray reads back.
    /// </summary>
    public byte[] SerializeToByteArray()
    {
       return MessageSerializer.Serialize(this);
    }

    /// <summary>
    /// One parser instance serves every parse. Its factory gives each parse a fresh, all-default
    /// instance, which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<MIVILIATuningInfo> _parser = new pb::MessageParser<MIVILIATuningInfo>(() => new MIVILIATuningInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects this message's entry from the message types of the tuning parameters file
      // descriptor, so it must match the message's position in that descriptor.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningInfo() {
    }

    /// <summary>
    /// Every field is either a value type or an immutable string, so plain assignment yields an
    /// independent copy. Clone depends on this constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningInfo(MIVILIATuningInfo other) : this() {
      formatVer_ = other.formatVer_;
      qpType_ = other.qpType_;
      deviceType_ = other.deviceType_;
      deviceName_ = other.deviceName_;
      operatingDeviceType_ = other.operatingDeviceType_;
      operatingName_ = other.operatingName_;
      operatingMode_ = other.operatingMode_;
      ionSource_ = other.ionSource_;
      referedIon_ = other.referedIon_;
      referedCidGas_ = other.referedCidGas_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningInfo Clone() {
      return new MIVILIATuningInfo(this);
    }

    /// <summary>Field number for the "formatVer" field.</summary>
    public const int FormatVerFieldNumber = 10;
    /// <summary>
    /// Written under tag 80 as a varint. 0 means unset and produces no bytes.
    /// </summary>
    private uint formatVer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FormatVer {
      get { return formatVer_; }
      set {
        formatVer_ = value;
      }
    }

    /// <summary>Field number for the "qp_type" field.</summary>
    public const int QpTypeFieldNumber = 20;
    private QpType qpType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QpType QpType {
      get { return qpType_; }
      set {
        qpType_ = value;
      }
    }

    /// <summary>Field number for the "device_type" field.</summary>
    public const int DeviceTypeFieldNumber = 30;
    private Device.DeviceTypeMSNT deviceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Device.DeviceTypeMSNT DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = value;
      }
    }

    /// <summary>Field number for the "device_name" field.</summary>
    public const int DeviceNameFieldNumber = 40;
    /// <summary>
    /// Strings start as "" rather than null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet null. The setter keeps this true by rejecting null with
    /// an ArgumentNullException.
    /// </summary>
    private string deviceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceName {
      get { return deviceName_; }
      set {
        deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "operating_device_type" field.</summary>
    public const int OperatingDeviceTypeFieldNumber = 45;
    private Device.DeviceTypeMSNT operatingDeviceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Device.DeviceTypeMSNT OperatingDeviceType {
      get { return operatingDeviceType_; }
      set {
        operatingDeviceType_ = value;
      }
    }

    /// <summary>Field number for the "operating_name" field.</summary>
    public const int OperatingNameFieldNumber = 46;
    private string operatingName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OperatingName {
      get { return operatingName_; }
      set {
        operatingName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "operating_mode" field.</summary>
    public const int OperatingModeFieldNumber = 47;
    private Device.OperatingModeMSNT operatingMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Device.OperatingModeMSNT OperatingMode {
      get { return operatingMode_; }
      set {
        operatingMode_ = value;
      }
    }

    /// <summary>Field number for the "ion_source" field.</summary>
    public const int IonSourceFieldNumber = 50;
    private IonSource ionSource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IonSource IonSource {
      get { return ionSource_; }
      set {
        ionSource_ = value;
      }
    }

    /// <summary>Field number for the "refered_ion" field.</summary>
    public const int ReferedIonFieldNumber = 60;
    private IonizationMode referedIon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IonizationMode ReferedIon {
      get { return referedIon_; }
      set {
        referedIon_ = value;
      }
    }

    /// <summary>Field number for the "refered_cid_gas" field.</summary>
    public const int ReferedCidGasFieldNumber = 70;
    private CidGas referedCidGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CidGas ReferedCidGas {
      get { return referedCidGas_; }
      set {
        referedCidGas_ = value;
      }
    }

    /// <summary>
    /// Any object that is not a MIVILIATuningInfo, including null, becomes null through the as cast
    /// and so compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order, and the first difference returns false. Strings
      // compare with ordinal ==, so "ABC" and "abc" are different.
      if (FormatVer != other.FormatVer) return false;
      if (QpType != other.QpType) return false;
      if (DeviceType != other.DeviceType) return false;
      if (DeviceName != other.DeviceName) return false;
      if (OperatingDeviceType != other.OperatingDeviceType) return false;
      if (OperatingName != other.OperatingName) return false;
      if (OperatingMode != other.OperatingMode) return false;
      if (IonSource != other.IonSource) return false;
      if (ReferedIon != other.ReferedIon) return false;
      if (ReferedCidGas != other.ReferedCidGas) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so messages that Equals treats
      // as equal always hash alike. XOR ignores which field a value came from. For example,
      // swapping the DeviceType and OperatingDeviceType values leaves the hash unchanged even
      // though Equals returns false.
      int hash = 1;
      if (FormatVer != 0) hash ^= FormatVer.GetHashCode();
      if (QpType != 0) hash ^= QpType.GetHashCode();
      if (DeviceType != 0) hash ^= DeviceType.GetHashCode();
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      if (OperatingDeviceType != 0) hash ^= OperatingDeviceType.GetHashCode();
      if (OperatingName.Length != 0) hash ^= OperatingName.GetHashCode();
      if (OperatingMode != 0) hash ^= OperatingMode.GetHashCode();
      if (IonSource != 0) hash ^= IonSource.GetHashCode();
      if (ReferedIon != 0) hash ^= ReferedIon.GetHashCode();
      if (ReferedCidGas != 0) hash ^= ReferedCidGas.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as its tag bytes followed by its value.
    /// A tag is the field number times 8 plus the wire type, stored as a varint. For FormatVer that
    /// is 10*8+0 = 80, which fits in one byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FormatVer != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(FormatVer);
      }
      if (QpType != 0) {
        // Field 20 as a varint gives tag 160, which needs two varint bytes. The low seven bits
        // (32) plus the continuation bit give 160, and 160 >> 7 gives 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) QpType);
      }
      if (DeviceType != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) DeviceType);
      }
      if (DeviceName.Length != 0) {
        // Strings use wire type 2 (length-delimited): 40*8+2 = 322, written as the bytes 194, 2.
        // WriteString then writes the UTF-8 byte length before the text.
        output.WriteRawTag(194, 2);
        output.WriteString(DeviceName);
      }
      if (OperatingDeviceType != 0) {
        output.WriteRawTag(232, 2);
        output.WriteEnum((int) OperatingDeviceType);
      }
      if (OperatingName.Length != 0) {
        output.WriteRawTag(242, 2);
        output.WriteString(OperatingName);
      }
      if (OperatingMode != 0) {
        output.WriteRawTag(248, 2);
        output.WriteEnum((int) OperatingMode);
      }
      if (IonSource != 0) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) IonSource);
      }
      if (ReferedIon != 0) {
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) ReferedIon);
      }
      if (ReferedCidGas != 0) {
        output.WriteRawTag(176, 4);
        output.WriteEnum((int) ReferedCidGas);
      }
    }

    /// <summary>
    /// Must count exactly what WriteTo writes: one tag byte for field 10, two for every other
    /// field, plus each value's size. Example: FormatVer 3 and DeviceName "AB" give (1+1) + (2+1+2)
    /// = 7 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FormatVer != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FormatVer);
      }
      if (QpType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) QpType);
      }
      if (DeviceType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DeviceType);
      }
      if (DeviceName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
      }
      if (OperatingDeviceType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OperatingDeviceType);
      }
      if (OperatingName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(OperatingName);
      }
      if (OperatingMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OperatingMode);
      }
      if (IonSource != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) IonSource);
      }
      if (ReferedIon != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ReferedIon);
      }
      if (ReferedCidGas != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ReferedCidGas);
      }
      return size;
    }

    /// <summary>
    /// A field is overwritten only when the other message holds a non-default value, so a merge can
    /// never reset a field back to 0 or "". A null other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningInfo other) {
      if (other == null) {
        return;
      }
      if (other.FormatVer != 0) {
        FormatVer = other.FormatVer;
      }
      if (other.QpType != 0) {
        QpType = other.QpType;
      }
      if (other.DeviceType != 0) {
        DeviceType = other.DeviceType;
      }
      if (other.DeviceName.Length != 0) {
        DeviceName = other.DeviceName;
      }
      if (other.OperatingDeviceType != 0) {
        OperatingDeviceType = other.OperatingDeviceType;
      }
      if (other.OperatingName.Length != 0) {
        OperatingName = other.OperatingName;
      }
      if (other.OperatingMode != 0) {
        OperatingMode = other.OperatingMode;
      }
      if (other.IonSource != 0) {
        IonSource = other.IonSource;
      }
      if (other.ReferedIon != 0) {
        ReferedIon = other.ReferedIon;
      }
      if (other.ReferedCidGas != 0) {
        ReferedCidGas = other.ReferedCidGas;
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of input, and a field seen twice
    /// keeps its last value. The case labels are full tags, such as 322 for DeviceName, matching
    /// the bytes WriteTo emits.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognized tags are skipped and not kept, so they are missing when the message is
          // written again. This includes a known field number that arrives with a different wire
          // type.
          default:
            input.SkipLastField();
            break;
          case 80: {
            FormatVer = input.ReadUInt32();
            break;
          }
          case 160: {
            // Enums are assigned straight to the backing field. The cast accepts any number, even
            // one the enum does not name. Strings instead go through their setters.
            qpType_ = (global::Calvetix.MIVILIA.QpType) input.ReadEnum();
            break;
          }
          case 240: {
            deviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
            break;
          }
          case 322: {
            DeviceName = input.ReadString();
            break;
          }
          case 360: {
            operatingDeviceType_ = (global::Calvetix.MIVILIA.Device.DeviceTypeMSNT) input.ReadEnum();
            break;
          }
          case 370: {
            OperatingName = input.ReadString();
            break;
          }
          case 376: {
            operatingMode_ = (global::Calvetix.MIVILIA.Device.OperatingModeMSNT) input.ReadEnum();
            break;
          }
          case 400: {
            ionSource_ = (global::Calvetix.MIVILIA.IonSource) input.ReadEnum();
            break;
          }
          case 480: {
            referedIon_ = (global::Calvetix.MIVILIA.IonizationMode) input.ReadEnum();
            break;
          }
          case 560: {
            referedCidGas_ = (global::Calvetix.MIVILIA.CidGas) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
}
