/*
 * Declares yes/no checks over a GC instrument configuration. Given detector, flow unit, injector
 * or heater types, each member reports either whether a particular gas line is connected or
 * whether an automatic flow, oven fan temperature or injection-port function can be used. The
 * detector, flow unit and heater parameters all accept null. The five injection-port checks
 * instead require an injector type and take only the split mode and flow-control mode as nullable.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// GCインストゥルメンタル情報ツール
    /// </summary>
    internal interface IGCInstTool
    {
        /// <summary>キャリアーガスがキャリアーガスオプションのMPFC/FPFに繋がっているかどうか</summary>
        bool IsExistCarrierOnFlowUnit(GC_FlowUnitType? flowType);
        /// <summary>スプリット排気用ガスがキャリアーガスオプションのMPFC/FPFに繋がっているかどうか</summary>
        bool IsExistPurgeOnFlowUnit(GC_InjectorType? injType, GC_FlowUnitType? flowType);

        /// <summary>検出器がFTD/BIDかどうか</summary>
        bool IsFTDorBID(GC_DetectorType? detType);
        /// <summary>燃焼ガスが接続されているかを判定する</summary>
        bool IsExistFlameOnDetector(GC_DetectorType? detType);
        /// <summary>メークアップ用ガスが検出器に繋がっているかを判定する</summary>
        bool IsExistMakeupGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType);
        /// <summary>燃焼ガスが検出器に繋がっているかを判定する</summary>
        bool IsExistH2OnDetector(GC_DetectorType? detType,GC_FlowUnitType? apcType);
        /// <summary>空気が検出器に繋がっているかを判定する</summary>
        bool IsExistAirOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType);
        /// <summary>リファレンス用ガスが検出器に繋がっているかを判定する</summary>
        bool IsExistReferenceGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType);
        /// <summary>排気用ガスが検出器に繋がっているかを判定する</summary>
        bool IsExistDischargedGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType);
        /// <summary><para>ECDのメークアップガスをECD・フローユニットに接続しているかを判定する。</para>
        /// <para>ECD以外のメークアップガスが指定された場合、</para>
        /// <para>ECD検出時にECDのメークアップガスが空いている状態であればtrueになる</para></summary>
        bool IsExistEcdGasOnDetector(GC_DetectorType? detType, GC_FlowUnitType? apcType, GC_HeaterType? heaterType);
        /// <summary>TCD/FPD/FTD/BID系の自動ガス流量調整が可能かどうか</summary>
        bool IsAvailableAutoFlameSettings(GC_DetectorType? detType, GC_FlowUnitType? apcType);
        /// <summary>オーブンFANのTemperature制御が可能かどうかを判定する</summary>
        bool IsAvailableFanTempOnInjector(bool isExistFanForOCIPTV, bool? fanMode);
        // インジェクション注入FLOWUNITを考慮したFUNCTIONが使えるかどうか判定する
        bool IsEnableInjPress(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode);
        /// <summary>
        /// Takes exactly the same parameter list as IsEnableInjPress, so one injector type, split
        /// mode and flow-control mode can be passed unchanged to each of the five injection-port
        /// checks.
        /// </summary>
        bool IsEnableInjTotalFlow(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode);
        bool IsEnableInjColm(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode);
        /// <summary>
        /// As in the neighbouring checks, only the injector type is non-nullable, while both mode
        /// arguments accept null.
        /// </summary>
        bool IsEnableInjLinear(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode);
        bool IsEnableInjSplitRatio(GC_InjectorType injType, GCInjectionPortParam.INJ_SPLMode? injectionMode, GCInjectionPortParam.INJ_FlowControlMode? flowControlMode);
    }
}
