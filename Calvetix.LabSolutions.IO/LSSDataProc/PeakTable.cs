/*
 * Keeps peaks as a list of Peak objects built from an LSSPeakTable for a given channel, and lets
 * callers search them by retention window, id or type and compute totals, percentages and
 * concentrations on them. SetPeakDataTable keeps a clone of the source table, and GetPeakDataTable
 * writes the current peak data back into that clone, so the table's other members survive a round
 * trip. The Fill methods copy selected results back into a caller's table by row position, which
 * assumes PeakList is in the same order as that table. GetTotalData, built on FindPeak by id,
 * underlies both CalcNormalization and SetConc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// ピーク情報テーブル クラスです。
    /// </summary>
    class PeakTable
    {
        /// <summary>
        /// Clone of the last table given to SetPeakDataTable. GetPeakDataTable returns this same
        /// instance, so a caller's changes to it persist here.
        /// </summary>
        private LSSPeakTable _BasePeakTBL = new LSSPeakTable();
        /// <summary>
        /// Order matches the source table rows, unless SetPeakDataTable filtered them with nSelect
        /// 1.
        /// </summary>
        public List<Peak> PeakList { get; private set; } = new List<Peak>();

        /// <summary>
        /// Create empty area.
        /// </summary>
        /// <param name="nNumPeaks">The n num peaks.</param>
        internal void Create(Int16 nNumPeaks)
        {
            // Replaces the list rather than clearing it, and numbers the new peaks 1 to nNumPeaks.
            // A count of zero or less leaves the list empty.
            PeakList = new List<Peak>();
            for (Int16 cnt = 0; cnt < nNumPeaks; cnt++)
            {
                Peak peak = new Peak((short)(cnt + 1));
                PeakList.Add(peak);
            }
        }

        /// <summary>
        /// Sets the peak data table.
        /// </summary>
        /// <param name="peak_tbl">The Peak Table.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="nSelect">The n select.</param>
        internal void SetPeakDataTable(LSSPeakTable peak_tbl, short channel, short nSelect = 0)
        {
            _BasePeakTBL = peak_tbl.Clone();

            PeakList.Clear();
            for (short cnt = 0; cnt < peak_tbl.Table.Count; cnt++)
            {
                // With nSelect 1, only rows with id_no 1 or more become peaks, but numbering still
                // follows row position, so gaps appear: rows with ids 0, 3, 0, 5 give peaks
                // numbered 2 and 4. Any other nSelect keeps every row.
                if (nSelect != 1)
                {
                    Peak peak = new Peak((short)(cnt + 1), peak_tbl.Table[cnt], channel);
                    PeakList.Add(peak);
                }
                else
                {
                    if (1 <= peak_tbl.Table[cnt].id_no)
                    {
                        Peak peak = new Peak((short)(cnt + 1), peak_tbl.Table[cnt], channel);
                        PeakList.Add(peak);
                    }
                }
            }

        }

        /// <summary>
        /// Gets the peak data table.
        /// </summary>
        /// <returns></returns>
        internal LSSPeakTable GetPeakDataTable()
        {
            // The Table member is rebuilt from PeakList on each call, so rows dropped by nSelect 1
            // are missing from the returned table.
            _BasePeakTBL.Table = PeakList.Select(x => x.lSSPeakData).ToList();
            return _BasePeakTBL;
        }

        /// <summary>
        /// Finds the target peak.
        /// </summary>
        /// <param name="rt">The rt.</param>
        /// <param name="band">The band.</param>
        /// <param name="peaks">The peaks.</param>
        /// <returns></returns>
        internal bool FindPeak(long rt, long band, List<Peak> peaks)
        {
            // peaks is cleared first, so a negative rt or band returns false with an empty list. A
            // peak matches when its rt lies in rt ± band inclusive; for example, rt 5000 with band
            // 100 accepts 4900 through 5100.
            peaks.Clear();
            if (rt < 0 || band < 0) { return false; }
            bool bRet = false;
            foreach (var item in PeakList)
            {
                if (rt - band <= item.lSSPeakData.rt && item.lSSPeakData.rt <= rt + band)
                {
                    peaks.Add(item);
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Finds the target peak.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="peaks">The peaks.</param>
        /// <returns></returns>
        internal bool FindPeak(short id, List<Peak> peaks)
        {
            peaks.Clear();
            bool bRet = false;
            foreach (var item in PeakList)
            {
                // An id of -1 matches every peak, so GetTotalData(-1, ...) totals the whole table.
                if (-1 == id || item.lSSPeakData.id_no == id)
                {
                    peaks.Add(item);
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Gets the type peaks.
        /// </summary>
        /// <param name="nType">Type of the n.</param>
        /// <param name="peaks">The peaks.</param>
        /// <returns></returns>
        internal bool GetTypePeaks(short nType, List<Peak> peaks)
        {
            // Returns false with an empty list when no peak has exactly this type.
            peaks.Clear();
            bool bRet = false;
            foreach (var item in PeakList)
            {
                if (item.lSSPeakData.type == nType)
                {
                    peaks.Add(item);
                    bRet = true;
                }
            }
            return bRet;
        }

        internal Peak GetLargestPeak()
        {
            if (PeakList.Count == 0)
            {
                return null;
            }
            else
            {
                // Among peaks with equal area, the stable sort keeps the one that comes first in
                // the list.
                return PeakList.OrderByDescending(x => x.lSSPeakData.area).FirstOrDefault();
            }
        }

        internal Peak GetHighestPeak()
        {
            if (PeakList.Count == 0)
            {
                return null;
            }
            else
            {
                // Uses the same tie rule as GetLargestPeak, applied to height.
                return PeakList.OrderByDescending(x => x.lSSPeakData.height).FirstOrDefault();
            }

        }

        internal void ClearAllIDInfo()
        {
            foreach (var item in PeakList)
            {
                // Sets id_no and type to 0 on each peak's data. id 0 is a value that
                // SetPeakDataTable with nSelect 1 leaves out.
                var peak = item.lSSPeakData;
                peak.id_no = 0;
                peak.type = 0;
            }
        }

        internal void ClearAllQuantResult()
        {
            foreach (var item in PeakList)
            {
                // Zeroes the concentration, both ratios and the group number; area_pct and
                // height_pct are left as they are.
                var peak = item.lSSPeakData;
                peak.conc = 0;
                peak.area_ratio = 0;
                peak.height_ratio = 0;
                peak.gr_no = 0;
            }
        }

        internal void ClearIDInfo(short index)
        {
            // index is the list position, not the peak number. An index at or past the end is
            // ignored.
            if (PeakList.Count <= index) { return; }
            var peak = PeakList[index];
            peak.lSSPeakData.id_no = 0;
            peak.lSSPeakData.type = 0;
        }
        
        internal double GetTotalData(short nID, short nCalcBy)
        {
            double dRet = 0;
            List<Peak> peaks = new List<Peak>();
            // nID -1 sums every peak. nCalcBy 1 sums area and any other value sums height; for
            // example, areas 30 and 10 for the id give 40. No match gives 0.
            this.FindPeak(nID, peaks);
            foreach (var item in peaks)
            {
                if (nCalcBy == 1)
                {
                    dRet = dRet + item.lSSPeakData.area;
                }
                else
                {
                    dRet = dRet + item.lSSPeakData.height;
                }
            }
            return dRet;
        }

        /// <summary>
        /// Calcs the normalization.
        /// </summary>
        internal void CalcNormalization()
        {
            // Both totals are asked for with id -1, which matches every peak.
            double dAreaTotal = GetTotalData(-1, 1);
            double dHeightTotal = GetTotalData(-1, 2);
            // If either total is zero nothing changes, which also covers an empty list. Example:
            // areas 300 and 100 give area_pct values of 75 and 25.
            if (dAreaTotal == 0 || dHeightTotal == 0) { return; }
            foreach (var item in PeakList)
            {
                var peak = item.lSSPeakData;
                peak.area_pct = peak.area / dAreaTotal * 100;
                peak.height_pct = peak.height / dHeightTotal * 100;
                // The modified copy is assigned back so that the new percentages reach the peak.
                item.lSSPeakData = peak;
            }
        }

        /// <summary>
        /// Sets the conc.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="conc">The conc.</param>
        /// <param name="calcBy">The calc by.</param>
        internal void SetConc(short id, double conc, short calcBy)
        {
            List<Peak> peaks = new List<Peak>();
            FindPeak(id, peaks);
            int count = peaks.Count;
            // No peak with this id leaves everything unchanged.
            if (count < 1) { return; }
            double Data = GetTotalData(id, calcBy);
            foreach (var item in peaks)
            {
                double peakData = 0;
                if (calcBy == 1)
                {
                    peakData = item.lSSPeakData.area;
                }
                else
                {
                    peakData = item.lSSPeakData.height;
                }
                var peak = item.lSSPeakData;
                // Splits conc among all peaks with this id in proportion to their area (calcBy 1)
                // or height. For example, conc 10 over areas 30 and 10 gives 7.5 and 2.5.
                peak.conc = conc * peakData / Data;
                item.lSSPeakData = peak;
            }
        }

        internal void FillPeakIDInfo(LSSPeakTable srcTbl)
        {
            // Writes type and id_no back into srcTbl row by row for the first min(row count, peak
            // count) rows; rows past that keep their values.
            int MinCount = Math.Min(srcTbl.Table.Count, PeakList.Count);
            if (MinCount < PeakList.Count)
            {
                // This branch runs only when the source is shorter than PeakList, so no source
                // rows are removed here.
                srcTbl.Table.RemoveRange(MinCount, srcTbl.Table.Count - MinCount);
            }

            for (int cnt = 0; cnt < MinCount; cnt++)
            {
                srcTbl.Table[cnt].type = PeakList[cnt].lSSPeakData.type;
                srcTbl.Table[cnt].id_no = PeakList[cnt].lSSPeakData.id_no;
            }
        }

        internal void FillQuantitatveInfo(LSSPeakTable srcTbl)
        {
            // Copies conc, area_pct and height_pct by position in the same way, so they only hold
            // new values after CalcNormalization and SetConc have run.
            int MinCount = Math.Min(srcTbl.Table.Count, PeakList.Count);
            if (MinCount < PeakList.Count)
            {
                srcTbl.Table.RemoveRange(MinCount, srcTbl.Table.Count - MinCount);
            }

            for (int cnt = 0; cnt < MinCount; cnt++)
            {
                srcTbl.Table[cnt].conc = PeakList[cnt].lSSPeakData.conc;
                srcTbl.Table[cnt].area_pct = PeakList[cnt].lSSPeakData.area_pct;
                srcTbl.Table[cnt].height_pct = PeakList[cnt].lSSPeakData.height_pct;
            }
        }

        internal void FillColumnCheckInfo(LSSPeakTable srcTbl)
        {
            int MinCount = Math.Min(srcTbl.Table.Count, PeakList.Count);
            if (MinCount < PeakList.Count)
            {
                srcTbl.Table.RemoveRange(MinCount, srcTbl.Table.Count - MinCount);
            }
            for (int i = 0; i < MinCount; i++)
            {
                // The four per-peak arrays are copied at 16 entries each, so arrays on both sides
                // need at least 16 elements.
                for (int j = 0; j < 16; j++)
                {
                    srcTbl.Table[i].colchk_err_flag[j] = PeakList[i].lSSPeakData.colchk_err_flag[j];
                    srcTbl.Table[i].number_theo_plate[j] = PeakList[i].lSSPeakData.number_theo_plate[j];
                    srcTbl.Table[i].height_theo_plate[j] = PeakList[i].lSSPeakData.height_theo_plate[j];
                    srcTbl.Table[i].resolution[j] = PeakList[i].lSSPeakData.resolution[j];
                }
                srcTbl.Table[i].k_prime = PeakList[i].lSSPeakData.k_prime;
                srcTbl.Table[i].tailing_factor = PeakList[i].lSSPeakData.tailing_factor;
                srcTbl.Table[i].tailing_factor10 = PeakList[i].lSSPeakData.tailing_factor10;
                srcTbl.Table[i].separation_factor = PeakList[i].lSSPeakData.separation_factor;
                srcTbl.Table[i].dPeakValley = PeakList[i].lSSPeakData.dPeakValley;
                srcTbl.Table[i].dHeightValley = PeakList[i].lSSPeakData.dHeightValley;
            }
        }
    }
}
