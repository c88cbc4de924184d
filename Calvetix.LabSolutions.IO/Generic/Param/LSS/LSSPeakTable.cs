using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// The peak table of one detector channel.
    /// NativeStructures.S_LSS_PEAK_TBL converts into these members by name.
    /// </summary>
    [Serializable]
    public class LSSPeakTable
    {
        public int DelayTime { get; internal set; }

        public List<LSSPeakData> Table { get; internal set; } = new List<LSSPeakData>();

        public LSSPeakTable Clone()
        {
            var clone = (LSSPeakTable)MemberwiseClone();
            clone.Table = Table.Select(peak => peak.Clone()).ToList();
            return clone;
        }

        /// <summary>
        /// A "not detected" (ND) entry: one that InsertNDPeaks makes for a compound without a peak, with zero area
        /// and height and no width (start = end = the compound's retention time). Real peaks always have a width.
        /// </summary>
        internal static bool IsNDPeak(LSSPeakData peak)
        {
            return peak.t1 == peak.t2 && peak.area == 0.0 && peak.height == 0.0;
        }

        /// <summary>Removes the ND entries, so that identification sees only detected peaks.</summary>
        public void DeleteNDPeaks()
        {
            Table.RemoveAll(IsNDPeak);
        }

        /// <summary>
        /// Adds an ND entry, in retention-time order, for each compound of the list that no peak of the table
        /// is identified as (id_no).
        /// </summary>
        public IoModuleResult InsertNDPeaks(IEnumerable<LSSDataProc.LSSCompoundTable.Row> compounds)
        {
            foreach (var row in compounds)
            {
                if (Table.Any(peak => peak.id_no == row.id_no))
                {
                    continue;
                }
                var nd = new LSSPeakData { rt = row.rt, t1 = row.rt, t2 = row.rt, id_no = row.id_no, gr_no = row.group_no, mass = row.mass };
                int index = Table.FindIndex(peak => peak.rt > row.rt);
                Table.Insert(index < 0 ? Table.Count : index, nd);
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// The index of the one peak of this (re-integrated) table that stands for a peak of another table: the
        /// peak whose top lies both within that peak's start/end and within the identification window
        /// [timeRangeStart, timeRangeEnd] around its retention time. -1 when there is none, or more than one
        /// (the peak is overlapped by several peaks at this wavelength). calcBy (area/height) does not change the choice.
        /// </summary>
        public int CalcDRE_GetPeakNoFromRT(short calcBy, long peakRT, long peakStart, long peakEnd, long timeRangeStart, long timeRangeEnd)
        {
            var found = Enumerable.Range(0, Table.Count)
                .Where(i => !IsNDPeak(Table[i]))
                .Where(i => Table[i].rt >= Math.Max(peakStart, timeRangeStart) && Table[i].rt <= Math.Min(peakEnd, timeRangeEnd))
                .ToList();
            return found.Count == 1 ? found[0] : -1;
        }
    }

    /// <summary>
    /// The PDA peak table of one channel.
    /// NativeStructures.S_PDA_PEAK_TBL converts into these members by name.
    /// </summary>
    [Serializable]
    public class PDAPeakTable
    {
        public int DelayTime { get; internal set; }

        public List<PDAPeakTableData> Table { get; internal set; } = new List<PDAPeakTableData>();

        public PDAPeakTable Clone()
        {
            return Tool.DeepCopy(this);
        }

        /// <summary>Removes the ND entries (see LSSPeakTable.IsNDPeak).</summary>
        public void DeleteNDPeaksPDA()
        {
            Table.RemoveAll(peak => LSSPeakTable.IsNDPeak(peak.peak_data));
        }

        /// <summary>Adds ND entries, as LSSPeakTable.InsertNDPeaks does, for the compounds of the channel.</summary>
        public IoModuleResult InsertNDPeaksPDA(LSSDataProc.LSSCompoundTable compoundTable, short channel)
        {
            var peaks = new LSSPeakTable { Table = Table.Select(peak => peak.peak_data).ToList() };
            IoModuleResult ret = peaks.InsertNDPeaks(compoundTable.Rows.Where(row => row.channel == channel));
            Table = peaks.Table.Select(peak => Table.FirstOrDefault(x => x.peak_data == peak) ?? new PDAPeakTableData { peak_data = peak }).ToList();
            return ret;
        }

        /// <summary>The time range (start to end of peak index, 0-based) in which the correction spectrum is searched.</summary>
        public IoModuleResult CalcDRE_GetSearchTimeRange(int index, out long searchStart, out long searchEnd)
        {
            searchStart = searchEnd = 0;
            if (index < 0 || index >= Table.Count)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            searchStart = Table[index].peak_data.t1;
            searchEnd = Table[index].peak_data.t2;
            return IoModuleResult.S_OK;
        }

        /// <summary>The 1-based number of the peak whose start/end hold the time (the one with the nearest top).</summary>
        internal IoModuleResult GetPDAPeakforRT(long rt, out int peakNo)
        {
            peakNo = 0;
            for (int i = 0; i < Table.Count; i++)
            {
                LSSPeakData peak = Table[i].peak_data;
                if (peak.t1 <= rt && rt <= peak.t2 && (peakNo == 0 || Math.Abs(peak.rt - rt) < Math.Abs(Table[peakNo - 1].peak_data.rt - rt)))
                {
                    peakNo = i + 1;
                }
            }
            return peakNo == 0 ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        /// <summary>
        /// The baseline ends of a peak (1-based): the start of the first and the end of the last peak of the
        /// run of touching peaks (one ending where the next starts) that shares its baseline.
        /// </summary>
        internal IoModuleResult GetBaseTimes(int peakNo, out int baseStart, out int baseEnd)
        {
            baseStart = baseEnd = 0;
            if (peakNo < 1 || peakNo > Table.Count)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            int first = peakNo - 1, last = peakNo - 1;
            while (first > 0 && Table[first - 1].peak_data.t2 >= Table[first].peak_data.t1)
            {
                first--;
            }
            while (last < Table.Count - 1 && Table[last].peak_data.t2 >= Table[last + 1].peak_data.t1)
            {
                last++;
            }
            baseStart = Table[first].peak_data.t1;
            baseEnd = Table[last].peak_data.t2;
            return IoModuleResult.S_OK;
        }

        internal IoModuleResult GetBaseTimesFromRT(int rt, out int baseStart, out int baseEnd)
        {
            baseStart = baseEnd = 0;
            IoModuleResult ret = GetPDAPeakforRT(rt, out int peakNo);
            return Tool.Succeeded(ret) ? GetBaseTimes(peakNo, out baseStart, out baseEnd) : ret;
        }
    }
}
