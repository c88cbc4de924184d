/*
 * Reads LC system-controller settings from XML parameter nodes and returns them as typed, mostly
 * nullable values. SetParamData fills one shared dictionary keyed by stream type and item ID, and
 * every property getter looks its item up there on each call rather than caching a result.
 * DeviceID, decoded from the configuration stream, selects a per-device list of items the
 * controller lacks. The gated getters return null when the device is missing from that table or
 * the item is listed for it. Raw numbers become enums through lookup tables built in the
 * constructor, and UNKNOWN is returned when no entry matches.
 */
using System;
using System.Linq;
using System.Xml;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// SetParamData must be called for the configuration and method streams before the properties
    /// mean anything. Before that, DeviceID is NoDevice, which has no entry in the device table, so
    /// the gated getters return null, Event1 returns false, Event2 null, Model null and PressUnit
    /// UNKNOWN.
    /// </summary>
    public class LCSystemControllerParam : LSSParamData
    {
        /// <summary>
        /// システムコントローラ　cf 1013対応
        /// </summary>
        public enum SCL_OLSMPLLDMOD : int
        {
            /// <summary>
            /// Returned by SampleLoadTiming when the item exists for the device but its value is
            /// absent or has no entry in OLSmplLdModDictionary.
            /// </summary>
            UNKNOWN = -1,
            OFF = 0,		// SAMPLE_LOAD_TIMING_OFF:Turned off
            AUTO = 1,           // SAMPLE_LOAD_TIMING_AUTOMATIC:Automatic
            SPECIFIEDTIME = 2,  // SAMPLE_LOAD_TIMING_SPECIFIED_TIME:Specified time
        };

        /// <summary>
        /// モジュールパラメータ　Key情報
        /// </summary>
        private const string DEVICEID = "DevID";
        private const string MODEL = "DevN";
        private const string POWERON = "SCL$power";
        // 00_09対応
        private const string EVENT1 = "SCL$event";
        /// <summary>
        /// EVENT2, EVENT3 and EVENT4 hold the same text as EVENT1, so all four Event properties
        /// read one shared dictionary entry and differ only in the digit they search for.
        /// </summary>
        private const string EVENT2 = "SCL$event";
        private const string EVENT3 = "SCL$event";
        private const string EVENT4 = "SCL$event";
        /// <summary>
        /// Method-stream item whose raw number is mapped to SCL_OLSMPLLDMOD through
        /// OLSmplLdModDictionary.
        /// </summary>
        private const string SAMPLELOADTIMING = "SCL_OLSmplLdMod";
        private const string SAMPLELOADINGOVERLAPTIME = "SCL_OLSmplLOLTm";
        /// <summary>
        /// Read from the configuration stream, unlike the power, event and sample-loading items,
        /// which come from the method stream.
        /// </summary>
        private const string PUNIT = "PUnit";
        private const string MODEL_SCL40 = "SCL-40";
        private const string MODEL_CBM40 = "CBM-40";
        private const string MODEL_CBM40LITE = "CBM-40Lite";

        /// <summary>
        /// モジュールパラメータ格納辞書
        /// </summary>
        private Dictionary<LSSParamData.LSSParameterKey, LSSParameterValue> ParamDictionary;

        /// <summary>
        /// サンプルローディングモード
        /// </summary>
        private Dictionary<float?, LCSystemControllerParam.SCL_OLSMPLLDMOD> OLSmplLdModDictionary;

        /// <summary>
        /// 単位
        /// </summary>
        private Dictionary<short?, SCL_PUNIT> PunitDictionary;

        /// <summary>
        /// 不必要な項目
        /// </summary>
        private Dictionary<LC_DeviceID_SystemController, List<string>> InvalidItem_Device_Dictionary;

        /// <summary>
        /// 装置ID
        /// </summary>
        internal LC_DeviceID_SystemController DeviceID
        {
            get
            {
                // Stays NoDevice when the DevID item was never loaded.
                LC_DeviceID_SystemController deviceID = LC_DeviceID_SystemController.NoDevice;

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, DEVICEID), out LSSParameterValue value))
                {
                    try
                    {
                        // Enum.ToObject does not check that the number names a member, so an
                        // unnamed number gives an undefined enum value rather than NoDevice; that
                        // value has no entry in InvalidItem_Device_Dictionary, so the gated
                        // getters return null for it. A value of a non-integral type throws here
                        // and falls back to NoDevice.
                        deviceID = (LC_DeviceID_SystemController)Enum.ToObject(
                        typeof(LC_DeviceID_SystemController),
                           value.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_SystemController.NoDevice;
                    }
                }

                return deviceID;
            }
        }

        /// <summary>
        /// 機種名
        /// </summary>
        public string Model
        {
            get
            {
                string result = null;

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.CONFIGSTREAM, MODEL), out LSSParameterValue value))
                {
                    // Returns the stored value's text form as-is; null only when the DevN item is
                    // absent.
                    result = value.paramValue.ToString();
                }

                return result;
            }
        }

        /// <summary>
        /// システムコントロールの電源
        /// </summary>
        public bool? PowerOn
        {
            get
            {
                // Starts at 0, so a supported device with no power item reads as false rather than
                // null.
                float? num = 0f;

                // コンロトーラが無い場合は無効
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // 該当コントローラ非搭載である
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(POWERON))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                // Method stream is used here even though the device ID comes from the
                // configuration stream.
                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.METHODSTREAM, POWERON), out LSSParameterValue value))
                {
                    num = Convert.ToSingle(value.paramValue);
                }

                if (num != null)
                {                    
                    // Only an exact 1 gives true; for example, 2 or 0.5 give false.
                    return num == 1 ? true : false;
                }

                return null;
            }
        }

        /// <summary>
        /// システムコントロールのイベント1
        /// </summary>
        public bool? Event1
        {
            get
            {
                // Unlike Event2, this starts at 0 and skips the device check, so a missing event
                // item makes num "0" and returns false instead of null.
                float? num = 0f;

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.METHODSTREAM, EVENT1), out LSSParameterValue value))
                {
                    num = Convert.ToSingle(value.paramValue);
                }

                if (num != null)
                {
                    // Tests for a digit in the number's text rather than comparing values: a
                    // stored value of 13 formats as "13", so Event1 and Event3 return true while
                    // Event2 and Event4 return false; 0 makes all four false.
                    return num.ToString().Contains("1") ? true : false;
                }

                return null;
            }
        }

        /// <summary>
        /// システムコントロールのイベント2
        /// </summary>
        public bool? Event2
        {
            get
            {
                // Starts as null, so a missing event item returns null rather than false.
                float? num = null;

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.METHODSTREAM, EVENT2), out LSSParameterValue value))
                {
                    num = Convert.ToSingle(value.paramValue);
                }

                if (num != null)
                {
                    // For example, a stored 12 formats as "12" and contains "2", so this returns
                    // true; 13 returns false.
                    return num.ToString().Contains("2") ? true : false;
                }

                return null;
            }
        }

        /// <summary>
        /// システムコントロールのイベント3
        /// </summary>
        public bool? Event3
        {
            get
            {
                // Gated through the device table like PowerOn; SCL40, CBM40 and CBM40Lite list
                // EVENT3, so this is null for them.
                float? num = null;

                // コンロトーラが無い場合は無効
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // 該当コントローラ非搭載である
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(EVENT3))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.METHODSTREAM, EVENT3), out LSSParameterValue value))
                {
                    num = Convert.ToSingle(value.paramValue);
                }

                if (num != null)
                {
                    // For example, a stored 3 or 13 returns true; 12 returns false.
                    return num.ToString().Contains("3") ? true : false;
                }

                return null;
            }
        }

        /// <summary>
        /// システムコントロールのイベント4
        /// </summary>
        public bool? Event4
        {
            get
            {
                float? num = null;

                // コンロトーラが無い場合は無効
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // 該当コントローラ非搭載である
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(EVENT4))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.METHODSTREAM, EVENT4), out LSSParameterValue value))
                {
                    num = Convert.ToSingle(value.paramValue);
                }

                if (num != null)
                {
                    // For example, a stored 4 or 24 returns true; 13 returns false.
                    return num.ToString().Contains("4") ? true : false;
                }

                return null;
            }
        }

        /// <summary>
        /// サンプルローディングモード
        /// </summary>
        public SCL_OLSMPLLDMOD? SampleLoadTiming
        {
            get
            {
                float? num = null;
                // Receives the enum on a successful lookup; the return at the end does not depend
                // on it.
                SCL_OLSMPLLDMOD result = SCL_OLSMPLLDMOD.UNKNOWN;

                // コンロトーラが無い場合は無効
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // 該当コントローラ非搭載である
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(SAMPLELOADTIMING))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.METHODSTREAM, SAMPLELOADTIMING), out LSSParameterValue value))
                {
                    // Convert.ToUInt64 turns the value into an integer, which is widened to float?
                    // to match the dictionary key. For example, 2 looks up 2f and returns
                    // SPECIFIEDTIME. A negative value makes Convert.ToUInt64 throw, and this
                    // getter does not catch it.
                    num = Convert.ToUInt64(value.paramValue);
                    if (this.OLSmplLdModDictionary.TryGetValue(num, out result))
                    {
                        return result;
                    }
                }

                // Reached when the item is missing or its number (for example 5) has no mapping,
                // so callers get UNKNOWN here and null only from the device gate.
                return SCL_OLSMPLLDMOD.UNKNOWN;
            }
        }

        /// <summary>
        /// サンプルローディングオーバーラップ時間
        /// </summary>
        public float? SampleLoadingOverlapTime
        {
            get
            {
                // Starts at 0, so a supported device with no overlap-time item returns 0 rather
                // than null.
                float? num = 0f;

                // コンロトーラが無い場合は無効
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // 該当コントローラ非搭載である
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(SAMPLELOADINGOVERLAPTIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                if (this.ParamDictionary.TryGetValue(new LSSParameterKey(LSSParamData.METHODSTREAM, SAMPLELOADINGOVERLAPTIME), out LSSParameterValue value))
                {
                    num = Convert.ToSingle(value.paramValue);
                }

                return num;
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public SCL_PUNIT PressUnit
        {
            get
            {
                // Has no device gate, so even an unknown controller gets a unit from the
                // configuration stream.
                short? num = 0;
                SCL_PUNIT result = SCL_PUNIT.UNKNOWN;

                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PUNIT), out LSSParameterValue value))
                { 

                    // Convert.ToInt16 throws for values outside the short range, and this getter
                    // does not catch it.
                    num = Convert.ToInt16(value.paramValue);
                    // For example, a stored 2 maps to MPA; any number other than 0 to 3 falls
                    // through to UNKNOWN.
                    if (PunitDictionary.TryGetValue(num, out result))
                    {
                        return result;
                    }
                }

                return SCL_PUNIT.UNKNOWN;
            }
        }

        /// <summary>
        /// Filled in the constructor with the three 40-series device IDs.
        /// </summary>
        private List<LC_DeviceID_SystemController> _after40SeriesList = new List<LC_DeviceID_SystemController>();

        /// <summary>
        /// Builds the fixed lookup tables that the getters use; the parameter dictionary starts
        /// empty until SetParamData fills it.
        /// </summary>
        internal LCSystemControllerParam() : base()
        {
            this.ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            this.InvalidItem_Device_Dictionary = new Dictionary<LC_DeviceID_SystemController, List<string>>();
            List<string> disabledItem = new List<string>();
            List<string> disabledItem2 = new List<string>();

            // サンプルローディングモード
            this.OLSmplLdModDictionary = new Dictionary<float?, SCL_OLSMPLLDMOD>();
            // Keys are float? so SampleLoadTiming can look up with its widened integer; only 0, 1
            // and 2 are mapped.
            this.OLSmplLdModDictionary.Add(0, SCL_OLSMPLLDMOD.OFF);
            this.OLSmplLdModDictionary.Add(1, SCL_OLSMPLLDMOD.AUTO);
            this.OLSmplLdModDictionary.Add(2, SCL_OLSMPLLDMOD.SPECIFIEDTIME);

            // PressUnit
            this.PunitDictionary = new Dictionary<short?, SCL_PUNIT>();
            // Raw unit codes 0 to 3 map to the four pressure units; every other code reads as
            // UNKNOWN.
            this.PunitDictionary.Add(0, SCL_PUNIT.KGF_CM2);
            this.PunitDictionary.Add(1, SCL_PUNIT.PSI);
            this.PunitDictionary.Add(2, SCL_PUNIT.MPA);
            this.PunitDictionary.Add(3, SCL_PUNIT.BAR);

            // 1.16機器構成
            this._after40SeriesList.Add(LC_DeviceID_SystemController.SCL40);
            this._after40SeriesList.Add(LC_DeviceID_SystemController.CBM40);
            this._after40SeriesList.Add(LC_DeviceID_SystemController.CBM40Lite);

            // 該当コントローラ非搭載クラスの初期化
            disabledItem.Add(POWERON);
            disabledItem.Add(EVENT3);
            disabledItem.Add(EVENT4);

            // CBM40Lite disables the same items as SCL40 and CBM40, plus both sample-loading
            // items, so SampleLoadTiming and SampleLoadingOverlapTime return null for it.
            disabledItem2.Add(POWERON);
            disabledItem2.Add(EVENT3);
            disabledItem2.Add(EVENT4);
            disabledItem2.Add(SAMPLELOADTIMING);
            disabledItem2.Add(SAMPLELOADINGOVERLAPTIME);

            // SCL40 and CBM40 share the same list instance, so adding an item to it for one device
            // disables that item for both.
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.SCL40, disabledItem);
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.CBM40, disabledItem);
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.CBM40Lite, disabledItem2);
            // An empty list means every gated item is read from the stored data for this device;
            // only devices listed in this table get non-null gated values.
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.CBM20A, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.CBM20Alite, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.SCL10A, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.CBM10A, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.SCL10Avp, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.LC2010_CNTROLLER, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.LC2030A_CONTROLLER, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.LC2040_CONTROLLER, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.LC2040MTS_CONTROLLER, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.LC2030PLUS_CONTROLLER, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.LC2040PLUS_CONTROLLER, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.LC2040MTSPLUS_CONTROLLER, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.SCL10Asp, new List<string>());
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_SystemController.SCL10Alite, new List<string>());
        }

        /// <summary>
        /// ノードを分解して、モジュールパラメータクラスの変数に代入する。
        /// </summary>
        /// <param name="node">ノード情報</param>
        internal void SetParamData(XmlNode node,string streamType)
        {
            // Each child element becomes one entry, keyed by the given stream type and the child's
            // ID attribute.
            foreach (XmlNode child in node.ChildNodes)
            {
                // Dictionary.Add throws on a duplicate key, so loading the same stream twice, or
                // two children with the same ID in one stream, fails instead of overwriting. A
                // child without an ID attribute makes the indexer return null and the InnerText
                // access throw.
                ParamDictionary.Add(new LSSParameterKey(streamType, child.Attributes["ID"].InnerText), GetParamValue(child));
            }
        }
    }
}
