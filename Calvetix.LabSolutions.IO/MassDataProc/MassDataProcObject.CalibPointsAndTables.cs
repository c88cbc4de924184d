/*
 * Maintains calibration data (calibration peaks, curves, level file names) held in
 * ParamProc._calibrationObj, and loads and saves the quantitation result table and the compound
 * peak table through named storage streams, with a separate stream layout when the file's mass
 * type is GCMS. Most operations first run a chain of Load… calls where each step runs only if the
 * previous one succeeded, then change the shared objects and mark them modified. The Save… methods
 * write only when the matching object reports IsModified, and the Load… methods return early when
 * the object reports IsLoading. GetCompoundResults depends on LoadPeakTbl and LoadQurTable having
 * filled _peakTableObject and _compoundResultObj before it reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Google.Protobuf;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.FileProperty;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// MassDataProcプロセスオブジェクト
    /// </summary>
    public partial class MassDataProcObject : LssStgObject
    {
        #region メソッド
        #region 検量線クリア
        /// <summary>
        /// Clears or remaps calibration data. With isDeleteCalData true, everything goes through
        /// DeleteCalibInfoAll. Otherwise only peaks whose IdNo is among the first reservedIDNum
        /// entries of oldIdArray survive, and they and their curves are renumbered to newIdArray at
        /// the same position. Example: oldIdArray {3,5}, newIdArray {1,2}, reservedIDNum 2 turns
        /// peaks 3 and 5 into 1 and 2 and deletes all others. The arrays are read only in the remap
        /// branch, so they may be null when isDeleteCalData is true or reservedIDNum is 0.
        /// </summary>
        private IoModuleResult ClearCalcurve(bool isDeleteCalData, Int16[] oldIdArray=null, Int16[] newIdArray=null, int reservedIDNum=0)
        {

            // 定量テーブルの取得
            IoModuleResult ret = LoadComptblParam(false, true);

            // 検量線クリア処理　検量線情報取得
            if (Tool.Succeeded(ret))
            {
                // 検量線情報取得
                ret = LoadCalibInfo(false);
            }

            // 検量線クリア処理　検量線情報取得
            if (Tool.Failed(ret))
            {
                // Nothing has been changed yet at this point, so a load failure leaves the
                // calibration object untouched.
                return ret;
            }


            if (isDeleteCalData)
            {
                // This branch is only reached when isDeleteCalData is true, so DeleteCalibInfoAll
                // always receives true here.
                ParamProc._calibrationObj.DeleteCalibInfoAll(isDeleteCalData);
            }
            else
            {
                Boolean flag = false;
                int i;
                int j;

                int calPeakNum=ParamProc._calibrationObj.GetCalPeakNum();

                // Walks backwards so that deleting index i does not shift the indices of the peaks
                // still to be visited.
                for (i = calPeakNum - 1; i >= 0; i--)
                {
                    flag = false;
                    CalibPeak calpeak = ParamProc._calibrationObj.GetCalPeakForIndexRef(i);

                    // Linear search over the reserved old ids. With reservedIDNum 0 the flag stays
                    // false, so every peak is deleted.
                    for (j = 0; j < reservedIDNum; j++)
                    {
                        if (calpeak.IdNo == oldIdArray[j])
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {//idNoが定量テーブルにない場合は消す！
                        ParamProc._calibrationObj.DeleteCalPeakForIndex(i);
                    }
                }

                //残ったピークのid(ID No.)を新しいidNoに書き換える
                calPeakNum=ParamProc._calibrationObj.GetCalPeakNum();
                // Renumbering runs as a separate pass after all deletions, and each peak stops at
                // its first match. A peak renamed to 2 is therefore not renamed again, even if 2
                // also appears later in oldIdArray.
                for (i = 0; i < calPeakNum; i++)
                {
                    //残ったピークの数を計算し、ピークごとに、
                    //(残ったピークのid(ID No.)を新しいidNoに書き換える
                    CalibPeak calpeak = ParamProc._calibrationObj.GetCalPeakForIndexRef(i);
                    for (j = 0; j < reservedIDNum; j++)
                    {
                        if (calpeak.IdNo == oldIdArray[j])
                        {
                            calpeak.IdNo = newIdArray[j];
                            break;
                        }
                    }
                }
                //Pearsonを保存する
                Dictionary<Int16, CalibCurve> calCurveDic;
                // The curves are read before DeleteCalCurve so they can be re-added afterwards
                // under their new ids.
                ParamProc._calibrationObj.GetCalCurve(out calCurveDic);

                //挿入したほうのPearsonを消す
                ParamProc._calibrationObj.DeleteCalCurve();

                for (int indexPearson = 0; indexPearson < reservedIDNum; indexPearson++)
                {
                    CalibCurve _calCurve;
                    // Curves keyed by an old id that is not in the reserved list are not re-added,
                    // so they are dropped. The rewritten IdNo also becomes the new dictionary key.
                    if (calCurveDic.TryGetValue(oldIdArray[indexPearson], out _calCurve))
                    {//古いIDNoを取得して
                        _calCurve.IdNo = newIdArray[indexPearson];
                        ParamProc._calibrationObj.AddCalCurve(_calCurve.IdNo, _calCurve);
                    }
                }
                
            }


            // 修正フラグをTrueにしないと、保存仕方は変更にならない
            ParamProc._calibrationObj.SetModifiedFlag();

            //定量パラメータを取得する（削除グループ単位の取得）
            QuantitationParam _quantParam = null;
            // ret can only be a success here, because failures returned earlier. The check still
            // guards the quantitation parameter lookup.
            if (Tool.Succeeded(ret))
            {
                ret = GetQuantParamInternalRef(out _quantParam);
            }

            // A DeleteGroupingprocess value of 2 extends the clear to the group data, with the
            // same isDeleteCalData flag, after the per-compound work above is done.
            if (Tool.Succeeded(ret) && _quantParam.DeleteGroupingprocess == 2 /*削除するのがグループ単位指定時*/)
            {
                ret = ClearCalcurveGroup(isDeleteCalData);
            }
            return ret;
        }

        /// <summary>
        /// 検量線データ初期化
        /// </summary>
        /// <param name="compId">成分ID(指定なしの場合はすべて)</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult ClearCalCurveOnly(Int16 compId)
        {
            // Replaces the curve of one compound, or of all compounds when compId is -1, with a
            // freshly constructed CalibCurve. Calibration peaks are not touched.
            IoModuleResult ret;

            ret = LoadComptblParam(false, true);

            // 検量線クリア処理　検量線情報取得
            if (Tool.Succeeded(ret))
            {
                // 検量線情報取得
                ret = LoadCalibInfo(false);
            }

            // 指定成分IDの存在チェック
            if (Tool.Succeeded(ret) && compId != -1 && !CheckCompoundId(compId))
            {
                // Only ids other than -1 are checked against the compound table. An unknown id
                // stops the method before any curve is replaced.
                ret = IoModuleResult.E_INVALIDARG;
            }

            QuantitationParam quantParam = null;
            if (Tool.Succeeded(ret))
            {
                ret = GetQuantParamInternalRef(out quantParam);
            }

            // 検量線クリア処理　検量線情報取得
            if (Tool.Failed(ret))
            {
                // On failure the method returns before SetModifiedFlag, so nothing is marked for
                // saving.
                return ret;
            }

            Int16 compMax = ParamProc._compoundTableObj.GetCompTblCount();

            // Compound ids run from 1 to GetCompTblCount inclusive. The loop stops at the first
            // AddCalCurve that returns false.
            if (compId == -1)
            {
                // 全成分
                for (Int16 cIndex = 1; Tool.Succeeded(ret) && cIndex <= compMax; cIndex++)
                {
                    // 検量線情報を初期化して上書きする
                    CalibCurve CalCurve = new CalibCurve();
                    if (!ParamProc._calibrationObj.AddCalCurve(cIndex, CalCurve))
                    {
                        ret = IoModuleResult.E_FAIL;
                    }
                }
                // In group mode the group clear is run once with -1 after all compounds, and only
                // if every AddCalCurve succeeded.
                if (Tool.Succeeded(ret) && quantParam.DeleteGroupingprocess == 2 /*削除するのがグループ単位指定時*/)
                {
                    ret = ClearCalCurveOnlyGroup(-1);
                }
            }
            else
            {
                CalibCurve CalCurve = new CalibCurve();
                // AddCalCurve is used with an existing id to overwrite that compound's curve with
                // the empty one.
                if (!ParamProc._calibrationObj.AddCalCurve(compId, CalCurve))
                {
                    ret = IoModuleResult.E_FAIL;
                }
                if (Tool.Succeeded(ret))
                {
                    MassCompoundTable compTbl;
                    ret = ParamProc._compoundTableObj.GetCompTblOneRef(out compTbl, compId);
                    // The group clear is restricted to compounds whose GroupNo is above 0. A
                    // compound in group 0 is cleared on its own even in group mode.
                    if (Tool.Succeeded(ret) && quantParam.DeleteGroupingprocess == 2 /*削除するのがグループ単位指定時*/ && compTbl.GroupNo >0)
                    {
                        ret = ClearCalCurveOnlyGroup(compTbl.GroupNo);
                    }
                }
            }
            // 修正フラグをTrueにしないと、保存仕方は変更にならない
            ParamProc._calibrationObj.SetModifiedFlag();

            // The modified flag above is set even when ret failed in one of the branches, so a
            // partly done clear is still marked for saving.
            return ret;
        }
        #endregion

        #region 検量線作成
        /// <summary>
        /// ファイル名設定
        /// </summary>
        private IoModuleResult SetCalibDataFileName(string dataFile, Int16 level, ref Int16 time)
        {
            // time is passed by ref, so the value the calibration object leaves in it is returned
            // to the caller.
            return ParamProc._calibrationObj.AddFileName(level, ref time, dataFile);
        }
        #endregion
        #region 1ポイント削除
        /// <summary>
        /// ポイント削除
        /// </summary>
        /// <param name="compId">成分ID</param>
        /// <param name="levelNo">レベル番号</param>
        /// <param name="aveTime">アベレージ回数</param>
        /// <param name="enable">ポイントの有効無効</param>
        /// <param name="isCreateCurve">通常はtrue:検量線再作成を行う</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult EnablePoints(Int16 compId, Int16 levelNo, Int16 aveTime, Boolean enable, bool isCreateCurve = true)
        {
            // _enable is inverted: 0 means the points are being enabled and 1 means they are being
            // disabled.
            int _enable = enable ? 0 : 1;

            // Peak-pick, quantitation, compound-table and calibration data are loaded in this
            // order, and each later load runs only if the previous ones succeeded.
            IoModuleResult ret = LoadPeakPickParam(false);
            if (Tool.Succeeded(ret))
            {
                ret = LoadQuantParam(false);
            }
            if (Tool.Succeeded(ret))
            {
                ret = LoadComptblParam(false, true);
            }
            if (Tool.Succeeded(ret))
            {
                ret = LoadCalibInfo(false);
            }

            if (Tool.Failed(ret))
            {
                return ret;
            }

            // Rejects levelNo above LevelMax or not positive, aveTime above the level's averaging
            // count, and any call made when no calibration curve has been created yet
            // (QUANTI_E_NOCALCURVE).
            ret = CheckCalibRunError(ParamError.LEVELMAX | ParamError.LEVEL | ParamError.TMCOMPIDMIN | ParamError.RUNNO | ParamError.CALIBTYPE, compId, levelNo, aveTime);
            if (Tool.Failed(ret))
            {
                return ret;
            }

            Int16 compIdMax = ParamProc._compoundTableObj.GetCompTblCount(); // 最大成分数

            Int16 cIndexTemp;
            Int16 cIndexMaxTemp;

            // A negative compId selects ids 1..compIdMax. Otherwise the range collapses to the
            // single id, e.g. compId 4 gives 4..4.
            if (compId < 0)
            {
                // 指定しない場合は全成分を対象にする
                cIndexTemp = 1;
                cIndexMaxTemp = compIdMax;
            }
            else
            {
                // 指定した場合はその成分のみ
                cIndexTemp = compId;
                cIndexMaxTemp = compId;
            }
            int calPeakMax = ParamProc._calibrationObj.GetCalPeakNum();
            // The loop stops at the first failure returned by GetAveTimes.
            for (int calPeakIndex = 0; (calPeakIndex < calPeakMax) && (Tool.Succeeded(ret)); calPeakIndex++)
            {
                CalibPeak calPeak = ParamProc._calibrationObj.GetCalPeakForIndexRef(calPeakIndex);

                // Only peaks of the requested level and inside the id range are changed. Peaks of
                // other levels keep their flags.
                if (calPeak != null && calPeak.IdNo >= cIndexTemp && calPeak.IdNo <= cIndexMaxTemp && calPeak.LevelNo == levelNo)
                {
                    // The average is cleared here and recomputed by CalcAverageArea after the
                    // per-run flags have been updated.
                    calPeak.AvAreaRatio = 0.0;
                    Int16 aveMax;
                    ret = ParamProc._calibrationObj.GetAveTimes(out aveMax, levelNo);

                    for (Int16 avgIndex = 0; (avgIndex < aveMax) && (Tool.Succeeded(ret)); avgIndex++)
                    {
                        // A negative aveTime targets every run. Otherwise aveTime is 1-based, so
                        // aveTime 2 matches avgIndex 1, which is PeakInfo bit value 2.
                        if (aveTime < 0 || avgIndex == aveTime - 1)
                        {
                            if (_enable == 1)
                            {
                                // くわれていたポイントを無効にする
                                calPeak.PeakInfo &= (Int16)Tool.BitReverse((UInt16)(1 << avgIndex));
                                // SetEnablePoint takes a 1-based run number, so avgIndex 0 is
                                // passed as 1.
                                calPeak.SetEnablePoint((short)(avgIndex + 1), false);
                            }
                            else
                            {
                                // 復活する
                                calPeak.SetEnablePoint((short)(avgIndex + 1), true);
                                // Re-enabling sets the PeakInfo bit only when the run's area ratio
                                // is positive or the peak's concentration is 0. A run with zero
                                // area and non-zero concentration is enabled but keeps its bit
                                // cleared.
                                if ((calPeak.AreaRatio[avgIndex] > 0.0) || (calPeak.Conc == 0))
                                {
                                    // ただしエリア比が有効な時とエリア比が有効であって
                                    // 濃度が0だったらピークが見つかっているという判定から漏れたポイントのエリア比が0ではない
                                    // 場合は生かしておく
                                    // あと濃度が0だったらピークが見つかっていることとする
                                    calPeak.PeakInfo |= (short)(1 << avgIndex);
                                }
                            }
                        }
                    }

                    // 全てのポイントが無効になったときはこのピーク自体を無効化する
                    if (Tool.Succeeded(ret))
                    {
                        // PeakInfo 0 means no run has its bit set. The peak is then flagged
                        // NotOccurred; any other value restores Enabled.
                        if (calPeak.PeakInfo == 0)
                        {
                            calPeak.DeFlag = (short)CalibPeakDeFlag.NotOccurred; //算出点が1つもありません
                        }
                        else
                        {
                            // 無効化したピーク情報をまた戻した場合有効化して良いか不明
                            calPeak.DeFlag = (short)CalibPeakDeFlag.Enabled;
                        }

                        // aveMax is passed so the average covers the same runs that were just
                        // flagged.
                        CalcAverageArea(calPeak, aveMax);
                    }
                }
            }

            // クリアした成分の検量線の再作成
            if (Tool.Succeeded(ret))
            {
                // The curve rebuild always uses -1, so every compound's curve is recreated even
                // when only one compId was changed.
                if (isCreateCurve)
                {
                    //検量線作成
                    //全成分の検量線再作成
                    //成分IDには-1を渡す
                    ret = CreateCurve(-1, null);
                }
            }

            // Unlike ClearCalCurveOnly, the modified flag here is set only when every step
            // succeeded.
            if (Tool.Succeeded(ret))
            {
                // 修正フラグをTrueにしないと、保存仕方は変更にならない
                ParamProc._calibrationObj.SetModifiedFlag();
            }

            return ret;
        }
        #endregion
        #region パラメータエラーチェック
        /// <summary>
        /// errflg is a bit mask of ParamError values that selects which checks run. The first
        /// failing check returns its own code at once. Otherwise the last load or lookup result is
        /// returned.
        /// </summary>
        private IoModuleResult CheckCalibRunError(uint errflg, Int16 compId, Int16 levelNo, Int16 aveTime)
        {
            IoModuleResult ret = LoadQuantParam(false);

            if (Tool.Succeeded(ret))
            {
                ret = LoadComptblParam(false, true);
            }
            Int16 cIndexMaxTemp = 0;
            QuantitationParam quantParam = null;

            if (Tool.Succeeded(ret))
            {
                cIndexMaxTemp = ParamProc._compoundTableObj.GetCompTblCount(); // 最大成分数
                ret = GetQuantParamInternalRef(out quantParam);
            }

            if (Tool.Succeeded(ret))
            {
                // Example: with LevelMax 5, levelNo 6 returns QUANTI_E_OVERCALLEVEL, while levelNo
                // 5 passes.
                if ((errflg & ParamError.LEVELMAX) != 0 && levelNo > quantParam.LevelMax)
                {
                    return IoModuleResult.QUANTI_E_OVERCALLEVEL;
                }
                if ((errflg & ParamError.LEVEL) != 0 && levelNo <= 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // The compound id checks run only when COMPIDMAX or COMPIDMIN is in the mask.
                // Inside them the upper bound is always applied, and the lower bound is 1 with
                // COMPIDMIN or -1 with TMCOMPIDMIN.
                if ((errflg & (ParamError.COMPIDMAX | ParamError.COMPIDMIN)) != 0)
                {
                    if ((compId > cIndexMaxTemp)
                     || (((errflg & ParamError.COMPIDMIN) != 0) && (compId < 1))
                     || (((errflg & ParamError.TMCOMPIDMIN) != 0) && (compId < -1)))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }

                if ((errflg & ParamError.RUNNO) != 0)
                {
                    Int16 aveMax;
                    // ret takes the GetAveTimes result. Example: with aveMax 3, aveTime 3 passes
                    // and 4 is rejected; values of 0 or below are not rejected by this check.
                    ret = ParamProc._calibrationObj.GetAveTimes(out aveMax, levelNo);

                    if (aveTime > aveMax)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }

                if ((errflg & ParamError.ARBINFO) != 0)
                {
                    // With ARBINFO, aveTime must lie in 1..CustomParamCount.
                    if (aveTime > CustomParamCount || aveTime <= 0)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }

                if ((errflg & ParamError.CALIBTYPE) != 0)
                {
                    // convolutionで利用する検量線データの作成状態をチェック
                    if (!ParamProc._calibrationObj.IsMakeCalibCurve)
                    {
                        return IoModuleResult.QUANTI_E_NOCALCURVE;
                    }
                }
            }

            // Because RUNNO overwrites ret, the result returned can be the GetAveTimes result
            // rather than the load result.
            return ret;
        }
        #endregion

        #region レベル削除
        /// <summary>
        /// レベル削除
        /// </summary>
        /// <param name="levelNo">レベル番号</param>
        /// <returns>処理結果</returns>
        private IoModuleResult DeleteLevel(Int16 levelNo)
        {
            // Removes one calibration level: its file names, its calibration peaks and, in group
            // mode, its group data. It also lowers the recorded maximum level when the deleted
            // level is the top one.
            IoModuleResult ret = LoadPeakPickParam(false);
            if (Tool.Succeeded(ret))
            {
                ret = LoadQuantParam(false);
            }
            if (Tool.Succeeded(ret))
            {
                ret = LoadComptblParam(false, true);
            }
            if (Tool.Succeeded(ret))
            {
                ret = LoadCalibInfo(false);
            }
            if (Tool.Succeeded(ret))
            {
                // Only the LEVEL check is requested, so levelNo must be positive. The 0 arguments
                // for compId and aveTime are not used by that check.
                ret = CheckCalibRunError(ParamError.LEVEL, 0, levelNo, 0);
            }

            // 定量テーブルの取得
            if (Tool.Failed(ret))
            {
                // Returning here leaves file names and peaks untouched when any load or the level
                // check failed.
                return ret;
            }

            // 検量線データ（ピークテーブル）を削除
            // ↓の[ファイル名]を削除する前に、
            //   [ファイル名]を使った検量線データイメージの削除処理をしなければならない。
            ret = DeleteFileName(levelNo, -1);

            // [ファイル名]を削除する
            // 検量線データを作成した分析ファイル名を削除する
            if (Tool.Succeeded(ret))
            {
                // レベル最大数を取り出す
                Int16 levelMax = ParamProc._calibrationObj.GetCalDataLevelMax();

                // levelMax drops only when the top level is deleted. Example: with levelMax 4,
                // deleting level 4 sets it to 3, while deleting level 2 leaves it at 4.
                if (levelMax == levelNo)
                {
                    // 削除するレベルが最大数に等しければ妥当性をチェック
                    levelMax--;
                    ParamProc._calibrationObj.SetCalDataLevelMax(levelMax);
                }

                // 修正フラグをTrueにしないと、保存仕方は変更にならない
                ParamProc._calibrationObj.SetModifiedFlag();
                // 検量線情報を削除(一成分だけ)
                ParamProc._calibrationObj.DeleteCalPeak(levelNo);

                //定量パラメータを取得する（削除グループ単位の取得）
                QuantitationParam _quantParam=null;
                // ret is overwritten here, so a failure of DeleteCalPeak would not be seen. Only
                // the quantitation lookup and the group step decide the result.
                ret=GetQuantParamInternalRef(out _quantParam);

                if (Tool.Succeeded(ret) && _quantParam.DeleteGroupingprocess == 2 /*削除するのがグループ単位指定時*/)
                {
                    ret = DeleteLevel_Group(levelNo);
                    // A missing curve in the group data is not treated as an error for level
                    // deletion, so QUANTI_E_NOCALCURVE becomes S_OK.
                    if (IoModuleResult.QUANTI_E_NOCALCURVE == ret)
                    {
                        ret = IoModuleResult.S_OK;
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// DeleteLevel passes -1 as time. The last argument to the calibration object is always
        /// true here.
        /// </summary>
        private IoModuleResult DeleteFileName(Int16 levelNo, Int16 time)
        {
            // ファイル名を消す
            return ParamProc._calibrationObj.DeleteFileName(levelNo, time, true);
        }
        #endregion

        #region カラム性能評価指標計算クラス
        /// <summary>
        /// Runs column performance evaluation on a peak list and writes the results back into the
        /// same list object. A null peak list returns S_OK without doing anything, and this check
        /// comes before the parameter null check. The evaluator is driven in a fixed order:
        /// Initialize, SetParam, SetPeakTable, Update, GetResultTable, with each step run only
        /// after the previous one succeeded.
        /// </summary>
        internal static IoModuleResult CalcMS_ColumnPerformance(ColPerfomParam colPerform, List<MassPeakTable> peakTblList, bool isIDPeak)
        {
            //ピークテーブルがnullで無い時はピークテーブルがのみ処理
            //ピーク情報がない限り他の情報が全て空でも機能する
            if (peakTblList == null)
            {
                return IoModuleResult.S_OK;
            }
            if (colPerform == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            MassColumnPerformance colPerfomObj = new MassColumnPerformance();

            IoModuleResult ret = colPerfomObj.Initialize();
            if (Tool.Succeeded(ret))
            {
                ret = colPerfomObj.SetParam(colPerform);
            }
            if (Tool.Succeeded(ret))
            {
                ret = colPerfomObj.SetPeakTable(peakTblList, isIDPeak);
            }
            if (Tool.Succeeded(ret))
            {
                ret = colPerfomObj.Update();
            }
            List<MassPeakTable> peakTable = null;
            if (Tool.Succeeded(ret))
            {
                ret = colPerfomObj.GetResultTable(out peakTable);
            }

            // If the result list has a different length from the input, E_FAIL is returned and the
            // caller's list is left as it was.
            if (peakTable != null && peakTblList.Count != peakTable.Count)
            {
                ret = IoModuleResult.E_FAIL;
            }

            if (Tool.Succeeded(ret))
            {
                if (peakTable != null)
                {
                    // The list is cleared and refilled instead of replaced, so callers holding a
                    // reference see the new values. Each entry is a Clone of the evaluator's
                    // result.
                    peakTblList.Clear();
                    foreach (MassPeakTable pt in peakTable)
                    {
                        peakTblList.Add(pt.Clone());
                    }
                }
            }
            return ret;
        }
        #endregion
        #region 定量結果テーブル
        /// <summary>
        /// 定量結果テーブルデータが読み込める状態であるかを判断する。
        /// </summary>
        /// <returns>判断結果</returns>
        private bool IsReadableQurTable()
        {
            // For non-GCMS files both result streams must be readable, and the variable stream is
            // opened only after the main stream passed. GC/MS files are judged by
            // IsReadableForGcms without opening a stream here.
            bool ret = false;
            MassType _massType = _fileObj.GetMassType();
            if (MassType.GCMS != _massType)
            {

                IStream stream;
                IoModuleResult result = GetStream(STMN_COMPOUNDRESULTS, out stream);
                if (Tool.Succeeded(result))
                {
                    ret = _compoundResultObj.IsReadable(stream);
                }
                // CloseStream is called whatever GetStream returned, and the local is then cleared
                // so the variable can be reused for the second stream.
                CloseStream(stream);
                stream = null;

                // The non-short-circuit & is harmless here, since both operands are plain values
                // already computed.
                if (Tool.Succeeded(result) & ret)
                {

                    if (Tool.Succeeded(GetStream(STMN_COMPOUNDRESULTS_VARIABLE, out stream)))
                    {
                        ret = _compoundResultObj.IsReadableVariable(stream);
                    }

                    CloseStream(stream);
                    stream = null;
                }
            }
            else
            {
                ret = _compoundResultObj.IsReadableForGcms();
            }

            return ret;
        }

        /// <summary>
        /// 定量結果テーブルデータを読み込む。
        /// </summary>
        /// <returns>処理結果</returns>
        private IoModuleResult LoadQurTable()
        {
            // Skips the load when the result object is already loaded, so repeated callers such as
            // GetCompoundResults do not read the streams again.
            if (_compoundResultObj.IsLoading)
            {
                // Load済みなら再読み込みしない
                return IoModuleResult.S_OK;
            }

            IStream stream = null;

            IoModuleResult ret = IoModuleResult.S_OK;
            MassType _massType = _fileObj.GetMassType();
            if (MassType.GCMS != _massType)
            {
                ret = GetStream(STMN_COMPOUNDRESULTS, out stream);
                if (Tool.Succeeded(ret))
                {
                    ret = _compoundResultObj.LoadCompoundResults(stream);
                }

                CloseStream(stream);
                stream = null;

                // The variable part is read only after the fixed part loaded successfully, so a
                // failed main load leaves it unread.
                if (Tool.Succeeded(ret))
                {
                    ret = GetStream(STMN_COMPOUNDRESULTS_VARIABLE, out stream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = _compoundResultObj.LoadCompoundResultsVariable(stream);
                    }

                    CloseStream(stream);
                    stream = null;
                }
            }
            else
            {
                ret = GetStream(STMN_COMPOUNDRESULTS, out stream);
                if (Tool.Succeeded(ret))
                {
                    ret = _compoundResultObj.LoadCompoundResultsForGcms(stream);
                }

                CloseStream(stream);
                stream = null;

                // GC/MSの場合のみ保存時に書き換えないため
                // 成分名変更の際にここで勝手に変更しておく
                if (Tool.Succeeded(ret))
                {
                    // For GC/MS the compound results are adjusted right after loading, because
                    // this format is not rewritten on save.
                    ret = AdjustCompoudResultForGcms();
                }
            }

            return ret;
        }

        /// <summary>
        /// 定量結果テーブルデータを保存する。
        /// コンストラクタで前提条件（QurTabl読み込み状態）が保証される。
        /// </summary>
        private IoModuleResult SaveQurTable()
        {
            // Returns S_OK without touching any stream when the result object is not modified.
            IoModuleResult ret = IoModuleResult.S_OK;

            if (_compoundResultObj.IsModified)
            {
                IStream stream;
                MassType _massType = _fileObj.GetMassType();
                if (MassType.GCMS != _massType)
                {
                    // For non-GCMS the fixed and variable streams are written in that order, and
                    // the variable stream is skipped if the first write failed.
                    ret = GetStreamSave(STMN_COMPOUNDRESULTS, out stream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = _compoundResultObj.SaveCompoundResults(stream);
                    }

                    CloseStream(stream);
                    stream = null;

                    if (Tool.Succeeded(ret))
                    {
                        ret = GetStreamSave(STMN_COMPOUNDRESULTS_VARIABLE, out stream);
                        if (Tool.Succeeded(ret))
                        {
                            ret = _compoundResultObj.SaveCompoundResultsVariable(stream);
                        }

                        CloseStream(stream);
                        stream = null;
                    }
                }
                else
                {
                    ret = GetStreamSave(STMN_COMPOUNDRESULTS, out stream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = _compoundResultObj.SaveCompoundResultsForGcms(stream);
                    }

                    CloseStream(stream);
                    stream = null;
                }
            }

            return ret;
        }
        #endregion

        #region ピークテーブル
        /// <summary>
        /// ピークテーブルデータを一定量読み込んだ状態であるか判断する。
        /// </summary>
        /// <returns>読み込んだ状態であるか</returns>
        private bool IsReadablePeakTbl()
        {
            // For non-GCMS both the info stream and "Compound Peak Table" must open. For GC/MS the
            // newer info stream is checked when present, and otherwise the old info stream.
            bool ret = false;
            MassType _massType = _fileObj.GetMassType();
            if (MassType.GCMS != _massType)
            {
                IStream stream0 = null;
                IStream stream1;
                if (Tool.Succeeded(GetStream(STMN_COMPOUNDPEAKTABLEINFO, out stream1)) &&
                    Tool.Succeeded(GetStream("Compound Peak Table", out stream0)))
                {
                    ret = _peakTableObject.IsReadable(stream1, stream0);
                }

                CloseStream(stream1);
                CloseStream(stream0);
                stream1 = null;
                stream0 = null;
            }
            else
            {
                IStream stream0;
                //stream0がnullならば最新のピークテーブルは存在しない
                GetStream(STMN_GCMS_COMPOUNDPEAKINFO, out stream0);
                if (stream0 != null)
                {
                    ret = _peakTableObject.IsReadableForGcms(stream0);
                }
                else
                {
                    IStream stream1;
                    //最新の無い古いファイルかを判別する
                    if (Tool.Succeeded(GetStream(STMN_GCMS_COMPOUNDPEAKINFO_OLD, out stream1)))
                    {
                        ret = _peakTableObject.IsReadableForGcmsOld(stream1);
                    }
                    CloseStream(stream1);
                    stream1 = null;
                }
                CloseStream(stream0);
                stream0 = null;
            }

            return ret;
        }

        /// <summary>
        /// ピークテーブルデータを読み込む。
        /// </summary>
        /// <returns>処理結果</returns>
        private IoModuleResult LoadPeakTbl()
        {
            // Like LoadQurTable, this returns early when the peak table is already loaded.
            if (_peakTableObject.IsLoading)
            {
                // Load済みなら再読み込みしない
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            MassType _massType = _fileObj.GetMassType();
            if (MassType.GCMS != _massType)
            {
                IStream stream0 = null;
                IStream stream1;
                ret = GetStream(STMN_COMPOUNDPEAKTABLEINFO, out stream1);
                if (Tool.Succeeded(ret))
                {
                    ret = GetStream("Compound Peak Table", out stream0);
                    if (Tool.Succeeded(ret))
                    {
                        ret = _peakTableObject.LoadPeakTbl(stream1, stream0);

                        //MSの領域面積値を小数点以下2桁で表示する機能追加に伴う特別対応
                        ConvertTo2dps(_peakTableObject);
                    }
                }

                CloseStream(stream1);
                CloseStream(stream0);
                stream1 = null;
                stream0 = null;
            }
            else
            {
                IoModuleResult ret0;
                IoModuleResult ret1;
                IStream stream0;
                ret1 = GetStream(STMN_GCMS_COMPOUNDPEAKINFO, out stream0);
                IStream stream1;
                ret0 = GetStream(STMN_GCMS_COMPOUNDPEAKINFO_OLD, out stream1);

                // The newer info stream is preferred whenever it exists. m becomes 1 only when
                // just the old stream is present. When both are missing, m stays 0 and ret takes
                // the failed result of the newer stream.
                int m = 0;
                if (stream0 != null && stream1 == null) { m = 0; }
                if (stream0 == null && stream1 != null) { m = 1; }
                if (stream0 != null && stream1 != null) { m = 0; }
                if (stream0 == null && stream1 == null) { CloseStream(stream0); CloseStream(stream1); m = 0; }
                //
                if (m == 0) ret = ret1;
                if (m == 1) ret = ret0;

                if (Tool.Succeeded(ret))
                {
                    if (m == 0)
                    {
                        ret = _peakTableObject.LoadPeakInfo(stream0);
                    }
                    if (m == 1)
                    {
                        ret = _peakTableObject.LoadPeakInfoOld(stream1);
                    }

                    IStream stream2, stream3;
                    // Info versions up to 1 or above 3 take the old-format path, which rebuilds
                    // data from "Compound Peak Table" and converts it. Versions 2 and 3 read the
                    // GC/MS peak table stream directly.
                    if (Tool.Succeeded(ret) && (_peakTableObject.GetStreamInfoVersion() <= 1 || 3 < _peakTableObject.GetStreamInfoVersion()))
                    {
                        ret = GetStream("Compound Peak Table", out stream2);
                        if (Tool.Succeeded(ret))
                        {
                            stream3 = null;
                            // 旧StreamからはIonChromatogramの生成を行なう。
                            ret = _peakTableObject.LoadPeakDataOldFromStream(stream2);
                            if (Tool.Succeeded(ret))
                            {
                                ret = GetStream(STMN_GCMS_COMPOUNDPEAKTABLE_EX, out stream3);
                            }
                            // The else branch resets ret to S_OK so conversion still runs without
                            // the Ex stream. It is also reached when LoadPeakDataOldFromStream
                            // itself returned a failure.
                            if (Tool.Succeeded(ret))
                            {
                                ret = _peakTableObject.LoadPeakDataOldFromStreamEx(stream3);
                            }
                            else if (Tool.Failed(ret))
                            {
                                //ファイルのバージョンが変わった時は、
                                //取り込みを行なわなくても、良い。
                                // だから、ここでは、戻り値を書き換える。
                                // LoadPeakDataOldFromStreamを読んだ後に、
                                // _peakTableObject.SetModifiedFlag(); といった処理が
                                // 入るので、長くなってしまう。
                                ret = IoModuleResult.S_OK;
                            }
                            CloseStream(stream3);
                            stream3 = null;
                            if (Tool.Succeeded(ret))
                            {
                                ret = _peakTableObject.ConvertPeakDataOldToNew();
                            }

                            // Both objects are marked modified after the old-format path, so
                            // SaveQurTable and SavePeakTbl will write them back in the current
                            // layout.
                            _compoundResultObj.SetModifiedFlag();
                            _peakTableObject.SetModifiedFlag();
                        }

                        CloseStream(stream2);
                        stream2 = null;
                    }
                    else
                    {
                        ret = GetStream(STMN_GCMS_COMPOUNDPEAKTABLE, out stream3);
                        if (Tool.Succeeded(ret))
                        {
                            ret = _peakTableObject.LoadPeakTblForGcms(stream3);
                        }
                        CloseStream(stream3);
                        stream3 = null;
                    }

                    if (Tool.Succeeded(ret))
                    {
                        //ここで生データからクロマトの取得をしたらロードが困る

                        ret = _peakTableObject.ComplementDataForGcms((MassRawDataObject)_fileObj.GetLssStgObject(typeof(MassRawDataObject).FullName));
                    }
                    //｛Compound Peak Info2 Scnadata / Chart / Clmt｝オブジェクトの読み込み
                    if (Tool.Succeeded(ret))
                    {
                        // Runs only if the complement step succeeded, so peak data is set from a
                        // completed table.
                        ret = SetPeakDataForGcms();
                    }

                    // stream1 is closed here only when the chosen info stream opened successfully.
                    // stream0 is closed after the block in every case.
                    CloseStream(stream1);
                    stream1 = null;
                }

                CloseStream(stream0);
                stream0 = null;
            }

            return ret;
        }

        /// <summary>
        /// ピークテーブルデータを保存する。
        /// コンストラクタで前提条件（PeakTbl読み込み状態）が保証される。
        /// </summary>
        private IoModuleResult SavePeakTbl()
        {
            // Returns S_OK without writing when the peak table is not modified.
            IoModuleResult ret = IoModuleResult.S_OK;

            if (_peakTableObject.IsModified)
            {
                MassType _massType = _fileObj.GetMassType();
                if (MassType.GCMS != _massType)
                {
                    IStream stream0 = null;
                    IStream stream1;
                    // "Compound Peak Table" is opened only after the info stream opened, and the
                    // save runs only when both are open.
                    ret = GetStreamSave(STMN_COMPOUNDPEAKTABLEINFO, out stream1);
                    if (Tool.Succeeded(ret))
                    {
                        ret = GetStreamSave("Compound Peak Table", out stream0);
                    }

                    if (Tool.Succeeded(ret))
                    {
                        ret = _peakTableObject.SavePeakTbl(stream1, stream0);
                    }

                    CloseStream(stream1);
                    CloseStream(stream0);
                    stream1 = null;
                    stream0 = null;
                }
                else
                {
                    // The compound count is read from the compound table and handed to the GC/MS
                    // save.
                    Int16 compMax = _compoundTableObj.GetCompTblCount();

                    IStream stream0 = null;
                    IStream stream1 = null;
                    IStream stream2 = null;
                    IStream stream3;
                    // All four GC/MS streams must open before anything is saved; the save call's
                    // own result is returned.
                    ret = GetStreamSave(STMN_GCMS_COMPOUNDPEAKINFO, out stream3);
                    if (Tool.Succeeded(ret))
                    {
                        ret = GetStreamSave(STMN_GCMS_COMPOUNDPEAKINFO_OLD, out stream0);
                    }

                    if (Tool.Succeeded(ret))
                    {
                        ret = GetStreamSave(STMN_GCMS_COMPOUNDPEAKTABLE, out stream1);
                    }
                    if (Tool.Succeeded(ret))
                    {
                        ret = GetStreamSave("Compound Peak Table", out stream2);
                    }
                    if (Tool.Succeeded(ret))
                    {
                        ret = _peakTableObject.SavePeakDataForGcms(stream3, stream0, stream1, stream2, compMax);
                    }

                    CloseStream(stream3);
                    CloseStream(stream0);
                    CloseStream(stream1);
                    CloseStream(stream2);
                    stream3 = null;
                    stream0 = null;
                    stream1 = null;
                    stream2 = null;
                }
            }

            return ret;
        }
        #endregion

        #region 定量結果テーブル作成
        /// <summary>
        /// 定量結果テーブルの作成
        /// </summary>
        /// <param name="compRsltList">MassCompoundResultsのリスト</param>
        /// <param name="compId">成分ID(1 - 成分数)</param>
        /// <param name="num">成分数</param>
        /// <param name="bProfile"></param>
        /// <returns>QUANTI_S_PEAKINDICES_OUTOFRANGE:ピーク数が実測値と合わない、true/false</returns>
        internal IoModuleResult GetCompoundResults(out List<MassCompoundResults> compRsltList, SampleInfoObject sampleInfo, Int16 compId, Int16 num, bool bProfile)
        {
            // compRsltList stays null unless at least one compound is in range. Both tables are
            // loaded, and the COMPTBL error check must pass first.
            compRsltList = null;
            bool rangeErr = false;

            IoModuleResult ret = LoadPeakTbl();

            if (Tool.Succeeded(ret))
            {
                ret = LoadQurTable();
            }

            if (Tool.Succeeded(ret))
            {
                ret = CheckPeakDataError((int)PeakDataError.COMPTBL);
            }

            if (Tool.Succeeded(ret))
            {
                Int16 compIdMax = _compoundResultObj.GetCompIdMax();
                // A num of -1 requests all compounds, and the range is then clipped to compIdMax.
                // Example: compIdMax 10, compId 3, num -1 gives num 10, which is clipped to 8 (ids
                // 3..10). compId 8 with num 5 gives 3.
                if (num == -1)
                {
                    num = compIdMax;
                }
                if (compId + num - 1 > compIdMax)
                {
                    num = (Int16)(compIdMax - compId + 1);
                }
                if (num > 0)
                {
                    // With no chromatogram manager, ret fails but an empty list is still created.
                    // The loop does not run, so the caller gets an empty list with E_FAIL.
                    if (_massChromMng == null)
                    {
                        ret = IoModuleResult.E_FAIL;
                    }

                    compRsltList = new List<MassCompoundResults>();
                    for (int i = 0; (i < num) && Tool.Succeeded(ret); i++)
                    {
                        MassCompoundResults compRslt;
                        // A compound missing from the result table stops the loop with
                        // E_INVALIDARG. Results added before it stay in the list.
                        if (_compoundResultObj.GetQurListForComp(out compRslt, (short)(compId + i)))
                        {
                            // Only S_OUTOFRANGEPEAKINDICES from GetRefIonResultTable is looked at.
                            // It is remembered and does not stop the loop; any other return value
                            // is ignored.
                            if (Tool.Succeeded(ret) && GetRefIonResultTable(out compRslt._refIonResultTableList, (short)(compId + i), bProfile) == IoModuleResult.S_OUTOFRANGEPEAKINDICES )
                            {
                                rangeErr = true;
                            }

                            // OverrideQuantResult decides whether this result is added and whether
                            // the loop goes on.
                            ret = OverrideQuantResult(_massChromMng, compRslt, sampleInfo);

                            if (Tool.Succeeded(ret))
                            {
                                compRsltList.Add(compRslt);
                            }
                        }
                        else
                        {
                            ret = IoModuleResult.E_INVALIDARG;
                        }
                    }
                }
            }
            // The out-of-range warning replaces a success code only. Any failure is returned as
            // is.
            if (Tool.Succeeded(ret) && rangeErr)
            {
                return IoModuleResult.S_OUTOFRANGEPEAKINDICES;
            }
            return ret;
        }
        #endregion
        #endregion
    }
}
