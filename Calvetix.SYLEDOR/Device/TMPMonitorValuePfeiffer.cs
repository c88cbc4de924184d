/*
 * Defines a protocol buffers message of fifteen readings (eight float, five uint32 and two bool)
 * and the members Google.Protobuf uses to copy, compare, hash, print, size, write and parse it.
 * Parsing starts from a zeroed instance made by Parser and fills it through
 * MergeFrom(CodedInputStream). Serializing asks CalculateSize for the length and then calls
 * WriteTo, so both must cover the same fields with the same tags. A field at its default (0 or
 * false) is not written, not hashed and not copied by MergeFrom(TMPMonitorValuePfeiffer). Field
 * numbers run from 10 to 150 in steps of ten, and several reuse numbers that
 * TMPMonitorValueCalvetix gives to other readings.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  ///回転速度、モータ電流、モータ電圧、モータ電力、軸受温度、モータ温度、電気ユニット温度、ポンプ底部温度、ポンプ運転総時間、電気ユニット運転総時間、ポンプサイクル、
  ///電気ユニット過熱、ポンプ過熱、駆動設定値（%）、スタンバイ駆動設定値（%） ※Pfeiffer用
  /// </summary>
  public sealed class TMPMonitorValuePfeiffer : pb::IMessage<TMPMonitorValuePfeiffer> {
    /// <summary>
    /// Each parse gets its own instance from this factory, so values from one parse never carry
    /// into the next.
    /// </summary>
    private static readonly pb::MessageParser<TMPMonitorValuePfeiffer> _parser = new pb::MessageParser<TMPMonitorValuePfeiffer>(() => new TMPMonitorValuePfeiffer());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TMPMonitorValuePfeiffer> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 12 selects this message from the reflection class's message list by declaration
      // position; TMPMonitorValueCalvetix uses 13. Swapping them would give reflection-based code,
      // such as the JSON formatter behind ToString, the other type's field layout.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPMonitorValuePfeiffer() {
    }

    /// <summary>
    /// Copies all fifteen fields one by one. A field added to the message has to be added here too,
    /// or Clone returns it at its default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPMonitorValuePfeiffer(TMPMonitorValuePfeiffer other) : this() {
      motorSpeedRpm_ = other.motorSpeedRpm_;
      motorCurrentA_ = other.motorCurrentA_;
      motorVoltageV_ = other.motorVoltageV_;
      motorPowerW_ = other.motorPowerW_;
      bearingTemperatureC_ = other.bearingTemperatureC_;
      motorTemperatureC_ = other.motorTemperatureC_;
      electricUnitTemperatureC_ = other.electricUnitTemperatureC_;
      pumpBottomTemperatureC_ = other.pumpBottomTemperatureC_;
      pumpOperationTimeHour_ = other.pumpOperationTimeHour_;
      electricUnitOperationTimeHour_ = other.electricUnitOperationTimeHour_;
      pumpCycle_ = other.pumpCycle_;
      isEletricUnitOverHeat_ = other.isEletricUnitOverHeat_;
      isPumpOverHeat_ = other.isPumpOverHeat_;
      normalSpeedPercent_ = other.normalSpeedPercent_;
      standbySpeedPercent_ = other.standbySpeedPercent_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPMonitorValuePfeiffer Clone() {
      return new TMPMonitorValuePfeiffer(this);
    }

    /// <summary>Field number for the "MotorSpeedRpm" field.</summary>
    public const int MotorSpeedRpmFieldNumber = 10;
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

    /// <summary>Field number for the "MotorVoltageV" field.</summary>
    public const int MotorVoltageVFieldNumber = 30;
    /// <summary>
    /// Field 30 has no counterpart in TMPMonitorValueCalvetix, which goes from 20 to 40. From here
    /// on, the same numbers carry different readings in the two types.
    /// </summary>
    private float motorVoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MotorVoltageV {
      get { return motorVoltageV_; }
      set {
        motorVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "MotorPowerW" field.</summary>
    public const int MotorPowerWFieldNumber = 40;
    private float motorPowerW_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MotorPowerW {
      get { return motorPowerW_; }
      set {
        motorPowerW_ = value;
      }
    }

    /// <summary>Field number for the "BearingTemperatureC" field.</summary>
    public const int BearingTemperatureCFieldNumber = 50;
    private float bearingTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BearingTemperatureC {
      get { return bearingTemperatureC_; }
      set {
        bearingTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "MotorTemperatureC" field.</summary>
    public const int MotorTemperatureCFieldNumber = 60;
    private float motorTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MotorTemperatureC {
      get { return motorTemperatureC_; }
      set {
        motorTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "ElectricUnitTemperatureC" field.</summary>
    public const int ElectricUnitTemperatureCFieldNumber = 70;
    private float electricUnitTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ElectricUnitTemperatureC {
      get { return electricUnitTemperatureC_; }
      set {
        electricUnitTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "PumpBottomTemperatureC" field.</summary>
    public const int PumpBottomTemperatureCFieldNumber = 80;
    private float pumpBottomTemperatureC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float PumpBottomTemperatureC {
      get { return pumpBottomTemperatureC_; }
      set {
        pumpBottomTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "PumpOperationTimeHour" field.</summary>
    public const int PumpOperationTimeHourFieldNumber = 90;
    private uint pumpOperationTimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PumpOperationTimeHour {
      get { return pumpOperationTimeHour_; }
      set {
        pumpOperationTimeHour_ = value;
      }
    }

    /// <summary>Field number for the "ElectricUnitOperationTimeHour" field.</summary>
    public const int ElectricUnitOperationTimeHourFieldNumber = 100;
    private uint electricUnitOperationTimeHour_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ElectricUnitOperationTimeHour {
      get { return electricUnitOperationTimeHour_; }
      set {
        electricUnitOperationTimeHour_ = value;
      }
    }

    /// <summary>Field number for the "PumpCycle" field.</summary>
    public const int PumpCycleFieldNumber = 110;
    private uint pumpCycle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PumpCycle {
      get { return pumpCycle_; }
      set {
        pumpCycle_ = value;
      }
    }

    /// <summary>Field number for the "IsEletricUnitOverHeat" field.</summary>
    public const int IsEletricUnitOverHeatFieldNumber = 120;
    /// <summary>
    /// Bool fields use wire type 0 and are written only when true, so a parsed message cannot tell
    /// a false flag from one that was never sent.
    /// </summary>
    private bool isEletricUnitOverHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsEletricUnitOverHeat {
      get { return isEletricUnitOverHeat_; }
      set {
        isEletricUnitOverHeat_ = value;
      }
    }

    /// <summary>Field number for the "IsPumpOverHeat" field.</summary>
    public const int IsPumpOverHeatFieldNumber = 130;
    private bool isPumpOverHeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPumpOverHeat {
      get { return isPumpOverHeat_; }
      set {
        isPumpOverHeat_ = value;
      }
    }

    /// <summary>Field number for the "NormalSpeedPercent" field.</summary>
    public const int NormalSpeedPercentFieldNumber = 140;
    private uint normalSpeedPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NormalSpeedPercent {
      get { return normalSpeedPercent_; }
      set {
        normalSpeedPercent_ = value;
      }
    }

    /// <summary>Field number for the "StandbySpeedPercent" field.</summary>
    public const int StandbySpeedPercentFieldNumber = 150;
    private uint standbySpeedPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StandbySpeedPercent {
      get { return standbySpeedPercent_; }
      set {
        standbySpeedPercent_ = value;
      }
    }

    /// <summary>
    /// A null or a value of another type reaches the typed overload as null and compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TMPMonitorValuePfeiffer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TMPMonitorValuePfeiffer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field in declaration order and stops at the first difference. Float fields
      // use !=, so 0F equals -0F, and a NaN reading makes two separate instances unequal.
      if (MotorSpeedRpm != other.MotorSpeedRpm) return false;
      if (MotorCurrentA != other.MotorCurrentA) return false;
      if (MotorVoltageV != other.MotorVoltageV) return false;
      if (MotorPowerW != other.MotorPowerW) return false;
      if (BearingTemperatureC != other.BearingTemperatureC) return false;
      if (MotorTemperatureC != other.MotorTemperatureC) return false;
      if (ElectricUnitTemperatureC != other.ElectricUnitTemperatureC) return false;
      if (PumpBottomTemperatureC != other.PumpBottomTemperatureC) return false;
      if (PumpOperationTimeHour != other.PumpOperationTimeHour) return false;
      if (ElectricUnitOperationTimeHour != other.ElectricUnitOperationTimeHour) return false;
      if (PumpCycle != other.PumpCycle) return false;
      if (IsEletricUnitOverHeat != other.IsEletricUnitOverHeat) return false;
      if (IsPumpOverHeat != other.IsPumpOverHeat) return false;
      if (NormalSpeedPercent != other.NormalSpeedPercent) return false;
      if (StandbySpeedPercent != other.StandbySpeedPercent) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seeded with 1 and XORed with each non-default field's hash. Two non-zero fields with the
      // same hash cancel out, for example MotorCurrentA and MotorVoltageV both at 2.5. That only
      // makes collisions more likely and still keeps equal messages hashing alike.
      int hash = 1;
      if (MotorSpeedRpm != 0F) hash ^= MotorSpeedRpm.GetHashCode();
      if (MotorCurrentA != 0F) hash ^= MotorCurrentA.GetHashCode();
      if (MotorVoltageV != 0F) hash ^= MotorVoltageV.GetHashCode();
      if (MotorPowerW != 0F) hash ^= MotorPowerW.GetHashCode();
      if (BearingTemperatureC != 0F) hash ^= BearingTemperatureC.GetHashCode();
      if (MotorTemperatureC != 0F) hash ^= MotorTemperatureC.GetHashCode();
      if (ElectricUnitTemperatureC != 0F) hash ^= ElectricUnitTemperatureC.GetHashCode();
      if (PumpBottomTemperatureC != 0F) hash ^= PumpBottomTemperatureC.GetHashCode();
      if (PumpOperationTimeHour != 0) hash ^= PumpOperationTimeHour.GetHashCode();
      if (ElectricUnitOperationTimeHour != 0) hash ^= ElectricUnitOperationTimeHour.GetHashCode();
      if (PumpCycle != 0) hash ^= PumpCycle.GetHashCode();
      // A true flag XORs in true.GetHashCode(), which is 1, so either flag alone flips the lowest
      // bit of the hash, and both together cancel.
      if (IsEletricUnitOverHeat != false) hash ^= IsEletricUnitOverHeat.GetHashCode();
      if (IsPumpOverHeat != false) hash ^= IsPumpOverHeat.GetHashCode();
      if (NormalSpeedPercent != 0) hash ^= NormalSpeedPercent.GetHashCode();
      if (StandbySpeedPercent != 0) hash ^= StandbySpeedPercent.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits the non-default fields in ascending field-number order as tag then value. Float tags
    /// use wire type 5 and the others wire type 0. Every field above 15 needs a two-byte tag. For
    /// example, MotorVoltageV is field 30: 30*8+5 = 245, written as 245 (245 &amp; 127 = 117, plus
    /// the continuation bit 128) and 1 (245 &gt;&gt; 7).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MotorSpeedRpm != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(MotorSpeedRpm);
      }
      if (MotorCurrentA != 0F) {
        output.WriteRawTag(165, 1);
        output.WriteFloat(MotorCurrentA);
      }
      if (MotorVoltageV != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(MotorVoltageV);
      }
      if (MotorPowerW != 0F) {
        output.WriteRawTag(197, 2);
        output.WriteFloat(MotorPowerW);
      }
      if (BearingTemperatureC != 0F) {
        output.WriteRawTag(149, 3);
        output.WriteFloat(BearingTemperatureC);
      }
      if (MotorTemperatureC != 0F) {
        // Field 60 here is MotorTemperatureC as a float (tag 485, written as 229 and 3).
        // TMPMonitorValueCalvetix uses field 60 for the uint32 PumpOperationTimeHour with tag 480.
        output.WriteRawTag(229, 3);
        output.WriteFloat(MotorTemperatureC);
      }
      if (ElectricUnitTemperatureC != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(ElectricUnitTemperatureC);
      }
      if (PumpBottomTemperatureC != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(PumpBottomTemperatureC);
      }
      if (PumpOperationTimeHour != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(PumpOperationTimeHour);
      }
      if (ElectricUnitOperationTimeHour != 0) {
        // Field 100 with wire type 0: 100*8 = 800, written as 160 (800 & 127 = 32, plus 128) and 6
        // (800 >> 7).
        output.WriteRawTag(160, 6);
        output.WriteUInt32(ElectricUnitOperationTimeHour);
      }
      if (PumpCycle != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(PumpCycle);
      }
      if (IsEletricUnitOverHeat != false) {
        // Only reached when the flag is true, so WriteBool writes the single byte 1 here after tag
        // 960 (field 120, wire type 0).
        output.WriteRawTag(192, 7);
        output.WriteBool(IsEletricUnitOverHeat);
      }
      if (IsPumpOverHeat != false) {
        output.WriteRawTag(144, 8);
        output.WriteBool(IsPumpOverHeat);
      }
      if (NormalSpeedPercent != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(NormalSpeedPercent);
      }
      if (StandbySpeedPercent != 0) {
        // Field 150 is the highest number: 1200 is written as 176 (1200 & 127 = 48, plus 128) and
        // 9 (1200 >> 7). That is still two bytes, since tags below 16384 fit in two varint bytes.
        output.WriteRawTag(176, 9);
        output.WriteUInt32(StandbySpeedPercent);
      }
    }

    /// <summary>
    /// Has to match WriteTo field for field, since the output buffer is sized from it. Floats add 4
    /// bytes after their tag, bools add 1, and uint32 fields add their varint length. An
    /// all-default message is 0 bytes. One with only MotorSpeedRpm = 1500 and PumpOperationTimeHour
    /// = 20000 is (1 + 4) + (2 + 3) = 10 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Field 10 is the only one whose tag, 85, is below 128, so it is the only field counted with
      // a one-byte tag.
      if (MotorSpeedRpm != 0F) {
        size += 1 + 4;
      }
      if (MotorCurrentA != 0F) {
        size += 2 + 4;
      }
      if (MotorVoltageV != 0F) {
        size += 2 + 4;
      }
      if (MotorPowerW != 0F) {
        size += 2 + 4;
      }
      if (BearingTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (MotorTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (ElectricUnitTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (PumpBottomTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (PumpOperationTimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PumpOperationTimeHour);
      }
      if (ElectricUnitOperationTimeHour != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ElectricUnitOperationTimeHour);
      }
      if (PumpCycle != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PumpCycle);
      }
      if (IsEletricUnitOverHeat != false) {
        // A set flag costs its two-byte tag plus one byte for the value.
        size += 2 + 1;
      }
      if (IsPumpOverHeat != false) {
        size += 2 + 1;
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
    /// Overwrites a field only when other holds a non-default value. Merging can set a flag to true
    /// but never reset one to false, and it cannot bring a reading back to zero; direct assignment
    /// is needed for that. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TMPMonitorValuePfeiffer other) {
      if (other == null) {
        return;
      }
      if (other.MotorSpeedRpm != 0F) {
        MotorSpeedRpm = other.MotorSpeedRpm;
      }
      if (other.MotorCurrentA != 0F) {
        MotorCurrentA = other.MotorCurrentA;
      }
      if (other.MotorVoltageV != 0F) {
        MotorVoltageV = other.MotorVoltageV;
      }
      if (other.MotorPowerW != 0F) {
        MotorPowerW = other.MotorPowerW;
      }
      if (other.BearingTemperatureC != 0F) {
        BearingTemperatureC = other.BearingTemperatureC;
      }
      if (other.MotorTemperatureC != 0F) {
        MotorTemperatureC = other.MotorTemperatureC;
      }
      if (other.ElectricUnitTemperatureC != 0F) {
        ElectricUnitTemperatureC = other.ElectricUnitTemperatureC;
      }
      if (other.PumpBottomTemperatureC != 0F) {
        PumpBottomTemperatureC = other.PumpBottomTemperatureC;
      }
      if (other.PumpOperationTimeHour != 0) {
        PumpOperationTimeHour = other.PumpOperationTimeHour;
      }
      if (other.ElectricUnitOperationTimeHour != 0) {
        ElectricUnitOperationTimeHour = other.ElectricUnitOperationTimeHour;
      }
      if (other.PumpCycle != 0) {
        PumpCycle = other.PumpCycle;
      }
      if (other.IsEletricUnitOverHeat != false) {
        IsEletricUnitOverHeat = other.IsEletricUnitOverHeat;
      }
      if (other.IsPumpOverHeat != false) {
        IsPumpOverHeat = other.IsPumpOverHeat;
      }
      if (other.NormalSpeedPercent != 0) {
        NormalSpeedPercent = other.NormalSpeedPercent;
      }
      if (other.StandbySpeedPercent != 0) {
        StandbySpeedPercent = other.StandbySpeedPercent;
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of the input, assigning each known
    /// field as it comes. A repeated field ends with its last value, and fields absent from the
    /// input keep whatever this instance already held.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed below is passed to SkipLastField and discarded, including one of
          // these field numbers sent with a different wire type. Nothing of it is kept for writing
          // back out.
          default:
            input.SkipLastField();
            break;
          // Case labels are full tags (field number * 8 + wire type), not field numbers: 85 is
          // field 10 as a 32-bit value.
          case 85: {
            MotorSpeedRpm = input.ReadFloat();
            break;
          }
          case 165: {
            MotorCurrentA = input.ReadFloat();
            break;
          }
          case 245: {
            MotorVoltageV = input.ReadFloat();
            break;
          }
          case 325: {
            MotorPowerW = input.ReadFloat();
            break;
          }
          case 405: {
            BearingTemperatureC = input.ReadFloat();
            break;
          }
          case 485: {
            MotorTemperatureC = input.ReadFloat();
            break;
          }
          case 565: {
            ElectricUnitTemperatureC = input.ReadFloat();
            break;
          }
          // 645 = field 80 * 8 + 5. Field 80 in TMPMonitorValueCalvetix is the varint
          // NormalSpeedPercent with tag 640, so that type would skip these four bytes rather than
          // read them.
          case 645: {
            PumpBottomTemperatureC = input.ReadFloat();
            break;
          }
          // Here 720 is field 90 as a varint. In TMPMonitorValueCalvetix the same tag means
          // StandbySpeedPercent, so bytes written by one type must not be parsed as the other.
          case 720: {
            PumpOperationTimeHour = input.ReadUInt32();
            break;
          }
          // 800 is field 100 as a varint. TMPMonitorValueCalvetix has no field 100, so it skips
          // this value.
          case 800: {
            ElectricUnitOperationTimeHour = input.ReadUInt32();
            break;
          }
          case 880: {
            PumpCycle = input.ReadUInt32();
            break;
          }
          // 960 is field 120 with wire type 0. ReadBool takes a varint and treats any non-zero
          // value as true.
          case 960: {
            IsEletricUnitOverHeat = input.ReadBool();
            break;
          }
          case 1040: {
            IsPumpOverHeat = input.ReadBool();
            break;
          }
          case 1120: {
            NormalSpeedPercent = input.ReadUInt32();
            break;
          }
          // 1200 is field 150 as a varint. TMPMonitorValueCalvetix stores its StandbySpeedPercent
          // under field 90 instead.
          case 1200: {
            StandbySpeedPercent = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }
}

#endregion
