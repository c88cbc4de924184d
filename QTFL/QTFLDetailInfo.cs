/*
 * Defines a protobuf message with two int32 values, SettlingTime and PolarityTime, at field
 * numbers 200 and 210. It also defines the reflection class that builds the message's descriptor
 * from embedded bytes. DetailInfoData.Descriptor reads message 0 of that descriptor, which first
 * triggers the static constructor of QTFLDetailInfoReflection. As with other proto3 messages, a
 * value of 0 is never written, sized, hashed or merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Descriptor
public static class QTFLDetailInfoReflection {
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  static QTFLDetailInfoReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChRRVEZMRGV0YWlsSW5mby5wcm90bxIEUVRGTCJACg5EZXRhaWxJbmZvRGF0",
          "YRIWCg1zZXR0bGluZ190aW1lGMgBIAEoBRIWCg1wb2xhcml0eV90aW1lGNIB",
          "IAEoBWIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.DetailInfoData), global::QTFL.DetailInfoData.Parser, new[] { "SettlingTime", "PolarityTime" }, null, null, null)
        }));
  }
}
#endregion
#region Messages of Detail Info
public sealed class DetailInfoData : pb::IMessage<DetailInfoData> {
  /// <summary>
  /// Fields 200 and 210 give tags 1600 and 1680. Both are past 127, so each tag takes two bytes on
  /// the wire.
  /// </summary>
  public const int SettlingTimeFieldNumber = 200;
  private int settlingTime_;
  public const int PolarityTimeFieldNumber = 210;
  private int polarityTime_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DetailInfoData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::QTFL.QTFLDetailInfoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DetailInfoData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DetailInfoData(DetailInfoData other) : this() {
    settlingTime_ = other.settlingTime_;
    polarityTime_ = other.polarityTime_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DetailInfoData Clone() {
    return new DetailInfoData(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SettlingTime {
    get { return settlingTime_; }
    set {
      settlingTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PolarityTime {
    get { return polarityTime_; }
    set {
      polarityTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as DetailInfoData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DetailInfoData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SettlingTime != other.SettlingTime) return false;
    if (PolarityTime != other.PolarityTime) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SettlingTime != 0) hash ^= SettlingTime.GetHashCode();
    if (PolarityTime != 0) hash ^= PolarityTime.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (SettlingTime != 0) {
      // Tag 1600 encodes as 192, 12: 1600 & 127 = 64, plus the continuation bit gives 192, and
      // 1600 >> 7 = 12.
      output.WriteRawTag(192, 12);
      output.WriteInt32(SettlingTime);
    }
    if (PolarityTime != 0) {
      // Tag 1680 encodes as 144, 13: 1680 & 127 = 16, plus 128 gives 144, and 1680 >> 7 = 13.
      output.WriteRawTag(144, 13);
      output.WriteInt32(PolarityTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (SettlingTime != 0) {
      // The 2 is the two-byte tag written in WriteTo. For example, SettlingTime = 300 needs a
      // 2-byte varint, so this field adds 4 bytes.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(SettlingTime);
    }
    if (PolarityTime != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PolarityTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(DetailInfoData other) {
    if (other == null) {
      return;
    }
    // Only nonzero values copy across, so merging never resets a field to 0.
    if (other.SettlingTime != 0) {
      SettlingTime = other.SettlingTime;
    }
    if (other.PolarityTime != 0) {
      PolarityTime = other.PolarityTime;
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
        // 1600 is field 200 shifted left by 3 with wire type 0. The same field sent with another
        // wire type gives a different tag, so it reaches default and is skipped.
        case 1600: {
          SettlingTime = input.ReadInt32();
          break;
        }
        case 1680: {
          PolarityTime = input.ReadInt32();
          break;
        }
      }
    }
  }

  /// <summary>
  /// Parser creates each message from an empty instance before reading the input into it.
  /// </summary>
  private static readonly pb::MessageParser<DetailInfoData> _parser = new pb::MessageParser<DetailInfoData>(() => new DetailInfoData());
}
#endregion
}

#endregion Designer generated code
