namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Generic.Param;
    using Calvetix.LabSolutions.IO.Generic.Param.MS;
    using Calvetix.LabSolutions.IO.MassRawData;

    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Get the reference result table. (SIM/MRM)
        /// </summary>
        /// <param name="refIonResultTableList">Reference ion ratio table list.</param>
        /// <param name="compId">Compound ID.</param>
        /// <param name="bProfile">Flag for retrieving profile data or centroid data.</param>
        /// <returns>processing result of IO</returns>
		internal IoModuleResult GetRefIonResultTable(
            out List<RefIonResultTable> refIonResultTableList,
            short compId,
            bool bProfile)
        {
            // Left null when loading the quant parameter fails. Callers see null only in that case
            // or on an early failure return.
            refIonResultTableList = null;
            // Data loading required for execution of this function is in order that parameters, files are loaded.
            IoModuleResult ret = GetQuantParamInternalRef(out var quantParam);

            // refIonResultTableList == null is if parameter can not be read at load (in this case, error is unformatted file)
            if (Tool.Succeeded(ret) && quantParam.UseRefions != 1)
            {
                // When ref ions are turned off, the method returns an empty list with success
                // before anything else is loaded.
                refIonResultTableList = new List<RefIonResultTable>();
                return IoModuleResult.S_OK;
            }

            List<MassIdentTable> identTableList = null;

            // (Precedence to original data loading is set on the upper layer, and to avoid unnecessary loading, defined in order of loading as follows.)
            // Identification Information
            if (Tool.Succeeded(ret))
            {
                ret = GetIdentPeakTableRef(out identTableList, compId);

                if (Tool.Succeeded(ret))
                {
                    // With no ident peaks for the compound, there is nothing to judge, so an empty
                    // list is returned with success.
                    if (identTableList.Count == 0)
                    {
                        refIonResultTableList = new List<RefIonResultTable>();
                        return IoModuleResult.S_OK;
                    }
                }
            }
            // Peak table
            if (Tool.Succeeded(ret))
            {
                ret = LoadPeakTbl();
            }
            // Qualification table
            if (Tool.Succeeded(ret))
            {
                ret = LoadQurTable();
            }
            // Peak detection parameter
            if (Tool.Succeeded(ret))
            {
                ret = LoadPeakPickParam(false);
            }
            // Component table. When loading entire array, getting event number
            if (Tool.Succeeded(ret))
            {
                ret = LoadComptblParam(false, true, 0);
            }
            // Identification parameter. Loaded to check whether there is an anticipated range.
            if (Tool.Succeeded(ret))
            {
                ret = LoadIdentTbl(false);
            }

            // Each loader runs only if the previous one succeeded, so the first failure is the one
            // returned.
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // Get mass spectral data object
            var massRawData = (MassRawDataObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");

            if (massRawData == null)
            {
                var value = this._fileObj.IsConnectedProcFile;
            }

            // The compound ID is 1-based and must not exceed the compound table count. Anything
            // else gives E_INVALIDARG.
            if (compId > 0 && compId <= this.ParamProc._compoundTableObj.GetCompTblCount())
            {
                if (this.ParamProc._compoundTableObj.GetCompTblLocal(compId, out MassCompoundTable compTbl))
                {
                    SetDefaultToCompTable(compTbl);

                    // Load result table
                    var retresult = _compoundResultObj.GetQurListForComp(out var qurList, compId);

                    // Load all peaks table
                    ret = GetPeakDataFromCompTblRef(out var peakList, compId);
                    if (retresult == true && Tool.Succeeded(ret))
                    {
                        MassPeakTable targetPeakData = null;

                        // The target peak is looked up only when the result has a peak table
                        // number. Otherwise it stays null, and each ratio path handles that as no
                        // target.
                        if (this._compoundResultObj.GetCompIdMax() >= compId && qurList.PeakTblNo > 0)
                        {
                            targetPeakData = peakList.FirstOrDefault(peakData => peakData.IdNo == compId);
                        }

                        if (!this._fileObj.IsConnectedProcFile)
                        {
                            // IrefpIdentifyMode 0 judges ratios from spectra. Any other value
                            // judges them from detected peaks.
                            if (quantParam.IrefpIdentifyMode == 0)
                            {
                                // Get spectrum processing parameter
                                ret = LoadSpcProcessParam(false);

                                if (Tool.Failed(ret))
                                {
                                    return ret;
                                }

                                // Process depending on the screenings by mass spectra. (Set the return value to the table)
                                // If identification peak does not exist in peak data, calculate the intensity from the spectrum.
                                // Spectrum calculation is processed for each event number of identification peak table.
                                ret = GetReferenceIonRatiobySpectrum(out refIonResultTableList,
                                                                      massRawData,
                                                                      compId,
                                                                      compTbl,
                                                                      identTableList,
                                                                      targetPeakData,
                                                                      quantParam,
                                                                      bProfile);
                            }
                            else
                            {
                                // Process based on result table and peak table search result. (Set the return value to the table)
                                ret = GetReferenceIonRatiobyPeak(out refIonResultTableList,
                                                                  massRawData,
                                                                  compId,
                                                                  targetPeakData,
                                                                  compTbl,
                                                                  qurList,
                                                                  identTableList,
                                                                  quantParam);
                            }
                        }
                        else
                        {
                            if (refIonResultTableList == null)
                            {
                                refIonResultTableList = new List<RefIonResultTable>();
                            }
                        }

                        // When there is a peak out of range in the identification peak, force successful recognition and pass it to the named pipe.
                        if ((qurList.IdError & (int)QuantResult.EIDError.AbnormalReferenceForced) != 0)
                        {
                            // All report reference ion failure.
                            for (var jj = 0; jj < 5 && jj < refIonResultTableList.Count; jj++)
                            {
                                refIonResultTableList[jj].Success = false;
                            }
                        }
                        else if ((qurList.IdError & (int)QuantResult.EIDError.AbnormalReferenceSuccessFlag) != 0)
                        {
                            // All report reference ion success.
                            for (var jj = 0; jj < 5 && jj < refIonResultTableList.Count; jj++)
                            {
                                refIonResultTableList[jj].Success = true;
                            }
                        }

                        // Set the identification peak value to the return value for NPS
                        // In QuantAPI (not NPS), since AnalyzeData can be used as an alternative, both can be set for both.
                        if (Tool.Failed(ret) || this._fileObj.IsConnectedProcFile == true)
                        {
                            for (short j = 0; j < identTableList.Count(); j++)
                            {
                                var resTbl = new RefIonResultTable();
                                resTbl.Clear();

                                Tool.AdjustMzRangeAtPPM(
                                    identTableList[j].StartMass,
                                    identTableList[j].EndMass,
                                    identTableList[j].PpmType,
                                    identTableList[j].Ppm,
                                    out int startMz,
                                    out int endMz);
                                resTbl.StartMass = startMz;
                                resTbl.EndMass = endMz;

                                resTbl.SetRi = (int)identTableList[j].RInt;

                                if (IoModuleObject.DisableMassErrorCalculation == false)
                                {
                                    // +Get other information
                                    GetSpcProcessParam(out MassSpcProcessParam spcProcessParam);

                                    if (spcProcessParam != null)
                                    {
                                        resTbl.FoundMassHigh = CalculateFoundMassHigh(
                                            massRawData,
                                            spcProcessParam,
                                            compId,
                                            (short)(j + 1));
                                    }
                                }

                                refIonResultTableList.Add(resTbl);
                            }
                        }
                    }
                }
            }
            else
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }

        /// <summary>
        /// Get a list of MSDB hits for spectral search for comp id.
        /// </summary>
        /// <param name="mlbHitList">Output: the MSDB hit list for the component with the specified Id.</param>
        /// <param name="compId">Input: the ID of the component for which the requested hit list is generated.</param>
        /// <param name="targetHitNo">Output: the target Hit No. Spectrum at this position is matched manually. (e.g. for Per Compound Setting).</param>
        /// <returns>Result of processing.</returns>
        internal IoModuleResult GetMsdbSpectrumHitList(out List<MassMlbSIList> mlbHitList, short compId, out short targetHitNo)
        {
            mlbHitList = null;
            targetHitNo = 0;

            var ret = LoadQurTable();

            if (Tool.Succeeded(ret))
            {
                ret = LoadMlbSearchParam(false);
            }

            if (Tool.Succeeded(ret))
            {
                var compMax = _compoundResultObj.GetCompIdMax();

                // The ID must lie between 1 and the highest compound ID in the results.
                if (compId <= 0 || compMax < compId)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                ret = IoModuleResult.S_OK;

                var compResults = _compoundResultObj.GetQurListForCompRef(compId);

                if (compResults != null)
                {
                    // Load the file list so we know which libraries to load spectra from
                    ParamProc._mlbParamObj.GetMlbFileList(out var mlbFileList);

                    var mlbLibrary = GetMlbLibrary();

                    // Loading spectrum information from hit list
                    if (compResults.MlbHitList.Any(x => x.SpectrumTable == null))
                    {
                        mlbLibrary.GetSpectrumTable(compResults.MlbHitList, mlbFileList);
                    }

                    // When an error occurs in acquisition, the copy source does not exist and the result of copying is the same
                    targetHitNo = compResults.MlbTargetHitNo;

                    // Put a hit list to the return value with value copy
                    mlbHitList = new List<MassMlbSIList>();
                    // The hits are cloned so callers cannot change the cached result's hit list.
                    foreach (var item in compResults.MlbHitList)
                    {
                        mlbHitList.Add(item.Clone());
                    }
                }
                else
                {
                    // A valid ID with no stored result gives E_FAIL, not an empty list.
                    ret = IoModuleResult.E_FAIL;
                }
            }

            return ret;
        }

        /// <summary>
        /// Calculation processing for reference ratio ion table generated from mass spectrum
        /// </summary>
        /// <param name="refIonResultTableList">Reference ion ratio table list.</param>
        /// <param name="massRawData">Mass Spectrometer Data Object.</param>
        /// <param name="compId">Compound Id.</param>
        /// <param name="compTbl">Compound table.</param>
        /// <param name="massIdentTableList">Identification peak table list.</param>
        /// <param name="peakData">Peak data.</param>
        /// <param name="quantParam">Quantitation Parameter.</param>
        /// <param name="bProfile">Flag to load profile data or centroid data.</param>
        /// <returns>Result of Processing.</returns>
        private IoModuleResult GetReferenceIonRatiobySpectrum(
            out List<RefIonResultTable> refIonResultTableList,
            MassRawDataObject massRawData,
            short compId,
            MassCompoundTable compTbl,
            List<MassIdentTable> massIdentTableList,
            MassPeakTable peakData,
            QuantitationParam quantParam,
            bool bProfile)
        {
            refIonResultTableList = new List<RefIonResultTable>();

            short j = 0;
            double actRatio = 0;
            double targetIntensity = 0;

            #region Calculate reference ratio ion table
            var ret = IoModuleResult.S_OK;

            Tool.AdjustMzRangeAtPPM(compTbl.StartMass, compTbl.EndMass, compTbl.PpmType, compTbl.Ppm, out int startMass, out int endMass);

            var tempStartMz = startMass;
            var tempEndMz = endMass;

            var tempStartMzRounded = 0;
            var tempEndMzRounded = 0;

            var spectrumError = false;
            MassSpectrumObject spectrum = null;

            // Calculation of average intensity within identification peak range
            var spectrumList = new List<double>();
            MassSpcProcessParam spcProcessParam = null;
            var massType = this._fileObj == null ? MassType.None : this._fileObj.GetMassType();

            // Load mass range peak data, and calculate the spectrum from the peak.
            if (peakData != null)
            {
                if (Tool.Succeeded(ret))
                {
                    // Get spectrum processing parameter object
                    ret = GetSpcProcessParam(out spcProcessParam);
                }

                // This runs even if fetching the processing parameter failed, because ret is
                // overwritten here.
                ret = GetPeakDataSpec(out spectrum, out var specList, massRawData, spcProcessParam, peakData, bProfile);

                if (Tool.Failed(ret))
                {
                    // Record and return the error code
                    return ret;
                }

                // No spectrum exists in the range specified by GetPeakDataSpec, but exits normally with S_FALSE
                if (ret == IoModuleResult.S_FALSE || spectrum == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                // Perform ret level screenings at the mass spectrum level (look out for the event level) - Calculation of the identification peak area
                var bgnMzList = new List<int>();
                var endMzList = new List<int>();
                for (var i = 0; i < massIdentTableList.Count; i++)
                {
                    Tool.AdjustMzRangeAtPPM(
                        massIdentTableList[i].StartMass,
                        massIdentTableList[i].EndMass,
                        massIdentTableList[i].PpmType,
                        massIdentTableList[i].Ppm,
                        out var startmass,
                        out var endmass);
                    bgnMzList.Add(startmass);
                    endMzList.Add(endmass);
                }

                ret = massRawData.GetReferenceIonIntensityBySpectrum(
                    specList,
                    startMass,
                    endMass,
                    bgnMzList,
                    endMzList,
                    out targetIntensity,
                    out spectrumList);

                // Process again to perform the event-level screenings.
                if (ret != IoModuleResult.E_NOTIMPL)
                {
                    for (var k = 0; k < massIdentTableList.Count; k++)
                    {
                        // This condition holds for every row with a non-zero event number, and
                        // also for a zero event number when the compound's own event is zero.
                        if (massIdentTableList[k].EventNo != 0 || massIdentTableList[k].EventNo == compTbl.EventNo)
                        {
                            // 2013/04 Processing in order to compensate for the event number for mass screening.
                            var curEventNo = peakData.EventNo;
                            // The shared peak record's event number is swapped in for the spectrum
                            // fetch and then put back. Any early exit between the two would leave
                            // it changed.
                            peakData.EventNo = massIdentTableList[k].EventNo;
                            ret = this.GetPeakDataSpec(out var specGetEvent,
                                                       out var specListEvent,
                                                       massRawData,
                                                       spcProcessParam,
                                                       peakData,
                                                       bProfile);

                            massRawData.GetReferenceIonIntensityBySpectrum(
                                        specListEvent,
                                        bgnMzList[k],
                                        endMzList[k],
                                        bgnMzList,
                                        endMzList,
                                        out var tmpActRatio,
                                        out var tmpSpectrumList);

                            // The per-event intensity replaces the entry for row k, which the
                            // result loop reads when spectrumError is set.
                            spectrumList[k] = tmpActRatio;
                            peakData.EventNo = curEventNo;
                        }
                    }
                }

                // Screening by uppermost mass spectrum when measured value cannot be obtained from the peak list data.
                if (ret == IoModuleResult.E_NOTIMPL)
                {
                    // For the processing speed, deal with the mass at the lower bit. If it is not the end of order, execute it.
                    if ((uint)tempStartMz < 0xFFFFFFF2u)
                    {
                        // Process gaussian noise removal because this is the case when the mass is at the anteroposterior digits.
                        ret = GosyaRokunyu(spectrum);
                    }

                    if (Tool.Failed(ret))
                    {
                        return ret;
                    }

                    // Entire range screening.
                    if (tempStartMz == 0)
                    {
                        targetIntensity = 0;

                        j = 0;

                        // A zero start m/z means the whole range, so the target intensity is the
                        // sum of all centroid intensities.
                        while (j < spectrum.CentroidList.Count)
                        {
                            targetIntensity += spectrum.CentroidList[j].Intensity;

                            j++;
                        }
                    }
                    else
                    {
                        tempStartMz = MASS_GOSYAROKUNYU(tempStartMz);
                        tempEndMz = MASS_GOSYAROKUNYU(Math.Abs(tempEndMz));

                        targetIntensity = GetAverageIntensity(spectrum, tempStartMz, tempEndMz);
                    }
                }
                else
                {
                    if (Tool.Failed(ret))
                    {
                        return ret;
                    }

                    // spectrumError being set means the per-row intensities come from spectrumList
                    // instead of being recomputed from the spectrum.
                    spectrumError = true;
                }
            }
            #endregion

            int count = massIdentTableList.Count;

            // With no peak data no spectrum is ever loaded, so the method returns S_OK with an
            // empty list.
            if (spectrum == null)
            {
                return IoModuleResult.S_OK;
            }

            // Only one to five ident rows are processed. Any other count returns success with an
            // empty list.
            if (count < 1 || count > 5)
            {
                return IoModuleResult.S_OK;
            }

            var arMode = massIdentTableList[0].ArMode;
            // A zero ArMode on the first ident row, or a default mode of 3 on GC/MS data, falls
            // back to the quant parameter's default mode. This one mode then applies to every ref
            // row.
            if (arMode == 0 || (quantParam.DefaultRefIonMode == 3 && massType == MassType.GCMS))
            {
                arMode = quantParam.DefaultRefIonMode;
            }

            for (j = 0; j < count; j++)
            {
                var resTbl = new RefIonResultTable();
                resTbl.Clear();

                resTbl.SetRi = (int)massIdentTableList[j].RInt;

                int ri = (int)massIdentTableList[j].RInt;            // Reference ion ratio
                int absRi = 0;                         // Reference ion ratio
                int relRi = 0;                         // Specific ratio
                int bgnMz = 0;                         // Mass range start m/z
                int endMz = 0;                         // Mass range end m/z
                double rangeFrom = 0;                  // Acceptable rate range from
                double rangeTo = 0;                    // Acceptable rate range to
                int band = 0;                          // Tolerance range
                var udFlg = false;                      // Upper/lower excluded Flag

                // Calculate unacceptably from reference ratio

                if (arMode == 1)
                {
                    absRi = (int)massIdentTableList[j].AbsRi;
                    if (absRi == 0)
                    {
                        absRi = quantParam.DefaultIonRatio * 1000;      // Default absolute ion ratio
                    }

                    // Absolute mode: RInt and AbsRi are both percent scaled by 1000. For example,
                    // ri 50000 with absRi 10000 gives a range of 40.0 to 60.0 and a band of 10.
                    rangeFrom = (ri - absRi) / 1000d;
                    rangeTo = (ri + absRi) / 1000d;
                    band = absRi / 1000;
                }
                else if (arMode == 2)
                {
                    relRi = (int)massIdentTableList[j].RelRi;
                    if (relRi == 0)
                    {
                        relRi = quantParam.DefaultRelIonRatio * 1000;   // Default relative ion ratio
                    }

                    // Relative mode: the tolerance is a percent of the reference ratio itself. For
                    // example, ri 50000 with relRi 20000 gives 50 ± 50*20/100, which is 40.0 to
                    // 60.0, and a band of 20.
                    rangeFrom = (ri - ri * (relRi / 1000d) / 100d) / 1000d;
                    rangeTo = (ri + ri * (relRi / 1000d) / 100d) / 1000d;
                    band = relRi / 1000;
                }
                else if (arMode == 4)
                {
                    var rf1 = 0.0;
                    var rt1 = 0.0;
                    absRi = (int)massIdentTableList[j].AbsRi;
                    if (absRi == 0)
                    {
                        absRi = quantParam.DefaultIonRatio * 1000;      // Default absolute ion ratio
                    }

                    rf1 = (ri - absRi) / 1000d;
                    rt1 = (ri + absRi) / 1000d;

                    var rf2 = 0.0;
                    var rt2 = 0.0;
                    relRi = (int)massIdentTableList[j].RelRi;
                    if (relRi == 0)
                    {
                        relRi = quantParam.DefaultRelIonRatio * 1000;   // Default relative ion ratio
                    }

                    rf2 = (ri - ri * (relRi / 1000d) / 100d) / 1000d;
                    rt2 = (ri + ri * (relRi / 1000d) / 100d) / 1000d;

                    // Mode 4 keeps whichever of the absolute and relative windows has the lower
                    // upper limit, together with that window's band.
                    if (rt2 < rt1)
                    {
                        rangeFrom = rf1;
                        rangeTo = rt1;
                        band = absRi / 1000;
                    }
                    else
                    {
                        rangeFrom = rf2;
                        rangeTo = rt2;
                        band = relRi / 1000;
                    }
                }
                else if (arMode == 3)
                {
                    // Make judging normal when directly specified to fixed method.
                    rangeFrom = rangeTo = 0.0;
                }

                // Not suitable for the reference ion if ratio exceeds 100%.
                udFlg = false;

                if (quantParam.UseRefIonUpper == 1)
                {
                    // With the 100% cap on, a window that starts at or above 100 can never pass,
                    // and a window that reaches past 100 is clipped to 100.
                    if (100d <= rangeFrom)
                    {
                        // Outside the acceptable range, even if the target ion ratio is within the range.
                        udFlg = true;
                    }
                    else if (100 < rangeTo)
                    {
                        rangeTo = 100d;
                    }
                }

                Tool.AdjustMzRangeAtPPM(
                    massIdentTableList[j].StartMass,
                    massIdentTableList[j].EndMass,
                    massIdentTableList[j].PpmType,
                    massIdentTableList[j].Ppm,
                    out bgnMz,
                    out endMz);
                resTbl.StartMass = tempStartMzRounded = bgnMz;
                resTbl.EndMass = tempEndMzRounded = endMz;

                resTbl.Band = band;
                // Rounds half up into the ×1000 integer scale. A negative lower bound, from a
                // tolerance wider than the ratio, is clamped to 0.
                resTbl.RangeFrom = Math.Max((int)(rangeFrom * 1000 + 0.5), 0);
                resTbl.RangeTo = Math.Max((int)(rangeTo * 1000 + 0.5), 0);


                tempStartMzRounded = MASS_GOSYAROKUNYU(tempStartMzRounded);
                tempEndMzRounded = MASS_GOSYAROKUNYU(Math.Abs(tempEndMzRounded));

                double averageIntensity = 0.0;  // Average intensity in identification peak range

                // In this path spectrumList must hold at least count entries, because it is
                // indexed by j.
                if (spectrumError)
                {
                    averageIntensity = spectrumList[j];
                }
                else
                {
                    // When the number is different from the mass spectrum number stored in the peak data of the target record, recalculate the spectrum data again.
                    MassSpectrumObject spec = spectrum;
                    // Rows tied to a different non-zero event get their spectrum from a clone of
                    // the peak record, so the shared record is left unchanged.
                    if (massIdentTableList[j].EventNo != 0 && massIdentTableList[j].EventNo != compTbl.EventNo)
                    {
                        // Process the spectrometry
                        var tempPeakData = peakData.Clone();
                        tempPeakData.EventNo = massIdentTableList[j].EventNo;

                        ret = GetPeakDataSpec(out spec, out var specList, massRawData, spcProcessParam, tempPeakData, bProfile);

                        if (Tool.Failed(ret))
                        {
                            // Record and return the error code
                            return ret;
                        }

                        // Since no spectrum exits in the range specified by GetPeakDataSpectrum, normal exit by S_FALSE.
                        if (ret == IoModuleResult.S_FALSE || spec == null)
                        {
                            return IoModuleResult.S_FALSE;
                        }

                        // For the processing speed, deal with the mass at the lower bit. If it is not the end of order, execute it.
                        if ((uint)tempStartMzRounded < 0xFFFFFFF2u)
                        {
                            // Process gaussian noise removal because this is the case when the mass is at the anteroposterior digits.
                            ret = GosyaRokunyu(spec);
                        }
                    }

                    // Calculate the intensity within the double check specific m/z range.
                    averageIntensity = GetAverageIntensity(spec, tempStartMzRounded, tempEndMzRounded);
                }

                // A zero target intensity leaves actRatio at 0 and ActRi unset, so the row can
                // pass only if the range includes 0 or the mode is 3.
                if (targetIntensity != 0)
                {
                    // Divide now by the reference ion strength.
                    actRatio = (averageIntensity / targetIntensity) * 100.0;

                    // Ratios too large for the ×1000 int scale are saturated to int.MaxValue
                    // rather than overflowing.
                    if (actRatio > int.MaxValue / 1000.0)
                    {
                        resTbl.ActRi = int.MaxValue;
                    }
                    else
                    {
                        resTbl.ActRi = (int)(actRatio * 1000 + 0.5);
                    }
                }
                else
                {
                    actRatio = 0;
                }

                resTbl.Intensity = averageIntensity;

                if ((rangeFrom <= actRatio && actRatio <= rangeTo) || arMode == 3)
                {
                    // Fit to reference ion target if it is within the tolerance range and not outside the upper/lower limit of the ratio.
                    if (udFlg == false)
                    {
                        resTbl.Success = true;
                    }
                }

                // The found mass is looked up by compound and the 1-based ident row number.
                if (IoModuleObject.DisableMassErrorCalculation == false)
                {
                    // Get the spectrum processing parameters.
                    GetSpcProcessParam(out spcProcessParam);

                    if (spcProcessParam != null)
                    {
                        resTbl.FoundMassHigh = CalculateFoundMassHigh(
                            massRawData,
                            spcProcessParam,
                            compId,
                            (short)(j + 1));
                    }
                }

                refIonResultTableList.Add(resTbl);
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Return processing by peaks in the reference ratio ion table.
        /// </summary>
        /// <param name="refIonResultTableList">Reference ion ratio table list.</param>
        /// <param name="massRawData">Mass Spectrometer Data Object.</param>
        /// <param name="compId">Compound Id.</param>
        /// <param name="targetPeakData">Peak data.</param>
        /// <param name="compTbl">Compound table.</param>
        /// <param name="compResult">Quantification result.</param>
        /// <param name="massIdentTableList">Identification peak table list.</param>
        /// <param name="quantParam">Quantitation Parameter.</param>
        /// <returns>Result of processing.</returns>
        private IoModuleResult GetReferenceIonRatiobyPeak(
            out List<RefIonResultTable> refIonResultTableList,
            MassRawDataObject massRawData,
            short compId,
            MassPeakTable targetPeakData,
            MassCompoundTable compTbl,
            MassCompoundResults compResult,
            List<MassIdentTable> massIdentTableList,
            QuantitationParam quantParam)
        {
            refIonResultTableList = new List<RefIonResultTable>();

            int ri = 0;                     // Reference ion ratio
            int absRi = 0;                  // Reference ion ratio
            int relRi = 0;                  // Specific ratio
            double rangeFrom = 0;           // Acceptable rate range from
            double rangeTo = 0;             // Acceptable rate range to
            double actRatio = 0;            // Actual ratio
            var ret = IoModuleResult.S_OK;

            double intensity = 0.0;

            var massType = this._fileObj == null
                ? MassType.None
                : this._fileObj.GetMassType();

            // Get the target intensity (of the identified peak)
            if (targetPeakData != null && compResult.PeakTblNo > 0)
            {
                if (compTbl.CalcBy == 1)
                {
                    intensity = targetPeakData.Area;
                }
                else
                {
                    intensity = targetPeakData.Height;
                }
            }

            int count = massIdentTableList.Count;

            if (count < 1 || count > 5)
            {
                return IoModuleResult.S_OK;
            }

            var arMode = massIdentTableList[0].ArMode;

            // When set at Compound Table, BG Ratio is 0 or Mode is GC/MS with AR(D), use default setting of QuantitationParam.xml
            if (arMode == 0 || (quantParam.DefaultRefIonMode == 3 && massType == MassType.GCMS))
            {
                arMode = quantParam.DefaultRefIonMode;
            }

            var offsetDic = GetCompPeakOffsetDic();
            var offsetIndexOutOfRange = false;

            // Create a reference ion ratio table.
            for (short i = 0; i < count && i < massIdentTableList.Count; i++)
            {
                var resTbl = new RefIonResultTable();
                resTbl.Clear();

                resTbl.SetRi = (int)massIdentTableList[i].RInt;

                #region Load peak data for verification
                // Load the ith intensity from the dat peak table
                ret = this.SchPeakDataForCompIDRef(out var peakList, compId, (short)(i + 1));

                // Get the reference ion
                Tool.AdjustMzRangeAtPPM(
                    massIdentTableList[i].StartMass,
                    massIdentTableList[i].EndMass,
                    massIdentTableList[i].PpmType,
                    massIdentTableList[i].Ppm,
                    out var startMz,
                    out var endMz);
                resTbl.StartMass = startMz;
                resTbl.EndMass = endMz;

                resTbl.SetRi = (int)massIdentTableList[i].RInt;
                #endregion

                #region Calculate acceptable range from reference ratio
                ri = (int)massIdentTableList[i].RInt;            // Reference ion ratio

                int band = 0;                                   // tolerance range

                if (arMode == 1)
                {
                    absRi = (int)massIdentTableList[i].AbsRi;
                    if (absRi == 0)
                    {
                        absRi = quantParam.DefaultIonRatio * 1000;        // Default absolute ion ratio
                    }

                    rangeFrom = (ri - absRi) / 1000d;
                    rangeTo = (ri + absRi) / 1000d;
                    band = absRi / 1000;
                }
                else if (arMode == 2)
                {
                    relRi = (int)massIdentTableList[i].RelRi;
                    if (relRi == 0)
                    {
                        relRi = quantParam.DefaultRelIonRatio * 1000;    // Default relative ion ratio
                    }

                    rangeFrom = (ri - ri * (relRi / 1000d) / 100d) / 1000d;
                    rangeTo = (ri + ri * (relRi / 1000d) / 100d) / 1000d;
                    band = relRi / 1000;
                }
                else if (arMode == 4)
                {
                    double rf1 = 0;
                    double rt1 = 0;
                    absRi = (int)massIdentTableList[i].AbsRi;
                    if (absRi == 0)
                    {
                        absRi = quantParam.DefaultIonRatio * 1000;        // The default absolute ion ratio
                    }

                    rf1 = (ri - absRi) / 1000d;
                    rt1 = (ri + absRi) / 1000d;

                    double rf2 = 0;
                    double rt2 = 0;
                    relRi = (int)massIdentTableList[i].RelRi;
                    if (relRi == 0)
                    {
                        relRi = quantParam.DefaultRelIonRatio * 1000;    // Default relative ion ratio
                    }

                    rf2 = (ri - ri * (relRi / 1000d) / 100d) / 1000d;
                    rt2 = (ri + ri * (relRi / 1000d) / 100d) / 1000d;

                    if (rt2 < rt1)
                    {
                        rangeFrom = rf1;
                        rangeTo = rt1;
                        band = absRi / 1000;
                    }
                    else
                    {
                        rangeFrom = rf2;
                        rangeTo = rt2;
                        band = relRi / 1000;
                    }
                }
                else if (arMode == 3)
                {
                    // Make judging normal when directly specified to fixed method.
                    rangeFrom = rangeTo = 0.0;
                }

                // Incompatible as a reference ion if more than 100% ratio
                var udFlg = false;
                if (quantParam.UseRefIonUpper == 1)
                {
                    if (100d <= rangeFrom)
                    {
                        // Outside the acceptable range even if the target ion ratio is within the range.
                        udFlg = true;
                    }
                    else
                    {
                        if (100 < rangeTo)
                        {
                            rangeTo = 100d;
                        }
                    }
                }

                resTbl.Band = band;
                resTbl.RangeFrom = Math.Max((int)(rangeFrom * 1000 + 0.5), 0);
                resTbl.RangeTo = Math.Max((int)(rangeTo * 1000 + 0.5), 0);

                #endregion

                #region Verification of actual calculated ratio
                // (2013/08) We moved a part from UI layer in the case of X axis. Please do not check the UI layer (PeakOffsetAreaList.OffsetID etc).
                // (PeakOffsetAreaList.OffsetID, etc., do not depend on the UI layer.
                if (peakList != null && peakList.Count > 0 && compResult.IndTblNo[i] > 0 && intensity > 0)
                {
                    // (2013/05 To the X axis) - Peak Table compResult.IndTblNo[i] It is normal to refer only. Peak list may be settled by unsubscribing.
                    int offset = GetOffsetById(offsetDic, compId, (short)(i + 1));

                    // The stored peak table index is shifted by the compound's offset before it
                    // indexes the fetched peak list. An index that lands outside the list falls
                    // back to entry 0 and is flagged so the method can return
                    // S_OUTOFRANGEPEAKINDICES.
                    var newIndex = compResult.IndTblNo[i] - offset;

                    if (newIndex < 0 || peakList.Count <= newIndex)
                    {
                        newIndex = 0;
                        offsetIndexOutOfRange = true;
                    }

                    // Calculate the ratio
                    if (compTbl.CalcBy == 1)
                    {
                        resTbl.Intensity = peakList[newIndex].Area;
                        actRatio = (peakList[newIndex].Area / intensity) * 100.0;
                    }
                    else
                    {
                        resTbl.Intensity = peakList[newIndex].Height;
                        // In height mode the ref peak height is truncated to int before the
                        // divide, but the stored Intensity keeps the full height.
                        actRatio = ((int)peakList[newIndex].Height / intensity) * 100.0;
                    }

                    if (actRatio > int.MaxValue / 1000.0)
                    {
                        resTbl.ActRi = int.MaxValue;
                    }
                    else
                    {
                        resTbl.ActRi = (int)(actRatio * 1000 + 0.5);
                    }

                    // Fit the ith reference to the ion target if it is within the AND range and the ratio is within the upper and lower limits.
                    if ((rangeFrom <= actRatio && actRatio <= rangeTo) || arMode == 3)
                    {
                        // Fit the ith reference to the ion target if it is within the AND range and the ratio is within the upper and lower limits.
                        if (udFlg == false)
                        {
                            resTbl.Success = true;
                        }
                    }

                    if (IoModuleObject.DisableMassErrorCalculation == false)
                    {
                        // Get the spectrum processing parameters.
                        GetSpcProcessParam(out MassSpcProcessParam spcProcessParam);

                        if (spcProcessParam != null)
                        {
                            resTbl.FoundMassHigh = CalculateFoundMassHigh(
                                massRawData,
                                spcProcessParam,
                                compId,
                                (short)(i + 1));
                        }
                    }
                }
                #endregion

                refIonResultTableList.Add(resTbl);
            }

            // The out-of-range status only replaces a successful result. A failure from the last
            // peak search wins over it.
            if (Tool.Succeeded(ret) && offsetIndexOutOfRange)
            {
                return IoModuleResult.S_OUTOFRANGEPEAKINDICES;
            }

            return ret;
        }

        /// <summary>
        /// Get a list of QC check results.
        /// </summary>
        /// <param name="qcCheckResultList">QC check results list to output.</param>
        /// <param name="compId">component ID</param>
        /// <returns>Result of processing.</returns>
        internal IoModuleResult GetQCCheckResults(out List<QCCheckResult> qcCheckResultList, short compId)
        {
            qcCheckResultList = new List<QCCheckResult>();

            var ret = IoModuleResult.S_OK;

            // Load the component table
            if (Tool.Succeeded(ret))
            {
                ret = LoadComptblParam(false, true);
            }

            // Load the peak table
            if (Tool.Succeeded(ret))
            {
                ret = LoadPeakTbl();
            }

            // Load the quantitation result
            if (Tool.Succeeded(ret))
            {
                ret = LoadQurTable();
            }

            if (Tool.Failed(ret))
            {
                return ret;
            }

            // Check the Arg
            var count = ParamProc._compoundTableObj.GetCompTblCount();

            // The ID is checked against the compound table count after loading, so a bad ID still
            // pays for the loads.
            if (compId < 1 || count < compId)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            QCCheckParam checkParam = null;

            // Check the check threshold
            if (Tool.Succeeded(ret))
            {
                ret = GetQCCheckParamInternalRef(out checkParam);
            }

            MassCompoundResults qurParam = null;

            // Get the results of the selected compound
            if (Tool.Succeeded(ret))
            {
                qurParam = _compoundResultObj.GetQurListForCompRef(compId);
            }

            if (Tool.Succeeded(ret) && qurParam != null)
            {
                // The QC flags are collected only when the IdNotFound bit is clear in IdError.
                if ((qurParam.IdError & (int)QuantResult.EIDError.IdNotFound) == 0)
                {
                    if ((qurParam.ConcCalcFlag & (int)QuantResult.EConcCalcFlag.IsOverCriterionOfAccuracy) != 0)
                    {
                        qcCheckResultList.Add(QCCheckResult.AccuracyError);
                    }

                    if ((qurParam.ConcCalcFlag & (int)QuantResult.EConcCalcFlag.IsOverCriterionOfPeakDev) != 0)
                    {
                        qcCheckResultList.Add(QCCheckResult.DevPercentError);
                    }

                    if ((qurParam.QuError & (int)QuantResult.EQuError.IsOverQuantRangeHigh) != 0)
                    {
                        qcCheckResultList.Add(QCCheckResult.QuantitativeRangeHigh);
                    }

                    if ((qurParam.QuError & (int)QuantResult.EQuError.IsOverQuantRangeLow) != 0)
                    {
                        qcCheckResultList.Add(QCCheckResult.QuantitativeRangeLow);
                    }

                    if ((qurParam.QuError & (int)QuantResult.EQuError.IsLessMinHighConc) != 0)
                    {
                        qcCheckResultList.Add(QCCheckResult.NoInterceptHigh);
                    }

                    if ((qurParam.QuError & (int)QuantResult.EQuError.IsLessMinLowConc) != 0)
                    {
                        qcCheckResultList.Add(QCCheckResult.NoInterceptLow);
                    }

                    // The limit checks compare the concentration with the identified peak's quant
                    // and detect limits, and only run when a limit check is turned on and the peak
                    // lookup succeeds.
                    if (checkParam.IsUseQuantLimit || checkParam.IsUseDetectLimit)
                    {
                        if (Tool.Succeeded(GetTargetIdentifiedResultRef(out var peak, compId, true)))
                        {
                            if (checkParam.IsUseQuantLimit && qurParam.Conc < peak.QuantLimit)
                            {
                                qcCheckResultList.Add(QCCheckResult.QuantLimitLess);
                            }

                            if (checkParam.IsUseDetectLimit && qurParam.Conc < peak.DetectLimit)
                            {
                                qcCheckResultList.Add(QCCheckResult.DetectLimitLess);
                            }
                        }
                    }
                }
            }

            return ret;
        }

        #region Functions prepared for chromatogramming cache performance improvements
        /// <summary>
        /// Does nothing when no chromatogram manager exists.
        /// </summary>
        internal void ClearAllCompChromatogramCache()
        {
            if (_massChromMng != null)
            {
                _massChromMng.ClearAllCache();
            }
        }

        private void ClearCompChromatogramCache(short compId)
        {
            if (_massChromMng != null)
            {
                _massChromMng.ClearCache(compId);
            }
        }
        #endregion
    }
}
