/*
 * Stores and reads one acquisition run kept in a StreamSet of persistent streams: single-record
 * streams (repository info, acquisition method, pre-acquisition log, base level) and indexed list
 * streams (spectrum headers, centroid and profile spectra, status, errors, sum TIC records,
 * operation log). Each write goes through CriticalSection, which serialises writers on a monitor
 * and makes them wait while Lock(true) holds the semaphore; reads take no lock. AddSpectrum
 * appends header, profile and centroid together, so position i means the same spectrum in all
 * three streams, and the Indexer maps scan and event numbers to those positions. Chromatograms and
 * spectra are assembled from those positions, with mass chromatograms and retention-time
 * conversions cached in a MemoryCache. The segment table is built once at construction from the
 * method's segments that have stored headers, and Complete empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SystemDiagnostics = System.Diagnostics;
using SystemRuntimeCaching = System.Runtime.Caching;
using System.Threading;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA.DataRepository
{
    public class RawDataRepository : IRawDataRepositoryWriter, IDisposable, IRawDataRepositoryReader
    {
        #region private member

        /// <summary>
        /// Holds -1 until SetVersion runs; SetCheckSumAndDataSize writes whatever value is held
        /// here, cast to uint.
        /// </summary>
        private int _version = -1;

        /// <summary>
        /// Cleared by every AddSumTIC and set by AddFinalSumTIC, so a second AddFinalSumTIC with no
        /// AddSumTIC in between stores nothing.
        /// </summary>
        private bool _isCompleteSumTIC = false;

        /// <summary>
        /// Segment number of the sum TIC record being accumulated; 0 means no segment has started,
        /// so the next AddSumTIC always takes its segment-change path.
        /// </summary>
        private int _currentSegmentNo = 0;

        /// <summary>
        /// 1-based cursor of GetSumTIC; AddSumTIC's segment numbers do not move it.
        /// </summary>
        private int _sumTICReadIndex = 0;

        /// <summary>
        /// Sum TIC record still being built by AddSumTIC; it reaches _sumTICStream only when the
        /// segment changes or AddFinalSumTIC runs.
        /// </summary>
        private SumTICInformation _sumTICInformation = new SumTICInformation();

        /// <summary>
        /// Built on first use by GetAcquistionStatusList and reused afterwards; Complete and
        /// Dispose drop it.
        /// </summary>
        private AcquisitionStatusList _acquisitionStatusCache;

        /// <summary>
        /// One list of events per kept segment, holding only events that have at least one stored
        /// header; list position plus one is the 1-based segment number used by the public methods.
        /// </summary>
        private List<List<AcquisitionEventMIVILIA>> _segments;

        /// <summary>
        /// Null until GetBlockInfo fills it; Complete replaces it with an empty list, which
        /// GetBlockInfo then returns as it stands.
        /// </summary>
        private List<Range<uint>> _blocks;

        /// <summary>
        /// Count of one: Lock(true) takes the single slot, and CriticalSection then blocks writers
        /// until Lock(false) gives it back.
        /// </summary>
        private SemaphoreSlim _semaphoreLockSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Maps scan numbers to header positions and event numbers to the ordered header positions
        /// of that event; all scan-based lookups go through it.
        /// </summary>
        private readonly Indexer _indexer;

        /// <summary>
        /// Event number 0 passed to GetNextScanNo selects navigation by loop top instead of by a
        /// real event.
        /// </summary>
        private readonly uint _loopTopEvent = 0;

        private readonly StreamSet _streamSet;

        /// <summary>
        /// Repository info record: version, total stream size and checksum.
        /// </summary>
        private readonly SingleDataStream<FileRepositoryInfo, MessageSerializer<FileRepositoryInfo>> _streamInfo;

        private readonly SingleDataStream<AcquisitionMethodMIVILIA, MessageSerializer<AcquisitionMethodMIVILIA>>
            _acquisitionMethodStream;


        /// <summary>
        /// One header per stored spectrum, at the same position as its centroid and profile
        /// entries.
        /// </summary>
        private readonly IndexedListStream<EventHeader, LengthedMessageSerializer<EventHeader>>
            _spectrumHeaderListStream;

        private readonly IndexedListStream<CentroidSpectrum, LengthedMessageSerializer<CentroidSpectrum>>
            _centroidSpectrumListStream;

        /// <summary>
        /// Gets an empty ScanData from AddSpectrum when no profile is supplied, which keeps its
        /// positions aligned with the headers.
        /// </summary>
        private readonly IndexedListStream<ScanData, LengthedMessageSerializer<ScanData>>
            _profileSpectrumListStream;

        private readonly IndexedListStream<MSNTAcquisitionStatus, LengthedMessageSerializer<MSNTAcquisitionStatus>>
            _acquisitionStatusListStreamMSNT;

        private readonly IndexedListStream<InstrumentErrorInfo, LengthedMessageSerializer<InstrumentErrorInfo>>
            _instrumentErrorInfos;

        private readonly SingleDataStream<StatusLogMSNT, MessageSerializer<StatusLogMSNT>>
            _preaquitisionLogStreamMSNT;

        /// <summary>
        /// One SumTICInformation record per segment, read back in order by GetSumTIC.
        /// </summary>
        private readonly IndexedListStream<SumTICInformation, LengthedMessageSerializer<SumTICInformation>>
            _sumTICStream;

        private readonly IndexedListStream<OperationLogItem, LengthedMessageSerializer<OperationLogItem>>
            _operationLogItemsStream;

        private readonly SingleDataStream<BaseLevelData, MessageSerializer<BaseLevelData>> _baseLevelStream;

        /// <summary>
        /// Keys are built from the request: "MC(...)" for GetMC results, "R2S(...)" and
        /// "S2SLS(...)" for the two steps of retention-time to scan conversion.
        /// </summary>
        private SystemRuntimeCaching.MemoryCache _rawDataCache;

        #endregion

        /// <summary>
        /// Monitor taken by CriticalSection only; the read methods run without it.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// In read mode the stored version is read first, because version 0 switches the centroid
        /// and profile list streams to their multiple-block setting; in write mode that setting is
        /// off and the stored info is never read here.
        /// </summary>
        public RawDataRepository(StreamSet streamSet, bool isReadMode = true)
        {
            _streamSet = streamSet;
            _streamInfo =
                new SingleDataStream<FileRepositoryInfo, MessageSerializer<FileRepositoryInfo>>(
                    streamSet.StreamInfo, false, -1);

            // Evaluated before the centroid and profile streams are created, since their
            // constructors take it.
            var isMultipleBlock = isReadMode ? _streamInfo.Read().Version == 0 : false;

            _acquisitionMethodStream =
                new SingleDataStream<AcquisitionMethodMIVILIA, MessageSerializer<AcquisitionMethodMIVILIA>>(
                    streamSet.AcquisitionMethodStream, false, 1);

            _instrumentErrorInfos = new IndexedListStream<InstrumentErrorInfo, LengthedMessageSerializer<InstrumentErrorInfo>>(
                streamSet.ErrorLogListStream, streamSet.ErrorLogIndexStream, true, -1);

            _centroidSpectrumListStream =
                new IndexedListStream<CentroidSpectrum, LengthedMessageSerializer<CentroidSpectrum>>(
                    streamSet.CentroidSpectrumListStream, streamSet.CentroidSpectrumListIndexStream, isMultipleBlock, 1);

            _spectrumHeaderListStream =
                new IndexedListStream<EventHeader, LengthedMessageSerializer<EventHeader>>(
                    streamSet.SpectrumHeaderListStream, streamSet.SpectrumHeaderListIndexStream, true, 3);

            _profileSpectrumListStream =
                new IndexedListStream<ScanData, LengthedMessageSerializer<ScanData>>(
                    streamSet.ProfileSpectrumListStream, streamSet.ProfileSpectrumListIndexStream, isMultipleBlock, -1);

            _acquisitionStatusListStreamMSNT =
                new IndexedListStream<MSNTAcquisitionStatus, LengthedMessageSerializer<MSNTAcquisitionStatus>>(
                    streamSet.AcquisitionStatusListStream, streamSet.AcquisitionStatusListIndexStream, true, -1);

            _preaquitisionLogStreamMSNT =
                new SingleDataStream<StatusLogMSNT, MessageSerializer<StatusLogMSNT>>(
                    streamSet.PreacquitisionLogStream, false, -1);

            _sumTICStream = new IndexedListStream<SumTICInformation, LengthedMessageSerializer<SumTICInformation>>(
                streamSet.SumTICStream, streamSet.SumTICIndexStream, true, -1);

            _operationLogItemsStream =
                new IndexedListStream<OperationLogItem, LengthedMessageSerializer<OperationLogItem>>(
                    streamSet.OperationLogListStream, streamSet.OperationLogListIndexStream, true, -1);

            _baseLevelStream =
                new SingleDataStream<BaseLevelData, MessageSerializer<BaseLevelData>>(
                    streamSet.BaseLevelStream, false, -1);
            
            // Built after the header and method streams it reads, and before CreateSegmentInfo,
            // which fills its event dictionary.
            _indexer = new Indexer(_spectrumHeaderListStream, _acquisitionMethodStream);

            // Runs once; later writes never rebuild _segments, so segment and event queries
            // reflect the headers that existed when the repository was opened (an empty stream
            // leaves them empty).
            CreateSegmentInfo();

            // Created last; GetMC and the retention-time conversions store their results here.
            _rawDataCache = MemoryCacheHelper.CreateMemoryCache("RawDataRepository", "2", "00:00:01");
        }

        /// <summary>
        /// Toggles the semaphore without stacking: Lock(true) takes it only when it is free and
        /// Lock(false) releases it only when it is held, so repeated calls in the same direction
        /// leave the count at zero or one.
        /// </summary>
        public void Lock(bool isLock)
        {
            if (isLock && _semaphoreLockSlim.CurrentCount > 0)
            {
                _semaphoreLockSlim.Wait();
            }
            else if (!isLock && _semaphoreLockSlim.CurrentCount == 0)
            {
                _semaphoreLockSlim.Release();
            }
        }

        /// <summary>
        /// Writes the info record with size and checksum 0; SetCheckSumAndDataSize later overwrites
        /// it with computed values and reuses the version stored here, so it should follow this
        /// call.
        /// </summary>
        public void SetVersion(uint version)
        {
            CriticalSection(() =>
            {
                _version = (int)version;
                var info = new FileRepositoryInfo { Version = (uint)this._version, StreamSize = 0, CheckSum = 0 };
                _streamInfo.Write(info);
            });
        }

        /// <summary>
        /// Size and checksum are computed inside the critical section, so no write going through
        /// CriticalSection can change the streams between the two calculations and the write.
        /// </summary>
        public void SetCheckSumAndDataSize()
        {
            CriticalSection(() =>
            {
                var info = new FileRepositoryInfo
                    { Version = (uint)this._version, StreamSize = this.CalculateStreamSize(), CheckSum = this.CalculateCheckSum() };
                _streamInfo.Write(info);
            });
        }

        /// <summary>
        /// Empties the operation log when it holds any items; unlike the add methods it does not go
        /// through CriticalSection.
        /// </summary>
        public void ClearAllEventLog()
        {
            if (this._operationLogItemsStream.Count != 0)
            {
                this._operationLogItemsStream.Clear();
            }
        }

        /// <summary>
        /// Only resets the flag that IsDirty reports; nothing is written.
        /// </summary>
        public void ClearStreamDirty()
        {
            this._streamSet.IsDirty = false;
        }

        #region add

        public void SetPreAcquisitionLog(StatusLogMSNT log)
        {
            CriticalSection(() => { this._preaquitisionLogStreamMSNT.Write(log); });
        }

        public void AddAcquisitionStatus(MSNTAcquisitionStatus status)
        {
            CriticalSection(() => { this._acquisitionStatusListStreamMSNT.Add(status); });
        }

        public void AddErrorLog(InstrumentErrorInfo instrumentErrorInfo)
        {
            CriticalSection(() => { this._instrumentErrorInfos.Add(instrumentErrorInfo); });
        }

        /// <summary>
        /// The null check throws before anything is added, so the three streams never get out of
        /// step; the ArgumentNullException passes through CriticalSection to the caller.
        /// </summary>
        public void AddSpectrum(EventHeader eventHeader, CentroidSpectrum centroid, ScanData profile, short segmentNo)
        {
            CriticalSection(() =>
            {
                if (centroid == null || eventHeader == null)
                {
                    throw new ArgumentNullException();
                }

                // Header, profile and centroid are appended in one critical section, giving all
                // three the same position.
                _spectrumHeaderListStream.Add(eventHeader);
                _profileSpectrumListStream.Add(profile ?? new ScanData());
                _centroidSpectrumListStream.Add(centroid);
            });
        }

        /// <summary>
        /// Stores the record in progress once, then resets the accumulator with _currentSegmentNo
        /// 0; a following AddSumTIC with segment 1 starts a fresh record without storing that blank
        /// one.
        /// </summary>
        public void AddFinalSumTIC()
        {
            CriticalSection(() =>
            {
                if (!_isCompleteSumTIC)
                {
                    _isCompleteSumTIC = true;
                    _sumTICStream.Add(_sumTICInformation);
                    _currentSegmentNo = 0;
                    _sumTICInformation = new SumTICInformation { StartRetentionTimeMsec = 0, IsSameInterval = true, EndRetentionTimeMsec = 0, MinInterval = int.MaxValue };

                }
            });
        }

        public void AddOperationLog(OperationLogItem operationLogItem)
        {
            CriticalSection(() => { this._operationLogItemsStream.Add(operationLogItem); });
        }

        /// <summary>
        /// Accumulates the total ion current per loop for the current segment: a segment change
        /// flushes and restarts the record, a new loop appends a LoopInfo, and a repeated loop adds
        /// to the last LoopInfo.
        /// </summary>
        public void AddSumTIC(CentroidSpectrum centroid, EventHeader eventHeader, short segmentNo)
        {
            CriticalSection(() =>
            {
                _isCompleteSumTIC = false;
                // The loop comparison uses the last header already stored, so a new loop is
                // detected only if this method runs before AddSpectrum stores eventHeader.
                var lastEventHeader = new EventHeader();
                if (_spectrumHeaderListStream.Count != 0)
                {
                    lastEventHeader = _spectrumHeaderListStream.GetLast();
                }


                // Segment 1 has no earlier record to store, so the flush is skipped only for it.
                if (_currentSegmentNo != segmentNo)
                {
                    if (segmentNo != 1)
                    {
                        _sumTICStream.Add(_sumTICInformation);
                    }

                    _currentSegmentNo = segmentNo;
                    // The new record starts with one LoopInfo from this scan; its end time is one
                    // millisecond past the start so the range is not empty.
                    _sumTICInformation = new SumTICInformation()
                    {
                        StartRetentionTimeMsec = (int)eventHeader.RetentionTimeMsec,
                        IsSameInterval = true,
                        EndRetentionTimeMsec = (int)eventHeader.RetentionTimeMsec + 1,
                        MinInterval = int.MaxValue,
                        SegmentNo = segmentNo,
                        LoopInfo =
                        {
                            new LoopInfo()
                            {
                                AccumulatedTICIntensity = centroid.GetTIC(), RetentionTimeMsec = (int)eventHeader.RetentionTimeMsec,
                                LoopNum = eventHeader.LoopNumber
                            }
                        }
                    };

                    // The first scan of a segment is fully handled by the new record, so the loop
                    // checks below are skipped.
                    return;
                }

                // A loop number different from the last stored header marks the first scan of a
                // new loop.
                if (lastEventHeader.LoopNumber != eventHeader.LoopNumber)
                {
                    _sumTICInformation.LoopInfo.Add(new LoopInfo {AccumulatedTICIntensity = centroid.GetTIC(), RetentionTimeMsec = (int)eventHeader.RetentionTimeMsec, LoopNum = eventHeader.LoopNumber});
                    _sumTICInformation.EndRetentionTimeMsec = (int)eventHeader.RetentionTimeMsec;

                    var index = _sumTICInformation.LoopInfo.Count - 1;
                    // Intervals are compared once three loops exist. Example: loops at 0, 100, 200
                    // ms give interval 100 equal to 100, so MinInterval becomes 100; a fourth loop
                    // at 350 gives 150, which clears IsSameInterval for good, and from then on
                    // MinInterval is no longer updated.
                    if (_sumTICInformation.IsSameInterval && index >= 2)
                    {
                        var interval = _sumTICInformation.LoopInfo[index].RetentionTimeMsec -
                                       _sumTICInformation.LoopInfo[index - 1].RetentionTimeMsec;
                        var preInterval = _sumTICInformation.LoopInfo[index - 1].RetentionTimeMsec -
                                          _sumTICInformation.LoopInfo[index - 2].RetentionTimeMsec;

                        if (interval != preInterval)
                        {
                            _sumTICInformation.IsSameInterval = false;
                        }

                        if (interval < _sumTICInformation.MinInterval)
                        {
                            _sumTICInformation.MinInterval = interval;
                        }
                    }

                }
                else
                {
                    // Same loop as the last stored header: this scan's TIC is added to the latest
                    // loop entry and the record's end time moves to this scan.
                    var index = _sumTICInformation.LoopInfo.Count - 1;
                    _sumTICInformation.LoopInfo[index].AccumulatedTICIntensity =
                        _sumTICInformation.LoopInfo[index].AccumulatedTICIntensity + centroid.GetTIC();
                    _sumTICInformation.EndRetentionTimeMsec =
                        (int)eventHeader.RetentionTimeMsec;
                }
            });
        }

        /// <summary>
        /// Resets in-memory state only; the sum TIC in progress is discarded, so AddFinalSumTIC
        /// must come first to keep the last segment. Afterwards the segment queries return 0 or
        /// nothing.
        /// </summary>
        public void Complete()
        {
            CriticalSection(() =>
            {
                _sumTICInformation = new SumTICInformation();

                _acquisitionStatusCache = null;

                _segments = new List<List<AcquisitionEventMIVILIA>>();
                _blocks = new List<Range<uint>>();
            });
        }

        public void SetAcquisitionMethod(AcquisitionMethodMIVILIA method)
        {
            CriticalSection(() => 
            {
                _acquisitionMethodStream.Write(method);
            }
            );
        }

        public void SetBaseLevelData(BaseLevelData baseLevel)
        {
            CriticalSection(() => { _baseLevelStream.Write(baseLevel); });
        }

        #endregion

        #region public methods

        /// <summary>
        /// Reports the StreamSet flag that ClearStreamDirty resets.
        /// </summary>
        public bool IsDirty()
        {
            return _streamSet.IsDirty;
        }

        public uint CalculateCheckSum()
        {
            return _streamSet.GetCheckSum();
        }

        public ulong CalculateStreamSize()
        {
            return _streamSet.GetAllStreamSize();
        }

        public uint GetSavedVersion()
        {
            return _streamInfo.Read().Version;
        }

        /// <summary>
        /// The stored checksum is narrowed to ushort on return.
        /// </summary>
        public ushort GetSavedCheckSum()
        {
            return (ushort)_streamInfo.Read().CheckSum;
        }

        public ulong GetSavedDataSize()
        {
            return _streamInfo.Read().StreamSize;
        }

        public AcquisitionMethodMIVILIA GetAcquisitionMethod()
        {
            return _acquisitionMethodStream.Read();
        }

        /// <summary>
        /// Returns the stream object itself rather than a copy, unlike the error and operation
        /// logs, which are returned as arrays.
        /// </summary>
        public ICollection<CentroidSpectrum> GetCentroidSpectra()
        {
            return _centroidSpectrumListStream;
        }

        public ICollection<InstrumentErrorInfo> GetErrorLogList()
        {
            return _instrumentErrorInfos.ToArray();
        }

        public ICollection<OperationLogItem> GetOperationLogList()
        {
            return _operationLogItemsStream.ToArray();
        }

        public ulong GetAllStreamSize()
        {
            return this._streamSet.GetAllStreamSize();
        }


        /// <summary>
        /// Returns an empty list for a negative start, a start at or past the end, or a
        /// non-positive count; the end is clipped. Example: with 10 items, start 8 and count 5
        /// return items 8 and 9.
        /// </summary>
        public ICollection<OperationLogItem> GetOperationLogList(int startIndex, int count)
        {
            var items = new List<OperationLogItem>();
            if (startIndex < 0 || this._operationLogItemsStream.Count <= startIndex || count <= 0)
            {
                return items;
            }

            var endIndex = Math.Min(startIndex + count, this._operationLogItemsStream.Count);
            for (var i = startIndex; i < endIndex; i++)
            {
                items.Add(this._operationLogItemsStream.Get(i));
            }

            return items;
        }

        public ICollection<ScanData> GetProfileSpectra()
        {
            return _profileSpectrumListStream;
        }

        /// <summary>
        /// Taken from the scan number of the last stored header, so it is 0 for an empty stream.
        /// </summary>
        public uint GetExecutedScanCount()
        {
            if (_spectrumHeaderListStream.Count == 0)
            {
                return 0;
            }

            EventHeader lastEventHeader = _spectrumHeaderListStream.GetLast();
            return lastEventHeader.ScanNumber;
        }

        public IAcquisitionStatusList GetAcquistionStatusList()
        {
            // The pre-acquisition log is read once, when the cache is first built.
            return _acquisitionStatusCache ?? (_acquisitionStatusCache = new AcquisitionStatusList(
                       _acquisitionStatusListStreamMSNT,
                       _preaquitisionLogStreamMSNT.Read()));
        }

        /// <summary>
        /// segmentNo is 1-based; anything outside 1 to the segment count gives 0.
        /// </summary>
        public int GetEventCountInSegment(int segmentNo)
        {
            if (segmentNo < 1 || segmentNo > this._segments.Count)
            {
                return 0;
            }

            return _segments[segmentNo - 1].Count;
        }

        /// <summary>
        /// Starts from the loop top reached from scanNo in the given direction, then counts headers
        /// forward from there that share that loop number; 0 when no start position is found.
        /// </summary>
        public int GetEventCountInLoop(uint scanNo, Direction direction)
        {
            var startIndex = _indexer.ScanNoToIndex(GetNextScanNo(scanNo, direction, _loopTopEvent));
            if (startIndex <0)
            {
                return 0;
            }

            var loopNumber = _spectrumHeaderListStream.Get(startIndex).LoopNumber;

            return _spectrumHeaderListStream.CollectMatches((index, item) => item.LoopNumber == loopNumber
                , MassSpectrumMIVILIA.IgnoreScan, startIndex, Direction.Forward).Count();
        }

        public int GetSegmentCount()
        {
            return this._segments.Count;
        }

        /// <summary>
        /// Returns the highest event number over all kept segments, not the number of events:
        /// segments holding events 1, 2 and 5 give 5.
        /// </summary>
        public int GetEventCount()
        {
            if (this._segments.Count == 0)
            {
                return 0;
            }

            return this._segments.SelectMany(x => x).Max(x => x.EventNo);
        }

        /// <summary>
        /// Retention time of the last stored header, or 0 when there is none.
        /// </summary>
        public int GetLastRetentionTime_ms()
        {
            var count = this._spectrumHeaderListStream.Count;
            if (count == 0)
            {
                return 0;
            }

            return (int)this._spectrumHeaderListStream.Get(count - 1).RetentionTimeMsec;
        }

        #endregion

        #region Get Chromatogram

        /// <summary>
        /// TIC points come straight from the stored headers' total intensity, so no spectrum is
        /// read.
        /// </summary>
        public IChromatogram GetTIC(uint eventNo, uint startRTMsec, uint endRTMsec)
        {
            List<ChromatogramPoint> points = new List<ChromatogramPoint>();

            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);

            foreach (int i in indices)
            {
                var eventHeader = _spectrumHeaderListStream.Get(i);
                points.Add(new ChromatogramPoint()
                {
                    Intensity = eventHeader.TotalIntensity,
                    IsSaturate = eventHeader.IsSaturated,
                    RetentionTimeMsec = (int)eventHeader.RetentionTimeMsec,
                });

            }

            // 0 when the event is in no kept segment.
            var segmentNo = EventNoToSegmentNo(eventNo);

            // Despite the names, startIndex and endIndex hold the scan numbers of the first and
            // last header used; both are 0 when no header falls in range.
            var startIndex = indices.Any() ? _spectrumHeaderListStream.Get(indices.First()).ScanNumber : 0;

            var endIndex = indices.Any() ? _spectrumHeaderListStream.Get(indices.Last()).ScanNumber : 0;

            // A null event is reported as Q1Scan by GetAcqMode.
            var eventItem = this.GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);


            return new ChromatogramMIVILIA(ChromatogramType.Tic, segmentNo, eventNo, GetAcqMode(eventItem), startIndex,
                endIndex, points);
        }
        
        /// <summary>
        /// With a mass range the base peak is computed from the centroid spectrum at the same
        /// position; without one the header's stored base peak intensity is used.
        /// </summary>
        public IChromatogram GetBPC(uint eventNo, uint startRTMsec, uint endRTMsec, bool isSpecifiedMassRange,
            uint startMz10mu, uint endMz10mu)
        {
            List<ChromatogramPoint> points = new List<ChromatogramPoint>();

            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);

            foreach (int i in indices)
            {
                ChromatogramPoint point = new ChromatogramPoint()
                {
                    RetentionTimeMsec = (int)_spectrumHeaderListStream.Get(i).RetentionTimeMsec
                };

                if (isSpecifiedMassRange)
                {
                    var res = _centroidSpectrumListStream.Get(i).GetBPC(startMz10mu, endMz10mu);
                    point.Intensity = res.Item1;
                    point.IsSaturate = res.Item2;
                }
                else
                {
                    var eventHeader = _spectrumHeaderListStream.Get(i);
                    point.Intensity = eventHeader.BasePeakIntensity;
                    point.IsSaturate = eventHeader.IsSaturated;
                }

                points.Add(point);
            }

            var segmentNo = EventNoToSegmentNo(eventNo);

            var startIndex = indices.Any() ? _spectrumHeaderListStream.Get(indices.First()).ScanNumber : 0;

            var endIndex = indices.Any() ? _spectrumHeaderListStream.Get(indices.Last()).ScanNumber : 0;

            var eventItem = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);

            return new ChromatogramMIVILIA(segmentNo, eventNo, GetAcqMode(eventItem), startIndex, endIndex, startMz10mu,
                endMz10mu, points);

        }

        /// <summary>
        /// Iterator over stored sum TIC segments, with its own 1-based cursor, separate from the
        /// segment number of AddSumTIC. isNextDataExist is true while segments remain after
        /// the one returned. Past the end it returns an empty SumTIC chromatogram.
        /// </summary>
        public IChromatogram GetSumTIC(bool isResetIndex, out bool isNextDataExist)
        {
            if (isResetIndex)
            {
                _sumTICReadIndex = 1;
            }
            else
            {
                _sumTICReadIndex++;
            }


            var count = _sumTICStream.Count;
            // Past the last record the caller gets an empty SumTic chromatogram. Example: with 3
            // records, a reset gives record 1, the next calls give 2 and 3 (the third with
            // isNextDataExist false), and a fourth call gets the empty result.
            if (count < _sumTICReadIndex)
            {
                isNextDataExist = false;
                return new ChromatogramMIVILIA(ChromatogramType.SumTic, new SumTICInformation());
            }

            if (count == _sumTICReadIndex)
            {
                isNextDataExist = false;
            }
            else
            {
                isNextDataExist = true;
            }

            // The cursor is 1-based while stream positions start at 0.
            var sumTICInformation = _sumTICStream.Get(_sumTICReadIndex - 1);
            return new ChromatogramMIVILIA(ChromatogramType.SumTic, sumTICInformation);
        }

        /// <summary>
        /// Each point sums the integrated intensities of every requested m/z range in the centroid
        /// spectrum at that position, and is saturated when any range is.
        /// </summary>
        public IChromatogram GetMIC(uint eventNo, uint startRTMsec, uint endRTMsec, IEnumerable<MzRange> mzRangeList)
        {
            List<ChromatogramPoint> points = new List<ChromatogramPoint>();

            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);

            var eventItem = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);
            var acqMode = GetAcqMode(eventItem);
            

            // The SIM flag is passed to each integration, so SIM events are integrated differently
            // from scan events.
            bool isSIM = acqMode == EventAcqMode.Q1Sim;

            foreach (int i in indices)
            {
                var centroid = _centroidSpectrumListStream.Get(i);
                var sumList = mzRangeList.Select(x =>
                    centroid.CalculateIntegratedIntensity(x.StartMz10mu, x.EndMz10mu, isSIM));

                points.Add(new ChromatogramPoint()
                {
                    Intensity = (uint)sumList.Sum(x => x.Item1),
                    IsSaturate = sumList.Any(x => x.Item2),
                    RetentionTimeMsec = (int)_spectrumHeaderListStream.Get(i).RetentionTimeMsec
                });
            }

            var segmentNo = EventNoToSegmentNo(eventNo);

            var startIndex = indices.Any() ? _spectrumHeaderListStream.Get(indices.First()).ScanNumber : 0;

            var endIndex = indices.Any() ? _spectrumHeaderListStream.Get(indices.Last()).ScanNumber : 0;

            return new ChromatogramMIVILIA(ChromatogramType.Mic, segmentNo, eventNo, acqMode, startIndex, endIndex,
                points);
        }

        /// <summary>
        /// Results are cached under a key made of all requested arguments, so repeated calls with
        /// the same arguments return the same cached object.
        /// </summary>
        public IChromatogram GetMC(uint eventNo, int channelNo, uint startRTMsec, uint endRTMsec,
            uint startMz10mu, uint endMz10mu)
        {
            var key = $"MC({eventNo},{channelNo},{startRTMsec},{endRTMsec},{startMz10mu},{endMz10mu})";
            var data = this._rawDataCache[key] as ChromatogramMIVILIA;
            if (data != null)
            {
                return data;
            }

            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);

            var mzRange = new MzRange(startMz10mu, endMz10mu);

            var isIntAveraged = false;
            var eventItem = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);
            var isProfile = false;
            // Scan events get their m/z range adjusted and are integrated. A null event, like any
            // non-scan event, takes the other branch and is treated as profile data.
            if (eventItem?.IsScan() == true)
            {
                mzRange.AdjustMzRangeForMC();
                isIntAveraged = false;

            }
            else
            {
                isProfile = true;

                // For non-scan events an end m/z of 0 switches to GetMassChromatogram instead of
                // integration.
                if (endMz10mu == 0)
                {
                    isIntAveraged = true;
                }
                else
                {
                    isIntAveraged = false;
                }
            }
            // isProfile is passed as LoadChromatogramPoints' isSIM argument.
            var points = LoadChromatogramPoints(indices, isIntAveraged, mzRange, isProfile);

            var segmentNo = EventNoToSegmentNo(eventNo);

            var startIndex = indices.Length != 0 ? _spectrumHeaderListStream.Get(indices[0]).ScanNumber : 0;

            var endIndex = indices.Length != 0
                ? _spectrumHeaderListStream.Get(indices[indices.Length - 1]).ScanNumber
                : 0;

            // The chromatogram carries the m/z range after any adjustment, which may differ from
            // the arguments in the cache key.
            data = new ChromatogramMIVILIA(segmentNo, eventNo, channelNo, GetAcqMode(eventItem),
                startIndex, endIndex, mzRange.StartMz10mu, mzRange.EndMz10mu, points.ToArray());

            _rawDataCache.Add(key, data, MemoryCacheHelper.CreateSlidingCacheItemPolicy(9));

            return data;
        }

        /// <summary>
        /// One mass chromatogram over the whole run per range; channels are numbered from 1 in list order.
        /// </summary>
        public ICollection<IChromatogram> GetMultiMC(uint eventNo, IEnumerable<MzRange> mzRangeList)
        {
            // Each channel goes through GetMC with its own channel number, so each is cached on
            // its own key.
            return mzRangeList.Select((x, i) => GetMC(eventNo, i + 1, 0, 0, x.StartMz10mu, x.EndMz10mu)).ToList();
        }


        /// <summary>
        /// Builds one point per header position, retrying the whole pass once after an
        /// OutOfMemoryException.
        /// </summary>
        private List<ChromatogramPoint> LoadChromatogramPoints(int[] indices, bool isIntAveraged,
            MzRange mzRange, bool isSIM)
        {
            var isRetried = false;


            while (true)
            {
                try
                {
                    List<ChromatogramPoint> points = new List<ChromatogramPoint>(indices.Length);
                    foreach (int i in indices)
                    {
                        var centroid = _centroidSpectrumListStream.Get(i);
                        uint intensity;
                        bool isSaturate;
                        // Not averaged means integrated intensity over the range; averaged uses
                        // the centroid's mass chromatogram value.
                        if (!isIntAveraged)
                        {
                            (intensity, isSaturate) = centroid.CalculateIntegratedIntensity(mzRange.StartMz10mu,
                                mzRange.EndMz10mu, isSIM);
                        }
                        else
                        {
                            (intensity, isSaturate) = centroid.GetMassChromatogram(mzRange.StartMz10mu, mzRange.EndMz10mu);
                        }

                        points.Add(new ChromatogramPoint()
                        {                            
                            Intensity = intensity,
                            IsSaturate = isSaturate,
                            RetentionTimeMsec = (int)_spectrumHeaderListStream.Get(i).RetentionTimeMsec
                        });
                    }

                    return points;
                }
                catch (OutOfMemoryException e)
                {
                    if (isRetried)
                    {
                        Debugger.DebugLog.OutputError(e.Message);
                        Debugger.DebugLog.OutputError(e.StackTrace);
                        Debugger.DebugLog.OutputError($"Working Set Memory Size : {System.Environment.WorkingSet}");
                        Debugger.DebugLog.OutputError("Is retried : true");
                        throw;
                    }

                    Debugger.DebugLog.OutputWarning(e.Message);
                    Debugger.DebugLog.OutputWarning(e.StackTrace);
                    Debugger.DebugLog.OutputWarning($"Working Set Memory Size : {System.Environment.WorkingSet}");
                    Debugger.DebugLog.OutputWarning("Is retried : false");
                    isRetried = true;
                    _rawDataCache.Trim(100);
                }
            }
        }

        #endregion

        #region Get Spectrum, RT


        /// <summary>
        /// Counts centroid entries, which equals the header count as long as spectra are added only
        /// through AddSpectrum.
        /// </summary>
        public int GetSpectrumCount()
        {
            return this._centroidSpectrumListStream.Count;
        }

        /// <summary>
        /// Builds a spectrum from the first requested scan's header and the centroid and profile
        /// data of all requested scans, subtracts any background blocks, relabels the spectrum
        /// type, and totals the intensities.
        /// </summary>
        public IMassSpectrumMIVILIA GetMassSpectrum(SpectrumCondition condition)
        {
            var massSpectrum = new MassSpectrumMIVILIA();

            // Only the first scan number locates the header; null is returned when it maps to no
            // position.
            var indices = _indexer.ScanNoToIndex(condition.SpecScanNoList.FirstOrDefault());
            if (indices < 0)
            {
                return null;
            }

            var eventHeader = _spectrumHeaderListStream.Get(indices);
            var eventNo = eventHeader.EventNumber;

            var acqEvent = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);

            massSpectrum.ScanNo = condition.SpecScanNoList.First();
            massSpectrum.SpecScanNo = condition.SpecScanNoList;
            massSpectrum.BackgroundSettings = condition.BackgroundSettings;
            massSpectrum.SegmentNo = EventNoToSegmentNo(eventNo);
            massSpectrum.EventNo = eventNo;
            massSpectrum.RetentionTimeMsec = eventHeader.RetentionTimeMsec;
            massSpectrum.AcqMode = GetAcqMode(acqEvent);
            massSpectrum.SpecType = condition.SpecType;
            massSpectrum.CentroidDataList = GetCentroidSpectrum(condition.SpecScanNoList, condition.SpecType,
                condition.IsExcludedSaturationSpectrum, acqEvent.IsSIM());
            massSpectrum.ProfileDataList = GetProfileSpectrum(condition.SpecScanNoList, condition.SpecType,
                condition.IsExcludedSaturationSpectrum);
            // Set only when saturated spectra are excluded from an average of at least one scan
            // and neither centroid nor profile data remains.
            massSpectrum.IsAllSpectrumSaturate = condition.IsExcludedSaturationSpectrum &&
                                                 massSpectrum.SpecType == SpectrumType.Average &&
                                                 condition.SpecScanNoList.Any() &&
                                                 !massSpectrum.CentroidDataList.Any() &&
                                                 !massSpectrum.ProfileDataList.Any();
            // Empty data that the saturation flag does not account for is reported as not
            // acquired.
            massSpectrum.IsNotAcquired = !massSpectrum.IsAllSpectrumSaturate && !massSpectrum.CentroidDataList.Any() &&
                                         !massSpectrum.ProfileDataList.Any();

            foreach (var background in condition.BackgroundSettings)
            {
                var centroidListArray = new List<MassSpectrumDataPoint[]>(background.Blocks.Count);
                // Each block's centroid intensities are scaled by its weight and by the block
                // count before the blocks are averaged. Example: two blocks of weight 0.5 and an
                // intensity of 1000 give 1000 × 0.5 × 2 = 1000.
                var baseAvgCount = background.Blocks.Count(); //背景平均数
                foreach (var block in background.Blocks)
                {
                    // A one-scan block is read as a single spectrum, a larger block as an average;
                    // saturation exclusion and m/z sorting are off for backgrounds.
                    var centroidArray = GetCentroidSpectrum(block.ScanNos,
                        block.ScanNos.Count == 1 ? SpectrumType.Single : SpectrumType.Average, false, false);
                    foreach (var col in centroidArray)
                    {
                        col.Intensity = (uint)(col.Intensity * block.Weight * baseAvgCount);
                    }

                    centroidListArray.Add(centroidArray);


                    // Profile backgrounds are scaled by weight only and subtracted block by block,
                    // while centroid backgrounds are averaged over the blocks and subtracted once
                    // per setting.
                    var profile = GetProfileSpectrum(block.ScanNos,
                        block.ScanNos.Count == 1 ? SpectrumType.Single : SpectrumType.Average, false);
                    foreach (var massSpectrumDataPoint in profile)
                    {
                        massSpectrumDataPoint.Intensity = (uint)(massSpectrumDataPoint.Intensity * block.Weight);
                    }
                    massSpectrum.ProfileDataList =
                        SpectrumCalculator.SubtractProfileSpectrum(massSpectrum.ProfileDataList, profile);
                }

                var centroidAvgArray =
                    SpectrumCalculator.AverageCentroidSpectrum(centroidListArray, false);
                massSpectrum.CentroidDataList =
                    SpectrumCalculator.SubtractCentroidSpectrum(massSpectrum.CentroidDataList, centroidAvgArray);
            }

            // With more than one background setting, average-based types become AveComplex and all
            // others Complex; with one setting, the first block's type decides the new label for
            // Single and Average, and other types keep their label.
            if (condition.BackgroundSettings.Count > 0)
            {
                if (massSpectrum.BackgroundSettings.Count > 1)
                {
                    if (massSpectrum.SpecType == SpectrumType.Average ||
                        massSpectrum.SpecType == SpectrumType.AveSub ||
                        massSpectrum.SpecType == SpectrumType.AveAveSub)
                    {
                        massSpectrum.SpecType = SpectrumType.AveComplex;
                    }
                    else
                    {
                        massSpectrum.SpecType = SpectrumType.Complex;
                    }
                }
                else
                {
                    switch (massSpectrum.SpecType)
                    {
                        case SpectrumType.Single:
                            massSpectrum.SpecType = massSpectrum.BackgroundSettings[0].Blocks[0].Type == SpectrumType.Average
                                ? SpectrumType.Average
                                : SpectrumType.Subtract;
                            break;
                        
                        case SpectrumType.Average:
                            massSpectrum.SpecType = massSpectrum.BackgroundSettings[0].Blocks[0].Type == SpectrumType.Average
                                ? SpectrumType.AveAveSub
                                : SpectrumType.AveSub;
                            break;
                    }
                }
            }
            

            // Totals and base peak are computed after background subtraction; the strict
            // comparison keeps the first point on a tie for base peak.
            foreach (var d in massSpectrum.CentroidDataList)
            {
                massSpectrum.CentroidTotalIntensity += d.Intensity;
                if (massSpectrum.BasepeakIntensity < d.Intensity)
                {
                    massSpectrum.BasepeakIntensity = d.Intensity;
                    massSpectrum.BasePeakMz10000u = d.Mz_0_0001u;
                }
            }

            if (massSpectrum.ProfileDataList.Count > 0)
            {
                foreach (var data in massSpectrum.ProfileDataList)
                {
                    massSpectrum.ProfileTotalIntensity += data.Intensity;
                    if (massSpectrum.ProfileMaxIntensity < data.Intensity)
                    {
                        massSpectrum.ProfileMaxIntensity = data.Intensity;
                    }
                }
            }

            return massSpectrum;
        }

        #endregion

        #region Convert

        /// <summary>
        /// Scan numbers past the last executed scan are clamped to it: with 500 scans, scan 800
        /// returns the retention time of scan 500. Returns 0 when the scan maps to no position.
        /// </summary>
        public uint ScanNoToRetentionTimeMsec(uint scanNo)
        {
            var executedCount = GetExecutedScanCount();
            if (executedCount < scanNo)
            {
                scanNo = executedCount;
            }
            var index = _indexer.ScanNoToIndex(scanNo);
            if (index < 0)
            {
                return 0;
            }

            return _spectrumHeaderListStream.Get(index).RetentionTimeMsec;
        }


        public IList<uint> ScanNoToRetentionTimeMsec(IList<uint> scanNoList)
        {
            return scanNoList.Select(ScanNoToRetentionTimeMsec).ToArray();
        }

        /// <summary>
        /// Times before the first or after the last header return that header's scan; in between,
        /// the nearer of the two neighbouring headers wins.
        /// </summary>
        public uint RetentionTimeMsecToScanNo(uint retentionTime_ms)
        {
            if (_spectrumHeaderListStream.Count == 0)
            {
                return 0;
            }

            var first = _spectrumHeaderListStream.First();
            if (retentionTime_ms <= first.RetentionTimeMsec)
            {
                return first.ScanNumber;
            }


            var last = _spectrumHeaderListStream.GetLast();
            if (retentionTime_ms >= last.RetentionTimeMsec)
            {
                return last.ScanNumber;
            }

            var (_, result) = _spectrumHeaderListStream.NearBySearch(
                (_, value) => value.RetentionTimeMsec.CompareTo(retentionTime_ms), (value1, value2) =>
                {
                    // The uint difference wraps when the header is earlier, but the int cast
                    // restores the sign: 1000 − 1100 becomes −100, and Abs gives 100.
                    var vt1 = Math.Abs((int)(value1.RetentionTimeMsec - retentionTime_ms));
                    var vt2 = Math.Abs((int)(value2.RetentionTimeMsec - retentionTime_ms));
                    if (vt1 > vt2)
                    {
                        return ListStreamExtension.NearResult.Second;
                    }

                    // On equal distance the first candidate is kept: headers at 1000 and 1200 ms
                    // with a request of 1100 return the 1000 ms scan.
                    return ListStreamExtension.NearResult.First;
                });

            return result.ScanNumber;
        }

        public IList<uint> RetentionTimeMsecToScanNo(IList<uint> retentionTimeList)
        {
            return retentionTimeList.Select(RetentionTimeMsecToScanNo).ToArray();
        }

        /// <summary>
        /// Converts in two cached steps: retention time to nearest scan keyed by time only, then
        /// that scan to the scan of eventNo in the same loop keyed by scan and event.
        /// </summary>
        public uint RetentionTimeMsecToScanNo(uint retentionTime, uint eventNo)
        {
            var key = $"R2S({retentionTime})";
            uint ret;
            if (this._rawDataCache.Contains(key))
            {
                ret = (uint)this._rawDataCache[key];
            }
            else
            {
                ret = RetentionTimeMsecToScanNo(retentionTime);
                this._rawDataCache.Add(key, ret, MemoryCacheHelper.CreateSlidingCacheItemPolicy(1));
            }


            // A scan of 0 (empty stream) or event 0 skips the second step and returns the nearest
            // scan itself.
            if (ret == 0 || eventNo == 0)
            {
                return ret;
            }

            var key2 = $"S2SLS({ret},{eventNo})";
            uint ret2;
            if (this._rawDataCache.Contains(key2))
            {
                ret2 = (uint)this._rawDataCache[key2];
            }
            else
            {
                ret2 = ScanNoToSameLoopScanNo(ret, eventNo);
                this._rawDataCache.Add(key2, ret2, MemoryCacheHelper.CreateSlidingCacheItemPolicy(1));
            }

            return ret2;
        }

        public IList<uint> RetentionTimeMsecToScanNo(IList<uint> retentionTimeList, uint eventNo)
        {
            return retentionTimeList.Select(x => RetentionTimeMsecToScanNo(x, eventNo)).ToArray();
        }

        /// <summary>
        /// Returns 0 when the scan maps to no header position.
        /// </summary>
        public uint ScanNoToEventNo(uint scanNo)
        {
            var index = _indexer.ScanNoToIndex(scanNo);
            if (index < 0)
            {
                return 0;
            }

            return _spectrumHeaderListStream.Get(index).EventNumber;
        }

        /// <summary>
        /// Returns one loop time per input scan: the loop retention-time difference to the next
        /// input scan, and for the last input scan a value found from the following loop top.
        /// </summary>
        public IList<uint> ScanNoToLoopTime(IList<uint> scanNoList)
        {
            var loopTimeArray = new List<uint>();

            var preHeader = _spectrumHeaderListStream.Get(_indexer.ScanNoToIndex(scanNoList.First()));

            foreach (var header in scanNoList.Skip(1)
                .Select(x => _spectrumHeaderListStream.Get(_indexer.ScanNoToIndex(x))))
            {
                loopTimeArray.Add(header.LoopRetentionTimeMsec - preHeader.LoopRetentionTimeMsec);
                preHeader = header;
            }


            // Event 0 means loop-top navigation; a result of 0 means the position was not found,
            // so the last entry becomes 0.
            var loopTopScanNo = this.GetNextScanNo(preHeader.ScanNumber, Direction.Forward, _loopTopEvent);
            if (loopTopScanNo == 0)
            {
                loopTimeArray.Add(0);
            }
            else if (loopTopScanNo != preHeader.ScanNumber)
            {
                var loopTopHeader = _spectrumHeaderListStream.Get(_indexer.ScanNoToIndex(loopTopScanNo));
                loopTimeArray.Add(loopTopHeader.LoopRetentionTimeMsec - preHeader.LoopRetentionTimeMsec);
            }
            else if (loopTimeArray.Any())
            {
                loopTimeArray.Add(loopTimeArray[loopTimeArray.Count - 1]);
            }
            else
            {
                var tapLoopNum = _spectrumHeaderListStream.Get(_indexer.ScanNoToIndex(loopTopScanNo)).LoopNumber;
                for (var scanNo = loopTopScanNo - 1; scanNo > 0; scanNo--)
                {
                    var header = _spectrumHeaderListStream.Get(_indexer.ScanNoToIndex(scanNo));
                    if (header.LoopNumber != tapLoopNum)
                    {
                        if (header.LoopRetentionTimeMsec < preHeader.LoopRetentionTimeMsec)
                        {
                            loopTimeArray.Add(preHeader.LoopRetentionTimeMsec - header.LoopRetentionTimeMsec);
                        }
                        else
                        {
                            loopTimeArray.Add(0);
                        }
                        break;
                    }
                }
            }

            // Guarantees at least one entry, so a non-empty input always yields as many loop times
            // as scan numbers.
            if (!loopTimeArray.Any())
            {
                loopTimeArray.Add(0);
            }

            return loopTimeArray;
        }
        
        /// <summary>
        /// Both segmentNo and index are 1-based; anything out of range returns 0.
        /// </summary>
        public uint GetEventNo(int segmentNo, int index)
        {
            if (segmentNo < 1 || segmentNo > this._segments.Count || index < 1 || index > _segments[segmentNo - 1].Count)
            {
                return 0;
            }


            return (uint)_segments[segmentNo - 1][index - 1].EventNo;
        }

        /// <summary>
        /// Event 0 navigates by loop tops; any other event number selects navigation within events,
        /// and other Direction values throw ArgumentNullException.
        /// </summary>
        public uint GetNextScanNo(uint scanNo, Direction direction, uint eventNo)
        {
            var index = _indexer.ScanNoToIndex(scanNo);
            if (index < 0)
            {
                return 0;
            }
            if (_loopTopEvent == eventNo)
            {
                if (direction != Direction.Current)
                {
                    // Searches from the neighbouring position in the given direction for the first
                    // header of a different loop, then takes that loop's top; when none is found
                    // the current loop's top is returned. Example: from a scan in loop 5, Reverse
                    // reaches the top of loop 4.
                    if (Direction.Forward == direction || Direction.Reverse == direction)
                    {
                        var loopNumber = _spectrumHeaderListStream.Get(index).LoopNumber;
                        var (headerIndex, header) = _spectrumHeaderListStream.FindFirst(
                            (_, item) => !(item.LoopNumber == loopNumber), MassSpectrumMIVILIA.IgnoreScan,
                            index + (Direction.Reverse == direction ? -1 : 1), direction);

                        scanNo = headerIndex < 0
                            ? scanNo
                            : header.ScanNumber;
                    }
                    else
                    {
                        throw new ArgumentNullException();
                    }
                }

                return GetLoopTopScanNo(scanNo);
            }


            // Current returns eventNo's scan in the same loop as scanNo.
            if (direction == Direction.Current)
            {
                return ScanNoToSameLoopScanNo(scanNo, eventNo);
            }

            // The neighbour is looked up within the event of scanNo itself; eventNo here only
            // chose this branch.
            if (Direction.Forward == direction || Direction.Reverse == direction)
            {
                return GetPreNextScanNoInSameEvent(scanNo, direction);
            }

            throw new ArgumentNullException();
        }

        public uint GetPreNextScanNoInSameEvent(uint startScanNo, Direction direction)
        {
            var index = this._indexer.ScanNoToIndex(startScanNo);
            if (index < 0)
            {
                return 0;
            }

            var eventNo = this._spectrumHeaderListStream.Get(index).EventNumber;
            // The event's positions are searched by scan number, so they must be in ascending scan
            // order.
            var eventNoIndices = this._indexer.EventNoToIndices(eventNo);
            var headerIndex = eventNoIndices
                .BinarySearch((_, eventIndex) =>
                    this._spectrumHeaderListStream.Get(eventIndex).ScanNumber.CompareTo(startScanNo)).Item1;

            if (headerIndex < 0)
            {
                return 0;
            }

            // Steps one position back or forward within the event; stepping off either end returns
            // 0.
            var dif = direction == Direction.Reverse ? -1 : 1;

            headerIndex += dif;
            if (headerIndex < 0 || headerIndex >= eventNoIndices.Count)
            {
                return 0;
            }

            return this._spectrumHeaderListStream.Get(eventNoIndices[headerIndex]).ScanNumber;
        }

        public uint ScanNoToSameLoopScanNo(uint srcScanNo, uint dstEventNo)
        {
            var index = this._indexer.ScanNoToIndex(srcScanNo);
            if (index < 0)
            {
                return 0;
            }
            var loopNumber = this._spectrumHeaderListStream.Get(index).LoopNumber;
            var indices = this._indexer.EventNoToIndices(dstEventNo);
            // The binary search by loop number relies on loop numbers ascending along the
            // destination event's positions; 0 means that event has no scan in the source loop.
            var (resultIndex, _) = indices.BinarySearch((int _, int headerIndex) =>
                this._spectrumHeaderListStream.Get(headerIndex).LoopNumber.CompareTo(loopNumber));
            if (resultIndex < 0)
            {
                return 0;
            }

            return this._spectrumHeaderListStream.Get(indices[resultIndex]).ScanNumber;
        }

        /// <summary>
        /// Walks every position of the event; both scan bounds are inclusive.
        /// </summary>
        public IList<uint> GetSaturateScanList(uint startScanNo, uint endScanNo, uint eventNo)
        {
            var results = new List<uint>();
            foreach (var index in this._indexer.EventNoToIndices(eventNo))
            {
                var evHeader = this._spectrumHeaderListStream.Get(index);
                if (startScanNo <= evHeader.ScanNumber && evHeader.ScanNumber <= endScanNo && evHeader.IsSaturated)
                {
                    results.Add(evHeader.ScanNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Nearest scan to the time first, then the top of that scan's loop.
        /// </summary>
        public uint GetLoopTopScanNoFromRetentionTime(uint retentionTimeMsec)
        {
            var scanNo = RetentionTimeMsecToScanNo(retentionTimeMsec);

            return GetLoopTopScanNo(scanNo);
        }

        /// <summary>
        /// Uses the event's first and last header positions; all four outputs stay 0 when the event
        /// has no scans.
        /// </summary>
        public void GetStartEndRTScanNoCentroid(uint eventNo, out uint startRTMsec, out uint endRTMsec,
            out uint startScanNo, out uint endScanNo)
        {
            startRTMsec = 0;
            endRTMsec = 0;
            startScanNo = 0;
            endScanNo = 0;
            var indices = this._indexer.EventNoToIndices(eventNo);
            if (indices.Any())
            {
                var startHeader = this._spectrumHeaderListStream.Get(indices.First());
                startRTMsec = startHeader.RetentionTimeMsec;
                startScanNo = startHeader.ScanNumber;
                var endHeader = this._spectrumHeaderListStream.Get(indices[indices.Count - 1]);
                endRTMsec = endHeader.RetentionTimeMsec;
                endScanNo = endHeader.ScanNumber;
            }
        }

        /// <summary>
        /// Counts stored scans of scan-type events only, and only when the method outputs profile
        /// data; otherwise 0.
        /// </summary>
        public int GetProfileScanCount()
        {
            var method = this.GetAcquisitionMethod();
            if (method.InstParam.OutputsProfile)
            {
                return method.EventList.Events.Where(x => x.IsScan()).Select(x => x.EventNo)
                    .SelectMany(x => this._indexer.EventNoToIndices((uint)x)).Count();
            }
            
            return 0;
        }

        #endregion

        /// <summary>
        /// Collects headers backward from the scan's position that share its loop number; the last
        /// one collected is the earliest found, taken as the loop top.
        /// </summary>
        private uint GetLoopTopScanNo(uint scanNo)
        {
            var indices = _indexer.ScanNoToIndex(scanNo);
            if (indices < 0)
            {
                return 0;
            }
            var loopNumber = _spectrumHeaderListStream.Get(indices).LoopNumber;

            var res = _spectrumHeaderListStream
                .CollectMatches((index, item) => loopNumber == item.LoopNumber, MassSpectrumMIVILIA.IgnoreScan, indices,
                    Direction.Reverse);

            return res.Last().value.ScanNumber;
        }

        #region Private Methods

        /// <summary>
        /// Keeps method segments whose first event starts at or before the last stored retention
        /// time, registers their events with the indexer, drops events with no stored headers, then
        /// drops segments left empty. Example: a run ending at 600000 ms drops a segment starting
        /// at 900000 ms.
        /// </summary>
        private void CreateSegmentInfo()
        {
            if (_spectrumHeaderListStream.Count == 0)
            {
                _segments = new List<List<AcquisitionEventMIVILIA>>();
                return;
            }

            var totalTime = GetLastRetentionTime_ms();

            this._segments = this.GetAcquisitionMethod().EventList.Segments.Where(x =>
                x.First().StartTimeMsec <= totalTime).ToList();

            var eventNoList = new List<uint>();

            this._segments.ForEach(x => x.ForEach(y => eventNoList.Add((uint)y.EventNo)));
            this._indexer.CreateEventNoToIndicesDictionary(eventNoList);

            foreach (var events in this._segments)
            {
                var removeEvents = new List<AcquisitionEventMIVILIA>();
                foreach (var ev in events)
                {
                    if (!this._indexer.EventNoToIndices((uint)ev.EventNo).Any())
                    {
                        removeEvents.Add(ev);
                    }
                }

                foreach (var removeEvent in removeEvents)
                {
                    events.Remove(removeEvent);
                }
            }

            this._segments = this._segments.Where(x => x.Count > 0).ToList();
        }

        /// <summary>
        /// Merges segments into time blocks using each segment's first event: an overlap with an
        /// existing block widens it, otherwise a new block is added. Example: [0,1000] then
        /// [800,2000] gives [0,2000]. Only the first overlapping block is widened.
        /// </summary>
        private Range<uint>[] GetBlockInfo()
        {
            if (_blocks == null)
            {
                _blocks = new List<Range<uint>>();
                foreach (var segment in _segments)
                {
                    var ev = segment.First();
                    var aRange = _blocks.FirstOrDefault(x => ev.EndTimeMsec >= x.Start && ev.StartTimeMsec <= x.End);

                    if (aRange != null)
                    {
                        aRange.Start = Math.Min(aRange.Start, ev.StartTimeMsec);
                        aRange.End = Math.Max(aRange.End, ev.EndTimeMsec);
                    }
                    else
                    {
                        _blocks.Add(new Range<uint>() { Start = ev.StartTimeMsec, End = ev.EndTimeMsec });
                    }
                }
            }

            return _blocks.ToArray();
        }

        private int[] GetIndicesForChromatogram(uint eventNo, uint startRTMsec, uint endRTMsec)
        {
            // An end time of 0 means no upper limit.
            if (endRTMsec == 0)
            {
                endRTMsec = uint.MaxValue;
            }

            // Returns the position p with RT(p) ≤ rt < RT(p+1); times before the first scan give 0
            // and times at or after the last give the last position. The search range stops one
            // short of the end so index + 1 stays valid.
            int BinarySearch(List<int> indices, uint rt)
            {
                if (indices.Count <= 0)
                {
                    return -1;
                }

                if (rt < _spectrumHeaderListStream.Get(indices[0]).RetentionTimeMsec)
                {
                    return 0;
                }

                if (rt >= _spectrumHeaderListStream.Get(indices[indices.Count - 1]).RetentionTimeMsec)
                {
                    return indices.Count - 1;
                }

                return indices.BinarySearch((index, value) =>
                {
                    if (_spectrumHeaderListStream.Get(indices[index]).RetentionTimeMsec > rt)
                    {
                        return 1;
                    }

                    if (_spectrumHeaderListStream.Get(indices[index + 1]).RetentionTimeMsec <= rt)
                    {
                        return -1;
                    }

                    return 0;
                }, 0, indices.Count - 2).Item1;
            }

            var eventIndices = _indexer.EventNoToIndices(eventNo);
            // Events with fewer than two scans are returned whole, whatever the time range.
            if (eventIndices.Count < 2)
            {
                return eventIndices.ToArray();
            }

            // The start rounds down to the scan at or before it. Example: RTs 0, 100, 200, 300
            // with a range of 150 to 250 give positions 1 and 2, i.e. the scans at 100 and 200 ms.
            int startTimeIndex = BinarySearch(eventIndices, startRTMsec);
            int endTimeIndex = BinarySearch(eventIndices, endRTMsec);

            return eventIndices.Skip(startTimeIndex).Take(endTimeIndex - startTimeIndex + 1).ToArray();
        }

        /// <summary>
        /// Returns the 1-based segment holding the event, or 0 when no kept segment holds it.
        /// </summary>
        private int EventNoToSegmentNo(uint eventNo)
        {
            for (var i = 0; i < this._segments.Count; i++)
            {
                if (this._segments[i].Any(x => x.EventNo == eventNo))
                {
                    return i + 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs a write under _lock. If Lock(true) holds the semaphore, the writer blocks here
        /// until Lock(false) releases it, then releases it again at once so the count stays at one.
        /// Only an ObjectDisposedException (the repository closed while locked) is swallowed; any
        /// other failed write (such as the ArgumentNullException from AddSpectrum) reaches the caller.
        /// </summary>
        private void CriticalSection(Action action)
        {
            try
            {
                lock (this._lock)
                {
                    if (this._semaphoreLockSlim.CurrentCount == 0)
                    {
                        this._semaphoreLockSlim.Wait();
                        this._semaphoreLockSlim.Release();
                    }
                    action.Invoke();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }


        /// <summary>
        /// No scans give an empty array; Single reads only the first scan; any other type averages
        /// all listed scans.
        /// </summary>
        private MassSpectrumDataPoint[] GetCentroidSpectrum(IList<uint> scanNoList, SpectrumType spectrumType,
            bool isExcludedSaturationSpectrum, bool isSortByMz)
        {
            if (scanNoList.Count <= 0)
            {
                return new MassSpectrumDataPoint[] { };
            }

            if (spectrumType == SpectrumType.Single)
            {
                return _centroidSpectrumListStream.Get(_indexer.ScanNoToIndex(scanNoList.First())).ToSpectrum(isSortByMz)
                    .ToArray();
            }


            var centroidList = scanNoList.Select(x =>
                _centroidSpectrumListStream.Get(_indexer.ScanNoToIndex(x)).ToSpectrum(isSortByMz).ToArray()).ToArray();
            return SpectrumCalculator.AverageCentroidSpectrum(centroidList, isExcludedSaturationSpectrum);
        }


        /// <summary>
        /// Averaging passes the header positions together with the per-scan loop times from
        /// ScanNoToLoopTime, one per scan, to the profile average.
        /// </summary>
        private MassSpectrumDataPoint[] GetProfileSpectrum(IList<uint> scanNoList, SpectrumType spectrumType,
            bool isExcludedSaturationSpectrum)
        {
            if (scanNoList.Count <= 0)
            {
                return new MassSpectrumDataPoint[] { };
            }

            if (spectrumType == SpectrumType.Single)
            {
                return _profileSpectrumListStream.Get(_indexer.ScanNoToIndex(scanNoList.First())).ToSpectrum()
                    .ToArray();
            }


            var profileList = scanNoList.Select(x => _indexer.ScanNoToIndex(x)).ToArray();
            var loopTimeList = ScanNoToLoopTime(scanNoList);

            return SpectrumCalculator.AverageProfileSpectrum(_profileSpectrumListStream, profileList, loopTimeList,
                isExcludedSaturationSpectrum);
        }

        public BaseLevelData GetBaseLevelData()
        {
            return this._baseLevelStream.Read();
        }

        /// <summary>
        /// A null event or a scan event counts as Q1Scan; every other event counts as Q1Sim.
        /// </summary>
        private EventAcqMode GetAcqMode(AcquisitionEventMIVILIA acqEvent)
        {
            return acqEvent == null || acqEvent.IsScan() ? EventAcqMode.Q1Scan : EventAcqMode.Q1Sim;
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Makes Dispose run its body once; later calls do nothing.
        /// </summary>
        private bool disposedValue = false;

        public void Dispose()
        {
            Dispose(true);
        }


        /// <summary>
        /// Disposes the indexer, semaphore, every stream and the cache only when called from
        /// Dispose(), then drops in-memory state in either case.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
             if (!disposedValue)
             {
                if (disposing)
                {
                    _indexer?.Dispose();
                    _semaphoreLockSlim?.Dispose();
                    _streamInfo?.Dispose();
                    _acquisitionMethodStream?.Dispose();
                    _spectrumHeaderListStream?.Dispose();
                    _centroidSpectrumListStream?.Dispose();
                    _profileSpectrumListStream?.Dispose();
                    _acquisitionStatusListStreamMSNT?.Dispose();
                    _instrumentErrorInfos?.Dispose();
                    _preaquitisionLogStreamMSNT?.Dispose();
                    _sumTICStream?.Dispose();
                    _operationLogItemsStream?.Dispose();
                    _baseLevelStream?.Dispose();
                    _rawDataCache?.Dispose();
                }

                _sumTICInformation = null;
                _acquisitionStatusCache = null;
                _segments = null;
                _blocks = null;
                disposedValue = true;
             }
        }

        #endregion
    }
}
