/*
 * Holds two Protocol Buffers message classes for maintenance inspection results.
 * GasInspectionResults groups four GasInspectionResult sub-messages (nebulizing, sub-nebulizing,
 * drying and heating gas) and derives one combined verdict from them. HeaterInspectionResult holds
 * a heater check: verdict, module, update time, sample series for time, temperature and power
 * ratio, two targets, and wobble and overshoot deltas. Both classes follow the same cycle: Parser
 * builds an empty instance, MergeFrom(CodedInputStream) fills it by wire tag, and WriteTo writes
 * it back with the same tags. CalculateSize must count exactly the bytes WriteTo emits, and Equals
 * and GetHashCode cover the same fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using global::Calvetix.SYLEDOR.Device;
namespace Calvetix.SYLEDOR.MaintenanceTool {

  /// <summary>
  /// ガスユニット全体制御基板用のパッケージです。<br />SQCL基板で使用するパッケージと同一内容を使用しています。
  /// </summary>
  public sealed class GasInspectionResults : pb::IMessage<GasInspectionResults> {
    /// <summary>
    /// Parser creates each instance through the parameterless constructor, so a parsed message
    /// starts with the four empty sub-messages from OnConstruction before MergeFrom fills them.
    /// </summary>
    private static readonly pb::MessageParser<GasInspectionResults> _parser = new pb::MessageParser<GasInspectionResults>(() => new GasInspectionResults());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GasInspectionResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Binds this class to entry 9 of the zero-based message list in the file descriptor; the
      // index must stay in step with the order of messages in that descriptor.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasInspectionResults() {
      OnConstruction();
    }

    /// <summary>
    /// Every new instance gets four non-null, empty sub-messages, including those made by Parser
    /// and by the copy constructor. OverAllResult and Clear rely on this when they dereference all
    /// four without null checks. A fresh instance therefore writes all four fields, because WriteTo
    /// checks only for null and not for emptiness.
    /// </summary>
    private void OnConstruction() {
      NebulizingGas = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
      SubNebulizingGas = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
      DryingGas = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
      HeatingGas = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasInspectionResults(GasInspectionResults other) : this() {
      // The this() call first creates fresh sub-messages, and these lines then replace them. A
      // null field in the source stays null in the copy. A non-null one is cloned, so later edits
      // to the copy do not reach the source.
      NebulizingGas = other.nebulizingGas_ != null ? other.NebulizingGas.Clone() : null;
      SubNebulizingGas = other.subNebulizingGas_ != null ? other.SubNebulizingGas.Clone() : null;
      DryingGas = other.dryingGas_ != null ? other.DryingGas.Clone() : null;
      HeatingGas = other.heatingGas_ != null ? other.HeatingGas.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasInspectionResults Clone() {
      return new GasInspectionResults(this);
    }

    /// <summary>
    /// Resets each sub-message in place instead of replacing it, so references to these
    /// sub-messages held elsewhere see the reset. All four must be non-null when Clear is called.
    /// </summary>
    public void Clear() {
      NebulizingGas.Clear();
      SubNebulizingGas.Clear();
      DryingGas.Clear();
      HeatingGas.Clear();
    }

    /// <summary>Field number for the "Nebulizing_Gas" field.</summary>
    public const int NebulizingGasFieldNumber = 10;
    /// <summary>
    /// Null means the field is absent: WriteTo, CalculateSize and GetHashCode skip it, and
    /// MergeFrom creates it on first use. The setter accepts null without a check.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult nebulizingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult NebulizingGas {
      get { return nebulizingGas_; }
      set {
        nebulizingGas_ = value;
      }
    }

    /// <summary>Field number for the "Sub_Nebulizing_Gas" field.</summary>
    public const int SubNebulizingGasFieldNumber = 20;
    private global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult subNebulizingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult SubNebulizingGas {
      get { return subNebulizingGas_; }
      set {
        subNebulizingGas_ = value;
      }
    }

    /// <summary>Field number for the "Drying_Gas" field.</summary>
    public const int DryingGasFieldNumber = 30;
    private global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult dryingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult DryingGas {
      get { return dryingGas_; }
      set {
        dryingGas_ = value;
      }
    }

    /// <summary>Field number for the "Heating_Gas" field.</summary>
    public const int HeatingGasFieldNumber = 40;
    private global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult heatingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult HeatingGas {
      get { return heatingGas_; }
      set {
        heatingGas_ = value;
      }
    }

    /// <summary>
    /// 各ゲインパラメータの判定結果より、全体の判定結果を取得します。<br />１つでも、Failure（失敗）があれば、Failureを返します。<br />OverRange（ユーザー領域変更で使用）がなく、Failureが無い状態で、Inspecting（検査中）があれば、Inspectingを、 <br />いずれも適応されなければ、NotInspected（未検査）を返します。
    /// </summary>
    public InspectionResult OverAllResult
    {
        get
        {
            // Success is returned only when all four parts report IsSucceeded. Otherwise any
            // failure wins over any inspecting state, and only when neither applies does the
            // result become NotInspected.
            if ((NebulizingGas.Result.IsSucceeded() &&
                     SubNebulizingGas.Result.IsSucceeded() &&
                     DryingGas.Result.IsSucceeded() &&
                     HeatingGas.Result.IsSucceeded()))
            {
                return InspectionResult.Success;
            }
            else
            {
                if ((NebulizingGas.Result.IsFailed() ||
                         SubNebulizingGas.Result.IsFailed() ||
                         DryingGas.Result.IsFailed() ||
                         HeatingGas.Result.IsFailed()))
                {
                    // Parts are checked in a fixed order: nebulizing, sub-nebulizing, drying, then
                    // heating. The first failed part's own Result is returned, not a fixed
                    // constant, so the caller keeps that part's exact value. For example, if
                    // drying and heating both failed, the drying result is returned. The final
                    // else returns HeatingGas.Result because the enclosing condition guarantees
                    // heating is the failed one.
                    if (NebulizingGas.Result.IsFailed() )
                    {
                        return NebulizingGas.Result;
                    }
                    else if (SubNebulizingGas.Result.IsFailed() )
                    {
                        return SubNebulizingGas.Result;
                    }
                    else if (DryingGas.Result.IsFailed() )
                    {
                        return DryingGas.Result;
                    }
                    else
                    {
                        return HeatingGas.Result;
                    }
                }
                else
                {
                    // This branch is reached only when not all parts succeeded and none failed.
                    // Any one part that is inspecting makes the whole result Inspecting. For
                    // example, two succeeded parts and two uninspected parts give NotInspected.
                    if ((NebulizingGas.Result.IsInspecting(false, false) ||
                             SubNebulizingGas.Result.IsInspecting(false, false) ||
                             DryingGas.Result.IsInspecting(false, false) ||
                             HeatingGas.Result.IsInspecting(false, false)))
                    {
                        return InspectionResult.Inspecting;
                    }
                    else
                    {
                        return InspectionResult.NotInspected;
                    }
                }
            }

        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GasInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GasInspectionResults other) {
      // A null argument, including a non-matching type routed here through the object overload, is
      // never equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal; otherwise it defers to
      // the sub-message's own Equals.
      if (!object.Equals(NebulizingGas, other.NebulizingGas)) return false;
      if (!object.Equals(SubNebulizingGas, other.SubNebulizingGas)) return false;
      if (!object.Equals(DryingGas, other.DryingGas)) return false;
      if (!object.Equals(HeatingGas, other.HeatingGas)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present sub-message's hash; absent fields add nothing. XOR
      // ignores order, so equal sub-messages held in different fields can yield the same hash.
      int hash = 1;
      if (nebulizingGas_ != null) hash ^= NebulizingGas.GetHashCode();
      if (subNebulizingGas_ != null) hash ^= SubNebulizingGas.GetHashCode();
      if (dryingGas_ != null) hash ^= DryingGas.GetHashCode();
      if (heatingGas_ != null) hash ^= HeatingGas.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the diagnostic JSON form of the message, used for logging and debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (nebulizingGas_ != null) {
        // Tag 82 is (10 << 3) | 2: field 10 with wire type 2, a length-delimited embedded message.
        output.WriteRawTag(82);
        output.WriteMessage(NebulizingGas);
      }
      if (subNebulizingGas_ != null) {
        // Tag 162 is (20 << 3) | 2. It exceeds 127, so its varint takes two bytes: 162 = 0xA2
        // becomes 0xA2 0x01.
        output.WriteRawTag(162, 1);
        output.WriteMessage(SubNebulizingGas);
      }
      if (dryingGas_ != null) {
        // Tag 242 is (30 << 3) | 2, written as the two varint bytes 242 and 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(DryingGas);
      }
      if (heatingGas_ != null) {
        // Tag 322 is (40 << 3) | 2. As a varint, the low seven bits 66 gain the continuation bit
        // to give 194, and 322 >> 7 gives 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(HeatingGas);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each tag cost (1 byte for field 10, 2 bytes for fields 20, 30 and 40) must match the raw
      // tag lengths in WriteTo. ComputeMessageSize already includes the length prefix.
      int size = 0;
      if (nebulizingGas_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NebulizingGas);
      }
      if (subNebulizingGas_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubNebulizingGas);
      }
      if (dryingGas_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DryingGas);
      }
      if (heatingGas_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGas);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GasInspectionResults other) {
      // A null source is a no-op. For each field present in other, the local sub-message is
      // created if absent and then merged recursively. Fields absent in other leave the local
      // values untouched.
      if (other == null) {
        return;
      }
      if (other.nebulizingGas_ != null) {
        if (nebulizingGas_ == null) {
          nebulizingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
        }
        NebulizingGas.MergeFrom(other.NebulizingGas);
      }
      if (other.subNebulizingGas_ != null) {
        if (subNebulizingGas_ == null) {
          subNebulizingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
        }
        SubNebulizingGas.MergeFrom(other.SubNebulizingGas);
      }
      if (other.dryingGas_ != null) {
        if (dryingGas_ == null) {
          dryingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
        }
        DryingGas.MergeFrom(other.DryingGas);
      }
      if (other.heatingGas_ != null) {
        if (heatingGas_ == null) {
          heatingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
        }
        HeatingGas.MergeFrom(other.HeatingGas);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Unknown tags are skipped and
      // not kept, so re-serializing drops them.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (nebulizingGas_ == null) {
              nebulizingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
            }
            // ReadMessage merges into the existing instance, so a field that appears twice in the
            // input is merged rather than replaced.
            input.ReadMessage(nebulizingGas_);
            break;
          }
          case 162: {
            if (subNebulizingGas_ == null) {
              subNebulizingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
            }
            input.ReadMessage(subNebulizingGas_);
            break;
          }
          case 242: {
            if (dryingGas_ == null) {
              dryingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
            }
            input.ReadMessage(dryingGas_);
            break;
          }
          // 322 is the decoded value of the two-byte tag 194, 2 written for the heating-gas field.
          case 322: {
            if (heatingGas_ == null) {
              heatingGas_ = new global::Calvetix.SYLEDOR.MaintenanceTool.GasInspectionResult();
            }
            input.ReadMessage(heatingGas_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Heater基板用のパッケージです。<br />なお、本データ型はSQCL基板の公開して良いもの項目のみを抜粋したものになります。
  /// </summary>
  public sealed class HeaterInspectionResult : pb::IMessage<HeaterInspectionResult>, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// The only place this event is raised is Clear; the property setters below assign their fields
    /// without notifying.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Resets the verdict and module to the same values the constructor sets, empties every
    /// repeated series and zeroes both overshoot values. UpdateDateTime is cleared in place, so it
    /// must be non-null. TargetTemperatureFirst and TargetTemperatureSecond are not changed here.
    /// </summary>
    public void Clear() {
      ModuleAttribute = InspectionModule.HeaterModule;
      Result = InspectionResult.NotInspected;
      DateTimeMonitor.Clear();
      UpdateDateTime.Clear();
      TemperatureMonitorC.Clear();
      HeaterPowerRatioMonitorPct.Clear();
      TemperatureWobbleFirstCheckDeltaC.Clear();
      TemperatureWobbleSecondCheckDeltaC.Clear();
      OverShootValueFirstCheckDeltaC = 0;
      OverShootValueSecondCheckDeltaC = 0;

      // Raises one notification with an empty name, not one per property, so bindings refresh
      // every property.
      if (PropertyChanged != null)
      {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(string.Empty));
      }

    }

    /// <summary>
    /// The parser builds instances through the parameterless constructor, so parsing starts from
    /// HeaterModule and NotInspected, and wire values then overwrite them.
    /// </summary>
    private static readonly pb::MessageParser<HeaterInspectionResult> _parser = new pb::MessageParser<HeaterInspectionResult>(() => new HeaterInspectionResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HeaterInspectionResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Binds this class to entry 11 of the zero-based message list in the file descriptor; that
      // index must match the descriptor's message order.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterInspectionResult() {
      OnConstruction();
    }

    /// <summary>
    /// Presets the module and verdict and creates a non-null UpdateDateTime. The repeated fields
    /// need no setup here because their field initializers already create empty lists.
    /// </summary>
    private void OnConstruction() {
      ModuleAttribute = InspectionModule.HeaterModule;
      Result = InspectionResult.NotInspected;
      UpdateDateTime = new global::Calvetix.SYLEDOR.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterInspectionResult(HeaterInspectionResult other) : this() {
      // Scalars and enums are copied directly. UpdateDateTime is cloned, or stays null if the
      // source's is null.
      result_ = other.result_;
      UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
      moduleAttribute_ = other.moduleAttribute_;
      // Readonly fields may be reassigned inside a constructor. The clones replace the empty lists
      // from the initializers, so the copy's series are independent of the source's.
      dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
      temperatureMonitorC_ = other.temperatureMonitorC_.Clone();
      heaterPowerRatioMonitorPct_ = other.heaterPowerRatioMonitorPct_.Clone();
      targetTemperatureFirst_ = other.targetTemperatureFirst_;
      targetTemperatureSecond_ = other.targetTemperatureSecond_;
      temperatureWobbleFirstCheckDeltaC_ = other.temperatureWobbleFirstCheckDeltaC_.Clone();
      temperatureWobbleSecondCheckDeltaC_ = other.temperatureWobbleSecondCheckDeltaC_.Clone();
      overShootValueFirstCheckDeltaC_ = other.overShootValueFirstCheckDeltaC_;
      overShootValueSecondCheckDeltaC_ = other.overShootValueSecondCheckDeltaC_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterInspectionResult Clone() {
      return new HeaterInspectionResult(this);
    }

    /// <summary>Field number for the "Result" field.</summary>
    public const int ResultFieldNumber = 1;
    private global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult result_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>Field number for the "UpdateDateTime" field.</summary>
    public const int UpdateDateTimeFieldNumber = 2;
    private global::Calvetix.SYLEDOR.DateTimeFW updateDateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW UpdateDateTime {
      get { return updateDateTime_; }
      set {
        updateDateTime_ = value;
      }
    }

    /// <summary>Field number for the "ModuleAttribute" field.</summary>
    public const int ModuleAttributeFieldNumber = 20;
    private global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule moduleAttribute_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule ModuleAttribute {
      get { return moduleAttribute_; }
      set {
        moduleAttribute_ = value;
      }
    }

    /// <summary>
    /// The repeated fields are readonly and have no setter, so they are never null. Callers change
    /// them only through the list's own methods, such as Add and Clear.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW> dateTimeMonitor_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW>();
    /// <summary>Field number for the "DateTimeMonitor" field.</summary>
    public const int DateTimeMonitorFieldNumber = 50;
    /// <summary>
    /// Codec tag 402 is (50 &lt;&lt; 3) | 2. Each DateTimeFW element is written as its own tagged,
    /// length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.DateTimeFW> _repeated_dateTimeMonitor_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.SYLEDOR.DateTimeFW.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW> DateTimeMonitor {
      get { return dateTimeMonitor_; }
    }

    private readonly pbc::RepeatedField<double> temperatureMonitorC_ = new pbc::RepeatedField<double>();
    /// <summary>Field number for the "TemperatureMonitorC" field.</summary>
    public const int TemperatureMonitorCFieldNumber = 60;
    /// <summary>
    /// Codec tag 482 is (60 &lt;&lt; 3) | 2, so the codec writes the doubles packed: one
    /// length-delimited block of 8-byte values.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_temperatureMonitorC_codec
        = pb::FieldCodec.ForDouble(482);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<double> TemperatureMonitorC {
      get { return temperatureMonitorC_; }
    }

    private readonly pbc::RepeatedField<double> heaterPowerRatioMonitorPct_ = new pbc::RepeatedField<double>();
    /// <summary>Field number for the "HeaterPowerRatioMonitorPct" field.</summary>
    public const int HeaterPowerRatioMonitorPctFieldNumber = 70;
    /// <summary>
    /// Codec tag 562 is (70 &lt;&lt; 3) | 2; the codec writes these doubles packed, like the
    /// temperature series.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_heaterPowerRatioMonitorPct_codec
        = pb::FieldCodec.ForDouble(562);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<double> HeaterPowerRatioMonitorPct {
      get { return heaterPowerRatioMonitorPct_; }
    }

    /// <summary>Field number for the "TargetTemperatureFirst" field.</summary>
    public const int TargetTemperatureFirstFieldNumber = 80;
    /// <summary>
    /// A plain double where 0 means absent on the wire. WriteTo and
    /// MergeFrom(HeaterInspectionResult) both skip it when it is zero.
    /// </summary>
    private double targetTemperatureFirst_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TargetTemperatureFirst {
      get { return targetTemperatureFirst_; }
      set {
        targetTemperatureFirst_ = value;
      }
    }

    /// <summary>Field number for the "TargetTemperatureSecond" field.</summary>
    public const int TargetTemperatureSecondFieldNumber = 90;
    private double targetTemperatureSecond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TargetTemperatureSecond {
      get { return targetTemperatureSecond_; }
      set {
        targetTemperatureSecond_ = value;
      }
    }

    private readonly pbc::RepeatedField<double> temperatureWobbleFirstCheckDeltaC_ = new pbc::RepeatedField<double>();
    /// <summary>Field number for the "TemperatureWobbleFirstCheckDeltaC" field.</summary>
    public const int TemperatureWobbleFirstCheckDeltaCFieldNumber = 100;
    /// <summary>
    /// Codec tag 802 is (100 &lt;&lt; 3) | 2 for the packed first-check wobble deltas.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_temperatureWobbleFirstCheckDeltaC_codec
        = pb::FieldCodec.ForDouble(802);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<double> TemperatureWobbleFirstCheckDeltaC {
      get { return temperatureWobbleFirstCheckDeltaC_; }
    }

    private readonly pbc::RepeatedField<double> temperatureWobbleSecondCheckDeltaC_ = new pbc::RepeatedField<double>();
    /// <summary>Field number for the "TemperatureWobbleSecondCheckDeltaC" field.</summary>
    public const int TemperatureWobbleSecondCheckDeltaCFieldNumber = 110;
    /// <summary>
    /// Codec tag 882 is (110 &lt;&lt; 3) | 2 for the packed second-check wobble deltas.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_temperatureWobbleSecondCheckDeltaC_codec
        = pb::FieldCodec.ForDouble(882);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<double> TemperatureWobbleSecondCheckDeltaC {
      get { return temperatureWobbleSecondCheckDeltaC_; }
    }

    /// <summary>Field number for the "OverShootValueFirstCheckDeltaC" field.</summary>
    public const int OverShootValueFirstCheckDeltaCFieldNumber = 120;
    /// <summary>
    /// A single double, unlike the wobble series; like the targets, zero is treated as absent when
    /// writing and merging.
    /// </summary>
    private double overShootValueFirstCheckDeltaC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OverShootValueFirstCheckDeltaC {
      get { return overShootValueFirstCheckDeltaC_; }
      set {
        overShootValueFirstCheckDeltaC_ = value;
      }
    }

    /// <summary>Field number for the "OverShootValueSecondCheckDeltaC" field.</summary>
    public const int OverShootValueSecondCheckDeltaCFieldNumber = 130;
    private double overShootValueSecondCheckDeltaC_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OverShootValueSecondCheckDeltaC {
      get { return overShootValueSecondCheckDeltaC_; }
      set {
        overShootValueSecondCheckDeltaC_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HeaterInspectionResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HeaterInspectionResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field. The repeated fields compare element by element in order, so the same
      // values in a different order are unequal.
      if (Result != other.Result) return false;
      if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
      if (ModuleAttribute != other.ModuleAttribute) return false;
      if(!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
      if(!temperatureMonitorC_.Equals(other.temperatureMonitorC_)) return false;
      if(!heaterPowerRatioMonitorPct_.Equals(other.heaterPowerRatioMonitorPct_)) return false;
      if (TargetTemperatureFirst != other.TargetTemperatureFirst) return false;
      if (TargetTemperatureSecond != other.TargetTemperatureSecond) return false;
      if(!temperatureWobbleFirstCheckDeltaC_.Equals(other.temperatureWobbleFirstCheckDeltaC_)) return false;
      if(!temperatureWobbleSecondCheckDeltaC_.Equals(other.temperatureWobbleSecondCheckDeltaC_)) return false;
      if (OverShootValueFirstCheckDeltaC != other.OverShootValueFirstCheckDeltaC) return false;
      if (OverShootValueSecondCheckDeltaC != other.OverShootValueSecondCheckDeltaC) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero enums and doubles are skipped so that default values hash as if absent. The repeated
      // fields are always XORed in, even when empty.
      if (Result != 0) hash ^= Result.GetHashCode();
      if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
      if (ModuleAttribute != 0) hash ^= ModuleAttribute.GetHashCode();
      hash ^= dateTimeMonitor_.GetHashCode();
      hash ^= temperatureMonitorC_.GetHashCode();
      hash ^= heaterPowerRatioMonitorPct_.GetHashCode();
      if (TargetTemperatureFirst != 0D) hash ^= TargetTemperatureFirst.GetHashCode();
      if (TargetTemperatureSecond != 0D) hash ^= TargetTemperatureSecond.GetHashCode();
      hash ^= temperatureWobbleFirstCheckDeltaC_.GetHashCode();
      hash ^= temperatureWobbleSecondCheckDeltaC_.GetHashCode();
      if (OverShootValueFirstCheckDeltaC != 0D) hash ^= OverShootValueFirstCheckDeltaC.GetHashCode();
      if (OverShootValueSecondCheckDeltaC != 0D) hash ^= OverShootValueSecondCheckDeltaC.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Enum values of 0 are not written. Tag 8 is (1 << 3) | 0, a varint.
      if (Result != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      if (updateDateTime_ != null) {
        // Tag 18 is (2 << 3) | 2 for the embedded DateTimeFW message.
        output.WriteRawTag(18);
        output.WriteMessage(UpdateDateTime);
      }
      if (ModuleAttribute != 0) {
        // Tag 160 is (20 << 3) | 0, written as the two varint bytes 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ModuleAttribute);
      }
      // A repeated field writes nothing when its list is empty, so no presence check is needed
      // here.
      dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
      temperatureMonitorC_.WriteTo(output, _repeated_temperatureMonitorC_codec);
      heaterPowerRatioMonitorPct_.WriteTo(output, _repeated_heaterPowerRatioMonitorPct_codec);
      if (TargetTemperatureFirst != 0D) {
        // Tag 641 is (80 << 3) | 1, wire type 1 being a fixed 64-bit value. As a varint, 641 & 127
        // = 1 gains the continuation bit to give 129, and 641 >> 7 = 5.
        output.WriteRawTag(129, 5);
        output.WriteDouble(TargetTemperatureFirst);
      }
      if (TargetTemperatureSecond != 0D) {
        // Tag 721 is (90 << 3) | 1. As a varint, 721 & 127 = 81 gives 209 with the continuation
        // bit, and 721 >> 7 = 5.
        output.WriteRawTag(209, 5);
        output.WriteDouble(TargetTemperatureSecond);
      }
      temperatureWobbleFirstCheckDeltaC_.WriteTo(output, _repeated_temperatureWobbleFirstCheckDeltaC_codec);
      temperatureWobbleSecondCheckDeltaC_.WriteTo(output, _repeated_temperatureWobbleSecondCheckDeltaC_codec);
      if (OverShootValueFirstCheckDeltaC != 0D) {
        // Tag 961 is (120 << 3) | 1. As a varint, 961 & 127 = 65 gives 193, and 961 >> 7 = 7.
        output.WriteRawTag(193, 7);
        output.WriteDouble(OverShootValueFirstCheckDeltaC);
      }
      if (OverShootValueSecondCheckDeltaC != 0D) {
        // Tag 1041 is (130 << 3) | 1. As a varint, 1041 & 127 = 17 gives 145, and 1041 >> 7 = 8.
        output.WriteRawTag(145, 8);
        output.WriteDouble(OverShootValueSecondCheckDeltaC);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte. Tags for fields 1 and 2 take 1 byte, and tags for field
      // 20 and above take 2.
      int size = 0;
      if (Result != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (updateDateTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
      }
      if (ModuleAttribute != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleAttribute);
      }
      size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
      size += temperatureMonitorC_.CalculateSize(_repeated_temperatureMonitorC_codec);
      size += heaterPowerRatioMonitorPct_.CalculateSize(_repeated_heaterPowerRatioMonitorPct_codec);
      if (TargetTemperatureFirst != 0D) {
        // The 2 bytes are the tag and the 8 bytes are the fixed 64-bit double; the other three
        // single doubles below use the same count.
        size += 2 + 8;
      }
      if (TargetTemperatureSecond != 0D) {
        size += 2 + 8;
      }
      size += temperatureWobbleFirstCheckDeltaC_.CalculateSize(_repeated_temperatureWobbleFirstCheckDeltaC_codec);
      size += temperatureWobbleSecondCheckDeltaC_.CalculateSize(_repeated_temperatureWobbleSecondCheckDeltaC_codec);
      if (OverShootValueFirstCheckDeltaC != 0D) {
        size += 2 + 8;
      }
      if (OverShootValueSecondCheckDeltaC != 0D) {
        size += 2 + 8;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HeaterInspectionResult other) {
      // Scalars are overwritten only when the source value is non-zero, so merging can never reset
      // a value to zero. UpdateDateTime is merged recursively and created first if absent.
      if (other == null) {
        return;
      }
      if (other.Result != 0) {
        Result = other.Result;
      }
      if (other.updateDateTime_ != null) {
        if (updateDateTime_ == null) {
          updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        UpdateDateTime.MergeFrom(other.UpdateDateTime);
      }
      if (other.ModuleAttribute != 0) {
        ModuleAttribute = other.ModuleAttribute;
      }
      // Repeated fields are appended, not replaced. Merging the same source twice doubles every
      // series; for example, 3 temperature samples become 6.
      dateTimeMonitor_.Add(other.dateTimeMonitor_);
      temperatureMonitorC_.Add(other.temperatureMonitorC_);
      heaterPowerRatioMonitorPct_.Add(other.heaterPowerRatioMonitorPct_);
      if (other.TargetTemperatureFirst != 0D) {
        TargetTemperatureFirst = other.TargetTemperatureFirst;
      }
      if (other.TargetTemperatureSecond != 0D) {
        TargetTemperatureSecond = other.TargetTemperatureSecond;
      }
      temperatureWobbleFirstCheckDeltaC_.Add(other.temperatureWobbleFirstCheckDeltaC_);
      temperatureWobbleSecondCheckDeltaC_.Add(other.temperatureWobbleSecondCheckDeltaC_);
      if (other.OverShootValueFirstCheckDeltaC != 0D) {
        OverShootValueFirstCheckDeltaC = other.OverShootValueFirstCheckDeltaC;
      }
      if (other.OverShootValueSecondCheckDeltaC != 0D) {
        OverShootValueSecondCheckDeltaC = other.OverShootValueSecondCheckDeltaC;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. Unknown tags are skipped and discarded.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The number read is cast straight to the enum. A value with no named member is stored
            // as that number without a check.
            result_ = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult) input.ReadEnum();
            break;
          }
          case 18: {
            if (updateDateTime_ == null) {
              updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(updateDateTime_);
            break;
          }
          // 160 is the decoded value of the two-byte tag 160, 1 written for ModuleAttribute.
          case 160: {
            moduleAttribute_ = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule) input.ReadEnum();
            break;
          }
          case 402: {
            dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
            break;
          }
          // Both forms are accepted: 482 is a packed block (wire type 2) and 481 is a single
          // unpacked fixed 64-bit element (wire type 1). AddEntriesFrom reads either form into the
          // same list.
          case 482:
          case 481: {
            temperatureMonitorC_.AddEntriesFrom(input, _repeated_temperatureMonitorC_codec);
            break;
          }
          case 562:
          case 561: {
            heaterPowerRatioMonitorPct_.AddEntriesFrom(input, _repeated_heaterPowerRatioMonitorPct_codec);
            break;
          }
          // 641 is field 80 with wire type 1. The value is assigned through the property, and a
          // later occurrence of the tag overwrites an earlier one.
          case 641: {
            TargetTemperatureFirst = input.ReadDouble();
            break;
          }
          case 721: {
            TargetTemperatureSecond = input.ReadDouble();
            break;
          }
          // As with the temperature series, 802 is the packed form and 801 the single-element form
          // of field 100.
          case 802:
          case 801: {
            temperatureWobbleFirstCheckDeltaC_.AddEntriesFrom(input, _repeated_temperatureWobbleFirstCheckDeltaC_codec);
            break;
          }
          case 882:
          case 881: {
            temperatureWobbleSecondCheckDeltaC_.AddEntriesFrom(input, _repeated_temperatureWobbleSecondCheckDeltaC_codec);
            break;
          }
          // Tag 961 (field 120) and tag 1041 (field 130) carry single fixed 64-bit doubles. A
          // later occurrence of either tag overwrites the earlier value.
          case 961: {
            OverShootValueFirstCheckDeltaC = input.ReadDouble();
            break;
          }
          case 1041: {
            OverShootValueSecondCheckDeltaC = input.ReadDouble();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
