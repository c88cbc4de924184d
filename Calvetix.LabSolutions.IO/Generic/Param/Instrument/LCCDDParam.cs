/*
 * Exposes one two-channel detector's settings as typed, nullable values, read from a dictionary of
 * raw parameters keyed by stream and parameter name. Most getters first resolve DeviceID from the
 * config stream. They return null unless that device is registered in the invalid-item table and
 * the item's name is absent from its list. Many then check the relevant channel's option mode
 * before reading the method-stream value. Enum getters turn conversion failures into an
 * UNKNOWN-style member, while float and bool getters let conversion exceptions reach the caller.
 * SetPumpFlow stores the pump mode and then uses PumpControl1 and PumpControl2 to pick each
 * channel's flow, which Flow1 and Flow2 report only for a SUPPRESSOR channel.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Holds one detector's raw parameters and per-device lists of items to suppress. The
    /// constructor registers exactly two device IDs, and any other DeviceID, NoDevice included,
    /// makes the gated getters return null.
    /// </summary>
    public class LCCDDParam : LSSParamData
    {
        //CDDパラメータマスタ

        //デバイス
        private const String DEVICEID = "DevID";

        //AV／SP
        private const String OPTIONMODE1 = "CDDCh";
        /// <summary>
        /// Config-stream key for the second channel's option mode. OptionMode2, and through it
        /// Polarity2, Gain2, CartridgeType2, Concentration2, PumpControl2 and Flow2, depend on it.
        /// </summary>
        private const String OPTIONMODE2 = "CDDCh2";

        //ポンプ出力機構
        private const String PUMP1 = "CDDEPMP1";
        /// <summary>
        /// Config-stream key for the second channel's pump output, read by PumpControl2. It is also
        /// the name PumpControl2 looks for in the invalid-item list, just as PUMP1 is for
        /// PumpControl1.
        /// </summary>
        private const String PUMP2 = "CDDEPMP2";

        //必須項目

        //応答速度(AV/SP共通)
        private const String RESPONSE = "CDD$resp";

        //ｾﾙ温度
        private const String CELLTEMPLATURE = "CDD$ctemp";

        //ｾﾙ温度制御
        private const String AUTOCTEMP = "CDD$auto_ctemp";

        //強度単位
        private const String INTENSITYUNIT = "CDD$unittype";

        //極性
        private const String POLARITY1 = "CDD$Polarity";
        /// <summary>
        /// Method-stream key for the first channel's gain. Unlike POLARITY1, Gain1 reads it
        /// whatever OptionMode1 holds.
        /// </summary>
        private const String GAIN1 = "CDD$gain";

        //極性2
        private const String POLARITY2 = "CDD$pol2";
        /// <summary>
        /// Second channel's gain key. Gain2 reads it whenever OptionMode2 is not NOT_INSTALLED,
        /// which includes the case where the option key is missing.
        /// </summary>
        private const String GAIN2 = "CDD$gain2";

        //カートリッジ(CDD-10ASPのみ)
        private const String CARTRIDGETYPE1 = "CDD$type";
        /// <summary>
        /// Unlike most method keys here, it has no shared prefix. Concentration1 looks it up in the
        /// method stream exactly as written, so the stored name must match verbatim.
        /// </summary>
        private const String CONCENTRATION1 = "ampcnc";

        //ポンプ制御(CDD-10ASPのみ)
        private const String PUMPCONTROL1 = "CDDEPMP1(CONFIG)";

        //カートリッジ(CDD-10ASPのみ)
        private const String CARTRIDGETYPE2 = "CDD$type2";
        /// <summary>
        /// Second-channel counterpart of CONCENTRATION1, read only when OptionMode2 is SUPPRESSOR.
        /// </summary>
        private const String CONCENTRATION2 = "ampcnc2";

        //ポンプ制御(CDD-10ASPのみ)
        private const String PUMPCONTROL2 = "CDDEPMP2(CONFIG)";

        //負荷注入遅延時間(CDD-10ASPのみ)
        private const String INJECTIONDELAYTIME = "CDD$injdly";

        //負荷切替遅延時間(CDD-10ASPのみ)
        private const String SWITCHINGINTERVALTIME = "CDD$sintvl";

        //バックグラウンド自動再生(CDD-10ASPのみ)
        private const String AUTOREGTIME = "CDD$auto_regen";

        //再生時間(CDD-10ASPのみ)
        private const String REGENERATETIME = "CDD$regentm";

        //対応機種(設定値無効項目参照用)
        public enum DET_MODE
        {
            /// <summary>
            /// Negative sentinel kept apart from the members that follow, which take 0, 1 and 2 in
            /// order.
            /// </summary>
            UNKNOWN = -1,
            ANALYSIS,                 //通常分析
            FRACTIONATION,            //分取
            LARGE_QUANTITY_FRACTIONATION,      //大量分取
        }

        //等濃度クロマト測定 通常時
        internal Dictionary<LSSParameterKey, LSSParameterValue> Detector_ParamDictionary;

        //設定無効項目
        private Dictionary<LC_DeviceID_Detector, List<String>> InvalidItem_Device_Dictionary;
        //CDD-10AvpのList
        private List<String> InvalidItemList_Device_CDD10Avp;
        //CDD-10AspのList
        private List<String> InvalidItemList_Device_CDD10Asp;

        //Option情報
        internal enum DET_OPTIONMODE
        {
            /// <summary>
            /// Fallback when a stored option value cannot be converted. The OptionMode getters
            /// return null instead when the key is absent, so null and UNKNOWN mean different
            /// things.
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// Value 0. Gain2 treats only this member as "no second channel". A null stored value
            /// passed through Convert.ToInt32 gives 0 and therefore lands here.
            /// </summary>
            NOT_INSTALLED,                      //未選択
            /// <summary>
            /// Value 1. A channel's cartridge, concentration, pump and flow getters read only when
            /// that channel holds this member.
            /// </summary>
            SUPPRESSOR,                         //AV
            /// <summary>
            /// Value 2. Polarity1 and Polarity2 are read only when their channel holds this member.
            /// </summary>
            NONSUPPLESSOR_OPTIONALSUPPRESSOR,   //SP オプション
        }

        /// <summary>
        /// Builds empty stores and registers two device IDs in the invalid-item table, each mapped
        /// to its own list. The table holds the list references, so adding a name to a list changes
        /// what the getters suppress.
        /// </summary>
        internal LCCDDParam() : base()
        {
            // While this is empty, DeviceID is NoDevice and every other getter returns null, so
            // values must be placed here under the correct stream and key first.
            Detector_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            // Maps a device ID to the names of parameters to suppress for it. A device absent from
            // this table makes the gated getters return null outright.
            InvalidItem_Device_Dictionary = new Dictionary<LC_DeviceID_Detector, List<String>>();

            // Each device gets its own list object, so the suppressed names can differ between the
            // two devices.
            InvalidItemList_Device_CDD10Avp = new List<String>();
            InvalidItemList_Device_CDD10Asp = new List<String>();

            // Dictionary.Add throws on a duplicate key, so each device ID can be registered only
            // once.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.CDD10Avp, InvalidItemList_Device_CDD10Avp);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.CDD10Asp, InvalidItemList_Device_CDD10Asp);
        }

        /// <summary>
        /// Reads the device ID from the config stream. A missing key gives NoDevice, and a stored
        /// value that Enum.ToObject rejects is caught and also gives NoDevice.
        /// </summary>
        internal LC_DeviceID_Detector DeviceID
        {
            get
            {
                // Default when the key is missing. The gated getters find NoDevice unregistered
                // and return null.
                var ret = LC_DeviceID_Detector.NoDevice;

                LSSParameterValue value;
                // The key pairs the config stream with the name, so the same name stored under the
                // method stream would not be found.
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, DEVICEID), out value) == true)
                {
                    try
                    {
                        // There is no Convert.ToInt32 step here, unlike the other enum getters, so
                        // a string value such as "3" fails in Enum.ToObject and falls to NoDevice.
                        // An integer that matches no member is kept as that number.
                        ret = (LC_DeviceID_Detector)Enum.ToObject(typeof(LC_DeviceID_Detector), value.paramValue);
                    }
                    catch (Exception e)
                    {
                        ret = LC_DeviceID_Detector.NoDevice;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Null when the option key is absent, UNKNOWN when conversion fails. A test like
        /// OptionMode1 == SUPPRESSOR is false for null, so an absent key disables every channel-1
        /// item gated on a mode.
        /// </summary>
        internal DET_OPTIONMODE? OptionMode1
        {
            get
            {
                DET_OPTIONMODE? ret = null;

                LSSParameterValue value;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, OPTIONMODE1), out value) == true)
                {
                    try
                    {
                        // A stored 2 gives NONSUPPLESSOR_OPTIONALSUPPRESSOR. A stored 5 gives
                        // (DET_OPTIONMODE)5, which passes no equality gate because Enum.ToObject
                        // does not check that the number is a defined member.
                        ret = (DET_OPTIONMODE)Enum.ToObject(typeof(DET_OPTIONMODE), Convert.ToInt32(value.paramValue));
                    }
                    catch (Exception ex)
                    {
                        // UNKNOWN fails every == gate but passes Gain2's != NOT_INSTALLED check.
                        ret = DET_OPTIONMODE.UNKNOWN;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Same rules as OptionMode1, applied to the second channel through the OPTIONMODE2 key.
        /// </summary>
        internal DET_OPTIONMODE? OptionMode2
        {
            get
            {
                DET_OPTIONMODE? ret = null;

                LSSParameterValue value;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, OPTIONMODE2), out value) == true)
                {
                    try
                    {
                        ret = (DET_OPTIONMODE)Enum.ToObject(typeof(DET_OPTIONMODE), Convert.ToInt32(value.paramValue));
                    }
                    catch (Exception ex)
                    {
                        ret = DET_OPTIONMODE.UNKNOWN;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// A stored integer maps straight to a member: 0 is RES_FAST, 3 is RES_0_5 and 10 is
        /// RES_10_0.
        /// </summary>
        public enum DET_RESPONSE
        {
            UNKNOWN = -1,
            RES_FAST = 0,
            RES_0_05 = 1,
            RES_0_1 = 2,
            RES_0_5 = 3,
            RES_1_0 = 4,
            RES_1_5 = 5,
            RES_2_0 = 6,
            RES_3_0 = 7,
            RES_6_0 = 8,
            RES_8_0 = 9,
            RES_10_0 = 10,
        }

        /// <summary>
        /// The shared gate comes first: DeviceID must be a registered device and RESPONSE must not
        /// be in its list, otherwise the result is null. No option mode is consulted afterwards.
        /// </summary>
        public DET_RESPONSE? Response
        {
            get
            {
                DET_RESPONSE? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    // DeviceID is evaluated again here, repeating the config lookup. The indexer
                    // cannot miss because ContainsKey has just succeeded for the same lookup.
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(RESPONSE))
                    {
                        return null;
                    }
                }
                else
                {
                    // Reached for NoDevice or any unregistered device ID, so such a detector
                    // reports no response setting.
                    return null;
                }

                LSSParameterValue value;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RESPONSE), out value) == true)
                {
                    try
                    {
                        // A value that Convert.ToInt32 rejects, such as non-numeric text, becomes
                        // UNKNOWN through the catch.
                        ret = (DET_RESPONSE)Enum.ToObject(typeof(DET_RESPONSE), Convert.ToInt32(value.paramValue));
                    }
                    catch (Exception ex)
                    {
                        ret = DET_RESPONSE.UNKNOWN;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Tri-state result. It is null when gated out or the key is missing, true only when the
        /// value converts to exactly 1, and false for any other number such as 0 or 2.
        /// </summary>
        public bool? IsUseAutoCTemp
        {
            get
            {
                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(AUTOCTEMP))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue value;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTOCTEMP), out value) == true)
                {
                    // There is no try/catch here, so a value that Convert.ToSingle cannot convert
                    // raises an exception to the caller rather than giving null.
                    if (Convert.ToSingle(value.paramValue) == 1)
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

        /// <summary>
        /// Returns the stored value as a float with no range check, behind the same device gate as
        /// Response.
        /// </summary>
        public float? CellTemplature
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(CELLTEMPLATURE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue value;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CELLTEMPLATURE), out value) == true)
                {
                    // A non-numeric value throws out of the getter, since nothing catches it.
                    ret = Convert.ToSingle(value.paramValue);
                }

                return ret;
            }
        }

        /// <summary>
        /// Only 1 and 2 are named. A stored 0 becomes (DET_INTENSITY)0, which is neither a unit nor
        /// UNKNOWN.
        /// </summary>
        public enum DET_INTENSITY
        {
            UNKNOWN = -1,
            INTENSITY_VOLT  = 1,
            INTENSITY_S_CM  = 2
        }

        /// <summary>
        /// Gated like Response, with no option-mode check before the method-stream read.
        /// </summary>
        public DET_INTENSITY? IntensityUnit
        {
            get
            {
                DET_INTENSITY? ret = null;

                //CDD-10Avp/CDD-10Asp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(INTENSITYUNIT))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue value;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, INTENSITYUNIT), out value) == true)
                {
                    try
                    {
                        ret = (DET_INTENSITY)Enum.ToObject(typeof(DET_INTENSITY), Convert.ToInt32(value.paramValue));
                    }
                    catch (Exception ex)
                    {
                        ret = DET_INTENSITY.UNKNOWN;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// UNKNOWN is 0 here, so a stored 0 and a failed conversion both give UNKNOWN, while a
        /// stored -1 gives MINUS.
        /// </summary>
        public enum DET_POLARITY
        {
            MINUS    = -1,
            UNKNOWN =  0,
            PLUS    =  1,
        }

        /// <summary>
        /// Three conditions give null: an unregistered device, POLARITY1 listed for the device, or
        /// OptionMode1 not being NONSUPPLESSOR_OPTIONALSUPPRESSOR (null included). Only after
        /// passing all three is the method value read.
        /// </summary>
        public DET_POLARITY? Polarity1
        {
            get
            {
                DET_POLARITY? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(POLARITY1))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //OptionMode1=NONSUPPLESSOR_OPTIONALSUPPRESSOR時のみ
                if (OptionMode1 == DET_OPTIONMODE.NONSUPPLESSOR_OPTIONALSUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, POLARITY1), out value) == true)
                    {
                        try
                        {
                            // A stored 1 gives PLUS and -1 gives MINUS. Text that Convert.ToInt32
                            // rejects lands in UNKNOWN.
                            ret = (DET_POLARITY)Enum.ToObject(typeof(DET_POLARITY), Convert.ToInt32(value.paramValue));
                        }
                        catch (Exception ex)
                        {
                            ret = DET_POLARITY.UNKNOWN;
                        }
                    }
                }
                else
                {
                    return null;
                }

                return ret;
            }
        }

        /// <summary>
        /// Mirror of Polarity1 for the second channel, gated on OptionMode2 and the POLARITY2 key.
        /// </summary>
        public DET_POLARITY? Polarity2
        {
            get
            {
                DET_POLARITY? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(POLARITY2))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //OptionMode2=NONSUPPLESSOR_OPTIONALSUPPRESSOR時のみ
                if (OptionMode2 == DET_OPTIONMODE.NONSUPPLESSOR_OPTIONALSUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, POLARITY2), out value) == true)
                    {
                        try
                        {
                            ret = (DET_POLARITY)Enum.ToObject(typeof(DET_POLARITY), Convert.ToInt32(value.paramValue));
                        }
                        catch (Exception ex)
                        {
                            ret = DET_POLARITY.UNKNOWN;
                        }
                    }
                }
                else
                {
                    return null;
                }

                return ret;
            }
        }

        /// <summary>
        /// Members start at 1, so a stored 0 becomes (DET_GAIN)0 rather than a named gain.
        /// </summary>
        public enum DET_GAIN
        {
            UNKNOWN = -1,
            GAIN_0_01   =  1,
            GAIN_0_1    =  2,
            GAIN_1      =  3,
            GAIN_10     =  4,
            GAIN_100    =  5,
        }

        /// <summary>
        /// Read whenever the device gate passes, whatever OptionMode1 holds, including
        /// NOT_INSTALLED.
        /// </summary>
        public DET_GAIN? Gain1
        {
            get
            {
                DET_GAIN? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(GAIN1))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                LSSParameterValue value;
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, GAIN1), out value) == true)
                {
                    try
                    {
                        ret = (DET_GAIN)Enum.ToObject(typeof(DET_GAIN), Convert.ToInt32(value.paramValue));
                    }
                    catch (Exception ex)
                    {
                        ret = DET_GAIN.UNKNOWN;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Gated on OptionMode2 differing from NOT_INSTALLED, instead of matching one specific
        /// mode.
        /// </summary>
        public DET_GAIN? Gain2
        {
            get
            {
                DET_GAIN? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(GAIN2))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                // This is a lifted comparison. When OPTIONMODE2 is absent, OptionMode2 is null,
                // null != NOT_INSTALLED is true, and the gain is still read. An UNKNOWN mode also
                // passes.
                if (OptionMode2 != DET_OPTIONMODE.NOT_INSTALLED)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, GAIN2), out value) == true)
                    {
                        try
                        {
                            ret = (DET_GAIN)Enum.ToObject(typeof(DET_GAIN), Convert.ToInt32(value.paramValue));
                        }
                        catch (Exception ex)
                        {
                            ret = DET_GAIN.UNKNOWN;
                        }
                    }
                }
                else
                {
                    return null;
                }
                return ret;
            }
        }

        /// <summary>
        /// Float read only when OptionMode1 is SUPPRESSOR. Any other mode, or an absent option key,
        /// leaves ret null.
        /// </summary>
        public float? CartridgeType1
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(CARTRIDGETYPE1))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //Suppressorは必須
                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CARTRIDGETYPE1), out value) == true)
                    {
                        // Conversion errors from Convert.ToSingle are not caught and reach the
                        // caller.
                        ret = Convert.ToSingle(value.paramValue);
                    }
                }
                
                return ret;
            }
        }

        /// <summary>
        /// Second-channel mirror of CartridgeType1, using OptionMode2 and CARTRIDGETYPE2.
        /// </summary>
        public float? CartridgeType2
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(CARTRIDGETYPE2))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //Suppressorは必須
                if (OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CARTRIDGETYPE2), out value) == true)
                    {
                        ret = Convert.ToSingle(value.paramValue);
                    }
                }
                
                return ret;
            }
        }

        /// <summary>
        /// Read from the method stream under CONCENTRATION1, again only for a SUPPRESSOR first
        /// channel.
        /// </summary>
        public float? Concentration1
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(CONCENTRATION1))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //Suppressorは必須
                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CONCENTRATION1), out value) == true)
                    {
                        ret = Convert.ToSingle(value.paramValue);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Second-channel mirror of Concentration1, gated on OptionMode2 being SUPPRESSOR.
        /// </summary>
        public float? Concentration2
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(CONCENTRATION2))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //Suppressorは必須
                if (OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CONCENTRATION2), out value) == true)
                    {
                        ret = Convert.ToSingle(value.paramValue);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Single pumps are 1 to 3, while combined outputs use 0x11 (17) for AB and 0x12 (18) for
        /// ABC. PumpControl1 and PumpControl2 also produce PUMP_ABC from a stored A or AB under a
        /// ternary gradient.
        /// </summary>
        public enum DET_PUMP
        {
            UNKNOWN = -1,

            PUMP_A  = 1,
            PUMP_B  = 2,
            PUMP_C  = 3,
            PUMP_AB = 0x11,
            PUMP_ABC= 0x12,
        }

        /// <summary>
        /// Stored in PumpMode by SetPumpFlow. Among the getters here, only TERNARY_GRADIENT changes
        /// a result.
        /// </summary>
        internal enum PUMP_MODE
        {
            UNKNOWN = -1,
            ISOCRATIC_FLOW = 0,
            BINARY_GRADIENT = 1,
            TERNARY_GRADIENT = 2,
            LOW_PRESSURE_GRADIENT = 3,                // Low-pressure gradient.
            BINARY_GRADIENT_X_2 = 4,                  // Binary gradient (2 channels).
        }

        /// <summary>
        /// Reads the pump output from the config stream, not the method stream, and only for a
        /// SUPPRESSOR first channel. Its result depends on the PumpMode field, which SetPumpFlow
        /// assigns before calling this getter.
        /// </summary>
        public DET_PUMP? PumpControl1
        {
            get
            {
                DET_PUMP? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(PUMP1))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //Suppressorは必須
                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PUMP1), out value) == true)
                    {
                        try
                        {
                            ret = (DET_PUMP)Enum.ToObject(typeof(DET_PUMP), Convert.ToInt32(value.paramValue));

                            // Worked case: a stored 1 (PUMP_A) or 17 (PUMP_AB) with PumpMode
                            // TERNARY_GRADIENT becomes PUMP_ABC. Any other mode keeps the stored
                            // value, and B or C are never changed.
                            if (ret == DET_PUMP.PUMP_AB || ret == DET_PUMP.PUMP_A)
                            {
                                // グラジエント設定が有る場合はPumpAB,Aで、モードが３液グラジエントの場合は３液。
                                if (this.PumpMode == PUMP_MODE.TERNARY_GRADIENT)
                                {
                                    ret = DET_PUMP.PUMP_ABC;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A conversion failure yields UNKNOWN, which has no case in
                            // SetPumpFlow.
                            ret = DET_PUMP.UNKNOWN;
                        }
                    }
                }
                
                return ret;
            }
        }

        /// <summary>
        /// Second-channel mirror of PumpControl1, using OptionMode2 and PUMP2, with the same
        /// ternary upgrade to PUMP_ABC.
        /// </summary>
        public DET_PUMP? PumpControl2
        {
            get
            {
                DET_PUMP? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(PUMP2))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //Suppressorは必須
                if (OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, PUMP2), out value) == true)
                    {
                        try
                        {
                            ret = (DET_PUMP)Enum.ToObject(typeof(DET_PUMP), Convert.ToInt32(value.paramValue));

                            if (ret == DET_PUMP.PUMP_AB || ret == DET_PUMP.PUMP_A)
                            {
                                // グラジエント設定が有る場合はPumpAB,Aで、モードが３液グラジエントの場合は３液。
                                if (this.PumpMode == PUMP_MODE.TERNARY_GRADIENT)
                                {
                                    ret = DET_PUMP.PUMP_ABC;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ret = DET_PUMP.UNKNOWN;
                        }
                    }
                }
                
                return ret;
            }
        }

        /// <summary>
        /// Defaults to ISOCRATIC_FLOW (value 0) until SetPumpFlow assigns it, so the pump getters
        /// never upgrade to PUMP_ABC before that call.
        /// </summary>
        internal PUMP_MODE PumpMode;

        /// <summary>
        /// Flow chosen for channel 1 by SetPumpFlow. It starts at 0 and keeps its last value
        /// whenever SetPumpFlow matches no pump case.
        /// </summary>
        internal float PumpFlow1;

        /// <summary>
        /// Channel-2 counterpart of PumpFlow1, written only by SetPumpFlow.
        /// </summary>
        internal float PumpFlow2;

        /// <summary>
        /// Assigns PumpMode first so the PumpControl1 and PumpControl2 reads below see the new
        /// mode. It then maps each channel's pump output to one supplied flow: AB and ABC take
        /// Total_flow, and single pumps take their own flow, with a null single flow stored as 0.
        /// </summary>
        internal void SetPumpFlow(PUMP_MODE mode, float? pumpA_flow, float? pumpB_flow, float? pumpC_flow, float? Total_flow)
        {
            this.PumpMode = mode;

            // CDDのポンプ出力先設定からプローブ接続ポンプの流量を決める。
            DET_PUMP? Probe1ConnectPump = PumpControl1;

            // Null when the device gate fails or channel 1 is not SUPPRESSOR, in which case
            // PumpFlow1 is left untouched.
            if (Probe1ConnectPump != null)
            {
                // UNKNOWN and any unnamed value match no case, leaving PumpFlow1 at its previous
                // value.
                switch (Probe1ConnectPump)
                {
                    case DET_PUMP.PUMP_ABC:
                    case DET_PUMP.PUMP_AB:
                        {
                            // 2キャリア／3キャリア
                            if (Total_flow == null)
                            {
                                // Falls back to pump A's flow when no total is given. For example,
                                // PUMP_AB with Total_flow 1.5 stores 1.5, while Total_flow null
                                // with pumpA_flow 0.8 stores 0.8.
                                PumpFlow1 = (float)pumpA_flow;
                            }
                            else
                            {
                                PumpFlow1 = (float)Total_flow;
                            }
                        }
                        break;

                    // Single-pump cases turn a null flow into 0. For example, PUMP_B with
                    // pumpB_flow 1.2 stores 1.2, and with null stores 0.
                    case DET_PUMP.PUMP_A:
                        {
                            if (pumpA_flow == null)
                            {
                                PumpFlow1 = 0;
                            }
                            else
                            {
                                PumpFlow1 = (float)pumpA_flow;
                            }
                        }
                        break;

                    case DET_PUMP.PUMP_B:
                        {
                            if (pumpB_flow == null)
                            {
                                PumpFlow1 = 0;
                            }
                            else
                            {
                                PumpFlow1 = (float)pumpB_flow;
                            }
                        }
                        break;

                    case DET_PUMP.PUMP_C:
                        {
                            if (pumpC_flow == null)
                            {
                                PumpFlow1 = 0;
                            }
                            else
                            {
                                PumpFlow1 = (float)pumpC_flow;
                            }
                        }
                        break;
                }
            }

            // Channel 2 is resolved on its own with the same rules, so the two channels may draw
            // on different pumps from one set of flows.
            DET_PUMP? Probe2ConnectPump = PumpControl2;

            if (Probe2ConnectPump != null)
            {
                // As for channel 1, an unmatched value leaves PumpFlow2 unchanged.
                switch (Probe2ConnectPump)
                {
                    case DET_PUMP.PUMP_ABC:
                    case DET_PUMP.PUMP_AB:
                        {
                            // 2キャリア／3キャリア
                            if (Total_flow == null)
                            {
                                // Same choice as channel 1: Total_flow when present, otherwise
                                // pump A's flow.
                                PumpFlow2 = (float)pumpA_flow;
                            }
                            else
                            {
                                PumpFlow2 = (float)Total_flow;
                            }
                            break;
                        }

                    case DET_PUMP.PUMP_A:
                        {
                            if (pumpA_flow == null)
                            {
                                PumpFlow2 = 0;
                            }
                            else
                            {
                                PumpFlow2 = (float)pumpA_flow;
                            }
                        }
                        break;

                    case DET_PUMP.PUMP_B:
                        {
                            if (pumpB_flow == null)
                            {
                                PumpFlow2 = 0;
                            }
                            else
                            {
                                PumpFlow2 = (float)pumpB_flow;
                            }
                            break;
                        }

                    case DET_PUMP.PUMP_C:
                        {
                            if (pumpC_flow == null)
                            {
                                PumpFlow2 = 0;
                            }
                            else
                            {
                                PumpFlow2 = (float)pumpC_flow;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the stored PumpFlow1 only for a SUPPRESSOR first channel, otherwise null. If
        /// SetPumpFlow has not run, it reports 0.
        /// </summary>
        public float? Flow1
        {
            get
            {
                // 流量0表記未実施の為、対象項目の場合はフロントをnullにしておく
                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    return PumpFlow1;
                }
                return null;
            }
        }

        /// <summary>
        /// Second-channel counterpart, keyed on OptionMode2 and PumpFlow2.
        /// </summary>
        public float? Flow2
        {
            get
            {
                // 流量0表記未実施の為、対象項目の場合はフロントをnullにしておく
                if (OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    return PumpFlow2;
                }
                return null;
            }
        }

        /// <summary>
        /// Read when either channel is SUPPRESSOR. For example, OptionMode1 NOT_INSTALLED with
        /// OptionMode2 SUPPRESSOR still returns the stored value.
        /// </summary>
        public float? InjectionDelayTime
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(INJECTIONDELAYTIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                // One SUPPRESSOR channel is enough; a null or UNKNOWN mode on the other channel
                // does not block the read.
                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR || OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                { 
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, INJECTIONDELAYTIME), out value) == true)
                    {
                        ret = Convert.ToSingle(value.paramValue);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Same rule as InjectionDelayTime: the device gate, then either channel SUPPRESSOR, then
        /// an uncaught Convert.ToSingle.
        /// </summary>
        public float? SwitchingIntervalTime
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(SWITCHINGINTERVALTIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR || OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SWITCHINGINTERVALTIME), out value) == true)
                    {
                        ret = Convert.ToSingle(value.paramValue);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Tri-state like IsUseAutoCTemp, but it also needs a SUPPRESSOR channel. Exactly 1 is
        /// true, any other number is false, and an absent key or no suppressor channel gives null.
        /// </summary>
        public bool? AutoRegTime
        {
            get
            {
                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(AUTOREGTIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR || OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUTOREGTIME), out value) == true)
                    {
                        // Compared as a float, so a stored 1.0 or the text "1" both count as true.
                        if (Convert.ToSingle(value.paramValue) == 1)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Reached when neither channel is SUPPRESSOR or the key is absent.
                return null;
            }
        }

        /// <summary>
        /// Float read under the same device gate and either-channel SUPPRESSOR rule as
        /// InjectionDelayTime.
        /// </summary>
        public float? RegenerateTime
        {
            get
            {
                float? ret = null;

                //CDD-10Avp無効項目判定
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(REGENERATETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                if (OptionMode1 == DET_OPTIONMODE.SUPPRESSOR || OptionMode2 == DET_OPTIONMODE.SUPPRESSOR)
                {
                    LSSParameterValue value;
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, REGENERATETIME), out value) == true)
                    {
                        ret = Convert.ToSingle(value.paramValue);
                    }
                }
                return ret;
            }
        }
    }
}
