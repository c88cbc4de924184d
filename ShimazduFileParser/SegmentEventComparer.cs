/*
 * Orders spectrum group keys for a SortedList. QTOF data is ordered by retention time alone, and
 * other data by segment number and then event number. Because the SortedList uses this comparer
 * for lookups, the same choice also decides which keys count as the same group.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.Collections.Generic;

namespace ShimazduFileParser
{
    /// <summary>
    /// Key for a group of spectra; which of its fields matter depends on the comparer's mode.
    /// </summary>
    public class SegmentEventInfo
    {
        public int segmentNo { get; set; }
        public int eventNo { get; set; }
        public int retentionTime { get; set; }
    }

    public class SegmentEventComparer : IComparer<SegmentEventInfo>
    {
        /// <summary>
        /// Set once at construction; a SortedList needs its ordering to stay fixed while it holds
        /// keys.
        /// </summary>
        bool isQtofFile = false;
        public SegmentEventComparer(bool isQtofFile)
        {
            this.isQtofFile = isQtofFile;
        }
        
        /// <summary>
        /// Returning 0 makes SortedList treat two keys as equal. Example: non-QTOF keys (segment 1,
        /// event 2, rt 500) and (1, 2, rt 900) compare equal and share one list. With isQtofFile
        /// set, the same keys compare by rt, so 500 sorts before 900.
        /// </summary>
        int IComparer<SegmentEventInfo>.Compare(SegmentEventInfo x, SegmentEventInfo y)
        {

            if (isQtofFile)
            {
                if (x.retentionTime < y.retentionTime)
                {
                    return -1;
                }
                else if (x.retentionTime > y.retentionTime)
                {
                    return 1;
                }
                else
                {
                    return 0; // equal
                }
            }
            else
            {
                if (x.segmentNo < y.segmentNo)
                {
                    return -1;
                }
                else if (x.segmentNo > y.segmentNo)
                {
                    return 1;
                }
                else // x.SegmentNo == y.SegmentNo
                {
                    if (x.eventNo < y.eventNo)
                    {
                        return -1;
                    }
                    else if (x.eventNo > y.eventNo)
                    {
                        return 1;
                    }
                    else return 0; // x.EventNo == y.EventNo
                }
            }
        }
    }
}
