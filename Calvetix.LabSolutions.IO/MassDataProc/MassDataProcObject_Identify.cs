/*
 * Identifies the peak that belongs to each compound-table entry, records the outcome in the
 * compound results, and can undo one compound's identification. IdentifyAllIDs loads every
 * parameter table and then calls IdentifyID for each compound, with internal standards first.
 * IdentifyID reloads the same tables and runs IdentifyQPID, which runs IdentifyPeak, which picks
 * one peak inside the compound's retention window. It then stores column performance, ISTD data
 * and peak-table names. All steps share the loaded parameter objects, the compound result list and
 * the peak table, and every step after a failed result is skipped.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System.Linq;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	public partial class MassDataProcObject : LssStgObject
	{
		/// <summary>
		/// Execute IdentifyID against all target peaks with the information in a Compound Table.
		/// This function is performed internally.
		/// </summary>
		/// <param name="sampleInfo">Sample information.</param>
		/// <param name="massRawData">Measured data that is managed by the MassRawDataObject class.</param>
		/// <param name="bProfile">Specifies whether to use the measured profile data.(reserved argument)</param>
		/// <returns>Execution result.</returns>
		internal IoModuleResult IdentifyAllIDs(SampleInfoObject sampleInfo, MassRawDataObject massRawData, bool bProfile, UInt32[] cnvTbl)
		{
			// パラメータ異常
			if (sampleInfo == null || massRawData == null)
			{
				// A missing sample or raw data object is rejected before anything is audited or
				// loaded, so no audit entry is written for a call that fails this check.
				return IoModuleResult.E_INVALIDARG;
			}
			// Zero is passed as the compound ID for the whole-table run; IdentifyID skips its own
			// per-compound audit entry because it is called with callFromAll set.
			RegisterProcAuditAutoIdentification(0);
			// The loads form a chain: each runs only if every earlier one succeeded, so retRslt
			// holds the first failure and later tables stay unloaded.
			IoModuleResult retRslt = LoadPeakPickParam();
			if (Tool.Succeeded(retRslt))
			{
				retRslt = LoadQuantParam();
			}
			if (Tool.Succeeded(retRslt))
			{
				retRslt = LoadComptblParam();
			}
			if (Tool.Succeeded(retRslt))
			{
				retRslt = LoadIdentTbl();
			}
			if (Tool.Succeeded(retRslt))
			{
				retRslt = LoadSpcProcessParam();
			}
			if (Tool.Succeeded(retRslt))
			{
				retRslt = LoadPeakTbl();
			}
			if (Tool.Succeeded(retRslt))
			{
				retRslt = LoadQurTable();
			}
			if (Tool.Succeeded(retRslt))
			{
				// Compound IDs are 1-based. The count read here bounds both identification loops,
				// which index the list as cnt - 1.
				Int16 totalCompCount = ParamProc._compoundTableObj.GetCompTblCount();
				retRslt = CheckPeakDataError((ushort)ErrorType.Peak);
				if (Tool.Succeeded(retRslt))
				{
					// The offset dictionary and the defaulted compound list are built once and
					// passed to every IdentifyID call below, so each call skips rebuilding them.
					Dictionary<string, PeakOffset> peakCountArray = GetCompPeakOffsetDic();
					List<MassCompoundTable> compoundParamList;
					retRslt = ParamProc._compoundTableObj.GetCompTable(out compoundParamList);
					// If GetCompTable fails, retRslt already holds the failure, so neither loop
					// below runs its body.
					if (Tool.Succeeded(retRslt))
					{
						for (int compoundParamListIndex = 0; compoundParamListIndex < compoundParamList.Count; ++compoundParamListIndex)
						{
							SetDefaultToCompTable(compoundParamList[compoundParamListIndex]); //20160118 MLB search compound type setting
						}
					}

					// First pass: only Is and IsRef entries. The second pass takes every other
					// type, so each compound is identified once and internal standards come first.
					// Each loop stops at the first failed compound.
					for (Int32 cnt = 1; cnt <= totalCompCount && Tool.Succeeded(retRslt); ++cnt)
					{
						if (PeakTypes.Is == compoundParamList[cnt-1].Type || PeakTypes.IsRef == compoundParamList[cnt - 1].Type)
						{
							// Passes errflg Peak only, callFromAll true to suppress per-compound
							// audits, and isAutoMlbSearch true so that library search may run
							// after identification.
							retRslt = this.IdentifyID(sampleInfo, (short)cnt, massRawData, bProfile, cnvTbl, (uint)ErrorType.Peak, true, compoundParamList, peakCountArray, true);
						}
					}
					for (Int32 cnt = 1; cnt <= totalCompCount && Tool.Succeeded(retRslt); ++cnt)
					{
						if (PeakTypes.Is != compoundParamList[cnt-1].Type && PeakTypes.IsRef != compoundParamList[cnt-1].Type)
						{
							retRslt = this.IdentifyID(sampleInfo, (short)cnt, massRawData, bProfile, cnvTbl, (uint)ErrorType.Peak, true, compoundParamList, peakCountArray, true);
						}
					}
					// The manual identification list is emptied after both passes, whether or not
					// they succeeded.
					if (manualIdentList != null)
					{
						manualIdentList.Clear();
					}
					if (Tool.Succeeded(retRslt))
					{
						QuantitationParam qpParam;
						retRslt = GetQuantParamInternalRef(out qpParam);
						// Unidentified peaks are removed only when the quantitation parameter
						// selects RemoveUnident; any other mode leaves them in the peak table.
						if (qpParam.RemoveUnidPeaks == (int)QuantitationParam.RemoveUnidPeaksMode.RemoveUnident)
						{
							retRslt = RemoveUnidentifiedPeaks();
						}
					}
				}
				else if (totalCompCount == 0)
				{//由来が分からないが、初期値(値が入っていない)で処理を行おうとしているケースがある。
					//そのケースだとcount061.lcmsの状態。count061.lcmsはidentifyIDを行ったあとのデータでcompoundTableHは0件
					retRslt = IoModuleResult.S_OK;
				}
			}
			// When the peak-data check fails and the compound table is not empty, that failure is
			// returned unchanged.
			return retRslt;
		}

		/// <summary>
		/// Perform IdentifyID using based on compound table of specified ID.
		/// This function is not used inside the module.
		/// </summary>
		/// <param name="sampleInfo">Pointer to a SampleInfoObject object used to get sample information.</param>
		/// <param name="compId">Compound ID.</param>
		/// <param name="massRawData">Measured data that is managed by the MassRawDataObject class.</param>
		/// <param name="bProfile">Specifies whether to use the measured profile data.(reserved argument)</param>
		/// <returns>Indicates that processing ended successfully or abnormally.</returns>
		internal IoModuleResult IdentifyID(SampleInfoObject sampleInfo, Int16 compId, MassRawDataObject massRawData, bool bProfile, UInt32[] cnvTbl
            , UInt32 errflg = (uint)ErrorType.Retention | (uint)ErrorType.Peak, bool callFromAll = false, List<MassCompoundTable> outCompTblParam = null, Dictionary<string, PeakOffset> outPeakCountArray = null, bool isAutoMlbSearch = false)
		{
			IoModuleResult retRslt;
			Int16 nCompCount;

            // Passing null for both sampleInfo and massRawData switches this method into a delete
            // mode. That mode clears the compound's identification result instead of identifying
            // it, and it is audited as a deletion.
            if (sampleInfo == null && massRawData == null)
            {
				List<Int16> compIDs = new List<Int16>();
				compIDs.Add(compId);
				if (compIDs.Count > 0)
                {
					RegisterProcAuditDeleteCompoundResult(compIDs);
				}
			}
            else if (!callFromAll)
            {
				RegisterProcAuditAutoIdentification(compId);
			}
            retRslt = LoadPeakPickParam();
            if (Tool.Succeeded(retRslt))
            {
                retRslt = LoadQuantParam();
            }
            if (Tool.Succeeded(retRslt))
            {
                retRslt = LoadComptblParam();
            }
            if (Tool.Succeeded(retRslt))
            {
                retRslt = LoadIdentTbl();
            }
            if (Tool.Succeeded(retRslt))
            {
                retRslt = LoadSpcProcessParam();
            }
            if (Tool.Succeeded(retRslt))
            {
                retRslt = LoadPeakTbl();
            }
			if (Tool.Succeeded(retRslt))
			{
				retRslt = LoadQurTable();
			}

			if (Tool.Succeeded(retRslt))
			{
				// The column-performance load has no effect on retRslt; only the seven loads
				// before it decide whether the method continues.
				this.LoadColPerfomParam();
			}

			if (Tool.Failed(retRslt))
			{
				return retRslt;
			}

            // Delete mode. Only a compound marked IS_SUCCESSFUL is changed. Its result is cleared
            // but keeps its ID, peak-table number and indicative table numbers. It also gets
            // DISABLE_SEARCH_FOR_AUTO_IDENT, and its peak loses its name and gains AnnotateMS.
            if (sampleInfo == null && massRawData == null)
            {
                MassCompoundResults compResult = _compoundResultObj.GetQurListForCompRef(compId);
                if (compResult != null)
                {
                    MassPeakTable peakTable = new MassPeakTable();
                    retRslt = this._peakTableObject.GetPeakDataOfCompTblRef(out peakTable, compId);
                    if (Tool.Succeeded(retRslt))
                    {
                        if ((compResult.IdError & (int)IdentifyError.IS_SUCCESSFUL) != 0)
                        {
                            ushort peakTblNo = 0;
                            // Holds up to five indicative table numbers across Clear(), which
                            // resets them along with the rest of the result.
                            UInt16[] indTblNo = new UInt16[5];
                            peakTblNo = compResult.PeakTblNo;
                            for (int i = 0; i < compResult.IndTblNo.Length; i++)
                            {
                                indTblNo[i] = compResult.IndTblNo[i];
                            }
                            compResult.Clear();
                            compResult.IdNo = compId;
                            compResult.PeakTblNo = peakTblNo;
                            for (int i = 0; i < compResult.IndTblNo.Length; i++)
                            {
                                compResult.IndTblNo[i] = indTblNo[i];
                            }
                            compResult.IdError |= (int)IdentifyError.DISABLE_SEARCH_FOR_AUTO_IDENT;
                            RemoveIdentifiedNameToPeakTable(compId);
                            peakTable.PeakFlag |= (uint)PeakHeader.AnnotateMS;
                            retRslt = this._peakTableObject.SetPeakDataOfCompTbl(peakTable, compId);
                        }
                    }
                }
                else
                {
                    // A compound ID with no result entry is reported as an invalid argument. Any
                    // other delete-mode outcome returns S_OK.
                    return IoModuleResult.E_INVALIDARG;
                }
                return IoModuleResult.S_OK;
            }

			// errflg defaults to Retention and Peak together; IdentifyAllIDs narrows it to Peak.
			retRslt = CheckPeakDataError((ushort)errflg);
			if (Tool.Failed(retRslt))
			{
				return retRslt;
			}
			nCompCount = ParamProc._compoundTableObj.GetCompTblCount();
			// An ID outside 1..count skips identification and returns the success from the error
			// check.
			if (compId > 0 && compId <= nCompCount)
			{
				List<MassCompoundTable> compoundParamList = null;
				// Callers that already hold the defaulted compound list and offset dictionary pass
				// them in. Otherwise both are built here in the same way IdentifyAllIDs builds
				// them.
				if (outCompTblParam == null)
				{
                    retRslt = ParamProc._compoundTableObj.GetCompTable(out compoundParamList);
                    if (Tool.Succeeded(retRslt))
                    {
                        for (int comp = 0; comp < compoundParamList.Count; comp++)
                        {
                            SetDefaultToCompTable(compoundParamList[comp]); //20160118 MLB search compound type setting
                        }
                    }
				}
				else
				{
					compoundParamList = outCompTblParam;
				}
				Dictionary<string, PeakOffset> peakCountArray = null;
				if (outPeakCountArray == null)
				{
					peakCountArray = GetCompPeakOffsetDic();
				}
				else
				{
					peakCountArray = outPeakCountArray;
				}
				QuantitationParam quantParam = null;
				HakeiParam hakeiParam = null;
                if (Tool.Succeeded(retRslt))
                {
                    // The peak-pick parameters are fetched per compound ID. The quantitation and
                    // spectrum parameters are shared by all compounds.
                    retRslt = GetPeakPickParam(out hakeiParam, compId);
                    if (Tool.Succeeded(retRslt))
                    {
                        retRslt = GetQuantParamInternalRef(out quantParam);
                    }
                }
				MassSpcProcessParam spcParam = null;
				if (Tool.Succeeded(retRslt))
				{
					retRslt = GetSpcProcessParam(out spcParam);
				}
				if (Tool.Succeeded(retRslt))
				{
					// IdentifyQPID writes the chosen peak and error flags into this compound's
					// result entry; the steps after it read that entry.
					retRslt = IdentifyQPID(sampleInfo, quantParam, hakeiParam, compoundParamList, compId, massRawData, spcParam, peakCountArray, bProfile, cnvTbl);//Execute QPID
				}
				// quantParam is null if either of the steps above failed, so it is checked first.
				if (quantParam != null && quantParam.KeepManualIdentification == 1)
				{
					this.KeepManualIdentification(sampleInfo, massRawData, compId, peakCountArray);//Keep manual identification
				}

				// The high-resolution found mass is computed only for LCMSQTOF files, and only
				// when mass-error calculation is not switched off globally.
				if (Tool.Succeeded(retRslt) && _fileObj.GetMassType() == MassType.LCMSQTOF && !IoModuleObject.DisableMassErrorCalculation)
				{
					retRslt = GetFoundMassHigh(massRawData, spcParam, compId);
				}

                List<MassPeakTable> peakDataList = null;
				if (Tool.Succeeded(retRslt))
				{
					// Peak data for ion 0 is read, given column-performance values, and written
					// back. The write runs only if the calculation succeeded.
					retRslt = GetPeakDataFromCompTbl(out peakDataList, compId, 0);
				}
				ColPerfomParam colPerfomParam = null;
				if (Tool.Succeeded(retRslt))
				{
					retRslt = GetColPerfomParam(out colPerfomParam);
				}
				if (Tool.Succeeded(retRslt))
				{
					retRslt = CalcMS_ColumnPerformance(colPerfomParam, peakDataList, true);
				}

                if (Tool.Succeeded(retRslt))
                {
					retRslt = SetPeakDataFromCompTbl(peakDataList, compId, 0);
				}

				if (Tool.Succeeded(retRslt))
				{
					this._compoundResultObj.IsCompletedPeakIdentify = true;
				}
				if (Tool.Succeeded(retRslt))
				{
					// compId is 1-based, so the compound-table entry is at compId - 1.
					retRslt = CalcPeakDataForISTD(compoundParamList[compId - 1]);
				}

                // The library search runs only for calls made with isAutoMlbSearch, and only when
                // merged-spectrum search is on.
                if (Tool.Succeeded(retRslt) & isAutoMlbSearch && quantParam.IsSearchMergedSpectrum)
                {
                    //精密同定候補リストに3件ある場合でも、1件目しか自動検索しない
                    MlbSimilaritySearchByCompoundID(massRawData, compId, true);
                }

				if (Tool.Succeeded(retRslt) && Tool.Succeeded(retRslt))
				{
					retRslt = IntegrateQualifTableForDiscovery(massRawData, compId);
				}
				if (Tool.Succeeded(retRslt))
				{
					// All four parameter objects are marked modified so that the identification
					// changes are saved with them.
					ParamProc._compoundTableObj.SetModifiedFlag();
					ParamProc._identTableObj.SetModifiedFlag();
					ParamProc._peakPickParamObject.SetModifiedFlag();
					this._compoundResultObj.SetModifiedFlag();
					//ROIリスト、ピークプロファイル波形のID情報更新
					retRslt = CopyIdentifiedNameToPeakTable(0, 0, compId, 0,0);
					//保護波形リスト(MRMリスト)のID情報更新
					retRslt = CopyIdentifiedNameToPeakTable(uint.MaxValue, 0, compId, 0, 0);
					//リファレンスリスト、ギャップピークリストの同定結果更新
					retRslt = CopyIdentifiedNameToPeakTable(1, 0, compId, 0, 0);
				}
			}
			// Returns the result of the last step that ran.
			return retRslt;
		}

		/// <summary>
		/// 指定ﾋﾟｰｸ保持時間の同定結果を更新 ※Tool＆動作確認用
		/// This function is not used inside the module.
		/// このメソッドのシグネチャを後から改変してはならない
		/// </summary>
		/// <param name="compId">compound id</param>
		/// <param name="rt">Retention time</param>
		/// <param name="massRawData"></param>
		/// <returns>Execution result.</returns>
		internal IoModuleResult ManualIdentifyRT(Int16 compId, Int32 rt, MassRawDataObject massRawData)
		{
			return IoModuleResult.S_OK;
		}

		/// <summary>
		/// Identify ID that do not have peak data
		/// 該当トランザクションまで未使用。
		/// </summary>
		/// <param name="massRawData">Measured data that is managed by the MassRawDataObject class.</param>
		/// <returns>Execution result.</returns>
		internal IoModuleResult IdentifyIDForNonePeak(MassRawDataObject massRawData)
		{
			return IoModuleResult.S_OK;
		}

		/// <summary>
		/// 妨害ピーク判定
		/// 代謝物対応（厳密確認要）20150710SPEC
		/// </summary>
		/// <param name="sampleInfo"></param>
		/// <param name="quantParam"></param>
		/// <param name="hakeiParam"></param>
		/// <param name="compTblList"></param>
		/// <param name="compId"></param>
		private IoModuleResult IdentifyQPID(SampleInfoObject sampleInfo, QuantitationParam quantParam, HakeiParam hakeiParam, List<MassCompoundTable> compTblList, Int16 compId, MassRawDataObject massRawData, MassSpcProcessParam spcParam, Dictionary<string, PeakOffset> peakCountArray, bool bProfile, UInt32[] cnvTbl)
		{
			// A null quantitation parameter is an error. A null compound list is a success with
			// nothing done.
			if (quantParam == null)
			{
				return IoModuleResult.E_INVALIDARG;
			}
			if (compTblList == null)
			{
				return IoModuleResult.S_OK;
			}
			// The previous result for this compound is cleared and given its ID back before
			// re-identification. This keeps flags and peak numbers from an earlier run from
			// carrying over.
			MassCompoundResults curCompResult = _compoundResultObj.GetQurListForCompRef(compId);
			if (curCompResult != null)
			{
				curCompResult.Clear();
				curCompResult.IdNo = compId;
			}
			MassCompoundTable compTbl = null;
			IoModuleResult retRslt = SchCompTblForCompID(out compTbl, compTblList, compId);
			//２回目以降
			if (Tool.Succeeded(retRslt))
			{
				// The mode passed to IdentifyPeak is the default area mode, except for Ref and
				// IsRef compounds, which always use mode 1.
				int reso = quantParam.DefaultArMode;
				//IS-REF
				if (compTbl.Type == PeakTypes.Ref || compTbl.Type == PeakTypes.IsRef)
				{
					reso = 1;
				}
				retRslt = IdentifyPeak(sampleInfo, quantParam, hakeiParam, compTbl, compId, reso, cnvTbl, massRawData, spcParam, peakCountArray, bProfile);
			}
			if (Tool.Succeeded(retRslt))
			{
				// Retention-time correction runs across the whole compound list only after this
				// compound's peak is identified.
				retRslt = CorrectAllRT(sampleInfo, quantParam, compTblList, compId);
			}
			return retRslt;
		}
        /// <summary>
        /// Adds a retention-time pair to cnvTbl for an identified Ref or IsRef compound. cnvTbl[0]
        /// holds the pair count n. Each pair is stored at 2n-1 (the compound-table RT) and 2n (the
        /// found peak RT). For example, with a count of 0 the first pair is written to indexes 1
        /// and 2 and the count becomes 1; the next pair goes to 3 and 4.
        /// </summary>
        private IoModuleResult SetConvertTable_ReferencePeak(UInt32[] cnvTbl, MassCompoundTable compTbl)
        {
            IoModuleResult retRslt = IoModuleResult.S_OK;

            // Compound types other than Ref and IsRef leave the table unchanged and return S_OK.
            if (PeakTypes.Ref != compTbl.Type && PeakTypes.IsRef != compTbl.Type)
            {
                return retRslt;
            }
            MassCompoundResults compResult;
            retRslt = SchQurListForCompIDRef(out compResult, compTbl.IdNo);
            if (Tool.Succeeded(retRslt))
            {
                if ((compResult.IdError & (int)IdentifyError.IS_SUCCESSFUL) != 0)
                {
                    MassPeakTable schPeak;
                    retRslt = SchPeakDataForTargetRef(out schPeak, compTbl.IdNo);
                    if (Tool.Succeeded(retRslt))
                    {
                        // A zero from SearchTbl leads to a new pair being appended; any other
                        // value leaves the table as it is.
                        Int64 RT = SearchTbl((uint)compTbl.Rt, (uint)schPeak.Rt, cnvTbl);
                        if (RT == 0L)
                        {
                            cnvTbl[0]++;
                            cnvTbl[2 * (Int32)cnvTbl[0] - 1] = (uint)compTbl.Rt;
                            cnvTbl[2 * (Int32)cnvTbl[0]] = (uint)schPeak.Rt;
                        }
                    }
                }
            }
            return retRslt;
        }

		/// <summary>
		/// Discovery Ver.2 : ピーク判定処理（リファレンスピークを利用したピーク判定）
		/// </summary>
		/// <param name="sampleInfo"></param>
		/// <param name="quantParam"></param>
		/// <param name="hakeiParam"></param>
		/// <param name="compTbl"></param>
		/// <param name="compId"></param>
		/// <param name="identMode"></param>
		/// <param name="cnvTbl"></param>
        private IoModuleResult IdentifyPeak(SampleInfoObject sampleInfo, QuantitationParam quantParam, HakeiParam hakeiParam, MassCompoundTable compTbl, Int16 compId, Int32 identMode, UInt32[] cnvTbl, MassRawDataObject massRawData, MassSpcProcessParam spcParam, Dictionary<string, PeakOffset> peakCountArray, bool bProfile)
        {
            MassCompoundResults compResult;
            // A missing result entry is returned as E_FAIL. The other outcomes of this method
            // return S_OK, with the outcome recorded in compResult.IdError.
            IoModuleResult retRslt = SchQurListForCompIDRef(out compResult, compId);
            if (Tool.Failed(retRslt))
            {
                return IoModuleResult.E_FAIL;
            }

            compResult.PeakType = compTbl.Type;
            List<MassPeakTable> schPeakList;
            retRslt = SchPeakDataForCompIDRef(out schPeakList, compId, 0);
			// Only peaks with StartPTime <= Rt <= EndPTime, bounds included, are candidates. All
			// indexes used below refer to this filtered list, not to the full peak list.
			var schPeakListInRT = schPeakList.Where(i => compTbl.StartPTime <= i.Rt && i.Rt <= compTbl.EndPTime).ToList();
			// No candidate in the window replaces all error bits with RT alone. The call still
			// returns S_OK because the outcome is stored in the result, not in the return value.
			if (Tool.Failed(retRslt) || schPeakListInRT == null || schPeakListInRT.Count() == 0)
            {
                compResult.IdError = (int)IdentifyError.RT;
                return IoModuleResult.S_OK;
            }

            MassType massType = _fileObj == null ? MassType.None : _fileObj.GetMassType();

            //ターゲットグループの最大ハイトorエリアを取得
            int schPeakCount = schPeakListInRT.Count;
            // The maximum stays 0 unless the priority bit for this compound type is set in
            // IdentifyPriority. && binds tighter than ||, so each line is a separate type-and-bit
            // test. The surrogate line applies only to non-GCMS files.
            double maxArHt = 0;

            //20150825代謝物対応・LCMSQ用ターゲットグループの最大ハイトorエリア取得
            if (PeakTypes.Ref == compTbl.Type && (quantParam.IdentifyPriority & (int)QuantitationParam.IdentifyPriorityMode.Reference) != 0
                || PeakTypes.Is == compTbl.Type && (quantParam.IdentifyPriority & (int)QuantitationParam.IdentifyPriorityMode.IstdTarget) != 0
                || PeakTypes.Target == compTbl.Type && (quantParam.IdentifyPriority & (int)QuantitationParam.IdentifyPriorityMode.Target) != 0
                || PeakTypes.IsRef == compTbl.Type && (quantParam.IdentifyPriority & (int)QuantitationParam.IdentifyPriorityMode.IstdRef) != 0
                || _fileObj.GetMassType() != MassType.GCMS && PeakTypes.SurrogateSmc == compTbl.Type && (quantParam.IdentifyPriority & (int)QuantitationParam.IdentifyPriorityMode.Surrogate) != 0)
            {
                for (int i = 0; i < schPeakCount; i++)
                {
                    // CalcBy 1 takes the largest area and any other value the largest height. For
                    // example, candidate areas 100, 250 and 180 with CalcBy 1 give maxArHt = 250.
                    if (1 == compTbl.CalcBy)
                    {//Area
                        if (schPeakListInRT[i].Area > maxArHt)
                        {
                            maxArHt = schPeakListInRT[i].Area;
                        }
                    }
                    else
                    {//Height
                        if (schPeakListInRT[i].Height > maxArHt)
                        {
                            maxArHt = schPeakListInRT[i].Height;
                        }
                    }
                }
            }

			compResult.IdError &= ~(int)IdentifyError.Ignore;

			//reference Idx. ref peak seek
			Int16 refIonNo = 0;
			List<MassIdentTable> identTblRefList = null;
			// Reference ions are used only when UseRefions selects Use and the compound has at
			// least one reference ident entry. Otherwise the simpler branch below picks the peak
			// directly.
			if (Tool.Succeeded(retRslt) && quantParam.UseRefions == (int)QuantitationParam.UseRefionsMode.Use)
			{
				this.GetIdentPeakTableRef(out identTblRefList, compId);
			}

			MassPeakTable compResultPeakTable = null;
			if (identTblRefList != null && identTblRefList.Count > 0)
			{
				List<RefIdent> refIdentList = new List<RefIdent>();
				short calculatedSI = Tool.NotCalculatedSi;
				Int16 maxSI = Int16.MinValue;
				for (int targetPeakIndex = 0; targetPeakIndex < schPeakCount; ++targetPeakIndex)
				{
					double differenceMin = 0;

                    //JudjeTargetPeak内でqpParamを使用しているので、整合を取っておく
                    differenceMin = this.JudjeTargetPeak(compId, identMode, cnvTbl, schPeakListInRT[targetPeakIndex], quantParam, compTbl, maxArHt);
                    if (differenceMin < 0)
                    {
                        continue;
                    }
                    RefIdent refIdent = new RefIdent();
                    short successCount = 0;
                    if (quantParam.IrefpIdentifyMode == (int)QuantitationParam.IrefpIdentifyModeState.BySpectrum)
                    {
                        //判定ピークのスペクトルに対してターゲットリストの判定件数MASSよりもスペクトル強度の大きいピーク数を取得
                        List<MassSpectrumObject> spectrumList = new List<MassSpectrumObject>();

						MassSpectrumObject resultSpectrum;
						MassSpecListObject compResultSpecList;
						// The candidate's own spectrum is read first. Then one spectrum is read
						// per reference entry, from the entry's EventNo when it is set and differs
						// from the peak's event, or else from event 0.
						var spcResult = this.GetPeakDataSpec(out resultSpectrum, out compResultSpecList, massRawData, spcParam, schPeakListInRT[targetPeakIndex], bProfile, 0);
						if (resultSpectrum != null) {
							spectrumList.Add(resultSpectrum);
						}
						foreach (MassIdentTable identRef in identTblRefList)
						{
							MassSpectrumObject specAnother = new MassSpectrumObject();
							MassPeakTable peakAnother = schPeakListInRT[targetPeakIndex].Clone();

							if (identRef.EventNo > 0 && identRef.EventNo != peakAnother.EventNo)
							{
								// SWAT有りのEventがある場合、サーベイの検索なのでサーベイのスペクトルを読む
								MassSpecListObject specList;
								this.GetPeakDataSpec(out specAnother, out specList, massRawData, spcParam, peakAnother, bProfile, identRef.EventNo);
							}
							else
							{
								MassSpecListObject specList;
								this.GetPeakDataSpec(out specAnother, out specList, massRawData, spcParam, peakAnother, bProfile, 0);
							}
							if (specAnother != null)
							{
								spectrumList.Add(specAnother);
							}
						}
                        if (Tool.Succeeded(spcResult))
                        {
                            successCount = this.JudgeIndicativePeakbySpectrum(spectrumList, compTbl.StartMass, compTbl.EndMass, refIdent._compResult, compId, quantParam, identTblRefList, massRawData);
                        }
                        else
                        {
                            // When the candidate's own spectrum could not be read, the whole
                            // identification stops with that failure, after the reference spectra
                            // have already been read.
                            return spcResult;
                        }
                    }
                    else
                    {
                        //判定ピークの周辺ピークに対してターゲットリストの判定件数MASSよりもスペクトル強度の大きいピーク数を取得
                        successCount = this.JudjeIndicativePeakbyPeak(refIdent._compResult, compId, targetPeakIndex, hakeiParam, identTblRefList, schPeakListInRT, quantParam, compTbl, peakCountArray);
                    }
                    if (1 == quantParam.UseSindex)
                    {
                        calculatedSI = schPeakListInRT[targetPeakIndex].CalculatedSi;
                    }
                    else
                    {
                        calculatedSI = Tool.NotCalculatedSi;
                    }
                    // With SI in use, compResult.CalculatedSi follows the highest SI among the
                    // candidates seen. An uncalculated SI, or SI switched off, always overwrites
                    // it.
                    if (1 != quantParam.UseSindex || Tool.NotCalculatedSi == calculatedSI || maxSI < calculatedSI)
                    {//Discovery Ver.2.1[10]pos.87 7)
                        maxSI = calculatedSI;
                        compResult.CalculatedSi = calculatedSI;
                    }
                    refIdent._diff = differenceMin;
                    refIdent._successCount = successCount;
                    refIdent._targetPeakIndex = (Int16)targetPeakIndex;
                    refIdentList.Add(refIdent);
                }

                //妨害ピーク情報取得
                List<RefIdent> identRefList = new List<RefIdent>();
                // A candidate counts as confirmed only when every reference entry matched, that
                // is, when its success count equals the number of entries.
                Int16 refCount = (Int16)identTblRefList.Count;
                for (int refIdentCount = 0; refIdentCount < refIdentList.Count; refIdentCount++)
                {
                    RefIdent refDat = refIdentList[refIdentCount];
                    if (refDat._successCount == refCount)
                    {//Discovery Ver.2.1[10]pos.87 5)
                        identRefList.Add(refDat);
                    }
                }
                Int16 peakTableNo = -1;
                if (identRefList.Count > 0)
                {
                    List<MassPeakTable> peaks = new List<MassPeakTable>();
                    if (peaks != null)
                    {
                        for (int i = 0; i < identRefList.Count; i++)
                        {
                            RefIdent refIdent = identRefList[i];
                            peaks.Add(schPeakListInRT[refIdent._targetPeakIndex]);
                        }

                        // The target choice is made among the confirmed candidates only. The index
                        // returned points into identRefList and is mapped back to the window index
                        // through _targetPeakIndex.
                        Int16 refPeakTableNo = GetTargetPeakTableNo(compId, identMode, cnvTbl, peaks, quantParam, compTbl, maxArHt, ref refIonNo);
                        if (0 <= refPeakTableNo && refPeakTableNo < identRefList.Count)
                        {// Identified
                            RefIdent refIdent = identRefList[refPeakTableNo];
                            peakTableNo = refIdent._targetPeakIndex;
                            compResult.IdError |= (int)IdentifyError.IS_SUCCESSFUL;
                            //リファレンスに一致した判定波形の配列番号をターゲットの配列番号にコピー
                            for (int peakIndex = 0; peakIndex < refIdent._compResult.IndTblNo.Length; peakIndex++)
                            {
                                // The indicative table numbers and their ratios come from the
                                // chosen candidate's own result.
                                compResult.IndTblNo[peakIndex] = refIdent._compResult.IndTblNo[peakIndex];
                            }
                            for (int peakIndex = 0; peakIndex < refIdent._compResult.IndTblNoRatio.Length; peakIndex++)
                            {
                                compResult.IndTblNoRatio[peakIndex] = refIdent._compResult.IndTblNoRatio[peakIndex];
                            }
                        }
                    }
                }
                else
                {
                    // With no fully confirmed candidate, the one with the most matches wins, and
                    // ties go to the smaller difference. For example, (2, 0.5), (3, 0.8) and (3,
                    // 0.4) choose the third. A candidate with zero matches can still be chosen,
                    // since any difference beats double.MaxValue.
                    Int16 maxSuccessCount = 0;
                    double minDifference = double.MaxValue;
                    //妨害ピークがない場合、判定結果が異なる場合

                    //判定件数とSNで一番確率の高い場所を妨害ピークの場所とする
                    for (Int32 refIdentCount = 0; refIdentCount < refIdentList.Count; refIdentCount++)
                    {
                        RefIdent refDat = refIdentList[refIdentCount];
                        if (refDat._successCount > maxSuccessCount || (refDat._successCount == maxSuccessCount && refDat._diff < minDifference))
                        {//Discovery Ver.2.1[10]pos.88 5)
                            minDifference = refDat._diff;
                            maxSuccessCount = refDat._successCount;
                            peakTableNo = refDat._targetPeakIndex;
                            for (int indtblno = 0; indtblno < refDat._compResult.IndTblNo.Length; indtblno++)
                            {
                                compResult.IndTblNo[indtblno] = refDat._compResult.IndTblNo[indtblno];
                            }
                            for (int IndTblNoRatio = 0; IndTblNoRatio < refDat._compResult.IndTblNoRatio.Length; IndTblNoRatio++)
                            {
                                compResult.IndTblNoRatio[IndTblNoRatio] = refDat._compResult.IndTblNoRatio[IndTblNoRatio];
                            }
                            compResult.IdError &= ~(int)IdentifyError.Ignore;
                            // IS_SUCCESSFUL is not set directly in this case. The result gets only
                            // the flags the chosen candidate's own judgement set.
                            compResult.IdError |= refDat._compResult.IdError;
                        }
                    }
                }
                UInt16 successCount2 = 0;
                // The reference mode is taken from the first reference entry. It is replaced by
                // the default mode when it is Self, or for GCMS files when the default is
                // ChangeAfter.
                Int16 refeTpNo = identTblRefList[successCount2].ArMode;

                //リファレンスイオン番号の基準位置が判定結果与
                if (refeTpNo == (int)RefIonNoMode.Self || 
                    (quantParam.DefaultRefIonMode == (int)RefIonNoMode.ChangeAfter && massType == MassType.GCMS))
                {
                    refeTpNo = quantParam.DefaultRefIonMode;
                }

                //リファレンスイオン番号の基準位置が判定結果与
                if ((Int16)RefIonNoMode.ChangeAfter == refeTpNo)
                {
                    // In ChangeAfter mode, the peak chosen from the reference matches is
                    // discarded. The target is chosen again from all peaks in the window.
                    Int16 peakTableNo2 = GetTargetPeakTableNo(compId, identMode, cnvTbl, schPeakListInRT, quantParam, compTbl, maxArHt, ref refIonNo);
                    if (0 <= peakTableNo2)
                    {
                        Int32 offset = GetOffsetById(peakCountArray, compId, 0);
                        // The peak-table number is the compound's offset for ion 0 plus the window
                        // index. For example, an offset of 40 and an index of 2 store 42.
                        compResult.PeakTblNo = (UInt16)(offset + peakTableNo2);
                        compResultPeakTable = schPeakListInRT[peakTableNo2];
                        compResult.IdError |= (int)IdentifyError.IS_SUCCESSFUL;
                        compResult.CalculatedSi = compResultPeakTable.CalculatedSi;
                    }
                    else
                    {
                        compResult.IdError &= ~(int)IdentifyError.IS_SUCCESSFUL;
                    }
                }
                else
                {
                    // Without ChangeAfter, the reference-chosen peak is stored. Success depends
                    // only on flags set earlier in this branch.
                    if (schPeakCount > 0 && peakTableNo >= 0)//20150818条件追加
                    {
                        //リファレンスイオン番号の基準位置が判定結果でない場合
                        Int32 offset = GetOffsetById(peakCountArray, compId, 0);
                        compResult.PeakTblNo = (UInt16)(offset + peakTableNo);
                        compResultPeakTable = schPeakListInRT[peakTableNo];
                        compResult.CalculatedSi = compResultPeakTable.CalculatedSi;
                    }
                }
            }
            else
            {
                //リファレンスイオン番号の基準位置が判定結果与
                Int16 peakTableNo = GetTargetPeakTableNo(compId, identMode, cnvTbl, schPeakListInRT, quantParam, compTbl, maxArHt, ref refIonNo);
                if (0 <= peakTableNo)
                {
                    Int32 offset = GetOffsetById(peakCountArray, compId, 0);
                    compResult.PeakTblNo = (UInt16)(offset + peakTableNo);
                    compResultPeakTable = schPeakListInRT[peakTableNo];
                    compResult.IdError |= (int)IdentifyError.IS_SUCCESSFUL;
					compResult.CalculatedSi = compResultPeakTable.CalculatedSi;
					// A negative SI is not compared. A calculated SI below the compound's minimum
					// turns the success into an SI error.
					if (1 == quantParam.UseSindex && compResult.CalculatedSi >= 0 && !IsGreaterThanMinSI(compResult.CalculatedSi, compTbl.MinSi))
					{
						compResult.IdError &= ~(int)IdentifyError.IS_SUCCESSFUL;
						compResult.IdError |= (int)IdentifyError.SI;
					}
				}
				else
                {
                    compResult.IdError &= ~(int)IdentifyError.IS_SUCCESSFUL;
                }
            }

            if (refIonNo > 1)
            {//多重スイッチング起因
                compResult.IdError |= (int)IdentifyError.REF_ION;
            }
            else
            {
                // Clears only the REF_ION bit by ANDing with its 16-bit complement.
                compResult.IdError &= (short)Tool.BitReverse((UInt16)IdentifyError.REF_ION);
            }
            // Applies the minimum-SI rule to every branch above, including the reference branches,
            // which do not check it themselves.
            if ((compResult.IdError & (int)IdentifyError.IS_SUCCESSFUL) != 0 && quantParam.UseSindex == 1 && compResult.CalculatedSi >= 0 && !IsGreaterThanMinSI(compResult.CalculatedSi, compTbl.MinSi))
            {
                compResult.IdError &= ~(int)IdentifyError.IS_SUCCESSFUL;
                compResult.IdError |= (int)IdentifyError.SI;
            }
            if ((compResult.IdError & (int)IdentifyError.IS_SUCCESSFUL) == 0)
            {//SI以外の判定NG
				// A peak that failed identification still gets the compound ID when the Ignore
				// flag is set.
				if ((compResult.IdError & (int)IdentifyError.Ignore) != 0 && compResultPeakTable != null)
                {//未同定＋判定エラーに登録されているエラー箇所
                    compResultPeakTable.IdNo = compId;
				}
			}
            else
            {
                compResultPeakTable.IdNo = compId;
                compResult.Area = compResultPeakTable.Area;
                compResult.Height = compResultPeakTable.Height;
                compResult.Confidence = compResultPeakTable.Confidence;
                compResultPeakTable.Name = compTbl.Name;

                // Every window peak loses its compound ID and concentration before the chosen one
                // is tagged. This leaves exactly one peak in the window linked to the compound.
                for (UInt16 peakIndex = 0; peakIndex < schPeakCount; peakIndex++)
                {
                    schPeakListInRT[peakIndex].IdNo = 0;
                    schPeakListInRT[peakIndex].Conc = 0;
                }
                compResultPeakTable.IdNo = compId;
                compResultPeakTable.Conc = 0;
            }
            // Level is 1-based, so level 2 reads Conc[1]. A standard sample whose concentration at
            // that level is zero or negative is flagged CONC, whether or not identification
            // succeeded.
            if (SampleTypeKind.Standard == sampleInfo.SampleTypeID && compTbl.Conc[sampleInfo.Level - 1] <= 0)
            {
                compResult.IdError |= (int)IdentifyError.CONC;
            }

            return IoModuleResult.S_OK;
        }


		/// <summary>
		/// Uses the mass type of the file this object belongs to.
		/// </summary>
		private bool IsGreaterThanMinSI(Int16 target, Int16 minSI)
		{
			return IsGreaterThanMinSI(target, minSI, this._fileObj.GetMassType());
		}
		internal static bool IsGreaterThanMinSI(Int16 target, Int16 minSI, MassType massType)
		{
			// GCMS values are compared as stored. Other types are compared after both values pass
			// through ConvertSI_01UnitToDisplayUnit. In both cases a value equal to the minimum
			// passes.
			if (massType == MassType.GCMS) return minSI <= target;

			Int16 ColName = Tool.ConvertSI_01UnitToDisplayUnit(target);
			return Tool.ConvertSI_01UnitToDisplayUnit(minSI) <= ColName;
		}

		private IoModuleResult SchPeakDataForCompIDRef(out List<MassPeakTable> trgPeakDataList, Int16 compId, Int16 refIonNo)
        {
			// Reads the peaks linked to the compound for the given reference ion number;
			// IdentifyPeak passes 0.
			return GetPeakDataFromCompTblRef(out trgPeakDataList, compId, refIonNo);
		}
	}
}
