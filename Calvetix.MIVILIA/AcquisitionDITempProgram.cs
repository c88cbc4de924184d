/*
 * Holds a protobuf message made of a uint version and an ordered list of DITempProgramItem
 * messages, and encodes, decodes, compares and copies it. WriteTo and CalculateSize visit the
 * fields in the same order with the same zero checks, so a size computed before writing matches
 * the bytes produced. MergeFrom(CodedInputStream) reverses WriteTo by switching on tag values.
 */
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {
  ///<summary>
  /// 昇温データ構造
  ///</summary>
  public sealed class AcquisitionDITempProgram : pb::IMessage<AcquisitionDITempProgram> {
    private static readonly pb::MessageParser<AcquisitionDITempProgram> _parser = new pb::MessageParser<AcquisitionDITempProgram>(() => new AcquisitionDITempProgram());
    /// <summary>
    /// Tag 82 is field 10 with wire type 2 (10 &lt;&lt; 3 | 2), so each item is written as a
    /// length-prefixed embedded message; this one codec serves writing, sizing and reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.DITempProgramItem> _repeated_item_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.DITempProgramItem.Parser);
    /// <summary>
    /// Readonly with no setter on Item, so callers edit this list in place and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.DITempProgramItem> item_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.DITempProgramItem>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AcquisitionDITempProgram> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 must match this type's position in the list registered in
      // MIVILIAAcquisitionMethodReflection.
      get { return global::Calvetix.MIVILIA.MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionDITempProgram() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionDITempProgram(AcquisitionDITempProgram other) : this() {
      version_ = other.version_;
      // The list is cloned rather than shared, so adding to or removing from the copy leaves the
      // source list unchanged.
      item_ = other.item_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionDITempProgram Clone() {
      return new AcquisitionDITempProgram(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 5;
    private uint version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "item" field.</summary>
    public const int ItemFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.DITempProgramItem> Item {
      get { return item_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AcquisitionDITempProgram);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionDITempProgram other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      // RepeatedField equality compares counts and then elements in order, so the same items in a
      // different order are unequal.
      if(!item_.Equals(other.item_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero version adds nothing, matching WriteTo, which also treats zero as unset.
      if (Version != 0) hash ^= Version.GetHashCode();
      hash ^= item_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 40 is field 5 as a varint (5 << 3 | 0); a zero version is left out, so a decoded
      // message without this tag reads back as 0.
      if (Version != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Version);
      }
      item_.WriteTo(output, _repeated_item_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        // One byte for tag 40 plus the varint length: a Version of 300 needs two varint bytes,
        // giving 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
      }
      size += item_.CalculateSize(_repeated_item_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionDITempProgram other) {
      if (other == null) {
        return;
      }
      // A zero version in other counts as unset and keeps this one; items are appended, not
      // replaced, so merging two items into a list of three yields five.
      if (other.Version != 0) {
        Version = other.Version;
      }
      item_.Add(other.item_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, ending the loop; unknown tags are skipped and not
      // kept, so writing the message again drops them.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 40: {
            Version = input.ReadUInt32();
            break;
          }
          case 82: {
            // Each tag-82 occurrence appends the items it carries, keeping their wire order.
            item_.AddEntriesFrom(input, _repeated_item_codec);
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
