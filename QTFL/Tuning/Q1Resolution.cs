/*
 * Defines two settings messages for Q1 resolution and their protobuf binary encoding.
 * Q1ResolutionParameter combines two sub-messages, a Q1ResolutionTable and a
 * Q1ResolutionOffsetTable, with two uint offsets and a long QTransmissionWidthCustom.
 * Q1ResolutionParameterSet holds one Q1ResolutionParameter as Positive and one as Negative.
 * Sub-message fields start as null and are written only when set; scalar fields are written only
 * when non-zero. Parsing and merging create a missing sub-message on first use and then merge into
 * it, so repeated data for a sub-message adds to its contents instead of replacing them.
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
  /// クォンツ共通情報　Q1-QdForm質量分解能用
  /// </summary>
  public sealed class Q1ResolutionParameter : pb::IMessage<Q1ResolutionParameter> {
    /// <summary>
    /// A single shared parser whose factory creates an empty parameter, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<Q1ResolutionParameter> _parser = new pb::MessageParser<Q1ResolutionParameter>(() => new Q1ResolutionParameter());

    /// <summary>Field number for the "q1_resolution_table" field.</summary>
    public const int Q1ResolutionTableFieldNumber = 10;
    /// <summary>
    /// Null means not present: it is neither written nor hashed. Equals treats two nulls as equal.
    /// </summary>
    private global::QTFL.Tuning.Q1ResolutionTable q1ResolutionTable_;

    /// <summary>Field number for the "resolution_offset_unit" field.</summary>
    public const int ResolutionOffsetUnitFieldNumber = 30;
    /// <summary>
    /// A zero value is the default and is not written, so 0 and absent cannot be told apart after a
    /// round trip.
    /// </summary>
    private uint resolutionOffsetUnit_;

    /// <summary>Field number for the "resolution_offset_low" field.</summary>
    public const int ResolutionOffsetLowFieldNumber = 40;
    private uint resolutionOffsetLow_;

    /// <summary>Field number for the "q_transmission_width_custom" field.</summary>
    public const int QTransmissionWidthCustomFieldNumber = 60;
    /// <summary>
    /// A long encoded as a signed varint, so a negative value takes 10 bytes on the wire.
    /// </summary>
    private long qTransmissionWidthCustom_;

    /// <summary>Field number for the "offset_calibration_table" field.</summary>
    public const int OffsetCalibrationTableFieldNumber = 70;
    /// <summary>
    /// A sub-message with the same null-as-absent handling as q1ResolutionTable_.
    /// </summary>
    private global::QTFL.Tuning.Q1ResolutionOffsetTable offsetCalibrationTable_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Q1ResolutionParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up by its position in the descriptor list of
      // QTFLTuningParameterReflection; the index must follow that list's order.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameter(Q1ResolutionParameter other) : this() {
      // Clones each sub-message when it is present, so the copy shares no nested objects with the
      // source; scalars are copied by value.
      Q1ResolutionTable = other.q1ResolutionTable_ != null ? other.Q1ResolutionTable.Clone() : null;
      resolutionOffsetUnit_ = other.resolutionOffsetUnit_;
      resolutionOffsetLow_ = other.resolutionOffsetLow_;
      qTransmissionWidthCustom_ = other.qTransmissionWidthCustom_;
      OffsetCalibrationTable = other.offsetCalibrationTable_ != null ? other.OffsetCalibrationTable.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameter Clone() {
      return new Q1ResolutionParameter(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionTable Q1ResolutionTable {
      get { return q1ResolutionTable_; }
      set {
        // Accepts null, which removes the sub-message from output, equality and hash.
        q1ResolutionTable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ResolutionOffsetUnit {
      get { return resolutionOffsetUnit_; }
      set {
        resolutionOffsetUnit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ResolutionOffsetLow {
      get { return resolutionOffsetLow_; }
      set {
        resolutionOffsetLow_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long QTransmissionWidthCustom {
      get { return qTransmissionWidthCustom_; }
      set {
        qTransmissionWidthCustom_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionOffsetTable OffsetCalibrationTable {
      get { return offsetCalibrationTable_; }
      set {
        // Stores the given object itself, not a copy, so later changes to it through another
        // reference show up here.
        offsetCalibrationTable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Q1ResolutionParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Q1ResolutionParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles nulls on either side and otherwise calls the sub-message's own
      // Equals.
      if (!object.Equals(Q1ResolutionTable, other.Q1ResolutionTable)) return false;
      if (ResolutionOffsetUnit != other.ResolutionOffsetUnit) return false;
      if (ResolutionOffsetLow != other.ResolutionOffsetLow) return false;
      if (QTransmissionWidthCustom != other.QTransmissionWidthCustom) return false;
      if (!object.Equals(OffsetCalibrationTable, other.OffsetCalibrationTable)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Absent sub-messages and zero scalars are skipped, so an empty parameter hashes to 1.
      if (q1ResolutionTable_ != null) hash ^= Q1ResolutionTable.GetHashCode();
      if (ResolutionOffsetUnit != 0) hash ^= ResolutionOffsetUnit.GetHashCode();
      if (ResolutionOffsetLow != 0) hash ^= ResolutionOffsetLow.GetHashCode();
      if (QTransmissionWidthCustom != 0L) hash ^= QTransmissionWidthCustom.GetHashCode();
      if (offsetCalibrationTable_ != null) hash ^= OffsetCalibrationTable.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (q1ResolutionTable_ != null) {
        // Tag 82 is (10 << 3) | 2: field 10, length-delimited, followed by the sub-message length
        // and body.
        output.WriteRawTag(82);
        output.WriteMessage(Q1ResolutionTable);
      }
      if (ResolutionOffsetUnit != 0) {
        // The bytes 240, 1 are the varint for 240 = (30 << 3) | 0: field 30.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(ResolutionOffsetUnit);
      }
      if (ResolutionOffsetLow != 0) {
        // The bytes 192, 2 are the varint for 320 = (40 << 3) | 0: field 40.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(ResolutionOffsetLow);
      }
      if (QTransmissionWidthCustom != 0L) {
        // The bytes 224, 3 are the varint for 480 = (60 << 3) | 0: field 60.
        output.WriteRawTag(224, 3);
        output.WriteInt64(QTransmissionWidthCustom);
      }
      if (offsetCalibrationTable_ != null) {
        // The bytes 178, 4 are the varint for 562 = (70 << 3) | 2: field 70, length-delimited.
        output.WriteRawTag(178, 4);
        output.WriteMessage(OffsetCalibrationTable);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (q1ResolutionTable_ != null) {
        // Field 10 has a one-byte tag; ComputeMessageSize includes the length prefix as well as
        // the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Q1ResolutionTable);
      }
      if (ResolutionOffsetUnit != 0) {
        // Fields 30 and above need two tag bytes; for example, ResolutionOffsetUnit = 5 takes 2 +
        // 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResolutionOffsetUnit);
      }
      if (ResolutionOffsetLow != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResolutionOffsetLow);
      }
      if (QTransmissionWidthCustom != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(QTransmissionWidthCustom);
      }
      if (offsetCalibrationTable_ != null) {
        // Must mirror WriteTo field by field; a mismatch would corrupt the length prefix of any
        // message that contains this one.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(OffsetCalibrationTable);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Q1ResolutionParameter other) {
      if (other == null) {
        return;
      }
      // Sub-messages are merged, not replaced. A missing local one is created first, so fields set
      // only on this side survive.
      if (other.q1ResolutionTable_ != null) {
        if (q1ResolutionTable_ == null) {
          q1ResolutionTable_ = new global::QTFL.Tuning.Q1ResolutionTable();
        }
        Q1ResolutionTable.MergeFrom(other.Q1ResolutionTable);
      }
      // Scalars overwrite only when other's value is non-zero; for example, merging
      // ResolutionOffsetLow = 0 into 7 leaves 7.
      if (other.ResolutionOffsetUnit != 0) {
        ResolutionOffsetUnit = other.ResolutionOffsetUnit;
      }
      if (other.ResolutionOffsetLow != 0) {
        ResolutionOffsetLow = other.ResolutionOffsetLow;
      }
      if (other.QTransmissionWidthCustom != 0L) {
        QTransmissionWidthCustom = other.QTransmissionWidthCustom;
      }
      if (other.offsetCalibrationTable_ != null) {
        if (offsetCalibrationTable_ == null) {
          offsetCalibrationTable_ = new global::QTFL.Tuning.Q1ResolutionOffsetTable();
        }
        OffsetCalibrationTable.MergeFrom(other.OffsetCalibrationTable);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input or the current limit. Unknown
      // tags are skipped and not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // A second occurrence of field 10 merges into the table read earlier instead of
            // starting a new one.
            if (q1ResolutionTable_ == null) {
              q1ResolutionTable_ = new global::QTFL.Tuning.Q1ResolutionTable();
            }
            input.ReadMessage(q1ResolutionTable_);
            break;
          }
          case 240: {
            ResolutionOffsetUnit = input.ReadUInt32();
            break;
          }
          case 320: {
            // Tag 320 is field 40 as a varint; it matches the 192, 2 bytes written in WriteTo.
            ResolutionOffsetLow = input.ReadUInt32();
            break;
          }
          case 480: {
            // Tag 480 is field 60 as a varint; if it appears more than once, the last value wins.
            QTransmissionWidthCustom = input.ReadInt64();
            break;
          }
          case 562: {
            // Tag 562 is field 70, length-delimited; the table is created lazily and merged like
            // field 10.
            if (offsetCalibrationTable_ == null) {
              offsetCalibrationTable_ = new global::QTFL.Tuning.Q1ResolutionOffsetTable();
            }
            input.ReadMessage(offsetCalibrationTable_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///クォンツ共通情報　Q1-QdForm質量分解能補正値セット
  /// </summary>
  public sealed class Q1ResolutionParameterSet : pb::IMessage<Q1ResolutionParameterSet> {
    /// <summary>
    /// A single shared parser for the positive/negative pair; each side is parsed as a
    /// Q1ResolutionParameter.
    /// </summary>
    private static readonly pb::MessageParser<Q1ResolutionParameterSet> _parser = new pb::MessageParser<Q1ResolutionParameterSet>(() => new Q1ResolutionParameterSet());

    /// <summary>Field number for the "positive" field.</summary>
    public const int PositiveFieldNumber = 10;
    /// <summary>
    /// Settings for the positive side; null means absent, and the field is then left out of output.
    /// </summary>
    private global::QTFL.Tuning.Q1ResolutionParameter positive_;

    /// <summary>Field number for the "negative" field.</summary>
    public const int NegativeFieldNumber = 20;
    /// <summary>
    /// Settings for the negative side, encoded as field 20 with the same null handling.
    /// </summary>
    private global::QTFL.Tuning.Q1ResolutionParameter negative_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Q1ResolutionParameterSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up by its position in the descriptor list of
      // QTFLTuningParameterReflection.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameterSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameterSet(Q1ResolutionParameterSet other) : this() {
      // Each present side is cloned, and through that clone its nested tables are cloned too, so
      // the copy is fully independent.
      Positive = other.positive_ != null ? other.Positive.Clone() : null;
      Negative = other.negative_ != null ? other.Negative.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameterSet Clone() {
      return new Q1ResolutionParameterSet(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameter Positive {
      get { return positive_; }
      set {
        // Stores the given reference as it is, and accepts null.
        positive_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1ResolutionParameter Negative {
      get { return negative_; }
      set {
        negative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Q1ResolutionParameterSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Q1ResolutionParameterSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two sets are equal only when both sides match, with null equal only to null.
      if (!object.Equals(Positive, other.Positive)) return false;
      if (!object.Equals(Negative, other.Negative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Absent sides add nothing, so an empty set hashes to 1.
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
        output.WriteRawTag(82);
        output.WriteMessage(Positive);
      }
      if (negative_ != null) {
        // The bytes 162, 1 are the varint for 162 = (20 << 3) | 2: field 20, length-delimited.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Negative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (positive_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Positive);
      }
      if (negative_ != null) {
        // Field 20 needs a two-byte tag, while field 10 needs one.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Negative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Q1ResolutionParameterSet other) {
      if (other == null) {
        return;
      }
      // A side is created if missing and then merged, so only the non-default values from other
      // overwrite existing ones.
      if (other.positive_ != null) {
        if (positive_ == null) {
          positive_ = new global::QTFL.Tuning.Q1ResolutionParameter();
        }
        Positive.MergeFrom(other.Positive);
      }
      if (other.negative_ != null) {
        if (negative_ == null) {
          negative_ = new global::QTFL.Tuning.Q1ResolutionParameter();
        }
        Negative.MergeFrom(other.Negative);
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
          case 82: {
            // Repeated field-10 records merge into the same positive parameter instead of
            // replacing it.
            if (positive_ == null) {
              positive_ = new global::QTFL.Tuning.Q1ResolutionParameter();
            }
            input.ReadMessage(positive_);
            break;
          }
          // Tag 162 is field 20, length-delimited; it is handled like the positive side, and
          // unknown tags are skipped.
          case 162: {
            if (negative_ == null) {
              negative_ = new global::QTFL.Tuning.Q1ResolutionParameter();
            }
            input.ReadMessage(negative_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
