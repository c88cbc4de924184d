/*
 * Represents a chromatogram as two lists of signed 32-bit integers, retention times and
 * intensities, together with the static holder that builds its protobuf file descriptor from
 * embedded bytes. The message class takes its descriptor from that holder at index 0. Both lists
 * use packed encoding when written and accept packed or unpacked values when read. The code does
 * not check that the two lists match in length, so their pairing by index depends on how they are
 * filled.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIAChromatogram.proto</summary>
  public static partial class MIVILIAChromatogramReflection {

    #region Descriptor
    /// <summary>File descriptor for MIVILIAChromatogram.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static MIVILIAChromatogramReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZHTU5UQ2hyb21hdG9ncmFtLnByb3RvEg1TaGltYWR6dS5HTU5UIjwKDENo",
            "cm9tYXRvZ3JhbRIXCg9yZXRlbnRpb25fdGltZXMYCiADKAUSEwoLaW50ZW5z",
            "aXRpZXMYFCADKAViBnByb3RvMw=="));
      // Builds the descriptor with no dependency files and binds its two fields, in order, to the
      // RetentionTimes and Intensities properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Chromatogram), global::Calvetix.MIVILIA.Chromatogram.Parser, new[]{ "RetentionTimes", "Intensities" }, null, null, null)
          }));
    }
    #endregion
  }

  #region Messages
  /// <summary>
  /// 全イオンクロマトグラフィー
  /// </summary>
  public sealed partial class Chromatogram : pb::IMessage<Chromatogram> {
    private static readonly pb::MessageParser<Chromatogram> _parser = new pb::MessageParser<Chromatogram>(() => new Chromatogram());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chromatogram> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MIVILIAChromatogramReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chromatogram() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chromatogram(Chromatogram other) : this() {
      // Clones both lists so that the new message owns separate lists.
      retentionTimes_ = other.retentionTimes_.Clone();
      intensities_ = other.intensities_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chromatogram Clone() {
      return new Chromatogram(this);
    }

    /// <summary>Field number for the "retention_times" field.</summary>
    public const int RetentionTimesFieldNumber = 10;
    /// <summary>
    /// Packed tag 82 = 10 &lt;&lt; 3 | 2. Int32 values are plain varints, so a negative value such
    /// as -1 costs ten bytes while 100 costs one.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_retentionTimes_codec
        = pb::FieldCodec.ForInt32(82);
    private readonly pbc::RepeatedField<int> retentionTimes_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// リテンションタイム
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> RetentionTimes {
      get { return retentionTimes_; }
    }

    /// <summary>Field number for the "intensities" field.</summary>
    public const int IntensitiesFieldNumber = 20;
    private static readonly pb::FieldCodec<int> _repeated_intensities_codec
        = pb::FieldCodec.ForInt32(162);
    private readonly pbc::RepeatedField<int> intensities_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 強度
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> Intensities {
      get { return intensities_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chromatogram);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chromatogram other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality requires both lists to match element by element in order, so equal times with
      // different intensities are unequal.
      if(!retentionTimes_.Equals(other.retentionTimes_)) return false;
      if(!intensities_.Equals(other.intensities_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= retentionTimes_.GetHashCode();
      hash ^= intensities_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      retentionTimes_.WriteTo(output, _repeated_retentionTimes_codec);
      intensities_.WriteTo(output, _repeated_intensities_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Counts the tag, length prefix and packed varints of each non-empty list; for example,
      // RetentionTimes {5, 200} gives 1 + 1 + (1 + 2) = 5.
      size += retentionTimes_.CalculateSize(_repeated_retentionTimes_codec);
      size += intensities_.CalculateSize(_repeated_intensities_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chromatogram other) {
      if (other == null) {
        return;
      }
      // Appends the other message's values to the end of each list. Each list grows by its own
      // count, so index pairs stay aligned only if the source's two lists have the same length.
      retentionTimes_.Add(other.retentionTimes_);
      intensities_.Add(other.intensities_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // 82 reads a packed run and 80 (10 << 3 | 0) reads a single value; both append to
          // RetentionTimes.
          case 82:
          case 80: {
            retentionTimes_.AddEntriesFrom(input, _repeated_retentionTimes_codec);
            break;
          }
          case 162:
          case 160: {
            intensities_.AddEntriesFrom(input, _repeated_intensities_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
