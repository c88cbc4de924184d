/*
 * Runs AI peak picking, keeps QC check parameters in step with their storage stream, and drives
 * compound quantitation. ProcessAIPeakIntegration turns each compound's reference-ion
 * chromatograms into one request per AI algorithm, runs each request, then rescales the returned
 * peak intensities by the factors saved during conversion. The QC check methods read and write the
 * STMN_MS_QCCHECK stream, using either this instance's parameter object or the one held by
 * ParamProc. Quantitation runs per compound or over all compounds, then calculates groups,
 * concentrations and DP in that order, sharing ParamProc's compound table and calibration object.
 */
using Calvetix.AIPeakIntegration;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.MassParameters;
using AIChromatoID = Calvetix.LabSolutions.IO.LSSDataProc.AIChromatoID;

namespace Calvetix.LabSolutions.IO.MassDataProc
{

	public partial class MassDataProcObject : LssStgObject
	{
		/// <summary>
		/// Compounds whose algorithm is not an AI one are skipped. Any failure returns at once; a
		/// failure in a later PickPeaks call leaves peaks from earlier algorithms in aiPeakDict.
		/// </summary>
		internal IoModuleResult ProcessAIPeakIntegration(IEnumerable<short> compIds,
			out AIPeakDictionary aiPeakDict)
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			aiPeakDict = new AIPeakDictionary();

			if (_fileObj == null)
			{
				IoModuleLogger.Error("No File Object");
				return IoModuleResult.E_FAIL;
			}

			// The object is looked up by its full type-name string, and the direct cast throws if
			// a different type comes back.
			var messParamObj = (MassParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
			if (messParamObj == null)
			{
				IoModuleLogger.Error("Failed to get MassParametersObject");
				return IoModuleResult.E_FAIL;
			}

			// アルゴリズム（ピークピッキングAIモデルごと）にリクエストを作成
			var request_dict = new Dictionary<PeakPickAlgorithms, PeakPickingRequest>();
			// AIPeakIntegration用に変換したChromatogramのDictionaryをAIChromatoIDで作っておく
			// (倍数変率, 内部標準補正値)
			var chromato_dict = new Dictionary<AIChromatoID, (double mag, double srr)>();
			foreach (var compId in compIds)
			{
				HakeiParam hakeiParam;
				ret = GetPeakPickParam(out hakeiParam, compId);
				if (ret.Failed()) return ret;

				if(!PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm)) continue;

				// 選択AIモデル取得
				AIPeakIntegrationModel aiModel;
				ret = GetAIPeakIntegrationModel(hakeiParam.SelectAIModelID, out aiModel);
				if (ret.Failed())
				{
					IoModuleLogger.Error("Failed to GetSelectModel");
					return ret;
				}
				var modelID = aiModel.ModelID;

				// 時間プログラム取得
				List<TimeProg> timeProgList;
				// Index 0 gives the compound-level time program, which serves as the fallback for
				// reference-ion indices with no program of their own.
				ret = GetTimeProgramForData(out timeProgList, compId, 0, hakeiParam.PeakPickAlgorithm);
				if (ret.Failed())
				{
					IoModuleLogger.Error("Failed to GetTimeProgramForData");
					return ret;
				}

				// 同定テーブル取得
				List<MassIdentTable> identTable;
				ret = GetIdentPeakTableRef(out identTable, compId);
				if (ret.Failed())
				{
					IoModuleLogger.Error("Failed to GetIdentPeakTableRef");
					return ret;
				}

				// 定量パラメータ取得
				QuantitationParam quantParam;
				ret = ParamProc._quantParamObject.GetQuantParamRef(out quantParam);
				if (ret.Failed())
				{
					IoModuleLogger.Error("Failed to GetQuantParamRef");
					return ret;
				}

				// 参照イオン種名指定を考慮したリテンションタイムリストを取得する
				short spmIrefpIdentMode = quantParam.IrefpIdentifyMode;
				var refIonType = (RefIonTypes)spmIrefpIdentMode;
				// With PickingPeak mode, one chromatogram is taken per identification row plus
				// index 0: 3 rows give n_max 4 and n = 0, 1, 2, 3. Any other mode uses only n = 0.
				var n_max = refIonType == RefIonTypes.PickingPeak ? identTable.Count + 1 : 1;
				// Repeat only sets the count; Select's index supplies the values 0 to n_max-1 as
				// short.
				foreach (var n in Enumerable.Repeat(1, n_max).Select((x, index) => (short)index))
				{ // refIonIdx = n
					List<TimeProg> ion_timeProgList = null;
					ret = GetTimeProgramForData(out ion_timeProgList, compId, n, hakeiParam.PeakPickAlgorithm);
					if (ret.Failed())
					{
						IoModuleLogger.Error("Failed to GetTimeProgramForData for target id");
						return ret;
					}
					if (ion_timeProgList == null || ion_timeProgList.Count == 0)
					{
						ion_timeProgList = timeProgList;
					}

					// クロマトグラム取得
					MassChromatogramObject massChromatogram;
					ret = _massChromMng.GetRefIonChromatogram(out massChromatogram, compId, n, true, true);
					if (ret.Failed())
					{
						IoModuleLogger.Error("Failed to GetRefIonChromatogram");
						return ret;
					}

					// A chromatogram with no retention times gets neither a rescale entry nor a
					// request entry, so it yields no peaks.
					if (massChromatogram.RetTimeList.Length == 0) continue;

					// The key itself is used later to look results up in aiPeakDict, while its
					// string form keys the chromatogram inside the request. Both conversions
					// return the chromatogram together with mag and srr, which are kept to undo
					// the scaling after picking. GC-MS AI algorithms use the conversion without
					// preprocessing.
					var key = new AIChromatoID(compId, n);
					var aiChromatoID = key.ToString();

					(var ch, var mag, var srr) = PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm) 
						? AIPeakIntegrationAdapter.MakeAiChromatoNoPreprocess(massChromatogram)
						: AIPeakIntegrationAdapter.MakeAiChromato(massChromatogram);
					// マルチプレックス用
					chromato_dict[key] = (mag, srr);

					// Requests are grouped by algorithm alone, so the model ID comes from the
					// first compound that creates the request for that algorithm.
					PeakPickingRequest request = null;
					if (!request_dict.TryGetValue(hakeiParam.PeakPickAlgorithm, out request))
					{
						request = new PeakPickingRequest();
						request.ModelID = modelID.ToString();
						request_dict[hakeiParam.PeakPickAlgorithm] = request;
					}
					// The same (compound, ion index) pair overwrites its earlier chromatogram, for
					// example when compIds repeats a compound.
					request.CompoundIDToChromatogram[aiChromatoID] = ch;
				}
			}

