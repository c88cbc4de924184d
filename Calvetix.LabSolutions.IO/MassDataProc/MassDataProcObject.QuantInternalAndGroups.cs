/*
 * Quantitates compound groups and does the internal-standard and calibration-point arithmetic
 * behind them for mass spectrometry results. QuantitateAllGroups runs QuantitateGroup for each
 * group number in turn. QuantitateGroup loads parameters and tables, then either runs
 * CalcQuantitateGroup on compound-table rows copied from the group rows, or adds up member
 * compound concentrations, and finally writes the group result through CalcPeakConcGroup.
 * CalcQuantitateGroup chooses a quantitation method and calls QuantArea100, QuantArea100Correct,
 * QuantInternal or other helpers, each of which writes the conc of one 1-based entry in a shared
 * CalPeakData array. GetPointData and GetMultiLinierCoeffcients turn stored calibration peaks into
 * sorted points and pick the local line segment.
 */
namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using static Calvetix.AIPeakIntegration.Client;
    using Calvetix.LabSolutions.IO.FileProperty;
    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Generic.Param;
    using Calvetix.LabSolutions.IO.Generic.Param.MS;

    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Fills stdArea and stdConc with the usable calibration points of one compound or group
        /// and returns how many were written. Both arrays must be large enough for every accepted
        /// point, because nothing here checks their length. The return value is 0 when the
        /// quantitation parameters cannot be read.
        /// </summary>
        private int GetPointData(List<MassCompoundTable> compTblList, double[] stdArea, double[] stdConc, short compId, bool bIsComp)
        {
            int pointCount = 0;
            var compTblListCount = compTblList.Count;
            // compId is 1-based, so entry compId - 1 of the list is the table row that belongs to
            // it.
            var compTbl = compTblList[compId - 1];

            var result = this.GetQuantParamInternalRef(out var quantParam);
            if (result.Failed()) return 0;
            var isOffsetCorrection = false;
            // When offset correction is on, the curve's BlankOffset is subtracted from every point
            // area further down.
            if (Tool.IsOffsetCorrection(quantParam))
                isOffsetCorrection = true;

            // The row's own QMethod is resolved to the method in force, and that decides below
            // whether the points become internal-standard ratios.
            short qmethod = this.ParamProc._quantParamObject.GetCurrentQMethod(compTbl.QMethod);


            List<CalibPeak> calPeakList = null;
            var calibCurve = new CalibCurve();

            // bIsComp selects the compound calibration store; otherwise the group calibration
            // store supplies both the peaks and the curve, with compId used as the group number.
            if (bIsComp)
            {
                result = this.ParamProc._calibrationObj.GetCalPeakForIDRef(out calPeakList, compId);
                this.ParamProc._calibrationObj.GetCalCurve(calibCurve, compId);
            }
            else
            {
                result = this.ParamProc._calibGroupObj.GetCalPeakForIDRef(out calPeakList, compId);
                this.ParamProc._calibGroupObj.GetCalCurve(calibCurve, compId);
            }

            // The loop stops as soon as the peak fetch has failed. Only peaks whose IdNo equals
            // compId become points; the rest are skipped.
            for (int j = 0; j < calPeakList.Count && result.Succeeded(); j++)
            {
                if (calPeakList[j].IdNo == compId)
                {
                    // A negative level concentration marks that level as unused, so its point is
                    // dropped. The check only runs when Conc has at least as many entries as the
                    // level number.
                    if (compTbl.Conc.Length >= calPeakList[j].LevelNo && compTbl.Conc[calPeakList[j].LevelNo - 1] < 0f)
                    { continue; }
                    // Peaks flagged to be left out of quantitation give no point.
                    if (calPeakList[j].DeFlag == (int)Types._AMT_CALC_FLAG.AMT_CALC_DATA_QUANTITION_EXCLUDE)
                    { continue; }
                    if (calPeakList[j].AvAreaRatio < 0d) continue;
                    // A zero area ratio at a level whose concentration is positive is dropped,
                    // while a zero ratio at a zero concentration is kept as a point.
                    if (calPeakList[j].AvAreaRatio == 0d && compTbl.Conc[calPeakList[j].LevelNo - 1] > 0f) { continue; }

                    // pointCount only grows when a point is accepted, so accepted points sit
                    // packed at the front of both arrays in peak-list order.
                    stdArea[pointCount] = calPeakList[j].AvAreaRatio;
                    if (isOffsetCorrection)
                        stdArea[pointCount] -= calibCurve.BlankOffset;

                    // Example: Conc[level-1] = 4 and FactorK = 1 give a point concentration of 4.
                    stdConc[pointCount] = compTbl.Conc[calPeakList[j].LevelNo - 1] * compTbl.FactorK;

                    // For internal-standard quantitation the concentration becomes a ratio to the
                    // internal standard's concentration at the same level, found through the row's
                    // IdNoIs.
                    if (qmethod == (int)Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_INTARNAL)
                    {
                        MassCompoundTable compTblIs = null;
                        compTblIs = compTblList[compTbl.IdNoIs - 1];
                        // The division only happens when the internal standard's level
                        // concentration is positive. Otherwise the plain scaled concentration
                        // stays. Example: 4 / (2 * 1) = 2.
                        if (compTblIs.Conc[calPeakList[j].LevelNo - 1] > 0d)
                        {
                            stdConc[pointCount] /= (compTblIs.Conc[calPeakList[j].LevelNo - 1] * compTblIs.FactorK);
                        }

                        // With offset correction the averaged ratio is thrown away, and the area
                        // is rebuilt from the raw per-peak areas with the blank offset removed
                        // from each.
                        if (isOffsetCorrection)
                        {
                            stdArea[pointCount] = 0d;
                            double divArea = 0d;
                            short divCount = 0;

                            short targetArea = 1;
                            // Bit i of PeakInfo marks slot i as in use. Example: PeakInfo 0b101
                            // takes slots 0 and 2 and skips slot 1.
                            for (short i = 0; i < CustomParamCount; i++)
                            {
                                if ((calPeakList[j].PeakInfo & targetArea) != 0)
                                {
                                    // A slot whose internal-standard area is zero adds its
                                    // offset-corrected raw area without dividing.
                                    if (0d != calPeakList[j].AreaIs[i])
                                    {
                                        divArea += (calPeakList[j].AreaRaw[i] - calibCurve.BlankOffset) / calPeakList[j].AreaIs[i];
                                    }
                                    else
                                    {
                                        divArea += calPeakList[j].AreaRaw[i] - calibCurve.BlankOffset;
                                    }
                                    divCount++;
                                }
                                targetArea <<= 1;
                            }
                            // The result is the mean over the flagged slots. If no bit was set the
                            // area stays 0.
                            if (0 < divCount)
                            {
                                stdArea[pointCount] = divArea / divCount;
                            }
                        }
                    }
                    pointCount++;
                }
            }

            return pointCount;
        }

        /// <summary>
        /// Returns slope f1 and intercept f0 of the calibration line segment that brackets the
        /// target area. Both stay 0 when there are no points.
        /// </summary>
        private void GetMultiLinierCoeffcients(List<MassCompoundTable> compTblList, double target, ref double f1, ref double f0, short compId, bool bIsComp)
        {
            f1 = 0d;
            f0 = 0d;
            // The fixed 64-entry buffers cap how many calibration points GetPointData may write.
            double[] wArea = new double[64];
            double[] wConc = new double[64];

            short i;

            int nPoint = this.GetPointData(compTblList, wArea, wConc, compId, bIsComp);
            if (nPoint == 0) return;

            // Insertion sort by ascending concentration that swaps areas in step, so every area
            // stays paired with its concentration.
            for (int j = 1; j < nPoint; j++)
            {
                for (int k = j; k > 0 && wConc[k] < wConc[k - 1]; k--)
                {
                    Tool.Swap(ref wConc[k], ref wConc[k - 1]);
                    Tool.Swap(ref wArea[k], ref wArea[k - 1]);
                }
            }

            // i becomes the first sorted point whose area is at least target, or nPoint when
            // target is above every area.
            for (i = 0; i < nPoint; i++)
            {
                if (target <= wArea[i]) break;
            }

            // Target at or below the first point, or a single point, takes this branch.
            if (i == 0 || nPoint == 1)
            {
                MassCompoundTable compTbl = null;
                compTbl = compTblList[compId - 1];
                // With ZeroThrough equal to 1 and at least two points, the line through points 0
                // and 1 is used together with its intercept. Example: (1,10) and (2,30) give f1 =
                // 20 and f0 = -10.
                if (nPoint > 1 && compTbl.ZeroThrough == 1)
                {
                    f1 = (wArea[i + 1] - wArea[i]) / (wConc[i + 1] - wConc[i]);
                    f0 = wArea[i] - f1 * wConc[i];
                    return;
                }

                // Otherwise the line runs through the origin and the first point. Example: (1,10)
                // gives f1 = 10 and f0 = 0. A zero first concentration leaves both coefficients at
                // 0.
                if (wConc[0] != 0)
                {
                    f1 = wArea[0] / wConc[0];
                    return;
                }
            }
            else
            {
                // A target above every area is clamped to the last segment, so the line is
                // extrapolated.
                if (i == nPoint) i = (short)(nPoint - 1);

                // Example: points (1,10), (2,30), (4,50) and target 40 give i = 2, f1 =
                // (50-30)/(4-2) = 10 and f0 = 50 - 40 = 10.
                if ((wConc[i] - wConc[i - 1]) != 0)
                {
                    f1 = (wArea[i] - wArea[i - 1]) / (wConc[i] - wConc[i - 1]);
                    f0 = wArea[i] - f1 * wConc[i];
                    return;
                }
                // When two points share one concentration the segment is flat at the upper point's
                // area.
                f1 = 0d;
                f0 = wArea[i];
            }
        }
        /// <summary>
        /// Internal-standard quantitation for one row. It reads the internal standard's response,
        /// runs QuantAbsolute with that response, and scales the resulting conc by the internal
        /// standard amount.
        /// </summary>
        private IoModuleResult QuantInternal(SampleInfoObject sampleInfo, CalPeakData[] peakTblAry, List<MassCompoundTable> compTblList, short compId, bool bIsComp)
        {
            var result = IoModuleResult.S_OK;

            var nNoCompounds = (short)compTblList.Count;
            short nIs = 0;

            MassCompoundTable compTbl = null;
            MassCompoundTable compTblIS = null;

            compTbl = compTblList[compId - 1];

            // IdNoIs is 1-based, and 0 or less means no internal standard is assigned, which is
            // reported as a distinct error.
            nIs = (short)(compTbl.IdNoIs - 1);
            if (nIs < 0) return IoModuleResult.QUANTI_E_NOTEXISTSTDCOMP;
            compTblIS = compTblList[nIs];

            if (result.Succeeded())
            {
                var fInternalStdArea = 0d;

                // The internal standard's own CalcBy decides whether its area or its height is
                // used. A response of 0 or less ends the call with QUANTI_E_NOINTERNALSTD before
                // any conc is written.
                if (compTblIS.CalcBy == (int)Types._AREA_CALC_METHOD.AREA_CALC_AREA)
                {
                    if (peakTblAry[nIs].area <= 0)
                        return IoModuleResult.QUANTI_E_NOINTERNALSTD;
                    fInternalStdArea = peakTblAry[nIs].area;
                }
                else
                {
                    if (peakTblAry[nIs].hight <= 0)
                        return IoModuleResult.QUANTI_E_NOINTERNALSTD;
                    fInternalStdArea = peakTblAry[nIs].hight;
                }

                // The internal standard response goes into the same argument that the
                // external-absolute path fills with 1.
                result = this.QuantAbsolute(peakTblAry, sampleInfo, compTblList, fInternalStdArea, compId, bIsComp);
                if (result.Succeeded())
                {
                    var gridnoIS = compTbl.GrNoIs;
                    // In amount-volume mode the multiplier is Conc[0] of the first Is or IsRef row
                    // in the same internal standard group. If no row matches, conc is left
                    // unscaled.
                    if ((int)Types._SAMPLE_AMOUNT_MODE.SAMP_MODE_AMOUNT_VOLUME == sampleInfo.IsAmountMode)
                    {
                        for (int k = 1; k <= nNoCompounds && result.Succeeded(); k++)
                        {
                            MassCompoundTable compTbl_ = null;
                            compTbl_ = compTblList[k - 1];

                            if (result.Succeeded())
                            {
                                if ((compTbl_.Type == PeakTypes.Is) || (compTbl_.Type == PeakTypes.IsRef))
                                {
                                    if (gridnoIS == compTbl_.GrNoIs)
                                    {
                                        peakTblAry[compId - 1].conc *= compTbl_.Conc[0];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Group numbers 1 to 32 use the per-sample amounts in IsAmount. Higher
                        // numbers fall back to the internal standard row's Conc[0].
                        if (gridnoIS <= 32)
                        {
                            peakTblAry[compId - 1].conc *= sampleInfo.IsAmount[gridnoIS - 1];
                        }
                        else
                        {
                            peakTblAry[compId - 1].conc *= compTblIS.Conc[0];
                        }

                    }
                }
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }
        /// <summary>
        /// Sets conc to the compound's absolute concentration divided by the total. Example: 2 / 8
        /// = 0.25, which the percent caller then multiplies by 100.
        /// </summary>
        private void QuantArea100Correct(CalPeakData[] peakTblAry, SampleInfoObject sampleInfo, List<MassCompoundTable> compTblList, double total, short compId, bool bIsComp)
        {
            var fConc = 0d;
            this.GetAbsoluteConc(ref fConc, peakTblAry, sampleInfo, compTblList, 1, compId, bIsComp);
            // When total is 0 or less, conc keeps whatever value it held before.
            if (total > 0d)
            {
                peakTblAry[compId - 1].conc = fConc / total;
            }
        }

        /// <summary>
        /// Area-percent: the row's area or height, chosen by CalcBy, as a percentage of total.
        /// Example: 250 of 1000 gives 25.
        /// </summary>
        private void QuantArea100(CalPeakData[] peakTblAry, MassCompoundTable compTbl, double total, short compId)
        {
            var fArea = 0d;
            if (compTbl.CalcBy == (int)Types._AREA_CALC_METHOD.AREA_CALC_AREA)
                fArea = peakTblAry[compId - 1].area;
            else
                fArea = peakTblAry[compId - 1].hight;

            if (total > 0d)
            {
                peakTblAry[compId - 1].conc = (fArea / total) * 100;
            }
        }

        /// <summary>
        /// Calculate total concentration of peaks.
        /// Clears the calibration range errors of the compound or group results.
        /// This function will be called after calibration.
        /// </summary>
        private double GetTotalConc(List<MassCompoundTable> compTblList, CalPeakData[] peakTblAry, SampleInfoObject sampleInfo, bool bIsComp)
        {
            double totalConc = 0d;
            double calioc = 0d;
            var nCols = compTblList.Count;

            MassCompoundResults mscq = null;
            bool isGCMS = _fileObj.GetMassType() == MassType.GCMS;

            for (short k = 0; k < nCols; k++)
            {
                MassCompoundTable compTbl = null;

                compTbl = compTblList[k];
                // Only rows whose type counts as a target kind for the current mass type (GCMS or
                // not) add to the total.
                if (!compTbl.IsTypeTargetKind(isGCMS))
                    continue;

                // Rows whose chosen response, area or height by CalcBy, is 0 or less are skipped,
                // and their error flags are left as they are.
                if ((compTbl.CalcBy == (int)Types._AREA_CALC_METHOD.AREA_CALC_AREA) && (peakTblAry[k].area <= 0d)) continue;
                if ((compTbl.CalcBy != (int)Types._AREA_CALC_METHOD.AREA_CALC_AREA) && (peakTblAry[k].hight <= 0d)) continue;

                this.GetAbsoluteConc(ref calioc, peakTblAry, sampleInfo, compTblList, 1, (short)(k + 1), bIsComp);
                totalConc += calioc;

                // Each counted row has its calibration additive-direction, over-point and min-max
                // errors cleared. The result is written back to the compound list, or changed in
                // place for groups.
                if (bIsComp)
                {
                    if (_compoundResultObj.GetQurListForComp(out mscq, (short)(k + 1)))
                    {
                        mscq.QuError &= ~((int)((Types._QUANTI_ERROR.QUANTI_ERROR_CALI_ADDITIVE_DIR) | (Types._QUANTI_ERROR.QUANTI_ERROR_CALI_OVER_POINT) | (Types._QUANTI_ERROR.QUANTI_ERROR_CALI_MIN_MAX)));
                        _compoundResultObj.AddCompList((short)(k + 1), mscq);
                    }
                }
                else
                {
                    // Group rows past the group table count have no group result, so nothing is
                    // cleared for them.
                    if (k < this.ParamProc._groupTableObj.GetGroupTblCount())
                    {
                        this._groupResultObj.GetGroupResultRef((short)(k + 1)).GroupError &= ~((int)((Types._QUANTI_ERROR.QUANTI_ERROR_CALI_ADDITIVE_DIR) | (Types._QUANTI_ERROR.QUANTI_ERROR_CALI_OVER_POINT) | (Types._QUANTI_ERROR.QUANTI_ERROR_CALI_MIN_MAX)));

                    }
                }
            }

            return totalConc;
        }

        /// <summary>
        /// Sums the area or height of every target-kind row. Unlike GetTotalConc it does not skip
        /// zero or negative responses.
        /// </summary>
        private double GetTotalArea(List<MassCompoundTable> compTblList, CalPeakData[] peakTblAry)
        {
            var totalArea = 0d;
            var nCols = (short)compTblList.Count;
            bool isGCMS = _fileObj.GetMassType() == MassType.GCMS;

            for (short k = 0; k < nCols; k++)
            {
                MassCompoundTable compTbl = compTblList[k];
                if (!compTbl.IsTypeTargetKind(isGCMS))
                    continue;

                if (compTbl.CalcBy == (short)Types._AREA_CALC_METHOD.AREA_CALC_AREA)
                    totalArea += peakTblAry[k].area;
                else
                    totalArea += peakTblAry[k].hight;
            }

            return totalArea;
        }

        /// <summary>
        /// Copies the computed conc and retention index of one compound into its stored result and
        /// its peak table row, and derives the recovery from them.
        /// </summary>
        private IoModuleResult SetCalcResultToCompResult(CalPeakData[] peakTblAry, short compId)
        {
            // The peak data check runs first; a failure returns before the stored result is
            // touched.
            var result = this.CheckPeakDataError((ushort)Types._DIALOG_NO.QUANTITATE);
            if (result.Failed()) return result;

            MassCompoundTable compTblOne;
            result = this.ParamProc._compoundTableObj.GetCompTblOne(out compTblOne, compId);

            bool qarExist;
            MassCompoundResults compQurList;
            qarExist = this._compoundResultObj.GetQurListForComp(out compQurList, compId);
            // Conc, RetIndex and both recovery values are reset whenever both the table row and
            // the result exist, so a compound without the AIA flag is stored with zeros.
            if ((result.Succeeded()) & (qarExist))
            {
                compQurList.Conc = 0d;
                compQurList.RetIndex = 0;
                compQurList.RecoveryNew = 0;
                compQurList.Recovery = 0;

                if ((compQurList.IdError & (short)_QUANT_CALC_FLAG.CALC_FLAG_AIA) != 0)
                {
                    // Discovery-type compounds keep conc and retention index at 0 but still reach
                    // the peak table update below.
                    if (PeakTypes.Discovery != compTblOne.Type)
                    {
                        compQurList.Conc = peakTblAry[compId - 1].conc;
                        compQurList.RetIndex = peakTblAry[compId - 1].RetIndex;

                        if (compTblOne.Additive > 0f)
                        {
                            // Recovery is stored in units of 1/10000 of the additive and rounded
                            // half away from zero. Example: (1.05 - 0.05) / 1 * 10000 = 10000, and
                            // a raw value of -12.6 becomes -13.
                            var recoveryNew = (compQurList.Conc - compTblOne.RecoveryBlankConc) / compTblOne.Additive * 10000;
                            if (0 > recoveryNew) compQurList.RecoveryNew = (int)(recoveryNew - 0.5);
                            else compQurList.RecoveryNew = (int)(recoveryNew + 0.5);
                        }
                        else compQurList.RecoveryNew = 0;

                        // The short Recovery is a narrowing copy of RecoveryNew.
                        compQurList.Recovery = (short)compQurList.RecoveryNew;
                    }

                    MassPeakTable peakTblOne;
                    // The peak table row is only updated when it can be found; a failed lookup
                    // does not change result.
                    if (this._peakTableObject.GetPeakDataOfCompTblRef(out peakTblOne, compId).Succeeded())
                    {
                        peakTblOne.Conc = compQurList.Conc;
                        peakTblOne.RetIndex = compQurList.RetIndex;
                    }
                }

                // Whatever was or was not set above, the result row is written back and its
                // outcome becomes the return value.
                result = this._compoundResultObj.AddCompList(compId, compQurList);
            }
            return result;
        }

        /// <summary>
        /// Quantitates every group in order after resizing the group results to the group table
        /// count.
        /// </summary>
        private IoModuleResult QuantitateAllGroups(SampleInfoObject sampleInfo)
        {
            if (sampleInfo == null) return IoModuleResult.E_INVALIDARG;
            IoModuleResult result = IoModuleResult.S_OK;
            result = this.LoadGrouptblParam(false, true, 0);
            if (result.Failed()) return result;

            var groupCnt = this.ParamProc._groupTableObj.GetGroupTblCount();

            result = this._groupResultObj.ReallocGroupResult(groupCnt);

            // The completed flag is cleared first and only set again by a group quantitation that
            // succeeds.
            this._groupResultObj.IsCompletedPeakQuantify = false;
            // All the work is in the increment clause. The condition checks result before each
            // call, so the first failure, including a failed reallocation, stops the run and is
            // returned.
            for (int i = 1; i <= groupCnt && result.Succeeded(); result = this.QuantitateGroup(sampleInfo, (short)i, true), i++) ;
            return result;
        }

        /// <summary>
        /// Quantitates one group, given as a 1-based groupNo, and writes its group result.
        /// Parameters, group calibration, peak, compound-result and group-result tables are loaded
        /// in that order, and any failure returns early.
        /// </summary>
        private IoModuleResult QuantitateGroup(SampleInfoObject sampleInfo, short groupNo, bool isCallFromAll)
        {
            if ((sampleInfo == null) || (groupNo <= 0))
                return IoModuleResult.E_INVALIDARG;
            var result = this.LoadQuantParam(false);
            if (result.Succeeded()) result = this.LoadComptblParam(false, true, 0);
            if (result.Succeeded()) result = this.LoadGrouptblParam(false, true, 0);
            if (result.Failed()) return result;

            if (result.Succeeded())
                result = this.LoadCalibInfoGroup(false);
            if (result.Failed())
                return result;
            result = this.LoadPeakTbl();
            if (result.Succeeded()) result = this.LoadQurTable();
            if (result.Succeeded()) result = this.LoadGrrTable();
            QuantitationParam qp = null;
            if (result.Succeeded())
                result = this.GetQuantParamInternalRef(out qp);
            if (result.Failed())
                return result;

            var concFormat = "1,3,7,1";

            // Groups can only be quantitated after peak picking and compound identification.
            if (!this._peakTableObject.IsPeakPicking)
                return IoModuleResult.QUANTI_E_NOTPEAKDETECT;

            if (!this._compoundResultObj.IsIdentify)
                return IoModuleResult.QUANTI_E_NOTIDENTIFIED;

            var groupCnt = this.ParamProc._groupTableObj.GetGroupTblCount();
            if (groupCnt <= 0)
                return IoModuleResult.E_FAIL;

            result = this.ParamProc._groupTableObj.GetGroupTable(out var groupTblList, 1, -1);

            short j;
            // Every group row gets defaults, and when grouping is switched off none of them is
            // treated as having a calibration curve.
            for (j = 0; j < groupCnt; j++)
            {
                this.SetDefaultToGroupTable(groupTblList[j], qp);
                if (qp.GroupingMode == (short)Types._QUANTI_GROUP_MODE.GROUP_MODE_NONE)
                    groupTblList[j].MakeCalCurve = 0;
            }

            // peakTblAry and noIdentifiedCompoundsArray are indexed by group position and are used
            // by both branches and by CalcPeakConcGroup.
            result = this.SetTotalAreaAllIDs_Groups(out var peakTblAry, out var noIdentifiedCompoundsArray);
            if (result.Succeeded())
            {
                // A group with its own curve (MakeCalCurve 1) is quantitated like a compound. Each
                // group row is copied into a compound-table row so CalcQuantitateGroup can index
                // them with the same group number.
                if (1 == groupTblList[groupNo - 1].MakeCalCurve)
                {
                    var compTblList = new List<MassCompoundTable>();
                    if (compTblList != null)
                    {
                        for (j = 0; j < groupCnt; j++)
                        {
                            compTblList.Add(new MassCompoundTable());
                        }

                        for (j = 0; j < compTblList.Count; j++)
                        {
                            CopyGrouptblToComptbl(compTblList[j], groupTblList[j]);
                        }

                        result = this.CalcQuantitateGroup(compTblList, sampleInfo, peakTblAry, groupNo, concFormat, isCallFromAll);
                        compTblList = null;
                    }
                    else
                    {
                        result = IoModuleResult.E_OUTOFMEMORY;
                    }
                }
                else
                {
                    // Otherwise every group with MakeCalCurve 2 (not only groupNo) gets its conc
                    // as the sum of the stored concentrations of compounds whose GroupNo matches
                    // its GroupId.
                    for (j = 0; j < groupTblList.Count; j++)
                    {
                        if (2 == groupTblList[j].MakeCalCurve)
                        {
                            peakTblAry[j].conc = 0d;

                            var compTblRows = this.ParamProc._compoundTableObj.GetCompTblCount();
                            for (short k = 0; k < compTblRows; k++)
                            {
                                // result is overwritten by each lookup, so the success check
                                // further down sees the outcome of the last one.
                                result = this.ParamProc._compoundTableObj.GetCompTblOneRef(out var compTblOne, (short)(k + 1));
                                if (result.Succeeded() && compTblOne.GroupNo == groupTblList[j].GroupId)
                                {
                                    MassCompoundResults compQurlist = this._compoundResultObj.GetQurListForCompRef((short)(k + 1));

                                    if (compQurlist != null)
                                    {
                                        // The first member with a calibration error marks the
                                        // group with the same error and ends the summing, so conc
                                        // holds only the members added before it.
                                        if ((compQurlist.QuError & (int)Types._QUANTI_ERROR.QUANTI_ERROR_CALI) != 0)
                                        {
                                            var groupResultOne = this._groupResultObj.GetGroupResultRef((short)(j + 1));
                                            if (groupResultOne == null)
                                                break;
                                            groupResultOne.GroupError |= (int)Types._QUANTI_ERROR.QUANTI_ERROR_CALI;
                                            break;
                                        }
                                        if ((compQurlist.QuError & (int)Types._QUANTI_ERROR.QUANTI_ERROR_CALIBD) != 0)
                                        {
                                            var groupResultOne = this._groupResultObj.GetGroupResultRef((short)(j + 1));
                                            if (groupResultOne == null)
                                                break;
                                            groupResultOne.GroupError |= (int)Types._QUANTI_ERROR.QUANTI_ERROR_CALIBD;
                                            break;
                                        }
                                        peakTblAry[j].conc += compQurlist.Conc;
                                    }
                                }
                            }
                        }
                    }
                }

                // When called for all groups, a missing internal standard is not allowed to stop
                // the run.
                if (isCallFromAll && (IoModuleResult.QUANTI_E_NOINTERNALSTD == result))
                {
                    result = IoModuleResult.S_OK;
                }

                if (result.Succeeded())
                {
                    // Range checking is only asked for when MSDtCheckRangeOverGroup allows it for
                    // this sample, method and curve.
                    var isCheckRangeOver = false;

                    // Check Range Over
                    isCheckRangeOver = this.MSDtCheckRangeOverGroup(sampleInfo, qp, groupNo);

                    // The completed flag must be set before CalcPeakConcGroup, which refuses to
                    // run without it.
                    this._groupResultObj.IsCompletedPeakQuantify = true;

                    result = this.CalcPeakConcGroup(peakTblAry, groupNo, concFormat, groupTblList, isCheckRangeOver, noIdentifiedCompoundsArray);

                    this._groupResultObj.SetModifiedFlag();
                }
            }

            peakTblAry = null;
            noIdentifiedCompoundsArray = null;
            groupTblList = null;

            return result;
        }

        /// <summary>
        /// Computes conc for one group, where compId is the 1-based group number in compTblList and
        /// peakTblAry. IS and IsRef rows get their amount and other non-target rows get 0.
        /// </summary>
        private IoModuleResult CalcQuantitateGroup(List<MassCompoundTable> compTblList, SampleInfoObject sampleInfo, CalPeakData[] peakTblAry, short compId, string concFormat, bool isCallFromAll)
        {
            IoModuleResult result;

            QuantitationParam quantParam;
            MassCompoundTable compTbl;
            short qmethod;
            double totalArea;
            bool isOffsetCorrection;
            MassGroupResults mss;

            // The consistency checks only run for a single-group call, because the all-groups path
            // has already validated the table.
            if (!isCallFromAll)
            {
                // ********** Parameter check start
                var compTblListCount = (short)compTblList.Count;
                var calDataGroupMax = this.ParamProc._calibGroupObj.GetCalDataGroupMax();

                if (calDataGroupMax != compTblListCount)
                    return IoModuleResult.E_FAIL;
                if ((calDataGroupMax < compId) || (compId <= 0))
                    return IoModuleResult.E_INVALIDARG;
                if (!this.ParamProc._calibGroupObj.IsMakeCalibCurve)
                    return IoModuleResult.QUANTI_E_NOCALCURVE;
                // ********** Parameter check end
            }

            // Sample amount is a divisor further down, so 0 or less is rejected here.
            if (sampleInfo.SampleAmount <= 0)
            {
                return IoModuleResult.QUANTI_E_SAMPLEAMOUNTZERO;
            }

            result = IoModuleResult.S_OK;

            result = this.GetQuantParamInternalRef(out quantParam);


            compTbl = null;
            if (result.Succeeded())
                compTbl = compTblList[compId - 1];
            if (result.Failed())
                return result;

            qmethod = this.ParamProc._quantParamObject.GetCurrentQMethod(compTbl.QMethod);

            // Every method except absolute needs a group calibration curve. Without one the call
            // succeeds and leaves conc untouched.
            if ((short)Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_ABSOLUTE != qmethod && !this.ParamProc._calibGroupObj.IsMakeCalibCurve)
            {
                return IoModuleResult.S_OK;
            }
            totalArea = 0d;
            // The absolute method needs the total response and the percent methods need the total
            // concentration. The other methods leave totalArea at 0.
            switch ((Types._QUANTI_QUANTI_METHOD)qmethod)
            {
                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_ABSOLUTE:
                    totalArea = this.GetTotalArea(compTblList, peakTblAry);
                    break;
                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_PERCENT:
                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_EXTAREA:
                    totalArea = this.GetTotalConc(compTblList, peakTblAry, sampleInfo, false);
                    break;
            }

            peakTblAry[compId - 1].conc = 0d;

            if (compTbl.Type != PeakTypes.Target)
            {
                if ((compTbl.Type == PeakTypes.Is) || (compTbl.Type == PeakTypes.IsRef))
                {
                    // IS and IsRef rows report their own amount, chosen by the same rules that
                    // QuantInternal uses to scale target concentrations.
                    if ((int)Types._SAMPLE_AMOUNT_MODE.SAMP_MODE_AMOUNT_VOLUME == sampleInfo.IsAmountMode)
                    {
                        peakTblAry[compId - 1].conc = compTbl.Conc[0];
                    }
                    else
                    {
                        var gridnoIS = compTbl.GrNoIs;
                        if (gridnoIS <= 32)
                        {
                            peakTblAry[compId - 1].conc = sampleInfo.IsAmount[(gridnoIS - 1)];
                        }
                        else
                        {
                            peakTblAry[compId - 1].conc = compTbl.Conc[0];
                        }
                    }
                }

                return result;
            }

            // Offset correction only applies when the sample level equals the configured
            // correction level.
            isOffsetCorrection = false;
            if (Tool.IsOffsetCorrection(quantParam) && (sampleInfo.Level == quantParam.OffsetCorrectLevel))
                isOffsetCorrection = true;

            mss = this._groupResultObj.GetGroupResultRef(compId);
            // Internal-standard, range and ratio errors from a previous run are cleared before the
            // method runs.
            mss.GroupError &= ~(((int)_QUANTI_ERROR.QUANTI_ERROR_INTSTDNO | (int)_QUANTI_ERROR.QUANTI_ERROR_INTSTDIN | (int)_QUANTI_ERROR.QUANTI_ERROR_INTSTDIS) | ((int)_QUANTI_ERROR.QUANTI_ERROR_RANGE | (int)_QUANTI_ERROR.QUANTI_ERROR_RATIO));
            switch ((Types._QUANTI_QUANTI_METHOD)qmethod)
            {
                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_ABSOLUTE:

                    // The absolute method produces an area percentage of the total response.
                    this.QuantArea100(peakTblAry, compTbl, totalArea, compId);

                    double _ = peakTblAry[compId - 1].conc;
                    break;

                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_PERCENT:
                    this.QuantArea100Correct(peakTblAry, sampleInfo, compTblList, totalArea, compId, false);

                    _ = peakTblAry[compId - 1].conc;

                    // Example: a corrected share of 0.25 becomes 25.
                    peakTblAry[compId - 1].conc *= 100d;
                    break;

                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_INTARNAL:
                    result = this.QuantInternal(sampleInfo, peakTblAry, compTblList, compId, false);

                    // Under offset correction the internal-standard result is forced to 0.
                    if (isOffsetCorrection)
                        peakTblAry[compId - 1].conc = 0d;
                    _ = peakTblAry[compId - 1].conc;
                    // Unless the dilution factor mode is SPEC_USE_DILFACTOR, conc is multiplied by
                    // the dilution factor and divided by the sample amount. Example: 2 * 5 / 10 =
                    // 1.
                    if ((int)Types._QUANTI_WAY.SPEC_USE_DILFACTOR != quantParam.UseDilfactor)
                    {
                        peakTblAry[compId - 1].conc = (peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor) / sampleInfo.SampleAmount;
                    }

                    break;

                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_EXTABS:
                    result = this.QuantAbsolute(peakTblAry, sampleInfo, compTblList, 1, compId, false);

                    if (isOffsetCorrection)
                        peakTblAry[compId - 1].conc = 0d;
                    _ = peakTblAry[compId - 1].conc;
                    if ((int)Types._QUANTI_WAY.SPEC_USE_DILFACTOR != quantParam.UseDilfactor)
                    {
                        peakTblAry[compId - 1].conc = (peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor) / sampleInfo.SampleAmount;
                    }

                    break;

                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_EXTAREA:
                    this.QuantArea100Correct(peakTblAry, sampleInfo, compTblList, totalArea, compId, false);

                    _ = peakTblAry[compId - 1].conc;

                    // External area-percent is scaled by the dilution factor only, without
                    // dividing by the sample amount.
                    peakTblAry[compId - 1].conc *= sampleInfo.DilutionFactor;
                    break;

                case Types._QUANTI_QUANTI_METHOD.QUANTI_QMETHOD_STDADD:
                    this.QuantStdAddition(peakTblAry, compId, false);

                    _ = peakTblAry[compId - 1].conc;
                    // Standard addition always applies the dilution factor and the sample amount,
                    // whatever the dilution factor mode.
                    peakTblAry[compId - 1].conc = (peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor) / sampleInfo.SampleAmount;
                    break;

                default:
                    return IoModuleResult.E_FAIL;

            }

            // The group is flagged with an internal-standard error only for the missing internal
            // standard result, and that result is still returned.
            if (IoModuleResult.QUANTI_E_NOINTERNALSTD == result)
            {
                mss.GroupError |= (int)_QUANTI_ERROR.QUANTI_ERROR_INTSTD;
            }

            return result;
        }
        /// <summary>
        /// Returns true only when the group's calibration curve can be read, both arguments are
        /// present, and none of the exclusions below applies.
        /// </summary>
        private bool MSDtCheckRangeOverGroup(SampleInfoObject sampleInfo, QuantitationParam quantParam, short groupId)
        {
            CalibCurve calibCurve = new CalibCurve();
            if (this.ParamProc._calibGroupObj.GetCalCurve(calibCurve, groupId))
            {
                if (sampleInfo != null && quantParam != null)
                {
                    // Standard samples and the dual quantitation, area-100 and corrected area-100
                    // methods are never range-checked.
                    if (SampleTypeKind.Standard == sampleInfo.SampleTypeID || (int)(Types._QUANTI_METHOD.DUAL_QUANT_METHOD) == quantParam.Method || (int)(Types._QUANTI_METHOD.DUAL_QUANT_AREA100) == quantParam.Method || (int)(Types._QUANTI_METHOD.DUAL_QUANT_AREA100CORRECT) == quantParam.Method)
                    {
                        return false;
                    }
                    // Cubic to fifth-order curve functions are excluded, and for GCMS so is a
                    // curve whose CalFlag is CAL_FLAG_NORMAL.
                    if (((int)(Types._CALIB_FUNCTION.CALIB_FUNCTION_Y_X3) == calibCurve.Function)
                        || ((int)(Types._CALIB_FUNCTION.CALIB_FUNCTION_Y_X4) == calibCurve.Function)
                        || ((int)(Types._CALIB_FUNCTION.CALIB_FUNCTION_Y_X5) == calibCurve.Function)
                        || ((MassType.GCMS == _fileObj.GetMassType()) && ((int)(Types._CALIB_PROP.CAL_FLAG_NORMAL) == calibCurve.CalFlag))
                        )
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Convert data of normal-peak to group result table.
        /// This function will be called after calibration.
        /// </summary>
        private IoModuleResult CalcPeakConcGroup(CalPeakData[] peakTblAry, short groupId, string concFormat, List<MassGroupTable> groupTblList, bool isCheckRangeOver, bool[] noIdentifiedCompoundsArray)
        {
            if (null == peakTblAry || null == noIdentifiedCompoundsArray ||
                (groupId <= 0))
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // QuantitateGroup sets this flag just before the call, so this check stops writes when
            // quantitation has not completed.
            if (!this._groupResultObj.IsCompletedPeakQuantify)
            {
                return IoModuleResult.QUANTI_E_NOTQUANTITY;
            }

            MassGroupResults groupResult = this._groupResultObj.GetGroupResultRef(groupId);

            groupResult.PeakType = groupTblList[groupId - 1].Type;

            // MakeCalCurve is stored as 1 or 0, so the summed-group mode 2 is reported as 0.
            groupResult.MakeCalCurve = (short)((groupTblList[groupId - 1].MakeCalCurve == (short)1) ? 1 : 0);

            groupResult.TotalArea = peakTblAry[groupId - 1].area;

            groupResult.TotalHeight = peakTblAry[groupId - 1].hight;

            // When the group's entry in noIdentifiedCompoundsArray is true, the no-data error is
            // cleared and the total concentration is 0. Otherwise the error is set and the
            // computed conc is reported.
            if (noIdentifiedCompoundsArray[groupId - 1])
            {
                groupResult.GroupError &= ~((int)(_QUANTI_ERROR.QUANTI_ERROR_CALI_NODATA));
                groupResult.TotalConc = 0;
            }
            else
            {
                groupResult.GroupError |= (int)(_QUANTI_ERROR.QUANTI_ERROR_CALI_NODATA);
                groupResult.TotalConc = peakTblAry[groupId - 1].conc;
            }

            // Double.MaxValue means accuracy was not computed. A computed value sets the accurate
            // flag, adds the out-of-range flag when accuracyRes is false, and is stored.
            if (peakTblAry[groupId - 1].accuracy != Double.MaxValue)
            {
                groupResult.ConcCalcFlag |= (ushort)(_QUANTI_CONC_CALC_FLAG.REP_CONC_CALC_FLAG_ACCURATE);
                if (!peakTblAry[groupId - 1].accuracyRes)
                {
                    groupResult.ConcCalcFlag |= (ushort)(_QUANTI_CONC_CALC_FLAG.REP_CONC_CALC_FLAG_ACU_OUT);
                }
                groupResult.Accuracy = peakTblAry[groupId - 1].accuracy;
            }
            else
            {
                groupResult.Accuracy = 0d;
            }


            // Percent deviation uses the same Double.MaxValue rule and flag pattern as accuracy.
            if (peakTblAry[groupId - 1].perDev != Double.MaxValue)
            {
                groupResult.ConcCalcFlag |= (ushort)(_QUANTI_CONC_CALC_FLAG.REP_CONC_CALC_FLAG_PERDEV);
                if (!peakTblAry[groupId - 1].perDevRes)
                {
                    groupResult.ConcCalcFlag |= (ushort)(_QUANTI_CONC_CALC_FLAG.REP_CONC_CALC_FLAG_PER_OUT);
                }
                groupResult.PerDev = peakTblAry[groupId - 1].perDev;
            }
            else
            {
                groupResult.PerDev = 0d;
            }


            if (groupResult.MakeCalCurve == 1)
            {
                // The min-max range check only runs when no additive-direction or over-point error
                // is already set on the group.
                if (isCheckRangeOver)
                {
                    if ((groupResult.GroupError & (int)_QUANTI_ERROR.QUANTI_ERROR_CALI_ADDITIVE_DIR) == 0 &&
                        (groupResult.GroupError & (int)_QUANTI_ERROR.QUANTI_ERROR_CALI_OVER_POINT) == 0)
                    {
                        // GroupError is passed through a local copy and written back after the
                        // call.
                        short tempGroupError = groupResult.GroupError;
                        this.MSDtGetCmpdMinMaxConcGroup(ref tempGroupError, groupResult.TotalConc, groupId, concFormat);
                        groupResult.GroupError = tempGroupError;
                    }
                }
                else
                {
                    // Without range checking, all three calibration range errors are cleared.
                    groupResult.GroupError &= ~((int)(_QUANTI_ERROR.QUANTI_ERROR_CALI_ADDITIVE_DIR) | (int)(_QUANTI_ERROR.QUANTI_ERROR_CALI_OVER_POINT) | (int)(_QUANTI_ERROR.QUANTI_ERROR_CALI_MIN_MAX));
                }
            }

            // Groups carry no recovery value, so it is always reset to 0.
            groupResult.Recovery = 0;
            return IoModuleResult.S_OK;
        }
    }

}
