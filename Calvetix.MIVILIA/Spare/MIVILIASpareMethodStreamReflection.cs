/*
 * Defines wire-format message classes for a method stream schema and builds the schema descriptor
 * they report. The static holder decodes an embedded base64 descriptor once and registers three
 * enums and seven message classes against it. SimChParam and EscanParam find their own descriptors
 * by fixed MessageTypes indexes, so they depend on the order of that registration. Each message
 * class keeps its fields in private backing fields and writes only fields that differ from their
 * default, sizes itself by the same rule, and parses by looping over tags until the stream reports
 * zero. EscanParam nests a repeated list of SimChParam, so its clone, equality, hash, write, size
 * and merge steps each also pass through that list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Spare {

  /// <summary>Holder for reflection information generated from MIVILIASpareMethodStream.proto</summary>
  public static class MIVILIASpareMethodStreamReflection {
    #region Descriptor
    /// <summary>
    /// Assigned exactly once, by the static constructor; the Descriptor getters of SimChParam and
    /// EscanParam reach it only through the property below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs the static constructor before the first access to this property, so callers
    /// never see the field unset.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once at type initialization: it joins the base64 pieces, decodes them to descriptor
    /// bytes, then builds the FileDescriptor. A malformed string makes Convert throw
    /// FormatException, which surfaces as a TypeInitializationException on first use and leaves the
    /// class unusable afterwards.
    /// </summary>
    static MIVILIASpareMethodStreamReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtHTU5UU3BhcmVNZXRob2RTdHJlYW0ucHJvdG8SE1NoaW1hZHp1LkdNTlQu",
            "U3BhcmUiQQoMTWV0aG9kU3RyZWFtEgoKAm1zGAogASgMEhIKCm1zX3Byb2dy",
            "YW0YHiABKAwSEQoJbXNfc3R5bGVzGCggASgMIiYKClNpbUNoUGFyYW0SGAoQ",
            "bWljcm9fc2Nhbl93aWR0aBgeIAEoDSLqAQoKRXNjYW5QYXJhbRIOCgZwZXJp",
            "b2QYHiABKAUSGAoQbG93ZXJfbGltaXRfbWFzcxgyIAEoDRIYChB1cHBlcl9s",
            "aW1pdF9tYXNzGDwgASgNEhsKE3RocmVzaG9sZF9pbnRlbnNpdHkYUCABKA0S",
            "MQoJYW5hbF9tb2RlGIIBIAEoDjIdLlNoaW1hZHp1LkdNTlQuU3BhcmUuZUFj",
            "cU1vZGUSEgoJY29tcF9uYW1lGI4CIAEoCRI0CgpzaW1fY2hfcHJtGJgCIAMo",
            "CzIfLlNoaW1hZHp1LkdNTlQuU3BhcmUuU2ltQ2hQYXJhbSJoCgxTZWdtZW50",
            "UGFyYW0SEgoKc3RhcnRfdGltZRgKIAEoBRIQCghlbmRfdGltZRgUIAEoBRIy",
            "Cgllc2Nhbl9wcm0YHiADKAsyHy5TaGltYWR6dS5HTU5ULlNwYXJlLkVzY2Fu",
            "UGFyYW0i3AEKDkdDTVNQYXJhbWV0ZXJzEjcKDGFjcXVpcmVfZGF0YRgPIAEo",
            "DjIhLlNoaW1hZHp1LkdNTlQuU3BhcmUuZUFjcXVpcmVEYXRhEg8KB3RwX2Zs",
            "YWcYMiABKA0SEQoJc29sdmN1dF90GFogASgFEhAKCGlvbl90ZW1wGGQgASgF",
            "EjcKC3NlZ21lbnRfcHJtGKoBIAMoCzIhLlNoaW1hZHp1LkdNTlQuU3BhcmUu",
            "U2VnbWVudFBhcmFtEg8KBmRldF9odhi0ASABKAUSEQoIZGV0X21vZGUYvgEg",
            "ASgNIogBCg5NU1RpbWVQcm9nSXRlbRIMCgR0aW1lGAogASgNEjUKBGNvZGUY",
            "FCABKA4yJy5TaGltYWR6dS5HTU5ULlNwYXJlLmVNU1RpbWVQcm9nQ29tbWFu",
            "ZBITCgtkaXJlY3RfY29kZRgZIAEoDRIMCgRkYXRhGB4gASgFEg4KBm9wdGlv",
            "bhgoIAEoDSI/CgpNU1RpbWVQcm9nEjEKBGl0ZW0YCiADKAsyIy5TaGltYWR6",
            "dS5HTU5ULlNwYXJlLk1TVGltZVByb2dJdGVtKs4BCghlQWNxTW9kZRIICgRT",
            "Q0FOEAASBwoDU0lNEAESCQoFRVNDQU4QAhIICgRIUE1GEAMSCwoHUFJPRklM",
            "RRAEEgsKB01JWFNDQU4QBRIKCgZUUklQTEUQBxIKCgZRM1NDQU4QChIJCgVR",
            "M1NJTRALEgoKBlExU0NBThAMEgkKBVExU0lNEA0SEgoOUFJPRFVDVElPTlND",
            "QU4QDhIHCgNNUk0QDxIUChBQUkVDVVJTT1JJT05TQ0FOEBASEwoPTkVVVFJB",
            "TExPU1NTQ0FOEBIqNgoMZUFjcXVpcmVEYXRhEhAKDEFDUVVJUkVfREFUQRAA",
            "EhQKEE5PVF9BQ1FVSVJFX0RBVEEQASreAwoSZU1TVGltZVByb2dDb21tYW5k",
            "EhsKF0VNU1RJTUVQUk9HQ09NTUFORF9OT05FEAASJAogRU1TVElNRVBST0dD",
            "T01NQU5EX0RFVEVDVE9SX0dBSU4QARIiCh5FTVNUSU1FUFJPR0NPTU1BTkRf",
            "RklMQU1FTlRfT04QAhIjCh9FTVNUSU1FUFJPR0NPTU1BTkRfRklMQU1FTlRf",
            "T0ZGEAMSIQodRU1TVElNRVBST0dDT01NQU5EX1BGVEJBX09QRU4QBBIiCh5F",
            "TVNUSU1FUFJPR0NPTU1BTkRfUEZUQkFfQ0xPU0UQBRIoCiRFTVNUSU1FUFJP",
            "R0NPTU1BTkRfUkVBR0VOVF9HQVMxX09QRU4QBhIpCiVFTVNUSU1FUFJPR0NP",
            "TU1BTkRfUkVBR0VOVF9HQVMxX0NMT1NFEAcSKAokRU1TVElNRVBST0dDT01N",
            "QU5EX1JFQUdFTlRfR0FTMl9PUEVOEAgSKQolRU1TVElNRVBST0dDT01NQU5E",
            "X1JFQUdFTlRfR0FTMl9DTE9TRRAJEigKJEVNU1RJTUVQUk9HQ09NTUFORF9S",
            "RUFHRU5UX0dBU19DTE9TRRAKEiEKHUVNU1RJTUVQUk9HQ09NTUFORF9ESVJF",
            "Q1RDT0RFEAtiBnByb3RvMw=="));
      // The empty array means no other descriptor files are imported. The enum list and the
      // message list are matched by position to the descriptor's contents, giving MethodStream
      // index 0, SimChParam 1 and EscanParam 2; reordering them would bind a class to the wrong
      // schema. Each string array names that message's CLR properties in field order, and the
      // three trailing nulls mean no oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.Spare.eAcqMode), typeof(global::Calvetix.MIVILIA.Spare.eAcquireData), typeof(global::Calvetix.MIVILIA.Spare.eMSTimeProgCommand), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Spare.MethodStream), global::Calvetix.MIVILIA.Spare.MethodStream.Parser, new[]{ "Ms", "MsProgram", "MsStyles" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Spare.SimChParam), global::Calvetix.MIVILIA.Spare.SimChParam.Parser, new[]{ "MicroScanWidth" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Spare.EscanParam), global::Calvetix.MIVILIA.Spare.EscanParam.Parser, new[]{ "Period", "LowerLimitMass", "UpperLimitMass", "ThresholdIntensity", "AnalMode", "CompName", "SimChPrm" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Spare.SegmentParam), global::Calvetix.MIVILIA.Spare.SegmentParam.Parser, new[]{ "StartTime", "EndTime", "EscanPrm" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Spare.GCMSParameters), global::Calvetix.MIVILIA.Spare.GCMSParameters.Parser, new[]{ "AcquireData", "TpFlag", "SolvcutT", "IonTemp", "SegmentPrm", "DetHv", "DetMode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Spare.MSTimeProgItem), global::Calvetix.MIVILIA.Spare.MSTimeProgItem.Parser, new[]{ "Time", "Code", "DirectCode", "Data", "Option" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Spare.MSTimeProg), global::Calvetix.MIVILIA.Spare.MSTimeProg.Parser, new[]{ "Item" }, null, null, null)
          }));
    }
    #endregion
  }

  #region Messages
  /// <summary>
  /// Holds one unsigned 32-bit value as field 30. Zero is the default, so a zero value is not
  /// written, not counted in the size, not hashed and not copied by a merge.
  /// </summary>
  public sealed class SimChParam : pb::IMessage<SimChParam> {
    /// <summary>
    /// Shared parser whose factory makes an empty instance for each parse; EscanParam's list codec
    /// uses it through Parser to read nested entries.
    /// </summary>
    private static readonly pb::MessageParser<SimChParam> _parser = new pb::MessageParser<SimChParam>(() => new SimChParam());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SimChParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches SimChParam's position in the message list registered by the reflection
      // holder.
      get { return global::Calvetix.MIVILIA.Spare.MIVILIASpareMethodStreamReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimChParam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimChParam(SimChParam other) : this() {
      microScanWidth_ = other.microScanWidth_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimChParam Clone() {
      return new SimChParam(this);
    }

    /// <summary>Field number for the "micro_scan_width" field.</summary>
    public const int MicroScanWidthFieldNumber = 30;
    private uint microScanWidth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MicroScanWidth {
      get { return microScanWidth_; }
      set {
        microScanWidth_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null or non-SimChParam argument becomes null through the as cast, so the typed overload
      // below returns false for it.
      return Equals(other as SimChParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SimChParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MicroScanWidth != other.MicroScanWidth) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting at 1 and mixing in only non-zero fields means an instance with every field at its
      // default hashes to 1.
      int hash = 1;
      if (MicroScanWidth != 0) hash ^= MicroScanWidth.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering meant for diagnostics and logging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MicroScanWidth != 0) {
        // 240 and 1 are the varint bytes of tag 240, which is field 30 times 8 plus wire type 0
        // (varint): 30 × 8 = 240, written as 0xF0 0x01.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(MicroScanWidth);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MicroScanWidth != 0) {
        // The 2 counts the two tag bytes written by WriteTo; the rest is the varint length of the
        // value, for example 1 byte for 100 or 5 bytes for uint.MaxValue.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MicroScanWidth);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SimChParam other) {
      if (other == null) {
        return;
      }
      if (other.MicroScanWidth != 0) {
        MicroScanWidth = other.MicroScanWidth;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a nested message is read
      // until its length-limited segment is exhausted.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and discarded rather than kept. This includes field 30
            // arriving with another wire type, because it then has a different tag value.
            input.SkipLastField();
            break;
          case 240: {
            // If field 30 appears several times, the last value read wins.
            MicroScanWidth = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Combines six scalar fields with a repeated list of SimChParam. Each scalar follows the default
  /// rule of SimChParam (zero, the zero enum value or an empty string is skipped when writing,
  /// sizing, hashing and merging).
  /// </summary>
  public sealed class EscanParam : pb::IMessage<EscanParam> {
    private static readonly pb::MessageParser<EscanParam> _parser = new pb::MessageParser<EscanParam>(() => new EscanParam());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EscanParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 matches EscanParam's position in the message list registered by the reflection
      // holder.
      get { return global::Calvetix.MIVILIA.Spare.MIVILIASpareMethodStreamReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EscanParam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EscanParam(EscanParam other) : this() {
      // Scalars and the immutable string are copied directly. The list is cloned, so adding to or
      // removing from one instance's list does not affect the other.
      period_ = other.period_;
      lowerLimitMass_ = other.lowerLimitMass_;
      upperLimitMass_ = other.upperLimitMass_;
      thresholdIntensity_ = other.thresholdIntensity_;
      analMode_ = other.analMode_;
      compName_ = other.compName_;
      simChPrm_ = other.simChPrm_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EscanParam Clone() {
      return new EscanParam(this);
    }

    /// <summary>Field number for the "period" field.</summary>
    public const int PeriodFieldNumber = 30;
    private int period_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Period {
      get { return period_; }
      set {
        period_ = value;
      }
    }

    /// <summary>Field number for the "lower_limit_mass" field.</summary>
    public const int LowerLimitMassFieldNumber = 50;
    private uint lowerLimitMass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LowerLimitMass {
      get { return lowerLimitMass_; }
      set {
        lowerLimitMass_ = value;
      }
    }

    /// <summary>Field number for the "upper_limit_mass" field.</summary>
    public const int UpperLimitMassFieldNumber = 60;
    private uint upperLimitMass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UpperLimitMass {
      get { return upperLimitMass_; }
      set {
        upperLimitMass_ = value;
      }
    }

    /// <summary>Field number for the "threshold_intensity" field.</summary>
    public const int ThresholdIntensityFieldNumber = 80;
    private uint thresholdIntensity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ThresholdIntensity {
      get { return thresholdIntensity_; }
      set {
        thresholdIntensity_ = value;
      }
    }

    /// <summary>Field number for the "anal_mode" field.</summary>
    public const int AnalModeFieldNumber = 130;
    private global::Calvetix.MIVILIA.Spare.eAcqMode analMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Spare.eAcqMode AnalMode {
      get { return analMode_; }
      set {
        analMode_ = value;
      }
    }

    /// <summary>Field number for the "comp_name" field.</summary>
    public const int CompNameFieldNumber = 270;
    /// <summary>
    /// Initialized to empty so CompName is never null; the setter keeps that rule by throwing
    /// ArgumentNullException on null.
    /// </summary>
    private string compName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CompName {
      get { return compName_; }
      set {
        compName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sim_ch_prm" field.</summary>
    public const int SimChPrmFieldNumber = 280;
    /// <summary>
    /// Codec for field 280 with wire type 2 (length-delimited): 280 × 8 + 2 = 2242. Writing, sizing
    /// and reading the list all use this codec, so each element is framed with this tag and its
    /// byte length.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Spare.SimChParam> _repeated_simChPrm_codec
        = pb::FieldCodec.ForMessage(2242, global::Calvetix.MIVILIA.Spare.SimChParam.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter: callers can change the contents but cannot
    /// replace the list or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.SimChParam> simChPrm_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.SimChParam>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.SimChParam> SimChPrm {
      get { return simChPrm_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EscanParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EscanParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Period != other.Period) return false;
      if (LowerLimitMass != other.LowerLimitMass) return false;
      if (UpperLimitMass != other.UpperLimitMass) return false;
      if (ThresholdIntensity != other.ThresholdIntensity) return false;
      if (AnalMode != other.AnalMode) return false;
      // The string equality operator compares ordinally, so names differing only in case are
      // unequal.
      if (CompName != other.CompName) return false;
      // List equality compares element count and then each element in order using
      // SimChParam.Equals.
      if(!simChPrm_.Equals(other.simChPrm_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Period != 0) hash ^= Period.GetHashCode();
      if (LowerLimitMass != 0) hash ^= LowerLimitMass.GetHashCode();
      if (UpperLimitMass != 0) hash ^= UpperLimitMass.GetHashCode();
      if (ThresholdIntensity != 0) hash ^= ThresholdIntensity.GetHashCode();
      if (AnalMode != 0) hash ^= AnalMode.GetHashCode();
      if (CompName.Length != 0) hash ^= CompName.GetHashCode();
      // The list contributes its hash even when empty; equal lists give equal hashes, which keeps
      // this consistent with Equals.
      hash ^= simChPrm_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Period != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(Period);
      }
      if (LowerLimitMass != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(LowerLimitMass);
      }
      if (UpperLimitMass != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(UpperLimitMass);
      }
      if (ThresholdIntensity != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(ThresholdIntensity);
      }
      if (AnalMode != 0) {
        // Field 130 as a varint: 130 × 8 = 1040, written as 144 and 8. The enum is written as its
        // int value.
        output.WriteRawTag(144, 8);
        output.WriteEnum((int) AnalMode);
      }
      if (CompName.Length != 0) {
        // Field 270 with wire type 2: 270 × 8 + 2 = 2162, written as 242 and 16. WriteString puts
        // the UTF-8 byte length before the bytes.
        output.WriteRawTag(242, 16);
        output.WriteString(CompName);
      }
      // Writes one tagged, length-prefixed entry per element; an empty list writes nothing.
      simChPrm_.WriteTo(output, _repeated_simChPrm_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo step by step, so the result equals the number of bytes WriteTo emits.
      // Every tag here takes 2 bytes, because each tag value lies between 128 and 16383.
      int size = 0;
      if (Period != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Period);
      }
      if (LowerLimitMass != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LowerLimitMass);
      }
      if (UpperLimitMass != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(UpperLimitMass);
      }
      if (ThresholdIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ThresholdIntensity);
      }
      if (AnalMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AnalMode);
      }
      if (CompName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CompName);
      }
      // Adds the tag, length prefix and body size for each element.
      size += simChPrm_.CalculateSize(_repeated_simChPrm_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EscanParam other) {
      if (other == null) {
        return;
      }
      if (other.Period != 0) {
        Period = other.Period;
      }
      if (other.LowerLimitMass != 0) {
        LowerLimitMass = other.LowerLimitMass;
      }
      if (other.UpperLimitMass != 0) {
        UpperLimitMass = other.UpperLimitMass;
      }
      if (other.ThresholdIntensity != 0) {
        ThresholdIntensity = other.ThresholdIntensity;
      }
      if (other.AnalMode != 0) {
        AnalMode = other.AnalMode;
      }
      if (other.CompName.Length != 0) {
        CompName = other.CompName;
      }
      simChPrm_.Add(other.simChPrm_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Each case value is a full tag rather than a field number. For example, 400 is field 50
      // with wire type 0, and 480 is field 60 with wire type 0.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 240: {
            Period = input.ReadInt32();
            break;
          }
          case 400: {
            LowerLimitMass = input.ReadUInt32();
            break;
          }
          case 480: {
            UpperLimitMass = input.ReadUInt32();
            break;
          }
          case 640: {
            ThresholdIntensity = input.ReadUInt32();
            break;
          }
          case 1040: {
            // The integer read is cast straight into the backing field, so a value not declared in
            // eAcqMode is stored as it is.
            analMode_ = (global::Calvetix.MIVILIA.Spare.eAcqMode) input.ReadEnum();
            break;
          }
          case 2162: {
            // If comp_name appears more than once, the last value read is kept.
            CompName = input.ReadString();
            break;
          }
          case 2242: {
            // Each occurrence of tag 2242 parses one length-delimited SimChParam and appends it,
            // so entries keep their wire order and separate occurrences accumulate.
            simChPrm_.AddEntriesFrom(input, _repeated_simChPrm_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
