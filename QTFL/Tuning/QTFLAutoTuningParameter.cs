/*
 * Builds the reflection descriptor for a tuning-parameter schema and defines its ByteArray
 * message. The static constructor decodes an embedded Base64 descriptor and links it with the
 * descriptors of QTFLTuningParameterReflection and QTFLTempVacLogReflection, so reading those
 * properties runs their own static setup first. It registers six message types, each with its
 * parser and property names. The position of each entry is the index that message's Descriptor
 * property looks up, as ByteArray does with index 0. ByteArray holds a byte string and an int,
 * and, as with the other messages, default values are left out of encoding, hashing and merging.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  /// <summary>Holder for reflection information generated from QTFLAutoTuningParameter.proto</summary>
  public static class QTFLAutoTuningParameterReflection {

    #region Descriptor
    /// <summary>
    /// Set once by the static constructor; the first access to this property runs that constructor
    /// before returning.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before any member of the class is first used. An exception thrown here surfaces
    /// as a TypeInitializationException and leaves the class unusable for the rest of the process.
    /// </summary>
    static QTFLAutoTuningParameterReflection() {
      // Joins the string pieces and decodes them from Base64 into the serialized file descriptor.
      // A malformed piece would throw FormatException inside the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1RVEZMQXV0b1R1bmluZ1BhcmFtZXRlci5wcm90bxILUVRGTC5UdW5pbmca",
            "GVFURkxUdW5pbmdQYXJhbWV0ZXIucHJvdG8aFFFURkxUZW1wVmFjTG9nLnBy",
            "b3RvIiYKCUJ5dGVBcnJheRINCgVieXRlcxgKIAEoDBIKCgJochgUIAEoBSLX",
            "AQoWQXV0b1R1bmluZ1BhcmFtZXRlclNldBI1Cg9jb21tb25QYXJhbWV0ZXIY",
            "CiABKAsyHC5RVEZMLlR1bmluZy5Db21tb25QYXJhbWV0ZXISQgoacG9sYXJp",
            "dHlQYXJhbWV0ZXJfcG9zaXRpdmUYFCABKAsyHi5RVEZMLlR1bmluZy5Qb2xh",
            "cml0eVBhcmFtZXRlchJCChpwb2xhcml0eVBhcmFtZXRlcl9uZWdhdGl2ZRge",
            "IAEoCzIeLlFURkwuVHVuaW5nLlBvbGFyaXR5UGFyYW1ldGVyIpoCCg9Db21t",
            "b25QYXJhbWV0ZXISQQoYYXV0b1R1bmluZ19Db25kaXRpb25fc2V0GAogASgL",
            "Mh8uUVRGTC5UdW5pbmcuVGFyZ2V0Q29uZGl0aW9uU2V0Ei0KC2h3cGFyYW1l",
            "dGVyGBQgASgLMhguUVRGTC5UdW5pbmcuSHdQYXJhbWV0ZXISOQoRaW5zdHJ1",
            "bWVudFNldHRpbmcYHiABKAsyHi5RVEZMLlR1bmluZy5JbnN0cnVtZW50U2V0",
            "dGluZxIwChBhdXRvVHVuaW5nUmVzdWx0GCggASgLMhYuUVRGTC5UdW5pbmcu",
            "UmVzdWx0U2V0EigKCnRlbXBWYWNMb2cYMiABKAsyFC5RVEZMLlRlbXBWYWNM",
            "b2dEYXRhIscEChFQb2xhcml0eVBhcmFtZXRlchJAChVsZW5zVm9sdGFnZV9Q",
            "YXJhbWV0ZXIYCiABKAsyIS5RVEZMLlR1bmluZy5MZW5zVm9sdGFnZVBhcmFt",
            "ZXRlchJDChdxMV9SZXNvbHV0aW9uX1BhcmFtZXRlchgUIAEoCzIiLlFURkwu",
            "VHVuaW5nLlExUmVzb2x1dGlvblBhcmFtZXRlchI8ChN0b2ZfQWR2YW5jZWRT",
            "ZXR0aW5nGB4gASgLMh8uUVRGTC5UdW5pbmcuVG9mQWR2YW5jZWRTZXR0aW5n",
            "EjwKE3ExX0NhbGlicmF0aW9uVGFibGUYKCABKAsyHy5RVEZMLlR1bmluZy5R",
            "MUNhbGlicmF0aW9uVGFibGUSRgoZcTFfcGVha19tb25pdG9yX3BhcmFtZXRl",
            "chgyIAEoCzIjLlFURkwuVHVuaW5nLlExUGVha01vbml0b3JQYXJhbWV0ZXIS",
            "PwoVcTFfc3BlY3RydW1fcGFyYW1ldGVyGDwgASgLMiAuUVRGTC5UdW5pbmcu",
            "UTFTcGVjdHJ1bVBhcmFtZXRlchI4CgpwYXJhbV8ya2h6GEYgASgLMiQuUVRG",
            "TC5UdW5pbmcuUHVsc2VGcmVxdWVuY3lQYXJhbWV0ZXISOAoKcGFyYW1fOGto",
            "ehhQIAEoCzIkLlFURkwuVHVuaW5nLlB1bHNlRnJlcXVlbmN5UGFyYW1ldGVy",
            "EjIKEnExX25hcnJvd19zcGVjdHJ1bRhaIAEoCzIWLlFURkwuVHVuaW5nLkJ5",
            "dGVBcnJheSKGAgoXUHVsc2VGcmVxdWVuY3lQYXJhbWV0ZXISPgoUdG9mX0Nh",
            "bGlicmF0aW9uVGFibGUYCiABKAsyIC5RVEZMLlR1bmluZy5Ub2ZDYWxpYnJh",
            "dGlvblRhYmxlElQKHGlvbkFjY3VtdWxhdGlvbl9QYXJhbWV0ZXJfb24YFCAB",
            "KAsyLi5RVEZMLlR1bmluZy5EZXBlbmRlbnRJb25BY2N1bXVsYXRpb25QYXJh",
            "bWV0ZXISVQodaW9uQWNjdW11bGF0aW9uX1BhcmFtZXRlcl9vZmYYHiABKAsy",
            "Li5RVEZMLlR1bmluZy5EZXBlbmRlbnRJb25BY2N1bXVsYXRpb25QYXJhbWV0",
            "ZXIihQIKIURlcGVuZGVudElvbkFjY3VtdWxhdGlvblBhcmFtZXRlchI/ChVt",
            "c19TcGVjdHJ1bV9QYXJhbWV0ZXIYCiABKAsyIC5RVEZMLlR1bmluZy5Nc1Nw",
            "ZWN0cnVtUGFyYW1ldGVyEkMKF21zbXNfU3BlY3RydW1fUGFyYW1ldGVyGBQg",
            "ASgLMiIuUVRGTC5UdW5pbmcuTXNtc1NwZWN0cnVtUGFyYW1ldGVyEisKC21z",
            "X3NwZWN0cnVtGB4gASgLMhYuUVRGTC5UdW5pbmcuQnl0ZUFycmF5Ei0KDW1z",
            "bXNfc3BlY3RydW0YKCABKAsyFi5RVEZMLlR1bmluZy5CeXRlQXJyYXliBnBy",
            "b3RvMw=="));
      // Ties the decoded bytes to the two dependency descriptors and to the CLR types. Each
      // GeneratedClrTypeInfo gives the type, its parser and its property names in field order,
      // with null for oneof names, nested enums and nested types. The outer null means no
      // file-level enums are registered.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor, global::QTFL.QTFLTempVacLogReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.Tuning.ByteArray), global::QTFL.Tuning.ByteArray.Parser, new[]{ "Bytes", "Hr" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.Tuning.AutoTuningParameterSet), global::QTFL.Tuning.AutoTuningParameterSet.Parser, new[]{ "CommonParameter", "PolarityParameterPositive", "PolarityParameterNegative" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.Tuning.CommonParameter), global::QTFL.Tuning.CommonParameter.Parser, new[]{ "AutoTuningConditionSet", "Hwparameter", "InstrumentSetting", "AutoTuningResult", "TempVacLog" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.Tuning.PolarityParameter), global::QTFL.Tuning.PolarityParameter.Parser, new[]{ "LensVoltageParameter", "Q1ResolutionParameter", "TofAdvancedSetting", "Q1CalibrationTable", "Q1PeakMonitorParameter", "Q1SpectrumParameter", "Param2Khz", "Param8Khz", "Q1NarrowSpectrum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.Tuning.PulseFrequencyParameter), global::QTFL.Tuning.PulseFrequencyParameter.Parser, new[]{ "TofCalibrationTable", "IonAccumulationParameterOn", "IonAccumulationParameterOff" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.Tuning.DependentIonAccumulationParameter), global::QTFL.Tuning.DependentIonAccumulationParameter.Parser, new[]{ "MsSpectrumParameter", "MsmsSpectrumParameter", "MsSpectrum", "MsmsSpectrum" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Message that carries a byte string and an int. Its descriptor is entry 0 of this file,
  /// matching the first GeneratedClrTypeInfo above.
  /// </summary>
  public sealed class ByteArray : pb::IMessage<ByteArray> {
    private static readonly pb::MessageParser<ByteArray> _parser = new pb::MessageParser<ByteArray>(() => new ByteArray());
    public static pb::MessageParser<ByteArray> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.Tuning.QTFLAutoTuningParameterReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ByteArray() {
    }

    /// <summary>
    /// ByteString is immutable, so the copy and the source can share one instance, and assigning a
    /// new Bytes to one leaves the other unchanged.
    /// </summary>
    public ByteArray(ByteArray other) : this() {
      bytes_ = other.bytes_;
      hr_ = other.hr_;
    }

    public ByteArray Clone() {
      return new ByteArray(this);
    }

    /// <summary>Field number for the "bytes" field.</summary>
    public const int BytesFieldNumber = 10;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so the Bytes.Length checks below never meet
    /// null. The setter keeps this rule by throwing ArgumentNullException on null.
    /// </summary>
    private pb::ByteString bytes_ = pb::ByteString.Empty;
    public pb::ByteString Bytes {
      get { return bytes_; }
      set {
        bytes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "hr" field.</summary>
    public const int HrFieldNumber = 20;
    private int hr_;
    public int Hr {
      get { return hr_; }
      set {
        hr_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ByteArray);
    }

    public bool Equals(ByteArray other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's == compares contents, so two distinct instances that hold the same bytes
      // count as equal.
      if (Bytes != other.Bytes) return false;
      if (Hr != other.Hr) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Empty Bytes and zero Hr add nothing, so an empty message hashes to 1.
      if (Bytes.Length != 0) hash ^= Bytes.GetHashCode();
      if (Hr != 0) hash ^= Hr.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 82 is field 10 with wire type 2 (10 &lt;&lt; 3 | 2), a length-delimited entry:
    /// WriteBytes emits a length varint and then the raw bytes. Hr uses field 20 as a varint, with
    /// tag bytes 160,1.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Bytes.Length != 0) {
        output.WriteRawTag(82);
        output.WriteBytes(Bytes);
      }
      if (Hr != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(Hr);
      }
    }

    /// <summary>
    /// ComputeBytesSize already counts the length prefix. For example, three bytes cost 1 tag byte
    /// + (1 length byte + 3 data bytes) = 5 in total.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Bytes.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Bytes);
      }
      if (Hr != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Hr);
      }
      return size;
    }

    /// <summary>
    /// An empty Bytes or zero Hr in other leaves this message's value unchanged, so merging cannot
    /// clear either field.
    /// </summary>
    public void MergeFrom(ByteArray other) {
      if (other == null) {
        return;
      }
      if (other.Bytes.Length != 0) {
        Bytes = other.Bytes;
      }
      if (other.Hr != 0) {
        Hr = other.Hr;
      }
    }

    /// <summary>
    /// Reads until ReadTag returns 0. Tag 82 replaces Bytes with the bytes read, tag 160 sets Hr,
    /// and any other tag is skipped and dropped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            Bytes = input.ReadBytes();
            break;
          }
          case 160: {
            Hr = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
#endregion


#endregion Designer generated code
