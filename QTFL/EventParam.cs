/*
 * Defines EventParam, a Google.Protobuf message holding one event's settings, plus two nested
 * messages, CollisionEnergy and AnalogOutput, that it embeds. Data enters through
 * MergeFrom(CodedInputStream), which the static Parser drives after building an empty instance, or
 * through MergeFrom(EventParam) and the copy constructor. It leaves through WriteTo, whose byte
 * count CalculateSize must predict exactly. Plain fields count as present only when non-default,
 * while each oneof gives its scalar or message explicit presence through a private object slot
 * paired with a case enum. Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom
 * overloads all apply these presence rules field by field, so a field added to one of them has to
 * be added to all.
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
  /// QTFL.EventParam
  /// </summary>
  public sealed class EventParam : pb::IMessage<EventParam> {
    /// <summary>
    /// A single shared parser. Its factory lambda supplies the fresh empty EventParam that
    /// Parser.ParseFrom then fills by calling MergeFrom(CodedInputStream), so parsing always starts
    /// from an all-default state.
    /// </summary>
    private static readonly pb::MessageParser<EventParam> _parser = new pb::MessageParser<EventParam>(() => new EventParam());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EventParam> Parser => _parser;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The lookup is by position in QTFLParametersReflection's message list. Reflection-based
      // code such as JsonFormatter gets the right field metadata only while EventParam sits at
      // that index.
      get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage implementation that forwards to the static Descriptor, so instance and
      // type lookups return the same descriptor object.
      get { return Descriptor; }
    }

    /// <summary>
    /// Every field starts at its default, every oneof case is None, both sub-message fields are
    /// null and the repeated list is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParam() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Scalars, enums and ByteStrings are assigned directly;
    /// ByteString is immutable, so the two events can hold one instance without either seeing the
    /// other's changes. Nested messages and the repeated list are cloned, so later edits to the
    /// copy do not reach the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParam(EventParam other) : this() {
      keyID_ = other.keyID_;
      chID_ = other.chID_;
      polarityPositive_ = other.polarityPositive_;
      acqMode_ = other.acqMode_;
      analysisStartTime_ = other.analysisStartTime_;
      analysisEndTime_ = other.analysisEndTime_;
      precursorMz_ = other.precursorMz_;
      productMz_ = other.productMz_;
      startMz_ = other.startMz_;
      endMz_ = other.endMz_;
      compoundName_ = other.compoundName_;
      // Goes through the property, so a null source leaves the copy's collisionEnergy_ null, which
      // keeps the field absent on the wire.
      CollisionEnergy = other.collisionEnergy_ != null ? other.CollisionEnergy.Clone() : null;
      useIonAccumulate_ = other.useIonAccumulate_;
      eventTime_ = other.eventTime_;
      pulserInjectionTimes_ = other.pulserInjectionTimes_;
      saveProfile_ = other.saveProfile_;
      q1Resolution_ = other.q1Resolution_;
      dDAParentKeyID_ = other.dDAParentKeyID_;
      // RepeatedField.Clone gives the copy its own list. The field is readonly, so a constructor
      // like this one is the only place it can be assigned.
      dDAChildrenKeyID_ = other.dDAChildrenKeyID_.Clone();
      DdaConfig = other.ddaConfig_ != null ? other.DdaConfig.Clone() : null;
      useTuningForDLQarray_ = other.useTuningForDLQarray_;
      useTuningForQ1Prerod_ = other.useTuningForQ1Prerod_;
      // Each oneof is copied through its setter, which also sets the case, so an explicitly set 0
      // in the source stays marked as present in the copy. A source case of None runs no branch
      // and leaves the copy at None.
      switch (other.QTransmissionMzWidthNmzManualOptionalCase) {
        case QTransmissionMzWidthNmzManualOptionalOneofCase.QTransmissionMzWidthNmzManual:
          QTransmissionMzWidthNmzManual = other.QTransmissionMzWidthNmzManual;
          break;
      }

      switch (other.DLVoltageOptionCase) {
        case DLVoltageOptionOneofCase.DLVoltage:
          DLVoltage = other.DLVoltage;
          break;
      }

      switch (other.QarrayVoltageOptionCase) {
        case QarrayVoltageOptionOneofCase.QarrayVoltage:
          QarrayVoltage = other.QarrayVoltage;
          break;
      }

      switch (other.Q1PrerodVoltageOptionCase) {
        case Q1PrerodVoltageOptionOneofCase.Q1PrerodVoltage:
          Q1PrerodVoltage = other.Q1PrerodVoltage;
          break;
      }

      switch (other.MainProbeHVPositiveOptionCase) {
        case MainProbeHVPositiveOptionOneofCase.MainProbeHVPositive:
          MainProbeHVPositive = other.MainProbeHVPositive;
          break;
      }

      switch (other.MainProbeHVNegativeOptionCase) {
        case MainProbeHVNegativeOptionOneofCase.MainProbeHVNegative:
          MainProbeHVNegative = other.MainProbeHVNegative;
          break;
      }

      switch (other.MainNeedleHVPositiveOptionCase) {
        case MainNeedleHVPositiveOptionOneofCase.MainNeedleHVPositive:
          MainNeedleHVPositive = other.MainNeedleHVPositive;
          break;
      }

      switch (other.MainNeedleHVNegativeOptionCase) {
        case MainNeedleHVNegativeOptionOneofCase.MainNeedleHVNegative:
          MainNeedleHVNegative = other.MainNeedleHVNegative;
          break;
      }

      // NoiseExclusion is the only oneof here with two members. At most one branch runs, matching
      // whichever member the source last set.
      switch (other.NoiseExclusionCase) {
        case NoiseExclusionOneofCase.NoiseExclusionMode:
          NoiseExclusionMode = other.NoiseExclusionMode;
          break;
        case NoiseExclusionOneofCase.NoiseThresholdManual:
          NoiseThresholdManual = other.NoiseThresholdManual;
          break;
      }

      switch (other.AnalogOutputCh1OptionCase) {
        case AnalogOutputCh1OptionOneofCase.AnalogoutCh1:
          // Oneof messages are cloned here, whereas MergeFrom(EventParam) assigns the source's
          // AnalogOutput instance itself.
          AnalogoutCh1 = other.AnalogoutCh1.Clone();
          break;
      }

      switch (other.AnalogOutputCh2OptionCase) {
        case AnalogOutputCh2OptionOneofCase.AnalogoutCh2:
          AnalogoutCh2 = other.AnalogoutCh2.Clone();
          break;
      }

      switch (other.AnalogOutputCh3OptionCase) {
        case AnalogOutputCh3OptionOneofCase.AnalogoutCh3:
          AnalogoutCh3 = other.AnalogoutCh3.Clone();
          break;
      }

      switch (other.AnalogOutputCh4OptionCase) {
        case AnalogOutputCh4OptionOneofCase.AnalogoutCh4:
          AnalogoutCh4 = other.AnalogoutCh4.Clone();
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventParam Clone() {
      // Deep copy through the copy constructor. The result equals this instance under Equals but
      // shares no mutable sub-message or list with it.
      return new EventParam(this);
    }

    /// <summary>Field number for the "key_ID" field.</summary>
    public const int KeyIDFieldNumber = 10;
    /// <summary>
    /// Zero is the default. WriteTo and CalculateSize skip it and MergeFrom(EventParam) never
    /// copies it, so 0 cannot be told apart from unset.
    /// </summary>
    private uint keyID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint KeyID {
      get { return keyID_; }
      set {
        keyID_ = value;
      }
    }

    /// <summary>Field number for the "ch_ID" field.</summary>
    public const int ChIDFieldNumber = 15;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so the Length checks in WriteTo, CalculateSize
    /// and GetHashCode never meet a null. A zero-length value is not written.
    /// </summary>
    private pb::ByteString chID_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString ChID {
      get { return chID_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the never-null rule that
        // those Length checks depend on.
        chID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "polarity_positive" field.</summary>
    public const int PolarityPositiveFieldNumber = 20;
    /// <summary>
    /// false is the default and is never serialized. A true value costs a two-byte tag plus one
    /// byte.
    /// </summary>
    private bool polarityPositive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PolarityPositive {
      get { return polarityPositive_; }
      set {
        polarityPositive_ = value;
      }
    }

    /// <summary>Field number for the "acq_mode" field.</summary>
    public const int AcqModeFieldNumber = 30;
    /// <summary>
    /// AtypeNone is the default and is never written. An event explicitly set to AtypeNone serializes exactly
    /// like one never set.
    /// </summary>
    private global::QTFL.ACQ_MODE_QTFL acqMode_ = global::QTFL.ACQ_MODE_QTFL.AtypeNone;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.ACQ_MODE_QTFL AcqMode {
      get { return acqMode_; }
      set {
        acqMode_ = value;
      }
    }

    /// <summary>Field number for the "analysis_start_time" field.</summary>
    public const int AnalysisStartTimeFieldNumber = 40;
    /// <summary>
    /// Like the other uint fields, this is written as a varint only when nonzero. For example, 300
    /// takes two value bytes after its two-byte tag.
    /// </summary>
    private uint analysisStartTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AnalysisStartTime {
      get { return analysisStartTime_; }
      set {
        analysisStartTime_ = value;
      }
    }

    /// <summary>Field number for the "analysis_end_time" field.</summary>
    public const int AnalysisEndTimeFieldNumber = 50;
    private uint analysisEndTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AnalysisEndTime {
      get { return analysisEndTime_; }
      set {
        analysisEndTime_ = value;
      }
    }

    /// <summary>Field number for the "precursor_mz" field.</summary>
    public const int PrecursorMzFieldNumber = 60;
    /// <summary>
    /// Written with WriteInt64, a plain varint, so any negative value costs ten bytes while small
    /// positive values cost one or two.
    /// </summary>
    private long precursorMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PrecursorMz {
      get { return precursorMz_; }
      set {
        precursorMz_ = value;
      }
    }

    /// <summary>Field number for the "product_mz" field.</summary>
    public const int ProductMzFieldNumber = 70;
    private long productMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ProductMz {
      get { return productMz_; }
      set {
        productMz_ = value;
      }
    }

    /// <summary>Field number for the "start_mz" field.</summary>
    public const int StartMzFieldNumber = 80;
    private long startMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartMz {
      get { return startMz_; }
      set {
        startMz_ = value;
      }
    }

    /// <summary>Field number for the "end_mz" field.</summary>
    public const int EndMzFieldNumber = 90;
    private long endMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndMz {
      get { return endMz_; }
      set {
        endMz_ = value;
      }
    }

    /// <summary>Field number for the "compound_name" field.</summary>
    public const int CompoundNameFieldNumber = 100;
    /// <summary>
    /// Follows the same never-null, skip-when-empty rule as ChID, but field number 100 needs a
    /// two-byte tag.
    /// </summary>
    private pb::ByteString compoundName_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString CompoundName {
      get { return compoundName_; }
      set {
        compoundName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "collision_energy" field.</summary>
    public const int CollisionEnergyFieldNumber = 110;
    /// <summary>
    /// Null means absent: nothing is written and GetHashCode skips it. Unlike the ByteString
    /// setters, this property accepts null, which removes the field.
    /// </summary>
    private global::QTFL.EventParam.Types.CollisionEnergy collisionEnergy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.EventParam.Types.CollisionEnergy CollisionEnergy {
      get { return collisionEnergy_; }
      set {
        collisionEnergy_ = value;
      }
    }

    /// <summary>Field number for the "use_ion_accumulate" field.</summary>
    public const int UseIonAccumulateFieldNumber = 120;
    private bool useIonAccumulate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseIonAccumulate {
      get { return useIonAccumulate_; }
      set {
        useIonAccumulate_ = value;
      }
    }

    /// <summary>Field number for the "event_time" field.</summary>
    public const int EventTimeFieldNumber = 130;
    private uint eventTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventTime {
      get { return eventTime_; }
      set {
        eventTime_ = value;
      }
    }

    /// <summary>Field number for the "pulser_injection_times" field.</summary>
    public const int PulserInjectionTimesFieldNumber = 140;
    private uint pulserInjectionTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PulserInjectionTimes {
      get { return pulserInjectionTimes_; }
      set {
        pulserInjectionTimes_ = value;
      }
    }

    /// <summary>Field number for the "save_profile" field.</summary>
    public const int SaveProfileFieldNumber = 150;
    private bool saveProfile_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SaveProfile {
      get { return saveProfile_; }
      set {
        saveProfile_ = value;
      }
    }

    /// <summary>Field number for the "q1_resolution" field.</summary>
    public const int Q1ResolutionFieldNumber = 160;
    /// <summary>
    /// NoResolution is the default value and is not written, so setting it explicitly leaves no
    /// trace on the wire.
    /// </summary>
    private global::QTFL.Q1_RESOLUTION q1Resolution_ = global::QTFL.Q1_RESOLUTION.NoResolution;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Q1_RESOLUTION Q1Resolution {
      get { return q1Resolution_; }
      set {
        q1Resolution_ = value;
      }
    }

    /// <summary>Field number for the "Q_transmission_mz_width_nmz_manual" field.</summary>
    public const int QTransmissionMzWidthNmzManualFieldNumber = 165;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long QTransmissionMzWidthNmzManual {
      // Reads the value only when the oneof case says it is present and otherwise returns 0.
      // Callers must check QTransmissionMzWidthNmzManualOptionalCase to tell an explicit 0 from
      // unset.
      get { return qTransmissionMzWidthNmzManualOptionalCase_ == QTransmissionMzWidthNmzManualOptionalOneofCase.QTransmissionMzWidthNmzManual ? (long) qTransmissionMzWidthNmzManualOptional_ : 0L; }
      set {
        // The same setter boxes the value into the object slot and sets the case, so assigning 0
        // still marks the field present and makes WriteTo emit it.
        qTransmissionMzWidthNmzManualOptional_ = value;
        qTransmissionMzWidthNmzManualOptionalCase_ = QTransmissionMzWidthNmzManualOptionalOneofCase.QTransmissionMzWidthNmzManual;
      }
    }

    /// <summary>Field number for the "DL_voltage" field.</summary>
    public const int DLVoltageFieldNumber = 170;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DLVoltage {
      // Uses the same presence pattern, with an int cast out of the boxed slot. The cast works
      // because both this setter and the parser store a boxed int there.
      get { return dLVoltageOptionCase_ == DLVoltageOptionOneofCase.DLVoltage ? (int) dLVoltageOption_ : 0; }
      set {
        dLVoltageOption_ = value;
        dLVoltageOptionCase_ = DLVoltageOptionOneofCase.DLVoltage;
      }
    }

    /// <summary>Field number for the "qarray_voltage" field.</summary>
    public const int QarrayVoltageFieldNumber = 180;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int QarrayVoltage {
      get { return qarrayVoltageOptionCase_ == QarrayVoltageOptionOneofCase.QarrayVoltage ? (int) qarrayVoltageOption_ : 0; }
      set {
        qarrayVoltageOption_ = value;
        qarrayVoltageOptionCase_ = QarrayVoltageOptionOneofCase.QarrayVoltage;
      }
    }

    /// <summary>Field number for the "Q1prerod_voltage" field.</summary>
    public const int Q1PrerodVoltageFieldNumber = 190;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1PrerodVoltage {
      get { return q1PrerodVoltageOptionCase_ == Q1PrerodVoltageOptionOneofCase.Q1PrerodVoltage ? (int) q1PrerodVoltageOption_ : 0; }
      set {
        q1PrerodVoltageOption_ = value;
        q1PrerodVoltageOptionCase_ = Q1PrerodVoltageOptionOneofCase.Q1PrerodVoltage;
      }
    }

    /// <summary>Field number for the "DDA_parent_key_ID" field.</summary>
    public const int DDAParentKeyIDFieldNumber = 200;
    private uint dDAParentKeyID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DDAParentKeyID {
      get { return dDAParentKeyID_; }
      set {
        dDAParentKeyID_ = value;
      }
    }

    /// <summary>Field number for the "DDA_children_key_ID" field.</summary>
    public const int DDAChildrenKeyIDFieldNumber = 220;
    /// <summary>
    /// The codec is built with tag 1762, which is field 220 with wire type 2 (220 × 8 + 2 = 1762).
    /// As a result, WriteTo emits the list packed into one length-delimited block.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_dDAChildrenKeyID_codec
        = pb::FieldCodec.ForUInt32(1762);
    /// <summary>
    /// Readonly with only a getter: callers add to or clear the list in place rather than replace
    /// it, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<uint> dDAChildrenKeyID_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> DDAChildrenKeyID {
      get { return dDAChildrenKeyID_; }
    }

    /// <summary>Field number for the "dda_config" field.</summary>
    public const int DdaConfigFieldNumber = 230;
    /// <summary>
    /// Null means absent, the same rule as collisionEnergy_. Both MergeFrom overloads create an
    /// empty DDAConfig before merging into it.
    /// </summary>
    private global::QTFL.DDAConfig ddaConfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.DDAConfig DdaConfig {
      get { return ddaConfig_; }
      set {
        ddaConfig_ = value;
      }
    }

    /// <summary>Field number for the "use_tuning_for_DL_qarray" field.</summary>
    public const int UseTuningForDLQarrayFieldNumber = 240;
    private bool useTuningForDLQarray_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseTuningForDLQarray {
      get { return useTuningForDLQarray_; }
      set {
        useTuningForDLQarray_ = value;
      }
    }

    /// <summary>Field number for the "use_tuning_for_Q1prerod" field.</summary>
    public const int UseTuningForQ1PrerodFieldNumber = 250;
    private bool useTuningForQ1Prerod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseTuningForQ1Prerod {
      get { return useTuningForQ1Prerod_; }
      set {
        useTuningForQ1Prerod_ = value;
      }
    }

    /// <summary>Field number for the "main_probe_HV_positive" field.</summary>
    public const int MainProbeHVPositiveFieldNumber = 260;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainProbeHVPositive {
      // Presence follows the oneof case, so a stored 0 is written while an unset field reads as 0
      // and is skipped. Because the value is written with WriteInt32, a negative setting costs ten
      // bytes on the wire.
      get { return mainProbeHVPositiveOptionCase_ == MainProbeHVPositiveOptionOneofCase.MainProbeHVPositive ? (int) mainProbeHVPositiveOption_ : 0; }
      set {
        mainProbeHVPositiveOption_ = value;
        mainProbeHVPositiveOptionCase_ = MainProbeHVPositiveOptionOneofCase.MainProbeHVPositive;
      }
    }

    /// <summary>Field number for the "main_probe_HV_negative" field.</summary>
    public const int MainProbeHVNegativeFieldNumber = 270;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainProbeHVNegative {
      get { return mainProbeHVNegativeOptionCase_ == MainProbeHVNegativeOptionOneofCase.MainProbeHVNegative ? (int) mainProbeHVNegativeOption_ : 0; }
      set {
        mainProbeHVNegativeOption_ = value;
        mainProbeHVNegativeOptionCase_ = MainProbeHVNegativeOptionOneofCase.MainProbeHVNegative;
      }
    }

    /// <summary>Field number for the "main_needle_HV_positive" field.</summary>
    public const int MainNeedleHVPositiveFieldNumber = 280;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainNeedleHVPositive {
      get { return mainNeedleHVPositiveOptionCase_ == MainNeedleHVPositiveOptionOneofCase.MainNeedleHVPositive ? (int) mainNeedleHVPositiveOption_ : 0; }
      set {
        mainNeedleHVPositiveOption_ = value;
        mainNeedleHVPositiveOptionCase_ = MainNeedleHVPositiveOptionOneofCase.MainNeedleHVPositive;
      }
    }

    /// <summary>Field number for the "main_needle_HV_negative" field.</summary>
    public const int MainNeedleHVNegativeFieldNumber = 290;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainNeedleHVNegative {
      get { return mainNeedleHVNegativeOptionCase_ == MainNeedleHVNegativeOptionOneofCase.MainNeedleHVNegative ? (int) mainNeedleHVNegativeOption_ : 0; }
      set {
        mainNeedleHVNegativeOption_ = value;
        mainNeedleHVNegativeOptionCase_ = MainNeedleHVNegativeOptionOneofCase.MainNeedleHVNegative;
      }
    }

    /// <summary>Field number for the "noise_exclusion_mode" field.</summary>
    public const int NoiseExclusionModeFieldNumber = 300;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.NOISE_EXCLUSION_MODE NoiseExclusionMode {
      // When the oneof holds nothing, or holds NoiseThresholdManual instead, this getter falls
      // back to NOISE_EXCLUSION_MODE.High rather than to 0.
      get { return noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseExclusionMode ? (global::QTFL.NOISE_EXCLUSION_MODE) noiseExclusion_ : global::QTFL.NOISE_EXCLUSION_MODE.High; }
      set {
        // Stores into the same noiseExclusion_ slot as NoiseThresholdManual. For example, after
        // NoiseThresholdManual = 5 followed by this setter, NoiseThresholdManual reads 0 and only
        // the mode is serialized.
        noiseExclusion_ = value;
        noiseExclusionCase_ = NoiseExclusionOneofCase.NoiseExclusionMode;
      }
    }

    /// <summary>Field number for the "noise_threshold_manual" field.</summary>
    public const int NoiseThresholdManualFieldNumber = 310;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NoiseThresholdManual {
      // Returns 0 unless the case is NoiseThresholdManual. The cast unboxes the uint that the
      // setter or the parser stored.
      get { return noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseThresholdManual ? (uint) noiseExclusion_ : 0; }
      set {
        noiseExclusion_ = value;
        noiseExclusionCase_ = NoiseExclusionOneofCase.NoiseThresholdManual;
      }
    }

    /// <summary>Field number for the "analogout_ch1" field.</summary>
    public const int AnalogoutCh1FieldNumber = 320;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.EventParam.Types.AnalogOutput AnalogoutCh1 {
      // Returns null when the case is anything but AnalogoutCh1, so a null result means the
      // channel is unset.
      get { return analogOutputCh1OptionCase_ == AnalogOutputCh1OptionOneofCase.AnalogoutCh1 ? (global::QTFL.EventParam.Types.AnalogOutput) analogOutputCh1Option_ : null; }
      set {
        analogOutputCh1Option_ = value;
        // Assigning null resets the case to None instead of recording a present-but-null message,
        // so WriteTo never reaches WriteMessage with null.
        analogOutputCh1OptionCase_ = value == null ? AnalogOutputCh1OptionOneofCase.None : AnalogOutputCh1OptionOneofCase.AnalogoutCh1;
      }
    }

    /// <summary>Field number for the "analogout_ch2" field.</summary>
    public const int AnalogoutCh2FieldNumber = 330;
    /// <summary>
    /// Channels 2 to 4 repeat the AnalogoutCh1 pattern, each with its own slot, case enum and field
    /// number.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.EventParam.Types.AnalogOutput AnalogoutCh2 {
      get { return analogOutputCh2OptionCase_ == AnalogOutputCh2OptionOneofCase.AnalogoutCh2 ? (global::QTFL.EventParam.Types.AnalogOutput) analogOutputCh2Option_ : null; }
      set {
        analogOutputCh2Option_ = value;
        analogOutputCh2OptionCase_ = value == null ? AnalogOutputCh2OptionOneofCase.None : AnalogOutputCh2OptionOneofCase.AnalogoutCh2;
      }
    }

    /// <summary>Field number for the "analogout_ch3" field.</summary>
    public const int AnalogoutCh3FieldNumber = 340;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.EventParam.Types.AnalogOutput AnalogoutCh3 {
      get { return analogOutputCh3OptionCase_ == AnalogOutputCh3OptionOneofCase.AnalogoutCh3 ? (global::QTFL.EventParam.Types.AnalogOutput) analogOutputCh3Option_ : null; }
      set {
        analogOutputCh3Option_ = value;
        analogOutputCh3OptionCase_ = value == null ? AnalogOutputCh3OptionOneofCase.None : AnalogOutputCh3OptionOneofCase.AnalogoutCh3;
      }
    }

    /// <summary>Field number for the "analogout_ch4" field.</summary>
    public const int AnalogoutCh4FieldNumber = 350;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.EventParam.Types.AnalogOutput AnalogoutCh4 {
      get { return analogOutputCh4OptionCase_ == AnalogOutputCh4OptionOneofCase.AnalogoutCh4 ? (global::QTFL.EventParam.Types.AnalogOutput) analogOutputCh4Option_ : null; }
      set {
        analogOutputCh4Option_ = value;
        analogOutputCh4OptionCase_ = value == null ? AnalogOutputCh4OptionOneofCase.None : AnalogOutputCh4OptionOneofCase.AnalogoutCh4;
      }
    }

    /// <summary>
    /// Boxed storage for this oneof. The stored value means something only while
    /// qTransmissionMzWidthNmzManualOptionalCase_ is not None.
    /// </summary>
    private object qTransmissionMzWidthNmzManualOptional_;
    /// <summary>Enum of possible cases for the QTransmissionMzWidthNmzManualOptional oneof.</summary>
    public enum QTransmissionMzWidthNmzManualOptionalOneofCase {
      None = 0,
      /// <summary>
      /// Each case value equals its member's field number (165 here) and None is 0. GetHashCode
      /// XORs these numbers in directly.
      /// </summary>
      QTransmissionMzWidthNmzManual = 165,
    }
    private QTransmissionMzWidthNmzManualOptionalOneofCase qTransmissionMzWidthNmzManualOptionalCase_ = QTransmissionMzWidthNmzManualOptionalOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTransmissionMzWidthNmzManualOptionalOneofCase QTransmissionMzWidthNmzManualOptionalCase {
      get { return qTransmissionMzWidthNmzManualOptionalCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearQTransmissionMzWidthNmzManualOptional() {
      // Resets the case and nulls the slot. Afterwards the getter returns 0, and WriteTo,
      // CalculateSize and GetHashCode all skip the field.
      qTransmissionMzWidthNmzManualOptionalCase_ = QTransmissionMzWidthNmzManualOptionalOneofCase.None;
      qTransmissionMzWidthNmzManualOptional_ = null;
    }

    private object dLVoltageOption_;
    /// <summary>Enum of possible cases for the DLVoltageOption oneof.</summary>
    public enum DLVoltageOptionOneofCase {
      None = 0,
      DLVoltage = 170,
    }
    private DLVoltageOptionOneofCase dLVoltageOptionCase_ = DLVoltageOptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DLVoltageOptionOneofCase DLVoltageOptionCase {
      get { return dLVoltageOptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDLVoltageOption() {
      dLVoltageOptionCase_ = DLVoltageOptionOneofCase.None;
      dLVoltageOption_ = null;
    }

    private object qarrayVoltageOption_;
    /// <summary>Enum of possible cases for the QarrayVoltageOption oneof.</summary>
    public enum QarrayVoltageOptionOneofCase {
      None = 0,
      QarrayVoltage = 180,
    }
    private QarrayVoltageOptionOneofCase qarrayVoltageOptionCase_ = QarrayVoltageOptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QarrayVoltageOptionOneofCase QarrayVoltageOptionCase {
      get { return qarrayVoltageOptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearQarrayVoltageOption() {
      qarrayVoltageOptionCase_ = QarrayVoltageOptionOneofCase.None;
      qarrayVoltageOption_ = null;
    }

    private object q1PrerodVoltageOption_;
    /// <summary>Enum of possible cases for the Q1PrerodVoltageOption oneof.</summary>
    public enum Q1PrerodVoltageOptionOneofCase {
      None = 0,
      Q1PrerodVoltage = 190,
    }
    private Q1PrerodVoltageOptionOneofCase q1PrerodVoltageOptionCase_ = Q1PrerodVoltageOptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Q1PrerodVoltageOptionOneofCase Q1PrerodVoltageOptionCase {
      get { return q1PrerodVoltageOptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearQ1PrerodVoltageOption() {
      q1PrerodVoltageOptionCase_ = Q1PrerodVoltageOptionOneofCase.None;
      q1PrerodVoltageOption_ = null;
    }

    private object mainProbeHVPositiveOption_;
    /// <summary>Enum of possible cases for the MainProbeHVPositiveOption oneof.</summary>
    public enum MainProbeHVPositiveOptionOneofCase {
      None = 0,
      MainProbeHVPositive = 260,
    }
    private MainProbeHVPositiveOptionOneofCase mainProbeHVPositiveOptionCase_ = MainProbeHVPositiveOptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MainProbeHVPositiveOptionOneofCase MainProbeHVPositiveOptionCase {
      get { return mainProbeHVPositiveOptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMainProbeHVPositiveOption() {
      mainProbeHVPositiveOptionCase_ = MainProbeHVPositiveOptionOneofCase.None;
      mainProbeHVPositiveOption_ = null;
    }

    private object mainProbeHVNegativeOption_;
    /// <summary>Enum of possible cases for the MainProbeHVNegativeOption oneof.</summary>
    public enum MainProbeHVNegativeOptionOneofCase {
      None = 0,
      MainProbeHVNegative = 270,
    }
    private MainProbeHVNegativeOptionOneofCase mainProbeHVNegativeOptionCase_ = MainProbeHVNegativeOptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MainProbeHVNegativeOptionOneofCase MainProbeHVNegativeOptionCase {
      get { return mainProbeHVNegativeOptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMainProbeHVNegativeOption() {
      mainProbeHVNegativeOptionCase_ = MainProbeHVNegativeOptionOneofCase.None;
      mainProbeHVNegativeOption_ = null;
    }

    private object mainNeedleHVPositiveOption_;
    /// <summary>Enum of possible cases for the MainNeedleHVPositiveOption oneof.</summary>
    public enum MainNeedleHVPositiveOptionOneofCase {
      None = 0,
      MainNeedleHVPositive = 280,
    }
    private MainNeedleHVPositiveOptionOneofCase mainNeedleHVPositiveOptionCase_ = MainNeedleHVPositiveOptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MainNeedleHVPositiveOptionOneofCase MainNeedleHVPositiveOptionCase {
      get { return mainNeedleHVPositiveOptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMainNeedleHVPositiveOption() {
      mainNeedleHVPositiveOptionCase_ = MainNeedleHVPositiveOptionOneofCase.None;
      mainNeedleHVPositiveOption_ = null;
    }

    private object mainNeedleHVNegativeOption_;
    /// <summary>Enum of possible cases for the MainNeedleHVNegativeOption oneof.</summary>
    public enum MainNeedleHVNegativeOptionOneofCase {
      None = 0,
      MainNeedleHVNegative = 290,
    }
    private MainNeedleHVNegativeOptionOneofCase mainNeedleHVNegativeOptionCase_ = MainNeedleHVNegativeOptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MainNeedleHVNegativeOptionOneofCase MainNeedleHVNegativeOptionCase {
      get { return mainNeedleHVNegativeOptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMainNeedleHVNegativeOption() {
      mainNeedleHVNegativeOptionCase_ = MainNeedleHVNegativeOptionOneofCase.None;
      mainNeedleHVNegativeOption_ = null;
    }

    /// <summary>
    /// One slot shared by both NoiseExclusion members. It holds a boxed NOISE_EXCLUSION_MODE after
    /// the property setter, a boxed int after the parser reads tag 2400, or a boxed uint for the
    /// manual threshold.
    /// </summary>
    private object noiseExclusion_;
    /// <summary>Enum of possible cases for the NoiseExclusion oneof.</summary>
    public enum NoiseExclusionOneofCase {
      None = 0,
      /// <summary>
      /// The two member cases are 300 and 310, the field numbers of those members.
      /// </summary>
      NoiseExclusionMode = 300,
      NoiseThresholdManual = 310,
    }
    private NoiseExclusionOneofCase noiseExclusionCase_ = NoiseExclusionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NoiseExclusionOneofCase NoiseExclusionCase {
      get { return noiseExclusionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearNoiseExclusion() {
      noiseExclusionCase_ = NoiseExclusionOneofCase.None;
      noiseExclusion_ = null;
    }

    /// <summary>
    /// Per-channel storage for an AnalogOutput message. With four parallel oneofs, each channel's
    /// presence is independent of the others.
    /// </summary>
    private object analogOutputCh1Option_;
    /// <summary>Enum of possible cases for the AnalogOutputCh1Option oneof.</summary>
    public enum AnalogOutputCh1OptionOneofCase {
      None = 0,
      AnalogoutCh1 = 320,
    }
    private AnalogOutputCh1OptionOneofCase analogOutputCh1OptionCase_ = AnalogOutputCh1OptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogOutputCh1OptionOneofCase AnalogOutputCh1OptionCase {
      get { return analogOutputCh1OptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAnalogOutputCh1Option() {
      analogOutputCh1OptionCase_ = AnalogOutputCh1OptionOneofCase.None;
      analogOutputCh1Option_ = null;
    }

    private object analogOutputCh2Option_;
    /// <summary>Enum of possible cases for the AnalogOutputCh2Option oneof.</summary>
    public enum AnalogOutputCh2OptionOneofCase {
      None = 0,
      AnalogoutCh2 = 330,
    }
    private AnalogOutputCh2OptionOneofCase analogOutputCh2OptionCase_ = AnalogOutputCh2OptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogOutputCh2OptionOneofCase AnalogOutputCh2OptionCase {
      get { return analogOutputCh2OptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAnalogOutputCh2Option() {
      analogOutputCh2OptionCase_ = AnalogOutputCh2OptionOneofCase.None;
      analogOutputCh2Option_ = null;
    }

    private object analogOutputCh3Option_;
    /// <summary>Enum of possible cases for the AnalogOutputCh3Option oneof.</summary>
    public enum AnalogOutputCh3OptionOneofCase {
      None = 0,
      AnalogoutCh3 = 340,
    }
    private AnalogOutputCh3OptionOneofCase analogOutputCh3OptionCase_ = AnalogOutputCh3OptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogOutputCh3OptionOneofCase AnalogOutputCh3OptionCase {
      get { return analogOutputCh3OptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAnalogOutputCh3Option() {
      analogOutputCh3OptionCase_ = AnalogOutputCh3OptionOneofCase.None;
      analogOutputCh3Option_ = null;
    }

    private object analogOutputCh4Option_;
    /// <summary>Enum of possible cases for the AnalogOutputCh4Option oneof.</summary>
    public enum AnalogOutputCh4OptionOneofCase {
      None = 0,
      AnalogoutCh4 = 350,
    }
    private AnalogOutputCh4OptionOneofCase analogOutputCh4OptionCase_ = AnalogOutputCh4OptionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogOutputCh4OptionOneofCase AnalogOutputCh4OptionCase {
      get { return analogOutputCh4OptionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAnalogOutputCh4Option() {
      analogOutputCh4OptionCase_ = AnalogOutputCh4OptionOneofCase.None;
      analogOutputCh4Option_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null or non-EventParam argument becomes null through the as cast and so compares
      // unequal.
      return Equals(other as EventParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EventParam other) {
      // Null is never equal and the same reference always is, before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields by getter value in declaration order and returns at the first difference.
      if (KeyID != other.KeyID) return false;
      if (ChID != other.ChID) return false;
      if (PolarityPositive != other.PolarityPositive) return false;
      if (AcqMode != other.AcqMode) return false;
      if (AnalysisStartTime != other.AnalysisStartTime) return false;
      if (AnalysisEndTime != other.AnalysisEndTime) return false;
      if (PrecursorMz != other.PrecursorMz) return false;
      if (ProductMz != other.ProductMz) return false;
      if (StartMz != other.StartMz) return false;
      if (EndMz != other.EndMz) return false;
      // ByteString overloads ==, so this compares contents rather than references.
      if (CompoundName != other.CompoundName) return false;
      // object.Equals treats two nulls as equal and null against non-null as unequal; otherwise it
      // defers to CollisionEnergy.Equals.
      if (!object.Equals(CollisionEnergy, other.CollisionEnergy)) return false;
      if (UseIonAccumulate != other.UseIonAccumulate) return false;
      if (EventTime != other.EventTime) return false;
      if (PulserInjectionTimes != other.PulserInjectionTimes) return false;
      if (SaveProfile != other.SaveProfile) return false;
      if (Q1Resolution != other.Q1Resolution) return false;
      // Oneof getters return 0 when unset, so this check alone cannot separate an explicit 0 from
      // absent. The case checks further down make that distinction.
      if (QTransmissionMzWidthNmzManual != other.QTransmissionMzWidthNmzManual) return false;
      if (DLVoltage != other.DLVoltage) return false;
      if (QarrayVoltage != other.QarrayVoltage) return false;
      if (Q1PrerodVoltage != other.Q1PrerodVoltage) return false;
      if (DDAParentKeyID != other.DDAParentKeyID) return false;
      // RepeatedField equality compares length and each element in order, so [1, 2] and [2, 1]
      // differ.
      if(!dDAChildrenKeyID_.Equals(other.dDAChildrenKeyID_)) return false;
      if (!object.Equals(DdaConfig, other.DdaConfig)) return false;
      if (UseTuningForDLQarray != other.UseTuningForDLQarray) return false;
      if (UseTuningForQ1Prerod != other.UseTuningForQ1Prerod) return false;
      if (MainProbeHVPositive != other.MainProbeHVPositive) return false;
      if (MainProbeHVNegative != other.MainProbeHVNegative) return false;
      if (MainNeedleHVPositive != other.MainNeedleHVPositive) return false;
      if (MainNeedleHVNegative != other.MainNeedleHVNegative) return false;
      if (NoiseExclusionMode != other.NoiseExclusionMode) return false;
      if (NoiseThresholdManual != other.NoiseThresholdManual) return false;
      if (!object.Equals(AnalogoutCh1, other.AnalogoutCh1)) return false;
      if (!object.Equals(AnalogoutCh2, other.AnalogoutCh2)) return false;
      if (!object.Equals(AnalogoutCh3, other.AnalogoutCh3)) return false;
      if (!object.Equals(AnalogoutCh4, other.AnalogoutCh4)) return false;
      // Case comparison closes the gap left by the value getters. If DLVoltage is set to 0 on one
      // side and never set on the other, both getters return 0, but the cases are 170 and 0, so
      // Equals returns false.
      if (QTransmissionMzWidthNmzManualOptionalCase != other.QTransmissionMzWidthNmzManualOptionalCase) return false;
      if (DLVoltageOptionCase != other.DLVoltageOptionCase) return false;
      if (QarrayVoltageOptionCase != other.QarrayVoltageOptionCase) return false;
      if (Q1PrerodVoltageOptionCase != other.Q1PrerodVoltageOptionCase) return false;
      if (MainProbeHVPositiveOptionCase != other.MainProbeHVPositiveOptionCase) return false;
      if (MainProbeHVNegativeOptionCase != other.MainProbeHVNegativeOptionCase) return false;
      if (MainNeedleHVPositiveOptionCase != other.MainNeedleHVPositiveOptionCase) return false;
      if (MainNeedleHVNegativeOptionCase != other.MainNeedleHVNegativeOptionCase) return false;
      if (NoiseExclusionCase != other.NoiseExclusionCase) return false;
      if (AnalogOutputCh1OptionCase != other.AnalogOutputCh1OptionCase) return false;
      if (AnalogOutputCh2OptionCase != other.AnalogOutputCh2OptionCase) return false;
      if (AnalogOutputCh3OptionCase != other.AnalogOutputCh3OptionCase) return false;
      if (AnalogOutputCh4OptionCase != other.AnalogOutputCh4OptionCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. Fields at their default are
      // skipped, matching the skip rules in WriteTo.
      int hash = 1;
      if (KeyID != 0) hash ^= KeyID.GetHashCode();
      // A zero-length ByteString is skipped, the same presence test that WriteTo uses.
      if (ChID.Length != 0) hash ^= ChID.GetHashCode();
      if (PolarityPositive != false) hash ^= PolarityPositive.GetHashCode();
      if (AcqMode != global::QTFL.ACQ_MODE_QTFL.AtypeNone) hash ^= AcqMode.GetHashCode();
      if (AnalysisStartTime != 0) hash ^= AnalysisStartTime.GetHashCode();
      if (AnalysisEndTime != 0) hash ^= AnalysisEndTime.GetHashCode();
      if (PrecursorMz != 0L) hash ^= PrecursorMz.GetHashCode();
      if (ProductMz != 0L) hash ^= ProductMz.GetHashCode();
      if (StartMz != 0L) hash ^= StartMz.GetHashCode();
      if (EndMz != 0L) hash ^= EndMz.GetHashCode();
      if (CompoundName.Length != 0) hash ^= CompoundName.GetHashCode();
      if (collisionEnergy_ != null) hash ^= CollisionEnergy.GetHashCode();
      if (UseIonAccumulate != false) hash ^= UseIonAccumulate.GetHashCode();
      if (EventTime != 0) hash ^= EventTime.GetHashCode();
      if (PulserInjectionTimes != 0) hash ^= PulserInjectionTimes.GetHashCode();
      if (SaveProfile != false) hash ^= SaveProfile.GetHashCode();
      if (Q1Resolution != global::QTFL.Q1_RESOLUTION.NoResolution) hash ^= Q1Resolution.GetHashCode();
      // Oneof values are mixed in only when their case is set; the case numbers themselves are
      // XORed in at the end.
      if (qTransmissionMzWidthNmzManualOptionalCase_ == QTransmissionMzWidthNmzManualOptionalOneofCase.QTransmissionMzWidthNmzManual) hash ^= QTransmissionMzWidthNmzManual.GetHashCode();
      if (dLVoltageOptionCase_ == DLVoltageOptionOneofCase.DLVoltage) hash ^= DLVoltage.GetHashCode();
      if (qarrayVoltageOptionCase_ == QarrayVoltageOptionOneofCase.QarrayVoltage) hash ^= QarrayVoltage.GetHashCode();
      if (q1PrerodVoltageOptionCase_ == Q1PrerodVoltageOptionOneofCase.Q1PrerodVoltage) hash ^= Q1PrerodVoltage.GetHashCode();
      if (DDAParentKeyID != 0) hash ^= DDAParentKeyID.GetHashCode();
      // The list hash is always mixed in, even for an empty list, because the list is never null.
      hash ^= dDAChildrenKeyID_.GetHashCode();
      if (ddaConfig_ != null) hash ^= DdaConfig.GetHashCode();
      if (UseTuningForDLQarray != false) hash ^= UseTuningForDLQarray.GetHashCode();
      if (UseTuningForQ1Prerod != false) hash ^= UseTuningForQ1Prerod.GetHashCode();
      if (mainProbeHVPositiveOptionCase_ == MainProbeHVPositiveOptionOneofCase.MainProbeHVPositive) hash ^= MainProbeHVPositive.GetHashCode();
      if (mainProbeHVNegativeOptionCase_ == MainProbeHVNegativeOptionOneofCase.MainProbeHVNegative) hash ^= MainProbeHVNegative.GetHashCode();
      if (mainNeedleHVPositiveOptionCase_ == MainNeedleHVPositiveOptionOneofCase.MainNeedleHVPositive) hash ^= MainNeedleHVPositive.GetHashCode();
      if (mainNeedleHVNegativeOptionCase_ == MainNeedleHVNegativeOptionOneofCase.MainNeedleHVNegative) hash ^= MainNeedleHVNegative.GetHashCode();
      if (noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseExclusionMode) hash ^= NoiseExclusionMode.GetHashCode();
      if (noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseThresholdManual) hash ^= NoiseThresholdManual.GetHashCode();
      if (analogOutputCh1OptionCase_ == AnalogOutputCh1OptionOneofCase.AnalogoutCh1) hash ^= AnalogoutCh1.GetHashCode();
      if (analogOutputCh2OptionCase_ == AnalogOutputCh2OptionOneofCase.AnalogoutCh2) hash ^= AnalogoutCh2.GetHashCode();
      if (analogOutputCh3OptionCase_ == AnalogOutputCh3OptionOneofCase.AnalogoutCh3) hash ^= AnalogoutCh3.GetHashCode();
      if (analogOutputCh4OptionCase_ == AnalogOutputCh4OptionOneofCase.AnalogoutCh4) hash ^= AnalogoutCh4.GetHashCode();
      // Mixing in each case number lets an explicit oneof 0 change the hash. For DLVoltage set to
      // 0, the value contributes 0.GetHashCode(), which is 0, and the case then adds 170.
      hash ^= (int) qTransmissionMzWidthNmzManualOptionalCase_;
      hash ^= (int) dLVoltageOptionCase_;
      hash ^= (int) qarrayVoltageOptionCase_;
      hash ^= (int) q1PrerodVoltageOptionCase_;
      hash ^= (int) mainProbeHVPositiveOptionCase_;
      hash ^= (int) mainProbeHVNegativeOptionCase_;
      hash ^= (int) mainNeedleHVPositiveOptionCase_;
      hash ^= (int) mainNeedleHVNegativeOptionCase_;
      hash ^= (int) noiseExclusionCase_;
      hash ^= (int) analogOutputCh1OptionCase_;
      hash ^= (int) analogOutputCh2OptionCase_;
      hash ^= (int) analogOutputCh3OptionCase_;
      hash ^= (int) analogOutputCh4OptionCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JsonFormatter.ToDiagnosticString renders the message as JSON text for logging and
      // debugging, taking field names from the descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, each guarded by the same presence test
      // as in CalculateSize. If a test here differs from the one there, the predicted byte count
      // no longer matches what is written.
      if (KeyID != 0) {
        // 80 is the protobuf tag for field 10 with the varint wire type: 10 × 8 + 0 = 80.
        output.WriteRawTag(80);
        output.WriteUInt32(KeyID);
      }
      if (ChID.Length != 0) {
        // 122 is field 15 with wire type 2 (15 × 8 + 2 = 122), marking a length-delimited byte
        // string.
        output.WriteRawTag(122);
        output.WriteBytes(ChID);
      }
      if (PolarityPositive != false) {
        // Tags of 128 or more take two varint bytes. Field 20 gives tag 20 × 8 = 160. Its low
        // seven bits with the continuation bit set give 160, and 160 >> 7 gives 1, so the bytes
        // are 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(PolarityPositive);
      }
      if (AcqMode != global::QTFL.ACQ_MODE_QTFL.AtypeNone) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) AcqMode);
      }
      if (AnalysisStartTime != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(AnalysisStartTime);
      }
      if (AnalysisEndTime != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(AnalysisEndTime);
      }
      if (PrecursorMz != 0L) {
        output.WriteRawTag(224, 3);
        output.WriteInt64(PrecursorMz);
      }
      if (ProductMz != 0L) {
        output.WriteRawTag(176, 4);
        output.WriteInt64(ProductMz);
      }
      if (StartMz != 0L) {
        output.WriteRawTag(128, 5);
        output.WriteInt64(StartMz);
      }
      if (EndMz != 0L) {
        output.WriteRawTag(208, 5);
        output.WriteInt64(EndMz);
      }
      if (CompoundName.Length != 0) {
        output.WriteRawTag(162, 6);
        output.WriteBytes(CompoundName);
      }
      if (collisionEnergy_ != null) {
        // Field 110 with wire type 2 gives tag 110 × 8 + 2 = 882, whose varint bytes are 242 and
        // 6. WriteMessage then writes the length before the nested bytes.
        output.WriteRawTag(242, 6);
        output.WriteMessage(CollisionEnergy);
      }
      if (UseIonAccumulate != false) {
        output.WriteRawTag(192, 7);
        output.WriteBool(UseIonAccumulate);
      }
      if (EventTime != 0) {
        output.WriteRawTag(144, 8);
        output.WriteUInt32(EventTime);
      }
      if (PulserInjectionTimes != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(PulserInjectionTimes);
      }
      if (SaveProfile != false) {
        output.WriteRawTag(176, 9);
        output.WriteBool(SaveProfile);
      }
      if (Q1Resolution != global::QTFL.Q1_RESOLUTION.NoResolution) {
        output.WriteRawTag(128, 10);
        output.WriteEnum((int) Q1Resolution);
      }
      // Written whenever the case is set, even when the value is 0, unlike the plain fields above,
      // which are skipped at 0.
      if (qTransmissionMzWidthNmzManualOptionalCase_ == QTransmissionMzWidthNmzManualOptionalOneofCase.QTransmissionMzWidthNmzManual) {
        output.WriteRawTag(168, 10);
        output.WriteInt64(QTransmissionMzWidthNmzManual);
      }
      if (dLVoltageOptionCase_ == DLVoltageOptionOneofCase.DLVoltage) {
        output.WriteRawTag(208, 10);
        output.WriteInt32(DLVoltage);
      }
      if (qarrayVoltageOptionCase_ == QarrayVoltageOptionOneofCase.QarrayVoltage) {
        output.WriteRawTag(160, 11);
        output.WriteInt32(QarrayVoltage);
      }
      if (q1PrerodVoltageOptionCase_ == Q1PrerodVoltageOptionOneofCase.Q1PrerodVoltage) {
        output.WriteRawTag(240, 11);
        output.WriteInt32(Q1PrerodVoltage);
      }
      if (DDAParentKeyID != 0) {
        output.WriteRawTag(192, 12);
        output.WriteUInt32(DDAParentKeyID);
      }
      // The codec's packed tag makes this a single length-delimited block holding all entries. An
      // empty list writes nothing.
      dDAChildrenKeyID_.WriteTo(output, _repeated_dDAChildrenKeyID_codec);
      if (ddaConfig_ != null) {
        // Field 230 with wire type 2 gives 230 × 8 + 2 = 1842, emitted as the bytes 178 and 14.
        output.WriteRawTag(178, 14);
        output.WriteMessage(DdaConfig);
      }
      if (UseTuningForDLQarray != false) {
        output.WriteRawTag(128, 15);
        output.WriteBool(UseTuningForDLQarray);
      }
      if (UseTuningForQ1Prerod != false) {
        output.WriteRawTag(208, 15);
        output.WriteBool(UseTuningForQ1Prerod);
      }
      if (mainProbeHVPositiveOptionCase_ == MainProbeHVPositiveOptionOneofCase.MainProbeHVPositive) {
        output.WriteRawTag(160, 16);
        output.WriteInt32(MainProbeHVPositive);
      }
      if (mainProbeHVNegativeOptionCase_ == MainProbeHVNegativeOptionOneofCase.MainProbeHVNegative) {
        output.WriteRawTag(240, 16);
        output.WriteInt32(MainProbeHVNegative);
      }
      if (mainNeedleHVPositiveOptionCase_ == MainNeedleHVPositiveOptionOneofCase.MainNeedleHVPositive) {
        output.WriteRawTag(192, 17);
        output.WriteInt32(MainNeedleHVPositive);
      }
      if (mainNeedleHVNegativeOptionCase_ == MainNeedleHVNegativeOptionOneofCase.MainNeedleHVNegative) {
        output.WriteRawTag(144, 18);
        output.WriteInt32(MainNeedleHVNegative);
      }
      // At most one of the two NoiseExclusion branches can match, since both test the same case
      // field.
      if (noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseExclusionMode) {
        output.WriteRawTag(224, 18);
        output.WriteEnum((int) NoiseExclusionMode);
      }
      if (noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseThresholdManual) {
        output.WriteRawTag(176, 19);
        output.WriteUInt32(NoiseThresholdManual);
      }
      if (analogOutputCh1OptionCase_ == AnalogOutputCh1OptionOneofCase.AnalogoutCh1) {
        // Field 320 with wire type 2 gives tag 2562, emitted as the bytes 130 and 20. The
        // channel's AnalogOutput follows with its length prefix.
        output.WriteRawTag(130, 20);
        output.WriteMessage(AnalogoutCh1);
      }
      if (analogOutputCh2OptionCase_ == AnalogOutputCh2OptionOneofCase.AnalogoutCh2) {
        output.WriteRawTag(210, 20);
        output.WriteMessage(AnalogoutCh2);
      }
      if (analogOutputCh3OptionCase_ == AnalogOutputCh3OptionOneofCase.AnalogoutCh3) {
        output.WriteRawTag(162, 21);
        output.WriteMessage(AnalogoutCh3);
      }
      if (analogOutputCh4OptionCase_ == AnalogOutputCh4OptionOneofCase.AnalogoutCh4) {
        output.WriteRawTag(242, 21);
        output.WriteMessage(AnalogoutCh4);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo branch by branch. Each term is the tag's byte count plus the encoded size
      // of the value.
      int size = 0;
      if (KeyID != 0) {
        // Field 10's tag 80 fits in one byte, hence the 1. Every field numbered 16 or above needs
        // the two-byte tag counted further down.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(KeyID);
      }
      if (ChID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(ChID);
      }
      if (PolarityPositive != false) {
        // A bool value always encodes as one byte, so each present boolean here costs exactly 3
        // bytes.
        size += 2 + 1;
      }
      if (AcqMode != global::QTFL.ACQ_MODE_QTFL.AtypeNone) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AcqMode);
      }
      if (AnalysisStartTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalysisStartTime);
      }
      if (AnalysisEndTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalysisEndTime);
      }
      if (PrecursorMz != 0L) {
        // ComputeInt64Size returns 1 for values 0 to 127 and 10 for any negative value, so
        // PrecursorMz = -1 adds 12.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(PrecursorMz);
      }
      if (ProductMz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ProductMz);
      }
      if (StartMz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(StartMz);
      }
      if (EndMz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(EndMz);
      }
      if (CompoundName.Length != 0) {
        // ComputeBytesSize counts the length prefix plus the bytes, so a 5-byte name adds 2 + 1 +
        // 5 = 8.
        size += 2 + pb::CodedOutputStream.ComputeBytesSize(CompoundName);
      }
      if (collisionEnergy_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CollisionEnergy);
      }
      if (UseIonAccumulate != false) {
        size += 2 + 1;
      }
      if (EventTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventTime);
      }
      if (PulserInjectionTimes != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PulserInjectionTimes);
      }
      if (SaveProfile != false) {
        size += 2 + 1;
      }
      if (Q1Resolution != global::QTFL.Q1_RESOLUTION.NoResolution) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Q1Resolution);
      }
      if (qTransmissionMzWidthNmzManualOptionalCase_ == QTransmissionMzWidthNmzManualOptionalOneofCase.QTransmissionMzWidthNmzManual) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(QTransmissionMzWidthNmzManual);
      }
      if (dLVoltageOptionCase_ == DLVoltageOptionOneofCase.DLVoltage) {
        // Int32 values are sign-extended to 64 bits before varint encoding. DLVoltage = -5
        // therefore costs 2 + 10 = 12 bytes, while 5 costs 2 + 1.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DLVoltage);
      }
      if (qarrayVoltageOptionCase_ == QarrayVoltageOptionOneofCase.QarrayVoltage) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(QarrayVoltage);
      }
      if (q1PrerodVoltageOptionCase_ == Q1PrerodVoltageOptionOneofCase.Q1PrerodVoltage) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1PrerodVoltage);
      }
      if (DDAParentKeyID != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DDAParentKeyID);
      }
      // The RepeatedField counts its own tag, length prefix and packed entries. An empty list
      // contributes 0.
      size += dDAChildrenKeyID_.CalculateSize(_repeated_dDAChildrenKeyID_codec);
      if (ddaConfig_ != null) {
        // ComputeMessageSize calls DdaConfig's CalculateSize and adds the length prefix for the
        // nested message.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DdaConfig);
      }
      if (UseTuningForDLQarray != false) {
        size += 2 + 1;
      }
      if (UseTuningForQ1Prerod != false) {
        size += 2 + 1;
      }
      if (mainProbeHVPositiveOptionCase_ == MainProbeHVPositiveOptionOneofCase.MainProbeHVPositive) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainProbeHVPositive);
      }
      if (mainProbeHVNegativeOptionCase_ == MainProbeHVNegativeOptionOneofCase.MainProbeHVNegative) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainProbeHVNegative);
      }
      if (mainNeedleHVPositiveOptionCase_ == MainNeedleHVPositiveOptionOneofCase.MainNeedleHVPositive) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainNeedleHVPositive);
      }
      if (mainNeedleHVNegativeOptionCase_ == MainNeedleHVNegativeOptionOneofCase.MainNeedleHVNegative) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainNeedleHVNegative);
      }
      if (noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseExclusionMode) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) NoiseExclusionMode);
      }
      if (noiseExclusionCase_ == NoiseExclusionOneofCase.NoiseThresholdManual) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NoiseThresholdManual);
      }
      if (analogOutputCh1OptionCase_ == AnalogOutputCh1OptionOneofCase.AnalogoutCh1) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnalogoutCh1);
      }
      if (analogOutputCh2OptionCase_ == AnalogOutputCh2OptionOneofCase.AnalogoutCh2) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnalogoutCh2);
      }
      if (analogOutputCh3OptionCase_ == AnalogOutputCh3OptionOneofCase.AnalogoutCh3) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnalogoutCh3);
      }
      if (analogOutputCh4OptionCase_ == AnalogOutputCh4OptionOneofCase.AnalogoutCh4) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnalogoutCh4);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EventParam other) {
      // Merging null does nothing instead of throwing.
      if (other == null) {
        return;
      }
      // Plain fields are copied only when the source value is non-default, so merging cannot reset
      // a field. For example, with this.KeyID = 7 and other.KeyID = 0, KeyID stays 7.
      if (other.KeyID != 0) {
        KeyID = other.KeyID;
      }
      if (other.ChID.Length != 0) {
        ChID = other.ChID;
      }
      if (other.PolarityPositive != false) {
        PolarityPositive = other.PolarityPositive;
      }
      if (other.AcqMode != global::QTFL.ACQ_MODE_QTFL.AtypeNone) {
        AcqMode = other.AcqMode;
      }
      if (other.AnalysisStartTime != 0) {
        AnalysisStartTime = other.AnalysisStartTime;
      }
      if (other.AnalysisEndTime != 0) {
        AnalysisEndTime = other.AnalysisEndTime;
      }
      if (other.PrecursorMz != 0L) {
        PrecursorMz = other.PrecursorMz;
      }
      if (other.ProductMz != 0L) {
        ProductMz = other.ProductMz;
      }
      if (other.StartMz != 0L) {
        StartMz = other.StartMz;
      }
      if (other.EndMz != 0L) {
        EndMz = other.EndMz;
      }
      if (other.CompoundName.Length != 0) {
        CompoundName = other.CompoundName;
      }
      // Nested messages merge field by field instead of being replaced. An empty CollisionEnergy
      // is created first when this side has none.
      if (other.collisionEnergy_ != null) {
        if (collisionEnergy_ == null) {
          CollisionEnergy = new global::QTFL.EventParam.Types.CollisionEnergy();
        }
        CollisionEnergy.MergeFrom(other.CollisionEnergy);
      }
      if (other.UseIonAccumulate != false) {
        UseIonAccumulate = other.UseIonAccumulate;
      }
      if (other.EventTime != 0) {
        EventTime = other.EventTime;
      }
      if (other.PulserInjectionTimes != 0) {
        PulserInjectionTimes = other.PulserInjectionTimes;
      }
      if (other.SaveProfile != false) {
        SaveProfile = other.SaveProfile;
      }
      if (other.Q1Resolution != global::QTFL.Q1_RESOLUTION.NoResolution) {
        Q1Resolution = other.Q1Resolution;
      }
      if (other.DDAParentKeyID != 0) {
        DDAParentKeyID = other.DDAParentKeyID;
      }
      // Repeated entries are appended, so merging [1, 2] into [3] gives [3, 1, 2].
      dDAChildrenKeyID_.Add(other.dDAChildrenKeyID_);
      if (other.ddaConfig_ != null) {
        if (ddaConfig_ == null) {
          DdaConfig = new global::QTFL.DDAConfig();
        }
        // Merging into the existing DDAConfig keeps any of its fields that the source leaves at
        // default.
        DdaConfig.MergeFrom(other.DdaConfig);
      }
      if (other.UseTuningForDLQarray != false) {
        UseTuningForDLQarray = other.UseTuningForDLQarray;
      }
      if (other.UseTuningForQ1Prerod != false) {
        UseTuningForQ1Prerod = other.UseTuningForQ1Prerod;
      }
      // Oneof values are copied whenever the source's case is set, including an explicit 0, and
      // they overwrite whatever this side held.
      switch (other.QTransmissionMzWidthNmzManualOptionalCase) {
        case QTransmissionMzWidthNmzManualOptionalOneofCase.QTransmissionMzWidthNmzManual:
          QTransmissionMzWidthNmzManual = other.QTransmissionMzWidthNmzManual;
          break;
      }

      switch (other.DLVoltageOptionCase) {
        case DLVoltageOptionOneofCase.DLVoltage:
          DLVoltage = other.DLVoltage;
          break;
      }

      switch (other.QarrayVoltageOptionCase) {
        case QarrayVoltageOptionOneofCase.QarrayVoltage:
          QarrayVoltage = other.QarrayVoltage;
          break;
      }

      switch (other.Q1PrerodVoltageOptionCase) {
        case Q1PrerodVoltageOptionOneofCase.Q1PrerodVoltage:
          Q1PrerodVoltage = other.Q1PrerodVoltage;
          break;
      }

      switch (other.MainProbeHVPositiveOptionCase) {
        case MainProbeHVPositiveOptionOneofCase.MainProbeHVPositive:
          MainProbeHVPositive = other.MainProbeHVPositive;
          break;
      }

      switch (other.MainProbeHVNegativeOptionCase) {
        case MainProbeHVNegativeOptionOneofCase.MainProbeHVNegative:
          MainProbeHVNegative = other.MainProbeHVNegative;
          break;
      }

      switch (other.MainNeedleHVPositiveOptionCase) {
        case MainNeedleHVPositiveOptionOneofCase.MainNeedleHVPositive:
          MainNeedleHVPositive = other.MainNeedleHVPositive;
          break;
      }

      switch (other.MainNeedleHVNegativeOptionCase) {
        case MainNeedleHVNegativeOptionOneofCase.MainNeedleHVNegative:
          MainNeedleHVNegative = other.MainNeedleHVNegative;
          break;
      }

      // Whichever NoiseExclusion member the source holds replaces this side's member, even when
      // this side held the other one.
      switch (other.NoiseExclusionCase) {
        case NoiseExclusionOneofCase.NoiseExclusionMode:
          NoiseExclusionMode = other.NoiseExclusionMode;
          break;
        case NoiseExclusionOneofCase.NoiseThresholdManual:
          NoiseThresholdManual = other.NoiseThresholdManual;
          break;
      }

      switch (other.AnalogOutputCh1OptionCase) {
        case AnalogOutputCh1OptionOneofCase.AnalogoutCh1:
          // The source's AnalogOutput instance itself is assigned, not a clone or a field merge.
          // Both events then refer to one object, and changes made through either show in both.
          AnalogoutCh1 = other.AnalogoutCh1;
          break;
      }

      switch (other.AnalogOutputCh2OptionCase) {
        case AnalogOutputCh2OptionOneofCase.AnalogoutCh2:
          AnalogoutCh2 = other.AnalogoutCh2;
          break;
      }

      switch (other.AnalogOutputCh3OptionCase) {
        case AnalogOutputCh3OptionOneofCase.AnalogoutCh3:
          AnalogoutCh3 = other.AnalogoutCh3;
          break;
      }

      switch (other.AnalogOutputCh4OptionCase) {
        case AnalogOutputCh4OptionOneofCase.AnalogoutCh4:
          AnalogoutCh4 = other.AnalogoutCh4;
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads tags until ReadTag returns 0, which marks the end of the input or of the current
      // length-limited nested message.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below are skipped and not kept, so WriteTo does not reproduce them
            // after a round trip.
            input.SkipLastField();
            break;
          // Case labels are full tags, not field numbers; 80 here is field 10 as a varint.
          case 80: {
            KeyID = input.ReadUInt32();
            break;
          }
          case 122: {
            ChID = input.ReadBytes();
            break;
          }
          case 160: {
            PolarityPositive = input.ReadBool();
            break;
          }
          case 240: {
            // Assigns the field directly with a cast, so an enum number not declared in
            // ACQ_MODE_QTFL is still kept as that number.
            acqMode_ = (global::QTFL.ACQ_MODE_QTFL) input.ReadEnum();
            break;
          }
          case 320: {
            AnalysisStartTime = input.ReadUInt32();
            break;
          }
          case 400: {
            AnalysisEndTime = input.ReadUInt32();
            break;
          }
          case 480: {
            PrecursorMz = input.ReadInt64();
            break;
          }
          case 560: {
            ProductMz = input.ReadInt64();
            break;
          }
          case 640: {
            StartMz = input.ReadInt64();
            break;
          }
          case 720: {
            EndMz = input.ReadInt64();
            break;
          }
          case 802: {
            CompoundName = input.ReadBytes();
            break;
          }
          case 882: {
            if (collisionEnergy_ == null) {
              CollisionEnergy = new global::QTFL.EventParam.Types.CollisionEnergy();
            }
            // ReadMessage merges into the existing CollisionEnergy in place. A second occurrence
            // of tag 882 therefore updates only the fields it carries and keeps the rest.
            input.ReadMessage(CollisionEnergy);
            break;
          }
          case 960: {
            UseIonAccumulate = input.ReadBool();
            break;
          }
          case 1040: {
            EventTime = input.ReadUInt32();
            break;
          }
          case 1120: {
            PulserInjectionTimes = input.ReadUInt32();
            break;
          }
          case 1200: {
            SaveProfile = input.ReadBool();
            break;
          }
          case 1280: {
            q1Resolution_ = (global::QTFL.Q1_RESOLUTION) input.ReadEnum();
            break;
          }
          case 1320: {
            // Goes through the setter, so reading any value, 0 included, marks the oneof case
            // present.
            QTransmissionMzWidthNmzManual = input.ReadInt64();
            break;
          }
          case 1360: {
            DLVoltage = input.ReadInt32();
            break;
          }
          case 1440: {
            QarrayVoltage = input.ReadInt32();
            break;
          }
          case 1520: {
            Q1PrerodVoltage = input.ReadInt32();
            break;
          }
          case 1600: {
            DDAParentKeyID = input.ReadUInt32();
            break;
          }
          // Accepts both encodings of field 220. 1762 is the packed length-delimited form and 1760
          // a single unpacked varint; AddEntriesFrom handles either.
          case 1762:
          case 1760: {
            dDAChildrenKeyID_.AddEntriesFrom(input, _repeated_dDAChildrenKeyID_codec);
            break;
          }
          case 1842: {
            if (ddaConfig_ == null) {
              DdaConfig = new global::QTFL.DDAConfig();
            }
            input.ReadMessage(DdaConfig);
            break;
          }
          case 1920: {
            UseTuningForDLQarray = input.ReadBool();
            break;
          }
          case 2000: {
            UseTuningForQ1Prerod = input.ReadBool();
            break;
          }
          case 2080: {
            MainProbeHVPositive = input.ReadInt32();
            break;
          }
          case 2160: {
            MainProbeHVNegative = input.ReadInt32();
            break;
          }
          case 2240: {
            MainNeedleHVPositive = input.ReadInt32();
            break;
          }
          case 2320: {
            MainNeedleHVNegative = input.ReadInt32();
            break;
          }
          case 2400: {
            // Stores the boxed int from ReadEnum directly and sets the case by hand instead of
            // using the property. The NoiseExclusionMode getter can still cast it, because a boxed
            // int unboxes to an int-based enum.
            noiseExclusion_ = input.ReadEnum();
            noiseExclusionCase_ = NoiseExclusionOneofCase.NoiseExclusionMode;
            break;
          }
          case 2480: {
            NoiseThresholdManual = input.ReadUInt32();
            break;
          }
          case 2562: {
            // Builds a fresh AnalogOutput, seeds it with the current channel-1 message if one is
            // set, and then merges the wire bytes into it.
            global::QTFL.EventParam.Types.AnalogOutput subBuilder = new global::QTFL.EventParam.Types.AnalogOutput();
            if (analogOutputCh1OptionCase_ == AnalogOutputCh1OptionOneofCase.AnalogoutCh1) {
              subBuilder.MergeFrom(AnalogoutCh1);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter replaces the reference, so an AnalogOutput instance
            // held elsewhere is not changed by parsing. Repeated occurrences of tag 2562 still
            // accumulate through the seeding step.
            AnalogoutCh1 = subBuilder;
            break;
          }
          case 2642: {
            global::QTFL.EventParam.Types.AnalogOutput subBuilder = new global::QTFL.EventParam.Types.AnalogOutput();
            if (analogOutputCh2OptionCase_ == AnalogOutputCh2OptionOneofCase.AnalogoutCh2) {
              subBuilder.MergeFrom(AnalogoutCh2);
            }
            input.ReadMessage(subBuilder);
            // Channels 2 to 4 use the same seed, read and replace sequence, with tags 2642, 2722
            // and 2802.
            AnalogoutCh2 = subBuilder;
            break;
          }
          case 2722: {
            global::QTFL.EventParam.Types.AnalogOutput subBuilder = new global::QTFL.EventParam.Types.AnalogOutput();
            if (analogOutputCh3OptionCase_ == AnalogOutputCh3OptionOneofCase.AnalogoutCh3) {
              subBuilder.MergeFrom(AnalogoutCh3);
            }
            input.ReadMessage(subBuilder);
            AnalogoutCh3 = subBuilder;
            break;
          }
          case 2802: {
            global::QTFL.EventParam.Types.AnalogOutput subBuilder = new global::QTFL.EventParam.Types.AnalogOutput();
            if (analogOutputCh4OptionCase_ == AnalogOutputCh4OptionOneofCase.AnalogoutCh4) {
              subBuilder.MergeFrom(AnalogoutCh4);
            }
            input.ReadMessage(subBuilder);
            AnalogoutCh4 = subBuilder;
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the EventParam message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// QTFL.EventParam.CollisionEnergy
      /// </summary>
      public sealed class CollisionEnergy : pb::IMessage<CollisionEnergy> {
        /// <summary>
        /// CollisionEnergy holds a Minimum and a Maximum. Its shared parser creates an empty
        /// instance for each parse, as EventParam's does.
        /// </summary>
        private static readonly pb::MessageParser<CollisionEnergy> _parser = new pb::MessageParser<CollisionEnergy>(() => new CollisionEnergy());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<CollisionEnergy> Parser => _parser;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // This is the first nested type in EventParam's descriptor, so the lookup position has
          // to follow the nested-type order there.
          get { return global::QTFL.EventParam.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CollisionEnergy() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CollisionEnergy(CollisionEnergy other) : this() {
          // Both fields are ints, so a field-by-field copy is already a fully independent clone.
          minimum_ = other.minimum_;
          maximum_ = other.maximum_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CollisionEnergy Clone() {
          return new CollisionEnergy(this);
        }

        /// <summary>Field number for the "minimum" field.</summary>
        public const int MinimumFieldNumber = 10;
        /// <summary>
        /// Zero is the default and is not written.
        /// </summary>
        private int minimum_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Minimum {
          get { return minimum_; }
          set {
            minimum_ = value;
          }
        }

        /// <summary>Field number for the "maximum" field.</summary>
        public const int MaximumFieldNumber = 20;
        private int maximum_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Maximum {
          get { return maximum_; }
          set {
            maximum_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as CollisionEnergy);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(CollisionEnergy other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Two empty instances compare equal, since both fields read 0.
          if (Minimum != other.Minimum) return false;
          if (Maximum != other.Maximum) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // Zero values leave the hash untouched, so an empty CollisionEnergy hashes to 1.
          if (Minimum != 0) hash ^= Minimum.GetHashCode();
          if (Maximum != 0) hash ^= Maximum.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Minimum != 0) {
            output.WriteRawTag(80);
            // WriteSInt32 uses ZigZag encoding, which maps -1 to 1, 1 to 2 and -2 to 3. Small
            // negative values therefore cost one byte instead of the ten a plain int32 varint
            // needs.
            output.WriteSInt32(Minimum);
          }
          if (Maximum != 0) {
            output.WriteRawTag(160, 1);
            output.WriteSInt32(Maximum);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Minimum != 0) {
            // Minimum's tag 80 is one byte, while Maximum's tag 160 needs two. With Minimum = -1
            // and Maximum = 70 the sizes are 1 + 1 and 2 + 2 (ZigZag maps 70 to 140, which needs
            // two bytes), totalling 6.
            size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Minimum);
          }
          if (Maximum != 0) {
            size += 2 + pb::CodedOutputStream.ComputeSInt32Size(Maximum);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(CollisionEnergy other) {
          if (other == null) {
            return;
          }
          // Non-zero source values overwrite; a zero in the source never clears a value already
          // here.
          if (other.Minimum != 0) {
            Minimum = other.Minimum;
          }
          if (other.Maximum != 0) {
            Maximum = other.Maximum;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Stops when ReadTag returns 0 at the end of this nested message's length limit.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 80: {
                // ReadSInt32 reverses the ZigZag mapping used by WriteSInt32, so a 1 on the wire
                // becomes -1.
                Minimum = input.ReadSInt32();
                break;
              }
              case 160: {
                Maximum = input.ReadSInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// QTFL.EventParam.AnalogOutput
      /// </summary>
      public sealed class AnalogOutput : pb::IMessage<AnalogOutput> {
        /// <summary>
        /// AnalogOutput pairs a Kind with a repeated list of int64 XicMz values. It is the message
        /// stored in each of EventParam's four analog-output oneofs.
        /// </summary>
        private static readonly pb::MessageParser<AnalogOutput> _parser = new pb::MessageParser<AnalogOutput>(() => new AnalogOutput());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<AnalogOutput> Parser => _parser;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // This is the second nested type in EventParam's descriptor, looked up by position as
          // for CollisionEnergy.
          get { return global::QTFL.EventParam.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AnalogOutput() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AnalogOutput(AnalogOutput other) : this() {
          kind_ = other.kind_;
          // The list is cloned, so the copy and the source can be edited independently.
          xicMz_ = other.xicMz_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AnalogOutput Clone() {
          return new AnalogOutput(this);
        }

        /// <summary>Field number for the "kind" field.</summary>
        public const int KindFieldNumber = 10;
        /// <summary>
        /// Tic is the default. It is not written, not hashed and not copied by
        /// MergeFrom(AnalogOutput), so merging cannot set Kind back to Tic.
        /// </summary>
        private global::QTFL.ANALOGOUT_KIND kind_ = global::QTFL.ANALOGOUT_KIND.Tic;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::QTFL.ANALOGOUT_KIND Kind {
          get { return kind_; }
          set {
            kind_ = value;
          }
        }

        /// <summary>Field number for the "XIC_mz" field.</summary>
        public const int XicMzFieldNumber = 20;
        /// <summary>
        /// Tag 162 is field 20 with wire type 2 (20 × 8 + 2 = 162), so the list is written packed.
        /// </summary>
        private static readonly pb::FieldCodec<long> _repeated_xicMz_codec
            = pb::FieldCodec.ForInt64(162);
        /// <summary>
        /// Never null; callers change it in place through XicMz.
        /// </summary>
        private readonly pbc::RepeatedField<long> xicMz_ = new pbc::RepeatedField<long>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<long> XicMz {
          get { return xicMz_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as AnalogOutput);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(AnalogOutput other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Kind != other.Kind) return false;
          // The list comparison checks elements one by one and is sensitive to order.
          if(!xicMz_.Equals(other.xicMz_)) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // The list hash is always mixed in, even when the list is empty.
          if (Kind != global::QTFL.ANALOGOUT_KIND.Tic) hash ^= Kind.GetHashCode();
          hash ^= xicMz_.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Kind is written only when it is not Tic, using the one-byte tag 80 for field 10.
          if (Kind != global::QTFL.ANALOGOUT_KIND.Tic) {
            output.WriteRawTag(80);
            output.WriteEnum((int) Kind);
          }
          // Writes all entries as one packed block; an empty list writes nothing.
          xicMz_.WriteTo(output, _repeated_xicMz_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Kind != global::QTFL.ANALOGOUT_KIND.Tic) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Kind);
          }
          // For XicMz = [1, 2] this adds 2 bytes of tag, 1 byte of length and 2 bytes of values, 5
          // in all.
          size += xicMz_.CalculateSize(_repeated_xicMz_codec);
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(AnalogOutput other) {
          if (other == null) {
            return;
          }
          if (other.Kind != global::QTFL.ANALOGOUT_KIND.Tic) {
            Kind = other.Kind;
          }
          // Entries are appended to this list rather than replacing it.
          xicMz_.Add(other.xicMz_);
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
                // The enum is read into the field directly, keeping numbers not declared in
                // ANALOGOUT_KIND.
                kind_ = (global::QTFL.ANALOGOUT_KIND) input.ReadEnum();
                break;
              }
              // Accepts field 20 both in packed form (tag 162) and as single unpacked varints (tag
              // 160).
              case 162:
              case 160: {
                xicMz_.AddEntriesFrom(input, _repeated_xicMz_codec);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion


}

#endregion Designer generated code
