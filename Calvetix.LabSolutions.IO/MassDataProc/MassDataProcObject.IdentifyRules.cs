using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // The identification steps that MassDataProcObject_Identify.cs / .PeakPickIDs.cs call, in the object's form:
    // the rules are those of the stateless Processing/IdentificationMs.cs
    // (JudgeTargetPeak, GetTargetPeakTableNo, JudgeIndicativePeakByPeak, RemoveUnidentifiedPeaks), read
    // over this object's peak tables, compound results and its RT conversion table (cnvTbl[0] pairs of
    // compound-table RT / found RT at 2k-1, 2k).
    public partial class MassDataProcObject
    {
        private const int IdentModeRelative = 2;          // DefaultArMode: 1 absolute, 2 relative RT
        private const short RefIonCountMax = 5;
        private const double MaxRefIntensityRatio = 100.0;
        private const short WbFlagWindow = 1, WbFlagBand = 2; // MassCompoundTable.WbFlag
        private const short Ref1FailBit = (short)Tool.IdErrorBitValue.eRef1Fail; // IdError bit of the 1st reference ion (<< ion index)

        /// <summary>The peak RT mapped through the reference pairs of cnvTbl (linear between pairs).</summary>
        private static int GetRelativeRt(uint[] cnvTbl, int peakRt)
        {
            var table = new List<(int comp, int found)>();
            for (int k = 1; cnvTbl != null && k <= cnvTbl[0] && 2 * k < cnvTbl.Length; k++)
                table.Add(((int)cnvTbl[2 * k - 1], (int)cnvTbl[2 * k]));
            if (table.Count == 0) return peakRt;
            table.Sort((a, b) => a.found.CompareTo(b.found));
            double rt = peakRt;
            int i = 0;
            for (; i < table.Count; i++) if (rt <= table[i].found) break;
            i = Math.Min(i, table.Count - 1);
            if (i == 0) return (int)((double)table[0].comp / table[0].found * rt);
            double x1 = table[i - 1].comp, x2 = table[i - 1].found, x3 = table[i].comp, x4 = table[i].found;
            return (int)((x3 - x1) / (x4 - x2) * (rt - x2) + x1);
        }

        private bool IsPriorityByIntensity(MassCompoundTable compTbl, QuantitationParam quantParam)
        {
            bool isGcms = _fileObj != null && _fileObj.GetMassType() == MassType.GCMS;
            return (PeakTypes.Ref == compTbl.Type && (quantParam.IdentifyPriority & 1) != 0)
                || (PeakTypes.Is == compTbl.Type && (quantParam.IdentifyPriority & 2) != 0)
                || (PeakTypes.Target == compTbl.Type && (quantParam.IdentifyPriority & 4) != 0)
                || (PeakTypes.IsRef == compTbl.Type && (quantParam.IdentifyPriority & 8) != 0)
                || (!isGcms && PeakTypes.SurrogateSmc == compTbl.Type && (quantParam.IdentifyPriority & 64) != 0);
        }

        private int GetIdentWindow(MassCompoundTable compTbl, QuantitationParam quantParam)
        {
            bool isGcms = _fileObj != null && _fileObj.GetMassType() == MassType.GCMS;
            if (WbFlagBand == compTbl.WbFlag) return compTbl.Band;
            short window = compTbl.Type == PeakTypes.Is || compTbl.IsTypeTargetKind(isGcms) ? quantParam.TargWindow : quantParam.RefWindow;
            return (int)((double)compTbl.Rt * window / 100.0 / 100.0 + 1200.0);
        }

        /// <summary>
        /// A candidate's distance from the expected peak: -1 when it has no area and height, another m/z
        /// range, or lies outside the open window compRt ± width; else |max − area/height| for the types
        /// identified by intensity, |compRt − peakRt| otherwise.
        /// </summary>
        private double JudjeTargetPeak(short compId, int identMode, uint[] cnvTbl, MassPeakTable peakData,
            QuantitationParam quantParam, MassCompoundTable compTbl, double maxAreaHeight)
        {
            int peakRt = identMode == IdentModeRelative ? GetRelativeRt(cnvTbl, peakData.Rt) : peakData.Rt;
            int compRt = compTbl.Rt;
            int width = GetIdentWindow(compTbl, quantParam);
            if (peakData.Area == 0 && peakData.Height == 0) return -1.0;

            Tool.AdjustMzRangeAtPPM(compTbl.StartMass, compTbl.EndMass, compTbl.PpmType, compTbl.Ppm, out int startMass, out int endMass);
            if (!Tool.StartMassValuesEqual(peakData.StartMass, startMass) || peakData.EndMass != endMass) return -1.0;
            if (compRt - width >= peakRt || peakRt >= compRt + width) return -1;

            if (IsPriorityByIntensity(compTbl, quantParam))
                return Math.Abs(maxAreaHeight - (1 == compTbl.CalcBy ? peakData.Area : peakData.Height));
            return Math.Abs(compRt - peakRt);
        }

        /// <summary>
        /// Chooses the peak of a compound from the list (closest, or biggest; a peak whose calculated SI is
        /// below the minimum gives way); -1 when none qualifies. identPeakCount is raised for every
        /// qualifying candidate (more than one flags REF_ION at the caller).
        /// </summary>
        private short GetTargetPeakTableNo(short compId, int identMode, uint[] cnvTbl, List<MassPeakTable> peakDataList,
            QuantitationParam quantParam, MassCompoundTable compTbl, double maxAreaHeight, ref short identPeakCount)
        {
            short ret = -1;
            MassType massType = _fileObj == null ? MassType.None : _fileObj.GetMassType();
            if (peakDataList == null || quantParam == null || compTbl == null || peakDataList.Count <= 0) return ret;
            if (compTbl.WbFlag != WbFlagWindow && compTbl.WbFlag != WbFlagBand) return ret;

            int compRt = compTbl.Rt;
            int identWindow = GetIdentWindow(compTbl, quantParam);
            Tool.AdjustMzRangeAtPPM(compTbl.StartMass, compTbl.EndMass, compTbl.PpmType, compTbl.Ppm, out int startMass, out int endMass);

            short peakSelect;
            // The compound table numbers the choice one above the quantitation parameter (see
            // MassDataProcObject.CompoundTableSetting.cs): 2 -> 1 (by distance), 3 -> 2 (by area/height), 0 -> the common one.
            switch (compTbl.PeakSelect)
            {
                case 2: peakSelect = 1; break;
                case 3: peakSelect = 2; break;
                case 0: peakSelect = quantParam.PeakSelect; break;
                default: return ret;
            }

            double min = 600000000.0, max = 0.0;
            short calculatedSiResult = -1;
            for (int peakIndex = 0; peakIndex < peakDataList.Count; peakIndex++)
            {
                MassPeakTable peak = peakDataList[peakIndex];
                if (peak == null || (peak.Area == 0 && peak.Height == 0)) continue;
                if (!Tool.StartMassValuesEqual(peak.StartMass, startMass) || peak.EndMass != endMass) continue;
                int pt = identMode == IdentModeRelative ? GetRelativeRt(cnvTbl, peak.Rt) : peak.Rt;
                if (!(compRt - identWindow < pt && pt < compRt + identWindow)) continue;

                bool isSiValid = false;
                short si = peak.CalculatedSi;
                if (1 == quantParam.UseSindex && Tool.NotCalculatedSi != si)
                {
                    isSiValid = true;
                    if (0 <= ret && !IsGreaterThanMinSI(si, compTbl.MinSi, massType)) continue;
                }

                if (peakSelect == 1)
                {
                    double diff = IsPriorityByIntensity(compTbl, quantParam)
                        ? (1 == compTbl.CalcBy ? maxAreaHeight - peak.Area : maxAreaHeight - peak.Height)
                        : compRt - pt;
                    diff = Math.Abs(diff);
                    if (diff < min || (isSiValid && !IsGreaterThanMinSI(calculatedSiResult, compTbl.MinSi, massType)))
                    {
                        calculatedSiResult = si; min = diff; ret = (short)peakIndex;
                    }
                }
                else if (peakSelect == 2)
                {
                    double height = 1 == compTbl.CalcBy ? peak.Area : peak.Height;
                    if (max < height || (isSiValid && !IsGreaterThanMinSI(calculatedSiResult, compTbl.MinSi, massType)))
                    {
                        calculatedSiResult = si; max = height; ret = (short)peakIndex;
                    }
                }

                if (!isSiValid || IsGreaterThanMinSI(si, compTbl.MinSi, massType))
                    identPeakCount++;
            }
            return ret;
        }

        /// <summary>The ratio range of a reference ion, the ion's own mode or the default one (Unspecified).</summary>
        private static void GetRefIonRange(MassIdentTable refIon, QuantitationParam quantParam, out double low, out double up, out bool unknown)
        {
            short arMode = refIon.ArMode == (short)QtAbsoluteResponseModeSet.Unspecified ? quantParam.DefaultRefIonMode : refIon.ArMode;
            low = 0.0; up = 0.0;
            CalcReferenceIonRatioRange(arMode, refIon, quantParam, ref low, ref up);
            unknown = low < 0 && up < 0;
            if (!unknown && quantParam.UseRefIonUpper == 1)
            {
                if (MaxRefIntensityRatio < up) up = MaxRefIntensityRatio;
            }
        }

        /// <summary>
        /// Reference-ion check by peaks: for each reference ion the first peak inside the target peak's
        /// span (RT ± peak width for the standard algorithm, T1..T2 for iPreCFinder and AI) with the ion's
        /// m/z range and an intensity ratio (ion / target, %) in range. Returns the number of ions matched.
        /// </summary>
        internal short JudjeIndicativePeakbyPeak(MassCompoundResults compResult, short compId, int targetPeakIndex, HakeiParam hakeiParam,
            List<MassIdentTable> refIonList, List<MassPeakTable> schPeakList, QuantitationParam quantParam, MassCompoundTable compTbl,
            Dictionary<string, PeakOffset> peakCountArray)
        {
            short refIonCount = (short)refIonList.Count;
            if (refIonCount < 1 || refIonCount > RefIonCountMax) return 0;
            MassPeakTable targetPeak = schPeakList[targetPeakIndex];

            int pT1 = 0, pT2 = 0;
            if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.Pac)
            {
                int width = (int)(hakeiParam.PeakWidth * 1000.0f);
                pT1 = targetPeak.Rt - width;
                pT2 = targetPeak.Rt + width;
            }
            else if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm || PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
            {
                pT1 = targetPeak.T1;
                pT2 = targetPeak.T2;
            }

            short successCount = 0;
            for (short refIonIndex = 0; refIonIndex < refIonCount; refIonIndex++)
            {
                MassIdentTable refIon = refIonList[refIonIndex];
                if (Tool.Failed(SchPeakDataForCompIDRef(out List<MassPeakTable> refPeaks, compId, (short)(refIonIndex + 1))) || refPeaks == null)
                {
                    compResult.IdError |= (short)(Ref1FailBit << refIonIndex);
                    continue;
                }
                GetRefIonRange(refIon, quantParam, out double low, out double up, out bool unknown);
                if (!unknown && quantParam.UseRefIonUpper == 1 && MaxRefIntensityRatio <= low) continue;

                int offset = GetOffsetById(peakCountArray, compId, (short)(refIonIndex + 1));
                Tool.AdjustMzRangeAtPPM(refIon.StartMass, refIon.EndMass, refIon.PpmType, refIon.Ppm, out int startMass, out int endMass);
                ushort found = 0, nearest = 0;
                double ratio = 0.0, min = double.MaxValue;
                long diffFoundRt = long.MaxValue;
                for (int i = 0; i < refPeaks.Count; i++)
                {
                    MassPeakTable p = refPeaks[i];
                    if (p.Rt < pT1 || pT2 < p.Rt || (p.Area == 0.0 && p.Height == 0.0)) continue;
                    if (!Tool.StartMassValuesEqual(p.StartMass, startMass) || p.EndMass != endMass) continue;
                    double target = compTbl.CalcBy == 1 ? targetPeak.Area : targetPeak.Height;
                    if (target == 0) continue;
                    ratio = (compTbl.CalcBy == 1 ? p.Area : p.Height) / target * 100.0;
                    if (unknown)
                    {
                        int diffRt = Math.Abs(p.Rt - targetPeak.Rt);
                        if (diffRt < diffFoundRt) { diffFoundRt = diffRt; nearest = (ushort)(offset + i); }
                        if (ratio > 0.0) continue;
                    }
                    else
                    {
                        double average = (low + up) / 2.0;
                        if (Math.Abs(ratio - average) < min) { min = Math.Abs(ratio - average); nearest = (ushort)(offset + i); }
                        if (low > ratio || ratio > up) continue;
                    }
                    found = (ushort)(offset + i);
                    break;
                }

                if (found > 0)
                {
                    compResult.IndTblNo[refIonIndex] = found;
                    compResult.IndTblNoRatio[refIonIndex] = (int)(ratio * 1000.0 + 0.5);
                    successCount++;
                    continue;
                }
                compResult.IdError |= (short)(Ref1FailBit << refIonIndex);
                if (nearest > 0)
                {
                    compResult.IndTblNo[refIonIndex] = nearest;
                    compResult.IndTblNoRatio[refIonIndex] = (int)((min == double.MaxValue ? 0 : min) * 1000.0 + 0.5);
                }
            }
            return successCount;
        }

        /// <summary>The highest intensity of a spectrum inside [startMass, endMass] (centroid, else profile).</summary>
        private static double GetIntensityInRange(MassSpectrumObject spectrum, int startMass, int endMass)
        {
            if (spectrum == null) return 0.0;
            if (endMass < startMass) endMass = startMass;   // a range without an end (PPM_TYPE_NONE) is its start mass
            var points = spectrum.CentroidList != null && spectrum.CentroidList.Count > 0 ? spectrum.CentroidList : spectrum.ProfileList;
            return points == null ? 0.0 : points.Where(p => startMass <= p.Mass && p.Mass <= endMass).Select(p => (double)p.Intensity).DefaultIfEmpty(0.0).Max();
        }

        /// <summary>
        /// Reference-ion check by spectrum: spectrumList[0] is the target peak's spectrum, spectrumList[1 + i]
        /// the one read for reference ion i (its own event). Each ion's intensity over the target intensity
        /// (%) is checked against the ion's range. Returns the number of ions matched; the ratios (×1000) go
        /// into IndTblNoRatio and a failed ion sets its failure bit.
        /// </summary>
        internal static short JudgeIndicativePeakBySpectrum(List<MassSpectrumObject> spectrumList, int startMass, int endMass,
            MassCompoundResults compResult, QuantitationParam quantParam, List<MassIdentTable> refIonList, MassType massType)
        {
            if (spectrumList == null || spectrumList.Count == 0 || refIonList == null) return 0;
            short refIonCount = (short)Math.Min(refIonList.Count, RefIonCountMax);
            double target = GetIntensityInRange(spectrumList[0], startMass, endMass);
            short successCount = 0;
            for (short i = 0; i < refIonCount; i++)
            {
                MassIdentTable refIon = refIonList[i];
                GetRefIonRange(refIon, quantParam, out double low, out double up, out bool unknown);
                if (!unknown && quantParam.UseRefIonUpper == 1 && MaxRefIntensityRatio <= low) continue;
                Tool.AdjustMzRangeAtPPM(refIon.StartMass, refIon.EndMass, refIon.PpmType, refIon.Ppm, out int refStart, out int refEnd);
                MassSpectrumObject spectrum = i + 1 < spectrumList.Count ? spectrumList[i + 1] : spectrumList[0];
                double ratio = target == 0.0 ? 0.0 : GetIntensityInRange(spectrum, refStart, refEnd) / target * 100.0;
                compResult.IndTblNoRatio[i] = (int)(ratio * 1000.0 + 0.5);
                bool ok = target != 0.0 && (unknown ? ratio <= 0.0 : (low <= ratio && ratio <= up));
                if (ok) successCount++;
                else compResult.IdError |= (short)(Ref1FailBit << i);
            }
            return successCount;
        }

        private short JudgeIndicativePeakbySpectrum(List<MassSpectrumObject> spectrumList, int startMass, int endMass,
            MassCompoundResults compResult, short compId, QuantitationParam quantParam, List<MassIdentTable> refIonList, MassRawDataObject massRawData)
            => JudgeIndicativePeakBySpectrum(spectrumList, startMass, endMass, compResult, quantParam, refIonList,
                _fileObj == null ? MassType.None : _fileObj.GetMassType());

        /// <summary>
        /// Removes from each compound's peak list every peak but the identified one (and the leading /
        /// tailing pieces split from it); a compound with no identified peak loses all. The peak-table
        /// numbers of the results are shifted by the removed counts.
        /// </summary>
        private IoModuleResult RemoveUnidentifiedPeaks()
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            short compIdMax = _compoundResultObj.GetCompIdMax();
            for (short compId = 1; compId <= compIdMax && Tool.Succeeded(ret); compId++)
            {
                if (Tool.Failed(GetPeakDataFromCompTblRef(out List<MassPeakTable> peakTable, compId, 0)) || peakTable == null || peakTable.Count == 0)
                    continue;
                int count = peakTable.Count;
                int targetIndex = peakTable.FindIndex(p => p.IdNo == compId);
                if (targetIndex < 0)
                {
                    peakTable.Clear();
                    AdjustCompoundResultPeakTableIndex((short)(compId + 1), -count, 0);
                    continue;
                }

                int start = -1, end = -1;
                if ((peakTable[targetIndex].PeakFlag & MassPeakTable.PEAK_FLAG_LEADINGMAIN) != 0)
                {
                    start = targetIndex - 1;
                    while (start >= 0 && (peakTable[start].PeakFlag & MassPeakTable.PEAK_FLAG_LEADING) != 0) start--;
                    start++;
                    if (start == targetIndex) start = -1;
                }
                if ((peakTable[targetIndex].PeakFlag & MassPeakTable.PEAK_FLAG_TAILINGMAIN) != 0)
                {
                    end = targetIndex + 1;
                    while (end < count && (peakTable[end].PeakFlag & MassPeakTable.PEAK_FLAG_TAILING) != 0) end++;
                    end--;
                    if (end == targetIndex) end = -1;
                }

                int removed = 0, removedBefore = 0;
                for (int i = count - 1; i >= 0; i--)
                {
                    if (i == targetIndex) continue;
                    if (start >= 0 && start <= i && i < targetIndex) continue;
                    if (end >= 0 && targetIndex < i && i <= end) continue;
                    peakTable.RemoveAt(i);
                    removed++;
                    if (i < targetIndex) removedBefore++;
                }
                if (removed > 0)
                {
                    MassCompoundResults compResult = _compoundResultObj.GetQurListForCompRef(compId);
                    if (removedBefore > 0 && compResult != null && compResult.PeakTblNo != 0)
                        compResult.PeakTblNo -= (ushort)removedBefore;
                    AdjustCompoundResultPeakTableIndex((short)(compId + 1), -removed, 0);
                }
            }
            return ret;
        }

        /// <summary>
        /// Keeps a manual identification: when a peak of the compound carries the manual-identification
        /// flag, that peak becomes the compound's identified peak again.
        /// </summary>
        private IoModuleResult KeepManualIdentification(SampleInfoObject sampleInfo, MassRawDataObject massRawData, short compId, Dictionary<string, PeakOffset> peakCountArray)
        {
            if (Tool.Failed(GetPeakDataFromCompTblRef(out List<MassPeakTable> peaks, compId, 0)) || peaks == null)
                return IoModuleResult.S_OK;
            int index = peaks.FindIndex(p => (p.PeakFlag & MassPeakTable.PEAK_FLAG_MANUAL_IDENTIFY) != 0);
            MassCompoundResults compResult = _compoundResultObj.GetQurListForCompRef(compId);
            if (index < 0 || compResult == null)
                return IoModuleResult.S_OK;
            compResult.PeakTblNo = (ushort)(GetOffsetById(peakCountArray, compId, 0) + index);
            compResult.CalculatedSi = peaks[index].CalculatedSi;
            compResult.IdError |= (short)IdentifyError.IS_SUCCESSFUL;
            return IoModuleResult.S_OK;
        }
    }
}

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        // Not written (left as steps that change nothing): the RT correction of the other compounds and
        // the qualifier-table integration of "Discovery" read settings that no parameter class of this
        // library holds (QuantitationParam has no RT-correction or qualifier-integration fields), so
        // their rules cannot be worked out from the callers.
        private IoModuleResult CorrectAllRT(SampleInfoObject sampleInfo, QuantitationParam quantParam, List<MassCompoundTable> compTblList, short compId)
            => IoModuleResult.S_OK;

        private IoModuleResult IntegrateQualifTableForDiscovery(MassRawDataObject massRawData, short compId)
            => IoModuleResult.S_OK;
    }
}
