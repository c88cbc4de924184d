/*
 * Reads the parameter nodes of up to four pumps (A to D) from XML into per-pump dictionaries. It
 * then chooses which parameter names the class reports for flow, concentration, curve, pressure
 * limits, compressibility and mobile phase. SetParamData fills PumpA_ParamDictionary through
 * PumpD_ParamDictionary first and then reads a numeric mode from pump A's dictionary. Modes 0 and
 * 1, or no mode entry, pick names by the Mode property, and any other value clears them. For
 * non-x2 modes, binary-pump flags then swap per-pump flow names for prefixed binary names. A
 * device ID of 0 finally clears that pump's names, so the loading must come before the mode lookup
 * and the device-ID checks must stay last.
 */
using System;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// LC Pump Parameter
    /// </summary>
    public partial class LCPumpParam : LSSParamData
    {
        #region enums

        /// <summary>
        /// Pump compression list name
        /// </summary>
        public enum PUMP_CMPLIST
        {
            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = -1,
            /// <summary>
            /// USERDEFINED takes 0 and the named solvents follow as 1 to 4. An integer outside -1
            /// to 4 cast to this enum gives a value with no name, and Enum.IsDefined reports false
            /// for it.
            /// </summary>
            USERDEFINED = 0,
            WATER = 1,
            ACETONITRILE = 2,
            METHANOL = 3,
            HEXANE = 4
        }

        /// <summary>
        /// LCポンプの数値形式
        /// </summary>
        public enum PUMP_MODE
        {
            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = -1,

            /// <summary>
            /// Isocraticフロー
            /// </summary>
            ISOCRATIC_FLOW = 0,

            /// <summary>
            /// Binaryグラジエント
            /// </summary>
            BINARY_GRADIENT = 1,

            /// <summary>
            /// Ternaryグラジエント
            /// </summary>
            TERNARY_GRADIENT = 2,

            /// <summary>
            /// Low-pressureグラジエント
            /// </summary>
            LOW_PRESSURE_GRADIENT = 3,

            /// <summary>
            /// Binaryグラジエントx2
            /// </summary>
            BINARY_GRADIENT_X_2 = 4,
            // Names the callers use for existing values: one pump mixing through its valves
            GS_GRADIENT = LOW_PRESSURE_GRADIENT
        }

        /// <summary>
        /// LCポンプのsolvent switching 値形式
        /// </summary>
        public enum PUMP_SV
        {
            /// <summary>
            /// unknown, no value
            /// </summary>
            UNKNOWN = -1,

            /// <summary>
            /// NON
            /// </summary>
            NON = 0,

            /// <summary>
            /// POS÷AAA
            /// </summary>
            POS_AAA = 1,

            /// <summary>
            /// POS÷AAB
            /// </summary>
            POS_AAB = 2,

            /// <summary>
            /// POS÷ABA
            /// </summary>
            POS_ABA = 3,

            /// <summary>
            /// POS÷ABB
            /// </summary>
            POS_ABB = 4,

            /// <summary>
            /// POS÷BAA
            /// </summary>
            POS_BAA = 5,

            /// <summary>
            /// POS÷BAB
            /// </summary>
            POS_BAB = 6,

            /// <summary>
            /// POS÷BBA
            /// </summary>
            POS_BBA = 7,

            /// <summary>
            /// POS÷BBB
            /// </summary>
            POS_BBB = 8,

            /// <summary>
            /// POS÷111
            /// </summary>
            POS_111 = 9,

            /// <summary>
            /// POS÷112
            /// </summary>
            POS_112 = 10,

            /// <summary>
            /// POS÷121
            /// </summary>
            POS_121 = 11,

            /// <summary>
            /// POS÷122
            /// </summary>
            POS_122 = 12,

            /// <summary>
            /// POS÷211
            /// </summary>
            POS_211 = 13,

            /// <summary>
            /// POS÷212
            /// </summary>
            POS_212 = 14,

            /// <summary>
            /// POS÷221
            /// </summary>
            POS_221 = 15,

            /// <summary>
            /// POS÷222
            /// </summary>
            POS_222 = 16,
            
            /// <summary>
            /// POS÷＊／A
            /// </summary>
            POS_A = 17,
            /// <summary>
            /// POS÷＊／B
            /// </summary>
            POS_B = 18,
            /// <summary>
            /// POS÷＊／C
            /// </summary>
            POS_C = 19,
            /// <summary>
            /// POS÷＊／D
            /// </summary>
            POS_D = 20,
            /// <summary>
            /// POS÷A／ON
            /// </summary>
            POS_AON = 21,
            /// <summary>
            /// POS÷B／ON
            /// </summary>
            POS_BON = 22,
            /// <summary>
            /// POS÷1
            /// </summary>
            POS_1 = 23,
            /// <summary>
            /// POS÷2
            /// </summary>
            POS_2 = 24,
            /// <summary>
            /// POS÷0
            /// </summary>
            POS_0 = 25,
            /// <summary>
            /// POS÷3
            /// </summary>
            POS_3 = 26
        }
        #endregion


        #region Parameter Set
        /// <summary>
        /// Fills the four pump dictionaries from XML, then sets every parameter-name field the mode
        /// calls for. Any of the four nodes may be null, which skips that pump. streamType is the
        /// first part of each key, so the same ID under two stream types makes two entries. The
        /// mode lookup below always uses METHODSTREAM, not streamType. It therefore finds an entry
        /// only if pump A was loaded under that stream type, in this call or an earlier one,
        /// because nothing here empties the dictionaries.
        /// </summary>
        internal void SetParamData(XmlNode pumpA_Node, XmlNode pumpB_Node, XmlNode pumpC_Node, XmlNode pumpD_Node,string streamType)
        {
            // True when pump A's dictionary holds the method-stream pump-type entry. False sends
            // control down the Mode-based branch even though no mode number was read.
            bool pumpExist;
            // Numeric mode read from pump A, or -1 when no entry was found.
            int mode;

            // Pumps are loaded in order A to D, and each child of a node becomes one entry. A null
            // node leaves that pump's dictionary as it was.
            if (pumpA_Node != null)
            {
                foreach (XmlNode node in pumpA_Node.ChildNodes)
                {
                    // The key is the stream type plus the child's ID attribute, and the value is
                    // whatever GetParamValue makes of the node. A child with no ID attribute
                    // throws NullReferenceException here. So does a non-element child such as a
                    // comment, because its Attributes is null.
                    PumpA_ParamDictionary.Add(new LSSParamData.LSSParameterKey(streamType, node.Attributes["ID"].InnerText), GetParamValue(node));
                }
            }
            if (pumpB_Node != null)
            {
                foreach (XmlNode node in pumpB_Node.ChildNodes)
                {
                    // Same keying as pump A, into pump B's dictionary.
                    PumpB_ParamDictionary.Add(new LSSParamData.LSSParameterKey(streamType, node.Attributes["ID"].InnerText), GetParamValue(node));
                }
            }
            if (pumpC_Node != null)
            {
                foreach (XmlNode node in pumpC_Node.ChildNodes)
                {
                    // Same keying as pump A, into pump C's dictionary.
                    PumpC_ParamDictionary.Add(new LSSParamData.LSSParameterKey(streamType, node.Attributes["ID"].InnerText), GetParamValue(node));
                }
            }
            if (pumpD_Node != null)
            {
                foreach (XmlNode node in pumpD_Node.ChildNodes)
                {
                    // Same keying as pump A, into pump D's dictionary.
                    PumpD_ParamDictionary.Add(new LSSParamData.LSSParameterKey(streamType, node.Attributes["ID"].InnerText), GetParamValue(node));
                }
            }
            // Set to -1 so a missing entry cannot look like mode 0 or 1. The test below handles
            // the missing case through pumpExist instead.
            mode = -1;
            pumpExist = PumpA_ParamDictionary.ContainsKey(new LSSParamData.LSSParameterKey(LSSParamData.METHODSTREAM, LSSParamData.PUMP_PARAMTYPE));
            if (pumpExist == true)
            {
                // The stored value goes through ToString and Int32.Parse, so it must be an integer
                // string. For example, "2" gives mode 2 and sends control to the else branch,
                // while "2.0" throws FormatException.
                mode = Int32.Parse(PumpA_ParamDictionary[new LSSParamData.LSSParameterKey(LSSParamData.METHODSTREAM, LSSParamData.PUMP_PARAMTYPE)].paramValue.ToString());
            }
            
            // Modes 0 and 1, or no pump-type entry, use the names chosen by Mode. Any other
            // number, such as 2 or 5, falls to the else branch, which clears them. This local mode
            // and the Mode property are separate values, and only the property picks the case
            // below.
            if ( mode == 1 || mode == 0 || pumpExist == false  )
            {
                // Prefix for the binary-pump names. It stays empty when Mode matches no case or is
                // BINARY_GRADIENT_X_2.
                string strPrefix = "";
                // Modeがある場合処理を行う
                switch (Mode)
                {
                    // Isocratic: each pump has its own flow name and pressure limits. There is no
                    // total flow, concentration or curve.
                    case PUMP_MODE.ISOCRATIC_FLOW:

                        // A null name means the class has no such parameter in this mode, and
                        // callers see null for it.
                        _TFlowParamName = null;
                        _TFlow3ParamName = null;
                        _AFlowParamName = LCPumpParam.ISO_AFLOW;
                        _BFlowParamName = LCPumpParam.ISO_BFLOW;
                        _CFlowParamName = LCPumpParam.ISO_CFLOW;
                        _DFlowParamName = LCPumpParam.ISO_DFLOW;
                        _BConcParamName = null;
                        _CConcParamName = null;
                        _DConcParamName = null;
                        _BConc3ParamName = null;
                        _BCurveParamName = null;
                        _CCurveParamName = null;
                        _DCurveParamName = null;
                        _BCurve3ParamName = null;
                        _PMaxAParamName = LCPumpParam.ISO_PMAXA;
                        _PMaxBParamName = LCPumpParam.ISO_PMAXB;
                        _PMaxCParamName = LCPumpParam.ISO_PMAXC;
                        _PMaxDParamName = LCPumpParam.ISO_PMAXD;
                        _PMinAParamName = LCPumpParam.ISO_PMINA;
                        _PMinBParamName = LCPumpParam.ISO_PMINB;
                        _PMinCParamName = LCPumpParam.ISO_PMINC;
                        _PMinDParamName = LCPumpParam.ISO_PMIND;
                        strPrefix = "ISO";
                        break;
                    // Binary gradient: total flow plus B concentration and curve. A and B drop
                    // their own flow names and B drops its pressure limits, while C and D keep
                    // separate flow and limits.
                    case PUMP_MODE.BINARY_GRADIENT:

                        _TFlowParamName = LCPumpParam.BGE_TFLOW;
                        _TFlow3ParamName = null;
                        _AFlowParamName = null;
                        _BFlowParamName = null;
                        _CFlowParamName = LCPumpParam.BGE_CFLOW;
                        _DFlowParamName = LCPumpParam.BGE_DFLOW;
                        _BConcParamName = LCPumpParam.BGE_BCONC;
                        _CConcParamName = null;
                        _DConcParamName = null;
                        _BConc3ParamName = null;
                        _BCurveParamName = LCPumpParam.BGE_BCURVE;
                        _CCurveParamName = null;
                        _DCurveParamName = null;
                        _BCurve3ParamName = null;
                        _PMaxAParamName = LCPumpParam.BGE_PMAXA;
                        _PMaxBParamName = null;
                        _PMaxCParamName = LCPumpParam.BGE_PMAXC;
                        _PMaxDParamName = LCPumpParam.BGE_PMAXD;
                        _PMinAParamName = LCPumpParam.BGE_PMINA;
                        _PMinBParamName = null;
                        _PMinCParamName = LCPumpParam.BGE_PMINC;
                        _PMinDParamName = LCPumpParam.BGE_PMIND;
                        strPrefix = "BGE";
                        break;
                    // Ternary: total flow with B and C concentration and curve. Only A and D keep
                    // pressure limits, and only D keeps its own flow.
                    case PUMP_MODE.TERNARY_GRADIENT:

                        _TFlowParamName = LCPumpParam.TGE_TFLOW;
                        _TFlow3ParamName = null;
                        _AFlowParamName = null;
                        _BFlowParamName = null;
                        _CFlowParamName = null;
                        _DFlowParamName = LCPumpParam.TGE_DFLOW;
                        _BConcParamName = LCPumpParam.TGE_BCONC;
                        _CConcParamName = LCPumpParam.TGE_CCONC;
                        _DConcParamName = null;
                        _BConc3ParamName = null;
                        _BCurveParamName = LCPumpParam.TGE_BCURVE;
                        _CCurveParamName = LCPumpParam.TGE_CCURVE;
                        _DCurveParamName = null;
                        _BCurve3ParamName = null;
                        _PMaxAParamName = LCPumpParam.TGE_PMAXA;
                        _PMaxBParamName = null;
                        _PMaxCParamName = null;
                        _PMaxDParamName = LCPumpParam.TGE_PMAXD;
                        _PMinAParamName = LCPumpParam.TGE_PMINA;
                        _PMinBParamName = null;
                        _PMinCParamName = null;
                        _PMinDParamName = LCPumpParam.TGE_PMIND;
                        strPrefix = "TGE";
                        break;
                    // Low-pressure gradient, which GS_GRADIENT also reaches because it has the
                    // same value. It sets total flow, flows for B to D, concentrations and curves
                    // for B to D, and limits on all four pumps.
                    case PUMP_MODE.LOW_PRESSURE_GRADIENT:

                        _TFlowParamName = LCPumpParam.LPGE_TFLOW;
                        _TFlow3ParamName = null;
                        _AFlowParamName = null;
                        _BFlowParamName = LCPumpParam.LPGE_BFLOW;
                        _CFlowParamName = LCPumpParam.LPGE_CFLOW;
                        _DFlowParamName = LCPumpParam.LPGE_DFLOW;
                        _BConcParamName = LCPumpParam.LPGE_BCONC;
                        _CConcParamName = LCPumpParam.LPGE_CCONC;
                        _DConcParamName = LCPumpParam.LPGE_DCONC;
                        _BConc3ParamName = null;
                        _BCurveParamName = LCPumpParam.LPGE_BCURVE;
                        _CCurveParamName = LCPumpParam.LPGE_CCURVE;
                        _DCurveParamName = LCPumpParam.LPGE_DCURVE;
                        _BCurve3ParamName = null;
                        _PMaxAParamName = LCPumpParam.LPGE_PMAXA;
                        _PMaxBParamName = LCPumpParam.LPGE_PMAXB;
                        _PMaxCParamName = LCPumpParam.LPGE_PMAXC;
                        _PMaxDParamName = LCPumpParam.LPGE_PMAXD;
                        _PMinAParamName = LCPumpParam.LPGE_PMINA;
                        _PMinBParamName = LCPumpParam.LPGE_PMINB;
                        _PMinCParamName = LCPumpParam.LPGE_PMINC;
                        _PMinDParamName = LCPumpParam.LPGE_PMIND;
                        strPrefix = "LPGE";
                        break;
                    // Two binary systems: the 3-suffixed total flow, concentration and curve go
                    // with the first set. There are no per-pump flows, and only A and C have
                    // limits. No prefix is set, because the binary-pump block below skips this
                    // mode.
                    case PUMP_MODE.BINARY_GRADIENT_X_2:

                        _TFlowParamName = LCPumpParam.BGEx2_TFLOW;
                        _TFlow3ParamName = LCPumpParam.BGEx2_TFLOW3;

                        _AFlowParamName = null;
                        _BFlowParamName = null;
                        _CFlowParamName = null;
                        _DFlowParamName = null;

                        _BConcParamName = LCPumpParam.BGEx2_BCONC;
                        _CConcParamName = null;
                        _DConcParamName = null;

                        _BConc3ParamName = LCPumpParam.BGEx2_BCONC3;

                        _BCurveParamName = LCPumpParam.BGEx2_BCURVE;
                        _CCurveParamName = null;
                        _DCurveParamName = null;
                        
                        _BCurve3ParamName = LCPumpParam.BGEx2_BCURVE3;

                        _PMaxAParamName = LCPumpParam.BGEx2_PMAXA;
                        _PMaxBParamName = null;

                        _PMaxCParamName = LCPumpParam.BGEx2_PMAXC;
                        _PMaxDParamName = null;

                        _PMinAParamName = LCPumpParam.BGEx2_PMINA;
                        _PMinBParamName = null;

                        _PMinCParamName = LCPumpParam.BGEx2_PMINC;
                        _PMinDParamName = null;
                        break;
                    // A Mode with no case, such as UNKNOWN, leaves every flow, concentration,
                    // curve and limit name as it was before the call.
                    default:
                        break;
                }
                // Binary-pump overrides run for every mode except BINARY_GRADIENT_X_2. That
                // includes the default case, where strPrefix is empty and the names are the bare
                // constants.
                if (Mode != LCPumpParam.PUMP_MODE.BINARY_GRADIENT_X_2)
                {
                    //Binaryのポンプの場合
                    // flowを上書き
                   
                    if (IsPumpABinaryPump == true)
                    {
                        //Binary 1
                        _BinaryPumpTFlow1ParamName = strPrefix + LCPumpParam.BPUMP_TFLOW_1;

                        //BConc
                        _BinaryPumpBConc1ParamName = strPrefix + LCPumpParam.BPUMP_BCONC_1;

                        //BCurve
                        _BinaryPumpBCurve1ParamName = strPrefix + LCPumpParam.BPUMP_BCURVE_1;

                        // When pump A is a binary pump, its flow is carried by the prefixed binary
                        // names, so its plain A flow name is cleared. In BINARY_GRADIENT, for
                        // example, the name is "BGE" joined to BPUMP_TFLOW_1. The binary names are
                        // only set in this block and never reset, so a false flag leaves any
                        // earlier value in place.
                        _AFlowParamName = null;
                    }
                    // Pump B's flag sets the second set of binary names. Pumps C and D follow with
                    // the third and fourth sets.
                    if (IsPumpBBinaryPump == true)
                    {
                        //Binary 2
                        _BinaryPumpTFlow2ParamName = strPrefix + LCPumpParam.BPUMP_TFLOW_2;
                        //BConc
                        _BinaryPumpBConc2ParamName = strPrefix + LCPumpParam.BPUMP_BCONC_2;
                        //BCurve
                        _BinaryPumpBCurve2ParamName = strPrefix + LCPumpParam.BPUMP_BCURVE_2;

                        // Clears only B's flow name. B's concentration and curve names from the
                        // switch stay.
                        _BFlowParamName = null;
                    }
                    if (IsPumpCBinaryPump == true)
                    {
                        //Binary 3
                        _BinaryPumpTFlow3ParamName = strPrefix + LCPumpParam.BPUMP_TFLOW_3;
                        //BConc3
                        _BinaryPumpBConc3ParamName = strPrefix + LCPumpParam.BPUMP_BCONC_3;
                        //BCurve3
                        _BinaryPumpBCurve3ParamName = strPrefix + LCPumpParam.BPUMP_BCURVE_3;

                        // Pump C as a binary pump drops its own flow name. That changes the result
                        // in the isocratic, binary and low-pressure modes, where the switch had
                        // set one.
                        _CFlowParamName = null;
                    }
                    if (IsPumpDBinaryPump == true)
                    {
                        //Binary 4
                        _BinaryPumpTFlow4ParamName = strPrefix + LCPumpParam.BPUMP_TFLOW_4;
                        //BConc4
                        _BinaryPumpBConc4ParamName = strPrefix + LCPumpParam.BPUMP_BCONC_4;
                        //BCurve4
                        _BinaryPumpBCurve4ParamName = strPrefix + LCPumpParam.BPUMP_BCURVE_4;

                        // Pump D likewise. Every case above except BINARY_GRADIENT_X_2 had set a D
                        // flow name, so this line is what removes it.
                        _DFlowParamName = null;
                    }
                }

                //Compressibility Value
                _PumpACompressibility1ParamName = LCPumpParam.PUMPA_COMPVAL1;
                // Compressibility and mobile-phase names are set the same way in every mode that
                // reaches this branch, four per pump. The device-ID checks at the end may still
                // clear the numbered ones.
                _PumpACompressibility2ParamName = LCPumpParam.PUMPA_COMPVAL2;
                _PumpACompressibility3ParamName = LCPumpParam.PUMPA_COMPVAL3;
                _PumpACompressibility4ParamName = LCPumpParam.PUMPA_COMPVAL4;

                // Pump B's four compressibility names; C and D follow the same pattern.
                _PumpBCompressibility1ParamName = LCPumpParam.PUMPB_COMPVAL1;
                _PumpBCompressibility2ParamName = LCPumpParam.PUMPB_COMPVAL2;
                _PumpBCompressibility3ParamName = LCPumpParam.PUMPB_COMPVAL3;
                _PumpBCompressibility4ParamName = LCPumpParam.PUMPB_COMPVAL4;

                _PumpCCompressibility1ParamName = LCPumpParam.PUMPC_COMPVAL1;
                _PumpCCompressibility2ParamName = LCPumpParam.PUMPC_COMPVAL2;
                _PumpCCompressibility3ParamName = LCPumpParam.PUMPC_COMPVAL3;
                _PumpCCompressibility4ParamName = LCPumpParam.PUMPC_COMPVAL4;

                _PumpDCompressibility1ParamName = LCPumpParam.PUMPD_COMPVAL1;
                _PumpDCompressibility2ParamName = LCPumpParam.PUMPD_COMPVAL2;
                _PumpDCompressibility3ParamName = LCPumpParam.PUMPD_COMPVAL3;
                _PumpDCompressibility4ParamName = LCPumpParam.PUMPD_COMPVAL4;

                // The B-suffixed compressibility names are set here but cleared neither by the
                // else branch nor by the device-ID checks. Once set, they stay set.
                _PumpACompressibility1BParamName = LCPumpParam.PUMPA_COMPVAL1B;
                _PumpBCompressibility1BParamName = LCPumpParam.PUMPB_COMPVAL1B;
                _PumpCCompressibility1BParamName = LCPumpParam.PUMPC_COMPVAL1B;
                _PumpDCompressibility1BParamName = LCPumpParam.PUMPD_COMPVAL1B;
                _PumpACompressibility2BParamName = LCPumpParam.PUMPA_COMPVAL2B;
                _PumpBCompressibility2BParamName = LCPumpParam.PUMPB_COMPVAL2B;
                _PumpCCompressibility2BParamName = LCPumpParam.PUMPC_COMPVAL2B;
                _PumpDCompressibility2BParamName = LCPumpParam.PUMPD_COMPVAL2B;
                _PumpACompressibility3BParamName = LCPumpParam.PUMPA_COMPVAL3B;
                _PumpBCompressibility3BParamName = LCPumpParam.PUMPB_COMPVAL3B;
                _PumpCCompressibility3BParamName = LCPumpParam.PUMPC_COMPVAL3B;
                _PumpDCompressibility3BParamName = LCPumpParam.PUMPD_COMPVAL3B;
                _PumpACompressibility4BParamName = LCPumpParam.PUMPA_COMPVAL4B;
                _PumpBCompressibility4BParamName = LCPumpParam.PUMPB_COMPVAL4B;
                _PumpCCompressibility4BParamName = LCPumpParam.PUMPC_COMPVAL4B;
                _PumpDCompressibility4BParamName = LCPumpParam.PUMPD_COMPVAL4B;
                
                //Mobilephase Value
                _PumpAMobilePhaseName1ParamName = LCPumpParam.PUMPA_COMPLST1;
                _PumpAMobilePhaseName2ParamName = LCPumpParam.PUMPA_COMPLST2;
                _PumpAMobilePhaseName3ParamName = LCPumpParam.PUMPA_COMPLST3;
                _PumpAMobilePhaseName4ParamName = LCPumpParam.PUMPA_COMPLST4;

                _PumpBMobilePhaseName1ParamName = LCPumpParam.PUMPB_COMPLST1;
                _PumpBMobilePhaseName2ParamName = LCPumpParam.PUMPB_COMPLST2;
                _PumpBMobilePhaseName3ParamName = LCPumpParam.PUMPB_COMPLST3;
                _PumpBMobilePhaseName4ParamName = LCPumpParam.PUMPB_COMPLST4;

                _PumpCMobilePhaseName1ParamName = LCPumpParam.PUMPC_COMPLST1;
                _PumpCMobilePhaseName2ParamName = LCPumpParam.PUMPC_COMPLST2;
                _PumpCMobilePhaseName3ParamName = LCPumpParam.PUMPC_COMPLST3;
                _PumpCMobilePhaseName4ParamName = LCPumpParam.PUMPC_COMPLST4;

                _PumpDMobilePhaseName1ParamName = LCPumpParam.PUMPD_COMPLST1;
                _PumpDMobilePhaseName2ParamName = LCPumpParam.PUMPD_COMPLST2;
                _PumpDMobilePhaseName3ParamName = LCPumpParam.PUMPD_COMPLST3;
                _PumpDMobilePhaseName4ParamName = LCPumpParam.PUMPD_COMPLST4;

                // The A and B string names for the mobile phase, like the B-suffixed
                // compressibility names, are only assigned in this branch. Nothing in the method
                // clears them.
                _PumpAMobilePhaseName1AStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME1A;
                _PumpAMobilePhaseName2AStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME2A;
                _PumpAMobilePhaseName3AStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME3A;
                _PumpAMobilePhaseName4AStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME4A;

                _PumpBMobilePhaseName1AStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME1A;
                _PumpBMobilePhaseName2AStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME2A;
                _PumpBMobilePhaseName3AStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME3A;
                _PumpBMobilePhaseName4AStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME4A;

                _PumpCMobilePhaseName1AStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME1A;
                _PumpCMobilePhaseName2AStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME2A;
                _PumpCMobilePhaseName3AStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME3A;
                _PumpCMobilePhaseName4AStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME4A;

                _PumpDMobilePhaseName1AStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME1A;
                _PumpDMobilePhaseName2AStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME2A;
                _PumpDMobilePhaseName3AStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME3A;
                _PumpDMobilePhaseName4AStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME4A;

                _PumpAMobilePhaseName1BStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME1B;
                _PumpAMobilePhaseName2BStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME2B;
                _PumpAMobilePhaseName3BStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME3B;
                _PumpAMobilePhaseName4BStringParamName = LCPumpParam.PUMPA_MOBILEPHASE_NAME4B;

                _PumpBMobilePhaseName1BStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME1B;
                _PumpBMobilePhaseName2BStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME2B;
                _PumpBMobilePhaseName3BStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME3B;
                _PumpBMobilePhaseName4BStringParamName = LCPumpParam.PUMPB_MOBILEPHASE_NAME4B;

                _PumpCMobilePhaseName1BStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME1B;
                _PumpCMobilePhaseName2BStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME2B;
                _PumpCMobilePhaseName3BStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME3B;
                _PumpCMobilePhaseName4BStringParamName = LCPumpParam.PUMPC_MOBILEPHASE_NAME4B;

                _PumpDMobilePhaseName1BStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME1B;
                _PumpDMobilePhaseName2BStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME2B;
                _PumpDMobilePhaseName3BStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME3B;
                _PumpDMobilePhaseName4BStringParamName = LCPumpParam.PUMPD_MOBILEPHASE_NAME4B;
            }
            else
            {
                // LC Mode = Advanced Mode」で、 Pumpである
                _TFlowParamName = null;
                // Any other mode number clears the flow, concentration, curve, limit,
                // compressibility and mobile-phase names. The binary-pump names, the B-suffixed
                // compressibility names and the string mobile-phase names keep whatever they held.
                _TFlow3ParamName = null;
                _AFlowParamName = null;
                _BFlowParamName = null;
                _CFlowParamName = null;
                _DFlowParamName = null;
                _BConcParamName = null;
                _CConcParamName = null;
                _DConcParamName = null;
                _BConc3ParamName = null;
                _BCurveParamName = null;
                _CCurveParamName = null;
                _DCurveParamName = null;
                _BCurve3ParamName = null;
                _PMaxAParamName = null;
                _PMaxBParamName = null;
                _PMaxCParamName = null;
                _PMaxDParamName = null;
                _PMinAParamName = null;
                _PMinBParamName = null;
                _PMinCParamName = null;
                _PMinDParamName = null;
                //Compressibility Value
                _PumpACompressibility1ParamName = null;
                _PumpACompressibility2ParamName = null;
                _PumpACompressibility3ParamName = null;
                _PumpACompressibility4ParamName = null;

                _PumpBCompressibility1ParamName = null;
                _PumpBCompressibility2ParamName = null;
                _PumpBCompressibility3ParamName = null;
                _PumpBCompressibility4ParamName = null;

                _PumpCCompressibility1ParamName = null;
                _PumpCCompressibility2ParamName = null;
                _PumpCCompressibility3ParamName = null;
                _PumpCCompressibility4ParamName = null;

                _PumpDCompressibility1ParamName = null;
                _PumpDCompressibility2ParamName = null;
                _PumpDCompressibility3ParamName = null;
                _PumpDCompressibility4ParamName = null;

                //Mobilephase Value
                _PumpAMobilePhaseName1ParamName = null;
                _PumpAMobilePhaseName2ParamName = null;
                _PumpAMobilePhaseName3ParamName = null;
                _PumpAMobilePhaseName4ParamName = null;

                _PumpBMobilePhaseName1ParamName = null;
                _PumpBMobilePhaseName2ParamName = null;
                _PumpBMobilePhaseName3ParamName = null;
                _PumpBMobilePhaseName4ParamName = null;

                _PumpCMobilePhaseName1ParamName = null;
                _PumpCMobilePhaseName2ParamName = null;
                _PumpCMobilePhaseName3ParamName = null;
                _PumpCMobilePhaseName4ParamName = null;

                _PumpDMobilePhaseName1ParamName = null;
                _PumpDMobilePhaseName2ParamName = null;
                _PumpDMobilePhaseName3ParamName = null;
                _PumpDMobilePhaseName4ParamName = null;
            }

            // A device ID of 0 clears pump A's names after either branch has run. This also clears
            // the total flow name, which is tied to pump A here. The second total flow used by
            // BINARY_GRADIENT_X_2 is not cleared.
            if (PumpADeviceID == 0 )
            {
                _TFlowParamName = null;
                _AFlowParamName = null;
                _PMaxAParamName = null;
                _PMinAParamName = null;

                //Compressibility Value
                _PumpACompressibility1ParamName = null;
                _PumpACompressibility2ParamName = null;
                _PumpACompressibility3ParamName = null;
                _PumpACompressibility4ParamName = null;

                //Mobilephase Value
                _PumpAMobilePhaseName1ParamName = null;
                _PumpAMobilePhaseName2ParamName = null;
                _PumpAMobilePhaseName3ParamName = null;
                _PumpAMobilePhaseName4ParamName = null;
            }
            // Pump B at device ID 0 also loses the B concentration and curve names. The 3-suffixed
            // concentration and curve of BINARY_GRADIENT_X_2 stay.
            if (PumpBDeviceID == 0 )
            {
                _BFlowParamName = null;
                _BConcParamName = null;
                _BCurveParamName = null;
                _PMaxBParamName = null;
                _PMinBParamName = null;

                //Compressibility Value
                _PumpBCompressibility1ParamName = null;
                _PumpBCompressibility2ParamName = null;
                _PumpBCompressibility3ParamName = null;
                _PumpBCompressibility4ParamName = null;

                //Mobilephase Value
                _PumpBMobilePhaseName1ParamName = null;
                _PumpBMobilePhaseName2ParamName = null;
                _PumpBMobilePhaseName3ParamName = null;
                _PumpBMobilePhaseName4ParamName = null;
            }
            // Pump C at device ID 0 loses its flow, concentration and curve names, its limits, and
            // its four compressibility and mobile-phase names. The binary-pump names for pump C
            // are left alone.
            if (PumpCDeviceID == 0 )
            {
                _CFlowParamName = null;
                _CConcParamName = null;
                _CCurveParamName = null;
                _PMaxCParamName = null;
                _PMinCParamName = null;

                //Compressibility Value
                _PumpCCompressibility1ParamName = null;
                _PumpCCompressibility2ParamName = null;
                _PumpCCompressibility3ParamName = null;
                _PumpCCompressibility4ParamName = null;

                //Mobilephase Value
                _PumpCMobilePhaseName1ParamName = null;
                _PumpCMobilePhaseName2ParamName = null;
                _PumpCMobilePhaseName3ParamName = null;
                _PumpCMobilePhaseName4ParamName = null;
            }
            // Pump D is cleared the same way. Because these four checks come last, a pump with
            // device ID 0 ends with null names whichever mode was chosen. For example, in
            // low-pressure mode with PumpDDeviceID 0, the D flow, concentration and curve names
            // all end null.
            if (PumpDDeviceID == 0 )
            {
                _DFlowParamName = null;
                _DConcParamName = null;
                _DCurveParamName = null;
                _PMaxDParamName = null;
                _PMinDParamName = null;

                //Compressibility Value
                _PumpDCompressibility1ParamName = null;
                _PumpDCompressibility2ParamName = null;
                _PumpDCompressibility3ParamName = null;
                _PumpDCompressibility4ParamName = null;

                //Mobilephase Value
                _PumpDMobilePhaseName1ParamName = null;
                _PumpDMobilePhaseName2ParamName = null;
                _PumpDMobilePhaseName3ParamName = null;
                _PumpDMobilePhaseName4ParamName = null;
            }
        }
        #endregion
    }
}
