/*
 * Defines the protobuf message types for a set of mass-spectrum records. The outer
 * MSSpectrumDataSet holds a repeated list of MSSpectrumData entries, and each entry carries a
 * polarity, an ion-accumulate flag, a pulser-frequency enum and a raw byte payload. The reflection
 * class builds the file descriptor once, in its static constructor, and the Descriptor property of
 * each message indexes into it. Reading goes from Parser to MergeFrom(CodedInputStream); the set
 * hands each field-60 record to the nested parser through its codec. Writing uses WriteTo and
 * CalculateSize, which must agree byte for byte. Default values are never written, so an entry
 * holding only defaults still costs 3 bytes inside the set: the 2-byte tag plus a zero length.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>Holder for reflection information generated from QTFLMSSpectrumData.proto</summary>
  public static partial class QTFLMSSpectrumDataReflection {

    #region Descriptor
    /// <summary>File descriptor for QTFLMSSpectrumData.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Never null when read, because C# runs the static constructor before any static member of
      // this class is first used.
      get { return descriptor; }
    }
    /// <summary>
    /// Set exactly once, in the static constructor; both message classes read their descriptors
    /// through it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per AppDomain, before the first access to Descriptor.
    /// </summary>
    static QTFLMSSpectrumDataReflection() {
      // The concatenated Base64 text is the serialized descriptor of the .proto file; it is passed
      // as-is and must not be hand-edited.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhRVEZMTVNTcGVjdHJ1bURhdGEucHJvdG8SBFFURkwimgQKEU1TU3BlY3Ry",
            "dW1EYXRhU2V0EjsKC21zX3NwY19kYXRhGDwgAygLMiYuUVRGTC5NU1NwZWN0",
            "cnVtRGF0YVNldC5NU1NwZWN0cnVtRGF0YRrZAQoOTVNTcGVjdHJ1bURhdGES",
            "MgoIcG9sYXJpdHkYCiABKA4yIC5RVEZMLk1TU3BlY3RydW1EYXRhU2V0LlBv",
            "bGFyaXR5EjwKDWlvbkFjY3VtdWxhdGUYHiABKA4yJS5RVEZMLk1TU3BlY3Ry",
            "dW1EYXRhU2V0LklvbkFjY3VtdWxhdGUSQAoPcHVsc2VyRnJlcXVlbmN5GCgg",
            "ASgOMicuUVRGTC5NU1NwZWN0cnVtRGF0YVNldC5QdWxzZXJGcmVxdWVuY3kS",
            "EwoLbXNfcmF3X2RhdGEYMiABKAwiOgoNSW9uQWNjdW11bGF0ZRIUChBJb25B",
            "Y2N1bXVsYXRlT2ZmEAASEwoPSW9uQWNjdW11bGF0ZU9uEAEiJgoIUG9sYXJp",
            "dHkSDAoIUE9TSVRJVkUQABIMCghORUdBVElWRRABIocBCg9QdWxzZXJGcmVx",
            "dWVuY3kSGwoXUHVsc2VyRnJlcXVlbmN5X0ludmFsaWQQABIYChRQdWxzZXJG",
            "cmVxdWVuY3lfMmtIehABEiMKH1B1bHNlckZyZXF1ZW5jeV80a0h6X0RFUFJF",
            "Q0FURUQQAhIYChRQdWxzZXJGcmVxdWVuY3lfOGtIehADYgZwcm90bzM="));
      // The empty array means the file imports no other descriptors. The property-name arrays must
      // list fields in the same order the descriptor declares them, and the enum types are
      // registered on the outer message because they are declared inside it.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.MSSpectrumDataSet), global::QTFL.MSSpectrumDataSet.Parser, new[]{ "MsSpcData" }, null, new[]{ typeof(global::QTFL.MSSpectrumDataSet.Types.IonAccumulate), typeof(global::QTFL.MSSpectrumDataSet.Types.Polarity), typeof(global::QTFL.MSSpectrumDataSet.Types.PulserFrequency) }, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.MSSpectrumDataSet.Types.MSSpectrumData), global::QTFL.MSSpectrumDataSet.Types.MSSpectrumData.Parser, new[]{ "Polarity", "IonAccumulate", "PulserFrequency", "MsRawData" }, null, null, null)})
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// MSスペクトルデータ
  /// </summary>
  public sealed partial class MSSpectrumDataSet : pb::IMessage<MSSpectrumDataSet> {
    /// <summary>
    /// The factory yields an empty instance, which MergeFrom(CodedInputStream) then fills during
    /// parsing.
    /// </summary>
    private static readonly pb::MessageParser<MSSpectrumDataSet> _parser = new pb::MessageParser<MSSpectrumDataSet>(() => new MSSpectrumDataSet());
    /// <summary>
    /// 482 is the precomputed tag (60 &lt;&lt; 3) | 2, meaning field 60 with the length-delimited
    /// wire type; MergeFrom matches the same number.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.MSSpectrumDataSet.Types.MSSpectrumData> _repeated_msSpcData_codec
        = pb::FieldCodec.ForMessage(482, global::QTFL.MSSpectrumDataSet.Types.MSSpectrumData.Parser);
    /// <summary>
    /// Readonly, so callers change the list's contents through MsSpcData but can never swap it for
    /// null; only the copy constructor assigns a fresh one.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.MSSpectrumDataSet.Types.MSSpectrumData> msSpcData_ = new pbc::RepeatedField<global::QTFL.MSSpectrumDataSet.Types.MSSpectrumData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MSSpectrumDataSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the first top-level message in the file descriptor, so reordering messages in
      // the .proto file would change this lookup.
      get { return global::QTFL.QTFLMSSpectrumDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSSpectrumDataSet() {
      // OnConstruction is a partial hook; if no other part of the class implements it, the call is
      // removed.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSSpectrumDataSet(MSSpectrumDataSet other) : this() {
      // Cloning the list means adding to or removing from the copy's list does not affect the
      // original.
      msSpcData_ = other.msSpcData_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSSpectrumDataSet Clone() {
      return new MSSpectrumDataSet(this);
    }

    /// <summary>Field number for the "ms_spc_data" field.</summary>
    public const int MsSpcDataFieldNumber = 60;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.MSSpectrumDataSet.Types.MSSpectrumData> MsSpcData {
      // There is no setter; to replace the contents, call Clear and then Add on the returned list.
      get { return msSpcData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MSSpectrumDataSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MSSpectrumDataSet other) {
      // Null never equals an instance, and the same reference short-circuits to true before the
      // element-by-element list comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!msSpcData_.Equals(other.msSpcData_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starting from 1 and XOR-ing the list hash keeps equal lists at equal hashes, matching
      // Equals.
      hash ^= msSpcData_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for debugging; its exact form is not meant to be parsed back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each entry is written as tag 482, then its length, then its own WriteTo bytes, in list
      // order.
      msSpcData_.WriteTo(output, _repeated_msSpcData_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must count exactly what WriteTo emits, because the length prefix of an enclosing message
      // relies on this number.
      size += msSpcData_.CalculateSize(_repeated_msSpcData_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MSSpectrumDataSet other) {
      // A null argument is ignored rather than thrown on.
      if (other == null) {
        return;
      }
      // Appends the other set's entries after the existing ones; nothing already present is
      // replaced.
      msSpcData_.Add(other.msSpcData_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input or at the current length limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and not kept, so parsing and rewriting drops them.
            input.SkipLastField();
            break;
          case 482: {
            // Appends one parsed entry for each occurrence of tag 482, so repeated occurrences
            // accumulate.
            msSpcData_.AddEntriesFrom(input, _repeated_msSpcData_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the MSSpectrumDataSet message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      /// <summary>
      /// The numbers here are the wire values; zero is the proto3 default and is never written.
      /// </summary>
      public enum Polarity {
        [pbr::OriginalName("POSITIVE")] Positive = 0,
        [pbr::OriginalName("NEGATIVE")] Negative = 1,
      }

      public enum IonAccumulate {
        [pbr::OriginalName("IonAccumulateOff")] Off = 0,
        [pbr::OriginalName("IonAccumulateOn")] On = 1,
      }

      public enum PulserFrequency {
        [pbr::OriginalName("PulserFrequency_Invalid")] Invalid = 0,
        [pbr::OriginalName("PulserFrequency_2kHz")] _2KHz = 1,
        /// <summary>
        /// Keeping value 2 leaves value 3 unchanged, so existing encoded data still maps 3 to
        /// _8KHz.
        /// </summary>
        [pbr::OriginalName("PulserFrequency_4kHz_DEPRECATED")] _4KHzDeprecated = 2,
        [pbr::OriginalName("PulserFrequency_8kHz")] _8KHz = 3,
      }

      /// <summary>
      /// MS解析時のパラメータ
      /// </summary>
      public sealed partial class MSSpectrumData : pb::IMessage<MSSpectrumData> {
        /// <summary>
        /// Supplies the Parser that the outer set's codec uses for each entry.
        /// </summary>
        private static readonly pb::MessageParser<MSSpectrumData> _parser = new pb::MessageParser<MSSpectrumData>(() => new MSSpectrumData());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<MSSpectrumData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Index 0 is the first type nested in MSSpectrumDataSet within the descriptor.
          get { return global::QTFL.MSSpectrumDataSet.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MSSpectrumData() {
          OnConstruction();
        }

        partial void OnConstruction();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MSSpectrumData(MSSpectrumData other) : this() {
          polarity_ = other.polarity_;
          ionAccumulate_ = other.ionAccumulate_;
          pulserFrequency_ = other.pulserFrequency_;
          // ByteString is immutable in Google.Protobuf, so sharing the same instance between
          // copies is fine.
          msRawData_ = other.msRawData_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MSSpectrumData Clone() {
          return new MSSpectrumData(this);
        }

        /// <summary>Field number for the "polarity" field.</summary>
        public const int PolarityFieldNumber = 10;
        /// <summary>
        /// Positive is 0, matching the value proto3 assumes when field 10 is absent.
        /// </summary>
        private global::QTFL.MSSpectrumDataSet.Types.Polarity polarity_ = global::QTFL.MSSpectrumDataSet.Types.Polarity.Positive;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::QTFL.MSSpectrumDataSet.Types.Polarity Polarity {
          get { return polarity_; }
          set {
            polarity_ = value;
          }
        }

        /// <summary>Field number for the "ionAccumulate" field.</summary>
        public const int IonAccumulateFieldNumber = 30;
        private global::QTFL.MSSpectrumDataSet.Types.IonAccumulate ionAccumulate_ = global::QTFL.MSSpectrumDataSet.Types.IonAccumulate.Off;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::QTFL.MSSpectrumDataSet.Types.IonAccumulate IonAccumulate {
          get { return ionAccumulate_; }
          set {
            ionAccumulate_ = value;
          }
        }

        /// <summary>Field number for the "pulserFrequency" field.</summary>
        public const int PulserFrequencyFieldNumber = 40;
        private global::QTFL.MSSpectrumDataSet.Types.PulserFrequency pulserFrequency_ = global::QTFL.MSSpectrumDataSet.Types.PulserFrequency.Invalid;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::QTFL.MSSpectrumDataSet.Types.PulserFrequency PulserFrequency {
          get { return pulserFrequency_; }
          set {
            pulserFrequency_ = value;
          }
        }

        /// <summary>Field number for the "ms_raw_data" field.</summary>
        public const int MsRawDataFieldNumber = 50;
        /// <summary>
        /// Starts as Empty rather than null, so the Length checks in GetHashCode, WriteTo,
        /// CalculateSize and MergeFrom need no null test.
        /// </summary>
        private pb::ByteString msRawData_ = pb::ByteString.Empty;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pb::ByteString MsRawData {
          get { return msRawData_; }
          set {
            // CheckNotNull throws ArgumentNullException for null, which keeps msRawData_ non-null
            // at all times.
            msRawData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as MSSpectrumData);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(MSSpectrumData other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Polarity != other.Polarity) return false;
          if (IonAccumulate != other.IonAccumulate) return false;
          if (PulserFrequency != other.PulserFrequency) return false;
          // ByteString overloads == to compare contents, so two separate instances holding the
          // same bytes count as equal.
          if (MsRawData != other.MsRawData) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // Default values are left out of the hash, which stays consistent with Equals since
          // defaults compare equal anyway.
          if (Polarity != global::QTFL.MSSpectrumDataSet.Types.Polarity.Positive) hash ^= Polarity.GetHashCode();
          if (IonAccumulate != global::QTFL.MSSpectrumDataSet.Types.IonAccumulate.Off) hash ^= IonAccumulate.GetHashCode();
          if (PulserFrequency != global::QTFL.MSSpectrumDataSet.Types.PulserFrequency.Invalid) hash ^= PulserFrequency.GetHashCode();
          if (MsRawData.Length != 0) hash ^= MsRawData.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Each field is written only when it differs from its default, in ascending field-number
          // order.
          if (Polarity != global::QTFL.MSSpectrumDataSet.Types.Polarity.Positive) {
            // 80 is (10 << 3) | 0, field 10 with the varint wire type, and fits in one byte.
            output.WriteRawTag(80);
            output.WriteEnum((int) Polarity);
          }
          if (IonAccumulate != global::QTFL.MSSpectrumDataSet.Types.IonAccumulate.Off) {
            // (30 << 3) | 0 = 240 needs two varint bytes: 240 & 0x7F = 0x70 with the continuation
            // bit gives 240, and 240 >> 7 gives 1.
            output.WriteRawTag(240, 1);
            output.WriteEnum((int) IonAccumulate);
          }
          if (PulserFrequency != global::QTFL.MSSpectrumDataSet.Types.PulserFrequency.Invalid) {
            // (40 << 3) | 0 = 320 encodes as 192, 2: 320 & 0x7F = 64, plus 0x80 gives 192, and 320
            // >> 7 gives 2.
            output.WriteRawTag(192, 2);
            output.WriteEnum((int) PulserFrequency);
          }
          if (MsRawData.Length != 0) {
            // (50 << 3) | 2 = 402 encodes as 146, 3, followed by a length varint and then the
            // bytes.
            output.WriteRawTag(146, 3);
            output.WriteBytes(MsRawData);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Polarity != global::QTFL.MSSpectrumDataSet.Types.Polarity.Positive) {
            // The leading constant is the tag length in bytes: 1 for tag 80, and 2 for the three
            // larger tags below.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Polarity);
          }
          if (IonAccumulate != global::QTFL.MSSpectrumDataSet.Types.IonAccumulate.Off) {
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) IonAccumulate);
          }
          if (PulserFrequency != global::QTFL.MSSpectrumDataSet.Types.PulserFrequency.Invalid) {
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PulserFrequency);
          }
          if (MsRawData.Length != 0) {
            // For a 200-byte payload this adds 2 + (2 + 200) = 204, since the length 200 itself
            // needs a two-byte varint.
            size += 2 + pb::CodedOutputStream.ComputeBytesSize(MsRawData);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(MSSpectrumData other) {
          if (other == null) {
            return;
          }
          // Only non-default values overwrite, so merging can never reset a field to its default;
          // if this is Negative and other is Positive, the result stays Negative.
          if (other.Polarity != global::QTFL.MSSpectrumDataSet.Types.Polarity.Positive) {
            Polarity = other.Polarity;
          }
          if (other.IonAccumulate != global::QTFL.MSSpectrumDataSet.Types.IonAccumulate.Off) {
            IonAccumulate = other.IonAccumulate;
          }
          if (other.PulserFrequency != global::QTFL.MSSpectrumDataSet.Types.PulserFrequency.Invalid) {
            PulserFrequency = other.PulserFrequency;
          }
          if (other.MsRawData.Length != 0) {
            MsRawData = other.MsRawData;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Fields are taken in whatever order they appear, and a later occurrence of a field
          // overwrites an earlier one.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 80: {
                // Casting an int to an enum keeps values that have no named member, so an unknown
                // polarity number survives as its raw integer.
                polarity_ = (global::QTFL.MSSpectrumDataSet.Types.Polarity) input.ReadEnum();
                break;
              }
              // The case labels are full tag values, not field numbers: 240 is field 30, 320 is
              // field 40 and 402 is field 50.
              case 240: {
                ionAccumulate_ = (global::QTFL.MSSpectrumDataSet.Types.IonAccumulate) input.ReadEnum();
                break;
              }
              case 320: {
                pulserFrequency_ = (global::QTFL.MSSpectrumDataSet.Types.PulserFrequency) input.ReadEnum();
                break;
              }
              case 402: {
                // Assigning through the property applies its null check, and the last occurrence
                // of field 50 wins.
                MsRawData = input.ReadBytes();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
