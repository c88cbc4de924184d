using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Parameters of the LC method's "SFC" unit, used by LCParametersObject and shaped like the other LC
    /// unit parsers.
    /// </summary>
    public class SFCParam : LSSParamData
    {
        private readonly Dictionary<LSSParameterKey, LSSParameterValue> ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();

        /// <summary>The pressure unit of the system controller.</summary>
        internal SCL_PUNIT PressUnit { get; set; }

        internal void SetParamData(XmlNode node, string streamType)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                this.ParamDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText), this.GetParamValue(child));
            }
        }
    }
}
