/*
 * Defines the QTFLInstrumentErrorStatus protobuf message and six nested message types. The outer
 * message has fourteen optional sub-message slots, and every nested type is a fixed set of boolean
 * flags. Each sub-message reference stays null until it is assigned, parsed or merged, and only
 * non-null slots are written. Parsing runs from Parser to a new empty instance and then
 * MergeFrom(CodedInputStream), which switches on each wire tag and hands the sub-message's bytes
 * to that type's own MergeFrom. WriteTo and CalculateSize walk the same fields in ascending
 * field-number order and must agree byte for byte. Clone and the copy constructors deep-copy, so a
 * clone shares no sub-message with its source.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(), nq}")]
  public sealed partial class QTFLInstrumentErrorStatus : pb::IMessage<QTFLInstrumentErrorStatus>
      , global::System.IEquatable<QTFLInstrumentErrorStatus> {
    /// <summary>
    /// One parser instance is shared by every caller. Its factory lambda gives each parse a
    /// brand-new empty message, so two parses never share sub-messages and the parser holds no
    /// per-message state.
    /// </summary>
    private static readonly pb::MessageParser<QTFLInstrumentErrorStatus> _parser = new pb::MessageParser<QTFLInstrumentErrorStatus>(() => new QTFLInstrumentErrorStatus());

    /// <summary>
    /// Decoding entry point. ParseFrom on this parser creates an empty instance through the factory
    /// above and runs MergeFrom(CodedInputStream) on it, so any field missing from the input stays
    /// null afterwards.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QTFLInstrumentErrorStatus> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up the schema by position. This message sits at index 1 of the MessageTypes list in
    /// QTFLMaintenanceToolDataReflection, and the nested types below reach their own descriptors
    /// through this one, so a wrong index would mislabel all seven types at once.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[1]; }
    }

    /// <summary>
    /// Explicit interface member, so code that holds only an IMessage, such as the JSON formatter
    /// behind ToString, reaches the same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Every sub-message reference starts null, so a fresh instance has no fields, writes zero
    /// bytes and equals any other fresh instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLInstrumentErrorStatus() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Each present sub-message is cloned instead of shared, so
    /// flipping a flag on the copy's DLHeaterError leaves the source's flag unchanged. Absent
    /// fields stay null in the copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLInstrumentErrorStatus(QTFLInstrumentErrorStatus other) : this() {
      // The null test reads the backing field, while Clone is called through the property. Both
      // see the same reference, because every getter here only returns its field.
      dLHeaterError_ = other.dLHeaterError_ != null ? other.DLHeaterError.Clone() : null;
      heatingGasHeaterError_ = other.heatingGasHeaterError_ != null ? other.HeatingGasHeaterError.Clone() : null;
      mainProbeHeaterError_ = other.mainProbeHeaterError_ != null ? other.MainProbeHeaterError.Clone() : null;
      heatBlockHeaterError_ = other.heatBlockHeaterError_ != null ? other.HeatBlockHeaterError.Clone() : null;
      q1RFCHeaterError_ = other.q1RFCHeaterError_ != null ? other.Q1RFCHeaterError.Clone() : null;
      flightTubeError_ = other.flightTubeError_ != null ? other.FlightTubeError.Clone() : null;
      nebulizingGasError_ = other.nebulizingGasError_ != null ? other.NebulizingGasError.Clone() : null;
      heatingGasError_ = other.heatingGasError_ != null ? other.HeatingGasError.Clone() : null;
      dryingGasError_ = other.dryingGasError_ != null ? other.DryingGasError.Clone() : null;
      subNebulizingGasError_ = other.subNebulizingGasError_ != null ? other.SubNebulizingGasError.Clone() : null;
      cIDGasError_ = other.cIDGasError_ != null ? other.CIDGasError.Clone() : null;
      digitizerError_ = other.digitizerError_ != null ? other.DigitizerError.Clone() : null;
      reflectron1HVError_ = other.reflectron1HVError_ != null ? other.Reflectron1HVError.Clone() : null;
      pulserUnitHVError_ = other.pulserUnitHVError_ != null ? other.PulserUnitHVError.Clone() : null;
    }

    /// <summary>
    /// Deep copy: the result equals this message and hashes the same. Changing either one
    /// afterwards does not affect the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLInstrumentErrorStatus Clone() {
      return new QTFLInstrumentErrorStatus(this);
    }

    /// <summary>Field number for the "DLHeaterError" field.</summary>
    public const int DLHeaterErrorFieldNumber = 10;
    /// <summary>
    /// Null until assigned, parsed or merged, and null means the field is absent. WriteTo,
    /// CalculateSize, MergeFrom and GetHashCode all test this field, not the property, for that. On
    /// the wire this is tag 82 = 10 × 8 + 2, a length-delimited sub-message.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus dLHeaterError_;
    /// <summary>
    /// The setter stores whatever reference it gets, without copying or checking it. Assigning null
    /// removes the field from the output. Assigning an instance held elsewhere means both owners
    /// see every later flag change. The other thirteen properties behave the same way.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus DLHeaterError {
      get { return dLHeaterError_; }
      set {
        dLHeaterError_ = value;
      }
    }

    /// <summary>Field number for the "HeatingGasHeaterError" field.</summary>
    public const int HeatingGasHeaterErrorFieldNumber = 20;
    /// <summary>
    /// Second of five StandardHeaterErrorStatus slots, with its own instance. The tag is 162 = 20 ×
    /// 8 + 2, two bytes on the wire.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus heatingGasHeaterError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus HeatingGasHeaterError {
      get { return heatingGasHeaterError_; }
      set {
        heatingGasHeaterError_ = value;
      }
    }

    /// <summary>Field number for the "MainProbeHeaterError" field.</summary>
    public const int MainProbeHeaterErrorFieldNumber = 30;
    /// <summary>
    /// Third StandardHeaterErrorStatus slot; tag 242 = 30 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus mainProbeHeaterError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus MainProbeHeaterError {
      get { return mainProbeHeaterError_; }
      set {
        mainProbeHeaterError_ = value;
      }
    }

    /// <summary>Field number for the "HeatBlockHeaterError" field.</summary>
    public const int HeatBlockHeaterErrorFieldNumber = 40;
    /// <summary>
    /// Fourth StandardHeaterErrorStatus slot; tag 322 = 40 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus heatBlockHeaterError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus HeatBlockHeaterError {
      get { return heatBlockHeaterError_; }
      set {
        heatBlockHeaterError_ = value;
      }
    }

    /// <summary>Field number for the "Q1RFCHeaterError" field.</summary>
    public const int Q1RFCHeaterErrorFieldNumber = 50;
    /// <summary>
    /// Last of the five StandardHeaterErrorStatus slots; tag 402 = 50 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus q1RFCHeaterError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus Q1RFCHeaterError {
      get { return q1RFCHeaterError_; }
      set {
        q1RFCHeaterError_ = value;
      }
    }

    /// <summary>Field number for the "FlightTubeError" field.</summary>
    public const int FlightTubeErrorFieldNumber = 60;
    /// <summary>
    /// The only slot of type FlightTubeErrorStatus, which carries forty-three flags; tag 482 = 60 ×
    /// 8 + 2. With every flag set, its body alone is 128 bytes, which is enough to need a two-byte
    /// length prefix.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.FlightTubeErrorStatus flightTubeError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.FlightTubeErrorStatus FlightTubeError {
      get { return flightTubeError_; }
      set {
        flightTubeError_ = value;
      }
    }

    /// <summary>Field number for the "NebulizingGasError" field.</summary>
    public const int NebulizingGasErrorFieldNumber = 70;
    /// <summary>
    /// First of five GasErrorStatus slots (fields 70 to 110), each with its own instance; tag 562 =
    /// 70 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus nebulizingGasError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus NebulizingGasError {
      get { return nebulizingGasError_; }
      set {
        nebulizingGasError_ = value;
      }
    }

    /// <summary>Field number for the "HeatingGasError" field.</summary>
    public const int HeatingGasErrorFieldNumber = 80;
    /// <summary>
    /// GasErrorStatus slot for field 80, tag 642. It is separate from HeatingGasHeaterError at
    /// field 20, which uses the heater type instead.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus heatingGasError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus HeatingGasError {
      get { return heatingGasError_; }
      set {
        heatingGasError_ = value;
      }
    }

    /// <summary>Field number for the "DryingGasError" field.</summary>
    public const int DryingGasErrorFieldNumber = 90;
    /// <summary>
    /// GasErrorStatus slot for field 90; tag 722 = 90 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus dryingGasError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus DryingGasError {
      get { return dryingGasError_; }
      set {
        dryingGasError_ = value;
      }
    }

    /// <summary>Field number for the "SubNebulizingGasError" field.</summary>
    public const int SubNebulizingGasErrorFieldNumber = 100;
    /// <summary>
    /// GasErrorStatus slot for field 100; tag 802 = 100 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus subNebulizingGasError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus SubNebulizingGasError {
      get { return subNebulizingGasError_; }
      set {
        subNebulizingGasError_ = value;
      }
    }

    /// <summary>Field number for the "CIDGasError" field.</summary>
    public const int CIDGasErrorFieldNumber = 110;
    /// <summary>
    /// Last GasErrorStatus slot, field 110; tag 882 = 110 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus cIDGasError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus CIDGasError {
      get { return cIDGasError_; }
      set {
        cIDGasError_ = value;
      }
    }

    /// <summary>Field number for the "DigitizerError" field.</summary>
    public const int DigitizerErrorFieldNumber = 120;
    /// <summary>
    /// The only DigitizerErrorStatus slot; tag 962 = 120 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.DigitizerErrorStatus digitizerError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.DigitizerErrorStatus DigitizerError {
      get { return digitizerError_; }
      set {
        digitizerError_ = value;
      }
    }

    /// <summary>Field number for the "Reflectron1HVError" field.</summary>
    public const int Reflectron1HVErrorFieldNumber = 130;
    /// <summary>
    /// The only HVErrorStatus slot; tag 1042 = 130 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.HVErrorStatus reflectron1HVError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.HVErrorStatus Reflectron1HVError {
      get { return reflectron1HVError_; }
      set {
        reflectron1HVError_ = value;
      }
    }

    /// <summary>Field number for the "PulserUnitHVError" field.</summary>
    public const int PulserUnitHVErrorFieldNumber = 140;
    /// <summary>
    /// The only PulserHVErrorStatus slot and the highest field number in this message; tag 1122 =
    /// 140 × 8 + 2.
    /// </summary>
    private global::QTFL.QTFLInstrumentErrorStatus.Types.PulserHVErrorStatus pulserUnitHVError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.QTFLInstrumentErrorStatus.Types.PulserHVErrorStatus PulserUnitHVError {
      get { return pulserUnitHVError_; }
      set {
        pulserUnitHVError_ = value;
      }
    }

    /// <summary>
    /// Object-level entry point. The as-cast turns null or any other type into null, and the typed
    /// overload below answers that with false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QTFLInstrumentErrorStatus);
    }

    /// <summary>
    /// Equality is structural. Two messages are equal when each of the fourteen sub-message slots
    /// is either null in both or holds equal sub-messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QTFLInstrumentErrorStatus other) {
      // A null argument is never equal, so x.Equals(null) returns false instead of throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same reference is equal without comparing any sub-message.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true for two nulls and false when only one side is null; otherwise
      // it calls the sub-message's own Equals. So an absent field and a present sub-message with
      // every flag false are unequal. This matches their encodings: nothing versus a tag plus a
      // zero length.
      if (!object.Equals(DLHeaterError, other.DLHeaterError)) return false;
      if (!object.Equals(HeatingGasHeaterError, other.HeatingGasHeaterError)) return false;
      if (!object.Equals(MainProbeHeaterError, other.MainProbeHeaterError)) return false;
      if (!object.Equals(HeatBlockHeaterError, other.HeatBlockHeaterError)) return false;
      if (!object.Equals(Q1RFCHeaterError, other.Q1RFCHeaterError)) return false;
      if (!object.Equals(FlightTubeError, other.FlightTubeError)) return false;
      if (!object.Equals(NebulizingGasError, other.NebulizingGasError)) return false;
      if (!object.Equals(HeatingGasError, other.HeatingGasError)) return false;
      if (!object.Equals(DryingGasError, other.DryingGasError)) return false;
      if (!object.Equals(SubNebulizingGasError, other.SubNebulizingGasError)) return false;
      if (!object.Equals(CIDGasError, other.CIDGasError)) return false;
      if (!object.Equals(DigitizerError, other.DigitizerError)) return false;
      if (!object.Equals(Reflectron1HVError, other.Reflectron1HVError)) return false;
      if (!object.Equals(PulserUnitHVError, other.PulserUnitHVError)) return false;
      return true;
    }

    /// <summary>
    /// Combines the hashes of the present sub-messages by XOR over a starting value of 1, so equal
    /// messages always hash equal, as Dictionary and HashSet require. XOR ignores field order and
    /// cancels pairs. An all-false sub-message hashes to 1, so one present empty sub-message gives
    /// 1 ^ 1 = 0, and two give 0 ^ 1 = 1, the same hash as a message with no fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting at 1 rather than 0 gives a message with no fields the hash 1.
      int hash = 1;
      // Each term is guarded by a null check on the field, because calling GetHashCode through a
      // null property would throw NullReferenceException.
      if (dLHeaterError_ != null) hash ^= DLHeaterError.GetHashCode();
      if (heatingGasHeaterError_ != null) hash ^= HeatingGasHeaterError.GetHashCode();
      if (mainProbeHeaterError_ != null) hash ^= MainProbeHeaterError.GetHashCode();
      if (heatBlockHeaterError_ != null) hash ^= HeatBlockHeaterError.GetHashCode();
      if (q1RFCHeaterError_ != null) hash ^= Q1RFCHeaterError.GetHashCode();
      if (flightTubeError_ != null) hash ^= FlightTubeError.GetHashCode();
      if (nebulizingGasError_ != null) hash ^= NebulizingGasError.GetHashCode();
      if (heatingGasError_ != null) hash ^= HeatingGasError.GetHashCode();
      if (dryingGasError_ != null) hash ^= DryingGasError.GetHashCode();
      if (subNebulizingGasError_ != null) hash ^= SubNebulizingGasError.GetHashCode();
      if (cIDGasError_ != null) hash ^= CIDGasError.GetHashCode();
      if (digitizerError_ != null) hash ^= DigitizerError.GetHashCode();
      if (reflectron1HVError_ != null) hash ^= Reflectron1HVError.GetHashCode();
      if (pulserUnitHVError_ != null) hash ^= PulserUnitHVError.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Formats the message as JSON text through JsonFormatter, for logging and for the
    /// DebuggerDisplay attribute on the class. It does not produce the binary wire form.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Serializes present sub-messages in ascending field-number order. Each is a pre-encoded tag
    /// followed by WriteMessage, which writes the body length as a varint and then the body. The
    /// tag bytes are the varint of field number × 8 + 2, where 2 marks a length-delimited value.
    /// Every branch here has a twin in CalculateSize; a field written here but not counted there
    /// would make a buffer sized from CalculateSize too small.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Absent sub-messages write nothing. A present sub-message whose flags are all false still
      // writes its tag and a length of 0, so a reader can tell it apart from an absent one.
      if (dLHeaterError_ != null) {
        // 82 = 10 × 8 + 2 is below 128, so this tag fits in one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(DLHeaterError);
      }
      if (heatingGasHeaterError_ != null) {
        // 162 = 20 × 8 + 2 takes two varint bytes. The low seven bits, 34, plus the continuation
        // bit 128 give 162, and then 162 >> 7 = 1 follows.
        output.WriteRawTag(162, 1);
        output.WriteMessage(HeatingGasHeaterError);
      }
      if (mainProbeHeaterError_ != null) {
        // 242 = 30 × 8 + 2. The low seven bits, 114, plus the continuation bit 128 give 242, then
        // 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(MainProbeHeaterError);
      }
      if (heatBlockHeaterError_ != null) {
        // 322 = 40 × 8 + 2 = 2 × 128 + 66, so the first byte is 66 + 128 = 194 and the second is
        // 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(HeatBlockHeaterError);
      }
      if (q1RFCHeaterError_ != null) {
        // 402 = 50 × 8 + 2 = 3 × 128 + 18, giving bytes 146 and 3.
        output.WriteRawTag(146, 3);
        output.WriteMessage(Q1RFCHeaterError);
      }
      if (flightTubeError_ != null) {
        // 482 = 60 × 8 + 2 = 3 × 128 + 98, giving bytes 226 and 3.
        output.WriteRawTag(226, 3);
        output.WriteMessage(FlightTubeError);
      }
      if (nebulizingGasError_ != null) {
        // 562 = 70 × 8 + 2 = 4 × 128 + 50, giving bytes 178 and 4.
        output.WriteRawTag(178, 4);
        output.WriteMessage(NebulizingGasError);
      }
      if (heatingGasError_ != null) {
        // 642 = 80 × 8 + 2 = 5 × 128 + 2, giving bytes 130 and 5.
        output.WriteRawTag(130, 5);
        output.WriteMessage(HeatingGasError);
      }
      if (dryingGasError_ != null) {
        // 722 = 90 × 8 + 2 = 5 × 128 + 82, giving bytes 210 and 5.
        output.WriteRawTag(210, 5);
        output.WriteMessage(DryingGasError);
      }
      if (subNebulizingGasError_ != null) {
        // 802 = 100 × 8 + 2 = 6 × 128 + 34, giving bytes 162 and 6. The first byte equals the
        // first byte of field 20's tag, so only the second byte tells them apart.
        output.WriteRawTag(162, 6);
        output.WriteMessage(SubNebulizingGasError);
      }
      if (cIDGasError_ != null) {
        // 882 = 110 × 8 + 2 = 6 × 128 + 114, giving bytes 242 and 6.
        output.WriteRawTag(242, 6);
        output.WriteMessage(CIDGasError);
      }
      if (digitizerError_ != null) {
        // 962 = 120 × 8 + 2 = 7 × 128 + 66, giving bytes 194 and 7.
        output.WriteRawTag(194, 7);
        output.WriteMessage(DigitizerError);
      }
      if (reflectron1HVError_ != null) {
        // 1042 = 130 × 8 + 2 = 8 × 128 + 18, giving bytes 146 and 8.
        output.WriteRawTag(146, 8);
        output.WriteMessage(Reflectron1HVError);
      }
      if (pulserUnitHVError_ != null) {
        // 1122 = 140 × 8 + 2 = 8 × 128 + 98, giving bytes 226 and 8; this is the last field
        // written.
        output.WriteRawTag(226, 8);
        output.WriteMessage(PulserUnitHVError);
      }
    }

    /// <summary>
    /// Returns the exact byte count WriteTo will produce. For each present sub-message it adds the
    /// tag length plus ComputeMessageSize, which counts both the varint length prefix and the body.
    /// Example: a DLHeaterError with only IsSensorCutError set has a 2-byte body (tag 80 and value
    /// 1), so it adds 1 + (1 + 2) = 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // An all-null message has size 0, and WriteTo writes nothing for it.
      int size = 0;
      if (dLHeaterError_ != null) {
        // Field 10 has the only one-byte tag here. A present but empty sub-message in this slot
        // costs 1 + 1 = 2 bytes: tag plus zero length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DLHeaterError);
      }
      if (heatingGasHeaterError_ != null) {
        // Fields 20 to 140 give tags from 162 to 1122. All of these lie between 128 and 16383, so
        // each takes exactly two varint bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasHeaterError);
      }
      if (mainProbeHeaterError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MainProbeHeaterError);
      }
      if (heatBlockHeaterError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatBlockHeaterError);
      }
      if (q1RFCHeaterError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1RFCHeaterError);
      }
      if (flightTubeError_ != null) {
        // This can be the largest term. With all forty-three flags true, the body is 128 bytes and
        // its length prefix needs two bytes, so the total added is 2 + 2 + 128 = 132.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FlightTubeError);
      }
      if (nebulizingGasError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NebulizingGasError);
      }
      if (heatingGasError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasError);
      }
      if (dryingGasError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DryingGasError);
      }
      if (subNebulizingGasError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubNebulizingGasError);
      }
      if (cIDGasError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CIDGasError);
      }
      if (digitizerError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DigitizerError);
      }
      if (reflectron1HVError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Reflectron1HVError);
      }
      if (pulserUnitHVError_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PulserUnitHVError);
      }
      // With every flag in every sub-message set, the total is 358 bytes. That is 13 + 4 × 14 for
      // the heaters, 132 for FlightTubeError, 5 × 11 for the gases, 38 + 38 for the digitizer and
      // reflectron slots, and 26 for the pulser. This is far inside int range.
      return size;
    }

    /// <summary>
    /// Merges other into this message without removing anything. For each sub-message present in
    /// other, the matching slot here is created if null and then merged recursively. Slots that are
    /// null in other are left as they are. The nested merges copy only flags that are true, so a
    /// flag already true here stays true whatever other holds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QTFLInstrumentErrorStatus other) {
      // A null source is a no-op, not an error.
      if (other == null) {
        return;
      }
      // The source's field is tested directly; the property would return the same reference.
      if (other.dLHeaterError_ != null) {
        // Creating a fresh instance first means the merge copies other's flags into a sub-message
        // this message owns. The two messages never end up sharing one sub-message.
        if (dLHeaterError_ == null) {
          DLHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
        }
        // This only reads other.DLHeaterError; no step of this method changes the source message.
        DLHeaterError.MergeFrom(other.DLHeaterError);
      }
      if (other.heatingGasHeaterError_ != null) {
        if (heatingGasHeaterError_ == null) {
          HeatingGasHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
        }
        HeatingGasHeaterError.MergeFrom(other.HeatingGasHeaterError);
      }
      if (other.mainProbeHeaterError_ != null) {
        if (mainProbeHeaterError_ == null) {
          MainProbeHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
        }
        MainProbeHeaterError.MergeFrom(other.MainProbeHeaterError);
      }
      if (other.heatBlockHeaterError_ != null) {
        if (heatBlockHeaterError_ == null) {
          HeatBlockHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
        }
        HeatBlockHeaterError.MergeFrom(other.HeatBlockHeaterError);
      }
      if (other.q1RFCHeaterError_ != null) {
        if (q1RFCHeaterError_ == null) {
          Q1RFCHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
        }
        Q1RFCHeaterError.MergeFrom(other.Q1RFCHeaterError);
      }
      // FlightTubeErrorStatus merges each of its forty-three flags the same way: true in other
      // sets the flag here, and false in other changes nothing.
      if (other.flightTubeError_ != null) {
        if (flightTubeError_ == null) {
          FlightTubeError = new global::QTFL.QTFLInstrumentErrorStatus.Types.FlightTubeErrorStatus();
        }
        FlightTubeError.MergeFrom(other.FlightTubeError);
      }
      if (other.nebulizingGasError_ != null) {
        if (nebulizingGasError_ == null) {
          NebulizingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
        }
        NebulizingGasError.MergeFrom(other.NebulizingGasError);
      }
      if (other.heatingGasError_ != null) {
        if (heatingGasError_ == null) {
          HeatingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
        }
        HeatingGasError.MergeFrom(other.HeatingGasError);
      }
      if (other.dryingGasError_ != null) {
        if (dryingGasError_ == null) {
          DryingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
        }
        DryingGasError.MergeFrom(other.DryingGasError);
      }
      if (other.subNebulizingGasError_ != null) {
        if (subNebulizingGasError_ == null) {
          SubNebulizingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
        }
        SubNebulizingGasError.MergeFrom(other.SubNebulizingGasError);
      }
      if (other.cIDGasError_ != null) {
        if (cIDGasError_ == null) {
          CIDGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
        }
        CIDGasError.MergeFrom(other.CIDGasError);
      }
      // The last three slots use three different nested types, each merged through its own
      // MergeFrom.
      if (other.digitizerError_ != null) {
        if (digitizerError_ == null) {
          DigitizerError = new global::QTFL.QTFLInstrumentErrorStatus.Types.DigitizerErrorStatus();
        }
        DigitizerError.MergeFrom(other.DigitizerError);
      }
      if (other.reflectron1HVError_ != null) {
        if (reflectron1HVError_ == null) {
          Reflectron1HVError = new global::QTFL.QTFLInstrumentErrorStatus.Types.HVErrorStatus();
        }
        Reflectron1HVError.MergeFrom(other.Reflectron1HVError);
      }
      if (other.pulserUnitHVError_ != null) {
        if (pulserUnitHVError_ == null) {
          PulserUnitHVError = new global::QTFL.QTFLInstrumentErrorStatus.Types.PulserHVErrorStatus();
        }
        PulserUnitHVError.MergeFrom(other.PulserUnitHVError);
      }
    }

    /// <summary>
    /// Decodes protobuf wire data into this instance. ReadTag returns each field's tag in turn. It
    /// returns 0 at the end of the input, or at the end of the byte range a parent ReadMessage has
    /// set, and that ends the loop. Known tags are field number × 8 + 2, so the cases climb in
    /// steps of 80 as the field numbers climb in steps of 10.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // 0 is never a valid tag, so it doubles as the end marker.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags land here, and so does a known field number sent with another wire type:
          // a varint field 10 would arrive as tag 80 instead of 82. SkipLastField reads past the
          // value. The class has no store for unknown fields, so skipped data is not written back
          // out by WriteTo.
          default:
            input.SkipLastField();
            break;
          // Field 10 with wire type 2: 10 × 8 + 2 = 82.
          case 82: {
            // The sub-message is created only when absent. If field 10 occurs more than once, or
            // this instance already held data, later bytes are merged into the existing flags
            // instead of replacing them.
            if (dLHeaterError_ == null) {
              DLHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
            }
            // ReadMessage reads the length prefix, limits the stream to that many bytes, and runs
            // the sub-message's own MergeFrom inside the limit. The nested loop therefore ends at
            // the sub-message boundary, not at the end of the whole input.
            input.ReadMessage(dLHeaterError_);
            break;
          }
          // Field 20. 162 is the decoded tag value, whereas WriteTo emits it as the two bytes 162
          // and 1.
          case 162: {
            if (heatingGasHeaterError_ == null) {
              HeatingGasHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
            }
            input.ReadMessage(heatingGasHeaterError_);
            break;
          }
          // Field 30, MainProbeHeaterError: 30 × 8 + 2 = 242.
          case 242: {
            if (mainProbeHeaterError_ == null) {
              MainProbeHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
            }
            input.ReadMessage(mainProbeHeaterError_);
            break;
          }
          // Field 40, HeatBlockHeaterError: 40 × 8 + 2 = 322.
          case 322: {
            if (heatBlockHeaterError_ == null) {
              HeatBlockHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
            }
            input.ReadMessage(heatBlockHeaterError_);
            break;
          }
          // Field 50, Q1RFCHeaterError: 402, the last heater slot.
          case 402: {
            if (q1RFCHeaterError_ == null) {
              Q1RFCHeaterError = new global::QTFL.QTFLInstrumentErrorStatus.Types.StandardHeaterErrorStatus();
            }
            input.ReadMessage(q1RFCHeaterError_);
            break;
          }
          // Field 60, 482. FlightTubeError is then filled by FlightTubeErrorStatus's own tag
          // switch, which knows forty-three tags.
          case 482: {
            if (flightTubeError_ == null) {
              FlightTubeError = new global::QTFL.QTFLInstrumentErrorStatus.Types.FlightTubeErrorStatus();
            }
            input.ReadMessage(flightTubeError_);
            break;
          }
          // Field 70, NebulizingGasError: 562. The next four cases also read GasErrorStatus, each
          // into its own instance.
          case 562: {
            if (nebulizingGasError_ == null) {
              NebulizingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
            }
            input.ReadMessage(nebulizingGasError_);
            break;
          }
          // Field 80, HeatingGasError: 642.
          case 642: {
            if (heatingGasError_ == null) {
              HeatingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
            }
            input.ReadMessage(heatingGasError_);
            break;
          }
          // Field 90, DryingGasError: 722.
          case 722: {
            if (dryingGasError_ == null) {
              DryingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
            }
            input.ReadMessage(dryingGasError_);
            break;
          }
          // Field 100, SubNebulizingGasError: 802.
          case 802: {
            if (subNebulizingGasError_ == null) {
              SubNebulizingGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
            }
            input.ReadMessage(subNebulizingGasError_);
            break;
          }
          // Field 110, CIDGasError: 882.
          case 882: {
            if (cIDGasError_ == null) {
              CIDGasError = new global::QTFL.QTFLInstrumentErrorStatus.Types.GasErrorStatus();
            }
            input.ReadMessage(cIDGasError_);
            break;
          }
          // Field 120, DigitizerError: 962.
          case 962: {
            if (digitizerError_ == null) {
              DigitizerError = new global::QTFL.QTFLInstrumentErrorStatus.Types.DigitizerErrorStatus();
            }
            input.ReadMessage(digitizerError_);
            break;
          }
          // Field 130, Reflectron1HVError: 1042.
          case 1042: {
            if (reflectron1HVError_ == null) {
              Reflectron1HVError = new global::QTFL.QTFLInstrumentErrorStatus.Types.HVErrorStatus();
            }
            input.ReadMessage(reflectron1HVError_);
            break;
          }
          // Field 140, PulserUnitHVError: 1122, the highest tag this switch knows.
          case 1122: {
            if (pulserUnitHVError_ == null) {
              PulserUnitHVError = new global::QTFL.QTFLInstrumentErrorStatus.Types.PulserHVErrorStatus();
            }
            input.ReadMessage(pulserUnitHVError_);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the QTFLInstrumentErrorStatus message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(), nq}")]
      public sealed partial class StandardHeaterErrorStatus : pb::IMessage<StandardHeaterErrorStatus>
          , global::System.IEquatable<StandardHeaterErrorStatus> {
        /// <summary>
        /// Parser for standalone StandardHeaterErrorStatus data. The outer message does not use it,
        /// because ReadMessage fills instances the outer MergeFrom has already created.
        /// </summary>
        private static readonly pb::MessageParser<StandardHeaterErrorStatus> _parser = new pb::MessageParser<StandardHeaterErrorStatus>(() => new StandardHeaterErrorStatus());

        /// <summary>
        /// Like the outer Parser, ParseFrom here starts from an empty instance, so every flag
        /// missing from the input reads false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<StandardHeaterErrorStatus> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Index 0 of the outer descriptor's NestedTypes. The six nested types use indices 0 to 5
          // in the order they are declared in this class.
          get { return global::QTFL.QTFLInstrumentErrorStatus.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// All four flags start false, the proto3 default, and a message with every flag false
        /// encodes to zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public StandardHeaterErrorStatus() {
        }

        /// <summary>
        /// Copies the four flags by value. With no nested messages, this is already a complete
        /// copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public StandardHeaterErrorStatus(StandardHeaterErrorStatus other) : this() {
          isSensorCutError_ = other.isSensorCutError_;
          isSensorShortError_ = other.isSensorShortError_;
          isOverHeatError_ = other.isOverHeatError_;
          isHeaterOutError_ = other.isHeaterOutError_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public StandardHeaterErrorStatus Clone() {
          // The clone is independent. Setting a flag on it never reaches an outer message that
          // holds the original.
          return new StandardHeaterErrorStatus(this);
        }

        /// <summary>Field number for the "IsSensorCutError" field.</summary>
        public const int IsSensorCutErrorFieldNumber = 10;
        /// <summary>
        /// Field 10: wire tag 80 = 10 × 8 + 0, where 0 marks a varint, so the tag is one byte.
        /// </summary>
        private bool isSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSensorCutError {
          get { return isSensorCutError_; }
          set {
            isSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsSensorShortError" field.</summary>
        public const int IsSensorShortErrorFieldNumber = 20;
        /// <summary>
        /// Field 20: tag 160 = 20 × 8, written as bytes 160 and 1.
        /// </summary>
        private bool isSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSensorShortError {
          get { return isSensorShortError_; }
          set {
            isSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsOverHeatError" field.</summary>
        public const int IsOverHeatErrorFieldNumber = 30;
        /// <summary>
        /// Field 30: tag 240 = 30 × 8, written as bytes 240 and 1.
        /// </summary>
        private bool isOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOverHeatError {
          get { return isOverHeatError_; }
          set {
            isOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsHeaterOutError" field.</summary>
        public const int IsHeaterOutErrorFieldNumber = 40;
        /// <summary>
        /// Field 40: tag 320 = 2 × 128 + 64, written as bytes 192 and 2.
        /// </summary>
        private bool isHeaterOutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsHeaterOutError {
          get { return isHeaterOutError_; }
          set {
            isHeaterOutError_ = value;
          }
        }

        /// <summary>
        /// Any argument that is not a StandardHeaterErrorStatus becomes null through the as-cast
        /// and compares unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as StandardHeaterErrorStatus);
        }

        /// <summary>
        /// Equal when all four flags match. Two all-false instances are equal even though neither
        /// writes a byte.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(StandardHeaterErrorStatus other) {
          // Null is never equal, and the same reference is equal without checking flags.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IsSensorCutError != other.IsSensorCutError) return false;
          if (IsSensorShortError != other.IsSensorShortError) return false;
          if (IsOverHeatError != other.IsOverHeatError) return false;
          if (IsHeaterOutError != other.IsHeaterOutError) return false;
          return true;
        }

        /// <summary>
        /// bool.GetHashCode returns 1 for true, so each true flag XORs 1 into a start of 1. The
        /// result is just the parity of the set flags: none or two set gives 1, one or three gives
        /// 0. False flags are skipped, which changes nothing, since they would XOR in 0. Equals
        /// still tells apart states that share a hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (IsSensorCutError != false) hash ^= IsSensorCutError.GetHashCode();
          if (IsSensorShortError != false) hash ^= IsSensorShortError.GetHashCode();
          if (IsOverHeatError != false) hash ^= IsOverHeatError.GetHashCode();
          if (IsHeaterOutError != false) hash ^= IsHeaterOutError.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // JSON text through JsonFormatter, for logs and the debugger display.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes each true flag as its tag and the one-byte value 1. False flags are left off the
        /// wire; a reader sees an absent flag as false, so nothing is lost.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IsSensorCutError != false) {
            // 80 is field 10 with wire type 0. WriteBool then writes the single byte 1, since only
            // true values reach this branch.
            output.WriteRawTag(80);
            output.WriteBool(IsSensorCutError);
          }
          if (IsSensorShortError != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(IsSensorShortError);
          }
          if (IsOverHeatError != false) {
            output.WriteRawTag(240, 1);
            output.WriteBool(IsOverHeatError);
          }
          if (IsHeaterOutError != false) {
            output.WriteRawTag(192, 2);
            output.WriteBool(IsHeaterOutError);
          }
        }

        /// <summary>
        /// Must match WriteTo. Each true flag costs its tag length plus one value byte: 1 + 1 for
        /// field 10 and 2 + 1 for the others. All four true gives 2 + 3 + 3 + 3 = 11 bytes; none
        /// true gives 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IsSensorCutError != false) {
            size += 1 + 1;
          }
          if (IsSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsHeaterOutError != false) {
            size += 2 + 1;
          }
          return size;
        }

        /// <summary>
        /// Only flags that are true in other are copied, so a merge can raise a flag here but never
        /// clear one; clearing needs a direct assignment. Example: this has IsOverHeatError true,
        /// and other has it false with IsSensorCutError true. Afterwards both flags are true here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(StandardHeaterErrorStatus other) {
          if (other == null) {
            return;
          }
          // Testing other's value against false skips the assignment for false values. That is
          // what keeps merges from clearing flags.
          if (other.IsSensorCutError != false) {
            IsSensorCutError = other.IsSensorCutError;
          }
          if (other.IsSensorShortError != false) {
            IsSensorShortError = other.IsSensorShortError;
          }
          if (other.IsOverHeatError != false) {
            IsOverHeatError = other.IsOverHeatError;
          }
          if (other.IsHeaterOutError != false) {
            IsHeaterOutError = other.IsHeaterOutError;
          }
        }

        /// <summary>
        /// Reads flags from the wire. Unlike the message merge above, each decoded value is
        /// assigned as read, so an explicit false on the wire does clear a flag. A flag sent twice
        /// ends with its last value. ReadBool treats any non-zero varint as true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              // Unknown tags are skipped and dropped, so only the four known flags survive a parse
              // and write cycle.
              default:
                input.SkipLastField();
                break;
              // 80: field 10 as a varint.
              case 80: {
                // Assigned even when the value read is false.
                IsSensorCutError = input.ReadBool();
                break;
              }
              case 160: {
                IsSensorShortError = input.ReadBool();
                break;
              }
              case 240: {
                IsOverHeatError = input.ReadBool();
                break;
              }
              // 320: field 40, the last known flag.
              case 320: {
                IsHeaterOutError = input.ReadBool();
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(), nq}")]
      public sealed partial class FlightTubeErrorStatus : pb::IMessage<FlightTubeErrorStatus>
          , global::System.IEquatable<FlightTubeErrorStatus> {
        /// <summary>
        /// Parser for standalone FlightTubeErrorStatus data. Inside the outer message this type is
        /// filled by ReadMessage instead.
        /// </summary>
        private static readonly pb::MessageParser<FlightTubeErrorStatus> _parser = new pb::MessageParser<FlightTubeErrorStatus>(() => new FlightTubeErrorStatus());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<FlightTubeErrorStatus> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Index 1 of the outer message's nested types.
          get { return global::QTFL.QTFLInstrumentErrorStatus.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// All forty-three flags start false, and an all-false instance writes zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FlightTubeErrorStatus() {
        }

        /// <summary>
        /// Copies all forty-three flags by value. A flag added to this class needs a line here too,
        /// or Clone will return it as false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FlightTubeErrorStatus(FlightTubeErrorStatus other) : this() {
          isTOFTempFanError_ = other.isTOFTempFanError_;
          isNotReadyError_ = other.isNotReadyError_;
          isDownSideHeaterError_ = other.isDownSideHeaterError_;
          isUpSideHeaterError_ = other.isUpSideHeaterError_;
          isTOFBaseHeaterError_ = other.isTOFBaseHeaterError_;
          isPulserSWOverHeatError_ = other.isPulserSWOverHeatError_;
          isDownSideOverHeatError_ = other.isDownSideOverHeatError_;
          isUpSideOverHeatError_ = other.isUpSideOverHeatError_;
          isInstAmbOverHeatError_ = other.isInstAmbOverHeatError_;
          isTOFAmbOverHeatError_ = other.isTOFAmbOverHeatError_;
          isQPTMPAmbOverHeatError_ = other.isQPTMPAmbOverHeatError_;
          isFanUpAmbOverHeatError_ = other.isFanUpAmbOverHeatError_;
          isFanDownAmbOverHeatError_ = other.isFanDownAmbOverHeatError_;
          isTOFBaseFrontOverHeatError_ = other.isTOFBaseFrontOverHeatError_;
          isTOFBaseBackOverHeatError_ = other.isTOFBaseBackOverHeatError_;
          isREF1SensorCutError_ = other.isREF1SensorCutError_;
          isFTHVSensorCutError_ = other.isFTHVSensorCutError_;
          isPulserSWSensorCutError_ = other.isPulserSWSensorCutError_;
          isInstAmbSensorCutError_ = other.isInstAmbSensorCutError_;
          isTOFAmbSensorCutError_ = other.isTOFAmbSensorCutError_;
          isQPTMPAmbSensorCutError_ = other.isQPTMPAmbSensorCutError_;
          isFanUpAmbSensorCutError_ = other.isFanUpAmbSensorCutError_;
          isFanDownAmbSensorCutError_ = other.isFanDownAmbSensorCutError_;
          isDownSideSensorCutError_ = other.isDownSideSensorCutError_;
          isUpSideSensorCutError_ = other.isUpSideSensorCutError_;
          isTOFBaseFrontSensorCutError_ = other.isTOFBaseFrontSensorCutError_;
          isTOFBaseBackSensorCutError_ = other.isTOFBaseBackSensorCutError_;
          isREF1SensorShortError_ = other.isREF1SensorShortError_;
          isFTHVSensorShortError_ = other.isFTHVSensorShortError_;
          isPulserSWSensorShortError_ = other.isPulserSWSensorShortError_;
          isInstAmbSensorShortError_ = other.isInstAmbSensorShortError_;
          isTOFAmbSensorShortError_ = other.isTOFAmbSensorShortError_;
          isQPTMPAmbSensorShortError_ = other.isQPTMPAmbSensorShortError_;
          isFanUpAmbSensorShortError_ = other.isFanUpAmbSensorShortError_;
          isFanDownAmbSensorShortError_ = other.isFanDownAmbSensorShortError_;
          isDownSideSensorShortError_ = other.isDownSideSensorShortError_;
          isUpSideSensorShortError_ = other.isUpSideSensorShortError_;
          isTOFBaseFrontSensorShortError_ = other.isTOFBaseFrontSensorShortError_;
          isTOFBaseBackSensorShortError_ = other.isTOFBaseBackSensorShortError_;
          isREF1TimeoutError_ = other.isREF1TimeoutError_;
          isFTHVTimeoutError_ = other.isFTHVTimeoutError_;
          isRoomTempTooLowWarning_ = other.isRoomTempTooLowWarning_;
          isRoomTempTooHighWarning_ = other.isRoomTempTooHighWarning_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FlightTubeErrorStatus Clone() {
          return new FlightTubeErrorStatus(this);
        }

        /// <summary>Field number for the "IsTOFTempFanError" field.</summary>
        public const int IsTOFTempFanErrorFieldNumber = 10;
        /// <summary>
        /// Field 10, tag 80. This is the only flag in this class with a one-byte tag; every field
        /// from 20 to 430 needs two.
        /// </summary>
        private bool isTOFTempFanError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFTempFanError {
          get { return isTOFTempFanError_; }
          set {
            isTOFTempFanError_ = value;
          }
        }

        /// <summary>Field number for the "IsNotReadyError" field.</summary>
        public const int IsNotReadyErrorFieldNumber = 20;
        /// <summary>
        /// Field 20, tag 160. PulserHVErrorStatus also keeps its IsNotReadyError at field 20, but
        /// HVErrorStatus uses field 60, so the name alone does not fix the wire tag.
        /// </summary>
        private bool isNotReadyError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsNotReadyError {
          get { return isNotReadyError_; }
          set {
            isNotReadyError_ = value;
          }
        }

        /// <summary>Field number for the "IsDownSideHeaterError" field.</summary>
        public const int IsDownSideHeaterErrorFieldNumber = 30;
        /// <summary>
        /// Fields 30 to 50 are the three Heater flags: DownSide, UpSide and TOFBase. Their tags are
        /// 240, 320 and 400.
        /// </summary>
        private bool isDownSideHeaterError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsDownSideHeaterError {
          get { return isDownSideHeaterError_; }
          set {
            isDownSideHeaterError_ = value;
          }
        }

        /// <summary>Field number for the "IsUpSideHeaterError" field.</summary>
        public const int IsUpSideHeaterErrorFieldNumber = 40;
        private bool isUpSideHeaterError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsUpSideHeaterError {
          get { return isUpSideHeaterError_; }
          set {
            isUpSideHeaterError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFBaseHeaterError" field.</summary>
        public const int IsTOFBaseHeaterErrorFieldNumber = 50;
        private bool isTOFBaseHeaterError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFBaseHeaterError {
          get { return isTOFBaseHeaterError_; }
          set {
            isTOFBaseHeaterError_ = value;
          }
        }

        /// <summary>Field number for the "IsPulserSWOverHeatError" field.</summary>
        public const int IsPulserSWOverHeatErrorFieldNumber = 60;
        /// <summary>
        /// Fields 60 to 150 are the ten OverHeat flags. Field 60's tag is 480 = 3 × 128 + 96,
        /// written as 224 and 3.
        /// </summary>
        private bool isPulserSWOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPulserSWOverHeatError {
          get { return isPulserSWOverHeatError_; }
          set {
            isPulserSWOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsDownSideOverHeatError" field.</summary>
        public const int IsDownSideOverHeatErrorFieldNumber = 70;
        private bool isDownSideOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsDownSideOverHeatError {
          get { return isDownSideOverHeatError_; }
          set {
            isDownSideOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsUpSideOverHeatError" field.</summary>
        public const int IsUpSideOverHeatErrorFieldNumber = 80;
        private bool isUpSideOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsUpSideOverHeatError {
          get { return isUpSideOverHeatError_; }
          set {
            isUpSideOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsInstAmbOverHeatError" field.</summary>
        public const int IsInstAmbOverHeatErrorFieldNumber = 90;
        private bool isInstAmbOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsInstAmbOverHeatError {
          get { return isInstAmbOverHeatError_; }
          set {
            isInstAmbOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFAmbOverHeatError" field.</summary>
        public const int IsTOFAmbOverHeatErrorFieldNumber = 100;
        private bool isTOFAmbOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFAmbOverHeatError {
          get { return isTOFAmbOverHeatError_; }
          set {
            isTOFAmbOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsQPTMPAmbOverHeatError" field.</summary>
        public const int IsQPTMPAmbOverHeatErrorFieldNumber = 110;
        private bool isQPTMPAmbOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsQPTMPAmbOverHeatError {
          get { return isQPTMPAmbOverHeatError_; }
          set {
            isQPTMPAmbOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsFanUpAmbOverHeatError" field.</summary>
        public const int IsFanUpAmbOverHeatErrorFieldNumber = 120;
        private bool isFanUpAmbOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFanUpAmbOverHeatError {
          get { return isFanUpAmbOverHeatError_; }
          set {
            isFanUpAmbOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsFanDownAmbOverHeatError" field.</summary>
        public const int IsFanDownAmbOverHeatErrorFieldNumber = 130;
        private bool isFanDownAmbOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFanDownAmbOverHeatError {
          get { return isFanDownAmbOverHeatError_; }
          set {
            isFanDownAmbOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFBaseFrontOverHeatError" field.</summary>
        public const int IsTOFBaseFrontOverHeatErrorFieldNumber = 140;
        private bool isTOFBaseFrontOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFBaseFrontOverHeatError {
          get { return isTOFBaseFrontOverHeatError_; }
          set {
            isTOFBaseFrontOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFBaseBackOverHeatError" field.</summary>
        public const int IsTOFBaseBackOverHeatErrorFieldNumber = 150;
        private bool isTOFBaseBackOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFBaseBackOverHeatError {
          get { return isTOFBaseBackOverHeatError_; }
          set {
            isTOFBaseBackOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsREF1SensorCutError" field.</summary>
        public const int IsREF1SensorCutErrorFieldNumber = 160;
        /// <summary>
        /// Fields 160 to 270 are the twelve SensorCut flags. Field 160 gives tag 1280 = 10 × 128
        /// exactly, so its first byte carries only the continuation bit: 128, then 10.
        /// </summary>
        private bool isREF1SensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsREF1SensorCutError {
          get { return isREF1SensorCutError_; }
          set {
            isREF1SensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsFTHVSensorCutError" field.</summary>
        public const int IsFTHVSensorCutErrorFieldNumber = 170;
        private bool isFTHVSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFTHVSensorCutError {
          get { return isFTHVSensorCutError_; }
          set {
            isFTHVSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsPulserSWSensorCutError" field.</summary>
        public const int IsPulserSWSensorCutErrorFieldNumber = 180;
        private bool isPulserSWSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPulserSWSensorCutError {
          get { return isPulserSWSensorCutError_; }
          set {
            isPulserSWSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsInstAmbSensorCutError" field.</summary>
        public const int IsInstAmbSensorCutErrorFieldNumber = 190;
        private bool isInstAmbSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsInstAmbSensorCutError {
          get { return isInstAmbSensorCutError_; }
          set {
            isInstAmbSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFAmbSensorCutError" field.</summary>
        public const int IsTOFAmbSensorCutErrorFieldNumber = 200;
        private bool isTOFAmbSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFAmbSensorCutError {
          get { return isTOFAmbSensorCutError_; }
          set {
            isTOFAmbSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsQPTMPAmbSensorCutError" field.</summary>
        public const int IsQPTMPAmbSensorCutErrorFieldNumber = 210;
        private bool isQPTMPAmbSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsQPTMPAmbSensorCutError {
          get { return isQPTMPAmbSensorCutError_; }
          set {
            isQPTMPAmbSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsFanUpAmbSensorCutError" field.</summary>
        public const int IsFanUpAmbSensorCutErrorFieldNumber = 220;
        private bool isFanUpAmbSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFanUpAmbSensorCutError {
          get { return isFanUpAmbSensorCutError_; }
          set {
            isFanUpAmbSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsFanDownAmbSensorCutError" field.</summary>
        public const int IsFanDownAmbSensorCutErrorFieldNumber = 230;
        private bool isFanDownAmbSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFanDownAmbSensorCutError {
          get { return isFanDownAmbSensorCutError_; }
          set {
            isFanDownAmbSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsDownSideSensorCutError" field.</summary>
        public const int IsDownSideSensorCutErrorFieldNumber = 240;
        private bool isDownSideSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsDownSideSensorCutError {
          get { return isDownSideSensorCutError_; }
          set {
            isDownSideSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsUpSideSensorCutError" field.</summary>
        public const int IsUpSideSensorCutErrorFieldNumber = 250;
        private bool isUpSideSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsUpSideSensorCutError {
          get { return isUpSideSensorCutError_; }
          set {
            isUpSideSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFBaseFrontSensorCutError" field.</summary>
        public const int IsTOFBaseFrontSensorCutErrorFieldNumber = 260;
        private bool isTOFBaseFrontSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFBaseFrontSensorCutError {
          get { return isTOFBaseFrontSensorCutError_; }
          set {
            isTOFBaseFrontSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFBaseBackSensorCutError" field.</summary>
        public const int IsTOFBaseBackSensorCutErrorFieldNumber = 270;
        private bool isTOFBaseBackSensorCutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFBaseBackSensorCutError {
          get { return isTOFBaseBackSensorCutError_; }
          set {
            isTOFBaseBackSensorCutError_ = value;
          }
        }

        /// <summary>Field number for the "IsREF1SensorShortError" field.</summary>
        public const int IsREF1SensorShortErrorFieldNumber = 280;
        /// <summary>
        /// Fields 280 to 390 are the twelve SensorShort flags. They name the same sensors in the
        /// same order as the SensorCut flags at 160 to 270, so each short flag's field number is
        /// always the matching cut flag's plus 120.
        /// </summary>
        private bool isREF1SensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsREF1SensorShortError {
          get { return isREF1SensorShortError_; }
          set {
            isREF1SensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsFTHVSensorShortError" field.</summary>
        public const int IsFTHVSensorShortErrorFieldNumber = 290;
        private bool isFTHVSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFTHVSensorShortError {
          get { return isFTHVSensorShortError_; }
          set {
            isFTHVSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsPulserSWSensorShortError" field.</summary>
        public const int IsPulserSWSensorShortErrorFieldNumber = 300;
        private bool isPulserSWSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPulserSWSensorShortError {
          get { return isPulserSWSensorShortError_; }
          set {
            isPulserSWSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsInstAmbSensorShortError" field.</summary>
        public const int IsInstAmbSensorShortErrorFieldNumber = 310;
        private bool isInstAmbSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsInstAmbSensorShortError {
          get { return isInstAmbSensorShortError_; }
          set {
            isInstAmbSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFAmbSensorShortError" field.</summary>
        public const int IsTOFAmbSensorShortErrorFieldNumber = 320;
        private bool isTOFAmbSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFAmbSensorShortError {
          get { return isTOFAmbSensorShortError_; }
          set {
            isTOFAmbSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsQPTMPAmbSensorShortError" field.</summary>
        public const int IsQPTMPAmbSensorShortErrorFieldNumber = 330;
        private bool isQPTMPAmbSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsQPTMPAmbSensorShortError {
          get { return isQPTMPAmbSensorShortError_; }
          set {
            isQPTMPAmbSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsFanUpAmbSensorShortError" field.</summary>
        public const int IsFanUpAmbSensorShortErrorFieldNumber = 340;
        private bool isFanUpAmbSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFanUpAmbSensorShortError {
          get { return isFanUpAmbSensorShortError_; }
          set {
            isFanUpAmbSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsFanDownAmbSensorShortError" field.</summary>
        public const int IsFanDownAmbSensorShortErrorFieldNumber = 350;
        private bool isFanDownAmbSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFanDownAmbSensorShortError {
          get { return isFanDownAmbSensorShortError_; }
          set {
            isFanDownAmbSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsDownSideSensorShortError" field.</summary>
        public const int IsDownSideSensorShortErrorFieldNumber = 360;
        private bool isDownSideSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsDownSideSensorShortError {
          get { return isDownSideSensorShortError_; }
          set {
            isDownSideSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsUpSideSensorShortError" field.</summary>
        public const int IsUpSideSensorShortErrorFieldNumber = 370;
        private bool isUpSideSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsUpSideSensorShortError {
          get { return isUpSideSensorShortError_; }
          set {
            isUpSideSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFBaseFrontSensorShortError" field.</summary>
        public const int IsTOFBaseFrontSensorShortErrorFieldNumber = 380;
        private bool isTOFBaseFrontSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFBaseFrontSensorShortError {
          get { return isTOFBaseFrontSensorShortError_; }
          set {
            isTOFBaseFrontSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsTOFBaseBackSensorShortError" field.</summary>
        public const int IsTOFBaseBackSensorShortErrorFieldNumber = 390;
        private bool isTOFBaseBackSensorShortError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsTOFBaseBackSensorShortError {
          get { return isTOFBaseBackSensorShortError_; }
          set {
            isTOFBaseBackSensorShortError_ = value;
          }
        }

        /// <summary>Field number for the "IsREF1TimeoutError" field.</summary>
        public const int IsREF1TimeoutErrorFieldNumber = 400;
        /// <summary>
        /// Fields 400 and 410 are the two Timeout flags, one for REF1 and one for FTHV.
        /// </summary>
        private bool isREF1TimeoutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsREF1TimeoutError {
          get { return isREF1TimeoutError_; }
          set {
            isREF1TimeoutError_ = value;
          }
        }

        /// <summary>Field number for the "IsFTHVTimeoutError" field.</summary>
        public const int IsFTHVTimeoutErrorFieldNumber = 410;
        private bool isFTHVTimeoutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFTHVTimeoutError {
          get { return isFTHVTimeoutError_; }
          set {
            isFTHVTimeoutError_ = value;
          }
        }

        /// <summary>Field number for the "IsRoomTempTooLowWarning" field.</summary>
        public const int IsRoomTempTooLowWarningFieldNumber = 420;
        /// <summary>
        /// Fields 420 and 430 are the only flags named Warning. The code encodes, compares, hashes
        /// and merges them exactly like the error flags.
        /// </summary>
        private bool isRoomTempTooLowWarning_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsRoomTempTooLowWarning {
          get { return isRoomTempTooLowWarning_; }
          set {
            isRoomTempTooLowWarning_ = value;
          }
        }

        /// <summary>Field number for the "IsRoomTempTooHighWarning" field.</summary>
        public const int IsRoomTempTooHighWarningFieldNumber = 430;
        /// <summary>
        /// Field 430, the highest here: tag 3440 = 26 × 128 + 112, written as 240 and 26.
        /// </summary>
        private bool isRoomTempTooHighWarning_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsRoomTempTooHighWarning {
          get { return isRoomTempTooHighWarning_; }
          set {
            isRoomTempTooHighWarning_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // Anything that is not a FlightTubeErrorStatus becomes null and compares unequal.
          return Equals(other as FlightTubeErrorStatus);
        }

        /// <summary>
        /// Compares the forty-three flags in field order and returns false at the first mismatch. A
        /// flag added to the class must be compared here, or instances that differ only in it would
        /// count as equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(FlightTubeErrorStatus other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IsTOFTempFanError != other.IsTOFTempFanError) return false;
          if (IsNotReadyError != other.IsNotReadyError) return false;
          if (IsDownSideHeaterError != other.IsDownSideHeaterError) return false;
          if (IsUpSideHeaterError != other.IsUpSideHeaterError) return false;
          if (IsTOFBaseHeaterError != other.IsTOFBaseHeaterError) return false;
          if (IsPulserSWOverHeatError != other.IsPulserSWOverHeatError) return false;
          if (IsDownSideOverHeatError != other.IsDownSideOverHeatError) return false;
          if (IsUpSideOverHeatError != other.IsUpSideOverHeatError) return false;
          if (IsInstAmbOverHeatError != other.IsInstAmbOverHeatError) return false;
          if (IsTOFAmbOverHeatError != other.IsTOFAmbOverHeatError) return false;
          if (IsQPTMPAmbOverHeatError != other.IsQPTMPAmbOverHeatError) return false;
          if (IsFanUpAmbOverHeatError != other.IsFanUpAmbOverHeatError) return false;
          if (IsFanDownAmbOverHeatError != other.IsFanDownAmbOverHeatError) return false;
          if (IsTOFBaseFrontOverHeatError != other.IsTOFBaseFrontOverHeatError) return false;
          if (IsTOFBaseBackOverHeatError != other.IsTOFBaseBackOverHeatError) return false;
          if (IsREF1SensorCutError != other.IsREF1SensorCutError) return false;
          if (IsFTHVSensorCutError != other.IsFTHVSensorCutError) return false;
          if (IsPulserSWSensorCutError != other.IsPulserSWSensorCutError) return false;
          if (IsInstAmbSensorCutError != other.IsInstAmbSensorCutError) return false;
          if (IsTOFAmbSensorCutError != other.IsTOFAmbSensorCutError) return false;
          if (IsQPTMPAmbSensorCutError != other.IsQPTMPAmbSensorCutError) return false;
          if (IsFanUpAmbSensorCutError != other.IsFanUpAmbSensorCutError) return false;
          if (IsFanDownAmbSensorCutError != other.IsFanDownAmbSensorCutError) return false;
          if (IsDownSideSensorCutError != other.IsDownSideSensorCutError) return false;
          if (IsUpSideSensorCutError != other.IsUpSideSensorCutError) return false;
          if (IsTOFBaseFrontSensorCutError != other.IsTOFBaseFrontSensorCutError) return false;
          if (IsTOFBaseBackSensorCutError != other.IsTOFBaseBackSensorCutError) return false;
          if (IsREF1SensorShortError != other.IsREF1SensorShortError) return false;
          if (IsFTHVSensorShortError != other.IsFTHVSensorShortError) return false;
          if (IsPulserSWSensorShortError != other.IsPulserSWSensorShortError) return false;
          if (IsInstAmbSensorShortError != other.IsInstAmbSensorShortError) return false;
          if (IsTOFAmbSensorShortError != other.IsTOFAmbSensorShortError) return false;
          if (IsQPTMPAmbSensorShortError != other.IsQPTMPAmbSensorShortError) return false;
          if (IsFanUpAmbSensorShortError != other.IsFanUpAmbSensorShortError) return false;
          if (IsFanDownAmbSensorShortError != other.IsFanDownAmbSensorShortError) return false;
          if (IsDownSideSensorShortError != other.IsDownSideSensorShortError) return false;
          if (IsUpSideSensorShortError != other.IsUpSideSensorShortError) return false;
          if (IsTOFBaseFrontSensorShortError != other.IsTOFBaseFrontSensorShortError) return false;
          if (IsTOFBaseBackSensorShortError != other.IsTOFBaseBackSensorShortError) return false;
          if (IsREF1TimeoutError != other.IsREF1TimeoutError) return false;
          if (IsFTHVTimeoutError != other.IsFTHVTimeoutError) return false;
          if (IsRoomTempTooLowWarning != other.IsRoomTempTooLowWarning) return false;
          if (IsRoomTempTooHighWarning != other.IsRoomTempTooHighWarning) return false;
          return true;
        }

        /// <summary>
        /// Same parity hash as the other flag types: each true flag XORs 1 into a start of 1.
        /// Example: IsNotReadyError and IsRoomTempTooHighWarning both true give 1 ^ 1 ^ 1 = 1. That
        /// is the same hash as the all-false message, though Equals still tells them apart.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (IsTOFTempFanError != false) hash ^= IsTOFTempFanError.GetHashCode();
          if (IsNotReadyError != false) hash ^= IsNotReadyError.GetHashCode();
          if (IsDownSideHeaterError != false) hash ^= IsDownSideHeaterError.GetHashCode();
          if (IsUpSideHeaterError != false) hash ^= IsUpSideHeaterError.GetHashCode();
          if (IsTOFBaseHeaterError != false) hash ^= IsTOFBaseHeaterError.GetHashCode();
          if (IsPulserSWOverHeatError != false) hash ^= IsPulserSWOverHeatError.GetHashCode();
          if (IsDownSideOverHeatError != false) hash ^= IsDownSideOverHeatError.GetHashCode();
          if (IsUpSideOverHeatError != false) hash ^= IsUpSideOverHeatError.GetHashCode();
          if (IsInstAmbOverHeatError != false) hash ^= IsInstAmbOverHeatError.GetHashCode();
          if (IsTOFAmbOverHeatError != false) hash ^= IsTOFAmbOverHeatError.GetHashCode();
          if (IsQPTMPAmbOverHeatError != false) hash ^= IsQPTMPAmbOverHeatError.GetHashCode();
          if (IsFanUpAmbOverHeatError != false) hash ^= IsFanUpAmbOverHeatError.GetHashCode();
          if (IsFanDownAmbOverHeatError != false) hash ^= IsFanDownAmbOverHeatError.GetHashCode();
          if (IsTOFBaseFrontOverHeatError != false) hash ^= IsTOFBaseFrontOverHeatError.GetHashCode();
          if (IsTOFBaseBackOverHeatError != false) hash ^= IsTOFBaseBackOverHeatError.GetHashCode();
          if (IsREF1SensorCutError != false) hash ^= IsREF1SensorCutError.GetHashCode();
          if (IsFTHVSensorCutError != false) hash ^= IsFTHVSensorCutError.GetHashCode();
          if (IsPulserSWSensorCutError != false) hash ^= IsPulserSWSensorCutError.GetHashCode();
          if (IsInstAmbSensorCutError != false) hash ^= IsInstAmbSensorCutError.GetHashCode();
          if (IsTOFAmbSensorCutError != false) hash ^= IsTOFAmbSensorCutError.GetHashCode();
          if (IsQPTMPAmbSensorCutError != false) hash ^= IsQPTMPAmbSensorCutError.GetHashCode();
          if (IsFanUpAmbSensorCutError != false) hash ^= IsFanUpAmbSensorCutError.GetHashCode();
          if (IsFanDownAmbSensorCutError != false) hash ^= IsFanDownAmbSensorCutError.GetHashCode();
          if (IsDownSideSensorCutError != false) hash ^= IsDownSideSensorCutError.GetHashCode();
          if (IsUpSideSensorCutError != false) hash ^= IsUpSideSensorCutError.GetHashCode();
          if (IsTOFBaseFrontSensorCutError != false) hash ^= IsTOFBaseFrontSensorCutError.GetHashCode();
          if (IsTOFBaseBackSensorCutError != false) hash ^= IsTOFBaseBackSensorCutError.GetHashCode();
          if (IsREF1SensorShortError != false) hash ^= IsREF1SensorShortError.GetHashCode();
          if (IsFTHVSensorShortError != false) hash ^= IsFTHVSensorShortError.GetHashCode();
          if (IsPulserSWSensorShortError != false) hash ^= IsPulserSWSensorShortError.GetHashCode();
          if (IsInstAmbSensorShortError != false) hash ^= IsInstAmbSensorShortError.GetHashCode();
          if (IsTOFAmbSensorShortError != false) hash ^= IsTOFAmbSensorShortError.GetHashCode();
          if (IsQPTMPAmbSensorShortError != false) hash ^= IsQPTMPAmbSensorShortError.GetHashCode();
          if (IsFanUpAmbSensorShortError != false) hash ^= IsFanUpAmbSensorShortError.GetHashCode();
          if (IsFanDownAmbSensorShortError != false) hash ^= IsFanDownAmbSensorShortError.GetHashCode();
          if (IsDownSideSensorShortError != false) hash ^= IsDownSideSensorShortError.GetHashCode();
          if (IsUpSideSensorShortError != false) hash ^= IsUpSideSensorShortError.GetHashCode();
          if (IsTOFBaseFrontSensorShortError != false) hash ^= IsTOFBaseFrontSensorShortError.GetHashCode();
          if (IsTOFBaseBackSensorShortError != false) hash ^= IsTOFBaseBackSensorShortError.GetHashCode();
          if (IsREF1TimeoutError != false) hash ^= IsREF1TimeoutError.GetHashCode();
          if (IsFTHVTimeoutError != false) hash ^= IsFTHVTimeoutError.GetHashCode();
          if (IsRoomTempTooLowWarning != false) hash ^= IsRoomTempTooLowWarning.GetHashCode();
          if (IsRoomTempTooHighWarning != false) hash ^= IsRoomTempTooHighWarning.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes each true flag in ascending field order as its tag, then the value 1. Every tag
        /// is two bytes except the one-byte 80. Tag bytes are the varint of field × 8; for field
        /// 420, 3360 = 26 × 128 + 32, written as 160 and 26.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IsTOFTempFanError != false) {
            output.WriteRawTag(80);
            output.WriteBool(IsTOFTempFanError);
          }
          if (IsNotReadyError != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(IsNotReadyError);
          }
          if (IsDownSideHeaterError != false) {
            output.WriteRawTag(240, 1);
            output.WriteBool(IsDownSideHeaterError);
          }
          if (IsUpSideHeaterError != false) {
            output.WriteRawTag(192, 2);
            output.WriteBool(IsUpSideHeaterError);
          }
          // Field 50: 400 = 3 × 128 + 16, giving bytes 144 and 3.
          if (IsTOFBaseHeaterError != false) {
            output.WriteRawTag(144, 3);
            output.WriteBool(IsTOFBaseHeaterError);
          }
          if (IsPulserSWOverHeatError != false) {
            output.WriteRawTag(224, 3);
            output.WriteBool(IsPulserSWOverHeatError);
          }
          if (IsDownSideOverHeatError != false) {
            output.WriteRawTag(176, 4);
            output.WriteBool(IsDownSideOverHeatError);
          }
          if (IsUpSideOverHeatError != false) {
            output.WriteRawTag(128, 5);
            output.WriteBool(IsUpSideOverHeatError);
          }
          if (IsInstAmbOverHeatError != false) {
            output.WriteRawTag(208, 5);
            output.WriteBool(IsInstAmbOverHeatError);
          }
          if (IsTOFAmbOverHeatError != false) {
            output.WriteRawTag(160, 6);
            output.WriteBool(IsTOFAmbOverHeatError);
          }
          if (IsQPTMPAmbOverHeatError != false) {
            output.WriteRawTag(240, 6);
            output.WriteBool(IsQPTMPAmbOverHeatError);
          }
          if (IsFanUpAmbOverHeatError != false) {
            output.WriteRawTag(192, 7);
            output.WriteBool(IsFanUpAmbOverHeatError);
          }
          if (IsFanDownAmbOverHeatError != false) {
            output.WriteRawTag(144, 8);
            output.WriteBool(IsFanDownAmbOverHeatError);
          }
          if (IsTOFBaseFrontOverHeatError != false) {
            output.WriteRawTag(224, 8);
            output.WriteBool(IsTOFBaseFrontOverHeatError);
          }
          if (IsTOFBaseBackOverHeatError != false) {
            output.WriteRawTag(176, 9);
            output.WriteBool(IsTOFBaseBackOverHeatError);
          }
          // Field 160: 1280 is an exact multiple of 128, giving bytes 128 and 10.
          if (IsREF1SensorCutError != false) {
            output.WriteRawTag(128, 10);
            output.WriteBool(IsREF1SensorCutError);
          }
          if (IsFTHVSensorCutError != false) {
            output.WriteRawTag(208, 10);
            output.WriteBool(IsFTHVSensorCutError);
          }
          if (IsPulserSWSensorCutError != false) {
            output.WriteRawTag(160, 11);
            output.WriteBool(IsPulserSWSensorCutError);
          }
          if (IsInstAmbSensorCutError != false) {
            output.WriteRawTag(240, 11);
            output.WriteBool(IsInstAmbSensorCutError);
          }
          if (IsTOFAmbSensorCutError != false) {
            output.WriteRawTag(192, 12);
            output.WriteBool(IsTOFAmbSensorCutError);
          }
          if (IsQPTMPAmbSensorCutError != false) {
            output.WriteRawTag(144, 13);
            output.WriteBool(IsQPTMPAmbSensorCutError);
          }
          if (IsFanUpAmbSensorCutError != false) {
            output.WriteRawTag(224, 13);
            output.WriteBool(IsFanUpAmbSensorCutError);
          }
          if (IsFanDownAmbSensorCutError != false) {
            output.WriteRawTag(176, 14);
            output.WriteBool(IsFanDownAmbSensorCutError);
          }
          if (IsDownSideSensorCutError != false) {
            output.WriteRawTag(128, 15);
            output.WriteBool(IsDownSideSensorCutError);
          }
          if (IsUpSideSensorCutError != false) {
            output.WriteRawTag(208, 15);
            output.WriteBool(IsUpSideSensorCutError);
          }
          if (IsTOFBaseFrontSensorCutError != false) {
            output.WriteRawTag(160, 16);
            output.WriteBool(IsTOFBaseFrontSensorCutError);
          }
          if (IsTOFBaseBackSensorCutError != false) {
            output.WriteRawTag(240, 16);
            output.WriteBool(IsTOFBaseBackSensorCutError);
          }
          // Field 280: 2240 = 17 × 128 + 64, giving bytes 192 and 17.
          if (IsREF1SensorShortError != false) {
            output.WriteRawTag(192, 17);
            output.WriteBool(IsREF1SensorShortError);
          }
          if (IsFTHVSensorShortError != false) {
            output.WriteRawTag(144, 18);
            output.WriteBool(IsFTHVSensorShortError);
          }
          if (IsPulserSWSensorShortError != false) {
            output.WriteRawTag(224, 18);
            output.WriteBool(IsPulserSWSensorShortError);
          }
          if (IsInstAmbSensorShortError != false) {
            output.WriteRawTag(176, 19);
            output.WriteBool(IsInstAmbSensorShortError);
          }
          if (IsTOFAmbSensorShortError != false) {
            output.WriteRawTag(128, 20);
            output.WriteBool(IsTOFAmbSensorShortError);
          }
          if (IsQPTMPAmbSensorShortError != false) {
            output.WriteRawTag(208, 20);
            output.WriteBool(IsQPTMPAmbSensorShortError);
          }
          if (IsFanUpAmbSensorShortError != false) {
            output.WriteRawTag(160, 21);
            output.WriteBool(IsFanUpAmbSensorShortError);
          }
          if (IsFanDownAmbSensorShortError != false) {
            output.WriteRawTag(240, 21);
            output.WriteBool(IsFanDownAmbSensorShortError);
          }
          if (IsDownSideSensorShortError != false) {
            output.WriteRawTag(192, 22);
            output.WriteBool(IsDownSideSensorShortError);
          }
          if (IsUpSideSensorShortError != false) {
            output.WriteRawTag(144, 23);
            output.WriteBool(IsUpSideSensorShortError);
          }
          if (IsTOFBaseFrontSensorShortError != false) {
            output.WriteRawTag(224, 23);
            output.WriteBool(IsTOFBaseFrontSensorShortError);
          }
          if (IsTOFBaseBackSensorShortError != false) {
            output.WriteRawTag(176, 24);
            output.WriteBool(IsTOFBaseBackSensorShortError);
          }
          // Field 400: 3200 = 25 × 128, giving bytes 128 and 25.
          if (IsREF1TimeoutError != false) {
            output.WriteRawTag(128, 25);
            output.WriteBool(IsREF1TimeoutError);
          }
          if (IsFTHVTimeoutError != false) {
            output.WriteRawTag(208, 25);
            output.WriteBool(IsFTHVTimeoutError);
          }
          if (IsRoomTempTooLowWarning != false) {
            output.WriteRawTag(160, 26);
            output.WriteBool(IsRoomTempTooLowWarning);
          }
          if (IsRoomTempTooHighWarning != false) {
            output.WriteRawTag(240, 26);
            output.WriteBool(IsRoomTempTooHighWarning);
          }
        }

        /// <summary>
        /// Each true flag costs its tag plus one value byte: 1 + 1 for field 10 and 2 + 1 for the
        /// other forty-two. All flags true gives 2 + 42 × 3 = 128 bytes, the largest body any
        /// nested type here can reach.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IsTOFTempFanError != false) {
            size += 1 + 1;
          }
          if (IsNotReadyError != false) {
            size += 2 + 1;
          }
          if (IsDownSideHeaterError != false) {
            size += 2 + 1;
          }
          if (IsUpSideHeaterError != false) {
            size += 2 + 1;
          }
          if (IsTOFBaseHeaterError != false) {
            size += 2 + 1;
          }
          if (IsPulserSWOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsDownSideOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsUpSideOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsInstAmbOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsTOFAmbOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsQPTMPAmbOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsFanUpAmbOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsFanDownAmbOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsTOFBaseFrontOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsTOFBaseBackOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsREF1SensorCutError != false) {
            size += 2 + 1;
          }
          if (IsFTHVSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsPulserSWSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsInstAmbSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsTOFAmbSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsQPTMPAmbSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsFanUpAmbSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsFanDownAmbSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsDownSideSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsUpSideSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsTOFBaseFrontSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsTOFBaseBackSensorCutError != false) {
            size += 2 + 1;
          }
          if (IsREF1SensorShortError != false) {
            size += 2 + 1;
          }
          if (IsFTHVSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsPulserSWSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsInstAmbSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsTOFAmbSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsQPTMPAmbSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsFanUpAmbSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsFanDownAmbSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsDownSideSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsUpSideSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsTOFBaseFrontSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsTOFBaseBackSensorShortError != false) {
            size += 2 + 1;
          }
          if (IsREF1TimeoutError != false) {
            size += 2 + 1;
          }
          if (IsFTHVTimeoutError != false) {
            size += 2 + 1;
          }
          if (IsRoomTempTooLowWarning != false) {
            size += 2 + 1;
          }
          if (IsRoomTempTooHighWarning != false) {
            size += 2 + 1;
          }
          return size;
        }

        /// <summary>
        /// Copies only flags that are true in other, so merging can set flags but never clear them.
        /// Merging two reports therefore yields every flag raised in either one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(FlightTubeErrorStatus other) {
          if (other == null) {
            return;
          }
          if (other.IsTOFTempFanError != false) {
            IsTOFTempFanError = other.IsTOFTempFanError;
          }
          if (other.IsNotReadyError != false) {
            IsNotReadyError = other.IsNotReadyError;
          }
          if (other.IsDownSideHeaterError != false) {
            IsDownSideHeaterError = other.IsDownSideHeaterError;
          }
          if (other.IsUpSideHeaterError != false) {
            IsUpSideHeaterError = other.IsUpSideHeaterError;
          }
          if (other.IsTOFBaseHeaterError != false) {
            IsTOFBaseHeaterError = other.IsTOFBaseHeaterError;
          }
          if (other.IsPulserSWOverHeatError != false) {
            IsPulserSWOverHeatError = other.IsPulserSWOverHeatError;
          }
          if (other.IsDownSideOverHeatError != false) {
            IsDownSideOverHeatError = other.IsDownSideOverHeatError;
          }
          if (other.IsUpSideOverHeatError != false) {
            IsUpSideOverHeatError = other.IsUpSideOverHeatError;
          }
          if (other.IsInstAmbOverHeatError != false) {
            IsInstAmbOverHeatError = other.IsInstAmbOverHeatError;
          }
          if (other.IsTOFAmbOverHeatError != false) {
            IsTOFAmbOverHeatError = other.IsTOFAmbOverHeatError;
          }
          if (other.IsQPTMPAmbOverHeatError != false) {
            IsQPTMPAmbOverHeatError = other.IsQPTMPAmbOverHeatError;
          }
          if (other.IsFanUpAmbOverHeatError != false) {
            IsFanUpAmbOverHeatError = other.IsFanUpAmbOverHeatError;
          }
          if (other.IsFanDownAmbOverHeatError != false) {
            IsFanDownAmbOverHeatError = other.IsFanDownAmbOverHeatError;
          }
          if (other.IsTOFBaseFrontOverHeatError != false) {
            IsTOFBaseFrontOverHeatError = other.IsTOFBaseFrontOverHeatError;
          }
          if (other.IsTOFBaseBackOverHeatError != false) {
            IsTOFBaseBackOverHeatError = other.IsTOFBaseBackOverHeatError;
          }
          if (other.IsREF1SensorCutError != false) {
            IsREF1SensorCutError = other.IsREF1SensorCutError;
          }
          if (other.IsFTHVSensorCutError != false) {
            IsFTHVSensorCutError = other.IsFTHVSensorCutError;
          }
          if (other.IsPulserSWSensorCutError != false) {
            IsPulserSWSensorCutError = other.IsPulserSWSensorCutError;
          }
          if (other.IsInstAmbSensorCutError != false) {
            IsInstAmbSensorCutError = other.IsInstAmbSensorCutError;
          }
          if (other.IsTOFAmbSensorCutError != false) {
            IsTOFAmbSensorCutError = other.IsTOFAmbSensorCutError;
          }
          if (other.IsQPTMPAmbSensorCutError != false) {
            IsQPTMPAmbSensorCutError = other.IsQPTMPAmbSensorCutError;
          }
          if (other.IsFanUpAmbSensorCutError != false) {
            IsFanUpAmbSensorCutError = other.IsFanUpAmbSensorCutError;
          }
          if (other.IsFanDownAmbSensorCutError != false) {
            IsFanDownAmbSensorCutError = other.IsFanDownAmbSensorCutError;
          }
          if (other.IsDownSideSensorCutError != false) {
            IsDownSideSensorCutError = other.IsDownSideSensorCutError;
          }
          if (other.IsUpSideSensorCutError != false) {
            IsUpSideSensorCutError = other.IsUpSideSensorCutError;
          }
          if (other.IsTOFBaseFrontSensorCutError != false) {
            IsTOFBaseFrontSensorCutError = other.IsTOFBaseFrontSensorCutError;
          }
          if (other.IsTOFBaseBackSensorCutError != false) {
            IsTOFBaseBackSensorCutError = other.IsTOFBaseBackSensorCutError;
          }
          if (other.IsREF1SensorShortError != false) {
            IsREF1SensorShortError = other.IsREF1SensorShortError;
          }
          if (other.IsFTHVSensorShortError != false) {
            IsFTHVSensorShortError = other.IsFTHVSensorShortError;
          }
          if (other.IsPulserSWSensorShortError != false) {
            IsPulserSWSensorShortError = other.IsPulserSWSensorShortError;
          }
          if (other.IsInstAmbSensorShortError != false) {
            IsInstAmbSensorShortError = other.IsInstAmbSensorShortError;
          }
          if (other.IsTOFAmbSensorShortError != false) {
            IsTOFAmbSensorShortError = other.IsTOFAmbSensorShortError;
          }
          if (other.IsQPTMPAmbSensorShortError != false) {
            IsQPTMPAmbSensorShortError = other.IsQPTMPAmbSensorShortError;
          }
          if (other.IsFanUpAmbSensorShortError != false) {
            IsFanUpAmbSensorShortError = other.IsFanUpAmbSensorShortError;
          }
          if (other.IsFanDownAmbSensorShortError != false) {
            IsFanDownAmbSensorShortError = other.IsFanDownAmbSensorShortError;
          }
          if (other.IsDownSideSensorShortError != false) {
            IsDownSideSensorShortError = other.IsDownSideSensorShortError;
          }
          if (other.IsUpSideSensorShortError != false) {
            IsUpSideSensorShortError = other.IsUpSideSensorShortError;
          }
          if (other.IsTOFBaseFrontSensorShortError != false) {
            IsTOFBaseFrontSensorShortError = other.IsTOFBaseFrontSensorShortError;
          }
          if (other.IsTOFBaseBackSensorShortError != false) {
            IsTOFBaseBackSensorShortError = other.IsTOFBaseBackSensorShortError;
          }
          if (other.IsREF1TimeoutError != false) {
            IsREF1TimeoutError = other.IsREF1TimeoutError;
          }
          if (other.IsFTHVTimeoutError != false) {
            IsFTHVTimeoutError = other.IsFTHVTimeoutError;
          }
          if (other.IsRoomTempTooLowWarning != false) {
            IsRoomTempTooLowWarning = other.IsRoomTempTooLowWarning;
          }
          if (other.IsRoomTempTooHighWarning != false) {
            IsRoomTempTooHighWarning = other.IsRoomTempTooHighWarning;
          }
        }

        /// <summary>
        /// Known tags are field × 8 with wire type 0, from 80 to 3440 in steps of 80. Each decoded
        /// value is assigned directly, so a false on the wire clears the flag, and a repeated field
        /// keeps its last value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              // Unknown tags, and known fields sent with a non-varint wire type, are skipped and
              // dropped.
              default:
                input.SkipLastField();
                break;
              // 80: field 10.
              case 80: {
                IsTOFTempFanError = input.ReadBool();
                break;
              }
              case 160: {
                IsNotReadyError = input.ReadBool();
                break;
              }
              case 240: {
                IsDownSideHeaterError = input.ReadBool();
                break;
              }
              case 320: {
                IsUpSideHeaterError = input.ReadBool();
                break;
              }
              // 400: field 50, the last Heater flag.
              case 400: {
                IsTOFBaseHeaterError = input.ReadBool();
                break;
              }
              // 480: field 60, the first OverHeat flag.
              case 480: {
                IsPulserSWOverHeatError = input.ReadBool();
                break;
              }
              case 560: {
                IsDownSideOverHeatError = input.ReadBool();
                break;
              }
              case 640: {
                IsUpSideOverHeatError = input.ReadBool();
                break;
              }
              case 720: {
                IsInstAmbOverHeatError = input.ReadBool();
                break;
              }
              case 800: {
                IsTOFAmbOverHeatError = input.ReadBool();
                break;
              }
              case 880: {
                IsQPTMPAmbOverHeatError = input.ReadBool();
                break;
              }
              case 960: {
                IsFanUpAmbOverHeatError = input.ReadBool();
                break;
              }
              case 1040: {
                IsFanDownAmbOverHeatError = input.ReadBool();
                break;
              }
              case 1120: {
                IsTOFBaseFrontOverHeatError = input.ReadBool();
                break;
              }
              case 1200: {
                IsTOFBaseBackOverHeatError = input.ReadBool();
                break;
              }
              // 1280: field 160, the first SensorCut flag.
              case 1280: {
                IsREF1SensorCutError = input.ReadBool();
                break;
              }
              case 1360: {
                IsFTHVSensorCutError = input.ReadBool();
                break;
              }
              case 1440: {
                IsPulserSWSensorCutError = input.ReadBool();
                break;
              }
              case 1520: {
                IsInstAmbSensorCutError = input.ReadBool();
                break;
              }
              case 1600: {
                IsTOFAmbSensorCutError = input.ReadBool();
                break;
              }
              case 1680: {
                IsQPTMPAmbSensorCutError = input.ReadBool();
                break;
              }
              case 1760: {
                IsFanUpAmbSensorCutError = input.ReadBool();
                break;
              }
              case 1840: {
                IsFanDownAmbSensorCutError = input.ReadBool();
                break;
              }
              case 1920: {
                IsDownSideSensorCutError = input.ReadBool();
                break;
              }
              case 2000: {
                IsUpSideSensorCutError = input.ReadBool();
                break;
              }
              case 2080: {
                IsTOFBaseFrontSensorCutError = input.ReadBool();
                break;
              }
              case 2160: {
                IsTOFBaseBackSensorCutError = input.ReadBool();
                break;
              }
              // 2240: field 280, the first SensorShort flag.
              case 2240: {
                IsREF1SensorShortError = input.ReadBool();
                break;
              }
              case 2320: {
                IsFTHVSensorShortError = input.ReadBool();
                break;
              }
              case 2400: {
                IsPulserSWSensorShortError = input.ReadBool();
                break;
              }
              case 2480: {
                IsInstAmbSensorShortError = input.ReadBool();
                break;
              }
              case 2560: {
                IsTOFAmbSensorShortError = input.ReadBool();
                break;
              }
              case 2640: {
                IsQPTMPAmbSensorShortError = input.ReadBool();
                break;
              }
              case 2720: {
                IsFanUpAmbSensorShortError = input.ReadBool();
                break;
              }
              case 2800: {
                IsFanDownAmbSensorShortError = input.ReadBool();
                break;
              }
              case 2880: {
                IsDownSideSensorShortError = input.ReadBool();
                break;
              }
              case 2960: {
                IsUpSideSensorShortError = input.ReadBool();
                break;
              }
              case 3040: {
                IsTOFBaseFrontSensorShortError = input.ReadBool();
                break;
              }
              case 3120: {
                IsTOFBaseBackSensorShortError = input.ReadBool();
                break;
              }
              // 3200: field 400, the first Timeout flag.
              case 3200: {
                IsREF1TimeoutError = input.ReadBool();
                break;
              }
              case 3280: {
                IsFTHVTimeoutError = input.ReadBool();
                break;
              }
              // 3360: field 420, the first Warning flag.
              case 3360: {
                IsRoomTempTooLowWarning = input.ReadBool();
                break;
              }
              // 3440: field 430, the last known tag.
              case 3440: {
                IsRoomTempTooHighWarning = input.ReadBool();
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(), nq}")]
      public sealed partial class GasErrorStatus : pb::IMessage<GasErrorStatus>
          , global::System.IEquatable<GasErrorStatus> {
        /// <summary>
        /// Parser for standalone GasErrorStatus data. The outer message's five gas slots are filled
        /// by ReadMessage instead.
        /// </summary>
        private static readonly pb::MessageParser<GasErrorStatus> _parser = new pb::MessageParser<GasErrorStatus>(() => new GasErrorStatus());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<GasErrorStatus> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Index 2 of the outer message's nested types.
          get { return global::QTFL.QTFLInstrumentErrorStatus.Descriptor.NestedTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// All three flags start false. One type serves five outer slots, each holding its own
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GasErrorStatus() {
        }

        /// <summary>
        /// Copies the three flags by value, so each clone of an outer message gets independent gas
        /// statuses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GasErrorStatus(GasErrorStatus other) : this() {
          isEmptyError_ = other.isEmptyError_;
          isSensorError_ = other.isSensorError_;
          isControlError_ = other.isControlError_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GasErrorStatus Clone() {
          return new GasErrorStatus(this);
        }

        /// <summary>Field number for the "IsEmptyError" field.</summary>
        public const int IsEmptyErrorFieldNumber = 10;
        /// <summary>
        /// Field 10, one-byte tag 80.
        /// </summary>
        private bool isEmptyError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsEmptyError {
          get { return isEmptyError_; }
          set {
            isEmptyError_ = value;
          }
        }

        /// <summary>Field number for the "IsSensorError" field.</summary>
        public const int IsSensorErrorFieldNumber = 20;
        /// <summary>
        /// Field 20, tag 160, written as bytes 160 and 1.
        /// </summary>
        private bool isSensorError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSensorError {
          get { return isSensorError_; }
          set {
            isSensorError_ = value;
          }
        }

        /// <summary>Field number for the "IsControlError" field.</summary>
        public const int IsControlErrorFieldNumber = 30;
        /// <summary>
        /// Field 30, tag 240, written as bytes 240 and 1.
        /// </summary>
        private bool isControlError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsControlError {
          get { return isControlError_; }
          set {
            isControlError_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as GasErrorStatus);
        }

        /// <summary>
        /// Equal when IsEmptyError, IsSensorError and IsControlError all match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(GasErrorStatus other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IsEmptyError != other.IsEmptyError) return false;
          if (IsSensorError != other.IsSensorError) return false;
          if (IsControlError != other.IsControlError) return false;
          return true;
        }

        /// <summary>
        /// Parity hash: with all three flags true, 1 ^ 1 ^ 1 ^ 1 = 0; with none or two true, 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (IsEmptyError != false) hash ^= IsEmptyError.GetHashCode();
          if (IsSensorError != false) hash ^= IsSensorError.GetHashCode();
          if (IsControlError != false) hash ^= IsControlError.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Only true flags reach the wire, each as its tag then the byte 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IsEmptyError != false) {
            output.WriteRawTag(80);
            output.WriteBool(IsEmptyError);
          }
          if (IsSensorError != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(IsSensorError);
          }
          if (IsControlError != false) {
            output.WriteRawTag(240, 1);
            output.WriteBool(IsControlError);
          }
        }

        /// <summary>
        /// At most 2 + 3 + 3 = 8 bytes, when all three flags are true. Inside the outer message
        /// that becomes 2 + 1 + 8 = 11 per gas slot.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IsEmptyError != false) {
            size += 1 + 1;
          }
          if (IsSensorError != false) {
            size += 2 + 1;
          }
          if (IsControlError != false) {
            size += 2 + 1;
          }
          return size;
        }

        /// <summary>
        /// Raises flags that are true in other and leaves the rest alone; no flag is ever cleared
        /// here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(GasErrorStatus other) {
          if (other == null) {
            return;
          }
          if (other.IsEmptyError != false) {
            IsEmptyError = other.IsEmptyError;
          }
          if (other.IsSensorError != false) {
            IsSensorError = other.IsSensorError;
          }
          if (other.IsControlError != false) {
            IsControlError = other.IsControlError;
          }
        }

        /// <summary>
        /// Tags 80, 160 and 240 are fields 10, 20 and 30 as varints, and anything else is skipped.
        /// A false value on the wire is assigned and clears the flag.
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
                IsEmptyError = input.ReadBool();
                break;
              }
              case 160: {
                IsSensorError = input.ReadBool();
                break;
              }
              case 240: {
                IsControlError = input.ReadBool();
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(), nq}")]
      public sealed partial class DigitizerErrorStatus : pb::IMessage<DigitizerErrorStatus>
          , global::System.IEquatable<DigitizerErrorStatus> {
        /// <summary>
        /// Parser for standalone DigitizerErrorStatus data. The outer DigitizerError slot is filled
        /// by ReadMessage.
        /// </summary>
        private static readonly pb::MessageParser<DigitizerErrorStatus> _parser = new pb::MessageParser<DigitizerErrorStatus>(() => new DigitizerErrorStatus());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<DigitizerErrorStatus> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Index 3 of the outer message's nested types.
          get { return global::QTFL.QTFLInstrumentErrorStatus.Descriptor.NestedTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// All twelve flags start false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DigitizerErrorStatus() {
        }

        /// <summary>
        /// Copies the twelve flags by value. A flag added to the class must be added here too, or
        /// clones lose it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DigitizerErrorStatus(DigitizerErrorStatus other) : this() {
          isHWError_ = other.isHWError_;
          isFPGAReadyTimeoutError_ = other.isFPGAReadyTimeoutError_;
          isSubsetADCSyncError_ = other.isSubsetADCSyncError_;
          isSubsetADCAdjError_ = other.isSubsetADCAdjError_;
          isSubsetEuroraError_ = other.isSubsetEuroraError_;
          isAuroraError_ = other.isAuroraError_;
          isInitializeTimeoutError_ = other.isInitializeTimeoutError_;
          isFPGAOverHeatError_ = other.isFPGAOverHeatError_;
          isADCOverHeatError_ = other.isADCOverHeatError_;
          isADCFanStopError_ = other.isADCFanStopError_;
          isFPGAFanStopError_ = other.isFPGAFanStopError_;
          isPowerDownError_ = other.isPowerDownError_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DigitizerErrorStatus Clone() {
          return new DigitizerErrorStatus(this);
        }

        /// <summary>Field number for the "IsHWError" field.</summary>
        public const int IsHWErrorFieldNumber = 10;
        /// <summary>
        /// Field 10, one-byte tag 80. HVErrorStatus has a flag of the same name at field 110
        /// instead.
        /// </summary>
        private bool isHWError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsHWError {
          get { return isHWError_; }
          set {
            isHWError_ = value;
          }
        }

        /// <summary>Field number for the "IsFPGAReadyTimeoutError" field.</summary>
        public const int IsFPGAReadyTimeoutErrorFieldNumber = 20;
        private bool isFPGAReadyTimeoutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFPGAReadyTimeoutError {
          get { return isFPGAReadyTimeoutError_; }
          set {
            isFPGAReadyTimeoutError_ = value;
          }
        }

        /// <summary>Field number for the "IsSubsetADCSyncError" field.</summary>
        public const int IsSubsetADCSyncErrorFieldNumber = 30;
        private bool isSubsetADCSyncError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSubsetADCSyncError {
          get { return isSubsetADCSyncError_; }
          set {
            isSubsetADCSyncError_ = value;
          }
        }

        /// <summary>Field number for the "IsSubsetADCAdjError" field.</summary>
        public const int IsSubsetADCAdjErrorFieldNumber = 40;
        private bool isSubsetADCAdjError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSubsetADCAdjError {
          get { return isSubsetADCAdjError_; }
          set {
            isSubsetADCAdjError_ = value;
          }
        }

        /// <summary>Field number for the "IsSubsetEuroraError" field.</summary>
        public const int IsSubsetEuroraErrorFieldNumber = 50;
        private bool isSubsetEuroraError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSubsetEuroraError {
          get { return isSubsetEuroraError_; }
          set {
            isSubsetEuroraError_ = value;
          }
        }

        /// <summary>Field number for the "IsAuroraError" field.</summary>
        public const int IsAuroraErrorFieldNumber = 60;
        private bool isAuroraError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsAuroraError {
          get { return isAuroraError_; }
          set {
            isAuroraError_ = value;
          }
        }

        /// <summary>Field number for the "IsInitializeTimeoutError" field.</summary>
        public const int IsInitializeTimeoutErrorFieldNumber = 70;
        /// <summary>
        /// Field 70: tag 560 = 4 × 128 + 48, written as bytes 176 and 4.
        /// </summary>
        private bool isInitializeTimeoutError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsInitializeTimeoutError {
          get { return isInitializeTimeoutError_; }
          set {
            isInitializeTimeoutError_ = value;
          }
        }

        /// <summary>Field number for the "IsFPGAOverHeatError" field.</summary>
        public const int IsFPGAOverHeatErrorFieldNumber = 80;
        private bool isFPGAOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFPGAOverHeatError {
          get { return isFPGAOverHeatError_; }
          set {
            isFPGAOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsADCOverHeatError" field.</summary>
        public const int IsADCOverHeatErrorFieldNumber = 90;
        private bool isADCOverHeatError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsADCOverHeatError {
          get { return isADCOverHeatError_; }
          set {
            isADCOverHeatError_ = value;
          }
        }

        /// <summary>Field number for the "IsADCFanStopError" field.</summary>
        public const int IsADCFanStopErrorFieldNumber = 100;
        private bool isADCFanStopError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsADCFanStopError {
          get { return isADCFanStopError_; }
          set {
            isADCFanStopError_ = value;
          }
        }

        /// <summary>Field number for the "IsFPGAFanStopError" field.</summary>
        public const int IsFPGAFanStopErrorFieldNumber = 110;
        private bool isFPGAFanStopError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFPGAFanStopError {
          get { return isFPGAFanStopError_; }
          set {
            isFPGAFanStopError_ = value;
          }
        }

        /// <summary>Field number for the "IsPowerDownError" field.</summary>
        public const int IsPowerDownErrorFieldNumber = 120;
        /// <summary>
        /// Field 120, the last flag: tag 960 = 7 × 128 + 64, written as bytes 192 and 7.
        /// </summary>
        private bool isPowerDownError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPowerDownError {
          get { return isPowerDownError_; }
          set {
            isPowerDownError_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // Other types become null and compare unequal.
          return Equals(other as DigitizerErrorStatus);
        }

        /// <summary>
        /// Equal when all twelve flags match, checked in field order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(DigitizerErrorStatus other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IsHWError != other.IsHWError) return false;
          if (IsFPGAReadyTimeoutError != other.IsFPGAReadyTimeoutError) return false;
          if (IsSubsetADCSyncError != other.IsSubsetADCSyncError) return false;
          if (IsSubsetADCAdjError != other.IsSubsetADCAdjError) return false;
          if (IsSubsetEuroraError != other.IsSubsetEuroraError) return false;
          if (IsAuroraError != other.IsAuroraError) return false;
          if (IsInitializeTimeoutError != other.IsInitializeTimeoutError) return false;
          if (IsFPGAOverHeatError != other.IsFPGAOverHeatError) return false;
          if (IsADCOverHeatError != other.IsADCOverHeatError) return false;
          if (IsADCFanStopError != other.IsADCFanStopError) return false;
          if (IsFPGAFanStopError != other.IsFPGAFanStopError) return false;
          if (IsPowerDownError != other.IsPowerDownError) return false;
          return true;
        }

        /// <summary>
        /// Parity hash again: only whether an odd or even number of the twelve flags is true
        /// reaches the result.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (IsHWError != false) hash ^= IsHWError.GetHashCode();
          if (IsFPGAReadyTimeoutError != false) hash ^= IsFPGAReadyTimeoutError.GetHashCode();
          if (IsSubsetADCSyncError != false) hash ^= IsSubsetADCSyncError.GetHashCode();
          if (IsSubsetADCAdjError != false) hash ^= IsSubsetADCAdjError.GetHashCode();
          if (IsSubsetEuroraError != false) hash ^= IsSubsetEuroraError.GetHashCode();
          if (IsAuroraError != false) hash ^= IsAuroraError.GetHashCode();
          if (IsInitializeTimeoutError != false) hash ^= IsInitializeTimeoutError.GetHashCode();
          if (IsFPGAOverHeatError != false) hash ^= IsFPGAOverHeatError.GetHashCode();
          if (IsADCOverHeatError != false) hash ^= IsADCOverHeatError.GetHashCode();
          if (IsADCFanStopError != false) hash ^= IsADCFanStopError.GetHashCode();
          if (IsFPGAFanStopError != false) hash ^= IsFPGAFanStopError.GetHashCode();
          if (IsPowerDownError != false) hash ^= IsPowerDownError.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes the true flags in field order, each as its tag then the byte 1. Field 10 has the
        /// one-byte tag 80, and the rest have two bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IsHWError != false) {
            output.WriteRawTag(80);
            output.WriteBool(IsHWError);
          }
          if (IsFPGAReadyTimeoutError != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(IsFPGAReadyTimeoutError);
          }
          if (IsSubsetADCSyncError != false) {
            output.WriteRawTag(240, 1);
            output.WriteBool(IsSubsetADCSyncError);
          }
          if (IsSubsetADCAdjError != false) {
            output.WriteRawTag(192, 2);
            output.WriteBool(IsSubsetADCAdjError);
          }
          if (IsSubsetEuroraError != false) {
            output.WriteRawTag(144, 3);
            output.WriteBool(IsSubsetEuroraError);
          }
          if (IsAuroraError != false) {
            output.WriteRawTag(224, 3);
            output.WriteBool(IsAuroraError);
          }
          if (IsInitializeTimeoutError != false) {
            output.WriteRawTag(176, 4);
            output.WriteBool(IsInitializeTimeoutError);
          }
          if (IsFPGAOverHeatError != false) {
            output.WriteRawTag(128, 5);
            output.WriteBool(IsFPGAOverHeatError);
          }
          if (IsADCOverHeatError != false) {
            output.WriteRawTag(208, 5);
            output.WriteBool(IsADCOverHeatError);
          }
          if (IsADCFanStopError != false) {
            output.WriteRawTag(160, 6);
            output.WriteBool(IsADCFanStopError);
          }
          if (IsFPGAFanStopError != false) {
            output.WriteRawTag(240, 6);
            output.WriteBool(IsFPGAFanStopError);
          }
          if (IsPowerDownError != false) {
            output.WriteRawTag(192, 7);
            output.WriteBool(IsPowerDownError);
          }
        }

        /// <summary>
        /// All twelve flags true gives 2 + 11 × 3 = 35 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IsHWError != false) {
            size += 1 + 1;
          }
          if (IsFPGAReadyTimeoutError != false) {
            size += 2 + 1;
          }
          if (IsSubsetADCSyncError != false) {
            size += 2 + 1;
          }
          if (IsSubsetADCAdjError != false) {
            size += 2 + 1;
          }
          if (IsSubsetEuroraError != false) {
            size += 2 + 1;
          }
          if (IsAuroraError != false) {
            size += 2 + 1;
          }
          if (IsInitializeTimeoutError != false) {
            size += 2 + 1;
          }
          if (IsFPGAOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsADCOverHeatError != false) {
            size += 2 + 1;
          }
          if (IsADCFanStopError != false) {
            size += 2 + 1;
          }
          if (IsFPGAFanStopError != false) {
            size += 2 + 1;
          }
          if (IsPowerDownError != false) {
            size += 2 + 1;
          }
          return size;
        }

        /// <summary>
        /// Only true flags in other are copied, so a merge never clears a flag.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(DigitizerErrorStatus other) {
          if (other == null) {
            return;
          }
          if (other.IsHWError != false) {
            IsHWError = other.IsHWError;
          }
          if (other.IsFPGAReadyTimeoutError != false) {
            IsFPGAReadyTimeoutError = other.IsFPGAReadyTimeoutError;
          }
          if (other.IsSubsetADCSyncError != false) {
            IsSubsetADCSyncError = other.IsSubsetADCSyncError;
          }
          if (other.IsSubsetADCAdjError != false) {
            IsSubsetADCAdjError = other.IsSubsetADCAdjError;
          }
          if (other.IsSubsetEuroraError != false) {
            IsSubsetEuroraError = other.IsSubsetEuroraError;
          }
          if (other.IsAuroraError != false) {
            IsAuroraError = other.IsAuroraError;
          }
          if (other.IsInitializeTimeoutError != false) {
            IsInitializeTimeoutError = other.IsInitializeTimeoutError;
          }
          if (other.IsFPGAOverHeatError != false) {
            IsFPGAOverHeatError = other.IsFPGAOverHeatError;
          }
          if (other.IsADCOverHeatError != false) {
            IsADCOverHeatError = other.IsADCOverHeatError;
          }
          if (other.IsADCFanStopError != false) {
            IsADCFanStopError = other.IsADCFanStopError;
          }
          if (other.IsFPGAFanStopError != false) {
            IsFPGAFanStopError = other.IsFPGAFanStopError;
          }
          if (other.IsPowerDownError != false) {
            IsPowerDownError = other.IsPowerDownError;
          }
        }

        /// <summary>
        /// Cases 80 to 960, in steps of 80, are fields 10 to 120 as varints. Decoded values are
        /// assigned directly, so a false on the wire clears a flag.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              // Unknown tags are skipped and dropped.
              default:
                input.SkipLastField();
                break;
              case 80: {
                IsHWError = input.ReadBool();
                break;
              }
              case 160: {
                IsFPGAReadyTimeoutError = input.ReadBool();
                break;
              }
              case 240: {
                IsSubsetADCSyncError = input.ReadBool();
                break;
              }
              case 320: {
                IsSubsetADCAdjError = input.ReadBool();
                break;
              }
              case 400: {
                IsSubsetEuroraError = input.ReadBool();
                break;
              }
              case 480: {
                IsAuroraError = input.ReadBool();
                break;
              }
              case 560: {
                IsInitializeTimeoutError = input.ReadBool();
                break;
              }
              case 640: {
                IsFPGAOverHeatError = input.ReadBool();
                break;
              }
              case 720: {
                IsADCOverHeatError = input.ReadBool();
                break;
              }
              case 800: {
                IsADCFanStopError = input.ReadBool();
                break;
              }
              case 880: {
                IsFPGAFanStopError = input.ReadBool();
                break;
              }
              case 960: {
                IsPowerDownError = input.ReadBool();
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(), nq}")]
      public sealed partial class HVErrorStatus : pb::IMessage<HVErrorStatus>
          , global::System.IEquatable<HVErrorStatus> {
        /// <summary>
        /// Parser for standalone HVErrorStatus data. The outer Reflectron1HVError slot is filled by
        /// ReadMessage.
        /// </summary>
        private static readonly pb::MessageParser<HVErrorStatus> _parser = new pb::MessageParser<HVErrorStatus>(() => new HVErrorStatus());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<HVErrorStatus> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Index 4 of the outer message's nested types.
          get { return global::QTFL.QTFLInstrumentErrorStatus.Descriptor.NestedTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// All twelve flags start false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HVErrorStatus() {
        }

        /// <summary>
        /// Copies the twelve flags by value; the same rule about added flags applies as in the
        /// other copy constructors.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HVErrorStatus(HVErrorStatus other) : this() {
          isStatusError_ = other.isStatusError_;
          isOutVoltage1Error_ = other.isOutVoltage1Error_;
          isOutVoltage2Error_ = other.isOutVoltage2Error_;
          isSerialCommunicationError_ = other.isSerialCommunicationError_;
          isParityError_ = other.isParityError_;
          isNotReadyError_ = other.isNotReadyError_;
          isArcDisChargeError_ = other.isArcDisChargeError_;
          isOverTemperatureError_ = other.isOverTemperatureError_;
          isOverCurrentError_ = other.isOverCurrentError_;
          isOverVoltageError_ = other.isOverVoltageError_;
          isHWError_ = other.isHWError_;
          isHVError_ = other.isHVError_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HVErrorStatus Clone() {
          return new HVErrorStatus(this);
        }

        /// <summary>Field number for the "IsStatusError" field.</summary>
        public const int IsStatusErrorFieldNumber = 10;
        private bool isStatusError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsStatusError {
          get { return isStatusError_; }
          set {
            isStatusError_ = value;
          }
        }

        /// <summary>Field number for the "IsOutVoltage1Error" field.</summary>
        public const int IsOutVoltage1ErrorFieldNumber = 20;
        private bool isOutVoltage1Error_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOutVoltage1Error {
          get { return isOutVoltage1Error_; }
          set {
            isOutVoltage1Error_ = value;
          }
        }

        /// <summary>Field number for the "IsOutVoltage2Error" field.</summary>
        public const int IsOutVoltage2ErrorFieldNumber = 30;
        private bool isOutVoltage2Error_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOutVoltage2Error {
          get { return isOutVoltage2Error_; }
          set {
            isOutVoltage2Error_ = value;
          }
        }

        /// <summary>Field number for the "IsSerialCommunicationError" field.</summary>
        public const int IsSerialCommunicationErrorFieldNumber = 40;
        private bool isSerialCommunicationError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSerialCommunicationError {
          get { return isSerialCommunicationError_; }
          set {
            isSerialCommunicationError_ = value;
          }
        }

        /// <summary>Field number for the "IsParityError" field.</summary>
        public const int IsParityErrorFieldNumber = 50;
        private bool isParityError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsParityError {
          get { return isParityError_; }
          set {
            isParityError_ = value;
          }
        }

        /// <summary>Field number for the "IsNotReadyError" field.</summary>
        public const int IsNotReadyErrorFieldNumber = 60;
        /// <summary>
        /// Field 60: tag 480, written as bytes 224 and 3. The flags named IsNotReadyError in
        /// FlightTubeErrorStatus and PulserHVErrorStatus sit at field 20 instead.
        /// </summary>
        private bool isNotReadyError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsNotReadyError {
          get { return isNotReadyError_; }
          set {
            isNotReadyError_ = value;
          }
        }

        /// <summary>Field number for the "IsArcDisChargeError" field.</summary>
        public const int IsArcDisChargeErrorFieldNumber = 70;
        private bool isArcDisChargeError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsArcDisChargeError {
          get { return isArcDisChargeError_; }
          set {
            isArcDisChargeError_ = value;
          }
        }

        /// <summary>Field number for the "IsOverTemperatureError" field.</summary>
        public const int IsOverTemperatureErrorFieldNumber = 80;
        private bool isOverTemperatureError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOverTemperatureError {
          get { return isOverTemperatureError_; }
          set {
            isOverTemperatureError_ = value;
          }
        }

        /// <summary>Field number for the "IsOverCurrentError" field.</summary>
        public const int IsOverCurrentErrorFieldNumber = 90;
        private bool isOverCurrentError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOverCurrentError {
          get { return isOverCurrentError_; }
          set {
            isOverCurrentError_ = value;
          }
        }

        /// <summary>Field number for the "IsOverVoltageError" field.</summary>
        public const int IsOverVoltageErrorFieldNumber = 100;
        private bool isOverVoltageError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOverVoltageError {
          get { return isOverVoltageError_; }
          set {
            isOverVoltageError_ = value;
          }
        }

        /// <summary>Field number for the "IsHWError" field.</summary>
        public const int IsHWErrorFieldNumber = 110;
        /// <summary>
        /// Field 110: tag 880 = 6 × 128 + 112, written as bytes 240 and 6. DigitizerErrorStatus
        /// keeps its IsHWError at field 10.
        /// </summary>
        private bool isHWError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsHWError {
          get { return isHWError_; }
          set {
            isHWError_ = value;
          }
        }

        /// <summary>Field number for the "IsHVError" field.</summary>
        public const int IsHVErrorFieldNumber = 120;
        /// <summary>
        /// Field 120, the last flag: tag 960, written as bytes 192 and 7.
        /// </summary>
        private bool isHVError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsHVError {
          get { return isHVError_; }
          set {
            isHVError_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as HVErrorStatus);
        }

        /// <summary>
        /// Equal when all twelve flags match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(HVErrorStatus other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IsStatusError != other.IsStatusError) return false;
          if (IsOutVoltage1Error != other.IsOutVoltage1Error) return false;
          if (IsOutVoltage2Error != other.IsOutVoltage2Error) return false;
          if (IsSerialCommunicationError != other.IsSerialCommunicationError) return false;
          if (IsParityError != other.IsParityError) return false;
          if (IsNotReadyError != other.IsNotReadyError) return false;
          if (IsArcDisChargeError != other.IsArcDisChargeError) return false;
          if (IsOverTemperatureError != other.IsOverTemperatureError) return false;
          if (IsOverCurrentError != other.IsOverCurrentError) return false;
          if (IsOverVoltageError != other.IsOverVoltageError) return false;
          if (IsHWError != other.IsHWError) return false;
          if (IsHVError != other.IsHVError) return false;
          return true;
        }

        /// <summary>
        /// Parity hash: the result is 1 when an even number of flags is true and 0 when an odd
        /// number is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (IsStatusError != false) hash ^= IsStatusError.GetHashCode();
          if (IsOutVoltage1Error != false) hash ^= IsOutVoltage1Error.GetHashCode();
          if (IsOutVoltage2Error != false) hash ^= IsOutVoltage2Error.GetHashCode();
          if (IsSerialCommunicationError != false) hash ^= IsSerialCommunicationError.GetHashCode();
          if (IsParityError != false) hash ^= IsParityError.GetHashCode();
          if (IsNotReadyError != false) hash ^= IsNotReadyError.GetHashCode();
          if (IsArcDisChargeError != false) hash ^= IsArcDisChargeError.GetHashCode();
          if (IsOverTemperatureError != false) hash ^= IsOverTemperatureError.GetHashCode();
          if (IsOverCurrentError != false) hash ^= IsOverCurrentError.GetHashCode();
          if (IsOverVoltageError != false) hash ^= IsOverVoltageError.GetHashCode();
          if (IsHWError != false) hash ^= IsHWError.GetHashCode();
          if (IsHVError != false) hash ^= IsHVError.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes true flags only, in field order, each as its tag then the byte 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IsStatusError != false) {
            output.WriteRawTag(80);
            output.WriteBool(IsStatusError);
          }
          if (IsOutVoltage1Error != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(IsOutVoltage1Error);
          }
          if (IsOutVoltage2Error != false) {
            output.WriteRawTag(240, 1);
            output.WriteBool(IsOutVoltage2Error);
          }
          if (IsSerialCommunicationError != false) {
            output.WriteRawTag(192, 2);
            output.WriteBool(IsSerialCommunicationError);
          }
          if (IsParityError != false) {
            output.WriteRawTag(144, 3);
            output.WriteBool(IsParityError);
          }
          if (IsNotReadyError != false) {
            output.WriteRawTag(224, 3);
            output.WriteBool(IsNotReadyError);
          }
          if (IsArcDisChargeError != false) {
            output.WriteRawTag(176, 4);
            output.WriteBool(IsArcDisChargeError);
          }
          if (IsOverTemperatureError != false) {
            output.WriteRawTag(128, 5);
            output.WriteBool(IsOverTemperatureError);
          }
          if (IsOverCurrentError != false) {
            output.WriteRawTag(208, 5);
            output.WriteBool(IsOverCurrentError);
          }
          if (IsOverVoltageError != false) {
            output.WriteRawTag(160, 6);
            output.WriteBool(IsOverVoltageError);
          }
          if (IsHWError != false) {
            output.WriteRawTag(240, 6);
            output.WriteBool(IsHWError);
          }
          if (IsHVError != false) {
            output.WriteRawTag(192, 7);
            output.WriteBool(IsHVError);
          }
        }

        /// <summary>
        /// All twelve flags true gives 2 + 11 × 3 = 35 bytes, the same maximum as
        /// DigitizerErrorStatus.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IsStatusError != false) {
            size += 1 + 1;
          }
          if (IsOutVoltage1Error != false) {
            size += 2 + 1;
          }
          if (IsOutVoltage2Error != false) {
            size += 2 + 1;
          }
          if (IsSerialCommunicationError != false) {
            size += 2 + 1;
          }
          if (IsParityError != false) {
            size += 2 + 1;
          }
          if (IsNotReadyError != false) {
            size += 2 + 1;
          }
          if (IsArcDisChargeError != false) {
            size += 2 + 1;
          }
          if (IsOverTemperatureError != false) {
            size += 2 + 1;
          }
          if (IsOverCurrentError != false) {
            size += 2 + 1;
          }
          if (IsOverVoltageError != false) {
            size += 2 + 1;
          }
          if (IsHWError != false) {
            size += 2 + 1;
          }
          if (IsHVError != false) {
            size += 2 + 1;
          }
          return size;
        }

        /// <summary>
        /// Raises flags that are true in other and never clears one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(HVErrorStatus other) {
          if (other == null) {
            return;
          }
          if (other.IsStatusError != false) {
            IsStatusError = other.IsStatusError;
          }
          if (other.IsOutVoltage1Error != false) {
            IsOutVoltage1Error = other.IsOutVoltage1Error;
          }
          if (other.IsOutVoltage2Error != false) {
            IsOutVoltage2Error = other.IsOutVoltage2Error;
          }
          if (other.IsSerialCommunicationError != false) {
            IsSerialCommunicationError = other.IsSerialCommunicationError;
          }
          if (other.IsParityError != false) {
            IsParityError = other.IsParityError;
          }
          if (other.IsNotReadyError != false) {
            IsNotReadyError = other.IsNotReadyError;
          }
          if (other.IsArcDisChargeError != false) {
            IsArcDisChargeError = other.IsArcDisChargeError;
          }
          if (other.IsOverTemperatureError != false) {
            IsOverTemperatureError = other.IsOverTemperatureError;
          }
          if (other.IsOverCurrentError != false) {
            IsOverCurrentError = other.IsOverCurrentError;
          }
          if (other.IsOverVoltageError != false) {
            IsOverVoltageError = other.IsOverVoltageError;
          }
          if (other.IsHWError != false) {
            IsHWError = other.IsHWError;
          }
          if (other.IsHVError != false) {
            IsHVError = other.IsHVError;
          }
        }

        /// <summary>
        /// Same decoding scheme as the other flag types: tags 80 to 960, values assigned as read,
        /// unknown tags skipped.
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
                IsStatusError = input.ReadBool();
                break;
              }
              case 160: {
                IsOutVoltage1Error = input.ReadBool();
                break;
              }
              case 240: {
                IsOutVoltage2Error = input.ReadBool();
                break;
              }
              case 320: {
                IsSerialCommunicationError = input.ReadBool();
                break;
              }
              case 400: {
                IsParityError = input.ReadBool();
                break;
              }
              // 480: field 60, where this type keeps IsNotReadyError.
              case 480: {
                IsNotReadyError = input.ReadBool();
                break;
              }
              case 560: {
                IsArcDisChargeError = input.ReadBool();
                break;
              }
              case 640: {
                IsOverTemperatureError = input.ReadBool();
                break;
              }
              case 720: {
                IsOverCurrentError = input.ReadBool();
                break;
              }
              case 800: {
                IsOverVoltageError = input.ReadBool();
                break;
              }
              case 880: {
                IsHWError = input.ReadBool();
                break;
              }
              case 960: {
                IsHVError = input.ReadBool();
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(), nq}")]
      public sealed partial class PulserHVErrorStatus : pb::IMessage<PulserHVErrorStatus>
          , global::System.IEquatable<PulserHVErrorStatus> {
        /// <summary>
        /// Parser for standalone PulserHVErrorStatus data. The outer PulserUnitHVError slot is
        /// filled by ReadMessage.
        /// </summary>
        private static readonly pb::MessageParser<PulserHVErrorStatus> _parser = new pb::MessageParser<PulserHVErrorStatus>(() => new PulserHVErrorStatus());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<PulserHVErrorStatus> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Index 5, the last of the outer message's nested types.
          get { return global::QTFL.QTFLInstrumentErrorStatus.Descriptor.NestedTypes[5]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// All eight flags start false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PulserHVErrorStatus() {
        }

        /// <summary>
        /// Copies the eight flags by value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PulserHVErrorStatus(PulserHVErrorStatus other) : this() {
          isFanError_ = other.isFanError_;
          isNotReadyError_ = other.isNotReadyError_;
          isPullerHVError_ = other.isPullerHVError_;
          isPullerHVOutVoltageError_ = other.isPullerHVOutVoltageError_;
          isPusherHVError_ = other.isPusherHVError_;
          isPusherHVOutVoltageError_ = other.isPusherHVOutVoltageError_;
          isPullerLVError_ = other.isPullerLVError_;
          isPusherLVError_ = other.isPusherLVError_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PulserHVErrorStatus Clone() {
          return new PulserHVErrorStatus(this);
        }

        /// <summary>Field number for the "IsFanError" field.</summary>
        public const int IsFanErrorFieldNumber = 10;
        private bool isFanError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFanError {
          get { return isFanError_; }
          set {
            isFanError_ = value;
          }
        }

        /// <summary>Field number for the "IsNotReadyError" field.</summary>
        public const int IsNotReadyErrorFieldNumber = 20;
        /// <summary>
        /// Field 20, tag 160. This is the same field number FlightTubeErrorStatus uses for its
        /// IsNotReadyError, but each type decodes only its own layout.
        /// </summary>
        private bool isNotReadyError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsNotReadyError {
          get { return isNotReadyError_; }
          set {
            isNotReadyError_ = value;
          }
        }

        /// <summary>Field number for the "IsPullerHVError" field.</summary>
        public const int IsPullerHVErrorFieldNumber = 30;
        private bool isPullerHVError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPullerHVError {
          get { return isPullerHVError_; }
          set {
            isPullerHVError_ = value;
          }
        }

        /// <summary>Field number for the "IsPullerHVOutVoltageError" field.</summary>
        public const int IsPullerHVOutVoltageErrorFieldNumber = 40;
        private bool isPullerHVOutVoltageError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPullerHVOutVoltageError {
          get { return isPullerHVOutVoltageError_; }
          set {
            isPullerHVOutVoltageError_ = value;
          }
        }

        /// <summary>Field number for the "IsPusherHVError" field.</summary>
        public const int IsPusherHVErrorFieldNumber = 50;
        private bool isPusherHVError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPusherHVError {
          get { return isPusherHVError_; }
          set {
            isPusherHVError_ = value;
          }
        }

        /// <summary>Field number for the "IsPusherHVOutVoltageError" field.</summary>
        public const int IsPusherHVOutVoltageErrorFieldNumber = 60;
        private bool isPusherHVOutVoltageError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPusherHVOutVoltageError {
          get { return isPusherHVOutVoltageError_; }
          set {
            isPusherHVOutVoltageError_ = value;
          }
        }

        /// <summary>Field number for the "IsPullerLVError" field.</summary>
        public const int IsPullerLVErrorFieldNumber = 70;
        private bool isPullerLVError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPullerLVError {
          get { return isPullerLVError_; }
          set {
            isPullerLVError_ = value;
          }
        }

        /// <summary>Field number for the "IsPusherLVError" field.</summary>
        public const int IsPusherLVErrorFieldNumber = 80;
        /// <summary>
        /// Field 80, the last flag: tag 640 = 5 × 128, written as bytes 128 and 5.
        /// </summary>
        private bool isPusherLVError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPusherLVError {
          get { return isPusherLVError_; }
          set {
            isPusherLVError_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as PulserHVErrorStatus);
        }

        /// <summary>
        /// Equal when all eight flags match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(PulserHVErrorStatus other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IsFanError != other.IsFanError) return false;
          if (IsNotReadyError != other.IsNotReadyError) return false;
          if (IsPullerHVError != other.IsPullerHVError) return false;
          if (IsPullerHVOutVoltageError != other.IsPullerHVOutVoltageError) return false;
          if (IsPusherHVError != other.IsPusherHVError) return false;
          if (IsPusherHVOutVoltageError != other.IsPusherHVOutVoltageError) return false;
          if (IsPullerLVError != other.IsPullerLVError) return false;
          if (IsPusherLVError != other.IsPusherLVError) return false;
          return true;
        }

        /// <summary>
        /// Parity hash over the eight flags. For example, IsFanError alone true gives 1 ^ 1 = 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (IsFanError != false) hash ^= IsFanError.GetHashCode();
          if (IsNotReadyError != false) hash ^= IsNotReadyError.GetHashCode();
          if (IsPullerHVError != false) hash ^= IsPullerHVError.GetHashCode();
          if (IsPullerHVOutVoltageError != false) hash ^= IsPullerHVOutVoltageError.GetHashCode();
          if (IsPusherHVError != false) hash ^= IsPusherHVError.GetHashCode();
          if (IsPusherHVOutVoltageError != false) hash ^= IsPusherHVOutVoltageError.GetHashCode();
          if (IsPullerLVError != false) hash ^= IsPullerLVError.GetHashCode();
          if (IsPusherLVError != false) hash ^= IsPusherLVError.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes true flags only, each as its tag then the byte 1, with tags running from 80 to
        /// 640.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IsFanError != false) {
            output.WriteRawTag(80);
            output.WriteBool(IsFanError);
          }
          if (IsNotReadyError != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(IsNotReadyError);
          }
          if (IsPullerHVError != false) {
            output.WriteRawTag(240, 1);
            output.WriteBool(IsPullerHVError);
          }
          if (IsPullerHVOutVoltageError != false) {
            output.WriteRawTag(192, 2);
            output.WriteBool(IsPullerHVOutVoltageError);
          }
          if (IsPusherHVError != false) {
            output.WriteRawTag(144, 3);
            output.WriteBool(IsPusherHVError);
          }
          if (IsPusherHVOutVoltageError != false) {
            output.WriteRawTag(224, 3);
            output.WriteBool(IsPusherHVOutVoltageError);
          }
          if (IsPullerLVError != false) {
            output.WriteRawTag(176, 4);
            output.WriteBool(IsPullerLVError);
          }
          if (IsPusherLVError != false) {
            output.WriteRawTag(128, 5);
            output.WriteBool(IsPusherLVError);
          }
        }

        /// <summary>
        /// All eight flags true gives 2 + 7 × 3 = 23 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IsFanError != false) {
            size += 1 + 1;
          }
          if (IsNotReadyError != false) {
            size += 2 + 1;
          }
          if (IsPullerHVError != false) {
            size += 2 + 1;
          }
          if (IsPullerHVOutVoltageError != false) {
            size += 2 + 1;
          }
          if (IsPusherHVError != false) {
            size += 2 + 1;
          }
          if (IsPusherHVOutVoltageError != false) {
            size += 2 + 1;
          }
          if (IsPullerLVError != false) {
            size += 2 + 1;
          }
          if (IsPusherLVError != false) {
            size += 2 + 1;
          }
          return size;
        }

        /// <summary>
        /// Copies only true flags from other, so merging never clears a flag.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(PulserHVErrorStatus other) {
          if (other == null) {
            return;
          }
          if (other.IsFanError != false) {
            IsFanError = other.IsFanError;
          }
          if (other.IsNotReadyError != false) {
            IsNotReadyError = other.IsNotReadyError;
          }
          if (other.IsPullerHVError != false) {
            IsPullerHVError = other.IsPullerHVError;
          }
          if (other.IsPullerHVOutVoltageError != false) {
            IsPullerHVOutVoltageError = other.IsPullerHVOutVoltageError;
          }
          if (other.IsPusherHVError != false) {
            IsPusherHVError = other.IsPusherHVError;
          }
          if (other.IsPusherHVOutVoltageError != false) {
            IsPusherHVOutVoltageError = other.IsPusherHVOutVoltageError;
          }
          if (other.IsPullerLVError != false) {
            IsPullerLVError = other.IsPullerLVError;
          }
          if (other.IsPusherLVError != false) {
            IsPusherLVError = other.IsPusherLVError;
          }
        }

        /// <summary>
        /// Decodes tags 80 to 640, which are fields 10 to 80 as varints. Values are assigned as
        /// read, so a false clears a flag, and unknown tags are skipped.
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
                IsFanError = input.ReadBool();
                break;
              }
              case 160: {
                IsNotReadyError = input.ReadBool();
                break;
              }
              case 240: {
                IsPullerHVError = input.ReadBool();
                break;
              }
              case 320: {
                IsPullerHVOutVoltageError = input.ReadBool();
                break;
              }
              case 400: {
                IsPusherHVError = input.ReadBool();
                break;
              }
              case 480: {
                IsPusherHVOutVoltageError = input.ReadBool();
                break;
              }
              case 560: {
                IsPullerLVError = input.ReadBool();
                break;
              }
              case 640: {
                IsPusherLVError = input.ReadBool();
                break;
              }
            }
          }
        }
      }

    }
    #endregion


  }

  #endregion

}

#endregion Designer generated code
