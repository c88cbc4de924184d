/*
 * Turns a time program read from XML into a list of TimeProgramData steps, each with a time, the
 * unit it belongs to, a step code, and either a number or a named value. The constructor builds
 * three static tables: raw file codes to TMPG_CODE, per-code tables from float data to TMPG_VALUE,
 * and codes that carry no data. Every instance shares these tables, and every construction
 * rebuilds them. A fixed static table, Code_UnitDictionary, gives each code its TMPG_UNIT. The
 * internal device-ID properties patch the shared tables to fit the controller, detectors and
 * valves, so they only affect SetParamData when assigned before it runs. SetParamData walks each
 * XML child, gathers its parameters by ID, drops steps it cannot resolve, converts pressures to
 * PressUnit and appends the rest to TimeProgramList.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Parameter of the time program data
    /// </summary>
    public class LCTimeProgram : LSSParamData
    {
        /// <summary>
        /// Parameter data of the individual elements
        /// </summary>
        private Dictionary<LSSParamData.LSSParameterKey, LSSParamData.LSSParameterValue> ParamDictionary;

        #region Private constant

        /// <summary>
        /// ID attribute values of the parameter nodes inside one step; SetParamData pairs each with
        /// the stream type to build its lookup key. TIME and CODE must be present in every step,
        /// DATA in every step whose code is not in DisableValueList, and only COMMENT is looked up
        /// after a presence check, so it alone is optional.
        /// </summary>
        private const string TIME = "TMPGtime";
        private const string CODE = "TMPGcode";
        private const string DATA = "TMPGdata";
        private const string COMMENT = "TMPGcomment";

        #endregion

        #region TimeProgamCode-Conversion information

        /// <summary>
        /// CODE dictionary( uint:code , TMPG_CODE )
        /// </summary>
        /// <remarks>
        /// This value is the same as the value defined in the Set1liqcom.h.
        /// </remarks>
        static Dictionary<uint, TMPG_CODE> CODE_Dictionary;

        /// <summary>
        /// VALUE dictionary( TMPG_CODE:code , Dictionary( float:value , TMPG_VALUE ) )
        /// </summary>
        /// <remarks>
        /// This value is the same as the value defined in the Set1liqcom.h.
        /// If a value other than defined is specified, the measured value is used as is.
        /// </remarks>
        static Dictionary<TMPG_CODE, Dictionary<float, TMPG_VALUE>> ValueDictionary;

        /// <summary>
        /// Codes that carry no data value
        /// </summary>
        static List<TMPG_CODE> DisableValueList;

        /// <summary>
        /// The General parameter of the time program
        /// </summary>
        internal SCL_PUNIT PressUnit { get; set; } = SCL_PUNIT.KGF_CM2;

        /// <summary>
        /// List of time program
        /// </summary>
        public List<TimeProgramData> TimeProgramList { get; }

        /// <summary>
        /// [Conversion target] List of device ID 
        /// </summary>
        /// <remarks>
        /// They are conversion target because the response value different depending on the device ID.
        /// And Result, these device ID are used in conversion TMPG_VALUE of TMPG_CODE of below.
        /// >SysCon:ARESP,BRESP 
        /// </remarks>
        private LC_DeviceID_SystemController _sysConDeviceID;
        /// <summary>
        /// Assigning the controller ID rewrites shared static data: the entry for raw code 201 in
        /// CODE_Dictionary, key 0 of the ARESP and BRESP tables, and key 1 of the DEGAS and BDEGAS
        /// tables. Nothing recomputes the tables later, so the ID must be set before SetParamData
        /// runs, and constructing another LCTimeProgram afterwards puts all of these back to the
        /// constructor defaults.
        /// </summary>
        internal LC_DeviceID_SystemController SysConDeviceID
        {
            get
            {
                return _sysConDeviceID;
            }
            set
            {
                _sysConDeviceID = value;

                switch (_sysConDeviceID)
                {
                    case LC_DeviceID_SystemController.LC2010_CNTROLLER:
                        {
                            // Raw code 201 means the sample cooler step SMPL_C with the LC2010
                            // controller and B_CONC2 with any other. Example: a step with code 201
                            // and data 1 becomes SMPL_C with SampleCooler_On under LC2010, but
                            // B_CONC2 with DataValue 1 otherwise, because B_CONC2 has no value
                            // table.
                            CODE_Dictionary[201] = TMPG_CODE.SMPL_C;

                            // Only key 0 of the response tables depends on the controller. The
                            // default branches of DetADeviceID and DetBDeviceID also write key 0,
                            // back to Resp_No_Filter, so whichever setter runs last decides it;
                            // their RF and CDD branches leave key 0 alone.
                            ValueDictionary[TMPG_CODE.ARESP][0] = TMPG_VALUE.Resp_Fast;
                            ValueDictionary[TMPG_CODE.BRESP][0] = TMPG_VALUE.Resp_Fast;
                            break;
                        }
                    default:
                        {
                            CODE_Dictionary[201] = TMPG_CODE.B_CONC2;

                            ValueDictionary[TMPG_CODE.ARESP][0] = TMPG_VALUE.Resp_No_Filter;
                            ValueDictionary[TMPG_CODE.BRESP][0] = TMPG_VALUE.Resp_No_Filter;
                            break;
                        }
                }

                // Independent of the switch above: for the listed controllers, data value 1 of the
                // degasser steps reads Degas_On, and for any other ID it reads Degas_Purge. Keys 0
                // and 2 keep Degas_Off and Degas_Operate from the constructor in both cases.
                switch (_sysConDeviceID)
                {
                    case LC_DeviceID_SystemController.LC2010_CNTROLLER:
                    case LC_DeviceID_SystemController.LC2030A_CONTROLLER:
                    case LC_DeviceID_SystemController.LC2030PLUS_CONTROLLER:
                    case LC_DeviceID_SystemController.LC2040_CONTROLLER:
                    case LC_DeviceID_SystemController.LC2040PLUS_CONTROLLER:
                    case LC_DeviceID_SystemController.LC2040MTS_CONTROLLER:
                    case LC_DeviceID_SystemController.LC2040MTSPLUS_CONTROLLER:
                        {
                            ValueDictionary[TMPG_CODE.DEGAS][1] = TMPG_VALUE.Degas_On;
                            ValueDictionary[TMPG_CODE.BDEGAS][1] = TMPG_VALUE.Degas_On;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.DEGAS][1] = TMPG_VALUE.Degas_Purge;
                            ValueDictionary[TMPG_CODE.BDEGAS][1] = TMPG_VALUE.Degas_Purge;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// [Conversion target] List of device ID 
        /// </summary>
        /// <remarks>
        /// They are conversion target because the response value different depending on the device ID.
        /// And Result, these device ID are used in conversion TMPG_VALUE of TMPG_CODE of below.
        /// >Detector:ASENS,ARESP,ALAMP,AGAIN
        /// OR
        /// >Detector:BSENS,BRESP,BLAMP,BGAIN
        /// </remarks>
        private LC_DeviceID_Detector _detADeviceID;
        /// <summary>
        /// Assigning detector A's ID reshapes the ARESP, ALAMP, ASENS and AGAIN tables in four
        /// independent switches. Each branch only overwrites the keys it lists, and keys it does
        /// not list keep whatever the constructor or an earlier assignment left. The final tables
        /// therefore depend on the sequence of assignments, not only on the last ID.
        /// </summary>
        internal LC_DeviceID_Detector DetADeviceID
        {
            get
            {
                return _detADeviceID;
            }
            set
            {
                _detADeviceID = value;

                switch (_detADeviceID)
                {
                    // RF10A and RF10Avp remap keys 1 to 4 only. Traced from the constructor
                    // defaults, key 3 changes from Resp_0_5 to Resp_1_5 and key 4 from Resp_1 to
                    // Resp_5. Key 0 and keys 5 to 10 stay Resp_No_Filter, Resp_1_5, Resp_3,
                    // Resp_6, Resp_8, Resp_10 and Resp_2.
                    case LC_DeviceID_Detector.RF10A:
                    case LC_DeviceID_Detector.RF10Avp:
                        {
                            ValueDictionary[TMPG_CODE.ARESP][1] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.ARESP][2] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.ARESP][3] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.ARESP][4] = TMPG_VALUE.Resp_5;
                            break;
                        }
                    // RF10AXL differs from the RF10A branch only at key 4, which reads Resp_3
                    // instead of Resp_5.
                    case LC_DeviceID_Detector.RF10AXL:
                        {
                            ValueDictionary[TMPG_CODE.ARESP][1] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.ARESP][2] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.ARESP][3] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.ARESP][4] = TMPG_VALUE.Resp_3;
                            break;
                        }
                    // The CDD10A variants rewrite keys 1 to 10 in ascending response order, with
                    // Resp_2 at key 6, whereas the default branch keeps Resp_2 at key 10. Key 0 is
                    // left as it stands.
                    case LC_DeviceID_Detector.CDD10Asp:
                    case LC_DeviceID_Detector.CDD10Avp:
                        {
                            ValueDictionary[TMPG_CODE.ARESP][1] = TMPG_VALUE.Resp_0_0_5;
                            ValueDictionary[TMPG_CODE.ARESP][2] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.ARESP][3] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.ARESP][4] = TMPG_VALUE.Resp_1;
                            ValueDictionary[TMPG_CODE.ARESP][5] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.ARESP][6] = TMPG_VALUE.Resp_2;
                            ValueDictionary[TMPG_CODE.ARESP][7] = TMPG_VALUE.Resp_3;
                            ValueDictionary[TMPG_CODE.ARESP][8] = TMPG_VALUE.Resp_6;
                            ValueDictionary[TMPG_CODE.ARESP][9] = TMPG_VALUE.Resp_8;
                            ValueDictionary[TMPG_CODE.ARESP][10] = TMPG_VALUE.Resp_10;
                            break;
                        }
                    // The default branch writes the full constructor layout of keys 0 to 10, key 0
                    // included. It therefore also replaces a Resp_Fast placed there by
                    // SysConDeviceID and any RF or CDD remapping of keys 1 to 10.
                    default:
                        {
                            ValueDictionary[TMPG_CODE.ARESP][0] = TMPG_VALUE.Resp_No_Filter;
                            ValueDictionary[TMPG_CODE.ARESP][1] = TMPG_VALUE.Resp_0_0_5;
                            ValueDictionary[TMPG_CODE.ARESP][2] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.ARESP][3] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.ARESP][4] = TMPG_VALUE.Resp_1;
                            ValueDictionary[TMPG_CODE.ARESP][5] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.ARESP][6] = TMPG_VALUE.Resp_3;
                            ValueDictionary[TMPG_CODE.ARESP][7] = TMPG_VALUE.Resp_6;
                            ValueDictionary[TMPG_CODE.ARESP][8] = TMPG_VALUE.Resp_8;
                            ValueDictionary[TMPG_CODE.ARESP][9] = TMPG_VALUE.Resp_10;
                            ValueDictionary[TMPG_CODE.ARESP][10] = TMPG_VALUE.Resp_2;
                            break;
                        }
                }

                // RF models get a two-state lamp, 0 for Lamp_Off and 1 for Lamp_On, and other
                // detectors get the four-state layout. Moving from a non-RF ID to an RF one leaves
                // keys 2 and 3 at Lamp_W and Lamp_D2W, because this branch does not remove them.
                switch (_detADeviceID)
                {
                    case LC_DeviceID_Detector.RF10A:
                    case LC_DeviceID_Detector.RF10Avp:
                    case LC_DeviceID_Detector.RF10AXL:
                    case LC_DeviceID_Detector.RF20A:
                    case LC_DeviceID_Detector.RF20AXS:
                        {
                            ValueDictionary[TMPG_CODE.ALAMP][0] = TMPG_VALUE.Lamp_Off;
                            ValueDictionary[TMPG_CODE.ALAMP][1] = TMPG_VALUE.Lamp_On;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.ALAMP][0] = TMPG_VALUE.Lamp_Off;
                            ValueDictionary[TMPG_CODE.ALAMP][1] = TMPG_VALUE.Lamp_D2;
                            ValueDictionary[TMPG_CODE.ALAMP][2] = TMPG_VALUE.Lamp_W;
                            ValueDictionary[TMPG_CODE.ALAMP][3] = TMPG_VALUE.Lamp_D2W;
                            break;
                        }
                }

                // Only RF10A uses two sensitivity levels, with key 2 meaning Sense_Low. Its key 3
                // is not removed and keeps Sense_Low from the constructor or an earlier setter.
                // Every other ID, RF10Avp included, gets High, Medium and Low at keys 1 to 3.
                switch (_detADeviceID)
                {
                    case LC_DeviceID_Detector.RF10A:
                        {
                            ValueDictionary[TMPG_CODE.ASENS][1] = TMPG_VALUE.Sense_High;
                            ValueDictionary[TMPG_CODE.ASENS][2] = TMPG_VALUE.Sense_Low;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.ASENS][1] = TMPG_VALUE.Sense_High;
                            ValueDictionary[TMPG_CODE.ASENS][2] = TMPG_VALUE.Sense_Medium;
                            ValueDictionary[TMPG_CODE.ASENS][3] = TMPG_VALUE.Sense_Low;
                            break;
                        }
                }

                // RF models use gain keys 1 to 3 (x1, x4, x16), and other detectors use keys 1 to
                // 5 with the decimal gains. After an RF ID follows a non-RF one, keys 4 and 5
                // still hold Gain_10 and Gain_100.
                switch (_detADeviceID)
                {
                    case LC_DeviceID_Detector.RF10A:
                    case LC_DeviceID_Detector.RF10Avp:
                    case LC_DeviceID_Detector.RF10AXL:
                    case LC_DeviceID_Detector.RF20A:
                    case LC_DeviceID_Detector.RF20AXS:
                        {
                            ValueDictionary[TMPG_CODE.AGAIN][1] = TMPG_VALUE.Gain_x1;
                            ValueDictionary[TMPG_CODE.AGAIN][2] = TMPG_VALUE.Gain_x4;
                            ValueDictionary[TMPG_CODE.AGAIN][3] = TMPG_VALUE.Gain_x16;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.AGAIN][1] = TMPG_VALUE.Gain_0_0_1;
                            ValueDictionary[TMPG_CODE.AGAIN][2] = TMPG_VALUE.Gain_0_1;
                            ValueDictionary[TMPG_CODE.AGAIN][3] = TMPG_VALUE.Gain_1;
                            ValueDictionary[TMPG_CODE.AGAIN][4] = TMPG_VALUE.Gain_10;
                            ValueDictionary[TMPG_CODE.AGAIN][5] = TMPG_VALUE.Gain_100;
                            break;
                        }
                }
            }
        }
        private LC_DeviceID_Detector _detBDeviceID;
        /// <summary>
        /// Mirror of DetADeviceID for detector B, with the same branches and keys applied to the
        /// BRESP, BLAMP, BSENS and BGAIN tables. Key 0 of BRESP is shared with SysConDeviceID in
        /// the same last-writer-wins way.
        /// </summary>
        internal LC_DeviceID_Detector DetBDeviceID
        {
            get
            {
                return _detBDeviceID;
            }
            set
            {
                _detBDeviceID = value;

                switch (_detBDeviceID)
                {
                    case LC_DeviceID_Detector.RF10A:
                    case LC_DeviceID_Detector.RF10Avp:
                        {
                            ValueDictionary[TMPG_CODE.BRESP][1] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.BRESP][2] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.BRESP][3] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.BRESP][4] = TMPG_VALUE.Resp_5;
                            break;
                        }
                    case LC_DeviceID_Detector.RF10AXL:
                        {
                            ValueDictionary[TMPG_CODE.BRESP][1] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.BRESP][2] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.BRESP][3] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.BRESP][4] = TMPG_VALUE.Resp_3;
                            break;
                        }
                    case LC_DeviceID_Detector.CDD10Asp:
                    case LC_DeviceID_Detector.CDD10Avp:
                        {
                            ValueDictionary[TMPG_CODE.BRESP][1] = TMPG_VALUE.Resp_0_0_5;
                            ValueDictionary[TMPG_CODE.BRESP][2] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.BRESP][3] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.BRESP][4] = TMPG_VALUE.Resp_1;
                            ValueDictionary[TMPG_CODE.BRESP][5] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.BRESP][6] = TMPG_VALUE.Resp_2;
                            ValueDictionary[TMPG_CODE.BRESP][7] = TMPG_VALUE.Resp_3;
                            ValueDictionary[TMPG_CODE.BRESP][8] = TMPG_VALUE.Resp_6;
                            ValueDictionary[TMPG_CODE.BRESP][9] = TMPG_VALUE.Resp_8;
                            ValueDictionary[TMPG_CODE.BRESP][10] = TMPG_VALUE.Resp_10;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.BRESP][0] = TMPG_VALUE.Resp_No_Filter;
                            ValueDictionary[TMPG_CODE.BRESP][1] = TMPG_VALUE.Resp_0_0_5;
                            ValueDictionary[TMPG_CODE.BRESP][2] = TMPG_VALUE.Resp_0_1;
                            ValueDictionary[TMPG_CODE.BRESP][3] = TMPG_VALUE.Resp_0_5;
                            ValueDictionary[TMPG_CODE.BRESP][4] = TMPG_VALUE.Resp_1;
                            ValueDictionary[TMPG_CODE.BRESP][5] = TMPG_VALUE.Resp_1_5;
                            ValueDictionary[TMPG_CODE.BRESP][6] = TMPG_VALUE.Resp_3;
                            ValueDictionary[TMPG_CODE.BRESP][7] = TMPG_VALUE.Resp_6;
                            ValueDictionary[TMPG_CODE.BRESP][8] = TMPG_VALUE.Resp_8;
                            ValueDictionary[TMPG_CODE.BRESP][9] = TMPG_VALUE.Resp_10;
                            ValueDictionary[TMPG_CODE.BRESP][10] = TMPG_VALUE.Resp_2;
                            break;
                        }
                }

                switch (_detBDeviceID)
                {
                    case LC_DeviceID_Detector.RF10A:
                    case LC_DeviceID_Detector.RF10Avp:
                    case LC_DeviceID_Detector.RF10AXL:
                    case LC_DeviceID_Detector.RF20A:
                    case LC_DeviceID_Detector.RF20AXS:
                        {
                            ValueDictionary[TMPG_CODE.BLAMP][0] = TMPG_VALUE.Lamp_Off;
                            ValueDictionary[TMPG_CODE.BLAMP][1] = TMPG_VALUE.Lamp_On;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.BLAMP][0] = TMPG_VALUE.Lamp_Off;
                            ValueDictionary[TMPG_CODE.BLAMP][1] = TMPG_VALUE.Lamp_D2;
                            ValueDictionary[TMPG_CODE.BLAMP][2] = TMPG_VALUE.Lamp_W;
                            ValueDictionary[TMPG_CODE.BLAMP][3] = TMPG_VALUE.Lamp_D2W;
                            break;
                        }
                }

                switch (_detBDeviceID)
                {
                    case LC_DeviceID_Detector.RF10A:
                        {
                            ValueDictionary[TMPG_CODE.BSENS][1] = TMPG_VALUE.Sense_High;
                            ValueDictionary[TMPG_CODE.BSENS][2] = TMPG_VALUE.Sense_Low;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.BSENS][1] = TMPG_VALUE.Sense_High;
                            ValueDictionary[TMPG_CODE.BSENS][2] = TMPG_VALUE.Sense_Medium;
                            ValueDictionary[TMPG_CODE.BSENS][3] = TMPG_VALUE.Sense_Low;
                            break;
                        }
                }

                switch (_detBDeviceID)
                {
                    case LC_DeviceID_Detector.RF10A:
                    case LC_DeviceID_Detector.RF10Avp:
                    case LC_DeviceID_Detector.RF10AXL:
                    case LC_DeviceID_Detector.RF20A:
                    case LC_DeviceID_Detector.RF20AXS:
                        {
                            ValueDictionary[TMPG_CODE.BGAIN][1] = TMPG_VALUE.Gain_x1;
                            ValueDictionary[TMPG_CODE.BGAIN][2] = TMPG_VALUE.Gain_x4;
                            ValueDictionary[TMPG_CODE.BGAIN][3] = TMPG_VALUE.Gain_x16;
                            break;
                        }
                    default:
                        {
                            ValueDictionary[TMPG_CODE.BGAIN][1] = TMPG_VALUE.Gain_0_0_1;
                            ValueDictionary[TMPG_CODE.BGAIN][2] = TMPG_VALUE.Gain_0_1;
                            ValueDictionary[TMPG_CODE.BGAIN][3] = TMPG_VALUE.Gain_1;
                            ValueDictionary[TMPG_CODE.BGAIN][4] = TMPG_VALUE.Gain_10;
                            ValueDictionary[TMPG_CODE.BGAIN][5] = TMPG_VALUE.Gain_100;
                            break;
                        }
                }
            }
        }
        private LC_DeviceID_Valve _pumpASVDeviceID;
        /// <summary>
        /// Each valve ID property stores the ID and fills one code's value table through
        /// SetValveValueDictionary. Pumps A to D use PASV to PDSV, and the sub-controller A and B
        /// valves use SV and BSV. The table fetched is the object held in the static
        /// ValueDictionary, so the change is seen by later SetParamData calls of every instance.
        /// </summary>
        internal LC_DeviceID_Valve PumpASVDeviceID
        {
            get
            {
                return _pumpASVDeviceID;
            }
            set
            {
                _pumpASVDeviceID = value;

                // PASV starts as an empty table, so until this setter runs, PASV data stays
                // numeric in TimeProgramData.DataValue.
                Dictionary<float, TMPG_VALUE> dic = ValueDictionary[TMPG_CODE.PASV];
                SetValveValueDictionary(_pumpASVDeviceID, ref dic);
            }
        }
        private LC_DeviceID_Valve _pumpBSVDeviceID;
        internal LC_DeviceID_Valve PumpBSVDeviceID
        {
            get
            {
                return _pumpBSVDeviceID;
            }
            set
            {
                _pumpBSVDeviceID = value;

                Dictionary<float, TMPG_VALUE> dic = ValueDictionary[TMPG_CODE.PBSV];
                SetValveValueDictionary(_pumpBSVDeviceID, ref dic);
            }
        }
        private LC_DeviceID_Valve _pumpCSVDeviceID;
        internal LC_DeviceID_Valve PumpCSVDeviceID
        {
            get
            {
                return _pumpCSVDeviceID;
            }
            set
            {
                _pumpCSVDeviceID = value;

                Dictionary<float, TMPG_VALUE> dic = ValueDictionary[TMPG_CODE.PCSV];
                SetValveValueDictionary(_pumpCSVDeviceID, ref dic);
            }
        }
        private LC_DeviceID_Valve _pumpDSVDeviceID;
        internal LC_DeviceID_Valve PumpDSVDeviceID
        {
            get
            {
                return _pumpDSVDeviceID;
            }
            set
            {
                _pumpDSVDeviceID = value;

                Dictionary<float, TMPG_VALUE> dic = ValueDictionary[TMPG_CODE.PDSV];
                SetValveValueDictionary(_pumpDSVDeviceID, ref dic);
            }
        }
        private LC_DeviceID_Valve _subconASVDeviceID;
        internal LC_DeviceID_Valve SubConASVDeviceID
        {
            get
            {
                return _subconASVDeviceID;
            }
            set
            {
                _subconASVDeviceID = value;

                // SV starts with Port_A to Port_D at keys 1 to 4, and most valve types overwrite
                // only some of those keys. Example with FCV7AL: keys 0 and 1 become SV_0 and SV_1,
                // while keys 2, 3 and 4 still map to Port_B, Port_C and Port_D.
                Dictionary<float, TMPG_VALUE> dic = ValueDictionary[TMPG_CODE.SV];
                SetValveValueDictionary(_subconASVDeviceID, ref dic);
            }
        }
        private LC_DeviceID_Valve _subconBSVDeviceID;
        internal LC_DeviceID_Valve SubConBSVDeviceID
        {
            get
            {
                return _subconBSVDeviceID;
            }
            set
            {
                _subconBSVDeviceID = value;

                // BSV, like SV, starts with Port values at keys 1 to 4, so any of those keys the
                // chosen valve type does not write keep their Port value.
                Dictionary<float, TMPG_VALUE> dic = ValueDictionary[TMPG_CODE.BSV];
                SetValveValueDictionary(_subconBSVDeviceID, ref dic);
            }
        }

        /// <summary>
        /// Adds or overwrites entries in the given table according to the valve type and never
        /// removes a key. Entries from the constructor or from an earlier valve type survive unless
        /// the new branch writes the same key. A valve type with no case leaves the table
        /// unchanged.
        /// </summary>
        private void SetValveValueDictionary(LC_DeviceID_Valve devID, ref Dictionary<float, TMPG_VALUE> dic)
        {
            switch (devID)
            {
                case LC_DeviceID_Valve.FCV10AL:
                case LC_DeviceID_Valve.FCV10ALvp:
                case LC_DeviceID_Valve.FCV20A_BUILTIN:
                case LC_DeviceID_Valve.FCV200AL:
                    {
                        dic[1] = TMPG_VALUE.SV_A;
                        dic[2] = TMPG_VALUE.SV_B;
                        dic[3] = TMPG_VALUE.SV_C;
                        dic[4] = TMPG_VALUE.SV_D;
                        break;
                    }
                // Each digit present in the key marks a B at that position of the three-letter
                // value. Example: key 13 gives SV_BAB (positions 1 and 3), key 0 gives SV_AAA and
                // key 123 gives SV_BBB.
                case LC_DeviceID_Valve.FCV11AL:
                    {
                        dic[0] = TMPG_VALUE.SV_AAA;
                        dic[1] = TMPG_VALUE.SV_BAA;
                        dic[2] = TMPG_VALUE.SV_ABA;
                        dic[3] = TMPG_VALUE.SV_AAB;
                        dic[12] = TMPG_VALUE.SV_BBA;
                        dic[13] = TMPG_VALUE.SV_BAB;
                        dic[23] = TMPG_VALUE.SV_ABB;
                        dic[123] = TMPG_VALUE.SV_BBB;
                        break;
                    }
                // Same eight keys as FCV11AL, folded to two states: a key reads SV_B exactly when
                // it contains the digit 1. So keys 1, 12, 13 and 123 give SV_B, and keys 0, 2, 3
                // and 23 give SV_A.
                case LC_DeviceID_Valve.FCV11ALS:
                case LC_DeviceID_Valve.FCV20A_BUILTIN_SV:
                    {
                        dic[0] = TMPG_VALUE.SV_A;
                        dic[1] = TMPG_VALUE.SV_B;
                        dic[2] = TMPG_VALUE.SV_A;
                        dic[3] = TMPG_VALUE.SV_A;
                        dic[12] = TMPG_VALUE.SV_B;
                        dic[13] = TMPG_VALUE.SV_B;
                        dic[23] = TMPG_VALUE.SV_A;
                        dic[123] = TMPG_VALUE.SV_B;
                        break;
                    }
                // As in the FCV11ALS branch, digit 1 chooses B over A, and here digit 3 adds the
                // ON form. So 3 gives SV_AON, 13 gives SV_BON, 23 gives SV_AON and 123 gives
                // SV_BON, while 2 alone stays SV_A.
                case LC_DeviceID_Valve.FCV15AL:
                    {
                        dic[0] = TMPG_VALUE.SV_A;
                        dic[1] = TMPG_VALUE.SV_B;
                        dic[2] = TMPG_VALUE.SV_A;
                        dic[3] = TMPG_VALUE.SV_AON;
                        dic[12] = TMPG_VALUE.SV_B;
                        dic[13] = TMPG_VALUE.SV_BON;
                        dic[23] = TMPG_VALUE.SV_AON;
                        dic[123] = TMPG_VALUE.SV_BON;
                        break;
                    }
                // FCV7AL and FCV230AL4 both use keys 0 and 1, FCV130AL adds key 2 and FCV230AL
                // adds key 3, each mapping key n to SV_n.
                case LC_DeviceID_Valve.FCV7AL:
                    {
                        dic[0] = TMPG_VALUE.SV_0;
                        dic[1] = TMPG_VALUE.SV_1;
                        break;
                    }
                case LC_DeviceID_Valve.FCV130AL:
                    {
                        dic[0] = TMPG_VALUE.SV_0;
                        dic[1] = TMPG_VALUE.SV_1;
                        dic[2] = TMPG_VALUE.SV_2;
                        break;
                    }
                case LC_DeviceID_Valve.FCV230AL:
                    {
                        dic[0] = TMPG_VALUE.SV_0;
                        dic[1] = TMPG_VALUE.SV_1;
                        dic[2] = TMPG_VALUE.SV_2;
                        dic[3] = TMPG_VALUE.SV_3;
                        break;
                    }
                case LC_DeviceID_Valve.FCV230AL4:
                    {
                        dic[0] = TMPG_VALUE.SV_0;
                        dic[1] = TMPG_VALUE.SV_1;
                        break;
                    }
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        ///  The constructor
        /// </summary>
        internal LCTimeProgram()
        {
            // ParamDictionary is per instance and only holds the parameters of the step being
            // parsed. TimeProgramList collects the results and is not cleared by SetParamData, so
            // repeated calls append.
            ParamDictionary = new Dictionary<LSSParamData.LSSParameterKey, LSSParameterValue>();
            TimeProgramList = new List<TimeProgramData>();

            #region Dictionary initialization
            // The static tables are recreated by every constructor call, which discards
            // device-specific patches made through any instance's setters. CODE_Dictionary is
            // built with Add, so listing the same raw code twice would throw here.
            CODE_Dictionary = new Dictionary<uint, TMPG_CODE>();
            // Keys are the raw numeric codes stored in the file, not TMPG_CODE enum values.
            // Example: raw 20 maps to AWAVE, whose enum value is 17, and raw 31 maps to ARESP,
            // whose enum value is 25. A raw code with no entry, such as 24, makes SetParamData
            // skip the step.
            CODE_Dictionary.Add(0, TMPG_CODE.A_FLOW);
            CODE_Dictionary.Add(1, TMPG_CODE.B_FLOW);
            CODE_Dictionary.Add(2, TMPG_CODE.C_FLOW);
            CODE_Dictionary.Add(3, TMPG_CODE.D_FLOW);
            CODE_Dictionary.Add(4, TMPG_CODE.T_FLOW);
            CODE_Dictionary.Add(5, TMPG_CODE.B_CONC);
            CODE_Dictionary.Add(6, TMPG_CODE.C_CONC);
            CODE_Dictionary.Add(7, TMPG_CODE.D_CONC);
            CODE_Dictionary.Add(8, TMPG_CODE.B_CURV);
            CODE_Dictionary.Add(9, TMPG_CODE.C_CURV);
            CODE_Dictionary.Add(10, TMPG_CODE.D_CURV);
            CODE_Dictionary.Add(11, TMPG_CODE.A_PRES);
            CODE_Dictionary.Add(12, TMPG_CODE.B_PRES);
            CODE_Dictionary.Add(13, TMPG_CODE.C_PRES);
            CODE_Dictionary.Add(14, TMPG_CODE.D_PRES);
            CODE_Dictionary.Add(15, TMPG_CODE.T_FLOW3);
            CODE_Dictionary.Add(16, TMPG_CODE.T_FLOW4);

            // Detector A codes occupy raw 20 to 48 and detector B codes raw 50 to 78, with each B
            // code 30 above its A counterpart (AWAVE 20, BWAVE 50). Gaps such as 24, 27 and 54
            // translate to nothing.
            CODE_Dictionary.Add(20, TMPG_CODE.AWAVE);
            CODE_Dictionary.Add(21, TMPG_CODE.AWAVE2);
            CODE_Dictionary.Add(22, TMPG_CODE.AEX_WAV);
            CODE_Dictionary.Add(23, TMPG_CODE.AEM_WAV);
            CODE_Dictionary.Add(25, TMPG_CODE.AGAIN);
            CODE_Dictionary.Add(26, TMPG_CODE.ASENS);
            CODE_Dictionary.Add(28, TMPG_CODE.AGAIN2);
            CODE_Dictionary.Add(29, TMPG_CODE.ARANGE);
            CODE_Dictionary.Add(31, TMPG_CODE.ARESP);
            CODE_Dictionary.Add(33, TMPG_CODE.APOL);
            CODE_Dictionary.Add(34, TMPG_CODE.ACELL_T);
            CODE_Dictionary.Add(35, TMPG_CODE.AZERO);
            CODE_Dictionary.Add(37, TMPG_CODE.ALAMP);
            CODE_Dictionary.Add(38, TMPG_CODE.APOL2);
            CODE_Dictionary.Add(43, TMPG_CODE.ABALANC);
            CODE_Dictionary.Add(44, TMPG_CODE.AR_CLOS);
            CODE_Dictionary.Add(45, TMPG_CODE.AR_FLOW);
            CODE_Dictionary.Add(46, TMPG_CODE.ARNG_A);
            CODE_Dictionary.Add(47, TMPG_CODE.ARNG_P);
            CODE_Dictionary.Add(48, TMPG_CODE.ASVWAST);

            CODE_Dictionary.Add(50, TMPG_CODE.BWAVE);
            CODE_Dictionary.Add(51, TMPG_CODE.BWAVE2);
            CODE_Dictionary.Add(52, TMPG_CODE.BEX_WAV);
            CODE_Dictionary.Add(53, TMPG_CODE.BEM_WAV);
            CODE_Dictionary.Add(55, TMPG_CODE.BGAIN);
            CODE_Dictionary.Add(56, TMPG_CODE.BSENS);
            CODE_Dictionary.Add(58, TMPG_CODE.BGAIN2);
            CODE_Dictionary.Add(59, TMPG_CODE.BRANGE);
            CODE_Dictionary.Add(61, TMPG_CODE.BRESP);
            CODE_Dictionary.Add(63, TMPG_CODE.BPOL);
            CODE_Dictionary.Add(64, TMPG_CODE.BCELL_T);
            CODE_Dictionary.Add(65, TMPG_CODE.BZERO);
            CODE_Dictionary.Add(67, TMPG_CODE.BLAMP);
            CODE_Dictionary.Add(68, TMPG_CODE.BPOL2);
            CODE_Dictionary.Add(73, TMPG_CODE.BBALANC);
            CODE_Dictionary.Add(74, TMPG_CODE.BR_CLOS);
            CODE_Dictionary.Add(75, TMPG_CODE.BR_FLOW);
            CODE_Dictionary.Add(76, TMPG_CODE.BRNG_A);
            CODE_Dictionary.Add(77, TMPG_CODE.BRNG_P);
            CODE_Dictionary.Add(78, TMPG_CODE.BSVWAST);

            CODE_Dictionary.Add(80, TMPG_CODE.OVEN_T);

            CODE_Dictionary.Add(82, TMPG_CODE.RV_A);
            CODE_Dictionary.Add(83, TMPG_CODE.RV_B);
            CODE_Dictionary.Add(84, TMPG_CODE.RV_C);
            CODE_Dictionary.Add(85, TMPG_CODE.RV_D);
            CODE_Dictionary.Add(86, TMPG_CODE.SV);
            CODE_Dictionary.Add(87, TMPG_CODE.EVENT);
            CODE_Dictionary.Add(88, TMPG_CODE.DEGAS);
            CODE_Dictionary.Add(89, TMPG_CODE.SYR_SI);
            CODE_Dictionary.Add(90, TMPG_CODE.SYR_SO);
            CODE_Dictionary.Add(91, TMPG_CODE.SYRNG);
            CODE_Dictionary.Add(92, TMPG_CODE.RINSE);
            CODE_Dictionary.Add(93, TMPG_CODE.SYRVLV);
            CODE_Dictionary.Add(94, TMPG_CODE.INJECT);
            CODE_Dictionary.Add(95, TMPG_CODE.S_PRET);
            CODE_Dictionary.Add(96, TMPG_CODE.START);
            CODE_Dictionary.Add(97, TMPG_CODE.STOP);
            CODE_Dictionary.Add(98, TMPG_CODE.POWER);
            CODE_Dictionary.Add(99, TMPG_CODE.SPURGE);
            CODE_Dictionary.Add(100, TMPG_CODE.IPURGE);
            CODE_Dictionary.Add(101, TMPG_CODE.C_CONC2);
            CODE_Dictionary.Add(102, TMPG_CODE.D_CONC2);

            CODE_Dictionary.Add(104, TMPG_CODE.C_CURV2);
            CODE_Dictionary.Add(105, TMPG_CODE.D_CURV2);

            CODE_Dictionary.Add(106, TMPG_CODE.B_CONC3);
            CODE_Dictionary.Add(107, TMPG_CODE.C_CONC3);
            CODE_Dictionary.Add(108, TMPG_CODE.D_CONC3);
            CODE_Dictionary.Add(109, TMPG_CODE.B_CURV3);
            CODE_Dictionary.Add(110, TMPG_CODE.C_CURV3);
            CODE_Dictionary.Add(111, TMPG_CODE.D_CURV3);

            CODE_Dictionary.Add(112, TMPG_CODE.B_CONC4);
            CODE_Dictionary.Add(113, TMPG_CODE.C_CONC4);
            CODE_Dictionary.Add(114, TMPG_CODE.D_CONC4);
            CODE_Dictionary.Add(115, TMPG_CODE.B_CURV4);
            CODE_Dictionary.Add(116, TMPG_CODE.C_CURV4);
            CODE_Dictionary.Add(117, TMPG_CODE.D_CURV4);

            CODE_Dictionary.Add(118, TMPG_CODE.SILVLV1);
            CODE_Dictionary.Add(119, TMPG_CODE.SILVLV2);
            CODE_Dictionary.Add(120, TMPG_CODE.SILVLV3);
            CODE_Dictionary.Add(121, TMPG_CODE.SILVLV4);
            CODE_Dictionary.Add(122, TMPG_CODE.SILVLV5);
            CODE_Dictionary.Add(123, TMPG_CODE.SILVLV6);
            CODE_Dictionary.Add(124, TMPG_CODE.SILVLV7);
            CODE_Dictionary.Add(125, TMPG_CODE.SILVLV8);

            CODE_Dictionary.Add(128, TMPG_CODE.ASHTVLV);
            CODE_Dictionary.Add(129, TMPG_CODE.BSHTVLV);
            CODE_Dictionary.Add(130, TMPG_CODE.CSHTVLV);
            CODE_Dictionary.Add(131, TMPG_CODE.DSHTVLV);

            CODE_Dictionary.Add(132, TMPG_CODE.ABPRPSW);
            CODE_Dictionary.Add(133, TMPG_CODE.BBPRPSW);

            CODE_Dictionary.Add(134, TMPG_CODE.ARANGE2);
            CODE_Dictionary.Add(135, TMPG_CODE.AEXWAV2);
            CODE_Dictionary.Add(136, TMPG_CODE.AEXWAV3);
            CODE_Dictionary.Add(137, TMPG_CODE.AEXWAV4);
            CODE_Dictionary.Add(138, TMPG_CODE.AEMWAV2);
            CODE_Dictionary.Add(139, TMPG_CODE.AEMWAV3);
            CODE_Dictionary.Add(140, TMPG_CODE.AEMWAV4);

            CODE_Dictionary.Add(153, TMPG_CODE.PASV2);
            CODE_Dictionary.Add(154, TMPG_CODE.PBSV2);
            CODE_Dictionary.Add(155, TMPG_CODE.PCSV2);
            CODE_Dictionary.Add(156, TMPG_CODE.PDSV2);

            CODE_Dictionary.Add(157, TMPG_CODE.BRANGE2);
            CODE_Dictionary.Add(158, TMPG_CODE.BEXWAV2);
            CODE_Dictionary.Add(159, TMPG_CODE.BEXWAV3);
            CODE_Dictionary.Add(160, TMPG_CODE.BEXWAV4);
            CODE_Dictionary.Add(161, TMPG_CODE.BEMWAV2);
            CODE_Dictionary.Add(162, TMPG_CODE.BEMWAV3);
            CODE_Dictionary.Add(163, TMPG_CODE.BEMWAV4);

            CODE_Dictionary.Add(180, TMPG_CODE.CTO_RVL);
            CODE_Dictionary.Add(181, TMPG_CODE.CTO_RVR);

            CODE_Dictionary.Add(182, TMPG_CODE.LINEART);
            CODE_Dictionary.Add(186, TMPG_CODE.BLINEART);
            CODE_Dictionary.Add(187, TMPG_CODE.CLINEART);
            CODE_Dictionary.Add(188, TMPG_CODE.DLINEART);

            CODE_Dictionary.Add(190, TMPG_CODE.T_FLOW2);

            CODE_Dictionary.Add(191, TMPG_CODE.BRV_A);
            CODE_Dictionary.Add(192, TMPG_CODE.BRV_B);
            CODE_Dictionary.Add(193, TMPG_CODE.BRV_C);
            CODE_Dictionary.Add(194, TMPG_CODE.BRV_D);
            CODE_Dictionary.Add(195, TMPG_CODE.BSV);
            CODE_Dictionary.Add(196, TMPG_CODE.BDEGAS);

            CODE_Dictionary.Add(197, TMPG_CODE.PASV);
            CODE_Dictionary.Add(198, TMPG_CODE.PBSV);
            CODE_Dictionary.Add(199, TMPG_CODE.PCSV);
            CODE_Dictionary.Add(200, TMPG_CODE.PDSV);

            // Raw code 201 starts as B_CONC2. SysConDeviceID replaces it with SMPL_C for the
            // LC2010 controller or writes B_CONC2 again for any other controller.
            CODE_Dictionary.Add(201, TMPG_CODE.B_CONC2);
            CODE_Dictionary.Add(202, TMPG_CODE.Ppurge);
            CODE_Dictionary.Add(203, TMPG_CODE.EVENT3);
            CODE_Dictionary.Add(204, TMPG_CODE.EVENT4);
            CODE_Dictionary.Add(205, TMPG_CODE.EVENT5);
            CODE_Dictionary.Add(206, TMPG_CODE.B_CURV2);

            //Mass
            CODE_Dictionary.Add(211, TMPG_CODE.SPSW);
            CODE_Dictionary.Add(212, TMPG_CODE.ASVLVL);
            CODE_Dictionary.Add(220, TMPG_CODE.BSVLVL);

            //SFC
            CODE_Dictionary.Add(227, TMPG_CODE.SFEWASH);
            CODE_Dictionary.Add(228, TMPG_CODE.SFESTOP);
            CODE_Dictionary.Add(229, TMPG_CODE.ABPRPRS);
            CODE_Dictionary.Add(230, TMPG_CODE.BBPRPRS);

            CODE_Dictionary.Add(231, TMPG_CODE.STLOOP);
            CODE_Dictionary.Add(232, TMPG_CODE.LOOP);
            CODE_Dictionary.Add(233, TMPG_CODE.HOLD);

            CODE_Dictionary.Add(234, TMPG_CODE.B_OVENT);
            CODE_Dictionary.Add(235, TMPG_CODE.C_OVENT);
            CODE_Dictionary.Add(236, TMPG_CODE.D_OVENT);
            CODE_Dictionary.Add(240, TMPG_CODE.BCTORVL);
            CODE_Dictionary.Add(241, TMPG_CODE.CCTORVL);
            CODE_Dictionary.Add(242, TMPG_CODE.DCTORVL);
            CODE_Dictionary.Add(243, TMPG_CODE.BCTORVR);
            CODE_Dictionary.Add(244, TMPG_CODE.CCTORVR);
            CODE_Dictionary.Add(245, TMPG_CODE.DCTORVR);
            CODE_Dictionary.Add(246, TMPG_CODE.VNTVLV);
            CODE_Dictionary.Add(247, TMPG_CODE.EXTVLV);

            //ASS_TMPG
            CODE_Dictionary.Add(305, TMPG_CODE.LOCK);
            CODE_Dictionary.Add(306, TMPG_CODE.SLOPE);
            CODE_Dictionary.Add(307, TMPG_CODE.LEVEL);
            CODE_Dictionary.Add(308, TMPG_CODE.SOR_LV);
            CODE_Dictionary.Add(309, TMPG_CODE.VLV_OPN);
            CODE_Dictionary.Add(310, TMPG_CODE.VLV_CLS);
            CODE_Dictionary.Add(311, TMPG_CODE.I_VIAL);
            CODE_Dictionary.Add(312, TMPG_CODE.F_VIAL);
            CODE_Dictionary.Add(313, TMPG_CODE.PK_NO);
            CODE_Dictionary.Add(314, TMPG_CODE.DIV_TM);
            CODE_Dictionary.Add(315, TMPG_CODE.BAND);
            CODE_Dictionary.Add(316, TMPG_CODE.HI_WRL);
            CODE_Dictionary.Add(317, TMPG_CODE.LO_WRL);
            CODE_Dictionary.Add(318, TMPG_CODE.PURGE);
            CODE_Dictionary.Add(319, TMPG_CODE.GOTO_V);
            CODE_Dictionary.Add(320, TMPG_CODE.RET_V);
            CODE_Dictionary.Add(321, TMPG_CODE.V_VOL);

            //Added in Ver 3.0
            CODE_Dictionary.Add(30, TMPG_CODE.AHV);
            CODE_Dictionary.Add(32, TMPG_CODE.AMARK);

            CODE_Dictionary.Add(36, TMPG_CODE.ASCAN);
            CODE_Dictionary.Add(39, TMPG_CODE.ATEMP);
            CODE_Dictionary.Add(40, TMPG_CODE.APLOT);

            // These additions keep the A/B offset of 30 (30 and 60, 32 and 62, 36 and 66, 39 and
            // 69, 40 and 70). Their position in the list does not matter because lookups are by
            // key.
            CODE_Dictionary.Add(60, TMPG_CODE.BHV);
            CODE_Dictionary.Add(62, TMPG_CODE.BMARK);
            CODE_Dictionary.Add(66, TMPG_CODE.BSCAN);
            CODE_Dictionary.Add(69, TMPG_CODE.BTEMP);
            CODE_Dictionary.Add(70, TMPG_CODE.BPLOT);
            #endregion

            #region DisableValueList initialization
            // SetParamData does not read TMPGdata for these codes and stores both DataValue and
            // DataCode as null for them.
            DisableValueList = new List<TMPG_CODE>();
            DisableValueList.Add(TMPG_CODE.START);
            DisableValueList.Add(TMPG_CODE.STOP);
            DisableValueList.Add(TMPG_CODE.RINSE);
            DisableValueList.Add(TMPG_CODE.START);
            DisableValueList.Add(TMPG_CODE.INJECT);
            DisableValueList.Add(TMPG_CODE.S_PRET);
            DisableValueList.Add(TMPG_CODE.SPURGE);
            DisableValueList.Add(TMPG_CODE.IPURGE);
            DisableValueList.Add(TMPG_CODE.ABALANC);
            DisableValueList.Add(TMPG_CODE.BBALANC);
            DisableValueList.Add(TMPG_CODE.AMARK);
            DisableValueList.Add(TMPG_CODE.BMARK);
            DisableValueList.Add(TMPG_CODE.AZERO);
            DisableValueList.Add(TMPG_CODE.BZERO);
            DisableValueList.Add(TMPG_CODE.APLOT);
            DisableValueList.Add(TMPG_CODE.BPLOT);
            DisableValueList.Add(TMPG_CODE.AR_FLOW);
            DisableValueList.Add(TMPG_CODE.BR_FLOW);
            DisableValueList.Add(TMPG_CODE.AR_CLOS);
            DisableValueList.Add(TMPG_CODE.BR_CLOS);
            DisableValueList.Add(TMPG_CODE.SPSW);
            DisableValueList.Add(TMPG_CODE.STLOOP);
            DisableValueList.Add(TMPG_CODE.HOLD);
            DisableValueList.Add(TMPG_CODE.SFEWASH);
            DisableValueList.Add(TMPG_CODE.SFESTOP);
            #endregion

            #region ValueDictionary initialization
            // Maps a step code to the table that turns its float data into a named TMPG_VALUE.
            // Codes without a table, and data with no matching key, stay numeric in DataValue.
            // Keys must match the float exactly: data 1.0 finds key 1, but 1.5 finds nothing.
            ValueDictionary = new Dictionary<TMPG_CODE, Dictionary<float, TMPG_VALUE>>();

            // The ARESP and BRESP defaults equal the default branches of the detector setters,
            // including Resp_2 at key 10 after Resp_10 at key 9.
            ValueDictionary[TMPG_CODE.ARESP] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ARESP][0] = TMPG_VALUE.Resp_No_Filter;
            ValueDictionary[TMPG_CODE.ARESP][1] = TMPG_VALUE.Resp_0_0_5;
            ValueDictionary[TMPG_CODE.ARESP][2] = TMPG_VALUE.Resp_0_1;
            ValueDictionary[TMPG_CODE.ARESP][3] = TMPG_VALUE.Resp_0_5;
            ValueDictionary[TMPG_CODE.ARESP][4] = TMPG_VALUE.Resp_1;
            ValueDictionary[TMPG_CODE.ARESP][5] = TMPG_VALUE.Resp_1_5;
            ValueDictionary[TMPG_CODE.ARESP][6] = TMPG_VALUE.Resp_3;
            ValueDictionary[TMPG_CODE.ARESP][7] = TMPG_VALUE.Resp_6;
            ValueDictionary[TMPG_CODE.ARESP][8] = TMPG_VALUE.Resp_8;
            ValueDictionary[TMPG_CODE.ARESP][9] = TMPG_VALUE.Resp_10;
            ValueDictionary[TMPG_CODE.ARESP][10] = TMPG_VALUE.Resp_2;

            ValueDictionary[TMPG_CODE.BRESP] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BRESP][0] = TMPG_VALUE.Resp_No_Filter;
            ValueDictionary[TMPG_CODE.BRESP][1] = TMPG_VALUE.Resp_0_0_5;
            ValueDictionary[TMPG_CODE.BRESP][2] = TMPG_VALUE.Resp_0_1;
            ValueDictionary[TMPG_CODE.BRESP][3] = TMPG_VALUE.Resp_0_5;
            ValueDictionary[TMPG_CODE.BRESP][4] = TMPG_VALUE.Resp_1;
            ValueDictionary[TMPG_CODE.BRESP][5] = TMPG_VALUE.Resp_1_5;
            ValueDictionary[TMPG_CODE.BRESP][6] = TMPG_VALUE.Resp_3;
            ValueDictionary[TMPG_CODE.BRESP][7] = TMPG_VALUE.Resp_6;
            ValueDictionary[TMPG_CODE.BRESP][8] = TMPG_VALUE.Resp_8;
            ValueDictionary[TMPG_CODE.BRESP][9] = TMPG_VALUE.Resp_10;
            ValueDictionary[TMPG_CODE.BRESP][10] = TMPG_VALUE.Resp_2;

            // Polarity uses the signed keys -1 and 1, so a data value of 0 has no entry and stays
            // numeric.
            ValueDictionary[TMPG_CODE.APOL] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.APOL][-1] = TMPG_VALUE.Pol_Minus;
            ValueDictionary[TMPG_CODE.APOL][1] = TMPG_VALUE.Pol_Plus;
            ValueDictionary[TMPG_CODE.APOL2] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.APOL2][-1] = TMPG_VALUE.Pol_Minus;
            ValueDictionary[TMPG_CODE.APOL2][1] = TMPG_VALUE.Pol_Plus;
            ValueDictionary[TMPG_CODE.BPOL] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BPOL][-1] = TMPG_VALUE.Pol_Minus;
            ValueDictionary[TMPG_CODE.BPOL][1] = TMPG_VALUE.Pol_Plus;
            ValueDictionary[TMPG_CODE.BPOL2] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BPOL2][-1] = TMPG_VALUE.Pol_Minus;
            ValueDictionary[TMPG_CODE.BPOL2][1] = TMPG_VALUE.Pol_Plus;

            ValueDictionary[TMPG_CODE.ALAMP] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ALAMP][0] = TMPG_VALUE.Lamp_Off;
            ValueDictionary[TMPG_CODE.ALAMP][1] = TMPG_VALUE.Lamp_D2;
            ValueDictionary[TMPG_CODE.ALAMP][2] = TMPG_VALUE.Lamp_W;
            ValueDictionary[TMPG_CODE.ALAMP][3] = TMPG_VALUE.Lamp_D2W;
            ValueDictionary[TMPG_CODE.BLAMP] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BLAMP][0] = TMPG_VALUE.Lamp_Off;
            ValueDictionary[TMPG_CODE.BLAMP][1] = TMPG_VALUE.Lamp_D2;
            ValueDictionary[TMPG_CODE.BLAMP][2] = TMPG_VALUE.Lamp_W;
            ValueDictionary[TMPG_CODE.BLAMP][3] = TMPG_VALUE.Lamp_D2W;

            ValueDictionary[TMPG_CODE.ASVWAST] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ASVWAST][0] = TMPG_VALUE.SVWaste_Auto;
            ValueDictionary[TMPG_CODE.ASVWAST][1] = TMPG_VALUE.SVWaste_Drain;
            ValueDictionary[TMPG_CODE.BSVWAST] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BSVWAST][0] = TMPG_VALUE.SVWaste_Auto;
            ValueDictionary[TMPG_CODE.BSVWAST][1] = TMPG_VALUE.SVWaste_Drain;

            ValueDictionary[TMPG_CODE.ASCAN] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ASCAN][0] = TMPG_VALUE.Scan_0;
            ValueDictionary[TMPG_CODE.ASCAN][1] = TMPG_VALUE.Scan_1;
            ValueDictionary[TMPG_CODE.ASCAN][2] = TMPG_VALUE.Scan_2;
            ValueDictionary[TMPG_CODE.BSCAN] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BSCAN][0] = TMPG_VALUE.Scan_0;
            ValueDictionary[TMPG_CODE.BSCAN][1] = TMPG_VALUE.Scan_1;
            ValueDictionary[TMPG_CODE.BSCAN][2] = TMPG_VALUE.Scan_2;

            ValueDictionary[TMPG_CODE.ASENS] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ASENS][1] = TMPG_VALUE.Sense_High;
            ValueDictionary[TMPG_CODE.ASENS][2] = TMPG_VALUE.Sense_Medium;
            ValueDictionary[TMPG_CODE.ASENS][3] = TMPG_VALUE.Sense_Low;
            ValueDictionary[TMPG_CODE.BSENS] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BSENS][1] = TMPG_VALUE.Sense_High;
            ValueDictionary[TMPG_CODE.BSENS][2] = TMPG_VALUE.Sense_Medium;
            ValueDictionary[TMPG_CODE.BSENS][3] = TMPG_VALUE.Sense_Low;

            // AGAIN and BGAIN start with the x1, x4, x16 layout that the detector setters use for
            // RF models; the setters' default branch switches them to the five decimal gains.
            // AGAIN2 and BGAIN2 are not touched by any setter.
            ValueDictionary[TMPG_CODE.AGAIN] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.AGAIN][1] = TMPG_VALUE.Gain_x1;
            ValueDictionary[TMPG_CODE.AGAIN][2] = TMPG_VALUE.Gain_x4;
            ValueDictionary[TMPG_CODE.AGAIN][3] = TMPG_VALUE.Gain_x16;
            ValueDictionary[TMPG_CODE.AGAIN2] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.AGAIN2][1] = TMPG_VALUE.Gain_x1;
            ValueDictionary[TMPG_CODE.AGAIN2][2] = TMPG_VALUE.Gain_x4;
            ValueDictionary[TMPG_CODE.AGAIN2][3] = TMPG_VALUE.Gain_x16;

            ValueDictionary[TMPG_CODE.BGAIN] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BGAIN][1] = TMPG_VALUE.Gain_x1;
            ValueDictionary[TMPG_CODE.BGAIN][2] = TMPG_VALUE.Gain_x4;
            ValueDictionary[TMPG_CODE.BGAIN][3] = TMPG_VALUE.Gain_x16;
            ValueDictionary[TMPG_CODE.BGAIN2] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BGAIN2][1] = TMPG_VALUE.Gain_x1;
            ValueDictionary[TMPG_CODE.BGAIN2][2] = TMPG_VALUE.Gain_x4;
            ValueDictionary[TMPG_CODE.BGAIN2][3] = TMPG_VALUE.Gain_x16;

            // ARANGE, ARANGE2, BRANGE and BRANGE2 map keys 0 to 9 to Range_0 to Range_9, so any
            // whole number in that range becomes a named value.
            ValueDictionary[TMPG_CODE.ARANGE] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ARANGE][0] = TMPG_VALUE.Range_0;
            ValueDictionary[TMPG_CODE.ARANGE][1] = TMPG_VALUE.Range_1;
            ValueDictionary[TMPG_CODE.ARANGE][2] = TMPG_VALUE.Range_2;
            ValueDictionary[TMPG_CODE.ARANGE][3] = TMPG_VALUE.Range_3;
            ValueDictionary[TMPG_CODE.ARANGE][4] = TMPG_VALUE.Range_4;
            ValueDictionary[TMPG_CODE.ARANGE][5] = TMPG_VALUE.Range_5;
            ValueDictionary[TMPG_CODE.ARANGE][6] = TMPG_VALUE.Range_6;
            ValueDictionary[TMPG_CODE.ARANGE][7] = TMPG_VALUE.Range_7;
            ValueDictionary[TMPG_CODE.ARANGE][8] = TMPG_VALUE.Range_8;
            ValueDictionary[TMPG_CODE.ARANGE][9] = TMPG_VALUE.Range_9;
            ValueDictionary[TMPG_CODE.ARANGE2] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ARANGE2][0] = TMPG_VALUE.Range_0;
            ValueDictionary[TMPG_CODE.ARANGE2][1] = TMPG_VALUE.Range_1;
            ValueDictionary[TMPG_CODE.ARANGE2][2] = TMPG_VALUE.Range_2;
            ValueDictionary[TMPG_CODE.ARANGE2][3] = TMPG_VALUE.Range_3;
            ValueDictionary[TMPG_CODE.ARANGE2][4] = TMPG_VALUE.Range_4;
            ValueDictionary[TMPG_CODE.ARANGE2][5] = TMPG_VALUE.Range_5;
            ValueDictionary[TMPG_CODE.ARANGE2][6] = TMPG_VALUE.Range_6;
            ValueDictionary[TMPG_CODE.ARANGE2][7] = TMPG_VALUE.Range_7;
            ValueDictionary[TMPG_CODE.ARANGE2][8] = TMPG_VALUE.Range_8;
            ValueDictionary[TMPG_CODE.ARANGE2][9] = TMPG_VALUE.Range_9;
            ValueDictionary[TMPG_CODE.BRANGE] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BRANGE][0] = TMPG_VALUE.Range_0;
            ValueDictionary[TMPG_CODE.BRANGE][1] = TMPG_VALUE.Range_1;
            ValueDictionary[TMPG_CODE.BRANGE][2] = TMPG_VALUE.Range_2;
            ValueDictionary[TMPG_CODE.BRANGE][3] = TMPG_VALUE.Range_3;
            ValueDictionary[TMPG_CODE.BRANGE][4] = TMPG_VALUE.Range_4;
            ValueDictionary[TMPG_CODE.BRANGE][5] = TMPG_VALUE.Range_5;
            ValueDictionary[TMPG_CODE.BRANGE][6] = TMPG_VALUE.Range_6;
            ValueDictionary[TMPG_CODE.BRANGE][7] = TMPG_VALUE.Range_7;
            ValueDictionary[TMPG_CODE.BRANGE][8] = TMPG_VALUE.Range_8;
            ValueDictionary[TMPG_CODE.BRANGE][9] = TMPG_VALUE.Range_9;
            ValueDictionary[TMPG_CODE.BRANGE2] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BRANGE2][0] = TMPG_VALUE.Range_0;
            ValueDictionary[TMPG_CODE.BRANGE2][1] = TMPG_VALUE.Range_1;
            ValueDictionary[TMPG_CODE.BRANGE2][2] = TMPG_VALUE.Range_2;
            ValueDictionary[TMPG_CODE.BRANGE2][3] = TMPG_VALUE.Range_3;
            ValueDictionary[TMPG_CODE.BRANGE2][4] = TMPG_VALUE.Range_4;
            ValueDictionary[TMPG_CODE.BRANGE2][5] = TMPG_VALUE.Range_5;
            ValueDictionary[TMPG_CODE.BRANGE2][6] = TMPG_VALUE.Range_6;
            ValueDictionary[TMPG_CODE.BRANGE2][7] = TMPG_VALUE.Range_7;
            ValueDictionary[TMPG_CODE.BRANGE2][8] = TMPG_VALUE.Range_8;
            ValueDictionary[TMPG_CODE.BRANGE2][9] = TMPG_VALUE.Range_9;

            // EVENT keys are digit sets (0, 1 to 4 and combinations such as 12, 134 and 1234),
            // each mapped to the Event_ member spelled with the same digits. Example: data 24
            // gives Event_24, while an unlisted combination such as 21 stays numeric.
            ValueDictionary[TMPG_CODE.EVENT] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.EVENT][0] = TMPG_VALUE.Event_0;
            ValueDictionary[TMPG_CODE.EVENT][1] = TMPG_VALUE.Event_1;
            ValueDictionary[TMPG_CODE.EVENT][2] = TMPG_VALUE.Event_2;
            ValueDictionary[TMPG_CODE.EVENT][3] = TMPG_VALUE.Event_3;
            ValueDictionary[TMPG_CODE.EVENT][4] = TMPG_VALUE.Event_4;
            ValueDictionary[TMPG_CODE.EVENT][12] = TMPG_VALUE.Event_12;
            ValueDictionary[TMPG_CODE.EVENT][13] = TMPG_VALUE.Event_13;
            ValueDictionary[TMPG_CODE.EVENT][14] = TMPG_VALUE.Event_14;
            ValueDictionary[TMPG_CODE.EVENT][23] = TMPG_VALUE.Event_23;
            ValueDictionary[TMPG_CODE.EVENT][24] = TMPG_VALUE.Event_24;
            ValueDictionary[TMPG_CODE.EVENT][34] = TMPG_VALUE.Event_34;
            ValueDictionary[TMPG_CODE.EVENT][123] = TMPG_VALUE.Event_123;
            ValueDictionary[TMPG_CODE.EVENT][124] = TMPG_VALUE.Event_124;
            ValueDictionary[TMPG_CODE.EVENT][134] = TMPG_VALUE.Event_134;
            ValueDictionary[TMPG_CODE.EVENT][234] = TMPG_VALUE.Event_234;
            ValueDictionary[TMPG_CODE.EVENT][1234] = TMPG_VALUE.Event_1234;

            //OPT_EVENT3:OPT_START , OPT_EVENT4:OPT_STOP , OPT_EVENT5:OPT_INJECT
            ValueDictionary[TMPG_CODE.EVENT3] = new Dictionary<float, TMPG_VALUE>();
            // EVENT3, EVENT4 and EVENT5 are plain on/off tables: 0 gives OptEvent_Off and 1 gives
            // OptEvent_On.
            ValueDictionary[TMPG_CODE.EVENT3][0] = TMPG_VALUE.OptEvent_Off;
            ValueDictionary[TMPG_CODE.EVENT3][1] = TMPG_VALUE.OptEvent_On;
            ValueDictionary[TMPG_CODE.EVENT4] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.EVENT4][0] = TMPG_VALUE.OptEvent_Off;
            ValueDictionary[TMPG_CODE.EVENT4][1] = TMPG_VALUE.OptEvent_On;
            ValueDictionary[TMPG_CODE.EVENT5] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.EVENT5][0] = TMPG_VALUE.OptEvent_Off;
            ValueDictionary[TMPG_CODE.EVENT5][1] = TMPG_VALUE.OptEvent_On;

            // Key 1 of DEGAS and BDEGAS is rewritten by SysConDeviceID to Degas_On or Degas_Purge
            // depending on the controller.
            ValueDictionary[TMPG_CODE.DEGAS] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.DEGAS][0] = TMPG_VALUE.Degas_Off;
            ValueDictionary[TMPG_CODE.DEGAS][1] = TMPG_VALUE.Degas_Purge;
            ValueDictionary[TMPG_CODE.DEGAS][2] = TMPG_VALUE.Degas_Operate;
            ValueDictionary[TMPG_CODE.BDEGAS] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BDEGAS][0] = TMPG_VALUE.Degas_Off;
            ValueDictionary[TMPG_CODE.BDEGAS][1] = TMPG_VALUE.Degas_Purge;
            ValueDictionary[TMPG_CODE.BDEGAS][2] = TMPG_VALUE.Degas_Operate;

            ValueDictionary[TMPG_CODE.POWER] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.POWER][0] = TMPG_VALUE.Power_Off;
            ValueDictionary[TMPG_CODE.POWER][1] = TMPG_VALUE.Power_On;

            // The pump valve tables start empty and are filled only by the PumpASVDeviceID to
            // PumpDSVDeviceID setters.
            ValueDictionary[TMPG_CODE.PASV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.PBSV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.PCSV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.PDSV] = new Dictionary<float, TMPG_VALUE>();

            // For each of the four shutoff valve codes, data 0, 1 and 2 give Open, Close and
            // Open_PumpOn.
            ValueDictionary[TMPG_CODE.ASHTVLV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ASHTVLV][0] = TMPG_VALUE.ShutoffValve_Open;
            ValueDictionary[TMPG_CODE.ASHTVLV][1] = TMPG_VALUE.ShutoffValve_Close;
            ValueDictionary[TMPG_CODE.ASHTVLV][2] = TMPG_VALUE.ShutoffValve_Open_PumpOn;
            ValueDictionary[TMPG_CODE.BSHTVLV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BSHTVLV][0] = TMPG_VALUE.ShutoffValve_Open;
            ValueDictionary[TMPG_CODE.BSHTVLV][1] = TMPG_VALUE.ShutoffValve_Close;
            ValueDictionary[TMPG_CODE.BSHTVLV][2] = TMPG_VALUE.ShutoffValve_Open_PumpOn;
            ValueDictionary[TMPG_CODE.CSHTVLV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.CSHTVLV][0] = TMPG_VALUE.ShutoffValve_Open;
            ValueDictionary[TMPG_CODE.CSHTVLV][1] = TMPG_VALUE.ShutoffValve_Close;
            ValueDictionary[TMPG_CODE.CSHTVLV][2] = TMPG_VALUE.ShutoffValve_Open_PumpOn;
            ValueDictionary[TMPG_CODE.DSHTVLV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.DSHTVLV][0] = TMPG_VALUE.ShutoffValve_Open;
            ValueDictionary[TMPG_CODE.DSHTVLV][1] = TMPG_VALUE.ShutoffValve_Close;
            ValueDictionary[TMPG_CODE.DSHTVLV][2] = TMPG_VALUE.ShutoffValve_Open_PumpOn;

            ValueDictionary[TMPG_CODE.Ppurge] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.Ppurge][0] = TMPG_VALUE.Purge_0;
            ValueDictionary[TMPG_CODE.Ppurge][1] = TMPG_VALUE.Purge_1;
            ValueDictionary[TMPG_CODE.Ppurge][2] = TMPG_VALUE.Purge_2;
            ValueDictionary[TMPG_CODE.Ppurge][3] = TMPG_VALUE.Purge_3;
            ValueDictionary[TMPG_CODE.Ppurge][4] = TMPG_VALUE.Purge_4;

            // The constructor's CODE_Dictionary never yields SMPL_C, so this table is only reached
            // after SysConDeviceID maps raw code 201 to SMPL_C.
            ValueDictionary[TMPG_CODE.SMPL_C] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.SMPL_C][0] = TMPG_VALUE.SampleCooler_Off;
            ValueDictionary[TMPG_CODE.SMPL_C][1] = TMPG_VALUE.SampleCooler_On;

            ValueDictionary[TMPG_CODE.SYRVLV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.SYRVLV][0] = TMPG_VALUE.SyrV_Left;
            ValueDictionary[TMPG_CODE.SYRVLV][1] = TMPG_VALUE.SyrV_Right;

            // SV and BSV default to Port_A to Port_D at keys 1 to 4; SubConASVDeviceID and
            // SubConBSVDeviceID patch them.
            ValueDictionary[TMPG_CODE.SV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.SV][1] = TMPG_VALUE.Port_A;
            ValueDictionary[TMPG_CODE.SV][2] = TMPG_VALUE.Port_B;
            ValueDictionary[TMPG_CODE.SV][3] = TMPG_VALUE.Port_C;
            ValueDictionary[TMPG_CODE.SV][4] = TMPG_VALUE.Port_D;

            ValueDictionary[TMPG_CODE.BSV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BSV][1] = TMPG_VALUE.Port_A;
            ValueDictionary[TMPG_CODE.BSV][2] = TMPG_VALUE.Port_B;
            ValueDictionary[TMPG_CODE.BSV][3] = TMPG_VALUE.Port_C;
            ValueDictionary[TMPG_CODE.BSV][4] = TMPG_VALUE.Port_D;

            // RV_A and RV_B, and likewise BRV_A and BRV_B, are two-position tables keyed 0 and 1.
            // RV_C, RV_D and their B forms are six-position tables keyed 1 to 6, with no key 0.
            ValueDictionary[TMPG_CODE.RV_A] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.RV_A][0] = TMPG_VALUE.RV2_0;
            ValueDictionary[TMPG_CODE.RV_A][1] = TMPG_VALUE.RV2_1;
            ValueDictionary[TMPG_CODE.RV_B] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.RV_B][0] = TMPG_VALUE.RV2_0;
            ValueDictionary[TMPG_CODE.RV_B][1] = TMPG_VALUE.RV2_1;
            ValueDictionary[TMPG_CODE.RV_C] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.RV_C][1] = TMPG_VALUE.RV6_1;
            ValueDictionary[TMPG_CODE.RV_C][2] = TMPG_VALUE.RV6_2;
            ValueDictionary[TMPG_CODE.RV_C][3] = TMPG_VALUE.RV6_3;
            ValueDictionary[TMPG_CODE.RV_C][4] = TMPG_VALUE.RV6_4;
            ValueDictionary[TMPG_CODE.RV_C][5] = TMPG_VALUE.RV6_5;
            ValueDictionary[TMPG_CODE.RV_C][6] = TMPG_VALUE.RV6_6;
            ValueDictionary[TMPG_CODE.RV_D] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.RV_D][1] = TMPG_VALUE.RV6_1;
            ValueDictionary[TMPG_CODE.RV_D][2] = TMPG_VALUE.RV6_2;
            ValueDictionary[TMPG_CODE.RV_D][3] = TMPG_VALUE.RV6_3;
            ValueDictionary[TMPG_CODE.RV_D][4] = TMPG_VALUE.RV6_4;
            ValueDictionary[TMPG_CODE.RV_D][5] = TMPG_VALUE.RV6_5;
            ValueDictionary[TMPG_CODE.RV_D][6] = TMPG_VALUE.RV6_6;

            ValueDictionary[TMPG_CODE.BRV_A] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BRV_A][0] = TMPG_VALUE.RV2_0;
            ValueDictionary[TMPG_CODE.BRV_A][1] = TMPG_VALUE.RV2_1;
            ValueDictionary[TMPG_CODE.BRV_B] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BRV_B][0] = TMPG_VALUE.RV2_0;
            ValueDictionary[TMPG_CODE.BRV_B][1] = TMPG_VALUE.RV2_1;
            ValueDictionary[TMPG_CODE.BRV_C] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BRV_C][1] = TMPG_VALUE.RV6_1;
            ValueDictionary[TMPG_CODE.BRV_C][2] = TMPG_VALUE.RV6_2;
            ValueDictionary[TMPG_CODE.BRV_C][3] = TMPG_VALUE.RV6_3;
            ValueDictionary[TMPG_CODE.BRV_C][4] = TMPG_VALUE.RV6_4;
            ValueDictionary[TMPG_CODE.BRV_C][5] = TMPG_VALUE.RV6_5;
            ValueDictionary[TMPG_CODE.BRV_C][6] = TMPG_VALUE.RV6_6;
            ValueDictionary[TMPG_CODE.BRV_D] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BRV_D][1] = TMPG_VALUE.RV6_1;
            ValueDictionary[TMPG_CODE.BRV_D][2] = TMPG_VALUE.RV6_2;
            ValueDictionary[TMPG_CODE.BRV_D][3] = TMPG_VALUE.RV6_3;
            ValueDictionary[TMPG_CODE.BRV_D][4] = TMPG_VALUE.RV6_4;
            ValueDictionary[TMPG_CODE.BRV_D][5] = TMPG_VALUE.RV6_5;
            ValueDictionary[TMPG_CODE.BRV_D][6] = TMPG_VALUE.RV6_6;

            ValueDictionary[TMPG_CODE.LOCK] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.LOCK][0] = TMPG_VALUE.Lock_Unlock;
            ValueDictionary[TMPG_CODE.LOCK][1] = TMPG_VALUE.Lock_Lock;

            ValueDictionary[TMPG_CODE.ABPRPSW] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.ABPRPSW][0] = TMPG_VALUE.BPRPSW_Off;
            ValueDictionary[TMPG_CODE.ABPRPSW][1] = TMPG_VALUE.BPRPSW_On;
            ValueDictionary[TMPG_CODE.BBPRPSW] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.BBPRPSW][0] = TMPG_VALUE.BPRPSW_Off;
            ValueDictionary[TMPG_CODE.BBPRPSW][1] = TMPG_VALUE.BPRPSW_On;

            ValueDictionary[TMPG_CODE.VNTVLV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.VNTVLV][0] = TMPG_VALUE.VentValve_Extract;
            ValueDictionary[TMPG_CODE.VNTVLV][1] = TMPG_VALUE.VentValve_Vent;
            ValueDictionary[TMPG_CODE.EXTVLV] = new Dictionary<float, TMPG_VALUE>();
            ValueDictionary[TMPG_CODE.EXTVLV][0] = TMPG_VALUE.ExtractionValve_Static;
            ValueDictionary[TMPG_CODE.EXTVLV][1] = TMPG_VALUE.ExtractionValve_Dynamic;
            #endregion
        }

        /// <summary>
        /// Appends one TimeProgramData for each child of node that it can resolve and skips the
        /// rest without any error. Each child's own children are parameter nodes identified by
        /// their ID attribute and paired with streamType. The output depends on the static tables
        /// as last patched by the device-ID setters, and PressUnit must be set beforehand for
        /// pressure steps.
        /// </summary>
        internal void SetParamData(XmlNode node, string streamType)
        {
            // Each child of node is one step. Accepted steps are appended in the order the
            // children appear in the XML.
            foreach (XmlNode child in node.ChildNodes)
            {
                // Clearing per child ensures a parameter missing from this step cannot be read
                // from the previous one.
                this.ParamDictionary.Clear();
                foreach (XmlNode childChild in child.ChildNodes)
                {
                    // Every parameter node needs an ID attribute, and Add throws on a repeated key
                    // within one step. The lookups below build fresh keys, so they rely on
                    // LSSParameterKey comparing by stream type and ID; the stored value comes from
                    // the inherited GetParamValue.
                    ParamDictionary.Add(new LSSParameterKey(streamType, childChild.Attributes["ID"].InnerText), GetParamValue(childChild));
                }

                // TMPGtime is read with the indexer and no presence check, so it must exist in
                // every step; only its value may be null.
                var timeObj = ParamDictionary[new LSSParameterKey(streamType, TIME)].paramValue;
                float time = 0;
                // This null check matters because Convert.ToSingle(null) returns 0, so without it
                // a step with no time value would be stored at time 0. A null time drops the whole
                // step.
                if (timeObj != null)
                {
                    // The time is kept as converted, with no range check and no ordering check
                    // against earlier steps.
                    time = Convert.ToSingle(timeObj);

                    // TMPGcode is also read without a presence check, so it must exist in every
                    // step whose time is set.
                    var codeObj = ParamDictionary[new LSSParameterKey(streamType, CODE)].paramValue;
                    TMPG_CODE code;
                    TMPG_UNIT unit;

                    // Three gates, in order: the code value is not null, the raw number is known
                    // to CODE_Dictionary, and the resulting code has a unit in
                    // Code_UnitDictionary. The null test comes first because
                    // Convert.ToUInt32(null) returns 0, which would be read as A_FLOW. Failing any
                    // gate drops the step; for example, raw 24 yields nothing.
                    if ((codeObj != null) && CODE_Dictionary.TryGetValue(Convert.ToUInt32(codeObj), out code) && (Code_UnitDictionary.TryGetValue(code, out unit)))
                    {
                        // Both start null, and the branches below set at most one of them.
                        float? dataValue = null;
                        TMPG_VALUE? dataCode = null;

                        // For codes in DisableValueList both outputs stay null and TMPGdata is
                        // never read, so such steps need no data node.
                        if (!DisableValueList.Contains(code))
                        {
                            // TMPGdata is read without a presence check, so it must exist for
                            // every code outside DisableValueList.
                            object valObj = ParamDictionary[new LSSParameterKey(streamType, DATA)].paramValue;
                            // A null data value drops the step: continue moves to the next child
                            // without adding anything.
                            if (valObj == null)
                                continue;

                            // The value is converted to float before branching, so both the
                            // pressure path and the table lookup work on the same float.
                            dataValue = Convert.ToSingle(valObj);
                            // Pressure steps of the four pumps and the two back-pressure codes are
                            // never looked up in ValueDictionary; they always keep a number.
                            if ((code == TMPG_CODE.A_PRES) || (code == TMPG_CODE.B_PRES) || (code == TMPG_CODE.C_PRES) || (code == TMPG_CODE.D_PRES)
                                || (code == TMPG_CODE.ABPRPRS) || (code == TMPG_CODE.BBPRPRS))
                            {
                                // ToolConverter always receives SCL_PUNIT.KGF_CM2 as the source
                                // unit, so PressUnit only chooses the target unit. PressUnit
                                // defaults to KGF_CM2.
                                var convValue = ToolConverter.ConvertPressureValue(dataValue.Value, SCL_PUNIT.KGF_CM2, PressUnit);
                                dataValue = (float)convValue;
                            }
                            else
                            {
                                TMPG_VALUE value;
                                // A match replaces the number with the named value and leaves
                                // DataValue null. Example with the default tables: ARESP with data
                                // 3 gives DataCode Resp_0_5, and after DetADeviceID is set to
                                // RF10A the same data gives Resp_1_5. Data 3.5 has no key and
                                // stays as DataValue 3.5.
                                if ((ValueDictionary.ContainsKey(code) && ValueDictionary[code].TryGetValue((float)dataValue.Value, out value)))
                                {
                                    dataValue = null;
                                    dataCode = value;
                                }
                            }
                        }

                        // COMMENT is the only optional parameter; when it is absent or null, the
                        // comment becomes an empty string rather than null.
                        var comment = string.Empty;
                        if (ParamDictionary.ContainsKey(new LSSParameterKey(streamType, COMMENT)))
                        {
                            var commentObj = ParamDictionary[new LSSParameterKey(streamType, COMMENT)].paramValue;
                            if (commentObj != null)
                            {
                                comment = Convert.ToString(commentObj);
                            }
                        }
                        // For codes outside DisableValueList exactly one of dataValue and dataCode
                        // is non-null here, and for codes in the list both are null.
                        TimeProgramList.Add(new TimeProgramData(time,
                                                                unit,
                                                                code,
                                                                dataValue,
                                                                dataCode,
                                                                comment));
                        // Leaves the scratch map empty after an accepted step. A dropped step's
                        // values stay in the map until the next iteration clears it.
                        this.ParamDictionary.Clear();
                    }
                }
            }
        }

        #region Conversion information to Unit from code
        /// <summary>
        /// Gives each TMPG_CODE the instrument unit it belongs to. This table is initialised once
        /// for the type, and no setter patches it. SetParamData requires an entry here, so a code
        /// that CODE_Dictionary yields but that is missing from this table produces no step.
        /// UNKNOWN maps to TMPG_UNIT.UNKNOWN, but no raw code translates to UNKNOWN.
        /// </summary>
        private static Dictionary<TMPG_CODE, TMPG_UNIT> Code_UnitDictionary = new Dictionary<TMPG_CODE, TMPG_UNIT>()
        {
            {TMPG_CODE.UNKNOWN, TMPG_UNIT.UNKNOWN},
            {TMPG_CODE.A_FLOW, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_FLOW, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_FLOW, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_FLOW, TMPG_UNIT.Pumps},
            {TMPG_CODE.T_FLOW, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_CONC, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_CONC, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CONC, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_CURV, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_CURV, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CURV, TMPG_UNIT.Pumps},
            {TMPG_CODE.A_PRES, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_PRES, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_PRES, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_PRES, TMPG_UNIT.Pumps},
            {TMPG_CODE.T_FLOW3, TMPG_UNIT.Pumps},
            {TMPG_CODE.T_FLOW4, TMPG_UNIT.Pumps},

            {TMPG_CODE.AWAVE, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AWAVE2, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEX_WAV, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEM_WAV, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AGAIN, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ASENS, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AGAIN2, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ARANGE, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ARESP, TMPG_UNIT.Detector_A},
            {TMPG_CODE.APOL, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ACELL_T, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AZERO, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ALAMP, TMPG_UNIT.Detector_A},
            {TMPG_CODE.APOL2, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ABALANC, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AR_CLOS, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AR_FLOW, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ARNG_A, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ARNG_P, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ASVWAST, TMPG_UNIT.Detector_A},

            {TMPG_CODE.BWAVE, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BWAVE2, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEX_WAV, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEM_WAV, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BGAIN, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BSENS, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BGAIN2, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BRANGE, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BRESP, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BPOL, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BCELL_T, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BZERO, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BLAMP, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BPOL2, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BBALANC, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BR_CLOS, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BR_FLOW, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BRNG_A, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BRNG_P, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BSVWAST, TMPG_UNIT.Detector_B},

            {TMPG_CODE.OVEN_T, TMPG_UNIT.ColumnOven_A},
            {TMPG_CODE.RV_A, TMPG_UNIT.SubController_A},
            {TMPG_CODE.RV_B, TMPG_UNIT.SubController_A},
            {TMPG_CODE.RV_C, TMPG_UNIT.SubController_A},
            {TMPG_CODE.RV_D, TMPG_UNIT.SubController_A},
            {TMPG_CODE.SV, TMPG_UNIT.SubController_A},
            {TMPG_CODE.EVENT, TMPG_UNIT.SystemController},
            {TMPG_CODE.DEGAS, TMPG_UNIT.SubController_A},
            {TMPG_CODE.SYR_SI, TMPG_UNIT.SubController_A},
            {TMPG_CODE.SYR_SO, TMPG_UNIT.SubController_A},
            {TMPG_CODE.SYRNG, TMPG_UNIT.SubController_A},
            {TMPG_CODE.RINSE, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SYRVLV, TMPG_UNIT.SubController_A},
            {TMPG_CODE.INJECT, TMPG_UNIT.Autosampler},
            {TMPG_CODE.S_PRET, TMPG_UNIT.Autosampler},
            {TMPG_CODE.START, TMPG_UNIT.SystemController},
            {TMPG_CODE.STOP, TMPG_UNIT.SystemController},
            {TMPG_CODE.POWER, TMPG_UNIT.SystemController},
            {TMPG_CODE.SPURGE, TMPG_UNIT.Autosampler},
            {TMPG_CODE.IPURGE, TMPG_UNIT.SystemController},

            {TMPG_CODE.C_CONC2, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CONC2, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_CURV2, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CURV2, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_CONC3, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_CONC3, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CONC3, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_CURV3, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_CURV3, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CURV3, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_CONC4, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_CONC4, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CONC4, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_CURV4, TMPG_UNIT.Pumps},
            {TMPG_CODE.C_CURV4, TMPG_UNIT.Pumps},
            {TMPG_CODE.D_CURV4, TMPG_UNIT.Pumps},
            {TMPG_CODE.SILVLV1, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SILVLV2, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SILVLV3, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SILVLV4, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SILVLV5, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SILVLV6, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SILVLV7, TMPG_UNIT.Autosampler},
            {TMPG_CODE.SILVLV8, TMPG_UNIT.Autosampler},
            {TMPG_CODE.ASHTVLV, TMPG_UNIT.Pumps},
            {TMPG_CODE.BSHTVLV, TMPG_UNIT.Pumps},
            {TMPG_CODE.CSHTVLV, TMPG_UNIT.Pumps},
            {TMPG_CODE.DSHTVLV, TMPG_UNIT.Pumps},
            {TMPG_CODE.ABPRPSW, TMPG_UNIT.SFC_A},
            {TMPG_CODE.BBPRPSW, TMPG_UNIT.SFC_B},
            {TMPG_CODE.ARANGE2, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEXWAV2, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEXWAV3, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEXWAV4, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEMWAV2, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEMWAV3, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AEMWAV4, TMPG_UNIT.Detector_A},
            {TMPG_CODE.PASV2, TMPG_UNIT.Pumps},
            {TMPG_CODE.PBSV2, TMPG_UNIT.Pumps},
            {TMPG_CODE.PCSV2, TMPG_UNIT.Pumps},
            {TMPG_CODE.PDSV2, TMPG_UNIT.Pumps},
            {TMPG_CODE.BRANGE2, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEXWAV2, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEXWAV3, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEXWAV4, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEMWAV2, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEMWAV3, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BEMWAV4, TMPG_UNIT.Detector_B},
            {TMPG_CODE.CTO_RVL, TMPG_UNIT.ColumnOven_A},
            {TMPG_CODE.CTO_RVR, TMPG_UNIT.ColumnOven_A},
            {TMPG_CODE.LINEART, TMPG_UNIT.ColumnOven_A},
            {TMPG_CODE.BLINEART, TMPG_UNIT.ColumnOven_B},
            {TMPG_CODE.CLINEART, TMPG_UNIT.ColumnOven_C},
            {TMPG_CODE.DLINEART, TMPG_UNIT.ColumnOven_D},
            {TMPG_CODE.T_FLOW2, TMPG_UNIT.Pumps},
            {TMPG_CODE.BRV_A, TMPG_UNIT.SubController_B},
            {TMPG_CODE.BRV_B, TMPG_UNIT.SubController_B},
            {TMPG_CODE.BRV_C, TMPG_UNIT.SubController_B},
            {TMPG_CODE.BRV_D, TMPG_UNIT.SubController_B},
            {TMPG_CODE.BSV, TMPG_UNIT.SubController_B},
            {TMPG_CODE.BDEGAS, TMPG_UNIT.SubController_B},
            {TMPG_CODE.PASV, TMPG_UNIT.Pumps},
            {TMPG_CODE.PBSV, TMPG_UNIT.Pumps},
            {TMPG_CODE.PCSV, TMPG_UNIT.Pumps},
            {TMPG_CODE.PDSV, TMPG_UNIT.Pumps},
            {TMPG_CODE.B_CONC2, TMPG_UNIT.Pumps},
            {TMPG_CODE.Ppurge, TMPG_UNIT.Pumps},
            {TMPG_CODE.EVENT3, TMPG_UNIT.SystemController},
            {TMPG_CODE.EVENT4, TMPG_UNIT.SystemController},
            {TMPG_CODE.EVENT5, TMPG_UNIT.SystemController},
            {TMPG_CODE.B_CURV2, TMPG_UNIT.Pumps},
            {TMPG_CODE.SPSW, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ASVLVL, TMPG_UNIT.Detector_A},
            {TMPG_CODE.BSVLVL, TMPG_UNIT.Detector_B},
            {TMPG_CODE.SFEWASH, TMPG_UNIT.SFE},
            {TMPG_CODE.SFESTOP, TMPG_UNIT.SFE},
            {TMPG_CODE.ABPRPRS, TMPG_UNIT.SFC_A},
            {TMPG_CODE.BBPRPRS, TMPG_UNIT.SFC_B},
            {TMPG_CODE.STLOOP, TMPG_UNIT.SystemController},
            {TMPG_CODE.LOOP, TMPG_UNIT.SystemController},
            {TMPG_CODE.HOLD, TMPG_UNIT.SystemController},
            {TMPG_CODE.B_OVENT, TMPG_UNIT.ColumnOven_B},
            {TMPG_CODE.C_OVENT, TMPG_UNIT.ColumnOven_C},
            {TMPG_CODE.D_OVENT, TMPG_UNIT.ColumnOven_D},
            {TMPG_CODE.BCTORVL, TMPG_UNIT.ColumnOven_B},
            {TMPG_CODE.CCTORVL, TMPG_UNIT.ColumnOven_C},
            {TMPG_CODE.DCTORVL, TMPG_UNIT.ColumnOven_D},
            {TMPG_CODE.BCTORVR, TMPG_UNIT.ColumnOven_B},
            {TMPG_CODE.CCTORVR, TMPG_UNIT.ColumnOven_C},
            {TMPG_CODE.DCTORVR, TMPG_UNIT.ColumnOven_D},
            {TMPG_CODE.VNTVLV, TMPG_UNIT.SFE},
            {TMPG_CODE.EXTVLV, TMPG_UNIT.SFE},

            {TMPG_CODE.AHV, TMPG_UNIT.Detector_A},
            {TMPG_CODE.AMARK, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ASCAN, TMPG_UNIT.Detector_A},
            {TMPG_CODE.ATEMP, TMPG_UNIT.Detector_A},
            {TMPG_CODE.APLOT, TMPG_UNIT.Detector_A},
            {TMPG_CODE.BHV, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BMARK, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BSCAN, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BTEMP, TMPG_UNIT.Detector_B},
            {TMPG_CODE.BPLOT, TMPG_UNIT.Detector_B},

            {TMPG_CODE.SMPL_C, TMPG_UNIT.Autosampler}
        };
        #endregion

        #region Enum variable

        /// <summary>
        /// TMPG_CODE
        /// </summary>
        public enum TMPG_CODE
        {
            /// <summary>
            /// UNKNOWN is -1 so it cannot collide with the real codes, which start at 0.
            /// </summary>
            UNKNOWN = -1,
            #region Pumps
            /// <summary>
            /// Enum values are a running index, not the raw codes in the file. A_FLOW to T_FLOW4
            /// happen to match raw 0 to 16, but from AWAVE on they diverge (AWAVE is 17, raw 20).
            /// Casting raw 20 directly would give AEM_WAV, so translation goes through
            /// CODE_Dictionary.
            /// </summary>
            A_FLOW = 0,
            B_FLOW = 1,
            C_FLOW = 2,
            D_FLOW = 3,
            T_FLOW = 4,
            B_CONC = 5,
            C_CONC = 6,
            D_CONC = 7,
            B_CURV = 8,
            C_CURV = 9,
            D_CURV = 10,
            A_PRES = 11,
            B_PRES = 12,
            C_PRES = 13,
            D_PRES = 14,
            T_FLOW3 = 15,
            T_FLOW4 = 16,
            #endregion

            #region Detector_UV|VIS
            /// <summary>
            /// Detector B members repeat detector A's list in the same order, each 20 higher (AWAVE
            /// 17 and BWAVE 37, ASVWAST 36 and BSVWAST 56).
            /// </summary>
            AWAVE = 17,
            AWAVE2 = 18,
            AEX_WAV = 19,
            AEM_WAV = 20,
            AGAIN = 21,
            ASENS = 22,
            AGAIN2 = 23,
            ARANGE = 24,
            ARESP = 25,
            APOL = 26,
            ACELL_T = 27,
            AZERO = 28,
            ALAMP = 29,
            APOL2 = 30,
            ABALANC = 31,
            AR_CLOS = 32,
            AR_FLOW = 33,
            ARNG_A = 34,
            ARNG_P = 35,
            ASVWAST = 36,

            BWAVE = 37,
            BWAVE2 = 38,
            BEX_WAV = 39,
            BEM_WAV = 40,
            BGAIN = 41,
            BSENS = 42,
            BGAIN2 = 43,
            BRANGE = 44,
            BRESP = 45,
            BPOL = 46,
            BCELL_T = 47,
            BZERO = 48,
            BLAMP = 49,
            BPOL2 = 50,
            BBALANC = 51,
            BR_CLOS = 52,
            BR_FLOW = 53,
            BRNG_A = 54,
            BRNG_P = 55,
            BSVWAST = 56,
            #endregion

            #region Column Oven
            OVEN_T = 57,
            #endregion

            #region SubControl
            RV_A = 58,
            RV_B = 59,
            RV_C = 60,
            RV_D = 61,
            SV = 62,
            EVENT = 63,
            DEGAS = 64,
            SYR_SI = 65,
            SYR_SO = 66,
            SYRNG = 67,
            RINSE = 68,
            SYRVLV = 69,
            INJECT = 70,
            S_PRET = 71,
            START = 72,
            STOP = 73,
            POWER = 74,
            SPURGE = 75,
            IPURGE = 76,
            #endregion

            #region Valve Extension
            C_CONC2 = 77,
            D_CONC2 = 78,
            C_CURV2 = 79,
            D_CURV2 = 80,
            B_CONC3 = 81,
            C_CONC3 = 82,
            D_CONC3 = 83,
            B_CURV3 = 84,
            C_CURV3 = 85,
            D_CURV3 = 86,
            B_CONC4 = 87,
            C_CONC4 = 88,
            D_CONC4 = 89,
            B_CURV4 = 90,
            C_CURV4 = 91,
            D_CURV4 = 92,
            #endregion

            #region Auto Sampler
            SILVLV1 = 93,
            SILVLV2 = 94,
            SILVLV3 = 95,
            SILVLV4 = 96,
            SILVLV5 = 97,
            SILVLV6 = 98,
            SILVLV7 = 99,
            SILVLV8 = 100,
            #endregion

            #region Shutoff Valve
            ASHTVLV = 101,
            BSHTVLV = 102,
            CSHTVLV = 103,
            DSHTVLV = 104,
            #endregion

            #region UFC Device
            ABPRPSW = 105,
            BBPRPSW = 106,
            #endregion

            #region PDA unit
            ARANGE2 = 107,
            AEXWAV2 = 108,
            AEXWAV3 = 109,
            AEXWAV4 = 110,
            AEMWAV2 = 111,
            AEMWAV3 = 112,
            AEMWAV4 = 113,
            #endregion

            #region Pumps 2nd
            PASV2 = 114,
            PBSV2 = 115,
            PCSV2 = 116,
            PDSV2 = 117,
            #endregion

            #region IND unit
            BRANGE2 = 118,
            BEXWAV2 = 119,
            BEXWAV3 = 120,
            BEXWAV4 = 121,
            BEMWAV2 = 122,
            BEMWAV3 = 123,
            BEMWAV4 = 124,
            #endregion

            #region CTO unit
            CTO_RVL = 125,
            CTO_RVR = 126,
            #endregion

            #region Column Oven(A-DEVICE)
            LINEART = 127,
            BLINEART = 128,
            CLINEART = 129,
            DLINEART = 130,
            #endregion

            T_FLOW2 = 131,

            #region SubControl for B-DEVICE
            BRV_A = 132,
            BRV_B = 133,
            BRV_C = 134,
            BRV_D = 135,
            BSV = 136,
            BDEGAS = 137,
            #endregion

            PASV = 138,
            PBSV = 139,
            PCSV = 140,
            PDSV = 141,

            B_CONC2 = 142,
            Ppurge = 143,
            EVENT3 = 144,
            EVENT4 = 145,
            EVENT5 = 146,
            B_CURV2 = 147,

            #region CICC
            SPSW = 148,
            ASVLVL = 149,
            BSVLVL = 150,
            #endregion

            #region SFC
            SFEWASH = 151,
            SFESTOP = 152,
            ABPRPRS = 153,
            BBPRPRS = 154,

            STLOOP = 155,
            LOOP = 156,
            HOLD = 157,

            B_OVENT = 158,
            C_OVENT = 159,
            D_OVENT = 160,

            BCTORVL = 161,
            CCTORVL = 162,
            DCTORVL = 163,
            BCTORVR = 164,
            CCTORVR = 165,
            DCTORVR = 166,

            VNTVLV = 167,
            EXTVLV = 168,
            #endregion

            #region ASS_TMPG
            LOCK = 169,
            SLOPE = 170,
            LEVEL = 171,
            SOR_LV = 172,
            VLV_OPN = 173,
            VLV_CLS = 174,
            I_VIAL = 175,
            F_VIAL = 176,
            PK_NO = 177,
            DIV_TM = 178,
            BAND = 179,
            HI_WRL = 180,
            LO_WRL = 181,
            PURGE = 182,
            GOTO_V = 183,
            RET_V = 184,
            V_VOL = 185,
            #endregion

            #region Ver 3.0 Added time program
            AHV = 186,
            AMARK = 187,
            ASCAN = 188,
            ATEMP = 189,
            APLOT = 190,
            BHV = 191,
            BMARK = 192,
            BSCAN = 193,
            BTEMP = 194,
            BPLOT = 195,
            #endregion

            /// <summary>
            /// SMPL_C is reached only through the remapping of raw code 201 done by SysConDeviceID.
            /// </summary>
            SMPL_C = 196
        }

        /// <summary>
        /// TMPG_UNIT
        /// </summary>
        public enum TMPG_UNIT
        {
            /// <summary>
            /// UNKNOWN is -1, Pumps takes 0 and the rest follow implicitly, so inserting a member
            /// shifts the numeric value of every later one.
            /// </summary>
            UNKNOWN = -1,
            Pumps,
            ColumnOven_A,
            ColumnOven_B,
            ColumnOven_C,
            ColumnOven_D,
            Detector_A,
            Detector_B,
            SystemController,
            Autosampler,
            SubController_A,
            SubController_B,
            SFC_A,
            SFC_B,
            SFE
        }
        /// <summary>
        /// These numbers are their own sequence and do not equal the data keys in ValueDictionary.
        /// Example: ARESP data 1 maps to Resp_0_0_5, whose value is 2 because Resp_Fast takes 1.
        /// All members after Resp_No_Filter are implicit, so adding one in the middle renumbers
        /// everything after it.
        /// </summary>
        public enum TMPG_VALUE
        {
            UNKNOWN = -1,
            #region Resp
            Resp_No_Filter = 0,
            Resp_Fast,
            Resp_0_0_5,
            Resp_0_1,
            Resp_0_5,
            Resp_1,
            Resp_1_5,
            Resp_2,
            Resp_3,
            Resp_5,
            Resp_6,
            Resp_8,
            Resp_10,
            #endregion

            #region Pol
            Pol_Plus,
            Pol_Minus,
            #endregion

            #region Lamp
            /// <summary>
            /// Lamp_On appears only in RF detector tables; other detectors use Lamp_D2, Lamp_W and
            /// Lamp_D2W at keys 1 to 3.
            /// </summary>
            Lamp_Off,
            Lamp_On,
            Lamp_D2,
            Lamp_W,
            Lamp_D2W,
            #endregion

            #region SVWaste
            SVWaste_Auto,
            SVWaste_Drain,
            #endregion

            #region Scan
            Scan_0,
            Scan_1,
            Scan_2,
            #endregion

            #region Sense
            Sense_High,
            Sense_Medium,
            Sense_Low,
            #endregion

            #region Gain
            /// <summary>
            /// Gain_x1 to Gain_x16 are the RF detector gains at keys 1 to 3, and Gain_0_0_1 to
            /// Gain_100 are the other detectors' gains at keys 1 to 5.
            /// </summary>
            Gain_x1,
            Gain_x4,
            Gain_x16,
            Gain_0_0_1,
            Gain_0_1,
            Gain_1,
            Gain_10,
            Gain_100,
            #endregion

            #region Range
            Range_0,
            Range_1,
            Range_2,
            Range_3,
            Range_4,
            Range_5,
            Range_6,
            Range_7,
            Range_8,
            Range_9,
            #endregion

            #region Event
            /// <summary>
            /// Each Event_ member is spelled with the digits of the EVENT data key that maps to it.
            /// </summary>
            Event_0,
            Event_1,
            Event_2,
            Event_3,
            Event_4,
            Event_12,
            Event_13,
            Event_14,
            Event_23,
            Event_24,
            Event_34,
            Event_123,
            Event_124,
            Event_134,
            Event_234,
            Event_1234,
            #endregion

            #region OptEvent
            OptEvent_Off,
            OptEvent_On,
            #endregion

            #region Degas
            Degas_Off,
            Degas_On,
            Degas_Purge,
            Degas_Operate,
            #endregion

            #region Power
            Power_Off,
            Power_On,
            #endregion

            #region SV
            /// <summary>
            /// SV_AAA to SV_BBB are the eight states written for FCV11AL, where each B marks a
            /// digit present in the data key.
            /// </summary>
            SV_AAA,
            SV_AAB,
            SV_ABA,
            SV_ABB,
            SV_BAA,
            SV_BAB,
            SV_BBA,
            SV_BBB,

            SV_111,
            SV_112,
            SV_121,
            SV_122,
            SV_211,
            SV_212,
            SV_221,
            SV_222,

            /// <summary>
            /// SV_A to SV_D, SV_AON, SV_BON and SV_0 to SV_3 are written by
            /// SetValveValueDictionary; which of them a table holds depends on the assigned valve
            /// type.
            /// </summary>
            SV_A,
            SV_B,
            SV_C,
            SV_D,
            SV_AON,
            SV_BON,

            SV_0,
            SV_1,
            SV_2,
            SV_3,
            #endregion

            #region ShutoffValve
            ShutoffValve_Open,
            ShutoffValve_Close,
            ShutoffValve_Open_PumpOn,
            #endregion

            #region Purge
            Purge_0,
            Purge_1,
            Purge_2,
            Purge_3,
            Purge_4,
            #endregion

            #region Port
            Port_A,
            Port_B,
            Port_C,
            Port_D,
            #endregion

            #region SampleCooler
            /// <summary>
            /// On is declared before Off here, while the SMPL_C table maps data 0 to Off and 1 to
            /// On. The enum order does not follow the data values, and the same holds for Lock and
            /// BPRPSW below.
            /// </summary>
            SampleCooler_On,
            SampleCooler_Off,
            #endregion

            #region SyrV
            SyrV_Left,
            SyrV_Right,
            #endregion

            #region RV
            /// <summary>
            /// RV2_ values belong to the two-position tables keyed 0 and 1, and RV6_ values to the
            /// six-position tables keyed 1 to 6.
            /// </summary>
            RV2_0,
            RV2_1,
            RV6_1,
            RV6_2,
            RV6_3,
            RV6_4,
            RV6_5,
            RV6_6,
            #endregion

            #region Lock
            Lock_Lock,
            Lock_Unlock,
            #endregion

            #region BPRPSW
            BPRPSW_On,
            BPRPSW_Off,
            #endregion

            #region VentValve
            VentValve_Extract,
            VentValve_Vent,
            #endregion

            #region ExtractionValve
            ExtractionValve_Static,
            ExtractionValve_Dynamic,
            #endregion
        }
        #endregion

        #region Nested class

        /// <summary>
        /// The element of time program
        /// </summary>
        public struct TimeProgramData
        {
            /// <summary>
            /// Only code in this assembly can create a step. SetParamData fills it so that
            /// DataValue and DataCode are never both set.
            /// </summary>
            internal TimeProgramData(float time, TMPG_UNIT unit, TMPG_CODE code, float? dataValue, TMPG_VALUE? dataCode, string comment)
            {
                this.Time = time;
                this.Unit = unit;
                this.Code = code;
                this.DataValue = dataValue;
                this.DataCode = dataCode;
                this.Comment = comment;
            }

            /// <summary>
            /// The step time as converted from TMPGtime, without reordering or range checks.
            /// </summary>
            public float Time { get; }

            /// <summary>
            /// The unit found in Code_UnitDictionary for Code.
            /// </summary>
            public TMPG_UNIT Unit { get; }

            public TMPG_CODE Code { get; }

            /// <summary>
            /// The raw data value, or the converted pressure in PressUnit for pressure codes. It is
            /// null when the data was translated to DataCode or when the code carries no data.
            /// </summary>
            public float? DataValue { get; }

            /// <summary>
            /// The named value found in ValueDictionary. It is null when the data matched no key or
            /// when the code carries no data.
            /// </summary>
            public TMPG_VALUE? DataCode { get; }

            public string Comment { get; }
        }
        #endregion
    }
}
