/*
 * Defines a proto3 message of fifteen scalar fields (four uint32, three int32 and eight doubles)
 * and a static class that builds its file descriptor from embedded serialized bytes. The message's
 * static Descriptor reads the first message type from that file descriptor, which runs the
 * reflection class's static constructor on first use. Values pass through plain property setters.
 * WriteTo and CalculateSize must agree field by field, since the library sizes a buffer before
 * writing. MergeFrom(CodedInputStream) decodes tag by tag into the same setters, and a field
 * holding zero is neither written nor copied by MergeFrom(EepromInfoData).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

#region Descriptor
/// <summary>
/// Holds the descriptor for EepromInfoData, the only message type in this file.
/// </summary>
public static class QTFLEepromInfoReflection {
  /// <summary>
  /// Assigned once, by the static constructor below. Nothing else in this class writes it.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Reading this runs the static constructor first if it has not yet run, so the value returned is
  /// already built.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  /// <summary>
  /// Decodes the Base64 text into serialized descriptor bytes and passes an empty dependency array,
  /// because the descriptor imports no other files. It then links EepromInfoData and its Parser to
  /// the one message type through a GeneratedClrTypeInfo.
  /// </summary>
  static QTFLEepromInfoReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChRRVEZMRWVwcm9tSW5mby5wcm90bxIEUVRGTCLABAoORWVwcm9tSW5mb0Rh",
          "dGESIwobcTFfcmZfYXBwbGljYXRpb25fbW9kZV9wb3NpGAogASgNEiMKG3Ex",
          "X3JmX2FwcGxpY2F0aW9uX21vZGVfbmVnYRgUIAEoDRIpCiFwdWxsZXJfb25f",
          "ZGVsYXlfdGltZV82XzRuc2VjX3Bvc2kYHiABKA0SKQohcHVsbGVyX29uX2Rl",
          "bGF5X3RpbWVfNl80bnNlY19uZWdhGCggASgNEicKH3B1bHNlcl92b2x0X3Bh",
          "cmFtX3N0YW5kYXJkX3RlbXAYZCABKAUSKQohcHVsc2VyX3ZvbHRfcGFyYW1f",
          "dGVtcF9yZXNvbHV0aW9uGG4gASgFEigKIHB1bHNlcl92b2x0X3BhcmFtX3Zv",
          "bHRfdmFyaWF0aW9uGHggASgFEiIKGWluaXRfbWFzc19zaGlmdF9wb3NpX25l",
          "Z2EYyAEgASgBEiIKGWluaXRfbWFzc19zaGlmdF9uZWdhX3Bvc2kY0gEgASgB",
          "EiAKF3RpbWVfY29uc3RhbnRfcG9zaV9uZWdhGNwBIAEoARIgChd0aW1lX2Nv",
          "bnN0YW50X25lZ2FfcG9zaRjmASABKAESJAobYW5ndWxhcl9mcmVxdWVuY3lf",
          "cG9zaV9uZWdhGPABIAEoARIkChthbmd1bGFyX2ZyZXF1ZW5jeV9uZWdhX3Bv",
          "c2kY+gEgASgBEhsKEnRvcG9sb2d5X3Bvc2lfbmVnYRiEAiABKAESGwoSdG9w",
          "b2xvZ3lfbmVnYV9wb3NpGI4CIAEoAWIGcHJvdG8z"));
    // The fifteen names are matched by position to the descriptor's fields, so neither side may be
    // reordered alone.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.EepromInfoData), global::QTFL.EepromInfoData.Parser, new[] { "Q1RfApplicationModePosi", "Q1RfApplicationModeNega", "PullerOnDelayTime64NsecPosi", "PullerOnDelayTime64NsecNega", "PulserVoltParamStandardTemp", "PulserVoltParamTempResolution", "PulserVoltParamVoltVariation", "InitMassShiftPosiNega", "InitMassShiftNegaPosi", "TimeConstantPosiNega", "TimeConstantNegaPosi", "AngularFrequencyPosiNega", "AngularFrequencyNegaPosi", "TopologyPosiNega", "TopologyNegaPosi" }, null, null, null)
        }));
  }
}
#endregion
#region Messages
/// <summary>
/// Parameters come in per-polarity pairs. The integer fields use Posi/Nega suffixes and the doubles
/// use PosiNega/NegaPosi. Each group follows its own encoding rules below.
/// </summary>
public sealed class EepromInfoData : pb::IMessage<EepromInfoData> {
  /// <summary>
  /// Fields 10, 20, 30 and 40 produce the same tags as the first four RealTimeClock fields, so the
  /// bytes alone do not tell the two messages apart.
  /// </summary>
  public const int Q1RfApplicationModePosiFieldNumber = 10;
  /// <summary>
  /// uint32 fields are varints without sign extension. Values up to 127 take one byte, and
  /// 0xFFFFFFFF takes five.
  /// </summary>
  private uint q1RfApplicationModePosi_;

  /// <summary>
  /// Field numbers from 16 up need a two-byte tag, so this and every later field pays one byte more
  /// per value than field 10.
  /// </summary>
  public const int Q1RfApplicationModeNegaFieldNumber = 20;
  private uint q1RfApplicationModeNega_;

  /// <summary>
  /// Field numbers step by 10, and the unused numbers between them are gaps in this message.
  /// </summary>
  public const int PullerOnDelayTime64NsecPosiFieldNumber = 30;
  private uint pullerOnDelayTime64NsecPosi_;

  public const int PullerOnDelayTime64NsecNegaFieldNumber = 40;
  private uint pullerOnDelayTime64NsecNega_;

  /// <summary>
  /// These are int32 fields. A negative value is sign-extended and costs 10 payload bytes.
  /// </summary>
  public const int PulserVoltParamStandardTempFieldNumber = 100;
  /// <summary>
  /// CalculateSize counts the ten-byte negative form through ComputeInt32Size, so sizes stay in
  /// step with what WriteTo emits.
  /// </summary>
  private int pulserVoltParamStandardTemp_;

  public const int PulserVoltParamTempResolutionFieldNumber = 110;
  private int pulserVoltParamTempResolution_;

  public const int PulserVoltParamVoltVariationFieldNumber = 120;
  private int pulserVoltParamVoltVariation_;

  /// <summary>
  /// Doubles use wire type 1 and always take 8 bytes, whatever the value.
  /// </summary>
  public const int InitMassShiftPosiNegaFieldNumber = 200;
  private double initMassShiftPosiNega_;

  public const int InitMassShiftNegaPosiFieldNumber = 210;
  private double initMassShiftNegaPosi_;

  public const int TimeConstantPosiNegaFieldNumber = 220;
  private double timeConstantPosiNega_;

  public const int TimeConstantNegaPosiFieldNumber = 230;
  private double timeConstantNegaPosi_;

  public const int AngularFrequencyPosiNegaFieldNumber = 240;
  private double angularFrequencyPosiNega_;

  public const int AngularFrequencyNegaPosiFieldNumber = 250;
  private double angularFrequencyNegaPosi_;

  public const int TopologyPosiNegaFieldNumber = 260;
  private double topologyPosiNega_;

  public const int TopologyNegaPosiFieldNumber = 270;
  private double topologyNegaPosi_;

  /// <summary>
  /// Returns the shared _parser, whose factory creates a fresh empty message for each parse.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<EepromInfoData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 picks this message because it is the first (and only) message type in the descriptor
    // built above.
    get { return global::QTFL.QTFLEepromInfoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Forwards the interface member to the static property, so both return the same descriptor
    // object.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EepromInfoData() {
  }

  /// <summary>
  /// All fields are value types, so the copy shares nothing with other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EepromInfoData(EepromInfoData other) : this() {
    q1RfApplicationModePosi_ = other.q1RfApplicationModePosi_;
    q1RfApplicationModeNega_ = other.q1RfApplicationModeNega_;
    pullerOnDelayTime64NsecPosi_ = other.pullerOnDelayTime64NsecPosi_;
    pullerOnDelayTime64NsecNega_ = other.pullerOnDelayTime64NsecNega_;
    pulserVoltParamStandardTemp_ = other.pulserVoltParamStandardTemp_;
    pulserVoltParamTempResolution_ = other.pulserVoltParamTempResolution_;
    pulserVoltParamVoltVariation_ = other.pulserVoltParamVoltVariation_;
    initMassShiftPosiNega_ = other.initMassShiftPosiNega_;
    initMassShiftNegaPosi_ = other.initMassShiftNegaPosi_;
    timeConstantPosiNega_ = other.timeConstantPosiNega_;
    timeConstantNegaPosi_ = other.timeConstantNegaPosi_;
    angularFrequencyPosiNega_ = other.angularFrequencyPosiNega_;
    angularFrequencyNegaPosi_ = other.angularFrequencyNegaPosi_;
    topologyPosiNega_ = other.topologyPosiNega_;
    // A field added to this class must also be copied here, or Clone and this constructor will
    // leave it at its default.
    topologyNegaPosi_ = other.topologyNegaPosi_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public EepromInfoData Clone() {
    // Goes through the copy constructor, so changing the clone leaves this instance as it was.
    return new EepromInfoData(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Q1RfApplicationModePosi {
    get { return q1RfApplicationModePosi_; }
    set {
      // Any uint is accepted without checks. Setting 0 makes the field disappear from WriteTo's
      // output.
      q1RfApplicationModePosi_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Q1RfApplicationModeNega {
    get { return q1RfApplicationModeNega_; }
    set {
      q1RfApplicationModeNega_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PullerOnDelayTime64NsecPosi {
    get { return pullerOnDelayTime64NsecPosi_; }
    set {
      pullerOnDelayTime64NsecPosi_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PullerOnDelayTime64NsecNega {
    get { return pullerOnDelayTime64NsecNega_; }
    set {
      pullerOnDelayTime64NsecNega_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PulserVoltParamStandardTemp {
    get { return pulserVoltParamStandardTemp_; }
    set {
      // Accepts any int. A negative value makes the field cost two tag bytes plus ten payload
      // bytes when serialized.
      pulserVoltParamStandardTemp_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PulserVoltParamTempResolution {
    get { return pulserVoltParamTempResolution_; }
    set {
      pulserVoltParamTempResolution_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PulserVoltParamVoltVariation {
    get { return pulserVoltParamVoltVariation_; }
    set {
      pulserVoltParamVoltVariation_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double InitMassShiftPosiNega {
    get { return initMassShiftPosiNega_; }
    set {
      // Accepts any double, including NaN and infinities. These are nonzero, so they are
      // serialized.
      initMassShiftPosiNega_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double InitMassShiftNegaPosi {
    get { return initMassShiftNegaPosi_; }
    set {
      initMassShiftNegaPosi_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TimeConstantPosiNega {
    get { return timeConstantPosiNega_; }
    set {
      timeConstantPosiNega_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TimeConstantNegaPosi {
    get { return timeConstantNegaPosi_; }
    set {
      timeConstantNegaPosi_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AngularFrequencyPosiNega {
    get { return angularFrequencyPosiNega_; }
    set {
      angularFrequencyPosiNega_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AngularFrequencyNegaPosi {
    get { return angularFrequencyNegaPosi_; }
    set {
      angularFrequencyNegaPosi_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TopologyPosiNega {
    get { return topologyPosiNega_; }
    set {
      topologyPosiNega_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TopologyNegaPosi {
    get { return topologyNegaPosi_; }
    set {
      topologyNegaPosi_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A null argument or one of another type becomes null through the as cast and makes the typed
    // overload return false.
    return Equals(other as EepromInfoData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(EepromInfoData other) {
    // Comparing with null gives false, never an exception.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same-reference check comes first, so an instance equals itself even when a double field
    // holds NaN.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Q1RfApplicationModePosi != other.Q1RfApplicationModePosi) return false;
    if (Q1RfApplicationModeNega != other.Q1RfApplicationModeNega) return false;
    if (PullerOnDelayTime64NsecPosi != other.PullerOnDelayTime64NsecPosi) return false;
    if (PullerOnDelayTime64NsecNega != other.PullerOnDelayTime64NsecNega) return false;
    if (PulserVoltParamStandardTemp != other.PulserVoltParamStandardTemp) return false;
    if (PulserVoltParamTempResolution != other.PulserVoltParamTempResolution) return false;
    if (PulserVoltParamVoltVariation != other.PulserVoltParamVoltVariation) return false;
    // Doubles compare with ==, so -0.0 equals +0.0. NaN never equals NaN, so two separate
    // instances that both hold NaN here compare unequal.
    if (InitMassShiftPosiNega != other.InitMassShiftPosiNega) return false;
    if (InitMassShiftNegaPosi != other.InitMassShiftNegaPosi) return false;
    if (TimeConstantPosiNega != other.TimeConstantPosiNega) return false;
    if (TimeConstantNegaPosi != other.TimeConstantNegaPosi) return false;
    if (AngularFrequencyPosiNega != other.AngularFrequencyPosiNega) return false;
    if (AngularFrequencyNegaPosi != other.AngularFrequencyNegaPosi) return false;
    if (TopologyPosiNega != other.TopologyPosiNega) return false;
    if (TopologyNegaPosi != other.TopologyNegaPosi) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each nonzero field, so an all-zero message hashes to 1.
    int hash = 1;
    // Because XOR cancels equal hashes, setting two fields to values with the same hash code gives
    // the same result as leaving both at zero. That is allowed for a hash but weakens spreading.
    if (Q1RfApplicationModePosi != 0) hash ^= Q1RfApplicationModePosi.GetHashCode();
    if (Q1RfApplicationModeNega != 0) hash ^= Q1RfApplicationModeNega.GetHashCode();
    if (PullerOnDelayTime64NsecPosi != 0) hash ^= PullerOnDelayTime64NsecPosi.GetHashCode();
    if (PullerOnDelayTime64NsecNega != 0) hash ^= PullerOnDelayTime64NsecNega.GetHashCode();
    if (PulserVoltParamStandardTemp != 0) hash ^= PulserVoltParamStandardTemp.GetHashCode();
    if (PulserVoltParamTempResolution != 0) hash ^= PulserVoltParamTempResolution.GetHashCode();
    if (PulserVoltParamVoltVariation != 0) hash ^= PulserVoltParamVoltVariation.GetHashCode();
    // A double is left out of the hash when it compares equal to 0D, which also holds for -0.0.
    if (InitMassShiftPosiNega != 0D) hash ^= InitMassShiftPosiNega.GetHashCode();
    if (InitMassShiftNegaPosi != 0D) hash ^= InitMassShiftNegaPosi.GetHashCode();
    if (TimeConstantPosiNega != 0D) hash ^= TimeConstantPosiNega.GetHashCode();
    if (TimeConstantNegaPosi != 0D) hash ^= TimeConstantNegaPosi.GetHashCode();
    if (AngularFrequencyPosiNega != 0D) hash ^= AngularFrequencyPosiNega.GetHashCode();
    if (AngularFrequencyNegaPosi != 0D) hash ^= AngularFrequencyNegaPosi.GetHashCode();
    if (TopologyPosiNega != 0D) hash ^= TopologyPosiNega.GetHashCode();
    if (TopologyNegaPosi != 0D) hash ^= TopologyNegaPosi.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text through the descriptor for display only, never as the
    // binary form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Zero values are omitted. For the doubles this includes -0.0, which is therefore not sent and
    // reads back as +0.0.
    if (Q1RfApplicationModePosi != 0) {
      // 10 << 3 | 0 = 80, a single byte.
      output.WriteRawTag(80);
      // The value follows the tag as a varint: for example 300 becomes 172, 2 (low seven bits 44
      // plus the continuation bit, then 300 >> 7 = 2).
      output.WriteUInt32(Q1RfApplicationModePosi);
    }
    if (Q1RfApplicationModeNega != 0) {
      // 20 << 3 = 160, which needs a second byte: low seven bits 32 plus 128 gives 160, then 160
      // >> 7 = 1.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(Q1RfApplicationModeNega);
    }
    if (PullerOnDelayTime64NsecPosi != 0) {
      // 30 << 3 = 240 becomes 240, 1.
      output.WriteRawTag(240, 1);
      output.WriteUInt32(PullerOnDelayTime64NsecPosi);
    }
    if (PullerOnDelayTime64NsecNega != 0) {
      // 40 << 3 = 320 becomes 192, 2, since 320 & 127 = 64 plus 128 gives 192 and 320 >> 7 = 2.
      output.WriteRawTag(192, 2);
      output.WriteUInt32(PullerOnDelayTime64NsecNega);
    }
    if (PulserVoltParamStandardTemp != 0) {
      // 100 << 3 = 800 is written as varint 160, 6.
      output.WriteRawTag(160, 6);
      // WriteInt32 sign-extends a negative value to 64 bits before varint encoding, which is where
      // the ten payload bytes come from.
      output.WriteInt32(PulserVoltParamStandardTemp);
    }
    if (PulserVoltParamTempResolution != 0) {
      // 110 << 3 = 880 becomes 240, 6. Its first byte matches field 30's, and only the second byte
      // tells them apart.
      output.WriteRawTag(240, 6);
      output.WriteInt32(PulserVoltParamTempResolution);
    }
    if (PulserVoltParamVoltVariation != 0) {
      // 120 << 3 = 960 becomes 192, 7.
      output.WriteRawTag(192, 7);
      output.WriteInt32(PulserVoltParamVoltVariation);
    }
    if (InitMassShiftPosiNega != 0D) {
      // Wire type 1: 200 << 3 | 1 = 1601, written as varint 193, 12.
      output.WriteRawTag(193, 12);
      // WriteDouble emits the eight bytes of the IEEE 754 value in little-endian order.
      output.WriteDouble(InitMassShiftPosiNega);
    }
    if (InitMassShiftNegaPosi != 0D) {
      // (210 << 3) | 1 = 1681 becomes 145, 13.
      output.WriteRawTag(145, 13);
      output.WriteDouble(InitMassShiftNegaPosi);
    }
    if (TimeConstantPosiNega != 0D) {
      // (220 << 3) | 1 = 1761 becomes 225, 13.
      output.WriteRawTag(225, 13);
      output.WriteDouble(TimeConstantPosiNega);
    }
    if (TimeConstantNegaPosi != 0D) {
      // (230 << 3) | 1 = 1841 becomes 177, 14.
      output.WriteRawTag(177, 14);
      output.WriteDouble(TimeConstantNegaPosi);
    }
    if (AngularFrequencyPosiNega != 0D) {
      // (240 << 3) | 1 = 1921 becomes 129, 15.
      output.WriteRawTag(129, 15);
      output.WriteDouble(AngularFrequencyPosiNega);
    }
    if (AngularFrequencyNegaPosi != 0D) {
      // (250 << 3) | 1 = 2001 becomes 209, 15.
      output.WriteRawTag(209, 15);
      output.WriteDouble(AngularFrequencyNegaPosi);
    }
    if (TopologyPosiNega != 0D) {
      // (260 << 3) | 1 = 2081 becomes 161, 16.
      output.WriteRawTag(161, 16);
      output.WriteDouble(TopologyPosiNega);
    }
    if (TopologyNegaPosi != 0D) {
      // (270 << 3) | 1 = 2161 becomes 241, 16. Fields are written in ascending number order, the
      // order the reader's switch also lists.
      output.WriteRawTag(241, 16);
      output.WriteDouble(TopologyNegaPosi);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Sums tag and payload bytes for exactly the fields WriteTo would emit, using the same nonzero
    // tests. An all-zero message gives 0 and serializes to no bytes.
    int size = 0;
    // Tag sizes match WriteTo: one byte for field 10, two bytes for every other field.
    if (Q1RfApplicationModePosi != 0) {
      // For example a value of 1 costs 1 + 1 = 2 bytes, while 0xFFFFFFFF costs 1 + 5 = 6.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Q1RfApplicationModePosi);
    }
    if (Q1RfApplicationModeNega != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1RfApplicationModeNega);
    }
    if (PullerOnDelayTime64NsecPosi != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PullerOnDelayTime64NsecPosi);
    }
    if (PullerOnDelayTime64NsecNega != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PullerOnDelayTime64NsecNega);
    }
    if (PulserVoltParamStandardTemp != 0) {
      // A value of -1 costs 2 + 10 = 12 bytes, and 100 costs 2 + 1 = 3.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserVoltParamStandardTemp);
    }
    if (PulserVoltParamTempResolution != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserVoltParamTempResolution);
    }
    if (PulserVoltParamVoltVariation != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserVoltParamVoltVariation);
    }
    if (InitMassShiftPosiNega != 0D) {
      // Each double costs two tag bytes plus 8 fixed bytes, so all eight set add 8 × 10 = 80
      // bytes.
      size += 2 + 8;
    }
    if (InitMassShiftNegaPosi != 0D) {
      size += 2 + 8;
    }
    if (TimeConstantPosiNega != 0D) {
      size += 2 + 8;
    }
    if (TimeConstantNegaPosi != 0D) {
      size += 2 + 8;
    }
    if (AngularFrequencyPosiNega != 0D) {
      size += 2 + 8;
    }
    if (AngularFrequencyNegaPosi != 0D) {
      size += 2 + 8;
    }
    if (TopologyPosiNega != 0D) {
      size += 2 + 8;
    }
    if (TopologyNegaPosi != 0D) {
      size += 2 + 8;
    }
    // With all seven integer fields at small positive values and all eight doubles set, the total
    // is 1 + 1 + 6 × 3 + 80 = 100 bytes.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(EepromInfoData other) {
    // A null source leaves this message unchanged and raises no exception.
    if (other == null) {
      return;
    }
    // Nonzero values from other win. A zero in other never clears a value here.
    if (other.Q1RfApplicationModePosi != 0) {
      // Copies through the property setter, which stores the value with no further checks.
      Q1RfApplicationModePosi = other.Q1RfApplicationModePosi;
    }
    if (other.Q1RfApplicationModeNega != 0) {
      Q1RfApplicationModeNega = other.Q1RfApplicationModeNega;
    }
    if (other.PullerOnDelayTime64NsecPosi != 0) {
      PullerOnDelayTime64NsecPosi = other.PullerOnDelayTime64NsecPosi;
    }
    if (other.PullerOnDelayTime64NsecNega != 0) {
      PullerOnDelayTime64NsecNega = other.PullerOnDelayTime64NsecNega;
    }
    if (other.PulserVoltParamStandardTemp != 0) {
      PulserVoltParamStandardTemp = other.PulserVoltParamStandardTemp;
    }
    if (other.PulserVoltParamTempResolution != 0) {
      PulserVoltParamTempResolution = other.PulserVoltParamTempResolution;
    }
    if (other.PulserVoltParamVoltVariation != 0) {
      PulserVoltParamVoltVariation = other.PulserVoltParamVoltVariation;
    }
    if (other.InitMassShiftPosiNega != 0D) {
      InitMassShiftPosiNega = other.InitMassShiftPosiNega;
    }
    if (other.InitMassShiftNegaPosi != 0D) {
      InitMassShiftNegaPosi = other.InitMassShiftNegaPosi;
    }
    if (other.TimeConstantPosiNega != 0D) {
      TimeConstantPosiNega = other.TimeConstantPosiNega;
    }
    if (other.TimeConstantNegaPosi != 0D) {
      TimeConstantNegaPosi = other.TimeConstantNegaPosi;
    }
    if (other.AngularFrequencyPosiNega != 0D) {
      AngularFrequencyPosiNega = other.AngularFrequencyPosiNega;
    }
    if (other.AngularFrequencyNegaPosi != 0D) {
      AngularFrequencyNegaPosi = other.AngularFrequencyNegaPosi;
    }
    if (other.TopologyPosiNega != 0D) {
      TopologyPosiNega = other.TopologyPosiNega;
    }
    if (other.TopologyNegaPosi != 0D) {
      TopologyNegaPosi = other.TopologyNegaPosi;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. A field seen twice keeps its
    // last value, since each case simply overwrites.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // This class keeps no store of unknown fields, so skipped data is dropped and not
          // written back by WriteTo.
          input.SkipLastField();
          break;
        // Varint fields have tags ending in wire type 0, for example 320 for field 40. Doubles end
        // in 1, for example 1601 for field 200. A field sent with another wire type matches no
        // case and is skipped.
        case 80: {
          // The switch matches the decoded tag number, not raw bytes, so case 80 here matches the
          // single byte 80 written for field 10.
          Q1RfApplicationModePosi = input.ReadUInt32();
          break;
        }
        case 160: {
          // 160 is field 20's decoded tag, the number WriteTo emits as the two bytes 160, 1.
          Q1RfApplicationModeNega = input.ReadUInt32();
          break;
        }
        case 240: {
          PullerOnDelayTime64NsecPosi = input.ReadUInt32();
          break;
        }
        case 320: {
          PullerOnDelayTime64NsecNega = input.ReadUInt32();
          break;
        }
        case 800: {
          // ReadInt32 reads a varint and keeps its low 32 bits, so the ten-byte form of a negative
          // value reads back as the original int.
          PulserVoltParamStandardTemp = input.ReadInt32();
          break;
        }
        case 880: {
          PulserVoltParamTempResolution = input.ReadInt32();
          break;
        }
        case 960: {
          PulserVoltParamVoltVariation = input.ReadInt32();
          break;
        }
        // 1601 through 2161 step by 80, which is ten field numbers shifted left 3, with wire type
        // 1 added.
        case 1601: {
          // ReadDouble consumes exactly eight little-endian bytes, matching WriteDouble.
          InitMassShiftPosiNega = input.ReadDouble();
          break;
        }
        case 1681: {
          InitMassShiftNegaPosi = input.ReadDouble();
          break;
        }
        case 1761: {
          TimeConstantPosiNega = input.ReadDouble();
          break;
        }
        case 1841: {
          TimeConstantNegaPosi = input.ReadDouble();
          break;
        }
        case 1921: {
          AngularFrequencyPosiNega = input.ReadDouble();
          break;
        }
        case 2001: {
          AngularFrequencyNegaPosi = input.ReadDouble();
          break;
        }
        case 2081: {
          TopologyPosiNega = input.ReadDouble();
          break;
        }
        case 2161: {
          TopologyNegaPosi = input.ReadDouble();
          break;
        }
      }
    }
  }

  /// <summary>
  /// Static and readonly, so one parser is shared by all callers. Its factory returns a fresh empty
  /// message each time it is called.
  /// </summary>
  private static readonly pb::MessageParser<EepromInfoData> _parser = new pb::MessageParser<EepromInfoData>(() => new EepromInfoData());
}
#endregion
}

#endregion Designer generated code
