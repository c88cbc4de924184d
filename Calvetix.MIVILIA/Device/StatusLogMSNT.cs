/*
 * Defines a protobuf message that reports a status log: a version and a device identifier (both
 * enums), an elapsed-seconds count, and a list of StatusLogItemMSNT entries. SerializeToByteArray
 * and ParseFromByteArray wrap the byte-level round trip, while GetDetailList gives out deep-copied
 * items as a plain List. The usual protobuf members do the work underneath: WriteTo and
 * CalculateSize skip zero values, and MergeFrom reads tagged fields until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using System;
namespace Calvetix.MIVILIA.Device {

  public sealed class StatusLogMSNT : pb::IMessage<StatusLogMSNT> {

    /// <summary>
    /// Enum field 10; 0 is the proto3 default, so it is never written or merged over.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.Version version_ = 0;
    /// <summary>
    /// Android側、Unity側で発生した異常に使用するバージョンを指定する
    /// </summary>
    public const int VersionFieldNumber = 10;

    private global::Calvetix.MIVILIA.Device.DeviceConfigID id_ = 0;
    /// <summary>
    /// 異常が報告されたデバイス
    /// </summary>
    public const int IdFieldNumber = 20;

    /// <summary>
    /// Plain seconds count; 0 means unset and is left off the wire.
    /// </summary>
    private uint vacuumOnTimeSec_;
    /// <summary>
    /// 真空開放後経過時間[Sec] タイムスタンプを使う場合は使わなくても良い
    /// </summary>
    public const int VacuumOnTimeSecFieldNumber = 30;

    /// <summary>
    /// Readonly list filled through LogItemList; written as field 40.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.StatusLogItemMSNT> logItemList_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.StatusLogItemMSNT>();
    public const int LogItemListFieldNumber = 40;

    /// <summary>
    /// Serialization is done by MessageSerializer; this method only passes itself in.
    /// </summary>
    public byte[] SerializeToByteArray(){ return Calvetix.MIVILIA.MessageSerializer.Serialize(this); }
    /// <summary>
    /// Uses the generated Parser, so malformed bytes raise the Protobuf parse exception instead of
    /// returning null.
    /// </summary>
    public static StatusLogMSNT ParseFromByteArray(byte[] bytes) { return Parser.ParseFrom(bytes); }
    /// <summary>
    /// [deprecated] ディープコピー済みのリストを返す （ProtocolBuffersの SRANDAのRepeatedFieldがキャストエラーを起こすので暫定対処）
    /// </summary>
    public scg::List<StatusLogItemMSNT> GetDetailList()
    {
      // Each item is cloned into an ordinary List, so callers can change the returned items
      // without touching this message.
      var rtn = new scg::List<StatusLogItemMSNT>();
      foreach( var item in this.LogItemList )
      {
        rtn.Add( item.Clone() );
      }
      return rtn;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StatusLogMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 in the status log file descriptor's message list.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareStatusLogReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogMSNT(StatusLogMSNT other) : this() {
      version_ = other.version_;
      id_ = other.id_;
      vacuumOnTimeSec_ = other.vacuumOnTimeSec_;
      // Enum and uint fields copy by value; the list is cloned together with its items.
      logItemList_ = other.logItemList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StatusLogMSNT Clone() {
      return new StatusLogMSNT(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DeviceConfigID Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumOnTimeSec {
      get { return vacuumOnTimeSec_; }
      set {
        vacuumOnTimeSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.StatusLogItemMSNT> LogItemList {
      get { return logItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StatusLogMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StatusLogMSNT other) {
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Enums are compared against 0, their default, so unset values leave the hash alone.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 80 is field 10 as a varint; enums are written as their integer value.
      if (Version != 0) {
        output.WriteRawTag((byte)80);
        output.WriteEnum((int) Version);
      }
      if (Id != 0) {
        // Field 20 gives tag 160, written as bytes 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Id);
      }
      if (VacuumOnTimeSec != 0) {
        // Field 30 gives tag 240, written as bytes 240 and 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(VacuumOnTimeSec);
      }
      logItemList_.WriteTo(output, _repeated_logItemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (Id != 0) {
        // Adds 2 for the two-byte tag 160, against 1 for tag 80 above.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Id);
      }
      if (VacuumOnTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumOnTimeSec);
      }
      size += logItemList_.CalculateSize(_repeated_logItemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StatusLogMSNT other) {
      if (other == null) {
        return;
      }
      // A zero in other means unset and does not overwrite the current value.
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.Id != 0) {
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
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The integer is cast with no range check, so numbers that match no named member are
            // kept as they are.
            version_ = (global::Calvetix.MIVILIA.Device.Version) input.ReadEnum();
            break;
          }
          case 160: {
            id_ = (global::Calvetix.MIVILIA.Device.DeviceConfigID) input.ReadEnum();
            break;
          }
          case 240: {
            VacuumOnTimeSec = input.ReadUInt32();
            break;
          }
          // 322 is field 40, length-delimited; each occurrence adds one log item.
          case 322: {
            logItemList_.AddEntriesFrom(input, _repeated_logItemList_codec);
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<StatusLogMSNT> _parser = new pb::MessageParser<StatusLogMSNT>(() => new StatusLogMSNT());
    /// <summary>
    /// Parses each list entry with StatusLogItemMSNT.Parser under tag 322.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.StatusLogItemMSNT> _repeated_logItemList_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.MIVILIA.Device.StatusLogItemMSNT.Parser);
  }
}
#endregion Designer generated code
