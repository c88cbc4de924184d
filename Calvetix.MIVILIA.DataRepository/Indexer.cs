/*
 * Maps event numbers and scan numbers to positions in the spectrum header stream, caching each
 * answer. EventNoToIndices handles one event. It binary-searches for the header at the event's
 * start time and walks back over headers of that loop. It then collects that event's headers going
 * forward until a loop lies past the event's end. CreateEventNoToIndicesDictionary fills the same
 * cache for many events in one forward pass over all headers. ScanNoToIndex binary-searches by
 * scan number. The method stream supplies each event's start and end times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Debugger;
using Calvetix.MIVILIA.Device;
namespace Calvetix.MIVILIA.DataRepository
{
    public class Indexer : IDisposable
    {
        private readonly IndexedListStream<EventHeader, LengthedMessageSerializer<EventHeader>> _spectrumHeaderListStream;
        private readonly SingleDataStream<AcquisitionMethodMIVILIA, MessageSerializer<AcquisitionMethodMIVILIA>> _method;

        public Indexer(IndexedListStream<EventHeader, LengthedMessageSerializer<EventHeader>> spectrumHeaderListStream,
            SingleDataStream<AcquisitionMethodMIVILIA, MessageSerializer<AcquisitionMethodMIVILIA>> method)
        {
            _spectrumHeaderListStream = spectrumHeaderListStream;
            _method = method;
        }

        public List<int> EventNoToIndices(uint eventNo)
        {
            if (_eventNoToScanIndex.TryGetValue(eventNo, out List<int> matchIndices))
            {
                return matchIndices;
            }

            matchIndices = new List<int>();

            var eventMethod = _method.Read().EventList.GetEventByEventId((int)eventNo);
            // An unknown event returns an empty list that is not cached, so the lookup and the log
            // repeat on the next call.
            if (eventMethod == null)
            {
                DebugLog.OutputError($"Not found event, eventNo : {eventNo}, num of events : {_method.Read().EventList.Events.Count}");
                return matchIndices;
            }
            (int, EventHeader) headerAtEventStart = (-1, null);
            if (_spectrumHeaderListStream.Count > 0)
            {
                headerAtEventStart = (0, _spectrumHeaderListStream.First());
                if (_spectrumHeaderListStream.Count >= 2)
                {
                    // The comparator gives 0 where this header is at or before the event start and
                    // the next one is after it, and -1 while the next one is still at or before
                    // it. The range ends at Count - 2 because index + 1 is read.
                    headerAtEventStart = _spectrumHeaderListStream.BinarySearch((index, scan) =>
                        _spectrumHeaderListStream.Get(index + 1).RetentionTimeMsec <= eventMethod.StartTimeMsec ? -1 :
                        (_spectrumHeaderListStream.Get(index).RetentionTimeMsec <= eventMethod.StartTimeMsec ? 0 : 1), 0,
                        _spectrumHeaderListStream.Count - 2);
                }
            }
            if (headerAtEventStart.Item1 >= 0)
            {
                // Every reverse match overwrites this through the Select side effect, and ToList
                // forces the walk. It ends as the last index that walk yields, or 0 if there is
                // none.
                int loopTopHeaderIndex = 0;
                _spectrumHeaderListStream
                    .CollectMatches(
                        (index, item) => item.LoopNumber == headerAtEventStart.Item2.LoopNumber, MassSpectrumMIVILIA.IgnoreScan, headerAtEventStart.Item1, Direction.Reverse)
                    .Select(x => loopTopHeaderIndex = x.Item1)
                    .ToList();
                // Set by the match predicate, so the end condition can compare against the latest
                // matched header. The walk ends once a header's loop retention time is past the
                // event end and its LoopEventNumber exceeds this value.
                uint lastFindScanLoopNumber = 0;
                matchIndices = _spectrumHeaderListStream.CollectMatches((index, item) =>
                {
                    if (item.EventNumber == eventNo)
                    {
                        lastFindScanLoopNumber = item.LoopNumber;
                        return true;
                    }
                    return  false;
                },
                    MassSpectrumMIVILIA.IgnoreScan, (index, item) =>item.LoopRetentionTimeMsec > eventMethod.EndTimeMsec && item.LoopEventNumber > lastFindScanLoopNumber, loopTopHeaderIndex, Direction.Forward)
                    .Select(x => x.Item1).ToList();
            }
            // Also caches the empty list when no start header was found.
            _eventNoToScanIndex[eventNo] = matchIndices;
            return matchIndices;
        }

        public void CreateEventNoToIndicesDictionary(IList<uint> allEventNo)
        {
            // Per event: the collected indices, the loop of the last collected header, the method
            // event, and whether collection has ended.
            Dictionary<uint, (List<int> Indices, uint LoopNumber, AcquisitionEventMIVILIA Event, bool IsFinished)> dict = new Dictionary<uint, (List<int>, uint, AcquisitionEventMIVILIA, bool)>();
            AcquisitionEventListMIVILIA acquisitionEventList = _method.Read().EventList;
            for (int i = 0; i < allEventNo.Count; i++)
            {
                int eventNo = (int)allEventNo[i];
                var acquisitionEvent = acquisitionEventList.GetEventByEventId(eventNo);
                if (acquisitionEvent == null)
                {
                    DebugLog.OutputError($"Not found event, eventNo : {eventNo}, num of events : {acquisitionEventList.Events.Count}");
                    continue;
                }
                // A repeated event number in allEventNo makes Add throw ArgumentException.
                dict.Add(allEventNo[i], (new List<int>(), 0, acquisitionEvent, false));
            }
            for (int i = 0; i < _spectrumHeaderListStream.Count; i++)
            {
                var header = _spectrumHeaderListStream.Get(i);
                if (MassSpectrumMIVILIA.IgnoreScan(i, header))
                    continue;
                if (dict.TryGetValue(header.EventNumber, out (List<int> indices, uint loop, AcquisitionEventMIVILIA acquisitionEvent, bool isFinished) value))
                {
                    if (value.isFinished)
                        continue;
                    value.indices.Add(i);
                    value.loop = header.LoopNumber;
                    // Loop was just set to this header's LoopNumber, so the check compares
                    // LoopEventNumber with it; the header that ends collection is itself kept.
                    if (header.LoopRetentionTimeMsec > value.acquisitionEvent.EndTimeMsec &&
                        header.LoopEventNumber > value.loop)
                    {
                        value.isFinished = true; 
                    }
                    // The tuple is a value type, so loop and isFinished persist only when written
                    // back; the list is shared and needs no write-back.
                    dict[header.EventNumber] = value;
                }
            }
            foreach (KeyValuePair<uint, (List<int> Indices, uint LoopNumber, AcquisitionEventMIVILIA Event, bool IsFinished)> item in dict)
            {
                uint eventNo = item.Key;
                // Overwrites any cached entry, including ones from EventNoToIndices, with a copy
                // of the list.
                _eventNoToScanIndex[eventNo] = new List<int>(item.Value.Indices);
            }
        }

        public int ScanNoToIndex(uint scanNo)
        {
            int result = -1;
            if (_scanNoToIndex.TryGetValue(scanNo, out result))
            {
                return result;
            }
            // Whatever index the search reports, found or not, is cached for this scan number.
            result = _spectrumHeaderListStream.BinarySearch((int index, EventHeader value) => value.ScanNumber.CompareTo(scanNo)).Item1;
            _scanNoToIndex[scanNo] = result;
            return result;
        }

        private Dictionary<uint, List<int>> _eventNoToScanIndex = new Dictionary<uint, List<int>>();
        private Dictionary<uint, int> _scanNoToIndex = new Dictionary<uint, int>();

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the caches are released; the streams passed in are left to their owner, and
                // lookups after disposal hit a null dictionary.
                _eventNoToScanIndex = null;
                _scanNoToIndex = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
