/*
 * Defines three protobuf message classes. The first is a spectrum with eight unsigned scalars, a
 * repeated list of peak messages and an optional base peak. The second is a peak holding an
 * unsigned m/z and a signed intensity, and the third is an unsigned start/end pair. Every class
 * follows one pattern: WriteTo and CalculateSize handle only non-zero scalars and present
 * messages, MergeFrom(CodedInputStream) dispatches on full wire tags and skips unknown ones, and
 * MergeFrom(other) overlays non-zero values. The spectrum nests peak messages, so its cloning,
 * equality, sizing and merging call into the peak class. Descriptors are looked up by index in
 * another reflection class.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Messages

  /// <summary>
  /// Each instance owns its peak list, and the list reference never changes, so callers add or
  /// remove peaks through TPeak rather than replacing the list.
  /// </summary>
  public sealed class MIVILIATuningSpectrum : pb::IMessage<MIVILIATuningSpectrum> {
    /// <summary>
    /// The parser creates an empty instance for each parse and fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<MIVILIATuningSpectrum> _parser = new pb::MessageParser<MIVILIATuningSpectrum>(() => new MIVILIATuningSpectrum());
    /// <summary>
    /// Codec for the repeated peak field, built with tag 722, which is field 90 times 8 plus wire
    /// type 2 (length-delimited): 90*8+2 = 722. WriteTo, CalculateSize and the reader all rely on
    /// it, so this number must match case 722 below.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIATuningPeakData> _repeated_tPeak_codec
        = pb::FieldCodec.ForMessage(722, global::Calvetix.MIVILIA.MIVILIATuningPeakData.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData> tPeak_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningSpectrum> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes this message by position 35 in another file descriptor's message list; the index
      // must stay in step with that descriptor's message order.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningSpectrum() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningSpectrum(MIVILIATuningSpectrum other) : this() {
      ptsAmu_ = other.ptsAmu_;
      repeat_ = other.repeat_;
      speed_ = other.speed_;
      acc_ = other.acc_;
      baselevel_ = other.baselevel_;
      fromMz_ = other.fromMz_;
      toMz_ = other.toMz_;
      targetMz_ = other.targetMz_;
      tPeak_ = other.tPeak_.Clone();
      BasePeak = other.basePeak_ != null ? other.BasePeak.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningSpectrum Clone() {
      return new MIVILIATuningSpectrum(this);
    }

    /// <summary>Field number for the "pts_amu" field.</summary>
    public const int PtsAmuFieldNumber = 10;
    /// <summary>
    /// Like every scalar in these classes, zero doubles as "not set": a zero value is neither
    /// written, counted in the size, hashed, nor copied by MergeFrom(other).
    /// </summary>
    private uint ptsAmu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PtsAmu {
      get { return ptsAmu_; }
      set {
        ptsAmu_ = value;
      }
    }

    /// <summary>Field number for the "repeat" field.</summary>
    public const int RepeatFieldNumber = 20;
    private uint repeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Repeat {
      get { return repeat_; }
      set {
        repeat_ = value;
      }
    }

    /// <summary>Field number for the "speed" field.</summary>
    public const int SpeedFieldNumber = 30;
    private uint speed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    /// <summary>Field number for the "acc" field.</summary>
    public const int AccFieldNumber = 40;
    private uint acc_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Acc {
      get { return acc_; }
      set {
        acc_ = value;
      }
    }

    /// <summary>Field number for the "baselevel" field.</summary>
    public const int BaselevelFieldNumber = 50;
    private uint baselevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Baselevel {
      get { return baselevel_; }
      set {
        baselevel_ = value;
      }
    }

    /// <summary>Field number for the "from_mz" field.</summary>
    public const int FromMzFieldNumber = 60;
    private uint fromMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FromMz {
      get { return fromMz_; }
      set {
        fromMz_ = value;
      }
    }

    /// <summary>Field number for the "to_mz" field.</summary>
    public const int ToMzFieldNumber = 70;
    private uint toMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ToMz {
      get { return toMz_; }
      set {
        toMz_ = value;
      }
    }

    /// <summary>Field number for the "target_mz" field.</summary>
    public const int TargetMzFieldNumber = 80;
    private uint targetMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TargetMz {
      get { return targetMz_; }
      set {
        targetMz_ = value;
      }
    }

    /// <summary>Field number for the "t_peak" field.</summary>
    public const int TPeakFieldNumber = 90;
    /// <summary>
    /// Read-only property; the list is filled by parsing, merging or by callers adding to it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIATuningPeakData> TPeak {
      get { return tPeak_; }
    }

    /// <summary>Field number for the "base_peak" field.</summary>
    public const int BasePeakFieldNumber = 100;
    /// <summary>
    /// Null means no base peak; WriteTo, CalculateSize, GetHashCode and both MergeFrom overloads
    /// test for null before touching it.
    /// </summary>
    private global::Calvetix.MIVILIA.MIVILIATuningPeakData basePeak_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MIVILIATuningPeakData BasePeak {
      get { return basePeak_; }
      set {
        basePeak_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-spectrum argument becomes null through the cast and compares unequal.
      return Equals(other as MIVILIATuningSpectrum);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningSpectrum other) {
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
      if (FromMz != other.FromMz) return false;
      if (ToMz != other.ToMz) return false;
      if (TargetMz != other.TargetMz) return false;
      if(!tPeak_.Equals(other.tPeak_)) return false;
      if (!object.Equals(BasePeak, other.BasePeak)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Zero scalars are skipped, matching the rule that zero means unset, so messages that
      // compare equal produce the same hash.
      int hash = 1;
      if (PtsAmu != 0) hash ^= PtsAmu.GetHashCode();
      if (Repeat != 0) hash ^= Repeat.GetHashCode();
      if (Speed != 0) hash ^= Speed.GetHashCode();
      if (Acc != 0) hash ^= Acc.GetHashCode();
      if (Baselevel != 0) hash ^= Baselevel.GetHashCode();
      if (FromMz != 0) hash ^= FromMz.GetHashCode();
      if (ToMz != 0) hash ^= ToMz.GetHashCode();
      if (TargetMz != 0) hash ^= TargetMz.GetHashCode();
      hash ^= tPeak_.GetHashCode();
      if (basePeak_ != null) hash ^= BasePeak.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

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
        // Field 50 gives tag 400, encoded as 144 (400 mod 128 = 16, plus the continuation bit 128)
        // followed by 3 (400 / 128).
        output.WriteRawTag(144, 3);
        output.WriteUInt32(Baselevel);
      }
      if (FromMz != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(FromMz);
      }
      if (ToMz != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(ToMz);
      }
      if (TargetMz != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(TargetMz);
      }
      // Writes one length-prefixed tag-722 entry per peak; an empty list writes nothing.
      tPeak_.WriteTo(output, _repeated_tPeak_codec);
      if (basePeak_ != null) {
        // Field 100 with wire type 2 gives tag 802, encoded as 162 (802 mod 128 = 34, plus 128)
        // followed by 6. WriteMessage prefixes the nested bytes with their length.
        output.WriteRawTag(162, 6);
        output.WriteMessage(BasePeak);
      }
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
      if (FromMz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FromMz);
      }
      if (ToMz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ToMz);
      }
      if (TargetMz != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetMz);
      }
      size += tPeak_.CalculateSize(_repeated_tPeak_codec);
      if (basePeak_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own size.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BasePeak);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningSpectrum other) {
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
      if (other.FromMz != 0) {
        FromMz = other.FromMz;
      }
      if (other.ToMz != 0) {
        ToMz = other.ToMz;
      }
      if (other.TargetMz != 0) {
        TargetMz = other.TargetMz;
      }
      tPeak_.Add(other.tPeak_);
      if (other.basePeak_ != null) {
        if (basePeak_ == null) {
          basePeak_ = new global::Calvetix.MIVILIA.MIVILIATuningPeakData();
        }
        // Merging keeps any non-zero fields of the existing base peak that other leaves at zero:
        // existing Mz 50, Intensity 7 merged with Mz 0, Intensity 9 gives Mz 50, Intensity 9.
        BasePeak.MergeFrom(other.BasePeak);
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
          case 320: {
            Acc = input.ReadUInt32();
            break;
          }
          case 400: {
            Baselevel = input.ReadUInt32();
            break;
          }
          case 480: {
            FromMz = input.ReadUInt32();
            break;
          }
          case 560: {
            ToMz = input.ReadUInt32();
            break;
          }
          case 640: {
            TargetMz = input.ReadUInt32();
            break;
          }
          case 722: {
            // Each tag-722 occurrence adds one peak, so peaks accumulate in wire order after any
            // already present.
            tPeak_.AddEntriesFrom(input, _repeated_tPeak_codec);
            break;
          }
          case 802: {
            // A repeated base-peak entry on the wire is read into the existing instance, so it
            // merges into the earlier one instead of replacing it.
            if (basePeak_ == null) {
              basePeak_ = new global::Calvetix.MIVILIA.MIVILIATuningPeakData();
            }
            input.ReadMessage(basePeak_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds an unsigned m/z and a signed intensity, both varints in which zero means unset.
  /// </summary>
  public sealed class MIVILIATuningPeakData : pb::IMessage<MIVILIATuningPeakData> {
    private static readonly pb::MessageParser<MIVILIATuningPeakData> _parser = new pb::MessageParser<MIVILIATuningPeakData>(() => new MIVILIATuningPeakData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningPeakData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 36 in the other file descriptor's message list; it must match that descriptor's
      // order.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakData(MIVILIATuningPeakData other) : this() {
      // Both fields are value types, so copying them gives a fully independent clone.
      mz_ = other.mz_;
      intensity_ = other.intensity_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakData Clone() {
      return new MIVILIATuningPeakData(this);
    }

    /// <summary>Field number for the "mz" field.</summary>
    public const int MzFieldNumber = 10;
    private uint mz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mz {
      get { return mz_; }
      set {
        mz_ = value;
      }
    }

    /// <summary>Field number for the "intensity" field.</summary>
    public const int IntensityFieldNumber = 20;
    /// <summary>
    /// The field is encoded as a plain int32 varint, so a negative intensity is sign-extended to 64
    /// bits and always takes 10 bytes on the wire.
    /// </summary>
    private int intensity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Intensity {
      get { return intensity_; }
      set {
        intensity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningPeakData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningPeakData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Mz != other.Mz) return false;
      if (Intensity != other.Intensity) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Mz != 0) hash ^= Mz.GetHashCode();
      if (Intensity != 0) hash ^= Intensity.GetHashCode();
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
      // Tag 160 is field 20 with wire type 0, written as bytes 160 and 1; WriteInt32 is used
      // because the field is signed.
      if (Intensity != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(Intensity);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Mz != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mz);
      }
      if (Intensity != 0) {
        // For example, Intensity = -1 costs 2 + 10 = 12 bytes, while Intensity = 100 costs 2 + 1 =
        // 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Intensity);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningPeakData other) {
      if (other == null) {
        return;
      }
      if (other.Mz != 0) {
        Mz = other.Mz;
      }
      if (other.Intensity != 0) {
        Intensity = other.Intensity;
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
            Mz = input.ReadUInt32();
            break;
          }
          case 160: {
            Intensity = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Stores the two bounds independently, with no ordering between start and end enforced by this
  /// class.
  /// </summary>
  public sealed class MIVILIAWeakenPeak : pb::IMessage<MIVILIAWeakenPeak> {
    private static readonly pb::MessageParser<MIVILIAWeakenPeak> _parser = new pb::MessageParser<MIVILIAWeakenPeak>(() => new MIVILIAWeakenPeak());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIAWeakenPeak> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 40 in the other file descriptor's message list; it must match that descriptor's
      // order.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIAWeakenPeak() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIAWeakenPeak(MIVILIAWeakenPeak other) : this() {
      // Both fields are value types, so the clone shares nothing with the source.
      weakenPeakStart_ = other.weakenPeakStart_;
      weakenPeakEnd_ = other.weakenPeakEnd_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIAWeakenPeak Clone() {
      return new MIVILIAWeakenPeak(this);
    }

    /// <summary>Field number for the "weaken_peak_start" field.</summary>
    public const int WeakenPeakStartFieldNumber = 10;
    private uint weakenPeakStart_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WeakenPeakStart {
      get { return weakenPeakStart_; }
      set {
        weakenPeakStart_ = value;
      }
    }

    /// <summary>Field number for the "weaken_peak_end" field.</summary>
    public const int WeakenPeakEndFieldNumber = 20;
    private uint weakenPeakEnd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WeakenPeakEnd {
      get { return weakenPeakEnd_; }
      set {
        weakenPeakEnd_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIAWeakenPeak);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIAWeakenPeak other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (WeakenPeakStart != other.WeakenPeakStart) return false;
      if (WeakenPeakEnd != other.WeakenPeakEnd) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (WeakenPeakStart != 0) hash ^= WeakenPeakStart.GetHashCode();
      if (WeakenPeakEnd != 0) hash ^= WeakenPeakEnd.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (WeakenPeakStart != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(WeakenPeakStart);
      }
      if (WeakenPeakEnd != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(WeakenPeakEnd);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (WeakenPeakStart != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WeakenPeakStart);
      }
      if (WeakenPeakEnd != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(WeakenPeakEnd);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIAWeakenPeak other) {
      if (other == null) {
        return;
      }
      if (other.WeakenPeakStart != 0) {
        WeakenPeakStart = other.WeakenPeakStart;
      }
      if (other.WeakenPeakEnd != 0) {
        WeakenPeakEnd = other.WeakenPeakEnd;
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
            WeakenPeakStart = input.ReadUInt32();
            break;
          }
          case 160: {
            WeakenPeakEnd = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
