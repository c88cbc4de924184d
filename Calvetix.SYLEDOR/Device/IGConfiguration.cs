/*
 * Carries one set of IG operating settings (pressures in pascals, filament and emission currents,
 * a percentage band and several timers in seconds) as a Google.Protobuf message with twelve scalar
 * fields. Bytes come in through Parser, which creates an empty instance and hands it to
 * MergeFrom(CodedInputStream), which sets the fields tag by tag. Bytes go out through WriteTo, and
 * CalculateSize predicts their length. A field equal to zero counts as unset, so WriteTo,
 * CalculateSize, GetHashCode and MergeFrom(IGConfiguration) all skip it. The only shared state is
 * the static parser and the descriptor looked up from the reflection class.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Calvetix.SYLEDOR.Device {

  public sealed class IGConfiguration : pb::IMessage<IGConfiguration> {
    /// <summary>
    /// Shared parser for every read. Its factory makes a fresh all-zero instance, so each parse
    /// starts from defaults before stream data is merged in.
    /// </summary>
    private static readonly pb::MessageParser<IGConfiguration> _parser = new pb::MessageParser<IGConfiguration>(() => new IGConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<IGConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's schema at position 16 in the message type list of the reflection
      // class, so the index depends on the order of messages in that descriptor. A wrong index
      // would hand reflection-based tools such as JsonFormatter the schema of another message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IGConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IGConfiguration(IGConfiguration other) : this() {
      // Every field is a float or uint value type, so these assignments give a fully independent
      // copy, and later changes to either instance don't affect the other.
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
      iGWaitStableMaxTimeSec_ = other.iGWaitStableMaxTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IGConfiguration Clone() {
      // Copies through the copy constructor; since no field is a reference type, a clone shares no
      // state with this instance.
      return new IGConfiguration(this);
    }

    #region IGConfiguration

    /// <summary>Field number for the "GainSwitchVacuumPa" field.</summary>
    public const int GainSwitchVacuumPaFieldNumber = 10;
    /// <summary>
    /// Backing field for the property below. It starts at 0, which the serializer treats as not
    /// set. The setter stores any float, including negative values or NaN, without a range check.
    /// </summary>
    private float gainSwitchVacuumPa_;
    /// <summary>
    ///Gainの切替圧力 [Pa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float GainSwitchVacuumPa {
      get { return gainSwitchVacuumPa_; }
      set {
        gainSwitchVacuumPa_ = value;
      }
    }

    /// <summary>Field number for the "OffPressurePa" field.</summary>
    public const int OffPressurePaFieldNumber = 20;
    private float offPressurePa_;
    /// <summary>
    ///OFF処理時の圧力 [Pa]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OffPressurePa {
      get { return offPressurePa_; }
      set {
        offPressurePa_ = value;
      }
    }

    /// <summary>Field number for the "CutFilamentCurrentA" field.</summary>
    public const int CutFilamentCurrentAFieldNumber = 30;
    private float cutFilamentCurrentA_;
    /// <summary>
    ///フィラメント遮断時の電流 [A]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float CutFilamentCurrentA {
      get { return cutFilamentCurrentA_; }
      set {
        cutFilamentCurrentA_ = value;
      }
    }

    /// <summary>Field number for the "ReadyEmissionCurrentUA" field.</summary>
    public const int ReadyEmissionCurrentUAFieldNumber = 40;
    private float readyEmissionCurrentUA_;
    /// <summary>
    ///Ready時の放出電流 [uA]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ReadyEmissionCurrentUA {
      get { return readyEmissionCurrentUA_; }
      set {
        readyEmissionCurrentUA_ = value;
      }
    }

    /// <summary>Field number for the "ReadyEmissionCurrentWidthPercent" field.</summary>
    public const int ReadyEmissionCurrentWidthPercentFieldNumber = 50;
    /// <summary>
    /// Stored as uint, so a negative percentage can't be held, but the setter doesn't cap the value
    /// at 100.
    /// </summary>
    private uint readyEmissionCurrentWidthPercent_;
    /// <summary>
    ///放出電流が安定しているか判定する範囲 %
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReadyEmissionCurrentWidthPercent {
      get { return readyEmissionCurrentWidthPercent_; }
      set {
        readyEmissionCurrentWidthPercent_ = value;
      }
    }

    /// <summary>Field number for the "WaitStartTimeSec" field.</summary>
    public const int WaitStartTimeSecFieldNumber = 60;
    private uint waitStartTimeSec_;
    /// <summary>
    ///IGの起動を許可するまでの時間 [sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WaitStartTimeSec {
      get { return waitStartTimeSec_; }
      set {
        waitStartTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "CutErrorTimeSec" field.</summary>
    public const int CutErrorTimeSecFieldNumber = 70;
    private uint cutErrorTimeSec_;
    /// <summary>
    ///IG運転異常検出までの時間 [sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CutErrorTimeSec {
      get { return cutErrorTimeSec_; }
      set {
        cutErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "ControlErrorTimeSec" field.</summary>
    public const int ControlErrorTimeSecFieldNumber = 80;
    private uint controlErrorTimeSec_;
    /// <summary>
    ///IG制御系エラーまでの時間 [sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ControlErrorTimeSec {
      get { return controlErrorTimeSec_; }
      set {
        controlErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "ReadyTimeSec" field.</summary>
    public const int ReadyTimeSecFieldNumber = 90;
    private uint readyTimeSec_;
    /// <summary>
    ///Ready判定時間 [sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReadyTimeSec {
      get { return readyTimeSec_; }
      set {
        readyTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "NotReadyTimeSec" field.</summary>
    public const int NotReadyTimeSecFieldNumber = 100;
    private uint notReadyTimeSec_;
    /// <summary>
    ///NotReady警告までの時間 [sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NotReadyTimeSec {
      get { return notReadyTimeSec_; }
      set {
        notReadyTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "OffTimeSec" field.</summary>
    public const int OffTimeSecFieldNumber = 110;
    private uint offTimeSec_;
    /// <summary>
    ///Off処理時間 [sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OffTimeSec {
      get { return offTimeSec_; }
      set {
        offTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "IGWaitStableMaxTimeSec" field.</summary>
    public const int IGWaitStableMaxTimeSecFieldNumber = 120;
    /// <summary>
    /// Highest field number, 120; as WriteTo shows, its tag needs two bytes on the wire.
    /// </summary>
    private uint iGWaitStableMaxTimeSec_;
    /// <summary>
    ///安定待ちできる最大時間 [sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IGWaitStableMaxTimeSec {
      get { return iGWaitStableMaxTimeSec_; }
      set {
        iGWaitStableMaxTimeSec_ = value;
      }
    }

    #endregion // IGConfiguration

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // `as` gives null for null or any other type, and the typed overload then returns false.
      return Equals(other as IGConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(IGConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal at once, before any field is compared. This is also the only
      // way an instance holding NaN compares equal, because NaN != NaN in the field checks below.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared with plain !=, so -0.0f equals 0f. The order of checks only affects
      // how soon a mismatch returns false.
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
      if (IGWaitStableMaxTimeSec != other.IGWaitStableMaxTimeSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field. Zero fields are left out, so an
      // all-default instance hashes to 1, and equal instances get equal hashes.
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
      if (IGWaitStableMaxTimeSec != 0) hash ^= IGWaitStableMaxTimeSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text with Google.Protobuf's JsonFormatter, for diagnostics
      // rather than for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field number and only when non-zero, so an all-default
      // instance writes no bytes. Each tag is (field number << 3) | wire type, sent as a varint.
      // Field 10 with wire type 5 (fixed 32-bit) gives 10*8+5 = 85, which fits in one byte.
      if (GainSwitchVacuumPa != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(GainSwitchVacuumPa);
      }
      if (OffPressurePa != 0F) {
        // Tag for field 20, fixed32: 20*8+5 = 165 doesn't fit in 7 bits, so it is split into the
        // varint bytes 165&127|128 = 165 and 165>>7 = 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(OffPressurePa);
      }
      if (CutFilamentCurrentA != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(CutFilamentCurrentA);
      }
      if (ReadyEmissionCurrentUA != 0F) {
        // Field 40, fixed32: 40*8+5 = 325 becomes 325&127|128 = 197 and 325>>7 = 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(ReadyEmissionCurrentUA);
      }
      if (ReadyEmissionCurrentWidthPercent != 0) {
        // From here on the fields use wire type 0 (varint) and WriteUInt32, so a value takes 1 to
        // 5 bytes. Field 50 gives a tag of 50*8 = 400, written as 144, 3.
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
      if (IGWaitStableMaxTimeSec != 0) {
        // Field 120: 120*8 = 960 = 7*128 + 64, so the tag bytes are 64|128 = 192 and 7.
        output.WriteRawTag(192, 7);
        output.WriteUInt32(IGWaitStableMaxTimeSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The sum must match exactly the bytes WriteTo writes. Any field added or changed there
      // needs the matching change here, with the same zero checks.
      int size = 0;
      if (GainSwitchVacuumPa != 0F) {
        // One tag byte (85) plus four bytes for a fixed32 float. The other float fields take two
        // tag bytes plus four.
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
        // Two tag bytes plus the varint length of the value. For example, 100 fits in 7 bits and
        // adds 1 byte while 300 adds 2, so the entry is 3 or 4 bytes.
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
      if (IGWaitStableMaxTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGWaitStableMaxTimeSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(IGConfiguration other) {
      // Merging null leaves this instance untouched instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, because a zero in other means unset. A merge can therefore
      // never reset a field here back to 0; to clear a field, set the property directly.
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
      if (other.IGWaitStableMaxTimeSec != 0) {
        IGWaitStableMaxTimeSec = other.IGWaitStableMaxTimeSec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input. A field that appears more than
      // once keeps the last value read. A field sent on the wire with value 0 is still assigned
      // here, unlike in MergeFrom(IGConfiguration).
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, including a known field number sent with another wire
            // type. This class has no store for unknown fields, so they are dropped and won't
            // appear when the message is written again.
            input.SkipLastField();
            break;
          // Case labels are the full tag values decoded from the varint, e.g. 85 for field 10 and
          // 165 for field 20. That is why the two-byte tags in WriteTo appear here as single
          // numbers.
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
          // Field 50 as a varint: 50*8+0 = 400. The matching bytes in WriteTo are 144, 3, because
          // 16+128 = 144 and 3*128+16 = 400.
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
          // Field 120 as a varint: 120*8 = 960, the last known case. ReadUInt32 accepts any value
          // the wire holds, and no range check follows.
          case 960: {
            IGWaitStableMaxTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
