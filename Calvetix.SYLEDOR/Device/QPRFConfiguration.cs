/*
 * Three proto3 message classes hold device settings as plain value fields and read and write them
 * in the Google.Protobuf binary format: Q1 rod polarity with RF, Q-array, multipole and fan-lock
 * error times; two detector HV error times; and detector protection thresholds with nebulizing-gas
 * pressure limits. Each class gets an empty instance from its static Parser, which fills it
 * through MergeFrom(CodedInputStream) until the input runs out. WriteTo emits only fields that
 * differ from zero or false, and CalculateSize must count exactly the bytes WriteTo writes.
 * Equals, GetHashCode and MergeFrom(other) use the same rule that a zero or false field counts as
 * unset.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  /// <summary>
  /// QPRFの設定値
  /// </summary>
  public sealed class QPRFConfiguration : pb::IMessage<QPRFConfiguration> {
    /// <summary>
    /// One shared parser per class; its factory supplies an empty message, and parsing then fills
    /// it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<QPRFConfiguration> _parser = new pb::MessageParser<QPRFConfiguration>(() => new QPRFConfiguration());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QPRFConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 19 selects this message's descriptor by its position in the file descriptor's
      // message list. It must match the order of message types in that file.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Every field starts at zero or false, which is the proto3 default, so a new instance
    /// serializes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QPRFConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QPRFConfiguration(QPRFConfiguration other) : this() {
      // All seven fields are value types (enum, uint, bool), so the copy shares no state with the
      // source and later changes to either side do not affect the other.
      q1RodPolarityPositive_ = other.q1RodPolarityPositive_;
      q1RodPolarityNegative_ = other.q1RodPolarityNegative_;
      q1RFErrorTimeMsec_ = other.q1RFErrorTimeMsec_;
      qArrayErrorTimeMsec_ = other.qArrayErrorTimeMsec_;
      multiPoleErrorTimeMsec_ = other.multiPoleErrorTimeMsec_;
      q1RFFanLockErrorTimeSec_ = other.q1RFFanLockErrorTimeSec_;
      isQ1RFFanLockErroEnable_ = other.isQ1RFFanLockErroEnable_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QPRFConfiguration Clone() {
      // Clone is the copy constructor, so it keeps all seven fields, including ones still at zero.
      return new QPRFConfiguration(this);
    }

    /// <summary>Field number for the "q1_RodPolarity_Positive" field.</summary>
    public const int Q1RodPolarityPositiveFieldNumber = 10;
    /// <summary>
    /// The value 0 is the RodPolarity member numbered zero. At that value the field is treated as
    /// unset: it is skipped by WriteTo, GetHashCode and MergeFrom.
    /// </summary>
    private global::Calvetix.SYLEDOR.RodPolarity q1RodPolarityPositive_ = 0;
    /// <summary>
    /// Q1のロッド電圧の極性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.RodPolarity Q1RodPolarityPositive {
      get { return q1RodPolarityPositive_; }
      set {
        // The setter does no range checking, so any RodPolarity value is stored, including numbers
        // with no named member.
        q1RodPolarityPositive_ = value;
      }
    }

    /// <summary>Field number for the "q1_RodPolarity_Negative" field.</summary>
    public const int Q1RodPolarityNegativeFieldNumber = 20;
    private global::Calvetix.SYLEDOR.RodPolarity q1RodPolarityNegative_ = 0;
    /// <summary>
    /// Q1のロッド電圧の極性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.RodPolarity Q1RodPolarityNegative {
      get { return q1RodPolarityNegative_; }
      set {
        q1RodPolarityNegative_ = value;
      }
    }

    /// <summary>Field number for the "q1_RFError_Time_Msec" field.</summary>
    public const int Q1RFErrorTimeMsecFieldNumber = 40;
    /// <summary>
    /// Unsigned milliseconds, so negative times cannot be stored. Zero means unset and is never
    /// written to the stream.
    /// </summary>
    private uint q1RFErrorTimeMsec_;
    /// <summary>
    /// Q1のRF電圧異常検出時間
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1RFErrorTimeMsec {
      get { return q1RFErrorTimeMsec_; }
      set {
        q1RFErrorTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "q_Array_Error_Time_Msec" field.</summary>
    public const int QArrayErrorTimeMsecFieldNumber = 70;
    private uint qArrayErrorTimeMsec_;
    /// <summary>
    /// Q1エラーと判断するまでの時間(msec)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint QArrayErrorTimeMsec {
      get { return qArrayErrorTimeMsec_; }
      set {
        qArrayErrorTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "multi_pole_Error_Time_Msec" field.</summary>
    public const int MultiPoleErrorTimeMsecFieldNumber = 80;
    private uint multiPoleErrorTimeMsec_;
    /// <summary>
    /// Q3エラーと判断するまでの時間(msec)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MultiPoleErrorTimeMsec {
      get { return multiPoleErrorTimeMsec_; }
      set {
        multiPoleErrorTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "q1_RFFanLock_Error_Time_Sec" field.</summary>
    public const int Q1RFFanLockErrorTimeSecFieldNumber = 90;
    /// <summary>
    /// This timeout is in seconds, while the other three times in this message are in milliseconds.
    /// </summary>
    private uint q1RFFanLockErrorTimeSec_;
    /// <summary>
    /// Q1 Fan ロック検出動作が有効なときのエラー判別時間(SEC)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1RFFanLockErrorTimeSec {
      get { return q1RFFanLockErrorTimeSec_; }
      set {
        q1RFFanLockErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "is_Q1RFFanLock_Error_Enable" field.</summary>
    public const int IsQ1RFFanLockErroEnableFieldNumber = 110;
    /// <summary>
    /// Only true is serialized. A false value cannot be told apart from a missing field once it has
    /// been parsed.
    /// </summary>
    private bool isQ1RFFanLockErroEnable_;
    /// <summary>
    /// Q1 Fan ロック検出動作有無
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsQ1RFFanLockErroEnable {
      get { return isQ1RFFanLockErroEnable_; }
      set {
        isQ1RFFanLockErroEnable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, so a non-QPRFConfiguration argument ends in
      // the null branch and compares unequal.
      return Equals(other as QPRFConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QPRFConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an instance with itself returns early without reading any field.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality is field by field over all seven values. Two instances are equal when each field
      // matches, whatever their history of merges.
      if (Q1RodPolarityPositive != other.Q1RodPolarityPositive) return false;
      if (Q1RodPolarityNegative != other.Q1RodPolarityNegative) return false;
      if (Q1RFErrorTimeMsec != other.Q1RFErrorTimeMsec) return false;
      if (QArrayErrorTimeMsec != other.QArrayErrorTimeMsec) return false;
      if (MultiPoleErrorTimeMsec != other.MultiPoleErrorTimeMsec) return false;
      if (Q1RFFanLockErrorTimeSec != other.Q1RFFanLockErrorTimeSec) return false;
      if (IsQ1RFFanLockErroEnable != other.IsQ1RFFanLockErroEnable) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at zero or false are left out of the XOR, so an all-default message hashes to 1.
      // Equal messages have the same set of non-default values, so their hashes always agree.
      int hash = 1;
      if (Q1RodPolarityPositive != 0) hash ^= Q1RodPolarityPositive.GetHashCode();
      if (Q1RodPolarityNegative != 0) hash ^= Q1RodPolarityNegative.GetHashCode();
      if (Q1RFErrorTimeMsec != 0) hash ^= Q1RFErrorTimeMsec.GetHashCode();
      if (QArrayErrorTimeMsec != 0) hash ^= QArrayErrorTimeMsec.GetHashCode();
      if (MultiPoleErrorTimeMsec != 0) hash ^= MultiPoleErrorTimeMsec.GetHashCode();
      if (Q1RFFanLockErrorTimeSec != 0) hash ^= Q1RFFanLockErrorTimeSec.GetHashCode();
      if (IsQ1RFFanLockErroEnable != false) hash ^= IsQ1RFFanLockErroEnable.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns the message as JSON text from the library's diagnostic formatter and does not
      // throw for formatting problems.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte sequence is the varint of (field number << 3 | wire type). For example,
      // field 10 with wire type 0 (varint) gives 80, which fits in one byte.
      if (Q1RodPolarityPositive != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Q1RodPolarityPositive);
      }
      if (Q1RodPolarityNegative != 0) {
        // Field 20 gives 20<<3 = 160. That value is at least 128, so as a varint it becomes two
        // bytes: 160 (low seven bits 0x20 plus the continuation bit) followed by 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Q1RodPolarityNegative);
      }
      if (Q1RFErrorTimeMsec != 0) {
        // Field 40 gives 320. Its low seven bits 0x40 with the continuation bit make 192, and
        // 320>>7 = 2 is the second byte.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Q1RFErrorTimeMsec);
      }
      if (QArrayErrorTimeMsec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(QArrayErrorTimeMsec);
      }
      if (MultiPoleErrorTimeMsec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(MultiPoleErrorTimeMsec);
      }
      if (Q1RFFanLockErrorTimeSec != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(Q1RFFanLockErrorTimeSec);
      }
      if (IsQ1RFFanLockErroEnable != false) {
        // Field 110 gives 880, which encodes as 240 and 6. The bool payload is then one byte.
        output.WriteRawTag(240, 6);
        output.WriteBool(IsQ1RFFanLockErroEnable);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total adds tag length plus payload for each non-default field. Example:
      // Q1RFErrorTimeMsec = 300 needs a 2-byte tag and a 2-byte varint (128 ≤ 300 < 16384), so it
      // adds 4.
      int size = 0;
      if (Q1RodPolarityPositive != 0) {
        // Only field 10 has a one-byte tag here, because its tag value 80 is below 128.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Q1RodPolarityPositive);
      }
      if (Q1RodPolarityNegative != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Q1RodPolarityNegative);
      }
      if (Q1RFErrorTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1RFErrorTimeMsec);
      }
      if (QArrayErrorTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(QArrayErrorTimeMsec);
      }
      if (MultiPoleErrorTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MultiPoleErrorTimeMsec);
      }
      if (Q1RFFanLockErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1RFFanLockErrorTimeSec);
      }
      if (IsQ1RFFanLockErroEnable != false) {
        // A bool payload is always a single varint byte, so true costs 2 + 1 = 3 bytes.
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QPRFConfiguration other) {
      // Merging from null does nothing and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field back to zero or false.
      // Use the setter directly for that.
      if (other.Q1RodPolarityPositive != 0) {
        Q1RodPolarityPositive = other.Q1RodPolarityPositive;
      }
      if (other.Q1RodPolarityNegative != 0) {
        Q1RodPolarityNegative = other.Q1RodPolarityNegative;
      }
      if (other.Q1RFErrorTimeMsec != 0) {
        Q1RFErrorTimeMsec = other.Q1RFErrorTimeMsec;
      }
      if (other.QArrayErrorTimeMsec != 0) {
        QArrayErrorTimeMsec = other.QArrayErrorTimeMsec;
      }
      if (other.MultiPoleErrorTimeMsec != 0) {
        MultiPoleErrorTimeMsec = other.MultiPoleErrorTimeMsec;
      }
      if (other.Q1RFFanLockErrorTimeSec != 0) {
        Q1RFFanLockErrorTimeSec = other.Q1RFFanLockErrorTimeSec;
      }
      if (other.IsQ1RFFanLockErroEnable != false) {
        IsQ1RFFanLockErroEnable = other.IsQ1RFFanLockErroEnable;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input. This loop therefore consumes the whole stream
      // or length-limited section. A field that appears more than once keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped together with their payload, so unexpected fields
            // are dropped without error.
            input.SkipLastField();
            break;
          case 80: {
            // The int is cast straight to RodPolarity, so numbers without a named member are kept
            // as raw values rather than rejected.
            q1RodPolarityPositive_ = (global::Calvetix.SYLEDOR.RodPolarity) input.ReadEnum();
            break;
          }
          // The case labels are whole decoded tag values. 160 here is the two bytes 160,1 that
          // WriteTo emits for field 20.
          case 160: {
            q1RodPolarityNegative_ = (global::Calvetix.SYLEDOR.RodPolarity) input.ReadEnum();
            break;
          }
          case 320: {
            Q1RFErrorTimeMsec = input.ReadUInt32();
            break;
          }
          case 560: {
            QArrayErrorTimeMsec = input.ReadUInt32();
            break;
          }
          case 640: {
            MultiPoleErrorTimeMsec = input.ReadUInt32();
            break;
          }
          case 720: {
            Q1RFFanLockErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 880: {
            IsQ1RFFanLockErroEnable = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// *
  /// 検出器系の設定値
  /// </summary>
  public sealed class DetectorConfiguration : pb::IMessage<DetectorConfiguration> {
    /// <summary>
    /// Shared parser that creates an empty DetectorConfiguration for each parse.
    /// </summary>
    private static readonly pb::MessageParser<DetectorConfiguration> _parser = new pb::MessageParser<DetectorConfiguration>(() => new DetectorConfiguration());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DetectorConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 20 picks this message's descriptor by position in the same file descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetectorConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetectorConfiguration(DetectorConfiguration other) : this() {
      // Both fields are uint, so the copy is fully independent of the source.
      eMHVErrorTimeMsec_ = other.eMHVErrorTimeMsec_;
      cDHVErrorTimeMsec_ = other.cDHVErrorTimeMsec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetectorConfiguration Clone() {
      return new DetectorConfiguration(this);
    }

    /// <summary>Field number for the "eM_HVError_Time_Msec" field.</summary>
    public const int EMHVErrorTimeMsecFieldNumber = 10;
    /// <summary>
    /// Milliseconds before the EM HV error is raised. Zero is the unset value and is never written.
    /// </summary>
    private uint eMHVErrorTimeMsec_;
    /// <summary>
    /// EM HVエラーと判断するまでの時間(msec)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EMHVErrorTimeMsec {
      get { return eMHVErrorTimeMsec_; }
      set {
        eMHVErrorTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "cD_HVError_Time_Msec" field.</summary>
    public const int CDHVErrorTimeMsecFieldNumber = 20;
    /// <summary>
    /// Same unit and zero rule as the EM field above, for the conversion dynode HV.
    /// </summary>
    private uint cDHVErrorTimeMsec_;
    /// <summary>
    /// コンバージョンダイノードHVエラーと判断するまでの時間(msec)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CDHVErrorTimeMsec {
      get { return cDHVErrorTimeMsec_; }
      set {
        cDHVErrorTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DetectorConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DetectorConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality needs both times to match. Unlike the hash and serialization code, zero gets no
      // special handling here.
      if (EMHVErrorTimeMsec != other.EMHVErrorTimeMsec) return false;
      if (CDHVErrorTimeMsec != other.CDHVErrorTimeMsec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in each non-zero time, so a message with both times at zero hashes
      // to 1.
      if (EMHVErrorTimeMsec != 0) hash ^= EMHVErrorTimeMsec.GetHashCode();
      if (CDHVErrorTimeMsec != 0) hash ^= CDHVErrorTimeMsec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EMHVErrorTimeMsec != 0) {
        // Field 10 with wire type 0 gives the one-byte tag 80.
        output.WriteRawTag(80);
        output.WriteUInt32(EMHVErrorTimeMsec);
      }
      if (CDHVErrorTimeMsec != 0) {
        // Field 20 gives tag 160, written as the varint bytes 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(CDHVErrorTimeMsec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EMHVErrorTimeMsec != 0) {
        // One tag byte for field 10 and two for field 20. Example: EMHVErrorTimeMsec = 100 adds 1
        // + 1 = 2 bytes, because 100 < 128.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EMHVErrorTimeMsec);
      }
      if (CDHVErrorTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CDHVErrorTimeMsec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DetectorConfiguration other) {
      // Null is ignored. Non-zero times replace the current ones, and zero never overwrites.
      if (other == null) {
        return;
      }
      if (other.EMHVErrorTimeMsec != 0) {
        EMHVErrorTimeMsec = other.EMHVErrorTimeMsec;
      }
      if (other.CDHVErrorTimeMsec != 0) {
        CDHVErrorTimeMsec = other.CDHVErrorTimeMsec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0. Repeated occurrences of a field overwrite, so the last
      // one wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 80 or 160 has its payload skipped and discarded.
            input.SkipLastField();
            break;
          case 80: {
            EMHVErrorTimeMsec = input.ReadUInt32();
            break;
          }
          case 160: {
            CDHVErrorTimeMsec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// マトリクスイオンに対するデータ保護機能に関する設定値
  /// </summary>
  public sealed class DetectorProtectConfiguration : pb::IMessage<DetectorProtectConfiguration> {
    /// <summary>
    /// Shared parser that creates an empty DetectorProtectConfiguration for each parse.
    /// </summary>
    private static readonly pb::MessageParser<DetectorProtectConfiguration> _parser = new pb::MessageParser<DetectorProtectConfiguration>(() => new DetectorProtectConfiguration());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DetectorProtectConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 21 picks this message's descriptor by position in the file descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetectorProtectConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetectorProtectConfiguration(DetectorProtectConfiguration other) : this() {
      // All seven fields are bool, uint or float values, so the copy shares nothing with the
      // source.
      isDetProtectEnabled_ = other.isDetProtectEnabled_;
      protectCountThreshold_ = other.protectCountThreshold_;
      recoveryCount_ = other.recoveryCount_;
      recoveryTimeMsec_ = other.recoveryTimeMsec_;
      isProtectByNebulizingGasEnabled_ = other.isProtectByNebulizingGasEnabled_;
      hVOffPressurePa_ = other.hVOffPressurePa_;
      hVOnEnablePressurePa_ = other.hVOnEnablePressurePa_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetectorProtectConfiguration Clone() {
      return new DetectorProtectConfiguration(this);
    }

    /// <summary>Field number for the "isDetProtectEnabled" field.</summary>
    public const int IsDetProtectEnabledFieldNumber = 10;
    /// <summary>
    /// Field 10. Only true reaches the wire.
    /// </summary>
    private bool isDetProtectEnabled_;
    /// <summary>
    /// Digital Trimming データ間引き機能の有効化
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDetProtectEnabled {
      get { return isDetProtectEnabled_; }
      set {
        isDetProtectEnabled_ = value;
      }
    }

    /// <summary>Field number for the "protectCountThreshold" field.</summary>
    public const int ProtectCountThresholdFieldNumber = 30;
    /// <summary>
    /// Field number 30, so its tag is 30&lt;&lt;3 = 240, which needs two bytes.
    /// </summary>
    private uint protectCountThreshold_;
    /// <summary>
    /// *
    /// 高感度Boostモードに昇圧するイオン数閾値 [cps]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ProtectCountThreshold {
      get { return protectCountThreshold_; }
      set {
        protectCountThreshold_ = value;
      }
    }

    /// <summary>Field number for the "recoveryCount" field.</summary>
    public const int RecoveryCountFieldNumber = 40;
    /// <summary>
    /// Count threshold in cps. Its recovery-time partner is the separate RecoveryTimeMsec field.
    /// </summary>
    private uint recoveryCount_;
    /// <summary>
    /// *
    /// イオン数の復帰判定有効化の閾値[cps]と再有効化時間[msec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RecoveryCount {
      get { return recoveryCount_; }
      set {
        recoveryCount_ = value;
      }
    }

    /// <summary>Field number for the "recoveryTime_msec" field.</summary>
    public const int RecoveryTimeMsecFieldNumber = 50;
    /// <summary>
    /// Milliseconds. Zero is the unset value and is left out of the stream.
    /// </summary>
    private uint recoveryTimeMsec_;
    /// <summary>
    /// 復帰判定有効化時間[msec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RecoveryTimeMsec {
      get { return recoveryTimeMsec_; }
      set {
        recoveryTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "is_ProtectByNebulizingGas_Enabled" field.</summary>
    public const int IsProtectByNebulizingGasEnabledFieldNumber = 60;
    /// <summary>
    /// Field 60. When false, the two pressure fields below are still stored and serialized
    /// independently of it.
    /// </summary>
    private bool isProtectByNebulizingGasEnabled_;
    /// <summary>
    /// *
    /// ネブライジングガスの圧力による高感度Boostモードの有効無効判定を有効にするか
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsProtectByNebulizingGasEnabled {
      get { return isProtectByNebulizingGasEnabled_; }
      set {
        isProtectByNebulizingGasEnabled_ = value;
      }
    }

    /// <summary>Field number for the "HV_OffPressure_Pa" field.</summary>
    public const int HVOffPressurePaFieldNumber = 70;
    /// <summary>
    /// Float in pascals. An exact 0F counts as unset, and so does -0F, because -0F != 0F is false
    /// in C#.
    /// </summary>
    private float hVOffPressurePa_;
    /// <summary>
    /// *
    /// HVオフにするネブライジングガス圧力 [Pa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HVOffPressurePa {
      get { return hVOffPressurePa_; }
      set {
        hVOffPressurePa_ = value;
      }
    }

    /// <summary>Field number for the "HVOnEnable_Pressure_Pa" field.</summary>
    public const int HVOnEnablePressurePaFieldNumber = 80;
    /// <summary>
    /// Same float and zero rule as HVOffPressurePa.
    /// </summary>
    private float hVOnEnablePressurePa_;
    /// <summary>
    /// *
    /// HVオンにするネブライジングガス圧力 [Pa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HVOnEnablePressurePa {
      get { return hVOnEnablePressurePa_; }
      set {
        hVOnEnablePressurePa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DetectorProtectConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DetectorProtectConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsDetProtectEnabled != other.IsDetProtectEnabled) return false;
      if (ProtectCountThreshold != other.ProtectCountThreshold) return false;
      if (RecoveryCount != other.RecoveryCount) return false;
      if (RecoveryTimeMsec != other.RecoveryTimeMsec) return false;
      if (IsProtectByNebulizingGasEnabled != other.IsProtectByNebulizingGasEnabled) return false;
      // Floats are compared with exact equality, so values that differ only in the last bit are
      // unequal.
      if (HVOffPressurePa != other.HVOffPressurePa) return false;
      if (HVOnEnablePressurePa != other.HVOnEnablePressurePa) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (IsDetProtectEnabled != false) hash ^= IsDetProtectEnabled.GetHashCode();
      if (ProtectCountThreshold != 0) hash ^= ProtectCountThreshold.GetHashCode();
      if (RecoveryCount != 0) hash ^= RecoveryCount.GetHashCode();
      if (RecoveryTimeMsec != 0) hash ^= RecoveryTimeMsec.GetHashCode();
      if (IsProtectByNebulizingGasEnabled != false) hash ^= IsProtectByNebulizingGasEnabled.GetHashCode();
      // Non-zero floats add their float.GetHashCode to the XOR, and 0F and -0F add nothing.
      if (HVOffPressurePa != 0F) hash ^= HVOffPressurePa.GetHashCode();
      if (HVOnEnablePressurePa != 0F) hash ^= HVOnEnablePressurePa.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsDetProtectEnabled != false) {
        // Field 10, bool, tag 80 in one byte.
        output.WriteRawTag(80);
        output.WriteBool(IsDetProtectEnabled);
      }
      if (ProtectCountThreshold != 0) {
        // Tag 240 is field 30 varint, and 240 ≥ 128 encodes as 240,1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(ProtectCountThreshold);
      }
      if (RecoveryCount != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(RecoveryCount);
      }
      if (RecoveryTimeMsec != 0) {
        // Field 50 gives 400, whose low seven bits 0x10 with the continuation bit make 144,
        // followed by 400>>7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(RecoveryTimeMsec);
      }
      if (IsProtectByNebulizingGasEnabled != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(IsProtectByNebulizingGasEnabled);
      }
      if (HVOffPressurePa != 0F) {
        // Field 70 with wire type 5 (fixed 32-bit) gives 565, which encodes as 181 and 4. It is
        // followed by four little-endian float bytes.
        output.WriteRawTag(181, 4);
        output.WriteFloat(HVOffPressurePa);
      }
      if (HVOnEnablePressurePa != 0F) {
        // Field 80 with wire type 5 gives 645, which encodes as 133 and 5.
        output.WriteRawTag(133, 5);
        output.WriteFloat(HVOnEnablePressurePa);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsDetProtectEnabled != false) {
        // Field 10's tag fits in one byte, plus one byte for the bool.
        size += 1 + 1;
      }
      if (ProtectCountThreshold != 0) {
        // Every field after the first has a two-byte tag. Example: a threshold of 1000 adds 2 + 2
        // = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProtectCountThreshold);
      }
      if (RecoveryCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RecoveryCount);
      }
      if (RecoveryTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RecoveryTimeMsec);
      }
      if (IsProtectByNebulizingGasEnabled != false) {
        size += 2 + 1;
      }
      if (HVOffPressurePa != 0F) {
        // A float is always a 4-byte fixed payload, whatever its value, so each pressure field
        // adds 6 bytes.
        size += 2 + 4;
      }
      if (HVOnEnablePressurePa != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DetectorProtectConfiguration other) {
      // Null is ignored. As in the other classes, only non-default values are copied in.
      if (other == null) {
        return;
      }
      if (other.IsDetProtectEnabled != false) {
        IsDetProtectEnabled = other.IsDetProtectEnabled;
      }
      if (other.ProtectCountThreshold != 0) {
        ProtectCountThreshold = other.ProtectCountThreshold;
      }
      if (other.RecoveryCount != 0) {
        RecoveryCount = other.RecoveryCount;
      }
      if (other.RecoveryTimeMsec != 0) {
        RecoveryTimeMsec = other.RecoveryTimeMsec;
      }
      if (other.IsProtectByNebulizingGasEnabled != false) {
        IsProtectByNebulizingGasEnabled = other.IsProtectByNebulizingGasEnabled;
      }
      if (other.HVOffPressurePa != 0F) {
        // A pressure of 0F, or -0F, in the source leaves the current pressure unchanged.
        HVOffPressurePa = other.HVOffPressurePa;
      }
      if (other.HVOnEnablePressurePa != 0F) {
        HVOnEnablePressurePa = other.HVOnEnablePressurePa;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0. Unknown tags fall to the default branch and are
      // skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            IsDetProtectEnabled = input.ReadBool();
            break;
          }
          case 240: {
            ProtectCountThreshold = input.ReadUInt32();
            break;
          }
          case 320: {
            RecoveryCount = input.ReadUInt32();
            break;
          }
          case 400: {
            RecoveryTimeMsec = input.ReadUInt32();
            break;
          }
          case 480: {
            IsProtectByNebulizingGasEnabled = input.ReadBool();
            break;
          }
          // 565 is the decoded tag of field 70 with the fixed 32-bit wire type. ReadFloat consumes
          // exactly four bytes.
          case 565: {
            HVOffPressurePa = input.ReadFloat();
            break;
          }
          // 645 is field 80 with the fixed 32-bit wire type, read the same way as the off
          // pressure.
          case 645: {
            HVOnEnablePressurePa = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  #endregion

  #pragma warning restore 1591, 0612, 3021

  #endregion Designer generated code
}
