/*
 * Holds four optional nested protobuf messages, two settings messages and two ByteArray values,
 * and converts them to and from the protobuf binary format. A null field counts as absent: WriteTo
 * and CalculateSize skip it, and the merge paths create an empty instance before filling it.
 * Equality, hashing, cloning, serialization and both MergeFrom overloads each handle the same four
 * fields with the same wire tags, so adding or renumbering a field needs a matching change in
 * every one of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  #region Messages
  /// <summary>
  /// 依存イオン蓄積パラメータ
  /// </summary>
  public sealed class DependentIonAccumulationParameter : pb::IMessage<DependentIonAccumulationParameter> {
    /// <summary>
    /// Shared parser whose factory makes a fresh empty instance for each parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<DependentIonAccumulationParameter> _parser = new pb::MessageParser<DependentIonAccumulationParameter>(() => new DependentIonAccumulationParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DependentIonAccumulationParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 is this type's position in the generated file descriptor's message list;
      // reordering the messages there would give this type the wrong descriptor.
      get { return global::QTFL.Tuning.QTFLAutoTuningParameterReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DependentIonAccumulationParameter() {
    }

    /// <summary>
    /// Deep copy: each non-null field is cloned, so changing the copy's nested messages never
    /// changes the source; null fields stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DependentIonAccumulationParameter(DependentIonAccumulationParameter other) : this() {
      MsSpectrumParameter = other.msSpectrumParameter_ != null ? other.MsSpectrumParameter.Clone() : null;
      MsmsSpectrumParameter = other.msmsSpectrumParameter_ != null ? other.MsmsSpectrumParameter.Clone() : null;
      MsSpectrum = other.msSpectrum_ != null ? other.MsSpectrum.Clone() : null;
      MsmsSpectrum = other.msmsSpectrum_ != null ? other.MsmsSpectrum.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DependentIonAccumulationParameter Clone() {
      return new DependentIonAccumulationParameter(this);
    }

    /// <summary>Field number for the "msSpectrumParameter" field.</summary>
    public const int MsSpectrumParameterFieldNumber = 10;
    private global::QTFL.Tuning.MsSpectrumParameter msSpectrumParameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.MsSpectrumParameter MsSpectrumParameter {
      get { return msSpectrumParameter_; }
      set {
        // No null check. Assigning null clears the field, so it is neither written nor counted in
        // the size.
        msSpectrumParameter_ = value;
      }
    }

    /// <summary>Field number for the "msmsSpectrumParameter" field.</summary>
    public const int MsmsSpectrumParameterFieldNumber = 20;
    private global::QTFL.Tuning.MsmsSpectrumParameter msmsSpectrumParameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.MsmsSpectrumParameter MsmsSpectrumParameter {
      get { return msmsSpectrumParameter_; }
      set {
        msmsSpectrumParameter_ = value;
      }
    }

    /// <summary>Field number for the "msSpectrum" field.</summary>
    public const int MsSpectrumFieldNumber = 30;
    private global::QTFL.Tuning.ByteArray msSpectrum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.ByteArray MsSpectrum {
      get { return msSpectrum_; }
      set {
        msSpectrum_ = value;
      }
    }

    /// <summary>Field number for the "msmsSpectrum" field.</summary>
    public const int MsmsSpectrumFieldNumber = 40;
    private global::QTFL.Tuning.ByteArray msmsSpectrum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.ByteArray MsmsSpectrum {
      get { return msmsSpectrum_; }
      set {
        msmsSpectrum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DependentIonAccumulationParameter);
    }

    /// <summary>
    /// Compares field by field with object.Equals. Two nulls match, null against non-null does not,
    /// and otherwise the nested type's own Equals decides.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DependentIonAccumulationParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(MsSpectrumParameter, other.MsSpectrumParameter)) return false;
      if (!object.Equals(MsmsSpectrumParameter, other.MsmsSpectrumParameter)) return false;
      if (!object.Equals(MsSpectrum, other.MsSpectrum)) return false;
      if (!object.Equals(MsmsSpectrum, other.MsmsSpectrum)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-null field, so an empty message hashes to 1.
      int hash = 1;
      if (msSpectrumParameter_ != null) hash ^= MsSpectrumParameter.GetHashCode();
      if (msmsSpectrumParameter_ != null) hash ^= MsmsSpectrumParameter.GetHashCode();
      if (msSpectrum_ != null) hash ^= MsSpectrum.GetHashCode();
      if (msmsSpectrum_ != null) hash ^= MsmsSpectrum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left by three, ORed with wire type 2
      // (length-delimited), then varint-encoded. For example, 10 gives 82, which fits in one byte.
      if (msSpectrumParameter_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(MsSpectrumParameter);
      }
      if (msmsSpectrumParameter_ != null) {
        // Field 20 gives tag 162. That is above 127, so it takes two varint bytes, 162 and 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(MsmsSpectrumParameter);
      }
      if (msSpectrum_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(MsSpectrum);
      }
      if (msmsSpectrum_ != null) {
        // Field 40 gives tag 322, encoded as the low seven bits with the continuation bit set
        // (194) followed by 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(MsmsSpectrum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree with WriteTo byte for byte. The constant counts the tag bytes (1 for field 10,
      // 2 for the others), and ComputeMessageSize adds the length prefix plus the nested message's
      // body.
      int size = 0;
      if (msSpectrumParameter_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MsSpectrumParameter);
      }
      if (msmsSpectrumParameter_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MsmsSpectrumParameter);
      }
      if (msSpectrum_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MsSpectrum);
      }
      if (msmsSpectrum_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MsmsSpectrum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DependentIonAccumulationParameter other) {
      // A null source is ignored and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      if (other.msSpectrumParameter_ != null) {
        // Creates an empty target only when none exists, then merges into it. A field already set
        // here is combined with the incoming one rather than replaced, and fields unset in other
        // are left untouched.
        if (msSpectrumParameter_ == null) {
          msSpectrumParameter_ = new global::QTFL.Tuning.MsSpectrumParameter();
        }
        MsSpectrumParameter.MergeFrom(other.MsSpectrumParameter);
      }
      if (other.msmsSpectrumParameter_ != null) {
        if (msmsSpectrumParameter_ == null) {
          msmsSpectrumParameter_ = new global::QTFL.Tuning.MsmsSpectrumParameter();
        }
        MsmsSpectrumParameter.MergeFrom(other.MsmsSpectrumParameter);
      }
      if (other.msSpectrum_ != null) {
        if (msSpectrum_ == null) {
          msSpectrum_ = new global::QTFL.Tuning.ByteArray();
        }
        MsSpectrum.MergeFrom(other.MsSpectrum);
      }
      if (other.msmsSpectrum_ != null) {
        if (msmsSpectrum_ == null) {
          msmsSpectrum_ = new global::QTFL.Tuning.ByteArray();
        }
        MsmsSpectrum.MergeFrom(other.MsmsSpectrum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. The cases match the full
      // tag values WriteTo emits, so 162, 242 and 322 are the decoded two-byte tags.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and discarded, not kept, so re-serializing drops them.
            input.SkipLastField();
            break;
          case 82: {
            // If a field appears more than once in the input, later occurrences are read into the
            // same instance and merge with it instead of replacing it.
            if (msSpectrumParameter_ == null) {
              msSpectrumParameter_ = new global::QTFL.Tuning.MsSpectrumParameter();
            }
            input.ReadMessage(msSpectrumParameter_);
            break;
          }
          case 162: {
            if (msmsSpectrumParameter_ == null) {
              msmsSpectrumParameter_ = new global::QTFL.Tuning.MsmsSpectrumParameter();
            }
            input.ReadMessage(msmsSpectrumParameter_);
            break;
          }
          case 242: {
            if (msSpectrum_ == null) {
              msSpectrum_ = new global::QTFL.Tuning.ByteArray();
            }
            input.ReadMessage(msSpectrum_);
            break;
          }
          case 322: {
            if (msmsSpectrum_ == null) {
              msmsSpectrum_ = new global::QTFL.Tuning.ByteArray();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes
            // before filling the existing instance.
            input.ReadMessage(msmsSpectrum_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
