/*
 * Holds slice rows, each with a peak number, a retention time and an area, and supports deep
 * copies and difference checks. LSSSliceDataTable.Clone copies the table and then clones every
 * row, so the copy shares no row objects. Both Compare methods return true when the two sides
 * differ.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public class LSSSliceDataTable
    {
        public LSSSliceDataTable()
        {
            Rows = new List<LSSSliceData>();
        }

        public IList<LSSSliceData> Rows { get; private set; }

        internal LSSSliceDataTable Clone()
        {
            LSSSliceDataTable info = (LSSSliceDataTable)MemberwiseClone();
            info.Rows = Rows.Select(row => row.Clone()).ToList();
            return info;
        }

        internal bool Compare(LSSSliceDataTable sliceDataTable)
        {
            // Rows are paired by index through Zip, so the same rows in another order count as
            // different. The count check matters because Zip stops at the shorter list.
            if (sliceDataTable.Rows.Count != Rows.Count ||
                sliceDataTable.Rows.Zip(Rows, (s, d) => s.Compare(d)).Any(o => o))
            {
                return true;
            }
            return false;
        }
    }

    public class LSSSliceData
    {
        private LSSSliceData()
        {
        }

        public int PeakNo { get; private set; }
        public int RT { get; private set; }
        public double Area { get; private set; }

        internal LSSSliceData Clone()
        {
            return (LSSSliceData)MemberwiseClone();
        }

        internal bool Compare(LSSSliceData sliceData)
        {
            // True on any difference; Area uses exact double equality.
            if (sliceData.PeakNo != PeakNo ||
                sliceData.RT != RT ||
                sliceData.Area != Area)
            {
                return true;
            }
            return false;
        }
    }
}
