/*
 * Manages the compound table of a mass data processing object. It counts and validates compound
 * IDs, checks groups, and compares compound tables between two objects to find compounds whose
 * results must be cleared. It also reconciles linkage keys between old and new compound lists,
 * fills in key IDs from event numbers, and appends a new compound. Most operations read the
 * compound table held by ParamProc and load it first through LoadComptblParam, while the
 * comparison uses each object's own table. Adding a compound updates the compound, reference ion
 * and calibration parameters, then appends an empty result entry to this object and to every
 * object in _toMassDataProcList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Generic.Param.MS;
    using Calvetix.LabSolutions.IO.MassParameters;

    public partial class MassDataProcObject
    {
        /// <summary>登録できる化合物数の上限</summary>
        private const int COMPOUNDMAX = 4000;

        /// <summary>
        /// 化合物数を取得する
        /// </summary>
        /// <returns>化合物数</returns>
        internal short GetCompoundMax()
        {
            // Returns 0 when loading fails, so callers that compare IDs against this count treat
            // every ID as invalid in that case.
            if (Tool.Succeeded(this.LoadComptblParam(false)))
            {
                return this.ParamProc._compoundTableObj.GetCompTblCount();
            }

            return 0;
        }

        /// <summary>ComTableObjから化合物数を取得する</summary>
        /// <returns>化合物数</returns>
        public Int16 GetCompoundCount()
        {
            // Public alias of GetCompoundMax, so it also loads the compound table when needed.
            return this.GetCompoundMax();
        }

        /// <summary>
        /// 対象化合物が属するグループ番号を取得する
        /// </summary>
        /// <param name="compId">化合物ID</param>
        /// <param name="groupId">グループ番号</param>
        /// <returns>IoModuleの戻り値</returns>
        private IoModuleResult GetGroupForCompound(short compId, ref short groupId)
        {
            const short NoGroup = 0;
            // The group number stays 0 when the compound lookup fails, and the lookup's result
            // code is handed back so callers can tell the two cases apart.
            groupId = NoGroup;
            MassCompoundTable compTbl;

            IoModuleResult ret = this.ParamProc._compoundTableObj.GetCompTblOneRef(out compTbl, compId);
            if (Tool.Succeeded(ret))
            {
                groupId = compTbl.GroupNo;
            }

            return ret;
        }

        /// <summary>
        /// 指定されたグループは存在しているかチェックする
        /// </summary>
        /// <param name="groupId">グループ番号</param>
        /// <param name="isExist">存在するか</param>
        /// <returns>IoModuleの戻り値</returns>
        private IoModuleResult IsExistGroup(short groupId, ref bool isExist)
        {
            short groupCount = this.ParamProc._groupTableObj.GetGroupTblCount();
            // Group numbers are 1-based: with 3 groups, numbers 1 to 3 exist while 0 and 4 do not.
            // The group table is not loaded here, and the result code is always S_OK.
            if ((0 < groupId) && (groupId <= groupCount))
            {
                isExist = true;
            }
            else
            {
                isExist = false;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 化合物IDをチェックする
        /// </summary>
        /// <param name="compId">化合物ID</param>
        /// <returns>有効な化合物IDか</returns>
        private bool CheckCompoundId(short compId)
        {
            var isSuccess = false;

            if (Tool.Succeeded(this.LoadComptblParam(false)))
            {
                short maxComp = this.GetCompoundMax();
                // Compound IDs are 1-based, so with 10 compounds IDs 1 through 10 pass while 0 and
                // 11 fail.
                if ((0 < compId && compId <= maxComp))
                {
                    isSuccess = true;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// 再計算が必要かを判断する。
        /// </summary>
        /// <param name="srcObj">元のDataProc</param>
        /// <param name="compIdList">再計算が必要なCompIdの一覧</param>
        /// <returns>再計算が必要かを判断する。</returns>
        private bool IsNeedClearResultsForComptblParam(MassDataProcObject srcObj, out List<short> compIdList)
        {
            // Starts at true so that a load failure or a change in compound count reports that
            // everything needs recalculating; only when the counts match does the per-compound
            // comparison decide.
            var retBool = true;
            compIdList = new List<short>();
            // Both tables are loaded with true from each object's own data, so the comparison uses
            // what each object holds and not ParamProc's copy.
            IoModuleResult retCode = this.LoadComptblParam(true);
            if (Tool.Succeeded(retCode))
            {
                retCode = srcObj.LoadComptblParam(true);
            }

            if (Tool.Succeeded(retCode))
            {
                short maxComp = this._compoundTableObj.GetCompTblCount();
                short srcMaxComp = srcObj._compoundTableObj.GetCompTblCount();
                if (maxComp == srcMaxComp)
                {
                    retBool = false;
                    MassCompoundTable tgtCompTbl = null;
                    MassCompoundTable srcCompTbl = null;
                    // Compounds are paired by position (IDs 1 to count). A compound whose mass
                    // range, ppm setting or event number differs has its 1-based ID collected, and
                    // name changes are not compared.
                    for (short i = 0; i < maxComp; i++)
                    {
                        this._compoundTableObj.GetCompTblOneRef(out tgtCompTbl, (short)(i + 1));
                        srcObj._compoundTableObj.GetCompTblOneRef(out srcCompTbl, (short)(i + 1));

                        if (tgtCompTbl.StartMass != srcCompTbl.StartMass
                         || tgtCompTbl.EndMass != srcCompTbl.EndMass
                         || Tool.ChangePPM(tgtCompTbl.PpmType, tgtCompTbl.Ppm, srcCompTbl.PpmType, srcCompTbl.Ppm)
                         || tgtCompTbl.EventNo != srcCompTbl.EventNo)
                        {
                            compIdList.Add((short)(i + 1));
                        }
                    }
                }
            }

            return retBool;
        }

        /// <summary>
        /// 新旧化合物パラメータのリンキー調整
        /// </summary>
        /// <param name="srcCompList">元になる旧化合物パラメータ</param>
        /// <param name="dstCompList">反映する化合物パラメータ</param>
        /// <returns>IoModuleの戻り値</returns>
        private IoModuleResult AdjustNewAndOldCompoundTable(List<MassCompoundTable> srcCompList, List<MassCompoundTable> dstCompList)
        {
            if (srcCompList == null || dstCompList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 更新対象のリストと名前が一致したらLinkeyを保持
            dstCompList.ForEach(x => x.LinkageKey = 0);

            foreach (var dstComp in dstCompList)
            {
                for (int i = 0, max = srcCompList.Count; i < max; i++)
                {
                    var srcComp = srcCompList[i];

                    // A match needs the same name, mass range and event number. The matched source
                    // entry is removed so it can lend its key to only one destination, which means
                    // the caller's srcCompList is consumed by this method.
                    if (string.Compare(dstComp.Name, srcComp.Name) == 0 &&
                        dstComp.StartMass == srcComp.StartMass &&
                        dstComp.EndMass == srcComp.EndMass &&
                        dstComp.EventNo == srcComp.EventNo)
                    {
                        dstComp.LinkageKey = srcComp.LinkageKey;

                        // 一致したものは、リストから削除
                        srcCompList.RemoveAt(i);

                        break;
                    }
                }
            }

            // 名前が一致したものがないリンキーに新規リンキーを追加する
            foreach (var dstComp in dstCompList.Where(x => x.LinkageKey == 0))
            {
                dstComp.LinkageKey = this.GetNewLinkageKey(srcCompList, dstCompList);
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// リンキーが重複しない値を取得する
        /// </summary>
        /// <param name="compList1">比較するリスト1</param>
        /// <param name="compList2">比較するリスト2</param>
        /// <returns>リンキーが被らない値</returns>
        private uint GetNewLinkageKey(List<MassCompoundTable> compList1, List<MassCompoundTable> compList2)
        {
            // Returns the smallest positive key that neither list uses, ignoring zero keys as
            // unassigned. For keys {1, 2, 4} the result is 3; if every value below uint.MaxValue
            // were taken, the starting value of 1 would come back.
            uint newKey = 1;

            HashSet<uint> currentKeySet = new HashSet<uint>();
            if (compList1 != null)
            {
                foreach (var comp in compList1.Where(x => x.LinkageKey != 0))
                {
                    currentKeySet.Add(comp.LinkageKey);
                }
            }

            if (compList2 != null)
            {
                foreach (var comp in compList2.Where(x => x.LinkageKey != 0))
                {
                    currentKeySet.Add(comp.LinkageKey);
                }
            }

            for (uint i = 1; i < uint.MaxValue; i++)
            {
                if (!currentKeySet.Contains(i))
                {
                    newKey = i;
                    break;
                }
            }

            return newKey;
        }

        /// <summary>化合物パラメータのキーIDを設定</summary>
        /// <param name="compoundTableList">対象とする化合物パラメータ</param>
        /// <returns>IoModuleの戻り値</returns>
        private IoModuleResult SetCompoundKeyIDs(List<MassCompoundTable> compoundTableList)
        {
            IoModuleResult rt = IoModuleResult.S_OK;

            // Each key ID comes from the mass parameters object stored in the same file and is
            // looked up by the compound's event number.
            var massParam = (MassParameters.MassParametersObject)_fileObj.GetLssStgObject(typeof(MassParameters.MassParametersObject).FullName);

            // Only tables without a key ID are filled in, and existing nonzero key IDs are kept.
            // An empty list returns S_OK.
            var tgtTables = compoundTableList.Where(x => x.KeyId == 0);

            uint keyId = 0;
            foreach (var iTable in tgtTables)
            {
                rt = massParam.GetCompoundKeyIdFromEventNo(out keyId, iTable.EventNo);
                // Stops at the first failing lookup, and tables already processed keep their new
                // key IDs.
                if (Tool.Failed(rt))
                {
                    return rt;
                }

                iTable.KeyId = keyId;
                keyId = 0;
            }

            return rt;
        }

        /// <summary>
        /// 一つの化合物を追加する
        /// </summary>
        /// <param name="massCompoundTable">対象とする化合物パラメータ</param>
        /// <returns>IoModuleの戻り値</returns>
        internal IoModuleResult AddNewCompound(MassCompoundTable massCompoundTable)
        {
            if (massCompoundTable == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Checks run in this order: null argument, then GC-MS files (returned as not
            // implemented), then the peak type, which must be Target or SurrogateSmc.
            if (Tool.GetMassType(this._fileObj) == MassType.GCMS)
            {
                return IoModuleResult.E_NOTIMPL;
            }

            if ((massCompoundTable.Type != PeakTypes.Target) && (massCompoundTable.Type != PeakTypes.SurrogateSmc))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            massCompoundTable.InitializeMassRaw(this._fileObj.GetMassType());

            /* Loadをかける */
            /* ----------------------------------------------- */
            var retCode = this.LoadComptblParam(false);
            // Each load runs only if the previous one succeeded, so the first failing load's code
            // is returned. The compound, quant, calibration, reference ion and peak tables must
            // all be loaded before anything is edited.
            if (Tool.Succeeded(retCode)) retCode = this.LoadQuantParam(false);
            if (Tool.Succeeded(retCode)) retCode = this.LoadCalibInfo(false);
            if (Tool.Succeeded(retCode)) retCode = this.LoadIdentTbl(false);
            if (Tool.Succeeded(retCode)) retCode = this.LoadPeakTbl();

            if (Tool.Failed(retCode))
            {
                return retCode;
            }

            int compCount = this.ParamProc._compoundTableObj.GetCompTblCount();
            // With 4000 compounds already present the call is rejected, so a new ID never exceeds
            // 4000.
            if (compCount >= COMPOUNDMAX)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Key値の設定
            // *-----------------------------------------------*
            MassParametersObject param = (MassParametersObject)this._fileObj.GetLssStgObject(typeof(MassParameters.MassParametersObject).FullName);

            uint keyId = 0;
            // A nonzero KeyId supplied by the caller is kept; otherwise it is derived from the
            // event number, as SetCompoundKeyIDs does.
            if (massCompoundTable.KeyId == 0)
            {
                retCode = param.GetCompoundKeyIdFromEventNo(out keyId, massCompoundTable.EventNo);
                if (Tool.Failed(retCode))
                {
                    return retCode;
                }

                massCompoundTable.KeyId = keyId;
            }

            // New compounds always go at the end: with 12 compounds, the new one gets ID 13. The
            // passed object is modified here (IdNo, LinkageKey, and KeyId above).
            var newCompId = (short)(compCount + 1);

            /* 新化合物のパラメータを設定 */
            /* ----------------------------------------------- */
            massCompoundTable.IdNo = newCompId;
            massCompoundTable.LinkageKey = this.ParamProc._compoundTableObj.GetNewLinkageKey();
            this.ParamProc._compoundTableObj.SetCompTblLocal(
                                newCompId,
                                massCompoundTable);

            /* 新化合物のリファレンスイオンパラメータを設定 */
            /* ----------------------------------------------- */
            SetReferenceIonTable(massCompoundTable._massIdentTableList, newCompId);

            // The reference ions were passed to SetReferenceIonTable under the new ID just above,
            // so the compound object stops carrying them.
            massCompoundTable._massIdentTableList = null;

            /* 最大値変更処理 */
            /* ----------------------------------------------- */
            this.ConvertTo2dps(this.ParamProc._compoundTableObj);
            this.ConvertTo2dps(this.ParamProc._identTableObj);

            /* 化合物パラメータの修正フラグを立てる */
            /* ----------------------------------------------- */
            this.ParamProc._compoundTableObj.SetModifiedFlag();

            /* ISTD再設定処理 */
            /* ----------------------------------------------- */
            this.ParamProc._compoundTableObj.SetISTD();

            /* CalDataIdの再設定処理 */
            /* ----------------------------------------------- */
            this.ParamProc._calibrationObj.SetCalDataIdMax(newCompId);

            /* データファイルの化合物毎の計算結果の追加 */
            /* ----------------------------------------------- */
            this._compoundResultObj.AddCompList(newCompId, new MassCompoundResults());
            this._compoundResultObj.SetModifiedFlag();

            // Each linked data processing object gets the same empty result entry, keeping its
            // compound results numbered in step with the shared compound table.
            foreach(var o in this._toMassDataProcList)
            {
                o._compoundResultObj.AddCompList(newCompId, new MassCompoundResults());
                o._compoundResultObj.SetModifiedFlag();
            }

            // Returns the code of the last load or key-ID lookup, which is a success code by this
            // point.
            return retCode;
        }
    }
}
