/*
 * Holds three header values for instrument status data (a version, a device configuration id and a
 * body size) and converts them to and from the protobuf wire format. Writing takes two passes, as
 * in the usual protobuf pattern. CalculateSize reports the byte count and WriteTo emits the bytes.
 * Both skip any field still at its default value, so the two methods must stay in step. Parsing
 * goes through Parser, which builds an empty instance and fills it through
 * MergeFrom(CodedInputStream), while Equals, GetHashCode, Clone and
 * MergeFrom(InstrumentStatusHeader) cover the same three fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>MS Device Instrumentation Status Files</summary>
  public sealed class InstrumentStatusHeader : pb::IMessage<InstrumentStatusHeader> {
    /// <summary>
    /// One shared parser serves all parses. Each parse starts from a fresh instance made by this
    /// factory, which MergeFrom(CodedInputStream) then fills from the stream.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentStatusHeader> _parser = new pb::MessageParser<InstrumentStatusHeader>(() => new InstrumentStatusHeader());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentStatusHeader> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes position 0 in the shared reflection descriptor's message list. The index has to
      // match the order of messages in that list, or reflection and JSON formatting will describe
      // the wrong message type.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentStatusHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentStatusHeader(InstrumentStatusHeader other) : this() {
      // All three fields are enums or a uint, so a field-by-field copy yields a fully independent
      // instance.
      headerVersion_ = other.headerVersion_;
      device_ = other.device_;
      dataSize_ = other.dataSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentStatusHeader Clone() {
      return new InstrumentStatusHeader(this);
    }

    /// <summary>Field number for the "HeaderVersion" field.</summary>
    public const int HeaderVersionFieldNumber = 10;
    /// <summary>
    /// Version.A acts as the default value. It is never written to the stream, and a parse that
    /// lacks field 10 leaves it in place.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version headerVersion_ = global::Calvetix.SYLEDOR.Version.A;
    /// <summary>
    /// yymmdd
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version HeaderVersion {
      get { return headerVersion_; }
      set {
        headerVersion_ = value;
      }
    }

    /// <summary>Field number for the "Device" field.</summary>
    public const int DeviceFieldNumber = 20;
    /// <summary>
    /// Dev00000403C0 follows the same default rule for field 20: it is not written, and it is kept
    /// when the field is absent.
    /// </summary>
    private global::Calvetix.SYLEDOR.DeviceConfigID device_ = global::Calvetix.SYLEDOR.DeviceConfigID.Dev00000403C0;
    /// <summary>
    /// Device name. e.g. Dev0000FFC1
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DeviceConfigID Device {
      get { return device_; }
      set {
        device_ = value;
      }
    }

    /// <summary>Field number for the "DataSize" field.</summary>
    public const int DataSizeFieldNumber = 30;
    /// <summary>
    /// Zero means absent on the wire, so a body size of 0 and a missing field 30 read back the
    /// same.
    /// </summary>
    private uint dataSize_;
    /// <summary>
    /// Size of body
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not an InstrumentStatusHeader, including null, becomes null through
      // the cast and so compares unequal.
      return Equals(other as InstrumentStatusHeader);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentStatusHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HeaderVersion != other.HeaderVersion) return false;
      if (Device != other.Device) return false;
      if (DataSize != other.DataSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their defaults. This matches the rule
      // used for the wire, so equal messages always hash alike.
      int hash = 1;
      if (HeaderVersion != global::Calvetix.SYLEDOR.Version.A) hash ^= HeaderVersion.GetHashCode();
      if (Device != global::Calvetix.SYLEDOR.DeviceConfigID.Dev00000403C0) hash ^= Device.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeaderVersion != global::Calvetix.SYLEDOR.Version.A) {
        // 80 is the one-byte tag for field 10 with the varint wire type (10 << 3 | 0).
        output.WriteRawTag(80);
        output.WriteEnum((int) HeaderVersion);
      }
      if (Device != global::Calvetix.SYLEDOR.DeviceConfigID.Dev00000403C0) {
        // Field 20 gives tag 160, which needs two varint bytes. The first is 160 (low seven bits
        // 32, plus the continuation bit 128) and the second is 1 (160 >> 7).
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Device);
      }
      if (DataSize != 0) {
        // Field 30 gives tag 240, which is sent as the two bytes 240 and 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeaderVersion != global::Calvetix.SYLEDOR.Version.A) {
        // Adds one byte for the tag of field 10. Fields 20 and 30 each need two tag bytes,
        // matching the WriteRawTag calls in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HeaderVersion);
      }
      if (Device != global::Calvetix.SYLEDOR.DeviceConfigID.Dev00000403C0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Device);
      }
      if (DataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentStatusHeader other) {
      // A null source is ignored, and no exception is raised.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field to its default. For
      // example, merging a source whose DataSize is 0 into an instance holding 512 keeps 512.
      if (other.HeaderVersion != global::Calvetix.SYLEDOR.Version.A) {
        HeaderVersion = other.HeaderVersion;
      }
      if (other.Device != global::Calvetix.SYLEDOR.DeviceConfigID.Dev00000403C0) {
        Device = other.Device;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
      // is simply overwritten, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below are skipped and their data is discarded. It is not kept for a
            // later WriteTo.
            input.SkipLastField();
            break;
          case 80: {
            headerVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            device_ = (global::Calvetix.SYLEDOR.DeviceConfigID) input.ReadEnum();
            break;
          }
          case 240: {
            DataSize = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
