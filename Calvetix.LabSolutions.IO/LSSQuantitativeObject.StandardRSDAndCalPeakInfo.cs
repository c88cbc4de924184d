/*
 * Computes relative standard deviations across standard-sample compound results and copies per-row
 * calibration figures into a method's calibration peaks. The instance CalculateRSDStandard walks
 * each detector of the method. For each one it keys the calibration peaks by compound id and
 * level, pairs them with that detector's standard compound rows, and passes both to the static
 * overload, which writes RSDConc and RSDArea onto the rows. SetCalPeakInfo reads one data object's
 * compound result table and its noise and drift values. It stores a clone of each row's figures in
 * the matching calibration peak slot for a level and time number, then calls RestCalPeak on the
 * method detector.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.Method;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// Inner class of the object that handles access to all Intensity/Chromatogram/Integration results (and all other numeric data).
        /// </summary>
        public partial class LSSQuantitativeObject
        {
            /// <summary>
            /// Always returns S_OK, because the result of the static overload is not inspected for
            /// any detector.
            /// </summary>
            internal IoModuleResult CalculateRSDStandard()
            {
                MethodObject methodObj = _parent.IO.GetMethod();

                var compoundResults = ToCompoundResultsLookup(_parent.DataCollection.Where(d => d.SampleType == SampleTypeKind.Standard));

                foreach (var detector in methodObj.LSSDataProc.Detectors)
                {
                    // Calibration peaks with id_no of 0 or less are left out, so rows for such
                    // compounds count as not enabled. ToDictionary throws if two peaks share the
                    // same (id_no, level_no) pair.
                    CalculateRSDStandard(detector.CalibPeaks.Where(x => x.id_no > 0).ToDictionary(x => (x.id_no, x.level_no)), compoundResults[detector.No]);
                }

                return IoModuleResult.S_OK;
            }

            private static IoModuleResult CalculateRSDStandard(IReadOnlyDictionary<(short, short), LSSCalibPeak> calibPeakDict, IEnumerable<(SampleTypeKind, short, short, LSSCompoundResultTable.Row)> compoundResults)
            {
                // Rows are grouped by sample type, level, compound id and whether the row has a
                // peak (pk_tblno > 0). The tuple's third item is passed to Enabled as the
                // averaging time.
                foreach (var compoundResult in
                    compoundResults.Where(r => r.Item1 == SampleTypeKind.Standard)
                                   .GroupBy(x => (x.Item1, x.Item2, x.Item4.id_no, x.Item4.pk_tblno > 0)))
                {
                    if (compoundResult.Key.Item4)
                    {
                        // Only rows whose calibration peak exists and is enabled for that time
                        // feed the statistics, but the results are written to every row of the
                        // group. Example: compound 5 at level 1 with times 1, 2 and 3, where time
                        // 2 is disabled, gets an RSD from times 1 and 3, and all three rows
                        // receive it.
                        var rows =
                            compoundResult
                              .Where(x => Enabled(x.Item2, x.Item3, x.Item4.id_no))
                              .Select(x => x.Item4)
                              .ToList();

                        var relStdDevConc = Tool.CalcRelativeStandardDeviationWithNull(rows.Select(x => x.conc));
                        var relStdDevArea = Tool.CalcRelativeStandardDeviationWithNull(rows.Select(x => x.area));

                        foreach (var (_, _, _, cr) in compoundResult)
                        {
                            cr.RSDConc = relStdDevConc;
                            cr.RSDArea = relStdDevArea;
                        }
                    }
                    else
                    {
                        // Rows without a peak have both RSD values set to null, whatever they held
                        // before.
                        foreach (var (_, _, _, cr) in compoundResult)
                        {
                            cr.RSDConc = null;
                            cr.RSDArea = null;
                        }
                    }
                }

                return IoModuleResult.S_OK;

                // ReSharper disable once InconsistentNaming
                bool Enabled(short levelNo, short aveTime, short compoundId)
                {
                    // The lookup key is (compound id, level), which matches the order of the
                    // dictionary key built by the caller. A missing peak counts as disabled.
                    if (!calibPeakDict.TryGetValue((compoundId, levelNo), out var calibPeak))
                    {
                        return false;
                    }

                    return calibPeak.IsEnable(aveTime);
                }
            }

            private IoModuleResult SetCalPeakInfo(short nDetNoMethod, short nDetNoData, DataObject dataObj, MethodObject methodObj, short nLevel, short nTime)
            {
                IoModuleResult ret = IoModuleResult.S_OK;
                LSSDataProcObject pPeakDataObj = (LSSDataProcObject)dataObj.GetLssStgObject(LSSDataProcObject.ClassName);
                LSSDataProcObject pMethodObj = (LSSDataProcObject)methodObj.GetLssStgObject(LSSDataProcObject.ClassName);

                // Noise / Drift
                String strDetName = String.Empty;
                // Each of the 20 channel slots starts with an empty name, MaxValue drift and
                // noise, and a zero flag. A channel that the lookup below does not fill stays
                // disabled, and its values are never copied.
                string[] detName = new String[20];
                double[] dDrift = new double[20];
                double[] dNoise = new double[20];
                short[] enableFlg = new short[20];
                for (int i = 0; i < 20; i++)
                {
                    detName[i] = String.Empty;
                    dDrift[i] = Double.MaxValue;
                    dNoise[i] = Double.MaxValue;
                    enableFlg[i] = 0;
                }
                if (Tool.Succeeded(ret))
                {
                    ret = NoiseDriftCalcTool.GetDetNameWaveLengthDrift(dataObj, nDetNoData, ref strDetName, detName, dDrift, dNoise, enableFlg);
                }

                LSSCompoundResultTable pPeakTable = null;
                LSSDataProcObject.Detector pMethDet;


                pPeakTable = pPeakDataObj.GetDetector(nDetNoData)
                                         .CompoundResults.Clone();
                pMethDet = pMethodObj.GetDetector(nDetNoMethod);

                if (Tool.Succeeded(ret) && pPeakTable != null)
                {
                    // The loop runs over table numbers 0 to id_max - 1. The calibration peak for
                    // each is fetched by the 1-based number nTblNo + 1.
                    for (int nTblNo = 0; nTblNo < pPeakTable.id_max; nTblNo++)
                    {
                        if (Tool.Failed(ret))
                        {
                            break;
                        }

                        LSSCompoundResultTable.Row row = pPeakTable.@Rows[nTblNo];

                        LSSCalibPeakInfo peakInfo = new LSSCalibPeakInfo();

                        peakInfo.conc_calc_flag = row.conc_calc_flag;
                        peakInfo.dAccuracy = row.dAccuracy;
                        peakInfo.dPerDev = row.dPerDev;
                        peakInfo.dDeviation = row.dDeviation;
                        peakInfo.dConcCalc = row.conc;

                        // Row channels are 1-based. A channel of 0 or below becomes negative here
                        // and is clamped to slot 0 with a warning.
                        var channel = row.channel - 1;

                        if (channel < 0)
                        {
                            IoModuleLogger.Warning($"IO.IoModuleObject.LSSQuantitativeObject.SetCalPeakInfo() => Values less than 0 are set to 0");
                            channel = 0;
                        }

                        // Name, drift and noise are set only when the lookup flagged that channel;
                        // otherwise the peak info keeps its defaults.
                        if (enableFlg[channel] != 0)
                        {
                            peakInfo.DetName = strDetName;
                            peakInfo.dDrift = dDrift[channel];  // In horizontal mode with multiple channels, the value for a given CompoundResultTables channel will be the one computed on the basis of the noise and drift of a waveform in the (row number – 1) channel of the data clock table.
                            peakInfo.dNoise = dNoise[channel];
                        }
                        // Get calibration results.
                        LSSCalibPeak pCalPeak = pMethDet.GetCalibPeak(nLevel, (short)(nTblNo + 1));
                        // nTime is 1-based, so nTime 1 fills PeakInfo[0]. Rows with no calibration
                        // peak for that level and number are skipped.
                        if (pCalPeak != null)
                        {
                            // Set calibration results.
                            pCalPeak.PeakInfo[nTime - 1] = peakInfo.Clone();
                            pMethDet.SetCalibPeak(pCalPeak);
                        }
                    }
                }
                if (Tool.Succeeded(ret))
                {
                    // Runs once after all rows are stored, and only when the noise and drift
                    // lookup succeeded. A failure is logged and returned to the caller.
                    ret = pMethDet.RestCalPeak();
                    if (Tool.Failed(ret))
                    {
                        ret.IfFailedLogError($"Failed to {nameof(pMethDet.RestCalPeak)}");
                    }
                }

                return ret;
            }
        }
    }
}