			var algorithms = request_dict.Keys;
			// Each algorithm gets its own adapter, and all of them add to the same aiPeakDict
			// through ref.
			foreach (var algorithm in algorithms)
			{
				AIPeakIntegrationAdapter adapter = new AIPeakIntegrationAdapter(algorithm);
				var request = request_dict[algorithm];
				ret = adapter.PickPeaks(request, ref aiPeakDict);
				if (ret.Failed())
				{
					IoModuleLogger.Error("Failed to PickPeaks");
					return ret;
				}
			}

			// マルチプレックスで内部標準補正した分を元に戻す
			foreach (var kvp in chromato_dict)
			{
				// This has to run after every PickPeaks call, since only then are the peaks
				// present. Keys that got no peaks are passed over.
				var key = kvp.Key;
				var srr = kvp.Value.srr;
				var mag = kvp.Value.mag;
				List<Peak> peaks;
				if (aiPeakDict.TryGetValue(key, out peaks))
					foreach (var p in peaks)
						p.TransformIntensity(mag, srr);
			}

			return IoModuleResult.S_OK;
		}

		/// <summary>
		/// CloseStream runs whether or not GetStream succeeded. The result is false when the stream
		/// cannot be opened.
		/// </summary>
		internal bool IsReadableQCCheckParam()
		{
			bool readable = false;
			IStream stream;
			if (ParamProc.GetStream(STMN_MS_QCCHECK, out stream).Succeeded())
			{
				readable = ParamProc._qcCheckParamObject.IsReadable(stream);
			}
			ParamProc.CloseStream(stream);
			return readable;
		}

		/// <summary>
		/// loadMine selects this instance's own parameter object and stream; otherwise ParamProc's
		/// are used. When IsLoading is already set, the call returns S_OK without reading the
		/// stream.
		/// </summary>
		internal IoModuleResult LoadQCCheckParam(bool loadMine = false)
		{
			var qcCheckObj = loadMine ? _qcCheckParamObject : ParamProc._qcCheckParamObject;
			if (qcCheckObj.IsLoading)
			{
				return IoModuleResult.S_OK;
			}

			var owner = loadMine ? this : ParamProc;
			IStream stream;
			IoModuleResult ret = owner.GetStream(STMN_MS_QCCHECK, out stream);
			if (ret.Succeeded())
			{
				ret = qcCheckObj.LoadQCCheckParam(stream);
			}
			owner.CloseStream(stream);
			return ret;
		}

		/// <summary>
		/// Writes this instance's own object, and only when its modified flag is set; otherwise the
		/// result is S_OK and nothing is written.
		/// </summary>
		internal IoModuleResult SaveQCCheckParam()
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			if (_qcCheckParamObject.IsModified)
			{
				IStream stream;
				ret = GetStreamSave(STMN_MS_QCCHECK, out stream);
				if (ret.Succeeded())
				{
					ret = _qcCheckParamObject.SaveQCCheckParam(stream);
				}
				CloseStream(stream);
			}
			return ret;
		}

		/// <summary>
		/// Both objects load into their own parameter objects. A load failure also returns false,
		/// so it reads the same as a difference.
		/// </summary>
		internal bool IsCompareQCCheckParam(MassDataProcObject srcObj)
		{
			bool isSame = false;
			IoModuleResult ret = LoadQCCheckParam(true);
			if (ret.Succeeded())
			{
				ret = srcObj.LoadQCCheckParam(true);
			}
			if (ret.Succeeded())
			{
				isSame = _qcCheckParamObject.Compare(srcObj._qcCheckParamObject);
			}
			return isSame;
		}

		/// <summary>
		/// Setting the modified flag makes the next SaveQCCheckParam on this instance write the
		/// copied values.
		/// </summary>
		internal IoModuleResult CopyQCCheckParam(MassDataProcObject fromObj)
		{
			IoModuleResult ret = LoadQCCheckParam(true);
			if (ret.Succeeded())
			{
				ret = fromObj.LoadQCCheckParam(true);
			}
			if (ret.Succeeded())
			{
				ret = _qcCheckParamObject.CopyFrom(fromObj._qcCheckParamObject);
				if (ret.Succeeded())
				{
					_qcCheckParamObject.SetModifiedFlag();
				}
			}
			return ret;
		}

		internal IoModuleResult SetQCCheckParameters(QCCheckParam qcCheckParam)
		{
			return SetQCCheckParamInternal(qcCheckParam);
		}

		/// <summary>
		/// The new values go into ParamProc's object, which is flagged as modified.
		/// SaveQCCheckParam on this instance writes only this instance's own object.
		/// </summary>
		internal IoModuleResult SetQCCheckParamInternal(QCCheckParam qcCheckParam)
		{
			IoModuleResult ret = ParamProc._qcCheckParamObject.SetQCCheckParam(qcCheckParam);
			if (ret.Succeeded())
			{
				ParamProc._qcCheckParamObject.SetModifiedFlag();
			}
			return ret;
		}

		/// <summary>
		/// A clone is returned, so changes by the caller do not reach the loaded parameters.
		/// GetQCCheckParamInternalRef hands out the live reference.
		/// </summary>
		internal IoModuleResult GetQCCheckParam(out QCCheckParam qcCheckParam)
		{
			qcCheckParam = null;
			QCCheckParam paramRef;
			IoModuleResult ret = GetQCCheckParamInternalRef(out paramRef);
			if (ret.Succeeded())
			{
				qcCheckParam = paramRef.Clone();
			}
			return ret;
		}

		internal IoModuleResult GetQCCheckParamInternalRef(out QCCheckParam qcCheckParam)
		{
			qcCheckParam = null;
			IoModuleResult ret = LoadQCCheckParam(false);
			if (ret.Succeeded())
			{
				ret = ParamProc._qcCheckParamObject.GetQCCheckParamRef(out qcCheckParam);
			}
			return ret;
		}

		/// <summary>
		/// Steps for one compound: quantitate it, quantitate its group if that group exists, then
		/// concentration, custom parameters and DP. Each step runs only if all earlier ones
		/// succeeded.
		/// </summary>
		internal IoModuleResult QuantitateID(SampleInfoObject sampleInfo, CalPeakData[] calPeakTable, short compId)
		{
			IoModuleResult ret = QuantitateID(sampleInfo, calPeakTable, compId, false, null);
			if (ret.Succeeded())
			{
				ret = LoadGrouptblParam(false, true, 0);
			}
			if (ret.Succeeded())
			{
				short groupId = 0;
				ret = GetGroupForCompound(compId, ref groupId);
				if (ret.Succeeded())
				{
					bool exists = false;
					ret = IsExistGroup(groupId, ref exists);
					if (ret.Succeeded() && exists)
					{
						ret = QuantitateGroup(sampleInfo, groupId, false);
					}
				}
			}
			if (ret.Succeeded())
			{
				ret = ConcCalc(sampleInfo);
			}
			if (ret.Succeeded())
			{
				ret = ParamProc.LoadCustomParam(false);
			}
			if (ret.Succeeded())
			{
				ret = CalculateDP(sampleInfo);
			}
			return ret;
		}

		internal IoModuleResult QuantitateAllIDs(SampleInfoObject sampleInfo)
		{
			IoModuleResult ret = QuantitateAllIDsSub(sampleInfo);
			if (ret.Succeeded())
			{
				ret = ConcCalc(sampleInfo);
			}
			if (ret.Succeeded())
			{
				ret = ParamProc.LoadCustomParam(false);
			}
			if (ret.Succeeded())
			{
				ret = CalculateDP(sampleInfo);
			}
			return ret;
		}

		private IoModuleResult QuantitateAllIDsSub(SampleInfoObject sampleInfo)
		{
			// Compound IDs are taken as 1 to compCount. Every row read gets its defaults set
			// before any compound is quantitated.
			short compCount = ParamProc._compoundTableObj.GetCompTblCount();
			List<MassCompoundTable> compTblList;
			IoModuleResult ret = ParamProc._compoundTableObj.GetCompTable(out compTblList, 1, -1);
			if (ret.Succeeded())
			{
				for (int i = 0; i < compTblList.Count; i++)
				{
					SetDefaultToCompTable(compTblList[i]);
				}
			}

			CalPeakData[] calPeakTable = null;
			if (ret.Succeeded())
			{
				// The total-area table is filled once here and shared by every per-compound call.
				ret = SetTotalAreaAllIDs(out calPeakTable);
			}
			// The loop stops at the first failure. Because callFromAll is true, a missing internal
			// standard does not stop it.
			for (short compId = 1; compId <= compCount && ret.Succeeded(); compId++)
			{
				ret = QuantitateID(sampleInfo, calPeakTable, compId, true, compTblList);
			}

			QuantitationParam quantParam = null;
			if (ret.Succeeded())
			{
				ret = GetQuantParamInternalRef(out quantParam);
			}
			// All groups are quantitated only when DeleteGroupingprocess equals 2; any other value
			// skips group work here.
			if (ret.Succeeded() && 2 == quantParam.DeleteGroupingprocess)
			{
				ret = QuantitateAllGroups(sampleInfo);
			}
			return ret;
		}

		/// <summary>
		/// Loads the peak-pick, quantitation and compound-table parameters before any calculation.
		/// </summary>
		private IoModuleResult QuantitateID(SampleInfoObject sampleInfo, CalPeakData[] calPeakTable, short compId, bool callFromAll, List<MassCompoundTable> allCompTblList = null)
		{
			IoModuleResult ret = LoadPeakPickParam(false);
			if (ret.Succeeded())
			{
				ret = LoadQuantParam(false);
			}
			if (ret.Succeeded())
			{
				ret = LoadComptblParam(false, true, 0);
			}
			QuantitationParam quantParam = null;
			if (ret.Succeeded())
			{
				ret = GetQuantParamInternalRef(out quantParam);
			}
			if (ret.Failed())
			{
				return ret;
			}

			string calcParam = "1,3,7,1";
			MassCompoundTable compTbl;
			ret = ParamProc._compoundTableObj.GetCompTblOne(out compTbl, compId);
			if (ret.Succeeded())
			{
				var calCurve = new CalibCurve();
				// A compound Function of 0 falls back to the Function from the quantitation
				// parameters.
				short function = compTbl.Function == 0 ? quantParam.Function : compTbl.Function;
				// For GC-MS, an existing curve with CalFlag 0 takes its coefficients from the
				// compound table and is stored back. A curve with any other CalFlag value
				// overwrites the table's coefficients instead.
				if (MassType.GCMS == _fileObj.GetMassType())
				{
					if (ParamProc._calibrationObj.GetCalCurve(calCurve, compId))
					{
						if (calCurve.CalFlag == 0)
						{
							calCurve.F0 = compTbl.F0;
							calCurve.F1 = compTbl.F1;
							calCurve.F2 = compTbl.F2;
							calCurve.F3 = compTbl.F3;
							calCurve.Function = function;
							ParamProc._calibrationObj.AddCalCurve(compId, calCurve);
						}
						else
						{
							compTbl.F0 = calCurve.F0;
							compTbl.F1 = calCurve.F1;
							compTbl.F2 = calCurve.F2;
							compTbl.F3 = calCurve.F3;
							// The modified flag is set even when SetCompTblOne fails, and that
							// failure is kept in ret.
							ret = ParamProc._compoundTableObj.SetCompTblOne(compTbl, compId);
							ParamProc._compoundTableObj.SetModifiedFlag();
						}
					}
				}
				else if (7 == function || 8 == function || 9 == function)
				{
					calCurve.F0 = compTbl.F0;
					calCurve.F1 = compTbl.F1;
					calCurve.F2 = compTbl.F2;
					calCurve.F3 = compTbl.F3;
					calCurve.Function = function;
					ParamProc._calibrationObj.AddCalCurve(compId, calCurve);
				}
				else if (ParamProc._calibrationObj.GetCalCurve(calCurve, compId))
				{
					compTbl.F0 = calCurve.F0;
					compTbl.F1 = calCurve.F1;
					compTbl.F2 = calCurve.F2;
					compTbl.F3 = calCurve.F3;
					ret = ParamProc._compoundTableObj.SetCompTblOne(compTbl, compId);
					ParamProc._compoundTableObj.SetModifiedFlag();
				}

				// Quantitating one internal-standard compound reruns the whole set and returns
				// that result. The public QuantitateID still goes on to the group and
				// concentration steps after it.
				if (!callFromAll && (PeakTypes.Is == compTbl.Type || PeakTypes.IsRef == compTbl.Type))
				{
					return QuantitateAllIDsSub(sampleInfo);
				}
			}

			if (ret.Succeeded())
			{
				ret = LoadCalibInfo(false);
			}
			if (ret.Succeeded())
			{
				ret = LoadPeakTbl();
			}
			if (ret.Succeeded())
			{
				ret = LoadQurTable();
			}
			if (ret.Succeeded())
			{
				ret = LoadRetentionIndexParam(false);
			}
			if (ret.Failed())
			{
				return ret;
			}

			ret = CheckPeakDataError(3);
			if (ret.Failed())
			{
				return ret;
			}
			// An empty compound table ends the run with E_FAIL.
			if (ParamProc._compoundTableObj.GetCompTblCount() <= 0)
			{
				return IoModuleResult.E_FAIL;
			}

			List<MassCompoundTable> compTblList = null;
			// A list passed in from QuantitateAllIDsSub already has its defaults set and is
			// reused; otherwise the table is read again.
			if (allCompTblList != null)
			{
				compTblList = allCompTblList;
			}
			else
			{
				ret = GetCompoundTable(out compTblList, 1, -1, true);
			}

			if (ret.Succeeded() && ParamProc._retentionIndexParamObject != null)
			{
				List<MassPeakTable> peaks;
				ret = _peakTableObject.GetPeakDataRef(out peaks, 0, 0, 0, 0, 0, 0, 0, compId, 0);
				ushort targetCount = 0;
				if (ret.Succeeded())
				{
					ret = GetTargetPeaks(out targetCount, compId);
				}
				// Retention indices are written only when the peak count matches the target count.
				// After the loop, ret holds the outcome of the last conversion.
				if (ret.Succeeded() && peaks.Count == targetCount)
				{
					foreach (int idx in new RangeAtoB(0, targetCount - 1))
					{
						float retIndex;
						ret = ParamProc._retentionIndexParamObject.GetCalculatedRetIndex(peaks[idx].Rt, out retIndex);
						if (ret.Succeeded())
						{
							peaks[idx].RetIndex = retIndex;
						}
					}
				}
			}

			if (ret.Succeeded())
			{
				ret = SetTotalAreaID(calPeakTable, compId);
			}
			if (ret.Succeeded())
			{
				ret = CalcQuantitateID(compTblList, sampleInfo, calPeakTable, compId, calcParam, callFromAll);
			}
			// Results are still stored when the internal standard is missing.
			// IsCompletedPeakQuantify is set only if storing succeeds, but the modified flag is
			// set either way.
			if (ret.Succeeded() || IoModuleResult.QUANTI_E_NOINTERNALSTD == ret)
			{
				ret = SetCalcResultToCompResult(calPeakTable, compId);
				_compoundResultObj.SetModifiedFlag();
				if (ret.Succeeded())
				{
					_compoundResultObj.IsCompletedPeakQuantify = true;
				}
				if (ret.Succeeded())
				{
					ret = CopyIdentifiedNameToPeakTable(0u, 0u, compId, 0, 0);
				}
				if (ret.Succeeded())
				{
					ret = CopyIdentifiedNameToPeakTable(uint.MaxValue, 0u, compId, 0, 0);
				}
				if (ret.Succeeded())
				{
					ret = CopyIdentifiedNameToPeakTable(1u, 0u, compId, 0, 0);
				}
			}
			// During a full run, a missing internal standard is turned into S_OK so the remaining
			// compounds continue. A single-compound call returns the error instead.
			if (callFromAll && IoModuleResult.QUANTI_E_NOINTERNALSTD == ret)
			{
				ret = IoModuleResult.S_OK;
			}
			return ret;
		}
	}
}
