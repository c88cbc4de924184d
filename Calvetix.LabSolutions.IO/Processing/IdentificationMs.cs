/*
 * Finds, for each configured mass compound, the detected peak that stands for it and records
 * per-compound identification results. IdentifyCompounds first identifies the reference-type
 * compounds to build a retention-time conversion table, which is filled only in relative mode.
 * IdentifyAllIDs then fills unset compound settings from the common parameters, identifies every
 * compound, recomputes area and height ratios against internal standards, and can delete
 * unidentified peaks. Candidates are screened by processing time range, ppm-adjusted m/z range and
 * a retention window or band, and may be confirmed by reference-ion intensity ratios taken from
 * peaks or spectra. Every stage reads and changes the shared MsPeakTableSet, so the stage order
 * matters.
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
    /// Mass peak identification process class
    /// </summary>
    public static class IdentificationMs
    {
        /// <summary>
        /// Identify compounds for MS processing.
        /// This method makes a convert table that uses to calculate relative RT.And
        /// this method identifies the compounds sequentially.Relative RT convert table is the set
        /// of the data of retention times for the compound with type ID Ref or ISTD.A retention time
        /// is used for conversion to relative retention time as follows.
        /// [Relative Retention Time] == (Retention Time of Analyte) / (Retention Time of Relative Retention
        /// Time Standard).
        /// Relative Retention Times that were converted using this converted convert table are used as
        /// retention times at the time of comparison.Therefore, please beware that peak identification does
        /// not become stable when peak detection for the compound with type ID Ref and ISTD becomes unstable
        /// because relative retention times are used as a retention time for other compounds.Synonymous.
        /// The peaks of the detected peak table are loaded and compared with the retention time or the like.
        /// At this time, in the case of data other than Profile (not in agreement with m / z), since
        /// the error of retention time is large, processing of Width and Band is used differently from the case
        /// of Profile data. JudgeTargetPeak implements the algorithm at the time of identification.
        /// GetTargetPeakTableNo is the one that identifies a peak among a plurality of detected peaks and
        /// detects the index of a target peak.
        /// </summary>
        /// <param name="sampleInput">
        /// MS identification sample input
        /// <see cref="Calvetix.LabSolutions.IO.Processing.MsIdentificationSampleInput"/>
        /// </param>
        /// <param name="parameter">
        /// MS identification parameter
        /// <see cref="Calvetix.LabSolutions.IO.Processing.MsIdentificationParameter"/>
        /// </param>
        /// <param name="peaks">
        /// Reference of the peak data.
        /// This data is modified by calling PeakIdentification.
        /// <see cref="Calvetix.LabSolutions.IO.Processing.MsPeakTableSet"/> </param>
        /// <param name="compoundResults">
        /// Result of identification for each compound.
        /// The compound result is a dictionary set whose key is Id of the compound,
        /// and whose value is MassCompoundResults.
        /// </param>
        /// <returns>
        /// Success: Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK <br/>
        /// Failure: Others
        /// <see cref="Calvetix.LabSolutions.IO.Generic.IoModuleResult"/>
        /// </returns>
        public static IoModuleResult IdentifyCompounds(
            MsIdentificationSampleInput sampleInput,
            MsIdentificationParameter parameter,
            ref MsPeakTableSet peaks,
            out Dictionary<short, MassCompoundResults> compoundResults)
        {
            // Missing arguments are reported by exception, while failures found in the stages
            // below come back as an IoModuleResult that has also been logged.
            if (sampleInput == null)
            {
                throw new ArgumentNullException("sampleInput");
            }

            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            if (peaks == null)
            {
                throw new ArgumentNullException("peaks");
            }

            IoModuleResult ret;
            MsRelativeRtTable cnvTbl;

            // The conversion table must exist before any compound is identified, because in
            // relative mode JudgeTargetPeak and GetTargetPeakTableNo map each candidate's
            // retention time through it. Building it already runs identification for the reference
            // compounds and may change peaks; IdentifyAllIDs identifies those compounds again
            // later.
            ret = MakeConvertTable_RelativeRT(
                           sampleInput,
                           parameter,
                           ref peaks,
                           out cnvTbl);

            if (ret.Failed())
            {
                // [ADC-1512] Added exception output.
                ret.LogError("MakeConvertTable_RelativeRT failed.");
                // The out dictionary must be assigned on every return path, so a failed conversion
                // gives the caller an empty result set rather than null.
                compoundResults = new Dictionary<short, MassCompoundResults>();
                return ret;
            }

            // Runs even with an empty table. The table is empty outside relative mode, and also
            // when no reference compound had an identified peak.
            ret = IdentifyAllIDs(
                        sampleInput,
                        parameter,
                        cnvTbl,
                        ref peaks,
                        out compoundResults);

            if (ret.Failed())
            {
                // [ADC-1512] Added exception output.
                ret.LogError("IdentifyAllIDs failed.");
                return ret;
            }

            // On both paths the IoModuleResult of IdentifyAllIDs is returned as it is, so whatever
            // success code its last step produced reaches the caller, not necessarily S_OK.
            return ret;
        }

        /// <summary>
        /// Runs four passes over the compound parameters in a fixed order: fill unset settings,
        /// identify each compound, recompute ISTD ratios, and optionally remove unidentified peaks.
        /// Each pass needs the one before it. Identification reads the defaulted windows, the
        /// ratios need every compound's identified peak, and removal shifts the peak table numbers
        /// that the earlier passes stored.
        /// </summary>
        private static IoModuleResult IdentifyAllIDs(
            MsIdentificationSampleInput     sampleInput,
            MsIdentificationParameter       identificationParameter,
            MsRelativeRtTable               cnvTbl,
            ref MsPeakTableSet              peaks,
            out Dictionary<short, MassCompoundResults> compoundResults)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            // Assigned before any check so that the out parameter is set on the early return
            // below.
            compoundResults = new Dictionary<short, MassCompoundResults>();

            if(identificationParameter == null)
            {
                ret = IoModuleResult.E_INVALIDARG;
                // [ADC-1512] Added exception output.
                ret.LogError("Invalid argument: identificationParameter or compTblList is null.");
                return ret;
            }

            var compParamList = identificationParameter.CompoundParameters;
            // Defaults are resolved for all compounds before any of them is identified, because a
            // compound's concentration levels may be copied from its ISTD, which can sit anywhere
            // in the list.
            for (int compIndex = 0; compIndex < compParamList.Count; compIndex++)
            {
                MassCompoundTable comp = compParamList[compIndex].CompoundSetting;

                short istdId = comp.IdNoIs;
                MassCompoundTable istdComp = null;
                // IdNoIs is used as a 1-based position in the list, so IdNoIs 3 reads
                // compParamList[2]. Zero, negative or too large values leave istdComp null, and
                // then no concentration levels are copied from an ISTD.
                if (0 < istdId && istdId <= compParamList.Count)
                {
                    istdComp = compParamList[istdId - 1]?.CompoundSetting;
                }

                // 各ID の設定がない項目に，定量パラメーターを設定する.
                SetDefaultToCompTable(ref comp, istdComp, identificationParameter.CommonParameter.QuantitationParam, sampleInput.MassType);

                // The entry is rebuilt from the defaulted comp and written back at the same index,
                // so both later loops over compParamList read the filled-in settings rather than
                // the originals.
                var newComp = new MsIdentificationCompoundParameter(
                    comp,
                    compParamList[compIndex].HakeiParam,
                    compParamList[compIndex].IdentTable,
                    compParamList[compIndex].ManualIdentRt);
                compParamList[compIndex] = newComp;
            }

            // 各ID のピーク検索.
            foreach (var compParam in compParamList)
            {
                // Compounds are identified in list order. Each call reads and may change the
                // shared peak set before the next compound starts.
                short compId = compParam.Id;

                ret = IdentifyID(
                        sampleInput,
                        identificationParameter.CommonParameter,
                        compParam,
                        identificationParameter.ColPerformParam,
                        cnvTbl,
                        out MassCompoundResults compoundResult,
                        ref peaks,
                        true);

                // The first failing compound stops the whole run, and the dictionary handed back
                // holds only the compounds handled before it.
                if (ret.Failed())
                {
                    // [ADC-1512] Added exception output.
                    ret.LogError($"IdentifyID failed for ID {compId}");
                    return ret;
                }

                // Results are keyed by compound Id, so two parameters with the same Id leave only
                // the later result.
                compoundResults[compId] = compoundResult;
            }

            // ISTD のピーク補正.
            foreach (var compParam in compParamList)
            {
                // This is a separate pass because a compound's ISTD can come later in the list.
                // CalcPeakDataForISTD reads the ISTD's entry from compoundResults, and that
                // dictionary is complete only after the identification loop.
                ret = CalcPeakDataForISTD(
                        compParam.CompoundSetting,
                        identificationParameter.CommonParameter.QuantitationParam,
                        compoundResults,
                        ref peaks);

                if (ret.Failed())
                {
                    // [ADC-1512] Added exception output.
                    ret.LogError($"CalcPeakDataForISTD failed for ID {compParam.Id}");
                    return ret;
                }
            }

            // 未同定ピークの削除.
            if (identificationParameter.CommonParameter.QuantitationParam.RemoveUnidPeaks == (short)RemoveUnidPeaksKind.Enabled)
            {
                // Removal comes last because it deletes peaks and shifts PeakTblNo and IndTblNo in
                // the stored results, while the identification and ratio passes above worked on
                // the unshifted numbering. The compound tables are read again from
                // identificationParameter, and RemoveUnidentifiedPeaks treats compound ids as
                // positions 1 to count.
                ret = RemoveUnidentifiedPeaks(identificationParameter.CompoundParameters.Select(p => p.CompoundSetting).ToList(), compoundResults, ref peaks);
                if (ret.Failed())
                {
                    // [ADC-1512] Added exception output.
                    ret.LogError("RemoveUnidentifiedPeaks failed.");
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Identifies every reference-type compound and pairs its set retention time with the
        /// retention time of the peak found for it. The pairs form the table that turns absolute
        /// into relative retention times. Outside relative mode nothing is identified and an empty
        /// table is returned.
        /// </summary>
        private static IoModuleResult MakeConvertTable_RelativeRT(
            MsIdentificationSampleInput     sampleInput,
            MsIdentificationParameter       identificationParameter,
            ref MsPeakTableSet              peaks,
            out MsRelativeRtTable           cnvTbl)
        {
            var qntParam = identificationParameter.CommonParameter.QuantitationParam;
            var compParamList = identificationParameter.CompoundParameters;

            // Set before the mode check so the caller always gets a table object.
            // GetTargetPeakTableNo gives up only on a null table, not on an empty one.
            cnvTbl = new MsRelativeRtTable();

            if((short)QuantitationParam.RelativeArMode.Relative != qntParam.DefaultArMode)
            {
                return IoModuleResult.S_OK;
            }

            var cnvTblList = new List<(int srcRt, int dstRt)>();
            // identId is an empty table handed to IdentifyCompoundPeak. Reference types are forced
            // to absolute mode there, so it is never used to convert their retention times.
            var identId = new MsRelativeRtTable();

            foreach (var compParam in compParamList.Where(x => Calvetix.LabSolutions.IO.Generic.PeakTypesExtensions.IsReference(x.CompoundSetting.Type)))
            {
                short compId = compParam.Id;

                // The compound result produced here is discarded; only the identified peak's
                // retention time is kept for the table.
                var ret = IdentifyCompoundPeak(
                            sampleInput,
                            identificationParameter.CommonParameter,
                            compParam,
                            identId,
                            ref peaks,
                            out MassCompoundResults compoundResult,
                            out MassPeakTable identPeak);

                // Any identification failure aborts building the table, and IdentifyCompounds then
                // reports failure with an empty result set.
                if (ret.Failed())
                {
                    // [ADC-1512] Added exception output.
                    ret.LogError($"IdentifyQPID failed for ID {compId}");
                    return ret;
                }

                // A reference compound with no identified peak adds no pair, so when none is found
                // the table stays empty.
                if(null != identPeak)
                {
                    // Each pair is (retention time set in the compound table, retention time of
                    // the identified peak), for example (300000, 306000) when the peak eluted
                    // later than set.
                    cnvTblList.Add((compParam.CompoundSetting.Rt, identPeak.Rt));
                }
            }

            cnvTbl = new MsRelativeRtTable(cnvTblList);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// IDN1 RT確定ポインタ.
        /// </summary>
        private static IoModuleResult IdentifyID(
            MsIdentificationSampleInput         sampleInput,
            MsIdentificationCommonParameter     commonParameter,
            MsIdentificationCompoundParameter   compoundParameter,
            ColPerfomParam                      colPerformParam,
            MsRelativeRtTable                   cnvTbl,
            out MassCompoundResults compoundResult,
            ref MsPeakTableSet peaks,
            bool isAutoMlbSearch = false)
        {
            // Identifies one compound. On LCMSQTOF data it then records the found high mass,
            // recomputes column performance for the compound's target peak table, and builds the
            // reference-ion result rows that are attached to the compound result.
            short compId = compoundParameter.Id;
            var massRawData = sampleInput.MassRawDataObject;
            var massParametersObject = sampleInput.MassParametersObject;

            MassPeakTable identPeak = null;

            // cnvTbl is the table built by MakeConvertTable_RelativeRT, so in relative mode
            // non-reference compounds are matched on converted retention times.
            var ret = IdentifyCompoundPeak(
                            sampleInput,
                            commonParameter,
                            compoundParameter,
                            cnvTbl,
                            ref peaks,
                            out compoundResult,
                            out identPeak);

            if (ret.Failed())
            {
                // [ADC-1512] Added exception output.
                ret.LogError($"IdentifyQPID failed for ID {compoundParameter.Id}");
                return ret;
            }

            MassType massType = sampleInput.MassType;

            List<MassPeakTable> identPeakList;

            // Found-mass calculation runs only for LCMSQTOF data and only while the global
            // DisableMassErrorCalculation switch is off. Its status is carried into the
            // column-performance steps below.
            if (ret.Succeeded() &&
                MassType.LCMSQTOF == massType &&
                !IoModuleObject.DisableMassErrorCalculation)
            {
                var spcProcessParam = commonParameter.MassSpcProcessParam;
                var compoundTable = compoundParameter.CompoundSetting;
                var identTable = compoundParameter.IdentTable;
                var hakeiParam = compoundParameter.HakeiParam;

                // A compound id of 0 returns E_INVALIDARG here, and that skips the three
                // column-performance steps that follow.
                ret = GetFoundMassHigh(
                            massRawData,
                            massParametersObject,
                            massType,
                            spcProcessParam,
                            compId,
                            compoundResult,
                            hakeiParam,
                            compoundTable,
                            identTable,
                            peaks);
            }

            identPeakList = null;
            if (ret.Succeeded())
            {
                // Column performance is computed on a copy of the target peak table (slot 0) and
                // written back only if the calculation succeeded. A failure therefore leaves the
                // shared peaks unchanged.
                ret = peaks.GetPeakDataCopy(compId, 0, out identPeakList);
            }

            if (ret.Succeeded())
            {
                ret = MassDataProcObject.CalcMS_ColumnPerformance(colPerformParam, identPeakList, true);
            }

            if (ret.Succeeded())
            {
                ret = peaks.SetPeakData(identPeakList, compId, 0);
            }

            // Runs whatever happened in the three steps above, and its return value becomes the
            // method's result.
            ret = GetRefIonResultTable(
                        out var refIonResultTableList,
                        peaks,
                        sampleInput,
                        commonParameter,
                        compoundParameter,
                        compoundResult);

            // The list is null when GetRefIonResultTable rejected a non-positive compound id.
            compoundResult._refIonResultTableList = refIonResultTableList;

            return ret;
        }
        

        /// <summary>
        /// IDN1 RT確定ポインタ.
        /// </summary>
        private static IoModuleResult IdentifyCompoundPeak(
            MsIdentificationSampleInput sampleInput,
            MsIdentificationCommonParameter commonParameter,
            MsIdentificationCompoundParameter compoundParameter,
            MsRelativeRtTable cnvTbl,
            ref MsPeakTableSet peaks,
            out MassCompoundResults compoundResult,
            out MassPeakTable identPeak)
        {
            // Picks the peak for one compound out of its target peak table and fills a fresh
            // MassCompoundResults. Problems found in the data become IdError bits, and a spectrum
            // fetch failure in Profile mode is the only error the automatic path passes on.
            short compId = compoundParameter.Id;
            MassCompoundTable compTbl = compoundParameter.CompoundSetting;
            List<MassIdentTable> refIonList = compoundParameter.IdentTable;
            MassSpcProcessParam massSpcProcParam = commonParameter.MassSpcProcessParam;
            bool bProfile = commonParameter.IsProfile;
            HakeiParam hakeiParam = compoundParameter.HakeiParam;

            SampleInfoObject si = sampleInput.SampleInfo;
            IMassRawData massRawData = sampleInput.MassRawDataObject;
            MassType massType = sampleInput.MassType;
            IMassParametersObject massParametersObject = sampleInput.MassParametersObject;
            int? manualPt = compoundParameter.ManualIdentRt;

            // A manual retention time takes precedence. Only when ManualIdentifyRT returns both a
            // result and a peak does the method stop here; otherwise the automatic path below
            // overwrites both out values. The status ManualIdentifyRT returns is not read.
            if (manualPt != null)
            {
                ManualIdentifyRT(
                            si,
                            manualPt.Value,
                            massRawData,
                            massType,
                            compTbl,
                            ref peaks,
                            out compoundResult,
                            out identPeak);

                if (compoundResult != null && identPeak != null)
                {
                    return IoModuleResult.S_OK;
                }
            }

            compoundResult = new MassCompoundResults() { IdNo = compId };

            identPeak = null;
            // 設定項目取得＆チェック
            QuantitationParam qntParam = commonParameter.QuantitationParam;
            // Reference compounds are matched on absolute retention time even in relative mode,
            // since the relative table is built from them.
            int identArMode = qntParam.DefaultArMode;

            if (compTbl.Type.IsReference())
            {
                identArMode = (int)QuantitationParam.RelativeArMode.Absolute;
            }

            compoundResult.PeakType = compTbl.Type;

            List<MassPeakTable> peakData;
            // A compound without a target peak table is reported through IdError rather than as a
            // failure, so IdentifyAllIDs carries on with the next compound.
            if (peaks.GetPeakDataRef(compId, 0, out peakData).Failed())
            {
                compoundResult.IdError = (short)Generic.Tool.IdErrorBitValue.ePeakOutOfRange;
                return IoModuleResult.S_OK;
            }

            // 設定時間幅(StartPTime,EndPTime)内のピーク検出
            var trgPeakInTimeRangeCandidateList = new List<MassPeakTable>();
            // Both processing time bounds are inclusive: with StartPTime 270000 and EndPTime
            // 330000, a peak at exactly 330000 is kept. SetDefaultToCompTable fills the bounds
            // when they are unset.
            trgPeakInTimeRangeCandidateList = peakData
                                                .Where(i => (compTbl.StartPTime <= i.Rt && i.Rt <= compTbl.EndPTime))
                                                .ToList();

            int candidateCount = trgPeakInTimeRangeCandidateList.Count;
            // With no candidate, the result keeps PeakTblNo and the area unset and carries only
            // ePeakOutOfRange.
            if (candidateCount == 0)
            {
                compoundResult.IdError = (short)Generic.Tool.IdErrorBitValue.ePeakOutOfRange;
                return IoModuleResult.S_OK;
            }
            double maxAreaHeight = 0.0;

            // Each peak type has its own bit in IdentifyPriority: Ref 1, Is 2, Target 4, IsRef 8,
            // and SurrogateSmc 64 outside GCMS. When this compound type's bit is set, candidates
            // are ranked by closeness to the largest area or height in range instead of by
            // retention time. Otherwise maxAreaHeight stays 0.
            if (
                (PeakTypes.Ref == compTbl.Type && (qntParam.IdentifyPriority & 1) != 0)
                ||
                (PeakTypes.Is == compTbl.Type && (qntParam.IdentifyPriority & 2) != 0)
                ||
                (PeakTypes.Target == compTbl.Type && (qntParam.IdentifyPriority & 4) != 0)
                ||
                (PeakTypes.IsRef == compTbl.Type && (qntParam.IdentifyPriority & 8) != 0)
                ||
                (massType != MassType.GCMS && PeakTypes.SurrogateSmc == compTbl.Type && (qntParam.IdentifyPriority & 64) != 0)
                )
            {
                for (int candidateIndex = 0; candidateIndex < candidateCount; candidateIndex++)
                {
                    // CalcBy 1 compares areas and any other value compares heights. For candidates
                    // with areas 1200, 5400 and 3100, maxAreaHeight ends as 5400.
                    if (1 == compTbl.CalcBy)
                    {
                        if (trgPeakInTimeRangeCandidateList[candidateIndex].Area > maxAreaHeight)
                        {
                            maxAreaHeight = trgPeakInTimeRangeCandidateList[candidateIndex].Area;
                        }
                    }
                    else
                    {
                        if (trgPeakInTimeRangeCandidateList[candidateIndex].Height > maxAreaHeight)
                        {
                            maxAreaHeight = trgPeakInTimeRangeCandidateList[candidateIndex].Height;
                        }
                    }
                }
            }

            // Clears the bits in mask 124 before reference-ion judging. The same mask is used
            // below when a fallback candidate's bits are copied and when deciding whether an
            // unidentified peak is still tagged.
            compoundResult.IdError &= ~124;
            short identPeakCount = 0;

            // Reference ions take part only when UseRefions equals the Absolute value of
            // RelativeArMode. Any other setting nulls the list, so the plain retention-time branch
            // further down is taken.
            if ((int)QuantitationParam.RelativeArMode.Absolute != qntParam.UseRefions)
            {
                refIonList = null;
            }

            if (null != refIonList && refIonList.Count > 0)
            {
                var refIdentList = new List<MassDataProcObject.RefIdent>();

                // calculatedSiResult starts at short.MinValue so that the first accepted
                // candidate's SI is always taken below.
                short calculatedSiValue = Tool.NotCalculatedSi;
                short calculatedSiResult = short.MinValue;

                for (int candidateIndex = 0; candidateIndex < candidateCount; candidateIndex++)
                {
                    double diff = 0.0;

                    // 基準ピーク判定
                    diff = JudgeTargetPeak(
                                identArMode,
                                cnvTbl,
                                trgPeakInTimeRangeCandidateList[candidateIndex],
                                qntParam,
                                compTbl,
                                maxAreaHeight,
                                massType);

                    // JudgeTargetPeak returns -1 for a rejected candidate and otherwise a
                    // non-negative score where smaller is better. Only accepted candidates get a
                    // RefIdent entry.
                    if (0 <= diff)
                    {
                        var refIdent = new MassDataProcObject.RefIdent();
                        short successCount = 0;

                        // Profile mode judges the reference ions on spectra. Any other
                        // IrefpIdentifyMode compares peaks from the reference-ion peak tables.
                        if (qntParam.IrefpIdentifyMode == (short)QuantitationParam.IrefpIdentifyModeKind.Profile)
                        {
                            // [Regular]
                            var specList = new List<MassSpectrumObject>();
                            MassSpectrumObject targetSpec;
                            MassSpecListObject tmpSpecList;

                                        // The target spectrum is added first, so specList holds
                                        // the target followed by one spectrum per reference ion in
                                        // refIonList order. A null spectrum is skipped, which
                                        // shifts the positions of those after it.
                                        var ret = MassDataProcObject.GetPeakDataSpec(
                                                            out targetSpec,
                                                            out tmpSpecList,
                                                            massRawData,
                                                            massSpcProcParam,
                                                            trgPeakInTimeRangeCandidateList[candidateIndex],
                                                            bProfile,
                                                            massType,
                                                            massParametersObject,
                                                            0
                                                        );

                            if (null != targetSpec)
                            {
                                specList.Add(targetSpec);
                            }
                            foreach (var refItem in refIonList)
                            {
                                MassSpectrumObject refSpec = new MassSpectrumObject();
                                MassPeakTable peak = trgPeakInTimeRangeCandidateList[candidateIndex].Clone();

                                // A reference ion with a nonzero EventNo that differs from the
                                // candidate's takes its spectrum from that event; otherwise event
                                // 0 is requested. Each ion works on a clone of the candidate, so
                                // the candidate itself is not changed.
                                if (0 < refItem.EventNo && refItem.EventNo != peak.EventNo)
                                {
                                    // イベント番号に1つでも0以外が登録されている場合は、別イベントのスペクトルへの差し替え処理.
                                    massParametersObject = sampleInput.MassParametersObject;
                                    MassDataProcObject.GetPeakDataSpec(
                                                        out refSpec,
                                                        out tmpSpecList,
                                                        massRawData,
                                                        massSpcProcParam,
                                                        peak,
                                                        bProfile,
                                                        massType,
                                                        massParametersObject,
                                                        refItem.EventNo);
                                }
                                else
                                {
                                    // Regularな別イベント番号の場合の差し替え/Standard/Mixedの場合は、こちらで処理する.
                                    massParametersObject = sampleInput.MassParametersObject;
                                    MassDataProcObject.GetPeakDataSpec(
                                                        out refSpec,
                                                        out tmpSpecList,
                                                        massRawData,
                                                        massSpcProcParam,
                                                        peak,
                                                        bProfile,
                                                        massType,
                                                        massParametersObject,
                                                        0);
                                }

                                if (null != refSpec)
                                {
                                    specList.Add(refSpec);
                                }
                            }

                            // Only the target spectrum's status is checked. If it failed, the
                            // whole method ends at once with that error, leaving compoundResult
                            // partly filled and identPeak null.
                            if (ret.Succeeded())
                            {
                                successCount =
                                    MassDataProcObject.JudgeIndicativePeakBySpectrum(
                                        specList,
                                        compTbl.StartMass,
                                        compTbl.EndMass,
                                        refIdent._compResult,
                                        qntParam,
                                        refIonList,
                                        massType);
                            }
                            else
                            {
                                return ret;
                            }
                        }
                        else
                        {
                            // [Easy]
                            successCount = JudgeIndicativePeakByPeak(
                                                refIdent._compResult,
                                                    trgPeakInTimeRangeCandidateList[candidateIndex],
                                                    hakeiParam,
                                                    refIonList,
                                                    qntParam,
                                                    compTbl,
                                                    massType,
                                                    peaks);
                        }

                        // With SI enabled the candidate's CalculatedSi is read; otherwise the
                        // candidate is treated as having no calculated SI.
                        if ((int)QuantitationParam.UseSindexKind.Enabled == qntParam.UseSindex)
                        {
                            calculatedSiValue = trgPeakInTimeRangeCandidateList[candidateIndex].CalculatedSi;
                        }
                        else
                        {
                            calculatedSiValue = Tool.NotCalculatedSi;
                        }

                        // [ADC-4518] Bug fix may remain isolated with changed specifications.
                        if (((int)QuantitationParam.UseSindexKind.Enabled != qntParam.UseSindex)
                            || (Tool.NotCalculatedSi == calculatedSiValue)
                            || (calculatedSiResult < calculatedSiValue))
                        {
                            // The stored SI is replaced when SI is off, when the candidate has
                            // none, or when it is larger than the best so far. Candidates with SI
                            // 80, 92 and 85 leave 92, but a later candidate without SI would
                            // overwrite it with Tool.NotCalculatedSi.
                            calculatedSiResult = calculatedSiValue;
                            compoundResult.CalculatedSi = calculatedSiValue;
                        }

                        // The candidate's score, matched-ion count and its index in the in-range
                        // list are kept for the choice below.
                        refIdent._diff = diff;
                        refIdent._successCount = successCount;
                        refIdent._targetPeakIndex = (short)candidateIndex;
                        refIdentList.Add(refIdent);
                    }
                }

                var successList = new List<MassDataProcObject.RefIdent>();
                // A candidate succeeds only if every reference ion matched; with three ions that
                // means a successCount of 3.
                short potentialSuccessCount = (short)refIonList.Count;
                for(int refIdIndex = 0; refIdIndex < refIdentList.Count; refIdIndex++)
                {
                    var refId = refIdentList[refIdIndex];
                    if (refId._successCount == potentialSuccessCount)
                    {
                        successList.Add(refId);
                    }
                }

                short identifiedPeakIndex = -1;
                if (successList.Count > 0)
                {
                    // 成功したターゲット・ピークからの算出.
                    var targetPeakList = new List<MassPeakTable>();
                    foreach(var sl in successList)
                    {
                        targetPeakList.Add(trgPeakInTimeRangeCandidateList[sl._targetPeakIndex]);
                    }

                    if (targetPeakList != null)
                    {
                        // targetPeakList is built in successList order, so the index returned by
                        // GetTargetPeakTableNo maps back through successList[result] to the
                        // in-range candidate index. identPeakCount is passed by ref and
                        // accumulates across every GetTargetPeakTableNo call in this method.
                        short result = GetTargetPeakTableNo(
                                            identArMode,
                                            cnvTbl,
                                            targetPeakList,
                                            qntParam,
                                            compTbl,
                                            maxAreaHeight,
                                            ref identPeakCount,
                                            massType);
                        if (0 <= result && result < successList.Count)
                        {
                            var val = successList[result];
                            identifiedPeakIndex = val._targetPeakIndex;
                            compoundResult.IdError |= (int)Generic.Tool.IdErrorBitValue.eCorrectMassResult;
                            // The reference-ion table numbers and ratios found for the chosen
                            // candidate are copied element by element into the result.
                            for(int ii = 0; ii < val._compResult.IndTblNo.Length; ii++)
                            {
                                compoundResult.IndTblNo[ii] = val._compResult.IndTblNo[ii];
                            }
                            for(int ii = 0; ii < val._compResult.IndTblNoRatio.Length; ii++)
                            {
                                compoundResult.IndTblNoRatio[ii] = val._compResult.IndTblNoRatio[ii];
                            }
                        }
                    }
                }
                else
                {
                    // With no fully matched candidate, the one with the most matched ions wins,
                    // and a tie goes to the smaller score. Counts 1 (score 40) and 2 (score 90)
                    // pick the second; counts 2 (score 90) and 2 (score 30) pick the latter. This
                    // path does not set eCorrectMassResult, so the compound stays unidentified
                    // unless the Unknown mode below sets it.
                    short maxValue = 0;
                    double minValue = double.MaxValue;
                    for (int refIdIndex = 0; refIdIndex < refIdentList.Count; refIdIndex++)
                    {
                        var refIdent = refIdentList[refIdIndex];
                        if (refIdent._successCount > maxValue || (refIdent._successCount == maxValue && refIdent._diff < minValue))
                        {
                            minValue = refIdent._diff;
                            maxValue = refIdent._successCount;
                            identifiedPeakIndex = refIdent._targetPeakIndex;
                            for (int ii = 0; ii < refIdent._compResult.IndTblNo.Length; ii++)
                            {
                                compoundResult.IndTblNo[ii] = refIdent._compResult.IndTblNo[ii];
                            }
                            for (int ii = 0; ii < refIdent._compResult.IndTblNoRatio.Length; ii++)
                            {
                                compoundResult.IndTblNoRatio[ii] = refIdent._compResult.IndTblNoRatio[ii];
                            }
                            // The masked bits are replaced by the chosen candidate's own, so
                            // failures recorded for rejected candidates do not remain.
                            compoundResult.IdError &= ~124;
                            compoundResult.IdError |= refIdent._compResult.IdError;
                        }
                    }
                }

                // Only the first reference ion's ArMode chooses the mode; the default value, or
                // the Calvetix default on GCMS, falls back to the common setting.
                short defaultArMode = refIonList[0].ArMode;
                if (defaultArMode == MassIdentTable.ArModeDefaultValue ||
                    ((int)QuantitationParam.DefaultRefIonModeKind.Calvetix == qntParam.DefaultRefIonMode && massType == MassType.GCMS))
                {
                    defaultArMode = qntParam.DefaultRefIonMode;
                }

                // In the Unknown mode the reference-ion choice is discarded and the peak is chosen
                // by GetTargetPeakTableNo over all in-range candidates, as when no reference ions
                // are used.
                if ((int)QuantitationParam.RelativeArMode.Unknown == defaultArMode)
                {
                    short result = GetTargetPeakTableNo(
                                        identArMode,
                                        cnvTbl,
                                        trgPeakInTimeRangeCandidateList,
                                        qntParam,
                                        compTbl,
                                        maxAreaHeight,
                                        ref identPeakCount,
                                        massType);

                    if (0 <= result)
                    {
                        // The table number adds the candidate's position in the in-range list to
                        // the offset that GetOffsetById returns for the compound's target table:
                        // offset 40 and result 2 give 42.
                        int baseOffset = MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, compId, 0);
                        compoundResult.PeakTblNo = (ushort)(baseOffset + result);
                        identPeak = trgPeakInTimeRangeCandidateList[result];
                        compoundResult.IdError |= (int)Generic.Tool.IdErrorBitValue.eCorrectMassResult;
                        compoundResult.CalculatedSi = identPeak.CalculatedSi;
                    }
                    else
                    {
                        compoundResult.IdError &= ~((int)Generic.Tool.IdErrorBitValue.eCorrectMassResult);
                    }
                }
                else
                {
                    // Outside the Unknown mode the candidate picked above is used, if there is
                    // one. eCorrectMassResult is set only when a fully matched candidate was
                    // found.
                    if (0 < trgPeakInTimeRangeCandidateList.Count && 0 <= identifiedPeakIndex)
                    {
                        int baseOffset = MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, compId, 0);
                        compoundResult.PeakTblNo = (ushort)(baseOffset + identifiedPeakIndex);
                        identPeak = trgPeakInTimeRangeCandidateList[identifiedPeakIndex];
                        compoundResult.CalculatedSi = identPeak.CalculatedSi;
                    }
                }
            }
            else
            {
                // Without reference ions the candidate is chosen on retention time, or on area or
                // height under IdentifyPriority, alone.
                short result = GetTargetPeakTableNo(
                                    identArMode,
                                    cnvTbl,
                                    trgPeakInTimeRangeCandidateList,
                                    qntParam,
                                    compTbl,
                                    maxAreaHeight,
                                    ref identPeakCount,
                                    massType);

                if (0 <= result)
                {
                    int baseOffset = MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, compId, 0);
                    compoundResult.PeakTblNo = (ushort)(baseOffset + result);
                    identPeak = trgPeakInTimeRangeCandidateList[result];
                    compoundResult.IdError |= (int)Generic.Tool.IdErrorBitValue.eCorrectMassResult;
                    compoundResult.CalculatedSi = identPeak.CalculatedSi;
                    // With SI enabled, a computed SI that IsGreaterThanMinSI rejects turns the
                    // identification into eBelowStandardSi while PeakTblNo and identPeak stay as
                    // chosen.
                    if ((int)QuantitationParam.UseSindexKind.Enabled == qntParam.UseSindex
                        && 0 <= compoundResult.CalculatedSi
                        && false == MassDataProcObject.IsGreaterThanMinSI(compoundResult.CalculatedSi, compTbl.MinSi, massType))
                    {
                        compoundResult.IdError &= ~((int)Generic.Tool.IdErrorBitValue.eCorrectMassResult);
                        compoundResult.IdError |= (int)Generic.Tool.IdErrorBitValue.eBelowStandardSi;
                    }
                }
                else
                {
                    compoundResult.IdError &= ~((int)Generic.Tool.IdErrorBitValue.eCorrectMassResult);
                }
            }

            // 候補ピーク数のチェック
            if (identPeakCount > 1)
            {
                // identPeakCount counts the peaks that passed the window and SI filters in
                // GetTargetPeakTableNo, and more than one sets eMultiplePeaks. When only the
                // fallback reference-ion choice ran, nothing was counted and the flag is cleared.
                compoundResult.IdError |= (int)Generic.Tool.IdErrorBitValue.eMultiplePeaks;
            }
            else
            {
                compoundResult.IdError &= (short)Tool.BitReverse((ushort)Generic.Tool.IdErrorBitValue.eMultiplePeaks);
            }

            // IDNmax SI対応.
            if ((compoundResult.IdError & (int)Generic.Tool.IdErrorBitValue.eCorrectMassResult) != 0)
            {
                // Repeats the SI check for results that came through the reference-ion branch.
                // UseSindex is compared with 1 here.
                if (1 == qntParam.UseSindex
                    && 0 <= compoundResult.CalculatedSi
                    && false == MassDataProcObject.IsGreaterThanMinSI(compoundResult.CalculatedSi, compTbl.MinSi, massType))
                {
                    compoundResult.IdError &= ~((int)Generic.Tool.IdErrorBitValue.eCorrectMassResult);
                    compoundResult.IdError |= (int)Generic.Tool.IdErrorBitValue.eBelowStandardSi;
                }
            }

            if((compoundResult.IdError & (int)Generic.Tool.IdErrorBitValue.eCorrectMassResult) == 0)
            {
                // An unidentified compound still tags its peak when any bit in mask 124 is set and
                // a peak was chosen.
                if ((compoundResult.IdError & 124) != 0 && (identPeak != null))
                {
                    identPeak.IdNo = compId;
                }
            }
            else
            {
                //ピークあり
                identPeak.IdNo = compId;
                // The chosen peak's area, height and confidence become the compound's values, and
                // the peak takes the compound's name.
                compoundResult.Area = identPeak.Area;
                compoundResult.Height = identPeak.Height;
                compoundResult.Confidence = identPeak.Confidence;
                //SM004横展開
                identPeak.Name = compTbl.Name;
                //非対象ピーク(Area,High=0,IdNo=0)
                for (var cnt = 0; cnt < candidateCount; cnt++)
                {
                    // Every in-range candidate is untagged first and the chosen one is tagged
                    // again afterwards. At most one candidate in the window therefore keeps this
                    // compound's id, and it has a zero concentration.
                    trgPeakInTimeRangeCandidateList[cnt].IdNo = 0;
                    trgPeakInTimeRangeCandidateList[cnt].Conc = 0.0;
                }
                //対象ピーク(Area,High=0,IdNo=0)
                identPeak.IdNo = compId;
                identPeak.Conc = 0.0;
            }

            SampleTypeKind sampleType;
            sampleType = si.SampleTypeID;

            // Level is 1-based, so Level 2 reads Conc[1]. A standard sample whose concentration at
            // that level is zero or less gets eLevelZero.
            if(SampleTypeKind.Standard == sampleType && compTbl.Conc[si.Level - 1] <= 0f)
            {
                compoundResult.IdError |= (short)Generic.Tool.IdErrorBitValue.eLevelZero;
            }

            double noiseStart;
            double noiseEnd;

            if (identPeak != null)
            {
                // Dividing by Constant.MinInMsec here and multiplying back below leaves the noise
                // times as read from the peak, apart from floating-point rounding. Without a peak
                // both are 0.
                noiseStart = identPeak.NoiseStartTime / Constant.MinInMsec;
                noiseEnd = identPeak.NoiseEndTime / Constant.MinInMsec;
            }
            else
            {
                noiseStart = 0;
                noiseEnd = 0;
            }

            compoundResult.FoundNoiseFrom = noiseStart * Constant.MinInMsec;
            compoundResult.FoundNoiseTo = noiseEnd * Constant.MinInMsec;

            // Identification problems live in IdError, so the method reports success even when no
            // peak was found.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Scores one candidate peak for a compound. -1 rejects it; otherwise the value is the
        /// distance from what the compound expects, either the retention time difference or, under
        /// IdentifyPriority, the difference from maxAreaHeight. The filters mirror those in
        /// GetTargetPeakTableNo.
        /// </summary>
        private static double JudgeTargetPeak(
            int identMode,
            MsRelativeRtTable cnvTbl,
            MassPeakTable peakData,
            QuantitationParam quantParam,
            MassCompoundTable compTbl,
            double maxAreaHeight,
            MassType massType)
        {
            int peakRt = 0;
            int compRt = 0;
            int width = 0;
            int diff = -1;
            double area = 0.0;
            double height = 0.0;

            // In relative mode the candidate's retention time is converted through cnvTbl before
            // it is compared with the compound's set time.
            if (identMode == (int)QuantitationParam.RelativeArMode.Relative)
            {
                peakRt = cnvTbl.GetRelativeRt(peakData.Rt);
            }
            else
            {
                peakRt = peakData.Rt;
            }

            compRt = compTbl.Rt;
            // Band mode uses the fixed band. Window mode scales the compound's retention time:
            // width = Rt × window / Constant.Percent / Constant.Percent + 1200, with TargWindow
            // for Is and target kinds and RefWindow otherwise. A window setting of 0 gives a width
            // of 1200 whatever the Rt.
            if ((int)MassCompoundTable.WbFlagValue.Band == compTbl.WbFlag)
            {
                width = compTbl.Band;
            }
            else
            {
                width = compTbl.Rt;

                if (compTbl.Type == PeakTypes.Is || compTbl.IsTypeTargetKind(massType == MassType.GCMS))
                {
                    width = (int)(double)(width * (double)quantParam.TargWindow / Constant.Percent / Constant.Percent + 1200.0);
                }
                else
                {
                    width = (int)(double)(width * (double)quantParam.RefWindow / Constant.Percent / Constant.Percent + 1200.0);
                }
            }
            // A candidate with neither area nor height is always rejected.
            area = peakData.Area;
            height = peakData.Height;


            // ターゲット候補ピークアレア値とハイト値の判定.
            if (area == 0 && height == 0)
            {
                return -1.0;
            }

            int startMass;
            int endMass;
            // The compound's m/z range is widened by its ppm setting, and the candidate must carry
            // exactly that range, so only peaks recorded with the same range count.
            Tool.AdjustMzRangeAtPPM(
                compTbl.StartMass,
                compTbl.EndMass,
                compTbl.PpmType,
                compTbl.Ppm,
                out startMass,
                out endMass);

            if (!Tool.StartMassValuesEqual(peakData.StartMass, startMass) || peakData.EndMass != endMass)
            {
                return -1.0;
            }

            // The window is open at both ends. For compRt 300000 and width 6000, a peakRt of
            // 294000 or 306000 is rejected, while 294001 to 305999 pass.
            if (compRt - width >= peakRt || peakRt >= compRt + width)
            {
                return diff;
            }

            // Priority scoring uses the absolute difference from the largest area or height in
            // range, so the largest peak scores 0.
            if (
                (PeakTypes.Ref == compTbl.Type && (quantParam.IdentifyPriority & 1) != 0)
                ||
                (PeakTypes.Is == compTbl.Type && (quantParam.IdentifyPriority & 2) != 0)
                ||
                (PeakTypes.Target == compTbl.Type && (quantParam.IdentifyPriority & 4) != 0)
                ||
                (PeakTypes.IsRef == compTbl.Type && (quantParam.IdentifyPriority & 8) != 0)
                ||
                (massType != MassType.GCMS && PeakTypes.SurrogateSmc == compTbl.Type && (quantParam.IdentifyPriority & 64) != 0)
                )
            {
                double diff2 = 0.0;
                if (1 == compTbl.CalcBy)
                {
                    diff2 = maxAreaHeight - peakData.Area;
                }
                else
                {
                    diff2 = maxAreaHeight - peakData.Height;
                }

                if (diff2 < 0)
                {
                    diff2 = diff2 * -1;
                }

                return diff2;
            }
            else
            {
                // Otherwise the score is the absolute retention time difference, using the
                // converted time in relative mode: 300000 against 298500 gives 1500.
                diff = compRt - peakRt;
                if (diff < 0)
                {
                    diff = diff * -1;
                }
            }

            return diff;
        }

        /// <summary>
        /// Chooses one peak from peakDataList and returns its index in that list, or -1.
        /// identPeakCount is increased for every peak that passes the filters, chosen or not. A
        /// missing input or an unrecognised WbFlag or PeakSelect returns -1 without counting
        /// anything.
        /// </summary>
        private static short GetTargetPeakTableNo(
            int identMode,
            MsRelativeRtTable cnvTbl,
            List<MassPeakTable> peakDataList,
            QuantitationParam quantParam,
            MassCompoundTable compTbl,
            double maxAreaHeight,
            ref short identPeakCount,
            MassType massType)
        {
            short ret = -1;
            bool isGcms = massType == MassType.GCMS;

            // Relative mode cannot work without a conversion table.
            if (identMode == (int)QuantitationParam.RelativeArMode.Relative && cnvTbl == null)
            {
                return ret;
            }

            if (peakDataList == null || quantParam == null || compTbl == null)
            {
                return ret;
            }

            if (peakDataList.Count <= 0)
            {
                return ret;
            }

            int compRt = compTbl.Rt;
            int identWindow = 0;
            short windowValueForComp = 0;
            // Only Window and Band are accepted; any other WbFlag value gives -1.
            switch (compTbl.WbFlag)
            {
                case (short)MassCompoundTable.WbFlagValue.Window:
                    windowValueForComp = compTbl.Type == PeakTypes.Is || compTbl.IsTypeTargetKind(isGcms) ? quantParam.TargWindow : quantParam.RefWindow;
                    // Same window formula as JudgeTargetPeak and GetWindowBandRange.
                    identWindow = (int)(double)(compTbl.Rt * (double)windowValueForComp / Constant.Percent / Constant.Percent + 1200.0);
                    break;
                case (short)MassCompoundTable.WbFlagValue.Band:
                    identWindow = compTbl.Band;
                    break;
                default:
                    return ret;
            }

            int startMass;
            int endMass;

            Tool.AdjustMzRangeAtPPM(compTbl.StartMass, compTbl.EndMass, compTbl.PpmType, compTbl.Ppm, out startMass, out endMass);

            short peakSelect = 0;
            // Closest maps to 1 and Biggest to 2, while Global takes quantParam.PeakSelect as it
            // is. A value matched by neither case in the loop below selects nothing, though peaks
            // are still counted.
            switch (compTbl.PeakSelect)
            {
                case (short)MassCompoundTable.PeakSelectValue.Closest:
                    peakSelect = 1;
                    break;
                case (short)MassCompoundTable.PeakSelectValue.Biggest:
                    peakSelect = 2;
                    break;
                case (short)MassCompoundTable.PeakSelectValue.Global:
                    peakSelect = quantParam.PeakSelect;
                    break;
                default:
                    return ret;
            }

            double diff = 0.0;
            // min starts very large so that the first scored peak replaces it. max starts at 0, so
            // in Biggest mode a peak needs a positive area or height to win by size.
            double min = 600000000.0;
            double height = 0.0;
            double max = 0.0;
            short calculatedSiResult = -1;

            for (uint peakIndex = 0; peakIndex < peakDataList.Count; peakIndex++)
            {
                MassPeakTable peak = peakDataList[(int)peakIndex];
                // Null entries are skipped. So are peaks with neither area nor height, peaks with
                // another m/z range and peaks outside the open window, and none of these is
                // counted.
                if(null == peak)
                {
                    continue;
                }

                if (peak.Area == 0 && peak.Height == 0)
                {
                    continue;
                }

                if (!Tool.StartMassValuesEqual(peak.StartMass, startMass) || peak.EndMass != endMass)
                {
                    continue;
                }

                int pt = identMode == (int)QuantitationParam.RelativeArMode.Relative ?
                                cnvTbl.GetRelativeRt(peak.Rt) :
                                peak.Rt;

                if (!(compRt - identWindow < pt && pt < compRt + identWindow))
                {
                    continue;
                }

                bool isCalculatedSiValid = false;
                short calculatedSiValue = peak.CalculatedSi;

                // When SI is used and the peak has one, a peak failing the minimum SI is skipped
                // once some peak is already chosen. Before that it may still become the first
                // choice.
                if (1 == quantParam.UseSindex && Tool.NotCalculatedSi != calculatedSiValue)
                {
                    isCalculatedSiValid = true;
                    if (0 <= ret && false == MassDataProcObject.IsGreaterThanMinSI(calculatedSiValue, compTbl.MinSi, massType))
                    {
                        continue;
                    }
                }

                switch (peakSelect)
                {
                    case 1:
                        if (
                            (PeakTypes.Ref == compTbl.Type && (quantParam.IdentifyPriority & 1) != 0)
                            ||
                            (PeakTypes.Is == compTbl.Type && (quantParam.IdentifyPriority & 2) != 0)
                            ||
                            (PeakTypes.Target == compTbl.Type && (quantParam.IdentifyPriority & 4) != 0)
                            ||
                            (PeakTypes.IsRef == compTbl.Type && (quantParam.IdentifyPriority & 8) != 0)
                            ||
                            (isGcms == false && PeakTypes.SurrogateSmc == compTbl.Type && (quantParam.IdentifyPriority & 64) != 0)
                            )
                        {
                            diff = 1 == compTbl.CalcBy ? (maxAreaHeight - peak.Area) : (maxAreaHeight - peak.Height);
                        }
                        else
                        {
                            diff = compRt - pt;
                        }

                        if (diff < 0)
                        {
                            diff *= -1;
                        }

                        // A peak also replaces the choice when the current choice's SI fails the
                        // minimum and this peak has a valid SI. With MinSi 70, a first peak with
                        // SI 60 is chosen at diff 500; if IsGreaterThanMinSI rejects 60, a second
                        // peak with SI 90 at diff 2000 replaces it.
                        if (diff < min || (isCalculatedSiValid && false == MassDataProcObject.IsGreaterThanMinSI(calculatedSiResult, compTbl.MinSi, massType)))
                        {
                            calculatedSiResult = calculatedSiValue;
                            min = diff;
                            ret = (short)peakIndex;
                        }
                        break;

                    case 2:
                        // Biggest compares areas for CalcBy 1 and heights otherwise.
                        height = 1 == compTbl.CalcBy ? peak.Area : peak.Height;
                        if (max < height || (isCalculatedSiValid && false == MassDataProcObject.IsGreaterThanMinSI(calculatedSiResult, compTbl.MinSi, massType)))
                        {
                            calculatedSiResult = calculatedSiValue;
                            max = height;
                            ret = (short)peakIndex;
                        }
                        break;
                }

                // Peaks without a valid SI, or whose SI passes the minimum, are counted.
                // IdentifyCompoundPeak sets eMultiplePeaks when the count exceeds 1.
                if(false == isCalculatedSiValid || (isCalculatedSiValid && MassDataProcObject.IsGreaterThanMinSI(calculatedSiValue, compTbl.MinSi, massType)))
                {
                    identPeakCount++;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets AreaRatio and HeightRatio for every peak in a compound's target table. The ratios
        /// are taken against the identified ISTD peak when the compound is quantified by IS and
        /// names an ISTD, and are 0 otherwise.
        /// </summary>
        private static IoModuleResult CalcPeakDataForISTD(
                                        MassCompoundTable compTbl,
                                        QuantitationParam quantParam,
                                        Dictionary<short, MassCompoundResults> compoundResults,
                                        ref MsPeakTableSet peaks)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            List<MassPeakTable> peakDataList;
            // A compound without a target table leaves ret failed. That skips the ratios and
            // aborts IdentifyAllIDs.
            ret = peaks.GetPeakDataRef(compTbl.IdNo, 0, out peakDataList);

            MassPeakTable istdPeak = null;
            if (true == ret.Succeeded())
            {
                // GetCurrentQMethod resolves the compound's method, using the common method for
                // those that defer to it.
                var interpretedMethod = GetCurrentQMethod(compTbl.QMethod, quantParam);
                if (ret.Succeeded() && (int)QuantitationParam.QuantitativeCalculationKind.IS == interpretedMethod
                    && 0 < compTbl.IdNoIs)
                {
                    var trgCmpdResult = GetCompoundResult(compoundResults, compTbl.IdNoIs);
                    // An ISTD with no result, no peak or no eCorrectMassResult yields
                    // QUANTI_E_NOIDENTIFIED, which is turned into success. In the last case
                    // istdPeak is a new MassPeakTable, and the ratios come from its values.
                    ret = GetTargetIdentifiedPeakRef(out istdPeak, trgCmpdResult, peaks);

                    //   NOIDENTIFIEDの時は基準物質のHeight、Area＝0.0  V3
                    if (IoModuleResult.QUANTI_E_NOIDENTIFIED == ret)
                    {
                        ret = IoModuleResult.S_OK;
                    }
                }
            }

            if (ret.Succeeded())
            {
                for (int peakIndex = 0; peakIndex < peakDataList.Count; peakIndex++)
                {
                    MassPeakTable peak = peakDataList[peakIndex];
                    if (null != istdPeak)
                    {
                        // A peak area of 5000 against an ISTD area of 20000 gives 0.25. A
                        // non-positive ISTD area or height gives 0 instead of dividing.
                        peak.AreaRatio = 0 < istdPeak.Area ? (peak.Area / istdPeak.Area) : 0;
                        peak.HeightRatio = 0 < istdPeak.Height ? (peak.Height / istdPeak.Height) : 0;
                    }
                    else  //nullのときは基準物質のHeight,Area = 0.0
                    {
                        peak.AreaRatio = 0;
                        peak.HeightRatio = 0;
                    }
                }
            }

            if (IoModuleResult.QUANTI_E_NOIDENTIFIED == ret)
            {
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// Counts how many reference ions of a compound have a peak near the candidate whose
        /// intensity ratio to the candidate falls in the ion's range. Matches are written to
        /// compResult.IndTblNo and IndTblNoRatio, and each unmatched ion sets its own eRef1Fail
        /// bit.
        /// </summary>
        private static short JudgeIndicativePeakByPeak(
            MassCompoundResults compResult,
            MassPeakTable targetPeak,
            HakeiParam hakeiParam,
            List<MassIdentTable> refIonList,
            QuantitationParam quantParam,
            MassCompoundTable compTbl,
            MassType massType,
            MsPeakTableSet peaks)
        {
            short compId = compTbl.IdNo;
            ushort chkFoundTblNo = 0;
            int peakRt = 0;
            int peakRt_R1R5 = 0;
            double upper = 0.0;
            double isUpLimit = 0.0;
            double isHeight = 0.0;
            double isRatio = 0.0;
            int peakDataCnt = 0;

            short refIonCount = (short)refIonList.Count;

            // Ion counts outside RefionFlagState.One to Five return RefionFlagState.None and
            // record nothing.
            if ((int)RefionFlagState.One > refIonCount || refIonCount > (int)RefionFlagState.Five)
            {
                return (short)RefionFlagState.None;
            }

            int tR = targetPeak.Rt;
            int pT1 = 0;
            int pT2 = 0;


            // Reference peaks are searched in a time window. Automatic uses Rt ± PeakWidth × 1000,
            // so Rt 300000 with PeakWidth 3 gives 297000 to 303000. iPreCFinder and AI algorithms
            // use the candidate's T1 to T2, and other algorithms leave both bounds at 0.
            if ((int)HakeiParam.PeakPickAlgorithmKind.Automatic == hakeiParam.PeakPickAlgorithm)
            {
                int retRt = targetPeak.Rt;
                int width = (int)(hakeiParam.PeakWidth * 1000.0f);
                pT1 = retRt - width;
                pT2 = retRt + width;
            }
            else if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm ||
                     PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
            {
                pT1 = targetPeak.T1;
                pT2 = targetPeak.T2;
            }

            short successCount = 0;
            short cnt = 0;

            // cnt stays 0, so the range mode is taken from the first ion for all ions, and
            // refIonList[cnt + refIonIndex] is simply the ion at refIonIndex.
            short refIonTblArMode = refIonList[cnt].ArMode;
            if (refIonTblArMode == MassIdentTable.ArModeDefaultValue ||
                ((int)QuantitationParam.DefaultRefIonModeKind.Calvetix == quantParam.DefaultRefIonMode && massType == MassType.GCMS))
            {
                refIonTblArMode = quantParam.DefaultRefIonMode;
            }

            for (short refIonIndex = 0; refIonIndex < refIonCount; refIonIndex++)
            {
                long diffFoundRt = long.MaxValue;
                double min = double.MaxValue;
                chkFoundTblNo = 0;

                List<MassPeakTable> refPeakDataList;
                // The peaks for reference ion index n are in slot n + RefionFlagState.One of the
                // set. A missing table sets that ion's failure bit: the third ion sets eRef1Fail
                // shifted left by 2.
                if (peaks.GetPeakDataRef(compId, (short)(refIonIndex + (int)RefionFlagState.One), out refPeakDataList).Failed() ||
                    null == refPeakDataList)
                {
                    compResult.IdError |= (short)((int)Generic.Tool.IdErrorBitValue.eRef1Fail << refIonIndex);
                    continue;
                }

                ushort chkFoundTblNo_Width = 0;

                // 異常対処 ADC-5884
                double tmpLowVal_2 = 0.0;
                double tmpUpVal_2 = 0.0;
                // CalcReferenceIonRatioRange gives the allowed ratio range for this ion, in the
                // mode resolved above.
                MassDataProcObject.CalcReferenceIonRatioRange(
                                                refIonTblArMode,
                                                refIonList[cnt + refIonIndex],
                                                quantParam,
                                                ref tmpLowVal_2,
                                                ref tmpUpVal_2);

                /* [ADC-4613] */
                if ((int)QuantitationParam.UseRefionsUpperKind.Enabled == quantParam.UseRefIonUpper)
                {
                    // With the upper limit enabled, an ion whose lower bound already reaches
                    // Constant.MaxRefIntensityRatio is skipped without a failure bit or a match,
                    // and a higher upper bound is capped at that maximum.
                    if (Constant.MaxRefIntensityRatio <= tmpLowVal_2)
                    {
                        // 下限値が100以上ならば何もしない.
                        continue;
                    }
                    else if (Constant.MaxRefIntensityRatio < tmpUpVal_2)
                    {
                        // 上限値のみ100にする.
                        tmpUpVal_2 = Constant.MaxRefIntensityRatio;
                    }
                }

                peakDataCnt = refPeakDataList.Count;
                // peakRt is the loop index into refPeakDataList, and peakRt_R1R5 holds the peak's
                // retention time. The loop stops at the first peak that passes every test below,
                // in list order.
                for (peakRt = 0; peakRt < peakDataCnt; peakRt++)
                {
                    peakRt_R1R5 = refPeakDataList[peakRt].Rt;
                    // The window bounds are inclusive here.
                    if ((peakRt_R1R5 < pT1) || (pT2 < peakRt_R1R5))
                    {
                        continue;
                    }

                    double trgArea = refPeakDataList[peakRt].Area;
                    isHeight = refPeakDataList[peakRt].Height;
                    if (trgArea == 0.0 && isHeight == 0.0)
                    {
                        continue;
                    }

                    int startMass;
                    int endMass;
                    Tool.AdjustMzRangeAtPPM(
                        refIonList[cnt + refIonIndex].StartMass,
                        refIonList[cnt + refIonIndex].EndMass,
                        refIonList[cnt + refIonIndex].PpmType,
                        refIonList[cnt + refIonIndex].Ppm,
                        out startMass,
                        out endMass);

                    // The reference peak must carry exactly the ion's ppm-adjusted m/z range.
                    if (!Tool.StartMassValuesEqual(refPeakDataList[peakRt].StartMass, startMass) ||
                        refPeakDataList[peakRt].EndMass != endMass)
                    {
                        continue;
                    }

                    // The ratio compares the reference peak with the candidate by area for CalcBy
                    // 1 and by height otherwise: reference 5000 against candidate 20000 gives an
                    // isRatio of 25.
                    if (compTbl.CalcBy == 1)
                    {
                        upper = targetPeak.Area;
                        isUpLimit = refPeakDataList[peakRt].Area;
                    }
                    else
                    {
                        upper = targetPeak.Height;
                        isUpLimit = refPeakDataList[peakRt].Height;
                    }

                    if (upper == 0)
                    {
                        continue;
                    }

                    isRatio = (isUpLimit / upper) * 100.0;

                    // Whether or not a peak passes, the best fallback is tracked: in the Unknown
                    // mode the peak nearest the candidate in time, otherwise the one whose ratio
                    // is nearest the midpoint of the range.
                    double average = (tmpLowVal_2 + tmpUpVal_2) / 2.0;

                    if (refIonTblArMode == (int)QuantitationParam.RelativeArMode.Unknown)
                    {
                        int diffRt = Math.Abs(peakRt_R1R5 - tR);
                        if (diffRt < diffFoundRt)
                        {
                            diffFoundRt = diffRt;
                            chkFoundTblNo_Width = (ushort)(MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, compId, (short)(refIonIndex+1)) + peakRt);
                        }
                    }
                    else
                    {
                        if (Math.Abs(isRatio - average) < min)
                        {
                            min = Math.Abs(isRatio - average);
                            chkFoundTblNo_Width = (ushort)(MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, compId, (short)(refIonIndex + 1)) + peakRt);
                        }
                    }

                    // In the Unknown mode only a ratio of 0 or less passes; in other modes the
                    // ratio must lie within the inclusive range.
                    if ((int)QuantitationParam.RelativeArMode.Unknown == refIonTblArMode)
                    {
                        if (isRatio > 0.0)
                        {
                            continue;
                        }
                    }
                    else if (tmpLowVal_2 > isRatio || isRatio > tmpUpVal_2)
                    {
                        continue;
                    }

                    // The stored number is the ion table's offset plus the peak's index in its
                    // list.
                    chkFoundTblNo = (ushort)(MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, compId, (short)(refIonIndex + 1)) + peakRt);
                    break;
                }

                if (chkFoundTblNo > 0)
                {
                    compResult.IndTblNo[refIonIndex] = chkFoundTblNo;
                    // isRatio still belongs to the matched peak because the loop broke on it. The
                    // ratio is stored times 1000 and rounded half up, so 25.0 becomes 25000.
                    compResult.IndTblNoRatio[refIonIndex] = (int)(isRatio * 1000.0 + 5.0 / 10.0);
                    successCount++;
                    continue;
                }

                // An unmatched ion sets its failure bit. When a fallback peak was seen, its table
                // number is stored together with min times 1000, which is a distance from the
                // range midpoint rather than the ratio itself.
                compResult.IdError |= (short)((int)Generic.Tool.IdErrorBitValue.eRef1Fail << refIonIndex);
                if (chkFoundTblNo_Width > 0)
                {
                    compResult.IndTblNo[refIonIndex] = chkFoundTblNo_Width;
                    compResult.IndTblNoRatio[refIonIndex] = (int)(min * 1000.0 + 5.0 / 10.0);
                }
            }

            return successCount;
        }

        /// <summary>
        /// Stores the target's found high mass in the result. A compound id of 0 is rejected, and a
        /// null result gives E_FAIL after the value has been computed.
        /// </summary>
        private static IoModuleResult GetFoundMassHigh(
            IMassRawData massRawData,
            IMassParametersObject massParametersObject,
            MassType massType,
            MassSpcProcessParam spcProcessParam,
            short compoundId,
            MassCompoundResults compoundResult,
            HakeiParam hakeiParam,
            MassCompoundTable compoundTable,
            List<MassIdentTable> identTable,
            MsPeakTableSet peaks)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            if (compoundId == 0)
                return IoModuleResult.E_INVALIDARG;

            var foundMassHigh = CalculateFoundMassHigh(
                                            massRawData,
                                            massParametersObject,
                                            spcProcessParam,
                                            massType,
                                            compoundId,
                                            compoundResult,
                                            hakeiParam,
                                            compoundTable,
                                            identTable,
                                            peaks);

            if(null != compoundResult)
            {
                compoundResult.FoundMassHigh = foundMassHigh;
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Returns the MassHigh of the centroid whose Mass is nearest a raw mass of the compound or
        /// of one reference ion, taken from a spectrum at the identified peak; 0 means nothing was
        /// found. refIonNo is either RefIonPeakNumber.Target or an ion number counted from 1 into
        /// refIonTableList.
        /// </summary>
        private static long CalculateFoundMassHigh(
                                        IMassRawData massRawData,
                                        IMassParametersObject massParametersObject,
                                        MassSpcProcessParam spcProcessParam,
                                        MassType massType,
                                        short compoundId,
                                        MassCompoundResults compoundResult,
                                        HakeiParam hakeiParam,
                                        MassCompoundTable compoundTable,
                                        List<MassIdentTable> refIonTableList,
                                        MsPeakTableSet peaks,
                                        short refIonNo = 0)
        {
            long foundMassHigh = 0L;

            int targetMass = 0;
            short eventNo = 0;

            // Only LCMSQTOF data is handled; any other type, a missing compound table or a missing
            // ion list returns 0.
            if (massType != MassType.LCMSQTOF)
            {
                return foundMassHigh;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            if (compoundTable == null)
            {
                return foundMassHigh;
            }

            if (refIonTableList == null)
            {
                return foundMassHigh;
            }

            MassSpectrumObject massSpect = new MassSpectrumObject();
            if (refIonNo == (int)MassDataProc.RefIonPeakNumber.Target)
            {
                eventNo =  compoundTable.EventNo;
                // The target branch needs the compound to be identified, because
                // GetTargetIdentifiedResult returns no peak unless the result has
                // eCorrectMassResult, and then 0 is returned. The spectrum is fetched with event 0
                // and without profile data.
                GetTargetIdentifiedResult(out MassPeakTable peakData, compoundResult, peaks);
                if (null == peakData)
                {
                    return foundMassHigh;
                }

                ret = MassDataProcObject.GetPeakDataSpec(
                                        out massSpect,
                                        out MassSpecListObject tmpSpecList,
                                        massRawData,
                                        spcProcessParam,
                                        peakData,
                                        false,
                                        massType,
                                        massParametersObject,
                                        0
                                    );
            }
            else if (refIonNo > (int)MassDataProc.RefIonPeakNumber.Target)
            {
                if (refIonNo > (short)RefionFlagState.None)
                {
                    // The ion's own event number is used unless it is 0, when the compound's
                    // applies. It selects the spectrum event and the acquisition mode below.
                    eventNo = refIonTableList[refIonNo - 1].EventNo;
                    if (eventNo == 0)
                    {
                        eventNo = compoundTable.EventNo;
                    }
                }

                MassPeakTable peakDataObject = null;
                List<MassPeakTable> refPeakList;
                ret = peaks.GetPeakDataRef(compoundId, refIonNo, out refPeakList);
                if (ret.Failed())
                {
                    return foundMassHigh;
                }

                ret = GetTargetIdentifiedResult(out MassPeakTable identPeak, compoundResult, peaks);
                if (ret.Failed())
                {
                    return foundMassHigh;
                }

                if (null != identPeak)
                {
                    // The first reference peak whose retention time lies in the identified peak's
                    // window is cloned and its spectrum used. The window rules are those of
                    // JudgeIndicativePeakByPeak, with inclusive bounds.
                    foreach (var refPeak in refPeakList)
                    {
                        int refP1 = 0;
                        int refP2 = 0;

                        if ((int)HakeiParam.PeakPickAlgorithmKind.Automatic == hakeiParam.PeakPickAlgorithm)
                        {
                            int retRt = identPeak.Rt;
                            int width = (int)(hakeiParam.PeakWidth * 1000.0f);
                            refP1 = retRt - width;
                            refP2 = retRt + width;
                        }
                        else if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm ||
                                 PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                        {
                            refP1 = identPeak.T1;
                            refP2 = identPeak.T2;
                        }

                        if (refPeak.Rt >= refP1 && refPeak.Rt <= refP2)
                        {
                            peakDataObject = refPeak.Clone();
                            break;
                        }
                    }
                }
                else
                {
                    return foundMassHigh;
                }

                // With no reference peak in the window, the raw scan at the identified peak's
                // retention time in the ion's event supplies the spectrum.
                if (peakDataObject == null)
                {
                    uint scanIndex = 0;
                    if (null != identPeak)
                    {
                        ret = massRawData.RTimeToScan(out scanIndex, identPeak.Rt, eventNo);
                    }
                    if (ret.Failed())
                    {
                        return foundMassHigh;
                    }


                    ret = massRawData.GetSpectrumByScan(
                                        out massSpect,
                                        scanIndex,
                                        false
                                        );
                }
                else
                {
                    ret = MassDataProcObject.GetPeakDataSpec(
                                            out massSpect,
                                            out var tmpSpecList,
                                            massRawData,
                                            spcProcessParam,
                                            peakDataObject,
                                            false,
                                            massType,
                                            massParametersObject,
                                            eventNo
                                        );
                }
            }

            if (massParametersObject == null)
            {
                return foundMassHigh;
            }

            short segment;
            // The segment comes from the compound's set retention time, not from the found one.
            ret = massRawData.RTimeToSegment(out segment, compoundTable.Rt);
            if (ret.Failed())
            {
                return foundMassHigh;
            }

            // Trap modes match on the raw start mass and QtflMRM on the raw end mass. Any other
            // mode leaves targetMass at 0, so the centroid nearest mass 0 is used.
            var mode = massParametersObject.GetAcqMode(segment, eventNo);

            if (mode == AcqModes.LinearTrap || mode == AcqModes.IonTrap)
            {
                if (refIonNo == (short)MassDataProc.RefIonPeakNumber.Target)
                {
                    targetMass = compoundTable.StartMassRaw;
                }
                else
                {
                    targetMass = refIonTableList[refIonNo - 1].StartMassRaw;
                }
            }
            else if (mode == AcqModes.QtflMRM)
            {
                if (refIonNo == (short)MassDataProc.RefIonPeakNumber.Target)
                {
                    targetMass = compoundTable.EndMassRaw;
                }
                else
                {
                    targetMass = refIonTableList[refIonNo - 1].EndMassRaw;
                }
            }

            if (massSpect != null && massSpect.CentroidList.Count > 0)
            {
                // OrderBy is stable, so on equal distance the earlier centroid wins: for target
                // 500000 with centroids at 499990 and 500010, the first is taken.
                foundMassHigh = massSpect.CentroidList.OrderBy((x) => { return Math.Abs(x.Mass - targetMass); }).Select(x => x.MassHigh).First();
            }

            return foundMassHigh;
        }

        /// <summary>
        /// Returns a clone of the identified peak so that callers can change it freely. On any
        /// non-success status peakData stays null.
        /// </summary>
        private static IoModuleResult GetTargetIdentifiedResult(out MassPeakTable peakData, MassCompoundResults compoundResult, MsPeakTableSet peaks)
        {
            peakData = null;

            IoModuleResult ret = GetTargetIdentifiedPeakRef(out var peak, compoundResult, peaks);
            if(ret.Succeeded())
            {
                peakData = peak.Clone();
            }

            return ret;
        }

        private static IoModuleResult GetTargetIdentifiedPeakRef(
            out MassPeakTable peakData,
            MassCompoundResults compResult,
            MsPeakTableSet peaks)
        {
            // Without a result there is no compound to look up (id 0 finds no peak).
            short compId = compResult?.IdNo ?? 0;
            IoModuleResult ret = IoModuleResult.S_OK;

            // QUANTI_E_NOIDENTIFIED is returned when no identified peak exists for the id, when
            // there is no result, or when the result lacks eCorrectMassResult. Only in the last
            // case is peakData replaced by a new MassPeakTable; without a result, the found peak
            // is still handed back.
            peakData = peaks.GetIdentifiedPeakRef(compId);
            if (null != peakData)
            {
                if (null != compResult)
                {
                    if ((compResult.IdError & (int)Generic.Tool.IdErrorBitValue.eCorrectMassResult) == 0)
                    {
                        peakData = new MassPeakTable();
                        ret = IoModuleResult.QUANTI_E_NOIDENTIFIED;
                    }
                }
                else
                {
                    ret = IoModuleResult.QUANTI_E_NOIDENTIFIED;
                }
            }
            else
            {
                ret = IoModuleResult.QUANTI_E_NOIDENTIFIED;
            }

            return ret;
        }

        /// <summary>
        /// For compound ids 1 up to the number of compound tables, keeps in each target table only
        /// the peak tagged with that id and the split peaks joined to it, and empties tables with
        /// no tagged peak. After each deletion AdjustCompoundResultPeakTableIndex shifts the table
        /// numbers stored in the results.
        /// </summary>
        private static IoModuleResult RemoveUnidentifiedPeaks(
            List<MassCompoundTable> compoundTables,
            Dictionary<short, MassCompoundResults> compoundResults,
            ref MsPeakTableSet peaks)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            int compoundCount = compoundTables.Count;

            List<MassPeakTable> peakTable = null;
            short peakDataCnt = 0;
            // The loop stops at the first failed copy or write.
            for (short compId = 1; compId <= compoundCount && ret.Succeeded(); compId++)
            {
                // The method works on a copy and writes it back with SetPeakData only when
                // something was removed.
                ret = peaks.GetPeakDataCopy(compId, 0, out peakTable);
                if (ret.Failed())
                {
                    break;
                }

                peakDataCnt = (short)peakTable.Count;
                if (peakDataCnt == (short)ArrayIndexState.EMPTY)
                {
                    continue;
                }

                short targetIndex = -1;
                // The first peak tagged with this id is the one kept, and any later peak with the
                // same tag is removed.
                for (short currentIndex = 0; currentIndex < peakDataCnt; currentIndex++)
                {
                    if (peakTable[currentIndex].IdNo == compId)
                    {
                        targetIndex = currentIndex;
                        break;
                    }
                }

                if (-1 < targetIndex)
                {
                    short start = -1;
                    // A PeakTop target keeps the neighbouring peaks before it that carry the
                    // Backward flag. start marks the first of them, or ArrayIndexState.UNKNOWN_VAL
                    // when there are none or the scan leaves the table.
                    if ((peakTable[targetIndex].PeakFlag & (int)PeakFlagKind.PeakTop) != 0)
                    {
                        // 逆スキャン.
                        start = (short)(targetIndex - (int)ArrayIndexState.ADJUST);
                        for (; start >= (short)ArrayIndexState.ALL_RANGE; start--)
                        {
                            if ((peakTable[start].PeakFlag & (int)PeakFlagKind.Backward) == 0)
                            {
                                break;
                            }
                        }

                        start++;
                        if (start == targetIndex)
                        {
                            start = (short)ArrayIndexState.UNKNOWN_VAL;
                        }

                        if (start < (short)ArrayIndexState.ALL_RANGE)
                        {
                            start = (short)ArrayIndexState.UNKNOWN_VAL;
                        }
                    }

                    short end = -1;
                    // In the same way, a target flagged DividedPeakAfter keeps the following peaks
                    // that carry Forward, with end marking the last of them.
                    if ((peakTable[targetIndex].PeakFlag & (int)PeakFlagKind.DividedPeakAfter) != 0)
                    {
                        // 順スキャン.
                        end = (short)(targetIndex + (int)ArrayIndexState.ADJUST);
                        for (; end < peakDataCnt; end++)
                        {
                            if ((peakTable[end].PeakFlag & (int)PeakFlagKind.Forward) == 0)
                            {
                                break;
                            }
                        }

                        end--;
                        if (end == targetIndex)
                        {
                            end = (short)ArrayIndexState.UNKNOWN_VAL;
                        }

                        if (end >= peakDataCnt)
                        {
                            end = (short)ArrayIndexState.UNKNOWN_VAL;
                        }
                    }

                    short removedPeakCount = 0;
                    short removedPeakIndexBeforeTarget = 0;
                    // Removing from the last index to the first keeps the indices still to be
                    // visited valid. The target and the kept neighbours between start and end
                    // survive.
                    for (short currentIndex = (short)(peakDataCnt - 1); currentIndex >= (short)ArrayIndexState.ALL_RANGE; currentIndex--)
                    {
                        if (currentIndex == targetIndex)
                        {
                            continue;
                        }

                        // 途中のピークに同定ピークが分割されているとき、同定ピークの前後のピークを削除しない為に、追加した処理.
                        if (start >= 0 && start <= currentIndex && currentIndex < targetIndex)
                        {
                            continue;
                        }

                        if (end >= 0 && targetIndex < currentIndex && currentIndex <= end)
                        {
                            continue;
                        }

                        if (currentIndex <= peakDataCnt - 1)
                        {
                            peakTable.RemoveAt(currentIndex);
                        }

                        removedPeakCount++;

                        // Peaks removed before the target shift this compound's own PeakTblNo,
                        // while every removal shifts the compounds after it.
                        if (currentIndex < targetIndex)
                        {
                            removedPeakIndexBeforeTarget++;
                        }
                    }

                    if (removedPeakCount > 0)
                    {
                        peakDataCnt -= removedPeakCount;

                        ret = peaks.SetPeakData(peakTable, compId, 0);

                        if (removedPeakIndexBeforeTarget > 0 &&
                            compoundResults.TryGetValue(compId, out var compResult))
                        {
                            // A PeakTblNo of 45 with three peaks removed before the target becomes
                            // 42. A value of 0 is treated as unset and left alone.
                            if (compResult.PeakTblNo != 0)
                            {
                                compResult.PeakTblNo -= (ushort)removedPeakIndexBeforeTarget;
                            }
                        }

                        // The compounds after this one are shifted by the negated removed count.
                        AdjustCompoundResultPeakTableIndex(
                            (short)(compId + (short)ArrayIndexState.NEXT),
                            -removedPeakCount,
                            0,
                            compoundTables,
                            compoundResults);
                    }
                }
                else if (peakDataCnt > 0)
                {
                    // 同定ピークが1つもない場合は、全てのピークを削除する.
                    var emptyPeakList = new List<MassPeakTable>();
                    // With no tagged peak every peak goes, and later compounds shift by the
                    // table's full former count.
                    ret = peaks.SetPeakData(emptyPeakList, compId, 0);

                    AdjustCompoundResultPeakTableIndex(
                        (short)(compId+(short)ArrayIndexState.NEXT),
                        -peakDataCnt,
                        0,
                        compoundTables,
                        compoundResults);
                }
            }

            return ret;
        }

        /// <summary>
        /// Adds targetPeakCount to PeakTblNo for compounds from startCompId up to the compound
        /// count, and targetPeakCount plus refIonPeakCount to their set IndTblNo entries. Earlier
        /// compounds get only their IndTblNo entries shifted, by targetPeakCount.
        /// </summary>
        private static void AdjustCompoundResultPeakTableIndex(
            short startCompId,
            int targetPeakCount,
            int refIonPeakCount,
            List<MassCompoundTable> compoundTables,
            Dictionary<short, MassCompoundResults> compoundResults)
        {
            if (targetPeakCount == (int)ArrayIndexState.ALL_RANGE 
                && refIonPeakCount == (int)ArrayIndexState.ALL_RANGE)
            {
                return;
            }

            int compoundCount = compoundTables.Count;

            for (short compId = startCompId; compId <= compoundCount; compId++)
            {
                if (compoundResults.TryGetValue(compId, out var compResult))
                {
                    if (compResult.PeakTblNo != (int)ArrayIndexState.EMPTY)
                    {
                        int val = compResult.PeakTblNo;
                        val += targetPeakCount;
                        // A shifted number that would not stay above ArrayIndexState.EMPTY is set
                        // to EMPTY and an InvalidOperationException is thrown. None of the callers
                        // here catches it, so it propagates out of IdentifyCompounds.
                        if (val > (int)ArrayIndexState.EMPTY)
                        {
                            compResult.PeakTblNo = (ushort)val;
                        }
                        else
                        {
                            compResult.PeakTblNo = (int)ArrayIndexState.EMPTY;
                            throw new InvalidOperationException("A failure occurred while adjusting peak indices after unidentified peaks were deleted.");
                        }
                    }

                    for (int i = 0; i < (int)RefionFlagState.Five; i++)
                    {
                        if (compResult.IndTblNo[i] != (int)ArrayIndexState.EMPTY)
                        {
                            int val = compResult.IndTblNo[i];
                            val += targetPeakCount + refIonPeakCount;
                            if (val > (int)ArrayIndexState.EMPTY)
                            {
                                compResult.IndTblNo[i] = (ushort)val;
                            }
                            else
                            {
                                compResult.IndTblNo[i] = (int)ArrayIndexState.EMPTY;
                                throw new InvalidOperationException("A failure occurred while adjusting peak indices after unidentified peaks were deleted.");
                            }
                        }
                    }
                }
            }

            // ISTD を含むその他の化合物の結果(開始ID以前)の参照テーブル(MsCompoundResult)内のピークインデックスも調整する
            if (targetPeakCount != (int)ArrayIndexState.ALL_RANGE)
            {
                for (short compId = (short)RefionFlagState.One; compId < startCompId; compId++)
                {
                    if (compoundResults.TryGetValue(compId, out var compResult))
                    {
                        for (int i = 0; i < (int)RefionFlagState.Five; i++)
                        {
                            if (compResult.IndTblNo[i] != (int)ArrayIndexState.EMPTY)
                            {
                                // Unsigned addition wraps in an unchecked context, so a negative
                                // count subtracts: 100 plus (ushort)(-3), which is 65533, gives
                                // 97.
                                compResult.IndTblNo[i] += (ushort)targetPeakCount;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Chooses the peak of the compound's target table nearest the manual retention time, and a
        /// tie keeps the earlier peak. identPeak is set even when no result follows, but
        /// IdentifyCompoundPeak stops early only when both outputs are set.
        /// </summary>
        private static IoModuleResult ManualIdentifyRT(
                    SampleInfoObject sampleInfo,
                    int rt,
                    IMassRawData massRawData,
                    MassType massType,
                    MassCompoundTable compoundTable,
                    ref MsPeakTableSet peaks,
                    out MassCompoundResults compoundResult,
                    out MassPeakTable identPeak)
        {
            compoundResult = null;
            identPeak = null;

            short compId = compoundTable.IdNo;

            IoModuleResult ret;
            ret = peaks.GetPeakDataRef(compId, (short)RefionFlagState.None, out var tmpPeakList);
            if(ret.Failed())
            {
                // [ADC-1512] Added exception output.
                ret.LogError("Failed to get peak data reference list.");
                return ret;
            }

            int peakCount = tmpPeakList.Count;
            // An empty table gives E_FAIL and no result, so IdentifyCompoundPeak falls back to
            // automatic identification.
            if (peakCount == (int)ArrayIndexState.EMPTY)
            {
                ret = IoModuleResult.E_FAIL;
                return ret;
            }

            short peakIndex = 0;
            int min = int.MaxValue;
            
            for (short peakItem = 0; peakItem < peakCount; peakItem++)
            {
                MassPeakTable peak = tmpPeakList[peakItem];
                
                if (min > Math.Abs(rt - peak.Rt))
                {
                    min = Math.Abs(rt - peak.Rt);
                    // peakIndex is stored offset by ArrayIndexState.ADJUST, and ManualIdentify and
                    // UpdateIndicativeTableByIdentifiedTargetPeak read the peak at peakIndex - 1.
                    peakIndex = (short)(peakItem + (short)ArrayIndexState.ADJUST);
                    identPeak = peak;
                }
            }

            // Only a peakIndex above RefionFlagState.None leads to ManualIdentifyPeak; otherwise
            // compoundResult stays null.
            if (peakIndex > (int)RefionFlagState.None)
            {
                // [FFDCADC-5153]
                ret = ManualIdentifyPeak(
                                sampleInfo,
                                peakIndex,
                                massRawData,
                                massType,
                                compoundTable,
                                out compoundResult,
                                ref peaks);
            }

            return ret;
        }

        private static IoModuleResult ManualIdentifyPeak(
            SampleInfoObject sampleInfo,
            short peakIndex,
            IMassRawData massRawData,
            MassType massType,
            MassCompoundTable compoundTable,
            out MassCompoundResults compoundResult,
            ref MsPeakTableSet peaks)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Null sample info or raw data returns E_INVALIDARG with a null result, which sends
            // the caller to the automatic path.
            if (sampleInfo == null || massRawData == null)
            {
                compoundResult = null;
                return IoModuleResult.E_INVALIDARG;
            }

            ret = ManualIdentify(
                        sampleInfo,
                        peakIndex,
                        massType,
                        compoundTable,
                        peaks,
                        out compoundResult);

            if (ret.Failed())
            {
                // [ADC-1512] Added exception output.
                ret.LogError("Failed to identify the peak.");
                return ret;
            }

            // The status of UpdateIndicativeTableByIdentifiedTargetPeak is not passed on; the
            // result of ManualIdentify is returned.
            UpdateIndicativeTableByIdentifiedTargetPeak(
                                    peakIndex,
                                    compoundResult,
                                    massType,
                                    ref peaks);

            return ret;
        }

        private static IoModuleResult ManualIdentify(
            SampleInfoObject sampleInfo,
            short peakIndex,
            MassType massType,
            MassCompoundTable compoundTable,
            MsPeakTableSet peaks,
            out MassCompoundResults compoundResult)
        {
            // Builds the result for a manually chosen peak without any window or ratio tests. The
            // peak is marked eCorrectMassResult and eManualIdent, and it becomes the only peak in
            // the table flagged Identified and the one tagged with the compound id.
            compoundResult = null;

            if (sampleInfo == null)
                return IoModuleResult.E_INVALIDARG;

            if (compoundTable == null)
                return IoModuleResult.E_INVALIDARG;

            short id = compoundTable.IdNo;
            var compTable = compoundTable;
            short identPeakCount = 0;

            IoModuleResult ret;
            ret = peaks.GetPeakDataRef(id, (short)RefionFlagState.None, out var tmpPeakList);
            if (ret.Succeeded())
            {
                identPeakCount = (short)tmpPeakList.Count;
            }

            if (ret.Succeeded())
            {
                compoundResult = new MassCompoundResults() { IdNo = id };

                int baseOffset = MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, id, 0);

                compoundResult.QuError = 0;
                compoundResult.Conc = 0.0;

                if (peakIndex > 0)
                {
                    // PeakTblNo is the offset of the compound's target table plus the 0-based peak
                    // index: offset 40 and peakIndex 3 give 42.
                    compoundResult.PeakTblNo = (ushort)(peakIndex + baseOffset - 1);
                }
                else
                {
                    compoundResult.PeakTblNo = (ushort)peakIndex;
                }

                // eMultiplePeaks here means the target table holds more than one peak, whatever
                // their retention times.
                if (identPeakCount > 1)
                {
                    compoundResult.IdError |= (short)Generic.Tool.IdErrorBitValue.eMultiplePeaks;
                }

                compoundResult.IdError &= (~(short)Generic.Tool.IdErrorBitValue.eWeaklyDetected);
                compoundResult.IdError |= (int)Generic.Tool.IdErrorBitValue.eCorrectMassResult | (int)Generic.Tool.IdErrorBitValue.eManualIdent;
                compoundResult.PeakType = compTable.Type;

                // The Identified flag is cleared on every peak before it is set on the chosen one.
                for (int peakIndex2 = 0; peakIndex2 < identPeakCount; peakIndex2++)
                {
                    tmpPeakList[peakIndex2].PeakFlag &= ~((uint)PeakFlagKind.Identified);
                }

                tmpPeakList[peakIndex - 1].PeakFlag |= (int)PeakFlagKind.Identified;

                compoundResult.Area = tmpPeakList[peakIndex - 1].Area;
                compoundResult.Height = tmpPeakList[peakIndex - 1].Height;
                compoundResult.CalculatedSi = tmpPeakList[peakIndex - 1].CalculatedSi;
                compoundResult.Confidence = tmpPeakList[peakIndex - 1].Confidence;

                // 既に出力してある類似度判定結果を消す.
                compoundResult.ClearMlbSimilarityResult();
            }

            // Only the first peak carrying this compound's id is untagged before the chosen one is
            // tagged.
            for (int peakIndex3 = 0; peakIndex3 < identPeakCount; peakIndex3++)
            {
                if (tmpPeakList[peakIndex3].IdNo == id)
                {
                    tmpPeakList[peakIndex3].IdNo = 0;
                    tmpPeakList[peakIndex3].Conc = 0.0;
                    tmpPeakList[peakIndex3].Name = "";
                    break;
                }
            }

            tmpPeakList[peakIndex - 1].IdNo = id;
            tmpPeakList[peakIndex - 1].Conc = 0.0;
            tmpPeakList[peakIndex - 1].Name = compTable.Name;

            // Level is 1-based, as in IdentifyCompoundPeak.
            if (SampleTypeKind.Standard == sampleInfo.SampleTypeID && compTable.Conc[sampleInfo.Level - 1] <= 0f)
            {
                compoundResult.IdError |= (short)Generic.Tool.IdErrorBitValue.eLevelZero;
            }


            return IoModuleResult.S_OK;
        }

        private static IoModuleResult UpdateIndicativeTableByIdentifiedTargetPeak(
            short trgPkIndex,
            MassCompoundResults compoundResult,
            MassType massType,
            ref MsPeakTableSet peaks)
        {
            // For reference-ion slots RefionFlagState.One to Five, any reference peak whose T1 to
            // T2 range strictly contains the chosen peak's retention time is recorded through
            // ReallocateIndicativeTable and flagged Identified. A later match in the same slot
            // overwrites the recorded number, and a slot without a table ends the method with that
            // error.
            short id = compoundResult.IdNo;
            IoModuleResult ret = IoModuleResult.S_OK;
            if (0 >= id)
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            ret = peaks.GetPeakDataRef(id, (short)RefionFlagState.None, out var trgPeakData);
            if (ret.Failed())
            {
                // [ADC-1512] Added exception output.
                ret.LogError("GetPeakDataRef failed.");
                return ret;
            }

            for (short r = (int)RefionFlagState.One; r <= (int)RefionFlagState.Five; r++)
            {
                ret = peaks.GetPeakDataRef(id, r, out var refPeakDataList);
                if (ret.Failed())
                {
                    // [ADC-1512] Added exception output.
                    ret.LogError("GetPeakDataRef failed.");
                    return ret;
                }

                for (short refPeakCount = (int)RefionFlagState.One; refPeakCount <= refPeakDataList.Count; refPeakCount++)
                {
                    // trgPkIndex and refPeakCount count from 1, so both lists are read at index -
                    // 1. A target at Rt 300000 matches a reference peak with T1 298000 and T2
                    // 302000.
                    if (refPeakDataList[refPeakCount - 1].T1 < trgPeakData[trgPkIndex - 1].Rt &&
                        refPeakDataList[refPeakCount - 1].T2 > trgPeakData[trgPkIndex - 1].Rt)
                    {
                        ret = ReallocateIndicativeTable(id, r, refPeakCount, trgPeakData[trgPkIndex - 1], refPeakDataList[refPeakCount - 1], compoundResult, massType, peaks);
                        if (ret.Failed())
                        {
                            // [ADC-1512] Added exception output.
                            ret.LogError("ReallocateIndicativeTable failed.");
                            return ret;
                        }
                        refPeakDataList[refPeakCount - 1].PeakFlag |= (int)PeakFlagKind.Identified;
                    }
                }
            }

            return ret;
        }

        private static IoModuleResult ReallocateIndicativeTable(
            short compId,
            short refIon,
            short refPeakIndex,
            MassPeakTable trgPeakData,
            MassPeakTable refPeakData,
            MassCompoundResults compResultRef,
            MassType massType,
            MsPeakTableSet peaks)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            if (0 >= compId || 0 >= refIon || (int)RefionFlagState.Five < refIon)
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            // Here the ratio puts the target's height over the reference peak's height, scaled by
            // Constant.Percent. It is stored times 1000 and rounded half up.
            double isRatio = trgPeakData.Height / refPeakData.Height * Constant.Percent;

            if (compResultRef != null)
            {

                // The table number is the offset of slot refIon plus the 1-based refPeakIndex
                // minus 1. A slot missing from PeakOffsetDic leaves the result untouched.
                if (peaks.PeakOffsetDic.TryGetValue(PeakOffset.ToKey(compId, refIon), out var val))
                {
                    compResultRef.IndTblNo[refIon - 1] = (ushort)(val.Offset + refPeakIndex - 1);
                    compResultRef.IndTblNoRatio[refIon - 1] = (int)(isRatio * 1000.0 + 5.0 / 10.0);
                }
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        private static short GetCurrentQMethod(short comptblMethod, QuantitationParam quantParam)
        {
            // Methods that defer to the common setting, Setting included, return
            // quantParam.Method. IS and SMC keep the compound's own value, and anything else gives
            // -1, which matches no method.
            switch (comptblMethod)
            {
                case (int)QuantitationParam.QuantitativeCalculationKind.Absolute:
                case (int)QuantitationParam.QuantitativeCalculationKind.InternalNormalization:
                case (int)QuantitationParam.QuantitativeCalculationKind.ExternalNormalization:
                case (int)QuantitationParam.QuantitativeCalculationKind.StandardAddition:
                    return quantParam.Method;
                case (int)MassCompoundTable.MethodValue.Setting:
                    return quantParam.Method;
                case (int)QuantitationParam.QuantitativeCalculationKind.IS:
                case (int)QuantitationParam.QuantitativeCalculationKind.SMC:
                    return comptblMethod;
                default:
                    return -1;
            }
        }

        private static MassCompoundResults GetCompoundResult(this Dictionary<short, MassCompoundResults> massCompoundResult, short compId)
        {
            // A null dictionary or a missing id gives null rather than throwing.
            if(null == massCompoundResult || false == massCompoundResult.TryGetValue(compId, out var ret))
            {
                return null;
            }
            return ret;
        }

        private static void SetDefaultToCompTable(ref MassCompoundTable compTbl, MassCompoundTable istdCompTbl, QuantitationParam quant, MassType massType)
        {
            if (!IoModuleResult.S_OK.Succeeded())
            {
                return;
            }

            // Fills each unset compound setting from the common quantitation parameters, and
            // values already set are kept. Order matters: WbFlag and Band are filled before the
            // processing time range is derived from them.
            if (MassCompoundTable.WbFlagValue.Unknown == (MassCompoundTable.WbFlagValue)compTbl.WbFlag)
            {
                compTbl.WbFlag = quant.WbFlag;
            }

            // Only an unset peak selection is defaulted; a common value other than Biggest or
            // Closest falls back to Closest.
            switch (compTbl.PeakSelect)
            {
                case (short)MassCompoundTable.PeakSelectValue.None:
                    switch (quant.PeakSelect)
                    {
                        case (short)QuantitationParam.PeakSelectsValue.Biggest:
                            compTbl.PeakSelect = (short)MassCompoundTable.PeakSelectValue.Biggest;
                            break;
                        case (short)QuantitationParam.PeakSelectsValue.Closest:
                            compTbl.PeakSelect = (short)MassCompoundTable.PeakSelectValue.Closest;
                            break;
                        default:
                            compTbl.PeakSelect = (short)MassCompoundTable.PeakSelectValue.Closest;
                            break;
                    }
                    break;
            }

            // A zero or negative MinSi or Band, and a zero CalcBy, Function, WeightedRegression or
            // ZeroThrough, count as unset.
            if (compTbl.MinSi <= 0)
            {
                compTbl.MinSi = quant.MinSi;
            }

            if (compTbl.Band <= 0)
            {
                compTbl.Band = quant.DefaultBand;
            }

            if (0 == compTbl.CalcBy)
            {
                compTbl.CalcBy = quant.CalcBy;
            }

            if (0 == compTbl.Function)
            {
                compTbl.Function = quant.Function;
            }

            if (compTbl.WeightedRegression == 0)
            {
                compTbl.WeightedRegression = quant.WeightedRegression;
            }

            if (compTbl.ZeroThrough == 0)
            {
                compTbl.ZeroThrough = quant.ZeroThrough;
            }

            // An empty unit string takes the common unit name.
            if (compTbl.Unit.Length == 0)
            {
                compTbl.Unit = quant.UnitName;
            }

            // If either processing time bound is unset, both are recomputed. In retention-time
            // mode (DefaultProcTimeMode 0), Rt 300000 with DefaultProcTimeRt 30000 gives 270000 to
            // 330000, and Rt 20000 gives 0 to 50000 because the start is clamped at 0.
            if (compTbl.StartPTime <= 0 || compTbl.EndPTime <= 0)
            {
                int startPTime = compTbl.StartPTime;
                int endPTime = compTbl.EndPTime;

                if (0 == quant.DefaultProcTimeMode)
                {
                    startPTime = compTbl.Rt - quant.DefaultProcTimeRt;
                    if (startPTime < 0)
                    {
                        startPTime = 0;
                    }

                    endPTime = compTbl.Rt + quant.DefaultProcTimeRt;
                }
                else
                {
                    // Otherwise the range is the identification window or band times
                    // DefaultProcTimeWb: a band of 6000 with factor 3 gives Rt ± 18000.
                    int procTimeWbRange = GetWindowBandRange(compTbl, quant.TargWindow, quant.RefWindow, compTbl.Rt, massType);

                    startPTime = compTbl.Rt - (procTimeWbRange * quant.DefaultProcTimeWb);
                    if (startPTime < 0)
                    {
                        startPTime = 0;
                    }

                    endPTime = compTbl.Rt + (procTimeWbRange * quant.DefaultProcTimeWb);
                }

                compTbl.StartPTime = startPTime;
                compTbl.EndPTime = endPTime;
            }

            // An IS-quantified target-kind compound copies every level that its ISTD marks
            // ConcValueNotUse, for levels 0 to LevelMax - 1. Its other levels stay as set.
            if ((int)QuantitationParam.QuantitativeCalculationKind.IS == compTbl.QMethod
                && compTbl.IsTypeTargetKind(massType == MassType.GCMS)
                && null != istdCompTbl)
            {
                for (int level = 0; level < quant.LevelMax; level++)
                {
                    if (MassCompoundTable.ConcValueNotUse == istdCompTbl.Conc[level])
                    {
                        compTbl.Conc[level] = MassCompoundTable.ConcValueNotUse;
                    }
                }
            }
        }

        private static int GetWindowBandRange(MassCompoundTable compTbl, short quantitationParamTargWindow, short quantitationParamRefWindow, int rt, MassType massType)
        {
            // Uses the same window formula as JudgeTargetPeak. Any WbFlag other than Window,
            // Unknown included, yields the band.
            int identWindow = 0;

            if ((int)MassCompoundTable.WbFlagValue.Window == compTbl.WbFlag)
            {
                identWindow = rt;

                if (PeakTypes.Is == compTbl.Type || compTbl.IsTypeTargetKind(massType == MassType.GCMS))
                {
                    identWindow = (int)(identWindow * (double)quantitationParamTargWindow / Constant.Percent / Constant.Percent + 1200.0);
                }
                else
                {
                    identWindow = (int)(identWindow * (double)quantitationParamRefWindow / Constant.Percent / Constant.Percent + 1200.0);
                }
            }
            else
            {
                identWindow = compTbl.Band;
            }

            return identWindow;
        }

        internal static IoModuleResult GetRefIonResultTable(
            out List<RefIonResultTable> refIonResultTableList,
            MsPeakTableSet peaks,
            MsIdentificationSampleInput sampleInput,
            MsIdentificationCommonParameter commonParameter,
            MsIdentificationCompoundParameter compoundParameter,
            MassCompoundResults compResult)
        {
            // Builds one RefIonResultTable per reference ion, holding its expected range, measured
            // ratio and pass state for a compound that has already been identified. Profile mode
            // measures intensities on spectra, and other modes on the peak tables.
            refIonResultTableList = null;
            IoModuleResult ret = IoModuleResult.S_OK;

            QuantitationParam quantParam = commonParameter.QuantitationParam;
            short compId = compoundParameter.Id;
            var compTbl = compoundParameter.CompoundSetting;
            var massIdentTableList = compoundParameter.IdentTable;
            var spectrumBeforeProcessing = commonParameter.MassSpcProcessParam;
            bool bProfile = commonParameter.IsProfile;
            var hakeiParam = compoundParameter.HakeiParam;
            MassType massType = sampleInput.MassType;
            IMassRawData massRawData = sampleInput.MassRawDataObject;
            IMassParametersObject massParametersObject = sampleInput.MassParametersObject;

            // With reference ions switched off, or none configured, the list is empty and the
            // method succeeds.
            if ((short)QuantitationParam.RelativeArMode.Absolute != quantParam.UseRefions)
            {
                refIonResultTableList = new List<RefIonResultTable>();
                return IoModuleResult.S_OK;
            }

            if(0 == massIdentTableList.Count)
            {
                refIonResultTableList = new List<RefIonResultTable>();
                return IoModuleResult.S_OK;
            }

            // A non-positive id returns E_INVALIDARG and leaves the list null.
            if (0 >= compId)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            MassPeakTable targetPeakData = null;
            // Without an identified peak (PeakTblNo 0) targetPeakData stays null. The spectrum
            // path then returns no rows, and the peak path returns rows with ranges only.
            if (0 < compResult.PeakTblNo)
            {
                MsPeakTableSetHelper.GetPeakDataOfCompTblRef(peaks, out targetPeakData, compId);
            }

            if (null != massRawData)
            {
                if ((short)QuantitationParam.IrefpIdentifyModeKind.Profile == quantParam.IrefpIdentifyMode)
                {
                    ret = GetReferenceIonRatiobySpectrum(out refIonResultTableList,
                                                    massRawData,
                                                    compId,
                                                    compTbl,
                                                    massIdentTableList,
                                                    targetPeakData,
                                                    quantParam,
                                                    bProfile,
                                                    massType,
                                                    spectrumBeforeProcessing,
                                                    massParametersObject,
                                                    peaks,
                                                    compResult,
                                                    hakeiParam);
                }
                else // Easy.
                {
                    ret = GetReferenceIonRatiobyPeak(out refIonResultTableList,
                                                massRawData,
                                                massParametersObject,
                                                compId,
                                                targetPeakData,
                                                compTbl,
                                                compResult,
                                                massIdentTableList,
                                                quantParam,
                                                massType,
                                                peaks,
                                                spectrumBeforeProcessing,
                                                hakeiParam);
                }
            }
            else
            {
                // With no raw data no ratios are measured and the list is empty.
                if(null == refIonResultTableList)
                {
                    refIonResultTableList = new List<RefIonResultTable>();
                }
            }

            // A weakly detected compound fails all rows and a manual identification passes all
            // rows, whatever was measured. Weak detection is checked first.
            if (0 != (compResult.IdError & (int)Generic.Tool.IdErrorBitValue.eWeaklyDetected))
            {
                for (int i = 0; i < (int)RefionFlagState.Five && i < refIonResultTableList.Count; i++)
                {
                    refIonResultTableList[i].Success = false;
                }
            }
            else if (0 != (compResult.IdError & (int)Generic.Tool.IdErrorBitValue.eManualIdent))
            {
                for (int i = 0; i < (int)RefionFlagState.Five && i < refIonResultTableList.Count; i++)
                {
                    refIonResultTableList[i].Success = true;
                }
            }

            return ret;
        }

        private static IoModuleResult GetReferenceIonRatiobySpectrum(
            out List<RefIonResultTable> refIonResultTableList,
            IMassRawData massRawData,
            short compId,
            MassCompoundTable compTbl,
            List<MassIdentTable> massIdentTableList,
            MassPeakTable peakData,
            QuantitationParam quantParam,
            bool bProfile,
            MassType massType,
            MassSpcProcessParam spcProcParam,
            IMassParametersObject massParametersObject,
            MsPeakTableSet peaks,
            MassCompoundResults massCompoundResults,
            HakeiParam hakeiParam)
        {
            // Measures, on spectra at the identified peak, the intensity of each reference ion's
            // m/z range relative to the target's range and checks it against the ion's expected
            // range. Intensities come from the raw data's GetReferenceIonIntensityBySpectrum when
            // it is implemented, and otherwise from GosyaRokunyu and GetAverageIntensity.
            refIonResultTableList = new List<RefIonResultTable>();

            short calcbRefIdx = (short)RefionFlagState.None;
            int nSetRi = 0;
            int nAbs = 0;
            int nRel = 0;
            double lowVal = 0.0;
            double lowUpVal = 0.0;
            double isRatio = 0.0;
            double targetIntensity = 0.0;
            IoModuleResult ret = IoModuleResult.S_OK;

            int targetCompoundMassLower = 0;
            int targetCompoundMassUpper = 0;
            Tool.AdjustMzRangeAtPPM(
                compTbl.StartMass,
                compTbl.EndMass,
                compTbl.PpmType,
                compTbl.Ppm,
                out targetCompoundMassLower,
                out targetCompoundMassUpper);

            int refMassLower = targetCompoundMassLower;
            int refMassUpper = targetCompoundMassUpper;

            int refStartMassCalc = 0;
            int refEndMassCalc = 0;

            MassSpectrumObject targetPeakSpectrumData = null;

            bool dmyFlag = false;
            List<double> intensityListForIdenfitie;

            intensityListForIdenfitie = new List<double>();
            // With no target peak no spectrum is fetched, and the null check further down returns
            // S_OK with an empty list.
            if (null != peakData)
            {
                MassSpecListObject tmpSpecList;
                ret = MassDataProcObject.GetPeakDataSpec(
                                                    out targetPeakSpectrumData,
                                                    out tmpSpecList,
                                                    massRawData,
                                                    spcProcParam,
                                                    peakData,
                                                    bProfile,
                                                    massType,
                                                    massParametersObject,
                                                    0);
                if (ret.Failed())
                {
                    return ret;
                }

                // S_FALSE or a missing spectrum ends the method with S_FALSE and no rows.
                if (IoModuleResult.S_FALSE == ret || null == targetPeakSpectrumData)
                {
                    return IoModuleResult.S_FALSE;
                }

                var comparisonStartMassList = new List<int>();
                var comparisonEndMassList = new List<int>();

                int startMass;
                int endMass;
                // Each ion's ppm-adjusted range is collected in ion order, so index i of these
                // lists and of the returned intensities belongs to ion i.
                for(int massIdentIndex = 0; massIdentIndex < massIdentTableList.Count; massIdentIndex++)
                {
                    Tool.AdjustMzRangeAtPPM(
                            massIdentTableList[massIdentIndex].StartMass,
                            massIdentTableList[massIdentIndex].EndMass,
                            massIdentTableList[massIdentIndex].PpmType,
                            massIdentTableList[massIdentIndex].Ppm,
                            out startMass,
                            out endMass);
                    comparisonStartMassList.Add(startMass);
                    comparisonEndMassList.Add(endMass);
                }

                // Fills the target intensity and one intensity per ion from the spectrum list.
                // E_NOTIMPL selects the local calculation further down.
                ret = massRawData.GetReferenceIonIntensityBySpectrum(tmpSpecList, 
                                                                     targetCompoundMassLower,
                                                                     targetCompoundMassUpper,
                                                                     comparisonStartMassList,
                                                                     comparisonEndMassList,
                                                                     out targetIntensity,
                                                                     out intensityListForIdenfitie
                                                                     );
                if (IoModuleResult.E_NOTIMPL != ret)
                {
                    for (int refItemIndex = 0; refItemIndex < massIdentTableList.Count; refItemIndex++)
                    {
                        // For ions with a nonzero event, or with the compound's event, the
                        // spectrum is fetched again with peakData.EventNo switched to the ion's
                        // event, and that ion's intensity is replaced. The event number is
                        // restored afterwards so that peakData keeps its own.
                        if (0 != massIdentTableList[refItemIndex].EventNo ||
                            massIdentTableList[refItemIndex].EventNo == compTbl.EventNo)
                        {
                            {
                                var eventNoBackup = peakData.EventNo;
                                peakData.EventNo = massIdentTableList[refItemIndex].EventNo;
                                MassSpecListObject tmpSpecList2;
                                double intensityTmp;
                                MassSpectrumObject temporaryAlternateSpectrumObject;
                                ret = MassDataProcObject.GetPeakDataSpec(   
                                                                out temporaryAlternateSpectrumObject, 
                                                                out tmpSpecList2, 
                                                                massRawData, 
                                                                spcProcParam, 
                                                                peakData, 
                                                                bProfile, 
                                                                massType, 
                                                                massParametersObject, 
                                                                0);
                                massRawData.GetReferenceIonIntensityBySpectrum(tmpSpecList2,
                                                                               comparisonStartMassList[refItemIndex],
                                                                               comparisonEndMassList[refItemIndex],
                                                                               comparisonStartMassList,
                                                                               comparisonEndMassList,
                                                                               out intensityTmp,
                                                                               out var newIntensityListForIdentify);
                                intensityListForIdenfitie[refItemIndex] = intensityTmp;
                                peakData.EventNo = eventNoBackup;
                            }
                        }
                    }
                }

                // In the local calculation the spectrum is rounded with GosyaRokunyu when the
                // lower bound, read as unsigned, is below the fixed limit. A lower bound of 0 sums
                // every centroid's intensity as the target intensity; otherwise the intensity is
                // averaged over the rounded range.
                if (IoModuleResult.E_NOTIMPL == ret)
                {
                    if (4294967282u > (uint)targetCompoundMassLower)
                    {
                        ret = MassDataProcObject.GosyaRokunyu(targetPeakSpectrumData);
                    }

                    if (ret.Failed())
                    {
                        return ret;
                    }

                    if (targetCompoundMassLower == 0)
                    {
                        targetIntensity = 0;
                        for (calcbRefIdx = 0; calcbRefIdx < targetPeakSpectrumData.CentroidList.Count; calcbRefIdx++)
                        {
                            targetIntensity += targetPeakSpectrumData.CentroidList[calcbRefIdx].Intensity;
                        }
                    }
                    else {
                        targetCompoundMassLower = MassDataProcObject.MASS_GOSYAROKUNYU(targetCompoundMassLower);
                        targetCompoundMassUpper = MassDataProcObject.MASS_GOSYAROKUNYU(Math.Abs(targetCompoundMassUpper));

                        targetIntensity = MassDataProcObject.GetAverageIntensity(
                            targetPeakSpectrumData,
                            targetCompoundMassLower,
                            targetCompoundMassUpper);
                    }
                }
                else
                {
                    if (ret.Failed())
                    {
                        return ret;
                    }

                    // dmyFlag marks that the per-ion intensities come from
                    // intensityListForIdenfitie.
                    dmyFlag = true;
                }

            }

            int refIonCount = massIdentTableList.Count;

            if (null == targetPeakSpectrumData)
            {
                return IoModuleResult.S_OK;
            }

            // Fewer than one ion, or more than RefionFlagState.Five, gives S_OK and an empty list.
            if (1 > refIonCount || refIonCount > (short)RefionFlagState.Five)
            {
                /* 0 == refIonCount Possibly.*/
                return IoModuleResult.S_OK;
            }

            // The range mode comes from the first ion and applies to all of them. As in
            // IdentifyCompoundPeak, the default value, or the fixed default mode kind on GCMS, is
            // replaced by DefaultRefIonMode.
            var refIonTblArMode = massIdentTableList[0].ArMode;
            if (refIonTblArMode == MassIdentTable.ArModeDefaultValue ||
                ((int)QuantitationParam.DefaultRefIonModeKind.Calvetix == quantParam.DefaultRefIonMode && massType == MassType.GCMS))
            {
                refIonTblArMode = quantParam.DefaultRefIonMode;
            }

            for (short refItemIndex = 0; refItemIndex < refIonCount; refItemIndex++)
            {
                var refIonResult = new RefIonResultTable();
                refIonResult.Clear();

                refIonResult.SetRi = (int)massIdentTableList[refItemIndex].RInt;     //2017.08.04
                nSetRi = (int)massIdentTableList[refItemIndex].RInt;
                int value = (int)RefionFlagState.None;
                // Mode 1 is an absolute tolerance around RInt, with all values stored times 1000.
                // RInt 50000 with AbsRi 10000 gives 40 to 60 and Band 10, and an AbsRi of 0 uses
                // DefaultIonRatio.
                if (1 == refIonTblArMode)
                {
                    nAbs = (int)massIdentTableList[refItemIndex].AbsRi;
                    if (0 == nAbs)
                    {
                        nAbs = quantParam.DefaultIonRatio * 1000;
                    }
                    lowVal = (nSetRi - nAbs) / 1000.0;
                    lowUpVal = (nSetRi + nAbs) / 1000.0;

                    value = nAbs / 1000;         //2017.12.15
                }
                else if (2 == refIonTblArMode)
                {
                    // Mode 2 is a percentage of RInt: RInt 50000 with RelRi 20000 (20 percent)
                    // gives 40 to 60 and Band 20. A RelRi of 0 uses DefaultRelIonRatio.
                    nRel = (int)massIdentTableList[refItemIndex].RelRi;
                    if (0 == nRel)
                    {
                        nRel = quantParam.DefaultRelIonRatio * 1000;
                    }
                    lowVal = (nSetRi - ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;
                    lowUpVal = (nSetRi + ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;

                    value = nRel / 1000;         //2017.12.15
                }
                else if ((int)QuantitationParam.RelativeArMode.Adaptive == refIonTblArMode)
                {
                    // Adaptive keeps the absolute range only when its upper bound exceeds the
                    // relative one; otherwise, ties included, it takes the relative range. RInt
                    // 50000 with AbsRi 10000 (upper 60) and RelRi 30000 (upper 65) chooses 35 to
                    // 65.
                    double tmpLow = 0.0;
                    double tmpUp = 0.0;
                    nAbs = (int)massIdentTableList[refItemIndex].AbsRi;
                    if (0 == nAbs)
                    {
                        nAbs = quantParam.DefaultIonRatio * 1000;
                    }

                    tmpLow = (nSetRi - nAbs) / 1000.0;
                    tmpUp = (nSetRi + nAbs) / 1000.0;

                    double relLow = 0.0;
                    double relMid = 0.0;

                    nRel = (int)massIdentTableList[refItemIndex].RelRi;
                    if (0 == nRel)
                    {
                        nRel = quantParam.DefaultRelIonRatio * 1000;
                    }

                    relLow = (nSetRi - ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;
                    relMid = (nSetRi + ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;

                    if (relMid < tmpUp)
                    {
                        lowVal = tmpLow;
                        lowUpVal = tmpUp;
                        value = nAbs / 1000;         //2017.12.15
                    }
                    else {
                        lowVal = relLow;
                        lowUpVal = relMid;
                        value = nRel / 1000;         //2017.12.15
                    }
                }
                else if ((int)QuantitationParam.DefaultRefIonModeKind.Calvetix == refIonTblArMode)
                {
                    lowVal = lowUpVal = 0.0;
                }

                bool error100UpOver = false;
                // With the upper limit enabled, a lower bound at or above
                // Constant.MaxRefIntensityRatio marks the ion as failing whatever its ratio, and a
                // higher upper bound is capped.
                if ((int)QuantitationParam.UseRefionsUpperKind.Enabled == quantParam.UseRefIonUpper)
                {
                    if (Constant.MaxRefIntensityRatio <= lowVal)
                    {
                        error100UpOver = true;
                    }
                    else if (Constant.MaxRefIntensityRatio < lowUpVal)
                    {
                        lowUpVal = Constant.MaxRefIntensityRatio;
                    }
                }

                Tool.AdjustMzRangeAtPPM(
                            massIdentTableList[refItemIndex].StartMass,
                            massIdentTableList[refItemIndex].EndMass,
                            massIdentTableList[refItemIndex].PpmType,
                            massIdentTableList[refItemIndex].Ppm,
                            out refStartMassCalc,
                            out refEndMassCalc);
                refIonResult.StartMass = refStartMassCalc;
                refIonResult.EndMass = refEndMassCalc;
                refIonResult.Band = value;
                // Ranges are stored times 1000, rounded and never negative: 40.0 becomes 40000,
                // and -5.0 becomes 0.
                refIonResult.RangeFrom = Math.Max((int)(lowVal * 1000.0 + 0.5), 0);
                refIonResult.RangeTo = Math.Max((int)(lowUpVal * 1000.0 + 0.5), 0);
                refMassLower = refStartMassCalc;
                refMassUpper = refEndMassCalc;
                // The ion's bounds go through MASS_GOSYAROKUNYU, the upper one as an absolute
                // value, before averaging.
                refMassLower = MassDataProcObject.MASS_GOSYAROKUNYU(refMassLower);
                refMassUpper = MassDataProcObject.MASS_GOSYAROKUNYU(Math.Abs(refMassUpper));

                double intensity = 0.0;

                if (dmyFlag)
                {
                    intensity = intensityListForIdenfitie[refItemIndex];
                }
                else
                {
                    var sp = targetPeakSpectrumData;
                    // An ion whose own event differs from the compound's is measured on a spectrum
                    // fetched for a clone with that event. A failure or S_FALSE ends the method
                    // with only the rows built so far.
                    if (0 != massIdentTableList[refItemIndex].EventNo &&
                        massIdentTableList[refItemIndex].EventNo != compTbl.EventNo)
                    {
                        var refPeak = peakData.Clone();
                        refPeak.EventNo = massIdentTableList[refItemIndex].EventNo;
                        ret = MassDataProcObject.GetPeakDataSpec(out sp, out var tmpSpecList, massRawData, spcProcParam, refPeak, bProfile, massType, massParametersObject, 0);
                        if (ret.Failed())
                        {
                            return ret;
                        }

                        if (IoModuleResult.S_FALSE == ret || null == sp)
                        {
                            return IoModuleResult.S_FALSE;
                        }

                        if (4294967282u > (uint)refMassLower)
                        {
                            ret = MassDataProcObject.GosyaRokunyu(sp);
                        }
                    }

                    intensity = MassDataProcObject.GetAverageIntensity(
                                                            sp,
                                                            refMassLower,
                                                            refMassUpper);
                }

                if (0 != targetIntensity)
                {
                    // The ratio is ion over target intensity times Constant.Percent, stored times
                    // 1000 and capped at int.MaxValue. A zero target intensity leaves ActRi as
                    // cleared and the ratio at 0.
                    isRatio = intensity / targetIntensity * (float)Constant.Percent;
                    if (isRatio > int.MaxValue / 1000.0)
                    {
                        refIonResult.ActRi = int.MaxValue;
                    }
                    else
                    {
                        refIonResult.ActRi = (int)(isRatio * 1000.0 + 0.5);
                    }
                }
                else
                {
                    isRatio = 0.0;
                }

                refIonResult.Intensity = intensity;

                // The Calvetix mode passes regardless of ratio, unless the lower bound already
                // exceeds the maximum ratio.
                if ((lowVal <= isRatio && isRatio <= lowUpVal) || (int)QuantitationParam.DefaultRefIonModeKind.Calvetix == refIonTblArMode)
                {
                    if (false == error100UpOver)
                    {
                        refIonResult.Success = true;
                    }
                }

                // found mass.
                if (false == IoModuleObject.DisableMassErrorCalculation && null != spcProcParam)
                {
                    // The ion at index i uses refIonNo i + 1, which CalculateFoundMassHigh reads
                    // as refIonTableList[i].
                    refIonResult.FoundMassHigh =
                        CalculateFoundMassHigh(
                                massRawData,
                                massParametersObject,
                                spcProcParam,
                                massType,
                                compId,
                                massCompoundResults,
                                hakeiParam,
                                compTbl,
                                massIdentTableList,
                                peaks,
                                (short)(refItemIndex + 1)
                                );
                }

                refIonResultTableList.Add(refIonResult);
            }

            return IoModuleResult.S_OK;
        }

        private static IoModuleResult GetReferenceIonRatiobyPeak(
            out List<RefIonResultTable> refIonResultTableList,
            IMassRawData massRawData,
            IMassParametersObject massParametersObject,
            short compId,
            MassPeakTable targetPeakData,
            MassCompoundTable compTbl,
            MassCompoundResults compResult,
            List<MassIdentTable> massIdentTableList,
            QuantitationParam quantParam,
            MassType massType,
            MsPeakTableSet peaks,
            MassSpcProcessParam spcProcParam,
            HakeiParam hakeiParam)
        {
            // Builds the same rows as GetReferenceIonRatiobySpectrum, but measures each ion on the
            // reference peak recorded during identification, whose table number is in
            // compResult.IndTblNo.
            refIonResultTableList = new List<RefIonResultTable>();

            int nSetRi = 0;
            int nAbs = 0;
            int nRel = 0;
            double lowVal = 0.0;
            double lowUpVal = 0.0;
            double isRatio = 0.0;
            double targetIntensity = 0.0;
            IoModuleResult ret = IoModuleResult.S_OK;

            // The target intensity is the area for CalcBy 1 and the height otherwise. It stays 0
            // without an identified peak, which leaves every row without a measured ratio.
            if (null != targetPeakData && 0 < compResult.PeakTblNo)
            {
                if (1 == compTbl.CalcBy)
                {
                    targetIntensity = targetPeakData.Area;
                }
                else
                {
                    targetIntensity = targetPeakData.Height;
                }
            }


            int refIonCount = massIdentTableList.Count;
            if (1 > refIonCount || refIonCount > (short)RefionFlagState.Five)
            {
                return IoModuleResult.S_OK;
            }

            var refIonTblArMode = massIdentTableList[0].ArMode;
            if (refIonTblArMode == MassIdentTable.ArModeDefaultValue ||
                ((int)QuantitationParam.DefaultRefIonModeKind.Calvetix == quantParam.DefaultRefIonMode && massType == MassType.GCMS))
            {
                refIonTblArMode = quantParam.DefaultRefIonMode;
            }

            bool outOfRangePeakIndices = false;
            bool error100UpOver__;
            for (short refItemIndex = 0; refItemIndex < refIonCount && refItemIndex < massIdentTableList.Count; refItemIndex++)
            {
                var refIonResult = new RefIonResultTable();
                refIonResult.Clear();
                refIonResult.SetRi = (int)massIdentTableList[refItemIndex].RInt;

                // The lookup status is kept in ret, so the last ion's status becomes the method's
                // result unless an index was out of range.
                ret = peaks.GetPeakDataRef(compId, (short)(refItemIndex+(int)RefionFlagState.One), out var refPeakDataList);

                int refStartMassCalc = 0;
                int refEndMassCalc = 0;
                Tool.AdjustMzRangeAtPPM(
                            massIdentTableList[refItemIndex].StartMass, 
                            massIdentTableList[refItemIndex].EndMass, 
                            massIdentTableList[refItemIndex].PpmType, 
                            massIdentTableList[refItemIndex].Ppm, 
                            out refStartMassCalc, 
                            out refEndMassCalc);

                refIonResult.StartMass = refStartMassCalc;
                refIonResult.EndMass = refEndMassCalc;
                refIonResult.SetRi = (int)massIdentTableList[refItemIndex].RInt;     //2017.08.04
                nSetRi = (int)massIdentTableList[refItemIndex].RInt;
                int value = (int)RefionFlagState.None;
                // The range for each mode is computed as in GetReferenceIonRatiobySpectrum.
                if (1 == refIonTblArMode)
                {
                    nAbs = (int)massIdentTableList[refItemIndex].AbsRi;
                    if (0 == nAbs)
                    {
                        nAbs = quantParam.DefaultIonRatio * 1000;
                    }
                    lowVal = (nSetRi - nAbs) / 1000.0;
                    lowUpVal = (nSetRi + nAbs) / 1000.0;

                    value = nAbs / 1000;    //2017.12.15
                }
                else if (2 == refIonTblArMode)
                {
                    nRel = (int)massIdentTableList[refItemIndex].RelRi;
                    if (0 == nRel)
                    {
                        nRel = quantParam.DefaultRelIonRatio * 1000;
                    }

                    lowVal = (nSetRi - ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;
                    lowUpVal = (nSetRi + ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;

                    value = nRel / 1000;         //2017.12.15
                }
                else if ((int)QuantitationParam.RelativeArMode.Adaptive == refIonTblArMode)
                {
                    double tmpLow = 0.0;
                    double tmpUp = 0.0;
                    nAbs = (int)massIdentTableList[refItemIndex].AbsRi;
                    if (0 == nAbs)
                    {
                        nAbs = quantParam.DefaultIonRatio * 1000;
                    }

                    tmpLow = (nSetRi - nAbs) / 1000.0;
                    tmpUp = (nSetRi + nAbs) / 1000.0;

                    double relLow = 0.0;
                    double relMid = 0.0;

                    nRel = (int)massIdentTableList[refItemIndex].RelRi;
                    if (0 == nRel)
                    {
                        nRel = quantParam.DefaultRelIonRatio * 1000;
                    }

                    relLow = (nSetRi - ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;
                    relMid = (nSetRi + ((nSetRi * (nRel / 1000.0)) / 100.0)) / 1000.0;
                    if (relMid < tmpUp)
                    {
                        lowVal = tmpLow;
                        lowUpVal = tmpUp;
                        value = nAbs / 1000;         //2017.12.15
                    }
                    else {
                        lowVal = relLow;
                        lowUpVal = relMid;
                        value = nRel / 1000;         //2017.12.15
                    }
                }
                else if ((int)QuantitationParam.DefaultRefIonModeKind.Calvetix == refIonTblArMode)
                {
                    lowVal = lowUpVal = 0.0;
                }

                error100UpOver__ = false;
                if ((int)QuantitationParam.UseRefionsUpperKind.Enabled == quantParam.UseRefIonUpper)
                {
                    if (Constant.MaxRefIntensityRatio <= lowVal)
                    {
                        error100UpOver__ = true;
                    }
                    else if (Constant.MaxRefIntensityRatio < lowUpVal)
                    {
                        lowUpVal = Constant.MaxRefIntensityRatio;
                    }
                }

                refIonResult.Band = value;
                refIonResult.RangeFrom = Math.Max((int)(lowVal * 1000.0 + 0.5), 0);
                refIonResult.RangeTo = Math.Max((int)(lowUpVal * 1000.0 + 0.5), 0);
                // A ratio is measured only when the ion's table has peaks, a reference peak was
                // recorded during identification and the target intensity is positive.
                if (refPeakDataList != null &&
                    refPeakDataList.Count > 0 &&
                    compResult.IndTblNo[refItemIndex] > 0 &&
                    targetIntensity > 0.0)
                {
                    // IndTblNo holds a number counted across the whole set, and subtracting the
                    // ion table's offset gives the index in its list: 57 minus offset 55 gives
                    // element 2. An index outside the list falls back to element 0 and is reported
                    // through S_OUTOFRANGEPEAKINDICES.
                    int foundCompRefTblIndex = MassDataProcObject.GetOffsetById(peaks.PeakOffsetDic, compId, (short)(refItemIndex + (short)RefionFlagState.One));
                    int foundCompRefTblElem = compResult.IndTblNo[refItemIndex] - foundCompRefTblIndex;
                    if (0 > foundCompRefTblElem || refPeakDataList.Count <= foundCompRefTblElem)
                    {
                        foundCompRefTblElem = 0;
                        outOfRangePeakIndices = true;
                    }

                    if (1 == compTbl.CalcBy)
                    {
                        refIonResult.Intensity = refPeakDataList[foundCompRefTblElem].Area;
                        isRatio = (refPeakDataList[foundCompRefTblElem].Area / targetIntensity) * (float)Constant.Percent;
                    }
                    else
                    {
                        refIonResult.Intensity = refPeakDataList[foundCompRefTblElem].Height;
                        isRatio = ((int)refPeakDataList[foundCompRefTblElem].Height / targetIntensity) * (float)Constant.Percent;
                    }

                    if (isRatio > int.MaxValue / 1000.0)
                    {
                        refIonResult.ActRi = int.MaxValue;
                    }
                    else
                    {
                        refIonResult.ActRi = (int)(isRatio * 1000.0 + 0.5);
                    }

                    // The pass rules match those in GetReferenceIonRatiobySpectrum.
                    if ((lowVal <= isRatio && isRatio <= lowUpVal) || (int)QuantitationParam.DefaultRefIonModeKind.Calvetix == refIonTblArMode)
                    {
                        if (false == error100UpOver__)
                        {
                            refIonResult.Success = true;
                        }
                    }

                    if (IoModuleObject.DisableMassErrorCalculation == false && null != spcProcParam)
                    {
                        refIonResult.FoundMassHigh =
                            CalculateFoundMassHigh(
                                    massRawData,
                                    massParametersObject,
                                    spcProcParam,
                                    massType,
                                    compId,
                                    compResult,
                                    hakeiParam,
                                    compTbl,
                                    massIdentTableList,
                                    peaks,
                                    (short)(refItemIndex + 1)
                                    );
                    }
                }
                refIonResultTableList.Add(refIonResult);
            }

            // The out-of-range status is reported only when the last lookup succeeded; the rows
            // are returned either way.
            if (ret.Succeeded() && outOfRangePeakIndices)
            {
                return IoModuleResult.S_OUTOFRANGEPEAKINDICES;
            }
            return ret;
        }
    }
}
