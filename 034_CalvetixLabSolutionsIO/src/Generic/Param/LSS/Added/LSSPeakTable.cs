using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// The peak table of one detector channel (missing from the first commit; written from its callers).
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
    }

    /// <summary>
    /// The PDA peak table of one channel (missing from the first commit; written from its callers).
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
