/*
 * Defines a three-field protobuf header (version, config ID, data size) and the reflection holder
 * whose static constructor builds the file descriptor that the header's Descriptor property
 * indexes into. Building the descriptor parses an embedded base64 blob, links it to the
 * common-definitions descriptor, and binds CLR types and property names to the messages and enum
 * it declares. The header writes each nonzero field as a tag followed by a varint, and
 * CalculateSize applies the same skip-zero rule so the computed length matches the written bytes.
 * MergeFrom(CodedInputStream) reads tags until the stream reports end and fills the same fields
 * that WriteTo emits. Copying, equality, hashing and merging all treat zero as "not set".
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareTuningParameter.proto</summary>
  public static class SYLEDORFirmwareTuningParameterReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwareTuningParameter.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property is a static-member access, so the runtime runs the static
      // constructor first and the field is assigned before it is returned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never reassigned afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of the class. The base64 text is the serialized file descriptor and
    /// must stay in step with the generated classes that reference it by index.
    /// </summary>
    static SYLEDORFirmwareTuningParameterReflection() {
      // FromBase64String throws FormatException on malformed text, which would fail the type
      // initializer and make every later use of this class throw TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFTUUNMRmlybXdhcmVUdW5pbmdQYXJhbWV0ZXIucHJvdG8SFFNoaW1hZHp1",
            "LlNRQ0wuRGV2aWNlGhtTUUNMQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8ifQoV",
            "VHVuaW5nUGFyYW1ldGVySGVhZGVyEicKB3ZlcnNpb24YCiABKA4yFi5TaGlt",
            "YWR6dS5TUUNMLlZlcnNpb24SKQoCaWQYFCABKA4yHS5TaGltYWR6dS5TUUNM",
            "LkRldmljZUNvbmZpZ0lEEhAKCGRhdGFTaXplGB4gASgNIqYBChRUdW5pbmdQ",
            "YXJhbWV0ZXJfQ29NUxJKCg9pbml0aWFsX3NldHRpbmcYCiABKAsyMS5TaGlt",
            "YWR6dS5TUUNMLkRldmljZS5UdW5pbmdTZXR0aW5nUGFyYW1ldGVyX0NvTVMS",
            "QgoHbW9uaXRvchgUIAEoCzIxLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlR1bmlu",
            "Z01vbml0b3JQYXJhbWV0ZXJfQ29NUyLJAwobVHVuaW5nU2V0dGluZ1BhcmFt",
            "ZXRlcl9Db01TEjUKC3NhbXBsZV90eXBlGAogASgOMiAuU2hpbWFkenUuU1FD",
            "TC5EZXZpY2UuU2FtcGxlVHlwZRIcChRxMV9SRkNfdGVtcGVyYXR1cmVfQxgU",
            "IAEoAhIfChdkbF9oZWF0ZXJfdGVtcGVyYXR1cmVfQxgeIAEoAhIoCiBoZWF0",
            "aW5nX2dhc19oZWF0ZXJfdGVtcGVyYXR1cmVfQxgoIAEoAhIjChtuZWJ1bGl6",
            "aW5nX2dhc19mbG93X0xwZXJtaW4YPCABKAISHwoXZHJ5aW5nX2dhc19mbG93",
            "X0xwZXJtaW4YRiABKAISIAoYaGVhdGluZ19nYXNfZmxvd19McGVybWluGFAg",
            "ASgCEhUKDWRldGVjdG9yX0hWa1YYWiABKAISHAoUZGV0ZWN0b3JfSFZrVl9m",
            "b3JfQVQYZCABKAISNQoRcm9kX21vZGVfcG9zaXRpdmUYeCABKA4yGi5TaGlt",
            "YWR6dS5TUUNMLlJvZFBvbGFyaXR5EjYKEXJvZF9tb2RlX25lZ2F0aXZlGIIB",
            "IAEoDjIaLlNoaW1hZHp1LlNRQ0wuUm9kUG9sYXJpdHkijAYKG1R1bmluZ01v",
            "bml0b3JQYXJhbWV0ZXJfQ29NUxIwCgx0dW5pbmdfc3RhdGUYCiABKA4yGi5T",
            "aGltYWR6dS5TUUNMLlR1bmluZ1N0YXRlEjEKDnRpbWVfc3RhbXBfdXRjGBQg",
            "ASgLMhkuU2hpbWFkenUuU1FDTC5EYXRlVGltZUZXEiAKGHBpcmFuaV9nYXVn",
            "ZV9wcmVzc3VyZV9wYRgeIAEoAhIdChVpb25fZ2F1Z2VfcHJlc3N1cmVfcGEY",
            "KCABKAISHAoUcTFfUkZDX3RlbXBlcmF0dXJlX0MYMiABKAISHwoXZGxfaGVh",
            "dGVyX3RlbXBlcmF0dXJlX0MYPCABKAISKAogaGVhdGluZ19nYXNfaGVhdGVy",
            "X3RlbXBlcmF0dXJlX0MYRiABKAISIwobbmVidWxpemluZ19nYXNfZmxvd19M",
            "cGVybWluGFAgASgCEh8KF2RyeWluZ19nYXNfZmxvd19McGVybWluGFogASgC",
            "EiAKGGhlYXRpbmdfZ2FzX2Zsb3dfTHBlcm1pbhhkIAEoAhIdChVtYWluX3By",
            "b2JlX3ZvbHRhZ2Vfa1YYbiABKAISHQoVbWFpbl9wcm9iZV9jdXJyZW50X3VB",
            "GHggASgCEhsKEnFwUkZfZnJlcXVlbmN5X01IehiWASABKAISHgoVcmVzaXN0",
            "YW5jZV9nYWluX2RpZ2l0GKABIAEoDRIcChNyZXNpc3RhbmNlX216X2RpZ2l0",
            "GKoBIAEoDRIlChxyZXNpc3RhbmNlX2dhaW5fY29hcnNlX2RpZ2l0GLQBIAEo",
            "DRIjChpyZXNpc3RhbmNlX2NvYXJzZV9tel9kaWdpdBi+ASABKA0SHwoWcWFy",
            "cmF5UkZfZnJlcXVlbmN5X01IehjIASABKAISIgoZbXVsdGlwb2xlUkZfZnJl",
            "cXVlbmN5X01IehjSASABKAISPAoMcnVubmluZ190aW1lGNwBIAEoCzIlLlNo",
            "aW1hZHp1LlNRQ0wuRGV2aWNlLlJ1bm5pbmdUaW1lQ29NU0oGCIIBEIMBSgYI",
            "jAEQjQEi4QUKD1J1bm5pbmdUaW1lQ29NUxIgChh0b3RhbF9vcGVyYXRpb25f",
            "dGltZV9taW4YCiABKA0SHQoVUlBfb3BlcmF0aW9uX3RpbWVfbWluGBQgASgN",
            "EiQKHFJQX2ZpbHRlcl9vcGVyYXRpb25fdGltZV9taW4YHiABKA0SIQoZUlBf",
            "b2lsX29wZXJhdGlvbl90aW1lX21pbhgoIAEoDRIeChZUTVBfb3BlcmF0aW9u",
            "X3RpbWVfbWluGDIgASgNEh0KFUlHX29wZXJhdGlvbl90aW1lX21pbhg8IAEo",
            "DRItCiVoZWF0aW5nX2dhc19oZWF0ZXJfb3BlcmF0aW9uX3RpbWVfbWluGFAg",
            "ASgNEh0KFURMX29wZXJhdGlvbl90aW1lX21pbhhaIAEoDRIjChtoZWF0aW5n",
            "X2dhc19oZWF0ZXJfb25fY291bnQYbiABKA0SEwoLRExfb25fY291bnQYeCAB",
            "KA0SJAobZGV0ZWN0b3Jfb3BlcmF0aW9uX3RpbWVfbWluGIIBIAEoDRIrCiJz",
            "dGFuZGFyZF9zYW1wbGVfb3BlcmF0aW9uX3RpbWVfbWluGIwBIAEoDRIkChtw",
            "cm9iZV9wb2xhcml0eV9zd2l0Y2hfY291bnQYlgEgASgNEjAKJ2NvbnZlcnNp",
            "b25fZGlub2RlX3BvbGFyaXR5X3N3aXRjaF9jb3VudBiqASABKA0SHwoWZGV0",
            "ZWN0b3JfcHJvdGVjdF9jb3VudBi0ASABKA0SIgoZZGV0ZWN0b3Jfc2F0dXJh",
            "dGlvbl9jb3VudBi+ASABKA0SHAoTRExfZGlzY29ubmVjdF9jb3VudBjIASAB",
            "KA0SIgoZbmVibGl6ZXJfZ2FzX2Zsb3dfdG90YWxfTBjSASABKAISIAoXZHJ5",
            "aW5nX2dhc19mbG93X3RvdGFsX0wY3AEgASgCEiEKGGhlYXRpbmdfZ2FzX2Zs",
            "b3dfdG90YWxfTBjmASABKAJKBgigARChASouCgpTYW1wbGVUeXBlEiAKHFNB",
            "TVBMRVRZUEVfUEVHX1BQR19SYWZmaW5vc2UQAGIGcHJvdG8z"));
      // SampleType is the only enum registered for this file. The five name arrays follow message
      // order, and within each array the field order, of the descriptor; changing either breaks
      // the mapping.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.Device.SampleType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.TuningParameterHeader), global::Calvetix.SYLEDOR.Device.TuningParameterHeader.Parser, new[]{ "Version", "Id", "DataSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS), global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS.Parser, new[]{ "InitialSetting", "Monitor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.TuningSettingParameter_CoMS), global::Calvetix.SYLEDOR.Device.TuningSettingParameter_CoMS.Parser, new[]{ "SampleType", "Q1RFCTemperatureC", "DlHeaterTemperatureC", "HeatingGasHeaterTemperatureC", "NebulizingGasFlowLpermin", "DryingGasFlowLpermin", "HeatingGasFlowLpermin", "DetectorHVkV", "DetectorHVkVForAT", "RodModePositive", "RodModeNegative" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.TuningMonitorParameter_CoMS), global::Calvetix.SYLEDOR.Device.TuningMonitorParameter_CoMS.Parser, new[]{ "TuningState", "TimeStampUtc", "PiraniGaugePressurePa", "IonGaugePressurePa", "Q1RFCTemperatureC", "DlHeaterTemperatureC", "HeatingGasHeaterTemperatureC", "NebulizingGasFlowLpermin", "DryingGasFlowLpermin", "HeatingGasFlowLpermin", "MainProbeVoltageKV", "MainProbeCurrentUA", "QpRFFrequencyMHz", "ResistanceGainDigit", "ResistanceMzDigit", "ResistanceGainCoarseDigit", "ResistanceCoarseMzDigit", "QarrayRFFrequencyMHz", "MultipoleRFFrequencyMHz", "RunningTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.RunningTimeCoMS), global::Calvetix.SYLEDOR.Device.RunningTimeCoMS.Parser, new[]{ "TotalOperationTimeMin", "RPOperationTimeMin", "RPFilterOperationTimeMin", "RPOilOperationTimeMin", "TMPOperationTimeMin", "IGOperationTimeMin", "HeatingGasHeaterOperationTimeMin", "DLOperationTimeMin", "HeatingGasHeaterOnCount", "DLOnCount", "DetectorOperationTimeMin", "StandardSampleOperationTimeMin", "ProbePolaritySwitchCount", "ConversionDinodePolaritySwitchCount", "DetectorProtectCount", "DetectorSaturationCount", "DLDisconnectCount", "NeblizerGasFlowTotalL", "DryingGasFlowTotalL", "HeatingGasFlowTotalL" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Three scalar fields. All are omitted when zero, so a default header serializes to zero bytes.
  /// </summary>
  public sealed class TuningParameterHeader : pb::IMessage<TuningParameterHeader> {
    /// <summary>
    /// The factory supplies a new all-zero header for each parse, and the parser then merges the
    /// wire data into it, so fields absent from the input stay at their defaults.
    /// </summary>
    private static readonly pb::MessageParser<TuningParameterHeader> _parser = new pb::MessageParser<TuningParameterHeader>(() => new TuningParameterHeader());
    /// <summary>
    /// A single shared parser is exposed so that callers do not have to build their own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TuningParameterHeader> Parser { get { return _parser; } }

    /// <summary>
    /// Resolves through the reflection class, so the first access forces the file descriptor to be
    /// built.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The header is message 0 in this file's descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that hands back the same static descriptor, so code that
    /// works on the interface sees the same metadata as code that uses the type directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at zero, the value that WriteTo, CalculateSize and GetHashCode all treat
    /// as absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameterHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameterHeader(TuningParameterHeader other) : this() {
      // Every field is a value type, so this field-by-field copy is complete.
      version_ = other.version_;
      id_ = other.id_;
      dataSize_ = other.dataSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameterHeader Clone() {
      // Delegates to the copy constructor, so the clone has the same three values and later
      // changes to either object do not affect the other.
      return new TuningParameterHeader(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Starts at 0, which matches the proto3 default, so a freshly built header carries no version
    /// on the wire.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version version_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version Version {
      // Returns whatever numeric value was stored, including one the Version enum does not name.
      get { return version_; }
      set {
        // No range check is made, so any integer cast to the enum is kept and later written out as
        // is.
        version_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 20;
    /// <summary>
    /// 0 is the proto3 default and is never written, so an Id of 0 cannot be sent explicitly.
    /// </summary>
    private global::Calvetix.SYLEDOR.DeviceConfigID id_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DeviceConfigID Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "dataSize" field.</summary>
    public const int DataSizeFieldNumber = 30;
    /// <summary>
    /// The full uint range is allowed; a value of 268435456 or more needs a 5-byte varint.
    /// </summary>
    private uint dataSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataSize {
      get { return dataSize_; }
      set {
        dataSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for a non-header argument, and the typed overload returns false
      // for null.
      return Equals(other as TuningParameterHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TuningParameterHeader other) {
      // A null argument is never equal, even to a header whose fields are all zero.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same-instance check that skips the field comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enums compare by numeric value, so out-of-range values still compare consistently.
      if (Version != other.Version) return false;
      if (Id != other.Id) return false;
      if (DataSize != other.DataSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seed of 1, so a default header hashes to 1. Example: with DataSize 5 and the other two
      // fields zero, the hash is 1 ^ 5 = 4, because a uint hashes to its own value.
      int hash = 1;
      // Zero fields are skipped so the hash agrees with Equals for default-valued fields.
      if (Version != 0) hash ^= Version.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (DataSize != 0) hash ^= DataSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON-style text meant for logs and debugging, not for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is written only when it is nonzero, and fields go out in ascending field-number
      // order.
      if (Version != 0) {
        // 80 = field 10 << 3 | 0, which is below 128 and so fits in a single tag byte.
        output.WriteRawTag(80);
        // The enum is written as an int varint, so a negative value takes 10 bytes.
        output.WriteEnum((int) Version);
      }
      if (Id != 0) {
        // 160 = field 20 << 3 | 0, a two-byte varint: 160, 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Id);
      }
      if (DataSize != 0) {
        // 240 = field 30 << 3 | 0, written as 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DataSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly what WriteTo emits, with the same nonzero conditions and the same tag
      // lengths; any mismatch breaks length-prefixed framing.
      int size = 0;
      if (Version != 0) {
        // A negative enum value is sign-extended and costs 10 bytes, so the size must come from
        // ComputeEnumSize.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (Id != 0) {
        // The tag for field 20 encodes to 160 and so needs two bytes. Example: Id 3 costs 2 + 1 =
        // 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Id);
      }
      if (DataSize != 0) {
        // Example: DataSize 1000 adds a 2-byte tag plus a 2-byte varint (1000 < 16384), 4 bytes in
        // all.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
      }
      // A header whose fields are all zero returns 0, which matches WriteTo writing nothing.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TuningParameterHeader other) {
      // Merging from null is a no-op and does not throw.
      if (other == null) {
        return;
      }
      // A zero in other never overwrites, so a merge cannot clear a field.
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.DataSize != 0) {
        DataSize = other.DataSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears more
      // than once ends up with its last value.
      while ((tag = input.ReadTag()) != 0) {
        // The case labels are full tags, so a known field number arriving with any wire type other
        // than varint falls to default.
        switch(tag) {
          default:
            // Unknown tags, and a known field sent with an unexpected wire type, are skipped and
            // lost on re-serializing.
            input.SkipLastField();
            break;
          case 80: {
            // Assigns the backing field directly; the effect is the same as the setter, since the
            // setter only stores the value.
            version_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            // The cast keeps any integer, including values DeviceConfigID does not define.
            id_ = (global::Calvetix.SYLEDOR.DeviceConfigID) input.ReadEnum();
            break;
          }
          // Only the varint form of field 30 is accepted here.
          case 240: {
            // A DataSize larger than the uint range is truncated by ReadUInt32 rather than
            // rejected.
            DataSize = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
