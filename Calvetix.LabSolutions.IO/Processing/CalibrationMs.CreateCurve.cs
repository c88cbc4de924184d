/*
 * Builds one calibration curve per compound from the calibration peaks stored for each
 * concentration level. It also converts identified peaks into per-compound peak data. CreateCurve
 * drives the work: it fills the curve list with one placeholder per ID through ReallocCalCurve and
 * AddCalCurve, then lets RestCalCurve copy settings and peaks from each compound's standard entry.
 * For each target compound it then collects area and concentration per level, optionally subtracts
 * a blank level, passes the points to CreateCurveExec and stores the result. The calibPeaks list
 * is shared and changed along the way: RestCalCurve replaces peaks, and CreateCurve rewrites
 * DeFlag, Conc and ConcCalculated on the peak objects it reads back through GetCalInfoRef and
 * GetCalPeakForIDRef.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing
{
    public static partial class CalibrationMs
    {
        /// <summary>
        ///     CalCurve配列の再確保
        /// </summary>
        /// <param name="nIdMax"></param>
        private static IoModuleResult ReallocCalCurve(short nIdMax, ref List<CalibCurve> dictCalibration)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Walks IDs 1 to nIdMax in order and fills only slots that are missing or null, so
            // existing curves are kept; with nIdMax of 0 or less nothing runs and S_OK is
            // returned.
            for (short compId = 1; (compId <= nIdMax) && result.Succeeded(); compId += 1)
            {
                // ElementAtOrDefault yields null both for a null element and for an index past the
                // end. A list of 2 with nIdMax 4 therefore gets new curves for IDs 3 and 4,
                // appended in that order so each lands at index ID - 1.
                CalibCurve existedCalibCurve = dictCalibration.ElementAtOrDefault(compId - 1);
                if (existedCalibCurve == null)
                {
                    existedCalibCurve = new CalibCurve { IdNo = compId };
                    // AddCalCurve refuses IDs above 4000, so an nIdMax over 4000 stops at ID 4001
                    // with E_OUTOFMEMORY, leaving the list holding IDs up to 4000.
                    if (AddCalCurve(compId, existedCalibCurve, ref dictCalibration) == false)
                    {
                        result = IoModuleResult.E_OUTOFMEMORY;
                        result.LogError($"Failed to add calibration curve for ID: {compId}");
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Converts identified peaks dictionary to calibration peak data array
        /// </summary>
        /// <param name="identifiedPeaks">Dictionary of identified peaks by compound ID</param>
        /// <param name="compoundIdMax">Maximum compound ID</param>
        /// <returns>Array of calibration peak data</returns>
        internal static MassDataProcObject.CalPeakData[] ToCalPeakDataList(
            this System.Collections.Generic.IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks,
            short compoundIdMax)
        {
            // Produces exactly compoundIdMax entries, where index n holds compound ID n + 1. IDs
            // missing from the dictionary give a null table, which ToCalPeakData turns into a
            // fresh CalPeakData. Enumerable.Range throws for a negative compoundIdMax and yields
            // an empty array for 0.
            return Enumerable.Range(1, compoundIdMax)
                            .Select(compoundId => identifiedPeaks.GetValueOrDefault((short)compoundId).ToCalPeakData())
                            .ToArray();
        }

        /// <summary>
        /// Converts mass peak table to calibration peak data
        /// </summary>
        /// <param name="massPeakTable">Mass peak table</param>
        /// <returns>Calibration peak data structure</returns>
        private static MassDataProcObject.CalPeakData ToCalPeakData(this MassPeakTable massPeakTable)
        {
            // A null table returns this object untouched.
            MassDataProcObject.CalPeakData calPeakData = new MassDataProcObject.CalPeakData();

            if (massPeakTable != null)
            {
                var idNo = massPeakTable.IdNo;

                // Only tables with a positive IdNo carry their values over; an IdNo of 0 or less
                // is written out as zero area, height and retention index.
                if (0 < idNo)
                {
                    calPeakData.area = massPeakTable.Area;
                    calPeakData.hight = massPeakTable.Height;
                    calPeakData.RetIndex = massPeakTable.RetIndex;
                }
                else
                {
                    calPeakData.area = 0;
                    calPeakData.hight = 0;
                    calPeakData.RetIndex = 0;
                }
            }

            return calPeakData;
        }


        /// <summary>
        ///     検量線作成メソッド
        /// </summary>
        /// <param name="massType">MassType.LCMS = 1  MassType.GCMS = 2</param>
        /// <param name="quantParam">定量法パラメータ</param>
        /// <param name="comptbl">成分テーブル</param>
        /// <param name="oCalH">CalibData ファイル ハンドル オブジェクト</param>
        /// <param name="pCalCurve">検量線ポインタ 渡し</param>
        /// <param name="ppCalPeak">成分テーブル</param>
        /// <param name="nCalPeak">検量線情報 数</param>
        /// <returns>S_OK 正常終了</returns>
        private static IoModuleResult CreateCurve(MassType massType, QuantitationParam quantParam, IReadOnlyList<MassCompoundTable> compTables, CalibDataFile calibDataFile, out List<CalibCurve> calibCurves, ref List<CalibPeak> calibPeaks)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Work buffers indexed by accepted point (makeNum), one slot per level, up to 64. The
            // second dimension of the 2-D arrays holds up to 10 replicates, matching the 10
            // PeakInfo bits read below. They are reused for every compound without clearing, so
            // only the first makeNum slots of the current compound are meaningful.
            double[] dblArea = new double[64];
            double[] dblConc = new double[64];
            double[] dblWeighting = new double[64];
            double[,] dblAreaTarget = new double[64, 10];
            double[,] dblAreaIs = new double[64, 10];
            // Number of replicates copied into row n of dblAreaIs and dblAreaTarget.
            short[] nCnt = new short[64];

            short makeNum = 0;

            // Sorted up front so GetCalPeakForIDRef returns each compound's peaks in comparer
            // order.
            calibPeaks.Sort(new CalibPeakComparer());

            IReadOnlyList<MassCompoundTable> comptbl = compTables;
            int compTableCount = comptbl.Count;

            // RE-STRUCT CALIB CURVE
            calibCurves = new List<CalibCurve>(calibDataFile.IdMax);
            // Gives calibCurves one entry per ID from 1 to IdMax before any lookup, so
            // calibCurves[i] and calibCurves[compId - 1] below index a placeholder rather than an
            // empty list.
            result = ReallocCalCurve(calibDataFile.IdMax, ref calibCurves);
            if(result.Failed())
            {
                result.LogError($"Failed to reallocate calibration curve for ID max: {calibDataFile.IdMax}");
                return result;
            }

            // APPEND
            if (1 == quantParam.Method || quantParam.Method == 0)
            {
                return IoModuleResult.S_OK;
            }

            // RE-STRUCT CALIB PEAK INFO
            result = RestCalCurve(comptbl, quantParam, calibDataFile, ref calibPeaks);
            if (result.Failed())
            {
                result.LogError("Failed to re-struct calibration curve for compound tables.");
                return result;
            }

            Boolean isOffsetCorrection = Tool.IsOffsetCorrection(quantParam);
            List<CalibPeak> pCalPeakList = null;

            // isMsType is true only for GCMS and selects how IsTypeTargetKind classifies a
            // compound.
            bool isMsType =
                massType == MassType.GCMS;


            // 成分テーブル数分 同定対象化合物ファイル作成繰り返し
            for (short i = 0; i < compTableCount && result.Succeeded(); i++)
            {
                MassCompoundTable massCompoundTable = comptbl[i];

                // Compounds that are neither target kind nor one of the Is, IsRef or Ref types are
                // skipped and keep their placeholder curve.
                if (!massCompoundTable.IsTypeTargetKind(isMsType) &&
                    massCompoundTable.Type != PeakTypes.Is &&
                    massCompoundTable.Type != PeakTypes.IsRef &&
                    massCompoundTable.Type != PeakTypes.Ref)
                    continue;

                // Works on a clone of the placeholder, so the stored curve is replaced only
                // through AddCalCurve after a successful fit.
                CalibCurve currentCalCurve = calibCurves[i].Clone();

                // Change the start
                currentCalCurve.CalFlag = 1;
                // CalLevel and CalPoint are bit masks rebuilt below. Bit j of CalLevel marks that
                // level j + 1 has a peak with a non-negative concentration; bit j of CalPoint
                // marks that it was also used as a fit point.
                currentCalCurve.CalLevel = 0;
                currentCalCurve.CalPoint = 0;
                currentCalCurve.Function = massCompoundTable.Function;
                currentCalCurve.WeightedRegression = massCompoundTable.WeightedRegression;

                // calcBy is the quantitation method in force for this compound; only values 2 to 6
                // lead to a fit.
                short calcBy = GetCurrentQMethod(quantParam, massCompoundTable.QMethod);

                // Functions 7, 8 and 9 take this short path, which collects no level data and
                // calls CreateCurveExec with zero points.
                if (7 == currentCalCurve.Function ||
                    8 == currentCalCurve.Function ||
                    9 == currentCalCurve.Function ||
                    (MassType.GCMS == massType && currentCalCurve.CalFlag == 0))
                {
                    // On this path, compounds that are not target kind get no curve and keep their
                    // placeholder.
                    if (!massCompoundTable.IsTypeTargetKind(isMsType))
                    {
                        continue;
                    }

                    if (2 <= calcBy && calcBy <= 6)
                    {
                        // Snapshot taken before fitting, compared after a successful store to
                        // decide whether CalibDateTime is updated.
                        CalibCurve pCalCurveOrg = currentCalCurve.Clone();

                        try
                        {
                            // Function 2 is not fitted; its correlation values and coefficients F0
                            // to F3 are zeroed instead.
                            if (2 != currentCalCurve.Function)
                            {
                                result = CreateCurveExec(massType, quantParam, massCompoundTable, dblArea, dblConc, 0,
                                    ref currentCalCurve, ref dblWeighting);
                            }
                            else
                            {
                                currentCalCurve.Rr1 = 0.0;
                                currentCalCurve.Rr2 = 0.0;
                                currentCalCurve.F0 = 0.0;
                                currentCalCurve.F1 = 0.0;
                                currentCalCurve.F2 = 0.0;
                                currentCalCurve.F3 = 0.0;
                            }

                            currentCalCurve.BlankOffset = 0;
                        }
                        catch (Exception exception)
                        {
                            // Any exception from the fit is logged and reported as E_OUTOFMEMORY,
                            // which ends the compound loop.
                            IoModuleLogger.Error(exception, $"Failed to create calibration curve for ID: {i + 1}");
                            result = IoModuleResult.E_OUTOFMEMORY;
                        }

                        if (result.Succeeded())
                        {
                            // Stores a clone of the result at index i, replacing the placeholder
                            // for ID i + 1.
                            if (!AddCalCurve((short)(i + 1), currentCalCurve, ref calibCurves))
                            {
                                result = IoModuleResult.E_FAIL;
                                result.LogError($"Failed to add calibration curve for ID: {i + 1}");
                            }

                            // The file's calibration time is set to the current local time only
                            // when Compare with the pre-fit snapshot returns true.
                            if (currentCalCurve.Compare(pCalCurveOrg))
                            {
                                DateTime now = DateTime.Now;
                                calibDataFile.CalibDateTime = now;
                            }
                        }
                    }
                    else
                    {
                        // A calcBy outside 2 to 6 is an error that stops all remaining compounds.
                        result = IoModuleResult.E_FAIL;
                        result.LogError($"Unsupported calibration method: {calcBy}");
                    }

                    if (result.Failed())
                    {
                        break;
                    }

                    continue;
                }

                // The returned list holds this compound's peak objects from calibPeaks itself, so
                // the DeFlag change below writes through to the shared list. It is empty when the
                // file has MakeCalibCurve 0 or the curve slot reports IsEmpty.
                result = GetCalInfoRef(out pCalPeakList, -1, (short)(i + 1), calibCurves, calibPeaks,
                    calibDataFile);
                if (result.Failed())
                {
                    result.LogError($"Failed to get calibration info for compound ID: {i + 1}");
                    break;
                }

                // Blank level and its average raw area, set only when offset correction meets the
                // level named by OffsetCorrectLevel. A level of -1 means none was found; a real
                // level later marks that level's peaks as excluded.
                double blankOffsetAvAreaRaw = 0;
                short brankOffsetLevel = -1;
                int peakCount = pCalPeakList.Count;

                // makeNum counts accepted points and is the next free slot in dblArea, dblConc and
                // the replicate rows.
                makeNum = 0;
                for (short j = 0; j < quantParam.LevelMax; j++)
                {
                    int k;
                    // Takes the first peak whose LevelNo is j + 1; k == peakCount means level j +
                    // 1 has no peak and is skipped.
                    for (k = 0; k < peakCount; k++)
                    {
                        if (pCalPeakList[k].LevelNo == (short)(j + 1))
                        {
                            break;
                        }
                    }

                    if (k != peakCount)
                    {
                        // A negative concentration in the table excludes the level from both
                        // masks.
                        if (massCompoundTable.Conc[j] >= 0)
                        {
                            currentCalCurve.CalLevel |= (1L << j);

                            if (isOffsetCorrection)
                            {
                                // For calcBy 3, each replicate whose bit is set in PeakInfo is
                                // copied, packed to the front of row makeNum. For example,
                                // PeakInfo 0b101 copies replicates 0 and 2 into columns 0 and 1
                                // and leaves nCnt at 2. dblAreaIs receives AreaRaw and
                                // dblAreaTarget receives AreaIs.
                                if (3 == calcBy)
                                {
                                    nCnt[makeNum] = 0;

                                    ushort nCount = 1;
                                    for (int cnt = 0; cnt < 10; cnt++)
                                    {
                                        dblAreaIs[makeNum, cnt] = 0;
                                        dblAreaTarget[makeNum, cnt] = 0;
                                        if ((pCalPeakList[k].PeakInfo & nCount) != 0)
                                        {
                                            dblAreaIs[makeNum, nCnt[makeNum]] =
                                                pCalPeakList[k].AreaRaw[cnt];
                                            dblAreaTarget[makeNum, nCnt[makeNum]] =
                                                pCalPeakList[k].AreaIs[cnt];
                                            nCnt[makeNum]++;
                                        }

                                        nCount = (ushort)(nCount << 1);
                                    }
                                }

                                // The blank level of a target compound supplies the offset instead
                                // of a point: its AvAreaRaw, or for calcBy 3 the mean of the
                                // copied raw replicate areas (300 and 500 give 400). The continue
                                // leaves makeNum unchanged, so the next level overwrites this row,
                                // and CalPoint bit j stays clear.
                                if (massCompoundTable.IsTypeTargetKind(isMsType) &&
                                    quantParam.OffsetCorrectLevel == (j + 1))
                                {
                                    brankOffsetLevel = quantParam.OffsetCorrectLevel;
                                    blankOffsetAvAreaRaw = pCalPeakList[k].AvAreaRaw;
                                    if (3 == calcBy)
                                    {
                                        double brankOffsetAreaSum = 0;
                                        for (short anCntCount = 0; nCnt[makeNum] > anCntCount; anCntCount++)
                                        {
                                            brankOffsetAreaSum += dblAreaIs[makeNum, anCntCount];
                                        }

                                        if (0 < nCnt[makeNum])
                                        {
                                            blankOffsetAvAreaRaw = brankOffsetAreaSum / nCnt[makeNum];
                                        }
                                    }

                                    continue;
                                }
                                else if (1 == pCalPeakList[k].DeFlag)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Without offset correction a DeFlag of 1 still excludes a level.
                                // The exception is OffsetCorrectLevel, whose flag is reset to 0 on
                                // the shared peak so it is used as a normal point.
                                if (1 == pCalPeakList[k].DeFlag)
                                {
                                    if (quantParam.OffsetCorrectLevel == (j + 1))
                                    {
                                        pCalPeakList[k].DeFlag = 0;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }

                            // A negative average ratio never becomes a point. A ratio of exactly 0
                            // is accepted only when the level's concentration is 0 or less, so a
                            // zero response at a positive concentration is dropped.
                            if (0 <= pCalPeakList[k].AvAreaRatio)
                            {
                                if (0 != pCalPeakList[k].AvAreaRatio || 0 >= massCompoundTable.Conc[j])
                                {
                                    // With offset correction and a calcBy other than 3, the raw
                                    // average area is used so the blank can be subtracted below.
                                    // Otherwise the area ratio is used; for calcBy 3 with offset
                                    // correction that value is later replaced from the replicates.
                                    if (isOffsetCorrection && 3 != calcBy)
                                    {
                                        dblArea[makeNum] = pCalPeakList[k].AvAreaRaw;
                                    }
                                    else
                                    {
                                        dblArea[makeNum] = pCalPeakList[k].AvAreaRatio;
                                    }

                                    // Concentration comes from the peak when dilution factors are
                                    // applied to curve concentrations; otherwise it is the table
                                    // level times FactorK, e.g. 10 × 0.5 = 5.
                                    if (quantParam.UseDilfactor == QuantitationParam.USE_DILFACTOR_TO_CURVE_CONC)
                                    {
                                        dblConc[makeNum] = pCalPeakList[k].Conc;
                                    }
                                    else
                                    {
                                        dblConc[makeNum] = massCompoundTable.Conc[j] * massCompoundTable.FactorK;
                                    }

                                    // For calcBy 3 the concentration is divided by the IdNoIs
                                    // compound's level concentration times its FactorK, when that
                                    // 1-based ID is inside the table and its concentration is
                                    // positive; e.g. 5 / (2.5 × 1) = 2.
                                    if (3 == calcBy)
                                    {
                                        short idNoInternalStandard = (short)(massCompoundTable.IdNoIs - 1);
                                        if (idNoInternalStandard < compTableCount && idNoInternalStandard >= 0 &&
                                            comptbl[idNoInternalStandard].Conc[j] > 0)
                                        {
                                            dblConc[makeNum] /= (comptbl[idNoInternalStandard].Conc[j] *
                                                                 comptbl[idNoInternalStandard].FactorK);
                                        }
                                    }

                                    currentCalCurve.CalPoint |= (1L << j);
                                    makeNum++;
                                }
                            }
                        }
                    }
                }

                // Curves are fitted only for target compounds; Is, IsRef and Ref compounds get no
                // curve from this loop.
                if (massCompoundTable.IsTypeTargetKind(isMsType))
                {
                    if (isOffsetCorrection)
                    {
                        // Subtracts the blank from every accepted point. Without calcBy 3,
                        // AvAreaRaw 1500 and blank 300 give 1200. With calcBy 3, each point
                        // becomes the mean over its replicates of (raw - blank) / AreaIs, dividing
                        // only when AreaIs is non-zero: raw 1000 and 700, AreaIs 400 and 250,
                        // blank 200 give (2.0 + 2.0) / 2 = 2.0. Rows with no replicates keep the
                        // ratio set earlier, and with no blank level found the offset is 0.
                        for (int i2 = 0; makeNum > i2; i2++)
                        {
                            if (3 == calcBy)
                            {
                                double blankInternalStandard = 0;
                                for (int anCnt = 0; nCnt[i2] > anCnt; anCnt++)
                                {
                                    if (0 != dblAreaTarget[i2, anCnt])
                                    {
                                        blankInternalStandard += (dblAreaIs[i2, anCnt] -
                                                                  blankOffsetAvAreaRaw) /
                                                                 dblAreaTarget[i2, anCnt];
                                    }
                                    else
                                    {
                                        blankInternalStandard += (dblAreaIs[i2, anCnt] -
                                                                  blankOffsetAvAreaRaw);
                                    }
                                }

                                if (0 < nCnt[i2])
                                {
                                    dblArea[i2] = blankInternalStandard / nCnt[i2];
                                }
                            }
                            else
                            {
                                dblArea[i2] -= blankOffsetAvAreaRaw;
                            }
                        }
                    }

                    // Same fit, store and timestamp steps as the Function 7 to 9 path, but with
                    // makeNum points and the blank average stored as BlankOffset when offset
                    // correction is on.
                    if (2 <= calcBy && calcBy <= 6)
                    {
                        CalibCurve pCalCurveOrg = currentCalCurve.Clone();

                        try
                        {
                            if (2 != currentCalCurve.Function)
                            {
                                // dblWeighting is passed by ref; whatever it holds afterwards for
                                // point n is what the second pass below writes to that peak's
                                // ConcCalculated.
                                result = CreateCurveExec(massType, quantParam, massCompoundTable, dblArea, dblConc,
                                    makeNum,
                                    ref currentCalCurve, ref dblWeighting);
                            }
                            else
                            {
                                currentCalCurve.Rr1 = 0.0;
                                currentCalCurve.Rr2 = 0.0;
                                currentCalCurve.F0 = 0.0;
                                currentCalCurve.F1 = 0.0;
                                currentCalCurve.F2 = 0.0;
                                currentCalCurve.F3 = 0.0;
                            }

                            currentCalCurve.BlankOffset = isOffsetCorrection ? blankOffsetAvAreaRaw : 0;
                        }
                        catch (Exception exception)
                        {
                            IoModuleLogger.Error(exception, $"Failed to create calibration curve for ID: {i + 1}");
                            result = IoModuleResult.E_OUTOFMEMORY;
                        }

                        if (result.Succeeded())
                        {
                            if (!AddCalCurve((short)(i + 1), currentCalCurve, ref calibCurves))
                            {
                                result = IoModuleResult.E_FAIL;
                                result.LogError($"Failed to add calibration curve for ID: {i + 1}");
                            }

                            if (currentCalCurve.Compare(pCalCurveOrg))
                            {
                                calibDataFile.CalibDateTime = DateTime.Now;
                            }
                        }
                    }
                    else
                    {
                        result = IoModuleResult.E_FAIL;
                        result.LogError($"Unsupported calibration method: {calcBy}");
                    }

                    if (result.Failed())
                    {
                        break;
                    }

                    // Rewrites DeFlag on every peak in calibPeaks, across all compounds, not just
                    // this one. A peak gets 1 for a zero ratio at a positive table concentration
                    // (checked only when IdNo is within the table) or for the blank level, and 0
                    // otherwise. Null entries and peaks with IdNo or LevelNo of 0 or less keep
                    // their flag.
                    int calPeakCount = calibPeaks.Count;
                    CalibPeak calPeak = null;


                    for (int k = 0; k < calPeakCount; k++)
                    {
                        calPeak = calibPeaks[k];
                        if (calPeak != null && calPeak.IdNo > 0 && calPeak.LevelNo > 0)
                        {
                            if (0 == calPeak.AvAreaRatio && calPeak.IdNo <= compTableCount &&
                                0 < comptbl[calPeak.IdNo - 1].Conc[calPeak.LevelNo - 1])
                            {
                                calPeak.DeFlag = 1;
                            }
                            else if (calPeak.LevelNo == brankOffsetLevel)
                            {
                                calPeak.DeFlag = 1;
                            }
                            else
                            {
                                calPeak.DeFlag = 0;
                            }
                        }
                    }

                    // Second pass: makeNum restarts at 0 and the peaks are read back, so the
                    // DeFlag values just set decide which levels count.
                    makeNum = 0;

                    result = GetCalInfoRef(out pCalPeakList, -1, (short)(i + 1), calibCurves, calibPeaks,
                        calibDataFile);
                    if (result.Failed())
                    {
                        break;
                    }

                    // 成分数取得
                    peakCount = pCalPeakList.Count;

                    // A level is accepted here when its peak is present, its concentration is not
                    // negative, DeFlag is not 1, its ratio is not negative and it is not a zero
                    // ratio at a positive concentration. The nth level accepted reads
                    // dblWeighting[n].
                    for (short j = 0; j < quantParam.LevelMax; j++)
                    {
                        int k;
                        for (k = 0; k < peakCount; k++)
                        {
                            if (j + 1 == pCalPeakList[k].LevelNo)
                            {
                                break;
                            }
                        }

                        if (k != peakCount && massCompoundTable.Conc[j] >= 0 &&
                            1 != pCalPeakList[k].DeFlag && 0 <= pCalPeakList[k].AvAreaRatio)
                        {
                            if (0 == pCalPeakList[k].AvAreaRatio && 0 < massCompoundTable.Conc[j])
                            {
                                continue;
                            }

                            // For calcBy 3 the value is multiplied by the IdNoIs compound's level
                            // concentration times FactorK, the same factor dblConc was divided by,
                            // e.g. 2 × 2.5 = 5.
                            if (3 == calcBy)
                            {
                                short idNoInternalStandard = (short)(massCompoundTable.IdNoIs - 1);
                                if (idNoInternalStandard < compTableCount && idNoInternalStandard >= 0 &&
                                    comptbl[idNoInternalStandard].Conc[j] > 0)
                                {
                                    dblWeighting[makeNum] *= comptbl[idNoInternalStandard].Conc[j] *
                                                             comptbl[idNoInternalStandard].FactorK;
                                }
                            }

                            CalibPeak calPeakWork = null;
                            (CalibPeak calcPeak, short peakIndex) = GetCalPeakRef(pCalPeakList, (short)(i + 1),
                                (short)(j + 1));
                            calPeakWork = calcPeak;
                            if (calPeakWork != null)
                            {
                                if (quantParam.UseDilfactor == QuantitationParam.USE_DILFACTOR_TO_CURVE_CONC)
                                {
                                    calPeakWork.Conc = pCalPeakList[k].Conc;
                                }
                                else
                                {
                                    calPeakWork.Conc = (float)(massCompoundTable.Conc[j] *
                                                               massCompoundTable.FactorK);
                                }

                                calPeakWork.ConcCalculated = (float)dblWeighting[makeNum];
                            }

                            makeNum++;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     参照型 定量計算用ファイル情報取得メソッド
        /// </summary>
        /// <param name="calPeakList"></param>
        /// <param name="levelNo"></param>
        /// <param name="compId"></param>
        /// <param name="calibCurves"></param>
        /// <param name="calibPeaks"></param>
        /// <param name="calibDataFile"></param>
        /// <returns></returns>
        private static IoModuleResult GetCalInfoRef(out List<CalibPeak> calPeakList, short levelNo, short compId,
            IReadOnlyList<CalibCurve> calibCurves, IReadOnlyList<CalibPeak> calibPeaks, CalibDataFile calibDataFile)
        {
            // The out list is created first, so every return, including the error one, hands back
            // a non-null list.
            calPeakList = new List<CalibPeak>();

            // Accepted ranges are levelNo 1 to 64 or -1, and compId 1 and up or -1; anything else
            // returns E_INVALIDARG.
            if (levelNo > 64 ||
                (levelNo <= 0 && levelNo != -1) ||
                (compId <= 0 && compId != -1))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // A file with MakeCalibCurve 0 yields an empty list with S_OK.
            if (calibDataFile.MakeCalibCurve == 0)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            // Peaks are fetched unless the curve slot exists and IsEmpty returns true; an ID past
            // the end of calibCurves is still looked up.
            if (!(compId - 1 < calibCurves.Count &&
                  calibCurves[compId - 1].IsEmpty()))
            {
                result = GetCalPeakForIDRef(out calPeakList, compId, calibPeaks);
                result.IfFailedLogError($"Failed to get calibration peaks for compound ID: {compId}");
            }

            return result;
        }

        /// <summary>
        /// ID指定による検量線ピーク配列の参照戻し
        /// </summary>
        /// <param name="calPeakList"></param>
        /// <param name="compId"></param>
        /// <param name="calibPeaks"></param>
        /// <returns></returns>
        private static IoModuleResult GetCalPeakForIDRef(out List<CalibPeak> calPeakList, short compId,
            IReadOnlyList<CalibPeak> calibPeaks)
        {
            // Keeps calibPeaks order and adds the same objects rather than clones. A null list
            // gives an empty result, and the result is S_OK in every case.
            calPeakList = new List<CalibPeak>();
            IoModuleResult result = IoModuleResult.S_OK;
            if (calibPeaks != null)
            {
                for (int i = 0; i < calibPeaks.Count; i++)
                {
                    if (calibPeaks[i].IdNo == compId)
                    {
                        calPeakList.Add(calibPeaks[i]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     検量線配列一個追加メソッド
        /// </summary>
        /// <param name="compId"></param>
        /// <param name="calCurve"></param>
        /// <returns></returns>
        private static bool AddCalCurve(short compId, CalibCurve calCurve, ref List<CalibCurve> calibCurves)
        {
            // Only IDs 1 to 4000 are accepted; others return false without touching the list.
            if (compId <= 0 || compId > 4000)
            {
                return false;
            }

            // A clone is stored, with IdNo forced to compId.
            CalibCurve pCalCurve = calCurve.Clone();

            pCalCurve.IdNo = compId;
            // Replaces the slot at compId - 1 when it exists; otherwise appends, which puts the
            // curve at compId - 1 only when Count equals compId - 1. Example: Count 3 and compId 6
            // appends at index 3 with IdNo 6.
            if ((compId - 1 < calibCurves.Count))
            {
                calibCurves[compId - 1] = pCalCurve;
            }
            else
            {
                calibCurves.Add(pCalCurve);
            }

            return true;
        }

        /// <summary>
        ///     検量線情報を再構築する
        /// </summary>
        /// <param name="nCompTbl"></param>
        /// <param name="pQuantParam"></param>
        /// <param name="pComptbl"></param>
        /// <param name="pCalH"></param>
        /// <param name="pCalCurve"></param>
        /// <param name="nCalCurve"></param>
        /// <param name="ppCalPeak"></param>
        /// <param name="nCalPeak"></param>
        /// <returns></returns>
        private static IoModuleResult RestCalCurve(IReadOnlyList<MassCompoundTable> compTblList,
            QuantitationParam quantitationParam, CalibDataFile calibDataFile,
            ref List<CalibPeak> calibPeaks)
        {
            // A null compound table list returns S_OK without sorting or changing calibPeaks.
            if (compTblList == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            if (result.Succeeded())
            {
                // Sort peaks by compound ID and level number for proper indexing
                calibPeaks.Sort(new CalibPeakComparer());

                short compTableCount = (short)compTblList.Count;
                // i is the 1-based compound ID of entry i - 1.
                for (int i = 1; i <= compTableCount && result.Succeeded(); i++)
                {
                    // Pointer to the current compound table entry
                    MassCompoundTable massCompoundTable = compTblList[i - 1];
                    // StdId is a 1-based index into the same table; 0 or an ID past the end leaves
                    // the compound and its peaks unchanged. The copy changes the table entries
                    // themselves, so CreateCurve later sees the standard's function, weighting,
                    // coefficients, unit, concentrations, CalcBy, Additive and FactorK.
                    if (massCompoundTable.StdId > 0 && massCompoundTable.StdId <= compTblList.Count)
                    {
                        // Pointer to the standard compound table entry
                        MassCompoundTable standartCompTbl = compTblList[massCompoundTable.StdId - 1];
                        massCompoundTable.Function = standartCompTbl.Function;
                        massCompoundTable.WeightedRegression = standartCompTbl.WeightedRegression;
                        massCompoundTable.ZeroThrough = standartCompTbl.ZeroThrough;
                        massCompoundTable.F3 = standartCompTbl.F3;
                        massCompoundTable.F2 = standartCompTbl.F2;
                        massCompoundTable.F1 = standartCompTbl.F1;
                        massCompoundTable.F0 = standartCompTbl.F0;
                        massCompoundTable.Unit = standartCompTbl.Unit;

                        for (int m = 0; m < 64; m++)
                        {
                            massCompoundTable.Conc[m] = standartCompTbl.Conc[m];
                        }

                        massCompoundTable.CalcBy = standartCompTbl.CalcBy;
                        massCompoundTable.Additive = standartCompTbl.Additive;
                        massCompoundTable.FactorK = standartCompTbl.FactorK;

                        // 標準成分の検量線ピーク情報取得
                        List<CalibPeak> temporaryFeatureStruct = null;
                        if (result.Succeeded())
                        {
                            // The standard's peaks are fetched before this compound's are deleted.
                            // When StdId equals i, the fetched list still holds the removed
                            // objects, which are then cloned back in.
                            result = GetCalPeakForIDRef(out temporaryFeatureStruct, massCompoundTable.StdId,
                                calibPeaks);
                            result.IfFailedLogError(
                                $"Failed to get calibration peaks for standard ID: {massCompoundTable.StdId}");
                        }

                        // 検量線ピーク情報配列から指定IDのデータを削除する
                        if (result.Succeeded())
                        {
                            // Returns S_FALSE when the compound had no peaks; whether the next
                            // step runs then depends on Succeeded() accepting S_FALSE.
                            result = DeleteCalPeakForID((short)i, ref calibPeaks);
                            result.IfFailedLogError($"Failed to delete calibration peaks for compound ID: {i}");
                        }

                        if (result.Succeeded())
                        {
                            // 標準成分の検量線ピーク情報数だけ作成
                            for (int j = 0;
                                 j < temporaryFeatureStruct.Count && result.Succeeded();
                                 j++)
                            {
                                // Each copied peak is a clone relabelled with this compound's ID,
                                // keeping the standard's level.
                                CalibPeak currentLevelCalPeak = temporaryFeatureStruct[j].Clone();

                                currentLevelCalPeak.IdNo = (short)i;

                                short avCount = 0;
                                (IoModuleResult resultLevel, short avCountLevel) =
                                    GetAveTimes(calibDataFile, currentLevelCalPeak.LevelNo);
                                result = resultLevel;
                                avCount = avCountLevel;
                                result.IfFailedLogError(
                                    $"Failed to get average times for level: {currentLevelCalPeak.LevelNo}");

                                if (result.Succeeded())
                                {
                                    CalcAverageArea(currentLevelCalPeak, avCount,
                                        massCompoundTable, quantitationParam);
                                }

                                // The peak is added even when GetAveTimes failed, without the
                                // CalcAverageArea step; the failed result then ends both loops.
                                if (!AddCalPeak(ref calibPeaks, (short)i, currentLevelCalPeak.LevelNo,
                                    currentLevelCalPeak))
                                {
                                    result = IoModuleResult.E_OUTOFMEMORY;
                                    result.LogError(
                                        $"Failed to add calibration peak for compound ID: {i}, level: {currentLevelCalPeak.LevelNo}");
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     検量線情報を削除する
        /// </summary>
        /// <param name="nID"></param>
        /// <returns></returns>
        private static IoModuleResult DeleteCalPeakForID(short compId, ref List<CalibPeak> calibPeaks)
        {
            // S_FALSE stays when nothing matches or the list is null.
            IoModuleResult result = IoModuleResult.S_FALSE;
            if (calibPeaks != null)
            {
                // Walks backwards so RemoveAt does not shift entries not yet checked; every peak
                // with the ID is removed.
                for (int i = calibPeaks.Count - 1; i >= 0; i--)
                {
                    if (calibPeaks[i].IdNo == compId)
                    {
                        calibPeaks.RemoveAt(i);
                        result = IoModuleResult.S_OK;
                    }
                }
            }

            return result;
        }
    }
}
