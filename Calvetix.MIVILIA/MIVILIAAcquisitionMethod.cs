/*
 * Defines two protobuf messages: one scheduled instrument command (start time, command code,
 * direct code number and wait value), and one status report (status, progress, remaining seconds,
 * leak check outcome, intensity ratio and stabilisation outcome). Each class keeps plain
 * value-type fields. A shared parser builds an empty instance and MergeFrom(CodedInputStream)
 * fills it tag by tag. WriteTo writes it out, and CalculateSize must predict that length exactly.
 * Both follow proto3 rules: a numeric zero or an enum at its 0 member counts as absent, so it is
 * never written, never copied by MergeFrom(other) and left out of the hash.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>
  ///指定した時刻にAutoStart Stopコマンド待ち受け状態にします。
  /// </summary>
  public sealed class TimeProgramItemMIVILIA : pb::IMessage<TimeProgramItemMIVILIA> {
    private static readonly pb::MessageParser<TimeProgramItemMIVILIA> _parser = new pb::MessageParser<TimeProgramItemMIVILIA>(() => new TimeProgramItemMIVILIA());
    /// <summary>
    /// Each helper hands this message's descriptor and the schema field name, such as "direct_code"
    /// rather than the C# property name, to ProtobufHelper.GetFullName.
    /// </summary>
    public static string GetParamID_Time() => ProtobufHelper.GetFullName(Descriptor, "time");
    public static string GetParamID_Code() => ProtobufHelper.GetFullName(Descriptor, "code");
    public static string GetParamID_Data() => ProtobufHelper.GetFullName(Descriptor, "data");
    public static string GetParamID_DirectCode() => ProtobufHelper.GetFullName(Descriptor, "direct_code");

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<TimeProgramItemMIVILIA> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the ninth message type (index 8) of the acquisition method descriptor; the index is
      // positional and has to follow this message's place in that list.
      get { return global::Calvetix.MIVILIA.MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public TimeProgramItemMIVILIA() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public TimeProgramItemMIVILIA(TimeProgramItemMIVILIA other) : this() {
      // All four fields are value types, so the copy shares no state with other and Clone gives an
      // independent instance.
      time_ = other.time_;
      code_ = other.code_;
      directCode_ = other.directCode_;
      data_ = other.data_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public TimeProgramItemMIVILIA Clone() {
      return new TimeProgramItemMIVILIA(this);
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 10;
    private uint time_;
    /// <summary>Field number for the "code" field.</summary>
    public const int CodeFieldNumber = 20;
    /// <summary>
    /// Starts at None (0), the same value WriteTo omits and MergeFrom(other) ignores, so an unset
    /// command and None look alike on the wire.
    /// </summary>
    private global::Calvetix.MIVILIA.TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA code_ = 0;
    /// <summary>Field number for the "direct_code" field.</summary>
    public const int DirectCodeFieldNumber = 30;
    private uint directCode_;
    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 40;
    /// <summary>
    /// Signed, unlike Time, so a negative value can be stored and serialized.
    /// </summary>
    private int data_;

    /// <summary>
    /// AutoStart Stopコマンド待ち受け開始時刻
    ///単位：ms
    ///[DefaultValue(0u)][YamlIgnore]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>
    /// 命令
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.MIVILIA.TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    /// <summary>
    /// codeがDIRECTCODE=11の場合に発行されたDIRECTCODENo.
    /// &lt;Note>
    /// DIRECTCODE:
    /// [設定方法]
    /// 本フィールドにDIRECTCODENo.を指定します。
    /// DIRECTCODENo.はiLCMSのプロトコルで使用されている7210（直接命令出力）で指定する出力ポートナンバと同一です。
    /// [用法]
    /// AutoStart Stop源振りコマンド発行にあたり、直接命令出力を使用したい場合に使用してください。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint DirectCode {
      get { return directCode_; }
      set {
        directCode_ = value;
      }
    }

    /// <summary>
    /// 命令の投入待ち時間
    ///単位：ms
    ///[DefaultValue(0u)][YamlIgnore]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as TimeProgramItemMIVILIA);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(TimeProgramItemMIVILIA other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Time != other.Time) return false;
      if (Code != other.Code) return false;
      if (DirectCode != other.DirectCode) return false;
      if (Data != other.Data) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in the hashes of non-zero fields only, so a default instance hashes
      // to 1 and equal instances hash alike.
      if (Time != 0u) hash ^= Time.GetHashCode();
      if (Code != 0) hash ^= Code.GetHashCode();
      if (DirectCode != 0u) hash ^= DirectCode.GetHashCode();
      if (Data != 0) hash ^= Data.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Time != 0u) {
        // Field 10 with wire type 0 (varint) gives tag 10*8 = 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteUInt32(Time);
      }
      if (Code != 0) {
        // Field 20 gives tag 160, which needs two bytes: (160 & 0x7F) | 0x80 = 160, then 160 >> 7
        // = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Code);
      }
      if (DirectCode != 0u) {
        // Field 30 gives tag 240, written as 240 and 1 by the same varint rule.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(DirectCode);
      }
      if (Data != 0) {
        // Field 40 gives tag 320: the low seven bits 0x40 with the continuation bit make 192, and
        // 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteInt32(Data);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (Time != 0u) {
        // Each term is the tag's byte count plus the varint length of the value, mirroring
        // WriteTo; Time = 1000 needs two varint bytes, so it adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Time);
      }
      if (Code != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Code);
      }
      if (DirectCode != 0u) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DirectCode);
      }
      if (Data != 0) {
        // A negative int32 is sign-extended to 64 bits before varint encoding, so it takes ten
        // bytes: Data = -1 adds 2 + 10 = 12.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Data);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(TimeProgramItemMIVILIA other) {
      if (other == null) {
        return;
      }
      // Only non-zero values of other are copied, so a zero in other never clears a value already
      // set here.
      if (other.Time != 0u) {
        Time = other.Time;
      }
      if (other.Code != 0) {
        Code = other.Code;
      }
      if (other.DirectCode != 0u) {
        DirectCode = other.DirectCode;
      }
      if (other.Data != 0) {
        Data = other.Data;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; a field that appears again overwrites
      // the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed, including a known field number sent with another wire type, are
            // skipped and not kept, so WriteTo will not emit them.
            input.SkipLastField();
            break;
          case 80: {
            Time = input.ReadUInt32();
            break;
          }
          case 160: {
            // The raw number is cast without a range check, so a value with no named member is
            // kept as is and written back unchanged by WriteTo.
            code_ = (global::Calvetix.MIVILIA.TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA) input.ReadEnum();
            break;
          }
          case 240: {
            DirectCode = input.ReadUInt32();
            break;
          }
          // The cases match decoded tag numbers (80, 160, 240, 320), not the raw two-byte forms
          // that WriteTo writes.
          case 320: {
            Data = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the TimeProgramItemMIVILIA message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static class Types {
      /// <summary>
      /// The numbers, not the C# names, go on the wire, so renumbering a member changes how stored
      /// or received data is read; OriginalName keeps the schema names that the JSON formatter
      /// shows in ToString.
      /// </summary>
      public enum TimeProgramCommandMIVILIA {
        /// <summary>
        /// 下記命令以外が指定された場合。
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_NONE")] None = 0,
        /// <summary>
        /// 検出器HV絶対値をセットします。
        /// 7360
        ///&lt;Note>表示単位が-1でravelble装置に接続した場合は使用しないでください。（７３６０となり、HVがMax動作し、検出器が故障します）&lt;/Note>
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_DETECTOR_HV_ABSOLUTE")] DetectorHvAbsolute = 1,
        /// <summary>
        /// 検出器HV設定値を相対値で加算/減算して上書きします。
        /// 7361
        ///&lt;Note>表示単位が-1でravelble装置に接続した場合は使用しないでください。（７３６１となり、HVがMax動作し、検出器が故障します）&lt;/Note>
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_DETECTOR_HV_RELATIVE")] DetectorHvRelative = 2,
        /// <summary>
        /// フィラメントをONします。
        /// 7402
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_FILAMENT_ON")] FilamentOn = 3,
        /// <summary>
        /// フィラメントをOFFします。
        /// 7412
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_FILAMENT_OFF")] FilamentOff = 4,
        /// <summary>
        /// スタンバイサンプル1入口バルブを開けます。
        /// 7060
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_STANDARD_SAMPLE1_OPEN")] StandardSample1Open = 5,
        /// <summary>
        /// チューニング時２番目のスタンバイサンプルバルブを開けます。
        /// 7080
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_STANDARD_SAMPLE2_OPEN")] StandardSample2Open = 6,
        /// <summary>
        /// スタンバイサンプルバルブを閉めます。
        /// 7070,7090
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_STANDARD_SAMPLE_CLOSE")] StandardSampleClose = 7,
        /// <summary>
        /// 試薬ボトルガス１を開けます。
        /// 7110
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_REAGENT_GAS1_OPEN")] ReagentGas1Open = 8,
        /// <summary>
        /// 試薬ボトルガス２を選択します
        /// 7130
        ///試薬ボトルガス１が開いていれば２に時決定スイッチをします。
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_REAGENT_GAS2_OPEN")] ReagentGas2Open = 9,
        /// <summary>
        /// 試薬ボトルガスを閉めます。
        /// 7120,7140
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_REAGENT_GAS_CLOSE")] ReagentGasClose = 10,
        /// <summary>
        /// 7210直接命令出力 DIRECTOUT PUT
        /// </summary>
        [pbr::OriginalName("TIMEPROGRAMCOMMANDGMNT_DIRECTCODE")] Directcode = 11,
      }

    }
    #endregion

  }

  /// <summary>
  ///AutoStart Stop通知情報。IL/Agent→上位アプリケーションで送信される。
  ///エラー時及び、上位アプリケーションとの接続が切れた場合の取り扱いはAutoStartStopNotifyAnalyzeExitCodeGMNTを
  ///参照してください。
  /// </summary>
  public sealed class AutoStartStopInfo : pb::IMessage<AutoStartStopInfo> {
    /// <summary>
    /// The factory gives each parse a new empty instance that MergeFrom(CodedInputStream) fills.
    /// </summary>
    private static readonly pb::MessageParser<AutoStartStopInfo> _parser = new pb::MessageParser<AutoStartStopInfo>(() => new AutoStartStopInfo());
    /// <summary>
    /// Parses a whole array as one message; absent fields stay at zero or at their enum's 0 member.
    /// </summary>
    public static AutoStartStopInfo ParseFromByteArray(byte[] data){return Parser.ParseFrom(data);}
    public byte[] SerializeToByteArray(){ return MessageSerializer.Serialize(this); }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<AutoStartStopInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the first message of the auto start/stop info .proto file, a different file
      // from the one holding TimeProgramItemMIVILIA.
      get { return global::Calvetix.MIVILIA.MIVILIAAutoStartStopInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public AutoStartStopInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public AutoStartStopInfo(AutoStartStopInfo other) : this() {
      // Every field is an enum, a uint or a float, so the copy is independent of other and Clone
      // is a full copy.
      status_ = other.status_;
      progressPercent_ = other.progressPercent_;
      remainingTimeSec_ = other.remainingTimeSec_;
      leakCheckResult_ = other.leakCheckResult_;
      leakCheckIntensityRatio_ = other.leakCheckIntensityRatio_;
      stableWaitResult_ = other.stableWaitResult_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public AutoStartStopInfo Clone() {
      return new AutoStartStopInfo(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// The three enum fields start at their 0 member, which WriteTo omits, so a 0 status cannot be
    /// told apart from an unset one once serialized.
    /// </summary>
    private global::Calvetix.MIVILIA.AutoStartStopStatus status_ = 0;
    /// <summary>Field number for the "progress_percent" field.</summary>
    public const int ProgressPercentFieldNumber = 20;
    private uint progressPercent_;
    /// <summary>Field number for the "remaining_time_sec" field.</summary>
    public const int RemainingTimeSecFieldNumber = 30;
    private uint remainingTimeSec_;
    /// <summary>Field number for the "leak_check_result" field.</summary>
    public const int LeakCheckResultFieldNumber = 40;
    private global::Calvetix.MIVILIA.LeakCheckResult leakCheckResult_ = 0;
    /// <summary>Field number for the "leak_check_intensity_ratio" field.</summary>
    public const int LeakCheckIntensityRatioFieldNumber = 50;
    /// <summary>
    /// A ratio of 0 or -0 passes the != 0F test as zero, so it is treated as unset and not written.
    /// </summary>
    private float leakCheckIntensityRatio_;
    /// <summary>Field number for the "stable_wait_result" field.</summary>
    public const int StableWaitResultFieldNumber = 60;
    private global::Calvetix.MIVILIA.StableWaitResult stableWaitResult_ = 0;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.MIVILIA.AutoStartStopStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>
    /// ステータスがREADYからSTART_STOP_RUNNINGの場合に通知されます。
    ///0～100の範囲でAutoStartStopの実施状況の割合（％）が通知されます。
    ///レクチャー完了時、レクチャー検査結果が格納されます。
    ///ステータスがLEAK_CHECK_RUNNINGの場合に通知されます。
    ///待ち受けの開始から終了までを0％、レクチャー実施の終了を100％として、0～100％の範囲内でAutoStartStopの
    ///実施状況の割合が通知されます。
    ///
    ///ステータスがREADYの場合に通知されます。
    ///質量校正待ち受けに入っていた場合に通知されます。
    ///0～100の範囲で質量校正の実施状況の割合（％）が通知されます。
    ///質量校正完了時、質量校正結果が格納されます。
    ///
    ///ステータスがSTANDBY_WAITINGの場合に通知されます。
    ///待ち受けの開始から終了までを0％、待ち受け終了を100％として、0～100％の範囲内でAutoStartStopの実施状況の割合が通知されます。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint ProgressPercent {
      get { return progressPercent_; }
      // Any uint is stored; nothing here holds the value to the 0–100 range given in the summary.
      set {
        progressPercent_ = value;
      }
    }

    /// <summary>
    /// 保持なし
    /// 残り時間はNotifyJobActivationExitCodeSycncAutoStartStopの実行時も通知されています。
    /// 
    /// リークチェック残り秒
    ///単位：秒
    ///AutoStartStop状況変化通知に通知されるものと同様のもの
    /// 
    ///AutoStartStop状況変化通知に通知されるものと同様のもの
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public uint RemainingTimeSec {
      get { return remainingTimeSec_; }
      set {
        remainingTimeSec_ = value;
      }
    }

    /// <summary>
    /// リークチェック結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.MIVILIA.LeakCheckResult LeakCheckResult {
      get { return leakCheckResult_; }
      set {
        leakCheckResult_ = value;
      }
    }

    /// <summary>
    /// リークチェックのSN比
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public float LeakCheckIntensityRatio {
      get { return leakCheckIntensityRatio_; }
      set {
        leakCheckIntensityRatio_ = value;
      }
    }

    /// <summary>
    /// 安定化待ち結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.MIVILIA.StableWaitResult StableWaitResult {
      get { return stableWaitResult_; }
      set {
        stableWaitResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as AutoStartStopInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(AutoStartStopInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // Fields are compared one by one in declaration order, and the first difference returns
      // false.
      if (ProgressPercent != other.ProgressPercent) return false;
      if (RemainingTimeSec != other.RemainingTimeSec) return false;
      if (LeakCheckResult != other.LeakCheckResult) return false;
      if (LeakCheckIntensityRatio != other.LeakCheckIntensityRatio) return false;
      if (StableWaitResult != other.StableWaitResult) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in only non-zero fields, matching the fields that WriteTo would emit.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (ProgressPercent != 0u) hash ^= ProgressPercent.GetHashCode();
      if (RemainingTimeSec != 0u) hash ^= RemainingTimeSec.GetHashCode();
      if (LeakCheckResult != 0) hash ^= LeakCheckResult.GetHashCode();
      if (LeakCheckIntensityRatio != 0F) hash ^= LeakCheckIntensityRatio.GetHashCode();
      if (StableWaitResult != 0) hash ^= StableWaitResult.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        // Tags are field*8 plus wire type; status uses 80 like Time in the other message, since
        // both are field 10 varints.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (ProgressPercent != 0u) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ProgressPercent);
      }
      if (RemainingTimeSec != 0u) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(RemainingTimeSec);
      }
      if (LeakCheckResult != 0) {
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) LeakCheckResult);
      }
      if (LeakCheckIntensityRatio != 0F) {
        // Field 50 as fixed32 gives 50*8+5 = 405, written as 149 (0x15 | 0x80) and then 3 (405 >>
        // 7).
        output.WriteRawTag(149, 3);
        output.WriteFloat(LeakCheckIntensityRatio);
      }
      if (StableWaitResult != 0) {
        // Field 60 as a varint gives 480, written as 224 (0x60 | 0x80) and then 3.
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) StableWaitResult);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ProgressPercent != 0u) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProgressPercent);
      }
      if (RemainingTimeSec != 0u) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RemainingTimeSec);
      }
      if (LeakCheckResult != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) LeakCheckResult);
      }
      if (LeakCheckIntensityRatio != 0F) {
        // Two tag bytes plus a fixed four-byte float, whatever the value.
        size += 2 + 4;
      }
      if (StableWaitResult != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StableWaitResult);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(AutoStartStopInfo other) {
      if (other == null) {
        return;
      }
      // Only non-zero or non-default values of other are taken, so merging cannot reset a field
      // here to zero.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.ProgressPercent != 0u) {
        ProgressPercent = other.ProgressPercent;
      }
      if (other.RemainingTimeSec != 0u) {
        RemainingTimeSec = other.RemainingTimeSec;
      }
      if (other.LeakCheckResult != 0) {
        LeakCheckResult = other.LeakCheckResult;
      }
      if (other.LeakCheckIntensityRatio != 0F) {
        LeakCheckIntensityRatio = other.LeakCheckIntensityRatio;
      }
      if (other.StableWaitResult != 0) {
        StableWaitResult = other.StableWaitResult;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; a repeated field keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The enum number is cast unchecked, so a value with no named AutoStartStopStatus
            // member is kept and written back as the same number.
            status_ = (global::Calvetix.MIVILIA.AutoStartStopStatus) input.ReadEnum();
            break;
          }
          case 160: {
            ProgressPercent = input.ReadUInt32();
            break;
          }
          case 240: {
            RemainingTimeSec = input.ReadUInt32();
            break;
          }
          case 320: {
            leakCheckResult_ = (global::Calvetix.MIVILIA.LeakCheckResult) input.ReadEnum();
            break;
          }
          // 405 and 480 are the decoded tags for the fixed32 ratio and the stable wait result,
          // matching the byte pairs written in WriteTo.
          case 405: {
            LeakCheckIntensityRatio = input.ReadFloat();
            break;
          }
          case 480: {
            stableWaitResult_ = (global::Calvetix.MIVILIA.StableWaitResult) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
