/*
 * Defines four protocol buffer message types for ion filtering settings: ExcludeIon, IncludeIon
 * and IsotopePattern hold scalar fields plus a byte-string PrimaryKey, and IsotopePatternList
 * holds a repeated list of IsotopePattern. Each type is written by WriteTo, sized by CalculateSize
 * (which must match WriteTo byte for byte) and read by MergeFrom(CodedInputStream), usually
 * through its static Parser. Every scalar field follows the same default rule: zero, false or an
 * empty key is never written, hashed or merged, so an unset field and a field set to its default
 * look the same. Each class finds its schema by a fixed index into the message types of
 * QTFLParametersReflection.Descriptor, so those indexes depend on the order of messages there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Messages
/// <summary>
/// Exclude ions (usually base ions) and any product ions that are within +/- extension (in time or m/z)
/// </summary>
public sealed class ExcludeIon : pb::IMessage<ExcludeIon> {
  /// <summary>
  /// Shared parser whose factory makes a fresh empty ExcludeIon for each parse; the static Parser
  /// property exposes it, so callers can parse bytes without first building an instance.
  /// </summary>
  private static readonly pb::MessageParser<ExcludeIon> _parser = new pb::MessageParser<ExcludeIon>(() => new ExcludeIon());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ExcludeIon> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Takes entry 11 of the message types list; if the order of messages in that list changes,
    // this index must change with it, or reflection and JSON formatting will describe the wrong
    // schema.
    get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[11]; }
  }

  /// <summary>
  /// Explicit interface member so code holding only an IMessage gets the same static descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcludeIon() {
  }

  /// <summary>
  /// Copies every field. ByteString is immutable, so sharing the PrimaryKey reference still gives
  /// an independent copy without copying the bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcludeIon(ExcludeIon other) : this() {
    primaryKey_ = other.primaryKey_;
    usePpm_ = other.usePpm_;
    excludeMzNmz_ = other.excludeMzNmz_;
    startMzNmz_ = other.startMzNmz_;
    endMzNmz_ = other.endMzNmz_;
    startTimeMsec_ = other.startTimeMsec_;
    endTimeMsec_ = other.endTimeMsec_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcludeIon Clone() {
    // Delegates to the copy constructor, so later changes to the clone leave this instance
    // unchanged.
    return new ExcludeIon(this);
  }

  /// <summary>Field number for the "primary_key" field.</summary>
  public const int PrimaryKeyFieldNumber = 10;
  /// <summary>
  /// Starts as ByteString.Empty rather than null, so the Length checks in GetHashCode, WriteTo,
  /// CalculateSize and MergeFrom can never hit a null.
  /// </summary>
  private pb::ByteString primaryKey_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pb::ByteString PrimaryKey {
    get { return primaryKey_; }
    set {
      // Null is rejected with an ArgumentNullException; to clear the key, assign ByteString.Empty.
      primaryKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "use_ppm" field.</summary>
  public const int UsePpmFieldNumber = 15;
  private bool usePpm_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool UsePpm {
    get { return usePpm_; }
    set {
      usePpm_ = value;
    }
  }

  /// <summary>Field number for the "exclude_mz_nmz" field.</summary>
  public const int ExcludeMzNmzFieldNumber = 16;
  /// <summary>
  /// The property adds no range check, so negative values are kept; a negative int64 is written as
  /// a ten-byte varint.
  /// </summary>
  private long excludeMzNmz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ExcludeMzNmz {
    get { return excludeMzNmz_; }
    set {
      excludeMzNmz_ = value;
    }
  }

  /// <summary>Field number for the "start_mz_nmz" field.</summary>
  public const int StartMzNmzFieldNumber = 20;
  private long startMzNmz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long StartMzNmz {
    get { return startMzNmz_; }
    set {
      startMzNmz_ = value;
    }
  }

  /// <summary>Field number for the "end_mz_nmz" field.</summary>
  public const int EndMzNmzFieldNumber = 30;
  private long endMzNmz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long EndMzNmz {
    get { return endMzNmz_; }
    set {
      endMzNmz_ = value;
    }
  }

  /// <summary>Field number for the "start_time_msec" field.</summary>
  public const int StartTimeMsecFieldNumber = 40;
  /// <summary>
  /// Unsigned, so a negative time cannot be stored; zero is the default and is left off the wire.
  /// </summary>
  private uint startTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint StartTimeMsec {
    get { return startTimeMsec_; }
    set {
      startTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "end_time_msec" field.</summary>
  public const int EndTimeMsecFieldNumber = 50;
  private uint endTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint EndTimeMsec {
    get { return endTimeMsec_; }
    set {
      endTimeMsec_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ExcludeIon);
  }

  /// <summary>
  /// Compares fields in declaration order and stops at the first difference. The ByteString !=
  /// operator compares content, so two distinct key instances holding equal bytes count as equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ExcludeIon other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PrimaryKey != other.PrimaryKey) return false;
    if (UsePpm != other.UsePpm) return false;
    if (ExcludeMzNmz != other.ExcludeMzNmz) return false;
    if (StartMzNmz != other.StartMzNmz) return false;
    if (EndMzNmz != other.EndMzNmz) return false;
    if (StartTimeMsec != other.StartTimeMsec) return false;
    if (EndTimeMsec != other.EndTimeMsec) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only fields that differ from their default, so an all-default
    // message hashes to 1 and equal messages hash alike. XOR ignores order: StartMzNmz 5 with
    // EndMzNmz 9 hashes the same as 9 with 5, even though Equals tells them apart.
    int hash = 1;
    if (PrimaryKey.Length != 0) hash ^= PrimaryKey.GetHashCode();
    if (UsePpm != false) hash ^= UsePpm.GetHashCode();
    if (ExcludeMzNmz != 0L) hash ^= ExcludeMzNmz.GetHashCode();
    if (StartMzNmz != 0L) hash ^= StartMzNmz.GetHashCode();
    if (EndMzNmz != 0L) hash ^= EndMzNmz.GetHashCode();
    if (StartTimeMsec != 0) hash ^= StartTimeMsec.GetHashCode();
    if (EndTimeMsec != 0) hash ^= EndTimeMsec.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces JSON text for logs and debugging; it is not meant for parsing back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes only non-default fields, in ascending field number order, each as a raw tag followed by
  /// its value. A tag is the field number times 8 plus the wire type, as a varint: field 10,
  /// length-delimited, is 10*8+2 = 82 (one byte), and field 15, varint, is 120.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (PrimaryKey.Length != 0) {
      output.WriteRawTag(82);
      output.WriteBytes(PrimaryKey);
    }
    if (UsePpm != false) {
      output.WriteRawTag(120);
      output.WriteBool(UsePpm);
    }
    if (ExcludeMzNmz != 0L) {
      // Field 16 gives tag 128, which does not fit in seven bits, so it takes two varint bytes:
      // 128 (low bits 0 plus the continuation bit), then 1.
      output.WriteRawTag(128, 1);
      output.WriteInt64(ExcludeMzNmz);
    }
    if (StartMzNmz != 0L) {
      output.WriteRawTag(160, 1);
      output.WriteInt64(StartMzNmz);
    }
    if (EndMzNmz != 0L) {
      output.WriteRawTag(240, 1);
      output.WriteInt64(EndMzNmz);
    }
    if (StartTimeMsec != 0) {
      // Field 40 gives tag 320: the low seven bits are 64, plus the continuation bit, which makes
      // 192, and 320 >> 7 = 2 follows.
      output.WriteRawTag(192, 2);
      output.WriteUInt32(StartTimeMsec);
    }
    if (EndTimeMsec != 0) {
      // Field 50 gives tag 400: the low seven bits are 16, which makes 144 with the continuation
      // bit, and 400 >> 7 = 3 follows.
      output.WriteRawTag(144, 3);
      output.WriteUInt32(EndTimeMsec);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Each constant 1 or 2 is the tag length used by WriteTo. For example, ExcludeMzNmz = 300
    // costs 2 tag bytes plus 2 varint bytes, which is 4, and UsePpm = true costs 1 tag byte plus 1
    // value byte.
    int size = 0;
    if (PrimaryKey.Length != 0) {
      // ComputeBytesSize counts the length prefix as well as the data, so a 3-byte key adds 1 + 1
      // + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(PrimaryKey);
    }
    if (UsePpm != false) {
      size += 1 + 1;
    }
    if (ExcludeMzNmz != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(ExcludeMzNmz);
    }
    if (StartMzNmz != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(StartMzNmz);
    }
    if (EndMzNmz != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(EndMzNmz);
    }
    if (StartTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartTimeMsec);
    }
    if (EndTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndTimeMsec);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ExcludeIon other) {
    // A null source is ignored rather than rejected.
    if (other == null) {
      return;
    }
    // Only fields that are non-default in the source overwrite this instance, so a merge can never
    // reset a field: if this UsePpm is true and the source's is false, it stays true.
    if (other.PrimaryKey.Length != 0) {
      PrimaryKey = other.PrimaryKey;
    }
    if (other.UsePpm != false) {
      UsePpm = other.UsePpm;
    }
    if (other.ExcludeMzNmz != 0L) {
      ExcludeMzNmz = other.ExcludeMzNmz;
    }
    if (other.StartMzNmz != 0L) {
      StartMzNmz = other.StartMzNmz;
    }
    if (other.EndMzNmz != 0L) {
      EndMzNmz = other.EndMzNmz;
    }
    if (other.StartTimeMsec != 0) {
      StartTimeMsec = other.StartTimeMsec;
    }
    if (other.EndTimeMsec != 0) {
      EndTimeMsec = other.EndTimeMsec;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of input. A field that appears twice ends with
    // the last value read, since each case simply assigns.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed, including a known field number with an unexpected wire type, is
          // skipped, and its data is dropped, so writing this message back out will not reproduce
          // it.
          input.SkipLastField();
          break;
        case 82: {
          PrimaryKey = input.ReadBytes();
          break;
        }
        case 120: {
          UsePpm = input.ReadBool();
          break;
        }
        // Matches the decoded tag value 128, not the two bytes 128,1 that WriteTo emits; ReadTag
        // returns the whole varint as one number.
        case 128: {
          ExcludeMzNmz = input.ReadInt64();
          break;
        }
        case 160: {
          StartMzNmz = input.ReadInt64();
          break;
        }
        case 240: {
          EndMzNmz = input.ReadInt64();
          break;
        }
        case 320: {
          StartTimeMsec = input.ReadUInt32();
          break;
        }
        case 400: {
          EndTimeMsec = input.ReadUInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Include ions that don't get extended in time or m/z. Usually includes base ions when you only
/// want to provide a few.
/// </summary>
public sealed class IncludeIon : pb::IMessage<IncludeIon> {
  /// <summary>
  /// Shared parser that creates an empty IncludeIon for each parse and is exposed through Parser.
  /// </summary>
  private static readonly pb::MessageParser<IncludeIon> _parser = new pb::MessageParser<IncludeIon>(() => new IncludeIon());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<IncludeIon> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Uses entry 12 of the message types list, so it depends on the same message ordering as the
    // other classes.
    get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IncludeIon() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IncludeIon(IncludeIon other) : this() {
    // Copies all four fields; the immutable key is shared, not duplicated.
    primaryKey_ = other.primaryKey_;
    includeMzNmz_ = other.includeMzNmz_;
    startTimeMsec_ = other.startTimeMsec_;
    endTimeMsec_ = other.endTimeMsec_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IncludeIon Clone() {
    return new IncludeIon(this);
  }

  /// <summary>Field number for the "primary_key" field.</summary>
  public const int PrimaryKeyFieldNumber = 10;
  private pb::ByteString primaryKey_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pb::ByteString PrimaryKey {
    get { return primaryKey_; }
    set {
      primaryKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "include_mz_nmz" field.</summary>
  public const int IncludeMzNmzFieldNumber = 20;
  private long includeMzNmz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long IncludeMzNmz {
    get { return includeMzNmz_; }
    set {
      includeMzNmz_ = value;
    }
  }

  /// <summary>Field number for the "start_time_msec" field.</summary>
  public const int StartTimeMsecFieldNumber = 30;
  private uint startTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint StartTimeMsec {
    get { return startTimeMsec_; }
    set {
      startTimeMsec_ = value;
    }
  }

  /// <summary> Field number for the "end_time_msec" field. </summary>
  public const int EndTimeMsecFieldNumber = 40;
  private uint endTimeMsec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint EndTimeMsec {
    get { return endTimeMsec_; }
    set {
      endTimeMsec_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as IncludeIon);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(IncludeIon other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PrimaryKey != other.PrimaryKey) return false;
    if (IncludeMzNmz != other.IncludeMzNmz) return false;
    if (StartTimeMsec != other.StartTimeMsec) return false;
    if (EndTimeMsec != other.EndTimeMsec) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Same scheme as ExcludeIon: starts at 1 and mixes in only non-default fields, so an
    // all-default IncludeIon hashes to 1.
    if (PrimaryKey.Length != 0) hash ^= PrimaryKey.GetHashCode();
    if (IncludeMzNmz != 0L) hash ^= IncludeMzNmz.GetHashCode();
    if (StartTimeMsec != 0) hash ^= StartTimeMsec.GetHashCode();
    if (EndTimeMsec != 0) hash ^= EndTimeMsec.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag numbers differ from ExcludeIon for fields with similar names: IncludeMzNmz is field 20
    // (160,1), StartTimeMsec field 30 (240,1) and EndTimeMsec field 40 (192,2). Bytes written by
    // one class and parsed by the other therefore land in different properties.
    if (PrimaryKey.Length != 0) {
      output.WriteRawTag(82);
      output.WriteBytes(PrimaryKey);
    }
    if (IncludeMzNmz != 0L) {
      output.WriteRawTag(160, 1);
      output.WriteInt64(IncludeMzNmz);
    }
    if (StartTimeMsec != 0) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(StartTimeMsec);
    }
    if (EndTimeMsec != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(EndTimeMsec);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (PrimaryKey.Length != 0) {
      // One tag byte for field 10 and two for the rest, matching WriteTo; a key of length zero
      // adds nothing.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(PrimaryKey);
    }
    if (IncludeMzNmz != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(IncludeMzNmz);
    }
    if (StartTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartTimeMsec);
    }
    if (EndTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndTimeMsec);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(IncludeIon other) {
    // Null is ignored, and only non-default source fields are copied, so zero values in the source
    // never clear this instance.
    if (other == null) {
      return;
    }
    if (other.PrimaryKey.Length != 0) {
      PrimaryKey = other.PrimaryKey;
    }
    if (other.IncludeMzNmz != 0L) {
      IncludeMzNmz = other.IncludeMzNmz;
    }
    if (other.StartTimeMsec != 0) {
      StartTimeMsec = other.StartTimeMsec;
    }
    if (other.EndTimeMsec != 0) {
      EndTimeMsec = other.EndTimeMsec;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops to the end of input; duplicate tags overwrite earlier values, and unknown tags are
    // skipped and lost.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          PrimaryKey = input.ReadBytes();
          break;
        }
        case 160: {
          IncludeMzNmz = input.ReadInt64();
          break;
        }
        case 240: {
          StartTimeMsec = input.ReadUInt32();
          break;
        }
        // Tag 320 is field 40, written as the two bytes 192,2 in WriteTo.
        case 320: {
          EndTimeMsec = input.ReadUInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Finds ions that match a specified isotope pattern
/// </summary>
public sealed class IsotopePattern : pb::IMessage<IsotopePattern> {
  /// <summary>
  /// Shared parser that builds an empty IsotopePattern per parse; IsotopePatternList's codec also
  /// uses it to read each list element.
  /// </summary>
  private static readonly pb::MessageParser<IsotopePattern> _parser = new pb::MessageParser<IsotopePattern>(() => new IsotopePattern());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<IsotopePattern> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Uses entry 13 of the message types list.
    get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IsotopePattern() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IsotopePattern(IsotopePattern other) : this() {
    // Copies all five fields; only PrimaryKey is a reference, and it is immutable.
    primaryKey_ = other.primaryKey_;
    differenceMzNmz_ = other.differenceMzNmz_;
    toleranceMzPpm_ = other.toleranceMzPpm_;
    ratioIntensity_ = other.ratioIntensity_;
    toleranceIntensity_ = other.toleranceIntensity_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IsotopePattern Clone() {
    return new IsotopePattern(this);
  }

  /// <summary>Field number for the "primary_key" field.</summary>
  public const int PrimaryKeyFieldNumber = 10;
  private pb::ByteString primaryKey_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pb::ByteString PrimaryKey {
    get { return primaryKey_; }
    set {
      primaryKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "difference_mz_nmz" field.</summary>
  public const int DifferenceMzNmzFieldNumber = 30;
  private long differenceMzNmz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long DifferenceMzNmz {
    get { return differenceMzNmz_; }
    set {
      differenceMzNmz_ = value;
    }
  }

  /// <summary>Field number for the "tolerance_mz_ppm" field.</summary>
  public const int ToleranceMzPpmFieldNumber = 35;
  /// <summary>
  /// Stored as a long with no range check, so a negative value is accepted and encodes as ten
  /// bytes.
  /// </summary>
  private long toleranceMzPpm_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ToleranceMzPpm {
    get { return toleranceMzPpm_; }
    set {
      toleranceMzPpm_ = value;
    }
  }

  /// <summary>Field number for the "ratio_intensity" field.</summary>
  public const int RatioIntensityFieldNumber = 40;
  private uint ratioIntensity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RatioIntensity {
    get { return ratioIntensity_; }
    set {
      ratioIntensity_ = value;
    }
  }

  /// <summary>Field number for the "tolerance_intensity" field.</summary>
  public const int ToleranceIntensityFieldNumber = 50;
  private uint toleranceIntensity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ToleranceIntensity {
    get { return toleranceIntensity_; }
    set {
      toleranceIntensity_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as IsotopePattern);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(IsotopePattern other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Field by field with early exit; the key is compared by content, not by reference.
    if (PrimaryKey != other.PrimaryKey) return false;
    if (DifferenceMzNmz != other.DifferenceMzNmz) return false;
    if (ToleranceMzPpm != other.ToleranceMzPpm) return false;
    if (RatioIntensity != other.RatioIntensity) return false;
    if (ToleranceIntensity != other.ToleranceIntensity) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Only non-default fields contribute, so an IsotopePattern with only RatioIntensity 0 and
    // other fields unset hashes to 1.
    if (PrimaryKey.Length != 0) hash ^= PrimaryKey.GetHashCode();
    if (DifferenceMzNmz != 0L) hash ^= DifferenceMzNmz.GetHashCode();
    if (ToleranceMzPpm != 0L) hash ^= ToleranceMzPpm.GetHashCode();
    if (RatioIntensity != 0) hash ^= RatioIntensity.GetHashCode();
    if (ToleranceIntensity != 0) hash ^= ToleranceIntensity.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields go out in field number order 10, 30, 35, 40, 50, and any field at its default is left
    // out.
    if (PrimaryKey.Length != 0) {
      output.WriteRawTag(82);
      output.WriteBytes(PrimaryKey);
    }
    if (DifferenceMzNmz != 0L) {
      output.WriteRawTag(240, 1);
      output.WriteInt64(DifferenceMzNmz);
    }
    if (ToleranceMzPpm != 0L) {
      // Field 35 gives tag 280: the low seven bits are 24, which makes 152 with the continuation
      // bit, and 280 >> 7 = 2 follows.
      output.WriteRawTag(152, 2);
      output.WriteInt64(ToleranceMzPpm);
    }
    if (RatioIntensity != 0) {
      output.WriteRawTag(192, 2);
      output.WriteUInt32(RatioIntensity);
    }
    if (ToleranceIntensity != 0) {
      output.WriteRawTag(144, 3);
      output.WriteUInt32(ToleranceIntensity);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must match WriteTo: 1 tag byte for the key and 2 for each other field, plus the value size.
    // For example, RatioIntensity = 5 adds 2 + 1 = 3.
    int size = 0;
    if (PrimaryKey.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(PrimaryKey);
    }
    if (DifferenceMzNmz != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(DifferenceMzNmz);
    }
    if (ToleranceMzPpm != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(ToleranceMzPpm);
    }
    if (RatioIntensity != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RatioIntensity);
    }
    if (ToleranceIntensity != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ToleranceIntensity);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(IsotopePattern other) {
    // Null is a no-op, and non-default source fields win, while defaults in the source leave this
    // instance unchanged.
    if (other == null) {
      return;
    }
    if (other.PrimaryKey.Length != 0) {
      PrimaryKey = other.PrimaryKey;
    }
    if (other.DifferenceMzNmz != 0L) {
      DifferenceMzNmz = other.DifferenceMzNmz;
    }
    if (other.ToleranceMzPpm != 0L) {
      ToleranceMzPpm = other.ToleranceMzPpm;
    }
    if (other.RatioIntensity != 0) {
      RatioIntensity = other.RatioIntensity;
    }
    if (other.ToleranceIntensity != 0) {
      ToleranceIntensity = other.ToleranceIntensity;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0; later duplicates overwrite earlier ones, and unknown or
    // mistyped tags are skipped and discarded.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          PrimaryKey = input.ReadBytes();
          break;
        }
        case 240: {
          DifferenceMzNmz = input.ReadInt64();
          break;
        }
        // Tag 280 is field 35, varint, written as 152,2.
        case 280: {
          ToleranceMzPpm = input.ReadInt64();
          break;
        }
        case 320: {
          RatioIntensity = input.ReadUInt32();
          break;
        }
        case 400: {
          ToleranceIntensity = input.ReadUInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// List of isotope patterns to check for
/// </summary>
public sealed class IsotopePatternList : pb::IMessage<IsotopePatternList> {
  /// <summary>
  /// Shared parser that creates an empty IsotopePatternList per parse.
  /// </summary>
  private static readonly pb::MessageParser<IsotopePatternList> _parser = new pb::MessageParser<IsotopePatternList>(() => new IsotopePatternList());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<IsotopePatternList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Uses entry 14 of the message types list.
    get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IsotopePatternList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IsotopePatternList(IsotopePatternList other) : this() {
    // RepeatedField.Clone also clones each IsotopePattern, so editing an element of the copy
    // leaves the original's elements unchanged.
    isotopePattern_ = other.isotopePattern_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IsotopePatternList Clone() {
    return new IsotopePatternList(this);
  }

  /// <summary>Field number for the "isotope_pattern" field.</summary>
  public const int IsotopePatternFieldNumber = 10;
  /// <summary>
  /// Codec for tag 82 (field 10, length-delimited): each element is written as its own tag, length
  /// and message bytes, and read back through IsotopePattern.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::QTFL.IsotopePattern> _repeated_isotopePattern_codec
      = pb::FieldCodec.ForMessage(82, global::QTFL.IsotopePattern.Parser);
  /// <summary>
  /// Readonly and never null. Callers add or remove elements through the property but cannot
  /// replace the list itself.
  /// </summary>
  private readonly pbc::RepeatedField<global::QTFL.IsotopePattern> isotopePattern_ = new pbc::RepeatedField<global::QTFL.IsotopePattern>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::QTFL.IsotopePattern> IsotopePattern {
    get { return isotopePattern_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as IsotopePatternList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(IsotopePatternList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality is element by element and in order, so the same patterns in a
    // different order make the lists unequal.
    if(!isotopePattern_.Equals(other.isotopePattern_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Unlike the scalar fields in the other classes, the list hash is always mixed in, even when
    // the list is empty.
    hash ^= isotopePattern_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each element is written under tag 82 with a length prefix; an empty list writes nothing.
    isotopePattern_.WriteTo(output, _repeated_isotopePattern_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // Sums, for each element, the tag byte, the length prefix and the element's own CalculateSize;
    // an empty list gives 0.
    size += isotopePattern_.CalculateSize(_repeated_isotopePattern_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(IsotopePatternList other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces, so merging the same source twice doubles its entries. The
    // appended elements are the source's own instances, not copies, so later changes to them show
    // up in both lists.
    isotopePattern_.Add(other.isotopePattern_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          // Each element read under tag 82 is appended, so repeated occurrences accumulate instead
          // of overwriting, unlike the scalar fields above.
          isotopePattern_.AddEntriesFrom(input, _repeated_isotopePattern_codec);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
