/*
 * A protobuf message holding two repeated enum lists: input terminal functions in field 10 and
 * output terminal functions in field 20. Parsing reads tags in a loop and appends each decoded
 * value to the matching list. WriteTo and CalculateSize apply the same two codecs in the same
 * order, so the computed size matches the written bytes. Equality, hashing, cloning and merging
 * all work over just these two lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace Calvetix.SYLEDOR.Device {
  #region Messages
  public sealed class ContactIOConfiguration : pb::IMessage<ContactIOConfiguration> {
    #region Fields
    private static readonly pb::MessageParser<ContactIOConfiguration> _parser = new pb::MessageParser<ContactIOConfiguration>(() => new ContactIOConfiguration());

    /// <summary>Field number for the "portInFunctionList" field.</summary>
    public const int PortInFunctionListFieldNumber = 10;
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.FWInputTerminal> portInFunctionList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.FWInputTerminal>();
    /// <summary>
    /// Tag 82 is field 10 with wire type 2 (10 &lt;&lt; 3 | 2), so this list is written packed: one
    /// length-delimited record holding every value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.FWInputTerminal> _repeated_portInFunctionList_codec
        = pb::FieldCodec.ForEnum(82, x => (int) x, x => (global::Calvetix.SYLEDOR.Device.FWInputTerminal) x);

    /// <summary>Field number for the "portOutFunctionList" field.</summary>
    public const int PortOutFunctionListFieldNumber = 20;
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.FWOutputTerminal> portOutFunctionList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.FWOutputTerminal>();
    /// <summary>
    /// Tag 162 is field 20 with wire type 2 (20 &lt;&lt; 3 | 2), giving the same packed form as the
    /// input list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.FWOutputTerminal> _repeated_portOutFunctionList_codec
        = pb::FieldCodec.ForEnum(162, x => (int) x, x => (global::Calvetix.SYLEDOR.Device.FWOutputTerminal) x);
    #endregion

    #region Properties
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ContactIOConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 picks this message's entry from the file-level descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    #endregion

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContactIOConfiguration() {
      OnConstruction();
    }

    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContactIOConfiguration(ContactIOConfiguration other) : this() {
      // Cloning both lists means later edits to the copy or the source do not show up in the
      // other.
      portInFunctionList_ = other.portInFunctionList_.Clone();
      portOutFunctionList_ = other.portOutFunctionList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContactIOConfiguration Clone() {
      return new ContactIOConfiguration(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.FWInputTerminal> PortInFunctionList {
      get { return portInFunctionList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.FWOutputTerminal> PortOutFunctionList {
      get { return portOutFunctionList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ContactIOConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ContactIOConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares elements in order, so the same values in a different order make the
      // messages unequal.
      if(!portInFunctionList_.Equals(other.portInFunctionList_)) return false;
      if(!portOutFunctionList_.Equals(other.portOutFunctionList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR combines the two list hashes; an empty message hashes from the fixed start value and
      // the hashes of two empty lists.
      hash ^= portInFunctionList_.GetHashCode();
      hash ^= portOutFunctionList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field 10 is written before field 20, and an empty list writes no bytes at all.
      portInFunctionList_.WriteTo(output, _repeated_portInFunctionList_codec);
      portOutFunctionList_.WriteTo(output, _repeated_portOutFunctionList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += portInFunctionList_.CalculateSize(_repeated_portInFunctionList_codec);
      size += portOutFunctionList_.CalculateSize(_repeated_portOutFunctionList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ContactIOConfiguration other) {
      if (other == null) {
        return;
      }
      // Merging appends rather than replaces, so merging {A} into {A} gives {A, A}. A null
      // argument leaves this message unchanged.
      portInFunctionList_.Add(other.portInFunctionList_);
      portOutFunctionList_.Add(other.portOutFunctionList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags for any other field are skipped and not kept, so writing the message again
            // drops them.
            input.SkipLastField();
            break;
          // Tag 80 is field 10 in unpacked varint form (10 << 3 | 0). Accepting both 80 and 82
          // lets the parser read either encoding, and AddEntriesFrom decodes according to the tag
          // it just read.
          case 82:
          case 80: {
            portInFunctionList_.AddEntriesFrom(input, _repeated_portInFunctionList_codec);
            break;
          }
          // The same dual handling applies to field 20: tag 160 is the unpacked form and tag 162
          // is the packed form.
          case 162:
          case 160: {
            portOutFunctionList_.AddEntriesFrom(input, _repeated_portOutFunctionList_codec);
            break;
          }
        }
      }
    }
  }

  #endregion
}
