/*
 * Defines three protobuf message types for inspection results, each implementing the
 * Google.Protobuf IMessage contract by hand. Field values are written only when they differ from
 * their defaults, are read back by a tag-driven loop, and are described by entries of the
 * SYLEDORInspectionResult file descriptor. ValueResultElement holds one measured value with its
 * verdict and timestamp, and can work out the verdict from a range checker.
 * TemperatureInspectionResults groups three heater results and one ambient
 * TemperatureInspectionResult, and folds the heater verdicts into one overall result.
 * TemperatureInspectionResult adds repeated monitoring samples and raises PropertyChanged once
 * when cleared. The parameterless constructors create nested members eagerly, and Clear and
 * OverAllResult dereference them without null checks.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR.Parameter;
using System;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR.MaintenanceTool
{
    /// <summary>
	/// 検査結果と日時
	/// </summary>
    public sealed class ValueResultElement : IMessage<ValueResultElement>
    {

        /// <summary>
        /// Shared parser whose factory builds a new ValueResultElement for each parse, so a parsed
        /// message starts from constructor defaults, including a non-null, empty UpdateDateTime.
        /// </summary>
        private static readonly MessageParser<ValueResultElement> _parser = new MessageParser<ValueResultElement>(() => new ValueResultElement());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<ValueResultElement> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 4 must match this message's position in the SYLEDORInspectionResult file
            // descriptor. Reflection and diagnostic JSON depend on it.
            get { return SYLEDORInspectionResultReflection.Descriptor.MessageTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ValueResultElement() {
            OnConstruction();
        }

        /// <summary>
        /// Gives a new instance a non-null, empty UpdateDateTime and the NotInspected verdict. The
        /// copy constructor runs this first through this() and then overwrites both.
        /// </summary>
        private void OnConstruction() {
            UpdateDateTime = new DateTimeFW();
            Result = InspectionResult.NotInspected;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ValueResultElement(ValueResultElement other) : this() {
            result_ = other.result_;
            UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
            value_ = other.value_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ValueResultElement Clone() {
            return new ValueResultElement(this);
        }

        /// <summary>Field number for the "Result" field.</summary>
        public const int ResultFieldNumber = 1;
        /// <summary>
        /// Both the initializer and OnConstruction set NotInspected. WriteTo, CalculateSize,
        /// GetHashCode and MergeFrom treat that value as unset and skip it.
        /// </summary>
        private InspectionResult result_ = InspectionResult.NotInspected;

        /// <summary>Field number for the "UpdateDateTime" field.</summary>
        public const int UpdateDateTimeFieldNumber = 2;
        private DateTimeFW updateDateTime_;

        /// <summary>Field number for the "Value" field.</summary>
        public const int ValueFieldNumber = 10;
        /// <summary>
        /// 0.0 counts as unset: a measured value of exactly zero is not written to the stream and
        /// does not overwrite the target in MergeFrom.
        /// </summary>
        private double value_;

		/// <summary>
		/// 検査結果
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public InspectionResult Result {
            get { return result_; }
            set {
                result_ = value;
            }
        }

		/// <summary>
		/// 更新日時
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DateTimeFW UpdateDateTime {
            get { return updateDateTime_; }
            set {
                updateDateTime_ = value;
            }
        }

		/// <summary>
		/// バキューム計の値、うち付きの値,検量線の値
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Value {
            get { return value_; }
            set {
                value_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // The cast yields null for any other type, and the typed overload reports null as not
            // equal.
            return Equals(other as ValueResultElement);
        }

        /// <summary>
        /// Compares all three fields. The timestamp is compared with object.Equals, so two null
        /// timestamps are equal; otherwise DateTimeFW's own Equals decides.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ValueResultElement other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Result != other.Result) return false;
            if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
            if (Value != other.Value) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only the fields that differ from their defaults, which are
            // the same fields WriteTo would emit.
            int hash = 1;
            if (Result != InspectionResult.NotInspected) hash ^= Result.GetHashCode();
            if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
            if (Value != 0D) hash ^= Value.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // Formats through JsonFormatter using Descriptor; fields left at their default values
            // do not appear in the JSON.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Result != InspectionResult.NotInspected) {
                output.WriteRawTag(8);
                output.WriteEnum((int)Result);
            }
            // The check is only for null, so a freshly constructed element always emits the
            // timestamp field, even when its DateTimeFW holds nothing but defaults.
            if (updateDateTime_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(UpdateDateTime);
            }
            if (Value != 0D) {
                output.WriteRawTag(81);
                output.WriteDouble(Value);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Result != InspectionResult.NotInspected) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Result);
            }
            if (updateDateTime_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
            }
            if (Value != 0D) {
                // A double is fixed64: one tag byte plus eight data bytes. A non-zero Value
                // therefore always adds 9 bytes, whatever its magnitude.
                size += 1 + 8;
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ValueResultElement other) {
            if (other == null) {
                return;
            }
            if (other.Result != InspectionResult.NotInspected) {
                Result = other.Result;
            }
            // The timestamp is merged field by field into this element's own DateTimeFW, which is
            // created first if missing, instead of taking other's reference.
            if (other.updateDateTime_ != null) {
                if (updateDateTime_ == null) {
                    updateDateTime_ = new DateTimeFW();
                }
                UpdateDateTime.MergeFrom(other.UpdateDateTime);
            }
            if (other.Value != 0D) {
                Value = other.Value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                            // The int is cast without checking, so a number with no named
                            // InspectionResult member is kept as that raw value.
                            result_ = (InspectionResult)input.ReadEnum();
                            break;
                        }
                    case 18: {
                            // Reads into the existing DateTimeFW, so parsing into an instance that
                            // already has a timestamp merges the two rather than replacing it.
                            if (updateDateTime_ == null) {
                                updateDateTime_ = new DateTimeFW();
                            }
                            input.ReadMessage(updateDateTime_);
                            break;
                        }
                    case 81: {
                            Value = input.ReadDouble();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // Resets Value to 0.0 and Result to NotInspected. The existing DateTimeFW is emptied
            // in place rather than replaced, so UpdateDateTime must be non-null here.
            this.Value = default;
            this.UpdateDateTime.Clear();
            this.Result = InspectionResult.NotInspected;
        }

        /// <summary>
        /// 値と範囲から、検査結果と日時をセットする。
        /// </summary>
        /// <param name="value">検査値</param>
        /// <param name="validater">値の範囲チェッカー</param>
        /// <param name="result">値が範囲外の場合の検査結果</param>
        public void SetValueAndResult(double value,ParameterRangeImpl<double> validater, InspectionResult? result = null)
        {
            // Each call overwrites all three fields. The timestamp is the current local time from
            // DateTime.Now, and the value is stored even when it is out of range.
            this.UpdateDateTime = DateTimeFWConverter.ToDateTimeFW(DateTime.Now);
            this.Value = value;
            // In range gives Success. Out of range gives the supplied result, or Failed when none
            // is given. Example: with IsWithinRange false and result null, Result becomes Failed;
            // passing a result X makes the same value report X instead.
            this.Result = validater.IsWithinRange(value) ? InspectionResult.Success : result ?? InspectionResult.Failed;
        }

        /// <summary>
        /// 値と範囲から、検査結果と日時をセットする。
        /// </summary>
        /// <param name="value">検査値</param>
        /// <param name="validater">値の範囲チェッカー</param>
        /// <param name="result">値が範囲外の場合の検査結果</param>
        public void SetValueAndResult(int value, ParameterRangeImpl<int> validater, InspectionResult? result = null)
        {
            this.UpdateDateTime = DateTimeFWConverter.ToDateTimeFW(DateTime.Now);
            // The int is widened to double for storage. The conversion is exact for every int, so
            // Value reads back the same number.
            this.Value = value;
            this.Result = validater.IsWithinRange(value) ? InspectionResult.Success : result ?? InspectionResult.Failed;
        }

    }

    /// <summary>
	/// TI0100
	/// 温度検査の検査結果全体
	/// </summary>
    public sealed class TemperatureInspectionResults : IMessage<TemperatureInspectionResults>
    {

        /// <summary>
        /// Shared parser that builds each TemperatureInspectionResults through the parameterless
        /// constructor, so all four nested results exist before any data is merged in.
        /// </summary>
        private static readonly MessageParser<TemperatureInspectionResults> _parser = new MessageParser<TemperatureInspectionResults>(() => new TemperatureInspectionResults());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<TemperatureInspectionResults> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 8 within SYLEDORInspectionResult's message types must match this type's
            // position there.
            get { return SYLEDORInspectionResultReflection.Descriptor.MessageTypes[8]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TemperatureInspectionResults() {
            OnConstruction();
        }

        /// <summary>
        /// Creates all four nested results, so OverAllResult and Clear can dereference them on a
        /// new instance.
        /// </summary>
        private void OnConstruction() {
            Q1Rfc = new HeaterInspectionResult();
            DlHeater = new HeaterInspectionResult();
            HeatingGasHeater = new HeaterInspectionResult();
            InstrumentAmbient = new TemperatureInspectionResult();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TemperatureInspectionResults(TemperatureInspectionResults other) : this() {
            Q1Rfc = other.q1Rfc_ != null ? other.Q1Rfc.Clone() : null;
            DlHeater = other.dlHeater_ != null ? other.DlHeater.Clone() : null;
            HeatingGasHeater = other.heatingGasHeater_ != null ? other.HeatingGasHeater.Clone() : null;
            InstrumentAmbient = other.instrumentAmbient_ != null ? other.InstrumentAmbient.Clone() : null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TemperatureInspectionResults Clone() {
            return new TemperatureInspectionResults(this);
        }

        /// <summary>Field number for the "Q1Rfc" field.</summary>
        public const int Q1RfcFieldNumber = 10;
        /// <summary>
        /// Field numbers 10, 20, 30 and 40 leave gaps. Numbers from 16 upward need a two-byte tag,
        /// which WriteTo and CalculateSize account for.
        /// </summary>
        private HeaterInspectionResult q1Rfc_;

        /// <summary>Field number for the "DlHeater" field.</summary>
        public const int DlHeaterFieldNumber = 20;
        private HeaterInspectionResult dlHeater_;

        /// <summary>Field number for the "HeatingGasHeater" field.</summary>
        public const int HeatingGasHeaterFieldNumber = 30;
        private HeaterInspectionResult heatingGasHeater_;

        /// <summary>Field number for the "InstrumentAmbient" field.</summary>
        public const int InstrumentAmbientFieldNumber = 40;
        private TemperatureInspectionResult instrumentAmbient_;

		/// <summary>
		/// TI01_0010
		/// Q1Rfcヒータの検査結果
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HeaterInspectionResult Q1Rfc {
            get { return q1Rfc_; }
            set {
                q1Rfc_ = value;
            }
        }

		/// <summary>
		/// TI02_0010
		/// DLヒータの検査結果
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HeaterInspectionResult DlHeater {
            get { return dlHeater_; }
            set {
                dlHeater_ = value;
            }
        }

		/// <summary>
		/// TI02_0020
		/// 加熱ガスヒータの検査結果
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HeaterInspectionResult HeatingGasHeater {
            get { return heatingGasHeater_; }
            set {
                heatingGasHeater_ = value;
            }
        }

		/// <summary>
		/// TI01_0020
		/// 装置雰囲気温度（AD値）の検査結果
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TemperatureInspectionResult InstrumentAmbient {
            get { return instrumentAmbient_; }
            set {
                instrumentAmbient_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as TemperatureInspectionResults);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(TemperatureInspectionResults other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Each nested result is compared with object.Equals, so the comparison is only as deep
            // as the nested types' own Equals. Two null members count as equal.
            if (!object.Equals(Q1Rfc, other.Q1Rfc)) return false;
            if (!object.Equals(DlHeater, other.DlHeater)) return false;
            if (!object.Equals(HeatingGasHeater, other.HeatingGasHeater)) return false;
            if (!object.Equals(InstrumentAmbient, other.InstrumentAmbient)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            // Only non-null members feed the hash, matching the null checks in WriteTo.
            if (q1Rfc_ != null) hash ^= Q1Rfc.GetHashCode();
            if (dlHeater_ != null) hash ^= DlHeater.GetHashCode();
            if (heatingGasHeater_ != null) hash ^= HeatingGasHeater.GetHashCode();
            if (instrumentAmbient_ != null) hash ^= InstrumentAmbient.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (q1Rfc_ != null) {
                output.WriteRawTag(82);
                output.WriteMessage(Q1Rfc);
            }
            if (dlHeater_ != null) {
                output.WriteRawTag(162, 1);
                output.WriteMessage(DlHeater);
            }
            if (heatingGasHeater_ != null) {
                output.WriteRawTag(242, 1);
                output.WriteMessage(HeatingGasHeater);
            }
            if (instrumentAmbient_ != null) {
                output.WriteRawTag(194, 2);
                output.WriteMessage(InstrumentAmbient);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (q1Rfc_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Q1Rfc);
            }
            if (dlHeater_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(DlHeater);
            }
            if (heatingGasHeater_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasHeater);
            }
            if (instrumentAmbient_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentAmbient);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(TemperatureInspectionResults other) {
            if (other == null) {
                return;
            }
            if (other.q1Rfc_ != null) {
                if (q1Rfc_ == null) {
                    q1Rfc_ = new HeaterInspectionResult();
                }
                Q1Rfc.MergeFrom(other.Q1Rfc);
            }
            if (other.dlHeater_ != null) {
                if (dlHeater_ == null) {
                    dlHeater_ = new HeaterInspectionResult();
                }
                DlHeater.MergeFrom(other.DlHeater);
            }
            if (other.heatingGasHeater_ != null) {
                if (heatingGasHeater_ == null) {
                    heatingGasHeater_ = new HeaterInspectionResult();
                }
                HeatingGasHeater.MergeFrom(other.HeatingGasHeater);
            }
            if (other.instrumentAmbient_ != null) {
                if (instrumentAmbient_ == null) {
                    instrumentAmbient_ = new TemperatureInspectionResult();
                }
                InstrumentAmbient.MergeFrom(other.InstrumentAmbient);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 82: {
                            if (q1Rfc_ == null) {
                                q1Rfc_ = new HeaterInspectionResult();
                            }
                            input.ReadMessage(q1Rfc_);
                            break;
                        }
                    case 162: {
                            if (dlHeater_ == null) {
                                dlHeater_ = new HeaterInspectionResult();
                            }
                            input.ReadMessage(dlHeater_);
                            break;
                        }
                    case 242: {
                            if (heatingGasHeater_ == null) {
                                heatingGasHeater_ = new HeaterInspectionResult();
                            }
                            input.ReadMessage(heatingGasHeater_);
                            break;
                        }
                    case 322: {
                            if (instrumentAmbient_ == null) {
                                instrumentAmbient_ = new TemperatureInspectionResult();
                            }
                            input.ReadMessage(instrumentAmbient_);
                            break;
                        }
                }
            }
        }



        /// <summary>
        /// 全体の検査結果を算出する。
        /// </summary>
		public InspectionResult OverAllResult
        {
            // Checks run in priority order over the three heaters only; InstrumentAmbient does not
            // affect the outcome. Example: Q1Rfc succeeded, DlHeater failed and HeatingGasHeater
            // inspecting gives DlHeater's own Result, not Inspecting. All three heater members
            // must be non-null.
            get
            {
                if (Q1Rfc.Result.IsSucceeded() && DlHeater.Result.IsSucceeded() && HeatingGasHeater.Result.IsSucceeded())
                {
                    return InspectionResult.Success;
                }
                else if (Q1Rfc.Result.IsFailed() || DlHeater.Result.IsFailed() || HeatingGasHeater.Result.IsFailed())
                {
                    // When several heaters fail, the first in the order Q1Rfc, DlHeater,
                    // HeatingGasHeater decides. Its Result is returned as it is, not mapped to a
                    // generic failure.
                    if (Q1Rfc.Result.IsFailed()) return Q1Rfc.Result;
                    if (DlHeater.Result.IsFailed()) return DlHeater.Result;
                    return HeatingGasHeater.Result;
                }
                else if (Q1Rfc.Result.IsInspecting() || DlHeater.Result.IsInspecting() || HeatingGasHeater.Result.IsInspecting())
                {
                    // Reached only when not all three succeed and none fails; one heater still
                    // inspecting is enough.
                    return InspectionResult.Inspecting;
                }
                else
                {
                    // Reached when none of the three checks holds. By these checks, one succeeded
                    // heater with two whose results report neither failed nor inspecting also
                    // yields NotInspected.
                    return InspectionResult.NotInspected;
                }
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // Delegates to each nested Clear and keeps the same nested instances, so references
            // held elsewhere see the reset. All four members must be non-null.
            Q1Rfc.Clear();
            DlHeater.Clear();
            HeatingGasHeater.Clear();
            InstrumentAmbient.Clear();
        }

    }

    /// <summary>
	/// 温度検査の単体の検査結果を表す
	/// </summary>
    public sealed class TemperatureInspectionResult : IMessage<TemperatureInspectionResult>, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Shared parser; each parse starts from a new instance with ModuleAttribute set to
        /// TemperatureModule and an empty timestamp.
        /// </summary>
        private static readonly MessageParser<TemperatureInspectionResult> _parser = new MessageParser<TemperatureInspectionResult>(() => new TemperatureInspectionResult());
        /// <summary>
        /// Both repeated lists are readonly and exposed only through getters. Callers edit their
        /// contents but cannot replace them; only the copy constructor assigns new lists.
        /// </summary>
        private readonly RepeatedField<DateTimeFW> dateTimeMonitor_ = new RepeatedField<DateTimeFW>();
        private readonly RepeatedField<double> temperatureMonitorC_ = new RepeatedField<double>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<TemperatureInspectionResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            get { return SYLEDORInspectionResultReflection.Descriptor.MessageTypes[12]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TemperatureInspectionResult() {
            OnConstruction();
        }

        /// <summary>
        /// ModuleAttribute starts as TemperatureModule here, and Clear restores the same value,
        /// keeping a fresh and a cleared result in step.
        /// </summary>
        private void OnConstruction() {
            ModuleAttribute = InspectionModule.TemperatureModule;
            Result = InspectionResult.NotInspected;
            UpdateDateTime = new DateTimeFW();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TemperatureInspectionResult(TemperatureInspectionResult other) : this() {
            result_ = other.result_;
            UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
            moduleAttribute_ = other.moduleAttribute_;
            dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
            temperatureMonitorC_ = other.temperatureMonitorC_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TemperatureInspectionResult Clone() {
            return new TemperatureInspectionResult(this);
        }

        /// <summary>Field number for the "Result" field.</summary>
        public const int ResultFieldNumber = 1;
        private InspectionResult result_ = InspectionResult.NotInspected;

        /// <summary>Field number for the "UpdateDateTime" field.</summary>
        public const int UpdateDateTimeFieldNumber = 2;
        private DateTimeFW updateDateTime_;

        /// <summary>Field number for the "ModuleAttribute" field.</summary>
        public const int ModuleAttributeFieldNumber = 20;
        /// <summary>
        /// Written only when it differs from default(InspectionModule). Its field number is 20, so
        /// its tag takes two bytes.
        /// </summary>
        private InspectionModule moduleAttribute_;

        /// <summary>Field number for the "DateTimeMonitor" field.</summary>
        public const int DateTimeMonitorFieldNumber = 50;
        /// <summary>
        /// 402 is the full key 50×8+2. Each DateTimeFW in the list is written as its own
        /// length-delimited occurrence of field 50.
        /// </summary>
        private static readonly pb::FieldCodec<DateTimeFW> _repeated_dateTimeMonitor_codec
            = pb::FieldCodec.ForMessage(402, DateTimeFW.Parser);

        /// <summary>Field number for the "TemperatureMonitorC" field.</summary>
        public const int TemperatureMonitorCFieldNumber = 60;
        /// <summary>
        /// 482 is 60×8+2, the packed key: all doubles go into one length-delimited block of eight
        /// bytes each. Example: three readings cost 2 tag bytes (226,3), 1 length byte and 24 data
        /// bytes, 27 in all; an empty list writes nothing.
        /// </summary>
        private static readonly pb::FieldCodec<double> _repeated_temperatureMonitorC_codec
            = pb::FieldCodec.ForDouble(482);

		/// <summary>
		/// 検査項目の検査結果
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public InspectionResult Result {
            get { return result_; }
            set {
                result_ = value;
            }
        }

		/// <summary>
		/// データ更新日時
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DateTimeFW UpdateDateTime {
            get { return updateDateTime_; }
            set {
                updateDateTime_ = value;
            }
        }

		/// <summary>
		/// この温度検査値のEV番号
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public InspectionModule ModuleAttribute {
            get { return moduleAttribute_; }
            set {
                moduleAttribute_ = value;
            }
        }

		/// <summary>
		/// 周期的にモニターする時間(ミリ秒)
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RepeatedField<DateTimeFW> DateTimeMonitor {
            // Callers add, remove or clear samples on this list directly, and WriteTo serialises
            // whatever it then holds.
            get { return dateTimeMonitor_; }
        }

		/// <summary>
		/// 周期的にモニターする各EVの温度値(Cel)
		/// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RepeatedField<double> TemperatureMonitorC {
            get { return temperatureMonitorC_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as TemperatureInspectionResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(TemperatureInspectionResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Lists are compared element by element through RepeatedField.Equals, so order matters
            // and the lengths must match.
            if (Result != other.Result) return false;
            if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
            if (ModuleAttribute != other.ModuleAttribute) return false;
            if (!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
            if (!temperatureMonitorC_.Equals(other.temperatureMonitorC_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (Result != InspectionResult.NotInspected) hash ^= Result.GetHashCode();
            if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
            if (ModuleAttribute != default(InspectionModule)) hash ^= ModuleAttribute.GetHashCode();
            // The list hashes are XORed in unconditionally, since RepeatedField also gives a hash
            // for an empty list.
            hash ^= dateTimeMonitor_.GetHashCode();
            hash ^= temperatureMonitorC_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Result != InspectionResult.NotInspected) {
                output.WriteRawTag(8);
                output.WriteEnum((int)Result);
            }
            if (updateDateTime_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(UpdateDateTime);
            }
            if (ModuleAttribute != default(InspectionModule)) {
                output.WriteRawTag(160, 1);
                output.WriteEnum((int)ModuleAttribute);
            }
            dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
            temperatureMonitorC_.WriteTo(output, _repeated_temperatureMonitorC_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Result != InspectionResult.NotInspected) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Result);
            }
            if (updateDateTime_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
            }
            if (ModuleAttribute != default(InspectionModule)) {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize((int)ModuleAttribute);
            }
            size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
            size += temperatureMonitorC_.CalculateSize(_repeated_temperatureMonitorC_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(TemperatureInspectionResult other) {
            if (other == null) {
                return;
            }
            if (other.Result != InspectionResult.NotInspected) {
                Result = other.Result;
            }
            if (other.updateDateTime_ != null) {
                if (updateDateTime_ == null) {
                    updateDateTime_ = new DateTimeFW();
                }
                UpdateDateTime.MergeFrom(other.UpdateDateTime);
            }
            if (other.ModuleAttribute != default(InspectionModule)) {
                ModuleAttribute = other.ModuleAttribute;
            }
            dateTimeMonitor_.Add(other.dateTimeMonitor_);
            temperatureMonitorC_.Add(other.temperatureMonitorC_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                            result_ = (InspectionResult)input.ReadEnum();
                            break;
                        }
                    case 18: {
                            if (updateDateTime_ == null) {
                                updateDateTime_ = new DateTimeFW();
                            }
                            input.ReadMessage(updateDateTime_);
                            break;
                        }
                    case 160: {
                            moduleAttribute_ = (InspectionModule)input.ReadEnum();
                            break;
                        }
                    case 402: {
                            dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
                            break;
                        }
                    case 482:
                    case 481: {
                            temperatureMonitorC_.AddEntriesFrom(input, _repeated_temperatureMonitorC_codec);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Only Clear raises this event; setting Result, ModuleAttribute or UpdateDateTime through
        /// their setters raises nothing.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // Resets in place: the lists and the timestamp keep their instances and are emptied,
            // so UpdateDateTime must be non-null. ModuleAttribute goes back to TemperatureModule,
            // the same value OnConstruction sets.
            ModuleAttribute = InspectionModule.TemperatureModule;
            Result = InspectionResult.NotInspected;
            DateTimeMonitor.Clear();
            UpdateDateTime.Clear();
            TemperatureMonitorC.Clear();

            // Raised after every field has been reset. The name passed is empty, so bindings
            // refresh every property.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
        }
    }
}
