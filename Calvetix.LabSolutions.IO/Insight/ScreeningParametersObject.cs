/*
 * Reads the ions-above-base-peak percentage for the screening parameters from the parent project
 * XML, and passes or fails the load depending on the object's version.
 */
using System;
using System.Xml;
using Calvetix.LabSolutions.IO.Insight.Utilities;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// Holds the screening Parameter data for this Insight Object.
        /// </summary>
        public partial class ScreeningParametersObject : InsightObjectComponent
        {
            private bool LoadIonsAboveBasePeakPercent()
            {
                bool isOK = false;

                // Objects at version 2 or lower have no such node, so the load passes and the
                // property keeps its value. For example, version 4 with a missing or non-integer
                // node returns false, while version 3 returns true.
                if (_parentInsightObj.InsightObjectVersion > 2)
                {
                    XmlNode ionsAboveBasePeakPercentNode = _parentInsightObj.GetNode("screening_parameters/ions_above_base_peak_percent");

                    int ionsAboveBasePeakPercent;
                    if (ionsAboveBasePeakPercentNode != null && int.TryParse(ionsAboveBasePeakPercentNode.InnerXml, out ionsAboveBasePeakPercent))
                    {
                        IonsAboveBasePeakPercent = ionsAboveBasePeakPercent;

                        isOK = true;
                    }

                    // At version 3 the node may be absent or unparsable without failing the load.
                    // The property is only set when parsing succeeds.
                    if (_parentInsightObj.InsightObjectVersion == 3)
                    {
                        isOK = true;
                    }
                }
                else
                {
                    isOK = true;
                }

                return isOK;
            }
        }
    }
}
