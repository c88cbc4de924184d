/*
 * Exposes headspace sampler settings stored in the inherited ParamDictionary as typed, nullable
 * properties, reading configuration entries under CONFIGSTREAM and method entries under
 * METHODSTREAM. Each getter builds an LSSParameterKey from a stream and one of the private key
 * constants, looks it up and converts the stored paramValue on every call, so nothing is cached
 * and results follow the dictionary's current contents. Many method properties depend on others:
 * HSType and Mode gate the trap settings, check flags gate their extended limits, AnalysisMode
 * gates the progress settings, and the barcode reader flag gates the barcode settings. Two gas
 * pressures come from the parent GCParametersObject rather than the dictionary, matched by a
 * configured unit number.
 */
using System;
using System.Linq;
using Calvetix.LabSolutions.IO.LSSParameters;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// A null from a public getter means either that the key is missing or that a gating condition
    /// failed, and callers cannot tell these apart from the result alone.
    /// </summary>
    public class GCHS20Param: GCParamBase
    {
        /// <summary>
        /// Set once by the constructor and read by PressurizeGasPressure, DryPurgeGasPressure and
        /// CheckTrapCoolingReady; if it is null, those getters throw NullReferenceException when
        /// they reach it.
        /// </summary>
        private GCParametersObject _parent;

        #region Enum

        /// <summary>
        /// A stored 1 maps to Loop and a stored 2 to TrapLoop. There is no member for 0, so a
        /// stored 0 casts to an undeclared value rather than to UNKNOWN, and that value fails every
        /// TrapLoop check below.
        /// </summary>
        public enum HS20_HSType
        {
            /// <summary>
            /// Every enum here reserves -1 as UNKNOWN, which the getters assign only when
            /// Enum.ToObject throws, for example on a null or a string. Enum.ToObject accepts any
            /// integral number, so undeclared numbers pass through unchanged instead of becoming
            /// UNKNOWN.
            /// </summary>
            UNKNOWN = -1,
            Loop = 1,
            TrapLoop = 2
        }

        /// <summary>
        /// Read only when HSType is TrapLoop. A stored 0 selects Loop and 1 selects Trap; only Trap
        /// unlocks the trap temperatures and the dry purge settings, and on controllers that are
        /// not IsGC2030orLater it also unlocks the trap cooling ready check.
        /// </summary>
        public enum HS20_Mode
        {
            UNKNOWN = -1,
            Loop = 0,
            Trap = 1
        }

        /// <summary>
        /// A stored 0 is Off and 1 to 5 are the levels. A stored 6 is not rejected and comes back
        /// as an undeclared value, so a switch on the result needs a default case.
        /// </summary>
        public enum HS20_ShakingLevel
        {
            UNKNOWN = -1,
            Off = 0,
            Level_1 = 1,
            Level_2 = 2,
            Level_3 = 3,
            Level_4 = 4,
            Level_5 = 5
        }

        /// <summary>
        /// The stored number is one less than the count: a stored 0 gives Count_1 and a stored 9
        /// gives Count_10. Use the member name, or add one to the raw number, to get the count.
        /// </summary>
        public enum HS20_MultiInjectionCount
        {
            UNKNOWN = -1,
            Count_1 = 0,
            Count_2 = 1,
            Count_3 = 2,
            Count_4 = 3,
            Count_5 = 4,
            Count_6 = 5,
            Count_7 = 6,
            Count_8 = 7,
            Count_9 = 8,
            Count_10 = 9
        }
        
        public enum HS20_AnalysisMode
        {
            UNKNOWN = -1,
            Constant = 0,
            Progress = 1,
            MHE = 2
        }

        public enum HS20_ProgressSetting
        {
            UNKNOWN = -1,
            OvenTemp = 0,
            EquilibTime = 1
        }

        /// <summary>
        /// The numbering is inverted compared with a boolean reading: 0 means Check_Yes and 1 means
        /// Check_No.
        /// </summary>
        public enum HS20_NeedleCheck
        {
            UNKNOWN = -1,
            Check_Yes = 0,
            Check_No = 1
        }

        /// <summary>
        /// Only Skip (2) makes AllowableNumberOfSkip readable.
        /// </summary>
        public enum HS20_ActionOnLeakCheckError
        {
            UNKNOWN = -1,
            Stop = 0,
            Continue = 1,
            Skip = 2
        }

        public enum HS20_ActionWithNoVialOnTray
        {
            UNKNOWN = -1,
            Stop = 0,
            Skip = 1
        }

        /// <summary>
        /// The numbers differ from HS20_ActionOnLeakCheckError: here 1 is Skip and 2 is Continue,
        /// so the two enums cannot be converted into each other by number.
        /// </summary>
        public enum HS20_ActionOnBarcodeReaderError
        {
            UNKNOWN = -1,
            Stop = 0,
            Continue = 2,
            Skip = 1
        }

        #endregion

        #region Config attributes

        /// <summary>
        /// Configuration keys, paired with CONFIGSTREAM. SV2PRESSPORT and SV3PRESSPORT are read as
        /// integer unit numbers that locate pressures in the parent's flow list, not as pressures
        /// themselves.
        /// </summary>
        private const string HSTYPE = "HS20$HSTy";

        /// <summary>
        /// Pressurizing gas pressure
        /// </summary>
        private const string SV2PRESSPORT = "HS20$SV2Prp";
        
        /// <summary>
        /// Dry purge gas pressure
        /// </summary>
        private const string SV3PRESSPORT = "HS20$SV3Prp";

        /// <summary>
        /// Read as a boolean by IsExistBarcodeReader, which in turn gates both barcode method
        /// settings.
        /// </summary>
        private const string BARCODE_READER = "HS20$BCR";

        #endregion

        #region Method attributes

        /// <summary>
        /// Method keys, paired with METHODSTREAM. Lookups match the whole string, so the differing
        /// prefixes are part of each key and must stay exactly as written.
        /// </summary>
        private const string MODE = "S$Md";
        
        private const string OVENTEMP = "M$OvT";

        private const string VALVETEMP = "M$ValT";

        private const string TRANSFERTEMP = "M$TrfT";
        
        private const string TRAPCOOLTEMP = "M$TrapCT";

        private const string TRAPHEATTEMP = "M$TrapHT";

        private const string TRAPWAITTEMP = "M$TrapWT";
        
        private const string AGITATION = "M$Agi";

        private const string MHI = "M$MHI";
        
        private const string EQUILIBTIME = "M$EQTim";

        private const string PRESSTIME = "M$PrTim";
        
        private const string PRESSEQUILIBTIME = "M$PrEQTim";

        private const string VENTTIME = "M$VtTim";

        private const string VENTEQUILIBTIME = "M$VtEQTim";

        private const string DRYPURGETIME = "M$DrPgTim";
        
        private const string INJECTTIME = "M$IjTim";

        private const string NEEDLEFLUSHTIME = "M$NdlFlsTim";
        
        private const string GCCYCTIME = "M$GCCycTim";

        /// <summary>
        /// Each of the three ready-check flags pairs with an extend-time key below, and that time
        /// is read only when its flag is true.
        /// </summary>
        private const string GCREADY = "MD$GCRdy";
        
        private const string SYSREADY = "MD$SysRdy";

        private const string TRAPREADY = "MD$TrpRdy";
        
        private const string GCREADYEXTEND = "MD$GRdyExTim";

        private const string SYSREADYEXTEND = "MD$SRdyExTim";

        private const string TRAPREADYEXTEND = "MD$TRdyExTim";
        
        private const string HSMODE = "MD$HSMd";

        private const string PROGR = "MD$Prgr";
        
        private const string PROGROVEN = "MD$PrgrOvn";

        private const string PROGREQUILIB = "MD$PrgrEQTim";
        
        private const string NEEDLECLOG = "MD$NdlClg";

        private const string PRESSPROFILE = "MD$PrsProf";
        
        private const string SKIP = "MD$Skp";

        private const string NOVIALONTRAY = "MD$NVial";
        
        private const string USE_BCR = "MD$UseBCR";

        private const string ERR_BCR = "MD$ErrBCR";
        
        #endregion

        #region Properties for a configuration

        /// <summary>
        /// Defaults to Loop when the key is absent, so a configuration without an HS type behaves
        /// as loop-only and Mode stays null. UNKNOWN appears only when the stored value cannot go
        /// through Enum.ToObject.
        /// </summary>
        internal HS20_HSType HSType
        {
            get
            {
                var type = HS20_HSType.Loop;
                LSSParameterValue val;
                if(ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, HSTYPE), out val))
                {
                    try
                    {
                        type = (HS20_HSType)Enum.ToObject(typeof(HS20_HSType), val.paramValue);
                    }
                    catch (Exception)
                    {
                        type = HS20_HSType.UNKNOWN;
                    }
                }
                return type;
            }
        }

        /// <summary>
        /// Returns 0 when the key is absent, and PressurizeGasPressure treats 0 as no port
        /// configured. No catch surrounds Convert.ToInt32, so a value it cannot convert throws out
        /// of the getter.
        /// </summary>
        internal int PressurizingAPCport
        {
            get
            {
                int port = 0;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, SV2PRESSPORT), out val))
                {
                    port = Convert.ToInt32(val.paramValue);
                }
                return port;
            }
        }

        /// <summary>
        /// Follows the same rule as PressurizingAPCport: 0 when the key is absent, and 0 makes
        /// DryPurgeGasPressure return null.
        /// </summary>
        internal int DryPurgeAPCport
        {
            get
            {
                int port = 0;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, SV3PRESSPORT), out val))
                {
                    port = Convert.ToInt32(val.paramValue);
                }
                return port;
            }
        }

        /// <summary>
        /// False when the key is absent, which also makes UseBarcode and ActionOnBarcodeReaderError
        /// null whatever their method keys hold.
        /// </summary>
        internal bool IsExistBarcodeReader
        {
            get
            {
                bool flag = false;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(CONFIGSTREAM, BARCODE_READER), out val))
                {
                    flag = Convert.ToBoolean(val.paramValue);
                }
                return flag;
            }
        }

        #endregion

        #region Properties for a method

        /// <summary>
        /// HSType is checked first, so for a Loop or missing HS type the method key is never looked
        /// up and the result is null even when it is stored. Example: TrapLoop with a stored 1
        /// gives Trap, while Loop with a stored 1 gives null.
        /// </summary>
        public HS20_Mode? Mode
        {
            get
            {
                HS20_Mode? mode = null;
                LSSParameterValue val;
                if (HSType == HS20_HSType.TrapLoop && ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, MODE), out val))
                {
                    try
                    {
                        mode = (HS20_Mode)Enum.ToObject(typeof(HS20_Mode), val.paramValue);
                    }
                    catch (Exception)
                    {
                        mode = HS20_Mode.UNKNOWN;
                    }
                }
                return mode;
            }
        }

        public double? OvenTemp
        {
            get
            {
                double? temp = null;
                LSSParameterValue val;
                if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, OVENTEMP), out val))
                {
                    temp = Convert.ToDouble(val.paramValue);
                }
                return temp;
            }
        }

        /// <summary>
        /// Reads the VALVETEMP key, so renaming either the property or the constant must keep this
        /// pairing.
        /// </summary>
        public double? SampleLineTemp
        {
            get
            {
                double? temp = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, VALVETEMP), out val))
                {
                    temp = Convert.ToDouble(val.paramValue);
                }
                return temp;
            }
        }

        public double? TransferLineTemp
        {
            get
            {
                double? temp = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TRANSFERTEMP), out val))
                {
                    temp = Convert.ToDouble(val.paramValue);
                }
                return temp;
            }
        }

        public double? TrapCoolingTemp
        {
            get
            {
                double? temp = null;
                // Both conditions must hold. Mode is null unless HSType is TrapLoop, so a Loop
                // unit yields null here even when the trap key is stored. TrapDesorbTemp and
                // TrapEquilibTemp use the same gate.
                if (HSType == HS20_HSType.TrapLoop && Mode == HS20_Mode.Trap)
                {
                    LSSParameterValue val;
                    if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TRAPCOOLTEMP), out val))
                    {
                        temp = Convert.ToDouble(val.paramValue);
                    }
                }
                return temp;
            }
        }

        public double? TrapDesorbTemp
        {
            get
            {
                double? temp = null;
                // Reads the TRAPHEATTEMP key behind the same trap gate as TrapCoolingTemp.
                if (HSType == HS20_HSType.TrapLoop && Mode == HS20_Mode.Trap)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TRAPHEATTEMP), out val))
                    {
                        temp = Convert.ToDouble(val.paramValue);
                    }
                }
                return temp;
            }
        }

        public double? TrapEquilibTemp
        {
            get
            {
                double? temp = null;
                if (HSType == HS20_HSType.TrapLoop && Mode == HS20_Mode.Trap)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TRAPWAITTEMP), out val))
                    {
                        temp = Convert.ToDouble(val.paramValue);
                    }
                }
                return temp;
            }
        }

        /// <summary>
        /// The raw value goes straight through Enum.ToObject, so any integral number is accepted;
        /// only a failed conversion turns into UNKNOWN.
        /// </summary>
        public HS20_ShakingLevel? ShakingLevel
        {
            get
            {
                HS20_ShakingLevel? level = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, AGITATION), out val))
                {
                    try
                    {
                        level = (HS20_ShakingLevel)Enum.ToObject(typeof(HS20_ShakingLevel), val.paramValue);
                    }
                    catch (Exception)
                    {
                        level = HS20_ShakingLevel.UNKNOWN;
                    }
                }
                return level;
            }
        }
        
        /// <summary>
        /// Returns the enum member, not the count itself; see the off-by-one numbering on
        /// HS20_MultiInjectionCount.
        /// </summary>
        public HS20_MultiInjectionCount? MultiInjectionCount
        {
            get
            {
                HS20_MultiInjectionCount? count = null;
                LSSParameterValue val;
                if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, MHI), out val))
                {
                    try
                    {
                        count = (HS20_MultiInjectionCount)Enum.ToObject(typeof(HS20_MultiInjectionCount), val.paramValue);
                    }
                    catch (Exception)
                    {
                        count = HS20_MultiInjectionCount.UNKNOWN;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Takes the pressure from the parent's additional flow list instead of from
        /// ParamDictionary. With a configured port of 3, the first item whose ConfigUnitNo is 3
        /// supplies its Pressure; no match, or port 0, leaves null. Unlike DryPurgeGasPressure,
        /// this getter has no HSType or Mode gate.
        /// </summary>
        public float? PressurizeGasPressure
        {
            get
            {
                float? pressure = null;
                if (PressurizingAPCport != 0)
                {
                    // The loop stops at the first match, so a later item with the same
                    // ConfigUnitNo is ignored. PressurizingAPCport is read from the dictionary
                    // again on each comparison.
                    foreach(var item in _parent.GCAdditionalFlowParamDataList)
                    {
                        if(item.ConfigUnitNo == PressurizingAPCport)
                        {
                            pressure = item.Pressure;
                            break;
                        }
                    }
                }
                
                return pressure;
            }
        }

        public float? DryPurgeGasPressure
        {
            get
            {
                float? pressure = null;
                // The conditions are checked in order, so a Loop unit or port 0 returns null
                // before Mode is evaluated. All three must hold, for example TrapLoop, port 2 and
                // Mode Trap, before the list is searched for ConfigUnitNo 2.
                if(HSType == HS20_HSType.TrapLoop && DryPurgeAPCport != 0 && Mode == HS20_Mode.Trap)
                {
                   foreach (var item in _parent.GCAdditionalFlowParamDataList)
                   {
                       if (item.ConfigUnitNo == DryPurgeAPCport)
                       {
                           pressure = item.Pressure;
                           break;
                       }
                   }
                }
                return pressure;
            }
        }

        public double? EquilibratingTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, EQUILIBTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        public double? PressurizingTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PRESSTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        public double? PressureEquilibTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PRESSEQUILIBTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        /// <summary>
        /// Reads VENTTIME, and LoadEquilibTime reads VENTEQUILIBTIME; the property names and key
        /// names differ, so search by key when tracing a value.
        /// </summary>
        public double? LoadTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, VENTTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        public double? LoadEquilibTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, VENTEQUILIBTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        /// <summary>
        /// Shares the trap gate of TrapCoolingTemp, so it is null for Loop units and for Mode Loop.
        /// </summary>
        public double? DryPurgeTime
        {
            get
            {
                double? time = null;
                if (HSType == HS20_HSType.TrapLoop && Mode == HS20_Mode.Trap)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, DRYPURGETIME), out val))
                    {
                        time = Convert.ToDouble(val.paramValue);
                    }
                }
                return time;
            }
        }

        public double? InjectionTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, INJECTTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        public double? NeedleFlushTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, NEEDLEFLUSHTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        public double? GCCycleTime
        {
            get
            {
                double? time = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, GCCYCTIME), out val))
                {
                    time = Convert.ToDouble(val.paramValue);
                }
                return time;
            }
        }

        /// <summary>
        /// A stored false gives false, not null. This matters to ExtendedSystemReadyCheckLimit,
        /// where only true unlocks the limit.
        /// </summary>
        public bool? CheckSystemReady
        {
            get
            {
                bool? flag = null;
                LSSParameterValue val;
                if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SYSREADY), out val))
                {
                    flag = Convert.ToBoolean(val.paramValue);
                }
                return flag;
            }
        }

        public double? ExtendedSystemReadyCheckLimit
        {
            get
            {
                double? time = null;
                // Comparing with == true makes both false and null skip the lookup. Example: a
                // flag stored as true with a limit stored as 10 returns 10, while a flag stored as
                // false returns null even when the limit is stored.
                if (CheckSystemReady == true)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SYSREADYEXTEND), out val))
                    {
                        time = Convert.ToDouble(val.paramValue);
                    }
                }
                return time;
            }
        }

        public bool? CheckGCReady
        {
            get
            {
                bool? flag = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, GCREADY), out val))
                {
                    flag = Convert.ToBoolean(val.paramValue);
                }
                return flag;
            }
        }

        /// <summary>
        /// Same pattern as ExtendedSystemReadyCheckLimit, keyed on CheckGCReady and GCREADYEXTEND.
        /// </summary>
        public double? ExtendedGCReadyCheckLimit
        {
            get
            {
                double? time = null;
                if (CheckGCReady == true)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, GCREADYEXTEND), out val))
                    {
                        time = Convert.ToDouble(val.paramValue);
                    }
                }
                return time;
            }
        }

        /// <summary>
        /// Two routes allow the lookup. If the parent's system controller reports IsGC2030orLater,
        /// the key is read for any HS type and mode; otherwise only a TrapLoop unit in Mode Trap
        /// reads it. Example: a Loop unit returns the stored flag when IsGC2030orLater is true, and
        /// null when it is false.
        /// </summary>
        public bool? CheckTrapCoolingReady
        {
            get
            {
                bool? flag = null;
                bool isGcTrapReady = false;
                // _parent is read here before any HS check, so this getter needs a parent even for
                // a Loop unit.
                if (_parent.GCSystemControllerParamData.IsGC2030orLater)
                {
                    isGcTrapReady = true;
                }
                else if (HSType == HS20_HSType.TrapLoop && Mode == HS20_Mode.Trap)
                {
                    isGcTrapReady = true;
                }
                if (isGcTrapReady)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TRAPREADY), out val))
                    {
                        flag = Convert.ToBoolean(val.paramValue);
                    }
                }
                return flag;
            }
        }

        /// <summary>
        /// Gets both routes of CheckTrapCoolingReady and also needs that flag to be true before
        /// TRAPREADYEXTEND is read.
        /// </summary>
        public double? ExtendedTrapCoolingReadyCheckLimit
        {
            get
            {
                double? time = null;
                if (CheckTrapCoolingReady == true)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, TRAPREADYEXTEND), out val))
                    {
                        time = Convert.ToDouble(val.paramValue);
                    }
                }
                return time;
            }
        }

        /// <summary>
        /// A stored 0 is Constant, 1 is Progress and 2 is MHE. Only Progress unlocks
        /// ProgressSetting and the two increment properties.
        /// </summary>
        public HS20_AnalysisMode? AnalysisMode
        {
            get
            {
                HS20_AnalysisMode? mode = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, HSMODE), out val))
                {
                    try
                    {
                        mode = (HS20_AnalysisMode)Enum.ToObject(typeof(HS20_AnalysisMode), val.paramValue);
                    }
                    catch (Exception)
                    {
                        mode = HS20_AnalysisMode.UNKNOWN;
                    }
                }
                return mode;
            }
        }

        /// <summary>
        /// Reads the PROGR key only under Progress analysis; a stored 0 selects OvenTemp and a
        /// stored 1 selects EquilibTime.
        /// </summary>
        public HS20_ProgressSetting? ProgressSetting
        {
            get
            {
                HS20_ProgressSetting? setting = null;
                if (AnalysisMode == HS20_AnalysisMode.Progress)
                {
                    LSSParameterValue val;
                    if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PROGR), out val))
                    {
                        try
                        {
                            setting = (HS20_ProgressSetting)Enum.ToObject(typeof(HS20_ProgressSetting), val.paramValue);
                        }
                        catch (Exception)
                        {
                            setting = HS20_ProgressSetting.UNKNOWN;
                        }
                    }
                }
                return setting;
            }
        }
        
        public double? OvenTempIncrement
        {
            get
            {
                double? temp = null;
                // Both conditions must hold. ProgressSetting has a single value, so at most one of
                // OvenTempIncrement and EquilibTimeIncrement returns a value at a time.
                if (AnalysisMode == HS20_AnalysisMode.Progress && 
                    ProgressSetting == HS20_ProgressSetting.OvenTemp)
                {
                    LSSParameterValue val;
                    if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PROGROVEN), out val))
                    {
                        temp = Convert.ToDouble(val.paramValue);
                    }
                }
                return temp;
            }
        }

        public double? EquilibTimeIncrement
        {
            get
            {
                double? time = null;
                if (AnalysisMode == HS20_AnalysisMode.Progress && 
                    ProgressSetting == HS20_ProgressSetting.EquilibTime)
                {
                    LSSParameterValue val;
                    if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PROGREQUILIB), out val))
                    {
                        time = Convert.ToDouble(val.paramValue);
                    }
                }
                return time;
            }
        }

        public HS20_NeedleCheck? NeedleCheck
        {
            get
            {
                HS20_NeedleCheck? check = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, NEEDLECLOG), out val))
                {
                    try
                    {
                        check = (HS20_NeedleCheck)Enum.ToObject(typeof(HS20_NeedleCheck), val.paramValue);
                    }
                    catch (Exception)
                    {
                        check = HS20_NeedleCheck.UNKNOWN;
                    }
                }
                return check;
            }
        }

        /// <summary>
        /// Reads the PRESSPROFILE key; a stored 0 is Stop, 1 is Continue and 2 is Skip.
        /// </summary>
        public HS20_ActionOnLeakCheckError? ActionOnLeakCheckError
        {
            get
            {
                HS20_ActionOnLeakCheckError? action = null;
                LSSParameterValue val;
                if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PRESSPROFILE), out val))
                {
                    try
                    {
                        action = (HS20_ActionOnLeakCheckError)Enum.ToObject(typeof(HS20_ActionOnLeakCheckError), val.paramValue);
                    }
                    catch (Exception)
                    {
                        action = HS20_ActionOnLeakCheckError.UNKNOWN;
                    }
                }
                return action;
            }
        }

        public int? AllowableNumberOfSkip
        {
            get
            {
                int? count = null;
                // The count is read only when the action is Skip, so a stored count with Stop or
                // Continue gives null. Convert.ToInt32 has no catch, so a value it cannot convert
                // throws.
                if (ActionOnLeakCheckError == HS20_ActionOnLeakCheckError.Skip)
                {
                    LSSParameterValue val;
                    if (ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SKIP), out val))
                    {
                        count = Convert.ToInt32(val.paramValue);
                    }
                }
                return count;
            }
        }
        
        /// <summary>
        /// A stored 0 is Stop and a stored 1 is Skip; unlike the leak check enum, there is no
        /// Continue member.
        /// </summary>
        public HS20_ActionWithNoVialOnTray? ActionWithNoVialOnTray
        {
            get
            {
                HS20_ActionWithNoVialOnTray? action = null;
                LSSParameterValue val;
                if(ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, NOVIALONTRAY), out val))
                {
                    try
                    {
                        action = (HS20_ActionWithNoVialOnTray)Enum.ToObject(typeof(HS20_ActionWithNoVialOnTray), val.paramValue);
                    }
                    catch (Exception)
                    {
                        action = HS20_ActionWithNoVialOnTray.UNKNOWN;
                    }
                }
                return action;
            }
        }

        /// <summary>
        /// Requires a configured barcode reader; without one the result is null even when the
        /// method key holds true.
        /// </summary>
        public bool? UseBarcode
        {
            get
            {
                bool? flag = null;
                LSSParameterValue val;
                if (IsExistBarcodeReader && ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, USE_BCR), out val))
                {
                    flag = Convert.ToBoolean(val.paramValue);
                }
                return flag;
            }
        }

        /// <summary>
        /// Uses the same reader gate as UseBarcode but does not read UseBarcode, so an action can
        /// be returned while UseBarcode is false.
        /// </summary>
        public HS20_ActionOnBarcodeReaderError? ActionOnBarcodeReaderError
        {
            get
            {
                HS20_ActionOnBarcodeReaderError? action = null;
                LSSParameterValue val;
                if (IsExistBarcodeReader && ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, ERR_BCR), out val))
                {
                    try
                    {
                        action = (HS20_ActionOnBarcodeReaderError)Enum.ToObject(typeof(HS20_ActionOnBarcodeReaderError), val.paramValue);
                    }
                    catch (Exception)
                    {
                        action = HS20_ActionOnBarcodeReaderError.UNKNOWN;
                    }
                }
                return action;
            }
        }

        #endregion

        /// <summary>
        /// The constructor is internal, so only this assembly creates instances. The parent given
        /// here is later read for flow data and controller data, and both inherited names are set
        /// to the same string.
        /// </summary>
        internal GCHS20Param(GCParametersObject parent)
        {
            _parent = parent;
            this.ConfigUPName = "HS20";
            this.MethodUPName = "HS20";
        }
    }
}
