/*
 * Defines four flat protocol buffer messages whose fields are enums, floats, unsigned integers and
 * bools, each read from and written to the protobuf wire format through Google.Protobuf's
 * CodedOutputStream and CodedInputStream. Every class follows the same contract. CalculateSize
 * must predict exactly the bytes WriteTo emits, WriteTo skips any field at its default (zero, 0F
 * or false), and MergeFrom from a stream loops over tags until ReadTag returns 0. Parsing goes
 * through the static Parser, which builds an empty instance and merges the stream into it.
 * Descriptor links each class to its entry in the file's reflection descriptor, which ToString's
 * JSON output depends on.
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
  /// Carries three enum states, four floats and two unsigned integers. No presence flag is kept, so
  /// a field at its default is indistinguishable from one that was never set, both in memory and on
  /// the wire.
  /// </summary>
  public sealed class LeakStatus : pb::IMessage<LeakStatus> {

    /// <summary>
    /// Field numbers here run from 10 to 90 in steps of ten. The tag bytes in WriteTo, the tag
    /// sizes in CalculateSize and the case labels in MergeFrom are all derived from them, so
    /// renumbering a field means changing all four places.
    /// </summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// Enum fields start at their zero value, which WriteTo omits and MergeFrom(LeakStatus) never
    /// copies from another message.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = 0;
    public const int LeakSensorStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.SensorStatus leakSensorStatus_ = 0;
    public const int RoomSensorStatusFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.SensorStatus roomSensorStatus_ = 0;
    public const int LeakTemperatureCFieldNumber = 40;
    /// <summary>
    /// Floats use wire type 5 (fixed32) and always occupy four bytes after the tag, so
    /// CalculateSize adds a constant 4 instead of computing a varint length.
    /// </summary>
    private float leakTemperatureC_;
    public const int RoomTemperatureCFieldNumber = 50;
    private float roomTemperatureC_;
    public const int HeatConductionFieldNumber = 60;
    private float heatConduction_;
    public const int HeatConductionRatioFieldNumber = 70;
    private float heatConductionRatio_;
    public const int ADLeakFieldNumber = 80;
    /// <summary>
    /// Unsigned integers travel as varints of one to five bytes, so small values are cheaper to
    /// send than large ones.
    /// </summary>
    private uint aDLeak_;
    public const int ADRoomFieldNumber = 90;
    private uint aDRoom_;

    /// <summary>
    /// A single shared parser whose factory supplies a fresh empty LeakStatus for every parse, so
    /// parsed messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<LeakStatus> _parser = new pb::MessageParser<LeakStatus>(() => new LeakStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeakStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 29 is this message's position in the reflection descriptor's message list. It must
      // stay in step with that list, or reflection and JSON formatting would describe a different
      // message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakStatus() {
    }

    /// <summary>
    /// Every field is a value type, so copying the nine backing fields yields an independent copy
    /// with nothing shared; Clone depends on this.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakStatus(LeakStatus other) : this() {
      status_ = other.status_;
      leakSensorStatus_ = other.leakSensorStatus_;
      roomSensorStatus_ = other.roomSensorStatus_;
      leakTemperatureC_ = other.leakTemperatureC_;
      roomTemperatureC_ = other.roomTemperatureC_;
      heatConduction_ = other.heatConduction_;
      heatConductionRatio_ = other.heatConductionRatio_;
      aDLeak_ = other.aDLeak_;
      aDRoom_ = other.aDRoom_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeakStatus Clone() {
      return new LeakStatus(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        // Setters store values unchecked. An enum number with no named member, or any float
        // including NaN, is kept and later serialized as it is.
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus LeakSensorStatus {
      get { return leakSensorStatus_; }
      set {
        leakSensorStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SensorStatus RoomSensorStatus {
      get { return roomSensorStatus_; }
      set {
        roomSensorStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float LeakTemperatureC {
      get { return leakTemperatureC_; }
      set {
        leakTemperatureC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float RoomTemperatureC {
      get { return roomTemperatureC_; }
      set {
        roomTemperatureC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeatConduction {
      get { return heatConduction_; }
      set {
        heatConduction_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeatConductionRatio {
      get { return heatConductionRatio_; }
      set {
        heatConductionRatio_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADLeak {
      get { return aDLeak_; }
      set {
        aDLeak_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ADRoom {
      get { return aDRoom_; }
      set {
        aDRoom_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, so the typed overload returns false both for
      // null and for objects of another class.
      return Equals(other as LeakStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeakStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison stops at the first differing field. Any field added to this message needs a
      // matching line here, in GetHashCode, in WriteTo, in CalculateSize and in both MergeFrom
      // overloads.
      if (Status != other.Status) return false;
      if (LeakSensorStatus != other.LeakSensorStatus) return false;
      if (RoomSensorStatus != other.RoomSensorStatus) return false;
      if (LeakTemperatureC != other.LeakTemperatureC) return false;
      if (RoomTemperatureC != other.RoomTemperatureC) return false;
      if (HeatConduction != other.HeatConduction) return false;
      if (HeatConductionRatio != other.HeatConductionRatio) return false;
      if (ADLeak != other.ADLeak) return false;
      if (ADRoom != other.ADRoom) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seeds the hash with 1 and XORs in only non-default fields, so instances that Equals treats
      // as equal hash alike; an all-default message hashes to 1.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (LeakSensorStatus != 0) hash ^= LeakSensorStatus.GetHashCode();
      if (RoomSensorStatus != 0) hash ^= RoomSensorStatus.GetHashCode();
      if (LeakTemperatureC != 0F) hash ^= LeakTemperatureC.GetHashCode();
      if (RoomTemperatureC != 0F) hash ^= RoomTemperatureC.GetHashCode();
      if (HeatConduction != 0F) hash ^= HeatConduction.GetHashCode();
      if (HeatConductionRatio != 0F) hash ^= HeatConductionRatio.GetHashCode();
      if (ADLeak != 0) hash ^= ADLeak.GetHashCode();
      if (ADRoom != 0) hash ^= ADRoom.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // The text comes from the reflection-based JSON formatter, so it depends on Descriptor
      // pointing at the right message type.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order and only when non-default, so an all-default
      // message serializes to zero bytes.
      if (Status != 0) {
        // Tag 80 is field 10 shifted left three bits with wire type 0 (varint): 10 << 3 = 80,
        // which is below 128 and so fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (LeakSensorStatus != 0) {
        // Field 20 gives tag 160, which needs two varint bytes: the low seven bits (32) plus the
        // continuation bit make 160, followed by 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) LeakSensorStatus);
      }
      if (RoomSensorStatus != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) RoomSensorStatus);
      }
      if (LeakTemperatureC != 0F) {
        // Field 40 with wire type 5 gives 40 << 3 | 5 = 325. That is sent as 197 (325 & 127 = 69,
        // plus 128 for continuation) followed by 2 (325 >> 7).
        output.WriteRawTag(197, 2);
        output.WriteFloat(LeakTemperatureC);
      }
      if (RoomTemperatureC != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(RoomTemperatureC);
      }
      if (HeatConduction != 0F) {
        output.WriteRawTag(229, 3);
        output.WriteFloat(HeatConduction);
      }
      if (HeatConductionRatio != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(HeatConductionRatio);
      }
      if (ADLeak != 0) {
        // Field 80 as a varint gives 80 << 3 = 640 = 5 * 128, so the bytes are 128 (no low bits,
        // continuation set) and then 5.
        output.WriteRawTag(128, 5);
        output.WriteUInt32(ADLeak);
      }
      if (ADRoom != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ADRoom);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo: one tag byte for field 10, two for every other
      // field, plus the value. Example: Status 1, LeakTemperatureC 25.5 and ADLeak 300 give (1 +
      // 1) + (2 + 4) + (2 + 2) = 12 bytes.
      int size = 0;
      if (Status != 0) {
        // The enum's int value is sized as a varint, so a negative value is sign-extended and
        // costs ten bytes, just as WriteEnum writes it.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (LeakSensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) LeakSensorStatus);
      }
      if (RoomSensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) RoomSensorStatus);
      }
      if (LeakTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (RoomTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (HeatConduction != 0F) {
        size += 2 + 4;
      }
      if (HeatConductionRatio != 0F) {
        size += 2 + 4;
      }
      if (ADLeak != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADLeak);
      }
      if (ADRoom != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ADRoom);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeakStatus other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.LeakSensorStatus != 0) {
        LeakSensorStatus = other.LeakSensorStatus;
      }
      if (other.RoomSensorStatus != 0) {
        RoomSensorStatus = other.RoomSensorStatus;
      }
      if (other.LeakTemperatureC != 0F) {
        LeakTemperatureC = other.LeakTemperatureC;
      }
      if (other.RoomTemperatureC != 0F) {
        RoomTemperatureC = other.RoomTemperatureC;
      }
      if (other.HeatConduction != 0F) {
        HeatConduction = other.HeatConduction;
      }
      if (other.HeatConductionRatio != 0F) {
        HeatConductionRatio = other.HeatConductionRatio;
      }
      if (other.ADLeak != 0) {
        ADLeak = other.ADLeak;
      }
      if (other.ADRoom != 0) {
        ADRoom = other.ADRoom;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped, including a known field number arriving with a
            // different wire type. No field stores them, so they are dropped when this message is
            // written out again.
            input.SkipLastField();
            break;
          case 80: {
            // The raw int is cast with no range check, so enum numbers that have no name in this
            // code are kept as plain numeric values.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            leakSensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 240: {
            roomSensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          // Case 325 is the whole tag value for field 40 with wire type 5, the same number WriteTo
          // emits as the two bytes 197 and 2.
          case 325: {
            LeakTemperatureC = input.ReadFloat();
            break;
          }
          case 405: {
            RoomTemperatureC = input.ReadFloat();
            break;
          }
          case 485: {
            HeatConduction = input.ReadFloat();
            break;
          }
          case 565: {
            HeatConductionRatio = input.ReadFloat();
            break;
          }
          // Case 640 is field 80 with wire type 0, matching the bytes 128 and 5 in WriteTo.
          case 640: {
            ADLeak = input.ReadUInt32();
            break;
          }
          case 720: {
            ADRoom = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds two unsigned integers sent as varints. As with the other messages, a zero value is
  /// simply absent from the encoded output.
  /// </summary>
  public sealed class ContactIOStatus : pb::IMessage<ContactIOStatus> {

    /// <summary>
    /// Uses the same 10 and 20 numbering as the first fields of LeakStatus, so the tag bytes are
    /// the same. Tags are only interpreted within one message type, so this does not clash.
    /// </summary>
    public const int PortInStatusFieldNumber = 10;
    private uint portInStatus_;
    public const int PortOutStatusFieldNumber = 20;
    private uint portOutStatus_;

    private static readonly pb::MessageParser<ContactIOStatus> _parser = new pb::MessageParser<ContactIOStatus>(() => new ContactIOStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ContactIOStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 30 follows LeakStatus's 29 in the same descriptor list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContactIOStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContactIOStatus(ContactIOStatus other) : this() {
      // Both fields are plain uints, so the copy shares nothing with the source.
      portInStatus_ = other.portInStatus_;
      portOutStatus_ = other.portOutStatus_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContactIOStatus Clone() {
      return new ContactIOStatus(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PortInStatus {
      get { return portInStatus_; }
      set {
        portInStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PortOutStatus {
      get { return portOutStatus_; }
      set {
        portOutStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ContactIOStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ContactIOStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PortInStatus != other.PortInStatus) return false;
      if (PortOutStatus != other.PortOutStatus) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-zero ports contribute to the hash, which keeps it consistent with Equals; both
      // ports zero gives 1.
      if (PortInStatus != 0) hash ^= PortInStatus.GetHashCode();
      if (PortOutStatus != 0) hash ^= PortOutStatus.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PortInStatus != 0) {
        // Tag 80 is field 10 with wire type 0, one byte, matching the 1 added in CalculateSize.
        output.WriteRawTag(80);
        output.WriteUInt32(PortInStatus);
      }
      if (PortOutStatus != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(PortOutStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PortInStatus != 0) {
        // Example: PortInStatus 3 and PortOutStatus 200 cost (1 + 1) + (2 + 2) = 6 bytes, because
        // 200 exceeds 127 and needs two varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PortInStatus);
      }
      if (PortOutStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PortOutStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ContactIOStatus other) {
      if (other == null) {
        return;
      }
      if (other.PortInStatus != 0) {
        PortInStatus = other.PortInStatus;
      }
      if (other.PortOutStatus != 0) {
        PortOutStatus = other.PortOutStatus;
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
          case 80: {
            PortInStatus = input.ReadUInt32();
            break;
          }
          case 160: {
            PortOutStatus = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Pairs an enum position with a bool flag. The flag is written only when true, and the enum only
  /// when non-zero.
  /// </summary>
  public sealed class FCVStatus : pb::IMessage<FCVStatus> {

    public const int ValvePositionFieldNumber = 10;
    /// <summary>
    /// Zero is the enum's default, so a message whose position is the zero member sends no bytes
    /// for this field.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ValvePosition valvePosition_ = 0;
    public const int IsErrorStatusFieldNumber = 20;
    private bool isErrorStatus_;

    private static readonly pb::MessageParser<FCVStatus> _parser = new pb::MessageParser<FCVStatus>(() => new FCVStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FCVStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 31 is this message's slot in the shared reflection descriptor list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FCVStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FCVStatus(FCVStatus other) : this() {
      valvePosition_ = other.valvePosition_;
      isErrorStatus_ = other.isErrorStatus_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FCVStatus Clone() {
      return new FCVStatus(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ValvePosition ValvePosition {
      get { return valvePosition_; }
      set {
        valvePosition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsErrorStatus {
      get { return isErrorStatus_; }
      set {
        isErrorStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FCVStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FCVStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ValvePosition != other.ValvePosition) return false;
      if (IsErrorStatus != other.IsErrorStatus) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ValvePosition != 0) hash ^= ValvePosition.GetHashCode();
      // A false flag is the default and is left out, so only a true flag changes the hash.
      if (IsErrorStatus != false) hash ^= IsErrorStatus.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ValvePosition != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) ValvePosition);
      }
      if (IsErrorStatus != false) {
        output.WriteRawTag(160, 1);
        // A bool is the varint 0 or 1, and only true is written, so the value always takes one
        // byte, matching the 2 + 1 in CalculateSize.
        output.WriteBool(IsErrorStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ValvePosition != 0) {
        // Example: a position value of 2 with the flag true costs (1 + 1) + (2 + 1) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ValvePosition);
      }
      if (IsErrorStatus != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FCVStatus other) {
      if (other == null) {
        return;
      }
      if (other.ValvePosition != 0) {
        ValvePosition = other.ValvePosition;
      }
      if (other.IsErrorStatus != false) {
        // Because only true is copied, merging cannot turn a flag that is already true here back
        // to false.
        IsErrorStatus = other.IsErrorStatus;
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
          case 80: {
            // The enum is cast from the raw int with no check, as in LeakStatus.
            valvePosition_ = (global::Calvetix.SYLEDOR.Device.ValvePosition) input.ReadEnum();
            break;
          }
          case 160: {
            // ReadBool treats any non-zero varint as true, so a sender writing 2 still sets the
            // flag.
            IsErrorStatus = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds three independent bool flags on fields 10, 20 and 30, each written only when true.
  /// </summary>
  public sealed class GasCommandList : pb::IMessage<GasCommandList> {

    public const int IsNebulizerGasPowerOnFieldNumber = 10;
    private bool isNebulizerGasPowerOn_;
    public const int IsHeatingGasPowerOnFieldNumber = 20;
    private bool isHeatingGasPowerOn_;
    public const int IsDryingGasPowerOnFieldNumber = 30;
    private bool isDryingGasPowerOn_;

    private static readonly pb::MessageParser<GasCommandList> _parser = new pb::MessageParser<GasCommandList>(() => new GasCommandList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GasCommandList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 32 is this message's position in the reflection descriptor list, right after
      // FCVStatus.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasCommandList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasCommandList(GasCommandList other) : this() {
      // All three fields are bools, so this copy is complete and independent of the source.
      isNebulizerGasPowerOn_ = other.isNebulizerGasPowerOn_;
      isHeatingGasPowerOn_ = other.isHeatingGasPowerOn_;
      isDryingGasPowerOn_ = other.isDryingGasPowerOn_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasCommandList Clone() {
      return new GasCommandList(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNebulizerGasPowerOn {
      get { return isNebulizerGasPowerOn_; }
      set {
        isNebulizerGasPowerOn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHeatingGasPowerOn {
      get { return isHeatingGasPowerOn_; }
      set {
        isHeatingGasPowerOn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDryingGasPowerOn {
      get { return isDryingGasPowerOn_; }
      set {
        isDryingGasPowerOn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GasCommandList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GasCommandList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsNebulizerGasPowerOn != other.IsNebulizerGasPowerOn) return false;
      if (IsHeatingGasPowerOn != other.IsHeatingGasPowerOn) return false;
      if (IsDryingGasPowerOn != other.IsDryingGasPowerOn) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only true flags change the hash, which keeps it consistent with Equals; all three false
      // gives 1.
      if (IsNebulizerGasPowerOn != false) hash ^= IsNebulizerGasPowerOn.GetHashCode();
      if (IsHeatingGasPowerOn != false) hash ^= IsHeatingGasPowerOn.GetHashCode();
      if (IsDryingGasPowerOn != false) hash ^= IsDryingGasPowerOn.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsNebulizerGasPowerOn != false) {
        // The tags 80, then 160 1, then 240 1 come from fields 10, 20 and 30 with wire type 0: 30
        // << 3 = 240, written as 240 followed by 1 because 240 is at least 128.
        output.WriteRawTag(80);
        output.WriteBool(IsNebulizerGasPowerOn);
      }
      if (IsHeatingGasPowerOn != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(IsHeatingGasPowerOn);
      }
      if (IsDryingGasPowerOn != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsDryingGasPowerOn);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsNebulizerGasPowerOn != false) {
        // Field 10 needs one tag byte and fields 20 and 30 need two, so all three true give (1 +
        // 1) + (2 + 1) + (2 + 1) = 8 bytes.
        size += 1 + 1;
      }
      if (IsHeatingGasPowerOn != false) {
        size += 2 + 1;
      }
      if (IsDryingGasPowerOn != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GasCommandList other) {
      if (other == null) {
        return;
      }
      // Since only true values are copied, each flag after the merge is true if it was true in
      // either message, like an OR of the two.
      if (other.IsNebulizerGasPowerOn != false) {
        IsNebulizerGasPowerOn = other.IsNebulizerGasPowerOn;
      }
      if (other.IsHeatingGasPowerOn != false) {
        IsHeatingGasPowerOn = other.IsHeatingGasPowerOn;
      }
      if (other.IsDryingGasPowerOn != false) {
        IsDryingGasPowerOn = other.IsDryingGasPowerOn;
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
          case 80: {
            // WriteTo never emits false, but a stream that does contain an explicit false for a
            // field overwrites the value here, unlike the message overload.
            IsNebulizerGasPowerOn = input.ReadBool();
            break;
          }
          case 160: {
            IsHeatingGasPowerOn = input.ReadBool();
            break;
          }
          case 240: {
            IsDryingGasPowerOn = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
