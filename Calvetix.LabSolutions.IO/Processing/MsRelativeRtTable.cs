/*
 * Converts a peak retention time into a relative time by piecewise-linear mapping through (first,
 * second) reference pairs held in a sorted table. With no reference pairs the time is returned
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represent the table for calculating relative RT from peak rt.
    /// First == peak of peak.peak_rt_table.peak_num_before_cl
    /// Second = peak.peak_start_time
    /// </summary>
    class MsRelativeRtTable
    {
        private readonly IReadOnlyList<(int, int)> _table;

        public MsRelativeRtTable()
        {
            _table = new List<(int, int)>();
        }

        /// <summary>
        /// note: enumerable needs to be ordered by the 2nd item e.g.tableData.OrderBy((a, b) => a.Item2.CompareTo(b.Item2))
        /// </summary>
        public MsRelativeRtTable(IEnumerable<(int, int)> referencePeaks)
        {
            var itemOneHashSet = new HashSet<int>();
            var itemTwoHashSet = new HashSet<int>();
            var list = new List<(int, int)>();
            // Both checks read Item2, so a pair is kept only if no earlier pair had the same
            // second item; later duplicates are dropped.
            foreach (var peak in referencePeaks)
            {
                var itemOne = peak.Item2;
                var itemTwo = peak.Item2;
                if (!(itemOneHashSet.Contains(itemOne) || itemTwoHashSet.Contains(itemTwo)))
                {
                    list.Add(peak);
                    itemOneHashSet.Add(itemOne);
                    itemTwoHashSet.Add(itemTwo);
                }
            }

            // Default tuple ordering sorts by the first item, then by the second.
            list.Sort();
            _table = list;
        }

        public int GetRelativeRt(int peakRt)
        {
            if (_table.Count == 0)
                return peakRt;

            var rt = (double) peakRt;
            var i = 0;
            // Finds the first pair whose second item is at or above rt; if none is, i ends at
            // Count and is clamped to the last pair, so times past the end extrapolate from the
            // last two pairs.
            for (i = 0; i < _table.Count; i++)
            {
                if (rt <= _table[i].Item2)
                    break;
            }

            i = Math.Min(i, _table.Count - 1);

            double result = 0;
            if (i == 0)
            {
                double x1 = _table[i].Item1;
                double x2 = _table[i].Item2;
                // Before the first pair the time is scaled through the origin. Example: with first
                // pair (100, 200) and rt 100, the result is 100 / 200 * 100 = 50.
                result = x1 / x2 * rt;
            }
            else
            {
                double x1 = _table[i - 1].Item1;
                double x2 = _table[i - 1].Item2;
                double x3 = _table[i].Item1;
                double x4 = _table[i].Item2;
                // Interpolates between the two bracketing pairs. Example: pairs (100, 200) and
                // (300, 400) with rt 300 give (300 - 100) / (400 - 200) * (300 - 200) + 100 = 200.
                result = (x3 - x1) / (x4 - x2) * (rt - x2) + x1;
            }

            // The cast truncates toward zero, so 49.9 becomes 49.
            return (int) result;
        }
    }
}
