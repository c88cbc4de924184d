using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Calvetix.AIPeakIntegration.Client;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing;

/// <summary>
/// Mass calibration-related functions.
/// </summary>
public static partial class CalibrationMs
{
    /// <summary>
    /// Gets the name of the calibdata.
    /// </summary>
    /// <param name="fullPath">The data path.</param>
    /// <param name="name">The data name.</param>
    /// <param name="levelNo">The level no.</param>
    /// <param name="timeNo">The average time no.</param>
    /// <param name="calibDataFile">The calib data file.</param>
    /// <returns></returns>
    private static IoModuleResult GetCalDataName(out string fullPath, out string name, short levelNo, short timeNo, CalibDataFile? calibDataFile)
    {
        fullPath = "";
        name = "";
        // Level numbers are accepted from 1 to 64 and time numbers from 1 to 10; anything else
        // returns E_INVALIDARG with both outputs left empty.
        if ((levelNo > 64 || levelNo <= 0) || (timeNo > 10 || timeNo <= 0))
        {
            return IoModuleResult.E_INVALIDARG;
        }

        // GetFileName returns S_FALSE when the file object is null or holds no entry for the
        // level, which is mapped below to "no standard data" rather than treated as an error.
        IoModuleResult resultCode = calibDataFile!.GetFileName(out fullPath, levelNo, timeNo);
        resultCode.IfFailedLogError($"Failed to get file name for level: {levelNo}, time: {timeNo}");

        if (IoModuleResult.S_FALSE == resultCode)
        {
            resultCode = IoModuleResult.QUANTI_S_NOTEXISTSTDDATA;
        }
        else if (resultCode.Succeeded())
        {
            // The trailing backslash is trimmed first so that a directory-style path still yields
            // its last segment as the name instead of an empty string.
            name = System.IO.Path.GetFileName(fullPath.TrimEnd('\\'));
        }

        return resultCode;
    }

    /// <summary>
    /// Gets the full paths of the calibdata.
    /// </summary>
    /// <param name="this">The calibration data file.</param>
    /// <param name="fullPath">The full path.</param>
    /// <param name="levelNo">The level no.</param>
    /// <param name="timeNo">The time no.</param>
    /// <returns></returns>
    private static IoModuleResult GetFileName(this CalibDataFile? @this, out string fullPath, short levelNo, short timeNo)
    {
        fullPath = "";
        // The same range check as GetCalDataName is repeated because this extension can be called
        // without going through it.
        if ((levelNo > 64 || levelNo <= 0) || (timeNo > 10 || timeNo <= 0))
        {
            return IoModuleResult.E_INVALIDARG;
        }

        IoModuleResult resultCode = IoModuleResult.S_FALSE;
        if (@this != null)
        {
            if (@this.FileNameMap.TryGetValue(levelNo, out var paths))
            {
                // Time numbers are one-based, so time 3 needs at least three stored paths and
                // reads index 2.
                if (paths.Count >= timeNo)
                {
                    fullPath = paths[timeNo - 1];
                    resultCode = IoModuleResult.S_OK;
                }
                else
                {
                    // An existing level with too few paths is a hard error, unlike a missing
                    // level, which stays S_FALSE.
                    resultCode = IoModuleResult.E_INVALIDARG;
                    resultCode.LogError($"Invalid time number: {timeNo} for level: {levelNo}");
                }
            }
        }

        return resultCode;
    }

    /// <summary>
    /// Generates a safe file name for calibration data, accounting for methodPath.
    /// If methodPath is provided and the calibDataName exists in the method directory,
    /// returns the full path to the method directory. Otherwise, returns the full path as is.
    /// If alwaysReturnLogicalFilePath is true, always returns the full path as is (no fallback).
    /// </summary>
    /// <param name="calibDataPath">The full path to the calibration data file.</param>
    /// <param name="calibDataName">The name of the calibration data file.</param>
    /// <param name="methodPath">The path to the current analysis method file. Can be null or empty if no method is specified.</param>
    /// <param name="alwaysReturnLogicalFilePath">If true, always returns the full path as is (no fallback to method directory).</param>
    /// <returns>The safe file path for the calibration data.</returns>
    private static string GenerateSafeFileName(
        string calibDataPath,
        string calibDataName,
        string methodPath,
        bool alwaysReturnLogicalFilePath)
    {
        var safeFilePath = calibDataPath;
        var fileExistsInMethodDirectory = false;
        // Only apply fallback logic if methodPath is provided and not empty
        if (!string.IsNullOrEmpty(methodPath))
        {
            // The method directory copy wins only when it actually exists on disk; otherwise the
            // original calibration path is kept.
            safeFilePath = Path.GetDirectoryName(methodPath);
            safeFilePath = Path.Combine(safeFilePath, calibDataName);
            fileExistsInMethodDirectory = File.Exists(safeFilePath);
        }
        // When the flag is set, the method directory lookup still runs, but its result is
        // discarded.
        if (alwaysReturnLogicalFilePath || !fileExistsInMethodDirectory)
        {
            safeFilePath = calibDataPath;
        }
        return safeFilePath;
    }

