/*
 * Parses LC column oven settings from an XML node and exposes them as typed values, some gated on
 * the oven model. SetParamData fills one dictionary, and DeviceID reads the model from it on every
 * access. The valve-control and heater-compensation lists built in the constructor decide whether
 * rotary valve names and heater compensation are reported. Heater compensation applies only to the
 * CTO30A. In AUTO mode its flow comes from PumpCompFlow rather than from the stored parameter.
 * Most numeric getters fall back to 0 rather than null when their entry is missing.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Oven Parameter information.
    /// </summary>
    public class LCOvenParam : LSSParamData
    {
        private const string DEVICEID = "DevID";

        #region LC
        private const string OVENMODEL = "DevN";
        #endregion

        #region Liquid Phase Chromatography (LC)
        private const string ENABLEOVEN = "OVEN$use";
        private const string OVENTEMPLATE = "OVEN$ovent";
        private const string MAXIMUMTEMPERATURE = "OVEN$tmax";

        private const string ROTARYVALVELPORTN = "OVEN$rValveL";
        private const string ROTARYVALVER = "RVR$DevN";
        private const string ROTARYVALVERPORTN = "OVEN$rValveR";
        private const string ROTARYVALVEL = "RVL$DevN";

        private const string READYCHECK = "OVEN_ReadyCheck";
        private const string TEMPERATURECOMPENSATION = "OVEN_HtCmpMod";
        private const string TEMPERATURECOMPENSATIONFLOW = "OVEN_HtCmpFlw";



        #endregion
        /// <summary>
        /// Filled only by SetParamData. Every getter re-reads it, so no result is cached.
        /// </summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> ParamDictionary;

        /// <summary>
        /// Maps the stored compensation code to a mode. Keys are float? because the raw value
        /// passes through Convert.ToSingle before the lookup.
        /// </summary>
        private Dictionary<float?, OVEN_HTCMPMOD> HTCMPMOD_Dictionary;

        #region LC/GC
        /// <summary>
        /// Model ID
        /// </summary>
        internal LC_DeviceID_Oven DeviceID
        {
            get
            {
                LC_DeviceID_Oven value = LC_DeviceID_Oven.NoDevice;

                LSSParameterValue myValue;
                // A missing entry gives NoDevice. NoDevice is in neither capability list, so valve
                // names and heater compensation are then withheld.
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, DEVICEID), out myValue) == true)
                {
                    try
                    {
                        // A non-integral stored value makes Enum.ToObject throw ArgumentException,
                        // which is reported as NoDevice. An unnamed number passes through and
                        // matches no list.
                        value = (LC_DeviceID_Oven)Enum.ToObject(typeof(LC_DeviceID_Oven), myValue.paramValue);
                    }
                    catch (Exception)
                    {
                        value = LC_DeviceID_Oven.NoDevice;
                    }
                }

                return value;
            }
        }
        #endregion

        #region LC
        /// <summary>
        /// Model
        /// </summary>
        public string OvenModel
        {
            get
            {
                var value = default(string);

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, OVENMODEL), out myValue) == true)
                {
                    value = myValue.paramValue.ToString();
                }

                return value;
            }
        }
        #endregion

        #region Liquid Phase Chromatography (LC)
        /// <summary>
        /// Enable Oven
        /// </summary>
        public bool? EnableOven
        {
            get
            {
                // Starts at 0, so an absent entry reads as false. Only a value that converts to
                // exactly 1 gives true; for example, 2 gives false. Non-numeric text throws from
                // Convert.ToSingle.
                float? value = 00;

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ENABLEOVEN), out myValue) == true)
                {
                    value = Convert.ToSingle(myValue.paramValue);
                }

                if (value != null)
                {
                    if (value == 1)
                        return true;
                    else
                        return false;
                }
                return null;
            }
        }

        /// <summary>
        /// Oven Template [°C]
        /// </summary>
        public float? OvenTemplate
        {
            get
            {
                // An absent temperature reads as 0 rather than null.
                float? value = 0;

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, OVENTEMPLATE), out myValue) == true)
                {
                    value = Convert.ToSingle(myValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Maximum Temperature[°C]
        /// </summary>
        public float? MaximumTemperature
        {
            get
            {
                // Same fallback as OvenTemplate: a missing entry reads as 0.
                float? value = 0;

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, MAXIMUMTEMPERATURE), out myValue) == true)
                {
                    value = Convert.ToSingle(myValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Rotary Valve-L
        /// </summary>
        public string RotaryValveL
        {
            get
            {
                string value = null;

                LSSParameterValue myValue;
                // The name is withheld (null) unless the model is in the valve-control list, even
                // when the entry exists. The port-number getters have no such model check.
                if (this.IsCapableOfValveControl &&
                    ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, ROTARYVALVEL), out myValue) == true)
                {
                    value = myValue.paramValue.ToString();
                }

                return value;
            }
        }

        /// <summary>
        /// Rotary Valve L Selected Port
        /// </summary>
        public int? RotaryValveLPortNumber
        {
            get
            {
                // An absent port reads as 0. A value Convert.ToInt32 cannot convert throws here.
                int? value = 0;

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ROTARYVALVELPORTN), out myValue) == true)
                {
                    value = Convert.ToInt32(myValue.paramValue);
                }

                return value;
            }
        }

        /// <summary>
        /// Rotary Valve-R
        /// </summary>
        public string RotaryValveR
        {
            get
            {
                string value = null;

                LSSParameterValue myValue;
                // Same gate as RotaryValveL: models outside the valve-control list get null.
                if (this.IsCapableOfValveControl &&
                    ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, ROTARYVALVER), out myValue) == true)
                {
                    value = myValue.paramValue.ToString();
                }

                return value;
            }
        }

        /// <summary>
        /// Rotary Valve R Selected Port
        /// </summary>
        public int? RotaryValveRPortNumber
        {
            get
            {
                int? value = 0;

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ROTARYVALVERPORTN), out myValue) == true)
                {
                    value = Convert.ToInt32(myValue.paramValue);
                }

                return value;
            }
        }
        #endregion

        #region CTO30A
        /// <summary>
        /// Check Warming Up Condition (True:Checked, False:Not Checked)
        /// </summary>
        public bool? ReadyCheck
        {
            get
            {
                // Same rule as EnableOven: only a value of 1 gives true, and an absent entry gives
                // false.
                float? value = 0;

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, READYCHECK), out myValue) == true)
                {
                    value = Convert.ToSingle(myValue.paramValue);
                }

                if (value != null)
                {
                    if (value == 1)
                        return true;
                    else
                        return false;
                }
                return null;
            }
        }

        /// <summary>
        ///  Heater Cobe tMp Mod
        /// </summary>
        public OVEN_HTCMPMOD? HeaterCompMod
        {
            get
            {
                OVEN_HTCMPMOD value = OVEN_HTCMPMOD.UNKNOWN;

                // Any model other than CTO30A gives null. HeaterCompFlow treats null as not AUTO.
                if (this.DeviceID != LC_DeviceID_Oven.CTO30A)
                    return null;

                LSSParameterValue myValue;
                if (this.IsCapableOfHeaterComp &&
                    ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TEMPERATURECOMPENSATION), out myValue) == true)
                {

                    // Example: a stored value of 1 becomes 1f and maps to MANUAL, and 0 maps to
                    // AUTO. Any other number, or an absent entry, leaves UNKNOWN.
                    float? tmp = Convert.ToSingle(myValue.paramValue);

                    if (HTCMPMOD_Dictionary.ContainsKey(tmp))
                        value = HTCMPMOD_Dictionary[tmp];
                }

                return value;
            }
        }

        /// <summary>
        /// Heater Cobe Flw
        /// </summary>
        public float? HeaterCompFlow
        {
            get
            {
                float? value = 0;
                // Reads HeaterCompMod, and through it DeviceID, on each call. In AUTO mode the
                // result is PumpCompFlow, which is null until assigned, so this getter can return
                // null.
                if (this.HeaterCompMod == OVEN_HTCMPMOD.AUTO)
                {
                    value = this.PumpCompFlow;
                }
                else
                {
                    LSSParameterValue myValue;
                    // MANUAL, UNKNOWN and non-CTO30A models take this path. For a model without
                    // heater compensation, the result stays 0.
                    if (this.IsCapableOfHeaterComp &&
                        ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TEMPERATURECOMPENSATIONFLOW), out myValue) == true)
                    {
                        value = Convert.ToSingle(myValue.paramValue);
                    }
                }

                return value;
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Filled in the constructor and never changed afterwards. The gated getters test DeviceID
        /// for membership in these lists.
        /// </summary>
        private List<LC_DeviceID_Oven> _capableOfValveControl = new List<LC_DeviceID_Oven>();
        private List<LC_DeviceID_Oven> _capableOfHeaterComp = new List<LC_DeviceID_Oven>();

        internal bool IsCapableOfValveControl
        {
            get
            {
                return this._capableOfValveControl.Contains(this.DeviceID);
            }
        }

        internal bool IsCapableOfHeaterComp
        {
            get
            {
                return this._capableOfHeaterComp.Contains(this.DeviceID);
            }
        }

        /// <summary>
        /// Nothing in this class assigns it. HeaterCompFlow returns it only in AUTO mode.
        /// </summary>
        internal float? PumpCompFlow
        {
            get;
            set;
        }
        #endregion

        #region LC/GC
        internal LCOvenParam()
        {
            this.ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            this.HTCMPMOD_Dictionary = new Dictionary<float?, OVEN_HTCMPMOD>();
            // The int keys convert to float? values 0 and 1, which match the float produced by
            // Convert.ToSingle in HeaterCompMod.
            this.HTCMPMOD_Dictionary.Add(0, OVEN_HTCMPMOD.AUTO);
            this.HTCMPMOD_Dictionary.Add(1, OVEN_HTCMPMOD.MANUAL);

            // Models whose rotary valve names are reported. Adding a model here exposes both valve
            // names for it.
            this._capableOfValveControl.Add(LC_DeviceID_Oven.CTO20A);
            this._capableOfValveControl.Add(LC_DeviceID_Oven.CTO20AC);
            this._capableOfValveControl.Add(LC_DeviceID_Oven.CTO30A);
            this._capableOfValveControl.Add(LC_DeviceID_Oven.CTO40C);
            this._capableOfValveControl.Add(LC_DeviceID_Oven.CTO40S);

            // CTO30A is the only entry, so IsCapableOfHeaterComp is true only for the model
            // HeaterCompMod already requires.
            this._capableOfHeaterComp.Add(LC_DeviceID_Oven.CTO30A);
        }

        internal void SetParamData(XmlNode node, string streamType)
        {
            // Each child is stored under streamType and its ID attribute. A missing ID attribute
            // or a key already stored throws, so each stream's node can be passed only once.
            foreach (XmlNode child in node.ChildNodes)
            {
                this.ParamDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText), this.GetParamValue(child));
            }
        }
        #endregion

        #region define
        /// <summary>
        /// UNKNOWN is -1, outside the 0 and 1 codes mapped in HTCMPMOD_Dictionary.
        /// </summary>
        public enum OVEN_HTCMPMOD : int
        {
            UNKNOWN = -1,
            AUTO = 0,
            MANUAL = 1
        }
        #endregion
    }
}
