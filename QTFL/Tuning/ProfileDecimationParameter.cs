/*
 * Holds five unsigned counts, keyed by the fractions one half through one thirty-second, and moves
 * them to and from the Protocol Buffers wire format. Each value sits in a plain field behind a
 * pass-through property. WriteTo, CalculateSize and both MergeFrom overloads treat zero as "not
 * set": a zero is never written, never counted and never copied over an existing value. A caller
 * sizes with CalculateSize and writes with WriteTo, or reads through Parser, which builds an empty
 * instance and fills it from a stream by MergeFrom. Equals and GetHashCode work from the same five
 * values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  /// <summary>
  /// プロファイルデータを, 『時間を間引いて』保持するのに使うパラメータセットです
  /// </summary>
  public sealed class ProfileDecimationParameter : pb::IMessage<ProfileDecimationParameter> {
    /// <summary>
    /// Shared by every parse; its factory gives each parse a fresh instance whose fields start at
    /// zero, so no values carry over from one parse into the next.
    /// </summary>
    private static readonly pb::MessageParser<ProfileDecimationParameter> _parser = new pb::MessageParser<ProfileDecimationParameter>(() => new ProfileDecimationParameter());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ProfileDecimationParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 33 picks this message out of the ordered message list held by the reflection class.
      // It must stay in step with that list, or reflection and JSON output would describe a
      // different message.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileDecimationParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileDecimationParameter(ProfileDecimationParameter other) : this() {
      // All five fields are value types, so this field-by-field copy leaves the new instance
      // independent of other.
      oneHalfPositionTof_ = other.oneHalfPositionTof_;
      oneFourthPositionTof_ = other.oneFourthPositionTof_;
      oneEighthPositionTof_ = other.oneEighthPositionTof_;
      oneSixteenthPositionTof_ = other.oneSixteenthPositionTof_;
      oneThirtySecondPositionTof_ = other.oneThirtySecondPositionTof_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileDecimationParameter Clone() {
      return new ProfileDecimationParameter(this);
    }

    /// <summary>Field number for the "one_half_position_tof" field.</summary>
    public const int OneHalfPositionTofFieldNumber = 10;
    private uint oneHalfPositionTof_;
    /// <summary>
    /// 二分の一の時は, 何時刻おきにとる?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OneHalfPositionTof {
      get { return oneHalfPositionTof_; }
      set {
        oneHalfPositionTof_ = value;
      }
    }

    /// <summary>Field number for the "one_fourth_position_tof" field.</summary>
    public const int OneFourthPositionTofFieldNumber = 20;
    private uint oneFourthPositionTof_;
    /// <summary>
    /// 四分の一の時は, 何時刻おきにとる?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OneFourthPositionTof {
      get { return oneFourthPositionTof_; }
      set {
        oneFourthPositionTof_ = value;
      }
    }

    /// <summary>Field number for the "one_eighth_position_tof" field.</summary>
    public const int OneEighthPositionTofFieldNumber = 30;
    private uint oneEighthPositionTof_;
    /// <summary>
    /// 八分の一の時は, 何時刻おきにとる?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OneEighthPositionTof {
      get { return oneEighthPositionTof_; }
      set {
        oneEighthPositionTof_ = value;
      }
    }

    /// <summary>Field number for the "one_sixteenth_position_tof" field.</summary>
    public const int OneSixteenthPositionTofFieldNumber = 40;
    private uint oneSixteenthPositionTof_;
    /// <summary>
    /// 十六分の一の時は, 何時刻おきにとる?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OneSixteenthPositionTof {
      get { return oneSixteenthPositionTof_; }
      set {
        oneSixteenthPositionTof_ = value;
      }
    }

    /// <summary>Field number for the "one_thirty_second_position_tof" field.</summary>
    public const int OneThirtySecondPositionTofFieldNumber = 50;
    private uint oneThirtySecondPositionTof_;
    /// <summary>
    /// 三十二分の一の時は, 何時刻おきにとる?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OneThirtySecondPositionTof {
      get { return oneThirtySecondPositionTof_; }
      set {
        oneThirtySecondPositionTof_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ProfileDecimationParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ProfileDecimationParameter other) {
      // A null argument is never equal, and so is any object that the cast in Equals(object)
      // turned into null because it is another type. The reference check only skips the field
      // comparisons.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OneHalfPositionTof != other.OneHalfPositionTof) return false;
      if (OneFourthPositionTof != other.OneFourthPositionTof) return false;
      if (OneEighthPositionTof != other.OneEighthPositionTof) return false;
      if (OneSixteenthPositionTof != other.OneSixteenthPositionTof) return false;
      if (OneThirtySecondPositionTof != other.OneThirtySecondPositionTof) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, matching the rule that zero means unset. A
      // uint hashes to its own bits, so values 4 and 8 give 1 ^ 4 ^ 8 = 13. Because XOR ignores
      // order, the same numbers placed in swapped fields collide.
      int hash = 1;
      if (OneHalfPositionTof != 0) hash ^= OneHalfPositionTof.GetHashCode();
      if (OneFourthPositionTof != 0) hash ^= OneFourthPositionTof.GetHashCode();
      if (OneEighthPositionTof != 0) hash ^= OneEighthPositionTof.GetHashCode();
      if (OneSixteenthPositionTof != 0) hash ^= OneSixteenthPositionTof.GetHashCode();
      if (OneThirtySecondPositionTof != 0) hash ^= OneThirtySecondPositionTof.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, each as a pre-encoded tag followed by a
      // varint. A tag is the field number times 8 plus wire type 0, so field 10 becomes the single
      // byte 80.
      if (OneHalfPositionTof != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(OneHalfPositionTof);
      }
      if (OneFourthPositionTof != 0) {
        // Field 20 gives tag 160, which needs two varint bytes: first the low seven bits with the
        // continuation bit set (160), then 160 >> 7 = 1. Fields 30, 40 and 50 encode the same way.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OneFourthPositionTof);
      }
      if (OneEighthPositionTof != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(OneEighthPositionTof);
      }
      if (OneSixteenthPositionTof != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(OneSixteenthPositionTof);
      }
      if (OneThirtySecondPositionTof != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(OneThirtySecondPositionTof);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo, because callers use it to size buffers and length
      // prefixes. Each set field adds its tag length plus the varint length of its value.
      int size = 0;
      if (OneHalfPositionTof != 0) {
        // Tag 80 fits in one byte, so a value of 300 costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OneHalfPositionTof);
      }
      if (OneFourthPositionTof != 0) {
        // Tags 160 and above take two bytes, so each remaining field adds 2 plus its varint
        // length.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OneFourthPositionTof);
      }
      if (OneEighthPositionTof != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OneEighthPositionTof);
      }
      if (OneSixteenthPositionTof != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OneSixteenthPositionTof);
      }
      if (OneThirtySecondPositionTof != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OneThirtySecondPositionTof);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ProfileDecimationParameter other) {
      // A null source merges nothing. Otherwise each non-zero field of other overwrites the same
      // field here, and zeros leave the current values alone, so a merge cannot reset a field to
      // zero.
      if (other == null) {
        return;
      }
      if (other.OneHalfPositionTof != 0) {
        OneHalfPositionTof = other.OneHalfPositionTof;
      }
      if (other.OneFourthPositionTof != 0) {
        OneFourthPositionTof = other.OneFourthPositionTof;
      }
      if (other.OneEighthPositionTof != 0) {
        OneEighthPositionTof = other.OneEighthPositionTof;
      }
      if (other.OneSixteenthPositionTof != 0) {
        OneSixteenthPositionTof = other.OneSixteenthPositionTof;
      }
      if (other.OneThirtySecondPositionTof != 0) {
        OneThirtySecondPositionTof = other.OneThirtySecondPositionTof;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once in the stream simply overwrites, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown or differently typed fields are skipped rather than rejected. Nothing of them
          // is kept, so they are gone if this instance is written out again.
          default:
            input.SkipLastField();
            break;
          case 80: {
            OneHalfPositionTof = input.ReadUInt32();
            break;
          }
          // Cases match the whole decoded tag value, not the raw bytes that WriteTo emits: the
          // bytes 160, 1 read back as 160, and 192, 2 read back as 320 for field 40.
          case 160: {
            OneFourthPositionTof = input.ReadUInt32();
            break;
          }
          case 240: {
            OneEighthPositionTof = input.ReadUInt32();
            break;
          }
          case 320: {
            OneSixteenthPositionTof = input.ReadUInt32();
            break;
          }
          case 400: {
            OneThirtySecondPositionTof = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
