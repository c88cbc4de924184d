/*
 * Exposes a refractive index detector's stored settings as typed, nullable values, all read from
 * one dictionary keyed by stream and item ID. The device ID comes from the configuration stream
 * and selects a per-device list of blocked item names, which the constructor builds. Each public
 * property checks that list first and returns null for an unregistered device or a blocked item;
 * otherwise it reads its own method-stream entry. A stored enum value that fails to convert
 * becomes UNKNOWN, and a missing entry stays null. Some properties depend on others:
 * CellTemplature uses IsUseCTempSetting, RecycleMode needs IsUseRecycleValve, and the threshold
 * and delay values need RecycleMode.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// 機器依存制御情報(RIDパラメータ情報)
    /// </summary>
    public class LCRIDParam : LSSParamData
    {
        #region XMLParam

        /// <summary>
        /// デバイスID
        /// </summary>
        private const string DEVICEID = "DevID";
        /// <summary>
        /// リサイクル弁の有無
        /// </summary>
        private const string USERECYCLEVALVE = "Recycle";

        /// <summary>
        /// 測定モード
        /// </summary>
        private const string MODE = "RID$mode";
        /// <summary>
        /// 測定極性
        /// </summary>
        private const string POLARITY = "RID$Polarity";
        /// <summary>
        /// 応答性
        /// </summary>
        private const string RESPONSE = "RID$resp";
        /// <summary>
        /// セル温度設定の有無
        /// </summary>
        private const string CTEMPSETTING = "RID$use_ctemp";
        /// <summary>
        /// セル温度
        /// </summary>
        private const string CELLTEMPLATURE = "RID$ctemp";
        /// <summary>
        /// 測定強度表示単位
        /// </summary>
        private const string INTENSITYUNIT = "RID$unittype";
        /// <summary>
        /// 補助レンジ
        /// </summary>
        private const string AUXILIARYRANGE = "RID$axrng";
        /// <summary>
        /// レコーダレンジ(Analysisのみ)
        /// </summary>
        private const string RECORDERRANGE = "RID$range";
        /// <summary>
        /// RID補助檢出器レンジ有無(Fraction,Large Vol. Fractionation)
        /// </summary>
        private const string SYNCAUXILIARYRANGE = "RID$syclo";
        /// <summary>
        /// 流路切替モード(Large Vol. Fractionation)
        /// </summary>
        private const string RECYCLEMODE = "RID$recycle";
        /// <summary>
        /// 流路切替閾値レベル(Large Vol. Fractionation)
        /// </summary>
        private const string THRESHOLDLEVEL = "RID$svlvl";
        /// <summary>
        /// 切替遅延時間(ピーク開始)(Large Vol. Fractionation)
        /// </summary>
        private const string VALUEDELAYTIME = "RID$svdly";
        /// <summary>
        /// RIDパージ時間
        /// </summary>
        private const string PURGETIME = "RID_PurgeTime";
        #endregion

        #region 接続デバイスの種類
        /// <summary>
        /// RIDタイプ
        /// </summary>
        public enum DET_MODE { UNKNOWN = -1, ANALYSIS, FRACTIONATION, LARGE_QUANTITY_FRACTIONATION };
        #endregion

        #region 極性
        /// <summary>
        /// 極性
        /// </summary>
        public enum DET_POLARITY { MINUS = -1, UNKNOWN, PLUS };
        #endregion

        #region 応答性
        /// <summary>
        /// 応答性
        /// </summary>
        public enum DET_RESPONSE
        {
            /// <summary>
            /// Members count up from NO_FILTER = 0, so RES_10_0 is 9 and RES_2_0, listed last, is
            /// 10. A stored 10 therefore reads as RES_2_0, not as a value between RES_1_5 and
            /// RES_3_0.
            /// </summary>
            UNKNOWN = -1,
            NO_FILTER,
            RES_0_05,
            RES_0_1,
            RES_0_5,
            RES_1_0,
            RES_1_5,
            RES_3_0,
            RES_6_0,
            RES_8_0,
            RES_10_0,
            RES_2_0,
        };
        #endregion

        #region レンジ
        /// <summary>
        /// レンジ
        /// </summary>
        public enum DET_AUXRANGE
        {
            /// <summary>
            /// Named members start at 1, so a stored 0 still converts, but to an unnamed
            /// DET_AUXRANGE value. Enum.ToObject does not check that a value is defined.
            /// </summary>
            UNKNOWN = -1,
            RANGE_1_0E_4 = 1,
            RANGE_1_0E_3,
            RANGE_1_0E_2,
            RANGE_2_5E_4,
        };
        #endregion

        #region 測定強度

        /// <summary>
        /// 測定強度
        /// </summary>
        public enum DET_INTENSITY
        {
            /// <summary>
            /// As with the range enum, 0 has no name here: VOLT is 1 and RIU is 2.
            /// </summary>
            UNKNOWN = -1,
            INTENSITY_VOLT = 1,
            INTENSITY_RIU,
        }
        #endregion

        #region ポンピングモード

        /// <summary>
        /// ポンピングモード
        /// </summary>
        public enum DET_RECYCLEMODE { UNKNOWN = -1, RECYCLE, WASTE_LIQUORS, RECYCLE_WASTE_LIQUORS, };
        #endregion

        /// <summary>
        /// メソッドストリーム情報ディクショナリ
        /// </summary>
        internal Dictionary<LSSParameterKey, LSSParameterValue> Detector_ParamDictionary;

        /// <summary>
        /// Maps each supported device ID to the item names that device cannot use. A device that is
        /// not in this map makes every public property return null.
        /// </summary>
        private Dictionary<LC_DeviceID_Detector, List<string>> InvalidItem_Device_Dictionary;
        /// <summary>
        /// These list instances are the same objects stored as values in the map above, so changing
        /// a list changes what the properties block.
        /// </summary>
        private List<string> InvalidItemList_Device_RID10A;
        private List<string> InvalidItemList_Device_RID20A;

        #region プロパティ

        /// <summary>
        /// デバイスID
        /// </summary>
        internal LC_DeviceID_Detector DeviceID
        {
            get
            {
                // Defaults to NoDevice when the DevID entry is absent from the configuration
                // stream.
                LC_DeviceID_Detector deviceID = LC_DeviceID_Detector.NoDevice;
                LSSParameterValue paramValue = null;
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, DEVICEID), out paramValue))
                {
                    try
                    {
                        // The raw stored value goes to Enum.ToObject with no Convert call. A
                        // non-integral value such as a string throws and falls back to NoDevice,
                        // while any integer is accepted even if no member matches it.
                        deviceID = (LC_DeviceID_Detector)Enum.ToObject(typeof(LC_DeviceID_Detector), paramValue.paramValue);
                    }
                    catch (Exception)
                    {
                        deviceID = LC_DeviceID_Detector.NoDevice;
                    }
                }
                return deviceID;
            }
        }

        /// <summary>
        /// リサイクル弁の有無
        /// </summary>
        internal bool IsUseRecycleValve
        {
            get
            {
                LSSParameterValue paramValue = null;
                // Read from the configuration stream, like DeviceID, not from the method stream.
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, USERECYCLEVALVE), out paramValue))
                {
                    // Convert.ToInt16 is outside any try, so a value it cannot convert throws to
                    // the caller. Only exactly 1 counts as a fitted valve, so 0, 2 or -1 all give
                    // false.
                    short recycleVal = Convert.ToInt16(paramValue.paramValue);
                    if (recycleVal == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                // A missing Recycle entry also reads as no valve, which later keeps RecycleMode
                // null.
                return false;
            }
        }

        /// <summary>
        /// 測定モード
        /// </summary>
        public DET_MODE? Mode
        {
            get
            {
                // Stays null when the mode entry is missing, and callers cannot tell that apart
                // from a blocked item or an unknown device.
                DET_MODE? mode = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    // Every DeviceID access repeats the dictionary lookup and conversion. At this
                    // point the device is RID-10A or RID-20A, and its list is searched for this
                    // exact item name.
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(MODE))
                    {
                        return null;
                    }
                }
                else
                {
                    // Any device other than RID-10A or RID-20A ends here with null, including
                    // NoDevice when DevID is missing.
                    return null;
                }
                LSSParameterValue paramValue = null;
                // Method-stream lookup, unlike DeviceID, which is read from the configuration
                // stream.
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, MODE), out paramValue))
                {
                    try
                    {
                        // Convert.ToInt32 and the enum conversion share the try, so text such as
                        // "abc" gives UNKNOWN. A stored 2 gives LARGE_QUANTITY_FRACTIONATION, and
                        // a stored -1 also gives UNKNOWN, the same result as a failure.
                        mode = (DET_MODE)Enum.ToObject(typeof(DET_MODE), Convert.ToInt32(paramValue.paramValue));
                    }
                    catch (Exception)
                    {
                        mode = DET_MODE.UNKNOWN;
                    }
                }
                return mode;
            }
        }

        /// <summary>
        /// 測定極性
        /// </summary>
        public DET_POLARITY? Polarity
        {
            get
            {
                DET_POLARITY? polarity = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(POLARITY))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, POLARITY), out paramValue))
                {
                    try
                    {
                        // UNKNOWN is 0 in this enum, so a stored 0 and a failed conversion both
                        // read as UNKNOWN. A stored -1 gives MINUS and 1 gives PLUS.
                        polarity = (DET_POLARITY)Enum.ToObject(typeof(DET_POLARITY), Convert.ToInt32(paramValue.paramValue));
                    }
                    catch (Exception)
                    {
                        polarity = DET_POLARITY.UNKNOWN;
                    }
                }
                return polarity;
            }
        }

        /// <summary>
        /// 応答性
        /// </summary>
        public DET_RESPONSE? Response
        {
            get
            {
                DET_RESPONSE? response = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(RESPONSE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RESPONSE), out paramValue))
                {
                    try
                    {
                        // A stored 0 gives NO_FILTER and 4 gives RES_1_0. Values above 10 still
                        // convert, but to unnamed members, and only conversion errors produce
                        // UNKNOWN.
                        response = (DET_RESPONSE)Enum.ToObject(typeof(DET_RESPONSE), Convert.ToInt32(paramValue.paramValue));
                    }
                    catch (Exception)
                    {
                        response = DET_RESPONSE.UNKNOWN;
                    }
                }
                return response;
            }
        }

        /// <summary>
        /// セル温度設定の有無
        /// </summary>
        public bool? IsUseCTempSetting
        {
            get
            {
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(CTEMPSETTING))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                // The result comes from the RID$ctemp temperature entry: 0 means no setting and
                // any other number means one. For example, 40 gives true and 0 gives false, and a
                // missing entry gives null.
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CELLTEMPLATURE), out paramValue))
                {
                    // Convert.ToSingle is not guarded here, so an unconvertible value throws to
                    // the caller instead of producing null.
                    float templature = Convert.ToSingle(paramValue.paramValue);
                    if (templature == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// セル温度
        /// </summary>
        public float? CellTemplature
        {
            get
            {
                float? templature = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(CELLTEMPLATURE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                // Calls IsUseCTempSetting, which repeats the device checks and reads the same
                // entry. A stored 0 therefore returns null here rather than 0, and if the setting
                // flag is blocked for the device, the temperature is hidden too.
                if (this.IsUseCTempSetting != null)
                {
                    if ((bool)this.IsUseCTempSetting == true)
                    {
                        LSSParameterValue paramValue = null;
                        if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, CELLTEMPLATURE), out paramValue))
                        {
                            templature = Convert.ToSingle(paramValue.paramValue);
                        }
                    }
                }
                return templature;
            }
        }

        /// <summary>
        /// 測定強度表示単位
        /// </summary>
        public DET_INTENSITY? IntensityUnit
        {
            get
            {
                DET_INTENSITY? intensity = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(INTENSITYUNIT))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, INTENSITYUNIT), out paramValue))
                {
                    try
                    {
                        // A stored 1 gives INTENSITY_VOLT and 2 gives INTENSITY_RIU. Only a failed
                        // conversion yields UNKNOWN.
                        intensity = (DET_INTENSITY)Enum.ToObject(typeof(DET_INTENSITY), Convert.ToInt32(paramValue.paramValue));
                    }
                    catch (Exception)
                    {
                        intensity = DET_INTENSITY.UNKNOWN;
                    }
                }
                return intensity;
            }
        }

        /// <summary>
        /// 補助レンジ
        /// </summary>
        public DET_AUXRANGE? AuxiliaryRange
        {
            get
            {
                DET_AUXRANGE? auxshRange = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(AUXILIARYRANGE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AUXILIARYRANGE), out paramValue))
                {
                    try
                    {
                        // A stored 1 gives RANGE_1_0E_4, 3 gives RANGE_1_0E_2 and 4 gives
                        // RANGE_2_5E_4.
                        auxshRange = (DET_AUXRANGE)Enum.ToObject(typeof(DET_AUXRANGE), Convert.ToInt32(paramValue.paramValue));
                    }
                    catch (Exception)
                    {
                        auxshRange = DET_AUXRANGE.UNKNOWN;
                    }
                }else
                {
                    // A missing entry returns null, the same result as the default set above.
                    return null;
                }
                return auxshRange;
            }
        }

        /// <summary>
        /// レコーダレンジ(Analysisのみ)
        /// </summary>
        public float? RecorderRange
        {
            get
            {
                float? recorderRange = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(RECORDERRANGE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RECORDERRANGE), out paramValue))
                {
                    // Read as a float with no enum mapping and no try, so the stored number passes
                    // through unchanged (0.5 stays 0.5), while unconvertible text throws.
                    recorderRange = Convert.ToSingle(paramValue.paramValue);
                }
                return recorderRange;
            }
        }

        /// <summary>
        /// 補助檢出器レンジ有無(Fraction,Large Vol. Fractionation)
        /// </summary>
        public bool? IsUseSyncAuxiliaryRange
        {
            get
            {
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(SYNCAUXILIARYRANGE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SYNCAUXILIARYRANGE), out paramValue))
                {
                    // Compared as a float, so only a value equal to 1 gives true; 0, 2 or 0.5 all
                    // give false. A missing entry gives null rather than false.
                    float auxSyncRage = Convert.ToSingle(paramValue.paramValue);
                    if (auxSyncRage == 1)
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
        /// 流路切替モード(Large Vol. Fractionation)
        /// </summary>
        public DET_RECYCLEMODE? RecycleMode
        {
            get
            {
                DET_RECYCLEMODE? recyclemode = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(RECYCLEMODE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                // Needs both a fitted recycle valve and a stored mode. If either is missing the
                // result stays null, and that in turn makes ThresholdLevel and ValueDelayTime
                // null.
                if (this.IsUseRecycleValve && this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, RECYCLEMODE), out paramValue))
                {
                    try
                    {
                        // A stored 0 gives RECYCLE, 1 gives WASTE_LIQUORS and 2 gives
                        // RECYCLE_WASTE_LIQUORS.
                        recyclemode = (DET_RECYCLEMODE)Enum.ToObject(typeof(DET_RECYCLEMODE), Convert.ToInt32(paramValue.paramValue));
                    }
                    catch (Exception)
                    {
                        recyclemode = DET_RECYCLEMODE.UNKNOWN;
                    }
                }
                return recyclemode;
            }
        }

        /// <summary>
        /// 流路切替閾値レベル(Large Vol. Fractionation)
        /// </summary>
        public float? ThresholdLevel
        {
            get
            {
                float? thresholdLevel = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(THRESHOLDLEVEL))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                // Comparing a nullable enum with a value is false when RecycleMode is null. So the
                // level is read only in mode 2, RECYCLE_WASTE_LIQUORS; in modes 0 or 1 it is null
                // even if a value is stored.
                if (this.RecycleMode == DET_RECYCLEMODE.RECYCLE_WASTE_LIQUORS)
                {
                    LSSParameterValue paramValue = null;
                    if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, THRESHOLDLEVEL), out paramValue))
                    {
                        thresholdLevel = Convert.ToSingle(paramValue.paramValue);
                    }
                }
                return thresholdLevel;
            }
        }

        /// <summary>
        /// 切替遅延時間(ピーク開始)(Large Vol. Fractionation)
        /// </summary>
        public float? ValueDelayTime
        {
            get
            {
                float? valuelayTime = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(VALUEDELAYTIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                // Same mode gate as ThresholdLevel. RecycleMode is blocked on RID-10A, so this
                // delay is always null there, even though its own name is not in that device's
                // list.
                if (this.RecycleMode == DET_RECYCLEMODE.RECYCLE_WASTE_LIQUORS)
                {
                    LSSParameterValue paramValue = null;
                    if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, VALUEDELAYTIME), out paramValue))
                    {
                        valuelayTime = Convert.ToSingle(paramValue.paramValue);
                    }
                }
                return valuelayTime;
            }
        }

        /// <summary>
        /// RIDパージ時間
        /// </summary>
        public float? PurgeTime
        {
            get
            {
                float? purgeTime = null;
                //デバイスIDに制限がある場合
                if (this.InvalidItem_Device_Dictionary.ContainsKey(this.DeviceID))
                {
                    if (this.InvalidItem_Device_Dictionary[this.DeviceID].Contains(PURGETIME))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParameterValue paramValue = null;
                // Purge time is blocked on RID-10A, so only a RID-20A device reaches this read.
                if (this.Detector_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PURGETIME), out paramValue))
                {
                    purgeTime = Convert.ToSingle(paramValue.paramValue);
                }
                return purgeTime;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LCRIDParam()
        {
            //メソッド情報データ
            this.Detector_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            // Only the two registrations below are made, so the properties treat every other
            // device ID as unsupported.
            this.InvalidItem_Device_Dictionary = new Dictionary<LC_DeviceID_Detector, List<string>>();

            //デバイスごとの入力不可アイテム()
            //RID-10A
            this.InvalidItemList_Device_RID10A = new List<string>();
            // RID-10A cannot use the recycle mode, threshold level or purge time. The lists are
            // searched with Contains, so these entries must match the item constants exactly.
            this.InvalidItemList_Device_RID10A.Add(RECYCLEMODE);
            this.InvalidItemList_Device_RID10A.Add(THRESHOLDLEVEL);
            this.InvalidItemList_Device_RID10A.Add(PURGETIME);
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.RID10A, this.InvalidItemList_Device_RID10A);
            //RID-20A
            this.InvalidItemList_Device_RID20A = new List<string>();
            // RID-20A gets an empty list, so no item is blocked for it and every property reads
            // its stored entry.
            this.InvalidItem_Device_Dictionary.Add(LC_DeviceID_Detector.RID20A, this.InvalidItemList_Device_RID20A);
        }
    }
}
