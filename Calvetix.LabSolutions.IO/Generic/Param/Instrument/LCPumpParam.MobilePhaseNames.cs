/*
 * Exposes read-only mobile phase labels and pump A compressibility for the LC pump parameter
 * class. Each getter first decides, from device IDs, blend-mode flags or solenoid valve names,
 * whether the value applies, and returns null if it does not. Only then does it look up one named
 * entry under METHODSTREAM in PumpA_ParamDictionary, the single dictionary read here for pumps A
 * through D. Typed getters map the stored code through PUMP_CmpLst_Dictionary with UNKNOWN as
 * fallback, and string getters return the raw value's ToString. PumpACompressibility builds on the
 * PumpAMobilePhaseName label; nothing is cached, so every read repeats its lookups.
 */
using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// LC Pumpパラメタクラス
    /// </summary>
    public partial class LCPumpParam : LSSParamData
    {
        #region	パブリック プロパティ
        /// <summary>
        /// 混合液B,Cがあるとき、混合液Bの開始溶媒ラベル名4
        /// </summary>
        public PUMP_CMPLIST? PumpBMobilePhaseName4
        {
            // Three outcomes: null when BlendModeB is false or pump B's device is not in
            // PUMP_CompressiblePumpList; UNKNOWN when the parameter is absent or its code has no
            // entry in PUMP_CmpLst_Dictionary; otherwise the mapped label. Null therefore means
            // the slot does not apply, while UNKNOWN means it applies but could not be resolved,
            // and callers can tell the two apart.
            get
            {
                // The blend flag is tested before the device list, so even a compressible pump B
                // yields null whenever BlendModeB is false.
                if (BlendModeB == false) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // The key pairs METHODSTREAM with the label-4 parameter name for B; although
                    // the value concerns pump B, it is read from PumpA_ParamDictionary like every
                    // other entry in this part of the class.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName4ParamName), out sValue))
                    {
                        // Example: a stored value of 3 (or the text "3") converts to 3, and the
                        // result is whatever PUMP_CmpLst_Dictionary holds for 3, or UNKNOWN if it
                        // holds nothing. A value Convert.ToInt32 cannot convert throws out of the
                        // getter instead of giving UNKNOWN.
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        // The int? local is the lookup key; the UNKNOWN initializer of
                        // solventlabel is replaced by the out argument, and only the successful
                        // branch returns it.
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    // One return covers both a missing parameter key and an unmapped code, so the
                    // two cases are indistinguishable to callers.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Cの開始溶媒ラベル名
        /// </summary>
        public PUMP_CMPLIST? PumpCMobilePhaseName
        {
            // Same three-way result as PumpBMobilePhaseName4, but with no blend-mode check: only a
            // configured pump C (device ID not NONE) is required before the compressible-list
            // test.
            get
            {
                // A NONE device returns null before PUMP_CompressiblePumpList is consulted.
                if (this.PumpCDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // Reads the label-1 parameter name for C; labels 2 to 4 below read their own
                    // names under the same METHODSTREAM.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName1ParamName), out sValue))
                    {
                        // Same conversion as the other typed getters: the stored value becomes an
                        // int code that selects the label, and an unconvertible value throws here.
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    // Pump C is compressible here, so a missing or unmapped code gives UNKNOWN
                    // rather than null.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    // A configured but non-compressible pump C gives null, the same as no pump at
                    // all, so null alone does not show whether pump C exists.
                    return null;
                }
            }
        }
        /// <summary>
        /// 混合液Cがあるとき、混合液Cの開始溶媒ラベル名2
        /// </summary>
        public PUMP_CMPLIST? PumpCMobilePhaseName2
        {
            // Labels 2 to 4 of C require BlendModeC; with blending off they are null even for a
            // compressible pump, whereas label 1 needs only a configured device.
            get
            {
                // Blend flag first, device list second, in the same order as
                // PumpBMobilePhaseName4.
                if (this.BlendModeC == false) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // Only the parameter name differs from label 1; the conversion and mapping
                    // steps are identical.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName2ParamName), out sValue))
                    {
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    // UNKNOWN here means blending is on and the pump is compressible, but the
                    // label-2 code is missing or not mapped.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                // Reached for a non-compressible pump C with blending on.
                return null;
            }
        }
        /// <summary>
        /// 混合液Cがあるとき、混合液Cの開始溶媒ラベル名3
        /// </summary>
        public PUMP_CMPLIST? PumpCMobilePhaseName3
        {
            // Label 3 of mixture C, gated and resolved like label 2; it changes only the parameter
            // name passed in the key.
            get
            {
                // With BlendModeC false, this returns null without touching the dictionaries.
                if (this.BlendModeC == false) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // Looks up _PumpCMobilePhaseName3ParamName; a missing entry leads to UNKNOWN
                    // below, not null.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName3ParamName), out sValue))
                    {
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    // Applicable but unresolved: compressible pump, blend on, code absent or
                    // unmapped.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Cがあるとき、混合液Cの開始溶媒ラベル名4
        /// </summary>
        public PUMP_CMPLIST? PumpCMobilePhaseName4
        {
            // Label 4 of mixture C; the same gates and fallbacks as labels 2 and 3.
            get
            {
                // Blending off for C yields null for labels 2, 3 and 4 alike.
                if (this.BlendModeC == false) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // The label-4 parameter name for C; its value maps through
                    // PUMP_CmpLst_Dictionary like the others.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName4ParamName), out sValue))
                    {
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    // UNKNOWN only after both gates pass, so callers can treat it as a real but
                    // unrecognised setting.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Dの開始溶媒ラベル名
        /// </summary>
        public PUMP_CMPLIST? PumpDMobilePhaseName
        {
            // First label of mixture D, mirroring PumpCMobilePhaseName: the pump must be
            // configured and compressible, and no blend-mode flag is consulted.
            get
            {
                // Null for a NONE pump D, before any list or dictionary is read.
                if (this.PumpDDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // Uses _PumpDMobilePhaseName1ParamName against PumpA_ParamDictionary, as the C
                    // and B getters do.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName1ParamName), out sValue))
                    {
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    // Applicable but unresolved: pump D is compressible, but the code is absent or
                    // has no PUMP_CmpLst_Dictionary entry.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    // Non-compressible pump D: null, indistinguishable from no pump.
                    return null;
                }
            }
        }
        /// <summary>
        /// 混合液Dがあるとき、混合液Dの開始溶媒ラベル名2
        /// </summary>
        public PUMP_CMPLIST? PumpDMobilePhaseName2
        {
            // Label 2 of mixture D requires BlendModeD and a compressible pump D, then resolves
            // the code with the UNKNOWN fallback.
            get
            {
                // Blend flag checked first; false gives null regardless of device.
                if (this.BlendModeD == false) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // Key uses the label-2 name for D under METHODSTREAM.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName2ParamName), out sValue))
                    {
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    return PUMP_CMPLIST.UNKNOWN;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Dがあるとき、混合液Dの開始溶媒ラベル名3
        /// </summary>
        public PUMP_CMPLIST? PumpDMobilePhaseName3
        {
            // Label 3 of mixture D, the same steps as label 2 with a different parameter name.
            get
            {
                // Null unless BlendModeD is true.
                if (this.BlendModeD == false) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // A missing label-3 entry falls through to UNKNOWN, not null.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName3ParamName), out sValue))
                    {
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    return PUMP_CMPLIST.UNKNOWN;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Dがあるとき、混合液Dの開始溶媒ラベル名4
        /// </summary>
        public PUMP_CMPLIST? PumpDMobilePhaseName4
        {
            // Label 4 of mixture D; the last typed label getter, with the same gates and fallback
            // as the other blend labels.
            get
            {
                // Null whenever blending for D is off.
                if (this.BlendModeD == false) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    int? intMobilePhase;
                    intMobilePhase = null;
                    PUMP_CMPLIST solventlabel = PUMP_CMPLIST.UNKNOWN;
                    LSSParameterValue sValue;
                    // Looks up _PumpDMobilePhaseName4ParamName; conversion and mapping as in the
                    // sibling getters.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName4ParamName), out sValue))
                    {
                        intMobilePhase = Convert.ToInt32(sValue.paramValue);
                        if (PUMP_CmpLst_Dictionary.TryGetValue(intMobilePhase, out solventlabel))
                        {
                            return solventlabel;
                        }
                    }
                    // UNKNOWN only after both the blend flag and the compressible-list check pass.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Aの開始溶媒ラベル名
        /// </summary>
        public string PumpAMobilePhaseNameString1
        {
            // Unlike the typed getters, this returns the stored value's ToString unchanged, with
            // no PUMP_CMPLIST mapping and no compressible-pump check. A NONE pump A or a missing
            // key gives null.
            get
            {
                // The only gate for the first string label is that pump A is configured.
                if (this.PumpADeviceID == LC_DeviceID_Pump.NONE) return null;
                LSSParameterValue sValue;
                // Reads the A-suffixed label-1 name; the B-suffixed set further down reads
                // separate parameter names.
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName1AStringParamName), out sValue))
                {
                    // Whatever type paramValue holds is turned into text, so a numeric code comes
                    // back as digits, not as a label.
                    return sValue.paramValue.ToString();
                }
                // A missing key and an unconfigured pump both end in null.
                return null;
            }
        }
        /// <summary>
        /// 混合液A_Sがあるとき、混合液A_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpAMobilePhaseNameString2
        {
            // Eligibility depends on the pump family. A device in PUMP_40Series qualifies only
            // when SolenoidValveAName equals "LPGE Unit"; any other device needs a compressible
            // pump or the LC20AB ID. Label 2 is the only string slot that admits LC20AB.
            get
            {
                // PUMP_40Series membership is tested first, so a device in both lists is judged
                // only by its solenoid valve name.
                if (PUMP_40Series.Contains(PumpADeviceID))
                {
                    // C# string inequality is ordinal and case-sensitive, so a different case, an
                    // extra space or a null valve name all give null.
                    if (this.SolenoidValveAName != "LPGE Unit") return null;
                }
                else
                {
                    // Example: a device outside PUMP_40Series and outside
                    // PUMP_CompressiblePumpList passes only if it is LC20AB; any other such device
                    // returns null.
                    if (!PUMP_CompressiblePumpList.Contains(PumpADeviceID) && this.PumpADeviceID != LC_DeviceID_Pump.LC20AB) return null;
                }
                LSSParameterValue sValue;
                // Once eligible, the value is read from PumpA_ParamDictionary with the A-suffixed
                // label-2 name and returned as text.
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName2AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                // Eligible pump, but no stored entry.
                return null;
            }
        }
        /// <summary>
        /// 混合液A_Sがあるとき、混合液A_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpAMobilePhaseNameString3
        {
            // Same gate as label 2, minus the LC20AB exception: an LC20AB pump outside the
            // compressible list gets null here, even where label 2 returns text.
            get
            {
                if (PUMP_40Series.Contains(PumpADeviceID))
                {
                    if (this.SolenoidValveAName != "LPGE Unit") return null;
                }
                else
                {
                    // For devices outside PUMP_40Series, only compressible pumps reach the lookup.
                    if (!PUMP_CompressiblePumpList.Contains(PumpADeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName3AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液A_Sがあるとき、混合液A_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpAMobilePhaseNameString4
        {
            // Label 4 for A uses the same eligibility as label 3 and returns the A-suffixed
            // label-4 value as text.
            get
            {
                if (PUMP_40Series.Contains(PumpADeviceID))
                {
                    if (this.SolenoidValveAName != "LPGE Unit") return null;
                }
                else
                {
                    // Non-40-series devices must be in PUMP_CompressiblePumpList.
                    if (!PUMP_CompressiblePumpList.Contains(PumpADeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName4AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Bの開始溶媒ラベル名
        /// </summary>
        public string PumpBMobilePhaseNameString1
        {
            // First string label for B: a configured pump B is the only gate, and the raw value is
            // returned as text.
            get
            {
                // NONE gives null before the dictionary is read.
                if (this.PumpBDeviceID == LC_DeviceID_Pump.NONE) return null;
                LSSParameterValue sValue;
                // Pump B's entry is also read from PumpA_ParamDictionary.
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName1AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液B_Sがあるとき、混合液B_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpBMobilePhaseNameString2
        {
            // Label 2 for B mirrors PumpAMobilePhaseNameString2, but uses pump B's device ID and
            // SolenoidValveBName.
            get
            {
                if (PUMP_40Series.Contains(PumpBDeviceID))
                {
                    // Exact "LPGE Unit" match required for 40-series devices.
                    if (this.SolenoidValveBName != "LPGE Unit") return null;
                }
                else
                {
                    // LC20AB is accepted here even when it is not compressible; labels 3 and 4 for
                    // B do not accept it.
                    if (!PUMP_CompressiblePumpList.Contains(PumpBDeviceID) && PumpBDeviceID != LC_DeviceID_Pump.LC20AB) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName2AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液B_Sがあるとき、混合液B_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpBMobilePhaseNameString3
        {
            // Label 3 for B: 40-series devices need the "LPGE Unit" valve name; other devices need
            // a compressible pump.
            get
            {
                if (PUMP_40Series.Contains(PumpBDeviceID))
                {
                    if (this.SolenoidValveBName != "LPGE Unit") return null;
                }
                else
                {
                    // No LC20AB exception in this slot.
                    if (!PUMP_CompressiblePumpList.Contains(PumpBDeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName3AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液B_Sがあるとき、混合液B_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpBMobilePhaseNameString4
        {
            // Label 4 for B, with the same eligibility as label 3.
            get
            {
                if (PUMP_40Series.Contains(PumpBDeviceID))
                {
                    if (this.SolenoidValveBName != "LPGE Unit") return null;
                }
                else
                {
                    // Non-compressible, non-40-series pump B yields null.
                    if (!PUMP_CompressiblePumpList.Contains(PumpBDeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName4AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Cの開始溶媒ラベル名
        /// </summary>
        public string PumpCMobilePhaseNameString1
        {
            // First string label for C; the only gate is that pump C is configured.
            get
            {
                // NONE check only; no compressible or 40-series test applies to label 1.
                if (this.PumpCDeviceID == LC_DeviceID_Pump.NONE) return null;
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName1AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液C_Sがあるとき、混合液C_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpCMobilePhaseNameString2
        {
            // Label 2 for C: pump C's family decides between the SolenoidValveCName test and the
            // compressible-or-LC20AB test.
            get
            {
                if (PUMP_40Series.Contains(PumpCDeviceID))
                {
                    // Any valve name other than exactly "LPGE Unit" disables the slot for a
                    // 40-series pump C.
                    if (this.SolenoidValveCName != "LPGE Unit") return null;
                }
                else
                {
                    // LC20AB passes this slot only; labels 3 and 4 for C reject it unless it is in
                    // the compressible list.
                    if (!PUMP_CompressiblePumpList.Contains(PumpCDeviceID) && PumpCDeviceID != LC_DeviceID_Pump.LC20AB) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName2AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液C_Sがあるとき、混合液C_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpCMobilePhaseNameString3
        {
            // Label 3 for C, gated like label 2 but without the LC20AB exception.
            get
            {
                if (PUMP_40Series.Contains(PumpCDeviceID))
                {
                    if (this.SolenoidValveCName != "LPGE Unit") return null;
                }
                else
                {
                    // Outside the 40 series, only compressible pumps qualify.
                    if (!PUMP_CompressiblePumpList.Contains(PumpCDeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName3AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液C_Sがあるとき、混合液C_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpCMobilePhaseNameString4
        {
            // Label 4 for C, with the same gates as label 3.
            get
            {
                if (PUMP_40Series.Contains(PumpCDeviceID))
                {
                    if (this.SolenoidValveCName != "LPGE Unit") return null;
                }
                else
                {
                    // Null unless pump C is compressible, when it is not a 40-series device.
                    if (!PUMP_CompressiblePumpList.Contains(PumpCDeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName4AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Dの開始溶媒ラベル名
        /// </summary>
        public string PumpDMobilePhaseNameString1
        {
            // First string label for D; it requires only a configured pump D.
            get
            {
                // Null for NONE, before any lookup.
                if (this.PumpDDeviceID == LC_DeviceID_Pump.NONE) return null;
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName1AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液D_Sがあるとき、混合液D_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpDMobilePhaseNameString2
        {
            // Label 2 for D: a 40-series pump needs SolenoidValveDName "LPGE Unit"; otherwise a
            // compressible pump or LC20AB.
            get
            {
                if (PUMP_40Series.Contains(PumpDDeviceID))
                {
                    // Case-sensitive exact comparison against the literal.
                    if (this.SolenoidValveDName != "LPGE Unit") return null;
                }
                else
                {
                    // The LC20AB exception applies only in this label-2 slot.
                    if (!PUMP_CompressiblePumpList.Contains(PumpDDeviceID) && PumpDDeviceID != LC_DeviceID_Pump.LC20AB) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName2AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液D_Sがあるとき、混合液D_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpDMobilePhaseNameString3
        {
            // Label 3 for D, with the label-2 gate minus the LC20AB exception.
            get
            {
                if (PUMP_40Series.Contains(PumpDDeviceID))
                {
                    if (this.SolenoidValveDName != "LPGE Unit") return null;
                }
                else
                {
                    // Non-40-series pump D must be compressible.
                    if (!PUMP_CompressiblePumpList.Contains(PumpDDeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName3AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液D_Sがあるとき、混合液D_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpDMobilePhaseNameString4
        {
            // Label 4 for D, the last of the A-suffixed string labels; its gate matches label 3.
            get
            {
                if (PUMP_40Series.Contains(PumpDDeviceID))
                {
                    if (this.SolenoidValveDName != "LPGE Unit") return null;
                }
                else
                {
                    // Null for non-compressible pumps outside the 40 series.
                    if (!PUMP_CompressiblePumpList.Contains(PumpDDeviceID)) return null;
                }
                LSSParameterValue sValue;
                if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName4AStringParamName), out sValue))
                {
                    return sValue.paramValue.ToString();
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Aの開始溶媒ラベル名
        /// </summary>
        public string PumpAMobilePhaseNameString1B
        {
            // The B-suffixed string set uses a different gate from the plain set: pump A must be
            // configured and in PUMP_CompressiblePumpList, and the 40-series and solenoid valve
            // rules do not apply. The value is read with the B-suffixed parameter name and
            // returned as text.
            get
            {
                // NONE is rejected before the list test, so both the unconfigured and the
                // non-compressible case give null.
                if (this.PumpADeviceID == LC_DeviceID_Pump.NONE) return null;
                // A 40-series pump not in the compressible list returns null here, whatever its
                // valve name.
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName1BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    // Compressible pump with no stored entry: null, the same result as an
                    // ineligible pump.
                    return null;
                }
                // Ineligible pump: null.
                return null;
            }
        }
        /// <summary>
        /// 混合液A_Sがあるとき、混合液A_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpAMobilePhaseNameString2B
        {
            // Label 2 of the B-suffixed set for A: configured and compressible; no LC20AB
            // exception, unlike PumpAMobilePhaseNameString2.
            get
            {
                if (this.PumpADeviceID == LC_DeviceID_Pump.NONE) return null;
                // The compressible list alone decides eligibility once the pump is configured.
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName2BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液A_Sがあるとき、混合液A_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpAMobilePhaseNameString3B
        {
            // Label 3 of the B-suffixed set for A, with the same gate as labels 1 and 2 of this
            // set.
            get
            {
                if (this.PumpADeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName3BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液A_Sがあるとき、混合液A_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpAMobilePhaseNameString4B
        {
            // Label 4 of the B-suffixed set for A; configured and compressible, or null.
            get
            {
                if (this.PumpADeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName4BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Bの開始溶媒ラベル名
        /// </summary>
        public string PumpBMobilePhaseNameString1B
        {
            // B-suffixed label 1 for pump B: requires a configured, compressible pump B and
            // returns the stored value as text.
            get
            {
                if (this.PumpBDeviceID == LC_DeviceID_Pump.NONE) return null;
                // Solenoid valve names play no part in the B-suffixed set.
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName1BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液B_Sがあるとき、混合液B_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpBMobilePhaseNameString2B
        {
            // B-suffixed label 2 for pump B; same gate as label 1, different parameter name.
            get
            {
                if (this.PumpBDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName2BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液B_Sがあるとき、混合液B_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpBMobilePhaseNameString3B
        {
            // B-suffixed label 3 for pump B.
            get
            {
                if (this.PumpBDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName3BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液B_Sがあるとき、混合液B_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpBMobilePhaseNameString4B
        {
            // B-suffixed label 4 for pump B; a missing key and an ineligible pump both give null.
            get
            {
                if (this.PumpBDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName4BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Cの開始溶媒ラベル名
        /// </summary>
        public string PumpCMobilePhaseNameString1B
        {
            // B-suffixed label 1 for pump C: configured and compressible pump C, value returned as
            // text.
            get
            {
                if (this.PumpCDeviceID == LC_DeviceID_Pump.NONE) return null;
                // Non-compressible pump C gives null even when configured.
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName1BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液C_Sがあるとき、混合液C_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpCMobilePhaseNameString2B
        {
            // B-suffixed label 2 for pump C.
            get
            {
                if (this.PumpCDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName2BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液C_Sがあるとき、混合液C_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpCMobilePhaseNameString3B
        {
            // B-suffixed label 3 for pump C.
            get
            {
                if (this.PumpCDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName3BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液C_Sがあるとき、混合液C_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpCMobilePhaseNameString4B
        {
            // B-suffixed label 4 for pump C.
            get
            {
                if (this.PumpCDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCMobilePhaseName4BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液Dの開始溶媒ラベル名
        /// </summary>
        public string PumpDMobilePhaseNameString1B
        {
            // B-suffixed label 1 for pump D, gated on a configured, compressible pump D.
            get
            {
                if (this.PumpDDeviceID == LC_DeviceID_Pump.NONE) return null;
                // Only compressible pumps reach the lookup.
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName1BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液D_Sがあるとき、混合液D_Sの開始溶媒ラベル名2
        /// </summary>
        public string PumpDMobilePhaseNameString2B
        {
            // B-suffixed label 2 for pump D.
            get
            {
                if (this.PumpDDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName2BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液D_Sがあるとき、混合液D_Sの開始溶媒ラベル名3
        /// </summary>
        public string PumpDMobilePhaseNameString3B
        {
            // B-suffixed label 3 for pump D.
            get
            {
                if (this.PumpDDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName3BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// 混合液D_Sがあるとき、混合液D_Sの開始溶媒ラベル名4
        /// </summary>
        public string PumpDMobilePhaseNameString4B
        {
            // B-suffixed label 4 for pump D, the last string getter; same gate as the rest of its
            // set.
            get
            {
                if (this.PumpDDeviceID == LC_DeviceID_Pump.NONE) return null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    LSSParameterValue sValue;
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDMobilePhaseName4BStringParamName), out sValue))
                    {
                        return sValue.paramValue.ToString();
                    }
                    return null;
                }
                return null;
            }
        }


        /// <summary>
        /// 溶媒圧縮率指定でUserDefinedが指定された場合の溶媒圧縮率
        /// </summary>
        public float? PumpACompressibility
        {
            // Resolves pump A's compressibility. For a compressible pump whose label is
            // USERDEFINED, it converts the stored compressibility parameter; for any other label,
            // it takes the value from PUMP_Compressibility_Dictionary. A non-compressible pump
            // gives null.
            get
            {
                // dValue starts as null, and that null is what comes back when no branch assigns
                // it.
                float? dValue;
                dValue = null;
                // No NONE check: the compressible list alone decides whether any value is
                // produced.
                if (PUMP_CompressiblePumpList.Contains(this.PumpADeviceID))
                {
                    // Reads PumpAMobilePhaseName afresh each call; its label decides which source
                    // supplies the number.
                    PUMP_CMPLIST? mobilephase = this.PumpAMobilePhaseName;
                    // Comparing a nullable enum to a constant is false for null, so a null label
                    // goes to the else branch.
                    if (mobilephase == PUMP_CMPLIST.USERDEFINED)
                    {
                       LSSParameterValue sValue;
                        // Only the user-defined case reads this parameter; other labels ignore any
                        // stored compressibility value.
                        if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility1ParamName), out sValue))
                        {
                            // Example: a stored 0.5 (or the text "0.5") becomes 0.5f. Text is
                            // parsed using the current culture, and an unconvertible value throws.
                            dValue = Convert.ToSingle(sValue.paramValue);
                            return dValue;
                        }
                    }
                    else
                    {
                        // mobilephase.Value throws InvalidOperationException if the label is null,
                        // so this branch needs PumpAMobilePhaseName to return a label for
                        // compressible pumps. The TryGetValue result is ignored, and dValue is
                        // returned whatever the out argument received.
                        PUMP_Compressibility_Dictionary.TryGetValue(mobilephase.Value, out dValue);
                        return dValue;
                    }
                }
                // Reached for a non-compressible pump, or for USERDEFINED when the compressibility
                // key is missing; in both cases dValue is still its initial null.
                return dValue;
            }
        }
        #endregion パブリック プロパティ
    }
}
