#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIABaseLevelData.proto</summary>
  public static partial class MIVILIABaseLevelDataReflection {

    #region Descriptor
    /// <summary>File descriptor for MIVILIABaseLevelData.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor, before the first read of Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static MIVILIABaseLevelDataReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdHTU5UQmFzZUxldmVsRGF0YS5wcm90bxINU2hpbWFkenUuR01OVCJJCg1C",
            "YXNlTGV2ZWxEYXRhEhoKEmJhc2VfbGV2ZWxfYXZlcmFnZRgKIAEoAhIcChRi",
            "YXNlX2xldmVsX2RldmlhdGlvbhgUIAEoAmIGcHJvdG8z"));
      // Property names are listed in field order. The empty dependency array means this schema
      // imports no other file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.BaseLevelData), global::Calvetix.MIVILIA.BaseLevelData.Parser, new[]{ "BaseLevelAverage", "BaseLevelDeviation" }, null, null, null)
          }));
    }
    #endregion
  }

  #region Messages
#if MIVILIA_REPEAT // repeat of BaseLevelData.cs
  /// <summary>
  /// ベースレベル 情報
  /// </summary>
  public sealed partial class BaseLevelData : pb::IMessage<BaseLevelData> {
    private static readonly pb::MessageParser<BaseLevelData> _parser = new pb::MessageParser<BaseLevelData>(() => new BaseLevelData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BaseLevelData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The only message in its file, so index 0.
      get { return global::Calvetix.MIVILIA.MIVILIABaseLevelDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseLevelData() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseLevelData(BaseLevelData other) : this() {
      baseLevelAverage_ = other.baseLevelAverage_;
      baseLevelDeviation_ = other.baseLevelDeviation_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseLevelData Clone() {
      return new BaseLevelData(this);
    }

    /// <summary>Field number for the "base_level_average" field.</summary>
    public const int BaseLevelAverageFieldNumber = 10;
    /// <summary>
    /// A proto3 float, where 0 is the unset value.
    /// </summary>
    private float baseLevelAverage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BaseLevelAverage {
      get { return baseLevelAverage_; }
      set {
        baseLevelAverage_ = value;
      }
    }

    /// <summary>Field number for the "base_level_deviation" field.</summary>
    public const int BaseLevelDeviationFieldNumber = 20;
    private float baseLevelDeviation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BaseLevelDeviation {
      get { return baseLevelDeviation_; }
      set {
        baseLevelDeviation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BaseLevelData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BaseLevelData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Bitwise comparison: NaN equals NaN when the bits match, and 0.0 differs from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(BaseLevelAverage, other.BaseLevelAverage)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(BaseLevelDeviation, other.BaseLevelDeviation)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // -0.0 compares equal to 0F here, so like 0 it is left out of the hash.
      if (BaseLevelAverage != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(BaseLevelAverage);
      if (BaseLevelDeviation != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(BaseLevelDeviation);
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // -0.0 passes as zero in this test, so it is not written and reads back as 0.
      if (BaseLevelAverage != 0F) {
        // 10 << 3 | 5 = 85. Wire type 5 is a fixed 32-bit value.
        output.WriteRawTag(85);
        output.WriteFloat(BaseLevelAverage);
      }
      if (BaseLevelDeviation != 0F) {
        // 20 << 3 | 5 = 165, written as varint bytes 165, 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(BaseLevelDeviation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BaseLevelAverage != 0F) {
        // A set float always costs its tag plus four fixed bytes, whatever its value: 1 + 4 here
        // and 2 + 4 below.
        size += 1 + 4;
      }
      if (BaseLevelDeviation != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BaseLevelData other) {
      if (other == null) {
        return;
      }
      // A zero in the source never overwrites the value here.
      if (other.BaseLevelAverage != 0F) {
        BaseLevelAverage = other.BaseLevelAverage;
      }
      if (other.BaseLevelDeviation != 0F) {
        BaseLevelDeviation = other.BaseLevelDeviation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 85: {
            BaseLevelAverage = input.ReadFloat();
            break;
          }
          case 165: {
            BaseLevelDeviation = input.ReadFloat();
            break;
          }
        }
      }
    }

  }
#endif

  #endregion

}

#endregion Designer generated code
