/*
 * Parses PDA parameter data from two UTF-16 XML streams, a method stream and a config stream, into
 * one PDAParam held by this storage object. Both setters merge into the same field and create it
 * on first use, so they may run in either order; each tags what it writes with its own stream
 * name. Any exception while decoding, parsing or reading attributes is caught and reported as
 * E_UNSUPPORTEDFILE, and whatever a failed call had already written stays in the field.
 * GetPDAParameters hands out that shared instance, or E_FAIL while neither setter has created it.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.MassDataProc;
using System.Xml;

namespace Calvetix.LabSolutions.IO.PDAParameters 
{
    /// <summary>
    /// Public class of loading data process for PDA of I/O module
    /// </summary>
    public class PDAParametersObject : LssStgObject
    {
        // The key under which the file object holds this storage object (GetLssStgObject).
        internal const string FileTag = FileObject.PDAPARAMETERSOBJ;
        /// <summary>
        /// Stays null until a setter finds a UP node named PDA. Both setters share it, and
        /// GetPDAParameters returns it as-is rather than a copy.
        /// </summary>
        private PDAParam PDAParamdata = null;
        private const string METHODSTREAM = "Method";
        private const string CONFIGSTREAM = "Config";

        /// <summary>
        /// Sets method stream data.
        /// </summary>
        /// <param name="methodStreamBuf">Method stream buffer.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        internal IoModuleResult SetMethodStreamData(byte[] methodStreamBuf)
        {
            // Starts as the failure code so that every exit through the catch reports an
            // unsupported file.
            var ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                string xmlText = System.Text.Encoding.Unicode.GetString(methodStreamBuf);
                var xDoc = new XmlDocument();
                xDoc.LoadXml(xmlText);
                // Selects UP elements at any depth under any GUD element. A UP node without a Name
                // attribute throws here, and the catch turns that into E_UNSUPPORTEDFILE.
                XmlNodeList xmlnodeLst = xDoc.SelectNodes("//GUD//UP");
                foreach(XmlNode xmlNode in xmlnodeLst)
                {
                    if( xmlNode.Attributes["Name"].InnerText == "PDA")
                    {
                        if( PDAParamdata == null)
                        {
                            PDAParamdata = new PDAParam();
                        }
                        PDAParamdata.SetParamData(xmlNode, METHODSTREAM);
                    }
                }
                // If neither this call nor an earlier one found a PDA node, PDAParamdata is still
                // null, so this access throws and the method returns E_UNSUPPORTEDFILE.
                // Event-program TP nodes are read only when the UP pass left event-program data
                // set.
                if (PDAParamdata.PDAEventProgParamData != null)
                {
                    xmlnodeLst = xDoc.SelectNodes("//GUD//TP");
                    foreach (XmlNode xmlNode in xmlnodeLst)
                    {
                        // Only TP nodes whose UN is PDA and whose PgN is EventProgram are merged.
                        // A TP node that lacks either attribute throws into the catch.
                        if (xmlNode.Attributes["UN"].InnerText == "PDA" &&
                            xmlNode.Attributes["PgN"].InnerText == "EventProgram")
                        {
                            if( PDAParamdata == null)
                            {
                                PDAParamdata = new PDAParam();
                            }
                            PDAParamdata.SetEventProgramParamData(xmlNode, METHODSTREAM);
                        }
                    }
                }
                ret = IoModuleResult.S_OK;
                var lamp = PDAParamdata.Lamp;
            }
            catch
            {
                // do noting. no pda data.
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Sets config stream data.
        /// </summary>
        /// <param name="configStreamBuf">Config stream buffer.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        internal IoModuleResult SetConfigStreamData(byte[] configStreamBuf)
        {
            var ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                string xmlText = System.Text.Encoding.Unicode.GetString(configStreamBuf);
                var xDoc = new XmlDocument();
                xDoc.LoadXml(xmlText);
                XmlNodeList xmlnodeLst = xDoc.SelectNodes("//GUD//UP");
                foreach (XmlNode xmlNode in xmlnodeLst)
                {
                    if (xmlNode.Attributes["Name"].InnerText == "PDA")
                    {
                        if (PDAParamdata == null)
                        {
                            PDAParamdata = new PDAParam();
                        }
                        PDAParamdata.SetParamData(xmlNode, CONFIGSTREAM);
                    }
                }
                // Config data counts as success only when the merged PDAParam reports itself as
                // supported. A null field here throws and ends in the catch the same way.
                if (!PDAParamdata.IsSupported)
                    return ret;
                ret = IoModuleResult.S_OK;
            }
            catch {
                return ret;
            }
           
            return ret;
        }

        /// <summary>
        /// Gets PDA parameters.
        /// </summary>
        /// <param name="paramObj">Output PDA parameter object.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        public IoModuleResult GetPDAParameters(out PDAParam paramObj)
        {
            // Starts as success and is downgraded to E_FAIL only when no data exists.
            var ret = IoModuleResult.S_OK;
            paramObj = PDAParamdata;

            // While no setter has created the data, the caller gets a null paramObj together with
            // E_FAIL.
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }
    }
}
