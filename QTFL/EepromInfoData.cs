/*
 * Holds fifteen numeric values (four uint, three int, eight double) as one flat protobuf message,
 * with copying, value equality, hashing and the binary encode and decode pair. WriteTo and
 * CalculateSize walk the fields in the same order and apply the same skip-if-zero test, so the
 * size reported is exactly the number of bytes WriteTo emits. Decoding runs through
 * MergeFrom(CodedInputStream), which maps each wire tag back to its property.
 * MergeFrom(EepromInfoData) overlays only the non-zero fields of another instance. No field refers
 * to another object, so Clone yields a fully independent copy.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  #region Messages
  /// <summary>
  /// No field tracks presence: a value of zero is never written, and it cannot be told apart from a
  /// field that was never set.
  /// </summary>
  public sealed class EepromInfoData : pb::IMessage<EepromInfoData> {
    /// <summary>
    /// The parser's factory makes an empty instance, which the library then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<EepromInfoData> _parser = new pb::MessageParser<EepromInfoData>(() => new EepromInfoData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EepromInfoData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 assumes this message is the first one declared in the QTFLEepromInfoReflection
      // file descriptor; reordering the messages there would bind the wrong descriptor.
      get { return global::QTFL.QTFLEepromInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EepromInfoData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EepromInfoData(EepromInfoData other) : this() {
      // Every field is a value type, so assigning each one makes a complete copy that shares
      // nothing with the source.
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
      topologyNegaPosi_ = other.topologyNegaPosi_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EepromInfoData Clone() {
      // A new instance is built through the copy constructor, so later changes to either object do
      // not affect the other.
      return new EepromInfoData(this);
    }

    /// <summary>Field number for the "Q1_RfApplicationMode_Posi" field.</summary>
    public const int Q1RfApplicationModePosiFieldNumber = 10;
    /// <summary>
    /// Field 10 is a varint with tag (10 &lt;&lt; 3) | 0 = 80, which fits in one byte. That is why
    /// CalculateSize adds 1 for this field and 2 for every later one.
    /// </summary>
    private uint q1RfApplicationModePosi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1RfApplicationModePosi {
      get { return q1RfApplicationModePosi_; }
      set {
        q1RfApplicationModePosi_ = value;
      }
    }

    /// <summary>Field number for the "Q1_RfApplicationMode_Nega" field.</summary>
    public const int Q1RfApplicationModeNegaFieldNumber = 20;
    /// <summary>
    /// Field 20 gives tag 160, which needs two varint bytes (160, 1), as written in WriteTo and
    /// counted as 2 in CalculateSize.
    /// </summary>
    private uint q1RfApplicationModeNega_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1RfApplicationModeNega {
      get { return q1RfApplicationModeNega_; }
      set {
        q1RfApplicationModeNega_ = value;
      }
    }

    /// <summary>Field number for the "PullerOnDelayTime_64nsec_Posi" field.</summary>
    public const int PullerOnDelayTime64NsecPosiFieldNumber = 30;
    /// <summary>
    /// Field 30 gives tag (30 &lt;&lt; 3) = 240, encoded as bytes 240, 1.
    /// </summary>
    private uint pullerOnDelayTime64NsecPosi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PullerOnDelayTime64NsecPosi {
      get { return pullerOnDelayTime64NsecPosi_; }
      set {
        pullerOnDelayTime64NsecPosi_ = value;
      }
    }

    /// <summary>Field number for the "PullerOnDelayTime_64nsec_Nega" field.</summary>
    public const int PullerOnDelayTime64NsecNegaFieldNumber = 40;
    /// <summary>
    /// Field 40 gives tag 320. Its low seven bits are 64, set with the continuation bit to give
    /// 192, and 320 &gt;&gt; 7 = 2, which produces the bytes 192, 2.
    /// </summary>
    private uint pullerOnDelayTime64NsecNega_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PullerOnDelayTime64NsecNega {
      get { return pullerOnDelayTime64NsecNega_; }
      set {
        pullerOnDelayTime64NsecNega_ = value;
      }
    }

    /// <summary>Field number for the "PulserVolt_ParamStandardTemp" field.</summary>
    public const int PulserVoltParamStandardTempFieldNumber = 100;
    /// <summary>
    /// Written as a plain int32 varint rather than zigzag, so a negative value takes ten bytes on
    /// the wire. ComputeInt32Size accounts for that.
    /// </summary>
    private int pulserVoltParamStandardTemp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PulserVoltParamStandardTemp {
      get { return pulserVoltParamStandardTemp_; }
      set {
        pulserVoltParamStandardTemp_ = value;
      }
    }

    /// <summary>Field number for the "PulserVolt_ParamTempResolution" field.</summary>
    public const int PulserVoltParamTempResolutionFieldNumber = 110;
    /// <summary>
    /// Field 110 gives tag 880, encoded as bytes 240, 6.
    /// </summary>
    private int pulserVoltParamTempResolution_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PulserVoltParamTempResolution {
      get { return pulserVoltParamTempResolution_; }
      set {
        pulserVoltParamTempResolution_ = value;
      }
    }

    /// <summary>Field number for the "PulserVolt_ParamVoltVariation" field.</summary>
    public const int PulserVoltParamVoltVariationFieldNumber = 120;
    /// <summary>
    /// Field 120 gives tag 960, encoded as bytes 192, 7.
    /// </summary>
    private int pulserVoltParamVoltVariation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PulserVoltParamVoltVariation {
      get { return pulserVoltParamVoltVariation_; }
      set {
        pulserVoltParamVoltVariation_ = value;
      }
    }

    /// <summary>Field number for the "InitMassShift_PosiNega" field.</summary>
    public const int InitMassShiftPosiNegaFieldNumber = 200;
    /// <summary>
    /// Doubles use wire type 1, a fixed 64-bit value. Field 200 gives tag (200 &lt;&lt; 3) | 1 =
    /// 1601, encoded as bytes 193, 12, followed by exactly 8 value bytes.
    /// </summary>
    private double initMassShiftPosiNega_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double InitMassShiftPosiNega {
      get { return initMassShiftPosiNega_; }
      set {
        initMassShiftPosiNega_ = value;
      }
    }

    /// <summary>Field number for the "InitMassShift_NegaPosi" field.</summary>
    public const int InitMassShiftNegaPosiFieldNumber = 210;
    /// <summary>
    /// Field 210 gives tag 1681, encoded as bytes 145, 13.
    /// </summary>
    private double initMassShiftNegaPosi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double InitMassShiftNegaPosi {
      get { return initMassShiftNegaPosi_; }
      set {
        initMassShiftNegaPosi_ = value;
      }
    }

    /// <summary>Field number for the "TimeConstant_PosiNega" field.</summary>
    public const int TimeConstantPosiNegaFieldNumber = 220;
    private double timeConstantPosiNega_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TimeConstantPosiNega {
      get { return timeConstantPosiNega_; }
      set {
        timeConstantPosiNega_ = value;
      }
    }

    /// <summary>Field number for the "TimeConstant_NegaPosi" field.</summary>
    public const int TimeConstantNegaPosiFieldNumber = 230;
    private double timeConstantNegaPosi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TimeConstantNegaPosi {
      get { return timeConstantNegaPosi_; }
      set {
        timeConstantNegaPosi_ = value;
      }
    }

    /// <summary>Field number for the "AngularFrequency_PosiNega" field.</summary>
    public const int AngularFrequencyPosiNegaFieldNumber = 240;
    private double angularFrequencyPosiNega_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AngularFrequencyPosiNega {
      get { return angularFrequencyPosiNega_; }
      set {
        angularFrequencyPosiNega_ = value;
      }
    }

    /// <summary>Field number for the "AngularFrequency_NegaPosi" field.</summary>
    public const int AngularFrequencyNegaPosiFieldNumber = 250;
    private double angularFrequencyNegaPosi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AngularFrequencyNegaPosi {
      get { return angularFrequencyNegaPosi_; }
      set {
        angularFrequencyNegaPosi_ = value;
      }
    }

    /// <summary>Field number for the "Topology_PosiNega" field.</summary>
    public const int TopologyPosiNegaFieldNumber = 260;
    /// <summary>
    /// Field 260 gives tag 2081, encoded as bytes 161, 16.
    /// </summary>
    private double topologyPosiNega_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TopologyPosiNega {
      get { return topologyPosiNega_; }
      set {
        topologyPosiNega_ = value;
      }
    }

    /// <summary>Field number for the "Topology_NegaPosi" field.</summary>
    public const int TopologyNegaPosiFieldNumber = 270;
    /// <summary>
    /// Field 270 gives tag 2161, the highest tag here, encoded as bytes 241, 16.
    /// </summary>
    private double topologyNegaPosi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TopologyNegaPosi {
      get { return topologyNegaPosi_; }
      set {
        topologyNegaPosi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as EepromInfoData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EepromInfoData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value with the == and != operators, so a double of 0.0 and one of
      // -0.0 count as equal.
      if (Q1RfApplicationModePosi != other.Q1RfApplicationModePosi) return false;
      if (Q1RfApplicationModeNega != other.Q1RfApplicationModeNega) return false;
      if (PullerOnDelayTime64NsecPosi != other.PullerOnDelayTime64NsecPosi) return false;
      if (PullerOnDelayTime64NsecNega != other.PullerOnDelayTime64NsecNega) return false;
      if (PulserVoltParamStandardTemp != other.PulserVoltParamStandardTemp) return false;
      if (PulserVoltParamTempResolution != other.PulserVoltParamTempResolution) return false;
      if (PulserVoltParamVoltVariation != other.PulserVoltParamVoltVariation) return false;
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
      // Starts at 1 and XORs in the hash of each non-zero field. Zero fields contribute nothing,
      // matching their omission from the wire, so instances that compare equal always hash alike.
      int hash = 1;
      if (Q1RfApplicationModePosi != 0) hash ^= Q1RfApplicationModePosi.GetHashCode();
      if (Q1RfApplicationModeNega != 0) hash ^= Q1RfApplicationModeNega.GetHashCode();
      if (PullerOnDelayTime64NsecPosi != 0) hash ^= PullerOnDelayTime64NsecPosi.GetHashCode();
      if (PullerOnDelayTime64NsecNega != 0) hash ^= PullerOnDelayTime64NsecNega.GetHashCode();
      if (PulserVoltParamStandardTemp != 0) hash ^= PulserVoltParamStandardTemp.GetHashCode();
      if (PulserVoltParamTempResolution != 0) hash ^= PulserVoltParamTempResolution.GetHashCode();
      if (PulserVoltParamVoltVariation != 0) hash ^= PulserVoltParamVoltVariation.GetHashCode();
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
      // Produces the library's JSON diagnostic text; fields left at zero do not appear in it.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, each as its tag bytes and then its
      // value. A zero is skipped entirely.
      if (Q1RfApplicationModePosi != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Q1RfApplicationModePosi);
      }
      if (Q1RfApplicationModeNega != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Q1RfApplicationModeNega);
      }
      if (PullerOnDelayTime64NsecPosi != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(PullerOnDelayTime64NsecPosi);
      }
      if (PullerOnDelayTime64NsecNega != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(PullerOnDelayTime64NsecNega);
      }
      if (PulserVoltParamStandardTemp != 0) {
        // Field 100 gives tag 800: 800 & 127 = 32, set with the continuation bit to give 160, and
        // 800 >> 7 = 6.
        output.WriteRawTag(160, 6);
        output.WriteInt32(PulserVoltParamStandardTemp);
      }
      if (PulserVoltParamTempResolution != 0) {
        output.WriteRawTag(240, 6);
        output.WriteInt32(PulserVoltParamTempResolution);
      }
      if (PulserVoltParamVoltVariation != 0) {
        output.WriteRawTag(192, 7);
        output.WriteInt32(PulserVoltParamVoltVariation);
      }
      // A value of -0.0 compares equal to 0D, so it is not written and reads back as 0.0.
      if (InitMassShiftPosiNega != 0D) {
        output.WriteRawTag(193, 12);
        output.WriteDouble(InitMassShiftPosiNega);
      }
      if (InitMassShiftNegaPosi != 0D) {
        output.WriteRawTag(145, 13);
        output.WriteDouble(InitMassShiftNegaPosi);
      }
      if (TimeConstantPosiNega != 0D) {
        output.WriteRawTag(225, 13);
        output.WriteDouble(TimeConstantPosiNega);
      }
      if (TimeConstantNegaPosi != 0D) {
        output.WriteRawTag(177, 14);
        output.WriteDouble(TimeConstantNegaPosi);
      }
      if (AngularFrequencyPosiNega != 0D) {
        output.WriteRawTag(129, 15);
        output.WriteDouble(AngularFrequencyPosiNega);
      }
      if (AngularFrequencyNegaPosi != 0D) {
        output.WriteRawTag(209, 15);
        output.WriteDouble(AngularFrequencyNegaPosi);
      }
      if (TopologyPosiNega != 0D) {
        output.WriteRawTag(161, 16);
        output.WriteDouble(TopologyPosiNega);
      }
      if (TopologyNegaPosi != 0D) {
        output.WriteRawTag(241, 16);
        output.WriteDouble(TopologyNegaPosi);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo test for test. Example: if only Q1RfApplicationModePosi = 5 and
      // TopologyNegaPosi = 1.5 are set, the size is 1 + 1 + 2 + 8 = 12.
      int size = 0;
      if (Q1RfApplicationModePosi != 0) {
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
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserVoltParamStandardTemp);
      }
      if (PulserVoltParamTempResolution != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserVoltParamTempResolution);
      }
      if (PulserVoltParamVoltVariation != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserVoltParamVoltVariation);
      }
      if (InitMassShiftPosiNega != 0D) {
        // Two tag bytes plus the fixed 8-byte double; the size never depends on the value.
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
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EepromInfoData other) {
      // A null source leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-zero source values are copied, so a merge can set a field but can never reset it
      // to zero. To clear a field, assign 0 to it directly.
      if (other.Q1RfApplicationModePosi != 0) {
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
      // ReadTag returns 0 at the end of the input, or at the end of the current length limit when
      // this message is embedded, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so they are lost if the message is written
            // out again. A known field sent with a different wire type also lands here: field 10
            // sent as fixed64 has tag 81, so it is discarded.
            input.SkipLastField();
            break;
          // The case labels are whole tags, field number and wire type combined, not field
          // numbers: 80 is field 10 as a varint, and 1601 is field 200 as a fixed64.
          case 80: {
            // If a tag occurs more than once, each read overwrites the last, so the final
            // occurrence wins.
            Q1RfApplicationModePosi = input.ReadUInt32();
            break;
          }
          case 160: {
            Q1RfApplicationModeNega = input.ReadUInt32();
            break;
          }
          case 240: {
            PullerOnDelayTime64NsecPosi = input.ReadUInt32();
            break;
          }
          // Tag 320 = 40 << 3. This is the decoded form of the two bytes 192, 2 that WriteTo
          // emits.
          case 320: {
            PullerOnDelayTime64NsecNega = input.ReadUInt32();
            break;
          }
          case 800: {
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
          // Tag 1601 = (200 << 3) | 1. ReadDouble consumes exactly 8 bytes.
          case 1601: {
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
          // Tag 2161 = (270 << 3) | 1, the last field handled.
          case 2161: {
            TopologyNegaPosi = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
