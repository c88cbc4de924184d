/*
 * Defines an error-log message that holds a list of entries, the entry message itself, and a
 * static class that builds the protobuf file descriptor both messages point to. ErrorLog wraps a
 * repeated field of ErrorLogData and hands writing, sizing, equality, hashing and parsing to that
 * list through one shared codec. ErrorLogData carries a nested date-time message, two unsigned
 * integers and a float, and leaves each off the wire when it is at its default. Both Descriptor
 * properties index into the file descriptor's message list, so they depend on the order in which
 * the static constructor registers the types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

public static class MIVILIAFirmwareErrorLogReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first access to Descriptor. It turns the embedded base64 text into
  /// descriptor bytes, then builds the FileDescriptor with its one dependency and the CLR types it
  /// maps to.
  /// </summary>
  static MIVILIAFirmwareErrorLogReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiFEZXZpY2UvR01OVEZpcm13YXJlRXJyb3JMb2cucHJvdG8SFFNoaW1hZHp1",
          "LkdNTlQuRGV2aWNlGipEZXZpY2UvR01OVEZpcm13YXJlQ29tbW9uRGVmaW5p",
          "dGlvbnMucHJvdG8iQAoIRXJyb3JMb2cSNAoIbG9nX2xpc3QYCiADKAsyIi5T",
          "aGltYWR6dS5HTU5ULkRldmljZS5FcnJvckxvZ0RhdGEigAEKDEVycm9yTG9n",
          "RGF0YRIuCgRkYXRlGAogASgLMiAuU2hpbWFkenUuR01OVC5EZXZpY2UuRGF0",
          "ZVRpbWVGVxIXCg9lbGFwc2VfdGltZV9zZWMYFCABKA0SEgoKZXJyb3JfY29k",
          "ZRgeIAEoDRITCgtlcnJvcl92YWx1ZRgoIAEoAmIGcHJvdG8z"));
    // Types are registered in the order ErrorLog then ErrorLogData, which fixes the MessageTypes
    // indexes 0 and 1 used by the two Descriptor properties. Each name array links descriptor
    // fields to the C# properties of that type.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.ErrorLog), global::Calvetix.MIVILIA.Device.ErrorLog.Parser, new[]{ "LogList" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.ErrorLogData), global::Calvetix.MIVILIA.Device.ErrorLogData.Parser, new[]{ "Date", "ElapseTimeSec", "ErrorCode", "ErrorValue" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
///   ƒGƒ‰[æ“¾—pƒƒbƒZ[ƒW
/// </summary>
public sealed partial class ErrorLog : pb::IMessage<ErrorLog> {
  private static readonly pb::MessageParser<ErrorLog> _parser = new pb::MessageParser<ErrorLog>(() => new ErrorLog());
  partial void OnConstruction();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ErrorLog> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches ErrorLog's position in the registration list above.
    get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareErrorLogReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorLog() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorLog(ErrorLog other) : this() {
    // The copy gets its own list from RepeatedField.Clone, so adding entries to or removing them
    // from one list does not change the other.
    logList_ = other.logList_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorLog Clone() {
    return new ErrorLog(this);
  }

  /// <summary>Field number for the "LogList" field.</summary>
  public const int LogListFieldNumber = 10;
  /// <summary>
  /// The codec tag 82 is 10*8+2: field 10, length-delimited. Each list element is written as its
  /// own tagged, length-prefixed message and read back with ErrorLogData.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.ErrorLogData> _repeated_logList_codec
      = pb::FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.Device.ErrorLogData.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so it is never null and callers change it in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ErrorLogData> logList_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ErrorLogData>();
  ///<summary>
  /// ƒGƒ‰[ƒƒO‚Ì”
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ErrorLogData> LogList {
    get { return logList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ErrorLog);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ErrorLog other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares counts and then elements in order, so the same entries in a
    // different order are unequal.
    if(!logList_.Equals(other.logList_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is always mixed in, even when the list is empty.
    hash ^= logList_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes one tag and message per element; an empty list writes nothing.
    logList_.WriteTo(output, _repeated_logList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += logList_.CalculateSize(_repeated_logList_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ErrorLog other) {
    if (other == null) {
      return;
    }
    // Appends other's entries after the existing ones instead of replacing them.
    logList_.Add(other.logList_);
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
          // Each tag-82 record appends one entry, so entries spread across the input end up
          // concatenated in the order they were read.
          logList_.AddEntriesFrom(input, _repeated_logList_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
///   ƒGƒ‰[ƒƒO
/// </summary>
public sealed partial class ErrorLogData : pb::IMessage<ErrorLogData> {
  private static readonly pb::MessageParser<ErrorLogData> _parser = new pb::MessageParser<ErrorLogData>(() => new ErrorLogData());
  partial void OnConstruction();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ErrorLogData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 matches ErrorLogData's position in the registration list.
    get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareErrorLogReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorLogData() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorLogData(ErrorLogData other) : this() {
    // The date message is cloned rather than shared; a null date stays null.
    Date = other.date_ != null ? other.Date.Clone() : null;
    elapseTimeSec_ = other.elapseTimeSec_;
    errorCode_ = other.errorCode_;
    errorValue_ = other.errorValue_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorLogData Clone() {
    return new ErrorLogData(this);
  }

  /// <summary>Field number for the "Date" field.</summary>
  public const int DateFieldNumber = 10;
  /// <summary>
  /// Null means no date; it is then neither written nor counted in the size.
  /// </summary>
  private global::Calvetix.MIVILIA.Device.DateTimeFW date_;
  ///<summary>
  /// “ú•tETime
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.DateTimeFW Date {
    get { return date_; }
    set {
      date_ = value;
    }
  }

  /// <summary>Field number for the "ElapseTimeSec" field.</summary>
  public const int ElapseTimeSecFieldNumber = 20;
  /// <summary>
  /// Zero counts as unset and is not written.
  /// </summary>
  private uint elapseTimeSec_;
  ///<summary>
  /// “dŒ¹‹N“®‚©‚ç‚Ì—ÝÏŽžŠÔ
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ElapseTimeSec {
    get { return elapseTimeSec_; }
    set {
      elapseTimeSec_ = value;
    }
  }

  /// <summary>Field number for the "ErrorCode" field.</summary>
  public const int ErrorCodeFieldNumber = 30;
  private uint errorCode_;
  ///<summary>
  /// ƒGƒ‰[ƒR[ƒh
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ErrorCode {
    get { return errorCode_; }
    set {
      errorCode_ = value;
    }
  }

  /// <summary>Field number for the "ErrorValue" field.</summary>
  public const int ErrorValueFieldNumber = 40;
  /// <summary>
  /// Only a value equal to 0F is treated as unset. Because -0F == 0F, negative zero is also skipped
  /// on write, while NaN is not equal to zero and is written.
  /// </summary>
  private float errorValue_;
  ///<summary>
  /// ƒGƒ‰[”À’l
  ///</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float ErrorValue {
    get { return errorValue_; }
    set {
      errorValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ErrorLogData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ErrorLogData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Date, other.Date)) return false;
    if (ElapseTimeSec != other.ElapseTimeSec) return false;
    if (ErrorCode != other.ErrorCode) return false;
    // Float comparison with != makes a NaN ErrorValue unequal to every value, NaN included, so two
    // entries holding NaN compare unequal.
    if (ErrorValue != other.ErrorValue) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (date_ != null) hash ^= Date.GetHashCode();
    if (ElapseTimeSec != 0) hash ^= ElapseTimeSec.GetHashCode();
    if (ErrorCode != 0) hash ^= ErrorCode.GetHashCode();
    if (ErrorValue != 0F) hash ^= ErrorValue.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (date_ != null) {
      // Field 10, length-delimited: 82, one byte.
      output.WriteRawTag(82);
      output.WriteMessage(Date);
    }
    if (ElapseTimeSec != 0) {
      // Field 20, varint: 160, sent as bytes 160 and 1.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(ElapseTimeSec);
    }
    if (ErrorCode != 0) {
      // Field 30, varint: 240, sent as bytes 240 and 1.
      output.WriteRawTag(240, 1);
      output.WriteUInt32(ErrorCode);
    }
    if (ErrorValue != 0F) {
      // Field 40, fixed 32-bit wire type 5: 40*8+5 = 325, sent as 197 (325 mod 128 = 69, plus 128)
      // and 2.
      output.WriteRawTag(197, 2);
      output.WriteFloat(ErrorValue);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (date_ != null) {
      // The date's tag is 1 byte and the other tags are 2 bytes, matching the raw tags written in
      // WriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Date);
    }
    if (ElapseTimeSec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ElapseTimeSec);
    }
    if (ErrorCode != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ErrorCode);
    }
    if (ErrorValue != 0F) {
      // A float always takes 4 bytes as fixed32, so this field costs 2 + 4 = 6 bytes whatever its
      // value.
      size += 2 + 4;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ErrorLogData other) {
    if (other == null) {
      return;
    }
    // An existing date is merged into; otherwise an empty one is created first and then filled
    // from other.
    if (other.date_ != null) {
      if (date_ == null) {
        date_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
      }
      Date.MergeFrom(other.Date);
    }
    // Non-default values from other overwrite; zeros in other leave this entry's values in place.
    if (other.ElapseTimeSec != 0) {
      ElapseTimeSec = other.ElapseTimeSec;
    }
    if (other.ErrorCode != 0) {
      ErrorCode = other.ErrorCode;
    }
    if (other.ErrorValue != 0F) {
      ErrorValue = other.ErrorValue;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop runs until ReadTag returns 0 at the end of the input, and unknown tags are skipped.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          if (date_ == null) {
            date_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
          }
          // A repeated field 10 merges into the same date instance instead of replacing it.
          input.ReadMessage(date_);
          break;
        }
        case 160: {
          ElapseTimeSec = input.ReadUInt32();
          break;
        }
        case 240: {
          ErrorCode = input.ReadUInt32();
          break;
        }
        // 325 is field 40 with wire type 5. A field 40 arriving with another wire type gives a
        // different tag and is skipped by the default branch.
        case 325: {
          ErrorValue = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
