/*
 * Holds an instrument configuration as a protocol buffer message and converts it to and from the
 * protobuf binary wire format: an enum Version at field 10, plus twenty-five nested configuration
 * messages at field numbers 20 through 260 in steps of ten. A new instance starts with every
 * nested message allocated, and that includes each one the static Parser creates. Nothing is null
 * until a setter or the copy constructor puts null there. Writing goes through CalculateSize and
 * WriteTo, which must agree byte for byte, and reading goes through MergeFrom(CodedInputStream).
 * Every method treats a null nested field as absent and reads the backing fields directly, while
 * the public properties are plain pass-throughs with no validation.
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
  /// Sealed, so Equals and GetHashCode need no subclass handling. Implementing IMessage&lt;T&gt;
  /// lets the Google.Protobuf parser, JSON formatter and CodedOutputStream.WriteMessage drive the
  /// methods below.
  /// </summary>
  public sealed class InstrumentConfiguration : pb::IMessage<InstrumentConfiguration> {
    /// <summary>
    /// The single shared parser's factory calls the public constructor. Each parsed message
    /// therefore starts with all nested messages allocated, and MergeFrom(CodedInputStream) fills
    /// those instances in place rather than creating them.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentConfiguration> _parser = new pb::MessageParser<InstrumentConfiguration>(() => new InstrumentConfiguration());

    /// <summary>
    /// DebuggerNonUserCode on this and the other members makes the debugger step over them as
    /// non-user code. It has no effect on how the members behave.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<InstrumentConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 picks this message from the file descriptor's list of message types, which is in
      // declaration order. If that order changes, this index must change with it, or
      // reflection-based code such as the JSON formatter will see another type's fields.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so code that holds only an IMessage still reaches the same
      // static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InstrumentConfiguration() {
      // The copy constructor chains to this constructor too, so these allocations happen before
      // the copied values overwrite them.
      OnConstruction();
    }

    /// <summary>
    /// Allocates a fresh instance for every nested field, so callers can set values inside a nested
    /// message without a null check first. As a result a newly built message is not empty on the
    /// wire: WriteTo emits each non-null nested field with its tag and length prefix even when that
    /// field's body is empty.
    /// </summary>
    private void OnConstruction() {
      System = new global::Calvetix.SYLEDOR.Device.SystemConfiguration();
      Acquisition = new global::Calvetix.SYLEDOR.Device.AcquisitionConfiguration();
      Boot = new global::Calvetix.SYLEDOR.Device.BootConfiguration();
      Vacuum = new global::Calvetix.SYLEDOR.Device.VacuumConfiguration();
      Q1RFCTemperature = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
      HeatingGas = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
      DLTemperature = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
      APCITemperature = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
      NebulizingGas = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
      DryingGas = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
      HeatingGas = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
      QPRF = new global::Calvetix.SYLEDOR.Device.QPRFConfiguration();
      DetectorHV = new global::Calvetix.SYLEDOR.Device.DetectorConfiguration();
      DetectorProtection = new global::Calvetix.SYLEDOR.Device.DetectorProtectConfiguration();
      LCMSInterface = new global::Calvetix.SYLEDOR.Device.LCMSInterfaceConfiguration();
      StandardSample = new global::Calvetix.SYLEDOR.Device.StandardSampleConfiguration();
      Leak = new global::Calvetix.SYLEDOR.Device.LeakConfiguration();
      RoomTemperature = new global::Calvetix.SYLEDOR.Device.RoomTemperatureConfiguration();
      ContactIO = new global::Calvetix.SYLEDOR.Device.ContactIOConfiguration();
      Date = new global::Calvetix.SYLEDOR.Device.DateConfiguration();
      Bcm = new global::Calvetix.SYLEDOR.Device.BcmConfiguration();
      Buzzer = new global::Calvetix.SYLEDOR.Device.BuzzerConfiguration();
      Fan = new global::Calvetix.SYLEDOR.Device.FanConfiguration();
      HeatingGasTemperature = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
      BoardTemperature = new global::Calvetix.SYLEDOR.Device.BoardTemperatureConfiguration();
      IoT = new global::Calvetix.SYLEDOR.Device.IoTConfiguration();
    }

    /// <summary>
    /// Deep copy: Version is copied by value, and each nested field becomes the source's Clone()
    /// result or null. The copy therefore shares no nested instance with the source and has the
    /// same fields absent. The this() call allocates every nested field first, and each assignment
    /// below replaces that allocation, so a null in the source stays null here instead of becoming
    /// an empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public InstrumentConfiguration(InstrumentConfiguration other) : this() {
      version_ = other.version_;
      // The null test reads the backing field but the clone goes through the property. Both name
      // the same instance because the getter only returns the field.
      System = other.system_ != null ? other.System.Clone() : null;
      Acquisition = other.acquisition_ != null ? other.Acquisition.Clone() : null;
      Boot = other.boot_ != null ? other.Boot.Clone() : null;
      Vacuum = other.vacuum_ != null ? other.Vacuum.Clone() : null;
      Q1RFCTemperature = other.q1RFCTemperature_ != null ? other.Q1RFCTemperature.Clone() : null;
      APCITemperature = other.aPCITemperature_ != null ? other.APCITemperature.Clone() : null;
      HeatingGasTemperature = other.heatingGasTemperature_ != null ? other.HeatingGasTemperature.Clone() : null;
      DLTemperature = other.dLTemperature_ != null ? other.DLTemperature.Clone() : null;
      NebulizingGas = other.nebulizingGas_ != null ? other.NebulizingGas.Clone() : null;
      DryingGas = other.dryingGas_ != null ? other.DryingGas.Clone() : null;
      HeatingGas = other.heatingGas_ != null ? other.HeatingGas.Clone() : null;
      QPRF = other.qPRF_ != null ? other.QPRF.Clone() : null;
      DetectorHV = other.detectorHV_ != null ? other.DetectorHV.Clone() : null;
      DetectorProtection = other.detectorProtection_ != null ? other.DetectorProtection.Clone() : null;
      LCMSInterface = other.lCMSInterface_ != null ? other.LCMSInterface.Clone() : null;
      StandardSample = other.standardSample_ != null ? other.StandardSample.Clone() : null;
      Leak = other.leak_ != null ? other.Leak.Clone() : null;
      RoomTemperature = other.roomTemperature_ != null ? other.RoomTemperature.Clone() : null;
      ContactIO = other.contactIO_ != null ? other.ContactIO.Clone() : null;
      Date = other.date_ != null ? other.Date.Clone() : null;
      Fan = other.fan_ != null ? other.Fan.Clone() : null;
      Buzzer = other.buzzer_ != null ? other.Buzzer.Clone() : null;
      Bcm = other.bcm_ != null ? other.Bcm.Clone() : null;
      BoardTemperature = other.boardTemperature_ != null ? other.BoardTemperature.Clone() : null;
      IoT = other.ioT_ != null ? other.IoT.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InstrumentConfiguration Clone() {
      // Returns an independent copy built by the copy constructor. Each nested value comes from
      // that nested type's own Clone, not from a shared reference.
      return new InstrumentConfiguration(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Backing store for field 10. Zero is the proto3 default and counts as unset in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom(InstrumentConfiguration), so a zero Version is
    /// never written to the wire.
    /// </summary>
    private Version version_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public Version Version {
      get { return version_; }
      set {
        // Any value is stored unchecked, including numbers that have no named enum member.
        version_ = value;
      }
    }

    /// <summary>Field number for the "system" field.</summary>
    public const int SystemFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.SystemConfiguration system_;
    /// <summary>
    /// Because this property is named System, a bare System inside this class refers to the
    /// property rather than the namespace. That is why attributes and types here are spelled
    /// global::System.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.SystemConfiguration System {
      get { return system_; }
      set {
        // Null is accepted and means absent: WriteTo, CalculateSize and GetHashCode skip it, and
        // MergeFrom(InstrumentConfiguration) leaves this field alone. A non-null value is stored
        // by reference, so later changes made through the caller's reference show up in this
        // message. The same holds for every nested field below.
        system_ = value;
      }
    }

    /// <summary>Field number for the "acquisition" field.</summary>
    public const int AcquisitionFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.AcquisitionConfiguration acquisition_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.AcquisitionConfiguration Acquisition {
      get { return acquisition_; }
      set {
        acquisition_ = value;
      }
    }

    /// <summary>Field number for the "boot" field.</summary>
    public const int BootFieldNumber = 40;
    /// <summary>
    /// Field 40. Like every nested field, its wire tag is (number &lt;&lt; 3) | 2, the
    /// length-delimited wire type, which here is 322.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.BootConfiguration boot_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.BootConfiguration Boot {
      get { return boot_; }
      set {
        boot_ = value;
      }
    }

    /// <summary>Field number for the "vacuum" field.</summary>
    public const int VacuumFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.VacuumConfiguration vacuum_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.VacuumConfiguration Vacuum {
      get { return vacuum_; }
      set {
        vacuum_ = value;
      }
    }

    /// <summary>Field number for the "q1RFC_temperature" field.</summary>
    public const int Q1RFCTemperatureFieldNumber = 60;
    /// <summary>
    /// TemperatureConfiguration is shared by four fields: this one, APCITemperature,
    /// HeatingGasTemperature and DLTemperature. Only the field numbers 60, 70, 80 and 90 tell them
    /// apart, so a wrong case in MergeFrom(CodedInputStream) would load one field's data into
    /// another without any error.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.TemperatureConfiguration q1RFCTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.TemperatureConfiguration Q1RFCTemperature {
      get { return q1RFCTemperature_; }
      set {
        q1RFCTemperature_ = value;
      }
    }

    /// <summary>Field number for the "APCI_temperature" field.</summary>
    public const int APCITemperatureFieldNumber = 70;
    private global::Calvetix.SYLEDOR.Device.TemperatureConfiguration aPCITemperature_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.TemperatureConfiguration APCITemperature {
      get { return aPCITemperature_; }
      set {
        aPCITemperature_ = value;
      }
    }

    /// <summary>Field number for the "heatingGas_temperature" field.</summary>
    public const int HeatingGasTemperatureFieldNumber = 80;
    /// <summary>
    /// Field 80 is a TemperatureConfiguration, while HeatingGas at field 120 is a GasConfiguration.
    /// These are two different types behind similar names.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.TemperatureConfiguration heatingGasTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.TemperatureConfiguration HeatingGasTemperature {
      get { return heatingGasTemperature_; }
      set {
        heatingGasTemperature_ = value;
      }
    }

    /// <summary>Field number for the "DL_temperature" field.</summary>
    public const int DLTemperatureFieldNumber = 90;
    private global::Calvetix.SYLEDOR.Device.TemperatureConfiguration dLTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.TemperatureConfiguration DLTemperature {
      get { return dLTemperature_; }
      set {
        dLTemperature_ = value;
      }
    }

    /// <summary>Field number for the "nebulizingGas" field.</summary>
    public const int NebulizingGasFieldNumber = 100;
    /// <summary>
    /// GasConfiguration is shared by NebulizingGas, DryingGas and HeatingGas, which are
    /// distinguished on the wire only by field numbers 100, 110 and 120.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.GasConfiguration nebulizingGas_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.GasConfiguration NebulizingGas {
      get { return nebulizingGas_; }
      set {
        nebulizingGas_ = value;
      }
    }

    /// <summary>Field number for the "dryingGas" field.</summary>
    public const int DryingGasFieldNumber = 110;
    private global::Calvetix.SYLEDOR.Device.GasConfiguration dryingGas_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.GasConfiguration DryingGas {
      get { return dryingGas_; }
      set {
        dryingGas_ = value;
      }
    }

    /// <summary>Field number for the "heatingGas" field.</summary>
    public const int HeatingGasFieldNumber = 120;
    private global::Calvetix.SYLEDOR.Device.GasConfiguration heatingGas_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.GasConfiguration HeatingGas {
      get { return heatingGas_; }
      set {
        heatingGas_ = value;
      }
    }

    /// <summary>Field number for the "QPRF" field.</summary>
    public const int QPRFFieldNumber = 130;
    private global::Calvetix.SYLEDOR.Device.QPRFConfiguration qPRF_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.QPRFConfiguration QPRF {
      get { return qPRF_; }
      set {
        qPRF_ = value;
      }
    }

    /// <summary>Field number for the "DetectorHV" field.</summary>
    public const int DetectorHVFieldNumber = 140;
    private global::Calvetix.SYLEDOR.Device.DetectorConfiguration detectorHV_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.DetectorConfiguration DetectorHV {
      get { return detectorHV_; }
      set {
        detectorHV_ = value;
      }
    }

    /// <summary>Field number for the "DetectorProtection" field.</summary>
    public const int DetectorProtectionFieldNumber = 150;
    private global::Calvetix.SYLEDOR.Device.DetectorProtectConfiguration detectorProtection_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.DetectorProtectConfiguration DetectorProtection {
      get { return detectorProtection_; }
      set {
        detectorProtection_ = value;
      }
    }

    /// <summary>Field number for the "LCMSInterface" field.</summary>
    public const int LCMSInterfaceFieldNumber = 160;
    private global::Calvetix.SYLEDOR.Device.LCMSInterfaceConfiguration lCMSInterface_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.LCMSInterfaceConfiguration LCMSInterface {
      get { return lCMSInterface_; }
      set {
        lCMSInterface_ = value;
      }
    }

    /// <summary>Field number for the "standardSample" field.</summary>
    public const int StandardSampleFieldNumber = 170;
    private global::Calvetix.SYLEDOR.Device.StandardSampleConfiguration standardSample_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.StandardSampleConfiguration StandardSample {
      get { return standardSample_; }
      set {
        standardSample_ = value;
      }
    }

    /// <summary>Field number for the "leak" field.</summary>
    public const int LeakFieldNumber = 180;
    private global::Calvetix.SYLEDOR.Device.LeakConfiguration leak_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.LeakConfiguration Leak {
      get { return leak_; }
      set {
        leak_ = value;
      }
    }

    /// <summary>Field number for the "roomTemperature" field.</summary>
    public const int RoomTemperatureFieldNumber = 190;
    /// <summary>
    /// RoomTemperature and BoardTemperature each have their own type, unlike the four fields that
    /// use TemperatureConfiguration.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.RoomTemperatureConfiguration roomTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.RoomTemperatureConfiguration RoomTemperature {
      get { return roomTemperature_; }
      set {
        roomTemperature_ = value;
      }
    }

    /// <summary>Field number for the "contactIO" field.</summary>
    public const int ContactIOFieldNumber = 200;
    private global::Calvetix.SYLEDOR.Device.ContactIOConfiguration contactIO_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.ContactIOConfiguration ContactIO {
      get { return contactIO_; }
      set {
        contactIO_ = value;
      }
    }

    /// <summary>Field number for the "date" field.</summary>
    public const int DateFieldNumber = 210;
    /// <summary>
    /// DateConfiguration is a nested message type of this namespace, not a System.DateTime. It
    /// travels as a length-delimited field with tag 1682, like the other nested fields.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.DateConfiguration date_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.DateConfiguration Date {
      get { return date_; }
      set {
        date_ = value;
      }
    }

    /// <summary>Field number for the "fan" field.</summary>
    public const int FanFieldNumber = 220;
    /// <summary>
    /// Fan, Buzzer and Bcm take 220, 230 and 240 in that order. This is the order WriteTo emits
    /// them in, which differs from the order OnConstruction allocates them.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.FanConfiguration fan_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.FanConfiguration Fan {
      get { return fan_; }
      set {
        fan_ = value;
      }
    }

    /// <summary>Field number for the "buzzer" field.</summary>
    public const int BuzzerFieldNumber = 230;
    private global::Calvetix.SYLEDOR.Device.BuzzerConfiguration buzzer_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.BuzzerConfiguration Buzzer {
      get { return buzzer_; }
      set {
        buzzer_ = value;
      }
    }

    /// <summary>Field number for the "bcm" field.</summary>
    public const int BcmFieldNumber = 240;
    private global::Calvetix.SYLEDOR.Device.BcmConfiguration bcm_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.BcmConfiguration Bcm {
      get { return bcm_; }
      set {
        bcm_ = value;
      }
    }

    /// <summary>Field number for the "boardTemperature" field.</summary>
    public const int BoardTemperatureFieldNumber = 250;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureConfiguration boardTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureConfiguration BoardTemperature {
      get { return boardTemperature_; }
      set {
        boardTemperature_ = value;
      }
    }

    /// <summary>Field number for the "ioT" field.</summary>
    public const int IoTFieldNumber = 260;
    /// <summary>
    /// Highest field number, 260. Its tag (260 &lt;&lt; 3) | 2 = 2082 still fits the two-byte tag
    /// that CalculateSize assumes.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.IoTConfiguration ioT_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.Device.IoTConfiguration IoT {
      get { return ioT_; }
      set {
        ioT_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload returns false for null.
      // Comparing with any other object therefore gives false rather than an exception.
      return Equals(other as InstrumentConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(InstrumentConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing with itself returns true before the field-by-field walk.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Version is an enum and is compared by value. The nested fields are then compared in
      // field-number order, and the first difference ends the walk.
      if (Version != other.Version) return false;
      // object.Equals handles nulls: two nulls are equal, and a null and an instance are not.
      // Otherwise the nested type's Equals decides. A null field and a freshly allocated empty one
      // therefore count as different, even though neither would put any content of its own on the
      // wire.
      if (!object.Equals(System, other.System)) return false;
      if (!object.Equals(Acquisition, other.Acquisition)) return false;
      if (!object.Equals(Boot, other.Boot)) return false;
      if (!object.Equals(Vacuum, other.Vacuum)) return false;
      if (!object.Equals(Q1RFCTemperature, other.Q1RFCTemperature)) return false;
      if (!object.Equals(APCITemperature, other.APCITemperature)) return false;
      if (!object.Equals(HeatingGasTemperature, other.HeatingGasTemperature)) return false;
      if (!object.Equals(DLTemperature, other.DLTemperature)) return false;
      if (!object.Equals(NebulizingGas, other.NebulizingGas)) return false;
      if (!object.Equals(DryingGas, other.DryingGas)) return false;
      if (!object.Equals(HeatingGas, other.HeatingGas)) return false;
      if (!object.Equals(QPRF, other.QPRF)) return false;
      if (!object.Equals(DetectorHV, other.DetectorHV)) return false;
      if (!object.Equals(DetectorProtection, other.DetectorProtection)) return false;
      if (!object.Equals(LCMSInterface, other.LCMSInterface)) return false;
      if (!object.Equals(StandardSample, other.StandardSample)) return false;
      if (!object.Equals(Leak, other.Leak)) return false;
      if (!object.Equals(RoomTemperature, other.RoomTemperature)) return false;
      if (!object.Equals(ContactIO, other.ContactIO)) return false;
      if (!object.Equals(Date, other.Date)) return false;
      if (!object.Equals(Fan, other.Fan)) return false;
      if (!object.Equals(Buzzer, other.Buzzer)) return false;
      if (!object.Equals(Bcm, other.Bcm)) return false;
      if (!object.Equals(BoardTemperature, other.BoardTemperature)) return false;
      if (!object.Equals(IoT, other.IoT)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. For example, Version 0 with every
      // nested field null hashes to 1. Only fields whose presence or value Equals also checks
      // contribute, so messages that Equals calls equal get equal hashes, provided each nested
      // type's hash agrees with its own Equals.
      int hash = 1;
      // C# allows comparing any enum with the literal 0, which here is the unset default.
      if (Version != 0) hash ^= Version.GetHashCode();
      if (system_ != null) hash ^= System.GetHashCode();
      if (acquisition_ != null) hash ^= Acquisition.GetHashCode();
      if (boot_ != null) hash ^= Boot.GetHashCode();
      if (vacuum_ != null) hash ^= Vacuum.GetHashCode();
      if (q1RFCTemperature_ != null) hash ^= Q1RFCTemperature.GetHashCode();
      if (aPCITemperature_ != null) hash ^= APCITemperature.GetHashCode();
      if (heatingGasTemperature_ != null) hash ^= HeatingGasTemperature.GetHashCode();
      if (dLTemperature_ != null) hash ^= DLTemperature.GetHashCode();
      if (nebulizingGas_ != null) hash ^= NebulizingGas.GetHashCode();
      if (dryingGas_ != null) hash ^= DryingGas.GetHashCode();
      if (heatingGas_ != null) hash ^= HeatingGas.GetHashCode();
      if (qPRF_ != null) hash ^= QPRF.GetHashCode();
      if (detectorHV_ != null) hash ^= DetectorHV.GetHashCode();
      if (detectorProtection_ != null) hash ^= DetectorProtection.GetHashCode();
      if (lCMSInterface_ != null) hash ^= LCMSInterface.GetHashCode();
      if (standardSample_ != null) hash ^= StandardSample.GetHashCode();
      if (leak_ != null) hash ^= Leak.GetHashCode();
      if (roomTemperature_ != null) hash ^= RoomTemperature.GetHashCode();
      if (contactIO_ != null) hash ^= ContactIO.GetHashCode();
      if (date_ != null) hash ^= Date.GetHashCode();
      if (fan_ != null) hash ^= Fan.GetHashCode();
      if (buzzer_ != null) hash ^= Buzzer.GetHashCode();
      if (bcm_ != null) hash ^= Bcm.GetHashCode();
      if (boardTemperature_ != null) hash ^= BoardTemperature.GetHashCode();
      if (ioT_ != null) hash ^= IoT.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      // Renders the message through Google.Protobuf's JSON formatter in its diagnostic form, which
      // relies on the Descriptor above. It is meant for logging and debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field number, each only when present. A zero Version is
      // left out, so a reader gets the default.
      if (Version != 0) {
        // 80 is the tag (10 << 3) | 0, field 10 with the varint wire type. It is small enough to
        // fit in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (system_ != null) {
        // Tag (20 << 3) | 2 = 162 is written as the two-byte varint 162, 1. The low seven bits
        // 0x22 with the continuation bit added give 162, and 162 >> 7 gives 1.
        output.WriteRawTag(162, 1);
        // WriteMessage writes the nested message's length prefix and then its body. A present
        // nested message with an empty body still costs three bytes: two for the tag and one for a
        // zero length.
        output.WriteMessage(System);
      }
      if (acquisition_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(Acquisition);
      }
      if (boot_ != null) {
        // Boot's tag is (40 << 3) | 2 = 322. 322 & 0x7F = 66, which becomes 194 with the
        // continuation bit, and 322 >> 7 = 2, giving 194, 2. The same arithmetic yields each tag
        // pair below.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Boot);
      }
      if (vacuum_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(Vacuum);
      }
      if (q1RFCTemperature_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(Q1RFCTemperature);
      }
      if (aPCITemperature_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(APCITemperature);
      }
      if (heatingGasTemperature_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(HeatingGasTemperature);
      }
      if (dLTemperature_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(DLTemperature);
      }
      if (nebulizingGas_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(NebulizingGas);
      }
      if (dryingGas_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(DryingGas);
      }
      if (heatingGas_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(HeatingGas);
      }
      if (qPRF_ != null) {
        output.WriteRawTag(146, 8);
        output.WriteMessage(QPRF);
      }
      if (detectorHV_ != null) {
        output.WriteRawTag(226, 8);
        output.WriteMessage(DetectorHV);
      }
      if (detectorProtection_ != null) {
        output.WriteRawTag(178, 9);
        output.WriteMessage(DetectorProtection);
      }
      if (lCMSInterface_ != null) {
        output.WriteRawTag(130, 10);
        output.WriteMessage(LCMSInterface);
      }
      if (standardSample_ != null) {
        output.WriteRawTag(210, 10);
        output.WriteMessage(StandardSample);
      }
      if (leak_ != null) {
        output.WriteRawTag(162, 11);
        output.WriteMessage(Leak);
      }
      if (roomTemperature_ != null) {
        output.WriteRawTag(242, 11);
        output.WriteMessage(RoomTemperature);
      }
      if (contactIO_ != null) {
        output.WriteRawTag(194, 12);
        output.WriteMessage(ContactIO);
      }
      if (date_ != null) {
        output.WriteRawTag(146, 13);
        output.WriteMessage(Date);
      }
      if (fan_ != null) {
        output.WriteRawTag(226, 13);
        output.WriteMessage(Fan);
      }
      if (buzzer_ != null) {
        output.WriteRawTag(178, 14);
        output.WriteMessage(Buzzer);
      }
      if (bcm_ != null) {
        output.WriteRawTag(130, 15);
        output.WriteMessage(Bcm);
      }
      if (boardTemperature_ != null) {
        output.WriteRawTag(210, 15);
        output.WriteMessage(BoardTemperature);
      }
      if (ioT_ != null) {
        // (260 << 3) | 2 = 2082, encoded as 162, 16. A tag changed here must also change in this
        // field's case in MergeFrom(CodedInputStream) and in its term in CalculateSize.
        output.WriteRawTag(162, 16);
        output.WriteMessage(IoT);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      // Must equal the number of bytes WriteTo produces, because WriteMessage in a containing
      // message writes this value as the length prefix before calling WriteTo.
      int size = 0;
      if (Version != 0) {
        // The 1 counts the single tag byte 80, and ComputeEnumSize counts the varint of the enum
        // number. For example, a Version of 3 adds 1 + 1 = 2 bytes, while a negative number takes
        // a ten-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (system_ != null) {
        // The 2 counts the tag bytes 162, 1, and ComputeMessageSize adds the length prefix and the
        // body. A System with a 5-byte body therefore costs 2 + 1 + 5 = 8. Every tag here is below
        // 16384 and takes two bytes, but a field number of 2048 or more would need a three-byte
        // tag and a 3 in this sum.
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
      if (aPCITemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(APCITemperature);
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
      if (qPRF_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(QPRF);
      }
      if (detectorHV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorHV);
      }
      if (detectorProtection_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorProtection);
      }
      if (lCMSInterface_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LCMSInterface);
      }
      if (standardSample_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StandardSample);
      }
      if (leak_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Leak);
      }
      if (roomTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RoomTemperature);
      }
      if (contactIO_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ContactIO);
      }
      if (date_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Date);
      }
      if (fan_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Fan);
      }
      if (buzzer_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Buzzer);
      }
      if (bcm_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Bcm);
      }
      if (boardTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BoardTemperature);
      }
      if (ioT_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IoT);
      }
      // Returns 0 only when Version is 0 and every nested field is null. A freshly constructed
      // message is larger, because all its nested fields are allocated.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(InstrumentConfiguration other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only a non-zero Version overwrites, so merging can never reset Version to 0. Assign the
      // property directly to clear it.
      if (other.Version != 0) {
        Version = other.Version;
      }
      // Nested fields merge recursively instead of being replaced: the target is created if it is
      // null, then the nested type's MergeFrom combines the two, so values present only in the
      // target can survive. A null source field leaves the target as it is, including when the
      // target is null.
      if (other.system_ != null) {
        // The backing field is set directly and then reached through the property on the next
        // line. Both name the same object, since the getter only returns the field.
        if (system_ == null) {
          system_ = new global::Calvetix.SYLEDOR.Device.SystemConfiguration();
        }
        System.MergeFrom(other.System);
      }
      if (other.acquisition_ != null) {
        if (acquisition_ == null) {
          acquisition_ = new global::Calvetix.SYLEDOR.Device.AcquisitionConfiguration();
        }
        Acquisition.MergeFrom(other.Acquisition);
      }
      if (other.boot_ != null) {
        if (boot_ == null) {
          boot_ = new global::Calvetix.SYLEDOR.Device.BootConfiguration();
        }
        Boot.MergeFrom(other.Boot);
      }
      if (other.vacuum_ != null) {
        if (vacuum_ == null) {
          vacuum_ = new global::Calvetix.SYLEDOR.Device.VacuumConfiguration();
        }
        Vacuum.MergeFrom(other.Vacuum);
      }
      if (other.q1RFCTemperature_ != null) {
        if (q1RFCTemperature_ == null) {
          q1RFCTemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
        }
        Q1RFCTemperature.MergeFrom(other.Q1RFCTemperature);
      }
      if (other.aPCITemperature_ != null) {
        if (aPCITemperature_ == null) {
          aPCITemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
        }
        APCITemperature.MergeFrom(other.APCITemperature);
      }
      if (other.heatingGasTemperature_ != null) {
        if (heatingGasTemperature_ == null) {
          heatingGasTemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
        }
        HeatingGasTemperature.MergeFrom(other.HeatingGasTemperature);
      }
      if (other.dLTemperature_ != null) {
        if (dLTemperature_ == null) {
          dLTemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
        }
        DLTemperature.MergeFrom(other.DLTemperature);
      }
      if (other.nebulizingGas_ != null) {
        if (nebulizingGas_ == null) {
          nebulizingGas_ = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
        }
        NebulizingGas.MergeFrom(other.NebulizingGas);
      }
      if (other.dryingGas_ != null) {
        if (dryingGas_ == null) {
          dryingGas_ = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
        }
        DryingGas.MergeFrom(other.DryingGas);
      }
      if (other.heatingGas_ != null) {
        if (heatingGas_ == null) {
          heatingGas_ = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
        }
        HeatingGas.MergeFrom(other.HeatingGas);
      }
      if (other.qPRF_ != null) {
        if (qPRF_ == null) {
          qPRF_ = new global::Calvetix.SYLEDOR.Device.QPRFConfiguration();
        }
        QPRF.MergeFrom(other.QPRF);
      }
      if (other.detectorHV_ != null) {
        if (detectorHV_ == null) {
          detectorHV_ = new global::Calvetix.SYLEDOR.Device.DetectorConfiguration();
        }
        DetectorHV.MergeFrom(other.DetectorHV);
      }
      if (other.detectorProtection_ != null) {
        if (detectorProtection_ == null) {
          detectorProtection_ = new global::Calvetix.SYLEDOR.Device.DetectorProtectConfiguration();
        }
        DetectorProtection.MergeFrom(other.DetectorProtection);
      }
      if (other.lCMSInterface_ != null) {
        if (lCMSInterface_ == null) {
          lCMSInterface_ = new global::Calvetix.SYLEDOR.Device.LCMSInterfaceConfiguration();
        }
        LCMSInterface.MergeFrom(other.LCMSInterface);
      }
      if (other.standardSample_ != null) {
        if (standardSample_ == null) {
          standardSample_ = new global::Calvetix.SYLEDOR.Device.StandardSampleConfiguration();
        }
        StandardSample.MergeFrom(other.StandardSample);
      }
      if (other.leak_ != null) {
        if (leak_ == null) {
          leak_ = new global::Calvetix.SYLEDOR.Device.LeakConfiguration();
        }
        Leak.MergeFrom(other.Leak);
      }
      if (other.roomTemperature_ != null) {
        if (roomTemperature_ == null) {
          roomTemperature_ = new global::Calvetix.SYLEDOR.Device.RoomTemperatureConfiguration();
        }
        RoomTemperature.MergeFrom(other.RoomTemperature);
      }
      if (other.contactIO_ != null) {
        if (contactIO_ == null) {
          contactIO_ = new global::Calvetix.SYLEDOR.Device.ContactIOConfiguration();
        }
        ContactIO.MergeFrom(other.ContactIO);
      }
      if (other.date_ != null) {
        if (date_ == null) {
          date_ = new global::Calvetix.SYLEDOR.Device.DateConfiguration();
        }
        Date.MergeFrom(other.Date);
      }
      if (other.fan_ != null) {
        if (fan_ == null) {
          fan_ = new global::Calvetix.SYLEDOR.Device.FanConfiguration();
        }
        Fan.MergeFrom(other.Fan);
      }
      if (other.buzzer_ != null) {
        if (buzzer_ == null) {
          buzzer_ = new global::Calvetix.SYLEDOR.Device.BuzzerConfiguration();
        }
        Buzzer.MergeFrom(other.Buzzer);
      }
      if (other.bcm_ != null) {
        if (bcm_ == null) {
          bcm_ = new global::Calvetix.SYLEDOR.Device.BcmConfiguration();
        }
        Bcm.MergeFrom(other.Bcm);
      }
      if (other.boardTemperature_ != null) {
        if (boardTemperature_ == null) {
          boardTemperature_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureConfiguration();
        }
        BoardTemperature.MergeFrom(other.BoardTemperature);
      }
      if (other.ioT_ != null) {
        if (ioT_ == null) {
          ioT_ = new global::Calvetix.SYLEDOR.Device.IoTConfiguration();
        }
        IoT.MergeFrom(other.IoT);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      // Fields are read in whatever order they arrive, and nothing here relies on the ascending
      // order WriteTo uses.
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // nested message, which ends the loop. Each tag holds both the field number and the wire
      // type, so a known field sent with an unexpected wire type matches no case and is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and their bytes are kept nowhere. Parsing and then
            // writing again drops any field this class does not declare.
            input.SkipLastField();
            break;
          case 80: {
            // The raw number is cast without a range check, so a value with no named member is
            // kept as that number. Unlike MergeFrom(InstrumentConfiguration), a 0 read from the
            // wire does overwrite. If field 10 appears more than once, the last value wins.
            version_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          // 162 is System's tag in single-integer form, (20 << 3) | 2, the value WriteTo sends as
          // bytes 162, 1. Since the constructor already allocated system_, ReadMessage normally
          // merges into that instance, and the null check matters only after the property was set
          // to null. A second occurrence of the field merges into the first rather than replacing
          // it.
          case 162: {
            if (system_ == null) {
              system_ = new global::Calvetix.SYLEDOR.Device.SystemConfiguration();
            }
            input.ReadMessage(system_);
            break;
          }
          case 242: {
            if (acquisition_ == null) {
              acquisition_ = new global::Calvetix.SYLEDOR.Device.AcquisitionConfiguration();
            }
            input.ReadMessage(acquisition_);
            break;
          }
          // 322 = (40 << 3) | 2. Each later case adds 80, which is (10 << 3) for field numbers ten
          // apart, ending at 2082 for field 260.
          case 322: {
            if (boot_ == null) {
              boot_ = new global::Calvetix.SYLEDOR.Device.BootConfiguration();
            }
            input.ReadMessage(boot_);
            break;
          }
          case 402: {
            if (vacuum_ == null) {
              vacuum_ = new global::Calvetix.SYLEDOR.Device.VacuumConfiguration();
            }
            input.ReadMessage(vacuum_);
            break;
          }
          case 482: {
            if (q1RFCTemperature_ == null) {
              q1RFCTemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
            }
            input.ReadMessage(q1RFCTemperature_);
            break;
          }
          case 562: {
            if (aPCITemperature_ == null) {
              aPCITemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
            }
            input.ReadMessage(aPCITemperature_);
            break;
          }
          // 642 is field 80, HeatingGasTemperature, read as a TemperatureConfiguration. 962
          // further down is field 120, HeatingGas, read as a GasConfiguration.
          case 642: {
            if (heatingGasTemperature_ == null) {
              heatingGasTemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
            }
            input.ReadMessage(heatingGasTemperature_);
            break;
          }
          case 722: {
            if (dLTemperature_ == null) {
              dLTemperature_ = new global::Calvetix.SYLEDOR.Device.TemperatureConfiguration();
            }
            input.ReadMessage(dLTemperature_);
            break;
          }
          // The cases 802, 882 and 962 all read into GasConfiguration instances. A wrong number
          // here would load valid data into the wrong field without any error.
          case 802: {
            if (nebulizingGas_ == null) {
              nebulizingGas_ = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
            }
            input.ReadMessage(nebulizingGas_);
            break;
          }
          case 882: {
            if (dryingGas_ == null) {
              dryingGas_ = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
            }
            input.ReadMessage(dryingGas_);
            break;
          }
          case 962: {
            if (heatingGas_ == null) {
              heatingGas_ = new global::Calvetix.SYLEDOR.Device.GasConfiguration();
            }
            input.ReadMessage(heatingGas_);
            break;
          }
          case 1042: {
            if (qPRF_ == null) {
              qPRF_ = new global::Calvetix.SYLEDOR.Device.QPRFConfiguration();
            }
            input.ReadMessage(qPRF_);
            break;
          }
          case 1122: {
            if (detectorHV_ == null) {
              detectorHV_ = new global::Calvetix.SYLEDOR.Device.DetectorConfiguration();
            }
            input.ReadMessage(detectorHV_);
            break;
          }
          case 1202: {
            if (detectorProtection_ == null) {
              detectorProtection_ = new global::Calvetix.SYLEDOR.Device.DetectorProtectConfiguration();
            }
            input.ReadMessage(detectorProtection_);
            break;
          }
          case 1282: {
            if (lCMSInterface_ == null) {
              lCMSInterface_ = new global::Calvetix.SYLEDOR.Device.LCMSInterfaceConfiguration();
            }
            input.ReadMessage(lCMSInterface_);
            break;
          }
          case 1362: {
            if (standardSample_ == null) {
              standardSample_ = new global::Calvetix.SYLEDOR.Device.StandardSampleConfiguration();
            }
            input.ReadMessage(standardSample_);
            break;
          }
          case 1442: {
            if (leak_ == null) {
              leak_ = new global::Calvetix.SYLEDOR.Device.LeakConfiguration();
            }
            input.ReadMessage(leak_);
            break;
          }
          case 1522: {
            if (roomTemperature_ == null) {
              roomTemperature_ = new global::Calvetix.SYLEDOR.Device.RoomTemperatureConfiguration();
            }
            input.ReadMessage(roomTemperature_);
            break;
          }
          case 1602: {
            if (contactIO_ == null) {
              contactIO_ = new global::Calvetix.SYLEDOR.Device.ContactIOConfiguration();
            }
            input.ReadMessage(contactIO_);
            break;
          }
          // 1682 = (210 << 3) | 2. Date is parsed like every other nested message, through
          // ReadMessage into its own instance.
          case 1682: {
            if (date_ == null) {
              date_ = new global::Calvetix.SYLEDOR.Device.DateConfiguration();
            }
            input.ReadMessage(date_);
            break;
          }
          case 1762: {
            if (fan_ == null) {
              fan_ = new global::Calvetix.SYLEDOR.Device.FanConfiguration();
            }
            input.ReadMessage(fan_);
            break;
          }
          case 1842: {
            if (buzzer_ == null) {
              buzzer_ = new global::Calvetix.SYLEDOR.Device.BuzzerConfiguration();
            }
            input.ReadMessage(buzzer_);
            break;
          }
          case 1922: {
            if (bcm_ == null) {
              bcm_ = new global::Calvetix.SYLEDOR.Device.BcmConfiguration();
            }
            input.ReadMessage(bcm_);
            break;
          }
          case 2002: {
            if (boardTemperature_ == null) {
              boardTemperature_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureConfiguration();
            }
            input.ReadMessage(boardTemperature_);
            break;
          }
          // Highest case, field 260. A new field needs a case here and also a block in WriteTo, a
          // term in CalculateSize, and lines in OnConstruction, the copy constructor, Equals,
          // GetHashCode and MergeFrom(InstrumentConfiguration). Otherwise it will be skipped,
          // dropped or ignored on one of those paths.
          case 2082: {
            if (ioT_ == null) {
              ioT_ = new global::Calvetix.SYLEDOR.Device.IoTConfiguration();
            }
            input.ReadMessage(ioT_);
            break;
          }
        }
      }
    }
  }
#endregion
}

#endregion
