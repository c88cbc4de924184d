/*
 * Holds one snapshot of instrument state as a protocol buffer message, a version enum plus 24
 * nested status sub-messages, and converts it to and from the protobuf binary wire format.
 * Construction fills every sub-message with a new empty instance, so a new or parsed object has no
 * null sub-messages unless a caller assigns null. WriteTo and CalculateSize walk the fields in the
 * same ascending field-number order and must agree byte for byte, because the library sizes its
 * buffer with CalculateSize before WriteTo fills it. Parser reads bytes through
 * MergeFrom(CodedInputStream), while MergeFrom(InstrumentStatus) combines two objects in memory by
 * the same per-field rules.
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
  /// 機器状態メッセージ
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InstrumentStatus : pb::IMessage<InstrumentStatus> {
    /// <summary>Field number for the "StatusVersion" field.</summary>
    public const int StatusVersionFieldNumber = 10;
    /// <summary>
    /// Enum field on the wire as a varint. Ver0 is treated as the default: WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom(InstrumentStatus) all skip it when it equals Ver0.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version statusVersion_;

    /// <summary>Field number for the "System" field.</summary>
    public const int SystemFieldNumber = 30;
    /// <summary>
    /// First of the 24 message-typed fields. For each one, null means absent: it is then left out
    /// of WriteTo, CalculateSize and GetHashCode, and it is not merged from when it is the source.
    /// Its wire tag is (30 &lt;&lt; 3) | 2 = 242, where 2 is the length-delimited wire type.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.SystemStatus system_;

    /// <summary>Field number for the "Acquisition" field.</summary>
    public const int AcquisitionFieldNumber = 40;
    /// <summary>
    /// Tag value (40 &lt;&lt; 3) | 2 = 322. As a varint this is 322 &amp; 127 = 66, with the high
    /// bit set giving 194, then 322 &gt;&gt; 7 = 2, which yields the bytes 194, 2 that WriteTo
    /// emits.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.AcquisitionStatus acquisition_;

    /// <summary>Field number for the "Boot" field.</summary>
    public const int BootFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.BootStatus boot_;

    /// <summary>Field number for the "Vacuum" field.</summary>
    public const int VacuumFieldNumber = 60;
    private global::Calvetix.SYLEDOR.Device.VacuumStatus vacuum_;

    /// <summary>Field number for the "Q1RFCTemperature" field.</summary>
    public const int Q1RFCTemperatureFieldNumber = 70;
    /// <summary>
    /// Tag value (70 &lt;&lt; 3) | 2 = 562, written as the varint bytes 178, 4, since 562 &amp; 127
    /// = 50 plus 128 is 178 and 562 &gt;&gt; 7 is 4.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.Q1RFCTemperatureStatus q1RFCTemperature_;

    /// <summary>Field number for the "HeatingGasTemperature" field.</summary>
    public const int HeatingGasTemperatureFieldNumber = 90;
    private global::Calvetix.SYLEDOR.Device.HeatingGasTemperatureStatus heatingGasTemperature_;

    /// <summary>Field number for the "DLTemperature" field.</summary>
    public const int DLTemperatureFieldNumber = 100;
    private global::Calvetix.SYLEDOR.Device.DLTemperatureStatus dLTemperature_;

    /// <summary>Field number for the "NebulizingGas" field.</summary>
    public const int NebulizingGasFieldNumber = 120;
    private global::Calvetix.SYLEDOR.Device.NebulizingGasStatus nebulizingGas_;

    /// <summary>Field number for the "DryingGas" field.</summary>
    public const int DryingGasFieldNumber = 130;
    private global::Calvetix.SYLEDOR.Device.DryingGasStatus dryingGas_;

    /// <summary>Field number for the "HeatingGas" field.</summary>
    public const int HeatingGasFieldNumber = 140;
    private global::Calvetix.SYLEDOR.Device.HeatingGasStatus heatingGas_;

    /// <summary>Field number for the "Voltage" field.</summary>
    public const int VoltageFieldNumber = 150;
    private global::Calvetix.SYLEDOR.Device.VoltageStatus voltage_;

    /// <summary>Field number for the "Q1RF" field.</summary>
    public const int Q1RFFieldNumber = 160;
    private global::Calvetix.SYLEDOR.Device.Q1RFStatus q1RF_;

    /// <summary>Field number for the "DetectorHV" field.</summary>
    public const int DetectorHVFieldNumber = 170;
    private global::Calvetix.SYLEDOR.Device.DetectorHVStatus detectorHV_;

    /// <summary>Field number for the "Qarray" field.</summary>
    public const int QarrayFieldNumber = 180;
    private global::Calvetix.SYLEDOR.Device.QarrayStatus qarray_;

    /// <summary>Field number for the "Multipole" field.</summary>
    public const int MultipoleFieldNumber = 190;
    private global::Calvetix.SYLEDOR.Device.MultipoleStatus multipole_;

    /// <summary>Field number for the "Interface" field.</summary>
    public const int InterfaceFieldNumber = 200;
    /// <summary>
    /// The property exposing this field is named Interface, but its type is LCMSInterfaceStatus.
    /// The tag value is (200 &lt;&lt; 3) | 2 = 1602.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.LCMSInterfaceStatus interface_;

    /// <summary>Field number for the "StandardSample" field.</summary>
    public const int StandardSampleFieldNumber = 210;
    private global::Calvetix.SYLEDOR.Device.StandardSampleStatus standardSample_;

    /// <summary>Field number for the "Leak" field.</summary>
    public const int LeakFieldNumber = 220;
    private global::Calvetix.SYLEDOR.Device.LeakStatus leak_;

    /// <summary>Field number for the "ContactIO" field.</summary>
    public const int ContactIOFieldNumber = 230;
    private global::Calvetix.SYLEDOR.Device.ContactIOStatus contactIO_;

    /// <summary>Field number for the "FCV" field.</summary>
    public const int FCVFieldNumber = 240;
    private global::Calvetix.SYLEDOR.Device.FCVStatus fCV_;

    /// <summary>Field number for the "RoomTemperature" field.</summary>
    public const int RoomTemperatureFieldNumber = 250;
    private global::Calvetix.SYLEDOR.Device.RoomTemperatureStatus roomTemperature_;

    /// <summary>Field number for the "Fan" field.</summary>
    public const int FanFieldNumber = 260;
    private global::Calvetix.SYLEDOR.Device.FanStatus fan_;

    /// <summary>Field number for the "BoardCommunication" field.</summary>
    public const int BoardCommunicationFieldNumber = 270;
    private global::Calvetix.SYLEDOR.Device.BoardCommunicationStatus boardCommunication_;

    /// <summary>Field number for the "BoardTemperature" field.</summary>
    public const int BoardTemperatureFieldNumber = 280;
    /// <summary>
    /// Highest field number in the message. Its tag value is (280 &lt;&lt; 3) | 2 = 2242, encoded
    /// as the varint bytes 194, 17. All tag values here stay below 16384, so every message tag fits
    /// in two bytes.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureStatus boardTemperature_;

    /// <summary>
    /// Shared parser that builds each result from the parameterless constructor. Parsed objects
    /// therefore start with every sub-message present, and fields missing from the input stay as
    /// empty instances instead of null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<InstrumentStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by position, as entry 1 in the file-level reflection
      // descriptor's message list. Reordering messages in that descriptor would change which entry
      // this returns.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage implementation that forwards to the static descriptor, so reflection
      // through the interface and through the type give the same object.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstrumentStatus() {
      // All object creation goes through here, including the copy constructor through this() and
      // the parser's factory.
      OnConstruction();
    }

    /// <summary>
    /// Assigns a new empty instance to each of the 24 sub-message properties, but not to
    /// StatusVersion, which keeps its default. As a result, a new object passed to WriteTo emits
    /// every sub-message as a tag and a zero length, 3 bytes each, unless the caller first sets
    /// that property to null.
    /// </summary>
    private void OnConstruction() {
      System = new global::Calvetix.SYLEDOR.Device.SystemStatus();
      Acquisition = new global::Calvetix.SYLEDOR.Device.AcquisitionStatus();
      Boot = new global::Calvetix.SYLEDOR.Device.BootStatus();
      Vacuum = new global::Calvetix.SYLEDOR.Device.VacuumStatus();
      Q1RFCTemperature = new global::Calvetix.SYLEDOR.Device.Q1RFCTemperatureStatus();
      HeatingGasTemperature = new global::Calvetix.SYLEDOR.Device.HeatingGasTemperatureStatus();
      DLTemperature = new global::Calvetix.SYLEDOR.Device.DLTemperatureStatus();
      NebulizingGas = new global::Calvetix.SYLEDOR.Device.NebulizingGasStatus();
      DryingGas = new global::Calvetix.SYLEDOR.Device.DryingGasStatus();
      HeatingGas = new global::Calvetix.SYLEDOR.Device.HeatingGasStatus();
      Voltage = new global::Calvetix.SYLEDOR.Device.VoltageStatus();
      Q1RF = new global::Calvetix.SYLEDOR.Device.Q1RFStatus();
      DetectorHV = new global::Calvetix.SYLEDOR.Device.DetectorHVStatus();
      Qarray = new global::Calvetix.SYLEDOR.Device.QarrayStatus();
      Multipole = new global::Calvetix.SYLEDOR.Device.MultipoleStatus();
      Interface = new global::Calvetix.SYLEDOR.Device.LCMSInterfaceStatus();
      StandardSample = new global::Calvetix.SYLEDOR.Device.StandardSampleStatus();
      Leak = new global::Calvetix.SYLEDOR.Device.LeakStatus();
      ContactIO = new global::Calvetix.SYLEDOR.Device.ContactIOStatus();
      FCV = new global::Calvetix.SYLEDOR.Device.FCVStatus();
      RoomTemperature = new global::Calvetix.SYLEDOR.Device.RoomTemperatureStatus();
      Fan = new global::Calvetix.SYLEDOR.Device.FanStatus();
      BoardCommunication = new global::Calvetix.SYLEDOR.Device.BoardCommunicationStatus();
      BoardTemperature = new global::Calvetix.SYLEDOR.Device.BoardTemperatureStatus();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstrumentStatus(InstrumentStatus other) : this() {
      // The enum is a value type, so plain assignment copies it.
      statusVersion_ = other.statusVersion_;
      // Runs after this() has already filled the fields, so this line overwrites that empty
      // instance. Each sub-message becomes that sub-message's Clone result, and a null in the
      // source stays null here instead of keeping the empty instance from construction.
      system_ = other.system_ != null ? other.system_.Clone() : null;
      acquisition_ = other.acquisition_ != null ? other.acquisition_.Clone() : null;
      boot_ = other.boot_ != null ? other.boot_.Clone() : null;
      vacuum_ = other.vacuum_ != null ? other.vacuum_.Clone() : null;
      q1RFCTemperature_ = other.q1RFCTemperature_ != null ? other.q1RFCTemperature_.Clone() : null;
      heatingGasTemperature_ = other.heatingGasTemperature_ != null ? other.heatingGasTemperature_.Clone() : null;
      dLTemperature_ = other.dLTemperature_ != null ? other.dLTemperature_.Clone() : null;
      nebulizingGas_ = other.nebulizingGas_ != null ? other.nebulizingGas_.Clone() : null;
      dryingGas_ = other.dryingGas_ != null ? other.dryingGas_.Clone() : null;
      heatingGas_ = other.heatingGas_ != null ? other.heatingGas_.Clone() : null;
      voltage_ = other.voltage_ != null ? other.voltage_.Clone() : null;
      q1RF_ = other.q1RF_ != null ? other.q1RF_.Clone() : null;
      detectorHV_ = other.detectorHV_ != null ? other.detectorHV_.Clone() : null;
      qarray_ = other.qarray_ != null ? other.qarray_.Clone() : null;
      multipole_ = other.multipole_ != null ? other.multipole_.Clone() : null;
      interface_ = other.interface_ != null ? other.interface_.Clone() : null;
      standardSample_ = other.standardSample_ != null ? other.standardSample_.Clone() : null;
      leak_ = other.leak_ != null ? other.leak_.Clone() : null;
      contactIO_ = other.contactIO_ != null ? other.contactIO_.Clone() : null;
      fCV_ = other.fCV_ != null ? other.fCV_.Clone() : null;
      roomTemperature_ = other.roomTemperature_ != null ? other.roomTemperature_.Clone() : null;
      fan_ = other.fan_ != null ? other.fan_.Clone() : null;
      boardCommunication_ = other.boardCommunication_ != null ? other.boardCommunication_.Clone() : null;
      boardTemperature_ = other.boardTemperature_ != null ? other.boardTemperature_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstrumentStatus Clone() {
      // Delegates to the copy constructor, so the clone follows its rules: the enum is copied, and
      // each sub-message is cloned or left null.
      return new InstrumentStatus(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Version StatusVersion {
      get { return statusVersion_; }
      // No range check on the value: any numeric enum value, including one not defined in Version,
      // is stored and later written as its integer.
      set {
        statusVersion_ = value;
      }
    }

    /// <summary>
    ///本体状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.SystemStatus System {
      get { return system_; }
      // Accepts null. A null sub-message is the only way to leave this field out of the encoded
      // output once the constructor has filled it. The same holds for every sub-message setter
      // below.
      set {
        system_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.AcquisitionStatus Acquisition {
      get { return acquisition_; }
      set {
        acquisition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.BootStatus Boot {
      get { return boot_; }
      set {
        boot_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.VacuumStatus Vacuum {
      get { return vacuum_; }
      set {
        vacuum_ = value;
      }
    }

    /// <summary>
    ///各センサー値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.Q1RFCTemperatureStatus Q1RFCTemperature {
      // Same pattern as the other sub-message properties: the getter returns the stored instance,
      // so changes made through it change this message directly.
      get { return q1RFCTemperature_; }
      set {
        q1RFCTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.HeatingGasTemperatureStatus HeatingGasTemperature {
      get { return heatingGasTemperature_; }
      set {
        heatingGasTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.DLTemperatureStatus DLTemperature {
      get { return dLTemperature_; }
      set {
        dLTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.NebulizingGasStatus NebulizingGas {
      get { return nebulizingGas_; }
      set {
        nebulizingGas_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.DryingGasStatus DryingGas {
      get { return dryingGas_; }
      set {
        dryingGas_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.HeatingGasStatus HeatingGas {
      get { return heatingGas_; }
      set {
        heatingGas_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.VoltageStatus Voltage {
      get { return voltage_; }
      set {
        voltage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.Q1RFStatus Q1RF {
      get { return q1RF_; }
      set {
        q1RF_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.DetectorHVStatus DetectorHV {
      get { return detectorHV_; }
      set {
        detectorHV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.QarrayStatus Qarray {
      get { return qarray_; }
      set {
        qarray_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.MultipoleStatus Multipole {
      get { return multipole_; }
      set {
        multipole_ = value;
      }
    }

    /// <summary>
    /// Stores the object passed in, not a copy. Later changes to that object appear in this
    /// message's equality, hash and output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.LCMSInterfaceStatus Interface {
      get { return interface_; }
      set {
        interface_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.StandardSampleStatus StandardSample {
      get { return standardSample_; }
      set {
        standardSample_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.LeakStatus Leak {
      get { return leak_; }
      set {
        leak_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.ContactIOStatus ContactIO {
      get { return contactIO_; }
      set {
        contactIO_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.FCVStatus FCV {
      get { return fCV_; }
      set {
        fCV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.RoomTemperatureStatus RoomTemperature {
      get { return roomTemperature_; }
      set {
        roomTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.FanStatus Fan {
      get { return fan_; }
      set {
        fan_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.BoardCommunicationStatus BoardCommunication {
      get { return boardCommunication_; }
      set {
        boardCommunication_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureStatus BoardTemperature {
      get { return boardTemperature_; }
      set {
        boardTemperature_ = value;
      }
    }

    /// <summary>
    /// A null argument or an object of another type becomes null through the as-cast, and the typed
    /// overload then returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as InstrumentStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(InstrumentStatus other) {
      // Null is never equal, and the same reference is equal without comparing any fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the enum by value. Unlike the other checks, this one does not treat Ver0 as
      // special, so Ver0 on both sides counts as equal.
      if (StatusVersion != other.StatusVersion) return false;
      // object.Equals returns true when both sides are null and false when only one is, and
      // otherwise calls the sub-message's own Equals. Null and an empty instance are therefore not
      // equal, even though both hold no data.
      if (!object.Equals(System, other.System)) return false;
      if (!object.Equals(Acquisition, other.Acquisition)) return false;
      if (!object.Equals(Boot, other.Boot)) return false;
      if (!object.Equals(Vacuum, other.Vacuum)) return false;
      if (!object.Equals(Q1RFCTemperature, other.Q1RFCTemperature)) return false;
      if (!object.Equals(HeatingGasTemperature, other.HeatingGasTemperature)) return false;
      if (!object.Equals(DLTemperature, other.DLTemperature)) return false;
      if (!object.Equals(NebulizingGas, other.NebulizingGas)) return false;
      if (!object.Equals(DryingGas, other.DryingGas)) return false;
      if (!object.Equals(HeatingGas, other.HeatingGas)) return false;
      if (!object.Equals(Voltage, other.Voltage)) return false;
      if (!object.Equals(Q1RF, other.Q1RF)) return false;
      if (!object.Equals(DetectorHV, other.DetectorHV)) return false;
      if (!object.Equals(Qarray, other.Qarray)) return false;
      if (!object.Equals(Multipole, other.Multipole)) return false;
      if (!object.Equals(Interface, other.Interface)) return false;
      if (!object.Equals(StandardSample, other.StandardSample)) return false;
      if (!object.Equals(Leak, other.Leak)) return false;
      if (!object.Equals(ContactIO, other.ContactIO)) return false;
      if (!object.Equals(FCV, other.FCV)) return false;
      if (!object.Equals(RoomTemperature, other.RoomTemperature)) return false;
      if (!object.Equals(Fan, other.Fan)) return false;
      if (!object.Equals(BoardCommunication, other.BoardCommunication)) return false;
      if (!object.Equals(BoardTemperature, other.BoardTemperature)) return false;
      // Reached only when all 25 fields match. The checks run in field-number order and stop at
      // the first difference.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so the field order does not affect
      // the result. A message with Ver0 and all sub-messages null hashes to 1.
      int hash = 1;
      // Skipping Ver0 keeps the hash consistent with Equals: two messages that differ only in
      // whether the version is Ver0 are unequal, but they may still collide, which is allowed.
      if (StatusVersion != global::Calvetix.SYLEDOR.Version.Ver0) hash ^= StatusVersion.GetHashCode();
      // The null check uses the field while the hash uses the property. Both read the same
      // storage, so null sub-messages add nothing, matching how WriteTo skips them.
      if (system_ != null) hash ^= System.GetHashCode();
      if (acquisition_ != null) hash ^= Acquisition.GetHashCode();
      if (boot_ != null) hash ^= Boot.GetHashCode();
      if (vacuum_ != null) hash ^= Vacuum.GetHashCode();
      if (q1RFCTemperature_ != null) hash ^= Q1RFCTemperature.GetHashCode();
      if (heatingGasTemperature_ != null) hash ^= HeatingGasTemperature.GetHashCode();
      if (dLTemperature_ != null) hash ^= DLTemperature.GetHashCode();
      if (nebulizingGas_ != null) hash ^= NebulizingGas.GetHashCode();
      if (dryingGas_ != null) hash ^= DryingGas.GetHashCode();
      if (heatingGas_ != null) hash ^= HeatingGas.GetHashCode();
      if (voltage_ != null) hash ^= Voltage.GetHashCode();
      if (q1RF_ != null) hash ^= Q1RF.GetHashCode();
      if (detectorHV_ != null) hash ^= DetectorHV.GetHashCode();
      if (qarray_ != null) hash ^= Qarray.GetHashCode();
      if (multipole_ != null) hash ^= Multipole.GetHashCode();
      if (interface_ != null) hash ^= Interface.GetHashCode();
      if (standardSample_ != null) hash ^= StandardSample.GetHashCode();
      if (leak_ != null) hash ^= Leak.GetHashCode();
      if (contactIO_ != null) hash ^= ContactIO.GetHashCode();
      if (fCV_ != null) hash ^= FCV.GetHashCode();
      if (roomTemperature_ != null) hash ^= RoomTemperature.GetHashCode();
      if (fan_ != null) hash ^= Fan.GetHashCode();
      if (boardCommunication_ != null) hash ^= BoardCommunication.GetHashCode();
      if (boardTemperature_ != null) hash ^= BoardTemperature.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces the protobuf JSON form, which suits logging and debugging output, not the binary
      // wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes present fields in ascending field-number order, each as raw tag bytes followed by the
    /// value. Any tag or condition changed here must be changed the same way in CalculateSize, or
    /// the declared size will not match the bytes written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Omits the default enum value. A message whose version is Ver0 round-trips with the version
      // simply absent, and parsing then leaves Ver0 in place.
      if (StatusVersion != global::Calvetix.SYLEDOR.Version.Ver0) {
        // Tag value (10 << 3) | 0 = 80, where 0 is the varint wire type. Because 80 is below 128,
        // the tag takes a single byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) StatusVersion);
      }
      if (system_ != null) {
        // The two bytes encode tag value 242, which is 242 & 127 = 114 with the continuation bit
        // giving 242, then 242 >> 7 = 1. WriteMessage then writes a varint length prefix followed
        // by the sub-message bytes.
        output.WriteRawTag(242, 1);
        output.WriteMessage(System);
      }
      if (acquisition_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(Acquisition);
      }
      if (boot_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(Boot);
      }
      if (vacuum_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(Vacuum);
      }
      if (q1RFCTemperature_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(Q1RFCTemperature);
      }
      if (heatingGasTemperature_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(HeatingGasTemperature);
      }
      if (dLTemperature_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(DLTemperature);
      }
      if (nebulizingGas_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(NebulizingGas);
      }
      if (dryingGas_ != null) {
        output.WriteRawTag(146, 8);
        output.WriteMessage(DryingGas);
      }
      if (heatingGas_ != null) {
        output.WriteRawTag(226, 8);
        output.WriteMessage(HeatingGas);
      }
      if (voltage_ != null) {
        // Field 150 gives tag value 1202. Its bytes are 1202 & 127 = 50 plus 128 = 178, then 1202
        // >> 7 = 9.
        output.WriteRawTag(178, 9);
        output.WriteMessage(Voltage);
      }
      if (q1RF_ != null) {
        output.WriteRawTag(130, 10);
        output.WriteMessage(Q1RF);
      }
      if (detectorHV_ != null) {
        output.WriteRawTag(210, 10);
        output.WriteMessage(DetectorHV);
      }
      if (qarray_ != null) {
        output.WriteRawTag(162, 11);
        output.WriteMessage(Qarray);
      }
      if (multipole_ != null) {
        output.WriteRawTag(242, 11);
        output.WriteMessage(Multipole);
      }
      if (interface_ != null) {
        output.WriteRawTag(194, 12);
        output.WriteMessage(Interface);
      }
      if (standardSample_ != null) {
        output.WriteRawTag(146, 13);
        output.WriteMessage(StandardSample);
      }
      if (leak_ != null) {
        output.WriteRawTag(226, 13);
        output.WriteMessage(Leak);
      }
      if (contactIO_ != null) {
        output.WriteRawTag(178, 14);
        output.WriteMessage(ContactIO);
      }
      if (fCV_ != null) {
        output.WriteRawTag(130, 15);
        output.WriteMessage(FCV);
      }
      if (roomTemperature_ != null) {
        output.WriteRawTag(210, 15);
        output.WriteMessage(RoomTemperature);
      }
      if (fan_ != null) {
        output.WriteRawTag(162, 16);
        output.WriteMessage(Fan);
      }
      if (boardCommunication_ != null) {
        output.WriteRawTag(242, 16);
        output.WriteMessage(BoardCommunication);
      }
      if (boardTemperature_ != null) {
        // Last field written. Because fields go out in ascending number order, a reader sees them
        // in the same order that MergeFrom(CodedInputStream) lists its cases.
        output.WriteRawTag(194, 17);
        output.WriteMessage(BoardTemperature);
      }
    }

    /// <summary>
    /// Returns the exact byte count that WriteTo will produce, using the same presence tests. For a
    /// new instance with a Ver0 version, the result is 24 × 3 = 72, one empty sub-message per
    /// field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (StatusVersion != global::Calvetix.SYLEDOR.Version.Ver0) {
        // One byte for tag 80 plus the varint size of the enum integer. A version of 1, for
        // example, gives 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusVersion);
      }
      if (system_ != null) {
        // Two bytes for the tag, since every message tag value here lies between 128 and 16383.
        // ComputeMessageSize adds the length prefix and the sub-message body, so an empty
        // sub-message contributes 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(System);
      }
      if (acquisition_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Acquisition);
      }
      if (boot_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Boot);
      }
      if (vacuum_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Vacuum);
      }
      if (q1RFCTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1RFCTemperature);
      }
      if (heatingGasTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasTemperature);
      }
      if (dLTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DLTemperature);
      }
      if (nebulizingGas_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NebulizingGas);
      }
      if (dryingGas_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DryingGas);
      }
      if (heatingGas_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGas);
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
      if (qarray_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Qarray);
      }
      if (multipole_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Multipole);
      }
      if (interface_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Interface);
      }
      if (standardSample_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StandardSample);
      }
      if (leak_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Leak);
      }
      if (contactIO_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContactIO);
      }
      if (fCV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FCV);
      }
      if (roomTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RoomTemperature);
      }
      if (fan_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Fan);
      }
      if (boardCommunication_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BoardCommunication);
      }
      if (boardTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BoardTemperature);
      }
      // The result is an int with no overflow check, which limits a message to what fits in that
      // range.
      return size;
    }

    /// <summary>
    /// Merges field by field into this object: a non-default version replaces the current one, and
    /// each present sub-message is merged into the matching one here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(InstrumentStatus other) {
      // A null source leaves this object unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // A Ver0 source cannot reset a non-default version here, because only non-default values are
      // copied.
      if (other.StatusVersion != global::Calvetix.SYLEDOR.Version.Ver0) {
        StatusVersion = other.StatusVersion;
      }
      if (other.system_ != null) {
        // Creates an empty target only when this side is null. Then the sub-message's own
        // MergeFrom combines the two, so existing data on this side can be kept where the source
        // does not set it.
        if (system_ == null) {
          system_ = new global::Calvetix.SYLEDOR.Device.SystemStatus();
        }
        // Uses the System property, which is the field just ensured non-null, so the call cannot
        // run on a null target.
        System.MergeFrom(other.System);
      }
      if (other.acquisition_ != null) {
        if (acquisition_ == null) {
          acquisition_ = new global::Calvetix.SYLEDOR.Device.AcquisitionStatus();
        }
        Acquisition.MergeFrom(other.Acquisition);
      }
      if (other.boot_ != null) {
        if (boot_ == null) {
          boot_ = new global::Calvetix.SYLEDOR.Device.BootStatus();
        }
        Boot.MergeFrom(other.Boot);
      }
      if (other.vacuum_ != null) {
        if (vacuum_ == null) {
          vacuum_ = new global::Calvetix.SYLEDOR.Device.VacuumStatus();
        }
        Vacuum.MergeFrom(other.Vacuum);
      }
      if (other.q1RFCTemperature_ != null) {
        if (q1RFCTemperature_ == null) {
          q1RFCTemperature_ = new global::Calvetix.SYLEDOR.Device.Q1RFCTemperatureStatus();
        }
        Q1RFCTemperature.MergeFrom(other.Q1RFCTemperature);
      }
      if (other.heatingGasTemperature_ != null) {
        if (heatingGasTemperature_ == null) {
          heatingGasTemperature_ = new global::Calvetix.SYLEDOR.Device.HeatingGasTemperatureStatus();
        }
        HeatingGasTemperature.MergeFrom(other.HeatingGasTemperature);
      }
      if (other.dLTemperature_ != null) {
        if (dLTemperature_ == null) {
          dLTemperature_ = new global::Calvetix.SYLEDOR.Device.DLTemperatureStatus();
        }
        DLTemperature.MergeFrom(other.DLTemperature);
      }
      if (other.nebulizingGas_ != null) {
        if (nebulizingGas_ == null) {
          nebulizingGas_ = new global::Calvetix.SYLEDOR.Device.NebulizingGasStatus();
        }
        NebulizingGas.MergeFrom(other.NebulizingGas);
      }
      if (other.dryingGas_ != null) {
        if (dryingGas_ == null) {
          dryingGas_ = new global::Calvetix.SYLEDOR.Device.DryingGasStatus();
        }
        DryingGas.MergeFrom(other.DryingGas);
      }
      if (other.heatingGas_ != null) {
        if (heatingGas_ == null) {
          heatingGas_ = new global::Calvetix.SYLEDOR.Device.HeatingGasStatus();
        }
        HeatingGas.MergeFrom(other.HeatingGas);
      }
      if (other.voltage_ != null) {
        if (voltage_ == null) {
          voltage_ = new global::Calvetix.SYLEDOR.Device.VoltageStatus();
        }
        Voltage.MergeFrom(other.Voltage);
      }
      if (other.q1RF_ != null) {
        if (q1RF_ == null) {
          q1RF_ = new global::Calvetix.SYLEDOR.Device.Q1RFStatus();
        }
        Q1RF.MergeFrom(other.Q1RF);
      }
      if (other.detectorHV_ != null) {
        if (detectorHV_ == null) {
          detectorHV_ = new global::Calvetix.SYLEDOR.Device.DetectorHVStatus();
        }
        DetectorHV.MergeFrom(other.DetectorHV);
      }
      if (other.qarray_ != null) {
        if (qarray_ == null) {
          qarray_ = new global::Calvetix.SYLEDOR.Device.QarrayStatus();
        }
        Qarray.MergeFrom(other.Qarray);
      }
      if (other.multipole_ != null) {
        if (multipole_ == null) {
          multipole_ = new global::Calvetix.SYLEDOR.Device.MultipoleStatus();
        }
        Multipole.MergeFrom(other.Multipole);
      }
      if (other.interface_ != null) {
        if (interface_ == null) {
          interface_ = new global::Calvetix.SYLEDOR.Device.LCMSInterfaceStatus();
        }
        Interface.MergeFrom(other.Interface);
      }
      if (other.standardSample_ != null) {
        if (standardSample_ == null) {
          standardSample_ = new global::Calvetix.SYLEDOR.Device.StandardSampleStatus();
        }
        StandardSample.MergeFrom(other.StandardSample);
      }
      if (other.leak_ != null) {
        if (leak_ == null) {
          leak_ = new global::Calvetix.SYLEDOR.Device.LeakStatus();
        }
        Leak.MergeFrom(other.Leak);
      }
      if (other.contactIO_ != null) {
        if (contactIO_ == null) {
          contactIO_ = new global::Calvetix.SYLEDOR.Device.ContactIOStatus();
        }
        ContactIO.MergeFrom(other.ContactIO);
      }
      if (other.fCV_ != null) {
        if (fCV_ == null) {
          fCV_ = new global::Calvetix.SYLEDOR.Device.FCVStatus();
        }
        FCV.MergeFrom(other.FCV);
      }
      if (other.roomTemperature_ != null) {
        if (roomTemperature_ == null) {
          roomTemperature_ = new global::Calvetix.SYLEDOR.Device.RoomTemperatureStatus();
        }
        RoomTemperature.MergeFrom(other.RoomTemperature);
      }
      if (other.fan_ != null) {
        if (fan_ == null) {
          fan_ = new global::Calvetix.SYLEDOR.Device.FanStatus();
        }
        Fan.MergeFrom(other.Fan);
      }
      if (other.boardCommunication_ != null) {
        if (boardCommunication_ == null) {
          boardCommunication_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationStatus();
        }
        BoardCommunication.MergeFrom(other.BoardCommunication);
      }
      // Last of the 24 identical merge blocks. A sub-message that is null in the source is skipped
      // and does not clear the one held here.
      if (other.boardTemperature_ != null) {
        if (boardTemperature_ == null) {
          boardTemperature_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureStatus();
        }
        BoardTemperature.MergeFrom(other.BoardTemperature);
      }
    }

    /// <summary>
    /// Parsing loop used by Parser and by callers merging bytes into an existing object. Values
    /// read are added on top of current state rather than starting from a blank message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. The tag it returns is the
      // full decoded value, such as 322, not the raw varint bytes 194, 2 used in WriteTo.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below, including a known field number with an unexpected wire
            // type, is skipped. Its data is not kept, so it is missing when this object is written
            // again.
            input.SkipLastField();
            break;
          case 80: {
            // Casts the integer to the enum without checking it. An undefined number is stored as
            // is and will compare unequal to every named value.
            statusVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          // 242 is field 30 with wire type 2. Because the constructor has already filled system_,
          // the null check only matters when a caller has set it to null.
          case 242: {
            if (system_ == null) {
              system_ = new global::Calvetix.SYLEDOR.Device.SystemStatus();
            }
            // ReadMessage reads the length prefix and merges that many bytes into the existing
            // instance. If the field appears twice in the input, the second occurrence is merged
            // into the first instead of replacing it.
            input.ReadMessage(system_);
            break;
          }
          // Field 40 with wire type 2 gives 322. Each case value below follows the same rule,
          // field number × 8 + 2, for example 70 giving 562 and 150 giving 1202.
          case 322: {
            if (acquisition_ == null) {
              acquisition_ = new global::Calvetix.SYLEDOR.Device.AcquisitionStatus();
            }
            input.ReadMessage(acquisition_);
            break;
          }
          case 402: {
            if (boot_ == null) {
              boot_ = new global::Calvetix.SYLEDOR.Device.BootStatus();
            }
            input.ReadMessage(boot_);
            break;
          }
          case 482: {
            if (vacuum_ == null) {
              vacuum_ = new global::Calvetix.SYLEDOR.Device.VacuumStatus();
            }
            input.ReadMessage(vacuum_);
            break;
          }
          case 562: {
            if (q1RFCTemperature_ == null) {
              q1RFCTemperature_ = new global::Calvetix.SYLEDOR.Device.Q1RFCTemperatureStatus();
            }
            input.ReadMessage(q1RFCTemperature_);
            break;
          }
          case 722: {
            if (heatingGasTemperature_ == null) {
              heatingGasTemperature_ = new global::Calvetix.SYLEDOR.Device.HeatingGasTemperatureStatus();
            }
            input.ReadMessage(heatingGasTemperature_);
            break;
          }
          case 802: {
            if (dLTemperature_ == null) {
              dLTemperature_ = new global::Calvetix.SYLEDOR.Device.DLTemperatureStatus();
            }
            input.ReadMessage(dLTemperature_);
            break;
          }
          case 962: {
            if (nebulizingGas_ == null) {
              nebulizingGas_ = new global::Calvetix.SYLEDOR.Device.NebulizingGasStatus();
            }
            input.ReadMessage(nebulizingGas_);
            break;
          }
          case 1042: {
            if (dryingGas_ == null) {
              dryingGas_ = new global::Calvetix.SYLEDOR.Device.DryingGasStatus();
            }
            input.ReadMessage(dryingGas_);
            break;
          }
          case 1122: {
            if (heatingGas_ == null) {
              heatingGas_ = new global::Calvetix.SYLEDOR.Device.HeatingGasStatus();
            }
            input.ReadMessage(heatingGas_);
            break;
          }
          case 1202: {
            if (voltage_ == null) {
              voltage_ = new global::Calvetix.SYLEDOR.Device.VoltageStatus();
            }
            input.ReadMessage(voltage_);
            break;
          }
          case 1282: {
            if (q1RF_ == null) {
              q1RF_ = new global::Calvetix.SYLEDOR.Device.Q1RFStatus();
            }
            input.ReadMessage(q1RF_);
            break;
          }
          case 1362: {
            if (detectorHV_ == null) {
              detectorHV_ = new global::Calvetix.SYLEDOR.Device.DetectorHVStatus();
            }
            input.ReadMessage(detectorHV_);
            break;
          }
          case 1442: {
            if (qarray_ == null) {
              qarray_ = new global::Calvetix.SYLEDOR.Device.QarrayStatus();
            }
            input.ReadMessage(qarray_);
            break;
          }
          case 1522: {
            if (multipole_ == null) {
              multipole_ = new global::Calvetix.SYLEDOR.Device.MultipoleStatus();
            }
            input.ReadMessage(multipole_);
            break;
          }
          // 1602 is field 200, the LCMSInterfaceStatus field, which the class exposes as the
          // Interface property.
          case 1602: {
            if (interface_ == null) {
              interface_ = new global::Calvetix.SYLEDOR.Device.LCMSInterfaceStatus();
            }
            input.ReadMessage(interface_);
            break;
          }
          case 1682: {
            if (standardSample_ == null) {
              standardSample_ = new global::Calvetix.SYLEDOR.Device.StandardSampleStatus();
            }
            input.ReadMessage(standardSample_);
            break;
          }
          case 1762: {
            if (leak_ == null) {
              leak_ = new global::Calvetix.SYLEDOR.Device.LeakStatus();
            }
            input.ReadMessage(leak_);
            break;
          }
          case 1842: {
            if (contactIO_ == null) {
              contactIO_ = new global::Calvetix.SYLEDOR.Device.ContactIOStatus();
            }
            input.ReadMessage(contactIO_);
            break;
          }
          case 1922: {
            if (fCV_ == null) {
              fCV_ = new global::Calvetix.SYLEDOR.Device.FCVStatus();
            }
            input.ReadMessage(fCV_);
            break;
          }
          case 2002: {
            if (roomTemperature_ == null) {
              roomTemperature_ = new global::Calvetix.SYLEDOR.Device.RoomTemperatureStatus();
            }
            input.ReadMessage(roomTemperature_);
            break;
          }
          case 2082: {
            if (fan_ == null) {
              fan_ = new global::Calvetix.SYLEDOR.Device.FanStatus();
            }
            input.ReadMessage(fan_);
            break;
          }
          case 2162: {
            if (boardCommunication_ == null) {
              boardCommunication_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationStatus();
            }
            input.ReadMessage(boardCommunication_);
            break;
          }
          // 2242 is field 280 × 8 + 2, the highest tag this parser recognises. Any larger tag
          // reaches the default branch and is skipped.
          case 2242: {
            if (boardTemperature_ == null) {
              boardTemperature_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureStatus();
            }
            input.ReadMessage(boardTemperature_);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Built once per type, with a factory that calls the parameterless constructor. Every parsed
    /// message therefore goes through OnConstruction before its fields are read.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentStatus> _parser = new pb::MessageParser<InstrumentStatus>(() => new InstrumentStatus());
  }

  #endregion

}

#endregion Designer generated code
