/*
 * Holds one instrument status snapshot as a protocol buffers message: a version enum plus
 * seventeen nested status messages, each in its own private field and exposed through a plain
 * getter and setter. Parsing goes through the static parser into MergeFrom(CodedInputStream),
 * which walks the tags and fills or merges into the nested messages. Writing goes through WriteTo,
 * whose per-field conditions mirror CalculateSize, so a size computed first matches the bytes
 * written. Clone, Equals, GetHashCode and MergeFrom(InstrumentStatusMSNT) all visit the same
 * eighteen fields. The constructor allocates every nested message, so a fresh instance encodes all
 * seventeen of them unless a setter replaces one with null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// Sealed message type whose only state is the eighteen private fields below. It has no store for
  /// unknown fields, so anything the parser skips is not kept and is absent when the message is
  /// written again.
  /// </summary>
  public sealed class InstrumentStatusMSNT : pb::IMessage<InstrumentStatusMSNT> {
    /// <summary>
    /// Shared parser whose factory builds each instance through the public constructor. Parsed
    /// messages therefore start with every nested message already allocated, and reading merges
    /// into those objects rather than creating new ones.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentStatusMSNT> _parser = new pb::MessageParser<InstrumentStatusMSNT>(() => new InstrumentStatusMSNT());

    /// <summary>Field number for the "status_version" field.</summary>
    public const int StatusVersionFieldNumber = 10;
    /// <summary>
    /// Starts at Version.Invalid, which WriteTo, CalculateSize, GetHashCode and MergeFrom all treat
    /// as not set. That value is never written, adds nothing to the hash and never overrides
    /// another instance's version during a merge.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.Version statusVersion_ = global::Calvetix.MIVILIA.Device.Version.Invalid;

    /// <summary>Field number for the "system" field.</summary>
    public const int SystemFieldNumber = 30;
    /// <summary>
    /// Each nested status field is null only after a setter assigns null or the copy constructor
    /// copies a null from its source. A null field is left out of the written bytes, the computed
    /// size, the hash and the merge.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.SystemStatusMSNT system_;

    /// <summary>Field number for the "acquisition" field.</summary>
    public const int AcquisitionFieldNumber = 40;
    private global::Calvetix.MIVILIA.Device.AcquisitionStatusMSNT acquisition_;

    /// <summary>Field number for the "vacuum" field.</summary>
    public const int VacuumFieldNumber = 60;
    private global::Calvetix.MIVILIA.Device.VacuumStatusMSNT vacuum_;

    /// <summary>Field number for the "q1_r_f_c_temperature" field.</summary>
    public const int Q1RFCTemperatureFieldNumber = 70;
    private global::Calvetix.MIVILIA.Device.Q1RFCTemperatureStatusMSNT q1RFCTemperature_;

    /// <summary>Field number for the "i_s_temperature" field.</summary>
    public const int ISTemperatureFieldNumber = 80;
    private global::Calvetix.MIVILIA.Device.ISTemperatureStatusMSNT iSTemperature_;

    /// <summary>Field number for the "i_f_temperature" field.</summary>
    public const int IFTemperatureFieldNumber = 90;
    private global::Calvetix.MIVILIA.Device.IFTemperatureStatusMSNT iFTemperature_;

    /// <summary>Field number for the "d_i_temperature" field.</summary>
    public const int DITemperatureFieldNumber = 100;
    private global::Calvetix.MIVILIA.Device.DITemperatureStatusMSNT dITemperature_;

    /// <summary>Field number for the "c_i_gas" field.</summary>
    public const int CIGasFieldNumber = 110;
    private global::Calvetix.MIVILIA.Device.CIGasStatusMSNT cIGas_;

    /// <summary>Field number for the "voltage" field.</summary>
    public const int VoltageFieldNumber = 120;
    private global::Calvetix.MIVILIA.Device.VoltageStatusMSNT voltage_;

    /// <summary>Field number for the "q1_r_f" field.</summary>
    public const int Q1RFFieldNumber = 130;
    private global::Calvetix.MIVILIA.Device.Q1RFStatusMSNT q1RF_;

    /// <summary>Field number for the "detector_h_v" field.</summary>
    public const int DetectorHVFieldNumber = 140;
    private global::Calvetix.MIVILIA.Device.DetectorHVStatusMSNT detectorHV_;

    /// <summary>Field number for the "filament" field.</summary>
    public const int FilamentFieldNumber = 150;
    private global::Calvetix.MIVILIA.Device.FilamentStatusMSNT filament_;

    /// <summary>Field number for the "standard_sample" field.</summary>
    public const int StandardSampleFieldNumber = 160;
    private global::Calvetix.MIVILIA.Device.StandardSampleStatusMSNT standardSample_;

    /// <summary>Field number for the "fan" field.</summary>
    public const int FanFieldNumber = 170;
    private global::Calvetix.MIVILIA.Device.FanStatusMSNT fan_;

    /// <summary>Field number for the "gc_status" field.</summary>
    public const int GcStatusFieldNumber = 190;
    /// <summary>
    /// Field 190 is encoded with tag 190 × 8 + 2 = 1522, which WriteTo emits as the varint bytes
    /// 242, 11 and MergeFrom(CodedInputStream) matches as case 1522.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.GCStatus gcStatus_;

    /// <summary>Field number for the "board_communication" field.</summary>
    public const int BoardCommunicationFieldNumber = 200;
    private global::Calvetix.MIVILIA.Device.BoardCommunicationStatusMSNT boardCommunication_;

    /// <summary>Field number for the "board_temperature" field.</summary>
    public const int BoardTemperatureFieldNumber = 210;
    private global::Calvetix.MIVILIA.Device.BoardTemperatureStatusMSNT boardTemperature_;

    /// <summary>
    /// Static entry point for parsing, for example Parser.ParseFrom(bytes), which creates an
    /// instance through the factory above and fills it through MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentStatusMSNT> Parser {
      get {
        return _parser;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get {
        // Picks the message by position (index 1) in the file descriptor held by the reflection
        // class, so the index must follow the order in which messages appear in that descriptor.
        return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor
            .MessageTypes[1];
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get {
        return Descriptor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentStatusMSNT() {
      // All field allocation happens in OnConstruction so the parameterless and copy constructors
      // share it; the copy constructor reaches it through this().
      OnConstruction();
    }

    /// <summary>
    /// Allocates all seventeen nested messages so property reads return objects rather than null.
    /// The version field keeps its initializer value, Version.Invalid.
    /// </summary>
    private void OnConstruction() {
      system_ = new global::Calvetix.MIVILIA.Device.SystemStatusMSNT();
      acquisition_ = new global::Calvetix.MIVILIA.Device.AcquisitionStatusMSNT();
      vacuum_ = new global::Calvetix.MIVILIA.Device.VacuumStatusMSNT();
      q1RFCTemperature_ = new global::Calvetix.MIVILIA.Device.Q1RFCTemperatureStatusMSNT();
      iSTemperature_ = new global::Calvetix.MIVILIA.Device.ISTemperatureStatusMSNT();
      iFTemperature_ = new global::Calvetix.MIVILIA.Device.IFTemperatureStatusMSNT();
      dITemperature_ = new global::Calvetix.MIVILIA.Device.DITemperatureStatusMSNT();
      cIGas_ = new global::Calvetix.MIVILIA.Device.CIGasStatusMSNT();
      voltage_ = new global::Calvetix.MIVILIA.Device.VoltageStatusMSNT();
      q1RF_ = new global::Calvetix.MIVILIA.Device.Q1RFStatusMSNT();
      detectorHV_ = new global::Calvetix.MIVILIA.Device.DetectorHVStatusMSNT();
      filament_ = new global::Calvetix.MIVILIA.Device.FilamentStatusMSNT();
      standardSample_ = new global::Calvetix.MIVILIA.Device.StandardSampleStatusMSNT();
      fan_ = new global::Calvetix.MIVILIA.Device.FanStatusMSNT();
      gcStatus_ = new global::Calvetix.MIVILIA.Device.GCStatus();
      boardCommunication_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationStatusMSNT();
      boardTemperature_ = new global::Calvetix.MIVILIA.Device.BoardTemperatureStatusMSNT();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentStatusMSNT(InstrumentStatusMSNT other) : this() {
      statusVersion_ = other.statusVersion_;
      system_ = other.system_ != null ? other.system_.Clone() : null;
      acquisition_ = other.acquisition_ != null ? other.acquisition_.Clone() : null;
      vacuum_ = other.vacuum_ != null ? other.vacuum_.Clone() : null;
      q1RFCTemperature_ = other.q1RFCTemperature_ != null ? other.q1RFCTemperature_.Clone() : null;
      iSTemperature_ = other.iSTemperature_ != null ? other.iSTemperature_.Clone() : null;
      iFTemperature_ = other.iFTemperature_ != null ? other.iFTemperature_.Clone() : null;
      dITemperature_ = other.dITemperature_ != null ? other.dITemperature_.Clone() : null;
      cIGas_ = other.cIGas_ != null ? other.cIGas_.Clone() : null;
      voltage_ = other.voltage_ != null ? other.voltage_.Clone() : null;
      q1RF_ = other.q1RF_ != null ? other.q1RF_.Clone() : null;
      detectorHV_ = other.detectorHV_ != null ? other.detectorHV_.Clone() : null;
      filament_ = other.filament_ != null ? other.filament_.Clone() : null;
      standardSample_ = other.standardSample_ != null ? other.standardSample_.Clone() : null;
      fan_ = other.fan_ != null ? other.fan_.Clone() : null;
      gcStatus_ = other.gcStatus_ != null ? other.gcStatus_.Clone() : null;
      boardCommunication_ = other.boardCommunication_ != null ? other.boardCommunication_.Clone() : null;
      boardTemperature_ = other.boardTemperature_ != null ? other.boardTemperature_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentStatusMSNT Clone() {
      // Returns an independent deep copy, so changing a nested message of the clone leaves this
      // instance untouched.
      return new InstrumentStatusMSNT(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.Version StatusVersion {
      get { return statusVersion_; }
      set {
        statusVersion_ = value;
      }
    }

    /// <summary>
    /// Each setter stores the given reference with no null check and no copy, so caller and message
    /// share the object. Assigning null to a nested field removes it from output, size, hash and
    /// merge.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SystemStatusMSNT System {
      get { return system_; }
      set {
        system_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.AcquisitionStatusMSNT Acquisition {
      get { return acquisition_; }
      set {
        acquisition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VacuumStatusMSNT Vacuum {
      get { return vacuum_; }
      set {
        vacuum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.Q1RFCTemperatureStatusMSNT Q1RFCTemperature {
      get { return q1RFCTemperature_; }
      set {
        q1RFCTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ISTemperatureStatusMSNT ISTemperature {
      get { return iSTemperature_; }
      set {
        iSTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.IFTemperatureStatusMSNT IFTemperature {
      get { return iFTemperature_; }
      set {
        iFTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DITemperatureStatusMSNT DITemperature {
      get { return dITemperature_; }
      set {
        dITemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CIGasStatusMSNT CIGas {
      get { return cIGas_; }
      set {
        cIGas_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VoltageStatusMSNT Voltage {
      get { return voltage_; }
      set {
        voltage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.Q1RFStatusMSNT Q1RF {
      get { return q1RF_; }
      set {
        q1RF_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DetectorHVStatusMSNT DetectorHV {
      get { return detectorHV_; }
      set {
        detectorHV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FilamentStatusMSNT Filament {
      get { return filament_; }
      set {
        filament_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.StandardSampleStatusMSNT StandardSample {
      get { return standardSample_; }
      set {
        standardSample_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FanStatusMSNT Fan {
      get { return fan_; }
      set {
        fan_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.GCStatus GcStatus {
      get { return gcStatus_; }
      set {
        gcStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BoardCommunicationStatusMSNT BoardCommunication {
      get { return boardCommunication_; }
      set {
        boardCommunication_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BoardTemperatureStatusMSNT BoardTemperature {
      get { return boardTemperature_; }
      set {
        boardTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as InstrumentStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentStatusMSNT other) {
      // Null is never equal; the same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The version is compared by value first. Each nested message then goes through
      // object.Equals, which treats two nulls as equal and a null against an allocated empty
      // message as unequal.
      if (StatusVersion != other.StatusVersion) return false;
      if (!object.Equals(System, other.System)) return false;
      if (!object.Equals(Acquisition, other.Acquisition)) return false;
      if (!object.Equals(Vacuum, other.Vacuum)) return false;
      if (!object.Equals(Q1RFCTemperature, other.Q1RFCTemperature)) return false;
      if (!object.Equals(ISTemperature, other.ISTemperature)) return false;
      if (!object.Equals(IFTemperature, other.IFTemperature)) return false;
      if (!object.Equals(DITemperature, other.DITemperature)) return false;
      if (!object.Equals(CIGas, other.CIGas)) return false;
      if (!object.Equals(Voltage, other.Voltage)) return false;
      if (!object.Equals(Q1RF, other.Q1RF)) return false;
      if (!object.Equals(DetectorHV, other.DetectorHV)) return false;
      if (!object.Equals(Filament, other.Filament)) return false;
      if (!object.Equals(StandardSample, other.StandardSample)) return false;
      if (!object.Equals(Fan, other.Fan)) return false;
      if (!object.Equals(GcStatus, other.GcStatus)) return false;
      if (!object.Equals(BoardCommunication, other.BoardCommunication)) return false;
      if (!object.Equals(BoardTemperature, other.BoardTemperature)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each set field. Fields skipped here are exactly those
      // Equals would also see as Invalid or null on both sides, so equal messages give equal
      // hashes.
      int hash = 1;
      // A version of Invalid is skipped, matching WriteTo, where that value is never written.
      if (StatusVersion != global::Calvetix.MIVILIA.Device.Version.Invalid) hash ^= StatusVersion.GetHashCode();
      if (system_ != null) hash ^= System.GetHashCode();
      if (acquisition_ != null) hash ^= Acquisition.GetHashCode();
      if (vacuum_ != null) hash ^= Vacuum.GetHashCode();
      if (q1RFCTemperature_ != null) hash ^= Q1RFCTemperature.GetHashCode();
      if (iSTemperature_ != null) hash ^= ISTemperature.GetHashCode();
      if (iFTemperature_ != null) hash ^= IFTemperature.GetHashCode();
      if (dITemperature_ != null) hash ^= DITemperature.GetHashCode();
      if (cIGas_ != null) hash ^= CIGas.GetHashCode();
      if (voltage_ != null) hash ^= Voltage.GetHashCode();
      if (q1RF_ != null) hash ^= Q1RF.GetHashCode();
      if (detectorHV_ != null) hash ^= DetectorHV.GetHashCode();
      if (filament_ != null) hash ^= Filament.GetHashCode();
      if (standardSample_ != null) hash ^= StandardSample.GetHashCode();
      if (fan_ != null) hash ^= Fan.GetHashCode();
      if (gcStatus_ != null) hash ^= GcStatus.GetHashCode();
      if (boardCommunication_ != null) hash ^= BoardCommunication.GetHashCode();
      if (boardTemperature_ != null) hash ^= BoardTemperature.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, so output follows
      // the JSON field mapping rather than a custom layout.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order. Tag 80 is field 10 shifted left three
      // bits with wire type 0 (varint), so it fits in one byte.
      if (StatusVersion != global::Calvetix.MIVILIA.Device.Version.Invalid) {
        output.WriteRawTag(80);
        output.WriteEnum((int) StatusVersion);
      }
      if (system_ != null) {
        // 242, 1 is the varint of tag 30 × 8 + 2 = 242: the low seven bits (114) with the
        // continuation bit set give 242, and 242 >> 7 gives 1. Wire type 2 marks a
        // length-delimited nested message, and WriteMessage writes its length before its bytes.
        output.WriteRawTag(242, 1);
        output.WriteMessage(System);
      }
      if (acquisition_ != null) {
        // Tag 40 × 8 + 2 = 322 has low seven bits 66, giving 66 + 128 = 194, and 322 >> 7 = 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Acquisition);
      }
      if (vacuum_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(Vacuum);
      }
      if (q1RFCTemperature_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(Q1RFCTemperature);
      }
      if (iSTemperature_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(ISTemperature);
      }
      if (iFTemperature_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(IFTemperature);
      }
      if (dITemperature_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(DITemperature);
      }
      if (cIGas_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(CIGas);
      }
      if (voltage_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(Voltage);
      }
      if (q1RF_ != null) {
        output.WriteRawTag(146, 8);
        output.WriteMessage(Q1RF);
      }
      if (detectorHV_ != null) {
        output.WriteRawTag(226, 8);
        output.WriteMessage(DetectorHV);
      }
      if (filament_ != null) {
        output.WriteRawTag(178, 9);
        output.WriteMessage(Filament);
      }
      if (standardSample_ != null) {
        output.WriteRawTag(130, 10);
        output.WriteMessage(StandardSample);
      }
      if (fan_ != null) {
        // Tag 170 × 8 + 2 = 1362 has low seven bits 82, giving 210, and 1362 >> 7 = 10.
        output.WriteRawTag(210, 10);
        output.WriteMessage(Fan);
      }
      if (gcStatus_ != null) {
        output.WriteRawTag(242, 11);
        output.WriteMessage(GcStatus);
      }
      if (boardCommunication_ != null) {
        output.WriteRawTag(194, 12);
        output.WriteMessage(BoardCommunication);
      }
      if (boardTemperature_ != null) {
        // Tag 210 × 8 + 2 = 1682 has low seven bits 18, giving 146, and 1682 >> 7 = 13.
        output.WriteRawTag(146, 13);
        output.WriteMessage(BoardTemperature);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each branch must test the same condition as the matching branch in WriteTo, or the size
      // will disagree with the bytes actually written.
      int size = 0;
      if (StatusVersion != global::Calvetix.MIVILIA.Device.Version.Invalid) {
        // One byte for tag 80 plus the varint size of the enum's integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusVersion);
      }
      if (system_ != null) {
        // Two bytes of tag, since every nested tag here lies between 242 and 1682 and thus within
        // the two-byte varint range of 128 to 16383. ComputeMessageSize includes the nested length
        // prefix, so an empty nested message costs 2 + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(System);
      }
      if (acquisition_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Acquisition);
      }
      if (vacuum_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Vacuum);
      }
      if (q1RFCTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1RFCTemperature);
      }
      if (iSTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ISTemperature);
      }
      if (iFTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IFTemperature);
      }
      if (dITemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DITemperature);
      }
      if (cIGas_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CIGas);
      }
      if (voltage_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Voltage);
      }
      if (q1RF_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1RF);
      }
      if (detectorHV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorHV);
      }
      if (filament_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Filament);
      }
      if (standardSample_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StandardSample);
      }
      if (fan_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Fan);
      }
      if (gcStatus_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GcStatus);
      }
      if (boardCommunication_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BoardCommunication);
      }
      if (boardTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BoardTemperature);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentStatusMSNT other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only a set version overwrites this one, so merging a message whose version is Invalid
      // keeps the current version.
      if (other.StatusVersion != global::Calvetix.MIVILIA.Device.Version.Invalid) {
        StatusVersion = other.StatusVersion;
      }
      if (other.system_ != null) {
        // A nested field cleared to null here is recreated before merging, so the source's values
        // are not lost.
        if (system_ == null) {
          system_ = new global::Calvetix.MIVILIA.Device.SystemStatusMSNT();
        }
        // Merges recursively into the existing object instead of replacing it, so fields the
        // source leaves unset keep their current values. The source's object is not shared with
        // this one.
        System.MergeFrom(other.System);
      }
      if (other.acquisition_ != null) {
        if (acquisition_ == null) {
          acquisition_ = new global::Calvetix.MIVILIA.Device.AcquisitionStatusMSNT();
        }
        Acquisition.MergeFrom(other.Acquisition);
      }
      if (other.vacuum_ != null) {
        if (vacuum_ == null) {
          vacuum_ = new global::Calvetix.MIVILIA.Device.VacuumStatusMSNT();
        }
        Vacuum.MergeFrom(other.Vacuum);
      }
      if (other.q1RFCTemperature_ != null) {
        if (q1RFCTemperature_ == null) {
          q1RFCTemperature_ = new global::Calvetix.MIVILIA.Device.Q1RFCTemperatureStatusMSNT();
        }
        Q1RFCTemperature.MergeFrom(other.Q1RFCTemperature);
      }
      if (other.iSTemperature_ != null) {
        if (iSTemperature_ == null) {
          iSTemperature_ = new global::Calvetix.MIVILIA.Device.ISTemperatureStatusMSNT();
        }
        ISTemperature.MergeFrom(other.ISTemperature);
      }
      if (other.iFTemperature_ != null) {
        if (iFTemperature_ == null) {
          iFTemperature_ = new global::Calvetix.MIVILIA.Device.IFTemperatureStatusMSNT();
        }
        IFTemperature.MergeFrom(other.IFTemperature);
      }
      if (other.dITemperature_ != null) {
        if (dITemperature_ == null) {
          dITemperature_ = new global::Calvetix.MIVILIA.Device.DITemperatureStatusMSNT();
        }
        DITemperature.MergeFrom(other.DITemperature);
      }
      if (other.cIGas_ != null) {
        if (cIGas_ == null) {
          cIGas_ = new global::Calvetix.MIVILIA.Device.CIGasStatusMSNT();
        }
        CIGas.MergeFrom(other.CIGas);
      }
      if (other.voltage_ != null) {
        if (voltage_ == null) {
          voltage_ = new global::Calvetix.MIVILIA.Device.VoltageStatusMSNT();
        }
        Voltage.MergeFrom(other.Voltage);
      }
      if (other.q1RF_ != null) {
        if (q1RF_ == null) {
          q1RF_ = new global::Calvetix.MIVILIA.Device.Q1RFStatusMSNT();
        }
        Q1RF.MergeFrom(other.Q1RF);
      }
      if (other.detectorHV_ != null) {
        if (detectorHV_ == null) {
          detectorHV_ = new global::Calvetix.MIVILIA.Device.DetectorHVStatusMSNT();
        }
        DetectorHV.MergeFrom(other.DetectorHV);
      }
      if (other.filament_ != null) {
        if (filament_ == null) {
          filament_ = new global::Calvetix.MIVILIA.Device.FilamentStatusMSNT();
        }
        Filament.MergeFrom(other.Filament);
      }
      if (other.standardSample_ != null) {
        if (standardSample_ == null) {
          standardSample_ = new global::Calvetix.MIVILIA.Device.StandardSampleStatusMSNT();
        }
        StandardSample.MergeFrom(other.StandardSample);
      }
      if (other.fan_ != null) {
        if (fan_ == null) {
          fan_ = new global::Calvetix.MIVILIA.Device.FanStatusMSNT();
        }
        Fan.MergeFrom(other.Fan);
      }
      if (other.gcStatus_ != null) {
        if (gcStatus_ == null) {
          gcStatus_ = new global::Calvetix.MIVILIA.Device.GCStatus();
        }
        GcStatus.MergeFrom(other.GcStatus);
      }
      if (other.boardCommunication_ != null) {
        if (boardCommunication_ == null) {
          boardCommunication_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationStatusMSNT();
        }
        BoardCommunication.MergeFrom(other.BoardCommunication);
      }
      if (other.boardTemperature_ != null) {
        if (boardTemperature_ == null) {
          boardTemperature_ = new global::Calvetix.MIVILIA.Device.BoardTemperatureStatusMSNT();
        }
        BoardTemperature.MergeFrom(other.BoardTemperature);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each tag is the field
      // number times 8 plus the wire type, as in WriteTo.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed, including a known field number arriving with another wire type, is
          // skipped and not retained.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The integer is cast without a range check, so a number not named in Version is kept
            // as that raw value. A repeated tag 80 leaves the last value read.
            StatusVersion = (global::Calvetix.MIVILIA.Device.Version) input.ReadEnum();
            break;
          }
          case 242: {
            // An existing nested message is reused, so repeated occurrences of the same field
            // merge together rather than replacing one another.
            if (system_ == null) {
              system_ = new global::Calvetix.MIVILIA.Device.SystemStatusMSNT();
            }
            input.ReadMessage(system_);
            break;
          }
          // Case 322 is field 40 (40 × 8 + 2), written as 194, 2.
          case 322: {
            if (acquisition_ == null) {
              acquisition_ = new global::Calvetix.MIVILIA.Device.AcquisitionStatusMSNT();
            }
            input.ReadMessage(acquisition_);
            break;
          }
          case 482: {
            if (vacuum_ == null) {
              vacuum_ = new global::Calvetix.MIVILIA.Device.VacuumStatusMSNT();
            }
            input.ReadMessage(vacuum_);
            break;
          }
          case 562: {
            if (q1RFCTemperature_ == null) {
              q1RFCTemperature_ = new global::Calvetix.MIVILIA.Device.Q1RFCTemperatureStatusMSNT();
            }
            input.ReadMessage(q1RFCTemperature_);
            break;
          }
          case 642: {
            if (iSTemperature_ == null) {
              iSTemperature_ = new global::Calvetix.MIVILIA.Device.ISTemperatureStatusMSNT();
            }
            input.ReadMessage(iSTemperature_);
            break;
          }
          case 722: {
            if (iFTemperature_ == null) {
              iFTemperature_ = new global::Calvetix.MIVILIA.Device.IFTemperatureStatusMSNT();
            }
            input.ReadMessage(iFTemperature_);
            break;
          }
          case 802: {
            if (dITemperature_ == null) {
              dITemperature_ = new global::Calvetix.MIVILIA.Device.DITemperatureStatusMSNT();
            }
            input.ReadMessage(dITemperature_);
            break;
          }
          case 882: {
            if (cIGas_ == null) {
              cIGas_ = new global::Calvetix.MIVILIA.Device.CIGasStatusMSNT();
            }
            input.ReadMessage(cIGas_);
            break;
          }
          case 962: {
            if (voltage_ == null) {
              voltage_ = new global::Calvetix.MIVILIA.Device.VoltageStatusMSNT();
            }
            input.ReadMessage(voltage_);
            break;
          }
          case 1042: {
            if (q1RF_ == null) {
              q1RF_ = new global::Calvetix.MIVILIA.Device.Q1RFStatusMSNT();
            }
            input.ReadMessage(q1RF_);
            break;
          }
          case 1122: {
            if (detectorHV_ == null) {
              detectorHV_ = new global::Calvetix.MIVILIA.Device.DetectorHVStatusMSNT();
            }
            input.ReadMessage(detectorHV_);
            break;
          }
          case 1202: {
            if (filament_ == null) {
              filament_ = new global::Calvetix.MIVILIA.Device.FilamentStatusMSNT();
            }
            input.ReadMessage(filament_);
            break;
          }
          case 1282: {
            if (standardSample_ == null) {
              standardSample_ = new global::Calvetix.MIVILIA.Device.StandardSampleStatusMSNT();
            }
            input.ReadMessage(standardSample_);
            break;
          }
          case 1362: {
            if (fan_ == null) {
              fan_ = new global::Calvetix.MIVILIA.Device.FanStatusMSNT();
            }
            input.ReadMessage(fan_);
            break;
          }
          // Case 1522 is field 190 (190 × 8 + 2), written as 242, 11.
          case 1522: {
            if (gcStatus_ == null) {
              gcStatus_ = new global::Calvetix.MIVILIA.Device.GCStatus();
            }
            input.ReadMessage(gcStatus_);
            break;
          }
          case 1602: {
            if (boardCommunication_ == null) {
              boardCommunication_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationStatusMSNT();
            }
            input.ReadMessage(boardCommunication_);
            break;
          }
          // Case 1682 is field 210 (210 × 8 + 2), the highest field in this message, written as
          // 146, 13.
          case 1682: {
            if (boardTemperature_ == null) {
              boardTemperature_ = new global::Calvetix.MIVILIA.Device.BoardTemperatureStatusMSNT();
            }
            input.ReadMessage(boardTemperature_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
