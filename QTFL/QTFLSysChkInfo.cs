/*
 * Holds eight unsigned counters as a protobuf message, together with the static holder that builds
 * its file descriptor from embedded bytes. Every field is a uint carried as a varint with wire
 * type 0. WriteTo and CalculateSize both leave out any field equal to zero, and they must stay in
 * step so the size a caller reserves matches what is written. Reading runs through Parser or
 * MergeFrom(CodedInputStream), and copying through the copy constructor or Clone.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

/// <summary>Holder for reflection information generated from QTFLSysChkInfo.proto</summary>
public static class QTFLSysChkInfoReflection {

  #region Descriptor
  /// <summary>File descriptor for QTFLSysChkInfo.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before Descriptor is first read. It binds the one message type to SysChkInfoData
  /// and its Parser, and lists the eight property names in field order so reflection can map each
  /// field to its property.
  /// </summary>
  static QTFLSysChkInfoReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChRRVEZMU3lzQ2hrSW5mby5wcm90bxIEUVRGTCK6AgoOU3lzQ2hrSW5mb0Rh",
          "dGESHwoXUm90YXJ5UHVtcF9Vc2VkVGltZV9taW4YCiABKA0SIwobUm90YXJ5",
          "UHVtcF9PaWxfVXNlZFRpbWVfbWluGBQgASgNEiEKGVR1cmJvUHVtcF9RUF9V",
          "c2VkVGltZV9taW4YKCABKA0SIgoaVHVyYm9QdW1wX1RPRl9Vc2VkVGltZV9t",
          "aW4YMiABKA0SIgoaQ0RTVmFsdmVfUm90b3JfU3dpdGNoVGltZXMYZCABKA0S",
          "IwobQ0RTVmFsdmVfU3RhdG9yX1N3aXRjaFRpbWVzGG4gASgNEicKH0RpdmVy",
          "dGVyVmFsdmVfUm90b3JfU3dpdGNoVGltZXMYeCABKA0SKQogRGl2ZXJ0ZXJW",
          "YWx2ZV9TdGF0b3JfU3dpdGNoVGltZXMYggEgASgNYgZwcm90bzM="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.SysChkInfoData), global::QTFL.SysChkInfoData.Parser, new[]{ "RotaryPumpUsedTimeMin", "RotaryPumpOilUsedTimeMin", "TurboPumpQPUsedTimeMin", "TurboPumpTOFUsedTimeMin", "CDSValveRotorSwitchTimes", "CDSValveStatorSwitchTimes", "DiverterValveRotorSwitchTimes", "DiverterValveStatorSwitchTimes" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class SysChkInfoData : pb::IMessage<SysChkInfoData> {
  /// <summary>
  /// Parser creates an empty instance through this factory and fills it with MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<SysChkInfoData> _parser = new pb::MessageParser<SysChkInfoData>(() => new SysChkInfoData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<SysChkInfoData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the single message type registered by the static constructor.
    get { return global::QTFL.QTFLSysChkInfoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SysChkInfoData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SysChkInfoData(SysChkInfoData other) : this() {
    // All eight fields are plain uints, so copying them one by one yields an independent instance.
    rotaryPumpUsedTimeMin_ = other.rotaryPumpUsedTimeMin_;
    rotaryPumpOilUsedTimeMin_ = other.rotaryPumpOilUsedTimeMin_;
    turboPumpQPUsedTimeMin_ = other.turboPumpQPUsedTimeMin_;
    turboPumpTOFUsedTimeMin_ = other.turboPumpTOFUsedTimeMin_;
    cDSValveRotorSwitchTimes_ = other.cDSValveRotorSwitchTimes_;
    cDSValveStatorSwitchTimes_ = other.cDSValveStatorSwitchTimes_;
    diverterValveRotorSwitchTimes_ = other.diverterValveRotorSwitchTimes_;
    diverterValveStatorSwitchTimes_ = other.diverterValveStatorSwitchTimes_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SysChkInfoData Clone() {
    return new SysChkInfoData(this);
  }

  /// <summary>Field number for the "RotaryPump_UsedTime_min" field.</summary>
  public const int RotaryPumpUsedTimeMinFieldNumber = 10;
  /// <summary>
  /// Backing value for field 10. Zero is both the default and the value treated as absent on the
  /// wire.
  /// </summary>
  private uint rotaryPumpUsedTimeMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RotaryPumpUsedTimeMin {
    get { return rotaryPumpUsedTimeMin_; }
    set {
      rotaryPumpUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "RotaryPump_Oil_UsedTime_min" field.</summary>
  public const int RotaryPumpOilUsedTimeMinFieldNumber = 20;
  private uint rotaryPumpOilUsedTimeMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RotaryPumpOilUsedTimeMin {
    get { return rotaryPumpOilUsedTimeMin_; }
    set {
      rotaryPumpOilUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "TurboPump_QP_UsedTime_min" field.</summary>
  public const int TurboPumpQPUsedTimeMinFieldNumber = 40;
  private uint turboPumpQPUsedTimeMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint TurboPumpQPUsedTimeMin {
    get { return turboPumpQPUsedTimeMin_; }
    set {
      turboPumpQPUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "TurboPump_TOF_UsedTime_min" field.</summary>
  public const int TurboPumpTOFUsedTimeMinFieldNumber = 50;
  private uint turboPumpTOFUsedTimeMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint TurboPumpTOFUsedTimeMin {
    get { return turboPumpTOFUsedTimeMin_; }
    set {
      turboPumpTOFUsedTimeMin_ = value;
    }
  }

  /// <summary>Field number for the "CDSValve_Rotor_SwitchTimes" field.</summary>
  public const int CDSValveRotorSwitchTimesFieldNumber = 100;
  /// <summary>
  /// Fields 100 to 130 work like the lower ones: the setter accepts any uint as given, with no
  /// range check.
  /// </summary>
  private uint cDSValveRotorSwitchTimes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint CDSValveRotorSwitchTimes {
    get { return cDSValveRotorSwitchTimes_; }
    set {
      cDSValveRotorSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "CDSValve_Stator_SwitchTimes" field.</summary>
  public const int CDSValveStatorSwitchTimesFieldNumber = 110;
  private uint cDSValveStatorSwitchTimes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint CDSValveStatorSwitchTimes {
    get { return cDSValveStatorSwitchTimes_; }
    set {
      cDSValveStatorSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "DiverterValve_Rotor_SwitchTimes" field.</summary>
  public const int DiverterValveRotorSwitchTimesFieldNumber = 120;
  private uint diverterValveRotorSwitchTimes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint DiverterValveRotorSwitchTimes {
    get { return diverterValveRotorSwitchTimes_; }
    set {
      diverterValveRotorSwitchTimes_ = value;
    }
  }

  /// <summary>Field number for the "DiverterValve_Stator_SwitchTimes" field.</summary>
  public const int DiverterValveStatorSwitchTimesFieldNumber = 130;
  private uint diverterValveStatorSwitchTimes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint DiverterValveStatorSwitchTimes {
    get { return diverterValveStatorSwitchTimes_; }
    set {
      diverterValveStatorSwitchTimes_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // Any object that is not a SysChkInfoData becomes null here and so compares unequal.
    return Equals(other as SysChkInfoData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(SysChkInfoData other) {
    // When other is non-null and a different instance, all eight fields are compared in order,
    // stopping at the first difference.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RotaryPumpUsedTimeMin != other.RotaryPumpUsedTimeMin) return false;
    if (RotaryPumpOilUsedTimeMin != other.RotaryPumpOilUsedTimeMin) return false;
    if (TurboPumpQPUsedTimeMin != other.TurboPumpQPUsedTimeMin) return false;
    if (TurboPumpTOFUsedTimeMin != other.TurboPumpTOFUsedTimeMin) return false;
    if (CDSValveRotorSwitchTimes != other.CDSValveRotorSwitchTimes) return false;
    if (CDSValveStatorSwitchTimes != other.CDSValveStatorSwitchTimes) return false;
    if (DiverterValveRotorSwitchTimes != other.DiverterValveRotorSwitchTimes) return false;
    if (DiverterValveStatorSwitchTimes != other.DiverterValveStatorSwitchTimes) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Zero fields are skipped, so a default message hashes to 1. Because uint.GetHashCode returns
    // the value itself, a message with only this field set to 5 hashes to 1 ^ 5 = 4.
    if (RotaryPumpUsedTimeMin != 0) hash ^= RotaryPumpUsedTimeMin.GetHashCode();
    if (RotaryPumpOilUsedTimeMin != 0) hash ^= RotaryPumpOilUsedTimeMin.GetHashCode();
    if (TurboPumpQPUsedTimeMin != 0) hash ^= TurboPumpQPUsedTimeMin.GetHashCode();
    if (TurboPumpTOFUsedTimeMin != 0) hash ^= TurboPumpTOFUsedTimeMin.GetHashCode();
    if (CDSValveRotorSwitchTimes != 0) hash ^= CDSValveRotorSwitchTimes.GetHashCode();
    if (CDSValveStatorSwitchTimes != 0) hash ^= CDSValveStatorSwitchTimes.GetHashCode();
    if (DiverterValveRotorSwitchTimes != 0) hash ^= DiverterValveRotorSwitchTimes.GetHashCode();
    if (DiverterValveStatorSwitchTimes != 0) hash ^= DiverterValveStatorSwitchTimes.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces JSON text for logging and debugging; this is not the binary form written by
    // WriteTo.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (RotaryPumpUsedTimeMin != 0) {
      // Field 10 with wire type 0 gives tag 80, which fits in a single byte.
      output.WriteRawTag(80);
      output.WriteUInt32(RotaryPumpUsedTimeMin);
    }
    if (RotaryPumpOilUsedTimeMin != 0) {
      // Field 20 gives tag 160. As a varint, 160 & 127 = 32 plus the continuation bit makes 160,
      // followed by 160 >> 7 = 1.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(RotaryPumpOilUsedTimeMin);
    }
    if (TurboPumpQPUsedTimeMin != 0) {
      // Tag 320 for field 40 encodes as 192, 2 by the same rule. The later tags follow it: 400 as
      // 144, 3; 800 as 160, 6; 880 as 240, 6; 960 as 192, 7; and 1040 as 144, 8.
      output.WriteRawTag(192, 2);
      output.WriteUInt32(TurboPumpQPUsedTimeMin);
    }
    if (TurboPumpTOFUsedTimeMin != 0) {
      output.WriteRawTag(144, 3);
      output.WriteUInt32(TurboPumpTOFUsedTimeMin);
    }
    if (CDSValveRotorSwitchTimes != 0) {
      output.WriteRawTag(160, 6);
      output.WriteUInt32(CDSValveRotorSwitchTimes);
    }
    if (CDSValveStatorSwitchTimes != 0) {
      output.WriteRawTag(240, 6);
      output.WriteUInt32(CDSValveStatorSwitchTimes);
    }
    if (DiverterValveRotorSwitchTimes != 0) {
      output.WriteRawTag(192, 7);
      output.WriteUInt32(DiverterValveRotorSwitchTimes);
    }
    if (DiverterValveStatorSwitchTimes != 0) {
      output.WriteRawTag(144, 8);
      output.WriteUInt32(DiverterValveStatorSwitchTimes);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (RotaryPumpUsedTimeMin != 0) {
      // Tag 80 takes one byte. ComputeUInt32Size gives the varint length of the value, from 1 byte
      // for values below 128 up to 5 for the largest uints, so a value of 300 adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RotaryPumpUsedTimeMin);
    }
    if (RotaryPumpOilUsedTimeMin != 0) {
      // Every other tag is at least 128 and below 16384, so it takes two bytes, as the WriteRawTag
      // pairs in WriteTo show.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RotaryPumpOilUsedTimeMin);
    }
    if (TurboPumpQPUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TurboPumpQPUsedTimeMin);
    }
    if (TurboPumpTOFUsedTimeMin != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TurboPumpTOFUsedTimeMin);
    }
    if (CDSValveRotorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CDSValveRotorSwitchTimes);
    }
    if (CDSValveStatorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CDSValveStatorSwitchTimes);
    }
    if (DiverterValveRotorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DiverterValveRotorSwitchTimes);
    }
    if (DiverterValveStatorSwitchTimes != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DiverterValveStatorSwitchTimes);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(SysChkInfoData other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only nonzero counters overwrite, so a merge can never reset a counter to zero; a zero in the
    // source is read as unset.
    if (other.RotaryPumpUsedTimeMin != 0) {
      RotaryPumpUsedTimeMin = other.RotaryPumpUsedTimeMin;
    }
    if (other.RotaryPumpOilUsedTimeMin != 0) {
      RotaryPumpOilUsedTimeMin = other.RotaryPumpOilUsedTimeMin;
    }
    if (other.TurboPumpQPUsedTimeMin != 0) {
      TurboPumpQPUsedTimeMin = other.TurboPumpQPUsedTimeMin;
    }
    if (other.TurboPumpTOFUsedTimeMin != 0) {
      TurboPumpTOFUsedTimeMin = other.TurboPumpTOFUsedTimeMin;
    }
    if (other.CDSValveRotorSwitchTimes != 0) {
      CDSValveRotorSwitchTimes = other.CDSValveRotorSwitchTimes;
    }
    if (other.CDSValveStatorSwitchTimes != 0) {
      CDSValveStatorSwitchTimes = other.CDSValveStatorSwitchTimes;
    }
    if (other.DiverterValveRotorSwitchTimes != 0) {
      DiverterValveRotorSwitchTimes = other.DiverterValveRotorSwitchTimes;
    }
    if (other.DiverterValveStatorSwitchTimes != 0) {
      DiverterValveStatorSwitchTimes = other.DiverterValveStatorSwitchTimes;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of input. Tags not listed are skipped and not kept,
    // so they are lost if the message is written out again.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        // Each case value is the field number times 8, with wire type 0. If a field repeats in the
        // input, the last value read wins.
        case 80: {
          RotaryPumpUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 160: {
          RotaryPumpOilUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 320: {
          TurboPumpQPUsedTimeMin = input.ReadUInt32();
          break;
        }
        case 400: {
          TurboPumpTOFUsedTimeMin = input.ReadUInt32();
          break;
        }
        // Case 800 is field 100 (100 << 3). Fields 100 to 130 arrive with the two-byte tags that
        // WriteTo emits.
        case 800: {
          CDSValveRotorSwitchTimes = input.ReadUInt32();
          break;
        }
        case 880: {
          CDSValveStatorSwitchTimes = input.ReadUInt32();
          break;
        }
        case 960: {
          DiverterValveRotorSwitchTimes = input.ReadUInt32();
          break;
        }
        case 1040: {
          DiverterValveStatorSwitchTimes = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
