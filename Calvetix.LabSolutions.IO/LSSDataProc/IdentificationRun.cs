/*
 * Identifies chromatogram peaks against a compound table for up to 17 channels and writes the
 * matched compound number and type into each peak. The constructor fills unset compound-table
 * fields from the quantitation parameters and loads the peak tables. Update clears old IDs and, in
 * relative mode, locates reference peaks and computes relative retention times. It then assigns
 * IDs by each peak's retention window and afterwards by each compound's band, and narrows several
 * candidates for one ID by size, nearest time or UV spectrum similarity. For standard samples it
 * may also rewrite compound retention times, which GetIDTable and GetResultTable then read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using Calvetix.LabSolutions.IO.FileProperty;

    /// <summary>
    /// Pairs each element with its zero-based position, so the foreach loops below read the item as
    /// Item1 and its index as Item2; an empty sequence yields nothing.
    /// </summary>
    internal static class IEnumerableExtensions
    {
        /// <summary>
        /// アイテムとインデックスを一緒に返すSelect
        /// </summary>
        public static System.Collections.Generic.IEnumerable<(T Item, int Index)> Select<T>(
            this System.Collections.Generic.IEnumerable<T> items)
            => items.Select((item, x) => (item, x));
    }

    /// <summary>
    /// Holds the working state of one identification pass; PeakTable peaks and PeakID entries are
    /// changed in place by each stage, so the stages depend on the order Update runs them in.
    /// </summary>
    class IdentificationRun
    {
        /// <summary>
        /// Number of peak tables allocated; channel n uses index n-1, so channels 1 through 17 are
        /// addressable.
        /// </summary>
        private const int MAXPEAKTBLCH = 17;
        private QuantitationParam _quantitationParam;
        private PDASpectrumParam _pDASpectrumParam;
        private SampleInfoObject _sampleInfo;
        /// <summary>
        /// Compound IDs looked up by number, 1 to Count, throughout; built from the compound table
        /// after defaults are applied.
        /// </summary>
        private PeakIDTable _IDTable = new PeakIDTable();
        private CompoundResult _compoundResult;
        private UVStdSpectrumTable _UVStdSpectrumTable;
        /// <summary>
        /// Per-channel spectra, indexed by zero-based channel and then by peak number minus one in
        /// SelectPeakBySimIndex.
        /// </summary>
        private List<LSSPeakUVSpectrum> _LSSPeakSpecs;
        /// <summary>
        /// True only after Update has reached IdentifyAll; gates GetResultTable and PostRun.
        /// </summary>
        private bool _validResult = false;
        private List<PeakTable> _PeakTables;
        /// <summary>
        /// Reference peaks found in relative mode, kept in ascending retention-time order so
        /// FindReferencePeak can stop at the first one at or after its target.
        /// </summary>
        private List<Peak> _refPeaks = new List<Peak>();
        /// <summary>
        /// Set when ModifyRTSet changes a compound retention time; cleared by GetIDTable unless
        /// reset is false.
        /// </summary>
        public bool RTModified = false;

        public IdentificationRun(SampleInfoObject sampleInfo, QuantitationParam quant, List<LSSPeakTable> peakTableList,
            LSSCompoundTable compTblParam, PDASpectrumParam specParam, UVStdSpectrumTable uvStdSpectrumTable,
            List<LSSPeakUVSpectrum> peakUvSpecs)
        {
            var compParam = compTblParam;
            // Defaults are written into compTblParam's rows in place before SetIDTable reads them,
            // so both the ID table and the caller's rows carry the filled values.
            this.SetupDefaults(compParam, quant);
            this._IDTable.SetIDTable(compParam);
            this._quantitationParam = quant;
            this._pDASpectrumParam = specParam;
            this._sampleInfo = sampleInfo;

            // All 17 tables exist even when fewer channels are supplied, so later code can index
            // by channel directly; peakTableList must have at most 17 entries.
            this._PeakTables = Enumerable.Range(0, MAXPEAKTBLCH).Select(x => new PeakTable()).ToList();
            this._UVStdSpectrumTable = uvStdSpectrumTable;
            this._LSSPeakSpecs = peakUvSpecs;

            for (int ch = 0; ch < peakTableList.Count; ch++)
            {
                // A null entry leaves that channel's table empty; list index ch becomes channel
                // ch+1.
                if (!object.Equals(peakTableList[ch], null))
                {
                    this._PeakTables[ch].SetPeakDataTable(peakTableList[ch], (short)(ch + 1), 0);
                }
            }
        }

        /// <summary>
        /// Replaces zero values, a non-positive band or an empty unit in each compound row with the
        /// method-wide value from quant, so a row only overrides the settings it sets itself.
        /// </summary>
        private void SetupDefaults(LSSCompoundTable compTblParam, QuantitationParam quant)
        {
            foreach (LSSCompoundTable.Row row in compTblParam.Rows)
            {
                if (row.wb_flag == 0)
                {
                    row.wb_flag = quant.WbFlag;
                }
                if (row.band <= 0)
                {
                    row.band = quant.DefaultBand;
                }
                if (row.calc_by == 0)
                {
                    row.calc_by = quant.CalcBy;
                }
                if (row.function == 0)
                {
                    row.function = quant.Function;
                }
                if (row.weighted_regression == 0)
                {
                    row.weighted_regression = quant.WeightedRegression;
                }
                if (row.zero_through == 0)
                {
                    row.zero_through = quant.ZeroThrough;
                }
                if (string.IsNullOrEmpty(row.unit))
                {
                    row.unit = quant.UnitName;
                }
                if (row.peak_select == 0)
                {
                    row.peak_select = quant.PeakSelect;
                }
            }
        }

        /// <summary>
        /// Returns false and leaves peakTables untouched until an Update has reached
        /// identification; otherwise replaces it with one table per allocated channel, empty ones
        /// included.
        /// </summary>
        public bool GetResultTable(ref List<LSSPeakTable> peakTables)
        {
            if (!this._validResult)
            {
                return false;
            }

            peakTables = new List<LSSPeakTable>();
            foreach (var table in this._PeakTables)
            {
                peakTables.Add(table.GetPeakDataTable());
            }

            return true;
        }

        /// <summary>
        /// Copies the ID table out, including retention times ModifyRTSet changed; reset clears
        /// RTModified, while passing false keeps it set for a later call. Always returns true.
        /// </summary>
        public bool GetIDTable(ref LSSCompoundTable compTbl, bool reset = true)
        {
            this._IDTable.GetIDTable(ref compTbl);
            if (reset)
            {
                RTModified = false;
            }

            return true;
        }

        public bool Update()
        {
            bool result;

            // Cleared first so a failed PreRun leaves no readable result from an earlier run; it
            // is set before PostRun because PostRun checks it.
            this._validResult = false;
            if (!this.PreRun())
            {
                result = false;
            }
            else
            {
                this.IdentifyAll();
                this._validResult = true;
                result = this.PostRun();
            }

            return result;
        }

        private bool PreRun()
        {
            foreach (PeakTable peakTable in this._PeakTables)
            {
                // Old IDs are wiped so repeated Update calls start from unidentified peaks.
                peakTable.ClearAllIDInfo();
            }

            // Band widths are refreshed from TargWindow before any window or band search uses
            // them.
            this._IDTable.UpdateBandWidth(this._quantitationParam.TargWindow);
            // DefaultArMode 2 selects relative retention time: reference peaks must be found, and
            // other peaks get a RelativeRt that later matching uses instead of their raw rt; if no
            // reference peak is found the whole run fails.
            if (2 == this._quantitationParam.DefaultArMode)
            {
                if (!this.IdentifyRefrencePeaks())
                {
                    return false;
                }

                this.UpdateRelativeRT();
            }

            return true;
        }

        /// <summary>
        /// For each compound ID of type 5, finds the largest peak within its band on its channel,
        /// tags it with that ID's number, type and channel, and returns true if at least one was
        /// found.
        /// </summary>
        private bool IdentifyRefrencePeaks()
        {
            bool result = false;
            List<PeakID> pkIDTable = new List<PeakID>();
            List<Peak> pkList = new List<Peak>();
            if (!this._IDTable.GetTypePeakID(5, pkIDTable))
            {
                return result;
            }

            foreach (var id in pkIDTable)
            {
                // Compound channels are 1-based, peak-table indexes 0-based.
                int ch = id.LSSCompoundData.channel - 1;
                var peaks = new List<Peak>();
                this._PeakTables[ch].FindPeak(id.LSSCompoundData.rt,
                    id.LSSCompoundData.band, peaks);
                int ndx = this.SelectPeak(3, peaks);
                if (ndx >= 0)
                {
                    var pk = peaks[ndx];
                    pk.lSSPeakData.id_no = id.LSSCompoundData.id_no; // id番号を記録
                    pk.lSSPeakData.type = Convert.ToUInt16(id.LSSCompoundData.type);
                    pk.Channel = ch + 1;
                    pkList.Add(pk);
                    result = true;
                }
            }

            this._refPeaks.Clear();
            int count = pkList.Count;
            // Each pass moves the earliest remaining peak with rt above -1 into _refPeaks, so e.g.
            // peaks at 300, 100, 200 are added as 100, 200, 300; peaks with rt -1 or less are
            // never added.
            for (int n = 0; n < count; n++)
            {
                var first = pkList
                    .Select((x, i) => new KeyValuePair<Peak, int>(x, i))
                    .OrderBy(x => x.Key.lSSPeakData.rt)
                    .Where(x => x.Key.lSSPeakData.rt > -1)
                    .FirstOrDefault();
                if (first.Key != null)
                {
                    this._refPeaks.Add(first.Key);
                    // The index was captured before sorting, so it is the peak's current position
                    // in pkList.
                    pkList.RemoveAt(first.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// 再解析ピークリストを参考に、
        /// 指定されたモードで最適なピークを選択して返す。
        /// </summary>
        /// <param name="mode">選択モード:
        ///		2   最近接法（基準値との時間差が最小のピーク）
        ///		3   ピーク面積法（積分パラメータの面積ｏｒ高さが最大のピーク）
        ///		8	再解析相対保持時間法
        /// </param>
        /// <param name="peaks">再解析ピークリスト</param>
        /// <returns>選択されたピークの添字</returns>
        private int SelectPeak(short mode, List<Peak> peaks)
        {
            // Any other mode, or an empty list, yields -1.
            if (2 != mode
                && 3 != mode
                && 8 != mode)
            {
                return -1;
            }

            if (peaks.Count <= 0)
            {
                return -1;
            }

            int selectedIndex = -1;
            short id = -1;
            double maxValue = 0.0;
            double value;
            long minDiff = long.MaxValue;
            long rt = 0;
            short calc_by = 0;
            double minRatio = 9223372036854775807.0;
            double refRatio = 0;
            foreach (var item in peaks.Select())
            {
                var p = item.Item1;
                int index = item.Item2;
                // The reference values (compound rt, calc_by and, in mode 8, refRatio) come from
                // the first peak carrying a positive id_no; until such a peak is met this block
                // runs again for each peak and rt and calc_by stay 0.
                if (id == -1)
                {
                    PeakID idd = null;
                    if (p.lSSPeakData.id_no > 0)
                    {
                        id = p.lSSPeakData.id_no;
                        this._IDTable.FindPeakID(id, ref idd);
                        rt = idd.LSSCompoundData.rt;
                        calc_by = idd.LSSCompoundData.calc_by;
                    }

                    if (8 == mode)	// 相対保持時間の指定
                    {
                        short refID1 = p.RefernceID1;
                        short refID2 = p.RefernceID2;
                        PeakID idd1 = null, idd2 = null;
                        long rt1 = 0, rt2 = 0;
                        if (refID1 > 0)
                        {
                            this._IDTable.FindPeakID(refID1, ref idd1);
                            rt1 = idd1.LSSCompoundData.rt;
                        }

                        if (refID2 > 0)
                        {
                            this._IDTable.FindPeakID(refID2, ref idd2);
                            rt2 = idd2.LSSCompoundData.rt;
                        }

                        // refRatio places the compound's table rt between the two reference
                        // compounds' table rts, e.g. rt1 100, rt2 300, rt 200 gives 0.5; with no
                        // second reference it is rt/rt1. Equal rts, including neither reference
                        // found, give no ratio, and selection falls back to nearest-time mode 2.
                        if (rt2 - rt1 != 0)
                        {
                            if (rt2 == 0)
                            {
                                refRatio = rt / (double)rt1;
                            }
                            else
                            {
                                refRatio = (rt - rt1) / (double)(rt2 - rt1);
                            }
                        }
                        else
                        {
                            mode = 2;
                        }
                    }
                }

                // Peaks excluded by CheckPeak are never selected.
                if (this.CheckPeak(p))
                {
                    if (2 == mode)
                    {
                        // Smallest absolute gap to the reference rt wins; on equal gaps the
                        // earlier peak stays.
                        if (minDiff > Math.Abs(rt - p.lSSPeakData.rt))
                        {
                            minDiff = Math.Abs(rt - p.lSSPeakData.rt);
                            selectedIndex = index;
                        }
                    }
                    else if (3 == mode)
                    {
                        // calc_by 1 compares area; any other value compares height.
                        if (1 == calc_by)
                        {
                            value = p.lSSPeakData.area;
                        }
                        else
                        {
                            value = p.lSSPeakData.height;
                        }

                        if (value > maxValue)
                        {
                            maxValue = value;
                            selectedIndex = index;
                        }
                    }
                    else if (8 == mode)
                    {
                        // RTRatio is set only by UpdateRelativeRT; otherwise it stays 0.
                        var diff = Math.Abs(refRatio - p.RTRatio);
                        if (minRatio > diff)
                        {
                            minRatio = diff;
                            selectedIndex = index;
                        }
                    }
                }
            }

            // Second pass for mode 3: among eligible peaks equal to the maximum size, the one
            // closest to the reference rt is chosen, so ties are not settled by list order; when
            // no peak exceeds 0 this pass can still pick a zero-size peak.
            if (3 == mode && 0 < peaks.Count)
            {
                minDiff = long.MaxValue;
                foreach (var item in peaks.Select())
                {
                    var p = item.Item1;
                    int index = item.Item2;
                    if (this.CheckPeak(p))
                    {
                        if (1 == calc_by)
                        {
                            value = p.lSSPeakData.area;
                        }
                        else
                        {
                            value = p.lSSPeakData.height;
                        }

                        if (value == maxValue &&
                            minDiff > Math.Abs(rt - p.lSSPeakData.rt))
                        {
                            minDiff = Math.Abs(rt - p.lSSPeakData.rt);
                            selectedIndex = index;
                        }
                    }
                }
            }

            return selectedIndex;
        }

        /// <summary>
        /// A peak whose flag has bit 0x2000 set is kept out of identification and selection; any
        /// other flag value passes.
        /// </summary>
        private bool CheckPeak(Peak pPeak)
        {
            return !Convert.ToBoolean(pPeak.lSSPeakData.flag & 0x2000);
        }

        /// <summary>
        /// Computes RelativeRt, RTRatio and the two reference ID numbers for each peak not of type
        /// 1 or 4 on every channel; peaks with no reference on either side, or whose calculation
        /// returns 0 or less, keep their previous values.
        /// </summary>
        private bool UpdateRelativeRT()
        {
            bool result = false;
            foreach (var item in this._PeakTables.Select())
            {
                var peakTable = item.Item1;
                int ch = item.Item2;
                foreach (var kvp in peakTable.PeakList.Select())
                {
                    var peak = kvp.Item1;
                    int ndx = kvp.Item2;
                    if (1 == peak.lSSPeakData.type || 4 == peak.lSSPeakData.type)
                    {
                        continue;
                    }
                    else
                    {
                        if (this.FindReferencePeak(ch, ndx, out short refPeak1, out short refPeak2))
                        {
                            double rtRatio;
                            short dstRefID1, dstRefID2;
                            var rt = this.CalcRelativeRT(ch, ndx, refPeak1, refPeak2, out rtRatio, out dstRefID1, out dstRefID2);
                            if (rt > 0)
                            {
                                peak.RelativeRt = rt;
                                peak.RTRatio = rtRatio;
                                peak.RefernceID1 = dstRefID1;
                                peak.RefernceID2 = dstRefID2;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the reference peaks around the target's rt in the sorted _refPeaks: refPeak1 is
        /// the last one earlier than the target and refPeak2 the first at or after it, each an
        /// index into _refPeaks or -1. References from all channels are considered. Returns false
        /// when neither exists or the target is type 1 or 4.
        /// </summary>
        private bool FindReferencePeak(int ch, int trgPeak, out short refPeak1, out short refPeak2)
        {
            refPeak1 = -1;
            refPeak2 = -1;
            var pk = this._PeakTables[ch].PeakList[trgPeak];
            if (1 == pk.lSSPeakData.type || 4 == pk.lSSPeakData.type)
            {
                return false;
            }

            long trgRT = pk.lSSPeakData.rt;
            foreach (var kvp in this._refPeaks.Select())
            {
                var peak = kvp.Item1;
                int ndx = kvp.Item2;
                if (peak.lSSPeakData.rt < trgRT)
                {
                    refPeak1 = (short)ndx;
                }
                else
                {
                    refPeak2 = (short)ndx;
                    break;
                }
            }

            if (refPeak1 < 0
                && refPeak2 < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Maps the observed target rt onto the compound-table time scale by linear interpolation
        /// between the reference peaks' observed rts and their compounds' table rts: observed 110
        /// and 310, table 100 and 300, target 210 gives 200. A missing side stays 0, reducing this
        /// to scaling: only refPeak1, observed 200 with table 100, turns target 300 into 150.
        /// </summary>
        private long CalcRelativeRT(int ch, int trgPeak, short refPeak1, short refPeak2,
            out double dstRTRatio, out short dstRefID1, out short dstRefID2)
        {
            dstRTRatio = 0;
            dstRefID1 = 0;
            dstRefID2 = 0;
            if (trgPeak < 0 || (refPeak1 < 0 && refPeak2 < 0))
            {
                return -1;
            }

            long trgRT = 0;
            long refRT1 = 0, refRT2 = 0;
            long refIdIdx1 = 0, refIdIdx2 = 0;
            var pk = this._PeakTables[ch].PeakList[trgPeak];
            PeakID id = null;
            if (pk == null)
            {
                return -1;
            }

            trgRT = pk.lSSPeakData.rt;
            if (refPeak1 >= 0)
            {
                pk = this._refPeaks[refPeak1];
                refRT1 = pk.lSSPeakData.rt;
                // A reference peak whose ID is not in the table aborts with -1.
                if (!this._IDTable.FindPeakID(pk.lSSPeakData.id_no, ref id) || id == null)
                {
                    return -1;
                }

                refIdIdx1 = id.LSSCompoundData.rt;
                dstRefID1 = id.LSSCompoundData.id_no;
            }

            if (refPeak2 >= 0)
            {
                pk = this._refPeaks[refPeak2];
                refRT2 = pk.lSSPeakData.rt;
                if (!this._IDTable.FindPeakID(pk.lSSPeakData.id_no, ref id) || id == null)
                {
                    return -1;
                }

                refIdIdx2 = id.LSSCompoundData.rt;
                dstRefID2 = id.LSSCompoundData.id_no;
            }

            // Equal observed rts leave no interval to interpolate over, so -1 is returned.
            if (refRT2 - refRT1 == 0)
            {
                return -1;
            }
            else
            {
                long relRT = (long)((trgRT - refRT1) / (double)(refRT2 - refRT1) * (refIdIdx2 - refIdIdx1) + refIdIdx1);
                // With only the earlier reference the ratio is plain trgRT/refRT1, matching the
                // refRatio that SelectPeak mode 8 builds from table rts.
                if (refRT2 == 0)
                {
                    dstRTRatio = trgRT / (double)refRT1;
                    return relRT;
                }

                dstRTRatio = (trgRT - refRT1) / (double)(refRT2 - refRT1);
                return relRT;
            }
        }

        private void IdentifyAll()
        {
            // Window matching runs first so the band pass only considers peaks it left without an
            // ID.
            this.IdentifyPeaksOfWindowMethod();
            this.IdentifyPeaksOfBandMethod();
        }

        /// <summary>
        /// Per channel, each eligible peak (not type 1 or 4, not excluded by CheckPeak) gets at
        /// most one compound ID whose window holds its rt, then PickIDPeaks reduces the peaks
        /// sharing an ID; PickIDPeaks checks every ID against this channel only.
        /// </summary>
        private void IdentifyPeaksOfWindowMethod()
        {
            foreach (var (lssPeak, ch) in this._PeakTables.Select())
            {
                foreach (var (peak, i) in lssPeak.PeakList.Select())
                {
                    if (peak != null
                        && peak.lSSPeakData.type != 1
                        && peak.lSSPeakData.type != 4
                        && this.CheckPeak(peak))
                    {
                        // FindPeakID takes 1-based channels while table indexes are 0-based.
                        this.IdentifyOnePeak(peak, (short)(ch + 1), 1);
                    }
                }

                this.PickIDPeaks(ch);
            }
        }

        /// <summary>
        /// Looks up IDs whose window on channel ch contains the peak's rt, or its RelativeRt in
        /// relative mode; with several matches SelectID chooses one. Writes the ID's number and
        /// type into the peak and returns true, or leaves the peak unchanged and returns false.
        /// </summary>
        private bool IdentifyOnePeak(Peak trgPeak, short ch, short flag)
        {
            long rt = trgPeak.lSSPeakData.rt;
            if (2 == this._quantitationParam.DefaultArMode)
            {
                rt = trgPeak.RelativeRt;
            }

            List<PeakID> ids = new List<PeakID>();
            if (!this._IDTable.FindPeakID(ch, rt, ids, flag) || ids.Count == 0)
            {
                return false;
            }

            PeakID id = null;
            if (ids.Count > 1)
            {
                var idNumber = this.SelectID(trgPeak, ids);
                if (!this._IDTable.FindPeakID(idNumber, ref id) || id == null)
                {
                    return false;
                }
            }
            else
            {
                id = ids.First();
            }

            if (id == null)
            {
                return false;
            }

            // ID番号を記録
            var sd = trgPeak.lSSPeakData;
            sd.id_no = id.LSSCompoundData.id_no;
            sd.type = (ushort)id.LSSCompoundData.type;
            trgPeak.lSSPeakData = sd;
            return true;
        }

        /// <summary>
        /// Chooses one ID number among overlapping candidates. If the candidates disagree on
        /// wb_flag, the method's WbFlag decides, and any PeakSelect other than 1 forces
        /// nearest-time selection. wb_flag 2 returns the first candidate flagged 2, or -1 if there
        /// is none; otherwise the candidate whose table rt is closest to the peak's raw rt wins.
        /// </summary>
        private short SelectID(Peak Peak, List<PeakID> IDs)
        {
            var candidateIncluded = false;
            if (0 >= IDs.Count)
            {
                return -1;
            }

            if (1 == IDs.Count)
            {
                return IDs[0].LSSCompoundData.id_no;
            }

            short wb_flag = IDs[0].LSSCompoundData.wb_flag;
            foreach (PeakID peakID in IDs)
            {
                if (wb_flag != peakID.LSSCompoundData.wb_flag)
                {
                    wb_flag = this._quantitationParam.WbFlag;
                    break;
                }
            }

            if (1 != this._quantitationParam.PeakSelect)
            {
                wb_flag = 1;
            }

            if (2 == wb_flag)
            {
                foreach (PeakID peakID2 in IDs)
                {
                    if (2 == peakID2.LSSCompoundData.wb_flag)
                    {
                        return peakID2.LSSCompoundData.id_no;
                    }
                }
            }
            else
            {
                long minDiff = long.MaxValue;
                long rt = Peak.lSSPeakData.rt;
                int ndx = 0;

                // 最近接法によりDB中のIDの中からターゲットRTに最も近いものを選択
                foreach (var kvp in IDs.Select())
                {
                    var peakID = kvp.Item1;
                    int index = kvp.Item2;
                    if (minDiff > Math.Abs(rt - peakID.LSSCompoundData.rt))
                    {
                        minDiff = Math.Abs(rt - peakID.LSSCompoundData.rt);
                        ndx = index;
                    }
                    else if (minDiff == Math.Abs(rt - peakID.LSSCompoundData.rt))
                    {
                        // On an exact tie the earlier best is returned at once when FindPeak
                        // returns false for its number on its channel; otherwise the later
                        // candidate takes over. E.g. a peak at 500 with candidates at 490 and 510
                        // gets the one at 490 in that case.
                        candidateIncluded = true;
                        List<Peak> peaks = new List<Peak>();
                        if (!this._PeakTables[IDs[ndx].LSSCompoundData.channel - 1].FindPeak(IDs[ndx].LSSCompoundData.id_no, peaks))
                        {
                            return IDs[ndx].LSSCompoundData.id_no;
                        }
                        ndx = index;
                    }
                }

                // After a tie, a final choice for which FindPeak returns true gives -1, so
                // IdentifyOnePeak receives -1 as the ID number.
                if (candidateIncluded)
                {
                    List<Peak> list = new List<Peak>();
                    if (this._PeakTables[IDs[ndx].LSSCompoundData.channel - 1].FindPeak(IDs[ndx].LSSCompoundData.id_no, list))
                    {
                        return -1;
                    }
                }

                return IDs[ndx].LSSCompoundData.id_no;
            }

            return -1;
        }

        /// <summary>
        /// Runs PickOneIDPeaks for each ID position in order on one channel and stops at the first
        /// ID that cannot be looked up, returning false then; an empty ID table also returns false.
        /// </summary>
        private bool PickIDPeaks(int ch)
        {
            bool result = false;
            for (short i = 0; i < this._IDTable.Count; i++)
            {
                short id = this._IDTable.GetPeakIDNumberAt(i);
                result = this.PickOneIDPeaks(ch, id);
                if (!result)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Decides which peaks on one channel keep ID number ID, using the ID's peak_select or,
        /// when that is 0, the method's PeakSelect. Losing peaks get id_no and type reset to 0. A
        /// failed spectral pick sets bit 0x0400 in IDError, and CalculatedSI stores similarity
        /// times 10000 as a short. Returns false only if the ID is not in the table; no candidates
        /// counts as success.
        /// </summary>
        private bool PickOneIDPeaks(int ch, short ID)
        {
            List<Peak> peaks = new List<Peak>();
            int realIndex = 0;
            short sim_ndx, calc_by;
            int ndx = -1;
            PeakID id = null;
            short method = 0;
            this._PeakTables[ch].FindPeak(ID, peaks);
            if (peaks.Count == 0)
            {
                return true;
            }

            if (!this._IDTable.FindPeakID(ID, ref id) || id == null)
            {
                return false;
            }

            {
                // idの各種情報にピーク選択方法が設定されているのなら取得
                calc_by = id.LSSCompoundData.peak_select;
                // idの各種情報にピーク選択方法が設定されていないならメソッド情報を取得
                if (calc_by == 0)
                {
                    calc_by = this._quantitationParam.PeakSelect;
                }
            }
            if (peaks.Count > 1) // 複数のピーク候補が存在する場合の処理
            {
                // 最大ピーク法
                if (calc_by == 0 || calc_by == 1 || calc_by == 5)
                {
                    if (5 == calc_by)
                    {
                        realIndex = SelectPeakBySimIndex(id, peaks, ch).Item1;
                        if (realIndex < 0)
                        {
                            id.IDError |= 0x0400;
                        }

                        // The minimum is min_si/10000, or min_si/10 when CalcMatchfactor is 1;
                        // e.g. min_si 9000 gives 0.9 or 900.0.
                        double matchFactor = id.LSSCompoundData.min_si / 10000.0;
                        if (this._pDASpectrumParam.CalcMatchfactor == 1)
                        {
                            matchFactor = id.LSSCompoundData.min_si / 10.0;
                        }

                        foreach (var pk in peaks)
                        {
                            // sim_index is what the preceding SelectPeakBySimIndex call stored; a
                            // peak it did not score keeps its earlier value.
                            if (pk.lSSPeakData.sim_index < matchFactor)
                            {
                                pk.lSSPeakData.id_no = 0;
                                pk.lSSPeakData.type = 0;
                            }
                        }
                    }
                    //  定量計算方法が絶対量定量かつIDのｔｙｐｅｓが未同定を示すものだったら積分パラメータの面積or
                    // 高さが最大のピークを処理対象とする
                    if (3 == this._quantitationParam.Method)
                    {
                        method = id.LSSCompoundData.type;
                        if (2 == method)
                        {
                            if (5 == calc_by)
                            {
                                ndx = realIndex;
                            }
                            else
                            {
                                ndx = this.SelectPeak(3, peaks);
                            }
                        }
                    }
                }

                // スペクトル依存法
                else if (calc_by == 2 || calc_by == 3 || calc_by == 4
                    || calc_by == 6 || calc_by == 7 || calc_by == 8
                    || calc_by == 9)
                {
                    // Rules 2, 3, 6, 7, 8 and 9 pick one peak with SelectPeak, 6, 7 and 9 reusing
                    // modes 2, 3 and 8 and then requiring the picked peak's spectrum to reach the
                    // minimum; rule 4 picks the most similar spectrum directly.
                    if (4 != calc_by)
                    {
                        short mod = calc_by;
                        if (6 == calc_by)
                        {
                            mod = 2;
                        }
                        else if (7 == calc_by)
                        {
                            mod = 3;
                        }
                        else if (9 == calc_by)
                        {
                            mod = 8;
                        }
                        ndx = this.SelectPeak(mod, peaks);
                        if (0 <= ndx &&
                            (calc_by == 6 || calc_by == 7 || calc_by == 9))
                        {
                            var specList = new List<Peak>() { peaks[ndx] };
                            var (idx, _) = this.SelectPeakBySimIndex(id, specList, ch);
                            realIndex = idx;
                            if (realIndex < 0)
                            {
                                id.IDError |= 0x0400;
                                ndx = -1;
                            }

                            // Recorded even when the check fails, from the sim_index left on the
                            // picked peak.
                            id.CalculatedSI = (short)(specList.First().lSSPeakData.sim_index * 10000);
                        }
                    }
                    else
                    {
                        var (peak, calculatedSi) = this.SelectPeakBySimIndex(id, peaks, ch);
                        ndx = peak;
                        if (ndx < 0)
                        {
                            id.IDError |= 0x0400;	// Not select error
                        }

                        // The second value is the best-scoring index even below the minimum, so
                        // CalculatedSI reports the best similarity found; it points at the first
                        // peak when none was scored.
                        if (0 <= calculatedSi)
                        {
                            id.CalculatedSI = (short)(peaks[calculatedSi].lSSPeakData.sim_index * 10000);
                        }
                    }

                    // No acceptable peak, so every candidate loses the ID.
                    if (ndx < 0)
                    {
                        foreach (var p in peaks)
                        {
                            p.lSSPeakData.id_no = 0;
                            p.lSSPeakData.type = 0;
                        }
                    }
                }

                // One winner, so every other candidate loses the ID.
                if (0 <= ndx)
                {
                    foreach (var item in peaks.Select())
                    {
                        var p = item.Item1;
                        int i = item.Item2;
                        if (ndx != i)
                        {
                            p.lSSPeakData.id_no = 0;
                            p.lSSPeakData.type = 0;
                        }
                    }
                }
            }
            else if (1 == peaks.Count) // ピークが1つだけしか該当しない場合の処理
            {
                var peak = peaks[0];
                // A lone candidate keeps the ID unless the rule is spectral (4, 5, 6, 7 or 9) and
                // its similarity is below the minimum or cannot be computed.
                if (calc_by == 4 || calc_by == 5 || calc_by == 6
                    || calc_by == 7 || calc_by == 9)
                {
                    var res = this.SelectPeakBySimIndex(id, peaks, ch);
                    ndx = res.Item1;
                    if (ndx < 0)
                    {
                        peak.lSSPeakData.id_no = 0;
                        peak.lSSPeakData.type = 0;
                        id.IDError |= 0x0400;
                    }

                    id.CalculatedSI = (short)(peak.lSSPeakData.sim_index * 10000);
                }
            }

            peaks.Clear();

            return true;
        }

        /// <summary>
        /// Scores each peak's UV spectrum against the ID's registered standard between start_wave
        /// and end_wave and stores the score in sim_index. Returns the index of the best score,
        /// ties going to the peak nearest the ID's table rt, or -1 when it is below the minimum;
        /// the second value is that best index regardless of the minimum. Without a standard,
        /// spectra or parameters the result is -1 and 0.
        /// </summary>
        private (short Index, short BestSimIndex) SelectPeakBySimIndex(PeakID peakID, List<Peak> peaks, int ch)
        {
            if (peaks.Count <= 0)
            {
                return (-1, 0);
            }

            if (null == this._UVStdSpectrumTable)
            {
                return (-1, 0);
            }

            if (null == this._pDASpectrumParam)
            {
                return (-1, 0);
            }

            if (0 == this._LSSPeakSpecs.Count) // 未解析時
            {
                return (-1, 0);
            }

            double simIndex;
            var id_no = peakID.LSSCompoundData.id_no;
            // index maps ID number minus one to a 1-based position in StdSpecData, read below as
            // stdNdx - 1.
            var stdNdx = this._UVStdSpectrumTable.index[id_no - 1];
            if (0 == stdNdx) // 登録がない場合
            {
                return (-1, 0);
            }

            int startWl = peakID.LSSCompoundData.start_wave;
            int endWl = peakID.LSSCompoundData.end_wave;
            long rt = peakID.LSSCompoundData.rt;
            double matchFact = peakID.LSSCompoundData.min_si / 10000.0;

            if (this._pDASpectrumParam.CalcMatchfactor == 1)
            {
                matchFact = peakID.LSSCompoundData.min_si / 10.0;
            }

            var stdData = this._UVStdSpectrumTable.StdSpecData[stdNdx - 1].SpecData;
            double selectSim = -9999;
            short maxNdx = 0;
            short selectNdx = -1;

            foreach (var item in peaks.Select())
            {
                var peak = item.Item1;
                int i = item.Item2;
                var peakNo = peak.PeakNo;
                // PeakNo is 1-based into the channel's spectra; peaks with PeakNo 0 or less, or
                // whose calculation fails, are not scored and keep their old sim_index.
                if (peakNo > 0)
                {
                    var specData = this._LSSPeakSpecs[ch].spec_data[peakNo - 1];
                    short pdaP1 = 0;
                    if (this._pDASpectrumParam != null)
                    {
                        pdaP1 = this._pDASpectrumParam.CalcMatchfactor;
                    }

                    if (Generic.Tool.Succeeded(CalcUVSim.CalcUVSimilarity(specData, stdData,
                        null, startWl, endWl, pdaP1, out simIndex)))
                    {
                        peak.lSSPeakData.sim_index = simIndex;
                        if (simIndex > selectSim)
                        {
                            selectNdx = (short)i;
                            selectSim = simIndex;
                        }
                    }
                }
            }

            // Second pass settles equal best scores by closeness to the ID's table rt.
            if (-1 != selectNdx)
            {
                var minDiff = long.MaxValue;
                foreach (var item in peaks.Select())
                {
                    var peak = item.Item1;
                    var i = item.Item2;
                    simIndex = peak.lSSPeakData.sim_index;
                    if (simIndex == selectSim
                        && minDiff > Math.Abs(rt - peak.lSSPeakData.rt))
                    {
                        minDiff = Math.Abs(peak.lSSPeakData.rt - rt);
                        selectNdx = (short)i;
                    }
                }
            }

            if (selectNdx >= 0)
            {
                maxNdx = selectNdx;
            }

            // A minimum of 0 or less accepts any best score.
            if (matchFact > 0
                && selectSim < matchFact)
            {
                selectNdx = -1;
            }

            return (selectNdx, maxNdx);
        }

        /// <summary>
        /// For each ID 1..Count that is not type 1 or 4 and whose wb_flag is not 1, gives its
        /// number and type to peaks on its channel with no ID whose rt, or RelativeRt in relative
        /// mode, lies within rt ± band, then lets PickOneIDPeaks narrow them; e.g. rt 500 with band
        /// 20 accepts 480 to 520 inclusive. IDs on channels outside 1..17 are skipped.
        /// </summary>
        private void IdentifyPeaksOfBandMethod()
        {
            PeakID id = null;
            for (short i = 1; i <= this._IDTable.Count; i++)
            {
                if (this._IDTable.FindPeakID(i, ref id)
                    && id != null
                    && 1 != id.LSSCompoundData.type
                    && 4 != id.LSSCompoundData.type
                    && 1 != id.LSSCompoundData.wb_flag) // NO、SIではない
                {
                    long minRT = id.LSSCompoundData.rt - id.LSSCompoundData.band;
                    long maxRT = id.LSSCompoundData.rt + id.LSSCompoundData.band;
                    short idNumber = id.LSSCompoundData.id_no;
                    short ch = id.LSSCompoundData.channel;
                    if (1 <= ch &&
                        ch <= this._PeakTables.Count)
                    {
                        // ウィンドウメソッドで同定されなかったピーク
                        // を対象にし、幅内を検索して同定する
                        var peakTable = this._PeakTables[ch - 1];
                        foreach (var peak in peakTable.PeakList)
                        {
                            if (peak != null
                                && peak.lSSPeakData.id_no <= 0
                                && this.CheckPeak(peak))
                            {
                                long rt = peak.lSSPeakData.rt;
                                if (2 == this._quantitationParam.DefaultArMode)
                                {
                                    rt = peak.RelativeRt;
                                }

                                if (minRT <= rt && rt <= maxRT)
                                {
                                    peak.lSSPeakData.id_no = idNumber;
                                    peak.lSSPeakData.type = (ushort)id.LSSCompoundData.type;
                                }
                            }
                        }

                        // 幅に入ったピークを最終的に選別する
                        this.PickOneIDPeaks(ch - 1, idNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Only standard samples with a nonzero RtReplaceMode update compound retention times;
        /// always returns true.
        /// </summary>
        private bool PostRun()
        {
            // スタンダード試料でRT補正モードが指定されていたら
            // RTの再設定を行う
            if (this._validResult
                && 0 != this._quantitationParam.RtReplaceMode
                && Calvetix.LabSolutions.IO.Generic.SampleTypeKind.Standard == this._sampleInfo.SampleTypeID)
            {
                this.ModifyRTSet();
            }

            return true;
        }

        /// <summary>
        /// For each ID matched by exactly one peak on its channel, moves the ID's table rt to the
        /// peak's rt in mode 1, or to their integer average in other nonzero modes, e.g. table 500
        /// and peak 521 give 510. IDs with no peak or several peaks are left alone.
        /// </summary>
        private bool ModifyRTSet()
        {
            if (0 == this._quantitationParam.RtReplaceMode)	// RT補正の指定がなければ処理しない
            {
                return true;
            }

            if (0 >= this._IDTable.Count)
            {
                return true;
            }

            List<Peak> peaks = new List<Peak>();
            // Loops ids from 1, the same values that are passed to FindPeakID.
            for (short i = 1; i <= this._IDTable.Count; i++)
            {
                PeakID id = null;
                if (this._IDTable.FindPeakID(i, ref id) && id != null)
                {
                    this._PeakTables[id.LSSCompoundData.channel - 1].FindPeak(id.LSSCompoundData.id_no, peaks);
                    if (1 == peaks.Count)
                    {
                        var pRT = peaks[0].lSSPeakData.rt;
                        var cRT = id.LSSCompoundData.rt;
                        if (cRT != pRT)
                        {
                            if (1 == this._quantitationParam.RtReplaceMode)
                            {
                                cRT = pRT;
                            }
                            else
                            {
                                cRT = (pRT + cRT) / 2;
                            }
                            id.LSSCompoundData.rt = cRT;
                            RTModified = true;
                        }
                    }
                    // peaks is reused across IDs, so it is emptied after each lookup.
                    peaks.Clear();
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a CompoundResult with one entry per ID position 1..Count, copying the ID's
        /// number, type, group and channel, the peaks carrying that number, and CalculatedSI.
        /// </summary>
        private void TransResultToCompoundTable()
        {
            if (!this._validResult)
            {
                return;
            }

            if (1 > this._IDTable.Count)
            {
                return;
            }

            this._compoundResult = new CompoundResult();
            this._compoundResult.Create(this._IDTable.Count);
            List<Peak> peaks = new List<Peak>();
            for (short i = 0; i < this._compoundResult.Results.Count; i++)
            {
                PeakID id = null;
                if (this._IDTable.FindPeakID((short)(i + 1), ref id) && id != null)
                {
                    var result = this._compoundResult.Results[i];
                    result.CompoundData.id_no = id.LSSCompoundData.id_no;
                    result.CompoundData.pk_type = id.LSSCompoundData.type;
                    result.CompoundData.group_no = id.LSSCompoundData.group_no;
                    result.CompoundData.channel = id.LSSCompoundData.channel;
                    peaks.Clear();
                    short ch = id.LSSCompoundData.channel;
                    // Channel 0 is read as channel 1 so the table index stays valid.
                    if (ch == 0)
                    {
                        ch = 1;
                    }

                    this._PeakTables[ch - 1].FindPeak(result.CompoundData.id_no, peaks);
                    int j = peaks.Count;
                    if (j == 0)
                    {
                        result.CompoundData.id_error |= 0x0002;	// 本来の保持時間位置にピークが無かった
                    }
                    else
                    {
                        foreach (var p in peaks)
                        {
                            result.Peaks.Add(p);
                        }
                    }
                    result.CompoundData.calculated_si = id.CalculatedSI;
                }
            }
        }
    }
}
