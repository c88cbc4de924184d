/*
 * Computes per-compound quantitation values for mass spectrometry results and the relative
 * standard deviations of finished results. Area-percent style methods first need a denominator.
 * GetTotalArea sums area or height over target compounds. GetTotalConc sums absolute amounts from
 * GetAbsoluteConc and clears two error bits on each result it touches. QuantArea100 and
 * QuantArea100Correct then divide each compound's value by that total. GetPointData filters
 * calibration peaks into parallel concentration and response arrays, which
 * GetMultiLinearCoefficients sorts to pick one line segment; the range-check methods decide
 * whether an out-of-range test applies and set or clear the lower and upper flags, and
 * CalculateRSDAll runs the standard pass before the control pass.
 */
namespace Calvetix.LabSolutions.IO.Processing
{
    using Calvetix.LabSolutions.IO.FileProperty;
    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Generic.Param;
    using Calvetix.LabSolutions.IO.Generic.Param.MS;
    using Calvetix.LabSolutions.IO.MassDataProc;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static Calvetix.LabSolutions.IO.Generic.Tool;

    public static partial class CalibrationMs
    {
        #region 関数

        #region 関数群(定量結果算出)

        #region 定量結果算出

        /// <summary>
        /// Area%補正のため各サンプル種別の成分ごとの定量結果算出を行います。
        /// </summary>
        /// <param name="id">更新対象の化合物ID番号</param>
        /// <param name="compounds">目的化合物テーブル情報</param>
        /// <param name="calPeakData">定量ピークの演算結果</param>
        /// <param name="massType">質量分析タイプ</param>
        /// <param name="sampleInfo">サンプル情報</param>
        /// <param name="quantParam">定量計算パラメータ</param>
        /// <param name="total">補正した面積合計</param>
        /// <param name="currentQMethod">標準試料の計算値の格納先</param>
        /// <param name="calPeakList">定量ピーク格納リスト</param>
        /// <param name="calCurve">検量線情報</param>
        /// <param name="compResult">成分定量結果情報</param>
        /// <param name="groupResult">グループ定量結果情報</param>
        private static void QuantArea100Correct(
            short id,
            IReadOnlyList<MassCompoundTable> compounds,
            ref MassDataProcObject.CalPeakData calPeakData,
            MassType massType,
            SampleInfoObject sampleInfo,
            QuantitationParam quantParam,
            double total,
            short currentQMethod,
            List<CalibPeak> calPeakList,
            CalibCurve calCurve,
            ref MassCompoundResults compResult,
            ref MassGroupResults groupResult)
        {
            #region 変数

            // GetAbsoluteConc receives these local copies, and calPeakData is passed to it by
            // value. The caller's calPeakData is written only at the end, through the ref
            // parameter.
            short id_ = id;
            double absolute;
            MassDataProcObject.CalPeakData calPeakData_ = calPeakData;
            SampleInfoObject sampleInfo_ = sampleInfo;
            QuantitationParam quantParam_ = quantParam;
            MassType massType_ = massType;
            short currentQMethod_ = currentQMethod;

            #endregion 変数

            // 絶対量算出
            GetAbsoluteConc(
                id_,
                compounds,
                calPeakData_,
                out absolute,
                massType_,
                sampleInfo_,
                quantParam_,
                1.0,
                currentQMethod_,
                calPeakList,
                calCurve,
                ref compResult,
                ref groupResult);

            // GetAbsoluteConc runs with a factor of 1.0 even when total is not positive, so its
            // ref results are passed on regardless. A non-positive total leaves conc as the caller
            // had it. Otherwise conc is the plain ratio, e.g. absolute 2.5 with total 10.0 gives
            // 0.25, with no scaling by 100.
            if (total > 0.0)
            {
                //絶対量に基づいて、合計が100となる濃度値を計算
                calPeakData.conc = absolute / total;
            }
        }

