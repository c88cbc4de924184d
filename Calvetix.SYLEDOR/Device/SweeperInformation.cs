/*
 * Holds one sweeper's settings, a flag, a number, three parallel-looking repeated lists of
 * CoMSVoltageID values and floats, and two microsecond-named uint timings, and reads and writes
 * them in the Protocol Buffers wire format. WriteTo emits fields in rising field-number order,
 * leaves out false or zero scalars and writes each list packed, and CalculateSize mirrors those
 * rules term by term. Reading goes through Parser and MergeFrom(CodedInputStream), which accept
 * either packed or unpacked forms for every list. MergeFrom(SweeperInformation) overlays only the
 * scalars that are set in the source and appends its lists. Nothing in this class ties the three
 * list lengths together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed class SweeperInformation : pb::IMessage<SweeperInformation> {
    /// <summary>
    /// One static parser serves all callers; each parse starts from a new, empty instance.
    /// </summary>
    private static readonly pb::MessageParser<SweeperInformation> _parser = new pb::MessageParser<SweeperInformation>(() => new SweeperInformation());
    /// <summary>
    /// Each list is readonly and owned by this instance; callers edit its contents through the
    /// getters but cannot swap it out.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID> voltageIdList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID>();
    private readonly pbc::RepeatedField<float> voltagePositiveList_ = new pbc::RepeatedField<float>();
    private readonly pbc::RepeatedField<float> voltageNegativeList_ = new pbc::RepeatedField<float>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SweeperInformation> Parser { get { return _parser; } }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Found by index in the descriptor's message list, so it relies on that list's order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SweeperInformation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SweeperInformation(SweeperInformation other) : this() {
      isEnabled_ = other.isEnabled_;
      number_ = other.number_;
      // Each list is cloned so the new instance gets its own copies; the scalars are plain value
      // copies.
      voltageIdList_ = other.voltageIdList_.Clone();
      voltagePositiveList_ = other.voltagePositiveList_.Clone();
      voltageNegativeList_ = other.voltageNegativeList_.Clone();
      pulseOutputStartTimeUsec_ = other.pulseOutputStartTimeUsec_;
      pulseOutputWidthUsec_ = other.pulseOutputWidthUsec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SweeperInformation Clone() {
      return new SweeperInformation(this);
    }

    /// <summary>Field number for the "isEnabled" field.</summary>
    public const int IsEnabledFieldNumber = 10;
    /// <summary>
    /// False is the default and is never written, so a false flag and an absent flag read back the
    /// same.
    /// </summary>
    private bool isEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsEnabled {
      get { return isEnabled_; }
      set {
        isEnabled_ = value;
      }
    }

    /// <summary>Field number for the "number" field.</summary>
    public const int NumberFieldNumber = 20;
    private uint number_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Number {
      get { return number_; }
      set {
        number_ = value;
      }
    }

    /// <summary>Field number for the "voltageIdList" field.</summary>
    public const int VoltageIdListFieldNumber = 30;
    /// <summary>
    /// 242 is field 30 shifted left by three plus wire type 2, so the values are written packed.
    /// The casts turn each value into an int on write and back into CoMSVoltageID on read; a C#
    /// enum cast accepts any int, so numbers with no named member are kept as they are.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.CoMSVoltageID> _repeated_voltageIdList_codec
        = pb::FieldCodec.ForEnum(242, x => (int) x, x => (global::Calvetix.SYLEDOR.CoMSVoltageID) x);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID> VoltageIdList {
      get { return voltageIdList_; }
    }

    /// <summary>Field number for the "voltagePositiveList" field.</summary>
    public const int VoltagePositiveListFieldNumber = 40;
    /// <summary>
    /// 322 is field 40 shifted left by three plus wire type 2 (packed); each float takes four bytes
    /// inside the block.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_voltagePositiveList_codec
        = pb::FieldCodec.ForFloat(322);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<float> VoltagePositiveList {
      get { return voltagePositiveList_; }
    }

    /// <summary>Field number for the "voltageNegativeList" field.</summary>
    public const int VoltageNegativeListFieldNumber = 50;
    /// <summary>
    /// 402 is field 50 shifted left by three plus wire type 2, packed just like the positive list.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_voltageNegativeList_codec
        = pb::FieldCodec.ForFloat(402);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<float> VoltageNegativeList {
      get { return voltageNegativeList_; }
    }

    /// <summary>Field number for the "pulseOutputStartTimeUsec" field.</summary>
    public const int PulseOutputStartTimeUsecFieldNumber = 60;
    /// <summary>
    /// Zero counts as unset and is never written, so a start time of 0 cannot be told apart from a
    /// missing one.
    /// </summary>
    private uint pulseOutputStartTimeUsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PulseOutputStartTimeUsec {
      get { return pulseOutputStartTimeUsec_; }
      set {
        pulseOutputStartTimeUsec_ = value;
      }
    }

    /// <summary>Field number for the "pulseOutputWidthUsec" field.</summary>
    public const int PulseOutputWidthUsecFieldNumber = 70;
    private uint pulseOutputWidthUsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PulseOutputWidthUsec {
      get { return pulseOutputWidthUsec_; }
      set {
        pulseOutputWidthUsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An object of any other type becomes null through "as" and so compares as not equal.
      return Equals(other as SweeperInformation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SweeperInformation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsEnabled != other.IsEnabled) return false;
      if (Number != other.Number) return false;
      // Each list is compared element by element in order; for floats this is value equality per
      // element.
      if(!voltageIdList_.Equals(other.voltageIdList_)) return false;
      if(!voltagePositiveList_.Equals(other.voltagePositiveList_)) return false;
      if(!voltageNegativeList_.Equals(other.voltageNegativeList_)) return false;
      if (PulseOutputStartTimeUsec != other.PulseOutputStartTimeUsec) return false;
      if (PulseOutputWidthUsec != other.PulseOutputWidthUsec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default scalars are left out of the hash, matching their absence on the wire; an
      // all-default message hashes to 1.
      if (IsEnabled != false) hash ^= IsEnabled.GetHashCode();
      if (Number != 0) hash ^= Number.GetHashCode();
      hash ^= voltageIdList_.GetHashCode();
      hash ^= voltagePositiveList_.GetHashCode();
      hash ^= voltageNegativeList_.GetHashCode();
      if (PulseOutputStartTimeUsec != 0) hash ^= PulseOutputStartTimeUsec.GetHashCode();
      if (PulseOutputWidthUsec != 0) hash ^= PulseOutputWidthUsec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // 80 is field 10 with wire type 0, one byte, followed by a one-byte bool.
      if (IsEnabled != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsEnabled);
      }
      if (Number != 0) {
        // Tag 160 (field 20, wire type 0) needs two varint bytes: 160 & 127 = 32, with the high
        // bit set gives 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Number);
      }
      // An empty list writes nothing; a non-empty one writes its tag, then its byte length, then
      // the values.
      voltageIdList_.WriteTo(output, _repeated_voltageIdList_codec);
      // Three floats take the two-byte tag 322 (194, 2), one length byte holding 12, and 12 data
      // bytes: 15 bytes in all.
      voltagePositiveList_.WriteTo(output, _repeated_voltagePositiveList_codec);
      voltageNegativeList_.WriteTo(output, _repeated_voltageNegativeList_codec);
      if (PulseOutputStartTimeUsec != 0) {
        // Tag 480 (field 60, wire type 0): 480 & 127 = 96, with the high bit set gives 224, then
        // 480 >> 7 = 3.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(PulseOutputStartTimeUsec);
      }
      if (PulseOutputWidthUsec != 0) {
        // Tag 560 (field 70, wire type 0): 560 & 127 = 48, with the high bit set gives 176, then
        // 560 >> 7 = 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(PulseOutputWidthUsec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsEnabled != false) {
        // One tag byte for 80 plus one byte for the bool.
        size += 1 + 1;
      }
      if (Number != 0) {
        // Two tag bytes because tag 160 exceeds 127, plus the varint length of the value.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Number);
      }
      // Each list reports its own packed size, tag and length prefix included, and zero when it is
      // empty.
      size += voltageIdList_.CalculateSize(_repeated_voltageIdList_codec);
      size += voltagePositiveList_.CalculateSize(_repeated_voltagePositiveList_codec);
      size += voltageNegativeList_.CalculateSize(_repeated_voltageNegativeList_codec);
      if (PulseOutputStartTimeUsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PulseOutputStartTimeUsec);
      }
      if (PulseOutputWidthUsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PulseOutputWidthUsec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SweeperInformation other) {
      if (other == null) {
        return;
      }
      // Only set scalars are copied, so a merge can turn IsEnabled on but never turn it off.
      if (other.IsEnabled != false) {
        IsEnabled = other.IsEnabled;
      }
      if (other.Number != 0) {
        Number = other.Number;
      }
      // Each list is appended to, not replaced, so merging the same source twice doubles its
      // entries.
      voltageIdList_.Add(other.voltageIdList_);
      voltagePositiveList_.Add(other.voltagePositiveList_);
      voltageNegativeList_.Add(other.voltageNegativeList_);
      if (other.PulseOutputStartTimeUsec != 0) {
        PulseOutputStartTimeUsec = other.PulseOutputStartTimeUsec;
      }
      if (other.PulseOutputWidthUsec != 0) {
        PulseOutputWidthUsec = other.PulseOutputWidthUsec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped and not kept anywhere, so they are lost if the
            // message is written again.
            input.SkipLastField();
            break;
          case 80: {
            IsEnabled = input.ReadBool();
            break;
          }
          case 160: {
            Number = input.ReadUInt32();
            break;
          }
          // 240 is one unpacked varint and 242 the packed block; AddEntriesFrom handles both
          // forms.
          case 240:
          case 242: {
            voltageIdList_.AddEntriesFrom(input, _repeated_voltageIdList_codec);
            break;
          }
          // 325 is field 40 with wire type 5, a single unpacked four-byte float; 322 is the packed
          // block.
          case 322:
          case 325: {
            voltagePositiveList_.AddEntriesFrom(input, _repeated_voltagePositiveList_codec);
            break;
          }
          // 405 is one unpacked four-byte float for field 50 and 402 the packed block.
          case 402:
          case 405: {
            voltageNegativeList_.AddEntriesFrom(input, _repeated_voltageNegativeList_codec);
            break;
          }
          // 480 is field 60 shifted left by three with wire type 0.
          case 480: {
            PulseOutputStartTimeUsec = input.ReadUInt32();
            break;
          }
          // 560 is field 70 shifted left by three with wire type 0.
          case 560: {
            PulseOutputWidthUsec = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
