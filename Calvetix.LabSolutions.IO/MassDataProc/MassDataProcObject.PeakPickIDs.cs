/*
 * Runs peak detection and compound identification for the compound table of a mass data processing
 * object, and builds a conversion table of reference-compound retention times used for relative
 * retention time. PeakPickAllIDs reloads parameters, records manual identifications into
 * manualIdentList, clears earlier results and passes every compound to PeakPickIDs.
 * PeakPickIDForNonePeak passes only non-discovery compounds with no target peaks, or falls back to
 * PeakPickAllIDs when the peak table is empty. PeakPickIDs runs AI peak integration once for the
 * requested IDs and then calls PeakPickIDSub per compound, which integrates each chromatogram,
 * reconciles peak counts, computes noise and area percentages. The static CalcXxxRatioRange
 * helpers turn an identification table row into an ion ratio window.
 */
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using static Calvetix.LabSolutions.IO.Generic.FileObject;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using System;
using System.Collections.Generic;
using System.Linq;
using AIPeak = Calvetix.AIPeakIntegration.Peak;
using AIChromatoID = Calvetix.LabSolutions.IO.LSSDataProc.AIChromatoID;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Builds cnvTbl only when the default area response mode is relative retention time; every
        /// early return before the allocation leaves cnvTbl null. The sort at the end treats
        /// cnvTbl[0] as the number of filled pairs and each pair as a time at an odd index followed
        /// by a reference ID, so SetConvertTable_ReferencePeak is expected to keep that layout.
        /// errFlg is narrowed to ushort for CheckPeakDataError, so only its low 16 bits take
        /// effect.
        /// </summary>
        internal IoModuleResult MakeConvertTable_RelativeRT(SampleInfoObject sampleInfo, MassRawDataObject massRawData, out uint[] cnvTbl, bool bProfile, uint errFlg = 0x01)
		{
			// Assigned first because the out parameter must be set on every return path, including
			// the early S_OK returns.
			cnvTbl = null;

			// Each load runs only if all earlier ones succeeded; the first failure skips the rest
			// and is returned below.
			IoModuleResult json_rc = LoadPeakPickParam(false);
			if (Tool.Succeeded(json_rc))
			{
				json_rc = LoadQuantParam(false);
			}
			if (Tool.Succeeded(json_rc))
			{
				json_rc = LoadComptblParam(false, true, 0);
			}
			if (Tool.Succeeded(json_rc))
			{
				json_rc = LoadIdentTbl(false);
			}
			if (Tool.Succeeded(json_rc))
			{
				json_rc = LoadSpcProcessParam(false);
			}
			if (Tool.Succeeded(json_rc))
			{
				json_rc = LoadPeakTbl();
			}
			if (Tool.Succeeded(json_rc))
			{
				json_rc = LoadQurTable();
			}
			if (Tool.Failed(json_rc))
			{
				return json_rc;
			}

			//定量パラメータ取得
			QuantitationParam quantParam = null;
			// The quantitation parameters decide whether a table is needed at all and are passed
			// on to IdentifyQPID.
			json_rc = GetQuantParamInternalRef(out quantParam);
			if (Tool.Succeeded(json_rc))
			{
				//相対RT　以外はそのまま抜ける
				if (QuantitationParamObject.DefaultAreaResponse.RelRetTime != quantParam.DefaultArMode)
				{
					// Not relative retention time: success with no table, and no identification is
					// run.
					return IoModuleResult.S_OK;
				}
			}
			else
			{
				return json_rc;
			}

			// With neither a sample nor raw data there is nothing to identify against, so this is
			// also success with a null table.
			if (sampleInfo == null && massRawData == null)
			{
				return IoModuleResult.S_OK;
			}

			long errId = errFlg;
			if (Tool.Succeeded(json_rc))
			{
				//ピークデータ異常判定
				json_rc = CheckPeakDataError((ushort)errId);
				if (Tool.Failed(json_rc))
				{
					return json_rc;
				}
			}
			//代表成分の個数確認
			short numIds = ParamProc._compoundTableObj.GetCompTblCount();

			List<MassCompoundTable> compTblList = null;
			// Every compound row gets its defaults filled before any identification; if the fetch
			// fails the rows are left as they are.
			json_rc = ParamProc._compoundTableObj.GetCompTable(out compTblList, (short)1, -1);
			if (Tool.Succeeded(json_rc))
			{
				for (int idx = 0; idx < compTblList.Count; idx++)
				{
					SetDefaultToCompTable(compTblList[idx]);
				}
			}

			//テーブルPeak.Offset 取得
			Dictionary<string, PeakOffset> compOffsetDic = null;
            // One offset map is built here and shared by every IdentifyQPID and
            // KeepManualIdentification call in the loop below.
            compOffsetDic = GetCompPeakOffsetDic();

			//参照成分の個数確認
			int numRef = 0;
			// First pass only counts Ref and IsRef compounds so the table can be sized before any
			// is identified.
			for (int idx = 0; idx < compTblList.Count; idx++)
			{
				MassCompoundTable compTbl = compTblList[idx];
				//参照成分だけシフトさせる。
				if (PeakTypes.Ref == compTbl.Type || PeakTypes.IsRef == compTbl.Type)
				{
					numRef++;
				}
			}

			// One header slot plus a (time, reference ID) pair per reference compound; for example
			// three references give a 7-element array.
			cnvTbl = new uint[(numRef * 2) + 1];
			if (null == cnvTbl)
			{
				return IoModuleResult.E_OUTOFMEMORY;
			}
			for (int idx = 0; idx < cnvTbl.Count(); idx++)
			{
				cnvTbl[idx] = 0;
			}

			// Stops at the first failing reference compound; later ones are not identified and the
			// failure is returned.
			for (int idx = 0; idx < compTblList.Count && Tool.Succeeded(json_rc); idx++)
			{
				MassCompoundTable compTbl = compTblList[idx];
				//参照成分だけシフトさせる。
				if (PeakTypes.Ref == compTbl.Type || PeakTypes.IsRef == compTbl.Type)
				{
					short idNo = compTbl.IdNo;
					HakeiParam hakeiParam = null;
					if (Tool.Succeeded(json_rc))
					{
						// Peak-pick settings are fetched per compound number, so each reference
						// may use its own waveform parameters.
						json_rc = GetPeakPickParam(out hakeiParam, idNo);
					}

					MassSpcProcessParam spcParam = null;
					if (Tool.Succeeded(json_rc))
					{
						json_rc = GetSpcProcessParam(out spcParam);
					}

					if (Tool.Succeeded(json_rc))
					{
						// The same cnvTbl is handed to IdentifyQPID, so identification of a later
						// reference can see what earlier ones wrote.
						json_rc = IdentifyQPID(sampleInfo, quantParam, hakeiParam, compTblList, idNo, massRawData, spcParam, compOffsetDic, bProfile, cnvTbl);
					}

					//マニュアル指定してある以外はクリアする
					if (Tool.Succeeded(json_rc))
					{
						// Manual identifications are restored only when the quantitation
						// parameters say to keep them, and before this compound is written into
						// the table.
						if ((int)QuantitationParamObject.KeepManualIdentificationParam.KEEPED == quantParam.KeepManualIdentification)
						{
                            KeepManualIdentification(sampleInfo, massRawData, idNo, compOffsetDic);
						}
						// Records this reference compound into cnvTbl after its identification has
						// finished.
						json_rc = SetConvertTable_ReferencePeak(cnvTbl, compTbl);
					}
				}
			}

			// 小さい保持時間順に並べ直し
			if (Tool.Succeeded(json_rc))
			{
				// Selection sort over the pairs by ascending time: e.g. {2, 500, 7, 300, 4} has
				// end 5; at start 1 the pair at 3 has the smaller time, giving {2, 300, 4, 500,
				// 7}.
				uint tmp;
				short target;
				uint tmpTime;
				uint tmpRefId;
				// end is the index just past the last filled pair, taken from the count in slot 0
				// rather than from the array length.
				short end = (short)(cnvTbl[0] * 2 + 1);
				for (short start = 1; start < end; start += 2)
				{
					tmp = cnvTbl[start];
					target = start;
					for (short idx = (short)(start + 2); idx < end; idx += 2)
					{
						if (cnvTbl[idx] < tmp)
						{
							tmp = cnvTbl[idx];
							target = idx;
						}
					}
					tmpTime = cnvTbl[start];
					cnvTbl[start] = cnvTbl[target];
					cnvTbl[target] = tmpTime;

					// The reference ID moves with its time so each pair stays intact after the
					// swap.
					tmpRefId = cnvTbl[start + 1];
					cnvTbl[start + 1] = cnvTbl[target + 1];
					cnvTbl[target + 1] = tmpRefId;
				}
			}

			return json_rc;
		}

		/// <summary>
		/// 絶対レスポンス、相対レスポンス、不特定のイオン比からイオン比の範囲を算出する。
		/// </summary>
		/// <param name="arMode">絶対レスポンスか相対レスポンス / 絶対レスポンスと相対レスポンスのうちどちらか大きい方(不特定)化 / 設定なし</param>
		/// <param name="massIdentTable">同定条件テーブル</param>
		/// <param name="quantParam">定量パラメータ</param>
		/// <param name="rangeMin">イオン比の範囲の最小値</param>
		/// <param name="rangeMax">イオン比の範囲の最大値</param>
		static internal void CalcReferenceIonRatioRange(short arMode,
                                                MassIdentTable massIdentTable,
                                                QuantitationParam quantParam,
                                                ref double rangeMin,
                                                ref double rangeMax)
        {
            // Unspecified yields a 0..0 range and any unknown mode yields -1..-1, so callers can
            // tell these apart from a computed window.
            switch (arMode)
            {
                case (short)Calvetix.LabSolutions.IO.Generic.QtAbsoluteResponseModeSet.AbsoluteResponse:
                    CalcAbsoluteRatioRange(massIdentTable, quantParam, ref rangeMin, ref rangeMax);
                    break;
                case (short)Calvetix.LabSolutions.IO.Generic.QtAbsoluteResponseModeSet.RelativeResponse:
                    CalcRelativeRatioRange(massIdentTable, quantParam, ref rangeMin, ref rangeMax);
                    break;
                case (short)Calvetix.LabSolutions.IO.Generic.QtAbsoluteResponseModeSet.AbsoluteOrRelativeResponse:
                    {
                        CalcAbsoluteOrRelativeRatioRange(massIdentTable, quantParam, ref rangeMin, ref rangeMax);
                    }
                    break;
                case (short)Calvetix.LabSolutions.IO.Generic.QtAbsoluteResponseModeSet.Unspecified:
                    rangeMin = 0;
                    rangeMax = 0;
                    break;
                default:
                    rangeMin = -1;
                    rangeMax = -1;
                    break;
            }
		}

		/// <summary>
		/// 絶対レスポンスの場合のイオン比の範囲を算出する。
		/// </summary>
		/// <param name="massIdentTable">同定条件テーブル</param>
		/// <param name="quantParam">定量パラメータ</param>
		/// <param name="rangeMin">イオン比の範囲の最小値</param>
		/// <param name="rangeMax">イオン比の範囲の最大値</param>
		static internal void CalcAbsoluteRatioRange(MassIdentTable massIdentTable,
                                                    QuantitationParam quantParam,
                                                    ref double rangeMin,
                                                    ref double rangeMax)
        {
            // RInt and the tolerances are held in thousandths, which is why the default from the
            // quantitation parameters is multiplied by 1000 and the results are divided by 1000.
            int absoluteRi = (int)massIdentTable.AbsRi;
            int ion_ratio = (int)massIdentTable.RInt;

            // 未登録の場合は定量パラメータから取得する
            if (0 == absoluteRi)
            {
                // A zero tolerance means none was registered for this row, so the quantitation
                // default applies.
                absoluteRi = quantParam.DefaultIonRatio * 1000;
            }

            // Absolute window is ion ratio plus or minus the tolerance: RInt 50000 with default 10
            // gives absoluteRi 10000 and a range of 40 to 60. The minimum goes negative when the
            // tolerance exceeds the ratio.
            rangeMin = (ion_ratio - absoluteRi) / 1000.0;
            rangeMax = (ion_ratio + absoluteRi) / 1000.0;
        }

		/// <summary>
		/// 相対レスポンスの場合のイオン比の範囲を算出する。
		/// </summary>
		/// <param name="massIdentTable">同定条件テーブル</param>
		/// <param name="quantParam">定量パラメータ</param>
		/// <param name="rangeMin">イオン比の範囲の最小値</param>
		/// <param name="rangeMax">イオン比の範囲の最大値</param>
		static internal void CalcRelativeRatioRange(MassIdentTable massIdentTable,
                                                    QuantitationParam quantParam,
                                                    ref double rangeMin,
                                                    ref double rangeMax)
        {
            // Relative tolerance is a percentage of the ion ratio, stored in thousandths of a
            // percent.
            int relativeRi = (int)massIdentTable.RelRi;
            int ion_ratio = (int)massIdentTable.RInt;

            // Zero means no value was registered, so the quantitation default percentage is used
            // instead.
            if (0 == relativeRi)
            {   // 登録情報が0の場合は定量パラメータから値を取得する
                relativeRi = quantParam.DefaultRelIonRatio * 1000;
            }

            // Example: RInt 50000 and RelRi 20000 (20%) give 50000 * 20 / 100 = 10000, so the
            // range is 40 to 60.
            rangeMin = (ion_ratio - (ion_ratio * (relativeRi / 1000.0) / 100.0)) / 1000.0;
            rangeMax = (ion_ratio + (ion_ratio * (relativeRi / 1000.0) / 100.0)) / 1000.0;
        }

		/// <summary>
		/// 相対レスポンスと絶対レスポンスのどちらかの大きい方を使ったときのイオン比の範囲を算出する。
		/// </summary>
		/// <param name="massIdentTable">同定条件テーブル</param>
		/// <param name="quantParam">定量パラメータ</param>
		/// <param name="rangeMin">イオン比の範囲の最小値</param>
		/// <param name="rangeMax">イオン比の範囲の最大値</param>
		static internal void CalcAbsoluteOrRelativeRatioRange(MassIdentTable massIdentTable,
															 QuantitationParam quantParam,
															 ref double rangeMin,
															 ref double rangeMax)
        {
            // Computes both the absolute and relative windows the same way as the two helpers
            // above, then keeps one whole pair; the two bounds are never mixed.
            double absoluteRangeMin = 0;
            double absoluteRangeMax = 0;

            int absoluteRi = (int)massIdentTable.AbsRi;
            int relativeRi = (int)massIdentTable.RelRi;
            int ion_ratio = (int)massIdentTable.RInt;

            // 未登録の場合は定量パラメータから取得する
            if (0 == absoluteRi)
            {
                absoluteRi = quantParam.DefaultIonRatio * 1000;
            }

            absoluteRangeMin = (ion_ratio - absoluteRi) / 1000.0;
            absoluteRangeMax = (ion_ratio + absoluteRi) / 1000.0;

            double relativeRangeMin = 0;
            double relativeRangeMax = 0;

            // 未登録の場合は定量パラメータから取得する
            relativeRi = (int)massIdentTable.RelRi;
            if (0 == relativeRi)
            {
                relativeRi = quantParam.DefaultRelIonRatio * 1000;
            }

            relativeRangeMin = (ion_ratio - (ion_ratio * (relativeRi / 1000.0) / 100.0)) / 1000.0;
            relativeRangeMax = (ion_ratio + (ion_ratio * (relativeRi / 1000.0) / 100.0)) / 1000.0;

            // イオン比を大きく取れるほうを使用する
            if (relativeRangeMax < absoluteRangeMax)
            {
                rangeMin = absoluteRangeMin;
                rangeMax = absoluteRangeMax;
            }
            else
            {
                rangeMin = relativeRangeMin;
                rangeMax = relativeRangeMax;
            }
        }

        /// <summary>
        /// compIds are 1-based compound numbers into compTblList. A null list is loaded here; an
        /// out-of-range ID stops the whole run with E_INVALIDARG, leaving compounds already
        /// processed as they are. A per-compound E_INVALIDARG from PeakPickIDSub is tolerated and
        /// the loop moves on, while any other failure stops it.
        /// </summary>
        internal IoModuleResult PeakPickIDs(MassRawDataObject massRawData, IEnumerable<short> compIds, List<MassCompoundTable> compTblList, bool audit, bool checkPeakDataError = true)
        {
            IoModuleResult json_rc = IoModuleResult.S_OK;

            // (ピーク検知条件の) 代表成分 Table の取得。
            if (null == compTblList)
            {
                json_rc = GetCompoundTable(out compTblList, 1, -1, true);
            }

			// The chromatogram manager, file object and mass parameters are all required by
			// PeakPickIDSub, so their absence fails before any compound is touched.
			if (null == _massChromMng) return IoModuleResult.E_FAIL;

			if (null == _fileObj) return IoModuleResult.E_FAIL;
            MassParametersObject massParametersObject = (MassParametersObject)
                _fileObj.GetLssStgObject(typeof(MassParametersObject).FullName);
            if (null == massParametersObject) return IoModuleResult.E_FAIL;

            AIPeakDictionary aiPeakDict;
            // AI peak integration runs once for all requested IDs; its results are looked up per
            // compound and chromatogram inside PeakPickIDSub.
            json_rc = ProcessAIPeakIntegration(compIds, out aiPeakDict);
            if (Tool.Failed(json_rc)) return json_rc;

            foreach (var compId in compIds)
            {
                // Valid IDs run from 1 to the number of compound rows, matching the compId - 1
                // indexing in PeakPickIDSub.
                if ((0 >= compId) || (compTblList.Count < compId))
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // Audit entries are written per compound only when requested; PeakPickAllIDs
                // records one run-wide entry instead and passes false.
                if (audit)
                {
                    // 監査証跡: ピークゆれ補正, 再積分, ピーク追加：一定の条件で成分を積分
                    RegisterProcAuditIntegrateId(compId);
                }

                // Peak data error checking is left to the caller's flag, since PeakPickAllIDs has
                // already cleared results before calling here.
                json_rc = PeakPickIDSub(compTblList, massRawData, massParametersObject, _massChromMng, compId, aiPeakDict, checkPeakDataError);
                if (Tool.Failed(json_rc) && json_rc != IoModuleResult.E_INVALIDARG) return json_rc;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 全成分のピーク検出および成分同定結果の取得
        /// マニュアル指定されたピークについてもピーク位置変更はする
        /// </summary>
        /// <param name="massRawData">アナリシスファイルのデータオブジェクト</param>
        internal IoModuleResult PeakPickAllIDs(MassRawDataObject massRawData)
        {
            // Steps run in a fixed order: audit entry, parameter loads, capture of manual
            // identifications, clearing of earlier results, then picking of every compound.
            // IsPeakPicking on the peak table object stays true after success and is reset only on
            // failure.
            IoModuleResult json_rc = IoModuleResult.S_OK;

            // 監査証跡: 自動積分(分析画面)
            RegisterProcAuditAutoIntegrateAllId();

            //照合
            json_rc = LoadPeakPickParam(false);
            // Each load runs only after the previous one succeeded; a failure skips the
            // manual-identification and clearing steps entirely.
            if (Tool.Succeeded(json_rc))
            {
                json_rc = LoadQuantParam(false);
            }
            if (Tool.Succeeded(json_rc))
            {
                json_rc = LoadComptblParam(false, true, 0);
            }
            if (Tool.Succeeded(json_rc))
            {
                json_rc = LoadPeakTbl();
            }
            if (Tool.Succeeded(json_rc))
            {
                json_rc = LoadQurTable();
            }
            if (Tool.Succeeded(json_rc))
            {
                json_rc = LoadSpcProcessParam(false);
            }
            if (Tool.Succeeded(json_rc))
            {
                json_rc = LoadColPerfomParam(false);
            }
            if (Tool.Succeeded(json_rc))
            {
                //保持時間列固定のチェック
                QuantitationParam quantParam;
                json_rc = GetQuantitativeParameters(out quantParam);

                // Manual identifications are captured before ClearPeakPickResults and
                // ClearIdentResults run, so the stored peak positions are read first.
                if (Tool.Succeeded(json_rc) && quantParam.KeepManualIdentification == (int)QuantitationParamObject.KeepManualIdentificationParam.KEEPED)
                {
                    MassCompoundResults compResults = null;

                    int cnt = GetCompoundMax();
                    // The list is replaced on each full run, so entries from a previous run do not
                    // carry over.
                    manualIdentList = new Dictionary<int, ManualIdent>();
                    for (int idx = 0; idx < cnt; idx++)
                    {
                        // Compounds are numbered from 1, hence idx + 1; a false return skips the
                        // compound without failing.
                        bool rc = _compoundResultObj.GetQurListForComp(out compResults, (short)(idx + 1));
                        if (rc)
                        {
                            ManualIdent mgr = new ManualIdent();
                            if (null != compResults)
                            {
                                if (rc)
                                {
                                    // Only compounds whose IdError has bit 512 set are recorded as
                                    // manual identifications.
                                    if (0 != (512 & compResults.IdError))
                                    {
                                        List<MassPeakTable> peakDataList;
                                        json_rc = GetPeakDataFromCompTbl(out peakDataList, (short)(idx + 1), (short)0);
                                        if (Tool.Failed(json_rc))
                                        {
                                            // A failure ends the scan early; the check below then
                                            // skips clearing, and the failure is returned.
                                            break;
                                        }

                                        int offset = GetOffsetById(GetCompPeakOffsetDic(), (short)(idx + 1), (short)0);
                                        // PeakTblNo is a table-wide peak number; subtracting this
                                        // compound's offset gives its 1-based position in the
                                        // compound's own peak list. An index outside the list means
                                        // the stored results do not match the peak table.
                                        int pos = compResults.PeakTblNo - offset + 1;
                                        // Example: PeakTblNo 12 with offset 10 gives pos 3, the
                                        // third peak of the compound's list, valid only if the
                                        // list has at least three entries.
                                        if ((pos - 1) < 0 || peakDataList.Count < pos)
                                        {
                                            json_rc = IoModuleResult.E_DATAFILEINCONSISTENCY;
                                            break;
                                        }

                                        mgr.IdNo = (short)(idx + 1);
                                        mgr.IdError = compResults.IdError;
                                        mgr.Rt = peakDataList[pos - 1].Rt;

                                        manualIdentList.Add(idx + 1, mgr);
                                    }
                                }
                            }
                        }
                    }
                }
                // Results are cleared only after the manual list was built without error.
                if (Tool.Succeeded(json_rc))
                {
                    json_rc = ClearPeakPickResults(null);
                }
                if (Tool.Succeeded(json_rc))
                {
                    json_rc = ClearIdentResults(null);
                }
            }
            // Checked after clearing, so a null massRawData still leaves earlier results cleared
            // before the call reports E_INVALIDARG.
            if (null == massRawData)
            {
                json_rc = IoModuleResult.E_INVALIDARG;
            }

            //代表成分一覧取得の読み込みガードチェックをするので、ここでロードしておく
            List<MassCompoundTable> compTblList = null;
            if (Tool.Succeeded(json_rc))
            {
                // Loading here also satisfies the load guard that the compound list fetch checks.
                json_rc = GetCompoundTable(out compTblList, (short)1, -1, true);
            }

            // Set before picking; on success it is left true for the caller.
            _peakTableObject.IsPeakPicking = true;

            //代表成分の個数確認
            short numIds = ParamProc._compoundTableObj.GetCompTblCount();
            if (Tool.Succeeded(json_rc))
            {
                //全成分の保持時間調整
                IEnumerable<short> ids = Enumerable.Range(1, numIds).Select(x => (short)x);
                // Every compound 1..numIds is passed, with per-compound audit and peak data error
                // checks turned off.
                json_rc = PeakPickIDs(massRawData, ids, compTblList, false, false);
            }

            // Any failure, including one from the steps before picking, resets the flag.
            if (Tool.Failed(json_rc))
            {
                _peakTableObject.IsPeakPicking = false;
            }

            return json_rc;
        }

		/// <summary>
		/// ピーク検出結果が0個以上の成分に対してピーク検出および成分同定結果の取得を行う
		/// (ピークが見つからなかった成分にピークを割り当てる)
		/// </summary>
		/// <param name="massRawData">ひとつのデータパス</param>
		/// <returns>成功後にTrue、失敗後にFalse</returns>
		internal IoModuleResult PeakPickIDForNonePeak(MassRawDataObject massRawData)
        {
            // Picks only compounds that have no target peak yet; when the peak table has no peaks
            // at all it runs the full PeakPickAllIDs instead.
            IoModuleResult result = IoModuleResult.S_OK;

            if (null == massRawData)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            #region required
            result = LoadPeakTbl();
            if (Tool.Failed(result))
            {
                return result;
            }
            // The compound table must already be loaded, since its count and rows are read below
            // without reloading it.
            if (null == ParamProc._compoundTableObj || !ParamProc._compoundTableObj.IsLoading)
            {
                return IoModuleResult.E_FAIL;
            }

            // Zero peaks in the whole table means no compound has a peak, so the full run is used.
            int peakCount = _peakTableObject.GetAllPeakCount();

            //ピーク総数0個のとき
            if (0 == peakCount)
            {
                //全成分に対して、ピークの割り当て処理を実行する。
                result = PeakPickAllIDs(massRawData);

                Tool.Failed(result);
                return result;
            }
            #endregion required

            List<MassCompoundTable> compTblList;
            // The rows are loaded once here and shared by every compound picked below.
            result = GetCompoundTable(out compTblList, 1, -1, true);
            if (Tool.Failed(result))
            {
                return result;
            }

            //代表成分の個数確認
            short numIds = ParamProc._compoundTableObj.GetCompTblCount();

            // Load系関数で問題なければ処理を続ける

            // 目標成分についてのピーク割り当て処理
            if (Tool.Failed(result))
            {
                return result;
            }

            // (成分Id, ターゲット成分) のリストを作成する。
            IEnumerable<short> ids = Enumerable.Range(1, numIds).Select(x => (short)x)
            .Where(compId =>
            {
                // The filter runs lazily, each time the sequence is enumerated, including inside
                // PeakPickIDs; it also writes into result, which the PeakPickIDs call then
                // overwrites.
                MassCompoundTable compTbl = null;
                result = ParamProc._compoundTableObj.GetCompTblOne(out compTbl, compId);
                if (Tool.Failed(result))
                {
                    return false;
                }

                //発見型代表成分のとき
                if (PeakTypes.Discovery == compTbl.Type)
                {
                    return false;
                }

                //ターゲットピークが割り当てられているか
                ushort targetPeaks;
                result = GetTargetPeaks(out targetPeaks, compId);
                if (Tool.Failed(result))
                {
                    return false;
                }
                // Any assigned target peak excludes the compound; lookup failures exclude it too,
                // instead of failing the run.
                if (0 != targetPeaks)
                {
                    return false;
                }
                return true;
            });

            // audit is true here, so each selected compound gets its own audit entry.
            result = PeakPickIDs(massRawData, ids, compTblList, true);

            Tool.Failed(result);
            return result;
        }

        /// <summary>
        /// Processes one compound: loads parameters, counts its current target and reference-ion
        /// peaks, clears its quantitation results, integrates its target chromatogram and,
        /// depending on the identify mode, its reference-ion chromatograms, then reconciles counts,
        /// stores chromatograms with noise and computes area percentages. Discovery compounds stop
        /// right after their results are cleared.
        /// </summary>
        private IoModuleResult PeakPickIDSub(List<MassCompoundTable> compTblList, MassRawDataObject massRawData,
            MassParametersObject massParametersObject, MassChromatogramMng massChromatogramMng, short compId, AIPeakDictionary aiPeakDict, bool checkPeakDataError, bool bProfile = true)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Same 1-based range check as PeakPickIDs, because the row is read as
            // compTblList[compId - 1].
            if ((0 >= compId) || (compTblList.Count < compId))
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // ピーク位置決定用パラメータ（共通・個別）のロード
            result = LoadPeakPickParam(false);
            if (Tool.Failed(result))
            {
                return result;
            }
            // 照合条件のロード
            result = LoadIdentTbl(false);
            if (Tool.Failed(result))
            {
                return result;
            }
            // ピークテーブルのロード
            result = LoadPeakTbl();
            if (Tool.Failed(result))
            {
                return result;
            }
            // 定量結果のロード
            result = LoadQurTable();
            if (Tool.Failed(result))
            {
                return result;
            }
            // カラム性能試験結果のロード
            result = LoadColPerfomParam(false);
            if (Tool.Failed(result))
            {
                return result;
            }

            //ピークデータ異常判定
            if (checkPeakDataError)
            {
                // The error flag passed is fixed at 1 here, unlike MakeConvertTable_RelativeRT,
                // which takes it from its caller.
                result = CheckPeakDataError(1);
                if (Tool.Failed(result))
                {
                    return result;
                }
            }
            // 処理パラメータのロード
            result = LoadSpcProcessParam(false);
            if (Tool.Failed(result))
            {
                return result;
            }
            uint numOfScans = 0;
            uint numOfTargs = 0;
            // Reference ions are numbered 1 to 5; both count arrays hold one slot per ion at index
            // id - 1.
            const int numRefIon = 5;
            uint[] numOfRefs = new uint[numRefIon];
            uint[] numOfTargRef = new uint[numRefIon];
            MassSpcProcessParam spcParam = new MassSpcProcessParam();
            ushort numTargs = 0;

            // ◇残ピーク数の取得
            result = GetTargetPeaks(out numTargs, compId);
            if (Tool.Failed(result))
            {
                return result;
            }
            numOfTargs = numTargs;

            for (short id = 1; id <= numRefIon; ++id)
            {
                numTargs = 0;
                result = GetRefIonPeaks(out numTargs, compId, id);
                if (Tool.Failed(result))
                {
                    return result;
                }
                numOfTargRef[id - 1] = numTargs;
            }

            // ◇定量パラメータのロード
            QuantitationParam quantParam;
            result = GetQuantitativeParameters(out quantParam);
            if (Tool.Failed(result))
            {
                return result;
            }
            // マニュアル指定ならば
            if (quantParam.KeepManualIdentification == (int)QuantitationParamObject.KeepManualIdentificationParam.KEEPED)
            {
                // The manual identification list keeps what PeakPickAllIDs or an earlier compound
                // recorded; this compound's is added when not already there.
                if (manualIdentList == null || !manualIdentList.ContainsKey(compId))
                {
                    MassCompoundResults results;
                    _compoundResultObj.GetQurListForComp(out results, compId);
                    manualIdentList = manualIdentList ?? new Dictionary<int, ManualIdent>();
                    ManualIdent mgr = new ManualIdent();
                    // As in PeakPickAllIDs, only bit 512 of IdError marks a manual identification
                    // to keep.
                    if (0 != (512 & results.IdError))
                    {
                        List<MassPeakTable> peakDataList;
                        result = GetPeakDataFromCompTbl(out peakDataList, compId, (short)0);
                        if (Tool.Failed(result))
                        {
                            return result;
                        }

                        int offset = GetOffsetById(GetCompPeakOffsetDic(), compId, (short)0);
                        int pos = results.PeakTblNo - offset + 1;
                        if ((pos - 1) < 0 || peakDataList.Count < pos)
                        {
                            // A stored position outside the compound's peak list is returned as
                            // E_DATAFILEINCONSISTENCY by the check below.
                            result = IoModuleResult.E_DATAFILEINCONSISTENCY;
                        }

                        if (Tool.Succeeded(result))
                        {
                            mgr.IdNo = compId;
                            mgr.IdError = results.IdError;
                            mgr.Rt = peakDataList[pos - 1].Rt;

                            manualIdentList.Add(compId, mgr);
                        }
                    }
                }
            }

            if (Tool.Failed(result))
            {
                return result;
            }

            // ◇クォンティティブピーク積分値の削除

            List<short> idNoList = new List<short>
            {
                compId
            };

            // Only this compound's quantitation integration results are cleared, so other
            // compounds keep theirs.
            result = ClearQuantPeakPickResultsInternal(idNoList);
            if (Tool.Failed(result))
            {
                return result;
            }

            // ◇～GetSpcProcessParam呼び出し
            result = GetSpcProcessParam(out spcParam);
            if (Tool.Failed(result))
            {
                return result;
            }
            // ◇発見型代表成分でなければ
            var compTbl = compTblList[compId - 1];
            // Discovery compounds skip integration, identification and noise calculation and
            // return success.
            if (PeakTypes.Discovery != compTbl.Type)
            {
                // ◇同定設定のロード
                HakeiParam hakeiParam;
                result = GetPeakPickParam(out hakeiParam, compId);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // タイムプログラムの取得
                List<TimeProg> refTimeProg;
                // Time program of the target chromatogram with the Auto algorithm, used as
                // fallback when a chromatogram has none of its own.
                result = GetTimeProgram(out refTimeProg, compId, 0, PeakPickAlgorithms.Auto);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // タイムプログラム（疑似ピーク値取得用）の取得
                List<TimeProg> refDataTimeProg;
                // Data time program of the target chromatogram, used as fallback in the same way
                // for the data list.
                result = GetTimeProgramForData(out refDataTimeProg, compId, 0, hakeiParam.PeakPickAlgorithm);
                if (Tool.Failed(result))
                {
                    return result;
                }
                // ◇定量パラメータ参照の取得
                QuantitationParam quantRef;
                result = ParamProc._quantParamObject.GetQuantParamRef(out quantRef);
                if (Tool.Failed(result))
                {
                    return result;
                }
                // ◇カラム性能試験結果参照の取得
                ColPerfomParam colPerfomParam;
                result = GetColPerfomParam(out colPerfomParam);
                if (Tool.Failed(result))
                {
                    return result;
                }
                // ◇同定条件のロード
                List<MassIdentTable> identPeakTable;
                result = GetIdentPeakTableRef(out identPeakTable, compId);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // With IrefpIdentifyMode 0 only chromatogram 0 (the target) is integrated;
                // otherwise chromatograms 0 through identPeakTable.Count are, e.g. 0, 1 and 2 for
                // two identification rows.
                foreach (var smpId in quantRef.IrefpIdentifyMode == 0 ? Enumerable.Range(0, 1).Select(x => (short)x) : Enumerable.Range(0, identPeakTable.Count + 1).Select(x => (short)x))
                {
                    List<TimeProg> timeProg;
                    result = GetTimeProgram(out timeProg, compId, smpId, hakeiParam.PeakPickAlgorithm);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    // An empty or missing time program falls back to the target chromatogram's
                    // program.
                    if ((null == timeProg) || (0 == timeProg.Count))
                    {
                        timeProg = refTimeProg;
                    }
                    List<TimeProg> timeProgramForDataList;
                    result = GetTimeProgramForData(out timeProgramForDataList, compId, smpId, hakeiParam.PeakPickAlgorithm);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    if ((null == timeProgramForDataList) || (0 == timeProgramForDataList.Count))
                    {
                        timeProgramForDataList = refDataTimeProg;
                    }

                    AIChromatoID aiChromId = new AIChromatoID(compId, smpId);
                    List<AIPeak> aiPeaks;
                    if (aiPeakDict.TryGetValue(aiChromId, out aiPeaks))
                    {
                        // compTblにAIPeakの結果を追加する
                        List<TimeProg> aiTimeProgList =
                            PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm) ?
                            AIPeakIntegrationAdapter.ToTimeProg_GCMS(aiPeaks) :
                            AIPeakIntegrationAdapter.ToTimeProg(aiPeaks);
                        // Copies before appending, because timeProg may be the shared refTimeProg,
                        // which would otherwise collect AI entries across iterations.
                        timeProg = (null != timeProg) ? new List<TimeProg>(timeProg) : new List<TimeProg>();
                        timeProg.AddRange(aiTimeProgList);
                    }

                    ushort numPeaks = 0;

                    List<MassPeakTable> peakDataList;
                    // numPeaks is filled by IntegrateQPID and passed to SetPeakDataFromCompTbl
                    // together with the peak list.
                    result = IntegrateQPID(compTblList, massRawData, massChromatogramMng,
                        hakeiParam, timeProg, timeProgramForDataList, spcParam, massParametersObject, out peakDataList,
                        compTbl, colPerfomParam, out MassChromatogramObject chrom, compId, smpId, ref numPeaks, bProfile);

                    if (Tool.Failed(result)) return result;

                    // AI post-processing runs only for the AI_V2 and GC-MS AI algorithms, after
                    // integration and before the peaks are stored.
                    if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.AI_V2)
                    {
                        // (ここでは acceptFlag を調整しない)
                        AIPeakIntegrationAdapter.Postprocess(ref aiPeaks, ref peakDataList);
                    }
                    else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                    {
                        // (ここでは acceptFlag を調整しない)
                        AIPeakIntegrationAdapter.Postprocess_GCMS(ref aiPeaks, ref peakDataList);
                    }

                    // 検出ピーク情報の登録
                    result = SetPeakDataFromCompTbl(peakDataList, compId, smpId, numPeaks);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    //チェックする参照イオンのスキャン数取得
                    uint peakCount=(uint)(null != peakDataList ? peakDataList.Count : 0);

                    //補正処理は不要
                    if (0 == smpId)
                    {
                        // The target chromatogram's count is added directly; reference-ion counts
                        // are kept per ion for the later correction check.
                        numOfScans += peakCount;
                    }
                    else
                    {
                        //スキャン数を後で補正チェックするためにとっておく
                        numOfRefs[smpId - 1] = peakCount;
                    }
                }

                // ◇同定インデックステーブルとピークテーブルの整合性を取る
                MassType massType = _fileObj.GetMassType();
                // Compares the counts taken before integration with the new ones; the last
                // argument selects GC-MS handling.
                result = AdjustIndicativeTableByIntegrationResult(compId, numOfScans, numOfTargs, numOfRefs, numOfTargRef, MassType.GCMS == massType);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // ◇成分の遅延時間を設定する
                result = SetDelayTimeForPeakTable(compId);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // クロマトグラムの格納
                List<MassChromatogramObject> baseChroms = null;
                // Chromatograms for all identification rows are stored and noise-checked, whatever
                // IrefpIdentifyMode limited integration to above.
                for (short smpId = 0; smpId < (identPeakTable.Count + 1); smpId++)
                {
                    if (0 == smpId) baseChroms = new List<MassChromatogramObject>();

                    // ベースクロマトグラムの取得
                    MassChromatogramObject baseChrom;
                    // Forced reload so the chromatogram reflects the parameters, compound table
                    // and peak table loaded above.
                    bool forcebackload = true; // Params, compTbl, peakTbl のロード後は強制的に読み込むようにする
                    bool smoothing = false;
                    // MSファイルは元々Smoothingを掛けてもかけていなくてもいいので
                    if (MassType.GCMS == _fileObj.GetMassType())
                    {
                        // GC-MS uses the smoothing mode setting; other types use
                        // NoiseRefSmoothing.
                        if (SmoothingModes.NOT_VARY != hakeiParam.SmoothingMode)
                        {
                            smoothing = true;
                        }
                    }
                    else if (0 != hakeiParam.NoiseRefSmoothing)
                    {
                        smoothing = true;
                    }
                    result = massChromatogramMng.LoadChromatoFromCompTable(out baseChrom, compId, smpId, forcebackload, false, smoothing);
                    // A clone is kept because baseline correction changes the chromatogram, and
                    // only the corrected copy is pushed back into the cache.
                    baseChroms.Add(baseChrom.Clone());

                    // Baseline correction applies only when it is on, noise reference smoothing is
                    // enabled and the algorithm is iPreCFinder; the corrected copy replaces the
                    // cached chromatogram.
                    if (hakeiParam.BaselineCorrect == (short)HakeiParam.BaselineCorrection.ON && hakeiParam.NoiseRefSmoothing != 0
                        && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
                    {
                        List<MassPeakTable> peakDataTable;
                        result = GetPeakDataFromCompTbl(out peakDataTable, compId, smpId);
                        if (Tool.Failed(result))
                        {
                            return result;
                        }
                        CorrectBaselineForChromatogram(peakDataTable, baseChroms[smpId], hakeiParam.BaselineFollowingDegree);
                        if (_massChromMng != null)
                        {
                            _massChromMng.ReplaceCachedChrom(baseChroms[smpId], compId, smpId, true, forcebackload);
                        }
                    }

                    // ノイズ算出
                    result = NoiseCalc(baseChroms[smpId], null, compId, smpId, compTbl, massRawData.FileName);
                    // A noise calculation failure on any chromatogram stops the compound before
                    // its area percentages are computed.
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                }

                // ◇エリア面積百分率を求める
                result = CalcAreaPercent(compId);
                // Area percentages are computed once, after every chromatogram of the compound has
                // been integrated and stored.
                if (Tool.Failed(result))
                {
                    return result;
                }
            }

            return IoModuleResult.S_OK;
        }

    }
}
