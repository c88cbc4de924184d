#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.Instrument;
using System.Xml;

#endregion using


namespace Calvetix.LabSolutions.IO.LSSParameters
{
    /// <summary>
    /// GC-specific parameter container; both stream loaders return E_UNSUPPORTEDFILE on any
    /// exception or rejected configuration, and S_OK only after every step has finished.
    /// </summary>
    internal class GCParametersObject : LSSParametersObject
    {
        #region property

        /// <summary>
        /// Set by SetConfigStreamData, to GCInstTool when the controller reports GC2030 or later
        /// and to GCInstToolForOldGC otherwise; it stays null if the configuration is unsupported
        /// or has not been loaded.
        /// </summary>
        internal IGCInstTool InstTool
        {
            get;
            set;
        }
        #endregion

        #region SetStreamData method

        /// <summary>
        /// Set information from including Method Stream data to Parameter Object.
        /// </summary>
        /// <param name="methodStreamBuf">Binary data (Unicode)</param>
        /// <returns>IoModuleResult enum</returns>
        internal override IoModuleResult SetMethodStreamData(byte[] methodStreamBuf)
        {
            // Starts as the failure code, so every early return and the catch block report an
            // unsupported file; it becomes S_OK only at the very end.
            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                // Encoding.Unicode decodes the bytes as UTF-16 little-endian, so the buffer must
                // hold the method XML in that encoding.
                string txt = Encoding.Unicode.GetString(methodStreamBuf);

                XmlDocument domRoot = new XmlDocument();
                // Malformed XML makes LoadXml throw XmlException, which the catch below turns into
                // E_UNSUPPORTEDFILE.
                domRoot.LoadXml(txt);

                // The controller is created only by SetConfigStreamData, so this guard skips it
                // when no configuration has been loaded.
                if (this.GCSystemControllerParamData != null)
                {
                    this.GCSystemControllerParamData.SetParamData(domRoot, METHODSTREAM);
                }
                // Stays null when no heater is marked AFT_Main; if several are, the last one in
                // list order wins.
                float? interfaceTemp = null;
                foreach (GCAdditionalHeaterParam ctrParam in this.GCAdditionalHeaterParamDataList)
                {
                    ctrParam.SetParamData(domRoot, METHODSTREAM);
                    if (ctrParam.ForUse == GCAdditionalHeaterParam.HeaterUseType.AFT_Main)
                    {
                        interfaceTemp = ctrParam.Temperature;
                    }
                }
                // Iterates over an array snapshot because removing from a List while enumerating
                // it with foreach throws InvalidOperationException. Afterwards only Extra heaters
                // remain, so a repeat call without reloading the configuration finds no AFT_Main
                // heater and passes a null interface temperature.
                foreach (GCAdditionalHeaterParam ctrParam in this.GCAdditionalHeaterParamDataList.ToArray())
                {
                    if (ctrParam.ForUse != GCAdditionalHeaterParam.HeaterUseType.Extra)
                    {
                        this.GCAdditionalHeaterParamDataList.Remove(ctrParam);
                    }
                }
                // Flow objects already have their MethodUnitNo mapped by SetConfigStreamData, so
                // here they only read their values from the method stream.
                foreach (GCAdditionalFlowParam ctrParam in this.GCAdditionalFlowParamDataList)
                {
                    ctrParam.SetParamData(domRoot, METHODSTREAM);
                }

                for (int lineno = 1; lineno <= 2; lineno++)
                {
                    // 配管数が多い順にサンプラが来てるはずなので、lineを指定してるとこなくて大丈夫なはず。
                    if (this.GCAutosamplerParamDataDic.ContainsKey(lineno))
                    {
                        // Each lookup is guarded because a line may lack any given unit, or may
                        // not exist at all.
                        this.GCAutosamplerParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                    }
                    if (this.GCHS20ParamDataDic.ContainsKey(lineno))
                    {
                        this.GCHS20ParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                    }
                    if (this.GCHS10ParamDataDic.ContainsKey(lineno))
                    {
                        this.GCHS10ParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                    }

                    if (this.GCInjectionPortParamDataDic.ContainsKey(lineno))
                    {
                        this.GCInjectionPortParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                    }
                    // The detector list exists for every existing line, though it may be empty, so
                    // the loop may run zero times.
                    if (this.GCDetectorParamDataListDic.ContainsKey(lineno))
                    {
                        foreach (GCDetectorParam ctrParam in this.GCDetectorParamDataListDic[lineno])
                        {
                            ctrParam.SetParamData(domRoot, METHODSTREAM);
                        }
                    }
                    if (this.GCAFTParamDataDic.ContainsKey(lineno))
                    {
                        this.GCAFTParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                    }

                    // This dictionary is filled only on CAGC systems, where an AFT unit is
                    // modelled as an interface instead of a GCAFTParam.
                    if (this.GCInterfaceParamDataDic.ContainsKey(lineno))
                    {
                        this.GCInterfaceParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                        // Assigned after SetParamData, so the AFT_Main heater temperature
                        // collected above is the value that remains, including null when no such
                        // heater was found.
                        this.GCInterfaceParamDataDic[lineno].InterfaceTemperature = interfaceTemp;
                    }
                    if (this.GC2ndColumnParamDataDic.ContainsKey(lineno))
                    {
                        this.GC2ndColumnParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                    }
                    // Column ovens are created for every existing line without any configuration
                    // read, so this is the first time they receive data.
                    if (this.GCColumnOvenParamDataDic.ContainsKey(lineno))
                    {
                        this.GCColumnOvenParamDataDic[lineno].SetParamData(domRoot, METHODSTREAM);
                    }
                }

                // Program data is read last, after every unit object has been filled. Unlike the
                // guarded call above, this one runs unconditionally, so a missing controller
                // throws and the catch returns E_UNSUPPORTEDFILE.
                this.GCSystemControllerParamData.SetProgramParamData(domRoot, METHODSTREAM);


                ret = IoModuleResult.S_OK;
            }
            catch
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Set information from including Config Stream data to Parameter Object.
        /// </summary>
        /// <param name="configStreamBuf">Binary data (Unicode)</param>
        /// <returns>IoModuleResult enum</returns>
        internal override IoModuleResult SetConfigStreamData(byte[] configStreamBuf)
        {
            // The same failure default applies: an exception, an unsupported controller or an
            // out-of-range flow unit all return E_UNSUPPORTEDFILE.
            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                // The configuration buffer is also decoded as UTF-16 little-endian before it is
                // parsed as XML.
                string txt = Encoding.Unicode.GetString(configStreamBuf);

                XmlDocument domRoot = new XmlDocument();
                domRoot.LoadXml(txt);

                // A new controller replaces any previous one. The per-line dictionaries are not
                // cleared here, and Dictionary.Add throws ArgumentException on an existing key,
                // which the catch reports as failure.
                this.GCSystemControllerParamData = new GCSystemControllerParam(this);

                this.GCSystemControllerParamData.SetParamData(domRoot, CONFIGSTREAM);
                // Rejects the file before any unit objects are created, but the new controller
                // stays assigned to GCSystemControllerParamData.
                if (!this.GCSystemControllerParamData.IsSupported)
                {
                    return ret;
                }
                // The controller's generation flag chooses which instrument-tool implementation
                // this object exposes through InstTool.
                if (this.GCSystemControllerParamData.IsGC2030orLater)
                {
                    InstTool = new GCInstTool(this);
                }
                else
                {
                    InstTool = new GCInstToolForOldGC(this);
                }

                for (int lineno = 1; lineno <= 2; lineno++)
                {
                    GCLineConfInfo configInfo = this.GCSystemControllerParamData.SystemConfigInfo.LineInfoList[lineno - 1];
                    // Exist line.
                    if (!configInfo.IsExistLine)
                    {
                        // A missing line gets no entries at all, not even a detector list or a
                        // column oven, so every getter returns null for it.
                        continue;
                    }

                    // Autosampler Or HeatedGasSyringeHolder
                    if (configInfo.AutosamplerUnitInfo.UnitNo > 0)
                    {
                        // Only the listed unit numbers create objects; NoAUX and unknown numbers
                        // leave the line without an autosampler or headspace unit.
                        switch (configInfo.AutosamplerUnitInfo.UnitNo)
                        {
                            case (int)GC_UnitNo.NoAUX:
                                break;
                            case (int)GC_UnitNo.AOC_20i:
                                this.GCAutosamplerParamDataDic.Add(lineno, new GCAutosamplerParam(this));
                                this.GCAutosamplerParamDataDic[lineno].ConfigLineNo = 0;
                                this.GCAutosamplerParamDataDic[lineno].ConfigUnitNo = configInfo.AutosamplerUnitInfo.UnitNo;
                                this.GCAutosamplerParamDataDic[lineno].MethodLineNo = lineno;
                                this.GCAutosamplerParamDataDic[lineno].MethodUnitNo = 1;
                                this.GCAutosamplerParamDataDic[lineno].AocType = GC_AutosamplerType.AOC20i;
                                this.GCAutosamplerParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                                break;
                            case (int)GC_UnitNo.AOC_20is:
                                this.GCAutosamplerParamDataDic.Add(lineno, new GCAutosamplerParam(this));
                                this.GCAutosamplerParamDataDic[lineno].ConfigLineNo = 0;
                                this.GCAutosamplerParamDataDic[lineno].ConfigUnitNo = configInfo.AutosamplerUnitInfo.UnitNo;
                                this.GCAutosamplerParamDataDic[lineno].MethodLineNo = lineno;
                                this.GCAutosamplerParamDataDic[lineno].MethodUnitNo = 1;
                                this.GCAutosamplerParamDataDic[lineno].AocType = GC_AutosamplerType.AOC20is;
                                this.GCAutosamplerParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                                break;
                            case (int)GC_UnitNo.AOC_20d_M:
                                this.GCAutosamplerParamDataDic.Add(lineno, new GCAutosamplerParam(this));
                                this.GCAutosamplerParamDataDic[lineno].ConfigLineNo = 0;
                                this.GCAutosamplerParamDataDic[lineno].ConfigUnitNo = configInfo.AutosamplerUnitInfo.UnitNo;
                                this.GCAutosamplerParamDataDic[lineno].MethodLineNo = lineno;
                                this.GCAutosamplerParamDataDic[lineno].MethodUnitNo = 1;
                                this.GCAutosamplerParamDataDic[lineno].AocType = GC_AutosamplerType.AOC20d_M;
                                this.GCAutosamplerParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                                break;
                            case (int)GC_UnitNo.AOC_20d_S:
                                this.GCAutosamplerParamDataDic.Add(lineno, new GCAutosamplerParam(this));
                                this.GCAutosamplerParamDataDic[lineno].ConfigLineNo = 0;
                                this.GCAutosamplerParamDataDic[lineno].ConfigUnitNo = configInfo.AutosamplerUnitInfo.UnitNo;
                                this.GCAutosamplerParamDataDic[lineno].MethodLineNo = lineno;
                                this.GCAutosamplerParamDataDic[lineno].MethodUnitNo = 1;
                                this.GCAutosamplerParamDataDic[lineno].AocType = GC_AutosamplerType.AOC20d_S;
                                this.GCAutosamplerParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                                break;
                            case (int)GC_UnitNo.HS_20:
                                this.GCHS20ParamDataDic.Add(lineno, new GCHS20Param(this));
                                this.GCHS20ParamDataDic[lineno].ConfigLineNo = 0;
                                this.GCHS20ParamDataDic[lineno].ConfigUnitNo = 1;
                                this.GCHS20ParamDataDic[lineno].MethodLineNo = 0;
                                this.GCHS20ParamDataDic[lineno].MethodUnitNo = 1; // モード確認中はunitは同じ
                                this.GCHS20ParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                                break;
                            // Set up the same way as HS-20, but stored in its own dictionary.
                            case (int)GC_UnitNo.HS_10:
                                this.GCHS10ParamDataDic.Add(lineno, new GCHS10Param(this));
                                this.GCHS10ParamDataDic[lineno].ConfigLineNo = 0;
                                this.GCHS10ParamDataDic[lineno].ConfigUnitNo = 1;
                                this.GCHS10ParamDataDic[lineno].MethodLineNo = 0;
                                this.GCHS10ParamDataDic[lineno].MethodUnitNo = 1; // モード確認中はunitは同じ
                                this.GCHS10ParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                                break;
                            default:
                                break;
                        }
                    }

                    // InjectionPortUnit
                    if (configInfo.InjectionPortUnitInfo.UnitNo > 0)
                    {
                        // One injection port per line, always method unit 1 on that line, while
                        // the configuration keeps its real unit number.
                        this.GCInjectionPortParamDataDic.Add(lineno, new GCInjectionPortParam(this));
                        this.GCInjectionPortParamDataDic[lineno].ConfigLineNo = 0;
                        this.GCInjectionPortParamDataDic[lineno].ConfigUnitNo = configInfo.InjectionPortUnitInfo.UnitNo;
                        this.GCInjectionPortParamDataDic[lineno].MethodLineNo = lineno;
                        this.GCInjectionPortParamDataDic[lineno].MethodUnitNo = 1;
                        this.GCInjectionPortParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                    }


                    //set blank Dict of DetectorUnit
                    this.GCDetectorParamDataListDic.Add(lineno, new List<GCDetectorParam>(configInfo.DetectorUnitInfoList.Count));


                    // DetectorUnit
                    if (configInfo.DetectorUnitInfoList.Count > 0)
                    {
                        // A single list instance is shared by every detector on the line, so each
                        // one sees the names of all its siblings.
                        List<string> detTypelist = new List<string>();

                        for (int idx = 0; idx < configInfo.DetectorUnitInfoList.Count; idx++)
                        {
                            // MethodUnitNo is the 1-based position in the list rather than the
                            // configuration unit number; for example, the second detector gets
                            // method unit 2 whatever its configured number is.
                            GCDetectorParam DetOne_Param = new GCDetectorParam(this);

                            DetOne_Param.ConfigLineNo = 0;
                            DetOne_Param.ConfigUnitNo = configInfo.DetectorUnitInfoList[idx].UnitNo;
                            DetOne_Param.MethodLineNo = lineno;
                            DetOne_Param.MethodUnitNo = idx + 1;
                            DetOne_Param.SetParamData(domRoot, CONFIGSTREAM);

                            this.GCDetectorParamDataListDic[lineno].Add(DetOne_Param);
                            // Name is read after SetParamData, so the list collects the names that
                            // the configuration stream supplies.
                            detTypelist.Add(DetOne_Param.Name);
                        }

                        // A second pass is needed because the shared name list and the count are
                        // complete only once every detector has been built. For example, with two
                        // detectors both get a two-name list and NumberOfDet equal to 2.
                        foreach (GCDetectorParam item in GCDetectorParamDataListDic[lineno])
                        {
                            item.DetTypeList = detTypelist;
                            item.NumberOfDet = configInfo.DetectorUnitInfoList.Count;

                            // This only ever sets the flag to true; when there is no AFT unit, the
                            // flag is left as the detector object set it.
                            if (configInfo.AFTUnitInfo.UnitNo > 0)
                            {
                                item.IsExist_AFT = true;
                            }
                        }
                    }

                    // AFT
                    if (configInfo.AFTUnitInfo.UnitNo > 0)
                    {
                        // On CAGC systems an AFT unit becomes an interface object, otherwise a
                        // GCAFTParam, so a line never holds both.
                        if (GCSystemControllerParamData.IsCAGC)
                        {
                            this.GCInterfaceParamDataDic.Add(lineno, new GCInterfaceParam(this));
                            this.GCInterfaceParamDataDic[lineno].ConfigLineNo = 0;
                            this.GCInterfaceParamDataDic[lineno].ConfigUnitNo = configInfo.AFTUnitInfo.UnitNo;
                            this.GCInterfaceParamDataDic[lineno].MethodLineNo = lineno;
                            this.GCInterfaceParamDataDic[lineno].MethodUnitNo = 1;
                            this.GCInterfaceParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                        }
                        else
                        {
                            this.GCAFTParamDataDic.Add(lineno, new GCAFTParam(this));
                            this.GCAFTParamDataDic[lineno].ConfigLineNo = 0;
                            this.GCAFTParamDataDic[lineno].ConfigUnitNo = configInfo.AFTUnitInfo.UnitNo;
                            this.GCAFTParamDataDic[lineno].MethodLineNo = lineno;
                            this.GCAFTParamDataDic[lineno].MethodUnitNo = 1;
                            this.GCAFTParamDataDic[lineno].SetParamData(domRoot, CONFIGSTREAM);
                        }
                    }

                    // ColumnOven
                    this.GCColumnOvenParamDataDic.Add(lineno, new GCColumnOvenParam(this));
                }

                //Add Heater
                this.GCAdditionalHeaterParamDataList = new List<GCAdditionalHeaterParam>();
                // Heater objects are classified by ForUse, which is known only after SetParamData
                // has read the configuration.
                if (this.GCSystemControllerParamData.SystemConfigInfo.AddHtrUnitInfoList.Count > 0)
                {
                    // Every configured additional heater gets a fresh parameter object, which is
                    // then kept, promoted or dropped according to its ForUse value.
                    for (int idx = 0; idx < this.GCSystemControllerParamData.SystemConfigInfo.AddHtrUnitInfoList.Count; idx++)
                    {
                        GCAdditionalHeaterParam ctrParam = new GCAdditionalHeaterParam(this);
                        ctrParam.ConfigLineNo = 0;
                        ctrParam.ConfigUnitNo = this.GCSystemControllerParamData.SystemConfigInfo.AddHtrUnitInfoList[idx].UnitNo;
                        ctrParam.MethodLineNo = 1;

                        // The method unit is one below the configuration unit; for example,
                        // configuration unit 3 maps to method unit 2.
                        ctrParam.MethodUnitNo = this.GCSystemControllerParamData.SystemConfigInfo.AddHtrUnitInfoList[idx].UnitNo - 1;
                        ctrParam.SetParamData(domRoot, CONFIGSTREAM);

                        // Extra and AFT_Main heaters are kept in the list, and SecondColumnOven
                        // becomes the 2nd-column object; any other use is dropped.
                        // SetMethodStreamData later removes the AFT_Main entries after reading
                        // their temperature.
                        if (ctrParam.ForUse == GCAdditionalHeaterParam.HeaterUseType.Extra)
                        {
                            this.GCAdditionalHeaterParamDataList.Add(ctrParam);
                        }
                        else if (ctrParam.ForUse == GCAdditionalHeaterParam.HeaterUseType.SecondColumnOven)
                        {
                            // Always stored under key 1, so a second heater marked
                            // SecondColumnOven would hit a duplicate key and fail the load.
                            this.GC2ndColumnParamDataDic.Add(1, new GC2ndColumnParam(this));
                            this.GC2ndColumnParamDataDic[1].ConfigLineNo = 0;
                            this.GC2ndColumnParamDataDic[1].ConfigUnitNo = this.GCSystemControllerParamData.SystemConfigInfo.AddHtrUnitInfoList[idx].UnitNo;
                            this.GC2ndColumnParamDataDic[1].MethodLineNo = 1;
                            this.GC2ndColumnParamDataDic[1].MethodUnitNo = this.GCSystemControllerParamData.SystemConfigInfo.AddHtrUnitInfoList[idx].UnitNo - 1;
                            this.GC2ndColumnParamDataDic[1].SetParamData(domRoot, CONFIGSTREAM);
                        }
                        else if (ctrParam.ForUse == GCAdditionalHeaterParam.HeaterUseType.AFT_Main)
                        {
                            this.GCAdditionalHeaterParamDataList.Add(ctrParam);
                        }
                    }
                }

                // Count Flow Unit
                int numAllFlowExtra = 0;
                // Probes configuration units 1 to 18 only to count the usable ones; these
                // temporary objects are not stored.
                for (int idx = 0; idx < 18; idx++)
                {
                    GCAdditionalFlowParam ctrParam = new GCAdditionalFlowParam(this) { ConfigLineNo = 0, ConfigUnitNo = idx + 1 };
                    ctrParam.SetParamData(domRoot, CONFIGSTREAM);
                    if (ctrParam.IsUsable)
                    {
                        numAllFlowExtra++;
                    }
                }
                int numHSMFlow = 0;
                // Counts usable flow units in the configuration range 21 to 30 the same way; the
                // count becomes the offset for units 91 and 92.
                for (int idx = 0; idx < 10; idx++)
                {
                    GCAdditionalFlowParam ctrParam = new GCAdditionalFlowParam(this) { ConfigLineNo = 0, ConfigUnitNo = 20 + idx + 1 };
                    ctrParam.SetParamData(domRoot, CONFIGSTREAM);
                    if (ctrParam.IsUsable)
                    {
                        numHSMFlow++;
                    }
                }

                //Add Flow
                this.GCAdditionalFlowParamDataList = new List<GCAdditionalFlowParam>();
                if (this.GCSystemControllerParamData.SystemConfigInfo.AddFlwUnitInfoList.Count > 0)
                {
                    // Configuration unit numbers are packed into one method numbering: units 1 to
                    // 18 keep their number, units 21 to 30 follow the usable 1–18 units, and units
                    // 91 to 92 follow both groups.
                    foreach (GCUnitConfInfo item in this.GCSystemControllerParamData.SystemConfigInfo.AddFlwUnitInfoList)
                    {
                        GCAdditionalFlowParam ctrParam = new GCAdditionalFlowParam(this);
                        ctrParam.ConfigLineNo = 0;
                        ctrParam.ConfigUnitNo = item.UnitNo;
                        ctrParam.MethodLineNo = 1;

                        // 正しくは以下、IOには関知しないシステムコンフィグの値 
                        // AddFlwType1
                        if (1 <= item.UnitNo && item.UnitNo <= 18)
                        {
                            // Units in the first range map one to one; for example, configuration
                            // unit 5 becomes method unit 5.
                            ctrParam.MethodUnitNo = item.UnitNo;
                        }
                        // AddFlwType2
                        else if (21 <= item.UnitNo && item.UnitNo <= 30)
                        {
                            // For example, with 4 usable units in the first range, configuration
                            // unit 21 becomes method unit 5 and unit 22 becomes method unit 6.
                            ctrParam.MethodUnitNo = numAllFlowExtra + (item.UnitNo - 21 + 1);
                        }
                        // AddFlwType3
                        else if (91 <= item.UnitNo && item.UnitNo <= 92)
                        {
                            // For example, with 4 usable first-range units and 2 usable
                            // second-range units, configuration unit 91 becomes 7 and unit 92
                            // becomes 8.
                            ctrParam.MethodUnitNo = numAllFlowExtra + numHSMFlow + (item.UnitNo - 91 + 1);
                        }
                        else
                        {
                            //error
                            return ret;
                        }

                        // Method unit numbers above 18 fail the whole load. For example, 17 usable
                        // first-range units plus configuration unit 22 give 17 + 2 = 19, which is
                        // rejected, and any flows added before it stay in the list.
                        if (18 < ctrParam.MethodUnitNo)
                        {
                            //error
                            return ret;
                        }
                        // SetParamData runs only after MethodUnitNo is set, so each flow is read
                        // under its mapped number.
                        ctrParam.SetParamData(domRoot, CONFIGSTREAM);
                        this.GCAdditionalFlowParamDataList.Add(ctrParam);
                    }
                }

                // Success is reported only after the lines, heaters and flows have all been built
                // without an error return or exception.
                ret = IoModuleResult.S_OK;
            }
            catch
            {
                return ret;
            }
            return ret;
        }
        #endregion SetStreamData method

