/*
 * Holds two Protocol Buffers status messages, one for the LC/MS interface and one for the standard
 * sample, each able to copy, compare, hash, size, write and read itself. Both follow the proto3
 * rule that a field at its default (0, false or 0F) counts as absent: WriteTo, CalculateSize,
 * GetHashCode and the object form of MergeFrom all skip such fields. WriteTo and CalculateSize
 * must agree field for field, because the library sizes its output buffer with CalculateSize
 * before calling WriteTo. Parsing goes through the static Parser, which makes an empty instance
 * and fills it with MergeFrom(CodedInputStream), matching each raw tag to a case.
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
  /// LCMSインタフェースの状態
  /// </summary>
  public sealed class LCMSInterfaceStatus : pb::IMessage<LCMSInterfaceStatus> {
    /// <summary>
    /// One shared parser whose factory returns a fresh empty instance, so each parse starts from
    /// all-default fields before MergeFrom fills in what is on the wire.
    /// </summary>
    private static readonly pb::MessageParser<LCMSInterfaceStatus> _parser = new pb::MessageParser<LCMSInterfaceStatus>(() => new LCMSInterfaceStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LCMSInterfaceStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 27 is this message's position in the reflection file descriptor's message list; it
      // must stay aligned with that list or descriptor-driven code such as JsonFormatter will
      // describe the wrong message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member so code holding only an IMessage reaches the same static
      // descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: enum value 0, false, 0F or 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LCMSInterfaceStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LCMSInterfaceStatus(LCMSInterfaceStatus other) : this() {
      // Every field is an enum, bool, float or uint, so plain assignment gives a copy that shares
      // no state with other.
      mainInterfaceType_ = other.mainInterfaceType_;
      isInterfaceDoorClosed_ = other.isInterfaceDoorClosed_;
      probeStatus_ = other.probeStatus_;
      targetProbeHVKV_ = other.targetProbeHVKV_;
      targetProbeCurrentuA_ = other.targetProbeCurrentuA_;
      monitorProbeHVKV_ = other.monitorProbeHVKV_;
      monitorProbeCurrentuA_ = other.monitorProbeCurrentuA_;
      probeSwitchCount_ = other.probeSwitchCount_;
      dLDisconnectCount_ = other.dLDisconnectCount_;
      fanErrorStatus_ = other.fanErrorStatus_;
      isProbePolarityFixed_ = other.isProbePolarityFixed_;
      isNeedlePolarityFixed_ = other.isNeedlePolarityFixed_;
      probeFixedPolarity_ = other.probeFixedPolarity_;
      needleFixedPolarity_ = other.needleFixedPolarity_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LCMSInterfaceStatus Clone() {
      // Clone goes through the copy constructor, so a field added to this class must also be
      // copied there or clones will drop it.
      return new LCMSInterfaceStatus(this);
    }

    /// <summary>Field number for the "MainInterfaceType" field.</summary>
    public const int MainInterfaceTypeFieldNumber = 10;
    /// <summary>
    /// Starts at enum value 0; while it holds 0 the field is never written and a reader sees 0.
    /// </summary>
    private InterfaceType mainInterfaceType_ = 0;
    /// <summary>
    /// メインのインタフェース
    ///  - ESI, DL, APCI, UFArray
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InterfaceType MainInterfaceType {
      get { return mainInterfaceType_; }
      // No range check: any number, including one with no named enum member, is stored and later
      // written unchanged.
      set {
        mainInterfaceType_ = value;
      }
    }

    /// <summary>Field number for the "IsInterfaceDoorClosed" field.</summary>
    public const int IsInterfaceDoorClosedFieldNumber = 20;
    private bool isInterfaceDoorClosed_;
    /// <summary>
    /// インタフェースドアのロック
    ///  - true: インタフェースドアが閉まっている状態 (ロック状態)
    ///  - false: インタフェースドアが開いている状態 (ロック解除状態)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInterfaceDoorClosed {
      get { return isInterfaceDoorClosed_; }
      set {
        isInterfaceDoorClosed_ = value;
      }
    }

    /// <summary>Field number for the "ProbeStatus" field.</summary>
    public const int ProbeStatusFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.ControlStatus probeStatus_ = 0;
    /// <summary>
    /// Probeの状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus ProbeStatus {
      get { return probeStatus_; }
      set {
        probeStatus_ = value;
      }
    }

    /// <summary>Field number for the "TargetProbeHVKV" field.</summary>
    public const int TargetProbeHVKVFieldNumber = 70;
    /// <summary>
    /// Floats go on the wire as four fixed bytes (wire type 5), which is why CalculateSize counts 2
    /// + 4 for each float here.
    /// </summary>
    private float targetProbeHVKV_;
    /// <summary>
    /// ターゲットProbeの指示HV設定値 (kV)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetProbeHVKV {
      get { return targetProbeHVKV_; }
      set {
        targetProbeHVKV_ = value;
      }
    }

    /// <summary>Field number for the "TargetProbeCurrentuA" field.</summary>
    public const int TargetProbeCurrentuAFieldNumber = 90;
    private float targetProbeCurrentuA_;
    /// <summary>
    /// ターゲットProbeの指示Current設定値 (uA)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetProbeCurrentuA {
      get { return targetProbeCurrentuA_; }
      set {
        targetProbeCurrentuA_ = value;
      }
    }

    /// <summary>Field number for the "MonitorProbeHVKV" field.</summary>
    public const int MonitorProbeHVKVFieldNumber = 110;
    private float monitorProbeHVKV_;
    /// <summary>
    /// モニタ用Probeの指示HV設定値 (kV)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorProbeHVKV {
      get { return monitorProbeHVKV_; }
      set {
        monitorProbeHVKV_ = value;
      }
    }

    /// <summary>Field number for the "MonitorProbeCurrentuA" field.</summary>
    public const int MonitorProbeCurrentuAFieldNumber = 130;
    private float monitorProbeCurrentuA_;
    /// <summary>
    /// モニタ用Probeの指示Current設定値 (uA)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MonitorProbeCurrentuA {
      get { return monitorProbeCurrentuA_; }
      set {
        monitorProbeCurrentuA_ = value;
      }
    }

    /// <summary>Field number for the "ProbeSwitchCount" field.</summary>
    public const int ProbeSwitchCountFieldNumber = 150;
    /// <summary>
    /// Sent as a varint, so small counts are short; a count of 5 costs 2 tag bytes + 1 value byte =
    /// 3 bytes.
    /// </summary>
    private uint probeSwitchCount_;
    /// <summary>
    /// Probe Switchの切替回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ProbeSwitchCount {
      get { return probeSwitchCount_; }
      set {
        probeSwitchCount_ = value;
      }
    }

    /// <summary>Field number for the "DLDisconnectCount" field.</summary>
    public const int DLDisconnectCountFieldNumber = 170;
    private uint dLDisconnectCount_;
    /// <summary>
    /// DLの抜け検出の回数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DLDisconnectCount {
      get { return dLDisconnectCount_; }
      set {
        dLDisconnectCount_ = value;
      }
    }

    /// <summary>Field number for the "FanErrorStatus" field.</summary>
    public const int FanErrorStatusFieldNumber = 180;
    private global::Calvetix.SYLEDOR.Device.ControlStatus fanErrorStatus_ = 0;
    /// <summary>
    /// ファンエラーの状態
    ///  - Ready: 正常
    ///  - Error: エラーあり
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus FanErrorStatus {
      get { return fanErrorStatus_; }
      set {
        fanErrorStatus_ = value;
      }
    }

    /// <summary>Field number for the "IsProbePolarityFixed" field.</summary>
    public const int IsProbePolarityFixedFieldNumber = 230;
    private bool isProbePolarityFixed_;
    /// <summary>
    /// Probeの極性制限の情報
    /// ESI、APCI、DLの極性を制御した場合に、IonSource Sensing、ユーザーの機能設定画面に反映する。　(e.g. +のみ設定可能となる)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsProbePolarityFixed {
      get { return isProbePolarityFixed_; }
      set {
        isProbePolarityFixed_ = value;
      }
    }

    /// <summary>Field number for the "IsNeedlePolarityFixed" field.</summary>
    public const int IsNeedlePolarityFixedFieldNumber = 240;
    private bool isNeedlePolarityFixed_;
    /// <summary>
    /// Needleの極性制限の情報
    /// ESI、APCI、DLの極性を制御した場合に、IonSource Sensing、ユーザーの機能設定画面に反映する。　(e.g. +のみ設定可能となる)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNeedlePolarityFixed {
      get { return isNeedlePolarityFixed_; }
      set {
        isNeedlePolarityFixed_ = value;
      }
    }

    /// <summary>Field number for the "ProbeFixedPolarity" field.</summary>
    public const int ProbeFixedPolarityFieldNumber = 250;
    /// <summary>
    /// Defaults to Polarity value 0, which is never written, so a fixed polarity of 0 and an unset
    /// one read back the same.
    /// </summary>
    private global::Calvetix.SYLEDOR.Polarity probeFixedPolarity_ = 0;
    /// <summary>
    /// Probeに設定された極性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Polarity ProbeFixedPolarity {
      get { return probeFixedPolarity_; }
      set {
        probeFixedPolarity_ = value;
      }
    }

    /// <summary>Field number for the "NeedleFixedPolarity" field.</summary>
    public const int NeedleFixedPolarityFieldNumber = 260;
    private global::Calvetix.SYLEDOR.Polarity needleFixedPolarity_ = 0;
    /// <summary>
    /// Needleに設定された極性
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Polarity NeedleFixedPolarity {
      get { return needleFixedPolarity_; }
      set {
        needleFixedPolarity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any object not of this type, and the typed Equals returns
      // false for null.
      return Equals(other as LCMSInterfaceStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LCMSInterfaceStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance returns true before any field is read.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All fourteen fields are compared with != and every one must match; floats compare by
      // value, so -0.0 equals 0.0.
      if (MainInterfaceType != other.MainInterfaceType) return false;
      if (IsInterfaceDoorClosed != other.IsInterfaceDoorClosed) return false;
      if (ProbeStatus != other.ProbeStatus) return false;
      if (TargetProbeHVKV != other.TargetProbeHVKV) return false;
      if (TargetProbeCurrentuA != other.TargetProbeCurrentuA) return false;
      if (MonitorProbeHVKV != other.MonitorProbeHVKV) return false;
      if (MonitorProbeCurrentuA != other.MonitorProbeCurrentuA) return false;
      if (ProbeSwitchCount != other.ProbeSwitchCount) return false;
      if (DLDisconnectCount != other.DLDisconnectCount) return false;
      if (FanErrorStatus != other.FanErrorStatus) return false;
      if (IsProbePolarityFixed != other.IsProbePolarityFixed) return false;
      if (IsNeedlePolarityFixed != other.IsNeedlePolarityFixed) return false;
      if (ProbeFixedPolarity != other.ProbeFixedPolarity) return false;
      if (NeedleFixedPolarity != other.NeedleFixedPolarity) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields away from their default, so an all-default message
      // hashes to 1. XOR lets equal hashes cancel: with both polarity-fixed flags true, their bool
      // hashes (1 each) cancel and give the same hash as both false.
      int hash = 1;
      if (MainInterfaceType != 0) hash ^= MainInterfaceType.GetHashCode();
      if (IsInterfaceDoorClosed != false) hash ^= IsInterfaceDoorClosed.GetHashCode();
      if (ProbeStatus != 0) hash ^= ProbeStatus.GetHashCode();
      if (TargetProbeHVKV != 0F) hash ^= TargetProbeHVKV.GetHashCode();
      if (TargetProbeCurrentuA != 0F) hash ^= TargetProbeCurrentuA.GetHashCode();
      if (MonitorProbeHVKV != 0F) hash ^= MonitorProbeHVKV.GetHashCode();
      if (MonitorProbeCurrentuA != 0F) hash ^= MonitorProbeCurrentuA.GetHashCode();
      if (ProbeSwitchCount != 0) hash ^= ProbeSwitchCount.GetHashCode();
      if (DLDisconnectCount != 0) hash ^= DLDisconnectCount.GetHashCode();
      if (FanErrorStatus != 0) hash ^= FanErrorStatus.GetHashCode();
      if (IsProbePolarityFixed != false) hash ^= IsProbePolarityFixed.GetHashCode();
      if (IsNeedlePolarityFixed != false) hash ^= IsNeedlePolarityFixed.GetHashCode();
      if (ProbeFixedPolarity != 0) hash ^= ProbeFixedPolarity.GetHashCode();
      if (NeedleFixedPolarity != 0) hash ^= NeedleFixedPolarity.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Formats the message as diagnostic JSON through the library, which reads field names from
      // the descriptor above.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is written as tag then value, in ascending field-number order, only when not at
      // default. Tag 80 is field 10 with wire type 0 (varint): 10 × 8 + 0 = 80, which fits in one
      // byte.
      if (MainInterfaceType != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) MainInterfaceType);
      }
      if (IsInterfaceDoorClosed != false) {
        // Field 20 as a varint gives tag 160, which needs two varint bytes: 160 & 0x7F = 32 with
        // the continuation bit gives 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsInterfaceDoorClosed);
      }
      if (ProbeStatus != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) ProbeStatus);
      }
      if (TargetProbeHVKV != 0F) {
        // Field 70 with wire type 5 gives 70 × 8 + 5 = 565, encoded as (565 & 0x7F) | 0x80 = 181
        // followed by 565 >> 7 = 4. A value of -0.0 compares equal to 0F, so it is not written and
        // reads back as 0.
        output.WriteRawTag(181, 4);
        output.WriteFloat(TargetProbeHVKV);
      }
      if (TargetProbeCurrentuA != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(TargetProbeCurrentuA);
      }
      if (MonitorProbeHVKV != 0F) {
        output.WriteRawTag(245, 6);
        output.WriteFloat(MonitorProbeHVKV);
      }
      if (MonitorProbeCurrentuA != 0F) {
        output.WriteRawTag(149, 8);
        output.WriteFloat(MonitorProbeCurrentuA);
      }
      if (ProbeSwitchCount != 0) {
        output.WriteRawTag(176, 9);
        // WriteUInt32 emits a varint of 1 to 5 bytes depending on the value, which CalculateSize
        // mirrors with ComputeUInt32Size.
        output.WriteUInt32(ProbeSwitchCount);
      }
      if (DLDisconnectCount != 0) {
        output.WriteRawTag(208, 10);
        output.WriteUInt32(DLDisconnectCount);
      }
      if (FanErrorStatus != 0) {
        output.WriteRawTag(160, 11);
        output.WriteEnum((int) FanErrorStatus);
      }
      if (IsProbePolarityFixed != false) {
        output.WriteRawTag(176, 14);
        output.WriteBool(IsProbePolarityFixed);
      }
      if (IsNeedlePolarityFixed != false) {
        output.WriteRawTag(128, 15);
        output.WriteBool(IsNeedlePolarityFixed);
      }
      if (ProbeFixedPolarity != 0) {
        // Field 250 as a varint gives 250 × 8 = 2000 = 15 × 128 + 80, so the tag bytes are 208 (80
        // | 0x80) and 15.
        output.WriteRawTag(208, 15);
        output.WriteEnum((int) ProbeFixedPolarity);
      }
      if (NeedleFixedPolarity != 0) {
        output.WriteRawTag(160, 16);
        output.WriteEnum((int) NeedleFixedPolarity);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo exactly: each present field adds its tag length plus its value length.
      // Only field 10 has a one-byte tag; every other tag here takes two bytes, as the WriteRawTag
      // calls show.
      int size = 0;
      if (MainInterfaceType != 0) {
        // Enums are sized as varints of their int value: a value of 3 costs 1 + 1 = 2 bytes, and a
        // negative value takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MainInterfaceType);
      }
      if (IsInterfaceDoorClosed != false) {
        // A bool is a single varint byte, so the field costs 2 + 1 = 3; with the door closed and
        // TargetProbeHVKV set, the total is 3 + 6 = 9 bytes.
        size += 2 + 1;
      }
      if (ProbeStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ProbeStatus);
      }
      if (TargetProbeHVKV != 0F) {
        // Floats take 4 bytes whatever their value.
        size += 2 + 4;
      }
      if (TargetProbeCurrentuA != 0F) {
        size += 2 + 4;
      }
      if (MonitorProbeHVKV != 0F) {
        size += 2 + 4;
      }
      if (MonitorProbeCurrentuA != 0F) {
        size += 2 + 4;
      }
      if (ProbeSwitchCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProbeSwitchCount);
      }
      if (DLDisconnectCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DLDisconnectCount);
      }
      if (FanErrorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FanErrorStatus);
      }
      if (IsProbePolarityFixed != false) {
        size += 2 + 1;
      }
      if (IsNeedlePolarityFixed != false) {
        size += 2 + 1;
      }
      if (ProbeFixedPolarity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ProbeFixedPolarity);
      }
      if (NeedleFixedPolarity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) NeedleFixedPolarity);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LCMSInterfaceStatus other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never clear a field: if this has
      // IsInterfaceDoorClosed true and other has false, the result stays true.
      if (other.MainInterfaceType != 0) {
        MainInterfaceType = other.MainInterfaceType;
      }
      if (other.IsInterfaceDoorClosed != false) {
        IsInterfaceDoorClosed = other.IsInterfaceDoorClosed;
      }
      if (other.ProbeStatus != 0) {
        ProbeStatus = other.ProbeStatus;
      }
      if (other.TargetProbeHVKV != 0F) {
        TargetProbeHVKV = other.TargetProbeHVKV;
      }
      if (other.TargetProbeCurrentuA != 0F) {
        TargetProbeCurrentuA = other.TargetProbeCurrentuA;
      }
      if (other.MonitorProbeHVKV != 0F) {
        MonitorProbeHVKV = other.MonitorProbeHVKV;
      }
      if (other.MonitorProbeCurrentuA != 0F) {
        MonitorProbeCurrentuA = other.MonitorProbeCurrentuA;
      }
      if (other.ProbeSwitchCount != 0) {
        ProbeSwitchCount = other.ProbeSwitchCount;
      }
      if (other.DLDisconnectCount != 0) {
        DLDisconnectCount = other.DLDisconnectCount;
      }
      if (other.FanErrorStatus != 0) {
        FanErrorStatus = other.FanErrorStatus;
      }
      if (other.IsProbePolarityFixed != false) {
        IsProbePolarityFixed = other.IsProbePolarityFixed;
      }
      if (other.IsNeedlePolarityFixed != false) {
        IsNeedlePolarityFixed = other.IsNeedlePolarityFixed;
      }
      if (other.ProbeFixedPolarity != 0) {
        ProbeFixedPolarity = other.ProbeFixedPolarity;
      }
      if (other.NeedleFixedPolarity != 0) {
        NeedleFixedPolarity = other.NeedleFixedPolarity;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. Each case is the full tag (field
      // number × 8 + wire type), so a known field number arriving with a different wire type falls
      // to default.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and their data is not stored, so fields this class does not
            // know are lost if the message is read and written again.
            input.SkipLastField();
            break;
          case 80: {
            // The enum is cast without checking, so numbers outside the named members are kept; a
            // field that appears twice keeps its last value.
            mainInterfaceType_ = (global::Calvetix.SYLEDOR.InterfaceType) input.ReadEnum();
            break;
          }
          case 160: {
            // Goes through the setter, while the enum cases write backing fields directly; the
            // effect is the same because the setters only assign.
            IsInterfaceDoorClosed = input.ReadBool();
            break;
          }
          case 240: {
            probeStatus_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 565: {
            // Case 565 matches the 181, 4 tag bytes that WriteTo emits for field 70.
            TargetProbeHVKV = input.ReadFloat();
            break;
          }
          case 725: {
            TargetProbeCurrentuA = input.ReadFloat();
            break;
          }
          case 885: {
            MonitorProbeHVKV = input.ReadFloat();
            break;
          }
          case 1045: {
            MonitorProbeCurrentuA = input.ReadFloat();
            break;
          }
          case 1200: {
            // Reads a varint into a uint; case 1200 is field 150 × 8 with wire type 0.
            ProbeSwitchCount = input.ReadUInt32();
            break;
          }
          case 1360: {
            DLDisconnectCount = input.ReadUInt32();
            break;
          }
          case 1440: {
            fanErrorStatus_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 1840: {
            IsProbePolarityFixed = input.ReadBool();
            break;
          }
          case 1920: {
            IsNeedlePolarityFixed = input.ReadBool();
            break;
          }
          case 2000: {
            probeFixedPolarity_ = (global::Calvetix.SYLEDOR.Polarity) input.ReadEnum();
            break;
          }
          case 2080: {
            // Case 2080 is field 260 × 8 with wire type 0, matching the 160, 16 tag bytes WriteTo
            // emits.
            needleFixedPolarity_ = (global::Calvetix.SYLEDOR.Polarity) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 標準試料の状態
  /// </summary>
  public sealed class StandardSampleStatus : pb::IMessage<StandardSampleStatus> {
    /// <summary>
    /// Same parser pattern: each parse starts from a fresh instance with every field at default.
    /// </summary>
    private static readonly pb::MessageParser<StandardSampleStatus> _parser = new pb::MessageParser<StandardSampleStatus>(() => new StandardSampleStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StandardSampleStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 28, the entry after LCMSInterfaceStatus's 27 in the same descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleStatus(StandardSampleStatus other) : this() {
      // All four fields are value types copied directly, so the clone is independent.
      status_ = other.status_;
      operationTimeMin_ = other.operationTimeMin_;
      operationTime2Min_ = other.operationTime2Min_;
      selectNumber_ = other.selectNumber_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StandardSampleStatus Clone() {
      return new StandardSampleStatus(this);
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    /// <summary>
    /// 標準試料の状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "OperationTimeMin" field.</summary>
    public const int OperationTimeMinFieldNumber = 20;
    /// <summary>
    /// Cumulative minutes held as a uint; 0 is never written, so a zero total and an unset one look
    /// the same on the wire.
    /// </summary>
    private uint operationTimeMin_;
    /// <summary>
    /// 標準試料制御の累積稼働時間 [min]
    /// 標準試料制御の動作時間を累積した値を記録する
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "OperationTime2Min" field.</summary>
    public const int OperationTime2MinFieldNumber = 30;
    private uint operationTime2Min_;
    /// <summary>
    /// 標準試料制御の累積稼働時間２ [min]
    /// 標準試料制御の動作時間を累積した値を記録する
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTime2Min {
      get { return operationTime2Min_; }
      set {
        operationTime2Min_ = value;
      }
    }

    /// <summary>Field number for the "SelectNumber" field.</summary>
    public const int SelectNumberFieldNumber = 40;
    /// <summary>
    /// Defaults to 0 and 0 is never written, so a selection numbered 0 cannot be told apart from no
    /// value after a round trip.
    /// </summary>
    private uint selectNumber_;
    /// <summary>
    /// 選択している標準物質
    /// emSelected時にどの標準物質を使用しているか
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SelectNumber {
      get { return selectNumber_; }
      set {
        selectNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StandardSampleStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StandardSampleStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All four fields must match.
      if (Status != other.Status) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (OperationTime2Min != other.OperationTime2Min) return false;
      if (SelectNumber != other.SelectNumber) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same scheme as LCMSInterfaceStatus: start at 1 and XOR in hashes of non-default fields. A
      // uint hashes to its own value, so OperationTimeMin 5 with every other field at default
      // hashes to 1 ^ 5 = 4.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (OperationTime2Min != 0) hash ^= OperationTime2Min.GetHashCode();
      if (SelectNumber != 0) hash ^= SelectNumber.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 80, 160 1, 240 1 and 192 2 are fields 10, 20, 30 and 40 as varints (field × 8); 320
      // splits into (320 & 0x7F) | 0x80 = 192 and 320 >> 7 = 2.
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (OperationTimeMin != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OperationTimeMin);
      }
      if (OperationTime2Min != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(OperationTime2Min);
      }
      if (SelectNumber != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(SelectNumber);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field adds tag length plus value length. For example, Status 1 and
      // OperationTimeMin 200 give (1 + 1) + (2 + 2) = 6, since 200 is above 127 and needs two
      // varint bytes.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (OperationTime2Min != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTime2Min);
      }
      if (SelectNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SelectNumber);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StandardSampleStatus other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // A zero in other never overwrites, so a merge cannot reset a counter to 0.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
      if (other.OperationTime2Min != 0) {
        OperationTime2Min = other.OperationTime2Min;
      }
      if (other.SelectNumber != 0) {
        SelectNumber = other.SelectNumber;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input; a repeated field keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, including known field numbers with an unexpected wire type, are
            // skipped and not stored.
            input.SkipLastField();
            break;
          case 80: {
            // Cast without checking, so enum numbers with no named member are kept as read.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 240: {
            OperationTime2Min = input.ReadUInt32();
            break;
          }
          case 320: {
            // Case 320 is field 40 with the varint wire type, matching the 192, 2 tag bytes
            // WriteTo emits.
            SelectNumber = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
