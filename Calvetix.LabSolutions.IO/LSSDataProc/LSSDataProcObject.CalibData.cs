/*
 * Reads, replaces and synchronizes a detector's calibration data: per-compound and per-group
 * calibration peaks and curves, per-level/repeat calibration data info, and the calibration data
 * file. Readers filter the stored lists by level and ID, with -1 as a wildcard, and return clones
 * so that callers never edit stored entries. Single-peak setters copy the list, swap one entry and
 * assign the whole list back. UpdateCalibrationCurveInfo either clears everything (null file) or
 * writes each supplied part, optionally pushes this detector's data info to the other detectors
 * through AdjustCalData, and clears result contents when anything differed. RestCalCurve and
 * RestCalPeak copy a standard compound's curve or peak onto each compound whose compound-table row
 * names that standard, and the *ToDataFile methods load a serializer and mark it modified only
 * when the content really changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Google.Protobuf;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        public partial class Detector : IStreamNameResolver
        {
            /// <summary>
            /// Get LSSCalibPeak attay by calibration level and ID
            /// </summary>
            /// <param name="level">Calibration level (Range : 1 - 64)</param>
            /// <param name="id">Compound ID (Range : 1 - 1000)</param>
            /// <param name="calPeak">Calibration Peak</param>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult GetCalInfo(short level, short id, out List<LSSCalibPeak> calPeak)
            {
                // ret is never changed after this; every failure leaves through an early return
                // with its own code.
                IoModuleResult ret = IoModuleResult.S_OK;
                List<LSSCalibPeak> _calPeak = new List<LSSCalibPeak>();

                // Without a calibration curve no search is made: the caller gets an empty list
                // together with QUANTI_E_NOCALCURVE.
                if (CalibDataFile.make_calib_curve == 0)
                {
                    calPeak = _calPeak;
                    return IoModuleResult.QUANTI_E_NOCALCURVE;
                }

                // -1 is accepted as a wildcard for either argument; otherwise level must be 1..64
                // and id 1..id_max. For example level 0, or id equal to id_max + 1, returns
                // E_INVALIDARG with an empty list.
                if (level > 64 || (level <= 0 && level != -1) || id > CalibDataFile.id_max || (id <= 0 && id != -1))
                {
                    calPeak = _calPeak;
                    return IoModuleResult.E_INVALIDARG;
                }

                // The branch is chosen by which arguments are -1: both (everything), level only
                // (one compound at every level), id only (every compound at one level), or neither
                // (an exact match). Each branch clones the peaks it returns.
                if (level == -1 && id == -1)
                {
                    _calPeak = CalibPeaks.Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }
                else if (level == -1)
                {
                    _calPeak = CalibPeaks.Where(x => x.id_no == id).Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }
                else if (id == -1)
                {
                    _calPeak = CalibPeaks.Where(x => x.level_no == level).Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }
                else
                {
                    // With both values given the result usually holds at most one peak, but it is
                    // still returned as a list.
                    _calPeak = CalibPeaks.Where(x => x.level_no == level && x.id_no == id).Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }

                calPeak = _calPeak;
                return ret;
            }

            public LSSCalibPeak GetCalibPeak(short level, short id)
            {
                // Returns null when no peak has this level and id, otherwise a clone of the first
                // match. Unlike GetCalInfo there is no curve check, range check or -1 wildcard.
                return CalibPeaks.Find(x => x.level_no == level && x.id_no == id)?.Clone();
            }

            /// <summary>
            /// Replace calibration peak
            /// </summary>
            /// <param name="calPeak">Calibration peak</param>
            /// <returns>IoModuleResult</returns>
            internal IoModuleResult SetCalibPeak(LSSCalibPeak calPeak)
            {
                IoModuleResult ret = IoModuleResult.S_OK;
                // The level and id carried by the new peak select the stored entry it replaces.
                short level = calPeak.level_no;
                short id = calPeak.id_no;

                if (CalibDataFile.make_calib_curve == 0)
                {
                    return IoModuleResult.QUANTI_E_NOCALCURVE;
                }

                // No -1 wildcard here: both values must name one concrete entry.
                if ((level > 64 || level <= 0) || (id > CalibDataFile.id_max || id <= 0))
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // The list is copied, changed and assigned back through the CalibPeaks setter as a
                // whole. A peak must already exist for this level and id, because this method only
                // replaces entries and never adds one.
                List<LSSCalibPeak> calPeaks = new List<LSSCalibPeak>(CalibPeaks);
                int index = calPeaks.FindIndex(x => x.level_no == level && x.id_no == id);
                Trace.Assert(index >= 0);
                // The argument object itself goes into the list, without a Clone.
                calPeaks[index] = calPeak;
                CalibPeaks = calPeaks;

                return ret;
            }

            /// <summary>
            /// Get LSSCalibPeak array by calibration level and ID
            /// </summary>
            /// <param name="level">Calibration level (Range : 1 - 64)</param>
            /// <param name="group">Compound ID (Range : 1 - 100)</param>
            /// <param name="calPeak">Calibration Peak</param>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult GetGroupCalInfo(short level, short group, out List<LSSCalibPeak> calPeak)
            {
                // Same filtering scheme as GetCalInfo, but over GroupCalibPeaks, where id_no holds
                // the group number. The method is gated by make_calib_curve_group and bounded by
                // group_max.
                IoModuleResult ret = IoModuleResult.S_OK;
                List<LSSCalibPeak> _calPeak = new List<LSSCalibPeak>();

                if (CalibDataFile.make_calib_curve_group == 0)
                {
                    calPeak = _calPeak;
                    return IoModuleResult.QUANTI_E_NOCALCURVE;
                }

                // For example level 3 with group -1 returns the peaks of every group at level 3.
                if (level > 64 || (level <= 0 && level != -1) || (group > CalibDataFile.group_max || (group <= 0 && group != -1)))
                {
                    calPeak = _calPeak;
                    return IoModuleResult.E_INVALIDARG;
                }

                if (level == -1 && group == -1)
                {
                    _calPeak = GroupCalibPeaks.Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }
                else if (level == -1)
                {
                    _calPeak = GroupCalibPeaks.Where(x => x.id_no == group).Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }
                else if (group == -1)
                {
                    _calPeak = GroupCalibPeaks.Where(x => x.level_no == level).Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }
                else
                {
                    _calPeak = GroupCalibPeaks.Where(x => x.level_no == level && x.id_no == group).Select(x =>
                    {
                        return x.Clone();
                    }).ToList();
                }

                calPeak = _calPeak;
                return ret;
            }

            public LSSCalibPeak GetGroupCalibPeak(short level, short id)
            {
                // Returns null when no group peak matches the level and group number, otherwise a
                // clone.
                return GroupCalibPeaks.Find(x => x.level_no == level && x.id_no == id)?.Clone();
            }

            /// <summary>
            /// Replaces one group peak, matched by level and by the group number in id_no. The id
            /// bound is group_max, and the curve check reads make_calib_curve.
            /// </summary>
            private IoModuleResult SetGroupCalibPeak(LSSCalibPeak calPeak)
            {
                IoModuleResult ret = IoModuleResult.S_OK;
                short level = calPeak.level_no;
                short id = calPeak.id_no;

                if (CalibDataFile.make_calib_curve == 0)
                {
                    return IoModuleResult.QUANTI_E_NOCALCURVE;
                }

                if ((level > 64 || level <= 0) || (id > CalibDataFile.group_max || id <= 0))
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // Uses the same copy-replace-assign pattern as SetCalibPeak, this time over
                // GroupCalibPeaks.
                List<LSSCalibPeak> calPeaks = new List<LSSCalibPeak>(GroupCalibPeaks);
                int index = calPeaks.FindIndex(x => x.level_no == level && x.id_no == id);
                Trace.Assert(index >= 0);
                calPeaks[index] = calPeak;
                GroupCalibPeaks = calPeaks;

                return ret;
            }

            /// <summary>
            /// A null or empty name gives E_INVALIDARG. Identical names return S_OK without
            /// touching the file name list. Otherwise the rename is passed to ReplaceFileName with
            /// true as its third argument.
            /// </summary>
            public IoModuleResult ReplaceDataFileName(string beforeName, string afterName)
            {
                IoModuleResult ret = IoModuleResult.S_OK;

                if (string.IsNullOrEmpty(beforeName) || string.IsNullOrEmpty(afterName))
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                if (beforeName == afterName)
                {
                    return IoModuleResult.S_OK;
                }

                CalibDataFile.FileNames.ReplaceFileName(beforeName, afterName, true);
                return ret;
            }

            /// <summary>
            /// Looks up one calibration data info entry, with level 1..64 and repeat 1..10.
            /// Out-of-range arguments are logged and give E_INVALIDARG. A valid key with no entry
            /// gives S_FALSE. Both of these return null, and a found entry is returned as a clone
            /// with S_OK.
            /// </summary>
            public ValueTuple<IoModuleResult, LSSCalibDataInfo> GetCalDataInfoPtr(short level, short repeat)
            {
                if ((level > 64 || level <= 0) || (repeat > 10 || repeat <= 0)) //repeatはdefine化してない
                {
                    IoModuleLogger.Error("Invalid Argument");
                    return (IoModuleResult.E_INVALIDARG, null);
                }

                LSSCalibDataInfo calDataInfo;
                // CalibDataInfo is keyed by the (level, repeat) pair.
                if (!CalibDataInfo.TryGetValue((level, repeat), out calDataInfo))
                {
                    return (IoModuleResult.S_FALSE, null);
                }

                return (IoModuleResult.S_OK, calDataInfo.Clone());
            }

            /// <summary>
            /// AdjustCalData calls this on each other detector, passing the source detector's file.
            /// Only when the two file name lists differ does it copy av_times and set IsModified so
            /// the change is saved. The result is always the value 0.
            /// </summary>
            internal IoModuleResult AdjustCalDataFile(LSSCalibDataFile calDataFile)
            {
                IoModuleResult ret = 0;
                if (!CalibDataFile.FileNames.Items.SequenceEqual(calDataFile.FileNames.Items))
                {
                    // The array is cloned so that the two detectors do not share one av_times
                    // array.
                    CalibDataFile.av_times = (short[])calDataFile.av_times.Clone();
                    _CalibDataFileSerializer.IsModified = true;
                }

                return ret;
            }

            /// <summary>
            /// Works in two modes. A null pCalData wipes all calibration data and results.
            /// Otherwise it stores each non-null part, and only when the new data differs from the
            /// stored data does it clear the computed results.
            /// </summary>
            public IoModuleResult UpdateCalibrationCurveInfo(LSSDataProcObject dataProcObj, LSSCalibDataFile pCalData, IEnumerable<LSSCalibCurve> pCalCurve, IEnumerable<LSSCalibPeak> pCalPeak
                                                        , IEnumerable<LSSCalibCurve> pCalCurveGroup, IEnumerable<LSSCalibPeak> pCalPeakGroup, IEnumerable<LSSCalibDataInfo> pCalDataInfo
                                                        , bool bAdjustCalData)
            {
                IoModuleResult ret = IoModuleResult.S_OK;

                // Condition : "pCalData = NULL"
                if (pCalData == null)
                {
                    // ret is still S_OK at this point, so the first step always runs; each later
                    // step runs only if every step before it succeeded.
                    if (Tool.Succeeded(ret))
                    {
                        ret = ClearCalibrationData();
                        if (Tool.Failed(ret))
                        {
                            IoModuleLogger.Error("[Failed: UpdateCalibrationCurveInfo] Failed to clear calibration data.");
                        }
                    }

                    if (Tool.Succeeded(ret))
                    {
                        ret = ClearCompoundResultsContents();
                        if (Tool.Failed(ret))
                        {
                            IoModuleLogger.Error("[Failed: UpdateCalibrationCurveInfo] Failed to clear compound results.");
                        }
                    }

                    if (Tool.Succeeded(ret))
                    {
                        ret = ClearGroupResultsContents();
                        if (Tool.Failed(ret))
                        {
                            IoModuleLogger.Error("[Failed: UpdateCalibrationCurveInfo] Failed to clear group results.");
                        }
                    }

                    // The adjust step is not gated on ret, and its result replaces whatever code
                    // the clear steps left.
                    if (bAdjustCalData)
                    {
                        ret = AdjustCalData(dataProcObj);
                        if (Tool.Failed(ret))
                        {
                            IoModuleLogger.Error("[Failed: UpdateCalibrationCurveInfo] Failed to adjust calibration data.");
                        }
                    }

                    return ret;
                }

                // Set true below when any supplied part differs from what is stored.
                bool bModified = false;

                // The changed check must run before the setters below overwrite the stored data.
                // After that the comparison would always match. A null argument counts as
                // unchanged, as the setters below skip null input.
                if (!CalibDataFile.Equals(pCalData) || (pCalDataInfo != null && !CalibDataInfo.Values.SequenceEqual(pCalDataInfo))
                    || (pCalCurve != null && !CalibCurves.SequenceEqual(pCalCurve)) || (pCalPeak != null && !CalibPeaks.SequenceEqual(pCalPeak))
                    || (pCalCurveGroup != null && !GroupCalibCurves.SequenceEqual(pCalCurveGroup)) || (pCalPeakGroup != null && !GroupCalibPeaks.SequenceEqual(pCalPeakGroup)))
                {
                    bModified = true;
                }

                if (Tool.Succeeded(ret))
                {
                    // pCalData is non-null here, so the file part is always written.
                    SetCalibDataFileToDataFile(pCalData);
                }

                // Each item is cloned before it is stored, so the detector keeps no references
                // into the caller's collection.
                if (Tool.Succeeded(ret) && pCalDataInfo != null)
                {
                    List<LSSCalibDataInfo> calibDataInfos = new List<LSSCalibDataInfo>();
                    foreach (LSSCalibDataInfo item in pCalDataInfo)
                    {
                        calibDataInfos.Add(item.Clone());
                    }

                    SetCalibDataInfo(calibDataInfos);
                }

                if (Tool.Succeeded(ret))
                {
                    // AdjustCalData runs after the new data info has been stored, so the other
                    // detectors receive the updated CalibDataInfo values. Peaks and curves are
                    // written after it.
                    if (bAdjustCalData)
                    {
                        ret = AdjustCalData(dataProcObj);
                    }
                }

                // A null collection leaves the matching stored peaks or curves untouched; the same
                // holds for the three blocks below.
                if (Tool.Succeeded(ret) && pCalPeak != null)
                {
                    List<LSSCalibPeak> calibPeaks = new List<LSSCalibPeak>();
                    foreach (LSSCalibPeak item in pCalPeak)
                    {
                        calibPeaks.Add(item.Clone());
                    }
                    SetCalibPeakToDataFile(calibPeaks);
                }

                if (Tool.Succeeded(ret) && pCalCurve != null)
                {
                    List<LSSCalibCurve> calibCurves = new List<LSSCalibCurve>();
                    foreach (LSSCalibCurve item in pCalCurve)
                    {
                        calibCurves.Add(item.Clone());
                    }

                    SetCalibCurveToDataFile(calibCurves);
                }

                if (Tool.Succeeded(ret) && pCalPeakGroup != null)
                {
                    List<LSSCalibPeak> calibPeaks = new List<LSSCalibPeak>();
                    foreach (LSSCalibPeak item in pCalPeakGroup)
                    {
                        calibPeaks.Add(item.Clone());
                    }
                    SetGroupCalibPeakToDataFile(calibPeaks);
                }

                if (Tool.Succeeded(ret) && pCalCurveGroup != null)
                {
                    List<LSSCalibCurve> calibCurves = new List<LSSCalibCurve>();
                    foreach (LSSCalibCurve item in pCalCurveGroup)
                    {
                        calibCurves.Add(item.Clone());
                    }

                    SetGroupCalibCurveToDataFile(calibCurves);
                }

                // The compound and group results were computed from the old calibration, so they
                // are cleared only when something changed. An identical update keeps them.
                if (bModified)
                {
                    if (Tool.Succeeded(ret))
                    {
                        ret = ClearCompoundResultsContents();
                        if (Tool.Failed(ret))
                        {
                            IoModuleLogger.Error("[Failed: UpdteCalibrationCurveInfo] Failed to clear compound results.");
                        }
                    }

                    if (Tool.Succeeded(ret))
                    {
                        ret = ClearGroupResultsContents();
                        if (Tool.Failed(ret))
                        {
                            IoModuleLogger.Error("[Failed: UpdateCalibrationCurveInfo] Failed to clear group results.");
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// Brings the other detectors of dataProcObj in line with this one. If this detector's
            /// serializer has no calibration data info, the other detectors' calibration data and
            /// results are cleared. Otherwise this detector's data info is copied into each of them
            /// and their calibration files are adjusted.
            /// </summary>
            private IoModuleResult AdjustCalData(LSSDataProcObject dataProcObj)
            {
                IoModuleResult ret = IoModuleResult.S_OK;
                if (_CalibDataInfoSerializer.CalibDataInfoDict == null || _CalibDataInfoSerializer.CalibDataInfoDict.Count == 0)
                {
                    // Detectors are numbered from 1, so loop index i refers to detector i + 1, and
                    // this detector is skipped by comparing No. The loop condition stops at the
                    // first failure. For example, with three detectors and No = 2, detectors 1 and
                    // 3 are processed.
                    for (int i = 0; i < dataProcObj.Detectors.Count() && Tool.Succeeded(ret); i++)
                    {
                        if (this.No == i + 1)
                        {
                            continue;   //スキップ処理
                        }

                        Detector detector = dataProcObj.GetDetector(i + 1);

                        if (Tool.Succeeded(ret))
                        {
                            ret = detector.ClearCalibrationData();
                            if (Tool.Failed(ret))
                            {
                                IoModuleLogger.Error("[Failed: AdjustCalData] Failed to clear caribration curve info.");
                            }
                        }

                        if (Tool.Succeeded(ret))
                        {
                            ret = detector.ClearCompoundResultsContents();
                            if (Tool.Failed(ret))
                            {
                                IoModuleLogger.Error("[Failed: AdjustCalData] Failed to clear compound results.");
                            }
                        }

                        if (Tool.Succeeded(ret))
                        {
                            ret = detector.ClearGroupResultsContents();
                            if (Tool.Failed(ret))
                            {
                                IoModuleLogger.Error("[Failed: AdjustCalData] Failed to clear group results.");
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataProcObj.Detectors.Count() && Tool.Succeeded(ret); i++)
                    {
                        if (this.No == i + 1)
                        {
                            continue;   //スキップ処理
                        }

                        Detector detector = dataProcObj.GetDetector(i + 1);

                        if (Tool.Succeeded(ret))
                        {
                            // The info objects are passed as they are, without the Clone used in
                            // UpdateCalibrationCurveInfo.
                            var calibDataInfo = new List<LSSCalibDataInfo>();
                            foreach (var item in CalibDataInfo.Values)
                            {
                                calibDataInfo.Add(item);
                            }

                            detector.SetCalibDataInfo(calibDataInfo);
                        }
                        if (Tool.Succeeded(ret))
                        {
                            // Each detector compares its own file with this detector's
                            // CalibDataFile.
                            ret = detector.AdjustCalDataFile(CalibDataFile);
                            if (Tool.Failed(ret))
                            {
                                IoModuleLogger.Error("[Failed: AdjustCalData] Failed to adjust calibration data file.");
                            }
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// Replaces all six calibration properties with new empty objects and always returns
            /// S_OK.
            /// </summary>
            private IoModuleResult ClearCalibrationData()
            {
                IoModuleResult ret = IoModuleResult.S_OK;

                CalibDataFile = new LSSCalibDataFile();
                CalibDataInfo = new LSSCalibDataInfoDictionary();
                CalibPeaks = new List<LSSCalibPeak>();
                CalibCurves = new List<LSSCalibCurve>();
                GroupCalibPeaks = new List<LSSCalibPeak>();
                GroupCalibCurves = new List<LSSCalibCurve>();

                return ret;
            }

            /// <summary>
            /// Makes each compound that names a standard (nStd_id) take the standard's curve while
            /// keeping its own id_no. List position i stands for compound id i + 1. For example,
            /// with row 4 (id 5) having nStd_id 2, position 4 becomes a clone of position 1 with
            /// its id_no reset to 5.
            /// </summary>
            private IoModuleResult RestCalCurve()
            {
                //Idにかかわらず、LSSCalibCurveを全てコピー
                var calCurveTemp = CalibCurves.Select(x => x.Clone()).ToList();

                // Positions past the compound table's id_max are left as they are.
                for (int i = 0; i < CalibDataFile.id_max; i++)
                {
                    if (i < CompoundTable.id_max)
                    {
                        int std_id = CompoundTable.Rows[i].nStd_id;
                        if (0 < std_id && std_id <= CompoundTable.id_max)
                        {
                            //CompoundTableのIDだけ残す
                            var id = calCurveTemp[i].id_no;
                            // This reads from calCurveTemp, so a standard at a lower position is
                            // copied after any replacement it already received earlier in the
                            // loop.
                            calCurveTemp[i] = calCurveTemp[std_id - 1].Clone();
                            calCurveTemp[i].id_no = id;
                        }
                    }
                }
                CalibCurves = calCurveTemp;

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Follows the same idea as RestCalCurve for peaks, but the standard is found by its
            /// (id, level) key instead of by list position.
            /// </summary>
            internal IoModuleResult RestCalPeak()  //内部利用のみでSerializeされないのでprivateは必須ではない
            {
                // Maps (id_no, level_no) to a position in CalibPeaks, counting only positive ids.
                // ToDictionary throws ArgumentException if two peaks share one pair.
                var stdCalibPeakmap = CalibPeaks.Select((calibPeak, index) => new { calibPeak, index })
                    .Where(x => x.calibPeak.id_no > 0)
                    .ToDictionary(x => (x.calibPeak.id_no, x.calibPeak.level_no), x => x.index);
                // Results are built in a cloned list, while standards are read from CalibPeaks, so
                // every copy starts from a standard's stored values.
                var calPeaks = CalibPeaks.Select(x => x.Clone()).ToList();

                for (int i = 0; i < calPeaks.Count; ++i)
                {
                    var id_no = calPeaks[i].id_no;
                    // id_no is used as a 1-based row index into the compound table. A peak
                    // whose id lies past the table keeps its own values, as its curve does.
                    if (id_no > 0 && id_no <= CompoundTable.id_max)
                    {
                        var stdId = CompoundTable.Rows[id_no - 1].nStd_id;
                        int index;
                        // For example, a peak with id 7 at level 2 whose row 6 has nStd_id 3 is
                        // replaced by a copy of the peak keyed (3, 2) if one exists. If none
                        // exists, the peak stays unchanged.
                        if (stdId > 0 && CompoundTable.id_max >= stdId && stdCalibPeakmap.TryGetValue((stdId, calPeaks[i].level_no), out index))
                        {
                            var stdCalibPeak = CalibPeaks[index];
                            var calibPeak = stdCalibPeak.Clone();
                            calibPeak.id_no = id_no;
                            // Drift and noise stay the compound's own while every other field
                            // comes from the standard. The loop runs over the standard's PeakInfo
                            // length and indexes the compound's array with the same j.
                            for (int j = 0; j < stdCalibPeak.PeakInfo.Length; j++)
                            {
                                calibPeak.PeakInfo[j].dDrift = CalibPeaks[i].PeakInfo[j].dDrift;
                                calibPeak.PeakInfo[j].dNoise = CalibPeaks[i].PeakInfo[j].dNoise;
                            }
                            calPeaks[i] = calibPeak;
                        }
                    }
                }

                CalibPeaks = calPeaks;
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Loads the compound curve serializer and replaces its list only when the contents
            /// differ, setting IsModified so the change is written. Equal input leaves the flag as
            /// it was.
            /// </summary>
            internal void SetCalibCurveToDataFile(IEnumerable<LSSCalibCurve> calCurve)
            {
                _compCalibCurveSerializer.Load(true);
                if (!_compCalibCurveSerializer.CalibCurves.SequenceEqual(calCurve))
                {
                    _compCalibCurveSerializer.CalibCurves = new List<LSSCalibCurve>(calCurve);
                    _compCalibCurveSerializer.IsModified = true;
                }

                return;
            }

            /// <summary>
            /// Returns null when there is no compound curve serializer, otherwise the serializer's
            /// list after loading it.
            /// </summary>
            internal List<LSSCalibCurve> GetCalibCurveToDataFile()
            {
                List<LSSCalibCurve> calCurve = null;
                if (_compCalibCurveSerializer != null)
                {
                    _compCalibCurveSerializer.Load(true);
                    calCurve = _compCalibCurveSerializer.CalibCurves;
                }

                return calCurve;
            }

            /// <summary>
            /// Uses the same load-compare-replace pattern for the compound peak serializer.
            /// </summary>
            internal void SetCalibPeakToDataFile(IEnumerable<LSSCalibPeak> calPeak)
            {
                _compCalibPeakSerializer.Load(true);
                if (!_compCalibPeakSerializer.CalibPeaks.SequenceEqual(calPeak))
                {
                    _compCalibPeakSerializer.CalibPeaks = new List<LSSCalibPeak>(calPeak);
                    _compCalibPeakSerializer.IsModified = true;
                }
            }

            internal List<LSSCalibPeak> GetCalibPeaksToDataFile()
            {
                List<LSSCalibPeak> calExPeak = null;
                if (_compCalibPeakSerializer != null)
                {
                    // Passes false to Load, where the other getters in this file pass true.
                    _compCalibPeakSerializer.Load(false);
                    calExPeak = _compCalibPeakSerializer.CalibPeaks;
                }

                return calExPeak;
            }

            /// <summary>
            /// Uses the same load-compare-replace pattern for the group curve serializer.
            /// </summary>
            internal void SetGroupCalibCurveToDataFile(IEnumerable<LSSCalibCurve> groupCalCurve)
            {
                _groupCalibCurveSerializer.Load(true);
                if (!_groupCalibCurveSerializer.CalibCurves.SequenceEqual(groupCalCurve))
                {
                    _groupCalibCurveSerializer.CalibCurves = new List<LSSCalibCurve>(groupCalCurve);
                    _groupCalibCurveSerializer.IsModified = true;
                }
            }

            internal List<LSSCalibCurve> GetGroupCalibCurveToDataFile()
            {
                List<LSSCalibCurve> groupCalCurve = null;
                // Returns null when GetDetectorProc() gives null or its group curve serializer is
                // null. Otherwise it loads and returns this detector's own group curves.
                if (GetDetectorProc()?._groupCalibCurveSerializer != null)
                {
                    _groupCalibCurveSerializer.Load(true);
                    groupCalCurve = _groupCalibCurveSerializer.CalibCurves;
                }

                return groupCalCurve;
            }
        }
    }
}
