/*
 * Computes quantitation results and QC accuracy figures for each compound of a mass spectrometry
 * data set. CalcQuantitateID checks a 1-based compound ID, picks the quantitation method, writes a
 * concentration into peakTblAry[compId - 1] and updates the compound's error bits, using
 * MSDtCheckRangeOver and MSDtGetCmpdMinMaxConc for the calibration-range bits. ConcCalc loads
 * parameters and tables in order and runs CalcConcAccuracyAll, which calls CalcConcAccuracy and
 * the two check methods for each compound. It then writes the figures and flags into the compound
 * results and recomputes detection and quantitation limits. GetAbsoluteConc turns an area or
 * height into a concentration by inverting the calibration curve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	public partial class MassDataProcObject : LssStgObject
	{
		#region CalcQuantitateID
		/// <summary>
		/// Calculate Quantitate ID.
		/// </summary>
		/// <param name="compTblList"></param>
		/// <param name="sampleInfo"></param>
		/// <param name="peakTblAry"></param>
		/// <param name="compId"></param>
		/// <param name="concForm"></param>
		/// <param name="isCallFromAll"></param>
		/// <returns></returns>
		private IoModuleResult CalcQuantitateID(List<MassCompoundTable> compTblList, SampleInfoObject sampleInfo, CalPeakData[] peakTblAry, short compId, string concForm, bool isCallFromAll)
		{
			// When isCallFromAll is true, the ID range and calibration-curve checks below are
			// skipped and only the sample amount is checked before calculating.
			if (!isCallFromAll)
			{
				short compCount = (short)compTblList.Count;
				// An ID above the highest calibration data ID is not treated as an error: S_OK is
				// returned without touching the peak array or the stored results.
				if (ParamProc._calibrationObj.GetCalDataIdMax() < compId)
				{
					return IoModuleResult.S_OK;
				}
				// Compound IDs are 1-based. With 5 compounds, IDs 1 to 5 pass, while 0, negative
				// IDs or 6 give E_INVALIDARG.
				if ((compCount < compId) || (0 >= compId))
				{
					return IoModuleResult.E_INVALIDARG;
				}
				// Without a calibration curve, the compound's stored result gets bit 0x0004 and is
				// written back before QUANTI_E_NOCALCURVE is returned.
				if (!ParamProc._calibrationObj.IsMakeCalibCurve)	// No calib curve
				{
					MassCompoundResults quResult;
					if (this._compoundResultObj.GetQurListForComp(out quResult, compId))
					{
						quResult.QuError |= 0x0004; // No Calibration Curve
						this._compoundResultObj.AddCompList(compId, quResult);
					}
					return IoModuleResult.QUANTI_E_NOCALCURVE; // returns with No calib curve
				}
			}
			// A zero or negative sample amount ends the calculation here, before the later
			// branches that divide by SampleAmount.
			if (sampleInfo.SampleAmount <= 0)
			{
				return IoModuleResult.QUANTI_E_SAMPLEAMOUNTZERO;
			}

			IoModuleResult ioResult = IoModuleResult.S_OK;
			MassCompoundTable compTblRef = null;
			QuantitationParam quantParam;

			ioResult = GetQuantParamInternalRef(out quantParam);
			if (Tool.Succeeded(ioResult))
			{
				// compTblList is indexed with compId - 1, matching the 1-based IDs checked above.
				compTblRef = compTblList[compId - 1];
			}

			// compTblRef stays null if GetQuantParamInternalRef failed, so the failure is returned
			// before it is dereferenced.
			if (Tool.Failed(ioResult))
			{
				return ioResult;
			}
			// The compound's own QMethod is resolved through the quantitation parameter object
			// into the method number used by both switches below.
			short qMethod = ParamProc._quantParamObject.GetCurrentQMethod(compTblRef.QMethod);

			// Only method 1 (area percent) continues without a calibration curve. Every other
			// method returns S_OK here when no curve was made.
			if ((1 != qMethod) && !ParamProc._calibrationObj.IsMakeCalibCurve)
			{
				return IoModuleResult.S_OK;	// No Calibration Curve
			}

			// Total Area
			double totArea = 0;
			// Method 1 needs the total area and methods 2 and 5 the total concentration as a
			// denominator. Every other method leaves totArea at 0.
			switch (qMethod)
			{
				case 1:
					totArea = GetTotalArea(compTblList, peakTblAry);
					break;
				case 2:
				case 5:
					totArea = GetTotalConc(compTblList, peakTblAry, sampleInfo, true);
					break;
			}

			// Calc target workconc
			peakTblAry[compId - 1].conc = 0;
			// The slot's concentration was just reset, and here the bits in mask 0x01E0 (0x0020,
			// 0x0040, 0x0080 and 0x0100) are removed from the stored error, so range and
			// concentration bits from an earlier run do not remain.
			MassCompoundResults oneResult;
			if (this._compoundResultObj.GetQurListForComp(out oneResult, compId))
			{
				oneResult.QuError = (short)(oneResult.QuError & Tool.BitReverse((int)0x01E0));
				ioResult = this._compoundResultObj.AddCompList(compId, oneResult);
			}

			// Only compounds accepted by IsTypeTargetKind reach the quantitation switch. The
			// argument tells it whether the file is GCMS.
			if (!compTblRef.IsTypeTargetKind(this._fileObj.GetMassType() == MassType.GCMS))
			{
				// Internal standards get their set amount as concentration. With IsAmountMode 1
				// this is the compound table's Conc[0]. Otherwise it is the sample's IsAmount
				// entry for the group number, falling back to Conc[0] for group numbers above 32.
				if (PeakTypes.Is == compTblRef.Type || PeakTypes.IsRef == compTblRef.Type) // IS peak set amount
				{
					if (1 == sampleInfo.IsAmountMode)
					{
						peakTblAry[compId - 1].conc = compTblRef.Conc[0];
					}
					else
					{
						short internalNo = compTblRef.GrNoIs;
						// GrNoIs is used 1-based, so GrNoIs 3 reads sampleInfo.IsAmount[2].
						if (32 >= internalNo)
						{
							peakTblAry[compId - 1].conc = sampleInfo.IsAmount[internalNo - 1];
						}
						else
						{
							peakTblAry[compId - 1].conc = compTblRef.Conc[0];
						}
					}
				}
				// Other non-target types keep conc 0. The status returned is that of the result
				// write-back above.
				return ioResult;
			}

			// GC Offset param
			bool correctFlag = false;
			// Offset correction applies only when the sample level equals OffsetCorrectLevel. In
			// that case methods 3 and 4 force the concentration to 0.
			if (Tool.IsOffsetCorrection(quantParam) && sampleInfo.Level == quantParam.OffsetCorrectLevel)
			{
				correctFlag = true;
			}

			// tmpConc keeps the concentration before dilution or sample-amount scaling. The
			// calibration range test below compares this value.
			double tmpConc = 0;
			switch (qMethod)
			{
				case 1:     // Quantify Area(%)
					QuantArea100(peakTblAry, compTblRef, totArea, compId);
					tmpConc = peakTblAry[compId - 1].conc;
					break;
				case 2:     // Quantify Conc(%)
					QuantArea100Correct(peakTblAry, sampleInfo, compTblList, totArea, compId, true);
					tmpConc = peakTblAry[compId - 1].conc;
					// Method 2 stores the value multiplied by 100, while tmpConc keeps the
					// unscaled value.
					peakTblAry[compId - 1].conc *= 100;
					break;
				case 5:		// Quantify Conc
					QuantArea100Correct(peakTblAry, sampleInfo, compTblList, totArea, compId, true);
					tmpConc = peakTblAry[compId - 1].conc;
					// Method 5 applies the dilution factor only; the sample amount is not used.
					peakTblAry[compId - 1].conc *= sampleInfo.DilutionFactor;
					break;

				case 3:     // Quantify Internal Standard
					// QuantInternal's status is kept, so QUANTI_E_NOINTERNALSTD reaches the error
					// branch at the end of the method.
					ioResult = QuantInternal(sampleInfo, peakTblAry, compTblList, compId, true);
					if (correctFlag)
					{
						peakTblAry[compId - 1].conc = 0;
					}
					tmpConc = peakTblAry[compId - 1].conc;
					// Unless UseDilfactor equals CustomParamCount, the result is scaled. Surrogate
					// SMC compounds on non-GCMS files use the dilution factor only; all others use
					// dilution factor divided by sample amount. For example, conc 2.0, dilution 5
					// and amount 0.5 give 20.
					if (quantParam.UseDilfactor != CustomParamCount)
					{
						if (compTblRef.Type == PeakTypes.SurrogateSmc && _fileObj.GetMassType() != MassType.GCMS)
						{
							peakTblAry[compId - 1].conc = peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor;
						}
						else
						{
							peakTblAry[compId - 1].conc = peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
						}
					}
					break;

				case 4:     // Quantify External Standard(Abs)
					// areaIS is passed as 1, so GetAbsoluteConc works on the raw area or height of
					// the peak.
					ioResult = QuantAbsolute(peakTblAry, sampleInfo, compTblList, 1, compId, true);
					if (correctFlag)
					{
						peakTblAry[compId - 1].conc = 0;
					}
					tmpConc = peakTblAry[compId - 1].conc;
					// The scaling is the same as for method 3. With UseDilfactor equal to
					// CustomParamCount, GetAbsoluteConc has already applied dilution and sample
					// amount to target compounds on the response side.
					if (quantParam.UseDilfactor != CustomParamCount)
					{
						if (compTblRef.Type == PeakTypes.SurrogateSmc && _fileObj.GetMassType() != MassType.GCMS)
						{
							peakTblAry[compId - 1].conc = peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor;
						}
						else
						{
							peakTblAry[compId - 1].conc = peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
						}
					}
					break;

				case 6:		// Standard Addition
					QuantStdAddition(peakTblAry, compId, true);
					tmpConc = peakTblAry[compId - 1].conc;
					// Standard addition always applies the dilution and sample-amount scaling,
					// whatever UseDilfactor holds.
					if (compTblRef.Type == PeakTypes.SurrogateSmc && _fileObj.GetMassType() != MassType.GCMS)
					{
						peakTblAry[compId - 1].conc = peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor;
					}
					else
					{
						peakTblAry[compId - 1].conc = peakTblAry[compId - 1].conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
					}
					break;

				default:	// undefined
					// An unknown method number gives E_FAIL, which also skips the range update
					// below.
					ioResult = IoModuleResult.E_FAIL;
					break;
			}

			if (Tool.Succeeded(ioResult))
			{
				MassCompoundResults wresult = null;
				// ｲﾝﾎﾟｰﾄﾚﾝｼﾞに収まっているか
				if (this._compoundResultObj.GetQurListForComp(out wresult, compId))
				{
					// Range bits are recomputed only when neither 0x0080 nor 0x0100 is set, the
					// bits GetAbsoluteConc sets when a quadratic curve has no positive solution.
					// When no range check applies, all 0x01E0 bits are cleared instead.
					if (MSDtCheckRangeOver(sampleInfo, quantParam, compId))
					{
						if (0 == (wresult.QuError & 0x0080) && 0 == (wresult.QuError & 0x0100))
						{
							short quError = wresult.QuError;
							// The range test uses tmpConc, the value before dilution and
							// sample-amount scaling.
							MSDtGetCmpdMinMaxConc(ref quError, tmpConc, compId);
							wresult.QuError = quError;
						}
					}
					else
					{
						wresult.QuError &= (short)Tool.BitReverse(0x01E0);
					}
					ioResult = this._compoundResultObj.AddCompList(compId, wresult);
				}
			}
			else if (IoModuleResult.QUANTI_E_NOINTERNALSTD == ioResult)
			{
				// A missing internal standard is recorded as bit 0x0002 on the stored result, and
				// the error status is still returned to the caller.
				MassCompoundResults wresult = null;

				// NoInternalスタンダードをエラーに立てる
				if (this._compoundResultObj.GetQurListForComp(out wresult, compId))
				{
					wresult.QuError |= (0x0002);	// No Internal Standard
					this._compoundResultObj.AddCompList(compId, wresult);
				}
			}

			return ioResult;
		}

		/// <summary>
		/// Get MaxMin conc from calib table.
		/// </summary>
		/// <param name="quError"></param>
		/// <param name="workConc"></param>
		/// <param name="compId"></param>
		private void MSDtGetCmpdMinMaxConc(ref short quError, double workConc, short compId)
		{
			// The bounds start inverted, so the first counted calibration point sets both minimum
			// and maximum.
			double maxConc = double.MinValue;
			double minConc = double.MaxValue;
			int countNum = 0;
			IoModuleResult result = IoModuleResult.S_OK;

			List<CalibPeak> calibPeakList;
			// Only points whose IdNo equals compId and whose DeFlag is 0 are counted. The loop
			// stops at once if the fetch did not succeed.
			result = ParamProc._calibrationObj.GetCalPeakForIDRef(out calibPeakList, compId);
			for (short j = 0; (j < calibPeakList.Count) && (Tool.Succeeded(result)); j++)
			{
				CalibPeak calPeakRef = calibPeakList[j];
				if (compId == calPeakRef.IdNo)
				{
					if (0 == calPeakRef.DeFlag)
					{
						if (calPeakRef.Conc < minConc)
						{
							minConc = calPeakRef.Conc;
						}
						if (calPeakRef.Conc > maxConc)
						{
							maxConc = calPeakRef.Conc;
						}
						countNum++;
					}
				}
			}
			// With no usable points the bounds become the whole double range, so neither bit can
			// be set. With one point the lower bound becomes 0, so a single standard at 10 gives
			// the range 0 to 10.
			if (0 == countNum)
			{
				minConc = double.MinValue;
				maxConc = double.MaxValue;
			}
			else if (1 == countNum)
			{
				minConc = 0;
			}
			// Bits 0x0040 and 0x0020 are cleared and then set again from workConc: 0x0040 when it
			// is below the minimum and 0x0020 when it is above the maximum. With range 1 to 50 and
			// workConc 60, only 0x0020 is set.
			quError = (short)(quError & Tool.BitReverse(0x0040 | 0x0020));
			if (workConc < minConc)
			{
				quError = (short)(quError | 0x0040);
			}
			if (workConc > maxConc)
			{
				quError = (short)(quError | 0x0020);
			}
		}

		/// <summary>
		/// Check work conc is range over input.
		/// </summary>
		/// <param name="sampleInfo">sample information object</param>
		/// <param name="quantParam">Qunatitative paramater object</param>
		/// <param name="idNo">ID number to be checked</param>
		/// <returns>true for range over. false for in range.</returns>
		private bool MSDtCheckRangeOver(SampleInfoObject sampleInfo, QuantitationParam quantParam, short idNo)
		{
			CalibCurve calibCurve = new CalibCurve();

			List<MassCompoundTable> compTbl;
			// The compound's own QMethod overrides quantParam.Method when the table lookup returns
			// at least one entry.
			ParamProc._compoundTableObj.GetCompTable(out compTbl, idNo, 1);
			short qMethod = quantParam.Method;
			if ((null != compTbl) && (0 < compTbl.Count))
			{
				qMethod = ParamProc._quantParamObject.GetCurrentQMethod(compTbl[0].QMethod);
			}

			// GetCalCurve true is calib available. false is not calib.
			if (ParamProc._calibrationObj.GetCalCurve(calibCurve, idNo))
			{
				// The result is true only when a curve exists and both inputs are non-null. The
				// sample must also not be a Standard, the method not 1, 2 or 5, and the curve
				// function not 7, 8 or 9, nor a GCMS curve with CalFlag 0.
				if ((null != sampleInfo) && (null != quantParam))
				{
					if ((SampleTypeKind.Standard == sampleInfo.SampleTypeID) ||
						(1 == qMethod) || (2 == qMethod) || (5 == qMethod))
					{
						return false;
					}
					if (7 == calibCurve.Function || 8 == calibCurve.Function || 9 == calibCurve.Function ||
						(MassType.GCMS == _fileObj.GetMassType() && 0 == calibCurve.CalFlag))
					{
						return false;
					}
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Quant Standard Addition
		/// </summary>
		/// <param name="peakTblAry"></param>
		/// <param name="id"></param>
		/// <param name="isComp"></param>
		private void QuantStdAddition(CalPeakData[] peakTblAry, short id, bool isComp)
		{
			CalibCurve calibCurve = new CalibCurve();
			bool result = false;

			// isComp selects the compound calibration object; false selects the group calibration
			// object.
			if (isComp)
			{
				result = ParamProc._calibrationObj.GetCalCurve(calibCurve, id);
			}
			else
			{
				result = ParamProc._calibGroupObj.GetCalCurve(calibCurve, id);
			}

			// a1 is not zero and calib function is defined.
			if (result && (1 == calibCurve.Function) && (0.0 != calibCurve.F1))
			{
				// The concentration is F0 divided by F1, so F0 4 and F1 2 give 2. If the curve is
				// missing, not function 1, or has F1 0, the slot keeps its earlier value, which
				// CalcQuantitateID has reset to 0.
				peakTblAry[id - 1].conc = calibCurve.F0 / calibCurve.F1;
			}
		}
		#endregion

		#region CalcConcAccuracyAll
		/// <summary>
		/// Calc Concentration accuracy for all.
		/// </summary>
		/// <param name="sampleInfo"></param>
		/// <param name="accuracyAry">accuracy array (result array)</param>
		/// <param name="perDevAry">relative deviation array</param>
		/// <param name="deviationAry">deviation array</param>
		/// <param name="stdConcAry">STD Concentration array</param>
		/// <param name="accuracyJudgeAry">accuracy judgement array</param>
		/// <param name="perDevJudgeAry">relative deviation judgement array</param>
		/// <returns>result</returns>
		private IoModuleResult CalcConcAccuracyAll(SampleInfoObject sampleInfo, double[] accuracyAry, double[] perDevAry,
			double[] deviationAry, double[] stdConcAry, bool[] accuracyJudgeAry, bool[] perDevJudgeAry)
		{
			// Every output array must be non-null and at least as long as the compound table
			// count. Any null argument gives E_INVALIDARG.
			if ((null == sampleInfo) || (null == accuracyAry) || (null == perDevAry) ||
				(null == deviationAry) || (null == stdConcAry) || (null == accuracyJudgeAry) ||
				(null == perDevJudgeAry))
			{
				return IoModuleResult.E_INVALIDARG;
			}
			IoModuleResult ioResult = IoModuleResult.S_OK;
			QCCheckParam qcCheckParamRef = null;
			QCCheckSample qcCheckRef = null;

			ioResult = GetQCCheckParamInternalRef(out qcCheckParamRef);		// get check param

			// The sample type selects the QC limit set: Standard, any control kind, Spiked or
			// Unspiked share the Spiked set, and every other type uses the Unknown set.
			if (SampleTypeKind.Standard == sampleInfo.SampleTypeID)				// check sample or not
			{
				qcCheckRef = qcCheckParamRef.Standard;
			}
			else if (Tool.IsTypeControlKind(sampleInfo.SampleTypeID))			// check sample or not
			{
				qcCheckRef = qcCheckParamRef.Control;
			}
			else if (SampleTypeKind.Spiked == sampleInfo.SampleTypeID ||
					SampleTypeKind.Unspiked == sampleInfo.SampleTypeID)	// spike or unspike
			{
				qcCheckRef = qcCheckParamRef.Spiked;
			}
			else
			{
				qcCheckRef = qcCheckParamRef.Unknown;
			}

			// get all the accuracy
			int cmpdCount = ParamProc._compoundTableObj.GetCompTblCount();
			// The loop also stops once the QC parameter fetch or any compound lookup fails. Slot i
			// belongs to compound ID i + 1 and is first reset to the not-computed markers:
			// double.MaxValue, stdConc 0 and both judgements true.
			for (int i = 0; (i < cmpdCount) && Tool.Succeeded(ioResult); i++)
			{
				accuracyAry[i] = double.MaxValue;
				perDevAry[i] = double.MaxValue;
				deviationAry[i] = double.MaxValue;
				stdConcAry[i] = 0;
				accuracyJudgeAry[i] = true;
				perDevJudgeAry[i] = true;
				MassCompoundTable compTblOne;
				ioResult = ParamProc._compoundTableObj.GetCompTblOneRef(out compTblOne, (short)(i + 1));
				MassCompoundResults cResultsOne = null;
				if (Tool.Succeeded(ioResult))
				{
					cResultsOne = _compoundResultObj.GetQurListForCompRef((short)(i + 1));
					// A compound table entry without a results entry ends the loop with E_FAIL.
					if (null == cResultsOne)
					{
						ioResult = IoModuleResult.E_FAIL;
					}
				}

				// Acc, Dev, Diff Calculation
				if (Tool.Succeeded(ioResult))
				{
					// When CalcConcAccuracy succeeds, accuracy and relative deviation are judged
					// against the selected QC limits. Otherwise the not-computed markers are
					// restored.
					if (Tool.Succeeded(CalcConcAccuracy(sampleInfo, compTblOne, cResultsOne, ref accuracyAry[i], ref perDevAry[i], ref deviationAry[i], ref stdConcAry[i])))
					{
						// acc check
						accuracyJudgeAry[i] = CheckConcAccuracy(accuracyAry[i], qcCheckRef);
						// dev check
						perDevJudgeAry[i] = CheckConcPerDev(perDevAry[i], qcCheckRef);
					}
					else
					{
						accuracyAry[i] = double.MaxValue;
						perDevAry[i] = double.MaxValue;
						deviationAry[i] = double.MaxValue;
						accuracyJudgeAry[i] = true;
						perDevJudgeAry[i] = true;
					}
				}
			}
			return ioResult;
		}
		#endregion

		#region ConcCalc
		/// <summary>
		/// Conc Calc.
		/// </summary>
		/// <param name="sampleInfo">sample information</param>
		/// <returns>result</returns>
		private IoModuleResult ConcCalc(SampleInfoObject sampleInfo)
		{
			// load param first
			IoModuleResult ioResult = LoadPeakPickParam(false);
			// Each load runs only if every earlier one succeeded. The first failure is returned
			// before any result is changed.
			if (Tool.Succeeded(ioResult))
			{
				ioResult = LoadQuantParam(false);
			}
			if (Tool.Succeeded(ioResult))
			{
				ioResult = LoadComptblParam(false, true, 0);
			}
			if (Tool.Succeeded(ioResult))
			{
				ioResult = LoadQCCheckParam(false);
			}
			if (Tool.Succeeded(ioResult))
			{
				ioResult = LoadPeakPickParam(false);
			}
			if (Tool.Succeeded(ioResult))
			{
				ioResult = LoadPeakTbl();
			}

			if (Tool.Succeeded(ioResult))
			{
				ioResult = LoadQurTable();
			}

			if (Tool.Failed(ioResult))
			{
				return ioResult;
			}

			double[] accuracyAry = null; //結果が入ります
			double[] perDevAry = null;
			double[] deviationAry = null;
			double[] stdConcAry = null;
			bool[] accuracyJudgeAry = null;
			bool[] perDevJudgeAry = null;
			if (Tool.Succeeded(ioResult))
			{
				// All six arrays are sized by the compound table count and filled by
				// CalcConcAccuracyAll.
				short compTblCount = ParamProc._compoundTableObj.GetCompTblCount();
				accuracyAry = new double[compTblCount];
				perDevAry = new double[compTblCount];
				deviationAry = new double[compTblCount];
				stdConcAry = new double[compTblCount];
				accuracyJudgeAry = new bool[compTblCount];
				perDevJudgeAry = new bool[compTblCount];
				if ((null == accuracyAry) || (null == perDevAry) || (null == deviationAry) ||
					(null == stdConcAry) || (null == accuracyJudgeAry) || (null == perDevJudgeAry))
				{
					ioResult = IoModuleResult.E_OUTOFMEMORY;
				}
				else
				{
					// Acc, Dev, Diff calculation for all
					ioResult = CalcConcAccuracyAll(sampleInfo, accuracyAry, perDevAry, deviationAry, stdConcAry, accuracyJudgeAry, perDevJudgeAry);
				}
			}

			short tableCount = ParamProc._compoundTableObj.GetCompTblCount();
			// The write-back loop runs up to the highest compound result ID and reads array slot i
			// for compound ID i + 1.
			short modCount = _compoundResultObj.GetCompIdMax();

			// Write to compound results table
			for (int i = 0; (i < modCount) && Tool.Succeeded(ioResult); i++)
			{
				MassCompoundResults cResultsOne = _compoundResultObj.GetQurListForCompRef((short)(i + 1));
				// ConcCalcFlag is rebuilt from 0. 0x0004 marks a computed accuracy and 0x0008 a
				// failed accuracy judgement, 0x0010 and 0x0020 do the same for relative deviation,
				// and 0x0040 marks a computed deviation. Values still at double.MaxValue are
				// stored as 0.
				cResultsOne.ConcCalcFlag = 0;
				cResultsOne.StdConc = stdConcAry[i];

				if (accuracyAry[i] != double.MaxValue)
				{
					cResultsOne.ConcCalcFlag |= 0x0004;
					if (!accuracyJudgeAry[i])
					{
						cResultsOne.ConcCalcFlag |= 0x0008;
					}
					cResultsOne.Accuracy = accuracyAry[i];
				}
				else
				{
					cResultsOne.Accuracy = 0;
				}
				if (perDevAry[i] != double.MaxValue)
				{
					cResultsOne.ConcCalcFlag |= 0x0010;
					if (!perDevJudgeAry[i])
					{
						cResultsOne.ConcCalcFlag |= 0x0020;
					}
					cResultsOne.Diff = perDevAry[i];
				}
				else
				{
					cResultsOne.Diff = 0;
				}
				if (deviationAry[i] != double.MaxValue)
				{
					cResultsOne.ConcCalcFlag |= 0x0040;
					cResultsOne.Deviation = deviationAry[i];
				}
				else
				{
					cResultsOne.Deviation = 0;
				}
				_compoundResultObj.SetModifiedFlag();
			}

			// calculate Limit of Detection
			for (short i = 1; (i <= tableCount) && Tool.Succeeded(ioResult); i++)
			{
				HakeiParam hakeiParam;
				ioResult = GetPeakPickParam(out hakeiParam, i);
				List<MassPeakTable> peakTables = null;
				if (Tool.Succeeded(ioResult))
				{
					ioResult = GetPeakDataFromCompTblRef(out peakTables, i, 0);
				}
				if (Tool.Succeeded(ioResult))
				{
					int cont = peakTables.Count;
					for (int j = 0; j < cont; j++)
					{
						MassPeakTable peakTableRef = peakTables[j];
						// Both flag bits and both values are cleared first, so peaks with zero
						// height or no ID end with limit 0 and the bit unset.
						peakTableRef.CalcFlag &= Tool.BitReverse((byte)MassPeakTable.CalcFlagBit.DetectLimit);
						peakTableRef.DetectLimit = 0;
						if ((0 < peakTableRef.Height) && (0 < peakTableRef.IdNo))
						{
							peakTableRef.CalcFlag |= (byte)MassPeakTable.CalcFlagBit.DetectLimit;
							// Limit = coefficient × Conc × Noise / Height. For example,
							// coefficient 3, Conc 10, Noise 2 and Height 100 give 0.6. The Height
							// > 0 test prevents division by zero.
							peakTableRef.DetectLimit = hakeiParam.DetectLimitCoef * peakTableRef.Conc * peakTableRef.Noise / peakTableRef.Height;
						}
						peakTableRef.CalcFlag &= Tool.BitReverse((byte)MassPeakTable.CalcFlagBit.QuantLimit);
						peakTableRef.QuantLimit = 0;
						if ((0 < peakTableRef.Height) && (0 < peakTableRef.IdNo))
						{
							peakTableRef.CalcFlag |= (byte)MassPeakTable.CalcFlagBit.QuantLimit;
							peakTableRef.QuantLimit = hakeiParam.QuantLimitCoef * peakTableRef.Conc * peakTableRef.Noise / peakTableRef.Height;
						}
					}

					_peakTableObject.SetModifiedFlag();
				}
			}

			return ioResult;

		}
		#endregion

		#region CalcConcAccuracy
		/// <summary>
		/// Calc Concentration accuracy for each compound.
		/// Returns four results( "Acc","Diff","Dev","Std Conc" ) 
		/// when return is S_OK.
		/// </summary>
		/// <param name="sampleInfo">sample information</param>
		/// <param name="compTbl">compound table</param>
		/// <param name="compResult">compound results</param>
		/// <param name="pdAccuracy">accuracy value (return)</param>
		/// <param name="pdPerDev">relative deviation value (return)</param>
		/// <param name="pdDeviation">deviation value (return)</param>
		/// <param name="stdConc">std concentration value (return)</param>
		/// <returns>result</returns>
		private IoModuleResult CalcConcAccuracy(SampleInfoObject sampleInfo, MassCompoundTable compTbl, MassCompoundResults compResult,
			ref double pdAccuracy, ref double pdPerDev, ref double pdDeviation, ref double stdConc)
		{
			QuantitationParam quantParam;

			// Every case where accuracy has no meaning returns S_FALSE and leaves the ref outputs
			// untouched. These are missing parameters, methods 1, 2 or 5, no calibration curve,
			// function 7, 8 or 9, or a GCMS curve with CalFlag 0.
			if (Tool.Failed(GetQuantParamInternalRef(out quantParam)))
			{
				return IoModuleResult.S_FALSE;
			}

			short qMethod = ParamProc._quantParamObject.GetCurrentQMethod(compTbl.QMethod);
			if ((2 == qMethod) || (1 == qMethod) || (5 == qMethod))
			{
				return IoModuleResult.S_FALSE;
			}

			CalibCurve calibCurve = new CalibCurve();

			if (ParamProc._calibrationObj.GetCalCurve(calibCurve, compTbl.IdNo))
			{
				// A compound Function of 0 means the global quantitation function applies.
				short calFunc = (0 == compTbl.Function) ? quantParam.Function : compTbl.Function;
				if ((7 == calFunc) || (8 == calFunc) || (9 == calFunc) ||
					(MassType.GCMS == _fileObj.GetMassType() && 0 == calibCurve.CalFlag))
				{
					return IoModuleResult.S_FALSE;
				}
			}
			else
			{
				return IoModuleResult.S_FALSE;
			}

			double sampleAmount = 0;
			// The expected amount for Standard, control and UnknownSystem samples is the level
			// concentration times FactorK, multiplied by sample amount when UseDilfactor is 11.
			// Spiked samples use Additive. Other types return S_FALSE.
			if ((SampleTypeKind.Standard == sampleInfo.SampleTypeID) || // StandardCompound check sample or not
				 (Tool.IsTypeControlKind(sampleInfo.SampleTypeID)) || // OtherControl check sample or not
				 (SampleTypeKind.UnknownSystem == sampleInfo.SampleTypeID))	   // UnknownSystem
			{
				// Level must lie between 1 and Conc.Length, so Level 2 reads Conc[1].
				if ((1 <= sampleInfo.Level) && (compTbl.Conc.Length >= sampleInfo.Level))
				{
					if (11 == quantParam.UseDilfactor)
					{
						sampleAmount = compTbl.Conc[sampleInfo.Level - 1] * compTbl.FactorK * sampleInfo.SampleAmount;
					}
					else
					{
						sampleAmount = compTbl.Conc[sampleInfo.Level - 1] * compTbl.FactorK;
					}
				}
				else
				{
					return IoModuleResult.S_FALSE;
				}
			}
			else if (SampleTypeKind.Spiked == sampleInfo.SampleTypeID) // Spiked sample
			{
				sampleAmount = compTbl.Additive;
			}
			else
			{
				return IoModuleResult.S_FALSE;
			}

			double workConc = 0;
			// The stored concentration is reversed back to curve units. Surrogate SMC compounds on
			// non-GCMS files are divided by the dilution factor; all others are multiplied by
			// sample amount and divided by dilution factor, undoing the scaling in
			// CalcQuantitateID.
			if (compTbl.Type == PeakTypes.SurrogateSmc && _fileObj.GetMassType() != MassType.GCMS)
			{
				workConc = compResult.Conc / sampleInfo.DilutionFactor;
			}
			else
			{
				workConc = compResult.Conc * sampleInfo.SampleAmount / sampleInfo.DilutionFactor;
			}

			// An expected 10 and a measured 9 give accuracy 90, relative deviation -10 and
			// deviation -1. With an expected amount of 0 or less, accuracy and relative deviation
			// stay 0.
			pdAccuracy = 0;
			if (sampleAmount > 0)
			{
				pdAccuracy = (workConc / sampleAmount) * 100;
			}

			pdPerDev = 0;
			if (sampleAmount > 0)
			{
				pdPerDev = ((workConc - sampleAmount) / sampleAmount) * 100;
			}

			pdDeviation = workConc - sampleAmount;

			stdConc = sampleAmount;

			return IoModuleResult.S_OK;
		}
		#endregion

		#region CheckConcAccuracy
		/// <summary>
		/// Check conc accuracy.
		/// </summary>
		/// <param name="accuracy"></param>
		/// <param name="qcSample"></param>
		/// <returns></returns>
		internal static bool CheckConcAccuracy(double accuracy, QCCheckSample qcSample)
		{
			// Returns true unless the check is enabled and the value lies outside the inclusive
			// limits. With limits 80 and 120, 79.9 fails and 120 passes.
			bool isResult = true;

			// check accuracy
			if (qcSample.IsUseAccurary)
			{
				if ((accuracy < qcSample.AccuracyDownLimit) ||
					(accuracy > qcSample.AccuracyUpLimit))
				{
					isResult = false;
				}
			}
			return isResult;
		}
		#endregion

		#region CheckConcPerDev
		/// <summary>
		/// Check conc per dev.
		/// </summary>
		/// <param name="perDev"></param>
		/// <param name="qcSample"></param>
		/// <returns></returns>
		internal static bool CheckConcPerDev(double perDev, QCCheckSample qcSample)
		{
			// The check is symmetric around 0. With DevPercRange 15, values from -15 to 15 pass
			// and 15.1 fails. When the check is disabled, the result is true.
			bool isResult = true;
			if (qcSample.IsUseDevPerc)
			{
				if ((perDev < -qcSample.DevPercRange) ||
					(perDev > qcSample.DevPercRange))
				{
					isResult = false;
				}
			}
			return isResult;
		}
		#endregion

		#region QuantAbsolute
		/// <summary>
		/// Quantitate absolute.
		/// </summary>
		/// <param name="peakTblAry"></param>
		/// <param name="sampleInfo"></param>
		/// <param name="compTblList"></param>
		/// <param name="areaIS"></param>
		/// <param name="compId"></param>
		/// <param name="bIsComp"></param>
		/// <returns></returns>
		private IoModuleResult QuantAbsolute(CalPeakData[] peakTblAry, SampleInfoObject sampleInfo, List<MassCompoundTable> compTblList, double areaIS, short compId, bool bIsComp)
		{
			// The result of GetAbsoluteConc always overwrites the compound's slot, including the 0
			// left by early exits.
			double conc = 0;
			IoModuleResult ioResult = GetAbsoluteConc(ref conc, peakTblAry, sampleInfo, compTblList, areaIS, compId, bIsComp);
			peakTblAry[compId - 1].conc = conc ;
			return ioResult;
		}

		/// <summary>
		/// Get Absolute Conc.
		/// </summary>
		/// <param name="calcConc"></param>
		/// <param name="peakTblAry"></param>
		/// <param name="sampleInfo"></param>
		/// <param name="compTblList"></param>
		/// <param name="areaIS"></param>
		/// <param name="compId"></param>
		/// <param name="bIsComp"></param>
		/// <returns></returns>
		private IoModuleResult GetAbsoluteConc(ref double calcConc, CalPeakData[] peakTblAry, SampleInfoObject sampleInfo, List<MassCompoundTable> compTblList, double areaIS, short compId, bool bIsComp)
		{
			// calcConc starts at 0, so every early return yields zero, including a missing curve
			// that still returns S_OK.
			calcConc = 0;
			double workConc = 0;
			MassCompoundTable compTblRef = compTblList[compId - 1];
			CalibCurve calibCurve = new CalibCurve();
			IoModuleResult ioResult = IoModuleResult.S_OK;
			bool retGet = false;

			if (bIsComp)
			{
				retGet = ParamProc._calibrationObj.GetCalCurve(calibCurve, compId);
			}
			else
			{
				retGet = ParamProc._calibGroupObj.GetCalCurve(calibCurve, compId);
			}
			if (!retGet)
			{
				return IoModuleResult.S_OK;
			}
			// GC Offset param
			bool correctFlag = false;
			QuantitationParam quantParamRef;
			// Offset correction here depends only on the parameter and on the sample being a
			// Standard, not on the level test used in CalcQuantitateID.
			ioResult = ParamProc._quantParamObject.GetQuantParamRef(out quantParamRef);
			if (Tool.Succeeded(ioResult))
			{
				if (Tool.IsOffsetCorrection(quantParamRef))
				{
					correctFlag = true;
				}
			}
			if ((correctFlag) && (SampleTypeKind.Standard == sampleInfo.SampleTypeID))
			{
				// CalcBy 1 uses peak area and any other value peak height. For corrected Standard
				// samples, BlankOffset is subtracted first: area 1500, offset 500 and areaIS 1
				// give 1000.
				if (1 == compTblRef.CalcBy)
				{
					workConc = (peakTblAry[compId - 1].area - calibCurve.BlankOffset) / areaIS;
				}
				else
				{
					workConc = (peakTblAry[compId - 1].hight - calibCurve.BlankOffset) / areaIS;
				}
			}
			else
			{
				if (1 == compTblRef.CalcBy)
				{
					workConc = peakTblAry[compId - 1].area / areaIS;
				}
				else
				{
					workConc = peakTblAry[compId - 1].hight / areaIS;
				}
			}
			// When UseDilfactor equals CustomParamCount, target compounds are scaled on the
			// response side. A zero dilution factor or sample amount is treated as 1 so neither
			// becomes a divisor of 0.
			if (null != quantParamRef && 
				CustomParamCount == quantParamRef.UseDilfactor && 
				PeakTypes.Target == compTblRef.Type &&
				null != sampleInfo)
			{
				float afSampleAmount = (0 == sampleInfo.SampleAmount) ? 1 : sampleInfo.SampleAmount;
				float afDilutionFactor = (0 == sampleInfo.DilutionFactor) ? 1 : sampleInfo.DilutionFactor;

				workConc *= afDilutionFactor;
				workConc /= afSampleAmount;
			}

			workConc *= compTblRef.PeakCoeff;		//Multiple Peak Coeff after Area to Conc
			double minHeight = 1.0e+9;
			bool makeDummyPointFlag = false;
			double dummyPoint = 0;

			// ZeroThrough 3 with function 1, 3 or 4 finds the calibration point with the smallest
			// concentration, held in minHeight. It evaluates F3x³ + F2x² + F1x + F0 there, and a
			// response below that value switches to a line through the origin and that point.
			if (3 == compTblRef.ZeroThrough)
			{
				if ((1 == calibCurve.Function) ||
					(3 == calibCurve.Function) ||
					(4 == calibCurve.Function))
				{
					double[] heightA = new double[64];
					double[] concA = new double[64];
					int numOfPoints = GetPointData(compTblList, heightA, concA, compId, bIsComp);
					for (int i = 0; numOfPoints > i; i++)
					{
						if (minHeight > concA[i])
						{
							minHeight = concA[i];
							dummyPoint = heightA[i];
						}
					}
					dummyPoint = calibCurve.F3 * minHeight * minHeight * minHeight + calibCurve.F2 * minHeight * minHeight + calibCurve.F1 * minHeight + calibCurve.F0;
					if (dummyPoint > workConc)
					{
						makeDummyPointFlag = true;
					}
				}
			}

			CBaseEditTemplate cBaseEditTemplateObj = null;
			C2Without0 c2Without0Obj = null;
			CSimpleCCTemplate cSimpleCCTemplateObj = null;
			CKFactor cKFactorObj = null;
			CNormalPolyTemplate cNormalPolyTemplateObj = null;
			double[] resultArea = new double[64];
			double[] conc = new double[64];
			int result = 0;
			int numPoint = 0;

			try
			{
				// Functions 7, 8, 9 and GCMS curves with CalFlag 0 go through a base edit template
				// that maps the response with XtoY. Nothing is written when no template is made.
				if (8 == calibCurve.Function || 7 == calibCurve.Function || 9 == calibCurve.Function ||
					(MassType.GCMS == _fileObj.GetMassType() && 0 == calibCurve.CalFlag))
				{
					cBaseEditTemplateObj = MakeBaseEditTemplate(calibCurve, compTblRef);
					if (cBaseEditTemplateObj != null)
					{
						cBaseEditTemplateObj.XtoY(workConc, ref calcConc);
					}
				}
				else
				{
					// The polynomial template is used for function 6, or for any function other
					// than 2 that has a quadratic or cubic term, unless the dummy-point line was
					// chosen. With no calibration points the result stays 0.
					if ((6 == calibCurve.Function) ||
						((2 != calibCurve.Function) &&
						((0 != calibCurve.F2) || (0 != calibCurve.F3)) &&
						!(makeDummyPointFlag)))
					{
						numPoint = GetPointData(compTblList, resultArea, conc, compId, bIsComp);
						if (0 == numPoint)
						{
							return IoModuleResult.S_OK;
						}
						cNormalPolyTemplateObj = MakeNormalPolyTemplate(calibCurve, compTblRef, resultArea, conc, (short)numPoint);

						if (cNormalPolyTemplateObj.IsWorkingCurveValid())
						{
							// When YtoX returns -10 for a quadratic curve (F3 0), the sign of F2
							// chooses bit 0x0080 or 0x0100. Compounds get it on their result, and
							// GCMS files also set IdError bit 0x2000; groups get it on the group
							// result.
							result = cNormalPolyTemplateObj.YtoX(workConc, ref calcConc);

							//X2に正となる解が無い場合は無解
							if ((-10 == result) && (0 == calibCurve.F3))
							{
								if (bIsComp)
								{
									MassCompoundResults quResult;
									if (this._compoundResultObj.GetQurListForComp(out quResult, compId))
									{
										if (0 > calibCurve.F2)
										{
											quResult.QuError |= 0x0080;	// From Conc. Error
										}
										else
										{
											quResult.QuError |= 0x0100;	// From Conc. Over(+)
										}
										if (MassType.GCMS == this._fileObj.GetMassType())
										{
											quResult.IdError |= 0x2000; // From Conc. Error
										}
									}
									this._compoundResultObj.AddCompList(compId, quResult);
								}
								else
								{
									MassGroupResults grResult = this._groupResultObj.GetGroupResultRef(compId);
									if (0 > calibCurve.F2)
									{
										grResult.GroupError |= 0x0080;	// From Conc. Error
									}
									else
									{
										grResult.GroupError |= 0x0100;	// From Conc. Over(+)
									}
								}
							}

							//区分点→濃度換算の結果,正となる解が無い場合は強制的に一つだけ求める
							if ((0 == calibCurve.F3) && (0 > calcConc))
							{
								// For a negative quadratic result, the solver's solution flag is
								// set to 0x0400 | 0x0004 and YtoX runs again, unless the flag's
								// low byte already equals 0x0008.
								c2Without0Obj = (C2Without0)cNormalPolyTemplateObj.GetTransObject();
								if (null != c2Without0Obj)
								{
									if ((c2Without0Obj.GetSolutionFlag() & 0x00FF) != 0x0008)
									{
										c2Without0Obj.SetSolutionFlag(0x0400 | 0x0004);
										result = cNormalPolyTemplateObj.YtoX(workConc, ref calcConc);
									}
								}
							}
						}
					}
					else
					{
						// The linear coefficients come from the dummy point (slope dummyPoint /
						// minHeight, intercept 0), from a piecewise lookup for function 2, or from
						// F1 and F0.
						double coeff1 = 0;
						double coeff0 = 0;

						cSimpleCCTemplateObj = new CSimpleCCTemplate();

						cSimpleCCTemplateObj.Initialize(new CKFactor(), null, null);
						cKFactorObj = (CKFactor)cSimpleCCTemplateObj.GetTransObject();

						if (makeDummyPointFlag && (0 != minHeight))
						{
							coeff1 = dummyPoint / minHeight;
							coeff0 = 0;
						}
						else
						{
							if (2 == calibCurve.Function)
							{
								GetMultiLinierCoeffcients(compTblList, workConc, ref coeff1, ref coeff0, compId, bIsComp);
							}
							else
							{
								coeff1 = calibCurve.F1;
								coeff0 = calibCurve.F0;
							}
						}
						if (0 != coeff1)
						{
							// The k-factor receives 1/F1 and -F0/F1, the inverse of y = F1x + F0.
							// With F1 2, F0 4 and response 10, the result is 3. A zero slope
							// leaves calcConc at 0.
							cKFactorObj.SetCoefficients((1 / coeff1), ((coeff0 / coeff1) * -1));

							result = cSimpleCCTemplateObj.UpdateWorkingCurve();

							cSimpleCCTemplateObj.YtoX(workConc, ref calcConc);
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception from the template objects is reported as E_OUTOFMEMORY, and
				// calcConc keeps whatever was written before it.
				ioResult = IoModuleResult.E_OUTOFMEMORY;
			}
			return ioResult;
		}
		#endregion

	}
}
