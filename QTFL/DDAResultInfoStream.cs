/*
 * Holds a list of opaque byte blobs as a protobuf message with one repeated bytes field, number
 * 10. WriteTo and CalculateSize both use the same codec, so the size they report matches the bytes
 * written. Parsing goes through Parser or MergeFrom(CodedInputStream), which append each blob read
 * to ResultInfo. Merging from another instance also appends rather than replaces, so repeated
 * merges accumulate entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Messages
public sealed class DDAResultInfoStream : pb::IMessage<DDAResultInfoStream> {
  public const int ResultInfoFieldNumber = 10;
  /// <summary>
  /// Tag 82 is field 10 with wire type 2 (length-delimited): (10 &lt;&lt; 3) | 2 = 82. The parse
  /// switch must use the same value, or incoming entries would be skipped as unknown fields.
  /// </summary>
  private static readonly pb::FieldCodec<pb::ByteString> _repeated_resultInfo_codec
      = pb::FieldCodec.ForBytes(82);
  private readonly pbc::RepeatedField<pb::ByteString> resultInfo_ = new pbc::RepeatedField<pb::ByteString>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DDAResultInfoStream> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 selects this message's entry among the message types of the
    // QTFLDDAResultInfoReflection descriptor, so it has to match the message's position there.
    get { return global::QTFL.QTFLDDAResultInfoReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DDAResultInfoStream() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DDAResultInfoStream(DDAResultInfoStream other) : this() {
    // Clone gives the copy its own list, so adding to or removing from one instance's ResultInfo
    // leaves the other unchanged.
    resultInfo_ = other.resultInfo_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DDAResultInfoStream Clone() {
    return new DDAResultInfoStream(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<pb::ByteString> ResultInfo {
    // Get-only, so callers change the contents through the returned list; outside the copy
    // constructor the field is never reassigned.
    get { return resultInfo_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as DDAResultInfoStream);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DDAResultInfoStream other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares the count and then each element in order, so the same blobs
    // in a different order are unequal.
    if(!resultInfo_.Equals(other.resultInfo_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= resultInfo_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes nothing, so a message with no entries serializes to zero bytes.
    resultInfo_.WriteTo(output, _repeated_resultInfo_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += resultInfo_.CalculateSize(_repeated_resultInfo_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(DDAResultInfoStream other) {
    if (other == null) {
      return;
    }
    // Appends other's entries after the current ones and keeps duplicates.
    resultInfo_.Add(other.resultInfo_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; unknown tags are skipped, so
    // input carrying extra fields still parses.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          resultInfo_.AddEntriesFrom(input, _repeated_resultInfo_codec);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<DDAResultInfoStream> _parser = new pb::MessageParser<DDAResultInfoStream>(() => new DDAResultInfoStream());
}
#endregion
}

#endregion Designer generated code
