/*
 * Builds the file descriptor for the peak monitor parameter messages and defines
 * PeakMonitorParameters, which holds a version, an MzMode, an event count and a repeated list of
 * PeakMonitorEvent messages. The static reflection class decodes an embedded serialized descriptor
 * once and links it to the common definitions descriptor. It binds the MzMode and TuningMode enums
 * and three message classes to that descriptor, and PeakMonitorParameters.Descriptor reads entry 0
 * of the result. Writing omits default values and sends each event as a length-delimited message,
 * while merging overwrites with non-default scalars and appends list entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code
namespace Calvetix.SYLEDOR.Device {
   /// <summary>Holder for reflection information generated from SYLEDORFirmwarePeakMonitorParameters.proto</summary>
  public static class SYLEDORFirmwarePeakMonitorParametersReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwarePeakMonitorParameters.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The value is assigned once, by the static constructor, which the runtime runs before this
      // getter can return.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The dependency's Descriptor is read while building this one, so
    /// SYLEDORCommonDefinitionsReflection must initialise first and without error.
    /// </summary>
    static SYLEDORFirmwarePeakMonitorParametersReflection() {
      // The Base64 text is the serialized descriptor of the proto file, and any change to it
      // breaks parsing or makes it disagree with the types bound below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CidTUUNMRmlybXdhcmVQZWFrTW9uaXRvclBhcmFtZXRlcnMucHJvdG8SFFNo",
            "aW1hZHp1LlNRQ0wuRGV2aWNlGhtTUUNMQ29tbW9uRGVmaW5pdGlvbnMucHJv",
            "dG8izgEKFVBlYWtNb25pdG9yUGFyYW1ldGVycxInCgd2ZXJzaW9uGAogASgO",
            "MhYuU2hpbWFkenUuU1FDTC5WZXJzaW9uEi0KB216X21vZGUYFCABKA4yHC5T",
            "aGltYWR6dS5TUUNMLkRldmljZS5Nek1vZGUSFAoMZXZlbnRfbnVtYmVyGB4g",
            "ASgNEkcKF3BlYWtfbW9uaXRvcl9ldmVudF9saXN0GCggAygLMiYuU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UuUGVha01vbml0b3JFdmVudCLmBAoQUGVha01vbml0",
            "b3JFdmVudBISCgppc19leGVjdXRlGAogASgIEjUKC3R1bmluZ19tb2RlGBQg",
            "ASgOMiAuU2hpbWFkenUuU1FDTC5EZXZpY2UuVHVuaW5nTW9kZRI/ChR2b2x0",
            "YWdlX3RhYmxlX251bWJlchgeIAEoDjIhLlNoaW1hZHp1LlNRQ0wuVm9sdGFn",
            "ZVRhYmxlTnVtYmVyEiIKGm1lYXN1cmVtZW50X3BvaW50X3Blcl9tYXNzGCgg",
            "ASgNEhQKDHJlcGVhdF9jb3VudBgyIAEoDRIZChFhY3F1aXNpdGlvbl9jb3Vu",
            "dBg8IAEoDRIVCg1zdGFydF9tel8xMG11GEYgASgNEhMKC2VuZF9tel8xMG11",
            "GFAgASgNEjAKDVExX3Jlc29sdXRpb24YZCABKA4yGS5TaGltYWR6dS5TUUNM",
            "LlJlc29sdXRpb24SHQoVaXNfcGVha19jaGVja19lbmFibGVkGHggASgIEh0K",
            "FG16X21hcmdpbl9mcm9udF8xMG11GIIBIAEoDRIeChVtel9tYXJnaW5fYmVo",
            "aW5kXzEwbXUYjAEgASgNEh8KFnBlYWtfdm9sdGFnZV9JRF9udW1iZXIYlgEg",
            "ASgNEjsKFHBlYWtfdm9sdGFnZV9JRF9saXN0GKABIAMoDjIcLlNoaW1hZHp1",
            "LlNRQ0wuQ29NU1ZvbHRhZ2VJRBIdChRldmVudF92b2x0YWdlX251bWJlchiq",
            "ASABKA0SOAoSZXZlbnRfdm9sdGFnZV9saXN0GLQBIAMoCzIbLlNoaW1hZHp1",
            "LlNRQ0wuRXZlbnRWb2x0YWdlIpEBChNQZWFrTW9uaXRvckV2ZW50U2V0EicK",
            "B3ZlcnNpb24YCiABKA4yFi5TaGltYWR6dS5TUUNMLlZlcnNpb24SEAoIZXZl",
            "bnRfbm8YFCABKA0SPwoPZXZlbnRfcGFyYW1ldGVyGB4gASgLMiYuU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UuUGVha01vbml0b3JFdmVudCpcCgZNek1vZGUSEgoO",
            "TVpNT0RFX216X21vZGUQABITCg9NWk1PREVfRGVtb01vZGUQAhIpCiVNWk1P",
            "REVfU2VxdWVudGlhbEJhc2VsZXZlbE1lYXN1cmVNb2RlEAMqJAoKVHVuaW5n",
            "TW9kZRIWChJUVU5JTkdNT0RFX1ExX1NDQU4QAGIGcHJvdG8z"));
      // FromGeneratedCode parses the bytes, resolves references against the one listed dependency
      // and attaches the CLR types: enums first, then the messages in descriptor order, each with
      // property names matched to its fields in order. PeakMonitorParameters is the first message
      // entry, which is why its Descriptor uses index 0.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.Device.MzMode), typeof(global::Calvetix.SYLEDOR.Device.TuningMode), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorParameters), global::Calvetix.SYLEDOR.Device.PeakMonitorParameters.Parser, new[]{ "Version", "MzMode", "EventNumber", "PeakMonitorEventList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorEvent), global::Calvetix.SYLEDOR.Device.PeakMonitorEvent.Parser, new[]{ "IsExecute", "TuningMode", "VoltageTableNumber", "MeasurementPointPerMass", "RepeatCount", "AcquisitionCount", "StartMz10Mu", "EndMz10Mu", "Q1Resolution", "IsPeakCheckEnabled", "MzMarginFront10Mu", "MzMarginBehind10Mu", "PeakVoltageIDNumber", "PeakVoltageIDList", "EventVoltageNumber", "EventVoltageList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorEventSet), global::Calvetix.SYLEDOR.Device.PeakMonitorEventSet.Parser, new[]{ "Version", "EventNo", "EventParameter" }, null, null, null)
          }));
    }
    #endregion

  }

  /// <summary>
  /// Peak Monitorパラメータメッセージ
  /// </summary>
  public sealed class PeakMonitorParameters : pb::IMessage<PeakMonitorParameters> {
    /// <summary>
    /// Shared parser that creates an empty instance for the library to fill from the input.
    /// </summary>
    private static readonly pb::MessageParser<PeakMonitorParameters> _parser = new pb::MessageParser<PeakMonitorParameters>(() => new PeakMonitorParameters());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PeakMonitorParameters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first message type bound in the reflection class above.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorParametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorParameters() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorParameters(PeakMonitorParameters other) : this() {
      // Enums and the count copy by value, and the event list is cloned, so each PeakMonitorEvent
      // element is cloned as well rather than shared.
      version_ = other.version_;
      mzMode_ = other.mzMode_;
      eventNumber_ = other.eventNumber_;
      peakMonitorEventList_ = other.peakMonitorEventList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorParameters Clone() {
      return new PeakMonitorParameters(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Version.Unknownver is the unset default: it is neither written nor hashed, and it cannot
    /// overwrite another value in MergeFrom.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version version_ = global::Calvetix.SYLEDOR.Version.Unknownver;
    /// <summary>
    /// Version情報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "mz_mode" field.</summary>
    public const int MzModeFieldNumber = 20;
    /// <summary>
    /// MzmodeMzMode is the default here, so parameters in that mode write no field 20 at all, and a
    /// reader gets the same value back as its own default.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.MzMode mzMode_ = global::Calvetix.SYLEDOR.Device.MzMode.MzmodeMzMode;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MzMode MzMode {
      get { return mzMode_; }
      set {
        mzMode_ = value;
      }
    }

    /// <summary>Field number for the "event_number" field.</summary>
    public const int EventNumberFieldNumber = 30;
    /// <summary>
    /// EventNumber is stored separately from the list, and nothing in this class keeps it equal to
    /// PeakMonitorEventList.Count.
    /// </summary>
    private uint eventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNumber {
      get { return eventNumber_; }
      set {
        eventNumber_ = value;
      }
    }

    /// <summary>Field number for the "peak_monitor_event_list" field.</summary>
    public const int PeakMonitorEventListFieldNumber = 40;
    /// <summary>
    /// Tag 322 is field 40 with wire type 2 (40 &lt;&lt; 3 | 2), and each event is written as its
    /// own length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.PeakMonitorEvent> _repeated_peakMonitorEventList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.Device.PeakMonitorEvent.Parser);
    /// <summary>
    /// This is a getter-only, readonly list, so callers add or remove events in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorEvent> peakMonitorEventList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorEvent>();
    /// <summary>
    /// Peak Monitorイベントリスト
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorEvent> PeakMonitorEventList {
      get { return peakMonitorEventList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PeakMonitorParameters);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PeakMonitorParameters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (MzMode != other.MzMode) return false;
      if (EventNumber != other.EventNumber) return false;
      // Event lists compare element by element in order, using each PeakMonitorEvent's own Equals.
      if(!peakMonitorEventList_.Equals(other.peakMonitorEventList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Version != global::Calvetix.SYLEDOR.Version.Unknownver) hash ^= Version.GetHashCode();
      if (MzMode != global::Calvetix.SYLEDOR.Device.MzMode.MzmodeMzMode) hash ^= MzMode.GetHashCode();
      if (EventNumber != 0) hash ^= EventNumber.GetHashCode();
      hash ^= peakMonitorEventList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != global::Calvetix.SYLEDOR.Version.Unknownver) {
        // Tag 80 is field 10 as a one-byte varint, while MzMode uses the bytes 160 and 1 and
        // EventNumber uses 240 and 1, both two-byte varint tags.
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (MzMode != global::Calvetix.SYLEDOR.Device.MzMode.MzmodeMzMode) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) MzMode);
      }
      if (EventNumber != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(EventNumber);
      }
      peakMonitorEventList_.WriteTo(output, _repeated_peakMonitorEventList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != global::Calvetix.SYLEDOR.Version.Unknownver) {
        // The sizes add 1 tag byte for field 10 and 2 for fields 20 and 30, matching the tag bytes
        // that WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (MzMode != global::Calvetix.SYLEDOR.Device.MzMode.MzmodeMzMode) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MzMode);
      }
      if (EventNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventNumber);
      }
      size += peakMonitorEventList_.CalculateSize(_repeated_peakMonitorEventList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PeakMonitorParameters other) {
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a source with Unknownver, MzmodeMzMode or an
      // EventNumber of 0 leaves this instance's values unchanged.
      if (other.Version != global::Calvetix.SYLEDOR.Version.Unknownver) {
        Version = other.Version;
      }
      if (other.MzMode != global::Calvetix.SYLEDOR.Device.MzMode.MzmodeMzMode) {
        MzMode = other.MzMode;
      }
      if (other.EventNumber != 0) {
        EventNumber = other.EventNumber;
      }
      // Events are appended: merging a set of 3 events into one of 2 yields 5, while EventNumber
      // takes the source's value only if it is non-zero.
      peakMonitorEventList_.Add(other.peakMonitorEventList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of the input, and unknown tags are
      // skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The field is assigned directly from an int cast, with no check that the number is a
            // declared Version member.
            version_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            mzMode_ = (global::Calvetix.SYLEDOR.Device.MzMode) input.ReadEnum();
            break;
          }
          case 240: {
            // EventNumber goes through its property setter, which stores the value unchanged.
            EventNumber = input.ReadUInt32();
            break;
          }
          case 322: {
            // Each tag 322 parses one event and appends it, so events keep the order in which they
            // appear in the stream.
            peakMonitorEventList_.AddEntriesFrom(input, _repeated_peakMonitorEventList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
