/*
 * Identifies compounds among detected peaks, either for plain chromatogram channels or for PDA
 * channels. Each entry point calls the ND-deletion method on every channel table and returns early
 * when no peak remains and ND identification is not requested. Otherwise it applies the
 * quantitation defaults to the compound rows and passes the tables to
 * LSSDataProcObject.Calc_PeakIdentification. The identified results replace or update the caller's
 * tables through ref parameters. ND peaks are then optionally inserted per channel, and area and
 * height percentages are recomputed per channel.
 */
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Processing
{
    public static class IdentificationLcGcPda
    {
        /// <summary>
        /// Runs identification over one peak table per channel, where a table's list position is
        /// its zero-based channel. The tables are changed in place, and the caller's list may be
        /// replaced.
        /// </summary>
        public static IoModuleResult IdentifyCompoundsFor2D(
            SampleInfoObject sampleInfo,
            QuantitationParam quantParam,
            ref LSSCompoundTable compoundTable,
            ref List<LSSPeakTable> channelPeakTableList
            )
        {
            int ndPeakNum = 0;

            foreach (var peakTable in channelPeakTableList)
            {
                if (peakTable != null)
                {
                    // ND
                    peakTable.DeleteNDPeaks();
                    // Counts peaks left after DeleteNDPeaks across all channels. Null entries are
                    // skipped here and in every later loop.
                    ndPeakNum += peakTable.Table.Count;
                }
            }

            // When IdentifyNdPeaks is 1, the work continues even with no peaks left, so the ND
            // insertion below can still run. Any other value with zero peaks returns S_OK without
            // touching the compound table.
            if (quantParam.IdentifyNdPeaks != 1 && ndPeakNum == 0)
            {
                return IoModuleResult.S_OK;
            }

            // Only the first id_max rows receive the quantitation defaults.
            for (var i = 0; i < compoundTable.id_max; i++)
            {
                compoundTable.Rows[i].ReplaceDefaultSettingWith(quantParam);
            }

            List<LSSPeakTable> ndPeakTableList = null;
            // This path passes no spectrum parameters, standard spectra or peak spectra.
            var ioModuleRes = LSSDataProcObject.Calc_PeakIdentification(sampleInfo, quantParam, channelPeakTableList, compoundTable, null, null, null, ref ndPeakTableList);
            if (ioModuleRes.Failed())
            {
                ioModuleRes.LogError("Identify failed.");
                return ioModuleRes;
            }

            if (ndPeakTableList != null)
            {
                // Only as many identified tables as there are channels are kept. Assigning to the
                // ref parameter replaces the caller's list.
                channelPeakTableList = ndPeakTableList.Take(channelPeakTableList.Count).ToList();
            }

            // Compound rows are grouped by their channel field, which is one-based. Position 0
            // looks up rows with channel 1, and position 2 looks up rows with channel 3.
            var lssCompoundIdsTable = compoundTable.Rows.ToLookup(x => x.channel);
            if (quantParam.IdentifyNdPeaks != 0)
            {
                // Select() pairs each table with its list position, which is used as the
                // zero-based channel.
                foreach (var (peakTabele, channel) in channelPeakTableList.Select())
                {
                    if (peakTabele == null) continue;
                    var lssCompoundIds = lssCompoundIdsTable[(short)(channel + 1)].ToList();
                    peakTabele.InsertNDPeaks(lssCompoundIds);
                }
            }

            for (var i = 0; i < channelPeakTableList.Count; i++)
            {
                if (channelPeakTableList[i] == null) continue;
                // Percentages are taken within one channel. For example, areas 30 and 90 sum to
                // 120, giving area_pct values of 25 and 75. A sum of zero or less leaves the
                // percentages unchanged and avoids dividing by zero.
                var sumArea = channelPeakTableList[i].Table.Sum(x => x.area);
                var sumHeight = channelPeakTableList[i].Table.Sum(x => x.height);
                if (sumArea > 0)
                {
                    foreach (var peakData in channelPeakTableList[i].Table)
                    {
                        peakData.area_pct = (peakData.area / sumArea) * 100;
                    }
                }
                if (sumHeight > 0)
                {
                    foreach (var peakData in channelPeakTableList[i].Table)
                    {
                        peakData.height_pct = (peakData.height / sumHeight) * 100;
                    }
                }
            }

            return ioModuleRes;
        }

        /// <summary>
        /// In the PDA variant, tables are keyed by channel in a dictionary. Per-peak UV spectra
        /// travel with the tables, so identification can also use specParam and uvStdSpectrumTable.
        /// </summary>
        public static IoModuleResult IdentifyCompoundsForPda(
            SampleInfoObject sampleInfo,
            QuantitationParam quantParam,
            PDASpectrumParam specParam,
            UVStdSpectrumTable uvStdSpectrumTable,
            ref LSSCompoundTable compoundTable,
            ref Dictionary<short, PDAPeakTable> channelPdaPeakTableList,
            ref List<LSSPeakUVSpectrum> peakUvSpecs
            )
        {
            int ndPeakNum = 0;

            foreach (var kv in channelPdaPeakTableList)
            {
                var peakTable = kv.Value;
                if (peakTable != null)
                {
                    var key = kv.Key;
                    // A key of 17 reads peakUvSpecs at index 0. Every other key is used directly
                    // as the index.
                    if (key == 17)
                    {
                        key = 0;
                    }

                    if (peakUvSpecs != null)
                    {
                        // ND
                        var uvSpec = peakUvSpecs[key];
                        if (uvSpec != null && peakTable.Table.Count > 0)
                        {
                            // Spectra are matched to peaks by position and removed while the peak
                            // table still has its original order, before DeleteNDPeaksPDA runs.
                            // Walking backwards keeps the positions still to be checked from
                            // shifting. The Count check skips peaks that have no spectrum entry.
                            for (var i = peakTable.Table.Count - 1; i >= 0; i--)
                            {
                                if ((peakTable.Table[i].peak_data.flag & 16777216) != 0 && uvSpec.spec_data.Count > i)
                                {
                                    uvSpec.spec_data.RemoveAt(i);
                                }
                            }

                        }
                    }
                    peakTable.DeleteNDPeaksPDA();
                    ndPeakNum += peakTable.Table.Count;
                }
            }

            if (quantParam.IdentifyNdPeaks != 1 && ndPeakNum == 0)
            {
                return IoModuleResult.S_OK;
            }

            for (var i = 0; i < compoundTable.id_max; i++)
            {
                compoundTable.Rows[i].ReplaceDefaultSettingWith(quantParam);
            }

            // Null channels are kept as null entries, so peakTableList indices match dictionary
            // order.
            var peakTableList = new List<LSSPeakTable>();
            foreach (var kv in channelPdaPeakTableList)
            {
                var pdaPeakTable = kv.Value;
                if (pdaPeakTable == null)
                {
                    peakTableList.Add(null);
                    continue;
                }
                if (pdaPeakTable != null)
                {
                    // Each PDA row contributes its peak_data, in row order, to a plain
                    // LSSPeakTable, which is the form Calc_PeakIdentification accepts.
                    var peakTable = new LSSPeakTable();
                    foreach (var tableData in pdaPeakTable.Table)
                    {
                        peakTable.Table.Add(tableData.peak_data);
                    }
                    peakTableList.Add(peakTable);
                }
                else
                {
                    peakTableList.Add(null);
                }
            }

            List<LSSPeakTable> ndPeakTableList = null;
            var ioModuleRes = LSSDataProcObject.Calc_PeakIdentification(sampleInfo, quantParam, peakTableList, compoundTable, specParam, uvStdSpectrumTable, peakUvSpecs, ref ndPeakTableList);
            if (ioModuleRes.Failed())
            {
                ioModuleRes.LogError("Identify failed.");
                return ioModuleRes;
            }

            // Results are written back by position: PDA row ix receives row ix of the identified
            // table for the same channel. The PDA rows keep their order while their peak_data is
            // replaced. An empty identified table leaves its PDA table as it was.
            if (ndPeakTableList != null)
            {
                foreach (var (kv, i) in channelPdaPeakTableList.Select())
                {
                    var pdaPeakTable = kv.Value;
                    if (pdaPeakTable != null && ndPeakTableList != null)
                    {
                        // Index i counts every dictionary entry, including null ones, matching
                        // the positions in peakTableList.
                        var peakTable = ndPeakTableList[i];
                        foreach (var (tableData, ix) in pdaPeakTable.Table.Select())
                        {
                            if (peakTable.Table.Count == 0) break;
                            tableData.peak_data = peakTable.Table[ix];
                        }
                    }
                }
            }

            if (quantParam.IdentifyNdPeaks != 0)
            {
                foreach (var kv in channelPdaPeakTableList)
                {
                    var pdaPeakTable = kv.Value;
                    if (pdaPeakTable != null)
                    {
                        if (pdaPeakTable != null)
                        {
                            // InsertNDPeaksPDA receives the whole compound table together with the
                            // dictionary key, whereas the 2D path passes rows already filtered by
                            // channel.
                            pdaPeakTable.InsertNDPeaksPDA(compoundTable, kv.Key);
                        }
                    }
                }
            }

            foreach (var kv in channelPdaPeakTableList)
            {
                var pdaPeakTable = kv.Value;
                if (pdaPeakTable != null)
                {
                    // This is the same per-channel percentage step as in the 2D path, applied to
                    // each row's peak_data. A channel whose sum is zero or less keeps its old
                    // percentages.
                    var sumArea = pdaPeakTable.Table.Sum(x => x.peak_data.area);
                    var sumHeight = pdaPeakTable.Table.Sum(x => x.peak_data.height);
                    if (sumArea > 0)
                    {
                        foreach (var peakData in pdaPeakTable.Table)
                        {
                            peakData.peak_data.area_pct = (peakData.peak_data.area / sumArea) * 100;
                        }
                    }
                    if (sumHeight > 0)
                    {
                        foreach (var peakData in pdaPeakTable.Table)
                        {
                            peakData.peak_data.height_pct = (peakData.peak_data.height / sumHeight) * 100;
                        }
                    }
                }
            }
            return ioModuleRes;
        }

    }
}
