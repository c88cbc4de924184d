/*
 * Provides the protobuf schema lookup and a list container message for device measurement records,
 * built on Google.Protobuf. A static reflection holder builds one file descriptor from embedded
 * bytes and links it to the peak-check-result descriptor that it depends on. MeasureDataList takes
 * its own message descriptor from that holder. The list message has a single repeated field,
 * number 10, and it serializes, sizes, merges, compares and clones through that one collection and
 * its codec.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>Holder for reflection information generated from Device/MIVILIAFirmwareMeasureData.proto</summary>
  public static class MIVILIAFirmwareMeasureDataReflection {
    #region Descriptor
    /// <summary>
    /// This is set only by the static constructor. The runtime runs that constructor before any
    /// static member is first used, so callers outside type initialization get the built
    /// descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
       get {
         return descriptor;
       }
    }
    /// <summary>
    /// Decoding and linking happen once per process. The message classes depend on this, because
    /// their Descriptor properties index into the result.
    /// </summary>
    static MIVILIAFirmwareMeasureDataReflection() {
      // The Base64 chunks are joined and decoded into the serialized schema. Malformed text would
      // throw FormatException inside the type initializer, and that would leave this class
      // unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
              "CiREZXZpY2UvR01OVEZpcm13YXJlTWVhc3VyZURhdGEucHJvdG8SFFNoaW1h",
              "ZHp1LkdNTlQuRGV2aWNlGihEZXZpY2UvR01OVEZpcm13YXJlUGVha0NoZWNr",
              "UmVzdWx0LnByb3RvIkcKD01lYXN1cmVEYXRhTGlzdBI0CglkYXRhX2xpc3QY",
              "CiADKAsyIS5TaGltYWR6dS5HTU5ULkRldmljZS5NZWFzdXJlRGF0YSK1AgoL",
              "TWVhc3VyZURhdGESEAoIZXZlbnRfbm8YCiABKA0SFwoPaXNfcGVha19jaGVj",
              "a2VkGBQgASgIEhYKDm16X2NlbnRlcl8xMG11GBkgASgNEhUKDW16X3N0YXJ0",
              "XzEwbXUYHiABKA0SEwoLbXpfZW5kXzEwbXUYKCABKA0SIgoabXpfbWFyZ2lu",
              "X2Zyb250X3dpZHRoXzEwbXUYMiABKA0SIwobbXpfbWFyZ2luX2JlaGluZF93",
              "aWR0aF8xMG11GDwgASgNEhEKCWRhdGFfbGlzdBhGIAMoDRIZChFpc19zYXR1",
              "cmF0ZWRfbGlzdBhQIAMoCBJAChFwZWFrX2NoZWNrX3Jlc3VsdBhaIAEoCzIl",
              "LlNoaW1hZHp1LkdNTlQuRGV2aWNlLlBlYWtDaGVja1Jlc3VsdGIGcHJvdG8z"));
      // Reading the peak-check-result Descriptor runs that class's initializer first. The type
      // array registers MeasureDataList at index 0 and MeasureData at index 1. Each name array
      // lists properties in the schema's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwarePeakCheckResultReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureDataList), global::Calvetix.MIVILIA.Device.MeasureDataList.Parser, new[]{ "DataList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureData), global::Calvetix.MIVILIA.Device.MeasureData.Parser, new[]{ "EventNo", "IsPeakChecked", "MzCenter10Mu", "MzStart10Mu", "MzEnd10Mu", "MzMarginFrontWidth10Mu", "MzMarginBehindWidth10Mu", "DataList", "IsSaturatedList", "PeakCheckResult" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Wraps a repeated collection of MeasureData records. Parsing, writing, equality and merging all
  /// go through dataList_ and _repeated_dataList_codec.
  /// </summary>
  public sealed class MeasureDataList : pb::IMessage<MeasureDataList>
  {
    /// <summary>
    /// Parser creates an empty instance with this factory and then fills it from input through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<MeasureDataList> _parser = new pb::MessageParser<MeasureDataList>(() => new MeasureDataList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureDataList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 relies on MeasureDataList being the first message type registered in the
      // reflection holder.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareMeasureDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    /// <summary>
    /// The list is created empty and is never null. A copy gets its own list through the copy
    /// constructor.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.MeasureData> dataList_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.MeasureData>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDataList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDataList(MeasureDataList other) : this() {
      // The readonly field may be reassigned here because this is a constructor. The clone gives
      // the copy its own collection, so adding or removing entries does not affect the source.
      dataList_ = other.dataList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDataList Clone() {
      return new MeasureDataList(this);
    }

    /// <summary>
    /// Field number 10 is combined with wire type 2 (length-delimited) to form the tag 82 used
    /// below: (10 &lt;&lt; 3) | 2 = 82.
    /// </summary>
    public const int DataListFieldNumber = 10;
    /// <summary>
    /// The codec writes each element with tag 82 and reads it with MeasureData.Parser, so the tag
    /// here must match the case in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.MeasureData> _repeated_dataList_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.Device.MeasureData.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.MeasureData> DataList {
      get { return dataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MeasureDataList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureDataList other) {
      // Null, or an object of another type passed through the object overload, compares unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares count and elements in order, so the same records in a
      // different order are not equal.
      if(!dataList_.Equals(other.dataList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting from 1 and XOR-ing in the list hash keeps the hash consistent with Equals, which
      // also looks only at the list.
      int hash = 1;
      hash ^= dataList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for diagnostics, not a format meant for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each element is written as a separate tag-82 record. An empty list writes nothing.
      dataList_.WriteTo(output, _repeated_dataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // This must agree byte for byte with WriteTo, because callers use it to size buffers before
      // writing.
      size += dataList_.CalculateSize(_repeated_dataList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureDataList other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Entries are appended after the existing ones, not replaced. Merging a list into itself
      // therefore duplicates its entries.
      dataList_.Add(other.dataList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. Repeated tag-82 records keep
      // appending to the same list.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with other tags are skipped, so input with extra fields still parses.
            input.SkipLastField();
            break;
          // Tag 82 is field 10, length-delimited. It is handled by the same codec used for
          // writing.
          case 82: {
            dataList_.AddEntriesFrom(input, _repeated_dataList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion
}

#endregion Designer generated code
