/*
 * Holds a set of instrument acquisition settings as a protobuf message: unsigned integers, flags,
 * doubles, two enums and two strings. It serializes them through the Google.Protobuf library.
 * WriteTo, CalculateSize and the stream overload of MergeFrom share one tag layout and emit or
 * read a field only when it differs from its default, so a change to one of them must be matched
 * in the other two. Static helpers return full field names through ProtobufHelper and build a
 * shared dictionary of value ranges for six parameters, created once on first use.
 * CorrelationValidate reports when the analog start time is not before the end time, and
 * AdjustAcqMethod swaps the two times when such a report is in a result list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {
  #region Messages
  /// <summary>
  /// Implements pb::IMessage&lt;InstrumentParameter&gt;, so the library's parser, JSON formatter
  /// and coded streams work with it only through Descriptor, WriteTo, CalculateSize and the
  /// MergeFrom overloads below.
  /// </summary>
  public sealed class InstrumentParameter : pb::IMessage<InstrumentParameter> {

    /// <summary>
    /// Static cache shared by every instance; it stays null until GetParameterDictionary first runs
    /// and is then reused unchanged for the rest of the process.
    /// </summary>
    private static scg::Dictionary<ParameterID, ParameterRange> _parameterDictionary;

    /// <summary>
    /// The factory lambda supplies an empty instance, which the parser then fills through
    /// MergeFrom(CodedInputStream); Parser exposes this single shared object.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentParameter> _parser = new pb::MessageParser<InstrumentParameter>(() => new InstrumentParameter());

    /// <summary>Field number for the "initial_valve_position" field.</summary>
    public const int InitialValvePositionFieldNumber = 10;
    private uint initialValvePosition_;

    /// <summary>Field number for the "use_time_program" field.</summary>
    public const int UseTimeProgramFieldNumber = 20;
    private bool useTimeProgram_;

    /// <summary>Field number for the "exist_analog_event" field.</summary>
    public const int ExistAnalogEventFieldNumber = 30;
    private bool existAnalogEvent_;

    /// <summary>Field number for the "analog_max_intensity" field.</summary>
    public const int AnalogMaxIntensityFieldNumber = 40;
    private uint analogMaxIntensity_;

    /// <summary>Field number for the "analog_use_flag" field.</summary>
    public const int AnalogUseFlagFieldNumber = 50;
    private uint analogUseFlag_;

    /// <summary>Field number for the "analog_edit_flag" field.</summary>
    public const int AnalogEditFlagFieldNumber = 60;
    private uint analogEditFlag_;

    /// <summary>Field number for the "samplingrate_peakwidth" field.</summary>
    public const int SamplingratePeakwidthFieldNumber = 80;
    private double samplingratePeakwidth_;

    /// <summary>Field number for the "samplingrate_point" field.</summary>
    public const int SamplingratePointFieldNumber = 90;
    private uint samplingratePoint_;

    /// <summary>Field number for the "current_sampling_rate" field.</summary>
    public const int CurrentSamplingRateFieldNumber = 100;
    private double currentSamplingRate_;

    /// <summary>Field number for the "is_mz_input" field.</summary>
    public const int IsMzInputFieldNumber = 110;
    private bool isMzInput_;

    /// <summary>Field number for the "analog_start_time_msec" field.</summary>
    public const int AnalogStartTimeMsecFieldNumber = 120;
    /// <summary>
    /// The start and end times are validated as a pair in CorrelationValidate, where both being
    /// zero means no window was set.
    /// </summary>
    private uint analogStartTimeMsec_;

    /// <summary>Field number for the "analog_end_time_msec" field.</summary>
    public const int AnalogEndTimeMsecFieldNumber = 130;
    private uint analogEndTimeMsec_;

    /// <summary>Field number for the "sampling_type" field.</summary>
    public const int SamplingTypeFieldNumber = 140;
    private global::Calvetix.SYLEDOR.SamplingRateType samplingType_;

    /// <summary>Field number for the "samplingrate_cycle" field.</summary>
    public const int SamplingrateCycleFieldNumber = 150;
    private double samplingrateCycle_;

    /// <summary>Field number for the "detector_voltage_mode" field.</summary>
    public const int DetectorVoltageModeFieldNumber = 160;
    private global::Calvetix.SYLEDOR.DetectorVoltageMode detectorVoltageMode_;

    /// <summary>Field number for the "absolute_detector_voltage_kV" field.</summary>
    public const int AbsoluteDetectorVoltageKVFieldNumber = 170;
    private double absoluteDetectorVoltageKV_;

    /// <summary>Field number for the "relative_detector_voltage_kV" field.</summary>
    public const int RelativeDetectorVoltageKVFieldNumber = 180;
    private double relativeDetectorVoltageKV_;

    /// <summary>Field number for the "AT_param_posi" field.</summary>
    public const int ATParamPosiFieldNumber = 190;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in GetHashCode, WriteTo,
    /// CalculateSize and MergeFrom never meet a null value.
    /// </summary>
    private string aTParamPosi_ = "";

    /// <summary>Field number for the "AT_param_nega" field.</summary>
    public const int ATParamNegaFieldNumber = 200;
    private string aTParamNega_ = "";
    /// <summary>
    /// Each GetParamID_ method passes this message's Descriptor and a proto field name to
    /// ProtobufHelper.GetFullName; the string must match the field name declared in the schema
    /// exactly, e.g. "initial_valve_position" for field 10.
    /// </summary>
    public static string GetParamID_InitialValvePosition()
    {
       return ProtobufHelper.GetFullName(Descriptor, "initial_valve_position");
    }
    public static string GetParamID_UseTimeProgram()
    {
       return ProtobufHelper.GetFullName(Descriptor, "use_time_program");
    }
    /// <summary>
    /// The method name says IsExistAnalogEvent but the string passed is "exist_analog_event"; only
    /// the string reaches GetFullName.
    /// </summary>
    public static string GetParamID_IsExistAnalogEvent()
    {
       return ProtobufHelper.GetFullName(Descriptor, "exist_analog_event");
    }
    public static string GetParamID_AnalogMaxIntensity()
    {
       return ProtobufHelper.GetFullName(Descriptor, "analog_max_intensity");
    }
    public static string GetParamID_AnalogUseFlag()
    {
       return ProtobufHelper.GetFullName(Descriptor, "analog_use_flag");
    }
    public static string GetParamID_AnalogEditFlag()
    {
       return ProtobufHelper.GetFullName(Descriptor, "analog_edit_flag");
    }
    /// <summary>
    /// Looks up the field named "sampling_type", which backs the SamplingType property, despite the
    /// SamplingrateType wording of the method name.
    /// </summary>
    public static string GetParamID_SamplingrateType()
    {
       return ProtobufHelper.GetFullName(Descriptor, "sampling_type");
    }
    public static string GetParamID_SamplingrateCycle()
    {
       return ProtobufHelper.GetFullName(Descriptor, "samplingrate_cycle");
    }
    public static string GetParamID_SamplingratePeakwidth()
    {
       return ProtobufHelper.GetFullName(Descriptor, "samplingrate_peakwidth");
    }
    public static string GetParamID_SamplingratePoint()
    {
       return ProtobufHelper.GetFullName(Descriptor, "samplingrate_point");
    }
    public static string GetParamID_CurrentSamplingRate()
    {
       return ProtobufHelper.GetFullName(Descriptor, "current_sampling_rate");
    }
    /// <summary>
    /// The string keeps the mixed-case "_kV" suffix exactly as written; a lowercase spelling would
    /// no longer match the declared field name.
    /// </summary>
    public static string GetParamID_AbsoluteDetectorVoltage()
    {
       return ProtobufHelper.GetFullName(Descriptor, "absolute_detector_voltage_kV");
    }
    public static string GetParamID_RelativeDetectorVoltage()
    {
       return ProtobufHelper.GetFullName(Descriptor, "relative_detector_voltage_kV");
    }
    public static string GetParamID_ATParamPosi()
    {
       return ProtobufHelper.GetFullName(Descriptor, "AT_param_posi");
    }
    public static string GetParamID_ATParamNega()
    {
       return ProtobufHelper.GetFullName(Descriptor, "AT_param_nega");
    }

    /// <summary>
    /// Builds the range table on the first call and returns that same dictionary object on later
    /// calls, so entries a caller adds or removes persist for everyone. Only six ParameterIDs get
    /// an entry; a lookup by any other ID, such as AnalogEndTime, finds nothing here.
    /// </summary>
    internal static scg::Dictionary<ParameterID, ParameterRange> GetParameterDictionary()
    {
      if (_parameterDictionary == null)
      {
        _parameterDictionary = new scg::Dictionary<ParameterID, ParameterRange>();
        // 4294967295 equals uint.MaxValue, which matches the typeof(uint) passed in this entry.
        _parameterDictionary.Add(ParameterID.AnalogMaxIntensity, new ParameterRange(new ParameterKey(MessageId.InstrumentParameter, ParameterID.AnalogMaxIntensity), typeof(uint), "1", "4294967295", "1", 0));
        // In each inline entry the final integer equals the number of decimal digits in the third
        // string: "0.001" goes with 3, "0.01" with 2 and "1" with 0.
        _parameterDictionary.Add(ParameterID.SamplingrateCycle, new ParameterRange(new ParameterKey(MessageId.InstrumentParameter, ParameterID.SamplingrateCycle), typeof(double), "0.001", "30", "0.001", 3));
        _parameterDictionary.Add(ParameterID.SamplingratePeakwidth, new ParameterRange(new ParameterKey(MessageId.InstrumentParameter, ParameterID.SamplingratePeakwidth), typeof(double), "1", "30", "0.01", 2));
        _parameterDictionary.Add(ParameterID.SamplingratePoint, new ParameterRange(new ParameterKey(MessageId.InstrumentParameter, ParameterID.SamplingratePoint), typeof(uint), "1", "30", "1", 0));
        // Unlike the four entries above, the two detector-voltage entries take a prebuilt range
        // from Parameter.ParameterRanges instead of inline type and string values.
        _parameterDictionary.Add(ParameterID.AbsoluteDetectorVoltage, new ParameterRange(new ParameterKey(MessageId.InstrumentParameter, ParameterID.AbsoluteDetectorVoltage), global::Calvetix.SYLEDOR.Parameter.ParameterRanges.DetectorHVAbsolute_kV));
        _parameterDictionary.Add(ParameterID.RelativeDetectorVoltage, new ParameterRange(new ParameterKey(MessageId.InstrumentParameter, ParameterID.RelativeDetectorVoltage), global::Calvetix.SYLEDOR.Parameter.ParameterRanges.DetectorHVRelative_kV));
      }

      return _parameterDictionary;
    }

    /// <summary>
    /// Collects findings in a local list before appending them to result, so the return value
    /// reflects only this call's checks and not entries already in result. It returns true when
    /// nothing was found.
    /// </summary>
    internal bool CorrelationValidate(scg::List<ValidateResult> result)
    {
      var val = new scg::List<ValidateResult>();
      // When both times are zero, the window counts as unset and is not checked; if only one is
      // nonzero, the pair is still compared.
      if (AnalogStartTimeMsec != 0 || AnalogEndTimeMsec != 0)
      {
        // Equal times also count as reversed because of >=. For example, start 5000 and end 3000
        // yields a Reverse entry, start 3000 and end 3000 yields one too, and start 0 and end 3000
        // passes.
        if (AnalogStartTimeMsec >= AnalogEndTimeMsec)
        {
          // The error is keyed to AnalogEndTime with index 0 and ErrorDetail.Reverse, the same
          // three values AdjustAcqMethod matches on.
          val.Add(new ValidateResult(MessageId.InstrumentParameter, ParameterID.AnalogEndTime, 0, ErrorDetail.Reverse));
        }
      }

      // The findings are appended; entries already in result are never cleared or replaced.
      result.AddRange(val);
      return val.Count == 0;
    }

    /// <summary>
    /// Scans result for entries of the shape CorrelationValidate produces and changes this instance
    /// in place. Entries for other messages, parameters or error kinds are ignored.
    /// </summary>
    internal void AdjustAcqMethod(scg::List<ValidateResult> result)
    {
      foreach (var ret in result)
      {
        // All three conditions must hold: the InstrumentParameter message, the Reverse detail and
        // the AnalogEndTime parameter.
        if (ret.Key.MessageId == MessageId.InstrumentParameter && ErrorDetail.Reverse == ret.ErrDetail
          && ParameterID.AnalogEndTime == ret.Key.ParamId)
        {
          // Swaps the two times through a temporary. For example, start 5000 and end 3000 become
          // start 3000 and end 5000. Each matching entry performs one swap.
          var tmp = AnalogEndTimeMsec;
          AnalogEndTimeMsec = AnalogStartTimeMsec;
          AnalogStartTimeMsec = tmp;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Selects this message's descriptor by position in the file's message list, so the index
      // depends on the order of messages in the schema file.
      get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentParameter() {
    }

    /// <summary>
    /// Every field is a value type or an immutable string, so copying each field gives a copy that
    /// shares no mutable state with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentParameter(InstrumentParameter other) : this() {
      initialValvePosition_ = other.initialValvePosition_;
      useTimeProgram_ = other.useTimeProgram_;
      existAnalogEvent_ = other.existAnalogEvent_;
      analogMaxIntensity_ = other.analogMaxIntensity_;
      analogUseFlag_ = other.analogUseFlag_;
      analogEditFlag_ = other.analogEditFlag_;
      samplingratePeakwidth_ = other.samplingratePeakwidth_;
      samplingratePoint_ = other.samplingratePoint_;
      currentSamplingRate_ = other.currentSamplingRate_;
      isMzInput_ = other.isMzInput_;
      analogStartTimeMsec_ = other.analogStartTimeMsec_;
      analogEndTimeMsec_ = other.analogEndTimeMsec_;
      samplingType_ = other.samplingType_;
      samplingrateCycle_ = other.samplingrateCycle_;
      detectorVoltageMode_ = other.detectorVoltageMode_;
      absoluteDetectorVoltageKV_ = other.absoluteDetectorVoltageKV_;
      relativeDetectorVoltageKV_ = other.relativeDetectorVoltageKV_;
      aTParamPosi_ = other.aTParamPosi_;
      aTParamNega_ = other.aTParamNega_;
    }

    /// <summary>
    /// Delegates to the copy constructor, so the clone holds the same values but is a separate
    /// object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentParameter Clone() {
      return new InstrumentParameter(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InitialValvePosition {
      get { return initialValvePosition_; }
      set {
        initialValvePosition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseTimeProgram {
      get { return useTimeProgram_; }
      set {
        useTimeProgram_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ExistAnalogEvent {
      get { return existAnalogEvent_; }
      set {
        existAnalogEvent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AnalogMaxIntensity {
      get { return analogMaxIntensity_; }
      set {
        analogMaxIntensity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AnalogUseFlag {
      get { return analogUseFlag_; }
      set {
        analogUseFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AnalogEditFlag {
      get { return analogEditFlag_; }
      set {
        analogEditFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SamplingratePeakwidth {
      get { return samplingratePeakwidth_; }
      set {
        samplingratePeakwidth_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SamplingratePoint {
      get { return samplingratePoint_; }
      set {
        samplingratePoint_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double CurrentSamplingRate {
      get { return currentSamplingRate_; }
      set {
        currentSamplingRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMzInput {
      get { return isMzInput_; }
      set {
        isMzInput_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AnalogStartTimeMsec {
      get { return analogStartTimeMsec_; }
      set {
        analogStartTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AnalogEndTimeMsec {
      get { return analogEndTimeMsec_; }
      set {
        analogEndTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SamplingRateType SamplingType {
      get { return samplingType_; }
      set {
        samplingType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SamplingrateCycle {
      get { return samplingrateCycle_; }
      set {
        samplingrateCycle_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DetectorVoltageMode DetectorVoltageMode {
      get { return detectorVoltageMode_; }
      set {
        detectorVoltageMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AbsoluteDetectorVoltageKV {
      get { return absoluteDetectorVoltageKV_; }
      set {
        absoluteDetectorVoltageKV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double RelativeDetectorVoltageKV {
      get { return relativeDetectorVoltageKV_; }
      set {
        relativeDetectorVoltageKV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ATParamPosi {
      get { return aTParamPosi_; }
      set {
        aTParamPosi_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ATParamNega {
      get { return aTParamNega_; }
      set {
        aTParamNega_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InstrumentParameter);
    }

    /// <summary>
    /// Compares all nineteen fields in declaration order and stops at the first mismatch. The
    /// reference check comes first, so an instance always equals itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InitialValvePosition != other.InitialValvePosition) return false;
      if (UseTimeProgram != other.UseTimeProgram) return false;
      if (ExistAnalogEvent != other.ExistAnalogEvent) return false;
      if (AnalogMaxIntensity != other.AnalogMaxIntensity) return false;
      if (AnalogUseFlag != other.AnalogUseFlag) return false;
      if (AnalogEditFlag != other.AnalogEditFlag) return false;
      // Doubles are compared with !=, so two separate instances that both hold NaN in any double
      // field compare unequal, while the same instance still matches through the ReferenceEquals
      // check above.
      if (SamplingratePeakwidth != other.SamplingratePeakwidth) return false;
      if (SamplingratePoint != other.SamplingratePoint) return false;
      if (CurrentSamplingRate != other.CurrentSamplingRate) return false;
      if (IsMzInput != other.IsMzInput) return false;
      if (AnalogStartTimeMsec != other.AnalogStartTimeMsec) return false;
      if (AnalogEndTimeMsec != other.AnalogEndTimeMsec) return false;
      if (SamplingType != other.SamplingType) return false;
      if (SamplingrateCycle != other.SamplingrateCycle) return false;
      if (DetectorVoltageMode != other.DetectorVoltageMode) return false;
      if (AbsoluteDetectorVoltageKV != other.AbsoluteDetectorVoltageKV) return false;
      if (RelativeDetectorVoltageKV != other.RelativeDetectorVoltageKV) return false;
      if (ATParamPosi != other.ATParamPosi) return false;
      if (ATParamNega != other.ATParamNega) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each field that differs from its default, so default
    /// fields leave the hash unchanged. Instances that Equals treats as equal hold the same values
    /// and therefore produce the same hash.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (InitialValvePosition != 0) hash ^= InitialValvePosition.GetHashCode();
      if (UseTimeProgram != false) hash ^= UseTimeProgram.GetHashCode();
      if (ExistAnalogEvent != false) hash ^= ExistAnalogEvent.GetHashCode();
      if (AnalogMaxIntensity != 0) hash ^= AnalogMaxIntensity.GetHashCode();
      if (AnalogUseFlag != 0) hash ^= AnalogUseFlag.GetHashCode();
      if (AnalogEditFlag != 0) hash ^= AnalogEditFlag.GetHashCode();
      if (SamplingratePeakwidth != 0D) hash ^= SamplingratePeakwidth.GetHashCode();
      if (SamplingratePoint != 0) hash ^= SamplingratePoint.GetHashCode();
      if (CurrentSamplingRate != 0D) hash ^= CurrentSamplingRate.GetHashCode();
      if (IsMzInput != false) hash ^= IsMzInput.GetHashCode();
      if (AnalogStartTimeMsec != 0) hash ^= AnalogStartTimeMsec.GetHashCode();
      if (AnalogEndTimeMsec != 0) hash ^= AnalogEndTimeMsec.GetHashCode();
      if (SamplingType != 0) hash ^= SamplingType.GetHashCode();
      if (SamplingrateCycle != 0D) hash ^= SamplingrateCycle.GetHashCode();
      if (DetectorVoltageMode != 0) hash ^= DetectorVoltageMode.GetHashCode();
      if (AbsoluteDetectorVoltageKV != 0D) hash ^= AbsoluteDetectorVoltageKV.GetHashCode();
      if (RelativeDetectorVoltageKV != 0D) hash ^= RelativeDetectorVoltageKV.GetHashCode();
      if (ATParamPosi.Length != 0) hash ^= ATParamPosi.GetHashCode();
      if (ATParamNega.Length != 0) hash ^= ATParamNega.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes only fields that differ from their defaults, in ascending field-number order. Each
    /// raw tag is the varint of (field number &lt;&lt; 3 | wire type), with wire type 0 for
    /// integers, bools and enums, 1 for doubles and 2 for strings.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (InitialValvePosition != 0) {
        // Field 10 with wire type 0 gives 10 << 3 = 80. That is below 128, so the tag fits in one
        // byte, unlike every later field.
        output.WriteRawTag(80);
        output.WriteUInt32(InitialValvePosition);
      }
      if (UseTimeProgram != false) {
        // Field 20 gives tag 160, whose varint encoding is the two bytes 160 and 1: the low seven
        // bits with the continuation bit set, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(UseTimeProgram);
      }
      if (ExistAnalogEvent != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(ExistAnalogEvent);
      }
      if (AnalogMaxIntensity != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(AnalogMaxIntensity);
      }
      if (AnalogUseFlag != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(AnalogUseFlag);
      }
      if (AnalogEditFlag != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(AnalogEditFlag);
      }
      if (SamplingratePeakwidth != 0D) {
        // Field 80 with wire type 1 (64-bit) gives 80 << 3 | 1 = 641, which encodes as 129 and 5;
        // the value follows as eight fixed bytes.
        output.WriteRawTag(129, 5);
        output.WriteDouble(SamplingratePeakwidth);
      }
      if (SamplingratePoint != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(SamplingratePoint);
      }
      if (CurrentSamplingRate != 0D) {
        output.WriteRawTag(161, 6);
        output.WriteDouble(CurrentSamplingRate);
      }
      if (IsMzInput != false) {
        output.WriteRawTag(240, 6);
        output.WriteBool(IsMzInput);
      }
      if (AnalogStartTimeMsec != 0) {
        output.WriteRawTag(192, 7);
        output.WriteUInt32(AnalogStartTimeMsec);
      }
      if (AnalogEndTimeMsec != 0) {
        output.WriteRawTag(144, 8);
        output.WriteUInt32(AnalogEndTimeMsec);
      }
      if (SamplingType != 0) {
        output.WriteRawTag(224, 8);
        // Enums travel as their integer value, using varint encoding like the uint fields.
        output.WriteEnum((int) SamplingType);
      }
      if (SamplingrateCycle != 0D) {
        output.WriteRawTag(177, 9);
        output.WriteDouble(SamplingrateCycle);
      }
      if (DetectorVoltageMode != 0) {
        output.WriteRawTag(128, 10);
        output.WriteEnum((int) DetectorVoltageMode);
      }
      if (AbsoluteDetectorVoltageKV != 0D) {
        output.WriteRawTag(209, 10);
        output.WriteDouble(AbsoluteDetectorVoltageKV);
      }
      if (RelativeDetectorVoltageKV != 0D) {
        output.WriteRawTag(161, 11);
        output.WriteDouble(RelativeDetectorVoltageKV);
      }
      if (ATParamPosi.Length != 0) {
        // Field 190 with wire type 2 gives 1522, which encodes as 242 and 11. WriteString then
        // writes the UTF-8 byte length followed by the bytes.
        output.WriteRawTag(242, 11);
        output.WriteString(ATParamPosi);
      }
      if (ATParamNega.Length != 0) {
        output.WriteRawTag(194, 12);
        output.WriteString(ATParamNega);
      }
    }

    /// <summary>
    /// Must return exactly the byte count WriteTo produces, so its field checks and tag lengths
    /// mirror WriteTo one for one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (InitialValvePosition != 0) {
        // One tag byte, because tag 80 fits in a single varint byte; every other field's tag needs
        // two bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InitialValvePosition);
      }
      if (UseTimeProgram != false) {
        // Two tag bytes plus one byte, since a true bool is written as a single varint byte.
        size += 2 + 1;
      }
      if (ExistAnalogEvent != false) {
        size += 2 + 1;
      }
      if (AnalogMaxIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalogMaxIntensity);
      }
      if (AnalogUseFlag != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalogUseFlag);
      }
      if (AnalogEditFlag != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalogEditFlag);
      }
      if (SamplingratePeakwidth != 0D) {
        // Two tag bytes plus eight, since wire type 1 always carries a fixed 64-bit double
        // whatever its value.
        size += 2 + 8;
      }
      if (SamplingratePoint != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SamplingratePoint);
      }
      if (CurrentSamplingRate != 0D) {
        size += 2 + 8;
      }
      if (IsMzInput != false) {
        size += 2 + 1;
      }
      if (AnalogStartTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalogStartTimeMsec);
      }
      if (AnalogEndTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AnalogEndTimeMsec);
      }
      if (SamplingType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SamplingType);
      }
      if (SamplingrateCycle != 0D) {
        size += 2 + 8;
      }
      if (DetectorVoltageMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DetectorVoltageMode);
      }
      if (AbsoluteDetectorVoltageKV != 0D) {
        size += 2 + 8;
      }
      if (RelativeDetectorVoltageKV != 0D) {
        size += 2 + 8;
      }
      if (ATParamPosi.Length != 0) {
        // ComputeStringSize covers both the length prefix and the UTF-8 bytes, so only the two tag
        // bytes are added here.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ATParamPosi);
      }
      if (ATParamNega.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ATParamNega);
      }
      return size;
    }

    /// <summary>
    /// Copies only fields of other that differ from their defaults and leaves the rest of this
    /// instance alone. A zero, false or empty value in other therefore cannot reset a field:
    /// merging AnalogMaxIntensity 0 into an instance holding 7 leaves 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentParameter other) {
      // A null source is a silent no-op rather than an exception.
      if (other == null) {
        return;
      }
      if (other.InitialValvePosition != 0) {
        InitialValvePosition = other.InitialValvePosition;
      }
      if (other.UseTimeProgram != false) {
        UseTimeProgram = other.UseTimeProgram;
      }
      if (other.ExistAnalogEvent != false) {
        ExistAnalogEvent = other.ExistAnalogEvent;
      }
      if (other.AnalogMaxIntensity != 0) {
        AnalogMaxIntensity = other.AnalogMaxIntensity;
      }
      if (other.AnalogUseFlag != 0) {
        AnalogUseFlag = other.AnalogUseFlag;
      }
      if (other.AnalogEditFlag != 0) {
        AnalogEditFlag = other.AnalogEditFlag;
      }
      if (other.SamplingratePeakwidth != 0D) {
        SamplingratePeakwidth = other.SamplingratePeakwidth;
      }
      if (other.SamplingratePoint != 0) {
        SamplingratePoint = other.SamplingratePoint;
      }
      if (other.CurrentSamplingRate != 0D) {
        CurrentSamplingRate = other.CurrentSamplingRate;
      }
      if (other.IsMzInput != false) {
        IsMzInput = other.IsMzInput;
      }
      if (other.AnalogStartTimeMsec != 0) {
        AnalogStartTimeMsec = other.AnalogStartTimeMsec;
      }
      if (other.AnalogEndTimeMsec != 0) {
        AnalogEndTimeMsec = other.AnalogEndTimeMsec;
      }
      if (other.SamplingType != 0) {
        SamplingType = other.SamplingType;
      }
      if (other.SamplingrateCycle != 0D) {
        SamplingrateCycle = other.SamplingrateCycle;
      }
      if (other.DetectorVoltageMode != 0) {
        DetectorVoltageMode = other.DetectorVoltageMode;
      }
      if (other.AbsoluteDetectorVoltageKV != 0D) {
        AbsoluteDetectorVoltageKV = other.AbsoluteDetectorVoltageKV;
      }
      if (other.RelativeDetectorVoltageKV != 0D) {
        RelativeDetectorVoltageKV = other.RelativeDetectorVoltageKV;
      }
      if (other.ATParamPosi.Length != 0) {
        ATParamPosi = other.ATParamPosi;
      }
      if (other.ATParamNega.Length != 0) {
        ATParamNega = other.ATParamNega;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped by SkipLastField. This class keeps no store for them,
            // so WriteTo does not write them back out.
            input.SkipLastField();
            break;
          // The case labels are the full tag values (field << 3 | wire type), not field numbers:
          // 80 is field 10 read as a varint.
          case 80: {
            InitialValvePosition = input.ReadUInt32();
            break;
          }
          case 160: {
            UseTimeProgram = input.ReadBool();
            break;
          }
          case 240: {
            ExistAnalogEvent = input.ReadBool();
            break;
          }
          case 320: {
            AnalogMaxIntensity = input.ReadUInt32();
            break;
          }
          case 400: {
            AnalogUseFlag = input.ReadUInt32();
            break;
          }
          case 480: {
            AnalogEditFlag = input.ReadUInt32();
            break;
          }
          // 641 is field 80 with wire type 1, so the value is read as a fixed 64-bit double.
          case 641: {
            SamplingratePeakwidth = input.ReadDouble();
            break;
          }
          case 720: {
            SamplingratePoint = input.ReadUInt32();
            break;
          }
          case 801: {
            CurrentSamplingRate = input.ReadDouble();
            break;
          }
          case 880: {
            IsMzInput = input.ReadBool();
            break;
          }
          case 960: {
            AnalogStartTimeMsec = input.ReadUInt32();
            break;
          }
          case 1040: {
            AnalogEndTimeMsec = input.ReadUInt32();
            break;
          }
          case 1120: {
            // The int read from the stream is cast straight into the enum's backing field, and C#
            // keeps the number even if the enum declares no member for it.
            samplingType_ = (global::Calvetix.SYLEDOR.SamplingRateType) input.ReadEnum();
            break;
          }
          case 1201: {
            SamplingrateCycle = input.ReadDouble();
            break;
          }
          case 1280: {
            detectorVoltageMode_ = (global::Calvetix.SYLEDOR.DetectorVoltageMode) input.ReadEnum();
            break;
          }
          case 1361: {
            AbsoluteDetectorVoltageKV = input.ReadDouble();
            break;
          }
          case 1441: {
            RelativeDetectorVoltageKV = input.ReadDouble();
            break;
          }
          // 1522 is field 190 with wire type 2. ReadString returns a string, so the setter's null
          // check passes.
          case 1522: {
            ATParamPosi = input.ReadString();
            break;
          }
          case 1602: {
            ATParamNega = input.ReadString();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
