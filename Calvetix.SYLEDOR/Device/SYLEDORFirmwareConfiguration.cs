#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// 減圧完了閾値
  /// 操作配列用
  /// </summary>
  public sealed class VacuumReadyConfiguration : pb::IMessage<VacuumReadyConfiguration> {
    /// <summary>
    /// One parser is shared by all callers. Its factory calls the public constructor, so every
    /// parsed message starts with PGWaringPressurePa at 20 before any bytes are merged in.
    /// </summary>
    private static readonly pb::MessageParser<VacuumReadyConfiguration> _parser = new pb::MessageParser<VacuumReadyConfiguration>(() => new VacuumReadyConfiguration());
    /// <summary>
    /// The attribute makes debuggers step over this member. The same attribute sits on every public
    /// member of both classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VacuumReadyConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 10 of the message list in the file descriptor. The index must match this message's
      // position in that list, or reflection and ToString will work from another message's schema.
      get { return SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so code holding an IMessage reaches the same static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumReadyConfiguration() {
      // Applies the one non-zero default before any caller sees the instance.
      OnConstruction();
    }

    private void OnConstruction() {
      // Non-zero default. WriteTo skips a value of 0, so a PGWaringPressurePa set to 0 is not
      // sent, and a receiver that parses through Parser reads it back as 20.
      PGWaringPressurePa = 20F;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumReadyConfiguration(VacuumReadyConfiguration other) : this() {
      // this() has already set PGWaringPressurePa to 20. Each assignment then overwrites a backing
      // field directly, so the copy matches other field for field, including a 0 that other holds.
      vacuumReadyTimeManualSec_ = other.vacuumReadyTimeManualSec_;
      vacuumReadyTimeAutoSec_ = other.vacuumReadyTimeAutoSec_;
      vacuumReadyPGPressureManualPa_ = other.vacuumReadyPGPressureManualPa_;
      vacuumReadyIGPressureManualPa_ = other.vacuumReadyIGPressureManualPa_;
      vacuumReadyPGPressureAutoPa_ = other.vacuumReadyPGPressureAutoPa_;
      vacuumReadyIGPressureAutoPa_ = other.vacuumReadyIGPressureAutoPa_;
      vacuumReadyTMPONTimeAutoSec_ = other.vacuumReadyTMPONTimeAutoSec_;
      vacuumNotReadyTimeSec_ = other.vacuumNotReadyTimeSec_;
      vacuumNotReadyPressurePa_ = other.vacuumNotReadyPressurePa_;
      pGWaringPressurePa_ = other.pGWaringPressurePa_;
      pGWaringTimeSec_ = other.pGWaringTimeSec_;
      vacuumReadyErrorTimeSec_ = other.vacuumReadyErrorTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumReadyConfiguration Clone() {
      // Every field is a uint or a float, so the clone shares no mutable state with this instance.
      return new VacuumReadyConfiguration(this);
    }

    /// <summary>Field number for the "VacuumReadyTimeManualSec" field.</summary>
    public const int VacuumReadyTimeManualSecFieldNumber = 10;
    /// <summary>
    /// Varint field 10. Its tag is 10 * 8 + 0 = 80, which fits in one byte. A value of 0 counts as
    /// unset.
    /// </summary>
    private uint vacuumReadyTimeManualSec_;
    /// <summary>
    /// 手動減圧時の完了閾値（推奨10Sec）
    /// 推奨値以外は技術部没
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumReadyTimeManualSec {
      get { return vacuumReadyTimeManualSec_; }
      // Setters store the value as given, with no range check, so any uint, 0 included, is
      // accepted.
      set {
        vacuumReadyTimeManualSec_ = value;
      }
    }

    /// <summary>Field number for the "VacuumReadyTimeAutoSec" field.</summary>
    public const int VacuumReadyTimeAutoSecFieldNumber = 20;
    /// <summary>
    /// Varint field 20. The tag is 160, which is above 127 and so takes the two bytes 160 and 1 on
    /// the wire.
    /// </summary>
    private uint vacuumReadyTimeAutoSec_;
    /// <summary>
    /// 自動減圧時間の完了閾値(推奨10Sec)
    /// オーバーラン大雑把測定用
    /// 推奨値以外は技術部没
    /// イオンソース・フィラメント使用時の最低待機時間
    /// 新ショップファームCommand::RsVacuumStandby_10, RsVacuumStandby_20
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumReadyTimeAutoSec {
      get { return vacuumReadyTimeAutoSec_; }
      set {
        vacuumReadyTimeAutoSec_ = value;
      }
    }

    /// <summary>Field number for the "VacuumReadyPGPressureManualPa" field.</summary>
    public const int VacuumReadyPGPressureManualPaFieldNumber = 30;
    /// <summary>
    /// Float field 30 with wire type 5 (fixed 32 bits). The tag is 30 * 8 + 5 = 245, written as
    /// 245, 1, and the value always takes four bytes.
    /// </summary>
    private float vacuumReadyPGPressureManualPa_;
    /// <summary>
    /// 手動減圧でのPG閾値
    /// 用途:オーバーラン中、大雑把測定中
    /// PGの異常を示すため、感度は鈍いはず
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float VacuumReadyPGPressureManualPa {
      get { return vacuumReadyPGPressureManualPa_; }
      // Any float is accepted, including negatives, infinities and NaN. A NaN here makes Equals
      // return false even against an exact copy.
      set {
        vacuumReadyPGPressureManualPa_ = value;
      }
    }

    /// <summary>Field number for the "VacuumReadyIGPressureManualPa" field.</summary>
    public const int VacuumReadyIGPressureManualPaFieldNumber = 40;
    /// <summary>
    /// The tag is 40 * 8 + 5 = 325. Since 325 = 69 + 2 * 128, WriteTo emits 69 with the
    /// continuation bit, which is 197, and then 2.
    /// </summary>
    private float vacuumReadyIGPressureManualPa_;
    /// <summary>
    /// 手動減圧でのIG閾値
    /// 用途:自動調整中
    /// 詳細動作未確定
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float VacuumReadyIGPressureManualPa {
      get { return vacuumReadyIGPressureManualPa_; }
      set {
        vacuumReadyIGPressureManualPa_ = value;
      }
    }

    /// <summary>Field number for the "VacuumReadyPGPressureAutoPa" field.</summary>
    public const int VacuumReadyPGPressureAutoPaFieldNumber = 50;
    /// <summary>
    /// Float field 50. Its tag is 405, written as the bytes 149 and 3.
    /// </summary>
    private float vacuumReadyPGPressureAutoPa_;
    /// <summary>
    /// 自動減圧時のPG閾値
    /// 用途:オーバーランチェック
    /// SATPスタート
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float VacuumReadyPGPressureAutoPa {
      get { return vacuumReadyPGPressureAutoPa_; }
      set {
        vacuumReadyPGPressureAutoPa_ = value;
      }
    }

    /// <summary>Field number for the "VacuumReadyIGPressureAutoPa" field.</summary>
    public const int VacuumReadyIGPressureAutoPaFieldNumber = 60;
    /// <summary>
    /// Float field 60. Its tag is 485, written as the bytes 229 and 3.
    /// </summary>
    private float vacuumReadyIGPressureAutoPa_;
    /// <summary>
    /// 自動減圧時のIG閾値
    /// 用途:イオン化デバイスに電圧を印加開始する際の安全確認
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float VacuumReadyIGPressureAutoPa {
      get { return vacuumReadyIGPressureAutoPa_; }
      set {
        vacuumReadyIGPressureAutoPa_ = value;
      }
    }

    /// <summary>Field number for the "VacuumReadyTMPONTimeAutoSec" field.</summary>
    public const int VacuumReadyTMPONTimeAutoSecFieldNumber = 70;
    /// <summary>
    /// Varint field 70. Its tag is 560, written as the bytes 176 and 4.
    /// </summary>
    private uint vacuumReadyTMPONTimeAutoSec_;
    /// <summary>
    /// 自動減圧時TMP ON閾値
    /// 用途: IG Vacuum Ready確認後の待ち時間
    /// (主にSATP用)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumReadyTMPONTimeAutoSec {
      get { return vacuumReadyTMPONTimeAutoSec_; }
      set {
        vacuumReadyTMPONTimeAutoSec_ = value;
      }
    }

    /// <summary>Field number for the "VacuumNotReadyTimeSec" field.</summary>
    public const int VacuumNotReadyTimeSecFieldNumber = 80;
    /// <summary>
    /// Varint field 80. Its tag is 640, written as the bytes 128 and 5.
    /// </summary>
    private uint vacuumNotReadyTimeSec_;
    /// <summary>
    /// PGが真空へ達していない状態が
    /// N秒以上経過したら警報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumNotReadyTimeSec {
      get { return vacuumNotReadyTimeSec_; }
      set {
        vacuumNotReadyTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "VacuumNotReadyPressurePa" field.</summary>
    public const int VacuumNotReadyPressurePaFieldNumber = 90;
    /// <summary>
    /// Float field 90. Its tag is 725, written as the bytes 213 and 5.
    /// </summary>
    private float vacuumNotReadyPressurePa_;
    /// <summary>
    /// 通常運転中の真空悪化警報閾値
    /// 
    /// VacuumNotReadyTimeSec 以上継続したら警報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float VacuumNotReadyPressurePa {
      get { return vacuumNotReadyPressurePa_; }
      set {
        vacuumNotReadyPressurePa_ = value;
      }
    }

    /// <summary>Field number for the "PGWaringPressurePa" field.</summary>
    public const int PGWaringPressurePaFieldNumber = 100;
    /// <summary>
    /// Starts at 20 from OnConstruction, not at 0. Float field 100 has tag 805, written as the
    /// bytes 165 and 6.
    /// </summary>
    private float pGWaringPressurePa_;
    /// <summary>
    /// 通常運転中の真空警報閾値
    /// 
    /// VacuumNotReadyPressurePa 超となったら警報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float PGWaringPressurePa {
      get { return pGWaringPressurePa_; }
      set {
        pGWaringPressurePa_ = value;
      }
    }

    /// <summary>Field number for the "PGWaringTimeSec" field.</summary>
    public const int PGWaringTimeSecFieldNumber = 110;
    /// <summary>
    /// Varint field 110. Its tag is 880, written as the bytes 240 and 6.
    /// </summary>
    private uint pGWaringTimeSec_;
    /// <summary>
    /// PGが真空へ達していない状態が
    /// N秒以上経過したら警報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PGWaringTimeSec {
      get { return pGWaringTimeSec_; }
      set {
        pGWaringTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "VacuumReadyErrorTimeSec" field.</summary>
    public const int VacuumReadyErrorTimeSecFieldNumber = 120;
    /// <summary>
    /// Varint field 120, the highest field number in this message. Its tag is 960, written as the
    /// bytes 192 and 7.
    /// </summary>
    private uint vacuumReadyErrorTimeSec_;
    /// <summary>
    /// 減圧ができない状態が
    /// N秒以上経過したら減圧処理エラー
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumReadyErrorTimeSec {
      get { return vacuumReadyErrorTimeSec_; }
      set {
        vacuumReadyErrorTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any object that is not a VacuumReadyConfiguration into null, and the
      // typed overload returns false for null.
      return Equals(other as VacuumReadyConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VacuumReadyConfiguration other) {
      // A null argument is never equal, so callers need no null check of their own.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself at once. This also makes an instance holding NaN
      // equal to itself.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one with the language's != operator. For floats this means NaN
      // never matches, and 0 and -0 count as equal.
      if (VacuumReadyTimeManualSec != other.VacuumReadyTimeManualSec) return false;
      if (VacuumReadyTimeAutoSec != other.VacuumReadyTimeAutoSec) return false;
      if (VacuumReadyPGPressureManualPa != other.VacuumReadyPGPressureManualPa) return false;
      if (VacuumReadyIGPressureManualPa != other.VacuumReadyIGPressureManualPa) return false;
      if (VacuumReadyPGPressureAutoPa != other.VacuumReadyPGPressureAutoPa) return false;
      if (VacuumReadyIGPressureAutoPa != other.VacuumReadyIGPressureAutoPa) return false;
      if (VacuumReadyTMPONTimeAutoSec != other.VacuumReadyTMPONTimeAutoSec) return false;
      if (VacuumNotReadyTimeSec != other.VacuumNotReadyTimeSec) return false;
      if (VacuumNotReadyPressurePa != other.VacuumNotReadyPressurePa) return false;
      if (PGWaringPressurePa != other.PGWaringPressurePa) return false;
      if (PGWaringTimeSec != other.PGWaringTimeSec) return false;
      if (VacuumReadyErrorTimeSec != other.VacuumReadyErrorTimeSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field. Equal fields cancel out: with
      // VacuumReadyTimeManualSec = 10 and VacuumReadyTimeAutoSec = 10, the result is 1 ^ 10 ^ 10 =
      // 1, the same as an empty message.
      int hash = 1;
      if (VacuumReadyTimeManualSec != 0) hash ^= VacuumReadyTimeManualSec.GetHashCode();
      if (VacuumReadyTimeAutoSec != 0) hash ^= VacuumReadyTimeAutoSec.GetHashCode();
      if (VacuumReadyPGPressureManualPa != 0F) hash ^= VacuumReadyPGPressureManualPa.GetHashCode();
      if (VacuumReadyIGPressureManualPa != 0F) hash ^= VacuumReadyIGPressureManualPa.GetHashCode();
      if (VacuumReadyPGPressureAutoPa != 0F) hash ^= VacuumReadyPGPressureAutoPa.GetHashCode();
      if (VacuumReadyIGPressureAutoPa != 0F) hash ^= VacuumReadyIGPressureAutoPa.GetHashCode();
      if (VacuumReadyTMPONTimeAutoSec != 0) hash ^= VacuumReadyTMPONTimeAutoSec.GetHashCode();
      if (VacuumNotReadyTimeSec != 0) hash ^= VacuumNotReadyTimeSec.GetHashCode();
      if (VacuumNotReadyPressurePa != 0F) hash ^= VacuumNotReadyPressurePa.GetHashCode();
      if (PGWaringPressurePa != 0F) hash ^= PGWaringPressurePa.GetHashCode();
      if (PGWaringTimeSec != 0) hash ^= PGWaringTimeSec.GetHashCode();
      if (VacuumReadyErrorTimeSec != 0) hash ^= VacuumReadyErrorTimeSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns the library's JSON form of the message for logs and debugging. It lists only
      // fields that are not at their zero value.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (VacuumReadyTimeManualSec != 0) {
        // Field 10, wire type 0: 10 * 8 = 80, which fits one tag byte.
        output.WriteRawTag(80);
        output.WriteUInt32(VacuumReadyTimeManualSec);
      }
      if (VacuumReadyTimeAutoSec != 0) {
        // 160 needs two varint bytes. 160 & 127 = 32, plus the continuation bit 128, gives 160,
        // and then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(VacuumReadyTimeAutoSec);
      }
      if (VacuumReadyPGPressureManualPa != 0F) {
        // Wire type 5 for a 32-bit float: 30 * 8 + 5 = 245, sent as 245 and then 1.
        output.WriteRawTag(245, 1);
        output.WriteFloat(VacuumReadyPGPressureManualPa);
      }
      if (VacuumReadyIGPressureManualPa != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(VacuumReadyIGPressureManualPa);
      }
      if (VacuumReadyPGPressureAutoPa != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(VacuumReadyPGPressureAutoPa);
      }
      if (VacuumReadyIGPressureAutoPa != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(VacuumReadyIGPressureAutoPa);
      }
      if (VacuumReadyTMPONTimeAutoSec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(VacuumReadyTMPONTimeAutoSec);
      }
      if (VacuumNotReadyTimeSec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(VacuumNotReadyTimeSec);
      }
      if (VacuumNotReadyPressurePa != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(VacuumNotReadyPressurePa);
      }
      if (PGWaringPressurePa != 0F) {
        // The default 20 is non-zero, so a freshly built instance already writes this field.
        output.WriteRawTag(165, 6);
        output.WriteFloat(PGWaringPressurePa);
      }
      if (PGWaringTimeSec != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(PGWaringTimeSec);
      }
      if (VacuumReadyErrorTimeSec != 0) {
        output.WriteRawTag(192, 7);
        output.WriteUInt32(VacuumReadyErrorTimeSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add exactly the bytes WriteTo emits, under the same non-zero tests. A change to one
      // method needs the matching change in the other.
      int size = 0;
      if (VacuumReadyTimeManualSec != 0) {
        // One tag byte for field 10, plus 1 to 5 varint bytes for the value. For example, 10 takes
        // 1 byte and 300 takes 2.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VacuumReadyTimeManualSec);
      }
      if (VacuumReadyTimeAutoSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumReadyTimeAutoSec);
      }
      if (VacuumReadyPGPressureManualPa != 0F) {
        // Two tag bytes plus a fixed four-byte float, whatever the value.
        size += 2 + 4;
      }
      if (VacuumReadyIGPressureManualPa != 0F) {
        size += 2 + 4;
      }
      if (VacuumReadyPGPressureAutoPa != 0F) {
        size += 2 + 4;
      }
      if (VacuumReadyIGPressureAutoPa != 0F) {
        size += 2 + 4;
      }
      if (VacuumReadyTMPONTimeAutoSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumReadyTMPONTimeAutoSec);
      }
      if (VacuumNotReadyTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumNotReadyTimeSec);
      }
      if (VacuumNotReadyPressurePa != 0F) {
        size += 2 + 4;
      }
      if (PGWaringPressurePa != 0F) {
        size += 2 + 4;
      }
      if (PGWaringTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PGWaringTimeSec);
      }
      if (VacuumReadyErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumReadyErrorTimeSec);
      }
      // A new instance with only VacuumReadyTimeManualSec = 10 gives (1 + 1) + (2 + 4) = 8,
      // because the default PGWaringPressurePa of 20 is counted too.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VacuumReadyConfiguration other) {
      // A null source leaves this instance unchanged and throws nothing.
      if (other == null) {
        return;
      }
      if (other.VacuumReadyTimeManualSec != 0) {
        VacuumReadyTimeManualSec = other.VacuumReadyTimeManualSec;
      }
      if (other.VacuumReadyTimeAutoSec != 0) {
        VacuumReadyTimeAutoSec = other.VacuumReadyTimeAutoSec;
      }
      if (other.VacuumReadyPGPressureManualPa != 0F) {
        VacuumReadyPGPressureManualPa = other.VacuumReadyPGPressureManualPa;
      }
      if (other.VacuumReadyIGPressureManualPa != 0F) {
        VacuumReadyIGPressureManualPa = other.VacuumReadyIGPressureManualPa;
      }
      if (other.VacuumReadyPGPressureAutoPa != 0F) {
        VacuumReadyPGPressureAutoPa = other.VacuumReadyPGPressureAutoPa;
      }
      if (other.VacuumReadyIGPressureAutoPa != 0F) {
        VacuumReadyIGPressureAutoPa = other.VacuumReadyIGPressureAutoPa;
      }
      if (other.VacuumReadyTMPONTimeAutoSec != 0) {
        VacuumReadyTMPONTimeAutoSec = other.VacuumReadyTMPONTimeAutoSec;
      }
      if (other.VacuumNotReadyTimeSec != 0) {
        VacuumNotReadyTimeSec = other.VacuumNotReadyTimeSec;
      }
      if (other.VacuumNotReadyPressurePa != 0F) {
        VacuumNotReadyPressurePa = other.VacuumNotReadyPressurePa;
      }
      if (other.PGWaringPressurePa != 0F) {
        PGWaringPressurePa = other.PGWaringPressurePa;
      }
      if (other.PGWaringTimeSec != 0) {
        PGWaringTimeSec = other.PGWaringTimeSec;
      }
      if (other.VacuumReadyErrorTimeSec != 0) {
        VacuumReadyErrorTimeSec = other.VacuumReadyErrorTimeSec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped and not stored, and so are known field numbers arriving with
          // a different wire type, such as tag 82 for field 10. Writing the message again
          // therefore drops them.
          default:
            input.SkipLastField();
            break;
          // ReadTag returns the decoded tag value, so the cases list numbers such as 80 and 160
          // rather than the raw bytes.
          case 80: {
            VacuumReadyTimeManualSec = input.ReadUInt32();
            break;
          }
          case 160: {
            VacuumReadyTimeAutoSec = input.ReadUInt32();
            break;
          }
          // 245 is the decoded form of the bytes 245, 1 that WriteTo sends for field 30.
          case 245: {
            VacuumReadyPGPressureManualPa = input.ReadFloat();
            break;
          }
          // 325 is the decoded form of the bytes 197, 2 that WriteTo sends for field 40.
          case 325: {
            VacuumReadyIGPressureManualPa = input.ReadFloat();
            break;
          }
          case 405: {
            VacuumReadyPGPressureAutoPa = input.ReadFloat();
            break;
          }
          case 485: {
            VacuumReadyIGPressureAutoPa = input.ReadFloat();
            break;
          }
          case 560: {
            VacuumReadyTMPONTimeAutoSec = input.ReadUInt32();
            break;
          }
          case 640: {
            VacuumNotReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 725: {
            VacuumNotReadyPressurePa = input.ReadFloat();
            break;
          }
          // Replaces the default of 20 only when the field is present in the input.
          case 805: {
            PGWaringPressurePa = input.ReadFloat();
            break;
          }
          case 880: {
            PGWaringTimeSec = input.ReadUInt32();
            break;
          }
          // 960 is the decoded form of the bytes 192, 7 for field 120.
          case 960: {
            VacuumReadyErrorTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// NTP同期などの日時設定
  /// 技術部様訂正 2019/08/02 0.2より
  /// </summary>
  public sealed class DateConfiguration : pb::IMessage<DateConfiguration> {
    private static readonly pb::MessageParser<DateConfiguration> _parser = new pb::MessageParser<DateConfiguration>(() => new DateConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DateConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 27 of the message list in the same file descriptor. It must match this message's
      // position in that list.
      get { return SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DateConfiguration() {
      OnConstruction();
    }

    private void OnConstruction() {
      NTPServerIPAddress = "0.0.0.0";
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DateConfiguration(DateConfiguration other) : this() {
      // OnConstruction has already run through this(). These assignments overwrite every field,
      // including the default address.
      isNtpUse_ = other.isNtpUse_;
      isSummerTimeUse_ = other.isSummerTimeUse_;
      // Strings are immutable, so sharing the reference with other is enough for an independent
      // copy.
      nTPServerIPAddress_ = other.nTPServerIPAddress_;
      nTPSyncPeriodSec_ = other.nTPSyncPeriodSec_;
      timeZoneOffsetSec_ = other.timeZoneOffsetSec_;
      summerTimeBegin_ = other.summerTimeBegin_;
      summerTimeEnd_ = other.summerTimeEnd_;
      summerTimeOffsetSec_ = other.summerTimeOffsetSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DateConfiguration Clone() {
      return new DateConfiguration(this);
    }

    /// <summary>Field number for the "IsNtpUse" field.</summary>
    public const int IsNtpUseFieldNumber = 10;
    /// <summary>
    /// Bool field 10 with tag 80. Only true is written, so false and absent look the same to a
    /// receiver.
    /// </summary>
    private bool isNtpUse_;
    /// <summary>
    /// NTP同期を使用するか
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNtpUse {
      get { return isNtpUse_; }
      set {
        isNtpUse_ = value;
      }
    }

    /// <summary>Field number for the "IsSummerTimeUse" field.</summary>
    public const int IsSummerTimeUseFieldNumber = 20;
    private bool isSummerTimeUse_;
    /// <summary>
    /// サマータイムを適用するか
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSummerTimeUse {
      get { return isSummerTimeUse_; }
      set {
        isSummerTimeUse_ = value;
      }
    }

    /// <summary>Field number for the "NTPServerIPAddress" field.</summary>
    public const int NTPServerIPAddressFieldNumber = 30;
    /// <summary>
    /// Length-delimited field 30. Its tag is 30 * 8 + 2 = 242, written as the bytes 242 and 1.
    /// </summary>
    private string nTPServerIPAddress_ = "";
    /// <summary>
    /// NTPサーバのIPアドレスを指定
    /// 初期値: 0.0.0.0
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NTPServerIPAddress {
      get { return nTPServerIPAddress_; }
      set {
        // A null value throws ArgumentNullException through the library check. An empty string is
        // accepted.
        nTPServerIPAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "NTPSyncPeriodSec" field.</summary>
    public const int NTPSyncPeriodSecFieldNumber = 40;
    /// <summary>
    /// Varint field 40. Its tag is 320, written as the bytes 192 and 2.
    /// </summary>
    private uint nTPSyncPeriodSec_;
    /// <summary>
    /// NTP同期の時間間隔（秒）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NTPSyncPeriodSec {
      get { return nTPSyncPeriodSec_; }
      set {
        nTPSyncPeriodSec_ = value;
      }
    }

    /// <summary>Field number for the "TimeZoneOffsetSec" field.</summary>
    public const int TimeZoneOffsetSecFieldNumber = 50;
    /// <summary>
    /// Signed field 50. A negative offset such as -18000 is sign-extended by WriteInt32 into a
    /// ten-byte varint, and ComputeInt32Size counts those ten bytes.
    /// </summary>
    private int timeZoneOffsetSec_;
    /// <summary>
    /// タイムゾーン（秒）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeZoneOffsetSec {
      get { return timeZoneOffsetSec_; }
      set {
        timeZoneOffsetSec_ = value;
      }
    }

    /// <summary>Field number for the "SummerTimeBegin" field.</summary>
    public const int SummerTimeBeginFieldNumber = 60;
    /// <summary>
    /// Varint field 60 with tag 480, written as 224, 3. Nothing in this class checks it against
    /// SummerTimeEnd; both values are stored as given.
    /// </summary>
    private uint summerTimeBegin_;
    /// <summary>
    /// 開始日時(WinGC4.0互換)
    /// 3月第2日曜日の午前2時EpochTime
    /// uint32(DateTime(y, 3, 8, 3, 0, 0).ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalSeconds)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SummerTimeBegin {
      get { return summerTimeBegin_; }
      set {
        summerTimeBegin_ = value;
      }
    }

    /// <summary>Field number for the "SummerTimeEnd" field.</summary>
    public const int SummerTimeEndFieldNumber = 70;
    /// <summary>
    /// Varint field 70. Its tag is 560, written as the bytes 176 and 4.
    /// </summary>
    private uint summerTimeEnd_;
    /// <summary>
    /// 終了日時(WinGC4.0互換)
    /// 11月第1日曜日の午前2時EpochTime(+1sec)
    /// uint32(DateTime(y, 11, 1, 3, 0, 0).ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalSeconds - 1.0)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SummerTimeEnd {
      get { return summerTimeEnd_; }
      set {
        summerTimeEnd_ = value;
      }
    }

    /// <summary>Field number for the "SummerTimeOffsetSec" field.</summary>
    public const int SummerTimeOffsetSecFieldNumber = 80;
    /// <summary>
    /// Signed field 80 with tag 640, written as 128, 5. Negative values take ten varint bytes, as
    /// with TimeZoneOffsetSec.
    /// </summary>
    private int summerTimeOffsetSec_;
    /// <summary>
    /// サマータイム増分(秒)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SummerTimeOffsetSec {
      get { return summerTimeOffsetSec_; }
      set {
        summerTimeOffsetSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-DateConfiguration argument becomes null through the as cast, and the typed overload
      // answers null with false.
      return Equals(other as DateConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DateConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string != operator compares text ordinally, not references, so two separately read
      // addresses with the same characters are equal.
      if (IsNtpUse != other.IsNtpUse) return false;
      if (IsSummerTimeUse != other.IsSummerTimeUse) return false;
      if (NTPServerIPAddress != other.NTPServerIPAddress) return false;
      if (NTPSyncPeriodSec != other.NTPSyncPeriodSec) return false;
      if (TimeZoneOffsetSec != other.TimeZoneOffsetSec) return false;
      if (SummerTimeBegin != other.SummerTimeBegin) return false;
      if (SummerTimeEnd != other.SummerTimeEnd) return false;
      if (SummerTimeOffsetSec != other.SummerTimeOffsetSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Uses the same XOR scheme as VacuumReadyConfiguration. False, empty and zero fields add
      // nothing to the hash.
      int hash = 1;
      if (IsNtpUse != false) hash ^= IsNtpUse.GetHashCode();
      if (IsSummerTimeUse != false) hash ^= IsSummerTimeUse.GetHashCode();
      if (NTPServerIPAddress.Length != 0) hash ^= NTPServerIPAddress.GetHashCode();
      if (NTPSyncPeriodSec != 0) hash ^= NTPSyncPeriodSec.GetHashCode();
      if (TimeZoneOffsetSec != 0) hash ^= TimeZoneOffsetSec.GetHashCode();
      if (SummerTimeBegin != 0) hash ^= SummerTimeBegin.GetHashCode();
      if (SummerTimeEnd != 0) hash ^= SummerTimeEnd.GetHashCode();
      if (SummerTimeOffsetSec != 0) hash ^= SummerTimeOffsetSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns the library's JSON form of the message for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsNtpUse != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsNtpUse);
      }
      if (IsSummerTimeUse != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(IsSummerTimeUse);
      }
      if (NTPServerIPAddress.Length != 0) {
        // Wire type 2, so WriteString adds a length prefix before the UTF-8 bytes.
        output.WriteRawTag(242, 1);
        output.WriteString(NTPServerIPAddress);
      }
      if (NTPSyncPeriodSec != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(NTPSyncPeriodSec);
      }
      if (TimeZoneOffsetSec != 0) {
        output.WriteRawTag(144, 3);
        output.WriteInt32(TimeZoneOffsetSec);
      }
      if (SummerTimeBegin != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(SummerTimeBegin);
      }
      if (SummerTimeEnd != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(SummerTimeEnd);
      }
      if (SummerTimeOffsetSec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteInt32(SummerTimeOffsetSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsNtpUse != false) {
        // A bool takes one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsSummerTimeUse != false) {
        // The tag 160 takes two bytes, 160 and 1, plus one value byte.
        size += 2 + 1;
      }
      if (NTPServerIPAddress.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(NTPServerIPAddress);
      }
      if (NTPSyncPeriodSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NTPSyncPeriodSec);
      }
      if (TimeZoneOffsetSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TimeZoneOffsetSec);
      }
      if (SummerTimeBegin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SummerTimeBegin);
      }
      if (SummerTimeEnd != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SummerTimeEnd);
      }
      if (SummerTimeOffsetSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SummerTimeOffsetSec);
      }
      // A new instance with nothing else set gives 10, all from the default address.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DateConfiguration other) {
      if (other == null) {
        return;
      }
      if (other.IsNtpUse != false) {
        IsNtpUse = other.IsNtpUse;
      }
      if (other.IsSummerTimeUse != false) {
        IsSummerTimeUse = other.IsSummerTimeUse;
      }
      if (other.NTPServerIPAddress.Length != 0) {
        NTPServerIPAddress = other.NTPServerIPAddress;
      }
      if (other.NTPSyncPeriodSec != 0) {
        NTPSyncPeriodSec = other.NTPSyncPeriodSec;
      }
      if (other.TimeZoneOffsetSec != 0) {
        TimeZoneOffsetSec = other.TimeZoneOffsetSec;
      }
      if (other.SummerTimeBegin != 0) {
        SummerTimeBegin = other.SummerTimeBegin;
      }
      if (other.SummerTimeEnd != 0) {
        SummerTimeEnd = other.SummerTimeEnd;
      }
      if (other.SummerTimeOffsetSec != 0) {
        SummerTimeOffsetSec = other.SummerTimeOffsetSec;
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
            IsNtpUse = input.ReadBool();
            break;
          }
          case 160: {
            IsSummerTimeUse = input.ReadBool();
            break;
          }
          case 242: {
            // 242 is field 30 with wire type 2. The value goes through the property setter, which
            // rejects only null.
            NTPServerIPAddress = input.ReadString();
            break;
          }
          case 320: {
            NTPSyncPeriodSec = input.ReadUInt32();
            break;
          }
          case 400: {
            // ReadInt32 turns the ten-byte sign-extended form back into the original negative
            // value.
            TimeZoneOffsetSec = input.ReadInt32();
            break;
          }
          case 480: {
            SummerTimeBegin = input.ReadUInt32();
            break;
          }
          case 560: {
            SummerTimeEnd = input.ReadUInt32();
            break;
          }
          case 640: {
            SummerTimeOffsetSec = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
