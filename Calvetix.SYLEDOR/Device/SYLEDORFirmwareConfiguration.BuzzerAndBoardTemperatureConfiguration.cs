/*
 * Defines two configuration messages: one pairs a buzzer volume with a beep mode, the other holds
 * an overheat limit and sensor cut/short thresholds with their hold times. Both classes work the
 * same way. Properties hold plain values, WriteTo and CalculateSize emit only fields that differ
 * from zero, and MergeFrom(CodedInputStream) reads tags until the input ends and routes each one
 * to its field. Clone, the copy constructor and MergeFrom(other) move values between instances,
 * and Equals and GetHashCode compare field by field. The static Parser builds a fresh instance per
 * parse, and Descriptor links each class to its schema entry.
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
  /// Buzzer (ブザー)
  /// </summary>
  public sealed class BuzzerConfiguration : pb::IMessage<BuzzerConfiguration> {
    /// <summary>
    /// The factory returns a new empty message for every parse, so parsed instances never share
    /// state.
    /// </summary>
    private static readonly pb::MessageParser<BuzzerConfiguration> _parser = new pb::MessageParser<BuzzerConfiguration>(() => new BuzzerConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuzzerConfiguration> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this type by its position, 29, in the configuration file descriptor's message list;
      // reflection and JSON output depend on that position matching the schema.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuzzerConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuzzerConfiguration(BuzzerConfiguration other) : this() {
      // Both fields are enums, so plain assignment gives a copy that is independent of the source.
      volume_ = other.volume_;
      beepMode_ = other.beepMode_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuzzerConfiguration Clone() {
      return new BuzzerConfiguration(this);
    }

    /// <summary>Field number for the "volume" field.</summary>
    public const int VolumeFieldNumber = 10;
    /// <summary>
    /// Zero is the proto3 default: a zero volume is never written, and a merge never copies it in.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.Volume volume_ = 0;
    /// <summary>
    /// ブザー音量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.Volume Volume {
      get { return volume_; }
      set {
        volume_ = value;
      }
    }

    /// <summary>Field number for the "BeepMode" field.</summary>
    public const int BeepModeFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.BeepMode beepMode_ = 0;
    /// <summary>
    /// ブザー
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BeepMode BeepMode {
      get { return beepMode_; }
      set {
        beepMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuzzerConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuzzerConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enums compare by numeric value, so values with no named member still compare correctly.
      if (Volume != other.Volume) return false;
      if (BeepMode != other.BeepMode) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in only non-zero fields, so an all-default message hashes to 1.
      if (Volume != 0) hash ^= Volume.GetHashCode();
      if (BeepMode != 0) hash ^= BeepMode.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Volume != 0) {
        // The tag is the field number shifted left three bits, OR the wire type: 10 << 3 | 0
        // (varint) = 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Volume);
      }
      if (BeepMode != 0) {
        // 20 << 3 = 160 is above 127, so the varint tag takes two bytes: 160 & 0x7F | 0x80 = 160,
        // then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) BeepMode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Volume != 0) {
        // One tag byte plus the varint length of the value; this has to agree with WriteTo, or the
        // size reserved for the output will be wrong.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Volume);
      }
      if (BeepMode != 0) {
        // Two tag bytes, matching the two raw bytes written for field 20.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) BeepMode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuzzerConfiguration other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can never reset a field to zero; assign the
      // property directly for that.
      if (other.Volume != 0) {
        Volume = other.Volume;
      }
      if (other.BeepMode != 0) {
        BeepMode = other.BeepMode;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a repeated tag overwrites
      // the field, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and dropped, including a known field sent with a different
            // wire type; nothing keeps them, so they are lost when the message is written again.
            input.SkipLastField();
            break;
          // Cases hold the decoded tag value, so field 20 appears as 160, not as its two written
          // bytes.
          case 80: {
            // The cast accepts any integer, including one that names no Volume member.
            volume_ = (global::Calvetix.SYLEDOR.Device.Volume) input.ReadEnum();
            break;
          }
          case 160: {
            beepMode_ = (global::Calvetix.SYLEDOR.Device.BeepMode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Board Temperature Unit
  /// </summary>
  public sealed class BoardTemperatureUnit : pb::IMessage<BoardTemperatureUnit> {
    private static readonly pb::MessageParser<BoardTemperatureUnit> _parser = new pb::MessageParser<BoardTemperatureUnit>(() => new BoardTemperatureUnit());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BoardTemperatureUnit> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this type at position 32 in the same message list, which has to match the schema
      // order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureUnit() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureUnit(BoardTemperatureUnit other) : this() {
      // All six fields are value types, so the copy shares nothing with the source.
      overHeatTemperatureC_ = other.overHeatTemperatureC_;
      overHeatTimeSec_ = other.overHeatTimeSec_;
      sensorCutAdThresholdAD_ = other.sensorCutAdThresholdAD_;
      sensorShortAdThreshold_ = other.sensorShortAdThreshold_;
      sensorCutTimeMsec_ = other.sensorCutTimeMsec_;
      sensorShortTimeMsec_ = other.sensorShortTimeMsec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureUnit Clone() {
      return new BoardTemperatureUnit(this);
    }

    /// <summary>Field number for the "OverHeatTemperatureC" field.</summary>
    public const int OverHeatTemperatureCFieldNumber = 10;
    /// <summary>
    /// Written as a fixed four-byte float rather than a varint.
    /// </summary>
    private float overHeatTemperatureC_;
    /// <summary>
    /// 異常温度 (xxx.x)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OverHeatTemperatureC {
      get { return overHeatTemperatureC_; }
      set {
        overHeatTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "OverHeatTimeSec" field.</summary>
    public const int OverHeatTimeSecFieldNumber = 20;
    private uint overHeatTimeSec_;
    /// <summary>
    /// 持続時間 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OverHeatTimeSec {
      get { return overHeatTimeSec_; }
      set {
        overHeatTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "SensorCutAdThresholdAD" field.</summary>
    public const int SensorCutAdThresholdADFieldNumber = 30;
    private uint sensorCutAdThresholdAD_;
    /// <summary>
    /// 断線異常 AD閾値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorCutAdThresholdAD {
      get { return sensorCutAdThresholdAD_; }
      set {
        sensorCutAdThresholdAD_ = value;
      }
    }

    /// <summary>Field number for the "SensorShortAdThreshold" field.</summary>
    public const int SensorShortAdThresholdFieldNumber = 40;
    private uint sensorShortAdThreshold_;
    /// <summary>
    /// 短絡異常 AD閾値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorShortAdThreshold {
      get { return sensorShortAdThreshold_; }
      set {
        sensorShortAdThreshold_ = value;
      }
    }

    /// <summary>Field number for the "SensorCutTimeMsec" field.</summary>
    public const int SensorCutTimeMsecFieldNumber = 50;
    private uint sensorCutTimeMsec_;
    /// <summary>
    /// 断線時間 (異常状態継続時間) 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorCutTimeMsec {
      get { return sensorCutTimeMsec_; }
      set {
        sensorCutTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "SensorShortTimeMsec" field.</summary>
    public const int SensorShortTimeMsecFieldNumber = 60;
    private uint sensorShortTimeMsec_;
    /// <summary>
    /// 短絡判定時間 (異常状態継続時間) 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SensorShortTimeMsec {
      get { return sensorShortTimeMsec_; }
      set {
        sensorShortTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BoardTemperatureUnit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BoardTemperatureUnit other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Floats compare with !=, so 0 and -0 count as equal.
      if (OverHeatTemperatureC != other.OverHeatTemperatureC) return false;
      if (OverHeatTimeSec != other.OverHeatTimeSec) return false;
      if (SensorCutAdThresholdAD != other.SensorCutAdThresholdAD) return false;
      if (SensorShortAdThreshold != other.SensorShortAdThreshold) return false;
      if (SensorCutTimeMsec != other.SensorCutTimeMsec) return false;
      if (SensorShortTimeMsec != other.SensorShortTimeMsec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // -0F != 0F is false, so negative zero is skipped and hashes the same as the default.
      if (OverHeatTemperatureC != 0F) hash ^= OverHeatTemperatureC.GetHashCode();
      if (OverHeatTimeSec != 0) hash ^= OverHeatTimeSec.GetHashCode();
      if (SensorCutAdThresholdAD != 0) hash ^= SensorCutAdThresholdAD.GetHashCode();
      if (SensorShortAdThreshold != 0) hash ^= SensorShortAdThreshold.GetHashCode();
      if (SensorCutTimeMsec != 0) hash ^= SensorCutTimeMsec.GetHashCode();
      if (SensorShortTimeMsec != 0) hash ^= SensorShortTimeMsec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OverHeatTemperatureC != 0F) {
        // 85 = 10 << 3 | 5, where wire type 5 is fixed 32-bit; negative zero equals 0F, so it is
        // not written and reads back as positive zero.
        output.WriteRawTag(85);
        output.WriteFloat(OverHeatTemperatureC);
      }
      if (OverHeatTimeSec != 0) {
        // 20 << 3 = 160, written as the two varint bytes 160, 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OverHeatTimeSec);
      }
      if (SensorCutAdThresholdAD != 0) {
        // 30 << 3 = 240: the low seven bits with the continuation bit give 240, then 240 >> 7 = 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(SensorCutAdThresholdAD);
      }
      if (SensorShortAdThreshold != 0) {
        // 40 << 3 = 320: the low seven bits are 64, and 64 | 128 = 192; then 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(SensorShortAdThreshold);
      }
      if (SensorCutTimeMsec != 0) {
        // 50 << 3 = 400: the low seven bits are 16, and 16 | 128 = 144; then 400 >> 7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(SensorCutTimeMsec);
      }
      if (SensorShortTimeMsec != 0) {
        // 60 << 3 = 480: the low seven bits are 96, and 96 | 128 = 224; then 480 >> 7 = 3.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(SensorShortTimeMsec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OverHeatTemperatureC != 0F) {
        // One tag byte plus four fixed bytes, whatever the value.
        size += 1 + 4;
      }
      if (OverHeatTimeSec != 0) {
        // Two tag bytes plus the varint size, which is 1 up to 127 and 5 for the largest uint; for
        // example, 300 needs 2 value bytes, giving 4 in total.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OverHeatTimeSec);
      }
      if (SensorCutAdThresholdAD != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutAdThresholdAD);
      }
      if (SensorShortAdThreshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortAdThreshold);
      }
      if (SensorCutTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorCutTimeMsec);
      }
      if (SensorShortTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SensorShortTimeMsec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BoardTemperatureUnit other) {
      if (other == null) {
        return;
      }
      // As in the buzzer merge, zero fields in other leave this instance's values untouched.
      if (other.OverHeatTemperatureC != 0F) {
        OverHeatTemperatureC = other.OverHeatTemperatureC;
      }
      if (other.OverHeatTimeSec != 0) {
        OverHeatTimeSec = other.OverHeatTimeSec;
      }
      if (other.SensorCutAdThresholdAD != 0) {
        SensorCutAdThresholdAD = other.SensorCutAdThresholdAD;
      }
      if (other.SensorShortAdThreshold != 0) {
        SensorShortAdThreshold = other.SensorShortAdThreshold;
      }
      if (other.SensorCutTimeMsec != 0) {
        SensorCutTimeMsec = other.SensorCutTimeMsec;
      }
      if (other.SensorShortTimeMsec != 0) {
        SensorShortTimeMsec = other.SensorShortTimeMsec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; a field that is absent from the input keeps its current
      // value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Wire type 5 carries four bytes, which ReadFloat reads as a float.
          case 85: {
            OverHeatTemperatureC = input.ReadFloat();
            break;
          }
          case 160: {
            OverHeatTimeSec = input.ReadUInt32();
            break;
          }
          case 240: {
            SensorCutAdThresholdAD = input.ReadUInt32();
            break;
          }
          // The decoded tag 320 matches the bytes 192, 2 written for field 40; cases 400 and 480
          // work the same way.
          case 320: {
            SensorShortAdThreshold = input.ReadUInt32();
            break;
          }
          case 400: {
            SensorCutTimeMsec = input.ReadUInt32();
            break;
          }
          case 480: {
            SensorShortTimeMsec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
