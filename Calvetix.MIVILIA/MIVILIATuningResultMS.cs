/*
 * Holds tuning results and their lens and speed rod tables as Google.Protobuf messages.
 * MIVILIATuningResultMS and MIVILIATuningResultMSMS each hold up to four optional nested tables
 * under fields 10, 20, 30 and 40, where a null reference means the field is absent.
 * MIVILIALensTable and MIVILIASpeedRodTable each hold one repeated list, and MIVILIALensTableData
 * holds one point as two scalars. Parsing runs from Parser into MergeFrom(CodedInputStream), which
 * dispatches on each wire tag and recurses into nested messages. Writing runs through WriteTo, and
 * CalculateSize must match its byte count.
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
  /// Tuning result with four optional nested tables. A field counts as present exactly when its
  /// reference is non-null. StdTable and CcTable share the GMNTRFTable type under different field
  /// numbers.
  /// </summary>
  public sealed class MIVILIATuningResultMS : pb::IMessage<MIVILIATuningResultMS> {
    /// <summary>
    /// Shared parser. Its factory makes a fresh empty instance for each parse, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<MIVILIATuningResultMS> _parser = new pb::MessageParser<MIVILIATuningResultMS>(() => new MIVILIATuningResultMS());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningResultMS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 20 is this message's position in the shared descriptor's list of message types, so
      // it has to follow that order. The classes below use 21 through 24.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningResultMS() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningResultMS(MIVILIATuningResultMS other) : this() {
      // Each present table is deep-copied with Clone, so the copy and the source share no nested
      // objects. Absent tables stay null.
      SpeedCalibTable = other.speedCalibTable_ != null ? other.SpeedCalibTable.Clone() : null;
      StdTable = other.stdTable_ != null ? other.StdTable.Clone() : null;
      CcTable = other.ccTable_ != null ? other.CcTable.Clone() : null;
      Lens4Table = other.lens4Table_ != null ? other.Lens4Table.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningResultMS Clone() {
      return new MIVILIATuningResultMS(this);
    }

    /// <summary>Field number for the "SpeedCalibTable" field.</summary>
    public const int SpeedCalibTableFieldNumber = 10;
    /// <summary>
    /// Null means absent. WriteTo, CalculateSize, GetHashCode and MergeFrom test this field for
    /// null, not for empty content.
    /// </summary>
    private global::Calvetix.MIVILIA.MIVILIASpeedCalibTable speedCalibTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MIVILIASpeedCalibTable SpeedCalibTable {
      get { return speedCalibTable_; }
      // Stores the given reference as is, so later edits to that object show through this message.
      // Assigning null makes the field absent.
      set {
        speedCalibTable_ = value;
      }
    }

    /// <summary>Field number for the "StdTable" field.</summary>
    public const int StdTableFieldNumber = 20;
    private global::Calvetix.MIVILIA.GMNTRFTable stdTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.GMNTRFTable StdTable {
      get { return stdTable_; }
      set {
        stdTable_ = value;
      }
    }

    /// <summary>Field number for the "CcTable" field.</summary>
    public const int CcTableFieldNumber = 30;
    private global::Calvetix.MIVILIA.GMNTRFTable ccTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.GMNTRFTable CcTable {
      get { return ccTable_; }
      set {
        ccTable_ = value;
      }
    }

    /// <summary>Field number for the "Lens4Table" field.</summary>
    public const int Lens4TableFieldNumber = 40;
    private global::Calvetix.MIVILIA.MIVILIALensTable lens4Table_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MIVILIALensTable Lens4Table {
      get { return lens4Table_; }
      set {
        lens4Table_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningResultMS);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningResultMS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal but a null and an empty table as different, so
      // presence counts as well as content.
      if (!object.Equals(SpeedCalibTable, other.SpeedCalibTable)) return false;
      if (!object.Equals(StdTable, other.StdTable)) return false;
      if (!object.Equals(CcTable, other.CcTable)) return false;
      if (!object.Equals(Lens4Table, other.Lens4Table)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each present table's hash. Because XOR cancels, equal StdTable
      // and CcTable values drop out together, which still agrees with Equals.
      int hash = 1;
      if (speedCalibTable_ != null) hash ^= SpeedCalibTable.GetHashCode();
      if (stdTable_ != null) hash ^= StdTable.GetHashCode();
      if (ccTable_ != null) hash ^= CcTable.GetHashCode();
      if (lens4Table_ != null) hash ^= Lens4Table.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for diagnostics, with nested tables rendered through their own
      // formatting.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, each as a tag followed by a length-prefixed
      // nested message.
      if (speedCalibTable_ != null) {
        // 82 is the one-byte tag for field 10 with the length-delimited wire type: 10 × 8 + 2 =
        // 82.
        output.WriteRawTag(82);
        output.WriteMessage(SpeedCalibTable);
      }
      if (stdTable_ != null) {
        // Field 20 gives tag 20 × 8 + 2 = 162, which is at least 128 and so needs two varint
        // bytes. The low seven bits are 34, sent with the high bit set as 162, and 162 shifted
        // right 7 is 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(StdTable);
      }
      if (ccTable_ != null) {
        // Field 30 gives 30 × 8 + 2 = 242. Its low seven bits are 114, sent as 242, and 242
        // shifted right 7 gives the second byte 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(CcTable);
      }
      if (lens4Table_ != null) {
        // Field 40 gives 40 × 8 + 2 = 322. Its low seven bits are 66, sent as 66 + 128 = 194, and
        // 322 shifted right 7 is 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Lens4Table);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must equal the bytes WriteTo emits. Each present field costs its tag bytes plus
      // ComputeMessageSize, which counts the length prefix and the nested body.
      int size = 0;
      if (speedCalibTable_ != null) {
        // Tag 82 takes one byte. For example, a nested table of 5 bytes costs 1 + (1 + 5) = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SpeedCalibTable);
      }
      if (stdTable_ != null) {
        // Tag 162 takes two bytes, counted here as 1 + 1.
        size += 1 + 1 + pb::CodedOutputStream.ComputeMessageSize(StdTable);
      }
      if (ccTable_ != null) {
        // Tags 242 and 322 each take two bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CcTable);
      }
      if (lens4Table_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Lens4Table);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningResultMS other) {
      // A null source is ignored rather than treated as an error.
      if (other == null) {
        return;
      }
      // A present table is merged recursively into this message's own table, after creating an
      // empty one if needed, instead of replacing it. A table absent in the source leaves this
      // message's value unchanged.
      if (other.speedCalibTable_ != null) {
        if (speedCalibTable_ == null) {
          speedCalibTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedCalibTable();
        }
        SpeedCalibTable.MergeFrom(other.SpeedCalibTable);
      }
      if (other.stdTable_ != null) {
        if (stdTable_ == null) {
          stdTable_ = new global::Calvetix.MIVILIA.GMNTRFTable();
        }
        StdTable.MergeFrom(other.StdTable);
      }
      if (other.ccTable_ != null) {
        if (ccTable_ == null) {
          ccTable_ = new global::Calvetix.MIVILIA.GMNTRFTable();
        }
        CcTable.MergeFrom(other.CcTable);
      }
      if (other.lens4Table_ != null) {
        if (lens4Table_ == null) {
          lens4Table_ = new global::Calvetix.MIVILIA.MIVILIALensTable();
        }
        Lens4Table.MergeFrom(other.Lens4Table);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unlisted tags are skipped and not kept, so they are lost when this message is
            // written again. This includes known field numbers that arrive with an unexpected wire
            // type.
            input.SkipLastField();
            break;
          // A repeated occurrence of the same field reads into the existing instance, so its
          // contents merge rather than replace.
          case 82: {
            if (speedCalibTable_ == null) {
              speedCalibTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedCalibTable();
            }
            input.ReadMessage(speedCalibTable_);
            break;
          }
          // Case values are the full decoded tags, so field 20 matches 162 here, although WriteTo
          // emits it as two bytes.
          case 162: {
            if (stdTable_ == null) {
              stdTable_ = new global::Calvetix.MIVILIA.GMNTRFTable();
            }
            input.ReadMessage(stdTable_);
            break;
          }
          case 242: {
            if (ccTable_ == null) {
              ccTable_ = new global::Calvetix.MIVILIA.GMNTRFTable();
            }
            input.ReadMessage(ccTable_);
            break;
          }
          // 322 is field 40's tag.
          case 322: {
            if (lens4Table_ == null) {
              lens4Table_ = new global::Calvetix.MIVILIA.MIVILIALensTable();
            }
            input.ReadMessage(lens4Table_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Tuning result for tandem mode. It has the same tags as MIVILIATuningResultMS, but fields 10 and
  /// 20 hold the Q1 and Q3 speed calibration tables. Field 20 therefore carries a different message
  /// type than in MIVILIATuningResultMS, so bytes of one record do not parse as the other.
  /// </summary>
  public sealed class MIVILIATuningResultMSMS : pb::IMessage<MIVILIATuningResultMSMS> {
    private static readonly pb::MessageParser<MIVILIATuningResultMSMS> _parser = new pb::MessageParser<MIVILIATuningResultMSMS>(() => new MIVILIATuningResultMSMS());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIATuningResultMSMS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 21 in the shared descriptor's message list.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningResultMSMS() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningResultMSMS(MIVILIATuningResultMSMS other) : this() {
      // The Q1 and Q3 tables are deep-copied independently, so the copy never shares them with the
      // source.
      Q1SpeedCalibTable = other.q1SpeedCalibTable_ != null ? other.Q1SpeedCalibTable.Clone() : null;
      Q3SpeedCalibTable = other.q3SpeedCalibTable_ != null ? other.Q3SpeedCalibTable.Clone() : null;
      CcTable = other.ccTable_ != null ? other.CcTable.Clone() : null;
      Lens4Table = other.lens4Table_ != null ? other.Lens4Table.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIATuningResultMSMS Clone() {
      return new MIVILIATuningResultMSMS(this);
    }

    /// <summary>Field number for the "Q1SpeedCalibTable" field.</summary>
    public const int Q1SpeedCalibTableFieldNumber = 10;
    private global::Calvetix.MIVILIA.MIVILIASpeedCalibTable q1SpeedCalibTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MIVILIASpeedCalibTable Q1SpeedCalibTable {
      get { return q1SpeedCalibTable_; }
      set {
        q1SpeedCalibTable_ = value;
      }
    }

    /// <summary>Field number for the "Q3SpeedCalibTable" field.</summary>
    public const int Q3SpeedCalibTableFieldNumber = 20;
    /// <summary>
    /// Same MIVILIASpeedCalibTable type as field 10, so only the field number tells the two apart
    /// on the wire.
    /// </summary>
    private global::Calvetix.MIVILIA.MIVILIASpeedCalibTable q3SpeedCalibTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MIVILIASpeedCalibTable Q3SpeedCalibTable {
      get { return q3SpeedCalibTable_; }
      set {
        q3SpeedCalibTable_ = value;
      }
    }

    /// <summary>Field number for the "CcTable" field.</summary>
    public const int CcTableFieldNumber = 30;
    private global::Calvetix.MIVILIA.GMNTRFTable ccTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.GMNTRFTable CcTable {
      get { return ccTable_; }
      set {
        ccTable_ = value;
      }
    }

    /// <summary>Field number for the "Lens4Table" field.</summary>
    public const int Lens4TableFieldNumber = 40;
    private global::Calvetix.MIVILIA.MIVILIALensTable lens4Table_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MIVILIALensTable Lens4Table {
      get { return lens4Table_; }
      set {
        lens4Table_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIATuningResultMSMS);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIATuningResultMSMS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared field by field with presence counting, so a message with an empty Q3 table
      // differs from one with none.
      if (!object.Equals(Q1SpeedCalibTable, other.Q1SpeedCalibTable)) return false;
      if (!object.Equals(Q3SpeedCalibTable, other.Q3SpeedCalibTable)) return false;
      if (!object.Equals(CcTable, other.CcTable)) return false;
      if (!object.Equals(Lens4Table, other.Lens4Table)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Equal Q1 and Q3 tables cancel in the XOR, which leaves the hash to the other two fields.
      if (q1SpeedCalibTable_ != null) hash ^= Q1SpeedCalibTable.GetHashCode();
      if (q3SpeedCalibTable_ != null) hash ^= Q3SpeedCalibTable.GetHashCode();
      if (ccTable_ != null) hash ^= CcTable.GetHashCode();
      if (lens4Table_ != null) hash ^= Lens4Table.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (q1SpeedCalibTable_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Q1SpeedCalibTable);
      }
      if (q3SpeedCalibTable_ != null) {
        // Q3 goes out under the two-byte tag 162, 1, the same bytes field 20 uses in
        // MIVILIATuningResultMS.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Q3SpeedCalibTable);
      }
      if (ccTable_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(CcTable);
      }
      if (lens4Table_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(Lens4Table);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (q1SpeedCalibTable_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Q1SpeedCalibTable);
      }
      if (q3SpeedCalibTable_ != null) {
        size += 1 + 1 + pb::CodedOutputStream.ComputeMessageSize(Q3SpeedCalibTable);
      }
      if (ccTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CcTable);
      }
      if (lens4Table_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Lens4Table);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIATuningResultMSMS other) {
      if (other == null) {
        return;
      }
      // Q1 and Q3 are merged separately even though they share a type, so a source's Q1 only ever
      // merges into this message's Q1.
      if (other.q1SpeedCalibTable_ != null) {
        if (q1SpeedCalibTable_ == null) {
          q1SpeedCalibTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedCalibTable();
        }
        Q1SpeedCalibTable.MergeFrom(other.Q1SpeedCalibTable);
      }
      if (other.q3SpeedCalibTable_ != null) {
        if (q3SpeedCalibTable_ == null) {
          q3SpeedCalibTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedCalibTable();
        }
        Q3SpeedCalibTable.MergeFrom(other.Q3SpeedCalibTable);
      }
      if (other.ccTable_ != null) {
        if (ccTable_ == null) {
          ccTable_ = new global::Calvetix.MIVILIA.GMNTRFTable();
        }
        CcTable.MergeFrom(other.CcTable);
      }
      if (other.lens4Table_ != null) {
        if (lens4Table_ == null) {
          lens4Table_ = new global::Calvetix.MIVILIA.MIVILIALensTable();
        }
        Lens4Table.MergeFrom(other.Lens4Table);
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
          case 82: {
            if (q1SpeedCalibTable_ == null) {
              q1SpeedCalibTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedCalibTable();
            }
            input.ReadMessage(q1SpeedCalibTable_);
            break;
          }
          // Tag 162 here reads a MIVILIASpeedCalibTable into q3SpeedCalibTable_.
          case 162: {
            if (q3SpeedCalibTable_ == null) {
              q3SpeedCalibTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedCalibTable();
            }
            input.ReadMessage(q3SpeedCalibTable_);
            break;
          }
          case 242: {
            if (ccTable_ == null) {
              ccTable_ = new global::Calvetix.MIVILIA.GMNTRFTable();
            }
            input.ReadMessage(ccTable_);
            break;
          }
          case 322: {
            if (lens4Table_ == null) {
              lens4Table_ = new global::Calvetix.MIVILIA.MIVILIALensTable();
            }
            input.ReadMessage(lens4Table_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Lens voltage table: an ordered list of MIVILIALensTableData points in field 10. The order read is
  /// the order kept and written.
  /// </summary>
  public sealed class MIVILIALensTable : pb::IMessage<MIVILIALensTable> {
    private static readonly pb::MessageParser<MIVILIALensTable> _parser = new pb::MessageParser<MIVILIALensTable>(() => new MIVILIALensTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIALensTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 22 in the shared descriptor's message list.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIALensTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIALensTable(MIVILIALensTable other) : this() {
      // RepeatedField.Clone clones each element message, so the copy's points can be edited
      // without touching the source.
      data_ = other.data_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIALensTable Clone() {
      return new MIVILIALensTable(this);
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 10;
    /// <summary>
    /// Pairs tag 82 (field 10, length-delimited) with the element parser. Each element is written
    /// and read as its own tag-and-length entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIALensTableData> _repeated_data_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.MIVILIALensTableData.Parser);
    /// <summary>
    /// Never null and readonly. Callers change the table through the Data list itself, since Data
    /// has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIALensTableData> data_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIALensTableData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIALensTableData> Data {
      get { return data_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIALensTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIALensTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the counts and then the elements in order, so the same
      // points in a different order are unequal.
      if(!data_.Equals(other.data_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash also depends on element order, which keeps it consistent with Equals.
      hash ^= data_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes nothing for an empty list. Otherwise it writes each point as tag 82 followed by its
      // length and body.
      data_.WriteTo(output, _repeated_data_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Example: two points of 3 bytes each give 2 × (1 + 1 + 3) = 10 bytes.
      size += data_.CalculateSize(_repeated_data_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIALensTable other) {
      if (other == null) {
        return;
      }
      // Appends the source's points after the existing ones without deduplicating, so merging two
      // equal tables doubles the point count.
      data_.Add(other.data_);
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
            // Each tag 82 adds one parsed point at the end, so points accumulate in read order
            // across occurrences.
            data_.AddEntriesFrom(input, _repeated_data_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One lens table point: an unsigned Mz and a signed Voltage. Both are plain scalars, where zero
  /// is the default and is never written.
  /// </summary>
  public sealed class MIVILIALensTableData : pb::IMessage<MIVILIALensTableData> {
    private static readonly pb::MessageParser<MIVILIALensTableData> _parser = new pb::MessageParser<MIVILIALensTableData>(() => new MIVILIALensTableData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIALensTableData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 23 in the shared descriptor's message list.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIALensTableData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIALensTableData(MIVILIALensTableData other) : this() {
      // Both fields are value types, so plain assignment gives an independent copy.
      mz_ = other.mz_;
      voltage_ = other.voltage_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIALensTableData Clone() {
      return new MIVILIALensTableData(this);
    }

    /// <summary>Field number for the "Mz" field.</summary>
    public const int MzFieldNumber = 10;
    /// <summary>
    /// Zero is both the default and the value that is not written, so after a round trip an
    /// explicit zero reads the same as an absent field.
    /// </summary>
    private uint mz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mz {
      get { return mz_; }
      set {
        mz_ = value;
      }
    }

    /// <summary>Field number for the "Voltage" field.</summary>
    public const int VoltageFieldNumber = 20;
    private int voltage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Voltage {
      get { return voltage_; }
      set {
        voltage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIALensTableData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIALensTableData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Mz != other.Mz) return false;
      if (Voltage != other.Voltage) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped, so a default point hashes to 1.
      if (Mz != 0) hash ^= Mz.GetHashCode();
      if (Voltage != 0) hash ^= Voltage.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Mz != 0) {
        // 80 is field 10 with the varint wire type: 10 × 8 + 0.
        output.WriteRawTag(80);
        output.WriteUInt32(Mz);
      }
      if (Voltage != 0) {
        // Field 20 with the varint wire type gives 160, sent as the two bytes 160, 1.
        output.WriteRawTag(160, 1);
        // Written as an int32 varint, so a negative value is sign-extended to ten bytes.
        output.WriteInt32(Voltage);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Mz != 0) {
        // Example: Mz = 100 fits one varint byte and costs 1 + 1 = 2 bytes, while Mz = 300 needs
        // two and costs 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mz);
      }
      if (Voltage != 0) {
        // Example: Voltage = 300 costs 2 + 2 = 4 bytes, while Voltage = -5 costs 2 + 10 = 12
        // because a negative int32 takes ten varint bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Voltage);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIALensTableData other) {
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so merging can never reset a field to zero.
      if (other.Mz != 0) {
        Mz = other.Mz;
      }
      if (other.Voltage != 0) {
        Voltage = other.Voltage;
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
          // Tag 80 reads Mz, and a later occurrence overwrites the earlier value.
          case 80: {
            Mz = input.ReadUInt32();
            break;
          }
          // Tag 160 reads Voltage, and the last occurrence wins.
          case 160: {
            Voltage = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Speed rod table with the same layout as MIVILIALensTable: one repeated field 10 of
  /// MIVILIASpeedRodTableData entries. It has the same append-on-merge and order-sensitive equality.
  /// </summary>
  public sealed class MIVILIASpeedRodTable : pb::IMessage<MIVILIASpeedRodTable> {
    private static readonly pb::MessageParser<MIVILIASpeedRodTable> _parser = new pb::MessageParser<MIVILIASpeedRodTable>(() => new MIVILIASpeedRodTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIASpeedRodTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 24 in the shared descriptor's message list.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIASpeedRodTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIASpeedRodTable(MIVILIASpeedRodTable other) : this() {
      // Copies the list and clones each element, as MIVILIALensTable does.
      data_ = other.data_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIASpeedRodTable Clone() {
      return new MIVILIASpeedRodTable(this);
    }

    /// <summary>Field number for the "Data" field.</summary>
    public const int DataFieldNumber = 10;
    /// <summary>
    /// Tag 82 codec for MIVILIASpeedRodTableData elements, each written as its own length-delimited
    /// entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIASpeedRodTableData> _repeated_data_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.MIVILIASpeedRodTableData.Parser);
    /// <summary>
    /// Never null, and changed only through the Data list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIASpeedRodTableData> data_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIASpeedRodTableData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIASpeedRodTableData> Data {
      get { return data_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MIVILIASpeedRodTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIASpeedRodTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!data_.Equals(other.data_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= data_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes no bytes, so an empty table and a fresh one serialize identically.
      data_.WriteTo(output, _repeated_data_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += data_.CalculateSize(_repeated_data_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIASpeedRodTable other) {
      if (other == null) {
        return;
      }
      // Appends the source's rows after the existing ones, with no deduplication.
      data_.Add(other.data_);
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
            // Each tag 82 appends one parsed row, keeping read order.
            data_.AddEntriesFrom(input, _repeated_data_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
