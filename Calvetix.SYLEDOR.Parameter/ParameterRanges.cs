/*
 * Holds the fixed limits, defaults and display formats for instrument and method parameters as
 * shared static ParameterRangeImpl instances, one per parameter and unit. Each instance is built
 * once, when the class is first used. Its constructor works out decimal-place counts from the two
 * format strings. Callers test candidate values with IsWithinRange, whose bounds are inclusive.
 * Several quantities appear at more than one scale or variant, such as m/z in u, 0.01u and
 * 0.0001u, positive and negative modes, and normal and firmware frequency limits, so the same
 * limit is repeated in different units.
 */
using System;

namespace Calvetix.SYLEDOR.Parameter
{
    /// <summary>
    /// Every range is a public static field, so assigning a new instance replaces it for all
    /// readers. The instances themselves cannot change after construction because their setters are
    /// private.
    /// </summary>
    public static class ParameterRanges
    {
        /// <summary>
        /// The integer m/z ranges are the double ranges further down, scaled. Method limits of
        /// 2–2000 u become 200–200000 in 0.01u and 20000–20000000 in 0.0001u. Instrument limits of
        /// 1–2001 u become 100–200100. Editing one scale without the others lets them disagree.
        /// </summary>
        public static ParameterRangeImpl<int> AnalysisMzForInstrument_0_01u =
            new ParameterRangeImpl<int>(100, 200100, 10000, "D", "D");

        public static ParameterRangeImpl<int> AnalysisMzForMethod_0_01u =
            new ParameterRangeImpl<int>(200, 200000, 10000, "D", "D");

        public static ParameterRangeImpl<int> AnalysisMzForMethod_0_0001u =
            new ParameterRangeImpl<int>(20000, 20000000, 1000000, "D", "D");

        public static ParameterRangeImpl<double> AnalysisMzForInstrument_u =
            new ParameterRangeImpl<double>(1, 2001, 100, "F2", "F2");

        public static ParameterRangeImpl<double> AnalysisMzForMethod_u =
            new ParameterRangeImpl<double>(2, 2000, 100, "F2", "F2");

        public static ParameterRangeImpl<double> MzWidth_u =
            new ParameterRangeImpl<double>(0.1, 10, 2.5, "F2", "F2");

        /// <summary>
        /// Start and end are minutes within one day at 0.001 min resolution (F3). Start tops out at
        /// 1439.999 and end begins at 0.001, so IsWithinRange(1440.0) fails for start but passes
        /// for end.
        /// </summary>
        public static ParameterRangeImpl<double> AnalysisStartTime_min =
            new ParameterRangeImpl<double>(0.000, 1439.999, 0.001, "F3", "F3");

        public static ParameterRangeImpl<double> AnalysisEndTime_min =
            new ParameterRangeImpl<double>(0.001, 1440.000, 0.001, "F3", "F3");

        public static ParameterRangeImpl<double> AnalysisEventTime_s =
            new ParameterRangeImpl<double>(0.002, 60, 0.001, "F3", "F3");

        public static ParameterRangeImpl<double> Threshold =
            new ParameterRangeImpl<double>(0, 10000, 1, "F0", "F0");

        public static ParameterRangeImpl<double> NebulizingGas_Lpermin =
            new ParameterRangeImpl<double>(0.5, 3, 2, "F1", "F1");

        public static ParameterRangeImpl<double> NebulizingGas_forPEG_Lpermin =
            new ParameterRangeImpl<double>(0.5, 3, 3, "F1", "F1");

        public static ParameterRangeImpl<double> DryingGas_Lpermin =
            new ParameterRangeImpl<double>(3, 5, 5, "F1", "F1");

        public static ParameterRangeImpl<double> HeatingGas_Lpermin =
            new ParameterRangeImpl<double>(3, 7, 7, "F1", "F1");

        public static ParameterRangeImpl<double> HeatingGasConstantOutput_Pct =
            new ParameterRangeImpl<double>(0, 100, 0, "F1", "F1");

