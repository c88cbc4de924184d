/*
 * Holds a shared catalogue of numeric limits for instrument, method, calibration, tuning,
 * maintenance and standard settings. Each entry is a ParameterRangeImpl built once during static
 * initialization, holding an inclusive minimum and maximum, a default and two .NET format
 * specifiers. Callers read an entry, format or round a value with its specifier or decimal-place
 * count, and check input with IsWithinRange. Many quantities appear twice, as integer device units
 * such as 0.01 u counts and as doubles in u, and UnitConverter moves values between those forms.
 * The range objects cannot change after construction, but the static fields that hold them are not
 * readonly, so assigning a new range object to one of them changes what every later reader sees.
 */
using System;

namespace Calvetix.MIVILIA.Parameter
{
    public static class ParameterRanges
    {
        // AnalysisMz(Mass Calibrator)
        public static ParameterRangeImpl<int> AnalysisMzForInstrument_0_01u = new ParameterRangeImpl<int>(150, 109200, 10000, "D", "D");
        public static ParameterRangeImpl<int> AnalysisMzForMethod_0_01u = new ParameterRangeImpl<int>(150, 109000, 10000, "D", "D");
        public static ParameterRangeImpl<double> AnalysisMzForInstrument_u = new ParameterRangeImpl<double>(1.50, 1092.00, 100.00, "F2", "F2");
        public static ParameterRangeImpl<double> AnalysisMzForMethod_u = new ParameterRangeImpl<double>(1.50, 1090.00, 100.00, "F2", "F2");
        public static ParameterRangeImpl<double> MzWidth_u = new ParameterRangeImpl<double>(0.10, 10.00, 2.50, "F2", "F2");
        public static ParameterRangeImpl<double> SolventCutTime_min = new ParameterRangeImpl<double>(0.00, 9999.90, 2.00, "F2", "F2");
        /// <summary>
        /// The start maximum sits one F3 step below the end maximum, and the end minimum sits one
        /// step above the start minimum, so any allowed start has a larger allowed end.
        /// </summary>
        public static ParameterRangeImpl<double> AnalysisStartTime_min = new ParameterRangeImpl<double>(0.000, 9999.899, 3.000, "F3", "F3");
        public static ParameterRangeImpl<double> AnalysisEndTime_min = new ParameterRangeImpl<double>(0.001, 9999.900, 10.000, "F3", "F3");
        public static ParameterRangeImpl<double> TimeProgramTime_min = new ParameterRangeImpl<double>(0.000, 9999.900, 0.000, "F3", "F3");
        public static ParameterRangeImpl<double> AnalysisEventTimeSIM_sec = new ParameterRangeImpl<double>(0.002, 65.5, 0.3, "F3", "F3");
        public static ParameterRangeImpl<double> AnalysisEventTimeScan_sec = new ParameterRangeImpl<double>(0.003, 65.5, 0.3, "F3", "F3");
        /// <summary>
        /// Works with MeasurementPointPerMass through
        /// Convert_ScanSpeed_upers_ToRepeatCount_perLoop. For example, 1000 u/s at the default 10
        /// points gives 300000 / 10000 = 30 repeats per loop.
        /// </summary>
        public static ParameterRangeImpl<double> AnalysisScnSpeed_upers = new ParameterRangeImpl<double>(1, 30000, 1, "F0", "F0");
        /// <summary>
        /// "F0" gives NumberOfDecimalPlaces 0, so this double range holds only whole numbers when
        /// formatted.
        /// </summary>
        public static ParameterRangeImpl<double> Threshold = new ParameterRangeImpl<double>(0, 999, 0, "F0", "F0");
        public static ParameterRangeImpl<double> CIGas_mLpermin = new ParameterRangeImpl<double>(0.00, 1.00, 0.00, "F2", "F2");
        public static ParameterRangeImpl<double> ISHeater_ConstantOutput_Pct = new ParameterRangeImpl<double>(0.0, 100.0, 0.0, "F1", "F1");
        public static ParameterRangeImpl<double> DIConstantOutput_Pct = new ParameterRangeImpl<double>(0.0, 100.0, 0.0, "F1", "F1");
        public static ParameterRangeImpl<double> FilamentEM_uA = new ParameterRangeImpl<double>(10.0, 250.0, 150.0, "F1", "F1");
        public static ParameterRangeImpl<double> FilamentEV_V = new ParameterRangeImpl<double >(10.0, 250.0, 70.0, "F1", "F1");
        /// <summary>
        /// Lens1 and Lens3 share the -11.2 to 13.7 V limits, and Lens2 and Lens4 share ±60 V. The
        /// tuning entries Lens1Voltage_V to Lens4Voltage_V repeat these limits with F1 formatting
        /// and their own defaults, so a change to the limits here does not change them.
        /// </summary>
        public static ParameterRangeImpl<double> Lens1_V = new ParameterRangeImpl<double >(-11.2, 13.7, 1.0, "F2", "F2");
        public static ParameterRangeImpl<double> Lens2_V = new ParameterRangeImpl<double >(-60.0, 60.0, -20.0, "F2", "F2");
        public static ParameterRangeImpl<double> Lens3_V = new ParameterRangeImpl<double >(-11.2, 13.7, -1.5, "F2", "F2");
        public static ParameterRangeImpl<double> Lens4_V = new ParameterRangeImpl<double >(-60.0, 60.0, -40.0, "F2", "F2");
        public static ParameterRangeImpl<double> ConversionDynode_kV = new ParameterRangeImpl<double>(1.0, 10.0, 10.0, "F2", "F2");
        public static ParameterRangeImpl<double> Q1RFCTemperature_C = new ParameterRangeImpl<double>(30.0, 60.0, 60.0, "F2", "F2");
        public static ParameterRangeImpl<double> GCIFHeater_ConstantOutput_Pct = new ParameterRangeImpl<double>(0.0, 100.0, 0.0, "F1", "F1");
        public static ParameterRangeImpl<double> Q1RFHeaterConstantOutput_Pct = new ParameterRangeImpl<double>(0.0, 100.0, 0.0, "F1", "F1");
        /// <summary>
        /// In RF digits this span is 600 to 65400, because Convert_CalibrationMz_uTo_RFDigit
        /// multiplies u by 60. Compare Q1RFMiddle_mz_Digit, whose minimum of 60 is 1 u.
        /// </summary>
        public static ParameterRangeImpl<double> Q1RFMiddle_mz = new ParameterRangeImpl<double >(10.0, 1090.0, 10.0, "F1", "F1");
        /// <summary>
        /// Convert_RFFrequencyMHzTo_FrequencyDDS turns the 1.04 MHz default into register value
        /// 37223050, which lies inside Q1FreauencyDdsRegister_Digit.
        /// </summary>
        public static ParameterRangeImpl<double> Q1RFFrequency_MHz = new ParameterRangeImpl<double >(1.0, 1.1, 1.04, "F3", "F3");
        /// <summary>
        /// Same default as Q1RFFrequency_MHz, but with wider 0.0 to 2.0 MHz limits.
        /// </summary>
        public static ParameterRangeImpl<double> Q1RFFrequencyforFW_MHz = new ParameterRangeImpl<double >(0.0, 2.0, 1.04, "F3", "F3");
        public static ParameterRangeImpl<double> DetectorHVAbsolute_kV = new ParameterRangeImpl<double >(0.5, 3.0, 1.5, "F2", "F2");
        /// <summary>
        /// Relative values are offsets centred on 0 kV, so the default is zero. The absolute ranges
        /// above and below stay positive.
        /// </summary>
        public static ParameterRangeImpl<double> DetectorHVRelative_kV = new ParameterRangeImpl<double >(-2.5, 2.5, 0, "F2", "F2");
        public static ParameterRangeImpl<double> TimeProgDetectorHVAbsolute_kV = new ParameterRangeImpl<double >(0.5, 3.0, 1.0, "F2", "F2");
        public static ParameterRangeImpl<double> TimeProgDetectorHVRelative_kV = new ParameterRangeImpl<double>(-2.5, 2.5, 0, "F2", "F2");
        /// <summary>
        /// With "G" formatting, NumberOfDecimalPlaces stays 0 even though the limits carry two
        /// decimals.
        /// </summary>
        public static ParameterRangeImpl<double> AnalysisMzForAudittrail = new ParameterRangeImpl<double>(1.50, 1090.00, 100.00, "G", "G");
        public static ParameterRangeImpl<double> PiraniGaugeThreshold_Pa = new ParameterRangeImpl<double>(1, 2000, 0, "F1", "F1");

