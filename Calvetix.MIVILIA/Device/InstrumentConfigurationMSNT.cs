/*
 * Holds one instrument configuration as a Google.Protobuf message: a Version enum plus twenty-one
 * optional sub-configuration messages, under field numbers 10 to 220 in steps of ten. Bytes come
 * in through ParseFromByteArray or Parser, which build an empty instance and fill it with
 * MergeFrom(CodedInputStream). Bytes go out through WriteTo, whose output length CalculateSize
 * must predict exactly. Every method uses the same rule for presence: Version counts as set only
 * when non-zero, and a sub-message counts as set only when its field is non-null. The copy
 * constructor, MergeFrom(other), Equals and GetHashCode all walk the fields in the same order as
 * the wire layout.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// 機器構成MSNT
  /// </summary>
  public sealed class InstrumentConfigurationMSNT : pb::IMessage<InstrumentConfigurationMSNT> {
    /// <summary>
    /// Field number 10 with varint wire type 0 gives the single-byte wire tag 10 &lt;&lt; 3 = 80,
    /// which WriteTo writes and MergeFrom matches.
    /// </summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Starts as the enum value 0, which WriteTo and CalculateSize treat as unset, so a message
    /// whose only content is Version 0 serializes to zero bytes.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.Version version_ = 0;

    /// <summary>
    /// Field number 20 with length-delimited wire type 2 gives tag 20 &lt;&lt; 3 | 2 = 162; as a
    /// varint that is the two bytes 162, 1 in WriteTo, while the parser sees the decoded value 162.
    /// </summary>
    public const int SystemFieldNumber = 20;
    /// <summary>
    /// Null means absent: WriteTo skips it, CalculateSize adds nothing for it, and Equals treats
    /// null as different from an empty instance.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.SystemConfigurationMSNT system_;

    public const int AcquisitionFieldNumber = 30;
    private global::Calvetix.MIVILIA.Device.AcquisitionConfigurationMSNT acquisition_;

    public const int BootFieldNumber = 40;
    private global::Calvetix.MIVILIA.Device.BootConfigurationMSNT boot_;

    public const int VacuumFieldNumber = 50;
    private global::Calvetix.MIVILIA.Device.VacuumConfigurationMSNT vacuum_;

    /// <summary>
    /// Q1RFCTemperature, ISTemperature and IFTemperature share the type
    /// TemperatureConfigurationMSNT, so only the field number (60, 70 or 80) tells them apart on
    /// the wire; swapping these constants would silently move data between the three.
    /// </summary>
    public const int Q1RFCTemperatureFieldNumber = 60;
    private global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT q1RFCTemperature_;

    public const int ISTemperatureFieldNumber = 70;
    private global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT iSTemperature_;

    public const int IFTemperatureFieldNumber = 80;
    private global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT iFTemperature_;

    /// <summary>
    /// Field number 90 gives tag 90 &lt;&lt; 3 | 2 = 722, encoded as 722 &amp; 127 = 82 with the
    /// continuation bit set (210) and then 722 &gt;&gt; 7 = 5, hence the bytes 210, 5 in WriteTo.
    /// </summary>
    public const int DITemperatureFieldNumber = 90;
    private global::Calvetix.MIVILIA.Device.DITemperatureConfigurationMSNT dITemperature_;

    public const int CIGasFieldNumber = 100;
    private global::Calvetix.MIVILIA.Device.CIGasConfigurationMSNT cIGas_;

    public const int QPRFFieldNumber = 110;
    private global::Calvetix.MIVILIA.Device.QPRFConfigurationMSNT qPRF_;

    public const int DetectorHVFieldNumber = 120;
    private global::Calvetix.MIVILIA.Device.DetectorConfigurationMSNT detectorHV_;

    public const int DetectorProtectionFieldNumber = 130;
    private global::Calvetix.MIVILIA.Device.DetectorProtectConfigurationMSNT detectorProtection_;

    public const int HydroPreventFieldNumber = 140;
    private global::Calvetix.MIVILIA.Device.HydroPreventConfigurationMSNT hydroPrevent_;

    public const int FilamentFieldNumber = 150;
    private global::Calvetix.MIVILIA.Device.FilamentConfigurationMSNT filament_;

    public const int StandardSampleFieldNumber = 160;
    private global::Calvetix.MIVILIA.Device.StandardSampleConfigurationMSNT standardSample_;

    public const int GCFieldNumber = 170;
    private global::Calvetix.MIVILIA.Device.GCConfigurationMSNT gC_;

    public const int DateFieldNumber = 180;
    private global::Calvetix.MIVILIA.Device.DateConfigurationMSNT date_;

    public const int BcmFieldNumber = 190;
    private global::Calvetix.MIVILIA.Device.BcmConfigurationMSNT bcm_;

    public const int FanFieldNumber = 200;
    private global::Calvetix.MIVILIA.Device.FanConfigurationMSNT fan_;

    public const int DIFanFieldNumber = 210;
    private global::Calvetix.MIVILIA.Device.DIFanConfigurationMSNT dIFan_;

    /// <summary>
    /// Highest field number here; its tag 220 &lt;&lt; 3 | 2 = 1762 still fits in two varint bytes
    /// (226, 13), which keeps the fixed 2-byte tag cost in CalculateSize correct for every
    /// sub-message field.
    /// </summary>
    public const int BoardTemperatureFieldNumber = 220;
    private global::Calvetix.MIVILIA.Device.BoardTemperatureConfigurationMSNT boardTemperature_;

    /// <summary>
    /// Goes through the shared static parser, which builds a fresh instance and fills it by
    /// MergeFrom(CodedInputStream); a null array is handled by the library parser, not here.
    /// </summary>
    public static InstrumentConfigurationMSNT ParseFromByteArray(byte[] data) {
      return _parser.ParseFrom(data);
    }

    /// <summary>
    /// Hands the whole message to MessageSerializer; ParseFromByteArray is the matching way back
    /// into an instance.
    /// </summary>
    public byte[] SerializeToByteArray() {
      return MessageSerializer.Serialize(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentConfigurationMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects the second message type declared in the reflection descriptor; the index
      // must follow the order of the message types there, or reflection and JSON formatting would
      // describe the wrong type.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves Version at 0 and every sub-message null, which is the empty state the parser factory
    /// depends on before merging input into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationMSNT(InstrumentConfigurationMSNT other) : this() {
      // Enums are value types, so assignment alone copies Version.
      version_ = other.version_;
      // Takes each present sub-message through its Clone instead of sharing the reference, so
      // later edits to a nested field of the copy do not reach other; absent fields stay null.
      system_ = other.system_ != null ? other.system_.Clone() : null;
      // From here on the copy goes through the public setters, which only store the value, so the
      // effect is the same as assigning the backing field the way the System line does.
      Acquisition = other.acquisition_ != null ? other.Acquisition.Clone() : null;
      Boot = other.boot_ != null ? other.Boot.Clone() : null;
      Vacuum = other.vacuum_ != null ? other.Vacuum.Clone() : null;
      Q1RFCTemperature = other.q1RFCTemperature_ != null ? other.Q1RFCTemperature.Clone() : null;
      ISTemperature = other.iSTemperature_ != null ? other.ISTemperature.Clone() : null;
      IFTemperature = other.iFTemperature_ != null ? other.IFTemperature.Clone() : null;
      DITemperature = other.dITemperature_ != null ? other.DITemperature.Clone() : null;
      CIGas = other.cIGas_ != null ? other.CIGas.Clone() : null;
      QPRF = other.qPRF_ != null ? other.QPRF.Clone() : null;
      DetectorHV = other.detectorHV_ != null ? other.DetectorHV.Clone() : null;
      DetectorProtection = other.detectorProtection_ != null ? other.DetectorProtection.Clone() : null;
      HydroPrevent = other.hydroPrevent_ != null ? other.HydroPrevent.Clone() : null;
      Filament = other.filament_ != null ? other.Filament.Clone() : null;
      StandardSample = other.standardSample_ != null ? other.StandardSample.Clone() : null;
      GC = other.gC_ != null ? other.GC.Clone() : null;
      Date = other.date_ != null ? other.Date.Clone() : null;
      Bcm = other.bcm_ != null ? other.Bcm.Clone() : null;
      Fan = other.fan_ != null ? other.Fan.Clone() : null;
      DIFan = other.dIFan_ != null ? other.DIFan.Clone() : null;
      BoardTemperature = other.boardTemperature_ != null ? other.BoardTemperature.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationMSNT Clone() {
      // Returns a new instance through the copy constructor; a clone compares equal to its source
      // by Equals until one of them is changed.
      return new InstrumentConfigurationMSNT(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SystemConfigurationMSNT System {
      get { return system_; }
      set {
        system_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.AcquisitionConfigurationMSNT Acquisition {
      get { return acquisition_; }
      set {
        acquisition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BootConfigurationMSNT Boot {
      get { return boot_; }
      set {
        boot_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VacuumConfigurationMSNT Vacuum {
      get { return vacuum_; }
      set {
        vacuum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT Q1RFCTemperature {
      get { return q1RFCTemperature_; }
      set {
        q1RFCTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT ISTemperature {
      get { return iSTemperature_; }
      set {
        iSTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT IFTemperature {
      get { return iFTemperature_; }
      set {
        iFTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DITemperatureConfigurationMSNT DITemperature {
      get { return dITemperature_; }
      set {
        dITemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CIGasConfigurationMSNT CIGas {
      get { return cIGas_; }
      set {
        cIGas_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.QPRFConfigurationMSNT QPRF {
      get { return qPRF_; }
      set {
        qPRF_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DetectorConfigurationMSNT DetectorHV {
      get { return detectorHV_; }
      set {
        detectorHV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DetectorProtectConfigurationMSNT DetectorProtection {
      get { return detectorProtection_; }
      set {
        detectorProtection_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.HydroPreventConfigurationMSNT HydroPrevent {
      get { return hydroPrevent_; }
      set {
        hydroPrevent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FilamentConfigurationMSNT Filament {
      get { return filament_; }
      set {
        filament_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.StandardSampleConfigurationMSNT StandardSample {
      get { return standardSample_; }
      set {
        standardSample_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.GCConfigurationMSNT GC {
      get { return gC_; }
      set {
        gC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DateConfigurationMSNT Date {
      get { return date_; }
      set {
        date_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BcmConfigurationMSNT Bcm {
      get { return bcm_; }
      set {
        bcm_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.FanConfigurationMSNT Fan {
      get { return fan_; }
      set {
        fan_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DIFanConfigurationMSNT DIFan {
      get { return dIFan_; }
      set {
        dIFan_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BoardTemperatureConfigurationMSNT BoardTemperature {
      get { return boardTemperature_; }
      set {
        boardTemperature_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-null argument of another type becomes null through the as cast and so yields false.
      return Equals(other as InstrumentConfigurationMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentConfigurationMSNT other) {
      // A null argument is never equal, even when this instance is empty.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-circuits to true without comparing the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Version is compared by enum value, so 0 counts as a real value here just as it does on the
      // wire, where it is left out.
      if (Version != other.Version) return false;
      // object.Equals treats two nulls as equal and null against non-null as unequal, and
      // otherwise defers to the sub-message's own Equals, so the comparison goes all the way down
      // the tree.
      if (!object.Equals(System, other.System)) return false;
      if (!object.Equals(Acquisition, other.Acquisition)) return false;
      if (!object.Equals(Boot, other.Boot)) return false;
      if (!object.Equals(Vacuum, other.Vacuum)) return false;
      if (!object.Equals(Q1RFCTemperature, other.Q1RFCTemperature)) return false;
      if (!object.Equals(ISTemperature, other.ISTemperature)) return false;
      if (!object.Equals(IFTemperature, other.IFTemperature)) return false;
      if (!object.Equals(DITemperature, other.DITemperature)) return false;
      if (!object.Equals(CIGas, other.CIGas)) return false;
      if (!object.Equals(QPRF, other.QPRF)) return false;
      if (!object.Equals(DetectorHV, other.DetectorHV)) return false;
      if (!object.Equals(DetectorProtection, other.DetectorProtection)) return false;
      if (!object.Equals(HydroPrevent, other.HydroPrevent)) return false;
      if (!object.Equals(Filament, other.Filament)) return false;
      if (!object.Equals(StandardSample, other.StandardSample)) return false;
      if (!object.Equals(GC, other.GC)) return false;
      if (!object.Equals(Date, other.Date)) return false;
      if (!object.Equals(Bcm, other.Bcm)) return false;
      if (!object.Equals(Fan, other.Fan)) return false;
      if (!object.Equals(DIFan, other.DIFan)) return false;
      if (!object.Equals(BoardTemperature, other.BoardTemperature)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 so that an empty message has a fixed, non-zero hash; each present field is
      // XOR-ed in, so unset fields leave the hash unchanged.
      int hash = 1;
      // Version 0 is skipped so that default instances hash alike; Version 0 against unset cannot
      // be told apart because both are the same value.
      if (Version != 0) hash ^= Version.GetHashCode();
      // Presence is tested on the backing field and the hash is read through the property; both
      // refer to the same object.
      if (system_ != null) hash ^= System.GetHashCode();
      if (acquisition_ != null) hash ^= Acquisition.GetHashCode();
      if (boot_ != null) hash ^= Boot.GetHashCode();
      if (vacuum_ != null) hash ^= Vacuum.GetHashCode();
      if (q1RFCTemperature_ != null) hash ^= Q1RFCTemperature.GetHashCode();
      if (iSTemperature_ != null) hash ^= ISTemperature.GetHashCode();
      if (iFTemperature_ != null) hash ^= IFTemperature.GetHashCode();
      if (dITemperature_ != null) hash ^= DITemperature.GetHashCode();
      if (cIGas_ != null) hash ^= CIGas.GetHashCode();
      if (qPRF_ != null) hash ^= QPRF.GetHashCode();
      if (detectorHV_ != null) hash ^= DetectorHV.GetHashCode();
      if (detectorProtection_ != null) hash ^= DetectorProtection.GetHashCode();
      if (hydroPrevent_ != null) hash ^= HydroPrevent.GetHashCode();
      if (filament_ != null) hash ^= Filament.GetHashCode();
      if (standardSample_ != null) hash ^= StandardSample.GetHashCode();
      if (gC_ != null) hash ^= GC.GetHashCode();
      if (date_ != null) hash ^= Date.GetHashCode();
      if (bcm_ != null) hash ^= Bcm.GetHashCode();
      if (fan_ != null) hash ^= Fan.GetHashCode();
      if (dIFan_ != null) hash ^= DIFan.GetHashCode();
      if (boardTemperature_ != null) hash ^= BoardTemperature.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the library's diagnostic formatter, which suits
      // logging; no parsing path in this class reads it back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        // One tag byte, 80, since field 10 as a varint has decoded tag 80, which is below 128.
        output.WriteRawTag(80);
        // Cast to int and written as a varint; the parser's case 80 casts it back to the enum.
        output.WriteEnum((int) Version);
      }
      if (system_ != null) {
        // Two raw bytes, 162 and 1, are the varint form of tag 162 (34 plus the continuation bit,
        // then 1); WriteMessage then writes the sub-message length followed by its bytes.
        output.WriteRawTag(162, 1);
        output.WriteMessage(System);
      }
      if (acquisition_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(Acquisition);
      }
      if (boot_ != null) {
        // Field 40: tag 40 << 3 | 2 = 322, so the bytes are 322 & 127 = 66 with the continuation
        // bit set (194), then 322 >> 7 = 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Boot);
      }
      if (vacuum_ != null) {
        // Field 50: tag 402, encoded as 18 with the continuation bit set (146), then 402 >> 7 = 3.
        output.WriteRawTag(146, 3);
        output.WriteMessage(Vacuum);
      }
      if (q1RFCTemperature_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(Q1RFCTemperature);
      }
      if (iSTemperature_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(ISTemperature);
      }
      if (iFTemperature_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(IFTemperature);
      }
      if (dITemperature_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(DITemperature);
      }
      if (cIGas_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(CIGas);
      }
      if (qPRF_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(QPRF);
      }
      if (detectorHV_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(DetectorHV);
      }
      if (detectorProtection_ != null) {
        output.WriteRawTag(146, 8);
        output.WriteMessage(DetectorProtection);
      }
      if (hydroPrevent_ != null) {
        output.WriteRawTag(226, 8);
        output.WriteMessage(HydroPrevent);
      }
      if (filament_ != null) {
        output.WriteRawTag(178, 9);
        output.WriteMessage(Filament);
      }
      if (standardSample_ != null) {
        // Field 160: tag 1282, encoded as 2 with the continuation bit set (130), then 1282 >> 7 =
        // 10.
        output.WriteRawTag(130, 10);
        output.WriteMessage(StandardSample);
      }
      if (gC_ != null) {
        output.WriteRawTag(210, 10);
        output.WriteMessage(GC);
      }
      if (date_ != null) {
        output.WriteRawTag(162, 11);
        output.WriteMessage(Date);
      }
      if (bcm_ != null) {
        output.WriteRawTag(242, 11);
        output.WriteMessage(Bcm);
      }
      if (fan_ != null) {
        output.WriteRawTag(194, 12);
        output.WriteMessage(Fan);
      }
      if (dIFan_ != null) {
        output.WriteRawTag(146, 13);
        output.WriteMessage(DIFan);
      }
      if (boardTemperature_ != null) {
        // Last field written; an empty but non-null BoardTemperature still produces these two tag
        // bytes plus a zero length byte.
        output.WriteRawTag(226, 13);
        output.WriteMessage(BoardTemperature);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Adds up the exact byte count WriteTo will produce, using the same presence tests in the
      // same order.
      int size = 0;
      if (Version != 0) {
        // 1 byte for tag 80 plus the varint length of the enum's int value; for example Version 3
        // costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (system_ != null) {
        // 2 bytes for the tag (162, 1) plus ComputeMessageSize, which counts the length prefix and
        // the body; an empty sub-message costs 2 + 1 = 3 bytes.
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
      if (qPRF_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(QPRF);
      }
      if (detectorHV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorHV);
      }
      if (detectorProtection_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorProtection);
      }
      if (hydroPrevent_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HydroPrevent);
      }
      if (filament_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Filament);
      }
      if (standardSample_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StandardSample);
      }
      if (gC_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GC);
      }
      if (date_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Date);
      }
      if (bcm_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Bcm);
      }
      if (fan_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Fan);
      }
      if (dIFan_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DIFan);
      }
      if (boardTemperature_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BoardTemperature);
      }
      // Zero when Version is 0 and every sub-message is null, matching the empty output of
      // WriteTo.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentConfigurationMSNT other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only a non-zero Version overwrites this one, so a merge can never reset Version to 0.
      if (other.Version != 0) {
        Version = other.Version;
      }
      // A sub-message present in other is merged into this one field by field rather than
      // replacing it; fields that other leaves unset keep their current values here.
      if (other.system_ != null) {
        // An empty target is created first, so afterwards this instance holds its own object
        // instead of a reference to other's sub-message.
        if (system_ == null) {
          system_ = new global::Calvetix.MIVILIA.Device.SystemConfigurationMSNT();
        }
        System.MergeFrom(other.System);
      }
      if (other.acquisition_ != null) {
        if (acquisition_ == null) {
          acquisition_ = new global::Calvetix.MIVILIA.Device.AcquisitionConfigurationMSNT();
        }
        Acquisition.MergeFrom(other.Acquisition);
      }
      if (other.boot_ != null) {
        if (boot_ == null) {
          boot_ = new global::Calvetix.MIVILIA.Device.BootConfigurationMSNT();
        }
        Boot.MergeFrom(other.Boot);
      }
      if (other.vacuum_ != null) {
        if (vacuum_ == null) {
          vacuum_ = new global::Calvetix.MIVILIA.Device.VacuumConfigurationMSNT();
        }
        Vacuum.MergeFrom(other.Vacuum);
      }
      if (other.q1RFCTemperature_ != null) {
        if (q1RFCTemperature_ == null) {
          q1RFCTemperature_ = new global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT();
        }
        Q1RFCTemperature.MergeFrom(other.Q1RFCTemperature);
      }
      if (other.iSTemperature_ != null) {
        if (iSTemperature_ == null) {
          iSTemperature_ = new global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT();
        }
        ISTemperature.MergeFrom(other.ISTemperature);
      }
      if (other.iFTemperature_ != null) {
        if (iFTemperature_ == null) {
          iFTemperature_ = new global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT();
        }
        IFTemperature.MergeFrom(other.IFTemperature);
      }
      if (other.dITemperature_ != null) {
        if (dITemperature_ == null) {
          dITemperature_ = new global::Calvetix.MIVILIA.Device.DITemperatureConfigurationMSNT();
        }
        DITemperature.MergeFrom(other.DITemperature);
      }
      if (other.cIGas_ != null) {
        if (cIGas_ == null) {
          cIGas_ = new global::Calvetix.MIVILIA.Device.CIGasConfigurationMSNT();
        }
        CIGas.MergeFrom(other.CIGas);
      }
      if (other.qPRF_ != null) {
        if (qPRF_ == null) {
          qPRF_ = new global::Calvetix.MIVILIA.Device.QPRFConfigurationMSNT();
        }
        QPRF.MergeFrom(other.QPRF);
      }
      if (other.detectorHV_ != null) {
        if (detectorHV_ == null) {
          detectorHV_ = new global::Calvetix.MIVILIA.Device.DetectorConfigurationMSNT();
        }
        DetectorHV.MergeFrom(other.DetectorHV);
      }
      if (other.detectorProtection_ != null) {
        if (detectorProtection_ == null) {
          detectorProtection_ = new global::Calvetix.MIVILIA.Device.DetectorProtectConfigurationMSNT();
        }
        DetectorProtection.MergeFrom(other.DetectorProtection);
      }
      if (other.hydroPrevent_ != null) {
        if (hydroPrevent_ == null) {
          hydroPrevent_ = new global::Calvetix.MIVILIA.Device.HydroPreventConfigurationMSNT();
        }
        HydroPrevent.MergeFrom(other.HydroPrevent);
      }
      if (other.filament_ != null) {
        if (filament_ == null) {
          filament_ = new global::Calvetix.MIVILIA.Device.FilamentConfigurationMSNT();
        }
        Filament.MergeFrom(other.Filament);
      }
      if (other.standardSample_ != null) {
        if (standardSample_ == null) {
          standardSample_ = new global::Calvetix.MIVILIA.Device.StandardSampleConfigurationMSNT();
        }
        StandardSample.MergeFrom(other.StandardSample);
      }
      if (other.gC_ != null) {
        if (gC_ == null) {
          gC_ = new global::Calvetix.MIVILIA.Device.GCConfigurationMSNT();
        }
        GC.MergeFrom(other.GC);
      }
      if (other.date_ != null) {
        if (date_ == null) {
          date_ = new global::Calvetix.MIVILIA.Device.DateConfigurationMSNT();
        }
        Date.MergeFrom(other.Date);
      }
      if (other.bcm_ != null) {
        if (bcm_ == null) {
          bcm_ = new global::Calvetix.MIVILIA.Device.BcmConfigurationMSNT();
        }
        Bcm.MergeFrom(other.Bcm);
      }
      if (other.fan_ != null) {
        if (fan_ == null) {
          fan_ = new global::Calvetix.MIVILIA.Device.FanConfigurationMSNT();
        }
        Fan.MergeFrom(other.Fan);
      }
      if (other.dIFan_ != null) {
        if (dIFan_ == null) {
          dIFan_ = new global::Calvetix.MIVILIA.Device.DIFanConfigurationMSNT();
        }
        DIFan.MergeFrom(other.DIFan);
      }
      if (other.boardTemperature_ != null) {
        if (boardTemperature_ == null) {
          boardTemperature_ = new global::Calvetix.MIVILIA.Device.BoardTemperatureConfigurationMSNT();
        }
        BoardTemperature.MergeFrom(other.BoardTemperature);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; each other tag selects one
      // field below.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags for unknown field numbers, and known numbers arriving with an unexpected wire
          // type, are skipped by SkipLastField and not stored, so they are not written back by
          // WriteTo.
          default:
            input.SkipLastField();
            break;
          // Case labels are decoded tag values, field << 3 | wire type; 80 is field 10 as a
          // varint.
          case 80: {
            // A later occurrence of field 10 in the same input overwrites an earlier one.
            version_ = (global::Calvetix.MIVILIA.Device.Version) input.ReadEnum();
            break;
          }
          // Field 20, length-delimited; the target is created only when absent.
          case 162: {
            if (system_ == null) {
              system_ = new global::Calvetix.MIVILIA.Device.SystemConfigurationMSNT();
            }
            // ReadMessage reads the length prefix and merges the body into the existing object, so
            // repeated occurrences of field 20 combine instead of the last one replacing the
            // others.
            input.ReadMessage(system_);
            break;
          }
          case 242: {
            if (acquisition_ == null) {
              acquisition_ = new global::Calvetix.MIVILIA.Device.AcquisitionConfigurationMSNT();
            }
            input.ReadMessage(acquisition_);
            break;
          }
          // Field 40: 40 << 3 | 2 = 322; the remaining cases step by 80 because every field number
          // steps by 10.
          case 322: {
            if (boot_ == null) {
              boot_ = new global::Calvetix.MIVILIA.Device.BootConfigurationMSNT();
            }
            input.ReadMessage(boot_);
            break;
          }
          case 402: {
            if (vacuum_ == null) {
              vacuum_ = new global::Calvetix.MIVILIA.Device.VacuumConfigurationMSNT();
            }
            input.ReadMessage(vacuum_);
            break;
          }
          case 482: {
            if (q1RFCTemperature_ == null) {
              q1RFCTemperature_ = new global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT();
            }
            input.ReadMessage(q1RFCTemperature_);
            break;
          }
          case 562: {
            if (iSTemperature_ == null) {
              iSTemperature_ = new global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT();
            }
            input.ReadMessage(iSTemperature_);
            break;
          }
          case 642: {
            if (iFTemperature_ == null) {
              iFTemperature_ = new global::Calvetix.MIVILIA.Device.TemperatureConfigurationMSNT();
            }
            input.ReadMessage(iFTemperature_);
            break;
          }
          case 722: {
            if (dITemperature_ == null) {
              dITemperature_ = new global::Calvetix.MIVILIA.Device.DITemperatureConfigurationMSNT();
            }
            input.ReadMessage(dITemperature_);
            break;
          }
          case 802: {
            if (cIGas_ == null) {
              cIGas_ = new global::Calvetix.MIVILIA.Device.CIGasConfigurationMSNT();
            }
            input.ReadMessage(cIGas_);
            break;
          }
          case 882: {
            if (qPRF_ == null) {
              qPRF_ = new global::Calvetix.MIVILIA.Device.QPRFConfigurationMSNT();
            }
            input.ReadMessage(qPRF_);
            break;
          }
          case 962: {
            if (detectorHV_ == null) {
              detectorHV_ = new global::Calvetix.MIVILIA.Device.DetectorConfigurationMSNT();
            }
            input.ReadMessage(detectorHV_);
            break;
          }
          case 1042: {
            if (detectorProtection_ == null) {
              detectorProtection_ = new global::Calvetix.MIVILIA.Device.DetectorProtectConfigurationMSNT();
            }
            input.ReadMessage(detectorProtection_);
            break;
          }
          case 1122: {
            if (hydroPrevent_ == null) {
              hydroPrevent_ = new global::Calvetix.MIVILIA.Device.HydroPreventConfigurationMSNT();
            }
            input.ReadMessage(hydroPrevent_);
            break;
          }
          case 1202: {
            if (filament_ == null) {
              filament_ = new global::Calvetix.MIVILIA.Device.FilamentConfigurationMSNT();
            }
            input.ReadMessage(filament_);
            break;
          }
          case 1282: {
            if (standardSample_ == null) {
              standardSample_ = new global::Calvetix.MIVILIA.Device.StandardSampleConfigurationMSNT();
            }
            input.ReadMessage(standardSample_);
            break;
          }
          case 1362: {
            if (gC_ == null) {
              gC_ = new global::Calvetix.MIVILIA.Device.GCConfigurationMSNT();
            }
            input.ReadMessage(gC_);
            break;
          }
          case 1442: {
            if (date_ == null) {
              date_ = new global::Calvetix.MIVILIA.Device.DateConfigurationMSNT();
            }
            input.ReadMessage(date_);
            break;
          }
          case 1522: {
            if (bcm_ == null) {
              bcm_ = new global::Calvetix.MIVILIA.Device.BcmConfigurationMSNT();
            }
            input.ReadMessage(bcm_);
            break;
          }
          case 1602: {
            if (fan_ == null) {
              fan_ = new global::Calvetix.MIVILIA.Device.FanConfigurationMSNT();
            }
            input.ReadMessage(fan_);
            break;
          }
          case 1682: {
            if (dIFan_ == null) {
              dIFan_ = new global::Calvetix.MIVILIA.Device.DIFanConfigurationMSNT();
            }
            input.ReadMessage(dIFan_);
            break;
          }
          // Field 220: 220 << 3 | 2 = 1762, matching the two bytes 226, 13 that WriteTo writes for
          // BoardTemperature.
          case 1762: {
            if (boardTemperature_ == null) {
              boardTemperature_ = new global::Calvetix.MIVILIA.Device.BoardTemperatureConfigurationMSNT();
            }
            input.ReadMessage(boardTemperature_);
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory yields a new empty instance for each parse, so parsed messages never share state
    /// through this shared static parser.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentConfigurationMSNT> _parser = new pb::MessageParser<InstrumentConfigurationMSNT>(() => new InstrumentConfigurationMSNT());
  }
}
