/*
 * Holds the contents of the instrument's non-volatile memory as protocol buffer messages. A
 * top-level record carries sub-messages for device details, network settings, configuration,
 * installation data, running time, RF tuning, pre-amp adjustment, voltage tables and safety-check
 * parameters, plus a repeated list of voltage table backups. Construction fills every sub-message
 * with an empty instance and seeds the backup list with one empty entry; the parser clears that
 * seed before reading, so the backup list comes only from parsed data. WriteTo and CalculateSize
 * must walk the same fields with the same skip conditions, because a nested message is
 * length-prefixed with its CalculateSize result before WriteTo emits its bytes.
 * VoltageTableMSNTBuckup pairs one voltage table with a numeric table index and follows the same
 * construct, clone, write and merge pattern.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

    #region Messages
    /// <summary>NonvolatileMemory情報
    /// ・不揮発性メモリに格納されている情報
    /// 従来の PixelContainerCIMemory に当たる
    /// </summary>
    public sealed partial class NonVolatileMemoryMSNT : pb::IMessage<NonVolatileMemoryMSNT> {
    /// <summary>
    /// The parser builds each message through the public constructor, so parsing starts from the
    /// defaults set in OnConstruction, except that the default backup entry is removed, and stream
    /// data is merged into them.
    /// </summary>
    private static readonly pb::MessageParser<NonVolatileMemoryMSNT> _parser = new pb::MessageParser<NonVolatileMemoryMSNT>(() => {
      var message = new NonVolatileMemoryMSNT();
      // Without this Clear, the seeded empty entry would stay at index 0 ahead of every entry read
      // from the stream, because AddEntriesFrom appends; for example, bytes holding two backups
      // would parse into three entries.
      message.voltageTableBuckup_.Clear();
      return message;
    });
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NonVolatileMemoryMSNT> Parser { get { return _parser; } }

    /// <summary>
    /// Index 0 of the reflection descriptor's message list, while the backup type below uses index
    /// 7, so each index must match that message's position in the descriptor's MessageTypes list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Every new instance goes through OnConstruction, including each one the parser creates, so
    /// the sub-message properties start non-null rather than absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NonVolatileMemoryMSNT() {
      OnConstruction();
    }

    /// <summary>
    /// Assigns an empty instance to each message-typed property and adds one empty backup entry;
    /// since WriteTo skips only null sub-messages, a freshly built object writes each of these as a
    /// present field even if it holds no data.
    /// </summary>
    private void OnConstruction() {
      DeviceInformation = new DeviceInformationMSNT();
      EthernetParameter = new EthernetParameter();
      Configuration = new InstrumentConfigurationMSNT();
      InstallationInformation = new InstrumentInformationMSNT();
      RunningTime = new RunningTimeMSNT();
      RFTuningParameter = new RFTuningMSNT();
      PreAmpAdjust = new PreAmpAdjustMSNT();
      VoltageTable = new VoltageTableSetListMSNT();
      SafetyCheckParameter = new SafetyCheckParameters();
      VoltageTableBuckup.Add(new VoltageTableMSNTBuckup());
    }

    /// <summary>
    /// Deep copy: chaining to this() first runs OnConstruction, then each sub-message is replaced
    /// by a Clone of other's, or by null where other's is null, and the backup list is replaced by
    /// a clone of other's list, which drops the seeded entry.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NonVolatileMemoryMSNT(NonVolatileMemoryMSNT other) : this() {
      version_ = other.version_;
      DeviceInformation = other.deviceInformation_ != null ? other.DeviceInformation.Clone() : null;
      EthernetParameter = other.ethernetParameter_ != null ? other.EthernetParameter.Clone() : null;
      Configuration = other.configuration_ != null ? other.Configuration.Clone() : null;
      InstallationInformation = other.installationInformation_ != null ? other.InstallationInformation.Clone() : null;
      RunningTime = other.runningTime_ != null ? other.RunningTime.Clone() : null;
      RFTuningParameter = other.rFTuningParameter_ != null ? other.RFTuningParameter.Clone() : null;
      PreAmpAdjust = other.preAmpAdjust_ != null ? other.PreAmpAdjust.Clone() : null;
      VoltageTable = other.voltageTable_ != null ? other.VoltageTable.Clone() : null;
      SafetyCheckParameter = other.safetyCheckParameter_ != null ? other.SafetyCheckParameter.Clone() : null;
      voltageTableBuckup_ = other.voltageTableBuckup_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NonVolatileMemoryMSNT Clone() {
      return new NonVolatileMemoryMSNT(this);
    }

    /// <summary>
    /// Field numbers are spaced out (10 to 90, then 110 and 120); the wire tags used in WriteTo and
    /// MergeFrom are derived from them as field number × 8 + wire type, so field 10 with varint
    /// type 0 gives tag 80.
    /// </summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Enum value 0 counts as unset: WriteTo, CalculateSize, GetHashCode and MergeFrom all skip it,
    /// so a stored 0 cannot be told apart from a missing field.
    /// </summary>
    private Version version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    public const int DeviceInformationFieldNumber = 20;
    private DeviceInformationMSNT deviceInformation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DeviceInformationMSNT DeviceInformation {
      get { return deviceInformation_; }
      // Setters store any value, including null; a null sub-message is left out of WriteTo and
      // CalculateSize, and it compares equal only to another null.
      set {
        deviceInformation_ = value;
      }
    }

    public const int EthernetParameterFieldNumber = 30;
    private EthernetParameter ethernetParameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EthernetParameter EthernetParameter {
      get { return ethernetParameter_; }
      set {
        ethernetParameter_ = value;
      }
    }

    public const int ConfigurationFieldNumber = 40;
    private InstrumentConfigurationMSNT configuration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentConfigurationMSNT Configuration {
      get { return configuration_; }
      set {
        configuration_ = value;
      }
    }

    public const int InstallationInformationFieldNumber = 50;
    private InstrumentInformationMSNT installationInformation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentInformationMSNT InstallationInformation {
      get { return installationInformation_; }
      set {
        installationInformation_ = value;
      }
    }

    public const int RunningTimeFieldNumber = 60;
    private RunningTimeMSNT runningTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RunningTimeMSNT RunningTime {
      get { return runningTime_; }
      set {
        runningTime_ = value;
      }
    }

    public const int RFTuningParameterFieldNumber = 70;
    private RFTuningMSNT rFTuningParameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFTuningMSNT RFTuningParameter {
      get { return rFTuningParameter_; }
      set {
        rFTuningParameter_ = value;
      }
    }

    public const int PreAmpAdjustFieldNumber = 80;
    private PreAmpAdjustMSNT preAmpAdjust_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PreAmpAdjustMSNT PreAmpAdjust {
      get { return preAmpAdjust_; }
      set {
        preAmpAdjust_ = value;
      }
    }

    /// <summary>端末側の情報がここに入る
    /// 各種パラメータ群
    /// </summary>
    public const int VoltageTableFieldNumber = 90;
    /// <summary>
    /// The other part of this partial class reads voltage tables through this object in
    /// GetAcquisitionVoltageTable, so it must be non-null before that call.
    /// </summary>
    private VoltageTableSetListMSNT voltageTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableSetListMSNT VoltageTable {
      get { return voltageTable_; }
      set {
        voltageTable_ = value;
      }
    }

    public const int SafetyCheckParameterFieldNumber = 110;
    private SafetyCheckParameters safetyCheckParameter_;
    /// <summary>
    /// 安全チェックパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SafetyCheckParameters SafetyCheckParameter {
      get { return safetyCheckParameter_; }
      set {
        safetyCheckParameter_ = value;
      }
    }

    public const int VoltageTableBuckupFieldNumber = 120;
    /// <summary>
    /// Codec tag 962 is field 120 with length-delimited wire type 2 (120 × 8 + 2); the same value
    /// appears as a case in MergeFrom, and WriteTo writes one such tag for each list entry.
    /// </summary>
    private static readonly pb::FieldCodec<VoltageTableMSNTBuckup> _repeated_voltageTableBuckup_codec
        = pb::FieldCodec.ForMessage(962, VoltageTableMSNTBuckup.Parser);
    /// <summary>
    /// Readonly with no property setter, so callers edit the list in place; only the copy
    /// constructor replaces the list object.
    /// </summary>
    private readonly pbc::RepeatedField<VoltageTableMSNTBuckup> voltageTableBuckup_ = new pbc::RepeatedField<VoltageTableMSNTBuckup>();
    /// <summary>
    /// バックアップ用の電圧テーブル ID付
    /// MSNT独自
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<VoltageTableMSNTBuckup> VoltageTableBuckup {
      get { return voltageTableBuckup_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an argument of any other type into null, which the typed overload
      // answers with false.
      return Equals(other as NonVolatileMemoryMSNT);
    }

    /// <summary>
    /// Value equality: sub-messages are compared with object.Equals, so two nulls match, and the
    /// backup lists must match element by element in the same order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NonVolatileMemoryMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (!object.Equals(DeviceInformation, other.DeviceInformation)) return false;
      if (!object.Equals(EthernetParameter, other.EthernetParameter)) return false;
      if (!object.Equals(Configuration, other.Configuration)) return false;
      if (!object.Equals(InstallationInformation, other.InstallationInformation)) return false;
      if (!object.Equals(RunningTime, other.RunningTime)) return false;
      if (!object.Equals(RFTuningParameter, other.RFTuningParameter)) return false;
      if (!object.Equals(PreAmpAdjust, other.PreAmpAdjust)) return false;
      if (!object.Equals(VoltageTable, other.VoltageTable)) return false;
      if (!object.Equals(SafetyCheckParameter, other.SafetyCheckParameter)) return false;
      if(!voltageTableBuckup_.Equals(other.voltageTableBuckup_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each set field; unset fields are skipped, so messages
      // that Equals calls equal also get equal hashes, although two fields with identical hashes
      // cancel each other out.
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (deviceInformation_ != null) hash ^= DeviceInformation.GetHashCode();
      if (ethernetParameter_ != null) hash ^= EthernetParameter.GetHashCode();
      if (configuration_ != null) hash ^= Configuration.GetHashCode();
      if (installationInformation_ != null) hash ^= InstallationInformation.GetHashCode();
      if (runningTime_ != null) hash ^= RunningTime.GetHashCode();
      if (rFTuningParameter_ != null) hash ^= RFTuningParameter.GetHashCode();
      if (preAmpAdjust_ != null) hash ^= PreAmpAdjust.GetHashCode();
      if (voltageTable_ != null) hash ^= VoltageTable.GetHashCode();
      if (safetyCheckParameter_ != null) hash ^= SafetyCheckParameter.GetHashCode();
      hash ^= voltageTableBuckup_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits fields in ascending field-number order, each as precomputed tag bytes followed by the
    /// value; tags above 127 take two varint bytes, for example field 20 with wire type 2 gives
    /// 162, written as 162 (low seven bits plus the continuation bit) and then 1 (162 &gt;&gt; 7).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (deviceInformation_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(DeviceInformation);
      }
      if (ethernetParameter_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(EthernetParameter);
      }
      if (configuration_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(Configuration);
      }
      if (installationInformation_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(InstallationInformation);
      }
      if (runningTime_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(RunningTime);
      }
      if (rFTuningParameter_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(RFTuningParameter);
      }
      if (preAmpAdjust_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(PreAmpAdjust);
      }
      if (voltageTable_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(VoltageTable);
      }
      if (safetyCheckParameter_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(SafetyCheckParameter);
      }
      // Writes one 962 tag and one length-prefixed entry per backup; an empty list writes nothing.
      voltageTableBuckup_.WriteTo(output, _repeated_voltageTableBuckup_codec);
    }

    /// <summary>
    /// Must mirror WriteTo exactly: 1 byte for the single-byte tag 80 and 2 for each two-byte tag,
    /// plus the value size, while the repeated codec counts its own tag bytes for each entry.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (deviceInformation_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DeviceInformation);
      }
      if (ethernetParameter_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EthernetParameter);
      }
      if (configuration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Configuration);
      }
      if (installationInformation_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstallationInformation);
      }
      if (runningTime_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RunningTime);
      }
      if (rFTuningParameter_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RFTuningParameter);
      }
      if (preAmpAdjust_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PreAmpAdjust);
      }
      if (voltageTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VoltageTable);
      }
      if (safetyCheckParameter_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SafetyCheckParameter);
      }
      size += voltageTableBuckup_.CalculateSize(_repeated_voltageTableBuckup_codec);
      return size;
    }

    /// <summary>
    /// Merges field by field: a non-zero Version overwrites, each non-null sub-message of other is
    /// merged into ours (an empty one is created first if ours is null), and backup entries are
    /// appended rather than replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NonVolatileMemoryMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.deviceInformation_ != null) {
        if (deviceInformation_ == null) {
          deviceInformation_ = new DeviceInformationMSNT();
        }
        DeviceInformation.MergeFrom(other.DeviceInformation);
      }
      if (other.ethernetParameter_ != null) {
        if (ethernetParameter_ == null) {
          ethernetParameter_ = new EthernetParameter();
        }
        EthernetParameter.MergeFrom(other.EthernetParameter);
      }
      if (other.configuration_ != null) {
        if (configuration_ == null) {
          configuration_ = new InstrumentConfigurationMSNT();
        }
        Configuration.MergeFrom(other.Configuration);
      }
      if (other.installationInformation_ != null) {
        if (installationInformation_ == null) {
          installationInformation_ = new InstrumentInformationMSNT();
        }
        InstallationInformation.MergeFrom(other.InstallationInformation);
      }
      if (other.runningTime_ != null) {
        if (runningTime_ == null) {
          runningTime_ = new RunningTimeMSNT();
        }
        RunningTime.MergeFrom(other.RunningTime);
      }
      if (other.rFTuningParameter_ != null) {
        if (rFTuningParameter_ == null) {
          rFTuningParameter_ = new RFTuningMSNT();
        }
        RFTuningParameter.MergeFrom(other.RFTuningParameter);
      }
      if (other.preAmpAdjust_ != null) {
        if (preAmpAdjust_ == null) {
          preAmpAdjust_ = new PreAmpAdjustMSNT();
        }
        PreAmpAdjust.MergeFrom(other.PreAmpAdjust);
      }
      if (other.voltageTable_ != null) {
        if (voltageTable_ == null) {
          voltageTable_ = new VoltageTableSetListMSNT();
        }
        VoltageTable.MergeFrom(other.VoltageTable);
      }
      if (other.safetyCheckParameter_ != null) {
        if (safetyCheckParameter_ == null) {
          safetyCheckParameter_ = new SafetyCheckParameters();
        }
        SafetyCheckParameter.MergeFrom(other.SafetyCheckParameter);
      }
      // Appending means that merging into a new instance yields its seeded empty entry followed by
      // other's entries, and merging the same source twice repeats them.
      voltageTableBuckup_.Add(other.voltageTableBuckup_);
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of the input; unrecognised tags are skipped and not
    /// kept, so they are lost on a later WriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each case value is the decoded tag, for example 322 is field 40 × 8 + 2, even though
          // tags of 128 and above take two bytes on the wire.
          case 80: {
            // The value is cast without checking that it names a Version member, so unknown
            // numbers are kept as raw enum values.
            version_ = (Version) input.ReadEnum();
            break;
          }
          // Reads into the existing object, so a repeated occurrence of the field merges into
          // earlier data instead of replacing it; on a parsed instance this is the empty object
          // from OnConstruction.
          case 162: {
            if (deviceInformation_ == null) {
              deviceInformation_ = new DeviceInformationMSNT();
            }
            input.ReadMessage(deviceInformation_);
            break;
          }
          case 242: {
            if (ethernetParameter_ == null) {
              ethernetParameter_ = new EthernetParameter();
            }
            input.ReadMessage(ethernetParameter_);
            break;
          }
          case 322: {
            if (configuration_ == null) {
              configuration_ = new InstrumentConfigurationMSNT();
            }
            input.ReadMessage(configuration_);
            break;
          }
          case 402: {
            if (installationInformation_ == null) {
              installationInformation_ = new InstrumentInformationMSNT();
            }
            input.ReadMessage(installationInformation_);
            break;
          }
          case 482: {
            if (runningTime_ == null) {
              runningTime_ = new RunningTimeMSNT();
            }
            input.ReadMessage(runningTime_);
            break;
          }
          case 562: {
            if (rFTuningParameter_ == null) {
              rFTuningParameter_ = new RFTuningMSNT();
            }
            input.ReadMessage(rFTuningParameter_);
            break;
          }
          case 642: {
            if (preAmpAdjust_ == null) {
              preAmpAdjust_ = new PreAmpAdjustMSNT();
            }
            input.ReadMessage(preAmpAdjust_);
            break;
          }
          case 722: {
            if (voltageTable_ == null) {
              voltageTable_ = new VoltageTableSetListMSNT();
            }
            input.ReadMessage(voltageTable_);
            break;
          }
          case 882: {
            if (safetyCheckParameter_ == null) {
              safetyCheckParameter_ = new SafetyCheckParameters();
            }
            input.ReadMessage(safetyCheckParameter_);
            break;
          }
          // AddEntriesFrom appends every entry it reads; the parser's Clear is what keeps the
          // constructor's seed entry out of the result.
          case 962: {
            voltageTableBuckup_.AddEntriesFrom(input, _repeated_voltageTableBuckup_codec);
            break;
          }
        }
      }
    }

    }

    /// <summary>
    /// GCに登録されているバックアップ用の電圧テーブル ID付
    /// </summary>
    public sealed partial class VoltageTableMSNTBuckup : pb::IMessage<VoltageTableMSNTBuckup> {
    /// <summary>
    /// Unlike the outer parser, this factory keeps the constructor default, so a parsed entry
    /// always has a non-null VoltageTable even when the field is absent.
    /// </summary>
    private static readonly pb::MessageParser<VoltageTableMSNTBuckup> _parser = new pb::MessageParser<VoltageTableMSNTBuckup>(() => new VoltageTableMSNTBuckup());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VoltageTableMSNTBuckup> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableMSNTBuckup() {
      OnConstruction();
    }

    /// <summary>
    /// Because this seeds VoltageTable with an empty instance, the outer constructor's seed backup
    /// entry holds an empty table with TableIndex 0.
    /// </summary>
    private void OnConstruction() {
      VoltageTable = new VoltageTableWithIDMSNT();
    }

    /// <summary>
    /// Deep copy: the table is cloned, or set to null if other's is null, and the index is copied
    /// by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableMSNTBuckup(VoltageTableMSNTBuckup other) : this() {
      VoltageTable = other.voltageTable_ != null ? other.VoltageTable.Clone() : null;
      tableIndex_ = other.tableIndex_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableMSNTBuckup Clone() {
      return new VoltageTableMSNTBuckup(this);
    }

    public const int VoltageTableFieldNumber = 10;
    private VoltageTableWithIDMSNT voltageTable_;
    /// <summary>
    /// 電圧テーブル
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableWithIDMSNT VoltageTable {
      get { return voltageTable_; }
      set {
        voltageTable_ = value;
      }
    }

    public const int TableIndexFieldNumber = 20;
    /// <summary>
    /// Zero is the unset value: it is not written or hashed and does not overwrite anything in
    /// MergeFrom, so on the wire a table numbered 0 looks the same as one with no number.
    /// </summary>
    private uint tableIndex_;
    /// <summary>
    /// テーブル番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TableIndex {
      get { return tableIndex_; }
      set {
        tableIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VoltageTableMSNTBuckup);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VoltageTableMSNTBuckup other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(VoltageTable, other.VoltageTable)) return false;
      if (TableIndex != other.TableIndex) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (voltageTable_ != null) hash ^= VoltageTable.GetHashCode();
      if (TableIndex != 0) hash ^= TableIndex.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 82 is field 10 with wire type 2 and fits in one byte; TableIndex uses tag 160 (field 20
    /// × 8 + 0), written as bytes 160 and 1, which matches the 2 counted in CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (voltageTable_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(VoltageTable);
      }
      if (TableIndex != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(TableIndex);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (voltageTable_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VoltageTable);
      }
      if (TableIndex != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TableIndex);
      }
      return size;
    }

    /// <summary>
    /// A null other is ignored; otherwise the table is merged into ours, created empty first if
    /// needed, and a non-zero index overwrites ours.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VoltageTableMSNTBuckup other) {
      if (other == null) {
        return;
      }
      if (other.voltageTable_ != null) {
        if (voltageTable_ == null) {
          voltageTable_ = new VoltageTableWithIDMSNT();
        }
        VoltageTable.MergeFrom(other.VoltageTable);
      }
      if (other.TableIndex != 0) {
        TableIndex = other.TableIndex;
      }
    }

    /// <summary>
    /// Same loop as the outer message: reads tags until 0, skips unknown ones and reads the table
    /// into the existing object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (voltageTable_ == null) {
              voltageTable_ = new VoltageTableWithIDMSNT();
            }
            input.ReadMessage(voltageTable_);
            break;
          }
          case 160: {
            // A repeated TableIndex field overwrites the earlier one, so the last value in the
            // stream wins.
            TableIndex = input.ReadUInt32();
            break;
          }
        }
      }
    }
    }

    #endregion
}

#endregion Designer generated code
