/*
 * Holds the in-memory state of one calibration group and edits it: a dictionary of calibration
 * curves keyed by group ID, an ordered list of calibration peaks identified by group ID and level
 * number, and a CalibDataFile whose FileNameMap maps each level number (1-64) to a list of up to
 * 10 file names indexed by time number minus one. Most setters create the CalibDataFile on first
 * use, so data can be built up field by field, while the curve map and peak list are created only
 * by AddCalCurve, AddCalPeak or CopyFrom. Validation of level (1-64) and time (1-10) ranges
 * happens at each entry point. Stream loading and saving are virtual and left to overrides. The
 * modified flag is not changed by any editing method and must be set and cleared by callers.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// オブジェクトインスタンス
    /// 検量データのファイル情報を保持し、読み込みデータ取得、書き込みデータ設定を行う
    /// </summary>
    internal partial class CalibGroupObject
    {
        #region メンバ変数

        /// <summary>検量線の情報</summary>
        protected Dictionary<short, CalibCurve> _calibCurveMap;

        /// <summary>検量ピーク情報リスト</summary>
        protected List<CalibPeak> _calibPeakList;

        /// <summary>検量データ情報</summary>
        protected CalibDataFile _calibDataFile;

        /// <summary>modify flag</summary>
        protected bool _modified;
        #endregion
        #region プロパティ
        /// <summary>
        /// Only SetModifiedFlag and ClearModifiedFlag change this value; none of the editing
        /// methods in this class set it, so a caller that edits must also call SetModifiedFlag.
        /// </summary>
        public bool IsModified
        {
            get { return _modified; }
        }

        /// <summary>
        /// True only when all three parts exist; the setters that lazily create just the
        /// CalibDataFile do not make this true until a curve map and a peak list are also present.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                if (_calibCurveMap == null || _calibPeakList == null || _calibDataFile == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns false when the object is not fully loaded or has no curves, whatever
        /// MakeCalibCurveGroup says, so clearing the curves with DeleteCalCurve turns this off
        /// without touching the stored flag.
        /// </summary>
        public bool IsMakeCalibCurve
        {
            get
            {
                if (IsLoading)
                {
                    // 検量線が０の場合はfalseを返却
                    if (_calibCurveMap.Count <= 0)
                        return false;

                    // With at least one curve the stored flag, as loaded or set by SetMakeCalibCurve,
                    // decides.
                    return (_calibDataFile.MakeCalibCurveGroup != 0);
                }
                return false;
            }
        }

        /// <summary>検量ファイル情報</summary>
        internal CalibDataFile CalibDataFile
        {
            get { return _calibDataFile; }
        }

        /// <summary>検量ピーク情報リスト</summary>
        internal List<CalibPeak> CalibPeaks
        {
            get { return _calibPeakList; }
        }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CalibGroupObject()
        {
        }
        #endregion
        #region 変更フラグのセット/ファイルに更新されたのでクリアする

        /// <summary>
        /// 変更フラグのクリア
        /// </summary>
        internal void ClearModifiedFlag()
        {
            _modified = false;
        }

        /// <summary>
        /// 変更フラグのセット
        /// </summary>
        internal void SetModifiedFlag()
        {
            _modified = true;
        }

        /// <summary>
        /// 比較処理
        /// </summary>
        /// <param name="srcObj">比較先のオブジェクト</param>
        /// <returns>true : 等しくない,false : 等しい</returns>
        internal bool Compare(CalibGroupObject srcObj)
        {
            // The result means "differs": true as soon as any difference is found, false only when
            // every compared part matches. Two objects with no file data at all count as equal
            // without looking at curves or peaks.
            if (srcObj._calibDataFile == null && _calibDataFile == null)
            {
                return false;
            }
            if (srcObj._calibDataFile == null || _calibDataFile == null)
            {
                return true;
            }
            // File data is compared first; a difference there returns immediately and curves and
            // peaks are never examined.
            if (_calibDataFile.Compare(srcObj._calibDataFile) == true)
            {
                return true;
            }

            // When neither side has a curve map the method returns here, so the peak lists of such
            // objects are not compared.
            if (srcObj._calibCurveMap == null && _calibCurveMap == null)
            {
                return false;
            }
            if (srcObj._calibCurveMap == null || _calibCurveMap == null)
            {
                return true;
            }
            // Checks every key of this map against the other map; a key missing on the other side
            // or a curve that compares different ends the comparison.
            foreach (KeyValuePair<short, CalibCurve> pair in _calibCurveMap)
            {
                CalibCurve value;
                if (srcObj._calibCurveMap.TryGetValue(pair.Key, out value) == true)
                {
                    if (pair.Value.Compare(value) == true)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            // The reverse pass catches keys that exist only in the other map, which the first loop
            // cannot see; for example this map {1} and the other {1,2} differ only here.
            foreach (KeyValuePair<short, CalibCurve> pair in srcObj._calibCurveMap)
            {
                CalibCurve value;
                if (_calibCurveMap.TryGetValue(pair.Key, out value) == true)
                {
                    if (pair.Value.Compare(value) == true)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }

            // Peaks are compared by position, so two lists with the same peaks in a different
            // order are reported as different.
            if (_calibPeakList != null && srcObj._calibPeakList != null)
            {
                if (_calibPeakList.Count != srcObj._calibPeakList.Count)
                {
                    return true;
                }
                for (int i = 0; i < _calibPeakList.Count; i++)
                {
                    if (_calibPeakList[i].Compare(srcObj._calibPeakList[i]) == true)
                    {
                        return true;
                    }                    
                }
            }
            else if ((_calibPeakList != null && srcObj._calibPeakList == null) ||
                    (_calibPeakList == null && srcObj._calibPeakList != null))
            {
                return true;
            }

            return false;
        }

        #endregion
        #region ビジネスロジック

        /// <summary>
        /// このオブジェクトが読める状態かどうかの判定
        /// </summary>
        /// <returns>True:読める,False:読めない</returns>
        internal bool IsReadable()
        {
            //ランディング時はIStreamが存在しないため、このメソッドの中身は空。
            //ロードしたものに関してはすべて読めるとみなしても良いという方針。
            return true;
        }

        /// <summary>
        /// レベル番号に検量ファイルが登録されているか
        /// </summary>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <returns>true:登録されている falseは登録されていない</returns>
        internal bool IsExistDataForLevel(short levelNo)
        {
            // Levels outside 1-64 return false before the map is consulted.
            if (levelNo > 64 || levelNo <= 0)
            {
                return false;
            }

            bool ret = false;

            if (_calibDataFile != null)
            {
                short aveTimeNum = 0;
                List<string> strList;
                if (_calibDataFile.FileNameMap.TryGetValue(levelNo, out strList) == true)
                {
                    aveTimeNum = (short)(strList.Count);
                    if (0 < aveTimeNum)
                    {
                        // A level counts as registered when at least one slot is non-null; a list
                        // such as [null, null] left by DeleteFileName without shifting gives false
                        // even though its count is 2.
                        for (short i = 0; i < aveTimeNum; i++)
                        {
                            if (strList[i] != null)
                            {
                                ret = true;
                                break;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// レベル番号に検量ファイルが登録されているか
        /// </summary>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <param name="timeNo">[in] 時間番号 (1-10)</param>
        /// <returns>true:登録されている falseは登録されていない</returns>
        internal bool IsExistData(short levelNo, short timeNo)
        {
            // Same ranges as the other accessors: levels 1-64, time numbers 1-10; time numbers are
            // 1-based and map to list index timeNo - 1.
            if (levelNo > 64 || levelNo <= 0 ||
                timeNo > 10 || timeNo <= 0)
            {
                return false;
            }

            bool ret = false;

            if (_calibDataFile != null)
            {
                short aveTimeNum = 0;
                List<string> strList;
                if (_calibDataFile.FileNameMap.TryGetValue(levelNo, out strList) == true)
                {
                    aveTimeNum = (short)(strList.Count);
                    // A time number past the end of the list, e.g. 4 for a three-entry list, gives
                    // false rather than an index error.
                    if (timeNo <= aveTimeNum)
                    {
                        if (strList[timeNo-1] != null)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 検量情報ファイルから指定Streamに読み込み
        /// </summary>
        /// <param name="stmCurveInfo">[in,out] 検量線情報ストリーム</param>
        /// <param name="stmPeakInfo">[in,out] 検量ピーク情報</param>
        /// <param name="stmDataFile">[in,out] 前処理情報ファイル</param>
        /// <returns>U_OK：成功，それ以外は失敗</returns>
        internal virtual IoModuleResult LoadCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // The base implementation reports E_NOTIMPL; a caller only gets a real load from a
            // derived class that overrides this method.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 検量情報ファイルへ指定Streamから書き込み
        /// </summary>
        /// <param name="stmCurveInfo">[in,out] 検量線情報ストリーム</param>
        /// <param name="stmPeakInfo">[in,out] 検量ピーク情報</param>
        /// <param name="stmDataFile">[in,out] 前処理情報ファイル</param>
        /// <returns>S_OK：成功, S_FALSE データがない，それ以外は失敗</returns>
        internal virtual IoModuleResult SaveCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // As with loading, the base returns E_NOTIMPL and the real save comes from an
            // override.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 検量データの情報取得
        /// </summary>
        /// <param name="fullPath">[out] ファイルパス</param>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <param name="timeNo">[in] 時間番号 (1-10)</param>
        /// <returns>S_OK：成功，S_FALSE データがない，それ以外は失敗</returns>
        internal IoModuleResult GetFileName(out string fullPath, short levelNo, short timeNo)
        {
            // fullPath is set to an empty string first so every return path leaves the out
            // parameter assigned.
            fullPath = "";

            if (levelNo > 64 || levelNo <= 0 ||
                timeNo > 10 || timeNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // S_FALSE is the result when there is no file data or the level has no list; fullPath
            // then stays empty.
            IoModuleResult res = IoModuleResult.S_FALSE;

            List<string> list;
            if ((_calibDataFile != null) && (_calibDataFile.FileNameMap.TryGetValue(levelNo, out list) == true))
            {
                // With a list of three entries, timeNo 3 returns list[2] with S_OK while timeNo 4
                // gives E_INVALIDARG; a slot cleared to null returns S_OK with a null path.
                if (list.Count >= timeNo)
                {
                    fullPath = list[timeNo - 1];
                    res = IoModuleResult.S_OK;
                }
                else
                {
                    // 時間番号がリストを超えている
                    res = IoModuleResult.E_INVALIDARG;
                }
            }

            return res;
        }

        /// <summary>
        /// 臨時分注平均回数の取得
        /// </summary>
        /// <param name="aveTimeNum">[out] 臨時分注平均回数 (1-10)</param>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <returns>S_OK：成功，S_FALSE データがない，それ以外は失敗</returns>
        internal IoModuleResult GetAveTimes(out short aveTimeNum, short levelNo)
        {
            aveTimeNum = 0;

            // Out-of-range levels give E_INVALIDARG with aveTimeNum left at 0.
            if (levelNo > 64 || levelNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            List<string> list;
            if ((_calibDataFile != null) && (_calibDataFile.FileNameMap.TryGetValue(levelNo, out list) == true))
            {
                // The count includes null placeholders left by DeleteFileName without shifting, so
                // it is the number of slots, not the number of stored files.
                aveTimeNum = (short)(list.Count);
                return IoModuleResult.S_OK;
            }
            else
            {
                // _calibDataFile.FileNameMapにレベル番号が未登録なら０リターン
                return IoModuleResult.S_OK;
            }
        }

        /// <summary>
        /// 検量日時情報の設定
        /// </summary>
        /// <param name="dateTime">[in] 検量ファイル生成日時</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult SetCalDataDateTime(DateTime dateTime)
        {
            // Creates the CalibDataFile on demand so the date can be set before anything else has
            // been loaded.
            if (_calibDataFile == null)
            {
                _calibDataFile = new CalibDataFile();
            }
            _calibDataFile.CalibDateTime = dateTime;
            return IoModuleResult.S_OK;
        }
        
        /// <summary>
        /// 検量線情報の取得
        /// グループ情報の検量線ＩＤにデータがない場合はfalse
        /// </summary>
        /// <param name="calCurve">[out] 検量情報オブジェクト参照</param>
        /// <param name="groupId">[in] グループＩＤ (1-64)</param>
        /// <returns>true:取得成功 false:見つかりません</returns>
        internal bool GetCalCurve(CalibCurve calCurve, short groupId)
        {
            // On success the stored curve is copied into the caller's object with CopyTo, so
            // calCurve must be an existing instance; the stored curve itself is not handed out.
            if ((_calibCurveMap != null) && (_calibCurveMap.ContainsKey(groupId)))
            {
                _calibCurveMap[groupId].CopyTo(calCurve);
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// 検量グループ情報の取得
        /// </summary>
        /// <returns>グループＩＤの最大値</returns>
        public short GetCalDataGroupMax()
        {
            if (_calibDataFile != null)
            {
                return _calibDataFile.GroupMax;
            }
            return 0;
        }
        /// <summary>
        /// 検量グループ情報の設定
        /// </summary>
        /// <param name="groupMax">[in] グループＩＤの最大値</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult SetCalDataGroupMax(short groupMax)
        {
            if (_calibDataFile == null)
            {
                _calibDataFile = new CalibDataFile();
            }

            _calibDataFile.GroupMax = groupMax;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 検量レベル情報の取得
        /// </summary>
        /// <returns>レベル番号の最大値</returns>
        internal short GetCalDataLevelMax()
        {
            if (_calibDataFile != null)
            {
                return _calibDataFile.LevelMax;
            }
            return 0;
        }
        /// <summary>
        /// 検量レベル情報の設定
        /// </summary>
        /// <param name="levelMax">[in] レベル番号の最大値 (1-64)</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult SetCalDataLevelMax(short levelMax)
        {
            if (_calibDataFile == null)
            {
                _calibDataFile = new CalibDataFile();
            }
            // The new maximum is stored first, then level lists above it are dropped, e.g.
            // levelMax 3 removes the lists for levels 4 and 5 while keeping 1-3.
            _calibDataFile.LevelMax = levelMax;

            // FileNameMapからlevelMaxを超えているデータを削除する
            List<short> deleteKeyList = new List<short>();
            // Keys are gathered first and removed afterwards so the map is not modified while it
            // is being enumerated.
            foreach (KeyValuePair<short, List<string>> pair in _calibDataFile.FileNameMap)
            {
                if (pair.Key > levelMax)
                {
                    deleteKeyList.Add(pair.Key);
                }
            }
            foreach (short key in deleteKeyList)
            {
                _calibDataFile.FileNameMap.Remove(key);
            }

            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// 検量線作成属性情報の設定
        /// </summary>
        /// <param name="makeCalibCurve">[in] 検量線作成属性</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult SetMakeCalibCurve(bool makeCalibCurve)
        {
            if (_calibDataFile == null)
            {
                _calibDataFile = new CalibDataFile();
            }
            // The flag is stored as 1 or 0, which IsMakeCalibCurve reads back as non-zero or zero.
            if (makeCalibCurve == true)
            {
                _calibDataFile.MakeCalibCurveGroup = 1;
            }
            else
            {
                _calibDataFile.MakeCalibCurveGroup = 0;
            }
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// 検量データ情報の設定
        /// </summary>
        /// <param name="calData">[in] 検量データオブジェクト参照</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult AddCalData(CalibDataFile calData)
        {
            // A null argument is rejected before any existing state is touched.
            if(calData == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (_calibDataFile == null)
            {
                _calibDataFile = new CalibDataFile();
            }
            else
            {
                //すべてのファイル名情報を削除する
                this.DeleteAllFileName();
            }

            //検量データ情報をコピーする
            CalibDataFile calibDataFile = calData.Clone();
            // The stored object is the result of calData.Clone(), not calData itself, and it
            // replaces the whole previous CalibDataFile including its file name map.
            _calibDataFile = calibDataFile;

            return IoModuleResult.S_OK;
        }
        
        /// <summary>
        /// 検量ファイル情報を削除
        /// </summary>
        internal void ClearContents()
        {
            // Does nothing when there is no file data; otherwise empties everything and then drops
            // all three references, which makes IsLoading false.
            if (_calibDataFile != null)
            {
                DeleteCalibInfoAll(true);

                _calibCurveMap = null;
                _calibPeakList = null;

                _calibDataFile = null;
            }
        }

        /// <summary>
        /// 検量情報の内容をすべて削除する
        /// </summary>
        /// <param name="deleteCalData">[in] 検量データも削除するかどうか</param>
        internal void DeleteCalibInfoAll(bool deleteCalData)
        {
            if (_calibDataFile != null)
            {
                // Curves and peaks are always cleared; deleteCalData then chooses between wiping
                // file names and resetting the file data, or keeping them and only setting the
                // make-curve flag to 0 because no curves remain.
                DeleteCalCurve();
                if (_calibPeakList != null)
                {
                    _calibPeakList.Clear();
                }
                
                if (deleteCalData == true)
                {
                    DeleteAllFileName();
                    _calibDataFile.Initialize();
                } 
                else
                {
                    // 検量線作成属性をFalseに変更
                    this.SetMakeCalibCurve(false);
                }
            }
        }
        /// <summary>
        /// 検量線情報の削除
        /// </summary> 
        /// <returns>S_OK：成功，S_FALSE データがない，それ以外は失敗</returns>
        internal IoModuleResult DeleteCalCurve()
        {
            IoModuleResult res = IoModuleResult.S_FALSE;

            // S_FALSE means there was nothing to delete, either no map or an empty one; the map
            // object itself is kept.
            if (_calibCurveMap != null && _calibCurveMap.Count > 0)
            {
                _calibCurveMap.Clear();
                res = IoModuleResult.S_OK;
            }
            return res;
        }
        
        /// <summary>
        /// 検量データの情報削除
        /// </summary>
        internal void DeleteAllFileName()
        {
            IoModuleResult res = IoModuleResult.S_FALSE;
            if (_calibDataFile != null)
            {
                // Walks every time number 1-10 and level 1-64 with frontStuff false, so each
                // registered slot is set to null and the list counts stay the same; the loop stops
                // early only if Tool.Succeeded rejects a result.
                for (short timeNo = 1; timeNo <= 10 && Tool.Succeeded(res); timeNo++)
                {
                    for (short levelNo = 1; levelNo <= 64 && Tool.Succeeded(res); levelNo++)
                    {
                        res = DeleteFileName(levelNo, timeNo, false); //関数内でE_INVALIDARGが返ることはないので中身のチェックはスルー。
                    }
                }
            }
        }

        /// <summary>
        /// 指定したレベル番号、時間番号の検量データの情報削除
        /// </summary>
        /// <param name="levelNo">[in] レベル番号 (1-64)　指定(1～64)</param>
        /// <param name="timeNo">[in] 時間番号 (1-10)　指定(1～10) または消去(-1)</param>
        /// <param name="frontStuff">[in] 後ろへシフトして前を詰める場合に使用するフラグ true:シフトして前を詰める falseは後ろを詰めない</param>
        /// <returns>S_OK：成功，S_FALSE データがない，それ以外は失敗</returns>
        internal IoModuleResult DeleteFileName(short levelNo, short timeNo, bool frontStuff)
        {
            // timeNo -1 is accepted as "all slots"; every other value must be 1-10.
            if (levelNo < 1 || levelNo > 64 ||
                ((timeNo > 10 || timeNo <= 0) && -1 != timeNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult res = IoModuleResult.S_FALSE;

            List<string> fileNameList;
            if (_calibDataFile != null && _calibDataFile.FileNameMap.TryGetValue(levelNo, out fileNameList) == true)
            {
                short aveTimeNum = (short)fileNameList.Count;

                if (0 < aveTimeNum)
                {
                    // A time number past the end of the level's list leaves res at S_FALSE and
                    // changes nothing.
                    if (timeNo >= 1 && timeNo <= aveTimeNum)
                    {
                        if (frontStuff)
                        {
                            // Shifting delete: [a, b, c] with timeNo 2 becomes [a, c] and the
                            // count drops to 2.
                            fileNameList.RemoveAt(timeNo - 1);
                        }
                        else
                        {
                            // Non-shifting delete: [a, b, c] with timeNo 2 becomes [a, null, c],
                            // keeping the slot so later time numbers stay where they were.
                            fileNameList[timeNo - 1] = null;
                        }
                        res = IoModuleResult.S_OK;
                    }
                    else if (timeNo == -1)
                    {
                        // With timeNo -1, shifting empties the list while non-shifting nulls every
                        // slot and keeps the count.
                        if (frontStuff)
                        {
                            fileNameList.Clear();
                        }
                        else
                        {
                            for (int i = 0; i < aveTimeNum; i++)
                            {
                                fileNameList[i] = null;
                            }
                        }
                        res = IoModuleResult.S_OK;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 検量データの情報を追加
        /// </summary>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <param name="timeNo">[in/out] 時間番号 (1-10) または 後ろに追加(-1)</param>
        /// <param name="fileName">[in] ファイル名</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult AddFileName(short levelNo, ref short timeNo, string fileName)
        {
            // timeNo may be 1-10 or -1 for "append"; it is passed by reference because
            // GetPosAddAveTimes replaces -1 with the actual position used.
            if (levelNo < 1 || levelNo > 64
                || timeNo < 1 && -1 != timeNo || timeNo > 10)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (_calibDataFile == null)
            {
                _calibDataFile = new CalibDataFile();
            }
            IoModuleResult res = IoModuleResult.S_OK;

            // Resolves the target position: for a level holding three slots, -1 becomes 4; an
            // explicit value is kept unless it exceeds 10.
            res = GetPosAddAveTimes(levelNo, ref timeNo);

            if (Tool.Succeeded(res))
            {
                // Any file already in the target slot is nulled first; for a position past the end
                // of the list nothing is deleted and the result is S_FALSE, and the add proceeds
                // only if Tool.Succeeded accepts that result.
                res = DeleteFileName(levelNo, timeNo, false);
                if (Tool.Succeeded(res))
                {
                    short aveTimeNum = 0;
                    List<string> fileNameList;
                    if (_calibDataFile.FileNameMap.TryGetValue(levelNo, out fileNameList) == true)
                    {
                        aveTimeNum = (short)fileNameList.Count;
                        // timeNo is never -1 here after GetPosAddAveTimes succeeded; a position
                        // inside the list, e.g. 2 of three slots, overwrites that slot through
                        // SetFileName.
                        if (timeNo != -1 && timeNo <= aveTimeNum)
                        {
                            res = SetFileName(levelNo, ref timeNo, fileName);
                        }
                        else if(aveTimeNum < 10)
                        {                       
                            // Positions past the end are appended, not placed at their index: with
                            // three slots a request for time 6 stores the name at index 3, i.e.
                            // time number 4.
                            fileNameList.Add(fileName);
                        }
                        else
                        {
                            // A level that already holds 10 slots cannot take another name.
                            res = IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                        }
                    }
                    else
                    {
                        // A level without a list gets a new one holding only this name, so it
                        // lands at time number 1 whatever timeNo was.
                        fileNameList = new List<string>();
                        fileNameList.Add(fileName);

                        _calibDataFile.FileNameMap.Add(levelNo, fileNameList);
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// 検量データの追加位置を決定する
        /// </summary>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <param name="timeNo">[in/out] 時間番号 (1-10) または 後ろに追加(-1)</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult GetPosAddAveTimes(short levelNo, ref short timeNo)
        {
            // Only the level is checked here; the time number's 1-10 or -1 range is left to
            // callers such as AddFileName.
            if (levelNo < 1 || levelNo > 64)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (_calibDataFile == null)
            {
                _calibDataFile = new CalibDataFile();
            }
            IoModuleResult res = IoModuleResult.S_OK;

            short aveTimes;
            // GetAveTimes returns S_OK with 0 for a level that has no list, so appending to an
            // empty level yields position 1.
            res = GetAveTimes(out aveTimes, levelNo);

            if (Tool.Succeeded(res))
            {
                short aveTimeNum = 0;
                if (-1 == timeNo)
                {
                    aveTimeNum = (short)(aveTimes + 1);
                }
                else
                {
                    aveTimeNum = timeNo;
                }
                // Both paths share the upper limit: appending to a level with 10 slots gives 11
                // and fails, as does an explicit value above 10.
                if (aveTimeNum > 10)
                {
                    res =  IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                }
                else
                {
                    timeNo = aveTimeNum;
                }
            }
            return res;
        }

        /// <summary>
        /// 全レベルのファイル名を指定したファイル名に置き換える
        /// </summary>
        /// <param name="nameBefore">[in] 変更前のファイル名</param>
        /// <param name="nameAfter">[in] 変更後のファイル名</param>
        /// <returns>S_OK：成功，S_FALSE データがない，それ以外は失敗</returns>
        internal IoModuleResult ReplaceDataFileName(string nameBefore, string nameAfter)
        {
            // Null names are rejected and identical names return S_OK with no work.
            if (nameBefore == null || nameAfter == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (nameBefore == nameAfter)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult res = IoModuleResult.S_OK;
            if (_calibDataFile != null)
            {
                for (short levelNo = 1; levelNo <= 64; levelNo++)
                {
                    List<string> fileList;
                    if (_calibDataFile.FileNameMap.TryGetValue(levelNo, out fileList) == true)
                    {
                        // Every slot holding nameBefore in every level 1-64 is rewritten, so a
                        // name listed under two levels is replaced in both.
                        for (short timeNo = 1; timeNo <= fileList.Count; timeNo++)
                        {
                            if (fileList[timeNo - 1] == nameBefore)
                            {
                                // SetFileName fails with E_FAIL for an empty nameAfter, so the
                                // first match then stops both loops and the failure is returned
                                // with earlier replacements already applied.
                                res = SetFileName(levelNo, ref timeNo, nameAfter);
                                if (Tool.Failed(res))
                                {
                                    break;
                                }
                            }
                        }
                        if (Tool.Failed(res))
                        {
                            break;
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 検量データの情報設定
        /// </summary>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <param name="timeNo">[in] 時間番号 (1-10)　指定(1～10)</param>
        /// <param name="fileName">[in] ファイルパス</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult SetFileName(short levelNo, ref short timeNo, string fileName)
        {
            // Unlike AddFileName this only overwrites an existing slot; it never grows a list or
            // creates a level entry.
            if (levelNo < 1 || levelNo > 64
                || timeNo < 1 || timeNo > 10)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult res = IoModuleResult.E_FAIL;
            List<string> fileNameList;
            // An empty name, an unregistered level or a time number past the list end leaves the
            // result at E_FAIL; for example timeNo 3 on a two-entry list fails.
            if (fileName.Length > 0 && 
                _calibDataFile.FileNameMap.TryGetValue(levelNo, out fileNameList) == true &&
                fileNameList.Count >= timeNo)
            {
                fileNameList[timeNo - 1] = fileName;
                res = IoModuleResult.S_OK;
            }

            return res;
        }


        /// <summary>
        /// 検量ピーク情報の取得
        /// </summary>
        /// <param name="index">[out] 編集前のインデックス</param>
        /// <param name="groupId">[in] グループＩＤ(1-64)</param>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        /// <returns>検量ピーク参照オブジェクト</returns>
        internal CalibPeak GetCalPeakRef(ref short index, short groupId, short levelNo)
        {
            // Returns the first peak whose IdNo and LevelNo both match, as the stored object
            // itself. index is 0 both on a miss and on a match at position 0, so callers must test
            // the return value for null.
            index = 0;
            if (_calibPeakList != null) {
                for (int i = 0; i < _calibPeakList.Count; i++)
                {
                    CalibPeak calPeak = _calibPeakList[i];
                    if (calPeak.IdNo == groupId && calPeak.LevelNo == levelNo)
                    {
                        index = (short)i;
                        return calPeak;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 検量ピーク情報の取得
        /// </summary>
        /// <param name="calPeakList">[out] リターン値</param>
        /// <param name="levelNo">[in] レベル番号 (1-64)</param>
        internal IoModuleResult GetCalPeakForLevelRef(out List<CalibPeak> calPeakList, short levelNo)
        {
            // The new list holds the stored peak objects, so edits made through it change this
            // group's data; the peak list must exist because it is read without a null check.
            calPeakList = new List<CalibPeak>();
            IoModuleResult res = IoModuleResult.S_OK;
            for (int i = 0; i < _calibPeakList.Count; i++)
            {
                if (_calibPeakList[i].LevelNo == levelNo)
                {
                    calPeakList.Add(_calibPeakList[i]);
                }
            }
            return res;
        }

        /// <summary>
        /// 検量ピーク情報のソート
        /// </summary>
        internal void SortCalPeak()
        {
            if (_calibPeakList != null)
            {
                // Sorts in place with CalibPeakComparer, which defines the order that the
                // positional peak comparison in Compare relies on.
                _calibPeakList.Sort(new CalibPeakComparer());
            }
        }

        /// <summary>
        /// 検量ピーク情報の取得
        /// </summary>
        /// <param name="calPeakList">[out] リターン値</param>
        /// <param name="groupId">[in] グループＩＤ(1-64)</param>
        internal IoModuleResult GetCalPeakForIDRef(out List<CalibPeak> calPeakList, short groupId)
        {
            // Same as the level filter but on IdNo; the returned list shares the stored peak
            // objects and the peak list must exist.
            calPeakList = new List<CalibPeak>();
            IoModuleResult res = IoModuleResult.S_OK;
            for (int i = 0; i < _calibPeakList.Count; i++)
            {
                if (_calibPeakList[i].IdNo == groupId)
                {
                    calPeakList.Add(_calibPeakList[i]);
                }
            }
            return res;
        }
        /// <summary>
        /// 検量ピーク情報の取得
        /// </summary>
        /// <param name="calPeakList">[out] リターン値</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns>
        internal IoModuleResult GetAllCalPeakRef(out List<CalibPeak> calPeakList)
        {
            // Returns a new list of the same peak objects, or an empty list when there are none;
            // always S_OK.
            calPeakList = new List<CalibPeak>();
            if (_calibPeakList != null)
            {
                for (int i = 0; i < _calibPeakList.Count; i++)
                {
                    calPeakList.Add(_calibPeakList[i]);
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 検量線情報の登録
        /// </summary>
        /// <param name="groupId">[in] グループＩＤ(1-64)</param>
        /// <param name="calCurve">[in] 設定する検量線</param>
        /// <returns>true：成功，false　失敗</returns> 
        internal bool AddCalCurve(short groupId, CalibCurve calCurve)
        {
            // Only non-positive group IDs are rejected; there is no upper bound check here.
            if (groupId <= 0)
            {
                return false;
            }

            // A clone is stored with its IdNo forced to groupId, so map keys and curve IDs agree,
            // and an existing curve under the same key is replaced.
            CalibCurve calCurveNew = calCurve.Clone();
            calCurveNew.IdNo = groupId;
            if (_calibCurveMap == null)
            {
                _calibCurveMap = new Dictionary<short, CalibCurve>();
            }
            _calibCurveMap[groupId] = calCurveNew;

            return true;
        }
 

        /// <summary>
        /// 検量ピーク情報の数取得
        /// </summary>
        /// <returns>リストの数</returns>
        internal int GetCalPeakNum()
        {
            if (_calibPeakList == null)
            {
                return 0;
            }
            else
            {
                return _calibPeakList.Count;
            }
        }

        /// <summary>
        /// 検量ピーク情報の登録
        /// 検量ＩＤ、レベル番号が重複した場合は、上書きして更新する
        /// </summary>
        /// <param name="groupId">[in] グループＩＤ(1-64)</param>
        /// <param name="levelNo">[in] 設定するレベル番号(1-64)</param>
        /// <param name="calPeak">[in] 設定する検量ピーク</param>
        /// <returns> true：成功，false　失敗</returns> 
        internal bool AddCalPeak(short groupId, short levelNo, CalibPeak calPeak)
        {
            bool res = true;
            short index = 0;

            // Looks up by the groupId and levelNo arguments, not by calPeak's own IdNo and
            // LevelNo; the stored clone keeps calPeak's values.
            CalibPeak retCalPeak = GetCalPeakRef(ref index, groupId, levelNo);

            if (retCalPeak != null)
            {
                // A match is replaced in place, so the peak keeps its position in the list.
                _calibPeakList[index] = calPeak.Clone(); //重複していたら、その場所を入れ替える
            }
            else
            {
                //検量ピーク情報リストがなければ、新たに作成
                if (_calibPeakList == null)
                {
                    _calibPeakList = new List<CalibPeak>();
                } 
                //検量ピーク情報リストがあるはずなのでリストの最後尾に追加
                if (_calibPeakList != null)
                {
                    _calibPeakList.Add(calPeak.Clone());
                }
                else
                {
                    res = false;
                }
            }

            return res;
        }
        /// <summary>
        /// 特定レベルの検量ピーク情報の削除
        /// </summary>
        /// <param name="levelNo">[in] 設定するレベル番号(1-64)</param>
        /// <returns>S_OK：成功，S_FALSE データがない，それ以外は失敗</returns> 
        internal IoModuleResult DeleteCalPeak(short levelNo)
        {
            IoModuleResult res = IoModuleResult.S_FALSE;
            if (_calibPeakList != null)
            {
                // Iterates from the end so RemoveAt does not shift entries that have not been
                // visited yet; S_OK means at least one peak was removed.
                for (int i = _calibPeakList.Count - 1; i >= 0; i--)
                {
                    if (_calibPeakList[i].LevelNo == levelNo)
                    {
                        _calibPeakList.RemoveAt(i);
                        res = IoModuleResult.S_OK;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 特定グループＩＤの検量ピーク情報の削除
        /// </summary>
        /// <param name="groupId">[in] グループＩＤ(1-64)</param>
        /// <returns>S_OK：成功，S_FALSE データがない，それ以外は失敗</returns> 
        internal IoModuleResult DeleteCalPeakForID(short groupId)
        {
            IoModuleResult res = IoModuleResult.S_FALSE;
            if (_calibPeakList != null)
            {
                // Same backward removal as DeleteCalPeak, matching on IdNo instead of level.
                for (int i = _calibPeakList.Count - 1; i >= 0; i--)
                {
                    if (_calibPeakList[i].IdNo == groupId)
                    {
                        _calibPeakList.RemoveAt(i);
                        res = IoModuleResult.S_OK;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 検量ピーク情報の参照の取得
        /// </summary>
        /// <param name="index">[in] インデックス</param>
        /// <returns> 検量ピーク参照オブジェクト</returns> 
        internal CalibPeak GetCalPeakForIndexRef(int index)
        {
            // Returns the stored object itself, or null for an index outside the list or when
            // there is no list.
            if (_calibPeakList != null && index >= 0 && index < _calibPeakList.Count)
            {
                return _calibPeakList[index];
            }
            return null;
        }

        /// <summary>
        /// 検量ピーク情報の削除
        /// </summary>
        /// <param name="index">[in] インデックス</param>
        /// <returns>S_OK</returns> 
        internal IoModuleResult DeleteCalPeakForIndex(int index)
        {
            IoModuleResult res = IoModuleResult.S_OK;

            // Returns S_OK even when the index is out of range and nothing was removed.
            if (_calibPeakList != null && index >= 0 && index < _calibPeakList.Count)
            {
                _calibPeakList.RemoveAt(index);
            }
            return res;
        }

        /// <summary>
        /// 検量ピーク情報を指定したインデックスの中身に設定
        /// </summary>
        /// <param name="index">[in] インデックス</param>
        /// <param name="calPeak">[in] 設定する検量ピーク</param>
        /// <returns>成功：true 失敗：false</returns> 
        internal bool SetCalPeakForIndex(int index, CalibPeak calPeak)
        {
            bool ret = false;
            if (_calibPeakList != null && index >= 0 && index < _calibPeakList.Count)
            {
                // A clone is stored, so later changes to calPeak do not reach the list; false for
                // an out-of-range index.
                _calibPeakList[index] = calPeak.Clone();
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// コピーするオブジェクトから中身をコピーする
        /// </summary>
        /// <param name="fromObj">[in] コピー元のオブジェクト</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns> 
        internal IoModuleResult CopyFrom(CalibGroupObject fromObj)
        {
            //検量線情報
            Dictionary<short, CalibCurve> calibCurveMap = new Dictionary<short, CalibCurve>();
            // Replaces all three parts with clones built from fromObj; fromObj must have its curve
            // map, peak list and file data set, since each is read without a null check.
            foreach (KeyValuePair<short, CalibCurve> pair in fromObj._calibCurveMap)
            {
                calibCurveMap[pair.Key] = pair.Value.Clone();
            }
            _calibCurveMap = calibCurveMap;

            //検量ピーク情報
            _calibPeakList = new List<CalibPeak>();
            for (int i = 0; i < fromObj._calibPeakList.Count; i++)
            {
                _calibPeakList.Add(fromObj._calibPeakList[i].Clone());
            }

            //検量ファイル情報
            _calibDataFile = fromObj._calibDataFile.Clone();
            
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 検量線情報の確保またはサイズ変更
        /// </summary>
        /// <param name="idMax">[in] 確保するＩＤ数を指定 (1-64)</param>
        /// <returns>S_OK：成功，それ以外は失敗</returns> 
        internal IoModuleResult ReallocCalCurve(short idMax)
        {
            IoModuleResult res = IoModuleResult.S_OK;

            // Makes sure a curve exists for every ID from 1 to idMax; GetCalCurve here serves only
            // as an existence test, and a missing ID gets a fresh default curve.
            for (short i = 1; i <= idMax && Tool.Succeeded(res); i++)
            {
                CalibCurve calCurve = new CalibCurve();
                if (GetCalCurve(calCurve, i) == false)
                {
                    //格納されていなければ確保する。
                    calCurve.IdNo = i;
                    // AddCalCurve fails only for a non-positive ID, which this loop never passes.
                    if (AddCalCurve(i, calCurve) == false)
                    {
                        res = IoModuleResult.E_OUTOFMEMORY;
                        break;
                    }
                }
            }
            if (_calibCurveMap != null)
            {
                List<short> unusedKeyList = new List<short>();
                foreach (KeyValuePair<short, CalibCurve> pair in _calibCurveMap)
                {
                    // Curves whose IdNo is outside 1..idMax are dropped; for example keys {2, 5}
                    // with idMax 3 end as {1, 2, 3}.
                    if (pair.Value.IdNo < 1 || pair.Value.IdNo > idMax)
                    {
                        unusedKeyList.Add(pair.Key);
                    }
                }

                for (int i = 0; i < unusedKeyList.Count; i++)
                {
                    _calibCurveMap.Remove(unusedKeyList[i]);
                }
            }

            return res;
        }

        /// <summary>
        /// 検量ファイル名の設定（指定したレベル番号以外は設定しない）
        /// </summary>
        /// <param name="calibData">[in] 新しい検量ファイル情報のマップ</param>
        internal void SetCalFileList(Dictionary<short, List<string>> calibData)
        {
            if (_calibDataFile != null)
            {
                // Builds a new map from the existing levels only: levels present in calibData but
                // not already registered are ignored, and registered levels absent from calibData
                // are dropped.
                Dictionary<short, List<string>> fileNameMap = new Dictionary<short, List<string>>();
                foreach (KeyValuePair<short, List<string>> pairFileName in _calibDataFile.FileNameMap)
                {
                    //更新先で対象となっているレベルを更新。それ以外はそのまま
                    List<string> calibFileList;
                    if (calibData.TryGetValue(pairFileName.Key, out calibFileList) == true)
                    {
                        //引数で与えられた平均回数と違う場合は、ピーク情報を削除しておく
                        if (calibFileList.Count != pairFileName.Value.Count)
                        {
                            // A changed slot count for a level invalidates its peaks, e.g. going
                            // from [a, b] to [x] removes every peak for that level.
                            DeleteCalPeak(pairFileName.Key);
                        }
                        // The caller's list is copied so later changes to calibData do not affect
                        // the stored names.
                        fileNameMap[pairFileName.Key] = new List<string>(calibFileList);
                    }
                    else
                    {
                        //検量ファイルがなくピーク情報が残っている場合は削除
                        DeleteCalPeak(pairFileName.Key);
                    }
                }
                // The rebuilt map replaces FileNameMap as a whole, so the old map object is no
                // longer used.
                _calibDataFile.FileNameMap = fileNameMap;
            }
        }

    }
    #endregion
}
