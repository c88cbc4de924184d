/*
 * Pairs two optional RingingReductionParameter sub-messages, Positive at field 10 and Negative at
 * field 20, and carries them to and from the Protocol Buffers wire format. Here presence means
 * null versus non-null. Every method checks the backing field for null and writes or sizes only
 * what is present. On merge, an empty sub-message is created first and the source is merged into
 * it, so the source's instance is never shared. Reading goes through Parser or
 * MergeFrom(CodedInputStream), which fill the sub-messages in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  public sealed class RingingReductionParameterSet : pb::IMessage<RingingReductionParameterSet> {
    private static readonly pb::MessageParser<RingingReductionParameterSet> _parser = new pb::MessageParser<RingingReductionParameterSet>(() => new RingingReductionParameterSet());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RingingReductionParameterSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 32 picks this message from the reflection class's ordered message list and must stay
      // aligned with it.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionParameterSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionParameterSet(RingingReductionParameterSet other) : this() {
      // Takes a Clone of each non-null sub-message instead of copying the reference, so the new
      // set does not hold other's instances. A null stays null.
      Positive = other.positive_ != null ? other.Positive.Clone() : null;
      Negative = other.negative_ != null ? other.Negative.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionParameterSet Clone() {
      return new RingingReductionParameterSet(this);
    }

    /// <summary>Field number for the "positive" field.</summary>
    public const int PositiveFieldNumber = 10;
    private global::QTFL.Tuning.RingingReductionParameter positive_;
    /// <summary>
    /// プラス方向飽和時
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.RingingReductionParameter Positive {
      get { return positive_; }
      set {
        positive_ = value;
      }
    }

    /// <summary>Field number for the "negative" field.</summary>
    public const int NegativeFieldNumber = 20;
    private global::QTFL.Tuning.RingingReductionParameter negative_;
    /// <summary>
    /// マイナス方向飽和時
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.RingingReductionParameter Negative {
      get { return negative_; }
      set {
        negative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RingingReductionParameterSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RingingReductionParameterSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a non-null as unequal;
      // otherwise it hands the comparison to the sub-message's own Equals.
      if (!object.Equals(Positive, other.Positive)) return false;
      if (!object.Equals(Negative, other.Negative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only present sub-messages feed the hash, so a set with both sides null hashes to 1.
      if (positive_ != null) hash ^= Positive.GetHashCode();
      if (negative_ != null) hash ^= Negative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (positive_ != null) {
        // Tag 82 is field 10 times 8 plus wire type 2 (length-delimited), and WriteMessage then
        // writes the sub-message's length followed by its bytes. Field 20 gives 162, which needs
        // the two varint bytes 162, 1.
        output.WriteRawTag(82);
        output.WriteMessage(Positive);
      }
      if (negative_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Negative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (positive_ != null) {
        // ComputeMessageSize counts the length prefix as well as the body, so a sub-message whose
        // body is 3 bytes costs 1 + 1 + 3 = 5 bytes here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Positive);
      }
      if (negative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Negative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RingingReductionParameterSet other) {
      if (other == null) {
        return;
      }
      // A missing local sub-message is first replaced by an empty one, and other's sub-message is
      // then merged into it. The result therefore holds only this object's own instances.
      if (other.positive_ != null) {
        if (positive_ == null) {
          Positive = new global::QTFL.Tuning.RingingReductionParameter();
        }
        Positive.MergeFrom(other.Positive);
      }
      if (other.negative_ != null) {
        if (negative_ == null) {
          Negative = new global::QTFL.Tuning.RingingReductionParameter();
        }
        Negative.MergeFrom(other.Negative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unrecognised tags are skipped and not kept, including a sub-message field sent with a
          // different wire type.
          default:
            input.SkipLastField();
            break;
          // ReadMessage merges into the existing sub-message rather than replacing it. If field 10
          // appears twice in a stream, both occurrences are merged into the same instance.
          case 82: {
            if (positive_ == null) {
              Positive = new global::QTFL.Tuning.RingingReductionParameter();
            }
            input.ReadMessage(Positive);
            break;
          }
          case 162: {
            if (negative_ == null) {
              Negative = new global::QTFL.Tuning.RingingReductionParameter();
            }
            input.ReadMessage(Negative);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
