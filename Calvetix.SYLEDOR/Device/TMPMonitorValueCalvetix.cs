/*
 * Defines a protocol buffers message of eight scalar readings, four float and four uint32, with
 * the members Google.Protobuf needs to copy, compare, hash, print, size, write and parse it.
 * Reading goes through Parser, which makes an empty instance and fills it with
 * MergeFrom(CodedInputStream). Writing calls CalculateSize and then WriteTo, which must emit
 * exactly that many bytes. Every field follows proto3 scalar rules: zero is the default, so a zero
 * value is left out of the output, skipped in the hash and not copied by MergeFrom. The only
 * shared state is the static parser.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  ///回転速度、モータ電流、軸受温度、モータ温度、ポンプ運転総時間、ポンプサイクル、
  ///駆動設定値（%）、スタンバイ駆動設定値（%）、
  /// </summary>
  public sealed class TMPMonitorValueCalvetix : pb::IMessage<TMPMonitorValueCalvetix> {
    /// <summary>
    /// The factory lambda gives the parser a fresh zeroed instance for each parse, so parsed
    /// messages start from defaults and share nothing with one another.
    /// </summary>
    private static readonly pb::MessageParser<TMPMonitorValueCalvetix> _parser = new pb::MessageParser<TMPMonitorValueCalvetix>(() => new TMPMonitorValueCalvetix());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TMPMonitorValueCalvetix> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 picks this message out of the reflection class's message list by its declaration
      // position, so it has to stay in step with the schema that class was built from.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPMonitorValueCalvetix() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Every field is a value type, so the copy shares no state with
    /// the source, and later changes to either one leave the other alone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPMonitorValueCalvetix(TMPMonitorValueCalvetix other) : this() {
      motorSpeedRpm_ = other.motorSpeedRpm_;
      motorCurrentA_ = other.motorCurrentA_;
      bearingTemperatureC_ = other.bearingTemperatureC_;
      motorTemperatureC_ = other.motorTemperatureC_;
      pumpOperationTimeHour_ = other.pumpOperationTimeHour_;
      pumpCycle_ = other.pumpCycle_;
      normalSpeedPercent_ = other.normalSpeedPercent_;
      standbySpeedPercent_ = other.standbySpeedPercent_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPMonitorValueCalvetix Clone() {
      return new TMPMonitorValueCalvetix(this);
    }

    /// <summary>Field number for the "MotorSpeedRpm" field.</summary>
    public const int MotorSpeedRpmFieldNumber = 10;
    /// <summary>
    /// Field numbers step by ten from 10 to 90, with 30 unused here. The number, not the property
    /// name, identifies each value on the wire.
    /// </summary>
    private float motorSpeedRpm_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MotorSpeedRpm {
      get { return motorSpeedRpm_; }
      set {
        motorSpeedRpm_ = value;
      }
    }

    /// <summary>Field number for the "MotorCurrentA" field.</summary>
    public const int MotorCurrentAFieldNumber = 20;
    private float motorCurrentA_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MotorCurrentA {
      get { return motorCurrentA_; }
      set {
        motorCurrentA_ = value;
      }
    }

    /// <summary>Field number for the "BearingTemperatureC" field.</summary>
    public const int BearingTemperatureCFieldNumber = 40;
    private float bearingTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BearingTemperatureC {
      get { return bearingTemperatureC_; }
      set {
        bearingTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "MotorTemperatureC" field.</summary>
    public const int MotorTemperatureCFieldNumber = 50;
    private float motorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MotorTemperatureC {
      get { return motorTemperatureC_; }
      set {
        motorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "PumpOperationTimeHour" field.</summary>
    public const int PumpOperationTimeHourFieldNumber = 60;
    private uint pumpOperationTimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PumpOperationTimeHour {
      get { return pumpOperationTimeHour_; }
      set {
        pumpOperationTimeHour_ = value;
      }
    }

    /// <summary>Field number for the "PumpCycle" field.</summary>
    public const int PumpCycleFieldNumber = 70;
    private uint pumpCycle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PumpCycle {
      get { return pumpCycle_; }
      set {
        pumpCycle_ = value;
      }
    }

    /// <summary>Field number for the "NormalSpeedPercent" field.</summary>
    public const int NormalSpeedPercentFieldNumber = 80;
    private uint normalSpeedPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NormalSpeedPercent {
      get { return normalSpeedPercent_; }
      set {
        normalSpeedPercent_ = value;
      }
    }

    /// <summary>Field number for the "StandbySpeedPercent" field.</summary>
    public const int StandbySpeedPercentFieldNumber = 90;
    private uint standbySpeedPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StandbySpeedPercent {
      get { return standbySpeedPercent_; }
      set {
        standbySpeedPercent_ = value;
      }
    }

    /// <summary>
    /// The as cast turns any other type into null, and the typed overload returns false for null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TMPMonitorValueCalvetix);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TMPMonitorValueCalvetix other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Floats are compared with !=, so 0F and -0F count as equal, and a NaN field makes two
      // distinct instances unequal. The reference check above still makes an instance equal to
      // itself.
      if (MotorSpeedRpm != other.MotorSpeedRpm) return false;
      if (MotorCurrentA != other.MotorCurrentA) return false;
      if (BearingTemperatureC != other.BearingTemperatureC) return false;
      if (MotorTemperatureC != other.MotorTemperatureC) return false;
      if (PumpOperationTimeHour != other.PumpOperationTimeHour) return false;
      if (PumpCycle != other.PumpCycle) return false;
      if (NormalSpeedPercent != other.NormalSpeedPercent) return false;
      if (StandbySpeedPercent != other.StandbySpeedPercent) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, so an all-default message hashes
      // to 1. Skipping zeros keeps equal messages on equal hashes, because equal fields are either
      // both zero or give the same hash.
      int hash = 1;
      if (MotorSpeedRpm != 0F) hash ^= MotorSpeedRpm.GetHashCode();
      if (MotorCurrentA != 0F) hash ^= MotorCurrentA.GetHashCode();
      if (BearingTemperatureC != 0F) hash ^= BearingTemperatureC.GetHashCode();
      if (MotorTemperatureC != 0F) hash ^= MotorTemperatureC.GetHashCode();
      if (PumpOperationTimeHour != 0) hash ^= PumpOperationTimeHour.GetHashCode();
      if (PumpCycle != 0) hash ^= PumpCycle.GetHashCode();
      if (NormalSpeedPercent != 0) hash ^= NormalSpeedPercent.GetHashCode();
      if (StandbySpeedPercent != 0) hash ^= StandbySpeedPercent.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-zero field as a tag followed by its value, in ascending field-number order.
    /// A tag is the field number shifted left three bits with the wire type in the low bits, sent
    /// as a varint. MotorSpeedRpm is field 10 with wire type 5 (32-bit): 10*8+5 = 85, which fits in
    /// one byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MotorSpeedRpm != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(MotorSpeedRpm);
      }
      if (MotorCurrentA != 0F) {
        // Tag 165 (field 20, wire type 5) is 128 or more, so its varint takes two bytes: 165 & 127
        // = 37 plus the continuation bit gives 165, then 165 >> 7 = 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(MotorCurrentA);
      }
      if (BearingTemperatureC != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(BearingTemperatureC);
      }
      if (MotorTemperatureC != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(MotorTemperatureC);
      }
      if (PumpOperationTimeHour != 0) {
        // The uint32 fields use wire type 0 (varint). Field 60 gives 60*8 = 480, encoded as 224
        // (480 & 127 = 96, plus 128) and 3 (480 >> 7).
        output.WriteRawTag(224, 3);
        output.WriteUInt32(PumpOperationTimeHour);
      }
      if (PumpCycle != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(PumpCycle);
      }
      if (NormalSpeedPercent != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(NormalSpeedPercent);
      }
      if (StandbySpeedPercent != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(StandbySpeedPercent);
      }
    }

    /// <summary>
    /// Must return exactly the byte count WriteTo produces for the same values. Each float costs
    /// its tag (one byte for field 10, two for the rest) plus four fixed bytes. Each uint32 costs a
    /// two-byte tag plus its varint length: PumpCycle = 300 needs 2 + 2 = 4 bytes, and PumpCycle =
    /// 5 needs 2 + 1 = 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MotorSpeedRpm != 0F) {
        size += 1 + 4;
      }
      if (MotorCurrentA != 0F) {
        size += 2 + 4;
      }
      if (BearingTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (MotorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (PumpOperationTimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PumpOperationTimeHour);
      }
      if (PumpCycle != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PumpCycle);
      }
      if (NormalSpeedPercent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NormalSpeedPercent);
      }
      if (StandbySpeedPercent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StandbySpeedPercent);
      }
      return size;
    }

    /// <summary>
    /// Copies only the non-zero fields of other, so a zero in other never clears a value here. With
    /// PumpCycle 5 here and 0 in other, PumpCycle stays 5. A null other leaves this instance
    /// unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TMPMonitorValueCalvetix other) {
      if (other == null) {
        return;
      }
      if (other.MotorSpeedRpm != 0F) {
        MotorSpeedRpm = other.MotorSpeedRpm;
      }
      if (other.MotorCurrentA != 0F) {
        MotorCurrentA = other.MotorCurrentA;
      }
      if (other.BearingTemperatureC != 0F) {
        BearingTemperatureC = other.BearingTemperatureC;
      }
      if (other.MotorTemperatureC != 0F) {
        MotorTemperatureC = other.MotorTemperatureC;
      }
      if (other.PumpOperationTimeHour != 0) {
        PumpOperationTimeHour = other.PumpOperationTimeHour;
      }
      if (other.PumpCycle != 0) {
        PumpCycle = other.PumpCycle;
      }
      if (other.NormalSpeedPercent != 0) {
        NormalSpeedPercent = other.NormalSpeedPercent;
      }
      if (other.StandbySpeedPercent != 0) {
        StandbySpeedPercent = other.StandbySpeedPercent;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. Existing values are not cleared
    /// first, and a field that appears more than once keeps its last value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped without being stored, so they are lost if this message is
          // written back out. This includes a known field number sent with another wire type.
          default:
            input.SkipLastField();
            break;
          case 85: {
            MotorSpeedRpm = input.ReadFloat();
            break;
          }
          case 165: {
            MotorCurrentA = input.ReadFloat();
            break;
          }
          // Tag 325 is field 40 as a 32-bit value. In TMPMonitorValuePfeiffer the same tag is
          // MotorPowerW, so each type reads the other's bytes as different readings.
          case 325: {
            BearingTemperatureC = input.ReadFloat();
            break;
          }
          case 405: {
            MotorTemperatureC = input.ReadFloat();
            break;
          }
          case 480: {
            PumpOperationTimeHour = input.ReadUInt32();
            break;
          }
          case 560: {
            PumpCycle = input.ReadUInt32();
            break;
          }
          case 640: {
            NormalSpeedPercent = input.ReadUInt32();
            break;
          }
          case 720: {
            StandbySpeedPercent = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }
}

#endregion
