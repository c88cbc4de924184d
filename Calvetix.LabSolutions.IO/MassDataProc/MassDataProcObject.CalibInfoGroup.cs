/*
 * Reads, writes, compares and copies the grouped calibration-curve data kept in a
 * CalibGroupObject, and builds calibration points from measured peaks. Most query methods first
 * call LoadCalibInfoGroup, which fills the ParamProc object's group data from three named streams
 * unless it is already loading, and then read ParamProc._calibGroupObj. The loadMine flag switches
 * to this instance's own group object and streams, which comparing and copying need.
 * SaveCalibInfoGroup writes this instance's group object back through the same three stream names,
 * but only once it is marked modified, as CopyCalibInfoGroup does. MakeCalcurveForData turns a
 * data file's peak areas into calibration peaks through SetTotalAreaAllIDs and SetPeakData and
 * then rebuilds the curve. GetCalibPointGroup and GetCalibDataGroup turn the stored group peaks
 * into per-level points and data file paths.
 */
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        /// <summary>
        /// use the calibration data file beside the method file, if it exists
        /// </summary>
        /// <param name="dataPath"></param>
        /// <param name="calibDataPath">absolute path of the calibration data file</param>
        /// <param name="calibDataName">name of the calibration data file</param>
        /// <param name="methodPath">absolute path of the qtfl file</param>
        /// <param name="alwaysReturnLogicalFilePath"></param>
        private void GenerateSafeFileName(out string dataPath, string calibDataPath, string calibDataName, string methodPath, bool alwaysReturnLogicalFilePath)
        {
            // Starts from the stored path, so that path is the result whenever no method path is
            // given.
            dataPath = calibDataPath;
            bool bfilehit = false;
            if (!string.IsNullOrEmpty(methodPath))
            {
                // The candidate sits in the method file's folder under the calibration file's
                // name. For example, method "d\m.qtfl" with name "s1.lcd" gives "d\s1.lcd".
                dataPath = Path.GetDirectoryName(methodPath);
                dataPath = Path.Combine(dataPath, calibDataName);
                bfilehit = File.Exists(dataPath);
            }
            // The sibling path survives only when a method path was given, that file exists, and
            // the caller did not ask for the logical path. In every other case the stored
            // calibration path is returned.
            if (alwaysReturnLogicalFilePath || !bfilehit)
            {
                dataPath = calibDataPath;
            }
        }

        /// <summary>
        /// Checks readability on ParamProc's group object, not on this instance's own one.
        /// </summary>
        private bool IsReadableCalibInfoGroup()
            => ParamProc._calibGroupObj.IsReadable();

        /// <summary>
        /// Load the calibration curve information.
        /// </summary>
        /// <param name="loadMine"></param>
        //
        //	校正曲線情報の入った GROUPING_CALIB_CURVE_INFO 設定項目をロードする。
        //	Called By : MassDataProcObject::LoadCalibInfo()
        //
        internal IoModuleResult LoadCalibInfoGroup(bool loadMine = false)
        {
            // S_OK is also the result when the group object is already loading and the method
            // returns early.
            IoModuleResult retc = IoModuleResult.S_OK;
            CalibGroupObject calibGroupObj = loadMine ?
                _calibGroupObj : ParamProc._calibGroupObj;

            // already loaded.
            if (calibGroupObj.IsLoading)
                return IoModuleResult.S_OK;

            // The streams come from the same object that owns the group data chosen above, so
            // loadMine=true reads this instance's storage and false reads ParamProc's.
            MassDataProcObject objProc =
                loadMine ? this : ParamProc;

            //	キャッシュ取得
            System.Runtime.InteropServices.ComTypes.IStream stgCurveInfo = null;
            // Kept null until opened, so the close calls below can run on every path, including
            // after an early failure.
            System.Runtime.InteropServices.ComTypes.IStream stgPeakInfo = null;
            System.Runtime.InteropServices.ComTypes.IStream stgDataFile = null;
            // Each stream is opened only if the one before it succeeded. The group object is
            // filled only when all three are open, and the first failing code is the one returned.
            retc = objProc.GetStream(STMN_GROUPINGCALIBCURVEINFO, out stgCurveInfo);
            if (Tool.Succeeded(retc))
            {
                retc = objProc.GetStream(STMN_GROUPINGCALIBPEAKINFO, out stgPeakInfo);
                if (Tool.Succeeded(retc))
                {
                    retc = objProc.GetStream(STMN_GROUPINGCALIBDATAFILE, out stgDataFile);
                    if (Tool.Succeeded(retc))
                    {
                        retc = calibGroupObj.LoadCalibInfo(stgCurveInfo, stgPeakInfo, stgDataFile);
                    }
                }
            }

            // All three closes run whatever the outcome, so a stream opened before a later failure
            // is still handed back; streams never opened are passed as null.
            objProc.CloseStream(stgCurveInfo);
            objProc.CloseStream(stgPeakInfo);
            objProc.CloseStream(stgDataFile);
            stgCurveInfo = null;
            stgPeakInfo = null;
            stgDataFile = null;

            // This is the failure code of the first stream that could not be opened, or otherwise
            // the result of CalibGroupObject.LoadCalibInfo.
            return retc;
        }

        //
        //	校正曲線情報の格納
        //
        internal IoModuleResult SaveCalibInfoGroup()
        {
            // Stays S_OK when there is nothing to write, that is when this instance's group object
            // is null or unmodified.
            IoModuleResult retc = IoModuleResult.S_OK;

            // Only this instance's own group object is saved, never ParamProc's. The modified flag
            // is what CopyCalibInfoGroup sets.
            if (_calibGroupObj?.IsModified ?? false)
            {
                //	書き込みキャッシュ取得
                System.Runtime.InteropServices.ComTypes.IStream stgPeakInfo = null;
                System.Runtime.InteropServices.ComTypes.IStream stgDataFile = null;
                System.Runtime.InteropServices.ComTypes.IStream stgCurveInfo;
                // Write streams are opened in the same order and under the same names that
                // LoadCalibInfoGroup reads. Each later stream is skipped once one fails.
                retc = GetStreamSave(STMN_GROUPINGCALIBCURVEINFO, out stgCurveInfo);
                if (Tool.Succeeded(retc))
                {
                    retc = GetStreamSave(STMN_GROUPINGCALIBPEAKINFO, out stgPeakInfo);
                    if (Tool.Succeeded(retc))
                    {
                        retc = GetStreamSave(STMN_GROUPINGCALIBDATAFILE, out stgDataFile);
                        if (Tool.Succeeded(retc))
                        {
                            retc = _calibGroupObj.SaveCalibInfo(stgCurveInfo, stgPeakInfo, stgDataFile);
                        }
                    }
                }

                // Closes every write stream regardless of the outcome, mirroring the load path.
                CloseStream(stgCurveInfo);
                CloseStream(stgPeakInfo);
                CloseStream(stgDataFile);
                stgCurveInfo = null;
                stgPeakInfo = null;
                stgDataFile = null;
            }

            return retc;
        }

        //
        //	グルーピング情報の比較
        //
        private bool IsCompareCalibInfoGroup(MassDataProcObject srcObj)
        {
            // Any load failure on either side yields false, the same answer as a real difference.
            bool bresult = false;

            // Both sides load into their own group objects (loadMine=true), so the comparison
            // never touches ParamProc's shared copy.
            IoModuleResult retc = LoadCalibInfoGroup(true);
            if (Tool.Succeeded(retc))
            {
                retc = srcObj.LoadCalibInfoGroup(true);
            }

            if (Tool.Succeeded(retc))
            {
                bresult = _calibGroupObj.Compare(srcObj._calibGroupObj);
            }

            return bresult;
        }

        //
        //	グルーピング情報のコピー
        //
        private IoModuleResult CopyCalibInfoGroup(MassDataProcObject fromObj)
        {
            // Loads this instance's own data first so the copy overwrites loaded content. The
            // source is loaded only if that succeeded.
            IoModuleResult retc = LoadCalibInfoGroup(true);
            if (Tool.Succeeded(retc))
            {
                retc = fromObj.LoadCalibInfoGroup(true);
            }

            // A source that is not loading leaves the target untouched and returns the successful
            // load code.
            if (Tool.Succeeded(retc) && fromObj._calibGroupObj.IsLoading)
            {
                retc = _calibGroupObj.CopyFrom(fromObj._calibGroupObj);

                if (Tool.Succeeded(retc))
                {
                    // Marks the target modified so a later SaveCalibInfoGroup actually writes the
                    // copied data.
                    _calibGroupObj.SetModifiedFlag();
                }
            }

            return retc;
        }

        //
        //	グルーピング情報のレベル、平均回数によるデータファイル名取得
        //
        internal IoModuleResult GetCalDataNameGroup(out string fullPath, out string name, short levelNo, short timeNo)
        {
            // Both outputs stay empty on argument or load failure, and name also stays empty when
            // no data file is recorded.
            fullPath = "";
            name = "";

            // Levels run from 1 to 64 and repetition counts from 1 to 10. Anything outside these
            // ranges is rejected before any loading.
            if (levelNo > 64 || levelNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (timeNo > 10 || timeNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retc = LoadCalibInfoGroup();
            if (Tool.Failed(retc))
            {
                return retc;
            }
            // Reads from ParamProc's group object, which the load above filled.
            retc = ParamProc._calibGroupObj.GetFileName(out fullPath, levelNo, timeNo);
            // An S_FALSE from the group object, meaning no file for that level and repetition, is
            // turned into the quantitation-specific code. It is tested before the success check so
            // it never reaches the name extraction.
            if (IoModuleResult.S_FALSE == retc)
            {
                retc = IoModuleResult.QUANTI_S_NOTEXISTSTDDATA;
            }
            else if (Tool.Succeeded(retc))
            {
                // Trailing backslashes are trimmed so a folder-style path still yields its last
                // segment. For example, "x\std1\" gives "std1".
                name = Path.GetFileName(fullPath.TrimEnd('\\'));
            }

            return retc;
        }

        //
        //	グルーピング情報のレベルごとの平均回数の最大値を取得する
        //
        internal IoModuleResult GetAveTimesGroup(out short maxAveTimeNum, short levelNo)
        {
            //	最大値の取得
            maxAveTimeNum = 0;

            // Only the level is checked here, using the same 1 to 64 range as GetCalDataNameGroup;
            // the output stays 0 on any early return.
            if (levelNo > 64 || levelNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retc = IoModuleResult.S_OK;
            retc = LoadCalibInfoGroup();
            if (Tool.Failed(retc))
            {
                return retc;
            }

            return ParamProc._calibGroupObj.GetAveTimes(out maxAveTimeNum, levelNo);
        }

        //
        //	グルーピング版GetCalCurve
        //  calibCurveにcalibrationを取得
        //
        internal IoModuleResult GetCalCurveGroup(CalibCurve calibCurve, short groupId)
        {
            // Group IDs are 1-based. Zero, negative values and the -1 "all" value are rejected.
            if (groupId <= 0)
                return IoModuleResult.E_INVALIDARG;

            // The compound table parameters are loaded only after the group data loaded, and
            // either failure returns before the curve is touched.
            IoModuleResult retc = LoadCalibInfoGroup();
            if (Tool.Succeeded(retc))
                retc = LoadComptblParam();

            if (Tool.Failed(retc))
                return retc;

            if (calibCurve == null)
            {
                calibCurve = new CalibCurve();
            }
            else
            {
                // A supplied curve is cleared first, so on every later branch it holds either
                // group data or only an ID.
                calibCurve.Clear();
            }

            List<MassGroupTable> massGroupTblList;
            // Only the first table row for the group is used to decide the peak type and the curve
            // mode.
            retc = GetGroupTable(out massGroupTblList, groupId, 1, false);
            // If the group has no table rows, the cleared curve is left as is and the success code
            // is returned.
            if (Tool.Succeeded(retc) && massGroupTblList.Count > 0)
            {
                // For internal-standard (Is) groups no stored curve is looked up; the curve only
                // gets the group ID.
                if (PeakTypes.Is != massGroupTblList[0].Type)
                {
                    QuantitationParam quantParam = new QuantitationParam();
                    // This result replaces retc and is what the method returns on this branch,
                    // even though the curve lookup below still runs.
                    retc = GetQuantitativeParameters(out quantParam);

                    // A stored curve is read when grouping is on globally or when this group's own
                    // row asks for a curve.
                    if ((GroupingMode.On == quantParam.GroupingMode) || (MakeCalcurveMethods.On == massGroupTblList[0].MakeCalCurve))
                    {
                        // If the group object holds no curve for this ID, the empty curve still
                        // carries the ID so callers can tell which group was asked for.
                        if (!ParamProc._calibGroupObj.GetCalCurve(calibCurve, groupId))
                        {
                            calibCurve.IdNo = groupId;
                        }
                    }
                    else
                    {
                        calibCurve.IdNo = groupId;
                    }
                }
                else
                {
                    calibCurve.IdNo = groupId;
                }
            }
            return retc;
        }

        //
        //	グルーピング版GetCalCurve
        //
        public IoModuleResult GetCalCurveGroup(out CalibCurve calibCurve, short groupId)
        {
            // Always hands the worker a fresh curve, so the caller receives a new instance even
            // when the lookup finds nothing.
            calibCurve = new CalibCurve();
            return GetCalCurveGroup(calibCurve, groupId);
        }

        //
        //	グルーピング情報レベル点ごとの情報取得
        //
        internal IoModuleResult GetCalInfoRefGroup(out List<CalibPeak> calPeakList, short levelNo, short groupId)
        {
            calPeakList = new List<CalibPeak>();

            // The group count bounds the valid IDs, so the check below depends on the current
            // grouping table.
            short groupMax = GetGroupMax();

            //引数チェック False:-1 引数はTrueにしない（全取得フラグのため）
            if (((levelNo > 64) || ((levelNo <= 0) && (levelNo != -1))) || ((groupId <= 0 || groupMax < groupId) && (groupId != -1)))
            {
                // -1 is accepted for either argument as "all"; any other value outside 1 to 64 for
                // levels, or outside 1 to the group count for IDs, is rejected.
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retc = LoadCalibInfoGroup();
            if (Tool.Failed(retc))
            {
                return retc;
            }

            // Peaks are only meaningful after a curve was made, so an unmade curve returns an
            // error and an empty list.
            if (!ParamProc._calibGroupObj.IsMakeCalibCurve)
            {
                return IoModuleResult.QUANTI_E_NOCALCURVE;
            }

            if (levelNo == -1 && groupId == -1)
            {
                //	全部の場合
                retc = ParamProc._calibGroupObj.GetAllCalPeakRef(out calPeakList);
            }
            else if (levelNo == -1)
            {
                //	レベル全部ID一つ
                CalibCurve calpCurve = new CalibCurve();
                // Peaks for the ID are skipped only when the group object reports a curve and that
                // curve is empty. If it reports none, the peaks are still read.
                if (!ParamProc._calibGroupObj.GetCalCurve(calpCurve, groupId) || !calpCurve.IsEmpty())
                {
                    retc = ParamProc._calibGroupObj.GetCalPeakForIDRef(out calPeakList, groupId);
                }
            }
            else if (groupId == -1)
            {
                //	指定レベルIDが全部
                retc = ParamProc._calibGroupObj.GetCalPeakForLevelRef(out calPeakList, levelNo);
            }
            else
            {
                //	一つ
                CalibPeak calPeak = null;
                // The search starts at index 0 and asks for the single peak matching both group ID
                // and level.
                short idx = 0;
                calPeak = ParamProc._calibGroupObj.GetCalPeakRef(ref idx, groupId, levelNo);
                // A missing peak is not an error here: the list stays empty and the load's success
                // code is returned.
                if (calPeak != null)
                {
                    calPeakList.Add(calPeak);
                }
            }

            return retc;
        }

        //
        //	校正曲線存在チェック
        //
        internal IoModuleResult IsExistCalcurveGroup()
        {
            // Returns the load failure, S_FALSE when no curve has been made, or S_OK when one
            // exists.
            IoModuleResult retc = LoadCalibInfoGroup();
            if (Tool.Failed(retc))
            {
                return retc;
            }

            if (!ParamProc._calibGroupObj.IsMakeCalibCurve)
            {
                return IoModuleResult.S_FALSE;
            }

            return IoModuleResult.S_OK;
        }

        //
        //	ファイル名を置き換える。
        //	[IN]	nameBefore:	一致確認用の名前(ファイル名のみ【絶対の場合はテンポラリ名】)
        //	[IN]	nameAfter:	置き換える名前
        internal IoModuleResult ReplaceDataFileNameGroup(string nameBefore, string nameAfter)
        {
            // Does not load the group data first, so it works on whatever state ParamProc's group
            // object already holds.
            return ParamProc._calibGroupObj.ReplaceDataFileName(nameBefore, nameAfter);
        }

        /// <summary>
        /// get calibration curve parameter. 【グループ対応】
        /// </summary>
        //
        //	CalibPointInfoを取得する
        //	リストに含まれる CalibPointInfoはインスタンス生成するので、呼び出し側で破棄する
        //	Called By : AskMassCmpDataImpl::GetData_CalibPointInfo()
        //	AIConc::CopyCalibResult()
        //
        public IoModuleResult GetCalibPointGroup(out Dictionary<short, CalibPointInfo> calibPointInfoDic, short groupId)
        {
            // On every error path the caller still gets an empty dictionary.
            calibPointInfoDic = new Dictionary<short, CalibPointInfo>();

            // Points are built per group, so the -1 "all" value used by GetCalInfoRefGroup is
            // refused here.
            if (-1 == groupId)
            {
                //	全部は常にダメ
                return IoModuleResult.E_INVALIDARG;
            }

            List<CalibPeak> calPeakList = null;

            IoModuleResult retc;
            QuantitationParam quantParam;
            // The status of this call is overwritten by the next one; quantParam is used as
            // returned.
            retc = GetQuantitativeParameters(out quantParam);

            List<MassGroupTable> massGroupTblList;
            // The first table row of the group decides whether a curve applies and which
            // quantitation method is current.
            retc = GetGroupTable(out massGroupTblList, groupId, 1, false);

            //	感度点情報
            if ((GroupingMode.On == quantParam.GroupingMode) ||
                (Tool.Succeeded(retc) && null != massGroupTblList && 0 < massGroupTblList.Count &&
                 MakeCalcurveMethods.On == massGroupTblList[0].MakeCalCurve))
            {
                //全濃度分取得する
                retc = GetCalInfoRefGroup(out calPeakList, -1, groupId);
            }
            else
            {
                //	感度点情報クリア
                retc = IoModuleResult.QUANTI_E_NOCALCURVE;
            }

            //補正方法の継承は行わない。
            short method = quantParam.Method;

            // The group's own method replaces the global one only when the peak lookup succeeded
            // and a table row exists.
            if (Tool.Succeeded(retc) && null != massGroupTblList && 0 < massGroupTblList.Count)
            {
                method = ParamProc._quantParamObject.GetCurrentQMethod(massGroupTblList[0].QMethod);
            }


            // Nothing is added to the dictionary unless the peaks were read, so
            // QUANTI_E_NOCALCURVE leaves it empty.
            if (Tool.Succeeded(retc))
            {
                for (int i = 0; i < calPeakList.Count; i++)
                {
                    CalibPeak calPeak = calPeakList[i];

                    CalibPointInfo calPoint = new CalibPointInfo();

                    // A point counts as enabled only when no defect-removal reason is set on the
                    // peak.
                    calPoint.Enable = CalibPeak.DefectivePeakRemoval.None == calPeak.DeFlag;
                    calPoint.Conc = calPeak.ConcCalculated;
                    calPoint.ConcStd = calPeak.Conc;
                    calPoint.ConcRatio = calPeak.ConcRatio;
                    // The average response uses the ratio under the group's current method, and the
                    // curve response below does too, unless the group is Is or IsRef.
                    calPoint.AreaHeightAverage = (Method.InternalStandardMethod == method ? calPeak.AvAreaRatio : calPeak.AvAreaRaw);

                    // The response-factor form applies only to internal-standard quantitation of a
                    // non-reference group. Is and IsRef groups keep raw areas even under that
                    // method.
                    bool isMethodPeakRatio = (method == Method.InternalStandardMethod);
                    bool isPeakTypeRef = massGroupTblList[0].Type == PeakTypes.Is || massGroupTblList[0].Type == PeakTypes.IsRef;
                    bool useOffset = (quantParam.UseOffsetCorrect == SwitchType.ON);
                    // Reads the group's curve only to get its blank offset; a null curve counts as
                    // an offset of 0.0.
                    GetCalCurveGroup(out CalibCurve calibcurve, groupId);
                    double offset = calibcurve?.BlankOffset ?? 0.0;
                    bool canCalcurveRF = isMethodPeakRatio && !isPeakTypeRef;

                    // With offset correction on, the offset is subtracted from the averaged
                    // response. For example, an average ratio of 2.5 and an offset of 0.5 give
                    // 2.0.
                    double averageResponse = canCalcurveRF ? calPeak.AvAreaRatio : calPeak.AvAreaRaw;
                    if (useOffset) averageResponse -= offset;
                    calPoint.CalibrationCurveAverageResponse = averageResponse;

                    // In the response-factor form the concentration is normalised by the
                    // standard's concentration, so Conc 10 with ConcStd 5 gives 2.
                    double averageConcentration = canCalcurveRF ? (calPeak.Conc / calPeak.ConcStd) : calPeak.Conc;
                    calPoint.CalibrationCurveAverageConcentration = averageConcentration;

                    calPoint.LevelNo = calPeak.LevelNo;

                    short aveTimesMax;
                    // Repetitions are counted per level. If the count cannot be read, the point is
                    // stored without detail entries.
                    if (Tool.Succeeded(GetAveTimes(out aveTimesMax, calPeak.LevelNo)))
                    {
                        for (int j = 1; j <= aveTimesMax; j++)
                        {
                            // Repetition j maps to array slot j-1. In the response-factor form
                            // each response is raw area over internal-standard area, so 400 over
                            // 200 gives 2.0 before any offset.
                            double calibCurveResponse = canCalcurveRF ? calPeak.AreaRaw[j - 1] / calPeak.AreaIs[j - 1] : calPeak.AreaRaw[j - 1];
                            if (useOffset) calibCurveResponse -= offset;

                            float calibCurveConcentration = calPeak.Conc;
                            CalibPoint detailInfo = new CalibPoint();
                            string calibFilepath;
                            string dummyFilePath;
                            // When the stored data name cannot be read, DataPath keeps its
                            // default.
                            if (Tool.Succeeded(GetCalDataName(out calibFilepath, out dummyFilePath, calPeak.LevelNo, (short)j)))
                            {
                                // Prefers a file with the same name in the folder of ParamProc's
                                // current method file, and otherwise uses the stored path.
                                GenerateSafeFileName(
                                    out string finalPath, calibFilepath,
                                    Path.GetFileName(calibFilepath.TrimEnd('\\')),
                                    ParamProc._fileObj.FileName, false);
                                detailInfo.DataPath = finalPath;
                            }
                            detailInfo.AreaHeight = (Method.InternalStandardMethod == method ? calPeak.AreaRatio[j - 1] : calPeak.AreaRaw[j - 1]);
                            detailInfo.Enable = calPeak.GetEnablePoint((short)j);
                            detailInfo.AreaRaw = calPeak.AreaRaw[j - 1];
                            detailInfo.AreaRatio = calPeak.AreaRatio[j - 1];
                            detailInfo.AreaIs = calPeak.AreaIs[j - 1];
                            // The response factor is the area ratio over the concentration ratio,
                            // so 3.0 over 1.5 gives 2.0. A zero concentration ratio gives 0 rather
                            // than dividing.
                            detailInfo.RF = (calPoint.ConcRatio == 0) ? 0.0 : (detailInfo.AreaRatio / calPoint.ConcRatio);
                            detailInfo.CalibrationCurveResponse = calibCurveResponse;
                            detailInfo.CalibrationCurveConcentration = (canCalcurveRF ? (calibCurveConcentration / calPeak.ConcStd) : calibCurveConcentration);

                            calPoint.CalibPointList.Add(detailInfo);
                        }
                    }
                    // Keyed by level; a second peak with the same level replaces the earlier
                    // entry.
                    calibPointInfoDic[calPeak.LevelNo] = calPoint;
                }
            }

            return retc;
        }

        /// <summary>
        /// get calibration sample data file path. 【グループ対応】
        /// </summary>
        public IoModuleResult GetCalibDataGroup(out Dictionary<short, List<string>> calibData)
        {
            IoModuleLogger.Verbose("Info:MassDataProcObject.GetCalibDataGroup()");

            // Only levels with at least one repetition get a key, each holding one path per
            // repetition in order.
            calibData = new Dictionary<short, List<string>>();

            IoModuleResult retc;
            QuantitationParam quantParam;
            retc = GetQuantitativeParameters(out quantParam);

            // level数分繰り返し
            short levelNo = 0;
            short time;
            // The loop stops as soon as any call fails, so later levels are missing and the
            // failing code is returned. For example, LevelMax 3 with counts 2, 1 and 2 gives keys
            // 1 to 3 holding 2, 1 and 2 paths.
            for (int i = 0; Tool.Succeeded(retc) && i < quantParam.LevelMax; i++)
            {
                levelNo++;

                // A failed count ends the loop after this level, because the outer condition
                // re-checks retc; setting time to 0 keeps the inner loop from running for it.
                retc = GetAveTimesGroup(out time, levelNo);
                if (Tool.Failed(retc))
                {
                    time = 0;
                }

                // 平均回数分繰り返し
                for (int j = 0; j < time; j++)
                {
                    string calibFilepath;
                    string dummyFilepath;
                    // Repetitions are 1-based, so j+1 is passed; the returned file name serves as
                    // the sibling name for the lookup below.
                    retc = GetCalDataNameGroup(out calibFilepath, out dummyFilepath, levelNo, (short)(j + 1));
                    // The path is added even if the name lookup failed, but that failure then ends
                    // the level loop.
                    GenerateSafeFileName(
                        out string finalPath, calibFilepath, dummyFilepath,
                        ParamProc._fileObj.FileName, false);

                    if (!calibData.TryGetValue(levelNo, out List<string> pathList))
                    {
                        pathList = new List<string>();
                        calibData[levelNo] = pathList;
                    }
                    pathList.Add(finalPath);
                }
            }

            IoModuleLogger.Verbose($"Info:MassDataProcObject.GetCalibDataGroup()=>{retc}");

            return retc;
        }

        //
        //	データ表から校正曲線を作る
        //
        internal IoModuleResult MakeCalcurveForData(
                string dataFile, SampleInfoObject sampleInfo,
                short level, short time, short compId,
                List<MassCompoundTable> allCompTblList = null)
        {
            // The loads run in order and each is skipped once one fails. Peak and identification
            // tables are needed only when a data file contributes new points.
            IoModuleResult retc = LoadPeakPickParam();
            if (Tool.Succeeded(retc))
            {
                retc = LoadQuantParam();
            }
            if (Tool.Succeeded(retc))
            {
                retc = LoadComptblParam();
            }
            if (dataFile != null)
            {
                if (Tool.Succeeded(retc))
                {
                    retc = LoadPeakTbl();
                }
                if (Tool.Succeeded(retc))
                {
                    retc = LoadQurTable();
                }
            }
            if (Tool.Succeeded(retc))
            {
                retc = LoadCalibInfo();
            }

            if (Tool.Failed(retc))
            {
                return retc;
            }

            // The compound count sizes the calibration storage and the per-ID area array.
            short compNum = ParamProc._compoundTableObj.GetCompTblCount();

            QuantitationParam qp;
            retc = GetQuantParamInternalRef(out qp);
            if (Tool.Failed(retc))
            {
                return retc;
            }

            // Level and repetition are checked only when a data file is given. Without one, the
            // curve is rebuilt from the points already stored.
            if (dataFile != null)
            {
                // Levels run from 1 to the configured level maximum, and a level above it has its
                // own error code.
                if (level > qp.LevelMax)
                {
                    return IoModuleResult.QUANTI_E_OVERCALLEVEL;
                }
                else if (level <= 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                if (time > 10)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // The repetition slot is passed by reference, so the data file registration may
                // change which slot the peak data below is written to.
                retc = SetCalibDataFileName(dataFile, level, ref time);
                if (Tool.Failed(retc))
                {
                    return retc;
                }
            }

            if (Tool.Succeeded(retc))
            {
                // Calibration storage is resized to the current compound count. The ID and level
                // maxima below are set even if that resize fails.
                retc = ParamProc._calibrationObj.ReallocCalCurve(compNum);
            }

            ParamProc._calibrationObj.SetCalDataIdMax(compNum);
            ParamProc._calibrationObj.SetCalDataLevelMax(qp.LevelMax);

            bool bTemporary;

            if (dataFile != null)
            {
                // 全ID分のTotal Areaを算出（全角込みの場合はその合計）
                CalPeakData[] calPeakTblArray;
                // Builds one area, height and retention entry per compound ID, used both for each
                // compound's own response and for its internal standard's.
                retc = SetTotalAreaAllIDs(out calPeakTblArray);

                // ピークの面積を感度点テーブルにセットする
                if (Tool.Succeeded(retc))
                {
                    retc = SetPeakData(calPeakTblArray, sampleInfo, level, time, allCompTblList);
                }
            }

            // The previous made-curve state is kept so a failed build can restore it.
            bTemporary = ParamProc._calibrationObj.IsMakeCalibCurve;

            // 校正曲線の作成
            if (Tool.Succeeded(retc))
            {
                // The flag is raised before building, presumably read during CreateCurve, and
                // afterwards stays true only on success.
                ParamProc._calibrationObj.SetMakeCalibCurve(true);

                retc = CreateCurve(compId, allCompTblList);
            }
            // After a failure the earlier made-curve state comes back, so an earlier curve is not
            // reported as missing.
            ParamProc._calibrationObj.SetMakeCalibCurve(Tool.Succeeded(retc) ? true : bTemporary);

            // Calibration Curve is modified
            ParamProc._calibrationObj.SetModifiedFlag();

            //--- 条件ファイル解析途中にグルーピング条件を変更した場合は一度だけグルーピングせよのラストかどうか
            if (Tool.Succeeded(retc) && CalibGroupObject.DELETE_GROUPINGPROCESS.AF_MAKECURVE == qp.DeleteGroupingprocess)
            {
                // The grouping version runs only after a successful build and only in the
                // after-make-curve mode of the grouping-process setting.
                retc = MakeCalcurveForData_Group(dataFile, sampleInfo, level, time);
            }

            // A successful result is replaced here whenever a data file was given and the compounds
            // were not identified.
            if (Tool.Succeeded(retc) && (dataFile != null) && (!_compoundResultObj.IsIdentify))
            {
                retc = IoModuleResult.QUANTI_S_NOTIDENTIFIED;
            }

            return retc;
        }

        //
        //	全ID分のTotal Areaをセットする
        //	[In]	calPeakTblArray		ピークテーブル
        //
        internal IoModuleResult SetTotalAreaAllIDs(out CalPeakData[] calPeakTblArray)
        {
            // Entries are indexed by ID minus one, so ID 1 fills slot 0.
            short compNum = ParamProc._compoundTableObj.GetCompTblCount();
            calPeakTblArray = new CalPeakData[compNum];

            IoModuleResult retc = IoModuleResult.S_OK;
            // The loop stops at the first failing ID, but SetTotalAreaID as written returns S_OK
            // in every case, so every ID is visited.
            for (short id = 1; id <= compNum && Tool.Succeeded(retc); id++)
            {
                retc = SetTotalAreaID(calPeakTblArray, id);
            }
            return retc;
        }

        //
        //	指定IDのTotal Areaをセットする
        //	[IN]	calPeakTblArray		ピークテーブル
        //	[IN]	id					ID
        //
        internal IoModuleResult SetTotalAreaID(CalPeakData[] calPeakTblArray, short compId)
        {
            // Every exit returns this S_OK value.
            int iOK = (int)IoModuleResult.S_OK;
            MassCompoundResults massQurCompRslt = null;
            massQurCompRslt = _compoundResultObj.GetQurListForCompRef(compId);
            // Without an identification result or a peak for the compound, the entry is left as it
            // was.
            if (massQurCompRslt != null)
            {
                MassPeakTable massPeakTbl = null;
                massPeakTbl = _peakTableObject.GetPeakDataOfCompTblRef(compId);
                if (massPeakTbl != null)
                {
                    // With the NoSpecifiedPeak bit set, the peak's area, height and retention
                    // index are copied. Otherwise all three are zeroed.
                    if ((massQurCompRslt.IdError & MassCompoundResults.ErrorType.NoSpecifiedPeak) != 0)
                    {
                        calPeakTblArray[compId - 1].area = massPeakTbl.Area;
                        calPeakTblArray[compId - 1].hight = massPeakTbl.Height;
                        calPeakTblArray[compId - 1].RetIndex = massPeakTbl.RetIndex;
                        return (IoModuleResult)iOK;
                    }
                    calPeakTblArray[compId - 1].area = 0.0;
                    calPeakTblArray[compId - 1].hight = 0.0;
                    calPeakTblArray[compId - 1].RetIndex = 0.0f;
                }
            }
            return (IoModuleResult)iOK;
        }

        //
        //	ピークの面積を感度点テーブルにセットする
        //
        private IoModuleResult SetPeakData(CalPeakData[] calPeakTblArray,
                SampleInfoObject sampleInfo, short level, short time, List<MassCompoundTable> allCompTblList)
        {
            // Holds the internal standard's area or height for the current compound; it is only
            // set and used under the internal-standard method.
            double fArea = 0f;
            short iPt = 0;
            IoModuleResult retc;

            QuantitationParam qp;
            retc = ParamProc._quantParamObject.GetQuantParamRef(out qp);
            if (Tool.Failed(retc))
            {
                return retc;
            }

            short compNum = ParamProc._compoundTableObj.GetCompTblCount();
            // No compounds means nothing to record, which counts as success.
            if (compNum == 0)
            {
                return IoModuleResult.S_OK;
            }

            // Index i is 0-based while compound and peak IDs are i+1. The loop stops once retc
            // fails.
            for (int i = 0; i < compNum && Tool.Succeeded(retc); i++)
            {
                MassCompoundTable massCompTbl = null;
                if (allCompTblList != null)
                {
                    //全部
                    massCompTbl = allCompTblList[i];
                }
                else
                {
                    // Without a supplied table list, each row is read by ID and default values are
                    // applied to it first.
                    retc = ParamProc._compoundTableObj.GetCompTblOne(out massCompTbl, (short)(i + 1));
                    SetDefaultToCompTable(massCompTbl);
                }

                //チェック判定、チェックが入っているときだけ面積を取る
                if (massCompTbl.Conc[level - 1] != -1.0)
                {
                    // Looks for an existing peak with this ID and level. A new one is created only
                    // when none exists, and only new ones are added at the end.
                    short idx = 0;
                    bool bAdd = false;
                    CalibPeak calPeak = null;
                    calPeak = ParamProc._calibrationObj.GetCalPeakRef(ref idx, (short)(i + 1), level);
                    if (calPeak == null)
                    {
                        bAdd = true;
                        calPeak = new CalibPeak();
                    }

                    calPeak.IdNo = (short)(i + 1);
                    calPeak.LevelNo = level;
                    // The table concentration is scaled by the compound's K factor, so Conc 5 with
                    // FactorK 2 gives 10.
                    calPeak.Conc = (float)(massCompTbl.Conc[level - 1] * massCompTbl.FactorK);

                    // The raw response goes into the ratio slot first and is changed in place by
                    // dilution and internal-standard division further down.
                    if (massCompTbl.CalcBy == (int)CalcByType.PeakArea)
                        calPeak.AreaRatio[time - 1] = calPeakTblArray[i].area;
                    else
                        calPeak.AreaRatio[time - 1] = calPeakTblArray[i].hight;

                    short method = ParamProc._quantParamObject.GetCurrentQMethod(massCompTbl.QMethod);
                    if (Method.InternalStandardMethod == method)
                    {
                        // Standards (Is or IsRef) use themselves as reference; other compounds use
                        // their IdNoIs, which is 1-based, so 3 becomes index 2.
                        if (PeakTypes.Is == massCompTbl.Type || PeakTypes.IsRef == massCompTbl.Type)
                        {
                            iPt = (short)i;
                        }
                        else
                        {
                            iPt = (short)(massCompTbl.IdNoIs - 1);
                        }

                        // An out-of-range reference fails for a named compound; an unnamed
                        // one falls back to the first Is or IsRef entry in the table, and fails
                        // if none exists.
                        if (0 > iPt || compNum <= iPt)
                        {
                            if (0 < massCompTbl.Name.Length)
                            {
                                return IoModuleResult.QUANTI_E_NOTEXISTSTDCOMP;
                            }
                            else
                            {
                                for (int j = 0; j < compNum; j++)
                                {
                                    MassCompoundTable comptbl;
                                    ParamProc._compoundTableObj.GetCompTblOne(out comptbl, (short)(j + 1));

                                    if (PeakTypes.Is == comptbl.Type || PeakTypes.IsRef == comptbl.Type)
                                    {
                                        iPt = (short)j;
                                        break;
                                    }
                                }
                                if (0 > iPt || compNum <= iPt)
                                {
                                    return IoModuleResult.QUANTI_E_NOTEXISTSTDCOMP;
                                }
                            }
                        }

                        // The reference's area or height is chosen by the current compound's
                        // CalcBy, not by the reference compound's own setting.
                        if ((int)CalcByType.PeakArea == massCompTbl.CalcBy)
                        {
                            fArea = calPeakTblArray[iPt].area;
                        }
                        else
                        {
                            fArea = calPeakTblArray[iPt].hight;
                        }
                    }

                    calPeak.SmplAmount[time - 1] = sampleInfo.SampleAmount;

                    short aveTimesMax = 0;
                    if (Tool.Succeeded(retc))
                    {
                        retc = ParamProc._calibrationObj.GetAveTimes(out aveTimesMax, level);
                    }
                    float fAveSmplAmount = 0.0f;
                    // The enable flag and averaged sample amount are worked out on a copy, so the
                    // stored peak's bits are set only by the code further down.
                    CalibPeak calPeakWk = calPeak.Clone();
                    // The repetition counts only when its point is enabled and both concentration
                    // and response are nonzero.
                    bool bEnable = calPeak.GetEnablePoint(time) && calPeak.Conc != 0.0f && calPeak.AreaRatio[time - 1] != 0.0;
                    calPeakWk.SetPeakInfo(time, bEnable);
                    calPeakWk.CalculateAveragedSampleAmount(aveTimesMax);

                    fAveSmplAmount = calPeakWk.AvSmplAmount;

                    // If no averaged amount results, the sample's own amount is used, or 1.0 when
                    // that is zero.
                    if (fAveSmplAmount == 0.0f)
                    {
                        fAveSmplAmount = (sampleInfo != null && sampleInfo.SampleAmount != 0.0) ? (float)sampleInfo.SampleAmount : 1.0f;
                    }

                    float fDilFactor = (sampleInfo != null && sampleInfo.DilutionFactor != 0.0) ? (float)sampleInfo.DilutionFactor : 1.0f;

                    // Dilution options apply only to target compounds, never to standards.
                    if (qp.UseDilfactor == (short)DilutionOption.EachSample && massCompTbl.Type == PeakTypes.Target)
                    {
                        calPeak.Conc *= fAveSmplAmount;
                    }

                    if (qp.UseDilfactor == (short)DilutionOption.EachCalibrationCurve && massCompTbl.Type == PeakTypes.Target)
                    {
                        // This scales the response by dilution over averaged amount. A response of
                        // 1000 with dilution 2 and amount 4 gives 500.
                        calPeak.AreaRatio[time - 1] *= (double)fDilFactor / fAveSmplAmount;
                    }

                    // The raw area is taken after dilution scaling and before the
                    // internal-standard division.
                    calPeak.AreaRaw[time - 1] = calPeak.AreaRatio[time - 1];

                    if (Method.InternalStandardMethod == method)
                    {
                        // A reference area of zero or less zeroes both the stored standard area
                        // and the ratio instead of dividing. With a reference of 250, a response
                        // of 500 gives a ratio of 2.
                        if (fArea > 0.0)
                        {
                            calPeak.AreaIs[time - 1] = fArea;
                            calPeak.AreaRatio[time - 1] /= fArea;
                        }
                        else
                        {
                            calPeak.AreaIs[time - 1] = 0.0;
                            calPeak.AreaRatio[time - 1] = 0.0;
                        }

                        MassCompoundTable tblWk;
                        // ConcStd comes from the reference compound's row at the same level,
                        // scaled by its K factor. This call's status replaces retc.
                        retc = ParamProc._compoundTableObj.GetCompTblOne(out tblWk, (short)(iPt + 1));
                        calPeak.ConcStd = (float)(tblWk.Conc[level - 1] * tblWk.FactorK);
                    }
                    else
                    {
                        calPeak.ConcStd = 1.0f;
                    }

                    // Bit time-1 of PeakInfo marks the repetition, so repetition 3 uses mask 0x04.
                    // It is cleared for a disabled point or a nonzero concentration with zero
                    // response.
                    if (false == calPeak.GetEnablePoint(time) || (calPeak.Conc != 0.0 && calPeak.AreaRatio[time - 1] == 0.0))
                    {
                        //	削除点に設定
                        calPeak.PeakInfo &= (short)~((short)0x01 << (time - 1));
                    }
                    else
                    {
                        //	有効点に設定、定量フラグも正常 
                        calPeak.PeakInfo |= (short)((short)0x01 << (time - 1));
                        // An enabled point also clears any defect-removal reason, so
                        // GetCalibPointGroup treats the peak as enabled.
                        calPeak.DeFlag = CalibPeak.DefectivePeakRemoval.None;
                    }

                    // Averages are recomputed after every change to a repetition slot, over the
                    // level's repetition count.
                    CalcAverageArea(calPeak, aveTimesMax);

                    if (Tool.Succeeded(retc))
                    {
                        // A newly created peak is stored only while the status is still good, and
                        // a rejected add turns the result into E_FAIL.
                        if (bAdd) if (!ParamProc._calibrationObj.AddCalPeak((short)(i + 1), level, calPeak)) retc = IoModuleResult.E_FAIL;
                    }
                }
            }
            return retc;
        }
    }
}
