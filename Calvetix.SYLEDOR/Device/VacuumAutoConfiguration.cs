#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  /// <summary>
  /// Message with thirteen scalar fields and two repeated fields, numbered in steps of ten. Each
  /// scalar lives in a private backing field. Parsing writes to it through the property setter, and
  /// the value is serialized only when it is nonzero.
  /// </summary>
  public sealed class VacuumAutoConfiguration : pb::IMessage<VacuumAutoConfiguration> {
    /// <summary>
    /// One parser instance is shared by all callers. Its factory returns a fresh empty message, and
    /// the parse then merges the input into that message.
    /// </summary>
    private static readonly pb::MessageParser<VacuumAutoConfiguration> _parser = new pb::MessageParser<VacuumAutoConfiguration>(() => new VacuumAutoConfiguration());
    /// <summary>
    /// Tag 802 is (100 &lt;&lt; 3) | 2, meaning field 100 with the length-delimited wire type. The
    /// list is therefore written packed: one tag, then a byte length, then all the varints back to
    /// back.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_otherErrorTimeMsecList_codec
        = pb::FieldCodec.ForUInt32(802);
    /// <summary>
    /// Tag 882 is (110 &lt;&lt; 3) | 2, so this float list is also written packed. Each element
    /// takes exactly four bytes inside the block.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_tMPOffWaitTemperatureCList_codec
        = pb::FieldCodec.ForFloat(882);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VacuumAutoConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 is this message's position in the file descriptor's list of message types. It
      // must match the order in the schema, or reflection and ToString will describe the wrong
      // message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoConfiguration(VacuumAutoConfiguration other) : this() {
      rPOnWaitTimeSec_ = other.rPOnWaitTimeSec_;
      tMPOnWaitTimeSec_ = other.tMPOnWaitTimeSec_;
      tMPOnPressurePa_ = other.tMPOnPressurePa_;
      iGOnWaitTimeSec_ = other.iGOnWaitTimeSec_;
      lowVacuumErrorTimeSec_ = other.lowVacuumErrorTimeSec_;
      pGErrorTimeSec_ = other.pGErrorTimeSec_;
      tMPErrorTimeSec_ = other.tMPErrorTimeSec_;
      iGErrorTimeSec_ = other.iGErrorTimeSec_;
      otherErrorTimeMsecList_ = other.otherErrorTimeMsecList_.Clone();
      tMPOffWaitTemperatureCList_ = other.tMPOffWaitTemperatureCList_.Clone();
      tMPOffWaitTimeSec_ = other.tMPOffWaitTimeSec_;
      tMPOffWaitTimeForCutSec_ = other.tMPOffWaitTimeForCutSec_;
      rPOffWaitTimeSec_ = other.rPOffWaitTimeSec_;
      lVOpenWaitTimeSec_ = other.lVOpenWaitTimeSec_;
      lVCloseWaitTimeSec_ = other.lVCloseWaitTimeSec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumAutoConfiguration Clone() {
      return new VacuumAutoConfiguration(this);
    }

    /// <summary>Field number for the "RPOnWaitTimeSec" field.</summary>
    public const int RPOnWaitTimeSecFieldNumber = 10;
    /// <summary>
    /// Defaults to 0, which is treated as "not set". WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom(other) all skip a zero value.
    /// </summary>
    private uint rPOnWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RPOnWaitTimeSec {
      get { return rPOnWaitTimeSec_; }
      set {
        rPOnWaitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "TMPOnWaitTimeSec" field.</summary>
    public const int TMPOnWaitTimeSecFieldNumber = 20;
    private uint tMPOnWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TMPOnWaitTimeSec {
      get { return tMPOnWaitTimeSec_; }
      set {
        tMPOnWaitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "TMPOnPressurePa" field.</summary>
    public const int TMPOnPressurePaFieldNumber = 30;
    /// <summary>
    /// Only float among the scalars. The check against 0F is also true for negative zero, because
    /// -0F == 0F in C#. So -0 is not written and reads back as +0.
    /// </summary>
    private float tMPOnPressurePa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TMPOnPressurePa {
      get { return tMPOnPressurePa_; }
      set {
        tMPOnPressurePa_ = value;
      }
    }

    /// <summary>Field number for the "IGOnWaitTimeSec" field.</summary>
    public const int IGOnWaitTimeSecFieldNumber = 40;
    private uint iGOnWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IGOnWaitTimeSec {
      get { return iGOnWaitTimeSec_; }
      set {
        iGOnWaitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "LowVacuumErrorTimeSec" field.</summary>
    public const int LowVacuumErrorTimeSecFieldNumber = 60;
    private uint lowVacuumErrorTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LowVacuumErrorTimeSec {
      get { return lowVacuumErrorTimeSec_; }
      set {
        lowVacuumErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "PGErrorTimeSec" field.</summary>
    public const int PGErrorTimeSecFieldNumber = 70;
    private uint pGErrorTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PGErrorTimeSec {
      get { return pGErrorTimeSec_; }
      set {
        pGErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "TMPErrorTimeSec" field.</summary>
    public const int TMPErrorTimeSecFieldNumber = 80;
    private uint tMPErrorTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TMPErrorTimeSec {
      get { return tMPErrorTimeSec_; }
      set {
        tMPErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "IGErrorTimeSec" field.</summary>
    public const int IGErrorTimeSecFieldNumber = 90;
    private uint iGErrorTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IGErrorTimeSec {
      get { return iGErrorTimeSec_; }
      set {
        iGErrorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "OtherErrorTimeMsecList" field.</summary>
    public const int OtherErrorTimeMsecListFieldNumber = 100;
    /// <summary>
    /// Read-only reference with no setter. Callers change the contents in place, and parsing and
    /// merging append to this same instance.
    /// </summary>
    private readonly pbc::RepeatedField<uint> otherErrorTimeMsecList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> OtherErrorTimeMsecList {
      get { return otherErrorTimeMsecList_; }
    }

    /// <summary>Field number for the "TMPOffWaitTemperatureCList" field.</summary>
    public const int TMPOffWaitTemperatureCListFieldNumber = 110;
    /// <summary>
    /// Float counterpart of the list above. Packed, each element adds four bytes to the block, so
    /// three temperatures make a 12-byte payload.
    /// </summary>
    private readonly pbc::RepeatedField<float> tMPOffWaitTemperatureCList_ = new pbc::RepeatedField<float>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<float> TMPOffWaitTemperatureCList {
      get { return tMPOffWaitTemperatureCList_; }
    }

    /// <summary>Field number for the "TMPOffWaitTimeSec" field.</summary>
    public const int TMPOffWaitTimeSecFieldNumber = 120;
    private uint tMPOffWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TMPOffWaitTimeSec {
      get { return tMPOffWaitTimeSec_; }
      set {
        tMPOffWaitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "TMPOffWaitTimeForCutSec" field.</summary>
    public const int TMPOffWaitTimeForCutSecFieldNumber = 130;
    private uint tMPOffWaitTimeForCutSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TMPOffWaitTimeForCutSec {
      get { return tMPOffWaitTimeForCutSec_; }
      set {
        tMPOffWaitTimeForCutSec_ = value;
      }
    }

    /// <summary>Field number for the "RPOffWaitTimeSec" field.</summary>
    public const int RPOffWaitTimeSecFieldNumber = 140;
    private uint rPOffWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RPOffWaitTimeSec {
      get { return rPOffWaitTimeSec_; }
      set {
        rPOffWaitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "LVOpenWaitTimeSec" field.</summary>
    public const int LVOpenWaitTimeSecFieldNumber = 150;
    private uint lVOpenWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LVOpenWaitTimeSec {
      get { return lVOpenWaitTimeSec_; }
      set {
        lVOpenWaitTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "LVCloseWaitTimeSec" field.</summary>
    public const int LVCloseWaitTimeSecFieldNumber = 160;
    private uint lVCloseWaitTimeSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LVCloseWaitTimeSec {
      get { return lVCloseWaitTimeSec_; }
      set {
        lVCloseWaitTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VacuumAutoConfiguration);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares every field in
    /// schema order and stops at the first mismatch. The lists compare element by element, so the
    /// same values in a different order are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VacuumAutoConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RPOnWaitTimeSec != other.RPOnWaitTimeSec) return false;
      if (TMPOnWaitTimeSec != other.TMPOnWaitTimeSec) return false;
      if (TMPOnPressurePa != other.TMPOnPressurePa) return false;
      if (IGOnWaitTimeSec != other.IGOnWaitTimeSec) return false;
      if (LowVacuumErrorTimeSec != other.LowVacuumErrorTimeSec) return false;
      if (PGErrorTimeSec != other.PGErrorTimeSec) return false;
      if (TMPErrorTimeSec != other.TMPErrorTimeSec) return false;
      if (IGErrorTimeSec != other.IGErrorTimeSec) return false;
      if(!otherErrorTimeMsecList_.Equals(other.otherErrorTimeMsecList_)) return false;
      if(!tMPOffWaitTemperatureCList_.Equals(other.tMPOffWaitTemperatureCList_)) return false;
      if (TMPOffWaitTimeSec != other.TMPOffWaitTimeSec) return false;
      if (TMPOffWaitTimeForCutSec != other.TMPOffWaitTimeForCutSec) return false;
      if (RPOffWaitTimeSec != other.RPOffWaitTimeSec) return false;
      if (LVOpenWaitTimeSec != other.LVOpenWaitTimeSec) return false;
      if (LVCloseWaitTimeSec != other.LVCloseWaitTimeSec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each nonzero field's hash, so an unset field adds nothing.
      // Because XOR cancels, RPOnWaitTimeSec = 5 with TMPOnWaitTimeSec = 5 hashes the same as both
      // at zero. Equal messages still always hash alike.
      int hash = 1;
      if (RPOnWaitTimeSec != 0) hash ^= RPOnWaitTimeSec.GetHashCode();
      if (TMPOnWaitTimeSec != 0) hash ^= TMPOnWaitTimeSec.GetHashCode();
      if (TMPOnPressurePa != 0F) hash ^= TMPOnPressurePa.GetHashCode();
      if (IGOnWaitTimeSec != 0) hash ^= IGOnWaitTimeSec.GetHashCode();
      if (LowVacuumErrorTimeSec != 0) hash ^= LowVacuumErrorTimeSec.GetHashCode();
      if (PGErrorTimeSec != 0) hash ^= PGErrorTimeSec.GetHashCode();
      if (TMPErrorTimeSec != 0) hash ^= TMPErrorTimeSec.GetHashCode();
      if (IGErrorTimeSec != 0) hash ^= IGErrorTimeSec.GetHashCode();
      hash ^= otherErrorTimeMsecList_.GetHashCode();
      hash ^= tMPOffWaitTemperatureCList_.GetHashCode();
      if (TMPOffWaitTimeSec != 0) hash ^= TMPOffWaitTimeSec.GetHashCode();
      if (TMPOffWaitTimeForCutSec != 0) hash ^= TMPOffWaitTimeForCutSec.GetHashCode();
      if (RPOffWaitTimeSec != 0) hash ^= RPOffWaitTimeSec.GetHashCode();
      if (LVOpenWaitTimeSec != 0) hash ^= LVOpenWaitTimeSec.GetHashCode();
      if (LVCloseWaitTimeSec != 0) hash ^= LVCloseWaitTimeSec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Builds a JSON rendering through the descriptor. It therefore depends on the Descriptor
      // index above being correct.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RPOnWaitTimeSec != 0) {
        // 80 = (10 << 3) | 0: field 10 with the varint wire type. It fits in one byte because it
        // is below 128.
        output.WriteRawTag(80);
        output.WriteUInt32(RPOnWaitTimeSec);
      }
      if (TMPOnWaitTimeSec != 0) {
        // Tag 160 = 20 << 3 is at least 128, so it is written as two varint bytes. The first byte
        // is 160 (its low seven bits plus the continuation bit) and the second is 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(TMPOnWaitTimeSec);
      }
      if (TMPOnPressurePa != 0F) {
        // 245 = (30 << 3) | 5: wire type 5 marks a fixed 32-bit value, as the float needs. The
        // second byte 1 carries the varint continuation.
        output.WriteRawTag(245, 1);
        output.WriteFloat(TMPOnPressurePa);
      }
      if (IGOnWaitTimeSec != 0) {
        // Field 40 gives tag 320, whose varint bytes are 192 and 2. The later two-byte tags encode
        // their field numbers the same way.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(IGOnWaitTimeSec);
      }
      if (LowVacuumErrorTimeSec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(LowVacuumErrorTimeSec);
      }
      if (PGErrorTimeSec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(PGErrorTimeSec);
      }
      if (TMPErrorTimeSec != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(TMPErrorTimeSec);
      }
      if (IGErrorTimeSec != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(IGErrorTimeSec);
      }
      // Repeated fields go through their codecs. An empty list writes nothing, not even its tag.
      otherErrorTimeMsecList_.WriteTo(output, _repeated_otherErrorTimeMsecList_codec);
      tMPOffWaitTemperatureCList_.WriteTo(output, _repeated_tMPOffWaitTemperatureCList_codec);
      if (TMPOffWaitTimeSec != 0) {
        output.WriteRawTag(192, 7);
        output.WriteUInt32(TMPOffWaitTimeSec);
      }
      if (TMPOffWaitTimeForCutSec != 0) {
        output.WriteRawTag(144, 8);
        output.WriteUInt32(TMPOffWaitTimeForCutSec);
      }
      if (RPOffWaitTimeSec != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(RPOffWaitTimeSec);
      }
      if (LVOpenWaitTimeSec != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(LVOpenWaitTimeSec);
      }
      if (LVCloseWaitTimeSec != 0) {
        output.WriteRawTag(128, 10);
        output.WriteUInt32(LVCloseWaitTimeSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RPOnWaitTimeSec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RPOnWaitTimeSec);
      }
      if (TMPOnWaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOnWaitTimeSec);
      }
      if (TMPOnPressurePa != 0F) {
        // Two tag bytes plus four bytes of fixed32 payload, whatever the float's value.
        size += 2 + 4;
      }
      if (IGOnWaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGOnWaitTimeSec);
      }
      if (LowVacuumErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LowVacuumErrorTimeSec);
      }
      if (PGErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PGErrorTimeSec);
      }
      if (TMPErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPErrorTimeSec);
      }
      if (IGErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGErrorTimeSec);
      }
      // The codec-based size covers the tag, the length prefix and the packed payload. It returns
      // 0 for an empty list, matching WriteTo.
      size += otherErrorTimeMsecList_.CalculateSize(_repeated_otherErrorTimeMsecList_codec);
      size += tMPOffWaitTemperatureCList_.CalculateSize(_repeated_tMPOffWaitTemperatureCList_codec);
      if (TMPOffWaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOffWaitTimeSec);
      }
      if (TMPOffWaitTimeForCutSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOffWaitTimeForCutSec);
      }
      if (RPOffWaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RPOffWaitTimeSec);
      }
      if (LVOpenWaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LVOpenWaitTimeSec);
      }
      if (LVCloseWaitTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LVCloseWaitTimeSec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VacuumAutoConfiguration other) {
      if (other == null) {
        return;
      }
      if (other.RPOnWaitTimeSec != 0) {
        RPOnWaitTimeSec = other.RPOnWaitTimeSec;
      }
      if (other.TMPOnWaitTimeSec != 0) {
        TMPOnWaitTimeSec = other.TMPOnWaitTimeSec;
      }
      if (other.TMPOnPressurePa != 0F) {
        TMPOnPressurePa = other.TMPOnPressurePa;
      }
      if (other.IGOnWaitTimeSec != 0) {
        IGOnWaitTimeSec = other.IGOnWaitTimeSec;
      }
      if (other.LowVacuumErrorTimeSec != 0) {
        LowVacuumErrorTimeSec = other.LowVacuumErrorTimeSec;
      }
      if (other.PGErrorTimeSec != 0) {
        PGErrorTimeSec = other.PGErrorTimeSec;
      }
      if (other.TMPErrorTimeSec != 0) {
        TMPErrorTimeSec = other.TMPErrorTimeSec;
      }
      if (other.IGErrorTimeSec != 0) {
        IGErrorTimeSec = other.IGErrorTimeSec;
      }
      otherErrorTimeMsecList_.Add(other.otherErrorTimeMsecList_);
      tMPOffWaitTemperatureCList_.Add(other.tMPOffWaitTemperatureCList_);
      if (other.TMPOffWaitTimeSec != 0) {
        TMPOffWaitTimeSec = other.TMPOffWaitTimeSec;
      }
      if (other.TMPOffWaitTimeForCutSec != 0) {
        TMPOffWaitTimeForCutSec = other.TMPOffWaitTimeForCutSec;
      }
      if (other.RPOffWaitTimeSec != 0) {
        RPOffWaitTimeSec = other.RPOffWaitTimeSec;
      }
      if (other.LVOpenWaitTimeSec != 0) {
        LVOpenWaitTimeSec = other.LVOpenWaitTimeSec;
      }
      if (other.LVCloseWaitTimeSec != 0) {
        LVCloseWaitTimeSec = other.LVCloseWaitTimeSec;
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
            RPOnWaitTimeSec = input.ReadUInt32();
            break;
          }
          case 160: {
            TMPOnWaitTimeSec = input.ReadUInt32();
            break;
          }
          case 245: {
            TMPOnPressurePa = input.ReadFloat();
            break;
          }
          case 320: {
            IGOnWaitTimeSec = input.ReadUInt32();
            break;
          }
          case 480: {
            LowVacuumErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 560: {
            PGErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 640: {
            TMPErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 720: {
            IGErrorTimeSec = input.ReadUInt32();
            break;
          }
          // Accepts the packed tag 802 and also 800 = (100 << 3) | 0, a single unpacked varint
          // element. Either form appends to the list.
          case 802:
          case 800: {
            otherErrorTimeMsecList_.AddEntriesFrom(input, _repeated_otherErrorTimeMsecList_codec);
            break;
          }
          // 885 = (110 << 3) | 5 is one unpacked fixed32 float. 882 is the packed block, and both
          // feed the same list.
          case 885:
          case 882: {
            tMPOffWaitTemperatureCList_.AddEntriesFrom(input, _repeated_tMPOffWaitTemperatureCList_codec);
            break;
          }
          case 960: {
            TMPOffWaitTimeSec = input.ReadUInt32();
            break;
          }
          case 1040: {
            TMPOffWaitTimeForCutSec = input.ReadUInt32();
            break;
          }
          case 1120: {
            RPOffWaitTimeSec = input.ReadUInt32();
            break;
          }
          case 1200: {
            LVOpenWaitTimeSec = input.ReadUInt32();
            break;
          }
          case 1280: {
            LVCloseWaitTimeSec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with two enum fields, numbered 10 and 20. NoSet plays the role that zero plays in the
  /// message above.
  /// </summary>
  public sealed class RPConfiguration : pb::IMessage<RPConfiguration> {
    private static readonly pb::MessageParser<RPConfiguration> _parser = new pb::MessageParser<RPConfiguration>(() => new RPConfiguration());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RPConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RPConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RPConfiguration(RPConfiguration other) : this() {
      pumpType_ = other.pumpType_;
      powerType_ = other.powerType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RPConfiguration Clone() {
      return new RPConfiguration(this);
    }

    /// <summary>Field number for the "PumpType" field.</summary>
    public const int PumpTypeFieldNumber = 10;
    /// <summary>
    /// Starts as NoSet, which counts as unset. WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom(other) skip it.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.RPType pumpType_ = global::Calvetix.SYLEDOR.Device.RPType.NoSet;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.RPType PumpType {
      get { return pumpType_; }
      set {
        pumpType_ = value;
      }
    }

    /// <summary>Field number for the "PowerType" field.</summary>
    public const int PowerTypeFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.RPPowerType powerType_ = global::Calvetix.SYLEDOR.Device.RPPowerType.NoSet;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.RPPowerType PowerType {
      get { return powerType_; }
      set {
        powerType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RPConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RPConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PumpType != other.PumpType) return false;
      if (PowerType != other.PowerType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An enum that is still NoSet adds nothing to the hash, so a fresh instance hashes to 1.
      if (PumpType != global::Calvetix.SYLEDOR.Device.RPType.NoSet) hash ^= PumpType.GetHashCode();
      if (PowerType != global::Calvetix.SYLEDOR.Device.RPPowerType.NoSet) hash ^= PowerType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PumpType != global::Calvetix.SYLEDOR.Device.RPType.NoSet) {
        output.WriteRawTag(80);
        // The enum is written as its integer value in varint form, after the one-byte tag 80.
        output.WriteEnum((int) PumpType);
      }
      if (PowerType != global::Calvetix.SYLEDOR.Device.RPPowerType.NoSet) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) PowerType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PumpType != global::Calvetix.SYLEDOR.Device.RPType.NoSet) {
        // The one-byte tag for field 10 and the two-byte tag for field 20 mirror the raw tags in
        // WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PumpType);
      }
      if (PowerType != global::Calvetix.SYLEDOR.Device.RPPowerType.NoSet) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PowerType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RPConfiguration other) {
      if (other == null) {
        return;
      }
      // As with the other merge, NoSet in the source leaves the local value unchanged, so merging
      // cannot reset a pump setting.
      if (other.PumpType != global::Calvetix.SYLEDOR.Device.RPType.NoSet) {
        PumpType = other.PumpType;
      }
      if (other.PowerType != global::Calvetix.SYLEDOR.Device.RPPowerType.NoSet) {
        PowerType = other.PowerType;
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
            // The cast accepts any integer, so a number with no named member is kept as it is and
            // written back out unchanged.
            pumpType_ = (global::Calvetix.SYLEDOR.Device.RPType) input.ReadEnum();
            break;
          }
          case 160: {
            powerType_ = (global::Calvetix.SYLEDOR.Device.RPPowerType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
