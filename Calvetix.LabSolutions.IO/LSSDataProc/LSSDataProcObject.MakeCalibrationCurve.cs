/*
 * Rebuilds a detector's calibration data from a batch of standard samples and recomputes its
 * curves. MakeCalibrationCurve first allocates empty peak and curve lists sized from the compound
 * table, the grouping table and the level count. For each standard sample it registers the file
 * under a level/repeat slot, then collects per-compound and per-group calibration points through
 * CalcFuncWrapper. CreateCurve then passes clones of all four lists to the curve calculation and
 * stores the results back. EnablePoints toggles individual repeat points on an existing curve and
 * reruns CreateCurve. The Get/Set helpers move the same data between the detector and its
 * serializers.
 */
using System;
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

using Calvetix.LabSolutions.IO.Generic.Param.LSS;

using static Calvetix.LabSolutions.IO.Generic.IoModuleResult;

using static Calvetix.LabSolutions.IO.Generic.Tool;

using Newtonsoft.Json;




using System.Linq;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;


using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Data;

using TYPE = Calvetix.LabSolutions.IO.Generic.Param.QuantitationParam;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// LSSデータ処理情報クラス
    /// </summary>
    public partial class LSSDataProcObject : LssStgObject
    {
        public partial class Detector : IStreamNameResolver
        {
            /// <summary>
            /// Loads the serializer before comparing, then replaces its list and sets IsModified
            /// only when the sequences differ. Passing content equal to what is stored leaves the
            /// serializer unmodified.
            /// </summary>
            internal void SetGroupCalibPeakToDataFile(IEnumerable<LSSCalibPeak> groupCalPeak)
            {
                _groupCalibPeakSerializer.Load(true);
                if (!_groupCalibPeakSerializer.CalibPeaks.SequenceEqual(groupCalPeak))
                {
                    // The serializer gets its own list, so later changes to the caller's sequence
                    // do not reach it. The LSSCalibPeak elements themselves are still the caller's
                    // objects.
                    _groupCalibPeakSerializer.CalibPeaks = new List<LSSCalibPeak>(groupCalPeak);
                    _groupCalibPeakSerializer.IsModified = true;
                }
            }

            /// <summary>
            /// Returns null when there is no serializer. Otherwise it returns the serializer's own
            /// list rather than a copy, so edits by the caller change the loaded data.
            /// </summary>
            internal List<LSSCalibPeak> GetGroupCalibPeaksToDataFile()
            {
                List<LSSCalibPeak> groupCalPeaks = null;
                if (_groupCalibPeakSerializer != null)
                {
                    _groupCalibPeakSerializer.Load(false);
                    groupCalPeaks = _groupCalibPeakSerializer.CalibPeaks;
                }

                return groupCalPeaks;
            }

            /// <summary>
            /// Stores a clone, so the caller can keep changing its instance without affecting the
            /// serializer. IsModified is raised only if Equals reports a difference.
            /// </summary>
            internal void SetCalibDataFileToDataFile(LSSCalibDataFile calDataFile)
            {
                _CalibDataFileSerializer.Load(true);
                if (!_CalibDataFileSerializer.CalibDataFile.Equals(calDataFile))
                {
                    _CalibDataFileSerializer.CalibDataFile = calDataFile.Clone();
                    _CalibDataFileSerializer.IsModified = true;
                }
            }

            /// <summary>
            /// Returns null without a serializer. Otherwise it returns the serializer's own
            /// instance after loading.
            /// </summary>
            internal LSSCalibDataFile GetCalibDataFileToDataFile()
            {
                LSSCalibDataFile calibDataFile = null;
                if (_CalibDataFileSerializer != null)
                {
                    _CalibDataFileSerializer.Load(false);
                    calibDataFile = _CalibDataFileSerializer.CalibDataFile;
                }

                return calibDataFile;
            }

            /// <summary>
            /// Uses the same compare-then-clone pattern as SetCalibDataFileToDataFile, applied to
            /// the per-file info dictionary.
            /// </summary>
            internal void SetCalibDataInfoToDataFile(LSSCalibDataInfoDictionary calDataInfo)
            {
                _CalibDataInfoSerializer.Load(true);
                if (!_CalibDataInfoSerializer.CalibDataInfoDict.Equals(calDataInfo))
                {
                    _CalibDataInfoSerializer.CalibDataInfoDict = calDataInfo.Clone();
                    _CalibDataInfoSerializer.IsModified = true;
                }
            }

            /// <summary>
            /// Returns null when the serializer is absent, otherwise the loaded dictionary itself.
            /// </summary>
            internal LSSCalibDataInfoDictionary GetCalibDataInfoToDataFile()
            {
                LSSCalibDataInfoDictionary calibDataInfoDict = null;
                if (_CalibDataInfoSerializer != null)
                {
                    _CalibDataInfoSerializer.Load(false);
                    calibDataInfoDict = _CalibDataInfoSerializer.CalibDataInfoDict;
                }

                return calibDataInfoDict;
            }

            /// <summary>
            /// Throws away all previous calibration state and rebuilds it only from the given data
            /// objects. A failure partway leaves whatever has been registered so far, and
            /// make_calib_curve is not set in that case.
            /// </summary>
            internal IoModuleResult MakeCalibrationCurve(IEnumerable<DataObject> dataObjects)
            {
                //内部データを初期化
                ClearCalibrationData();

                var result = S_OK;

                //出力 
                var pParam = QuantitationParam;
                var pCompoundTable = CompoundTable;
                var pGroupParam = GroupingTableParam;

                // Allocates one compound peak slot per compound/level pair. For example, 5 levels
                // and 12 compounds give 60 slots, and SetPeakData later claims them by id_no and
                // level_no.
                int ID_Max = pParam.LevelMax * pCompoundTable.id_max;

                //成分検量線ピーク構造体動的配列を作成
                var calibPeaks = new List<LSSCalibPeak>(capacity: ID_Max);
                // These placeholder entries form the pool that SetPeakData searches when it needs
                // an unused slot, which it recognises by id_no and level_no both being zero.
                for (int i = 0; i < ID_Max; i++)
                {
                    calibPeaks.Add(new LSSCalibPeak());
                }

                CalibPeaks = calibPeaks;

                //成分検量線構造体動的配列を作成
                var calibCurves = new List<LSSCalibCurve>(capacity: pCompoundTable.id_max);

                // Allocates one curve per compound. Each is filled in by the calculation in
                // CreateCurve.
                for (int i = 0; i < pCompoundTable.id_max; i++)
                {
                    calibCurves.Add(new LSSCalibCurve());
                }

                CalibCurves = calibCurves;

                //グループ検量線ピーク構造体動的配列を作成
                int nGrCalPeakMax = pGroupParam.gr_max * pParam.LevelMax;
                var groupCalPeaks = new List<LSSCalibPeak>(capacity: nGrCalPeakMax);

                for (int i = 0; i < nGrCalPeakMax; i++)
                {
                    groupCalPeaks.Add(new LSSCalibPeak());
                }

                GroupCalibPeaks = groupCalPeaks;

                //グループ検量線構造体動的配列を作成

                var groupCalCurves = new List<LSSCalibCurve>(capacity: pGroupParam.gr_max);

                for (int i = 0; i < pGroupParam.gr_max; i++)
                {
                    groupCalCurves.Add(new LSSCalibCurve());
                }

                GroupCalibCurves = groupCalCurves;

                // Changes to CalibDataFile are made on a clone and then assigned back through the
                // property. The same pattern recurs below. The dimensions written here tell the
                // calculation how many compounds, levels and groups the arrays cover.
                LSSCalibDataFile CalibDataFile = this.CalibDataFile.Clone();
                CalibDataFile.id_max = pCompoundTable.id_max;
                CalibDataFile.level_max = pParam.LevelMax;
                CalibDataFile.group_max = GroupingTableParam.gr_max;
                this.CalibDataFile = CalibDataFile;

                // 内部データ作成
                foreach (DataObject dataObject in dataObjects)
                {
                    // Only standard samples feed the curve. Other sample types, entries without a
                    // file name and levels above LevelMax are skipped silently. A level of zero or
                    // less, or an AveTime above 10, aborts the whole run instead.
                    if (dataObject.SampleType != SampleTypeKind.Standard)
                    {
                        continue;
                    }

                    string pszDataFile = dataObject.FileName;
                    if (string.IsNullOrEmpty(pszDataFile))
                    {
                        continue;
                    }

                    // LevelNo and AveTime are 1-based. An AveTime of 0 becomes -1 below, which
                    // SetCalibDataFileName treats as "pick the next free repeat".
                    var LevelNo = dataObject.LevelNo;
                    var AveTime = dataObject.AveTime;
                    if (LevelNo > pParam.LevelMax)
                    {
                        continue;
                    }

                    if (LevelNo <= 0)
                    {
                        IoModuleLogger.Error($"Invalid argument. [nLevel] less than 0: {LevelNo}");
                        return E_INVALIDARG;
                    }
                    if (AveTime > 10 /* MAX_AVE_TIMES */)
                    {
                        IoModuleLogger.Error($"Invalid argument. [nTime] nLevel exceeds maximum: {AveTime}");
                        return E_INVALIDARG;
                    }

                    // Converts to 0-based indexes. For example, LevelNo 2 with AveTime 0 gives
                    // nLevel 1 and nTime -1.
                    short nLevel = (short)(LevelNo - 1);
                    short nTime = (short)(AveTime - 1);

                    // The info is created with the requested repeat index. SetCalibDataFileName
                    // corrects it once the actual slot is known.
                    LSSCalibDataInfo pDataInfo = CreateLSSCalibDataInfo(dataObject, nLevel, nTime);

                    // nTime is passed by ref and may be rewritten to the slot actually used.
                    // SetPeakData below must receive that updated value so areas land in the same
                    // repeat column as the file name.
                    result = SetCalibDataFileName(pszDataFile, nLevel, pParam.LevelMax, ref nTime, pDataInfo);
                    if (Failed(result))
                    {
                        IoModuleLogger.Error("Failed to set calibration data file name: " + dataObject.FileName);
                        return result;
                    }
                    if (Succeeded(result))
                    {
                        // Looks up the detector of the same kind in the sample's own data
                        // processing object. If none exists, the file stays registered but
                        // contributes no peaks.
                        var detectorProc = dataObject.LSSData.GetDataProcObject()?.TryGetDataDetector(GetDetectorProc());

                        // ピーク情報セット
                        if (detectorProc != null)
                        {
                            // Runs on the sample's detector object, so the peak tables it reads
                            // and the CalibPeaks it updates are that object's.
                            result = detectorProc.SetPeakData(dataObject.SampleInfo, nLevel, nTime);
                            if (Failed(result))
                            {
                                IoModuleLogger.Error("Failed to set peak data.");
                                return result;
                            }
                        }
                    }
                }

                // 検量線作成
                if (Succeeded(result))
                {
                    // The curve calculation runs only after every standard was registered without
                    // error.
                    result = CreateCurve();

                    if (Failed(result))
                    {
                        IoModuleLogger.Error("Failed to create calibration curve.");
                    }
                }

                // The created flags are raised only on success. m_bModCurve is set in every case
                // that reaches the end, including after a failed CreateCurve.
                if (Succeeded(result))
                {
                    LSSCalibDataFile _CalibDataFile = this.CalibDataFile.Clone();
                    _CalibDataFile.make_calib_curve = 1;
                    _CalibDataFile.make_calib_curve_group = 1;
                    this.CalibDataFile = _CalibDataFile;
                }

                m_bModCurve = true;

                return result;
            }

            /// <summary>
            /// av_times[levelIndex] counts the repeats already registered for a level, so it
            /// doubles as the next free repeat index.
            /// </summary>
            private IoModuleResult SetCalibDataFileName(
                string pszDataFile,
                short levelIndex,
                short level_max,
                ref short repeatIndex,
                LSSCalibDataInfo pDataInfo)
            {
                // 測定ファイルが格測定ファイルの取扱い：群(Group)
                // 測定データファイルのセットはここで行われる。

                LSSCalibDataFile _calibDataFile = CalibDataFile.Clone();
                // Automatic mode takes the next free repeat and bumps the count. For example, with
                // av_times[1] equal to 2, repeatIndex becomes 2, the count becomes 3 and the file
                // is stored as level 2, repeat 3. A level already holding 10 repeats fails with
                // QUANTI_E_OVERMAXCALIBAVE.
                if (repeatIndex < 0)
                {
                    // 自動
                    if (_calibDataFile.av_times[levelIndex] < 10)
                    {
                        repeatIndex = _calibDataFile.av_times[levelIndex]; // 平均回数
                        _calibDataFile.av_times[levelIndex] += 1;
                    }
                    else
                    {
                        IoModuleLogger.Error("[Failed: SetCalibDataFileName]"
                            + " The average number of times the level is set exceeds the maximum.");
                        return IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                    }
                }
                else
                {
                    // 指定
                    if (_calibDataFile.av_times[levelIndex] <= repeatIndex)
                    {
                        repeatIndex = _calibDataFile.av_times[levelIndex];
                        _calibDataFile.av_times[levelIndex] += 1;
                    }
                }

                // File names are addressed 1-based by level and repeat, hence the +1 on both
                // indexes.
                LSSCalibDataFile newCalibDataFile = _calibDataFile.Clone();
                newCalibDataFile.FileNames.SetFileName((short)(levelIndex + 1), (short)(repeatIndex + 1), pszDataFile);
                CalibDataFile = newCalibDataFile;

                // The dictionary is rebuilt from the current CalibDataInfo and reassigned rather
                // than edited in place. It is keyed by the same 1-based (level, repeat) pair as
                // the file names, so re-registering a slot replaces its entry.
                LSSCalibDataInfoDictionary _CalibDataInfo = new LSSCalibDataInfoDictionary(CalibDataInfo);
                // pDataInfo was created with the caller's repeat index, which may have been -1 or
                // was adjusted above. This brings it in line with the slot actually used.
                pDataInfo.UpdateLevelRepeat(levelIndex, repeatIndex);
                _CalibDataInfo[(levelIndex + 1, repeatIndex + 1)] = pDataInfo;
                CalibDataInfo = _CalibDataInfo;

                return S_OK;
            }

            /// <summary>
            /// Gathers one calibration point per compound and per group for a single standard at
            /// one level/repeat. It then merges these points into the matching CalibPeaks and
            /// GroupCalibPeaks entries, claiming free slots where needed.
            /// </summary>
            private IoModuleResult SetPeakData(SampleInfoObject pSampleInfo, short levelIndex, short repeatIndex)
            {
                // Every point starts with de_flag 1. Any compound or group the calculation does
                // not mark with 0 is therefore treated as having no peak in this repeat.
                LSSCalibPoint[] calibPoints = new LSSCalibPoint[CompoundTable.id_max];
                LSSCalibPoint[] groupCalibPoints = new LSSCalibPoint[GroupingTableParam.gr_max];
                for (int i = 0; i < calibPoints.Length; i++)
                {
                    calibPoints[i] = new LSSCalibPoint();
                    calibPoints[i].de_flag = 1;
                }

                for (int i = 0; i < groupCalibPoints.Length; i++)
                {
                    groupCalibPoints[i] = new LSSCalibPoint();
                    groupCalibPoints[i].de_flag = 1;
                }

                //　処理対象チャンネルリスト作成
                short nChNum = 0;
                // Non-PDA detectors use channels 1 to ChNum. PDA detectors use the channels listed
                // in the multi-chromatogram table with the ExcludeChrom mode.
                var chlist = new List<short>(capacity: 20);
                if (!IsPDA)
                {
                    nChNum = _detChInfoData.ChNum;
                    for (short i = 0; i < nChNum; i++)
                    {
                        chlist.Add((short)(i + 1));
                    }
                }
                else
                {
                    chlist = LSSDataProc.GetMultiChromChannel(PDAMultiCRTable.GetMultiChromatoChannelMode.ExcludeChrom);
                }

                // チャンネルのピークテーブルリストを作成
                var pLSSPeakTable = new LSSPeakTable[20];
                short nCount = 0;
                foreach (var (value, Index) in chlist.Select((value, Index) => (value, Index)))
                {
                    var ch = value;
                    var idx = Index;
                    if (!IsPDA)
                    {
                        // Channel numbers are 1-based while Channels is indexed from 0.
                        pLSSPeakTable[idx] = Channels.ElementAt(ch - 1).LSSPeakTable;
                    }
                    else
                    {
                        // PDA peaks are turned into a plain LSSPeakTable built from clones of each
                        // peak_data. The calculation therefore sees the same table type for both
                        // detector kinds and never holds the PDA table's own objects.
                        var peakTable = new LSSPeakTable();
                        var pdaPeakTable = GetChannel(ch).PDAPeakTable;
                        for (int i = 0; i < pdaPeakTable.Table.Count; i++)
                        {
                            var items = pdaPeakTable.Table[i].peak_data.Clone();
                            peakTable.Table.Add(items.Clone());
                        }
                        pLSSPeakTable[idx] = peakTable;
                        // For PDA the count passed to the calculation is the number of tables
                        // filled. Non-PDA passes nChNum instead.
                        nCount = (short)(idx + 1);
                    }
                }
                //　マルチクロマトの場合は、Level番号と、試料種別を一時的に補正
                short nLevel = pSampleInfo.Level;
                var Type = pSampleInfo.SampleTypeID;

                pSampleInfo.Level = (short)(levelIndex + 1);
                pSampleInfo.SampleTypeID = SampleTypeKind.Standard;

                // A failure here is only logged. Processing continues with whatever points were
                // filled, and untouched points keep de_flag 1.
                if (Failed(CalcFuncWrapper.Calc_GetCalibPeakInfo(
                    pSampleInfo,
                    QuantitationParam,
                    CompoundTable,
                    GroupingTableParam,
                    IsPDA ? nCount : nChNum,
                    pLSSPeakTable,
                    calibPoints,
                    groupCalibPoints)))
                {
                    IoModuleLogger.Error($"[Failed: SetPeakData] Failed to get calibration peak info.");
                }

                //　補正終了後は、Level番号と、試料種別をもとに戻す
                pSampleInfo.Level = nLevel;
                pSampleInfo.SampleTypeID = Type;

                // ToList copies only references, so the field edits below change the same
                // LSSCalibPeak objects that CalibPeaks holds. Only whole-entry replacements stay
                // local until CalibPeaks is reassigned.
                var list = CalibPeaks.ToList();
                var size = list.Count();
                int nEmptyIndex = 0;
                int calibIndex = 0;
                var compoundTable = CompoundTable;

                for (short mc_id = 0; mc_id < compoundTable.id_max; mc_id++)
                {
                    bool bDel = false;
                    int i;
                    // 使用しないレベルに対する濃度定義が-1ならデータをクリアする
                    if (compoundTable.Rows[mc_id].conc[levelIndex] == -1)
                    {
                        for (i = 0; i < size; i++)
                        {
                            if ((list[i].id_no == mc_id + 1) && (list[i].level_no == (levelIndex + 1)))
                            {
                                // 使用しないレベルのピーク情報は、構造体の初期値を代入する
                                list[i] = new LSSCalibPeak();
                                break;
                            }
                        }

                        bDel = true;
                    }

                    // 処理構造体を取り出す
                    nEmptyIndex = -1;

                    // Finds the slot already holding this compound and level, remembering the
                    // first free slot on the way. If the loop ends with i equal to size, there was
                    // no match and the free slot is used. With no free slot either, the method
                    // fails with E_UNEXPECTED.
                    for (i = 0; i < size; i++)
                    {
                        if ((list[i].id_no == mc_id + 1) && (list[i].level_no == (levelIndex + 1)))
                        {
                            calibIndex = i;
                            break;
                        }
                        else if ((list[i].id_no == 0) && (list[i].level_no == 0))
                        {
                            // 未使用状態の構造体が見つかった場合
                            if (nEmptyIndex == -1)
                            {
                                nEmptyIndex = i;
                            }
                        }
                    }

                    // Serch失敗時は、これを行う
                    if (i == size)
                    {
                        if (nEmptyIndex == -1)
                        {
                            return E_UNEXPECTED;
                        }

                        calibIndex = nEmptyIndex;
                    }

                    // ここで、ピークフラグを変更する
                    if (calibPoints[mc_id].de_flag == 0)
                    {
                        // ピーク有効
                        list[calibIndex].peak_info |= (short)(1 << repeatIndex);
                    }
                    else
                    {
                        // ピークを削除 
                        list[calibIndex].peak_info &= (short)~(1 << repeatIndex);
                    }

                    // ピーク情報を⑸
                    list[calibIndex].id_no = (short)(mc_id + 1);
                    list[calibIndex].level_no = (short)(levelIndex + 1);
                    // Sample amount and areas are kept per repeat. Concentrations are per level,
                    // so each repeat overwrites them.
                    list[calibIndex].smpl_amount[repeatIndex] = calibPoints[mc_id].smpl_amount;
                    list[calibIndex].conc = calibPoints[mc_id].conc;
                    list[calibIndex].conc_std = calibPoints[mc_id].conc_is;
                    list[calibIndex].area_raw[repeatIndex] = calibPoints[mc_id].data;
                    list[calibIndex].area_is[repeatIndex] = calibPoints[mc_id].data_is;

                    // Averages over av_times[levelIndex] repeats, the count SetCalibDataFileName
                    // already raised for this file.
                    list[calibIndex].CalcAverageArea(
                        CalibDataFile.av_times[levelIndex],
                        QuantitationParam.IdentifyNdPeaks == 1);

                    list[calibIndex].de_flag = 0;
                    // For an unused level, the claimed slot is kept with the compound and level
                    // numbers, but it is cleared. de_flag is set to 1, conc to -1 and this
                    // repeat's values to 0, and the average is then recomputed.
                    if (bDel)
                    {
                        list[calibIndex].peak_info = 0;
                        list[calibIndex].de_flag = 1;
                        list[calibIndex].smpl_amount[repeatIndex]= 0;
                        list[calibIndex].conc = -1;
                        list[calibIndex].conc_std = 0;
                        list[calibIndex].area_raw[repeatIndex]= 0;
                        list[calibIndex].area_is[repeatIndex] = 0;

                        list[calibIndex].CalcAverageArea(
                            CalibDataFile.av_times[levelIndex],
                            QuantitationParam.IdentifyNdPeaks == 1);
                    }
                }

                CalibPeaks = list;

                //　グループ検量線
                var list2 = GroupCalibPeaks.Select(x => x.Clone()).ToList();
                size = list2.Count;
                for (short gr_id = 0; gr_id < GroupingTableParam.gr_max; gr_id++)
                {
                    int i;
                    // 使用しないレベルに対する濃度定義が-1ならデータをクリアする
                    if (GroupingTableParam.Rows[gr_id].conc[levelIndex] == -1)
                    {
                        for (i = 0; i < size; i++)
                        {
                            if ((list2[i].id_no == (gr_id + 1)) && (list2[i].level_no == (levelIndex + 1)))
                            {
                                // 使用しないレベルのピーク情報は、構造体の初期値を代入する
                                list2[i] = new LSSCalibPeak();
                                break;
                            }
                        }
                        continue;
                    }

                    //　処理構造体を取り出す
                    nEmptyIndex = -1;
                    // Uses the same search as for compounds: match on group number and level, else
                    // the first free slot, else E_UNEXPECTED. Here the failure is also logged.
                    for (i = 0; i < size; i++)
                    {
                        if ((list2[i].id_no == (gr_id + 1)) && (list2[i].level_no == levelIndex + 1))
                        {
                            calibIndex = i;
                            break;
                        }
                        else if ((list2[i].id_no == 0) && (list2[i].level_no == 0))
                        {
                            //  未使用状態の構造体が見つかった場合
                            if (nEmptyIndex == -1)
                            {
                                nEmptyIndex = i;
                            }
                        }
                    }

                    //　Serch失敗時は、これを行う
                    if (i == size)
                    {
                        if (nEmptyIndex == -1)
                        {
                            IoModuleLogger.Error($"[Failed: SetPeakData] Failed to not found peak info.");
                            return E_UNEXPECTED;
                        }
                        calibIndex = nEmptyIndex;
                    }

                    //　ここで、ピークフラグを変更する
                    if (groupCalibPoints[gr_id].de_flag == 0)
                    {
                        //  ピーク有効
                        list2[calibIndex].peak_info |= (short)(1 << repeatIndex);
                    }
                    else
                    {
                        //  ピークを削除
                        list2[calibIndex].peak_info &= (short)~(1 << repeatIndex);
                    }

                    //　ピーク情報を⑸
                    list2[calibIndex].id_no = (short)(gr_id + 1);
                    list2[calibIndex].level_no = (short)(levelIndex + 1);
                    list2[calibIndex].smpl_amount[repeatIndex] = groupCalibPoints[gr_id].smpl_amount;
                    list2[calibIndex].conc = groupCalibPoints[gr_id].conc;
                    list2[calibIndex].conc_std = groupCalibPoints[gr_id].conc_is;
                    list2[calibIndex].area_raw[repeatIndex] = groupCalibPoints[gr_id].data;
                    list2[calibIndex].area_is[repeatIndex] = groupCalibPoints[gr_id].data_is;

                    list2[calibIndex].CalcAverageArea(
                        CalibDataFile.av_times[levelIndex],
                        QuantitationParam.IdentifyNdPeaks == 1);

                    list2[calibIndex].de_flag = 0;
                }

                GroupCalibPeaks = list2;

                return S_OK;
            }

            /// <summary>
            /// Computes compound and group curves from the current peak lists. It works on clones
            /// and copies the results back only after the calculation succeeds.
            /// </summary>
            private IoModuleResult CreateCurve()
            {
                var result = S_OK;

                var calibTable = CompoundTable.Clone();
                var groupTable = GroupingTableParam.Clone();

                byte[] pCalibDataInfo = null;
                byte[] pCalibDataFile = null;


                // The serialized calibration file and file info come from the detector returned by
                // GetDetectorProc. If it cannot be found, nothing is calculated.
                var CtrlData = GetDetectorProc();

                if (CtrlData == null)
                {
                    IoModuleLogger.Error("Failed to get method detector.");
                    return E_UNEXPECTED;
                }

                pCalibDataFile = CtrlData._CalibDataFileSerializer.Serialize();

                // Only the byte array in Item2 of the serializer's result is passed on.
                pCalibDataInfo = CtrlData._CalibDataInfoSerializer.Serialize().Item2;

                // The calculation fills these clones. If it fails, the method returns before
                // reassigning the lists, so the detector keeps its previous peaks and curves.
                var pCalibPeaks = CalibPeaks.Select(x => x.Clone()).ToArray();
                var pCalibCurves = CalibCurves.Select(x => x.Clone()).ToArray();
                var pGroupCalibPeaks = GroupCalibPeaks.Select(x => x.Clone()).ToArray();
                var pGroupCalibCurves = GroupCalibCurves.Select(x => x.Clone()).ToArray();
                result = CalcFuncWrapper.Calc_CalibrationCurve(
                    QuantitationParam,
                    calibTable,
                    groupTable,
                    pCalibPeaks.Count(),
                    pCalibPeaks,
                    pCalibCurves,
                    pGroupCalibPeaks.Count(),
                    pGroupCalibPeaks,
                    pGroupCalibCurves,
                    pCalibDataFile,
                    pCalibDataInfo);

                if (Failed(result))
                {
                    IoModuleLogger.Error($"Failed to {nameof(CalcFuncWrapper.Calc_CalibrationCurve)}: {result}");
                    return result;
                }

                if (Succeeded(result))
                {
                    // The startup time in CalibDataFile is stamped only when some compound or
                    // group curve actually differs from the stored one. Recomputing identical
                    // curves leaves it unchanged.
                    if (!CalibCurves.SequenceEqual(pCalibCurves) || !GroupCalibCurves.SequenceEqual(pGroupCalibCurves))
                    {
                        int pLow = 0, pHigh = 0;

                        // Splits the current UTC time into low and high 32-bit parts, which are
                        // stored as unsigned values. Unlike elsewhere in this class, CalibDataFile
                        // is edited in place here rather than through a clone.
                        DateTimeToFileTime(ref pLow, ref pHigh, DateTime.UtcNow);

                        CalibDataFile.dwLowStartupDateTime = (uint)pLow;
                        CalibDataFile.dwHighStartupDateTime = (uint)pHigh;
                    }
                }

                // The results are taken back only after the calculation succeeded.
                CalibPeaks = pCalibPeaks.ToList();
                CalibCurves = pCalibCurves.ToList();
                GroupCalibPeaks = pGroupCalibPeaks.ToList();
                GroupCalibCurves = pGroupCalibCurves.ToList();

                // RestCalCurve runs after the new lists are stored. If it fails, RestCalPeak is
                // not run.
                result = RestCalCurve();

                IoModuleResultExtension.IfFailedLogError(result, "Failed to RestCalCurve");

                if (Failed(result))
                {
                    return result;
                }

                result = RestCalPeak();

                IoModuleResultExtension.IfFailedLogError(result, "Failed to RestCalPeak");

                Failed(result);

                return result;

            }


            /// <summary>
            /// Builds the per-file calibration record: version 1, the file's user comment, and the
            /// sample info converted from the data object. It is tagged with the level and repeat
            /// indexes passed in.
            /// </summary>
            private static LSSCalibDataInfo CreateLSSCalibDataInfo(DataObject dataObj, int levelIndex, int repeatitionIndex)
            {
                var pDataInfo = new LSSCalibDataInfo(levelIndex, repeatitionIndex);
                pDataInfo.nVersion = 1;
                pDataInfo.szComment = dataObj.FilePropTag.UserComment;
                var stgObject = dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject");
                var fpObject = ((FileProperty.FilePropertyObject)stgObject);
                // 元ファイルの測定情報を引き継ぐ
                pDataInfo.SampleInfo.ConvertFrom(dataObj.SampleInfo);

                return pDataInfo;
            }

            /// <summary>
            /// 成分検量線ピーク構造体のデータ処理採用を変更する
            /// </summary>
            /// <param name="nLevel">レベル番号</param>
            /// <param name="nTime">繰返番号</param>
            /// <param name="nID">ID番号</param>
            /// <param name="isEnable">データ処理採用</param>
            /// <returns></returns>
            public IoModuleResult EnablePoints(short nLevel, short nTime, short nID, bool isEnable)
            {
                // Arguments are 1-based. nID must be between 1 and id_max, and nLevel between 1
                // and LevelMax (above it the error is QUANTI_E_OVERCALLEVEL). nTime must be
                // nonzero and no higher than the repeats registered for that level. A curve must
                // already exist.
                bool ENABLE = true;
                if (nID <= 0 || nID > CompoundTable.id_max)
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nID)} is out of range: {nID}");
                    return E_INVALIDARG;
                }
                if (nLevel > QuantitationParam.LevelMax)
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nLevel)}:{nLevel} > {nameof(QuantitationParam.LevelMax)}:{QuantitationParam.LevelMax}.");
                    return QUANTI_E_OVERCALLEVEL;
                }
                if (nLevel <= 0)
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nLevel)} is not positive: {nLevel}");
                    return E_INVALIDARG;
                }
                // A negative nTime passes this check and means every repeat of the level. For
                // example, with av_times 3, nTime -1 addresses repeats 1, 2 and 3.
                if (nTime == 0 || nTime > CalibDataFile.av_times[nLevel - 1])
                {
                    IoModuleLogger.Error($"Invalid argument: {nameof(nTime)} is out of range: {nTime}");
                    return E_INVALIDARG;
                }
                if (CalibDataFile.make_calib_curve == 0)
                {
                    IoModuleLogger.Warning("Calibration curve is not created.");
                    return QUANTI_E_NOCALCURVE;
                }

                // The peak is taken by level and compound ID and written back through SetCalibPeak
                // after editing.
                var calibPeak = GetCalibPeak(nLevel, nID);

                var av_times = CalibDataFile.av_times[nLevel - 1];

                IEnumerable<int> timeRange = nTime <= 0 ? Enumerable.Range(1, av_times) : new int[] { nTime };

                if (isEnable)
                {
                    if (isEnable == ENABLE)
                    {
                        foreach (var i in timeRange)
                        {
                            // A repeat is enabled only if ND peaks are both identified and used
                            // for calibration, or if it has a positive raw area. When Method
                            // equals 3 it also needs a positive internal-standard area. Repeats
                            // that fail this test are left as they were.
                            if ((QuantitationParam.IdentifyNdPeaks == 1 && QuantitationParam.UseCalibNdPeaks == 1)
                                || ((QuantitationParam.Method == 3)
                                    && (calibPeak.area_raw[i - 1] > 0)
                                    && (calibPeak.area_is[i - 1] > 0))
                                    || ((QuantitationParam.Method != 3)
                                    && (calibPeak.area_raw[i - 1] > 0)))
                            {
                                calibPeak.EnablePoint((short)i);
                            }
                        }
                    }
                }
                else
                {
                    // Disabling applies to every addressed repeat without checking its areas.
                    foreach (var i in timeRange)
                    {
                        calibPeak.DisablePoint((short)i);
                    }
                }

                // After toggling, the peak's overall de_flag and average area are recomputed over
                // all registered repeats. The curve is then rebuilt so it reflects the new
                // selection.
                calibPeak.UpdateDeFlag(av_times);
                calibPeak.CalcAverageArea(av_times, QuantitationParam.IdentifyNdPeaks == 1);
                var result = SetCalibPeak(calibPeak);

                if (Failed(result))
                {
                    result.IfFailedLogError("Failed to SetCalibPeak");
                    return result;
                }

                result = CreateCurve();
                if (Failed(result))
                {
                    result.IfFailedLogError("Failed to CreateCurve");
                    return result;
                }

                // m_bModCurve is set only once both the peak update and the curve rebuild have
                // succeeded.
                m_bModCurve = true;

                return result;
            }
        }
    }
}
