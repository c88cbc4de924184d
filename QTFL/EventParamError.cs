/*
 * Holds one error record and converts it to and from the protobuf binary format. The record has a
 * numeric key, a byte-string channel identifier, a list of MethodParamError entries and six text
 * fields. WriteTo and CalculateSize walk the fields in the same ascending field-number order and
 * skip every field left at its default (zero, empty bytes or empty string), so the size they agree
 * on covers only set fields. MergeFrom(CodedInputStream) reads tags back into the same private
 * fields. MergeFrom(EventParamError), the copy constructor and Clone combine or duplicate
 * instances already in memory, and Equals and GetHashCode compare all nine fields by value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>
  /// Implements IMessage so the protobuf runtime can parse, write, format and reflect over it.
  /// Every string and byte field starts empty and its setter rejects null, so these fields are
  /// never null.
  /// </summary>
  public sealed class EventParamError : pb::IMessage<EventParamError> {
    /// <summary>
    /// A single parser is shared by all callers. Its factory makes an empty instance that is then
    /// filled by MergeFrom, so each parse yields a fresh message.
    /// </summary>
    private static readonly pb::MessageParser<EventParamError> _parser = new pb::MessageParser<EventParamError>(() => new EventParamError());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EventParamError> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 picks this message out of the QTFLParametersError file descriptor. It must match
      // the message's position in that descriptor, or reflection and JSON formatting would
      // describe the wrong type.
      get { return global::QTFL.QTFLParametersErrorReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParamError() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParamError(EventParamError other) : this() {
      keyID_ = other.keyID_;
      chID_ = other.chID_;
      // The list is cloned so that adding to or removing from the copy's ParamErrors leaves the
      // source's list untouched. The remaining fields are a uint, strings and ByteStrings, all
      // immutable, so plain assignment is enough for them.
      paramErrors_ = other.paramErrors_.Clone();
      tooShortAnalysisTime_ = other.tooShortAnalysisTime_;
      upperLimitMSDLAndQarray_ = other.upperLimitMSDLAndQarray_;
      upperLimitCEAndDLAndQarray_ = other.upperLimitCEAndDLAndQarray_;
      belowLowerLimitPulserInjectionTimes_ = other.belowLowerLimitPulserInjectionTimes_;
      overlapDifferentPolarity_ = other.overlapDifferentPolarity_;
      notsameacqtimeWhenusinganalog_ = other.notsameacqtimeWhenusinganalog_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParamError Clone() {
      return new EventParamError(this);
    }

    /// <summary>Field number for the "keyID" field.</summary>
    public const int KeyIDFieldNumber = 10;
    /// <summary>
    /// Zero is the default and is never written out, so a KeyID of 0 and an absent KeyID look the
    /// same after a round trip.
    /// </summary>
    private uint keyID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint KeyID {
      get { return keyID_; }
      set {
        keyID_ = value;
      }
    }

    /// <summary>Field number for the "chID" field.</summary>
    public const int ChIDFieldNumber = 20;
    /// <summary>
    /// Starts as the empty ByteString, and the setter throws on null through CheckNotNull. Because
    /// of that, ChID.Length is read below without a null check.
    /// </summary>
    private pb::ByteString chID_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString ChID {
      get { return chID_; }
      set {
        chID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "paramErrors" field.</summary>
    public const int ParamErrorsFieldNumber = 60;
    /// <summary>
    /// Tag 482 is field 60 shifted left three bits plus wire type 2 (length-delimited): 60 * 8 + 2
    /// = 482. The codec writes this tag before each list element and parses each element with
    /// MethodParamError.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.MethodParamError> _repeated_paramErrors_codec
        = pb::FieldCodec.ForMessage(482, global::QTFL.MethodParamError.Parser);
    /// <summary>
    /// The field is readonly and has no setter, so callers change the contents through ParamErrors
    /// but can never replace the list or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.MethodParamError> paramErrors_ = new pbc::RepeatedField<global::QTFL.MethodParamError>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.MethodParamError> ParamErrors {
      get { return paramErrors_; }
    }

    /// <summary>Field number for the "TooShortAnalysisTime" field.</summary>
    public const int TooShortAnalysisTimeFieldNumber = 70;
    /// <summary>
    /// The six text fields from here on share one pattern: empty by default, null rejected by the
    /// setter, and written or merged only when non-empty.
    /// </summary>
    private string tooShortAnalysisTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TooShortAnalysisTime {
      get { return tooShortAnalysisTime_; }
      set {
        tooShortAnalysisTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UpperLimitMSDLAndQarray" field.</summary>
    public const int UpperLimitMSDLAndQarrayFieldNumber = 80;
    private string upperLimitMSDLAndQarray_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UpperLimitMSDLAndQarray {
      get { return upperLimitMSDLAndQarray_; }
      set {
        upperLimitMSDLAndQarray_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UpperLimitCEAndDLAndQarray" field.</summary>
    public const int UpperLimitCEAndDLAndQarrayFieldNumber = 90;
    private string upperLimitCEAndDLAndQarray_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UpperLimitCEAndDLAndQarray {
      get { return upperLimitCEAndDLAndQarray_; }
      set {
        upperLimitCEAndDLAndQarray_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "BelowLowerLimitPulserInjectionTimes" field.</summary>
    public const int BelowLowerLimitPulserInjectionTimesFieldNumber = 110;
    private string belowLowerLimitPulserInjectionTimes_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BelowLowerLimitPulserInjectionTimes {
      get { return belowLowerLimitPulserInjectionTimes_; }
      set {
        belowLowerLimitPulserInjectionTimes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OverlapDifferentPolarity" field.</summary>
    public const int OverlapDifferentPolarityFieldNumber = 120;
    private string overlapDifferentPolarity_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OverlapDifferentPolarity {
      get { return overlapDifferentPolarity_; }
      set {
        overlapDifferentPolarity_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "NotsameacqtimeWhenusinganalog" field.</summary>
    public const int NotsameacqtimeWhenusinganalogFieldNumber = 130;
    private string notsameacqtimeWhenusinganalog_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NotsameacqtimeWhenusinganalog {
      get { return notsameacqtimeWhenusinganalog_; }
      set {
        notsameacqtimeWhenusinganalog_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any object that is not an EventParamError into null, which the typed
      // overload reports as unequal.
      return Equals(other as EventParamError);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EventParamError other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an instance with itself returns true at once, before any field is compared.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KeyID != other.KeyID) return false;
      // ByteString's != compares contents rather than references, so two channel IDs holding the
      // same bytes match.
      if (ChID != other.ChID) return false;
      // The lists are compared element by element in order, so the same errors listed in a
      // different order make the messages unequal.
      if(!paramErrors_.Equals(other.paramErrors_)) return false;
      if (TooShortAnalysisTime != other.TooShortAnalysisTime) return false;
      if (UpperLimitMSDLAndQarray != other.UpperLimitMSDLAndQarray) return false;
      if (UpperLimitCEAndDLAndQarray != other.UpperLimitCEAndDLAndQarray) return false;
      if (BelowLowerLimitPulserInjectionTimes != other.BelowLowerLimitPulserInjectionTimes) return false;
      if (OverlapDifferentPolarity != other.OverlapDifferentPolarity) return false;
      if (NotsameacqtimeWhenusinganalog != other.NotsameacqtimeWhenusinganalog) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Defaults are skipped, so
      // messages that Equals treats as equal also hash alike. The list's hash is always folded in,
      // even when the list is empty.
      int hash = 1;
      if (KeyID != 0) hash ^= KeyID.GetHashCode();
      if (ChID.Length != 0) hash ^= ChID.GetHashCode();
      hash ^= paramErrors_.GetHashCode();
      if (TooShortAnalysisTime.Length != 0) hash ^= TooShortAnalysisTime.GetHashCode();
      if (UpperLimitMSDLAndQarray.Length != 0) hash ^= UpperLimitMSDLAndQarray.GetHashCode();
      if (UpperLimitCEAndDLAndQarray.Length != 0) hash ^= UpperLimitCEAndDLAndQarray.GetHashCode();
      if (BelowLowerLimitPulserInjectionTimes.Length != 0) hash ^= BelowLowerLimitPulserInjectionTimes.GetHashCode();
      if (OverlapDifferentPolarity.Length != 0) hash ^= OverlapDifferentPolarity.GetHashCode();
      if (NotsameacqtimeWhenusinganalog.Length != 0) hash ^= NotsameacqtimeWhenusinganalog.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logging and debugging, not as the binary form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (KeyID != 0) {
        // Tag byte 80 is field 10 with wire type 0 (varint): 10 * 8 + 0 = 80. This is below 128,
        // so it fits in one byte.
        output.WriteRawTag(80);
        output.WriteUInt32(KeyID);
      }
      if (ChID.Length != 0) {
        // Field 20 with wire type 2 gives tag 162. Values of 128 and above need a continuation
        // byte, so 162 is written as 162 & 127 = 34 with the high bit set (162), followed by 162
        // >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteBytes(ChID);
      }
      // Writes nothing for an empty list. Otherwise every element is written with tag 482 and a
      // length prefix. This call sits between fields 20 and 70 to keep the output in ascending
      // field-number order.
      paramErrors_.WriteTo(output, _repeated_paramErrors_codec);
      if (TooShortAnalysisTime.Length != 0) {
        // Field 70, wire type 2: 70 * 8 + 2 = 562. It is written as 562 & 127 = 50 with the high
        // bit set (178), then 562 >> 7 = 4. The later pairs follow the same rule: 642 gives 130,5;
        // 722 gives 210,5; 882 gives 242,6; 962 gives 194,7; and 1042 gives 146,8.
        output.WriteRawTag(178, 4);
        output.WriteString(TooShortAnalysisTime);
      }
      if (UpperLimitMSDLAndQarray.Length != 0) {
        output.WriteRawTag(130, 5);
        output.WriteString(UpperLimitMSDLAndQarray);
      }
      if (UpperLimitCEAndDLAndQarray.Length != 0) {
        output.WriteRawTag(210, 5);
        output.WriteString(UpperLimitCEAndDLAndQarray);
      }
      if (BelowLowerLimitPulserInjectionTimes.Length != 0) {
        output.WriteRawTag(242, 6);
        output.WriteString(BelowLowerLimitPulserInjectionTimes);
      }
      if (OverlapDifferentPolarity.Length != 0) {
        output.WriteRawTag(194, 7);
        output.WriteString(OverlapDifferentPolarity);
      }
      if (NotsameacqtimeWhenusinganalog.Length != 0) {
        output.WriteRawTag(146, 8);
        output.WriteString(NotsameacqtimeWhenusinganalog);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KeyID != 0) {
        // The 1 is the single tag byte 80. ComputeUInt32Size adds the varint length, for example 1
        // byte for a KeyID of 100 and 2 bytes for 300.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(KeyID);
      }
      if (ChID.Length != 0) {
        // Tags from 128 upward cost 2 bytes, matching the two-byte WriteRawTag calls.
        // ComputeBytesSize counts the length prefix plus the bytes. This method must skip exactly
        // the fields WriteTo skips, or a length prefix computed from it would not match the bytes
        // written.
        size += 2 + pb::CodedOutputStream.ComputeBytesSize(ChID);
      }
      // Counts the tag, length prefix and body of every element, so it adds 0 for an empty list.
      size += paramErrors_.CalculateSize(_repeated_paramErrors_codec);
      if (TooShortAnalysisTime.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TooShortAnalysisTime);
      }
      if (UpperLimitMSDLAndQarray.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(UpperLimitMSDLAndQarray);
      }
      if (UpperLimitCEAndDLAndQarray.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(UpperLimitCEAndDLAndQarray);
      }
      if (BelowLowerLimitPulserInjectionTimes.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(BelowLowerLimitPulserInjectionTimes);
      }
      if (OverlapDifferentPolarity.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(OverlapDifferentPolarity);
      }
      if (NotsameacqtimeWhenusinganalog.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(NotsameacqtimeWhenusinganalog);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EventParamError other) {
      // A null source is ignored rather than raising an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can set a field but can never clear it back
      // to zero or empty.
      if (other.KeyID != 0) {
        KeyID = other.KeyID;
      }
      if (other.ChID.Length != 0) {
        ChID = other.ChID;
      }
      // Appends the source's elements after the existing ones rather than replacing the list.
      paramErrors_.Add(other.paramErrors_);
      if (other.TooShortAnalysisTime.Length != 0) {
        TooShortAnalysisTime = other.TooShortAnalysisTime;
      }
      if (other.UpperLimitMSDLAndQarray.Length != 0) {
        UpperLimitMSDLAndQarray = other.UpperLimitMSDLAndQarray;
      }
      if (other.UpperLimitCEAndDLAndQarray.Length != 0) {
        UpperLimitCEAndDLAndQarray = other.UpperLimitCEAndDLAndQarray;
      }
      if (other.BelowLowerLimitPulserInjectionTimes.Length != 0) {
        BelowLowerLimitPulserInjectionTimes = other.BelowLowerLimitPulserInjectionTimes;
      }
      if (other.OverlapDifferentPolarity.Length != 0) {
        OverlapDifferentPolarity = other.OverlapDifferentPolarity;
      }
      if (other.NotsameacqtimeWhenusinganalog.Length != 0) {
        NotsameacqtimeWhenusinganalog = other.NotsameacqtimeWhenusinganalog;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and not kept, so writing this message back out drops
            // them. This includes a known field number arriving with a different wire type,
            // because its tag value differs.
            input.SkipLastField();
            break;
          case 80: {
            // If KeyID appears more than once in the input, each occurrence overwrites the last,
            // so the final value wins.
            KeyID = input.ReadUInt32();
            break;
          }
          case 162: {
            ChID = input.ReadBytes();
            break;
          }
          case 482: {
            // Each occurrence of tag 482 adds parsed MethodParamError entries to the end of the
            // list, keeping the input order.
            paramErrors_.AddEntriesFrom(input, _repeated_paramErrors_codec);
            break;
          }
          case 562: {
            // ReadString decodes the length-prefixed UTF-8 bytes. A repeated tag replaces the
            // earlier string.
            TooShortAnalysisTime = input.ReadString();
            break;
          }
          case 642: {
            UpperLimitMSDLAndQarray = input.ReadString();
            break;
          }
          case 722: {
            UpperLimitCEAndDLAndQarray = input.ReadString();
            break;
          }
          case 882: {
            BelowLowerLimitPulserInjectionTimes = input.ReadString();
            break;
          }
          case 962: {
            OverlapDifferentPolarity = input.ReadString();
            break;
          }
          case 1042: {
            NotsameacqtimeWhenusinganalog = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
