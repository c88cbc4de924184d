/*
 * Four protocol buffer message classes carry tuning data: ParamTable holds an ordered list of
 * MzEntry bins and a list of ParamEntry records, and LensVoltageParameter holds four optional
 * ParamTable references plus one integer. Writing flows downward: LensVoltageParameter writes each
 * non-null table as a length-prefixed sub-message, each ParamTable writes its entries in list
 * order, and each entry writes its non-zero scalars plus, for ParamEntry, its packed integer list.
 * Parsing runs the same path in reverse through the static Parser and MergeFrom(CodedInputStream),
 * skipping unknown tags. WriteTo and CalculateSize in each class must agree byte for byte, because
 * a parent uses the child's size as its length prefix. Merging overwrites non-zero scalars,
 * appends lists and merges sub-tables recursively.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  /// <summary>
  /// Parameter tables defines parameters for given M/z
  /// This allows to have different parameter tables for each m/z range
  /// Currently, only m/z bins are defined. 
  /// To determine which table should be used for a given m/z:
  ///      n = 0; 
  ///       while (mt.MzEntries[n].Mz1Nmz &lt; mz) &amp;&amp; (i&lt;mt.MzEntries.Count) i++;
  ///       note: the assumption is that the last bin is 100000 (or any number bigger than max mz of interest)
  /// </summary>
  public sealed class ParamTable : pb::IMessage<ParamTable> {
    /// <summary>
    /// The factory makes an empty ParamTable, which the parser then fills through
    /// MergeFrom(CodedInputStream), so every parse yields a fresh object.
    /// </summary>
    private static readonly pb::MessageParser<ParamTable> _parser = new pb::MessageParser<ParamTable>(() => new ParamTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ParamTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up at position 5 among the reflection descriptor's message types, so
      // the index must match this message's place in that order; otherwise reflection and JSON
      // formatting describe the wrong type.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// use the above fields as are entries in proto format
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.Tuning.ParamTable.Types.MzEntry> _repeated_mzEntries_codec
        = pb::FieldCodec.ForMessage(82, global::QTFL.Tuning.ParamTable.Types.MzEntry.Parser);
    /// <summary>
    /// The codec above uses tag 82, which is field number 10 shifted left three bits (80) plus wire
    /// type 2 for a length-delimited message; each MzEntry is written with its own tag, length and
    /// body.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.Tuning.ParamTable.Types.MzEntry> mzEntries_ = new pbc::RepeatedField<global::QTFL.Tuning.ParamTable.Types.MzEntry>();
    public const int MzEntriesFieldNumber = 10;
    /// <summary>
    /// Tag 162 is field 20 with wire type 2 (20 &lt;&lt; 3 = 160, plus 2), the same
    /// length-delimited form used for MzEntries.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.Tuning.ParamTable.Types.ParamEntry> _repeated_paramEntries_codec
        = pb::FieldCodec.ForMessage(162, global::QTFL.Tuning.ParamTable.Types.ParamEntry.Parser);
    private readonly pbc::RepeatedField<global::QTFL.Tuning.ParamTable.Types.ParamEntry> paramEntries_ = new pbc::RepeatedField<global::QTFL.Tuning.ParamTable.Types.ParamEntry>();
    public const int ParamEntriesFieldNumber = 20;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ParamTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ParamTable(ParamTable other) : this() {
      // Clone gives the copy its own lists, so adding or removing entries on one table leaves the
      // other table's lists unchanged.
      mzEntries_ = other.mzEntries_.Clone();
      paramEntries_ = other.paramEntries_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ParamTable Clone() {
      return new ParamTable(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.Tuning.ParamTable.Types.MzEntry> MzEntries {
      get { return mzEntries_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.Tuning.ParamTable.Types.ParamEntry> ParamEntries {
      get { return paramEntries_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns any object that is not a ParamTable into null, which the typed overload
      // reports as unequal.
      return Equals(other as ParamTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ParamTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the lists element by element in order, so tables holding
      // the same entries in a different order are unequal.
      if(!mzEntries_.Equals(other.mzEntries_)) return false;
      if(!paramEntries_.Equals(other.paramEntries_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each list's hash; two equal tables have lists that match element
      // by element, so they hash the same.
      int hash = 1;
      hash ^= mzEntries_.GetHashCode();
      hash ^= paramEntries_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Entries go out in list order, MzEntries before ParamEntries; an empty list writes nothing,
      // so a table with both lists empty serializes to zero bytes.
      mzEntries_.WriteTo(output, _repeated_mzEntries_codec);
      paramEntries_.WriteTo(output, _repeated_paramEntries_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must count exactly the bytes WriteTo produces, because a containing LensVoltageParameter
      // writes this size as the length prefix ahead of the table's body.
      size += mzEntries_.CalculateSize(_repeated_mzEntries_codec);
      size += paramEntries_.CalculateSize(_repeated_paramEntries_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ParamTable other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces: existing entries stay first and the other table's entries
      // follow, so merging the same table twice duplicates every entry.
      mzEntries_.Add(other.mzEntries_);
      paramEntries_.Add(other.paramEntries_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited sub-message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and dropped, so writing the object back out loses any
            // field this class does not know.
            input.SkipLastField();
            break;
          case 82: {
            // Each occurrence of tag 82 reads one MzEntry and appends it, so entries keep the
            // order they had in the stream.
            mzEntries_.AddEntriesFrom(input, _repeated_mzEntries_codec);
            break;
          }
          case 162: {
            paramEntries_.AddEntriesFrom(input, _repeated_paramEntries_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ParamTable message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// reflects MzTable in C#. Instead to create a normal class we use proto message to store the params.
      /// </summary>
      public sealed class MzEntry : pb::IMessage<MzEntry> {
        private static readonly pb::MessageParser<MzEntry> _parser = new pb::MessageParser<MzEntry>(() => new MzEntry());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<MzEntry> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Position 0 among ParamTable's nested types, so MzEntry must stay first in that order.
          get { return global::QTFL.Tuning.ParamTable.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// Field 10; stays 0 until set or read, and a value of 0 is never written to the stream, so
        /// 0 and absent read back the same.
        /// </summary>
        private long mz1Nmz_;
        public const int Mz1NmzFieldNumber = 10;
        /// <summary>
        /// Enum value 0 counts as unset: WriteTo skips it and MergeFrom(other) does not copy it.
        /// </summary>
        private global::QTFL.Tuning.MzTableFlag flag_ = 0;
        public const int FlagFieldNumber = 20;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MzEntry() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MzEntry(MzEntry other) : this() {
          mz1Nmz_ = other.mz1Nmz_;
          flag_ = other.flag_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MzEntry Clone() {
          return new MzEntry(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long Mz1Nmz {
          get { return mz1Nmz_; }
          set {
            mz1Nmz_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::QTFL.Tuning.MzTableFlag Flag {
          get { return flag_; }
          set {
            flag_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as MzEntry);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(MzEntry other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Both scalars must match; there are no lists, so two entries with equal Mz1Nmz and Flag
          // are equal regardless of identity.
          if (Mz1Nmz != other.Mz1Nmz) return false;
          if (Flag != other.Flag) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // Zero values are left out of the hash, which stays consistent with Equals because zero
          // is also each field's default.
          if (Mz1Nmz != 0L) hash ^= Mz1Nmz.GetHashCode();
          if (Flag != 0) hash ^= Flag.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Mz1Nmz != 0L) {
            // Tag 80 is field 10 with wire type 0 (varint): 10 << 3 = 80, which fits in one byte.
            output.WriteRawTag(80);
            output.WriteInt64(Mz1Nmz);
          }
          if (Flag != 0) {
            // Field 20 as a varint gives tag 20 << 3 = 160, which exceeds 127, so it takes two
            // bytes: 160 & 127 = 32 with the continuation bit gives 160, then 160 >> 7 = 1.
            output.WriteRawTag(160, 1);
            output.WriteEnum((int) Flag);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Mz1Nmz != 0L) {
            // One tag byte plus the varint length; for example Mz1Nmz = 300 needs 9 bits, so two
            // bytes, giving 3. Negative values always take 10 bytes as Int64 varints.
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(Mz1Nmz);
          }
          if (Flag != 0) {
            // Two tag bytes, matching the two-byte tag WriteTo emits, plus the enum's varint size.
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Flag);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(MzEntry other) {
          if (other == null) {
            return;
          }
          // Only non-zero values overwrite, so a merge can never reset a field to 0; to clear one,
          // set the property directly.
          if (other.Mz1Nmz != 0L) {
            Mz1Nmz = other.Mz1Nmz;
          }
          if (other.Flag != 0) {
            Flag = other.Flag;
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
                // A repeated tag overwrites the earlier value, so the last occurrence in the
                // stream wins.
                Mz1Nmz = input.ReadInt64();
                break;
              }
              case 160: {
                // The integer is cast to MzTableFlag without a range check, so a number with no
                // named member is kept as that raw value.
                flag_ = (global::QTFL.Tuning.MzTableFlag) input.ReadEnum();
                break;
              }
            }
          }
        }

      }

      public sealed class ParamEntry : pb::IMessage<ParamEntry> {
        private static readonly pb::MessageParser<ParamEntry> _parser = new pb::MessageParser<ParamEntry>(() => new ParamEntry());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ParamEntry> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Position 1 among ParamTable's nested types, so ParamEntry must stay second in that
          // order.
          get { return global::QTFL.Tuning.ParamTable.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// Enum value 0 counts as unset and is neither written nor copied by MergeFrom(other).
        /// </summary>
        private global::QTFL.Tuning.WhichUsed used_ = 0;
        public const int UsedFieldNumber = 10;
        /// <summary>
        /// Tag 162 is field 20 with wire type 2, so Table is written packed: one tag, one length,
        /// then all values as varints back to back.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_table_codec
            = pb::FieldCodec.ForInt32(162);
        private readonly pbc::RepeatedField<int> table_ = new pbc::RepeatedField<int>();
        public const int TableFieldNumber = 20;
        /// <summary>
        /// Field 30; 0 is the default and is never written.
        /// </summary>
        private int constValue_;
        public const int ConstValueFieldNumber = 30;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ParamEntry() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ParamEntry(ParamEntry other) : this() {
          used_ = other.used_;
          // The copy gets its own list of integers, so changes to one entry's Table do not show up
          // in the other.
          table_ = other.table_.Clone();
          constValue_ = other.constValue_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ParamEntry Clone() {
          return new ParamEntry(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::QTFL.Tuning.WhichUsed Used {
          get { return used_; }
          set {
            used_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<int> Table {
          get { return table_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ConstValue {
          get { return constValue_; }
          set {
            constValue_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as ParamEntry);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ParamEntry other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Used != other.Used) return false;
          // Element-by-element comparison, so order matters: {1, 2} and {2, 1} are unequal.
          if(!table_.Equals(other.table_)) return false;
          if (ConstValue != other.ConstValue) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (Used != 0) hash ^= Used.GetHashCode();
          // The list hash is mixed in even when the list is empty, unlike the zero-skipped scalars
          // around it.
          hash ^= table_.GetHashCode();
          if (ConstValue != 0) hash ^= ConstValue.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Used != 0) {
            // Tag 80 is field 10 as a varint, one byte.
            output.WriteRawTag(80);
            output.WriteEnum((int) Used);
          }
          // Writes nothing when Table is empty; otherwise one packed block, e.g. values 1, 2, 300
          // give tag bytes 162 and 1, a length byte of 4 and the varints 1, 2, then 172 and 2 for
          // 300.
          table_.WriteTo(output, _repeated_table_codec);
          if (ConstValue != 0) {
            // Field 30 as a varint gives 30 << 3 = 240, written as bytes 240 and 1; a negative
            // ConstValue takes 10 bytes because Int32 varints are sign-extended.
            output.WriteRawTag(240, 1);
            output.WriteInt32(ConstValue);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Used != 0) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Used);
          }
          // Includes the tag, the length prefix and the packed values, or 0 for an empty list.
          size += table_.CalculateSize(_repeated_table_codec);
          if (ConstValue != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(ConstValue);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ParamEntry other) {
          if (other == null) {
            return;
          }
          if (other.Used != 0) {
            Used = other.Used;
          }
          // Appends the other entry's values after this entry's own, so merging twice repeats
          // them.
          table_.Add(other.table_);
          if (other.ConstValue != 0) {
            ConstValue = other.ConstValue;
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
                // Cast without a range check, so an unnamed number is kept as its raw value.
                used_ = (global::QTFL.Tuning.WhichUsed) input.ReadEnum();
                break;
              }
              // Both tags append to Table: 162 is a packed block and 160 is a single unpacked
              // varint, so input written in either encoding reads back the same list.
              case 162:
              case 160: {
                table_.AddEntriesFrom(input, _repeated_table_codec);
                break;
              }
              case 240: {
                // The last occurrence in the stream wins.
                ConstValue = input.ReadInt32();
                break;
              }
            }
          }
        }

      }
      
    }
    #endregion
    
  }

  /// <summary>
  /// Single set of lens voltage params which define all the voltages for an acquistion
  /// A common use is to expand this to work on a per-fragmentation method (fragmentation
  /// settings specified in `NarrowIsolationParameters`
  /// </summary>
  public sealed class LensVoltageParameter : pb::IMessage<LensVoltageParameter> {
    private static readonly pb::MessageParser<LensVoltageParameter> _parser = new pb::MessageParser<LensVoltageParameter>(() => new LensVoltageParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LensVoltageParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 6 among the reflection descriptor's message types; it must match this message's
      // place in that order.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Null means absent: a null table is omitted from output and reads back as null, while an
    /// empty ParamTable is written as a zero-length message and reads back as a non-null empty
    /// table.
    /// </summary>
    private global::QTFL.Tuning.ParamTable ionIntroTable_;
    public const int IonIntroTableFieldNumber = 10;
    private global::QTFL.Tuning.ParamTable q1PreRodBiasTable_;
    public const int Q1PreRodBiasTableFieldNumber = 20;
    private global::QTFL.Tuning.ParamTable q1MainTable_;
    public const int Q1MainTableFieldNumber = 30;
    /// <summary>
    /// Field 40; 0 is the default, is never written and is never copied by MergeFrom(other).
    /// </summary>
    private int offsetBiasForMs01V_;
    public const int OffsetBiasForMs01VFieldNumber = 40;
    private global::QTFL.Tuning.ParamTable ccTable_;
    public const int CcTableFieldNumber = 50;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LensVoltageParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LensVoltageParameter(LensVoltageParameter other) : this() {
      // Clones each non-null table so the copy shares no ParamTable with the original; null tables
      // stay null.
      IonIntroTable = other.ionIntroTable_ != null ? other.IonIntroTable.Clone() : null;
      Q1PreRodBiasTable = other.q1PreRodBiasTable_ != null ? other.Q1PreRodBiasTable.Clone() : null;
      Q1MainTable = other.q1MainTable_ != null ? other.Q1MainTable.Clone() : null;
      offsetBiasForMs01V_ = other.offsetBiasForMs01V_;
      CcTable = other.ccTable_ != null ? other.CcTable.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LensVoltageParameter Clone() {
      return new LensVoltageParameter(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.ParamTable IonIntroTable {
      get { return ionIntroTable_; }
      set {
        ionIntroTable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.ParamTable Q1PreRodBiasTable {
      get { return q1PreRodBiasTable_; }
      set {
        q1PreRodBiasTable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.ParamTable Q1MainTable {
      get { return q1MainTable_; }
      set {
        q1MainTable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OffsetBiasForMs01V {
      get { return offsetBiasForMs01V_; }
      set {
        offsetBiasForMs01V_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.ParamTable CcTable {
      get { return ccTable_; }
      set {
        ccTable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LensVoltageParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LensVoltageParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal, otherwise calling
      // ParamTable.Equals, so a null table and an empty table compare unequal.
      if (!object.Equals(IonIntroTable, other.IonIntroTable)) return false;
      if (!object.Equals(Q1PreRodBiasTable, other.Q1PreRodBiasTable)) return false;
      if (!object.Equals(Q1MainTable, other.Q1MainTable)) return false;
      if (OffsetBiasForMs01V != other.OffsetBiasForMs01V) return false;
      if (!object.Equals(CcTable, other.CcTable)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Null tables are left out of the hash, matching Equals, where two null tables count as
      // equal.
      if (ionIntroTable_ != null) hash ^= IonIntroTable.GetHashCode();
      if (q1PreRodBiasTable_ != null) hash ^= Q1PreRodBiasTable.GetHashCode();
      if (q1MainTable_ != null) hash ^= Q1MainTable.GetHashCode();
      if (OffsetBiasForMs01V != 0) hash ^= OffsetBiasForMs01V.GetHashCode();
      if (ccTable_ != null) hash ^= CcTable.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ionIntroTable_ != null) {
        // Tag 82 is field 10 with wire type 2, one byte.
        output.WriteRawTag(82);
        output.WriteMessage(IonIntroTable);
      }
      if (q1PreRodBiasTable_ != null) {
        // Field 20 length-delimited: 20 << 3 | 2 = 162, written as varint bytes 162 and 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Q1PreRodBiasTable);
      }
      if (q1MainTable_ != null) {
        // Field 30 length-delimited: 30 << 3 | 2 = 242, written as 242 & 127 = 114 plus the
        // continuation bit (242), then 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(Q1MainTable);
      }
      if (OffsetBiasForMs01V != 0) {
        // Field 40 as a varint: 40 << 3 = 320, written as 320 & 127 = 64 plus the continuation bit
        // (192), then 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteInt32(OffsetBiasForMs01V);
      }
      if (ccTable_ != null) {
        // Field 50 length-delimited: 50 << 3 | 2 = 402, written as 402 & 127 = 18 plus the
        // continuation bit (146), then 402 >> 7 = 3.
        output.WriteRawTag(146, 3);
        output.WriteMessage(CcTable);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ionIntroTable_ != null) {
        // ComputeMessageSize counts the sub-message's length prefix plus its CalculateSize, so any
        // change in a table's size flows up into this total.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(IonIntroTable);
      }
      if (q1PreRodBiasTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1PreRodBiasTable);
      }
      if (q1MainTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1MainTable);
      }
      if (OffsetBiasForMs01V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(OffsetBiasForMs01V);
      }
      if (ccTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CcTable);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LensVoltageParameter other) {
      if (other == null) {
        return;
      }
      // A table present in other is merged into this object's table, creating an empty one first
      // if needed, so the MzEntries and ParamEntries of both end up concatenated rather than
      // replaced.
      if (other.ionIntroTable_ != null) {
        if (ionIntroTable_ == null) {
          ionIntroTable_ = new global::QTFL.Tuning.ParamTable();
        }
        IonIntroTable.MergeFrom(other.IonIntroTable);
      }
      if (other.q1PreRodBiasTable_ != null) {
        if (q1PreRodBiasTable_ == null) {
          q1PreRodBiasTable_ = new global::QTFL.Tuning.ParamTable();
        }
        Q1PreRodBiasTable.MergeFrom(other.Q1PreRodBiasTable);
      }
      if (other.q1MainTable_ != null) {
        if (q1MainTable_ == null) {
          q1MainTable_ = new global::QTFL.Tuning.ParamTable();
        }
        Q1MainTable.MergeFrom(other.Q1MainTable);
      }
      // Only a non-zero value overwrites, so a merge cannot reset this to 0.
      if (other.OffsetBiasForMs01V != 0) {
        OffsetBiasForMs01V = other.OffsetBiasForMs01V;
      }
      if (other.ccTable_ != null) {
        if (ccTable_ == null) {
          ccTable_ = new global::QTFL.Tuning.ParamTable();
        }
        CcTable.MergeFrom(other.CcTable);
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
            // A table tag seen again is merged into the existing table, so its entries append to
            // those already read instead of replacing them.
            if (ionIntroTable_ == null) {
              ionIntroTable_ = new global::QTFL.Tuning.ParamTable();
            }
            input.ReadMessage(ionIntroTable_);
            break;
          }
          case 162: {
            if (q1PreRodBiasTable_ == null) {
              q1PreRodBiasTable_ = new global::QTFL.Tuning.ParamTable();
            }
            input.ReadMessage(q1PreRodBiasTable_);
            break;
          }
          case 242: {
            if (q1MainTable_ == null) {
              q1MainTable_ = new global::QTFL.Tuning.ParamTable();
            }
            input.ReadMessage(q1MainTable_);
            break;
          }
          // Tag 320 is field 40 with wire type 0; the last occurrence wins.
          case 320: {
            OffsetBiasForMs01V = input.ReadInt32();
            break;
          }
          case 402: {
            if (ccTable_ == null) {
              ccTable_ = new global::QTFL.Tuning.ParamTable();
            }
            input.ReadMessage(ccTable_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
