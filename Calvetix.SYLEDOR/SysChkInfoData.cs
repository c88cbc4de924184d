/*
 * Carries the consumable usage times and the judgment criteria for a system check, and converts
 * them to and from the protobuf wire format. Properties hold unsigned integers and one float;
 * WriteTo emits only non-zero fields in ascending field-number order, CalculateSize must count the
 * same bytes, and Parser.ParseFrom fills a new instance through MergeFrom(CodedInputStream) using
 * the same tags. The static GetParamID methods pair the shared message descriptor with one field's
 * wire name and pass both to ProtobufHelper.GetFullName. Equals, GetHashCode, the copy constructor
 * and both merges all walk the same ten fields, so a field added to one must be added to all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Messages
  /// <summary>
  /// parameter : system_check_info_data
  /// </summary>
  public sealed class SysChkInfoData : pb::IMessage<SysChkInfoData> {
    /// <summary>
    /// One parser shared by all callers; each parse starts from a new empty instance made by this
    /// factory.
    /// </summary>
    private static readonly pb::MessageParser<SysChkInfoData> _parser = new pb::MessageParser<SysChkInfoData>(() => new SysChkInfoData());
 
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SysChkInfoData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 in the reflection descriptor's message list, paired with SysChkCondition at index
      // 1; Descriptor is also what the GetParamID methods resolve names against.
      get { return global::Calvetix.SYLEDOR.SYLEDORSysChkInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysChkInfoData() {
      // Runs the per-construction hook; the copy constructor chains here too, so the hook runs
      // before fields are copied.
      OnConstruction();
    }

    /// <summary>
    /// Empty hook; anything placed here runs on every construction, including clones and parses.
    /// </summary>
    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysChkInfoData(SysChkInfoData other) : this() {
      // All fields are uint or float, so copying the backing fields gives a fully independent
      // copy.
      rotaryPumpUsedTime_ = other.rotaryPumpUsedTime_;
      rotaryPumpOilUsedTime_ = other.rotaryPumpOilUsedTime_;
      turboPumpUsedTime_ = other.turboPumpUsedTime_;
      detectorUsedTime_ = other.detectorUsedTime_;
      msShiftLowCriteria10Mu_ = other.msShiftLowCriteria10Mu_;
      msShiftHighCriteria10Mu_ = other.msShiftHighCriteria10Mu_;
      resolutionCriteria_ = other.resolutionCriteria_;
      intensityCriteria_ = other.intensityCriteria_;
      negativeMzLow10Mu_ = other.negativeMzLow10Mu_;
      negativeMzHigh10Mu_ = other.negativeMzHigh10Mu_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysChkInfoData Clone() {
      // Builds through the copy constructor, so a field left out there disappears from every
      // clone.
      return new SysChkInfoData(this);
    }

    /// <summary>Field number for the "rotary_pump_used_time" field.</summary>
    public const int RotaryPumpUsedTimeFieldNumber = 10;
    /// <summary>
    /// Zero is the proto3 default and is never written, so a reader sees zero both when the value
    /// is 0 and when the field is missing.
    /// </summary>
    private uint rotaryPumpUsedTime_;
    /// <summary>
    /// ロータリーポンプ使用時間 [h]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RotaryPumpUsedTime {
      get { return rotaryPumpUsedTime_; }
      set {
        rotaryPumpUsedTime_ = value;
      }
    }

    /// <summary>Field number for the "rotary_pump_oil_used_time" field.</summary>
    public const int RotaryPumpOilUsedTimeFieldNumber = 20;
    private uint rotaryPumpOilUsedTime_;
    /// <summary>
    /// ロータリーポンプオイル使用時間 [h]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RotaryPumpOilUsedTime {
      get { return rotaryPumpOilUsedTime_; }
      set {
        rotaryPumpOilUsedTime_ = value;
      }
    }

    /// <summary>Field number for the "turbo_pump_used_time" field.</summary>
    public const int TurboPumpUsedTimeFieldNumber = 30;
    private uint turboPumpUsedTime_;
    /// <summary>
    /// ターボ分子ポンプ使用時間 [h]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TurboPumpUsedTime {
      get { return turboPumpUsedTime_; }
      set {
        turboPumpUsedTime_ = value;
      }
    }

    /// <summary>Field number for the "detector_used_time" field.</summary>
    public const int DetectorUsedTimeFieldNumber = 40;
    private uint detectorUsedTime_;
    /// <summary>
    /// 雰囲気ＱＭＳ使用時間 [h]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetectorUsedTime {
      get { return detectorUsedTime_; }
      set {
        detectorUsedTime_ = value;
      }
    }

    /// <summary>Field number for the "ms_shift_low_criteria_10mu" field.</summary>
    public const int MsShiftLowCriteria10MuFieldNumber = 50;
    private uint msShiftLowCriteria10Mu_;
    /// <summary>
    /// シフト低判定値(center)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MsShiftLowCriteria10Mu {
      get { return msShiftLowCriteria10Mu_; }
      set {
        msShiftLowCriteria10Mu_ = value;
      }
    }

    /// <summary>Field number for the "ms_shift_high_criteria_10mu" field.</summary>
    public const int MsShiftHighCriteria10MuFieldNumber = 60;
    private uint msShiftHighCriteria10Mu_;
    /// <summary>
    /// シフト高判定値(center)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MsShiftHighCriteria10Mu {
      get { return msShiftHighCriteria10Mu_; }
      set {
        msShiftHighCriteria10Mu_ = value;
      }
    }

    /// <summary>Field number for the "resolution_criteria" field.</summary>
    public const int ResolutionCriteriaFieldNumber = 70;
    /// <summary>
    /// The only float field; it is sent as fixed 4 bytes rather than as a varint, which changes its
    /// tag and size.
    /// </summary>
    private float resolutionCriteria_;
    /// <summary>
    /// 分解能判定値(center)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ResolutionCriteria {
      get { return resolutionCriteria_; }
      set {
        resolutionCriteria_ = value;
      }
    }

    /// <summary>Field number for the "intensity_criteria" field.</summary>
    public const int IntensityCriteriaFieldNumber = 80;
    private uint intensityCriteria_;
    /// <summary>
    /// 強度判定値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IntensityCriteria {
      get { return intensityCriteria_; }
      set {
        intensityCriteria_ = value;
      }
    }

    /// <summary>Field number for the "negative_mz_low_10mu" field.</summary>
    public const int NegativeMzLow10MuFieldNumber = 90;
    private uint negativeMzLow10Mu_;
    /// <summary>
    /// 負判定値(Low)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NegativeMzLow10Mu {
      get { return negativeMzLow10Mu_; }
      set {
        negativeMzLow10Mu_ = value;
      }
    }

    /// <summary>Field number for the "negative_mz_high_10mu" field.</summary>
    public const int NegativeMzHigh10MuFieldNumber = 100;
    private uint negativeMzHigh10Mu_;
    /// <summary>
    /// 負判定値(High)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NegativeMzHigh10Mu {
      get { return negativeMzHigh10Mu_; }
      set {
        negativeMzHigh10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Non-SysChkInfoData arguments become null through the as-cast and so compare unequal.
      return Equals(other as SysChkInfoData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SysChkInfoData other) {
      // A null argument is never equal to an instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RotaryPumpUsedTime != other.RotaryPumpUsedTime) return false;
      if (RotaryPumpOilUsedTime != other.RotaryPumpOilUsedTime) return false;
      if (TurboPumpUsedTime != other.TurboPumpUsedTime) return false;
      if (DetectorUsedTime != other.DetectorUsedTime) return false;
      if (MsShiftLowCriteria10Mu != other.MsShiftLowCriteria10Mu) return false;
      if (MsShiftHighCriteria10Mu != other.MsShiftHighCriteria10Mu) return false;
      // Float compared with the != operator, i.e. by numeric value rather than by bit pattern.
      if (ResolutionCriteria != other.ResolutionCriteria) return false;
      if (IntensityCriteria != other.IntensityCriteria) return false;
      if (NegativeMzLow10Mu != other.NegativeMzLow10Mu) return false;
      if (NegativeMzHigh10Mu != other.NegativeMzHigh10Mu) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-zero fields, so equal instances produce equal hashes
      // and an all-zero instance hashes to 1.
      int hash = 1;
      if (RotaryPumpUsedTime != 0) hash ^= RotaryPumpUsedTime.GetHashCode();
      if (RotaryPumpOilUsedTime != 0) hash ^= RotaryPumpOilUsedTime.GetHashCode();
      if (TurboPumpUsedTime != 0) hash ^= TurboPumpUsedTime.GetHashCode();
      if (DetectorUsedTime != 0) hash ^= DetectorUsedTime.GetHashCode();
      if (MsShiftLowCriteria10Mu != 0) hash ^= MsShiftLowCriteria10Mu.GetHashCode();
      if (MsShiftHighCriteria10Mu != 0) hash ^= MsShiftHighCriteria10Mu.GetHashCode();
      // Float zero is tested as 0F so the float's own hash is used only for non-default values.
      if (ResolutionCriteria != 0F) hash ^= ResolutionCriteria.GetHashCode();
      if (IntensityCriteria != 0) hash ^= IntensityCriteria.GetHashCode();
      if (NegativeMzLow10Mu != 0) hash ^= NegativeMzLow10Mu.GetHashCode();
      if (NegativeMzHigh10Mu != 0) hash ^= NegativeMzHigh10Mu.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON rendering driven by the descriptor, used for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Every write is guarded by a non-zero check; writing in ascending field order keeps output
      // matching what CalculateSize predicts.
      if (RotaryPumpUsedTime != 0) {
        // 80 = 10 << 3 with wire type 0, a one-byte varint tag.
        output.WriteRawTag(80);
        output.WriteUInt32(RotaryPumpUsedTime);
      }
      if (RotaryPumpOilUsedTime != 0) {
        // Two-byte varint tag: 160 gives low bits 32, plus 1 × 128, so 160 = 20 << 3 (field 20,
        // varint); later pairs follow the same rule.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(RotaryPumpOilUsedTime);
      }
      if (TurboPumpUsedTime != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(TurboPumpUsedTime);
      }
      if (DetectorUsedTime != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(DetectorUsedTime);
      }
      if (MsShiftLowCriteria10Mu != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(MsShiftLowCriteria10Mu);
      }
      if (MsShiftHighCriteria10Mu != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(MsShiftHighCriteria10Mu);
      }
      if (ResolutionCriteria != 0F) {
        // Varint 181, 4 is 53 + 4 × 128 = 565 = 70 << 3 | 5, i.e. field 70 with wire type 5 (fixed
        // 32-bit).
        output.WriteRawTag(181, 4);
        // Written as four little-endian bytes regardless of value.
        output.WriteFloat(ResolutionCriteria);
      }
      if (IntensityCriteria != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(IntensityCriteria);
      }
      if (NegativeMzLow10Mu != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(NegativeMzLow10Mu);
      }
      if (NegativeMzHigh10Mu != 0) {
        // Varint 160, 6 is 32 + 6 × 128 = 800 = 100 << 3, field 100 as a varint.
        output.WriteRawTag(160, 6);
        output.WriteUInt32(NegativeMzHigh10Mu);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match the bytes WriteTo produces for the same values.
      int size = 0;
      if (RotaryPumpUsedTime != 0) {
        // Field 10 needs a one-byte tag; the value size grows with magnitude, e.g. 100 takes one
        // byte (total 2) and 300 takes two (total 3).
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RotaryPumpUsedTime);
      }
      if (RotaryPumpOilUsedTime != 0) {
        // Fields 20 and up need a two-byte tag, e.g. RotaryPumpOilUsedTime = 5000 costs 2 + 2 = 4
        // bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RotaryPumpOilUsedTime);
      }
      if (TurboPumpUsedTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TurboPumpUsedTime);
      }
      if (DetectorUsedTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorUsedTime);
      }
      if (MsShiftLowCriteria10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MsShiftLowCriteria10Mu);
      }
      if (MsShiftHighCriteria10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MsShiftHighCriteria10Mu);
      }
      if (ResolutionCriteria != 0F) {
        // Two tag bytes plus the fixed four-byte float body, whatever the value.
        size += 2 + 4;
      }
      if (IntensityCriteria != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IntensityCriteria);
      }
      if (NegativeMzLow10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NegativeMzLow10Mu);
      }
      if (NegativeMzHigh10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NegativeMzHigh10Mu);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SysChkInfoData other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so a merge can never reset a field back to zero.
      if (other.RotaryPumpUsedTime != 0) {
        RotaryPumpUsedTime = other.RotaryPumpUsedTime;
      }
      if (other.RotaryPumpOilUsedTime != 0) {
        RotaryPumpOilUsedTime = other.RotaryPumpOilUsedTime;
      }
      if (other.TurboPumpUsedTime != 0) {
        TurboPumpUsedTime = other.TurboPumpUsedTime;
      }
      if (other.DetectorUsedTime != 0) {
        DetectorUsedTime = other.DetectorUsedTime;
      }
      if (other.MsShiftLowCriteria10Mu != 0) {
        MsShiftLowCriteria10Mu = other.MsShiftLowCriteria10Mu;
      }
      if (other.MsShiftHighCriteria10Mu != 0) {
        MsShiftHighCriteria10Mu = other.MsShiftHighCriteria10Mu;
      }
      // A source ResolutionCriteria of 0F keeps this instance's current value.
      if (other.ResolutionCriteria != 0F) {
        ResolutionCriteria = other.ResolutionCriteria;
      }
      if (other.IntensityCriteria != 0) {
        IntensityCriteria = other.IntensityCriteria;
      }
      if (other.NegativeMzLow10Mu != 0) {
        NegativeMzLow10Mu = other.NegativeMzLow10Mu;
      }
      if (other.NegativeMzHigh10Mu != 0) {
        NegativeMzHigh10Mu = other.NegativeMzHigh10Mu;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at end of input, ending the loop; repeated tags overwrite, so the last
      // occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, and known fields arriving with an unexpected wire type, are skipped
            // rather than rejected.
            input.SkipLastField();
            break;
          // Cases use the decoded tags from WriteTo: 80 is field 10, 160 field 20, up to 800 for
          // field 100.
          case 80: {
            RotaryPumpUsedTime = input.ReadUInt32();
            break;
          }
          case 160: {
            RotaryPumpOilUsedTime = input.ReadUInt32();
            break;
          }
          case 240: {
            TurboPumpUsedTime = input.ReadUInt32();
            break;
          }
          case 320: {
            DetectorUsedTime = input.ReadUInt32();
            break;
          }
          case 400: {
            MsShiftLowCriteria10Mu = input.ReadUInt32();
            break;
          }
          case 480: {
            MsShiftHighCriteria10Mu = input.ReadUInt32();
            break;
          }
          // 565 is field 70 with wire type 5; a varint-encoded field 70 would carry tag 560 and
          // fall to the default branch.
          case 565: {
            ResolutionCriteria = input.ReadFloat();
            break;
          }
          case 640: {
            IntensityCriteria = input.ReadUInt32();
            break;
          }
          case 720: {
            NegativeMzLow10Mu = input.ReadUInt32();
            break;
          }
          // 800 = 100 << 3, the highest field in the message.
          case 800: {
            NegativeMzHigh10Mu = input.ReadUInt32();
            break;
          }
        }
      }
    }

    #region パラメータ メッセージIDを取得

    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_RotaryPumpUsedTime()
    {
      // The string must equal the field's name in the descriptor, since it is looked up through
      // Descriptor rather than derived from the method name.
      const string name = "rotary_pump_used_time";
      // Combines this message's descriptor with the field name; the same pattern repeats for every
      // parameter below.
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_RotaryPumpOilUsedTime()
    {
      const string name = "rotary_pump_oil_used_time";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_TurboPumpUsedTime()
    {
      const string name = "turbo_pump_used_time";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_DetectorUsedTime()
    {
      const string name = "detector_used_time";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_MsShiftLowCriteria()
    {
      // The method name drops the _10mu part, but the looked-up name keeps it, because it has to
      // match the descriptor's field name exactly.
      const string name = "ms_shift_low_criteria_10mu";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_MsShiftHighCriteria()
    {
      const string name = "ms_shift_high_criteria_10mu";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_ResolutionCriteria()
    {
      const string name = "resolution_criteria";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_IntensityCriteria()
    {
      const string name = "intensity_criteria";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_NegativeMzLow()
    {
      const string name = "negative_mz_low_10mu";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    /// <summary>
    /// パラメータ メッセージIDを取得
    /// </summary>
    /// <returns>メッセージ名</returns>
    public static string GetParamID_NegativeMzHigh()
    {
      // Same rule as the other criteria lookups: the string keeps the full descriptor field name,
      // including _10mu.
      const string name = "negative_mz_high_10mu";
      return ProtobufHelper.GetFullName(Descriptor, name);
    }
    #endregion

  }
  #endregion
}

#endregion Designer generated code
