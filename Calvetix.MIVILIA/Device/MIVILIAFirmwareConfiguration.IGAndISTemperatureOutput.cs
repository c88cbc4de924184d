/*
 * Defines three Protocol Buffers message classes that move firmware settings to and from the
 * Google.Protobuf binary wire format. IGConfigurationMSNT is a flat set of 13 scalar settings:
 * five floats and eight unsigned integers. ISTemperatureOutputFilamentSubMSNT holds four floats.
 * ISTemperatureOutputSetMSNT pairs two floats with a repeated list of
 * ISTemperatureOutputFilamentSubMSNT entries, each embedded as a length-delimited field 30. Every
 * class follows the same cycle: its static Parser creates an empty instance and fills it through
 * MergeFrom(CodedInputStream). CalculateSize and WriteTo emit only non-zero fields, in ascending
 * field-number order, and Equals and GetHashCode work field by field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// 機器構成情報
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class IGConfigurationMSNT : pb::IMessage<IGConfigurationMSNT> {
    /// <summary>
    /// Shared by all parse calls; the factory lambda yields an empty message whose fields are all
    /// zero, which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<IGConfigurationMSNT> _parser = new pb::MessageParser<IGConfigurationMSNT>(() => new IGConfigurationMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<IGConfigurationMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 selects this message's descriptor from the file-level descriptor; it has to match
      // the position of this message in that descriptor's MessageTypes list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IGConfigurationMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IGConfigurationMSNT(IGConfigurationMSNT other) : this() {
      // Every backing field is a float or uint value type, so this plain field-by-field copy
      // already gives a fully independent instance and the setters are bypassed.
      gainSwitchVacuumPa_ = other.gainSwitchVacuumPa_;
      offPressurePa_ = other.offPressurePa_;
      cutFilamentCurrentA_ = other.cutFilamentCurrentA_;
      readyEmissionCurrentUA_ = other.readyEmissionCurrentUA_;
      readyEmissionCurrentWidthPercent_ = other.readyEmissionCurrentWidthPercent_;
      waitStartTimeSec_ = other.waitStartTimeSec_;
      cutErrorTimeSec_ = other.cutErrorTimeSec_;
      controlErrorTimeSec_ = other.controlErrorTimeSec_;
      readyTimeSec_ = other.readyTimeSec_;
      notReadyTimeSec_ = other.notReadyTimeSec_;
      offTimeSec_ = other.offTimeSec_;
      igCollectorCutPressPa_ = other.igCollectorCutPressPa_;
      igCollectorCutTimeSec_ = other.igCollectorCutTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IGConfigurationMSNT Clone() {
      // Delegates to the copy constructor; because all fields are value types, changing the clone
      // never affects the source.
      return new IGConfigurationMSNT(this);
    }

    /// <summary>ゲイン切換え真空度 Pa</summary>
    public const int GainSwitchVacuumPaFieldNumber = 10;
    /// <summary>
    /// Encoded as protobuf wire type 5 (fixed 4-byte float) under field number 10; the value 0 is
    /// the default and is treated as absent when writing and merging.
    /// </summary>
    private float gainSwitchVacuumPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float GainSwitchVacuumPa {
      get { return gainSwitchVacuumPa_; }
      set {
        gainSwitchVacuumPa_ = value;
      }
    }

    /// <summary>OFF移行積算圧力 Pa</summary>
    public const int OffPressurePaFieldNumber = 20;
    private float offPressurePa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OffPressurePa {
      get { return offPressurePa_; }
      set {
        offPressurePa_ = value;
      }
    }

    /// <summary>IGフィラメント断線検知電流 A</summary>
    public const int CutFilamentCurrentAFieldNumber = 30;
    private float cutFilamentCurrentA_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float CutFilamentCurrentA {
      get { return cutFilamentCurrentA_; }
      set {
        cutFilamentCurrentA_ = value;
      }
    }

    /// <summary>IG rdy時エミッション電流値 uA</summary>
    public const int ReadyEmissionCurrentUAFieldNumber = 40;
    private float readyEmissionCurrentUA_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ReadyEmissionCurrentUA {
      get { return readyEmissionCurrentUA_; }
      set {
        readyEmissionCurrentUA_ = value;
      }
    }

    /// <summary>IG rdy時エミッション電流幅 %</summary>
    public const int ReadyEmissionCurrentWidthPercentFieldNumber = 50;
    /// <summary>
    /// Held as uint, so a negative width cannot be stored; it is written as a varint of 1 to 5
    /// bytes depending on magnitude.
    /// </summary>
    private uint readyEmissionCurrentWidthPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReadyEmissionCurrentWidthPercent {
      get { return readyEmissionCurrentWidthPercent_; }
      set {
        readyEmissionCurrentWidthPercent_ = value;
      }
    }

    /// <summary>IG待機状態異常検知（wait_error）時間 sec</summary>
    public const int WaitStartTimeSecFieldNumber = 60;
    private uint waitStartTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WaitStartTimeSec {
      get { return waitStartTimeSec_; }
      set {
        waitStartTimeSec_ = value;
      }
    }

    /// <summary>IG移行異常検知（cut_error）時間 sec</summary>
    public const int CutErrorTimeSecFieldNumber = 70;
    private uint cutErrorTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CutErrorTimeSec {
      get { return cutErrorTimeSec_; }
      set {
        cutErrorTimeSec_ = value;
      }
    }

    /// <summary>IG CONTROL状態異常検知（control_error）時間 sec</summary>
    public const int ControlErrorTimeSecFieldNumber = 80;
    private uint controlErrorTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ControlErrorTimeSec {
      get { return controlErrorTimeSec_; }
      set {
        controlErrorTimeSec_ = value;
      }
    }

    /// <summary>IG READY状態移行監視時間 sec</summary>
    public const int ReadyTimeSecFieldNumber = 90;
    private uint readyTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReadyTimeSec {
      get { return readyTimeSec_; }
      set {
        readyTimeSec_ = value;
      }
    }

    /// <summary>IG NOT_READY状態監視時間 sec</summary>
    public const int NotReadyTimeSecFieldNumber = 100;
    private uint notReadyTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NotReadyTimeSec {
      get { return notReadyTimeSec_; }
      set {
        notReadyTimeSec_ = value;
      }
    }

    /// <summary>OFF状態監視時間 sec</summary>
    public const int OffTimeSecFieldNumber = 110;
    private uint offTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OffTimeSec {
      get { return offTimeSec_; }
      set {
        offTimeSec_ = value;
      }
    }

    /// <summary>IGコレクタ切り替え圧力 Pa</summary>
    public const int IgCollectorCutPressPaFieldNumber = 120;
    private float igCollectorCutPressPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float IgCollectorCutPressPa {
      get { return igCollectorCutPressPa_; }
      set {
        igCollectorCutPressPa_ = value;
      }
    }

    /// <summary>IGコレクタ切り替えタイマ監視時間 sec</summary>
    public const int IgCollectorCutTimeSecFieldNumber = 130;
    private uint igCollectorCutTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IgCollectorCutTimeSec {
      get { return igCollectorCutTimeSec_; }
      set {
        igCollectorCutTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as IGConfigurationMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(IGConfigurationMSNT other) {
      // A null argument, including a non-matching type passed through the object overload (where
      // the as cast yields null), is never equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is always equal to itself, so the field comparisons are skipped.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Floats are compared with !=, so -0.0f and 0.0f count as equal here; this matches
      // GetHashCode, which skips both alike.
      if (GainSwitchVacuumPa != other.GainSwitchVacuumPa) return false;
      if (OffPressurePa != other.OffPressurePa) return false;
      if (CutFilamentCurrentA != other.CutFilamentCurrentA) return false;
      if (ReadyEmissionCurrentUA != other.ReadyEmissionCurrentUA) return false;
      if (ReadyEmissionCurrentWidthPercent != other.ReadyEmissionCurrentWidthPercent) return false;
      if (WaitStartTimeSec != other.WaitStartTimeSec) return false;
      if (CutErrorTimeSec != other.CutErrorTimeSec) return false;
      if (ControlErrorTimeSec != other.ControlErrorTimeSec) return false;
      if (ReadyTimeSec != other.ReadyTimeSec) return false;
      if (NotReadyTimeSec != other.NotReadyTimeSec) return false;
      if (OffTimeSec != other.OffTimeSec) return false;
      if (IgCollectorCutPressPa != other.IgCollectorCutPressPa) return false;
      if (IgCollectorCutTimeSec != other.IgCollectorCutTimeSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each non-zero field, so a message with all fields at
      // zero hashes to 1, and equal messages always produce equal hashes.
      int hash = 1;
      if (GainSwitchVacuumPa != 0F) hash ^= GainSwitchVacuumPa.GetHashCode();
      if (OffPressurePa != 0F) hash ^= OffPressurePa.GetHashCode();
      if (CutFilamentCurrentA != 0F) hash ^= CutFilamentCurrentA.GetHashCode();
      if (ReadyEmissionCurrentUA != 0F) hash ^= ReadyEmissionCurrentUA.GetHashCode();
      if (ReadyEmissionCurrentWidthPercent != 0) hash ^= ReadyEmissionCurrentWidthPercent.GetHashCode();
      if (WaitStartTimeSec != 0) hash ^= WaitStartTimeSec.GetHashCode();
      if (CutErrorTimeSec != 0) hash ^= CutErrorTimeSec.GetHashCode();
      if (ControlErrorTimeSec != 0) hash ^= ControlErrorTimeSec.GetHashCode();
      if (ReadyTimeSec != 0) hash ^= ReadyTimeSec.GetHashCode();
      if (NotReadyTimeSec != 0) hash ^= NotReadyTimeSec.GetHashCode();
      if (OffTimeSec != 0) hash ^= OffTimeSec.GetHashCode();
      if (IgCollectorCutPressPa != 0F) hash ^= IgCollectorCutPressPa.GetHashCode();
      if (IgCollectorCutTimeSec != 0) hash ^= IgCollectorCutTimeSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through Google.Protobuf's diagnostic formatter, for logging
      // and debugging rather than for interchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero-valued scalars are omitted from the output, and a reader restores them as 0; -0.0f
      // also compares equal to 0F, so it is written as nothing and read back as +0.
      if (GainSwitchVacuumPa != 0F) {
        // One tag byte: (field 10 << 3) | wire type 5 = 85, which is below 128 and so fits in a
        // single varint byte.
        output.WriteRawTag(85);
        output.WriteFloat(GainSwitchVacuumPa);
      }
      if (OffPressurePa != 0F) {
        // Field 20 with wire type 5 gives 20*8+5 = 165; as a varint this becomes the low 7 bits
        // with the continuation bit set (165) followed by 165>>7 = 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(OffPressurePa);
      }
      if (CutFilamentCurrentA != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(CutFilamentCurrentA);
      }
      if (ReadyEmissionCurrentUA != 0F) {
        // Field 40 float: 40*8+5 = 325, so the varint bytes are (325 & 127) | 128 = 197 and 325>>7
        // = 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(ReadyEmissionCurrentUA);
      }
      if (ReadyEmissionCurrentWidthPercent != 0) {
        // Field 50 switches to wire type 0 (varint): 50*8+0 = 400, encoded as (400 & 127) | 128 =
        // 144 and 400>>7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ReadyEmissionCurrentWidthPercent);
      }
      if (WaitStartTimeSec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(WaitStartTimeSec);
      }
      if (CutErrorTimeSec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(CutErrorTimeSec);
      }
      if (ControlErrorTimeSec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(ControlErrorTimeSec);
      }
      if (ReadyTimeSec != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ReadyTimeSec);
      }
      if (NotReadyTimeSec != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(NotReadyTimeSec);
      }
      if (OffTimeSec != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(OffTimeSec);
      }
      if (IgCollectorCutPressPa != 0F) {
        // Field 120 float: 120*8+5 = 965, giving the varint bytes 197 and 7.
        output.WriteRawTag(197, 7);
        output.WriteFloat(IgCollectorCutPressPa);
      }
      if (IgCollectorCutTimeSec != 0) {
        // Field 130 varint: 130*8 = 1040, giving the varint bytes 144 and 8.
        output.WriteRawTag(144, 8);
        output.WriteUInt32(IgCollectorCutTimeSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Has to produce exactly the byte count that WriteTo emits, because that count becomes the
      // length prefix whenever this message is embedded in another message.
      int size = 0;
      if (GainSwitchVacuumPa != 0F) {
        // Field 10 needs a 1-byte tag plus the 4-byte fixed float; every later float field needs a
        // 2-byte tag, hence 2 + 4.
        size += 1 + 4;
      }
      if (OffPressurePa != 0F) {
        size += 2 + 4;
      }
      if (CutFilamentCurrentA != 0F) {
        size += 2 + 4;
      }
      if (ReadyEmissionCurrentUA != 0F) {
        size += 2 + 4;
      }
      if (ReadyEmissionCurrentWidthPercent != 0) {
        // The uint fields add a 2-byte tag plus a varint length: for example, a width of 10 takes
        // 1 byte (adding 3), while 200 takes 2 bytes (adding 4).
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyEmissionCurrentWidthPercent);
      }
      if (WaitStartTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(WaitStartTimeSec);
      }
      if (CutErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CutErrorTimeSec);
      }
      if (ControlErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ControlErrorTimeSec);
      }
      if (ReadyTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyTimeSec);
      }
      if (NotReadyTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NotReadyTimeSec);
      }
      if (OffTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OffTimeSec);
      }
      if (IgCollectorCutPressPa != 0F) {
        size += 2 + 4;
      }
      if (IgCollectorCutTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IgCollectorCutTimeSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(IGConfigurationMSNT other) {
      // Merging null is a no-op, and this instance is left unchanged.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite this instance, so a merge can never reset a field back to
      // 0; to clear a field, assign it directly.
      if (other.GainSwitchVacuumPa != 0F) {
        GainSwitchVacuumPa = other.GainSwitchVacuumPa;
      }
      if (other.OffPressurePa != 0F) {
        OffPressurePa = other.OffPressurePa;
      }
      if (other.CutFilamentCurrentA != 0F) {
        CutFilamentCurrentA = other.CutFilamentCurrentA;
      }
      if (other.ReadyEmissionCurrentUA != 0F) {
        ReadyEmissionCurrentUA = other.ReadyEmissionCurrentUA;
      }
      if (other.ReadyEmissionCurrentWidthPercent != 0) {
        ReadyEmissionCurrentWidthPercent = other.ReadyEmissionCurrentWidthPercent;
      }
      if (other.WaitStartTimeSec != 0) {
        WaitStartTimeSec = other.WaitStartTimeSec;
      }
      if (other.CutErrorTimeSec != 0) {
        CutErrorTimeSec = other.CutErrorTimeSec;
      }
      if (other.ControlErrorTimeSec != 0) {
        ControlErrorTimeSec = other.ControlErrorTimeSec;
      }
      if (other.ReadyTimeSec != 0) {
        ReadyTimeSec = other.ReadyTimeSec;
      }
      if (other.NotReadyTimeSec != 0) {
        NotReadyTimeSec = other.NotReadyTimeSec;
      }
      if (other.OffTimeSec != 0) {
        OffTimeSec = other.OffTimeSec;
      }
      if (other.IgCollectorCutPressPa != 0F) {
        IgCollectorCutPressPa = other.IgCollectorCutPressPa;
      }
      if (other.IgCollectorCutTimeSec != 0) {
        IgCollectorCutTimeSec = other.IgCollectorCutTimeSec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the enclosing length limit
      // when this message is nested, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not recognise, including a known field number sent with a
            // different wire type, are skipped and not retained, so writing the message again
            // drops them.
            input.SkipLastField();
            break;
          // Each case label is the whole decoded tag value rather than a raw byte, so 165 here
          // matches the two bytes written as (165, 1); if a tag repeats, the last value read wins.
          case 85: {
            GainSwitchVacuumPa = input.ReadFloat();
            break;
          }
          case 165: {
            OffPressurePa = input.ReadFloat();
            break;
          }
          case 245: {
            CutFilamentCurrentA = input.ReadFloat();
            break;
          }
          case 325: {
            ReadyEmissionCurrentUA = input.ReadFloat();
            break;
          }
          // Tag 400 is field 50 as a varint; the same field arriving as, say, a fixed32 would
          // decode to a different number and fall into default.
          case 400: {
            ReadyEmissionCurrentWidthPercent = input.ReadUInt32();
            break;
          }
          case 480: {
            WaitStartTimeSec = input.ReadUInt32();
            break;
          }
          case 560: {
            CutErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 640: {
            ControlErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 720: {
            ReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 800: {
            NotReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 880: {
            OffTimeSec = input.ReadUInt32();
            break;
          }
          case 965: {
            IgCollectorCutPressPa = input.ReadFloat();
            break;
          }
          // Tag 1040 is field 130 as a varint, the highest field number in this message.
          case 1040: {
            IgCollectorCutTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ISTemperatureOutputFilamentSubMSNT : pb::IMessage<ISTemperatureOutputFilamentSubMSNT> {
    /// <summary>
    /// Static parser for the filament sub-entry; the repeated-field codec in
    /// ISTemperatureOutputSetMSNT relies on it to decode each list element.
    /// </summary>
    private static readonly pb::MessageParser<ISTemperatureOutputFilamentSubMSNT> _parser = new pb::MessageParser<ISTemperatureOutputFilamentSubMSNT>(() => new ISTemperatureOutputFilamentSubMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ISTemperatureOutputFilamentSubMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 selects this message's descriptor, the entry immediately after
      // IGConfigurationMSNT's.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISTemperatureOutputFilamentSubMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISTemperatureOutputFilamentSubMSNT(ISTemperatureOutputFilamentSubMSNT other) : this() {
      // All four fields are floats, so this copy is complete and independent.
      filamentEmission_ = other.filamentEmission_;
      baseDuty_ = other.baseDuty_;
      addDutyFilamentOn_ = other.addDutyFilamentOn_;
      addDutyFilamentOff_ = other.addDutyFilamentOff_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISTemperatureOutputFilamentSubMSNT Clone() {
      return new ISTemperatureOutputFilamentSubMSNT(this);
    }

    /// <summary>目標エミッション電流 mA</summary>
    public const int FilamentEmissionFieldNumber = 10;
    /// <summary>
    /// Reuses field number 10, and therefore tag 85, just like IGConfigurationMSNT; tags only need
    /// to be unique within a single message.
    /// </summary>
    private float filamentEmission_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float FilamentEmission {
      get { return filamentEmission_; }
      set {
        filamentEmission_ = value;
      }
    }

    /// <summary>温度%出力設定値に対して加算duty</summary>
    public const int BaseDutyFieldNumber = 20;
    private float baseDuty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BaseDuty {
      get { return baseDuty_; }
      set {
        baseDuty_ = value;
      }
    }

    /// <summary>暖気中の追加Duty on時（最大5%）</summary>
    public const int AddDutyFilamentOnFieldNumber = 30;
    private float addDutyFilamentOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float AddDutyFilamentOn {
      get { return addDutyFilamentOn_; }
      set {
        addDutyFilamentOn_ = value;
      }
    }

    /// <summary>暖気中の追加Duty off時（最大50%）</summary>
    public const int AddDutyFilamentOffFieldNumber = 40;
    private float addDutyFilamentOff_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float AddDutyFilamentOff {
      get { return addDutyFilamentOff_; }
      set {
        addDutyFilamentOff_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ISTemperatureOutputFilamentSubMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ISTemperatureOutputFilamentSubMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (FilamentEmission != other.FilamentEmission) return false;
      if (BaseDuty != other.BaseDuty) return false;
      if (AddDutyFilamentOn != other.AddDutyFilamentOn) return false;
      if (AddDutyFilamentOff != other.AddDutyFilamentOff) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (FilamentEmission != 0F) hash ^= FilamentEmission.GetHashCode();
      if (BaseDuty != 0F) hash ^= BaseDuty.GetHashCode();
      if (AddDutyFilamentOn != 0F) hash ^= AddDutyFilamentOn.GetHashCode();
      if (AddDutyFilamentOff != 0F) hash ^= AddDutyFilamentOff.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Same encoding pattern as the first four float fields of IGConfigurationMSNT: tags 85,
      // (165,1), (245,1) and (197,2) for fields 10 to 40.
      if (FilamentEmission != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(FilamentEmission);
      }
      if (BaseDuty != 0F) {
        output.WriteRawTag(165, 1);
        output.WriteFloat(BaseDuty);
      }
      if (AddDutyFilamentOn != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(AddDutyFilamentOn);
      }
      if (AddDutyFilamentOff != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(AddDutyFilamentOff);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // With all four fields non-zero the total is 5 + 6 + 6 + 6 = 23 bytes; an all-zero entry has
      // size 0 and still exists as an element of a list.
      if (FilamentEmission != 0F) {
        size += 1 + 4;
      }
      if (BaseDuty != 0F) {
        size += 2 + 4;
      }
      if (AddDutyFilamentOn != 0F) {
        size += 2 + 4;
      }
      if (AddDutyFilamentOff != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ISTemperatureOutputFilamentSubMSNT other) {
      if (other == null) {
        return;
      }
      // Same rule as the other messages: a zero in the source never overwrites a value in this
      // instance.
      if (other.FilamentEmission != 0F) {
        FilamentEmission = other.FilamentEmission;
      }
      if (other.BaseDuty != 0F) {
        BaseDuty = other.BaseDuty;
      }
      if (other.AddDutyFilamentOn != 0F) {
        AddDutyFilamentOn = other.AddDutyFilamentOn;
      }
      if (other.AddDutyFilamentOff != 0F) {
        AddDutyFilamentOff = other.AddDutyFilamentOff;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // When this message is a list element, the reader's limit is set to the element's length
      // prefix, so ReadTag returns 0 at the element's end rather than at the end of the whole
      // stream.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 85: {
            FilamentEmission = input.ReadFloat();
            break;
          }
          case 165: {
            BaseDuty = input.ReadFloat();
            break;
          }
          case 245: {
            AddDutyFilamentOn = input.ReadFloat();
            break;
          }
          // Tag 325 is field 40 as a fixed32 float.
          case 325: {
            AddDutyFilamentOff = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 温調-温度%出力設定値と出力%出力値セット
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ISTemperatureOutputSetMSNT : pb::IMessage<ISTemperatureOutputSetMSNT> {
    /// <summary>
    /// Static parser for the set message; the repeated codec's element parsers are separate static
    /// instances.
    /// </summary>
    private static readonly pb::MessageParser<ISTemperatureOutputSetMSNT> _parser = new pb::MessageParser<ISTemperatureOutputSetMSNT>(() => new ISTemperatureOutputSetMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ISTemperatureOutputSetMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 selects this message's descriptor from the same file-level descriptor.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISTemperatureOutputSetMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISTemperatureOutputSetMSNT(ISTemperatureOutputSetMSNT other) : this() {
      temperature_ = other.temperature_;
      output_ = other.output_;
      // RepeatedField.Clone also clones each message element, so the copy's list and its entries
      // can be changed without touching the source.
      outputFilamentSub_ = other.outputFilamentSub_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ISTemperatureOutputSetMSNT Clone() {
      return new ISTemperatureOutputSetMSNT(this);
    }

    /// <summary>温度%出力設定値</summary>
    public const int TemperatureFieldNumber = 10;
    private float temperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Temperature {
      get { return temperature_; }
      set {
        temperature_ = value;
      }
    }

    /// <summary>出力%出力値</summary>
    public const int OutputFieldNumber = 20;
    private float output_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Output {
      get { return output_; }
      set {
        output_ = value;
      }
    }

    /// <summary>追加設定値</summary>
    public const int OutputFilamentSubFieldNumber = 30;
    /// <summary>
    /// The codec tag 242 is (field 30 &lt;&lt; 3) | wire type 2 (length-delimited); it is used both
    /// for writing each element and for recognising elements when reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.ISTemperatureOutputFilamentSubMSNT> _repeated_outputFilamentSub_codec
        = pb::FieldCodec.ForMessage(242, global::Calvetix.MIVILIA.Device.ISTemperatureOutputFilamentSubMSNT.Parser);
    /// <summary>
    /// Readonly and created up front, so the list is never null and cannot be replaced, and there
    /// is no setter; callers change the list's contents in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ISTemperatureOutputFilamentSubMSNT> outputFilamentSub_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ISTemperatureOutputFilamentSubMSNT>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.ISTemperatureOutputFilamentSubMSNT> OutputFilamentSub {
      get { return outputFilamentSub_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ISTemperatureOutputSetMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ISTemperatureOutputSetMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Temperature != other.Temperature) return false;
      if (Output != other.Output) return false;
      // RepeatedField equality compares the element count and then each element in order, so the
      // same entries in a different order make the messages unequal.
      if(!outputFilamentSub_.Equals(other.outputFilamentSub_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Temperature != 0F) hash ^= Temperature.GetHashCode();
      if (Output != 0F) hash ^= Output.GetHashCode();
      // The list's hash is always XORed in, even when the list is empty, unlike the scalar fields,
      // which are skipped when zero.
      hash ^= outputFilamentSub_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Temperature != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(Temperature);
      }
      if (Output != 0F) {
        output.WriteRawTag(165, 1);
        output.WriteFloat(Output);
      }
      // Writes each element after the two floats, as tag 242, a varint length taken from the
      // element's CalculateSize, and then the element's bytes; an empty list writes nothing.
      outputFilamentSub_.WriteTo(output, _repeated_outputFilamentSub_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Temperature != 0F) {
        size += 1 + 4;
      }
      if (Output != 0F) {
        size += 2 + 4;
      }
      // Example: Temperature and Output both non-zero, plus one element with only FilamentEmission
      // set, gives 5 + 6 + (2-byte tag + 1-byte length + 5) = 19.
      size += outputFilamentSub_.CalculateSize(_repeated_outputFilamentSub_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ISTemperatureOutputSetMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Temperature != 0F) {
        Temperature = other.Temperature;
      }
      if (other.Output != 0F) {
        Output = other.Output;
      }
      // Appends the other message's entries after the existing ones rather than replacing them, so
      // merging the same message twice duplicates its list entries.
      outputFilamentSub_.Add(other.outputFilamentSub_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 85: {
            Temperature = input.ReadFloat();
            break;
          }
          case 165: {
            Output = input.ReadFloat();
            break;
          }
          case 242: {
            // Each tag-242 occurrence decodes one length-delimited element and appends it, so list
            // entries accumulate across the stream while the scalar fields keep the last value
            // read.
            outputFilamentSub_.AddEntriesFrom(input, _repeated_outputFilamentSub_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
