using System;
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// An additional flow controller (APC) unit of a GC, parsed in the way of GCAdditionalHeaterParam, the parser of
    /// the additional heater units.
    /// </summary>
    public class GCAdditionalFlowParam : GCParamBase
    {
        const string UNITNAME = "Name";
        const string PORT = "Port";
        const string INITIALPRESS = "AddFlPgIniPress";

        private GCParametersObject _parent;

        internal GCAdditionalFlowParam(GCParametersObject parent)
        {
            this._parent = parent;
            this.ConfigUPName = "ADDFLOW";
            this.MethodUPName = "ADDFLOW";
        }

        /// <summary>Whether the configuration holds this unit (its UP element was found).</summary>
        internal bool IsUsable => this.ParamDictionary.Count > 0;

        public string Name
        {
            get
            {
                LSSParameterValue value;
                return this.ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, UNITNAME), out value) ? value.paramValue.ToString() : null;
            }
        }

        internal int? Port
        {
            get
            {
                LSSParameterValue value;
                return this.ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PORT), out value) ? Convert.ToInt32(value.paramValue) : null;
            }
        }

        /// <summary>The initial pressure, stored in kPa, in the controller's gas pressure unit.</summary>
        public float? Pressure
        {
            get
            {
                LSSParameterValue value;
                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, INITIALPRESS), out value))
                {
                    return (float)ToolConverter.ConvertGasPressureValue(Convert.ToSingle(value.paramValue), SCL_GAS_PUNIT.KPA, _parent.GCSystemControllerParamData.GasPressUnit);
                }
                return null;
            }
        }
    }
}
