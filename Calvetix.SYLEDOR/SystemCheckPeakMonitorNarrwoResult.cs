/*
 * Holds one narrow peak-monitor system-check result as a protobuf message. It carries two lists of
 * spectrum points (centroid and profile), a target m/z, a peak-top m/z and a mass difference as
 * unsigned counts of 0.00001u, a double full width at half maximum, an unsigned intensity, and a
 * list of judgment enum values. Parser and MergeFrom(CodedInputStream) read the wire form tag by
 * tag. WriteTo emits fields in field-number order, and CalculateSize counts the same bytes. A
 * scalar equal to zero is never written, so zero and absent read back alike.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>システムチェック結果ピーク監視ナローの結果情報 </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SystemCheckPeakMonitorNarrwoResult : pb::IMessage<SystemCheckPeakMonitorNarrwoResult> {
    /// <summary>
    /// The factory gives each parse a fresh empty instance, and the input is then merged into it.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckPeakMonitorNarrwoResult> _parser = new pb::MessageParser<SystemCheckPeakMonitorNarrwoResult>(() => new SystemCheckPeakMonitorNarrwoResult());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<SystemCheckPeakMonitorNarrwoResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Picks index 9 of the message types in the file descriptor held by
      // SYLEDORSystemCheckResultReflection.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public SystemCheckPeakMonitorNarrwoResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public SystemCheckPeakMonitorNarrwoResult(SystemCheckPeakMonitorNarrwoResult other) : this() {
      // Each of the three lists gets a new list object through Clone, so adding to or removing
      // from the copy's lists leaves other's lists unchanged.
      centroid_ = other.centroid_.Clone();
      profile_ = other.profile_.Clone();
      targetMz00001U_ = other.targetMz00001U_;
      peakTopMz00001U_ = other.peakTopMz00001U_;
      fwhm_ = other.fwhm_;
      difference00001U_ = other.difference00001U_;
      intensity_ = other.intensity_;
      errors_ = other.errors_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public SystemCheckPeakMonitorNarrwoResult Clone() {
      return new SystemCheckPeakMonitorNarrwoResult(this);
    }

    public const int CentroidFieldNumber = 10;
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> _repeated_centroid_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> centroid_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> Centroid {
      get { return centroid_; }
    }

    public const int ProfileFieldNumber = 20;
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> _repeated_profile_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> profile_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> Profile {
      get { return profile_; }
    }

    /// <summary>m/z [0.00001u] </summary>
    public const int TargetMz00001UFieldNumber = 30;
    /// <summary>
    /// For example, 500.12345 u is stored as 50012345. The uint ceiling of 4294967295 caps the
    /// value at 42949.67295 u.
    /// </summary>
    private uint targetMz00001U_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint TargetMz00001U {
      get { return targetMz00001U_; }
      set {
        targetMz00001U_ = value;
      }
    }

    /// <summary>m/z [0.00001u] </summary>
    public const int PeakTopMz00001UFieldNumber = 40;
    private uint peakTopMz00001U_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint PeakTopMz00001U {
      get { return peakTopMz00001U_; }
      set {
        peakTopMz00001U_ = value;
      }
    }

    /// <summary>半値全幅 [0.00001u] </summary>
    public const int FwhmFieldNumber = 50;
    /// <summary>
    /// Unlike the other scalars this is a double, so it travels as a fixed 8-byte value rather than
    /// a varint.
    /// </summary>
    private double fwhm_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public double Fwhm {
      get { return fwhm_; }
      set {
        fwhm_ = value;
      }
    }

    /// <summary>質量差 [0.00001u] </summary>
    public const int Difference00001UFieldNumber = 60;
    /// <summary>
    /// Being unsigned, this value carries no sign.
    /// </summary>
    private uint difference00001U_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint Difference00001U {
      get { return difference00001U_; }
      set {
        difference00001U_ = value;
      }
    }

    /// <summary>強度 </summary>
    public const int IntensityFieldNumber = 70;
    private uint intensity_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint Intensity {
      get { return intensity_; }
      set {
        intensity_ = value;
      }
    }

    /// <summary>判定 </summary>
    public const int ErrorsFieldNumber = 80;
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.SystemCheckJudgment> _repeated_errors_codec
        = pb::FieldCodec.ForEnum(642, x => (int) x, x => (global::Calvetix.SYLEDOR.SystemCheckJudgment) x);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckJudgment> errors_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckJudgment>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckJudgment> Errors {
      get { return errors_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckPeakMonitorNarrwoResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(SystemCheckPeakMonitorNarrwoResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares element by element in order, so the same entries in a different
      // order are unequal.
      if(!centroid_.Equals(other.centroid_)) return false;
      if(!profile_.Equals(other.profile_)) return false;
      if (TargetMz00001U != other.TargetMz00001U) return false;
      if (PeakTopMz00001U != other.PeakTopMz00001U) return false;
      // Plain != on doubles means a NaN Fwhm makes two distinct instances unequal even when every
      // field matches.
      if (Fwhm != other.Fwhm) return false;
      if (Difference00001U != other.Difference00001U) return false;
      if (Intensity != other.Intensity) return false;
      if(!errors_.Equals(other.errors_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= centroid_.GetHashCode();
      hash ^= profile_.GetHashCode();
      // Zero scalars are left out of the hash, matching the rule that zero means unset.
      if (TargetMz00001U != 0) hash ^= TargetMz00001U.GetHashCode();
      if (PeakTopMz00001U != 0) hash ^= PeakTopMz00001U.GetHashCode();
      if (Fwhm != 0D) hash ^= Fwhm.GetHashCode();
      if (Difference00001U != 0) hash ^= Difference00001U.GetHashCode();
      if (Intensity != 0) hash ^= Intensity.GetHashCode();
      hash ^= errors_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      centroid_.WriteTo(output, _repeated_centroid_codec);
      profile_.WriteTo(output, _repeated_profile_codec);
      if (TargetMz00001U != 0) {
        // The tag is field 30 with wire type 0: 30*8 = 240. As a varint that is the two bytes 240
        // and 1, because 240 needs more than seven bits.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(TargetMz00001U);
      }
      if (PeakTopMz00001U != 0) {
        // 40*8 = 320, which encodes as the varint bytes 192 and 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(PeakTopMz00001U);
      }
      if (Fwhm != 0D) {
        // Wire type 1 (fixed64) gives 50*8+1 = 401, which encodes as 145 and 3.
        output.WriteRawTag(145, 3);
        output.WriteDouble(Fwhm);
      }
      if (Difference00001U != 0) {
        // 60*8 = 480, which encodes as 224 and 3.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(Difference00001U);
      }
      if (Intensity != 0) {
        // 70*8 = 560, which encodes as 176 and 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(Intensity);
      }
      // Judgments go out in packed form under tag 642.
      errors_.WriteTo(output, _repeated_errors_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      size += centroid_.CalculateSize(_repeated_centroid_codec);
      size += profile_.CalculateSize(_repeated_profile_codec);
      if (TargetMz00001U != 0) {
        // Every field number here is 16 or more, so each tag takes two bytes. The value's varint
        // adds one to five bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetMz00001U);
      }
      if (PeakTopMz00001U != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakTopMz00001U);
      }
      if (Fwhm != 0D) {
        // A double always takes 8 bytes after its two-byte tag, whatever its value.
        size += 2 + 8;
      }
      if (Difference00001U != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Difference00001U);
      }
      if (Intensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Intensity);
      }
      size += errors_.CalculateSize(_repeated_errors_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(SystemCheckPeakMonitorNarrwoResult other) {
      // A null source merges nothing and is not treated as an error.
      if (other == null) {
        return;
      }
      // Lists from other are appended, not swapped in, so merging twice duplicates their entries.
      centroid_.Add(other.centroid_);
      profile_.Add(other.profile_);
      // A zero in other never overwrites this instance's value, since zero cannot be told apart
      // from unset.
      if (other.TargetMz00001U != 0) {
        TargetMz00001U = other.TargetMz00001U;
      }
      if (other.PeakTopMz00001U != 0) {
        PeakTopMz00001U = other.PeakTopMz00001U;
      }
      if (other.Fwhm != 0D) {
        Fwhm = other.Fwhm;
      }
      if (other.Difference00001U != 0) {
        Difference00001U = other.Difference00001U;
      }
      if (other.Intensity != 0) {
        Intensity = other.Intensity;
      }
      errors_.Add(other.errors_);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input or its current limit is used up, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not stored, so writing the message back drops
            // them.
            input.SkipLastField();
            break;
          case 82: {
            centroid_.AddEntriesFrom(input, _repeated_centroid_codec);
            break;
          }
          case 162: {
            profile_.AddEntriesFrom(input, _repeated_profile_codec);
            break;
          }
          case 240: {
            // If a scalar appears more than once in the input, the last occurrence wins.
            TargetMz00001U = input.ReadUInt32();
            break;
          }
          case 320: {
            PeakTopMz00001U = input.ReadUInt32();
            break;
          }
          case 401: {
            Fwhm = input.ReadDouble();
            break;
          }
          case 480: {
            Difference00001U = input.ReadUInt32();
            break;
          }
          case 560: {
            Intensity = input.ReadUInt32();
            break;
          }
          // 642 is the packed form and 640 (80*8+0) is a single unpacked varint. Accepting both
          // lets either encoding of the judgments be read.
          case 642:
          case 640: {
            errors_.AddEntriesFrom(input, _repeated_errors_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
