/*
 * Exposes compressibility values for pumps B, C and D and builds the lookup tables used to
 * interpret raw pump parameters. Each getter checks the pump's device ID against
 * PUMP_CompressiblePumpList before it reads a METHODSTREAM entry from PumpA_ParamDictionary, so
 * both collections must exist before any getter runs. The constructor creates them, along with the
 * tables that turn numeric codes into PUMP_MODE, PUMP_SV and PUMP_CMPLIST values and map solvents
 * to preset compressibilities. It also fills the 40-series and per-device invalid-item tables.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// LC用のPump情報を保持するクラスです
    /// </summary>
    public partial class LCPumpParam : LSSParamData
    {
        /// <summary>
        /// PumpBの圧縮率の取得を行います(4B Ser. 40用)
        /// </summary>
        public float? PumpBCompressibility4BSer40
        {
            // Returns null unless pump B's device ID is in the compressible list and the pump-A
            // dictionary holds the 4B Ser. 40 key. Because && short-circuits, the dictionary is
            // not read for a pump outside the list.
            get
            {
                // Stays null on both failure paths, so callers cannot tell an unlisted device from
                // a missing key.
                float? returnValue = null;
                // Receives the matched entry from TryGetValue and is read only when the lookup
                // succeeds.
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpBDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpBCompressibility4BParamName),
                    out tmp))
                {
                    // Convert.ToSingle throws if paramValue cannot be converted, so a malformed
                    // stored value raises an exception instead of yielding null.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                // Reached when the device is not compressible or the key is absent; returnValue is
                // still null here.
                return returnValue;
            }
        }

        /// <summary>
        /// PumpCの圧縮率の取得を行います(1B Ser. 40用)
        /// </summary>
        public float? PumpCCompressibility1BSer40
        {
            // Same gate-then-lookup pattern as the pump B getter, but gated on PumpCDeviceID. The
            // value is still read from PumpA_ParamDictionary, keyed by the 1B parameter name.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpCCompressibility1BParamName),
                    out tmp))
                {
                    // Only a value that passed both the device check and the key lookup reaches
                    // this conversion.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// PumpCの圧縮率の取得を行います(2B Ser. 40用)
        /// </summary>
        public float? PumpCCompressibility2BSer40
        {
            // For pump C with the 2B parameter name. It returns null when PumpCDeviceID is not in
            // PUMP_CompressiblePumpList, even if the key is stored.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpCCompressibility2BParamName),
                    out tmp))
                {
                    // Converts the stored parameter to float; a failed conversion propagates as an
                    // exception.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// PumpCの圧縮率の取得を行います(3B Ser. 40用)
        /// </summary>
        public float? PumpCCompressibility3BSer40
        {
            // For pump C with the 3B parameter name. The key is built from METHODSTREAM plus that
            // name, so a value stored under another stream is not found.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpCCompressibility3BParamName),
                    out tmp))
                {
                    // Returns immediately; the final return below serves only the null case.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// PumpCの圧縮率の取得を行います(4B Ser. 40用)
        /// </summary>
        public float? PumpCCompressibility4BSer40
        {
            // For pump C with the 4B parameter name. Example: PumpCDeviceID = LC40BXS is not in
            // the compressible list, so the result is null whatever the dictionary holds.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpCDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpCCompressibility4BParamName),
                    out tmp))
                {
                    // Converts the stored parameter to float; a failed conversion propagates as an
                    // exception.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// PumpDの圧縮率の取得を行います(1B Ser. 40用)
        /// </summary>
        public float? PumpDCompressibility1BSer40
        {
            // Pump D getter for the 1B parameter name. It is gated on PumpDDeviceID and looked up
            // in PumpA_ParamDictionary like the others.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpDCompressibility1BParamName),
                    out tmp))
                {
                    // Converts the stored parameter to float; a failed conversion propagates as an
                    // exception.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// PumpDの圧縮率の取得を行います(2B Ser. 40用)
        /// </summary>
        public float? PumpDCompressibility2BSer40
        {
            // Pump D getter for the 2B parameter name. A device ID such as LC40D, which is in the
            // compressible list, passes the gate, and the result then depends only on the key
            // being present.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpDCompressibility2BParamName),
                    out tmp))
                {
                    // Converts the stored parameter to float; a failed conversion propagates as an
                    // exception.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// PumpDの圧縮率の取得を行います(3B Ser. 40用)
        /// </summary>
        public float? PumpDCompressibility3BSer40
        {
            // Pump D getter for the 3B parameter name. It returns null when either condition
            // fails.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpDCompressibility3BParamName),
                    out tmp))
                {
                    // Converts the stored parameter to float; a failed conversion propagates as an
                    // exception.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// PumpDの圧縮率の取得を行います(4B Ser. 40用)
        /// </summary>
        public float? PumpDCompressibility4BSer40
        {
            // Pump D getter for the 4B parameter name, following the same gate, lookup and
            // conversion order as the other getters.
            get
            {
                float? returnValue = null;
                LSSParameterValue tmp;
                if (PUMP_CompressiblePumpList.Contains(PumpDDeviceID) &&
                    PumpA_ParamDictionary.TryGetValue(
                    new LSSParameterKey(METHODSTREAM, _PumpDCompressibility4BParamName),
                    out tmp))
                {
                    // Converts the stored parameter to float; a failed conversion propagates as an
                    // exception.
                    returnValue = Convert.ToSingle(tmp.paramValue);
                    return returnValue;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Blendingバルブが使用できる機器リスト
        /// </summary>
        private List<LC_DeviceID_Valve> _capableOfBlendingValve = new List<LC_DeviceID_Valve>();


        /// <summary>
        ///  コンストラクタです
        /// </summary>
        internal LCPumpParam() : base()
        {
            // These collections must be created before any getter is called: a null
            // PUMP_CompressiblePumpList or PumpA_ParamDictionary would make Contains or
            // TryGetValue throw NullReferenceException.
            PumpA_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            PumpB_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            PumpC_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            PumpD_ParamDictionary = new Dictionary<LSSParameterKey, LSSParameterValue>();
            InvalidItem_Device_Dictionary = new Dictionary<LC_DeviceID_Pump, List<string>>();
            PUMP_CompressiblePumpList = new List<LC_DeviceID_Pump>();
            PUMP_40Series = new List<LC_DeviceID_Pump>();

            //Blendingバルブが使用できる機器
            _capableOfBlendingValve.Add(LC_DeviceID_Valve.FCV10AL);
            // The field initializer has already created the list before this body runs. Each new
            // instance therefore holds these four valve IDs once.
            _capableOfBlendingValve.Add(LC_DeviceID_Valve.FCV10ALvp);
            _capableOfBlendingValve.Add(LC_DeviceID_Valve.FCV20A_BUILTIN);
            _capableOfBlendingValve.Add(LC_DeviceID_Valve.FCV200AL);

            // This single list instance is shared by the eight 40-series pump keys below, so
            // adding to or removing from it through one key changes the entry for all eight.
            List<String> valveList = new List<string>();
            //バルブ2用リスト
            valveList.Add(SOLENOIDVALVEA);
            valveList.Add(SOLENOIDVALVEB);
            valveList.Add(SOLENOIDVALVENAME);
            // Dictionary.Add throws ArgumentException on a duplicate key, so each pump ID may
            // appear only once in this table.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40BX3, valveList);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40BXR, valveList);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40BXS, valveList);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40D, valveList);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40DX3, valveList);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40DXR, valveList);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40DXS, valveList);
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC40PSF, valveList);
            // From here on, each pump gets its own new empty list, so its invalid-item entry holds
            // no names and does not share state with any other pump.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC6AD, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC8A, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC20ADXR, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC10AD, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LCID_LC15C, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC30AD, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC10AS, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC10AT, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC10Ai, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC10ADvp, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC20AP, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC10ATvp, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC20AD, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC20AT, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC20AB, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC2010_PUMP, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LCID_LC16, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LCID_LC30ADSF, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC20AR, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LCID_LC20Ai, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LCID_LC16P, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC2040_PUMP, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC2030_PUMP, new List<string>());
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.LC10ADsp, new List<string>());
            // Pumps absent from this table, such as LC40DXSi and LC40i, have no entry at all,
            // which differs from having an empty list.
            InvalidItem_Device_Dictionary.Add(LC_DeviceID_Pump.PRR10Avp, new List<string>());

            // ポンプ動作モード
            PUMP_MODE_Dictionary = new Dictionary<int?, PUMP_MODE>();
            // Maps the integer mode code 0–4 to PUMP_MODE. The key type is int?, but a null key
            // would make Add throw, so only these five codes are present.
            PUMP_MODE_Dictionary.Add(0, PUMP_MODE.ISOCRATIC_FLOW);
            PUMP_MODE_Dictionary.Add(1, PUMP_MODE.BINARY_GRADIENT);
            PUMP_MODE_Dictionary.Add(2, PUMP_MODE.TERNARY_GRADIENT);
            PUMP_MODE_Dictionary.Add(3, PUMP_MODE.LOW_PRESSURE_GRADIENT);
            PUMP_MODE_Dictionary.Add(4, PUMP_MODE.BINARY_GRADIENT_X_2);

            //シリンジバルブの開閉状態
            //FCV-11ALUnit1
            PUMP_SV_FCV_11AL_Dictionary = new Dictionary<float?, PUMP_SV>();
            // In this table each key lists which of digits 1, 2, 3 are set, and a set digit turns
            // that position from A to B. For example, 13 has digits 1 and 3, giving POS_BAB, and 0
            // gives POS_AAA.
            PUMP_SV_FCV_11AL_Dictionary.Add(0, PUMP_SV.POS_AAA);
            PUMP_SV_FCV_11AL_Dictionary.Add(3, PUMP_SV.POS_AAB);
            PUMP_SV_FCV_11AL_Dictionary.Add(2, PUMP_SV.POS_ABA);
            PUMP_SV_FCV_11AL_Dictionary.Add(23, PUMP_SV.POS_ABB);
            PUMP_SV_FCV_11AL_Dictionary.Add(1, PUMP_SV.POS_BAA);
            PUMP_SV_FCV_11AL_Dictionary.Add(13, PUMP_SV.POS_BAB);
            PUMP_SV_FCV_11AL_Dictionary.Add(12, PUMP_SV.POS_BBA);
            PUMP_SV_FCV_11AL_Dictionary.Add(123, PUMP_SV.POS_BBB);
            //FCV-11ALUnit2
            PUMP_SV_FCV_11ALUnit2_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Uses the same digit-set keys as the first unit, with 1/2 in place of A/B. For
            // example, 23 gives POS_122 and 123 gives POS_222.
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(0, PUMP_SV.POS_111);
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(3, PUMP_SV.POS_112);
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(2, PUMP_SV.POS_121);
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(23, PUMP_SV.POS_122);
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(1, PUMP_SV.POS_211);
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(13, PUMP_SV.POS_212);
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(12, PUMP_SV.POS_221);
            PUMP_SV_FCV_11ALUnit2_Dictionary.Add(123, PUMP_SV.POS_222);
            //FCV-10AL
            PUMP_SV_FCV_10AL_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Keys start at 1 with no entry for 0, so a code of 0 has no position in this table.
            PUMP_SV_FCV_10AL_Dictionary.Add(1, PUMP_SV.POS_A);
            PUMP_SV_FCV_10AL_Dictionary.Add(2, PUMP_SV.POS_B);
            PUMP_SV_FCV_10AL_Dictionary.Add(3, PUMP_SV.POS_C);
            PUMP_SV_FCV_10AL_Dictionary.Add(4, PUMP_SV.POS_D);
            //FCV-10ALvp
            PUMP_SV_FCV_10ALvp_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Identical keys and positions to the FCV-10AL table, but built as a separate
            // dictionary instance.
            PUMP_SV_FCV_10ALvp_Dictionary.Add(1, PUMP_SV.POS_A);
            PUMP_SV_FCV_10ALvp_Dictionary.Add(2, PUMP_SV.POS_B);
            PUMP_SV_FCV_10ALvp_Dictionary.Add(3, PUMP_SV.POS_C);
            PUMP_SV_FCV_10ALvp_Dictionary.Add(4, PUMP_SV.POS_D);
            //FCV-15AL
            PUMP_SV_FCV_15AL_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Here digit 2 has no effect: 0 and 2 both give POS_A. Digit 1 selects B and digit 3
            // adds the ON state, so 23 gives POS_AON and 13 gives POS_BON.
            PUMP_SV_FCV_15AL_Dictionary.Add(0, PUMP_SV.POS_A);
            PUMP_SV_FCV_15AL_Dictionary.Add(1, PUMP_SV.POS_B);
            PUMP_SV_FCV_15AL_Dictionary.Add(3, PUMP_SV.POS_AON);
            PUMP_SV_FCV_15AL_Dictionary.Add(13, PUMP_SV.POS_BON);
            PUMP_SV_FCV_15AL_Dictionary.Add(2, PUMP_SV.POS_A);
            PUMP_SV_FCV_15AL_Dictionary.Add(12, PUMP_SV.POS_B);
            PUMP_SV_FCV_15AL_Dictionary.Add(23, PUMP_SV.POS_AON);
            PUMP_SV_FCV_15AL_Dictionary.Add(123, PUMP_SV.POS_BON);
            //FCV-11ALS
            PUMP_SV_FCV_11ALS_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Only digit 1 matters in this table: every key containing 1 (1, 12, 13, 123) gives
            // POS_B, and the rest give POS_A. For example, 23 gives POS_A.
            PUMP_SV_FCV_11ALS_Dictionary.Add(0, PUMP_SV.POS_A);
            PUMP_SV_FCV_11ALS_Dictionary.Add(1, PUMP_SV.POS_B);
            PUMP_SV_FCV_11ALS_Dictionary.Add(2, PUMP_SV.POS_A);
            PUMP_SV_FCV_11ALS_Dictionary.Add(12, PUMP_SV.POS_B);
            PUMP_SV_FCV_11ALS_Dictionary.Add(3, PUMP_SV.POS_A);
            PUMP_SV_FCV_11ALS_Dictionary.Add(13, PUMP_SV.POS_B);
            PUMP_SV_FCV_11ALS_Dictionary.Add(23, PUMP_SV.POS_A);
            PUMP_SV_FCV_11ALS_Dictionary.Add(123, PUMP_SV.POS_B);
            //FCV-11ALS(Unit2)
            PUMP_SV_FCV_11ALSUnit2_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Follows the same rule as the FCV-11ALS table with POS_1/POS_2 in place of A/B, so 13
            // gives POS_2 and 3 gives POS_1.
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(0, PUMP_SV.POS_1);
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(1, PUMP_SV.POS_2);
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(2, PUMP_SV.POS_1);
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(12, PUMP_SV.POS_2);
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(3, PUMP_SV.POS_1);
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(13, PUMP_SV.POS_2);
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(23, PUMP_SV.POS_1);
            PUMP_SV_FCV_11ALSUnit2_Dictionary.Add(123, PUMP_SV.POS_2);
            //FCV-7AL
            PUMP_SV_FCV_7AL_Dictionary = new Dictionary<float?, PUMP_SV>();
            // A two-position table where each code maps to the position with the same number.
            PUMP_SV_FCV_7AL_Dictionary.Add(0, PUMP_SV.POS_0);
            PUMP_SV_FCV_7AL_Dictionary.Add(1, PUMP_SV.POS_1);
            //FCV-130AL
            PUMP_SV_FCV_130AL_Dictionary = new Dictionary<float?, PUMP_SV>();
            // A three-position table with the same numbering as the codes 0–2.
            PUMP_SV_FCV_130AL_Dictionary.Add(0, PUMP_SV.POS_0);
            PUMP_SV_FCV_130AL_Dictionary.Add(1, PUMP_SV.POS_1);
            PUMP_SV_FCV_130AL_Dictionary.Add(2, PUMP_SV.POS_2);
            //FCV-230AL
            PUMP_SV_FCV_230AL_Dictionary = new Dictionary<float?, PUMP_SV>();
            // A four-position table with the same numbering as the codes 0–3.
            PUMP_SV_FCV_230AL_Dictionary.Add(0, PUMP_SV.POS_0);
            PUMP_SV_FCV_230AL_Dictionary.Add(1, PUMP_SV.POS_1);
            PUMP_SV_FCV_230AL_Dictionary.Add(2, PUMP_SV.POS_2);
            PUMP_SV_FCV_230AL_Dictionary.Add(3, PUMP_SV.POS_3);
            //FCV-230AL2
            PUMP_SV_FCV_230AL2_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Holds only two positions, 0 and 1, unlike the four-position FCV-230AL table.
            PUMP_SV_FCV_230AL2_Dictionary.Add(0, PUMP_SV.POS_0);
            PUMP_SV_FCV_230AL2_Dictionary.Add(1, PUMP_SV.POS_1);
            //LPGE-Unit
            PUMP_SV_LPGEUnit_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Code 0 maps to PUMP_SV.NON, and 1–4 map to A–D, unlike the FCV-10AL table, which has
            // no 0.
            PUMP_SV_LPGEUnit_Dictionary.Add(0, PUMP_SV.NON);
            PUMP_SV_LPGEUnit_Dictionary.Add(1, PUMP_SV.POS_A);
            PUMP_SV_LPGEUnit_Dictionary.Add(2, PUMP_SV.POS_B);
            PUMP_SV_LPGEUnit_Dictionary.Add(3, PUMP_SV.POS_C);
            PUMP_SV_LPGEUnit_Dictionary.Add(4, PUMP_SV.POS_D);
            //SW-Valve
            PUMP_SV_SWITCHINGVALVE_Dictionary = new Dictionary<float?, PUMP_SV>();
            // A two-position switching valve: 0 gives A and 1 gives B.
            PUMP_SV_SWITCHINGVALVE_Dictionary.Add(0, PUMP_SV.POS_A);
            PUMP_SV_SWITCHINGVALVE_Dictionary.Add(1, PUMP_SV.POS_B);
            //FCV-11ALvp
            PUMP_SV_FCV_11ALvp_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Codes 1–4 map to A–D with no entry for 0.
            PUMP_SV_FCV_11ALvp_Dictionary.Add(1, PUMP_SV.POS_A);
            PUMP_SV_FCV_11ALvp_Dictionary.Add(2, PUMP_SV.POS_B);
            PUMP_SV_FCV_11ALvp_Dictionary.Add(3, PUMP_SV.POS_C);
            PUMP_SV_FCV_11ALvp_Dictionary.Add(4, PUMP_SV.POS_D);
            //FCV-200AL
            PUMP_SV_FCV_200AL_Dictionary = new Dictionary<float?, PUMP_SV>();
            // Uses the same 1–4 to A–D layout as the FCV-11ALvp table.
            PUMP_SV_FCV_200AL_Dictionary.Add(1, PUMP_SV.POS_A);
            PUMP_SV_FCV_200AL_Dictionary.Add(2, PUMP_SV.POS_B);
            PUMP_SV_FCV_200AL_Dictionary.Add(3, PUMP_SV.POS_C);
            PUMP_SV_FCV_200AL_Dictionary.Add(4, PUMP_SV.POS_D);

            //ポンプ圧縮PumpCMPLIST
            PUMP_CmpLst_Dictionary = new Dictionary<int?, PUMP_CMPLIST>();
            // First step of a two-step lookup: a solvent code maps to PUMP_CMPLIST, which
            // PUMP_Compressibility_Dictionary then maps to a preset value.
            PUMP_CmpLst_Dictionary.Add(0, PUMP_CMPLIST.USERDEFINED);
            PUMP_CmpLst_Dictionary.Add(1, PUMP_CMPLIST.WATER);
            PUMP_CmpLst_Dictionary.Add(2, PUMP_CMPLIST.ACETONITRILE);
            PUMP_CmpLst_Dictionary.Add(3, PUMP_CMPLIST.METHANOL);
            PUMP_CmpLst_Dictionary.Add(4, PUMP_CMPLIST.HEXANE);

            //ポンプ圧縮率Dictionary
            PUMP_Compressibility_Dictionary = new Dictionary<PUMP_CMPLIST, float?>();
            // USERDEFINED maps to null because it has no preset. Example: code 2 maps to
            // ACETONITRILE, which maps to 1.2f, while code 0 maps to USERDEFINED, which maps to
            // null.
            PUMP_Compressibility_Dictionary.Add(PUMP_CMPLIST.USERDEFINED, null);
            // Convert.ToSingle narrows each double literal to float, so a preset equals the
            // literal only to float precision.
            PUMP_Compressibility_Dictionary.Add(PUMP_CMPLIST.WATER, Convert.ToSingle(0.45));
            PUMP_Compressibility_Dictionary.Add(PUMP_CMPLIST.ACETONITRILE, Convert.ToSingle(1.2));
            PUMP_Compressibility_Dictionary.Add(PUMP_CMPLIST.METHANOL, Convert.ToSingle(1.25));
            PUMP_Compressibility_Dictionary.Add(PUMP_CMPLIST.HEXANE, Convert.ToSingle(1.6));

            //圧縮率の「ｶｽﾀﾑ」の設定が存在するポンプ
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LCID_LC20Ai);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC30AD);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC20AP);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC20AR);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC40D);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC40DXR);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC40BXR);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC40DXS);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC40DX3);
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC40BX3);
            // LC40DXSi appears in this list and in PUMP_40Series but has no
            // InvalidItem_Device_Dictionary entry.
            PUMP_CompressiblePumpList.Add(LC_DeviceID_Pump.LC40DXSi);

            //Ser.40に該当するポンプ
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40BX3);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40BXR);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40BXS);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40D);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40DX3);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40DXR);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40DXS);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40PSF);
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40DXSi);
            // LC40i is in this list only; it appears in neither the compressible list nor the
            // invalid-item table.
            PUMP_40Series.Add(LC_DeviceID_Pump.LC40i);

            // 圧力単位の初期化
            PressUnit = SCL_PUNIT.KGF_CM2;
        }
    }
}
