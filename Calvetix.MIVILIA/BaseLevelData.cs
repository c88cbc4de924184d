/*
 * Holds a base level average and its standard deviation as a two-float protobuf message that can
 * be parsed from bytes and serialized back. The shared parser builds an empty instance, and
 * MergeFrom(CodedInputStream) fills it tag by tag. WriteTo writes it out, and CalculateSize must
 * predict that output's length exactly. Both fields follow proto3 rules: a value of zero counts as
 * absent, so it is not written, not merged and not mixed into the hash.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>
  ///衝撃検知センサーMRPレベルおよびその標準偏差値。
  /// </summary>
  public sealed class BaseLevelData : pb::IMessage<BaseLevelData> {
    /// <summary>
    /// The factory gives each parse a fresh empty instance, which MergeFrom(CodedInputStream) then
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<BaseLevelData> _parser = new pb::MessageParser<BaseLevelData>(() => new BaseLevelData());
    /// <summary>
    /// Parses the whole array as one message; a field missing from the bytes stays at zero.
    /// </summary>
    public static BaseLevelData ParseFromByteArray(byte[] data){return Parser.ParseFrom(data);}
    public byte[] SerializeToByteArray(){ return MessageSerializer.Serialize(this); }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<BaseLevelData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type of the reflection descriptor; the index is positional and has
      // to match this message's place in that list.
      get { return global::Calvetix.MIVILIA.MIVILIABaseLevelDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public BaseLevelData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public BaseLevelData(BaseLevelData other) : this() {
      // Both fields are floats, so the copy shares nothing with other and Clone yields a fully
      // independent instance.
      baseLevelAverage_ = other.baseLevelAverage_;
      baseLevelDeviation_ = other.baseLevelDeviation_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public BaseLevelData Clone() {
      return new BaseLevelData(this);
    }

    /// <summary>Field number for the "base_level_average" field.</summary>
    public const int BaseLevelAverageFieldNumber = 10;
    private float baseLevelAverage_;
    /// <summary>Field number for the "base_level_deviation" field.</summary>
    public const int BaseLevelDeviationFieldNumber = 20;
    private float baseLevelDeviation_;

    /// <summary>
    /// ベースレベル
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public float BaseLevelAverage {
      get { return baseLevelAverage_; }
      set {
        baseLevelAverage_ = value;
      }
    }

    /// <summary>
    /// ベースレベル標準偏差
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public float BaseLevelDeviation {
      get { return baseLevelDeviation_; }
      set {
        baseLevelDeviation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as BaseLevelData);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(BaseLevelData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BaseLevelAverage != other.BaseLevelAverage) return false;
      if (BaseLevelDeviation != other.BaseLevelDeviation) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, so a default instance hashes to 1.
      int hash = 1;
      if (BaseLevelAverage != 0F) hash ^= BaseLevelAverage.GetHashCode();
      if (BaseLevelDeviation != 0F) hash ^= BaseLevelDeviation.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 85 is field 10 shifted left by three with wire type 5 (fixed 32-bit) in the low bits:
      // 10*8+5 = 85, small enough for one byte.
      if (BaseLevelAverage != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(BaseLevelAverage);
      }
      if (BaseLevelDeviation != 0F) {
        // Field 20 gives 20*8+5 = 165, which needs a two-byte varint: the low seven bits with the
        // continuation bit (0x25 | 0x80 = 165), then 165 >> 7 = 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(BaseLevelDeviation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (BaseLevelAverage != 0F) {
        // Tag bytes plus four float bytes; these counts mirror WriteTo, so a changed tag there
        // must be matched here. With both fields non-zero the message is 5 + 6 = 11 bytes.
        size += 1 + 4;
      }
      if (BaseLevelDeviation != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(BaseLevelData other) {
      if (other == null) {
        return;
      }
      // A zero in other means unset, so merging never resets a non-zero value here back to zero.
      if (other.BaseLevelAverage != 0F) {
        BaseLevelAverage = other.BaseLevelAverage;
      }
      if (other.BaseLevelDeviation != 0F) {
        BaseLevelDeviation = other.BaseLevelDeviation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field that appears twice
      // keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unlisted tags, including a known field number sent with another wire type, are
            // skipped and dropped, so WriteTo will not reproduce them.
            input.SkipLastField();
            break;
          case 85: {
            BaseLevelAverage = input.ReadFloat();
            break;
          }
          // The switch matches the decoded tag number 165, not the two raw bytes that WriteTo
          // emits.
          case 165: {
            BaseLevelDeviation = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
