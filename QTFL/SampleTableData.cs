/*
 * Defines a protobuf message holding a list of SampleTableRow messages on field 10. Its descriptor
 * is the second message type in the file descriptor held by QTFLSampleTableReflection. The list is
 * the message's only state, and copying, equality, hashing, sizing, writing and merging all
 * delegate to the RepeatedField using one shared codec.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Messages
public sealed class SampleTableData : pb::IMessage<SampleTableData> {
  private static readonly pb::MessageParser<SampleTableData> _parser = new pb::MessageParser<SampleTableData>(() => new SampleTableData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<SampleTableData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 picks the second message type of that file descriptor; changing the message order
    // there would change which descriptor this returns.
    get { return global::QTFL.QTFLSampleTableReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SampleTableData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SampleTableData(SampleTableData other) : this() {
    // Clone gives the copy its own list, so adding or removing rows in one message does not change
    // the other's list.
    tablerow_ = other.tablerow_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SampleTableData Clone() {
    return new SampleTableData(this);
  }

  /// <summary>Field number for the "tablerow" field.</summary>
  public const int TablerowFieldNumber = 10;
  /// <summary>
  /// Tag 82 is field 10 shifted left by 3 with wire type 2 (length-delimited), since each row is an
  /// embedded message. The codec parses rows with SampleTableRow.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::QTFL.SampleTableRow> _repeated_tablerow_codec
      = pb::FieldCodec.ForMessage(82, global::QTFL.SampleTableRow.Parser);
  /// <summary>
  /// The field is readonly and exposed without a setter, so callers change rows through the list
  /// itself, and the list is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::QTFL.SampleTableRow> tablerow_ = new pbc::RepeatedField<global::QTFL.SampleTableRow>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::QTFL.SampleTableRow> Tablerow {
    get { return tablerow_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as SampleTableData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(SampleTableData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two lists are equal when they hold the same number of rows and each pair at the same
    // position is equal, so row order matters.
    if(!tablerow_.Equals(other.tablerow_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= tablerow_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    tablerow_.WriteTo(output, _repeated_tablerow_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += tablerow_.CalculateSize(_repeated_tablerow_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(SampleTableData other) {
    if (other == null) {
      return;
    }
    // Rows from other are appended after the existing ones rather than replacing them.
    tablerow_.Add(other.tablerow_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          // Each occurrence of tag 82 adds rows to the end of the list, so rows keep the order in
          // which they appear in the input.
          tablerow_.AddEntriesFrom(input, _repeated_tablerow_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
