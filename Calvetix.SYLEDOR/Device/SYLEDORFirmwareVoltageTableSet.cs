/*
 * Defines protobuf messages for a ROM write request, a ROM information request and a pair of
 * positive and negative voltage tables, plus the reflection class that builds the descriptor for
 * the voltage-table schema. Each message keeps private fields behind properties. WriteTo emits
 * only non-default fields using precomputed tag bytes, CalculateSize predicts the same byte count,
 * and MergeFrom(CodedInputStream) reads fields back by switching on the decoded tag. ROMWriteParam
 * and ROMImageGetInfo look up their descriptors in SYLEDORFirmwareVersionUpReflection.
 * VoltageTableSetList looks up its descriptor in SYLEDORFirmwareVoltageTableSetReflection, whose
 * static constructor builds that descriptor on first access.
 */
using pbr = global::Google.Protobuf.Reflection;
#region Designer generated code
namespace Calvetix.SYLEDOR.Device {
  /// <summary>
  /// Message carrying a target address, a byte count and a payload, as fields 10, 20 and 30. In
  /// proto3 style, zero or empty means unset, and such a field is never written to the wire.
  /// </summary>
  public sealed class ROMWriteParam : Google.Protobuf.IMessage<ROMWriteParam> {
    /// <summary>
    /// Parsing creates a new empty instance through this lambda, then merges the wire data into it.
    /// </summary>
    private static readonly global::Google.Protobuf.MessageParser<ROMWriteParam> _parser = new global::Google.Protobuf.MessageParser<ROMWriteParam>(() => new ROMWriteParam());

