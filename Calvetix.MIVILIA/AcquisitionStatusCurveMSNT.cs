/*
 * Shows one selected value of a status list as a sequence of chromatograms, one per block of list
 * positions. Each chromatogram is built on demand, by indexing or enumeration. The statuses whose
 * position falls in the block are kept, the selected value is scaled by 10^-scale, and the
 * retention time is capped at int.MaxValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// One monitored value of the acquisition statuses as chromatograms, one per block of
    /// status indexes. The value is scaled by 10^-scale.
    /// </summary>
    public class AcquisitionStatusCurveMSNT : IAcquisitionStatusCurve
    {
        private readonly ICollection<MSNTAcquisitionStatus> _statusList;
        /// <summary>
        /// Ranges of positions in the status collection's enumeration order, with Start and End
        /// both inclusive.
        /// </summary>
        private readonly List<Range<int>> _blocks;
        private readonly Func<MSNTAcquisitionStatus, float> _propertySelector;
        private readonly short _scale;

        public AcquisitionStatusCurveMSNT(ICollection<MSNTAcquisitionStatus> statusList, List<Range<int>> blocks, Func<MSNTAcquisitionStatus, float> propertySelector, short scale)
        {
            _statusList = statusList;
            _blocks = blocks;
            _propertySelector = propertySelector;
            _scale = scale;
        }

        public IChromatogram this[int index] => GetChromatogram(_blocks[index]);

        public int BlockCount => _blocks.Count;

        public IEnumerator<IChromatogram> GetEnumerator()
        {
            foreach (var block in _blocks)
                yield return GetChromatogram(block);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IChromatogram GetChromatogram(Range<int> block)
        {
            // The whole collection is filtered once per block. Example: with scale 2, a value of
            // 1234.5 becomes 12.345, which truncates to 12.
            var points = _statusList.Where((value, index) => block.Start <= index && index <= block.End)
                .Select(status => new ChromatogramPoint
                {
                    Intensity = (long)(_propertySelector(status) * Math.Pow(10, -_scale)),
                    RetentionTimeMsec = (int)Math.Min(int.MaxValue, status.RetentionTimeMsec),
                    IsSaturate = false
                }).ToList();
            // A block that matches no status leaves the list empty, and First then throws.
            return new ChromatogramMIVILIA(points.First().RetentionTimeMsec, points.Last().RetentionTimeMsec, _scale, points);
        }
    }
}
