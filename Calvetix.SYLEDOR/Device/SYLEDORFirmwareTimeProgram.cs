/*
 * Builds the protobuf descriptor for a time program and defines TimeProgram, a message holding an
 * ordered list of TimeProgramItem entries under field 20. The reflection class's static
 * constructor decodes the embedded descriptor bytes once and links them to the common-definitions
 * descriptor they depend on. TimeProgram.Descriptor then reads the first message type from that
 * result. Writing, sizing, parsing, equality and hashing of the list are handed to RepeatedField
 * with one shared codec, and merging appends items rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareTimeProgram.proto</summary>
  public static class SYLEDORFirmwareTimeProgramReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwareTimeProgram.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static SYLEDORFirmwareTimeProgramReflection() {
      // The descriptor bytes are stored as base64 text split into chunks, which are joined before
      // decoding.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TUUNMRmlybXdhcmVUaW1lUHJvZ3JhbS5wcm90bxIUU2hpbWFkenUuU1FD",
            "TC5EZXZpY2UaG1NRQ0xDb21tb25EZWZpbml0aW9ucy5wcm90byJHCgtUaW1l",
            "UHJvZ3JhbRI4CglpdGVtX2xpc3QYFCADKAsyJS5TaGltYWR6dS5TUUNMLkRl",
            "dmljZS5UaW1lUHJvZ3JhbUl0ZW0ihgEKD1RpbWVQcm9ncmFtSXRlbRIRCgl0",
            "aW1lX21zZWMYCiABKA0SMgoMY29tbWFuZF9jb2RlGBQgASgOMhwuU2hpbWFk",
            "enUuU1FDTC5NYW51YWxDb21tYW5kEiwKBGRhdGEYHiABKAsyHi5TaGltYWR6",
            "dS5TUUNMLlVuaW9uVHlwZV8zMmJpdGIGcHJvdG8z"));
      // The dependency array supplies the descriptors of imported files. The CLR type infos follow
      // the order of MessageTypes, so index 0 is TimeProgram and index 1 is TimeProgramItem, and
      // each name array binds descriptor fields to C# properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.TimeProgram), global::Calvetix.SYLEDOR.Device.TimeProgram.Parser, new[]{ "ItemList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.TimeProgramItem), global::Calvetix.SYLEDOR.Device.TimeProgramItem.Parser, new[]{ "TimeMsec", "CommandCode", "Data" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class TimeProgram : pb::IMessage<TimeProgram> {
    private static readonly pb::MessageParser<TimeProgram> _parser = new pb::MessageParser<TimeProgram>(() => new TimeProgram());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TimeProgram> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first GeneratedClrTypeInfo registered in the reflection class.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTimeProgramReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeProgram() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeProgram(TimeProgram other) : this() {
      // Cloning the list gives the copy its own collection, so adding items to or removing them
      // from one leaves the other unchanged.
      itemList_ = other.itemList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeProgram Clone() {
      return new TimeProgram(this);
    }

    /// <summary>Field number for the "item_list" field.</summary>
    public const int ItemListFieldNumber = 20;
    /// <summary>
    /// Tag 162 is (20 &lt;&lt; 3) | 2, field 20 as length-delimited. The codec writes this tag
    /// before each element and reads one element with TimeProgramItem.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.TimeProgramItem> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.Device.TimeProgramItem.Parser);
    /// <summary>
    /// The list is readonly and never null, and ItemList exposes this same instance, so callers
    /// edit the list in place rather than assign a new one.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.TimeProgramItem> itemList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.TimeProgramItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.TimeProgramItem> ItemList {
      get { return itemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TimeProgram);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TimeProgram other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements one by one in order, so the same items in a
      // different order are unequal.
      if(!itemList_.Equals(other.itemList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash combines its elements, so two equal programs give the same hash.
      hash ^= itemList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each item is written as its own tag 162, followed by its length and bytes, and an empty
      // list writes nothing.
      itemList_.WriteTo(output, _repeated_itemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The size includes each element's tag and length prefix, matching what WriteTo emits.
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TimeProgram other) {
      if (other == null) {
        return;
      }
      // Merging appends the other program's items after the existing ones; for example, merging 2
      // items into a program of 3 yields 5.
      itemList_.Add(other.itemList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped, so streams carrying extra fields still parse.
            input.SkipLastField();
            break;
          case 162: {
            // Each occurrence of tag 162 adds one item, keeping the order of the stream.
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
