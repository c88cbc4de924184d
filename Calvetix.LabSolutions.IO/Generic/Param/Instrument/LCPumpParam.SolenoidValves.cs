/*
 * Read-only properties on the pump parameter data decode raw method values into typed results:
 * solenoid valve positions for pumps B to D, compressibility on/off flags for pumps A to D, and
 * mobile phase selections for pumps A and B. Every getter reads from PumpA_ParamDictionary under
 * an LSSParameterKey made of METHODSTREAM and a per-item parameter name, then maps the raw number
 * through a lookup table or a comparison. A null result means the item does not apply to the
 * current device setup, while UNKNOWN means it applies but the stored value is missing or has no
 * mapping. Nothing here writes state, so each call recomputes its answer from the current
 * dictionaries, device IDs and blend-mode flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    public partial class LCPumpParam : LSSParamData
    {
        #region Solenoid Valve
        
        /// <summary>
        /// Position of solenoid valve B as a PUMP_SV, or null when pump B is absent, in blend mode,
        /// or has the valve marked invalid. Unlike C and D, this getter also requires an entry for
        /// the pump B device in InvalidItem_Device_Dictionary before it returns a position.
        /// </summary>
        public PUMP_SV? SolenoidValveB
        {
            get
            {
                // Holds the raw stored number. It stays null when the parameter is missing, and
                // that later forces UNKNOWN.
                float? result = null;

                // The lookup at the end assigns this out variable. The initial value only matters
                // for the compiler's definite-assignment rule.
                PUMP_SV resultPumpSVPos = PUMP_SV.UNKNOWN;

                // Stays null when the valve name matches no case in the switch, which also leads
                // to UNKNOWN.
                Dictionary<float?, PUMP_SV> deviceProbeSV_Dictionary = null;

                // A device ID of 0 is taken as no pump B. Blend mode also makes the valve
                // inapplicable, so either condition returns null before any parameter is read.
                if (this.PumpBDeviceID == 0 || this.BlendModeB)
                {
                    return null;
                }
                else
                {
                    // The device's entry lists items that do not apply to it. Finding
                    // SOLENOIDVALVEB in that list returns null.
                    if (this.InvalidItem_Device_Dictionary.ContainsKey(this.PumpBDeviceID))
                    {
                        if (this.InvalidItem_Device_Dictionary[this.PumpBDeviceID].Contains(SOLENOIDVALVEB))
                        {
                            return null;
                        }
                    }
                    else
                    {
                        // A device with no entry at all in InvalidItem_Device_Dictionary is also
                        // treated as not applicable, so B reports a position only for devices
                        // registered there.
                        return null;
                    }
                }


                LSSParameterValue paramSV;

                // The value is read from PumpA_ParamDictionary even though it is pump B's valve,
                // because all of these properties share that one dictionary. If Convert.ToSingle
                // cannot turn the stored value into a float, the exception leaves the getter.
                if (this.PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SOLENOIDVALVEB), out paramSV))
                {
                    result = Convert.ToSingle(paramSV.paramValue);
                }

                // The valve model name selects the table that maps the raw number to a position.
                // String matching is exact and case-sensitive, so a name outside these cases
                // leaves the table null and the getter returns UNKNOWN.
                switch (this.SolenoidValveBName)
                {
                    // Each case copies its static table into a new Dictionary, so the lookup below
                    // cannot change the shared table.
                    case "FCV-11AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11AL_Dictionary); break;
                    case "FCV-11AL Unit2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALUnit2_Dictionary); break;
                    case "FCV-10AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10AL_Dictionary); break;
                    case "FCV-10ALvp": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10ALvp_Dictionary); break;
                    case "FCV-15AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_15AL_Dictionary); break;
                    case "FCV-11ALS": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALS_Dictionary); break;
                    case "FCV-11ALS Unit2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALSUnit2_Dictionary); break;
                    case "FCV-7AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_7AL_Dictionary); break;
                    // Pump B uses the bracketed names "FCV-130AL(BL)", "FCV-230AL(4)" and
                    // "FCV-230AL(2)" for the tables that C and D select with "FCV-130AL",
                    // "FCV-230AL" and "FCV-230AL2". Keep the two spellings apart when adding
                    // models.
                    case "FCV-130AL(BL)": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_130AL_Dictionary); break;
                    case "FCV-230AL(4)": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL_Dictionary); break;
                    case "FCV-230AL(2)": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL2_Dictionary); break;
                    case "LPGE Unit": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_LPGEUnit_Dictionary); break;
                    case "Switching Valve": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_SWITCHINGVALVE_Dictionary); break;
                    // Only pump B lists the FCV-11ALvp and FCV-200AL cases, so the same names on C
                    // or D give UNKNOWN.
                    case "FCV-11ALvp": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALvp_Dictionary); break;
                    case "FCV-200AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_200AL_Dictionary); break;
                }

                // The && order matters: the lookup runs only when a table was chosen and a value
                // was read. The float? key is matched by exact equality, so a stored 2 becomes 2f
                // and finds only a key equal to 2f.
                if (deviceProbeSV_Dictionary != null &&
                    result.HasValue &&
                    deviceProbeSV_Dictionary.TryGetValue(result, out resultPumpSVPos))
                {
                    return resultPumpSVPos;
                }
                else
                {
                    // Reached when the name is unmatched, the parameter is missing, or the number
                    // has no entry in the chosen table. Callers get UNKNOWN rather than null
                    // because the valve does apply.
                    return PUMP_SV.UNKNOWN;
                }
            }
        }

        /// <summary>
        /// Position of solenoid valve C. It follows the same read, table selection and lookup steps
        /// as valve B, but its only null gates are a zero device ID and blend mode.
        /// </summary>
        public PUMP_SV? SolenoidValveC
        {
            get
            {
                float? result = null;

                PUMP_SV resultPumpSVPos = PUMP_SV.UNKNOWN;

                Dictionary<float?, PUMP_SV> deviceProbeSV_Dictionary = null;

                // No InvalidItem_Device_Dictionary check follows here, so a configured,
                // non-blending pump C always gets a PUMP_SV value rather than null.
                if (this.PumpCDeviceID == 0 || this.BlendModeC)
                {
                    return null;
                }


                LSSParameterValue paramSV;

                // The SOLENOIDVALVEC key is looked up in the shared PumpA_ParamDictionary. A
                // missing entry leaves result null, and the getter then returns UNKNOWN.
                if (this.PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SOLENOIDVALVEC), out paramSV))
                {
                    result = Convert.ToSingle(paramSV.paramValue);
                }

                // The case list covers thirteen names. Names known only to valve B's switch fall
                // through here and produce UNKNOWN.
                switch (this.SolenoidValveCName)
                {
                    case "FCV-11AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11AL_Dictionary); break;
                    case "FCV-11AL Unit2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALUnit2_Dictionary); break;
                    case "FCV-10AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10AL_Dictionary); break;
                    case "FCV-10ALvp": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10ALvp_Dictionary); break;
                    case "FCV-15AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_15AL_Dictionary); break;
                    case "FCV-11ALS": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALS_Dictionary); break;
                    case "FCV-11ALS Unit2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALSUnit2_Dictionary); break;
                    case "FCV-7AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_7AL_Dictionary); break;
                    case "FCV-130AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_130AL_Dictionary); break;
                    case "FCV-230AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL_Dictionary); break;
                    case "FCV-230AL2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL2_Dictionary); break;
                    case "LPGE Unit": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_LPGEUnit_Dictionary); break;
                    case "Switching Valve": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_SWITCHINGVALVE_Dictionary); break;
                }

                // Both a selected table and a read value are needed before the lookup. Any other
                // combination falls to UNKNOWN.
                if (deviceProbeSV_Dictionary != null &&
                    result.HasValue &&
                    deviceProbeSV_Dictionary.TryGetValue(result, out resultPumpSVPos))
                {
                    return resultPumpSVPos;
                }
                else
                {
                    return PUMP_SV.UNKNOWN;
                }
            }
        }

        /// <summary>
        /// Position of solenoid valve D, decoded the same way as valve C from the SOLENOIDVALVED
        /// parameter, with the pump D device ID and BlendModeD as gates.
        /// </summary>
        public PUMP_SV? SolenoidValveD
        {
            get
            {
                float? result = null;

                PUMP_SV resultPumpSVPos = PUMP_SV.UNKNOWN;

                Dictionary<float?, PUMP_SV> deviceProbeSV_Dictionary = null;

                // Returning null here, before the read, means a missing or blending pump D never
                // reports UNKNOWN.
                if (this.PumpDDeviceID == 0 || this.BlendModeD)
                {
                    return null;
                }


                LSSParameterValue paramSV;

                // A value that cannot convert to float throws from the getter instead of producing
                // UNKNOWN.
                if (this.PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, SOLENOIDVALVED), out paramSV))
                {
                    result = Convert.ToSingle(paramSV.paramValue);
                }

                // The names and tables here match valve C's switch exactly, so a new model must be
                // added to both to be decoded on either pump.
                switch (this.SolenoidValveDName)
                {
                    case "FCV-11AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11AL_Dictionary); break;
                    case "FCV-11AL Unit2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALUnit2_Dictionary); break;
                    case "FCV-10AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10AL_Dictionary); break;
                    case "FCV-10ALvp": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_10ALvp_Dictionary); break;
                    case "FCV-15AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_15AL_Dictionary); break;
                    case "FCV-11ALS": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALS_Dictionary); break;
                    case "FCV-11ALS Unit2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_11ALSUnit2_Dictionary); break;
                    case "FCV-7AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_7AL_Dictionary); break;
                    case "FCV-130AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_130AL_Dictionary); break;
                    case "FCV-230AL": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL_Dictionary); break;
                    case "FCV-230AL2": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_FCV_230AL2_Dictionary); break;
                    case "LPGE Unit": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_LPGEUnit_Dictionary); break;
                    case "Switching Valve": deviceProbeSV_Dictionary = new Dictionary<float?, PUMP_SV>(PUMP_SV_SWITCHINGVALVE_Dictionary); break;
                }

                // If only one condition fails, for example the name matched but no value is
                // stored, the result is still UNKNOWN.
                if (deviceProbeSV_Dictionary != null &&
                    result.HasValue &&
                    deviceProbeSV_Dictionary.TryGetValue(result, out resultPumpSVPos))
                {
                    return resultPumpSVPos;
                }
                else
                {
                    return PUMP_SV.UNKNOWN;
                }
            }
        }

        #endregion


        #region Compress Parameters
        /// <summary>
        /// Compressibility flag for pump A. It is null unless the pump A device ID is in
        /// PUMP_CompressiblePumpList, and also null when the parameter is absent.
        /// </summary>
        public bool? PumpACompressibilitySetting
        {
            get
            {
                // Membership in the compressible list decides whether the setting applies at all.
                // Devices outside it get null without a dictionary read.
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    short? result = null;

                    LSSParameterValue paramDV;


                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PUMPA_COMPRESSIBILITYSETTING), out paramDV))
                    {
                        // Convert.ToInt16 throws for a value outside the short range or one it
                        // cannot parse, and that exception leaves the getter.
                        result = Convert.ToInt16(paramDV.paramValue);
                    }

                    if (result.HasValue)
                    {
                        // Only the value 1 means on. Any other number read, such as 0 or 2, gives
                        // false.
                        if (result == 1)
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
                        // The device supports the setting but the method has no stored value for
                        // it, so the answer is unknown rather than false.
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Compressibility flag for pump B, decoded like pump A's but from the
        /// PUMPB_COMPRESSIBILITYSETTING parameter and checked against pump B's device ID.
        /// </summary>
        public bool? PumpBCompressibilitySetting
        {
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    short? result = null;

                    LSSParameterValue paramDV;


                    // This reads pump B's key from the shared PumpA_ParamDictionary, the same
                    // dictionary every property in this class uses.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PUMPB_COMPRESSIBILITYSETTING), out paramDV))
                    {
                        result = Convert.ToInt16(paramDV.paramValue);
                    }

                    if (result.HasValue)
                    {
                        // Example: a stored "1" converts to 1 and returns true, while a stored "0"
                        // returns false.
                        if (result == 1)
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

        /// <summary>
        /// Compressibility flag for pump C: null for devices outside the compressible list or when
        /// no value is stored, true for 1, false otherwise.
        /// </summary>
        public bool? PumpCCompressibilitySetting
        {
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    short? result = null;

                    LSSParameterValue paramDV;


                    // No device ID 0 check comes first, so a zero ID gets a result only if 0 is in
                    // PUMP_CompressiblePumpList.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PUMPC_COMPRESSIBILITYSETTING), out paramDV))
                    {
                        result = Convert.ToInt16(paramDV.paramValue);
                    }

                    if (result.HasValue)
                    {
                        if (result == 1)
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

        /// <summary>
        /// Compressibility flag for pump D, using the same three-way result as the other pumps:
        /// true, false, or null for not applicable or not stored.
        /// </summary>
        public bool? PumpDCompressibilitySetting
        {
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    short? result = null;

                    LSSParameterValue paramDV;


                    // This reads the PUMPD_COMPRESSIBILITYSETTING entry. Its absence, not a zero
                    // value, is what yields null.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, PUMPD_COMPRESSIBILITYSETTING), out paramDV))
                    {
                        result = Convert.ToInt16(paramDV.paramValue);
                    }

                    if (result.HasValue)
                    {
                        if (result == 1)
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
        #endregion


        #region Compressible Pump Mobile Phase Name

        /// <summary>
        /// First mobile phase selection for pump A, mapped from a stored integer code through
        /// PUMP_CmpLst_Dictionary. It is null for a missing or non-compressible pump and UNKNOWN
        /// when the code is absent or unmapped.
        /// </summary>
        public PUMP_CMPLIST? PumpAMobilePhaseName
        {
            get
            {
                // The zero-ID check comes before the list check, so an absent pump gives null even
                // if 0 were in the compressible list.
                if (PumpADeviceID == 0)
                {
                    return null;
                }

                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    int? result = null;

                    PUMP_CMPLIST resultCL = PUMP_CMPLIST.UNKNOWN;


                    LSSParameterValue paramMPName;

                    // The parameter name comes from _PumpAMobilePhaseName1ParamName rather than a
                    // shared constant, unlike the compressibility keys.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName1ParamName), out paramMPName))
                    {
                        // Convert.ToInt32 throws for values it cannot convert, and that exception
                        // escapes the getter.
                        result = Convert.ToInt32(paramMPName.paramValue);

                        // A code with no entry in PUMP_CmpLst_Dictionary falls through to UNKNOWN
                        // below.
                        if (PUMP_CmpLst_Dictionary.TryGetValue(result, out resultCL))
                        {
                            return resultCL;
                        }
                    }

                    // Reached both when the parameter is missing and when its code is unmapped.
                    // Callers cannot tell these two cases apart.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Second mobile phase selection for pump A. It applies only when BlendModeA is set, since
        /// blending uses several solvents, and otherwise follows the first selection's lookup.
        /// </summary>
        public PUMP_CMPLIST? PumpAMobilePhaseName2
        {
            get
            {
                // Blend mode is checked instead of the device ID. If blend mode is on with a zero
                // device ID, the compressible list check below decides the result.
                if (!this.BlendModeA)
                {
                    return null;
                }

                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    int? result = null;

                    PUMP_CMPLIST resultCL = PUMP_CMPLIST.UNKNOWN;


                    LSSParameterValue paramMPName;

                    // Each blend slot reads its own parameter name. The 2, 3 and 4 variants differ
                    // only in this key.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName2ParamName), out paramMPName))
                    {
                        result = Convert.ToInt32(paramMPName.paramValue);

                        if (PUMP_CmpLst_Dictionary.TryGetValue(result, out resultCL))
                        {
                            return resultCL;
                        }
                    }

                    // A blending, compressible pump with no stored code for this slot yields
                    // UNKNOWN rather than null.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Third mobile phase selection for pump A, gated on BlendModeA and the compressible list
        /// like the second.
        /// </summary>
        public PUMP_CMPLIST? PumpAMobilePhaseName3
        {
            get
            {
                if (!this.BlendModeA)
                {
                    return null;
                }

                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    int? result = null;

                    PUMP_CMPLIST resultCL = PUMP_CMPLIST.UNKNOWN;


                    LSSParameterValue paramMPName;

                    // Reads the slot-3 parameter. A code found in PUMP_CmpLst_Dictionary is
                    // returned directly.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName3ParamName), out paramMPName))
                    {
                        result = Convert.ToInt32(paramMPName.paramValue);

                        if (PUMP_CmpLst_Dictionary.TryGetValue(result, out resultCL))
                        {
                            return resultCL;
                        }
                    }

                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Fourth mobile phase selection for pump A, using the same blend-mode and
        /// compressible-list gates.
        /// </summary>
        public PUMP_CMPLIST? PumpAMobilePhaseName4
        {
            get
            {
                if (!this.BlendModeA)
                {
                    return null;
                }

                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    int? result = null;

                    PUMP_CMPLIST resultCL = PUMP_CMPLIST.UNKNOWN;


                    LSSParameterValue paramMPName;

                    // Reads the slot-4 parameter and maps it the same way. A missing or unmapped
                    // code gives UNKNOWN.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpAMobilePhaseName4ParamName), out paramMPName))
                    {
                        result = Convert.ToInt32(paramMPName.paramValue);

                        if (PUMP_CmpLst_Dictionary.TryGetValue(result, out resultCL))
                        {
                            return resultCL;
                        }
                    }

                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// First mobile phase selection for pump B, mirroring pump A's first selection with pump
        /// B's device ID and parameter name.
        /// </summary>
        public PUMP_CMPLIST? PumpBMobilePhaseName
        {
            get
            {
                // The zero ID is handled before any lookup, so an absent pump B returns null.
                if (this.PumpBDeviceID == 0)
                {
                    return null;
                }

                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    int? result = null;

                    PUMP_CMPLIST resultCL = PUMP_CMPLIST.UNKNOWN;


                    LSSParameterValue paramMPName;

                    // Pump B's value is read from PumpA_ParamDictionary like every other property
                    // here.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName1ParamName), out paramMPName))
                    {
                        result = Convert.ToInt32(paramMPName.paramValue);

                        if (PUMP_CmpLst_Dictionary.TryGetValue(result, out resultCL))
                        {
                            return resultCL;
                        }
                    }

                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Second mobile phase selection for pump B, returned only while BlendModeB is set and pump
        /// B's device is compressible.
        /// </summary>
        public PUMP_CMPLIST? PumpBMobilePhaseName2
        {
            get
            {
                if (!this.BlendModeB)
                {
                    return null;
                }

                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    int? result = null;

                    PUMP_CMPLIST resultCL = PUMP_CMPLIST.UNKNOWN;


                    LSSParameterValue paramMPName;

                    // The code is converted with Convert.ToInt32 before the dictionary lookup, so
                    // a non-integer value throws.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName2ParamName), out paramMPName))
                    {
                        result = Convert.ToInt32(paramMPName.paramValue);

                        if (PUMP_CmpLst_Dictionary.TryGetValue(result, out resultCL))
                        {
                            return resultCL;
                        }
                    }

                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Third mobile phase selection for pump B. Nothing here provides a fourth slot for pump B.
        /// </summary>
        public PUMP_CMPLIST? PumpBMobilePhaseName3
        {
            get
            {
                if (!this.BlendModeB)
                {
                    return null;
                }

                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    int? result = null;

                    PUMP_CMPLIST resultCL = PUMP_CMPLIST.UNKNOWN;


                    LSSParameterValue paramMPName;

                    // Reads the slot-3 key for pump B. The result is null, UNKNOWN or the mapped
                    // PUMP_CMPLIST value, following the same rules as pump A's slots.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBMobilePhaseName3ParamName), out paramMPName))
                    {
                        result = Convert.ToInt32(paramMPName.paramValue);

                        if (PUMP_CmpLst_Dictionary.TryGetValue(result, out resultCL))
                        {
                            return resultCL;
                        }
                    }

                    // The device supports the setting, so the answer is UNKNOWN rather than null
                    // when no mapping is found.
                    return PUMP_CMPLIST.UNKNOWN;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
    }
}
