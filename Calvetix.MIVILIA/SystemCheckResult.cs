/*
 * Holds the outcome of one system check as a protobuf message with four fields: timestamp,
 * conditions, measured values and tuning result. It derives pass or fail judgments from these
 * fields. Each Is...Ok property compares a measured value with a threshold from Conditions.Config,
 * and returns true when its check is switched off in Conditions.Settings. Summary combines these
 * results into a single Pass or Fail. The serialization members write and read the fields using
 * the field numbers declared at the top, and Conditions with its Settings and Config must be set
 * before any judgment is read.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Calvetix.MIVILIA.Device;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Calvetix.MIVILIA
{
    public sealed class SystemCheckResult : IMessage<SystemCheckResult>
    {
        public const float STD_HALF_WIDHT = 0.7F;

        public const int DateTimeUtcFieldNumber = 10;
        private DateTimeFW dateTimeUtc_;
        public const int ConditionsFieldNumber = 20;
        private SystemCheckConditions conditions_;
        public const int MeasuredFieldNumber = 30;
        private SystemCheckMeasured measured_;
        public const int TuningExecutionResultFieldNumber = 40;
        private TuningExecutionResult tuningExecutionResult_;

        /// <summary>
        /// Returns a one-element list: Fail if any enabled check fails, otherwise Pass. Each
        /// failing check adds Fail and Distinct collapses the duplicates, so three failures still
        /// give a single Fail.
        /// </summary>
        public IEnumerable<SysChkResult> Summary
        {
            get
            {
                var summary = new List<SysChkResult>();

                // Both pump checks start as passing and are overwritten only for the first
                // configured pump. When ForelinePump is set, pump 2 is not checked even if it is
                // also configured.
                var pumpOkList = true;
                var oilOkList = true;
                // The consumable properties compare minutes with hours as current < threshold *
                // 60. With a 1000-hour limit, 59999 passes and 60000 fails. A missing measurement
                // reads as 0 and passes unless the limit is 0.
                if (Conditions.Settings.IsConsumables)
                {
                    if (Conditions.Config.ForelinePump != Device.FPTypeMSNT.None)
                    {
                        if (Conditions.Settings.IsForelinePump1) pumpOkList = IsForelinePump1OperationTimeOk;
                        if (Conditions.Settings.IsForelinePumpOil1) oilOkList = IsForelinePump1OilOperationTimeOk;
                    }
                    else if (Conditions.Config.ForelinePump2 != Device.FPTypeMSNT.None)
                    {
                        if (Conditions.Settings.IsForelinePump2) pumpOkList = IsForelinePump2OperationTimeOk;
                        if (Conditions.Settings.IsForelinePumpOil2) oilOkList = IsForelinePump2OilOperationTimeOk;
                    }

                    // The per-item flags decide which consumables count. An item whose flag is off
                    // never fails the summary, whatever its time.
                    if (   (Conditions.Settings.IsFilament1 && !IsFilament1OperationTimeOk)
                        || (Conditions.Settings.IsFilament2 && !IsFilament2OperationTimeOk)
                        || (Conditions.Settings.IsIonSource && !IsIonSourceOperationTimeOk)
                        || (Conditions.Settings.IsDetector && !IsDetectorOperationTimeOk)
                        || !pumpOkList
                        || !oilOkList)
                    {
                        summary.Add(SysChkResult.Fail);
                    }
                }
                if (!IsBaseLineOk) summary.Add(SysChkResult.Fail);
                if (!IsLeakOk) summary.Add(SysChkResult.Fail);
                if (Conditions.Settings.IsMassAxisMisalignment || Conditions.Settings.IsResolution)
                {
                    // Peak errors are gathered once and reused for both checks. Measured and its
                    // PeakMeasurementResultBeforeTuning must be non-null whenever either flag is
                    // set, because JudgePeakResult reads them directly.
                    var judgment = JudgePeakResult().ToList();
                    if (Conditions.Settings.IsMassAxisMisalignment)
                    {
                        if (judgment.Any(x => x.Equals((SystemCheckJudgment.FailMsAxis)))) summary.Add(SysChkResult.Fail);
                    }
                    if (Conditions.Settings.IsResolution)
                    {
                        if (judgment.Any(x => x.Equals(SystemCheckJudgment.FailResolution))) summary.Add(SysChkResult.Fail);
                    }
                }
                if (!IsRFPowerSupplyCheckOk) summary.Add(SysChkResult.Fail);
                summary = summary.Distinct().ToList(); // 同一要素が重複するとややこしいので

                if (!summary.Any())
                {
                    // 何もfailがなかったらpass判定
                    summary.Add(SysChkResult.Pass);
                }

                return summary;
            }
        }

        /// <summary>
        /// Filament1が規定値以下の稼働時間か
        /// </summary>
        public bool IsFilament1OperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.Filament?.Filament1TimeMin ?? 0,
            Conditions.Config.SysStdFilament1TimeHour);

        /// <summary>
        /// Filament2が規定値以下の稼働時間か
        /// </summary>
        public bool IsFilament2OperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.Filament?.Filament2TimeMin ?? 0,
            Conditions.Config.SysStdFilament2TimeHour);

        /// <summary>
        /// IonSourceが規定値以下の稼働時間か
        /// </summary>
        public bool IsIonSourceOperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.Filament?.ISTimeMin ?? 0,
            Conditions.Config.SysStdIonSourceTimeHour);

        /// <summary>
        /// Detectorが規定値以下の稼働時間か
        /// </summary>
        public bool IsDetectorOperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.DetectorHV?.EMOperationTime ?? 0,
            Conditions.Config.SysStdDetectorTimeHour);

        /// <summary>
        /// 第1フォアライン・ポンプの本体が規定値以下の稼働時間か
        /// </summary>
        public bool IsForelinePump1OperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.Vacuum?.ForelinePump1.OperationTimeMin ?? 0,
            Conditions.Config.SysStdFpTimeHour);

        /// <summary>
        /// 第1フォアライン・ポンプのオイルが規定値以下の稼働時間か
        /// </summary>
        public bool IsForelinePump1OilOperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.Vacuum?.ForelinePump1.OilOperationTimeMin ?? 0,
            Conditions.Config.SysStdFpOilTimeHour);

        /// <summary>
        /// 第2フォアライン・ポンプの本体が規定値以下の稼働時間か
        /// </summary>
        public bool IsForelinePump2OperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.Vacuum?.ForelinePump2.OperationTimeMin ?? 0,
            Conditions.Config.SysStdFpTimeHour);

        /// <summary>
        /// 第2フォアライン・ポンプのオイルが規定値以下の稼働時間か
        /// </summary>
        public bool IsForelinePump2OilOperationTimeOk => IsConsumableCheckOk(
            Measured?.InstStsForConsumablesCheck?.Vacuum?.ForelinePump2.OilOperationTimeMin ?? 0,
            Conditions.Config.SysStdFpOilTimeHour);

        /// <summary>
        /// ベースラインチェックが規定値の範囲内か
        /// </summary>
        public bool IsBaseLineOk
        {
            get
            {
                if (!Conditions.Settings.IsBaseLine) return true;

                var std = Conditions.Config.SysStdNoiseLevel;
                // The noise level is rounded half away from zero before the comparison. With a
                // limit of 10, 10.5 rounds to 11 and fails, while 10.49 rounds to 10 and passes. A
                // missing Measured counts as 0.
                return Math.Round(Measured?.NoiseLevel ?? 0, MidpointRounding.AwayFromZero) <= std;
            }
        }

        /// <summary>
        /// リークチェックが規定値以下であるか
        /// </summary>
        public bool IsLeakOk
        {
            get
            {
                if (!Conditions.Settings.IsLeak) return true;

                // 正常、または実施不能であることが判定OK
                var result = Measured?.LeakCheckResult?.Result ?? LeakCheckResultType.Impossible;
                // A missing Measured or missing leak result is treated as Impossible and therefore
                // passes. Only result values other than Ok and Impossible fail.
                if (LeakCheckResultType.Ok == result
                    || LeakCheckResultType.Impossible == result)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// 消耗基準値　以下の稼働時間かを判定する
        /// </summary>
        /// <param name="current_min">機器の実測値</param>
        /// <param name="threshold_h">消耗品管理機能による基準時間</param>
        /// <returns></returns>
        public bool IsConsumableCheckOk(uint current_min, uint threshold_h)
        {
            // OFF または基準時間未満であればOKとする
            return !Conditions.Settings.IsConsumables
                || (current_min < threshold_h * 60);
        }

        /// <summary>
        /// FMS / Resolution のSummary用
        /// </summary>
        /// <returns>SystemCheckJudgmentのうち、実際にエラーがあったもの</returns>
        public IEnumerable<SystemCheckJudgment> JudgePeakResult()
        {
            var error_list = new List<SystemCheckJudgment>();

            var PrDetail = Measured.PeakMeasurementResultBeforeTuning.Judgement;
            // Flattens every error of every peak in every judgment entry into one list. Entries
            // without errors add nothing, so an empty result means no peak error was recorded.
            error_list.AddRange(PrDetail.SelectMany(x => x.PeakSet.SelectMany(y => y.Errors)));

            return error_list;
        }

        public bool IsRFPowerSupplyCheckOk
        {
            get
            {
                if (!Conditions.Settings.IsRFPowerSupply) return true;
                // Unlike the leak check, a missing Measured counts as an error here. The check
                // therefore fails when it is enabled and no data was recorded.
                return !(Measured?.RFPowerSupplyCheckError ?? true);
            }
        }

        /// <summary>
        /// Each parse starts from an empty instance and then reads the fields into it.
        /// </summary>
        private static readonly MessageParser<SystemCheckResult> _parser =
            new MessageParser<SystemCheckResult>(() => new SystemCheckResult());

        [DebuggerNonUserCode]
        public static MessageParser<SystemCheckResult> Parser => _parser;

        /// <summary>
        /// Uses the first message type of the descriptor held by
        /// MIVILIASystemCheckResultReflection.
        /// </summary>
        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor => MIVILIASystemCheckResultReflection.Descriptor.MessageTypes[0];

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        /// <summary>
        /// A new instance has every field null or zero, so Conditions must be assigned before
        /// Summary or any judgment is read.
        /// </summary>
        [DebuggerNonUserCode]
        public SystemCheckResult()
        {
        }

        [DebuggerNonUserCode]
        public SystemCheckResult(SystemCheckResult other) : this()
        {
            // Message fields are copied through their own Clone, and null stays null. The enum is
            // copied by value.
            DateTimeUtc = other.dateTimeUtc_ != null ? other.DateTimeUtc.Clone() : null;
            Conditions = other.conditions_ != null ? other.Conditions.Clone() : null;
            Measured = other.measured_ != null ? other.Measured.Clone() : null;
            tuningExecutionResult_ = other.tuningExecutionResult_;
        }

        [DebuggerNonUserCode]
        public SystemCheckResult Clone()
        {
            return new SystemCheckResult(this);
        }

        [DebuggerNonUserCode]
        public DateTimeFW DateTimeUtc
        {
            get { return dateTimeUtc_; }
            set { dateTimeUtc_ = value; }
        }

        [DebuggerNonUserCode]
        public SystemCheckConditions Conditions
        {
            get { return conditions_; }
            set { conditions_ = value; }
        }

        [DebuggerNonUserCode]
        public SystemCheckMeasured Measured
        {
            get { return measured_; }
            set { measured_ = value; }
        }

        [DebuggerNonUserCode]
        public TuningExecutionResult TuningExecutionResult
        {
            get { return tuningExecutionResult_; }
            set { tuningExecutionResult_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as SystemCheckResult);
        }

        [DebuggerNonUserCode]
        public bool Equals(SystemCheckResult other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            // Message fields are compared through their Equals, and two nulls count as equal. The
            // enum is compared by value.
            if (!object.Equals(DateTimeUtc, other.DateTimeUtc)) return false;
            if (!object.Equals(Conditions, other.Conditions)) return false;
            if (!object.Equals(Measured, other.Measured)) return false;
            if (TuningExecutionResult != other.TuningExecutionResult) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // XOR of the hashes of the set fields. A zero enum and null messages add nothing,
            // matching the fields WriteTo skips.
            var hash = 1;
            if (dateTimeUtc_ != null) hash ^= DateTimeUtc.GetHashCode();
            if (conditions_ != null) hash ^= Conditions.GetHashCode();
            if (measured_ != null) hash ^= Measured.GetHashCode();
            if (TuningExecutionResult != 0) hash ^= TuningExecutionResult.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            if (dateTimeUtc_ != null)
            {
                // 82 is the tag for field 10 with wire type 2 (length-delimited): (10 << 3) | 2 =
                // 82. It fits in one byte because it is below 128.
                output.WriteRawTag(82);
                output.WriteMessage(DateTimeUtc);
            }
            if (conditions_ != null)
            {
                // The tag (20 << 3) | 2 = 162 needs two varint bytes. The first is 162 & 127 = 34
                // with the continuation bit set, giving 162, and the second is 162 >> 7 = 1.
                output.WriteRawTag(162, 1);
                output.WriteMessage(Conditions);
            }
            if (measured_ != null)
            {
                // (30 << 3) | 2 = 242, written as the varint bytes 242 and 1.
                output.WriteRawTag(242, 1);
                output.WriteMessage(Measured);
            }
            // Field 40 is a varint enum with tag (40 << 3) | 0 = 320, whose varint bytes are 64 |
            // 128 = 192 and 320 >> 7 = 2. Zero is the default and is not written.
            if (TuningExecutionResult != 0)
            {
                output.WriteRawTag(192, 2);
                output.WriteEnum((int)TuningExecutionResult);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            var size = 0;
            // Each field costs its tag length (1 byte for field 10, 2 for the rest, as in WriteTo)
            // plus its encoded value. An outer message that embeds this one writes this size as
            // the length prefix, so it must match WriteTo exactly.
            if (dateTimeUtc_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(DateTimeUtc);
            if (conditions_ != null) size += 2 + CodedOutputStream.ComputeMessageSize(Conditions);
            if (measured_ != null) size += 2 + CodedOutputStream.ComputeMessageSize(Measured);
            if (TuningExecutionResult != 0) size += 2 + CodedOutputStream.ComputeEnumSize((int)TuningExecutionResult);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(SystemCheckResult other)
        {
            if (other == null) return;
            if (other.dateTimeUtc_ != null)
            {
                // Message fields merge field by field into an existing or new instance instead of
                // being replaced. The enum is copied only when non-zero, so a zero in other never
                // resets this one.
                if (dateTimeUtc_ == null) dateTimeUtc_ = new DateTimeFW();
                DateTimeUtc.MergeFrom(other.DateTimeUtc);
            }
            if (other.conditions_ != null)
            {
                if (conditions_ == null) conditions_ = new SystemCheckConditions();
                Conditions.MergeFrom(other.Conditions);
            }
            if (other.measured_ != null)
            {
                if (measured_ == null) measured_ = new SystemCheckMeasured();
                Measured.MergeFrom(other.Measured);
            }
            if (other.TuningExecutionResult != 0)
            {
                TuningExecutionResult = other.TuningExecutionResult;
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Cases match whole tag values, so both the field number and the wire type
                    // must match what WriteTo writes. 162, 242 and 320 are decoded varint values,
                    // not raw bytes.
                    case 82:
                        if (dateTimeUtc_ == null) dateTimeUtc_ = new DateTimeFW();
                        // A repeated occurrence of a message field merges into the instance
                        // already read.
                        input.ReadMessage(dateTimeUtc_);
                        break;
                    case 162:
                        if (conditions_ == null) conditions_ = new SystemCheckConditions();
                        input.ReadMessage(conditions_);
                        break;
                    case 242:
                        if (measured_ == null) measured_ = new SystemCheckMeasured();
                        input.ReadMessage(measured_);
                        break;
                    case 320:
                        tuningExecutionResult_ = (TuningExecutionResult)input.ReadEnum();
                        break;
                    default:
                        // Unknown fields are skipped and not kept, so writing the message back out
                        // drops them.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
