/*
 * Defines two protobuf message classes: one carrying a leak check parameter set of scalar settings
 * plus a list of unsigned m/z values, and one carrying a leak check outcome with a version number,
 * three enums and a float. Each class can clone, compare, hash, print itself as diagnostic JSON,
 * compute its encoded size, write itself, and fill itself from a stream or from another instance.
 * When serializing, the size is worked out from the same field tests that WriteTo uses. Parsing
 * goes through the static Parser, which creates an empty instance and feeds it the input through
 * MergeFrom(CodedInputStream). Any field left at its default value is treated as absent: it is not
 * written, not merged and not hashed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Messages
  /// <summary>
  ///모드별 Leak Check 파라미터
  /// </summary>
  public sealed class LeakCheckParameterDataMSNT : pb::IMessage<LeakCheckParameterDataMSNT> {
    /// <summary>
    /// Shared static parser whose factory yields a blank instance for each parse, so every parsed
    /// message starts from all-default fields before the input is merged in.
    /// </summary>
    private static readonly pb::MessageParser<LeakCheckParameterDataMSNT> _parser = new pb::MessageParser<LeakCheckParameterDataMSNT>(() => new LeakCheckParameterDataMSNT());
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents in place; only the
    /// copy constructor can swap in another list instance.
    /// </summary>
    private readonly pbc::RepeatedField<uint> mzList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeakCheckParameterDataMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the file descriptor's message list. It has to stay in step with the message
      // order held by MIVILIAFirmwareOtherInformationReflection.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareOtherInformationReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakCheckParameterDataMSNT() {
    }

    /// <summary>
    /// Scalars are copied by value and the m/z list is cloned, so adding to or removing from the
    /// copy's list leaves the source message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakCheckParameterDataMSNT(LeakCheckParameterDataMSNT other) : this() {
      isLeakCheckOn_ = other.isLeakCheckOn_;
      retryNumber_ = other.retryNumber_;
      voltageTableNo_ = other.voltageTableNo_;
      countPerDa_ = other.countPerDa_;
      repeatCount_ = other.repeatCount_;
      acquisitionCount_ = other.acquisitionCount_;
      mzList_ = other.mzList_.Clone();
      mzWidth10Mu_ = other.mzWidth10Mu_;
      detStartVolKV_ = other.detStartVolKV_;
      detEndVolKV_ = other.detEndVolKV_;
      detPitchWidthKV_ = other.detPitchWidthKV_;
      detFinIntensity_ = other.detFinIntensity_;
      waitTimeSec_ = other.waitTimeSec_;
      intensityRatio_ = other.intensityRatio_;
      peakUndetectedIntensity_ = other.peakUndetectedIntensity_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakCheckParameterDataMSNT Clone() {
      return new LeakCheckParameterDataMSNT(this);
    }

    /// <summary>Field number for the "is_leak_check_on" field.</summary>
    public const int IsLeakCheckOnFieldNumber = 10;
    /// <summary>
    /// Like every scalar field below, this starts at its type default (false, 0 or 0F), and that
    /// default is the value the serializer treats as unset.
    /// </summary>
    private bool isLeakCheckOn_;
    /// <summary>
    ///Global Leak Check Enable
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLeakCheckOn {
      get { return isLeakCheckOn_; }
      set {
        isLeakCheckOn_ = value;
      }
    }

    /// <summary>Field number for the "retry_number" field.</summary>
    public const int RetryNumberFieldNumber = 20;
    private uint retryNumber_;
    /// <summary>
    ///Retry Number
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RetryNumber {
      get { return retryNumber_; }
      set {
        retryNumber_ = value;
      }
    }

    /// <summary>Field number for the "voltage_table_no" field.</summary>
    public const int VoltageTableNoFieldNumber = 30;
    private uint voltageTableNo_;
    /// <summary>
    ///Table Number for Detector Voltage Setting
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VoltageTableNo {
      get { return voltageTableNo_; }
      set {
        voltageTableNo_ = value;
      }
    }

    /// <summary>Field number for the "count_per_da" field.</summary>
    public const int CountPerDaFieldNumber = 40;
    private uint countPerDa_;
    /// <summary>
    ///Leak Ions Count per Dalton
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CountPerDa {
      get { return countPerDa_; }
      set {
        countPerDa_ = value;
      }
    }

    /// <summary>Field number for the "repeat_count" field.</summary>
    public const int RepeatCountFieldNumber = 50;
    private uint repeatCount_;
    /// <summary>
    ///Repeat Measurement Count for 1 Leak Check
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RepeatCount {
      get { return repeatCount_; }
      set {
        repeatCount_ = value;
      }
    }

    /// <summary>Field number for the "acquistion_count" field.</summary>
    public const int AcquisitionCountFieldNumber = 60;
    private uint acquisitionCount_;
    /// <summary>
    ///Acquisition Count Repeat for Repeat Count
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AcquisitionCount {
      get { return acquisitionCount_; }
      set {
        acquisitionCount_ = value;
      }
    }

    /// <summary>Field number for the "mz_list" field.</summary>
    public const int MzListFieldNumber = 70;
    /// <summary>
    /// The codec's tag 562 is (70 &lt;&lt; 3) | 2, the length-delimited wire type, so WriteTo emits
    /// the whole list as one packed block and writes nothing when the list is empty.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_mzList_codec
        = pb::FieldCodec.ForUInt32(562);
    /// <summary>
    ///Leak Check m/z List
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> MzList {
      get { return mzList_; }
    }

    /// <summary>Field number for the "mz_width_10mu" field.</summary>
    public const int MzWidth10MuFieldNumber = 80;
    private uint mzWidth10Mu_;
    /// <summary>
    ///Leak Check m/z Range (x10 mu)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzWidth10Mu {
      get { return mzWidth10Mu_; }
      set {
        mzWidth10Mu_ = value;
      }
    }

    /// <summary>Field number for the "det_start_vol_kV" field.</summary>
    public const int DetStartVolKVFieldNumber = 110;
    private float detStartVolKV_;
    /// <summary>
    ///Leak Check Detector Start Voltage
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DetStartVolKV {
      get { return detStartVolKV_; }
      set {
        detStartVolKV_ = value;
      }
    }

    /// <summary>Field number for the "det_end_vol_kV" field.</summary>
    public const int DetEndVolKVFieldNumber = 120;
    private float detEndVolKV_;
    /// <summary>
    ///Leak Check Detector End Voltage
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DetEndVolKV {
      get { return detEndVolKV_; }
      set {
        detEndVolKV_ = value;
      }
    }

    /// <summary>Field number for the "det_pitch_width_kV" field.</summary>
    public const int DetPitchWidthKVFieldNumber = 130;
    private float detPitchWidthKV_;
    /// <summary>
    ///Leak Check Detector Voltage Pitch
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DetPitchWidthKV {
      get { return detPitchWidthKV_; }
      set {
        detPitchWidthKV_ = value;
      }
    }

    /// <summary>Field number for the "det_fin_intensity" field.</summary>
    public const int DetFinIntensityFieldNumber = 140;
    private uint detFinIntensity_;
    /// <summary>
    ///Leak Check Detect Final Intensity
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetFinIntensity {
      get { return detFinIntensity_; }
      set {
        detFinIntensity_ = value;
      }
    }

    /// <summary>Field number for the "wait_time_sec" field.</summary>
    public const int WaitTimeSecFieldNumber = 150;
    private uint waitTimeSec_;
    /// <summary>
    ///Leak Check Wait
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WaitTimeSec {
      get { return waitTimeSec_; }
      set {
        waitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "intensity_ratio" field.</summary>
    public const int IntensityRatioFieldNumber = 90;
    /// <summary>
    /// Field number 90 falls between MzWidth10Mu (80) and DetStartVolKV (110), so WriteTo emits
    /// this value right after the m/z width even though the property is declared later.
    /// </summary>
    private float intensityRatio_;
    /// <summary>
    ///Retry Intensity Ratio
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float IntensityRatio {
      get { return intensityRatio_; }
      set {
        intensityRatio_ = value;
      }
    }

    /// <summary>Field number for the "peak_undetected_intensity" field.</summary>
    public const int PeakUndetectedIntensityFieldNumber = 100;
    /// <summary>
    /// Field 100 is written after IntensityRatio and before the detector voltages, following
    /// field-number order rather than declaration order.
    /// </summary>
    private uint peakUndetectedIntensity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakUndetectedIntensity {
      get { return peakUndetectedIntensity_; }
      set {
        peakUndetectedIntensity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeakCheckParameterDataMSNT);
    }

    /// <summary>
    /// Compares field by field and returns false at the first difference; the m/z list must hold
    /// the same values in the same order. A null argument gives false, and the same reference gives
    /// true without checking any fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeakCheckParameterDataMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsLeakCheckOn != other.IsLeakCheckOn) return false;
      if (RetryNumber != other.RetryNumber) return false;
      if (VoltageTableNo != other.VoltageTableNo) return false;
      if (CountPerDa != other.CountPerDa) return false;
      if (RepeatCount != other.RepeatCount) return false;
      if (AcquisitionCount != other.AcquisitionCount) return false;
      if(!mzList_.Equals(other.mzList_)) return false;
      if (MzWidth10Mu != other.MzWidth10Mu) return false;
      if (DetStartVolKV != other.DetStartVolKV) return false;
      if (DetEndVolKV != other.DetEndVolKV) return false;
      if (DetPitchWidthKV != other.DetPitchWidthKV) return false;
      if (DetFinIntensity != other.DetFinIntensity) return false;
      if (WaitTimeSec != other.WaitTimeSec) return false;
      if (IntensityRatio != other.IntensityRatio) return false;
      if (PeakUndetectedIntensity != other.PeakUndetectedIntensity) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that differs from its default, with the list
    /// hash always mixed in. Equal messages have equal fields, so they always produce equal hashes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (IsLeakCheckOn != false) hash ^= IsLeakCheckOn.GetHashCode();
      if (RetryNumber != 0) hash ^= RetryNumber.GetHashCode();
      if (VoltageTableNo != 0) hash ^= VoltageTableNo.GetHashCode();
      if (CountPerDa != 0) hash ^= CountPerDa.GetHashCode();
      if (RepeatCount != 0) hash ^= RepeatCount.GetHashCode();
      if (AcquisitionCount != 0) hash ^= AcquisitionCount.GetHashCode();
      hash ^= mzList_.GetHashCode();
      if (MzWidth10Mu != 0) hash ^= MzWidth10Mu.GetHashCode();
      if (DetStartVolKV != 0F) hash ^= DetStartVolKV.GetHashCode();
      if (DetEndVolKV != 0F) hash ^= DetEndVolKV.GetHashCode();
      if (DetPitchWidthKV != 0F) hash ^= DetPitchWidthKV.GetHashCode();
      if (DetFinIntensity != 0) hash ^= DetFinIntensity.GetHashCode();
      if (WaitTimeSec != 0) hash ^= WaitTimeSec.GetHashCode();
      if (IntensityRatio != 0F) hash ^= IntensityRatio.GetHashCode();
      if (PeakUndetectedIntensity != 0) hash ^= PeakUndetectedIntensity.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message through the protobuf JSON formatter for logs and debugging. It is not
      // meant as a stable exchange format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, and each raw tag is the varint of (field
    /// &lt;&lt; 3) | wire type. For example, RetryNumber is field 20 with varint type 0, giving
    /// 160; since 160 is at least 128 it takes two bytes, 160 and 1. Floats use wire type 5, so
    /// IntensityRatio gives 90*8+5 = 725, written as 213, 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A false flag writes nothing, so the reader's default false stands in for it.
      if (IsLeakCheckOn != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsLeakCheckOn);
      }
      if (RetryNumber != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(RetryNumber);
      }
      if (VoltageTableNo != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(VoltageTableNo);
      }
      if (CountPerDa != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(CountPerDa);
      }
      if (RepeatCount != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(RepeatCount);
      }
      if (AcquisitionCount != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(AcquisitionCount);
      }
      // Writes nothing for an empty list; otherwise writes the tag, the byte length and the packed
      // varints.
      mzList_.WriteTo(output, _repeated_mzList_codec);
      if (MzWidth10Mu != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(MzWidth10Mu);
      }
      if (IntensityRatio != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(IntensityRatio);
      }
      if (PeakUndetectedIntensity != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(PeakUndetectedIntensity);
      }
      if (DetStartVolKV != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(DetStartVolKV);
      }
      if (DetEndVolKV != 0F) {
        output.WriteRawTag(197, 7);
        output.WriteFloat(DetEndVolKV);
      }
      if (DetPitchWidthKV != 0F) {
        output.WriteRawTag(149, 8);
        output.WriteFloat(DetPitchWidthKV);
      }
      if (DetFinIntensity != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(DetFinIntensity);
      }
      if (WaitTimeSec != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(WaitTimeSec);
      }
    }

    /// <summary>
    /// The result must equal the number of bytes WriteTo produces. Field 10 needs a one-byte tag,
    /// and every other field needs two bytes because its field number is 16 or more, which pushes
    /// the tag to 128 or above. The order of the checks differs from WriteTo, but since it only
    /// adds up sizes the total is the same.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsLeakCheckOn != false) {
        // One tag byte (80) plus one byte for the encoded true.
        size += 1 + 1;
      }
      if (RetryNumber != 0) {
        // Two tag bytes plus the varint length of the value: RetryNumber = 5 adds 3 bytes, and
        // RetryNumber = 300 adds 4, since 300 is at least 128 and needs a two-byte varint.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetryNumber);
      }
      if (VoltageTableNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VoltageTableNo);
      }
      if (CountPerDa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CountPerDa);
      }
      if (RepeatCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RepeatCount);
      }
      if (AcquisitionCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AcquisitionCount);
      }
      // Covers the list's tag, length prefix and packed values, and is 0 when the list is empty.
      size += mzList_.CalculateSize(_repeated_mzList_codec);
      if (MzWidth10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzWidth10Mu);
      }
      if (DetStartVolKV != 0F) {
        // Two tag bytes plus a fixed 4-byte float, whatever the value.
        size += 2 + 4;
      }
      if (DetEndVolKV != 0F) {
        size += 2 + 4;
      }
      if (DetPitchWidthKV != 0F) {
        size += 2 + 4;
      }
      if (DetFinIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetFinIntensity);
      }
      if (WaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(WaitTimeSec);
      }
      if (IntensityRatio != 0F) {
        size += 2 + 4;
      }
      if (PeakUndetectedIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakUndetectedIntensity);
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields of other that are not at their default, so a merge can never reset a
    /// field back to false or 0. The m/z list is appended to, not replaced, and a null argument
    /// leaves this instance unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeakCheckParameterDataMSNT other) {
      if (other == null) {
        return;
      }
      if (other.IsLeakCheckOn != false) {
        IsLeakCheckOn = other.IsLeakCheckOn;
      }
      if (other.RetryNumber != 0) {
        RetryNumber = other.RetryNumber;
      }
      if (other.VoltageTableNo != 0) {
        VoltageTableNo = other.VoltageTableNo;
      }
      if (other.CountPerDa != 0) {
        CountPerDa = other.CountPerDa;
      }
      if (other.RepeatCount != 0) {
        RepeatCount = other.RepeatCount;
      }
      if (other.AcquisitionCount != 0) {
        AcquisitionCount = other.AcquisitionCount;
      }
      // Appends without removing duplicates; merging [28, 32] into [28] gives [28, 28, 32].
      mzList_.Add(other.mzList_);
      if (other.MzWidth10Mu != 0) {
        MzWidth10Mu = other.MzWidth10Mu;
      }
      if (other.DetStartVolKV != 0F) {
        DetStartVolKV = other.DetStartVolKV;
      }
      if (other.DetEndVolKV != 0F) {
        DetEndVolKV = other.DetEndVolKV;
      }
      if (other.DetPitchWidthKV != 0F) {
        DetPitchWidthKV = other.DetPitchWidthKV;
      }
      if (other.DetFinIntensity != 0) {
        DetFinIntensity = other.DetFinIntensity;
      }
      if (other.WaitTimeSec != 0) {
        WaitTimeSec = other.WaitTimeSec;
      }
      if (other.IntensityRatio != 0F) {
        IntensityRatio = other.IntensityRatio;
      }
      if (other.PeakUndetectedIntensity != 0) {
        PeakUndetectedIntensity = other.PeakUndetectedIntensity;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. A scalar that appears more than once
    /// keeps its last value. Unrecognized tags are skipped and discarded, so writing the message
    /// back out drops them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each case label is (field << 3) | wire type: 80 is field 10 with varint type 0.
          case 80: {
            IsLeakCheckOn = input.ReadBool();
            break;
          }
          case 160: {
            RetryNumber = input.ReadUInt32();
            break;
          }
          case 240: {
            VoltageTableNo = input.ReadUInt32();
            break;
          }
          case 320: {
            CountPerDa = input.ReadUInt32();
            break;
          }
          case 400: {
            RepeatCount = input.ReadUInt32();
            break;
          }
          case 480: {
            AcquisitionCount = input.ReadUInt32();
            break;
          }
          // Accepts both encodings of the list: 562 is the packed, length-delimited form, and 560
          // = (70 << 3) | 0 is a single unpacked varint. Both append to the list.
          case 562:
          case 560: {
            mzList_.AddEntriesFrom(input, _repeated_mzList_codec);
            break;
          }
          case 640: {
            MzWidth10Mu = input.ReadUInt32();
            break;
          }
          // 725 = (90 << 3) | 5, a fixed 32-bit float.
          case 725: {
            IntensityRatio = input.ReadFloat();
            break;
          }
          case 800: {
            PeakUndetectedIntensity = input.ReadUInt32();
            break;
          }
          // 885 = (110 << 3) | 5; the other float cases, 965 and 1045, follow the same rule for
          // fields 120 and 130.
          case 885: {
            DetStartVolKV = input.ReadFloat();
            break;
          }
          case 965: {
            DetEndVolKV = input.ReadFloat();
            break;
          }
          case 1045: {
            DetPitchWidthKV = input.ReadFloat();
            break;
          }
          // 1120 = (140 << 3) | 0, a varint, and 1200 below is field 150.
          case 1120: {
            DetFinIntensity = input.ReadUInt32();
            break;
          }
          case 1200: {
            WaitTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///Leak Check 결과
  /// </summary>
  public sealed class LeakCheckResultMSNT : pb::IMessage<LeakCheckResultMSNT> {
    /// <summary>
    /// Shared static parser; each parse starts from an instance whose enums hold their initializer
    /// values.
    /// </summary>
    private static readonly pb::MessageParser<LeakCheckResultMSNT> _parser = new pb::MessageParser<LeakCheckResultMSNT>(() => new LeakCheckResultMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeakCheckResultMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the file descriptor's message list. It has to stay in step with the message
      // order held by MIVILIAFirmwareOtherInformationReflection.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareOtherInformationReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakCheckResultMSNT() {
    }

    /// <summary>
    /// All five fields are value types, so copying them field by field gives a fully independent
    /// instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakCheckResultMSNT(LeakCheckResultMSNT other) : this() {
      leakCheckResultVersion_ = other.leakCheckResultVersion_;
      result_ = other.result_;
      failReason_ = other.failReason_;
      intensityRation_ = other.intensityRation_;
      usedTableNumber_ = other.usedTableNumber_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakCheckResultMSNT Clone() {
      return new LeakCheckResultMSNT(this);
    }

    /// <summary>Field number for the "leak_check_result_version" field.</summary>
    public const int LeakCheckResultVersionFieldNumber = 10;
    private uint leakCheckResultVersion_;
    /// <summary>
    ///Leak Check Result Parameter Version
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LeakCheckResultVersion {
      get { return leakCheckResultVersion_; }
      set {
        leakCheckResultVersion_ = value;
      }
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 20;
    /// <summary>
    /// This initializer value counts as unset: WriteTo skips it, MergeFrom ignores it and
    /// GetHashCode leaves it out. An explicitly assigned Init therefore reads back the same as one
    /// never set.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.LeakCheckResultType result_ = global::Calvetix.MIVILIA.Device.LeakCheckResultType.Init;
    /// <summary>
    ///Leak Check Result
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.LeakCheckResultType Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>Field number for the "fail_reason" field.</summary>
    public const int FailReasonFieldNumber = 30;
    /// <summary>
    /// Same rule as Result: when FailReason is Nothing, no bytes are written for it.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.LeakCheckFailReason failReason_ = global::Calvetix.MIVILIA.Device.LeakCheckFailReason.Nothing;
    /// <summary>
    ///Leak Check 실패 이유
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.LeakCheckFailReason FailReason {
      get { return failReason_; }
      set {
        failReason_ = value;
      }
    }

    /// <summary>Field number for the "intensity_ration" field.</summary>
    public const int IntensityRationFieldNumber = 40;
    /// <summary>
    /// Float field 40: its tag is 40*8+5 = 325, written as the two bytes 197, 2.
    /// </summary>
    private float intensityRation_;
    /// <summary>
    ///Retry Intensitiy Ratio
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float IntensityRation {
      get { return intensityRation_; }
      set {
        intensityRation_ = value;
      }
    }

    /// <summary>Field number for the "used_table_number" field.</summary>
    public const int UsedTableNumberFieldNumber = 50;
    /// <summary>
    /// VacuumReady, the initializer value, is the one treated as unset, so a result that used that
    /// table does not serialize this field.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT usedTableNumber_ = global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT.VacuumReady;
    /// <summary>
    ///Leak Check Result에서 사용된 Parameter Table Number
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT UsedTableNumber {
      get { return usedTableNumber_; }
      set {
        usedTableNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeakCheckResultMSNT);
    }

    /// <summary>
    /// Compares the five fields in declaration order and stops at the first mismatch; null gives
    /// false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeakCheckResultMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LeakCheckResultVersion != other.LeakCheckResultVersion) return false;
      if (Result != other.Result) return false;
      if (FailReason != other.FailReason) return false;
      if (IntensityRation != other.IntensityRation) return false;
      if (UsedTableNumber != other.UsedTableNumber) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs only the fields that differ from their defaults into a starting value of 1, so a
      // fresh instance always hashes to 1.
      int hash = 1;
      if (LeakCheckResultVersion != 0) hash ^= LeakCheckResultVersion.GetHashCode();
      if (Result != global::Calvetix.MIVILIA.Device.LeakCheckResultType.Init) hash ^= Result.GetHashCode();
      if (FailReason != global::Calvetix.MIVILIA.Device.LeakCheckFailReason.Nothing) hash ^= FailReason.GetHashCode();
      if (IntensityRation != 0F) hash ^= IntensityRation.GetHashCode();
      if (UsedTableNumber != global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT.VacuumReady) hash ^= UsedTableNumber.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Enums are written as varints of their integer value. The version uses the one-byte tag 80
    /// because its field number, 10, is below 16.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (LeakCheckResultVersion != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(LeakCheckResultVersion);
      }
      if (Result != global::Calvetix.MIVILIA.Device.LeakCheckResultType.Init) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Result);
      }
      if (FailReason != global::Calvetix.MIVILIA.Device.LeakCheckFailReason.Nothing) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) FailReason);
      }
      if (IntensityRation != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(IntensityRation);
      }
      if (UsedTableNumber != global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT.VacuumReady) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) UsedTableNumber);
      }
    }

    /// <summary>
    /// The version has a one-byte tag, and every other field has two. Enum sizes come from the
    /// varint size of the enum cast to int, and the float is a fixed 4 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LeakCheckResultVersion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LeakCheckResultVersion);
      }
      if (Result != global::Calvetix.MIVILIA.Device.LeakCheckResultType.Init) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (FailReason != global::Calvetix.MIVILIA.Device.LeakCheckFailReason.Nothing) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FailReason);
      }
      if (IntensityRation != 0F) {
        size += 2 + 4;
      }
      if (UsedTableNumber != global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT.VacuumReady) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) UsedTableNumber);
      }
      return size;
    }

    /// <summary>
    /// Copies only non-default fields from other, so a merge cannot put an enum back to its
    /// initializer value or the version back to 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeakCheckResultMSNT other) {
      if (other == null) {
        return;
      }
      if (other.LeakCheckResultVersion != 0) {
        LeakCheckResultVersion = other.LeakCheckResultVersion;
      }
      if (other.Result != global::Calvetix.MIVILIA.Device.LeakCheckResultType.Init) {
        Result = other.Result;
      }
      if (other.FailReason != global::Calvetix.MIVILIA.Device.LeakCheckFailReason.Nothing) {
        FailReason = other.FailReason;
      }
      if (other.IntensityRation != 0F) {
        IntensityRation = other.IntensityRation;
      }
      if (other.UsedTableNumber != global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT.VacuumReady) {
        UsedTableNumber = other.UsedTableNumber;
      }
    }

    /// <summary>
    /// Enum cases assign the backing fields directly with a cast, so any integer read from the wire
    /// is stored, even one with no matching enum member.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            LeakCheckResultVersion = input.ReadUInt32();
            break;
          }
          case 160: {
            result_ = (global::Calvetix.MIVILIA.Device.LeakCheckResultType) input.ReadEnum();
            break;
          }
          case 240: {
            failReason_ = (global::Calvetix.MIVILIA.Device.LeakCheckFailReason) input.ReadEnum();
            break;
          }
          // 325 = (40 << 3) | 5, the fixed 32-bit float for IntensityRation.
          case 325: {
            IntensityRation = input.ReadFloat();
            break;
          }
          case 400: {
            usedTableNumber_ = (global::Calvetix.MIVILIA.Device.LeakCheckParameterTableNumberMSNT) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
