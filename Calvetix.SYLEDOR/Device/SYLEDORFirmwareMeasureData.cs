/*
 * Registers the protobuf file descriptor for the measurement-data schema and defines the message
 * that holds a list of measurement entries. The reflection class's static constructor decodes the
 * embedded descriptor bytes, links them to the peak-check result descriptor they depend on, and
 * binds the generated CLR types and their property names to it. The MeasureDataList descriptor
 * then reads index 0 from that result. MeasureDataList keeps its entries in one RepeatedField, and
 * parsing, writing, sizing, merging, equality and hashing all go through that field, using a
 * single shared codec.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareMeasureData.proto</summary>
  public static class SYLEDORFirmwareMeasureDataReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwareMeasureData.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the class is first used; the dependency descriptor is passed in so
    /// references to the peak-check message type can be resolved, and the GeneratedClrTypeInfo
    /// entries follow the order of the messages in the descriptor.
    /// </summary>
    static SYLEDORFirmwareMeasureDataReflection() {
      // The descriptor bytes are kept as base64 text and turned back into bytes here before they
      // are parsed.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TUUNMRmlybXdhcmVNZWFzdXJlRGF0YS5wcm90bxIUU2hpbWFkenUuU1FD",
            "TC5EZXZpY2UaIVNRQ0xGaXJtd2FyZVBlYWtDaGVja1Jlc3VsdC5wcm90byJH",
            "Cg9NZWFzdXJlRGF0YUxpc3QSNAoJZGF0YV9saXN0GAogAygLMiEuU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UuTWVhc3VyZURhdGEitQIKC01lYXN1cmVEYXRhEhAK",
            "CGV2ZW50X25vGAogASgNEhcKD2lzX3BlYWtfY2hlY2tlZBgUIAEoCBIWCg5t",
            "el9jZW50ZXJfMTBtdRgZIAEoDRIVCg1tel9zdGFydF8xMG11GB4gASgNEhMK",
            "C216X2VuZF8xMG11GCggASgNEiIKGm16X21hcmdpbl9mcm9udF93aWR0aF8x",
            "MG11GDIgASgNEiMKG216X21hcmdpbl9iZWhpbmRfd2lkdGhfMTBtdRg8IAEo",
            "DRIRCglkYXRhX2xpc3QYRiADKA0SGQoRaXNfc2F0dXJhdGVkX2xpc3QYUCAD",
            "KAgSQAoRcGVha19jaGVja19yZXN1bHQYWiABKAsyJS5TaGltYWR6dS5TUUNM",
            "LkRldmljZS5QZWFrQ2hlY2tSZXN1bHRiBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakCheckResultReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureDataList), global::Calvetix.SYLEDOR.Device.MeasureDataList.Parser, new[]{ "DataList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureData), global::Calvetix.SYLEDOR.Device.MeasureData.Parser, new[]{ "EventNo", "IsPeakChecked", "MzCenter10Mu", "MzStart10Mu", "MzEnd10Mu", "MzMarginFrontWidth10Mu", "MzMarginBehindWidth10Mu", "DataList", "IsSaturatedList", "PeakCheckResult" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  ///測光データのリスト
  /// </summary>
  public sealed class MeasureDataList : pb::IMessage<MeasureDataList> {
    private static readonly pb::MessageParser<MeasureDataList> _parser = new pb::MessageParser<MeasureDataList>(() => new MeasureDataList());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MeasureDataList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 because MeasureDataList is the first message type registered for this file, ahead
      // of MeasureData.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MeasureDataList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MeasureDataList(MeasureDataList other) : this() {
      // Cloning the RepeatedField gives the copy its own list, so adding or removing entries on
      // one does not change the other.
      dataList_ = other.dataList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MeasureDataList Clone() {
      return new MeasureDataList(this);
    }

    /// <summary>Field number for the "DataList" field.</summary>
    public const int DataListFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 with wire type 2 (length-delimited): 10 &lt;&lt; 3 | 2 = 82; each entry
    /// is written under this tag as its own length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.MeasureData> _repeated_dataList_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.SYLEDOR.Device.MeasureData.Parser);
    /// <summary>
    /// Readonly and created with the instance, so DataList is never null; callers change the
    /// returned list itself, since there is no setter to replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.MeasureData> dataList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.MeasureData>();
    /// <summary>
    ///測光データリスト
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.MeasureData> DataList {
      get { return dataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as MeasureDataList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(MeasureDataList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the counts and then each entry in order.
      if(!dataList_.Equals(other.dataList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Seeded with 1 and always XORed with the list hash, even when the list is empty.
      hash ^= dataList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      dataList_.WriteTo(output, _repeated_dataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // The size comes entirely from the list: the tag and length prefix of each entry plus that
      // entry's own size.
      size += dataList_.CalculateSize(_repeated_dataList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(MeasureDataList other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after the current ones instead of replacing them, so merging the
      // same list twice doubles the count.
      dataList_.Add(other.dataList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input; every occurrence of tag 82 appends entries, so
      // entries spread across the input end up in one list in the order they were read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags other than 82 are skipped and their data is not kept.
            input.SkipLastField();
            break;
          case 82: {
            dataList_.AddEntriesFrom(input, _repeated_dataList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion
