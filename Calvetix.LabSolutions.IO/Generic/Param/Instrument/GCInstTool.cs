/*
 * Answers yes/no questions about a GC instrument setup: which gas lines exist on the flow unit and
 * detector, and which injection-port settings can be set. It works only from detector, flow unit,
 * injector and flow-control enum values passed as arguments. The one check that builds on another
 * is IsAvailableAutoFlameSettings, which reuses IsExistFlameOnDetector. Nullable arguments follow
 * C# lifted comparison: a null is never equal to a listed member and always unequal to one, so a
 * null often passes the "!= NoDevice" tests.
 */
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// GC装置情報ツール
    /// </summary>
    internal class GCInstTool : IGCInstTool
    {
        /// <summary> パラメータオブジェクト </summary>
        LSSParameters.GCParametersObject _parent;

        /// <summary>
        /// このクラスのコンストラクタ
        /// </summary>
        public GCInstTool(LSSParameters.GCParametersObject parent)
        {
            this._parent = parent;
        }

        #region Flow Unit「Flow Unit存在判定」

        /// <summary>
        /// CarrierGasuのFlowUnit存在判定 (装置構成が別途必要)
        /// </summary>
        public bool IsExistCarrierOnFlowUnit(GC_FlowUnitType? flowType)
        {
            // Only NoDevice counts as absent; a null flowType compares unequal to NoDevice, so an
            // unknown flow unit is reported as carrying carrier gas.
            return (flowType != GC_FlowUnitType.NoDevice);
        }

        /// <summary>
        /// Purge線のFlowUnit存在判定
        /// </summary>
        public bool IsExistPurgeOnFlowUnit(GC_InjectorType? injType, GC_FlowUnitType? flowType)
        {
            // The injector test runs first and takes priority: SINJ or DINJ gives false even when
            // the flow unit is AFC_PU, AFC_WBI or AFC_PrecutInj.
            if (injType == GC_InjectorType.SINJ || injType == GC_InjectorType.DINJ)
            {
                return false;
            }
            else if (flowType == GC_FlowUnitType.AFC_PU || flowType == GC_FlowUnitType.AFC_WBI || flowType == GC_FlowUnitType.AFC_PrecutInj)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// FTD/BID判定　(装置構成が別途必要)
        /// </summary>
        public bool IsFTDorBID(GC_DetectorType? detType)
        {
            // A null detector type matches neither member, so it gives false.
            if (detType == GC_DetectorType.FTD || detType == GC_DetectorType.BID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Detector「Detector存在判定」

        /// <summary>
        /// Flame配管の存在判定
        /// </summary>
        public bool IsExistFlameOnDetector(GC_DetectorType? detType)
        {
            // Decided by exclusion. A null type returns false, and so do NoDevice and the eight
            // listed detectors. Any other detector is treated as having a flame line, so FID
            // returns true while ECD or TCD_L returns false. A newly added enum member would
            // therefore return true here.
            if (detType.HasValue)
            {
                if (detType != GC_DetectorType.NoDevice)
                {
                    if (detType != GC_DetectorType.FTD)
                    {
                        if (detType != GC_DetectorType.ECD)
                        {
                            if (detType != GC_DetectorType.TCD_S)
                            {
                                if (detType != GC_DetectorType.TCD_L)
                                {
                                    if (detType != GC_DetectorType.BID)
                                    {
                                        if (detType != GC_DetectorType.AD_V)
                                        {
                                            if (detType != GC_DetectorType.AD_I)
                                            {
                                                if (detType != GC_DetectorType.SCD)
                                                {
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Makeup Gas配管の存在判定
        /// </summary>
        public bool IsExistMakeupGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Needs both a detector from the FID/FTD/TCD list and a flow unit other than NoDevice.
            // Because a null apcType is unequal to NoDevice, FID with a null flow unit still
            // returns true.
            return (detType == GC_DetectorType.FID ||
                   detType == GC_DetectorType.FTD ||
                   detType == GC_DetectorType.TCD_L ||
                   detType == GC_DetectorType.TCD_S) &&
                   apcType != GC_FlowUnitType.NoDevice;
        }

        /// <summary>
        /// H2配管の存在判定
        /// </summary>
        public bool IsExistH2OnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Uses the same detector list and flow-unit rule as the Air check below. FID with DAMC
            // gives true; TCD_L gives false whatever the flow unit.
            return (detType == GC_DetectorType.FID ||
                   detType == GC_DetectorType.FPD ||
                   detType == GC_DetectorType.FTD) &&
                   apcType != GC_FlowUnitType.NoDevice;
        }


        /// <summary>
        /// Air配管の存在判定
        /// </summary>
        public bool IsExistAirOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            return (detType == GC_DetectorType.FID ||
                   detType == GC_DetectorType.FPD ||
                   detType == GC_DetectorType.FTD) &&
                   apcType != GC_FlowUnitType.NoDevice;
        }


        /// <summary>
        /// Reference Gas配管の存在判定
        /// </summary>
        public bool IsExistReferenceGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Requires an exact pair: TCD_L on any flow unit other than DAMC returns false, and so
            // does DAMC with any other detector.
            return detType == GC_DetectorType.TCD_L && apcType == GC_FlowUnitType.DAMC;
        }

        /// <summary>
        /// Discharged Gas配管の存在判定
        /// </summary>
        public bool IsExistDischargedGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Also an exact pair: only BID on DAPC_BID returns true, and a null on either side
            // returns false.
            return detType == GC_DetectorType.BID && apcType == GC_FlowUnitType.DAPC_BID;
        }

        /// <summary>
        /// ECD Gas配管の存在判定
        /// </summary>
        public bool IsExistEcdGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType, GC_HeaterType? heaterType)
        {
            // Only ECD qualifies, and its flow unit must be something other than NoDevice; a null
            // apcType passes that test.
            return detType == GC_DetectorType.ECD && apcType != GC_FlowUnitType.NoDevice;
        }

        #endregion

        #region Heater「AASフレームの自動点弧設定有効判定」
        /// <summary>
        /// AssFlame置の存在判定
        /// </summary>
        public bool IsAvailableAutoFlameSettings(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Unlike the gas-line checks, a null apcType fails here explicitly through HasValue.
            // So a flame detector alone is not enough: FID with a null flow unit gives false.
            return this.IsExistFlameOnDetector(detType) && apcType.HasValue && apcType != GC_FlowUnitType.NoDevice;
        }
        #endregion

        #region Injector

        /// <summary>
        /// 注入口ファンの設定判定
        /// </summary>
        public bool IsAvailableFanTempOnInjector( bool isExistFanForOCIPTV ,bool? fanMode)
        {
            // Returns true whatever the fan flag and fan mode are.
            return true;
        }

        /// <summary>
        /// Injection Press設定
        /// </summary>
        public bool IsEnableInjPress(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // Starts enabled and is switched off only in the listed cases: WBI/OCI under Flow or
            // ColmnFlow control, or any SINJ. For example, WBI with Press control stays true, and
            // SPL is true in every mode.
            bool enable = true;
            if ((injType == GC_InjectorType.WBI) ||
                (injType == GC_InjectorType.OCI)) //WBI/OCI
            {
                if ((flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow) ||
                    (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.ColmnFlow))
                {
                    enable = false;
                }
            }
            else if (injType == GC_InjectorType.SINJ) //Packedカラム用注入口
            {
                enable = false;
            }
            return enable;
        }

        /// <summary>
        /// Injection Total Flow設定
        /// </summary>
        public bool IsEnableInjTotalFlow(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // For WBI/OCI the setting stays enabled only when control is exactly Flow. A null
            // flowControlMode compares unequal to Flow and so disables it. SINJ disables it
            // regardless of mode.
            bool enable = true;
            if ((injType == GC_InjectorType.WBI) ||
                (injType == GC_InjectorType.OCI)) //WBI/OCI
            {
                if (flowControlMode != GCInjectionPortParam.INJ_FlowControlMode.Flow)
                {
                    enable = false;
                }
            }
            else if (injType == GC_InjectorType.SINJ) //Packedカラム用注入口
            {
                enable = false;
            }
            return enable;
        }

        /// <summary>
        /// Injection Colum Flow設定
        /// </summary>
        public bool IsEnableInjColm(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // For WBI/OCI only ColmnFlow control keeps column flow enabled. Every other injector,
            // SINJ included, leaves it enabled.
            bool enable = true;
            if ((injType == GC_InjectorType.WBI) ||
                (injType == GC_InjectorType.OCI)) //WBI/OCI
            {
                if (flowControlMode != GCInjectionPortParam.INJ_FlowControlMode.ColmnFlow)
                {
                    enable = false;
                }
            }
            return enable;
        }

        /// <summary>
        /// Injection Linear Velocity設定
        /// </summary>
        public bool IsEnableInjLinear(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // Applies the same WBI/OCI rule as the pressure check, but SINJ is not excluded. SINJ
            // therefore keeps linear velocity enabled while its pressure setting is off.
            bool enable = true;
            if ((injType == GC_InjectorType.WBI) ||
                (injType == GC_InjectorType.OCI)) //WBI/OCI
            {
                if ((flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow) ||
                   (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.ColmnFlow))
                {
                    enable = false;
                }
            }
            return enable;
        }

        /// <summary>
        /// Injection Split Ratio設定
        /// </summary>
        public bool IsEnableInjSplitRatio(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // Only SPL and PTV return true. WBI, OCI, SINJ and every other type return false
            // whatever the mode arguments are.
            return ((injType == GC_InjectorType.SPL) ||
                     (injType == GC_InjectorType.PTV));
        }

        #endregion
        
    }
}
