/*
 * Defines two message types that hold summary readings, each with a validity flag and maximum,
 * minimum and average values. TempLogItem stores the readings as signed ints and VacLogItem as
 * unsigned ints, under the same field numbers 10, 20, 30 and 40. Under proto3 rules, a field equal
 * to its default (false or 0) is left out of the encoded bytes, out of CalculateSize and out of
 * the hash, and MergeFrom does not copy it. Parser creates an empty instance and fills it through
 * MergeFrom(CodedInputStream). WriteTo and CalculateSize must stay in step, because the library
 * sizes output with one and fills it with the other.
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
  /// Message whose descriptor is entry 2 of the QTFLTempVacLog file descriptor's message types. Its
  /// properties are plain fields with no checks, so any int value is accepted, negatives included.
  /// </summary>
  public sealed class TempLogItem : pb::IMessage<TempLogItem> {
    /// <summary>
    /// Shared parser whose factory gives every parse a new instance, so each parsed message starts
    /// with all fields at their defaults.
    /// </summary>
    private static readonly pb::MessageParser<TempLogItem> _parser = new pb::MessageParser<TempLogItem>(() => new TempLogItem());
    public static pb::MessageParser<TempLogItem> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The index must match this message's position among the file descriptor's message types, or
      // reflection and JSON output would describe the wrong fields.
      get { return global::QTFL.QTFLTempVacLogReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public TempLogItem() {
    }

    /// <summary>
    /// All four fields are value types, so the copy is fully independent of the source.
    /// </summary>
    public TempLogItem(TempLogItem other) : this() {
      isDataValid_ = other.isDataValid_;
      maxTemp_ = other.maxTemp_;
      minTemp_ = other.minTemp_;
      aveTemp_ = other.aveTemp_;
    }

    public TempLogItem Clone() {
      return new TempLogItem(this);
    }

    /// <summary>Field number for the "isDataValid" field.</summary>
    public const int IsDataValidFieldNumber = 10;
    private bool isDataValid_;
    public bool IsDataValid {
      get { return isDataValid_; }
      set {
        isDataValid_ = value;
      }
    }

    /// <summary>Field number for the "maxTemp" field.</summary>
    public const int MaxTempFieldNumber = 20;
    private int maxTemp_;
    public int MaxTemp {
      get { return maxTemp_; }
      set {
        maxTemp_ = value;
      }
    }

    /// <summary>Field number for the "minTemp" field.</summary>
    public const int MinTempFieldNumber = 30;
    private int minTemp_;
    public int MinTemp {
      get { return minTemp_; }
      set {
        minTemp_ = value;
      }
    }

    /// <summary>Field number for the "aveTemp" field.</summary>
    public const int AveTempFieldNumber = 40;
    private int aveTemp_;
    public int AveTemp {
      get { return aveTemp_; }
      set {
        aveTemp_ = value;
      }
    }

    public override bool Equals(object other) {
      // The as cast turns any argument that is not a TempLogItem into null, which the typed
      // overload reports as unequal.
      return Equals(other as TempLogItem);
    }

    public bool Equals(TempLogItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsDataValid != other.IsDataValid) return false;
      if (MaxTemp != other.MaxTemp) return false;
      if (MinTemp != other.MinTemp) return false;
      if (AveTemp != other.AveTemp) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field, so equal messages hash equally.
    /// XOR also lets values cancel: with MaxTemp 5 and MinTemp 5, 1 ^ 5 ^ 5 gives 1, the same hash
    /// as an empty message.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (IsDataValid != false) hash ^= IsDataValid.GetHashCode();
      if (MaxTemp != 0) hash ^= MaxTemp.GetHashCode();
      if (MinTemp != 0) hash ^= MinTemp.GetHashCode();
      if (AveTemp != 0) hash ^= AveTemp.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes non-default fields in ascending field order. Each tag is the varint of (field
    /// &lt;&lt; 3) | 0: field 10 gives 80, field 20 gives 160 as bytes 160,1, and field 30 gives
    /// 240 as bytes 240,1. Field 40 gives 320 as bytes 192,2, because 320 &amp; 127 is 64, plus the
    /// continuation bit 128 makes 192, and 320 &gt;&gt; 7 is 2.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsDataValid != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsDataValid);
      }
      if (MaxTemp != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(MaxTemp);
      }
      if (MinTemp != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(MinTemp);
      }
      if (AveTemp != 0) {
        output.WriteRawTag(192, 2);
        output.WriteInt32(AveTemp);
      }
    }

    /// <summary>
    /// Must match WriteTo exactly. A bool costs one tag byte plus one value byte. Every other field
    /// costs a two-byte tag plus the varint length of its value, and a negative value such as -1
    /// takes ten bytes because int32 negatives are sign-extended to 64 bits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IsDataValid != false) {
        size += 1 + 1;
      }
      if (MaxTemp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxTemp);
      }
      if (MinTemp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MinTemp);
      }
      if (AveTemp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AveTemp);
      }
      return size;
    }

    /// <summary>
    /// Copies only non-default values from other, so a merge can never reset a field to false or 0.
    /// A null other changes nothing.
    /// </summary>
    public void MergeFrom(TempLogItem other) {
      if (other == null) {
        return;
      }
      if (other.IsDataValid != false) {
        IsDataValid = other.IsDataValid;
      }
      if (other.MaxTemp != 0) {
        MaxTemp = other.MaxTemp;
      }
      if (other.MinTemp != 0) {
        MinTemp = other.MinTemp;
      }
      if (other.AveTemp != 0) {
        AveTemp = other.AveTemp;
      }
    }

    /// <summary>
    /// Reads until ReadTag returns 0 at the end of input. The case labels are whole decoded tags
    /// (80, 160, 240, 320), matching what WriteTo emits. A field that appears again overwrites the
    /// earlier value, and unknown tags are skipped and discarded rather than kept.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            IsDataValid = input.ReadBool();
            break;
          }
          case 160: {
            MaxTemp = input.ReadInt32();
            break;
          }
          case 240: {
            MinTemp = input.ReadInt32();
            break;
          }
          case 320: {
            AveTemp = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Same layout, tags and merge rules as TempLogItem, but the readings are uint and are encoded as
  /// uint32. Its descriptor is entry 3 of the same file descriptor.
  /// </summary>
  public sealed class VacLogItem : pb::IMessage<VacLogItem> {
    private static readonly pb::MessageParser<VacLogItem> _parser = new pb::MessageParser<VacLogItem>(() => new VacLogItem());
    public static pb::MessageParser<VacLogItem> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.QTFLTempVacLogReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public VacLogItem() {
    }

    public VacLogItem(VacLogItem other) : this() {
      isDataValid_ = other.isDataValid_;
      maxVac_ = other.maxVac_;
      minVac_ = other.minVac_;
      aveVac_ = other.aveVac_;
    }

    public VacLogItem Clone() {
      return new VacLogItem(this);
    }

    /// <summary>Field number for the "isDataValid" field.</summary>
    public const int IsDataValidFieldNumber = 10;
    private bool isDataValid_;
    public bool IsDataValid {
      get { return isDataValid_; }
      set {
        isDataValid_ = value;
      }
    }

    /// <summary>Field number for the "maxVac" field.</summary>
    public const int MaxVacFieldNumber = 20;
    /// <summary>
    /// A uint is never sign-extended, so each reading takes at most five varint bytes, where a
    /// negative TempLogItem reading takes ten.
    /// </summary>
    private uint maxVac_;
    public uint MaxVac {
      get { return maxVac_; }
      set {
        maxVac_ = value;
      }
    }

    /// <summary>Field number for the "minVac" field.</summary>
    public const int MinVacFieldNumber = 30;
    private uint minVac_;
    public uint MinVac {
      get { return minVac_; }
      set {
        minVac_ = value;
      }
    }

    /// <summary>Field number for the "aveVac" field.</summary>
    public const int AveVacFieldNumber = 40;
    private uint aveVac_;
    public uint AveVac {
      get { return aveVac_; }
      set {
        aveVac_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as VacLogItem);
    }

    public bool Equals(VacLogItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsDataValid != other.IsDataValid) return false;
      if (MaxVac != other.MaxVac) return false;
      if (MinVac != other.MinVac) return false;
      if (AveVac != other.AveVac) return false;
      return true;
    }

    public override int GetHashCode() {
      // As in TempLogItem, default fields are left out and equal non-default values cancel under
      // XOR.
      int hash = 1;
      if (IsDataValid != false) hash ^= IsDataValid.GetHashCode();
      if (MaxVac != 0) hash ^= MaxVac.GetHashCode();
      if (MinVac != 0) hash ^= MinVac.GetHashCode();
      if (AveVac != 0) hash ^= AveVac.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Uses the same tag bytes as TempLogItem, so the two messages share one wire layout and differ
    /// only in how values are read and written.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsDataValid != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsDataValid);
      }
      if (MaxVac != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(MaxVac);
      }
      if (MinVac != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(MinVac);
      }
      if (AveVac != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(AveVac);
      }
    }

    /// <summary>
    /// Each uint field adds two tag bytes plus ComputeUInt32Size. For example, MaxVac 300 adds 2 +
    /// 2 = 4 bytes, since 300 needs two varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IsDataValid != false) {
        size += 1 + 1;
      }
      if (MaxVac != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MaxVac);
      }
      if (MinVac != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MinVac);
      }
      if (AveVac != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AveVac);
      }
      return size;
    }

    /// <summary>
    /// As with TempLogItem, zero or false values in other never overwrite this message's values.
    /// </summary>
    public void MergeFrom(VacLogItem other) {
      if (other == null) {
        return;
      }
      if (other.IsDataValid != false) {
        IsDataValid = other.IsDataValid;
      }
      if (other.MaxVac != 0) {
        MaxVac = other.MaxVac;
      }
      if (other.MinVac != 0) {
        MinVac = other.MinVac;
      }
      if (other.AveVac != 0) {
        AveVac = other.AveVac;
      }
    }

    /// <summary>
    /// Reads values with ReadUInt32 under the same tag numbers, and skips and drops any tag that is
    /// not listed.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            IsDataValid = input.ReadBool();
            break;
          }
          case 160: {
            MaxVac = input.ReadUInt32();
            break;
          }
          case 240: {
            MinVac = input.ReadUInt32();
            break;
          }
          case 320: {
            AveVac = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
