/*
 * Defines two protobuf message types for a tuning peak profile. The outer message carries five
 * unsigned settings and a list of entries. Each entry carries mass values, an intensity list, two
 * doubles, a resolution, a maximum intensity and a nested peak list. Each type serializes through
 * CalculateSize and WriteTo, parses through its static Parser (an empty instance fed to
 * MergeFrom(CodedInputStream)), and combines with another instance through MergeFrom(other). The
 * outer parse hands each tag 482 to the entry parser, so entries nest inside the profile on the
 * wire. Zero scalars are skipped throughout, so zero and unset cannot be told apart.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {
  /// <summary>
  /// Message holding the scan settings of one tuning peak profile plus one
  /// MIVILIATuningPeakProfileData entry per measured mass. Scalar fields at zero are treated as unset:
  /// they are never written and never copied by MergeFrom.
  /// </summary>
  public sealed class MIVILIATuningPeakProfile : pb::IMessage<MIVILIATuningPeakProfile> {
    /// <summary>
    /// The factory makes an empty instance that parsing then fills through
    /// MergeFrom(CodedInputStream), so every parsed message starts with all scalars at zero and
    /// empty lists.
    /// </summary>
    private static readonly pb::MessageParser<MIVILIATuningPeakProfile> _parser = new pb::MessageParser<MIVILIATuningPeakProfile>(() => new MIVILIATuningPeakProfile());

    /// <summary>
    /// Field number for the "pts_amu" field.
    /// </summary>
    public const int PtsAmuFieldNumber = 10;
    /// <summary>
    /// The wire tag is 80, which is 10 &lt;&lt; 3 with varint wire type 0, and it fits in one byte.
    /// </summary>
    private uint ptsAmu_;

    /// <summary>
    /// Field number for the "repeat" field.
    /// </summary>
    public const int RepeatFieldNumber = 20;
    /// <summary>
    /// The tag 160 (20 &lt;&lt; 3) needs two varint bytes, 160 then 1, which is why WriteTo passes
    /// two raw bytes and CalculateSize adds 2 for this field.
    /// </summary>
    private uint repeat_;

    /// <summary>
    /// Field number for the "speed" field.
    /// </summary>
    public const int SpeedFieldNumber = 30;
    private uint speed_;

    /// <summary>
    /// Field number for the "acc" field.
    /// </summary>
    public const int AccFieldNumber = 40;
    /// <summary>
    /// The tag 320 (40 &lt;&lt; 3) is written as the varint bytes 192, 2: the low seven bits give
    /// 64, plus the continuation bit 128 this makes 192, and 320 &gt;&gt; 7 gives 2.
    /// </summary>
    private uint acc_;

    /// <summary>
    /// Field number for the "baselevel" field.
    /// </summary>
    public const int BaselevelFieldNumber = 50;
    /// <summary>
    /// The tag 400 (50 &lt;&lt; 3) is written as 144, 3 by the same varint split.
    /// </summary>
    private uint baselevel_;

    /// <summary>
    /// Field number for the "peak_profile_data" field.
    /// </summary>
    public const int PeakProfileDataFieldNumber = 60;
    /// <summary>
    /// 482 is 60 &lt;&lt; 3 | 2, where wire type 2 marks a length-delimited embedded message; each
    /// entry is written as this tag, its length, then its bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIATuningPeakProfileData> _repeated_peakProfileData_codec
        = pb::FieldCodec.ForMessage(482, global::Calvetix.MIVILIA.MIVILIATuningPeakProfileData.Parser);
    /// <summary>
    /// The list has only a getter, so callers edit it in place; the copy constructor can still
    /// reassign it because readonly fields are writable inside constructors.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakProfileData> peakProfileData_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakProfileData>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningPeakProfile> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // This is position 33 in the file descriptor's message list; the JSON output of ToString
      // takes its field names and types from this descriptor.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakProfile() {
    }

    /// <summary>
    /// Scalars are value types and copy directly; the list is cloned so that adding or removing
    /// entries on the copy leaves the source untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakProfile(MIVILIATuningPeakProfile other) : this() {
      ptsAmu_ = other.ptsAmu_;
      repeat_ = other.repeat_;
      speed_ = other.speed_;
      acc_ = other.acc_;
      baselevel_ = other.baselevel_;
      peakProfileData_ = other.peakProfileData_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakProfile Clone() {
      return new MIVILIATuningPeakProfile(this);
    }
    /// <summary>
    /// There is no range check, so any uint is accepted; 0 means the field is omitted on write and
    /// ignored by MergeFrom(other).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PtsAmu {
      get { return ptsAmu_; }
      set {
        ptsAmu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Repeat {
      get { return repeat_; }
      set {
        repeat_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Acc {
      get { return acc_; }
      set {
        acc_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Baselevel {
      get { return baselevel_; }
      set {
        baselevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakProfileData> PeakProfileData {
      get { return peakProfileData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningPeakProfile);
    }

    /// <summary>
    /// Reference checks come first, then every field is compared; RepeatedField.Equals compares
    /// element by element, so the order of the entries matters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningPeakProfile other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PtsAmu != other.PtsAmu) return false;
      if (Repeat != other.Repeat) return false;
      if (Speed != other.Speed) return false;
      if (Acc != other.Acc) return false;
      if (Baselevel != other.Baselevel) return false;
      if(!peakProfileData_.Equals(other.peakProfileData_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only nonzero scalars; equal values cancel, so PtsAmu = Repeat =
      // 5 contributes 5 ^ 5 = 0, and Equals settles such collisions.
      int hash = 1;
      if (PtsAmu != 0) hash ^= PtsAmu.GetHashCode();
      if (Repeat != 0) hash ^= Repeat.GetHashCode();
      if (Speed != 0) hash ^= Speed.GetHashCode();
      if (Acc != 0) hash ^= Acc.GetHashCode();
      if (Baselevel != 0) hash ^= Baselevel.GetHashCode();
      hash ^= peakProfileData_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in ascending field-number order, each as a raw tag followed by its value. The
    /// byte count must agree with CalculateSize, which the library uses for length prefixes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PtsAmu != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(PtsAmu);
      }
      if (Repeat != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Repeat);
      }
      if (Speed != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Speed);
      }
      if (Acc != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Acc);
      }
      if (Baselevel != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(Baselevel);
      }
      // Each entry is written as tag 482, then the entry's CalculateSize as a length, then the
      // entry's own WriteTo output; an empty list writes nothing.
      peakProfileData_.WriteTo(output, _repeated_peakProfileData_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PtsAmu != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PtsAmu);
      }
      if (Repeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Repeat);
      }
      if (Speed != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Speed);
      }
      if (Acc != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Acc);
      }
      if (Baselevel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Baselevel);
      }
      size += peakProfileData_.CalculateSize(_repeated_peakProfileData_codec);
      return size;
    }

    /// <summary>
    /// Nonzero scalars from other overwrite this message's values and zero ones leave them alone,
    /// so a merge cannot reset a field to zero. Entries are appended, so merging the same source
    /// twice doubles the list. A null other does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningPeakProfile other) {
      if (other == null) {
        return;
      }
      if (other.PtsAmu != 0) {
        PtsAmu = other.PtsAmu;
      }
      if (other.Repeat != 0) {
        Repeat = other.Repeat;
      }
      if (other.Speed != 0) {
        Speed = other.Speed;
      }
      if (other.Acc != 0) {
        Acc = other.Acc;
      }
      if (other.Baselevel != 0) {
        Baselevel = other.Baselevel;
      }
      peakProfileData_.Add(other.peakProfileData_);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input or of the current length limit. A
    /// scalar that appears twice keeps its last value. Unknown tags are skipped and not kept, so
    /// they are lost if the message is written again.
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
            PtsAmu = input.ReadUInt32();
            break;
          }
          case 160: {
            Repeat = input.ReadUInt32();
            break;
          }
          case 240: {
            Speed = input.ReadUInt32();
            break;
          }
          // The switch matches decoded tag values, so 320 here pairs with the raw bytes 192, 2
          // that WriteTo emits.
          case 320: {
            Acc = input.ReadUInt32();
            break;
          }
          case 400: {
            Baselevel = input.ReadUInt32();
            break;
          }
          // Each occurrence adds one entry, parsed within its length limit so that the entry's own
          // loop stops at its end.
          case 482: {
            peakProfileData_.AddEntriesFrom(input, _repeated_peakProfileData_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// One entry of a tuning peak profile: two uint values, an int32 intensity list, two doubles, a
  /// uint, an int32 and a list of MIVILIATuningPeakData. It follows the same zero-as-unset rule as
  /// its parent, with 0.0 counting as unset for the doubles.
  /// </summary>
  public sealed class MIVILIATuningPeakProfileData : pb::IMessage<MIVILIATuningPeakProfileData> {
    private static readonly pb::MessageParser<MIVILIATuningPeakProfileData> _parser = new pb::MessageParser<MIVILIATuningPeakProfileData>(() => new MIVILIATuningPeakProfileData());

    /// <summary>
    /// Field number for the "mz" field.
    /// </summary>
    public const int MzFieldNumber = 10;
    private uint mz_;

    /// <summary>
    /// Field number for the "target_mz" field.
    /// </summary>
    public const int TargetMzFieldNumber = 20;
    private uint targetMz_;

    /// <summary>
    /// Field number for the "intensity" field.
    /// </summary>
    public const int IntensityFieldNumber = 30;
    /// <summary>
    /// 242 is 30 &lt;&lt; 3 | 2, so the codec writes the intensities packed, as one
    /// length-delimited block of varints instead of one tag per value.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_intensity_codec
        = pb::FieldCodec.ForInt32(242);
    private readonly pbc::RepeatedField<int> intensity_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// Field number for the "mf" field.
    /// </summary>
    public const int MfFieldNumber = 40;
    /// <summary>
    /// Uses wire type 1 (fixed 64 bits): the tag 321 (40 &lt;&lt; 3 | 1) goes out as the bytes 193,
    /// 2, followed by exactly 8 value bytes.
    /// </summary>
    private double mf_;

    /// <summary>
    /// Field number for the "fwhm" field.
    /// </summary>
    public const int FwhmFieldNumber = 50;
    private double fwhm_;

    /// <summary>
    /// Field number for the "res" field.
    /// </summary>
    public const int ResFieldNumber = 60;
    private uint res_;

    /// <summary>
    /// Field number for the "max_intensity" field.
    /// </summary>
    public const int MaxIntensityFieldNumber = 70;
    /// <summary>
    /// A signed int32 is encoded as a plain varint, so a negative value takes ten bytes, as
    /// ComputeInt32Size reports.
    /// </summary>
    private int maxIntensity_;

    /// <summary>
    /// Field number for the "t_peak" field.
    /// </summary>
    public const int TPeakFieldNumber = 80;
    /// <summary>
    /// 642 is 80 &lt;&lt; 3 | 2, so each MIVILIATuningPeakData is written as its own
    /// length-delimited field.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIATuningPeakData> _repeated_tPeak_codec
        = pb::FieldCodec.ForMessage(642, global::Calvetix.MIVILIA.MIVILIATuningPeakData.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData> tPeak_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningPeakProfileData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 34 must match this message's position in the file descriptor, directly after
      // MIVILIATuningPeakProfile at 33.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakProfileData() {
    }

    /// <summary>
    /// Both lists are cloned rather than shared, so changing Intensity or TPeak on the copy leaves
    /// the source untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakProfileData(MIVILIATuningPeakProfileData other) : this() {
      mz_ = other.mz_;
      targetMz_ = other.targetMz_;
      intensity_ = other.intensity_.Clone();
      mf_ = other.mf_;
      fwhm_ = other.fwhm_;
      res_ = other.res_;
      maxIntensity_ = other.maxIntensity_;
      tPeak_ = other.tPeak_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakProfileData Clone() {
      return new MIVILIATuningPeakProfileData(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mz {
      get { return mz_; }
      set {
        mz_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetMz {
      get { return targetMz_; }
      set {
        targetMz_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> Intensity {
      get { return intensity_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Mf {
      get { return mf_; }
      set {
        mf_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Fwhm {
      get { return fwhm_; }
      set {
        fwhm_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Res {
      get { return res_; }
      set {
        res_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxIntensity {
      get { return maxIntensity_; }
      set {
        maxIntensity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData> TPeak {
      get { return tPeak_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningPeakProfileData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningPeakProfileData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Mz != other.Mz) return false;
      if (TargetMz != other.TargetMz) return false;
      // Intensity lists must match in length and in order, so the same values in a different order
      // compare unequal.
      if(!intensity_.Equals(other.intensity_)) return false;
      if (Mf != other.Mf) return false;
      if (Fwhm != other.Fwhm) return false;
      if (Res != other.Res) return false;
      if (MaxIntensity != other.MaxIntensity) return false;
      if(!tPeak_.Equals(other.tPeak_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Mz != 0) hash ^= Mz.GetHashCode();
      if (TargetMz != 0) hash ^= TargetMz.GetHashCode();
      hash ^= intensity_.GetHashCode();
      // Doubles hash only when they are not 0.0. Since -0.0 compares equal to 0D, it is skipped
      // here too, and WriteTo also skips it, so it reads back as 0.0.
      if (Mf != 0D) hash ^= Mf.GetHashCode();
      if (Fwhm != 0D) hash ^= Fwhm.GetHashCode();
      if (Res != 0) hash ^= Res.GetHashCode();
      if (MaxIntensity != 0) hash ^= MaxIntensity.GetHashCode();
      hash ^= tPeak_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Mz != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Mz);
      }
      if (TargetMz != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(TargetMz);
      }
      // The packed block sits between fields 20 and 40, which keeps the ascending field order; an
      // empty list writes no block at all.
      intensity_.WriteTo(output, _repeated_intensity_codec);
      if (Mf != 0D) {
        output.WriteRawTag(193, 2);
        output.WriteDouble(Mf);
      }
      if (Fwhm != 0D) {
        output.WriteRawTag(145, 3);
        output.WriteDouble(Fwhm);
      }
      if (Res != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(Res);
      }
      if (MaxIntensity != 0) {
        output.WriteRawTag(176, 4);
        output.WriteInt32(MaxIntensity);
      }
      tPeak_.WriteTo(output, _repeated_tPeak_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Mz != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mz);
      }
      if (TargetMz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetMz);
      }
      size += intensity_.CalculateSize(_repeated_intensity_codec);
      if (Mf != 0D) {
        // A double always takes 8 bytes, so this size is fixed at 2 tag bytes plus 8.
        size += 2 + 8;
      }
      if (Fwhm != 0D) {
        size += 2 + 8;
      }
      if (Res != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Res);
      }
      if (MaxIntensity != 0) {
        // For example, MaxIntensity = 100 adds 2 + 1 = 3 bytes, while MaxIntensity = -1 adds 2 +
        // 10 = 12.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxIntensity);
      }
      size += tPeak_.CalculateSize(_repeated_tPeak_codec);
      return size;
    }

    /// <summary>
    /// Follows the parent's rule: nonzero scalars and non-zero doubles overwrite. Intensity and
    /// TPeak are both appended, so merging concatenates the two intensity sequences.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningPeakProfileData other) {
      if (other == null) {
        return;
      }
      if (other.Mz != 0) {
        Mz = other.Mz;
      }
      if (other.TargetMz != 0) {
        TargetMz = other.TargetMz;
      }
      intensity_.Add(other.intensity_);
      if (other.Mf != 0D) {
        Mf = other.Mf;
      }
      if (other.Fwhm != 0D) {
        Fwhm = other.Fwhm;
      }
      if (other.Res != 0) {
        Res = other.Res;
      }
      if (other.MaxIntensity != 0) {
        MaxIntensity = other.MaxIntensity;
      }
      tPeak_.Add(other.tPeak_);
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
            Mz = input.ReadUInt32();
            break;
          }
          case 160: {
            TargetMz = input.ReadUInt32();
            break;
          }
          // Accepts both the packed tag 242 and the unpacked tag 240 (30 << 3 | 0), so input
          // written either way fills the same list.
          case 242:
          case 240: {
            intensity_.AddEntriesFrom(input, _repeated_intensity_codec);
            break;
          }
          // 321 is the fixed64 tag for field 40; a value sent under varint tag 320 reaches the
          // default branch and is skipped.
          case 321: {
            Mf = input.ReadDouble();
            break;
          }
          case 401: {
            Fwhm = input.ReadDouble();
            break;
          }
          case 480: {
            Res = input.ReadUInt32();
            break;
          }
          case 560: {
            MaxIntensity = input.ReadInt32();
            break;
          }
          // Each tag 642 appends one nested peak message, in wire order.
          case 642: {
            tPeak_.AddEntriesFrom(input, _repeated_tPeak_codec);
            break;
          }
        }
      }
    }
  }
}

#endregion
