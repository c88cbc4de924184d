/*
 * Carries a date and time as six separate unsigned counts, year through second, in a proto3
 * protobuf message, with parsing, serialization, cloning, merging and value equality over those
 * six fields. Each field is written only when non-zero, so a zero part such as hour 0 or minute 0
 * is absent on the wire and reads back as 0 on the other side. Values are stored and sent as
 * given, with no range or calendar check on any part. The message descriptor comes from position
 * 40 of the instrument-status reflection class.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {
  /// <summary>
  ///日時情報
  /// </summary>
  public sealed class InstrumentDateTime : pb::IMessage<InstrumentDateTime> {
    /// <summary>
    /// Shared by every parse; each parse starts from a new instance with all six parts at 0.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentDateTime> _parser = new pb::MessageParser<InstrumentDateTime>(() => new InstrumentDateTime());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<InstrumentDateTime> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 40 in the instrument-status file descriptor, right after the board temperature
      // message at 39; the index has to follow the message order there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstrumentDateTime() {
    }

    /// <summary>
    /// All six fields are uint, so this gives a full, independent copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstrumentDateTime(InstrumentDateTime other) : this() {
      year_ = other.year_;
      month_ = other.month_;
      day_ = other.day_;
      hour_ = other.hour_;
      minute_ = other.minute_;
      second_ = other.second_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstrumentDateTime Clone() {
      return new InstrumentDateTime(this);
    }

    /// <summary>Field number for the "Year" field.</summary>
    public const int YearFieldNumber = 10;
    private uint year_;
    /// <summary>
    ///年 [年]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Year {
      get { return year_; }
      set {
        year_ = value;
      }
    }

    /// <summary>Field number for the "Month" field.</summary>
    public const int MonthFieldNumber = 20;
    private uint month_;
    /// <summary>
    ///月 [月]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Month {
      get { return month_; }
      set {
        month_ = value;
      }
    }

    /// <summary>Field number for the "Day" field.</summary>
    public const int DayFieldNumber = 30;
    private uint day_;
    /// <summary>
    ///日 [日]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Day {
      get { return day_; }
      set {
        day_ = value;
      }
    }

    /// <summary>Field number for the "Hour" field.</summary>
    public const int HourFieldNumber = 40;
    private uint hour_;
    /// <summary>
    ///時 [時]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Hour {
      get { return hour_; }
      set {
        hour_ = value;
      }
    }

    /// <summary>Field number for the "Minute" field.</summary>
    public const int MinuteFieldNumber = 50;
    private uint minute_;
    /// <summary>
    ///分 [分]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Minute {
      get { return minute_; }
      set {
        minute_ = value;
      }
    }

    /// <summary>Field number for the "Second" field.</summary>
    public const int SecondFieldNumber = 60;
    private uint second_;
    /// <summary>
    ///秒 [秒]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Second {
      get { return second_; }
      set {
        second_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as InstrumentDateTime);
    }

    /// <summary>
    /// Null is never equal, the same reference always is, and otherwise all six parts must match
    /// one by one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(InstrumentDateTime other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Year != other.Year) return false;
      if (Month != other.Month) return false;
      if (Day != other.Day) return false;
      if (Hour != other.Hour) return false;
      if (Minute != other.Minute) return false;
      if (Second != other.Second) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // XOR of the non-zero parts' hashes seeded with 1; since XOR ignores order, Month 3 with Day
      // 5 and Month 5 with Day 3 both give 1 ^ 3 ^ 5 = 7, though Equals tells them apart.
      int hash = 1;
      if (Year != 0) hash ^= Year.GetHashCode();
      if (Month != 0) hash ^= Month.GetHashCode();
      if (Day != 0) hash ^= Day.GetHashCode();
      if (Hour != 0) hash ^= Hour.GetHashCode();
      if (Minute != 0) hash ^= Minute.GetHashCode();
      if (Second != 0) hash ^= Second.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Every tag is field number << 3 with wire type 0 (varint): Year, field 10, gives 80 in one
      // byte, while Month, field 20, gives 160, written as the two varint bytes 160, 1.
      if (Year != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Year);
      }
      if (Month != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Month);
      }
      if (Day != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Day);
      }
      if (Hour != 0) {
        // Hour is field 40: 40 << 3 = 320; its low seven bits are 64, plus the continuation bit
        // 128 gives 192, and 320 >> 7 = 2 gives the second byte.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Hour);
      }
      if (Minute != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(Minute);
      }
      if (Second != 0) {
        // Same rule for field 60: 480 splits into 480 & 127 = 96, plus 128 gives 224, then 480 >>
        // 7 = 3.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(Second);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Year != 0) {
        // Year's tag fits in one byte and the other five need two; ComputeUInt32Size adds the
        // varint length of the value, 1 byte up to 127 and 2 bytes from 128 to 16383.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Year);
      }
      if (Month != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Month);
      }
      if (Day != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Day);
      }
      if (Hour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Hour);
      }
      if (Minute != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Minute);
      }
      if (Second != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Second);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(InstrumentDateTime other) {
      if (other == null) {
        return;
      }
      // Only non-zero parts of other overwrite this one, so a merge cannot clear a part back to 0.
      if (other.Year != 0) {
        Year = other.Year;
      }
      if (other.Month != 0) {
        Month = other.Month;
      }
      if (other.Day != 0) {
        Day = other.Day;
      }
      if (other.Hour != 0) {
        Hour = other.Hour;
      }
      if (other.Minute != 0) {
        Minute = other.Minute;
      }
      if (other.Second != 0) {
        Second = other.Second;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The case labels are the decoded tags 80, 160, 240, 320, 400 and 480, the same values
      // WriteTo emits as varint bytes, so reading and writing stay in step; the loop ends when
      // ReadTag returns 0.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag is skipped and its value dropped.
            input.SkipLastField();
            break;
          case 80: {
            Year = input.ReadUInt32();
            break;
          }
          case 160: {
            Month = input.ReadUInt32();
            break;
          }
          case 240: {
            Day = input.ReadUInt32();
            break;
          }
          case 320: {
            Hour = input.ReadUInt32();
            break;
          }
          case 400: {
            Minute = input.ReadUInt32();
            break;
          }
          case 480: {
            Second = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}
