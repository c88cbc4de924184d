/*
 * Pre-allocates header and information for new instances and selects the event parameters active
 * at a given retention time.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;

namespace Calvetix.SYLEDOR.Device
{
    /// <summary>
    /// 取得パラメータ
    /// </summary>
    public sealed partial class AcquisitionParameter
    {
        /// <summary>
        /// 生成時にヘッダと取得情報を初期化します。
        /// </summary>
        partial void OnConstruction()
        {
            Header = new AcquisitionEventHeader();
            Information = new AcquisitionInformation();
        }

        /// <summary>
        /// 指定したRetention Timeにおけるイベントの取得パラメータを取得します。
        /// </summary>
        /// <param name="retentionTimeMsec">Retention Time(msec)</param>
        public IEnumerable<EventParameter> GetEventsByRetentionTime(uint retentionTimeMsec)
        {
            // The window is half-open: an event with start 1000 and end 2000 matches 1000 through
            // 1999, but not 2000. The query is deferred, so it reads EventParameterList when
            // enumerated, and an empty list yields an empty sequence.
            var ret = EventParameterList.OrderBy(x => x.EventNo).Where((x) =>
            x.EventStartTimeMsec <= retentionTimeMsec && retentionTimeMsec < x.EventEndTimeMsec);
            return ret ?? new List<EventParameter>();
        }
    }
}