    /// <summary>Field number for the "Address" field.</summary>
    public const int AddressFieldNumber = 10;
    /// <summary>
    /// Zero is both the default and the "absent" value, so an explicit address 0 and a missing
    /// address produce identical bytes.
    /// </summary>
    private uint address_;
    /// <summary>
    /// terget address
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    /// <summary>Field number for the "Size" field.</summary>
    public const int SizeFieldNumber = 20;
    /// <summary>
    /// Stored independently of Data.Length; nothing in this class relates the two values.
    /// </summary>
    private uint size_;
    /// <summary>
    /// target size [byte]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Size {
      get { return size_; }
      set {
        size_ = value;
      }
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 30;
    /// <summary>
    /// Starts as ByteString.Empty, so Data is never null and Equals, GetHashCode, WriteTo and
    /// CalculateSize can read Data.Length without a null check.
    /// </summary>
    private global::Google.Protobuf.ByteString data_ = global::Google.Protobuf.ByteString.Empty;
    /// <summary>
    /// ROM writing data
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.ByteString Data {
      get { return data_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null invariant
        // that the rest of the class relies on.
        data_ = global::Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.MessageParser<ROMWriteParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 4 must match this message's position in the SYLEDORFirmwareVersionUp file descriptor,
      // not in this file. Reordering messages in that schema shifts the index.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVersionUpReflection.Descriptor.MessageTypes[4]; }
    }

    /// <summary>
    /// Explicit interface implementation that returns the static descriptor, so code holding only
    /// an IMessage reaches the same descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Constructor with no arguments performs no extra initialization.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMWriteParam() {
    }
    /// <summary>Clone constructor.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMWriteParam(ROMWriteParam other) : this() {
      // All three fields are copied by reference. ByteString is immutable, so sharing data_ cannot
      // let the clone and the original affect each other.
      address_ = other.address_;
      size_ = other.size_;
      data_ = other.data_;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMWriteParam Clone() {
      return new ROMWriteParam(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ROMWriteParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ROMWriteParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one and the method stops at the first difference. Data uses
      // ByteString's equality operator, which compares contents, not references.
      if (Address != other.Address) return false;
      if (Size != other.Size) return false;
      if (Data != other.Data) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields, so unset fields contribute
      // nothing. For example, Address = 5 with the other fields unset gives 1 ^ 5 = 4.
      int hash = 1;
      if (Address != 0) hash ^= Address.GetHashCode();
      if (Size != 0) hash ^= Size.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form of the message, meant for logs and debugging rather than
      // for wire exchange.
      return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(global::Google.Protobuf.CodedOutputStream output) {
      // Fields are written in ascending field number, and only when they differ from their
      // default.
      if (Address != 0) {
        // Tag 80 is (10 << 3) | 0, which is field 10 with the varint wire type; it fits in one
        // byte.
        output.WriteRawTag(80);
        output.WriteUInt32(Address);
      }
      if (Size != 0) {
        // Field 20 as a varint gives 20 << 3 = 160. That exceeds 127, so the tag takes two varint
        // bytes: 160 (the low seven bits with the continuation bit) and then 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Size);
      }
      if (Data.Length != 0) {
        // Field 30 is length-delimited: (30 << 3) | 2 = 242, written as the two bytes 242, 1.
        // WriteBytes then writes the length prefix followed by the data.
        output.WriteRawTag(242, 1);
        output.WriteBytes(Data);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte, because an enclosing message uses this value as the
      // length prefix. For example, Address = 300 takes 1 tag byte plus 2 varint bytes, so it adds
      // 3.
      int size = 0;
      if (Address != 0) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Address);
      }
      if (Size != 0) {
        // The constant 2 is the two-byte tag written as 160, 1 in WriteTo.
        size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Size);
      }
      if (Data.Length != 0) {
        // ComputeBytesSize includes the length prefix. For example, 5 bytes of Data cost 2 + (1 +
        // 5) = 8.
        size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeBytesSize(Data);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ROMWriteParam other) {
      // Merging a null message leaves this one unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this instance, so a merge can never reset a field back
      // to 0 or empty.
      if (other.Address != 0) {
        Address = other.Address;
      }
      if (other.Size != 0) {
        Size = other.Size;
      }
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(global::Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. The switch compares decoded
      // tag values, so 160 matches the two-byte form that WriteTo emits.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not stored. This includes a known field number
            // sent with a different wire type. Such data is therefore lost if the message is
            // written back out.
            input.SkipLastField();
            break;
          case 80: {
            // If the field appears more than once in the input, the last value read wins.
            Address = input.ReadUInt32();
            break;
          }
          case 160: {
            Size = input.ReadUInt32();
            break;
          }
          case 242: {
            // Goes through the Data setter; ReadBytes reads a length-prefixed run of bytes.
            Data = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 基盤に格納されたROMの情報を取得要求
  /// </summary>
  public sealed class ROMImageGetInfo : Google.Protobuf.IMessage<ROMImageGetInfo> {
    /// <summary>
    /// Message requesting information about a ROM image: an address as field 10 and an ImageType as
    /// field 20.
    /// </summary>
    private static readonly global::Google.Protobuf.MessageParser<ROMImageGetInfo> _parser = new global::Google.Protobuf.MessageParser<ROMImageGetInfo>(() => new ROMImageGetInfo());

    /// <summary>Field number for the "Address" field.</summary>
    public const int AddressFieldNumber = 10;
    /// <summary>
    /// Zero doubles as the unset value, so it is neither written, hashed nor merged.
    /// </summary>
    private uint address_;
    /// <summary>
    /// 指定アドレス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    /// <summary>Field number for the "UlCheckMode" field.</summary>
    public const int UlCheckModeFieldNumber = 20;
    /// <summary>
    /// MainApplication is the default and acts as "unset" throughout the class. When UlCheckMode
    /// equals MainApplication, it is skipped by WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom(other).
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ImageType ulCheckMode_ = global::Calvetix.SYLEDOR.Device.ImageType.MainApplication;
    /// <summary>
    /// IMAGEのROM内容
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ImageType UlCheckMode {
      get { return ulCheckMode_; }
      set {
        ulCheckMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.MessageParser<ROMImageGetInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 5 in the SYLEDORFirmwareVersionUp descriptor. It must stay in step with the message
      // order there, like ROMWriteParam's index 4.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVersionUpReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Constructor with no arguments performs no extra initialization.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMImageGetInfo() {
    }
    /// <summary>Clone constructor.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMImageGetInfo(ROMImageGetInfo other) : this() {
      address_ = other.address_;
      // Both fields are value types, so the clone shares no state with the original.
      ulCheckMode_ = other.ulCheckMode_;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROMImageGetInfo Clone() {
      return new ROMImageGetInfo(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ROMImageGetInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ROMImageGetInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Address != other.Address) return false;
      if (UlCheckMode != other.UlCheckMode) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Address != 0) hash ^= Address.GetHashCode();
      // Like the Address line above, this XORs in the enum's hash only when it is not the default.
      if (UlCheckMode != global::Calvetix.SYLEDOR.Device.ImageType.MainApplication) hash ^= UlCheckMode.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(global::Google.Protobuf.CodedOutputStream output) {
      if (Address != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Address);
      }
      // Field 20 with the varint wire type, giving the same two-byte tag 160, 1 as
      // ROMWriteParam.Size.
      if (UlCheckMode != global::Calvetix.SYLEDOR.Device.ImageType.MainApplication) {
        output.WriteRawTag(160, 1);
        // The enum is written as its integer value, encoded as a varint.
        output.WriteEnum((int) UlCheckMode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Address != 0) {
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Address);
      }
      if (UlCheckMode != global::Calvetix.SYLEDOR.Device.ImageType.MainApplication) {
        // Two tag bytes plus the varint size of the integer value. A negative value, if ImageType
        // has one, would cost ten varint bytes.
        size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) UlCheckMode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ROMImageGetInfo other) {
      if (other == null) {
        return;
      }
      if (other.Address != 0) {
        Address = other.Address;
      }
      // A default mode in the other message cannot overwrite a non-default mode here.
      if (other.UlCheckMode != global::Calvetix.SYLEDOR.Device.ImageType.MainApplication) {
        UlCheckMode = other.UlCheckMode;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(global::Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            Address = input.ReadUInt32();
            break;
          }
          case 160: {
            // The cast performs no range check, so numbers without a named ImageType member are
            // kept and written back unchanged.
            ulCheckMode_ = (global::Calvetix.SYLEDOR.Device.ImageType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds the file descriptor for the voltage-table schema. Message classes reach their reflection
  /// metadata through its Descriptor property.
  /// </summary>
  public static class SYLEDORFirmwareVoltageTableSetReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor and only read after that.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, before the first access to Descriptor, even when several threads
    /// touch it at the same time.
    /// </summary>
    static SYLEDORFirmwareVoltageTableSetReflection() {
      // The serialized schema is embedded as base64. Its message order must match the
      // GeneratedClrTypeInfo list below, or descriptors would attach to the wrong classes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFTUUNMRmlybXdhcmVWb2x0YWdlVGFibGVTZXQucHJvdG8SFFNoaW1hZHp1",
            "LlNRQ0wuRGV2aWNlGhtTUUNMQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8ijQEK",
            "E1ZvbHRhZ2VUYWJsZVNldExpc3QSOgoOdGFibGVfcG9zaXRpdmUYCiABKAsy",
            "Ii5TaGltYWR6dS5TUUNMLkRldmljZS5Wb2x0YWdlVGFibGUSOgoOdGFibGVf",
            "bmVnYXRpdmUYFCABKAsyIi5TaGltYWR6dS5TUUNMLkRldmljZS5Wb2x0YWdl",
            "VGFibGUiiAEKElZvbHRhZ2VUYWJsZVdpdGhJRBI3Cgx0YWJsZV9udW1iZXIY",
            "CiABKA4yIS5TaGltYWR6dS5TUUNMLlZvbHRhZ2VUYWJsZU51bWJlchI5Cg12",
            "b2x0YWdlX3RhYmxlGBQgASgLMiIuU2hpbWFkenUuU1FDTC5EZXZpY2UuVm9s",
            "dGFnZVRhYmxlItMCCgxWb2x0YWdlVGFibGUSLQoNdGFibGVfdmVyc2lvbhgK",
            "IAEoDjIWLlNoaW1hZHp1LlNRQ0wuVmVyc2lvbhIvCgxkYXRlX3RpbWVfZncY",
            "HiABKAsyGS5TaGltYWR6dS5TUUNMLkRhdGVUaW1lRlcSKQoIcG9sYXJpdHkY",
            "KCABKA4yFy5TaGltYWR6dS5TUUNMLlBvbGFyaXR5Ej8KFHZvbHRhZ2VfY29u",
            "dHJvbF9tb2RlGDIgASgOMiEuU2hpbWFkenUuU1FDTC5Wb2x0YWdlQ29udHJv",
            "bE1vZGUSPwoQbXNfdm9sdGFnZV90YWJsZRg8IAEoCzIlLlNoaW1hZHp1LlNR",
            "Q0wuRGV2aWNlLk1TX1ZvbHRhZ2VUYWJsZRIwCgx0dW5pbmdfc3RhdGUYUCAB",
            "KA4yGi5TaGltYWR6dS5TUUNMLlR1bmluZ1N0YXRlSgQIFBAVInAKE01TTW9k",
            "ZV9Wb2x0YWdlVGFibGUSQQoQbXNfdm9sdGFnZV90YWJsZRgKIAEoCzIlLlNo",
            "aW1hZHp1LlNRQ0wuRGV2aWNlLk1TX1ZvbHRhZ2VUYWJsZUgAQhYKFE1Tb3JN",
            "U01TVm9sdGFnZVRhYmxlIt0CCg9NU19Wb2x0YWdlVGFibGUSKAogYXJyYXlf",
            "c2l6ZV9jb25zdF9vcl9kZXBlbmRlbnRfbXoYCiABKA0SJAocYXJyYXlfc2l6",
            "ZV9tel9hbmRfc3BlZWRfc2NhbhgUIAEoDRJDChFjYWxpYnJhdGlvbl90YWJs",
            "ZRgeIAEoCzIoLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlJGQ2FsaWJyYXRpb25U",
            "YWJsZRJRCh12b2x0YWdlX216X3NjYW5fb3JfY29uc3RfbGlzdBgoIAMoCzIq",
            "LlNoaW1hZHp1LlNRQ0wuRGV2aWNlLk16U2Nhbk9yQ29uc3RWb2x0YWdlEmIK",
            "HnZvbHRhZ2VfbXpfYW5kX3NwZWVkX3NjYW5fbGlzdBgyIAMoCzI6LlNoaW1h",
            "ZHp1LlNRQ0wuRGV2aWNlLlZvbHRhZ2VUYWJsZV9EZXBlbmRlZF9NekFuZFNj",
            "YW5TcGVlZCLVAQoSUkZDYWxpYnJhdGlvblRhYmxlEhIKCmFycmF5X3NpemUY",
            "CiABKA0SHAoUc2Nhbl9zcGVlZHVwZXJzX2xpc3QYHiADKA0SOwoNcmZfdGFi",
            "bGVfbGlzdBgoIAMoCzIkLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlJGVm9sdGFn",
            "ZVRhYmxlElAKGnJlc29sdXRpb25fdGFibGVfdW5pdF9saXN0GDIgAygLMiwu",
            "U2hpbWFkenUuU1FDTC5EZXZpY2UuUmVzb2x1dGlvblZvbHRhZ2VUYWJsZSJR",
            "Cg5SRlZvbHRhZ2VUYWJsZRISCgphcnJheV9zaXplGAogASgNEhQKDG16XzEw",
            "bXVfbGlzdBgeIAMoDRIVCg1yZl9kaWdpdF9saXN0GCggAygNIlsKFlJlc29s",
            "dXRpb25Wb2x0YWdlVGFibGUSEgoKYXJyYXlfc2l6ZRgKIAEoDRIUCgxtel8x",
            "MG11X2xpc3QYHiADKA0SFwoPcmVzb2x1dGlvbl9saXN0GCggAygNIuYBChRN",
            "elNjYW5PckNvbnN0Vm9sdGFnZRIoCgJpZBgKIAEoDjIcLlNoaW1hZHp1LlNR",
            "Q0wuQ29NU1ZvbHRhZ2VJRBI+ChFzY2FuX29yX2NvbnN0X3VzZRgUIAEoDjIj",
            "LlNoaW1hZHp1LlNRQ0wuRGV2aWNlLk16U2Nhbk9yQ29uc3QSFwoPY29uc3Rf",
            "dm9sdGFnZV9WGB4gASgCEksKE3ZvbHRhZ2VfZGVwZW5kZWRfbXoYKCABKAsy",
            "Li5TaGltYWR6dS5TUUNMLkRldmljZS5Wb2x0YWdlVGFibGVfRGVwZW5kZWRf",
            "TXoi5wEKJFZvbHRhZ2VUYWJsZV9EZXBlbmRlZF9NekFuZFNjYW5TcGVlZBI1",
            "Cg9Db01TX3ZvbHRhZ2VfSUQYCiABKA4yHC5TaGltYWR6dS5TUUNMLkNvTVNW",
            "b2x0YWdlSUQSEgoKYXJyYXlfc2l6ZRgUIAEoDRIcChRzY2FuX3NwZWVkdXBl",
            "cnNfbGlzdBgeIAMoDRJWCh52b2x0YWdlX3RhYmxlX2RlcGVuZGVkX216X2xp",
            "c3QYKCADKAsyLi5TaGltYWR6dS5TUUNMLkRldmljZS5Wb2x0YWdlVGFibGVf",
            "RGVwZW5kZWRfTXoifAoYVm9sdGFnZVRhYmxlX0RlcGVuZGVkX016EhIKCmFy",
            "cmF5X3NpemUYCiABKA0SFAoMbXpfMTBtdV9saXN0GB4gAygNEjYKDnZvbHRh",
            "Z2VfVl9saXN0GCggAygLMh4uU2hpbWFkenUuU1FDTC5VbmlvblR5cGVfMzJi",
            "aXQifQoJQmFzZUxldmVsEgwKBHNpemUYCiABKA0SGwoTYW5hbG9nX291dHB1",
            "dF9sZXZlbBgUIAEoDRJFChdiYXNlX2xldmVsX2NvbnRlbnRfbGlzdBgeIAMo",
            "CzIkLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkJhc2VMZXZlbFBvaW50IlsKDkJh",
            "c2VMZXZlbFBvaW50Eg8KB216XzEwbXUYCiABKA0SGgoSYmFzZV9sZXZlbF9h",
            "dmVyYWdlGBQgASgCEhwKFGJhc2VfbGV2ZWxfZGV2aWF0aW9uGB4gASgCKkAK",
            "DU16U2Nhbk9yQ29uc3QSFgoSTVpTQ0FOT1JDT05TVF9TY2FuEAASFwoTTVpT",
            "Q0FOT1JDT05TVF9Db25zdBABYgZwcm90bzM="));
      // Links the common-definitions descriptor as a dependency; reading it runs that class's
      // static initializer first. It then registers the MzScanOrConst enum and thirteen message
      // classes in schema order. Each name array maps properties to fields by position.
      // MSMode_VoltageTable also declares the oneof MSorMSMSVoltageTable.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.Device.MzScanOrConst), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.VoltageTableSetList), global::Calvetix.SYLEDOR.Device.VoltageTableSetList.Parser, new[]{ "TablePositive", "TableNegative" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.VoltageTableWithID), global::Calvetix.SYLEDOR.Device.VoltageTableWithID.Parser, new[]{ "TableNumber", "VoltageTable" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.VoltageTable), global::Calvetix.SYLEDOR.Device.VoltageTable.Parser, new[]{ "TableVersion", "DateTimeFw", "Polarity", "VoltageControlMode", "MsVoltageTable", "TuningState" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MSMode_VoltageTable), global::Calvetix.SYLEDOR.Device.MSMode_VoltageTable.Parser, new[]{ "MsVoltageTable" }, new[]{ "MSorMSMSVoltageTable" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MS_VoltageTable), global::Calvetix.SYLEDOR.Device.MS_VoltageTable.Parser, new[]{ "ArraySizeConstOrDependentMz", "ArraySizeMzAndSpeedScan", "CalibrationTable", "VoltageMzScanOrConstList", "VoltageMzAndSpeedScanList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.RFCalibrationTable), global::Calvetix.SYLEDOR.Device.RFCalibrationTable.Parser, new[]{ "ArraySize", "ScanSpeedupersList", "RfTableList", "ResolutionTableUnitList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.RFVoltageTable), global::Calvetix.SYLEDOR.Device.RFVoltageTable.Parser, new[]{ "ArraySize", "Mz10MuList", "RfDigitList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.ResolutionVoltageTable), global::Calvetix.SYLEDOR.Device.ResolutionVoltageTable.Parser, new[]{ "ArraySize", "Mz10MuList", "ResolutionList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MzScanOrConstVoltage), global::Calvetix.SYLEDOR.Device.MzScanOrConstVoltage.Parser, new[]{ "Id", "ScanOrConstUse", "ConstVoltageV", "VoltageDependedMz" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_MzAndScanSpeed), global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_MzAndScanSpeed.Parser, new[]{ "CoMSVoltageID", "ArraySize", "ScanSpeedupersList", "VoltageTableDependedMzList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz), global::Calvetix.SYLEDOR.Device.VoltageTable_Depended_Mz.Parser, new[]{ "ArraySize", "Mz10MuList", "VoltageVList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.BaseLevel), global::Calvetix.SYLEDOR.Device.BaseLevel.Parser, new[]{ "Size", "AnalogOutputLevel", "BaseLevelContentList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.BaseLevelPoint), global::Calvetix.SYLEDOR.Device.BaseLevelPoint.Parser, new[]{ "Mz10Mu", "BaseLevelAverage", "BaseLevelDeviation" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Power Supply Voltage Table情報
  /// </summary>
  public sealed class VoltageTableSetList : Google.Protobuf.IMessage<VoltageTableSetList> {
    /// <summary>
    /// Parsing starts from the constructor, so a parsed instance begins with two empty tables that
    /// the wire data merges into.
    /// </summary>
    private static readonly global::Google.Protobuf.MessageParser<VoltageTableSetList> _parser = new global::Google.Protobuf.MessageParser<VoltageTableSetList>(() => new VoltageTableSetList());

    /// <summary>Field number for the "TablePositive" field.</summary>
    public const int TablePositiveFieldNumber = 10;
    /// <summary>
    /// Message-typed field where null means absent. WriteTo, CalculateSize and GetHashCode test the
    /// backing field for null.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.VoltageTable tablePositive_;
    /// <summary>
    /// Voltage Positive用Voltage Table
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VoltageTable TablePositive {
      get { return tablePositive_; }
      set {
        tablePositive_ = value;
      }
    }

    /// <summary>Field number for the "TableNegative" field.</summary>
    public const int TableNegativeFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.VoltageTable tableNegative_;
    /// <summary>
    /// Voltage Negative用Voltage Table
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VoltageTable TableNegative {
      get { return tableNegative_; }
      set {
        tableNegative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.MessageParser<VoltageTableSetList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 0 matches this class's first position in the type list registered by the reflection
      // class.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableSetList() {
      // Runs OnConstruction so that both tables exist from the start.
      OnConstruction();
    }

    private void OnConstruction() {
      // Because both tables are filled here, a fresh instance writes both fields as nested
      // messages even when they are empty. Only assigning null omits a field.
      TablePositive = new global::Calvetix.SYLEDOR.Device.VoltageTable();
      TableNegative = new global::Calvetix.SYLEDOR.Device.VoltageTable();
    }
    /// <summary>Clone constructor.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableSetList(VoltageTableSetList other) : this() {
      // The call to this() has already created two empty tables. They are replaced with deep
      // clones, or with null, so the copy mirrors the original's null state.
      TablePositive = other.tablePositive_ != null ? other.TablePositive.Clone() : null;
      TableNegative = other.tableNegative_ != null ? other.TableNegative.Clone() : null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableSetList Clone() {
      return new VoltageTableSetList(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VoltageTableSetList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VoltageTableSetList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and null versus non-null as unequal; otherwise it
      // defers to VoltageTable.Equals.
      if (!object.Equals(TablePositive, other.TablePositive)) return false;
      if (!object.Equals(TableNegative, other.TableNegative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XORs in the hash of each non-null table onto the starting value of 1.
      if (tablePositive_ != null) hash ^= TablePositive.GetHashCode();
      if (tableNegative_ != null) hash ^= TableNegative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(global::Google.Protobuf.CodedOutputStream output) {
      if (tablePositive_ != null) {
        // Tag 82 is (10 << 3) | 2, the length-delimited wire type. WriteMessage writes the nested
        // size followed by its bytes.
        output.WriteRawTag(82);
        output.WriteMessage(TablePositive);
      }
      if (tableNegative_ != null) {
        // (20 << 3) | 2 = 162, which needs two varint bytes: 162, 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(TableNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (tablePositive_ != null) {
        // One tag byte plus ComputeMessageSize, which adds the length prefix. For example, a
        // nested size of 0 gives 1 + 1 = 2.
        size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(TablePositive);
      }
      if (tableNegative_ != null) {
        // Two tag bytes for field 20, plus the prefixed nested size.
        size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(TableNegative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VoltageTableSetList other) {
      if (other == null) {
        return;
      }
      // Nested tables are merged field by field, not replaced. An empty target is created first
      // when this side is null.
      if (other.tablePositive_ != null) {
        if (tablePositive_ == null) {
          tablePositive_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
        }
        TablePositive.MergeFrom(other.TablePositive);
      }
      if (other.tableNegative_ != null) {
        if (tableNegative_ == null) {
          tableNegative_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
        }
        TableNegative.MergeFrom(other.TableNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(global::Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // A table is needed here only if the property was set to null before parsing, because
            // the constructor already supplies one.
            if (tablePositive_ == null) {
              tablePositive_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
            }
            // ReadMessage merges into the existing instance, so repeated occurrences of field 10
            // combine rather than replace each other.
            input.ReadMessage(tablePositive_);
            break;
          }
          case 162: {
            if (tableNegative_ == null) {
              tableNegative_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
            }
            // Field 20 follows the same merge rule into the negative table.
            input.ReadMessage(tableNegative_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
