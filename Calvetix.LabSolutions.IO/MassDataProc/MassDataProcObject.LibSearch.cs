/*
 * Keeps three kinds of stored data for one processing object: the table of quantitation groups,
 * the settings for library similarity search, and a peak table that is read from two streams. Most
 * methods first call a Load method. That method returns early when the target is already flagged
 * as loading, so the data is read at most once and is then changed in memory. Group and library
 * settings are reached through ParamProc, except that CopyLibParam and IsCompareLibParam load this
 * object's own _libParamObj. Every successful change calls SetModifiedFlag, and SaveLibSearchParam
 * writes the library settings back only while that flag is set. Changing the group table can also
 * clear calibration curve data and grouping results, so rows are compared before they are
 * overwritten.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using static Calvetix.LabSolutions.IO.Generic.Tool;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        #region パラメーター系
        /// <summary>
        /// 定量グループテーブルを更新する。
        /// </summary>
        /// <param name="groupTblList">グループテーブル</param>
        /// <param name="groupId">グループID（1～）</param>
        /// <returns>IoModuleResultで返します。</returns>
        internal IoModuleResult SetGroupTable(List<MassGroupTable> groupTblList, short groupId)
        {
            // Parameterのガード
            if (groupTblList == null || groupId < 1)
            {
                // Ids are 1-based, so zero or a negative start id is rejected before anything is
                // loaded.
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult res = IoModuleResult.S_OK;
            // The count is cast to short and added to groupId when the range is checked below, so
            // lists longer than short.MaxValue are not supported.
            short groupCnt = (short)groupTblList.Count;

            // 定量グループがないテーブルを更新する場合は、更新すりところの全部を削除する
            if (groupCnt == 0)
            {
                // With an empty list, no rows are written. The table is loaded with a second false
                // argument, marked modified, and all grouping results are cleared.
                res = LoadGrouptblParam(false, false);
                if (Succeeded(res))
                {
                    this.ParamProc._groupTableObj.SetModifiedFlag();
                    //グループ付け演算結果をクリアする
                    ClearGroupingResults();
                }
                return res;
            }

            // グループテーブルから、更新前の定量グループの総数を精算する
            res = LoadGrouptblParam(false);
            if (Failed(res)) { return res; }
            // This is the row count before the update. It limits where the new block may start and
            // is used to read a snapshot of the old rows.
            short groupCntMax = this.ParamProc._groupTableObj.GetGroupTblCount();
            // The start may be any existing row or the row just after the last one. For example,
            // with 10 rows, groupId 11 appends and groupId 12 is rejected. When the table is
            // empty, no start id is rejected here.
            if (groupId > groupCntMax && groupCntMax != 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // 更新する定量グループを定義
            if (groupId + groupCnt - 1 > 4000)
            {
                // The last id written must not exceed 4000. For example, groupId 3990 with 20
                // entries ends at 4009 and is rejected.
                return IoModuleResult.E_INVALIDARG;
            }
            // グループテーブルを上書き
            List<MassGroupTable> tmpList;
            // Old rows are read before any write so that they can be compared with the incoming
            // rows and the clear decision can be made.
            res = this.ParamProc._groupTableObj.GetGroupTable(out tmpList, 1, groupCntMax);
            if (Succeeded(res))
            {
                bool isClearNeed = false;
                // The block runs past the old end, so rows are being added and the calibration
                // curves are cleared without comparing rows. For example, with 10 old rows,
                // groupId 9 and 4 entries end at id 12.
                if (groupId + groupCnt - 1 > groupCntMax)
                {
                    //追加アイテムがあったら、検量線データをクリアする
                    isClearNeed = true;
                }
                // The last written id becomes the new table length. A block that ends early
                // therefore truncates the table. For example, with 10 old rows, groupId 1 and 5
                // entries leave 5 rows.
                groupCntMax = (short)(groupId + groupCnt - 1);
                if (!isClearNeed)
                {
                    // This is the number of old rows that the block overlaps. Because of the check
                    // above, the new block ends at or before the old end. For example, groupId 3
                    // with 4 entries and 10 old rows gives min(6,10)-3+1 = 4 comparisons, of old
                    // rows 3..6 against new entries 0..3.
                    int wkChangeLoopCnt = Math.Min(groupCntMax, tmpList.Count) - groupId + 1;
                    for(int i = 0; i<wkChangeLoopCnt; i++)
                    {
                        // The comparison also checks GroupId. It runs before the renumbering
                        // below, so an incoming row that carries a different GroupId than the old
                        // row at that slot triggers a clear.
                        if (IsNeedClearCalcurveForGrouptbl(tmpList[groupId - 1 + i], groupTblList[i]))
                        {
                            isClearNeed = true;
                            break;
                        }
                    }
                }
                // Writing stops at the first failed SetGroupTblLocal, and that failure is kept in
                // res.
                for (short id = 0; (Succeeded(res) && id < groupCnt); id++)
                {
                    res = this.ParamProc._groupTableObj.SetGroupTblLocal((short)(groupId + id), groupTblList[id]);
                }
                if (groupCntMax < tmpList.Count)
                {
                    // Rows after the new last id are removed. This only happens when the block
                    // ended before the old end.
                    this.ParamProc._groupTableObj.DeleteGroupTblLocal((short)(groupCntMax + 1), -1);
                }
                // 既存定量グループの場合は内部標準も再設定する
                for (short id = 1; id <= groupCntMax; id++)
                {
                    // Every remaining row is renumbered to its position. Then each internal
                    // standard row links every row with the same IsGrNo to itself. For example, if
                    // row 3 is Is with IsGrNo 2, and rows 5 and 7 also have IsGrNo 2, then rows 3,
                    // 5 and 7 get IsIdNo 3.
                    MassGroupTable grouptbl;
                    if (this.ParamProc._groupTableObj.GetGroupTblLocal(id, out grouptbl))
                    {
                        grouptbl.GroupId = id;
                        res = this.ParamProc._groupTableObj.SetGroupTblLocal(id, grouptbl);
                        // 内部標準ならば、通常標準を探して関連付け
                        if (grouptbl.Type == PeakTypes.Is || grouptbl.Type == PeakTypes.IsRef)
                        {
                            // The rows are scanned in ascending order. If two internal standard
                            // rows share an IsGrNo, the later one overwrites the IsIdNo that the
                            // earlier one set.
                            for (short tmp_id = 1; tmp_id <= groupCntMax; tmp_id++)
                            {
                                MassGroupTable tmpGrouptbl;
                                if (this.ParamProc._groupTableObj.GetGroupTblLocal(tmp_id, out tmpGrouptbl) &&
                                    grouptbl.IsGrNo == tmpGrouptbl.IsGrNo)
                                {
                                    tmpGrouptbl.IsIdNo = id;
                                    res = this.ParamProc._groupTableObj.SetGroupTblLocal(tmp_id, tmpGrouptbl);
                                }
                            }
                        }
                    }
                }
                // When a clear is needed, the result of ClearCalcurveGroup becomes the return
                // value and replaces any earlier res.
                if (isClearNeed)
                {
                    //標準物質を変更したら、検量線データをクリアする
                    res = ClearCalcurveGroup(true);
                }
                // The table is marked modified whenever the snapshot read succeeded, whatever the
                // later steps returned.
                this.ParamProc._groupTableObj.SetModifiedFlag();
            }
            return res;
        }

        /// <summary>
        /// SetGroupTableで定量結果をクリアするかどうかの判定
        /// </summary>
        /// <param name="grouptbl"></param>
        /// <param name="newGrouptbl"></param>
        /// <returns></returns>
        private bool IsNeedClearQuantResultsForGrouptbl(MassGroupTable grouptbl, MassGroupTable newGrouptbl)
        {
            // A missing row on either side counts as a change, so the quantitation results for it
            // are cleared.
            if (grouptbl == null || newGrouptbl == null)
            {
                return true;
            }
            // Only the peak type and the calculation method affect the quantitation results. Other
            // field changes leave the results in place.
            if (grouptbl.Type != newGrouptbl.Type ||
                grouptbl.CalcBy != newGrouptbl.CalcBy)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 化合物単位を一括で更新する。
        /// </summary>
        /// <param name="concentrationUnitDictionary"></param>
        /// <returns></returns>
        internal IoModuleResult SetGroupTableConcentrationUnit(Dictionary<short, string> concentrationUnitDictionary)
        {
            // With an empty dictionary, nothing is changed but the table is still marked modified
            // and S_OK is returned.
            IoModuleResult res = IoModuleResult.S_OK;

            // This method uses this object's _groupTableObj for the loading check, lookup and
            // writes. The modified flag, however, is set on ParamProc's table.
            if (!_groupTableObj.IsLoading)
            {
                // グループテーブル読み込み
                res = LoadGrouptblParam(false);
                // Any load failure is reported as E_FAIL rather than passing on the original code.
                if (Failed(res))
                {
                    return IoModuleResult.E_FAIL;
                }
            }
            // The first pass only validates. If any key has no row, E_INVALIDARG is returned
            // before any unit is changed, so the update is all or nothing.
            foreach (KeyValuePair<short, string> keyValuePair in concentrationUnitDictionary)
            {
                MassGroupTable wkGrouptbl;
                if (!_groupTableObj.GetGroupTblLocal(keyValuePair.Key, out wkGrouptbl))
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }
            foreach (KeyValuePair<short, string> keyValuePair in concentrationUnitDictionary)
            {
                // Keys of zero or below are skipped when writing. They still had to pass the
                // lookup in the first pass.
                if (keyValuePair.Key > 0)
                {
                    MassGroupTable wkGrouptbl;
                    _groupTableObj.GetGroupTableOne(out wkGrouptbl, keyValuePair.Key);
                    if (wkGrouptbl != null)
                    {
                        wkGrouptbl.Unit = keyValuePair.Value;
                        _groupTableObj.SetGroupTblLocal(keyValuePair.Key, wkGrouptbl);
                    }
                }
            }
            this.ParamProc._groupTableObj.SetModifiedFlag();
            return res;
        }

        /// <summary>
        /// 定量グループテーブルを全て更新する。
        /// </summary>
        /// <param name="groupTblList">グループテーブル</param>
        /// <returns>IoModuleResultで返します。</returns>
        private IoModuleResult SetWholeGroupTable(List<MassGroupTable> groupTblList)
        {
            // Parameterのガード
            if (groupTblList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult res = IoModuleResult.S_OK;
            // Unlike SetGroupTable, the incoming list replaces the whole table starting at id 1,
            // and the rows are compared by position.
            short groupCnt = (short)groupTblList.Count;
            // グループテーブルから、更新前の定量グループの総数を精算する
            res = LoadGrouptblParam(false);
            if (Failed(res)) { return res; }
            short groupCntMax = this.ParamProc._groupTableObj.GetGroupTblCount();
            // グループテーブルを上書き
            List<MassGroupTable> tmpList;
            res = this.ParamProc._groupTableObj.GetGroupTable(out tmpList, 1, groupCntMax);
            if (Succeeded(res))
            {
                bool isClearNeed = false;
                bool isItemDelete = false;
                // There is one flag per old row, and a value of 1 marks a row whose quantitation
                // results must be cleared. The array is used only when the row count is unchanged.
                short[] wkClearNeedQuantResults = new short[groupCntMax]; // クリア要

                // Any change in the number of rows clears the calibration curves and all grouping
                // results, and no rows are compared.
                if (groupCnt != groupCntMax)
                {
                    //グループの増減があったら、検量線データを削除する
                    isClearNeed = true;
                    isItemDelete = true;
                }
                else
                {
                    for(int i = 0; i < groupCntMax; i++)
                    {
                        // The check for curves stops after the first changed row, but the check
                        // for quantitation results still runs on every row. For example, if only
                        // row 2 of 5 changes CalcBy, the curves are cleared and the flags become
                        // {0,1,0,0,0}.
                        if (!isClearNeed && IsNeedClearCalcurveForGrouptbl(tmpList[i], groupTblList[i]))
                        {
                            isClearNeed = true;
                        }
                        if (IsNeedClearQuantResultsForGrouptbl(tmpList[i], groupTblList[i]))
                        {
                            //定量結果削除が必要な項目を追加
                            wkClearNeedQuantResults[i] = 1;
                        }
                    }
                }
                // 古いデータを削除して、新たにグループテーブルをセットする。
                this.ParamProc._groupTableObj.DeleteGroupTblLocal(-1, -1);
                // All old rows were deleted just above, so the new rows are written as ids
                // 1..groupCnt. Writing stops at the first failure.
                for (int i = 0; (Succeeded(res) && i < groupCnt); i++)
                {
                    res = this.ParamProc._groupTableObj.SetGroupTblLocal((short)(i+1), groupTblList[i]);
                }

                // As in SetGroupTable, the result of the curve clear replaces any write error in
                // res.
                if (isClearNeed)
                {
                    // 検量線データをクリア
                    res = ClearCalcurveGroup(true);
                }
                // 定量グループの削除・挿入？ならば定量結果を削除
                if (isItemDelete)
                {
                    // The overload without arguments clears every grouping result. The overload
                    // with the array clears only the flagged rows.
                    ClearGroupingResults();
                }
                else
                {
                    // クリア要のフラグセット
                    ClearGroupingResults(wkClearNeedQuantResults);
                }

                this.ParamProc._groupTableObj.SetModifiedFlag();
            }
            return res;
        }


        /// <summary>
        /// SetGroupTableで検量線データをクリアするかどうかの判定
        /// </summary>
        /// <param name="grouptbl"></param>
        /// <param name="newGrouptbl"></param>
        /// <returns></returns>
        private bool IsNeedClearCalcurveForGrouptbl(MassGroupTable grouptbl, MassGroupTable newGrouptbl)
        {
            // A missing row on either side counts as a change and forces the curves to be cleared.
            if (grouptbl == null || newGrouptbl == null)
            {
                return true;
            }
            // Any difference in peak type, internal standard group, curve creation, calculation
            // method or group id invalidates the curves.
            if (grouptbl.Type != newGrouptbl.Type ||
                grouptbl.IsGrNo != newGrouptbl.IsGrNo ||
                grouptbl.MakeCalCurve != newGrouptbl.MakeCalCurve ||
                grouptbl.CalcBy != newGrouptbl.CalcBy ||
                grouptbl.GroupId != newGrouptbl.GroupId)
            {
                return true;
            }
            // At most 64 concentration levels are compared. Levels beyond the length of the new
            // row's Conc array are not compared.
            for (int i = 0; i < 64; ++i)
            {
                if (i < newGrouptbl.Conc.Length && grouptbl.Conc[i] != newGrouptbl.Conc[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 定量グループ化グループの最大値を返す。
        /// </summary>
        /// <returns></returns>
        internal short GetGroupMax()
        {
            // A load failure is returned as 0, so callers cannot tell it apart from an empty
            // table.
            IoModuleResult res = LoadGrouptblParam(false);
            if (Failed(res))
            {
                return 0;
            }
            return this.ParamProc._groupTableObj.GetGroupTblCount();
        }


        /// <summary>
        /// 定量グループ数を返す。
        /// </summary>
        /// <returns></returns>
        public short GetGroupCount()
        {
            // This public wrapper returns the same value as GetGroupMax, including 0 when loading
            // fails.
            return GetGroupMax();
        }

        /// <summary>
        /// 引数の定量グループテーブル存在チェック
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private bool CheckGroupId(short groupId)
        {
            bool bRes = false;
            if (Succeeded(LoadGrouptblParam(false)))
            {
                // GetGroupMax loads the table again. A valid id lies in 1..cnt, so with an empty
                // table every id is rejected.
                short cnt = GetGroupMax();
                if (0 < groupId && groupId <= cnt)
                {
                    bRes = true;
                }
            }
            return bRes;
        }
        #endregion

        #region MassLibrarySearch

        /// <summary>
        /// リコンストラクト済みデータに対するLibrarySearchを実行する。
        /// </summary>
        /// <param name="massSpec">リコンストラクト済みデータ</param>
        /// <param name="readers">ライブラリを読み込む1ドキュメント分のMassLibLibraryReaderのリスト。</param>
        /// <param name="massLibSiList"><see cref="Calvetix.LabSolutions.IO.Generic.Param.MS.MassLibSiList"/>のリスト。 検索に成功した場合はリストが返る。繰り返し検索時は前のリストを消去する。</param>
        /// <returns></returns>
        internal IoModuleResult LibSimilaritySearch(MassSpectrumObject massSpec, IReadOnlyList<MassLibLibraryReader> readers, out List<MassLibSiList> massLibSiList)
        {
            // massLibSiList stays null on every early return. Only the calculator call at the end
            // can fill it.
            massLibSiList = null;
            //引数の確認
            if (massSpec == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (readers == null || readers.Count == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            MassLibParam libParam = null;
            // Besides reading the settings, GetLibParameter loads the library parameter object.
            // The file list read below depends on that load.
            if (Failed(GetLibParameter(out libParam)))
            {
                return IoModuleResult.E_FAIL;
            }
            // ライブラリの使用設定チェック
            if (libParam.UseLib != 1)
            {
                return IoModuleResult.COMMON_E_NOTUSELIBLIBRARY;
            }

            // 保持指標
            float retInd = 0;
            // The retention index is computed from the spectrum's retention time and is then used
            // to narrow the index window in libParam before the search.
            if (Failed(GetCalculatedRetIndex(massSpec.RetentionTime, out retInd)))
            {
                return IoModuleResult.E_FAIL;
            }
            if (Failed(SetLibSearchRIRange(ref libParam, retInd)))
            {
                return IoModuleResult.E_FAIL;
            }


            List<MassLibFile> libFileList;
            ParamProc._libParamObj.GetLibFileList(out libFileList);
            if (libFileList == null)
            {
                return IoModuleResult.E_FAIL;
            }
            // ファイルが一つもセットされていない場合は「ライブラリが未登録」と伝える。
            bool hasNotSelectedLib = true;
            // Blank paths are empty slots and are ignored. The first non-blank path that does not
            // exist ends the search with COMMON_E_NOTEXISTSLIBFILE, and later entries are not
            // checked.
            foreach (MassLibFile file in libFileList)
            {
                if (!string.IsNullOrWhiteSpace(file.FilePath))
                {
                    hasNotSelectedLib = false;
                    if (!File.Exists(file.FilePath))
                    {
                        return IoModuleResult.COMMON_E_NOTEXISTSLIBFILE;
                    }
                }
            }
            // This is reached only when every path was blank or the list was empty, so no library
            // is assigned.
            if (hasNotSelectedLib)
            {
                return IoModuleResult.COMMON_E_NOASSIGNLIBFILE;
            }

            // The readers are passed through unchanged together with the file list and the
            // adjusted settings. The calculator's result code becomes the return value.
            return MassLibLibrarySimilarityCalculator.Run(libParam, libFileList, readers, massSpec, out massLibSiList);
        }

        /// <summary>
        /// 保持指標の範囲を設定
        /// </summary>
        /// <param name="libParam"></param>
        /// <param name="retentionIndex"></param>
        /// <returns></returns>
        private IoModuleResult SetLibSearchRIRange(ref MassLibParam libParam, float retentionIndex)
        {
            // A null libParam, or settings without the RelRetIndex bit, are left unchanged. S_OK
            // is still returned.
            if (libParam != null)
            {
                if ((libParam.PostID & LibPostID.RelRetIndex) != 0)
                {
                    float start = retentionIndex - libParam.RetIndexMinus;
                    float end = retentionIndex + libParam.RetIndexPlus;
                    // The window ends are rounded half up to short, and ends at or below zero
                    // become 0. For example, index 1234.6 with minus 50 and plus 50 gives 1184.6
                    // and 1284.6, which become 1185 and 1285.
                    short ret_start = start > 0f ? (short)(start + 0.5) : (short)0;
                    short ret_end = end > 0f ? (short)(end + 0.5) : (short)0;
                    if ((libParam.PostID & LibPostID.RetIndex) != 0)
                    {
                        // When an absolute window is also enabled, the two windows are
                        // intersected. Continuing the example, a stored range of 1200..1500
                        // narrows to 1200..1285, while 1300..1500 does not overlap and sets both
                        // ends to -1.
                        if (ret_end < libParam.StartRi || libParam.EndRi < ret_start)
                        {
                            libParam.StartRi = -1;
                            libParam.EndRi = -1;
                        }
                        else
                        {
                            libParam.StartRi = libParam.StartRi < ret_start ? ret_start : libParam.StartRi;
                            libParam.EndRi = ret_end < libParam.EndRi ? ret_end : libParam.EndRi;
                        }
                    }
                    else
                    {
                        // With only the relative window enabled, the stored range is replaced by
                        // the computed one.
                        libParam.StartRi = ret_start;
                        libParam.EndRi = ret_end;
                    }
                }
            }
            return IoModuleResult.S_OK;
        }


        /// <summary>
        /// 堆積ライブラリ関連のパラメータファイルを読み込み
        /// </summary>
        /// <param name="loadMine">MassDataProcObject側か、CondObject側か</param>
        /// <returns>IOモジュール処理結果</returns>
        private IoModuleResult LoadLibSearchParam(bool loadMine = false)
        {
            IoModuleResult res = IoModuleResult.S_OK;

            // loadMine chooses between this object's own parameter object and streams, and those
            // of ParamProc. The GCMS check below always uses this object's _fileObj.
            LibLibrarySearchParamObject param = (loadMine == true) ? _libParamObj : ParamProc._libParamObj;
            // If the parameter object is already flagged, the method returns at once. Repeated
            // calls therefore do not read the stream again or reset changes made in memory.
            if (param.IsLoading() == true)
            {
                return res;
            }

            MassDataProcObject paramProc = (loadMine == true) ? this : ParamProc;

            // GCMSかどうかでライブラリ関係のストリームの有無を判定する。
            if (_fileObj.GetMassType() != MassType.GCMS)
            {
                IStream stream;
                res = paramProc.GetStream(STMN_LIBRARYSEARCHPARAM, out stream);
                if (Succeeded(res))
                {
                    res = param.LoadLibParam(stream);
                    if (Succeeded(res))
                    {
                        // A successful load marks the object modified. Any loaded parameter set
                        // therefore counts as changed for SaveLibSearchParam.
                        param.SetModifiedFlag();
                    }
                }
                // The stream is closed whether or not GetStream or the load succeeded.
                paramProc.CloseStream(stream);
                stream = null;
            }

            return res;
        }

        /// <summary>
        /// 堆積ライブラリ関連のパラメータファイルを更新
        /// </summary>
        /// <returns>IOモジュール処理結果</returns>
        private IoModuleResult SaveLibSearchParam()
        {
            IoModuleResult res = IoModuleResult.S_OK;

            // GCMSかどうかでライブラリ関係のストリームの有無を判定する。
            if (_fileObj.GetMassType() == MassType.GCMS)
            {
                return res;
            }

            // Only this object's own _libParamObj is saved, and only while it is flagged modified.
            if (_libParamObj.IsModified == true)
            {
                IStream stream;
                res = GetStreamSave(STMN_LIBRARYSEARCHPARAM, out stream);
                if (Succeeded(res))
                {
                    res = _libParamObj.SaveLibParam(stream);
                }
                CloseStream(stream);
                stream = null;
            }

            return res;
        }

        /// <summary>
        /// ファイル中のライブラリパラメータ有無情報を取得
        /// </summary>
        /// <returns>True=ライブラリパラメータあり、False=ライブラリパラメータなし</returns>
        internal bool IsReadableLibParam()
        {
            bool ret = false;

            IStream stream;
            // The stream is read from ParamProc, and no GCMS check is made. Any failure to open
            // the stream returns false.
            if (Succeeded(ParamProc.GetStream(STMN_LIBRARYSEARCHPARAM, out stream)))
            {
                ret = ParamProc._libParamObj.IsReadable(stream);
            }
            ParamProc.CloseStream(stream);
            stream = null;

            return ret;
        }

        /// <summary>
        /// ライブラリ関連のパラメーターのコピー
        /// </summary>
        /// <param name="fromObj">コピー元</param>
        /// <returns></returns>
        internal IoModuleResult CopyLibParam(MassDataProcObject fromObj)
        {
            // For GCMS, the copy is skipped and reported as success.
            if (_fileObj.GetMassType() == MassType.GCMS)
            {
                return IoModuleResult.S_OK;
            }

            // Both sides load into their own parameter objects (loadMine true). The copy therefore
            // reads and writes the parameter objects held by the two processing objects, not
            // ParamProc.
            IoModuleResult res = LoadLibSearchParam(true);
            if (Succeeded(res))
            {
                res = fromObj.LoadLibSearchParam(true);
            }
            if (Succeeded(res))
            {
                res = _libParamObj.CopyFrom(fromObj._libParamObj);
                if (Succeeded(res))
                {
                    // Marking the copy modified lets SaveLibSearchParam write it.
                    _libParamObj.SetModifiedFlag();
                }
            }

            return res;
        }

        /// <summary>
        /// ライブラリ関連のパラメーターの比較
        /// </summary>
        /// <param name="srcObj">比較元</param>
        /// <returns>同一ならTrue  違うならFalse</returns>
        internal bool IsCompareLibParam(MassDataProcObject srcObj)
        {
            // Any load failure yields false, so a failure looks the same as a difference.
            bool isEqual = false;

            IoModuleResult res = LoadLibSearchParam(true);
            if (Succeeded(res))
            {
                res = srcObj.LoadLibSearchParam(true);
            }
            if (Succeeded(res))
            {
                isEqual = _libParamObj.Compare(srcObj._libParamObj);
            }

            return isEqual;
        }

        /// <summary>
        /// 堆積ライブラリ検索パラメータを取得。
        /// </summary>
        /// <param name="libParam">[out] 堆積ライブラリ検索パラメータ</param>
        /// <returns>[処理結果]</returns>
        internal IoModuleResult GetLibParameter(out MassLibParam libParam)
        {
            libParam = null;

            IoModuleResult res = LoadLibSearchParam();
            if (Succeeded(res))
            {
                ParamProc._libParamObj.GetLibParam(out libParam);
            }
            else
            {
                // On failure, a default MassLibParam is returned with the failure code, so callers
                // still get an object.
                libParam = new MassLibParam();
            }

            return res;
        }


        /// <summary>
        /// 堆積ライブラリ検索パラメータを設定。
        /// </summary>
        /// <param name="libParam">[in] 堆積ライブラリ検索パラメータ</param>
        /// <returns></returns>
        internal IoModuleResult SetLibParameter(MassLibParam libParam)
        {
            if (libParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // The stored settings are loaded before they are replaced, and the object is marked
            // modified only when both steps succeed.
            IoModuleResult res = LoadLibSearchParam();
            if (Succeeded(res))
            {
                res = ParamProc._libParamObj.SetLibParam(libParam);
                if (Succeeded(res))
                {
                    ParamProc._libParamObj.SetModifiedFlag();
                }
            }

            return res;
        }

        /// <summary>
        /// 堆積ライブラリファイルリスト（メタデータ含まず）を取得
        /// </summary>
        /// <param name="libFileList">[out]堆積ライブラリファイルリスト（メタデータ含まず）</param>
        /// <returns>[処理結果]</returns>
        internal IoModuleResult GetLibFileList(out List<MassLibFile> libFileList)
        {
            libFileList = null;

            IoModuleResult res = LoadLibSearchParam();
            if (Succeeded(res))
            {
                ParamProc._libParamObj.GetLibFileList(out libFileList);
            }
            else
            {
                // On failure, an empty list is returned with the failure code instead of null.
                libFileList = new List<MassLibFile>();
            }

            return res;
        }


        /// <summary>
        /// Libraryへの接続リストを作成する。
        /// </summary>
        /// <param name="libLibraryReader">Libraryへの接続のリスト。</param>
        /// <returns></returns>
        internal IoModuleResult CreateAllLibLibraryReaders(out List<MassLibLibraryReader> libLibraryReader)
        {
            libLibraryReader = null;
            List<MassLibFile> libFileList;
            // The result code of GetLibFileList is ignored. A failed load yields an empty list and
            // therefore no readers and S_OK.
            GetLibFileList(out libFileList);
            if (libFileList == null)
            {
                return IoModuleResult.E_FAIL;
            }
            var filePaths = libFileList.Select(libFile => libFile.FilePath).Where(path => !string.IsNullOrWhiteSpace(path));
            // A single missing path fails the whole call. Blank paths are unused slots and are
            // skipped.
            if (filePaths.Any(path => !File.Exists(path)))
            {
                return IoModuleResult.E_FAIL;
            }
            // One reader is created for each non-blank path, in list order. The path query runs
            // again here after the existence check.
            libLibraryReader = filePaths.Select(path => new MassLibLibraryReader(path)).ToList();
            return IoModuleResult.S_OK;
        }


        /// <summary>
        /// 堆積ライブラリファイルリスト（メタデータ含まず）を設定
        /// </summary>
        /// <param name="libFileList">[in]堆積ライブラリファイルリスト（メタデータ含まず）</param>
        /// <returns>[処理結果]</returns>
        internal IoModuleResult SetLibFileList(List<MassLibFile> libFileList)
        {
            // A null list is rejected. An empty list is passed on to SetLibFileList.
            if (libFileList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult res = LoadLibSearchParam();
            if (Succeeded(res))
            {
                res = ParamProc._libParamObj.SetLibFileList(libFileList);
                if (Succeeded(res))
                {
                    ParamProc._libParamObj.SetModifiedFlag();
                }
            }

            return res;
        }

        /// <summary>
        /// 指定のライブラリファイル情報を取得
        /// </summary>
        /// <param name="libFile">[out]指定のライブラリファイル情報</param>
        /// <param name="libNo">[in]１～固定個数</param>
        /// <returns>[処理結果]</returns>
        internal IoModuleResult GetLibFile(out MassLibFile libFile, short libNo)
        {
            libFile = null;

            IoModuleResult res = LoadLibSearchParam();
            if (Succeeded(res))
            {
                // The result of the lookup for libNo becomes the return value. On load failure, a
                // default MassLibFile is returned instead.
                res = ParamProc._libParamObj.GetLibFile(out libFile, libNo);
            }
            else
            {
                libFile = new MassLibFile();
            }

            return res;
        }


        /// <summary>
        /// 指定のライブラリファイル情報を設定
        /// </summary>
        /// <param name="libFile">[in]指定のライブラリファイル情報</param>
        /// <param name="libNo">[in]１～固定個数</param>
        /// <returns>[処理結果]</returns>
        internal IoModuleResult SetLibFile(MassLibFile libFile, short libNo)
        {
            // A null FilePath is rejected, but an empty or blank path is accepted. Blank paths are
            // later treated as unused slots.
            if (libFile == null || libFile.FilePath == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult res = LoadLibSearchParam();
            if (Succeeded(res))
            {
                res = ParamProc._libParamObj.SetLibFile(libFile, libNo);
            }
            if (Succeeded(res))
            {
                ParamProc._libParamObj.SetModifiedFlag();
            }

            return res;
        }
        #endregion

        #region McPeakTable
        /// <summary>
        /// 読み込めるかどうか？
        /// </summary>
        /// <returns></returns>
        private bool IsReadableMcPeakTable()
        {
            // The info stream is opened first, and the table stream is opened only if that
            // succeeds. Both are closed afterwards, whichever opened.
            bool ret = false;
            IStream stream = null;
            IStream infoStream;
            // Version情報を読み込んでから、ピークテーブル中身を読む
            if (Succeeded(GetStream(STMN_MASSPEAKTABLEINFO, out infoStream))
                && Succeeded(GetStream(STMN_MASSPEAKTABLE, out stream)))
            {
                ret = _peakMCTableObject.IsReadable(infoStream, stream);
            }
            CloseStream(infoStream);
            infoStream = null;
            CloseStream(stream);
            stream = null;

            return ret;
        }


        /// <summary>
        /// ピークテーブル情報の読み込み。
        /// </summary>
        /// <returns>IOモジュール処理結果</returns>
        private IoModuleResult LoadMcPeakTbl()
        {
            // The stream pair is read only once. Later calls return S_OK without reading again.
            if (_peakMCTableObject.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            IStream stream = null;
            IoModuleResult res = IoModuleResult.S_OK;
            IStream infoStream;
            // The info stream must open first. A failure there leaves stream null and the table
            // unread.
            res = GetStream(STMN_MASSPEAKTABLEINFO, out infoStream);
            if (Succeeded(res))
            {
                res = GetStream(STMN_MASSPEAKTABLE, out stream);
                if (Succeeded(res))
                {
                    res = _peakMCTableObject.LoadPeakTbl(infoStream, stream);
                }
            }
            CloseStream(infoStream);
            infoStream = null;
            CloseStream(stream);
            stream = null;

            return res;
        }

        /// <summary>
        /// ピークテーブルの読み込み
        /// </summary>
        /// <param name="peakDataList"></param>
        /// <param name="transition"></param>
        /// <returns></returns>
        internal IoModuleResult GetMCPeakData(out List<MassPeakTable> peakDataList, MzTransition transition)
        {

            peakDataList = new List<MassPeakTable>();
            IoModuleResult res = LoadMcPeakTbl();

            if (Succeeded(res))
            {
                // A Segment of -1 selects the filter by event and channel over the in-memory
                // tables. Any other segment is looked up by segment and raw mass bounds.
                if (transition.Segment == -1)
                {
                    res = GetPeakDataPerEvent(out peakDataList, transition.StartMass, transition.EndMass, transition.Event, transition.Channel);
                }
                else
                {
                    res = _peakMCTableObject.GetPeakDataRef(out peakDataList, transition.StartMass, transition.StartMassRaw,
                        transition.EndMass, transition.EndMassRaw, transition.Segment, transition.Event, transition.Channel);
                }
            }
            return res;
        }

        // ピークデータ取得
       private IoModuleResult GetPeakDataPerEvent(out List<MassPeakTable> peakDataList, int startMass, int endMass, short eventNo, short channel)
        {            
            // The output list is reset first, so callers get an empty list, not null, when nothing
            // matches or loading fails.
            peakDataList = new List<MassPeakTable>();
            IoModuleResult res = LoadMcPeakTbl();
            if (Succeeded(res))
            {
                int makePeakTableCount = 0;
                List<MassPeakTblLocal> localList;
                _peakMCTableObject.GetPeakTblLocalList(out localList);
                for(int i = 0; i < localList.Count; i++)
                {
                    //ピーク条件で絞り込む
                    bool isTargetPeak = false;
                    // The mass bounds must match exactly. An eventNo of -1 ignores the event, and
                    // a channel of 0 matches any channel. For example, eventNo -1 with channel 0
                    // collects every table whose StartMass and EndMass match.
                    if (eventNo == -1)
                    {
                        // eventNoが-1の場合、チャンネルのみ絞りこむ
                        if (localList[i].StartMass == startMass && localList[i].EndMass == endMass)
                        {
                            if (channel == 0 || localList[i].Channel == channel)
                            {
                                isTargetPeak = true;
                            }
                        }
                    }
                    else
                    {
                        // 以下の場合は全てeventNoとchannelで絞り込む
                        if (localList[i].StartMass == startMass && localList[i].EndMass == endMass && localList[i].Event == eventNo)
                        {
                            if (channel == 0 || localList[i].Channel == channel)
                            {
                                isTargetPeak = true;
                            }
                        }
                    }
                    // Tables with no peaks are skipped, so the count below is the total number of
                    // peaks collected.
                    if (isTargetPeak && localList[i].PeakList.Count > 0)
                    {
                        //指定したイベント番号のピークテーブルの取得
                        peakDataList.AddRange(localList[i].PeakList);
                        makePeakTableCount = makePeakTableCount + localList[i].PeakList.Count;
                    }
                }
                if (makePeakTableCount > 0)
                {
                    // Peaks from several tables are merged into one list ordered by retention
                    // time. They are sorted only when at least one peak was added.
                    res = SortPeakData(peakDataList);
                }
            }
            return res;
        }

        /// <summary>
        /// ピークリストを保持時間でソートするcompare
        /// </summary>
        /// <param name="peakDataList"></param>
        /// <returns></returns>
        private IoModuleResult SortPeakData(List<MassPeakTable> peakDataList)
        {
            Comparison<MassPeakTable> cmp = new Comparison<MassPeakTable>(CompPeakData);
            // List.Sort is not stable, so peaks with equal Rt may change their relative order.
            peakDataList.Sort(cmp);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ピークリストを保持時間でソートするcompare
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static int CompPeakData(MassPeakTable a, MassPeakTable b)
        {
            //保持時間が同じだったら、0を返す
            if (a.Rt == b.Rt)
            {
                // Equal retention times compare as 0 and ascending Rt gives ascending order, with
                // no secondary key.
                return 0;
            }
            else if (a.Rt < b.Rt)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// ピークテーブルの削除(特定の化合物)
        /// </summary>
        /// <param name="no">対象化合物NO</param>
        /// <returns></returns>
        private IoModuleResult DeletePeakData(short top, short no, MzTransition mzTran)
        {
            IoModuleResult res = IoModuleResult.S_OK;
            // The table is loaded before the deletion so that it acts on the stored peaks. It is
            // marked modified only when the deletion succeeds.
            res = LoadMcPeakTbl();
            if (Failed(res))
            {
                return res;
            }

            res = _peakMCTableObject.DeletePeakDataForTransition(top, no, mzTran);

            if (Succeeded(res))
            {
                _peakMCTableObject.SetModifiedFlag();
            }

            return res;
        }

        private IoModuleResult DeletePeakDataForMass(int startMass, int endMass)
        {
            // Unlike DeletePeakData, this neither loads the table first nor sets the modified
            // flag. It acts on the table as it already is.
            return _peakMCTableObject.DeletePeakDataForMass(startMass, endMass);
        }
        #endregion

        #region 定性

        /// <summary>
        /// 同定化合物データのクリア
        /// </summary>
        /// <returns></returns>
        internal IoModuleResult ClearIdentified(short compId)
        {
            IoModuleResult res = IoModuleResult.S_OK;
            List<MassPeakTblLocal> localList;
            // No load is called first. The loops act on whatever local tables are held, and the
            // result of the list request is what gets returned.
            res = _peakMCTableObject.GetPeakTblLocalList(out localList);
            for (int ipeak = 0; ipeak < localList.Count; ipeak++)
            {
                for (int i = 0; i < localList[ipeak].PeakList.Count; i++)
                {
                    // Every peak in every local table whose IdNo equals compId loses its
                    // identification: IdNo and Conc become 0 and Name becomes empty.
                    if (compId == localList[ipeak].PeakList[i].IdNo)
                    {
                        localList[ipeak].PeakList[i].IdNo = 0;
                        localList[ipeak].PeakList[i].Conc = 0.0;
                        localList[ipeak].PeakList[i].Name = "";
                    }
                }
            }
            return res;
        }

        #endregion
    }
}
