/*
 * Holds a sub-controller's parameters loaded from XML and reports its valve device ID from them.
 * SetParamData copies each child node into a dictionary keyed by the given stream type and the
 * child's ID attribute. ValveDeviceID then looks up SV$DevID under the configuration stream, so
 * the data must be loaded with that stream type before the property is read.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// 機器共有側サブコントローラ制御情報
    /// </summary>
    class LCSubControllerParam : LSSParamData
    {
        #region XMLParam
        /// <summary>
        /// デバイスID
        /// </summary>
        private const string VALVEDEVICEID = "SV$DevID";
        #endregion

        /// <summary>
        /// メソッドストリーム情報ディクショナリ
        /// </summary>
        private Dictionary<LSSParameterKey, LSSParameterValue> SubController_ParamDictionary;

        #region プロパティ
        /// <summary>
        /// デバイスID(VALVE)
        /// </summary>
        public LC_DeviceID_Valve ValveDeviceID
        {
            get
            {
                LC_DeviceID_Valve deviceID = LC_DeviceID_Valve.NoDevice;
                LSSParameterValue paramValue = null;
                if (this.SubController_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, VALVEDEVICEID), out paramValue))
                {
                    try
                    {
                        // The raw value is passed without a Convert call, so a non-integral value
                        // throws and gives NoDevice. A missing entry also leaves NoDevice.
                        deviceID = (LC_DeviceID_Valve)Enum.ToObject(typeof(LC_DeviceID_Valve), paramValue.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Valve.NoDevice;
                    }
                }
                return deviceID;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LCSubControllerParam()
        {
            this.SubController_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
        }


        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="streamType">ストリーム種類</param>
        public void SetParamData(XmlNode node,string streamType)
        {
            if (node != null)
            {
                // Each child must be an element with an ID attribute. XmlNode.Attributes is null
                // for nodes such as comments or text, and a missing ID yields null; either case
                // throws here.
                foreach (XmlNode child in node.ChildNodes)
                {
                    this.SubController_ParamDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText)
                        , GetParamValue(child));
                }
            }
        }
    }
}
