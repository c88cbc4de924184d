/*
 * Defines three protobuf messages built only from enum, bool, uint and long scalars: progress of
 * an auto-tuning run, numeric settings for MS tuning, and settings of the connected GC line. Each
 * class runs the same cycle. Its static Parser makes an empty instance and fills it through
 * MergeFrom(CodedInputStream), which switches on wire tags. WriteTo emits those tags only for
 * non-default fields, and CalculateSize must predict that exact byte count. Zero or false values
 * are never written and never copied by MergeFrom(other), so an absent field and a default field
 * look the same.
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
  /// 自動チューニングの進捗情報
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AutoTuningProgressInfo : pb::IMessage<AutoTuningProgressInfo> {
    /// <summary>
    /// The factory lambda gives the parser a fresh empty instance for every parse, and the parser
    /// then fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AutoTuningProgressInfo> _parser = new pb::MessageParser<AutoTuningProgressInfo>(() => new AutoTuningProgressInfo());
    /// <summary>
    /// 実行中のイオン化モード
    /// </summary>
    public const int CurrentIonModeFieldNumber = 10;
    /// <summary>
    /// Enum value 0 is the default. It is never written by WriteTo and never copied by
    /// MergeFrom(other).
    /// </summary>
    private global::Calvetix.MIVILIA.IonizationMode currentIonMode_ = 0;
    /// <summary>
    /// 実行中の処理
    /// </summary>
    public const int CurrentProcessFieldNumber = 20;
    private global::Calvetix.MIVILIA.TuningProcess currentProcess_ = 0;
    /// <summary>
    /// 所要時間（ミリ秒）
    /// </summary>
    public const int TickCountFieldNumber = 30;
    /// <summary>
    /// Held as a signed 64-bit value and written as a plain varint, so a negative tick count takes
    /// 10 bytes on the wire.
    /// </summary>
    private long tickCount_;
    /// <summary>
    /// 状態
    /// </summary>
    public const int StatusFieldNumber = 40;
    private global::Calvetix.MIVILIA.TuningStatus status_ = 0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AutoTuningProgressInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 in the shared reflection descriptor's message list. The index must match this
      // message's place in that list, or reflection and JSON formatting will describe the wrong
      // message.
      get { return global::Calvetix.MIVILIA.MIVILIAAutoTuningInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningProgressInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningProgressInfo(AutoTuningProgressInfo other) : this() {
      currentIonMode_ = other.currentIonMode_;
      currentProcess_ = other.currentProcess_;
      tickCount_ = other.tickCount_;
      status_ = other.status_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningProgressInfo Clone() {
      // Goes through the copy constructor, so the clone equals the original until one of them is
      // changed.
      return new AutoTuningProgressInfo(this);
    }

    /// <summary>
    /// 実行中のイオン化モード
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.IonizationMode CurrentIonMode {
      get { return currentIonMode_; }
      set {
        currentIonMode_ = value;
      }
    }

    /// <summary>
    /// 実行中の処理
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.TuningProcess CurrentProcess {
      get { return currentProcess_; }
      set {
        currentProcess_ = value;
      }
    }

    /// <summary>
    /// 所要時間（ミリ秒）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TickCount {
      get { return tickCount_; }
      set {
        tickCount_ = value;
      }
    }

    /// <summary>
    /// 状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.TuningStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AutoTuningProgressInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AutoTuningProgressInfo other) {
      // A null argument, including an object of another type passed through the object overload,
      // compares unequal. The same reference short-circuits to true before the field checks.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CurrentIonMode != other.CurrentIonMode) return false;
      if (CurrentProcess != other.CurrentProcess) return false;
      if (TickCount != other.TickCount) return false;
      if (Status != other.Status) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. A default-valued instance
      // therefore hashes to 1, which matches Equals treating all-default instances as equal.
      int hash = 1;
      if (CurrentIonMode != 0) hash ^= CurrentIonMode.GetHashCode();
      if (CurrentProcess != 0) hash ^= CurrentProcess.GetHashCode();
      if (TickCount != 0L) hash ^= TickCount.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form, in which default-valued fields are left out like they
      // are on the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are emitted in ascending field-number order. A zero enum or zero tick count is
      // skipped entirely, which is the proto3 way of encoding the default.
      if (CurrentIonMode != 0) {
        // Tag 80 is field 10 shifted left by 3 with varint wire type 0. It fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) CurrentIonMode);
      }
      if (CurrentProcess != 0) {
        // The bytes 160,1 form the two-byte varint for tag 160, which is field 20 with varint wire
        // type.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) CurrentProcess);
      }
      if (TickCount != 0L) {
        // For example, TickCount 1500 is written after tag bytes 240,1 as the varint bytes
        // 0xDC,0x0B, four bytes in all.
        output.WriteRawTag(240, 1);
        output.WriteInt64(TickCount);
      }
      if (Status != 0) {
        // The bytes 192,2 form the varint for 320, which is field 40 with varint wire type.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo. Each added term is the tag length (1 for field 10,
      // 2 for the rest) plus the encoded value length.
      int size = 0;
      if (CurrentIonMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CurrentIonMode);
      }
      if (CurrentProcess != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CurrentProcess);
      }
      if (TickCount != 0L) {
        // Worked case: TickCount 1500 needs a 2-byte varint, so this adds 2 + 2 = 4. A value from
        // 1 to 127 would add 3.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TickCount);
      }
      if (Status != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AutoTuningProgressInfo other) {
      // Merging null changes nothing and throws nothing.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite this instance, so merging can never reset a field
      // back to 0.
      if (other.CurrentIonMode != 0) {
        CurrentIonMode = other.CurrentIonMode;
      }
      if (other.CurrentProcess != 0) {
        CurrentProcess = other.CurrentProcess;
      }
      if (other.TickCount != 0L) {
        TickCount = other.TickCount;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop. Fields may arrive in any order, and a repeated field keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped. Nothing here stores them, so parsing and
            // re-serializing drops them.
            input.SkipLastField();
            break;
          case 80: {
            // The enum number is cast without a range check, so a value with no named member is
            // kept as its raw number and written back unchanged.
            currentIonMode_ = (global::Calvetix.MIVILIA.IonizationMode) input.ReadEnum();
            break;
          }
          case 160: {
            currentProcess_ = (global::Calvetix.MIVILIA.TuningProcess) input.ReadEnum();
            break;
          }
          case 240: {
            // Goes through the property setter. The setter is a plain assignment, so the effect is
            // the same as the direct field writes in the enum cases.
            TickCount = input.ReadInt64();
            break;
          }
          case 320: {
            // Tag 320 is field 40, which WriteTo sends as the bytes 192,2.
            status_ = (global::Calvetix.MIVILIA.TuningStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// MS configuration for tuning
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MSConfigForTuning : pb::IMessage<MSConfigForTuning> {
    /// <summary>
    /// Same parser pattern as the progress message: a new empty instance for each parse, then
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<MSConfigForTuning> _parser = new pb::MessageParser<MSConfigForTuning>(() => new MSConfigForTuning());
    /// <summary>
    /// 実行される結果
    /// </summary>
    public const int RunAtResultFieldNumber = 10;
    /// <summary>
    /// False is the default, so a false value is never sent and MergeFrom(other) cannot clear a
    /// true value.
    /// </summary>
    private bool runAtResult_;
    /// <summary>
    /// FWHMスキャンが使用スキャン単位判定のための閾値
    /// </summary>
    public const int TuneStdFwhm001UnitFieldNumber = 20;
    /// <summary>
    /// This and the other uint settings are stored and sent as plain unsigned integers. No scaling
    /// or unit conversion happens in this class.
    /// </summary>
    private uint tuneStdFwhm001Unit_;
    /// <summary>
    /// マススペクトルパターンチューニング単位ゲイン調整量[%]（精度：小数点第二位）
    /// </summary>
    public const int TuneStdMassPatternGap005UnitFieldNumber = 30;
    private uint tuneStdMassPatternGap005Unit_;
    /// <summary>
    /// EMHV設定電圧[kV]（精度：小数点第二位）
    /// </summary>
    public const int TuneStdEmhv001KvFieldNumber = 40;
    private uint tuneStdEmhv001Kv_;
    /// <summary>
    /// 相対感度最適化後 EMHV調整倍回乗係数（精度：小数点第二位）
    /// </summary>
    public const int TuneStdRelativeInt001XFieldNumber = 50;
    private uint tuneStdRelativeInt001X_;
    /// <summary>
    /// リーク判定倍率（精度小数点第二位）
    /// </summary>
    public const int TuneStdVacuumLeak001XFieldNumber = 60;
    private uint tuneStdVacuumLeak001X_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MSConfigForTuning> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 1 in the shared reflection descriptor's message list.
      get { return global::Calvetix.MIVILIA.MIVILIAAutoTuningInfoReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSConfigForTuning() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSConfigForTuning(MSConfigForTuning other) : this() {
      // All six fields are bools or uints, so this field-by-field copy is a complete, independent
      // copy.
      runAtResult_ = other.runAtResult_;
      tuneStdFwhm001Unit_ = other.tuneStdFwhm001Unit_;
      tuneStdMassPatternGap005Unit_ = other.tuneStdMassPatternGap005Unit_;
      tuneStdEmhv001Kv_ = other.tuneStdEmhv001Kv_;
      tuneStdRelativeInt001X_ = other.tuneStdRelativeInt001X_;
      tuneStdVacuumLeak001X_ = other.tuneStdVacuumLeak001X_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSConfigForTuning Clone() {
      return new MSConfigForTuning(this);
    }

    /// <summary>
    /// 実行される結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool RunAtResult {
      get { return runAtResult_; }
      set {
        runAtResult_ = value;
      }
    }

    /// <summary>
    /// FWHMスキャンが使用スキャン単位判定のための閾値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdFwhm001Unit {
      get { return tuneStdFwhm001Unit_; }
      set {
        tuneStdFwhm001Unit_ = value;
      }
    }

    /// <summary>
    /// マススペクトルパターンチューニング単位ゲイン調整量[%]（精度：小数点第二位）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdMassPatternGap005Unit {
      get { return tuneStdMassPatternGap005Unit_; }
      set {
        tuneStdMassPatternGap005Unit_ = value;
      }
    }

    /// <summary>
    /// EMHV設定電圧[kV]（精度：小数点第二位）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdEmhv001Kv {
      get { return tuneStdEmhv001Kv_; }
      set {
        tuneStdEmhv001Kv_ = value;
      }
    }

    /// <summary>
    /// 相対感度最適化後 EMHV調整倍回乗係数（精度：小数点第二位）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdRelativeInt001X {
      get { return tuneStdRelativeInt001X_; }
      set {
        tuneStdRelativeInt001X_ = value;
      }
    }

    /// <summary>
    /// リーク判定倍率（精度小数点第二位）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TuneStdVacuumLeak001X {
      get { return tuneStdVacuumLeak001X_; }
      set {
        tuneStdVacuumLeak001X_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MSConfigForTuning);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MSConfigForTuning other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all six fields in turn and returns false at the first difference.
      if (RunAtResult != other.RunAtResult) return false;
      if (TuneStdFwhm001Unit != other.TuneStdFwhm001Unit) return false;
      if (TuneStdMassPatternGap005Unit != other.TuneStdMassPatternGap005Unit) return false;
      if (TuneStdEmhv001Kv != other.TuneStdEmhv001Kv) return false;
      if (TuneStdRelativeInt001X != other.TuneStdRelativeInt001X) return false;
      if (TuneStdVacuumLeak001X != other.TuneStdVacuumLeak001X) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A true flag XORs in bool's hash. Each uint contributes only when it is non-zero.
      if (RunAtResult != false) hash ^= RunAtResult.GetHashCode();
      if (TuneStdFwhm001Unit != 0) hash ^= TuneStdFwhm001Unit.GetHashCode();
      if (TuneStdMassPatternGap005Unit != 0) hash ^= TuneStdMassPatternGap005Unit.GetHashCode();
      if (TuneStdEmhv001Kv != 0) hash ^= TuneStdEmhv001Kv.GetHashCode();
      if (TuneStdRelativeInt001X != 0) hash ^= TuneStdRelativeInt001X.GetHashCode();
      if (TuneStdVacuumLeak001X != 0) hash ^= TuneStdVacuumLeak001X.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A true flag is written as tag 80 followed by the single byte 1. False writes nothing.
      if (RunAtResult != false) {
        output.WriteRawTag(80);
        output.WriteBool(RunAtResult);
      }
      if (TuneStdFwhm001Unit != 0) {
        // Each uint is written as a varint, so values below 128 take one byte after the two tag
        // bytes.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(TuneStdFwhm001Unit);
      }
      if (TuneStdMassPatternGap005Unit != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(TuneStdMassPatternGap005Unit);
      }
      if (TuneStdEmhv001Kv != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(TuneStdEmhv001Kv);
      }
      if (TuneStdRelativeInt001X != 0) {
        // The bytes 144,3 form the varint for tag 400, which is field 50 with varint wire type.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(TuneStdRelativeInt001X);
      }
      if (TuneStdVacuumLeak001X != 0) {
        // The bytes 224,3 form the varint for tag 480, which is field 60 with varint wire type.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(TuneStdVacuumLeak001X);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RunAtResult != false) {
        // A bool always encodes as one byte, so the flag costs exactly one tag byte plus one value
        // byte.
        size += 1 + 1;
      }
      if (TuneStdFwhm001Unit != 0) {
        // Worked case: a value of 300 needs a 2-byte varint, so this field adds 2 + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdFwhm001Unit);
      }
      if (TuneStdMassPatternGap005Unit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdMassPatternGap005Unit);
      }
      if (TuneStdEmhv001Kv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdEmhv001Kv);
      }
      if (TuneStdRelativeInt001X != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdRelativeInt001X);
      }
      if (TuneStdVacuumLeak001X != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TuneStdVacuumLeak001X);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MSConfigForTuning other) {
      if (other == null) {
        return;
      }
      // Copies only true and non-zero values, so the receiving instance keeps its own value
      // wherever the source holds a default.
      if (other.RunAtResult != false) {
        RunAtResult = other.RunAtResult;
      }
      if (other.TuneStdFwhm001Unit != 0) {
        TuneStdFwhm001Unit = other.TuneStdFwhm001Unit;
      }
      if (other.TuneStdMassPatternGap005Unit != 0) {
        TuneStdMassPatternGap005Unit = other.TuneStdMassPatternGap005Unit;
      }
      if (other.TuneStdEmhv001Kv != 0) {
        TuneStdEmhv001Kv = other.TuneStdEmhv001Kv;
      }
      if (other.TuneStdRelativeInt001X != 0) {
        TuneStdRelativeInt001X = other.TuneStdRelativeInt001X;
      }
      if (other.TuneStdVacuumLeak001X != 0) {
        TuneStdVacuumLeak001X = other.TuneStdVacuumLeak001X;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag reports 0. Each recognised tag sets one property, and any other tag is
      // skipped and not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // ReadBool treats any non-zero varint as true.
            RunAtResult = input.ReadBool();
            break;
          }
          case 160: {
            TuneStdFwhm001Unit = input.ReadUInt32();
            break;
          }
          case 240: {
            TuneStdMassPatternGap005Unit = input.ReadUInt32();
            break;
          }
          case 320: {
            TuneStdEmhv001Kv = input.ReadUInt32();
            break;
          }
          // Tag 400 is field 50, matching the bytes 144,3 that WriteTo emits.
          case 400: {
            TuneStdRelativeInt001X = input.ReadUInt32();
            break;
          }
          case 480: {
            TuneStdVacuumLeak001X = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 接続されているGCラインについての設定
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GCLineInfo : pb::IMessage<GCLineInfo> {
    /// <summary>
    /// Same parser pattern: each parse starts from a new default instance.
    /// </summary>
    private static readonly pb::MessageParser<GCLineInfo> _parser = new pb::MessageParser<GCLineInfo>(() => new GCLineInfo());
    /// <summary>
    /// カラム流量取得フラグ
    /// </summary>
    public const int IsGettableColumnFlowFieldNumber = 10;
    /// <summary>
    /// The three bool flags default to false, and false is never written, so a receiver sees a
    /// missing flag as false.
    /// </summary>
    private bool isGettableColumnFlow_;
    /// <summary>
    /// カラム圧取得フラグ
    /// </summary>
    public const int IsGettableColumnPressFieldNumber = 20;
    private bool isGettableColumnPress_;
    /// <summary>
    /// キャリアガスポート設定
    /// </summary>
    public const int CarrierGasPortFieldNumber = 30;
    /// <summary>
    /// Enum default 0 is left out of the wire form like the other scalar defaults.
    /// </summary>
    private global::Calvetix.MIVILIA.CarrierGasPort carrierGasPort_ = 0;
    /// <summary>
    /// カラム内径[mm] (精度:小数点第２位)
    /// </summary>
    public const int InsideDiameter001MmFieldNumber = 50;
    /// <summary>
    /// The diameter and length are plain uints here. Any decimal precision described in the field
    /// comments is not applied by this class.
    /// </summary>
    private uint insideDiameter001Mm_;
    /// <summary>
    /// カラム長 [m] (精度:小数点第１位)
    /// </summary>
    public const int ColLength01MFieldNumber = 60;
    private uint colLength01M_;
    /// <summary>
    /// カラム有無 (true: アタッチメント/カラム装着中, false: 未接続)
    /// </summary>
    public const int IsColumnExistFieldNumber = 70;
    private bool isColumnExist_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GCLineInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 2 in the shared reflection descriptor's message list.
      get { return global::Calvetix.MIVILIA.MIVILIAAutoTuningInfoReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCLineInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCLineInfo(GCLineInfo other) : this() {
      // Every field is a bool, enum or uint, so the copy is complete and independent of the
      // source.
      isGettableColumnFlow_ = other.isGettableColumnFlow_;
      isGettableColumnPress_ = other.isGettableColumnPress_;
      carrierGasPort_ = other.carrierGasPort_;
      insideDiameter001Mm_ = other.insideDiameter001Mm_;
      colLength01M_ = other.colLength01M_;
      isColumnExist_ = other.isColumnExist_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCLineInfo Clone() {
      return new GCLineInfo(this);
    }

    /// <summary>
    /// カラム流量取得フラグ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGettableColumnFlow {
      get { return isGettableColumnFlow_; }
      set {
        isGettableColumnFlow_ = value;
      }
    }

    /// <summary>
    /// カラム圧取得フラグ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGettableColumnPress {
      get { return isGettableColumnPress_; }
      set {
        isGettableColumnPress_ = value;
      }
    }

    /// <summary>
    /// キャリアガスポート設定
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.CarrierGasPort CarrierGasPort {
      get { return carrierGasPort_; }
      set {
        carrierGasPort_ = value;
      }
    }

    /// <summary>
    /// カラム内径[mm] (精度:小数点第２位)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InsideDiameter001Mm {
      get { return insideDiameter001Mm_; }
      set {
        insideDiameter001Mm_ = value;
      }
    }

    /// <summary>
    /// カラム長 [m] (精度:小数点第１位)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ColLength01M {
      get { return colLength01M_; }
      set {
        colLength01M_ = value;
      }
    }

    /// <summary>
    /// カラム有無 (true: アタッチメント/カラム装着中, false: 未接続)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsColumnExist {
      get { return isColumnExist_; }
      set {
        isColumnExist_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GCLineInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GCLineInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality is field by field over all six values, with null and same-reference handled
      // first.
      if (IsGettableColumnFlow != other.IsGettableColumnFlow) return false;
      if (IsGettableColumnPress != other.IsGettableColumnPress) return false;
      if (CarrierGasPort != other.CarrierGasPort) return false;
      if (InsideDiameter001Mm != other.InsideDiameter001Mm) return false;
      if (ColLength01M != other.ColLength01M) return false;
      if (IsColumnExist != other.IsColumnExist) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only set flags and non-zero values change the starting value 1, so two all-default
      // instances hash alike.
      if (IsGettableColumnFlow != false) hash ^= IsGettableColumnFlow.GetHashCode();
      if (IsGettableColumnPress != false) hash ^= IsGettableColumnPress.GetHashCode();
      if (CarrierGasPort != 0) hash ^= CarrierGasPort.GetHashCode();
      if (InsideDiameter001Mm != 0) hash ^= InsideDiameter001Mm.GetHashCode();
      if (ColLength01M != 0) hash ^= ColLength01M.GetHashCode();
      if (IsColumnExist != false) hash ^= IsColumnExist.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // There is no field 40 in this message, so the tags go straight from field 30 (bytes 240,1)
      // to field 50 (bytes 144,3).
      if (IsGettableColumnFlow != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsGettableColumnFlow);
      }
      if (IsGettableColumnPress != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(IsGettableColumnPress);
      }
      if (CarrierGasPort != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) CarrierGasPort);
      }
      if (InsideDiameter001Mm != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(InsideDiameter001Mm);
      }
      if (ColLength01M != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(ColLength01M);
      }
      if (IsColumnExist != false) {
        // The bytes 176,4 form the varint for tag 560, which is field 70. With the value byte, a
        // set flag costs 3 bytes.
        output.WriteRawTag(176, 4);
        output.WriteBool(IsColumnExist);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsGettableColumnFlow != false) {
        // Field 10's tag fits in one byte, so this flag costs 2 bytes. The later flags need 3.
        size += 1 + 1;
      }
      if (IsGettableColumnPress != false) {
        size += 2 + 1;
      }
      if (CarrierGasPort != 0) {
        // Worked case: a CarrierGasPort enum number of 2 adds 2 + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CarrierGasPort);
      }
      if (InsideDiameter001Mm != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(InsideDiameter001Mm);
      }
      if (ColLength01M != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColLength01M);
      }
      if (IsColumnExist != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GCLineInfo other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // A false flag in the source never clears a true flag here, because only true is copied.
      if (other.IsGettableColumnFlow != false) {
        IsGettableColumnFlow = other.IsGettableColumnFlow;
      }
      if (other.IsGettableColumnPress != false) {
        IsGettableColumnPress = other.IsGettableColumnPress;
      }
      if (other.CarrierGasPort != 0) {
        CarrierGasPort = other.CarrierGasPort;
      }
      if (other.InsideDiameter001Mm != 0) {
        InsideDiameter001Mm = other.InsideDiameter001Mm;
      }
      if (other.ColLength01M != 0) {
        ColLength01M = other.ColLength01M;
      }
      if (other.IsColumnExist != false) {
        IsColumnExist = other.IsColumnExist;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Processes tags until ReadTag returns 0. A field repeated in the input ends up with its
      // last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tag 320 (field 40) has no case in this message, so it is skipped here like any other
            // unknown tag.
            input.SkipLastField();
            break;
          case 80: {
            IsGettableColumnFlow = input.ReadBool();
            break;
          }
          case 160: {
            IsGettableColumnPress = input.ReadBool();
            break;
          }
          case 240: {
            // Stored with an unchecked cast into the backing field, so enum numbers with no named
            // member are kept as they are.
            carrierGasPort_ = (global::Calvetix.MIVILIA.CarrierGasPort) input.ReadEnum();
            break;
          }
          case 400: {
            InsideDiameter001Mm = input.ReadUInt32();
            break;
          }
          case 480: {
            ColLength01M = input.ReadUInt32();
            break;
          }
          // Tag 560 is field 70, matching the bytes 176,4 that WriteTo emits.
          case 560: {
            IsColumnExist = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
