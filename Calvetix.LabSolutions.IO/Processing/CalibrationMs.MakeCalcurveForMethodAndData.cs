/*
 * Builds mass-spectrometry calibration curves from standard samples and gathers the calibration
 * points and peaks into one output object. MakeCalibrationCurve clones the compound and group
 * tables, fills in their defaults, keeps only samples whose level lies in 1..LevelMax, and calls
 * MakeCalcurveForMethod, which runs the compound pass (MakeCalcurveForData) and then the group
 * pass. In the compound pass, file names are first registered per level; then SetPeakData fills
 * one CalibPeak per compound and level for each sample, and CalcAverageArea averages it, before
 * CreateCurve receives the peaks. Afterwards internal-standard curves are cleared, some GCMS curve
 * functions are remapped, and calibration points are collected per compound and per group.
 * CalculateRSDStandard separately writes relative standard deviations of concentration and area
 * into standard-sample results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using static Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// クラス：CalibrationMs
    /// 概　要：検量線作成
    /// </summary>
    public static partial class CalibrationMs
    {
        /// <summary>
        /// Only Standard results are used, grouped by (type, analysis time, compound IdNo,
        /// identified), where identified means PeakTblNo &gt; 0. Every result in an identified
        /// group gets the RSD of Conc and of Area across that group, with a null RSD stored as 0.
        /// Every result in an unidentified group gets 0 for both. The code shown returns S_OK on
        /// every path.
        /// </summary>
        private static IoModuleResult CalculateRSDStandard(IReadOnlyDictionary<(short FileTimesNo, short GroupNo), CalibPeak> calibPeakDict, IEnumerable<(SampleTypeKind type, short time, short id, MassCompoundResults result)> compoundResults)
        {
            // 标准试样必须全部算完，否则后续试样计算有误
            foreach (var stdResultPeakOneComp in compoundResults.Where(r => r.type == SampleTypeKind.Standard).GroupBy(x => (x.type, x.time, peakId: x.result.IdNo, isIdentified: x.result.PeakTblNo > 0)))
            {
                // Identified and unidentified results with the same time and IdNo fall into
                // separate groups, so missing peaks never dilute the RSD of the found ones.
                if (stdResultPeakOneComp.Key.isIdentified)
                {
                    var resultPeakList= stdResultPeakOneComp.Where(x => x.type == SampleTypeKind.Standard).Select(x => x.result).ToList();
                    // The helper returns a nullable value; the `?? 0` below turns a null into 0
                    // before it is stored.
                    var rsdConc = Generic.Tool.CalcRelativeStandardDeviationWithNull(resultPeakList.Select(x => x.Conc));
                    var rsdArea = Generic.Tool.CalcRelativeStandardDeviationWithNull(resultPeakList.Select(x => x.Area));
                    foreach (var oneTypeTimePeak in stdResultPeakOneComp)
                    {
                        oneTypeTimePeak.result.RSDConc = rsdConc ?? 0;
                        oneTypeTimePeak.result.RSDArea = rsdArea ?? 0;
                    }
                }
                else
                {
                    // An unidentified peak has no measured value, so its RSD fields are set to
                    // zero rather than left as they were.
                    foreach (var oneTypeTimePeak in stdResultPeakOneComp)
                    {
                        oneTypeTimePeak.result.RSDConc = 0;
                        oneTypeTimePeak.result.RSDArea = 0;
                    }
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 検量線作成と成分／IS／ＳＰのクロマトグラムを出力する
        /// </summary>
        /// <param name="standardSamples"></param>
        /// <param name="compounds"></param>
        /// <param name="methodFullPath"></param>
        /// <param name="quantParam"></param>
        /// <returns>result, calibCurveDataFile, calibCurve, calibPeaks</returns>
        public static (IoModuleResult result, CalibrationCurveOutputMs output) MakeCalibrationCurve(MassType massType,
            string methodFullPath,
            ref IReadOnlyList<CalibrationStandardSampleMs> standardSamples,
            IReadOnlyList<MassCompoundTable> compounds,
            IReadOnlyList<MassGroupTable> groups,
            QuantitationParam quantParam)
        {
            // Result of the core step and of each point lookup; the group loop resets it to S_OK,
            // so a successful run returns S_OK.
            var result = IoModuleResult.S_OK;

            // 成分のコピーを作る
            IReadOnlyList<MassCompoundTable> compoundsOriginal = compounds.Select(x => x.Clone()).ToList();
            // The clone list, with defaults written into it, is passed below as the ref
            // `compounds` argument, while the caller's unmodified tables go in as
            // `compoundsOriginal`. SetPeakData therefore reads internal-standard concentrations
            // from the caller's tables.
            SetDefaultToCompTable(compoundsOriginal, quantParam, massType);

            // グループのコピーを作る
            IReadOnlyList<MassGroupTable> groupsOriginal = groups.Select(x => x.Clone()).ToList();
            // Group defaults are also written into clones, and only the clones are used for the
            // rest of the method.
            SetDefaultToGroupTable(groupsOriginal, quantParam);

            // AverageTimeセットする
            AdjustAveTimeForDataObj(standardSamples);

            // 試料情報からレベルでフィルタリング
            var standardSamplesSelectedLevel = standardSamples.Where(sample =>
                sample.LevelNo > 0
                && sample.LevelNo <= quantParam.LevelMax).ToList();

            // 検量線作成コア処理実施
            result = MakeCalcurveForMethod(
                massType, standardSamplesSelectedLevel, quantParam,
                ref compoundsOriginal, compounds, groupsOriginal,
                out var compCalibDataFile, out var compCalibCurves, out var compCalibPeaks,
                out var groupCalibDataFile, out var groupCalibPeaks, out var groupCalibCurves
                );
            // If the core step fails, no output object is built and the caller receives null
            // together with the failure code.
            if (result.Failed())
            {
                result.LogError("Failed to make calibration curve");
                return (result, null);
            }

            // 1. 内標の検量線は0でクリア  2. 検出フラグが0の場合、強制的にゼロ切片回帰
            foreach (var compTable in compoundsOriginal)
            {
                // Curves are indexed by IdNo - 1, so IdNo must be 1-based and match list position:
                // compound IdNo 3 reads compCalibCurves[2].
                var compCalibCurve = compCalibCurves[compTable.IdNo - 1];
                // 検量線でクリアすることが必要
                if (compTable.Type.IsInternalStandard())
                {
                    // An internal standard has no curve of its own. IdNo is assigned again after
                    // Clear so the cleared entry still names its compound.
                    compCalibCurve.Clear();
                    compCalibCurve.IdNo = compTable.IdNo;
                }

                // 検出ゼロ出力なし対応
                if (compCalibCurve.CalFlag == 0 && massType == MassType.GCMS)
                {
                    // This applies only to GCMS and only when CalFlag is 0. LinearWithIntercept
                    // becomes QualitativeCurveWithoutIntercept and LinearWithoutInterceptBy0
                    // becomes QualitativeCurveWithoutInterceptBy0. LinearWithoutIntercept,
                    // QualitativeCurve and any other function are left unchanged.
                    switch (compCalibCurve.Function)
                    {
                        case (short)CalCurveFuncKind.LinearWithoutIntercept:
                        case (short)CalCurveFuncKind.QualitativeCurve:
                            break;
                        case (short)CalCurveFuncKind.LinearWithIntercept:
                            compCalibCurve.Function =
                                (short)CalCurveFuncKind.QualitativeCurveWithoutIntercept;
                            break;
                        case (short)CalCurveFuncKind.LinearWithoutInterceptBy0:
                            compCalibCurve.Function =
                                (short)CalCurveFuncKind.QualitativeCurveWithoutInterceptBy0;
                            break;
                    }
                }
            }

            // 内標グループの検量線は0でクリア
            foreach (var groupTable in groupsOriginal)
            {
                // GroupId is used as a 1-based index into groupCalibCurves, so GroupId 1 reads
                // element 0.
                int idx = groupTable.GroupId;
                var groupCalibCurve = groupCalibCurves[idx - 1];
                // 検量線でクリアすることが必要
                if (PeakTypes.Is == groupTable.Type)
                {
                    // Internal-standard groups are cleared in the same way as internal-standard
                    // compounds, keeping their IdNo.
                    groupCalibCurve.Clear();
                    groupCalibCurve.IdNo = (short)idx;
                }

                // GroupingModeが1以外、かつMakeCalCurveが1以外の場合
                if ((short)ConstantValue.GroupingMode.Individual != quantParam.GroupingMode && (short)ConstantValue.MakeCalCurve.On != groupTable.MakeCalCurve)
                {
                    // The group curve is also cleared when both conditions hold: grouping is not
                    // Individual and this group's MakeCalCurve is not On.
                    groupCalibCurve.Clear();
                    groupCalibCurve.IdNo = (short)idx;
                }
            }

            // 成分グループ毎に確定
            List<Dictionary<short, CalibPointInfo>> compCalibPoint = new List<Dictionary<short, CalibPointInfo>>();
            // One point dictionary is added per compound in table order, and the 1-based position
            // is passed as the id. Index k of compCalibPoint therefore belongs to compound k + 1.
            for (int iloop = 0; iloop < compoundsOriginal.Count; iloop++)
            {
                result = GetCalibPoint(out Dictionary<short, CalibPointInfo> point, quantParam, compoundsOriginal[iloop], (short)(iloop + 1),
                    compCalibCurves, compCalibPeaks, compCalibDataFile, methodFullPath);
                if (result.Failed())
                {
                    // Any failure stops the whole build; the ID in the log message is 1-based.
                    result.LogError($"Failed to get calibration point for compound ID: {iloop + 1}");
                    return (result, null);
                }

                compCalibPoint.Add(point);
            }
            // 成分グループ情報を確定
            List<Dictionary<short, CalibPointInfo>> groupCalibPoint = new List<Dictionary<short, CalibPointInfo>>();
            for (int iloop = 0; iloop < groupsOriginal.Count; iloop++)
            {
                result = GetCalibPointGroup(out Dictionary<short, CalibPointInfo> point, quantParam, groupsOriginal[iloop], (short)(iloop + 1),
                                      groupCalibCurves, groupCalibPeaks, compCalibDataFile, methodFullPath);

                // QUANTI_E_NOCALCURVE is tolerated. The group's point dictionary is still added so
                // the list stays aligned with groupsOriginal, and result is reset to S_OK so this
                // code does not reach the caller.
                if (result != IoModuleResult.QUANTI_E_NOCALCURVE && result.Failed())
                {
                    result.LogError($"Failed to get calibration point for group ID: {iloop + 1}");
                    return (result, null);
                }

                groupCalibPoint.Add(point);
                result = IoModuleResult.S_OK;
            }

            // Bundles both data files, peak lists, curve lists and point lists into the returned
            // output object.
            var methodCalibrationCurve = new CalibrationCurveOutputMs(
                compCalibDataFile,
                groupCalibDataFile,
                compCalibPeaks,
                groupCalibPeaks,
                compCalibCurves,
                groupCalibCurves,
                compCalibPoint,
                groupCalibPoint);
            return (result, methodCalibrationCurve);
        }

        /// <summary>
        /// 成分テーブルと検量線データファイル、検量線ファイル生成
        /// </summary>
        /// <param name="quantitationParam"></param>
        /// <param name="compounds"></param>
        /// <param name="compoundsOriginal"></param>
        /// <param name="calibDataFile"></param>
        /// <param name="calibCurve"></param>
        /// <param name="calibPeaks"></param>
        /// <returns></returns>
        private static IoModuleResult MakeCalcurveForMethod(
            MassType massType,
            IReadOnlyList<CalibrationStandardSampleMs> standardSamples,
            QuantitationParam quantParam,
            ref IReadOnlyList<MassCompoundTable> compounds,
            IReadOnlyList<MassCompoundTable> compoundsOriginal,
            IReadOnlyList<MassGroupTable> groups,
            out CalibDataFile calibDataFile,
            out List<Generic.Param.CalibCurve> calibCurves,
            out List<CalibPeak> calibPeaks,
            out CalibDataFile groupCalibDataFile,
            out List<CalibPeak> groupCalibPeaks,
            out List<Generic.Param.CalibCurve> groupCalibCurves)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // 成分検量線作成コア処理実施
            result = MakeCalcurveForData(
                massType, standardSamples, quantParam, ref compounds, compoundsOriginal,
                out calibDataFile, out calibCurves, out calibPeaks);

            // Out parameters must be assigned before returning, so the group outputs are set to
            // null when the compound pass fails.
            if (result.Failed())
            {
                result.LogError("Failed to make calibration curve");
                groupCalibDataFile = null;
                groupCalibPeaks = null;
                groupCalibCurves = null;
                return result;
            }

            // グループ検量線作成
            result = MakeCalcurveForData_Group(
                massType, standardSamples, quantParam, compounds, groups,                
                out groupCalibCurves, out groupCalibPeaks, out groupCalibDataFile);

            if (result.Failed())
            {
                result.LogError("Failed to make calibration curve");
                return result;
            }
            return result;
        }

        /// <summary>
        /// 検量線作成のコア処理
        /// </summary>
        /// <param name="standardSamples"></param>
        /// <param name="quantitationParam"></param>
        /// <param name="compounds"></param>
        /// <param name="calibDataFile"></param>
        /// <param name="calibCurve"></param>
        /// <param name="calibPeaks"></param>
        /// <returns></returns>
        private static IoModuleResult MakeCalcurveForData(
            MassType massType,
            IReadOnlyList<CalibrationStandardSampleMs> standardSamples,
            QuantitationParam quantitationParam,
            ref IReadOnlyList<MassCompoundTable> compounds,
            IReadOnlyList<MassCompoundTable> compoundsOriginal,
            out CalibDataFile calibDataFile,
            out List<Generic.Param.CalibCurve> calibCurves,
            out List<CalibPeak> calibPeaks)
        {
            // Nulled up front so every early return below leaves the out parameters assigned.
            calibCurves = null;
            calibPeaks = null;
            IoModuleResult result = IoModuleResult.S_OK;
            short compCount = (short)compounds.Count;

            // The data file is sized from the compound count and the method's maximum level.
            calibDataFile = new CalibDataFile
            {
                IdMax = compCount,
                LevelMax = quantitationParam.LevelMax,
            };

            // 前準備 ファイル名を検量線データファイルにセットするために
            foreach (var sample in standardSamples)
            {
                // AddFileName may change the time number through ref, and the value is written
                // back to sample.AveTime. The peak loop below must then use the adjusted time.
                short time = sample.AveTime;
                result = AddFileName(calibDataFile, sample.LevelNo, ref time, sample.FileName);

                // A single failed registration aborts the build before any peak data is set.
                if (result.Failed())
                {
                    result.LogError($"Failed to add file name: {sample.FileName}");
                    return result;
                }
                sample.AveTime = time;
            }

            // All file names are registered in the loop above before any peaks are set, because
            // SetPeakData counts the names stored for a level to get the number of runs to
            // average.
            calibPeaks = new List<CalibPeak>();
            // 試料毎にピークデータをセット
            foreach (var sample in standardSamples)
            {
                // SetPeakData indexes the converted list by compound position, both for the
                // compound itself and for its internal standard.
                result = SetPeakData(ToCalPeakDataList(sample.IdentifiledPeaks, compCount),
                    sample.SampleInfo,
                    sample.LevelNo,
                    sample.AveTime,
                    quantitationParam, ref compounds, compoundsOriginal, calibDataFile, ref calibPeaks);
                if (result.Failed())
                {
                    result.LogError($"Failed to set peak data for sample: {sample.FileName}");
                    return result;
                }
            }

            // MakeCalibCurve is set to On before CreateCurve runs and is then set again from
            // CreateCurve's result.
            calibDataFile.MakeCalibCurve = (short)ConstantValue.MakeCalCurve.On;

            // 検量線作成
            result = CreateCurve(massType, quantitationParam, compounds,
                                  calibDataFile, out calibCurves, ref calibPeaks);

            // On failure the data file is marked Off before the error is returned, so its flag
            // reflects the failed build.
            calibDataFile.MakeCalibCurve = result.Succeeded() ? (short)ConstantValue.MakeCalCurve.On : (short)ConstantValue.MakeCalCurve.Off;
            if (result.Failed())
            {
                result.LogError("Failed to create calibration curve");
                return result;
            }

            return result;
        }

        /// <summary>
        /// 更新ピーク情報
        /// </summary>
        /// <param name="calPeakTables">成分テーブル</param>
        /// <param name="sampleInfo">試料情報</param>
        /// <param name="level">レベルNo</param>
        /// <param name="time">分析時間NO</param>
        /// <param name="quantParam">定量条件</param>
        /// <param name="compounds">更新できた成分テーブル</param>
        /// <param name="compoundsOriginal">オリジナル成分テーブル</param>
        /// <param name="methodCalibObj"></param>
        /// <param name="calibPeaks"></param>
        /// <returns></returns>
        private static IoModuleResult SetPeakData(IReadOnlyList<CalPeakData> calPeakTables,
                                   SampleInfoObject sampleInfo,
                                   short level,
                                   short time,
                                   QuantitationParam quantParam,
                                   ref IReadOnlyList<MassCompoundTable> compounds,
                                   IReadOnlyList<MassCompoundTable> compoundsOriginal,
                                   CalibDataFile methodCalibObj,
                                   ref List<CalibPeak> calibPeaks)
        {
            // Both tables are indexed by the same position i, so differing lengths are rejected as
            // an invalid argument.
            if (compounds.Count != compoundsOriginal.Count)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            double areaConc = 0;
            short idsno = 0;
            IoModuleResult iret = IoModuleResult.S_OK;
            short componentNum = (short)compounds.Count;
            // With no compounds there is nothing to set, and the result is success.
            if (componentNum == 0)
            {
                return IoModuleResult.S_OK;
            }

            // The loop stops at the first failure, and that failure code is returned.
            for (var i = 0; (i < componentNum) && (iret.Succeeded()); ++i)
            {
                var pc = compounds[i];
                // A concentration of -1 at this level means the compound is skipped for the level.
                // Level is 1-based, so level 2 reads Conc[1].
                if (pc.Conc[level - 1] != -1)
                {
                    var isNew = false;

                    // An existing peak for (IdNo, level) is reused, so several runs at one level
                    // fill different time slots of the same CalibPeak. Only a newly created peak
                    // is appended at the end.
                    var (calPeak, _) = GetCalPeakRef(calibPeaks, (short) (i+1), level);

                    if (calPeak == null)
                    {
                        isNew = true;
                        calPeak = new CalibPeak();
                    }

                    calPeak.IdNo = (short)(i + 1);
                    calPeak.LevelNo = level;
                    // The nominal concentration is scaled by FactorK: Conc 10 with FactorK 0.5
                    // gives 5.
                    calPeak.Conc = (float)(pc.Conc[level - 1] * pc.FactorK);

                    // When CalcBy is 1 the response is the area; any other value uses the height.
                    // It is stored in the slot for this run, time - 1.
                    if (1 == pc.CalcBy)
                    {
                        calPeak.AreaRatio[time - 1] = calPeakTables[i].area;
                    }
                    else
                    {
                        calPeak.AreaRatio[time - 1] = calPeakTables[i].hight;
                    }

                    var currentInterFunc = GetCurrentQMethod(quantParam, pc.QMethod);
                    // IS法の場合
                    if ((short)ConstantValue.QMethod.SpecifyIs == currentInterFunc)
                    {
                        // An IS or IS-reference compound is its own reference; other compounds
                        // convert their 1-based IdNoIs to a position.
                        if (PeakTypes.Is == pc.Type || PeakTypes.IsRef == pc.Type) //内標自身の場合
                        {
                            idsno = (short)i;
                        }
                        else
                        {
                            idsno = (short)(pc.IdNoIs - 1);
                        }

                        // If the IS reference is out of range, a compound with a name fails with
                        // QUANTI_E_NOTEXISTSTDCOMP. An unnamed one falls back to the first IS or
                        // IS-reference compound in the caller's table.
                        if (idsno < 0 || idsno >= componentNum) //内標への参照が,成分数を超えている場合(Id保存がスキームに対応していない場合 DB登録される場合がある)
                        {
                            //成分名がある場合はエラー
                            if (pc.Name.Length > 0)
                            {
                                return IoModuleResult.QUANTI_E_NOTEXISTSTDCOMP;
                            }

                            //最初に見つかった内標を使う
                            for (int j = 0; j < compounds.Count; j++)
                            {
                                MassCompoundTable opct = compoundsOriginal[j];

                                if ((PeakTypes.Is == opct.Type) || (PeakTypes.IsRef == opct.Type))
                                {
                                    idsno = (short)j;
                                    break;
                                }
                            }
                        }

                        // The IS response uses the same area-or-height choice as the compound that
                        // refers to it.
                        if (1 == pc.CalcBy)
                        {
                            areaConc = calPeakTables[idsno].area;
                        }
                        else
                        {
                            areaConc = calPeakTables[idsno].hight;
                        }
                    }

                    calPeak.SmplAmount[time - 1] = sampleInfo.SampleAmount;

                    // 更新平均秤量を取得
                    short nTimes = 0;
                    if (iret.Succeeded())
                    {
                        // nTimes is the number of file names registered for this level, which is
                        // the number of runs averaged below.
                        methodCalibObj.FileNameMap.TryGetValue(level, out var filenames);
                        nTimes = (short)filenames.Count;
                    }

                    float avSampAmount = 0;
                    // The run stays enabled only if it was already enabled and both the
                    // concentration and the response are non-zero.
                    calPeak.SetPeakInfo(time, (calPeak.GetEnablePoint(time) && (calPeak.Conc != 0 && calPeak.AreaRatio[time - 1] != 0)));
                    calPeak.CalculateAveragedSampleAmount(nTimes);
                    avSampAmount = calPeak.AvSmplAmount;
                    // If there is no averaged sample amount, this sample's amount is used instead,
                    // and 1 when that amount is zero or sampleInfo is null.
                    if (avSampAmount == 0)
                    {
                        avSampAmount = (sampleInfo == null) ? 1 : (sampleInfo.SampleAmount == 0 ? 1 : sampleInfo.SampleAmount);
                    }

                    // A dilution factor of zero, or a missing sampleInfo, is treated as 1 so it
                    // can be used as a multiplier.
                    var dilAmmount = ((sampleInfo == null) ? 1 : (sampleInfo.DilutionFactor == 0 ? 1 : sampleInfo.DilutionFactor));

                    // UseDilfactor = 11 => dilfactor試料量補正(濃度)
                    if (QuantitationParam.USE_DILFACTOR_TO_CURVE_CONC == quantParam.UseDilfactor && pc.Type == PeakTypes.Target)
                    {
                        // Concentration correction, for Target compounds only: Conc 5 with an
                        // averaged sample amount of 2 becomes 10.
                        calPeak.Conc = calPeak.Conc * avSampAmount;
                    }

                    // UseDilfactor = 10 => dilfactor試料量補正(ピーク面積)
                    if (QuantitationParam.USE_DILFACTOR_TO_CURVE_AREA == quantParam.UseDilfactor && pc.Type == PeakTypes.Target)
                    {
                        // Area correction, for Target compounds only: response 1000 with dilution
                        // 2 and averaged amount 4 becomes 1000 * 2 / 4 = 500.
                        calPeak.AreaRatio[time - 1] = calPeak.AreaRatio[time - 1] * ((double)dilAmmount / avSampAmount);
                    }

                    // AreaRaw keeps the corrected response before the IS division, so
                    // CalcAverageArea can recompute the ratio from AreaRaw and AreaIs.
                    calPeak.AreaRaw[time - 1] = calPeak.AreaRatio[time - 1];

                    if ((short)ConstantValue.QMethod.SpecifyIs == currentInterFunc)
                    {
                        if (areaConc > 0)
                        {
                            calPeak.AreaIs[time - 1] = areaConc;
                            // For example, a corrected response of 500 with an IS response of 250
                            // gives a ratio of 2.
                            calPeak.AreaRatio[time - 1] = calPeak.AreaRatio[time - 1] / areaConc;
                        }
                        else
                        {
                            //IS標問題が発生した場合　後でRatioにIS標のConcを直接格納する
                            calPeak.AreaIs[time - 1] = 0;
                            // With no positive IS response, both the IS area and the ratio for
                            // this run are zeroed.
                            calPeak.AreaRatio[time - 1] = 0;
                        }
                        var orgPeak = compoundsOriginal[idsno];
                        // ConcStd is the internal standard's concentration at this level times its
                        // FactorK, taken from the caller's unmodified table.
                        calPeak.ConcStd = (float)(orgPeak.Conc[level - 1] * orgPeak.FactorK);
                    }
                    else
                    {
                        // Without the IS method there is no reference concentration, so 1 is used.
                        calPeak.ConcStd = 1;
                    }

                    // Bit time - 1 of PeakInfo marks a run as used. For time 3 the mask is 0b100.
                    // The bit is cleared when the run is disabled or has a non-zero concentration
                    // with a zero response; otherwise it is set and DeFlag is reset.
                    if (calPeak.GetEnablePoint(time) == false || (0 != calPeak.Conc && 0 == calPeak.AreaRatio[time - 1]))
                    {
                        calPeak.PeakInfo &= ((short)(~(1 << (time - 1))));
                    }
                    else
                    {
                        calPeak.PeakInfo |= (short)(1 << (time - 1));
                        calPeak.DeFlag = 0;
                    }

                    // 更新平均面積
                    CalcAverageArea(calPeak, nTimes, compounds[calPeak.IdNo - 1], quantParam);

                    if (iret.Succeeded())
                    {
                        // Only newly created peaks are appended; a failed AddCalPeak becomes
                        // E_FAIL and ends the loop.
                        if (isNew && !AddCalPeak(ref calibPeaks, (short)(i + 1), level, calPeak))
                        {
                            iret = IoModuleResult.E_FAIL;
                            iret.LogError($"Failed to add calibration peak for ID: {i + 1}, Level: {level}");
                        }
                    }
                }
            }
            return iret;
        }

        /// <summary>
        /// 平均面積比と平均面積を計算する
        /// </summary>
        /// <param name="calPeak"></param>
        /// <param name="aveTimes"></param>
        /// <param name="compTable"></param>
        /// <param name="quantParam"></param>
        private static void CalcAverageArea(this CalibPeak calPeak,
                              short aveTimes,
                              MassCompoundTable compTable,
                              QuantitationParam quantParam)
        {
            // Only the first aveTimes runs whose PeakInfo bit is set are averaged. For the IS
            // method the ratio is recomputed as AreaRaw / AreaIs. If AreaIs is zero, a positive
            // stored AreaRatio is used instead, and otherwise the ratio is 0.
            double val = 0;
            long count = 0;
            short i = 0;

            var currentInterFunc = GetCurrentQMethod(quantParam, compTable.QMethod);

            // Ratio
            for (i = 0; i < aveTimes; ++i)
            {
                if ((calPeak.PeakInfo & (1 << i)) != 0)
                {
                    double ratio = 0;
                    if ((short)ConstantValue.QMethod.SpecifyIs == currentInterFunc)
                    {
                        if (calPeak.AreaIs[i] != 0)
                        {
                            ratio = calPeak.AreaRaw[i] / calPeak.AreaIs[i];
                        }
                        else if (calPeak.AreaRatio[i] > 0)
                        {
                            ratio = calPeak.AreaRatio[i];
                        }
                        else
                        {
                            ratio = 0;
                        }
                    }
                    else
                    {
                        ratio = calPeak.AreaRatio[i];
                    }

                    // Only positive ratios are counted and summed: enabled ratios of 2, 0 and 4
                    // average to (2 + 4) / 2 = 3.
                    if (ratio > 0)
                    {
                        ++count;
                        val += ratio;
                    }
                }
            }

            // When no run contributed, the average is 0 rather than a division by zero.
            if (count > 0)
            {
                val /= count;
            }
            else
            {
                val = 0;
            }

            calPeak.AvAreaRatio = val;

            val = 0;
            count = 0;
            // Area
            for (i = 0; i < aveTimes; ++i)
            {
                // The divisor counts only positive areas, but every enabled AreaRaw is summed.
                // Enabled areas of 100, 0 and 200 give 300 / 2 = 150.
                if ((calPeak.PeakInfo & (1 << i)) != 0)
                {
                    if (calPeak.AreaRaw[i] > 0)
                    {
                        ++count;
                    }
                    val += calPeak.AreaRaw[i];
                }
            }

            if (count > 0)
            {
                val /= count;
            }
            else
            {
                val = 0;
            }

            calPeak.AvAreaRaw = val;

            // The averaged sample amount is recomputed over the same number of runs after the
            // averages are updated.
            calPeak.CalculateAveragedSampleAmount(aveTimes);
        }
    }
}
