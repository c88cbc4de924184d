/*
 * Defines protocol buffer message classes for a result record, its scan entries and their
 * precursor entries, plus a static holder that builds the file descriptor they share. A
 * DDAResultInfo holds scalar fields and a list of DDAScanInfo, and each DDAScanInfo holds scalars
 * and a list of DDAPrecursorInfo, so writing, sizing and parsing recurse from the outer message
 * down through static field codecs. Each class writes only non-default fields in ascending
 * field-number order and computes the same byte count in CalculateSize. MergeFrom reads fields
 * back by matching whole raw tag values. Each class finds its descriptor by position in the shared
 * file descriptor, so those indices must match the order in which the static constructor registers
 * the message types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

/// <summary>Holder for reflection information generated from the proto file.</summary>
public static class QTFLDDAResultInfoReflection {
  #region Descriptor

  /// <summary>
  /// Assigned only in the static constructor, which the runtime runs before any static member of
  /// this class is used, so Descriptor cannot be read before it is set.
  /// </summary>
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Builds the file descriptor from the embedded serialized form with no dependency descriptors,
  /// then binds two enum types and four message types to their CLR classes, parsers and property
  /// names; each property-name array is paired with that message's fields by position.
  /// </summary>
  static QTFLDDAResultInfoReflection() {
    descriptor = pbr::FileDescriptor.FromGeneratedCode(
      System.Convert.FromBase64String(
          "ChdRVEZMRERBUmVzdWx0SW5mby5wcm90bxIEUVRGTCLQAQoNRERBUmVzdWx0"
        + "SW5mbxIXCg9zdXJ2ZXlfZXZlbnRfbm8YCiABKAUSKQoNc2VsZWN0X21ldGhv"
        + "ZBgUIAEoDjISLlFURkwuU2VsZWN0TWV0aG9kEhQKDHNlbGVjdF9pbmRleBge"
        + "IAEoDRIUCgxjaGFyZ2Vfc3RhdGUYKCABKA0SKQoNbW9ub19pc290b3BpYxgy"
        + "IAEoDjISLlFURkwuTW9ub0lzb3RvcGljEiQKCXNjYW5faW5mbxg8IAMoCzIR"
        + "LlFURkwuRERBU2NhbkluZm8iyAEKC0REQVNjYW5JbmZvEhoKEmRlcGVuZGVu"
        + "dF9ldmVudF9ubxgKIAEoBRIbChNyZXRlbnRpb25fdGltZV9tc2VjGBQgASgN"
        + "Eg8KB3NjYW5fbm8YHiABKA0SFAoMc2Nhbl9sb29wX25vGCggASgNEhIKCnNh"
        + "dHVyYXRpb24YMiABKAgSFQoNaW50ZW5zaXR5X2JwYxg8IAEoBBIuCg5wcmVj"
        + "dXJzb3JfaW5mbxhGIAMoCzIWLlFURkwuRERBUHJlY3Vyc29ySW5mbyJKChBE"
        + "REFQcmVjdXJzb3JJbmZvEhkKEXByZWN1cnNvcl9tel8xbm16GAogASgDEhsK"
        + "E3ByZWN1cnNvcl9pbnRlbnNpdHkYFCABKAQiKgoTRERBUmVzdWx0SW5mb1N0"
        + "cmVhbRITCgtyZXN1bHRfaW5mbxgKIAMoDCqHAQoMU2VsZWN0TWV0aG9kEhYK"
        + "ElNFTEVDVE1FVEhPRF9NSVhFRBAAEhwKGFNFTEVDVE1FVEhPRF9QUkVGRVJF"
        + "RElPThABEh8KG1NFTEVDVE1FVEhPRF9TUEVDVFJBUEFUVEVSThACEiAKHFNF"
        + "TEVDVE1FVEhPRF9JTlRFTlNJVFlXRUlHSFQQAypRCgxNb25vSXNvdG9waWMS"
        + "FAoQTU9OT0lTT1RPUElDX09GRhAAEhMKD01PTk9JU09UT1BJQ19PThABEhYK"
        + "Ek1PTk9JU09UT1BJQ19NSVhFRBBjYgZwcm90bzM="),
      new pbr::FileDescriptor[] { },
      new pbr::GeneratedClrTypeInfo(new System.Type[] {typeof(global::QTFL.SelectMethod), typeof(global::QTFL.MonoIsotopic), }, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.DDAResultInfo), global::QTFL.DDAResultInfo.Parser, new[]{ "SurveyEventNo", "SelectMethod", "SelectIndex", "ChargeState", "MonoIsotopic", "ScanInfo" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.DDAScanInfo), global::QTFL.DDAScanInfo.Parser, new[]{ "DependentEventNo", "RetentionTimeMsec", "ScanNo", "ScanLoopNo", "Saturation", "IntensityBpc", "PrecursorInfo" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.DDAPrecursorInfo), global::QTFL.DDAPrecursorInfo.Parser, new[]{ "PrecursorMz1Nmz", "PrecursorIntensity" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.DDAResultInfoStream), global::QTFL.DDAResultInfoStream.Parser, new[]{ "ResultInfo" }, null, null, null)
        }));
  }
  #endregion

}

#region Messages
/// <summary>
/// Outer result record with five scalar or enum fields at field numbers 10 to 50 and a repeated
/// list of scan entries at field 60.
/// </summary>
public sealed class DDAResultInfo : pb::IMessage<DDAResultInfo> {
  /// <summary>
  /// The factory lambda gives the parser an empty instance to fill, so every parse starts from
  /// default values before merging input.
  /// </summary>
  private static readonly pb::MessageParser<DDAResultInfo> _parser = new pb::MessageParser<DDAResultInfo>(() => new DDAResultInfo());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DDAResultInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the first message type registered in the reflection holder's static constructor;
    // reordering that registration changes which descriptor this returns.
    get { return global::QTFL.QTFLDDAResultInfoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAResultInfo() {
  }

  /// <summary>
  /// Scalars and enums are copied by value; the scan list is replaced with a RepeatedField.Clone
  /// result, so adding or removing scans on the copy leaves the original's list unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAResultInfo(DDAResultInfo other) : this() {
    surveyEventNo_ = other.surveyEventNo_;
    selectMethod_ = other.selectMethod_;
    selectIndex_ = other.selectIndex_;
    chargeState_ = other.chargeState_;
    monoIsotopic_ = other.monoIsotopic_;
    scanInfo_ = other.scanInfo_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAResultInfo Clone() {
    return new DDAResultInfo(this);
  }

  /// <summary>Field number for the "survey_event_no" field.</summary>
  public const int SurveyEventNoFieldNumber = 10;
  /// <summary>
  /// Default 0 is never written, so a zero and an absent field read back the same.
  /// </summary>
  private int surveyEventNo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SurveyEventNo {
    get { return surveyEventNo_; }
    set {
      surveyEventNo_ = value;
    }
  }

  /// <summary>Field number for the "select_method" field.</summary>
  public const int SelectMethodFieldNumber = 20;
  private global::QTFL.SelectMethod selectMethod_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::QTFL.SelectMethod SelectMethod {
    get { return selectMethod_; }
    set {
      selectMethod_ = value;
    }
  }

  /// <summary>Field number for the "select_index" field.</summary>
  public const int SelectIndexFieldNumber = 30;
  private uint selectIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SelectIndex {
    get { return selectIndex_; }
    set {
      selectIndex_ = value;
    }
  }

  /// <summary>Field number for the "charge_state" field.</summary>
  public const int ChargeStateFieldNumber = 40;
  private uint chargeState_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ChargeState {
    get { return chargeState_; }
    set {
      chargeState_ = value;
    }
  }

  /// <summary>Field number for the "mono_isotopic" field.</summary>
  public const int MonoIsotopicFieldNumber = 50;
  private global::QTFL.MonoIsotopic monoIsotopic_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::QTFL.MonoIsotopic MonoIsotopic {
    get { return monoIsotopic_; }
    set {
      monoIsotopic_ = value;
    }
  }

  /// <summary>Field number for the "scan_info" field.</summary>
  public const int ScanInfoFieldNumber = 60;
  /// <summary>
  /// Codec tag 482 is field 60 shifted left three bits with wire type 2 (length-delimited), the
  /// value each scan element is written with and that MergeFrom matches on.
  /// </summary>
  private static readonly pb::FieldCodec<global::QTFL.DDAScanInfo> _repeated_scanInfo_codec
      = pb::FieldCodec.ForMessage(482, global::QTFL.DDAScanInfo.Parser);
  /// <summary>
  /// Readonly with a getter-only property: callers edit this list in place and cannot replace or
  /// null it.
  /// </summary>
  private readonly pbc::RepeatedField<global::QTFL.DDAScanInfo> scanInfo_ = new pbc::RepeatedField<global::QTFL.DDAScanInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::QTFL.DDAScanInfo> ScanInfo {
    get { return scanInfo_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DDAResultInfo);
  }

  /// <summary>
  /// Compares every field, the scan list element by element in order, so two results holding the
  /// same scans in a different order are unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DDAResultInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SurveyEventNo != other.SurveyEventNo) return false;
    if (SelectMethod != other.SelectMethod) return false;
    if (SelectIndex != other.SelectIndex) return false;
    if (ChargeState != other.ChargeState) return false;
    if (MonoIsotopic != other.MonoIsotopic) return false;
    if(!scanInfo_.Equals(other.scanInfo_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field plus the list hash; since these
    // are the same fields Equals checks, equal messages get equal hashes.
    int hash = 1;
    if (SurveyEventNo != 0) hash ^= SurveyEventNo.GetHashCode();
    if (SelectMethod != 0) hash ^= SelectMethod.GetHashCode();
    if (SelectIndex != 0) hash ^= SelectIndex.GetHashCode();
    if (ChargeState != 0) hash ^= ChargeState.GetHashCode();
    if (MonoIsotopic != 0) hash ^= MonoIsotopic.GetHashCode();
    hash ^= scanInfo_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces a JSON rendering for debugging, not a wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Each tag is the field number shifted left three bits ORed with the wire type, written as a
  /// varint; field 20 gives 160, which needs two varint bytes: 160 (low seven bits 32 plus the
  /// continuation bit) then 1. Fields 30, 40 and 50 give 240, 320 and 400, hence the byte pairs
  /// 240,1 and 192,2 and 144,3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (SurveyEventNo != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(SurveyEventNo);
    }
    if (SelectMethod != 0) {
      output.WriteRawTag(160, 1);
      output.WriteEnum((int) SelectMethod);
    }
    if (SelectIndex != 0) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(SelectIndex);
    }
    if (ChargeState != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(ChargeState);
    }
    if (MonoIsotopic != 0) {
      output.WriteRawTag(144, 3);
      output.WriteEnum((int) MonoIsotopic);
    }
    // Each scan is written as tag 482, a length prefix, then its own fields; an empty list writes
    // nothing.
    scanInfo_.WriteTo(output, _repeated_scanInfo_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must add exactly what WriteTo emits: a one-byte tag for field 10 and two-byte tags for
    // fields 20 to 50. For example, SurveyEventNo 5 costs 1+1 = 2 bytes, SelectIndex 300 costs 2+2
    // = 4 bytes, and a negative SurveyEventNo costs 1+10 because int32 negatives are sign-extended
    // to ten varint bytes.
    int size = 0;
    if (SurveyEventNo != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SurveyEventNo);
    }
    if (SelectMethod != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SelectMethod);
    }
    if (SelectIndex != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SelectIndex);
    }
    if (ChargeState != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ChargeState);
    }
    if (MonoIsotopic != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MonoIsotopic);
    }
    // Adds, for every scan, its tag, its length prefix and its own CalculateSize.
    size += scanInfo_.CalculateSize(_repeated_scanInfo_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DDAResultInfo other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Scalars are overwritten only when the source value is non-zero, so a merge can never reset a
    // field to zero: ChargeState 2 merged with a source of 0 stays 2, while a source of 3 gives 3.
    if (other.SurveyEventNo != 0) {
      SurveyEventNo = other.SurveyEventNo;
    }
    if (other.SelectMethod != 0) {
      SelectMethod = other.SelectMethod;
    }
    if (other.SelectIndex != 0) {
      SelectIndex = other.SelectIndex;
    }
    if (other.ChargeState != 0) {
      ChargeState = other.ChargeState;
    }
    if (other.MonoIsotopic != 0) {
      MonoIsotopic = other.MonoIsotopic;
    }
    // Source scans are appended after the existing ones, so merging the same source twice leaves
    // its scans in the list twice.
    scanInfo_.Add(other.scanInfo_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input or at the end of the current length-limited nested
    // message, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any unmatched tag, including a known field number arriving with a different wire type,
        // is skipped and not kept, so WriteTo never re-emits it.
        default:
          input.SkipLastField();
          break;
        // Case labels are whole tag values, not field numbers: 80 is field 10 with wire type 0.
        case 80: {
          SurveyEventNo = input.ReadInt32();
          break;
        }
        // The integer read is cast straight to the enum, so numbers outside its declared members
        // are kept as they are.
        case 160: {
          selectMethod_ = (global::QTFL.SelectMethod) input.ReadEnum();
          break;
        }
        case 240: {
          SelectIndex = input.ReadUInt32();
          break;
        }
        case 320: {
          ChargeState = input.ReadUInt32();
          break;
        }
        case 400: {
          monoIsotopic_ = (global::QTFL.MonoIsotopic) input.ReadEnum();
          break;
        }
        // Each tag 482 parses one length-delimited scan and appends it, so scan entries accumulate
        // in stream order.
        case 482: {
          scanInfo_.AddEntriesFrom(input, _repeated_scanInfo_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Per-scan entry with six scalar fields at field numbers 10 to 60 and a repeated list of precursor
/// entries at field 70; its tag and merge rules follow the outer message's.
/// </summary>
public sealed class DDAScanInfo : pb::IMessage<DDAScanInfo> {
  private static readonly pb::MessageParser<DDAScanInfo> _parser = new pb::MessageParser<DDAScanInfo>(() => new DDAScanInfo());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DDAScanInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is the second message type registered by the reflection holder.
    get { return global::QTFL.QTFLDDAResultInfoReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAScanInfo() {
  }

  /// <summary>
  /// Scalars are copied by value and the precursor list is replaced with a clone, so list edits on
  /// the copy do not reach the original.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAScanInfo(DDAScanInfo other) : this() {
    dependentEventNo_ = other.dependentEventNo_;
    retentionTimeMsec_ = other.retentionTimeMsec_;
    scanNo_ = other.scanNo_;
    scanLoopNo_ = other.scanLoopNo_;
    saturation_ = other.saturation_;
    intensityBpc_ = other.intensityBpc_;
    precursorInfo_ = other.precursorInfo_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAScanInfo Clone() {
    return new DDAScanInfo(this);
  }

  /// <summary>Field number for the "dependent_event_no" field.</summary>
  public const int DependentEventNoFieldNumber = 10;
  private int dependentEventNo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int DependentEventNo {
    get { return dependentEventNo_; }
    set {
      dependentEventNo_ = value;
    }
  }

  /// <summary>Field number for the "retention_time_msec" field.</summary>
  public const int RetentionTimeMsecFieldNumber = 20;
  private uint retentionTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RetentionTimeMsec {
    get { return retentionTimeMsec_; }
    set {
      retentionTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "scan_no" field.</summary>
  public const int ScanNoFieldNumber = 30;
  private uint scanNo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ScanNo {
    get { return scanNo_; }
    set {
      scanNo_ = value;
    }
  }

  /// <summary>Field number for the "scan_loop_no" field.</summary>
  public const int ScanLoopNoFieldNumber = 40;
  private uint scanLoopNo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ScanLoopNo {
    get { return scanLoopNo_; }
    set {
      scanLoopNo_ = value;
    }
  }

  /// <summary>Field number for the "saturation" field.</summary>
  public const int SaturationFieldNumber = 50;
  private bool saturation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Saturation {
    get { return saturation_; }
    set {
      saturation_ = value;
    }
  }

  /// <summary>Field number for the "intensity_bpc" field.</summary>
  public const int IntensityBpcFieldNumber = 60;
  /// <summary>
  /// Unsigned 64-bit, written as a plain varint of up to ten bytes.
  /// </summary>
  private ulong intensityBpc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ulong IntensityBpc {
    get { return intensityBpc_; }
    set {
      intensityBpc_ = value;
    }
  }

  /// <summary>Field number for the "precursor_info" field.</summary>
  public const int PrecursorInfoFieldNumber = 70;
  /// <summary>
  /// Tag 562 is field 70 shifted left three bits with wire type 2, matched by case 562 in
  /// MergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::QTFL.DDAPrecursorInfo> _repeated_precursorInfo_codec
      = pb::FieldCodec.ForMessage(562, global::QTFL.DDAPrecursorInfo.Parser);
  private readonly pbc::RepeatedField<global::QTFL.DDAPrecursorInfo> precursorInfo_ = new pbc::RepeatedField<global::QTFL.DDAPrecursorInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::QTFL.DDAPrecursorInfo> PrecursorInfo {
    get { return precursorInfo_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DDAScanInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DDAScanInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DependentEventNo != other.DependentEventNo) return false;
    if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
    if (ScanNo != other.ScanNo) return false;
    if (ScanLoopNo != other.ScanLoopNo) return false;
    if (Saturation != other.Saturation) return false;
    if (IntensityBpc != other.IntensityBpc) return false;
    // Precursor lists must match element by element in the same order.
    if(!precursorInfo_.Equals(other.precursorInfo_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (DependentEventNo != 0) hash ^= DependentEventNo.GetHashCode();
    if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
    if (ScanNo != 0) hash ^= ScanNo.GetHashCode();
    if (ScanLoopNo != 0) hash ^= ScanLoopNo.GetHashCode();
    // Only a true Saturation affects the hash, matching WriteTo, which omits false.
    if (Saturation != false) hash ^= Saturation.GetHashCode();
    if (IntensityBpc != 0UL) hash ^= IntensityBpc.GetHashCode();
    hash ^= precursorInfo_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (DependentEventNo != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(DependentEventNo);
    }
    if (RetentionTimeMsec != 0) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(RetentionTimeMsec);
    }
    if (ScanNo != 0) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(ScanNo);
    }
    if (ScanLoopNo != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(ScanLoopNo);
    }
    // A bool goes out as a one-byte varint, 0 or 1, after the two-byte tag 144,3.
    if (Saturation != false) {
      output.WriteRawTag(144, 3);
      output.WriteBool(Saturation);
    }
    // Tag 480 is field 60 with wire type 0, sent as bytes 224,3; the outer message's field 60 uses
    // tag 482 because it is length-delimited, so each class's switch must use its own values.
    if (IntensityBpc != 0UL) {
      output.WriteRawTag(224, 3);
      output.WriteUInt64(IntensityBpc);
    }
    precursorInfo_.WriteTo(output, _repeated_precursorInfo_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (DependentEventNo != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DependentEventNo);
    }
    if (RetentionTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetentionTimeMsec);
    }
    if (ScanNo != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanNo);
    }
    if (ScanLoopNo != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanLoopNo);
    }
    if (Saturation != false) {
      // Two tag bytes plus one value byte for a true bool, 3 bytes in all.
      size += 1 + 2;
    }
    if (IntensityBpc != 0UL) {
      // Two tag bytes plus one to ten varint bytes depending on the size of the value.
      size += 2 + pb::CodedOutputStream.ComputeUInt64Size(IntensityBpc);
    }
    // Covers each precursor's tag, length prefix and body.
    size += precursorInfo_.CalculateSize(_repeated_precursorInfo_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DDAScanInfo other) {
    if (other == null) {
      return;
    }
    // Same non-zero-only overwrite rule as the outer message: a false Saturation in the source
    // cannot clear a true one here.
    if (other.DependentEventNo != 0) {
      DependentEventNo = other.DependentEventNo;
    }
    if (other.RetentionTimeMsec != 0) {
      RetentionTimeMsec = other.RetentionTimeMsec;
    }
    if (other.ScanNo != 0) {
      ScanNo = other.ScanNo;
    }
    if (other.ScanLoopNo != 0) {
      ScanLoopNo = other.ScanLoopNo;
    }
    if (other.Saturation != false) {
      Saturation = other.Saturation;
    }
    if (other.IntensityBpc != 0UL) {
      IntensityBpc = other.IntensityBpc;
    }
    // Source precursors are appended after existing ones, not deduplicated.
    precursorInfo_.Add(other.precursorInfo_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Runs until ReadTag returns 0, which for a nested scan is the end of its length prefix, so
    // parsing never runs into the next scan.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 80: {
          DependentEventNo = input.ReadInt32();
          break;
        }
        case 160: {
          RetentionTimeMsec = input.ReadUInt32();
          break;
        }
        case 240: {
          ScanNo = input.ReadUInt32();
          break;
        }
        case 320: {
          ScanLoopNo = input.ReadUInt32();
          break;
        }
        // Tag 400 is field 50 with wire type 0; any non-zero varint reads as true.
        case 400: {
          Saturation = input.ReadBool();
          break;
        }
        // Tag 480 carries the 64-bit field 60; a length-delimited field 60 (tag 482) would fall to
        // the default branch here.
        case 480: {
          IntensityBpc = input.ReadUInt64();
          break;
        }
        // Each tag 562 parses one length-delimited precursor entry and appends it in stream order.
        case 562: {
          precursorInfo_.AddEntriesFrom(input, _repeated_precursorInfo_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Leaf message holding two 64-bit scalars and no nested lists, so its copy constructor copies both
/// values directly.
/// </summary>
public sealed class DDAPrecursorInfo : pb::IMessage<DDAPrecursorInfo> {
  private static readonly pb::MessageParser<DDAPrecursorInfo> _parser = new pb::MessageParser<DDAPrecursorInfo>(() => new DDAPrecursorInfo());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DDAPrecursorInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 is the third message type registered by the reflection holder.
    get { return global::QTFL.QTFLDDAResultInfoReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAPrecursorInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAPrecursorInfo(DDAPrecursorInfo other) : this() {
    precursorMz1Nmz_ = other.precursorMz1Nmz_;
    precursorIntensity_ = other.precursorIntensity_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DDAPrecursorInfo Clone() {
    return new DDAPrecursorInfo(this);
  }

  /// <summary>Field number for the "precursor_mz_1nmz" field.</summary>
  public const int PrecursorMz1NmzFieldNumber = 10;
  /// <summary>
  /// Signed 64-bit and encoded without zigzag, so a negative value always takes ten varint bytes on
  /// the wire.
  /// </summary>
  private long precursorMz1Nmz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long PrecursorMz1Nmz {
    get { return precursorMz1Nmz_; }
    set {
      precursorMz1Nmz_ = value;
    }
  }

  /// <summary>Field number for the "precursor_intensity" field.</summary>
  public const int PrecursorIntensityFieldNumber = 20;
  private ulong precursorIntensity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ulong PrecursorIntensity {
    get { return precursorIntensity_; }
    set {
      precursorIntensity_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DDAPrecursorInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DDAPrecursorInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PrecursorMz1Nmz != other.PrecursorMz1Nmz) return false;
    if (PrecursorIntensity != other.PrecursorIntensity) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Zero values are left out of the hash, matching WriteTo, which omits them.
    if (PrecursorMz1Nmz != 0L) hash ^= PrecursorMz1Nmz.GetHashCode();
    if (PrecursorIntensity != 0UL) hash ^= PrecursorIntensity.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 80 is field 10 with wire type 0, the same value the other two classes use for their own
    // field 10.
    if (PrecursorMz1Nmz != 0L) {
      output.WriteRawTag(80);
      output.WriteInt64(PrecursorMz1Nmz);
    }
    if (PrecursorIntensity != 0UL) {
      output.WriteRawTag(160, 1);
      output.WriteUInt64(PrecursorIntensity);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (PrecursorMz1Nmz != 0L) {
      // For example, PrecursorMz1Nmz 1000 needs two varint bytes, so it adds 1+2 = 3 bytes; -1
      // adds 1+10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(PrecursorMz1Nmz);
    }
    if (PrecursorIntensity != 0UL) {
      // Field 20 has a two-byte tag (160,1) followed by a one- to ten-byte varint.
      size += 2 + pb::CodedOutputStream.ComputeUInt64Size(PrecursorIntensity);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DDAPrecursorInfo other) {
    if (other == null) {
      return;
    }
    // Non-zero source values overwrite; zeros in the source are ignored, so a merge cannot clear a
    // field.
    if (other.PrecursorMz1Nmz != 0L) {
      PrecursorMz1Nmz = other.PrecursorMz1Nmz;
    }
    if (other.PrecursorIntensity != 0UL) {
      PrecursorIntensity = other.PrecursorIntensity;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until the end of input or of this entry's length prefix; the last occurrence of a
    // repeated scalar tag wins, because each one overwrites the property.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown or mismatched tags are skipped and not kept.
          input.SkipLastField();
          break;
        case 80: {
          PrecursorMz1Nmz = input.ReadInt64();
          break;
        }
        case 160: {
          PrecursorIntensity = input.ReadUInt64();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
