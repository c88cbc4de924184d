/*
 * Exposes the interface unit's settings by looking up values that SetParamData has loaded into
 * ParamDictionary, keyed by stream type and parameter ID. The unit name comes from the config
 * stream and every other stored value comes from the method stream, so both streams must be loaded
 * before the getters return data. Missing keys give null. Pressures are stored in kPa and are
 * converted on every read into the gas pressure unit of the parent's system controller data.
 * Backflush values are only reported when the backflush flag is true.
 */
using System;
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Class providing member variables and methods
    /// to process GC Interface information
    /// </summary>
    public class GCInterfaceParam : GCParamBase
    {
        /// <summary>
        /// Parameter IDs looked up under the AFT unit; they must match the ID attributes of the
        /// child nodes that SetParamData reads.
        /// </summary>
        private const string UNITNAME = "Name";
        private const string BACKFLUSH = "AFTBF";
        private const string BACKFLUSHSTARTTIME = "AFTBFStartTim";
        private const string BACKFLUSHINJPRESS = "AFTBFInjPrs";
        private const string BACKFLUSHAPCPRESS = "AFTBFAPCPrs";
        private const string PRESS_PROG_INITPRESS = "AFTPrsPgIniPrs";

        /// <summary>
        /// Owning parameter object, used only to fetch the current gas pressure unit for converting
        /// kPa values.
        /// </summary>
        private GCParametersObject _parent;
        internal GCInterfaceParam(GCParametersObject parent)
        {
            _parent = parent;
            // SetParamData builds its XPath from these names, so both config and method lookups
            // select the UP element named AFT, with unit and line indices left at the base default
            // of zero unless changed.
            ConfigUPName = "AFT";
            MethodUPName = "AFT";
            // Not filled from the dictionary; stays null until a caller assigns it.
            InterfaceTemperature = null;
        }

        /// <summary>
        /// Get Interface Unit Name.
        /// Return null if Unit Name isn't set.
        /// </summary>
        public string Name
        {
            get
            {
                string prmValueStr = null;
                LSSParameterValue study;
                // Only the config stream is searched here; the same ID stored under the method
                // stream would not match.
                LSSParameterKey key = new LSSParameterKey(CONFIGSTREAM, UNITNAME);
                if (ParamDictionary.TryGetValue(key, out study))
                {
                    prmValueStr = study.paramValue.ToString();
                }
                return prmValueStr;
            }
        }

        /// <summary>
        /// Get/Set heating temperature of Interface
        /// </summary>
        public float? InterfaceTemperature { get; set; }

        /// <summary>
        /// Get Switching pressure
        /// Return null if switching pressure isn't set.
        /// </summary>
        public float? SwitchingPressure
        {
            get
            {
                float? returnData = null;

                //set to Method stream for this time         
                LSSParameterValue study;
                // The initial pressure of the pressure program is reported as the switching
                // pressure.
                LSSParameterKey key = new LSSParameterKey(METHODSTREAM, PRESS_PROG_INITPRESS);
                if (ParamDictionary.TryGetValue(key, out study))
                {
                    float presssureVal = Convert.ToSingle(study.paramValue);

                    // The target unit is read from the parent on each call, so a changed
                    // controller unit changes the returned value without reloading.
                    returnData = (float)ToolConverter.ConvertGasPressureValue(
                        presssureVal, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                }
                return returnData;
            }
        }

        /// <summary>
        /// Get Backflush Flag
        /// </summary>
        public bool? BackFlush
        {
            get
            {
                bool? returnData = null;

                LSSParameterValue study;
                LSSParameterKey key = new LSSParameterKey(METHODSTREAM, BACKFLUSH);
                if (ParamDictionary.TryGetValue(key, out study))
                {
                    returnData = Convert.ToBoolean(study.paramValue);
                }
                return returnData;
            }
        }

        /// <summary>
        /// Get Backflush Time
        /// </summary>
        public float? BackFlushTime
        {
            get
            {
                float? returnData = null;

                // A null flag (key absent) fails this comparison just like false, so the time is
                // null in both cases; when present it is returned as stored, with no unit
                // conversion.
                if (BackFlush == true)
                {
                    LSSParameterValue study;
                    LSSParameterKey key = new LSSParameterKey(METHODSTREAM, BACKFLUSHSTARTTIME);
                    if (ParamDictionary.TryGetValue(key, out study))
                    {
                        returnData = Convert.ToSingle(study.paramValue);
                    }
                }
                return returnData;
            }
        }

        /// <summary>
        /// Get Backflush Switching Pressure.
        /// Return null if switching pressure isn't set.
        /// </summary>
        public float? BackFlushSwitchingPressure
        {
            get
            {
                float? returnData = null;

                // Gated like BackFlushTime: a stored APC pressure is ignored unless the backflush
                // flag is present and true.
                if (BackFlush == true)
                {
                    LSSParameterValue study;
                    LSSParameterKey key = new LSSParameterKey(METHODSTREAM, BACKFLUSHAPCPRESS);
                    if (ParamDictionary.TryGetValue(key, out study))
                    {
                        float presssureVal = Convert.ToSingle(study.paramValue);

                        returnData = (float)ToolConverter.ConvertGasPressureValue(
                            presssureVal, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }
                }
                return returnData;
            }
        }

        /// <summary>
        /// Get Backflush Injection Pressure
        /// </summary>
        public float? BackFlushInjPressure
        {
            get
            {
                float? returnData = null;

                // Same gate and kPa conversion as the APC pressure, reading the injection pressure
                // ID instead.
                if (BackFlush == true)
                {
                    LSSParameterValue study;
                    LSSParameterKey key = new LSSParameterKey(METHODSTREAM, BACKFLUSHINJPRESS);
                    if (ParamDictionary.TryGetValue(key, out study))
                    {
                        float presssureVal = Convert.ToSingle(study.paramValue);

                        returnData = (float)ToolConverter.ConvertGasPressureValue(
                            presssureVal, SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                    }
                }
                return returnData;
            }
        }
    }
}