        /// <summary>
        /// 0 to 1023 spans ten bits, and 512 is the midpoint of that span.
        /// </summary>
        public static ParameterRangeImpl<uint> VariableResistanceGain = new ParameterRangeImpl<uint>(0, 1023, 512, "D", "D");
        public static ParameterRangeImpl<uint> VariableResistanceMz = new ParameterRangeImpl<uint>(0, 1023, 512, "D", "D");
        /// <summary>
        /// Each repeat count divides 300000 in the UnitConverter scan-speed relation. At 10 points
        /// per mass, the maximum of 30000 corresponds to 1 u/s.
        /// </summary>
        public static ParameterRangeImpl<uint> RepeatNumbersInLoop = new ParameterRangeImpl<uint>(1, 30000, 2, "D", "D");
        public static ParameterRangeImpl<uint> LoopNumbers = new ParameterRangeImpl<uint>(1, 2047, 1, "D", "D");
        /// <summary>
        /// Plain mutable uint, not a range object. Taken separately, the maxima of 30000 and 2047
        /// allow a product of 61,410,000, far above 32767.
        /// </summary>
        public static uint MaxProductedRepeatAndLoopNumbers = 32767;
        public static ParameterRangeImpl<uint> PreamplifierOffset = new ParameterRangeImpl<uint>(0, 1000000, 14950, "D", "D");
        /// <summary>
        /// Used as a divisor with scan speed or repeat count. At 60 points and 30000 u/s, 300000 /
        /// 1800000 truncates to 0 repeats.
        /// </summary>
        public static ParameterRangeImpl<uint> MeasurementPointPerMass = new ParameterRangeImpl<uint>(1, 60, 10, "D", "D");

