/*
 * Defines protocol buffer message classes for replication display data sent from a server to a
 * client. ReplicationServerToClientRawData is the top message: it holds an optional
 * CentroidSpectrumDisplayData (two CentroidSpectrum graphs with event numbers) and a list of
 * ChromatogramDisplayData, each a list of Chromatogram. ChromatogramDisplayParameter,
 * ChromatogramDisplayParameterInColumn and CentroidSpectrumDisplayParameter describe display
 * settings. Every class follows the same pattern: a descriptor looked up by position, a
 * deep-copying Clone, value Equals and GetHashCode, WriteTo paired with a CalculateSize that must
 * agree with it, and MergeFrom from either a message or a CodedInputStream. Zero, null and the
 * enum default count as absent: they are skipped when writing and never overwrite on merge.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {
  #region Messages
  /// <summary>
  /// Replication 由来の Centroid 表示データ
  /// </summary>
  public sealed partial class ReplicationServerToClientRawData : pb::IMessage<ReplicationServerToClientRawData> {
    /// <summary>
    /// One replicated update from server to client. It holds an optional centroid spectrum block,
    /// any number of chromatogram blocks, the latest scan number and the latest retention time
    /// value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReplicationServerToClientRawData> Parser { get { return _parser; } }

    /// <summary>
    /// Returns entry 0 of the reflection class's message list. The six classes here use positions 0
    /// through 5 in the order they appear, so the index must stay aligned with that list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// The explicit interface member returns the same static descriptor, so reflection-based code
    /// such as the JSON formatter in ToString sees the same field layout as typed callers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplicationServerToClientRawData() {
      // If no part of this partial class implements OnConstruction, the call compiles away.
      OnConstruction();
    }

    /// <summary>
    /// Makes a deep copy. The nested spectrum block and the chromatogram list are cloned, and the
    /// two scalars are copied by value, so changing the copy never affects other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplicationServerToClientRawData(ReplicationServerToClientRawData other) : this() {
      // The null check reads the field, and the value is assigned through the property. A missing
      // block stays null instead of becoming an empty message.
      CentroidSpectrumDisplayData = other.centroidSpectrumDisplayData_ != null ? other.CentroidSpectrumDisplayData.Clone() : null;
      // A readonly field may be assigned here because this is a constructor. Clone copies every
      // element, so the two lists share no messages.
      chromatogramDisplayData_ = other.chromatogramDisplayData_.Clone();
      latestScanNo_ = other.latestScanNo_;
      latestRetentionTimeMs_ = other.latestRetentionTimeMs_;
    }

    /// <summary>
    /// Returns a new object built by the copy constructor, so every nested message and list element
    /// is duplicated rather than shared.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReplicationServerToClientRawData Clone() {
      return new ReplicationServerToClientRawData(this);
    }

    /// <summary>Field number for the "centroid_spectrum_display_data" field.</summary>
    public const int CentroidSpectrumDisplayDataFieldNumber = 10;
    /// <summary>
    /// Null means the block is absent. Field 10 is length-delimited, so its wire tag is 10 &lt;&lt;
    /// 3 | 2 = 82, one byte.
    /// </summary>
    private global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData centroidSpectrumDisplayData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData CentroidSpectrumDisplayData {
      get { return centroidSpectrumDisplayData_; }
      set {
        centroidSpectrumDisplayData_ = value;
      }
    }

    /// <summary>Field number for the "chromatogram_display_data" field.</summary>
    public const int ChromatogramDisplayDataFieldNumber = 20;
    /// <summary>
    /// Codec tag 162 is field 20, length-delimited. Each list element is written as its own tagged,
    /// length-prefixed entry, because message lists are never packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.ChromatogramDisplayData> _repeated_chromatogramDisplayData_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.ChromatogramDisplayData.Parser);
    /// <summary>
    /// Readonly and created here, so the list is never null and has no setter. Callers add to or
    /// clear it in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayData> chromatogramDisplayData_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayData> ChromatogramDisplayData {
      get { return chromatogramDisplayData_; }
    }

    /// <summary>Field number for the "latest_scan_no" field.</summary>
    public const int LatestScanNoFieldNumber = 50;
    /// <summary>
    /// Unsigned, so ComputeUInt32Size gives 1 to 5 bytes and no value takes the 10-byte negative
    /// form. 0 counts as absent.
    /// </summary>
    private uint latestScanNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LatestScanNo {
      get { return latestScanNo_; }
      set {
        latestScanNo_ = value;
      }
    }

    /// <summary>Field number for the "latest_retention_time_ms" field.</summary>
    public const int LatestRetentionTimeMsFieldNumber = 60;
    /// <summary>
    /// Signed 32-bit. Values from 1 to 127 cost one varint byte, and any negative value costs ten.
    /// 0 counts as absent.
    /// </summary>
    private int latestRetentionTimeMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LatestRetentionTimeMs {
      get { return latestRetentionTimeMs_; }
      set {
        latestRetentionTimeMs_ = value;
      }
    }

    /// <summary>
    /// The as cast turns any object of another type, or null, into null, which the typed overload
    /// below rejects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReplicationServerToClientRawData);
    }

    /// <summary>
    /// Two reference shortcuts run first, then the fields are compared in field-number order,
    /// stopping at the first difference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReplicationServerToClientRawData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and exactly one null as different. Otherwise it
      // calls the nested message's Equals, so the spectra are compared by value.
      if (!object.Equals(CentroidSpectrumDisplayData, other.CentroidSpectrumDisplayData)) return false;
      // RepeatedField equality compares count and elements in order. The same chromatograms in a
      // different order are not equal.
      if (!chromatogramDisplayData_.Equals(other.chromatogramDisplayData_)) return false;
      if (LatestScanNo != other.LatestScanNo) return false;
      if (LatestRetentionTimeMs != other.LatestRetentionTimeMs) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in each field that is not at its default. Fields left at 0 or null add
    /// nothing, so messages that Equals calls equal also get equal hashes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (centroidSpectrumDisplayData_ != null) hash ^= CentroidSpectrumDisplayData.GetHashCode();
      // The list is always mixed into the hash, even when empty.
      hash ^= chromatogramDisplayData_.GetHashCode();
      if (LatestScanNo != 0) hash ^= LatestScanNo.GetHashCode();
      if (LatestRetentionTimeMs != 0) hash ^= LatestRetentionTimeMs.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form of the message for logs and debugging. It plays no part in the
      // binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field number: 10, 20, 50, 60. Absent fields write no bytes, so a
    /// message with every field at its default serializes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (centroidSpectrumDisplayData_ != null) {
        // 82 is the tag for field 10, length-delimited, as for the field above.
        output.WriteRawTag(82);
        // WriteMessage writes the nested body's length as a varint and then the body, so the
        // nested CalculateSize must match what its WriteTo produces.
        output.WriteMessage(CentroidSpectrumDisplayData);
      }
      // An empty list writes nothing.
      chromatogramDisplayData_.WriteTo(output, _repeated_chromatogramDisplayData_codec);
      if (LatestScanNo != 0) {
        // Field 50 varint: 50 << 3 = 400, written as 144, 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(LatestScanNo);
      }
      if (LatestRetentionTimeMs != 0) {
        // Field 60 varint: 60 << 3 = 480 = 3 * 128 + 96, written as 96 | 128 = 224 followed by 3.
        output.WriteRawTag(224, 3);
        // WriteInt32 sign-extends negative values to 10 bytes. For example, -1 costs 2 + 10 = 12
        // bytes, which matches what CalculateSize counts.
        output.WriteInt32(LatestRetentionTimeMs);
      }
    }

    /// <summary>
    /// Mirrors WriteTo test for test. Parent messages use this value as the length prefix, so any
    /// field written but not counted, or counted but not written, corrupts the parent's framing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (centroidSpectrumDisplayData_ != null) {
        // One tag byte, plus the nested message's length prefix and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CentroidSpectrumDisplayData);
      }
      size += chromatogramDisplayData_.CalculateSize(_repeated_chromatogramDisplayData_codec);
      if (LatestScanNo != 0) {
        // Two tag bytes, then the value. For example, LatestScanNo 300 needs a 2-byte varint, so 2
        // + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LatestScanNo);
      }
      if (LatestRetentionTimeMs != 0) {
        // For example, 1500 ms is below 16384 and takes a 2-byte varint, so the field costs 2 + 2
        // = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LatestRetentionTimeMs);
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one: non-default scalars overwrite, the nested block merges
    /// field by field, and list entries are appended.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReplicationServerToClientRawData other) {
      // A null source is ignored instead of throwing.
      if (other == null) {
        return;
      }
      if (other.centroidSpectrumDisplayData_ != null) {
        if (centroidSpectrumDisplayData_ == null) {
          // An empty target is created first so the source's contents are merged into it. The
          // source object itself is never stored here, so the two stay independent.
          centroidSpectrumDisplayData_ = new global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData();
        }
        // The nested block follows its own merge rules, so event numbers that are 0 in the source
        // keep the target's existing values.
        CentroidSpectrumDisplayData.MergeFrom(other.CentroidSpectrumDisplayData);
      }
      // The source's chromatograms are appended after the existing ones. Duplicates are kept and
      // nothing is replaced.
      chromatogramDisplayData_.Add(other.chromatogramDisplayData_);
      // A source value of 0 is indistinguishable from absent and leaves the current value in
      // place. The same applies to the retention time below.
      if (other.LatestScanNo != 0) {
        LatestScanNo = other.LatestScanNo;
      }
      if (other.LatestRetentionTimeMs != 0) {
        LatestRetentionTimeMs = other.LatestRetentionTimeMs;
      }
    }

    /// <summary>
    /// Reads fields until ReadTag returns 0, which marks the end of the input or of the current
    /// nested message's length limit. Fields may arrive in any order and any number of times.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags have their value skipped by wire type and are not kept, so writing
            // the message again leaves them out.
            input.SkipLastField();
            break;
          // Tag 82 again and again merges each occurrence into the same block instead of replacing
          // it, so fields set in an earlier occurrence survive unless a later one overwrites them.
          case 82: {
            if (centroidSpectrumDisplayData_ == null) {
              centroidSpectrumDisplayData_ = new global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes
            // before merging into the existing object.
            input.ReadMessage(centroidSpectrumDisplayData_);
            break;
          }
          case 162: {
            // Each occurrence of tag 162 adds one element, in wire order.
            chromatogramDisplayData_.AddEntriesFrom(input, _repeated_chromatogramDisplayData_codec);
            break;
          }
          // 400 is the decoded tag for field 50, the same value WriteTo sends as the bytes 144, 3.
          case 400: {
            // Scalars are simply assigned, so if the field appears more than once the last value
            // read wins.
            LatestScanNo = input.ReadUInt32();
            break;
          }
          case 480: {
            // The 10-byte encoding of a negative value reads back to the same negative number.
            LatestRetentionTimeMs = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///クロマトグラム表示データ内
  /// </summary>
  public sealed partial class ChromatogramDisplayParameter : pb::IMessage<ChromatogramDisplayParameter> {
    /// <summary>
    /// Chromatogram display settings for one event: the event number plus one entry per displayed
    /// column.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChromatogramDisplayParameter> Parser { get { return _parser; } }

    /// <summary>
    /// Position 1 in the reflection class's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameter() {
      OnConstruction();
    }

    /// <summary>
    /// Copies the event number by value and clones the column list, so the new object shares
    /// nothing with other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameter(ChromatogramDisplayParameter other) : this() {
      eventNo_ = other.eventNo_;
      // Clone copies every column entry, so the copy and the source do not share elements.
      everyColumn_ = other.everyColumn_.Clone();
    }

    /// <summary>
    /// Returns a deep copy built by the copy constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameter Clone() {
      return new ChromatogramDisplayParameter(this);
    }

    /// <summary>Field number for the "event_no" field.</summary>
    public const int EventNoFieldNumber = 10;
    /// <summary>
    /// EventNo 0 is treated as absent. It is not written and does not overwrite another value on
    /// merge.
    /// </summary>
    private int eventNo_;
    /// <summary>
    ///表示イベント番号[イベント番号表示の場合]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    /// <summary>Field number for the "every_column" field.</summary>
    public const int EveryColumnFieldNumber = 20;
    /// <summary>
    /// Same layout as the chromatogram list above: field 20, length-delimited, one entry per
    /// column.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn> _repeated_everyColumn_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn.Parser);
    /// <summary>
    /// Readonly and never null. Callers change the columns through the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn> everyColumn_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn> EveryColumn {
      get { return everyColumn_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChromatogramDisplayParameter);
    }

    /// <summary>
    /// Compares the event number, then the columns by count and in order. The same columns in a
    /// different order are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChromatogramDisplayParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventNo != other.EventNo) return false;
      if (!everyColumn_.Equals(other.everyColumn_)) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1, XORs in EventNo only when it is non-zero, and always mixes in the list hash,
    /// which is defined even for an empty list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      hash ^= everyColumn_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes EventNo first if it is non-zero, then one tagged entry per column. A parameter with
    /// EventNo 0 and no columns writes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventNo != 0) {
        // Field 10 varint: 10 << 3 = 80.
        output.WriteRawTag(80);
        // A negative event number is sign-extended to a 10-byte varint, which CalculateSize counts
        // as well.
        output.WriteInt32(EventNo);
      }
      everyColumn_.WriteTo(output, _repeated_everyColumn_codec);
    }

    /// <summary>
    /// For example, EventNo 5 and one column whose body is 3 bytes give 1 + 1 for the event number
    /// plus 2 tag bytes, 1 length byte and 3 body bytes, 8 in total.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventNo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventNo);
      }
      size += everyColumn_.CalculateSize(_repeated_everyColumn_codec);
      return size;
    }

    /// <summary>
    /// EventNo is replaced only by a non-zero source value. The source's columns are always
    /// appended.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChromatogramDisplayParameter other) {
      if (other == null) {
        return;
      }
      // A source EventNo of 0 cannot clear an existing number, because 0 is the absent value.
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      // Columns from the source are appended, so merging twice duplicates them.
      everyColumn_.Add(other.everyColumn_);
    }

    /// <summary>
    /// Reads until tag 0. Unknown fields are skipped and not kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 80 is field 10 as a varint. A repeated occurrence overwrites the earlier value.
          case 80: {
            EventNo = input.ReadInt32();
            break;
          }
          // Tag 162 is field 20. Each occurrence parses one column message and appends it, keeping
          // wire order.
          case 162: {
            everyColumn_.AddEntriesFrom(input, _repeated_everyColumn_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///表示対象カラム
  /// </summary>
  public sealed partial class ChromatogramDisplayParameterInColumn : pb::IMessage<ChromatogramDisplayParameterInColumn> {
    /// <summary>
    /// One display column: its chromatogram type and the Mz00001Unit value. The field comment below
    /// says that value is ignored in the default m/z mode.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChromatogramDisplayParameterInColumn> Parser { get { return _parser; } }

    /// <summary>
    /// Position 2 in the reflection class's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameterInColumn() {
      OnConstruction();
    }

    /// <summary>
    /// Both fields are value types, so direct assignment already gives an independent copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameterInColumn(ChromatogramDisplayParameterInColumn other) : this() {
      chromatogramType_ = other.chromatogramType_;
      mz00001Unit_ = other.mz00001Unit_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameterInColumn Clone() {
      return new ChromatogramDisplayParameterInColumn(this);
    }

    /// <summary>Field number for the "chromatogram_type" field.</summary>
    public const int ChromatogramTypeFieldNumber = 10;
    /// <summary>
    /// The default here is ExtractTotal, not an invalid member. ExtractTotal is never written, so
    /// any reader that finds the field missing gets ExtractTotal back.
    /// </summary>
    private global::Calvetix.SYLEDOR.ChromatogramType chromatogramType_ = global::Calvetix.SYLEDOR.ChromatogramType.ExtractTotal;
    /// <summary>
    ///表示モード
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.ChromatogramType ChromatogramType {
      get { return chromatogramType_; }
      set {
        chromatogramType_ = value;
      }
    }

    /// <summary>Field number for the "mz_0_0001unit" field.</summary>
    public const int Mz00001UnitFieldNumber = 30;
    /// <summary>
    /// 0 counts as absent, like the other int fields, and is not written.
    /// </summary>
    private int mz00001Unit_;
    /// <summary>
    ///特定 m/z デフォルトモードのときは無視される
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Mz00001Unit {
      get { return mz00001Unit_; }
      set {
        mz00001Unit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChromatogramDisplayParameterInColumn);
    }

    /// <summary>
    /// Compares the enum and then the int. An unknown numeric enum value read from the wire takes
    /// part in the comparison as its raw number.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChromatogramDisplayParameterInColumn other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChromatogramType != other.ChromatogramType) return false;
      if (Mz00001Unit != other.Mz00001Unit) return false;
      return true;
    }

    /// <summary>
    /// ExtractTotal is left out of the hash just as 0 is for the int, so a column at its defaults
    /// hashes to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.ExtractTotal) hash ^= ChromatogramType.GetHashCode();
      if (Mz00001Unit != 0) hash ^= Mz00001Unit.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the type under tag 80 (field 10, varint) only when it is not ExtractTotal, then
    /// Mz00001Unit when it is non-zero. A column at defaults writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.ExtractTotal) {
        output.WriteRawTag(80);
        // The enum is written as its int value. A negative value would take the 10-byte form, and
        // ComputeEnumSize counts it the same way.
        output.WriteEnum((int) ChromatogramType);
      }
      if (Mz00001Unit != 0) {
        // Field 30 varint: 30 << 3 = 240, written as 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteInt32(Mz00001Unit);
      }
    }

    /// <summary>
    /// For example, a non-default type with value 2 and Mz00001Unit 0 gives 1 + 1 = 2 bytes. Adding
    /// Mz00001Unit 100 adds 2 + 1, for 5 in total.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.ExtractTotal) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChromatogramType);
      }
      if (Mz00001Unit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Mz00001Unit);
      }
      return size;
    }

    /// <summary>
    /// Each field is copied only when the source holds a non-default value. Everything else in the
    /// target stays as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChromatogramDisplayParameterInColumn other) {
      if (other == null) {
        return;
      }
      // Because ExtractTotal counts as unset, merging cannot switch a column back to ExtractTotal.
      if (other.ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.ExtractTotal) {
        ChromatogramType = other.ChromatogramType;
      }
      // A source Mz00001Unit of 0 cannot reset an existing value.
      if (other.Mz00001Unit != 0) {
        Mz00001Unit = other.Mz00001Unit;
      }
    }

    /// <summary>
    /// Reads until tag 0. Unknown fields are skipped and not kept.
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
            // Unchecked cast: unknown type numbers are kept as they are.
            chromatogramType_ = (global::Calvetix.SYLEDOR.ChromatogramType) input.ReadEnum();
            break;
          }
          // 240 is the decoded tag for field 30. ReadTag returns the whole number, not the two
          // bytes 240, 1.
          case 240: {
            // If the field appears more than once, the last value read wins.
            Mz00001Unit = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///Centroid Spectrum 表示データ内
  /// </summary>
  public sealed partial class CentroidSpectrumDisplayParameter : pb::IMessage<CentroidSpectrumDisplayParameter> {
    /// <summary>
    /// Holds the list of event numbers for the centroid spectrum display.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CentroidSpectrumDisplayParameter> Parser { get { return _parser; } }

    /// <summary>
    /// Position 3 in the reflection class's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayParameter() {
      OnConstruction();
    }

    /// <summary>
    /// Cloning an int list copies the values, so the two lists are independent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayParameter(CentroidSpectrumDisplayParameter other) : this() {
      eventNoList_ = other.eventNoList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayParameter Clone() {
      return new CentroidSpectrumDisplayParameter(this);
    }

    /// <summary>Field number for the "event_no_list" field.</summary>
    public const int EventNoListFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10, length-delimited, so the list is written packed: one tag and length
    /// followed by every value as a varint. For example, [1, 2, 300] becomes 82, 4, 1, 2, 172, 2.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_eventNoList_codec
        = pb::FieldCodec.ForInt32(82);
    /// <summary>
    /// Readonly and never null. Callers fill it through Add or indexing.
    /// </summary>
    private readonly pbc::RepeatedField<int> eventNoList_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///表示イベント番号[イベント番号表示の場合]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> EventNoList {
      get { return eventNoList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CentroidSpectrumDisplayParameter);
    }

    /// <summary>
    /// Lists are equal only with the same count and the same values in the same order, so [1, 2]
    /// differs from [2, 1].
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CentroidSpectrumDisplayParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!eventNoList_.Equals(other.eventNoList_)) return false;
      return true;
    }

    /// <summary>
    /// The list hash is always mixed in, even when the list is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= eventNoList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, not even a zero-length entry.
      eventNoList_.WriteTo(output, _repeated_eventNoList_codec);
    }

    /// <summary>
    /// Mirrors the packed layout. For [1, 2, 300], the values take 1 + 1 + 2 = 4 bytes, plus one
    /// tag byte and one length byte, 6 in total. An empty list counts 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += eventNoList_.CalculateSize(_repeated_eventNoList_codec);
      return size;
    }

    /// <summary>
    /// A null source is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CentroidSpectrumDisplayParameter other) {
      if (other == null) {
        return;
      }
      // Values are appended. Duplicate event numbers are kept.
      eventNoList_.Add(other.eventNoList_);
    }

    /// <summary>
    /// Reads until tag 0, appending event numbers from every occurrence of field 10. Unknown fields
    /// are skipped and not kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Both the packed form (82) and the one-value-per-tag form (80, field 10 varint) are
          // accepted. Either way, values are appended in wire order.
          case 82:
          case 80: {
            eventNoList_.AddEntriesFrom(input, _repeated_eventNoList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///Chromatogram 表示データ
  /// </summary>
  public sealed partial class ChromatogramDisplayData : pb::IMessage<ChromatogramDisplayData> {
    /// <summary>
    /// Holds one Chromatogram per column, in list order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChromatogramDisplayData> Parser { get { return _parser; } }

    /// <summary>
    /// Position 4 in the reflection class's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayData() {
      OnConstruction();
    }

    /// <summary>
    /// Clones the column list, which clones each Chromatogram, so no element is shared with other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayData(ChromatogramDisplayData other) : this() {
      everyColumn_ = other.everyColumn_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayData Clone() {
      return new ChromatogramDisplayData(this);
    }

    /// <summary>Field number for the "every_column" field.</summary>
    public const int EveryColumnFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10, length-delimited. Each Chromatogram gets its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Chromatogram> _repeated_everyColumn_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.SYLEDOR.Chromatogram.Parser);
    /// <summary>
    /// Readonly and never null. It holds the Chromatogram entries, one per column.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Chromatogram> everyColumn_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Chromatogram>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Chromatogram> EveryColumn {
      get { return everyColumn_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChromatogramDisplayData);
    }

    /// <summary>
    /// Compares the Chromatogram lists by count and element by element in order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChromatogramDisplayData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!everyColumn_.Equals(other.everyColumn_)) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and mixes in the list hash, which is defined even for an empty list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= everyColumn_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// An instance with no columns writes zero bytes. As an element of the parent's list it still
    /// gets its tag and a zero length (162, 1, 0), so empty entries keep their position.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      everyColumn_.WriteTo(output, _repeated_everyColumn_codec);
    }

    /// <summary>
    /// Each entry counts one tag byte, its length prefix and its body, matching what WriteTo
    /// produces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += everyColumn_.CalculateSize(_repeated_everyColumn_codec);
      return size;
    }

    /// <summary>
    /// A null source is ignored. Otherwise the source's Chromatogram entries are added after the
    /// existing ones.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChromatogramDisplayData other) {
      if (other == null) {
        return;
      }
      // The source's columns are appended after the existing ones.
      everyColumn_.Add(other.everyColumn_);
    }

    /// <summary>
    /// Reads until tag 0. Unknown fields are skipped and not kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each occurrence of tag 82 parses one Chromatogram and appends it, so wire order
          // becomes list order.
          case 82: {
            everyColumn_.AddEntriesFrom(input, _repeated_everyColumn_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///Centroid Spetrum 表示データ
  /// </summary>
  public sealed partial class CentroidSpectrumDisplayData : pb::IMessage<CentroidSpectrumDisplayData> {
    /// <summary>
    /// Two optional centroid spectra and the event number shown for each. A null spectrum or an
    /// event number of 0 counts as absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CentroidSpectrumDisplayData> Parser { get { return _parser; } }

    /// <summary>
    /// Position 5 in the reflection class's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayData() {
      OnConstruction();
    }

    /// <summary>
    /// Makes a deep copy: spectra are cloned, event numbers copied by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayData(CentroidSpectrumDisplayData other) : this() {
      // Each spectrum is cloned when present, and a null stays null.
      CentroidGraph1 = other.centroidGraph1_ != null ? other.CentroidGraph1.Clone() : null;
      CentroidGraph2 = other.centroidGraph2_ != null ? other.CentroidGraph2.Clone() : null;
      // Event numbers are copied through the fields directly. They are value types, so no sharing
      // occurs.
      eventNoGraph1_ = other.eventNoGraph1_;
      eventNoGraph2_ = other.eventNoGraph2_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayData Clone() {
      return new CentroidSpectrumDisplayData(this);
    }

    /// <summary>Field number for the "centroid_graph1" field.</summary>
    public const int CentroidGraph1FieldNumber = 10;
    /// <summary>
    /// Null means the first spectrum is absent. Field 10 is length-delimited, tag 82.
    /// </summary>
    private global::Calvetix.SYLEDOR.CentroidSpectrum centroidGraph1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CentroidSpectrum CentroidGraph1 {
      // The setter stores the given reference without copying, so the caller and this message
      // share the same spectrum object.
      get { return centroidGraph1_; }
      set {
        centroidGraph1_ = value;
      }
    }

    /// <summary>Field number for the "centroid_graph2" field.</summary>
    public const int CentroidGraph2FieldNumber = 20;
    /// <summary>
    /// Null means the second spectrum is absent. Field 20 is length-delimited, tag 162, which takes
    /// two varint bytes.
    /// </summary>
    private global::Calvetix.SYLEDOR.CentroidSpectrum centroidGraph2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CentroidSpectrum CentroidGraph2 {
      get { return centroidGraph2_; }
      set {
        centroidGraph2_ = value;
      }
    }

    /// <summary>Field number for the "event_no_graph1" field.</summary>
    public const int EventNoGraph1FieldNumber = 30;
    /// <summary>
    /// 0 counts as absent, so it is neither written nor able to overwrite another value on merge.
    /// </summary>
    private int eventNoGraph1_;
    /// <summary>
    ///Centroid1具体イベント番号表示の場合の値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventNoGraph1 {
      get { return eventNoGraph1_; }
      set {
        eventNoGraph1_ = value;
      }
    }

    /// <summary>Field number for the "event_no_graph2" field.</summary>
    public const int EventNoGraph2FieldNumber = 40;
    /// <summary>
    /// Same rule as EventNoGraph1: 0 counts as absent.
    /// </summary>
    private int eventNoGraph2_;
    /// <summary>
    ///Centroid2具体イベント番号表示の場合の値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventNoGraph2 {
      get { return eventNoGraph2_; }
      set {
        eventNoGraph2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CentroidSpectrumDisplayData);
    }

    /// <summary>
    /// Compares the two spectra by value, then both event numbers, stopping at the first
    /// difference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CentroidSpectrumDisplayData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two null spectra are equal. A null and a non-null spectrum are not.
      if (!object.Equals(CentroidGraph1, other.CentroidGraph1)) return false;
      if (!object.Equals(CentroidGraph2, other.CentroidGraph2)) return false;
      if (EventNoGraph1 != other.EventNoGraph1) return false;
      if (EventNoGraph2 != other.EventNoGraph2) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in only the fields that are present or non-zero, so a block with
    /// nothing set hashes to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (centroidGraph1_ != null) hash ^= CentroidGraph1.GetHashCode();
      if (centroidGraph2_ != null) hash ^= CentroidGraph2.GetHashCode();
      if (EventNoGraph1 != 0) hash ^= EventNoGraph1.GetHashCode();
      if (EventNoGraph2 != 0) hash ^= EventNoGraph2.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the fields in field-number order 10, 20, 30, 40, skipping null spectra and zero event
    /// numbers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (centroidGraph1_ != null) {
        // Tag 82 is field 10, length-delimited.
        output.WriteRawTag(82);
        // Writes the length prefix from the spectrum's own size, then its body.
        output.WriteMessage(CentroidGraph1);
      }
      if (centroidGraph2_ != null) {
        // Field 20 length-delimited: 162, 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(CentroidGraph2);
      }
      if (EventNoGraph1 != 0) {
        // Field 30 varint: 30 << 3 = 240, written as 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteInt32(EventNoGraph1);
      }
      if (EventNoGraph2 != 0) {
        // Field 40 varint: 320, written as 192, 2 and read back at case 320.
        output.WriteRawTag(192, 2);
        output.WriteInt32(EventNoGraph2);
      }
    }

    /// <summary>
    /// For example, with both spectra absent, EventNoGraph1 = 3 and EventNoGraph2 = 0, the result
    /// is 2 + 1 = 3 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (centroidGraph1_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CentroidGraph1);
      }
      if (centroidGraph2_ != null) {
        // Two tag bytes here against one for CentroidGraph1, because tag 162 is above 127 and
        // needs a second varint byte.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CentroidGraph2);
      }
      if (EventNoGraph1 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNoGraph1);
      }
      if (EventNoGraph2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNoGraph2);
      }
      return size;
    }

    /// <summary>
    /// Present spectra merge into the target's spectra, and non-zero event numbers overwrite. A
    /// null source is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CentroidSpectrumDisplayData other) {
      if (other == null) {
        return;
      }
      if (other.centroidGraph1_ != null) {
        if (centroidGraph1_ == null) {
          centroidGraph1_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
        }
        // Merges into the existing spectrum recursively rather than replacing it.
        CentroidGraph1.MergeFrom(other.CentroidGraph1);
      }
      // The second spectrum follows the same rule as the first: create an empty target if needed,
      // then merge into it.
      if (other.centroidGraph2_ != null) {
        if (centroidGraph2_ == null) {
          centroidGraph2_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
        }
        CentroidGraph2.MergeFrom(other.CentroidGraph2);
      }
      // A source event number of 0 leaves the target's value unchanged.
      if (other.EventNoGraph1 != 0) {
        EventNoGraph1 = other.EventNoGraph1;
      }
      if (other.EventNoGraph2 != 0) {
        EventNoGraph2 = other.EventNoGraph2;
      }
    }

    /// <summary>
    /// Reads until tag 0. Unknown fields are skipped and not kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // A repeated tag 82 merges into the spectrum already read.
            if (centroidGraph1_ == null) {
              centroidGraph1_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
            }
            input.ReadMessage(centroidGraph1_);
            break;
          }
          // Tag 162 is field 20. Repeated occurrences merge into the same second spectrum.
          case 162: {
            if (centroidGraph2_ == null) {
              centroidGraph2_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
            }
            input.ReadMessage(centroidGraph2_);
            break;
          }
          // Tag 240 is field 30. The last occurrence wins.
          case 240: {
            EventNoGraph1 = input.ReadInt32();
            break;
          }
          // Tag 320 is field 40. The last occurrence wins.
          case 320: {
            EventNoGraph2 = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
