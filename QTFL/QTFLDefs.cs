/*
 * Defines a date-and-time message of six int32 fields plus two enums, and registers them with
 * protobuf reflection. The static constructor of QTFLDefsReflection builds the file descriptor
 * from embedded bytes and links Polarity, InterfaceType and RealTimeClock to it;
 * RealTimeClock.Descriptor reads message 0 of that descriptor. RealTimeClock follows proto3 rules:
 * a field equal to 0 is neither written, sized, hashed nor copied by MergeFrom, so 0 and unset
 * cannot be told apart. WriteTo and CalculateSize must test the same conditions, because the
 * protobuf library sizes its output from CalculateSize before writing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Descriptor
public static class QTFLDefsReflection {
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  /// <summary>
  /// Runs once, before Descriptor is first read. The CLR type lists must follow the order of enums
  /// and messages in the descriptor bytes, and the name array lists the properties in field order.
  /// </summary>
  static QTFLDefsReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg5RVEZMRGVmcy5wcm90bxIEUVRGTCJnCg1SZWFsVGltZUNsb2NrEg4KBlNl",
          "Y29uZBgKIAEoBRIOCgZNaW51dGUYFCABKAUSDAoESG91chgeIAEoBRILCgNE",
          "YXkYKCABKAUSDQoFTW9udGgYMiABKAUSDAoEWWVhchg8IAEoBSpDCghQb2xh",
          "cml0eRIRCg1QT0xBUklUWV9QT1NJEAASEQoNUE9MQVJJVFlfTkVHQRABEhEK",
          "DVBPTEFSSVRZX0JPVEgQAirEAQoNSW50ZXJmYWNlVHlwZRIRCg1JRl9UWVBF",
          "X1VOREVGEAASGQoVSUZfVFlQRV9OT1RfSU5TVEFMTEVEEAESFAoQSUZfVFlQ",
          "RV9IRUFUX0VTSRACEhAKDElGX1RZUEVfQVBDSRADEhAKDElGX1RZUEVfRFVJ",
          "UxAEEhQKEElGX1RZUEVfTUlDUk9FU0kQBRIQCgxJRl9UWVBFX0FQUEkQBhIR",
          "Cg1JRl9UWVBFX01BTERJEAcSEAoMSUZfVFlQRV9QRVNJEAhiBnByb3RvMw=="));
    // The empty dependency array means this descriptor refers to no other proto file.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] { typeof(global::QTFL.Polarity), typeof(global::QTFL.InterfaceType), }, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.RealTimeClock), global::QTFL.RealTimeClock.Parser, new[] { "Second", "Minute", "Hour", "Day", "Month", "Year" }, null, null, null)
        }));
  }
}
#endregion
#region Messages
public sealed class RealTimeClock : pb::IMessage<RealTimeClock> {
  /// <summary>
  /// Field numbers rise in steps of 10. Every field number above 15 needs a two-byte tag, so Minute
  /// through Year each take two tag bytes.
  /// </summary>
  public const int SecondFieldNumber = 10;
  private int second_;

  public const int MinuteFieldNumber = 20;
  private int minute_;

  public const int HourFieldNumber = 30;
  private int hour_;

  public const int DayFieldNumber = 40;
  private int day_;

  public const int MonthFieldNumber = 50;
  private int month_;

  public const int YearFieldNumber = 60;
  private int year_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RealTimeClock> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::QTFL.QTFLDefsReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RealTimeClock() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RealTimeClock(RealTimeClock other) : this() {
    // All fields are ints, so copying the values gives a fully independent copy.
    second_ = other.second_;
    minute_ = other.minute_;
    hour_ = other.hour_;
    day_ = other.day_;
    month_ = other.month_;
    year_ = other.year_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RealTimeClock Clone() {
    return new RealTimeClock(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Second {
    get { return second_; }
    set {
      second_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Minute {
    get { return minute_; }
    set {
      minute_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Hour {
    get { return hour_; }
    set {
      hour_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Day {
    get { return day_; }
    set {
      day_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Month {
    get { return month_; }
    set {
      month_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Year {
    get { return year_; }
    set {
      year_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RealTimeClock);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RealTimeClock other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Second != other.Second) return false;
    if (Minute != other.Minute) return false;
    if (Hour != other.Hour) return false;
    if (Day != other.Day) return false;
    if (Month != other.Month) return false;
    if (Year != other.Year) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Zero fields are left out, so a message whose fields are all 0 hashes to 1. XOR lets equal
    // values cancel: Second = 5 and Minute = 5 give 1 ^ 5 ^ 5 = 1.
    if (Second != 0) hash ^= Second.GetHashCode();
    if (Minute != 0) hash ^= Minute.GetHashCode();
    if (Hour != 0) hash ^= Hour.GetHashCode();
    if (Day != 0) hash ^= Day.GetHashCode();
    if (Month != 0) hash ^= Month.GetHashCode();
    if (Year != 0) hash ^= Year.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Second != 0) {
      // Tag 80 is field 10 with wire type 0 (varint): 10 << 3 = 80, which fits in one byte.
      output.WriteRawTag(80);
      output.WriteInt32(Second);
    }
    if (Minute != 0) {
      // Field 20 gives tag 160, which is over 127, so it is written as the varint bytes 160, 1.
      // The low seven bits are 32, and adding the continuation bit 128 gives 160; then 160 >> 7 =
      // 1.
      output.WriteRawTag(160, 1);
      output.WriteInt32(Minute);
    }
    if (Hour != 0) {
      output.WriteRawTag(240, 1);
      output.WriteInt32(Hour);
    }
    if (Day != 0) {
      // Tag 40 << 3 = 320 encodes as 192, 2: 320 & 127 = 64, plus the continuation bit gives 192,
      // and 320 >> 7 = 2.
      output.WriteRawTag(192, 2);
      output.WriteInt32(Day);
    }
    if (Month != 0) {
      output.WriteRawTag(144, 3);
      output.WriteInt32(Month);
    }
    if (Year != 0) {
      output.WriteRawTag(224, 3);
      output.WriteInt32(Year);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Second != 0) {
      // The 1 and the 2s below are the tag lengths used in WriteTo. ComputeInt32Size adds the
      // length of the value's varint, which is 10 bytes for any negative value.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
    }
    if (Minute != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Minute);
    }
    if (Hour != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Hour);
    }
    if (Day != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Day);
    }
    if (Month != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Month);
    }
    if (Year != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Year);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RealTimeClock other) {
    if (other == null) {
      return;
    }
    // A 0 in other never overwrites a value here, so merging cannot clear a field back to 0.
    if (other.Second != 0) {
      Second = other.Second;
    }
    if (other.Minute != 0) {
      Minute = other.Minute;
    }
    if (other.Hour != 0) {
      Hour = other.Hour;
    }
    if (other.Day != 0) {
      Day = other.Day;
    }
    if (other.Month != 0) {
      Month = other.Month;
    }
    if (other.Year != 0) {
      Year = other.Year;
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
          // A tag that appears again overwrites the earlier value, so the last occurrence read
          // wins.
          Second = input.ReadInt32();
          break;
        }
        case 160: {
          Minute = input.ReadInt32();
          break;
        }
        case 240: {
          Hour = input.ReadInt32();
          break;
        }
        // The switch matches the decoded tag value, not its bytes: 320 here is the tag that
        // WriteTo emits as 192, 2 for Day.
        case 320: {
          Day = input.ReadInt32();
          break;
        }
        case 400: {
          Month = input.ReadInt32();
          break;
        }
        case 480: {
          Year = input.ReadInt32();
          break;
        }
      }
    }
  }

  /// <summary>
  /// Each parse starts from a fresh empty instance and merges the input into it.
  /// </summary>
  private static readonly pb::MessageParser<RealTimeClock> _parser = new pb::MessageParser<RealTimeClock>(() => new RealTimeClock());
}
#endregion
#region Enums
/// <summary>
/// The values are the enum numbers from the descriptor. Proto3 requires the first value to be 0, so
/// Posi is what an unset Polarity field reads as.
/// </summary>
public enum Polarity {
  [pbr::OriginalName("POLARITY_POSI")] Posi = 0,
  [pbr::OriginalName("POLARITY_NEGA")] Nega = 1,
  [pbr::OriginalName("POLARITY_BOTH")] Both = 2,
}
/// <summary>
/// IfTypeUndef = 0 is the value any unset InterfaceType field takes.
/// </summary>
public enum InterfaceType {
  [pbr::OriginalName("IF_TYPE_UNDEF")] IfTypeUndef = 0,
  [pbr::OriginalName("IF_TYPE_NOT_INSTALLED")] IfTypeNotInstalled = 1,
  [pbr::OriginalName("IF_TYPE_HEAT_ESI")] IfTypeHeatEsi = 2,
  [pbr::OriginalName("IF_TYPE_APCI")] IfTypeApci = 3,
  [pbr::OriginalName("IF_TYPE_DUIS")] IfTypeDuis = 4,
  [pbr::OriginalName("IF_TYPE_MICROESI")] IfTypeMicroesi = 5,
  [pbr::OriginalName("IF_TYPE_APPI")] IfTypeAppi = 6,
  [pbr::OriginalName("IF_TYPE_MALDI")] IfTypeMaldi = 7,
  [pbr::OriginalName("IF_TYPE_PESI")] IfTypePesi = 8,
}
#endregion
}

#endregion Designer generated code
