/*
 * Holds an ordered list of Q1 calibration entries and converts it to and from the protobuf binary
 * format. The table owns one repeated field of nested Entry messages. Each Entry carries an Mz1Nmz
 * long, a CalibrationValue001Da int, an IsPeakMonitorOn bool and an MzTableFlag. Writing walks the
 * list and lets each Entry write its non-default fields under its own tags. Parsing reads tags
 * until the stream reports 0 and passes each field-10 record to Entry's parser. Equality, hashing
 * and merging work field by field, so two tables whose entries match in the same order compare
 * equal.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  #region Messages
  /// <summary>
  /// Q1のチューニング情報　質量校正・データ取得表示周期
  /// </summary>
  public sealed class Q1CalibrationTable : pb::IMessage<Q1CalibrationTable> {
    /// <summary>
    /// A single parser is shared by all callers; its factory creates an empty table, which the
    /// parser then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Q1CalibrationTable> _parser = new pb::MessageParser<Q1CalibrationTable>(() => new Q1CalibrationTable());
    /// <summary>
    /// The list is readonly and created with the object, so it is never null. An empty list is the
    /// default state and writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.Tuning.Q1CalibrationTable.Types.Entry> entries_ = new pbc::RepeatedField<global::QTFL.Tuning.Q1CalibrationTable.Types.Entry>();

    /// <summary>Field number for the "entries" field.</summary>
    public const int EntriesFieldNumber = 10;
    /// <summary>
    /// Tag 82 is (10 &lt;&lt; 3) | 2: field 10 with the length-delimited wire type. It must equal
    /// the case 82 label in MergeFrom(CodedInputStream), or entries would be written under one tag
    /// and skipped when read back.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.Tuning.Q1CalibrationTable.Types.Entry> _repeated_entries_codec
        = pb::FieldCodec.ForMessage(82, global::QTFL.Tuning.Q1CalibrationTable.Types.Entry.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Q1CalibrationTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up by its position in the descriptor list of
      // QTFLTuningParameterReflection; the index has to follow that list's order.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1CalibrationTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1CalibrationTable(Q1CalibrationTable other) : this() {
      // RepeatedField.Clone also clones each Entry, because message types are deep-cloneable, so
      // the copy and the source share no Entry objects.
      entries_ = other.entries_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1CalibrationTable Clone() {
      return new Q1CalibrationTable(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.Tuning.Q1CalibrationTable.Types.Entry> Entries {
      // There is no setter; callers add, remove or edit entries through the returned list itself.
      get { return entries_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Q1CalibrationTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Q1CalibrationTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the counts and then each pair of entries in order, so the
      // same entries in a different order are not equal.
      if(!entries_.Equals(other.entries_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash comes only from the list, so tables that are Equals also produce the same hash.
      hash ^= entries_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging, not as a storage format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each entry is written as tag 82, a length prefix and the entry body, in list order.
      entries_.WriteTo(output, _repeated_entries_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Adds the tag, length prefix and body size of every entry; this must stay equal to the
      // bytes that WriteTo emits.
      size += entries_.CalculateSize(_repeated_entries_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Q1CalibrationTable other) {
      if (other == null) {
        return;
      }
      // Appends the other table's entries after the current ones; existing entries are neither
      // replaced nor de-duplicated.
      entries_.Add(other.entries_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so writing the message again drops them.
            input.SkipLastField();
            break;
          case 82: {
            // Each field-10 record adds one Entry, so the list keeps the order of the input and
            // grows with every occurrence.
            entries_.AddEntriesFrom(input, _repeated_entries_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Q1CalibrationTable message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// 校正
      /// 関数未定
      /// </summary>
      public sealed class Entry : pb::IMessage<Entry> {
        /// <summary>
        /// Shared parser for Entry, used by the codec of the enclosing table when it reads field
        /// 10.
        /// </summary>
        private static readonly pb::MessageParser<Entry> _parser = new pb::MessageParser<Entry>(() => new Entry());

        /// <summary>Field number for the "mz1_nmz" field.</summary>
        public const int Mz1NmzFieldNumber = 10;
        /// <summary>
        /// The scalar fields start at their defaults (0, 0, false, 0), and a field at its default
        /// is not written.
        /// </summary>
        private long mz1Nmz_;

        /// <summary>Field number for the "calibration_value_001_da" field.</summary>
        public const int CalibrationValue001DaFieldNumber = 20;
        private int calibrationValue001Da_;

        /// <summary>Field number for the "is_peak_monitor_on" field.</summary>
        public const int IsPeakMonitorOnFieldNumber = 30;
        private bool isPeakMonitorOn_;

        /// <summary>Field number for the "flag" field.</summary>
        public const int FlagFieldNumber = 40;
        /// <summary>
        /// 0 is the default enum number; a flag equal to 0 is treated as unset and is left out of
        /// the output.
        /// </summary>
        private global::QTFL.Tuning.MzTableFlag flag_ = 0;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Entry> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Entry is the first type nested in the enclosing table's descriptor.
          get { return global::QTFL.Tuning.Q1CalibrationTable.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Entry() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Entry(Entry other) : this() {
          // All four fields are value types, so copying them field by field gives a fully
          // independent copy.
          mz1Nmz_ = other.mz1Nmz_;
          calibrationValue001Da_ = other.calibrationValue001Da_;
          isPeakMonitorOn_ = other.isPeakMonitorOn_;
          flag_ = other.flag_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Entry Clone() {
          return new Entry(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long Mz1Nmz {
          get { return mz1Nmz_; }
          set {
            mz1Nmz_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalibrationValue001Da {
          get { return calibrationValue001Da_; }
          set {
            calibrationValue001Da_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPeakMonitorOn {
          get { return isPeakMonitorOn_; }
          set {
            isPeakMonitorOn_ = value;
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
          return Equals(other as Entry);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Entry other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Every field must match; Flag is compared by its enum value.
          if (Mz1Nmz != other.Mz1Nmz) return false;
          if (CalibrationValue001Da != other.CalibrationValue001Da) return false;
          if (IsPeakMonitorOn != other.IsPeakMonitorOn) return false;
          if (Flag != other.Flag) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // Fields at their defaults add nothing to the hash; for example, an Entry with only
          // Mz1Nmz set hashes as 1 ^ Mz1Nmz.GetHashCode().
          if (Mz1Nmz != 0L) hash ^= Mz1Nmz.GetHashCode();
          if (CalibrationValue001Da != 0) hash ^= CalibrationValue001Da.GetHashCode();
          if (IsPeakMonitorOn != false) hash ^= IsPeakMonitorOn.GetHashCode();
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
            // Tag 80 is (10 << 3) | 0: field 10 as a varint.
            output.WriteRawTag(80);
            output.WriteInt64(Mz1Nmz);
          }
          if (CalibrationValue001Da != 0) {
            // The bytes 160, 1 are the varint for 160, which is (20 << 3) | 0: field 20 as a
            // varint.
            output.WriteRawTag(160, 1);
            output.WriteInt32(CalibrationValue001Da);
          }
          if (IsPeakMonitorOn != false) {
            // The bytes 240, 1 are the varint for 240, which is (30 << 3) | 0: field 30.
            output.WriteRawTag(240, 1);
            output.WriteBool(IsPeakMonitorOn);
          }
          if (Flag != 0) {
            // The bytes 192, 2 are the varint for 320, which is (40 << 3) | 0: field 40.
            output.WriteRawTag(192, 2);
            output.WriteEnum((int) Flag);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Mz1Nmz != 0L) {
            // One tag byte plus the varint size; for example, Mz1Nmz = 300 takes 1 + 2 = 3 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(Mz1Nmz);
          }
          if (CalibrationValue001Da != 0) {
            // Field 20 needs a two-byte tag. A negative value is sign-extended to 64 bits, so its
            // varint always takes 10 bytes.
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(CalibrationValue001Da);
          }
          if (IsPeakMonitorOn != false) {
            // A bool is one varint byte after the two-byte tag.
            size += 2 + 1;
          }
          if (Flag != 0) {
            // The enum number is sized like an int32, so a negative number also takes 10 bytes.
            size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Flag);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Entry other) {
          if (other == null) {
            return;
          }
          // Only non-default values overwrite. If this entry has Mz1Nmz = 5 and other has 0, the
          // result stays 5, so merging cannot reset a field to zero or false.
          if (other.Mz1Nmz != 0L) {
            Mz1Nmz = other.Mz1Nmz;
          }
          if (other.CalibrationValue001Da != 0) {
            CalibrationValue001Da = other.CalibrationValue001Da;
          }
          if (other.IsPeakMonitorOn != false) {
            IsPeakMonitorOn = other.IsPeakMonitorOn;
          }
          if (other.Flag != 0) {
            Flag = other.Flag;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Reads fields in any order until ReadTag returns 0; if a field appears more than once,
          // the last value wins.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Unknown fields are skipped and discarded.
                input.SkipLastField();
                break;
              case 80: {
                Mz1Nmz = input.ReadInt64();
                break;
              }
              case 160: {
                CalibrationValue001Da = input.ReadInt32();
                break;
              }
              case 240: {
                IsPeakMonitorOn = input.ReadBool();
                break;
              }
              case 320: {
                // The number is cast to MzTableFlag as it is, so a value with no named member is
                // kept as that raw number.
                flag_ = (global::QTFL.Tuning.MzTableFlag) input.ReadEnum();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
