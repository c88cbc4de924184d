/*
 * Exposes one GC injection port's settings as typed, nullable properties. Each value is read from
 * the inherited ParamDictionary under either the configuration stream or the method stream. The
 * constructor fills InvalidParamListDic with the parameter names that do not apply to each
 * injector type. Most getters first resolve InjType and return null when that type has no entry or
 * its list names the parameter. Further gates then apply: other properties such as InjectionMode,
 * DualMode or HighPressureInjection, controller flags on the parent and InstTool checks, so one
 * property often evaluates several others. Nothing is cached, so every access re-reads the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// GC注入口のパラメータクラス
    /// </summary>
    public class  GCInjectionPortParam : GCParamBase
    {
        /// <summary>
        /// Gives access to GCSystemControllerParamData (controller generation flags, gas pressure
        /// unit, hardware presence) and to InstTool, which the getters use as gates. Every such
        /// getter dereferences it without a null check, so a null parent makes those getters throw.
        /// </summary>
        private GCParametersObject _parent;

        #region Constructors

        /// <summary>
        /// GCInjectionPortParamクラスのインスタンスを生成する。
        /// </summary>
        internal GCInjectionPortParam(GCParametersObject parent)
            : base()
        {
            _parent = parent;

            ConfigUPName = "INJ";

            MethodUPName = "INJ";

            // 無効パラメータリスト生成
            List<string> list;

            //--- Injector：SPL ---
            list = new List<string>();
            // Each list holds the parameter names whose getters return null for that injector
            // type. Types never added here, such as the NoDevice default of InjType, also get null
            // from every getter that checks this dictionary, because that check fails when the key
            // is missing.
            list.Add(DUALMODE);
            list.Add(FANMODE);
            list.Add(FANTEMP);
            // The same List instance is registered under both the current key and the _old key, so
            // a later change to one list shows up under both. Dictionary.Add throws on a duplicate
            // key, so each injector type can be registered only once.
            InvalidParamListDic.Add(GC_InjectorType.SPL, list);
            InvalidParamListDic.Add(GC_InjectorType.SPL_old, list);

            //--- Injector：PTV ---
            list = new List<string>();
            // PTV excludes only the dual-mode setting, so most method-condition getters can return
            // values for PTV and PTV_old.
            list.Add(DUALMODE);
            InvalidParamListDic.Add(GC_InjectorType.PTV, list);
            InvalidParamListDic.Add(GC_InjectorType.PTV_old, list);

            //--- Injector：WBI ---
            list = new List<string>();
            // WBI excludes the split, high-pressure, carrier-gas-saver and splitter-hold settings
            // along with the fan settings. It keeps temperature, flow control, pressure, linear
            // velocity, purge flow and split ratio.
            list.Add(SPLITMODE);
            list.Add(DUALMODE);
            list.Add(HIGH_PRESSURE_MODE);
            list.Add(CARRIER_GAS_SAVE_MODE);
            list.Add(SPLITTER_FIX_MODE);
            list.Add(FANMODE);
            list.Add(FANTEMP);
            InvalidParamListDic.Add(GC_InjectorType.WBI, list);
            InvalidParamListDic.Add(GC_InjectorType.WBI_old, list);

            //--- Injector：OCI ---
            list = new List<string>();
            // OCI has the same exclusions as WBI except for the fan settings, so FanMode and
            // FanStartTemperature stay readable for OCI.
            list.Add(SPLITMODE);
            list.Add(DUALMODE);
            list.Add(HIGH_PRESSURE_MODE);
            list.Add(CARRIER_GAS_SAVE_MODE);
            list.Add(SPLITTER_FIX_MODE);
            InvalidParamListDic.Add(GC_InjectorType.OCI, list);
            InvalidParamListDic.Add(GC_InjectorType.OCI_old, list);

            //--- Injector：SINJ ---
            list = new List<string>();
            // The SINJ list differs from the SINJ_old list only by COLUMNFLOW. Neither list
            // contains DUALMODE.
            list.Add(SPLITMODE);
            list.Add(FLOWCONTROLMODE);
            list.Add(INJ_PRESS_PROG_INITPRESS);
            list.Add(LINEARVELOCITY);
            list.Add(PURGE_FLOW_PROG_INITFLOW);
            list.Add(SPLITRATIO);
            list.Add(HIGH_PRESSURE_MODE);
            list.Add(CARRIER_GAS_SAVE_MODE);
            list.Add(SPLITTER_FIX_MODE);
            list.Add(FANMODE);
            list.Add(FANTEMP);
            InvalidParamListDic.Add(GC_InjectorType.SINJ, list);

            //--- Injector：SINJ_old ---
            list = new List<string>();
            list.Add(SPLITMODE);
            list.Add(FLOWCONTROLMODE);
            list.Add(INJ_PRESS_PROG_INITPRESS);
            // COLUMNFLOW appears only in this list, so ColumnFlow's exclusion check blocks it only
            // for SINJ_old and DINJ_old.
            list.Add(COLUMNFLOW);
            list.Add(LINEARVELOCITY);
            list.Add(PURGE_FLOW_PROG_INITFLOW);
            list.Add(SPLITRATIO);
            list.Add(HIGH_PRESSURE_MODE);
            list.Add(CARRIER_GAS_SAVE_MODE);
            list.Add(SPLITTER_FIX_MODE);
            list.Add(FANMODE);
            list.Add(FANTEMP);
            InvalidParamListDic.Add(GC_InjectorType.SINJ_old, list);
            // DINJ_old shares the SINJ_old list. DualMode adds an extra early return for SINJ_old
            // but not for DINJ_old, so the dual setting can still be read for DINJ_old.
            InvalidParamListDic.Add(GC_InjectorType.DINJ_old, list);
        }
        #endregion

        #region Definitions

        #region Const
        /// <summary>
        /// Parameter names paired with CONFIGSTREAM or METHODSTREAM to build an LSSParameterKey.
        /// They must match the stored names exactly, or TryGetValue misses and the getter returns
        /// null.
        /// </summary>
        private const string UNITNAME = "Name";
        private const string HEATERPORT = "HtPort";
        private const string APCPORT = "ApcPort";
        private const string TYPE = "Type";
        private const string FLOWTYPE = "FlTp";
        private const string INJ_TEMP_PROG_INITTEMP = "InjTempPgIniTemp";
        private const string SPLITMODE = "SplMd";
        private const string SAMPLINGTIME = "SmpTim";
        /// <summary>
        /// Read by both CarrierGas and L_CarrierGas. On controllers before GC2030 their DualMode
        /// gates exclude each other, so at most one of the two returns it.
        /// </summary>
        private const string CARRIER_GAS_TYPE = "CarGasTp";
        private const string CARRIER_GAS_TYPE_R = "CarGasTpR";
        private const string FLOWCONTROLMODE = "FlCntlMd";
        private const string INJ_PRESS_PROG_INITPRESS = "InjPrsPgIniPrs";
        /// <summary>
        /// Read by both TotalFlow and L_TotalFlow. TotalFlow needs DualMode to be null, and
        /// L_TotalFlow needs Dual or Single_L, so they never both return a value.
        /// </summary>
        private const string INJ_FLOW_PROG_INITFLOW = "InjFlPgIniFl";
        private const string COLUMNFLOW = "ColFl";
        private const string LINEARVELOCITY = "LinearV";
        private const string PURGE_FLOW_PROG_INITFLOW = "PurFlPgIniFl";
        private const string SPLITRATIO = "SplRatio";
        private const string CFG_CRG = "crg";
        private const string INJ_CRG = "InjCrg";
        private const string HIGH_PRESSURE_MODE = "HiPrsMd";
        private const string HIGH_PRESSURE_PRESS = "HiPrsPrs";
        private const string HIGH_PRESSURE_TIME = "HiPrsTim";
        private const string CARRIER_GAS_SAVE_MODE = "CarGasSvMd";
        private const string CARRIER_GAS_SAVE_SPLITRATIO = "CarGasSvSR";
        private const string CARRIER_GAS_SAVE_TIME = "CarGasSvTim";
        private const string SPLITTER_FIX_MODE = "SplFixMd";
        private const string SPLITTER_FIX_TIME = "SplFixTim";
        private const string FANMODE = "FanMd";
        private const string FANTEMP = "FanTemp";
        /// <summary>
        /// Read by R_TotalFlow on controllers before GC2030 and by ReferenceGasFlow on GC2030 or
        /// later, so for a given controller at most one of them returns it.
        /// </summary>
        private const string INJ_FLOW_PROG_R_INITFLOW = "RInjFlPgIniFl";
        private const string CRG = "InjCrg";
        private const string BACKFLUSHMODE = "BkFlushMd";
        private const string DUALMODE = "Mode";
        private const string REFERENCEGASTYPE = "RefGasTp";

        #endregion

        #region ENUM
        /// <summary>
        /// Getters map stored integers onto these members with Enum.ToObject. UNKNOWN is not a
        /// stored value: getters substitute it only when the conversion throws. An integer with no
        /// named member, such as 7, converts without throwing and comes back as an unnamed value,
        /// not UNKNOWN. The same holds for the other enums below.
        /// </summary>
        public enum INJ_FlowControlMode : int
        {
            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// 流量
            /// </summary>
            Flow = 0,
            /// <summary>
            /// 線流速
            /// </summary>
            LinerVel = 1,
            /// <summary>
            /// 定圧
            /// </summary>
            Press = 2,
            /// <summary>
            /// カラム流量
            /// </summary>
            ColmnFlow = 3,
        }
        /// <summary>
        /// Shared by CarrierGas, L_CarrierGas, R_CarrierGas and ReferenceGas, all of which read
        /// from the configuration stream.
        /// </summary>
        public enum INJ_GasType : int
        {
            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// ヘリウム
            /// </summary>
            He = 0,
            /// <summary>
            /// 窒素空気
            /// </summary>
            N2Air = 1,
            /// <summary>
            /// 水素
            /// </summary>
            H2 = 2,
            /// <summary>
            /// アルゴン
            /// </summary>
            Ar = 3,
        }
        /// <summary>
        /// Dual設定
        /// </summary>
        internal enum INJ_DualMode : int
        {
            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// Dual列
            /// </summary>
            Dual = 0,
            /// <summary>
            /// 左列(FID)
            /// </summary>
            Single_L = 1,
            /// <summary>
            /// 右列(TCD)
            /// </summary>
            Single_R = 2
        }
        /// <summary>
        /// On and Auto both enable InjectionPressure and InjectionTime. Off, UNKNOWN or null leaves
        /// both null.
        /// </summary>
        public enum INJ_HighPressInjMode : int
        {
            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// しない
            /// </summary>
            Off = 0,
            /// <summary>
            /// する
            /// </summary>
            On = 1,
            /// <summary>
            /// サンプルでON
            /// </summary>
            Auto = 2
        }

        /// <summary>
        /// Several getters branch on this value. Splitless gates SamplingTime, and Split or
        /// Splitless gates SplitRatio. Direct disables the high-pressure and carrier-gas-saver
        /// reads. Split is required for splitter hold on controllers before GC2030.
        /// </summary>
        public enum INJ_SPLMode : int
        {
            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// スプリット
            /// </summary>
            Split = 0,
            /// <summary>
            /// スプリットレス
            /// </summary>
            Splitless = 1,  
            /// <summary>
            /// 直接導入
            /// </summary>
            Direct = 2
        }
        #endregion
        #endregion

        #region 測定条件 - 装置構成情報

        /// <summary>
        /// 各機器に対する無効パラメータリスト辞書を取得します。
        /// </summary>
        private Dictionary<GC_InjectorType, List<string>> InvalidParamListDic = new Dictionary<GC_InjectorType, List<string>>();

        /// <summary>
        /// 接続ユニット名
        /// </summary>
        public string Name
        {
            // Returns null when the configuration stream has no unit name. Otherwise it returns
            // the string form of the stored value.
            get
            {
                string name = null;
                LSSParamData.LSSParameterValue pVal;
                if(ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, UNITNAME), out pVal))
                {
                    name = pVal.paramValue.ToString();
                }
                return name;
            }
        }

        /// <summary>
        /// 加熱ポートNo.
        /// </summary>
        internal int? HeaterPort
        {
            // Returns null when absent. Temperature reads only when the port is greater than 0,
            // and Crg reads only when it equals 2; a null port fails both comparisons.
            get
            {
                int? hPort = null;
                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, HEATERPORT), out pVal))//intパラメータ
                {
                    hPort = Convert.ToInt32(pVal.paramValue);
                }

                return hPort;
            }
        }

        /// <summary>
        /// AFCポートNo.
        /// </summary>
        internal int? APCPort
        {
            // Returns null when the configuration stream has no AFC port entry. Otherwise the
            // stored value goes through Convert.ToInt32.
            get
            {
                int? apcPort = null;
                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, APCPORT), out pVal))//intパラメータ
                {
                    apcPort = Convert.ToInt32(pVal.paramValue);
                }

                return apcPort;
            }
        }

        /// <summary>
        /// 注入口の種類
        /// </summary>
        public GC_InjectorType InjType
        {
            get
            {
                // NoDevice is the result when the type entry is missing or the conversion throws.
                // NoDevice has no entry in InvalidParamListDic, so every exclusion-checked getter
                // then returns null.
                GC_InjectorType injType = GC_InjectorType.NoDevice;
                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, TYPE), out pVal))//enumパラメータ
                {
                    try
                    {
                        GC_InjectorType type = (GC_InjectorType)Enum.ToObject(typeof(GC_InjectorType), pVal.paramValue);

                        // FLCN_ONLY is resolved through FlowType. For example, a stored FLCN_ONLY
                        // with flow type AFC_WBI becomes WBI, which then selects the WBI exclusion
                        // list. Any other flow type, or a missing one (null), falls to the default
                        // and keeps FLCN_ONLY, which has no exclusion entry.
                        if (type == GC_InjectorType.FLCN_ONLY)
                        {
                            switch (FlowType)
                            {
                                case GC_FlowUnitType.AFC_PU: // SPL
                                    injType = GC_InjectorType.SPL; break;
                                case GC_FlowUnitType.AFC_WBI: // WBI
                                    injType = GC_InjectorType.WBI; break;
                                case GC_FlowUnitType.AFC_PrecutInj: // OCI, OCI(new)
                                    injType = GC_InjectorType.OCI; break;
                                case GC_FlowUnitType.DAFC: // SINJ
                                    injType = GC_InjectorType.SINJ; break;
                                default:
                                    injType = type;
                                    break;
                            }
                        }
                        else
                        {
                            injType = type;
                        }
                    }
                    catch (Exception)
                    {
                        // Enum.ToObject throws for null or non-integral values. Such a stored type
                        // is reported as NoDevice rather than raised.
                        injType = GC_InjectorType.NoDevice;
                    }
                }
                return injType;
            }
        }

        /// <summary>
        /// フロータイプ
        /// </summary>
        internal GC_FlowUnitType? FlowType
        {
            get
            {
                // Distinguishes a missing entry (null) from one that fails conversion (NoDevice).
                // InjType's switch treats both cases through its default branch.
                GC_FlowUnitType? flType = null;//enumパラメータ
                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, FLOWTYPE), out pVal))
                {
                    try
                    {
                        flType = (GC_FlowUnitType)Enum.ToObject(typeof(GC_FlowUnitType), pVal.paramValue);
                    }
                    catch (Exception)
                    {
                        flType = GC_FlowUnitType.NoDevice;
                    }
                }
                return flType;
            }
        }

        #endregion

        #region 測定条件 - 基本条件

        /// <summary>
        /// 温度
        /// </summary>
        public float? Temperature
        {
            get
            {
                // No list contains INJ_TEMP_PROG_INITTEMP, so the exclusion check below only
                // rejects injector types that are absent from the dictionary.
                float? temp = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(INJ_TEMP_PROG_INITTEMP)) return temp;

                //注入口の有無をチェック
                if (HeaterPort > 0)
                {
                    // Reached only when HeaterPort is greater than 0. A missing heater port makes
                    // the lifted comparison false, so Temperature stays null.
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, INJ_TEMP_PROG_INITTEMP), out pVal))
                    {
                        // Convert.ToSingle failures are not caught here, unlike the enum
                        // conversions. A value Convert cannot turn into a number throws out of the
                        // getter; the same applies to the other Convert.ToSingle and
                        // Convert.ToBoolean reads in this class.
                        temp = Convert.ToSingle(pVal.paramValue);
                    }
                }
                return temp;
            }
        }

        /// <summary>
        /// SPLITMODE is excluded for WBI, OCI, SINJ, SINJ_old and DINJ_old, so only the SPL and PTV
        /// types can yield a mode. When it is null, the checks that compare against Direct still
        /// pass, while the checks that require Split or Splitless fail.
        /// </summary>
        public INJ_SPLMode? InjectionMode
        {
            get
            {
                INJ_SPLMode? mode = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(SPLITMODE)) return mode;

                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, SPLITMODE), out pVal))
                {
                    try
                    {
                        mode = (INJ_SPLMode)Enum.ToObject(typeof(INJ_SPLMode), pVal.paramValue);
                    }
                    catch (Exception)
                    {
                        mode = INJ_SPLMode.UNKNOWN;
                    }
                }
                return mode;
            }
        }

        /// <summary>
        /// SAMPLINGTIME is in no list. The Splitless requirement limits this value to SPL and PTV
        /// types whose stored mode is Splitless.
        /// </summary>
        public float? SamplingTime
        {
            get
            {
                float? time = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(SAMPLINGTIME)) return time;

                if (InjectionMode == INJ_SPLMode.Splitless)
                {//スプリットレスの場合
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, SAMPLINGTIME), out pVal))
                    {
                        time = Convert.ToSingle(pVal.paramValue);
                    }
                }

                return time;
            }
        }

        /// <summary>
        /// Has no exclusion check, so it can return a gas even for NoDevice. On GC2030 or later it
        /// always reads. Before GC2030 it reads only when DualMode is null. For example, a
        /// pre-GC2030 SINJ with Mode set to Dual returns null here, and L_CarrierGas and
        /// R_CarrierGas supply the two gases instead.
        /// </summary>
        public INJ_GasType? CarrierGas
        {
            get
            {
                //Dual以外
                //Dual（且つ、右列のみ。または左右同時に使う場合は左）
                bool isTargetGas = false;

                if (_parent.GCSystemControllerParamData.IsGC2030orLater)
                {
                    isTargetGas = true;
                }
                else
                {
                    if (DualMode == null)
                    {
                        isTargetGas = true;
                    }
                }


                INJ_GasType? gasType = null;

                if (isTargetGas)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, CARRIER_GAS_TYPE), out pVal))
                    {
                        try
                        {
                            gasType = (INJ_GasType)Enum.ToObject(typeof(INJ_GasType), pVal.paramValue);
                        }
                        catch (Exception)
                        {
                            gasType = INJ_GasType.UNKNOWN;
                        }
                    }
                }

                return gasType;
            }
        }

        /// <summary>
        /// Excluded for the SINJ family. It is passed with InjType and InjectionMode to each
        /// InstTool enable check, so a null mode here can change those checks' answers.
        /// </summary>
        public INJ_FlowControlMode? FlowControlMode
        {
            get
            {
                INJ_FlowControlMode? flowMode = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(FLOWCONTROLMODE)) return flowMode;

                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, FLOWCONTROLMODE), out pVal))
                {
                    try
                    {
                        flowMode = (INJ_FlowControlMode)Enum.ToObject(typeof(INJ_FlowControlMode), pVal.paramValue);
                    }
                    catch (Exception)
                    {
                        flowMode = INJ_FlowControlMode.UNKNOWN;
                    }
                }
                return flowMode;
            }
        }

        /// <summary>
        /// InstTool decides from type, split mode and flow-control mode whether a pressure applies.
        /// </summary>
        public float? Pressure
        {
            get
            {
                float? press = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(INJ_PRESS_PROG_INITPRESS)) return press;

                if (_parent.InstTool.IsEnableInjPress(InjType, InjectionMode, FlowControlMode))
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, INJ_PRESS_PROG_INITPRESS), out pVal))
                    {
                        // The stored value is treated as kPa and converted into the controller's
                        // gas pressure unit. With a kPa unit, a stored 100 comes back as 100.
                        float pressKpa = Convert.ToSingle(pVal.paramValue);
                        press = (float)ToolConverter.ConvertGasPressureValue(pressKpa, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }
                }
                return press;
            }
        }

        /// <summary>
        /// Has no exclusion check. Given the constructor's lists, DualMode can be non-null only for
        /// SINJ and DINJ_old. On GC2030 or later with a dual setting, this returns null and
        /// L_TotalFlow is also null.
        /// </summary>
        public float? TotalFlow
        {
            get
            {
                float? flow = null;

                //Dual仕様の場合は、L_TotalFlow/R_TotalFlowから参照してください。
                if (DualMode == null && _parent.InstTool.IsEnableInjTotalFlow(InjType, InjectionMode, FlowControlMode))
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, INJ_FLOW_PROG_INITFLOW), out pVal))
                    {
                        flow = Convert.ToSingle(pVal.paramValue);
                    }
                }

                return flow;
            }
        }

        /// <summary>
        /// Besides the SINJ_old and DINJ_old exclusion, InstTool must allow a column flow for the
        /// current type and modes.
        /// </summary>
        public float? ColumnFlow
        {
            get
            {
                float? flow = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(COLUMNFLOW)) return flow;

                if (_parent.InstTool.IsEnableInjColm(InjType, InjectionMode, FlowControlMode))
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, COLUMNFLOW), out pVal))
                    {
                        flow = Convert.ToSingle(pVal.paramValue);
                    }
                }

                return flow;
            }
        }

        /// <summary>
        /// Excluded for the SINJ family. Otherwise InstTool's linear-velocity check gates the read.
        /// </summary>
        public float? LinearVelocity
        {
            get
            {
                float? velocity = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(LINEARVELOCITY)) return velocity;

                if (_parent.InstTool.IsEnableInjLinear(InjType, InjectionMode, FlowControlMode))
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, LINEARVELOCITY), out pVal))
                    {
                        velocity = Convert.ToSingle(pVal.paramValue);
                    }
                }
                return velocity;
            }
        }

        /// <summary>
        /// Apart from the SINJ-family exclusion there is no further gate. For SPL, PTV, WBI and OCI
        /// types the stored purge flow is returned whenever present.
        /// </summary>
        public float? PurgeFlow
        {
            get
            {
                float? pFlow = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(PURGE_FLOW_PROG_INITFLOW)) return pFlow;

                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, PURGE_FLOW_PROG_INITFLOW), out pVal))
                {
                    pFlow = Convert.ToSingle(pVal.paramValue);
                }
                return pFlow;
            }
        }

        /// <summary>
        /// Requires both InstTool's approval and a Split or Splitless mode. A Direct, UNKNOWN or
        /// null InjectionMode gives null even when InstTool allows a split ratio.
        /// </summary>
        public float? SplitRatio
        {
            get
            {
                float? sRatio = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(SPLITRATIO)) return sRatio;

                if (_parent.InstTool.IsEnableInjSplitRatio(InjType, InjectionMode, FlowControlMode))
                {
                    if (InjectionMode == INJ_SPLMode.Split || InjectionMode == INJ_SPLMode.Splitless)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, SPLITRATIO), out pVal))
                        {
                            sRatio = Convert.ToSingle(pVal.paramValue);
                        }
                    }
                }

                return sRatio;
            }
        }

        #endregion

        #region 測定条件 - 基本条件 - Dual

        /// <summary>
        /// Dual設定
        /// Dual仕様のPTV、WBIの場合に取得される値（Dual,Single(L),Single(R))
        /// </summary>
        internal INJ_DualMode? DualMode
        {
            // DUALMODE is listed for SPL, PTV, WBI and OCI, and SINJ_old returns early below. So a
            // value can only come back for SINJ or DINJ_old, and only when the configuration
            // stream stores it. A null result feeds CarrierGas and TotalFlow as "not dual".
            get
            {
                INJ_DualMode? dMode = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(DUALMODE)) return dMode;

                if (InjType == GC_InjectorType.SINJ_old) return dMode;


                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, DUALMODE), out pVal))
                {
                    try
                    {
                        dMode = (INJ_DualMode)Enum.ToObject(typeof(INJ_DualMode), pVal.paramValue);
                    }
                    catch (Exception)
                    {
                        dMode = INJ_DualMode.UNKNOWN;
                    }
                }
                return dMode;
            }
        }

        /// <summary>
        /// Only for controllers before GC2030, with Dual or Single_L. It reads the same key as
        /// CarrierGas, which returns null in these cases because DualMode is set.
        /// </summary>
        public INJ_GasType? L_CarrierGas
        {
            get
            {
                INJ_GasType? cGasType = null;

                if (_parent.GCSystemControllerParamData.IsGC2030orLater == false)
                {
                    if (DualMode == INJ_DualMode.Dual || DualMode == INJ_DualMode.Single_L)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, CARRIER_GAS_TYPE), out pVal))
                        {
                            try
                            {
                                cGasType = (INJ_GasType)Enum.ToObject(typeof(INJ_GasType), pVal.paramValue);
                            }
                            catch (Exception)
                            {
                                cGasType = INJ_GasType.UNKNOWN;
                            }
                        }
                    }
                }

                return cGasType;
            }
        }

        /// <summary>
        /// Same gating as L_CarrierGas. It reads the same flow key as TotalFlow, so the
        /// single-column and left-column totals never both return a value.
        /// </summary>
        public float? L_TotalFlow
        {
            get
            {
                float? flow = null;

                if (_parent.GCSystemControllerParamData.IsGC2030orLater == false)
                {
                    if (DualMode == INJ_DualMode.Dual || DualMode == INJ_DualMode.Single_L)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, INJ_FLOW_PROG_INITFLOW), out pVal))
                        {
                            flow = Convert.ToSingle(pVal.paramValue);
                        }
                    }
                }

                return flow;
            }
        }

        #endregion

        #region 測定条件 - 基本条件 - RDual

        /// <summary>
        /// Only for controllers before GC2030, with Dual or Single_R. It reads the right-side key
        /// CarGasTpR rather than the shared carrier gas key.
        /// </summary>
        public INJ_GasType? R_CarrierGas
        {
            get
            {
                INJ_GasType? cGasType = null;

                if (_parent.GCSystemControllerParamData.IsGC2030orLater == false)
                {
                    if (DualMode == INJ_DualMode.Dual || DualMode == INJ_DualMode.Single_R)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, CARRIER_GAS_TYPE_R), out pVal))
                        {
                            try
                            {
                                cGasType = (INJ_GasType)Enum.ToObject(typeof(INJ_GasType), pVal.paramValue);
                            }
                            catch (Exception)
                            {
                                cGasType = INJ_GasType.UNKNOWN;
                            }
                        }
                    }
                }

                return cGasType;
            }
        }

        /// <summary>
        /// Same gating as R_CarrierGas. On GC2030 or later this flow key is exposed through
        /// ReferenceGasFlow instead.
        /// </summary>
        public float? R_TotalFlow
        {
            get
            {
                float? flow = null;

                if (_parent.GCSystemControllerParamData.IsGC2030orLater == false)
                {
                    if (DualMode == INJ_DualMode.Dual || DualMode == INJ_DualMode.Single_R)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, INJ_FLOW_PROG_R_INITFLOW), out pVal))
                        {
                            flow = Convert.ToSingle(pVal.paramValue);
                        }
                    }
                }

                return flow;
            }
        }

        /// <summary>
        /// Only on GC2030 or later, and only when DualMode is Dual. Single_L, Single_R and a null
        /// mode all give null, and there is no exclusion check.
        /// </summary>
        public INJ_GasType? ReferenceGas
        {
            get
            {
                INJ_GasType? refType = null;

                if (_parent.GCSystemControllerParamData.IsGC2030orLater)
                {
                    if (DualMode == INJ_DualMode.Dual)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.CONFIGSTREAM, REFERENCEGASTYPE), out pVal))
                        {
                            try
                            {
                                refType = (INJ_GasType)Enum.ToObject(typeof(INJ_GasType), pVal.paramValue);
                            }
                            catch (Exception)
                            {
                                refType = INJ_GasType.UNKNOWN;
                            }
                        }
                    }
                }

                return refType;
            }
        }

        /// <summary>
        /// INJ_FLOW_PROG_R_INITFLOW is in no list, so the exclusion check only rejects unknown
        /// injector types. The Dual and GC2030 gates match ReferenceGas.
        /// </summary>
        public float? ReferenceGasFlow
        {
            get
            {
                float? flow = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(INJ_FLOW_PROG_R_INITFLOW)) return flow;

                if (_parent.GCSystemControllerParamData.IsGC2030orLater)
                {
                    if (DualMode == INJ_DualMode.Dual)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, INJ_FLOW_PROG_R_INITFLOW), out pVal))
                        {
                            flow = Convert.ToSingle(pVal.paramValue);
                        }
                    }
                }
                return flow;
            }
        }
        #endregion

        #region 測定条件 - 詳細条件

        /// <summary>
        /// INJ_CRG is in no list. The controller must report the device present and the heater port
        /// must be exactly 2; a null or other port gives null.
        /// </summary>
        public bool? Crg
        {
            get
            {
                bool? isCrg = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(INJ_CRG)) return isCrg;

                if (_parent.GCSystemControllerParamData.IsExistInjCrg)
                {
                    //右列にしかついていない（HTポート2）
                    if (HeaterPort == 2)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, INJ_CRG), out pVal))
                        {
                            // Convert.ToBoolean turns a nonzero number into true.
                            isCrg = Convert.ToBoolean(pVal.paramValue);
                        }
                    }
                }

                return isCrg;
            }
        }

        /// <summary>
        /// Excluded for the WBI, OCI and SINJ families. Only Direct blocks the read: an UNKNOWN or
        /// null InjectionMode still passes the inequality test, so an SPL type without a stored
        /// split mode still reads this value.
        /// </summary>
        public INJ_HighPressInjMode? HighPressureInjection
        {
            get
            {
                INJ_HighPressInjMode? press = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(HIGH_PRESSURE_MODE)) return press;

                //直接導入以外の場合
                if (InjectionMode != INJ_SPLMode.Direct)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, HIGH_PRESSURE_MODE), out pVal))
                    {
                        try
                        {
                            press = (INJ_HighPressInjMode)Enum.ToObject(typeof(INJ_HighPressInjMode), pVal.paramValue);
                        }
                        catch (Exception)
                        {
                            press = INJ_HighPressInjMode.UNKNOWN;
                        }
                    }
                }
                return press;
            }
        }

        /// <summary>
        /// HIGH_PRESSURE_PRESS is in no list, but HighPressureInjection returns null for the
        /// excluded types, so this also stays null for them.
        /// </summary>
        public float? InjectionPressure
        {
            get
            {
                float? hPress = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(HIGH_PRESSURE_PRESS)) return hPress;

                if (HighPressureInjection == INJ_HighPressInjMode.Auto || HighPressureInjection == INJ_HighPressInjMode.On)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, HIGH_PRESSURE_PRESS), out pVal))
                    {
                        // The stored value is treated as kPa and converted to the controller's gas
                        // pressure unit, as in Pressure.
                        float pressKpa = Convert.ToSingle(pVal.paramValue);
                        hPress = (float)ToolConverter.ConvertGasPressureValue(pressKpa, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }
                }
                return hPress;
            }
        }

        /// <summary>
        /// Shares InjectionPressure's gating: a value only when the high-pressure mode is On or
        /// Auto.
        /// </summary>
        public float? InjectionTime
        {
            get
            {
                float? hTime = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(HIGH_PRESSURE_TIME)) return hTime;

                if (HighPressureInjection == INJ_HighPressInjMode.Auto || HighPressureInjection == INJ_HighPressInjMode.On)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, HIGH_PRESSURE_TIME), out pVal))
                    {
                        hTime = Convert.ToSingle(pVal.paramValue);
                    }
                }
                return hTime;
            }
        }

        /// <summary>
        /// Excluded for the WBI, OCI and SINJ families. As with HighPressureInjection, only a
        /// Direct mode blocks the read; a null mode does not.
        /// </summary>
        public bool? CarrierGasSaver
        {
            get
            {
                bool? cSaver = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(CARRIER_GAS_SAVE_MODE)) return cSaver;

                //直接導入以外の場合
                if (InjectionMode != INJ_SPLMode.Direct)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, CARRIER_GAS_SAVE_MODE), out pVal))
                    {
                        cSaver = Convert.ToBoolean(pVal.paramValue);
                    }
                }

                return cSaver;
            }
        }

        /// <summary>
        /// Requires CarrierGasSaver to be exactly true. A null or false saver, including every type
        /// that excludes the saver mode, gives null.
        /// </summary>
        public float? CarrierGasSaveSplitRatio
        {
            get
            {
                float? sRatio = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(CARRIER_GAS_SAVE_SPLITRATIO)) return sRatio;

                //直接導入以外の場合
                if (InjectionMode != INJ_SPLMode.Direct)
                {
                    if (CarrierGasSaver == true)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, CARRIER_GAS_SAVE_SPLITRATIO), out pVal))
                        {
                            sRatio = Convert.ToSingle(pVal.paramValue);
                        }
                    }
                }

                return sRatio;
            }
        }

        /// <summary>
        /// Same gating as CarrierGasSaveSplitRatio, applied to the saver time.
        /// </summary>
        public float? CarrierGasSaveTime
        {
            get
            {
                float? cTime = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(CARRIER_GAS_SAVE_TIME)) return cTime;

                //直接導入以外の場合
                if (InjectionMode != INJ_SPLMode.Direct)
                {
                    if (CarrierGasSaver == true)
                    {
                        LSSParamData.LSSParameterValue pVal;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, CARRIER_GAS_SAVE_TIME), out pVal))
                        {
                            cTime = Convert.ToSingle(pVal.paramValue);
                        }
                    }
                }

                return cTime;
            }
        }

        /// <summary>
        /// For example, an SPL port with a Splitless mode returns null on a controller before
        /// GC2030 but reads the stored value on GC2030 or later.
        /// </summary>
        public bool? SplitterHold
        {
            get
            {
                bool? sHold = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(SPLITTER_FIX_MODE)) return sHold;

                //GC2030以降のSPL以外は、除外リストに登録していますが、
                //GC2030以前では除外されませんので、判定の考慮が必要です。
                if (_parent.GCSystemControllerParamData.IsGC2030orLater == false)
                {
                    if (InjectionMode != INJ_SPLMode.Split)
                    {
                        return sHold;
                    }
                }

                LSSParamData.LSSParameterValue pVal;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, SPLITTER_FIX_MODE), out pVal))
                {
                    sHold = Convert.ToBoolean(pVal.paramValue);
                }

                return sHold;
            }
        }

        /// <summary>
        /// SPLITTER_FIX_TIME is in no list. The value is read only when SplitterHold returns true,
        /// and SplitterHold returns null for types that exclude SPLITTER_FIX_MODE, so those types
        /// also get null here.
        /// </summary>
        public float? SplitterHoldTime
        {
            get
            {
                float? sTime = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(SPLITTER_FIX_TIME)) return sTime;

                //GC2030以降のSPL以外は、除外リストに登録していますが、
                //GC2030以前では除外されませんので、判定の考慮が必要です。
                if (_parent.GCSystemControllerParamData.IsGC2030orLater == false)
                {
                    if (InjectionMode != INJ_SPLMode.Split)
                    {
                        return sTime;
                    }
                }

                if (SplitterHold == true)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, SPLITTER_FIX_TIME), out pVal))
                    {
                        sTime = Convert.ToSingle(pVal.paramValue);
                    }
                }

                return sTime;
            }
        }

        /// <summary>
        /// FANMODE is excluded for SPL, WBI and the SINJ family, so only PTV and OCI types can
        /// return a value, and only when the controller reports the fan.
        /// </summary>
        public bool? FanMode
        {
            get
            {
                bool? fMode = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(FANMODE)) return fMode;


                if (_parent.GCSystemControllerParamData.IsExistFanForOCIPTV)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, FANMODE), out pVal))
                    {
                        fMode = Convert.ToBoolean(pVal.paramValue);
                    }
                }

                return fMode;
            }
        }

        /// <summary>
        /// FanMode may be null here. The decision is left to InstTool, which receives both the
        /// fan-presence flag and the nullable mode.
        /// </summary>
        public float? FanStartTemperature
        {
            get
            {
                float? fTemp = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(FANTEMP)) return fTemp;


                if (_parent.InstTool.IsAvailableFanTempOnInjector(_parent.GCSystemControllerParamData.IsExistFanForOCIPTV, FanMode))
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, FANTEMP), out pVal))
                    {
                        fTemp = Convert.ToSingle(pVal.paramValue);
                    }
                }


                return fTemp;
            }
        }

        /// <summary>
        /// Back Flush mode
        /// </summary>
        public bool? BackflushMode
        {
            // BACKFLUSHMODE is in no list, so any injector type registered in the dictionary is
            // read when the controller reports GC-2010 Plus.
            get
            {
                bool? bfMode = null;

                //除外リストにある場合は、取得しません
                if (!InvalidParamListDic.ContainsKey(InjType) || InvalidParamListDic[InjType].Contains(BACKFLUSHMODE)) return bfMode;

                //GC-2010以降でなければ取得しない。
                if (_parent.GCSystemControllerParamData.IsGC2010Plus)
                {
                    LSSParamData.LSSParameterValue pVal;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(GCParamBase.METHODSTREAM, BACKFLUSHMODE), out pVal))
                    {
                        bfMode = Convert.ToBoolean(pVal.paramValue);
                    }
                }

                return bfMode;
            }
        }


        #endregion
    }
}
