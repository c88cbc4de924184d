/*
 * Turns instrument-method XML parameter nodes into typed values. GetParamValue collects a node's
 * "Val" text and "Type" code and passes them to LSSParameterValue, which parses the text by that
 * code; subclasses then store each result under an LSSParameterKey of stream type and parameter
 * ID.
 */
using System;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Base of the LC/GC instrument-parameter parsers, shaped like its PDA sibling PDAParamData:
    /// parameters of the instrument-method XML,
    /// keyed by stream type and parameter ID, each an "Val" text of a "Type".
    /// </summary>
    public class LSSParamData
    {
        internal const string METHODSTREAM = "Method";
        internal const string CONFIGSTREAM = "Config";
        internal const string PUMP_PARAMTYPE = "PumpParametersType";

        /// <summary>
        /// As a struct, the key uses value equality over both string fields, so keys built from the
        /// same stream and ID find the same dictionary entry.
        /// </summary>
        internal struct LSSParameterKey
        {
            public string streamType;
            public string paramId;

            public LSSParameterKey(string streamtype, string id)
            {
                streamType = streamtype;
                paramId = id;
            }
        }

        internal class LSSParameterValue
        {
            public object paramValue;

            public LSSParameterValue(int paramtype, string value)
            {
                paramValue = null;
                // Any code outside the enum, including 0, leaves paramValue null. The numeric
                // Parse calls throw on text that does not parse.
                switch ((Type)paramtype)
                {
                    case Type.FLOAT:
                        // FLOAT text goes through ToolConverter.HexStringToFloat rather than a
                        // decimal parse.
                        paramValue = ToolConverter.HexStringToFloat(value);
                        break;
                    case Type.INT:
                        paramValue = Int32.Parse(value);
                        break;
                    case Type.SHORT:
                        paramValue = Int16.Parse(value);
                        break;
                    case Type.STRING:
                        paramValue = value;
                        break;
                    // USHORT is parsed as UInt32 too, so both unsigned codes come out as a boxed
                    // uint. Callers read it with Convert.
                    case Type.UINT:
                    case Type.USHORT:
                        paramValue = UInt32.Parse(value);
                        break;
                    case Type.ULONG:
                        paramValue = UInt64.Parse(value);
                        break;
                }
            }
        }

        internal enum Type
        {
            SHORT = 2,
            INT = 3,
            FLOAT = 4,
            STRING = 8,
            UINT = 17,
            USHORT = 18,
            ULONG = 19
        }

        /// <summary>The value of a parameter node: its "Val" text read as its "Type".</summary>
        internal LSSParameterValue GetParamValue(XmlNode node)
        {
            string strVal = "";
            int intType = 0;
            // If a node has more than one "Val" or "Type" child, the last one wins.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "Val")
                {
                    strVal = childNode.InnerText;
                }
                if (childNode.Name == "Type")
                {
                    // A "Type" text that does not parse leaves intType at 0, which gives a null
                    // value.
                    int.TryParse(childNode.InnerText, out intType);
                }
            }
            return new LSSParameterValue(intType, strVal);
        }
    }
}
