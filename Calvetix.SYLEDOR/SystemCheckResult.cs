/*
 * Holds one system check record as a protobuf message: its timestamp, the check conditions, the
 * measured instrument data and the tuning outcome, along with binary serialization, copying,
 * equality and merging. The rest of the class turns that data into pass/fail judgments. Conditions
 * supplies the enable switches and thresholds, and Measured supplies the observed values.
 * GetNarrowResults builds the per-peak results and attaches error flags, JudgePeakMonitorResult
 * flattens those flags, and Summary folds them together with the consumable, vacuum, temperature
 * and tuning checks. The judgment members read Conditions.Settings and Conditions.Config directly,
 * so Conditions must be set before they are used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.Linq;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Messages
  public sealed class SystemCheckResult : pb::IMessage<SystemCheckResult> {
    /// <summary>
    /// A shared parser whose factory creates empty instances, which the protobuf runtime then fills
    /// from the input.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckResult> _parser = new pb::MessageParser<SystemCheckResult>(() => new SystemCheckResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is the first message type registered in the reflection class, so it depends
      // on the order of messages in that schema.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckResult() {
    }

    /// <summary>
    /// Makes a deep copy. Each nested message is cloned so that the copy and the source never share
    /// mutable sub-messages, while the enum is copied by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckResult(SystemCheckResult other) : this() {
      DateTimeUtc = other.dateTimeUtc_ != null ? other.DateTimeUtc.Clone() : null;
      Conditions = other.conditions_ != null ? other.Conditions.Clone() : null;
      Measured = other.measured_ != null ? other.Measured.Clone() : null;
      tuningExecutionResult_ = other.tuningExecutionResult_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckResult Clone() {
      return new SystemCheckResult(this);
    }

    /// <summary>Field number for the "DateTimeUTC" field.</summary>
    public const int DateTimeUtcFieldNumber = 10;
    private global::Calvetix.SYLEDOR.DateTimeFW dateTimeUtc_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW DateTimeUtc {
      get { return dateTimeUtc_; }
      set {
        dateTimeUtc_ = value;
      }
    }

    /// <summary>Field number for the "Conditions" field.</summary>
    public const int ConditionsFieldNumber = 20;
    private global::Calvetix.SYLEDOR.SystemCheckConditions conditions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckConditions Conditions {
      get { return conditions_; }
      set {
        conditions_ = value;
      }
    }

    /// <summary>Field number for the "Measured" field.</summary>
    public const int MeasuredFieldNumber = 30;
    private global::Calvetix.SYLEDOR.SystemCheckMeasured measured_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckMeasured Measured {
      get { return measured_; }
      set {
        measured_ = value;
      }
    }

    /// <summary>Field number for the "TuningExecutionResult" field.</summary>
    public const int TuningExecutionResultFieldNumber = 40;
    /// <summary>
    /// NotExecuted is the default value. The serialization, hashing and merge code treat it as
    /// "unset", so it is never written to the wire.
    /// </summary>
    private global::Calvetix.SYLEDOR.TuningExecutionResult tuningExecutionResult_ = global::Calvetix.SYLEDOR.TuningExecutionResult.NotExecuted;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.TuningExecutionResult TuningExecutionResult {
      get { return tuningExecutionResult_; }
      set {
        tuningExecutionResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckResult other) {
      // A null argument is never equal. The reference check is a shortcut before the
      // field-by-field comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null sub-messages as equal and delegates to the nested message's
      // Equals otherwise.
      if (!object.Equals(DateTimeUtc, other.DateTimeUtc)) return false;
      if (!object.Equals(Conditions, other.Conditions)) return false;
      if (!object.Equals(Measured, other.Measured)) return false;
      if (TuningExecutionResult != other.TuningExecutionResult) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each field that is set. Unset messages and the
      // default enum add nothing, which keeps the hash consistent with Equals on default values.
      int hash = 1;
      if (dateTimeUtc_ != null) hash ^= DateTimeUtc.GetHashCode();
      if (conditions_ != null) hash ^= Conditions.GetHashCode();
      if (measured_ != null) hash ^= Measured.GetHashCode();
      if (TuningExecutionResult != global::Calvetix.SYLEDOR.TuningExecutionResult.NotExecuted) hash ^= TuningExecutionResult.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for debugging only; this is not the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order. Null messages and the default enum are skipped,
      // so an empty message serializes to zero bytes.
      if (dateTimeUtc_ != null) {
        // Tag 82 is field 10 with wire type 2 (length-delimited): 10 × 8 + 2 = 82, which fits in
        // one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(DateTimeUtc);
      }
      if (conditions_ != null) {
        // Field 20 gives tag 162, which exceeds 127 and so takes two varint bytes: 162 & 0x7F |
        // 0x80 = 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Conditions);
      }
      if (measured_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(Measured);
      }
      if (TuningExecutionResult != global::Calvetix.SYLEDOR.TuningExecutionResult.NotExecuted) {
        // Field 40 with wire type 0 gives tag 320, encoded as the varint bytes 192 (0x40 | 0x80)
        // and 2.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) TuningExecutionResult);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (dateTimeUtc_ != null) {
        // The added constant is the tag length in bytes: 1 for tag 82 and 2 for the larger tags,
        // matching the bytes WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DateTimeUtc);
      }
      if (conditions_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Conditions);
      }
      if (measured_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Measured);
      }
      if (TuningExecutionResult != global::Calvetix.SYLEDOR.TuningExecutionResult.NotExecuted) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TuningExecutionResult);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckResult other) {
      // Merging from null is a no-op. Set message fields are merged recursively into existing or
      // new instances rather than replaced.
      if (other == null) {
        return;
      }
      if (other.dateTimeUtc_ != null) {
        if (dateTimeUtc_ == null) {
          dateTimeUtc_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        DateTimeUtc.MergeFrom(other.DateTimeUtc);
      }
      if (other.conditions_ != null) {
        if (conditions_ == null) {
          conditions_ = new global::Calvetix.SYLEDOR.SystemCheckConditions();
        }
        Conditions.MergeFrom(other.Conditions);
      }
      if (other.measured_ != null) {
        if (measured_ == null) {
          measured_ = new global::Calvetix.SYLEDOR.SystemCheckMeasured();
        }
        Measured.MergeFrom(other.Measured);
      }
      // Only a non-default enum overwrites the current value, so merging a message that was never
      // tuned keeps the existing result.
      if (other.TuningExecutionResult != global::Calvetix.SYLEDOR.TuningExecutionResult.NotExecuted) {
        TuningExecutionResult = other.TuningExecutionResult;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until tag 0, which marks the end of input. The case values are whole tags (field
      // number and wire type) as read, not field numbers.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown fields are skipped and discarded, so round-tripping drops data from newer
          // schemas.
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (dateTimeUtc_ == null) {
              dateTimeUtc_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(dateTimeUtc_);
            break;
          }
          case 162: {
            if (conditions_ == null) {
              conditions_ = new global::Calvetix.SYLEDOR.SystemCheckConditions();
            }
            input.ReadMessage(conditions_);
            break;
          }
          case 242: {
            if (measured_ == null) {
              measured_ = new global::Calvetix.SYLEDOR.SystemCheckMeasured();
            }
            input.ReadMessage(measured_);
            break;
          }
          // The enum is cast without range checking, so an unknown numeric value is kept as is.
          case 320: {
            tuningExecutionResult_ = (global::Calvetix.SYLEDOR.TuningExecutionResult) input.ReadEnum();
            break;
          }
        }
      }
    }

  /// <summary>
  /// Reports whether the tuning monitor state, taken from either the before-tuning or after-tuning
  /// tune result, is present and nonzero.
  /// </summary>
  public bool IsTuned(bool isBeforeTuning)
  {
      var isExecuted = isBeforeTuning ? this.Measured?.TuneResultBeforeTuning?.TuningParameter?.Monitor.TuningState : this.Measured?.TuneResultAfterTuning?.TuningParameter?.Monitor.TuningState;
      // A missing chain yields null and counts as not tuned, as does a state whose numeric value
      // is 0.
      return isExecuted != null && (int)isExecuted != 0;
  }

  /// <summary>
  /// Builds the overall verdict. Consumable checks add Consumed; pressure, temperature,
  /// peak-monitor and tuning checks add Fail. The list is then deduplicated, so it holds at most
  /// one Consumed and one Fail, with Consumed listed first when both occur.
  /// </summary>
  public IEnumerable<SysChkResult> Summary
  {
      get{
          List<SysChkResult> Results = new List<SysChkResult>();

          
          //表示的にはDesolvationHeater/ InterfaceHeaterが異常はFailとする。
          //現在の要求としては以下ハードウェアを点検必須としたいため
          if ( !IsTurboMolecularPumpOperationTimeOk || !IsRotaryPumpOperationTimeOk || !IsRotaryPumpOilOperationTimeOk || !IsDetectorOperationTimeOk)
          {
              Results.Add(SysChkResult.Consumed);
          }
          if(!IsPgPressureOk)
          {
              Results.Add(SysChkResult.Fail);
          }
          if(!IsIgPressureOk)
          {
              Results.Add(SysChkResult.Fail);
          }
          if(!IsDesolvationTempOk)//本当は加熱ガス加熱器の温度のはず。
          {
              Results.Add(SysChkResult.Fail);
          }
          if(!IsDLTempOk)
          {
              Results.Add(SysChkResult.Fail);
          }          

          // When tuning was not executed, the before-tuning peak monitor results are judged;
          // otherwise the after-tuning results are. Any error flag at all counts as a failure.
          if (JudgePeakMonitorResult(this.TuningExecutionResult == TuningExecutionResult.NotExecuted).Any())
          {
              Results.Add(SysChkResult.Fail);
          }
          if (TuningExecutionResult == TuningExecutionResult.Failed)
          {
              Results.Add(SysChkResult.Fail);
          }
          Results = Results.Distinct().ToList();
          // An empty list means no check failed, so a single Pass is reported.
          if (!Results.Any())
          {
              Results.Add(SysChkResult.Pass);
          }
          return Results;
      }
  }
  /// <summary>
  /// Measured times are in minutes, while the configured limits are passed as hours to
  /// IsConsumableCheckOk. A missing measurement counts as 0 minutes.
  /// </summary>
  public bool IsTurboMolecularPumpOperationTimeOk => IsConsumableCheckOk(Measured?.InstStsForConsumablesCheck?.Vacuum?.TurboMolecularPump?.OperationTimeMin ?? 0u,Conditions.Config.SystemCheckInformation.TurboPumpUsedTime);
  public bool IsRotaryPumpOperationTimeOk => IsConsumableCheckOk(Measured?.InstStsForConsumablesCheck?.Vacuum?.RotaryPump?.OperationTimeMin ?? 0u,Conditions.Config.SystemCheckInformation.RotaryPumpUsedTime);
  public bool IsRotaryPumpOilOperationTimeOk => IsConsumableCheckOk(Measured?.InstStsForConsumablesCheck?.Vacuum?.RotaryPump?.OilOperationTimeMin ?? 0u,Conditions.Config.SystemCheckInformation.RotaryPumpOilUsedTime);
  public bool IsDetectorOperationTimeOk => IsConsumableCheckOk(Measured?.InstStsForConsumablesCheck?.DetectorHV?.EMOperationTime ?? 0u,Conditions.Config.SystemCheckInformation.DetectorUsedTime);
  public bool IsPgPressureOk
  {
          get{            
              // With the vacuum controller check disabled, the pressure always passes.
              if(!this.Conditions.Settings.IsVacuumController)
              {
                  return true;
              }
              var criteria = this.Measured?.InstConfiguration?.Vacuum?.ReadyConfiguration?.PGWaringPressurePa ?? 0.0f;
              var observe  = this.Measured?.InstStsForVacuumCheck?.Vacuum?.PiraniGauge?.PressurePa ?? 0.0f;
              // The observed pressure must be at or below the criterion. When both values are
              // missing they default to 0, and the check passes.
              return observe <= criteria;
          }
  }
  public bool IsIgPressureOk 
  {
          get{            
              if(!this.Conditions.Settings.IsVacuumController)
              {
                  return true;
              }
              // The criterion is the detector's HV-enable pressure. If it is missing while the
              // gauge reads above 0, the check fails.
              var criteria = this.Measured?.InstConfiguration?.DetectorProtection?.HVOnEnablePressurePa ?? 0.0f;
              var observe  = this.Measured?.InstStsForVacuumCheck?.Vacuum?.IonGauge?.PressurePa ?? 0.0f;
              return observe <= criteria;
          }    
  }
  public bool IsDesolvationTempOk //本当は加熱ガス加熱器の温度のはず。
  {
          get{
              if(!this.Conditions.Settings.IsTemperatureController)
              {
                  return true;
              }
              // Only the StabilityControl status passes. A missing status is null and therefore
              // fails while the temperature check is enabled.
              var ignoreControllerError = Measured?.InstStsForTemperatureCheck?.HeatingGasTemperature?.Status;
              return ignoreControllerError == Device.ControlStatus.StabilityControl;
          }    
  }
  public bool IsDLTempOk 
  {
          get{
              if(!this.Conditions.Settings.IsTemperatureController)
              {
                  return true;
              }
              // Same rule as the heating gas check: the DL temperature must report
              // StabilityControl, and a missing status fails.
              var detectorTemp = Measured?.InstStsForTemperatureCheck?.DLTemperature?.Status; 
              return detectorTemp == Device.ControlStatus.StabilityControl;
          }    
  }
  /// <summary>
  /// Compares a usage time in minutes with a limit in hours. For example, a limit of 1000 h becomes
  /// 60000 min, so 59999 passes and 60000 fails.
  /// </summary>
  public bool IsConsumableCheckOk(uint current_min,uint threshold_h)
  {
      // Disabling the consumables check always passes. A limit of 0 fails every reading, including
      // a missing one read as 0. The multiplication is uint arithmetic and wraps for limits above
      // roughly 71.5 million hours in an unchecked context.
      return !this.Conditions.Settings.IsConsumables || current_min < threshold_h * 60;
  }

  /// <summary>
  /// Gathers every per-peak error flag from the narrow results, positive polarity first, then
  /// negative. An empty result means no peak failed.
  /// </summary>
  public IEnumerable<SystemCheckJudgment> JudgePeakMonitorResult(bool isTuningBefore)
  {
      List<SystemCheckJudgment> results = new List<SystemCheckJudgment>();
      results.AddRange(GetNarrowResults(isTuningBefore,Polarity.Positive).SelectMany(x => x.PeakMonitorResults.SelectMany(y => y.Errors)));
      results.AddRange(GetNarrowResults(isTuningBefore,Polarity.Negative).SelectMany(x => x.PeakMonitorResults.SelectMany(y => y.Errors)));
      return results;
  }

  /// <summary>
  /// Builds the wide-scan result for one polarity from the before- or after-tuning set. Only the
  /// first data set's centroid points are copied.
  /// </summary>
  public Calvetix.SYLEDOR.SystemCheckPeakMonitorWideResult GetWideResult(bool isTuningBefore,Polarity polarity )
  {
      Calvetix.SYLEDOR.SystemCheckPeakMonitorWideResult results = new Calvetix.SYLEDOR.SystemCheckPeakMonitorWideResult();
      var resultSet = isTuningBefore ? Measured?.PeakMonitorResultBeforeTuning : Measured?.PeakMonitorResultAfterTuning;
      var result = polarity == Polarity.Positive ? resultSet?.WidePositive
                                                 : resultSet?.WideNegative;
      // With no measured wide result, an empty object is returned before the scan speed, mass
      // range and target list are filled in.
      if(result == null)
      {
          return results;
      }
      // Measured is non-null here, because result was reached through Measured.
      PeakMonitorDataWrapper wrapper = new PeakMonitorDataWrapper(result,Measured.BaseLevel,false);
      var w = wrapper.Data.FirstOrDefault();
      if(w != null)
      {
          foreach(var point in w.CentroidMzList_u.Zip(w.CentroidIntensityList,(Mz,Int) => new {Mz=Mz,Int=Int}))
          {
              results.Centroid.Add(new SystemCheckSpectrumPoint(){Mz00001U = MzConverter.To10000u(point.Mz),
                                                  Intensity = point.Int});
          }
      }
      results.ScanSpeedUSec = Conditions.PeakMonitorWideConditions.ScanSpeedUSec;
      results.StartMz00001U = Conditions.PeakMonitorWideConditions.StartMass00001U;
      results.EndMz00001U = Conditions.PeakMonitorWideConditions.EndMass00001U;               
      // The target m/z list comes from the narrow-scan conditions for the chosen polarity, not
      // from the wide conditions.
      results.Mz00001U.AddRange(polarity == Polarity.Positive ?  Conditions.PeakMonitorNarrowConditions.PositiveMz00001U 
                                                              :  Conditions.PeakMonitorNarrowConditions.NegativeMz00001U);
      return results;
  }

  /// <summary>
  /// Pairs each configured narrow scan speed with a measured result. Zip stops at the shorter
  /// sequence, so extra speeds or results are ignored. Each pair yields one result set, and error
  /// flags are added only at scan speed 125.
  /// </summary>
  public IEnumerable<SystemCheckPeakMonitorNarrowResultSet> GetNarrowResults(bool isTuningBefore, Polarity polarity)
  {
      List<SystemCheckPeakMonitorNarrowResultSet> results = new List<SystemCheckPeakMonitorNarrowResultSet>();
      var resultSet = isTuningBefore ? Measured?.PeakMonitorResultBeforeTuning : Measured?.PeakMonitorResultAfterTuning;
      var result = polarity == Polarity.Positive ? resultSet?.NarrowPositive
                                                 : resultSet?.NarrowNegative;
      if(result == null)
      {
          return results;
      }
      foreach(var pair in Conditions.PeakMonitorNarrowConditions.ScanSpeedUSec.Zip(result,(x,y) => new{ScanSpeed = x,Result = y}))
      {
          var narrowResult = new SystemCheckPeakMonitorNarrowResultSet();
          narrowResult.ScanSpeedUSec = pair.ScanSpeed;
          PeakMonitorDataWrapper Wrapper = new PeakMonitorDataWrapper(pair.Result,Measured.BaseLevel,false);                 
          // The set is added before it is filled, so a pair whose data sets are all invalid still
          // appears, holding no peak results.
          results.Add(narrowResult);
          int Count = 0;
          foreach(PeakMonitorDataSetWrapper element in Wrapper.Data)
          {
              Count++;
              // For negative polarity only the first two data sets are examined. Count increases
              // before the validity test, so invalid sets still count toward that limit.
              if(polarity == Polarity.Negative && Count == 3)
              {
                  break;
              }
              // Data sets missing their profile or centroid m/z list are skipped without producing
              // a peak result.
              if(IsValid(element))
              {
                  var peakMonitorResult = new SystemCheckPeakMonitorNarrwoResult();
                  narrowResult.PeakMonitorResults.Add(peakMonitorResult);
                  foreach(var point in element.CentroidMzList_u.Zip(element.CentroidIntensityList,(Mz,Int) => new {Mz=Mz,Int=Int}))
                  {
                      peakMonitorResult.Centroid.Add(new SystemCheckSpectrumPoint(){Mz00001U = MzConverter.To10000u(point.Mz),
                                                                    Intensity = point.Int});
                  }
                  foreach(var point in element.ProfileMzList_u.Zip(element.ProfileIntensityList,(Mz,Int) => new {Mz=Mz,Int=Int}))
                  {
                      peakMonitorResult.Profile.Add(new SystemCheckSpectrumPoint(){Mz00001U = MzConverter.To10000u(point.Mz),
                                                                    Intensity = point.Int});
                  }
                  peakMonitorResult.TargetMz00001U = MzConverter.To10000u(element.CenterMz_u);
                  // With no centroid peaks, the peak top is 0, so the difference equals the target
                  // itself rounded to 0.01 (for example, 56.435 becomes 56.44 before conversion).
                  if (element.CentroidIntensityList.Count == 0)
                  {

                      peakMonitorResult.PeakTopMz00001U = 0;
                      peakMonitorResult.Difference00001U = MzConverter.To10000u(Math.Round(Math.Abs(Convert.ToDouble(0) - element.CenterMz_u) * 100) / 100);
                      peakMonitorResult.Fwhm = 0;
                      peakMonitorResult.Intensity = 0;
                  }
                  else 
                  {
                      int index = 0;
                      // The chosen peak is the first centroid whose intensity exceeds 66% of the
                      // highest peak top, not the maximum itself. If none exceeds it, index stays
                      // 0.
                      double thereshold = element.MaxPeakTopCentroid.Item2 * 0.66;
                      for(int i = 0;i < element.CentroidIntensityList.Count;i++)
                      {
                          if(element.CentroidIntensityList[i] > thereshold)
                          {
                              index = i;
                              break;
                          }
                      }

                      peakMonitorResult.PeakTopMz00001U = MzConverter.To10000u(element.CentroidMzList_u.ElementAt(index));
                      // The difference is rounded to 0.01 before conversion. For example, a peak
                      // at 56.437 against a target of 56.435 gives 0.002 → 0.2 → 0, so the stored
                      // difference is 0.
                      peakMonitorResult.Difference00001U =  MzConverter.To10000u(Math.Round(Math.Abs( element.CentroidMzList_u.ElementAt(index) - element.CenterMz_u) * 100) / 100);
                      // FullWidthAtHalfMaximum is indexed with the same index as the centroid
                      // list, so both lists must line up entry for entry.
                      peakMonitorResult.Fwhm = Math.Round(element.FullWidthAtHalfMaximum[index].fullWidth * 100 ) / 100;
                      peakMonitorResult.Intensity = element.CentroidIntensityList.ElementAt(index);
                  }

                  if(narrowResult.ScanSpeedUSec == 125)
                  {
                    // A mass axis error applies only to targets below 16031500 whose difference
                    // exceeds the low-mass shift criterion, after that criterion has been
                    // converted to the same unit as the difference.
                    if(Conditions.Settings.IsMassAxisMisalignment  && 16031500 > peakMonitorResult.TargetMz00001U &&  peakMonitorResult.Difference00001U > MzConverter.From10muTo100uu(Conditions.Config.SystemCheckInformation.MsShiftLowCriteria10Mu))
                    {
                        peakMonitorResult.Errors.Add(SystemCheckJudgment.FailMsAxis);
                    }

                    if(Conditions.Settings.IsResolution && 16031500 > peakMonitorResult.TargetMz00001U)
                    {
                        // A zero FWHM always fails. Otherwise the FWHM must lie within
                        // STD_HALF_WIDHT ± ResolutionCriteria; with a criterion of 0.1, the
                        // accepted range is 0.6 to 0.8 inclusive.
                        if(0.0 == peakMonitorResult.Fwhm || peakMonitorResult.Fwhm < SystemCheckResult.STD_HALF_WIDHT - Conditions.Config.SystemCheckInformation.ResolutionCriteria || peakMonitorResult.Fwhm > SystemCheckResult.STD_HALF_WIDHT + Conditions.Config.SystemCheckInformation.ResolutionCriteria)
                        {
                            peakMonitorResult.Errors.Add(SystemCheckJudgment.FailResolution );
                        }
                    }

                    // The intensity check applies only in positive polarity, and only to the one
                    // target whose value is exactly 5643500.
                    if(Conditions.Settings.IsStrength && polarity == Polarity.Positive && 5643500 == peakMonitorResult.TargetMz00001U && peakMonitorResult.Intensity < Conditions.Config.SystemCheckInformation.IntensityCriteria)
                    {
                        peakMonitorResult.Errors.Add(SystemCheckJudgment.FailIntensity );
                    }
                  }
              }

          }
      }
      return results;
  }

  public Calvetix.SYLEDOR.SystemCheckCalibrationResult GetCalibrationResult(Polarity polarity)
  {
      // Wraps the after-tuning voltage table for the polarity. The table is null when no
      // after-tuning result exists, and it is passed on as is.
      var results = new Calvetix.SYLEDOR.SystemCheckCalibrationResult(polarity == Polarity.Positive ? Measured?.TuneResultAfterTuning?.VoltageTablePositive : Measured?.TuneResultAfterTuning?.VoltageTableNegative);

      return results;
  }

  public Calvetix.SYLEDOR.SystemCheckResolutionResult GetResolutionResult(Polarity polarity)
  {
      var results = new Calvetix.SYLEDOR.SystemCheckResolutionResult(polarity == Polarity.Positive ? Measured?.TuneResultAfterTuning?.VoltageTablePositive : Measured?.TuneResultAfterTuning?.VoltageTableNegative);

      return results;
  }

  public Calvetix.SYLEDOR.SystemCheckIntensityResult GetIntensityResult(Polarity polarity)
  {
      var results = new Calvetix.SYLEDOR.SystemCheckIntensityResult(polarity == Polarity.Positive ? Measured?.TuneResultAfterTuning?.VoltageTablePositive : Measured?.TuneResultAfterTuning?.VoltageTableNegative);

      return results;
  } 

  /// <summary>
  /// Returns the after-tuning monitor parameters, or null when any part of the chain is missing.
  /// </summary>
  public Device.TuningMonitorParameter_CoMS GetTuningMonitorParameter()
  {
      return Measured?.TuneResultAfterTuning?.TuningParameter?.Monitor;
  }

  /// <summary>
  /// Checks only that the profile m/z list in 10mu units and the centroid m/z list are non-null.
  /// The intensity lists and the profile list in u units are not checked.
  /// </summary>
  public static bool IsValid(PeakMonitorDataSetWrapper wrapper)
  {
      return wrapper.ProfileMzList_10mu != null && wrapper.CentroidMzList_u != null;
  }
  

  /// <summary>
  /// The center of the resolution acceptance window used in GetNarrowResults.
  /// </summary>
  public const float STD_HALF_WIDHT = 0.7f;

    }

  #endregion


}

#endregion Designer generated code