        /// <summary>
        /// Area%のための各サンプル種別の成分ごとの定量結果算出を行います。
        /// </summary>
        /// <param name="calPeakData">定量ピークの演算結果</param>
        /// <param name="compTbl">定量成分情報</param>
        /// <param name="total">面積合計</param>
        private static void QuantArea100(
            ref MassDataProcObject.CalPeakData calPeakData,
            MassCompoundTable compTbl,
            double total)
        {
            double area = 0.0;

            // CalcBy 1 picks peak area as the measure and any other value picks peak height, the
            // same choice GetTotalArea makes when it builds total.
            if (compTbl.CalcBy == 1)
            {
                area = calPeakData.area;
            }
            else
            {
                area = calPeakData.hight;
            }

            // Percent of the total: area 30 with total 120 gives 25. A zero or negative total
            // leaves conc untouched, which also avoids dividing by zero.
            if (total > 0.0)
            {
                //絶対量に基づいて、合計が100となる濃度値を計算
                calPeakData.conc = area / total * 100.0;
            }
        }

        /// <summary>
        /// 内標準法による標準添加法のための各サンプル種別の成分ごとの定量結果算出を行います。
        /// </summary>
        /// <param name="calPeakData">定量ピークの演算結果</param>
        /// <param name="calCurve">検量線情報</param>
        private static void QuantStdAddition(
            ref MassDataProcObject.CalPeakData calPeakData,
            CalibCurve calCurve)
        {
            // 検量線が１次式で傾きが０でない場合
            if (calCurve.Function == 1 && calCurve.F1 != 0.0)
            {
                // conc becomes intercept over slope, e.g. F0 4.0 and F1 2.0 give 2.0. Any other
                // curve leaves conc as it was.
                calPeakData.conc = calCurve.F0 / calCurve.F1;
            }
        }

