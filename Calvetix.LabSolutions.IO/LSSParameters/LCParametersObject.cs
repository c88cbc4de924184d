/*
 * Turns the XML held in an LC method's Method and Config streams into per-device parameter objects
 * and hands them out through typed getters. SetMethodStreamData and SetConfigStreamData each
 * decode their buffer as UTF-16 text and walk the UP elements below GUD. They dispatch on the Name
 * attribute, and for most devices on the UI unit number, creating each device object the first
 * time it is seen and filling it from the node. The two methods write to the same device fields,
 * so a device found in both streams is one object filled twice, and the order of the two calls
 * changes the result. Pump nodes and the time program are applied only after the first pass,
 * because they depend on values from other devices. The getters return the stored objects with
 * S_OK, or E_FAIL when nothing of that kind was read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.Instrument;

namespace Calvetix.LabSolutions.IO.LSSParameters
{
    /// <summary>
    /// LC方法中装置参数Object类
    /// </summary>
    internal class LCParametersObject : LSSParametersObject
    {
        /// <summary>
        /// Passed as the second argument of every SetParamData call in SetMethodStreamData, marking
        /// the node as coming from the Method stream.
        /// </summary>
        private const string METHODSTREAM = "Method";
        /// <summary>
        /// Counterpart of METHODSTREAM, and the only stream name that SetConfigStreamData passes to
        /// SetParamData.
        /// </summary>
        private const string CONFIGSTREAM = "Config";

        #region "Method Instrument"
        /// <summary>
        /// Method装置参数ObjectにMethod内部Streamのデータを格納する処理
        /// </summary>
        /// <param name="methodStreamBuf">Method内部Streamのデータ。</param>
        internal override IoModuleResult SetMethodStreamData(byte[] methodStreamBuf)
        {
            // Starts as E_UNSUPPORTEDFILE and becomes S_OK only in the last statement of the try
            // block, so an exception anywhere in the parse returns E_UNSUPPORTEDFILE. Device
            // objects created or filled before the exception stay in their fields, and nothing is
            // rolled back.
            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                // Holds the Name attribute of the element being dispatched, and is reused by both
                // the UP loop and the TP loop.
                string strDeviceName = "";
                // Holds the UI attribute, the unit number, for PUMP, OVEN, DET and SFC elements.
                string strBuf = "";

                // The stream is read as UTF-16 little-endian text. A buffer in any other encoding
                // makes LoadXml throw, and the catch turns that into E_UNSUPPORTEDFILE.
                string strbuff = System.Text.Encoding.Unicode.GetString(methodStreamBuf);
                XmlDocument objxmlDoc = new XmlDocument();
                // LoadXml throws on text that is not well-formed XML, for example an empty buffer
                // with no root element, and that also ends in E_UNSUPPORTEDFILE.
                objxmlDoc.LoadXml(strbuff);
                // Each pump node stays null unless a PUMP element with that UI value appears, and
                // the last element seen for a unit wins. For example, a method with only units 1
                // and 2 leaves pumpCNode and pumpDNode null, and those nulls are passed on to the
                // pump object.
                XmlNode pumpANode = null;
                XmlNode pumpBNode = null;
                XmlNode pumpCNode = null;
                XmlNode pumpDNode = null;

                // Every UP element below a GUD element is visited in document order. A later
                // element with the same Name and UI is applied to the same object again, so its
                // values are set on top of the earlier ones.
                foreach (XmlNode objUpNode in objxmlDoc.SelectNodes("//GUD//UP"))
                {
                    // An UP element without a Name or UI attribute makes Attributes[...] null. The
                    // resulting NullReferenceException ends the whole parse with
                    // E_UNSUPPORTEDFILE.
                    strDeviceName = objUpNode.Attributes["Name"].InnerText;
                    // Names are matched exactly and case-sensitively. An element with any other
                    // name is skipped without error, including SUBCON and COLUMN, which only the
                    // config stream handles.
                    switch (strDeviceName)
                    {
                        case "SCL":
                            // Each device field is created on first sight and then kept. If
                            // SetConfigStreamData ran first, this fills the object that already
                            // holds the config values.
                            if (LCSystemControllerParamData == null)
                            {
                                LCSystemControllerParamData = new LCSystemControllerParam();
                            }
                            // The controller filled here is the one whose PressUnit and DeviceID
                            // are later copied into the SFC and time program objects.
                            LCSystemControllerParamData.SetParamData(objUpNode, METHODSTREAM);
                            break;

                        // The pump nodes are only collected here and are applied after both loops,
                        // because LCPumpParam.SetParamData takes all four units in one call.
                        case "PUMP":
                            // UI values are compared as strings, so only the exact texts 1 to 4
                            // are accepted. A value such as 01 or 5 falls to the default branch,
                            // and the node is dropped.
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    // The pump object is created only when unit 1 is present.
                                    // Nodes for units 2 to 4 are ignored if no unit 1 node exists.
                                    if (LCPumpParamData == null)
                                    {
                                        LCPumpParamData = new LCPumpParam();
                                    }
                                    pumpANode = objUpNode;
                                    break;
                                case "2":
                                    pumpBNode = objUpNode;
                                    break;
                                case "3":
                                    pumpCNode = objUpNode;
                                    break;
                                case "4":
                                    pumpDNode = objUpNode;
                                    break;
                                default:
                                    break;
                            }
                            break;

                        // There is a single autosampler field, so SIL elements are not split by
                        // UI.
                        case "SIL":
                            if (LCAutosamplerParamData == null)
                            {
                                LCAutosamplerParamData = new LCAutosamplerParam();
                            }
                            LCAutosamplerParamData.SetParamData(objUpNode, METHODSTREAM);
                            break;

                        // Up to four ovens are kept in separate fields by unit number. Their pump
                        // compensation flow is filled in later, after the pump nodes have been
                        // applied.
                        case "OVEN":
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    if (LCOvenParamData1 == null)
                                    {
                                        LCOvenParamData1 = new LCOvenParam();
                                    }
                                    LCOvenParamData1.SetParamData(objUpNode, METHODSTREAM);
                                    break;
                                case "2":
                                    if (LCOvenParamData2 == null)
                                    {
                                        LCOvenParamData2 = new LCOvenParam();
                                    }
                                    LCOvenParamData2.SetParamData(objUpNode, METHODSTREAM);
                                    break;
                                case "3":
                                    if (LCOvenParamData3 == null)
                                    {
                                        LCOvenParamData3 = new LCOvenParam();
                                    }
                                    LCOvenParamData3.SetParamData(objUpNode, METHODSTREAM);
                                    break;
                                case "4":
                                    if (LCOvenParamData4 == null)
                                    {
                                        LCOvenParamData4 = new LCOvenParam();
                                    }
                                    LCOvenParamData4.SetParamData(objUpNode, METHODSTREAM);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        // Only detector units 1 and 2 are kept. UI 1 maps to detector A and UI 2
                        // to detector B.
                        case "DET":
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    if (LCDetectorAParamData == null)
                                    {
                                        LCDetectorAParamData = new LCDetectorParam();
                                    }
                                    LCDetectorAParamData.SetParamData(objUpNode, METHODSTREAM);
                                    break;
                                case "2":
                                    if (LCDetectorBParamData == null)
                                    {
                                        LCDetectorBParamData = new LCDetectorParam();
                                    }
                                    LCDetectorBParamData.SetParamData(objUpNode, METHODSTREAM);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        // The SFC object copies the pressure unit from the system controller. This
                        // requires an SCL element earlier in the document, since a missing
                        // controller throws here and fails the parse.
                        case "SFC":
                            // Only SFC unit 1 is read and other UI values are ignored. SFC is
                            // handled only in the method stream.
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    if (SFCParamData == null)
                                    {
                                        SFCParamData = new SFCParam();
                                    }
                                    // The pressure unit is assigned before SetParamData, so that
                                    // call already sees the unit.
                                    SFCParamData.PressUnit = this.LCSystemControllerParamData.PressUnit;
                                    SFCParamData.SetParamData(objUpNode, METHODSTREAM);
                                    break;
                                default:
                                    break;
                            }
                            break;

                    }
                }

                // Time programs are read after all UP elements, because the device IDs copied into
                // the time program come from objects created by that first loop.
                foreach (XmlNode objTPNode in objxmlDoc.SelectNodes("//GUD//TP"))
                {
                    // Every TP element needs a Name attribute. A missing one throws and fails the
                    // whole parse, just as in the UP loop.
                    strDeviceName = objTPNode.Attributes["Name"].InnerText;
                    if(strDeviceName == "LC")
                    {
                        // The PgN attribute is read only for elements named LC, so TP elements
                        // with other names may lack it. Only the system controller time program is
                        // taken.
                        if( objTPNode.Attributes["PgN"].InnerText == "SCL$TIMEPROG" )
                        {
                            // Device IDs are copied only when the time program is first created. A
                            // second matching TP element reuses the existing object without
                            // refreshing these IDs.
                            if (LCTimeProgramData == null)
                            {
                                LCTimeProgramData = new LCTimeProgram();
                                // A missing system controller throws at this point, so a method
                                // with an LC time program needs an SCL element.
                                LCTimeProgramData.PressUnit = this.LCSystemControllerParamData.PressUnit;
                                LCTimeProgramData.SysConDeviceID = this.LCSystemControllerParamData.DeviceID;
                                if (LCDetectorAParamData != null)
                                {
                                    // The detector's Model value is what the time program receives
                                    // as that detector's device ID.
                                    LCTimeProgramData.DetADeviceID = this.LCDetectorAParamData.Model;
                                }
                                if (LCDetectorBParamData != null)
                                {
                                    LCTimeProgramData.DetBDeviceID = this.LCDetectorBParamData.Model;
                                }

                                if (LCPumpParamData != null)
                                {
                                    // The pump object has not yet been filled from this stream's
                                    // pump nodes, because that happens after both loops. These
                                    // valve IDs therefore hold whatever the object had before this
                                    // call, such as values from an earlier config load.
                                    LCTimeProgramData.PumpASVDeviceID = this.LCPumpParamData.ValveADeviceID;
                                    LCTimeProgramData.PumpBSVDeviceID = this.LCPumpParamData.ValveBDeviceID;
                                    LCTimeProgramData.PumpCSVDeviceID = this.LCPumpParamData.ValveCDeviceID;
                                    LCTimeProgramData.PumpDSVDeviceID = this.LCPumpParamData.ValveDDeviceID;
                                }

                                // The sub-controller objects are created only by
                                // SetConfigStreamData. Their valve IDs reach the time program only
                                // if the config stream was loaded before the method stream.
                                if (this.LCSubControllerAParamData != null)
                                {
                                    LCTimeProgramData.SubConASVDeviceID = this.LCSubControllerAParamData.ValveDeviceID;
                                }

                                if (this.LCSubControllerBParamData != null)
                                {
                                    // Sub-controller B writes the same SubConASVDeviceID field as
                                    // sub-controller A, so when both exist the value from B is the
                                    // one kept.
                                    LCTimeProgramData.SubConASVDeviceID = this.LCSubControllerBParamData.ValveDeviceID;
                                }

                            }

                            // The same TP node fills both the time program and the data
                            // acquisition parameters.
                            LCTimeProgramData.SetParamData(objTPNode, METHODSTREAM);
                            // If several matching TP elements exist, each one is applied in turn
                            // to the same time program and data acquisition objects, so later
                            // values are set over earlier ones.
                            if (LCDataAcquisitionParamData == null)
                            {
                                LCDataAcquisitionParamData = new LCDataAcquisitionParam();
                            }
                            LCDataAcquisitionParamData.SetParamData(objTPNode, METHODSTREAM);
                        }
                    }
                }

                // The pumps are set after the loops, so that the oven compensation flow taken from
                // them can be copied into every oven already created.
                if (LCPumpParamData != null)
                {
                    // Runs whenever a pump object exists, including one created earlier by
                    // SetConfigStreamData. In that case pumpANode can be null when the method has
                    // no unit 1 element.
                    LCPumpParamData.SetParamData(pumpANode, pumpBNode, pumpCNode, pumpDNode, METHODSTREAM);
                    if( LCOvenParamData1 != null )
                    {
                        // Every oven present receives the same compensation flow value from the
                        // single pump object.
                        LCOvenParamData1.PumpCompFlow = LCPumpParamData.OvenCompFlow;
                    }
                    if (LCOvenParamData2 != null)
                    {
                        LCOvenParamData2.PumpCompFlow = LCPumpParamData.OvenCompFlow;
                    }
                    if (LCOvenParamData3 != null)
                    {
                        LCOvenParamData3.PumpCompFlow = LCPumpParamData.OvenCompFlow;
                    }
                    if (LCOvenParamData4 != null)
                    {
                        LCOvenParamData4.PumpCompFlow = LCPumpParamData.OvenCompFlow;
                    }
                }

                // The CDD pump flow is applied only to the detector units present in the method.
                if(LCDetectorAParamData != null && LCDetectorAParamData._lcCDDParam != null)
                {
                    // The CDD flow is taken from the pump settings, so a detector with CDD
                    // parameters also needs a pump unit 1. Without one this line throws.
                    LCDetectorAParamData._lcCDDParam.SetPumpFlow((LCCDDParam.PUMP_MODE)this.LCPumpParamData.Mode,
                        this.LCPumpParamData.AFlow, this.LCPumpParamData.BFlow, this.LCPumpParamData.CFlow, this.LCPumpParamData.TotalFlow);

                }

                // As with detector A, the cast keeps the numeric pump mode, so pump mode value n
                // becomes PUMP_MODE value n.
                if (LCDetectorBParamData != null && LCDetectorBParamData._lcCDDParam != null)
                {
                    LCDetectorBParamData._lcCDDParam.SetPumpFlow((LCCDDParam.PUMP_MODE)this.LCPumpParamData.Mode,
                        this.LCPumpParamData.AFlow, this.LCPumpParamData.BFlow, this.LCPumpParamData.CFlow, this.LCPumpParamData.TotalFlow);

                }
                // Reached only when every step above finished without an exception.
                ret = IoModuleResult.S_OK;
            }
            catch
            {
                // The caught exception is discarded. Callers get only the result code, and ret is
                // still E_UNSUPPORTEDFILE here.
                return ret;
            }

            return ret;
        }
        #endregion

        #region "Config Instrument"
        /// <summary>
        /// Config装置参数ObjectにConfig内部Streamのデータを格納する処理
        /// </summary>
        /// <param name="configStreamBuf">Config内部Streamのデータ。</param>
        internal override IoModuleResult SetConfigStreamData(byte[] configStreamBuf)
        {
            // Declared outside the try block but used only inside it.
            string strDeviceName = "";
            // Unlike the method stream, success here also depends on an SCL element being found,
            // not only on the absence of exceptions.
            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                string strBuf = "";
                // As with the method stream, the buffer must be UTF-16 little-endian XML.
                // Otherwise the load fails and E_UNSUPPORTEDFILE is returned.
                string strbuff = System.Text.Encoding.Unicode.GetString(configStreamBuf);
                XmlDocument objxmlDoc = new XmlDocument();
                objxmlDoc.LoadXml(strbuff);
                XmlNode pumpANode = null;
                XmlNode pumpBNode = null;
                XmlNode pumpCNode = null;
                XmlNode pumpDNode = null;

                // Uses the same dispatch as the method stream, plus SUBCON and COLUMN, which are
                // read only here. TP and SFC elements are not read from this stream.
                foreach (XmlNode objUpNode in objxmlDoc.SelectNodes("//GUD//UP"))
                {
                    // A missing Name or UI attribute throws here as well. The catch then returns
                    // E_UNSUPPORTEDFILE, and any objects already filled keep their values.
                    strDeviceName = objUpNode.Attributes["Name"].InnerText;
                    switch (strDeviceName)
                    {
                        case "SCL":
                            if (LCSystemControllerParamData == null)
                            {
                                LCSystemControllerParamData = new LCSystemControllerParam();
                            }
                            this.LCSystemControllerParamData.SetParamData(objUpNode, CONFIGSTREAM);
                            break;

                        // As in the method stream, the pump nodes are only collected here and are
                        // passed together to the pump object after the loop.
                        case "PUMP":
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    if (this.LCPumpParamData == null)
                                    {
                                        this.LCPumpParamData = new LCPumpParam();
                                    }
                                    pumpANode = objUpNode;
                                    break;
                                case "2":
                                    pumpBNode = objUpNode;
                                    break;
                                case "3":
                                    pumpCNode = objUpNode;
                                    break;
                                case "4":
                                    pumpDNode = objUpNode;
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case "SIL":
                            if (this.LCAutosamplerParamData == null)
                            {
                                this.LCAutosamplerParamData = new LCAutosamplerParam();
                            }
                            this.LCAutosamplerParamData.SetParamData(objUpNode, CONFIGSTREAM);
                            break;

                        case "OVEN":
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    if (this.LCOvenParamData1 == null)
                                    {
                                        this.LCOvenParamData1 = new LCOvenParam();
                                    }
                                    this.LCOvenParamData1.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                case "2":
                                    if (this.LCOvenParamData2 == null)
                                    {
                                        this.LCOvenParamData2 = new LCOvenParam();
                                    }
                                    this.LCOvenParamData2.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                case "3":
                                    if (this.LCOvenParamData3 == null)
                                    {
                                        this.LCOvenParamData3 = new LCOvenParam();
                                    }
                                    this.LCOvenParamData3.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                case "4":
                                    if (this.LCOvenParamData4 == null)
                                    {
                                        this.LCOvenParamData4 = new LCOvenParam();
                                    }
                                    this.LCOvenParamData4.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case "DET":
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    if (this.LCDetectorAParamData == null)
                                    {
                                        this.LCDetectorAParamData = new LCDetectorParam();
                                    }
                                    this.LCDetectorAParamData.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                case "2":
                                    if (this.LCDetectorBParamData == null)
                                    {
                                        this.LCDetectorBParamData = new LCDetectorParam();
                                    }
                                    this.LCDetectorBParamData.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Sub-controller units 1 and 2 map to A and B. SetMethodStreamData reads
                        // valve IDs from these objects when it creates the time program.
                        case "SUBCON":
                            strBuf = objUpNode.Attributes["UI"].InnerText;
                            switch (strBuf)
                            {
                                case "1":
                                    if (this.LCSubControllerAParamData == null)
                                    {
                                        this.LCSubControllerAParamData = new LCSubControllerParam();
                                    }
                                    this.LCSubControllerAParamData.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                case "2":
                                    if (this.LCSubControllerBParamData == null)
                                    {
                                        this.LCSubControllerBParamData = new LCSubControllerParam();
                                    }
                                    this.LCSubControllerBParamData.SetParamData(objUpNode, CONFIGSTREAM);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // The column has no unit number, and this is the only place it is created.
                        // GetLCColumnParameters therefore fails until a config stream with a
                        // COLUMN element has been loaded.
                        case "COLUMN":
                            if (this.LCColumnParamData == null)
                            {
                                this.LCColumnParamData = new LCColumnParam();
                            }
                            this.LCColumnParamData.SetParamData(objUpNode, CONFIGSTREAM);
                            break;

                    }
                }


                // A config stream without an SCL element keeps E_UNSUPPORTEDFILE even when no
                // exception occurs, and in that case the collected pump nodes are never applied.
                if (this.LCSystemControllerParamData != null)
                {
                    if (this.LCPumpParamData != null)
                    {
                        this.LCPumpParamData.SetParamData(pumpANode, pumpBNode, pumpCNode, pumpDNode, CONFIGSTREAM);
                        // The pressure unit is assigned after SetParamData, so it replaces
                        // whatever value that call may have set.
                        this.LCPumpParamData.PressUnit = this.LCSystemControllerParamData.PressUnit;
                    }
                    // Set even when no pump element was found, since only the system controller is
                    // required for success.
                    ret = IoModuleResult.S_OK;
                }
            }
            catch
            {
                // As in the method stream, the exception is discarded and E_UNSUPPORTEDFILE is
                // returned. Objects filled before the failure remain.
                return ret;
            }

            return ret;
        }
        #endregion

        #region "Instrumental Parameters"

        /// <summary>
        /// LCSystemControllerのパラメータを取得する処理
        /// </summary>
        /// <param name="paramObj">LCSystemControllerのパラメータ。 </param>
        public override IoModuleResult GetLCSystemControllerParameters(out LCSystemControllerParam paramObj)
        {
            // Returns the stored object itself. It gives E_FAIL with a null out value when no SCL
            // element has been read from either stream.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = this.LCSystemControllerParamData;
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// LCDataAcquisitionのパラメータを取得する処理
        /// </summary>
        /// <param name="paramObj">LCDataAcquisitionのパラメータ。 </param>
        public override IoModuleResult GetLCDataAcquisitionParameters(out LCDataAcquisitionParam paramObj)
        {
            // The data acquisition object is created only from an LC time program in the method
            // stream, so this returns E_FAIL after a config-only load.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = this.LCDataAcquisitionParamData;
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// LCAutoSamplerのパラメータを取得する処理
        /// </summary>
        /// <param name="paramObj">LCAutoSamplerのパラメータ。 </param>
        public override IoModuleResult GetLCAutosamplerParameters(out LCAutosamplerParam paramObj)
        {
            // Returns E_FAIL until a SIL element has been read from either stream.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = this.LCAutosamplerParamData;
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// LCOven1~4のパラメータ（最大4つまで）を取得する処理
        /// </summary>
        /// <param name="paramObj">LCOven1~4のパラメータ。 </param>
        public override IoModuleResult GetLCOvenParameters(out List<LCOvenParam> paramObj)
        {
            // A new list is built on each call, but it holds the stored oven objects rather than
            // copies.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = new List<LCOvenParam>();

            // Ovens are added in unit order and absent ones are skipped, so the list index is not
            // the unit number. For example, with ovens 1 and 3 read, the list has two entries and
            // oven 3 sits at index 1.
            if (this.LCOvenParamData1 != null)
            {
                paramObj.Add( this.LCOvenParamData1 );
            }
            if (this.LCOvenParamData2 != null)
            {
                paramObj.Add(this.LCOvenParamData2);
            }
            if (this.LCOvenParamData3 != null)
            {
                paramObj.Add(this.LCOvenParamData3);
            }
            if (this.LCOvenParamData4 != null)
            {
                paramObj.Add(this.LCOvenParamData4);
            }
            // On E_FAIL the out value is an empty list, not null.
            if( paramObj.Count() == 0)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// LCPumpのパラメータを取得する処理
        /// </summary>
        /// <param name="paramObj">LCPumpのパラメータ。 </param>
        public override IoModuleResult GetLCPumpParameters(out LCPumpParam paramObj)
        {
            // The pump object can come from either stream. It exists once a PUMP element with UI 1
            // has been seen.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = this.LCPumpParamData;
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// LCTimeProgramのパラメータを取得する処理
        /// </summary>
        /// <param name="paramObj">LCTimeProgramのパラメータ。 </param>
        public override IoModuleResult GetLCTimeProgramParameters(out LCTimeProgram paramObj)
        {
            // Only SetMethodStreamData creates the time program, so this returns E_FAIL until a
            // method stream with an LC time program has been loaded.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = this.LCTimeProgramData;
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// LCDetectorA/Bのパラメータ（最大2つまで）を取得する処理
        /// </summary>
        /// <param name="paramObj">LCDetectorA/Bのパラメータ。 </param>
        public override IoModuleResult GetLCDetectorParameters(out List<LCDetectorParam> paramObj)
        {
            // A detector object that exists but has a Model of 0 is left out, so a detector can be
            // held in its field yet be missing from this list.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = new List<LCDetectorParam>();

            // Model is compared as an unsigned value, so only an exact zero excludes the detector.
            if (this.LCDetectorAParamData != null && LCDetectorAParamData.Model != 0 )
            {
                paramObj.Add(this.LCDetectorAParamData);
            }
            if (this.LCDetectorBParamData != null && LCDetectorBParamData.Model != 0)
            {
                paramObj.Add(this.LCDetectorBParamData);
            }
            // For example, detector A with Model 0 and no detector B gives an empty list and
            // E_FAIL, even though detector A was read.
            if (paramObj.Count() == 0)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// LCColumnのパラメータを取得する処理
        /// このメソッドを利用するには、Configファイルの読み込みが必要。
        /// </summary>
        /// <param name="paramObj">LCColumnのパラメータ。 </param>
        public override IoModuleResult GetLCColumnParameters(out LCColumnParam paramObj)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = this.LCColumnParamData;
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// SFCのパラメータを取得する処理
        /// </summary>
        /// <param name="paramObj">SFCのパラメータ。 </param>
        public override IoModuleResult GetSFCParameters(out SFCParam paramObj)
        {
            // SFC is read only from the method stream and only for unit 1, so a config-only load
            // always returns E_FAIL here.
            IoModuleResult ret = IoModuleResult.S_OK;
            paramObj = this.SFCParamData;
            if (paramObj == null)
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }
        #endregion
    }
}
