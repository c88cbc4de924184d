/*
 * Builds calibration curves from standard-sample peak tables and computes concentrations for
 * unknown samples, handing the numeric work to CalcFuncWrapper and LSSDataProcObject.Detector.
 * MakeCalibrationCurve renumbers repeats within each level, registers each standard's file name
 * and data info, and fills compound and group calibration peak slots through SetPeakData.
 * CreateCurve then serializes the calibration data, runs the curve calculation on clones, copies
 * curves and peaks to compounds that name a standard, and gathers calibration point info into a
 * CalibrationCurveOutputLcGcPda. On the concentration side, PDA tables are converted to LSS
 * tables, each sample is quantitated by QuantitateInner and finished by ConcCalc, and the batch
 * overloads then compute RSD against the calibration peaks.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// LCGC_2D / GCMS_TICPDA Calibration/Concentration Calculation Module.
    /// </summary>
    public static class CalibrationLcGcPda
    {
        #region "Calibration Curve"
        /// <summary>
        /// Generate a Calibration Curve.
        /// </summary>
        /// <param name="standardSampleList">Standard Sample info(List).</param>
        /// <param name="quantParam">Quantitation parameter</param>
        /// <param name="compTbl">Compound Table</param>
        /// <param name="groupTbl">Grouping Table</param>
        /// <param name="methodFullPath">Full path of method file.</param>
        /// <param name="IsPDA">Whether or not it is PDA data. Specify true for PDA</param>
        /// <returns>Calibration Curve Create Result</returns>
        public static (IoModuleResult, CalibrationCurveOutputLcGcPda) MakeCalibrationCurve(
            IEnumerable<CalibrationStandardSampleLcGcPda> standardSampleList,
            QuantitationParam quantParam,
            LSSCompoundTable compTbl,
            LSSGroupingTableParam groupTbl,
            string methodFullPath,
            bool IsPDA)
        {
            // The result starts as success, so if every sample is skipped by the filter below,
            // CreateCurve still runs over slots that no sample has filled.
            IoModuleResult result = IoModuleResult.S_OK;
            // A flat list with one slot per compound per level, for example id_max 5 and LevelMax
            // 3 give 15 peaks; SetPeakData claims a slot as free when its id_no and level_no are
            // both 0.
            var calibPeaks = Enumerable.Range(0, compTbl.id_max * quantParam.LevelMax).Select(_ => new LSSCalibPeak()).ToList();
            var calibCurves = Enumerable.Range(0, compTbl.id_max).Select(_ => new LSSCalibCurve()).ToList();
            var groupCalibPeaks = Enumerable.Range(0, groupTbl.gr_max * quantParam.LevelMax).Select(_ => new LSSCalibPeak()).ToList();
            var groupCalibCurves = Enumerable.Range(0, groupTbl.gr_max).Select(_ => new LSSCalibCurve()).ToList();
            // The calibration file carries the table sizes, and SetCalibDataFileName counts its
            // per-level av_times upward as each standard is registered.
            var calibDataFile = new LSSCalibDataFile() { id_max = compTbl.id_max, level_max = quantParam.LevelMax, group_max = groupTbl.gr_max };
            // SetCalibDataFileName fills this with one entry per registered standard, keyed by the
            // 1-based (level, repeat) pair.
            var calibDataInfo = new LSSCalibDataInfoDictionary();

            // average_timesの補正
            AdjustAveTimeForDataObj(standardSampleList);

            // AdjustAveTimeForDataObj has already run, so AveTime here is the sample's 1-based
            // position among samples of the same level and not the value the caller set.
            foreach (var calibStandardSampleData in standardSampleList)
            {
                // Samples with no file name, or with a level above LevelMax, are passed over
                // without an error and add nothing to the curve.
                if (!string.IsNullOrEmpty(calibStandardSampleData.FileName) && calibStandardSampleData.LevelNo <= quantParam.LevelMax)
                {
                    // Any level of 0 or below aborts the whole curve build and returns no output,
                    // even if earlier samples were already processed.
                    if (calibStandardSampleData.LevelNo <= 0)
                    {
                        IoModuleLogger.Error($"Invalid argument. [nLevel] less than 0: {calibStandardSampleData.LevelNo}");
                        return (IoModuleResult.E_INVALIDARG, null);
                    }
                    // Because AveTime was renumbered, this trips on the eleventh sample of one
                    // level: ten level-2 standards give AveTime 1 to 10 and pass, the eleventh
                    // gets 11 and fails.
                    if (calibStandardSampleData.AveTime > 10)
                    {
                        IoModuleLogger.Error($"Invalid argument. [nTime] nLevel exceeds maximum: {calibStandardSampleData.AveTime}");
                        return (IoModuleResult.E_INVALIDARG, null);
                    }

                    // Converts to zero-based indices used by the native arrays: level 3 and the
                    // second repeat give levelIndex 2 and repeatIndex 1.
                    var levelIndex = (short)(calibStandardSampleData.LevelNo - 1);
                    var repeatIndex = (short)(calibStandardSampleData.AveTime - 1);
                    // The info is created with the requested indices; SetCalibDataFileName may
                    // move repeatIndex and then writes the final pair into it.
                    var pDataInfo = CreateLSSCalibDataInfo(levelIndex, repeatIndex, calibStandardSampleData.UserComment, calibStandardSampleData.SampleInfo);

                    // repeatIndex is passed by ref and can come back changed, so SetPeakData below
                    // uses the repeat slot that was actually assigned in the file.
                    result = SetCalibDataFileName(calibStandardSampleData.FileName, levelIndex, quantParam.LevelMax, pDataInfo, ref repeatIndex, ref calibDataFile, ref calibDataInfo);
                    if (result.Failed())
                    {
                        IoModuleLogger.Error("Failed to set calibration data file name: " + calibStandardSampleData.FileName);
                        return (result, null);
                    }

                    // SetPeakData returns the updated lists, and they replace the locals so the
                    // next standard sees the slots already taken by earlier ones.
                    if (result.Succeeded())
                    {
                        (result, calibPeaks, groupCalibPeaks) = SetPeakData(calibStandardSampleData.SampleInfo, quantParam, compTbl, groupTbl, calibDataFile, IsPDA, levelIndex, repeatIndex,
                            calibStandardSampleData.PeakTables, calibPeaks, groupCalibPeaks);
                        if (result.Failed())
                        {
                            IoModuleLogger.Error("Failed to set peak data.");
                            return (result, null);
                        }
                    }
                }
            }

            CalibrationCurveOutputLcGcPda calibrationCurveOutput = null;
            // The curve is built once, after every standard has contributed its peaks.
            if (result.Succeeded())
            {
                (result, calibrationCurveOutput) = CreateCurve(quantParam, compTbl, groupTbl, calibPeaks, calibCurves, groupCalibPeaks, groupCalibCurves, calibDataFile, calibDataInfo, methodFullPath);
                if (result.Failed())
                {
                    IoModuleLogger.Error("Failed to create calibration curve.");
                }
            }

            // On success the output holds the calibration file, the data infos and the compound
            // and group curves, peaks and point info.
            return (result, calibrationCurveOutput);
        }

        /// <summary>
        /// AveTime の値を修正する
        /// </summary>
        /// <param name="calibCreateDatas">校正情報</param>
        private static void AdjustAveTimeForDataObj(IEnumerable<CalibrationStandardSampleLcGcPda> calibCreateDatas)
        {
            // Counts occurrences per level number; for levels in the order 1, 1, 2, 1 the samples
            // get AveTime 1, 2, 1 and 3.
            var times = new Dictionary<short, short>();
            foreach (var calibCreateData in calibCreateDatas)
            {
                if (times.ContainsKey(calibCreateData.LevelNo))
                {
                    times[calibCreateData.LevelNo]++;
                }
                else
                {
                    times[calibCreateData.LevelNo] = 1;
                }
                // Writes into the sample objects themselves, so the sequence must yield the same
                // objects when MakeCalibrationCurve enumerates it again, as a materialized list
                // does.
                calibCreateData.AveTime = times[calibCreateData.LevelNo];
            }
        }

        /// <summary>
        /// Copies the caller's sample info into the data info and then forces the sample type to
        /// Standard, whatever type the input carried.
        /// </summary>
        private static LSSCalibDataInfo CreateLSSCalibDataInfo(int levelIndex, int repeatedIndex, string userComment, Calvetix.LabSolutions.IO.FileProperty.SampleInfoObject sampleInfo)
        {
            var pDataInfo = new LSSCalibDataInfo(levelIndex, repeatedIndex)
            {
                nVersion = 1,
                szComment = userComment,
            };
            pDataInfo.SampleInfo.ConvertFrom(sampleInfo);
            pDataInfo.SampleInfo.SampleTypeID = SampleTypeKind.Standard;

            return pDataInfo;
        }

        /// <summary>
        /// Assigns the repeat slot for one standard and records its file name and info;
        /// av_times[levelIndex] is the number of repeats already used at that level and is raised
        /// here.
        /// </summary>
        private static IoModuleResult SetCalibDataFileName(string pszDataFile, short levelIndex, short level_max, LSSCalibDataInfo pDataInfo, ref short repeatIndex, ref LSSCalibDataFile calibDatafile, ref LSSCalibDataInfoDictionary calibDataInfo)
        {
            // A negative repeat index means append to the next free repeat of the level, allowed
            // only while fewer than 10 repeats are used.
            if (repeatIndex < 0)
            {
                if (calibDatafile.av_times[levelIndex] < 10)
                {
                    repeatIndex = calibDatafile.av_times[levelIndex]++;
                }
                else
                {
                    IoModuleLogger.Error("[Failed: SetCalibDataFileName] The average number of times the level is set exceeds the maximum.");
                    return IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                }
            }
            else
            {
                // A requested repeat at or beyond the used count is packed down to the next free
                // slot: with av_times[2] at 0 and repeatIndex 3, repeatIndex becomes 0 and
                // av_times[2] becomes 1; a lower index keeps its slot.
                if (calibDatafile.av_times[levelIndex] <= repeatIndex)
                {
                    repeatIndex = calibDatafile.av_times[levelIndex]++;
                }
            }

            // File names are stored with 1-based level and repeat numbers, while the indices here
            // are zero-based.
            calibDatafile.FileNames.SetFileName(levelIndex + 1, repeatIndex + 1, pszDataFile);
            pDataInfo.UpdateLevelRepeat(levelIndex, repeatIndex);

            // Stored under the same 1-based pair as the file name, so a repeated pair replaces the
            // earlier entry for that slot.
            calibDataInfo[(levelIndex + 1, repeatIndex + 1)] = pDataInfo;

            return IoModuleResult.S_OK;
        }

        private static (IoModuleResult, CalibrationCurveOutputLcGcPda) CreateCurve(QuantitationParam quantParam, LSSCompoundTable compoundTable, LSSGroupingTableParam groupingTableParam,
            IEnumerable<LSSCalibPeak> calibPeaks, IEnumerable<LSSCalibCurve> calibCurves, IEnumerable<LSSCalibPeak> groupCalibPeaks, IEnumerable<LSSCalibCurve> groupCalibCurves,
            LSSCalibDataFile calibDataFile, LSSCalibDataInfoDictionary calibDataInfoDic, string methodFullPath)
        {


            IoModuleResult result = IoModuleResult.S_OK;

            byte[] calibDataInfoEx = null;
            byte[] calibDataFileEx = null;

            // The native core is built from the managed file first because SerializeCalibDataFile
            // takes it by ref and the possibly updated core is then used to serialize the data
            // infos; only the byte array in Item2 is kept.
            NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE calibCore = (NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE)NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE.Converter.ConvertFrom(null, calibDataFile);
            calibDataFileEx = LSSDataProcObject.Detector.SerializeCalibDataFile(ref calibCore, calibDataFile, calibDataInfoDic);
            calibDataInfoEx = LSSDataProcObject.Detector.SerializeCalibDataInfo(calibCore, calibDataInfoDic).Item2;

            // Calc_CalibrationCurveメソッドではcalibPeaksとcalibCurvesが副作用で変更されるので
            // 実行前の状態を退避しておく
            var calibPeaksOrg = calibPeaks.Select(x => x.Clone()).ToArray();
            // The calculation is given only these clones, so the caller's curves stay as they were
            // and can be compared afterwards.
            var calibCurvesOrg = calibCurves.Select(x => x.Clone()).ToArray();
            var groupCalibPeaksOrg = groupCalibPeaks.Select(x => x.Clone()).ToArray();
            var groupCalibCurvesOrg = groupCalibCurves.Select(x => x.Clone()).ToArray();

            // Array lengths are the flat slot counts, id_max × LevelMax for compound peaks and
            // gr_max × LevelMax for group peaks.
            result = CalcFuncWrapper.Calc_CalibrationCurve(quantParam, compoundTable, groupingTableParam, calibPeaksOrg.Length, calibPeaksOrg, calibCurvesOrg, groupCalibPeaksOrg.Length,
                groupCalibPeaksOrg, groupCalibCurvesOrg, calibDataFileEx, calibDataInfoEx);
            if (result.Failed())
            {
                IoModuleLogger.Error($"Failed to {nameof(CalcFuncWrapper.Calc_CalibrationCurve)}: {result}");
                return (result, null);
            }

            if (result.Succeeded())
            {
                // Compares the pre-calculation curves with the calculated clones using
                // LSSCalibCurve's equality; when any compound or group curve differs, the file's
                // startup time is stamped with the current UTC time.
                if (!calibCurves.SequenceEqual(calibCurvesOrg) || !groupCalibCurves.SequenceEqual(groupCalibCurvesOrg))
                {
                    var dwLowStartupDateTime = 0;
                    var dwHighStartupDateTime = 0;
                    // The time is written as a FILETIME split into low and high 32-bit halves, and
                    // the casts to uint keep the bit pattern of each half.
                    Tool.DateTimeToFileTime(ref dwLowStartupDateTime, ref dwHighStartupDateTime, DateTime.UtcNow);
                    calibDataFile.dwLowStartupDateTime = (uint)dwLowStartupDateTime;
                    calibDataFile.dwHighStartupDateTime = (uint)dwHighStartupDateTime;
                }
            }

            // From here on the compound curves and peaks are the restored copies in which
            // compounds that name a standard take that standard's data; group results are used as
            // calculated.
            calibCurves = RestCalCurve(calibCurvesOrg, calibDataFile, compoundTable);
            calibPeaks = RestCalPeak(calibPeaksOrg, compoundTable);
            // Both flags are set once the calculation succeeded.
            calibDataFile.make_calib_curve = 1; calibDataFile.make_calib_curve_group = 1;
            List<Dictionary<short, CalibPointInfo>> outCalibPointInfo = null;

            // Only used slots go in: ToDictionary throws if two curves share an id_no, and the
            // lookup groups each compound's peaks across all levels.
            var calibCurveDictCompound = calibCurves.Where(row => row.id_no > 0).ToDictionary(x => x.id_no);
            var calibPeakLookUpCompound = calibPeaks.Where(row => row.id_no > 0 && row.level_no > 0).ToLookup(row => row.id_no);
            // Builds one point-info dictionary per compound row, in row order, from the restored
            // curves and peaks.
            result = GetCalibPointDictList(out outCalibPointInfo, methodFullPath, compoundTable, calibDataFile, calibCurveDictCompound, calibPeakLookUpCompound, quantParam);
            if (result.Failed())
            {
                IoModuleLogger.Error("Failed to get calibration point dictionary list.");
                return (result, null);
            }

            List<Dictionary<short, CalibPointInfo>> outGroupCalibPointInfo = null;
            // The group side is keyed by the calculated clones directly, since no standard
            // substitution is applied to groups.
            var calibCurveDictGroup = groupCalibCurvesOrg.Where(x => x.id_no > 0).ToDictionary(x => x.id_no);
            var calibPeakLookUpGroup = groupCalibPeaksOrg.Where(row => row.id_no > 0 && row.level_no > 0).ToLookup(row => row.id_no);
            // A failure here discards the compound point info built just before it, and no output
            // is returned.
            result = GetCalibPointDictListGroup(out outGroupCalibPointInfo, methodFullPath, groupingTableParam, calibDataFile, calibCurveDictGroup, calibPeakLookUpGroup, quantParam);
            if (result.Failed())
            {
                IoModuleLogger.Error("Failed to get calibration point dictionary list.");
                return (result, null);
            }

            // Combines the file, the infos, the restored compound data and the calculated group
            // data with both point-info lists.
            var calibrationCurveOutput = CalibrationCurveOutputLcGcPda.Create(calibDataFile, calibDataInfoDic, calibPeaks, calibCurves, outCalibPointInfo, groupCalibPeaksOrg, groupCalibCurvesOrg, outGroupCalibPointInfo);

            return (result, calibrationCurveOutput);
        }

        /// <summary>
        /// Curve i belongs to compound i+1; a compound whose nStd_id lies in 1..id_max gets a clone
        /// of that compound's curve but keeps its own id_no.
        /// </summary>
        private static IEnumerable<LSSCalibCurve> RestCalCurve(IEnumerable<LSSCalibCurve> calibCurves, LSSCalibDataFile calibDataFile, LSSCompoundTable compoundTable)
        {
            var restCompCalCurves = calibCurves.Select(x => x.Clone()).ToList();
            // Indices run in ascending order over the working copy, so with compound 3 naming 2
            // and 2 naming 1, compound 2 is already replaced when compound 3 is reached and 3 ends
            // up with compound 1's curve.
            for (int i = 0; i < calibDataFile.id_max; i++)
            {
                if (i < compoundTable.id_max)
                {
                    int std_id = compoundTable.Rows[i].nStd_id;
                    if (0 < std_id && std_id <= compoundTable.id_max)
                    {
                        var id_no = restCompCalCurves[i].id_no;
                        // A clone is taken so that changing id_no on the copy leaves the source
                        // compound's curve untouched.
                        restCompCalCurves[i] = restCompCalCurves[std_id - 1].Clone();
                        restCompCalCurves[i].id_no = id_no;
                    }
                }
            }
            return restCompCalCurves;
        }

        /// <summary>
        /// Gives each compound peak that names a standard a clone of the standard's peak at the
        /// same level, keeping its own id_no and its own drift and noise values.
        /// </summary>
        private static IEnumerable<LSSCalibPeak> RestCalPeak(IReadOnlyList<LSSCalibPeak> calibPeaks, LSSCompoundTable compoundTable)
        {
            // Maps each used (id_no, level_no) pair to its position in the input; ToDictionary
            // throws if a pair appears twice.
            var dict = calibPeaks
                .Select((calibPeak, index) => (calibPeak: calibPeak, index: index))
                .Where(x => x.calibPeak.id_no > 0)
                .ToDictionary(x => (x.calibPeak.id_no, x.calibPeak.level_no), x => x.index);

            // Edits go into a cloned list while the lookups read the unmodified input, so a
            // substituted peak is never copied on to another compound.
            var restCompCalPeaks = calibPeaks.Select(x => x.Clone()).ToList();
            for (int i = 0; i < restCompCalPeaks.Count; i++)
            {
                var id = restCompCalPeaks[i].id_no;
                if (id > 0)
                {
                    // Compound id n is looked up as row n-1, so the compound table rows must be
                    // ordered by id.
                    var std_id = compoundTable.Rows[id - 1].nStd_id;
                    if (0 < std_id && compoundTable.id_max >= std_id)
                    {
                        // If the standard has no peak at this level the compound keeps its own
                        // peak unchanged.
                        if (dict.TryGetValue((std_id, restCompCalPeaks[i].level_no), out var index))
                        {
                            var std = calibPeaks[index];
                            var clone = std.Clone();
                            clone.id_no = id;
                            for (int j = 0; j < std.PeakInfo.Length; j++)
                            {
                                // Drift and noise come from the compound's own peak, so the
                                // standard's PeakInfo entries are used with this compound's
                                // baseline values; the compound's PeakInfo must be at least as
                                // long as the standard's.
                                clone.PeakInfo[j].dDrift = calibPeaks[i].PeakInfo[j].dDrift;
                                clone.PeakInfo[j].dNoise = calibPeaks[i].PeakInfo[j].dNoise;
                            }
                            restCompCalPeaks[i] = clone;
                        }
                    }
                }
            }
            return restCompCalPeaks;
        }

        /// <summary>
        /// EventRecordオブジェクトに校正関連の計算結果を格納する
        /// </summary>
        /// <param name="pSampleInfo">サンプル情報</param>
        /// <param name="quantParam">定量パラメータ</param>
        /// <param name="compoundTable">コンパウンドテーブル</param>
        /// <param name="groupingTableParam">グルーピングテーブルパラメータ</param>
        /// <param name="calibDataFile">校正ファイル</param>
        /// <param name="isPDA">PDAデータか</param>
        /// <param name="levelIndex">Level index(0-9)</param>
        /// <param name="repeatIndex">Repeat index(0-9)</param>
        /// <param name="peakTables">校正ピークテーブル</param>
        /// <param name="CalibPeaks">Compound Calibration Peaks</param>
        /// <param name="GroupCalibPeaks">Group Calibration Peaks</param>
        /// <returns>各情報のセット結果, Compound Calibration Peaks, Group Calibration Peaks</returns>
        private static (IoModuleResult, List<LSSCalibPeak>, List<LSSCalibPeak>) SetPeakData(
            Calvetix.LabSolutions.IO.FileProperty.SampleInfoObject pSampleInfo, QuantitationParam quantParam, LSSCompoundTable compoundTable, LSSGroupingTableParam groupingTableParam,
            LSSCalibDataFile calibDataFile, bool isPDA, short levelIndex, short repeatIndex, IReadOnlyList<LSSPeakTable> peakTables,
            IEnumerable<LSSCalibPeak> CalibPeaks, IEnumerable<LSSCalibPeak> GroupCalibPeaks)
        {
            // Every point starts flagged with de_flag 1, and Calc_GetCalibPeakInfo overwrites the
            // points it computes.
            var calibPoints = new LSSCalibPoint[compoundTable.id_max];
            var calibPoints_g = new LSSCalibPoint[groupingTableParam.gr_max];

            for (int i = 0; i < calibPoints.Length; i++)
            {
                calibPoints[i] = new LSSCalibPoint() { de_flag = 1 };
            }

            for (int i = 0; i < calibPoints_g.Length; i++)
            {
                calibPoints_g[i] = new LSSCalibPoint() { de_flag = 1 };
            }

            // コンポーネント算出
            short pSampleInfoLevelOrg = pSampleInfo.Level;
            // Level and sample type are set only for the native call and restored right after it,
            // so the caller's sample info ends unchanged.
            SampleTypeKind pSampleInfoSampleTypeIDOrg = pSampleInfo.SampleTypeID;
            pSampleInfo.Level = (short)(levelIndex + 1);
            pSampleInfo.SampleTypeID = SampleTypeKind.Standard;
            // A failure is only logged; the points then keep de_flag 1, so the compound loop below
            // clears this repeat's bit for every compound.
            if (CalcFuncWrapper.Calc_GetCalibPeakInfo(pSampleInfo, quantParam, compoundTable, groupingTableParam, peakTables.Count, peakTables.ToArray(), calibPoints, calibPoints_g).Failed())
            {
                IoModuleLogger.Error("[Failed: SetPeakData] Failed to get calibration peak info.");
            }
            pSampleInfo.Level = pSampleInfoLevelOrg;
            pSampleInfo.SampleTypeID = pSampleInfoSampleTypeIDOrg;

            // ToList makes a new list holding the same peak objects, so field edits below reach
            // the caller's peak objects, while the group list works on clones.
            var peakList = CalibPeaks.ToList();
            var groupList = GroupCalibPeaks.Select(x => x.Clone()).ToList();


            // The target slot index is shared by both loops and set again for each compound and
            // group before use.
            var indexNull = 0;
            // 取得したコンポーネントデータからコンパウンドテーブルサイズ分誤差無しで取得できている前提
            for (short i = 0; i < compoundTable.id_max; i++)
            {
                // Looks for the slot already holding this compound at this level, left by an
                // earlier repeat.
                int? foundIndex = peakList
                    .Select((peak, index) => new { peak = peak, index = index })
                    .Where(x => x.peak.id_no == i + 1 && x.peak.level_no == levelIndex + 1).FirstOrDefault()?.index;
                // The first free slot, with id_no and level_no both 0, is used when the compound
                // has no slot at this level yet.
                int? indexNullCandidate = peakList
                    .Select((peak, index) => new { peak = peak, index = index })
                    .Where(x => x.peak.id_no == 0 && x.peak.level_no == 0).FirstOrDefault()?.index;

                // No == 0 && Level == 0 は新規の校正ピーク情報
                if (foundIndex == null)
                {
                    // If neither slot exists the list is full and the whole calibration fails with
                    // E_UNEXPECTED.
                    if (indexNullCandidate == null)
                    {
                        IoModuleLogger.Error("[Failed: SetPeakData] Failed to not found peak info.");
                        return (IoModuleResult.E_UNEXPECTED, peakList, groupList);
                    }
                    indexNull = indexNullCandidate.Value;
                }
                else
                {
                    indexNull = foundIndex.Value;
                }

                // A concentration of -1 at this level marks the compound as not used there, so its
                // slot is written as a deleted entry.
                if (compoundTable.Rows[i].conc[levelIndex] == -1)
                {
                    // An existing slot is replaced by a fresh peak, which drops the values of
                    // earlier repeats before the deleted entry is written into the same index.
                    if (foundIndex != null)
                    {
                        peakList[foundIndex.Value] = new LSSCalibPeak();
                    }


                    peakList[indexNull].id_no = (short)(i + 1);
                    peakList[indexNull].level_no = (short)(levelIndex + 1);
                    peakList[indexNull].peak_info = 0;
                    peakList[indexNull].de_flag = 1;
                    peakList[indexNull].smpl_amount[repeatIndex] = 0.0f;
                    // A deleted entry keeps conc -1 and de_flag 1, with this repeat's amount and
                    // areas at zero.
                    peakList[indexNull].conc = -1;
                    peakList[indexNull].conc_std = 0;
                    peakList[indexNull].area_raw[repeatIndex] = 0.0;
                    peakList[indexNull].area_is[repeatIndex] = 0.0;



                    // The average is recomputed over the level's current repeat count, passing
                    // whether IdentifyNdPeaks equals 1.
                    peakList[indexNull].CalcAverageArea(calibDataFile.av_times[levelIndex], quantParam.IdentifyNdPeaks == 1);
                }
                else
                {
                    var peak = peakList[indexNull];
                    // peak_info is a bitmask with one bit per repeat: for repeatIndex 2 the mask
                    // is 4, so 0b011 becomes 0b111 when the point was found and stays 0b011 when
                    // it was not.
                    if (calibPoints[i].de_flag == 0)
                    {
                        peak.peak_info |= (short)(1 << repeatIndex);
                    }
                    else
                    {
                        peak.peak_info &= (short)(~(1 << repeatIndex));
                    }
                    // Fills this repeat's values from the computed point and stores the
                    // concentration of the compound and of its standard.
                    peak.id_no = (short)(i + 1);
                    peak.level_no = (short)(levelIndex + 1); // 1 始まり
                    peak.smpl_amount[repeatIndex] = calibPoints[i].smpl_amount;
                    peak.conc = calibPoints[i].conc;
                    peak.conc_std = calibPoints[i].conc_is; // void LSSCalibDataInfo::SetResult( const CALIB_RESULT &calibResult )
                    peak.area_raw[repeatIndex] = calibPoints[i].data;
                    peak.area_is[repeatIndex] = calibPoints[i].data_is;
                    peak.CalcAverageArea(calibDataFile.av_times[levelIndex], quantParam.IdentifyNdPeaks == 1);
                    // The slot is marked in use even when this repeat's point was not found; that
                    // case is recorded only by the cleared peak_info bit.
                    peak.de_flag = 0;
                }

            }

            // グルーピング
            for (short i = 0; i < groupingTableParam.gr_max; i++)
            {

                // Same slot search as for compounds, run against the cloned group list.
                int? foundIndex = groupList
                    .Select((peak, index) => new { peak = peak, index = index })
                    .Where(x => x.peak.id_no == i + 1 && x.peak.level_no == levelIndex + 1).FirstOrDefault()?.index;
                int? indexNullCandidate = groupList
                    .Select((peak, index) => new { peak = peak, index = index })
                    .Where(x => x.peak.id_no == 0 && x.peak.level_no == 0).FirstOrDefault()?.index;

                // No == 0 && Level == 0 は新規の校正ピーク情報
                if (foundIndex == null)
                {
                    if (indexNullCandidate == null)
                    {
                        IoModuleLogger.Error("[Failed: SetPeakData] Failed to not found peak info.");
                        return (IoModuleResult.E_UNEXPECTED, peakList, groupList);
                    }
                    indexNull = indexNullCandidate.Value;
                }
                else
                {
                    indexNull = foundIndex.Value;
                }


                // For a group unused at this level, an existing slot is reset to an empty peak and
                // nothing else is written; a group with no slot yet takes none.
                if (groupingTableParam.Rows[i].conc[levelIndex] == -1)
                {

                    if (foundIndex != null)
                    {
                        groupList[indexNull] = new LSSCalibPeak();
                    }
                }
                else
                {
                    var peak = groupList[indexNull];
                    // Same per-repeat bit and value update as for compounds, taken from the group
                    // points.
                    if (calibPoints_g[i].de_flag == 0)
                    {
                        peak.peak_info |= (short)(1 << repeatIndex);
                    }
                    else
                    {
                        peak.peak_info &= (short)(~(1 << repeatIndex));
                    }
                    peak.id_no = (short)(i + 1);
                    peak.level_no = (short)(levelIndex + 1);
                    peak.smpl_amount[repeatIndex] = calibPoints_g[i].smpl_amount;
                    peak.conc = calibPoints_g[i].conc;
                    peak.conc_std = calibPoints_g[i].conc_is;
                    peak.area_raw[repeatIndex] = calibPoints_g[i].data;
                    peak.area_is[repeatIndex] = calibPoints_g[i].data_is;
                    peak.CalcAverageArea(calibDataFile.av_times[levelIndex], quantParam.IdentifyNdPeaks == 1);
                    peak.de_flag = 0;
                }
            }

            // Returns the updated lists so MakeCalibrationCurve can replace its own references
            // with them.
            return (IoModuleResult.S_OK, peakList, groupList);
        }
        #endregion

        #region "Concentration Calculation"
        /// <summary>
        /// Quantitates each sample in order and stops at the first failure, leaving calcResults
        /// with only the samples done before it.
        /// </summary>
        public static IoModuleResult CalculateConcentrationPda(IEnumerable<ConcentrationCalculationSamplePda> samples, ConcentrationCalculationParameterLcGcPda parameter, out List<ConcentrationCalculationResultPda> calcResults, long quantMode = 0)
        {
            calcResults = new List<ConcentrationCalculationResultPda>();
            foreach (var sample in samples)
            {
                var result = CalculateConcentrationPda(sample, parameter, out var calcResult, quantMode);
                if (result.Failed())
                {
                    result.LogError("Failed to quantitate sample");
                    return result;
                }

                calcResults.Add(calcResult);
            }

            // Calibration peaks keyed by (id_no, level_no); ToDictionary throws if two peaks share
            // a pair.
            var calibPeakDict = ToCalibPeakDict(parameter.CalibrationCurveOutput);
            // Zip pairs the samples and results by position, so samples must enumerate in the same
            // order again; each compound row is tagged with its sample's type, level and AveTime.
            var compoundResults = samples.Zip(calcResults, (s, r) => (s, r.CompoundResultTable))
                .SelectMany(x => x.CompoundResultTable.Rows.Select(cr => (x.s, cr)))
                .Select(x => (x.s.SampleInfo.SampleTypeID, x.s.SampleInfo.Level, x.s.AveTime, x.cr));
            // RSD is written into the compound rows already in calcResults, after all samples have
            // been quantitated.
            CalculateRSDAll(calibPeakDict, compoundResults);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Converts the PDA peak tables to LSS tables, runs the LCGC_2D calculation, and copies the
        /// quantitated rows back into clones of the PDA tables.
        /// </summary>
        public static IoModuleResult CalculateConcentrationPda(ConcentrationCalculationSamplePda sample, ConcentrationCalculationParameterLcGcPda parameter, out ConcentrationCalculationResultPda calcResult, long quantMode = 0)
        {
            if (sample == null) { throw new ArgumentNullException(nameof(sample)); }
            if (parameter == null) { throw new ArgumentNullException(nameof(parameter)); }

            var peakTables = sample.PeakTables;

            // The keys are kept so each result table can be matched back to its input table.
            var peakTablesForLc2d = peakTables
                .ToDictionary(x => x.Key, x => ToLssPeakTable(x.Value));

            var lc2dSample = new ConcentrationCalculationSampleLcGc2D(sample.SampleInfo, sample.AveTime, peakTablesForLc2d);

            var result = CalculateConcentrationLcGc2D(lc2dSample, parameter, out var lssCalcResult, quantMode);
            if (result.Failed())
            {
                result.LogError("Failed to quantitate.");
                calcResult = null;
                return result;
            }

            var pdaCalcResultPeakTables = peakTables
                .Select(inPeakTable =>
                {
                    var common = inPeakTable.Key;
                    var pdaPeakTable = inPeakTable.Value.Clone();
                    // The output table with the same key holds the quantitated rows in the input's
                    // row order.
                    var lssPeakTable = lssCalcResult.PeakTables[common];
                    for (int i = 0; i < pdaPeakTable.Table.Count; i++)
                    {
                        // Row i of the result is matched to row i of the PDA table by position,
                        // which relies on ToLssPeakTable and the calculation keeping the row
                        // order.
                        pdaPeakTable.Table[i].peak_data = lssPeakTable.Table[i];
                    }

                    return (common, pdaPeakTable);
                })
                .ToDictionary(x => x.Item1, x => x.pdaPeakTable);


            // Compound and grouping results are passed through unchanged from the LCGC_2D result.
            calcResult = new ConcentrationCalculationResultPda(
                pdaCalcResultPeakTables, lssCalcResult.CompoundResultTable, lssCalcResult.GroupingResultTable);

            return result;
        }

        /// <summary>
        /// Same batch flow as the PDA overload: quantitate each sample, stop on the first failure,
        /// then compute RSD for all compound rows.
        /// </summary>
        public static IoModuleResult CalculateConcentrationLcGc2D(IEnumerable<ConcentrationCalculationSampleLcGc2D> samples, ConcentrationCalculationParameterLcGcPda parameter,
            out List<ConcentrationCalculationResultLcGc2D> calcResults, long quantMode = 0)
        {
            calcResults = new List<ConcentrationCalculationResultLcGc2D>();
            foreach (var sample in samples)
            {
                var innerResult = CalculateConcentrationLcGc2D(sample, parameter, out var calcResult, quantMode);
                if (innerResult.Failed())
                {
                    innerResult.LogError("Failed to quantitate sample");
                    return innerResult;
                }

                calcResults.Add(calcResult);
            }


            var calibPeakDict = ToCalibPeakDict(parameter.CalibrationCurveOutput);
            var compoundResults = samples.Zip(calcResults, (s, r) => (s, r.CompoundResultTable))
                .SelectMany(x => x.CompoundResultTable.Rows.Select(cr => (x.s, cr)))
                .Select(x => (x.s.SampleInfo.SampleTypeID, x.s.SampleInfo.Level, x.s.AveTime, x.cr));
            CalculateRSDAll(calibPeakDict, compoundResults);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Unpacks the calibration output into the flat lists the native quantitation takes, then
        /// runs QuantitateInner followed by ConcCalc.
        /// </summary>
        public static IoModuleResult CalculateConcentrationLcGc2D(ConcentrationCalculationSampleLcGc2D sample, ConcentrationCalculationParameterLcGcPda parameter,
            out ConcentrationCalculationResultLcGc2D calcResult, long quantMode = 0)
        {
            if (sample == null) { throw new ArgumentNullException(nameof(sample)); }
            if (parameter == null) { throw new ArgumentNullException(nameof(parameter)); }

            var quantParam = parameter.QuantitationParam;
            var compTbl = parameter.CompoundTable;
            var groupTbl = parameter.GroupingTableParam;
            var limitParameters = parameter.LimitParameters;

            var calibCurveOutput = parameter.CalibrationCurveOutput;
            var calibDataFile = calibCurveOutput.CalibDataFile;
            var compCalibCurveInfoDict = calibCurveOutput.CompoundCalibCurveInfoDict;
            // A dense list where position i holds compound i+1's curve, with an empty curve for
            // ids missing from the output: rows 1 to 4 with curves for 1 and 3 give [c1, empty,
            // c3, empty].
            var calibCurveList = Enumerable.Range(1, compTbl.Rows.Count)
                .Select(compId => compCalibCurveInfoDict.GetValueOrDefault((short)compId)?.CalibCurve ?? new LSSCalibCurve()).ToList();
            // All compound calibration peaks across every level, in dictionary order, as one flat
            // list.
            var calibPeakList = compCalibCurveInfoDict.Values.SelectMany(x => x.CalibPeaks.Values).ToList();
            var groupCalibCurveInfoDict = calibCurveOutput.GroupCalibCurveInfoDict;
            var groupCalibCurveList = Enumerable.Range(1, groupTbl.Rows.Count)
                .Select(groupId => groupCalibCurveInfoDict.GetValueOrDefault((short)groupId)?.CalibCurve ?? new LSSCalibCurve()).ToList();
            var groupCalibPeakList = groupCalibCurveInfoDict.Values.SelectMany(x => x.CalibPeaks.Values).ToList();


            // Sorted by key, so the native calculation and the later zip see the tables in a fixed
            // order.
            var peakTables = sample.PeakTables.OrderBy(x => x.Key).Select(x => (x.Key, x.Value)).ToList();

            var result = QuantitateInner(quantParam, compTbl, groupTbl, peakTables, calibDataFile,
                calibCurveList, calibPeakList, groupCalibCurveList, groupCalibPeakList, sample.SampleInfo,
                out var pdaCalcResultPeakTables, out var compoundResults, out var groupResults, quantMode);
            if (result.Failed())
            {
                result.LogError("Failed to quantitate.");
                calcResult = null;
                return result;
            }

            // ConcCalc needs the quantitated tables and writes RF, accuracy and limit values into
            // the result tables passed by ref.
            result = ConcCalc(quantParam, sample.SampleInfo, compTbl, limitParameters, pdaCalcResultPeakTables, ref compoundResults, groupTbl, ref groupResults);
            if (result.Failed())
            {
                result.LogError("Failed to ConcCalc.");
                calcResult = null;
                return result;
            }


            // Turns the ordered (key, table) pairs back into a dictionary for the result.
            var pdaCalcResultPeakTables2 = pdaCalcResultPeakTables.ToDictionary(x => x.Item1, x => x.Item2);
            calcResult = new ConcentrationCalculationResultLcGc2D(pdaCalcResultPeakTables2, compoundResults, groupResults);
            return result;
        }

        /// <summary>
        /// Checks that every input is non-null, resolves default settings on clones of the compound
        /// and group tables, builds the figures string and runs the native quantitation.
        /// </summary>
        private static IoModuleResult QuantitateInner(
            QuantitationParam quantitationParam, LSSCompoundTable compoundTable, LSSGroupingTableParam groupingTableParam, IReadOnlyList<(short, LSSPeakTable)> inPeakTables,
            LSSCalibDataFile calibDataFile, List<LSSCalibCurve> calibCurves, List<LSSCalibPeak> calibPeaks, List<LSSCalibCurve> groupCalibCurves, List<LSSCalibPeak> groupCalibPeaks,
            Calvetix.LabSolutions.IO.FileProperty.SampleInfoObject sampleInfo,
            out List<(short, LSSPeakTable)> outPeakTables, out LSSCompoundResultTable compoundResultTable, out LSSGroupingResultTable groupingResultTable, long quantitateMode)
        {
            // Stays a failure unless Calc_Quantitate runs, so every early exit below returns
            // E_FAIL.
            IoModuleResult result = IoModuleResult.E_FAIL;
            outPeakTables = null;
            compoundResultTable = null;
            groupingResultTable = null;

            if (quantitationParam == null)
            {
                IoModuleLogger.Error("Invalid state.");
                return IoModuleResult.E_FAIL;
            }
            if (compoundTable == null)
            {
                IoModuleLogger.Error("Invalid state.");
                return IoModuleResult.E_FAIL;
            }
            if (groupingTableParam == null)
            {
                IoModuleLogger.Error("Invalid state.");
                return IoModuleResult.E_FAIL;
            }

            // Any null peak table stops the quantitation before the native call.
            foreach (var (nPeakTableIndex, peakTable) in inPeakTables)
            {
                if (peakTable == null)
                {
                    IoModuleLogger.Error("Invalid state. [PeakTable] can't load.");
                    return IoModuleResult.E_FAIL;
                }
            }

            if (calibDataFile == null)
            {
                IoModuleLogger.Error("Invalid state. [Calib Data File] can't load.");
                return IoModuleResult.E_FAIL;
            }

            if (calibCurves == null)
            {
                IoModuleLogger.Error("Invalid state. [Compound Calib Curve Info] can't load.");
                return IoModuleResult.E_FAIL;
            }

            if (calibPeaks == null)
            {
                IoModuleLogger.Error("Invalid state. [Compound Calib Peak Info] can't load.");
                return IoModuleResult.E_FAIL;
            }

            if (groupCalibCurves == null)
            {
                IoModuleLogger.Error("Invalid state. [Group Calib Curve Info] can't load.");
                return IoModuleResult.E_FAIL;
            }

            if (groupCalibPeaks == null)
            {
                IoModuleLogger.Error("Invalid state. [Group Calib Peak Info] can't load.");
                return IoModuleResult.E_FAIL;
            }

            // Clones are used so that replacing default settings with the quantitation parameter
            // does not change the caller's tables.
            var compoundTableClone = compoundTable.Clone();
            foreach (var compoundRow in compoundTableClone.Rows)
            {
                compoundRow.ReplaceDefaultSettingWith(quantitationParam);
            }

            var groupTableClone = groupingTableParam.Clone();
            foreach (var groupRow in groupTableClone.Rows)
            {
                groupRow.ReplaceDefaultSettingWith(quantitationParam);
            }

            string strFigures;
            // Four comma-separated numbers passed to Calc_Quantitate; by default they are
            // "1,3,7,1".
            var figures = new short[] { 1, 3, 7, 1 };
            if (quantitationParam.UseFigure != 0)
            {
                figures[3] = 1;
                // FigureMode 0 gives "3,0,N,1" and any other mode gives "1,N,7,1", with N the
                // SignifFigure; SignifFigure 4 in mode 0 gives "3,0,4,1".
                if (quantitationParam.FigureMode == 0)
                {
                    figures[0] = 3;
                    figures[1] = 0;
                    figures[2] = quantitationParam.SignifFigure;
                }
                else
                {
                    figures[0] = 1;
                    figures[1] = quantitationParam.SignifFigure;
                    figures[2] = 7;
                }
            }
            strFigures = $"{figures[0]},{figures[1]},{figures[2]},{figures[3]}";

            // The native call works on clones, so the caller's peak tables keep their values.
            var sourcePeakTables = inPeakTables.Select(x => x.Item2.Clone()).ToList();

            List<LSSPeakTable> dest_peakTables;
            // Only mode 1 passes the calibration curves; every other mode is sent as 0 with no
            // curves.
            if (quantitateMode == 1)
            {
                result = CalcFuncWrapper.Calc_Quantitate(
                    sampleInfo, quantitationParam, compoundTableClone, groupTableClone, calibPeaks, groupCalibPeaks, sourcePeakTables, out dest_peakTables,
                    out compoundResultTable, out groupingResultTable, quantitateMode, calibCurves, groupCalibCurves, strFigures);
                if (result.Failed())
                {
                    IoModuleLogger.Error("Failed to quantitate.");
                    return result;
                }
            }
            else
            {
                result = CalcFuncWrapper.Calc_Quantitate(
                    sampleInfo, quantitationParam, compoundTableClone, groupTableClone, calibPeaks, groupCalibPeaks, sourcePeakTables, out dest_peakTables,
                    out compoundResultTable, out groupingResultTable, 0, null, null, strFigures);
                if (result.Failed())
                {
                    IoModuleLogger.Error("Failed to quantitate.");
                    return result;
                }
            }

            // Output tables are paired with the input keys by position; Zip stops at the shorter
            // of the two sequences.
            outPeakTables = dest_peakTables
                .Zip(inPeakTables, (outPeakTable, inPeakTable) => (inPeakTable.Item1, outPeakTable)).ToList();

            return result;
        }

        /// <summary>
        /// Adds RF, accuracy and deviation values to the compound results and, in grouping modes 1
        /// and 2, to the group results, then computes percent, normalized concentration and limits
        /// for every peak-table row.
        /// </summary>
        private static IoModuleResult ConcCalc(
            QuantitationParam quantitationParam,  Calvetix.LabSolutions.IO.FileProperty.SampleInfoObject sampleInfo, LSSCompoundTable compoundTable,
            IReadOnlyDictionary<short, LimitParameter> limitParameters, IReadOnlyList<(short idIdx, LSSPeakTable peakTable)> peakTables,
            ref LSSCompoundResultTable compoundResults, LSSGroupingTableParam groupingTableParam, ref LSSGroupingResultTable groupingResultTable)
        {
            IoModuleResult nRet = IoModuleResult.E_FAIL;

            if (quantitationParam == null)
            {
                IoModuleLogger.Error("[Failed: ConcCalc] Invalid state.[Quantitation Parameter] can't load.");
                return IoModuleResult.E_FAIL;
            }

            if (compoundTable == null)
            {
                IoModuleLogger.Error("[Failed: ConcCalc] Invalid state.[CompoundTable] can't load.");
                return IoModuleResult.E_FAIL;
            }

            foreach (var (nPeakTableIndex, peakTable) in peakTables)
            {
                if (peakTable == null)
                {
                    IoModuleLogger.Error("[Failed: ConcCalc] . [PeakTable] can't load.");
                    return IoModuleResult.E_FAIL;
                }
            }

            if (compoundResults == null)
            {
                IoModuleLogger.Error("[Failed: ConcCalc] Invalid state. [Compound Result] can't load.");
                return IoModuleResult.E_FAIL;
            }

            // Returns one RF per compound result row, indexed like the rows; double.MaxValue in
            // any of these arrays means no value.
            nRet = LSSDataProcObject.Detector.Tool_GetCurrentRF(sampleInfo, quantitationParam, compoundTable, compoundResults, out var dRFs);
            if (nRet.Failed())
            {
                IoModuleLogger.Error("[Failed: ConcCalc] GetCurrentRF is Failed.");
                return nRet;
            }

            nRet = LSSDataProcObject.Detector.Tool_CalcConcAccuracyAll(
              sampleInfo, quantitationParam, compoundTable, compoundResults, null, out var dAccs, out var dDevs, out var dConcCoefs, out var firsts, out var lasts);
            if (nRet.Failed())
            {
                IoModuleLogger.Error("[Failed: ConcCalc] CalcConcAccuracyAll is Failed.");
                return nRet;
            }

            // RF, 添加値率, 濃度変動率, ダイナミックレンジ

            for (int i = 0; i < compoundResults.Rows.Count; i++)
            {
                // The flag is rebuilt from zero for each row: bit 1 RF, bit 4 accuracy, bit 16
                // dPerDev, bit 64 dDeviation; a row with only RF and accuracy ends at 5.
                compoundResults.Rows[i].conc_calc_flag = 0;
                if (dRFs[i] != double.MaxValue)
                {
                    compoundResults.Rows[i].conc_calc_flag |= 1;
                    compoundResults.Rows[i].dCurrentRF = dRFs[i];
                }
                else
                {
                    compoundResults.Rows[i].dCurrentRF = 0;
                }

                if (dAccs[i] != double.MaxValue)
                {
                    compoundResults.Rows[i].conc_calc_flag |= 4;
                    compoundResults.Rows[i].dAccuracy = dAccs[i];
                }
                else
                {
                    compoundResults.Rows[i].dAccuracy = 0;
                }

                if (dDevs[i] != double.MaxValue)
                {
                    compoundResults.Rows[i].conc_calc_flag |= 16;
                    compoundResults.Rows[i].dPerDev = dDevs[i];
                }
                else
                {
                    compoundResults.Rows[i].dPerDev = 0;
                }

                if (dConcCoefs[i] != double.MaxValue)
                {
                    compoundResults.Rows[i].conc_calc_flag |= 64;
                    compoundResults.Rows[i].dDeviation = dConcCoefs[i];
                }
                else
                {
                    compoundResults.Rows[i].dDeviation = 0;
                }
            }

            // グループ情報
            if (quantitationParam.GroupingMode == 1 ||
                quantitationParam.GroupingMode == 2)
            {
                // Group flags are only OR-ed, not reset first, so bits already set on a row stay
                // set even when their value is now zeroed.
                nRet = LSSDataProcObject.Detector.Tool_CalcGroupConcAccuracyAll(
                                         sampleInfo, quantitationParam, groupingTableParam, groupingResultTable, null,
                                         out var dGroupAccs, out var dGroupDevs, out _, out _);

                if (nRet.Succeeded())
                {
                    // Group result rows are indexed by grouping table row position and must be at
                    // least as many.
                    for (int i = 0; i < groupingTableParam.Rows.Count; i++)
                    {
                        if (dGroupAccs[i] != double.MaxValue)
                        {
                            groupingResultTable.Rows[i].conc_calc_flag |= 4;
                            groupingResultTable.Rows[i].dAccuracy = dGroupAccs[i];
                        }
                        else
                        {
                            groupingResultTable.Rows[i].dAccuracy = 0;
                        }

                        if (dGroupDevs[i] != double.MaxValue)
                        {
                            groupingResultTable.Rows[i].conc_calc_flag |= 16;
                            groupingResultTable.Rows[i].dPerDev = dGroupDevs[i];
                        }
                        else
                        {
                            groupingResultTable.Rows[i].dPerDev = 0;
                        }
                    }
                }
                else
                {
                    // A failed group calculation returns at once, leaving the compound values
                    // already written in place.
                    return nRet;
                }
            }

            // Sum of conc over all compound result rows, used as the base for each row's conc_pct
            // in every peak table.
            var compConcSum = 0.0;
            if (nRet.Succeeded())
            {
                compConcSum = compoundResults.Rows.Sum(sum => sum.conc);
            }

            // Each peak table uses the limit coefficients stored under its own key, which must
            // exist in limitParameters.
            for (int i = 0; i < peakTables.Count && nRet.Succeeded(); i++)
            {
                var peakTable = peakTables[i].peakTable;
                var commonId = peakTables[i].idIdx;
                var limitParam = limitParameters[commonId];
                var detectLimitCoef = limitParam.DetectLimitCoef;
                var quantLimitCoef = limitParam.QuantLimitCoef;

                var normalizationTotal = 0.0;
                var normalizationTargetNum = 0;
                // The normalization total covers every row of this table, including rows with
                // id_no 0, while only rows with id_no above 0 get a value: concs 2 and 6 on ids 1
                // and 2 plus 2 on id 0 give total 10 and norm_conc 20 and 60.
                normalizationTotal = peakTable.Table.Sum(sum => sum.conc);

                normalizationTargetNum = peakTable.Table.Count;

                for (int j = 0; j < normalizationTargetNum; j++)
                {
                    var t = peakTable.Table[j];
                    // Each flag bit is masked with Tool.BitReverse of the bit and its value zeroed
                    // first, then set again only when the value can be computed.
                    t.conc_calc_flag &= Tool.BitReverse(1);
                    t.conc_pct = 0.0;
                    if (compConcSum > 0 && t.id_no > 0)
                    {
                        t.conc_calc_flag |= 1;
                        t.conc_pct = (t.conc / compConcSum) * 100;
                    }

                    t.conc_calc_flag &= Tool.BitReverse(2);
                    t.norm_conc = 0;
                    if (normalizationTotal > 0.0 && t.id_no > 0)
                    {
                        t.conc_calc_flag |= 2;
                        t.norm_conc = (t.conc / normalizationTotal) * 100;
                    }

                    t.conc_calc_flag &= Tool.BitReverse(16);
                    t.detect_limit = 0.0;
                    if (t.height > 0 && t.id_no > 0)
                    {
                        t.conc_calc_flag |= 16;
                        // With coefficient 3, conc 10, noise 0.5 and height 100 the detection
                        // limit is 3 × 10 × 0.5 / 100 = 0.15.
                        t.detect_limit = detectLimitCoef * t.conc * t.noise / t.height;
                    }

                    t.conc_calc_flag &= Tool.BitReverse(32);
                    t.quant_limit = 0.0;
                    if (t.height > 0 && t.id_no > 0)
                    {
                        t.conc_calc_flag |= 32;
                        // Same formula with the quantitation coefficient: 10 × 10 × 0.5 / 100
                        // gives 0.5.
                        t.quant_limit = quantLimitCoef * t.conc * t.noise / t.height;
                    }

                }


            }
            return nRet;
        }

        #endregion

        #region "Method for sharing processing using an intermediate data structure"

        /// <summary>
        /// 絶対検量線法、内部標準法による校正データを求める
        /// </summary>
        /// <param name="calibPointInfoDictList">calib point dictionary list.</param>
        /// <param name="methodFullPath">Full path of method file.</param>
        /// <param name="compoundTable">Compound Table</param>
        /// <param name="calibDataFile">Calib Data File</param>
        /// <param name="calibCurveDict">Dictionary of calib curves in key of compound ID.</param>
        /// <param name="calibPeaksLookup">Lookup table of calib peaks in key of compound ID.</param>
        /// <param name="quantitationParam">Quantitation parameter</param>
        /// <returns>Calculation Result</returns>
        public static IoModuleResult GetCalibPointDictList(
            out List<Dictionary<short, CalibPointInfo>> calibPointInfoDictList, string methodFullPath, LSSCompoundTable compoundTable, LSSCalibDataFile calibDataFile,
            IReadOnlyDictionary<short, LSSCalibCurve> calibCurveDict, ILookup<short, LSSCalibPeak> calibPeaksLookup, QuantitationParam quantitationParam)
        {
            // Walks compound rows in order, so list position i holds the point info of compound
            // i+1; the first failing compound stops the walk and yields a null list.
            IoModuleResult result = IoModuleResult.S_OK;

            var list = new List<Dictionary<short, CalibPointInfo>>();

            for (short compIdx = 1; compIdx <= compoundTable.Rows.Count; compIdx++)
            {
                var row = compoundTable.Rows[compIdx - 1];
                // Row n-1 must carry id_no n, otherwise an ArgumentException is thrown instead of
                // a result code.
                if (compIdx != row.id_no) { throw new ArgumentException($"Compound ID mismatch: expected {compIdx}, but found {row.id_no}.", nameof(compoundTable)); }
                // A compound with no curve gets the default value, and one with no peaks gets an
                // empty list from the lookup.
                var calibCurve = calibCurveDict.GetValueOrDefault(compIdx);
                var calibPeaks = calibPeaksLookup[compIdx].ToList();
                result = LSSDataProcObject.Detector.GetCalibPoint(
                    out var calibPointInfo, compIdx, compoundTable, calibDataFile, calibCurve, calibPeaks,
                    quantitationParam, methodFullPath);

                if (result.Failed())
                {
                    result.LogError($"Failed to get calib point. Compound ID: {compIdx}");
                    calibPointInfoDictList = null;
                    return result;
                }

                list.Add(calibPointInfo);
            }

            calibPointInfoDictList = list;
            return result;
        }


        /// <summary>
        /// グルーピングの絶対検量線法、内部標準法による校正データを求める
        /// </summary>
        /// <param name="calibPointInfoDictList">calib point dictionary list.</param>
        /// <param name="methodFullPath">Full path of method file.</param>
        /// <param name="groupTable">Grouping table</param>
        /// <param name="calibDataFile">Calib Data File</param>
        /// <param name="calibCurveDict">Dictionary of calib curves in key of group ID.</param>
        /// <param name="calibPeaksLookup">Lookup table of calib peaks in key of group ID.</param>
        /// <param name="quantitationParam">Quantitation parameter</param>
        /// <returns>Calculation Result</returns>
        public static IoModuleResult GetCalibPointDictListGroup(
            out List<Dictionary<short, CalibPointInfo>> calibPointInfoDictList, string methodFullPath, LSSGroupingTableParam groupTable, LSSCalibDataFile calibDataFile,
            IReadOnlyDictionary<short, LSSCalibCurve> calibCurveDict, ILookup<short, LSSCalibPeak> calibPeaksLookup, QuantitationParam quantitationParam)
        {
            // Same walk as GetCalibPointDictList over grouping rows, with position i holding group
            // i+1.
            IoModuleResult result = IoModuleResult.S_OK;

            var list = new List<Dictionary<short, CalibPointInfo>>();

            for (short groupIdx = 1; groupIdx <= groupTable.Rows.Count; groupIdx++)
            {
                var row = groupTable.Rows[groupIdx - 1];
                // Row n-1 must carry group_no n, otherwise an ArgumentException is thrown.
                if (groupIdx != row.group_no) { throw new ArgumentException($"Group ID mismatch: expected {groupIdx}, but found {row.group_no}.", nameof(groupTable)); }
                var calibCurve = calibCurveDict.GetValueOrDefault(groupIdx);
                var calibPeaks = calibPeaksLookup[groupIdx].ToList();
                result = LSSDataProcObject.Detector.GetCalibPointGroup(
                    out var groupCalibPointInfo, groupIdx, groupTable, calibDataFile, calibCurve, calibPeaks,
                    quantitationParam, methodFullPath);

                if (result.Failed())
                {
                    result.LogError($"Failed to get calib point. Group ID: {groupIdx}");
                    calibPointInfoDictList = null;
                    return result;
                }

                list.Add(groupCalibPointInfo);
            }

            calibPointInfoDictList = list;
            return result;
        }

        /// <summary>
        /// RSDを算出する
        /// </summary>
        public static IoModuleResult CalculateRSDAll(IReadOnlyDictionary<(short, short), LSSCalibPeak> calibPeakDict, IEnumerable<(SampleTypeKind SampleType, short Level, short Times, LSSCompoundResultTable.Row CompoundResult)> compoundResults)
        {
            // Null arguments throw rather than returning a failure code.
            if (calibPeakDict == null) { throw new ArgumentNullException(nameof(calibPeakDict)); }
            if (compoundResults == null) { throw new ArgumentNullException(nameof(compoundResults)); }
            return IoModuleObject.LSSQuantitativeObject.CalculateRSDAll(calibPeakDict, compoundResults);
        }
        #endregion

        #region "private methods to convert data structure"
        /// <summary>
        /// Flattens every compound's calibration peaks into one dictionary keyed by (id_no,
        /// level_no); ToDictionary throws on a repeated pair.
        /// </summary>
        private static Dictionary<(short, short), LSSCalibPeak> ToCalibPeakDict(this CalibrationCurveOutputLcGcPda calibrationCurveOutput)
        {
            return calibrationCurveOutput.CompoundCalibCurveInfoDict.Values.SelectMany(x => x.CalibPeaks.Values)
                .ToDictionary(x => (x.id_no, x.level_no));
        }

        /// <summary>
        /// Builds an LSS table with the same DelayTime and each row's peak_data in the same order,
        /// which the copy-back in CalculateConcentrationPda relies on.
        /// </summary>
        internal static LSSPeakTable ToLssPeakTable(PDAPeakTable peakTable)
        {
            var lssPeakTable = new LSSPeakTable() { DelayTime = peakTable.DelayTime };
            foreach (var t in peakTable.Table)
            {
                lssPeakTable.Table.Add(t.peak_data);
            }

            return lssPeakTable;
        }
        #endregion
    }
}
