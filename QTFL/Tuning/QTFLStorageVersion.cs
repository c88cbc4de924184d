/*
 * Defines four message types in the QTFL.Tuning package (a storage version number, a two-part file
 * time, a list of 64-bit report labels, and a date plus result state) that read and write the
 * Protocol Buffers wire format through Google.Protobuf. Each type builds an empty instance through
 * its static parser, then fills it by MergeFrom(CodedInputStream). Writing mirrors that:
 * CalculateSize must count exactly the bytes WriteTo emits. Scalar fields follow proto3 rules, so
 * a zero or default value is never written and never overrides during a merge. DateStatus nests a
 * FileTime, so those two types are read and written together.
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
  /// Version of the QTFL binary format.
  /// </summary>
  public sealed class StorageVersion : pb::IMessage<StorageVersion>
  {
    /// <summary>
    /// The parser's factory only creates an empty instance; parsing then fills it through
    /// MergeFrom(CodedInputStream), so any field read there must also be handled in that method.
    /// </summary>
    private static readonly pb::MessageParser<StorageVersion> _parser = new pb::MessageParser<StorageVersion>(() => new StorageVersion());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<StorageVersion> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position in the reflection descriptor; the four classes here use
      // indices 0 to 3, so reordering messages in the schema would point each class at the wrong
      // descriptor.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public StorageVersion() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public StorageVersion(StorageVersion other) : this() {
      // Copying the single uint field is a full copy, since StorageVersion holds no references.
      version_ = other.version_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public StorageVersion Clone() {
      return new StorageVersion(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 10;
    private uint version_;
    /// <summary>
    /// Version info
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as StorageVersion);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(StorageVersion other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality depends on Version alone, so two instances holding the same number are equal
      // whatever their origin.
      if (Version != other.Version) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Hashing starts from 1 and XORs in only non-zero values, so every instance with Version 0
      // hashes to 1, matching the Equals rule.
      if (Version != 0) hash ^= Version.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero Version is left out entirely, so a reader sees the same value 0 whether it was set
      // explicitly or never set.
      if (Version != 0) {
        // Tag 80 is field number 10 shifted left three bits with wire type 0 (varint): 10 << 3 =
        // 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteUInt32(Version);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        // One tag byte plus the varint length of the value; for example Version 300 takes two
        // varint bytes, so the field costs 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(StorageVersion other) {
      if (other == null) {
        return;
      }
      // A zero in the source is treated as unset and does not overwrite, so a merge can never
      // reset Version back to 0.
      if (other.Version != 0) {
        Version = other.Version;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; when the same field
      // appears several times the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with other tags are skipped and not kept, so rewriting a parsed message drops
            // them.
            input.SkipLastField();
            break;
          case 80: {
            Version = input.ReadUInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the StorageVersion message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Ver1 is the sole member and equals 0, which is also the value an unset enum field reads
      /// as.
      /// </summary>
      public enum No {
        /// <summary>
        /// Tuning file Version Number of QTFL
        /// </summary>
        [pbr::OriginalName("VER_1")] Ver1 = 0,
      }

    }
    #endregion

  }

  /// <summary>
  /// Equivalent to FILETIME in Windows Platform SDK
  /// </summary>
  public sealed class FileTime : pb::IMessage<FileTime>
  {
    private static readonly pb::MessageParser<FileTime> _parser = new pb::MessageParser<FileTime>(() => new FileTime());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<FileTime> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FileTime() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FileTime(FileTime other) : this() {
      // Both 32-bit halves are copied as plain values; they stay separate uints here and nothing
      // in this class joins them into one 64-bit number.
      lowDateTime_ = other.lowDateTime_;
      highDataTime_ = other.highDataTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FileTime Clone() {
      return new FileTime(this);
    }

    /// <summary>Field number for the "low_date_time" field.</summary>
    public const int LowDateTimeFieldNumber = 10;
    private uint lowDateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint LowDateTime {
      get { return lowDateTime_; }
      set {
        lowDateTime_ = value;
      }
    }

    /// <summary>Field number for the "high_data_time" field.</summary>
    public const int HighDataTimeFieldNumber = 20;
    private uint highDataTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint HighDataTime {
      get { return highDataTime_; }
      set {
        highDataTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as FileTime);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(FileTime other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LowDateTime != other.LowDateTime) return false;
      if (HighDataTime != other.HighDataTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (LowDateTime != 0) hash ^= LowDateTime.GetHashCode();
      if (HighDataTime != 0) hash ^= HighDataTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (LowDateTime != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(LowDateTime);
      }
      if (HighDataTime != 0) {
        // Field 20 with wire type 0 gives 20 << 3 = 160, which is above 127, so its varint takes
        // two bytes, 0xA0 then 0x01.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(HighDataTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (LowDateTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LowDateTime);
      }
      if (HighDataTime != 0) {
        // Two bytes for the tag 160, 1, plus the varint size of the value, which is 1 to 5 bytes
        // for a uint.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HighDataTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(FileTime other) {
      if (other == null) {
        return;
      }
      if (other.LowDateTime != 0) {
        LowDateTime = other.LowDateTime;
      }
      if (other.HighDataTime != 0) {
        HighDataTime = other.HighDataTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            LowDateTime = input.ReadUInt32();
            break;
          }
          // ReadTag returns the decoded tag value, so the two-byte tag written as 160, 1 is
          // matched here as the single number 160.
          case 160: {
            HighDataTime = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Report(wiff file)-wise information
  /// </summary>
  public sealed class SpectrumReportInfo : pb::IMessage<SpectrumReportInfo>
  {
    private static readonly pb::MessageParser<SpectrumReportInfo> _parser = new pb::MessageParser<SpectrumReportInfo>(() => new SpectrumReportInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SpectrumReportInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SpectrumReportInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SpectrumReportInfo(SpectrumReportInfo other) : this() {
      // The list is cloned, so the copy and the source can later be changed without affecting each
      // other.
      reportLabelMz1Nmz_ = other.reportLabelMz1Nmz_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SpectrumReportInfo Clone() {
      return new SpectrumReportInfo(this);
    }

    /// <summary>Field number for the "report_label_mz1nmz" field.</summary>
    public const int ReportLabelMz1NmzFieldNumber = 10;
    private static readonly pb::FieldCodec<long> _repeated_reportLabelMz1Nmz_codec
        = pb::FieldCodec.ForInt64(82);
    private readonly pbc::RepeatedField<long> reportLabelMz1Nmz_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<long> ReportLabelMz1Nmz {
      get { return reportLabelMz1Nmz_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as SpectrumReportInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SpectrumReportInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists are equal only when they have the same length and the same values in the same
      // order.
      if(!reportLabelMz1Nmz_.Equals(other.reportLabelMz1Nmz_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always mixed in, even when the list is empty, since it has no zero
      // value to skip.
      hash ^= reportLabelMz1Nmz_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // The whole list is written through the packed codec; an empty list writes nothing.
      reportLabelMz1Nmz_.WriteTo(output, _repeated_reportLabelMz1Nmz_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      size += reportLabelMz1Nmz_.CalculateSize(_repeated_reportLabelMz1Nmz_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SpectrumReportInfo other) {
      if (other == null) {
        return;
      }
      // Merging appends and never replaces, and duplicates are kept: merging {1, 2} into {2} gives
      // {2, 1, 2}.
      reportLabelMz1Nmz_.Add(other.reportLabelMz1Nmz_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Both tags read into the same list: 82 for packed data and 80 for values written one by
          // one, so data in either encoding parses.
          case 82:
          case 80: {
            reportLabelMz1Nmz_.AddEntriesFrom(input, _repeated_reportLabelMz1Nmz_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Date information extracted from a wiff file and a processed result.
  /// </summary>
  public sealed class DateStatus : pb::IMessage<DateStatus>
  {
    private static readonly pb::MessageParser<DateStatus> _parser = new pb::MessageParser<DateStatus>(() => new DateStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DateStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DateStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DateStatus(DateStatus other) : this() {
      // The nested FileTime is cloned, not shared, and a null stays null, so the copy has its own
      // date.
      DateTime = other.dateTime_ != null ? other.DateTime.Clone() : null;
      resultState_ = other.resultState_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DateStatus Clone() {
      return new DateStatus(this);
    }

    /// <summary>Field number for the "date_time" field.</summary>
    public const int DateTimeFieldNumber = 10;
    private global::QTFL.Tuning.FileTime dateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.FileTime DateTime {
      get { return dateTime_; }
      set {
        dateTime_ = value;
      }
    }

    /// <summary>Field number for the "result_state" field.</summary>
    public const int ResultStateFieldNumber = 20;
    private global::QTFL.Tuning.ResultState resultState_;
    /// <summary>
    /// Result state of the LCMS data
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.ResultState ResultState {
      get { return resultState_; }
      set {
        resultState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as DateStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DateStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a non-null as unequal before
      // comparing fields.
      if (!object.Equals(DateTime, other.DateTime)) return false;
      if (ResultState != other.ResultState) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // A null DateTime adds nothing to the hash, the same as Equals treating null as a distinct
      // state.
      if (dateTime_ != null) hash ^= DateTime.GetHashCode();
      if (ResultState != 0) hash ^= ResultState.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (dateTime_ != null) {
        // Tag 82 marks field 10 as length-delimited; WriteMessage writes the nested message's size
        // and then its bytes.
        output.WriteRawTag(82);
        output.WriteMessage(DateTime);
      }
      if (ResultState != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ResultState);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (dateTime_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested bytes, so the extra 1
        // here is only the tag.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DateTime);
      }
      if (ResultState != 0) {
        // An enum is written as a varint of its number, so the size is the two tag bytes plus that
        // varint.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ResultState);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DateStatus other) {
      if (other == null) {
        return;
      }
      // The nested FileTime is merged field by field, not replaced: merging {Low 9, High 0} into
      // {Low 5, High 7} gives {Low 9, High 7}.
      if (other.dateTime_ != null) {
        if (dateTime_ == null) {
          DateTime = new global::QTFL.Tuning.FileTime();
        }
        DateTime.MergeFrom(other.DateTime);
      }
      if (other.ResultState != 0) {
        ResultState = other.ResultState;
      }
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
            // If the date field appears more than once in the stream, later contents are merged
            // into the existing FileTime rather than replacing it.
            if (dateTime_ == null) {
              DateTime = new global::QTFL.Tuning.FileTime();
            }
            input.ReadMessage(DateTime);
            break;
          }
          case 160: {
            // The enum number is cast straight into the field, so a number with no named
            // ResultState member is still kept.
            resultState_ = (global::QTFL.Tuning.ResultState) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
