/*
 * Holds an average, a maximum and a minimum float as a protobuf message and converts it to and
 * from the protobuf wire format. Parser creates empty instances and fills them through
 * MergeFrom(CodedInputStream). WriteTo emits only fields that differ from 0, and CalculateSize
 * returns the same byte count. The copy constructor, Clone, Equals and GetHashCode all work on the
 * three float fields. The schema comes from the descriptor held by SYLEDORStatusLogReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace Calvetix.SYLEDOR {

  /// <summary>
  /// 通常時ログ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class StatusLogData : pb::IMessage<StatusLogData>
      , global::System.IEquatable<StatusLogData>
      , pb::IDeepCloneable<StatusLogData> {

    /// <summary>
    /// 平均値
    /// </summary>
    public const int AverageFieldNumber = 10;
    /// <summary>
    /// Index 2 is this message's position in the file descriptor held by SYLEDORStatusLogReflection
    /// and must follow the message order there.
    /// </summary>
    private float average_;

    /// <summary>
    /// 最大値
    /// </summary>
    public const int MaximumFieldNumber = 20;
    private float maximum_;

    /// <summary>
    /// 最小値
    /// </summary>
    public const int MinimumFieldNumber = 30;
    private float minimum_;

    private static readonly pb::MessageParser<StatusLogData> _parser = new pb::MessageParser<StatusLogData>(() => new StatusLogData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StatusLogData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORStatusLogReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogData() {
    }

    /// <summary>
    /// Copies the three floats by value, so the copy shares no state with other. A null other
    /// throws NullReferenceException.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogData(StatusLogData other) : this() {
      average_ = other.average_;
      maximum_ = other.maximum_;
      minimum_ = other.minimum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogData Clone() {
      return new StatusLogData(this);
    }

    /// <summary>
    /// 平均値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Average {
      get { return average_; }
      set {
        average_ = value;
      }
    }

    /// <summary>
    /// 最大値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Maximum {
      get { return maximum_; }
      set {
        maximum_ = value;
      }
    }

    /// <summary>
    /// 最小値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Minimum {
      get { return minimum_; }
      set {
        minimum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StatusLogData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StatusLogData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // These comparisons use float !=, so 0F and -0F count as equal, while a NaN field makes two
      // distinct instances unequal. The reference check above still makes an instance equal to
      // itself.
      if (Average != other.Average) return false;
      if (Maximum != other.Maximum) return false;
      if (Minimum != other.Minimum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, so an all-default message hashes
      // to 1.
      int hash = 1;
      if (Average != 0F) hash ^= Average.GetHashCode();
      if (Maximum != 0F) hash ^= Maximum.GetHashCode();
      if (Minimum != 0F) hash ^= Minimum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Average != 0F) {
        // A raw tag is (field number << 3) | wire type, and wire type 5 means a fixed 32-bit
        // value. Here (10 << 3) | 5 = 85, which fits in one varint byte. Because of the zero
        // check, 0F and -0F are both omitted and read back as 0F.
        output.WriteRawTag(85);
        output.WriteFloat(Average);
      }
      if (Maximum != 0F) {
        // Field 20 gives (20 << 3) | 5 = 165, which needs two varint bytes. The low 7 bits, 37,
        // with the continuation bit set give 165, and 165 >> 7 gives 1. Field 30 likewise gives
        // 245, written as 245, 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(Maximum);
      }
      if (Minimum != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(Minimum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must match WriteTo byte for byte. Each present float costs its tag bytes (1 for Average, 2
      // for the others) plus 4 fixed bytes, so all three set gives 5 + 6 + 6 = 17.
      if (Average != 0F) {
        size += 1 + 4;
      }
      if (Maximum != 0F) {
        size += 2 + 4;
      }
      if (Minimum != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StatusLogData other) {
      // A null other leaves this message unchanged. Only the non-zero fields of other overwrite,
      // so a merge can never reset a field to 0; set the property directly for that.
      if (other == null) {
        return;
      }
      if (other.Average != 0F) {
        Average = other.Average;
      }
      if (other.Maximum != 0F) {
        Maximum = other.Maximum;
      }
      if (other.Minimum != 0F) {
        Minimum = other.Minimum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. The cases compare against
      // the decoded varint value, so 165 and 245 match the two-byte tags that WriteTo writes. A
      // repeated tag overwrites, so the last value wins, and any other tag is skipped and not
      // kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 85: {
            Average = input.ReadFloat();
            break;
          }
          case 165: {
            Maximum = input.ReadFloat();
            break;
          }
          case 245: {
            Minimum = input.ReadFloat();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
