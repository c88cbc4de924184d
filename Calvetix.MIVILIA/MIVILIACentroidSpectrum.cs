/*
 * Holds a centroided spectrum as four independent lists of unsigned integers and wires them to
 * protobuf. The static reflection holder builds the file descriptor from embedded serialized
 * bytes, and the message class takes its descriptor from there at index 0. Every list uses a
 * packed codec, so a non-empty list is written as one tag, a byte length and its values as
 * varints, and an empty list writes nothing. Parsing accepts both the packed form and one value
 * per tag. Nothing ties the four lists to a common length: each is cloned, compared, hashed,
 * sized, written and merged on its own.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIACentroidSpectrum.proto</summary>
  public static partial class MIVILIACentroidSpectrumReflection {

    #region Descriptor
    /// <summary>File descriptor for MIVILIACentroidSpectrum.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of any static member, so descriptor is set by the time
    /// Descriptor returns it.
    /// </summary>
    static MIVILIACentroidSpectrumReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpHTU5UQ2VudHJvaWRTcGVjdHJ1bS5wcm90bxINU2hpbWFkenUuR01OVCKU",
            "AQoQQ2VudHJvaWRTcGVjdHJ1bRIUCgxtel8xMG11X2xpc3QYCiADKA0SIgoa",
            "YWNjdW11bGF0ZWRfaW50ZW5zaXR5X2xpc3QYFCADKA0SIgoaYWNjdW11bGF0",
            "ZWRfc2F0dXJhdGVkX2xpc3QYHiADKA0SIgoaYWNjdW11bGF0ZWRfZGVjY2hp",
            "YWdlX2xpc3QYKCADKA1iBnByb3RvMw=="));
      // No dependency files are passed, and the four property names are given in field order so
      // that reflection can bind each descriptor field to its CLR property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.CentroidSpectrum), global::Calvetix.MIVILIA.CentroidSpectrum.Parser, new[]{ "Mz10MuList", "AccumulatedIntensityList", "AccumulatedSaturatedList", "AccumulatedDecchiageList" }, null, null, null)
          }));
    }
    #endregion
  }

  #region Messages
  /// <summary>
  /// GMNT用 重心化スペクトル
  /// </summary>
  public sealed partial class CentroidSpectrum : pb::IMessage<CentroidSpectrum> {
    private static readonly pb::MessageParser<CentroidSpectrum> _parser = new pb::MessageParser<CentroidSpectrum>(() => new CentroidSpectrum());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CentroidSpectrum> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MIVILIACentroidSpectrumReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrum() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrum(CentroidSpectrum other) : this() {
      // Each list is copied with RepeatedField.Clone, so later edits to the copy's lists leave the
      // source's lists unchanged.
      mz_10mu_list_ = other.mz_10mu_list_.Clone();
      accumulatedIntensityList_ = other.accumulatedIntensityList_.Clone();
      accumulatedSaturatedList_ = other.accumulatedSaturatedList_.Clone();
      accumulatedDecchiageList_ = other.accumulatedDecchiageList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrum Clone() {
      return new CentroidSpectrum(this);
    }

    /// <summary>Field number for the "mz_10mu_list" field.</summary>
    public const int Mz10MuListFieldNumber = 10;
    /// <summary>
    /// Tag 82 = 10 &lt;&lt; 3 | 2 marks the packed form. For Mz10MuList {1, 300} the output is 82,
    /// 3, 1, 172, 2: the tag, length 3, then the varints for 1 and 300 (300 &amp; 127 = 44, plus
    /// 128 gives 172, and 300 &gt;&gt; 7 = 2).
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_mz10MuList_codec
        = pb::FieldCodec.ForUInt32(82);
    /// <summary>
    /// The lists are readonly and created with the message, so each getter returns a non-null list,
    /// and there is no setter to replace it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> mz_10mu_list_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// mz(μ) のリスト
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Mz10MuList {
      get { return mz_10mu_list_; }
    }

    /// <summary>Field number for the "accumulated_intensity_list" field.</summary>
    public const int AccumulatedIntensityListFieldNumber = 20;
    private static readonly pb::FieldCodec<uint> _repeated_accumulatedIntensityList_codec
        = pb::FieldCodec.ForUInt32(162);
    private readonly pbc::RepeatedField<uint> accumulatedIntensityList_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// 累積強度のリスト
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> AccumulatedIntensityList {
      get { return accumulatedIntensityList_; }
    }

    /// <summary>Field number for the "accumulated_saturated_list" field.</summary>
    public const int AccumulatedSaturatedListFieldNumber = 30;
    private static readonly pb::FieldCodec<uint> _repeated_accumulatedSaturatedList_codec
        = pb::FieldCodec.ForUInt32(242);
    private readonly pbc::RepeatedField<uint> accumulatedSaturatedList_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// 累積飽和のリスト
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> AccumulatedSaturatedList {
      get { return accumulatedSaturatedList_; }
    }

    /// <summary>Field number for the "accumulated_decchiage_list" field.</summary>
    public const int AccumulatedDecchiageListFieldNumber = 40;
    /// <summary>
    /// Field 40 packed: 40 &lt;&lt; 3 | 2 = 322, which as a varint tag takes the two bytes 194, 2.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_accumulatedDecchiageList_codec
        = pb::FieldCodec.ForUInt32(322);
    private readonly pbc::RepeatedField<uint> accumulatedDecchiageList_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// 累積デチアゲのリスト
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> AccumulatedDecchiageList {
      get { return accumulatedDecchiageList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CentroidSpectrum);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CentroidSpectrum other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare by count and then element by element in order.
      if(!mz_10mu_list_.Equals(other.mz_10mu_list_)) return false;
      if(!accumulatedIntensityList_.Equals(other.accumulatedIntensityList_)) return false;
      if(!accumulatedSaturatedList_.Equals(other.accumulatedSaturatedList_)) return false;
      if(!accumulatedDecchiageList_.Equals(other.accumulatedDecchiageList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Lists have no default value to skip, so each one's hash is XORed in, empty or not.
      hash ^= mz_10mu_list_.GetHashCode();
      hash ^= accumulatedIntensityList_.GetHashCode();
      hash ^= accumulatedSaturatedList_.GetHashCode();
      hash ^= accumulatedDecchiageList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order; an empty list emits no bytes at all, not even
      // its tag.
      mz_10mu_list_.WriteTo(output, _repeated_mz10MuList_codec);
      accumulatedIntensityList_.WriteTo(output, _repeated_accumulatedIntensityList_codec);
      accumulatedSaturatedList_.WriteTo(output, _repeated_accumulatedSaturatedList_codec);
      accumulatedDecchiageList_.WriteTo(output, _repeated_accumulatedDecchiageList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each term covers the tag, the length prefix and the packed values; for {1, 300} it is 1 +
      // 1 + 3 = 5.
      size += mz_10mu_list_.CalculateSize(_repeated_mz10MuList_codec);
      size += accumulatedIntensityList_.CalculateSize(_repeated_accumulatedIntensityList_codec);
      size += accumulatedSaturatedList_.CalculateSize(_repeated_accumulatedSaturatedList_codec);
      size += accumulatedDecchiageList_.CalculateSize(_repeated_accumulatedDecchiageList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CentroidSpectrum other) {
      if (other == null) {
        return;
      }
      // Source values are appended after the existing ones, so a merge keeps duplicates and can
      // leave the lists with different lengths.
      mz_10mu_list_.Add(other.mz_10mu_list_);
      accumulatedIntensityList_.Add(other.accumulatedIntensityList_);
      accumulatedSaturatedList_.Add(other.accumulatedSaturatedList_);
      accumulatedDecchiageList_.Add(other.accumulatedDecchiageList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // 82 is the packed tag and 80 (10 << 3 | 0) a single unpacked varint. AddEntriesFrom
          // handles both, so values in either encoding append to the same list.
          case 82:
          case 80: {
            mz_10mu_list_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
            break;
          }
          case 162:
          case 160: {
            accumulatedIntensityList_.AddEntriesFrom(input, _repeated_accumulatedIntensityList_codec);
            break;
          }
          case 242:
          case 240: {
            accumulatedSaturatedList_.AddEntriesFrom(input, _repeated_accumulatedSaturatedList_codec);
            break;
          }
          // 322 and 320 are field 40 in packed and unpacked form; any other tag falls to the
          // default case and is skipped.
          case 322:
          case 320: {
            accumulatedDecchiageList_.AddEntriesFrom(input, _repeated_accumulatedDecchiageList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
