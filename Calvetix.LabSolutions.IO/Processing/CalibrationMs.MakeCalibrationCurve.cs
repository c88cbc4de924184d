/*
 * Turns identified peaks into calibration data for compound groups and reads stored calibration
 * peaks back out as per-level points. ToCalPeakDataList_Group sums area and height per group, and
 * SetDefaultToGroupTable fills group settings left at zero from the quantitation parameters.
 * SetPeakData_Group then writes one repeat of one level into the shared calibPeaks list, which
 * holds one CalibPeak per group ID and level. The CalibDataFile extensions keep, per level (1 to
 * 64), a list of up to 10 data file names, and that list's length is the repeat count used for
 * averaging. A repeat therefore enters the averages only once its level already lists at least
 * that many file names.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.MassDataProc;
using static Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject;


namespace Calvetix.LabSolutions.IO.Processing
{
    public static partial class CalibrationMs
    {
        /// <summary>
        /// Returns a search window. When WbFlag is 1 it is scaled from Rt, for example Rt 60000
        /// with a window of 5 gives 60000*5/100/100+1200 = 1230, truncated to int. Otherwise the
        /// stored Band is returned unchanged.
        /// </summary>
        private static int GetWindowBandRange(QuantitationParam quantitationParam, MassCompoundTable compTbl, MassType massType)
        {
            int windowBandRange = 0;

            if (1 == compTbl.WbFlag)
            {
                windowBandRange = compTbl.Rt;

                // The target window applies to IS peaks or when IsTypeTargetKind is true for the
                // GC/MS flag. Every other peak uses the reference window.
                if (PeakTypes.Is == compTbl.Type || compTbl.IsTypeTargetKind(massType == MassType.GCMS))
                {
                    windowBandRange = (int)(windowBandRange * quantitationParam.TargWindow / 100.0 / 100.0 + 1200);
                }
                else
                {
                    windowBandRange = (int)(windowBandRange * quantitationParam.RefWindow / 100.0 / 100.0 + 1200);
                }
            }
            else
            {
                windowBandRange = compTbl.Band;
            }
            return windowBandRange;
        }

        /// <summary>
        /// Copies the quantitation defaults into every group field that is still 0 (or into an
        /// empty unit name), so explicit group settings win. A null group or a null quant ends the
        /// whole loop at that point, leaving later groups untouched.
        /// </summary>
        private static void SetDefaultToGroupTable(this IReadOnlyList<MassGroupTable> groupTables, QuantitationParam quant)
        {
            int Count = groupTables.Count;
            for (int j = 0; j < Count; j++)
            {
                MassGroupTable groupTable = groupTables[j];
                if ((groupTable == null) || (quant == null)) return;

                if (groupTable.MakeCalCurve == 0) groupTable.MakeCalCurve = quant.GroupingMode;
                if (groupTable.CalcBy == 0) groupTable.CalcBy = quant.CalcBy;
                if (groupTable.Function == 0) groupTable.Function = quant.Function;
                if (groupTable.WeightedRegression == 0) groupTable.WeightedRegression = quant.WeightedRegression;
                if (groupTable.ZeroThrough == 0) groupTable.ZeroThrough = quant.ZeroThrough;
                if (groupTable.QMethod == 0) groupTable.QMethod = quant.Method;
                if (groupTable.Unit.Length == 0) groupTable.Unit = quant.UnitName;

                // Set Concentrations for Target Groups
                if ((3 == quant.Method) && (PeakTypes.Target == groupTable.Type))
                {
                    // IsIdNo is a 1-based index into groupTables. A value of 0 or less means there
                    // is no linked IS group, so nothing is copied.
                    short IdNo = groupTable.IsIdNo;
                    if (0 < IdNo)
                    {
                        MassGroupTable isGroupTable = groupTables[IdNo - 1]; // Concentrations from corresponding IS group
                        // A -1 concentration marks a level with no calibration. Under the IS
                        // method a target inherits that mark from its IS group for each of the
                        // first LevelMax levels, so SetPeakData_Group skips those levels for the
                        // target as well.
                        for (int j2 = 0; j2 < quant.LevelMax; j2++)
                        {
                            if (-1.0f == isGroupTable.Conc[j2])
                            {
                                groupTable.Conc[j2] = -1.0f;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an array indexed by groupNo - 1 with one slot per group up to idGroupMax.
        /// Compounds with a group number outside 1..idGroupMax add nothing, and their slot stays at
        /// zero.
        /// </summary>
        private static CalPeakData[] ToCalPeakDataList_Group(IReadOnlyList<MassCompoundTable> compounds, int idGroupMax, IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks)
        {
            var calPeakDataList = new CalPeakData[idGroupMax];

            // Add height and area for each table.
            for (short i = 0; i < compounds.Count; i++)
            {
                MassCompoundTable massCompoundTable = compounds[i];
                short groupNo = massCompoundTable.GroupNo;
                if (0 < groupNo && groupNo <= idGroupMax)
                {
                    // Peaks are looked up by the compound's own IdNo. For example, if compounds 3
                    // and 7 are both in group 2 with areas 100 and 250, slot 1 ends with an area
                    // of 350.
                    var resPeakTable = identifiedPeaks.GetValueOrDefault(massCompoundTable.IdNo, null);
                    if (resPeakTable == null) continue;

                    // groupNo is 1-based. Groups that share a number add their areas and heights
                    // into a single entry. Compound IDs that are missing from identifiedPeaks are
                    // skipped.
                    calPeakDataList[groupNo - 1].area += resPeakTable.Area;
                    calPeakDataList[groupNo - 1].hight += resPeakTable.Height;
                }
            }
            return calPeakDataList;
        }

        /// <summary>
        /// Records repeat time (1-based) of level levelNo for every group. Group i has ID i + 1 and
        /// reads its summed response from calPeakTblArray[i], so the array must be parallel to
        /// groupTables. An existing CalibPeak for that group and level is changed in place; a
        /// missing one is built here and added only at the end.
        /// </summary>
        private static IoModuleResult SetPeakData_Group(CalPeakData[] calPeakTblArray, SampleInfoObject sampleInfo,
        short levelNo, short time, IReadOnlyList<MassGroupTable> groupTables, ref List<CalibPeak> calibPeaks,
        CalibDataFile calibDataFile, QuantitationParam quantParam)
        {
            IoModuleResult ioResult = IoModuleResult.S_OK;
            int Count = groupTables.Count;

            if (0 == Count)
            {
                return IoModuleResult.S_OK;
            }

            // Processing stops at the first failure, so groups already handled keep their updates.
            for (int i = 0; i < Count && ioResult.Succeeded(); i++)
            {
                MassGroupTable groupTable = groupTables[i];

                if ((!ioResult.Failed()) && (groupTable != null))
                {
                    // Conc is indexed by the 1-based level. A -1 concentration or a MakeCalCurve
                    // of 0 means the group takes no part at this level.
                    if ((-1.0f == groupTable.Conc[levelNo - 1]) || (0 == groupTable.MakeCalCurve))
                    {
                        groupTable = null;
                        continue; // no Calibration Setting
                    }

                    bool isNewCalPeak = false;
                    CalibPeak calibPeak = null;
                    (CalibPeak item, short Index) calPeakRefInfo = GetCalPeakRef(calibPeaks, (short)(i + 1), levelNo);
                    calibPeak = calPeakRefInfo.item;

                    if (calibPeak == null)
                    {
                        isNewCalPeak = true;
                        calibPeak = new CalibPeak();
                    }
                    calibPeak.IdNo = (short)(i + 1);
                    calibPeak.LevelNo = levelNo;
                    calibPeak.Conc = groupTable.Conc[levelNo - 1];

                    // The response for this repeat goes into slot time - 1. The same slot is later
                    // rescaled, copied to AreaRaw and divided by the IS response.
                    if (1 == groupTable.CalcBy) // by Area
                    {
                        calibPeak.AreaRatio[time - 1] = calPeakTblArray[i].area;
                    }
                    else // by Height
                    {
                        calibPeak.AreaRatio[time - 1] = calPeakTblArray[i].hight;
                    }

                    int IsGroup = 0;
                    double dArea = 0.0;
                    short current_method = quantParam.Method;
                    if (groupTable != null)
                    {
                        current_method = quantParam.GetCurrentQMethod(groupTable.QMethod);
                    }
                    // Picks the IS group that supplies the divisor. IS and IS-reference groups use
                    // their own sum, which makes their ratio 1. Targets use their linked group at
                    // IsIdNo - 1.
                    if ((1 == groupTable.MakeCalCurve) && (3 == current_method)) // While this source selection & the IS Method
                    {
                        if ((PeakTypes.Is == groupTable.Type) || (PeakTypes.IsRef) == groupTable.Type)
                        {
                            IsGroup = i;
                        }
                        else
                        {
                            IsGroup = groupTable.IsIdNo - 1;
                        }

                        // An unresolvable IS index returns at once, so this group's peak is not
                        // stored and later groups are not processed.
                        if ((IsGroup < 0) || (IsGroup >= Count))
                        {
                            return IoModuleResult.QUANTI_E_NOTEXISTSTDCOMP;
                        }

                        if (1 == groupTable.CalcBy) // by Area
                        {
                            dArea = calPeakTblArray[IsGroup].area;
                        }
                        else // by Height
                        {
                            dArea = calPeakTblArray[IsGroup].hight;
                        }
                    }

                    // Set amount of sample
                    calibPeak.SmplAmount[time - 1] = sampleInfo.SampleAmount;

                    short aveTimes = 0;
                    if (ioResult.Succeeded())
                    {
                        (IoModuleResult ioResult, short aveTimes) getAveTimesResult = calibDataFile.GetAveTimes(levelNo);
                        ioResult = getAveTimesResult.ioResult;
                        aveTimes = getAveTimesResult.aveTimes;
                        ioResult.IfFailedLogError($"Failed to get average times for level: {levelNo} in group ID: {i + 1}");
                    }

                    float smplAmount = 0.0f;
                    // The averaged sample amount is worked out on a clone, so marking this
                    // repeat's peak-info bit affects only the clone. The bit is set only if the
                    // point is enabled, the concentration is nonzero and the response is nonzero.
                    CalibPeak calibPeakClon = calibPeak.Clone();

                    bool peakInfo = (calibPeak.GetEnablePoint(time) && (calibPeak.Conc != 0) && (!(calibPeak.AreaRatio[time - 1] == 0)));
                    calibPeakClon.SetPeakInfo(time, peakInfo);

                    calibPeakClon.CalculateAveragedSampleAmount(aveTimes);
                    smplAmount = calibPeakClon.AvSmplAmount;
                    // If no averaged amount exists, this falls back to the sample's own amount, or
                    // to 1 when that is 0, so the division below never uses zero.
                    if (0 == smplAmount)
                    {
                        smplAmount = (sampleInfo != null && sampleInfo.SampleAmount != 0.0) ? (float)sampleInfo.SampleAmount : 1.0f;
                    }

                    // A dilution factor of 0 is treated as 1.
                    float DilFactor = (sampleInfo != null && sampleInfo.DilutionFactor != 0.0) ? (float)sampleInfo.DilutionFactor : 1.0f;
                    // ignore measured sample amount
                    if (QuantitationParam.USE_DILFACTOR_TO_CURVE_CONC == quantParam.UseDilfactor)
                    {
                        calibPeak.Conc *= smplAmount;
                    }

                    if (QuantitationParam.USE_DILFACTOR_TO_CURVE_AREA == quantParam.UseDilfactor)
                    {
                        calibPeak.AreaRatio[time - 1] *= (double)DilFactor / smplAmount;
                    }

                    // Peak area
                    calibPeak.AreaRaw[time - 1] = calibPeak.AreaRatio[time - 1];

                    // Peak info
                    if (!calibPeak.GetEnablePoint(time) || ((0 != calibPeak.Conc) && (0 == calibPeak.AreaRaw[time - 1])))
                    {
                        calibPeak.PeakInfo &= (short)(~(1 << (time - 1)));
                    }
                    else
                    {
                        calibPeak.PeakInfo |= (short)(1 << (time - 1));
                        calibPeak.DeFlag = 0;
                    }

                    if ((1 == groupTable.MakeCalCurve) && (3 == current_method))
                    {
                        // A nonpositive IS response zeroes both the stored IS area and the ratio
                        // instead of dividing.
                        if (dArea > 0)
                        {
                            calibPeak.AreaIs[time - 1] = dArea;
                            calibPeak.AreaRatio[time - 1] /= dArea; // Area ratio
                        }
                        else
                        {
                            calibPeak.AreaIs[time - 1] = 0;
                            calibPeak.AreaRatio[time - 1] = 0;
                        }

                        MassGroupTable IsGroupTable = null;
                        if ((IsGroup >= 0) && (IsGroup < Count))
                        {
                            IsGroupTable = groupTables[IsGroup];
                        }
                        else
                        {
                            ioResult = IoModuleResult.E_FAIL;
                            ioResult.LogError($"Invalid ISTD group index: {IsGroup} for group ID: {i + 1}, level: {levelNo}");
                        }

                        // ConcStd becomes the IS group's concentration at this level. Outside the
                        // IS path it is 1, so the later divisions by ConcStd in GetCalibPoint
                        // leave values unchanged.
                        if (ioResult.Succeeded())
                        {
                            calibPeak.ConcStd = IsGroupTable.Conc[levelNo - 1]; // Set Concentration of IS (applicable to multi points curve, IS method)
                        }
                        IsGroupTable = null;
                    }
                    else
                    {
                        calibPeak.ConcStd = 1;
                    }

                    // Recomputes the averages over all repeats of this level before the peak is
                    // stored.
                    CalcAverageArea_Group(calibPeak, aveTimes, quantParam, groupTable);
                    if (ioResult.Succeeded())
                    {
                        // Only a newly built peak needs adding. A reused one is already the object
                        // held in the list.
                        if (isNewCalPeak && !AddCalPeak(ref calibPeaks, (short)(i + 1), levelNo, calibPeak))
                        {
                            ioResult = IoModuleResult.E_FAIL;
                            ioResult.LogError($"Failed to add calibration peak for group ID: {i + 1}, level: {levelNo}");
                        }
                    }
                    groupTable = null;
                }
            }

            return ioResult;
        }

        /// <summary>
        /// Stores a clone, replacing the entry for the same group ID and level if one exists and
        /// appending otherwise. The caller's object is therefore not shared with the list, and a
        /// null list is replaced by a new one.
        /// </summary>
        private static bool AddCalPeak(ref List<CalibPeak> calibPeakList, short groupId, short levelNo, CalibPeak calPeak)
        {
            bool bResult = true;

            short index = 0;
            CalibPeak calPeakOld = null;
            (CalibPeak item, short Index) calPeakRefInfo = GetCalPeakRef(calibPeakList, groupId, levelNo);
            calPeakOld = calPeakRefInfo.item;
            index = calPeakRefInfo.Index;
            
            if (calPeakOld != null)
            {
                calibPeakList[index] = calPeak.Clone();
            }
            else
            {
                calibPeakList = (calibPeakList == null) ? new List<CalibPeak>() : calibPeakList;
                if (calibPeakList != null)
                {
                    calibPeakList.Add(calPeak.Clone());
                }
                else
                {
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Returns the first entry matching both group ID and level, with its index. When there is
        /// no match, or the list is null, it returns (null, 0), so callers must test the item, not
        /// the index.
        /// </summary>
        private static (CalibPeak item, short Index) GetCalPeakRef(IReadOnlyList<CalibPeak> calibPeakList, short groupId, short levelNo)
        {
            short index = 0;

            if (calibPeakList != null)
            {
                var calPeakRef = calibPeakList.Select((item, idx) => new { item, idx }).FirstOrDefault(x => x.item.IdNo == groupId && x.item.LevelNo == levelNo);
                if (calPeakRef != null)
                {
                    index = (short)calPeakRef.idx;
                    return (calPeakRef.item, index);
                }
            }
            return (null, index);
        }

        /// <summary>
        /// Averages the first aveTimes repeats whose PeakInfo bit is set. Loop index t tests bit t,
        /// which is repeat t + 1. The ratio average counts only positive ratios: 0.5, 0 and 0.7
        /// give (0.5+0.7)/2 = 0.6.
        /// </summary>
        private static void CalcAverageArea_Group(this CalibPeak calPeak, short aveTimes, QuantitationParam quantParam, MassGroupTable groupTable)
        {
            short time;
            double averArea = 0.0;
            int cnt = 0;

            short current_method = quantParam.Method;
            if (groupTable != null)
            {
                current_method = quantParam.GetCurrentQMethod(groupTable.QMethod);
            }

            // Response ratio of average area
            for (time = 0; time < aveTimes; time++)
            {
                if ((calPeak.PeakInfo & (1 << time)) != 0)
                {
                    double response_ratio = 0.0;

                    // Under the IS method the ratio is rebuilt from AreaRaw and AreaIs. Other
                    // methods use AreaRatio, which SetPeakData_Group did not divide.
                    if (3 == current_method)
                    {
                        if (calPeak.AreaIs[time] != 0)
                        {
                            response_ratio = calPeak.AreaRaw[time] / calPeak.AreaIs[time];
                        }
                        else
                        {
                            response_ratio = 0;
                        }
                    }
                    else
                    {
                        response_ratio = calPeak.AreaRatio[time];
                    }

                    if (response_ratio > 0)
                    {
                        cnt++;
                        averArea += response_ratio;
                    }
                }
            }

            if (cnt > 0)
            {
                averArea /= cnt;
            }
            else
            {
                averArea = 0;
            }
            calPeak.AvAreaRatio = averArea;

            // Average raw area
            averArea = 0.0;
            cnt = 0;

            // Every flagged raw area is added, but only positive ones are counted. For example,
            // 100, 0 and 300 give 400/2 = 200.
            for (time = 0; time < aveTimes; time++)
            {
                if ((calPeak.PeakInfo & (1 << time)) != 0)
                {
                    if (calPeak.AreaRaw[time] > 0)
                    {
                        cnt++;
                    }
                    averArea += calPeak.AreaRaw[time];
                }
            }

            if (cnt > 0)
            {
                averArea /= cnt;
            }
            else
            {
                averArea = 0;
            }
            calPeak.AvAreaRaw = averArea;

            // Calculate the averaged sample amount
            calPeak.CalculateAveragedSampleAmount(aveTimes);
        }
        /// <summary>
        /// Table methods 3 and 4 override the global method. Methods 0, 1, 2, 5 and 6 fall back to
        /// it, and any other value gives -1, which matches no method test. For example, global 1
        /// with table 3 gives 3.
        /// </summary>
        private static short GetCurrentQMethod(this QuantitationParam quantitationParam, short compTableMethod)
        {
            switch (compTableMethod)
            {
                case 1:
                case 2:
                case 5:
                case 6:
                    return quantitationParam.Method;
                case 0:
                    return quantitationParam.Method;
                case 3:
                case 4:
                    return compTableMethod;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Validates level 1..64 and position 1..10, or -1 for the next free position. The resolved
        /// position is written back into timeNo for the caller.
        /// </summary>
        private static IoModuleResult AddFileName(this CalibDataFile calibDataFile, short levelNo, ref short timeNo, string fileName)
        {
            if (levelNo < 1 || levelNo > 64 || ((timeNo < 1 && -1 != timeNo) || timeNo > 10))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioResult = IoModuleResult.S_OK;
            (IoModuleResult ioResult, short timeNo) posAddResult = calibDataFile.GetPosAddAveTimes(levelNo, timeNo);
            ioResult = posAddResult.ioResult;
            timeNo = posAddResult.timeNo;
            ioResult.IfFailedLogError($"Failed to get position for adding average times for level: {levelNo}, time: {timeNo}");

            if (ioResult.Succeeded())
            {
                // With frontStuff false the existing name at that position is set to null rather
                // than removed, so the list keeps its length and positions.
                ioResult = calibDataFile.DeleteFileName(levelNo, timeNo, false);
                ioResult.IfFailedLogError($"Failed to delete file name for level: {levelNo}, time: {timeNo}");

                if (ioResult.Succeeded())
                {
                    short count = 0;

                    if (calibDataFile.FileNameMap.TryGetValue(levelNo, out List<string> strings))
                    {
                        count = (short)strings.Count;

                        // A position within the current count overwrites that entry. A position
                        // past the end appends while fewer than 10 names exist. A level seen for
                        // the first time gets a new one-item list.
                        if (timeNo != -1 && timeNo <= count) // when for modification
                        {
                            ioResult = calibDataFile.SetFileName(levelNo, ref timeNo, fileName);
                            ioResult.IfFailedLogError($"Failed to set file name for level: {levelNo}, time: {timeNo}, file: {fileName}");
                        }
                        else if (count < 10)
                        {
                            strings.Add(fileName);
                        }
                        else
                        {
                            ioResult = IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                            ioResult.LogError($"Calibration average times exceeded maximum for level: {levelNo}, time: {timeNo}, file: {fileName}");
                        }
                    }
                    else
                    {
                        strings = new List<string>();
                        strings.Add(fileName);
                        calibDataFile.FileNameMap.Add(levelNo, strings);
                    }
                }
            }

            return ioResult;
        }

        /// <summary>
        /// Resolves the position for adding a repeat. The tuple's timeNo field from GetAveTimes
        /// holds the level's name count. On invalid arguments or failure the requested timeNo is
        /// returned unchanged.
        /// </summary>
        private static (IoModuleResult ioResult, short timeNo) GetPosAddAveTimes(this CalibDataFile calibDataFile, short levelNo, short timeNo)
        {
            if (levelNo < 1 || levelNo > 64 || calibDataFile == null)
            {
                return (IoModuleResult.E_INVALIDARG, timeNo);
            }
            IoModuleResult ioResult = IoModuleResult.S_OK;

            short aveTimes = 0;
            (IoModuleResult ioResult, short timeNo) getAveTimesResult = calibDataFile.GetAveTimes(levelNo);
            ioResult = getAveTimesResult.ioResult;
            aveTimes = getAveTimesResult.timeNo;
            ioResult.IfFailedLogError($"Failed to get average times for level: {levelNo}");

            if (ioResult.Succeeded())
            {
                short tmpVal = 0;

                if (-1 == timeNo)
                {
                    tmpVal = (short)(aveTimes + 1);
                }
                else
                {
                    tmpVal = timeNo;
                }

                if (tmpVal > 10)
                {
                    ioResult = IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                    ioResult.LogError($"Calibration average times exceeded maximum for level: {levelNo}, time: {timeNo}");
                }
                else
                {
                    timeNo = tmpVal;
                }
            }
            return (ioResult, timeNo);
        }

        /// <summary>
        /// The count includes null entries left by non-shifting deletes. A level with no list
        /// returns 0 with success.
        /// </summary>
        private static (IoModuleResult ioResult, short timeNo) GetAveTimes(this CalibDataFile calibDataFile, short levelNo)
        {
            short aveTimes = 0;
            if (levelNo > 64 || levelNo <= 0 || calibDataFile == null)
            {
                return (IoModuleResult.E_INVALIDARG, aveTimes);
            }

            if (calibDataFile.FileNameMap.TryGetValue(levelNo, out List<string> strings))
            {
                aveTimes = (short)strings.Count;
            }

            return (IoModuleResult.S_OK, aveTimes);
        }

        /// <summary>
        /// Only overwrites an existing slot. An empty name, a missing level, or a position past the
        /// list's end gives E_FAIL, and timeNo is not changed.
        /// </summary>
        private static IoModuleResult SetFileName(this CalibDataFile calibDataFile, short levelNo, ref short timeNo, string fileName)
        {
            if (levelNo < 1 || levelNo > 64 || timeNo < 1 || timeNo > 10)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioResult = IoModuleResult.E_FAIL;
            if (fileName.Length > 0 &&
                calibDataFile.FileNameMap.TryGetValue(levelNo, out List<string> strings) &&
                strings.Count >= timeNo)
            {
                strings[timeNo - 1] = fileName;
                ioResult = IoModuleResult.S_OK;
            }

            return ioResult;
        }

        /// <summary>
        /// -1 targets every name of the level. frontStuff true removes entries and shifts later
        /// ones forward; false sets them to null and keeps positions. S_FALSE means nothing
        /// matched: the level is missing, its list is empty, or the position is past the end.
        /// </summary>
        private static IoModuleResult DeleteFileName(this CalibDataFile calibDataFile, short levelNo, short timeNo, bool frontStuff)
        {
            if (levelNo < 1 || levelNo > 64 || timeNo > 10 || (timeNo <= 0 && -1 != timeNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioResult = IoModuleResult.S_FALSE;

            if (calibDataFile != null && calibDataFile.FileNameMap.TryGetValue(levelNo, out List<string> strings) && 0 < strings.Count)
            {
                if (timeNo >= 1 && timeNo <= strings.Count)
                {
                    if (frontStuff)
                    {
                        strings.RemoveAt(timeNo - 1);
                    }
                    else
                    {
                        strings[timeNo - 1] = null;
                    }
                    ioResult = IoModuleResult.S_OK;
                }
                else if (-1 == timeNo)
                {
                    if (frontStuff)
                    {
                        strings.Clear();
                    }
                    else
                    {
                        for (int i = 0; i < strings.Count; i++)
                        {
                            strings[i] = null;
                        }
                    }
                    ioResult = IoModuleResult.S_OK;
                }
            }

            return ioResult;
        }

        /// <summary>
        /// Builds one CalibPointInfo per level for compound compId from the peaks GetCalInfoRef
        /// returns, each with one CalibPoint per stored repeat. A later peak with the same level
        /// replaces an earlier one in the dictionary.
        /// </summary>
        public static IoModuleResult GetCalibPoint(out Dictionary<short, CalibPointInfo> calibPointInfoDic,
                QuantitationParam quantParam, MassCompoundTable compTable, short compId,
                IReadOnlyList<CalibCurve> calibCurves, IReadOnlyList<CalibPeak> calibPeaks,
                CalibDataFile calibDataFile, string methodPath)
        {
            calibPointInfoDic = new Dictionary<short, CalibPointInfo>();

            if (-1 == compId) // No registered compound (organic acid)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioResult = IoModuleResult.S_OK;

            short method = quantParam.Method;
            if (compTable != null)
            {
                method = quantParam.GetCurrentQMethod(compTable.QMethod);
            }

            // Get calibration peak
            ioResult = GetCalInfoRef(out List<CalibPeak> calibPeakTbl, -1, compId, calibCurves, calibPeaks, calibDataFile);
            ioResult.IfFailedLogError($"Failed to get calibration info for compound ID: {compId}");

            if (ioResult.Succeeded())
            {
                for (int i = 0; i < calibPeakTbl.Count; i++)
                {
                    CalibPeak calPeak = calibPeakTbl[i];

                    var calibPointInfo = new CalibPointInfo
                    {
                        Enable = (calPeak.DeFlag == 0) ? true : false,
                        Conc = calPeak.ConcCalculated,
                        ConcStd = calPeak.Conc,
                        AvAreaRatio = calPeak.AvAreaRatio,
                        AvAreaRF = calPeak.AvAreaRF,
                        AvAreaRaw = calPeak.AvAreaRaw,
                        LevelNo = calPeak.LevelNo,
                        ConcRatio = calPeak.ConcRatio
                    };

                    // This uses the effective method alone, while the curve values below also
                    // depend on whether the compound is an IS.
                    calibPointInfo.AreaHeightAverage = (3 == method) ? calPeak.AvAreaRatio : calPeak.AvAreaRaw;

                    bool bStd = false;
                    double d;
                    bool bOffsetCorrect = (1 == quantParam.UseOffsetCorrect);
                    double blankOffset = 0.0;
                    CalibCurve calCurve = null;
                    // The blank offset comes from the curve at index compId - 1. It is 0 when the
                    // list is missing or compId is outside it.
                    if ((null != calibCurves) && (compId > 0) && (compId <= calibCurves.Count))
                    {
                        calCurve = calibCurves[compId - 1];
                    }
                    if (null != calCurve)
                    {
                        blankOffset = calCurve.BlankOffset;
                    }
                    // This tests the per-table method, the same one used for
                    // AreaHeightAverage.
                    if (3 == method) // Internal method
                    {
                        // Normalisation applies only under the IS method and only to compounds
                        // that are not IS or IS-reference. Those then use ratios and
                        // concentrations divided by ConcStd. A null compTable also counts as
                        // non-IS here.
                        bStd = !(PeakTypes.Is == compTable?.Type || PeakTypes.IsRef == compTable?.Type);
                    }
                    if (bStd)
                    {
                        d = calPeak.AvAreaRatio;
                    }
                    else
                    {
                        d = calPeak.AvAreaRaw;
                    }
                    if (bOffsetCorrect)
                    {
                        d -= blankOffset;
                    }
                    calibPointInfo.CalibrationCurveAverageResponse = d;
                    if (bStd)
                    {
                        // FactorK defaults to 1 without a table. For example, Conc 10, FactorK 2
                        // and ConcStd 5 give 10*2/5 = 4.
                        d = (((double)calPeak.Conc * (compTable?.FactorK ?? 1)) / calPeak.ConcStd);
                    }
                    else
                    {
                        d = ((double)calPeak.Conc * (compTable?.FactorK ?? 1));
                    }
                    calibPointInfo.CalibrationCurveAverageConcentration = d;

                    calibPointInfo.LevelNo = calPeak.LevelNo;
                    // The number of points per level equals the file names stored for that level.
                    var getAveTimesResult = calibDataFile.GetAveTimes(calPeak.LevelNo);
                    if (getAveTimesResult.ioResult.Succeeded())
                    {
                        // Peak info
                        for (int j = 1; j <= getAveTimesResult.timeNo; j++)
                        {
                            if (bStd)
                            {
                                d = calPeak.AreaRaw[j - 1] / calPeak.AreaIs[j - 1];
                            }
                            else
                            {
                                d = calPeak.AreaRaw[j - 1];
                            }
                            if (bOffsetCorrect)
                            {
                                d -= blankOffset;
                            }

                            float calPeakConc = calPeak.Conc;
                            var calibPoint = new CalibPoint();
                            // DataPath is filled only when a data name exists for this level and
                            // repeat. A trailing backslash is trimmed before the file name is
                            // taken.
                            if (GetCalDataName(out string dataPath, out _, calPeak.LevelNo, (short)j, calibDataFile).Succeeded())
                            {
                                calibPoint.DataPath = GenerateSafeFileName(dataPath, Path.GetFileName(dataPath.TrimEnd('\\')), methodPath, false);
                            }
                            calibPoint.AreaHeight = (3 == method) ? calPeak.AreaRatio[j - 1] : calPeak.AreaRaw[j - 1];
                            calibPoint.Enable = calPeak.GetEnablePoint((short)j);
                            calibPoint.AreaRaw = calPeak.AreaRaw[j - 1];
                            calibPoint.AreaRatio = calPeak.AreaRatio[j - 1];
                            calibPoint.AreaIs = calPeak.AreaIs[j - 1];
                            // RF divides this repeat's area ratio by the level's ConcRatio, and is
                            // 0 when ConcRatio is 0.
                            calibPoint.RF = (calibPointInfo.ConcRatio != 0) ? calibPoint.AreaRatio / calibPointInfo.ConcRatio : 0;
                            calibPoint.CalibrationCurveResponse = d;
                            // The per-repeat concentration uses Conc without FactorK, divided by
                            // ConcStd only when normalising.
                            calibPoint.CalibrationCurveConcentration = (double)(bStd ? calPeakConc / calPeak.ConcStd : calPeakConc);
                            calibPointInfo.CalibPointList.Add(calibPoint);
                        }
                    }
                    calibPointInfoDic[calPeak.LevelNo] = calibPointInfo;
                }
            }

            return ioResult;
        }
    }
}
