/*
 * Holds a status record of one enum and three unsigned integers as a protobuf message and converts
 * it to and from the protobuf wire format. WriteTo emits only non-default fields, and
 * CalculateSize must count exactly the same bytes. Parsing through Parser or
 * MergeFrom(CodedInputStream) dispatches on each tag, and MergeFrom(StandardSampleStatusMSNT)
 * overlays non-zero values from another instance. A zero field cannot be told apart from one that
 * was never set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  ///  標準品サンプラ
  /// </summary>
  public sealed class StandardSampleStatusMSNT : pb::IMessage<StandardSampleStatusMSNT> {
    /// <summary>
    /// Backs Parser; each parse fills a fresh instance from this factory through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<StandardSampleStatusMSNT> _parser = new pb::MessageParser<StandardSampleStatusMSNT>(() => new StandardSampleStatusMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StandardSampleStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 25 in the containing file's message list; it must match this message's position
      // there for reflection to describe the right type.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleStatusMSNT() {
    }

    /// <summary>
    /// Copies all four fields; all are value types, so the copy shares no state with the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleStatusMSNT(StandardSampleStatusMSNT other) : this() {
      status_ = other.status_;
      operationTimeMin_ = other.operationTimeMin_;
      operationTime2Min_ = other.operationTime2Min_;
      selectNumber_ = other.selectNumber_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleStatusMSNT Clone() {
      return new StandardSampleStatusMSNT(this);
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.MIVILIA.Device.ControlStatusMSNT status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ControlStatusMSNT Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "OperationTimeMin" field.</summary>
    public const int OperationTimeMinFieldNumber = 20;
    /// <summary>
    /// Unsigned varint on the wire: 1 byte up to 127 and 2 bytes up to 16383; zero is not written.
    /// </summary>
    private uint operationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "OperationTime2Min" field.</summary>
    public const int OperationTime2MinFieldNumber = 30;
    private uint operationTime2Min_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTime2Min {
      get { return operationTime2Min_; }
      set {
        operationTime2Min_ = value;
      }
    }

    /// <summary>Field number for the "SelectNumber" field.</summary>
    public const int SelectNumberFieldNumber = 40;
    private uint selectNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SelectNumber {
      get { return selectNumber_; }
      set {
        selectNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not this type becomes null through the as cast and compares unequal.
      return Equals(other as StandardSampleStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StandardSampleStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Plain value comparison of all four fields in field-number order, stopping at the first
      // difference.
      if (Status != other.Status) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (OperationTime2Min != other.OperationTime2Min) return false;
      if (SelectNumber != other.SelectNumber) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs in the hash of each non-zero field, starting from 1, so an all-default message hashes
      // to 1.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (OperationTime2Min != 0) hash ^= OperationTime2Min.GetHashCode();
      if (SelectNumber != 0) hash ^= SelectNumber.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// All four fields use wire type 0. Status has tag 10*8 = 80 (one byte), OperationTimeMin 160
    /// (bytes 160 and 1), OperationTime2Min 240 (bytes 240 and 1) and SelectNumber 320 (bytes 192
    /// and 2).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (OperationTimeMin != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OperationTimeMin);
      }
      if (OperationTime2Min != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(OperationTime2Min);
      }
      if (SelectNumber != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(SelectNumber);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        // One tag byte for 80; the other three tags need two. For example, OperationTimeMin = 300
        // takes 2 tag bytes plus 2 varint bytes, 4 in all.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (OperationTime2Min != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTime2Min);
      }
      if (SelectNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SelectNumber);
      }
      return size;
    }

    /// <summary>
    /// Zero values in other do not overwrite local ones, so a merge cannot clear a field; a null
    /// other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StandardSampleStatusMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
      if (other.OperationTime2Min != 0) {
        OperationTime2Min = other.OperationTime2Min;
      }
      if (other.SelectNumber != 0) {
        SelectNumber = other.SelectNumber;
      }
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input. Unknown tags are skipped and discarded,
    /// and a field that appears twice keeps the last value read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Cast from the raw integer without a range check, so an enum number with no named
            // member is kept as it is.
            status_ = (global::Calvetix.MIVILIA.Device.ControlStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 240: {
            OperationTime2Min = input.ReadUInt32();
            break;
          }
          case 320: {
            SelectNumber = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