    /// <summary>
    /// Gets the calibpoint groups.
    /// </summary>
    /// <param name="calibPointInfoDic">The calib point information dic.</param>
    /// <param name="quantParam">The quantitation parameter.</param>
    /// <param name="groupTable">The MS group table.</param>
    /// <param name="groupId">The group Id.</param>
    /// <param name="calibCurves">The calibration curves.</param>
    /// <param name="calibPeaks">The calibration peaks.</param>
    /// <param name="calibDataFile">The calibration data file.</param>
    /// <param name="methodFullPath">The analysis method file path.</param>
    /// <returns>The function result.</returns>
    public static IoModuleResult GetCalibPointGroup(
        out Dictionary<short, CalibPointInfo> calibPointInfoDic,
        QuantitationParam quantParam,
        MassGroupTable groupTable,
        short groupId,
        List<CalibCurve> calibCurves,
        List<CalibPeak> calibPeaks,
        CalibDataFile calibDataFile,
        string methodFullPath)
    {
        calibPointInfoDic = [];

        // A group id of -1 is rejected up front because it would otherwise index calibCurves at -2
        // further down.
        if (-1 == groupId)
        {
            return IoModuleResult.E_INVALIDARG;
        }

        List<CalibPeak>? calibPeakGroup = null;

        IoModuleResult resultCode = IoModuleResult.S_OK;

        // Points are built only when grouping mode or the group's own curve flag is 1; otherwise
        // the whole call reports that no calibration curve exists and the dictionary stays empty.
        if (1 == quantParam.GroupingMode || 1 == groupTable.MakeCalCurve)
        {
            calibPeakGroup = calibPeaks.Where(p => p.IdNo == groupId).ToList();
        }
        else
        {
            resultCode = IoModuleResult.QUANTI_E_NOCALCURVE;
            resultCode.LogError($"No calibration curve found for group ID: {groupId}");
        }

        var qMethod = quantParam.Method;
        if (resultCode.Succeeded())
        {
            if (groupTable != null)
            {
                // The group table's own quantitation method may override the method in the
                // parameters; a value of 3 switches responses to area ratios.
                qMethod = GetCurrentQMethod(quantParam, groupTable.QMethod);
            }
        }

        if (resultCode.Succeeded())
        {
            for (var i = 0; i < calibPeakGroup.Count; i++)
            {
                var calibPeakData = calibPeakGroup[i];
                var calibPointInfo = new CalibPointInfo()
                {
                    Enable = calibPeakData.DeFlag == 0,
                    Conc = calibPeakData.ConcCalculated,
                    ConcStd = calibPeakData.Conc,
                    ConcRatio = calibPeakData.ConcRatio,
                    AreaHeightAverage = CalcQMethodTypes.Internal == qMethod ? calibPeakData.AvAreaRatio : calibPeakData.AvAreaRaw
                };

                // Compute Cal Curve Average Response and Cal Curve Average Concentration
                var calcIs = qMethod == CalcQMethodTypes.Internal;
                var refIsTargetType = groupTable.Type == PeakTypes.Is || groupTable.Type == PeakTypes.IsRef;
                var useBlankSubtract = quantParam.UseOffsetCorrect == 1;

                // Curves are indexed by group id minus one, so group 1 reads calibCurves[0]; a
                // null curve contributes an offset of 0.
                var offset = calibCurves[groupId - 1]?.BlankOffset ?? 0;

                // The ratio-based (internal standard) response applies only when the effective
                // method is 3 and the group itself is not an internal standard or its reference.
                var isIsOperativeTarget = calcIs && !refIsTargetType;

                var avgResponse = isIsOperativeTarget ? calibPeakData.AvAreaRatio : calibPeakData.AvAreaRaw;
                if (useBlankSubtract)
                {
                    // With blank subtraction on, the offset is removed from both the averaged
                    // response and each per-time response, e.g. 120 - 20 = 100.
                    avgResponse -= offset;
                }

                calibPointInfo.CalibrationCurveAverageResponse = avgResponse;
                calibPointInfo.CalibrationCurveAverageConcentration = isIsOperativeTarget ? calibPeakData.Conc / calibPeakData.ConcStd : calibPeakData.Conc;
                calibPointInfo.LevelNo = calibPeakData.LevelNo;

                var aveTimes = (short)0;
                IoModuleResult aveResult;
                (aveResult, aveTimes) = GetAveTimes(calibDataFile, calibPeakData.LevelNo);
                aveResult.IfFailedLogError($"Failed to get average times for level: {calibPeakData.LevelNo}");
                if (aveResult.Succeeded())
                {
                    for (var aveTime = 1; aveTime <= aveTimes; aveTime++)
                    {
                        // Compute Cal Curve Response
                        var calCurveResponse = isIsOperativeTarget ? calibPeakData.AreaRaw[aveTime - 1] / calibPeakData.AreaIs[aveTime - 1] : calibPeakData.AreaRaw[aveTime - 1];
                        if (useBlankSubtract)
                        {
                            calCurveResponse -= offset;
                        }

                        // Compute Cal Curve Concentration
                        var calCurveConcentration = calibPeakData.Conc;

                        var calibPoint = new CalibPoint();
                        // If the file name cannot be resolved, the point is still added with no
                        // data path.
                        if (GetCalDataName(out var fullPath, out var name, calibPeakData.LevelNo, (short)aveTime, calibDataFile).Succeeded())
                        {
                            calibPoint.DataPath = GenerateSafeFileName(
                            calibDataPath: fullPath,
                            calibDataName: Path.GetFileName(fullPath.TrimEnd('\\')),
                            methodPath: methodFullPath,
                            alwaysReturnLogicalFilePath: false
                                                                );
                        }

                        calibPoint.AreaHeight = CalcQMethodTypes.Internal == qMethod ? calibPeakData.AreaRatio[aveTime - 1] : calibPeakData.AreaRaw[aveTime - 1];
                        calibPoint.Enable = calibPeakData.GetEnablePoint((short)aveTime);
                        calibPoint.AreaRaw = calibPeakData.AreaRaw[aveTime - 1];
                        calibPoint.AreaRatio = calibPeakData.AreaRatio[aveTime - 1];
                        calibPoint.AreaIs = calibPeakData.AreaIs[aveTime - 1];
                        // A zero concentration ratio yields a response factor of 0 instead of
                        // dividing by zero.
                        calibPoint.RF = calibPointInfo.ConcRatio != 0 ? calibPoint.AreaRatio / calibPointInfo.ConcRatio : 0;
                        calibPoint.CalibrationCurveResponse = calCurveResponse;
                        calibPoint.CalibrationCurveConcentration = isIsOperativeTarget ? calCurveConcentration / calibPeakData.ConcStd : calCurveConcentration;
                        calibPointInfo.CalibPointList.Add(calibPoint);
                    }
                }
                else
                {
                    resultCode = aveResult;
                }

                // Peaks with the same level number overwrite each other, so only the last one per
                // level remains.
                calibPointInfoDic[calibPeakData.LevelNo] = calibPointInfo;
            }
        }

        return resultCode;
    }

    /// <summary>
    /// Adjusts the average time for DataObj within the same level.
    /// </summary>
    /// <param name="standardSamples">The standard sample</param>
    private static void AdjustAveTimeForDataObj(this IReadOnlyList<CalibrationStandardSampleMs> standardSamples)
    {
        // Average times are assigned by order of appearance within each level, starting at 1; for
        // levels 1, 1, 2, 1 the samples get 1, 2, 1, 3.
        var levelAveTimeMap = new Dictionary<short, short>();

        foreach (var sample in standardSamples)
        {
            if (levelAveTimeMap.ContainsKey(sample.LevelNo))
            {
                levelAveTimeMap[sample.LevelNo]++;
            }
            else
            {
                levelAveTimeMap[sample.LevelNo] = 1;
            }

            sample.AveTime = levelAveTimeMap[sample.LevelNo];
        }
    }
}
