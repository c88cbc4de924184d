/*
 * Registers the protobuf descriptor for instrument error records and implements the message that
 * carries a list of them. The static reflection class builds the file descriptor once, from
 * embedded serialized bytes and the common definitions descriptor, and pairs its two message types
 * with CLR classes and property names. InstrumentErrorInfoList reads its descriptor from that
 * class and keeps one repeated field of InstrumentErrorInfo entries. Writing, sizing, equality,
 * hashing and merging all go to RepeatedField through a single shared codec.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORInstrumentErrorInfo.proto</summary>
  public static class SYLEDORInstrumentErrorInfoReflection {

    #region Descriptor
    /// <summary>
    /// The runtime runs the static constructor below before this getter is first used, so the value
    /// it returns is already built.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static SYLEDORInstrumentErrorInfoReflection() {
      // These bytes are the serialized descriptor of the .proto file, and FromGeneratedCode parses
      // them as they stand, so any edit to the string changes the message and field definitions
      // seen at run time.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TUUNMSW5zdHJ1bWVudEVycm9ySW5mby5wcm90bxIUU2hpbWFkenUuU1FD",
            "TC5EZXZpY2UaG1NRQ0xDb21tb25EZWZpbml0aW9ucy5wcm90byJjChdJbnN0",
            "cnVtZW50RXJyb3JJbmZvTGlzdBJIChVpbnN0cnVtZW50X2Vycm9yX2luZm8Y",
            "CiADKAsyKS5TaGltYWR6dS5TUUNMLkRldmljZS5JbnN0cnVtZW50RXJyb3JJ",
            "bmZvIqABChNJbnN0cnVtZW50RXJyb3JJbmZvEicKBHRpbWUYFCABKAsyGS5T",
            "aGltYWR6dS5TUUNMLkRhdGVUaW1lRlcSFwoPZWxhcHNlX3RpbWVfc2VjGB4g",
            "ASgNEhUKDXN3X2Vycm9yX2NvZGUYKCABKA0SEwoLZXJyb3JfdmFsdWUYPCAB",
            "KAISGwoTcmV0ZW50aW9uX3RpbWVfbXNlYxhGIAEoDWIGcHJvdG8z"));
      // Reading SYLEDORCommonDefinitionsReflection.Descriptor here makes that class initialise before
      // this descriptor is built.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.InstrumentErrorInfoList), global::Calvetix.SYLEDOR.Device.InstrumentErrorInfoList.Parser, new[]{ "InstrumentErrorInfo" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.InstrumentErrorInfo), global::Calvetix.SYLEDOR.Device.InstrumentErrorInfo.Parser, new[]{ "Time", "ElapseTimeSec", "SwErrorCode", "ErrorValue", "RetentionTimeMsec" }, null, null, null)
            }));
    }
    #endregion

  }

  #region Messages
  public sealed class InstrumentErrorInfoList : pb::IMessage<InstrumentErrorInfoList> {
    private static readonly pb::MessageParser<InstrumentErrorInfoList> _parser = new pb::MessageParser<InstrumentErrorInfoList>(() => new InstrumentErrorInfoList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentErrorInfoList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches InstrumentErrorInfoList being first in the type-info list built in the
      // static constructor. That list, and each property-name array, must follow the order of the
      // messages and fields in the descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORInstrumentErrorInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentErrorInfoList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentErrorInfoList(InstrumentErrorInfoList other) : this() {
      // RepeatedField.Clone also clones each message entry, so editing entries of the copy leaves
      // the original's entries unchanged.
      instrumentErrorInfo_ = other.instrumentErrorInfo_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentErrorInfoList Clone() {
      return new InstrumentErrorInfoList(this);
    }

    /// <summary>Field number for the "instrument_error_info" field.</summary>
    public const int InstrumentErrorInfoFieldNumber = 10;
    /// <summary>
    /// 82 is field 10 with wire type 2, length-delimited: 10 &lt;&lt; 3 | 2 = 82. Each entry is
    /// written as its own tag, length and message bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.InstrumentErrorInfo> _repeated_instrumentErrorInfo_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.SYLEDOR.Device.InstrumentErrorInfo.Parser);
    /// <summary>
    /// The field is created once and is readonly, and the property has only a getter, so the list
    /// is never null and callers change its contents instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.InstrumentErrorInfo> instrumentErrorInfo_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.InstrumentErrorInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.InstrumentErrorInfo> InstrumentErrorInfo {
      get { return instrumentErrorInfo_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InstrumentErrorInfoList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentErrorInfoList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField compares the count and then each element in order, so two lists holding the
      // same entries in another order are unequal.
      if(!instrumentErrorInfo_.Equals(other.instrumentErrorInfo_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list is mixed into the hash even when it is empty.
      hash ^= instrumentErrorInfo_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes no bytes at all.
      instrumentErrorInfo_.WriteTo(output, _repeated_instrumentErrorInfo_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each entry adds one tag byte, its length prefix and its encoded size.
      size += instrumentErrorInfo_.CalculateSize(_repeated_instrumentErrorInfo_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentErrorInfoList other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Appends other's entries after the existing ones, so merging the same list twice repeats
      // each entry.
      instrumentErrorInfo_.Add(other.instrumentErrorInfo_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and dropped.
            input.SkipLastField();
            break;
          case 82: {
            // Each tag 82 yields one entry appended at the end, so entries scattered through the
            // input are collected in the order they are read.
            instrumentErrorInfo_.AddEntriesFrom(input, _repeated_instrumentErrorInfo_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}
#endregion Designer generated code
