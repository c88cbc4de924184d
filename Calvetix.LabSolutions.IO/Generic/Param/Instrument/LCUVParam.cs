/*
 * Exposes a UV detector's settings as typed nullable properties. The raw values sit in a
 * dictionary keyed by stream and parameter name. Every property except DeviceID and the two
 * configuration flags first reads the device ID from the configuration stream and looks it up in a
 * per-device table of unsupported parameter names. If the device is not in the table, or the table
 * lists the parameter, the property returns null before reading any value. Otherwise it converts
 * its method-stream value to a float or a nested enum, and some properties also depend on the
 * recycle valve flag, dual mode, the intensity unit or the cell temperature setting. The
 * constructor fills the per-device table, while the value dictionary starts empty and is only read
 * here.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    public class LCUVParam : LSSParamData {
        /// <summary>
        /// Raw parameter values keyed by stream and name. DevID, Dual and Recycle are looked up
        /// under CONFIGSTREAM and every other name under METHODSTREAM. Nothing in this class adds
        /// entries, so until this internal field is filled, DeviceID gives NoDevice, the flags give
        /// false and the gated properties give null.
        /// </summary>
        internal Dictionary<LSSParamData.LSSParameterKey, LSSParamData.LSSParameterValue> Detector_ParamDictionary;
        /// <summary>
        /// Maps each supported detector ID to the parameter names that device lacks. It also acts
        /// as the list of supported devices: every gated property returns null for a DeviceID that
        /// is not a key here, which includes NoDevice and any unnamed numeric ID.
        /// </summary>
        private Dictionary<LC_DeviceID_Detector, List<string>> InvalidItem_Device_Dictionary;
        /// <summary>
        /// Per-device lists built in the constructor and stored by reference in
        /// InvalidItem_Device_Dictionary. Nothing else in this class reads these fields directly.
        /// </summary>
        private List<string> InvalidItemList_Device_SPD10A;
        private List<string> InvalidItemList_Device_SPD10AV;
        private List<string> InvalidItemList_Device_SPD10Ai;
        private List<string> InvalidItemList_Device_SPD10AVi;
        private List<string> InvalidItemList_Device_SPD10Avp;
        private List<string> InvalidItemList_Device_SPD10AVvp;
        private List<string> InvalidItemList_Device_SPD20A;
        private List<string> InvalidItemList_Device_SPD20AV;
        private List<string> InvalidItemList_Device_LC2010;
        private List<string> InvalidItemList_Device_LC2030;
        private List<string> InvalidItemList_Device_LC2040;
        /// <summary>
        /// Each name serves both as the second part of an LSSParameterKey lookup and as an entry in
        /// the per-device invalid lists. A getter is gated only when its constant matches the
        /// string added in the constructor.
        /// </summary>
        private const string DEVICEID = "DevID";
        private const string DUALMODE = "Dual";
        private const string USERECYCLEVALVE = "Recycle";
        private const string LAMP = "UV$lamp";
        private const string POLARITY = "UV$Polarity";
        private const string RESPONSE = "UV$resp";
        private const string USECTEMP = "UV$use_ctemp";
        private const string CELLTEMPLATURE = "UV$ctemp";
        private const string WAVELENGTH1 = "wave";
        private const string WAVELENGTH2 = "wave2";
        private const string INTENSITYUNIT = "UV$unittype";
        private const string AUXILIARYRANGE = "UV$axrng";
        private const string AUXILIARYRANGE2 = "UV$axrng2";
        private const string RECORDERRANGE = "UV$range";
        private const string SYNCAUXILIARYRANGE = "UV$syclo";
        private const string RECORDERMODE = "UV$recmod";
        private const string RATIORANGE = "UV$rtrng";
        private const string RATIOTHRESHOLD = "UV$rtthr";
        private const string RECYCLEMODE = "UV$recycle";
        private const string THRESHOLDLEVEL = "UV$svlvl";
        private const string VALUEDELAYTIME = "UV$svdly";

        /// <summary>
        /// Recomputed from the dictionary on every access. Each gated property calls it at least
        /// twice, and some call other gated properties, so DevID is looked up many times per read.
        /// </summary>
        internal LC_DeviceID_Detector DeviceID {
            get {
                LC_DeviceID_Detector tmp_result = LC_DeviceID_Detector.NoDevice;
                // A missing DevID entry leaves NoDevice. NoDevice is not a key in the invalid
                // table, so every gated property then returns null.
                if (Detector_ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, DEVICEID), out var lSSParameterValue)) {
                    try {
                        // Enum.ToObject accepts any integral value, so an undefined number such as
                        // 999 becomes an unnamed enum value rather than NoDevice. Only a value
                        // whose type Enum.ToObject rejects throws and falls to the catch.
                        tmp_result = (LC_DeviceID_Detector)Enum.ToObject(typeof(LC_DeviceID_Detector), lSSParameterValue.paramValue);
                    }
                    catch (Exception) {
                        tmp_result = LC_DeviceID_Detector.NoDevice;
                    }
                }

                return tmp_result;
            }
        }

        /// <summary>
        /// True only when the Dual entry converts to exactly 1, and false for a missing entry or
        /// any other number. WaveLength2 and AuxiliaryRange2 read their values only when this is
        /// true.
        /// </summary>
        internal bool IsUseDualMode {
            get {
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, DUALMODE), out var foundDual)) {
                    // This conversion has no try block, so a value Convert.ToInt16 cannot handle
                    // throws to the caller instead of giving false.
                    if (Convert.ToInt16(foundDual.paramValue) == 1) {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Same rule as IsUseDualMode, applied to the Recycle entry. When this is false,
        /// RecycleMode, ThresholdLevel and ValueDelayTime all return null whatever the method
        /// stream holds.
        /// </summary>
        internal bool IsUseRecycleValve {
            get {
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, USERECYCLEVALVE), out var foundUse)) {
                    if (Convert.ToInt16(foundUse.paramValue) == 1) {
                        return true;
                    }
                    
                    return false;
                }

                return false;
            }
        }
        /// <summary>
        /// 点灯設定
        /// </summary>
        public enum DET_LAMP : int {
            /// <summary>
            /// Stored codes 0 to 3 map directly by value; for example, a stored 3 gives
            /// LUMP_D2_AND_W. Lamp sets UNKNOWN only when the conversion throws.
            /// </summary>
            UNKNOWN = -1,
            LUMP_OFF = 0, /* UV1 */
            LUMP_D2 = 1, /* UV1 */
            LUMP_W = 2, /* UV1 */
            LUMP_D2_AND_W = 3, /* UV1 */
        }

        /// <summary>
        /// 波形反転 正／負
        /// </summary>
        public enum DET_POLARITY : int {
            MINUS = -1, /* UVD */
            /// <summary>
            /// Unlike the other enums, UNKNOWN here is 0. Polarity therefore gives UNKNOWN both for
            /// a stored 0 and for a failed conversion.
            /// </summary>
            UNKNOWN = 0,
            PLUS = 1, /* UVD */
        }

        /// <summary>
        /// 応答
        /// </summary>
        /// <remarks>
        /// 検出器によって使用出来る値が異なる
        /// 
        /// LC_DeviceID_Detector == SPD10AV or SPD20AV or SPD10Avp or SPD10AVvp
        ///  高速：RES_0_10,RES_0_25,RES_0_75,RES_1_5,RES_3_0,RES_6_0,RES_8_0,RES_10_0
        ///  標準：RES_0_05,RES_0_1,RES_0_5,RES_1_0,RES_1_5,RES_3_0,RES_6_0,RES_8_0,RES_10_0
        ///  低ノイズ：RES_2_0以上
        /// LC_DeviceID_Detector == SPD10Ai or SPD10AVi
        ///  高速：RES_0_25,RES_0_5,RES_1_0,RES_1_5,RES_2_0,RES_3_0,RES_6_0,RES_8_0,RES_10_0
        ///  標準：RES_0_1,RES_0_5,RES_1_0,RES_1_5,RES_2_0,RES_3_0,RES_6_0,RES_8_0,RES_10_0
        ///  低ノイズ：RES_2_0以上
        /// LC_DeviceID_Detector == LC2010_DET
        ///  RES_FAST,RES_0_5,RES_1_0,RES_1_5,RES_3_0,RES_6_0,RES_8_0,RES_10_0
        /// </remarks>
        public enum DET_RESPONSE : int {
            /// <summary>
            /// Codes are not ordered by time: RES_2_0 is 10, after RES_10_0 at 9, and RES_FAST is
            /// 11. Compare members by name, not by numeric size. Response substitutes RES_FAST for
            /// a stored 0 on LC2010_DET.
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// 使用不可
            /// </summary>
            NO_FILTER = 0, /* UV1, UVD, 3D   */
            /// <summary>
            /// 0.05 秒
            /// </summary>
            RES_0_05 = 1, /* SPD10A, SPD10AV */
            /// <summary>
            /// 0.1　秒
            /// </summary>
            RES_0_1 = 2, /* SPD10A, SPD10AV */
            /// <summary>
            /// 0.5　秒
            /// </summary>
            RES_0_5 = 3, /* SPD10A, SPD10AV */
            /// <summary>
            /// 1　秒
            /// </summary>
            RES_1_0 = 4, /* SPD10A, SPD10AV */
            /// <summary>
            /// 1.5　秒
            /// </summary>
            RES_1_5 = 5, /* SPD10A, SPD10AV */
            /// <summary>
            /// 3.0　秒
            /// </summary>
            RES_3_0 = 6, /* SPD10A, SPD10AV */
            /// <summary>
            /// 6.0　秒
            /// </summary>
            RES_6_0 = 7, /* SPD10A, SPD10AV */
            /// <summary>
            /// 8.0　秒
            /// </summary>
            RES_8_0 = 8, /* SPD10A, SPD10AV */
            /// <summary>
            /// 10.0　秒
            /// </summary>
            RES_10_0 = 9, /* SPD10A, SPD10AV */
            /// <summary>
            /// 2.0　秒
            /// </summary>
            RES_2_0 = 10, /* SPD10A, SPD10AV */
            /// <summary>
            /// 0.25 秒 (LC-2010 CHT detector only.)
            /// </summary>
            RES_FAST = 11,
        }

        /// <summary>
        /// CELL温度調節 使用設定
        /// </summary>
        /// <remarks>
        /// 使用可能な検出器はLC-2010Aのみ
        /// </remarks>
        public enum DET_TEMP : int {
            /// <summary>
            /// On LC2010_DET, TEMP_LOW and TEMP_HIGH come from CTempSetting adding 1 to a nonzero
            /// code stored under the cell temperature name. Other devices get the USECTEMP code as
            /// stored.
            /// </summary>
            UNKNOWN = -1,
            TEMP_OFF = 0,
            TEMP_ON = 1,
            TEMP_LOW = 2,
            TEMP_HIGH = 3,
        }

        /// <summary>
        /// 補助出力 精度
        /// </summary>
        public enum DET_AUXRANGE : int {
            /// <summary>
            /// Codes are not in size order: RANGE_1_25 is 5 and RANGE_2_5 is 6. A stored 5
            /// therefore reads as RANGE_1_25, not as a range above RANGE_4_0 at 4.
            /// </summary>
            UNKNOWN = -1,
            RANGE_0_5 = 1, /* UV1, UVD          */
            RANGE_1_0 = 2, /* UV1, UVD          */
            RANGE_1_25 = 5, /* UVD  IsUV2020用 */
            RANGE_2_0 = 3, /* UV1, UVD          */
            RANGE_2_5 = 6, /* UVD IsUV2020用 */
            RANGE_4_0 = 4, /* UV1, UVD          */
        }

        /// <summary>
        /// 強度の表示単位
        /// </summary>
        public enum DET_INTENSITY : int {
            /// <summary>
            /// Only INTENSITY_AU changes other results: it makes AuxiliaryRange and AuxiliaryRange2
            /// return null.
            /// </summary>
            UNKNOWN = -1,
            INTENSITY_VOLT = 1, /* UVD             */
            INTENSITY_AU = 2, /* UV1, UVD, UV2020 */
        }

        /// <summary>
        /// 記録計出力
        /// </summary>
        public enum DET_RECORDERMODE : int {
            /// <summary>
            /// Stored values 0 to 4 map directly. A number outside that range becomes an unnamed
            /// enum value, not UNKNOWN.
            /// </summary>
            UNKNOWN = -1,
            CH1_CHROM_OUT = 0, /* UVD, 3D       */
            CH2_CHROM_OUT = 1, /* UVD, 3D       */
            RATIO_CHROM_OUT_TO_REC = 2, /* UVD           */
            RATIO_CHROM_OUT_TO_CHROM = 3, /* UVD           */
            CELLTEMP_OUT = 4, /* LC-2030A 1ch/2ch */
        }

        /// <summary>
        /// 再循環弁の動作設定
        /// </summary>
        /// <remarks>
        /// デフォルトはドレインのみ
        /// 再循環弁を使用するように設定されているかどうかより用途が異なる
        /// </remarks>
        public enum DET_RECYCLEMODE : int {
            /// <summary>
            /// RECYCLE_DRAIN (2) is the only mode under which ThresholdLevel and ValueDelayTime
            /// read their values.
            /// </summary>
            UNKNOWN = -1,
            RECYCLE = 0, /* UVD */
            DRAIN = 1, /* UVD */
            RECYCLE_DRAIN = 2, /* UVD */
        }
        /// <summary>
        /// The gated properties start with the same two checks: a DeviceID missing from the invalid
        /// table returns null, and so does a table entry that lists this parameter. For this
        /// property, LC2010_DET, LC2030_UVD and LC2040_UVD exclude it.
        /// </summary>
        public float? RecorderRange {
            get {
                float? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(RECORDERRANGE)) { return null; }
                }
                else { return null; }


                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RECORDERRANGE), out var FoundRecorderRange)) {
                    // Convert.ToSingle here is outside any try block, so an unconvertible value
                    // throws to the caller. A missing entry leaves null.
                    tmp_result = Convert.ToSingle(FoundRecorderRange.paramValue);
                }

                return tmp_result;
            }
        }

        /// <summary>
        /// Three possible results: null when the device excludes it or the entry is missing, true
        /// when the stored value converts to exactly 1.0, and false for any other number such as 0
        /// or 2.
        /// </summary>
        public bool? IsUseSyncAuxiliaryRange {
            get {

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(SYNCAUXILIARYRANGE)) { return null; }
                }
                else { return null; }

                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SYNCAUXILIARYRANGE), out var FoundIsSyncRange)) {
                    if (Convert.ToSingle(FoundIsSyncRange.paramValue) == 1) {
                        return true;
                    }
                    return false;
                }
                return null;
            }
        }

        public DET_RECORDERMODE? RecorderMode {
            get {
                DET_RECORDERMODE? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(RECORDERMODE)) { return null; }
                }
                else { return null; }


                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RECORDERMODE), out var FoundRecorderMode)) {
                    try {
                        // Convert.ToInt32 of a non-numeric string throws FormatException, which
                        // gives UNKNOWN. A number that converts but names no member, such as 9,
                        // passes through as an unnamed enum value.
                        tmp_result = (DET_RECORDERMODE)(Enum.ToObject(typeof(DET_RECORDERMODE), Convert.ToInt32(FoundRecorderMode.paramValue)));
                    } catch (Exception) {
                        tmp_result = DET_RECORDERMODE.UNKNOWN;
                    }

                }
                return tmp_result;
            }
        }
        /// <summary>
        /// Excluded on the same three LC devices as RecorderRange; it reads its float with no
        /// further condition.
        /// </summary>
        public float? RatioRange {
            get {
                float? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(RATIORANGE)) { return null; }
                } else { return null; }

                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RATIORANGE), out var FoundRatioRange)) {
                    tmp_result = Convert.ToSingle(FoundRatioRange.paramValue);
                }

                return tmp_result;
            }
        }

        public float? RatioThreshold {
            get {
                float? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(RATIOTHRESHOLD)) { return null; }
                } else { return null; }

                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RATIOTHRESHOLD), out var FoundRatioThreshold)) {
                    tmp_result = Convert.ToSingle(FoundRatioThreshold.paramValue);
                }

                return tmp_result;
            }
        }

        /// <summary>
        /// Needs the Recycle configuration flag set to 1. With the flag off, the result is null
        /// even when a mode is stored, which in turn blocks ThresholdLevel and ValueDelayTime.
        /// </summary>
        public DET_RECYCLEMODE? RecycleMode {
            get {
                DET_RECYCLEMODE? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(RECYCLEMODE)) { return null; }
                } else { return null; }

                if (IsUseRecycleValve) {
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RECYCLEMODE), out var FoundRecyclemode)) {
                        try {
                            tmp_result = (DET_RECYCLEMODE)(Enum.ToObject(typeof(DET_RECYCLEMODE), Convert.ToInt32(FoundRecyclemode.paramValue)));
                        } catch (Exception) {
                            tmp_result = DET_RECYCLEMODE.UNKNOWN;
                        }
                    }
                }
                return tmp_result;
            }
        }

        public float? ThresholdLevel {
            get {
                float? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(THRESHOLDLEVEL)) { return null; }
                } else { return null; }

                if (IsUseRecycleValve) {
                    // RecycleMode repeats the device gate and the valve check. The level is read
                    // only when the stored mode converts to 2 (RECYCLE_DRAIN); a mode of 0 or 1,
                    // or UNKNOWN from a failed conversion, leaves null.
                    if ((RecycleMode == DET_RECYCLEMODE.RECYCLE_DRAIN) && (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, THRESHOLDLEVEL), out var FoundThreshold))) {
                        tmp_result = Convert.ToSingle(FoundThreshold.paramValue);
                    }
                }

                return tmp_result;
            }
        }

        /// <summary>
        /// Uses the same conditions as ThresholdLevel but its own exclusion entry. LC2010_DET
        /// excludes VALUEDELAYTIME while allowing THRESHOLDLEVEL and RECYCLEMODE, so on that device
        /// ThresholdLevel can have a value while this stays null.
        /// </summary>
        public float? ValueDelayTime {
            get {
                float? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(VALUEDELAYTIME)) { return null; }
                } else { return null; }

                if (IsUseRecycleValve) {
                    if ((RecycleMode == DET_RECYCLEMODE.RECYCLE_DRAIN) && (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, VALUEDELAYTIME), out var FoundThreshold))) {
                        tmp_result = Convert.ToSingle(FoundThreshold.paramValue);
                    }
                }

                return tmp_result;
            }
        }
        public DET_LAMP? Lamp {
            get {
                DET_LAMP? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(LAMP)) { return null; }
                } else { return null; }



                // LAMP is not in any device's invalid list, so for every device in the table this
                // reads whenever the entry exists.
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, LAMP), out var FoundLamp)) {
                    try {
                        tmp_result = (DET_LAMP)(Enum.ToObject(typeof(DET_LAMP), Convert.ToInt32(FoundLamp.paramValue)));
                    }
                    catch (Exception) {
                        tmp_result = DET_LAMP.UNKNOWN;
                    }
                }

                return tmp_result;
            }
        }
        public DET_POLARITY? Polarity {
            get {
                DET_POLARITY? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(POLARITY)) { return null; }
                } else { return null; }

                // A stored -1 maps to MINUS and 1 to PLUS. Any other integer becomes an unnamed
                // value, and only a failed conversion gives UNKNOWN.
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, POLARITY), out var FoundPolarity)) {
                    try {
                        tmp_result = (DET_POLARITY)(Enum.ToObject(typeof(DET_POLARITY), Convert.ToInt32(FoundPolarity.paramValue)));
                    }
                    catch (Exception) {
                        tmp_result = DET_POLARITY.UNKNOWN;
                    }
                }

                return tmp_result;
            }
        }
        public DET_RESPONSE? Response {
            get {
                DET_RESPONSE? tmp_result = null;
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(RESPONSE)) { return null; }
                } else { return null; }

                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RESPONSE), out var FoundResponse)) {
                    try {
                        tmp_result = (DET_RESPONSE)(Enum.ToObject(typeof(DET_RESPONSE), Convert.ToInt32(FoundResponse.paramValue)));
                        // On LC2010_DET a stored 0 is reported as RES_FAST (11) instead of
                        // NO_FILTER; other devices keep NO_FILTER. This runs after the cast, so
                        // when the cast throws, this step is skipped and the result is UNKNOWN.
                        if (DeviceID == LC_DeviceID_Detector.LC2010_DET) {
                            if (tmp_result == DET_RESPONSE.NO_FILTER) {
                                tmp_result = DET_RESPONSE.RES_FAST;
                            }
                        }
                    }
                    catch (Exception) {
                        tmp_result = DET_RESPONSE.UNKNOWN;
                    }
                }

                return tmp_result;
            }
        }
        public DET_TEMP? CTempSetting {
            get {
                DET_TEMP? tmp_result = null;
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(USECTEMP)) { return null; }
                } else { return null; }

                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, USECTEMP), out var FoundCTemp)) {
                    try {
                        tmp_result = (DET_TEMP)(Enum.ToObject(typeof(DET_TEMP), Convert.ToInt32(FoundCTemp.paramValue)));
                        // On LC2010_DET an enabled USECTEMP is replaced by the code stored under
                        // CELLTEMPLATURE, shifted up by one unless it is 0. For example, with
                        // USECTEMP 1: ctemp 1 gives 2 (TEMP_LOW), ctemp 2 gives 3 (TEMP_HIGH), and
                        // ctemp 0 gives TEMP_OFF. If ctemp is missing, the USECTEMP value stands.
                        if (DeviceID == LC_DeviceID_Detector.LC2010_DET) {
                            if (tmp_result != DET_TEMP.TEMP_OFF) {
                                // FoundCTemp is reused as the out variable, which overwrites the
                                // USECTEMP entry already converted above.
                                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CELLTEMPLATURE), out FoundCTemp)) {
                                    tmp_result = (DET_TEMP)(Enum.ToObject(typeof(DET_TEMP), Convert.ToInt32(FoundCTemp.paramValue)));
                                    if (tmp_result != DET_TEMP.TEMP_OFF) {
                                        // The addition works on the enum's underlying int, so a
                                        // ctemp of -1 becomes UNKNOWN and then 0 (TEMP_OFF).
                                        tmp_result += 1;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception) {
                        tmp_result = DET_TEMP.UNKNOWN;
                    }
                }

                return tmp_result;
            }
        }
        public float? CellTemplature {
            get {
                float? tmp_result = null;
                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(CELLTEMPLATURE)) { return null; }
                } else { return null; }

                if (CTempSetting != null) {
                    // The temperature is read only when CTempSetting is exactly TEMP_ON. On
                    // LC2010_DET, CTempSetting rewrites its result from this same CELLTEMPLATURE
                    // entry, so whether this reads depends on that rewritten level. CTempSetting
                    // is evaluated twice here, repeating its lookups each time.
                    if (CTempSetting == DET_TEMP.TEMP_ON) {
                        if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CELLTEMPLATURE), out var FoundCellTemp)) {
                            tmp_result = Convert.ToSingle(FoundCellTemp.paramValue);
                        }
                    }
                }
                return tmp_result;

            }
        }
        /// <summary>
        /// WAVELENGTH1 is not in any device's invalid list, so this returns a value for every
        /// device in the table whenever the wave entry exists.
        /// </summary>
        public float? WaveLength1 {
            get {
                float? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(WAVELENGTH1)) { return null; }
                } else { return null; }

                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, WAVELENGTH1), out var FoundWavelength1)) {
                    tmp_result = Convert.ToSingle(FoundWavelength1.paramValue);
                }

                return tmp_result;
            }
        }

        public float? WaveLength2 {
            get {
                float? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(WAVELENGTH2)) { return null; }
                } else { return null; }

                // A second wavelength stored while Dual is not 1 is ignored, and the result is
                // null.
                if (IsUseDualMode) {
                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, WAVELENGTH2), out var FoundWavelength)) {
                        tmp_result = Convert.ToSingle(FoundWavelength.paramValue);
                    }
                }

                return tmp_result;
            }
        }
        public DET_INTENSITY? IntensityUnit {
            get {
                DET_INTENSITY? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(INTENSITYUNIT)) { return null; }
                } else { return null; }

                // AuxiliaryRange and AuxiliaryRange2 depend on this result and return null when it
                // is INTENSITY_AU.
                if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, INTENSITYUNIT), out var FoundIntensityPolarity)) {
                    try {
                        tmp_result = (DET_INTENSITY)(Enum.ToObject(typeof(DET_INTENSITY), Convert.ToInt32(FoundIntensityPolarity.paramValue)));
                    }
                    catch (Exception) {
                        tmp_result = DET_INTENSITY.UNKNOWN;
                    }
                }
                return tmp_result;
            }
        }
        public DET_AUXRANGE? AuxiliaryRange {
            get {
                DET_AUXRANGE? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(AUXILIARYRANGE)) { return null; }
                } else { return null; }

                // This is a lifted comparison: a null IntensityUnit (missing or excluded) is not
                // equal to INTENSITY_AU, so the range is still read. UNKNOWN and INTENSITY_VOLT
                // also allow the read; only a unit stored as 2 returns null.
                if (IntensityUnit != DET_INTENSITY.INTENSITY_AU) {

                    if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUXILIARYRANGE), out var FoundAuxiliaryRange)) {
                        try {
                            tmp_result = (DET_AUXRANGE)(Enum.ToObject(typeof(DET_AUXRANGE), Convert.ToInt32(FoundAuxiliaryRange.paramValue)));
                        }
                        catch (Exception) {
                            tmp_result = DET_AUXRANGE.UNKNOWN;
                        }
                    }
                }
                else
                    return null;

                return tmp_result;
            }
        }
        public DET_AUXRANGE? AuxiliaryRange2 {
            get {
                DET_AUXRANGE? tmp_result = null;

                if (InvalidItem_Device_Dictionary.ContainsKey(DeviceID)) {
                    if (InvalidItem_Device_Dictionary[DeviceID].Contains(AUXILIARYRANGE2)) { return null; }
                } else { return null; }

                // Needs both dual mode and a unit other than INTENSITY_AU. AUXILIARYRANGE2 is
                // excluded for all eight listed SPD models but not for LC2010_DET, LC2030_UVD or
                // LC2040_UVD, so only those three can reach this check.
                if (IsUseDualMode) {

                    if (IntensityUnit != DET_INTENSITY.INTENSITY_AU) {

                        if (Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUXILIARYRANGE2), out var FoundAuxiliaryRange2)) {
                            try {
                                tmp_result = (DET_AUXRANGE)(Enum.ToObject(typeof(DET_AUXRANGE), Convert.ToInt32(FoundAuxiliaryRange2.paramValue)));
                            }
                            catch (Exception) {
                                tmp_result = DET_AUXRANGE.UNKNOWN;
                            }
                        }
                    }
                    else
                        return null;
                }
                else {
                    return null;
                }

                return tmp_result;
            }
        }

        /// <summary>
        /// Builds the invalid table once per instance. Dictionary.Add throws on a repeated key, so
        /// each device ID may be added only once below. The value dictionary starts empty.
        /// </summary>
        public LCUVParam() {
            Detector_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();

            InvalidItem_Device_Dictionary = new Dictionary<LC_DeviceID_Detector, List<string>>();

            InvalidItemList_Device_SPD10A = new List<string>();
            InvalidItemList_Device_SPD10AV = new List<string>();
            InvalidItemList_Device_SPD10Ai = new List<string>();
            InvalidItemList_Device_SPD10AVi = new List<string>();
            InvalidItemList_Device_SPD10Avp = new List<string>();
            InvalidItemList_Device_SPD10AVvp = new List<string>();
            InvalidItemList_Device_SPD20A = new List<string>();
            InvalidItemList_Device_SPD20AV = new List<string>();
            InvalidItemList_Device_LC2010 = new List<string>();
            InvalidItemList_Device_LC2030 = new List<string>();
            InvalidItemList_Device_LC2040 = new List<string>();

            // SPD10A
            InvalidItemList_Device_SPD10A.Add(USECTEMP);
            // The four SPD10 base variants (A, AV, Ai, AVi) share the same six exclusions: both
            // cell temperature items, the second auxiliary range and all three recycle items.
            InvalidItemList_Device_SPD10A.Add(CELLTEMPLATURE);
            InvalidItemList_Device_SPD10A.Add(AUXILIARYRANGE2);
            InvalidItemList_Device_SPD10A.Add(RECYCLEMODE);
            InvalidItemList_Device_SPD10A.Add(THRESHOLDLEVEL);
            InvalidItemList_Device_SPD10A.Add(VALUEDELAYTIME);
            // SPD10AV
            InvalidItemList_Device_SPD10AV.Add(USECTEMP);
            InvalidItemList_Device_SPD10AV.Add(CELLTEMPLATURE);
            InvalidItemList_Device_SPD10AV.Add(AUXILIARYRANGE2);
            InvalidItemList_Device_SPD10AV.Add(RECYCLEMODE);
            InvalidItemList_Device_SPD10AV.Add(THRESHOLDLEVEL);
            InvalidItemList_Device_SPD10AV.Add(VALUEDELAYTIME);
            // SPD10Ai
            InvalidItemList_Device_SPD10Ai.Add(USECTEMP);
            InvalidItemList_Device_SPD10Ai.Add(CELLTEMPLATURE);
            InvalidItemList_Device_SPD10Ai.Add(AUXILIARYRANGE2);
            InvalidItemList_Device_SPD10Ai.Add(RECYCLEMODE);
            InvalidItemList_Device_SPD10Ai.Add(THRESHOLDLEVEL);
            InvalidItemList_Device_SPD10Ai.Add(VALUEDELAYTIME);
            // SPD10AVi
            InvalidItemList_Device_SPD10AVi.Add(USECTEMP);
            InvalidItemList_Device_SPD10AVi.Add(CELLTEMPLATURE);
            InvalidItemList_Device_SPD10AVi.Add(AUXILIARYRANGE2);
            InvalidItemList_Device_SPD10AVi.Add(RECYCLEMODE);
            InvalidItemList_Device_SPD10AVi.Add(THRESHOLDLEVEL);
            InvalidItemList_Device_SPD10AVi.Add(VALUEDELAYTIME);
            // SPD10Avp
            InvalidItemList_Device_SPD10Avp.Add(USECTEMP);
            // The two vp variants exclude only the cell temperature items and the second auxiliary
            // range, so they keep RecycleMode, ThresholdLevel and ValueDelayTime available.
            InvalidItemList_Device_SPD10Avp.Add(CELLTEMPLATURE);
            InvalidItemList_Device_SPD10Avp.Add(AUXILIARYRANGE2);
            // SPD10AVvp
            InvalidItemList_Device_SPD10AVvp.Add(USECTEMP);
            InvalidItemList_Device_SPD10AVvp.Add(CELLTEMPLATURE);
            InvalidItemList_Device_SPD10AVvp.Add(AUXILIARYRANGE2);
            // SPD20A
            InvalidItemList_Device_SPD20A.Add(AUXILIARYRANGE2);
            // SPD20AV
            InvalidItemList_Device_SPD20AV.Add(AUXILIARYRANGE2);
            // LC2010
            InvalidItemList_Device_LC2010.Add(RECORDERRANGE);
            // LC2010_DET loses the recorder, ratio and delay items but keeps the cell temperature,
            // recycle mode and threshold items. CTempSetting and Response apply their special
            // mapping only for this device.
            InvalidItemList_Device_LC2010.Add(SYNCAUXILIARYRANGE);
            InvalidItemList_Device_LC2010.Add(RECORDERMODE);
            InvalidItemList_Device_LC2010.Add(RATIORANGE);
            InvalidItemList_Device_LC2010.Add(RATIOTHRESHOLD);
            InvalidItemList_Device_LC2010.Add(VALUEDELAYTIME);
            // LC2030_UVD
            InvalidItemList_Device_LC2030.Add(RECORDERRANGE);
            // LC2030_UVD and LC2040_UVD exclude the same eight items. They differ from LC2010_DET
            // by also excluding RECYCLEMODE and THRESHOLDLEVEL.
            InvalidItemList_Device_LC2030.Add(SYNCAUXILIARYRANGE);
            InvalidItemList_Device_LC2030.Add(RECORDERMODE);
            InvalidItemList_Device_LC2030.Add(RATIORANGE);
            InvalidItemList_Device_LC2030.Add(RATIOTHRESHOLD);
            InvalidItemList_Device_LC2030.Add(RECYCLEMODE);
            InvalidItemList_Device_LC2030.Add(THRESHOLDLEVEL);
            InvalidItemList_Device_LC2030.Add(VALUEDELAYTIME);
            // LC2040_UVD
            InvalidItemList_Device_LC2040.Add(RECORDERRANGE);
            InvalidItemList_Device_LC2040.Add(SYNCAUXILIARYRANGE);
            InvalidItemList_Device_LC2040.Add(RECORDERMODE);
            InvalidItemList_Device_LC2040.Add(RATIORANGE);
            InvalidItemList_Device_LC2040.Add(RATIOTHRESHOLD);
            InvalidItemList_Device_LC2040.Add(RECYCLEMODE);
            InvalidItemList_Device_LC2040.Add(THRESHOLDLEVEL);
            InvalidItemList_Device_LC2040.Add(VALUEDELAYTIME);

            // The lists are stored by reference, so any later change to one of the list fields
            // changes that device's gating. A device ID not added here makes every gated property
            // return null.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD10A, InvalidItemList_Device_SPD10A);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD10AV, InvalidItemList_Device_SPD10AV);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD10Ai, InvalidItemList_Device_SPD10Ai);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD10AVi, InvalidItemList_Device_SPD10AVi);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD10Avp, InvalidItemList_Device_SPD10Avp);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD10AVvp, InvalidItemList_Device_SPD10AVvp);
            // SPD20A and SPD20AV exclude only AUXILIARYRANGE2, so every other gated property can
            // return a value for them.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD20A, InvalidItemList_Device_SPD20A);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.SPD20AV, InvalidItemList_Device_SPD20AV);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.LC2010_DET, InvalidItemList_Device_LC2010);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.LC2030_UVD, InvalidItemList_Device_LC2030);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.LC2040_UVD, InvalidItemList_Device_LC2040);
        }
    }
}
