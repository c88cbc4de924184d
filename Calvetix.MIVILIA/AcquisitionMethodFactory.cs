/*
 * Assembles a complete default acquisition method from an event list, instrument parameters and a
 * version number. The instrument parameters are built from parameter-range defaults, with times
 * and widths converted to integer units. The method factory hands off to the instrument-parameter
 * factory and can pass along an ion source temperature. That temperature is used only when it lies
 * within its allowed range. Otherwise an error is logged and the default is kept.
 */
using System;
using Calvetix.MIVILIA.Parameter;
using Calvetix.MIVILIA.Debugger;

namespace Calvetix.MIVILIA  
{
    public static class AcquisitionMethodFactoryMIVILIA
    {
        /// <summary>
        /// Each member's numeric value is its declaration position counting from zero, and
        /// CurrentVersion stores that number. Inserting or reordering members therefore changes the
        /// version written into new methods.
        /// </summary>
        public enum VersionHistory
        {
            Version_Beta,
            Version_GMNTQP,
        }

        /// <summary>
        /// Evaluates to 1, the value of the second member. It is set once at type initialization,
        /// and both Create overloads copy it into the method they build.
        /// </summary>
        public static uint CurrentVersion
        {
            get;
        } = (uint) VersionHistory.Version_GMNTQP;

        public static AcquisitionMethodMIVILIA Create()
        {
            return new AcquisitionMethodMIVILIA
            {
                EventList = AcquisitionEventListFactoryMIVILIA.Create(),
                InstParam = InstParamFactoryMIVILIA.Create(),
                Version = CurrentVersion
            };
        }

        /// <summary>
        /// Same as Create() except that the temperature goes to the instrument-parameter factory's
        /// range check.
        /// </summary>
        public static AcquisitionMethodMIVILIA Create(double ionSourceTempCelsius)
        {
            return new AcquisitionMethodMIVILIA
            {
                EventList = AcquisitionEventListFactoryMIVILIA.Create(),
                InstParam = InstParamFactoryMIVILIA.Create(ionSourceTempCelsius),
                Version = CurrentVersion
            };
        }
    }


    public static class InstParamFactoryMIVILIA
    {
        public static InstrumentParameterMIVILIA Create()
        {
            // Durations are rounded to whole milliseconds or microseconds by adding 0.5 before the
            // uint cast. The detector voltage defaults to relative mode, yet both the absolute and
            // the relative values are still filled.
            return new InstrumentParameterMIVILIA
            {
                IonSourceTempCelsius = ParameterRanges.IonSourceTempCelsius.DefaultValue,
                InterfaceTempCelsius = ParameterRanges.InterfaceTempCelsius.DefaultValue,
                SolventCutTimeMsec = (uint)(ParameterRanges.SolventCutTime_min.DefaultValue*60*1000 + 0.5),
                DetectorVoltageMode = DetectorVoltageMode.Relative,
                AbsoluteDetectorVoltageKV = ParameterRanges.DetectorHVAbsolute_kV.DefaultValue,
                RelativeDetectorVoltageKV = ParameterRanges.DetectorHVRelative_kV.DefaultValue,
                IsAcquireData = true,
                UseTimeProgram = false,
                OutputsProfile = false,
                MicroScanWidth00001Unit = MzConverter.To10000u(ParameterRanges.MicroScanWidth_u.DefaultValue),
                ThresholdIntensity = (uint)(ParameterRanges.Threshold.DefaultValue + 0.5),
                NotUseCidGas = true,
                NciIonizationMode = IonizationMode.Nci,
                SmartEiCiIonizationMode = IonizationMode.Ei,
                SimLoopTimeMsec = (uint)(ParameterRanges.SimLoopTime_sec.DefaultValue*1000 +0.5),
                MinDwellTimeUsec = (uint) (ParameterRanges.MinDwellTime_ms.DefaultValue*1000 + 0.5),
                AcquisitionLineNumberForTwinLineMs = AcquisitionLineNumber.Line1
            };
        }

        /// <summary>
        /// Starts from the full default set and then replaces only the ion source temperature.
        /// </summary>
        public static InstrumentParameterMIVILIA Create(double ionSourceTempCelsius)
        {
            var param = Create();
            if (ParameterRanges.IonSourceTempCelsius.IsWithinRange(ionSourceTempCelsius))
            {
                param.IonSourceTempCelsius = ionSourceTempCelsius;
            }
            else
            {
                // An out-of-range value is not rejected: it is logged with one decimal place, and
                // the default takes its place.
                DebugLog.OutputError($"イオン源温度初期値指定が範囲外：{ionSourceTempCelsius:F1} --> デフォルト値を初期値にする");
                param.IonSourceTempCelsius = ParameterRanges.IonSourceTempCelsius.DefaultValue;
            }
            return param;
        }

    }

}
