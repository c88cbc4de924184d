/*
 * Wraps a repeated list of MIVILIATuningPeakData entries as a protobuf message with a single
 * field, tPeak. Encoding, sizing, equality, hashing and parsing are all delegated to the
 * RepeatedField, together with one shared codec that fixes the wire tag. Each element is written
 * as its own length-delimited record, so an empty list writes nothing. Callers change the contents
 * through the TPeak property but cannot swap the list itself.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>
  ///MIVILIATuningPeakData(repeated)
  /// </summary>
  public sealed partial class MIVILIATuningPeakDataArray : pb::IMessage<MIVILIATuningPeakDataArray> {

    public static MIVILIATuningPeakDataArray ParseFromByteArray(byte[] data)
    {
       return Parser.ParseFrom(data);
    }
    public byte[] SerializeToByteArray()
    {
       return MessageSerializer.Serialize(this);
    }

    private static readonly pb::MessageParser<MIVILIATuningPeakDataArray> _parser = new pb::MessageParser<MIVILIATuningPeakDataArray>(() => new MIVILIATuningPeakDataArray());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningPeakDataArray> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 39 selects this message's entry from the tuning parameters file descriptor's message
      // types.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakDataArray() {
    }

    /// <summary>
    /// Clone gives the copy its own list, so adding or removing entries on either list leaves the
    /// other's count and order unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakDataArray(MIVILIATuningPeakDataArray other) : this() {
      tPeak_ = other.tPeak_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakDataArray Clone() {
      return new MIVILIATuningPeakDataArray(this);
    }

    /// <summary>Field number for the "tPeak" field.</summary>
    public const int TPeakFieldNumber = 10;
    /// <summary>
    /// The codec is built for tag 82 = 10*8+2 (length-delimited message). WriteTo, CalculateSize
    /// and AddEntriesFrom all use it, so a different field number also requires a different tag
    /// here.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIATuningPeakData> _repeated_tPeak_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.MIVILIATuningPeakData.Parser);
    /// <summary>
    /// readonly keeps a single list for the life of the instance. Merging and parsing fill this
    /// same list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData> tPeak_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData> TPeak {
      get { return tPeak_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningPeakDataArray);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningPeakDataArray other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares the element counts and then each pair of elements in order,
      // so the same peaks in a different order are unequal.
      if(!tPeak_.Equals(other.tPeak_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= tPeak_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      tPeak_.WriteTo(output, _repeated_tPeak_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += tPeak_.CalculateSize(_repeated_tPeak_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningPeakDataArray other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces. Merging a 2-element list into a 3-element one leaves 5
      // elements, and merging the same source twice repeats its entries.
      tPeak_.Add(other.tPeak_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each occurrence of tag 82 adds elements in stream order, so several separate records
          // for the field accumulate in one list.
          case 82: {
            tPeak_.AddEntriesFrom(input, _repeated_tPeak_codec);
            break;
          }
        }
      }
    }

  }
}