        //Maintenance Operation TIME[] (unit:min)
        private static readonly uint _maxOperationTimeValue_min = 1000000;

        /// <summary>
        /// Static initializers run in textual order. This field and _maxTimeValueHour must
        /// therefore stay above the ranges that read them; otherwise those ranges would see 0 as
        /// their maximum.
        /// </summary>
        private static readonly uint _maxTimeValue = 60000000;
        public static ParameterRangeImpl<uint> RotaryPumpOperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> RotaryPumpOilOperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> RotaryPumpFilterOperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> TurboMolecularPumpOperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> IGOperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> IonSourceOperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> Filament1OperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> Filament2OperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> DetecterOperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> StandardSample1OperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]
        public static ParameterRangeImpl<uint> StandardSample2OperationTimeMin = new ParameterRangeImpl<uint>(0, _maxTimeValue, 0, "D", "D"); //[min]

        //Maintenance Operation TIME[] (unit:hour)
        private static readonly uint _maxTimeValueHour = 60000000;
        /// <summary>
        /// Hour-based monitor counters use the same 60,000,000 ceiling as the minute counters
        /// above.
        /// </summary>
        public static ParameterRangeImpl<uint> MonitorFilament1OperationTimeHour = new ParameterRangeImpl<uint>(0, _maxTimeValueHour, 0, "D", "D"); //[hour]
        public static ParameterRangeImpl<uint> MonitorFilament2OperationTimeHour = new ParameterRangeImpl<uint>(0, _maxTimeValueHour, 0, "D", "D"); //[hour]
        public static ParameterRangeImpl<uint> MonitorIonSourceOperationTimeHour = new ParameterRangeImpl<uint>(0, _maxTimeValueHour, 0, "D", "D"); //[hour]
        public static ParameterRangeImpl<uint> MonitorDetectorOperationTimeHour = new ParameterRangeImpl<uint>(0, _maxTimeValueHour, 0, "D", "D"); //[hour]
        /// <summary>
        /// These four hour ranges take their 1,000,000 ceiling from _maxOperationTimeValue_min, and
        /// unlike the monitor counters their defaults are non-zero.
        /// </summary>
        public static ParameterRangeImpl<uint> RPOperationTimeHour = new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 15000, "D", "D"); //[hour]
        public static ParameterRangeImpl<uint> RPOilOperationTimeHour = new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 3000, "D", "D"); //[hour]
        public static ParameterRangeImpl<uint> TMPOperationTimeHour = new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 25000, "D", "D"); //[hour]
        public static ParameterRangeImpl<uint> DetectorOperationTimeHour = new ParameterRangeImpl<uint>(0, _maxOperationTimeValue_min, 15000, "D", "D"); //[hour]

        /// <summary>
        /// Calibration Parameter
        /// </summary>
        public static ParameterRangeImpl<uint> MsShiftLowCriteria_10Mu = new ParameterRangeImpl<uint>(15, 1000, 15, "D", "D");    //[10mu]
        public static ParameterRangeImpl<uint> MsShiftHighCriteria_10Mu = new ParameterRangeImpl<uint>(30, 1000, 30, "D", "D");   //[10mu]
        public static ParameterRangeImpl<double> ResolutionCriteria = new ParameterRangeImpl<double>(0.15, 10.00, 0.15, "F2", "F2"); //[u]
        public static ParameterRangeImpl<uint> IntensityCriteria = new ParameterRangeImpl<uint>(0, 150000, 100000, "D", "D");
        /// <summary>
        /// Both negative-mode limits share 200 to 200000, which is 2.00 to 2000.00 u. The defaults
        /// 50315 and 100730 are 503.15 u and 1007.30 u.
        /// </summary>
        public static ParameterRangeImpl<uint> NegativeMzLow_10Mu = new ParameterRangeImpl<uint>(200, 200000, 50315, "D", "D");  //[10mu]
        public static ParameterRangeImpl<uint> NegativeMzHigh_10Mu = new ParameterRangeImpl<uint>(200, 200000, 100730, "D", "D"); //[10mu]

        /// <summary>
        /// Tuning Parameter
        /// </summary>
        public static ParameterRangeImpl<double> MicroScanWidth_u = new ParameterRangeImpl<double>(0, 1, 0, "F2", "F2");
        public static ParameterRangeImpl<double> SimLoopTime_sec = new ParameterRangeImpl<double>(0.002, 30.000, 0.300, "F3", "F3");
        public static ParameterRangeImpl<double> MinDwellTime_ms = new ParameterRangeImpl<double>(0.1, 30.0, 2.0, "F1", "F1");
        /// <summary>
        /// At 60 digits per u, the minimum of 60 is 1 u and the 16-bit maximum of 65535 is 1092.25
        /// u.
        /// </summary>
        public static ParameterRangeImpl<uint> Q1RFMiddle_mz_Digit = new ParameterRangeImpl<uint>(60, 65535, 60, "D", "D");
        public static ParameterRangeImpl<uint> ResolutionVoltage_V_Digit = new ParameterRangeImpl<uint>(0, 65535, 60, "D", "D");
        public static ParameterRangeImpl<uint> Q1ResistanceGain_Digit = new ParameterRangeImpl<uint>(0, 1023, 256, "D", "D");
        public static ParameterRangeImpl<uint> Q1VariableResistanceMSaxis_Digit = new ParameterRangeImpl<uint>(0, 1023, 256, "D", "D");
        public static ParameterRangeImpl<uint> Q1VariableResistanceGainCoarse_Digit = new ParameterRangeImpl<uint>(0, 1023, 256, "D", "D");
        public static ParameterRangeImpl<uint> Q1VariableResistanceMSaxisCoarse_Digit = new ParameterRangeImpl<uint>(0, 1023, 256, "D", "D");
        /// <summary>
        /// The maximum equals the 2^28 constant in Convert_RFFrequencyMHzTo_FrequencyDDS, which
        /// converts back to 7.5 MHz.
        /// </summary>
        public static ParameterRangeImpl<uint> Q1FreauencyDdsRegister_Digit = new ParameterRangeImpl<uint>(0, 268435456, 1024, "D", "D");
        public static ParameterRangeImpl<double> PrerodBias_V = new ParameterRangeImpl<double>(-20.0, 20.0, 0.0, "F1", "F1");
        public static ParameterRangeImpl<double> MainrodBias_V = new ParameterRangeImpl<double>(-20.0, 20.0, 0.0, "F1", "F1");
        public static ParameterRangeImpl<double> Lens1Voltage_V = new ParameterRangeImpl<double>(-11.2, 13.7, -1.0, "F1", "F1");
        public static ParameterRangeImpl<double> Lens2Voltage_V = new ParameterRangeImpl<double>(-60.0, 60.0, -40.0, "F1", "F1");
        public static ParameterRangeImpl<double> Lens3Voltage_V = new ParameterRangeImpl<double>(-11.2, 13.7, -2.5, "F1", "F1");
        public static ParameterRangeImpl<double> Lens4Voltage_V = new ParameterRangeImpl<double>(-60.0, 60.0, -40.0, "F1", "F1");
        public static ParameterRangeImpl<double> FilamentVoltage_eV = new ParameterRangeImpl<double>(10.0, 250.0, 70.0, "F1", "F1");
        public static ParameterRangeImpl<double> FilamentCurrent_uA = new ParameterRangeImpl<double>(10.0, 250.0, 150.0, "F1", "F1");
        /// <summary>
        /// UnitConverter's 0.01 °C integers scale these limits by 100, so 400.0 °C becomes 40000.
        /// </summary>
        public static ParameterRangeImpl<double> InterfaceTempCelsius = new ParameterRangeImpl<double>(50.0, 400.0, 100.0, "F1", "F1");
        public static ParameterRangeImpl<double> IonSourceTempCelsius = new ParameterRangeImpl<double>(140.0, 300.0, 200.0, "F1", "F1");

        /// <summary>
        /// System standard parameter
        /// </summary>
        public static ParameterRangeImpl<uint> SysStdFilament1TimeHour = new ParameterRangeImpl<uint>(1, 1000000, 1000, "D", "D");
        public static ParameterRangeImpl<uint> SysStdFilament2TimeHour = new ParameterRangeImpl<uint>(1, 1000000, 1000, "D", "D");
        public static ParameterRangeImpl<uint> SysStdIonSourceTimeHour = new ParameterRangeImpl<uint>(1, 1000000, 1500, "D", "D");
        public static ParameterRangeImpl<uint> SysStdDetectorTimeHour = new ParameterRangeImpl<uint>(1, 1000000, 30000, "D", "D");
        public static ParameterRangeImpl<uint> SysStdFpTimeHour = new ParameterRangeImpl<uint>(1, 1000000, 15000, "D", "D");
        public static ParameterRangeImpl<uint> SysStdFpOilTimeHour = new ParameterRangeImpl<uint>(1, 1000000, 3000, "D", "D");
        public static ParameterRangeImpl<uint> SysStdNoiseLevel = new ParameterRangeImpl<uint>(1, 1000000, 1000, "D", "D");
        /// <summary>
        /// Fractional criteria keep two decimals through "F2", giving NumberOfDecimalPlaces 2.
        /// </summary>
        public static ParameterRangeImpl<double> SysStdVacuumLeak001X = new ParameterRangeImpl<double>(0.01, 100.00, 0.50, "F2", "F2");
        public static ParameterRangeImpl<double> SysStdMassPatternGap001Unit = new ParameterRangeImpl<double>(0.01, 10, 0.15, "F2", "F2");
        public static ParameterRangeImpl<double> SysStdFwhm001Unit = new ParameterRangeImpl<double>(0.01, 1, 0.2, "F2", "F2");

        /// <summary>
        /// Tuning standard parameter
        /// </summary>
        public static ParameterRangeImpl<double> TuneStdFwhm001Unit = new ParameterRangeImpl<double>(0.01, 1, 0.1, "F2", "F2");
        public static ParameterRangeImpl<double> TuneStdMassPatternGap001Unit = new ParameterRangeImpl<double>(0.05, 10, 0.1, "F2", "F2");
        /// <summary>
        /// The 2 kV default lies within 0.7 to 3 kV, a span close to DetectorHVAbsolute_kV's 0.5 to
        /// 3.0.
        /// </summary>
        public static ParameterRangeImpl<double> TuneStdEmhv001Kv = new ParameterRangeImpl<double>(0.7, 3, 2, "F2", "F2");
        public static ParameterRangeImpl<uint> TuneStdRelativeInt001X = new ParameterRangeImpl<uint>(1, 1000, 2, "D", "D");
        public static ParameterRangeImpl<double> TuneStdVacuumLeak001X = new ParameterRangeImpl<double>(0.01, 100.00, 2.00, "F2", "F2");
    }

    /// <summary>
    /// The constraints match the interfaces that built-in numeric types such as int, uint and
    /// double implement. Comparison and formatting therefore work without casts.
    /// </summary>
    public class ParameterRangeImpl<T> where T : IComparable,IFormattable,IConvertible,IComparable<T>,IEquatable<T>
    {
        public T MinValue { get; private set; }
        public T MaxValue { get; private set; }
        public T DefaultValue { get; private set; }
        public string ResolutionFormat { get; private set; }
        public string SettingValueResolutionFormat { get; private set; }
        /// <summary>
        /// Derived once in the constructor from the format strings, not stored independently.
        /// </summary>
        public UInt32 NumberOfDecimalPlaces { get; private set; }
        public UInt32 SettingValueNumberOfDecimalPlaces { get; private set; }

        public ParameterRangeImpl(T min, T max, T defaultValue, string resolution, string settingValueResolution)
        {
            MinValue = min;
            MaxValue = max;
            DefaultValue = defaultValue;
            ResolutionFormat = resolution;
            // "F3" parses to 3, and any specifier not starting with "F", such as "D" or "G", gives
            // 0. A resolution string that is null makes StartsWith throw.
            NumberOfDecimalPlaces = resolution.StartsWith("F") ? UInt32.Parse(resolution.Substring(1)) : 0;
            SettingValueResolutionFormat = settingValueResolution;
            SettingValueNumberOfDecimalPlaces = settingValueResolution.StartsWith("F") ? UInt32.Parse(settingValueResolution.Substring(1)) : 0;
        }

        /// <summary>
        /// Both bounds are inclusive: 109000 passes AnalysisMzForMethod_0_01u and 109001 fails. The
        /// non-generic CompareTo on built-in numerics throws ArgumentException unless the boxed
        /// value has exactly type T, so pass a double to a double range, not an int.
        /// </summary>
        public Boolean IsWithinRange(IComparable value)
        {
            if (MinValue.CompareTo(value) <= 0 && MaxValue.CompareTo(value) >= 0)
                return true;
            else
                return false;
        }
    }
}
