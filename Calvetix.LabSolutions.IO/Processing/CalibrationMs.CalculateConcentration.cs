/*
 * Computes mass-spectrometry concentrations at group level and at compound level, then copies the
 * numbers and status bits into result objects. CalcQuantitateGroup and CalcQuantitateCompound
 * follow the same pattern. Each resolves the quantitation method through GetCurrentQMethod and
 * precomputes a total area or total concentration for the total-area methods. It then writes conc
 * into the CalPeakData entry at index id minus one and scales that value by dilution factor and
 * sample amount. QuantitateCompound first reconciles curve coefficients with the compound table
 * and optionally sets a retention index. It then runs CalcQuantitateCompound and copies the
 * outcome through SetCalcResultToCompResult. CalcPeakConcGroup and CalculateConcRelatedProperties
 * turn accuracy and deviation values into ConcCalcFlag and error bits, using double.MaxValue to
 * mean "not computed".
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing
{
    public static partial class CalibrationMs
    {
        #region Calculate Concentration

        /// <summary>
        /// Computes one group's concentration into peakTblAry[groupId - 1].conc, where groupId is
        /// 1-based. It returns QUANTI_E_SAMPLEAMOUNTZERO for a sample amount of zero or less and
        /// E_INVALIDARG for a null quantParam. Otherwise it returns the status of the chosen
        /// quantitation routine, or E_FAIL for an unrecognised method.
        /// </summary>
        static IoModuleResult CalcQuantitateGroup(
            IReadOnlyList<MassCompoundTable> compoundsFromGroups,
            SampleInfoObject sampleInfo, QuantitationParam quantParam,
            MassDataProcObject.CalPeakData[] peakTblAry, short groupId,
            string concFormat, MassType massType, IReadOnlyList<MassGroupTable> groups,
            ref IReadOnlyDictionary<short, MassGroupResults> groupResults,
            Dictionary<short, List<CalibPeak>> groupCalibPeaks, Dictionary<short, CalibCurve> groupCalibCurves)
        {
            var groupCount = groups.Count;
            var groupResult = groupResults.GetValueOrDefault(groupId);
            var groupCalibCurve = groupCalibCurves.GetValueOrDefault(groupId);
            var calibPeaks = groupCalibPeaks.GetValueOrDefault(groupId);
            // The ref local aliases the array element, so every assignment to groupPeakTblAry.conc
            // below changes the stored entry itself; a groupId of 0 would index -1 and throw
            // IndexOutOfRangeException.
            ref var groupPeakTblAry = ref peakTblAry[groupId - 1];

            #region init value

            // Checked first because the Internal, Absolute and StandardAddition branches divide by
            // SampleAmount; on this early return conc is left as it was, not reset to 0.
            if (0 >= sampleInfo.SampleAmount)
            {
                return IoModuleResult.QUANTI_E_SAMPLEAMOUNTZERO;
            }

            var result = IoModuleResult.S_OK;
            if (null == quantParam)
            {
                result = IoModuleResult.E_INVALIDARG;
                result.LogError("QuantitationParam is null.");
                return result;
            }

            // The group's compound row is read from compoundsFromGroups at the same 1-based
            // position as the peak entry, and its QMethod feeds GetCurrentQMethod together with
            // quantParam.
            var compound1 = compoundsFromGroups[groupId - 1];
            var currentQMethod = GetCurrentQMethod(quantParam, compound1.QMethod);

            // Only the three total-area methods need a total; every other method leaves
            // totalConcArea at 0 and never reads it.
            var totalConcArea = 0.0;
            switch (currentQMethod)
            {
                case CalcQMethodTypes.NaiveInternal:
                    totalConcArea = GetTotalArea(compoundsFromGroups, peakTblAry, massType);
                    break;
                case CalcQMethodTypes.TotalAreaPercent:
                case CalcQMethodTypes.ExternalStandardTotalArea100:
                {
                    // A null placeholder fills the compound-result slot, since this path has no
                    // compound dictionary; groupResults is passed by ref and may be replaced,
                    // which the later lookup of groupresults then sees.
                    IReadOnlyDictionary<short, MassCompoundResults> results = null;
                    totalConcArea = GetTotalConc(
                        compoundsFromGroups, peakTblAry, massType, sampleInfo, quantParam, currentQMethod,
                        groupCalibPeaks, groupCalibCurves, ref results, ref groupResults);
                }
                    break;
            }

            // init the layoutv result
            groupPeakTblAry.conc = 0;

            #endregion
            // Non-target groups are not quantitated. IS and IsRef types get a known amount:
            // Conc[0] when IsAmountMode is 1, otherwise IsAmount[GrNoIs - 1] for GrNoIs in 1..32
            // (GrNoIs 3 reads IsAmount[2]), else Conc[0]. Every other non-target type returns with
            // conc still 0.
            if (PeakTypes.Target != compound1.Type)
            {
                if (compound1.Type == PeakTypes.Is || compound1.Type == PeakTypes.IsRef)
                {
                    if (1 == sampleInfo.IsAmountMode)
                    {
                        groupPeakTblAry.conc = compound1.Conc[0];
                    }
                    else
                    {
                        var grNoIs = compound1.GrNoIs;
                        if (1 <= grNoIs && 32 >= grNoIs)
                        {
                            //grNoIsと同じ濃度に設定
                            groupPeakTblAry.conc = sampleInfo.IsAmount[grNoIs - 1];
                        }
                        else
                        {
                            //ISTD(ope)設定無し
                            groupPeakTblAry.conc = compound1.Conc[0];
                        }
                    }
                }
                return result;
            }

            //補正値計算対象範囲かどうか
            var correct = false;
            // When offset correction is enabled and the sample sits at the configured correction
            // level, only the Internal and Absolute branches zero their result.
            if (Tool.IsOffsetCorrection(quantParam) && sampleInfo.Level == quantParam.OffsetCorrectLevel)
            {
                correct = true;
            }

            // The lookup requires an entry for groupId. Bits 5–8 (mask 32+64+128+256 = 480) are
            // the range-over flags, cleared here so that values from an earlier run do not carry
            // over; MassGroupResults is a reference type, so the change lands on the stored
            // object.
            var groupresults = groupResults.GetValueOrDefault(groupId);
            groupresults.GroupError &= ~((1 << 5) | (1 << 6) | (1 << 7) | (1 << 8));
            MassCompoundResults compoundResults = null;
            switch (currentQMethod)
            {
                case CalcQMethodTypes.NaiveInternal:
                    QuantArea100(ref groupPeakTblAry, compound1, totalConcArea);
                    break;
                case CalcQMethodTypes.TotalAreaPercent:
                    QuantArea100Correct(
                        groupId, compoundsFromGroups, ref groupPeakTblAry, massType, sampleInfo, quantParam, totalConcArea,
                        currentQMethod, calibPeaks, groupCalibCurve, ref compoundResults, ref groupResult);
                    // The ratio from QuantArea100Correct becomes a percentage, so 0.25 becomes 25;
                    // neither dilution factor nor sample amount is applied on this path.
                    groupPeakTblAry.conc *= 100.0;
                    break;
                case CalcQMethodTypes.ExternalStandardTotalArea100:
                    QuantArea100Correct(
                        groupId, compoundsFromGroups, ref groupPeakTblAry, massType, sampleInfo, quantParam, totalConcArea,
                        currentQMethod, calibPeaks, groupCalibCurve, ref compoundResults, ref groupResult);
                    // This method applies only the dilution factor, with no division by
                    // SampleAmount, so 3.0 with dilution 10 gives 30.
                    groupPeakTblAry.conc *= sampleInfo.DilutionFactor;
                    break;
                case CalcQMethodTypes.Internal:
                    result = QuantInternal(
                        groupId, compoundsFromGroups, peakTblAry, massType, sampleInfo, quantParam, currentQMethod, calibPeaks,
                        groupCalibCurve, ref compoundResults, ref groupResult);
                    // The offset zeroing happens before dilution scaling, so a corrected level
                    // stays 0 after the multiplication below.
                    if (correct) //オフセット補正対象範囲であれば
                    {
                        groupPeakTblAry.conc = 0.0;
                    }

                    // Unless dilution is applied per mass, conc is converted to whole-sample
                    // units, e.g. 2.0 × dilution 10 / amount 0.5 = 40; SampleAmount is known to be
                    // positive from the early check.
                    if (quantParam.UseDilfactor != QuantitationParamEntryWordDefs.USE_DIL_FACTOR_PER_MASS) //the result is not group level
                    {
                        groupPeakTblAry.conc = groupPeakTblAry.conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
                    }
                    break;
                case CalcQMethodTypes.Absolute:
                    result = QuantAbsolute(
                        groupId, compoundsFromGroups, peakTblAry, massType, sampleInfo, quantParam, 1, currentQMethod, calibPeaks,
                        groupCalibCurve, ref compoundResults, ref groupResult);
                    if (correct) //オフセット補正対象範囲であれば
                    {
                        groupPeakTblAry.conc = 0.0;
                    }

                    if (quantParam.UseDilfactor != QuantitationParamEntryWordDefs.USE_DIL_FACTOR_PER_MASS) //the result is not group level
                    {
                        groupPeakTblAry.conc = groupPeakTblAry.conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
                    }
                    break;
                // Standard addition always applies dilution and sample amount, whatever
                // UseDilfactor says.
                case CalcQMethodTypes.StandardAddition:
                {
                    QuantStdAddition(ref groupPeakTblAry, groupCalibCurve);
                    groupPeakTblAry.conc = groupPeakTblAry.conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
                }
                    break;
                default:
                    result = IoModuleResult.E_FAIL;
                    break;
            }
            // A missing internal standard is recorded as bit 1 (value 2) of GroupError, but the
            // status is still returned to the caller unchanged.
            if (IoModuleResult.QUANTI_E_NOINTERNALSTD == result)
            {
                groupresults.GroupError |= 2;
            }
            return result;
        }

        /// <summary>
        /// Copies one group's computed peak values into groupResult and derives its flag bits.
        /// ConcCalcFlag is only OR-ed here, never reset, so bits set by an earlier call remain: 4
        /// accuracy computed, 8 accuracy over limit, 16 perDev computed, 32 perDev over limit. It
        /// always returns S_OK.
        /// </summary>
        static IoModuleResult CalcPeakConcGroup(
            MassDataProcObject.CalPeakData peakData, string concFormat, bool isCheckRangeOver, MassGroupTable group, bool noIdentifiedCompounds,
            List<CalibPeak> groupCalibPeaks, ref MassGroupResults groupResult)
        {
            var groupid = group.GroupId;
            groupResult.PeakType = group.Type;
            groupResult.MakeCalCurve = (short)(group.MakeCalCurve == 1 ? 1 : 0);
            groupResult.TotalArea = peakData.area;
            groupResult.TotalHeight = peakData.hight;
            // Bit 0 of GroupError marks detection; with no identified compounds it is cleared and
            // TotalConc is forced to 0 even if peakData.conc is non-zero.
            if (noIdentifiedCompounds) //just for difference point 
            {
                groupResult.GroupError &= ~1; //検出なし解除
                groupResult.TotalConc = 0;
            }
            else
            {
                groupResult.GroupError |= 1; //検出あり
                groupResult.TotalConc = peakData.conc;
            }

            // double.MaxValue in accuracy means no value was computed; then Accuracy is stored as
            // 0 and neither bit 4 nor bit 8 is set.
            if (double.MaxValue != peakData.accuracy) //the accuracy valid
            {
                groupResult.ConcCalcFlag |= 4; //accuracy calc success
                if (!peakData.accuracyRes) //over limit
                {
                    groupResult.ConcCalcFlag |= 8;
                }
                groupResult.Accuracy = peakData.accuracy;
            }
            else
            {
                groupResult.Accuracy = 0;
            }

            // Same sentinel rule as for accuracy: an uncomputed perDev stores 0 and sets neither
            // bit 16 nor bit 32.
            if (double.MaxValue != peakData.perDev) //the perDev valid
            {
                groupResult.ConcCalcFlag |= 16; //perDev calc success
                if (!peakData.perDevRes) //over limit
                {
                    groupResult.ConcCalcFlag |= 32;
                }

                groupResult.PerDev = peakData.perDev;
            }
            else
            {
                groupResult.PerDev = 0;
            }

            //group range over check
            if (groupResult.MakeCalCurve == 1) //only check group enable curve
            {
                if (isCheckRangeOver)
                {
                    if ((groupResult.GroupError & 128) == 0 &&
                        (groupResult.GroupError & 256) == 0)
                    {
                        var groupError = groupResult.GroupError;
                        MSDtGetCmpdMinMaxConcGroup(groupid, groupResult.TotalConc, concFormat, groupCalibPeaks, ref groupError);
                        groupResult.GroupError = groupError;
                    }
                }
                else
                {
                    // When range checking is off, all four range bits 5–8 are cleared so no limit
                    // error from an earlier run remains.
                    groupResult.GroupError &= ~((1 << 5) | (1 << 6) | (1 << 7) | (1 << 8)); //最大値・最小値超え解除
                }
            }

            groupResult.Recovery = 0;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Runs the full quantitation of one compound (1-based compId). It reconciles calibration
        /// coefficients between curve and compound, sets the retention index when a parameter is
        /// supplied, and computes the concentration. It then copies the result into the compound
        /// result and the identified peak.
        /// </summary>
        static IoModuleResult QuantitateCompound(
            short compId, IReadOnlyList<MassCompoundTable> compounds,
            ref IReadOnlyDictionary<short, MassCompoundResults> compoundResults, ref IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks,
            MassDataProcObject.CalPeakData[] calPeakTable, MassType massType, SampleInfoObject sampleInfo, QuantitationParam quantParam, RetentionIndexParam retentionIndexParam,
            CalibDataFile calibDataFile, Dictionary<short, List<CalibPeak>> calibPeaks, ref Dictionary<short, CalibCurve> calibCurves)
        {
            //fixed at Ver1.1 
            const string concForm = "1,3,7,1";

            var compound = compounds[compId - 1];
            var calibCurve = calibCurves.GetValueOrDefault(compId);

            //mass uses the calibCurveId's function
            var curveFunc = compound.Function == 0 ? quantParam.Function : compound.Function;
            //apply calib curve id
            if (MassType.GCMS == massType)
            {
                //only update while making the calib curve or extracting the calib curve
                if (null != calibCurve )
                {
                    if (calibCurve.CalFlag == 0)
                    {
                        calibCurve.F0 = compound.F0;
                        calibCurve.F1 = compound.F1;
                        calibCurve.F2 = compound.F2;
                        calibCurve.F3 = compound.F3;
                        calibCurve.Function = curveFunc;
                    }
                    else
                    {
                        //qauntiate use
                        compound.F0 = calibCurve.F0;
                        compound.F1 = calibCurve.F1;
                        compound.F2 = calibCurve.F2;
                        compound.F3 = calibCurve.F3;
                    }
                }
            }
            else
            {
                //If its function 7 8 9 of non gcms then update the maitain result here
                if (null != calibCurve && (7 == curveFunc || 8 == curveFunc || 9 == curveFunc))
                {
                    calibCurve.F0 = compound.F0;
                    calibCurve.F1 = compound.F1;
                    calibCurve.F2 = compound.F2;
                    calibCurve.F3 = compound.F3;
                    calibCurve.Function = curveFunc;
                }
                else
                {
                    if (null != calibCurve)
                    {
                        compound.F0 = calibCurve.F0;
                        compound.F1 = calibCurve.F1;
                        compound.F2 = calibCurve.F2;
                        compound.F3 = calibCurve.F3;
                    }
                }
            }

            var groupCount = compounds.Count;
            var result = IoModuleResult.S_OK;

            #region ret index

            // A retention index is computed only with a parameter object and an identified peak. A
            // failure leaves result failed, which skips both quantitation and the result copy
            // below. On success the calPeakTable entry is rebuilt from the peak so that the new
            // RetIndex travels with it.
            if (null != retentionIndexParam)
            {
                var idPeak = identifiedPeaks.GetValueOrDefault(compId);
                if (null != idPeak)
                {
                    result = GetCalculatedRetIndex(retentionIndexParam, idPeak.Rt, out var relativeIndex);

                    result.IfFailedLogWarning("GetCalculatedRetIndex failed. Retention index will not be set.");

                    if (result.Succeeded())
                    {
                        idPeak.RetIndex = relativeIndex;

                        //update compound peak 
                        calPeakTable[compId - 1] = ToCalPeakData(idPeak);
                    }
                }
            }

            #endregion

            //current method
            if (result.Succeeded())
            {
                result = CalcQuantitateCompound(compId, compounds, ref compoundResults, sampleInfo, calPeakTable, quantParam, massType,
                    concForm, calibDataFile, ref calibCurves, calibPeaks);

                result.IfFailedLogWarning("CalcQuantitateID failed. Result will not be set to compound results.");
            }

            //set the calculated result to the compound result
            if (result.Succeeded() || IoModuleResult.QUANTI_E_NOINTERNALSTD == result)
            {
                var compoundResult = compoundResults.GetValueOrDefault(compId);
                var identifiedPeak = identifiedPeaks.GetValueOrDefault(compId);
                result = compoundResult.SetCalcResultToCompResult(
                    calPeakTable[compId - 1], compound, ref identifiedPeak);
            }
            if (IoModuleResult.QUANTI_E_NOINTERNALSTD == result)
            {
                result = IoModuleResult.S_OK;
            }

            return result;
        }

        /// <summary>
        /// Compound-level counterpart of CalcQuantitateGroup, writing into peakTblAry[compId - 1].
        /// Range checking runs against the calibration limits, and a missing internal standard
        /// becomes bit 1 of QuError plus S_OK when a result entry exists.
        /// </summary>
        static IoModuleResult CalcQuantitateCompound(
            short compId, IReadOnlyList<MassCompoundTable> compounds,
            ref IReadOnlyDictionary<short, MassCompoundResults> compoundResults,
            SampleInfoObject sampleInfo, MassDataProcObject.CalPeakData[] peakTblAry, QuantitationParam quantParam,
            MassType massType, string concForm, CalibDataFile calibDataFile, ref Dictionary<short, CalibCurve> calibCurves,
            Dictionary<short, List<CalibPeak>> calibPeaks)
        {
            if (0 >= sampleInfo.SampleAmount)
            {
                return IoModuleResult.QUANTI_E_SAMPLEAMOUNTZERO;
            }

            var calibCurve = calibCurves.GetValueOrDefault(compId);
            var calibCurvePeaks = calibPeaks.GetValueOrDefault(compId);
            ref var peakData = ref peakTblAry[compId - 1];

            var result = IoModuleResult.S_OK;
            var compound = compounds[compId - 1];
            var currentQMethod = GetCurrentQMethod(quantParam, compound.QMethod);

            // For any method whose value is not 1, nothing is computed while
            // calibDataFile.MakeCalibCurve is 0; S_OK returns with conc and QuError left as they
            // were.
            if (1 != currentQMethod)
            {
                if (0 == calibDataFile.MakeCalibCurve)
                {
                    return IoModuleResult.S_OK;
                }
            }

            //計算
            var totalConcArea = 0.0;
            switch (currentQMethod)
            {
                case CalcQMethodTypes.NaiveInternal:
                    totalConcArea = GetTotalArea(compounds, peakTblAry, massType);
                    break;
                case CalcQMethodTypes.TotalAreaPercent:
                case CalcQMethodTypes.ExternalStandardTotalArea100:
                {
                    // A null placeholder fills the group-result slot; compoundResults is passed by
                    // ref and may be replaced by GetTotalConc.
                    IReadOnlyDictionary<short, MassGroupResults> results = null;
                    totalConcArea = GetTotalConc(
                        compounds, peakTblAry, massType, sampleInfo, quantParam, currentQMethod,
                        calibPeaks, calibCurves, ref compoundResults, ref results);
                }
                    break;
            }

            // init the layoutv result
            peakData.conc = 0;
            // The range bits 5–8 are cleared before recalculation, so only the check at the end of
            // this method can set them again.
            var compoundResult = compoundResults.GetValueOrDefault(compId);
            if (null != compoundResult)
            {
                compoundResult.QuError &= ~((1 << 5) | (1 << 6) | (1 << 7) | (1 << 8));
            }

            //計算方法を個別ID別で確定する
            if (!compound.IsTypeTargetKind(MassType.GCMS == massType))//ターゲット,リファレンス以外
            {
                //ISTDの濃度を設定する
                if (compound.Type == PeakTypes.Is || compound.Type == PeakTypes.IsRef)
                {
                    if (1 == sampleInfo.IsAmountMode)
                    {
                        peakData.conc = compound.Conc[0];
                    }
                    else
                    {
                        var grNoIs = compound.GrNoIs;
                        //ISTD WS
                        if (1 <= grNoIs && 32 >= grNoIs)
                        {
                            //grNoIsと同じ濃度に設定
                            peakData.conc = sampleInfo.IsAmount[grNoIs - 1];
                        }
                        else
                        {
                            //ISTD(ope)設定無し
                            peakData.conc = compound.Conc[0];
                        }

                    }
                }

                return result;
            }

            //補正値計算対象範囲かどうか
            var correct = false;
            if (Tool.IsOffsetCorrection(quantParam) && sampleInfo.Level == quantParam.OffsetCorrectLevel)
            {
                correct = true;
            }

            // preconc holds the value after offset zeroing but before percentage or dilution
            // scaling; the range check at the end compares this value, not the scaled one, against
            // the calibration limits.
            var preconc = 0.0;
            // Null is passed for the group-result slot because this path works per compound.
            MassGroupResults groupresults = null;
            switch (currentQMethod)
            {
                case CalcQMethodTypes.NaiveInternal: //内標準(%)(絶対定量への移行用
                    QuantArea100(ref peakData, compound, totalConcArea);
                    preconc = peakData.conc;
                    break;
                case CalcQMethodTypes.TotalAreaPercent: //総和比較(%)
                    QuantArea100Correct(
                        compId, compounds, ref peakData, massType, sampleInfo, quantParam, totalConcArea,
                        currentQMethod, calibCurvePeaks, calibCurve, ref compoundResult, ref groupresults);
                    preconc = peakData.conc;
                    peakData.conc *= 100.0;
                    break;
                case CalcQMethodTypes.ExternalStandardTotalArea100:
                    QuantArea100Correct(
                        compId, compounds, ref peakData, massType, sampleInfo, quantParam, totalConcArea,
                        currentQMethod, calibCurvePeaks, calibCurve, ref compoundResult, ref groupresults);
                    preconc = peakData.conc;
                    peakData.conc *= sampleInfo.DilutionFactor;
                    break;
                case CalcQMethodTypes.Internal: //内標準法
                    result = QuantInternal(
                        compId, compounds, peakTblAry, massType, sampleInfo, quantParam, currentQMethod, calibCurvePeaks,
                        calibCurve, ref compoundResult, ref groupresults);
                    if (correct) //オフセット補正対象範囲であれば
                    {
                        peakData.conc = 0;
                    }

                    preconc = peakData.conc;
                    if (quantParam.UseDilfactor != QuantitationParamEntryWordDefs.USE_DIL_FACTOR_PER_MASS)
                    {
                        //希釈倍率が、マス、ID単位、試料毎でない場合、
                        //全体試料濃度換算する
                        //マス単位、ID単位は計算スクリプト側で濃度に対して換算
                        if (compound.Type == PeakTypes.SurrogateSmc && MassType.GCMS != massType)
                        {
                            peakData.conc = peakData.conc * sampleInfo.DilutionFactor;
                        }
                        else
                        {
                            peakData.conc = peakData.conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
                        }
                    }

                    break;
                case CalcQMethodTypes.Absolute: //絶対定量法
                    result = QuantAbsolute(
                        compId, compounds, peakTblAry, massType, sampleInfo, quantParam, 1, currentQMethod, calibCurvePeaks,
                        calibCurve, ref compoundResult, ref groupresults);
                    if (correct) //オフセット補正対象範囲であれば
                    {
                        peakData.conc = 0;
                    }

                    preconc = peakData.conc;
                    if (quantParam.UseDilfactor != QuantitationParamEntryWordDefs.USE_DIL_FACTOR_PER_MASS)
                    {
                        //希釈倍率が、マス、ID単位、試料毎でない場合、
                        //全体試料濃度換算する
                        //マス単位、ID単位は計算スクリプト側で濃度に対して換算
                        if (compound.Type == PeakTypes.SurrogateSmc && MassType.GCMS != massType)
                        {
                            peakData.conc = peakData.conc * sampleInfo.DilutionFactor;
                        }
                        else
                        {
                            peakData.conc = peakData.conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
                        }
                    }
                    break;
                // Standard addition scales regardless of UseDilfactor, with the same surrogate
                // exception as above.
                case CalcQMethodTypes.StandardAddition: //標準添加法
                {
                    QuantStdAddition(ref peakData, calibCurve);
                    preconc = peakData.conc;
                    //check the comp to make sure whether is surrogate and not GCMS
                    if (compound.Type == PeakTypes.SurrogateSmc && MassType.GCMS != massType)
                    {
                        peakData.conc = peakData.conc * sampleInfo.DilutionFactor;
                    }
                    else
                    {
                        peakData.conc = peakData.conc * sampleInfo.DilutionFactor / sampleInfo.SampleAmount;
                    }
                }
                    break;
                default:
                    result = IoModuleResult.E_FAIL;
                    break;
            }

            if (result.Succeeded())
            {
                // The entry is fetched again from the dictionary, so the range flags are set on
                // the stored result rather than on whatever the ref calls left in the local.
                compoundResult = compoundResults.GetValueOrDefault(compId);
                if (null != compoundResult)
                {
                    // MSDtGetCmpdMinMaxConc runs only when MSDtCheckRangeOver allows it and bits 7
                    // and 8 are both clear; otherwise all range bits 5–8 are cleared.
                    if (MSDtCheckRangeOver(
                        sampleInfo, quantParam, currentQMethod, massType, calibCurves.GetValueOrDefault(compId)))
                    {
                        if ((compoundResult.QuError & (1 << 7)) == 0 &&
                            (compoundResult.QuError & (1 << 8)) == 0)
                        {
                            var quError = compoundResult.QuError;
                            MSDtGetCmpdMinMaxConc(compId, preconc, calibPeaks, ref quError);
                            compoundResult.QuError = quError;
                        }
                    }
                    else //elase case : both no need to check or no need to set the limit error time
                    {
                        compoundResult.QuError &= ~((1 << 5) | (1 << 6) | (1 << 7) | (1 << 8));
                    }
                }
            }
            else if (IoModuleResult.QUANTI_E_NOINTERNALSTD == result)
            {
                // The missing internal standard is recorded as bit 1 (value 2) and turned into
                // S_OK; without a result entry the QUANTI_E_NOINTERNALSTD status propagates
                // instead.
                compoundResult = compoundResults.GetValueOrDefault(compId);
                if (null != compoundResult)
                {
                    //続行ではなく完了させる
                    compoundResult.QuError |= 1 << 1;
                    result = IoModuleResult.S_OK;
                }
            }

            return result;
        }

        /// <summary>
        /// Resets Conc, RetIndex, RecoveryNew and Recovery to 0, then fills them only when bit 0 of
        /// IdError is set. Discovery compounds keep 0 for Conc and recovery. Nothing changes when
        /// either argument is null, and the return value is always S_OK.
        /// </summary>
        static IoModuleResult SetCalcResultToCompResult(
            this MassCompoundResults compoundResult, MassDataProcObject.CalPeakData calPeakData,
            MassCompoundTable compound, ref MassPeakTable identifiedPeak)
        {
            var ret = IoModuleResult.S_OK;

            if (null != compound && compoundResult != null)
            {
                compoundResult.Conc = 0;
                compoundResult.RetIndex = 0;
                compoundResult.RecoveryNew = 0;
                compoundResult.Recovery = 0;

                if ((compoundResult.IdError & 0x0001) != 0x0000)
                {
                    //Discoveryターゲットは存在しない可能性がある
                    if (PeakTypes.Discovery != compound.Type)
                    {
                        compoundResult.Conc = calPeakData.conc;
                        compoundResult.RetIndex = calPeakData.RetIndex;
                        //回収率算出
                        if (0 < compound.Additive)
                        {
                            // Recovery is (Conc − blank) / Additive × 10000, rounded half away
                            // from zero. For example, conc 5.2, blank 0.2 and additive 5 give
                            // 10000; val 12.5 becomes 13 and −12.5 becomes −13.
                            var val = (compoundResult.Conc - compound.RecoveryBlankConc) / compound.Additive * 10000;
                            if (0 > val)
                            {
                                compoundResult.RecoveryNew = (int)(val - 0.5);
                            }
                            else
                            {
                                compoundResult.RecoveryNew = (int)(val + 0.5);
                            }
                        }
                        else
                        {
                            compoundResult.RecoveryNew = 0;
                        }

                        compoundResult.Recovery = (short)compoundResult.RecoveryNew;
                    }

                    // The identified peak receives the same Conc and RetIndex as the result,
                    // including the zeros set for an unidentified or Discovery compound.
                    if (null != identifiedPeak)
                    {
                        identifiedPeak.Conc = compoundResult.Conc;
                        identifiedPeak.RetIndex = compoundResult.RetIndex;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Runs CalcConcAccuracyAll over all compounds, copies each compound's accuracy, difference
        /// and deviation into its result with flag bits, and then computes detect and quantitation
        /// limits on the identified peaks. A failed accuracy calculation returns at once and skips
        /// both later steps.
        /// </summary>
        static IoModuleResult CalculateConcRelatedProperties(
            this IReadOnlyDictionary<short, MassCompoundResults> compoundResults,
            SampleInfoObject sampleInfo, QCCheckParam qcCheckParam, QuantitationParam quantitationParam, MassType massType,
            IReadOnlyList<float> detectLimitCoef, IReadOnlyList<float> quantLimitCoef,
            ref IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks,
            List<MassCompoundTable> comppounds, ref Dictionary<short, CalibCurve>calibCurves)
        {
            var result = CalcConcAccuracyAll(
                sampleInfo, massType, qcCheckParam, quantitationParam, out var quCalcAccuracy,
                out var diff, out var perDev, out var stdConc, out var accuracyres, out var perDevRes,
                ref calibCurves, comppounds, ref compoundResults);

            if (result.Failed())
            {
                result.LogError("ConcCalc: CalcConcAccuracyAll failed.");
                return result;
            }

            // The loop follows the compound table count and reads results by id m + 1, so it needs
            // a result entry for every id from 1 to count1, with the output arrays indexed by m.
            var count1 = comppounds.Count;
            var compCount = compoundResults.Count;
            //3. Update all to mass compound table
            for (var m = 0; m < count1; m++)
            {
                var resultId = (short)(m + 1);
                var compoundResult = compoundResults.GetValueOrDefault(resultId);
                // Unlike the group path, ConcCalcFlag is reset to 0 here. Bits: 4 accuracy
                // computed, 8 accuracy over limit, 16 diff computed, 32 set from perDevRes, 64
                // perDev computed; double.MaxValue marks a value that was not computed, and that
                // value is stored as 0.
                compoundResult.ConcCalcFlag = 0;
                compoundResult.StdConc = stdConc[m];
                if (quCalcAccuracy[m] != double.MaxValue)
                {
                    compoundResult.ConcCalcFlag |= 4; //accuracy calc success
                    if(!accuracyres[m]) //over limit
                    {
                        compoundResult.ConcCalcFlag |= 8;
                    }
                    compoundResult.Accuracy = quCalcAccuracy[m];
                }
                else
                {
                    compoundResult.Accuracy = 0;
                }
                if (diff[m] != double.MaxValue)
                {
                    compoundResult.ConcCalcFlag |= 16;//diff calc success
                    if (!perDevRes[m])
                    {
                        compoundResult.ConcCalcFlag |= 32;
                    }
                    compoundResult.Diff = diff[m];
                }
                else
                {
                    compoundResult.Diff = 0;
                }
                if (perDev[m] != double.MaxValue)
                {
                    compoundResult.ConcCalcFlag |= 64;//perDev calc
                    compoundResult.Deviation = perDev[m];
                }
                else
                {
                    compoundResult.Deviation = 0;
                }
            }

            // The limit calculation runs only after the accuracy calculation has succeeded, and
            // its outcome does not change the returned status.
            CalculateDetectQuantLimits(identifiedPeaks, detectLimitCoef, quantLimitCoef);
            return result;
        }
        #endregion //Calculate Concentration
    }
}