        public static ParameterRangeImpl<double> NebulizingGasConstantOutput_Pct =
            new ParameterRangeImpl<double>(0, 100, 0, "F1", "F1");

        public static ParameterRangeImpl<double> DryingGasConstantOutput_Pct =
            new ParameterRangeImpl<double>(0, 100, 0, "F1", "F1");

        /// <summary>
        /// The first format F1 gives NumberOfDecimalPlaces 1, while the setting format F0 gives
        /// SettingValueNumberOfDecimalPlaces 0. So 450 formats as "450.0" and "450" respectively.
        /// </summary>
        public static ParameterRangeImpl<double> HeatingGasTemperature_C =
            new ParameterRangeImpl<double>(100, 500, 450, "F1", "F0");

        public static ParameterRangeImpl<double> HeatingGasTemperature_forPEG_C =
            new ParameterRangeImpl<double>(100, 500, 100, "F1", "F0");

        public static ParameterRangeImpl<double> DLTemperature_C =
            new ParameterRangeImpl<double>(50, 250, 200, "F1", "F0");

        public static ParameterRangeImpl<double> Q1RFCTemperature_C =
            new ParameterRangeImpl<double>(30, 60, 50, "F1", "F0");

        public static ParameterRangeImpl<double> HeatingGasHeaterConstantOutput_Pct =
            new ParameterRangeImpl<double>(0, 100, 0, "F1", "F1");

        public static ParameterRangeImpl<double> DLHeaterConstantOutput_Pct =
            new ParameterRangeImpl<double>(0, 100, 0, "F1", "F1");

        public static ParameterRangeImpl<double> Q1RFHeaterConstantOutput_Pct =
            new ParameterRangeImpl<double>(0, 100, 0, "F1", "F1");

        public static ParameterRangeImpl<double> QArrayRF_V =
            new ParameterRangeImpl<double>(10, 130, 10, "F1", "F1");

        public static ParameterRangeImpl<double> MultipoleRF_V =
            new ParameterRangeImpl<double>(10, 200, 10, "F1", "F1");

        public static ParameterRangeImpl<double> Q1RFMiddle_mz =
            new ParameterRangeImpl<double>(10, 2000, 10, "F1", "F1");

        /// <summary>
        /// 最大値は0.860に丸め済みな値。パラメータ値をDDS変換した値が最大値になるように丸め、1MHzに対する警報範囲の下限値として使用されている
        /// </summary>
        public static ParameterRangeImpl<double> QarrayRFFrequency_MHz =
            new ParameterRangeImpl<double>(0.778, 0.860, 0.800, "F3", "F3");

        /// <summary>
        /// The firmware limit widens to 0–2 MHz but keeps the default of the narrow range above, so
        /// a value accepted here can fall outside QarrayRFFrequency_MHz.
        /// </summary>
        public static ParameterRangeImpl<double> QarrayRFFrequencyforFW_MHz =
            new ParameterRangeImpl<double>(0, 2, 0.8, "F3", "F3");

        /// <summary>
        /// 最大値は1.05に丸め済みな値。パラメータ値をDDS変換した値が最大値になるように丸め、1MHzに対する警報範囲の上限値として使用されている
        /// </summary>
        public static ParameterRangeImpl<double> MultipoleRFFrequency_MHz =
            new ParameterRangeImpl<double>(0.95, 1.050, 1, "F3", "F3");

        public static ParameterRangeImpl<double> MultipoleRFFrequencyforFW_MHz =
            new ParameterRangeImpl<double>(0, 2, 1, "F3", "F3");

        public static ParameterRangeImpl<double> Q1RFFrequency_MHz =
            new ParameterRangeImpl<double>(1.15, 1.25, 1.2, "F3", "F3");

        public static ParameterRangeImpl<double> Q1RFFrequencyforFW_MHz =
            new ParameterRangeImpl<double>(0, 2, 1.2, "F3", "F3");

        /// <summary>
        /// High voltages are formatted with three decimals but set with fewer (F2 here, F1 for the
        /// interface voltages below), so the two decimal-place counts differ.
        /// </summary>
        public static ParameterRangeImpl<double> DetectorHVAbsolute_kV =
            new ParameterRangeImpl<double>(0.100, 3.500, 1.100, "F3", "F2");