        #region Get Method
        /// <summary>
        /// Get GC System Controller Object
        /// </summary>
        /// <param name="paramObj">GCSystemControllerParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCSystemControllerParameters(out GCSystemControllerParam paramObj)
        {
            // Returns null if no configuration has been loaded; even after an unsupported
            // configuration it returns the controller that was created.
            paramObj = this.GCSystemControllerParamData;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC Autosampler Object
        /// </summary>
        /// <param name="lineNo">GC line number(not index!)</param>
        /// <param name="paramObj">GCAutosamplerParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCAutosamplerParameters(int lineNo, out GCAutosamplerParam paramObj)
        {
            // Always returns S_OK, even when the line has no autosampler, so callers must test the
            // returned object for null.
            if (this.GCAutosamplerParamDataDic.ContainsKey(lineNo))
            {
                paramObj = this.GCAutosamplerParamDataDic[lineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC HS20 Object
        /// </summary>
        /// <param name="lineNo">GC line number(not index!)</param>
        /// <param name="paramObj">GCHS20Param</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCHS20Parameters(int lineNo, out GCHS20Param paramObj)
        {
            // An entry exists only for a line whose autosampler slot holds an HS-20 unit;
            // otherwise the result is null.
            if (this.GCHS20ParamDataDic.ContainsKey(lineNo))
            {
                paramObj = this.GCHS20ParamDataDic[lineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC HS10 Object
        /// </summary>
        /// <param name="lineNo">GC line number(not index!)</param>
        /// <param name="paramObj">GCHS10Param</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCHS10Parameters(int lineNo, out GCHS10Param paramObj)
        {
            // An entry exists only for a line whose autosampler slot holds an HS-10 unit;
            // otherwise the result is null.
            if (this.GCHS10ParamDataDic.ContainsKey(lineNo))
            {
                paramObj = this.GCHS10ParamDataDic[lineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }


        /// <summary>
        /// Get GC Injection Port Object
        /// </summary>
        /// <param name="lineNo">GC line number(not index!)</param>
        /// <param name="paramObj">GCInjectionPortParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCInjectionPortParameters(int lineNo, out GCInjectionPortParam paramObj)
        {
            // The result is null when the line has no injection port or does not exist.
            if (this.GCInjectionPortParamDataDic.ContainsKey(lineNo))
            {
                paramObj = this.GCInjectionPortParamDataDic[lineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC Column Oven Object
        /// </summary>
        /// <param name="lineNo">GC line number(not index!)</param>
        /// <param name="paramObj">GCColumnOvenParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCColumnOvenParameters(int lineNo, out GCColumnOvenParam paramObj)
        {
            // Every existing line has a column oven, so a null result means the line is missing or
            // no configuration was loaded.
            if (this.GCColumnOvenParamDataDic.ContainsKey(lineNo))
            {
                paramObj = this.GCColumnOvenParamDataDic[lineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC Detector Object
        /// </summary>
        /// <param name="lineNo">GC line number(not index!)</param>
        /// <param name="paramObjList">GCDetectorParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCDetectorParameters(int lineNo, out List<GCDetectorParam> paramObjList)
        {
            // Returns the stored list itself, so changes a caller makes affect this object; an
            // existing line gives a non-null list, which may be empty.
            if (this.GCDetectorParamDataListDic.ContainsKey(lineNo))
            {
                paramObjList = this.GCDetectorParamDataListDic[lineNo];
            }
            else
            {
                paramObjList = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC AFT Object
        /// </summary>
        /// <param name="lineNo">GC line number(not index!)</param>
        /// <param name="paramObj">GCAFTParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCAFTParameters(int lineNo, out GCAFTParam paramObj)
        {
            // Non-null only for a line with an AFT unit on a system that is not CAGC.
            if (this.GCAFTParamDataDic.ContainsKey(lineNo))
            {
                paramObj = this.GCAFTParamDataDic[lineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC Additional Heater Objects
        /// </summary>
        /// <param name="paramObjList">GCAdditionalHeaterParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCAdditionalHeaterParameters(out List<GCAdditionalHeaterParam> paramObjList)
        {
            // Returns the stored list instance; after a method stream load it holds only Extra
            // heaters.
            paramObjList = this.GCAdditionalHeaterParamDataList;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC Additional Flow Objects
        /// </summary>
        /// <param name="paramObjList">GCAdditionalFlowParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCAdditionalFlowParameters(out List<GCAdditionalFlowParam> paramObjList)
        {
            // Returns the stored list, in the order of the configured additional flow units; it is
            // null if no configuration was loaded or the load failed before the list was created.
            paramObjList = this.GCAdditionalFlowParamDataList;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC Interface Object
        /// </summary>
        /// <param name="paramObj">GCInterfaceParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGCInterfaceParameters(out GCInterfaceParam paramObj)
        {
            int paramLineNo = 1;

            // Singleton
            if (this.GCInterfaceParamDataDic.ContainsKey(paramLineNo))
            {
                paramObj = this.GCInterfaceParamDataDic[paramLineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get GC 2nd Column Oven Object
        /// </summary>
        /// <param name="paramObj">GC2ndColumnParam</param>
        /// <returns>IoModuleResult enum</returns>
        public override IoModuleResult GetGC2ndColumnParamParameters(out GC2ndColumnParam paramObj)
        {
            // SetConfigStreamData always stores the 2nd column oven under key 1, so this lookup
            // matches that key.
            int paramLineNo = 1;

            // Singleton
            if (this.GC2ndColumnParamDataDic.ContainsKey(paramLineNo))
            {
                paramObj = this.GC2ndColumnParamDataDic[paramLineNo];
            }
            else
            {
                paramObj = null;
            }
            return IoModuleResult.S_OK;
        }

        #endregion Get Method
    }
}