        /// <summary>
        /// 成分濃度の合計値を取得します。
        /// </summary>
        /// <param name="compounds">定量成分情報</param>
        /// <param name="peakTblAry">定量ピーク格納リスト</param>
        /// <param name="massType">質量分析タイプ</param>
        /// <param name="sampleInfo">サンプル情報</param>
        /// <param name="quantParam">定量計算パラメータ</param>
        /// <param name="currentQMethod">現在の定量方法番号</param>
        /// <param name="calibPeaks">検量線用ピーク情報</param>
        /// <param name="calibCurves">検量線情報</param>
        /// <param name="compoundResults">成分定量結果情報</param>
        /// <param name="groupResults">グループ定量結果情報</param>
        /// <returns>成分濃度の合計値</returns>
        private static double GetTotalConc(
            IReadOnlyList<MassCompoundTable> compounds,
            MassDataProcObject.CalPeakData[] peakTblAry,
            MassType massType,
            SampleInfoObject sampleInfo,
            QuantitationParam quantParam,
            short currentQMethod,
            Dictionary<short, List<CalibPeak>> calibPeaks,
            Dictionary<short, CalibCurve> calibCurves,
            ref IReadOnlyDictionary<short, MassCompoundResults> compoundResults,
            ref IReadOnlyDictionary<short, MassGroupResults> groupResults)
        {
            #region 変数

            // Running sum of absolute amounts. It stays 0.0 when no compound qualifies, which
            // QuantArea100Correct treats as no total and so leaves conc unchanged.
            var retVal = 0.0;
            var isGCMS = massType == Calvetix.LabSolutions.IO.Generic.MassType.GCMS;
            // The count comes from compounds, so peakTblAry must hold at least as many entries;
            // index i in both refers to the same compound.
            short compCount = (short)(compounds.Count);
            short idNoPeakTbl;
            double absolute;
            List<CalibPeak> calPeakList;
            CalibCurve calCurve;
            MassCompoundTable compTbl;
            MassDataProcObject.CalPeakData calPeakData;
            MassCompoundResults compResult;
            MassGroupResults groupResult;

            #endregion 変数

            for (short i = 0; i < compCount; i++)
            {
                compTbl = compounds[i];
                // The dictionaries are keyed by 1-based compound ID, so index 0 maps to ID 1.
                idNoPeakTbl = (short)(i + 1);
                calPeakData = peakTblAry[i];

                // 絶対量
                if (compTbl.IsTypeTargetKind(isGCMS) && !((compTbl.CalcBy == 1 && calPeakData.area <= 0.0) || (compTbl.CalcBy != 1 && calPeakData.hight <= 0.0)))
                {
                    // Reached only for target-kind compounds whose chosen measure (area when
                    // CalcBy is 1, else height) is positive. A missing dictionary entry yields
                    // null, and a null compoundResults or groupResults dictionary also yields null
                    // through the conditional access.
                    calPeakList = calibPeaks.GetValueOrDefault(idNoPeakTbl, null);
                    calCurve = calibCurves.GetValueOrDefault(idNoPeakTbl, null);
                    compResult = compoundResults?.GetValueOrDefault(idNoPeakTbl, null);
                    groupResult = groupResults?.GetValueOrDefault(idNoPeakTbl, null);

                    // 絶対量算出
                    GetAbsoluteConc(
                        idNoPeakTbl,
                        compounds,
                        calPeakData,
                        out absolute,
                        massType,
                        sampleInfo,
                        quantParam,
                        1.0,
                        currentQMethod,
                        calPeakList,
                        calCurve,
                        ref compResult,
                        ref groupResult);

                    // Every qualifying compound adds its amount; the factor 1.0 passed above means
                    // no extra scaling.
                    retVal += absolute;

                    // 384 is 128 + 256, so masking with its complement clears exactly those two
                    // bits and keeps all others. Results left null are skipped.
                    if (compResult != null)
                    {
                        // エラーフラグのクリア
                        compResult.QuError = (short)(compResult.QuError & ~384);
                    }
                    if (groupResult != null)
                    {
                        // エラーフラグのクリア
                        groupResult.GroupError = (short)(groupResult.GroupError & ~384);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// 成分面積の合計値を取得します。
        /// </summary>
        /// <param name="compounds">定量成分情報</param>
        /// <param name="peakTblAry">定量ピーク格納リスト</param>
        /// <param name="massType">質量分析タイプ</param>
        /// <returns>成分面積の合計値</returns>
        private static double GetTotalArea(
            IReadOnlyList<MassCompoundTable> compounds,
            MassDataProcObject.CalPeakData[] peakTblAry,
            MassType massType)
        {
            // Unlike GetTotalConc, no positivity filter applies here: a target compound with zero
            // or negative area or height still adds its value to the total.
            double retVal = 0.0;
            short compCount = (short)(compounds.Count);
            var isGCMS = massType == Calvetix.LabSolutions.IO.Generic.MassType.GCMS;

            for (short i = 0; i < compCount; i++)
            {
                MassCompoundTable compTbl = compounds[i];

                // 絶対量
                if (compTbl.IsTypeTargetKind(isGCMS))
                {
                    // The same CalcBy rule as QuantArea100 chooses area or height, so each
                    // numerator there is one of the terms summed here.
                    if (compTbl.CalcBy == 1)
                    {
                        retVal += peakTblAry[i].area;
                    }
                    else
                    {
                        retVal += peakTblAry[i].hight;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// 折れ線検量線の傾きと切片を算出します。
        /// </summary>
        /// <param name="compId">対象成分ID</param>
        /// <param name="compounds">対象成分定量情報</param>
        /// <param name="target">既知量</param>
        /// <param name="f1">算出された傾き</param>
        /// <param name="f0">算出された切片</param>
        /// <param name="currentQMethod">現在の定量方法番号</param>
        /// <param name="calPeakList">定量ピーク格納リスト</param>
        /// <param name="calCurve">検量線情報</param>
        /// <param name="quantParam">定量計算パラメータ</param>
        private static void GetMultiLinearCoefficients(
            short compId,
            IReadOnlyList<MassCompoundTable> compounds,
            double target,
            out double f1,
            out double f0,
            short currentQMethod,
            List<CalibPeak> calPeakList,
            CalibCurve calCurve,
            QuantitationParam quantParam)
        {
            // Both outputs start at zero, so every early return, such as when no usable points
            // exist, leaves a zero slope and intercept.
            f1 = 0.0;
            f0 = 0.0;
            // GetPointData fills one slot per accepted peak, so the accepted count has to stay
            // within 64.
            double[] arrayY = new double[64];
            double[] arrayX = new double[64];
            short i = 0;

            // arrayY receives the responses (area ratios) and arrayX the concentrations, since
            // they are passed as GetPointData's stdArea and stdConc.
            int number = GetPointData(compId, compounds, arrayY, arrayX, currentQMethod, quantParam, calPeakList, calCurve);

            if (number == 0)
            {
                return;
            }

            // ソートのため
            for (int i1 = 1; i1 < number; ++i1)
            {
                // Insertion sort by concentration ascending, swapping each Y along with its X so
                // that pairs stay together; e.g. X {4,1,2} becomes {1,2,4}.
                for (int j = i1; j > 0 && arrayX[j] < arrayX[j - 1]; --j)
                {
                    Swap(ref arrayX[j], ref arrayX[j - 1]);
                    Swap(ref arrayY[j], ref arrayY[j - 1]);
                }
            }

            // i < numberのとき
            for (i = 0; i < number; i++)
            {
                // Finds the first point whose response reaches target; if none does, the loop ends
                // with i equal to number. The search assumes responses rise with concentration
                // once sorted.
                if (target <= arrayY[i])
                {
                    break;
                }
            }

            // Target at or below the first response, or only one point. With several points and
            // ZeroThrough 1, the line through the first two points is used (i is 0 here).
            // Otherwise the line runs from the origin through the first point, with f0 kept at 0.
            if (i == 0 || number == 1)
            {
                var compTbl = compounds[compId - 1];

                if (number > 1 && compTbl.ZeroThrough == 1)
                {
                    f1 = (arrayY[i + 1] - arrayY[i]) / (arrayX[i + 1] - arrayX[i]);
                    f0 = arrayY[i] - (f1 * arrayX[i]);
                    return;
                }
                else if (arrayX[0] != 0.0)
                {
                    // Slope of the origin line, e.g. first point (2, 8) gives f1 4. When the first
                    // concentration is zero, neither branch applies and both outputs stay 0.
                    f1 = arrayY[0] / arrayX[0];
                    return;
                }
            }
            else
            {
                // Target above every response: i is clamped to the last segment, so the line is
                // extrapolated from the last two points.
                if (i == number)
                {
                    i = (short)(number - 1);
                }

                // Segment between points i-1 and i. Example: points (1,10), (2,30), (4,50) with
                // target 35 give i 2, f1 (50-30)/(4-2) = 10 and f0 50 - 10*4 = 10.
                if (arrayX[i] - arrayX[i - 1] != 0.0)
                {
                    f1 = (arrayY[i] - arrayY[i - 1]) / (arrayX[i] - arrayX[i - 1]);
                    f0 = arrayY[i] - (f1 * arrayX[i]);
                    return;
                }
                else
                {
                    // Two points share a concentration: a flat line at point i's response avoids
                    // dividing by zero.
                    f1 = 0.0;
                    f0 = arrayY[i];
                }
            }
        }

        /// <summary>
        /// 検量線の点データ(標準試料の面積値と濃度値)を取得します。
        /// </summary>
        /// <param name="compId">対象成分ID</param>
        /// <param name="compounds">対象成分定量情報</param>
        /// <param name="stdArea">標準試料の面積値</param>
        /// <param name="stdConc">標準試料の濃度値</param>
        /// <param name="currentQMethod">現在の定量方法番号</param>
        /// <param name="quantParam">定量計算パラメータ</param>
        /// <param name="calPeakList">定量ピーク格納リスト</param>
        /// <param name="calCurve">検量線情報</param>
        /// <returns>標準試料の面積値の配列の要素数</returns>
        private static int GetPointData(
            short compId,
            IReadOnlyList<MassCompoundTable> compounds,
            double[] stdArea,
            double[] stdConc,
            short currentQMethod,
            QuantitationParam quantParam,
            List<CalibPeak> calPeakList,
            CalibCurve calCurve)
        {
            // retVal is both the count of accepted points and the next write slot in stdArea and
            // stdConc, so the caller must size both arrays for it.
            int retVal = 0;
            // compId is 1-based and must lie within compounds.
            MassCompoundTable compTbl = compounds[compId - 1];
            var offsetCorrection = IsOffsetCorrection(quantParam);

            // A null list is replaced with an empty one, so the method then returns 0 and the
            // caller sees no points.
            if (null == calPeakList)
            {
                calPeakList = new List<CalibPeak>();
            }

            for (int i = 0; i < calPeakList.Count; i++)
            {
                if (calPeakList[i].IdNo != compId)
                {
                    continue;
                }
                // Level numbers are 1-based. Levels past the Conc length skip this check,
                // and the next two Conc reads still index LevelNo - 1.
                if (calPeakList[i].LevelNo <= compTbl.Conc.Length && compTbl.Conc[calPeakList[i].LevelNo - 1] < 0.0f)
                {
                    continue;
                }
                if (1 == calPeakList[i].DeFlag)
                {
                    continue;
                }
                if (calPeakList[i].AvAreaRatio < 0.0)
                {
                    continue;
                }
                // A zero response at a positive concentration is dropped. A zero response at zero
                // concentration is kept as a blank point.
                if ((calPeakList[i].AvAreaRatio == 0.0) && (compTbl.Conc[calPeakList[i].LevelNo - 1] > 0.0f))
                {
                    continue;
                }

                // 全サンプルの平均面積
                stdArea[retVal] = calPeakList[i].AvAreaRatio;
                // Under offset correction, calCurve must be non-null because BlankOffset is read
                // from it; e.g. ratio 1.2 with offset 0.2 gives 1.0.
                if (offsetCorrection)
                {
                    stdArea[retVal] -= calCurve.BlankOffset;
                }
                // The concentration is the level's defined amount scaled by the compound's
                // FactorK, e.g. Conc 5 with FactorK 2 gives 10.
                stdConc[retVal] = compTbl.Conc[calPeakList[i].LevelNo - 1] * compTbl.FactorK;

                if (currentQMethod == CalcQMethodTypes.Internal)
                {
                    // IdNoIs is the 1-based ID of the internal standard. An index outside
                    // compounds yields null, and the concentration then stays unscaled.
                    MassCompoundTable compTblIs = compounds.ElementAtOrDefault(compTbl.IdNoIs - 1, null);

                    // Dividing by the internal standard's scaled amount turns the concentration
                    // into a ratio, e.g. 10 over IS Conc 4 with FactorK 0.5 gives 5. An IS with a
                    // zero or negative amount at this level leaves it unscaled.
                    if (null != compTblIs && compTblIs.Conc[calPeakList[i].LevelNo - 1] > 0.0)
                    {
                        stdConc[retVal] /= compTblIs.Conc[calPeakList[i].LevelNo - 1] * compTblIs.FactorK;
                    }
                    if (offsetCorrection)
                    {
                        // With offset correction under the internal method, the response is
                        // rebuilt from replicate raw areas instead of AvAreaRatio, so the offset
                        // subtraction made above is discarded.
                        stdArea[retVal] = 0.0;
                        double wk_sum = 0.0;
                        short slopeSum = 0;
                        short flag = 1;

                        // PeakInfo is a bit mask over up to 10 replicates, and flag tests bit j.
                        // E.g. PeakInfo 5 (binary 101) counts replicates 0 and 2, so slopeSum
                        // becomes 2.
                        for (short j = 0; 10 > j; j++)
                        {
                            if (0 != (calPeakList[i].PeakInfo & flag))
                            {
                                // Each used replicate contributes its offset-corrected raw area
                                // divided by its internal standard area. A zero IS area adds the
                                // corrected raw area undivided.
                                if (0.0 != calPeakList[i].AreaIs[j])
                                {
                                    wk_sum += (calPeakList[i].AreaRaw[j] - calCurve.BlankOffset) / calPeakList[i].AreaIs[j];
                                }
                                else
                                {
                                    wk_sum += calPeakList[i].AreaRaw[j] - calCurve.BlankOffset;
                                }
                                slopeSum++;
                            }
                            flag <<= 1;
                        }

                        // With no replicate bits set, the response stays 0.0 and the point is
                        // still counted.
                        if (0 < slopeSum)
                        {
                            stdArea[retVal] = wk_sum / slopeSum;
                        }
                    }
                }
                // Incremented only for accepted peaks, so both arrays stay packed with no gaps.
                retVal++;
            }

            return retVal;
        }

        /// <summary>
        /// 指定グループにおける最小濃度値、最大濃度値を取得し、検量線範囲の外にあるかどうかを判定します。
        /// </summary>
        /// <param name="groupNumber">グループ番号</param>
        /// <param name="workConc">対象の成分に対するディビジョンの濃度値</param>
        /// <param name="concFormat">濃度値の表示形式</param>
        /// <param name="groupCalibPeaks">グループ検量線情報</param>
        /// <param name="errorInfo">エラー情報</param>
        private static void MSDtGetCmpdMinMaxConcGroup(
            short groupNumber,
            double workConc,
            string concFormat,
            List<CalibPeak> groupCalibPeaks,
            ref short errorInfo)
        {
            #region 変数

            double min = 0.0;
            double max = 0.0;
            short cnt = 0;
            CalibPeak calibPeakData;

            #endregion 変数

            // min and max start at opposite extremes so the first non-deleted point sets both.
            min = Double.MaxValue;
            max = Double.MinValue;

            foreach (CalibPeak pos in groupCalibPeaks)
            {
                calibPeakData = pos;

                // Only peaks with DeFlag 0 define the range; e.g. concentrations 2, 5 and 10 give
                // min 2 and max 10.
                if (calibPeakData.DeFlag == 0)
                {
                    if (calibPeakData.Conc < min)
                    {
                        min = calibPeakData.Conc;
                    }

                    if (calibPeakData.Conc > max)
                    {
                        max = calibPeakData.Conc;
                    }

                    cnt++;
                }
            }

            // No usable points: the range spans all doubles, so no out-of-range flag can be set.
            // One point: the lower bound drops to 0, giving the range 0 to that concentration.
            if (cnt == 0)
            {
                min = Double.MinValue;
                max = Double.MaxValue;
            }
            else if (cnt == 1)
            {
                min = 0.0;
            }
            // 検量線範囲外エラーフラグのクリア
            errorInfo = (short)(errorInfo & ~((int)(QuErrorKind.MassCompoundResults.CalibRangeUpper | QuErrorKind.MassCompoundResults.CalibRangeLower)));
            // Comparisons are strict, so a value equal to min or max counts as in range. With min
            // 2 and max 10, workConc 12 sets only the upper flag and 1.5 sets only the lower flag.
            if (workConc < min)
            {
                errorInfo = (short)(errorInfo | (short)QuErrorKind.MassCompoundResults.CalibRangeLower); // ERR_LOWER
            }

            if (workConc > max)
            {
                errorInfo = (short)(errorInfo | (short)QuErrorKind.MassCompoundResults.CalibRangeUpper); // ERR_UPPER
            }
        }

        /// <summary>
        /// 検量線範囲外判定が可能かを判定します。
        /// </summary>
        /// <param name="sampleInfo">サンプル情報</param>
        /// <param name="quantParam">定量計算パラメータ</param>
        /// <param name="currentQMethod">現在の定量方法番号</param>
        /// <param name="massType">質量分析種別</param>
        /// <param name="calCurve">検量線情報</param>
        /// <returns>判定可能の場合: true, 判定不可の場合: false</returns>
        private static bool MSDtCheckRangeOver(
            SampleInfoObject sampleInfo,
            QuantitationParam quantParam,
            short currentQMethod,
            MassType massType,
            CalibCurve calCurve)
        {
            if (null == calCurve)
            {
                return false;
            }

            if (null == sampleInfo || null == quantParam)
            {
                return false;
            }

            // Here the method number comes from currentQMethod, while the group variant reads
            // quantParam.Method. quantParam is otherwise only null-checked.
            short Qmethod = currentQMethod;

            if (SampleTypeKind.Standard == sampleInfo.SampleTypeID ||
                1 == Qmethod ||
                2 == Qmethod ||
                5 == Qmethod)
            {
                return false;
            }

            // GCMS data with a zero CalFlag is excluded, but the same CalFlag value does not
            // exclude other mass types.
            if (7 == calCurve.Function ||
                8 == calCurve.Function ||
                9 == calCurve.Function ||
                (massType == Generic.MassType.GCMS && calCurve.CalFlag == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 検量線範囲外判定が可能かを判定します。
        /// </summary>
        /// <param name="sampleInfo">サンプル情報</param>
        /// <param name="quantParam">定量計算パラメータ</param>
        /// <param name="massType">質量分析種別</param>
        /// <param name="groupId">選択されたグループ番号</param>
        /// <param name="groupCalibCurves">グループ検量線情報</param>
        /// <returns>判定可能の場合: true, 判定不可の場合: false</returns>
        private static bool MSDtCheckRangeOverGroup(
            SampleInfoObject sampleInfo,
            QuantitationParam quantParam,
            MassType massType,
            short groupId,
            ref Dictionary<short, CalibCurve> groupCalibCurves)
        {
            #region 変数

            // Curves are looked up by group number, and a missing group gives null, so the method
            // returns false. The dictionary is passed by ref but is only read.
            CalibCurve calCurve = groupCalibCurves.GetValueOrDefault(groupId, null);

            #endregion 変数

            if (null == calCurve)
            {
                return false;
            }

            if (null == sampleInfo || null == quantParam)
            {
                return false;
            }

            // The method number comes from quantParam.Method rather than from a separate
            // current-method argument; the exclusion lists match MSDtCheckRangeOver.
            short Qmethod = quantParam.Method;

            if (SampleTypeKind.Standard == sampleInfo.SampleTypeID ||
                1 == Qmethod ||
                2 == Qmethod ||
                5 == Qmethod)
            {
                return false;
            }

            if (7 == calCurve.Function ||
                8 == calCurve.Function ||
                9 == calCurve.Function ||
                (massType == Generic.MassType.GCMS && calCurve.CalFlag == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定成分における最小濃度値、最大濃度値を取得し、検量線範囲の外にあるかどうかを判定します。
        /// </summary>
        /// <param name="compId">対象の成分ID</param>
        /// <param name="workConc">対象の成分に対するディビジョンの濃度値</param>
        /// <param name="calibPeaks">検量線用ピーク情報</param>
        /// <param name="quError">検量線エラー情報</param>
        private static void MSDtGetCmpdMinMaxConc(
            short compId,
            double workConc,
            Dictionary<short, List<CalibPeak>> calibPeaks,
            ref short quError)
        {
            #region 変数

            double min;
            double max;
            short cnt = 0;
            CalibPeak calibPeakData;

            #endregion 変数

            min = Double.MaxValue;
            max = Double.MinValue;

            // A missing compound ID leaves calibList null, so the loop runs zero times and cnt
            // stays 0. After the flags are cleared, neither is set again.
            calibPeaks.TryGetValue(compId, out var calibList);

            for (short i = 0; calibList != null && i < calibList.Count; i++)
            {
                calibPeakData = calibList[i];

                // Entries are also matched on IdNo, so a list stored under compId contributes only
                // this compound's peaks.
                if (calibPeakData.IdNo == compId && calibPeakData.DeFlag == 0)
                {
                    if (calibPeakData.Conc < min)
                    {
                        min = calibPeakData.Conc;
                    }

                    if (calibPeakData.Conc > max)
                    {
                        max = calibPeakData.Conc;
                    }

                    cnt++;
                }
            }

            // The bounds follow the same rules as the group version: no points means no limit, and
            // one point means the range from 0 to that concentration.
            if (cnt == 0)
            {
                min = Double.MinValue;
                max = Double.MaxValue;
            }
            else if (cnt == 1)
            {
                min = 0.0;
            }

            // 検量線範囲外エラーフラグのクリア
            quError = (short)(quError & ~((int)(QuErrorKind.MassCompoundResults.CalibRangeUpper | QuErrorKind.MassCompoundResults.CalibRangeLower)));
            if (workConc < min)
            {
                quError = (short)(quError | (short)QuErrorKind.MassCompoundResults.CalibRangeLower); // ERR_LOWER
            }

            if (workConc > max)
            {
                quError = (short)(quError | (short)QuErrorKind.MassCompoundResults.CalibRangeUpper); // ERR_UPPER
            }
        }

        #endregion 定量結果算出

        #region RSD 算出

        /// <summary>
        /// 再計算後の全ての定量結果に RSD 算出を行います。
        /// </summary>
        /// <param name="samples">サンプルのリスト</param>
        /// <param name="calibPeakDict">検量線用ピーク情報のリスト</param>
        /// <returns>処理結果</returns>
        public static IoModuleResult CalculateRSDAll(
            this IEnumerable<ConcentrationCalculationSampleMs> samples,
            IReadOnlyDictionary<(short, short), CalibPeak> calibPeakDict)
        {
            // Flattens every sample's compound results into tuples carrying the sample type, level
            // and AveTime, so one list holds results from all samples. ToList makes it a single
            // snapshot shared by the clearing, standard and control passes, so the query is not
            // re-run each time.
            var compoundResults = samples
                .SelectMany(s => s.CompoundResults.Values
                    .Select(cr => (s.SampleInfo.SampleTypeID, s.SampleInfo.Level,s.AveTime, cr)))
                .ToList();
            return CalculateRSDAll(calibPeakDict, compoundResults);
        }

        /// <summary>
        /// 再計算後の全ての定量結果に RSD 算出を行います。
        /// </summary>
        /// <param name="calibPointInfoDic">検量線用ピーク情報のリスト</param>
        /// <param name="compoundResults">定量結果のリスト</param>
        /// <returns>処理結果</returns>
        private static IoModuleResult CalculateRSDAll(
            IReadOnlyDictionary<(short, short), CalibPeak> calibPointInfoDic,
            IEnumerable<(SampleTypeKind SampleTypeID, short Level, short AveTime, MassCompoundResults CompoundResult)> compoundResults)
        {
            // RSD の計算前の RSD プロパティに 0 を設定
            foreach (var compoundResult in compoundResults.Select(x => x.CompoundResult))
            {
                // Every result is reset before any RSD is written, so results that neither pass
                // assigns keep the cleared values.
                compoundResult.ClearRSD();
            }


            // 標準試料のカテゴリの RSD 算出
            var rsdCalculateResult = CalculateRSDStandard(calibPointInfoDic, compoundResults);
            // A failure is logged and returned before the control pass runs, so control results
            // then keep their cleared RSD values.
            rsdCalculateResult
                .IfFailedLogError(
                    $"Failed to calculate RSD for standard samples.");
            if (rsdCalculateResult.Failed())
                return rsdCalculateResult;

            // 管理試料の種別の RSD 算出
            rsdCalculateResult = CalculateRSDControl(compoundResults);
            rsdCalculateResult
                .IfFailedLogError(
                    $"Failed to calculate RSD for control samples.");
            // When both passes succeed, the caller receives the control pass's result.
            if (rsdCalculateResult.Failed())
                return rsdCalculateResult;

            return rsdCalculateResult;
        }


        /// <summary>
        /// 管理用試料における RSD を算出
        /// </summary>
        /// <param name="compoundResults">サンプル情報のリスト</param>
        /// <returns>処理結果</returns>
        private static IoModuleResult CalculateRSDControl(IEnumerable<(SampleTypeKind SampleTypeID, short Level, short AveTime, MassCompoundResults CompoundResult)> compoundResults)
        {
            // Stays S_OK, because nothing below changes it.
            var result = IoModuleResult.S_OK;

            // Only control-kind results are grouped. The key is sample type, level, compound ID
            // and whether PeakTblNo is positive, so replicates of one compound at one level form a
            // group and results with and without a peak-table number never mix.
            foreach (var sampleType in compoundResults
                .Where(x => x.SampleTypeID.IsControlKind())
                .GroupBy(x => ( x.SampleTypeID, x.Level, x.CompoundResult.IdNo, x.CompoundResult.PeakTblNo > 0 ), x => x.CompoundResult))
            {
                // Item4 is the PeakTblNo > 0 part of the key. Groups where it is false get 0.0 for
                // both RSDs without any calculation.
                var isStandardOrZeroStandard = sampleType.Key.Item4;
                var concValueRsd = isStandardOrZeroStandard
                    ? CalcRelativeStandardDeviationWithNull(sampleType.Select(x => x.Conc))
                    : 0.0; // ピーク表番号が無ければ RSD は０
                var aheaValueRsd = isStandardOrZeroStandard
                    ? CalcRelativeStandardDeviationWithNull(sampleType.Select(x => x.Area))
                    : 0.0; // ピーク表番号が無ければ RSD は０
                foreach (var compoundResult in sampleType)
                {
                    // A null RSD from the helper is stored as 0, so every result in the group ends
                    // with a number, and all members share the same two values.
                    compoundResult.RSDConc = concValueRsd ?? 0;
                    compoundResult.RSDArea = aheaValueRsd ?? 0;
                }
            }

            return result;
        }
        #endregion 

        #endregion 関数群(定量結果算出)

        #endregion 関数
    }
}
