/*
 * Computes noise and signal-to-noise values for 2D (LC/GC) and PDA peak tables through one shared
 * routine. The shared routine picks the chromatogram and reference peak list from the noise data
 * source. It then decides, from the noise method, whether noise is computed once for all peaks or
 * once per peak. For each peak it writes the noise, the S/N ratio and two calculation flag bits.
 * CalcNoise failures are only logged as warnings and show up as a zero value with the flag bit
 * cleared.
 */
#region Using

using System.Linq;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;

#endregion

namespace Calvetix.LabSolutions.IO.Processing
{
    public static class NoiseCalculationLcGcPda
    {
        public static IoModuleResult CalculateNoiseForLcGc2DPeaks(LSSChromatogramObject currentChromatogram, HakeiParam hakeiParam, NoiseCalculationAdditionalInput noiseCalculationAdditionalInput, ref LSSPeakTable peakTable)
        {
            var table = peakTable.Table;
            // The peak objects in the list are updated in place, and the table is written back
            // after a successful result.
            var ret = NoiseCalc(currentChromatogram, hakeiParam, noiseCalculationAdditionalInput, ref table);
            if (Tool.Failed(ret))
            {
                ret.LogError("Failed to NoiseCalc.");
                return ret;
            }
            peakTable.Table = table;
            return ret;
        }

        public static IoModuleResult CalculateNoiseForPdaPeaks(LSSChromatogramObject currentChromatogram, HakeiParam hakeiParam, NoiseCalculationAdditionalInput noiseCalculationAdditionalInput, ref PDAPeakTable peakTable)
        {
            // PDA entries are unwrapped to their peak_data so that the shared routine can work on
            // plain peak data.
            var table = peakTable.Table.Select(x => x.peak_data).ToList();
            var ret = NoiseCalc(currentChromatogram, hakeiParam, noiseCalculationAdditionalInput, ref table);
            if (Tool.Failed(ret))
            {
                ret.LogError("Failed to NoiseCalc.");
                return ret;
            }
            // Each entry is rebuilt holding only peak_data, wrapping the updated peak objects.
            peakTable.Table = table.Select(x => new PDAPeakTableData { peak_data = x }).ToList();
            return ret;
        }

        private static IoModuleResult NoiseCalc(LSSChromatogramObject currentChromatogram, HakeiParam hakeiParam, NoiseCalculationAdditionalInput noiseCalculationAdditionalInput, ref System.Collections.Generic.List<LSSPeakData> peakTable)
        {
            var backgroundChromato = noiseCalculationAdditionalInput.ChromatogramForNoiseCalc;
            var backgroundPeakTable = noiseCalculationAdditionalInput.PeaksForNoiseCalc;

            // For the current source, the peaks being processed also serve as the reference list.
            // The background source uses no list, and the order source uses the peaks read with
            // the background chromatogram.
            System.Collections.Generic.IReadOnlyList<LSSPeakData> peakTableByOrder = peakTable;
            LSSChromatogramObject chromatogram = null;
            var isBackgroundOrOrder = hakeiParam.NoiseDataFileKind == HakeiNoiseData.Background || hakeiParam.NoiseDataFileKind == HakeiNoiseData.Order;
            switch (hakeiParam.NoiseDataFileKind)
            {
                case HakeiNoiseData.Current:
                    chromatogram = currentChromatogram;
                    break;
                case HakeiNoiseData.Background:
                    chromatogram = backgroundChromato;
                    peakTableByOrder = null;
                    break;
                case HakeiNoiseData.Order:
                    chromatogram = backgroundChromato;
                    peakTableByOrder = backgroundPeakTable;
                    break;
            }

            var mustCallNoiseCalcOnce = true;
            var isUsingExtrapolatedBl = false;          //for eEP, eJP, eUSP

            // The EP, USP and JP methods, and ASTM when TimeRange is 2, compute noise separately
            // for each peak. RMS and any other method compute it once. Only EP, USP and JP can use
            // the height from an extrapolated baseline.
            switch (hakeiParam.CalcMethod)
            {
                case ENoiseMethod.eEP:
                case ENoiseMethod.eUSP:
                case ENoiseMethod.eJP:
                    mustCallNoiseCalcOnce = false;
                    isUsingExtrapolatedBl = hakeiParam.UseHeightFromExtrapolatedBL != 0;
                    break;
                case ENoiseMethod.eASTM:
                    if (hakeiParam.TimeRange == 2)
                    {
                        mustCallNoiseCalcOnce = false;
                    }
                    break;
                case ENoiseMethod.eRMS:
                    break;
            }

            double noise = 0.0, tmpheight = 0.0, tmpsnratio = 0.0;
            var ret = IoModuleResult.S_OK;
            if (mustCallNoiseCalcOnce)
            {
                // A single call with no peak gives one noise value, height and S/N that every peak
                // below shares.
                ret = NoiseDriftCalcTool.CalcNoise(chromatogram, hakeiParam, peakTableByOrder, null, out noise, out tmpheight, out tmpsnratio);
                ret.IfFailedLogWarning("Failed to CalcNoise.");
            }

            foreach (var peak in peakTable)
            {
                if (!mustCallNoiseCalcOnce)
                {
                    ret = NoiseDriftCalcTool.CalcNoise(chromatogram, hakeiParam, peakTableByOrder, peak, out noise, out tmpheight, out tmpsnratio);
                    ret.IfFailedLogWarning("Failed to CalcNoise.");
                }

                if (Tool.Succeeded(ret))
                {
                    peak.noise = noise;
                    // Bit 8 marks a valid noise value. On failure, 8 ^ 0xFFFF gives the mask
                    // 0xFFF7, which clears that bit; for example 0x000C becomes 0x0004.
                    peak.conc_calc_flag |= 8;
                }
                else
                {
                    peak.noise = 0.0;
                    peak.conc_calc_flag &= (8 ^ 0xFFFF);
                }

                // The S/N value and bit 4 are reset before being recomputed. For example, 0x000C
                // becomes 0x0008 under the mask 0xFFFB.
                peak.sn_ratio = 0.0;
                peak.conc_calc_flag &= (4 ^ 0xFFFF);

                // S/N is only derived when the noise is positive, which also keeps the divisions
                // below from dividing by zero.
                if (peak.noise > 0.0)
                {
                    if (isBackgroundOrOrder && isUsingExtrapolatedBl)
                    {
                        // With a background or order source and an extrapolated baseline, the
                        // height comes from the current chromatogram and the processed peaks, but
                        // the noise comes from the background. For example, a height of 500 with a
                        // noise of 2.5 gives an S/N of 200.
                        ret = NoiseDriftCalcTool.CalcNoise(currentChromatogram, hakeiParam, peakTable, peak, out _, out tmpheight, out _);
                        ret.IfFailedLogWarning("Failed to CalcNoise.");
                        if (Tool.Succeeded(ret))
                        {
                            peak.sn_ratio = tmpheight / peak.noise;
                            peak.conc_calc_flag |= 4;
                        }
                    }
                    else if (tmpsnratio != 0.0)
                    {
                        peak.sn_ratio = tmpsnratio;
                        peak.conc_calc_flag |= 4;
                    }
                    else if (Tool.Succeeded(ret))
                    {
                        peak.sn_ratio = peak.height / peak.noise;
                        peak.conc_calc_flag |= 4;
                    }
                }
            }

            // Returns S_OK regardless of CalcNoise failures, since those are recorded per peak
            // through the flags.
            return IoModuleResult.S_OK;
        }
    }
}
