/*
 * Bundles one tuning measurement as a protobuf message: a done flag, EmHv, a peak offset, the Q1
 * and Q3 resolution types, and nested peak-profile and spectrum messages. Scalar fields follow
 * proto3 defaults: false and 0 count as unset and are neither written nor hashed. A nested message
 * counts as present whenever its field is non-null, even if the message itself is empty. The copy
 * constructor, both MergeFrom overloads and parsing all give this instance its own nested objects:
 * they clone, merge into, or create them rather than adopting another message's reference.
 * CalculateSize must match WriteTo byte for byte.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>
  ///解析パラメータ用チューニング測定値情報の集合体
  /// </summary>
  public sealed partial class MIVILIATuningMeasurement : pb::IMessage<MIVILIATuningMeasurement> {

    /// <summary>
    /// Builds a new instance from a complete encoded message through the shared parser. Nested
    /// messages are parsed along with it.
    /// </summary>
    public static MIVILIATuningMeasurement ParseFromByteArray(byte[] data)
    {
       return Parser.ParseFrom(data);
    }
    public byte[] SerializeToByteArray()
    {
       return MessageSerializer.Serialize(this);
    }

    /// <summary>
    /// One parser serves every parse, and its factory supplies a fresh instance with both nested
    /// fields null.
    /// </summary>
    private static readonly pb::MessageParser<MIVILIATuningMeasurement> _parser = new pb::MessageParser<MIVILIATuningMeasurement>(() => new MIVILIATuningMeasurement());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningMeasurement> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 32 selects this message's entry from the tuning parameters file descriptor's message
      // types.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningMeasurement() {
    }

    /// <summary>
    /// Scalars copy by value. Each non-null nested message is replaced by the result of its own
    /// Clone rather than the source's reference, and a null one stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningMeasurement(MIVILIATuningMeasurement other) : this() {
      doneMeasurement_ = other.doneMeasurement_;
      emHv_ = other.emHv_;
      peakOffset_ = other.peakOffset_;
      q1ResolutionType_ = other.q1ResolutionType_;
      q3ResolutionType_ = other.q3ResolutionType_;
      PeakProfile = other.peakProfile_ != null ? other.PeakProfile.Clone() : null;
      Spectrum = other.spectrum_ != null ? other.Spectrum.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningMeasurement Clone() {
      return new MIVILIATuningMeasurement(this);
    }

    /// <summary>Field number for the "doneMeasurement" field.</summary>
    public const int DoneMeasurementFieldNumber = 10;
    private bool doneMeasurement_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool DoneMeasurement {
      get { return doneMeasurement_; }
      set {
        doneMeasurement_ = value;
      }
    }

    /// <summary>Field number for the "emHv" field.</summary>
    public const int EmHvFieldNumber = 20;
    /// <summary>
    /// EmHv is a signed int32. A negative value is sign-extended to ten varint bytes on the wire,
    /// so -1 costs 2 + 10 bytes in CalculateSize.
    /// </summary>
    private int emHv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EmHv {
      get { return emHv_; }
      set {
        emHv_ = value;
      }
    }

    /// <summary>Field number for the "peakOffset" field.</summary>
    public const int PeakOffsetFieldNumber = 30;
    private uint peakOffset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakOffset {
      get { return peakOffset_; }
      set {
        peakOffset_ = value;
      }
    }

    /// <summary>Field number for the "q1ResolutionType" field.</summary>
    public const int Q1ResolutionTypeFieldNumber = 40;
    private Device.Resolution q1ResolutionType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Device.Resolution Q1ResolutionType {
      get { return q1ResolutionType_; }
      set {
        q1ResolutionType_ = value;
      }
    }

    /// <summary>Field number for the "q3ResolutionType" field.</summary>
    public const int Q3ResolutionTypeFieldNumber = 50;
    private Device.Resolution q3ResolutionType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Device.Resolution Q3ResolutionType {
      get { return q3ResolutionType_; }
      set {
        q3ResolutionType_ = value;
      }
    }

    /// <summary>Field number for the "peakProfile" field.</summary>
    public const int PeakProfileFieldNumber = 60;
    /// <summary>
    /// null means the field is absent and nothing is written for it. Assigning null through the
    /// setter clears it.
    /// </summary>
    private MIVILIATuningPeakProfile peakProfile_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningPeakProfile PeakProfile {
      get { return peakProfile_; }
      set {
        peakProfile_ = value;
      }
    }

    /// <summary>Field number for the "spectrum" field.</summary>
    public const int SpectrumFieldNumber = 70;
    private MIVILIATuningSpectrum spectrum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningSpectrum Spectrum {
      get { return spectrum_; }
      set {
        spectrum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningMeasurement);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningMeasurement other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DoneMeasurement != other.DoneMeasurement) return false;
      if (EmHv != other.EmHv) return false;
      if (PeakOffset != other.PeakOffset) return false;
      if (Q1ResolutionType != other.Q1ResolutionType) return false;
      if (Q3ResolutionType != other.Q3ResolutionType) return false;
      // object.Equals treats two nulls as equal and one null as unequal. Otherwise it defers to
      // the nested message's own Equals.
      if (!object.Equals(PeakProfile, other.PeakProfile)) return false;
      if (!object.Equals(Spectrum, other.Spectrum)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Scalars are XORed in only when they are non-default, and nested messages only when they
      // are non-null. This keeps the hash in line with Equals.
      int hash = 1;
      if (DoneMeasurement != false) hash ^= DoneMeasurement.GetHashCode();
      if (EmHv != 0) hash ^= EmHv.GetHashCode();
      if (PeakOffset != 0) hash ^= PeakOffset.GetHashCode();
      if (Q1ResolutionType != 0) hash ^= Q1ResolutionType.GetHashCode();
      if (Q3ResolutionType != 0) hash ^= Q3ResolutionType.GetHashCode();
      if (peakProfile_ != null) hash ^= PeakProfile.GetHashCode();
      if (spectrum_ != null) hash ^= Spectrum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Nested messages use wire type 2: field 60 gives 60*8+2 = 482, written as 226, 3.
    /// WriteMessage then writes the nested size followed by its bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (DoneMeasurement != false) {
        output.WriteRawTag(80);
        output.WriteBool(DoneMeasurement);
      }
      if (EmHv != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(EmHv);
      }
      if (PeakOffset != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(PeakOffset);
      }
      // Field 40 as a varint gives 320, written as the two bytes 192, 2.
      if (Q1ResolutionType != 0) {
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) Q1ResolutionType);
      }
      if (Q3ResolutionType != 0) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) Q3ResolutionType);
      }
      if (peakProfile_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(PeakProfile);
      }
      if (spectrum_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(Spectrum);
      }
    }

    /// <summary>
    /// A bool always encodes in one byte, hence 1 + 1 with no size call. Example: a PeakProfile
    /// whose own size is 5 adds 2 tag bytes + 1 length byte + 5 = 8.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DoneMeasurement != false) {
        size += 1 + 1;
      }
      if (EmHv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EmHv);
      }
      if (PeakOffset != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakOffset);
      }
      if (Q1ResolutionType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Q1ResolutionType);
      }
      if (Q3ResolutionType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Q3ResolutionType);
      }
      if (peakProfile_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakProfile);
      }
      if (spectrum_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Spectrum);
      }
      return size;
    }

    /// <summary>
    /// Scalars are overwritten only by non-default values. Nested messages are merged field by
    /// field instead of replaced, and a null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningMeasurement other) {
      if (other == null) {
        return;
      }
      if (other.DoneMeasurement != false) {
        DoneMeasurement = other.DoneMeasurement;
      }
      if (other.EmHv != 0) {
        EmHv = other.EmHv;
      }
      if (other.PeakOffset != 0) {
        PeakOffset = other.PeakOffset;
      }
      if (other.Q1ResolutionType != 0) {
        Q1ResolutionType = other.Q1ResolutionType;
      }
      if (other.Q3ResolutionType != 0) {
        Q3ResolutionType = other.Q3ResolutionType;
      }
      if (other.peakProfile_ != null) {
        // Creates an empty target when needed, so the other message's profile is folded into this
        // instance's own object and its reference is never stored here.
        if (peakProfile_ == null) {
          peakProfile_ = new global::Calvetix.MIVILIA.MIVILIATuningPeakProfile();
        }
        PeakProfile.MergeFrom(other.PeakProfile);
      }
      if (other.spectrum_ != null) {
        if (spectrum_ == null) {
          spectrum_ = new global::Calvetix.MIVILIA.MIVILIATuningSpectrum();
        }
        Spectrum.MergeFrom(other.Spectrum);
      }
    }

    /// <summary>
    /// Reads tags until input ends, skipping and discarding any it does not recognize. Enums are
    /// cast into the backing fields without checking for a named value.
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
            DoneMeasurement = input.ReadBool();
            break;
          }
          case 160: {
            EmHv = input.ReadInt32();
            break;
          }
          case 240: {
            PeakOffset = input.ReadUInt32();
            break;
          }
          case 320: {
            q1ResolutionType_ = (global::Calvetix.MIVILIA.Device.Resolution) input.ReadEnum();
            break;
          }
          case 400: {
            q3ResolutionType_ = (global::Calvetix.MIVILIA.Device.Resolution) input.ReadEnum();
            break;
          }
          // If the field was already read, a later occurrence is merged into the existing object.
          // Repeated encodings of the same nested message therefore combine rather than replace
          // each other.
          case 482: {
            if (peakProfile_ == null) {
              peakProfile_ = new global::Calvetix.MIVILIA.MIVILIATuningPeakProfile();
            }
            input.ReadMessage(peakProfile_);
            break;
          }
          case 562: {
            if (spectrum_ == null) {
              spectrum_ = new global::Calvetix.MIVILIA.MIVILIATuningSpectrum();
            }
            input.ReadMessage(spectrum_);
            break;
          }
        }
      }
    }

  }
}
