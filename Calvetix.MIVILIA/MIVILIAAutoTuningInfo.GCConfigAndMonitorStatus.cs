#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Messages
  /// <summary>
  /// GC装置設定情報
  /// </summary>
  public sealed partial class GCConfigForTuning : pb::IMessage<GCConfigForTuning> {
    /// <summary>
    /// Static parser whose factory lambda supplies the blank instance that
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<GCConfigForTuning> _parser = new pb::MessageParser<GCConfigForTuning>(() => new GCConfigForTuning());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GCConfigForTuning> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position among the messages of the shared reflection file, so
      // reordering messages there would point this getter at a different type.
      get { return global::Calvetix.MIVILIA.MIVILIAAutoTuningInfoReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCConfigForTuning() {
      // OnConstruction is a partial hook that compiles to nothing when no part implements it; the
      // copy constructor also reaches it through this().
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCConfigForTuning(GCConfigForTuning other) : this() {
      gcDeviceName_ = other.gcDeviceName_;
      isGcExist_ = other.isGcExist_;
      GcLineInfo = other.gcLineInfo_ != null ? other.GcLineInfo.Clone() : null;
      isTwinLine_ = other.isTwinLine_;
      GcLineInfoForTwinLine = other.gcLineInfoForTwinLine_ != null ? other.GcLineInfoForTwinLine.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCConfigForTuning Clone() {
      return new GCConfigForTuning(this);
    }

    /// <summary>Field number for the "gc_device_name" field.</summary>
    public const int GcDeviceNameFieldNumber = 10;
    private string gcDeviceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GcDeviceName {
      get { return gcDeviceName_; }
      set {
        // Null is rejected with an ArgumentNullException, so the field is never null and the
        // Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom need no null test.
        gcDeviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "is_gc_exist" field.</summary>
    public const int IsGcExistFieldNumber = 20;
    private bool isGcExist_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGcExist {
      get { return isGcExist_; }
      set {
        isGcExist_ = value;
      }
    }

    /// <summary>Field number for the "gc_line_info" field.</summary>
    public const int GcLineInfoFieldNumber = 30;
    /// <summary>
    /// Null means absent here: WriteTo and CalculateSize skip it, and MergeFrom creates an instance
    /// before merging into it. Unlike the string setter, this setter accepts null.
    /// </summary>
    private global::Calvetix.MIVILIA.GCLineInfo gcLineInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.GCLineInfo GcLineInfo {
      get { return gcLineInfo_; }
      set {
        gcLineInfo_ = value;
      }
    }

    /// <summary>Field number for the "is_twin_line" field.</summary>
    public const int IsTwinLineFieldNumber = 40;
    private bool isTwinLine_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsTwinLine {
      get { return isTwinLine_; }
      set {
        isTwinLine_ = value;
      }
    }

    /// <summary>Field number for the "gc_line_info_for_twin_line" field.</summary>
    public const int GcLineInfoForTwinLineFieldNumber = 50;
    private global::Calvetix.MIVILIA.GCLineInfo gcLineInfoForTwinLine_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.GCLineInfo GcLineInfoForTwinLine {
      get { return gcLineInfoForTwinLine_; }
      set {
        gcLineInfoForTwinLine_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a GCConfigForTuning becomes null through 'as', and the typed
      // overload reports null as unequal.
      return Equals(other as GCConfigForTuning);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GCConfigForTuning other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GcDeviceName != other.GcDeviceName) return false;
      if (IsGcExist != other.IsGcExist) return false;
      // object.Equals treats two nulls as equal and one null as unequal; otherwise it calls the
      // sub-message's own Equals.
      if (!object.Equals(GcLineInfo, other.GcLineInfo)) return false;
      if (IsTwinLine != other.IsTwinLine) return false;
      if (!object.Equals(GcLineInfoForTwinLine, other.GcLineInfoForTwinLine)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are XORed in, so a message with every field at its default hashes
      // to 1, the same as a fresh instance that Equals treats as equal.
      if (GcDeviceName.Length != 0) hash ^= GcDeviceName.GetHashCode();
      if (IsGcExist != false) hash ^= IsGcExist.GetHashCode();
      if (gcLineInfo_ != null) hash ^= GcLineInfo.GetHashCode();
      if (IsTwinLine != false) hash ^= IsTwinLine.GetHashCode();
      if (gcLineInfoForTwinLine_ != null) hash ^= GcLineInfoForTwinLine.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, each behind the same default test that
      // CalculateSize uses, so the size reported there matches the bytes written here.
      if (GcDeviceName.Length != 0) {
        // Tag 82 is field 10 shifted left three bits plus wire type 2 (length-delimited): 10 << 3
        // | 2 = 82.
        output.WriteRawTag(82);
        output.WriteString(GcDeviceName);
      }
      if (IsGcExist != false) {
        // Field 20 with wire type 0 gives 160, which needs two varint bytes: 160 & 127 = 32, plus
        // the continuation bit 128 gives 160, and 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsGcExist);
      }
      if (gcLineInfo_ != null) {
        // Field 30, wire type 2: 30 << 3 | 2 = 242, written as bytes 242, 1. WriteMessage then
        // puts the sub-message's length before its bytes.
        output.WriteRawTag(242, 1);
        output.WriteMessage(GcLineInfo);
      }
      if (IsTwinLine != false) {
        // Field 40, wire type 0: 40 << 3 = 320, whose varint bytes are 192 (320 & 127 = 64, plus
        // 128) and 2 (320 >> 7).
        output.WriteRawTag(192, 2);
        output.WriteBool(IsTwinLine);
      }
      if (gcLineInfoForTwinLine_ != null) {
        // Field 50, wire type 2: 50 << 3 | 2 = 402, whose varint bytes are 146 (402 & 127 = 18,
        // plus 128) and 3 (402 >> 7).
        output.WriteRawTag(146, 3);
        output.WriteMessage(GcLineInfoForTwinLine);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GcDeviceName.Length != 0) {
        // One byte for tag 82, plus ComputeStringSize, which counts the length prefix and the
        // UTF-8 bytes; for "ab" that is 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GcDeviceName);
      }
      if (IsGcExist != false) {
        // Two tag bytes plus one byte for the bool, which is written as a single varint byte.
        size += 2 + 1;
      }
      if (gcLineInfo_ != null) {
        // Two tag bytes plus ComputeMessageSize, which covers the length prefix and the
        // sub-message's own encoded size.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GcLineInfo);
      }
      if (IsTwinLine != false) {
        size += 2 + 1;
      }
      if (gcLineInfoForTwinLine_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GcLineInfoForTwinLine);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GCConfigForTuning other) {
      // Merging from null leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // An empty string or false in the source counts as unset and never overwrites a value
      // already here, so a merge cannot clear a field back to its default.
      if (other.GcDeviceName.Length != 0) {
        GcDeviceName = other.GcDeviceName;
      }
      if (other.IsGcExist != false) {
        IsGcExist = other.IsGcExist;
      }
      if (other.gcLineInfo_ != null) {
        // A missing sub-message is created first so that the source is merged into it rather than
        // assigned, and the source's instance is not stored here.
        if (gcLineInfo_ == null) {
          gcLineInfo_ = new global::Calvetix.MIVILIA.GCLineInfo();
        }
        // Delegates to the sub-message's own MergeFrom, so how its individual fields combine is
        // decided there.
        GcLineInfo.MergeFrom(other.GcLineInfo);
      }
      if (other.IsTwinLine != false) {
        IsTwinLine = other.IsTwinLine;
      }
      if (other.gcLineInfoForTwinLine_ != null) {
        if (gcLineInfoForTwinLine_ == null) {
          gcLineInfoForTwinLine_ = new global::Calvetix.MIVILIA.GCLineInfo();
        }
        GcLineInfoForTwinLine.MergeFrom(other.GcLineInfoForTwinLine);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
      // loop; this is how a nested message read through ReadMessage stops at its own boundary.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, including a known field number that arrives
            // with a different wire type, so writing the message back drops them.
            input.SkipLastField();
            break;
          case 82: {
            // A scalar that occurs more than once is simply overwritten, so the last occurrence in
            // the stream wins.
            GcDeviceName = input.ReadString();
            break;
          }
          // 160 is the numeric tag for field 20 as a varint; the two bytes 160, 1 written by
          // WriteTo decode back to this single value.
          case 160: {
            IsGcExist = input.ReadBool();
            break;
          }
          case 242: {
            // A second occurrence of field 30 merges into the instance already read rather than
            // replacing it, following protobuf's rule for embedded messages.
            if (gcLineInfo_ == null) {
              gcLineInfo_ = new global::Calvetix.MIVILIA.GCLineInfo();
            }
            input.ReadMessage(gcLineInfo_);
            break;
          }
          // 320 is 40 << 3 | 0, the value that the bytes 192, 2 decode to.
          case 320: {
            IsTwinLine = input.ReadBool();
            break;
          }
          // 402 is 50 << 3 | 2. As with field 30, a repeated occurrence merges into the existing
          // instance.
          case 402: {
            if (gcLineInfoForTwinLine_ == null) {
              gcLineInfoForTwinLine_ = new global::Calvetix.MIVILIA.GCLineInfo();
            }
            input.ReadMessage(gcLineInfoForTwinLine_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// MS、GC装置設定情報格納クラス
  /// </summary>
  public sealed partial class ConfigInfoForTuning : pb::IMessage<ConfigInfoForTuning> {
    private static readonly pb::MessageParser<ConfigInfoForTuning> _parser = new pb::MessageParser<ConfigInfoForTuning>(() => new ConfigInfoForTuning());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigInfoForTuning> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 4 in the same reflection file, right after GCConfigForTuning at 3.
      get { return global::Calvetix.MIVILIA.MIVILIAAutoTuningInfoReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInfoForTuning() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInfoForTuning(ConfigInfoForTuning other) : this() {
      // Both sub-messages are copied through their own Clone, and a null in the source stays null
      // here.
      MsConfig = other.msConfig_ != null ? other.MsConfig.Clone() : null;
      GcConfig = other.gcConfig_ != null ? other.GcConfig.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigInfoForTuning Clone() {
      return new ConfigInfoForTuning(this);
    }

    /// <summary>Field number for the "ms_config" field.</summary>
    public const int MsConfigFieldNumber = 10;
    private global::Calvetix.MIVILIA.MSConfigForTuning msConfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MSConfigForTuning MsConfig {
      get { return msConfig_; }
      set {
        msConfig_ = value;
      }
    }

    /// <summary>Field number for the "gc_config" field.</summary>
    public const int GcConfigFieldNumber = 20;
    private global::Calvetix.MIVILIA.GCConfigForTuning gcConfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.GCConfigForTuning GcConfig {
      get { return gcConfig_; }
      set {
        gcConfig_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ConfigInfoForTuning);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigInfoForTuning other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each side compares with the sub-message's Equals, and null equals only null.
      if (!object.Equals(MsConfig, other.MsConfig)) return false;
      if (!object.Equals(GcConfig, other.GcConfig)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An absent sub-message adds nothing, so an instance with both fields null hashes to 1.
      if (msConfig_ != null) hash ^= MsConfig.GetHashCode();
      if (gcConfig_ != null) hash ^= GcConfig.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (msConfig_ != null) {
        // Field 10 with wire type 2 gives tag 82. Field 20 below gives 162, sent as the bytes 162,
        // 1.
        output.WriteRawTag(82);
        output.WriteMessage(MsConfig);
      }
      if (gcConfig_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(GcConfig);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (msConfig_ != null) {
        // Field 10's tag fits in one byte and field 20's needs two, hence the 1 + and 2 + ahead of
        // each length-prefixed sub-message size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MsConfig);
      }
      if (gcConfig_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GcConfig);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigInfoForTuning other) {
      if (other == null) {
        return;
      }
      if (other.msConfig_ != null) {
        // The MS configuration merges through MSConfigForTuning.MergeFrom and the GC one through
        // GCConfigForTuning.MergeFrom above, which keeps values here wherever the source holds
        // defaults.
        if (msConfig_ == null) {
          msConfig_ = new global::Calvetix.MIVILIA.MSConfigForTuning();
        }
        MsConfig.MergeFrom(other.MsConfig);
      }
      if (other.gcConfig_ != null) {
        if (gcConfig_ == null) {
          gcConfig_ = new global::Calvetix.MIVILIA.GCConfigForTuning();
        }
        GcConfig.MergeFrom(other.GcConfig);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // A second MS configuration in the stream merges into the first rather than replacing
          // it; the same holds for tag 162 below.
          case 82: {
            if (msConfig_ == null) {
              msConfig_ = new global::Calvetix.MIVILIA.MSConfigForTuning();
            }
            input.ReadMessage(msConfig_);
            break;
          }
          case 162: {
            if (gcConfig_ == null) {
              gcConfig_ = new global::Calvetix.MIVILIA.GCConfigForTuning();
            }
            input.ReadMessage(gcConfig_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// GCモニタリングステータス
  /// </summary>
  public sealed partial class GCMonitorStatusTable : pb::IMessage<GCMonitorStatusTable> {
    private static readonly pb::MessageParser<GCMonitorStatusTable> _parser = new pb::MessageParser<GCMonitorStatusTable>(() => new GCMonitorStatusTable());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GCMonitorStatusTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MIVILIAAutoTuningInfoReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMonitorStatusTable() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMonitorStatusTable(GCMonitorStatusTable other) : this() {
      carrierGasPort_ = other.carrierGasPort_;
      // The list is cloned into a new RepeatedField, while the carrier-gas enum is a value and is
      // copied directly.
      gcMonitorStatus_ = other.gcMonitorStatus_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMonitorStatusTable Clone() {
      return new GCMonitorStatusTable(this);
    }

    /// <summary>Field number for the "carrier_gas_port" field.</summary>
    public const int CarrierGasPortFieldNumber = 10;
    /// <summary>
    /// Starts at enum value 0, the proto3 default, which is why the methods below treat 0 as not
    /// set.
    /// </summary>
    private global::Calvetix.MIVILIA.CarrierGasPort carrierGasPort_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.ObsoleteAttribute]
    public global::Calvetix.MIVILIA.CarrierGasPort CarrierGasPort {
      get { return carrierGasPort_; }
      set {
        carrierGasPort_ = value;
      }
    }

    /// <summary>Field number for the "gc_monitor_status" field.</summary>
    public const int GcMonitorStatusFieldNumber = 20;
    /// <summary>
    /// Codec with tag 162 (20 &lt;&lt; 3 | 2). Each list element is written as its own tagged,
    /// length-prefixed message and parsed with GCMonitorStatus.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.GCMonitorStatus> _repeated_gcMonitorStatus_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.MIVILIA.GCMonitorStatus.Parser);
    /// <summary>
    /// Readonly and created with the message, so the list is never null; callers change its
    /// contents through the getter, which has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.GCMonitorStatus> gcMonitorStatus_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.GCMonitorStatus>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.GCMonitorStatus> GcMonitorStatus {
      get { return gcMonitorStatus_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GCMonitorStatusTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GCMonitorStatusTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The enum is compared by value. The list is compared element by element in order, so the
      // same entries in a different order make two tables unequal.
      if (CarrierGasPort != other.CarrierGasPort) return false;
      if(!gcMonitorStatus_.Equals(other.gcMonitorStatus_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (CarrierGasPort != 0) hash ^= CarrierGasPort.GetHashCode();
      // The list's hash is XORed in even when the list is empty, unlike the enum, which adds
      // nothing at 0.
      hash ^= gcMonitorStatus_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CarrierGasPort != 0) {
        // Tag 80 = 10 << 3 | 0, because enum values are encoded as varints.
        output.WriteRawTag(80);
        output.WriteEnum((int) CarrierGasPort);
      }
      // Writes nothing for an empty list; otherwise each entry becomes tag bytes 162, 1, a length,
      // then the entry's bytes.
      gcMonitorStatus_.WriteTo(output, _repeated_gcMonitorStatus_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CarrierGasPort != 0) {
        // ComputeEnumSize gives the varint length of the value, for example 1 byte for 5 and 2
        // bytes for 200.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CarrierGasPort);
      }
      size += gcMonitorStatus_.CalculateSize(_repeated_gcMonitorStatus_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GCMonitorStatusTable other) {
      if (other == null) {
        return;
      }
      if (other.CarrierGasPort != 0) {
        CarrierGasPort = other.CarrierGasPort;
      }
      // Entries from the source are appended, not matched against existing ones, so merging the
      // same table twice doubles the list.
      gcMonitorStatus_.Add(other.gcMonitorStatus_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The value goes straight into the field, bypassing the Obsolete property. A number
            // with no name in the enum is still stored as that number.
            carrierGasPort_ = (global::Calvetix.MIVILIA.CarrierGasPort) input.ReadEnum();
            break;
          }
          case 162: {
            // Each tag 162 carries one entry. AddEntriesFrom reads it, plus any entries that
            // follow directly with the same tag, and appends each one.
            gcMonitorStatus_.AddEntriesFrom(input, _repeated_gcMonitorStatus_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Gcモニタリングステータス基礎情報編クラス
  /// </summary>
  public sealed partial class GCMonitorStatus : pb::IMessage<GCMonitorStatus> {
    private static readonly pb::MessageParser<GCMonitorStatus> _parser = new pb::MessageParser<GCMonitorStatus>(() => new GCMonitorStatus());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GCMonitorStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MIVILIAAutoTuningInfoReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMonitorStatus() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMonitorStatus(GCMonitorStatus other) : this() {
      // Both fields are immutable (a string and an enum), so copying them directly gives an
      // independent instance.
      gcMonitorCode_ = other.gcMonitorCode_;
      tuningMonitorStatus_ = other.tuningMonitorStatus_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMonitorStatus Clone() {
      return new GCMonitorStatus(this);
    }

    /// <summary>Field number for the "gc_monitor_code" field.</summary>
    public const int GcMonitorCodeFieldNumber = 10;
    private string gcMonitorCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GcMonitorCode {
      get { return gcMonitorCode_; }
      set {
        // Null is rejected, so GcMonitorCode always holds a string and the Length checks below
        // never meet null.
        gcMonitorCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tuning_monitor_status" field.</summary>
    public const int TuningMonitorStatusFieldNumber = 20;
    private global::Calvetix.MIVILIA.TuningMonitorStatus tuningMonitorStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.TuningMonitorStatus TuningMonitorStatus {
      get { return tuningMonitorStatus_; }
      set {
        tuningMonitorStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GCMonitorStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GCMonitorStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GcMonitorCode != other.GcMonitorCode) return false;
      if (TuningMonitorStatus != other.TuningMonitorStatus) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (GcMonitorCode.Length != 0) hash ^= GcMonitorCode.GetHashCode();
      // Enum value 0 is the default and is left out of the hash, matching WriteTo, which does not
      // write it.
      if (TuningMonitorStatus != 0) hash ^= TuningMonitorStatus.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GcMonitorCode.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(GcMonitorCode);
      }
      if (TuningMonitorStatus != 0) {
        // Tag 160 is field 20 with wire type 0, written as the bytes 160, 1 and followed by the
        // enum's numeric value.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) TuningMonitorStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GcMonitorCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GcMonitorCode);
      }
      if (TuningMonitorStatus != 0) {
        // Two tag bytes plus the varint length of the enum value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TuningMonitorStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GCMonitorStatus other) {
      if (other == null) {
        return;
      }
      if (other.GcMonitorCode.Length != 0) {
        // Only non-default values overwrite, so a source with an empty code and enum 0 changes
        // nothing.
        GcMonitorCode = other.GcMonitorCode;
      }
      if (other.TuningMonitorStatus != 0) {
        TuningMonitorStatus = other.TuningMonitorStatus;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            GcMonitorCode = input.ReadString();
            break;
          }
          case 160: {
            // Any integer is accepted and cast; a number with no name in the enum is kept and
            // written back unchanged.
            tuningMonitorStatus_ = (global::Calvetix.MIVILIA.TuningMonitorStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
