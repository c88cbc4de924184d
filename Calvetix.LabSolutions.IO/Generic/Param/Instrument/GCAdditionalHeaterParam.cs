/*
 * Exposes one additional heater's settings as typed properties read from the base class's
 * parameter dictionary: name, port and intended use from the configuration stream, and the initial
 * temperature from the method stream. Each getter repeats its lookup and returns null, or a
 * default for ForUse, when the key is missing.
 */
using System;
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// 追加ヒーター情報クラス
    /// </summary>
    public class GCAdditionalHeaterParam : GCParamBase
    {

        const string UNITNAME = "Name";
        const string PORT = "Port";
        const string FORUSE = "forUse";
        const string INITIALTEMP = "AddHeatPgIniTemp";

        #region 固定値

        private GCParametersObject _parent;


        public string Name
        {
            get
            {
                string str = null;
                LSSParamData.LSSParameterValue value;
                if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, UNITNAME), out value))
                {
                    str = value.paramValue.ToString();
                }
                return str;
            }
        }

        /// <summary>
        /// ポート
        /// </summary>
        internal int? Port
        {
            get
            {
                int? setValue = null;
                LSSParamData.LSSParameterValue value;
                if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, PORT), out value))
                {
                    // Raw port number with no range check; null when absent.
                    setValue = Convert.ToInt32(value.paramValue);
                }
                return setValue;
            }
        }


        /// <summary>
        /// 使用用途
        /// </summary>
        internal HeaterUseType ForUse
        {
            get
            {
                // A missing forUse entry means a plain additional heater, whereas a value
                // Enum.ToObject cannot convert (null or non-integral) gives UNKNOWN. An integral
                // value outside the members, such as 9, is returned unchanged.
                var retValue = HeaterUseType.AddHeater;
                LSSParamData.LSSParameterValue value;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, FORUSE), out value))
                {
                    try
                    {
                        retValue = (HeaterUseType)Enum.ToObject(typeof(HeaterUseType), value.paramValue);
                    } catch (Exception)
                    {
                        retValue = HeaterUseType.UNKNOWN;
                    }
                }
                return retValue;

            }
        }


        /// <summary>
        /// 温度(ランプ前の温度)
        /// </summary>
        public float? Temperature
        {
            get
            {
                float? setValue = null;
                LSSParamData.LSSParameterValue value;
                if (this.ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, INITIALTEMP), out value))
                {
                    // Returned as stored, with no unit conversion, unlike the AFT pressures.
                    setValue = Convert.ToSingle(value.paramValue);
                }
                return setValue;
            }
        }

        internal enum HeaterUseType
        {
            UNKNOWN = -1,
            AddHeater = 0,
            Inj = 1,
            /// <summary>
            /// Implicit values continue from Inj: Det is 2, SecondColumnOven 3, AFT_Main 4 and
            /// AFT_Sub 5, so stored integers map onto them in that order.
            /// </summary>
            Det,
            SecondColumnOven,
            AFT_Main,
            AFT_Sub,
            // Names the callers use for existing values: a heater for no other unit
            Extra = AddHeater
        }
        #endregion

        /// <summary>
        /// Uses "ADDHEATER" as the unit name for both the configuration and the method parameter
        /// sets.
        /// </summary>
        internal GCAdditionalHeaterParam(GCParametersObject parent)
        {
            this._parent = parent;
            this.ConfigUPName = "ADDHEATER";
            this.MethodUPName = "ADDHEATER";
        }
    }
}
