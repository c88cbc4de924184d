/*
 * Two Protocol Buffers message classes that carry a status log: StatusLog holds a version, a
 * device configuration ID, a vacuum-on time in seconds and a repeated list of StatusLogItem
 * records, and each item holds a log version, a Date, an elapsed time in milliseconds and nine
 * StatusLogData sub-messages. Encoding runs SerializeToByteArray into WriteTo, which writes the
 * scalar fields and then hands every list entry to the item's own WriteTo through a shared field
 * codec. Decoding runs the MergeFrom(CodedInputStream) loops, which switch on each wire tag and
 * create sub-messages on demand. Both classes take their descriptors from
 * SYLEDORStatusLogReflection by position.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>comment for message "StatusLog"</summary>
  public sealed class StatusLog : pb::IMessage<StatusLog> {
    /// <summary>
    /// Shared by every caller; the lambda gives the parser an empty StatusLog to fill, so parsing
    /// through Parser never reuses an existing instance.
    /// </summary>
    private static readonly pb::MessageParser<StatusLog> _parser = new pb::MessageParser<StatusLog>(() => new StatusLog());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StatusLog> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position in the file descriptor, and StatusLogItem uses index 1.
      // Both indexes must follow the order of messages in SYLEDORStatusLogReflection.
      get { return global::Calvetix.SYLEDOR.SYLEDORStatusLogReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface member so code holding only an IMessage reaches the same descriptor as
    /// the static property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLog() {
    }

    /// <summary>
    /// Scalars and enums are copied by value, while RepeatedField.Clone also clones each message
    /// element, so the copy shares no StatusLogItem objects with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLog(StatusLog other) : this() {
      version_ = other.version_;
      id_ = other.id_;
      vacuumOnTimeSec_ = other.vacuumOnTimeSec_;
      logItemList_ = other.logItemList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLog Clone() {
      return new StatusLog(this);
    }

    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Enum field number 10; a value of zero is never written by WriteTo, so after a round trip it
    /// reads back as zero.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version version_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "ID" field.</summary>
    public const int IdFieldNumber = 20;
    private global::Calvetix.SYLEDOR.DeviceConfigID id_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DeviceConfigID Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "Vacuum_On_Time_Sec" field.</summary>
    public const int VacuumOnTimeSecFieldNumber = 30;
    /// <summary>
    /// Field 30, varint encoded; its tag 30 &lt;&lt; 3 | 0 = 240 needs two varint bytes, written as
    /// 240, 1.
    /// </summary>
    private uint vacuumOnTimeSec_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumOnTimeSec {
      get { return vacuumOnTimeSec_; }
      set {
        vacuumOnTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "LogItemList" field.</summary>
    public const int LogItemListFieldNumber = 40;
    /// <summary>
    /// 322 is the wire tag for field 40 with wire type 2 (length-delimited): 40 &lt;&lt; 3 | 2 =
    /// 322. The same codec both writes and reads list entries, so the tag here must match the case
    /// label in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.StatusLogItem> _repeated_logItemList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.StatusLogItem.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list in place; Clone,
    /// MergeFrom and parsing all act on this one instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.StatusLogItem> logItemList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.StatusLogItem>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.StatusLogItem> LogItemList {
      get { return logItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StatusLog);
    }

    /// <summary>
    /// Null returns false and the same reference returns true before any field is read; the list
    /// comparison needs the same items in the same order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StatusLog other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (Id != other.Id) return false;
      if (VacuumOnTimeSec != other.VacuumOnTimeSec) return false;
      if(!logItemList_.Equals(other.logItemList_)) return false;
      return true;
    }

    /// <summary>
    /// Zero-valued scalars are skipped and the rest are XORed onto a seed of 1, so two instances
    /// that are equal under Equals hash the same.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (VacuumOnTimeSec != 0) hash ^= VacuumOnTimeSec.GetHashCode();
      hash ^= logItemList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields are written in ascending field-number order and zero scalars are left out. The raw
    /// tag bytes are the varint form of the tag: field 20 gives 20 &lt;&lt; 3 = 160, which is 32
    /// plus the continuation bit (160) followed by 1, hence 160, 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (Id != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Id);
      }
      if (VacuumOnTimeSec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(VacuumOnTimeSec);
      }
      logItemList_.WriteTo(output, _repeated_logItemList_codec);
    }

    /// <summary>
    /// Must count exactly the bytes WriteTo emits: one tag byte for field 10, two for fields 20 and
    /// 30, plus the value's varint length. For example VacuumOnTimeSec = 300 adds 2 + 2 = 4,
    /// because 300 needs two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (Id != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Id);
      }
      if (VacuumOnTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumOnTimeSec);
      }
      size += logItemList_.CalculateSize(_repeated_logItemList_codec);
      return size;
    }

    /// <summary>
    /// Nonzero scalars in other overwrite this instance's values and zeros leave them unchanged.
    /// List entries are appended after the existing ones, not swapped in, and they are the same
    /// item objects, not copies.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StatusLog other) {
      if (other == null) {
        return;
      }
      if (other.version_ != 0) {
        Version = other.Version;
      }
      if (other.id_ != 0) {
        Id = other.Id;
      }
      if (other.VacuumOnTimeSec != 0) {
        VacuumOnTimeSec = other.VacuumOnTimeSec;
      }
      logItemList_.Add(other.logItemList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped, so input carrying extra fields still parses.
            input.SkipLastField();
            break;
          case 80: {
            version_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            id_ = (global::Calvetix.SYLEDOR.DeviceConfigID) input.ReadEnum();
            break;
          }
          case 240: {
            // When a scalar tag occurs more than once, the last value read wins.
            VacuumOnTimeSec = input.ReadUInt32();
            break;
          }
          case 322: {
            // Each occurrence of tag 322 appends one item, so items stay in their encoded order
            // and are never cleared first.
            logItemList_.AddEntriesFrom(input, _repeated_logItemList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// 解説：Class to bytes
    /// </summary>
    public byte[] SerializeToByteArray()
    {
        // The MemoryStream is disposed when the block exits, after the bytes have been copied out.
        using (var stream = new System.IO.MemoryStream())
        {
            var output = new pb::CodedOutputStream(stream);
            this.WriteTo(output);
            // CodedOutputStream buffers its writes; without Flush the MemoryStream could still be
            // short or empty when it is read.
            output.Flush();

            // An instance with every scalar at zero and an empty list encodes to zero bytes, and
            // in that case this throws ArgumentNullException instead of returning an empty array.
            if (stream.ToArray().Length == 0)
            {
                throw new System.ArgumentNullException();
            }

            return stream.ToArray();
        }
    }

    /// <summary>
    /// 解説：Byte to class
    /// </summary>
    public void ParseFromByteArray(byte[] bytes)
    {
        // Decoding is handed to MessageSerializer.Deserialize with this instance as the target.
        MessageSerializer.Deserialize(this, bytes);
    }

    /// <summary>
    /// Returns a new list of clones, so changes to the returned items do not reach LogItemList.
    /// With no items it returns an empty list, not null.
    /// </summary>
    public scg::List<StatusLogItem> GetDetailList()
    {
        var detailList = new scg::List<StatusLogItem>();

        foreach (var item in this.LogItemList)
        {
            detailList.Add(item.Clone());
        }

        return detailList;
    }
  }

  /// <summary>comment for message "StatusLogItem"</summary>
  public sealed class StatusLogItem : pb::IMessage<StatusLogItem> {
    /// <summary>
    /// Also used by the list codec in StatusLog to build each entry read from tag 322.
    /// </summary>
    private static readonly pb::MessageParser<StatusLogItem> _parser = new pb::MessageParser<StatusLogItem>(() => new StatusLogItem());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StatusLogItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORStatusLogReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogItem() {
      // Unlike StatusLog, the item fills its message fields as soon as it is created, so a new
      // item never has a null Date or data field.
      OnConstruction();
    }

    /// <summary>
    /// Because all ten message fields start non-null, WriteTo emits each of them even when empty.
    /// Each costs at least three bytes (two tag bytes and a length byte), so a new item encodes to
    /// at least 30 bytes.
    /// </summary>
    private void OnConstruction() {
      Date = new global::Calvetix.SYLEDOR.DateTimeFW();
      PGPa = new global::Calvetix.SYLEDOR.StatusLogData();
      IGPa = new global::Calvetix.SYLEDOR.StatusLogData();
      TMPSpeedRpm = new global::Calvetix.SYLEDOR.StatusLogData();
      TMPMotorCurrentA = new global::Calvetix.SYLEDOR.StatusLogData();
      TMPMotorTemperatureC = new global::Calvetix.SYLEDOR.StatusLogData();
      RoomTemperatureC = new global::Calvetix.SYLEDOR.StatusLogData();
      QPRFTemperatureC = new global::Calvetix.SYLEDOR.StatusLogData();
      HeatingGasTemperatureC = new global::Calvetix.SYLEDOR.StatusLogData();
      DLTemperatureC = new global::Calvetix.SYLEDOR.StatusLogData();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogItem(StatusLogItem other) : this() {
      logVersion_ = other.logVersion_;
      Date = other.date_ != null ? other.Date.Clone() : null;
      elapseTimeMsec_ = other.elapseTimeMsec_;
      PGPa = other.pGPa_ != null ? other.PGPa.Clone() : null;
      IGPa = other.iGPa_ != null ? other.IGPa.Clone() : null;
      TMPSpeedRpm = other.tMPSpeedRpm_ != null ? other.TMPSpeedRpm.Clone() : null;
      TMPMotorCurrentA = other.tMPMotorCurrentA_ != null ? other.TMPMotorCurrentA.Clone() : null;
      TMPMotorTemperatureC = other.tMPMotorTemperatureC_ != null ? other.TMPMotorTemperatureC.Clone() : null;
      RoomTemperatureC = other.roomTemperatureC_ != null ? other.RoomTemperatureC.Clone() : null;
      QPRFTemperatureC = other.qPRFTemperatureC_ != null ? other.QPRFTemperatureC.Clone() : null;
      HeatingGasTemperatureC = other.heatingGasTemperatureC_ != null ? other.HeatingGasTemperatureC.Clone() : null;
      DLTemperatureC = other.dLTemperatureC_ != null ? other.DLTemperatureC.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogItem Clone() {
      return new StatusLogItem(this);
    }

    /// <summary>Field number for the "LogVersion" field.</summary>
    public const int LogVersionFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Version logVersion_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version LogVersion {
      get { return logVersion_; }
      set {
        logVersion_ = value;
      }
    }

    /// <summary>Field number for the "Date" field.</summary>
    public const int DateFieldNumber = 20;
    /// <summary>
    /// Message field 20 with wire type 2, giving tag 162 and the raw bytes 162, 1. It is skipped on
    /// write only when null, not when empty.
    /// </summary>
    private global::Calvetix.SYLEDOR.DateTimeFW date_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW Date {
      get { return date_; }
      set {
        date_ = value;
      }
    }

    /// <summary>Field number for the "Elapse_Time_Msec" field.</summary>
    public const int ElapseTimeMsecFieldNumber = 30;
    private uint elapseTimeMsec_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ElapseTimeMsec {
      get { return elapseTimeMsec_; }
      set {
        elapseTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "PG_Pa" field.</summary>
    public const int PGPaFieldNumber = 40;
    /// <summary>
    /// This and the eight data fields that follow use field numbers 40 to 120 in steps of 10, all
    /// length-delimited. Their tags are number &lt;&lt; 3 | 2, for example 40 gives 322 and 120
    /// gives 962.
    /// </summary>
    private global::Calvetix.SYLEDOR.StatusLogData pGPa_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData PGPa {
      get { return pGPa_; }
      set {
        pGPa_ = value;
      }
    }

    /// <summary>Field number for the "IG_Pa" field.</summary>
    public const int IGPaFieldNumber = 50;
    private global::Calvetix.SYLEDOR.StatusLogData iGPa_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData IGPa {
      get { return iGPa_; }
      set {
        iGPa_ = value;
      }
    }

    /// <summary>Field number for the "TMP_SpeedRpm" field.</summary>
    public const int TMPSpeedRpmFieldNumber = 60;
    private global::Calvetix.SYLEDOR.StatusLogData tMPSpeedRpm_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData TMPSpeedRpm {
      get { return tMPSpeedRpm_; }
      set {
        tMPSpeedRpm_ = value;
      }
    }

    /// <summary>Field number for the "TMP_Motor_CurrentA" field.</summary>
    public const int TMPMotorCurrentAFieldNumber = 70;
    private global::Calvetix.SYLEDOR.StatusLogData tMPMotorCurrentA_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData TMPMotorCurrentA {
      get { return tMPMotorCurrentA_; }
      set {
        tMPMotorCurrentA_ = value;
      }
    }

    /// <summary>Field number for the "TMP_Motor_TemperatureC" field.</summary>
    public const int TMPMotorTemperatureCFieldNumber = 80;
    private global::Calvetix.SYLEDOR.StatusLogData tMPMotorTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData TMPMotorTemperatureC {
      get { return tMPMotorTemperatureC_; }
      set {
        tMPMotorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "RoomTemperatureC" field.</summary>
    public const int RoomTemperatureCFieldNumber = 90;
    private global::Calvetix.SYLEDOR.StatusLogData roomTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData RoomTemperatureC {
      get { return roomTemperatureC_; }
      set {
        roomTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "QPRFTemperatureC" field.</summary>
    public const int QPRFTemperatureCFieldNumber = 100;
    private global::Calvetix.SYLEDOR.StatusLogData qPRFTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData QPRFTemperatureC {
      get { return qPRFTemperatureC_; }
      set {
        qPRFTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "HeatingGasTemperatureC" field.</summary>
    public const int HeatingGasTemperatureCFieldNumber = 110;
    private global::Calvetix.SYLEDOR.StatusLogData heatingGasTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData HeatingGasTemperatureC {
      get { return heatingGasTemperatureC_; }
      set {
        heatingGasTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "DLTemperatureC" field.</summary>
    public const int DLTemperatureCFieldNumber = 120;
    private global::Calvetix.SYLEDOR.StatusLogData dLTemperatureC_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.StatusLogData DLTemperatureC {
      get { return dLTemperatureC_; }
      set {
        dLTemperatureC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StatusLogItem);
    }

    /// <summary>
    /// Message fields go through object.Equals, so two nulls count as equal, null against non-null
    /// as unequal, and otherwise the sub-message's own Equals decides.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StatusLogItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LogVersion != other.LogVersion) return false;
      if (!object.Equals(Date, other.Date)) return false;
      if (ElapseTimeMsec != other.ElapseTimeMsec) return false;
      if (!object.Equals(PGPa, other.PGPa)) return false;
      if (!object.Equals(IGPa, other.IGPa)) return false;
      if (!object.Equals(TMPSpeedRpm, other.TMPSpeedRpm)) return false;
      if (!object.Equals(TMPMotorCurrentA, other.TMPMotorCurrentA)) return false;
      if (!object.Equals(TMPMotorTemperatureC, other.TMPMotorTemperatureC)) return false;
      if (!object.Equals(RoomTemperatureC, other.RoomTemperatureC)) return false;
      if (!object.Equals(QPRFTemperatureC, other.QPRFTemperatureC)) return false;
      if (!object.Equals(HeatingGasTemperatureC, other.HeatingGasTemperatureC)) return false;
      if (!object.Equals(DLTemperatureC, other.DLTemperatureC)) return false;
      return true;
    }

    /// <summary>
    /// Null message fields and zero scalars add nothing to the hash, which keeps it in line with
    /// Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (LogVersion != 0) hash ^= LogVersion.GetHashCode();
      if (date_ != null) hash ^= Date.GetHashCode();
      if (ElapseTimeMsec != 0) hash ^= ElapseTimeMsec.GetHashCode();
      if (pGPa_ != null) hash ^= PGPa.GetHashCode();
      if (iGPa_ != null) hash ^= IGPa.GetHashCode();
      if (tMPSpeedRpm_ != null) hash ^= TMPSpeedRpm.GetHashCode();
      if (tMPMotorCurrentA_ != null) hash ^= TMPMotorCurrentA.GetHashCode();
      if (tMPMotorTemperatureC_ != null) hash ^= TMPMotorTemperatureC.GetHashCode();
      if (roomTemperatureC_ != null) hash ^= RoomTemperatureC.GetHashCode();
      if (qPRFTemperatureC_ != null) hash ^= QPRFTemperatureC.GetHashCode();
      if (heatingGasTemperatureC_ != null) hash ^= HeatingGasTemperatureC.GetHashCode();
      if (dLTemperatureC_ != null) hash ^= DLTemperatureC.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Sub-messages are written as a tag followed by a length-prefixed body. For IG_Pa the tag is
    /// 50 &lt;&lt; 3 | 2 = 402, which is 18 with the continuation bit (146) followed by 3, hence
    /// 146, 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (LogVersion != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) LogVersion);
      }
      if (date_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Date);
      }
      if (ElapseTimeMsec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(ElapseTimeMsec);
      }
      if (pGPa_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(PGPa);
      }
      if (iGPa_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(IGPa);
      }
      if (tMPSpeedRpm_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(TMPSpeedRpm);
      }
      if (tMPMotorCurrentA_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(TMPMotorCurrentA);
      }
      if (tMPMotorTemperatureC_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(TMPMotorTemperatureC);
      }
      if (roomTemperatureC_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(RoomTemperatureC);
      }
      if (qPRFTemperatureC_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(QPRFTemperatureC);
      }
      if (heatingGasTemperatureC_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(HeatingGasTemperatureC);
      }
      if (dLTemperatureC_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(DLTemperatureC);
      }
    }

    /// <summary>
    /// Every message field costs two tag bytes plus ComputeMessageSize, which covers both the
    /// length prefix and the body. This has to agree with WriteTo, or the length prefixes written
    /// around this item by its parent would be wrong.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LogVersion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LogVersion);
      }
      if (date_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Date);
      }
      if (ElapseTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ElapseTimeMsec);
      }
      if (pGPa_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PGPa);
      }
      if (iGPa_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IGPa);
      }
      if (tMPSpeedRpm_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TMPSpeedRpm);
      }
      if (tMPMotorCurrentA_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TMPMotorCurrentA);
      }
      if (tMPMotorTemperatureC_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TMPMotorTemperatureC);
      }
      if (roomTemperatureC_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RoomTemperatureC);
      }
      if (qPRFTemperatureC_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(QPRFTemperatureC);
      }
      if (heatingGasTemperatureC_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasTemperatureC);
      }
      if (dLTemperatureC_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DLTemperatureC);
      }
      return size;
    }

    /// <summary>
    /// Sub-messages are merged field by field into the existing ones rather than replaced. A target
    /// left null is created first, so values from other land in a fresh instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StatusLogItem other) {
      if (other == null) {
        return;
      }
      if (other.LogVersion != 0) {
        LogVersion = other.LogVersion;
      }
      if (other.date_ != null) {
        // Creating the target first avoids calling MergeFrom on null when this item's Date was set
        // to null.
        if (date_ == null) {
          date_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        Date.MergeFrom(other.Date);
      }
      if (other.ElapseTimeMsec != 0) {
        ElapseTimeMsec = other.ElapseTimeMsec;
      }
      if (other.pGPa_ != null) {
        if (pGPa_ == null) {
          pGPa_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        PGPa.MergeFrom(other.PGPa);
      }
      if (other.iGPa_ != null) {
        if (iGPa_ == null) {
          iGPa_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        IGPa.MergeFrom(other.IGPa);
      }
      if (other.tMPSpeedRpm_ != null) {
        if (tMPSpeedRpm_ == null) {
          tMPSpeedRpm_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        TMPSpeedRpm.MergeFrom(other.TMPSpeedRpm);
      }
      if (other.tMPMotorCurrentA_ != null) {
        if (tMPMotorCurrentA_ == null) {
          tMPMotorCurrentA_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        TMPMotorCurrentA.MergeFrom(other.TMPMotorCurrentA);
      }
      if (other.tMPMotorTemperatureC_ != null) {
        if (tMPMotorTemperatureC_ == null) {
          tMPMotorTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        TMPMotorTemperatureC.MergeFrom(other.TMPMotorTemperatureC);
      }
      if (other.roomTemperatureC_ != null) {
        if (roomTemperatureC_ == null) {
          roomTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        RoomTemperatureC.MergeFrom(other.RoomTemperatureC);
      }
      if (other.qPRFTemperatureC_ != null) {
        if (qPRFTemperatureC_ == null) {
          qPRFTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        QPRFTemperatureC.MergeFrom(other.QPRFTemperatureC);
      }
      if (other.heatingGasTemperatureC_ != null) {
        if (heatingGasTemperatureC_ == null) {
          heatingGasTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        HeatingGasTemperatureC.MergeFrom(other.HeatingGasTemperatureC);
      }
      if (other.dLTemperatureC_ != null) {
        if (dLTemperatureC_ == null) {
          dLTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
        }
        DLTemperatureC.MergeFrom(other.DLTemperatureC);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Case labels are the full wire tags, not field numbers: 162 is field 20, and 322 to 962 are
      // fields 40 to 120, each computed as number << 3 | 2.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            logVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 162: {
            // ReadMessage merges into the object it is given, so this field must exist first. If
            // the same tag appears again, the later body is merged into the earlier one instead of
            // replacing it.
            if (date_ == null) {
              date_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(date_);
            break;
          }
          case 240: {
            // Repeated occurrences overwrite; only the last elapsed time read is kept.
            ElapseTimeMsec = input.ReadUInt32();
            break;
          }
          case 322: {
            // Same create-then-merge rule as Date; each data field below follows it with its own
            // tag.
            if (pGPa_ == null) {
              pGPa_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(pGPa_);
            break;
          }
          case 402: {
            if (iGPa_ == null) {
              iGPa_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(iGPa_);
            break;
          }
          case 482: {
            if (tMPSpeedRpm_ == null) {
              tMPSpeedRpm_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(tMPSpeedRpm_);
            break;
          }
          case 562: {
            if (tMPMotorCurrentA_ == null) {
              tMPMotorCurrentA_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(tMPMotorCurrentA_);
            break;
          }
          case 642: {
            if (tMPMotorTemperatureC_ == null) {
              tMPMotorTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(tMPMotorTemperatureC_);
            break;
          }
          case 722: {
            if (roomTemperatureC_ == null) {
              roomTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(roomTemperatureC_);
            break;
          }
          case 802: {
            if (qPRFTemperatureC_ == null) {
              qPRFTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(qPRFTemperatureC_);
            break;
          }
          case 882: {
            if (heatingGasTemperatureC_ == null) {
              heatingGasTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(heatingGasTemperatureC_);
            break;
          }
          case 962: {
            if (dLTemperatureC_ == null) {
              dLTemperatureC_ = new global::Calvetix.SYLEDOR.StatusLogData();
            }
            input.ReadMessage(dLTemperatureC_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
