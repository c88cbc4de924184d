/*
 * Holds thirteen integer settings and converts them to and from the protobuf wire format: spectrum
 * point densities, widths, smoothing, peak detection, pulse injection counts and noise thresholds.
 * Callers either set the properties and call WriteTo, using CalculateSize first when a buffer must
 * be sized, or get an instance through Parser, which creates an empty object and fills it through
 * MergeFrom(CodedInputStream). Every field follows proto3 scalar rules: zero means unset, so a
 * zero is never written, never copied by a merge and never mixed into the hash. When a field is
 * added, the per-field lists in the copy constructor, Equals, GetHashCode, WriteTo, CalculateSize
 * and both MergeFrom methods must change together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  /// <summary>
  /// set_extended_param Command
  /// </summary>
  public sealed partial class ExtendedParam : pb::IMessage<ExtendedParam> {
    /// <summary>
    /// Shared parser. Its factory makes a fresh empty instance for each parse, so parsing never
    /// changes an object that another caller holds.
    /// </summary>
    private static readonly pb::MessageParser<ExtendedParam> _parser = new pb::MessageParser<ExtendedParam>(() => new ExtendedParam());

    /// <summary>
    /// DebuggerNonUserCode on each member makes the debugger step over this code by default. It
    /// does not change behaviour.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExtendedParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 29 is this message's position in the message list of the generated reflection
      // descriptor. If messages are reordered in the schema, this index must move with them, or
      // reflection and JSON formatting would describe the wrong type.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member returns the same static descriptor, so code that sees only
      // IMessage gets the same description as code that uses the class directly.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExtendedParam() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Every field is a plain int, so copying each value gives a
    /// fully independent object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExtendedParam(ExtendedParam other) : this() {
      q1SpectrumPointPerMz_ = other.q1SpectrumPointPerMz_;
      dispWidthMz100Umz_ = other.dispWidthMz100Umz_;
      entranceWidth100Umz_ = other.entranceWidth100Umz_;
      q1PeakMonitSpectrumPointPerMz_ = other.q1PeakMonitSpectrumPointPerMz_;
      smoothingMehod_ = other.smoothingMehod_;
      smoothingPoint_ = other.smoothingPoint_;
      q1PeakDetectThresholdPercent_ = other.q1PeakDetectThresholdPercent_;
      q1MinimumPeakWidth_ = other.q1MinimumPeakWidth_;
      q1PeakEndIntensityRatePercent_ = other.q1PeakEndIntensityRatePercent_;
      pulserInjectionTimesMsAndMsms_ = other.pulserInjectionTimesMsAndMsms_;
      pulserInjectionTimesQ1Scan_ = other.pulserInjectionTimesQ1Scan_;
      noiseThresholdStandardDeviationPositive_ = other.noiseThresholdStandardDeviationPositive_;
      noiseThresholdStandardDeviationNegative_ = other.noiseThresholdStandardDeviationNegative_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExtendedParam Clone() {
      return new ExtendedParam(this);
    }

    /// <summary>Field number for the "q1_spectrum_point_per_mz" field.</summary>
    public const int Q1SpectrumPointPerMzFieldNumber = 10;
    /// <summary>
    /// Backing fields start at 0, which the serializer treats as not set.
    /// </summary>
    private int q1SpectrumPointPerMz_;
    /// <summary>
    ///ＭＳテストデータ点数（１ｍｚ当たりのデータ点数）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1SpectrumPointPerMz {
      get { return q1SpectrumPointPerMz_; }
      // The setter stores the value as given, with no range check. Assigning 0 makes the field
      // count as absent on the wire.
      set {
        q1SpectrumPointPerMz_ = value;
      }
    }

    /// <summary>Field number for the "disp_width_mz_100umz" field.</summary>
    public const int DispWidthMz100UmzFieldNumber = 20;
    /// <summary>
    /// Per its doc comment the value is in 0.01 mz steps, so 50 stands for 0.50 mz. It is stored
    /// and sent as a whole number.
    /// </summary>
    private int dispWidthMz100Umz_;
    /// <summary>
    ///検出幅（0.01ｍｚ単位）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DispWidthMz100Umz {
      get { return dispWidthMz100Umz_; }
      set {
        dispWidthMz100Umz_ = value;
      }
    }

    /// <summary>Field number for the "entrance_width_100umz" field.</summary>
    public const int EntranceWidth100UmzFieldNumber = 30;
    private int entranceWidth100Umz_;
    /// <summary>
    ///入射幅（0.01ｍｚ単位）
    ///※0:通常ビニング平均処理 1:デシメーション処理
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EntranceWidth100Umz {
      get { return entranceWidth100Umz_; }
      set {
        entranceWidth100Umz_ = value;
      }
    }

    /// <summary>Field number for the "q1_peak_monit_spectrum_point_per_mz" field.</summary>
    public const int Q1PeakMonitSpectrumPointPerMzFieldNumber = 40;
    private int q1PeakMonitSpectrumPointPerMz_;
    /// <summary>
    ///Ｑ１ピークモニタ点数（１ｍｚ当たりのデータ点数）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1PeakMonitSpectrumPointPerMz {
      get { return q1PeakMonitSpectrumPointPerMz_; }
      set {
        q1PeakMonitSpectrumPointPerMz_ = value;
      }
    }

    /// <summary>Field number for the "smoothing_mehod" field.</summary>
    public const int SmoothingMehodFieldNumber = 50;
    /// <summary>
    /// The setter accepts any int. The 0 to 5 range in the doc comment is not enforced here.
    /// </summary>
    private int smoothingMehod_;
    /// <summary>
    ///指定値：0～5（スムージング処理は、付録Ｅ．１．（２）参照）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SmoothingMehod {
      get { return smoothingMehod_; }
      set {
        smoothingMehod_ = value;
      }
    }

    /// <summary>Field number for the "smoothing_point" field.</summary>
    public const int SmoothingPointFieldNumber = 60;
    private int smoothingPoint_;
    /// <summary>
    ///例：3（pn1:XXX.0,pn2:XXX.0,pn3:XXX.0）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SmoothingPoint {
      get { return smoothingPoint_; }
      set {
        smoothingPoint_ = value;
      }
    }

    /// <summary>Field number for the "q1_peak_detect_threshold_percent" field.</summary>
    public const int Q1PeakDetectThresholdPercentFieldNumber = 70;
    /// <summary>
    /// Stored as a whole-number percentage. Nothing here limits it to 0–100.
    /// </summary>
    private int q1PeakDetectThresholdPercent_;
    /// <summary>
    ///Ｑ１ピーク検出スレッショルド（ノイズ強度の基準スレッショルドレベルに対する足切り強度の%）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1PeakDetectThresholdPercent {
      get { return q1PeakDetectThresholdPercent_; }
      set {
        q1PeakDetectThresholdPercent_ = value;
      }
    }

    /// <summary>Field number for the "q1_minimum_peak_width" field.</summary>
    public const int Q1MinimumPeakWidthFieldNumber = 80;
    private int q1MinimumPeakWidth_;
    /// <summary>
    ///Ｑ１ピーク検出最小幅
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1MinimumPeakWidth {
      get { return q1MinimumPeakWidth_; }
      set {
        q1MinimumPeakWidth_ = value;
      }
    }

    /// <summary>Field number for the "q1_peak_end_intensity_rate_percent" field.</summary>
    public const int Q1PeakEndIntensityRatePercentFieldNumber = 90;
    private int q1PeakEndIntensityRatePercent_;
    /// <summary>
    ///ピーク終端の強度割合（％）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1PeakEndIntensityRatePercent {
      get { return q1PeakEndIntensityRatePercent_; }
      set {
        q1PeakEndIntensityRatePercent_ = value;
      }
    }

    /// <summary>Field number for the "pulser_injection_times_ms_and_msms" field.</summary>
    public const int PulserInjectionTimesMsAndMsmsFieldNumber = 100;
    private int pulserInjectionTimesMsAndMsms_;
    /// <summary>
    ///ＭＳ・ＭＳ／ＭＳスキャン時のパルス注入回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PulserInjectionTimesMsAndMsms {
      get { return pulserInjectionTimesMsAndMsms_; }
      set {
        pulserInjectionTimesMsAndMsms_ = value;
      }
    }

    /// <summary>Field number for the "pulser_injection_times_q1_scan" field.</summary>
    public const int PulserInjectionTimesQ1ScanFieldNumber = 110;
    private int pulserInjectionTimesQ1Scan_;
    /// <summary>
    ///Ｑ１スキャン時のパルス注入回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PulserInjectionTimesQ1Scan {
      get { return pulserInjectionTimesQ1Scan_; }
      set {
        pulserInjectionTimesQ1Scan_ = value;
      }
    }

    /// <summary>Field number for the "noise_threshold_standard_deviation_positive" field.</summary>
    public const int NoiseThresholdStandardDeviationPositiveFieldNumber = 120;
    private int noiseThresholdStandardDeviationPositive_;
    /// <summary>
    ///イオン検出時のノイズスレッショルド（標準偏差の正の利得）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NoiseThresholdStandardDeviationPositive {
      get { return noiseThresholdStandardDeviationPositive_; }
      set {
        noiseThresholdStandardDeviationPositive_ = value;
      }
    }

    /// <summary>Field number for the "noise_threshold_standard_deviation_negative" field.</summary>
    public const int NoiseThresholdStandardDeviationNegativeFieldNumber = 130;
    private int noiseThresholdStandardDeviationNegative_;
    /// <summary>
    ///ノイズ検出時のノイズスレッショルド（標準偏差の負の利得）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NoiseThresholdStandardDeviationNegative {
      get { return noiseThresholdStandardDeviationNegative_; }
      set {
        noiseThresholdStandardDeviationNegative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument of another type into null, and the typed overload reports
      // null as not equal.
      return Equals(other as ExtendedParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExtendedParam other) {
      // Null is never equal. The same reference returns true at once, without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all thirteen fields by value, and the first difference ends the check.
      if (Q1SpectrumPointPerMz != other.Q1SpectrumPointPerMz) return false;
      if (DispWidthMz100Umz != other.DispWidthMz100Umz) return false;
      if (EntranceWidth100Umz != other.EntranceWidth100Umz) return false;
      if (Q1PeakMonitSpectrumPointPerMz != other.Q1PeakMonitSpectrumPointPerMz) return false;
      if (SmoothingMehod != other.SmoothingMehod) return false;
      if (SmoothingPoint != other.SmoothingPoint) return false;
      if (Q1PeakDetectThresholdPercent != other.Q1PeakDetectThresholdPercent) return false;
      if (Q1MinimumPeakWidth != other.Q1MinimumPeakWidth) return false;
      if (Q1PeakEndIntensityRatePercent != other.Q1PeakEndIntensityRatePercent) return false;
      if (PulserInjectionTimesMsAndMsms != other.PulserInjectionTimesMsAndMsms) return false;
      if (PulserInjectionTimesQ1Scan != other.PulserInjectionTimesQ1Scan) return false;
      if (NoiseThresholdStandardDeviationPositive != other.NoiseThresholdStandardDeviationPositive) return false;
      if (NoiseThresholdStandardDeviationNegative != other.NoiseThresholdStandardDeviationNegative) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field. An int hashes to its own value,
      // so with only SmoothingMehod = 3 and SmoothingPoint = 5 set the result is 1 ^ 3 ^ 5 = 7.
      // Leaving out zeros does not break equal-objects-equal-hashes, because a zero would add
      // nothing. Different objects can still collide: swapping those two values gives 7 again.
      int hash = 1;
      if (Q1SpectrumPointPerMz != 0) hash ^= Q1SpectrumPointPerMz.GetHashCode();
      if (DispWidthMz100Umz != 0) hash ^= DispWidthMz100Umz.GetHashCode();
      if (EntranceWidth100Umz != 0) hash ^= EntranceWidth100Umz.GetHashCode();
      if (Q1PeakMonitSpectrumPointPerMz != 0) hash ^= Q1PeakMonitSpectrumPointPerMz.GetHashCode();
      if (SmoothingMehod != 0) hash ^= SmoothingMehod.GetHashCode();
      if (SmoothingPoint != 0) hash ^= SmoothingPoint.GetHashCode();
      if (Q1PeakDetectThresholdPercent != 0) hash ^= Q1PeakDetectThresholdPercent.GetHashCode();
      if (Q1MinimumPeakWidth != 0) hash ^= Q1MinimumPeakWidth.GetHashCode();
      if (Q1PeakEndIntensityRatePercent != 0) hash ^= Q1PeakEndIntensityRatePercent.GetHashCode();
      if (PulserInjectionTimesMsAndMsms != 0) hash ^= PulserInjectionTimesMsAndMsms.GetHashCode();
      if (PulserInjectionTimesQ1Scan != 0) hash ^= PulserInjectionTimesQ1Scan.GetHashCode();
      if (NoiseThresholdStandardDeviationPositive != 0) hash ^= NoiseThresholdStandardDeviationPositive.GetHashCode();
      if (NoiseThresholdStandardDeviationNegative != 0) hash ^= NoiseThresholdStandardDeviationNegative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Formats the message as JSON text through the protobuf library's diagnostic formatter, for
      // logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is written only when non-zero, as a tag followed by the value as a varint, in
      // field-number order. The tag is field number × 8 + wire type 0, so field 10 gives 80, which
      // fits in one byte.
      if (Q1SpectrumPointPerMz != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Q1SpectrumPointPerMz);
      }
      if (DispWidthMz100Umz != 0) {
        // Tag 160 (field 20 × 8) is above 127, so its varint takes two bytes. The low seven bits
        // (32) plus the continuation bit (128) make 160, and 160 / 128 = 1 makes the second byte.
        output.WriteRawTag(160, 1);
        output.WriteInt32(DispWidthMz100Umz);
      }
      if (EntranceWidth100Umz != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(EntranceWidth100Umz);
      }
      if (Q1PeakMonitSpectrumPointPerMz != 0) {
        // Field 40 gives tag 320. The low seven bits are 64, and adding the continuation bit gives
        // 192; 320 / 128 = 2 is the second byte, hence (192, 2).
        output.WriteRawTag(192, 2);
        output.WriteInt32(Q1PeakMonitSpectrumPointPerMz);
      }
      if (SmoothingMehod != 0) {
        output.WriteRawTag(144, 3);
        output.WriteInt32(SmoothingMehod);
      }
      if (SmoothingPoint != 0) {
        output.WriteRawTag(224, 3);
        output.WriteInt32(SmoothingPoint);
      }
      if (Q1PeakDetectThresholdPercent != 0) {
        output.WriteRawTag(176, 4);
        output.WriteInt32(Q1PeakDetectThresholdPercent);
      }
      if (Q1MinimumPeakWidth != 0) {
        output.WriteRawTag(128, 5);
        output.WriteInt32(Q1MinimumPeakWidth);
      }
      if (Q1PeakEndIntensityRatePercent != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(Q1PeakEndIntensityRatePercent);
      }
      if (PulserInjectionTimesMsAndMsms != 0) {
        output.WriteRawTag(160, 6);
        output.WriteInt32(PulserInjectionTimesMsAndMsms);
      }
      if (PulserInjectionTimesQ1Scan != 0) {
        output.WriteRawTag(240, 6);
        output.WriteInt32(PulserInjectionTimesQ1Scan);
      }
      if (NoiseThresholdStandardDeviationPositive != 0) {
        output.WriteRawTag(192, 7);
        output.WriteInt32(NoiseThresholdStandardDeviationPositive);
      }
      if (NoiseThresholdStandardDeviationNegative != 0) {
        // Field 130 gives tag 1040. 1040 mod 128 = 16, and 16 + 128 = 144; 1040 / 128 = 8, hence
        // (144, 8).
        output.WriteRawTag(144, 8);
        output.WriteInt32(NoiseThresholdStandardDeviationNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, with the same zero checks. Each added constant is the byte
      // length of the raw tag written there: 1 for tag 80 and 2 for every other field.
      int size = 0;
      if (Q1SpectrumPointPerMz != 0) {
        // ComputeInt32Size returns the varint length of the value. For example, 300 needs 2 bytes,
        // so this adds 3. A negative value is sign-extended to 64 bits and always takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Q1SpectrumPointPerMz);
      }
      if (DispWidthMz100Umz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DispWidthMz100Umz);
      }
      if (EntranceWidth100Umz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EntranceWidth100Umz);
      }
      if (Q1PeakMonitSpectrumPointPerMz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1PeakMonitSpectrumPointPerMz);
      }
      if (SmoothingMehod != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SmoothingMehod);
      }
      if (SmoothingPoint != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SmoothingPoint);
      }
      if (Q1PeakDetectThresholdPercent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1PeakDetectThresholdPercent);
      }
      if (Q1MinimumPeakWidth != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1MinimumPeakWidth);
      }
      if (Q1PeakEndIntensityRatePercent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1PeakEndIntensityRatePercent);
      }
      if (PulserInjectionTimesMsAndMsms != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserInjectionTimesMsAndMsms);
      }
      if (PulserInjectionTimesQ1Scan != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserInjectionTimesQ1Scan);
      }
      if (NoiseThresholdStandardDeviationPositive != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(NoiseThresholdStandardDeviationPositive);
      }
      if (NoiseThresholdStandardDeviationNegative != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(NoiseThresholdStandardDeviationNegative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExtendedParam other) {
      // A null source is ignored rather than raising an error.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can set a field but never clear it back to 0.
      // To reset a field, assign the property directly.
      if (other.Q1SpectrumPointPerMz != 0) {
        Q1SpectrumPointPerMz = other.Q1SpectrumPointPerMz;
      }
      if (other.DispWidthMz100Umz != 0) {
        DispWidthMz100Umz = other.DispWidthMz100Umz;
      }
      if (other.EntranceWidth100Umz != 0) {
        EntranceWidth100Umz = other.EntranceWidth100Umz;
      }
      if (other.Q1PeakMonitSpectrumPointPerMz != 0) {
        Q1PeakMonitSpectrumPointPerMz = other.Q1PeakMonitSpectrumPointPerMz;
      }
      if (other.SmoothingMehod != 0) {
        SmoothingMehod = other.SmoothingMehod;
      }
      if (other.SmoothingPoint != 0) {
        SmoothingPoint = other.SmoothingPoint;
      }
      if (other.Q1PeakDetectThresholdPercent != 0) {
        Q1PeakDetectThresholdPercent = other.Q1PeakDetectThresholdPercent;
      }
      if (other.Q1MinimumPeakWidth != 0) {
        Q1MinimumPeakWidth = other.Q1MinimumPeakWidth;
      }
      if (other.Q1PeakEndIntensityRatePercent != 0) {
        Q1PeakEndIntensityRatePercent = other.Q1PeakEndIntensityRatePercent;
      }
      if (other.PulserInjectionTimesMsAndMsms != 0) {
        PulserInjectionTimesMsAndMsms = other.PulserInjectionTimesMsAndMsms;
      }
      if (other.PulserInjectionTimesQ1Scan != 0) {
        PulserInjectionTimesQ1Scan = other.PulserInjectionTimesQ1Scan;
      }
      if (other.NoiseThresholdStandardDeviationPositive != 0) {
        NoiseThresholdStandardDeviationPositive = other.NoiseThresholdStandardDeviationPositive;
      }
      if (other.NoiseThresholdStandardDeviationNegative != 0) {
        NoiseThresholdStandardDeviationNegative = other.NoiseThresholdStandardDeviationNegative;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
      // order, and a field seen twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any unlisted tag is skipped and its data dropped, so input from a schema with more
          // fields still parses. This includes a known field number sent with another wire type.
          default:
            input.SkipLastField();
            break;
          case 80: {
            Q1SpectrumPointPerMz = input.ReadInt32();
            break;
          }
          // Case labels are whole tag values, field number × 8. The 160 here is the same tag that
          // WriteTo emits as the bytes (160, 1).
          case 160: {
            DispWidthMz100Umz = input.ReadInt32();
            break;
          }
          case 240: {
            EntranceWidth100Umz = input.ReadInt32();
            break;
          }
          // 320 = 40 × 8, matching the (192, 2) bytes written for this field.
          case 320: {
            Q1PeakMonitSpectrumPointPerMz = input.ReadInt32();
            break;
          }
          case 400: {
            SmoothingMehod = input.ReadInt32();
            break;
          }
          case 480: {
            SmoothingPoint = input.ReadInt32();
            break;
          }
          case 560: {
            Q1PeakDetectThresholdPercent = input.ReadInt32();
            break;
          }
          case 640: {
            Q1MinimumPeakWidth = input.ReadInt32();
            break;
          }
          case 720: {
            Q1PeakEndIntensityRatePercent = input.ReadInt32();
            break;
          }
          case 800: {
            PulserInjectionTimesMsAndMsms = input.ReadInt32();
            break;
          }
          case 880: {
            PulserInjectionTimesQ1Scan = input.ReadInt32();
            break;
          }
          case 960: {
            NoiseThresholdStandardDeviationPositive = input.ReadInt32();
            break;
          }
          // 1040 = 130 × 8 is the highest field number in this message.
          case 1040: {
            NoiseThresholdStandardDeviationNegative = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion
