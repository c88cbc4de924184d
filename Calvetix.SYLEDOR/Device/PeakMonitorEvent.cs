/*
 * Holds one peak-monitor scan setup as a protobuf message and adds helpers that turn a requested
 * m/z range into the stored scan limits. Masses are kept as unsigned counts of 0.01 u, so 500.00 u
 * is 50000. The SetTargetMz overloads widen the request by a front margin and a behind margin,
 * then store both the widened limits and the margins. The *Method properties remove the margins
 * again to recover the requested range. The generated members copy, compare, hash, size, write and
 * parse the sixteen fields, leave out zero or false scalars on the wire and append the two lists
 * on merge.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Calvetix.SYLEDOR.Parameter;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {
  /// <summary>
  /// SYLEDORFirmwarePeakMonitorParameters Peak monitor
  /// </summary>
  public sealed class PeakMonitorEvent : pb::IMessage<PeakMonitorEvent> {
    /// <summary>Field number for the "is_execute" field.</summary>
    public const int IsExecuteFieldNumber = 10;
    private bool isExecute_;

    /// <summary>Field number for the "tuning_mode" field.</summary>
    public const int TuningModeFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.TuningMode tuningMode_ = 0;

    /// <summary>Field number for the "voltage_table_number" field.</summary>
    public const int VoltageTableNumberFieldNumber = 30;
    private global::Calvetix.SYLEDOR.VoltageTableNumber voltageTableNumber_ = 0;

    /// <summary>Field number for the "measurement_point_per_mass" field.</summary>
    public const int MeasurementPointPerMassFieldNumber = 40;
    private uint measurementPointPerMass_;

    /// <summary>Field number for the "repeat_count" field.</summary>
    public const int RepeatCountFieldNumber = 50;
    private uint repeatCount_;

    /// <summary>Field number for the "acquisition_count" field.</summary>
    public const int AcquisitionCountFieldNumber = 60;
    private uint acquisitionCount_;

    /// <summary>Field number for the "start_mz_10mu" field. uint:u10
    /// Parameter min = 2000u
    /// Parameter max = 100000u</summary>
    public const int StartMz10MuFieldNumber = 70;
    /// <summary>
    /// Lower scan limit as written to the wire; SetTargetMz stores it with MzMarginFront10Mu
    /// already subtracted.
    /// </summary>
    private uint startMz10Mu_;

    /// <summary>Field number for the "end_mz_10mu" field. uint:u10
    /// Parameter min = 2000u
    /// Parameter max = 100000u</summary>
    public const int EndMz10MuFieldNumber = 80;
    /// <summary>
    /// Upper scan limit; SetTargetMz stores it with MzMarginBehind10Mu already added.
    /// </summary>
    private uint endMz10Mu_;

    /// <summary>Field number for the "q1_resolution" field.</summary>
    public const int Q1ResolutionFieldNumber = 100;
    private global::Calvetix.SYLEDOR.Resolution q1Resolution_ = 0;

    /// <summary>Field number for the "is_peak_check_enabled" field.</summary>
    public const int IsPeakCheckEnabledFieldNumber = 120;
    private bool isPeakCheckEnabled_;

    /// <summary>Field number for the "mz_margin_front_10mu" field. uint:u10</summary>
    public const int MzMarginFront10MuFieldNumber = 130;
    /// <summary>
    /// Front margin actually applied below the requested start; it can be smaller than the default
    /// when the start is near the instrument minimum.
    /// </summary>
    private uint mzMarginFront10Mu_;

    /// <summary>Field number for the "mz_margin_behind_10mu" field. uint:u10</summary>
    public const int MzMarginBehind10MuFieldNumber = 140;
    private uint mzMarginBehind10Mu_;

    /// <summary>Field number for the "peak_voltage_id_number" field.</summary>
    public const int PeakVoltageIDNumberFieldNumber = 150;
    private uint peakVoltageIDNumber_;

    /// <summary>Field number for the "peak_voltage_id_list" field.</summary>
    public const int PeakVoltageIDListFieldNumber = 160;
    /// <summary>
    /// Tag 1282 is field 160 with wire type 2 (160 * 8 + 2), the packed form of the enum list.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.CoMSVoltageID> _repeated_peakVoltageIDList_codec
        = pb::FieldCodec.ForEnum(1282, x => (int) x, x => (global::Calvetix.SYLEDOR.CoMSVoltageID) x);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID> peakVoltageIDList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID>();

    /// <summary>Field number for the "event_voltage_number" field.</summary>
    public const int EventVoltageNumberFieldNumber = 170;
    private uint eventVoltageNumber_;

    /// <summary>Field number for the "event_voltage_list" field.</summary>
    public const int EventVoltageListFieldNumber = 180;
    /// <summary>
    /// Tag 1442 is field 180 with wire type 2 (180 * 8 + 2), carrying one length-delimited
    /// EventVoltage per tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.EventVoltage> _repeated_eventVoltageList_codec
        = pb::FieldCodec.ForMessage(1442, global::Calvetix.SYLEDOR.EventVoltage.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage> eventVoltageList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage>();

    /// <summary>
    /// Recovers the requested start from the stored limit: with StartMz10Mu 49000 and a front
    /// margin of 1000 this gives 50000 (500.00 u). The end is recovered the same way by subtracting
    /// the behind margin.
    /// </summary>
    public uint StartMzMethod_10mu { get => StartMz10Mu + MzMarginFront10Mu; }
    public uint EndMzMethod_10mu { get => EndMz10Mu - MzMarginBehind10Mu; }

    /// <summary>
    /// Integer division drops an odd half count: method limits 50000 and 50001 give 50000.
    /// </summary>
    public uint CenterMzMethod_10mu { get => (StartMzMethod_10mu + EndMzMethod_10mu) / 2; }
    public double CenterMzMethod_u { get => CenterMzMethod_10mu / 100.0; }
    /// <summary>
    /// This is half of the requested span, not the full span: a requested range of 500.00 to 510.00
    /// u gives 500 counts, or 5.00 u. SetTargetMz(double) relies on this to rebuild the range
    /// around a new center.
    /// </summary>
    public uint MzWidth_10mu { get => (EndMzMethod_10mu - StartMzMethod_10mu) / 2; }
    public double MzWidth_u { get => MzWidth_10mu / 100.0; }

    /// <summary>
    /// Default margins in 0.01 u counts: 10.00 u in front and 1.00 u behind. Only the two-value
    /// SetTargetMz uses the front one, while both range overloads use the behind one.
    /// </summary>
    private static readonly uint _frontMargin_10mu = 1000;
    private static readonly uint _behindMargin_10mu = 100;

    /// <summary>
    /// Takes limits in 0.01 u counts and converts them to u for SetTargetMz, which rounds them
    /// back, so 50000 becomes 500.0 and then 50000 again.
    /// </summary>
    public PeakMonitorEvent(uint startMz_10mu, uint endMz_10mu)
    {
      double mu_start = startMz_10mu / 100.0;
      double mu_end = endMz_10mu / 100.0;
      SetTargetMz(mu_start, mu_end);
    }

    /// <summary>
    /// Same as the two-limit constructor, but the front margin is derived from scanSpeed in the
    /// three-value SetTargetMz.
    /// </summary>
    public PeakMonitorEvent(uint startMz_10mu, uint endMz_10mu, uint scanSpeed)
    {
      double mu_start = startMz_10mu / 100.0;
      double mu_end = endMz_10mu / 100.0;
      SetTargetMz(mu_start, mu_end, scanSpeed);
    }

    /// <summary>
    /// Moves the current window to a new center while keeping its width. It then reapplies the
    /// default margins through the two-value overload, so any speed-based front margin is replaced
    /// by the 10.00 u default.
    /// </summary>
    public void SetTargetMz(double targetMz_u)
    {
      // Start and end must be read before calling the overload, because it overwrites the margins
      // and limits that MzWidth_u is derived from. Example: a current window of 500.00 to 502.00 u
      // has half width 1.00 u, so a target of 600 u gives 599.00 to 601.00 u.
      double start = targetMz_u - this.MzWidth_u;
      double end = targetMz_u + this.MzWidth_u;

      this.SetTargetMz(start, end);
    }

    /// <summary>
    /// Converts a requested range in u into stored limits, widening the start by the front margin
    /// and the end by the behind margin.
    /// </summary>
    public void SetTargetMz(double startMz_u, double endMz_u)
    {
      this.MzMarginFront10Mu = _frontMargin_10mu;
      this.MzMarginBehind10Mu = _behindMargin_10mu;

      // Rounds the scaled value half away from zero, so 50000.5 becomes 50001 rather than the
      // banker's 50000.
      var start10mu = (int)Math.Round(startMz_u * 100.0, MidpointRounding.AwayFromZero);
      var param = ParameterRanges.AnalysisMzForInstrument_0_01u;
      // When the requested start lies within one front margin of the instrument minimum, the
      // margin is cut to the gap. Example: a start 500 counts above MinValue gives a margin of
      // 500, and StartMz10Mu then equals MinValue.
      if (start10mu < (param.MinValue + MzMarginFront10Mu))
      {
        this.MzMarginFront10Mu = (uint)(start10mu - param.MinValue);
      }
      this.StartMz10Mu = (uint)start10mu - this.MzMarginFront10Mu;

      // The end gets no upper clamp; 510.00 u with the 1.00 u behind margin is stored as 51100.
      this.EndMz10Mu = (uint)Math.Round(endMz_u * 100.0, MidpointRounding.AwayFromZero) + this.MzMarginBehind10Mu;
    }

    /// <summary>
    /// Instance field initializers run before any constructor body, so these values are already set
    /// when the constructors call SetTargetMz.
    /// </summary>
    private readonly double POWER_SOURCE_RESPONCE_SEC = 440.0e-6;
    private readonly double ION_FLYING_TIME_SEC = 9.9e-6;
    private readonly int LOWER_LIMIT_MEASURABLE_RANGE_10000U = (int)MzConverter.To10000u(1);
    private readonly double MAINROD_BIAS_V = 1.3;

    /// <summary>
    /// Sizes the front margin from scanSpeed instead of using the fixed 10.00 u. A delay in
    /// seconds, made of a fixed response time plus a flight time that grows with the square root of
    /// the start m/z, is multiplied by scanSpeed.
    /// </summary>
    public void SetTargetMz(double startMz_u, double endMz_u, uint scanSpeed)
    {
      // Example: a start of 500 u and scanSpeed 10000 give (440e-6 + 9.9e-6 * sqrt(500 / 1.3)) *
      // 10000, about 6.342, which the next line turns into 635 counts. A scanSpeed of 1000 gives
      // 64, which is raised to 100 below.
      double distance_m = (POWER_SOURCE_RESPONCE_SEC + ION_FLYING_TIME_SEC * Math.Sqrt(startMz_u / MAINROD_BIAS_V)) * scanSpeed;
      this.MzMarginFront10Mu = (uint)Math.Ceiling(distance_m * 100.0);      // 最小単位は0.01uであることから100倍して一旦整数化
      if (this.MzMarginFront10Mu < 100)       // 1.0u以下の場合はScanMinMassである1.0uが有効になる
      {
        this.MzMarginFront10Mu = 100;       // 1.0uに設定する
      }
      this.MzMarginBehind10Mu = _behindMargin_10mu;

      var start10mu = (int)Math.Round(startMz_u * 100.0, MidpointRounding.AwayFromZero);
      var param = ParameterRanges.AnalysisMzForInstrument_0_01u;
      // This clamp runs after the 100-count floor, so near the instrument minimum the front margin
      // can still end up below 100.
      if (start10mu < (param.MinValue + MzMarginFront10Mu))
      {
        this.MzMarginFront10Mu = (uint)(start10mu - param.MinValue);
      }
      this.StartMz10Mu = (uint)start10mu - this.MzMarginFront10Mu;

      this.EndMz10Mu = (uint)Math.Round(endMz_u * 100.0, MidpointRounding.AwayFromZero) + this.MzMarginBehind10Mu;
    }

    /// <summary>
    /// Parsing starts from the parameterless constructor, so margins and limits hold only what the
    /// input carries; SetTargetMz is not applied.
    /// </summary>
    private static readonly pb::MessageParser<PeakMonitorEvent> _parser = new pb::MessageParser<PeakMonitorEvent>(() => new PeakMonitorEvent());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PeakMonitorEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Second message type in the generated reflection descriptor; the index follows the message
      // order of that descriptor's source.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorParametersReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEvent(PeakMonitorEvent other) : this() {
      isExecute_ = other.isExecute_;
      tuningMode_ = other.tuningMode_;
      voltageTableNumber_ = other.voltageTableNumber_;
      measurementPointPerMass_ = other.measurementPointPerMass_;
      repeatCount_ = other.repeatCount_;
      acquisitionCount_ = other.acquisitionCount_;
      startMz10Mu_ = other.startMz10Mu_;
      endMz10Mu_ = other.endMz10Mu_;
      q1Resolution_ = other.q1Resolution_;
      isPeakCheckEnabled_ = other.isPeakCheckEnabled_;
      mzMarginFront10Mu_ = other.mzMarginFront10Mu_;
      mzMarginBehind10Mu_ = other.mzMarginBehind10Mu_;
      peakVoltageIDNumber_ = other.peakVoltageIDNumber_;
      peakVoltageIDList_ = other.peakVoltageIDList_.Clone();
      eventVoltageNumber_ = other.eventVoltageNumber_;
      eventVoltageList_ = other.eventVoltageList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorEvent Clone() {
      return new PeakMonitorEvent(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsExecute {
      get { return isExecute_; }
      set {
        isExecute_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TuningMode TuningMode {
      get { return tuningMode_; }
      set {
        tuningMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MeasurementPointPerMass {
      get { return measurementPointPerMass_; }
      set {
        measurementPointPerMass_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RepeatCount {
      get { return repeatCount_; }
      set {
        repeatCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AcquisitionCount {
      get { return acquisitionCount_; }
      set {
        acquisitionCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartMz10Mu {
      get { return startMz10Mu_; }
      set {
        startMz10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EndMz10Mu {
      get { return endMz10Mu_; }
      set {
        endMz10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Resolution Q1Resolution {
      get { return q1Resolution_; }
      set {
        q1Resolution_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPeakCheckEnabled {
      get { return isPeakCheckEnabled_; }
      set {
        isPeakCheckEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzMarginFront10Mu {
      get { return mzMarginFront10Mu_; }
      set {
        mzMarginFront10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzMarginBehind10Mu {
      get { return mzMarginBehind10Mu_; }
      set {
        mzMarginBehind10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakVoltageIDNumber {
      get { return peakVoltageIDNumber_; }
      set {
        peakVoltageIDNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.CoMSVoltageID> PeakVoltageIDList {
      get { return peakVoltageIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventVoltageNumber {
      get { return eventVoltageNumber_; }
      set {
        eventVoltageNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage> EventVoltageList {
      get { return eventVoltageList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-PeakMonitorEvent argument becomes null through the as cast and so compares unequal.
      return Equals(other as PeakMonitorEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PeakMonitorEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsExecute != other.IsExecute) return false;
      if (TuningMode != other.TuningMode) return false;
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      if (MeasurementPointPerMass != other.MeasurementPointPerMass) return false;
      if (RepeatCount != other.RepeatCount) return false;
      if (AcquisitionCount != other.AcquisitionCount) return false;
      if (StartMz10Mu != other.StartMz10Mu) return false;
      if (EndMz10Mu != other.EndMz10Mu) return false;
      if (Q1Resolution != other.Q1Resolution) return false;
      if (IsPeakCheckEnabled != other.IsPeakCheckEnabled) return false;
      if (MzMarginFront10Mu != other.MzMarginFront10Mu) return false;
      if (MzMarginBehind10Mu != other.MzMarginBehind10Mu) return false;
      if (PeakVoltageIDNumber != other.PeakVoltageIDNumber) return false;
      if(!peakVoltageIDList_.Equals(other.peakVoltageIDList_)) return false;
      if (EventVoltageNumber != other.EventVoltageNumber) return false;
      if(!eventVoltageList_.Equals(other.eventVoltageList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs the hashes of non-default scalars into a start of 1; the list hashes are included
      // unconditionally.
      int hash = 1;
      if (IsExecute != false) hash ^= IsExecute.GetHashCode();
      if (TuningMode != 0) hash ^= TuningMode.GetHashCode();
      if (VoltageTableNumber != 0) hash ^= VoltageTableNumber.GetHashCode();
      if (MeasurementPointPerMass != 0) hash ^= MeasurementPointPerMass.GetHashCode();
      if (RepeatCount != 0) hash ^= RepeatCount.GetHashCode();
      if (AcquisitionCount != 0) hash ^= AcquisitionCount.GetHashCode();
      if (StartMz10Mu != 0) hash ^= StartMz10Mu.GetHashCode();
      if (EndMz10Mu != 0) hash ^= EndMz10Mu.GetHashCode();
      if (Q1Resolution != 0) hash ^= Q1Resolution.GetHashCode();
      if (IsPeakCheckEnabled != false) hash ^= IsPeakCheckEnabled.GetHashCode();
      if (MzMarginFront10Mu != 0) hash ^= MzMarginFront10Mu.GetHashCode();
      if (MzMarginBehind10Mu != 0) hash ^= MzMarginBehind10Mu.GetHashCode();
      if (PeakVoltageIDNumber != 0) hash ^= PeakVoltageIDNumber.GetHashCode();
      hash ^= peakVoltageIDList_.GetHashCode();
      if (EventVoltageNumber != 0) hash ^= EventVoltageNumber.GetHashCode();
      hash ^= eventVoltageList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsExecute != false) {
        // 80 is field 10 with varint wire type (10 * 8). Tags of 128 and above take two varint
        // bytes, so field 20's tag 160 is written as 160, 1.
        output.WriteRawTag(80);
        output.WriteBool(IsExecute);
      }
      if (TuningMode != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) TuningMode);
      }
      if (VoltageTableNumber != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (MeasurementPointPerMass != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(MeasurementPointPerMass);
      }
      if (RepeatCount != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(RepeatCount);
      }
      if (AcquisitionCount != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(AcquisitionCount);
      }
      if (StartMz10Mu != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(StartMz10Mu);
      }
      if (EndMz10Mu != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(EndMz10Mu);
      }
      if (Q1Resolution != 0) {
        output.WriteRawTag(160, 6);
        output.WriteEnum((int) Q1Resolution);
      }
      if (IsPeakCheckEnabled != false) {
        output.WriteRawTag(192, 7);
        output.WriteBool(IsPeakCheckEnabled);
      }
      if (MzMarginFront10Mu != 0) {
        output.WriteRawTag(144, 8);
        output.WriteUInt32(MzMarginFront10Mu);
      }
      if (MzMarginBehind10Mu != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(MzMarginBehind10Mu);
      }
      if (PeakVoltageIDNumber != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(PeakVoltageIDNumber);
      }
      // An empty list writes nothing; the enum list uses the packed tag 1282.
      peakVoltageIDList_.WriteTo(output, _repeated_peakVoltageIDList_codec);
      if (EventVoltageNumber != 0) {
        output.WriteRawTag(208, 10);
        output.WriteUInt32(EventVoltageNumber);
      }
      eventVoltageList_.WriteTo(output, _repeated_eventVoltageList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsExecute != false) {
        size += 1 + 1;
      }
      if (TuningMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TuningMode);
      }
      if (VoltageTableNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (MeasurementPointPerMass != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MeasurementPointPerMass);
      }
      if (RepeatCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RepeatCount);
      }
      if (AcquisitionCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AcquisitionCount);
      }
      if (StartMz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartMz10Mu);
      }
      if (EndMz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndMz10Mu);
      }
      if (Q1Resolution != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Q1Resolution);
      }
      if (IsPeakCheckEnabled != false) {
        size += 2 + 1;
      }
      if (MzMarginFront10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzMarginFront10Mu);
      }
      if (MzMarginBehind10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzMarginBehind10Mu);
      }
      if (PeakVoltageIDNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakVoltageIDNumber);
      }
      size += peakVoltageIDList_.CalculateSize(_repeated_peakVoltageIDList_codec);
      if (EventVoltageNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventVoltageNumber);
      }
      size += eventVoltageList_.CalculateSize(_repeated_eventVoltageList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PeakMonitorEvent other) {
      if (other == null) {
        return;
      }
      if (other.IsExecute != false) {
        IsExecute = other.IsExecute;
      }
      if (other.TuningMode != 0) {
        TuningMode = other.TuningMode;
      }
      if (other.VoltageTableNumber != 0) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.MeasurementPointPerMass != 0) {
        MeasurementPointPerMass = other.MeasurementPointPerMass;
      }
      if (other.RepeatCount != 0) {
        RepeatCount = other.RepeatCount;
      }
      if (other.AcquisitionCount != 0) {
        AcquisitionCount = other.AcquisitionCount;
      }
      if (other.StartMz10Mu != 0) {
        StartMz10Mu = other.StartMz10Mu;
      }
      if (other.EndMz10Mu != 0) {
        EndMz10Mu = other.EndMz10Mu;
      }
      if (other.Q1Resolution != 0) {
        Q1Resolution = other.Q1Resolution;
      }
      if (other.IsPeakCheckEnabled != false) {
        IsPeakCheckEnabled = other.IsPeakCheckEnabled;
      }
      if (other.MzMarginFront10Mu != 0) {
        MzMarginFront10Mu = other.MzMarginFront10Mu;
      }
      if (other.MzMarginBehind10Mu != 0) {
        MzMarginBehind10Mu = other.MzMarginBehind10Mu;
      }
      if (other.PeakVoltageIDNumber != 0) {
        PeakVoltageIDNumber = other.PeakVoltageIDNumber;
      }
      peakVoltageIDList_.Add(other.peakVoltageIDList_);
      if (other.EventVoltageNumber != 0) {
        EventVoltageNumber = other.EventVoltageNumber;
      }
      eventVoltageList_.Add(other.eventVoltageList_);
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
            IsExecute = input.ReadBool();
            break;
          }
          case 160: {
            // The cast keeps any integer read, including values with no named enum member.
            tuningMode_ = (global::Calvetix.SYLEDOR.Device.TuningMode) input.ReadEnum();
            break;
          }
          case 240: {
            voltageTableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 320: {
            MeasurementPointPerMass = input.ReadUInt32();
            break;
          }
          case 400: {
            RepeatCount = input.ReadUInt32();
            break;
          }
          case 480: {
            AcquisitionCount = input.ReadUInt32();
            break;
          }
          case 560: {
            StartMz10Mu = input.ReadUInt32();
            break;
          }
          case 640: {
            EndMz10Mu = input.ReadUInt32();
            break;
          }
          case 800: {
            q1Resolution_ = (global::Calvetix.SYLEDOR.Resolution) input.ReadEnum();
            break;
          }
          case 960: {
            IsPeakCheckEnabled = input.ReadBool();
            break;
          }
          case 1040: {
            MzMarginFront10Mu = input.ReadUInt32();
            break;
          }
          case 1120: {
            MzMarginBehind10Mu = input.ReadUInt32();
            break;
          }
          case 1200: {
            PeakVoltageIDNumber = input.ReadUInt32();
            break;
          }
          // Accepts the list both packed (1282) and as one unpacked varint per tag (1280 = 160 *
          // 8).
          case 1282:
          case 1280: {
            peakVoltageIDList_.AddEntriesFrom(input, _repeated_peakVoltageIDList_codec);
            break;
          }
          case 1360: {
            EventVoltageNumber = input.ReadUInt32();
            break;
          }
          // Each occurrence adds one EventVoltage parsed from its length-delimited bytes.
          case 1442: {
            eventVoltageList_.AddEntriesFrom(input, _repeated_eventVoltageList_codec);
            break;
          }
        }
      }
    }
  }
}
