/*
 * Computes mass-spectrometry concentration results for one or more samples. For each sample, the
 * parameter's compound and group tables are cloned and filled with defaults. Each compound is then
 * quantitated against per-compound calibration curves and peaks. Groups are quantitated only when
 * DeleteGroupingprocess is 2. Concentration-related properties and per-compound overrides follow.
 * The list overload runs the single-sample overload in order, stopping at the first failure, and
 * then calls CalculateRSDAll over all samples. Compound and group IDs are treated as 1-based
 * positions, so the entry with ID n is expected at index n - 1 of its table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using static Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject;
using static Calvetix.LabSolutions.IO.Generic.IoModuleResult;

namespace Calvetix.LabSolutions.IO.Processing
{
    public static partial class CalibrationMs
    {
        /// <summary>Calculate the specified results by sample</summary>
        /// <param name="samples">Sample info that contains calculated peak information, and a list of concentration calculation results and group calculation results</param>
        /// <param name="parameter">List of parameter values used for concentration calculation</param>
        /// <param name="groupResultsList">List of quantification results of the group</param>
        /// <returns>Result (error code etc.)</returns>
        public static IoModuleResult CalculateConcentration(
            this IReadOnlyList<ConcentrationCalculationSampleMs> samples,
            ConcentrationCalculationParameterMs parameter,
            out List<IReadOnlyDictionary<short, MassGroupResults>> groupResultsList)
        {
            // Reused for every step's result, so the value returned is always the result of the
            // last step that ran.
            IoModuleResult recv;

            // Gets one entry per sample, in the same order as samples. Because this is an out
            // parameter assigned before the loop, an early return leaves the caller with the
            // results of the samples before the failing one.
            groupResultsList = new List<IReadOnlyDictionary<short, MassGroupResults>>(samples.Count);
            foreach (var sample in samples)
            {
                recv = sample.CalculateConcentration(parameter, out var groupResult);
                if (recv.Failed())
                {
                    // Processing stops at the first failing sample, so later samples are never
                    // quantitated and RSD is not computed.
                    recv.LogError($"CalculateConcentration failed for sample: { sample.SampleInfo.SampleName }");
                    return recv;
                }
                groupResultsList.Add(groupResult);
            }

            // Calibration peaks are keyed by the pair (IdNo, LevelNo), so two peaks with the same
            // compound and level make ToDictionary throw.
            var calibPeakDictionary = parameter.CalibrationCurveOutput.CalibPeaks
                .ToDictionary(p => (p.IdNo, p.LevelNo));
            // Runs only after every sample succeeded, and its result becomes the overall return
            // value.
            recv = CalculateRSDAll(samples, calibPeakDictionary);

            return recv;
        }

        /// <summary>
        /// Quantitates one sample in a fixed order: compounds, then groups (only when enabled),
        /// then concentration-related properties, then per-compound overrides. Each step uses the
        /// possibly replaced compound results, identified peaks and curves left by the step before
        /// it.
        /// </summary>
        public static IoModuleResult CalculateConcentration(
            this ConcentrationCalculationSampleMs sample,
            ConcentrationCalculationParameterMs parameter,
            out IReadOnlyDictionary<short, MassGroupResults> groupResults)
        {
            // Null arguments throw here, whereas QuantitateAllGroups reports a null sampleInfo as
            // E_INVALIDARG instead.
            if (parameter is null) { throw new ArgumentNullException(nameof(parameter)); }
            if (sample is null) { throw new ArgumentNullException(nameof(sample)); }

            var sampleInfo = sample.SampleInfo;
            var massType = sample.MassType;
            var compoundResults = sample.CompoundResults;
            // Every group starts with an empty MassGroupResults. When grouping is skipped, the
            // caller still gets one entry per group. A duplicate GroupId throws.
            groupResults = parameter.Groups.ToDictionary(g => g.GroupId, g => new MassGroupResults());

            var identifiedPeaks = sample.IdentifiedPeaks;
            var qcCheckParam = parameter.QcCheckParam;
            var quantitationParam = parameter.QuantitationParam;
            var retentionIndexParam = parameter.RetentionIndexParam;
            var compounds = parameter.Compounds;
            // These two lists run parallel to LimitsParameters, so index i of each comes from the
            // same limits entry.
            var detectLimitRatiosList = parameter.LimitsParameters.Select(x => x.DetectLimitCoef).ToList();
            var quantitationLimitRatiosList = parameter.LimitsParameters.Select(x => x.QuantLimitCoef).ToList();
            var groupTable = parameter.Groups;

            var calibrationCurveOutput = parameter.CalibrationCurveOutput;
            var calibDataFile = calibrationCurveOutput.CalibDataFile;
            // Curves are keyed by compound IdNo and cloned, and the clones are what the
            // quantitation steps receive by ref and may update. A duplicate IdNo throws.
            var calibCurves = calibrationCurveOutput.CalibCurve.ToDictionary(x => x.IdNo, x => x.Clone());
            // Peaks are grouped per compound IdNo. A compound with no calibration peaks has no key
            // in this dictionary.
            var calibPeaks = calibrationCurveOutput.CalibPeaks.GroupBy(x => x.IdNo).ToDictionary(g => g.Key, g => g.ToList());
            var groupCalibCurves = calibrationCurveOutput.CalibCurvesGroup.ToDictionary(x => x.IdNo, x => x.Clone());
            var groupCalibPeaks = calibrationCurveOutput.CalibPeaksGroup.GroupBy(x => x.IdNo).ToDictionary(g => g.Key, g => g.ToList());


            // Defaults are written into the cloned compound table that all later steps use, not
            // into parameter.Compounds.
            var cloneCompounds = compounds.Select(comp => comp.Clone()).ToList();
            SetDefaultToCompTable(cloneCompounds, quantitationParam, massType);

            var cloneGroupTable = groupTable.Select(group => group.Clone()).ToList();
            SetDefaultToGroupTable(cloneGroupTable, quantitationParam);

            // compoundResults and identifiedPeaks are passed by ref, so the later steps see
            // whatever this call leaves in them.
            var recv = QuantitateAllCompounds(
                cloneCompounds,
                ref compoundResults,
                ref identifiedPeaks,
                massType,
                sampleInfo,
                quantitationParam,
                retentionIndexParam,
                calibDataFile,
                calibPeaks,
                ref calibCurves);

            if (recv.Failed())
            {
                recv.LogError("QuantitateCompounds failed.");
                return recv;
            }

            if (2 == quantitationParam.DeleteGroupingprocess)   // Using the compounds associated to each group (override them for calculation MakeCalCurveOutput),
                                                                // when the compounds are deleted after QUANTI
            {
                // The groups are quantitated from the cloned group table together with the
                // compound results just produced. groupResults is passed by ref so its entries can
                // be filled.
                recv = QuantitateAllGroups(
                     cloneGroupTable,
                     ref groupResults,
                     groupCalibPeaks,
                     ref groupCalibCurves,
                     massType,
                     sampleInfo,
                     quantitationParam,
                     cloneCompounds,
                     identifiedPeaks,
                     compoundResults
                );
                if (recv.Failed())
                {
                    recv.LogError("QuantitateAllGroups failed.");
                    return recv;
                }
            }
            // Receives the identified peaks and calibration curves by ref, after compound and
            // group quantitation have had their chance to change them.
            recv = CalculateConcRelatedProperties(
                compoundResults,
                sampleInfo,
                qcCheckParam, quantitationParam,
                massType,
                detectLimitRatiosList,
                quantitationLimitRatiosList,
                ref identifiedPeaks,
                cloneCompounds,
                ref calibCurves);

            if (recv.Failed())
            {
                recv.LogError("ConcCalc failed.");
                return recv;
            }

            foreach (var compoundResult in compoundResults.Values)
            {
                // The compound table is picked by position: IdNo 3 uses cloneCompounds[2]. An IdNo
                // of 0, or one larger than the table, would index out of range.
                OverrideQuantResult(compoundResult,
                                    sampleInfo,
                                    quantitationParam,
                                    cloneCompounds[compoundResult.IdNo - 1],
                                    ref identifiedPeaks);
                if (recv.Failed())
                {
                    recv.LogError($"OverrideQuantResult failed for compound ID: {compoundResult.IdNo}");
                    return recv;
                }
            }

            // recv still holds the result from CalculateConcRelatedProperties at this point.
            return recv;
        }

        /// <summary>Quantitate all compounds</summary>
        private static IoModuleResult QuantitateAllCompounds(
            IReadOnlyList<MassCompoundTable> compounds,
            ref IReadOnlyDictionary<short, MassCompoundResults> compoundResults,
            ref IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks,
            MassType massType,
            SampleInfoObject sampleInfo,
            QuantitationParam quantParam,
            RetentionIndexParam retentionIndexParam,
            CalibDataFile calibDataFile,
            Dictionary<short, List<CalibPeak>> calibPeaks,
            ref Dictionary<short, CalibCurve> calibCurves)
        {
            var recv = IoModuleResult.S_OK;
            // The count is cast to short, and the loop below numbers compounds 1..count. With an
            // empty table the loop does not run and S_OK is returned.
            var compoundsCount = (short)compounds.Count;
            // The peak data array is built once from the identified peaks and shared by every
            // compound's quantitation.
            var peakTableArray = ToCalPeakDataList(identifiedPeaks, compoundsCount);

            for (short compoundNo = 1; compoundNo <= compoundsCount; ++compoundNo)
            {
                short compId = compoundNo;
                // The loop number is passed as the compound ID, so the compound at index k is
                // quantitated as ID k + 1.
                recv = QuantitateCompound(compId, compounds, ref compoundResults,
                    ref identifiedPeaks, peakTableArray, massType, sampleInfo, quantParam, retentionIndexParam,
                    calibDataFile, calibPeaks, ref calibCurves);

                if ( recv.Failed() )
                {
                    // The first failing compound ends the loop, and the compounds after it are not
                    // quantitated.
                    recv.LogError($"QuantitateID failed for compound ID: {compoundNo}");
                    return recv;
                }

            }
            return recv;
        }

        /// <summary>Quantitate all groups</summary>
        private static IoModuleResult QuantitateAllGroups(
            IReadOnlyList<MassGroupTable> groups,
            ref IReadOnlyDictionary<short, MassGroupResults> groupResults,
            Dictionary<short, List<CalibPeak>> groupCalibPeaks, // separate this out due to var assignment from calibPeaks.GroupCompCalPeak
            ref Dictionary<short, CalibCurve> groupCalibCurves, // separate this out due to var assignment from calibCurves.GrpCurve
            MassType massType,
            SampleInfoObject sampleInfo, QuantitationParam quantitationParam,
            IReadOnlyList<MassCompoundTable> compounds,
            IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks,
            IReadOnlyDictionary<short, MassCompoundResults> compoundResults
        )
        {
            // A null sampleInfo is reported as E_INVALIDARG instead of throwing.
            if (sampleInfo is null) { return E_INVALIDARG; }

            var recv = S_OK;
            var groupsCount = groups.Count;

            //Correspondence (Group No association and index of PTBL)
            var peakTableArray = ToCalPeakDataList_Group(compounds, groupsCount, identifiedPeaks);

            // In the ObjectOfQuantitation_QCCheckCompound grouping mode, every cloned group is
            // forced to NoAotoCal_AllUseOutputCalibrationCurve before QuantitateGroup reads
            // MakeCalCurve. This sends each group down the non-calibrating branch.
            foreach (var group in groups)
            {
                if (quantitationParam.GroupingMode == (short)ConstantValue.GroupingMode.ObjectOfQuantitation_QCCheckCompound)
                {
                    group.MakeCalCurve = MassGroupTable.CalibCurveType.NoAotoCal_AllUseOutputCalibrationCurve;   // No auto calibration curve calculation (All are output as the calibration curve)
                }
            }

            // Each group is converted into a compound table, and this list keeps the same order as
            // groups.
            var compoundsFromGroups = groups.Select(group =>
            {
                var compound = new MassCompoundTable();
                CopyGrouptblToComptbl(compound, group);
                return compound;
            }).ToList();

            // Compounds are looked up by their GroupNo. A group with no member compounds yields an
            // empty sequence, not an error.
            var groupIdToCompoundLookup = compounds.ToLookup(compound => compound.GroupNo);
            // True only when the sample has no identified peaks at all. The value is handed to
            // each group's concentration calculation.
            var noIdentifiedCompounds = identifiedPeaks.Count == 0;

            foreach (var group in groups)
            {
                // QuantitateGroup indexes groups[groupNo - 1], so group IDs must run 1..n in table
                // order for each group to reach its own row.
                recv = QuantitateGroup(group.GroupId, groups, compoundsFromGroups, 
                                       ref groupResults, ref peakTableArray, groupCalibPeaks,
                                       ref groupCalibCurves, massType, sampleInfo, quantitationParam,
                                       groupIdToCompoundLookup, compoundResults, noIdentifiedCompounds);
                if (recv.Failed())
                {
                    recv.LogError($"QuantitateGroup failed for group ID: {group.GroupId}");
                    return recv;
                }
            }
            return recv;
        }

        /// <summary>Quantitate single group</summary>
        private static IoModuleResult QuantitateGroup(
            short groupNo, 
            IReadOnlyList<MassGroupTable> groups, 
            IReadOnlyList<MassCompoundTable> compoundsFromGroups,
            ref IReadOnlyDictionary<short, MassGroupResults> groupResults,
            ref CalPeakData[] peakTblAry, 
            Dictionary<short, List<CalibPeak>> groupCalibPeaks,
            ref Dictionary<short, CalibCurve> groupCalibCurves, // pass in as ref so the outside world gets updated content!
            MassType massType, 
            SampleInfoObject sampleInfo,
            QuantitationParam quantitationParam, 
            ILookup<short, MassCompoundTable> groupIdToCompoundLookup, 
            IReadOnlyDictionary<short, MassCompoundResults> compoundResults,
            bool noIdentifiedCompounds)
        {
            // Group IDs start at 1, because the ID is used as an index plus one.
            if (sampleInfo is null || groupNo <= 0){ return E_INVALIDARG; }

            // This fixed string is passed unchanged to both CalcQuantitateGroup and
            // CalcPeakConcGroup.
            var calCurveDateTime = "1,3,7,1";
            if ((Int16)groups.Count <= 0) { return E_FAIL; }

            var recv = S_OK;
            // Only NormalCalibration_Calibrate builds a group curve through CalcQuantitateGroup.
            // Every other curve type falls through to the summing branch.
            if (MassGroupTable.CalibCurveType.NormalCalibration_Calibrate == groups[groupNo - 1].MakeCalCurve)
            {
                // Update both PTBL & Result with Locals
                recv = CalcQuantitateGroup(compoundsFromGroups, sampleInfo, quantitationParam, peakTblAry,
                                           groupNo, calCurveDateTime, massType, groups, ref groupResults,
                                           groupCalibPeaks, groupCalibCurves);
            }
            else
            {// Only if calibration curves are not calculated and IS used after the group, the concentration will be calculated based on the sum of the concentrations of the compounds belonging to the group
                // This branch walks all groups, not just groupNo, so each call re-sums every
                // AutoCal_NoOutputCalibrationCurve group.
                foreach (var group in groups)
                {
                    if (MassGroupTable.CalibCurveType.AutoCal_NoOutputCalibrationCurve == group.MakeCalCurve)
                    {
                        var id = group.GroupId;
                        var groupResult = groupResults.GetValueOrDefault(id);

                        int peakTableArrayIndex = id - 1;
                        // The reset to zero keeps the sums from accumulating across calls, since
                        // QuantitateAllGroups calls this method once per group and each call
                        // re-sums every AutoCal_NoOutputCalibrationCurve group.
                        peakTblAry[peakTableArrayIndex].conc = 0;

                        foreach (var compound in groupIdToCompoundLookup[id])
                        {
                            // Retrieve Quantitation Results for given Compound ID
                            var compoundId = compound.IdNo;
                            // A member compound with no result entry is skipped and adds nothing
                            // to the sum.
                            var compoundResult = compoundResults.GetValueOrDefault(compoundId);
                            if (compoundResult != null)
                            {
                                // A compound lacking an internal standard stops the sum for this
                                // group and flags it. For example, members with Conc 1.5 and 2.0
                                // followed by one with QERR_NoInternalStd leave conc at 3.5 and
                                // set QGERR_NoInternalStd. The check for the internal-standard
                                // error comes before the one for QERR_NoisUseMass, so a compound
                                // carrying both flags marks only QGERR_NoInternalStd.
                                if ((compoundResult.QuError & MassCompoundResults.ErrorCode.QERR_NoInternalStd) != 0)
                                {
                                    // When the group has no entry in groupResults, the sum still
                                    // stops, but no error flag is recorded.
                                    if (groupResult == null) { break; }

                                    groupResult.GroupError |= MassGroupResults.ErrorCode.QGERR_NoInternalStd;
                                    break;
                                }
                                else if ((compoundResult.QuError & MassCompoundResults.ErrorCode.QERR_NoisUseMass) != 0)
                                {
                                    if(groupResult == null) { break; }

                                    groupResult.GroupError |= MassGroupResults.ErrorCode.QGERR_NoisUseMass;
                                    break;
                                }
                                else
                                {
                                    peakTblAry[peakTableArrayIndex].conc += compoundResult.Conc;
                                }
                            }
                        }
                    }
                }
            }

            // An internal-standard error from CalcQuantitateGroup is turned into success, so the
            // range check and concentration step below still run.
            if (IoModuleResult.QUANTI_E_NOINTERNALSTD == recv)
            {
                recv = S_OK;   // Internal standard related error not fatal
            }

            if (recv.Succeeded())
            {
                var inRange = false;
                // Check calibration-curve range over.
                inRange = MSDtCheckRangeOverGroup(sampleInfo, quantitationParam, massType, groupNo,
                                  ref groupCalibCurves);

                // This is null when groupNo has no entry in groupResults.
                var targetGroupResult = groupResults.GetValueOrDefault(groupNo);

                // Find conc
                recv = CalcPeakConcGroup(peakTblAry[groupNo - 1],
                                         calCurveDateTime, inRange, 
                                         groups[groupNo - 1], noIdentifiedCompounds, 
                                         groupCalibPeaks.GetValueOrDefault(groupNo), 
                                         ref targetGroupResult);
            }


            // Returns either the earlier failure, or the result of CalcPeakConcGroup once the
            // quantitation step has succeeded.
            return recv;
        }


    }
}
