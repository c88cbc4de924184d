/*
 * Parses LC detector settings from an XML node and decides which detector family they belong to.
 * SetParamData stores each child's value, then reads the model from the device ID entry. It maps
 * that model through a fixed model-to-family table and creates the one matching family object,
 * handing it the same dictionary. The family properties return that object, and the other three
 * stay null. A model that is missing, unconvertible or not in the table yields UNKNOWN, and then
 * no family object is created.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Detecor Parameter Information
    /// </summary>
    public class LCDetectorParam : LSSParamData
    {
        #region private
        private const string DEVICEID = "DevID";

        #endregion


        /// <summary>
        /// Shared by reference with whichever family object SetParamData creates, so both read the
        /// same entries.
        /// </summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> Detector_ParamDictionary;
        /// <summary>
        /// Fixed table filled in the constructor. Any model not listed there maps to UNKNOWN.
        /// </summary>
        private Dictionary<LC_DeviceID_Detector, DET_TYPE> Detector_TypeDictionary;

        /// <summary>
        /// Detaector Type
        /// </summary>
        internal DET_TYPE DetectorType
        {
            get
            {
                DET_TYPE type;
                // Re-evaluates Model on every call, so the result depends on what the parameter
                // dictionary holds at that moment.
                if (Detector_TypeDictionary.TryGetValue(this.Model, out type))
                    return type;
                else
                    return DET_TYPE.UNKNOWN;
            }
        }

        #region private field
        internal LCUVParam _lcUVParam;
        internal LCRFParam _lcRFParam;
        internal LCRIDParam _lcRIDParam;
        internal LCCDDParam _lcCDDParam;

        #endregion

        #region LC
        /// <summary>
        ///  UV Detector Parameter Information
        /// </summary>
        public LCUVParam UVParameters
        {
            get
            {
                // Unlike the other three family properties, this one checks the family again. It
                // returns null for any non-UV model.
                if (this.DetectorType == DET_TYPE.UV)
                    return _lcUVParam;
                else
                    return null;
            }
        }

        /// <summary>
        /// RF Detector Parameter Information
        /// </summary>
        public LCRFParam RFParameters
        {
            get
            {
                // Null unless SetParamData found a model mapped to RF and created this object.
                return _lcRFParam;
            }
        }

        /// <summary>
        /// Refractive index detector Parameter Information
        /// </summary>
        public LCRIDParam RIDParameters
        {
            get
            {
                // Null unless SetParamData found a model mapped to RID.
                return _lcRIDParam;
            }
        }

        /// <summary>
        /// Conductivity Detector Parameter Information
        /// </summary>
        public LCCDDParam CDDParameters
        {
            get
            {
                // Null unless SetParamData found a model mapped to CDD.
                return _lcCDDParam;
            }
        }
        #endregion

        #region Liquid Phase Chromatography (LC)
        /// <summary>
        /// Model
        /// </summary>
        public LC_DeviceID_Detector Model
        {
            get
            {
                LC_DeviceID_Detector value = LC_DeviceID_Detector.NoDevice;

                LSSParameterValue myValue;
                // A missing device ID entry leaves NoDevice, which is not in the type table, so
                // DetectorType becomes UNKNOWN.
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, DEVICEID), out myValue) == true)
                {
                    try
                    {
                        // Enum.ToObject accepts integral values. A number with no named member
                        // still succeeds and gives an unnamed model, which then maps to UNKNOWN. A
                        // non-integral value such as a string throws ArgumentException and is
                        // reported as NoDevice.
                        value = (LC_DeviceID_Detector)Enum.ToObject(typeof(LC_DeviceID_Detector), myValue.paramValue);
                    }
                    catch (Exception)
                    {
                        value = LC_DeviceID_Detector.NoDevice;
                    }
                }

                return value;
            }
        }
        #endregion

        #region private function
        /// <summary>
        /// Constructor
        /// </summary>
        internal LCDetectorParam()
        {
            this.Detector_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            this.Detector_TypeDictionary = new Dictionary<LC_DeviceID_Detector, DET_TYPE>();
            // Dictionary.Add throws on a repeated model, so each model appears once. To support a
            // new model, add one line mapping it to its family.
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD10A, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD10AV, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD10Ai, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD10AVi, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD10Avp, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD10AVvp, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD20A, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.SPD20AV, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.LC2010_DET, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.LC2030_UVD, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.LC2040_UVD, DET_TYPE.UV);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.RF10A, DET_TYPE.RF);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.RF10AXL, DET_TYPE.RF);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.RF20A, DET_TYPE.RF);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.RF20AXS, DET_TYPE.RF);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.RID10A, DET_TYPE.RID);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.RID20A, DET_TYPE.RID);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.CDD10Asp, DET_TYPE.CDD);
            this.Detector_TypeDictionary.Add(LC_DeviceID_Detector.CDD10Avp, DET_TYPE.CDD);
        }

        internal void SetParamData(XmlNode node, string streamType)
        {
            // A null node skips parsing but still runs the family switch below. With nothing
            // stored, that switch sees UNKNOWN and creates nothing.
            if (node != null)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    // A child without an ID attribute throws NullReferenceException. Calling this
                    // again with the same entries throws ArgumentException from Add.
                    this.Detector_ParamDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText), this.GetParamValue(child));
                }
            }

            // Must come after the loop, because DetectorType reads the device ID entry that the
            // loop just stored. Exactly one branch creates an object, and it shares the dictionary
            // rather than copying entries into it.
            switch (this.DetectorType)
            {
                case DET_TYPE.UV:
                    this._lcUVParam = new LCUVParam();
                    this._lcUVParam.Detector_ParamDictionary = this.Detector_ParamDictionary;
                    break;
                case DET_TYPE.RF:
                    this._lcRFParam = new LCRFParam();
                    this._lcRFParam.Detector_ParamDictionary = this.Detector_ParamDictionary;
                    break;
                case DET_TYPE.RID:
                    this._lcRIDParam = new LCRIDParam();
                    this._lcRIDParam.Detector_ParamDictionary = this.Detector_ParamDictionary;
                    break;
                case DET_TYPE.CDD:
                    this._lcCDDParam = new LCCDDParam();
                    this._lcCDDParam.Detector_ParamDictionary = this.Detector_ParamDictionary;
                    break;
                // UNKNOWN creates no family object, so all four family properties return null.
                default:
                    break;
            }
        }
        #endregion

        #region define
        /// <summary>
        /// UNKNOWN is -1 so it cannot collide with the values 0 to 3 used by real families.
        /// </summary>
        public enum DET_TYPE : int
        {
            UNKNOWN = -1,
            UV = 0,
            RF = 1,
            RID = 2,
            CDD = 3
        }

        #endregion
    }
}
