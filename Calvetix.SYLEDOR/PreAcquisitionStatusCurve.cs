/*
 * Exposes blocks of a status log as chromatograms, one per index range, each built on demand. A
 * block's points come from the log items between its inclusive Start and End. For each item, one
 * selector picks the status data and a second picks the float to plot. That value is scaled into
 * an integer intensity and timed against the log's last item.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.SYLEDOR
{
    public class PreAcquisitionStatusCurve : IAcquisitionStatusCurve
    {
        /// <summary>
        /// Builds a new chromatogram on every access and caches nothing, so reading the same index
        /// twice redoes the whole block.
        /// </summary>
        public IChromatogram this[int index] => GetChromatogram(_blocks[index]);
        public int BlockCount => _blocks.Count;

        private StatusLog _statusLog;
        private List<Range<int>> _blocks;
        private System.Func<StatusLogItem, StatusLogData> _statusSelector;
        private System.Func<StatusLogData, float> _propertySelector;
        /// <summary>
        /// Decimal exponent applied as value × 10^-scale. For example, scale -2 turns 12.5 into
        /// 1250, while scale 1 gives 1.25, which becomes 1 after truncation to uint.
        /// </summary>
        private short _scale;

        public PreAcquisitionStatusCurve(
                StatusLog statusLog
              , List<Range<int>> blocks
              , System.Func<StatusLogItem, StatusLogData> statusSelector
              , System.Func<StatusLogData, float> propertySelector
              , short scale)
        {
            _statusLog =  statusLog;
            _blocks = blocks;
            _statusSelector = statusSelector;
            _propertySelector = propertySelector;
            _scale = scale;
        }

        public IEnumerator<IChromatogram> GetEnumerator()
        {
            foreach(var block in _blocks)
                yield return GetChromatogram(block);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IChromatogram GetChromatogram(Range<int> block)
        {
            var chromatogramPoints = new List<ChromatogramPoint>();
            // Times are measured from the last log item, so any item with a smaller elapsed time
            // gets a negative retention time. Last() throws if the log is empty.
            var offsetStatusLogItem = _statusLog.LogItemList.Last();
            // End is inclusive, so a block with Start 3 and End 5 yields three points.
            for (int i = block.Start; i <= block.End; i++)
            {
                var statusLogData = _statusSelector(_statusLog.LogItemList[i]);

                chromatogramPoints.Add(
                    new ChromatogramPoint
                    {
                        Intensity = (uint)(_propertySelector(statusLogData) * System.Math.Pow(10, -_scale)),
                        RetentionTimeMsec = (int)(_statusLog.LogItemList[i].ElapseTimeMsec - offsetStatusLogItem.ElapseTimeMsec),
                        IsSaturate = false
                    });
            }

            var startTime = _statusLog.LogItemList[block.Start].ElapseTimeMsec - offsetStatusLogItem.ElapseTimeMsec;
            var endTime = _statusLog.LogItemList[block.End].ElapseTimeMsec - offsetStatusLogItem.ElapseTimeMsec;
            // The scale is passed through so the chromatogram carries the exponent its intensities
            // were scaled by.
            return new ChromatogramSYLEDOR((int)startTime, (int)endTime, _scale, chromatogramPoints);
        }
    }
}