        public static ParameterRangeImpl<double> DetectorHVRelative_kV =
            new ParameterRangeImpl<double>(-3.500, 3.500, 0, "F3", "F2");

        public static ParameterRangeImpl<double> MainInterfaceHV_Absolute_kV =
            new ParameterRangeImpl<double>(0.1, 5, 3, "F3", "F1");

        public static ParameterRangeImpl<double> MainInterfaceHV_Positive_kV =
            new ParameterRangeImpl<double>(0.1, 5, 3, "F3", "F1");

        public static ParameterRangeImpl<double> MainInterfaceHV_forPEG_Positive_kV =
            new ParameterRangeImpl<double>(0.1, 5, 2, "F3", "F1");

        /// <summary>
        /// This negative-mode range is held as a magnitude of 0.1 to 5 kV. The method variant below
        /// holds the same span with a negative sign, -5 to -0.1 kV.
        /// </summary>
        public static ParameterRangeImpl<double> MainInterfaceHV_Negative_kV =
            new ParameterRangeImpl<double>(0.1, 5, 2, "F3", "F1");

        public static ParameterRangeImpl<double> MainInterfaceHV_forMethod_Negative_kV =
            new ParameterRangeImpl<double>(-5, -0.1, -2, "F3", "F1");

        public static ParameterRangeImpl<double> MainInterfaceHV_forPEG_Negative_kV =
            new ParameterRangeImpl<double>(0.1, 5, 1, "F3", "F1");

        /// <summary>
        /// (2.00u, 2000.00u, 100.00u, "G")
        /// </summary>
        public static ParameterRangeImpl<double> AnalysisMzForAudittrail =
            new ParameterRangeImpl<double>(2, 2000, 100, "G", "G");

        public static ParameterRangeImpl<double> PrerodBias_V =
            new ParameterRangeImpl<double>(-50.0, 50.0, 0.0, "F1", "F1");

        /// <summary>
        /// Here the Positive variant spans only zero and below and the Negative variant only zero
        /// and above, with mirrored defaults (-7/7 V, and -4.3/4.3 V for mainrod). The multipole
        /// and entrance-lens variants keep the full ±50 V span and differ only in the sign of the
        /// default.
        /// </summary>
        public static ParameterRangeImpl<double> PrerodBias_Positive_V =
            new ParameterRangeImpl<double>(-50.0, 0.0, -7.0, "F1", "F1");

        public static ParameterRangeImpl<double> PrerodBias_Negative_V =
            new ParameterRangeImpl<double>(0.0, 50.0, 7.0, "F1", "F1");

        public static ParameterRangeImpl<double> MainrodBias_V =
            new ParameterRangeImpl<double>(-80, 80, 0, "F1", "F1");

        public static ParameterRangeImpl<double> MainrodBias_Positive_V =
            new ParameterRangeImpl<double>(-80.0, 0.0, -4.3, "F1", "F1");

        public static ParameterRangeImpl<double> MainrodBias_Negative_V =
            new ParameterRangeImpl<double>(0.0, 80.0, 4.3, "F1", "F1");

        public static ParameterRangeImpl<double> DLBias_V =
            new ParameterRangeImpl<double>(-240.0, 240.0, 20.0, "F1", "F1");

        public static ParameterRangeImpl<double> QArrayBias_V =
            new ParameterRangeImpl<double>(-240.0, 240.0, 20.0, "F1", "F1");

        public static ParameterRangeImpl<double> MultipoleBias_V =
            new ParameterRangeImpl<double>(-50.0, 50.0, 0.0, "F1", "F1");

        public static ParameterRangeImpl<double> MultipoleBias_Positive_V =
            new ParameterRangeImpl<double>(-50.0, 50.0, -2.5, "F1", "F1");

        public static ParameterRangeImpl<double> MultipoleBias_Negative_V =
            new ParameterRangeImpl<double>(-50.0, 50.0, 2.5, "F1", "F1");

