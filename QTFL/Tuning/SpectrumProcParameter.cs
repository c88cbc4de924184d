/*
 * Holds one unsigned count at field 10 and five signed integers at fields 30 through 70, and moves
 * them to and from the Protocol Buffers wire format. Values are plain fields behind pass-through
 * properties with no range checks, so any int or uint is accepted. As in the other parameter
 * messages, zero means unset: WriteTo and CalculateSize skip it, and MergeFrom never copies it.
 * Equals and GetHashCode compare exactly these six values. Parser builds a fresh instance and
 * fills it through MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  public sealed class SpectrumProcParameter : pb::IMessage<SpectrumProcParameter> {
    private static readonly pb::MessageParser<SpectrumProcParameter> _parser = new pb::MessageParser<SpectrumProcParameter>(() => new SpectrumProcParameter());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SpectrumProcParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 34 ties this class to its entry in the reflection class's ordered message list, and
      // the two must stay aligned.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SpectrumProcParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SpectrumProcParameter(SpectrumProcParameter other) : this() {
      // All six fields are value types, so the field-by-field copy shares nothing with other.
      sharpFilterStepNum_ = other.sharpFilterStepNum_;
      sharpFilterFactor1_ = other.sharpFilterFactor1_;
      sharpFilterFactor2_ = other.sharpFilterFactor2_;
      sharpFilterFactor3_ = other.sharpFilterFactor3_;
      sharpFilterFactor4_ = other.sharpFilterFactor4_;
      sharpFilterFactor5_ = other.sharpFilterFactor5_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SpectrumProcParameter Clone() {
      return new SpectrumProcParameter(this);
    }

    /// <summary>Field number for the "sharp_filter_step_num" field.</summary>
    public const int SharpFilterStepNumFieldNumber = 10;
    private uint sharpFilterStepNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SharpFilterStepNum {
      get { return sharpFilterStepNum_; }
      set {
        sharpFilterStepNum_ = value;
      }
    }

    /// <summary>Field number for the "sharp_filter_factor_1" field.</summary>
    public const int SharpFilterFactor1FieldNumber = 30;
    /// <summary>
    /// Field numbers jump from 10 to 30, so there is no field 20, and a tag 160 arriving in a
    /// stream falls into the skip branch of MergeFrom. This field is a plain int32, not
    /// zigzag-encoded, so negative values cost a full ten-byte varint on the wire.
    /// </summary>
    private int sharpFilterFactor1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SharpFilterFactor1 {
      get { return sharpFilterFactor1_; }
      set {
        sharpFilterFactor1_ = value;
      }
    }

    /// <summary>Field number for the "sharp_filter_factor_2" field.</summary>
    public const int SharpFilterFactor2FieldNumber = 40;
    private int sharpFilterFactor2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SharpFilterFactor2 {
      get { return sharpFilterFactor2_; }
      set {
        sharpFilterFactor2_ = value;
      }
    }

    /// <summary>Field number for the "sharp_filter_factor_3" field.</summary>
    public const int SharpFilterFactor3FieldNumber = 50;
    private int sharpFilterFactor3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SharpFilterFactor3 {
      get { return sharpFilterFactor3_; }
      set {
        sharpFilterFactor3_ = value;
      }
    }

    /// <summary>Field number for the "sharp_filter_factor_4" field.</summary>
    public const int SharpFilterFactor4FieldNumber = 60;
    private int sharpFilterFactor4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SharpFilterFactor4 {
      get { return sharpFilterFactor4_; }
      set {
        sharpFilterFactor4_ = value;
      }
    }

    /// <summary>Field number for the "sharp_filter_factor_5" field.</summary>
    public const int SharpFilterFactor5FieldNumber = 70;
    private int sharpFilterFactor5_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SharpFilterFactor5 {
      get { return sharpFilterFactor5_; }
      set {
        sharpFilterFactor5_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SpectrumProcParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SpectrumProcParameter other) {
      // A null or other-typed argument is never equal. Otherwise all six values must match
      // exactly.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SharpFilterStepNum != other.SharpFilterStepNum) return false;
      if (SharpFilterFactor1 != other.SharpFilterFactor1) return false;
      if (SharpFilterFactor2 != other.SharpFilterFactor2) return false;
      if (SharpFilterFactor3 != other.SharpFilterFactor3) return false;
      if (SharpFilterFactor4 != other.SharpFilterFactor4) return false;
      if (SharpFilterFactor5 != other.SharpFilterFactor5) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Mixes only non-zero fields into a hash seeded with 1. An int hashes to its own value, so
      // SharpFilterStepNum 2 and SharpFilterFactor1 -1 give 1 ^ 2 ^ -1 = -4.
      int hash = 1;
      if (SharpFilterStepNum != 0) hash ^= SharpFilterStepNum.GetHashCode();
      if (SharpFilterFactor1 != 0) hash ^= SharpFilterFactor1.GetHashCode();
      if (SharpFilterFactor2 != 0) hash ^= SharpFilterFactor2.GetHashCode();
      if (SharpFilterFactor3 != 0) hash ^= SharpFilterFactor3.GetHashCode();
      if (SharpFilterFactor4 != 0) hash ^= SharpFilterFactor4.GetHashCode();
      if (SharpFilterFactor5 != 0) hash ^= SharpFilterFactor5.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes in field-number order, with tags equal to the field number times 8 plus wire type
      // 0. Field 30 gives 240, sent as the varint bytes 240, 1, and field 70 gives 560, sent as
      // 176, 4.
      if (SharpFilterStepNum != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(SharpFilterStepNum);
      }
      if (SharpFilterFactor1 != 0) {
        output.WriteRawTag(240, 1);
        // WriteInt32 sign-extends a negative value to 64 bits before encoding the varint, so -1
        // goes out as ten bytes.
        output.WriteInt32(SharpFilterFactor1);
      }
      if (SharpFilterFactor2 != 0) {
        output.WriteRawTag(192, 2);
        output.WriteInt32(SharpFilterFactor2);
      }
      if (SharpFilterFactor3 != 0) {
        output.WriteRawTag(144, 3);
        output.WriteInt32(SharpFilterFactor3);
      }
      if (SharpFilterFactor4 != 0) {
        output.WriteRawTag(224, 3);
        output.WriteInt32(SharpFilterFactor4);
      }
      if (SharpFilterFactor5 != 0) {
        output.WriteRawTag(176, 4);
        output.WriteInt32(SharpFilterFactor5);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo exactly: field 10 has a one-byte tag and the other five fields have
      // two-byte tags.
      int size = 0;
      if (SharpFilterStepNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SharpFilterStepNum);
      }
      if (SharpFilterFactor1 != 0) {
        // ComputeInt32Size returns 10 for any negative value, so SharpFilterFactor1 = -1 costs 2 +
        // 10 = 12 bytes, while 5 costs 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SharpFilterFactor1);
      }
      if (SharpFilterFactor2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SharpFilterFactor2);
      }
      if (SharpFilterFactor3 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SharpFilterFactor3);
      }
      if (SharpFilterFactor4 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SharpFilterFactor4);
      }
      if (SharpFilterFactor5 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SharpFilterFactor5);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SpectrumProcParameter other) {
      // A null source does nothing. A zero in other never overwrites, so this merge cannot clear a
      // field back to zero.
      if (other == null) {
        return;
      }
      if (other.SharpFilterStepNum != 0) {
        SharpFilterStepNum = other.SharpFilterStepNum;
      }
      if (other.SharpFilterFactor1 != 0) {
        SharpFilterFactor1 = other.SharpFilterFactor1;
      }
      if (other.SharpFilterFactor2 != 0) {
        SharpFilterFactor2 = other.SharpFilterFactor2;
      }
      if (other.SharpFilterFactor3 != 0) {
        SharpFilterFactor3 = other.SharpFilterFactor3;
      }
      if (other.SharpFilterFactor4 != 0) {
        SharpFilterFactor4 = other.SharpFilterFactor4;
      }
      if (other.SharpFilterFactor5 != 0) {
        SharpFilterFactor5 = other.SharpFilterFactor5;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input. When a field repeats, the last value
      // read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped and not kept, so they do not survive a later WriteTo.
          default:
            input.SkipLastField();
            break;
          case 80: {
            SharpFilterStepNum = input.ReadUInt32();
            break;
          }
          // Case values are whole tags with wire type 0: 240 is field 30, 320 field 40, 400 field
          // 50, 480 field 60 and 560 field 70.
          case 240: {
            // ReadInt32 keeps the low 32 bits of the varint, so the ten-byte form that WriteInt32
            // emits for a negative value reads back as the same negative number.
            SharpFilterFactor1 = input.ReadInt32();
            break;
          }
          case 320: {
            SharpFilterFactor2 = input.ReadInt32();
            break;
          }
          case 400: {
            SharpFilterFactor3 = input.ReadInt32();
            break;
          }
          case 480: {
            SharpFilterFactor4 = input.ReadInt32();
            break;
          }
          case 560: {
            SharpFilterFactor5 = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
