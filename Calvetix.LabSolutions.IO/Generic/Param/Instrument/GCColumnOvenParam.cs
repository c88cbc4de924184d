/*
 * Reads the column oven settings from the method stream of a GC parameter set as nullable
 * properties, and decodes the stored temperature program into a list of OvenProg steps.
 * Configuration stream data is skipped when parameters are loaded, so every getter here reads only
 * method keys. Some settings are returned only when the parent's system controller data reports
 * the matching capability (CRG presence or GC2030 or later). The cooling rate also requires the
 * Custom cooling mode.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
	/// <summary>
	/// The number of properties is read by reflection in GetColumnOvenProgram to set how many
	/// floats form one step. Adding or removing a property therefore changes how the stored program
	/// is split, although the assignments there remain fixed at three.
	/// </summary>
	public class OvenProg
    {
        public float Rate { get; set; }
        public float Temperature { get; set; }
        public float HoldTime { get; set; }
    }

	public class GCColumnOvenParam : GCParamBase
    {
        #region enum定義
        public enum OVN_CoolingRateMode
        {
            UNKNOWN = -1,
            HighSpeed = 0,
            MediumSpeed = 1,
            LowSpeed = 2,
            Custom = 3,
        };
        #endregion

        #region 定数
        private const string OVEN_TEMP_PROG_INITTEMP = "OvTempPgIniTemp";
        private const string EQUILIBRATIONTIME = "EqTim";
        private const string OVEN_CRG = "OvCrg";
        private const string COOLINGRATE_C = "OvCoolRateCh";
        private const string COOLINGRATE = "OvCoolRate";
        private const string HOLDFINALTEMP = "OvHldFinTp";
        private const string OVEN_TEMP_PROG_INITTIME = "OvTempPgIniTim";
        private const string OVEN_TEMP_PROG = "OvTempPg";
        #endregion

        /// <summary>
        /// Gives access to the system controller data whose capability flags gate the CRG and
        /// cooling properties.
        /// </summary>
        private LSSParameters.GCParametersObject _parent;

        #region 分析ファイル用パラメータ項目
        public float? ColumnTemperature
        {
            get
            {
                float? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, OVEN_TEMP_PROG_INITTEMP), out var value) == true)
                {
                    result = Convert.ToSingle(value.paramValue);
                }
                return result;
            }
        }

        public float? EquilibrationTime
        {
            get
            {
                float? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, EQUILIBRATIONTIME), out var value) == true)
                {
                    result = Convert.ToSingle(value.paramValue);
                }
                return result;
            }
        }

        /// <summary>
        /// Null when the controller reports no CRG, even if the method key is present.
        /// Convert.ToBoolean errors are not caught.
        /// </summary>
        public bool? Crg
        {
            get
            {
                bool? result = null;
                if (_parent.GCSystemControllerParamData.IsExistOvnCrg == true)
                {
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, OVEN_CRG), out var value) == true)
                    {
                        result = Convert.ToBoolean(value.paramValue);
                    }
                }
                return result;
            }
        }

        public OVN_CoolingRateMode? OvenCoolingMode
        {
            get
            {
                OVN_CoolingRateMode? result = null;
                if (_parent.GCSystemControllerParamData.IsGC2030orLater == true)
                {
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, COOLINGRATE_C), out var value) == true)
                    {
                        try
                        {
                            result = (OVN_CoolingRateMode)Enum.ToObject(typeof(OVN_CoolingRateMode), value.paramValue);
                        }
                        catch (Exception)
                        {
                            result = OVN_CoolingRateMode.UNKNOWN;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// All three conditions must hold: GC2030 or later, OvenCoolingMode equal to Custom, and
        /// the key present. For example, with MediumSpeed selected the result is null even if a
        /// rate is stored.
        /// </summary>
        public float? OvenCoolingRate
        {
            get
            {
                float? result = null;
                if (_parent.GCSystemControllerParamData.IsGC2030orLater == true)
                {
                    if (OvenCoolingMode == OVN_CoolingRateMode.Custom)
                    {
                        if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, COOLINGRATE), out var value) == true)
                        {
                            result = Convert.ToSingle(value.paramValue);
                        }
                    }
                }
                return result;
            }
        }

        public bool? OvenFinalTemperatureHold
        {
            get
            {
                bool? result = null;
                if (_parent.GCSystemControllerParamData.IsGC2030orLater == true)
                {
                    if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, HOLDFINALTEMP), out var value) == true)
                    {
                        result = Convert.ToBoolean(value.paramValue);
                    }
                }
                return result;
            }
        }

        public float? ColumnInitialTime
        {
            get
            {
                float? result = null;
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, OVEN_TEMP_PROG_INITTIME), out var value) == true)
                {
                    result = Convert.ToSingle(value.paramValue);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns S_OK with an empty list when the program key is absent. Any exception yields
        /// E_FAIL, and the list is still empty in that case because steps are built only after
        /// every float has decoded.
        /// </summary>
        public IoModuleResult GetColumnOvenProgram(out List<OvenProg> ovenProgList)
        {
            ovenProgList = new List<OvenProg>();
            IoModuleResult result = IoModuleResult.S_OK;
            try
            {
                List<float> floatList = new List<float>();
                if (ParamDictionary.TryGetValue(new LSSParamData.LSSParameterKey(METHODSTREAM, OVEN_TEMP_PROG), out var value) == true)
                {
                    // BitConverter uses the running machine's byte order to turn each 4-byte block
                    // into a float.
                    byte[] bytes = Tool.HexStringToBytes(Convert.ToString(value.paramValue));
                    int blockByte = 4;
                    int byteCount = bytes.Length;
                    // If the byte count is not a multiple of 4, the final block is shorter than 4
                    // bytes, BitConverter.ToSingle throws, and the method returns E_FAIL.
                    for (var offset = 0; offset < byteCount; offset += blockByte)
                    {
                        byte[] block = bytes.Skip(offset).Take(blockByte).ToArray();
                        floatList.Add(BitConverter.ToSingle(block, 0));
                    }

                    // With the three OvenProg properties, 8 floats (32 bytes) give 8 / 3 = 2
                    // steps. The last 2 floats, which do not form a complete step, are dropped.
                    int paraItermNum = typeof(OvenProg).GetProperties().Count();
                    int listCount = floatList.Count() / paraItermNum;
                    for (var listIndex = 0; listIndex < listCount; listIndex++)
                    {
                        int offset = listIndex * paraItermNum;
                        OvenProg prog = new OvenProg
                        {
                            Rate = floatList[offset],
                            Temperature = floatList[offset + 1],
                            HoldTime = floatList[offset + 2]
                        };
                        ovenProgList.Add(prog);
                    }
                }
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// No configuration unit name is set, and the line and unit numbers are fixed at 1.
        /// </summary>
        internal GCColumnOvenParam(LSSParameters.GCParametersObject parent)
        {
            _parent = parent;
            MethodUPName = "OVEN";
            MethodLineNo = 1;
            MethodUnitNo = 1;
        }

        /// <summary>
        /// Ignores the configuration stream, so only method-stream data reaches the base loader and
        /// ParamDictionary.
        /// </summary>
        internal override void SetParamData(XmlDocument xmlDoc, string streamType)
        {
            if (CONFIGSTREAM == streamType)
            {
                return;
            }

            base.SetParamData(xmlDoc, streamType);
        }
    }
}
