/*
 * Builds, rebuilds and clears group-based calibration curves for mass data processing.
 * MakeCalcurveForData_Group loads parameters, tables and calibration info, registers a data file's
 * areas at a level and repeat, then calls CreateCurve_Group. CreateCurve_Group walks each group
 * table, collects per-level points from the calibration peaks and optionally subtracts a
 * lowest-point offset. For Target groups it then fits the curve and writes calculated
 * concentrations and exclusion flags back into the peaks. EnablePoints_Group toggles single
 * repeats, recomputes averages through CalcAverageArea_Group and refits every group, while the
 * delete and clear methods remove levels, peaks or curves from ParamProc's shared calibration
 * object and mark it modified.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        #region メソッド変数

		/// <summary>
		/// Returns S_OK without fitting when the quantitation Method is 0 or 1. groupId -1
		/// processes all groups; otherwise only the group whose 1-based position equals groupId is
		/// processed. A supplied allMassGroupTblList is used as is; otherwise the tables are loaded
		/// here and given defaults. The loop stops at the first failure, and that result is
		/// returned.
		/// </summary>
		private IoModuleResult CreateCurve_Group(short groupId, List<MassGroupTable> allMassGroupTblList = null)
		{
			IoModuleResult ret = IoModuleResult.S_OK;


			int ii = 0;

			// Per-point buffers for the fit hold one slot per accepted level, so up to 64 points,
			// matching the 64 bits of the long CalLevel and CalPoint masks. customRaw and customIs
			// hold per-repeat raw and IS areas for the user-defined method.
			double[] conc = new double[64];
			double[] area = new double[64];
			double[] concCalc = new double[64];
			double[,] customRaw = new double[64, CustomParamCount];
			double[,] customIs = new double[64, CustomParamCount];
			short[] customSize = new short[64];

			//----- パラメータ取得
			QuantitationParam quantParam;
			ret = ParamProc._quantParamObject.GetQuantParamRef(out quantParam);
			if (Tool.Failed(ret))
			{
				return ret;
			}

			if ((quantParam.Method == 1) || (quantParam.Method == 0))
			{
				return IoModuleResult.S_OK;
			}

			// GrouptableObject群から、GroupTable群を取得する
			List<MassGroupTable> allGroupTbl = null;
			int grcnt;

			if(allMassGroupTblList != null)
			{
				allGroupTbl = allMassGroupTblList;
			}
			else
			{
				ret = ParamProc._groupTableObj.GetGroupTable(out allGroupTbl, 1, -1);
				if (Tool.Succeeded(ret))
				{
					for (ii = 0; ii < allGroupTbl.Count; ii++)
					{
						SetDefaultToGroupTable(allGroupTbl[ii], quantParam);
					}
				}
			}
			grcnt = 0;

			//----- グループまたはTargetコンパウンドごとの検量線作成
			for (short index = 0; (index < allGroupTbl.Count) && Tool.Succeeded(ret); index++)
			{
				// Group ids are 1-based positions in allGroupTbl, so index 0 is group 1.
				if ((-1 != groupId) && (groupId != (index + 1)))
				{    // 指定のGroupでないとき
					continue;
				}

				if ((allGroupTbl[index].Type != PeakTypes.Target) &&
					(allGroupTbl[index].Type != PeakTypes.Is) &&
					(allGroupTbl[index].Type != PeakTypes.IsRef) &&
					(allGroupTbl[index].Type != PeakTypes.Ref))
				{
					continue;
				}

				CalibCurve calibCurve = new CalibCurve();
				if (!ParamProc._calibGroupObj.GetCalCurve(calibCurve, (short)(index + 1)))
				{    // CalibGroupクラスから検量線情報を取得する
					ret = IoModuleResult.E_FAIL;
					break;
				}

				// CalLevel and CalPoint are rebuilt from zero below as bitmasks: bit n means level
				// n+1 was present, or was used as a fit point, respectively.
				calibCurve.CalFlag = 1;
				calibCurve.CalLevel = 0;
				calibCurve.CalPoint = 0;
				// 検量線作成条件はGroupTableから取得する
				calibCurve.Function = allGroupTbl[index].Function;
				calibCurve.WeightedRegression = allGroupTbl[index].WeightedRegression;
				// qMethod is the group's QMethod resolved through GetCurrentQMethod; the value 3
				// selects the user-defined per-repeat path below.
				short qMethod = ParamProc._quantParamObject.GetCurrentQMethod(allGroupTbl[index].QMethod);

				// Functions 7, 8 and 9 are fitted with zero points from the group table alone, so
				// only Target groups are handled and the point collection in the else branch is
				// not run.
				if ((8 == calibCurve.Function) || (9 == calibCurve.Function) || (7 == calibCurve.Function))
				{
					// GL法・勾配法の場合
					if (PeakTypes.Target != allGroupTbl[index].Type)
					{
						continue;
					}

					// GL法・勾配法の場合
					if ((qMethod < 2) || (6 < qMethod))
					{
						// An out-of-range qMethod sets E_FAIL; the continue then ends the loop
						// through its Tool.Succeeded condition.
						ret = IoModuleResult.E_FAIL;
						continue;
					}

					// The clone taken before fitting is compared with the fitted curve to decide
					// whether the calibration date-time is stamped.
					CalibCurve backupOfCalibCurve = calibCurve.Clone();
					// An exception from the fit is reported as E_OUTOFMEMORY, and the curve is
					// then not stored.
					try
					{
						if (2 != calibCurve.Function)
						{
							MassCompoundTable compTable = new MassCompoundTable();
							CopyGrouptblToComptbl(compTable, allGroupTbl[index]);
							ret = CreateCurveExec(calibCurve, concCalc, compTable, area, conc, 0, false);
						}
						calibCurve.BlankOffset = 0;
					}
					catch (Exception)
					{
						ret = IoModuleResult.E_OUTOFMEMORY;
					}

					if (Tool.Succeeded(ret))
					{
						if (!ParamProc._calibGroupObj.AddCalCurve((short)(index + 1), calibCurve))
						{
							ret = IoModuleResult.E_FAIL;
						}
						// 検量線情報を比べて変更の無いときには時刻情報を更新しない。
						if (calibCurve.Compare(backupOfCalibCurve))
						{
							// The date-time is set only when Compare against the pre-fit clone
							// returns true; a failed AddCalCurve does not skip this step.
							DateTime dt = DateTime.Now;
							ParamProc._calibGroupObj.SetCalDataDateTime(dt);
						}
					}

					if (Tool.Failed(ret))
					{
						break;
					}
				}
				else
				{
					// 最低点オフセット補正を使用するかどうかの判定を行う
					List<CalibPeak> calPeakRef;
					// Fetches this group's calibration peaks for all levels; grcnt is their count
					// and is reused by the write-back pass.
					ret = GetCalInfoRefGroup(out calPeakRef, -1, (short)(index + 1));
					if (Tool.Failed(ret))
					{
						break;
					}
					bool isOffsetCorrection = Tool.IsOffsetCorrection(quantParam);
					double offsetAveAreaRaw = 0;
					short iOffsetCorrectLevel = -1;
					grcnt = calPeakRef.Count;
					short pointCount = 0;

					// For each level, the linear search leaves ii at the matching peak, or at
					// grcnt when the level has no peak. A level counts only if present and its
					// group concentration is not negative. Example: peaks at levels 1 and 3 give
					// CalLevel 0b101 = 5.
					for (short level = 0; level < quantParam.LevelMax; level++)
					{
						ii = 0;
						for (ii = 0; ii < grcnt; ii++)
						{
							if (calPeakRef[ii].LevelNo == level + 1)
							{   // データファイル中にレベルがある場合は計算
								break;
							}
						}
						if ((ii != grcnt) && (allGroupTbl[index].Conc[level] >= 0))
						{
							// 検量線用ポイントにしているとき
							calibCurve.CalLevel |= ((long)0x0001 << level);
							if (isOffsetCorrection)
							{
								// For the user-defined method, the repeat areas whose PeakInfo bit
								// is set are packed into row pointCount, and customSize counts
								// them. A level that is later skipped leaves pointCount unchanged,
								// so its row is overwritten by the next level.
								if (3 == qMethod)
								{ // ユーザ設定法のとき
									customSize[pointCount] = 0;
									short flgCus = 0x0001;
									for (short iCus = 0; iCus < CustomParamCount; iCus++)
									{
										customRaw[pointCount, iCus] = 0;
										customIs[pointCount, iCus] = 0;
										if ((calPeakRef[ii].PeakInfo & flgCus) !=0)
										{
											customRaw[pointCount, customSize[pointCount]] = calPeakRef[ii].AreaRaw[iCus];
											customIs[pointCount, customSize[pointCount]] = calPeakRef[ii].AreaIs[iCus];
											customSize[pointCount]++;
										}
										flgCus <<= 1;
									}
								}
								// データファイル中のレベルが最低点オフセット点のとき
								if (quantParam.OffsetCorrectLevel == (level + 1))
								{
									// The offset level is not a fit point. It supplies
									// offsetAveAreaRaw, which is AvAreaRaw or, for the
									// user-defined method, the mean of the packed raw areas (120
									// and 180 give 150). The continue then keeps it out of
									// CalPoint.
									iOffsetCorrectLevel = quantParam.OffsetCorrectLevel;
									offsetAveAreaRaw = calPeakRef[ii].AvAreaRaw;
									if (3 == qMethod)
									{ // ユーザ設定法のとき
										double customIntensitySum = 0;
										for (short i = 0; i < customSize[pointCount]; i++)
										{
											customIntensitySum += customRaw[pointCount, i];
										}
										if (0 < customSize[pointCount])
										{
											offsetAveAreaRaw = customIntensitySum / customSize[pointCount];
										}
									}
									continue;
								}
								else
								{
									// With offset correction, excluded peaks (DeFlag 1) are
									// skipped at every other level.
									if (1 == calPeakRef[ii].DeFlag)
									{
										continue;
									}
								}
							}
							else
							{
								// Without offset correction, an excluded peak at the offset level
								// is re-included by clearing DeFlag on the shared peak object;
								// excluded peaks at other levels are skipped.
								if (1 == calPeakRef[ii].DeFlag)
								{
									// 最低点オフセット補正のみの使用の場合
									if (quantParam.OffsetCorrectLevel == (level + 1))
									{
										calPeakRef[ii].DeFlag = 0;
									}
									else
									{
										continue;
									}
								}
							}
							// A negative average ratio skips the level, and so does a zero ratio
							// at a positive concentration; a zero ratio at zero concentration is
							// kept as a blank point.
							if (calPeakRef[ii].AvAreaRatio >= 0)
							{
								if (((calPeakRef[ii].AvAreaRatio == 0) && (allGroupTbl[index].Conc[level] > 0)) == false)
								{
									// 残したいコンパウンド
									// 必要データの読み込み
									if (isOffsetCorrection && (3 != qMethod))
									{
										area[pointCount] = calPeakRef[ii].AvAreaRaw;
									}
									else
									{
										area[pointCount] = calPeakRef[ii].AvAreaRatio;
									}
									// UseDilfactor 11 takes the concentration stored on the peak
									// instead of the group table's level concentration.
									if (quantParam.UseDilfactor == 11)
									{
										conc[pointCount] = calPeakRef[ii].Conc;
									}
									else
									{
										conc[pointCount] = allGroupTbl[index].Conc[level];
									}
									// For the user-defined method, the concentration is divided by
									// the IS group's concentration at the same level when IsIdNo
									// names a valid group with positive Conc, e.g. 50 / 10 = 5.
									// The write-back pass multiplies by the same value.
									if (qMethod == 3)
									{
										int idIs = 0;
										idIs = allGroupTbl[index].IsIdNo - 1;
										if ((idIs < allGroupTbl.Count && idIs >= 0) &&
											allGroupTbl[idIs].Conc[level] > 0)
										{
											conc[pointCount] /= allGroupTbl[idIs].Conc[level];
										}
									}

									calibCurve.CalPoint |= ((long)0x0001 << level);
									pointCount++;
								}
							}
						}
					}

					// 最低点オフセット補正
					if (isOffsetCorrection)
					{
						// Subtracts the lowest-point offset from each collected point, e.g. area
						// 1500 with offset 200 gives 1300. For the user-defined method the point
						// becomes the mean over its packed repeats of (raw - offset) / IS, using
						// raw - offset when IS is 0. With no packed repeats the point keeps its
						// averaged ratio.
						for (int pt = 0; pointCount > pt; pt++)
						{
							if (3 == qMethod)
							{
								double customIntensityPerIs = 0;
								for (short i = 0; i < customSize[pt]; i++)
								{
									if (0 != customIs[pt, i])
									{
										customIntensityPerIs += (customRaw[pt, i] - offsetAveAreaRaw) / customIs[pt, i];
									}
									else
									{
										customIntensityPerIs += customRaw[pt, i] - offsetAveAreaRaw;
									}
								}
								if (0 < customSize[pt])
								{
									area[pt] = customIntensityPerIs / customSize[pt];
								}
							}
							else
							{
								area[pt] -= offsetAveAreaRaw;
							}
						}
					}

					calPeakRef = null;
					// ターゲットの時は、面積値を計算し直す
					if (PeakTypes.Target == allGroupTbl[index].Type)
					{
						// Only Target groups are fitted and stored here. As in the 7/8/9 branch,
						// qMethod must lie in 2..6.
						if ((qMethod < 2) || (6 < qMethod))
						{
							ret = IoModuleResult.E_FAIL;
							break;
						}
						CalibCurve backupOfCalibCurve = calibCurve.Clone();
						try
						{
							if(calibCurve.Function != 2)
							{
								MassCompoundTable compTable = new MassCompoundTable();
								CopyGrouptblToComptbl(compTable, allGroupTbl[index]);
								ret = CreateCurveExec(calibCurve, concCalc, compTable, area, conc, pointCount, false);
							}
							// BlankOffset stores the subtracted offset with the curve; without
							// correction it is 0.
							calibCurve.BlankOffset = isOffsetCorrection ? offsetAveAreaRaw : 0;
						}
						catch (Exception)
						{
							ret = IoModuleResult.E_OUTOFMEMORY;
						}

						if (Tool.Succeeded(ret))
						{
							if (!ParamProc._calibGroupObj.AddCalCurve((short)(index + 1), calibCurve))
							{
								ret = IoModuleResult.E_FAIL;
							}
							// 検量線情報を比べて変更の無いときには時刻情報を更新しない。
							if (calibCurve.Compare(backupOfCalibCurve))
							{
								DateTime dt = DateTime.Now;
								ParamProc._calibGroupObj.SetCalDataDateTime(dt);
							}
						}

						if (Tool.Failed(ret))
						{
							break;
						}
						//計算濃度の反映
						pointCount = 0;
						// The peaks are fetched again after the fit for the write-back pass.
						if (Tool.Failed(ret = GetCalInfoRefGroup(out calPeakRef, -1, (short)(index + 1))))
						{
							break;
						}
						// This pass must pick the same levels in the same order as the collection
						// loop, so that concCalc[pointCount] is written to the peak it was fitted
						// from. It repeats the same level-present, Conc >= 0, DeFlag and ratio
						// tests, and skips the levels left out of CalPoint, such as the offset level.
						for (short cLevel = 0; cLevel < quantParam.LevelMax; cLevel++)
						{
							ii = 0;
							for (ii = 0; ii < grcnt; ii++)
							{
								if (calPeakRef[ii].LevelNo == cLevel + 1)
								{   // データファイル中にレベルがある場合は計算
									break;
								}
							}
							if ((ii != grcnt) && (allGroupTbl[index].Conc[cLevel] >= 0))
							{
								if (calPeakRef[ii].DeFlag == 1)
								{
									continue;
								}
								if ((calibCurve.CalPoint & ((long)0x0001 << cLevel)) == 0)
								{
									continue;
								}
								if (calPeakRef[ii].AvAreaRatio >= 0)
								{
									if (((calPeakRef[ii].AvAreaRatio == 0) && (allGroupTbl[index].Conc[cLevel] > 0)) == false)
									{
										if (qMethod == 3) //ユーザ設定法でISに同位体を使用するとき
										{
											int idIs = 0;
											idIs = allGroupTbl[index].IsIdNo - 1;
											if ((idIs < allGroupTbl.Count && idIs >= 0) &&
												allGroupTbl[idIs].Conc[cLevel] > 0)
											{
												// Undoes the division by the IS concentration
												// applied during collection, so ConcCalculated is in
												// the group's own concentration units.
												concCalc[pointCount] *= allGroupTbl[idIs].Conc[cLevel];
											}
										}
										short peakIndex = 0;
										// The stored peak is looked up by group and level. If none
										// is found nothing is written, but pointCount still
										// advances so concCalc stays aligned.
										CalibPeak calPeak = ParamProc._calibGroupObj.GetCalPeakRef(ref peakIndex, (short)(index + 1), (short)(cLevel + 1));
										if (calPeak != null)
										{
											calPeak.ConcCalculated = (float)concCalc[pointCount];
										}
										pointCount++;
									}
								}
							}
						}
						calPeakRef = null;
						// Resets exclusion flags across every stored peak, not only this group's.
						// DeFlag becomes 1 for a zero ratio at positive concentration or for the
						// offset level found above, and 0 otherwise; an iOffsetCorrectLevel of -1
						// matches no level. The IdNo and LevelNo checks keep the indexing into
						// allGroupTbl and Conc in range.
						int iCalPeakNum = ParamProc._calibGroupObj.GetCalPeakNum();
						for (ii = 0; ii < iCalPeakNum; ii++)
						{
							CalibPeak calPeak = ParamProc._calibGroupObj.GetCalPeakForIndexRef(ii);
							if ((calPeak != null) && calPeak.IdNo > 0 && calPeak.LevelNo > 0 && allGroupTbl.Count >= calPeak.IdNo)
							{
								if ((calPeak.AvAreaRatio == 0) && (allGroupTbl[calPeak.IdNo - 1].Conc[calPeak.LevelNo - 1] > 0))
								{
									calPeak.DeFlag = 1;
								}
								else
								{
									if (calPeak.LevelNo == iOffsetCorrectLevel)
									{
										calPeak.DeFlag = 1;
									}
									else
									{
										calPeak.DeFlag = 0;
									}
								}
							}
						}
					}
				}
			}
			allGroupTbl = null;
			return ret;
		}

		/// <summary>
		/// Loads parameters, tables and calibration info in order and stops at the first failure.
		/// The peak and quantitation result tables are read only when a data file is given. In that
		/// case the file's areas are stored at levelNo and repeat time before the curves of groupId
		/// (-1 for all) are rebuilt.
		/// </summary>
		private IoModuleResult MakeCalcurveForData_Group(string dataFile, SampleInfoObject sampleInfo, short levelNo, short time, short groupId = -1)
		{
			IoModuleResult ret = LoadPeakPickParam(false);
			if (Tool.Succeeded(ret))
			{
				ret = LoadQuantParam(false);
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadGrouptblParam(false, true, 0);
			}
			if (dataFile != null)
			{
				if (Tool.Succeeded(ret))
				{
					ret = LoadPeakTbl();
				}
				if (Tool.Succeeded(ret))
				{
					ret = LoadQurTable();
				}
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

			// The group count is read before any reallocation and sizes both the curve array and
			// the group maximum.
			short oldGrCnt = ParamProc._groupTableObj.GetGroupTblCount();
			QuantitationParam quantParam;
			ret = ParamProc._quantParamObject.GetQuantParamRef(out quantParam);

			// 設定をデフォルトに
			List<MassGroupTable> allGroupTbl = null;
			if(Tool.Succeeded(ret))
			{
				ret = ParamProc._groupTableObj.GetGroupTable(out allGroupTbl, 1, -1);
			}
			if (Tool.Succeeded(ret))
			{
				foreach (MassGroupTable groupTbl in allGroupTbl)
				{
					SetDefaultToGroupTable(groupTbl, quantParam);
				}
			}

			if (Tool.Failed(ret))
			{
				return ret;
			}

			//----- レベル番号、Time値の検査
			if (dataFile != null)
			{
				// levelNo must be within 1..LevelMax and time at most CustomParamCount. time is
				// passed by reference to SetCalibDataFileName_Group, and the value it holds
				// afterwards is used to store the areas.
				if (levelNo > quantParam.LevelMax)
				{
					return IoModuleResult.QUANTI_E_OVERCALLEVEL;
				}
				else if (levelNo <= 0)
				{
					return IoModuleResult.E_INVALIDARG;
				}
				if (time > CustomParamCount)
				{
					return IoModuleResult.E_INVALIDARG;
				}

				ret = SetCalibDataFileName_Group(dataFile, levelNo, ref time);
				if (Tool.Failed(ret))
				{
					return ret;
				}
			}

			//検量線用配列の拡張
			if (Tool.Succeeded(ret))
			{
				// SetCalDataGroupMax and SetCalDataLevelMax run even when the reallocation fails.
				ret = ParamProc._calibGroupObj.ReallocCalCurve(oldGrCnt);
			}
			ParamProc._calibGroupObj.SetCalDataGroupMax(oldGrCnt);
			ParamProc._calibGroupObj.SetCalDataLevelMax(quantParam.LevelMax);

			if (dataFile != null)
			{
				//ピークテーブルと定量テーブルから全て面積値を取得
				CalPeakData[] allCalPeakData;
				bool[] overMass;
				ret = SetTotalAreaAllIDs_Groups(out allCalPeakData, out overMass);

				//径路テーブルに保持している面積値を設定
				if (Tool.Succeeded(ret))
				{
					ret = SetPeakData_Group(allCalPeakData, sampleInfo, levelNo, time, allGroupTbl);
				}
				allCalPeakData = null;
			}

			// The earlier IsMakeCalibCurve value is restored if setup or fitting fails, so a
			// failed run does not leave the flag set.
			bool beforeFlag = ParamProc._calibGroupObj.IsMakeCalibCurve;
			if (Tool.Succeeded(ret))
			{
			   ParamProc._calibGroupObj.SetMakeCalibCurve(true);

				// 検量線作成とクロマトグラムデータの作成
				ret = CreateCurve_Group(groupId, allGroupTbl);
			}

			if (Tool.Succeeded(ret))
			{
				ParamProc._calibGroupObj.SetMakeCalibCurve(true);
			}
			else
			{
				ParamProc._calibGroupObj.SetMakeCalibCurve(beforeFlag);
			}

			// The calibration object is marked modified whether or not the run succeeded.
			ParamProc._calibGroupObj.SetModifiedFlag();

			//「未同定」のフラグは、レポート生成で参照される為、
			//定量結果生成のループ退出後、最後（ここまで行えた時点でのみの許可）に行う
			if (Tool.Succeeded(ret) && (dataFile != null) && !_compoundResultObj.IsIdentify) //（カレント設定により）同定処理の実行が無効とされていた、または、同定不可で終わったかどうか
			{
				// A successful run with a data file whose compounds were not identified returns
				// QUANTI_S_NOTIDENTIFIED instead of S_OK.
				ret = IoModuleResult.QUANTI_S_NOTIDENTIFIED;
			}

			return ret;
		}

		/// <summary>
		/// Loads this object's parameters and calibration info first. Without a data file it
		/// rebuilds the curves from stored calibration data on this object; with one it runs the
		/// data-file routine on massDataProcOfData instead.
		/// </summary>
		private IoModuleResult MakeCalcurveForMethod_Group(MassDataProcObject massDataProcOfData, string dataFile, SampleInfoObject sampleInfo, short levelNo, short time, short groupId)
		{
			IoModuleResult ret = LoadPeakPickParam(false);
			if (Tool.Succeeded(ret))
			{
				ret = LoadQuantParam(false);
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadGrouptblParam(false, true, 0);
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

			// データファイル指定指定されなかった場合
			if (dataFile == null)
			{   // 個別データファイルの検量線からの解析は行わない
				return MakeCalcurveForData_Group(dataFile, sampleInfo, levelNo, time, groupId);
			}

			if (Tool.Succeeded(ret))
			{
				ret = massDataProcOfData.MakeCalcurveForData_Group(dataFile, sampleInfo, levelNo, time, groupId);
			}

			return ret;
		}


		/// <summary>
		/// When enable is true, repeat time (1-based, or every repeat when negative) of level
		/// levelNo is included; when false it is excluded. This applies to group groupId, or to
		/// every group when groupId is negative. CheckCalibRunError_Group with code 91 must pass
		/// first, and afterwards all curves are rebuilt.
		/// </summary>
		internal IoModuleResult EnablePoints_Group(short groupId, short levelNo, short time, bool enable)
        {
            int iEnableMode = enable ? 0 : 1;
            IoModuleResult ret = LoadPeakPickParam(false);
			if (Tool.Succeeded(ret))
			{
				ret = LoadQuantParam(false);
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadGrouptblParam(false, true, 0);
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

            // エラーチェック
            ret = CheckCalibRunError_Group(91, groupId, levelNo, time);
            if (Tool.Failed(ret))
            {
                return ret;
            }

			short GroupTblNum = ParamProc._groupTableObj.GetGroupTblCount();
			short StartIdNo;
			short EndIdNo;

			if (groupId < 0)
			{
				StartIdNo = 1;
				EndIdNo = GroupTblNum;
			}
			else
			{
				StartIdNo = groupId;
				EndIdNo = groupId;
			}
			
            // 検量線情報の取得
            int iCalPeakNum = ParamProc._calibGroupObj.GetCalPeakNum();
            for (int iCalPeakNo = 0; iCalPeakNo < iCalPeakNum && Tool.Succeeded(ret); iCalPeakNo++)
            {
                CalibPeak calPeak = ParamProc._calibGroupObj.GetCalPeakForIndexRef(iCalPeakNo);
				if (calPeak != null)
				{
					if (calPeak.IdNo >= StartIdNo && calPeak.IdNo <= EndIdNo)
					{
						if ((calPeak != null) && (calPeak.LevelNo == levelNo))
						{
							// AvAreaRatio is zeroed before CalcAverageArea_Group recomputes it.
							calPeak.AvAreaRatio = 0;
							short aveTimes;
							ret = ParamProc._calibGroupObj.GetAveTimes(out aveTimes, levelNo);
							for (short i = 0; (i < aveTimes) && Tool.Succeeded(ret); i++)
							{
								// PeakInfo bit i stands for repeat i+1. Excluding clears the bit;
								// including sets it only when that repeat's area ratio is positive
								// or the peak's concentration is 0. Example: excluding time 2
								// turns 0b111 into 0b101.
								if ((time < 0) || (i == (time - 1))) // レベル内の全ての回対象かまたは指定された回のとき
								{
									if (iEnableMode == 1)
									{  // 除外
										calPeak.PeakInfo &= (short)~((short)0x0001 << i);
										calPeak.SetEnablePoint((short)(i + 1), false);
									}
									else
									{  // 対象
										calPeak.SetEnablePoint((short)(i + 1), true);
										if ((calPeak.AreaRatio[i] > 0) || calPeak.Conc == 0)
										{
											calPeak.PeakInfo |= (short)((short)0x0001 << i);
										}
									}
								}
							}
							if (Tool.Succeeded(ret))
							{
								// A peak with no enabled repeats left is marked excluded (DeFlag
								// 1); its averages are then recomputed from the remaining bits.
								if (calPeak.PeakInfo == 0)
								{
									calPeak.DeFlag = 1;
								}
								else
								{
									calPeak.DeFlag = 0;
								}
								// 平均面積を計算しなおす。
								CalcAverageArea_Group(calPeak, aveTimes);
							}
						}
					}
				}
            }

			// Rebuilds every group's curve from the updated averages, not just groupId's, and its
			// result replaces ret.
			ret = CreateCurve_Group(-1);    // 検量線を作成しなおす
			if (Tool.Succeeded(ret))
			{
				ParamProc._calibGroupObj.SetModifiedFlag();
			}
            return ret;
        }

		/// <summary>
		/// DeleteLevel_Group passes -1 as time.
		/// </summary>
		private IoModuleResult DeleteFileName_Group(short levelNo, short time)
		{
			return ParamProc._calibGroupObj.DeleteFileName(levelNo, time, true);
		}

		/// <summary>
		/// Deletes a calibration level: after CheckCalibRunError_Group (code 2) passes, it removes
		/// the level's file names and peaks. The level maximum drops by one only when the deleted
		/// level is the highest, so deleting level 3 of 5 keeps 5.
		/// </summary>
		private IoModuleResult DeleteLevel_Group(short levelNo)
		{
			IoModuleResult ret = LoadPeakPickParam(false);
			if (Tool.Succeeded(ret))
			{
				ret = LoadQuantParam(false);
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadGrouptblParam(false, true, 0);
			}
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

			ret = CheckCalibRunError_Group(02, 0, levelNo, 0);
			if (Tool.Failed(ret))
			{
				return ret;
			}

			ret = DeleteFileName_Group(levelNo, -1);
			if (Tool.Failed(ret))
			{
				return ret;
			}

			short iLevelMax = ParamProc._calibGroupObj.GetCalDataLevelMax();// 検量線作成用レベル数を更新
			if (iLevelMax == levelNo)
			{
				iLevelMax--;
				ParamProc._calibGroupObj.SetCalDataLevelMax(iLevelMax);
			}

			ParamProc._calibGroupObj.SetModifiedFlag();
			ParamProc._calibGroupObj.DeleteCalPeak(levelNo);

			return ret;
		}

		/// <summary>
		/// Deletes all calibration info; isDeleteCalData is passed through to DeleteCalibInfoAll.
		/// </summary>
		private IoModuleResult ClearCalcurve_Group(bool isDeleteCalData)
		{
			IoModuleResult ret = LoadGrouptblParam(false, true, 0);
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

			ParamProc._calibGroupObj.DeleteCalibInfoAll(isDeleteCalData);

			ParamProc._calibGroupObj.SetModifiedFlag();

			return ret;
		}

		/// <summary>
		/// groupId -1 deletes all calibration info together with its data; any other value removes
		/// every peak whose IdNo equals groupId. The loop runs from the end so that deleting an
		/// index does not shift peaks not yet visited.
		/// </summary>
		internal IoModuleResult ClearCalcurve_GroupForId(short groupId)
		{
			IoModuleResult ret = LoadGrouptblParam(false, true, 0);
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

			if (-1 == groupId)
			{
				ParamProc._calibGroupObj.DeleteCalibInfoAll(true);
			}
			else
			{
				for (int i = ParamProc._calibGroupObj.GetCalPeakNum() - 1; i >= 0; i--)
				{
					if (ParamProc._calibGroupObj.GetCalPeakForIndexRef(i).IdNo == groupId)
					{
						ParamProc._calibGroupObj.DeleteCalPeakForIndex(i);
					}
				}
			}
			ParamProc._calibGroupObj.SetModifiedFlag();

			return ret;
		}

		/// <summary>
		/// Deletes all curves and, only when that returns S_OK, reallocates empty ones for the
		/// current group count. It returns S_OK even if the reallocation fails.
		/// </summary>
		private IoModuleResult ClearCalcurveFunction_Group()
		{
			IoModuleResult ret = LoadGrouptblParam(false, true, 0);
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

			// 検量線情報を全て削除
			if (ParamProc._calibGroupObj.DeleteCalCurve() == IoModuleResult.S_OK)
			{
				short grcnt = ParamProc._groupTableObj.GetGroupTblCount();
				ret = ParamProc._calibGroupObj.ReallocCalCurve(grcnt);
				ParamProc._calibGroupObj.SetModifiedFlag();
			}

			return IoModuleResult.S_OK;
		}

		/// <summary>
		/// Recomputes a peak's averages over the repeats whose PeakInfo bit is set. The method
		/// comes from the group table of the peak's IdNo when one is found, and otherwise from the
		/// quantitation Method.
		/// </summary>
		private void CalcAverageArea_Group(CalibPeak calPeak, short aveTimes)
		{
			double dSum = 0;
			int iEffTimes = 0;
			// 平均値計算の条件
			IoModuleResult localRet = LoadQuantParam(false);
			QuantitationParam quantParam = null;
			if (Tool.Succeeded(localRet))
			{
				localRet = ParamProc._quantParamObject.GetQuantParamRef(out quantParam);
			}
			List<MassGroupTable> groupTableList = null;
			short qMethod = quantParam.Method;
			if (ParamProc._groupTableObj != null)
			{
				ParamProc._groupTableObj.GetGroupTable(out groupTableList, calPeak.IdNo, 1);
				if (groupTableList != null && groupTableList.Count > 0)
				{
					qMethod = ParamProc._quantParamObject.GetCurrentQMethod(groupTableList[0].QMethod);
				}
			}
			for (short iSum = 0; iSum < aveTimes; iSum++)
			{
				if ((calPeak.PeakInfo & (1 << iSum)) != 0)
				{
					double refValue;
					// The user-defined method (3) averages raw / IS per repeat, where a zero IS
					// gives 0; other methods use AreaRatio. Only positive values are counted, so
					// 0.5, 0 and 0.7 average to (0.5 + 0.7) / 2 = 0.6.
					if (qMethod == 3)
					{
						if (calPeak.AreaIs[iSum] != 0)
						{
							refValue = calPeak.AreaRaw[iSum] / calPeak.AreaIs[iSum];
						}
						else
						{
							refValue = 0;
						}
					}
					else
					{
						refValue = calPeak.AreaRatio[iSum];
					}
					if (refValue > 0)
					{
						iEffTimes++;
						dSum += refValue;
					}
				}
			}
			if (iEffTimes > 0)
			{
				dSum /= iEffTimes;
			}
			else
			{
				dSum = 0;
			}
			calPeak.AvAreaRatio = dSum;

			// データファイルの平均は、採用を除外したandその為に除く回を含めて求める
			dSum = 0;
			iEffTimes = 0;
			for (short iSum = 0; iSum < aveTimes; iSum++)
			{
				if ((calPeak.PeakInfo & (1 << iSum)) != 0)
				{
					if (calPeak.AreaRaw[iSum] > 0)
					{
						iEffTimes++;
					}
					dSum += calPeak.AreaRaw[iSum];
				}
			}
			if (iEffTimes > 0)
			{
				dSum /= iEffTimes;
			}
			else
			{
				dSum = 0;
			}
			calPeak.AvAreaRaw = dSum;

			calPeak.CalculateAveragedSampleAmount(aveTimes);
		}

		/// <summary>
		/// Clears compTbl, then copies the group's identity, IS link, curve settings, coefficients
		/// and level concentrations so the group can be fitted as a compound. PeakCoeff and FactorK
		/// are fixed at 1. compTbl.Conc must be at least as long as groupTbl.Conc, or CopyTo
		/// throws.
		/// </summary>
		internal static void CopyGrouptblToComptbl(MassCompoundTable compTbl, MassGroupTable groupTbl)
		{
			compTbl.Clear();
			compTbl.IdNo = groupTbl.GroupId;
			compTbl.Type = groupTbl.Type;
			compTbl.GrNoIs = groupTbl.IsGrNo;
			compTbl.IdNoIs = groupTbl.IsIdNo;
			compTbl.CalcBy = groupTbl.CalcBy;
			compTbl.Function = groupTbl.Function;
			compTbl.WeightedRegression = groupTbl.WeightedRegression;
			compTbl.ZeroThrough = groupTbl.ZeroThrough;
			compTbl.Name = groupTbl.Name;
			compTbl.Unit = groupTbl.Unit;
			groupTbl.Conc.CopyTo(compTbl.Conc, 0);
			compTbl.F3 = groupTbl.D3rdExp;
			compTbl.F2 = groupTbl.D2ndExp;
			compTbl.F1 = groupTbl.D1stExp;
			compTbl.F0 = groupTbl.D0Exp;
			compTbl.PeakCoeff = 1;
			compTbl.FactorK = 1;
			compTbl.QMethod = groupTbl.QMethod;
		}

		/// <summary>
		/// Replaces the stored curve of groupId, or of every group 1..count when groupId is -1,
		/// with a new CalibCurve and leaves the peaks intact. Any other groupId must pass
		/// CheckGroupId. The all-groups loop stops at the first failed AddCalCurve.
		/// </summary>
		internal IoModuleResult ClearCalCurveOnlyGroup(short groupId)
		{
			IoModuleResult ret = LoadGrouptblParam(false, true, 0);
			if (Tool.Succeeded(ret))
			{
				ret = LoadCalibInfoGroup(false);
			}
			if (Tool.Succeeded(ret) && (-1 != groupId) && !CheckGroupId(groupId))
			{
				ret = IoModuleResult.E_INVALIDARG;
			}
			if (Tool.Failed(ret))
			{
				return ret;
			}

			short grcnt = ParamProc._groupTableObj.GetGroupTblCount();
			if (-1 == groupId)
			{
				for (short id = 1; Tool.Succeeded(ret) && id <= grcnt; id++)
				{
					CalibCurve calibCurve = new CalibCurve();
					if (!ParamProc._calibGroupObj.AddCalCurve(id, calibCurve))
					{
						ret = IoModuleResult.E_FAIL;
					}
				}
			}
			else
			{
				CalibCurve calibCurve = new CalibCurve();
				if (!ParamProc._calibGroupObj.AddCalCurve(groupId, calibCurve))
				{
					ret = IoModuleResult.E_FAIL;
				}
			}
			ParamProc._calibGroupObj.SetModifiedFlag();

			return ret;
		}

        #endregion メソッド変数

		#region カスタムパラメータ採用( back end )

		/// <summary>
		/// Holds per-compound values collected from the peak and quantitation tables. Initialize
		/// resets every field except RetIndex.
		/// </summary>
		internal struct CalPeakData
		{
			public double hight;
			public double area;
			public double conc;
			public double accuracy;
			public bool accuracyRes;
			public double perDev;
			public bool perDevRes;
			public float RetIndex;		// リテンションインデックス
			public void Initialize()
			{
				hight = 0;
				area = 0;
				conc = 0;
				accuracy = 0;
				accuracyRes = false;
				perDev = 0;
				perDevRes = false;
			}
		};

		/// <summary>
		/// 手動同定リファレンスピークに対する、面積(相対比に相当)
		/// ・compoundId 毎の情報
		/// ・面積計算用
		/// </summary>
		internal class RefIdent
		{
			/// <summary>
			/// peak2 with start time
			/// </summary>
			public MassCompoundResults _compResult = new MassCompoundResults();

			/// <summary>
			/// diff from search time
			/// </summary>
			public double _diff;

			public short _successCount;   // 同定成功数（3ポイントチェックで同定するために）

			public short _targetPeakIndex; // ターゲットピークインデックス

			public RefIdent()
			{
			}
		}

		/// <summary>
		/// compoundId毎に、記録する。
		/// </summary>
		internal partial class ManualIdent
		{
			// compoundId
			internal short IdNo { get; set; }
			// rt
			internal int Rt { get; set; }
			// ErrorStatus
			internal short IdError { get; set; }

			/// <summary>
			/// Builds the key from the id zero-padded to four digits, e.g. 12 gives "0012".
			/// </summary>
			internal static string ToKey(short compId)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(compId.ToString("0000"));
				return sb.ToString();
			}
		}

		/// <summary>
		/// Pairs an adduct bit with its name, polarity text and m/z value.
		/// </summary>
		private struct _AdductTbl
		{
			public uint dwAdductBit;
			public string pszAdduct;
			public string pszPosiNega;
			public double dMz;

			public _AdductTbl(uint bit, string name, string polarity, double mz)
			{
				this.dwAdductBit = bit;
				this.pszAdduct = name;
				this.pszPosiNega = polarity;
				this.dMz = mz;
			}
		}
		#endregion
    }
}
