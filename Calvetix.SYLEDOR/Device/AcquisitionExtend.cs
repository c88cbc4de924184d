/*
 * Holds two unsigned counters, an event number and an extend time in milliseconds, and converts
 * them to and from the protobuf wire format. WriteTo and CalculateSize skip zero fields, so a new
 * instance serializes to no bytes at all. Parsing goes through Parser, which creates an empty
 * instance and fills it with MergeFrom(CodedInputStream). Equality, hashing and cloning all work
 * on the same two fields.
 */
namespace Calvetix.SYLEDOR.Device {
  
  public sealed class AcquisitionExtend : Google.Protobuf.IMessage<AcquisitionExtend> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<AcquisitionExtend> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AcquisitionExtend> _parser = new Google.Protobuf.MessageParser<AcquisitionExtend>(() => new AcquisitionExtend());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 0 selects the first message of that file descriptor, which reflection-based code
      // such as JsonFormatter uses to describe this type.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionExtendReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionExtend() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionExtend(AcquisitionExtend other) : this() {
      // Both fields are uint values, so the copy shares nothing with the source and later edits to
      // one do not reach the other.
      eventNumber_ = other.eventNumber_;
      extendTimeMsec_ = other.extendTimeMsec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionExtend Clone() {
      return new AcquisitionExtend(this);
    }

    /// <summary>Field number for the "event_number" field.</summary>
    public const int EventNumberFieldNumber = 10;
    private uint eventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNumber {
      get { return eventNumber_; }
      set {
        eventNumber_ = value;
      }
    }

    /// <summary>Field number for the "extend_time_msec" field.</summary>
    public const int ExtendTimeMsecFieldNumber = 30;
    private uint extendTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ExtendTimeMsec {
      get { return extendTimeMsec_; }
      set {
        extendTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AcquisitionExtend);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionExtend other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventNumber != other.EventNumber) return false;
      if (ExtendTimeMsec != other.ExtendTimeMsec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // uint.GetHashCode returns the value's bits as an int, and zero fields are skipped, so an
      // empty message hashes to 1. Because the parts are XORed, EventNumber 5 with ExtendTimeMsec
      // 5 also gives 1 ^ 5 ^ 5 = 1.
      if (EventNumber != 0) hash ^= EventNumber.GetHashCode();
      if (ExtendTimeMsec != 0) hash ^= ExtendTimeMsec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (EventNumber != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EventNumber);
      }
      if (ExtendTimeMsec != 0) {
        // Field 30 gives tag 30 << 3 = 240, which exceeds 127 and so takes two varint bytes: 240
        // with the continuation bit set, then 240 >> 7 = 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(ExtendTimeMsec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventNumber != 0) {
        // The tag lengths must match WriteTo: one byte for field 10 and two for field 30, plus the
        // value's varint length. For example, an EventNumber of 100 adds 1 + 1 = 2 bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(EventNumber);
      }
      if (ExtendTimeMsec != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(ExtendTimeMsec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionExtend other) {
      if (other == null) {
        return;
      }
      // A zero in other counts as unset, so it never overwrites a value here; merging can set
      // fields but cannot clear them.
      if (other.EventNumber != 0) {
        EventNumber = other.EventNumber;
      }
      if (other.ExtendTimeMsec != 0) {
        ExtendTimeMsec = other.ExtendTimeMsec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Tags are compared as whole
      // decoded numbers, so field 30 arrives as 240 rather than as its two raw bytes.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so fields this type does not define are
            // lost if the message is written out again.
            input.SkipLastField();
            break;
          case 80: {
            EventNumber = input.ReadUInt32();
            break;
          }
          case 240: {
            ExtendTimeMsec = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }
}
