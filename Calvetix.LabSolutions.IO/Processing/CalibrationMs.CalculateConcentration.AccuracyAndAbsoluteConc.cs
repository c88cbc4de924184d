/*
 * Turns measured peak responses into compound concentrations and the values reported alongside
 * them, for mass-spectrometry quantitation. It works out detection and quantification limits from
 * noise and height. It fills the descriptive and QC fields of a compound result, scores measured
 * concentrations against expected standard levels, and interpolates a retention index from a
 * marker list. For the concentration itself, QuantInternal picks the internal-standard response
 * and calls QuantAbsolute. QuantAbsolute calls GetAbsoluteConc and writes the result into the
 * compound's slot of the shared peakTblAry, and QuantInternal then scales that slot by the
 * internal-standard amount, so the three must run in that order. CalcConcAccuracyAll drives
 * CalcConcAccuracy once per compound and collects its outputs into parallel arrays indexed by
 * compound position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Calculates quantitation results (concentration) from calibration curves and peak data
    /// </summary>
    public static partial class CalibrationMs
    {
        #region Detection and Quantification Limits

        /// <summary>
        /// Calculate detection and quantification limits for identified peaks
        /// </summary>
        /// <param name="identifiedPeaks">Identified peaks dictionary</param>
        /// <param name="detectLimitCoefs">Detection limit coefficient array</param>
        /// <param name="quantLimitCoefs">Quantification limit coefficient array</param>
        private static void CalculateDetectQuantLimits(this IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks,
            IReadOnlyList<float> detectLimitCoefs, IReadOnlyList<float> quantLimitCoefs)
        {
            // Each key is a 1-based peak id and picks the coefficient at key minus one from both
            // lists; a key of 0 or one beyond the list length makes the list indexer fail.
            foreach (KeyValuePair<short, MassPeakTable> identifiedPeakKV in identifiedPeaks)
            {
                short peakId = identifiedPeakKV.Key;
                MassPeakTable identifiedPeak = identifiedPeakKV.Value;
                float detectLimitCoef = detectLimitCoefs[peakId - 1];
                float quantLimitCoef = quantLimitCoefs[peakId - 1];

                // The single-peak overload changes the peak table in place; the dictionary itself
                // is only read.
                CalculateDetectQuantLimits(identifiedPeak, detectLimitCoef, quantLimitCoef);
            }
        }

        /// <summary>
        /// Calculate detection and quantification limits for a single peak
        /// </summary>
        /// <param name="identifiedPeak">Single peak table</param>
        /// <param name="detectLimitCoef">Detection limit coefficient</param>
        /// <param name="quantLimitCoef">Quantification limit coefficient</param>
        private static void CalculateDetectQuantLimits(this MassPeakTable identifiedPeak, float detectLimitCoef, float quantLimitCoef)
        {
            // Detection limit
            identifiedPeak.CalcFlag &= Tool.BitReverse((byte)MassPeakTable.CalcFlagBit.DetectLimit);
            // The flag bit and the limit are both reset before the test, so a peak that fails the
            // test ends with the bit clear and a limit of 0 rather than a value left from an
            // earlier pass.
            identifiedPeak.DetectLimit = 0;
            // The Height test keeps the division below from dividing by zero, and the limit is
            // only computed for a positive IdNo.
            if (identifiedPeak.Height > 0 && identifiedPeak.IdNo > 0)
            {
                identifiedPeak.CalcFlag |= (byte)MassPeakTable.CalcFlagBit.DetectLimit;
                // The limit is the coefficient times the peak concentration, scaled by noise over
                // height; for example, coefficient 3, Conc 10, Noise 2 and Height 100 give 3 * 10
                // * 2 / 100 = 0.6.
                identifiedPeak.DetectLimit = detectLimitCoef * identifiedPeak.Conc * identifiedPeak.Noise / identifiedPeak.Height;
            }

            // Quantification limit
            identifiedPeak.CalcFlag &= Tool.BitReverse((byte)MassPeakTable.CalcFlagBit.QuantLimit);
            // Same reset-then-set pattern as the detection limit, so the two flag bits and values
            // are kept independently.
            identifiedPeak.QuantLimit = 0;
            if (identifiedPeak.Height > 0 && identifiedPeak.IdNo > 0)
            {
                identifiedPeak.CalcFlag |= (byte)MassPeakTable.CalcFlagBit.QuantLimit;
                // With the same peak and a coefficient of 10 this gives 10 * 10 * 2 / 100 = 2.0.
                identifiedPeak.QuantLimit = quantLimitCoef * identifiedPeak.Conc * identifiedPeak.Noise / identifiedPeak.Height;
            }
        }

        #endregion

        #region Quantification Result Override

        /// <summary>
        /// Override quantification results with calculated values
        /// </summary>
        /// <param name="compResult">Compound result to update</param>
        /// <param name="sampleInfo">Sample info</param>
        /// <param name="quantitationParam">Quantitation parameters</param>
        /// <param name="compTbl">Compound table</param>
        /// <param name="identifiedPeaks">Identified peaks</param>
        private static void OverrideQuantResult(this MassCompoundResults compResult, SampleInfoObject sampleInfo,
            QuantitationParam quantitationParam, MassCompoundTable compTbl, ref IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks)
        {
            // Both RSD fields are set to 0 here and are not computed anywhere in this method.
            compResult.RSDArea = 0;
            compResult.RSDConc = 0;

            short currentQMethod = GetCurrentQMethod(quantitationParam, compTbl.QMethod);
            // This is null when the compound's IdNo has no identified peak; the retention and
            // noise steps below then fall back to 0.
            MassPeakTable identifiedPeak = identifiedPeaks.GetValueOrDefault(compTbl.IdNo);

            bool isIqMethod = currentQMethod == CalcQMethodTypes.Internal;

            // Concentration ratio for standard samples
            float standardConcentration = sampleInfo.IsAmount.ElementAtOrDefault(compTbl.GrNoIs - 1, 0f);
            // Under the internal method, ConcRatio is Conc divided by the IS amount of the
            // compound's 1-based IS group, with 0 as the fallback amount. For example, Conc 5 with
            // amount 2 gives 2.5, and an amount of 0 gives 0 instead of dividing. Any other method
            // copies Conc unchanged.
            compResult.ConcRatio = isIqMethod
                ? (standardConcentration != 0 ? compResult.Conc / standardConcentration : 0)
                : compResult.Conc;

            // IS peak data
            MassPeakTable identifiedPeakIs = isIqMethod
                ? identifiedPeaks.GetValueOrDefault(compTbl.IdNoIs)
                : null;

            // Both IS fields stay 0 when the method is not internal or when the IS compound has no
            // identified peak.
            compResult.ISTDArea = identifiedPeakIs?.Area ?? 0;
            compResult.ISTDHeight = identifiedPeakIs?.Height ?? 0;

            compResult.Name = compTbl.Name;
            compResult.Rt = compTbl.Rt;

            // A negative EndMass is taken as a single m/z stored with its sign flipped, so -150
            // gives Mz 150, and the result's StartMass and EndMass are left untouched.
            if (compTbl.EndMass < 0)
            {
                compResult.Mz = Math.Abs(compTbl.EndMass);
            }
            else
            {
                // Otherwise the range is passed through the ppm settings to get the reported
                // bounds, while Mz keeps the unadjusted StartMass.
                Tool.AdjustMzRangeAtPPM(compTbl.StartMass, compTbl.EndMass, compTbl.PpmType, compTbl.Ppm, out int mzStart, out int mzEnd);

                compResult.Mz = compTbl.StartMass;
                compResult.StartMass = mzStart;
                compResult.EndMass = mzEnd;
            }

            // A missing peak counts as retention 0, which makes RtAbsolDiff equal to the table Rt
            // and RtDiff equal to 0.
            double retentionTime = identifiedPeak != null ? identifiedPeak.Rt : 0;
            compResult.RtAbsolDiff = Math.Abs(retentionTime - compTbl.Rt);
            // RtDiff is a ratio of found to expected time, not a difference; for example, found
            // 5.1 against expected 5.0 gives 1.02, while RtAbsolDiff gives 0.1.
            compResult.RtDiff = compTbl.Rt == 0 ? 0 : retentionTime / compTbl.Rt;

            double noiseStartTime = 0;
            double noiseEndTime = 0;
            if (identifiedPeak != null)
            {
                // Dividing by 60000 here and multiplying by 60000 below leaves the reported noise
                // bounds equal to the peak's own noise times as doubles, or 0 when there is no
                // peak.
                noiseStartTime = (double)identifiedPeak.NoiseStartTime / 60000;
                noiseEndTime = (double)identifiedPeak.NoiseEndTime / 60000;
            }
            compResult.FoundNoiseFrom = noiseStartTime * 60000;
            compResult.FoundNoiseTo = noiseEndTime * 60000;
            compResult.ResultUnit = compTbl.Unit;

            // Calculation method for labels
            short calcBy = compTbl.CalcBy;
            // A compound CalcBy of 0 defers to the quantitation parameter's CalcBy.
            if (calcBy == 0)
            {
                calcBy = quantitationParam.CalcBy;
            }
            // Only a value of 1 selects area labels; every other value selects height labels.
            bool isAreaCalc = calcBy == 1;

            // Axis labels - based on whether IS is present and calculation method
            bool hasIs = compTbl.IdNoIs != compTbl.IdNo;
            // A compound whose IdNoIs equals its own IdNo is treated as having no separate
            // internal standard, so it gets plain concentration and response labels even under the
            // internal method.
            bool isIsMethod = isIqMethod && hasIs;
            compResult.XAxisLabel = isIsMethod ? CalibGrapghLabel.ConcIso : CalibGrapghLabel.Conc;
            compResult.YAxisLabel = isIsMethod
                ? (isAreaCalc ? CalibGrapghLabel.AreaRatio : CalibGrapghLabel.HeightRatio)
                : (isAreaCalc ? CalibGrapghLabel.Area : CalibGrapghLabel.Height);

            // Standard concentration for QC checks
            double stdConc = 0;
            // For sample types that carry a standard concentration, the 1-based level picks the
            // table concentration, which is then scaled by FactorK; for example, Level 2, Conc {1,
            // 5, 10} and FactorK 2 give 10. Spiked samples use Additive, and any other type
            // reports 0.
            if (sampleInfo.SampleTypeID.HasStandardConcentration())
            {
                stdConc = compTbl.Conc.ElementAtOrDefault(sampleInfo.Level - 1, 0f) * compTbl.FactorK;
            }
            else if (SampleTypeKind.Spiked == sampleInfo.SampleTypeID)
            {
                stdConc = compTbl.Additive;
            }
            compResult.StdConc = stdConc;
        }
        #endregion

        #region Accuracy and Deviation

        /// <summary>
        /// Calculate concentration accuracy for all compounds
        /// </summary>
        /// <param name="sampleInfo">Sample info containing sample data</param>
        /// <param name="massType">Mass type (GCMS/LCMS)</param>
        /// <param name="qcCheckParam">QC check parameters</param>
        /// <param name="quantParam">Quantitation parameters</param>
        /// <param name="accuracyAry">Output accuracy array</param>
        /// <param name="perDevAry">Output percent deviation array</param>
        /// <param name="deviationAry">Output deviation array</param>
        /// <param name="stdConcAry">Output standard concentration array</param>
        /// <param name="accuracyJudgeAry">Output accuracy judge array</param>
        /// <param name="perDevJudgeAry">Output percent deviation judge array</param>
        /// <param name="calibCurves">Calibration curves dictionary</param>
        /// <param name="compounds">Compound tables</param>
        /// <param name="compoundResults">Compound results dictionary</param>
        /// <returns>Operation result</returns>
        private static IoModuleResult CalcConcAccuracyAll(SampleInfoObject sampleInfo, MassType massType, QCCheckParam qcCheckParam,
            QuantitationParam quantParam, out double[] accuracyAry, out double[] perDevAry, out double[] deviationAry,
            out double[] stdConcAry, out bool[] accuracyJudgeAry, out bool[] perDevJudgeAry,
            ref Dictionary<short, CalibCurve> calibCurves,
            IReadOnlyList<MassCompoundTable> compounds, ref IReadOnlyDictionary<short, MassCompoundResults> compoundResults)
        {
            int compCount = compounds.Count;

            // The output arrays are allocated before the null check, so even the E_INVALIDARG
            // return hands back arrays of compounds.Count zeros and false values.
            accuracyAry = new double[compCount];
            perDevAry = new double[compCount];
            deviationAry = new double[compCount];
            stdConcAry = new double[compCount];
            accuracyJudgeAry = new bool[compCount];
            perDevJudgeAry = new bool[compCount];

            if (sampleInfo == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            // The QC limits are looked up once for the sample type and shared by every compound's
            // judgement.
            QCCheckSample qcSample = qcCheckParam.GetQcSampleBySampleType(sampleInfo.SampleTypeID);

            for (int compIdx = 0; compIdx < compCount; compIdx++)
            {
                MassCompoundTable compTbl = compounds[compIdx];
                // Results are keyed by the compound's 1-based position in the list, whereas curves
                // are keyed by the compound's IdNo.
                MassCompoundResults compResult = compoundResults.GetValueOrDefault((short)(compIdx + 1));
                CalibCurve calCurve = calibCurves.GetValueOrDefault(compTbl.IdNo);

                // The out arguments write straight into this compound's slot of each array.
                ret = CalcConcAccuracy(compTbl, compResult, calCurve, massType, sampleInfo, quantParam,
                    out accuracyAry[compIdx], out perDevAry[compIdx], out deviationAry[compIdx], out stdConcAry[compIdx]);
                // When the status passes Tool.Succeeded, the judges come from the QC checks on the
                // values just computed. Otherwise the three values become double.MaxValue, both
                // judges are set to true, and stdConcAry keeps what CalcConcAccuracy wrote.
                if (Tool.Succeeded(ret))
                {
                    accuracyJudgeAry[compIdx] = MassDataProcObject.CheckConcAccuracy(accuracyAry[compIdx], qcSample);
                    perDevJudgeAry[compIdx] = MassDataProcObject.CheckConcPerDev(perDevAry[compIdx], qcSample);
                }
                else
                {
                    accuracyAry[compIdx] = double.MaxValue;
                    perDevAry[compIdx] = double.MaxValue;
                    deviationAry[compIdx] = double.MaxValue;
                    accuracyJudgeAry[compIdx] = true;
                    perDevJudgeAry[compIdx] = true;
                }
            }

            // The returned status is that of the last compound only, and S_OK for an empty list.
            return ret;
        }

        /// <summary>
        /// Calculate concentration accuracy for a single compound
        /// </summary>
        /// <param name="compTbl">Compound table</param>
        /// <param name="compResult">Compound result</param>
        /// <param name="calCurve">Calibration curve</param>
        /// <param name="massType">Mass type (GCMS/LCMS)</param>
        /// <param name="sampleInfo">Sample info</param>
        /// <param name="quantParam">Quantitation parameters</param>
        /// <param name="accuracy">Output accuracy value</param>
        /// <param name="perDev">Output percent deviation value</param>
        /// <param name="deviation">Output deviation value</param>
        /// <param name="stdConc">Output standard concentration</param>
        /// <returns>Operation result</returns>
        private static IoModuleResult CalcConcAccuracy(MassCompoundTable compTbl, MassCompoundResults compResult,
            CalibCurve calCurve, MassType massType, SampleInfoObject sampleInfo, QuantitationParam quantParam,
            out double accuracy, out double perDev, out double deviation, out double stdConc)
        {
            // Every early S_FALSE return below leaves these defaults: double.MaxValue for the
            // three scores and 0 for stdConc.
            accuracy = double.MaxValue;
            perDev = double.MaxValue;
            deviation = double.MaxValue;
            stdConc = 0;

            // Validate quantification method
            short currentQMethod = GetCurrentQMethod(quantParam, compTbl.QMethod);
            // Quant method codes 2, 1 and 5 are not scored at all.
            if (2 == currentQMethod ||
                1 == currentQMethod ||
                5 == currentQMethod)
            {
                return IoModuleResult.S_FALSE;
            }

            // Validate calibration curve existence
            if (calCurve != null)
            {
                // A compound Function of 0 defers to the parameter's Function. Codes 7, 8 and 9,
                // or GCMS with a CalFlag of 0, are not scored; this is the same test
                // GetAbsoluteConc uses to choose its template path, though there it reads
                // calCurve.Function.
                short functionType = compTbl.Function == 0 ? quantParam.Function : compTbl.Function;
                if (7 == functionType ||
                    8 == functionType ||
                    9 == functionType ||
                    (MassType.GCMS == massType && calCurve.CalFlag == 0))
                {
                    return IoModuleResult.S_FALSE;
                }
            }
            else
            {
                return IoModuleResult.S_FALSE;
            }

            // Get standard concentration based on sample type
            double stdConcValue = 0;
            // Standard, control-kind and UnknownSystem samples need a 1-based level within the
            // Conc array. For example, with three levels, Level 3 is accepted while 0 or 4 returns
            // S_FALSE.
            if (SampleTypeKind.Standard == sampleInfo.SampleTypeID ||
                Tool.IsTypeControlKind(sampleInfo.SampleTypeID) ||
                SampleTypeKind.UnknownSystem == sampleInfo.SampleTypeID)
            {
                if (sampleInfo.Level > 0 && sampleInfo.Level <= compTbl.Conc.Length)
                {
                    // With USE_DILFACTOR_TO_CURVE_CONC the expected value also carries the sample
                    // amount; for example, Conc 10, FactorK 1 and SampleAmount 2 give 20.
                    if (quantParam.UseDilfactor == QuantitationParam.USE_DILFACTOR_TO_CURVE_CONC)
                    {
                        stdConcValue = compTbl.Conc[sampleInfo.Level - 1] * compTbl.FactorK * sampleInfo.SampleAmount;
                    }
                    else
                    {
                        stdConcValue = compTbl.Conc[sampleInfo.Level - 1] * compTbl.FactorK;
                    }
                }
                else
                {
                    return IoModuleResult.S_FALSE;
                }
            }
            else if (SampleTypeKind.Spiked == sampleInfo.SampleTypeID)
            {
                stdConcValue = compTbl.Additive;
            }
            else
            {
                return IoModuleResult.S_FALSE;
            }

            // Calculate accuracy and percent deviation
            double resultConc = 0;
            // For a surrogate SMC outside GCMS only the dilution factor is divided out; every
            // other compound is also multiplied by SampleAmount. For example, Conc 8, amount 2 and
            // dilution 4 give 4. Unlike GetAbsoluteConc, zero amounts or dilutions are not
            // replaced by 1 here.
            if (compTbl.Type == PeakTypes.SurrogateSmc && massType != MassType.GCMS)
            {
                resultConc = compResult.Conc / sampleInfo.DilutionFactor;
            }
            else
            {
                resultConc = compResult.Conc * sampleInfo.SampleAmount / sampleInfo.DilutionFactor;
            }

            // Accuracy and percent deviation stay 0 when the expected value is not positive, but
            // the absolute deviation below is still computed.
            accuracy = 0;
            if (stdConcValue > 0)
            {
                // For example, an expected 20 and a measured 18 give accuracy 90, perDev -10 and
                // deviation -2.
                accuracy = (resultConc / stdConcValue) * 100;
            }

            perDev = 0;
            if (stdConcValue > 0)
            {
                perDev = ((resultConc - stdConcValue) / stdConcValue) * 100;
            }

            deviation = resultConc - stdConcValue;
            stdConc = stdConcValue;

            return IoModuleResult.S_OK;
        }
        #endregion
        #region Retention Index

        /// <summary>
        /// Calculate retention index
        /// </summary>
        /// <param name="retentionIndexParam">Retention index parameter</param>
        /// <param name="retentionTime">Retention time</param>
        /// <param name="retentionIndex">Retention index</param>
        /// <returns>Operation result</returns>
        internal static IoModuleResult GetCalculatedRetIndex(RetentionIndexParam retentionIndexParam,
            int retentionTime, out float retentionIndex)
        {
            retentionIndex = 0;

            // Without parameters or with no markers the index is 0 and S_FALSE is returned; a
            // negative time is rejected with E_INVALIDARG.
            if (retentionIndexParam == null)
            {
                return IoModuleResult.S_FALSE;
            }
            if (retentionIndexParam.RetentionIndexMax <= 0)
            {
                return IoModuleResult.S_FALSE;
            }

            if (retentionTime < 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            long rtDiff = 0;
            long rtBegin = 0;
            float riDiff = 0;
            float riBegin = 0;

            // RetentionIndexMax is used as the marker count, and the bracketing logic below
            // expects the markers in ascending retention time.
            if (retentionTime < retentionIndexParam.RetentionIndexList[0].RetentionTime)
            {
                // RT before first marker
                if (1 == retentionIndexParam.RetentionIndexMax)
                {
                    // Single marker case
                    rtDiff = retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    // A single marker defines a line through the origin, so RI = RI0 * rt / rt0;
                    // for example, a marker at (600, 1000) gives 500 at time 300.
                    riDiff = retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                    rtBegin = 0;
                    riBegin = 0;
                }
                else
                {
                    // Multiple markers case - extrapolate backwards
                    rtDiff = retentionIndexParam.RetentionIndexList[1].RetentionTime -
                             retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    // The first interval is repeated backwards from the first marker. For example,
                    // markers (600, 1000) and (900, 1100) give rtDiff 300, riDiff 100 and a start
                    // at (300, 900).
                    riDiff = retentionIndexParam.RetentionIndexList[1].RetentionIndex -
                             retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                    rtBegin = retentionIndexParam.RetentionIndexList[0].RetentionTime - rtDiff;
                    riBegin = retentionIndexParam.RetentionIndexList[0].RetentionIndex - riDiff;

                    // Adjust to find appropriate range
                    if (0 < rtDiff)
                    {
                        // The window steps back by one interval until it holds the time.
                        // Continuing the example, time 100 moves the start to (0, 800), which
                        // gives 800 + 100 * 100 / 300 = 833.3. A non-positive rtDiff skips the
                        // loop, and a rtDiff of 0 later yields an index of 0.
                        while (true)
                        {
                            if (retentionTime >= rtBegin && retentionTime <= (rtBegin + rtDiff))
                            {
                                break;
                            }
                            rtBegin -= rtDiff;
                            riBegin -= riDiff;
                        }
                    }
                }
                // The index is still computed, but the status reports that it was extrapolated
                // before the first marker.
                ret = IoModuleResult.QUALIF_S_RETINDEX_BEFORE;
            }
            else if (retentionTime > retentionIndexParam.RetentionIndexList[retentionIndexParam.RetentionIndexMax - 1].RetentionTime)
            {
                // RT after last marker
                if (1 == retentionIndexParam.RetentionIndexMax)
                {
                    // Single marker case
                    rtDiff = retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    // With one marker the window starts at the marker and has the marker's own
                    // width, which keeps the origin line: time 900 against (600, 1000) gives 1000
                    // + 1000 * 300 / 600 = 1500.
                    riDiff = retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                    rtBegin = retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    riBegin = retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                }
                else
                {
                    // Multiple markers case - extrapolate forwards
                    rtDiff = retentionIndexParam.RetentionIndexList[retentionIndexParam.RetentionIndexMax - 1].RetentionTime -
                             retentionIndexParam.RetentionIndexList[retentionIndexParam.RetentionIndexMax - 2].RetentionTime;
                    // The last interval is repeated forwards from the last marker, stepping by
                    // whole intervals in the loop below until the window holds the time.
                    riDiff = retentionIndexParam.RetentionIndexList[retentionIndexParam.RetentionIndexMax - 1].RetentionIndex -
                             retentionIndexParam.RetentionIndexList[retentionIndexParam.RetentionIndexMax - 2].RetentionIndex;
                    rtBegin = retentionIndexParam.RetentionIndexList[retentionIndexParam.RetentionIndexMax - 1].RetentionTime;
                    riBegin = retentionIndexParam.RetentionIndexList[retentionIndexParam.RetentionIndexMax - 1].RetentionIndex;
                }

                // Adjust to find appropriate range
                if (0 < rtDiff)
                {
                    while (true)
                    {
                        if (retentionTime >= rtBegin && retentionTime <= (rtBegin + rtDiff))
                        {
                            break;
                        }
                        rtBegin += rtDiff;
                        riBegin += riDiff;
                    }
                }
                // As with the earlier case, a value is returned together with a status marking it
                // as extrapolated after the last marker.
                ret = IoModuleResult.QUALIF_S_RETINDEX_AFTER;
            }
            else if (1 == retentionIndexParam.RetentionIndexMax)
            {
                // Single marker with the retention time equal to the marker's time
                rtDiff = retentionIndexParam.RetentionIndexList[0].RetentionTime;
                // Here the time equals the single marker's time, so the origin line returns
                // exactly that marker's index.
                riDiff = retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                rtBegin = 0;
                riBegin = 0;
            }
            else
            {
                // RT within normal range - interpolate
                short i = 0;
                // The loop condition does not change with i, so the loop ends only at the break.
                // It relies on a bracketing pair existing, which the range checks above ensure
                // when the markers are ascending. A time equal to an inner marker matches the
                // earlier pair first.
                while (0 <= retentionIndexParam.RetentionIndexMax - 1)
                {
                    if (retentionTime >= retentionIndexParam.RetentionIndexList[i].RetentionTime &&
                        retentionTime <= retentionIndexParam.RetentionIndexList[i + 1].RetentionTime)
                    {
                        break;
                    }
                    i++;
                }

                // Linear interpolation inside the pair; for example, time 750 between (600, 1000)
                // and (900, 1100) gives 1000 + 100 * 150 / 300 = 1050.
                rtDiff = retentionIndexParam.RetentionIndexList[i + 1].RetentionTime -
                         retentionIndexParam.RetentionIndexList[i].RetentionTime;
                riDiff = retentionIndexParam.RetentionIndexList[i + 1].RetentionIndex -
                         retentionIndexParam.RetentionIndexList[i].RetentionIndex;
                rtBegin = retentionIndexParam.RetentionIndexList[i].RetentionTime;
                riBegin = retentionIndexParam.RetentionIndexList[i].RetentionIndex;
            }

            // Calculate RI: RIbegin + RIdiff * (rt - rtBegin) / rtDiff
            if (rtDiff == 0)
            {
                retentionIndex = 0;
            }
            else
            {
                retentionIndex = riBegin + riDiff * (retentionTime - rtBegin) / rtDiff;
            }

            // Ensure non-negative
            if (retentionIndex < 0)
            {
                // Backward extrapolation can fall below zero, and such a result is clamped to 0.
                retentionIndex = 0;
            }

            return ret;
        }
        #endregion
        #region Concentration Calculation

        /// <summary>
        /// Get absolute concentration from calibration curve
        /// </summary>
        /// <param name="id">Compound ID (1-based)</param>
        /// <param name="compounds">Compound tables</param>
        /// <param name="calPeakData">Calculated peak data (area, height)</param>
        /// <param name="calcConc">Output calculated concentration</param>
        /// <param name="massType">Mass type (LCMS/GCMS)</param>
        /// <param name="sampleInfo">Sample info</param>
        /// <param name="quantParam">Quantitation parameters</param>
        /// <param name="areaIS">Internal standard area</param>
        /// <param name="currentQMethod">Quantification method</param>
        /// <param name="calPeakList">Calibration peak list</param>
        /// <param name="calCurve">Calibration curve</param>
        /// <param name="compResult">Output compound result</param>
        /// <param name="groupResult">Output group result</param>
        /// <returns>Operation result</returns>
        private static IoModuleResult GetAbsoluteConc(short id, IReadOnlyList<MassCompoundTable> compounds,
            MassDataProcObject.CalPeakData calPeakData, out double calcConc, MassType massType, SampleInfoObject sampleInfo,
            QuantitationParam quantParam, double areaIS, short currentQMethod, List<CalibPeak> calPeakList, CalibCurve calCurve,
            ref MassCompoundResults compResult, ref MassGroupResults groupResult)
        {
            // A null curve returns S_OK with a concentration of 0.
            calcConc = 0;
            double ratio = 0;
            // id is 1-based in compounds, so id 1 is element 0.
            MassCompoundTable compTbl = compounds[id - 1];
            IoModuleResult ret = IoModuleResult.S_OK;

            if (calCurve == null)
            {
                return IoModuleResult.S_OK;
            }

            // Calculate ratio (peak area / IS area or offset correction)
            if (Tool.IsOffsetCorrection(quantParam) &&
                SampleTypeKind.Standard == sampleInfo.SampleTypeID)
            {
                if (1 == compTbl.CalcBy)
                {
                    // The curve's blank offset is subtracted from the response only for Standard
                    // samples when offset correction is on. Here the compound's raw CalcBy is
                    // used, so a value of 0 selects height and the parameter fallback used in
                    // OverrideQuantResult does not apply. An areaIS of 0 gives an infinite or NaN
                    // ratio rather than an exception.
                    ratio = (calPeakData.area - calCurve.BlankOffset) / areaIS;
                }
                else
                {
                    ratio = (calPeakData.hight - calCurve.BlankOffset) / areaIS;
                }
            }
            else
            {
                if (1 == compTbl.CalcBy)
                {
                    // Without offset correction the ratio is the area or height over areaIS, which
                    // QuantInternal supplies as the internal-standard response.
                    ratio = calPeakData.area / areaIS;
                }
                else
                {
                    ratio = calPeakData.hight / areaIS;
                }
            }

            // Convert ratio by sample amount and dilution factor
            if (quantParam.UseDilfactor == QuantitationParam.USE_DILFACTOR_TO_CURVE_AREA &&
                PeakTypes.Target == compTbl.Type)
            {
                // Only Target compounds get this correction, and a zero amount or dilution counts
                // as 1; for example, ratio 0.5 with dilution 2 and amount 4 gives 0.25.
                float sampleAmount = sampleInfo.SampleAmount != 0 ? sampleInfo.SampleAmount : 1.0f;
                float dilutionFactor = sampleInfo.DilutionFactor != 0 ? sampleInfo.DilutionFactor : 1.0f;
                ratio = ratio * dilutionFactor / sampleAmount;
            }

            // Apply peak coefficient correction
            ratio = ratio * compTbl.PeakCoeff;

            int result = 0;
            // minRatio starts at 1.0E+9 so that the first calibration point always replaces it.
            double minRatio = 1.0E+9;

            bool isOutofRange = false;
            double curveY = 0.0;

            // Check whether the ratio lies below the curve at the lowest calibration point
            if (3 == compTbl.ZeroThrough)
            {
                // This lowest-point check runs only for ZeroThrough 3 and curve functions 1, 3 and
                // 4.
                if (1 == calCurve.Function ||
                    3 == calCurve.Function ||
                    4 == calCurve.Function)
                {
                    double[] ConcAry = new double[64];
                    double[] RatioAry = new double[64];

                    int pointCount = GetPointData(id, compounds, ConcAry, RatioAry, currentQMethod, quantParam, calPeakList, calCurve);
                    // The scan keeps the calibration point with the smallest ratio; if
                    // GetPointData returns no points, minRatio stays at 1.0E+9.
                    for (int i = 0; i < pointCount; i++)
                    {
                        if (minRatio > RatioAry[i])
                        {
                            minRatio = RatioAry[i];
                            curveY = ConcAry[i];
                        }
                    }
                    // curveY is replaced by the cubic evaluated at minRatio. For example, F0 0.1,
                    // F1 2 and the higher terms 0 at minRatio 0.5 give 1.1, and a sample ratio of
                    // 0.3 is then below it and marked out of range.
                    curveY = calCurve.F3 * minRatio * minRatio * minRatio
                        + calCurve.F2 * minRatio * minRatio
                        + calCurve.F1 * minRatio + calCurve.F0;

                    if (curveY > ratio)
                    {
                        isOutofRange = true;
                    }
                }
            }

            // Any exception in the curve evaluation is logged and turns the status into E_FAIL,
            // while calcConc keeps whatever was assigned before the throw.
            try
            {
                // Calculate based on curve function type
                if (8 == calCurve.Function ||
                    7 == calCurve.Function ||
                    9 == calCurve.Function ||
                    (MassType.GCMS == massType && calCurve.CalFlag == 0))
                {
                    // Functions 7, 8 and 9, and GCMS curves with CalFlag 0, go through a template
                    // built from the curve; a null template leaves the concentration at 0.
                    CBaseEditTemplate templateExpression = MassDataProcObject.MakeBaseEditTemplate(calCurve,
                        compTbl,
                        quantParam);
                    if (templateExpression != null)
                    {
                        templateExpression.XtoY(ratio, ref calcConc);
                    }
                }
                else if (6 != calCurve.Function && (2 == calCurve.Function ||
                         ((0 == calCurve.F2) && (0 == calCurve.F3)) || isOutofRange))
                {
                    // The linear path is taken for any function other than 6 when the function is
                    // 2, when F2 and F3 are both 0, or when the lowest-point check marked the
                    // ratio out of range.
                    double calcAx = 0;
                    double calcB = 0;

                    var simpleTemplate = new CSimpleCCTemplate();
                    simpleTemplate.Initialize(new CKFactor(), null, null);

                    // The cast relies on the transform object being a CKFactor, the type passed to
                    // Initialize.
                    var kFactor = (CKFactor)simpleTemplate.GetTransObject();

                    if (isOutofRange && 0 != minRatio)
                    {
                        // When out of range, the line runs through the origin and the lowest
                        // calibration point; in the example above, calcAx = 1.1 / 0.5 = 2.2 and
                        // calcB = 0.
                        calcAx = curveY / minRatio;
                        calcB = 0;
                    }
                    else if (2 == calCurve.Function)
                    {
                        GetMultiLinearCoefficients(id, compounds, ratio, out calcAx, out calcB, currentQMethod, calPeakList, calCurve, quantParam);
                    }
                    else
                    {
                        calcAx = calCurve.F1;
                        calcB = calCurve.F0;
                    }

                    // The coefficients set are 1 / calcAx and -calcB / calcAx; for example, calcAx
                    // 2 and calcB 0.4 give 0.5 and -0.2. A calcAx of 0 skips the update and leaves
                    // the concentration at 0.
                    if (calcAx != 0)
                    {
                        kFactor.SetCoefficients(1 / calcAx, calcB / calcAx * -1);
                        result = simpleTemplate.UpdateWorkingCurve();
                        simpleTemplate.YtoX(ratio, ref calcConc);
                    }
                }
                else // If polynomial function
                {
                    double[] ConcAry = new double[64];
                    double[] RatioAry = new double[64];

                    // The polynomial path needs the calibration points; with none it returns S_OK
                    // with a concentration of 0.
                    int nResult = GetPointData(id, compounds, ConcAry, RatioAry, currentQMethod, quantParam, calPeakList, calCurve);
                    if (nResult == 0)
                    {
                        return IoModuleResult.S_OK;
                    }

                    CNormalPolyTemplate curveTemplate = MassDataProcObject.MakeNormalPolyTemplate(calCurve, compTbl, ConcAry, RatioAry, (short)nResult);
                    if (curveTemplate.IsWorkingCurveValid())
                    {
                        result = curveTemplate.YtoX(ratio, ref calcConc);
                        // A -10 result on a quadratic sets an exceeded-curve flag on whichever of
                        // the result and group objects is not null. A negative F2 selects the Up
                        // flag and any other F2 the Down flag, and GCMS also marks the retention
                        // time as not matched.
                        if (-10 == result && calCurve.F3 == 0)
                        {
                            if (compResult != null)
                            {
                                if (0 > calCurve.F2)
                                {
                                    compResult.QuError |= (short)MassQuantiError.CurveUpExceeded;
                                }
                                else
                                {
                                    compResult.QuError |= (short)MassQuantiError.CurveDownExceeded;
                                }
                                if (massType == MassType.GCMS)
                                {
                                    compResult.IdError |= (short)MassIdError.RetentionTimeNotMatched;
                                }
                            }
                            if (groupResult != null)
                            {
                                if (0 > calCurve.F2)
                                {
                                    groupResult.GroupError |= (short)MassGroupMemberError.CurveUpExceeded;
                                }
                                else
                                {
                                    groupResult.GroupError |= (short)MassGroupMemberError.CurveDownExceeded;
                                }
                            }
                        }
                        // Quadratic curve without zero: retry with another solution
                        if (calCurve.F3 == 0 && calcConc < 0)
                        {
                            // A quadratic that still gives a negative concentration is solved
                            // again with solution flag 1028, unless the low byte of its current
                            // flag is 8.
                            C2Without0 aQuad = (C2Without0)curveTemplate.GetTransObject();
                            if (aQuad != null && (aQuad.GetSolutionFlag() & 0xFF) != 8)
                            {
                                aQuad.SetSolutionFlag(1028);
                                result = curveTemplate.YtoX(ratio, ref calcConc);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IoModuleLogger.Error(ex, "Error in GetAbsoluteConc");
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        #region Category

        /// <summary>
        /// Calculate absolute quantification for one peak
        /// </summary>
        /// <param name="id">Compound ID (1-based)</param>
        /// <param name="compounds">Compound tables</param>
        /// <param name="peakTblAry">Calculated peaks</param>
        /// <param name="massType">Mass type (LCMS/GCMS)</param>
        /// <param name="sampleInfo">Sample info</param>
        /// <param name="quantParam">Quantitation parameters</param>
        /// <param name="areaIS">Internal standard area</param>
        /// <param name="currentQMethod">Quantification method</param>
        /// <param name="calPeakList">Calibration peak list</param>
        /// <param name="calCurve">Calibration curve</param>
        /// <param name="compResult">Output compound result</param>
        /// <param name="groupResult">Output group result</param>
        /// <returns>Operation result</returns>
        private static IoModuleResult QuantAbsolute(short id, IReadOnlyList<MassCompoundTable> compounds,
            MassDataProcObject.CalPeakData[] peakTblAry, MassType massType, SampleInfoObject sampleInfo,
            QuantitationParam quantParam, double areaIS, short currentQMethod, List<CalibPeak> calPeakList, CalibCurve calCurve,
            ref MassCompoundResults compResult, ref MassGroupResults groupResult)
        {
            // The concentration is written into the compound's peakTblAry slot whatever status
            // comes back, so a failed call can still leave a value there.
            IoModuleResult ret = GetAbsoluteConc(id, compounds, peakTblAry[id - 1], out double conc, massType, sampleInfo,
                quantParam, areaIS, currentQMethod, calPeakList, calCurve,
                ref compResult, ref groupResult);
            peakTblAry[id - 1].conc = conc;
            return ret;
        }

        /// <summary>
        /// Calculate quantification using internal standard
        /// </summary>
        /// <param name="id">Target compound ID (1-based)</param>
        /// <param name="compounds">Compound tables</param>
        /// <param name="peakTblAry">Calculated peaks</param>
        /// <param name="massType">Mass type</param>
        /// <param name="sampleInfo">Sample info</param>
        /// <param name="quantParam">Quantitation parameters</param>
        /// <param name="currentQMethod">Quantification method</param>
        /// <param name="calPeakList">Calibration peak list</param>
        /// <param name="calCurve">Calibration curve</param>
        /// <param name="compResult">Output compound result</param>
        /// <param name="groupResult">Output group result</param>
        /// <returns>Operation result</returns>
        private static IoModuleResult QuantInternal(short id, IReadOnlyList<MassCompoundTable> compounds,
            MassDataProcObject.CalPeakData[] peakTblAry, MassType massType, SampleInfoObject sampleInfo,
            QuantitationParam quantParam, short currentQMethod, List<CalibPeak> calPeakList, CalibCurve calCurve,
            ref MassCompoundResults compResult, ref MassGroupResults groupResult)
        {
            short compCount = (short)compounds.Count;
            short idNoIs = 0;
            MassCompoundTable compTbl = null;
            MassCompoundTable internalCompTbl = null;

            compTbl = compounds[id - 1];
            // IdNoIs is 1-based; a value of 0 or less means there is no internal standard and
            // returns QUANTI_E_NOTEXISTSTDCOMP.
            idNoIs = (short)(compTbl.IdNoIs - 1);
            if (idNoIs < 0)
            {
                return IoModuleResult.QUANTI_E_NOTEXISTSTDCOMP;
            }

            internalCompTbl = compounds[idNoIs];

            // Determine internal standard area
            double areaIS;
            // The IS compound's own CalcBy chooses between its area and height, independently of
            // the target's CalcBy. A non-positive response returns QUANTI_E_NOINTERNALSTD before
            // any concentration is written.
            if (internalCompTbl.CalcBy == 1)
            {
                if (peakTblAry[idNoIs].area <= 0)
                {
                    return IoModuleResult.QUANTI_E_NOINTERNALSTD;
                }
                areaIS = peakTblAry[idNoIs].area;
            }
            else
            {
                if (peakTblAry[idNoIs].hight <= 0)
                {
                    return IoModuleResult.QUANTI_E_NOINTERNALSTD;
                }
                areaIS = peakTblAry[idNoIs].hight;
            }

            // Absolute quantification
            var ret = QuantAbsolute(id, compounds, peakTblAry, massType, sampleInfo, quantParam, areaIS, currentQMethod,
                calPeakList, calCurve,
                ref compResult, ref groupResult);

            // On failure the slot keeps the unscaled value written by QuantAbsolute.
            if (Tool.Failed(ret))
            {
                IoModuleResultExtension.LogError(ret, $"QuantInternal: QuantAbsolute failed for compId={id}");
                return ret;
            }

            // Multiply by internal standard concentration
            short grNoIs = compTbl.GrNoIs;
            // In amount mode 1, the first IS or IsRef compound in the same IS group supplies the
            // multiplier from its first Conc entry; for example, 0.8 times 50 gives 40. If no
            // compound matches, the value stays unscaled.
            if (1 == sampleInfo.IsAmountMode)
            {
                // Search internal standard compound
                for (int idx = 1; idx <= compCount; idx++)
                {
                    MassCompoundTable wkCompTbl = null;
                    wkCompTbl = compounds[idx - 1];
                    if (wkCompTbl.Type == PeakTypes.Is || wkCompTbl.Type == PeakTypes.IsRef)
                    {
                        if (grNoIs == wkCompTbl.GrNoIs)
                        {
                            peakTblAry[id - 1].conc *= wkCompTbl.Conc[0];
                            break;
                        }
                    }
                }
            }
            else
            {
                // Otherwise groups 1 to 32 take the sample's per-group IS amount, so group 3 uses
                // IsAmount[2], and higher groups use the IS compound's first Conc entry.
                if (grNoIs <= 32)
                {
                    peakTblAry[id - 1].conc *= sampleInfo.IsAmount[grNoIs - 1];
                }
                else
                {
                    peakTblAry[id - 1].conc *= internalCompTbl.Conc[0];
                }
            }

            // The returned status is the one from QuantAbsolute, since the scaling step sets no
            // status of its own.
            return ret;
        }
        #endregion
        #endregion
    }
}
