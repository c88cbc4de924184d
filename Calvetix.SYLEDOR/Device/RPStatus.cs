/*
 * Carries a ControlStatus plus three unsigned minute counters as a Protocol Buffers message and
 * handles their binary encoding. Parser creates an empty instance and fills it via
 * MergeFrom(CodedInputStream). WriteTo emits fields in field-number order, and CalculateSize must
 * predict exactly the bytes WriteTo produces. A field equal to zero is treated as absent
 * throughout: it is not written, not counted in the size, not hashed and not copied by
 * MergeFrom(RPStatus). All fields are value types, so the copy constructor and Clone yield a fully
 * independent instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>RPステータス</summary>
  public sealed class RPStatus : pb::IMessage<RPStatus> {
    private static readonly pb::MessageParser<RPStatus> _parser = new pb::MessageParser<RPStatus>(() => new RPStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RPStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 selects this message from the reflection descriptor's message list and must match
      // that descriptor's order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RPStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RPStatus(RPStatus other) : this() {
      status_ = other.status_;
      operationTimeMin_ = other.operationTimeMin_;
      filterOperationTimeMin_ = other.filterOperationTimeMin_;
      oilOperationTimeMin_ = other.oilOperationTimeMin_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RPStatus Clone() {
      return new RPStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "operationTimeMin" field.</summary>
    public const int OperationTimeMinFieldNumber = 20;
    /// <summary>
    /// Each counter is a uint, so it never goes negative and can reach 4294967295, taking 1 to 5
    /// bytes as a varint.
    /// </summary>
    private uint operationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "filterOperationTimeMin" field.</summary>
    public const int FilterOperationTimeMinFieldNumber = 30;
    private uint filterOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FilterOperationTimeMin {
      get { return filterOperationTimeMin_; }
      set {
        filterOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "oilOperationTimeMin" field.</summary>
    public const int OilOperationTimeMinFieldNumber = 40;
    private uint oilOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OilOperationTimeMin {
      get { return oilOperationTimeMin_; }
      set {
        oilOperationTimeMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RPStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RPStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // Fields are compared by plain value; unset and zero are the same state in this class, so no
      // presence check is needed.
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (FilterOperationTimeMin != other.FilterOperationTimeMin) return false;
      if (OilOperationTimeMin != other.OilOperationTimeMin) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero field; for example, with only OperationTimeMin = 5
      // set, the hash is 1 ^ 5 = 4, since a uint hashes to its own value.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (FilterOperationTimeMin != 0) hash ^= FilterOperationTimeMin.GetHashCode();
      if (OilOperationTimeMin != 0) hash ^= OilOperationTimeMin.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (OperationTimeMin != 0) {
        // Field 20 as a varint: 20 << 3 = 160, which needs two varint bytes, 0xA0 then 0x01,
        // written here as 160, 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OperationTimeMin);
      }
      if (FilterOperationTimeMin != 0) {
        // Field 30: 30 << 3 = 240, which encodes as the bytes 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(FilterOperationTimeMin);
      }
      if (OilOperationTimeMin != 0) {
        // Field 40: 40 << 3 = 320; its varint bytes are (320 & 0x7F) | 0x80 = 192 and 320 >> 7 =
        // 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(OilOperationTimeMin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (OperationTimeMin != 0) {
        // Tags for fields 20 to 40 take two bytes each, matching the two-byte raw tags in WriteTo,
        // while field 10's tag takes one.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (FilterOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FilterOperationTimeMin);
      }
      if (OilOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OilOperationTimeMin);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RPStatus other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      // Each non-zero source value replaces the current one, and zeros leave the target unchanged,
      // so a merge can never reset a counter to 0.
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
      if (other.FilterOperationTimeMin != 0) {
        FilterOperationTimeMin = other.FilterOperationTimeMin;
      }
      if (other.OilOperationTimeMin != 0) {
        OilOperationTimeMin = other.OilOperationTimeMin;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not matched below are skipped and not kept.
            input.SkipLastField();
            break;
          case 80: {
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            // Case labels are the decoded tag values (160, 240, 320), not the raw bytes used in
            // WriteTo.
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 240: {
            FilterOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 320: {
            OilOperationTimeMin = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
