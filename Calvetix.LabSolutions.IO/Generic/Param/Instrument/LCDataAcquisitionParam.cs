/*
 * Reads the LC stop time from a time-program XML node. SetParamData walks each child group and
 * collects that group's entries into a scratch dictionary. It keeps only the time entry of the
 * first group whose code entry reads "97", then stops. LCStopTime reads that single stored entry
 * and reports 0 when no group matched.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{

    /// <summary>
    /// Data Acquistion Parameter Information
    /// </summary>
    public class LCDataAcquisitionParam : LSSParamData
    {
        #region Liquid Phase Chromatography (LC)
        private const string TIME = "TMPGtime";
        private const string CODE = "TMPGcode";
        private const string DATA = "TMPGdata";
        #endregion
        #region LC
        private const string COMMENT = "TMPGcomment";
        #endregion
        private Dictionary<LSSParameterKey, LSSParameterValue> ParamDictionary;

        #region Liquid Phase Chromatography (LC)
        /// <summary>
        /// LC Stop time[min]
        /// </summary>
        public float? LCStopTime
        {
            get
            {
                // Starts at 0 rather than null, so a missing stop time reads as 0.
                float? value = 0;

                LSSParameterValue myValue;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TIME), out myValue) == true)
                {
                    value = Convert.ToSingle(myValue.paramValue);
                }

                return value;
            }
        }
        #endregion

        #region private function
        /// <summary>
        /// Constructor
        /// </summary>
        internal LCDataAcquisitionParam()
        {
            this.ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
        }

        internal void SetParamData(XmlNode node, string streamType)
        {
            // Scratch map reused for every group. It is cleared after each non-matching group so
            // that keys from one group cannot collide with the next.
            Dictionary<LSSParameterKey, LSSParameterValue> tmpDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();

            foreach (XmlNode lcMethodsNode in node.ChildNodes)
            {
                foreach (XmlNode child in lcMethodsNode.ChildNodes)
                {
                    tmpDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText), this.GetParamValue(child));
                }

                // The lookup key is built from METHODSTREAM, so it matches only when streamType is
                // that stream. A group with no code entry throws KeyNotFoundException. Example:
                // for groups with codes 10, 97, 97, only the second group's time is stored and the
                // third group is never read.
                if (tmpDictionary[new LSSParameterKey(METHODSTREAM, CODE)].paramValue.ToString() == "97")
                {
                    // The matching group must also carry a time entry, or the indexer throws.
                    // Returning here also leaves any later groups unparsed.
                    ParamDictionary.Add(new LSSParameterKey(METHODSTREAM, TIME), tmpDictionary[new LSSParameterKey(METHODSTREAM, TIME)]);
                    return;
                }

                tmpDictionary.Clear();
            }
        }

        #endregion
    }
}
