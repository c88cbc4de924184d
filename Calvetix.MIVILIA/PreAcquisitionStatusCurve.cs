/*
 * Exposes chosen blocks of a status log as chromatograms, one per block. Each access through the
 * indexer or the enumerator builds a new chromatogram. The status selector picks the status data
 * of each log item in the block, the property selector reads one value from it, and that value is
 * scaled by 10 to the power of minus the scale. Times are offsets from the last log item.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// 事前調整用のクロマトデータ
    /// </summary>
    public class PreAcquisitionStatusCurve : IAcquisitionStatusCurve
    {
        private Device.StatusLogMSNT _statusLog;
        private List<Range<int>> _blocks;
        private System.Func<Device.StatusLogItemMSNT, Device.StatusLogData> _statusSelector;
        private System.Func<Device.StatusLogData, float> _propertySelector;
        private short _scale;

        public IChromatogram this[int index] => GetChromatogram(_blocks[index]);

        public int BlockCount => _blocks.Count;

        public PreAcquisitionStatusCurve(Device.StatusLogMSNT statusLog, List<Range<int>> blocks, System.Func<Device.StatusLogItemMSNT, Device.StatusLogData> statusSelector, System.Func<Device.StatusLogData, float> propertySelector, short scale)
        {
            _statusLog = statusLog;
            _blocks = blocks;
            _statusSelector = statusSelector;
            _propertySelector = propertySelector;
            _scale = scale;
        }
        public IEnumerator<IChromatogram> GetEnumerator()
        {
            foreach (var block in _blocks)
                yield return GetChromatogram(block);
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region クロマトデータの作成

        /// <summary>
        /// クロマトデータを作成する
        /// </summary>
        /// <param name="block">プロパティの配列の中でどこからどこまで使用するかを区切る境界線</param>
        /// <returns>作成したクロマトデータ</returns>
        private IChromatogram GetChromatogram(Range<int> block)
        {
            var chromatogram = new List<ChromatogramPoint>();
            // Times are measured from the ElapseTimeMsec of the last item in the whole log, not of
            // the block.
            var firstStatus = _statusLog.LogItemList.Last();
            // Block bounds are inclusive, e.g. Start 5 and End 9 give five points.
            for (var jj = block.Start; jj <= block.End; jj++)
            {
                var status = _statusSelector(_statusLog.LogItemList[jj]);
                // Intensity is truncated to long after scaling, e.g. a value of 12.5 with scale -2
                // gives 12.5 * 100 = 1250; IsSaturate is set to false.
                chromatogram.Add(new ChromatogramPoint()
                {
                    Intensity = (long)(_propertySelector(status) * System.Math.Pow(10, -_scale)),
                    RetentionTimeMsec = (int)(_statusLog.LogItemList[jj].ElapseTimeMsec - firstStatus.ElapseTimeMsec),
                    IsSaturate = false,
                });
            }

            uint startTimeMs = _statusLog.LogItemList[block.Start].ElapseTimeMsec - firstStatus.ElapseTimeMsec;
            int endTimeMs = (int)(_statusLog.LogItemList[block.End].ElapseTimeMsec - firstStatus.ElapseTimeMsec);

            // Start and end times come from the block's first and last items, and the scale is
            // passed along with the points.
            var result = new ChromatogramMIVILIA((int)startTimeMs, endTimeMs, _scale, chromatogram);
            return result;
        }
        #endregion
    }
}
