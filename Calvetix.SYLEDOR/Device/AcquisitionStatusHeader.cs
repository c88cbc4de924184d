/*
 * Holds an acquisition status header as a protobuf message with five scalar fields: a version
 * enum, a data-id enum, a data size, a retention time in milliseconds and a buffer-full flag.
 * Callers fill it through the properties, then CalculateSize and WriteTo encode it, leaving out
 * every field at its default of zero or false. Reading runs the other way: the static Parser
 * creates an empty instance and passes the stream to MergeFrom(CodedInputStream), which dispatches
 * on each wire tag. Equals, GetHashCode, Clone and MergeFrom(other) each walk the same five
 * fields, so a new field must be added to all of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  /// <summary>
  /// Implements IMessage so the protobuf runtime can size, write, parse and merge it; every field
  /// is a value type, so the copy constructor can copy each one by plain assignment.
  /// </summary>
  public sealed class AcquisitionStatusHeader : pb::IMessage<AcquisitionStatusHeader> {
    /// <summary>Field number for the "header_version" field.</summary>
    public const int HeaderVersionFieldNumber = 10;
    /// <summary>
    /// Starts at enum value 0, which counts as unset: WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom(other) all skip it.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version headerVersion_ = 0;

    /// <summary>Field number for the "data_id" field.</summary>
    public const int DataIdFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.AcqStatusData dataId_ = 0;

    /// <summary>Field number for the "data_size" field.</summary>
    public const int DataSizeFieldNumber = 30;
    private uint dataSize_;

    /// <summary>Field number for the "retention_time_msec" field.</summary>
    public const int RetentionTimeMsecFieldNumber = 40;
    /// <summary>
    /// Milliseconds, encoded as an unsigned varint; 0 means unset and is not written.
    /// </summary>
    private uint retentionTimeMsec_;

    /// <summary>Field number for the "is_buffer_full" field.</summary>
    public const int IsBufferFullFieldNumber = 50;
    private bool isBufferFull_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionStatusHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionStatusHeader(AcquisitionStatusHeader other) : this() {
      headerVersion_ = other.headerVersion_;
      dataId_ = other.dataId_;
      dataSize_ = other.dataSize_;
      retentionTimeMsec_ = other.retentionTimeMsec_;
      isBufferFull_ = other.isBufferFull_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionStatusHeader Clone() {
      return new AcquisitionStatusHeader(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version HeaderVersion {
      get { return headerVersion_; }
      set {
        headerVersion_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.AcqStatusData DataId {
      get { return dataId_; }
      set {
        dataId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RetentionTimeMsec {
      get { return retentionTimeMsec_; }
      set {
        retentionTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBufferFull {
      get { return isBufferFull_; }
      set {
        isBufferFull_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed Equals returns false for null.
      return Equals(other as AcquisitionStatusHeader);
    }

    /// <summary>Gets the parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AcquisitionStatusHeader> Parser { get { return _parser; } }
    /// <summary>
    /// One shared parser; its factory builds a fresh empty message for each parse.
    /// </summary>
    private static readonly pb::MessageParser<AcquisitionStatusHeader> _parser = new pb::MessageParser<AcquisitionStatusHeader>(() => new AcquisitionStatusHeader());

    /// <summary>Gets the descriptor for this message.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 must match this message's position in that reflection class's file descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionStatusReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionStatusHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all five fields by value; the reference checks above are only shortcuts.
      if (HeaderVersion != other.HeaderVersion) return false;
      if (DataId != other.DataId) return false;
      if (DataSize != other.DataSize) return false;
      if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
      if (IsBufferFull != other.IsBufferFull) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so an all-default message
      // hashes to 1 and two messages that pass Equals get the same hash.
      int hash = 1;
      if (HeaderVersion != 0) hash ^= HeaderVersion.GetHashCode();
      if (DataId != 0) hash ^= DataId.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
      if (IsBufferFull != false) hash ^= IsBufferFull.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is (field number << 3) | wire type 0 in varint form: field 10 gives 80 in one
      // byte, field 20 gives 160 as 160, 1, field 40 gives 320 as 192, 2, and field 50 gives 400
      // as 144, 3. Default-valued fields are skipped, so an all-default message writes nothing.
      if (HeaderVersion != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) HeaderVersion);
      }
      if (DataId != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) DataId);
      }
      if (DataSize != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
      if (RetentionTimeMsec != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(RetentionTimeMsec);
      }
      if (IsBufferFull != false) {
        output.WriteRawTag(144, 3);
        output.WriteBool(IsBufferFull);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo: 1 tag byte for field 10 and 2 for the rest, plus the varint length of
      // the value; a true bool is always one byte, hence 2 + 1.
      int size = 0;
      if (HeaderVersion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HeaderVersion);
      }
      if (DataId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DataId);
      }
      if (DataSize != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      if (RetentionTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetentionTimeMsec);
      }
      if (IsBufferFull != false) {
        size += 2 + 1;
      }
      return size;
    }

    /// <summary>
    /// Copies only fields that are non-default in other, so merging cannot reset a field to 0 or
    /// false; a null other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionStatusHeader other) {
      if (other == null) {
        return;
      }
      if (other.HeaderVersion != 0) {
        HeaderVersion = other.HeaderVersion;
      }
      if (other.DataId != 0) {
        DataId = other.DataId;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
      if (other.RetentionTimeMsec != 0) {
        RetentionTimeMsec = other.RetentionTimeMsec;
      }
      if (other.IsBufferFull != false) {
        IsBufferFull = other.IsBufferFull;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns the full tag value and 0 at end of input, so the cases compare against 80,
      // 160, 240, 320 and 400 rather than field numbers. Unknown tags are skipped and not kept,
      // and a field read twice keeps the last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The enum cast keeps any integer read, including values the enum does not name.
            headerVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            dataId_ = (global::Calvetix.SYLEDOR.Device.AcqStatusData) input.ReadEnum();
            break;
          }
          case 240: {
            DataSize = input.ReadUInt32();
            break;
          }
          case 320: {
            RetentionTimeMsec = input.ReadUInt32();
            break;
          }
          case 400: {
            IsBufferFull = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
