/*
 * Holds one peak-check result of four numeric values and converts it to and from the protobuf
 * binary format. WriteTo, CalculateSize and MergeFrom(CodedInputStream) share the same field tags,
 * so a change to one field's number or encoding must be made in all three. A field that holds zero
 * is not written, not hashed and not merged. Because of this, a zero value and an absent one read
 * back the same.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
namespace Calvetix.SYLEDOR.Device {
public sealed class PeakCheckResult : pb::IMessage<PeakCheckResult> {
  /// <summary>
  /// Shared parser whose factory makes an empty instance that the library then fills through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<PeakCheckResult> _parser = new pb::MessageParser<PeakCheckResult>(() => new PeakCheckResult());
  [DebuggerNonUserCode]
  public static pb::MessageParser<PeakCheckResult> Parser { get { return _parser; } }

  [DebuggerNonUserCode]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 binds this class to the first message type held by that reflection class, so the
    // schema order there must not change.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakCheckResultReflection.Descriptor.MessageTypes[0]; }
  }

  [DebuggerNonUserCode]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [DebuggerNonUserCode]
  public PeakCheckResult() {
  }

  [DebuggerNonUserCode]
  public PeakCheckResult(PeakCheckResult other) : this() {
    // All four fields are value types, so the copy and Clone share no state with the source.
    mz10Mu_ = other.mz10Mu_;
    intensity_ = other.intensity_;
    mzDifference10Mu_ = other.mzDifference10Mu_;
    fullWidthHalfMaximum_ = other.fullWidthHalfMaximum_;
  }

  [DebuggerNonUserCode]
  public PeakCheckResult Clone() {
    return new PeakCheckResult(this);
  }

  /// <summary>Field number for the "mz10_mu" field.</summary>
  public const int Mz10MuFieldNumber = 10;
  private uint mz10Mu_;
  [DebuggerNonUserCode]
  public uint Mz10Mu {
    get { return mz10Mu_; }
    set {
      mz10Mu_ = value;
    }
  }

  /// <summary>Field number for the "intensity" field.</summary>
  public const int IntensityFieldNumber = 20;
  private uint intensity_;
  [DebuggerNonUserCode]
  public uint Intensity {
    get { return intensity_; }
    set {
      intensity_ = value;
    }
  }

  /// <summary>Field number for the "mz_difference10_mu" field.</summary>
  public const int MzDifference10MuFieldNumber = 30;
  private int mzDifference10Mu_;
  [DebuggerNonUserCode]
  public int MzDifference10Mu {
    get { return mzDifference10Mu_; }
    set {
      mzDifference10Mu_ = value;
    }
  }

  /// <summary>Field number for the "full_width_half_maximum" field.</summary>
  public const int FullWidthHalfMaximumFieldNumber = 40;
  private float fullWidthHalfMaximum_;
  [DebuggerNonUserCode]
  public float FullWidthHalfMaximum {
    get { return fullWidthHalfMaximum_; }
    set {
      fullWidthHalfMaximum_ = value;
    }
  }

  [DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as PeakCheckResult);
  }

  [DebuggerNonUserCode]
  public bool Equals(PeakCheckResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Mz10Mu != other.Mz10Mu) return false;
    if (Intensity != other.Intensity) return false;
    if (MzDifference10Mu != other.MzDifference10Mu) return false;
    if (FullWidthHalfMaximum != other.FullWidthHalfMaximum) return false;
    return true;
  }

  [DebuggerNonUserCode]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in only non-zero fields; for example, with only Mz10Mu = 5
    // set, the hash is 1 ^ 5 = 4.
    int hash = 1;
    if (Mz10Mu != 0) hash ^= Mz10Mu.GetHashCode();
    if (Intensity != 0) hash ^= Intensity.GetHashCode();
    if (MzDifference10Mu != 0) hash ^= MzDifference10Mu.GetHashCode();
    if (FullWidthHalfMaximum != 0F) hash ^= FullWidthHalfMaximum.GetHashCode();
    return hash;
  }

  [DebuggerNonUserCode]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Mz10Mu != 0) {
      // Tag 80 is field 10 shifted left by three with wire type 0 (varint).
      output.WriteRawTag(80);
      output.WriteUInt32(Mz10Mu);
    }
    if (Intensity != 0) {
      // Field 20 gives tag 160, which as a varint takes two bytes, 160 and 1; field 30 below gives
      // 240 and 1 the same way.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(Intensity);
    }
    if (MzDifference10Mu != 0) {
      output.WriteRawTag(240, 1);
      // A negative value is sign-extended, so it costs ten varint bytes on the wire.
      output.WriteInt32(MzDifference10Mu);
    }
    if (FullWidthHalfMaximum != 0F) {
      // Tag 325 is field 40 shifted left by three with wire type 5 (fixed 32-bit), encoded as the
      // bytes 197 and 2.
      output.WriteRawTag(197, 2);
      output.WriteFloat(FullWidthHalfMaximum);
    }
  }

  [DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (Mz10Mu != 0) {
      // One tag byte plus the varint length; Mz10Mu = 300 needs two varint bytes, for 3 in all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mz10Mu);
    }
    if (Intensity != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Intensity);
    }
    if (MzDifference10Mu != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(MzDifference10Mu);
    }
    if (FullWidthHalfMaximum != 0F) {
      // Two tag bytes plus the fixed four bytes of a float.
      size += 2 + 4;
    }
    return size;
  }

  [DebuggerNonUserCode]
  public void MergeFrom(PeakCheckResult other) {
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite, so merging can never reset a field back to zero.
    if (other.Mz10Mu != 0) {
      Mz10Mu = other.Mz10Mu;
    }
    if (other.Intensity != 0) {
      Intensity = other.Intensity;
    }
    if (other.MzDifference10Mu != 0) {
      MzDifference10Mu = other.MzDifference10Mu;
    }
    if (other.FullWidthHalfMaximum != 0F) {
      FullWidthHalfMaximum = other.FullWidthHalfMaximum;
    }
  }

  [DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are skipped and lost. So is a known field number sent with another wire
          // type, since the cases match the whole tag.
          input.SkipLastField();
          break;
        case 80: {
          Mz10Mu = input.ReadUInt32();
          break;
        }
        case 160: {
          Intensity = input.ReadUInt32();
          break;
        }
        case 240: {
          MzDifference10Mu = input.ReadInt32();
          break;
        }
        case 325: {
          FullWidthHalfMaximum = input.ReadFloat();
          break;
        }
      }
    }
  }

}

}

#endregion
