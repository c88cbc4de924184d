/*
 * Answers the same configuration questions as GCInstTool, but mostly against the _old-suffixed
 * detector, flow unit, injector and heater members of the same enums. Gas-line checks pair a
 * detector list with flow-unit exclusions, and flame lines are decided by excluding detector
 * types. Injection-port settings start enabled and are switched off by injector type, split mode
 * and flow-control mode. IsAvailableAutoFlameSettings combines the flame and H2 checks. All
 * results come from the arguments alone, and a nullable argument that is null equals no listed
 * member.
 */
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// GC装置情報ツール
    /// </summary>
    internal class GCInstToolForOldGC : IGCInstTool
    {
        /// <summary> パラメータオブジェクト </summary>
        LSSParameters.GCParametersObject _parent;

        /// <summary>
        /// このクラスのコンストラクタ
        /// </summary>
        public GCInstToolForOldGC(LSSParameters.GCParametersObject parent)
        {
            this._parent = parent;
        }

        #region Flow Unit「Flow Unit存在判定」

        /// <summary>
        /// CarrierGasuのFlowUnit存在判定 (装置構成が別途必要)
        /// </summary>
        public bool IsExistCarrierOnFlowUnit(GC_FlowUnitType? flowType)
        {
            // NOSPL_old counts as no carrier flow unit, just as NoDevice does. A null flowType
            // passes both tests and returns true.
            if (flowType != GC_FlowUnitType.NoDevice && flowType != GC_FlowUnitType.NOSPL_old)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Purge線のFlowUnit存在判定
        /// </summary>
        public bool IsExistPurgeOnFlowUnit(GC_InjectorType? injType, GC_FlowUnitType? flowType)
        {
            // Depends only on the flow unit. Exactly AFCPUR_old, AMCPUR_old and AMCPURPS_old
            // return true; injType is not examined, unlike GCInstTool.
            if ((flowType == GC_FlowUnitType.AFCPUR_old) ||
                (flowType == GC_FlowUnitType.AMCPUR_old) ||
                (flowType == GC_FlowUnitType.AMCPURPS_old))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FTD/BID判定　(装置構成が別途必要)
        /// </summary>
        public bool IsFTDorBID(GC_DetectorType? detType)
        {
            // Four members qualify: FTD_old, WFTD_old, BID_old and WBID_old. Null gives false.
            if ((detType == GC_DetectorType.FTD_old) ||
                (detType == GC_DetectorType.WFTD_old) ||
                (detType == GC_DetectorType.BID_old) ||
                (detType == GC_DetectorType.WBID_old))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Detector「Detector存在判定」

        /// <summary>
        /// Flame配管の存在判定
        /// </summary>
        public bool IsExistFlameOnDetector(GC_DetectorType? detType)
        {
            // Decided by exclusion. Null, NoDevice, FTD_old, ECD_old, the three TCD variants,
            // BID_old, WBID_old and OTHER_old give false. Anything else, such as FID_old or
            // FPD_old, gives true. WFTD_old is not in the list, so it returns true.
            if (detType.HasValue)
            {
                if (detType != GC_DetectorType.NoDevice)
                {
                    if (detType != GC_DetectorType.FTD_old)
                    {
                        if (detType != GC_DetectorType.ECD_old)
                        {
                            if (detType != GC_DetectorType.TCDXS_old)
                            {
                                if (detType != GC_DetectorType.TCDXL_old)
                                {
                                    if (detType != GC_DetectorType.TCDXM_old)
                                    {
                                        if (detType != GC_DetectorType.BID_old)
                                        {
                                            if (detType != GC_DetectorType.WBID_old)
                                            {
                                                if (detType != GC_DetectorType.OTHER_old)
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
            // Detector exclusions are tested before flow-unit exclusions, and anything not
            // excluded by either returns true. For example, FID_old with NOSPL_old or DAPFPD_old
            // fails the second test. A null detector with a null flow unit matches neither list
            // and returns true.
            if ((detType == GC_DetectorType.NoDevice) ||
                (detType == GC_DetectorType.FPD_old) ||
                (detType == GC_DetectorType.TCDXL_old) ||
                (detType == GC_DetectorType.TCDXM_old) ||
                (detType == GC_DetectorType.BID_old) ||
                (detType == GC_DetectorType.WBID_old) ||
                (detType == GC_DetectorType.ECD_old))
            {
                return false;
            }
            else if ((apcType == GC_FlowUnitType.NoDevice) ||
                (apcType == GC_FlowUnitType.NOSPL_old) ||
                (apcType == GC_FlowUnitType.DAPFPD_old) ||
                (apcType == GC_FlowUnitType.DAPBID_old))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// H2配管の存在判定
        /// </summary>
        public bool IsExistH2OnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Four detector types qualify, and the flow unit must be neither NoDevice nor
            // NOSPL_old. A null apcType passes that test, so FID_old with a null flow unit gives
            // true.
            if ((detType == GC_DetectorType.FID_old) ||
                (detType == GC_DetectorType.FPD_old) ||
                (detType == GC_DetectorType.FTD_old) ||
                (detType == GC_DetectorType.DFID_old))
            {
                if ((apcType != GC_FlowUnitType.NoDevice) &&
                    (apcType != GC_FlowUnitType.NOSPL_old))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Air配管の存在判定
        /// </summary>
        public bool IsExistAirOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Follows the same rule as the H2 check above, so the two always agree for the same
            // arguments.
            if ((detType == GC_DetectorType.FID_old) ||
                (detType == GC_DetectorType.FPD_old) ||
                (detType == GC_DetectorType.FTD_old) ||
                (detType == GC_DetectorType.DFID_old))
            {
                if ((apcType != GC_FlowUnitType.NoDevice) &&
                    (apcType != GC_FlowUnitType.NOSPL_old))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reference Gas配管の存在判定
        /// </summary>
        public bool IsExistReferenceGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Always false, whatever the detector or flow unit.
            return false;
        }

        /// <summary>
        /// Discharged Gas配管の存在判定
        /// </summary>
        public bool IsExistDischargedGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Either BID variant qualifies, but only on DAPBID_old.
            if ((detType == GC_DetectorType.BID_old) ||
                (detType == GC_DetectorType.WBID_old))
            {
                if (apcType == GC_FlowUnitType.DAPBID_old)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ECD Gas配管の存在判定
        /// </summary>
        public bool IsExistEcdGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType, GC_HeaterType? heaterType)
        {
            // Here the heater decides instead of the flow unit: ECD_old needs the ECDEX_old
            // heater, and apcType is not examined.
            if (detType == GC_DetectorType.ECD_old)
            {
                if (heaterType == GC_HeaterType.ECDEX_old)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Heater「AASフレームの自動点弧設定有効判定」
        /// <summary>
        /// AssFlame置の存在判定
        /// </summary>
        public bool IsAvailableAutoFlameSettings(GC_DetectorType? detType, GC_FlowUnitType? apcType)
        {
            // Either test suffices, so a detector with no flame line can still qualify through H2.
            // For example, FTD_old is excluded from the flame list, but on a flow unit other than
            // NoDevice or NOSPL_old its H2 check is true, so the result is true. TCDXL_old fails
            // both tests and returns false.
            return IsExistFlameOnDetector(detType) ||
                 IsExistH2OnDetector(detType, apcType);
        }
        #endregion

        #region Injector

        /// <summary>
        /// 注入口ファンの設定判定
        /// </summary>
        public bool IsAvailableFanTempOnInjector( bool isExistFanForOCIPTV , bool? fanMode)
        {
            // Both conditions are required. A null fanMode compares unequal to true, so the fan
            // mode must be explicitly true.
            if (isExistFanForOCIPTV)
            {
                if (fanMode == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Injection Press設定
        /// </summary>
        public bool IsEnableInjPress(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // For SPL/PTV, only Direct mode combined with Flow control disables pressure: Direct
            // with Press stays true, and a non-Direct mode with Flow stays true. WBI/OCI lose the
            // setting under Flow control alone. DINJ_old and SINJ_old always return false.
            bool enable = true;
            if ((injType == GC_InjectorType.SPL_old) ||
                (injType == GC_InjectorType.PTV_old)) //SPL/PTV
            {
                if ((injectionMode == GCInjectionPortParam.INJ_SPLMode.Direct) &&
                    (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow))
                {
                    enable = false;
                }
            }
            else if ((injType == GC_InjectorType.WBI_old) || //WBI/OCI
                    (injType == GC_InjectorType.OCI_old))
            {

                if (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow)
                {
                    enable = false;
                }
            }
            else if ((injType == GC_InjectorType.DINJ_old) || //DirectCap2/SINJ
                    (injType == GC_InjectorType.SINJ_old))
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
            // Here Press and LinerVel control are what disable total flow. WBI/OCI lose it under
            // either, and SPL/PTV only when also in Direct mode. A null flowControlMode matches
            // neither, so the setting stays enabled. DINJ_old and SINJ_old also keep it.
            bool enable = true;
            if ((injType == GC_InjectorType.WBI_old) || //WBI/OCI
               (injType == GC_InjectorType.OCI_old))
            {
                if ((flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Press) ||
                  (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.LinerVel))
                {
                    enable = false;
                }
            }
            else if ((injType == GC_InjectorType.SPL_old) || //SPL/PTV
                    (injType == GC_InjectorType.PTV_old))
            {
                if (injectionMode == GCInjectionPortParam.INJ_SPLMode.Direct)
                {
                    if ((flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Press) ||
                      (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.LinerVel))
                    {
                        enable = false;
                    }
                }
            }
            return enable;
        }

        /// <summary>
        /// Injection Colum Flow設定
        /// </summary>
        public bool IsEnableInjColm(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // Uses the same branches and outcomes as the pressure check. For example, SPL_old in
            // Direct mode under Flow control gives false, and SINJ_old always gives false.
            bool enable = true;
            if ((injType == GC_InjectorType.SPL_old) || //SPL/PTV
                (injType == GC_InjectorType.PTV_old))
            {
                if ((injectionMode == GCInjectionPortParam.INJ_SPLMode.Direct) &&
                  (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow))
                {
                    enable = false;
                }
            }
            else if ((injType == GC_InjectorType.WBI_old) || //WBI/OCI
                    (injType == GC_InjectorType.OCI_old))
            {
                if (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow)
                {
                    enable = false;
                }
            }
            else if ((injType == GC_InjectorType.DINJ_old) || //DirectCap2/SINJ
                    (injType == GC_InjectorType.SINJ_old))
            {
                enable = false;
            }
            return enable;
        }

        /// <summary>
        /// Injection Linear Velocity設定
        /// </summary>
        public bool IsEnableInjLinear(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode)
        {
            // Follows the column flow rule except that DINJ_old and SINJ_old are not excluded, so
            // they keep linear velocity enabled.
            bool enable = true;
            if ((injType == GC_InjectorType.SPL_old) || //SPL/PTV
                (injType == GC_InjectorType.PTV_old))
            {
                if ((injectionMode == GCInjectionPortParam.INJ_SPLMode.Direct) &&
                   (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow))
                {
                    enable = false;
                }
            }
            else if ((injType == GC_InjectorType.WBI_old) || //WBI/OCI
                    (injType == GC_InjectorType.OCI_old))
            {
                if (flowControlMode == GCInjectionPortParam.INJ_FlowControlMode.Flow)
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
            // Reports split ratio as settable for every injector type and mode.
            return true;
        }

        #endregion
    }
}
