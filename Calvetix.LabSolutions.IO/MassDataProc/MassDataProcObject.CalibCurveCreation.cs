/*
 * Builds mass-spec calibration curves from stored calibration peaks and compound-table settings.
 * CreateCurve drives the work. It first has RestCalCurve copy settings and peaks from any
 * referenced compound, recomputing their averages through CalcAverageArea. It then gathers one
 * standard point per calibration level for each selected compound, applies an optional blank
 * offset, and hands the points to CreateCurveExec. CreateCurveExec either draws a one-point line,
 * rebuilds a curve from coefficients stored in the compound table, or fits a weighted
 * least-squares curve through MakeNormalPolyTemplate, writing coefficients, fitness and
 * back-calculated concentrations. Everything reads and changes state shared through ParamProc:
 * quantitation parameters, compound tables and the calibration object.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using static Calvetix.LabSolutions.IO.Generic.Tool;
using Calvetix.LabSolutions.IO.FileProperty;
using System;
using System.Collections.Generic;
using System.Linq;
using static Calvetix.AIPeakIntegration.Client;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    ///     This class can handle mass spec "data processing parameter"(actually this is the same parameter file for LC) 
    ///     including methods about quantitation, peak identification etc.
    /// </summary>
    public partial class MassDataProcObject : LssStgObject
    {
        #region calibration curve
        /// <summary>
        /// Recomputes a calibration peak's averaged area ratio and averaged raw area over its
        /// repeated injections, then its averaged sample amount. Bit j of PeakInfo decides whether
        /// repetition j counts, and aveTimes bounds the scan. RestCalCurve calls this on each
        /// copied peak, so the averages match the repetition count of the peak's own level.
        /// </summary>
        private void CalcAverageArea(CalibPeak calPeak, short aveTimes)
        {
            double sum = 0.0;
            long denom = 0;
            short j = 0;
            double areaRatio = 0.0;

            // Parameters are loaded first and then referenced; a failure at either step returns
            // and leaves the peak's averages unchanged.
            IoModuleResult ret = LoadQuantParam(false);
            QuantitationParam quantParam = null;
            if (Tool.Succeeded(ret)) { ret = ParamProc._quantParamObject.GetQuantParamRef(out quantParam); }
            if (Tool.Failed(ret)) { return; }

            List<MassCompoundTable> compTblList;
            // Looks up the compound table entry for this peak's IdNo; its QMethod, resolved
            // through GetCurrentQMethod, overrides the global method.
            this.ParamProc._compoundTableObj.GetCompTable(out compTblList, calPeak.IdNo, 1);

            // Falls back to the global quantitation method when no compound entry is returned.
            short qmethod = quantParam.Method;
            if (compTblList != null && compTblList.Count > 0)
            {
                qmethod = this.ParamProc._quantParamObject.GetCurrentQMethod(compTblList[0].QMethod);
            }

            for (j = 0; j < aveTimes; j++)
            {
                // Shift binds tighter than &, so this tests bit j of PeakInfo: with PeakInfo 5
                // (binary 101), repetitions 0 and 2 are used and repetition 1 is ignored.
                if ((calPeak.PeakInfo & 1 << j) != 0)
                {
                    // Under Qmethod.Is the ratio is recomputed from the raw and AreaIs areas when
                    // AreaIs is nonzero. Otherwise a stored positive AreaRatio is reused; failing
                    // both, the repetition gets 0 and is dropped below.
                    if (qmethod == (short)Qmethod.Is)
                    {
                        if (calPeak.AreaIs[j] != 0.0)
                        {
                            areaRatio = calPeak.AreaRaw[j] / calPeak.AreaIs[j];
                        }
                        else if (calPeak.AreaRatio[j] > 0.0)
                        {
                            areaRatio = calPeak.AreaRatio[j];
                        }
                        else
                        {
                            areaRatio = 0.0;
                        }
                    }
                    else
                    {
                        areaRatio = calPeak.AreaRatio[j];
                    }

                    // Non-positive ratios do not count toward the mean. Example: enabled ratios 2,
                    // 0 and 4 give sum 6 over denom 2, so AvAreaRatio is 3.
                    if (areaRatio <= 0.0)
                    {
                        continue;
                    }

                    denom++;
                    sum += areaRatio;
                }
            }

            // With no usable repetition the average becomes 0 instead of dividing by zero.
            sum = denom > 0 ? sum / denom : 0.0;
            calPeak.AvAreaRatio = sum;

            sum = 0.0;
            denom = 0;

            // The raw-area mean adds every enabled repetition to the sum but counts only positive
            // areas in the divisor: enabled raws 100 and 0 give 100 / 1 = 100, not 50.
            for (j = 0; j < aveTimes; j++)
            {
                if ((calPeak.PeakInfo & 1 << j) != 0)
                {
                    if (calPeak.AreaRaw[j] > 0.0)
                        denom++;

                    sum += calPeak.AreaRaw[j];
                }
            }

            sum = denom > 0 ? sum / denom : 0.0;
            calPeak.AvAreaRaw = sum;

            // Runs after both averages are set, over the same aveTimes repetitions.
            calPeak.CalculateAveragedSampleAmount(aveTimes); //calculated average of sample amount
        }
        /// <summary>
        /// Builds curves for one compound, where compId is its 1-based table position, or for all
        /// compounds when compId is -1. If the global method is 0 or 1, it returns S_OK without
        /// fitting. Each compound that passes the type filter gets its stored curve re-read and its
        /// levels gathered into parallel point arrays. The curve is then blank-corrected and
        /// fitted, and back-calculated concentrations and exclusion flags are written onto its
        /// peaks. The first failure stops the loop and is returned.
        /// </summary>
        private IoModuleResult CreateCurve(short compId, List<MassCompoundTable> allMassCompTblList = null)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // These arrays are indexed by validCount, the number of levels accepted so far, not by
            // level number; MAX_LEVEL_NUM bounds how many levels can be accepted.
            double[] stdArea = new double[Consts.MAX_LEVEL_NUM];
            double[] stdConc = new double[Consts.MAX_LEVEL_NUM];
            double[] concUnknown = new double[Consts.MAX_LEVEL_NUM];
            // For each accepted level, a row holds the raw and AreaIs areas of the enabled
            // repetitions, packed from column 0, and num holds how many were packed. Rows are
            // filled only under blank correction with Qmethod.Is.
            double[,] areaDataArray = new double[Consts.MAX_LEVEL_NUM, CustomParamCount];
            double[,] denDataArray = new double[Consts.MAX_LEVEL_NUM, CustomParamCount];
            short[] num = new short[Consts.MAX_LEVEL_NUM];

            short validCount = 0;

            // Calibration peaks are sorted before any lookup by compound and level.
            ParamProc._calibrationObj.SortCalPeak();
            this.ParamProc._compoundTableObj.GetCompTblCount();

            QuantitationParam quantParam;
            // If the quantitation parameters cannot be fetched, that failure is returned before
            // anything is changed.
            ret = ParamProc._quantParamObject.GetQuantParamRef(out quantParam);
            if (Tool.Failed(ret)) { return ret; }

            if (1 == quantParam.Method || quantParam.Method == 0)
            {
                return IoModuleResult.S_OK;
            }

            // A caller-supplied list is used as given; otherwise the whole table is fetched and
            // each entry receives defaults through SetDefaultToCompTable.
            List<MassCompoundTable> massCompTblList = null;
            if (allMassCompTblList != null)
            {
                massCompTblList = allMassCompTblList;
            }
            else
            {
                ret = this.ParamProc._compoundTableObj.GetCompTable(out massCompTblList, 1, -1);
                if (Tool.Succeeded(ret))
                {
                    for (int i = 0; i < massCompTblList.Count; i++)
                    {
                        this.SetDefaultToCompTable(massCompTblList[i]);
                    }
                }
            }

            if (Tool.Succeeded(ret))
            {
                // Runs before any fitting, so a compound that references another through StdId is
                // fitted against the copied settings and peaks.
                ret = this.RestCalCurve(massCompTblList);
            }

            // Decided once for all compounds. When true, the level named by OffsetCorrectLevel
            // supplies a blank area instead of a calibration point.
            var isApplyBlankCorrect = Tool.IsOffsetCorrection(quantParam);

            List<CalibPeak> calList = null;

            var isGcData = (this._fileObj.GetMassType() == MassType.GCMS);

            // l is the 0-based table index; the calibration object keys curves and peaks by the
            // 1-based id l + 1.
            for (short l = 0; l < massCompTblList.Count; l++)
            {
                // Checked at the top so that a failure in RestCalCurve, or in an earlier compound,
                // ends the loop.
                if (Tool.Failed(ret)) { break; }

                if (compId != -1 && compId != l + 1)
                {
                    continue;
                }

                // Only target-kind compounds (per IsTypeTargetKind for the current isGcData mode)
                // and the Is, IsRef and Ref types go on.
                if ((!massCompTblList[l].IsTypeTargetKind(isGcData)) &&
                    massCompTblList[l].Type != PeakTypes.Is && massCompTblList[l].Type != PeakTypes.IsRef &&
                massCompTblList[l].Type != PeakTypes.Ref)
                {
                    continue;
                }

                CalibCurve calCurve = new CalibCurve();

                // The stored curve is read into calCurve first, so fields not reset below keep
                // their saved values.
                if (ParamProc._calibrationObj.GetCalCurve(calCurve, (short)(l + 1)) == false)
                {
                    ret = IoModuleResult.E_FAIL;
                    break;
                }

                // CalLevel and CalPoint are bit masks rebuilt below. Bit n of CalLevel marks that
                // level n+1 has a peak and a non-negative concentration; bit n of CalPoint marks
                // that the level was fitted. For example, fitting levels 1 and 3 gives CalPoint 5.
                calCurve.CalFlag = Generic.Consts.CAL_ON;
                calCurve.CalLevel = 0;
                calCurve.CalPoint = 0;
                calCurve.Function = massCompTblList[l].Function;
                calCurve.WeightedRegression = massCompTblList[l].WeightedRegression;

                // The compound's own QMethod, resolved here, decides whether ratios or raw areas
                // are handled for this compound.
                short tmpQMethod = ParamProc._quantParamObject.GetCurrentQMethod(massCompTblList[l].QMethod);

                // Function values 7, 8 and 9 take their coefficients from the compound table
                // rather than from standards. No level points are gathered for them:
                // CreateCurveExec gets validCount 0 and builds the curve through
                // MakeBaseEditTemplate.
                if (7 == calCurve.Function ||
                    8 == calCurve.Function ||
                    9 == calCurve.Function ||
                    (isGcData && (calCurve.CalFlag == Generic.Consts.CAL_OFF)))
                {
                    // Only target-kind compounds get such a curve; Is, IsRef and Ref entries keep
                    // their stored one.
                    if (massCompTblList[l].IsTypeTargetKind(isGcData) == false)
                    {
                        continue;
                    }

                    // A curve is produced only for resolved methods 2 through 6; any other value
                    // fails the compound, and the whole call, with E_FAIL.
                    if (2 <= tmpQMethod && tmpQMethod <= 6)
                    {
                        // A copy taken before fitting is compared afterwards to decide whether the
                        // calibration timestamp is updated.
                        CalibCurve pre_calCurve = calCurve.Clone();
                        try
                        {
                            if (2 != calCurve.Function)
                            {
                                ret = CreateCurveExec(calCurve, concUnknown, massCompTblList[l]
                                    , stdArea, stdConc, 0
                                    , true);
                            }
                            else
                            {
                                // Function 2 gets all coefficients and both fitness values zeroed
                                // instead of a fit.
                                calCurve.Rr1 = 0.0;
                                calCurve.Rr2 = 0.0;
                                calCurve.F0 = 0.0;
                                calCurve.F1 = 0.0;
                                calCurve.F2 = 0.0;
                                calCurve.F3 = 0.0;
                            }

                            // Curves built from stored coefficients carry no blank offset.
                            calCurve.BlankOffset = 0.0;
                        }
                        catch (Exception)
                        {
                            // Any exception from the fitting code is reported as E_OUTOFMEMORY.
                            ret = IoModuleResult.E_OUTOFMEMORY;
                        }

                        if (Tool.Succeeded(ret))
                        {
                            // The curve is stored under the 1-based compound id. A failed store
                            // sets E_FAIL, but the timestamp check below still runs.
                            if (ParamProc._calibrationObj.AddCalCurve((short)(l + 1), calCurve) == false)
                            {
                                ret = IoModuleResult.E_FAIL;
                            }

                            // When Compare against the pre-fit copy returns true, the calibration
                            // data's date and time are set to the current local time.
                            if (calCurve.Compare(pre_calCurve))
                            {
                                DateTime curTime = DateTime.Now;

                                ParamProc._calibrationObj.SetCalDataDateTime(curTime);
                            }
                        }
                    }
                    else
                    {
                        ret = IoModuleResult.E_FAIL;
                    }

                    // Skips the level-gathering code below, which applies only to fitted curves.
                    if (Tool.Failed(ret)) { break; }
                    continue;
                }

                //----
                ret = this.GetCalInfoRef(out calList, -1, (short)(l + 1)); 
                // A failure reading this compound's calibration info ends the loop with that
                // result.
                if (Tool.Failed(ret)) { break; }
                //----

                //----
                //BlankOffset
                double blancAreaData = 0.0;
                // -1 means no offset level has been found. Because the final flag loop skips level
                // numbers below 1 before comparing, -1 never matches a peak.
                short tmpOffsetLevel = -1;
                int currentLoopcount = calList.Count;
                validCount = 0;
                uint countPeakIndex;
                
                int index;
                // Walks levels 1 to LevelMax in ascending order, finding by linear search the
                // first calibration info entry whose LevelNo matches.
                for (short nLevel = 0; nLevel < quantParam.LevelMax; nLevel++)
                {
                    index = 0;
                    for (index = 0; index < currentLoopcount; index++)
                    {
                        if (calList[index].LevelNo == (short)(nLevel + 1))
                            break;
                    }

                    // Levels with no calibration info are skipped and set no mask bit.
                    if (index == currentLoopcount)
                    {
                        continue;
                    }

                    // A negative table concentration excludes the level from both masks; zero is
                    // still allowed.
                    if (massCompTblList[l].Conc[nLevel] < 0.0)
                    {
                        continue;
                    }

                    calCurve.CalLevel |= 1L << nLevel;

                    if (isApplyBlankCorrect)
                    {
                        // Packs the enabled repetitions of this level into row validCount, where
                        // countPeakIndex doubles each pass to test bit j. Example: PeakInfo 6
                        // packs repetitions 1 and 2 into columns 0 and 1 and sets num to 2. If the
                        // level is rejected later, the next level overwrites the row, because
                        // validCount only advances on acceptance.
                        if ((short)Qmethod.Is == tmpQMethod)
                        {
                            num[validCount] = 0;
                            countPeakIndex = 1;
                            for (short j = 0; j < CustomParamCount; j++)
                            {
                                // Clearing column j on each pass keeps the row clean, since
                                // packing never writes past column j.
                                denDataArray[validCount, j] = 0.0;
                                areaDataArray[validCount, j] = 0.0;

                                if ((calList[index].PeakInfo & (int)countPeakIndex) != 0)
                                {
                                    denDataArray[validCount, num[validCount]] = calList[index].AreaIs[j];
                                    areaDataArray[validCount, num[validCount]] = calList[index].AreaRaw[j];
                                    num[validCount]++;
                                }

                                countPeakIndex = countPeakIndex << 1;
                            }
                        }

                        //blanck offset check
                        if (massCompTblList[l].IsTypeTargetKind(isGcData) && quantParam.OffsetCorrectLevel == nLevel + 1)
                        {
                            // The offset level's mean raw area becomes the blank area; under
                            // Qmethod.Is it is instead the mean of the packed raws, so raws 40 and
                            // 60 give 50. The level stays in CalLevel but not in the fit.
                            tmpOffsetLevel = quantParam.OffsetCorrectLevel;
                            blancAreaData = calList[index].AvAreaRaw;

                            if ((short)Qmethod.Is == tmpQMethod)
                            {
                                double sum = 0.0;
                                for (short j = 0; j < num[validCount]; j++)
                                {
                                    sum = sum + areaDataArray[validCount, j];
                                }

                                if (num[validCount] > 0)
                                {
                                    blancAreaData = sum / num[validCount];
                                }
                            }

                            // The offset level contributes no calibration point: validCount does
                            // not advance and no CalPoint bit is set.
                            continue;
                        }

                        // Under blank correction, levels flagged with DeFlag are excluded.
                        if (calList[index].DeFlag == (short)FlagStatus.FlagOn)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Without blank correction, a flagged level is excluded unless it is the
                        // offset level; that level's flag is cleared so it rejoins the fit.
                        if (calList[index].DeFlag == (short)FlagStatus.FlagOn)
                        {
                            if (quantParam.OffsetCorrectLevel != nLevel + 1)
                            {
                                continue;
                            }
                            else
                            {
                                //Offset Correct Level is removed from calibration, but not delete offset calibration peak. 
                                calList[index].DeFlag = (short)FlagStatus.FlagOff;
                            }
                        }
                    }
                    // A negative averaged ratio, or a zero ratio at a level with positive
                    // concentration, gives no usable response, so the level is dropped.
                    if (calList[index].AvAreaRatio < 0.0)
                    {
                        continue;
                    }

                    if (calList[index].AvAreaRatio == 0.0 && massCompTblList[l].Conc[nLevel] > 0.0)
                    {
                        continue;
                    }

                    // With blank correction and a method other than Qmethod.Is, raw areas are
                    // fitted so that the blank area can be subtracted from them below; otherwise
                    // averaged ratios are fitted.
                    if (isApplyBlankCorrect && tmpQMethod != (short)Qmethod.Is)
                    {
                        stdArea[validCount] = calList[index].AvAreaRaw;
                    }
                    else
                    {
                        stdArea[validCount] = calList[index].AvAreaRatio;
                    }

                    // With dilution factors in use, the concentration comes from the calibration
                    // info entry; otherwise it is the table level concentration times FactorK, for
                    // example 10 × 2 = 20.
                    if (quantParam.UseDilfactor == (short)OpUseDilfactor.YES)
                    {
                        stdConc[validCount] = calList[index].Conc;
                    }
                    else
                    {
                        stdConc[validCount] = massCompTblList[l].Conc[nLevel] * ((double)massCompTblList[l].FactorK);
                    }

                    // Under Qmethod.Is the concentration becomes a ratio to the concentration ×
                    // FactorK of the compound named by IdNoIs (1-based) at the same level, so 20
                    // over 5 × 1 gives 4. An out-of-range IdNoIs or a non-positive reference
                    // concentration leaves it undivided.
                    if ((short)Qmethod.Is == tmpQMethod)
                    {
                        short tmpIdNo2 = (short)(massCompTblList[l].IdNoIs - 1);
                        if (tmpIdNo2 < massCompTblList.Count && tmpIdNo2 >= 0)
                        {
                            if (massCompTblList[tmpIdNo2].Conc[nLevel] > 0.0)
                            {
                                stdConc[validCount] = stdConc[validCount] / (massCompTblList[tmpIdNo2].Conc[nLevel] * ((double)massCompTblList[tmpIdNo2].FactorK));
                            }
                        }
                    }

                    // This is the only place a level is accepted: its CalPoint bit is set and
                    // validCount advances.
                    calCurve.CalPoint |= 1L << nLevel;
                    validCount++;
                }

                // Everything below, including the fit and the peak updates, runs only for
                // target-kind compounds. For Is, IsRef and Ref entries, the masks just built in
                // calCurve are not stored.
                if (massCompTblList[l].IsTypeTargetKind(isGcData))
                {
                    #region Correct Blank
                    if (isApplyBlankCorrect)
                    {
                        // blancAreaData stays 0 when no offset level was found, which makes the
                        // subtraction a no-op.
                        for (int iValidCount = 0; iValidCount < validCount; iValidCount++)
                        {
                            // Under Qmethod.Is each point is rebuilt from its packed repetitions
                            // as the mean of (raw − blank) / AreaIs, using raw − blank where
                            // AreaIs is 0. Example: raws 150 and 250, AreaIs 100 and 200, blank 50
                            // give (1.0 + 1.0) / 2 = 1.0. A row with nothing packed keeps its
                            // averaged ratio.
                            if ((short)Qmethod.Is == tmpQMethod)
                            {
                                double sum = 0.0;
                                for (short nLevel = 0; nLevel < num[iValidCount]; nLevel++)
                                {
                                    if (denDataArray[iValidCount, nLevel] != 0.0)
                                    {
                                        sum = sum + (areaDataArray[iValidCount, nLevel] - blancAreaData) / denDataArray[iValidCount, nLevel];
                                    }
                                    else
                                    {
                                        sum = sum + (areaDataArray[iValidCount, nLevel] - blancAreaData);
                                    }
                                }

                                if (0 < num[iValidCount])
                                {
                                    stdArea[iValidCount] = sum / num[iValidCount];
                                }
                            }
                            else
                            {
                                // Otherwise the blank is subtracted from the averaged raw area,
                                // for example 500 − 50 = 450.
                                stdArea[iValidCount] = stdArea[iValidCount] - blancAreaData;
                            }
                        }
                    }
                    #endregion Correct Blank
                    //make calibration curve

                    if (2 <= tmpQMethod && tmpQMethod <= 6)
                    {
                        // Same fit-and-store sequence as the stored-coefficient branch above, this
                        // time fed the validCount gathered points.
                        CalibCurve pre_calCurve = calCurve.Clone();
                        try
                        {
                            if (2 != calCurve.Function)
                            {
                                ret = CreateCurveExec(calCurve, concUnknown, massCompTblList[l]
                                       , stdArea, stdConc, validCount
                                       , true);
                            }
                            else
                            {
                                calCurve.Rr1 = 0.0;
                                calCurve.Rr2 = 0.0;
                                calCurve.F0 = 0.0;
                                calCurve.F1 = 0.0;
                                calCurve.F2 = 0.0;
                                calCurve.F3 = 0.0;
                            }

                            // The blank area is recorded on the curve only when blank correction
                            // is on.
                            calCurve.BlankOffset = (isApplyBlankCorrect) ? blancAreaData : 0.0;
                        }
                        catch (Exception)
                        {
                            ret = IoModuleResult.E_OUTOFMEMORY;
                        }

                        if (Tool.Succeeded(ret))
                        {
                            if (ParamProc._calibrationObj.AddCalCurve((short)(l + 1), calCurve) == false)
                            {
                                ret = IoModuleResult.E_FAIL;
                            }

                            if (calCurve.Compare(pre_calCurve))
                            {
                                DateTime curTime = DateTime.Now;

                                ParamProc._calibrationObj.SetCalDataDateTime(curTime);
                            }
                        }
                    }
                    else
                    {
                        // A method outside 2 to 6 fails here as well, after the masks were built.
                        ret = IoModuleResult.E_FAIL;
                    }

                    if (Tool.Failed(ret)) { break; }

                    //update calculated concentration
                    validCount = 0;

                    //----
                    ret = this.GetCalInfoRef(out calList, -1, (short)(l + 1));
                    if (Tool.Failed(ret)) { break; }
                    //----

                    currentLoopcount = calList.Count;
                    // A second level walk repeats the first walk's filters and also requires the
                    // level's CalPoint bit. It therefore visits only fitted levels, in ascending
                    // order, and validCount indexes concUnknown for each one.
                    for (short nLevel = 0; nLevel < quantParam.LevelMax; nLevel++)
                    {
                        index = 0; 
                        for (index = 0; index < currentLoopcount; index++)
                        {
                            if (nLevel + 1 == calList[index].LevelNo)
                                break;
                        }

                        if (index == currentLoopcount)
                        {
                            continue;
                        }

                        if (massCompTblList[l].Conc[nLevel] < 0.0)
                        {
                            continue;
                        }

                        if (calList[index].DeFlag == (short)FlagStatus.FlagOn)
                        {
                            continue;
                        }

                        if ((calCurve.CalPoint & (1L << nLevel)) == 0)
                        {
                            continue;
                        }

                        if (calList[index].AvAreaRatio < 0)
                        {
                            continue;
                        }

                        if (calList[index].AvAreaRatio == 0 && massCompTblList[l].Conc[nLevel] > 0.0)
                        {
                            continue;
                        }

                        if ((short)Qmethod.Is == tmpQMethod)
                        {
                            short tmpIdNo2 = (short)(massCompTblList[l].IdNoIs - 1);
                            if (tmpIdNo2 < massCompTblList.Count && tmpIdNo2 >= 0)
                            {
                                if (massCompTblList[tmpIdNo2].Conc[nLevel] > 0.0)
                                {
                                    // Under Qmethod.Is the back-calculated value is a ratio, so it
                                    // is multiplied back by the reference compound's concentration
                                    // × FactorK: 4 × 5 gives 20.
                                    concUnknown[validCount] = concUnknown[validCount] * (massCompTblList[tmpIdNo2].Conc[nLevel] * ((double)massCompTblList[tmpIdNo2].FactorK));
                                }
                            }
                        }

                        short tmpAveTimes = 0;
                        CalibPeak calPeak = null;

                        // The assignments below act on the peak object returned for this compound
                        // and level.
                        calPeak = ParamProc._calibrationObj.GetCalPeakRef(ref tmpAveTimes, (short)(l + 1), (short)(nLevel + 1));

                        if (calPeak != null)
                        {
                            if (quantParam.UseDilfactor == (short)OpUseDilfactor.YES)
                            {
                                calPeak.Conc = calList[index].Conc;
                            }
                            else
                            {
                                calPeak.Conc = (float)(massCompTblList[l].Conc[nLevel] * ((double)massCompTblList[l].FactorK));
                            }
                            
                            // The back-calculated concentration is narrowed to float, like Conc.
                            calPeak.ConcCalculated = (float)concUnknown[validCount];
                        }

                        validCount++;
                    }

                    // Resets DeFlag on every calibration peak of every compound, not just this
                    // one. A peak is flagged when its averaged ratio is 0 while its table
                    // concentration is positive, or when it sits at the offset level found for
                    // this compound; otherwise the flag is cleared.
                    int nCount = ParamProc._calibrationObj.GetCalPeakNum();
                    CalibPeak tmpPeak = null;

                    for (int idx = 0; idx < nCount; idx++)
                    {
                        tmpPeak = ParamProc._calibrationObj.GetCalPeakForIndexRef(idx);

                        if (tmpPeak is null)
                        {
                            continue;
                        }

                        // Peaks with a non-positive id or level are skipped, because both serve as
                        // 1-based indexes below.
                        if (tmpPeak.IdNo <= 0 || tmpPeak.LevelNo <= 0)
                        {
                            continue;
                        }

                        if (tmpPeak.AvAreaRatio == 0.0 && tmpPeak.IdNo <= massCompTblList.Count &&
                            massCompTblList[tmpPeak.IdNo - 1].Conc[tmpPeak.LevelNo - 1] > 0.0)
                        {
                            tmpPeak.DeFlag = (short)FlagStatus.FlagOn;
                        }
                        else if (tmpPeak.LevelNo == tmpOffsetLevel)
                        {
                            tmpPeak.DeFlag = (short)FlagStatus.FlagOn;
                        }
                        else
                        {
                            tmpPeak.DeFlag = (short)FlagStatus.FlagOff;
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Fits one curve from validCount parallel area and concentration points. It writes
        /// coefficients F0–F3 and the fitness values, and, when concCalcArray is non-null, the
        /// concentration back-calculated from each point's area. Everything is zeroed first, so a
        /// path that fits nothing leaves a zero curve. Exceptions are reported as E_OUTOFMEMORY.
        /// </summary>
        private IoModuleResult CreateCurveExec(CalibCurve calCurve, double[] concCalcArray, MassCompoundTable compTbl,
            double[] stdAreaArray, double[] stdConcArray, short validCount, bool isComp)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            calCurve.Rr1 = 0.0;
            calCurve.Rr2 = 0.0;
            calCurve.F0 = 0.0;
            calCurve.F1 = 0.0;
            calCurve.F2 = 0.0;
            calCurve.F3 = 0.0;

            // With no points and no stored-coefficient curve, it returns S_OK with the zeroed
            // curve.
            if ((validCount == 0) && (7 != calCurve.Function) && (8 != calCurve.Function) && (9 != calCurve.Function) &&
                ((MassType.GCMS != _fileObj.GetMassType()) || (calCurve.CalFlag != Generic.Consts.CAL_OFF)))
            {
                return IoModuleResult.S_OK;
            }

            try
            {
                // A single point is used only when its concentration is positive. F1 takes the
                // slope of the COnePoint transform and both fitness values become 1, while F0, F2
                // and F3 stay 0.
                if (1 == validCount)
                {
                    if (stdConcArray[0] > 0.0)
                    {
                        var cctemplate = new CSimpleCCTemplate();

                        cctemplate.Initialize(new COnePoint(), null, null);

                        COnePoint coneP = (COnePoint)cctemplate.GetTransObject();

                        coneP.SetStandards(stdConcArray[0], stdAreaArray[0]);
                        cctemplate.UpdateWorkingCurve();
                        calCurve.F1 = coneP.m_Slope;
                        calCurve.Rr1 = 1.0;
                        calCurve.Rr2 = 1.0;

                        if (concCalcArray != null)
                        {
                            // Only the first slot is back-calculated, mapping the standard's area
                            // to a concentration through YtoX.
                            cctemplate.YtoX(stdAreaArray[0], ref concCalcArray[0]);
                        }
                    }
                }
                else if ((7 == calCurve.Function) || (8 == calCurve.Function) || (9 == calCurve.Function) ||
                    ((MassType.GCMS == _fileObj.GetMassType()) && (calCurve.CalFlag == Generic.Consts.CAL_OFF)))
                {
                    // A null template (an unsupported Function, or parameters that cannot be
                    // fetched) leaves the zeroed coefficients and still returns S_OK.
                    CBaseEditTemplate editTemplate = MakeBaseEditTemplate(calCurve, compTbl);

                    if (editTemplate != null)
                    {
                        double tGrad22 = 0.0, tGrad23 = 0.0, tGrad24 = 0.0, tGrad25 = 0.0;
                        // GetCoefficients fills highest first: its first argument goes to F3 and
                        // its last to F0.
                        editTemplate.GetCoefficients(ref tGrad25, ref tGrad24, ref tGrad23, ref tGrad22);

                        calCurve.F3 = tGrad25;
                        calCurve.F2 = tGrad24;
                        calCurve.F1 = tGrad23;
                        calCurve.F0 = tGrad22;

                        // With validCount 0, as CreateCurve's stored-coefficient branch passes,
                        // this loop does nothing; otherwise each area is mapped through XtoY.
                        for (int j = 0; j < validCount; j++)
                        {
                            if (concCalcArray != null)
                            {
                                editTemplate.XtoY(stdAreaArray[j], ref concCalcArray[j]);
                            }
                        }
                    }
                }
                else
                {
                    // The returned template has already been loaded with the weighted standards
                    // and fitted.
                    CNormalPolyTemplate polyTemplate = MakeNormalPolyTemplate(calCurve, compTbl, stdAreaArray, stdConcArray, validCount);

                    double tGrad12 = 0.0, tGrad13 = 0.0, tGrad14 = 0.0, tGrad15 = 0.0;
                    polyTemplate.GetCoefficients(ref tGrad15, ref tGrad14, ref tGrad13, ref tGrad12);
                    calCurve.F3 = tGrad15;
                    calCurve.F2 = tGrad14;
                    calCurve.F1 = tGrad13;
                    calCurve.F0 = tGrad12;

                    double dTemp1 = 0.0;
                    polyTemplate.GetFitness_Trn(ref dTemp1);
                    calCurve.Rr1 = dTemp1;
                    // Rr2 is the square of the fitness value: 0.99 gives 0.9801.
                    calCurve.Rr2 = calCurve.Rr1 * calCurve.Rr1;

                    double dTemp2 = 0.0;
                    polyTemplate.GetSumofSquaresofErrors(ref dTemp2);
                    calCurve.Rss = dTemp2;
                    // Bit 0 of CalcFlag marks a least-squares fit; the other bits keep their
                    // stored values.
                    calCurve.CalcFlag |= 1;

                    // Each standard's area is turned back into a concentration through the fitted
                    // curve.
                    for (int j = 0; j < validCount; j++)
                    {
                        if (concCalcArray != null)
                        {
                            polyTemplate.YtoX(stdAreaArray[j], ref concCalcArray[j]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                ret = IoModuleResult.E_OUTOFMEMORY;
            }

            return ret;
        }

        /// <summary>
        /// Chooses a transform from Function, point count and ZeroThrough, adds each standard with
        /// a weight, fits, and returns the template. Function 4 uses the C2 transforms with 3
        /// points and the C3 transforms with 4 or more. With 2 points it falls to C1With0 or
        /// C1Without0 in the last two branches. Function 3 needs more than 2 points for the C2
        /// transforms. It reads only its arguments.
        /// </summary>
        internal static CNormalPolyTemplate MakeNormalPolyTemplate(CalibCurve calCurve,  MassCompoundTable compTbl,
            double[] stdAreaArray, double[] stdConcArray, short validCount)
        {
            CBaseTrans baseTransObj = null;
            CBaseCCXAxis xAxis = null;
            CBaseCCYAxis yAxis = null;
            CNormalPolyTemplate polyTemplate = null;

            try
            {
                bool isCurveFit2 = false;
                bool isCurveFit3 = false;

                if ((validCount == 3 && 4 == calCurve.Function) ||
                    (validCount > 2 && 3 == calCurve.Function))
                {
                    // In this branch and the last two, ZeroThrough 2 selects the With0 transform
                    // and any other value the Without0 one.
                    if (2 == compTbl.ZeroThrough)
                    {
                        baseTransObj = new C2With0();
                    }
                    else
                    {
                        baseTransObj = new C2Without0();
                    }

                    isCurveFit2 = true;
                }
                else if (validCount > 3 && 4 == calCurve.Function)
                {
                    if (2 == compTbl.ZeroThrough)
                    {
                        baseTransObj = new C3With0();
                    }
                    else
                    {
                        baseTransObj = new C3Without0();
                    }

                    isCurveFit3 = true;
                }
                else if ((6 == calCurve.Function) || (8 == calCurve.Function))
                {
                    // Functions 6 and 8 use natural-log axes for concentration and response. The
                    // test is reversed here: ZeroThrough 1 selects C1Without0, other values select
                    // C1With0, and one or no point also gets C1With0.
                    if (validCount <= 1)
                    {
                        baseTransObj = new C1With0();
                    }
                    else if (1 == compTbl.ZeroThrough)
                    {
                        baseTransObj = new C1Without0();
                    }
                    else
                    {
                        baseTransObj = new C1With0();
                    }

                    xAxis = new CNaturalLogCCXAxis();
                    yAxis = new CNaturalLogCCYAxis();
                }
                else if (5 == calCurve.Function)
                {
                    // Function 5 uses CAverageofTangents and, below, unit weights.
                    baseTransObj = new CAverageofTangents();
                }
                else if (2 == compTbl.ZeroThrough)
                {
                    baseTransObj = new C1With0();
                }
                else
                {
                    baseTransObj = new C1Without0();
                }

                double tmpWeight4 = 0.0;

                polyTemplate = new CNormalPolyTemplate();

                // Axes are passed only in the log-axis case; every other transform gets nulls.
                if (xAxis != null && yAxis != null)
                {
                    polyTemplate.Initialize(baseTransObj, xAxis, yAxis);
                }
                else
                {
                    polyTemplate.Initialize(baseTransObj, null, null);
                }

                for (int i = 0; i < validCount; i++)
                {
                    // Weights start at 1. They stay 1 for Function 5, for modes other than 2 to 5,
                    // and whenever the divisor is 0. Example: mode 2 with concentration 4 gives
                    // 1/16; mode 5 with area 200 gives 0.005.
                    tmpWeight4 = 1.0;
                    if (5 != calCurve.Function)
                    {
                        if (compTbl.WeightedRegression <= 3)
                        {
                            switch (compTbl.WeightedRegression)
                            {
                                case 2: // Conc^2
                                    if (stdConcArray[i] != 0.0)
                                    {
                                        tmpWeight4 = 1.0 / (stdConcArray[i] * stdConcArray[i]);
                                    }
                                    break;

                                case 3: // Conc
                                    if (stdConcArray[i] != 0.0)
                                    {
                                        tmpWeight4 = 1.0 / stdConcArray[i];
                                    }
                                    break;

                            }
                        }
                        else
                        {
                            switch (compTbl.WeightedRegression)
                            {
                                case 5: // Area
                                    if (stdAreaArray[i] != 0.0)
                                    {
                                        tmpWeight4 = 1.0 / stdAreaArray[i];
                                    }
                                    break;

                                case 4: // Area^2
                                    if (stdAreaArray[i] != 0.0)
                                    {
                                        tmpWeight4 = 1.0 / (stdAreaArray[i] * stdAreaArray[i]);
                                    }
                                    break;
                            }
                        }
                    }

                    polyTemplate.AddStandard(stdConcArray[i], stdAreaArray[i], tmpWeight4);
                }

                // The fit happens here, after all standards are added.
                polyTemplate.UpdateWorkingCurve();

                // For the C2 and C3 selections, the transform object is cast to the Without0 type
                // after fitting and given solution flag 8 and the standard concentrations.
                if (isCurveFit2 == true)
                {
                    C2Without0 c2Without0 = (C2Without0)polyTemplate.GetTransObject();
                    if (c2Without0 != null)
                    {
                        c2Without0.SetSolutionFlag(8);
                        c2Without0.SetStdConc(stdConcArray, (ushort)validCount);
                    }
                }
                else if (isCurveFit3 == true)
                {
                    C3Without0 c3Without0 = (C3Without0)polyTemplate.GetTransObject();
                    if (c3Without0 != null)
                    {
                        c3Without0.SetSolutionFlag(8);
                        c3Without0.SetStdConc(stdConcArray, (ushort)validCount);
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }

            return polyTemplate;
        }
        /// <summary>
        /// Fetches the quantitation parameters and defers to the static overload; it returns null
        /// if they cannot be fetched.
        /// </summary>
        private CBaseEditTemplate MakeBaseEditTemplate(CalibCurve calCurve, MassCompoundTable compTbl)
        {
            QuantitationParam quantParam;
            if (Tool.Failed(ParamProc._quantParamObject.GetQuantParamRef(out quantParam))) { return null; }

            return MakeBaseEditTemplate(calCurve, compTbl, quantParam);
        }
        /// <summary>
        /// Rebuilds a curve from coefficients stored in the compound table instead of fitting.
        /// YaxisType 1 selects CNormalEditTemplate, any other value CRevEditTemplate. Function 8
        /// uses CEditPoly1 on natural-log axes, 7 uses CEditPoly1 and 9 uses CEditPoly2. With
        /// CalFlag CAL_OFF, Functions 1, 3 and 4 use CEditPoly1, CEditPoly2 and CEditPoly3. Any
        /// other combination returns null.
        /// </summary>
        internal static CBaseEditTemplate MakeBaseEditTemplate(CalibCurve calCurve, MassCompoundTable compTbl, QuantitationParam quantParam)
        {
            CBaseEditTemplate ccTemplate = null;

            try
            {
                if (1 == quantParam.YaxisType)
                {
                    ccTemplate = new CNormalEditTemplate();
                }
                else
                {
                    ccTemplate = new CRevEditTemplate();
                }

                if (ccTemplate != null)
                {
                    if ((8 == calCurve.Function))
                    {
                        ccTemplate.Initialize(new CEditPoly1(), new CNaturalLogCCXAxis(), new CNaturalLogCCYAxis());
                    }
                    else if ((7 == calCurve.Function))
                    {
                        ccTemplate.Initialize(new CEditPoly1(), null, null);
                    }
                    else if ((9 == calCurve.Function))
                    {
                        ccTemplate.Initialize(new CEditPoly2(), null, null);
                    }
                    else if (((calCurve.CalFlag == Generic.Consts.CAL_OFF)) && (1 == calCurve.Function))
                    {
                        ccTemplate.Initialize(new CEditPoly1(), null, null);
                    }
                    else if (((calCurve.CalFlag == Generic.Consts.CAL_OFF)) && (3 == calCurve.Function))
                    {
                        ccTemplate.Initialize(new CEditPoly2(), null, null);
                    }
                    else if (((calCurve.CalFlag == Generic.Consts.CAL_OFF)) && (4 == calCurve.Function))
                    {
                        ccTemplate.Initialize(new CEditPoly3(), null, null);
                    }
                    else
                    {
                        return null;
                    }

                    // Coefficients go in highest first, F3 to F0, the same order GetCoefficients
                    // hands them back in CreateCurveExec.
                    ccTemplate.SetCoefficients(compTbl.F3, compTbl.F2, compTbl.F1, compTbl.F0);
                    ccTemplate.UpdateWorkingCurve();

                }
            }
            catch (Exception exception)
            {
                throw exception;
            }

            return ccTemplate;
        }
        /// <summary>
        /// For each compound whose StdId names an entry in the list (1-based), copies that entry's
        /// curve settings, stored coefficients, unit, level concentrations and factors into it. It
        /// then replaces the compound's calibration peaks with copies of the referenced compound's
        /// peaks, renumbered to its own id. Entries change in place, so the caller's list sees the
        /// copies. A null list returns S_OK without loading calibration info.
        /// </summary>
        private IoModuleResult RestCalCurve(List<MassCompoundTable> compTblList)
        {
            if (compTblList == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            if (Tool.Succeeded(result))
            {
                result = LoadCalibInfo(false);
            }

            if (Tool.Succeeded(result))
            {
                ParamProc._calibrationObj.SortCalPeak();

                short compTblNum = (short)compTblList.Count;

                for (int compId = 1; compId <= compTblNum; ++compId)
                {
                    if (Tool.Failed(result)) { break; }

                    MassCompoundTable targetTbl = compTblList[compId - 1];
                    // A StdId of 0 or beyond the list leaves the compound with its own settings
                    // and peaks.
                    if (targetTbl.StdId <= 0 || targetTbl.StdId > compTblList.Count) { continue; }

                    MassCompoundTable stdTbl = compTblList[targetTbl.StdId - 1];

                    targetTbl.Function = stdTbl.Function;
                    targetTbl.WeightedRegression = stdTbl.WeightedRegression;
                    targetTbl.ZeroThrough = stdTbl.ZeroThrough;
                    targetTbl.F3 = stdTbl.F3;
                    targetTbl.F2 = stdTbl.F2;
                    targetTbl.F1 = stdTbl.F1;
                    targetTbl.F0 = stdTbl.F0;
                    targetTbl.Unit = stdTbl.Unit;

                    // All MAX_LEVEL_NUM concentrations are copied, not only the levels in use.
                    for (int level = 0; level < Consts.MAX_LEVEL_NUM; level++)
                    {
                        targetTbl.Conc[level] = stdTbl.Conc[level];
                    }

                    targetTbl.CalcBy = stdTbl.CalcBy;
                    targetTbl.Additive = stdTbl.Additive;
                    targetTbl.FactorK = stdTbl.FactorK;

                    List<CalibPeak> calPeakList = null;

                    if (Tool.Succeeded(result))
                    {
                        // The source peaks are fetched before this compound's peaks are deleted.
                        result = ParamProc._calibrationObj
                            .GetCalPeakForIDRef(out calPeakList, targetTbl.StdId);
                    }

                    if (Tool.Succeeded(result))
                    {
                        result = ParamProc._calibrationObj
                            .DeleteCalPeakForID((short)compId);
                    }

                    if (Tool.Succeeded(result))
                    {
                        for (int i = 0; i < calPeakList.Count; ++i)
                        {
                            if (Tool.Failed(result)) { break; }

                            // The clone, not the source peak, is renumbered and added.
                            CalibPeak addPeak = calPeakList[i].Clone();

                            addPeak.IdNo = (short)compId;

                            short aveTimes;

                            // Averages are recomputed with the repetition count of the peak's
                            // level. If that lookup fails, the peak is still added without
                            // recomputation and the loop then stops.
                            result = ParamProc._calibrationObj.GetAveTimes(out aveTimes, addPeak.LevelNo);
                            if (Tool.Succeeded(result))
                            {
                                CalcAverageArea(addPeak, aveTimes);
                            }

                            if (!ParamProc._calibrationObj.AddCalPeak((short)compId, addPeak.LevelNo, addPeak))
                            {
                                // A rejected add is reported as E_OUTOFMEMORY.
                                result = IoModuleResult.E_OUTOFMEMORY;
                            }
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        #region data processing
        /// <summary>
        /// Loads peak-picking, quantitation, compound-table and calibration parameters in that
        /// order, stopping at the first failure. With a null dataFile, it runs MakeCalcurveForData
        /// on this object with no compound list and returns that result, skipping grouping.
        /// Otherwise massDataProcOfData does the work with allCompTblList. When the quantitation
        /// parameters ask for grouping, MakeCalcurveForMethod_Group then runs and its result is
        /// returned.
        /// </summary>
        internal IoModuleResult MakeCalcurveForMethod(MassDataProcObject massDataProcOfData, string dataFile, SampleInfoObject sampleInfo, short level, short time, short compId = -1, List<MassCompoundTable> allCompTblList = null)
        {
            IoModuleResult result = LoadPeakPickParam(false);
            if (Tool.Succeeded(result)) { result = LoadQuantParam(false); }
            if (Tool.Succeeded(result)) { result = LoadComptblParam(false, true, 0); }
            if (Tool.Succeeded(result)) { result = LoadCalibInfo(false); }

            if (Tool.Failed(result)) { return result; }

            if (dataFile is null)
            {
                return MakeCalcurveForData(dataFile, sampleInfo, level, time, compId, null);
            }

            if (Tool.Succeeded(result))
            {
                result = massDataProcOfData.MakeCalcurveForData(dataFile, sampleInfo, level, time, compId, allCompTblList);
            }

            QuantitationParam quantPara = null;
            if (Tool.Succeeded(result)) { result = GetQuantParamInternalRef(out quantPara); }
            if (Tool.Succeeded(result) && quantPara.DeleteGroupingprocess == (short)OpClusterToDataflag.GroupingProcess)
            {
                // A positive compId is replaced by that compound's GroupNo; otherwise compId
                // itself, such as -1, is passed on. A failed table lookup is overwritten by the
                // group call's result.
                short groupNo = compId;

                if (compId > 0)
                {
                    MassCompoundTable massCompoundTable;
                    result = GetCompoundTableRef(out massCompoundTable, compId);
                    if (Tool.Succeeded(result)) { groupNo = massCompoundTable.GroupNo; }
                }

                result = MakeCalcurveForMethod_Group(massDataProcOfData, dataFile, sampleInfo, level, time, groupNo);
            }

            return result;
        }

        /// <summary>
        /// Clears curves for all compounds when compId is -1, or for one compound when compId is a
        /// 1-based index within the table; any other value returns E_INVALIDARG.
        /// </summary>
        internal IoModuleResult ClearCalcurve(short compId)
        {
            if (-1 == compId)
            {
                return ClearCalcurve(true, null, null, 0);
            }

            short compTblCnt = this.ParamProc._compoundTableObj.GetCompTblCount();
            if (0 < compId && compId <= compTblCnt)
            {
                // compIdが対象の場合だけクリア
                short[] indtrgArrayIn = new short[compTblCnt];
                short[] indtrgArrayOut = new short[compTblCnt];
                int cnt = 0;
                // Both arrays receive every id except compId, in order, and cnt is their filled
                // length. Example: 4 compounds and compId 2 give {1, 3, 4, 0} with cnt 3.
                for (short id = 1; id <= compTblCnt; id++)
                {
                    if (id != compId)
                    {
                        indtrgArrayIn[cnt] = id;
                        indtrgArrayOut[cnt] = id;
                        cnt += 1;
                    }
                }
                return ClearCalcurve(false, indtrgArrayIn, indtrgArrayOut, cnt);
            }
            else
            {
                return IoModuleResult.E_INVALIDARG;
            }
        }

        #endregion
    }
}
