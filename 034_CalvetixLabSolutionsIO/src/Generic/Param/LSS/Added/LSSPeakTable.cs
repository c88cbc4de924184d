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
    }
}
