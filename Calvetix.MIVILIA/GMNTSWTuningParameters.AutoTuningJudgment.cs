/*
 * Defines two protobuf messages: an outer one holding a bool flag, several uint values, a packed
 * uint list, two lists of a nested value/result pair message and three single instances of that
 * pair message, and the pair message itself, with two uint fields. Each class converts to and from
 * the protobuf wire format the same way. The static Parser builds an empty instance and fills it
 * through MergeFrom(CodedInputStream). WriteTo emits fields in ascending field-number order and
 * skips default values, and CalculateSize must predict exactly the bytes WriteTo produces. Equals,
 * GetHashCode, Clone and MergeFrom(other) all walk the same field set, so a new field has to be
 * added to every one of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

#region Messages
public sealed partial class MIVILIAAutoTuningJudgment : pb::IMessage<MIVILIAAutoTuningJudgment> {
  /// <summary>Field number for the "DoneJudgement" field.</summary>
  public const int DoneJudgementFieldNumber = 10;
  /// <summary>
  /// Stays false until set or parsed; a false value is treated as absent and is never written to
  /// the output.
  /// </summary>
  private bool doneJudgement_;
  /// <summary>Field number for the "ResultTotal" field.</summary>
  public const int ResultTotalFieldNumber = 20;
  /// <summary>
  /// Zero counts as absent: WriteTo and CalculateSize skip it, and MergeFrom(other) never copies a
  /// zero over an existing value.
  /// </summary>
  private uint resultTotal_;

  /// <summary>Field number for the "MzListFwhmAndGap" field.</summary>
  public const int MzListFwhmAndGapFieldNumber = 30;
  /// <summary>
  /// Tag 242 is (30 &lt;&lt; 3) | 2, the length-delimited wire type, so the uint list is written as
  /// one packed block rather than one tag per value.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_mzListFwhmAndGap_codec
      = pb::FieldCodec.ForUInt32(242);
  /// <summary>
  /// Has no setter, so callers change the list in place; only the copy constructor swaps in a new
  /// instance, a clone of the source list.
  /// </summary>
  private readonly pbc::RepeatedField<uint> mzListFwhmAndGap_ = new pbc::RepeatedField<uint>();
  /// <summary>
  /// The factory returns an empty instance, and the parser then merges the input into it, so fields
  /// missing from the input keep their defaults.
  /// </summary>
  private static readonly pb::MessageParser<MIVILIAAutoTuningJudgment> _parser = new pb::MessageParser<MIVILIAAutoTuningJudgment>(() => new MIVILIAAutoTuningJudgment());
  /// <summary>Field number for the "StdFwhm" field.</summary>
  public const int StdFwhmFieldNumber = 40;
  private uint stdFwhm_;

  /// <summary>Field number for the "ResultFwhm" field.</summary>
  public const int ResultFwhmFieldNumber = 50;
  /// <summary>
  /// Tag 402 is (50 &lt;&lt; 3) | 2; each element is written as its own tagged, length-prefixed
  /// nested message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData> _repeated_resultFwhm_codec
      = pb::FieldCodec.ForMessage(402, global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData.Parser);
  private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData> resultFwhm_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData>();
  /// <summary>Field number for the "StdMassPatternGap" field.</summary>
  public const int StdMassPatternGapFieldNumber = 60;
  private uint stdMassPatternGap_;

  /// <summary>Field number for the "ResultMassPatternGap" field.</summary>
  public const int ResultMassPatternGapFieldNumber = 70;
  /// <summary>
  /// Tag 562 is (70 &lt;&lt; 3) | 2, the same per-element layout as the list for field 50.
  /// </summary>
  private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData> _repeated_resultMassPatternGap_codec
      = pb::FieldCodec.ForMessage(562, global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData.Parser);
  private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData> resultMassPatternGap_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData>();
  /// <summary>Field number for the "StdRelativeInt" field.</summary>
  public const int StdRelativeIntFieldNumber = 80;
  private uint stdRelativeInt_;

  /// <summary>Field number for the "ResultRelativeInt" field.</summary>
  public const int ResultRelativeIntFieldNumber = 90;
  /// <summary>
  /// Null means the field is absent: nothing is written, the hash ignores it, and Equals treats two
  /// nulls as equal.
  /// </summary>
  private global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData resultRelativeInt_;
  /// <summary>Field number for the "StdVacuumLeak" field.</summary>
  public const int StdVacuumLeakFieldNumber = 100;
  private uint stdVacuumLeak_;

  /// <summary>Field number for the "ResultVacuumLeak" field.</summary>
  public const int ResultVacuumLeakFieldNumber = 110;
  /// <summary>
  /// Null means absent, as for field 90; parsing creates an instance only when tag 882 is seen.
  /// </summary>
  private global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData resultVacuumLeak_;
  /// <summary>Field number for the "StdEmhv" field.</summary>
  public const int StdEmhvFieldNumber = 120;
  private uint stdEmhv_;

  /// <summary>Field number for the "ResultEmhv" field.</summary>
  public const int ResultEmhvFieldNumber = 130;
  /// <summary>
  /// Null means absent; parsing creates an instance only when tag 1042 is seen.
  /// </summary>
  private global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData resultEmhv_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MIVILIAAutoTuningJudgment> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 16 must match this message's position in the file descriptor's message list, or
    // reflection and JSON formatting will describe the wrong message.
    get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[16]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIAAutoTuningJudgment() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIAAutoTuningJudgment(MIVILIAAutoTuningJudgment other) : this() {
    doneJudgement_ = other.doneJudgement_;
    resultTotal_ = other.resultTotal_;
    mzListFwhmAndGap_ = other.mzListFwhmAndGap_.Clone();
    stdFwhm_ = other.stdFwhm_;
    resultFwhm_ = other.resultFwhm_.Clone();
    stdMassPatternGap_ = other.stdMassPatternGap_;
    resultMassPatternGap_ = other.resultMassPatternGap_.Clone();
    stdRelativeInt_ = other.stdRelativeInt_;
    // The null check keeps an absent nested message absent in the copy instead of creating an
    // empty one, which would then be written on output.
    ResultRelativeInt = other.resultRelativeInt_ != null ? other.ResultRelativeInt.Clone() : null;
    stdVacuumLeak_ = other.stdVacuumLeak_;
    ResultVacuumLeak = other.resultVacuumLeak_ != null ? other.ResultVacuumLeak.Clone() : null;
    stdEmhv_ = other.stdEmhv_;
    ResultEmhv = other.resultEmhv_ != null ? other.ResultEmhv.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIAAutoTuningJudgment Clone() {
    // Returns a deep copy through the copy constructor.
    return new MIVILIAAutoTuningJudgment(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool DoneJudgement {
    get { return doneJudgement_; }
    set {
      doneJudgement_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ResultTotal {
    get { return resultTotal_; }
    set {
      resultTotal_ = value;
    }
  }

  /// <summary>
  /// Read-only reference; to replace the contents, clear the list and add to it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> MzListFwhmAndGap {
    get { return mzListFwhmAndGap_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StdFwhm {
    get { return stdFwhm_; }
    set {
      stdFwhm_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData> ResultFwhm {
    get { return resultFwhm_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StdMassPatternGap {
    get { return stdMassPatternGap_; }
    set {
      stdMassPatternGap_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData> ResultMassPatternGap {
    get { return resultMassPatternGap_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StdRelativeInt {
    get { return stdRelativeInt_; }
    set {
      stdRelativeInt_ = value;
    }
  }

  /// <summary>
  /// Assigning null removes the field from output, equality and hashing; no copy is made, so the
  /// caller's instance is shared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData ResultRelativeInt {
    get { return resultRelativeInt_; }
    set {
      resultRelativeInt_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StdVacuumLeak {
    get { return stdVacuumLeak_; }
    set {
      stdVacuumLeak_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData ResultVacuumLeak {
    get { return resultVacuumLeak_; }
    set {
      resultVacuumLeak_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StdEmhv {
    get { return stdEmhv_; }
    set {
      stdEmhv_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData ResultEmhv {
    get { return resultEmhv_; }
    set {
      resultEmhv_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as MIVILIAAutoTuningJudgment);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MIVILIAAutoTuningJudgment other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DoneJudgement != other.DoneJudgement) return false;
    if (ResultTotal != other.ResultTotal) return false;
    // RepeatedField equality compares element by element in order, so the same values in another
    // order are unequal.
    if(!mzListFwhmAndGap_.Equals(other.mzListFwhmAndGap_)) return false;
    if (StdFwhm != other.StdFwhm) return false;
    if(!resultFwhm_.Equals(other.resultFwhm_)) return false;
    if (StdMassPatternGap != other.StdMassPatternGap) return false;
    if(!resultMassPatternGap_.Equals(other.resultMassPatternGap_)) return false;
    if (StdRelativeInt != other.StdRelativeInt) return false;
    // object.Equals returns true when both sides are null and false when only one side is null,
    // before calling the nested Equals.
    if (!object.Equals(ResultRelativeInt, other.ResultRelativeInt)) return false;
    if (StdVacuumLeak != other.StdVacuumLeak) return false;
    if (!object.Equals(ResultVacuumLeak, other.ResultVacuumLeak)) return false;
    if (StdEmhv != other.StdEmhv) return false;
    if (!object.Equals(ResultEmhv, other.ResultEmhv)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so a field left at zero, false or null
    // contributes nothing, which keeps the hash consistent with Equals.
    int hash = 1;
    if (DoneJudgement != false) hash ^= DoneJudgement.GetHashCode();
    if (ResultTotal != 0) hash ^= ResultTotal.GetHashCode();
    hash ^= mzListFwhmAndGap_.GetHashCode();
    if (StdFwhm != 0) hash ^= StdFwhm.GetHashCode();
    hash ^= resultFwhm_.GetHashCode();
    if (StdMassPatternGap != 0) hash ^= StdMassPatternGap.GetHashCode();
    hash ^= resultMassPatternGap_.GetHashCode();
    if (StdRelativeInt != 0) hash ^= StdRelativeInt.GetHashCode();
    if (resultRelativeInt_ != null) hash ^= ResultRelativeInt.GetHashCode();
    if (StdVacuumLeak != 0) hash ^= StdVacuumLeak.GetHashCode();
    if (resultVacuumLeak_ != null) hash ^= ResultVacuumLeak.GetHashCode();
    if (StdEmhv != 0) hash ^= StdEmhv.GetHashCode();
    if (resultEmhv_ != null) hash ^= ResultEmhv.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces the JSON diagnostic form of the message, intended for logs and debugging rather
    // than for parsing back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (DoneJudgement != false) {
      // 80 is (10 << 3) | 0, a varint tag that fits in one byte.
      output.WriteRawTag(80);
      output.WriteBool(DoneJudgement);
    }
    if (ResultTotal != 0) {
      // Tag 160 = (20 << 3) | 0 needs two varint bytes: the low seven bits (32) plus the
      // continuation bit give 160, and 160 >> 7 gives 1.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(ResultTotal);
    }
    // Writes nothing for an empty list; otherwise one tag, a length and the packed varints.
    mzListFwhmAndGap_.WriteTo(output, _repeated_mzListFwhmAndGap_codec);
    if (StdFwhm != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(StdFwhm);
    }
    resultFwhm_.WriteTo(output, _repeated_resultFwhm_codec);
    if (StdMassPatternGap != 0) {
      output.WriteRawTag(224, 3);
      output.WriteUInt32(StdMassPatternGap);
    }
    resultMassPatternGap_.WriteTo(output, _repeated_resultMassPatternGap_codec);
    if (StdRelativeInt != 0) {
      output.WriteRawTag(128, 5);
      output.WriteUInt32(StdRelativeInt);
    }
    if (resultRelativeInt_ != null) {
      // 722 = (90 << 3) | 2 encodes as 210, 5; WriteMessage adds a length prefix, so an empty
      // nested message still costs three bytes here.
      output.WriteRawTag(210, 5);
      output.WriteMessage(ResultRelativeInt);
    }
    if (StdVacuumLeak != 0) {
      output.WriteRawTag(160, 6);
      output.WriteUInt32(StdVacuumLeak);
    }
    if (resultVacuumLeak_ != null) {
      output.WriteRawTag(242, 6);
      output.WriteMessage(ResultVacuumLeak);
    }
    if (StdEmhv != 0) {
      output.WriteRawTag(192, 7);
      output.WriteUInt32(StdEmhv);
    }
    if (resultEmhv_ != null) {
      // 1042 = (130 << 3) | 2 encodes as 146, 8.
      output.WriteRawTag(146, 8);
      output.WriteMessage(ResultEmhv);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (DoneJudgement != false) {
      // One byte for tag 80 and one byte for the bool value.
      size += 1 + 1;
    }
    if (ResultTotal != 0) {
      // Every field from 20 upward has a tag of at least 128, so its tag takes 2 bytes; for
      // example ResultTotal = 300 needs a 2-byte varint, for 4 bytes in total.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ResultTotal);
    }
    // The codec accounts for the tag, the length prefix and the packed values, and returns 0 for
    // an empty list.
    size += mzListFwhmAndGap_.CalculateSize(_repeated_mzListFwhmAndGap_codec);
    if (StdFwhm != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StdFwhm);
    }
    size += resultFwhm_.CalculateSize(_repeated_resultFwhm_codec);
    if (StdMassPatternGap != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StdMassPatternGap);
    }
    size += resultMassPatternGap_.CalculateSize(_repeated_resultMassPatternGap_codec);
    if (StdRelativeInt != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StdRelativeInt);
    }
    if (resultRelativeInt_ != null) {
      // ComputeMessageSize includes the nested length prefix as well as the body, matching what
      // WriteMessage writes.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ResultRelativeInt);
    }
    if (StdVacuumLeak != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StdVacuumLeak);
    }
    if (resultVacuumLeak_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ResultVacuumLeak);
    }
    if (StdEmhv != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StdEmhv);
    }
    if (resultEmhv_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ResultEmhv);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MIVILIAAutoTuningJudgment other) {
    if (other == null) {
      return;
    }
    // Only true is copied, so merging can never reset the flag to false; the same holds for every
    // zero scalar below.
    if (other.DoneJudgement != false) {
      DoneJudgement = other.DoneJudgement;
    }
    if (other.ResultTotal != 0) {
      ResultTotal = other.ResultTotal;
    }
    // Appends rather than replaces, so merging the same message twice duplicates its list entries.
    mzListFwhmAndGap_.Add(other.mzListFwhmAndGap_);
    if (other.StdFwhm != 0) {
      StdFwhm = other.StdFwhm;
    }
    // Appends references to the source's elements rather than clones, so the two lists then share
    // element objects.
    resultFwhm_.Add(other.resultFwhm_);
    if (other.StdMassPatternGap != 0) {
      StdMassPatternGap = other.StdMassPatternGap;
    }
    resultMassPatternGap_.Add(other.resultMassPatternGap_);
    if (other.StdRelativeInt != 0) {
      StdRelativeInt = other.StdRelativeInt;
    }
    // Merges into any existing instance instead of replacing it, so fields already set here
    // survive unless the source holds a non-default value for them.
    if (other.resultRelativeInt_ != null) {
      if (resultRelativeInt_ == null) {
        resultRelativeInt_ = new global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData();
      }
      ResultRelativeInt.MergeFrom(other.ResultRelativeInt);
    }
    if (other.StdVacuumLeak != 0) {
      StdVacuumLeak = other.StdVacuumLeak;
    }
    if (other.resultVacuumLeak_ != null) {
      if (resultVacuumLeak_ == null) {
        resultVacuumLeak_ = new global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData();
      }
      ResultVacuumLeak.MergeFrom(other.ResultVacuumLeak);
    }
    if (other.StdEmhv != 0) {
      StdEmhv = other.StdEmhv;
    }
    if (other.resultEmhv_ != null) {
      if (resultEmhv_ == null) {
        resultEmhv_ = new global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData();
      }
      ResultEmhv.MergeFrom(other.ResultEmhv);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current nested message,
    // which stops the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags for fields this message does not define are skipped with their payload, so input
          // that carries other fields still parses.
          input.SkipLastField();
          break;
        case 80: {
          DoneJudgement = input.ReadBool();
          break;
        }
        // The switch uses the decoded tag value 160, not the two bytes WriteTo emitted for it.
        case 160: {
          ResultTotal = input.ReadUInt32();
          break;
        }
        // 242 is the packed form and 240 = (30 << 3) | 0 is a single unpacked value; both are
        // accepted, and AddEntriesFrom handles each.
        case 242:
        case 240: {
          mzListFwhmAndGap_.AddEntriesFrom(input, _repeated_mzListFwhmAndGap_codec);
          break;
        }
        case 320: {
          StdFwhm = input.ReadUInt32();
          break;
        }
        case 402: {
          // Each occurrence of tag 402 adds one nested message to the list.
          resultFwhm_.AddEntriesFrom(input, _repeated_resultFwhm_codec);
          break;
        }
        case 480: {
          StdMassPatternGap = input.ReadUInt32();
          break;
        }
        case 562: {
          resultMassPatternGap_.AddEntriesFrom(input, _repeated_resultMassPatternGap_codec);
          break;
        }
        case 640: {
          StdRelativeInt = input.ReadUInt32();
          break;
        }
        case 722: {
          // The instance is created only when the tag appears, and a second occurrence merges into
          // the same instance.
          if (resultRelativeInt_ == null) {
            resultRelativeInt_ = new global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData();
          }
          input.ReadMessage(resultRelativeInt_);
          break;
        }
        case 800: {
          StdVacuumLeak = input.ReadUInt32();
          break;
        }
        case 882: {
          if (resultVacuumLeak_ == null) {
            resultVacuumLeak_ = new global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData();
          }
          input.ReadMessage(resultVacuumLeak_);
          break;
        }
        case 960: {
          StdEmhv = input.ReadUInt32();
          break;
        }
        case 1042: {
          if (resultEmhv_ == null) {
            resultEmhv_ = new global::Calvetix.MIVILIA.MIVILIAAutoTuningJudgmentData();
          }
          input.ReadMessage(resultEmhv_);
          break;
        }
      }
    }
  }

}

public sealed partial class MIVILIAAutoTuningJudgmentData : pb::IMessage<MIVILIAAutoTuningJudgmentData> {
  /// <summary>
  /// Holds one measured value together with its JudgmentResult code. It is nested in
  /// MIVILIAAutoTuningJudgment for each checked item.
  /// </summary>
  private static readonly pb::MessageParser<MIVILIAAutoTuningJudgmentData> _parser = new pb::MessageParser<MIVILIAAutoTuningJudgmentData>(() => new MIVILIAAutoTuningJudgmentData());
  /// <summary>Field number for the "MeasuredValue" field.</summary>
  public const int MeasuredValueFieldNumber = 10;
  /// <summary>
  /// Zero counts as absent and is neither written nor hashed.
  /// </summary>
  private uint measuredValue_;
  /// <summary>Field number for the "JudgmentResult" field.</summary>
  public const int JudgmentResultFieldNumber = 20;
  /// <summary>
  /// Zero counts as absent, so a merge never replaces a stored value with zero.
  /// </summary>
  private uint judgmentResult_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MIVILIAAutoTuningJudgmentData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 17 is the message that follows MIVILIAAutoTuningJudgment in the descriptor's list.
    get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIAAutoTuningJudgmentData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIAAutoTuningJudgmentData(MIVILIAAutoTuningJudgmentData other) : this() {
    measuredValue_ = other.measuredValue_;
    judgmentResult_ = other.judgmentResult_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIAAutoTuningJudgmentData Clone() {
    // Returns an independent copy through the copy constructor.
    return new MIVILIAAutoTuningJudgmentData(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MeasuredValue {
    get { return measuredValue_; }
    set {
      measuredValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint JudgmentResult {
    get { return judgmentResult_; }
    set {
      judgmentResult_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as MIVILIAAutoTuningJudgmentData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MIVILIAAutoTuningJudgmentData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MeasuredValue != other.MeasuredValue) return false;
    if (JudgmentResult != other.JudgmentResult) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Zero fields are left out of the hash, in line with how they are left out of output.
    int hash = 1;
    if (MeasuredValue != 0) hash ^= MeasuredValue.GetHashCode();
    if (JudgmentResult != 0) hash ^= JudgmentResult.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (MeasuredValue != 0) {
      // 80 = (10 << 3) | 0, one tag byte.
      output.WriteRawTag(80);
      output.WriteUInt32(MeasuredValue);
    }
    if (JudgmentResult != 0) {
      // 160 = (20 << 3) | 0 takes two varint bytes, 160 and 1.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(JudgmentResult);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (MeasuredValue != 0) {
      // One tag byte plus the varint size; for example MeasuredValue = 1000 needs 2 bytes, for 3
      // in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MeasuredValue);
    }
    if (JudgmentResult != 0) {
      // Two tag bytes plus the varint size; JudgmentResult = 5 gives 3 bytes in total.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(JudgmentResult);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MIVILIAAutoTuningJudgmentData other) {
    if (other == null) {
      return;
    }
    if (other.MeasuredValue != 0) {
      MeasuredValue = other.MeasuredValue;
    }
    if (other.JudgmentResult != 0) {
      JudgmentResult = other.JudgmentResult;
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
        case 80: {
          MeasuredValue = input.ReadUInt32();
          break;
        }
        case 160: {
          JudgmentResult = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

}
#endregion Designer generated code
