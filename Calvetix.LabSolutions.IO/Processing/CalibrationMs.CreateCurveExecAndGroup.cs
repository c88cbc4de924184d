/*
 * Builds calibration curves for compound groups from standard-sample peak data, and fills unset
 * compound-table fields with defaults. MakeCalcurveForData_Group records each standard sample's
 * file and averaged time in a CalibDataFile, then adds each sample's peaks as group peak records
 * through SetPeakData_Group, and then calls CreateCurve_Group. For each group table,
 * CreateCurve_Group collects one area and one concentration per usable level into shared
 * fixed-size buffers, optionally subtracting an offset-level bias. It passes them to
 * CreateCurveExec, which chooses a one-point, base-edit or weighted polynomial fit (the last built
 * by MakeNormalPolyTemplate) and writes coefficients and fitness into a CalibCurve.
 * Back-calculated concentrations are then written onto the group peaks in the same level order.
 * SetDefaultToCompTable separately copies quantitation defaults into compound tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Provides a set of static (Shared in Visual Basic) methods for Calibration curve.
    /// </summary>
    public static partial class CalibrationMs
    {
        #region make calibration curve

        #region Private

        #region - [MakeCalibrationCurve]

        /// <summary>
        /// Executes ccalculation of calibration curve.
        /// </summary>
        /// <param name="massType">Indicates the mass type.</param>
        /// <param name="quantParam">Quantitation parameter.</param>
        /// <param name="compTbl">Target compound table.</param>
        /// <param name="stdAreaArray">Area array of standard sample.</param>
        /// <param name="stdConcArray">Concentration array of standard sample.</param>
        /// <param name="validCount">Count of valid standard sample.</param>
        /// <param name="calCurve">Calibration curve.</param>
        /// <param name="concCalcArray">Calculated concentration array.</param>
        private static IoModuleResult CreateCurveExec(MassType massType, QuantitationParam quantParam, MassCompoundTable compTbl,
            double[] stdAreaArray, double[] stdConcArray, short validCount, ref CalibCurve calCurve, ref double[] concCalcArray)
        {
            // Stays S_OK on every path that does not throw; the only other result is E_OUTOFMEMORY
            // from the catch below.
            var ret = IoModuleResult.S_OK;

            // The fit outputs are cleared first. A curve that is skipped, or a one-point curve
            // with a non-positive concentration, therefore ends with zero coefficients and zero
            // fitness rather than values from an earlier fit. Rss and CalcFlag are not cleared
            // here.
            calCurve.Rr1 = 0.0;
            calCurve.Rr2 = 0.0;
            calCurve.F0 = 0.0;
            calCurve.F1 = 0.0;
            calCurve.F2 = 0.0;
            calCurve.F3 = 0.0;

            // Returns early only when there are no valid standards and the curve would take the
            // polynomial path. Function codes 7, 8 and 9, and GC-MS curves with CalFlag 0, are
            // still built from the compound table without standard points. Example: validCount 0
            // and Function 1 on a non-GC-MS mass type returns S_OK with all coefficients zero.
            if (0 == validCount && 7 != calCurve.Function && 8 != calCurve.Function && 9 != calCurve.Function && !(MassType.GCMS == massType && 0 == calCurve.CalFlag))
            {
                return IoModuleResult.S_OK;
            }
            
            try
            {
                // A single standard always takes this branch, whatever the Function. Only F1 (the
                // slope) and both fitness values (1.0) are set; F0, F2 and F3 stay zero.
                if (1 == validCount) // 1 point
                {
                    // A zero or negative standard concentration leaves the whole curve at zero.
                    if (0 < stdConcArray[0])
                    {
                        // The one-point transform is wrapped in a template without axis objects.
                        // The template is then asked for that transform back, so the standard can
                        // be set on the same instance before UpdateWorkingCurve computes the
                        // slope.
                        var lin = new CSimpleCCTemplate();
                        lin.Initialize(new COnePoint(), null, null);
                        var onePt = (COnePoint)lin.GetTransObject();
                        onePt.SetStandards(stdConcArray[0], stdAreaArray[0]);
                        lin.UpdateWorkingCurve();
                        calCurve.F1 = onePt.m_Slope;
                        calCurve.Rr1 = 1.0;
                        calCurve.Rr2 = 1.0;

                        // concCalcArray may be null when only coefficients are wanted. Otherwise
                        // element 0 receives the concentration back-calculated from the standard's
                        // area through YtoX.
                        if (null != concCalcArray)
                        {
                            lin.YtoX(stdAreaArray[0], ref concCalcArray[0]);
                        }
                    }
                }
                else
                {
                    // Same condition as the early return. These curves come from
                    // MakeBaseEditTemplate, built from calCurve, the compound table and the
                    // quantitation parameters, and not from the standard arrays.
                    if (7 == calCurve.Function || 8 == calCurve.Function || 9 == calCurve.Function || (MassType.GCMS == massType && 0 == calCurve.CalFlag))
                    {
                        var template = MassDataProcObject.MakeBaseEditTemplate(calCurve, compTbl, quantParam);
                        // A null template leaves all coefficients at zero and still returns S_OK.
                        if (template != null)
                        {
                            double cof1 = 0.0, cof2 = 0.0, cof3 = 0.0, cof4 = 0.0;
                            template.GetCoefficients(ref cof1, ref cof2, ref cof3, ref cof4);

                            // The four coefficients are stored in reverse: cof1 goes to F3 and
                            // cof4 to F0. The polynomial branch below uses the same mapping, so
                            // readers of F0 to F3 see one layout.
                            calCurve.F3 = cof1;
                            calCurve.F2 = cof2;
                            calCurve.F1 = cof3;
                            calCurve.F0 = cof4;

                            // Each standard area is passed through XtoY into concCalcArray. With
                            // validCount 0 this loop does nothing, so the caller's array is
                            // untouched.
                            for (int i = 0; i < validCount; i++)
                            {
                                if (null != concCalcArray)
                                {
                                    template.XtoY(stdAreaArray[i], ref concCalcArray[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Every other Function value uses a weighted fit of the standard points,
                        // built by MakeNormalPolyTemplate.
                        var poly = MakeNormalPolyTemplate(calCurve, compTbl, stdAreaArray, stdConcArray, validCount);

                        double cof1 = 0.0, cof2 = 0.0, cof3 = 0.0, cof4 = 0.0;
                        poly.GetCoefficients(ref cof1, ref cof2, ref cof3, ref cof4);

                        calCurve.F3 = cof1;
                        calCurve.F2 = cof2;
                        calCurve.F1 = cof3;
                        calCurve.F0 = cof4;

                        double rr1 = 0.0;
                        // Rr2 is derived as the square of the fitness value Rr1. For example, Rr1
                        // 0.995 gives Rr2 0.990025.
                        poly.GetFitness_Trn(ref rr1);
                        calCurve.Rr1 = rr1;
                        calCurve.Rr2 = calCurve.Rr1 * calCurve.Rr1;

                        double rss = 0.0;
                        poly.GetSumofSquaresofErrors(ref rss);
                        calCurve.Rss = rss;

                        // Bit 0 of CalcFlag is set with OR, so any other bits are kept. Only this
                        // polynomial path sets it; the one-point and base-edit paths do not.
                        calCurve.CalcFlag |= 1;

                        // Back-calculates a concentration for each standard from its area, filling
                        // concCalcArray[0] to concCalcArray[validCount-1] in input order.
                        // CreateCurve_Group relies on this order to map results back to levels.
                        for (int i = 0; i < validCount; i++)
                        {
                            if (null != concCalcArray)
                            {
                                poly.YtoX(stdAreaArray[i], ref concCalcArray[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the fitting objects is logged and reported as E_OUTOFMEMORY,
                // including one raised inside MakeNormalPolyTemplate. Coefficients already written
                // to calCurve before the failure remain.
                IoModuleLogger.Error(ex, "Failed to create calibration curve.");
                return IoModuleResult.E_OUTOFMEMORY;
            }

            return ret;
        }

        #region - [MakeNormalPolyTemplate]

        /// <summary>
        /// Creates normal poly template.
        /// </summary>
        /// <param name="calCurve">Calibration curve</param>
        /// <param name="compTbl">Target compound table.</param>
        /// <param name="stdAreaArray">Area array of standard sample.</param>
        /// <param name="stdConcArray">Concentration array of standard sample.</param>
        /// <param name="validCount">Count of valid standard sample.</param>
        private static CNormalPolyTemplate MakeNormalPolyTemplate(CalibCurve calCurve, MassCompoundTable compTbl,
            double[] stdAreaArray, double[] stdConcArray, short validCount)
        {
            // The transform and optional axis objects are chosen first, from Function, validCount
            // and ZeroThrough. They are then handed to a new template in one Initialize call.
            CBaseTrans baseTrans = null;
            CBaseCCXAxis baseCcxAxis = null;
            CBaseCCYAxis baseCcyAxis = null;
            CNormalPolyTemplate template = null;

            try
            {
                // These flags record whether a C2 or C3 transform was chosen. After the fit, that
                // transform still needs its solution flag and the standard concentrations set.
                bool b2Wtrn = false;
                bool b3Wtrn = false;

                // initialize instance.
                if ((3 == validCount && 4 == calCurve.Function) || (2 < validCount && 3 == calCurve.Function))
                {
                    // Function 3 with more than two points, or Function 4 with exactly three, uses
                    // a C2 transform. ZeroThrough 2 selects the With0 variant; any other value
                    // selects Without0. Example: Function 4 with three points lands here, and with
                    // four or more it takes the next branch.
                    if (2 == compTbl.ZeroThrough)
                    {
                        baseTrans = new C2With0();
                    }
                    else
                    {
                        baseTrans = new C2Without0();
                    }

                    b2Wtrn = true;
                }
                else if (3 < validCount && 4 == calCurve.Function)
                {
                    // Function 4 with four or more points uses a C3 transform, again choosing
                    // With0 only when ZeroThrough is 2.
                    if (2 == compTbl.ZeroThrough)
                    {
                        baseTrans = new C3With0();
                    }
                    else
                    {
                        baseTrans = new C3Without0();
                    }

                    b3Wtrn = true;
                }
                else if (6 == calCurve.Function || 8 == calCurve.Function)
                {
                    // Functions 6 and 8 use a C1 transform with natural-log X and Y axes. Here the
                    // variant test is ZeroThrough 1, which selects Without0; any other value
                    // selects With0, and one or fewer points always use With0.
                    if (1 >= validCount)
                    {
                        baseTrans = new C1With0();
                    }
                    else if (1 == compTbl.ZeroThrough)
                    {
                        baseTrans = new C1Without0();
                    }
                    else
                    {
                        baseTrans = new C1With0();
                    }

                    baseCcxAxis = new CNaturalLogCCXAxis();
                    baseCcyAxis = new CNaturalLogCCYAxis();
                }
                else if (5 == calCurve.Function)
                {
                    // Function 5 uses an average-of-tangents transform without axis objects. The
                    // weighting step below is also skipped for it.
                    baseTrans = new CAverageofTangents();
                }
                else
                {
                    // Any other case falls back to a C1 transform chosen by ZeroThrough 2,
                    // including Function 3 or 4 with too few points. Example: Function 4 with two
                    // points fits C1 here.
                    if (2 == compTbl.ZeroThrough)
                    {
                        baseTrans = new C1With0();
                    }
                    else
                    {
                        baseTrans = new C1Without0();
                    }
                }

                double wgt = 0.0;
                template = new CNormalPolyTemplate();

                // Axis objects are passed only when both exist, which happens only on the log-log
                // branch.
                if (null != baseCcxAxis && null != baseCcyAxis)
                {
                    template.Initialize(baseTrans, baseCcxAxis, baseCcyAxis);
                }
                else
                {
                    template.Initialize(baseTrans, null, null);
                }

                // Each standard starts with weight 1.0. A zero concentration or area leaves that
                // point's weight at 1.0 instead of dividing by zero. Example: WeightedRegression 2
                // with concentration 4.0 gives weight 1/16 = 0.0625.
                for (int i = 0; i < validCount; i++)
                {
                    wgt = 1.0;

                    // get weight.
                    if (5 != calCurve.Function)
                    {
                        // WeightedRegression values without a case here keep the unit weight.
                        switch (compTbl.WeightedRegression)
                        {
                            case 3: /* 1/x */
                                if (0.0 != stdConcArray[i])
                                {
                                    wgt = 1.0 / stdConcArray[i];
                                }
                                break;

                            case 2: /* 1/x2 */
                                if (0.0 != stdConcArray[i])
                                {
                                    wgt = 1.0 / (stdConcArray[i] * stdConcArray[i]);
                                }
                                break;

                            case 5: /* 1/y */
                                if (0.0 != stdAreaArray[i])
                                {
                                    wgt = 1.0 / stdAreaArray[i];
                                }
                                break;

                            case 4: /* 1/y2 */
                                if (0.0 != stdAreaArray[i])
                                {
                                    wgt = 1.0 / (stdAreaArray[i] * stdAreaArray[i]);
                                }
                                break;
                        }
                    }

                    // Standards are added as concentration, area, weight, in that order, and in
                    // the same order as the input arrays.
                    template.AddStandard(stdConcArray[i], stdAreaArray[i], wgt);
                }

                // UpdateWorkingCurve fits the curve from all added standards, so it must run after
                // the last AddStandard call.
                template.UpdateWorkingCurve();

                // set costants.
                if (b2Wtrn)
                {
                    // After the fit, the transform is fetched back from the template. It is given
                    // solution flag 8 and the standard concentrations with their count.
                    var trans = (C2Without0)template.GetTransObject();

                    if (trans != null)
                    {
                        trans.SetSolutionFlag(8);
                        trans.SetStdConc(stdConcArray, (ushort)validCount);
                    }
                }
                else if (b3Wtrn)
                {
                    var trans = (C3Without0)template.GetTransObject();

                    if (trans != null)
                    {
                        trans.SetSolutionFlag(8);
                        trans.SetStdConc(stdConcArray, (ushort)validCount);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure propagates to CreateCurveExec, which logs it and returns
                // E_OUTOFMEMORY.
                throw ex;
            }

            return template;
        }

        #endregion

        #endregion

        #region - [MakeCalcurveForData_Group]

        /// <summary>
        /// The data file is always created and returned, even when grouping is off; in that case
        /// empty curve and peak lists are returned with S_OK. On failure the curve list is null,
        /// and the peak list is null as well when the failure came from AddFileName.
        /// </summary>
        private static IoModuleResult MakeCalcurveForData_Group(MassType massType, IReadOnlyList<CalibrationStandardSampleMs> standardSamples, QuantitationParam quantParam,
            IReadOnlyList<MassCompoundTable> compounds, IReadOnlyList<MassGroupTable> groups,
            out List<CalibCurve> groupCalibCurves, out List<CalibPeak> groupCalibPeaks, out CalibDataFile groupCalibDataFile)
        {
            var groupMax = (short)groups.Count;
            var ret = IoModuleResult.S_OK;

            // create CalibDataFile
            groupCalibDataFile = new CalibDataFile();
            // GroupMax is the group-table count and LevelMax comes from the quantitation
            // parameters; both are set before any early return.
            groupCalibDataFile.GroupMax = groupMax;
            groupCalibDataFile.LevelMax = quantParam.LevelMax;

            // Group curves are built only when DeleteGroupingprocess is 2; any other value returns
            // at once.
            if (2 != quantParam.DeleteGroupingprocess)
            {
                groupCalibCurves = new List<CalibCurve>();
                groupCalibPeaks = new List<CalibPeak>();

                return IoModuleResult.S_OK;
            }

            // The first pass registers every sample's file under its level. AddFileName may change
            // the averaged time, so the updated value is written back to the sample for the second
            // pass to use.
            foreach (var sample in standardSamples)
            {
                var aveTime = sample.AveTime;
                ret = AddFileName(groupCalibDataFile, sample.LevelNo, ref aveTime, sample.FileName);

                if (ret.Failed())
                {
                    ret.LogError($"Failed to add file name for level: {sample.LevelNo}, file: {sample.FileName}");

                    // Both output lists are null on this failure.
                    groupCalibCurves = null;
                    groupCalibPeaks = null;
                    return ret;
                }

                sample.AveTime = aveTime;
            }

            groupCalibPeaks = new List<CalibPeak>();

            // The second pass converts each sample's identified peaks into group peak records,
            // sized by group count. They are added to groupCalibPeaks with the sample's level
            // number and the averaged time from the first pass.
            foreach (var sample in standardSamples)
            {
                ret = SetPeakData_Group(ToCalPeakDataList_Group(compounds, groups.Count, sample.IdentifiledPeaks), sample.SampleInfo, sample.LevelNo, sample.AveTime, groups, ref groupCalibPeaks, groupCalibDataFile, quantParam);

                if (ret.Failed())
                {
                    ret.LogError($"Failed to set peak data for level: {sample.LevelNo}");

                    // groupCalibPeaks keeps the peaks added before the failure; only the curve
                    // list is null.
                    groupCalibCurves = null;
                    return ret;
                }
            }

            // The data file is marked 1 before the curves are built. A failure returns below
            // without resetting the mark.
            groupCalibDataFile.MakeCalibCurveGroup = 1;
            ret = CreateCurve_Group(massType, quantParam, groups, out groupCalibCurves, ref groupCalibDataFile, ref groupCalibPeaks);

            if (ret.Failed())
            {
                ret.LogError($"Failed to create calibration curve");
                return ret;
            }

            groupCalibDataFile.MakeCalibCurveGroup = ret.Succeeded() ? (short)1 : (short)0;

            return ret;
        }

        #region - [CreateCurve_Group]

        /// <summary>
        /// Creates calibration curve group.
        /// </summary>
        /// <param name="massType">Indicates the mass type.</param>
        /// <param name="quantParam">Quantitation parameter.</param>
        /// <param name="groupTables">List of group table.</param>
        /// <param name="calibCurves">List of calibration curve.</param>
        /// <param name="calibDataFile">Calibration data file.</param>
        /// <param name="calibPeaks">List of calibration peak.</param>
        private static IoModuleResult CreateCurve_Group(MassType massType, QuantitationParam quantParam,
            IReadOnlyList<MassGroupTable> groupTables, out List<CalibCurve> calibCurves, ref CalibDataFile calibDataFile, ref List<CalibPeak> calibPeaks)
        {
            var ret = IoModuleResult.S_OK;

            // validCountAll counts the usable levels of the current group and is the write index
            // into the buffers below. It is reset for each group and again before
            // back-calculation.
            short validCountAll = 0;

            // Working buffers shared by all groups hold 64 rows, one per usable level. areas and
            // areasRaw hold up to 10 mass values per row, and value[i] counts how many masses were
            // packed into row i. Rows are overwritten group by group without clearing, so only the
            // first validCountAll rows are meaningful.
            double[] stdAreaArray = new double[64];  // area value.
            double[] stdConcArray = new double[64];  // conc values.
            double[] concCalcArray = new double[64];    //  the calculated conc.
            double[,] areas = new double[64, 10]; // raw value for w/i,offset correct.
            double[,] areasRaw = new double[64, 10]; // raw value for w/i,offset correct.
            short[] value = new short[64];

            {
                var groupMax = (short)groupTables.Count;
                // calibCurves[reftblIndex] is indexed below for every group table, so after
                // ReallocCalCurve the list must hold one entry per group table.
                calibCurves = new List<CalibCurve>(groupMax);

                ret = ReallocCalCurve(groupMax, ref calibCurves);
                if (ret.Failed())
                {
                    ret.LogError("Failed to reallocate calibration curves");
                    return ret;
                }
            }

            // Quantitation methods 0 and 1 build no curves; the reallocated list is returned with
            // S_OK.
            if (1 == quantParam.Method || 0 == quantParam.Method)
            {
                return IoModuleResult.S_OK;
            }

            MassGroupTable groupTbl;

            // index for ref table.
            int index;

            // Groups are processed in order while no error has occurred. reftblIndex + 1 is the
            // IdNo that links a group to its peaks.
            for (short reftblIndex = 0; reftblIndex < groupTables.Count && ret.Succeeded(); reftblIndex++)
            {
                groupTbl = groupTables[reftblIndex];

                // decide function only defined ref tables and target.
                if (!(PeakTypes.Target != groupTbl.Type && PeakTypes.Is != groupTbl.Type && PeakTypes.IsRef != groupTbl.Type && PeakTypes.Ref != groupTbl.Type))
                {
                    //------------------------------------------------------------------------------
                    // get copy of calibration curve.
                    var tmpCalib = new CalibCurve();
                    // Only Target, Is, IsRef and Ref group types reach here. The current curve is
                    // cloned so the list entry changes only when the fit succeeds.
                    tmpCalib = calibCurves[reftblIndex].Clone();

                    // CalFlag is 1 for every group curve. CalLevel and CalPoint are cleared
                    // because they are rebuilt below as per-level bit masks. Function and
                    // weighting come from the group table.
                    tmpCalib.CalFlag = 1;
                    tmpCalib.CalLevel = 0;
                    tmpCalib.CalPoint = 0;
                    tmpCalib.Function = groupTbl.Function;
                    tmpCalib.WeightedRegression = groupTbl.WeightedRegression;
                    #region tmp

                    // The group's QMethod is resolved against the quantitation parameters; for
                    // Target groups, only results 2 to 6 are accepted below.
                    short currentQMethod = GetCurrentQMethod(quantParam, groupTbl.QMethod);

                    // For Functions 7, 8 and 9 no standards are collected. The curve is built by
                    // CreateCurveExec with validCount 0, so the shared buffers are not read. Only
                    // Target groups are built; other types in this branch keep their existing
                    // curve.
                    if (7 == tmpCalib.Function || 8 == tmpCalib.Function || 9 == tmpCalib.Function)
                    {
                        if (groupTbl.Type == PeakTypes.Target)
                        {
                            if (2 == currentQMethod || 3 == currentQMethod || 4 == currentQMethod || 5 == currentQMethod || 6 == currentQMethod)
                            {
                                var calibCurve = tmpCalib.Clone();

                                try
                                {
                                    MassCompoundTable pComptbl;

                                    // Within this branch Function is 7, 8 or 9, so the group table
                                    // is copied into a new compound table for CreateCurveExec.
                                    if (2 != tmpCalib.Function)
                                    {
                                        pComptbl = new MassCompoundTable();
                                        MassDataProcObject.CopyGrouptblToComptbl(pComptbl, groupTbl);
                                        ret = CreateCurveExec(massType, quantParam, pComptbl,
                                            stdAreaArray, stdConcArray, 0, ref tmpCalib, ref concCalcArray);
                                    }

                                    // No blank offset applies to curves built without standards.
                                    tmpCalib.BlankOffset = 0.0;
                                }
                                catch (Exception ex)
                                {
                                    IoModuleLogger.Error(ex, $"Failed to create calibration curve for level: {reftblIndex + 1}");
                                    ret = IoModuleResult.E_OUTOFMEMORY;
                                }

                                // The new curve replaces the list entry only on success.
                                // CalibDateTime is set to the current time when Compare returns
                                // true.
                                if (ret.Succeeded())
                                {
                                    calibCurves[reftblIndex] = tmpCalib;
                                    if (tmpCalib.Compare(calibCurves[reftblIndex]))
                                    {
                                        calibDataFile.CalibDateTime = DateTime.Now;
                                    }
                                }
                            }
                            else
                            {
                                // Any other quantitation method fails with E_FAIL, and the break
                                // below stops processing further groups.
                                ret = IoModuleResult.E_FAIL;
                                ret.LogError($"Invalid quantitation method: {currentQMethod} for level: {reftblIndex + 1}");
                            }

                            if (ret.Failed())
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // This group's peaks are those whose IdNo equals reftblIndex + 1, one per
                        // level that has a peak.
                        var calibPeakListRef = calibPeaks.Where(p => p.IdNo == reftblIndex + 1).ToList();

                        if (calibPeakListRef == null)
                        {
                            break;
                        }

                        //--------------------------------------------------------
                        // sets concentration and area data.
                        var flagOffsetCorrect = Tool.IsOffsetCorrection(quantParam);

                        // biasAverageArea is the offset level's area, which is subtracted from the
                        // other levels when offset correction is on. indexBias records that level
                        // number so its peak can be flagged later; it stays -1 when no offset
                        // level is found.
                        var biasAverageArea = 0.0;
                        short indexBias = -1;
                        int peakListCount = calibPeakListRef.Count;
                        validCountAll = 0;

                        // Levels are walked in ascending order, so standards fill the buffers in
                        // level order. The back-calculation pass below relies on the same order.
                        for (short levelCurrent = 0; levelCurrent < quantParam.LevelMax; levelCurrent++)
                        {
                            // Linear search for this level's peak; index equals peakListCount when
                            // there is none.
                            for (index = 0; index < peakListCount && calibPeakListRef[index].LevelNo != levelCurrent + 1; index++) ;

                            // Levels without a peak, or with a negative group concentration, are
                            // skipped without setting any bit.
                            if (index == peakListCount || groupTbl.Conc[levelCurrent] < 0)
                            {
                                continue;
                            }

                            // CalLevel bit n marks that level n+1 has a peak and a non-negative
                            // concentration. CalPoint, set at the end of this body, marks only the
                            // levels used in the fit. Example: if levels 1 and 3 are used,
                            // CalPoint is binary 101, which is 5.
                            tmpCalib.CalLevel |= (1L << levelCurrent);

                            if (flagOffsetCorrect)
                            {
                                // For internal-standard quantitation, the raw and
                                // internal-standard areas of masses whose PeakInfo bit is set are
                                // packed to the front of row validCountAll. Example: PeakInfo
                                // binary 101 copies masses 0 and 2 into columns 0 and 1, and value
                                // becomes 2.
                                if (CalcQMethodTypes.Internal == currentQMethod)
                                {
                                    value[validCountAll] = 0;
                                    long flag = 1;

                                    for (short massIndex = 0; 10 > massIndex; massIndex++)
                                    {
                                        areasRaw[validCountAll, massIndex] = 0.0;
                                        areas[validCountAll, massIndex] = 0.0;

                                        if (0 != (calibPeakListRef[index].PeakInfo & flag))
                                        {
                                            areasRaw[validCountAll, value[validCountAll]] = calibPeakListRef[index].AreaRaw[massIndex];
                                            areas[validCountAll, value[validCountAll]] = calibPeakListRef[index].AreaIs[massIndex];
                                            value[validCountAll]++;
                                        }

                                        flag = flag << 1;
                                    }
                                }

                                // The offset level supplies the bias and never becomes a standard
                                // point, because the loop continues before the buffers are filled
                                // or the row index advances. For internal standard, the bias is
                                // the mean of the packed raw areas; if no mass was packed,
                                // AvAreaRaw is kept.
                                if (quantParam.OffsetCorrectLevel == levelCurrent + 1)
                                {
                                    indexBias = quantParam.OffsetCorrectLevel;
                                    biasAverageArea = calibPeakListRef[index].AvAreaRaw;

                                    if (CalcQMethodTypes.Internal != currentQMethod)
                                    {
                                        continue;
                                    }

                                    double sum = 0;
                                    for (int i = 0; i < value[validCountAll]; i++)
                                    {
                                        sum += areasRaw[validCountAll, i];
                                    }

                                    if (0 < value[validCountAll])
                                    {
                                        biasAverageArea = sum / value[validCountAll];
                                    }

                                    continue;
                                }

                                // With offset correction, a peak flagged as deleted at averaging
                                // is not used.
                                if (1 == calibPeakListRef[index].DeFlag)     // deleted at averaging
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Without offset correction, deleted peaks are skipped except at
                                // the offset level. That peak's flag is cleared so it is used as
                                // an ordinary point.
                                if (1 == calibPeakListRef[index].DeFlag)
                                {
                                    if (quantParam.OffsetCorrectLevel != levelCurrent + 1)
                                    {
                                        continue;
                                    }

                                    calibPeakListRef[index].DeFlag = 0;
                                }
                            }

                            // A negative area ratio is not a usable standard, and neither is a
                            // zero ratio where a positive concentration is expected. A zero ratio
                            // at zero concentration is kept, so a blank level can enter the fit.
                            if (0 > calibPeakListRef[index].AvAreaRatio ||
                                (0 == calibPeakListRef[index].AvAreaRatio && 0 < groupTbl.Conc[levelCurrent]))
                            {
                                continue;
                            }

                            // External methods with offset correction use the raw average area,
                            // which is corrected by the bias after collection. Otherwise the
                            // averaged area ratio is used.
                            if (flagOffsetCorrect && (CalcQMethodTypes.Internal != currentQMethod))
                            {
                                stdAreaArray[validCountAll] = calibPeakListRef[index].AvAreaRaw;
                            }
                            else
                            {
                                stdAreaArray[validCountAll] = calibPeakListRef[index].AvAreaRatio;
                            }

                            // The peak's own concentration is used when dilution factors apply to
                            // the curve; otherwise the group table's concentration for this level
                            // is used.
                            if (QuantitationParam.USE_DILFACTOR_TO_CURVE_CONC == quantParam.UseDilfactor)
                            {
                                stdConcArray[validCountAll] = calibPeakListRef[index].Conc;
                            }
                            else
                            {
                                stdConcArray[validCountAll] = groupTbl.Conc[levelCurrent];
                            }

                            // For internal standard, the concentration becomes a ratio to the
                            // internal-standard group's concentration at this level; that group is
                            // found by IsIdNo as a 1-based index. A missing group or a
                            // non-positive concentration leaves the value unchanged. Example: 10.0
                            // over 2.0 gives 5.0.
                            if (CalcQMethodTypes.Internal == currentQMethod)
                            {
                                var gr = 0;
                                gr = groupTbl.IsIdNo - 1;

                                if (gr < groupTables.Count && gr >= 0 && 0 < groupTables[gr].Conc[levelCurrent])
                                {
                                    stdConcArray[validCountAll] /= groupTables[gr].Conc[levelCurrent];
                                }
                            }

                            tmpCalib.CalPoint |= (1L << levelCurrent);
                            validCountAll++;
                        }

                        // Bias correction runs only after all levels are collected, because the
                        // offset level may come after the levels it corrects.
                        if (flagOffsetCorrect)
                        {
                            for (int i = 0; i < validCountAll; i++)
                            {
                                // For internal standard, each point becomes the mean over its
                                // packed masses of (raw area minus bias) divided by the IS area; a
                                // zero IS area uses the plain difference. Example: raw 120 and 80,
                                // bias 20, IS areas 50 and 30 give (2.0 + 2.0) / 2 = 2.0.
                                if (CalcQMethodTypes.Internal == currentQMethod)
                                {
                                    double sum = 0;

                                    for (short j = 0; value[i] > j; j++)
                                    {
                                        if (0 != areas[i, j])
                                        {
                                            sum += (areasRaw[i, j] - biasAverageArea) / areas[i, j];
                                        }
                                        else
                                        {
                                            sum += (areasRaw[i, j] - biasAverageArea);
                                        }
                                    }

                                    if (0 < value[i])
                                    {
                                        stdAreaArray[i] = sum / value[i];
                                    }
                                }
                                else
                                {
                                    // External methods subtract the bias from the raw average
                                    // area, e.g. 150 - 20 = 130. When no offset level was found,
                                    // the bias is 0.
                                    stdAreaArray[i] -= biasAverageArea;
                                }
                            }
                        }

                        //--------------------------------------------------------
                        // creates calibration curve.

                        // frees.
                        calibPeakListRef = null;

                        // Only Target groups are fitted. Is, IsRef and Ref groups only have their
                        // standards collected and keep their existing curve.
                        if (groupTbl.Type == PeakTypes.Target)
                        {
                            if (2 == currentQMethod || 3 == currentQMethod || 4 == currentQMethod || 5 == currentQMethod || 6 == currentQMethod)
                            {
                                // calibCurve holds the curve as it was before fitting. After a
                                // successful fit it is passed to Compare, which decides whether
                                // CalibDateTime is updated.
                                var calibCurve = tmpCalib.Clone();
                                try
                                {
                                    MassCompoundTable pComptbl;
                                    if (2 != tmpCalib.Function)
                                    {
                                        pComptbl = new MassCompoundTable();
                                        MassDataProcObject.CopyGrouptblToComptbl(pComptbl, groupTbl);
                                        ret = CreateCurveExec(massType, quantParam, pComptbl,
                                            stdAreaArray, stdConcArray, validCountAll, ref tmpCalib, ref concCalcArray);
                                    }

                                    // The bias used for the standards is stored as BlankOffset, or
                                    // 0 when offset correction is off.
                                    tmpCalib.BlankOffset = flagOffsetCorrect ? biasAverageArea : 0.0;
                                }
                                catch (Exception ex)
                                {
                                    IoModuleLogger.Error(ex, $"Failed to create calibration curve for level: {reftblIndex + 1}");
                                    ret = IoModuleResult.E_OUTOFMEMORY;
                                }

                                if (ret.Succeeded())
                                {
                                    calibCurves[reftblIndex] = tmpCalib;
                                    if (tmpCalib.Compare(calibCurve))
                                    {
                                        calibDataFile.CalibDateTime = DateTime.Now;
                                    }
                                }
                            }
                            else
                            {
                                ret = IoModuleResult.E_FAIL;
                                ret.LogError($"Invalid quantitation method: {currentQMethod} for level: {reftblIndex + 1}");
                            }

                            if (ret.Failed())
                            {
                                break;
                            }

                            //--------------------------------------------------------
                            // Sets calculated concentration.
                            for (int i = 0; i < calibPeaks.Count; i++)
                            {
                                // Scans peaks of all groups. A zero ratio where a positive
                                // concentration is expected, or a LevelNo equal to the offset
                                // level, sets DeFlag to 1; other peaks keep their flag. IdNo and
                                // LevelNo are 1-based and are range-checked before indexing the
                                // group tables.
                                var calibPeak = calibPeaks[i];

                                if (null != calibPeak && 0 < calibPeak.IdNo && 0 < calibPeak.LevelNo && groupTables.Count >= (calibPeak.IdNo))
                                {
                                    if (0 == calibPeak.AvAreaRatio && 0 < groupTables[calibPeak.IdNo - 1].Conc[calibPeak.LevelNo - 1])
                                    {
                                        calibPeak.DeFlag = 1;
                                    }
                                    else if (calibPeak.LevelNo == indexBias)
                                    {
                                        calibPeak.DeFlag = 1;
                                    }
                                    else
                                    {
                                        // A peak deleted at averaging keeps its flag.
                                    }
                                }
                            }

                            // The level walk is repeated so that concCalcArray, filled in the
                            // order the standards were added, maps back onto peaks. The skip rules
                            // must match the first pass, or results land on the wrong levels.
                            validCountAll = 0;

                            calibPeakListRef = calibPeaks.Where(p => p.IdNo == reftblIndex + 1).ToList();
                            if (calibPeakListRef == null)
                            {
                                break;
                            }

                            for (short levelCurrent = 0; levelCurrent < quantParam.LevelMax; levelCurrent++)
                            {
                                for (index = 0; index < calibPeakListRef.Count && calibPeakListRef[index].LevelNo != levelCurrent + 1; index++)
                                    ;

                                if (index == peakListCount || 0 > groupTbl.Conc[levelCurrent])
                                {
                                    continue;
                                }

                                // The offset-level peak was flagged above, so it is skipped here
                                // just as the first pass skipped it.
                                if (1 == calibPeakListRef[index].DeFlag)     // deleted at averaging
                                {
                                    continue;
                                }

                                if (0 > calibPeakListRef[index].AvAreaRatio ||
                                    (0 == calibPeakListRef[index].AvAreaRatio && 0 < groupTbl.Conc[levelCurrent]))
                                {
                                    continue;
                                }

                                // For internal standard, the back-calculated ratio is multiplied
                                // by the IS group's concentration at this level, undoing the
                                // division made when the standard was collected. Example: 5.0
                                // times 2.0 gives 10.0.
                                if (CalcQMethodTypes.Internal == currentQMethod)
                                {
                                    var gr = 0;
                                    gr = groupTbl.IsIdNo - 1;

                                    if (gr < groupTables.Count && gr >= 0 && 0 < groupTables[gr].Conc[levelCurrent])
                                    {
                                        concCalcArray[validCountAll] *= groupTables[gr].Conc[levelCurrent];
                                    }
                                }

                                CalibPeak pPeak = null;

                                // Looks up this group's peak for the level by 1-based IdNo and
                                // LevelNo. The calculated concentration is stored as float.
                                pPeak = GetCalPeakRef(calibPeakListRef, (short)(reftblIndex + 1), (short)(levelCurrent + 1)).Item1;

                                if (pPeak != null)
                                {
                                    pPeak.ConcCalculated = (float)concCalcArray[validCountAll];
                                }

                                validCountAll++;
                            }

                            calibPeakListRef = null;
                        }
                    }
                    #endregion
                }
            }

            // Returns the result of the last group processed; a failure breaks the loop and is
            // returned.
            return ret;
        }

        /// <summary>
        /// Fills each compound's unset fields (zero, non-positive or empty) in place from the
        /// quantitation parameters; fields that are already set are left alone.
        /// </summary>
        private static void SetDefaultToCompTable(this IReadOnlyList<MassCompoundTable> compounds, QuantitationParam quant, MassType massType)
        {
            int count = compounds.Count;
            for (int i = 0; i < count; i++)
            {
                var compound = compounds[i];

                if (0 == compound.WbFlag)
                {
                    compound.WbFlag = quant.WbFlag;
                }

                if (0 == compound.PeakSelect)
                {
                    // quant.PeakSelect 2 maps to compound value 3; 1 and any other value map to 2.
                    switch (quant.PeakSelect)
                    {
                        case 1:
                            compound.PeakSelect = 2;
                            break;
                        case 2:
                            compound.PeakSelect = 3;
                            break;
                        default:
                            compound.PeakSelect = 2;
                            break;
                    }
                }

                if (0 >= compound.MinSi)
                {
                    compound.MinSi = quant.MinSi;
                }

                if (0 >= compound.Band)
                {
                    compound.Band = quant.DefaultBand;
                }

                if (0 == compound.CalcBy)
                {
                    compound.CalcBy = quant.CalcBy;
                }

                if (0 == compound.Function)
                {
                    compound.Function = quant.Function;
                }

                if (0 == compound.WeightedRegression)
                {
                    compound.WeightedRegression = quant.WeightedRegression;
                }

                if (0 == compound.ZeroThrough)
                {
                    compound.ZeroThrough = quant.ZeroThrough;
                }

                if (0 >= compound.Unit.Length)
                {
                    compound.Unit = quant.UnitName;
                }

                // The processing window is rebuilt when either end is unset. Mode 0 uses a fixed
                // half-width: Rt 5.0 with DefaultProcTimeRt 0.5 gives 4.5 to 5.5. Otherwise the
                // half-width is GetWindowBandRange times DefaultProcTimeWb. The start is clamped
                // at 0; the end is not.
                if (0 >= compound.StartPTime || 0 >= compound.EndPTime)
                {
                    if (0 == quant.DefaultProcTimeMode)
                    {
                        compound.StartPTime = compound.Rt - quant.DefaultProcTimeRt;
                        if (0 > compound.StartPTime) { compound.StartPTime = 0; }
                        compound.EndPTime = compound.Rt + quant.DefaultProcTimeRt;
                    }
                    else
                    {
                        int e = GetWindowBandRange(quant, compound, massType);
                        compound.StartPTime = compound.Rt - (e * quant.DefaultProcTimeWb);
                        if (0 > compound.StartPTime) { compound.StartPTime = 0; }
                        compound.EndPTime = compound.Rt + (e * quant.DefaultProcTimeWb);
                    }
                }

                // For internal-standard target compounds, levels whose IS compound (found by
                // 1-based IdNoIs) is marked ConcValueNotUse are marked not-used on the target too.
                // IdNoIs values outside 1 to the compound count are ignored.
                if (CalcQMethodTypes.Internal == compound.QMethod && compound.IsTypeTargetKind(MassType.GCMS == massType))
                {
                    short length = (short)count;
                    short idIs = compound.IdNoIs;
                    if ((0 < idIs) && (idIs <= length))
                    {
                        var comptblIS = compounds[idIs - 1];

                        for (int j = 0; j < quant.LevelMax; j++)
                        {
                            if (MassCompoundTable.ConcValueNotUse == comptblIS.Conc[j])
                            {
                                compound.Conc[j] = MassCompoundTable.ConcValueNotUse;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #endregion
        #endregion
    }
}
