/*
 * Exposes one instrument unit's method-stream parameters as typed, read-only values. Each property
 * builds a key from the inherited METHODSTREAM stream and one private name constant, then looks it
 * up in the inherited ParamDictionary. A found value is converted to a double, float, bool or
 * nested enum; a missing key yields null. Nothing is cached, so every read reflects the dictionary
 * at that moment. Some properties depend on others or on the parent passed to the internal
 * constructor: the shaking times, the ready-check limit and the gas pressure.
 */
using System;


namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// There are no setters, so property values change only when the inherited ParamDictionary
    /// changes.
    /// </summary>
    public class GCHS10Param : GCParamBase
    {


        /// <summary> 値のタイプ： 加熱炉温度 </summary>
        private const string OVENTEMP = @"M10$OvT";
        /// <summary> 値のタイプ： サンプルライン温度 </summary>
        private const string SAMPLELINETEMP = @"M10$SplT";
        /// <summary> 値のタイプ： トランスファーライン温度 </summary>
        private const string TRANSFERLINETEMP = @"M10$TrfT";
        /// <summary> 値のタイプ： ガス加圧圧力 </summary>
        private const string PRESSURIZEGASPRESSURE = @"M10$PressGP";
        /// <summary> 値のタイプ： 振とうレベル </summary>
        private const string SHAKINGLEVEL = @"M10$Agi";
        /// <summary> 値のタイプ： 振とう時間 </summary>
        private const string SHAKINGTIME = @"M10$AgTim";
        /// <summary> 値のタイプ： 振とう平衡時間 </summary>
        private const string SHAKINGEQUILIBTIME = @"M10$AgEQTim";
        /// <summary> 値のタイプ： 平衡時間 </summary>
        private const string EQUILIBRATINGTIME = @"M10$EQTim";
        /// <summary> 値のタイプ： 加圧時間 </summary>
        private const string PRESSURIZINGTIME = @"M10$PrTim";
        /// <summary> 値のタイプ： 圧平衡時間 </summary>
        private const string PRESSUREEQUILIBTIME = @"M10$PrEQTim";
        /// <summary> 値のタイプ： Loop Fill時間 </summary>
        private const string LOADTIME = @"M10$LdTim";
        /// <summary> 値のタイプ： Loop Equilib時間 </summary>
        private const string LOADEQUILIBTIME = @"M10$LdEQTim";
        /// <summary> 値のタイプ： インジェクション時間 </summary>
        private const string INJECTIONTIME = @"M10$IjTim";
        /// <summary> 値のタイプ： GCサイクル時間 </summary>
        private const string GCCYCLETIME = @"M10$GCCycTim";
        /// <summary> 値のタイプ： システム準備待ち </summary>
        private const string CHECKSYSTEMREADY = @"MD10$SysRdy";
        /// <summary> 値のタイプ： GC待機 </summary>
        private const string CHECKGCREADY = @"MD10$GCRdy";
        /// <summary> 値のタイプ： GC待機制限時間 </summary>
        private const string EXTENDEDGCREADYCHECKLIMIT = @"MD10$GCRdyEx";
        /// <summary> 値のタイプ： 分析モード </summary>
        private const string ANALYSISMODE = @"MD10$MHE";
        /// <summary> 値のタイプ： バイアル無しの場合の動作 </summary>
        private const string ACTIONWITHNOVIALONTRAY = @"MD10$NVial";

        /// <summary>
        /// Supplies the controller data used for the gas pressure unit and the controller
        /// generation check. PressurizeGasPressure always dereferences it, and so do ShakingTime
        /// and ShakingEquilibTime, so reading those properties requires a non-null parent and
        /// controller data.
        /// </summary>
        private LSSParameters.GCParametersObject _parent;


        /// <summary>
        /// 加熱炉温度
        /// </summary>
        public double? OvenTemp
        {
            get
            {
                double? value = null;

                // The value is returned only when an entry matches both parts of the key: the
                // shared stream and this property's name constant.
                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.OVENTEMP), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// サンプルライン温度
        /// </summary>
        public double? SampleLineTemp
        {
            get
            {
                double? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.SAMPLELINETEMP), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// トランスファーライン温度
        /// </summary>
        public double? TransferLineTemp
        {
            get
            {
                double? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.TRANSFERLINETEMP), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// ガス加圧圧力
        /// </summary>
        public float? PressurizeGasPressure
        {
            get
            {
                float? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.PRESSURIZEGASPRESSURE), out var data))
                {
                    // The stored number is read as kilopascals and rescaled from KPA to the
                    // parent's configured GasPressUnit. The converted result is narrowed back to
                    // float, so precision beyond single precision is lost.
                    var raw = Convert.ToSingle(data.paramValue);
                    value = (float)ToolConverter.ConvertGasPressureValue(
                        raw, SCL_GAS_PUNIT.KPA, this._parent.GCSystemControllerParamData.GasPressUnit);
                }
                return value;

            }
        }

        /// <summary>
        /// 振とうレベル
        /// </summary>
        public HS10_SHAKING_LEVEL? ShakingLevel
        {
            get
            {
                HS10_SHAKING_LEVEL? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.SHAKINGLEVEL), out var data))
                {

                    // Enum.ToObject does not check that the number is a defined member. A stored 7
                    // comes back as (HS10_SHAKING_LEVEL)7, not UNKNOWN.
                    try
                    {
                        value = (HS10_SHAKING_LEVEL)Enum.ToObject(typeof(HS10_SHAKING_LEVEL), data.paramValue);
                    }
                    catch (Exception)
                    {
                        // Reached only when the conversion itself throws, for example when
                        // paramValue is null or not an integral type.
                        value = HS10_SHAKING_LEVEL.UNKNOWN;
                    }
                }
                return value;

            }
        }
        /// <summary>
        /// 振とう時間
        /// </summary>
        public double? ShakingTime
        {
            get
            {
                double? value = null;

                // flg decides whether the shaking time may be read at all. When it stays false the
                // getter returns null even if the key exists.
                bool flg = false;

                // On controllers reporting IsGC2030orLater, the time is read regardless of the
                // shaking level, and ShakingLevel is not evaluated.
                if (this._parent.GCSystemControllerParamData.IsGC2030orLater)
                {
                    flg = true;
                }
                // 振とうレベルがOff → 振とう時間は無効
                else if (this.ShakingLevel != HS10_SHAKING_LEVEL.Off)
                {
                    flg = true;
                }

                // flg is tested first, so the dictionary is consulted only when the gate is open.
                if (flg && this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.SHAKINGTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }

        }
        /// <summary>
        /// 振とう平衡時間
        /// </summary>
        public double? ShakingEquilibTime
        {
            get
            {
                double? value = null;

                bool flg = false;

                // Uses the same gate as ShakingTime. On older controllers, reading this property
                // recomputes ShakingLevel, which costs a second dictionary lookup.
                if (this._parent.GCSystemControllerParamData.IsGC2030orLater)
                {
                    flg = true;
                }
                // 振とうレベルがOff → 振とう平衡時間は無効
                else if (this.ShakingLevel != HS10_SHAKING_LEVEL.Off)
                {
                    flg = true;
                }

                if (flg && this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.SHAKINGEQUILIBTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;
            }
        }

        /// <summary>
        /// 平衡時間
        /// </summary>
        public double? EquilibratingTime
        {
            get
            {
                double? value = null;

                // From here on the time getters use the plain pattern with no gating. A stored 0
                // is returned as 0, not null, so null means only that the key is absent.
                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.EQUILIBRATINGTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// 加圧時間
        /// </summary>
        public double? PressurizingTime
        {
            get
            {
                double? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.PRESSURIZINGTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// 圧平衡時間
        /// </summary>
        public double? PressureEquilibTime
        {
            get
            {
                double? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.PRESSUREEQUILIBTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// Loop Fill時間
        /// </summary>
        public double? LoadTime
        {
            get
            {
                double? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.LOADTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// Loop Equilib時間
        /// </summary>
        public double? LoadEquilibTime
        {
            get
            {
                double? value = null;

                // Like the other time values, no unit conversion is applied here, unlike the gas
                // pressure.
                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.LOADEQUILIBTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// インジェクション時間
        /// </summary>
        public double? InjectionTime
        {
            get
            {
                double? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.INJECTIONTIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// GCサイクル時間
        /// </summary>
        public double? GCCycleTime
        {
            get
            {
                double? value = null;

                // The value is returned exactly as stored, with no check against the other times.
                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.GCCYCLETIME), out var data))
                {
                    value = Convert.ToDouble(data.paramValue);
                }
                return value;

            }
        }

        /// <summary>
        /// システム準備待ち
        /// </summary>
        public bool? CheckSystemReady
        {
            get
            {
                // Maps to a tri-state result: null means the key is absent, letting callers
                // distinguish "not set" from "off".
                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.CHECKSYSTEMREADY), out var data))
                {
                    // Only the integer 1 counts as true. Stored values of 0, 2 or -1 all give
                    // false.
                    if (Convert.ToInt32(data.paramValue) == 1)
                    {
                        return true;
                    }

                    return false;
                }

                return null;
            }
        }
        /// <summary>
        /// GC待機
        /// </summary>
        public bool? CheckGCReady
        {
            get
            {
                // Uses the same 1 / other / absent mapping as CheckSystemReady.
                // ExtendedGCReadyCheckLimit relies on this result.
                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.CHECKGCREADY), out var data))
                {
                    if (Convert.ToInt32(data.paramValue) == 1)
                    {
                        return true;
                    }

                    return false;
                }

                return null;
            }
        }
        /// <summary>
        /// GC待機制限時間
        /// </summary>
        public double? ExtendedGCReadyCheckLimit
        {
            get
            {
                double? value = null;

                // The limit is reported only when CheckGCReady is exactly true. When the ready
                // check is false or its key is absent, the limit key is never looked up and null
                // is returned. So a stored limit of 30 stays hidden while the ready check is off.
                if (this.CheckGCReady == true &&
                    this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.EXTENDEDGCREADYCHECKLIMIT), out var data))
                {

                    value = Convert.ToDouble(data.paramValue);
                }
                return value;
            }
        }

        /// <summary>
        /// 分析モード
        /// </summary>
        public HS10_ANALYSIS_MODE? AnalysisMode
        {
            get
            {
                HS10_ANALYSIS_MODE? value = null;

                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.ANALYSISMODE), out var data))
                {

                    // As with ShakingLevel, an undefined integer such as 5 passes through as an
                    // undefined enum value. Only a conversion that throws maps to UNKNOWN.
                    try
                    {
                        value = (HS10_ANALYSIS_MODE)Enum.ToObject(typeof(HS10_ANALYSIS_MODE), data.paramValue);
                    }
                    catch (Exception)
                    {
                        value = HS10_ANALYSIS_MODE.UNKNOWN;
                    }
                }
                return value;

            }
        }

        /// <summary>
        /// バイアル無しの場合の動作
        /// </summary>
        public HS10_ACT_NO_VIAL? ActionWithNoVialOnTray
        {
            get
            {
                HS10_ACT_NO_VIAL? value = null;

                // Uses the same enum conversion pattern as AnalysisMode. A missing key gives null,
                // and a conversion failure gives UNKNOWN.
                if (this.ParamDictionary.TryGetValue(
                    new LSSParamData.LSSParameterKey(
                        GCHS10Param.METHODSTREAM,
                        GCHS10Param.ACTIONWITHNOVIALONTRAY), out var data))
                {

                    try
                    {
                        value = (HS10_ACT_NO_VIAL)Enum.ToObject(typeof(HS10_ACT_NO_VIAL), data.paramValue);
                    }
                    catch (Exception)
                    {
                        value = HS10_ACT_NO_VIAL.UNKNOWN;
                    }
                }
                return value;

            }
        }



        /// <summary>
        /// Because the constructor is internal, it can only be called from within this assembly.
        /// The parent must be non-null before any property that reads _parent is used.
        /// </summary>
        internal GCHS10Param(LSSParameters.GCParametersObject parent)
        {
            // This reference is the only link to the shared controller settings. Replacing it
            // later would change the pressure unit and generation checks seen by every getter.
            this._parent = parent;
            // ConfigUPName and MethodUPName are members of GCParamBase. This class sets both to
            // the same unit name and does not read them itself.
            this.ConfigUPName = "HS10";
            this.MethodUPName = "HS10";


        }
        // 加熱攪拌
        public enum HS10_SHAKING_LEVEL
        {
            /// <summary>
            /// UNKNOWN is the value the ShakingLevel getter substitutes when conversion throws. Off
            /// (0) is the value that blocks both shaking-time properties on controllers not
            /// reporting IsGC2030orLater.
            /// </summary>
            UNKNOWN = -1,
             Off = 0,
            Level_1 = 1,
            Level_2 = 2,
            Level_3 = 3

        }
        // Constant / MHE
        public enum HS10_ANALYSIS_MODE
        {
            /// <summary>
            /// UNKNOWN is returned by AnalysisMode only on a failed conversion. The other members
            /// correspond to stored integers 0 and 1.
            /// </summary>
            UNKNOWN = -1,
            Constant = 0,
            MHE = 1

        }
        // Stop / Skip
        public enum HS10_ACT_NO_VIAL
        {
            /// <summary>
            /// UNKNOWN is returned by ActionWithNoVialOnTray only on a failed conversion. Stored 0
            /// and 1 map to Stop and Skip.
            /// </summary>
            UNKNOWN = -1,
            Stop = 0,
            Skip = 1

        }
    }
}
