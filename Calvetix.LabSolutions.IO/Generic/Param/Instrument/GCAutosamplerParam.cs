/*
 * Exposes the autosampler settings of a GC parameter set as typed, nullable properties. Each
 * property looks up the inherited ParamDictionary by a (stream, short key) pair and converts the
 * value on every read, so nothing is cached. Numbers go through Convert, and enums go through
 * Enum.ToObject, with conversion exceptions mapped to the enum's UNKNOWN member. Several getters
 * depend on each other or on shared state: the injection mode gates the rinse and flush settings,
 * AocType and IsUseAoc20s gate the solvent-vial settings, and the vial capacity scales the washing
 * volume. The parent GCParametersObject supplies the overlap settings and, for an AOC20d_S unit,
 * the option state of its AOC20d_M sibling.
 */
using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
	/// <summary>
	/// Instances are created only through the internal constructor with a parent, and AocType must
	/// be assigned before the vial and solvent getters can return values.
	/// </summary>
	public class GCAutosamplerParam : GCParamBase
    {
        #region enum定義
        /// <summary>
        /// In every enum here, UNKNOWN (-1) is the fallback when a stored value cannot be
        /// converted, and the other members equal the integers stored under the matching key.
        /// </summary>
        public enum AOC_OverlapType
        {
            UNKNOWN = -1,
            Immediate = 0,
            BeforeEndAnalysis = 1,
            AfterEndAnalysis = 2,
        };

        public enum AOC_PlungerSpeed
        {
            UNKNOWN = -1,
            Low = 0,
            Middle = 1,
            High = 2,
        };

        public enum AOC_SyringeSpeed
        {
            UNKNOWN = -1,
            Low = 0,
            High = 1,
        };

        public enum AOC_InjMode
        {
            UNKNOWN = -1,
            Normal = 0,
            Slvt_Air_Smpl = 1,
            Slvt_Smpl_Air = 2,
            Slvt_Air_Std_Air_Smpl_Air = 3,
            Slvt_Std_Smpl_Air = 4,
        };

        public enum AOC_SolventFlushModeWashTimes
        {
            UNKNOWN = -1,
            SameAsRinseWithSolvent = 0,
            SameAsRinseWithSample = 1,
        };

        public enum AOC_TerminalAirGap
        {
            UNKNOWN = -1,
            No = 0,
            Yes = 1,
        };

        /// <summary>
        /// Used only inside WashingVolume to choose between the two volumes listed for the current
        /// syringe capacity.
        /// </summary>
        internal enum AOC_WashingVolume
        {
            UNKNOWN = -1,
            Percent80 = 0,
            Percent60 = 1,
        };

        /// <summary>
        /// Read from the configuration stream through VialCapacity and used only to choose the
        /// volume pair in WashingVolume.
        /// </summary>
        internal enum AOC_VialCapacity
        {
            UNKNOWN = -1,
            Syringe_10uL = 0,
            Syringe_50uL = 1,
            Syringe_250uL = 2,
            Syringe_0_5uL = 3,
            Syringe_5uL = 4,
        };

        public enum AOC_Use3SolventVials
        {
            UNKNOWN = -1,
            OneVial = 0,
            Three3Vials = 1,
        };

        public enum AOC_SolventSelection
        {
            UNKNOWN = -1,
            AllABC = 0,
            OnlyA = 1,
            OnlyB = 2,
            OnlyC = 3,
        };
        #endregion

        #region 定数
        /// <summary>
        /// Every key below is read from METHODSTREAM, except USEOPTION and VIALCAPACITY, which are
        /// read from CONFIGSTREAM.
        /// </summary>
        private const string USEOPTION = "UseOpt";
        private const string INJECTIONVOLUME = "InjVol";
        private const string INJECTIONMODE = "InjMode";
        private const string RINSEPRESOL = "RinsePresol";
        private const string RINSESOL = "RinseSol";
        private const string RINSESAMP = "RinseSamp";
        private const string USE3SOLVIAL = "Use3SolV";
        private const string PLUNGERSUCTIONSPEED = "PlunSucSp";
        private const string VISCOCITYCOMPTIME = "ViscCpTim";
        private const string PLUNGERINJECTIONSPEED = "PlunInjSp";
        private const string SYRINGEINSERTIONSPEED = "SyrInjSp";
        private const string SOLVENTFLUSHMODE = "SolFlshMd";
        private const string MULTIINJCOUNTS = "MulInjCnt";
        private const string PUMPINGTIMES = "PumpTims";
        private const string INJPORTDWELLTIME = "DwellTim";
        private const string TERMINALAIRGAP = "TermAG";
        private const string PLUNGERWASHINGSPEED = "PlunWaSp";
        private const string WASHINGVOLUME = "WaVol";
        private const string SYRINGESUCTIONPOS = "SyrSucPos";
        private const string SYRINGEINJECTIONPOS = "SyrInjPos";
        private const string SOLVENTSELECTION = "SolSel";
        private const string VIALCAPACITY = "VialCap";
        #endregion

        /// <summary>
        /// Shared parameter set that owns this object: it provides the system controller data for
        /// the overlap properties and the dictionary of sibling autosampler entries searched by
        /// IsUseAoc20s.
        /// </summary>
        private LSSParameters.GCParametersObject _parent;

        /// <summary>
        /// Selects which solvent-vial rules apply. While it stays UNKNOWN, Use3SolventVials and
        /// SolventSelection return null, and IsUseAoc20s falls to the configuration-bit branch.
        /// </summary>
        public GC_AutosamplerType AocType { get; set; }

        #region 分析ファイル用パラメータ項目
        public float? InjectionVolume
        {
            get
            {
                // A missing key gives null, but a value that Convert.ToSingle cannot handle is not
                // caught here and reaches the caller. The other numeric getters follow the same
                // pattern.
                float? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, INJECTIONVOLUME), out var value) == true)
                {
                    result = Convert.ToSingle(value.paramValue);
                }
                return result;
            }
        }

        public int? NumberOfRinsesWithPresolvent
        {
            get
            {
                int? result = null;
                // Returned only when InjectionMode is Normal. If the injection mode key is
                // missing, InjectionMode is null, the comparison is false, and this property is
                // null even if its own key exists.
                if (InjectionMode == AOC_InjMode.Normal &&
                    ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, RINSEPRESOL), out var value) == true)
                {
                    result = Convert.ToInt32(value.paramValue);
                }
                return result;
            }
        }

        public int? NumberOfRinsesWithSolvent
        {
            get
            {
                int? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, RINSESOL), out var value) == true)
                {
                    result = Convert.ToInt32(value.paramValue);
                }
                return result;
            }
        }

        public int? NumberOfRinsesWithSample
        {
            get
            {
                int? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, RINSESAMP), out var value) == true)
                {
                    result = Convert.ToInt32(value.paramValue);
                }
                return result;
            }
        }

        public AOC_PlungerSpeed? PlungerSuctionSpeed
        {
            get
            {
                AOC_PlungerSpeed? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PLUNGERSUCTIONSPEED), out var value) == true)
                {
                    try
                    {
                        // Enum.ToObject does not check that the number is a defined member, so an
                        // undefined integer passes through as a raw enum value. Only an exception,
                        // for example from a non-integral stored type, yields UNKNOWN.
                        result = (AOC_PlungerSpeed)Enum.ToObject(typeof(AOC_PlungerSpeed), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_PlungerSpeed.UNKNOWN;
                    }
                }
                return result;
            }
        }

        public float? ViscosityCompTime
        {
            get
            {
                float? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, VISCOCITYCOMPTIME), out var value) == true)
                {
                    result = Convert.ToSingle(value.paramValue);
                }
                return result;
            }
        }

        public AOC_PlungerSpeed? PlungerInjectionSpeed
        {
            get
            {
                AOC_PlungerSpeed? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PLUNGERINJECTIONSPEED), out var value) == true)
                {
                    try
                    {
                        result = (AOC_PlungerSpeed)Enum.ToObject(typeof(AOC_PlungerSpeed), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_PlungerSpeed.UNKNOWN;
                    }
                }
                return result;
            }
        }

        public AOC_SyringeSpeed? SyringeInsertionSpeed
        {
            get
            {
                AOC_SyringeSpeed? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, SYRINGEINSERTIONSPEED), out var value) == true)
                {
                    try
                    {
                        result = (AOC_SyringeSpeed)Enum.ToObject(typeof(AOC_SyringeSpeed), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_SyringeSpeed.UNKNOWN;
                    }
                }
                return result;
            }
        }

        public AOC_InjMode? InjectionMode
        {
            get
            {
                AOC_InjMode? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, INJECTIONMODE), out var value) == true)
                {
                    try
                    {
                        result = (AOC_InjMode)Enum.ToObject(typeof(AOC_InjMode), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_InjMode.UNKNOWN;
                    }
                }
                return result;
            }
        }

        public AOC_SolventFlushModeWashTimes? SolventFlushModeWashTimes
        {
            get
            {
                AOC_SolventFlushModeWashTimes? result = null;
                // The lifted != comparison is true when InjectionMode is null or UNKNOWN. This
                // means the flush mode is read whenever the mode is anything other than a known
                // Normal, including when the injection mode key is missing.
                if (InjectionMode != AOC_InjMode.Normal &&
                    ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, SOLVENTFLUSHMODE), out var value) == true)
                {
                    try
                    {
                        result = (AOC_SolventFlushModeWashTimes)Enum.ToObject(typeof(AOC_SolventFlushModeWashTimes), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_SolventFlushModeWashTimes.UNKNOWN;
                    }
                }
                return result;
            }
        }

        public int? MultiInjectionCount
        {
            get
            {
                int? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, MULTIINJCOUNTS), out var value) == true)
                {
                    result = Convert.ToInt32(value.paramValue);
                }
                return result;
            }
        }

        public int? PumpingTime
        {
            get
            {
                int? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PUMPINGTIMES), out var value) == true)
                {
                    result = Convert.ToInt32(value.paramValue);
                }
                return result;
            }
        }

        public float? InjPortDwellTime
        {
            get
            {
                float? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, INJPORTDWELLTIME), out var value) == true)
                {
                    result = Convert.ToSingle(value.paramValue);
                }
                return result;
            }
        }

        public AOC_TerminalAirGap? TerminalAirGap
        {
            get
            {
                AOC_TerminalAirGap? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, TERMINALAIRGAP), out var value) == true)
                {
                    try
                    {
                        result = (AOC_TerminalAirGap)Enum.ToObject(typeof(AOC_TerminalAirGap), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_TerminalAirGap.UNKNOWN;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Uses the same three-level speed enum and stored-integer conversion as the suction and
        /// injection plunger speeds.
        /// </summary>
        public AOC_PlungerSpeed? PlunjerWashingSpeed
        {
            get
            {
                AOC_PlungerSpeed? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, PLUNGERWASHINGSPEED), out var value) == true)
                {
                    try
                    {
                        result = (AOC_PlungerSpeed)Enum.ToObject(typeof(AOC_PlungerSpeed), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_PlungerSpeed.UNKNOWN;
                    }
                }
                return result;
            }
        }

        public float? WashingVolume
        {
            get
            {
                float? result = null;
                float volumeVariable80;
                float volumeVariable60;
                // Picks the two candidate volumes for the configured syringe capacity. For
                // example, Syringe_50uL gives 40 at the 80% setting and 30 at the 60% setting.
                switch (VialCapacity)
                {
                    case AOC_VialCapacity.Syringe_10uL:
                        volumeVariable80 = 8f;
                        volumeVariable60 = 6f;
                        break;
                    case AOC_VialCapacity.Syringe_50uL:
                        volumeVariable80 = 40f;
                        volumeVariable60 = 30f;
                        break;
                    case AOC_VialCapacity.Syringe_250uL:
                        volumeVariable80 = 200f;
                        volumeVariable60 = 150f;
                        break;
                    case AOC_VialCapacity.Syringe_0_5uL:
                        volumeVariable80 = 0.4f;
                        volumeVariable60 = 0.3f;
                        break;
                    case AOC_VialCapacity.Syringe_5uL:
                        volumeVariable80 = 4f;
                        volumeVariable60 = 3f;
                        break;
                    // An UNKNOWN or undefined capacity falls back to the same pair as
                    // Syringe_10uL, 8 and 6.
                    default:
                        volumeVariable80 = 8f;
                        volumeVariable60 = 6f;
                        break;
                }

                // Starts as UNKNOWN so that a missing key and a failed conversion are handled
                // identically by the switch below.
                var volume = AOC_WashingVolume.UNKNOWN;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, WASHINGVOLUME), out var value) == true)
                {
                    try
                    {
                        volume = (AOC_WashingVolume)Enum.ToObject(typeof(AOC_WashingVolume), value.paramValue);
                    }
                    catch (Exception)
                    {
                        volume = AOC_WashingVolume.UNKNOWN;
                    }
                }

                // Only Percent80 and Percent60 produce a value. UNKNOWN, or any other integer,
                // leaves the result null regardless of syringe capacity. Example: capacity 2
                // (Syringe_250uL) with washing setting 1 (Percent60) returns 150.
                switch (volume)
                {
                    case AOC_WashingVolume.Percent80:
                        result = volumeVariable80;
                        break;
                    case AOC_WashingVolume.Percent60:
                        result = volumeVariable60;
                        break;
                }

                return result;
            }
        }

        public int? SyringeSuctionPosition
        {
            get
            {
                int? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, SYRINGESUCTIONPOS), out var value) == true)
                {
                    result = Convert.ToInt32(value.paramValue);
                }
                return result;
            }
        }

        public int? SyringeInjectionPosition
        {
            get
            {
                int? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, SYRINGEINJECTIONPOS), out var value) == true)
                {
                    result = Convert.ToInt32(value.paramValue);
                }
                return result;
            }
        }

        public AOC_Use3SolventVials? Use3SolventVials
        {
            get
            {
                AOC_Use3SolventVials? result = null;
                // The value is read only for AOC20i, or for either AOC20d unit when IsUseAoc20s is
                // true. Every other autosampler type gets null without a lookup.
                if (AocType == GC_AutosamplerType.AOC20i ||
                   ((AocType == GC_AutosamplerType.AOC20d_M || AocType == GC_AutosamplerType.AOC20d_S) && IsUseAoc20s == true))
                {
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, USE3SOLVIAL), out var value) == true)
                    {
                        try
                        {
                            result = (AOC_Use3SolventVials)Enum.ToObject(typeof(AOC_Use3SolventVials), value.paramValue);
                        }
                        catch (Exception)
                        {
                            result = AOC_Use3SolventVials.UNKNOWN;
                        }
                    }
                }

                return result;
            }
        }

        public AOC_SolventSelection? SolventSelection
        {
            get
            {
                AOC_SolventSelection? result = null;

                // Decides whether the selection applies. AOC20is always applies. AOC20i applies
                // only with Three3Vials. An AOC20d unit applies when IsUseAoc20s is false, or when
                // it is true and Three3Vials is set. Example: AOC20d_M with the option bit set and
                // OneVial gives null.
                bool doGetValue = false;
                if (AocType == GC_AutosamplerType.AOC20i)
                {
                    if (Use3SolventVials == AOC_Use3SolventVials.Three3Vials)
                    {
                        doGetValue = true;
                    }
                }
                else if (AocType == GC_AutosamplerType.AOC20is)
                {
                    doGetValue = true;
                }
                else if (AocType == GC_AutosamplerType.AOC20d_M || AocType == GC_AutosamplerType.AOC20d_S)
                {
                    if (IsUseAoc20s == true)
                    {
                        if (Use3SolventVials == AOC_Use3SolventVials.Three3Vials)
                        {
                            doGetValue = true;
                        }
                    }
                    else
                    {
                        doGetValue = true;
                    }
                }

                if (doGetValue == true)
                {
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, SOLVENTSELECTION), out var value) == true)
                    {
                        try
                        {
                            result = (AOC_SolventSelection)Enum.ToObject(typeof(AOC_SolventSelection), value.paramValue);
                        }
                        catch (Exception)
                        {
                            result = AOC_SolventSelection.UNKNOWN;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// These three properties are forwarded from the parent's system controller data and are
        /// not stored in this object's dictionary.
        /// </summary>
        public bool? ActivateOverlap => _parent.GCSystemControllerParamData.AocActivateOverlap;
        public AOC_OverlapType? OverlapType => _parent.GCSystemControllerParamData.AocOverlapType;
        public float? OverlapTime => _parent.GCSystemControllerParamData.AocOverlapTime;

        internal bool IsUseAoc20s
        {
            get
            {
                bool result = false;
                // An AOC20d_S unit has no option value of its own here. It copies the result of
                // the first AOC20d_M entry in the parent's dictionary, or false if there is none.
                // The M entry takes the else branch, so the lookup cannot recurse back into this
                // branch.
                if (AocType == GC_AutosamplerType.AOC20d_S)
                {
                    foreach (var value in _parent.GCAutosamplerParamDataDic.Values)
                    {
                        if (value.AocType == GC_AutosamplerType.AOC20d_M)
                        {
                            result = value.IsUseAoc20s;
                            break;
                        }
                    }
                }
                else
                {
                    // Tests bit value 2 of the configuration option integer. For example, a stored
                    // 3 gives 3 & 2 = 2, so the result is true, while a stored 1 or a missing key
                    // gives false.
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, USEOPTION), out var value) == true &&
                        (Convert.ToInt32(value.paramValue) & 2) == 2)
                    {
                        result = true;
                    }
                }
                return result;
            }
        }

        internal AOC_VialCapacity VialCapacity
        {
            get
            {
                // Unlike the public enum getters, this returns UNKNOWN rather than null when the
                // key is missing, so the switch in WashingVolume always has a case to fall into.
                AOC_VialCapacity result = AOC_VialCapacity.UNKNOWN;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(CONFIGSTREAM, VIALCAPACITY), out var value) == true)
                {
                    try
                    {
                        result = (AOC_VialCapacity)Enum.ToObject(typeof(AOC_VialCapacity), value.paramValue);
                    }
                    catch (Exception)
                    {
                        result = AOC_VialCapacity.UNKNOWN;
                    }
                }
                return result;
            }
        }
        #endregion

        /// <summary>
        /// The configuration and method unit names are both set to "AOC". AocType starts as
        /// UNKNOWN, so the type-dependent getters return null until it is set.
        /// </summary>
        internal GCAutosamplerParam(LSSParameters.GCParametersObject parent)
        {
            _parent = parent;
            ConfigUPName = "AOC";
            MethodUPName = "AOC";
            AocType = GC_AutosamplerType.UNKNOWN;
        }
    }
}
