/*
 * Defines two messages. RingingReductionFilter is a list of int32 coefficients, and
 * RingingReductionParameter wraps one optional filter. The filter writes its coefficients as a
 * single packed field but reads both packed and one-value-per-tag input. The parameter nests the
 * filter as a length-delimited submessage, and null means absent. Merging appends coefficients
 * instead of replacing them, and the parameter's merge carries this through by creating or reusing
 * its filter and merging into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  /// <summary>
  /// set_ringing_reduction_parameter Command
  /// </summary>
  public sealed partial class RingingReductionFilter : pb::IMessage<RingingReductionFilter> {
    private static readonly pb::MessageParser<RingingReductionFilter> _parser = new pb::MessageParser<RingingReductionFilter>(() => new RingingReductionFilter());
    /// <summary>
    /// Never null: it is created here and replaced only in the copy constructor. An empty list
    /// means no coefficients and writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<int> coefficients_ = new pbc::RepeatedField<int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RingingReductionFilter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 30 is this message's position in the reflection descriptor's message list, and it
      // must follow any reordering of the schema.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionFilter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionFilter(RingingReductionFilter other) : this() {
      // Cloning the list gives the copy its own storage. The elements are ints, so the copy shares
      // nothing with the source.
      coefficients_ = other.coefficients_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionFilter Clone() {
      return new RingingReductionFilter(this);
    }

    /// <summary>Field number for the "coefficients" field.</summary>
    public const int CoefficientsFieldNumber = 20;
    /// <summary>
    /// Tag 162 is field 20 × 8 + wire type 2, the length-delimited form used for a packed list.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_coefficients_codec
        = pb::FieldCodec.ForInt32(162);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> Coefficients {
      get { return coefficients_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RingingReductionFilter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RingingReductionFilter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are equal only with the same count and the same values in the same order, so [1, 2]
      // and [2, 1] differ.
      if(!coefficients_.Equals(other.coefficients_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is mixed in even when the list is empty.
      hash ^= coefficients_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes the two tag bytes, a byte length, then each coefficient as a varint. For example,
      // [1, 2] becomes 162, 1, 2, 1, 2.
      coefficients_.WriteTo(output, _repeated_coefficients_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For [1, 2] this gives 2 tag bytes + 1 length byte + 2 value bytes = 5, matching WriteTo.
      size += coefficients_.CalculateSize(_repeated_coefficients_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RingingReductionFilter other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces, so merging [3] into [1, 2] gives [1, 2, 3].
      coefficients_.Add(other.coefficients_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // 162 is the packed form and 160 (field 20, wire type 0) a single unpacked value.
          // AddEntriesFrom handles both and appends, so a list split over several tags is joined
          // together.
          case 162:
          case 160: {
            coefficients_.AddEntriesFrom(input, _repeated_coefficients_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///リンギング低減フィルタ格納用メッセージ
  /// </summary>
  public sealed partial class RingingReductionParameter : pb::IMessage<RingingReductionParameter> {
    private static readonly pb::MessageParser<RingingReductionParameter> _parser = new pb::MessageParser<RingingReductionParameter>(() => new RingingReductionParameter());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RingingReductionParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 31 places this message right after RingingReductionFilter in the descriptor's
      // message list.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionParameter(RingingReductionParameter other) : this() {
      // A present filter is deep-copied through its Clone, and an absent one stays null.
      Filter = other.filter_ != null ? other.Filter.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RingingReductionParameter Clone() {
      return new RingingReductionParameter(this);
    }

    /// <summary>Field number for the "filter" field.</summary>
    public const int FilterFieldNumber = 30;
    /// <summary>
    /// Null means the field is absent. The getter returns null rather than an empty filter.
    /// </summary>
    private global::QTFL.Tuning.RingingReductionFilter filter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.RingingReductionFilter Filter {
      get { return filter_; }
      set {
        filter_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RingingReductionParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RingingReductionParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two nulls as equal and a single null as unequal. Otherwise it
      // compares the coefficient lists.
      if (!object.Equals(Filter, other.Filter)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // With no filter the hash stays 1.
      if (filter_ != null) hash ^= Filter.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (filter_ != null) {
        // Tag 242 = 30 × 8 + 2 is written as (242, 1). WriteMessage then writes the filter's
        // length followed by its bytes.
        output.WriteRawTag(242, 1);
        output.WriteMessage(Filter);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (filter_ != null) {
        // ComputeMessageSize counts the length prefix plus the body. A filter holding [1, 2] has a
        // 5-byte body, so this adds 2 + 1 + 5 = 8.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Filter);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RingingReductionParameter other) {
      if (other == null) {
        return;
      }
      // A filter is created only when the source has one. Merging into it appends the source's
      // coefficients to any already present.
      if (other.filter_ != null) {
        if (filter_ == null) {
          filter_ = new global::QTFL.Tuning.RingingReductionFilter();
        }
        Filter.MergeFrom(other.Filter);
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
          // ReadMessage merges into an existing filter. If field 30 appears twice in the input,
          // the coefficients of both are joined together.
          case 242: {
            if (filter_ == null) {
              filter_ = new global::QTFL.Tuning.RingingReductionFilter();
            }
            input.ReadMessage(filter_);
            break;
          }
        }
      }
    }

  }

}

#endregion