        public static ParameterRangeImpl<double> EntranceLensBias_V =
            new ParameterRangeImpl<double>(-50.0, 50.0, 0.0, "F1", "F1");

        public static ParameterRangeImpl<double> EntranceLensBias_Positive_V =
            new ParameterRangeImpl<double>(-50.0, 50.0, -3.5, "F1", "F1");

        public static ParameterRangeImpl<double> EntranceLensBias_Negative_V =
            new ParameterRangeImpl<double>(-50.0, 50.0, 3.5, "F1", "F1");

        public static ParameterRangeImpl<double> PiraniGaugeThreshold_Pa =
            new ParameterRangeImpl<double>(1.00, 2000.00, 0.00, "F1", "F0");

        public static ParameterRangeImpl<uint> VariableResistanceGain =
            new ParameterRangeImpl<uint>(0, 1023, 512, "D", "D");

        public static ParameterRangeImpl<uint> VariableResistanceMz =
            new ParameterRangeImpl<uint>(0, 1023, 512, "D", "D");

        public static ParameterRangeImpl<uint> RepeatNumbersInLoop =
            new ParameterRangeImpl<uint>(1, 30000, 2, "D", "D");

        public static ParameterRangeImpl<uint> LoopNumbers =
            new ParameterRangeImpl<uint>(1, 2047, 1, "D", "D");

        /// <summary>
        /// The per-field limits allow a repeat count up to 30000 and a loop count up to 2047, and
        /// their product far exceeds this cap. The cap must therefore be checked on the product
        /// separately, because IsWithinRange on the two ranges alone does not catch it.
        /// </summary>
        public static uint MaxProductedRepeatAndLoopNumbers = 32767;

        public static ParameterRangeImpl<uint> PreamplifierOffset =
            new ParameterRangeImpl<uint>(0, 1000000, 14900, "D", "D");

        /// <summary>
        /// Admits exactly the values 0 and 1. Fcv6Position below admits 1 through 6, so 0 is out of
        /// range there.
        /// </summary>
        public static ParameterRangeImpl<uint> Fcv2Position =
            new ParameterRangeImpl<uint>(0, 1, 0, "D", "D");

        public static ParameterRangeImpl<uint> Fcv6Position =
            new ParameterRangeImpl<uint>(1, 6, 1, "D", "D");

        /// <summary>
        /// Static field initializers run in textual order, so this bound must stay declared above
        /// the ranges that read it. Moved below them, they would capture its default of 0 and
        /// become ranges of 0 to 0.
        /// </summary>
        private static readonly uint _maxOperationTimeValue_min = 1000000;

        public static ParameterRangeImpl<uint> RPOperationTimeMin =
            new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 15_000, "D", "D");

