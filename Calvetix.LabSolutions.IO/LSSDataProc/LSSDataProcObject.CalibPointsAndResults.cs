/*
 * Edits the points of a detector's calibration curves, clears its curves, and exposes its stored
 * parameter and result tables. Every edit works on a copy (a Clone or a ToList of the current
 * collection), changes the copy, and assigns it back through the matching property.
 * EnablePoints_Group and DeletePoint then call CreateCurve and set m_bModCurve. The parameter
 * properties go through the Detector returned by GetDetectorProc and call Load(isSelfDataProc:
 * false) on its serializers. CompoundResults and SetColPerformParamToDataFile use this detector's
 * own serializers with isSelfDataProc: true. SetRecoveryBlankConc copies concentrations from the
 * same-numbered detector of another LSSDataProcObject into the compound and grouping tables, or
 * zeroes them when no source is given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using PARAM = Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
	/// <summary>
	/// Summary description for the class.
	/// </summary>
	public partial class LSSDataProcObject : LssStgObject
	{
        /// <summary>
        /// Summary description for Detector class.
        /// </summary>
        public partial class Detector : IStreamNameResolver
		{
            /// <summary>
            /// Enable or disable curve point in the group calibration curve.
            /// </summary>
            /// <param name="nLevel"> [in] Level number(1-64). </param>
            /// <param name="nTime"> [in] Level time(1-10). </param>
            /// <param name="nID"> [in] Group sample no(1-nGroupMax). </param>
            /// <param name="isEnable"> [in] True to enable, false to disable. </param>
            /// <returns></returns>
            public IoModuleResult EnablePoints_Group(short nLevel, short nTime, short nID, bool isEnable)
            {
                const bool TRUE_ = true;
                LSSCalibPeak calib_p;
                short av_times;
                IEnumerable<int> points;
                IoModuleResult hr;

                // The sample number is bounded by gr_max of the grouping table, so valid values
                // run from 1 to gr_max inclusive.
                if (nID <= 0 || nID > GroupingTableParam.gr_max)
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nID)} is out of range: {nID}");
                    return IoModuleResult.E_INVALIDARG;
                }
                // The upper level bound is tested before the positivity test, so a level above
                // LevelMax reports QUANTI_E_OVERCALLEVEL instead of the generic E_INVALIDARG.
                if (nLevel > QuantitationParam.LevelMax)
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nLevel)}:{nLevel} > {nameof(QuantitationParam.LevelMax)}:{QuantitationParam.LevelMax}.");
                    return IoModuleResult.QUANTI_E_OVERCALLEVEL;
                }
                if (nLevel <= 0)
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nLevel)} is not positive: {nLevel}");
                    return IoModuleResult.E_INVALIDARG;
                }
                // A zero nTime is rejected here; a negative value selects every repetition of the
                // level, as in EnablePoints. nLevel is checked first so the av_times index is in
                // range.
                if (nTime == 0 || nTime > CalibDataFile.av_times[nLevel - 1])
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nTime)} is out of range: {nTime}");
                    return IoModuleResult.E_INVALIDARG;
                }
                // This is checked only after every argument has passed, and it returns
                // QUANTI_E_NOCALCURVE without touching any peak.
                if (CalibDataFile.make_calib_curve == 0)
                {
                    IoModuleLogger.Warning("Calibration curve is not created.");
                    return IoModuleResult.QUANTI_E_NOCALCURVE;
                }

                // calib_p is the peak for this level and group sample. Every flag change below is
                // made on it and only reaches the stored data through SetGroupCalibPeak.
                calib_p = GetGroupCalibPeak(nLevel, nID);

                // The repetition count comes from the data file and is used both to build the
                // point list and to recompute flags and averages below.
                av_times = CalibDataFile.av_times[nLevel - 1];
                // Points are 1-based and are read at index i - 1. For example, with av_times = 3
                // and nTime = -1 the list is 1, 2, 3; with nTime = 2 it is just 2.
                points = (nTime <= 0) ? Enumerable.Range(1, av_times) : new int[] { nTime };

                if (isEnable == TRUE_)
                {
                    foreach (int i in points)
                    {
                        // Because && binds tighter than ||, a point is enabled if any of three
                        // cases holds. Case one: both ND-peak switches equal 1. Case two: Method 3
                        // with a positive raw area and a positive internal-standard area. Case
                        // three: any other method with a positive raw area. A point that fails all
                        // three keeps its current state, so enabling is not guaranteed.
                        if (QuantitationParam.IdentifyNdPeaks == 1 && QuantitationParam.UseCalibNdPeaks == 1 ||
                            QuantitationParam.Method == 3 && calib_p.area_raw[i - 1] > 0 && calib_p.area_is[i - 1] > 0 ||
                            QuantitationParam.Method != 3 && calib_p.area_raw[i - 1] > 0)
                        {
                            calib_p.EnablePoint((short)i);
                        }
                    }
                }
                else
                {
                    // Disabling has no area condition; every listed point is disabled.
                    foreach (int i in points)
                    {
                        calib_p.DisablePoint((short)i);
                    }
                }
                // The flags must be final before this runs, because UpdateDeFlag and
                // CalcAverageArea recompute from the current point states. The ND switch decides
                // how the average is taken.
                calib_p.UpdateDeFlag(av_times);
                calib_p.CalcAverageArea(av_times, (QuantitationParam.IdentifyNdPeaks == 1));

                // A failure here returns before the curve is rebuilt, and m_bModCurve is left
                // unchanged.
                hr = SetGroupCalibPeak(calib_p);
                hr.IfFailedLogError("Failed to SetGroupCalibPeak");
                if (hr.Failed())
                {
                    return hr;
                }

                // The curve is rebuilt from the updated peak. m_bModCurve is set only when both
                // the write-back and the rebuild succeed.
                hr = CreateCurve();
                hr.IfFailedLogError("Failed to CreateCurve");
                if (hr.Failed())
                {
                    return hr;
                }

                m_bModCurve = TRUE_;
                return hr;
            }

            /// <summary>
            /// Disable specified point.
            /// </summary>
            /// <param name="nLevel"></param>
            /// <param name="nTime"></param>
            /// <returns></returns>
            public IoModuleResult DeletePoint(short nLevel, short nTime)
            {
                // The bounds here are fixed at 64 levels and 10 repetitions, not LevelMax and
                // av_times. A negative nTime is also rejected, so there is no all-repetitions
                // form.
                if (nLevel > 64)
                {
                    IoModuleLogger.Error($"{nameof(nLevel)}:{nLevel} is over than max value:{64}.");
                    return IoModuleResult.QUANTI_E_OVERCALLEVEL;
                }
                if (nLevel <= 0)
                {
                    IoModuleLogger.Error($"Invalid {nameof(nLevel)}:{nLevel}");
                    return IoModuleResult.E_INVALIDARG;
                }
                if (nTime > 10 || nTime <= 0)
                {
                    IoModuleLogger.Error($"Invalid {nameof(nTime)}:{nTime}");
                    return IoModuleResult.E_INVALIDARG;
                }

                // The deletion is made on a clone, and the clone is assigned back through the
                // CalibDataFile setter, so the property receives the edited object as a new value.
                LSSCalibDataFile copy_data_file = CalibDataFile.Clone();

                copy_data_file.DeletePoint(nLevel, nTime);

                this.CalibDataFile = copy_data_file; // Apply changes made locally.

                LSSCalibDataInfoDictionary copy_calib_data_info = CalibDataInfo.Clone();
                // CalibDataInfo is keyed by the (level, repetition) pair, so only the entry for
                // the deleted point is removed.
                copy_calib_data_info.Remove(new System.ValueTuple<int, int>(nLevel, nTime));
                this.CalibDataInfo = copy_calib_data_info;

                // av_times is read from the copy after its DeletePoint has run, so the peaks below
                // are updated with the count the data file holds after the deletion.
                short average_times = copy_data_file.av_times[nLevel - 1];

                bool identifyNdPeaks = QuantitationParam.IdentifyNdPeaks == 1;
                // Every peak is cloned, but only peaks at nLevel have the point deleted; the
                // others are copied unchanged. The same treatment is applied to GroupCalibPeaks
                // below.
                List<LSSCalibPeak> copy_calib_peaks = CalibPeaks.Select(x => x.Clone()).ToList();
                foreach (var item in copy_calib_peaks)
                {
                    if (item.level_no == nLevel)
                    {
                        item.DeletePoint(nTime, average_times, identifyNdPeaks);
                    }
                }
                this.CalibPeaks = copy_calib_peaks; // Apply changes made locally.

                List<LSSCalibPeak> copyGroupCalibPeaks = GroupCalibPeaks.Select(x => x.Clone()).ToList();
                foreach (var item in copyGroupCalibPeaks)
                {
                    if (item.level_no == nLevel)
                    {
                        item.DeletePoint(nTime, average_times, identifyNdPeaks);
                    }
                }
                this.GroupCalibPeaks = copyGroupCalibPeaks; // Apply changes made locally.

                // The CreateCurve result is only logged and then returned. m_bModCurve is set
                // whether or not the rebuild succeeded.
                IoModuleResult hr = CreateCurve();
                hr.IfFailedLogError(nameof(CreateCurve));

                m_bModCurve = true;

                return hr;
            }

            /// <summary>
            /// Remove all levels of the curve, removing all of points.
            /// </summary>
            /// <param name="id"> [in] Curve id(1-64). </param>
            /// <param name="bClearCalPeak">[in] True access cal_peaks, false access group_cal_peaks.</param>
            /// <returns></returns>
            public IoModuleResult ClearCalCurve(short id, bool bClearCalPeak = true)
            {
                // With no detector from GetDetectorProc, S_FALSE is returned and nothing is
                // cleared.
                if (GetDetectorProc() == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                IoModuleResult hr = IoModuleResult.S_OK;

                // ToList gives a new list whose slots are replaced with fresh LSSCalibCurve
                // objects. A positive id clears only slot id - 1, so it must not exceed the list
                // count. Any id below 1, including CONST.DP_CLEAR_ALL, clears every slot.
                List<LSSCalibCurve> copyCalibCurves = CalibCurves.ToList();
                if (id >= 1)
                {
                    copyCalibCurves[id - 1] = new LSSCalibCurve();
                }
                else
                {
                    for (int i = 0; i < copyCalibCurves.Count; i++) // clear all calib_curves.
                    {
                        copyCalibCurves[i] = new LSSCalibCurve();
                    }
                }

                this.CalibCurves = copyCalibCurves; // Apply changes made locally.

                // For a positive id, a peak is blanked only when its id_no matches, and the list
                // is assigned back only if at least one peak matched. For id below 1, every peak
                // is blanked.
                if (bClearCalPeak)
                {
                    List<LSSCalibPeak> copyCalibPeaks = CalibPeaks.ToList();
                    if (id >= 1)
                    {
                        bool modified = false;
                        for (int i = 0; i < copyCalibPeaks.Count; i++)
                        {
                            if (copyCalibPeaks[i].id_no == id)
                            {
                                copyCalibPeaks[i] = new LSSCalibPeak();
                                modified = true;
                            }
                        }

                        if (modified)
                        {
                            this.CalibPeaks = copyCalibPeaks; // Apply changes made locally.
                        }
                    }
                    else
                    {
                        for (int i = 0; i < copyCalibPeaks.Count; i++)
                        {
                            copyCalibPeaks[i] = new LSSCalibPeak();
                        }
                        this.CalibPeaks = copyCalibPeaks; // Apply changes made locally.
                    }
                }

                // make_calib_curve is zeroed on the copy in every case, so the test below in
                // effect asks only whether id is below 1 and no group curve exists.
                LSSCalibDataFile copyCalibDataFile = CalibDataFile.Clone();
                copyCalibDataFile.make_calib_curve = 0;

                // When no curve of either kind remains and id is below 1, the result depends on
                // id. CONST.DP_CLEAR_ALL zeroes only the two startup date-time words. Any other
                // non-positive id replaces the whole data file with a new one. For example, id = 0
                // with make_calib_curve_group = 0 resets the file, while id = 5 keeps all other
                // fields.
                if (id < 1 && copyCalibDataFile.make_calib_curve == 0 && copyCalibDataFile.make_calib_curve_group == 0)
                {
                    if (id == CONST.DP_CLEAR_ALL)
                    {
                        copyCalibDataFile.dwHighStartupDateTime = 0;
                        copyCalibDataFile.dwLowStartupDateTime = 0;
                    }
                    else // id != CONST.DP_CLEAR_ALL
                    {
                        copyCalibDataFile = new LSSCalibDataFile();
                    }
                }
                this.CalibDataFile = copyCalibDataFile; // Apply changes made locally.

                // The same test is repeated on the stored data file. For any non-positive id other
                // than CONST.DP_CLEAR_ALL, it also replaces CalibDataInfo with an empty
                // dictionary; CONST.DP_CLEAR_ALL keeps the point info.
                if (id < 1 && CalibDataFile.make_calib_curve == 0 && CalibDataFile.make_calib_curve_group == 0 &&
                    id != CONST.DP_CLEAR_ALL)
                {
                    CalibDataInfo = new LSSCalibDataInfoDictionary();
                }

                return hr;
            }

            /// <summary>
            /// Remove all levels of the curve, removing all of points.
            /// </summary>
            /// <param name="nGroup">[in] Group id(1-MaxSampleCount), -100(CONST.DP_CLEAR_ALL).</param>
            /// <param name="bClearCalPeak">[in] True access cal_peaks, false access group_cal_peaks.</param>
            /// <returns></returns>
            public IoModuleResult ClearCalcurve_Group(short nGroup, bool bClearCalPeak = true)
            {
                IoModuleResult hr = IoModuleResult.S_OK;
                short i = 0;

                // This mirrors ClearCalCurve for the group curves, group peaks and
                // make_calib_curve_group. A positive nGroup must be a valid index into
                // GroupCalibCurves.
                if (GetDetectorProc() == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                List<LSSCalibCurve> copyGroupCalibCurves = GroupCalibCurves.ToList();
                if (nGroup >= 1)
                {
                    copyGroupCalibCurves[nGroup - 1] = new LSSCalibCurve();
                }
                else
                {
                    for (i = 0; i < copyGroupCalibCurves.Count; i++) // clear all calib_curves.
                    {
                        copyGroupCalibCurves[i] = new LSSCalibCurve();
                    }
                }
                this.GroupCalibCurves = copyGroupCalibCurves; // Apply changes made locally.

                if (bClearCalPeak)
                {
                    List<LSSCalibPeak> copyGroupCalibPeaks = GroupCalibPeaks.ToList();
                    if (nGroup >= 1)
                    {
                        bool modified = false;
                        for (int j = 0; j < copyGroupCalibPeaks.Count; j++)
                        {
                            // Group peaks are matched by id_no against the group number, and the
                            // list is assigned back only when something matched.
                            if (nGroup == copyGroupCalibPeaks[j].id_no)
                            {
                                copyGroupCalibPeaks[j] = new LSSCalibPeak();
                                modified = true;
                            }
                        }

                        if (modified)
                        {
                            this.GroupCalibPeaks = copyGroupCalibPeaks; // Apply changes made locally.
                        }
                    }
                    else
                    {
                        for (i = 0; i < copyGroupCalibPeaks.Count; i++)
                        {
                            copyGroupCalibPeaks[i] = new LSSCalibPeak();
                        }
                        this.GroupCalibPeaks = copyGroupCalibPeaks; // Apply changes made locally.
                    }
                }

                // Only the group flag is zeroed here, so the reset below happens only when
                // make_calib_curve is already 0 and nGroup is below 1.
                LSSCalibDataFile copyCalibDataFile = CalibDataFile.Clone();
                copyCalibDataFile.make_calib_curve_group = 0;

                if (nGroup < 1 && copyCalibDataFile.make_calib_curve == 0 && copyCalibDataFile.make_calib_curve_group == 0)
                {
                    if (nGroup == CONST.DP_CLEAR_ALL)
                    {
                        copyCalibDataFile.dwHighStartupDateTime = 0;
                        copyCalibDataFile.dwLowStartupDateTime = 0;
                    }
                    else // id != CONST.DP_CLEAR_ALL
                    {
                        copyCalibDataFile = new LSSCalibDataFile();
                    }
                }

                this.CalibDataFile = copyCalibDataFile; // Apply changes made locally.

                // As in ClearCalCurve, the point info is emptied for every non-positive nGroup
                // except CONST.DP_CLEAR_ALL.
                if (nGroup < 1 && CalibDataFile.make_calib_curve == 0 && CalibDataFile.make_calib_curve_group == 0 &&
                    nGroup != CONST.DP_CLEAR_ALL)
                {
                    CalibDataInfo = new LSSCalibDataInfoDictionary();
                }

                return hr;
            }

            /// <summary>
            /// Reads and writes go to the serializer of the detector from GetDetectorProc, not
            /// necessarily this one. The getter returns null when that detector or its serializer
            /// is missing, and the setter then does nothing.
            /// </summary>
            public PARAM.ColPerfomParam ColPerformParam
            {
                get
                {
                    PARAM.ColPerfomParam colPerformParam = null;
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._colPerformParamSerializer != null)
                    {
                        lssChrData._colPerformParamSerializer.Load(isSelfDataProc: false);
                        colPerformParam = lssChrData._colPerformParamSerializer.ColPerformParam;
                    }

                    return colPerformParam;
                }

                set
                {
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._colPerformParamSerializer != null)
                    {
                        // Load runs before the assignment, and IsModified is set so the new value
                        // is marked as changed.
                        lssChrData._colPerformParamSerializer.Load(isSelfDataProc: false);
                        lssChrData._colPerformParamSerializer.ColPerformParam = value;
                        lssChrData._colPerformParamSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeColPerformParamSerializer()
            {
                // The serializer is bound to this detector and its stream name, then registered
                // through RegisterStreamSerializer.
                _colPerformParamSerializer = new ColPerformParamSerializer(this, STMN_LSS_COLPERFORMPARAM);
                this.RegisterStreamSerializer(_colPerformParamSerializer);
            }


            /// <summary>
            /// Check if ColPerformResult.
            /// </summary>
            /// <returns>True - exist a ColPerformResult.</returns>
            public bool IsExistColPerformResult()
            {
                // hr records whether every channel had a peak table loaded, and peakCount sums
                // their rows. Both stay at their start values for a PDA detector.
                IoModuleResult hr = IoModuleResult.S_OK;
                int peakCount = 0;
                const int TIMES_ND_PEAKS_MAX = 16;
                bool bRet = false;

                if (!this.IsPDA)
                {
                    foreach (Channel channel in this.Channels)
                    {
                        if (channel.LSSPeakTable == null)
                        {
                            hr = IoModuleResult.E_NOTLOADDATA;
                            break;
                        }
                        peakCount += channel.LSSPeakTable.Table.Count;
                    }
                }


                //Not data(IsPDA, other than IsPDA both)
                if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(hr) && peakCount == 0)
                {
                    bRet = true;
                    return bRet;
                }

                // A channel without a peak table makes the method return false before any value is
                // checked.
                if (Calvetix.LabSolutions.IO.Generic.Tool.Failed(hr))
                {
                    bRet = false;
                    return bRet;
                }

                // The result becomes true as soon as any peak has a non-zero plate number or plate
                // height in its first 16 entries, a non-zero resolution, k prime, tailing factor
                // or separation factor. The breaks leave only the inner loops, but bRet never goes
                // back to false. For example, one peak with every such value zero gives false.
                if (!this.IsPDA)
                {
                    foreach (Channel channel in this.Channels)
                    {
                        foreach (LSSPeakData pData in channel.LSSPeakTable.Table)
                        {
                            // number_theo_plate and height_theo_plate are indexed up to
                            // TIMES_ND_PEAKS_MAX - 1, so each must hold at least 16 entries.
                            for (int uc = 0; uc < TIMES_ND_PEAKS_MAX; uc++)
                            {
                                if (pData.number_theo_plate[uc] != 0.0
                                    || pData.height_theo_plate[uc] != 0.0)
                                {
                                    bRet = true;
                                    break;
                                }
                            }

                            foreach (double rs in pData.resolution)
                            {
                                if (rs != 0)
                                {
                                    bRet = true;
                                    break;
                                }
                            }

                            if (pData.k_prime != 0.0
                                || pData.tailing_factor != 0.0
                                || pData.separation_factor != 0.0)
                            {
                                bRet = true;
                                break;
                            }
                        }
                    }
                }

                return bRet;
            }

            internal void SetColPerformParamToDataFile(PARAM.ColPerfomParam colPerformParam)
            {
                // Unlike the ColPerformParam property, this loads this detector's own serializer.
                // The value is replaced and marked modified only when Compare returns true, and a
                // Clone of the argument is stored, not the argument itself.
                _colPerformParamSerializer.Load(isSelfDataProc: true);
                if (_colPerformParamSerializer.ColPerformParam.Compare(colPerformParam))
                {
                    _colPerformParamSerializer.ColPerformParam = colPerformParam.Clone();
                    _colPerformParamSerializer.IsModified = true;
                }
            }

            /// <summary>
            /// This detector's own serializer is used, with isSelfDataProc: true. The getter
            /// returns null when no serializer exists, and the setter then does nothing.
            /// </summary>
            public LSSCompoundResultTable CompoundResults
            {
                get
                {
                    LSSCompoundResultTable result = null;
                    if (this._compoundResultsSerializer != null)
                    {
                        this._compoundResultsSerializer.Load(isSelfDataProc: true);
                        result = _compoundResultsSerializer.CompoundResults;
                    }
                    return result;
                }
                set
                {
                    if (this._compoundResultsSerializer != null)
                    {
                        this._compoundResultsSerializer.Load(isSelfDataProc: true);
                        _compoundResultsSerializer.CompoundResults = value;
                        _compoundResultsSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeCompoundResultsSerializer()
            {
                this._compoundResultsSerializer = new CompoundResultsSerializer(this, STMN_LSS_COMPOUNDRESULTS);
                this.RegisterStreamSerializer(this._compoundResultsSerializer);
            }

            public IoModuleResult ClearCompoundResultsContents()
            {
                // A null table is treated as an unexpected state: it is logged, Trace.Assert
                // fails, and E_UNEXPECTED is returned.
                if (this.CompoundResults == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    Trace.Assert(false, "Invalid state.");
                    return IoModuleResult.E_UNEXPECTED;
                }

                // A new empty table goes through the setter, which also marks the serializer
                // modified.
                this.CompoundResults = new LSSCompoundResultTable();
                return IoModuleResult.S_OK;
            }

            public IoModuleResult SetCustomParamTitle(string setTitle, Int16 setNo)
            {
                if (this.CompoundResults == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    Trace.Assert(false, "Invalid state.");
                    return IoModuleResult.E_UNEXPECTED;
                }

                // Titles are numbered 1 to 10 and stored at index setNo - 1.
                if (1 > setNo || setNo > 10)
                {
                    IoModuleLogger.Error($"Invalid argument. {nameof(setNo)} = {setNo}");
                    return IoModuleResult.E_INVALIDARG;
                }

                // The table returned by the getter is edited in place, so IsModified is set
                // directly here. It is set only when the title actually changes.
                if (!CompoundResults.custom_param_title[setNo - 1].Equals(setTitle))
                {
                    this.CompoundResults.custom_param_title[setNo - 1] = setTitle;
                    this._compoundResultsSerializer.IsModified = true;
                }
                return IoModuleResult.S_OK;
            }

            public IoModuleResult SetCustomParamResult(double setValue, Int16 setListNo, Int16 setCustomNo)
            {
                if (CompoundResults == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    Trace.Assert(false, "Invalid state.");
                    return IoModuleResult.E_UNEXPECTED;
                }

                // Custom numbers run from 1 to 10. List numbers run from 1 to id_max and select
                // row setListNo - 1. A list number out of range returns E_INVALIDARG without
                // logging.
                if (1 > setCustomNo || setCustomNo > 10)
                {
                    IoModuleLogger.Error($"Invalid argument. {nameof(setCustomNo)} = {setCustomNo}");
                    return IoModuleResult.E_INVALIDARG;
                }

                if (0 < setListNo && setListNo <= CompoundResults.id_max)
                {
                    // The serializer is marked modified on every write, even when the value is
                    // unchanged.
                    CompoundResults.Rows[setListNo - 1].custom_param[setCustomNo - 1] = setValue;
                    this._compoundResultsSerializer.IsModified = true;
                }
                else
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Same pattern as ColPerformParam: the serializer of the GetDetectorProc detector,
            /// loaded with isSelfDataProc: false. The getter returns null when it is unavailable,
            /// and the setter then does nothing.
            /// </summary>
            public PARAM.QuantitationParam QuantitationParam
            {
                get
                {
                    PARAM.QuantitationParam quantitationParam = null;
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._quantitationParamSerializer != null)
                    {
                        lssChrData._quantitationParamSerializer.Load(isSelfDataProc: false);
                        quantitationParam = lssChrData._quantitationParamSerializer.QuantitationParam;
                    }

                    return quantitationParam;
                }

                set
                {
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._quantitationParamSerializer != null)
                    {
                        lssChrData._quantitationParamSerializer.Load(isSelfDataProc: false);
                        lssChrData._quantitationParamSerializer.QuantitationParam = value;
                        lssChrData._quantitationParamSerializer.IsModified = true;
                    }
                }
            }

            /// <summary>
            /// Unlike QuantitationParam, this getter returns a new empty LSSCompoundTable rather
            /// than null when no serializer is reachable. Each read calls Load again.
            /// </summary>
            public LSSCompoundTable CompoundTable
            {
                get
                {
                    LSSCompoundTable compoundTable = new LSSCompoundTable();
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._compoundTableSerializer != null)
                    {
                        lssChrData._compoundTableSerializer.Load(isSelfDataProc: false);
                        compoundTable = lssChrData._compoundTableSerializer.CompoundTable;
                    }

                    return compoundTable;
                }

                set
                {
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._compoundTableSerializer != null)
                    {
                        lssChrData._compoundTableSerializer.Load(isSelfDataProc: false);
                        lssChrData._compoundTableSerializer.CompoundTable = value;
                        lssChrData._compoundTableSerializer.IsModified = true;
                    }
                }
            }

            /// <summary>
            /// Like CompoundTable, this getter falls back to a new empty LSSGroupingTableParam, so
            /// callers such as EnablePoints_Group see that empty table's gr_max when nothing is
            /// loaded.
            /// </summary>
            public LSSGroupingTableParam GroupingTableParam
            {
                get
                {
                    LSSGroupingTableParam groupTable = new LSSGroupingTableParam();
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._groupTableSerializer != null)
                    {
                        lssChrData._groupTableSerializer.Load(isSelfDataProc: false);
                        groupTable = lssChrData._groupTableSerializer.GroupingTableParam;
                    }

                    return groupTable;
                }

                set
                {
                    Detector lssChrData = GetDetectorProc();
                    if (lssChrData?._groupTableSerializer != null)
                    {
                        lssChrData._groupTableSerializer.Load(isSelfDataProc: false);
                        lssChrData._groupTableSerializer.GroupingTableParam = value;
                        lssChrData._groupTableSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeQuantitationParamSerializer()
            {
                // Each Initialize method creates its serializer for this detector and stream name
                // and registers it. The properties above reach these fields through
                // GetDetectorProc.
                _quantitationParamSerializer = new QuantitationParamSerializer(this, STMN_LSS_QUANTITATIONPARAM);
                this.RegisterStreamSerializer(_quantitationParamSerializer);
            }

            private void InitializeCompoundTableSerializer()
            {
                _compoundTableSerializer = new CompoundTableSerializer(this, STMN_LSS_COMPOUNDTABLE);
                this.RegisterStreamSerializer(_compoundTableSerializer);
            }

            private void InitializeGroupTableSerializer()
            {
                _groupTableSerializer = new GroupTableSerializer(this, STMN_LSS_GROUPINGTABLE);
                this.RegisterStreamSerializer(_groupTableSerializer);
            }

            public IoModuleResult GetISCompoundID(Int16 is_grno, out Int16 compId)
            {
                // compId stays 0 when no row matches, and the method still returns S_OK, so
                // callers must test compId rather than the result.
                compId = 0;

                if (this.CompoundTable == null)
                {
                    IoModuleLogger.Error("CompoundTable is null");
                    return IoModuleResult.E_UNEXPECTED;
                }

                // The first row whose is_grno matches and whose type is 2 or 4 wins. For example,
                // rows (is_grno 1, type 1) and (is_grno 1, type 2) give the id_no of the second
                // row.
                LSSCompoundTable.Row foundRow = this.CompoundTable.Rows.FirstOrDefault(row => row.is_grno == is_grno && (row.type == 2 || row.type == 4));
                if (foundRow != null)
                {
                    compId = foundRow.id_no;
                }

                return IoModuleResult.S_OK;
            }

            public IoModuleResult GetISGroupID(Int16 is_grno, out Int16 groupId)
            {
                // groupId stays 0 with S_OK when no row matches.
                groupId = 0;

                if (this.GroupingTableParam == null)
                {
                    IoModuleLogger.Error("GroupingTableParam is null");
                    return IoModuleResult.E_UNEXPECTED;
                }

                // Only type 2 rows are matched here, unlike the compound lookup, which also
                // accepts type 4. The first match's group_no is returned.
                LSSGroupingTableParam.Row foundRow = this.GroupingTableParam.Rows.FirstOrDefault(row => row.is_grno == is_grno && row.type == 2);
                if (foundRow != null)
                {
                    groupId = foundRow.group_no;
                }

                return IoModuleResult.S_OK;
            }

            private IoModuleResult SetRecoveryBlankConc_CompoundTable(LSSDataProcObject lssDataProcOfData)
            {
                const bool TRUE_ = true;
                bool modified = false;

                // A null source zeroes every row. modified records whether any value was non-zero
                // before, so the table is flagged only when something changed.
                if (lssDataProcOfData == null) // All clear
                {
                    foreach (var row in this.CompoundTable.Rows)
                    {
                        if (!modified && row.recovery_blank_conc != 0.0)
                        {
                            modified = TRUE_;
                        }
                        row.recovery_blank_conc = 0.0;
                    }
                }
                else
                {
                    // The source is the detector with the same No in the other object. Rows are
                    // paired by index, so the counts must match; on a mismatch the method returns
                    // before any row is changed.
                    LSSCompoundResultTable compoundResult = lssDataProcOfData.GetDetector(this.No).CompoundResults;
                    LSSCompoundTable compTable = this.CompoundTable;

                    if (compoundResult.id_max != compTable.id_max)
                    {
                        IoModuleLogger.Error("Compound Result count and Compound Table count are not equals.");
                        return IoModuleResult.QUANTI_E_DIFFERENTQUANTPARAM;
                    }
                    for (int j = 0; j < compTable.id_max; j++)
                    {
                        // For example, current values (0, 1.5) with source concentrations (0, 2)
                        // set modified at the second row, and both rows are overwritten either
                        // way.
                        if (!modified && compTable.Rows[j].recovery_blank_conc != compoundResult.Rows[j].conc)
                        {
                            modified = TRUE_;
                        }
                        compTable.Rows[j].recovery_blank_conc = compoundResult.Rows[j].conc;
                    }
                }

                // Rows are edited in place on the table returned by the getter, so the change is
                // flagged with SetModifiedFlag rather than through the setter.
                if (modified)
                {
                    this.CompoundTable.SetModifiedFlag();
                }

                return IoModuleResult.S_OK;
            }

            private IoModuleResult SetRecoveryBlankConc_GroupingTable(LSSDataProcObject lssDataProcOfData)
            {
                const bool TRUE_ = true;
                // With grouping mode 0 the grouping table is left untouched and S_OK is returned.
                if (QuantitationParam.GroupingMode == 0) // 0: OFF
                {
                    return IoModuleResult.S_OK;
                }

                bool modified = false;
                if (lssDataProcOfData == null) // All clear
                {
                    foreach(var row in GroupingTableParam.Rows)
                    {
                        if (!modified && row.recovery_blank_conc != 0.0)
                        {
                            modified = TRUE_;
                        }
                        row.recovery_blank_conc = 0.0;
                    }
                    // In the clear path this returns before the modified check below, so the
                    // zeroed values are flagged here through SetModifiedFlag.
                    if (modified)
                    {
                        this.GroupingTableParam.SetModifiedFlag();
                    }
                    return IoModuleResult.S_OK;
                }

                // The group's total_conc is copied into recovery_blank_conc row by row. group_max
                // must equal gr_max, or the method fails before any row changes.
                LSSGroupingResultTable compoundResult =lssDataProcOfData.GetDetector(this.No).GroupingResultTable;
                LSSGroupingTableParam groupTable = this.GroupingTableParam;

                if (compoundResult.group_max != groupTable.gr_max)
                {
                    IoModuleLogger.Error("Group Result count and Group Table count are not equals.");
                    return IoModuleResult.QUANTI_E_DIFFERENTQUANTPARAM;
                }

                for (int j = 0; j < groupTable.gr_max; j++)
                {
                    if (!modified && groupTable.Rows[j].recovery_blank_conc != compoundResult.Rows[j].total_conc)
                    {
                        modified = TRUE_;
                    }
                    groupTable.Rows[j].recovery_blank_conc = compoundResult.Rows[j].total_conc;
                }

                if (modified)
                {
                    this.GroupingTableParam.SetModifiedFlag();
                }

                return IoModuleResult.S_OK;
            }

            public IoModuleResult SetRecoveryBlankConc(LSSDataProcObject lssDataProcOfData)
            {
                IoModuleResult hr = IoModuleResult.S_OK;

                // The compound table is updated first. If it fails, the grouping table is not
                // touched.
                hr = SetRecoveryBlankConc_CompoundTable(lssDataProcOfData);
                if (hr.Failed())
                {
                    IoModuleLogger.Error($"{nameof(SetRecoveryBlankConc)}() is failed.");
                    Trace.Assert(false);

                    return hr;
                }

                // If the grouping update fails, the compound table changes already made are kept.
                // Each failure is logged and fails a Trace.Assert before the code is returned.
                hr = SetRecoveryBlankConc_GroupingTable(lssDataProcOfData);
                if (hr.Failed())
                {
                    IoModuleLogger.Error($"{nameof(SetRecoveryBlankConc)}() is failed.");
                    Trace.Assert(false);

                    return hr;
                }

                return hr;
            }
        }
    }
}
