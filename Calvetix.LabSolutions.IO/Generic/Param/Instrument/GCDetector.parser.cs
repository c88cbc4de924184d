/*
 * Reads one detector's configuration and method settings from the inherited ParamDictionary and
 * exposes each as a nullable typed value, where null means the setting does not apply or is not
 * stored. Each getter first decides whether the value applies, using the detector type plus some
 * of these: an exclusion list built by the constructor, the APC slot or heater entries, the
 * left/right mode, or the parent object's IsGC2030orLater flag. Only then does it look up and
 * convert the entry. Where several getters read one key, their type checks give the entry to at
 * most one of them.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// 検出器の波形信号
    /// </summary>
    public class GCDetectorParam : GCParamBase
    {
        #region パラメータ名定数    
        /// <summary>
        /// Key strings for the lookups. Some constants hold the same string: MAKEUPGAS, ECDGAS and
        /// DISCHARGEGAS are all "MupGasTp"; MAKEUPFLOW and ECDGASFLOW are "MkupFlPgIniFl"; H2FLOW,
        /// REFERENCEGASFLOW and DISCHARGEGASFLOW are "H2FlPgIniFl"; TEMPERATURE and
        /// INTERFACETEMPERATURE are "DetTemp". The exclusion lists are matched by string equality,
        /// so listing one member of a group also excludes the others. Getters sometimes look up a
        /// group member other than their own name; for example, ECDGas and DischargeGas look up
        /// MAKEUPGAS.
        /// </summary>
        private const string UNITNAME = "Name";
        /// <summary>
        /// ヒーターポート
        /// </summary>
        private const string HEATERPORT = "HtrPort";
        /// <summary>
        /// ヒータータイプ
        /// </summary>
        private const string HEATERTYPE = "HtrUnitTp";
        /// <summary>
        /// APCのPort番号
        /// </summary>
        /// ApcType==新APCの場合に有効
        private const string APCPORT = "ApcPort";
        /// <summary>
        /// 検出器タイプ
        /// </summary>
        private const string TYPE = "Type";
        /// <summary>
        /// APCのType番号
        /// </summary>
        private const string APCTYPE = "ApcTp";
        /// <summary>
        /// PREヒータータイプ
        /// </summary>
        private const string PREHEATERPORT = "PreHtrUnitTp";
        /// <summary>
        /// APCのSlot番号
        /// </summary>
        /// ApcType==旧APCの場合に有効
        private const string APCPSLOT = "ApcSlot";
        /// <summary>
        /// 検出器モード
        /// </summary>
        private const string ACQMODE = "AcqMd";
        /// <summary>
        /// 検出器モード
        /// </summary>
        private const string MODE = "Mode";
        /// <summary>
        /// 検出部温度
        /// </summary>
        private const string TEMPERATURE = "DetTemp";
        /// <summary>
        /// 前段温度
        /// </summary>
        private const string PRETEMPERATURE = "PreHeatTemp";
        /// <summary>
        /// インターフェース温度
        /// </summary>
        private const string INTERFACETEMPERATURE = "DetTemp"; 
        /// <summary>
        /// 炉温度
        /// </summary>
        private const string FURNACETEMPERATURE = "DetFurTemp"; 
        /// <summary>
        /// サンプリングレート
        /// </summary>
        private const string SAMPLINGRATE = "SampRate"; 
        /// <summary>
        /// 終了時間
        /// </summary>
        private const string STOPTIME = "AcqTim"; 
        /// <summary>
        /// 遅延時間
        /// </summary>
        private const string DELAYTIME = "DelayTim"; 
        /// <summary>
        /// 積算解除検出器
        /// </summary>
        private const string SUBTRACTDETECTER = "SubtDet";
        /// <summary>
        /// FTD信号出力モード
        /// </summary>
        private const string FTDMODE = "FTDMd";
        /// <summary>
        /// 電流測定範囲
        /// </summary>
        private const string CURRENT = "Current";
        /// <summary>
        /// 電圧測定範囲
        /// </summary>
        private const string VOLTAGE = "Voltage";
        /// <summary>
        /// 干渉フィルター
        /// </summary>
        private const string INTERFERENCEFILTER = "IfFltr";
        /// <summary>
        /// 検出極性
        /// </summary>
        private const string POLARITY = "DET$Polarity";
        /// <summary>
        /// メイクアップガスの種類(FID/FTD/FPD/SCD)
        /// </summary>
        private const string MAKEUPGAS = "MupGasTp";
        /// <summary>
        /// 右メイクアップガスの種類
        /// </summary>
        private const string R_MAKEUPGAS = "MupGasTpR";
        /// <summary>
        /// メイクアップガスフロー(FID/FTD/FPD/SCD)
        /// </summary>
        private const string MAKEUPFLOW = "MkupFlPgIniFl";
        /// <summary>
        /// 右メイクアップガスフロー
        /// </summary>
        private const string R_MAKEUPFLOW = "RMkupFl";
        /// <summary>
        /// ECDガスの種類
        /// </summary>
        private const string ECDGAS = "MupGasTp";

        /// <summary>
        /// ECDガスフロー
        /// </summary>
        private const string ECDGASFLOW = "MkupFlPgIniFl";
        /// <summary>
        /// 参照ガス
        /// </summary>
        private const string REFERENCEGAS = "RefGasTp";
        /// <summary>
        /// 参照ガスフロー
        /// </summary>
        private const string REFERENCEGASFLOW = "H2FlPgIniFl";
        /// <summary>
        /// 放電ガス
        /// </summary>
        private const string DISCHARGEGAS = "MupGasTp";
        /// <summary>
        /// 放電ガスフロー
        /// </summary>
        private const string DISCHARGEGASFLOW = "H2FlPgIniFl";
        /// <summary>
        /// Ｈ２フロー
        /// </summary>
        private const string H2FLOW = "H2FlPgIniFl";
        /// <summary>
        /// 右Ｈ２フロー
        /// </summary>
        private const string R_H2FLOW = "RH2Fl";
        /// <summary>
        /// Ｈ２フロー(SCD)
        /// </summary>
        private const string H2FLOW_SCD = "SH2FlPgIniFl";
        /// <summary>
        /// Airフロー
        /// </summary>
        private const string AIRFLOW = "AirFlPgIniFl";
        /// <summary>
        /// 右Airフロー
        /// </summary>
        private const string R_AIRFLOW = "RAirFl";
        /// <summary>
        /// N2フロー
        /// </summary>
        private const string N2FLOW = "SN2FlPgIniFl";
        /// <summary>
        /// O2フロー
        /// </summary>
        private const string O2FLOW = "SO2FlPgIniFl";
        /// <summary>
        /// O3フロー
        /// </summary>
        private const string O3FLOW = "SO3FlPgIniFl";
        /// <summary>
        /// 検出器フロー一定モード
        /// </summary>
        private const string DETFLOWCONSTMODE = "ColMkupFlSteady";
        /// <summary>
        /// プログラム管理用の総時間(min)
        /// </summary>
        private const string TOTALPROGRAMTIME = "MkupFlPgIniTim";
        #endregion

        #region フィールド
        /// <summary>
        /// Owning parameters object. Its GCSystemControllerParamData.IsGC2030orLater flag decides
        /// whether the acquisition getters read their entries without regard to the AcqMd switch.
        /// The constructor stores it as given, and those getters dereference it, so they need a
        /// non-null parent.
        /// </summary>
        private GCParametersObject _parent;
        /// <summary>
        /// Maps each detector type to the keys treated as absent for that type. The getters that
        /// consult it return null when DetType is null, when the type has no entry, or when the key
        /// is listed; only otherwise do they read the dictionary. Example: the FID list holds
        /// PreHeatTemp, so PreTemperature returns null for an FID before any lookup.
        /// </summary>
        private Dictionary<GC_DetectorType, List<string>> InvalidItem_DetType_Dictionary;
        /// <summary>
        /// Names that SubtractDetecter indexes with a one-based stored number. The constructor only
        /// creates it empty, and while it is empty every stored number falls outside 1..Count, so
        /// SubtractDetecter returns null.
        /// </summary>
        internal List<string> DetTypeList;
        /// <summary>
        /// DetectorFlowConstMode compares this with 1, and any count above 1 makes it return null.
        /// Its default of 0 passes that test.
        /// </summary>
        internal int NumberOfDet;
        /// <summary>
        /// When true, DetectorFlowConstMode returns null; the default false lets it go on to its
        /// lookup.
        /// </summary>
        internal bool IsExist_AFT;
        internal GC_InjectorType InjType;
        #endregion

        #region パラメータ
        /// <summary>
        /// ヒーターポート
        /// </summary>        
        internal int? HeaterPort
        {
            get
            {
                int? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // Read from the configuration stream. Convert.ToInt32 takes any IConvertible, so a
                // stored string "2" or a double 2.0 both give 2. An absent key gives null rather
                // than 0, which keeps a missing entry distinct from port 0.
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, HEATERPORT), out itemParam) == true)
                {
                    retValue = Convert.ToInt32(itemParam.paramValue);
                }
                return retValue;
            }
        }

        /// <summary>
        /// ヒータータイプ
        /// </summary>
        internal GC_HeaterType? HeaterType
        {
            get
            {
                GC_HeaterType? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, HEATERTYPE), out itemParam) == true)
                {
                    // paramValue goes to Enum.ToObject without conversion, so it must already hold
                    // an integral or enum value; a string or floating value makes Enum.ToObject
                    // throw ArgumentException, and nothing here catches it. A number with no named
                    // member still becomes that numeric enum value. The ECD getters read this only
                    // after DetType has matched ECD_old, because the && short-circuits.
                    retValue = (GC_HeaterType)Enum.ToObject(typeof(GC_HeaterType), itemParam.paramValue);
                }
                return retValue;
            }
        }

        /// <summary>
        /// APCのPort番号
        /// </summary>
        /// ApcType==新APCの場合に有効
        internal int? APCPort
        {
            get
            {
                int? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, APCPORT), out itemParam) == true)
                {
                    // Same conversion as HeaterPort, applied to the ApcPort configuration entry;
                    // null when the entry is absent.
                    retValue = Convert.ToInt32(itemParam.paramValue);
                }
                return retValue;
            }
        }

        /// <summary>
        /// 検出器モード
        /// </summary>
        private DET_MODE? Mode
        {
            get
            {
                DET_MODE? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, MODE), out itemParam) == true)
                {
                    // Converted the same way as HeaterType, with no conversion before
                    // Enum.ToObject. A stored 0 gives DUAL, 1 gives SINGLE_L and 2 gives SINGLE_R.
                    // The DFID left/right getters compare this with DUAL and with their own side,
                    // so an absent Mode (null) matches neither and those getters return null.
                    retValue = (DET_MODE)Enum.ToObject(typeof(DET_MODE), itemParam.paramValue);
                }
                return retValue;
            }
        }
        #endregion

        #region 必要な情報を返すもの
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                string ret = null;
                LSSParamData.LSSParameterValue itemParam;
                // Returns the entry's ToString() text, or null when the key is absent; a numeric
                // entry comes back in string form, e.g. 3 gives "3".
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, UNITNAME), out itemParam) == true)
                {
                    ret = itemParam.paramValue.ToString();
                }
                return ret;
            }
        }

        /// <summary>
        /// Det_Type
        /// </summary>
        public GC_DetectorType? DetType
        {
            get
            {
                GC_DetectorType? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, TYPE), out itemParam) == true)
                {
                    // Almost every getter starts from this value. Each access repeats the lookup
                    // and the enum conversion, so a getter that tests DetType several times does
                    // that work several times. Getters guarded by the exclusion dictionary return
                    // null for a null DetType. The others compare it with ==, which a null never
                    // satisfies. Temperature is the exception: it only excludes SCD, so it still
                    // reads DetTemp when the Type entry is absent.
                    retValue = (GC_DetectorType)Enum.ToObject(typeof(GC_DetectorType), itemParam.paramValue);
                }
                return retValue;
            }
        }

        /// <summary>
        /// APCのType番号
        /// </summary>
        internal GC_FlowUnitType? APCType
        {
            get
            {
                GC_FlowUnitType? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, APCTYPE), out itemParam) == true)
                {
                    // Same unconverted Enum.ToObject path as HeaterType, reading ApcTp from the
                    // configuration stream.
                    retValue = (GC_FlowUnitType)Enum.ToObject(typeof(GC_FlowUnitType), itemParam.paramValue);
                }
                return retValue;
            }
        }
        #endregion

        #region 存在チェック
        /// <summary>
        /// ヒータポート存在チェック
        /// </summary>
        internal bool IsAvailablHtrPort
        {
            get
            {
                LSSParamData.LSSParameterValue itemValue;

                // A present, non-zero port entry counts as available. Example: HtrPort = 3 gives
                // true, 0 gives false, and an absent key gives false. Temperature requires this
                // before reading DetTemp.
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, HEATERPORT), out itemValue) == true)
                {
                    if (Convert.ToInt16(itemValue.paramValue) == 0)       // 101.02 for PI3 & 040 for PI2
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 前段ポート存在チェック
        /// </summary>
        internal bool IsAvailablPreHtrPort
        {
            get
            {
                LSSParamData.LSSParameterValue itemValue;

                // Same zero/absent rule as IsAvailablHtrPort, applied to the PreHtrUnitTp entry;
                // PreTemperature requires it.
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, PREHEATERPORT), out itemValue) == true)
                {
                    if (Convert.ToInt16(itemValue.paramValue) == 0)       // 101.02 for PI3 & 040 for PI2
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// APCのSlot存在チェック
        /// </summary>
        internal bool IsAvailableApcSlot
        {
            get
            {
                LSSParamData.LSSParameterValue itemValue;

                // Same zero/absent rule, applied to ApcSlot. Most gas and flow getters require it,
                // so with ApcSlot = 0 each of them returns null. The exceptions are H2Flow for an
                // SCD and N2Flow, O2Flow and O3Flow, which do not check the slot.
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, APCPSLOT), out itemValue) == true)
                {
                    if (Convert.ToInt16(itemValue.paramValue) == 0)       // 101.02 for PI3 & 040 for PI2
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region 温度系
        /// <summary>
        /// 検出器温度
        /// </summary>
        public float? Temperature
        {
            get
            {
                float? retValue = null;
                // SCD is excluded first, and its DetTemp entry is returned by InterfaceTemperature
                // instead. The exclusion dictionary is not consulted here, so for other types the
                // result depends only on the heater port and the method-stream entry.
                if (DetType == GC_DetectorType.SCD)
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                // Both conditions must hold: HtrPort = 0 gives null even when DetTemp is stored.
                // Example: HtrPort 1 and DetTemp 250 give 250f.
                if (this.IsAvailablHtrPort == true && (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, TEMPERATURE), out itemParam) == true))
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }
        /// <summary>
        /// 前段温度
        /// </summary>
        public float? PreTemperature
        {
            get
            {
                float? retValue = null;
                // Applicability gate used by many getters below. A null DetType or a type missing
                // from the exclusion dictionary returns null at once, and so does a key that
                // appears in the type's list. Every list except the TCDXS_old and TCDXL_old lists
                // holds PreHeatTemp, so only those two types get past this gate.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(PRETEMPERATURE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                // Even after the gate, a zero or absent PreHtrUnitTp gives null.
                if (this.IsAvailablPreHtrPort == true && (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PRETEMPERATURE), out itemParam) == true))
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }
        /// <summary>
        /// インターフェース温度
        /// </summary>
        public float? InterfaceTemperature
        {
            get
            {   
                float? retValue = null;
                // Only SCD reaches the lookup. The key is the same DetTemp entry that Temperature
                // reads for the other types, so the two getters never both return a value.
                if (DetType != GC_DetectorType.SCD)
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, INTERFACETEMPERATURE), out itemParam) == true)
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }
        /// <summary>
        /// 炉温度
        /// </summary>
        public float? FurnaceTemperature
        {
            get
            {
                float? retValue = null;
                // The FID, FTD, FPD, ECD, TCD_S, TCD_L and BID lists and the shared AD list hold
                // DetFurTemp. The SCD list and every _old/EX list omit it, so those types read the
                // entry. No port check follows the gate.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(FURNACETEMPERATURE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, FURNACETEMPERATURE), out itemParam) == true)
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }
        #endregion

        #region データ収集系
        /// <summary>
        /// 取り込みモード
        /// </summary>
        public bool? DataAcqMode
        {
            get
            {

                // When IsGC2030orLater is set, the acquisition switch is not reported: null is
                // returned, and the acquisition getters below rely on the controller flag instead.
                if (_parent.GCSystemControllerParamData.IsGC2030orLater)
                {
                    return null;
                }

                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, ACQMODE), out itemParam) == true)
                {
                    // Any non-zero stored value counts as on: 0 gives false, and 1 or 2 give true.
                    // A missing AcqMd entry gives null.
                    if (Convert.ToInt16(itemParam.paramValue) == 0)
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
        /// サンプリングレート
        /// </summary>
        public float? SamplingRate
        {
            get
            {
                float? retValue = null;

                // The entry is read only if the controller flag is set or the acquisition switch
                // is on. Example: with the flag clear and AcqMd = 0, DataAcqMode is false and the
                // result is null even when SampRate is stored; with AcqMd = 1 and SampRate 40 the
                // result is 40f. A missing AcqMd gives null, which also fails the == true test.
                if (this._parent.GCSystemControllerParamData.IsGC2030orLater
                    || DataAcqMode == true)
                {
                    LSSParamData.LSSParameterValue itemParam;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, SAMPLINGRATE), out itemParam) == true)
                    {
                        retValue = Convert.ToSingle(itemParam.paramValue);
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// データ収集終了時間
        /// </summary>
        public float? StopTime
        {
            get
            {
                float? retValue = null;

                // Same gate as SamplingRate, then reads AcqTim from the method stream.
                if (this._parent.GCSystemControllerParamData.IsGC2030orLater
                    || DataAcqMode == true)
                {
                    LSSParamData.LSSParameterValue itemParam;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, STOPTIME), out itemParam) == true)
                    {
                        retValue = Convert.ToSingle(itemParam.paramValue);
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 遅延時間
        /// </summary>
        public float? DelayTime
        {
            get
            {
                float? retValue = null;

                // Same controller/AcqMd gate again, reading DelayTim from the method stream.
                if (this._parent.GCSystemControllerParamData.IsGC2030orLater
                    || DataAcqMode == true)
                {
                    LSSParamData.LSSParameterValue itemParam;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, DELAYTIME), out itemParam) == true)
                    {
                        retValue = Convert.ToSingle(itemParam.paramValue);
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region 積算系
        /// <summary>
        /// 積算解除検出器
        /// </summary>
        public string SubtractDetecter
        {
            get
            {
                string retValue = null;

                // SubtDet appears in no exclusion list, so every type registered in the dictionary
                // passes this gate. Only a null or unregistered DetType returns null here.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(SUBTRACTDETECTER))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                // Then the same controller/AcqMd gate as SamplingRate.
                if (this._parent.GCSystemControllerParamData.IsGC2030orLater
                    || DataAcqMode == true)
                {
                    LSSParamData.LSSParameterValue itemParam;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, SUBTRACTDETECTER), out itemParam) == true)
                    {
                        int value = Convert.ToInt32(itemParam.paramValue);
                        // The stored number is a one-based index into DetTypeList. Example: with
                        // two names in the list, a value of 2 returns the second name, while 0, a
                        // negative number or 3 returns null. An empty list makes every value null.
                        if (value > 0 && value <= this.DetTypeList.Count)
                        {
                            retValue = this.DetTypeList[value - 1];
                        }
                        else
                        {
                            retValue = null;
                        }
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region 測定条件
        /// <summary>
        /// FTDモード
        /// </summary>
        public DET_FTD_MODE? FTDMode
        {
            get
            {
                DET_FTD_MODE? retValue = null;
                // Only the FTD and FTD_old lists lack FTDMd, so every other registered type
                // returns null here.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(FTDMODE))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, FTDMODE), out itemParam) == true)
                {
                    try
                    {
                        // A Convert.ToInt32 failure, such as a non-numeric string or an
                        // out-of-range number, becomes UNKNOWN. Enum.ToObject itself accepts any
                        // int, so a stored 5 comes back as an unnamed DET_FTD_MODE value of 5, not
                        // UNKNOWN. A stored 0 gives CURRENT and 1 gives VOLTAGE.
                        retValue = (DET_FTD_MODE)Enum.ToObject(typeof(DET_FTD_MODE), Convert.ToInt32(itemParam.paramValue));
                    }
                    catch (Exception)
                    {
                        retValue = DET_FTD_MODE.UNKNOWN;
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 電流測定範囲(pA)
        /// </summary>
        public float? Current_pA
        {
            get
            {
                float? retValue = null;
                // The picoamp range applies to FTD and FTD_old only. Both types end up needing
                // FTDMode == CURRENT: the inner FTD test returns early, and the next test applies
                // the same condition to FTD_old. Example: FTDMd = 1 (VOLTAGE) gives null here and
                // lets Voltage read its entry; FTDMd = 0 reads the shared Current entry.
                if (DetType == GC_DetectorType.FTD ||
                    DetType == GC_DetectorType.FTD_old)
                {
                    if (DetType == GC_DetectorType.FTD
                        && FTDMode != DET_FTD_MODE.CURRENT)
                    {
                        return null;
                    }

                    if (FTDMode == DET_FTD_MODE.CURRENT)
                    {
                        LSSParamData.LSSParameterValue itemParam;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, CURRENT), out itemParam) == true)
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }
        /// <summary>
        /// 電流測定範囲(nA)
        /// </summary>
        public float? Current_nA
        {
            get
            {
                float? retValue = null;
                // The shared Current entry is read as nanoamps for ECD and ECD_old. No exclusion
                // list or port is consulted, so the detector type alone decides.
                if (DetType == GC_DetectorType.ECD ||
                    DetType == GC_DetectorType.ECD_old)
                {
                    LSSParamData.LSSParameterValue itemParam;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, CURRENT), out itemParam) == true)
                    {
                        retValue = Convert.ToSingle(itemParam.paramValue);
                    }
                }
                return retValue;
            }
        }
        /// <summary>
        /// 電流測定範囲(mA)
        /// </summary>
        public float? Current_mA
        {
            get
            {
                float? retValue = null;
                // The same Current entry is read as milliamps for the four TCD types. Current_pA,
                // Current_nA and Current_mA test disjoint sets of types, so at most one of them
                // returns the value for a given detector.
                if (DetType == GC_DetectorType.TCD_S ||
                    DetType == GC_DetectorType.TCD_L ||
                    DetType == GC_DetectorType.TCDXS_old ||     // ダミーTCDは、ダミーではないTCDを返す
                    DetType == GC_DetectorType.TCDXL_old)       // ダミーTCDは、ダミーではないTCDを返す
                {
                    LSSParamData.LSSParameterValue itemParam;
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, CURRENT), out itemParam) == true)
                    {
                        retValue = Convert.ToSingle(itemParam.paramValue);
                    }
                }
                return retValue;
            }
        }
        /// <summary>
        /// 電圧測定範囲(V)
        /// </summary>
        public float? Voltage
        {
            get
            {
                float? retValue = null;
                // Voltage applies to FTD and FTD_old when FTDMode is VOLTAGE, the complement of
                // Current_pA. A stored FTDMd of 1 fills this getter and leaves Current_pA null. An
                // UNKNOWN or unnamed mode leaves both null.
                if (DetType == GC_DetectorType.FTD ||
                    DetType == GC_DetectorType.FTD_old)
                {
                    if (FTDMode == DET_FTD_MODE.VOLTAGE)
                    {
                        LSSParamData.LSSParameterValue itemParam;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, VOLTAGE), out itemParam) == true)
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }
        /// <summary>
        /// 干渉フィルター
        /// </summary>
        public DET_IF_FILTER? InterferenceFilter
        {
            get
            {
                DET_IF_FILTER? retValue = null;
                // Among all the lists, only the FPD list omits IfFltr, so FPD is the one type that
                // reaches the lookup.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(INTERFERENCEFILTER))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                // Unlike FTDMode and Polarity, this reads from the configuration stream. A stored
                // 0 gives P, 1 gives S and 2 gives SN, and a conversion failure gives UNKNOWN.
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, INTERFERENCEFILTER), out itemParam) == true)
                {
                    try
                    {
                        retValue = (DET_IF_FILTER)Enum.ToObject(typeof(DET_IF_FILTER), Convert.ToInt32(itemParam.paramValue));
                    }
                    catch (Exception)
                    {
                        retValue = DET_IF_FILTER.UNKNOWN;
                    }
                }
                return retValue;
            }
        }
        /// <summary>
        /// 検出極性
        /// </summary>
        public DET_POLARITY? Polarity
        {
            get
            {
                DET_POLARITY? retValue = null;
                // The TCD_S, TCD_L, DFID_old, TCDXS_old and TCDXL_old lists omit DET$Polarity, so
                // only those types read it.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(POLARITY))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, POLARITY), out itemParam) == true)
                {
                    try
                    {
                        // A stored 1 gives PLUS and 2 gives MINUS. DET_POLARITY has no member for
                        // 0, so a stored 0 becomes an unnamed value rather than UNKNOWN; only a
                        // failed Convert.ToInt32 gives UNKNOWN.
                        retValue = (DET_POLARITY)Enum.ToObject(typeof(DET_POLARITY), Convert.ToInt32(itemParam.paramValue));
                    }
                    catch (Exception)
                    {
                        retValue = DET_POLARITY.UNKNOWN;
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region メイクアップガス系
        /// <summary>
        /// メイクアップガス(左(single))
        /// </summary>
        public DET_GAS_TYPE? MakeupGas
        {
            get
            {
                DET_GAS_TYPE? retValue = null;

                // The FPD, ECD, BID, SCD, FPD_old, ECD_EX, BID_old (also used for WBID_old) and
                // OTHER_old lists and the AD list hold MupGasTp, so those types stop here. For ECD
                // and BID, ECDGas and DischargeGas read the same entry instead.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(MAKEUPGAS))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;

                // Two more cases are turned away after the gate. DFID_old takes its per-side
                // values from L_MakeupGas and R_MakeupGas. ECD_old with an ECDEX_old heater takes
                // its value from ECDGas. HeaterType is evaluated only when DetType is ECD_old.
                if (DetType != GC_DetectorType.DFID_old    // DFIDは、常に「N2」。パラメータはなし(DFID TypeはBID+FIDの場合に存在し、その条件下でのみ存在する)
                    && ((DetType == GC_DetectorType.ECD_old && HeaterType == GC_HeaterType.ECDEX_old) == false))
                {
                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RIGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        // With a non-zero ApcSlot the configuration entry is converted, and a
                        // failure gives UNKNOWN. Example: an FID with ApcSlot 1 and MupGasTp 1
                        // gives N2; the same FID with ApcSlot 0 gives null.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, MAKEUPGAS), out itemParam) == true)
                        {
                            try
                            {
                                retValue = (DET_GAS_TYPE)Enum.ToObject(typeof(DET_GAS_TYPE), Convert.ToInt32(itemParam.paramValue));
                            }
                            catch (Exception)
                            {
                                retValue = DET_GAS_TYPE.UNKNOWN;
                            }
                        }
                    }
                }

                return retValue;
            }
        }

        /// <summary>
        ///  メイクアップガスフロー(左(single))
        /// </summary>
        public float? MakeupFlow
        {
            get
            {
                float? retValue = null;

                // Same gate and exclusions as MakeupGas, keyed on MkupFlPgIniFl. The flow comes
                // from the method stream, while the gas type comes from the configuration stream.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(MAKEUPFLOW))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                if (DetType != GC_DetectorType.DFID_old    // DFIDは、常に0。パラメータはなし(DFID TypeはBID+FIDの場合に存在し、その条件下でのみ存在する)
                    && ((DetType == GC_DetectorType.ECD_old && HeaterType == GC_HeaterType.ECDEX_old) == false))
                {
                    LSSParamData.LSSParameterValue itemParam;

                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RⅠGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        // Example: an FTD with ApcSlot 2 and a stored flow of 30 gives 30f.
                        // ECD_old with an ECDEX_old heater gives null here, and ECDGasFlow returns
                        // that entry instead.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, MAKEUPFLOW), out itemParam) == true)
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }

                return retValue;
            }
        }

        /// <summary>
        /// 左メイクアップガス(Dual)
        /// </summary>
        public DET_GAS_TYPE? L_MakeupGas
        {
            get
            {
                DET_GAS_TYPE? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // モードがDual、もしくは、Modeパラメータがない場合は有効
                if (DetType == GC_DetectorType.DFID_old && IsAvailableApcSlot)
                {
                    // The left side applies in DUAL or SINGLE_L mode. Example: Mode 2 (SINGLE_R)
                    // gives null here while R_MakeupGas reads MupGasTpR. When the Mode entry is
                    // absent, Mode is null, matches neither value, and the result is null.
                    if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_L)
                    {
                        // The left gas uses the MupGasTp entry that MakeupGas declines for
                        // DFID_old, so for DFID_old this getter is the one that returns it. A
                        // conversion failure gives UNKNOWN.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, MAKEUPGAS), out itemParam))
                        {
                            try
                            {
                                retValue = (DET_GAS_TYPE)Enum.ToObject(typeof(DET_GAS_TYPE), Convert.ToInt32(itemParam.paramValue));
                            }
                            catch (Exception)
                            {
                                retValue = DET_GAS_TYPE.UNKNOWN;
                            }
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 左メイクアップガスフロー(Dual)
        /// </summary>
        public float? L_MakeupFlow
        {
            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // モードがDual、もしくは、Modeパラメータがない場合は有効
                if (DetType == GC_DetectorType.DFID_old && IsAvailableApcSlot)
                {
                    if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_L)
                    {
                        // Under the same DFID_old, slot and left-mode conditions as L_MakeupGas,
                        // this reads MkupFlPgIniFl, the entry MakeupFlow skips for DFID_old.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, MAKEUPFLOW), out itemParam))
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 右メイクアップガス(Dual)
        /// </summary>
        public DET_GAS_TYPE? R_MakeupGas
        {
            get
            {
                DET_GAS_TYPE? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // モードがDual、もしくは、Modeパラメータがない場合は有効
                if (DetType == GC_DetectorType.DFID_old)
                {
                    // The type, slot and mode tests are nested here rather than combined, but all
                    // three must hold, just as for the left-side getters.
                    if (IsAvailableApcSlot)
                    {
                        // The right side applies in DUAL or SINGLE_R mode; Mode 1 or an absent
                        // Mode gives null.
                        if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_R)
                        {
                            // The right gas has its own key, MupGasTpR, in the configuration
                            // stream; a conversion failure gives UNKNOWN.
                            if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, R_MAKEUPGAS), out itemParam))
                            {
                                try
                                {
                                    retValue = (DET_GAS_TYPE)Enum.ToObject(typeof(DET_GAS_TYPE), Convert.ToInt32(itemParam.paramValue));
                                }
                                catch (Exception)
                                {
                                    retValue = DET_GAS_TYPE.UNKNOWN;
                                }
                            }
                        }
                    }
                }
                else
                {
                    retValue = null;
                }
                return retValue;
            }
        }

        /// <summary>
        /// 右メイクアップガスフロー(Dual)
        /// </summary>
        public float? R_MakeupFlow
        {
            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // モードがDual、もしくは、Modeパラメータがない場合は有効
                if (DetType == GC_DetectorType.DFID_old && IsAvailableApcSlot)
                {
                    if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_R)
                    {
                        // The right flow reads RMkupFl from the method stream under the same
                        // DFID_old, slot and right-mode conditions.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, R_MAKEUPFLOW), out itemParam))
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region ECDガス系
        /// <summary>
        /// ECDガス種類
        /// </summary>
        public DET_GAS_TYPE? ECDGas
        {
            get
            {
                DET_GAS_TYPE? retValue = null;

                LSSParamData.LSSParameterValue itemParam;
                // ECD_oldの場合は、ヒータータイプがECDEX_oldの場合のみ存在する
                if ((DetType == GC_DetectorType.ECD) ||
                    (DetType == GC_DetectorType.ECD_old && HeaterType == GC_HeaterType.ECDEX_old))
                {
                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RⅠGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        // For ECD, and for ECD_old with an ECDEX_old heater, the gas type is read
                        // from MupGasTp, the entry MakeupGas refuses in these cases (ECD through
                        // its list, ECD_old through the heater check). ECD_old with any other
                        // heater gets null here and its gas from MakeupGas. No exclusion list is
                        // consulted, and a conversion failure gives UNKNOWN.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, MAKEUPGAS), out itemParam) == true)
                        {
                            try
                            {
                                retValue = (DET_GAS_TYPE)Enum.ToObject(typeof(DET_GAS_TYPE), Convert.ToInt32(itemParam.paramValue));
                            }
                            catch (Exception)
                            {
                                retValue = DET_GAS_TYPE.UNKNOWN;
                            }
                        }
                    }
                }

                return retValue;
            }
        }

        /// <summary>
        /// ECDガスフロー
        /// </summary>
        public float? ECDGasFlow
        {
            get
            {
                float? retValue = null;

                LSSParamData.LSSParameterValue itemParam;
                // ECD_oldの場合は、ヒータータイプがECDEX_oldの場合のみ存在する
                if ((DetType == GC_DetectorType.ECD) ||
                    (DetType == GC_DetectorType.ECD_old && HeaterType == GC_HeaterType.ECDEX_old))
                {
                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RⅠGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        // Flow counterpart of ECDGas: reads MkupFlPgIniFl from the method stream
                        // under the same type and slot conditions.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, MAKEUPFLOW), out itemParam) == true)
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }

                return retValue;
            }
        }
        #endregion

        #region 参照ガス系
        /// <summary>
        /// 参照ガス種類
        /// </summary>
        public DET_GAS_TYPE? ReferenceGas
        {
            get
            {
                DET_GAS_TYPE? retValue = null;
                LSSParamData.LSSParameterValue itemParam;

                if (DetType == GC_DetectorType.TCD_L)
                {
                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RⅠGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        // Only TCD_L reaches this lookup, and only with a non-zero ApcSlot.
                        // RefGasTp is read from the configuration stream, and a conversion failure
                        // gives UNKNOWN.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, REFERENCEGAS), out itemParam) == true)
                        {
                            try
                            {
                                retValue = (DET_GAS_TYPE)Enum.ToObject(typeof(DET_GAS_TYPE), Convert.ToInt32(itemParam.paramValue));
                            }
                            catch (Exception)
                            {
                                retValue = DET_GAS_TYPE.UNKNOWN;
                            }
                        }
                    }
                    else
                    {
                        retValue = null;
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 参照ガスフロー
        /// </summary>
        public float? ReferenceGasFlow
        {

            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;

                if (DetType == GC_DetectorType.TCD_L)
                {
                    if (this.IsAvailableApcSlot == true)
                    {
                        // For TCD_L the reference flow is the H2FlPgIniFl entry. Other types read
                        // that same entry through H2Flow, L_H2Flow or DischargeGasFlow, and the
                        // type checks keep these getters apart.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, REFERENCEGASFLOW), out itemParam) == true)
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region 放電ガス系
        /// <summary>
        /// 放電ガス種類
        /// </summary>
        public DET_GAS_TYPE? DischargeGas
        {
            get
            {
                DET_GAS_TYPE? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                if (DetType == GC_DetectorType.BID)
                {
                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RⅠGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        // For BID the discharge gas is the MupGasTp entry, which MakeupGas refuses
                        // for BID through its exclusion list. BID_old and WBID_old are not
                        // accepted here, although DischargeGasFlow accepts them.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, MAKEUPGAS), out itemParam) == true)
                        {
                            try
                            {
                                retValue = (DET_GAS_TYPE)Enum.ToObject(typeof(DET_GAS_TYPE), Convert.ToInt32(itemParam.paramValue));
                            }
                            catch (Exception)
                            {
                                retValue = DET_GAS_TYPE.UNKNOWN;
                            }
                        }
                    }
                    else
                    {
                        retValue = null;
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 放電ガスフロー
        /// </summary>
        public float? DischargeGasFlow
        {
            get
            {
                float? retValue = null;
                if (DetType == GC_DetectorType.BID ||
                    DetType == GC_DetectorType.BID_old ||
                    DetType == GC_DetectorType.WBID_old)
                {
                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RⅠGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        LSSParamData.LSSParameterValue itemParam;
                        // The discharge flow covers BID, BID_old and WBID_old and reads the
                        // H2FlPgIniFl entry, provided ApcSlot is non-zero.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, DISCHARGEGASFLOW), out itemParam) == true)
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                    else
                    {
                        retValue = null;
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region Ｈ２フロー
        /// <summary>
        /// Ｈ２フロー(左(single/SCD))
        /// </summary>
        public float? H2Flow
        {
            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;

                // Only the seven listed types continue. Every other type, including DFID_old
                // (whose sides come from L_H2Flow and R_H2Flow) and a null DetType, gives null.
                // The exclusion dictionary is not consulted, so the H2FlPgIniFl entries in several
                // lists do not affect this getter.
                if ((DetType == GC_DetectorType.FID_old ||
                     DetType == GC_DetectorType.FPD_old ||
                     DetType == GC_DetectorType.FTD_old ||
                     DetType == GC_DetectorType.FID ||
                     DetType == GC_DetectorType.FTD ||
                     DetType == GC_DetectorType.FPD ||
                     DetType == GC_DetectorType.SCD) == false)
                {
                    return null;
                }

                // New-GCはポートにモジュールが刺さってなければ表示しない
                if (IsAvailableApcSlot == false &&
                    DetType != GC_DetectorType.SCD)     // SCDの場合は、ポートの有無は関係ない
                {
                    // Example: an FID with ApcSlot 0 gives null, while an SCD with ApcSlot 0 goes
                    // on to its lookup.
                    return null;
                }

                // SCDのときだけH2FlPgIniFlから取得しない
                if (DetType == GC_DetectorType.SCD)
                {
                    // An SCD reads SH2FlPgIniFl, and every other type that reaches this point
                    // reads H2FlPgIniFl.
                    if (ParamDictionary.TryGetValue(
                        new LSSParamData.LSSParameterKey(METHODSTREAM, H2FLOW_SCD), out itemParam) == true)
                    {
                        retValue = Convert.ToSingle(itemParam.paramValue);
                    }
                }
                else if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, H2FLOW), out itemParam) == true)
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }

        /// <summary>
        /// Ｈ２フロー(左(Dual))
        /// </summary>
        public float? L_H2Flow
        {
            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // モードがDual、もしくは、Modeパラメータがない場合は有効
                if (DetType == GC_DetectorType.DFID_old && IsAvailableApcSlot)
                {
                    // Left hydrogen for DFID_old in DUAL or SINGLE_L mode. It reads H2FlPgIniFl,
                    // which H2Flow never returns for DFID_old.
                    if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_L)
                    {
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, H2FLOW), out itemParam))
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// Ｈ２フロー(右(Dual))
        /// </summary>
        public float? R_H2Flow
        {
            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // モードがDual、もしくは、Modeパラメータがない場合は有効
                if (DetType == GC_DetectorType.DFID_old && IsAvailableApcSlot)
                {
                    // Right hydrogen reads RH2Fl in DUAL or SINGLE_R mode; Mode 1 (SINGLE_L) or an
                    // absent Mode gives null.
                    if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_R)
                    {
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, R_H2FLOW), out itemParam))
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region Airフロー
        /// <summary>
        /// Airフロー
        /// </summary>
        public float? AirFlow
        {
            get
            {
                float? retValue = null;
                // The FID, FTD, FPD, FID_old, FPD_old, DFID_old and FTD_old lists lack
                // AirFlPgIniFl, and every other registered type stops here. The next check then
                // turns DFID_old away, so its sides come from L_AirFlow and R_AirFlow.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(AIRFLOW))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                // DFIDは液体固定なので-1が登録されているため非表示にする(FIXGCMS-4039)
                if (DetType != GC_DetectorType.DFID_old)
                {
                    LSSParamData.LSSParameterValue itemParam;

                    // Slotユニットが１つの場合、もしくは、
                    // Mode=Single_LEFTの場合RIGHT、Mode=Single_RⅠGHTの場合LEFTに接続する場合は有効
                    if (this.IsAvailableApcSlot == true)
                    {
                        // Example: an FID with ApcSlot 1 and a stored 400 gives 400f; with ApcSlot
                        // 0 it gives null.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, AIRFLOW), out itemParam) == true)
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                    else
                    {
                        retValue = null;
                    }
                }

                return retValue;
            }
        }

        /// <summary>
        /// 左Airフロー(Dual)
        /// </summary>
        public float? L_AirFlow
        {
            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;
                // モードがDual、もしくは、Modeパラメータがない場合は有効
                if (DetType == GC_DetectorType.DFID_old && IsAvailableApcSlot)
                {
                    if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_L)
                    {
                        // Left air for DFID_old under DUAL or SINGLE_L, reading the AirFlPgIniFl
                        // entry that AirFlow declines for DFID_old.
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, AIRFLOW), out itemParam))
                        {
                            retValue = Convert.ToSingle(itemParam.paramValue);
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// 右Airフロー(Dual)
        /// </summary>
        public float? R_AirFlow
        {
            get
            {
                float? retValue = null;
                LSSParamData.LSSParameterValue itemParam;

                if (DetType == GC_DetectorType.DFID_old)
                {
                    // モードがDual、もしくは、Modeパラメータがない場合は有効
                    if (IsAvailableApcSlot)
                    {
                        if (Mode == DET_MODE.DUAL || Mode == DET_MODE.SINGLE_R)
                        {
                            // Right air reads RAirFl under DUAL or SINGLE_R. The tests are nested,
                            // but they require the same three conditions as the left side.
                            if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, R_AIRFLOW), out itemParam))
                            {
                                retValue = Convert.ToSingle(itemParam.paramValue);
                            }
                        }
                    }
                }
                return retValue;
            }
        }
        #endregion

        #region ガスパージ
        /// <summary>
        /// N2フロー
        /// </summary>
        /// <remarks>
        /// N2フローは、 NOT_EXISTが無い検出器も存在チェックしないとならない
        /// （DFID, TCDL, TCDS, DummyTCD, DummyTCD新, WBID、CGA以外）
        /// </remarks>
        public float? N2Flow
        {
            get
            {
                float? retValue = null;
                // Only the SCD list and the _old/EX lists omit SN2FlPgIniFl, so FID, FTD, FPD,
                // ECD, TCD_S, TCD_L, BID, AD_I and AD_V give null. No slot check follows: a type
                // that passes reads the method-stream entry directly, and gets null when it is
                // absent.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(N2FLOW))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, N2FLOW), out itemParam) == true)
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }

        /// <summary>
        /// O2フロー
        /// </summary>
        /// <remarks>
        /// O2フローは、 NOT_EXISTが無い検出器も存在チェックしないとならない
        /// （DFID, TCDL, TCDS, DummyTCD, DummyTCD新, WBID、CGA以外）
        /// </remarks>
        public float? O2Flow
        {
            get
            {
                float? retValue = null;
                // Same gate as N2Flow, here for SO2FlPgIniFl. The same types pass, because each
                // list that holds one of the three purge keys holds all three.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(O2FLOW))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, O2FLOW), out itemParam) == true)
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }

        /// <summary>
        /// O3フロー
        /// </summary>
        /// <remarks>
        /// O3フローは、 NOT_EXISTが無い検出器も存在チェックしないとならない
        /// （DFID, TCDL, TCDS, DummyTCD, DummyTCD新, WBID、CGA以外）
        /// </remarks>
        public float? O3Flow
        {
            get
            {
                float? retValue = null;
                // Same gate once more, for SO3FlPgIniFl.
                if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                {
                    if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(O3FLOW))
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                LSSParamData.LSSParameterValue itemParam;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, O3FLOW), out itemParam) == true)
                {
                    retValue = Convert.ToSingle(itemParam.paramValue);
                }
                return retValue;
            }
        }
        #endregion

        #region 検出器フローの一定モード
        /// <summary>
        /// 検出器フロー一定モード
        /// </summary>
        public bool? DetectorFlowConstMode
        {
            get
            {
                {
                    // The FPD, TCD_S, TCD_L, BID and SCD lists and the AD list hold
                    // ColMkupFlSteady. FID, FTD, ECD and every _old/EX type pass this gate. Three
                    // runtime conditions follow: a non-zero ApcSlot, IsExist_AFT false, and
                    // NumberOfDet at most 1. Example: an FID with ApcSlot 1 and NumberOfDet 2
                    // gives null.
                    if (DetType != null && InvalidItem_DetType_Dictionary.ContainsKey((GC_DetectorType)DetType))
                    {
                        if (InvalidItem_DetType_Dictionary[(GC_DetectorType)DetType].Contains(DETFLOWCONSTMODE))
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                    // ヘッド圧コンスタントモードの判定
                    if (IsAvailableApcSlot &&   // Line-Pressureが存在する場合に有効
                        !IsExist_AFT &&  // AFT配管構成ではない
                        this.NumberOfDet <= 1)  // ２本以上はマルチガスラインなので無効
                    {
                        LSSParamData.LSSParameterValue itemParam;
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, DETFLOWCONSTMODE), out itemParam) == true)
                        {
                            // The stored value is compared as a float with 1: 1 gives true, and 0
                            // or 2 give false. A missing entry gives null.
                            if (1 == Convert.ToSingle(itemParam.paramValue))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal GCDetectorParam(GCParametersObject parent)
        {
            // The constructor stores the parent, sets ConfigUPName and MethodUPName to "DET", and
            // builds the exclusion dictionary; it reads no parameter values.
            _parent = parent;
            ConfigUPName = "DET";
            MethodUPName = "DET";
            // Holds one exclusion list per detector type. A type with no entry makes every getter
            // that consults this dictionary return null, so a detector type needs an entry here
            // before those values can appear.
            InvalidItem_DetType_Dictionary = new Dictionary<GC_DetectorType, List<string>>();
            DetTypeList = new List<string>();

            #region 存在しないパラメータ (表示しないパラメータ)

            // ★存在しない: 検出器別
            List<string> FIDParamList = new List<string>();
            List<string> FTDParamList = new List<string>();
            List<string> FPDParamList = new List<string>();
            List<string> ECDParamList = new List<string>();
            List<string> TCD_S_ParamList = new List<string>();
            List<string> TCD_L_ParamList = new List<string>();
            List<string> BIDParamList = new List<string>();
            List<string> SCDParamList = new List<string>();
            List<string> NotExistParamList = new List<string>();
            List<string> FID_oldParamList = new List<string>();
            List<string> FPD_oldParamList = new List<string>();
            List<string> DFID_oldParamList = new List<string>();
            List<string> FTD_oldParamList = new List<string>();
            List<string> ECD_oldParamList = new List<string>();
            List<string> ECD_EXParamList = new List<string>();
            List<string> TCDXSParamList = new List<string>();
            List<string> TCDXLParamList = new List<string>();
            List<string> BID_oldParamList = new List<string>();
            List<string> OTHER_oldParamList = new List<string>();

            // Lists for the newer types exclude many keys. The _old lists are shorter, so the
            // older types pass more gates and then depend on the port, slot, heater and mode
            // checks.
            FIDParamList.Add(PRETEMPERATURE);       //FIDにはPreHeatTempは存在しない
            FIDParamList.Add(TEMPERATURE);          //"DetTemp"
            FIDParamList.Add(FURNACETEMPERATURE);   //"DetFurTemp"
            FIDParamList.Add(FTDMODE);              //"FTDMd"
            FIDParamList.Add(CURRENT);              //  ecd  tcd  dummy 
            FIDParamList.Add(VOLTAGE);              //"Voltage"
            FIDParamList.Add(INTERFERENCEFILTER);
            FIDParamList.Add(POLARITY);
            FIDParamList.Add(REFERENCEGAS);         //"RefGasTp"
            FIDParamList.Add(H2FLOW);               //"H2FlPgIniFl"
            FIDParamList.Add(REFERENCEGASFLOW);     //"H2FlPgIniFl"
            FIDParamList.Add(N2FLOW);
            FIDParamList.Add(O2FLOW);
            FIDParamList.Add(O3FLOW);

            FTDParamList.Add(PRETEMPERATURE);
            FTDParamList.Add(TEMPERATURE);
            FTDParamList.Add(FURNACETEMPERATURE);
            FTDParamList.Add(INTERFERENCEFILTER);
            FTDParamList.Add(POLARITY);
            FTDParamList.Add(REFERENCEGAS);
            FTDParamList.Add(H2FLOW);
            FTDParamList.Add(REFERENCEGASFLOW);
            FTDParamList.Add(N2FLOW);
            FTDParamList.Add(O2FLOW);
            FTDParamList.Add(O3FLOW);

            FPDParamList.Add(PRETEMPERATURE);
            FPDParamList.Add(TEMPERATURE);
            FPDParamList.Add(FURNACETEMPERATURE);
            FPDParamList.Add(FTDMODE);
            FPDParamList.Add(CURRENT);
            FPDParamList.Add(VOLTAGE);
            FPDParamList.Add(POLARITY);
            FPDParamList.Add(MAKEUPGAS);
            FPDParamList.Add(MAKEUPFLOW);
            FPDParamList.Add(REFERENCEGAS);
            FPDParamList.Add(H2FLOW);
            FPDParamList.Add(REFERENCEGASFLOW);
            FPDParamList.Add(N2FLOW);
            FPDParamList.Add(O2FLOW);
            FPDParamList.Add(O3FLOW);
            FPDParamList.Add(DETFLOWCONSTMODE);

            ECDParamList.Add(PRETEMPERATURE);
            ECDParamList.Add(TEMPERATURE);
            ECDParamList.Add(FURNACETEMPERATURE);
            ECDParamList.Add(FTDMODE);
            ECDParamList.Add(VOLTAGE);
            ECDParamList.Add(INTERFERENCEFILTER);
            ECDParamList.Add(POLARITY);
            ECDParamList.Add(MAKEUPGAS);
            ECDParamList.Add(MAKEUPFLOW);
            ECDParamList.Add(REFERENCEGAS);
            ECDParamList.Add(H2FLOW);
            ECDParamList.Add(REFERENCEGASFLOW);
            ECDParamList.Add(DISCHARGEGASFLOW);
            ECDParamList.Add(AIRFLOW);
            ECDParamList.Add(N2FLOW);
            ECDParamList.Add(O2FLOW);
            ECDParamList.Add(O3FLOW);

            TCD_S_ParamList.Add(PRETEMPERATURE);
            TCD_S_ParamList.Add(TEMPERATURE);
            TCD_S_ParamList.Add(FURNACETEMPERATURE);
            TCD_S_ParamList.Add(FTDMODE);
            TCD_S_ParamList.Add(VOLTAGE);
            TCD_S_ParamList.Add(INTERFERENCEFILTER);
            TCD_S_ParamList.Add(REFERENCEGAS);
            TCD_S_ParamList.Add(H2FLOW);
            TCD_S_ParamList.Add(REFERENCEGASFLOW);
            TCD_S_ParamList.Add(DISCHARGEGASFLOW);
            TCD_S_ParamList.Add(AIRFLOW);
            TCD_S_ParamList.Add(N2FLOW);
            TCD_S_ParamList.Add(O2FLOW);
            TCD_S_ParamList.Add(O3FLOW);
            TCD_S_ParamList.Add(DETFLOWCONSTMODE);

            TCD_L_ParamList.Add(PRETEMPERATURE);
            TCD_L_ParamList.Add(TEMPERATURE);
            TCD_L_ParamList.Add(FURNACETEMPERATURE);
            TCD_L_ParamList.Add(FTDMODE);
            TCD_L_ParamList.Add(CURRENT);
            TCD_L_ParamList.Add(VOLTAGE);
            TCD_L_ParamList.Add(INTERFERENCEFILTER);
            TCD_L_ParamList.Add(H2FLOW);
            TCD_L_ParamList.Add(REFERENCEGASFLOW);
            TCD_L_ParamList.Add(AIRFLOW);
            TCD_L_ParamList.Add(N2FLOW);
            TCD_L_ParamList.Add(O2FLOW);
            TCD_L_ParamList.Add(O3FLOW);
            TCD_L_ParamList.Add(DETFLOWCONSTMODE);

            BIDParamList.Add(PRETEMPERATURE);
            BIDParamList.Add(TEMPERATURE);
            BIDParamList.Add(FURNACETEMPERATURE);
            BIDParamList.Add(FTDMODE);
            BIDParamList.Add(VOLTAGE);
            BIDParamList.Add(INTERFERENCEFILTER);
            BIDParamList.Add(POLARITY);
            BIDParamList.Add(MAKEUPGAS);
            BIDParamList.Add(MAKEUPFLOW);
            BIDParamList.Add(REFERENCEGAS);
            BIDParamList.Add(H2FLOW);
            BIDParamList.Add(REFERENCEGASFLOW);
            BIDParamList.Add(AIRFLOW);
            BIDParamList.Add(N2FLOW);
            BIDParamList.Add(O2FLOW);
            BIDParamList.Add(O3FLOW);
            BIDParamList.Add(DETFLOWCONSTMODE);

            SCDParamList.Add(PRETEMPERATURE);
            SCDParamList.Add(TEMPERATURE);
            SCDParamList.Add(FTDMODE);
            SCDParamList.Add(CURRENT);
            SCDParamList.Add(VOLTAGE);
            SCDParamList.Add(INTERFERENCEFILTER);
            SCDParamList.Add(POLARITY);
            SCDParamList.Add(MAKEUPGAS);
            SCDParamList.Add(MAKEUPFLOW);
            SCDParamList.Add(REFERENCEGAS);
            SCDParamList.Add(H2FLOW);
            SCDParamList.Add(REFERENCEGASFLOW);
            SCDParamList.Add(AIRFLOW);
            SCDParamList.Add(DETFLOWCONSTMODE);

            // Shared by AD_I and AD_V. It holds every key tested against the dictionary except
            // SubtDet, so among the dictionary-guarded getters only SubtractDetecter can return a
            // value for these two types.
            NotExistParamList.Add(PRETEMPERATURE);
            NotExistParamList.Add(TEMPERATURE);
            NotExistParamList.Add(FURNACETEMPERATURE);
            NotExistParamList.Add(FTDMODE);
            NotExistParamList.Add(VOLTAGE);
            NotExistParamList.Add(INTERFERENCEFILTER);
            NotExistParamList.Add(POLARITY);
            NotExistParamList.Add(MAKEUPGAS);
            NotExistParamList.Add(MAKEUPFLOW);
            NotExistParamList.Add(REFERENCEGAS);
            NotExistParamList.Add(H2FLOW);
            NotExistParamList.Add(REFERENCEGASFLOW);
            NotExistParamList.Add(DISCHARGEGASFLOW);
            NotExistParamList.Add(AIRFLOW);
            NotExistParamList.Add(N2FLOW);
            NotExistParamList.Add(O2FLOW);
            NotExistParamList.Add(O3FLOW);
            NotExistParamList.Add(DETFLOWCONSTMODE);

            // For FID_old, DetFurTemp, MupGasTp, MkupFlPgIniFl, AirFlPgIniFl, the purge flows and
            // ColMkupFlSteady are not listed, so those getters go on to their own checks.
            FID_oldParamList.Add(INTERFERENCEFILTER);
            FID_oldParamList.Add(PRETEMPERATURE);
            FID_oldParamList.Add(FTDMODE);
            FID_oldParamList.Add(VOLTAGE);
            FID_oldParamList.Add(POLARITY);
            FID_oldParamList.Add(H2FLOW);

            FPD_oldParamList.Add(INTERFERENCEFILTER);
            FPD_oldParamList.Add(PRETEMPERATURE);
            FPD_oldParamList.Add(FTDMODE);
            FPD_oldParamList.Add(CURRENT);
            FPD_oldParamList.Add(VOLTAGE);
            FPD_oldParamList.Add(POLARITY);
            FPD_oldParamList.Add(MAKEUPGAS);
            FPD_oldParamList.Add(MAKEUPFLOW);
            FPD_oldParamList.Add(H2FLOW);

            DFID_oldParamList.Add(INTERFERENCEFILTER);
            DFID_oldParamList.Add(PRETEMPERATURE);
            DFID_oldParamList.Add(FTDMODE);
            DFID_oldParamList.Add(CURRENT);
            DFID_oldParamList.Add(VOLTAGE);
            DFID_oldParamList.Add(H2FLOW);

            FTD_oldParamList.Add(INTERFERENCEFILTER);
            FTD_oldParamList.Add(PRETEMPERATURE);
            FTD_oldParamList.Add(POLARITY);
            FTD_oldParamList.Add(H2FLOW);

            ECD_oldParamList.Add(INTERFERENCEFILTER);
            ECD_oldParamList.Add(PRETEMPERATURE);
            ECD_oldParamList.Add(FTDMODE);
            ECD_oldParamList.Add(CURRENT);
            ECD_oldParamList.Add(VOLTAGE);
            ECD_oldParamList.Add(POLARITY);
            ECD_oldParamList.Add(H2FLOW);
            ECD_oldParamList.Add(REFERENCEGASFLOW);
            ECD_oldParamList.Add(AIRFLOW);

            ECD_EXParamList.Add(INTERFERENCEFILTER);
            ECD_EXParamList.Add(PRETEMPERATURE);
            ECD_EXParamList.Add(FTDMODE);
            ECD_EXParamList.Add(CURRENT);
            ECD_EXParamList.Add(VOLTAGE);
            ECD_EXParamList.Add(POLARITY);
            ECD_EXParamList.Add(MAKEUPGAS);
            ECD_EXParamList.Add(MAKEUPFLOW);
            ECD_EXParamList.Add(H2FLOW);
            ECD_EXParamList.Add(REFERENCEGASFLOW);
            ECD_EXParamList.Add(AIRFLOW);

            TCDXSParamList.Add(INTERFERENCEFILTER);
            TCDXSParamList.Add(FTDMODE);
            TCDXSParamList.Add(CURRENT);
            TCDXSParamList.Add(VOLTAGE);
            TCDXSParamList.Add(H2FLOW);
            TCDXSParamList.Add(REFERENCEGASFLOW);
            TCDXSParamList.Add(AIRFLOW);

            TCDXLParamList.Add(INTERFERENCEFILTER);
            TCDXLParamList.Add(FTDMODE);
            TCDXLParamList.Add(CURRENT);
            TCDXLParamList.Add(VOLTAGE);
            TCDXLParamList.Add(H2FLOW);
            TCDXLParamList.Add(REFERENCEGASFLOW);
            TCDXLParamList.Add(AIRFLOW);

            BID_oldParamList.Add(INTERFERENCEFILTER);
            BID_oldParamList.Add(PRETEMPERATURE);
            BID_oldParamList.Add(FTDMODE);
            BID_oldParamList.Add(CURRENT);
            BID_oldParamList.Add(VOLTAGE);
            BID_oldParamList.Add(POLARITY);
            BID_oldParamList.Add(MAKEUPGAS);
            BID_oldParamList.Add(MAKEUPFLOW);
            BID_oldParamList.Add(H2FLOW);
            BID_oldParamList.Add(AIRFLOW);

            OTHER_oldParamList.Add(INTERFERENCEFILTER);
            OTHER_oldParamList.Add(PRETEMPERATURE);
            OTHER_oldParamList.Add(FTDMODE);
            OTHER_oldParamList.Add(CURRENT);
            OTHER_oldParamList.Add(VOLTAGE);
            OTHER_oldParamList.Add(POLARITY);
            OTHER_oldParamList.Add(MAKEUPGAS);
            OTHER_oldParamList.Add(MAKEUPFLOW);
            OTHER_oldParamList.Add(H2FLOW);
            OTHER_oldParamList.Add(H2FLOW);
            OTHER_oldParamList.Add(AIRFLOW);

            // Dictionary.Add throws ArgumentException on a repeated key, so each detector type can
            // be registered only once; a second Add for the same type makes construction fail.
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.FID, FIDParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.FTD, FTDParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.FPD, FPDParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.ECD, ECDParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.TCD_S, TCD_S_ParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.TCD_L, TCD_L_ParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.BID, BIDParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.SCD, SCDParamList);
            // AD_I and AD_V share one list instance, so any later change to that list affects both
            // types.
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.AD_I, NotExistParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.AD_V, NotExistParamList);

            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.FID_old, FID_oldParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.FPD_old, FPD_oldParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.DFID_old, DFID_oldParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.FTD_old, FTD_oldParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.ECD_old, ECD_oldParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.ECD_EX, ECD_EXParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.TCDXS_old, TCDXSParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.TCDXL_old, TCDXLParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.BID_old, BID_oldParamList);
            // WBID_old reuses the BID_old list instance, so the two types pass the same gates.
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.WBID_old, BID_oldParamList);
            InvalidItem_DetType_Dictionary.Add(GC_DetectorType.OTHER_old, OTHER_oldParamList);
            #endregion
        }

        #region 他分野への公開用の定数型
        /// <summary>
        /// Private mode values produced by Mode. DUAL enables both sides, SINGLE_L only the left
        /// getters, and SINGLE_R only the right getters. UNKNOWN (-1) matches none of the tests, so
        /// both sides return null.
        /// </summary>
        private enum DET_MODE
        {
            UNKNOWN = -1,
            DUAL = 0,
            SINGLE_L = 1,
            SINGLE_R = 2
        }

        /// <summary>
        /// Result type of FTDMode. For the FTD types, CURRENT lets Current_pA read its entry and
        /// VOLTAGE lets Voltage read its entry; UNKNOWN results when the stored value cannot be
        /// converted.
        /// </summary>
        public enum DET_FTD_MODE
        {
            UNKNOWN = -1,
            CURRENT = 0,
            VOLTAGE = 1
        }

        /// <summary>
        /// Interference filter values whose numbers match the integers stored under IfFltr; UNKNOWN
        /// marks a conversion failure.
        /// </summary>
        public enum DET_IF_FILTER
        {
            UNKNOWN = -1,
            P = 0,
            S = 1,
            SN = 2
        }

        /// <summary>
        /// Polarity values start at 1, and there is no member for 0.
        /// </summary>
        public enum DET_POLARITY
        {
            UNKNOWN = -1,
            PLUS = 1,
            MINUS = 2
        }

        /// <summary>
        /// Gas codes used by MakeupGas, the left/right makeup, ECD, reference and discharge gas
        /// getters: stored 0 gives HE, 1 gives N2, 2 gives H2 and 3 gives Ar.
        /// </summary>
        public enum DET_GAS_TYPE
        {
            UNKNOWN = -1,
            HE = 0,
            N2 = 1,
            H2 = 2,
            Ar = 3
        }
        #endregion
    }
}