        public static ParameterRangeImpl<uint> RPOilOperationTimeMin =
            new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 3_000, "D", "D");

        /// <summary>
        /// 0_000 is the literal 0 written with digit separators, so this default equals the
        /// minimum.
        /// </summary>
        public static ParameterRangeImpl<uint> RPFilterOperationTimeMin =
            new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 0_000, "D", "D");

        public static ParameterRangeImpl<uint> TMPOperationTimeMin =
            new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 25_000, "D", "D");

        public static ParameterRangeImpl<uint> DetectorOperationTimeMin =
            new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 15_000, "D", "D");

        /// <summary>
        /// 1000_000 is one million, the same value as _maxOperationTimeValue_min, written here as a
        /// literal.
        /// </summary>
        public static ParameterRangeImpl<uint> SwitchCount =
            new ParameterRangeImpl<uint>(0, 1000_000, 0, "D", "D");

	    public static ParameterRangeImpl<uint> RPOperationTimeHour =
		    new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 15_000, "D", "D");

	    public static ParameterRangeImpl<uint> RPOilOperationTimeHour =
		    new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 3_000, "D", "D");

	    public static ParameterRangeImpl<uint> TMPOperationTimeHour =
		    new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 25_000, "D", "D");

	    public static ParameterRangeImpl<uint> DetectorOperationTimeHour =
		    new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 15_000, "D", "D");

	    public static ParameterRangeImpl<uint> MsShiftLowCriteria_10Mu =
            new ParameterRangeImpl<uint>(15, 1000, 15, "D", "D");

        public static ParameterRangeImpl<uint> MsShiftHighCriteria_10Mu =
            new ParameterRangeImpl<uint>(30, 1000, 30, "D", "D");

        /// <summary>
        /// Like the two shift criteria above (defaults 15 and 30), this default equals its minimum.
        /// </summary>
        public static ParameterRangeImpl<double> ResolutionCriteria =
            new ParameterRangeImpl<double>(0.15, 10.00, 0.15, "F2", "F2");

        public static ParameterRangeImpl<uint> IntensityCriteria =
            new ParameterRangeImpl<uint>(0, 150000, 100000, "D", "D");

        /// <summary>
        /// These bounds, 200 to 200000, match the 0.01u method m/z range numerically but come with
        /// their own defaults.
        /// </summary>
        public static ParameterRangeImpl<uint> NegativeMzLow_10Mu =
            new ParameterRangeImpl<uint>(200, 200000, 50315, "D", "D");

        public static ParameterRangeImpl<uint> NegativeMzHigh_10Mu =
            new ParameterRangeImpl<uint>(200, 200000, 100730, "D", "D");
    }


    /// <summary>
    /// T is limited to comparable, formattable and convertible value types (int, uint and double in
    /// this file). This lets the stored format strings apply to values of T.
    /// </summary>
    public class ParameterRangeImpl<T> where T : IComparable, IFormattable, IConvertible, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// パラメータの下限値。
        /// </summary>
        public T MinValue { get; private set; }

        /// <summary>
        /// パラメータの上限値。
        /// </summary>
        public T MaxValue { get; private set; }

        /// <summary>
        /// パラメータ初期値。
        /// MainAppでは未使用
        /// </summary>
        public T DefaultValue { get; private set; }

        /// <summary>
        /// パラメータの分解能を示す書式。
        /// </summary>
        public string ResolutionFormat { get; private set; }

        /// <summary>
        /// A second format for the same parameter, used for the setting value. It may carry fewer
        /// decimals than ResolutionFormat.
        /// </summary>
        public string SettingValueResolutionFormat { get; private set; }

        /// <summary>
        /// パラメータの小数点以下桁数。
        /// </summary>
        public uint NumberOfDecimalPlaces { get; private set; }

        public uint SettingValueNumberOfDecimalPlaces { get; private set; }

        /// <summary>
        /// Stores the bounds and default as given, without checking that min ≤ max or that the
        /// default lies between them.
        /// </summary>
        public ParameterRangeImpl(
            T min,
            T max,
            T defaultValue,
            string resolution,
            string settingValueResolution
        )
        {
            MinValue = min;
            MaxValue = max;
            DefaultValue = defaultValue;
            ResolutionFormat = resolution;
            // Only a format starting with an upper-case "F" yields a digit count. "F3" gives 3,
            // while "D", "G" and "f2" give 0, even though "G" can still print decimals. A bare "F"
            // makes uint.Parse throw FormatException, and a null format throws
            // NullReferenceException.
            NumberOfDecimalPlaces = resolution.StartsWith("F") ? uint.Parse(resolution.Substring(1)) : 0;
            SettingValueResolutionFormat = settingValueResolution;
            SettingValueNumberOfDecimalPlaces = settingValueResolution.StartsWith("F") ? uint.Parse(settingValueResolution.Substring(1)) : 0;
        }

        public bool IsWithinRange(IComparable value)
        {
            // The comparison goes through the non-generic CompareTo(object). For a double range, a
            // boxed int or uint throws ArgumentException instead of being converted. Null yields
            // false because any instance compares greater than null, and NaN yields false because
            // Double.CompareTo orders NaN below every number.
            return (MinValue.CompareTo(value) <= 0 && MaxValue.CompareTo(value) >= 0);
        }
    }
}
