/*
 * Defines four protocol-buffer messages that nest into one instrument setting: InstrumentSetting
 * holds an EepromParameterSet, which in turn holds EepromPulserVoltParam and two
 * EepromMassShiftParam values beside two EepromParameter children. Parsing goes through each
 * type's static Parser into MergeFrom(CodedInputStream), which loops over tags and creates a
 * nested child only when its tag first appears. Writing goes through CalculateSize and WriteTo,
 * which must agree byte for byte, since a parent's length prefix for a child comes from the
 * child's CalculateSize. Zero, false and null fields are treated as absent, so they are neither
 * written nor merged. Every type takes its descriptor from the shared
 * QTFLTuningParameterReflection descriptor by a fixed index.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  #region Messages

  /// <summary>
  /// Three int32 values under field numbers 10, 20 and 30. Each is written as a varint only when
  /// nonzero, so a default instance serializes to zero bytes.
  /// </summary>
  public sealed class EepromPulserVoltParam : pb::IMessage<EepromPulserVoltParam> {
    /// <summary>
    /// One parser is shared per type. Its factory lambda supplies a fresh empty instance, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<EepromPulserVoltParam> _parser = new pb::MessageParser<EepromPulserVoltParam>(() => new EepromPulserVoltParam());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<EepromPulserVoltParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // 37 is this type's position in the message list of the file descriptor. It must stay in
      // step with that list, or reflection and JSON formatting would describe another message.
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[37]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromPulserVoltParam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromPulserVoltParam(EepromPulserVoltParam other) : this() {
      // Every field is a value type, so a clone shares no state with its source.
      standardTemp_ = other.standardTemp_;
      tempResolution_ = other.tempResolution_;
      voltVariation_ = other.voltVariation_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromPulserVoltParam Clone() {
      return new EepromPulserVoltParam(this);
    }

    /// <summary>Field number for the "standard_temp" field.</summary>
    public const int StandardTempFieldNumber = 10;
    /// <summary>
    /// The property below adds no validation, so any int32 is accepted, negatives included.
    /// </summary>
    private int standardTemp_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int StandardTemp {
      get { return standardTemp_; }
      set {
        standardTemp_ = value;
      }
    }

    /// <summary>Field number for the "temp_resolution" field.</summary>
    public const int TempResolutionFieldNumber = 20;
    private int tempResolution_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int TempResolution {
      get { return tempResolution_; }
      set {
        tempResolution_ = value;
      }
    }

    /// <summary>Field number for the "volt_variation" field.</summary>
    public const int VoltVariationFieldNumber = 30;
    private int voltVariation_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int VoltVariation {
      get { return voltVariation_; }
      set {
        voltVariation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as EepromPulserVoltParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(EepromPulserVoltParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value in declaration order, and the first difference returns false.
      if (StandardTemp != other.StandardTemp) return false;
      if (TempResolution != other.TempResolution) return false;
      if (VoltVariation != other.VoltVariation) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starting at 1 and XOR-ing in only nonzero fields keeps a default instance's hash at 1.
      // This matches Equals, which sees an absent field and a zero field alike.
      int hash = 1;
      if (StandardTemp != 0) hash ^= StandardTemp.GetHashCode();
      if (TempResolution != 0) hash ^= TempResolution.GetHashCode();
      if (VoltVariation != 0) hash ^= VoltVariation.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the proto3 default and is skipped, so a reader cannot tell an explicit zero from a
      // missing field.
      if (StandardTemp != 0) {
        // 80 is (10 << 3) | 0, field 10 with the varint wire type, and it fits in one byte.
        output.WriteRawTag(80);
        output.WriteInt32(StandardTemp);
      }
      if (TempResolution != 0) {
        // Field 20 gives tag 160, which needs two varint bytes: the low seven bits with the
        // continuation bit set (160), then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteInt32(TempResolution);
      }
      if (VoltVariation != 0) {
        // Field 30 gives tag 240, encoded the same way as 240 then 1.
        output.WriteRawTag(240, 1);
        output.WriteInt32(VoltVariation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      // This must mirror WriteTo exactly: one tag byte for field 10, two for fields 20 and 30,
      // plus the varint length of each value. For example, StandardTemp = 25 with the other fields
      // zero gives 1 + 1 = 2. A negative int32 takes ten bytes because it is sign-extended to 64
      // bits.
      int size = 0;
      if (StandardTemp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StandardTemp);
      }
      if (TempResolution != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TempResolution);
      }
      if (VoltVariation != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(VoltVariation);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(EepromPulserVoltParam other) {
      // Merging null leaves this instance unchanged rather than throwing.
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so a merge can never reset a field back to zero. To do
      // that, assign the property directly.
      if (other.StandardTemp != 0) {
        StandardTemp = other.StandardTemp;
      }
      if (other.TempResolution != 0) {
        TempResolution = other.TempResolution;
      }
      if (other.VoltVariation != 0) {
        VoltVariation = other.VoltVariation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // nested message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed is skipped and dropped, including a known field number arriving
            // with another wire type. It is not kept for a later WriteTo.
            input.SkipLastField();
            break;
          case 80: {
            // If the same field appears twice, the later value overwrites the earlier one.
            StandardTemp = input.ReadInt32();
            break;
          }
          case 160: {
            // The case matches the decoded tag value 160, not the two raw bytes WriteTo emitted,
            // because ReadTag decodes the varint first.
            TempResolution = input.ReadInt32();
            break;
          }
          case 240: {
            VoltVariation = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Four doubles under field numbers 10 to 40, each sent with the fixed 64-bit wire type. Every
  /// present field therefore carries exactly eight bytes of payload.
  /// </summary>
  public sealed class EepromMassShiftParam : pb::IMessage<EepromMassShiftParam> {
    private static readonly pb::MessageParser<EepromMassShiftParam> _parser = new pb::MessageParser<EepromMassShiftParam>(() => new EepromMassShiftParam());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<EepromMassShiftParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 38 in the same descriptor list; it depends on the same ordering as the index of
      // EepromPulserVoltParam.
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[38]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromMassShiftParam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromMassShiftParam(EepromMassShiftParam other) : this() {
      // All four fields are doubles, so the copy is independent of the source.
      initMassShift_ = other.initMassShift_;
      timeConstant_ = other.timeConstant_;
      angularFrequency_ = other.angularFrequency_;
      topology_ = other.topology_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromMassShiftParam Clone() {
      return new EepromMassShiftParam(this);
    }

    /// <summary>Field number for the "init_mass_shift" field.</summary>
    public const int InitMassShiftFieldNumber = 10;
    /// <summary>
    /// 0.0 is the default and counts as absent in hashing, writing and merging.
    /// </summary>
    private double initMassShift_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public double InitMassShift {
      get { return initMassShift_; }
      set {
        initMassShift_ = value;
      }
    }

    /// <summary>Field number for the "time_constant" field.</summary>
    public const int TimeConstantFieldNumber = 20;
    private double timeConstant_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public double TimeConstant {
      get { return timeConstant_; }
      set {
        timeConstant_ = value;
      }
    }

    /// <summary>Field number for the "angular_frequency" field.</summary>
    public const int AngularFrequencyFieldNumber = 30;
    private double angularFrequency_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public double AngularFrequency {
      get { return angularFrequency_; }
      set {
        angularFrequency_ = value;
      }
    }

    /// <summary>Field number for the "topology" field.</summary>
    public const int TopologyFieldNumber = 40;
    private double topology_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public double Topology {
      get { return topology_; }
      set {
        topology_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as EepromMassShiftParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(EepromMassShiftParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Doubles are compared with the != operator, so Equals asks for exact bit-level value
      // equality rather than any tolerance.
      if (InitMassShift != other.InitMassShift) return false;
      if (TimeConstant != other.TimeConstant) return false;
      if (AngularFrequency != other.AngularFrequency) return false;
      if (Topology != other.Topology) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Only nonzero doubles contribute to the hash, so a default instance hashes to 1.
      if (InitMassShift != 0D) hash ^= InitMassShift.GetHashCode();
      if (TimeConstant != 0D) hash ^= TimeConstant.GetHashCode();
      if (AngularFrequency != 0D) hash ^= AngularFrequency.GetHashCode();
      if (Topology != 0D) hash ^= Topology.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (InitMassShift != 0D) {
        // 81 is (10 << 3) | 1, field 10 with the fixed64 wire type used for doubles.
        output.WriteRawTag(81);
        output.WriteDouble(InitMassShift);
      }
      if (TimeConstant != 0D) {
        // Field 20 gives tag 161, written as 161 then 1. Field 30 below gives 241 then 1.
        output.WriteRawTag(161, 1);
        output.WriteDouble(TimeConstant);
      }
      if (AngularFrequency != 0D) {
        output.WriteRawTag(241, 1);
        output.WriteDouble(AngularFrequency);
      }
      if (Topology != 0D) {
        // Field 40 gives tag 321, which as a varint is 193 (low seven bits 65 plus the
        // continuation bit), then 321 >> 7 = 2.
        output.WriteRawTag(193, 2);
        output.WriteDouble(Topology);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (InitMassShift != 0D) {
        // Sizes are fixed: one tag byte for field 10, two for the others, plus eight bytes per
        // double. With all four set the total is 9 + 10 + 10 + 10 = 39.
        size += 1 + 8;
      }
      if (TimeConstant != 0D) {
        size += 2 + 8;
      }
      if (AngularFrequency != 0D) {
        size += 2 + 8;
      }
      if (Topology != 0D) {
        size += 2 + 8;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(EepromMassShiftParam other) {
      if (other == null) {
        return;
      }
      if (other.InitMassShift != 0D) {
        // A merge overwrites only with nonzero values, so a source holding 0.0 leaves the current
        // value in place.
        InitMassShift = other.InitMassShift;
      }
      if (other.TimeConstant != 0D) {
        TimeConstant = other.TimeConstant;
      }
      if (other.AngularFrequency != 0D) {
        AngularFrequency = other.AngularFrequency;
      }
      if (other.Topology != 0D) {
        Topology = other.Topology;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 81: {
            InitMassShift = input.ReadDouble();
            break;
          }
          case 161: {
            TimeConstant = input.ReadDouble();
            break;
          }
          case 241: {
            AngularFrequency = input.ReadDouble();
            break;
          }
          // This matches the decoded tag 321, which WriteTo emitted as the bytes 193, 2.
          case 321: {
            Topology = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Five child messages under field numbers 10 to 50. Here a field's presence is carried by null,
  /// not by a default value, so an empty child that is set still counts as present.
  /// </summary>
  public sealed class EepromParameterSet : pb::IMessage<EepromParameterSet> {
    private static readonly pb::MessageParser<EepromParameterSet> _parser = new pb::MessageParser<EepromParameterSet>(() => new EepromParameterSet());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<EepromParameterSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 39 in the shared descriptor list.
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromParameterSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromParameterSet(EepromParameterSet other) : this() {
      // Deep copy: each present child is cloned, so changing the copy's children leaves the source
      // untouched, and null stays null.
      Positive = other.positive_ != null ? other.Positive.Clone() : null;
      Negative = other.negative_ != null ? other.Negative.Clone() : null;
      PulserVoltParam = other.pulserVoltParam_ != null ? other.PulserVoltParam.Clone() : null;
      NegaPosi = other.negaPosi_ != null ? other.NegaPosi.Clone() : null;
      PosiNega = other.posiNega_ != null ? other.PosiNega.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public EepromParameterSet Clone() {
      return new EepromParameterSet(this);
    }

    /// <summary>Field number for the "positive" field.</summary>
    public const int PositiveFieldNumber = 10;
    /// <summary>
    /// Null means absent. The setter accepts null, which clears the field, and stores the given
    /// instance without copying it.
    /// </summary>
    private global::QTFL.Tuning.EepromParameter positive_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.EepromParameter Positive {
      get { return positive_; }
      set {
        positive_ = value;
      }
    }

    /// <summary>Field number for the "negative" field.</summary>
    public const int NegativeFieldNumber = 20;
    private global::QTFL.Tuning.EepromParameter negative_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.EepromParameter Negative {
      get { return negative_; }
      set {
        negative_ = value;
      }
    }

    /// <summary>Field number for the "pulser_volt_param" field.</summary>
    public const int PulserVoltParamFieldNumber = 30;
    private global::QTFL.Tuning.EepromPulserVoltParam pulserVoltParam_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.EepromPulserVoltParam PulserVoltParam {
      get { return pulserVoltParam_; }
      set {
        pulserVoltParam_ = value;
      }
    }

    /// <summary>Field number for the "nega_posi" field.</summary>
    public const int NegaPosiFieldNumber = 40;
    private global::QTFL.Tuning.EepromMassShiftParam negaPosi_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.EepromMassShiftParam NegaPosi {
      get { return negaPosi_; }
      set {
        negaPosi_ = value;
      }
    }

    /// <summary>Field number for the "posi_nega" field.</summary>
    public const int PosiNegaFieldNumber = 50;
    private global::QTFL.Tuning.EepromMassShiftParam posiNega_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.EepromMassShiftParam PosiNega {
      get { return posiNega_; }
      set {
        posiNega_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as EepromParameterSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(EepromParameterSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and null against non-null as unequal. Otherwise it
      // defers to the child's own Equals, so the comparison is deep.
      if (!object.Equals(Positive, other.Positive)) return false;
      if (!object.Equals(Negative, other.Negative)) return false;
      if (!object.Equals(PulserVoltParam, other.PulserVoltParam)) return false;
      if (!object.Equals(NegaPosi, other.NegaPosi)) return false;
      if (!object.Equals(PosiNega, other.PosiNega)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // The backing field is checked before the property is used, so absent children add nothing
      // to the hash.
      if (positive_ != null) hash ^= Positive.GetHashCode();
      if (negative_ != null) hash ^= Negative.GetHashCode();
      if (pulserVoltParam_ != null) hash ^= PulserVoltParam.GetHashCode();
      if (negaPosi_ != null) hash ^= NegaPosi.GetHashCode();
      if (posiNega_ != null) hash ^= PosiNega.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (positive_ != null) {
        // 82 is (10 << 3) | 2, the length-delimited wire type. WriteMessage writes the child's
        // length and then its bytes.
        output.WriteRawTag(82);
        output.WriteMessage(Positive);
      }
      if (negative_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Negative);
      }
      if (pulserVoltParam_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(PulserVoltParam);
      }
      if (negaPosi_ != null) {
        // Field 40 gives tag 322, written as 194 then 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(NegaPosi);
      }
      if (posiNega_ != null) {
        // Field 50 gives tag 402, written as 146 (low seven bits 18 plus the continuation bit)
        // then 3.
        output.WriteRawTag(146, 3);
        output.WriteMessage(PosiNega);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (positive_ != null) {
        // ComputeMessageSize counts the length prefix plus the child's own CalculateSize. A
        // present but empty Positive therefore still costs 1 tag byte plus 1 length byte, which is
        // 2.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Positive);
      }
      if (negative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Negative);
      }
      if (pulserVoltParam_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PulserVoltParam);
      }
      if (negaPosi_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NegaPosi);
      }
      if (posiNega_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PosiNega);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(EepromParameterSet other) {
      if (other == null) {
        return;
      }
      if (other.positive_ != null) {
        // A missing child is created first and the source child is merged into it. This instance
        // never ends up holding a reference to other's children.
        if (positive_ == null) {
          positive_ = new global::QTFL.Tuning.EepromParameter();
        }
        // Merging recurses field by field, so values already in this child that are zero or null
        // in the source are kept.
        Positive.MergeFrom(other.Positive);
      }
      if (other.negative_ != null) {
        if (negative_ == null) {
          negative_ = new global::QTFL.Tuning.EepromParameter();
        }
        Negative.MergeFrom(other.Negative);
      }
      if (other.pulserVoltParam_ != null) {
        if (pulserVoltParam_ == null) {
          pulserVoltParam_ = new global::QTFL.Tuning.EepromPulserVoltParam();
        }
        PulserVoltParam.MergeFrom(other.PulserVoltParam);
      }
      if (other.negaPosi_ != null) {
        if (negaPosi_ == null) {
          negaPosi_ = new global::QTFL.Tuning.EepromMassShiftParam();
        }
        NegaPosi.MergeFrom(other.NegaPosi);
      }
      if (other.posiNega_ != null) {
        if (posiNega_ == null) {
          posiNega_ = new global::QTFL.Tuning.EepromMassShiftParam();
        }
        PosiNega.MergeFrom(other.PosiNega);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // Children are created lazily on parse. If the field appears twice, the second
            // occurrence merges into the instance built by the first instead of replacing it.
            if (positive_ == null) {
              positive_ = new global::QTFL.Tuning.EepromParameter();
            }
            // ReadMessage reads the length prefix, limits the stream to that many bytes, runs the
            // child's MergeFrom and then restores the limit. This is why the child's loop stops at
            // its own end.
            input.ReadMessage(positive_);
            break;
          }
          case 162: {
            if (negative_ == null) {
              negative_ = new global::QTFL.Tuning.EepromParameter();
            }
            input.ReadMessage(negative_);
            break;
          }
          case 242: {
            if (pulserVoltParam_ == null) {
              pulserVoltParam_ = new global::QTFL.Tuning.EepromPulserVoltParam();
            }
            input.ReadMessage(pulserVoltParam_);
            break;
          }
          // 322 is field 40 with wire type 2. Case 402 below is field 50.
          case 322: {
            if (negaPosi_ == null) {
              negaPosi_ = new global::QTFL.Tuning.EepromMassShiftParam();
            }
            input.ReadMessage(negaPosi_);
            break;
          }
          case 402: {
            if (posiNega_ == null) {
              posiNega_ = new global::QTFL.Tuning.EepromMassShiftParam();
            }
            input.ReadMessage(posiNega_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The top-level setting: three child messages under fields 10, 20 and 30, plus a bool at field
  /// 40 that counts as absent when false.
  /// </summary>
  public sealed class InstrumentSetting : pb::IMessage<InstrumentSetting> {
    private static readonly pb::MessageParser<InstrumentSetting> _parser = new pb::MessageParser<InstrumentSetting>(() => new InstrumentSetting());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<InstrumentSetting> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 40 in the shared descriptor list.
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InstrumentSetting() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InstrumentSetting(InstrumentSetting other) : this() {
      // Children are cloned as in EepromParameterSet. The bool is copied directly.
      TuningExtendedParam = other.tuningExtendedParam_ != null ? other.TuningExtendedParam.Clone() : null;
      DigitizerParam = other.digitizerParam_ != null ? other.DigitizerParam.Clone() : null;
      EepromParam = other.eepromParam_ != null ? other.EepromParam.Clone() : null;
      sweeperSw_ = other.sweeperSw_;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public InstrumentSetting Clone() {
      return new InstrumentSetting(this);
    }

    /// <summary>Field number for the "tuning_extended_param" field.</summary>
    public const int TuningExtendedParamFieldNumber = 10;
    private global::QTFL.Tuning.ExtendedParam tuningExtendedParam_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.ExtendedParam TuningExtendedParam {
      get { return tuningExtendedParam_; }
      set {
        tuningExtendedParam_ = value;
      }
    }

    /// <summary>Field number for the "digitizer_param" field.</summary>
    public const int DigitizerParamFieldNumber = 20;
    private global::QTFL.Tuning.DigitizerSetting digitizerParam_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.DigitizerSetting DigitizerParam {
      get { return digitizerParam_; }
      set {
        digitizerParam_ = value;
      }
    }

    /// <summary>Field number for the "eeprom_param" field.</summary>
    public const int EepromParamFieldNumber = 30;
    private global::QTFL.Tuning.EepromParameterSet eepromParam_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::QTFL.Tuning.EepromParameterSet EepromParam {
      get { return eepromParam_; }
      set {
        eepromParam_ = value;
      }
    }

    /// <summary>Field number for the "sweeper_sw" field.</summary>
    public const int SweeperSwFieldNumber = 40;
    /// <summary>
    /// false is the default and is never written. A parsed message with no field 40 reads back as
    /// false.
    /// </summary>
    private bool sweeperSw_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool SweeperSw {
      get { return sweeperSw_; }
      set {
        sweeperSw_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as InstrumentSetting);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(InstrumentSetting other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(TuningExtendedParam, other.TuningExtendedParam)) return false;
      if (!object.Equals(DigitizerParam, other.DigitizerParam)) return false;
      if (!object.Equals(EepromParam, other.EepromParam)) return false;
      // The bool is compared alongside the deep comparison of the three children.
      if (SweeperSw != other.SweeperSw) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (tuningExtendedParam_ != null) hash ^= TuningExtendedParam.GetHashCode();
      if (digitizerParam_ != null) hash ^= DigitizerParam.GetHashCode();
      if (eepromParam_ != null) hash ^= EepromParam.GetHashCode();
      // A true value contributes to the hash; false leaves it unchanged.
      if (SweeperSw != false) hash ^= SweeperSw.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (tuningExtendedParam_ != null) {
        // The tags match EepromParameterSet for the first three fields, because the field numbers
        // and the wire type are the same.
        output.WriteRawTag(82);
        output.WriteMessage(TuningExtendedParam);
      }
      if (digitizerParam_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(DigitizerParam);
      }
      if (eepromParam_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(EepromParam);
      }
      if (SweeperSw != false) {
        // Field 40 with the varint wire type gives tag 320, written as 192 then 2.
        output.WriteRawTag(192, 2);
        output.WriteBool(SweeperSw);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (tuningExtendedParam_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TuningExtendedParam);
      }
      if (digitizerParam_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DigitizerParam);
      }
      if (eepromParam_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EepromParam);
      }
      if (SweeperSw != false) {
        // Two tag bytes plus one byte for the encoded true. A false value adds nothing.
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(InstrumentSetting other) {
      if (other == null) {
        return;
      }
      if (other.tuningExtendedParam_ != null) {
        if (tuningExtendedParam_ == null) {
          tuningExtendedParam_ = new global::QTFL.Tuning.ExtendedParam();
        }
        // The merge recurses into the existing or newly created child. The child's own MergeFrom
        // decides which of its fields are copied.
        TuningExtendedParam.MergeFrom(other.TuningExtendedParam);
      }
      if (other.digitizerParam_ != null) {
        if (digitizerParam_ == null) {
          digitizerParam_ = new global::QTFL.Tuning.DigitizerSetting();
        }
        DigitizerParam.MergeFrom(other.DigitizerParam);
      }
      if (other.eepromParam_ != null) {
        if (eepromParam_ == null) {
          eepromParam_ = new global::QTFL.Tuning.EepromParameterSet();
        }
        EepromParam.MergeFrom(other.EepromParam);
      }
      // A merge can set SweeperSw to true but never back to false.
      if (other.SweeperSw != false) {
        SweeperSw = other.SweeperSw;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (tuningExtendedParam_ == null) {
              tuningExtendedParam_ = new global::QTFL.Tuning.ExtendedParam();
            }
            input.ReadMessage(tuningExtendedParam_);
            break;
          }
          case 162: {
            if (digitizerParam_ == null) {
              digitizerParam_ = new global::QTFL.Tuning.DigitizerSetting();
            }
            input.ReadMessage(digitizerParam_);
            break;
          }
          case 242: {
            if (eepromParam_ == null) {
              eepromParam_ = new global::QTFL.Tuning.EepromParameterSet();
            }
            input.ReadMessage(eepromParam_);
            break;
          }
          // 320 is the decoded form of the bytes 192, 2 that WriteTo emits for this field.
          case 320: {
            SweeperSw = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
