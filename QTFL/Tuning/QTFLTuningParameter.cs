/*
 * Defines three protobuf message classes for tuning settings. TargetCondition holds eleven
 * switches and values, TargetConditionSet pairs two execution flags with an optional nested
 * TargetCondition, and DisplaySetting holds six display values. Each class keeps one private field
 * per protobuf field and exposes it through a plain property. Each class implements copy
 * construction and Clone, field-wise Equals and GetHashCode, WriteTo with a matching
 * CalculateSize, and two MergeFrom overloads, one from another instance and one from an encoded
 * stream. A field at its default value is skipped by hashing, writing, sizing and merging alike,
 * so those four methods must change together when a field is added or its default changes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {
  /// <summary>
  /// tuning target
  /// </summary>
  public sealed class TargetCondition : pb::IMessage<TargetCondition>
  {
    /// <summary>
    /// Shared, stateless parser. Its factory gives MessageParser a fresh empty TargetCondition for
    /// each parse, and that instance is then filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<TargetCondition> _parser = new pb::MessageParser<TargetCondition>(() => new TargetCondition());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<TargetCondition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the reflection class's message list.
      // The index must match this message's place in that list, or reflection and the JSON output
      // of ToString would describe the wrong message.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface member forwards to the static descriptor, so code holding only an IMessage
      // sees the same descriptor as code using the class directly.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TargetCondition() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TargetCondition(TargetCondition other) : this() {
      // Every field is a bool, double, uint or enum, so each assignment copies the value and the
      // new instance shares no state with the source.
      q1SensSw_ = other.q1SensSw_;
      q1ResSw_ = other.q1ResSw_;
      q1CalSw_ = other.q1CalSw_;
      tofTuningSw_ = other.tofTuningSw_;
      tofCalSw_ = other.tofCalSw_;
      detTuningSw_ = other.detTuningSw_;
      useDryingGas_ = other.useDryingGas_;
      halfWidthOfSpectralPeak_ = other.halfWidthOfSpectralPeak_;
      collisionGas1KPa_ = other.collisionGas1KPa_;
      cdsSampleValvePosition_ = other.cdsSampleValvePosition_;
      temperatureMode_ = other.temperatureMode_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TargetCondition Clone() {
      // Returns an independent copy made by the copy constructor; changing the copy leaves this
      // instance untouched.
      return new TargetCondition(this);
    }

    /// <summary>Field number for the "q1SensSw" field.</summary>
    public const int Q1SensSwFieldNumber = 10;
    /// <summary>
    /// Stored as field 10. False is its default and is treated as unset by Equals-free paths: it is
    /// not hashed, written, sized or merged.
    /// </summary>
    private bool q1SensSw_;
    /// <summary>
    /// Q1 sensitivity
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Q1SensSw {
      get { return q1SensSw_; }
      set {
        q1SensSw_ = value;
      }
    }

    /// <summary>Field number for the "q1ResSw" field.</summary>
    public const int Q1ResSwFieldNumber = 20;
    private bool q1ResSw_;
    /// <summary>
    /// Q1 resolution
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Q1ResSw {
      get { return q1ResSw_; }
      set {
        q1ResSw_ = value;
      }
    }

    /// <summary>Field number for the "q1CalSw" field.</summary>
    public const int Q1CalSwFieldNumber = 30;
    private bool q1CalSw_;
    /// <summary>
    /// Q1 calibration
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Q1CalSw {
      get { return q1CalSw_; }
      set {
        q1CalSw_ = value;
      }
    }

    /// <summary>Field number for the "tofTuningSw" field.</summary>
    public const int TofTuningSwFieldNumber = 40;
    private bool tofTuningSw_;
    /// <summary>
    /// TOF tuning
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool TofTuningSw {
      get { return tofTuningSw_; }
      set {
        tofTuningSw_ = value;
      }
    }

    /// <summary>Field number for the "tofCalSw" field.</summary>
    public const int TofCalSwFieldNumber = 50;
    private bool tofCalSw_;
    /// <summary>
    /// TOF calibration
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool TofCalSw {
      get { return tofCalSw_; }
      set {
        tofCalSw_ = value;
      }
    }

    /// <summary>Field number for the "detTuningSw" field.</summary>
    public const int DetTuningSwFieldNumber = 55;
    private bool detTuningSw_;
    /// <summary>
    /// Detector tuning
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool DetTuningSw {
      get { return detTuningSw_; }
      set {
        detTuningSw_ = value;
      }
    }

    /// <summary>Field number for the "useDryingGas" field.</summary>
    public const int UseDryingGasFieldNumber = 60;
    private bool useDryingGas_;
    /// <summary>
    /// use drying gas
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool UseDryingGas {
      get { return useDryingGas_; }
      set {
        useDryingGas_ = value;
      }
    }

    /// <summary>Field number for the "halfWidthOfSpectralPeak" field.</summary>
    public const int HalfWidthOfSpectralPeakFieldNumber = 70;
    /// <summary>
    /// Checked against exactly 0D before writing, hashing or merging. Since -0.0 == 0D is true in
    /// C#, a negative zero is also skipped and reads back as plain 0.
    /// </summary>
    private double halfWidthOfSpectralPeak_;
    /// <summary>
    /// [da]default:0.0
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double HalfWidthOfSpectralPeak {
      get { return halfWidthOfSpectralPeak_; }
      set {
        halfWidthOfSpectralPeak_ = value;
      }
    }

    /// <summary>Field number for the "collisionGas1KPa" field.</summary>
    public const int CollisionGas1KPaFieldNumber = 80;
    /// <summary>
    /// Written as a varint, so its encoded size grows with the value: ComputeUInt32Size gives 1
    /// byte for values up to 127 and 5 bytes near the top of the uint range.
    /// </summary>
    private uint collisionGas1KPa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint CollisionGas1KPa {
      get { return collisionGas1KPa_; }
      set {
        collisionGas1KPa_ = value;
      }
    }

    /// <summary>Field number for the "cdsSampleValvePosition" field.</summary>
    public const int CdsSampleValvePositionFieldNumber = 90;
    /// <summary>
    /// CdsSampleValvePosInvalid is the unset value here. A position equal to it is never written,
    /// and a message without field 90 reads back as it.
    /// </summary>
    private global::QTFL.Tuning.CDSSampleValvePosition cdsSampleValvePosition_ = global::QTFL.Tuning.CDSSampleValvePosition.CdsSampleValvePosInvalid;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.CDSSampleValvePosition CdsSampleValvePosition {
      get { return cdsSampleValvePosition_; }
      set {
        cdsSampleValvePosition_ = value;
      }
    }

    /// <summary>Field number for the "temperatureMode" field.</summary>
    public const int TemperatureModeFieldNumber = 100;
    /// <summary>
    /// Recommended is the default and is never written. Setting it explicitly cannot be told
    /// apart from leaving it unset.
    /// </summary>
    private global::QTFL.Tuning.TuningTemperatureMode temperatureMode_ = global::QTFL.Tuning.TuningTemperatureMode.Recommended;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.TuningTemperatureMode TemperatureMode {
      get { return temperatureMode_; }
      set {
        temperatureMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The 'as' cast yields null for any object that is not a TargetCondition, and the typed
      // overload then returns false.
      return Equals(other as TargetCondition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(TargetCondition other) {
      // Null is checked first, then identity as a shortcut. After that each property is compared
      // by value in declaration order, stopping at the first difference.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Q1SensSw != other.Q1SensSw) return false;
      if (Q1ResSw != other.Q1ResSw) return false;
      if (Q1CalSw != other.Q1CalSw) return false;
      if (TofTuningSw != other.TofTuningSw) return false;
      if (TofCalSw != other.TofCalSw) return false;
      if (DetTuningSw != other.DetTuningSw) return false;
      if (UseDryingGas != other.UseDryingGas) return false;
      if (HalfWidthOfSpectralPeak != other.HalfWidthOfSpectralPeak) return false;
      if (CollisionGas1KPa != other.CollisionGas1KPa) return false;
      if (CdsSampleValvePosition != other.CdsSampleValvePosition) return false;
      if (TemperatureMode != other.TemperatureMode) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field only. For example, with only
      // Q1SensSw true the result is 1 ^ true.GetHashCode() = 1 ^ 1 = 0, and an all-default
      // instance hashes to 1.
      int hash = 1;
      if (Q1SensSw != false) hash ^= Q1SensSw.GetHashCode();
      if (Q1ResSw != false) hash ^= Q1ResSw.GetHashCode();
      if (Q1CalSw != false) hash ^= Q1CalSw.GetHashCode();
      if (TofTuningSw != false) hash ^= TofTuningSw.GetHashCode();
      if (TofCalSw != false) hash ^= TofCalSw.GetHashCode();
      if (DetTuningSw != false) hash ^= DetTuningSw.GetHashCode();
      if (UseDryingGas != false) hash ^= UseDryingGas.GetHashCode();
      if (HalfWidthOfSpectralPeak != 0D) hash ^= HalfWidthOfSpectralPeak.GetHashCode();
      if (CollisionGas1KPa != 0) hash ^= CollisionGas1KPa.GetHashCode();
      if (CdsSampleValvePosition != global::QTFL.Tuning.CDSSampleValvePosition.CdsSampleValvePosInvalid) hash ^= CdsSampleValvePosition.GetHashCode();
      if (TemperatureMode != global::QTFL.Tuning.TuningTemperatureMode.Recommended) hash ^= TemperatureMode.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, which finds field
      // names through Descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, each as a precomputed tag followed by its
      // value. The tag is the field number shifted left three bits plus the wire type, written as
      // a varint: field 10 as a varint gives 10 << 3 = 80, which fits in one byte.
      if (Q1SensSw != false) {
        output.WriteRawTag(80);
        output.WriteBool(Q1SensSw);
      }
      if (Q1ResSw != false) {
        // Field 20 gives 20 << 3 = 160, which needs two varint bytes: the low seven bits (32) with
        // the continuation bit set make 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(Q1ResSw);
      }
      if (Q1CalSw != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(Q1CalSw);
      }
      if (TofTuningSw != false) {
        output.WriteRawTag(192, 2);
        output.WriteBool(TofTuningSw);
      }
      if (TofCalSw != false) {
        // Field 50 gives tag 400, encoded as 144, 3. Field 55 gives 440 (184, 3), and field 60
        // gives 480 (224, 3).
        output.WriteRawTag(144, 3);
        output.WriteBool(TofCalSw);
      }
      if (DetTuningSw != false) {
        output.WriteRawTag(184, 3);
        output.WriteBool(DetTuningSw);
      }
      if (UseDryingGas != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(UseDryingGas);
      }
      if (HalfWidthOfSpectralPeak != 0D) {
        // A double uses wire type 1, a fixed 64-bit value: 70 << 3 | 1 = 561, encoded as 177, 4
        // and followed by exactly 8 bytes.
        output.WriteRawTag(177, 4);
        output.WriteDouble(HalfWidthOfSpectralPeak);
      }
      if (CollisionGas1KPa != 0) {
        // Field 80 as a varint is 640, which encodes as 128, 5 because its low seven bits are all
        // zero.
        output.WriteRawTag(128, 5);
        output.WriteUInt32(CollisionGas1KPa);
      }
      if (CdsSampleValvePosition != global::QTFL.Tuning.CDSSampleValvePosition.CdsSampleValvePosInvalid) {
        output.WriteRawTag(208, 5);
        // Field 90 gives tag 720, encoded as 208, 5. The enum is written as its underlying int
        // value in varint form.
        output.WriteEnum((int) CdsSampleValvePosition);
      }
      if (TemperatureMode != global::QTFL.Tuning.TuningTemperatureMode.Recommended) {
        // Field 100 gives 100 << 3 = 800, encoded as 160, 6.
        output.WriteRawTag(160, 6);
        output.WriteEnum((int) TemperatureMode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, with the same fields under the same conditions, counting tag
      // bytes plus value bytes. The library relies on this count, for instance when
      // TargetConditionSet writes this message behind a length prefix.
      int size = 0;
      if (Q1SensSw != false) {
        // Field 10's tag fits in one byte and a bool takes one, so 2 bytes in all.
        size += 1 + 1;
      }
      if (Q1ResSw != false) {
        // Tags for field numbers 16 and above need two bytes here, so 2 for the tag plus 1 for the
        // bool.
        size += 2 + 1;
      }
      if (Q1CalSw != false) {
        size += 2 + 1;
      }
      if (TofTuningSw != false) {
        size += 2 + 1;
      }
      if (TofCalSw != false) {
        size += 2 + 1;
      }
      if (DetTuningSw != false) {
        size += 2 + 1;
      }
      if (UseDryingGas != false) {
        size += 2 + 1;
      }
      if (HalfWidthOfSpectralPeak != 0D) {
        // Two tag bytes plus the fixed 8-byte double.
        size += 2 + 8;
      }
      if (CollisionGas1KPa != 0) {
        // For example, a value of 300 needs two varint bytes, giving 4 bytes in total with the
        // tag.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CollisionGas1KPa);
      }
      if (CdsSampleValvePosition != global::QTFL.Tuning.CDSSampleValvePosition.CdsSampleValvePosInvalid) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CdsSampleValvePosition);
      }
      if (TemperatureMode != global::QTFL.Tuning.TuningTemperatureMode.Recommended) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TemperatureMode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(TargetCondition other) {
      // A null source leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values are copied. A field the source leaves at false, 0 or its default
      // enum member keeps this instance's current value.
      if (other.Q1SensSw != false) {
        Q1SensSw = other.Q1SensSw;
      }
      if (other.Q1ResSw != false) {
        Q1ResSw = other.Q1ResSw;
      }
      if (other.Q1CalSw != false) {
        Q1CalSw = other.Q1CalSw;
      }
      if (other.TofTuningSw != false) {
        TofTuningSw = other.TofTuningSw;
      }
      if (other.TofCalSw != false) {
        TofCalSw = other.TofCalSw;
      }
      if (other.DetTuningSw != false) {
        DetTuningSw = other.DetTuningSw;
      }
      if (other.UseDryingGas != false) {
        UseDryingGas = other.UseDryingGas;
      }
      if (other.HalfWidthOfSpectralPeak != 0D) {
        HalfWidthOfSpectralPeak = other.HalfWidthOfSpectralPeak;
      }
      if (other.CollisionGas1KPa != 0) {
        CollisionGas1KPa = other.CollisionGas1KPa;
      }
      if (other.CdsSampleValvePosition != global::QTFL.Tuning.CDSSampleValvePosition.CdsSampleValvePosInvalid) {
        CdsSampleValvePosition = other.CdsSampleValvePosition;
      }
      if (other.TemperatureMode != global::QTFL.Tuning.TuningTemperatureMode.Recommended) {
        TemperatureMode = other.TemperatureMode;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0, which marks the end of the input, or of the length
      // limit when this message is nested. Fields may arrive in any order, and a later occurrence
      // of the same field overwrites an earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag, including a known field number sent with a different wire type, is
            // skipped and not stored by this class.
            input.SkipLastField();
            break;
          case 80: {
            Q1SensSw = input.ReadBool();
            break;
          }
          // The switch matches the whole tag value, not its encoded bytes: 160 here is the same
          // tag that WriteTo emits as the bytes 160, 1.
          case 160: {
            Q1ResSw = input.ReadBool();
            break;
          }
          case 240: {
            Q1CalSw = input.ReadBool();
            break;
          }
          // 320 is field 40 with the varint wire type. The field numbers step by ten, except
          // detTuningSw at 55 (tag 440), which sits between 50 and 60.
          case 320: {
            TofTuningSw = input.ReadBool();
            break;
          }
          case 400: {
            TofCalSw = input.ReadBool();
            break;
          }
          case 440: {
            DetTuningSw = input.ReadBool();
            break;
          }
          case 480: {
            UseDryingGas = input.ReadBool();
            break;
          }
          // 561 is field 70 with wire type 1, so a double arriving under any other wire type falls
          // through to the default case.
          case 561: {
            HalfWidthOfSpectralPeak = input.ReadDouble();
            break;
          }
          case 640: {
            CollisionGas1KPa = input.ReadUInt32();
            break;
          }
          case 720: {
            // The raw int is cast straight to the enum and stored in the backing field, so a
            // number with no matching member is kept as it is.
            cdsSampleValvePosition_ = (global::QTFL.Tuning.CDSSampleValvePosition) input.ReadEnum();
            break;
          }
          case 800: {
            temperatureMode_ = (global::QTFL.Tuning.TuningTemperatureMode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Target conditions with execution instructions
  /// </summary>
  public sealed class TargetConditionSet : pb::IMessage<TargetConditionSet>
  {
    /// <summary>
    /// Shared parser that creates an empty TargetConditionSet for each parse.
    /// </summary>
    private static readonly pb::MessageParser<TargetConditionSet> _parser = new pb::MessageParser<TargetConditionSet>(() => new TargetConditionSet());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<TargetConditionSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 23 in the same descriptor list. TargetCondition uses 22 and DisplaySetting uses 24.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TargetConditionSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TargetConditionSet(TargetConditionSet other) : this() {
      // The two flags are copied by value, but the nested TargetCondition is cloned, so the copy
      // owns its own instance. A null nested message stays null.
      executePositive_ = other.executePositive_;
      executeNegative_ = other.executeNegative_;
      TargetCondition = other.targetCondition_ != null ? other.TargetCondition.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TargetConditionSet Clone() {
      return new TargetConditionSet(this);
    }

    /// <summary>Field number for the "executePositive" field.</summary>
    public const int ExecutePositiveFieldNumber = 10;
    private bool executePositive_;
    /// <summary>
    /// execute tuning for target condition if true
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ExecutePositive {
      get { return executePositive_; }
      set {
        executePositive_ = value;
      }
    }

    /// <summary>Field number for the "executeNegative" field.</summary>
    public const int ExecuteNegativeFieldNumber = 20;
    private bool executeNegative_;
    /// <summary>
    ///   execute tuning for opposite of target condition if true
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ExecuteNegative {
      get { return executeNegative_; }
      set {
        executeNegative_ = value;
      }
    }

    /// <summary>Field number for the "targetCondition" field.</summary>
    public const int TargetConditionFieldNumber = 30;
    /// <summary>
    /// Null means the nested message is absent. It is then neither written, sized nor hashed, and
    /// Equals treats two nulls as equal.
    /// </summary>
    private global::QTFL.Tuning.TargetCondition targetCondition_;
    /// <summary>
    ///   target conditions for tuning
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.TargetCondition TargetCondition {
      get { return targetCondition_; }
      set {
        // The setter stores the reference as given, so the assigned instance stays shared with the
        // caller and later changes to it show up here.
        targetCondition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as TargetConditionSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(TargetConditionSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ExecutePositive != other.ExecutePositive) return false;
      if (ExecuteNegative != other.ExecuteNegative) return false;
      // object.Equals handles null on either side and otherwise calls TargetCondition.Equals, so
      // the nested fields are compared by value, not by reference.
      if (!object.Equals(TargetCondition, other.TargetCondition)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Same scheme as TargetCondition. The nested message's own hash is folded in only when it is
      // present.
      int hash = 1;
      if (ExecutePositive != false) hash ^= ExecutePositive.GetHashCode();
      if (ExecuteNegative != false) hash ^= ExecuteNegative.GetHashCode();
      if (targetCondition_ != null) hash ^= TargetCondition.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // The two flags use the same tags as TargetCondition's first two fields: 80, and 160, 1.
      if (ExecutePositive != false) {
        output.WriteRawTag(80);
        output.WriteBool(ExecutePositive);
      }
      if (ExecuteNegative != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(ExecuteNegative);
      }
      if (targetCondition_ != null) {
        // Field 30 with wire type 2 (length-delimited) gives 30 << 3 | 2 = 242, encoded as 242, 1.
        // WriteMessage then writes the nested size followed by its bytes.
        output.WriteRawTag(242, 1);
        output.WriteMessage(TargetCondition);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ExecutePositive != false) {
        size += 1 + 1;
      }
      if (ExecuteNegative != false) {
        size += 2 + 1;
      }
      if (targetCondition_ != null) {
        // ComputeMessageSize counts the nested length prefix plus the nested CalculateSize. An
        // empty but non-null TargetCondition still adds 3 bytes: 2 for the tag and 1 for a zero
        // length.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TargetCondition);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(TargetConditionSet other) {
      if (other == null) {
        return;
      }
      if (other.ExecutePositive != false) {
        ExecutePositive = other.ExecutePositive;
      }
      if (other.ExecuteNegative != false) {
        ExecuteNegative = other.ExecuteNegative;
      }
      // Nested messages merge recursively rather than being replaced. A missing target is first
      // created empty, and then the source's non-default fields are copied into it, so fields the
      // source leaves at default keep their existing values here.
      if (other.targetCondition_ != null) {
        if (targetCondition_ == null) {
          TargetCondition = new global::QTFL.Tuning.TargetCondition();
        }
        TargetCondition.MergeFrom(other.TargetCondition);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            ExecutePositive = input.ReadBool();
            break;
          }
          case 160: {
            ExecuteNegative = input.ReadBool();
            break;
          }
          case 242: {
            // The same merge rule applies on the wire: a second occurrence of field 30 merges into
            // the instance created by the first rather than replacing it.
            if (targetCondition_ == null) {
              TargetCondition = new global::QTFL.Tuning.TargetCondition();
            }
            // ReadMessage reads the length prefix and limits reading to that many bytes. The
            // nested MergeFrom loop therefore stops at the end of the nested data and returns
            // control to this loop.
            input.ReadMessage(targetCondition_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// display setting when tuning mode
  /// </summary>
  public sealed class DisplaySetting : pb::IMessage<DisplaySetting>
  {
    /// <summary>
    /// Shared parser that creates an empty DisplaySetting for each parse.
    /// </summary>
    private static readonly pb::MessageParser<DisplaySetting> _parser = new pb::MessageParser<DisplaySetting>(() => new DisplaySetting());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DisplaySetting> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DisplaySetting() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DisplaySetting(DisplaySetting other) : this() {
      // All six fields are enums, a bool or a uint, so this copy is complete and shares nothing
      // with the source.
      scanMode_ = other.scanMode_;
      dispMode_ = other.dispMode_;
      polarity_ = other.polarity_;
      isIonAccumOn_ = other.isIonAccumOn_;
      pulseFreq_ = other.pulseFreq_;
      profileMag_ = other.profileMag_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DisplaySetting Clone() {
      return new DisplaySetting(this);
    }

    /// <summary>Field number for the "scanMode" field.</summary>
    public const int ScanModeFieldNumber = 10;
    /// <summary>
    /// Q1Scan is the default member. It is never written, and a message without field 10
    /// reads back as this mode.
    /// </summary>
    private global::QTFL.Tuning.ScanMode scanMode_ = global::QTFL.Tuning.ScanMode.Q1Scan;
    /// <summary>
    /// ScanMode
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.ScanMode ScanMode {
      get { return scanMode_; }
      set {
        scanMode_ = value;
      }
    }

    /// <summary>Field number for the "dispMode" field.</summary>
    public const int DispModeFieldNumber = 20;
    /// <summary>
    /// Peakmonitor is the unset value for this field. In the same way, Posi is unset for Polarity
    /// and _8Khz is unset for PulseFreq, and each serialization method below checks against these
    /// members.
    /// </summary>
    private global::QTFL.Tuning.DisplayMode dispMode_ = global::QTFL.Tuning.DisplayMode.Peakmonitor;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.DisplayMode DispMode {
      get { return dispMode_; }
      set {
        dispMode_ = value;
      }
    }

    /// <summary>Field number for the "polarity" field.</summary>
    public const int PolarityFieldNumber = 40;
    /// <summary>
    /// This enum comes from the outer QTFL namespace, unlike the other enums in this class, which
    /// live in QTFL.Tuning.
    /// </summary>
    private global::QTFL.Polarity polarity_ = global::QTFL.Polarity.Posi;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Polarity Polarity {
      get { return polarity_; }
      set {
        polarity_ = value;
      }
    }

    /// <summary>Field number for the "isIonAccumOn" field.</summary>
    public const int IsIonAccumOnFieldNumber = 50;
    private bool isIonAccumOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsIonAccumOn {
      get { return isIonAccumOn_; }
      set {
        isIonAccumOn_ = value;
      }
    }

    /// <summary>Field number for the "pulseFreq" field.</summary>
    public const int PulseFreqFieldNumber = 60;
    /// <summary>
    /// The default _8Khz is never written, so a stream that omits field 60 reads back as this
    /// frequency.
    /// </summary>
    private global::QTFL.Tuning.TofPulseFrequency pulseFreq_ = global::QTFL.Tuning.TofPulseFrequency._8Khz;
    /// <summary>
    ///   extraction pulse frequency
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.Tuning.TofPulseFrequency PulseFreq {
      get { return pulseFreq_; }
      set {
        pulseFreq_ = value;
      }
    }

    /// <summary>Field number for the "profileMag" field.</summary>
    public const int ProfileMagFieldNumber = 70;
    /// <summary>
    /// 0 is its unset value. Any nonzero magnification is written as a varint under field 70.
    /// </summary>
    private uint profileMag_;
    /// <summary>
    ///   Profile magnification
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ProfileMag {
      get { return profileMag_; }
      set {
        profileMag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not a DisplaySetting becomes null here and so compares unequal.
      return Equals(other as DisplaySetting);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DisplaySetting other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScanMode != other.ScanMode) return false;
      if (DispMode != other.DispMode) return false;
      if (Polarity != other.Polarity) return false;
      if (IsIonAccumOn != other.IsIonAccumOn) return false;
      if (PulseFreq != other.PulseFreq) return false;
      if (ProfileMag != other.ProfileMag) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Only non-default fields are mixed in, as in TargetCondition, so an instance with every
      // field at its default hashes to 1.
      int hash = 1;
      if (ScanMode != global::QTFL.Tuning.ScanMode.Q1Scan) hash ^= ScanMode.GetHashCode();
      if (DispMode != global::QTFL.Tuning.DisplayMode.Peakmonitor) hash ^= DispMode.GetHashCode();
      if (Polarity != global::QTFL.Polarity.Posi) hash ^= Polarity.GetHashCode();
      if (IsIonAccumOn != false) hash ^= IsIonAccumOn.GetHashCode();
      if (PulseFreq != global::QTFL.Tuning.TofPulseFrequency._8Khz) hash ^= PulseFreq.GetHashCode();
      if (ProfileMag != 0) hash ^= ProfileMag.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags follow field numbers 10, 20, 40, 50, 60 and 70. Polarity at field 40 gives 40 << 3 =
      // 320, encoded as 192, 2.
      if (ScanMode != global::QTFL.Tuning.ScanMode.Q1Scan) {
        output.WriteRawTag(80);
        output.WriteEnum((int) ScanMode);
      }
      if (DispMode != global::QTFL.Tuning.DisplayMode.Peakmonitor) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) DispMode);
      }
      if (Polarity != global::QTFL.Polarity.Posi) {
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) Polarity);
      }
      if (IsIonAccumOn != false) {
        output.WriteRawTag(144, 3);
        output.WriteBool(IsIonAccumOn);
      }
      if (PulseFreq != global::QTFL.Tuning.TofPulseFrequency._8Khz) {
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) PulseFreq);
      }
      if (ProfileMag != 0) {
        // Field 70 as a varint gives 70 << 3 = 560, encoded as 176, 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(ProfileMag);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ScanMode != global::QTFL.Tuning.ScanMode.Q1Scan) {
        // Field 10's tag is one byte, so this is the only entry here counted with 1 instead of 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ScanMode);
      }
      if (DispMode != global::QTFL.Tuning.DisplayMode.Peakmonitor) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DispMode);
      }
      if (Polarity != global::QTFL.Polarity.Posi) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Polarity);
      }
      if (IsIonAccumOn != false) {
        // Two tag bytes plus one byte for the bool value.
        size += 2 + 1;
      }
      if (PulseFreq != global::QTFL.Tuning.TofPulseFrequency._8Khz) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PulseFreq);
      }
      if (ProfileMag != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProfileMag);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DisplaySetting other) {
      if (other == null) {
        return;
      }
      // As in TargetCondition, default values are never copied. A merge cannot switch a set field
      // back to Q1Scan, Peakmonitor, Posi, false, _8Khz or 0.
      if (other.ScanMode != global::QTFL.Tuning.ScanMode.Q1Scan) {
        ScanMode = other.ScanMode;
      }
      if (other.DispMode != global::QTFL.Tuning.DisplayMode.Peakmonitor) {
        DispMode = other.DispMode;
      }
      if (other.Polarity != global::QTFL.Polarity.Posi) {
        Polarity = other.Polarity;
      }
      if (other.IsIonAccumOn != false) {
        IsIonAccumOn = other.IsIonAccumOn;
      }
      if (other.PulseFreq != global::QTFL.Tuning.TofPulseFrequency._8Khz) {
        PulseFreq = other.PulseFreq;
      }
      if (other.ProfileMag != 0) {
        ProfileMag = other.ProfileMag;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Enum values read here go straight into the backing fields with a cast, keeping
            // numbers that have no named member. IsIonAccumOn and ProfileMag go through their
            // setters, which do the same plain assignment.
            scanMode_ = (global::QTFL.Tuning.ScanMode) input.ReadEnum();
            break;
          }
          case 160: {
            dispMode_ = (global::QTFL.Tuning.DisplayMode) input.ReadEnum();
            break;
          }
          case 320: {
            polarity_ = (global::QTFL.Polarity) input.ReadEnum();
            break;
          }
          case 400: {
            IsIonAccumOn = input.ReadBool();
            break;
          }
          case 480: {
            pulseFreq_ = (global::QTFL.Tuning.TofPulseFrequency) input.ReadEnum();
            break;
          }
          // 560 is field 70 with the varint wire type, matching the bytes 176, 4 written by
          // WriteTo.
          case 560: {
            ProfileMag = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
