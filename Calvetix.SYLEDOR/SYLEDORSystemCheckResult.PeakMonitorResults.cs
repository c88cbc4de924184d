/*
 * Defines three protocol buffer messages for peak monitor check results. The first is a set
 * holding an optional timestamp, two optional wide data sets and two lists of narrow data sets.
 * The second is a wide result with centroid points, three unsigned scalars and a list of unsigned
 * values. The third is a narrow result set pairing one unsigned scalar with a list of
 * SystemCheckPeakMonitorNarrwoResult entries. Each class writes its fields in ascending
 * field-number order through WriteTo, reports the matching byte count through CalculateSize, and
 * reads back through MergeFrom(CodedInputStream), which its static Parser calls on a fresh empty
 * instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>
  /// Top-level result message. A nested message field left null is treated as absent and is left
  /// off the wire. The two lists are created with the object and exposed only through getters, so
  /// they are never null and callers fill them in place.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SystemCheckPeakMonitorResultSet : pb::IMessage<SystemCheckPeakMonitorResultSet> {
    /// <summary>
    /// Shared parser whose factory supplies an empty instance for the library to fill through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckPeakMonitorResultSet> _parser = new pb::MessageParser<SystemCheckPeakMonitorResultSet>(() => new SystemCheckPeakMonitorResultSet());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckPeakMonitorResultSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 ties this class to the seventh message type in the file-level descriptor's list,
      // so the index must match the message order recorded there.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorResultSet() {
    }

    /// <summary>
    /// Deep copy: each non-null nested message is cloned, null ones stay null, and both lists are
    /// cloned, so later changes to the copy do not reach the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorResultSet(SystemCheckPeakMonitorResultSet other) : this() {
      DateTimeUtc = other.dateTimeUtc_ != null ? other.DateTimeUtc.Clone() : null;
      WidePositive = other.widePositive_ != null ? other.WidePositive.Clone() : null;
      WideNegative = other.wideNegative_ != null ? other.WideNegative.Clone() : null;
      narrowPositive_ = other.narrowPositive_.Clone();
      narrowNegative_ = other.narrowNegative_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorResultSet Clone() {
      return new SystemCheckPeakMonitorResultSet(this);
    }

    /// <summary>Field number for the "date_time_utc" field.</summary>
    public const int DateTimeUtcFieldNumber = 10;
    /// <summary>
    /// Null means unset; WriteTo, CalculateSize, GetHashCode and MergeFrom all test this field for
    /// null before touching it.
    /// </summary>
    private global::Calvetix.SYLEDOR.DateTimeFW dateTimeUtc_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW DateTimeUtc {
      get { return dateTimeUtc_; }
      // Assigning null clears the field, so it is then skipped on write and counts as unequal to
      // any set value.
      set {
        dateTimeUtc_ = value;
      }
    }

    /// <summary>Field number for the "wide_positive" field.</summary>
    public const int WidePositiveFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet widePositive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet WidePositive {
      get { return widePositive_; }
      set {
        widePositive_ = value;
      }
    }

    /// <summary>Field number for the "wide_negative" field.</summary>
    public const int WideNegativeFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet wideNegative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet WideNegative {
      get { return wideNegative_; }
      set {
        wideNegative_ = value;
      }
    }

    /// <summary>Field number for the "narrow_positive" field.</summary>
    public const int NarrowPositiveFieldNumber = 40;
    /// <summary>
    /// 322 is the tag for field 40 with the length-delimited wire type (40 * 8 + 2); each entry is
    /// written as its own tagged, length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet> _repeated_narrowPositive_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet> narrowPositive_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet> NarrowPositive {
      get { return narrowPositive_; }
    }

    /// <summary>Field number for the "narrow_negative" field.</summary>
    public const int NarrowNegativeFieldNumber = 50;
    /// <summary>
    /// 402 is field 50 with the length-delimited wire type (50 * 8 + 2); entries are written one
    /// tag per element, like the list above.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet> _repeated_narrowNegative_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet> narrowNegative_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet> NarrowNegative {
      get { return narrowNegative_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckPeakMonitorResultSet);
    }

    /// <summary>
    /// Handles null and same-reference first, then compares fields in declaration order and stops
    /// at the first difference. object.Equals makes two nulls match while null against a set
    /// message does not. Lists match only with the same length and equal entries in the same order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckPeakMonitorResultSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DateTimeUtc, other.DateTimeUtc)) return false;
      if (!object.Equals(WidePositive, other.WidePositive)) return false;
      if (!object.Equals(WideNegative, other.WideNegative)) return false;
      if(!narrowPositive_.Equals(other.narrowPositive_)) return false;
      if(!narrowNegative_.Equals(other.narrowNegative_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; null messages add nothing, so
      // equal objects, which Equals requires to agree on null-ness, get equal hashes.
      int hash = 1;
      if (dateTimeUtc_ != null) hash ^= DateTimeUtc.GetHashCode();
      if (widePositive_ != null) hash ^= WidePositive.GetHashCode();
      if (wideNegative_ != null) hash ^= WideNegative.GetHashCode();
      hash ^= narrowPositive_.GetHashCode();
      hash ^= narrowNegative_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a diagnostic JSON rendering through the library formatter, meant for logging
      // rather than parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 82 is field 10, length-delimited (10 * 8 + 2). It is below 128, so it fits in one
      // byte, and WriteMessage then emits the nested message's length followed by its bytes.
      if (dateTimeUtc_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(DateTimeUtc);
      }
      if (widePositive_ != null) {
        // 162, 1 is tag 162 (field 20, wire type 2) as a two-byte varint: 162 - 128 = 34 low bits
        // plus the continuation bit gives 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(WidePositive);
      }
      if (wideNegative_ != null) {
        // Tag 242 (field 30, wire type 2) is also two bytes: 242 - 128 = 114 plus 128 for
        // continuation gives 242, then 242 >> 7 = 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(WideNegative);
      }
      // The lists are written last to keep field-number order; an empty list writes no bytes at
      // all.
      narrowPositive_.WriteTo(output, _repeated_narrowPositive_codec);
      narrowNegative_.WriteTo(output, _repeated_narrowNegative_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (dateTimeUtc_ != null) {
        // The 1 and 2 added here are the tag lengths of the one-byte 82 and two-byte 162 and 242
        // tags in WriteTo. ComputeMessageSize adds the nested length prefix and body, so both
        // methods must change together.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DateTimeUtc);
      }
      if (widePositive_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(WidePositive);
      }
      if (wideNegative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(WideNegative);
      }
      size += narrowPositive_.CalculateSize(_repeated_narrowPositive_codec);
      size += narrowNegative_.CalculateSize(_repeated_narrowNegative_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckPeakMonitorResultSet other) {
      if (other == null) {
        return;
      }
      if (other.dateTimeUtc_ != null) {
        if (dateTimeUtc_ == null) {
          dateTimeUtc_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        DateTimeUtc.MergeFrom(other.DateTimeUtc);
      }
      if (other.widePositive_ != null) {
        if (widePositive_ == null) {
          widePositive_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet();
        }
        WidePositive.MergeFrom(other.WidePositive);
      }
      if (other.wideNegative_ != null) {
        if (wideNegative_ == null) {
          wideNegative_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet();
        }
        WideNegative.MergeFrom(other.WideNegative);
      }
      narrowPositive_.Add(other.narrowPositive_);
      narrowNegative_.Add(other.narrowNegative_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // A repeated occurrence of the same singular message field merges into the existing
          // object instead of replacing it.
          case 82: {
            if (dateTimeUtc_ == null) {
              dateTimeUtc_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(dateTimeUtc_);
            break;
          }
          // ReadTag returns the decoded tag number, so this case compares against 162 rather than
          // the two bytes 162, 1 written by WriteTo.
          case 162: {
            if (widePositive_ == null) {
              widePositive_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet();
            }
            input.ReadMessage(widePositive_);
            break;
          }
          case 242: {
            if (wideNegative_ == null) {
              wideNegative_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet();
            }
            input.ReadMessage(wideNegative_);
            break;
          }
          // Each 322 tag carries one entry, and AddEntriesFrom appends it, so entries keep their
          // wire order.
          case 322: {
            narrowPositive_.AddEntriesFrom(input, _repeated_narrowPositive_codec);
            break;
          }
          case 402: {
            narrowNegative_.AddEntriesFrom(input, _repeated_narrowNegative_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wide result message holding a list of spectrum points, three unsigned scalars that count as
  /// unset at zero, and a packed list of unsigned values.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SystemCheckPeakMonitorWideResult : pb::IMessage<SystemCheckPeakMonitorWideResult> {
    private static readonly pb::MessageParser<SystemCheckPeakMonitorWideResult> _parser = new pb::MessageParser<SystemCheckPeakMonitorWideResult>(() => new SystemCheckPeakMonitorWideResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckPeakMonitorWideResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorWideResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorWideResult(SystemCheckPeakMonitorWideResult other) : this() {
      // The lists are cloned and the scalars are copied by value, so the copy shares no list with
      // the source.
      centroid_ = other.centroid_.Clone();
      scanSpeedUSec_ = other.scanSpeedUSec_;
      startMz00001U_ = other.startMz00001U_;
      endMz00001U_ = other.endMz00001U_;
      mz00001U_ = other.mz00001U_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorWideResult Clone() {
      return new SystemCheckPeakMonitorWideResult(this);
    }

    /// <summary>Field number for the "centroid" field.</summary>
    public const int CentroidFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10, length-delimited; each centroid point is written as a separate tagged
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> _repeated_centroid_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> centroid_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> Centroid {
      get { return centroid_; }
    }

    /// <summary>Field number for the "ScanSpeedUSec" field.</summary>
    public const int ScanSpeedUSecFieldNumber = 20;
    /// <summary>
    /// Like the other two scalars, zero is the default, and a zero is never written; after a round
    /// trip, zero and unset cannot be told apart.
    /// </summary>
    private uint scanSpeedUSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanSpeedUSec {
      get { return scanSpeedUSec_; }
      set {
        scanSpeedUSec_ = value;
      }
    }

    /// <summary>Field number for the "StartMz00001U" field.</summary>
    public const int StartMz00001UFieldNumber = 30;
    private uint startMz00001U_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartMz00001U {
      get { return startMz00001U_; }
      set {
        startMz00001U_ = value;
      }
    }

    /// <summary>Field number for the "EndMz00001U" field.</summary>
    public const int EndMz00001UFieldNumber = 40;
    private uint endMz00001U_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EndMz00001U {
      get { return endMz00001U_; }
      set {
        endMz00001U_ = value;
      }
    }

    /// <summary>Field number for the "Mz00001U" field.</summary>
    public const int Mz00001UFieldNumber = 50;
    /// <summary>
    /// The codec's tag 402 is field 50 with wire type 2, so the list is written packed: one tag,
    /// the byte length, then every value as a varint. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_mz00001U_codec
        = pb::FieldCodec.ForUInt32(402);
    private readonly pbc::RepeatedField<uint> mz00001U_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Mz00001U {
      get { return mz00001U_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckPeakMonitorWideResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckPeakMonitorWideResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!centroid_.Equals(other.centroid_)) return false;
      // Scalars are compared by value; a zero on one side equals an unset field on the other,
      // since both hold 0.
      if (ScanSpeedUSec != other.ScanSpeedUSec) return false;
      if (StartMz00001U != other.StartMz00001U) return false;
      if (EndMz00001U != other.EndMz00001U) return false;
      if(!mz00001U_.Equals(other.mz00001U_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= centroid_.GetHashCode();
      // Zero scalars are skipped, so a default value and an unset field hash alike, in step with
      // Equals.
      if (ScanSpeedUSec != 0) hash ^= ScanSpeedUSec.GetHashCode();
      if (StartMz00001U != 0) hash ^= StartMz00001U.GetHashCode();
      if (EndMz00001U != 0) hash ^= EndMz00001U.GetHashCode();
      hash ^= mz00001U_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Centroid points are written first (field 10), then each scalar only when it is nonzero,
      // then the packed list (field 50), which keeps ascending field order.
      centroid_.WriteTo(output, _repeated_centroid_codec);
      if (ScanSpeedUSec != 0) {
        // 160, 1 is tag 160 (field 20, varint wire type 0) in two bytes: 160 - 128 = 32 low bits
        // plus 128 for continuation gives 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ScanSpeedUSec);
      }
      if (StartMz00001U != 0) {
        // 240, 1 is tag 240 (field 30, wire type 0): 240 - 128 = 112 plus 128 for continuation
        // gives 240, then 240 >> 7 = 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(StartMz00001U);
      }
      if (EndMz00001U != 0) {
        // Tag 320 (field 40 * 8 + 0) needs two bytes: 320 & 127 = 64, plus 128 for continuation
        // gives 192, and 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(EndMz00001U);
      }
      mz00001U_.WriteTo(output, _repeated_mz00001U_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += centroid_.CalculateSize(_repeated_centroid_codec);
      if (ScanSpeedUSec != 0) {
        // The 2 is the tag length, because all three scalar tags exceed 127; ComputeUInt32Size
        // adds the value's varint length, from 1 byte for values under 128 up to 5 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanSpeedUSec);
      }
      if (StartMz00001U != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartMz00001U);
      }
      if (EndMz00001U != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndMz00001U);
      }
      // For a non-empty list, the codec's size covers the single tag, the length prefix and all
      // packed values.
      size += mz00001U_.CalculateSize(_repeated_mz00001U_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckPeakMonitorWideResult other) {
      if (other == null) {
        return;
      }
      centroid_.Add(other.centroid_);
      // A scalar is overwritten only when the source holds a nonzero value, so a zero in the other
      // message never clears a value here.
      if (other.ScanSpeedUSec != 0) {
        ScanSpeedUSec = other.ScanSpeedUSec;
      }
      if (other.StartMz00001U != 0) {
        StartMz00001U = other.StartMz00001U;
      }
      if (other.EndMz00001U != 0) {
        EndMz00001U = other.EndMz00001U;
      }
      mz00001U_.Add(other.mz00001U_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            centroid_.AddEntriesFrom(input, _repeated_centroid_codec);
            break;
          }
          case 160: {
            ScanSpeedUSec = input.ReadUInt32();
            break;
          }
          case 240: {
            StartMz00001U = input.ReadUInt32();
            break;
          }
          // 320 is the decoded tag number for field 40; WriteTo emits it as the byte pair 192, 2.
          case 320: {
            EndMz00001U = input.ReadUInt32();
            break;
          }
          // Both the unpacked form (400, varint wire type) and the packed form (402) are accepted.
          // AddEntriesFrom reads one value or a whole packed block accordingly, so data from a
          // writer using either encoding parses.
          case 400:
          case 402: {
            mz00001U_.AddEntriesFrom(input, _repeated_mz00001U_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Narrow result set message: one unsigned scalar, zero when unset, plus a list of
  /// SystemCheckPeakMonitorNarrwoResult entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SystemCheckPeakMonitorNarrowResultSet : pb::IMessage<SystemCheckPeakMonitorNarrowResultSet> {
    private static readonly pb::MessageParser<SystemCheckPeakMonitorNarrowResultSet> _parser = new pb::MessageParser<SystemCheckPeakMonitorNarrowResultSet>(() => new SystemCheckPeakMonitorNarrowResultSet());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckPeakMonitorNarrowResultSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorNarrowResultSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorNarrowResultSet(SystemCheckPeakMonitorNarrowResultSet other) : this() {
      // Copies the scalar by value and clones the list, so the copy's list is separate from the
      // source's.
      scanSpeedUSec_ = other.scanSpeedUSec_;
      peakMonitorResults_ = other.peakMonitorResults_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorNarrowResultSet Clone() {
      return new SystemCheckPeakMonitorNarrowResultSet(this);
    }

    /// <summary>Field number for the "ScanSpeedUSec" field.</summary>
    public const int ScanSpeedUSecFieldNumber = 10;
    private uint scanSpeedUSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanSpeedUSec {
      get { return scanSpeedUSec_; }
      set {
        scanSpeedUSec_ = value;
      }
    }

    /// <summary>Field number for the "PeakMonitorResults" field.</summary>
    public const int PeakMonitorResultsFieldNumber = 20;
    /// <summary>
    /// 162 is field 20, length-delimited (20 * 8 + 2); each list entry is written as its own tagged
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrwoResult> _repeated_peakMonitorResults_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrwoResult.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrwoResult> peakMonitorResults_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrwoResult>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrwoResult> PeakMonitorResults {
      get { return peakMonitorResults_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckPeakMonitorNarrowResultSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckPeakMonitorNarrowResultSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScanSpeedUSec != other.ScanSpeedUSec) return false;
      if(!peakMonitorResults_.Equals(other.peakMonitorResults_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero scalar is skipped, matching Equals, where zero and unset are indistinguishable.
      if (ScanSpeedUSec != 0) hash ^= ScanSpeedUSec.GetHashCode();
      hash ^= peakMonitorResults_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ScanSpeedUSec != 0) {
        // Tag 80 is field 10 with varint wire type (10 * 8 + 0). It is below 128, so a single byte
        // suffices.
        output.WriteRawTag(80);
        output.WriteUInt32(ScanSpeedUSec);
      }
      peakMonitorResults_.WriteTo(output, _repeated_peakMonitorResults_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ScanSpeedUSec != 0) {
        // The 1 matches the one-byte tag 80 written in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ScanSpeedUSec);
      }
      size += peakMonitorResults_.CalculateSize(_repeated_peakMonitorResults_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckPeakMonitorNarrowResultSet other) {
      if (other == null) {
        return;
      }
      // As in the wide result, a zero in the source leaves this scalar unchanged, while list
      // entries from the source are always appended.
      if (other.ScanSpeedUSec != 0) {
        ScanSpeedUSec = other.ScanSpeedUSec;
      }
      peakMonitorResults_.Add(other.peakMonitorResults_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // A scalar that appears more than once in the input takes the last value read.
          case 80: {
            ScanSpeedUSec = input.ReadUInt32();
            break;
          }
          case 162: {
            peakMonitorResults_.AddEntriesFrom(input, _repeated_peakMonitorResults_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
