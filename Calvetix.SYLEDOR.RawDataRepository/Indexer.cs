/*
 * Maps acquisition event numbers and scan numbers to positions in the spectrum-header list,
 * caching each answer in a dictionary that is only ever added to. EventNoToIndices reads the
 * event's start and end times from the acquisition method, binary-searches the header bracketing
 * the start time, walks back to an earlier header with the same loop number, then collects forward
 * headers carrying that event number until a stop condition on loop time holds.
 * CreateEventNoToIndicesDictionary fills the same cache for many events in one pass over all
 * headers. ScanNoToIndex binary-searches by scan number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR.Debugger;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// 生データ格納ファイルに対するイベントに紐づく波形の取得クラス
    /// </summary>
    public class Indexer
    {
        private readonly Dictionary<uint, List<int>> _eventNoToScanIndex = new Dictionary<uint, List<int>>();
        private readonly Dictionary<uint, int> _scanNoToIndex = new Dictionary<uint, int>();

        private readonly IndexedListStream<EventHeader, LengthedMessageSerializer<EventHeader>> _spectrumHeaderListStream;
        private readonly SingleDataStream<AcquisitionMethod, MessageSerializer<AcquisitionMethod>> _method;

        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="spectrumHeaderListStream">SpectrumHeaderのリストストリーム</param>
        /// <param name="method">AcquisitionMethod</param>
        public Indexer(IndexedListStream<EventHeader, LengthedMessageSerializer<EventHeader>> spectrumHeaderListStream,
            SingleDataStream<AcquisitionMethod, MessageSerializer<AcquisitionMethod>> method)
        {
            _spectrumHeaderListStream = spectrumHeaderListStream;
            _method = method;
        }

        /// <summary>
        /// イベント番号からスキャン番号を取得する関数
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>スキャン番号のリスト</returns>
        public IList<int> EventNoToIndices(uint eventNo)
        {
            // The cached List itself is returned, so a caller that changes it changes the cache.
            if (_eventNoToScanIndex.TryGetValue(eventNo, out var result))
            {
                return result;
            }

            result = new List<int>();
            var eventMethod = _method.Read().EventList.GetEventByEventId((int)eventNo);
            // イベントが見つからなかった場合は、空の結果を返す（条件作成用に取得しているため）
            if (eventMethod == null)
            {
                DebugLog.OutputError($"Not found event, eventNo : {eventNo}, num of events : {_method.Read().EventList.Events.Count}");
                return result;
            }

            // 開始時間以前の最後のスキャンのインデックスを調べる
            var headerAtEventStart = (index: 0, value: _spectrumHeaderListStream.First());

            // 最後のスペクトルより前のスペクトルに対するインデックスは-1となるため、
            // 最後のスペクトルに対する操作は不要
            if (2 <= _spectrumHeaderListStream.Count)
            {
                // The comparer returns 0 when this header is at or before the start and the next
                // is after it, 1 to go left and -1 to go right; with header times 100, 200, 300
                // and start 250, index 0 gives -1 and index 1 gives 0. The range stops at Count -
                // 2 because each probe reads index + 1.
                headerAtEventStart = _spectrumHeaderListStream.BinarySearch((index, scan) =>
                {
                    // 次のスペクトルが、指定時間より後
                    if (_spectrumHeaderListStream.Get(index + 1).RetentionTimeMsec > eventMethod.StartTimeMsec)
                    {
                        // このスペクトルが、指定時間以下
                        if (_spectrumHeaderListStream.Get(index).RetentionTimeMsec <=
                            eventMethod.StartTimeMsec)
                        {
                            return 0;
                        }
                        else
                        { // このスペクトルが、指定時間より後
                            return 1;
                        }
                    }

                    // 次のスペクトルが、指定時間以下（まだこちら側）
                    return -1;
                }, 0, _spectrumHeaderListStream.Count - 2);
            }

            // A negative index, as when the start precedes every header, leaves the result empty.
            if (0 <= headerAtEventStart.index)
            {
                // The Select assigns each match's index as a side effect and ToList forces it to
                // run, so this ends as the last index produced by the backward walk, or 0 if none
                // matched.
                var loopTopHeaderIndex = 0;
                // 該当する時間前の最寄のスキャンのループ番号を探す
                _spectrumHeaderListStream.CollectMatches(
                        (_, item) => item.LoopNumber == headerAtEventStart.value.LoopNumber,
                        MassSpectrumSYLEDOR.IgnoreScan,
                        headerAtEventStart.index, 
                        Direction.Prev)
                 .Select(x => loopTopHeaderIndex = x.index)
                 .ToList();

                // Captured by both lambdas below: the match predicate updates it and the stop
                // predicate reads it, so it holds the loop number of the latest match when the
                // stop test runs.
                var lastFindScanLoopNumber = 0u;

                result = _spectrumHeaderListStream
                         .CollectMatches((_, item) =>
                         {
                             // 該当イベント番号
                             if (item.EventNumber == eventNo)
                             {
                                 lastFindScanLoopNumber = item.LoopNumber;
                                 return true;
                             }

                             return false;
                         },
                             MassSpectrumSYLEDOR.IgnoreScan,
                             // ループを抜けている
                             (_, item) => item.LoopRetentionTimeMsec > eventMethod.EndTimeMsec &&
                                          // 該当スキャンのループ番号より後のループ番号
                                          item.LoopEventNumber > lastFindScanLoopNumber,
                             loopTopHeaderIndex,
                             Direction.Next)
                         .Select(x => x.index)
                         .ToList();
            }

            // Empty results from a negative search index are cached, while the missing-event path
            // returns earlier without caching and logs again on each call.
            _eventNoToScanIndex[eventNo] = result;
            return result;
        }

        /// <summary>
        /// Builds the cache for a set of events in one forward pass over every header from index 0,
        /// with no start-time search; events missing from the method get no entry, and found events
        /// overwrite any entry cached before.
        /// </summary>
        public void CreateEventNoToIndicesDictionary(IList<uint> allEventNo)
        {
            var result = new Dictionary<uint, (List<int> index, uint lastLoopNumber, AcquisitionEvent eventMethod, bool done)>();
            var eventList = _method.Read().EventList;
            for (var i = 0; i < allEventNo.Count; ++i)
            {
                var eventNoInt = (int)allEventNo[i];
                var eventMethod = eventList.GetEventByEventId(eventNoInt);
                // イベントが見つからなかった場合は、空の結果を返す（条件作成用に取得しているため）
                if (eventMethod == null)
                {
                    DebugLog.OutputError($"Not found event, eventNo : {eventNoInt}, num of events : {eventList.Events.Count}");
                    continue;
                }

                // Dictionary.Add throws ArgumentException if allEventNo lists the same event
                // twice.
                result.Add(allEventNo[i], (new List<int>(), 0, eventMethod, false));
            }

            (List<int> index, uint lastLoopNumber, AcquisitionEvent eventMethod, bool done) eventMethodSet =
                (new List<int>(), 0, new AcquisitionEvent(), false);
            for (var i = 0; i < _spectrumHeaderListStream.Count; ++i)
            {
                var scan = _spectrumHeaderListStream.Get(i);
                // ビジー状態のスキャンは除外する
                if (!MassSpectrumSYLEDOR.IgnoreScan(i, scan))
                {
                    // The tuple is a value copy, so it is written back below for done and
                    // lastLoopNumber to persist; its List is shared by reference.
                    if (result.TryGetValue(scan.EventNumber, out eventMethodSet) &&
                        eventMethodSet.done == false)
                    {
                        // The scan is added before the end test, so the scan that marks the event
                        // done is itself included.
                        eventMethodSet.index.Add(i);
                        eventMethodSet.lastLoopNumber = scan.LoopNumber;
                        if (scan.LoopRetentionTimeMsec > eventMethodSet.eventMethod.EndTimeMsec &&
                            scan.LoopEventNumber > eventMethodSet.lastLoopNumber)
                        {
                            eventMethodSet.done = true;
                        }

                        result[scan.EventNumber] = eventMethodSet;
                    }
                }
            }

            foreach (var val in result)
            {
                var key = val.Key;
                // Each list is copied into the cache, replacing any earlier entry for that event.
                _eventNoToScanIndex[key] = new List<int>(val.Value.index);
            }
        }

        /// <summary>
        /// スキャン番号からインデックスを返す関数
        /// </summary>
        /// <param name="scanNo">スキャン番号</param>
        /// <returns>インデックス</returns>
        public int ScanNoToIndex(uint scanNo)
        {
            var index = -1;

            if (_scanNoToIndex.TryGetValue(scanNo, out index))
            {
                return index;
            }

            // The binary search needs ScanNumber to rise with index; whatever index it returns,
            // including a not-found one, is cached.
            index = _spectrumHeaderListStream.BinarySearch((_, value) => value.ScanNumber.CompareTo(scanNo)).index;

            _scanNoToIndex[scanNo] = index;

            return index;
        }
    }
}
