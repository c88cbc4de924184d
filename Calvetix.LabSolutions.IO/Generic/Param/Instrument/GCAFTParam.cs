/*
 * Reads AFT unit settings out of the base class's parameter dictionary, where each entry is keyed
 * by a stream (configuration or method) plus a parameter name. It exposes them as nullable typed
 * properties that yield null when a key is missing or a gate fails. The configuration values
 * decide which method values count: a flow port above zero unlocks the back-flush values, and
 * AftType picks which pressure set applies. Pressures are stored in kPa and converted on each read
 * into the gas pressure unit of the parent object passed to the constructor. Nothing is cached, so
 * each getter repeats its dictionary lookups.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.LSSParameters;
#pragma warning disable CS1574,CS1580

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// ■ 変更理由　First AFT関連 <br/>
    /// AFTに関するパラメータを保持するクラス
    /// </summary>
    public class GCAFTParam : GCParamBase
    {


        /// <summary>
        /// Parameter names: the first three are looked up with CONFIGSTREAM and the rest with
        /// METHODSTREAM, so a name only matches when paired with that stream.
        /// </summary>
        const string UNITNAME = "Name";
        const string FLOWPORT = "FlPort";
        const string AFT_TYPE = "Type";
        const string BACKFLUSH = "AFTBF";
        const string BACKFLUSHSTARTTIME = "AFTBFStartTim";
        const string BACKFLUSHINJPRESS = "AFTBFInjPrs";
        const string BACKFLUSHAPCPRESS = "AFTBFAPCPrs";
        /// <summary>
        /// Shared by AnalysisAPCPressure, SplittingPressure and SwitchingPressure; their AftType
        /// checks are disjoint, so for any one type at most one of them reads this key.
        /// </summary>
        const string PRESS_PROG_INITPRESS = "AFTPrsPgIniPrs";
        

        #region 固定値

        /// <summary>
        /// Used here only to reach GCSystemControllerParamData.GasPressUnit, the target unit for
        /// every pressure conversion below.
        /// </summary>
        private GCParametersObject _parent;



        /// <summary>
        /// AFTnumber(ユニット名称)
        /// </summary>
        public string Name
        {
            get
            {
                string str = null;
                LSSParamData.LSSParameterValue value;
                // Null when the configuration has no unit name entry; otherwise the stored value's
                // text form.
                if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, UNITNAME), out value))
                {
                    str = value.paramValue.ToString();
                }
                return str;
            }
        }
        

        /// <summary>
        /// フローのポート
        /// </summary>
        internal int? FlowPort
        {
            get
            {
                int? setValue = null;
                LSSParamData.LSSParameterValue value;
                if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, FLOWPORT), out value))
                {
                    // A stored value that Convert.ToInt32 cannot convert throws to the caller
                    // rather than yielding null.
                    setValue = Convert.ToInt32(value.paramValue);
                }
                return setValue;
            }
        }

        /// <summary>
        /// True only for a flow port above zero; the lifted comparison makes a missing port (null
        /// &gt; 0) false, so no FlPort entry or port 0 gives false and port 2 gives true. Every
        /// back-flush reading is gated on this.
        /// </summary>
        internal bool IsAvailableApcSlot
        {
            get
            {
                if (FlowPort > 0)
                {
                    return true;
                }
                else
                {
                   return false;
                }
                
            }
        }




        /// <summary>
        /// AFTの種類
        /// </summary>
        public AFT_AFTType AftType
        {
            get
            {
                // None when the configuration has no Type entry.
                var retValue = AFT_AFTType.None;
                LSSParamData.LSSParameterValue value;
                if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, AFT_TYPE), out value))
                {
                    try
                    {
                        // Enum.ToObject throws for a null or non-integral value, which falls back
                        // to None. An integral value outside the members is kept as is, e.g. 7
                        // becomes (AFT_AFTType)7, and it matches none of the type checks, so every
                        // type-gated pressure returns null.
                        retValue = (AFT_AFTType)Enum.ToObject(typeof(AFT_AFTType), value.paramValue);
                    } catch (Exception)
                    {
                        retValue = AFT_AFTType.None;
                    }
                }
                return retValue;

            }
        }


        public bool? BackFlush
        {
            get
            {
                bool? isBackFlashValue = null;
                // Without a usable flow port the back-flush entry is ignored and null is returned,
                // even if the entry exists.
                if (IsAvailableApcSlot)
                {
                    LSSParamData.LSSParameterValue value;
                    if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, BACKFLUSH), out value))
                    {
                        // Convert.ToBoolean takes non-zero numbers as true and parses
                        // "True"/"False" strings; other strings throw to the caller.
                        isBackFlashValue = Convert.ToBoolean(value.paramValue);
                    }
                }
                return isBackFlashValue;
            }
        }

        /// <summary>
        /// バックフラッシュOP時間
        /// </summary>
        public float? BackFlushTime
        {
            get
            {
                float? setValue = null;
                if (IsAvailableApcSlot)
                {
                    // Comparing the nullable with true treats null (no port or no entry) like
                    // false, so the start time is read only when back flush is on. The time is
                    // returned as stored, without unit conversion.
                    if (this.BackFlush == true)
                    {
                        LSSParamData.LSSParameterValue value;
                        if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, BACKFLUSHSTARTTIME), out value))
                        {
                            setValue = Convert.ToSingle(value.paramValue);
                        }
                    }
                }
                return setValue;
            }
        }




        /// <summary>
        /// 分析時のAPIC圧力 
        /// </summary>
        public float? AnalysisAPCPressure
        {
            get
            {
                float? setValue = null;
                // Only a BackFlash-type AFT reports an analysis pressure, and unlike the Divider
                // pressures it does not check the flow port.
                if (this.AftType == AFT_AFTType.BackFlash)
                {
                    LSSParamData.LSSParameterValue value;
                    if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PRESS_PROG_INITPRESS), out value))
                    {
                        float pressValue = Convert.ToSingle(value.paramValue);
                        // The stored kPa value is converted to the system's gas pressure unit, and
                        // the double result is narrowed back to float.
                        setValue = (float)ToolConverter.ConvertGasPressureValue(pressValue, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }
                }

                return setValue;
            }
        }

        /// <summary>
        /// バックフラッシュ時のAPCP
        /// </summary>
        public float? BackFlushAPCPressure
        {
            get
            {
                float? setValue = null;
                if (this.AftType == AFT_AFTType.BackFlash)
                {
                    // BackFlush already requires a flow port, so this needs a BackFlash type, a
                    // port above zero and back flush on; any missing piece yields null.
                    if (this.BackFlush == true)
                    {
                        LSSParamData.LSSParameterValue value;
                        if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, BACKFLUSHAPCPRESS), out value))
                        {
                            float pressValue = Convert.ToSingle(value.paramValue);
                            setValue = (float)ToolConverter.ConvertGasPressureValue(pressValue, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                        }
                    }
                }



                return setValue;
            }
        }

        /// <summary>
        /// バックフラッシュ時のインジェクションポート圧力
        /// </summary>
        public float? BackFlushInjPressure
        {
            get
            {
                float? setValue = null;
                // Unlike the other back-flush pressures this one is not limited by AftType; any
                // AFT with a flow port and back flush on reports it.
                if (IsAvailableApcSlot)
                {
                    if (this.BackFlush == true)
                    {
                        LSSParamData.LSSParameterValue value;
                        if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, BACKFLUSHINJPRESS), out value))
                        {
                            float pressValue = Convert.ToSingle(value.paramValue);
                            setValue = (float)ToolConverter.ConvertGasPressureValue(pressValue, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                        }
                    }
                }
                return setValue;
            }
        }




        /// <summary>
        /// 分離時の圧力
        /// </summary>
        public float? SplittingPressure
        {
            get
            {
                float? setValue = null;
                // A Divider AFT needs a flow port for its splitting pressure, whereas the
                // BackFlash and Switch/HeartCut pressures do not check the port.
                if (this.AftType == AFT_AFTType.Divider && IsAvailableApcSlot)
                {
                    LSSParamData.LSSParameterValue value;
                    if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PRESS_PROG_INITPRESS), out value))
                    {
                        float pressValue = Convert.ToSingle(value.paramValue);
                        setValue = (float)ToolConverter.ConvertGasPressureValue(pressValue, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }
                }
                return setValue;
            }
        }

        /// <summary>
        /// 分離時のバックフラッシュ時の圧力
        /// </summary>
        public float? BackFlushSplittingPressure
        {
            get
            {
                float? setValue = null;
                // Reads the same BACKFLUSHAPCPRESS key as BackFlushAPCPressure and
                // BackFlushSwitchingPressure; the type check decides which of the three exposes
                // it.
                if (this.AftType == AFT_AFTType.Divider && IsAvailableApcSlot && this.BackFlush == true)
                {
                    LSSParamData.LSSParameterValue value;
                    if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, BACKFLUSHAPCPRESS), out value))
                    {
                        float pressValue = Convert.ToSingle(value.paramValue);
                        setValue = (float)ToolConverter.ConvertGasPressureValue(pressValue, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }

                }
                return setValue;
            }
        }



        /// <summary>
        /// AFTの種類がスイッチのときの切り替え時の圧力
        /// </summary>
        public float? SwitchingPressure
        {
            get
            {
                float? setValue = null;
                // HeartCut is handled like Switch here. AftType is evaluated twice, and each
                // evaluation is a fresh dictionary lookup.
                if (this.AftType == AFT_AFTType.Switch || this.AftType == AFT_AFTType.HeartCut)
                {
                    LSSParamData.LSSParameterValue value;
                    if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PRESS_PROG_INITPRESS), out value))
                    {
                        float pressValue = Convert.ToSingle(value.paramValue);
                        setValue = (float)ToolConverter.ConvertGasPressureValue(pressValue, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }
                }
                return setValue;
            }
        }


        /// <summary>
        /// AFTの種類がスイッチのバックフラッシュ時の切り替え時の圧力
        /// </summary>
        public float? BackFlushSwitchingPressure
        {
            get
            {
                float? setValue = null;
                if (this.AftType == AFT_AFTType.Switch || this.AftType == AFT_AFTType.HeartCut)
                {
                    // BackFlush itself demands a flow port, so a Switch or HeartCut AFT without
                    // one returns null here even though SwitchingPressure still reports a value.
                    if (this.BackFlush == true)
                    {
                        LSSParamData.LSSParameterValue value;
                        if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, BACKFLUSHAPCPRESS), out value))
                        {
                            float pressValue = Convert.ToSingle(value.paramValue);
                            setValue = (float)ToolConverter.ConvertGasPressureValue(pressValue, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                        }

                    }
                }
                return setValue;
            }
        }


        #endregion



        private Dictionary<AFT_AFTType, List<string>> InvalidParamListDic = new Dictionary<AFT_AFTType, List<string>>();

        /// <summary>
        /// Names the AFT unit for both the configuration and the method parameter sets. The parent
        /// supplies the gas pressure unit used by every pressure getter.
        /// </summary>
        internal GCAFTParam(GCParametersObject parent)
        {
            this._parent = parent;
            this.ConfigUPName = "AFT";
            this.MethodUPName = "AFT";
        }



        /// <summary>
        /// AFTの種類
        /// </summary>
        public enum AFT_AFTType
        {
            /// <summary>なし</summary>
            None = 0,
            
            /// <summary>可変ディバイダ</summary>
            Divider = 1,
            
            /// <summary>スイッチ</summary>
            Switch = 2,
            
            /// <summary>バックフラッシュ</summary>
            BackFlash = 3,

            /// <summary>ハートカット</summary>
            HeartCut = 4,
            }
    }
}
