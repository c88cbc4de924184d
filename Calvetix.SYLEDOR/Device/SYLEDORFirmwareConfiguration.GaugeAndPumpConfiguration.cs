/*
 * Defines three protobuf message classes that hold device settings: IG2Configuration with two
 * floats and three unsigned counts, TMPConfiguration with two enums and two floats, and
 * PGConfiguration with two unsigned values. Each class is a flat bag of scalar fields, with no
 * nested messages or lists. Each class pairs its fields with fixed field numbers 10, 20, 30 and so
 * on, and those numbers fix the wire tags. WriteTo and CalculateSize must agree on which fields
 * they emit and how many bytes each takes. MergeFrom(CodedInputStream) reads those same tags back,
 * and a field holding zero is never written, so a reader sees it as zero again.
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
  /// IG2設定
  /// </summary>
  public sealed class IG2Configuration : pb::IMessage<IG2Configuration> {
    /// <summary>
    /// One parser is shared by all callers; its factory builds an empty message that parsing then
    /// fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<IG2Configuration> _parser = new pb::MessageParser<IG2Configuration>(() => new IG2Configuration());
    /// <summary>
    /// Field numbers go into the wire tag as number * 8 + wire type. A float uses wire type 5, so
    /// field 10 gives 85, which fits in one byte, and field 20 gives 165, which needs the two
    /// varint bytes 165, 1.
    /// </summary>
    public const int IGStablePressurePaperminFieldNumber = 10;
    private float iGStablePressurePapermin_;
    public const int IGCollectorCutPressurePaFieldNumber = 20;
    private float iGCollectorCutPressurePa_;
    public const int IGWaitStableTimeSecFieldNumber = 30;
    private uint iGWaitStableTimeSec_;
    public const int IGCollectorCutTimeSecFieldNumber = 40;
    private uint iGCollectorCutTimeSec_;
    public const int RateFilterCountFieldNumber = 50;
    private uint rateFilterCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<IG2Configuration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks entry 13 of the shared file descriptor's message list, so the position must match
      // where this message sits in that descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IG2Configuration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IG2Configuration(IG2Configuration other) : this() {
      // Every field is a value type, so the copy shares nothing with the source, and later changes
      // to either one leave the other untouched.
      iGStablePressurePapermin_ = other.iGStablePressurePapermin_;
      iGCollectorCutPressurePa_ = other.iGCollectorCutPressurePa_;
      iGWaitStableTimeSec_ = other.iGWaitStableTimeSec_;
      iGCollectorCutTimeSec_ = other.iGCollectorCutTimeSec_;
      rateFilterCount_ = other.rateFilterCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IG2Configuration Clone() {
      return new IG2Configuration(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float IGStablePressurePapermin {
      get { return iGStablePressurePapermin_; }
      set {
        iGStablePressurePapermin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float IGCollectorCutPressurePa {
      get { return iGCollectorCutPressurePa_; }
      set {
        iGCollectorCutPressurePa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IGWaitStableTimeSec {
      get { return iGWaitStableTimeSec_; }
      set {
        iGWaitStableTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IGCollectorCutTimeSec {
      get { return iGCollectorCutTimeSec_; }
      set {
        iGCollectorCutTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RateFilterCount {
      get { return rateFilterCount_; }
      set {
        rateFilterCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast turns any object of another type into null, and the typed overload then
      // returns false.
      return Equals(other as IG2Configuration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(IG2Configuration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one in declaration order, and the first difference returns
      // false; floats are compared with !=, not bitwise.
      if (IGStablePressurePapermin != other.IGStablePressurePapermin) return false;
      if (IGCollectorCutPressurePa != other.IGCollectorCutPressurePa) return false;
      if (IGWaitStableTimeSec != other.IGWaitStableTimeSec) return false;
      if (IGCollectorCutTimeSec != other.IGCollectorCutTimeSec) return false;
      if (RateFilterCount != other.RateFilterCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Zero fields are skipped so the hash matches what is serialized. Two messages that are
      // equal field by field XOR the same values and get the same hash.
      int hash = 1;
      if (IGStablePressurePapermin != 0F) hash ^= IGStablePressurePapermin.GetHashCode();
      if (IGCollectorCutPressurePa != 0F) hash ^= IGCollectorCutPressurePa.GetHashCode();
      if (IGWaitStableTimeSec != 0) hash ^= IGWaitStableTimeSec.GetHashCode();
      if (IGCollectorCutTimeSec != 0) hash ^= IGCollectorCutTimeSec.GetHashCode();
      if (RateFilterCount != 0) hash ^= RateFilterCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, and a value of zero (0F for floats) is left
      // out entirely, so an all-zero message writes no bytes.
      if (IGStablePressurePapermin != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(IGStablePressurePapermin);
      }
      if (IGCollectorCutPressurePa != 0F) {
        // 165, 1 is the varint form of 165: 165 - 128 = 37 in the low seven bits plus 1 * 128,
        // which is field 20 with wire type 5.
        output.WriteRawTag(165, 1);
        output.WriteFloat(IGCollectorCutPressurePa);
      }
      if (IGWaitStableTimeSec != 0) {
        // 240 is field 30 with wire type 0 (30 * 8 = 240). It is over 127, so it also takes two
        // bytes, 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(IGWaitStableTimeSec);
      }
      if (IGCollectorCutTimeSec != 0) {
        // 192, 2 encodes 320: (192 - 128) + 2 * 128 = 320 = 40 * 8 + 0, which is field 40 as a
        // varint.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(IGCollectorCutTimeSec);
      }
      if (RateFilterCount != 0) {
        // 144, 3 encodes (144 - 128) + 3 * 128 = 400 = 50 * 8, which is field 50 as a varint.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(RateFilterCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IGStablePressurePapermin != 0F) {
        // One tag byte plus a fixed four-byte float. Each branch here must mirror the condition
        // and tag length used in WriteTo, or the size a caller allocates will be wrong.
        size += 1 + 4;
      }
      if (IGCollectorCutPressurePa != 0F) {
        size += 2 + 4;
      }
      if (IGWaitStableTimeSec != 0) {
        // The two-byte tag plus the varint length of the value; for example, 300 needs two varint
        // bytes, so the field costs 2 + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGWaitStableTimeSec);
      }
      if (IGCollectorCutTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGCollectorCutTimeSec);
      }
      if (RateFilterCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RateFilterCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(IG2Configuration other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only nonzero values in the source overwrite this message, so a merge can never set a field
      // back to zero.
      if (other.IGStablePressurePapermin != 0F) {
        IGStablePressurePapermin = other.IGStablePressurePapermin;
      }
      if (other.IGCollectorCutPressurePa != 0F) {
        IGCollectorCutPressurePa = other.IGCollectorCutPressurePa;
      }
      if (other.IGWaitStableTimeSec != 0) {
        IGWaitStableTimeSec = other.IGWaitStableTimeSec;
      }
      if (other.IGCollectorCutTimeSec != 0) {
        IGCollectorCutTimeSec = other.IGCollectorCutTimeSec;
      }
      if (other.RateFilterCount != 0) {
        RateFilterCount = other.RateFilterCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, and that ends the loop; fields may arrive in
      // any order, and a repeated tag keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped and dropped, so writing this message out again
            // loses them.
            input.SkipLastField();
            break;
          case 85: {
            IGStablePressurePapermin = input.ReadFloat();
            break;
          }
          case 165: {
            IGCollectorCutPressurePa = input.ReadFloat();
            break;
          }
          case 240: {
            IGWaitStableTimeSec = input.ReadUInt32();
            break;
          }
          // The case values are the whole decoded tags, so 320 here matches the raw bytes 192, 2
          // written by WriteTo.
          case 320: {
            IGCollectorCutTimeSec = input.ReadUInt32();
            break;
          }
          // 400 is field 50 as a varint, the same value written as 144, 3.
          case 400: {
            RateFilterCount = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// TMP設定
  /// </summary>
  public sealed class TMPConfiguration : pb::IMessage<TMPConfiguration> {
    /// <summary>
    /// One parser is shared by all callers; its factory returns an empty TMPConfiguration for
    /// parsing to fill.
    /// </summary>
    private static readonly pb::MessageParser<TMPConfiguration> _parser = new pb::MessageParser<TMPConfiguration>(() => new TMPConfiguration());
    /// <summary>
    /// PumpType and COMProtocol are enums; they travel as varints with wire type 0, so field 10
    /// gives tag 80 and field 20 gives tag 160.
    /// </summary>
    public const int PumpTypeFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.TMPType pumpType_;
    public const int COMProtocolFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.COMProtocol cOMProtocol_;
    public const int TMPOnPressurePaFieldNumber = 30;
    private float tMPOnPressurePa_;
    public const int TMPProtectPressurePaFieldNumber = 40;
    private float tMPProtectPressurePa_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TMPConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 14 of the shared descriptor's message list; it must stay aligned with this message's
      // position there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPConfiguration(TMPConfiguration other) : this() {
      // All four fields are enums or floats, so the copy is fully independent of the source.
      pumpType_ = other.pumpType_;
      cOMProtocol_ = other.cOMProtocol_;
      tMPOnPressurePa_ = other.tMPOnPressurePa_;
      tMPProtectPressurePa_ = other.tMPProtectPressurePa_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPConfiguration Clone() {
      return new TMPConfiguration(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TMPType PumpType {
      get { return pumpType_; }
      set {
        pumpType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.COMProtocol COMProtocol {
      get { return cOMProtocol_; }
      set {
        cOMProtocol_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TMPOnPressurePa {
      get { return tMPOnPressurePa_; }
      set {
        tMPOnPressurePa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TMPProtectPressurePa {
      get { return tMPProtectPressurePa_; }
      set {
        tMPProtectPressurePa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TMPConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TMPConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PumpType != other.PumpType) return false;
      if (COMProtocol != other.COMProtocol) return false;
      if (TMPOnPressurePa != other.TMPOnPressurePa) return false;
      if (TMPProtectPressurePa != other.TMPProtectPressurePa) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An enum is compared with 0, its zero-valued member, and that value counts as unset here
      // just as in WriteTo.
      if (PumpType != 0) hash ^= PumpType.GetHashCode();
      if (COMProtocol != 0) hash ^= COMProtocol.GetHashCode();
      if (TMPOnPressurePa != 0F) hash ^= TMPOnPressurePa.GetHashCode();
      if (TMPProtectPressurePa != 0F) hash ^= TMPProtectPressurePa.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PumpType != 0) {
        // The enum is written as its int value; as a varint, a negative value would take ten bytes
        // under protobuf's int32 encoding.
        output.WriteRawTag(80);
        output.WriteEnum((int) PumpType);
      }
      if (COMProtocol != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) COMProtocol);
      }
      if (TMPOnPressurePa != 0F) {
        // 245, 1 decodes to 245 = 30 * 8 + 5, which is field 30 as a float.
        output.WriteRawTag(245, 1);
        output.WriteFloat(TMPOnPressurePa);
      }
      if (TMPProtectPressurePa != 0F) {
        // 197, 2 decodes to (197 - 128) + 2 * 128 = 325 = 40 * 8 + 5, which is field 40 as a
        // float.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TMPProtectPressurePa);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PumpType != 0) {
        // Field 10's tag, 80, fits in one byte, while field 20's tag, 160, needs two; that is why
        // the two enum branches add 1 and 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PumpType);
      }
      if (COMProtocol != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) COMProtocol);
      }
      if (TMPOnPressurePa != 0F) {
        size += 2 + 4;
      }
      if (TMPProtectPressurePa != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TMPConfiguration other) {
      if (other == null) {
        return;
      }
      // Nonzero source values win; a zero enum or 0F in the source never clears this message's
      // value.
      if (other.PumpType != 0) {
        PumpType = other.PumpType;
      }
      if (other.COMProtocol != 0) {
        COMProtocol = other.COMProtocol;
      }
      if (other.TMPOnPressurePa != 0F) {
        TMPOnPressurePa = other.TMPOnPressurePa;
      }
      if (other.TMPProtectPressurePa != 0F) {
        TMPProtectPressurePa = other.TMPProtectPressurePa;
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
            // The raw int read is cast straight to the enum and stored in the backing field, so a
            // number with no named member is kept as is.
            pumpType_ = (global::Calvetix.SYLEDOR.Device.TMPType) input.ReadEnum();
            break;
          }
          case 160: {
            cOMProtocol_ = (global::Calvetix.SYLEDOR.Device.COMProtocol) input.ReadEnum();
            break;
          }
          case 245: {
            TMPOnPressurePa = input.ReadFloat();
            break;
          }
          // 325 is the decoded form of the raw bytes 197, 2 written for field 40.
          case 325: {
            TMPProtectPressurePa = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 高精度真空計設定
  /// </summary>
  public sealed class PGConfiguration : pb::IMessage<PGConfiguration> {
    /// <summary>
    /// One parser is shared by all callers; its factory returns an empty PGConfiguration.
    /// </summary>
    private static readonly pb::MessageParser<PGConfiguration> _parser = new pb::MessageParser<PGConfiguration>(() => new PGConfiguration());
    /// <summary>
    /// Both fields are unsigned varints, so field 10 gives tag 80 and field 20 gives tag 160, the
    /// same tag values TMPConfiguration uses for its first two fields.
    /// </summary>
    public const int CutThresholdADFieldNumber = 10;
    private uint cutThresholdAD_;
    public const int CutTimeMsecFieldNumber = 20;
    private uint cutTimeMsec_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PGConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 15 of the shared descriptor's message list; it must stay aligned with this message's
      // position there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PGConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PGConfiguration(PGConfiguration other) : this() {
      // Both fields are uint, so the copy is fully independent of the source.
      cutThresholdAD_ = other.cutThresholdAD_;
      cutTimeMsec_ = other.cutTimeMsec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PGConfiguration Clone() {
      return new PGConfiguration(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CutThresholdAD {
      get { return cutThresholdAD_; }
      set {
        cutThresholdAD_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CutTimeMsec {
      get { return cutTimeMsec_; }
      set {
        cutTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PGConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PGConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CutThresholdAD != other.CutThresholdAD) return false;
      if (CutTimeMsec != other.CutTimeMsec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only nonzero fields go into the XOR, which matches what WriteTo emits.
      if (CutThresholdAD != 0) hash ^= CutThresholdAD.GetHashCode();
      if (CutTimeMsec != 0) hash ^= CutTimeMsec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is omitted, so a message with both values at zero writes nothing and reads back as
      // zero.
      if (CutThresholdAD != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(CutThresholdAD);
      }
      if (CutTimeMsec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(CutTimeMsec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CutThresholdAD != 0) {
        // One tag byte for field 10 plus the varint length; for example, a value of 1000 takes two
        // bytes, for 1 + 2 = 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CutThresholdAD);
      }
      if (CutTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CutTimeMsec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PGConfiguration other) {
      if (other == null) {
        return;
      }
      // Only nonzero source values are copied, so a merge cannot reset either field to zero.
      if (other.CutThresholdAD != 0) {
        CutThresholdAD = other.CutThresholdAD;
      }
      if (other.CutTimeMsec != 0) {
        CutTimeMsec = other.CutTimeMsec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input and stops the loop; any other tag is matched against
      // 80 and 160.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept, so they disappear if the message is written
            // out again.
            input.SkipLastField();
            break;
          case 80: {
            CutThresholdAD = input.ReadUInt32();
            break;
          }
          case 160: {
            CutTimeMsec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
