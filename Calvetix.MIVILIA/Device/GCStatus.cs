/*
 * Holds one status snapshot of a GC unit as a protobuf message and converts it to and from the
 * protobuf wire format. Callers read or set the properties, and WriteTo then serializes them.
 * CalculateSize gives the exact byte count that WriteTo will emit, so the two must stay in step
 * field by field. Parsing goes through Parser or MergeFrom(CodedInputStream), which dispatches on
 * each tag, while MergeFrom(GCStatus) overlays another instance. Scalars left at their default
 * (zero, false or empty string) are not written, hashed or merged, so a default value and an
 * absent field cannot be told apart.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  ///  GC装置
  /// </summary>
  public sealed class GCStatus : pb::IMessage<GCStatus> {
    /// <summary>
    /// Backs Parser; each parse starts from a fresh instance made by this factory and fills it
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<GCStatus> _parser = new pb::MessageParser<GCStatus>(() => new GCStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GCStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes this message's descriptor by position 26 in the containing file descriptor's message
      // list; the index must match where this message sits in that list, or reflection-based code
      // such as ToString would describe the wrong type.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCStatus() {
    }

    /// <summary>
    /// Copy constructor behind Clone: scalars and strings are assigned directly, since strings are
    /// immutable, while the two repeated lists are cloned so that changing the copy's lists leaves
    /// the original's untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCStatus(GCStatus other) : this() {
      connectionStatus_ = other.connectionStatus_;
      gcModel_ = other.gcModel_;
      gcSerialNumber_ = other.gcSerialNumber_;
      gcIpAddress_ = other.gcIpAddress_;
      gcCommunicationErrorCount_ = other.gcCommunicationErrorCount_;
      gcLineNumber_ = other.gcLineNumber_;
      gcCarrierLineNumber_ = other.gcCarrierLineNumber_;
      isCarrierGasFlowReady_ = other.isCarrierGasFlowReady_;
      isCarrierGasFlowError_ = other.isCarrierGasFlowError_;
      isH2StatusLeak_ = other.isH2StatusLeak_;
      gcMonitorCode_ = other.gcMonitorCode_.Clone();
      gcMonitorValue_ = other.gcMonitorValue_.Clone();
      columnTemperature_ = other.columnTemperature_;
      vaporizingChamberTemperature_ = other.vaporizingChamberTemperature_;
      gcCarrierGas_ = other.gcCarrierGas_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCStatus Clone() {
      return new GCStatus(this);
    }

    /// <summary>Field number for the "ConnectionStatus" field.</summary>
    public const int ConnectionStatusFieldNumber = 10;
    /// <summary>
    /// Starts at enum value 0, which is also the value WriteTo, CalculateSize and MergeFrom treat
    /// as absent.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT connectionStatus_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT ConnectionStatus {
      get { return connectionStatus_; }
      set {
        connectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "GcModel" field.</summary>
    public const int GcModelFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.GCModel gcModel_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.GCModel GcModel {
      get { return gcModel_; }
      set {
        gcModel_ = value;
      }
    }

    /// <summary>Field number for the "GcSerialNumber" field.</summary>
    public const int GcSerialNumberFieldNumber = 30;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks elsewhere can run on a new
    /// instance.
    /// </summary>
    private string gcSerialNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GcSerialNumber {
      get { return gcSerialNumber_; }
      set {
        // Rejects null with an exception, so the field is never null and the Length checks in
        // WriteTo, CalculateSize and GetHashCode cannot fail; an empty string clears it instead.
        gcSerialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "GcIpAddress" field.</summary>
    public const int GcIpAddressFieldNumber = 40;
    private string gcIpAddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GcIpAddress {
      get { return gcIpAddress_; }
      set {
        gcIpAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "GcCommunicationErrorCount" field.</summary>
    public const int GcCommunicationErrorCountFieldNumber = 50;
    /// <summary>
    /// Varint-encoded on the wire, so small counts take fewer bytes; zero is the default and is not
    /// written.
    /// </summary>
    private uint gcCommunicationErrorCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GcCommunicationErrorCount {
      get { return gcCommunicationErrorCount_; }
      set {
        gcCommunicationErrorCount_ = value;
      }
    }

    /// <summary>Field number for the "GcLineNumber" field.</summary>
    public const int GcLineNumberFieldNumber = 60;
    private uint gcLineNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GcLineNumber {
      get { return gcLineNumber_; }
      set {
        gcLineNumber_ = value;
      }
    }

    /// <summary>Field number for the "GcCarrierLineNumber" field.</summary>
    public const int GcCarrierLineNumberFieldNumber = 70;
    private uint gcCarrierLineNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GcCarrierLineNumber {
      get { return gcCarrierLineNumber_; }
      set {
        gcCarrierLineNumber_ = value;
      }
    }

    /// <summary>Field number for the "IsCarrierGasFlowReady" field.</summary>
    public const int IsCarrierGasFlowReadyFieldNumber = 80;
    private bool isCarrierGasFlowReady_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCarrierGasFlowReady {
      get { return isCarrierGasFlowReady_; }
      set {
        isCarrierGasFlowReady_ = value;
      }
    }

    /// <summary>Field number for the "IsCarrierGasFlowError" field.</summary>
    public const int IsCarrierGasFlowErrorFieldNumber = 90;
    private bool isCarrierGasFlowError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCarrierGasFlowError {
      get { return isCarrierGasFlowError_; }
      set {
        isCarrierGasFlowError_ = value;
      }
    }

    /// <summary>Field number for the "IsH2StatusLeak" field.</summary>
    public const int IsH2StatusLeakFieldNumber = 100;
    private bool isH2StatusLeak_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsH2StatusLeak {
      get { return isH2StatusLeak_; }
      set {
        isH2StatusLeak_ = value;
      }
    }

    /// <summary>Field number for the "GcMonitorCode" field.</summary>
    public const int GcMonitorCodeFieldNumber = 110;
    /// <summary>
    /// Tag 882 is field 110 with wire type 2 (110*8+2), so each string is written as its own
    /// length-delimited entry rather than packed together.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_gcMonitorCode_codec
        = pb::FieldCodec.ForString(882);
    /// <summary>
    /// Readonly and exposed without a setter: callers change the contents through the list itself,
    /// and MergeFrom appends to it rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<string> gcMonitorCode_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> GcMonitorCode {
      get { return gcMonitorCode_; }
    }

    /// <summary>Field number for the "GcMonitorValue" field.</summary>
    public const int GcMonitorValueFieldNumber = 120;
    /// <summary>
    /// Built with tag 962 (field 120, wire type 2), so WriteTo emits all values as one packed
    /// length-delimited block of 4-byte floats; parsing also accepts unpacked values under tag 965.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_gcMonitorValue_codec
        = pb::FieldCodec.ForFloat(962);
    private readonly pbc::RepeatedField<float> gcMonitorValue_ = new pbc::RepeatedField<float>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<float> GcMonitorValue {
      get { return gcMonitorValue_; }
    }

    /// <summary>Field number for the "ColumnTemperature" field.</summary>
    public const int ColumnTemperatureFieldNumber = 130;
    private float columnTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ColumnTemperature {
      get { return columnTemperature_; }
      set {
        columnTemperature_ = value;
      }
    }

    /// <summary>Field number for the "VaporizingChamberTemperature" field.</summary>
    public const int VaporizingChamberTemperatureFieldNumber = 140;
    private float vaporizingChamberTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float VaporizingChamberTemperature {
      get { return vaporizingChamberTemperature_; }
      set {
        vaporizingChamberTemperature_ = value;
      }
    }

    /// <summary>Field number for the "GcCarrierGas" field.</summary>
    public const int GcCarrierGasFieldNumber = 150;
    /// <summary>
    /// Enum default 0 marks the field as unset for serialization, like the other enum fields.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.GCCarrierGasType gcCarrierGas_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.GCCarrierGasType GcCarrierGas {
      get { return gcCarrierGas_; }
      set {
        gcCarrierGas_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not a GCStatus into null, which the typed overload
      // answers with false.
      return Equals(other as GCStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GCStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field in field-number order and returns at the first difference; the
      // repeated lists are compared element by element in order.
      if (ConnectionStatus != other.ConnectionStatus) return false;
      if (GcModel != other.GcModel) return false;
      if (GcSerialNumber != other.GcSerialNumber) return false;
      if (GcIpAddress != other.GcIpAddress) return false;
      if (GcCommunicationErrorCount != other.GcCommunicationErrorCount) return false;
      if (GcLineNumber != other.GcLineNumber) return false;
      if (GcCarrierLineNumber != other.GcCarrierLineNumber) return false;
      if (IsCarrierGasFlowReady != other.IsCarrierGasFlowReady) return false;
      if (IsCarrierGasFlowError != other.IsCarrierGasFlowError) return false;
      if (IsH2StatusLeak != other.IsH2StatusLeak) return false;
      if(!gcMonitorCode_.Equals(other.gcMonitorCode_)) return false;
      if(!gcMonitorValue_.Equals(other.gcMonitorValue_)) return false;
      if (ColumnTemperature != other.ColumnTemperature) return false;
      if (VaporizingChamberTemperature != other.VaporizingChamberTemperature) return false;
      if (GcCarrierGas != other.GcCarrierGas) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each scalar that is not at its default; the repeated
      // lists are always mixed in, and their contents decide their hash. XOR ignores order, so
      // equal messages produce equal hashes.
      int hash = 1;
      if (ConnectionStatus != 0) hash ^= ConnectionStatus.GetHashCode();
      if (GcModel != 0) hash ^= GcModel.GetHashCode();
      if (GcSerialNumber.Length != 0) hash ^= GcSerialNumber.GetHashCode();
      if (GcIpAddress.Length != 0) hash ^= GcIpAddress.GetHashCode();
      if (GcCommunicationErrorCount != 0) hash ^= GcCommunicationErrorCount.GetHashCode();
      if (GcLineNumber != 0) hash ^= GcLineNumber.GetHashCode();
      if (GcCarrierLineNumber != 0) hash ^= GcCarrierLineNumber.GetHashCode();
      if (IsCarrierGasFlowReady != false) hash ^= IsCarrierGasFlowReady.GetHashCode();
      if (IsCarrierGasFlowError != false) hash ^= IsCarrierGasFlowError.GetHashCode();
      if (IsH2StatusLeak != false) hash ^= IsH2StatusLeak.GetHashCode();
      hash ^= gcMonitorCode_.GetHashCode();
      hash ^= gcMonitorValue_.GetHashCode();
      if (ColumnTemperature != 0F) hash ^= ColumnTemperature.GetHashCode();
      if (VaporizingChamberTemperature != 0F) hash ^= VaporizingChamberTemperature.GetHashCode();
      if (GcCarrierGas != 0) hash ^= GcCarrierGas.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics and logging, not for wire use.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as a precomputed tag followed by its
    /// value. A tag is the field number times 8 plus the wire type, emitted as a varint. GcModel is
    /// field 20 with varint type 0, so 20*8+0 = 160, which takes two bytes, 160 and 1. Every branch
    /// here must be mirrored in CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConnectionStatus != 0) {
        // Field 10 with wire type 0 gives tag 80, small enough for a single byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) ConnectionStatus);
      }
      if (GcModel != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) GcModel);
      }
      if (GcSerialNumber.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(GcSerialNumber);
      }
      if (GcIpAddress.Length != 0) {
        // Field 40 with type 2: 40*8+2 = 322, whose varint bytes are 194 (the low seven bits, 66,
        // plus the continuation bit 128) and 2.
        output.WriteRawTag(194, 2);
        output.WriteString(GcIpAddress);
      }
      if (GcCommunicationErrorCount != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(GcCommunicationErrorCount);
      }
      if (GcLineNumber != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(GcLineNumber);
      }
      if (GcCarrierLineNumber != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(GcCarrierLineNumber);
      }
      if (IsCarrierGasFlowReady != false) {
        output.WriteRawTag(128, 5);
        output.WriteBool(IsCarrierGasFlowReady);
      }
      if (IsCarrierGasFlowError != false) {
        output.WriteRawTag(208, 5);
        output.WriteBool(IsCarrierGasFlowError);
      }
      if (IsH2StatusLeak != false) {
        output.WriteRawTag(160, 6);
        output.WriteBool(IsH2StatusLeak);
      }
      // Repeated fields are written through their codecs; an empty list writes nothing.
      gcMonitorCode_.WriteTo(output, _repeated_gcMonitorCode_codec);
      gcMonitorValue_.WriteTo(output, _repeated_gcMonitorValue_codec);
      // A value of 0F is skipped, and so is -0F, because it compares equal to 0F.
      if (ColumnTemperature != 0F) {
        // Field 130 with wire type 5 (fixed 32-bit): 130*8+5 = 1045, varint bytes 149 and 8,
        // followed by exactly four value bytes.
        output.WriteRawTag(149, 8);
        output.WriteFloat(ColumnTemperature);
      }
      if (VaporizingChamberTemperature != 0F) {
        output.WriteRawTag(229, 8);
        output.WriteFloat(VaporizingChamberTemperature);
      }
      if (GcCarrierGas != 0) {
        // Field 150 with wire type 0: 150*8 = 1200, varint bytes 176 and 9.
        output.WriteRawTag(176, 9);
        output.WriteEnum((int) GcCarrierGas);
      }
    }

    /// <summary>
    /// For each field WriteTo would emit, adds the tag's byte count plus the encoded value's size,
    /// and must total exactly what WriteTo produces; callers can use it to size buffers or length
    /// prefixes before writing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConnectionStatus != 0) {
        // Tag 80 fits in one byte, hence the 1; every later tag is at least 128 and needs 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionStatus);
      }
      if (GcModel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) GcModel);
      }
      if (GcSerialNumber.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix: a 10-character ASCII
        // serial number gives 1 + 10 = 11, so 13 bytes with the tag.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(GcSerialNumber);
      }
      if (GcIpAddress.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(GcIpAddress);
      }
      if (GcCommunicationErrorCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(GcCommunicationErrorCount);
      }
      if (GcLineNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(GcLineNumber);
      }
      if (GcCarrierLineNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(GcCarrierLineNumber);
      }
      if (IsCarrierGasFlowReady != false) {
        // Two tag bytes plus one byte for the value true.
        size += 2 + 1;
      }
      if (IsCarrierGasFlowError != false) {
        size += 2 + 1;
      }
      if (IsH2StatusLeak != false) {
        size += 2 + 1;
      }
      size += gcMonitorCode_.CalculateSize(_repeated_gcMonitorCode_codec);
      size += gcMonitorValue_.CalculateSize(_repeated_gcMonitorValue_codec);
      if (ColumnTemperature != 0F) {
        // Two tag bytes plus a fixed four-byte float, whatever the value.
        size += 2 + 4;
      }
      if (VaporizingChamberTemperature != 0F) {
        size += 2 + 4;
      }
      if (GcCarrierGas != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) GcCarrierGas);
      }
      return size;
    }

    /// <summary>
    /// Overlays another instance onto this one. Each scalar in other that is not at its default
    /// overwrites the local value, while defaults in other leave the local value as it was, so a
    /// merge cannot reset a field to zero, false or empty. A null argument is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GCStatus other) {
      if (other == null) {
        return;
      }
      if (other.ConnectionStatus != 0) {
        ConnectionStatus = other.ConnectionStatus;
      }
      if (other.GcModel != 0) {
        GcModel = other.GcModel;
      }
      if (other.GcSerialNumber.Length != 0) {
        GcSerialNumber = other.GcSerialNumber;
      }
      if (other.GcIpAddress.Length != 0) {
        GcIpAddress = other.GcIpAddress;
      }
      if (other.GcCommunicationErrorCount != 0) {
        GcCommunicationErrorCount = other.GcCommunicationErrorCount;
      }
      if (other.GcLineNumber != 0) {
        GcLineNumber = other.GcLineNumber;
      }
      if (other.GcCarrierLineNumber != 0) {
        GcCarrierLineNumber = other.GcCarrierLineNumber;
      }
      if (other.IsCarrierGasFlowReady != false) {
        IsCarrierGasFlowReady = other.IsCarrierGasFlowReady;
      }
      if (other.IsCarrierGasFlowError != false) {
        IsCarrierGasFlowError = other.IsCarrierGasFlowError;
      }
      if (other.IsH2StatusLeak != false) {
        IsH2StatusLeak = other.IsH2StatusLeak;
      }
      // Repeated fields are appended, not replaced: merging a message with two codes into one with
      // three leaves five.
      gcMonitorCode_.Add(other.gcMonitorCode_);
      gcMonitorValue_.Add(other.gcMonitorValue_);
      if (other.ColumnTemperature != 0F) {
        ColumnTemperature = other.ColumnTemperature;
      }
      if (other.VaporizingChamberTemperature != 0F) {
        VaporizingChamberTemperature = other.VaporizingChamberTemperature;
      }
      if (other.GcCarrierGas != 0) {
        GcCarrierGas = other.GcCarrierGas;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input and fills fields by tag. A field that
    /// appears twice keeps the last value read, and unknown tags are skipped and not kept, so
    /// serializing again drops them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The raw integer is cast without a range check, so a number with no named enum member
            // is stored as it is and written back unchanged.
            connectionStatus_ = (global::Calvetix.MIVILIA.Device.ConnectionStatusMSNT) input.ReadEnum();
            break;
          }
          case 160: {
            gcModel_ = (global::Calvetix.MIVILIA.Device.GCModel) input.ReadEnum();
            break;
          }
          case 242: {
            // Goes through the setter; ReadString returns a string, so the null check passes.
            GcSerialNumber = input.ReadString();
            break;
          }
          case 322: {
            GcIpAddress = input.ReadString();
            break;
          }
          case 400: {
            GcCommunicationErrorCount = input.ReadUInt32();
            break;
          }
          case 480: {
            GcLineNumber = input.ReadUInt32();
            break;
          }
          case 560: {
            GcCarrierLineNumber = input.ReadUInt32();
            break;
          }
          case 640: {
            IsCarrierGasFlowReady = input.ReadBool();
            break;
          }
          case 720: {
            IsCarrierGasFlowError = input.ReadBool();
            break;
          }
          case 800: {
            IsH2StatusLeak = input.ReadBool();
            break;
          }
          case 882: {
            gcMonitorCode_.AddEntriesFrom(input, _repeated_gcMonitorCode_codec);
            break;
          }
          // 962 is the packed form (one length-delimited block) and 965 a single fixed32 value
          // (120*8+5); AddEntriesFrom handles both, so either encoding of field 120 parses.
          case 962:
          case 965: {
            gcMonitorValue_.AddEntriesFrom(input, _repeated_gcMonitorValue_codec);
            break;
          }
          // 1045 is field 130 as fixed32, matching the 149 and 8 tag bytes used in WriteTo.
          case 1045: {
            ColumnTemperature = input.ReadFloat();
            break;
          }
          case 1125: {
            VaporizingChamberTemperature = input.ReadFloat();
            break;
          }
          // 1200 is field 150 with wire type 0; its varint bytes are the 176 and 9 used in
          // WriteTo.
          case 1200: {
            gcCarrierGas_ = (global::Calvetix.MIVILIA.Device.GCCarrierGasType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
