using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Base class  contains common member used by GCParam class. 
    /// </summary>
    public class GCParamBase : LSSParamData
    {

        /// <summary>
        /// Parameter Dictonary.
        /// </summary>
        internal Dictionary<LSSParameterKey, LSSParameterValue> ParamDictionary;

        /// <summary>
        /// UP Name of Config Stream.
        /// </summary>
        internal string ConfigUPName { get; set; }

        /// <summary>
        /// Line No of Config Stream.
        /// </summary>
        internal int ConfigLineNo { get; set; }

        /// <summary>
        /// Unit No of Config Stream.
        /// </summary>
        internal int ConfigUnitNo { get; set; }

        /// <summary>
        /// UP Name of Method Stream.
        /// </summary>
        internal string MethodUPName { get; set; }

        /// <summary>
        /// Line No of Method Stream.
        /// </summary>
        internal int MethodLineNo { get; set; }

        /// <summary>
        /// Unit No of Method Stream.
        /// </summary>
        internal int MethodUnitNo { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal GCParamBase()
        {
            ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            ConfigLineNo = 0;
            ConfigUnitNo = 0;
            MethodLineNo = 0;
            MethodUnitNo = 0;
        }

        /// <summary>
        /// Set parameter data to dictionary.
        /// </summary>
        /// <param name="xmlDoc">Xml File</param>
        /// <param name="streamType">Stream Type</param>
        internal virtual void SetParamData(XmlDocument xmlDoc, string streamType)
        {
            string xpath = "";
            if (CONFIGSTREAM == streamType)
            {
                // The unit and line numbers are inserted as bare numbers and the name in single
                // quotes, so a name containing a quote would break the XPath.
                xpath = "/GUD/UP[@Name='" + ConfigUPName + "' and @UI=" + ConfigUnitNo + " and @LI=" + ConfigLineNo + "]";
            }
            else if (METHODSTREAM == streamType)
            {
                xpath = "/GUD/UP[@Name='" + MethodUPName + "' and @UI=" + MethodUnitNo + " and @LI=" + MethodLineNo + "]";
            }
            // An unrecognised stream type leaves xpath empty and nothing is loaded.
            if (!String.IsNullOrEmpty(xpath))
            {
                // Only the first UP element that matches is read.
                XmlNode nd = xmlDoc.SelectSingleNode(xpath);
                if (nd != null)
                {
                    foreach (XmlNode child in nd.ChildNodes)
                    {
                        // Keys combine stream type and ID, so config and method entries can share
                        // an ID. Add throws on a duplicate key, so calling this twice for the same
                        // stream, or a node with a repeated ID, fails. A child without an ID
                        // attribute throws a NullReferenceException.
                        ParamDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText), GetParamValue(child));
                    }
                }
            }
        }

    }
}
