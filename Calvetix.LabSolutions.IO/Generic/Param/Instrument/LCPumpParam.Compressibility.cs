/*
 * Resolves compressibility coefficients for pumps A to D as nullable floats, where null means no
 * coefficient applies or none was found. Every getter first requires the pump's device ID to be in
 * PUMP_CompressiblePumpList. The plain getters choose a source from the pump's mobile phase name:
 * a user-defined phase reads the stored method parameter, and any other phase looks its
 * coefficient up in PUMP_Compressibility_Dictionary. Coefficients 2 to 4 of the plain getters also
 * require that pump's blend mode. The Ser40 and BSer40 getters skip the phase and blend checks and
 * read the stored parameter directly, and Ser40 slots 2 to 4 return null for 40-series pumps whose
 * solenoid valve is not named "LPGE Unit"; all stored parameters come from PumpA_ParamDictionary
 * under a key of METHODSTREAM plus a per-slot parameter name.
 */
using System;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    public partial class LCPumpParam : LSSParamData
    {

        /// <summary>
        /// ポンプA 物性値係数2　（注入器用）
        /// </summary>
        public float? PumpACompressibility2
        {
            // Slot 2 of pump A only has a value while BlendModeA is on, so with blending off this
            // returns null even if a user-defined coefficient is stored. Example: a compressible
            // pump A in blend mode with a named phase returns that phase's entry from
            // PUMP_Compressibility_Dictionary, while the same pump with BlendModeA false returns
            // null.
            get
            {
                // Stays null on every path that does not return early, so the final return reports
                // that no coefficient was found.
                float? value = null;
                // A device ID that is not in the compressible list skips every lookup, whatever
                // the phase or blend settings are.
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (this.BlendModeA)
                    {
                        // The phase name is read once into a local, so the USERDEFINED comparison
                        // and the table lookup both use the same value.
                        var pumpAMobilePhaseName2 = this.PumpAMobilePhaseName2;
                        // A USERDEFINED phase takes its coefficient from the stored method
                        // parameters instead of from the phase table.
                        if (pumpAMobilePhaseName2 == PUMP_CMPLIST.USERDEFINED)
                        {
                            // If the parameter is absent, control falls through to the final
                            // return and yields null; it does not fall back to the phase table.
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility2ParamName), out LSSParameterValue parameterValue))
                            {
                                // Convert.ToSingle turns the stored value into a float; a value it
                                // cannot convert raises an exception from this getter instead of
                                // producing null.
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            // When the phase has no entry, TryGetValue leaves value at its
                            // default, null, so an unknown phase reads as "no coefficient" rather
                            // than zero.
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpAMobilePhaseName2.Value, out value);                            
                            return value;
                        }
                    }                
                }
                
                return value;
            }
        }

        /// <summary>
        /// ポンプA 物性値係数3　（注入器用）
        /// </summary>
        public float? PumpACompressibility3
        {
            // Same resolution as slot 2, driven by PumpAMobilePhaseName3 and
            // _PumpACompressibility3ParamName and still gated by BlendModeA.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (this.BlendModeA)
                    {
                        var pumpAMobilePhaseName3 = this.PumpAMobilePhaseName3;
                        // Only the exact USERDEFINED value takes the stored-parameter path; every
                        // other phase name goes to the table.
                        if (pumpAMobilePhaseName3 == PUMP_CMPLIST.USERDEFINED)
                        {
                            // A missing slot-3 parameter ends in the null return at the bottom of
                            // the getter.
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility3ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            // The out argument overwrites the null set above, with the table entry
                            // or with the default on a miss.
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpAMobilePhaseName3.Value, out value);
                            return value;
                        }
                    }                
                }
               
                return value;
            }
        }

        /// <summary>
        /// ポンプA 物性値係数4　（注入器用）
        /// </summary>
        public float? PumpACompressibility4
        {
            // Slot 4 of pump A, resolved the same way from PumpAMobilePhaseName4 and
            // _PumpACompressibility4ParamName and only when BlendModeA is set.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (this.BlendModeA)
                    {
                        var pumpAMobilePhaseName4 = this.PumpAMobilePhaseName4;
                        if (pumpAMobilePhaseName4 == PUMP_CMPLIST.USERDEFINED)
                        {
                            // This key differs from the slot-2 and slot-3 keys only by its
                            // parameter name.
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility4ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpAMobilePhaseName4.Value, out value);
                            return value;
                        }
                    }                                      
                }
               
                return value;
            }
        }

        /// <summary>
        /// ポンプB 物性値係数
        /// </summary>
        public float? PumpBCompressibility
        {
            // The first coefficient of pump B has no blend-mode gate: any compressible pump B gets
            // a value from its phase name. A user-defined phase reads
            // _PumpBCompressibility1ParamName, the same key that PumpBCompressibility1Ser40 reads.
            get
            {
                float? value = null;
                // Tested against PumpBDeviceID, so pump B's eligibility is independent of pump
                // A's.
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    var pumpBMobilePhaseName = this.PumpBMobilePhaseName;
                    if (pumpBMobilePhaseName == PUMP_CMPLIST.USERDEFINED)
                    {
                        // Pump B's stored parameter is also looked up in PumpA_ParamDictionary;
                        // the pumps are told apart only by the parameter name in the key.
                        if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility1ParamName), out LSSParameterValue parameterValue))
                        {
                            return Convert.ToSingle(parameterValue.paramValue);
                        }
                    }
                    else
                    {
                        // A phase missing from the table yields null through the out argument.
                        PUMP_Compressibility_Dictionary.TryGetValue(pumpBMobilePhaseName.Value, out value);
                        return value;
                    }
                }
                
               
                return value;
            }
        }

        /// <summary>
        /// ポンプB 物性値係数2
        /// </summary>
        public float? PumpBCompressibility2
        {
            // Slot 2 of pump B follows the pump A pattern with BlendModeB as its gate, so a pump B
            // with blending off returns null here.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (this.BlendModeB)
                    {
                        var pumpBMobilePhaseName2 = this.PumpBMobilePhaseName2;
                        // USERDEFINED routes to the stored _PumpBCompressibility2ParamName value;
                        // any other phase routes to the table.
                        if (pumpBMobilePhaseName2 == PUMP_CMPLIST.USERDEFINED)
                        {
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility2ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpBMobilePhaseName2.Value, out value);
                            return value;
                        }
                    }                
                }               
               
                return value;
            }
        }

        /// <summary>
        /// ポンプB 物性値係数3
        /// </summary>
        public float? PumpBCompressibility3
        {
            // Slot 3 of pump B, resolved from PumpBMobilePhaseName3 and gated by BlendModeB.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (this.BlendModeB)
                    {
                        var pumpBMobilePhaseName3 = this.PumpBMobilePhaseName3;
                        if (pumpBMobilePhaseName3 == PUMP_CMPLIST.USERDEFINED)
                        {
                            // With a user-defined phase and no stored value, the result is null,
                            // not the table entry.
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility3ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpBMobilePhaseName3.Value, out value);
                            return value;
                        }
                    }               
                }
                
               
                return value;
            }
        }

        /// <summary>
        /// ポンプB 物性値係数4
        /// </summary>
        public float? PumpBCompressibility4
        {
            // Slot 4 of pump B, resolved from PumpBMobilePhaseName4 and gated by BlendModeB.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (this.BlendModeB)
                    {
                        var pumpBMobilePhaseName4 = this.PumpBMobilePhaseName4;
                        if (pumpBMobilePhaseName4 == PUMP_CMPLIST.USERDEFINED)
                        {
                            // Conversion errors from the stored value surface as exceptions from
                            // this getter.
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility4ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpBMobilePhaseName4.Value, out value);
                            return value;
                        }
                    }                
                }
               
                return value;
            }
        }

        /// <summary>
        /// ポンプC 物性値係数
        /// </summary>
        public float? PumpCCompressibility
        {
            // The first coefficient of pump C, like pump B's, needs only a compressible device and
            // no blend mode; its user-defined key is shared with PumpCCompressibility1Ser40.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    var pumpCMobilePhaseName = this.PumpCMobilePhaseName;
                    if (pumpCMobilePhaseName == PUMP_CMPLIST.USERDEFINED)
                    {
                        // A compressible pump C with a user-defined phase but no stored value
                        // returns null.
                        if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility1ParamName), out LSSParameterValue parameterValue))
                        {
                            return Convert.ToSingle(parameterValue.paramValue);
                        }
                    }
                    else
                    {
                        PUMP_Compressibility_Dictionary.TryGetValue(pumpCMobilePhaseName.Value, out value);
                        return value;
                    }
                }
                
               
                return value;
            }
        }

        /// <summary>
        /// ポンプC 物性値係数2
        /// </summary>
        public float? PumpCCompressibility2
        {
            // Slot 2 of pump C, gated by BlendModeC and resolved from PumpCMobilePhaseName2.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    if (this.BlendModeC)
                    {
                        var pumpCMobilePhaseName2 = this.PumpCMobilePhaseName2;
                        if (pumpCMobilePhaseName2 == PUMP_CMPLIST.USERDEFINED)
                        {
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility2ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpCMobilePhaseName2.Value, out value);
                            return value;
                        }
                    }                
                }
               
                return value;
            }
        }

        /// <summary>
        /// ポンプC 物性値係数3
        /// </summary>
        public float? PumpCCompressibility3
        {
            // Slot 3 of pump C, gated by BlendModeC and resolved from PumpCMobilePhaseName3.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    if (this.BlendModeC)
                    {
                        var pumpCMobilePhaseName3 = this.PumpCMobilePhaseName3;
                        if (pumpCMobilePhaseName3 == PUMP_CMPLIST.USERDEFINED)
                        {
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility3ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            // The table is shared by all pumps and slots, so the same phase name
                            // yields the same coefficient wherever it is used.
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpCMobilePhaseName3.Value, out value);
                            return value;
                        }
                    }                
                }
                
               
                return value;
            }
        }

        /// <summary>
        /// ポンプC 物性値係数4
        /// </summary>
        public float? PumpCCompressibility4
        {
            // Slot 4 of pump C, gated by BlendModeC and resolved from PumpCMobilePhaseName4.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    if (this.BlendModeC)
                    {
                        var pumpCMobilePhaseName4 = this.PumpCMobilePhaseName4;
                        if (pumpCMobilePhaseName4 == PUMP_CMPLIST.USERDEFINED)
                        {
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility4ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpCMobilePhaseName4.Value, out value);
                            return value;
                        }
                    }                
                }
               
                return value;
            }
        }

        /// <summary>
        /// ポンプD 物性値係数
        /// </summary>
        public float? PumpDCompressibility
        {
            // The first coefficient of pump D has no blend gate; a compressible pump D always
            // resolves it from PumpDMobilePhaseName.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    var pumpDMobilePhaseName = this.PumpDMobilePhaseName;
                    if (pumpDMobilePhaseName == PUMP_CMPLIST.USERDEFINED)
                    {
                        // The user-defined key _PumpDCompressibility1ParamName is the same one
                        // that PumpDCompressibility1Ser40 reads.
                        if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility1ParamName), out LSSParameterValue parameterValue))
                        {
                            return Convert.ToSingle(parameterValue.paramValue);
                        }
                    }
                    else
                    {
                        PUMP_Compressibility_Dictionary.TryGetValue(pumpDMobilePhaseName.Value, out value);
                        return value;
                    }
                }
                
               
                return value;
            }
        }

        /// <summary>
        /// ポンプD 物性値係数2
        /// </summary>
        public float? PumpDCompressibility2
        {
            // Slot 2 of pump D, gated by BlendModeD and resolved from PumpDMobilePhaseName2.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    if (this.BlendModeD)
                    {
                        var pumpDMobilePhaseName2 = this.PumpDMobilePhaseName2;
                        if (pumpDMobilePhaseName2 == PUMP_CMPLIST.USERDEFINED)
                        {
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility2ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpDMobilePhaseName2.Value, out value);
                            return value;
                        }
                    }                
                }
                
               
                return value;
            }
        }

        /// <summary>
        /// ポンプD 物性値係数3
        /// </summary>
        public float? PumpDCompressibility3
        {
            // Slot 3 of pump D, gated by BlendModeD and resolved from PumpDMobilePhaseName3.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    if (this.BlendModeD)
                    {
                        var pumpDMobilePhaseName3 = this.PumpDMobilePhaseName3;
                        if (pumpDMobilePhaseName3 == PUMP_CMPLIST.USERDEFINED)
                        {
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility3ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpDMobilePhaseName3.Value, out value);
                            return value;
                        }
                    }                
                }
                
               
                return value;
            }
        }

        /// <summary>
        /// ポンプD 物性値係数4
        /// </summary>
        public float? PumpDCompressibility4
        {
            // Slot 4 of pump D, gated by BlendModeD and resolved from PumpDMobilePhaseName4.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    if (this.BlendModeD)
                    {
                        var pumpDMobilePhaseName4 = this.PumpDMobilePhaseName4;
                        if (pumpDMobilePhaseName4 == PUMP_CMPLIST.USERDEFINED)
                        {
                            if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility4ParamName), out LSSParameterValue parameterValue))
                            {
                                return Convert.ToSingle(parameterValue.paramValue);
                            }
                        }
                        else
                        {
                            PUMP_Compressibility_Dictionary.TryGetValue(pumpDMobilePhaseName4.Value, out value);
                            return value;
                        }
                    }                
                }
                
               
                return value;
            }
        }
        /// <summary>
        ///  お客様の都合でled40シリーズでuserdefinedが物性値の場合LpgeunitがUserに変わった場合もcompressibility不明としないように設定項目をシリーズではない場合も記載しておく物性値係数その１　40シリーズ
        /// </summary>
        public float? PumpACompressibility1Ser40
        {
            // Reads slot 1 of pump A straight from the stored parameters, with no phase or blend
            // check. Unlike the slot 2 to 4 Ser40 getters it also has no solenoid-valve check, so
            // a 40-series pump gets its stored slot-1 value whatever its valve is named.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility1ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    // Compressible pump but no stored parameter: null.
                    return null;
                }
                else
                {
                    // A pump outside the compressible list never reports a coefficient.
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseA系統の物性値高圧時　40シリーズ
        /// </summary>
        public float? PumpACompressibility2Ser40
        {
            // Returns the stored slot-2 coefficient of pump A unless pump A is a 40-series device
            // whose solenoid valve is not named "LPGE Unit". Example: a 40-series pump with
            // SolenoidValveAName "LPGE Unit" reads the parameter; the same pump with any other
            // valve name, including null, returns null; a compressible pump outside PUMP_40Series
            // skips the valve check and reads the parameter.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    // The valve test is exact, case-sensitive string equality, so "LPGE unit" or a
                    // name with extra spaces counts as a different valve and gives null.
                    if (PUMP_40Series.Contains(PumpADeviceID) && this.SolenoidValveAName != "LPGE Unit") { return null; }
                    // Reached for non-40-series pumps with any valve, and for 40-series pumps only
                    // with the "LPGE Unit" valve.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility2ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseA系統の物性値低圧時　40シリーズ
        /// </summary>
        public float? PumpACompressibility3Ser40
        {
            // Slot 3 of pump A under the same 40-series valve rule as slot 2, reading
            // _PumpACompressibility3ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    // Both conditions must hold to return null early; a 40-series pump with the
                    // LPGE Unit valve continues to the lookup.
                    if (PUMP_40Series.Contains(PumpADeviceID) && this.SolenoidValveAName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility3ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseA系統の物性値圧縮パージ時　40シリーズ
        /// </summary>
        public float? PumpACompressibility4Ser40
        {
            // Slot 4 of pump A under the same 40-series valve rule, reading
            // _PumpACompressibility4ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (PUMP_40Series.Contains(PumpADeviceID) && this.SolenoidValveAName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility4ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseB系統の物性値その１　40シリーズ
        /// </summary>
        public float? PumpBCompressibility1Ser40
        {
            // Slot 1 of pump B read directly from the stored parameters, with no series, valve,
            // phase or blend check.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    // The same key as the user-defined path of PumpBCompressibility, but read here
                    // regardless of pump B's phase.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility1ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseB系統の物性値高圧時　40シリーズ
        /// </summary>
        public float? PumpBCompressibility2Ser40
        {
            // Slot 2 of pump B; a 40-series pump B returns null unless SolenoidValveBName is
            // exactly "LPGE Unit".
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    // Uses pump B's own device ID and valve name, so pump A's valve has no effect
                    // here.
                    if (PUMP_40Series.Contains(PumpBDeviceID) && this.SolenoidValveBName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility2ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseB系統の物性値低圧時　40シリーズ
        /// </summary>
        public float? PumpBCompressibility3Ser40
        {
            // Slot 3 of pump B under the same pump B valve rule, reading
            // _PumpBCompressibility3ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (PUMP_40Series.Contains(PumpBDeviceID) && this.SolenoidValveBName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility3ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseB系統の物性値圧縮パージ時　40シリーズ
        /// </summary>
        public float? PumpBCompressibility4Ser40
        {
            // Slot 4 of pump B under the same pump B valve rule, reading
            // _PumpBCompressibility4ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (PUMP_40Series.Contains(PumpBDeviceID) && this.SolenoidValveBName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility4ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        ///  お客様の都合でled40シリーズでuserdefinedが物性値の場合LpgeunitがUserに変わった場合もcompressibility不明としないように設定項目をシリーズではない場合も記載しておく物性値係数その１　40シリーズのpumpC
        /// </summary>
        public float? PumpCCompressibility1Ser40
        {
            // Slot 1 of pump C read directly, with no valve check, so a 40-series pump C still
            // gets its stored value under any valve name.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility1ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseC系統の物性値高圧時　40シリーズ
        /// </summary>
        public float? PumpCCompressibility2Ser40
        {
            // Slot 2 of pump C; a 40-series pump C returns null unless SolenoidValveCName is
            // exactly "LPGE Unit".
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    // A null valve name also differs from "LPGE Unit" and so yields null for a
                    // 40-series pump.
                    if (PUMP_40Series.Contains(PumpCDeviceID) && this.SolenoidValveCName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility2ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseC系統の物性値低圧時　40シリーズ
        /// </summary>
        public float? PumpCCompressibility3Ser40
        {
            // Slot 3 of pump C under the pump C valve rule, reading
            // _PumpCCompressibility3ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    if (PUMP_40Series.Contains(PumpCDeviceID) && this.SolenoidValveCName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility3ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseC系統の物性値圧縮パージ時　40シリーズ
        /// </summary>
        public float? PumpCCompressibility4Ser40
        {
            // Slot 4 of pump C under the pump C valve rule, reading
            // _PumpCCompressibility4ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID))
                {
                    if (PUMP_40Series.Contains(PumpCDeviceID) && this.SolenoidValveCName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpCCompressibility4ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseD系統の物性値その１　40シリーズ
        /// </summary>
        public float? PumpDCompressibility1Ser40
        {
            // Slot 1 of pump D read directly; only the compressible-list check applies.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility1ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseD系統の物性値高圧時　40シリーズ
        /// </summary>
        public float? PumpDCompressibility2Ser40
        {
            // Slot 2 of pump D; a 40-series pump D returns null unless SolenoidValveDName is
            // exactly "LPGE Unit".
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    if (PUMP_40Series.Contains(PumpDDeviceID) && this.SolenoidValveDName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility2ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseD系統の物性値低圧時　40シリーズ
        /// </summary>
        public float? PumpDCompressibility3Ser40
        {
            // Slot 3 of pump D under the pump D valve rule, reading
            // _PumpDCompressibility3ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    if (PUMP_40Series.Contains(PumpDDeviceID) && this.SolenoidValveDName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility3ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// 80pluseD系統の物性値圧縮パージ時　40シリーズ
        /// </summary>
        public float? PumpDCompressibility4Ser40
        {
            // Slot 4 of pump D under the pump D valve rule, reading
            // _PumpDCompressibility4ParamName.
            get
            {
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID))
                {
                    if (PUMP_40Series.Contains(PumpDDeviceID) && this.SolenoidValveDName != "LPGE Unit") { return null; }
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpDCompressibility4ParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 　40シリーズ
        /// </summary>
        public float? PumpACompressibility1BSer40
        {
            // Reads pump A's separate slot-1 B-key parameter, _PumpACompressibility1BParamName.
            // The only gate is the compressible list: no series, valve, phase or blend check
            // applies.
            get
            {
                // Stays null when the pump is not compressible or the parameter is missing, and is
                // returned as is at the end.
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    // The key uses the B-suffixed parameter name, so it never returns the value
                    // read by PumpACompressibility1Ser40 unless both names map to the same stored
                    // entry.
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility1BParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// ポンプA 物性値係数2 X,YシリーズなのでUI上で非表示よなる設定がない。（射出器対応）　40シリーズ
        /// </summary>
        public float? PumpACompressibility2BSer40
        {
            // Pump A slot-2 B-key value, read with only the compressible-list check; unlike
            // PumpACompressibility2Ser40, the solenoid-valve name does not affect it.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility2BParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// ポンプA 物性値係数3　X,YシリーズなのでUI上で非表示よなる設定がない。（射出器対応）　40シリーズ
        /// </summary>
        public float? PumpACompressibility3BSer40
        {
            // Pump A slot-3 B-key value, read with only the compressible-list check.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility3BParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// ポンプA 物性値係数4　X,YシリーズなのでUI上で非表示よなる設定がない。（射出器対応）　40シリーズ
        /// </summary>
        public float? PumpACompressibility4BSer40
        {
            // Pump A slot-4 B-key value, read with only the compressible-list check.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpADeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpACompressibility4BParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// ポンプB 物性値係数　40シリーズ
        /// </summary>
        public float? PumpBCompressibility1BSer40
        {
            // Pump B slot-1 B-key value, gated only by pump B's device ID being in the
            // compressible list.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility1BParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// ポンプB 物性値係数2　X,YシリーズなのでUI上で非表示よなる設定がない。（射出器対応）　40シリーズ
        /// </summary>
        public float? PumpBCompressibility2BSer40
        {
            // Pump B slot-2 B-key value; no valve check, so a 40-series pump B with any valve name
            // still gets the stored value.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility2BParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// ポンプB 物性値係数3　X,YシリーズなのでUI上で非表示よなる設定がない。（射出器対応）　40シリーズ
        /// </summary>
        public float? PumpBCompressibility3BSer40
        {
            // Pump B slot-3 B-key value, read with only the compressible-list check; a missing
            // parameter gives null.
            get
            {
                float? value = null;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID))
                {
                    if (PumpA_ParamDictionary.TryGetValue(new LSSParameterKey(METHODSTREAM, _PumpBCompressibility3BParamName), out LSSParameterValue parameterValue))
                    {
                        return Convert.ToSingle(parameterValue.paramValue);
                    }
                }

                return value;
            }
        }
    }
}
