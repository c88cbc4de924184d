/*
 * Builds a default configuration object for one instrument in a single expression, with no inputs
 * and no shared state. Each call returns a new ConfigInformation with its own NonVolatileMemory
 * and SysChkInfoData, so a caller can change one result without affecting another.
 */
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR.Parameter;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// 設定情報(ConfigInformation)の初期化処理を行うクラス
    /// </summary>
    public static class ConfigInformationFactory
    {
        /// <summary>
        /// 設定情報(ConfigInformation)のインスタンスを生成する
        /// </summary>
        /// <returns>設定情報(ConfigInformation)のインスタンス</returns>
        public static ConfigInformation Create()
        {
            // Only input terminal 1 is assigned Start; terminals 2 to 6 and both outputs get their
            // none values. TotalGasFlowMaxLmin is the sum of the maximum values of the nebulizing,
            // drying and heating gas ranges, cast to float, so it follows any change to those
            // three ranges. The system-check thresholds and usage hours take each range's
            // DefaultValue, with ResolutionCriteria cast to float. IsModified starts false, so a
            // newly built object reads as unchanged.
            return new ConfigInformation
            {
                UsesInstrument = true,
                DeviceType = DeviceType.Lcms2050,
                DetectorName = "MS",
                SerialNo = "",
                UnitId = "",
                FwVer = "",
                MainInterfaceType = InterfaceType.None,
                Valve = ValveType.NotUsed,
                AnalogOutput = false,
                InputTerminal1 = FWInputTerminal.Start,
                InputTerminal3 = FWInputTerminal.None,
                InputTerminal2 = FWInputTerminal.None,
                InputTerminal4 = FWInputTerminal.None,
                InputTerminal5 = FWInputTerminal.None,
                InputTerminal6 = FWInputTerminal.None,
                OutputTerminal1 = OutputTerminal.NoneOutput,
                OutputTerminal2 = OutputTerminal.NoneOutput,
                IsAutoRecovery = true,
                NonVolatileMemory = new NonVolatileMemory(),
                TotalGasFlowMaxLmin = (float)(ParameterRanges.NebulizingGas_Lpermin.MaxValue +
                        ParameterRanges.DryingGas_Lpermin.MaxValue + ParameterRanges.HeatingGas_Lpermin.MaxValue),
                SettlingTimeMsec = 5,
                PolaritySwitchTimeMsec = 5,
                SystemCheckInformation = new SysChkInfoData
                {
                    RotaryPumpUsedTime = ParameterRanges.RPOperationTimeHour.DefaultValue,
                    RotaryPumpOilUsedTime = ParameterRanges.RPOilOperationTimeHour.DefaultValue,
                    TurboPumpUsedTime = ParameterRanges.TMPOperationTimeHour.DefaultValue,
                    DetectorUsedTime = ParameterRanges.DetectorOperationTimeHour.DefaultValue,
                    MsShiftLowCriteria10Mu = ParameterRanges.MsShiftLowCriteria_10Mu.DefaultValue,
                    MsShiftHighCriteria10Mu = ParameterRanges.MsShiftHighCriteria_10Mu.DefaultValue,
                    ResolutionCriteria = (float)ParameterRanges.ResolutionCriteria.DefaultValue,
                    IntensityCriteria = ParameterRanges.IntensityCriteria.DefaultValue,
                    NegativeMzLow10Mu = ParameterRanges.NegativeMzLow_10Mu.DefaultValue,
                    NegativeMzHigh10Mu = ParameterRanges.NegativeMzHigh_10Mu.DefaultValue
                },
                IsEnableATParameterSetting = false,
                IsModified = false
            };
        }
    }
}
