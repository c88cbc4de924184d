/*
 * Exposes a fluorescence detector's settings as typed, nullable values, reading them from a shared
 * dictionary keyed by stream and item name. DeviceID is read from the configuration stream and
 * selects one of four model tables built by the constructor. Each table lists the item names that
 * model does not have, and for the two RF10 models a second list turns a stored response position
 * into an enum value. Most public getters first check the table, returning null for a model
 * without a table or for an item listed as invalid, then read the item from the method stream and
 * convert it. Several getters also call other getters, such as the dual-mode flag, the temperature
 * switch or an output signal, so a value is reported only when the setting it depends on allows
 * it.
 */
using System;
using System.Linq;
using System.Collections.Generic;


namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>蛍光検出器パラーメタクラス</summary>
    public class LCRFParam : LSSParamData
    {
        /// <summary>デバイスID</summary>
        private const string ItemName_DeviceID = "DevID";

        /// <summary>Dual mode</summary>
        private const string ItemName_DualMode = "Dual";

        /// <summary>タングステンランプ</summary>
        private const string ItemName_Lamp = "RF$lamp";

        /// <summary>応答速度</summary>
        private const string ItemName_Response = "RF$resp";

        /// <summary>Use Channel Temp</summary>
        private const string ItemName_USECTEMP = "RF$use_ctemp";

        /// <summary>Cell Templature</summary>
        private const string ItemName_CellTemplature = "RF$ctemp";

        /// <summary>励起波長１</summary>
        private const string ItemName_ExWaveLength1 = "exwav";

        /// <summary>蛍光波長１</summary>
        private const string ItemName_EmWaveLength1 = "emwav";

        /// <summary>励起波長２</summary>
        private const string ItemName_ExWaveLength2 = "exwav2";

        /// <summary>蛍光波長２</summary>
        private const string ItemName_EmWaveLength2 = "emwav2";

        /// <summary>出力信号１</summary>
        private const string ItemName_OutputSignal1 = "recmod";

        /// <summary>レコーダーレンジ１</summary>
        private const string ItemName_RecorderRange1 = "RF$range";

        /// <summary>出力信号２</summary>
        private const string ItemName_OutputSignal2 = "recmod2";

        /// <summary>レコーダーレンジ２</summary>
        private const string ItemName_RecorderRange2 = "range2";

        /// <summary>Gain</summary>
        private const string ItemName_GAIN = "RF$gain";

        /// <summary>Sensitivity</summary>
        private const string ItemName_Sensitivity = "RF$sens";

        /// <summary>レコーダーレンジ</summary>
        private const string ItemName_RecorderRange = "RF$range";

        /// <summary>
        /// AUXレンジ設定
        /// </summary>
        public enum DET_AUXRANGE
        {
            /// <summary>
            /// The numbers are stored codes and do not follow the declared order: by range size
            /// they run 1, 2, 5, 3, 6, 4, so 1.25 has code 5 and 2.0 has code 3. UNKNOWN, at -1,
            /// matches no real code.
            /// </summary>
            UNKNOWN = -1,
            RANGE_0_5 = 1,
            RANGE_1_0 = 2,
            RANGE_1_25 = 5,
            RANGE_2_0 = 3,
            RANGE_2_5 = 6,
            RANGE_4_0 = 4
        };

        /// <summary>
        /// Gain設定
        /// </summary>
        public enum DET_GAIN
        {
            /// <summary>
            /// Gain reads these codes 1 to 3 straight from the stored number. Enum.ToObject does
            /// not check that a number is a defined member, so a stored 7 would come back as an
            /// undefined DET_GAIN value rather than UNKNOWN.
            /// </summary>
            UNKNOWN = -1,
            GAIN_X1 = 1,
            GAIN_X4 = 2,
            GAIN_X16 = 3
        };

        /// <summary>
        /// 入出力信号設定
        /// </summary>
        public enum DET_OUTPUT_SIGNAL
        {
            /// <summary>
            /// Codes 0 to 3 are cast directly from recmod and recmod2. Either INTEGRATOR member
            /// makes the matching recorder-range getter return null, because an integrator output
            /// has no recorder range in this class.
            /// </summary>
            UNKNOWN = -1,
            CH1_INTEGRATOR = 0,
            CH1_RECORDER = 1,
            CH2_INTEGRATOR = 2,
            CH2_RECORDER = 3
        };

        /// <summary>
        /// レコーダレンジ設定
        /// </summary>
        public enum DET_RECORDER_OUTPUT_RANGE
        {
            /// <summary>
            /// Codes 0 to 9 are shared by RecorderRange1, RecorderRange2 and RecorderRange. UNKNOWN
            /// appears only when the stored value fails to convert, not when the number lies
            /// outside 0 to 9.
            /// </summary>
            UNKNOWN = -1,
            OUTPUT_RANGE_0 = 0,
            OUTPUT_RANGE_1 = 1,
            OUTPUT_RANGE_2 = 2,
            OUTPUT_RANGE_3 = 3,
            OUTPUT_RANGE_4 = 4,
            OUTPUT_RANGE_5 = 5,
            OUTPUT_RANGE_6 = 6,
            OUTPUT_RANGE_7 = 7,
            OUTPUT_RANGE_8 = 8,
            OUTPUT_RANGE_9 = 9
        };

        /// <summary>
        /// レスポンス設定
        /// </summary>
        public enum DET_RESPONSE
        {
            /// <summary>
            /// For RF20A and RF20AXS the stored number is this code itself, so 10 means RES_2_0 and
            /// 11 means RES_5_0, even though both come after RES_10_0. For RF10A and RF10AXL the
            /// stored number is instead a 1-based position in a per-model list built by the
            /// constructor.
            /// </summary>
            UNKNOWN = -1,
            RES_NO_FILTER = 0,
            RES_0_05 = 1,
            RES_0_1 = 2,
            RES_0_5 = 3,
            RES_1_0 = 4,
            RES_1_5 = 5,
            RES_3_0 = 6,
            RES_6_0 = 7,
            RES_8_0 = 8,
            RES_10_0 = 9,
            RES_2_0 = 10,
            RES_5_0 = 11
        };

        /// <summary>
        /// Sensitivity設定
        /// </summary>
        public enum DET_SENSITIVITY
        {
            /// <summary>
            /// Codes 1 to 3 run from high to low. UNKNOWN replaces a stored value that fails to
            /// convert.
            /// </summary>
            UNKNOWN = -1,
            SENSITIVITY_HIGH = 1,
            SENSITIVITY_MEDIUM = 2,
            SENSITIVITY_LOW = 3
        };

        /// <summary>パラメータのディクショナリ</summary>
        internal Dictionary<LSSParameterKey, LSSParameterValue> Detector_ParamDictionary;

        /// <summary>機種別無効項目ディクショナリ</summary>
        private Dictionary<LC_DeviceID_Detector, List<String>> InvalidItem_Device_Dictionary;

        /// <summary>10A無効項目リスト</summary>
        private List<string> InvalidItemList_Device_RF10A;

        /// <summary>10AXL無効項目リスト</summary>
        private List<string> InvalidItemList_Device_RF10AXL;

        /// <summary>20A無効項目リスト</summary>
        private List<string> InvalidItemList_Device_RF20A;

        /// <summary>20AXS無効項目リスト</summary>
        private List<string> InvalidItemList_Device_RF20AXS;

        /// <summary>10の機種別レスポンスリスト</summary>
        private Dictionary<LC_DeviceID_Detector, List<DET_RESPONSE>> RF10_ResponseDictionary;

        /// <summary>10Aのレスポンスリスト</summary>
        private List<DET_RESPONSE> RF10A_ResponseList;

        /// <summary>10AXLのレスポンスリスト</summary>
        private List<DET_RESPONSE> RF10AXL_ResponseList;


        /// <summary>デバイスID</summary>
        internal LC_DeviceID_Detector DeviceID
        {
            // Recomputed on every access from the DevID entry of the configuration stream. The
            // gated getters call it several times each, so they always see whatever the dictionary
            // holds at that moment. If the entry is missing, the result is NoDevice.
            get
            {
                LC_DeviceID_Detector retDevID = LC_DeviceID_Detector.NoDevice;
                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, ItemName_DeviceID), out paramVal))
                {
                    try
                    {
                        // Enum.ToObject accepts any integral number, whether or not it names a
                        // member. Only a value it cannot take as an integral type, or a null,
                        // raises the exception, and that case falls back to NoDevice.
                        retDevID = (LC_DeviceID_Detector)Enum.ToObject(typeof(LC_DeviceID_Detector), paramVal.paramValue);
                    }
                    catch (Exception)
                    {
                        retDevID = LC_DeviceID_Detector.NoDevice;
                    }
                }
                return retDevID;
            }
        }

        /// <summary>Dual Modeのチェック</summary>
        internal bool IsUseDualMode
        {
            // Dual mode counts as on only when the Dual entry converts to exactly 1; a missing
            // entry means off. ExWaveLength2 and EmWaveLength2 return a value only while this is
            // true.
            get
            {
                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, ItemName_DualMode), out paramVal))
                {
                    if (Convert.ToInt16(paramVal.paramValue) == 1)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>タングステンランプ</summary>
        public Boolean? Lamp
        {
            get
            {
                // Both branches return null. The first covers a known model that lists the lamp as
                // invalid, which is RF10A. The second covers any model with no table, NoDevice
                // included. Only RF10AXL, RF20A and RF20AXS get past this gate.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_Lamp)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_Lamp), out paramVal))
                {
                    // The stored number is compared as a float: 1 gives true and any other number
                    // gives false. A missing entry gives null rather than false.
                    if (Convert.ToSingle(paramVal.paramValue) == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return null;
            }
        }

        /// <summary>応答速度</summary>
        public DET_RESPONSE? Response
        {
            get
            {
                DET_RESPONSE? retData = null;

                // No model table lists the response item, so this gate only turns away devices
                // that have no table.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_Response)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_Response), out paramVal))
                {
                    // The two RF10 models store a position rather than a code, and everything else
                    // that passed the gate is an RF20 model. Example: a stored 4 becomes index 3,
                    // which is RES_5_0 on RF10A but RES_3_0 on RF10AXL. The stored value must lie
                    // in 1 to 4, because the list lookup has no catch around it.
                    if ((DeviceID == LC_DeviceID_Detector.RF10A) || (DeviceID == LC_DeviceID_Detector.RF10AXL))
                    {
                        // 10A / 10AXLのResponseはインデックスが違うのでリストから持ってくる
                        retData = this.RF10_ResponseDictionary[DeviceID][Convert.ToInt32(paramVal.paramValue) - 1];
                    }
                    else
                    {
                        // An undefined number is cast through unchanged. UNKNOWN is only for
                        // values that cannot be converted to an integer or an enum.
                        try
                        {
                            // 20A / 20AXSの場合はそののインデックスをenumに変換して返す
                            retData = (DET_RESPONSE)Enum.ToObject(typeof(DET_RESPONSE), Convert.ToInt32(paramVal.paramValue));
                        }
                        catch (Exception)
                        {
                            retData = DET_RESPONSE.UNKNOWN;
                        }
                    }
                }
                return retData;
            }
        }

        /// <summary>Use Channel Templature</summary>
        public Boolean? IsUseCTemp
        {
            get
            {
                // The temperature switch is listed as invalid for RF10A, RF10AXL and RF20A, so
                // only RF20AXS can reach the lookup below.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_USECTEMP)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_USECTEMP), out paramVal))
                {
                    // As with Lamp, a stored 1 means true, any other number means false, and a
                    // missing entry means null.
                    if (Convert.ToSingle(paramVal.paramValue) == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return null;
            }
        }

        /// <summary>Cell Templature</summary>
        public Single? CellTemplature
        {
            get
            {
                Single? ctemp = null;

                // The temperature is listed as invalid for the same three models as the switch, so
                // again only RF20AXS continues.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_CellTemplature)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                // The temperature is read only when IsUseCTemp reports true. A false or null
                // switch, or a missing temperature entry, leaves the result null. IsUseCTemp
                // repeats the device gate, which has already passed here.
                if (this.IsUseCTemp != null)
                {
                    LSSParameterValue paramVal;
                    if (this.IsUseCTemp.Value == true && Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_CellTemplature), out paramVal))
                    {
                        ctemp = Convert.ToSingle(paramVal.paramValue);
                    }
                }
                return ctemp;
            }
        }

        /// <summary>励起波長１</summary>
        public Single? ExWaveLength1
        {
            get
            {
                Single? wave = null;

                // No model table lists exwav, so each of the four models returns the stored number
                // as a float, or null if the entry is absent.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_ExWaveLength1)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_ExWaveLength1), out paramVal))
                {
                    wave = Convert.ToSingle(paramVal.paramValue);
                }
                return wave;
            }
        }

        /// <summary>励起波長2</summary>
        public Single? ExWaveLength2
        {
            get
            {
                Single? wave = null;

                // exwav2 is not in any table either, so this gate only rejects devices that have
                // no table.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_ExWaveLength2)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                // The second excitation wavelength is taken only in dual mode. With dual mode off,
                // the result stays null even when a value is stored.
                if (this.IsUseDualMode == true && Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_ExWaveLength2), out paramVal))
                {
                    wave = Convert.ToSingle(paramVal.paramValue);
                }
                return wave;
            }
        }

        /// <summary>蛍光波長１</summary>
        public Single? EmWaveLength1
        {
            get
            {
                Single? wave = null;

                // emwav is in no table, so any of the four models reads it.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_EmWaveLength1)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_EmWaveLength1), out paramVal))
                {
                    wave = Convert.ToSingle(paramVal.paramValue);
                }
                return wave;
            }
        }

        /// <summary>蛍光波長2</summary>
        public Single? EmWaveLength2
        {
            get
            {
                Single? wave = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_EmWaveLength2)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                // As with ExWaveLength2, the stored second emission wavelength is returned only
                // while IsUseDualMode is true.
                if (this.IsUseDualMode == true && Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_EmWaveLength2), out paramVal))
                {
                    wave = Convert.ToSingle(paramVal.paramValue);
                }
                return wave;
            }
        }

        /// <summary>出力信号１</summary>
        public DET_OUTPUT_SIGNAL? OutputSignal1
        {
            get
            {
                DET_OUTPUT_SIGNAL? outSignal1 = null;

                // recmod is listed as invalid for both RF10 models, so only RF20A and RF20AXS
                // report this output signal.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_OutputSignal1)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_OutputSignal1), out paramVal))
                {
                    try
                    {
                        // A stored number outside 0 to 3 still casts to an undefined member.
                        // UNKNOWN marks only a value that fails to convert.
                        outSignal1 = (DET_OUTPUT_SIGNAL)Enum.ToObject(typeof(DET_OUTPUT_SIGNAL), Convert.ToInt32(paramVal.paramValue));
                    }
                    catch (Exception)
                    {
                        outSignal1 = DET_OUTPUT_SIGNAL.UNKNOWN;
                    }
                }
                return outSignal1;

            }
        }

        /// <summary>出力信号２</summary>
        public DET_OUTPUT_SIGNAL? OutputSignal2
        {
            get
            {
                DET_OUTPUT_SIGNAL? outSignal2 = null;

                // recmod2 is also invalid for both RF10 models. RecorderRange2 depends on this
                // getter's result.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_OutputSignal2)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_OutputSignal2), out paramVal))
                {

                    try
                    {
                        outSignal2 = (DET_OUTPUT_SIGNAL)Enum.ToObject(typeof(DET_OUTPUT_SIGNAL), Convert.ToInt32(paramVal.paramValue));
                    }
                    catch (Exception)
                    {
                        outSignal2 = DET_OUTPUT_SIGNAL.UNKNOWN;
                    }
                }
                return outSignal2;

            }
        }

        /// <summary>レコーダーレンジ１</summary>
        public DET_RECORDER_OUTPUT_RANGE? RecorderRange1
        {
            get
            {
                DET_RECORDER_OUTPUT_RANGE? range1 = null;

                // This getter does not use the invalid-item table; it admits only the two RF20
                // models. Their tables list RF$range as invalid, which is why RecorderRange
                // returns null for them while this getter reads the same key. Every other model
                // gets null.
                if ((DeviceID == LC_DeviceID_Detector.RF20A) || (DeviceID == LC_DeviceID_Detector.RF20AXS))
                {
                    // OutputSignal1 is evaluated afresh here. A null or UNKNOWN signal equals
                    // neither integrator member, so in that case the range is still read.
                    if (OutputSignal1 == DET_OUTPUT_SIGNAL.CH1_INTEGRATOR || OutputSignal1 == DET_OUTPUT_SIGNAL.CH2_INTEGRATOR)
                    {
                        return null;
                    }

                    LSSParameterValue paramVal;
                    // RF$range is the same key that RecorderRange reads, so on an RF20 model the
                    // recorder-range value comes out through this getter.
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_RecorderRange1), out paramVal))
                    {
                        try
                        {
                            range1 = (DET_RECORDER_OUTPUT_RANGE)Enum.ToObject(typeof(DET_RECORDER_OUTPUT_RANGE), Convert.ToInt32(paramVal.paramValue));
                        }
                        catch (Exception)
                        {
                            range1 = DET_RECORDER_OUTPUT_RANGE.UNKNOWN;
                        }

                    }
                }
                return range1;
            }
        }

        /// <summary>レコーダーレンジ２</summary>
        public DET_RECORDER_OUTPUT_RANGE? RecorderRange2
        {
            get
            {
                DET_RECORDER_OUTPUT_RANGE? range2 = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_RecorderRange2)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                // Only RF20A and RF20AXS reach this point, since range2 is listed as invalid for
                // both RF10 models. A null OutputSignal2 compares unequal to both integrator
                // members, so the range is then still read.
                if (this.OutputSignal2 == DET_OUTPUT_SIGNAL.CH1_INTEGRATOR || this.OutputSignal2 == DET_OUTPUT_SIGNAL.CH2_INTEGRATOR)
                {
                    return null;
                }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_RecorderRange2), out paramVal))
                {
                    try
                    {
                        range2 = (DET_RECORDER_OUTPUT_RANGE)Enum.ToObject(typeof(DET_RECORDER_OUTPUT_RANGE), Convert.ToInt32(paramVal.paramValue));
                    }
                    catch (Exception)
                    {
                        range2 = DET_RECORDER_OUTPUT_RANGE.UNKNOWN;
                    }

                }
                return range2;
            }
        }

        /// <summary>Gain</summary>
        public DET_GAIN? Gain
        {
            get
            {
                DET_GAIN? retData = null;

                // No model table lists the gain item, so each of the four models reads it.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_GAIN)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_GAIN), out paramVal))
                {
                    try
                    {
                        // For example, a stored 2 gives GAIN_X4. A value that cannot be converted
                        // to an integer gives UNKNOWN.
                        retData = (DET_GAIN)Enum.ToObject(typeof(DET_GAIN), Convert.ToInt32(paramVal.paramValue));
                    }
                    catch (Exception)
                    {
                        retData = DET_GAIN.UNKNOWN;
                    }
                }
                return retData;
            }
        }

        /// <summary>Sensitivity</summary>
        public DET_SENSITIVITY? Sensitivity
        {
            get
            {
                DET_SENSITIVITY? retData = null;

                // The sensitivity item is in no table, so all four models get past this gate.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_Sensitivity)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_Sensitivity), out paramVal))
                {
                    try
                    {
                        retData = (DET_SENSITIVITY)Enum.ToObject(typeof(DET_SENSITIVITY), Convert.ToInt32(paramVal.paramValue));
                    }
                    catch (Exception)
                    {
                        retData = DET_SENSITIVITY.UNKNOWN;
                    }
                }
                return retData;
            }
        }

        /// <summary>レコーダーレンジ</summary>
        public DET_RECORDER_OUTPUT_RANGE? RecorderRange
        {
            get
            {
                DET_RECORDER_OUTPUT_RANGE? retData = null;

                // ItemName_RecorderRange and ItemName_RecorderRange1 are the same string, and the
                // RF20A and RF20AXS tables contain it. This gate therefore returns null for those
                // models. On RF10A or RF10AXL the value is read here instead, while RecorderRange1
                // returns null for them.
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID) && InvalidItem_Device_Dictionary[DeviceID].Contains(ItemName_RecorderRange)) { return null; }
                else if (!InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) { return null; }

                LSSParameterValue paramVal;
                // Example: on RF10AXL a stored 3 gives OUTPUT_RANGE_3.
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ItemName_RecorderRange), out paramVal))
                {
                    try
                    {
                        retData = (DET_RECORDER_OUTPUT_RANGE)Enum.ToObject(typeof(DET_RECORDER_OUTPUT_RANGE), Convert.ToInt32(paramVal.paramValue));
                    }
                    catch (Exception)
                    {
                        retData = DET_RECORDER_OUTPUT_RANGE.UNKNOWN;
                    }
                }
                return retData;
            }
        }

        /// <summary>コンストラクタ。</summary>
        internal LCRFParam()
        {
            // The parameter dictionary starts empty, and the getters only read from it. Until
            // entries are added, DeviceID is NoDevice and the gated getters all return null.
            this.Detector_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            this.InvalidItem_Device_Dictionary = new Dictionary<LC_DeviceID_Detector, List<string>>();
            this.InvalidItemList_Device_RF10A = new List<string>();
            this.InvalidItemList_Device_RF10AXL = new List<string>();
            this.InvalidItemList_Device_RF20A = new List<string>();
            this.InvalidItemList_Device_RF20AXS = new List<string>();
            this.RF10_ResponseDictionary = new Dictionary<LC_DeviceID_Detector, List<DET_RESPONSE>>();
            this.RF10A_ResponseList = new List<DET_RESPONSE>();
            this.RF10AXL_ResponseList = new List<DET_RESPONSE>();

            // 10A無効な項目
            InvalidItemList_Device_RF10A.Add(ItemName_Lamp);
            // Together with the lamp above, RF10A lacks the cell-temperature items, both output
            // signals and the second recorder range.
            InvalidItemList_Device_RF10A.Add(ItemName_USECTEMP);
            InvalidItemList_Device_RF10A.Add(ItemName_CellTemplature);
            InvalidItemList_Device_RF10A.Add(ItemName_OutputSignal1);
            InvalidItemList_Device_RF10A.Add(ItemName_OutputSignal2);
            InvalidItemList_Device_RF10A.Add(ItemName_RecorderRange2);

            // 10Aレスポンス
            RF10A_ResponseList.Add(DET_RESPONSE.RES_0_1);
            // Order matters here: a stored response n maps to element n-1, so 1 to 4 give 0.1,
            // 0.5, 1.5 and 5.0.
            RF10A_ResponseList.Add(DET_RESPONSE.RES_0_5);
            RF10A_ResponseList.Add(DET_RESPONSE.RES_1_5);
            RF10A_ResponseList.Add(DET_RESPONSE.RES_5_0);

            // 10AXL無効な項目
            InvalidItemList_Device_RF10AXL.Add(ItemName_USECTEMP);
            // RF10AXL has the same table as RF10A minus the lamp, so Lamp can return a value on
            // this model.
            InvalidItemList_Device_RF10AXL.Add(ItemName_CellTemplature);
            InvalidItemList_Device_RF10AXL.Add(ItemName_OutputSignal1);
            InvalidItemList_Device_RF10AXL.Add(ItemName_OutputSignal2);
            InvalidItemList_Device_RF10AXL.Add(ItemName_RecorderRange2);

            // 10AXLレスポンス
            RF10AXL_ResponseList.Add(DET_RESPONSE.RES_0_1);
            // The first three entries match RF10A, but position 4 is RES_3_0 here instead of
            // RES_5_0.
            RF10AXL_ResponseList.Add(DET_RESPONSE.RES_0_5);
            RF10AXL_ResponseList.Add(DET_RESPONSE.RES_1_5);
            RF10AXL_ResponseList.Add(DET_RESPONSE.RES_3_0);

            // 20A無効な項目
            InvalidItemList_Device_RF20A.Add(ItemName_USECTEMP);
            // RF20A keeps its output signals but lacks cell temperature. Listing RF$range here
            // blocks RecorderRange and leaves the value to RecorderRange1.
            InvalidItemList_Device_RF20A.Add(ItemName_CellTemplature);
            InvalidItemList_Device_RF20A.Add(ItemName_RecorderRange1);

            // 20AXS無効な項目;
            InvalidItemList_Device_RF20AXS.Add(ItemName_RecorderRange1);

            // 無効な項目(機種別)を追加
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.RF10A, InvalidItemList_Device_RF10A);
            // Dictionary.Add throws on a duplicate key, so each model appears exactly once. A
            // model that is not added here makes every gated getter return null for it.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.RF10AXL, InvalidItemList_Device_RF10AXL);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.RF20A, InvalidItemList_Device_RF20A);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.RF20AXS, InvalidItemList_Device_RF20AXS);

            // Only the RF10 models get response lists. Response indexes this dictionary only after
            // checking the device is one of those two, so the key is always present there.
            RF10_ResponseDictionary.Add(LC_DeviceID_Detector.RF10A, this.RF10A_ResponseList);
            RF10_ResponseDictionary.Add(LC_DeviceID_Detector.RF10AXL, this.RF10AXL_ResponseList);
        }
    }
}
