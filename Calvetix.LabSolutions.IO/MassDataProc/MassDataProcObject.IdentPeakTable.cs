/*
 * Reads and writes the reference ion table for one compound. Each entry point loads the tables
 * held by ParamProc in order and stops at the first failure. It then checks that the compound ID
 * is between 1 and the compound count before touching the ident table. Discovery compounds are
 * skipped, so reading returns an empty list and writing does nothing, both with a success code.
 * GetManualIdentList combines compound results with peak data to map compound IDs to retention
 * times.
 */
using System;
using System.Collections.Generic;


using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        /// <summary>
        /// Get reference ion table of the specified compound.
        /// </summary>
        /// <param name="massIdentTblList">Reference ion list.</param>
        /// <param name="compId">Compound ID.</param>
        /// <returns>Return code</returns>
        public IoModuleResult GetCompoundTableRefIon(out List<MassIdentTable> massIdentTblList, short compId)
        {
            // Always applies the file defaults to the list it returns.
            return this.GetIdentPeakTable(out massIdentTblList, compId, true);
        }

        /// <summary>現在の Reference ion Tableを取得する。</summary> 
        /// <param name="identTblList">[OUTPUT] Reference ion List </param> 
        /// <param name="compId">[INPUT] 化合物ID</param> 
        /// <param name="setDefault">[INPUT] Default設定</param> 
        /// <returns>戻り値</returns>
        public IoModuleResult GetIdentPeakTable(out List<MassIdentTable> identTblList, short compId, bool setDefault)
        {
            var rtn = this.GetIdentPeakTable(out identTblList, compId);
            if (Tool.Succeeded(rtn))
            {
                // Defaults are applied only after a successful read.
                if (setDefault)
                {
                    //FileDefaultに反映させる。
                    this.SetDefaultToReferenceIonTable(identTblList);
                }
            }

            return rtn;
        }

        /// <summary>現在の Reference ion Tableを取得する。</summary> 
        /// <param name="identTblList">[OUTPUT] Reference ion List </param> 
        /// <param name="compId">[INPUT] 化合物ID</param> 
        /// <returns>戻り値</returns>
        internal IoModuleResult GetIdentPeakTable(out List<MassIdentTable> identTblList, short compId)
        {
            // The list starts empty, so a Discovery compound, or one the local table cannot
            // return, yields an empty list with a success code.
            identTblList = new List<MassIdentTable>();
            var rtn = this.LoadQuantParam(false);
            if (Tool.Succeeded(rtn))
            {
                rtn = this.LoadComptblParam(false);
            }

            if (Tool.Succeeded(rtn))
            {
                rtn = this.LoadIdentTbl(false);
            }

            if (Tool.Succeeded(rtn))
            {
                // An ID of 0 or above the compound count gives E_INVALIDARG; with 5 compounds, ID
                // 6 is rejected.
                if (compId > 0 && compId <= this.ParamProc._compoundTableObj.GetCompTblCount())
                {
                    MassCompoundTable compTbl;
                    if (this.ParamProc._compoundTableObj.GetCompTblLocal(compId, out compTbl))
                    {
                        if (compTbl.Type != PeakTypes.Discovery)
                        {
                            rtn = this.ParamProc._identTableObj.GetIdentTbl(identTblList, compId);
                        }
                    }
                }
                else
                {
                    rtn = IoModuleResult.E_INVALIDARG;
                }
            }

            return rtn;
        }

        /// <summary>現在の Reference ion Tableを取得する。</summary> 
        /// <param name="identTblList">[OUTPUT] Reference ion List </param> 
        /// <param name="compId">[INPUT] 化合物ID</param> 
        /// <returns>戻り値</returns>
        internal IoModuleResult GetIdentPeakTableRef(out List<MassIdentTable> identTblList, short compId)
        {
            identTblList = new List<MassIdentTable>();
            var rtn = this.LoadQuantParam(false);
            if (Tool.Succeeded(rtn))
            {
                rtn = this.LoadComptblParam(false);
            }

            if (Tool.Succeeded(rtn))
            {
                rtn = this.LoadIdentTbl(false);
            }

            if (Tool.Succeeded(rtn))
            {
                if (compId > 0 && compId <= this.ParamProc._compoundTableObj.GetCompTblCount())
                {
                    MassCompoundTable compTbl;
                    if (this.ParamProc._compoundTableObj.GetCompTblLocal(compId, out compTbl))
                    {
                        if (compTbl.Type != PeakTypes.Discovery)
                        {
                            // Unlike GetIdentPeakTable, the list comes back from GetIdentTblRef
                            // through out and replaces the empty list made above.
                            rtn = this.ParamProc._identTableObj.GetIdentTblRef(out identTblList, compId);
                        }
                    }
                }
                else
                {
                    rtn = IoModuleResult.E_INVALIDARG;
                }
            }

            return rtn;
        }

        /// <summary> リファレンスイオンテーブルの情報(複数)を設定する</summary>
        /// <param name="identTblList">リファレンスイオンデータの一覧</param>
        /// <param name="compId">化合物ID</param>
        /// <returns>戻り値</returns>
        internal IoModuleResult SetReferenceIonTable(List<MassIdentTable> identTblList, short compId)
        {
            var rtn = this.LoadComptblParam(false);
            if (Tool.Succeeded(rtn))
            {
                rtn = this.LoadIdentTbl(false);
            }

            if (Tool.Succeeded(rtn))
            {
                // Uses the same range check as the readers, but quant parameters are not loaded
                // for writing.
                if (compId > 0 && compId <= this.ParamProc._compoundTableObj.GetCompTblCount())
                {
                    MassCompoundTable compTbl;
                    if (this.ParamProc._compoundTableObj.GetCompTblLocal(compId, out compTbl))
                    {
                        if (compTbl.Type != PeakTypes.Discovery)
                        {
                            rtn = this.ParamProc._identTableObj.SetReferenceIonTbl(compId, identTblList);
                        }
                    }
                }
                else
                {
                    rtn = IoModuleResult.E_INVALIDARG;
                }
            }

            // The ident table is flagged modified on every call, even when loading or the ID check
            // failed.
            this.ParamProc._identTableObj.SetModifiedFlag();
            return rtn;
        }

        /// <summary>手動同定された化合物のRTの一覧を取得する。</summary>
        /// <param name="manualIdentList">[OUTPUT] 化合物IDとRTの一覧</param>
        /// <returns>戻り値</returns>
        internal IoModuleResult GetManualIdentList(out Dictionary<short, int> manualIdentList)
        {
            manualIdentList = new Dictionary<short, int>();
            // Walks every compound ID from 1 to the count and skips any compound that cannot
            // contribute; the method always returns S_OK.
            short compCount = this.GetCompoundCount();
            for (short compId = 1; compId <= compCount; compId++)
            {
                MassCompoundResults compResult;
                if (!this._compoundResultObj.GetQurListForComp(out compResult, compId) || compResult == null)
                {
                    continue;
                }

                // Only compounds whose IdError has bit 0x200 set are listed.
                if ((compResult.IdError & 0x200) == 0)
                {
                    continue;
                }

                List<MassPeakTable> peakList;
                var rtn = this.GetPeakDataFromCompTbl(out peakList, compId, 0);
                if (Tool.Failed(rtn) || peakList == null)
                {
                    rtn.LogError("GetPeakDataFromCompTbl failed.");
                    continue;
                }

                int offset = GetOffsetById(this.GetCompPeakOffsetDic(), compId, 0);
                // PeakTblNo becomes a 1-based position in this compound's peak list by subtracting
                // the compound's offset: PeakTblNo 105 with offset 100 gives peakNo 6, which is
                // read from peakList[5].
                int peakNo = compResult.PeakTblNo - offset + 1;
                // A result that points before the compound's first peak is logged as inconsistent
                // and skipped.
                if (peakNo - 1 < 0)
                {
                    rtn = IoModuleResult.E_DATAFILEINCONSISTENCY;
                    rtn.LogWarning("PeakTblNoID is less than 0.");
                    continue;
                }

                // Dictionary.Add throws on a duplicate key, but each compound ID is visited only
                // once.
                manualIdentList.Add(compId, peakList[peakNo - 1].Rt);
            }

            return IoModuleResult.S_OK;
        }
    }
}
