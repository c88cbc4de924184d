/*
 * Stores one acquisition run in a set of serialized streams and answers queries over it.
 * Single-value streams hold the instrument configuration, acquisition method, parameters, logs,
 * base level and a version/size/checksum record. Indexed list streams hold per-scan headers,
 * centroid and profile spectra, statuses, error and operation logs and sum-TIC records. Most
 * writes go through CriticalSection, which runs them one at a time under a lock and holds them
 * while Lock(true) keeps the semaphore. Readers turn scan and event numbers into list positions
 * through the Indexer, then read the header and spectra at that same position, because AddSpectrum
 * appends all three together; from these they build chromatograms, spectra and time/scan
 * conversions. The segment list is built once in the constructor, Complete replaces it and the
 * status and block caches, and AddSumTIC keeps a running per-segment record in memory that is
 * appended on a segment change or by AddFinalSumTIC.
 */
using Google.Protobuf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// Both the writer and reader interfaces are served by the same stream objects. The
    /// constructor's isReadMode flag only changes how the header and spectrum streams are opened
    /// and whether the info stream is read at start.
    /// </summary>
    public class FileRepository : IRawDataRepositoryWriter, IRawDataRepositoryReader         
    {
        /// <summary>
        /// Event number 0 serves as a marker in GetNextScanNo: passing it requests movement between
        /// loop tops instead of movement within one event. GetEventCountInLoop and ScanNoToLoopTime
        /// use it that way.
        /// </summary>
        readonly uint _loopTopEvent = 0;

        /// <summary>
        /// Starts false, so an AddFinalSumTIC before any AddSumTIC still appends the initially
        /// constructed, empty SumTICInformation to the sum-TIC stream.
        /// </summary>
        private bool _isCompleteSumTIC = false;
        /// <summary>
        /// Segment number of the record that AddSumTIC is accumulating. It starts at 0 and
        /// AddFinalSumTIC puts it back to 0, so the next AddSumTIC with any nonzero segment number
        /// opens a new record.
        /// </summary>
        private int _currentSegmentNo;
        /// <summary>
        /// Read cursor of GetSumTIC. Because it starts at 0 and is incremented before use, a first
        /// call without reset reads record 0, just as a reset call does.
        /// </summary>
        private int _sumTICReadIndex;
        /// <summary>
        /// The version stays -1 until SetVersion is called.
        /// </summary>
        private int _version = -1;
        /// <summary>
        /// Built on first use by GetAcquistionStatusList and set back to null only by Complete.
        /// Statuses appended later through AddAcquisitionStatus do not clear it.
        /// </summary>
        private AcquisitionStatusList _acquisitionStatusCache = null;


        // Event番号毎のScanリストを格納する構造のSegmentリスト
        private List<List<AcquisitionEvent>> _segments = null;

        // Block情報
        private List<Range<uint>> _blocks = null;

        // スキャン始点終点情報キャッシュ
        private SumTICInformation _sumTICInformation = new SumTICInformation();

        // イベント番号と対応するScan番号、IndexのDictionary
        private readonly Indexer _indexer;

        // イベントヘッダのメモリリークを防ぐために、ヘッダのメモリ上にキャッシュできる数を決める
        // 一定時間に最大300未満のヘッダが生成される（400だとメモリリークが見られる）ため、
        // スキャン生成の速度50倍で動作しても速度が追いつくように、ヘッダ生成の最低速度の10倍でキャッシュサイズを決定する。
        // なお、リークの有無で検証したケースは以下。
        // ・Posi C1 Full Scan                  (スキャン生成の速度：50、ヘッダ生成の最低速度：1/frame）
        // ・Posi C1 Full Scan, advanced        (スキャン生成の速度：50、ヘッダ生成の最低速度：1/frame）
        // ・Posi C1 SIM                        (スキャン生成の速度：50、ヘッダ生成の最低速度：1/frame）
        // ・Posi C1 Full Scan + SIM x 2        (スキャン生成の速度：50、ヘッダ生成の最低速度：5/frame）
        // ・MRM                                (スキャン生成の速度：50、ヘッダ生成の最低速度：20/frame）
        // ・SIM + MRM x 2                      (スセン生成の速度：50、ヘッダ生成の最低速度：20/frame）
        // ・Full Scan + SIM x 10 + LabTool     (スキャン生成の速度：50、ヘッダ生成の最低速度：15/frame）
        // ・Full Scan + SIM x 30 + LabTool     (スキャン生成の速度：50、ヘッダ生成の最低速度：35/frame）
        private const int EventHeaderMaxCacheCount = 360000;

        // それぞれのストリーム
        readonly StreamSet _streamSet;
        /// <summary>
        /// Holds one FileRepositoryInfo record with version, stream size and checksum. SetVersion
        /// writes it with size and checksum 0, and SetCheckSumAndDataSize rewrites it with computed
        /// values. Read mode reads it in the constructor.
        /// </summary>
        readonly SingleDataStream<FileRepositoryInfo, MessageSerializer<FileRepositoryInfo>> _streamInfo;
        /// <summary>
        /// Each single-data stream holds one serialized message. The Set methods Write it inside
        /// CriticalSection, and the Get methods Read it without taking the lock.
        /// </summary>
        readonly SingleDataStream<Device.InstrumentConfiguration, MessageSerializer<Device.InstrumentConfiguration>> _configStream;
        readonly SingleDataStream<AcquisitionMethod, MessageSerializer<AcquisitionMethod>> _acquisitionMethodStream;
        readonly SingleDataStream<AcquisitionInterfaceParam, MessageSerializer<AcquisitionInterfaceParam>> _acquisitionInterfaceParameterStream;
        readonly SingleDataStream<TuningParameter, MessageSerializer<TuningParameter>> _tuningParameterStream;

        /// <summary>
        /// Per-scan event headers. AddSpectrum appends to this list and the two spectrum lists
        /// together, and the Indexer translates scan and event numbers into positions in it; every
        /// reader then uses those positions on all three lists.
        /// </summary>
        readonly IndexedListStream<Device.EventHeader, LengthedMessageSerializer<Device.EventHeader>> _spectrumHeaderListStream;
        readonly IndexedListStream<CentroidSpectrum, LengthedMessageSerializer<CentroidSpectrum>> _centroidSpectrumListStream;
        readonly IndexedListStream<Device.ScanData, LengthedMessageSerializer<Device.ScanData>> _profileSpectrumListStream;
        /// <summary>
        /// Acquisition statuses. GetAcquistionStatusList builds its cached list over this stream
        /// together with the pre-acquisition log.
        /// </summary>
        readonly IndexedListStream<Device.CoMSAcquisitionStatus, LengthedMessageSerializer<Device.CoMSAcquisitionStatus>> _acquisitionStatusListStream;
        /// <summary>
        /// Error infos, appended by AddErrorLog and handed out as the stream object itself by
        /// GetErrorLogList.
        /// </summary>
        readonly IndexedListStream<Device.InstrumentErrorInfo, LengthedMessageSerializer<Device.InstrumentErrorInfo>> _instrumentErrorInfos;

        /// <summary>
        /// Written by SetPreAcquisitionLog and read when GetAcquistionStatusList builds its cache.
        /// </summary>
        readonly SingleDataStream<StatusLog, MessageSerializer<StatusLog>> _preaquitisionLogStream;
        /// <summary>
        /// Closed sum-TIC records. AddSumTIC appends one on a segment change and AddFinalSumTIC
        /// appends one at the end, and GetSumTIC reads them back by position.
        /// </summary>
        readonly IndexedListStream<SumTICInformation, LengthedMessageSerializer<SumTICInformation>> _sumTICStream;
        /// <summary>
        /// Operation log items. ClearAllEventLog empties this list, and both GetOperationLogList
        /// overloads read it.
        /// </summary>
        readonly IndexedListStream<OperationLogItem, LengthedMessageSerializer<OperationLogItem>> _operationLogItemsStream;
        readonly SingleDataStream<float, FloatSerializer> _baseLevelStream;

        /// <summary>
        /// In read mode the info stream is read here, before any other stream is opened, to decide
        /// the spectrum caching. The segment list is built at the end from whatever headers and
        /// method are already stored, so a new, empty repository starts with no segments.
        /// </summary>
        public FileRepository(StreamSet streamSet, bool isReadMode = true)
        {
            this._streamSet = streamSet;

            // The info stream is opened first because the next line needs its version.
            this._streamInfo = new SingleDataStream<FileRepositoryInfo, MessageSerializer<FileRepositoryInfo>>(streamSet.StreamInfo);
            // Only a version-0 file read in read mode keeps its centroid and profile spectra in
            // memory. Write mode always streams them.
            var isMemoryCache = isReadMode ? this._streamInfo.Read().Version == 0 : false;

            this._configStream = new SingleDataStream<Device.InstrumentConfiguration, MessageSerializer<Device.InstrumentConfiguration>>(streamSet.ConfigStream);
            this._acquisitionMethodStream = new SingleDataStream<AcquisitionMethod, MessageSerializer<AcquisitionMethod>>(streamSet.AcquisitionMethodStream);
            this._acquisitionInterfaceParameterStream = new SingleDataStream<AcquisitionInterfaceParam, MessageSerializer<AcquisitionInterfaceParam>>(streamSet.AcquisitionInterfaceParameterStream);
            this._tuningParameterStream = new SingleDataStream<TuningParameter, MessageSerializer<TuningParameter>>(streamSet.TuningParameterStream);
            // For this and the other list streams, the third argument is false; only the header
            // stream passes isReadMode there.
            this._instrumentErrorInfos = new IndexedListStream<Device.InstrumentErrorInfo, LengthedMessageSerializer<Device.InstrumentErrorInfo>>(
                streamSet.ErrorLogListStream, streamSet.ErrorLogIndexStream, false, true);

            this._centroidSpectrumListStream = new IndexedListStream<CentroidSpectrum, LengthedMessageSerializer<CentroidSpectrum>>(
                streamSet.CentroidSpectrumListStream, streamSet.CentroidSpectrumListIndexStream, false, isMemoryCache);

            // Unlike the two spectrum streams, headers are cached in both modes, capped by
            // EventHeaderMaxCacheCount.
            this._spectrumHeaderListStream = new IndexedListStream<Device.EventHeader, LengthedMessageSerializer<Device.EventHeader>>(
                streamSet.SpectrumHeaderListStream, streamSet.SpectrumHeaderListIndexStream, isReadMode, true, FileRepository.EventHeaderMaxCacheCount);

            this._profileSpectrumListStream = new IndexedListStream<Device.ScanData, LengthedMessageSerializer<Device.ScanData>>(
                streamSet.ProfileSpectrumListStream, streamSet.ProfileSpectrumListIndexStream, false, isMemoryCache);

            this._acquisitionStatusListStream = new IndexedListStream<Device.CoMSAcquisitionStatus, LengthedMessageSerializer<Device.CoMSAcquisitionStatus>>(
                streamSet.AcquisitionStatusListStream, streamSet.AcquisitionStatusListIndexStream, false, true);

            this._preaquitisionLogStream = new SingleDataStream<StatusLog, MessageSerializer<StatusLog>>(streamSet.PreacquitisionLogStream);
            this._sumTICStream = new IndexedListStream<SumTICInformation, LengthedMessageSerializer<SumTICInformation>>(streamSet.SumTICStream, streamSet.SumTICIndexStream, false, true);

            this._operationLogItemsStream = new IndexedListStream<OperationLogItem, LengthedMessageSerializer<OperationLogItem>>(
                streamSet.OperationLogListStream, streamSet.OperationLogListIndexStream, false, true);

            this._baseLevelStream = new SingleDataStream<float, FloatSerializer>(streamSet.BaseLevelStream);

            // The indexer reads headers and the method through these streams, so it must be built
            // after both of them.
            this._indexer = new Indexer(this._spectrumHeaderListStream, this._acquisitionMethodStream);

            // 一括読み込み
            CreateSegmentInfo();
        }

        /// <summary>
        /// Both branches check CurrentCount first, so repeated Lock(true) or Lock(false) calls do
        /// not block or over-release the single-slot semaphore.
        /// </summary>
        public void Lock(bool isLock)
        {
            // The slot taken by Lock(true) is held across calls, not within a using or finally
            // block. Each Lock(true) therefore needs a matching Lock(false) before writers can
            // proceed again.
            if (isLock)
            {
                if (this._semaphoreLockSlim.CurrentCount > 0)
                {
                    this._semaphoreLockSlim.Wait();
                }
            }
            else
            {
                if (!isLock)
                {
                    if (this._semaphoreLockSlim.CurrentCount == 0)
                    {
                        // Release returns the count to 1, the maximum given when the semaphore was
                        // created. Releasing at 1 would throw SemaphoreFullException, which the
                        // count check prevents.
                        this._semaphoreLockSlim.Release();
                    }
                }
            }
        }

        /// <summary>
        /// The version is kept in _version for SetCheckSumAndDataSize, and size and checksum are
        /// written as 0. The saved values read by GetSavedDataSize and GetSavedCheckSum stay 0
        /// until SetCheckSumAndDataSize runs.
        /// </summary>
        public void SetVersion(uint version)
        {
            CriticalSection(() =>
            {
                // The uint-to-int cast is unchecked by default, so a version above int.MaxValue is
                // stored as a negative int and cast back to the same uint when written.
                this._version = (int)version;
                var info = new FileRepositoryInfo()
                {
                    Version = (uint)this._version,
                    StreamSize = 0,
                    CheckSum = 0
                };
                this._streamInfo.Write(info);
            });
        }

        /// <summary>
        /// Size and checksum are computed inside CriticalSection. No other write made through
        /// CriticalSection can land between the two calculations and the write of the record.
        /// </summary>
        public void SetCheckSumAndDataSize()
        {
            CriticalSection(() =>
            {
                // If SetVersion has not run, _version is -1 and the unchecked cast writes
                // 4294967295 as the version.
                var info = new FileRepositoryInfo()
                {
                    Version = (uint)this._version,
                    StreamSize = CalculateStreamSize(),
                    CheckSum = CalculateCheckSum(),
                };

                this._streamInfo.Write(info);
            });
        }

        /// <summary>
        /// This runs outside CriticalSection, so it does not wait while Lock(true) holds the
        /// semaphore and is not serialized with the writers.
        /// </summary>
        public void ClearAllEventLog()
        {
            // Clear is skipped when there is nothing to clear.
            if (this._operationLogItemsStream.Count == 0)
            {
                return;
            }

            this._operationLogItemsStream.Clear();
        }

        /// <summary>
        /// This only clears the stream set's dirty flag, which IsDirty reports. Nothing in this
        /// class sets the flag to true.
        /// </summary>
        public void ClearStreamDirty()
        {
            this._streamSet.IsDirty = false;
        }

        public void SetConfig(Device.InstrumentConfiguration config)
        {
            CriticalSection(() =>
            {
                this._configStream.Write(config);
            });
        }

        public void SetAcquisitionInterfaceParameter(AcquisitionInterfaceParam ifParam)
        {
            CriticalSection(() =>
            {
                this._acquisitionInterfaceParameterStream.Write(ifParam);
            });
        }

        public void SetTuningCondition(TuningParameter tuningParameter)
        {
            CriticalSection(() =>
            {
                this._tuningParameterStream.Write(tuningParameter);
            });
        }

        public void SetPreAcquisitionLog(StatusLog log)
        {
            CriticalSection(() =>
            {
                this._preaquitisionLogStream.Write(log);
            });
        }

        /// <summary>
        /// ステータスデータを格納します
        /// </summary>
        /// <param name="status">ステータスデータ</param>
        public void AddAcquisitionStatus(Device.CoMSAcquisitionStatus status)
        {
            // The cached status list from GetAcquistionStatusList is not reset here; only Complete
            // drops it.
            CriticalSection(() =>
            {
                this._acquisitionStatusListStream.Add(status);
            });
        }

        public void AddErrorLog(Device.InstrumentErrorInfo instrumentErrorInfo)
        {
            CriticalSection(() =>
            {
                this._instrumentErrorInfos.Add(instrumentErrorInfo);
            });
        }

        public void AddSpectrum(Device.EventHeader eventHeader, CentroidSpectrum centroid, Device.ScanData profile, short segmentNo)
        {
            CriticalSection(() =>
            {
                // The null check runs before any Add, so a rejected call leaves the three lists
                // the same length. Profile is not checked here and is added as given.
                if (centroid == null || eventHeader == null)
                {
                    throw new ArgumentNullException();
                }

                // Header, profile and centroid are appended together, so one index addresses the
                // same scan in all three lists. Every Get(index) pair in this class relies on
                // that.
                this._spectrumHeaderListStream.Add(eventHeader);
                this._profileSpectrumListStream.Add(profile);
                this._centroidSpectrumListStream.Add(centroid);
            });
        }

        public void AddFinalSumTIC()
        {
            CriticalSection(() =>
            {
                // The flag stops a second call from writing the same record twice. It stays set
                // until AddSumTIC runs again.
                if (!this._isCompleteSumTIC)
                {
                    this._isCompleteSumTIC = true;
                    // A new record object is assigned right after this Add. Later AddSumTIC calls
                    // therefore change the new object and never the one passed to the stream.
                    this._sumTICStream.Add(this._sumTICInformation);

                    // The segment number is reset to 0, so the next AddSumTIC with segment 1
                    // starts a new record without flushing this empty one.
                    this._currentSegmentNo = 0;
                    // If the next AddSumTIC carries a segment number other than 1, this empty
                    // record is itself appended before the new one opens. That happens because
                    // _currentSegmentNo is 0 and only segment 1 skips that Add.
                    this._sumTICInformation = new SumTICInformation()
                    {
                        StartRetentionTimeMsec = 0,
                        IsSameInterval = true,
                        EndRetentionTimeMsec = 0,
                        MinInterval = int.MaxValue
                    };
                }
            });
        }

        public void AddOperationLog(OperationLogItem operationLogItem)
        {
            CriticalSection(() =>
            {
                this._operationLogItemsStream.Add(operationLogItem);
            });
        }

        public void AddSumTIC(CentroidSpectrum centroid, Device.EventHeader eventHeader, short segmentNo)
        {
            CriticalSection(() =>
            {
                // Any new sample reopens the sum-TIC record, so the next AddFinalSumTIC flushes it
                // again.
                this._isCompleteSumTIC = false;
                // When no header has been stored yet, the loop comparison below is made against a
                // newly constructed header with default field values.
                var lastEventHeader = new Device.EventHeader();

                // The comparison uses the last stored header. If AddSpectrum has already appended
                // the same header for this scan, the loop numbers are equal, and the TIC is summed
                // into the current entry rather than opening a new one.
                if (this._spectrumHeaderListStream.Count != 0)
                {
                    lastEventHeader = this._spectrumHeaderListStream.GetLast();
                }

                // A change of segment closes the current record. Segment 1 is the first one, so
                // nothing is pending to flush before it. The new record starts with one loop
                // entry.
                var isAllUpdate = this._currentSegmentNo != segmentNo;
                // Example: samples from segment 1 and then segment 2 write the segment 1 record at
                // the first segment 2 sample. That sample then starts a fresh record, with its own
                // TIC as the first loop entry.
                if (isAllUpdate)
                {
                    if (segmentNo != 1)
                    {
                        this._sumTICStream.Add(this._sumTICInformation);
                    }
                    this._currentSegmentNo = segmentNo;

                    // EndRetentionTimeMsec starts one millisecond after the start, so a record
                    // with one sample still spans time. A first sample at 5000 ms covers 5000 to
                    // 5001 until a later sample moves the end.
                    this._sumTICInformation = new SumTICInformation()
                    {
                        StartRetentionTimeMsec = (int)eventHeader.RetentionTimeMsec,           // 本来は、SpectrumDataが保持していてほしい
                        IsSameInterval = true,
                        EndRetentionTimeMsec = (int)eventHeader.RetentionTimeMsec + 1,
                        MinInterval = int.MaxValue,
                        SegmentNo = segmentNo,
                        LoopInfo =
                        {
                            new LoopInfo()
                            {
                                AccumulatedTICIntensity = centroid.GetTIC(),
                                RetentionTimeMsec = (int)eventHeader.RetentionTimeMsec,
                                LoopNum = eventHeader.LoopNumber
                            }
                        }
                    };

                    return;
                }

                // LoopNoが変わっていない場合で、Upper,Lowerが異なった場合は、同じ時間がなり続けるので、以下の更新を行ったとたんに
                // ボトルネックとなるため、Maxで値を持たないようにする
                var isUpdateNeeded = lastEventHeader.LoopNumber != eventHeader.LoopNumber;
                // Example: loop numbers 1, 1, 2 give one entry for loop 1 holding the sum of the
                // first two TICs, then a new entry for loop 2.
                if (isUpdateNeeded)
                {
                    this._sumTICInformation.LoopInfo.Add(new LoopInfo()
                    {
                        AccumulatedTICIntensity = centroid.GetTIC(),
                        RetentionTimeMsec = (int)eventHeader.RetentionTimeMsec,
                        LoopNum = eventHeader.LoopNumber
                    });
                    // The end time moves to this sample, replacing the +1 ms end set when the
                    // record opened.
                    this._sumTICInformation.EndRetentionTimeMsec = (int)eventHeader.RetentionTimeMsec;

                    // ここから開始点終了点の更新
                    var lastIndex = this._sumTICInformation.LoopInfo.Count - 1;
                    // An interval comparison needs three loop entries. For example, times 0, 100
                    // and 200 give 100 and 100, so the interval is still the same. A fourth time
                    // of 350 gives 150 against 100, so IsSameInterval turns false. Once it is
                    // false, MinInterval stops being updated.
                    if (this._sumTICInformation.IsSameInterval && lastIndex >= 2)
                    {
                        var currentInterval = this._sumTICInformation.LoopInfo[lastIndex].RetentionTimeMsec - this._sumTICInformation.LoopInfo[lastIndex - 1].RetentionTimeMsec;
                        var lastInterval = this._sumTICInformation.LoopInfo[lastIndex - 1].RetentionTimeMsec - this._sumTICInformation.LoopInfo[lastIndex - 2].RetentionTimeMsec;
                        if (currentInterval != lastInterval)
                        {
                            this._sumTICInformation.IsSameInterval = false;
                        }

                        // MinInterval starts at int.MaxValue, so the first compared interval, such
                        // as 100 ms, replaces it. After that only smaller intervals replace it,
                        // and only while IsSameInterval is still true.
                        if (currentInterval < this._sumTICInformation.MinInterval)
                        {
                            this._sumTICInformation.MinInterval = currentInterval;
                        }
                    }

                    return;
                }

                // Same loop: the TIC is summed into the last entry and only the end time moves.
                var lastLoopInfoIndex = this._sumTICInformation.LoopInfo.Count - 1;
                this._sumTICInformation.LoopInfo[lastLoopInfoIndex].AccumulatedTICIntensity = this._sumTICInformation.LoopInfo[lastLoopInfoIndex].AccumulatedTICIntensity + centroid.GetTIC();
                this._sumTICInformation.EndRetentionTimeMsec = (int)eventHeader.RetentionTimeMsec;
            });
        }

        // わざと、Deviceに依存させずにメソッドを用意する
        // 実際、行いたいのは、キャッシュを破壊するだけ
        public void Complete()
        {
            // Only in-memory state is reset and no stream is written. _currentSegmentNo and
            // _isCompleteSumTIC keep their values, so the next AddSumTIC still compares against
            // the segment number from before. The new record is a plain SumTICInformation, without
            // the int.MaxValue MinInterval and IsSameInterval true that the other two methods set.
            CriticalSection(() =>
            {
                // キャッシュクリア
                this._sumTICInformation = new SumTICInformation();
                // The status list is dropped, so GetAcquistionStatusList rebuilds it from the
                // stored statuses. The segments and blocks are replaced with empty lists, so
                // GetBlockInfo returns no blocks.
                this._acquisitionStatusCache = null;
                // With empty segments, GetSegmentCount, GetEventCount and GetEventCountInSegment
                // report 0, and EventNoToSegmentNo gives 0. The indexer's dictionaries are left as
                // they are.
                this._segments = new List<List<AcquisitionEvent>>();
                // A non-null empty list also stops GetBlockInfo from rebuilding blocks out of
                // _segments.
                this._blocks = new List<Range<uint>>();
            });
        }

        public void SetAcquisitionMethod(AcquisitionMethod method)
        {
            CriticalSection(() =>
            {
                // CreateSegmentInfo reads the method only in the constructor, so writing a new
                // method here does not rebuild the segment list. The chromatogram and spectrum
                // queries read the method again on each call.
                this._acquisitionMethodStream.Write(method);
            });
        }

        public void SetBaseLevelIntensity(float intensity)
        {
            CriticalSection(() =>
            {
                this._baseLevelStream.Write(intensity);
            });
        }

        public bool IsDirty()
        {
            return this._streamSet.IsDirty;
        }

        /// <summary>
        /// This is computed over the streams' current content, whereas GetSavedCheckSum reads the
        /// value stored in the info record.
        /// </summary>
        public uint CalculateCheckSum()
        {
            return this._streamSet.GetCheckSum();
        }

        public ulong CalculateStreamSize()
        {
            return this._streamSet.GetAllStreamSize();
        }

        public ushort GetSavedCheckSum()
        {
            // Only the low 16 bits of the stored checksum are returned.
            return (ushort)this._streamInfo.Read().CheckSum;
        }

        /// <summary>
        /// This is 0 after SetVersion until SetCheckSumAndDataSize writes the size.
        /// </summary>
        public ulong GetSavedDataSize()
        {
            return this._streamInfo.Read().StreamSize;
        }

        public AcquisitionMethod GetAcquisitionMethod()
        {
            return this._acquisitionMethodStream.Read();
        }

        public AcquisitionInterfaceParam GetAcquisitionInterfaceParameter()
        {
            return this._acquisitionInterfaceParameterStream.Read();
        }

        /// <summary>
        /// Returns the list stream object itself rather than a copied list. GetErrorLogList,
        /// GetOperationLogList and GetProfileSpectra do the same with their streams.
        /// </summary>
        public IEnumerable<CentroidSpectrum> GetCentroidSpectra()
        {
            return this._centroidSpectrumListStream;
        }

        public Device.InstrumentConfiguration GetConfig()
        {
            return this._configStream.Read();
        }

        public ICollection<Device.InstrumentErrorInfo> GetErrorLogList()
        {
            return _instrumentErrorInfos;
        }

        public ICollection<OperationLogItem> GetOperationLogList()
        {
            return this._operationLogItemsStream;
        }

        public ulong GetAllStreamSize()
        {
            return this._streamSet.GetAllStreamSize();
        }

        /// <summary>
        /// Operationログを指定した開始indexからcount分だけ取得します
        /// </summary>
        /// <param name="startIndex">取得したいOperationLogの開始index</param>
        /// <param name="count">取得したいOperationLogの個数</param>
        /// <returns>取得したOperationLog</returns>
        public ICollection<OperationLogItem> GetOperationLogList(int startIndex, int count)
        {
            // Example: with 10 items, startIndex 8 and count 5 give an end of Min(13, 10) = 10, so
            // items 8 and 9 are returned.
            var operationLogs = new List<OperationLogItem>();

            // 引数チェック
            if (startIndex < 0 || _operationLogItemsStream.Count <= startIndex || count <= 0)
            {
                // A negative start, a start at or past the end, or a count of 0 or less returns an
                // empty list instead of throwing.
                return operationLogs;
            }

            // 取得したいOperationLog数
            var getOperationLogsCount = Math.Min(startIndex + count, _operationLogItemsStream.Count);

            for (var i = startIndex; i < getOperationLogsCount; i++)
            {
                operationLogs.Add(_operationLogItemsStream.Get(i));
            }

            return operationLogs;
        }

        public IEnumerable<Device.ScanData> GetProfileSpectra()
        {
            return this._profileSpectrumListStream;
        }

        /// <summary>
        /// Returns the ScanNumber of the last stored header, not the number of headers. With scan
        /// numbers starting at 1 and no gaps, it equals the header count.
        /// </summary>
        public uint GetExecutedScanCount()
        {
            if (this._spectrumHeaderListStream.Count == 0)
            {
                return 0;
            }

            return this._spectrumHeaderListStream.GetLast().ScanNumber;
        }

        public IAcquisitionStatusList GetAcquistionStatusList()
        {
            // The list is built once from the stream and the pre-acquisition log, then reused.
            // Duis is the interface for which every curve is kept.
            return this._acquisitionStatusCache ??
                (this._acquisitionStatusCache = new AcquisitionStatusList(this._acquisitionStatusListStream, this._preaquitisionLogStream.Read(), InterfaceType.Duis));
        }

        public int GetEventCountInSegment(int segmentNo)
        {
            // Segment numbers are 1-based. Out of range gives 0.
            if (segmentNo < 1 || segmentNo > this._segments.Count)
            {
                return 0;
            }

            return this._segments[segmentNo - 1].Count;
        }

        public int GetEventCountInLoop(uint scanNo, Direction direction)
        {
            // scanNoのEventが取れなければ、0、それ以外なら、ループに含まれるイベント数を取得
            // ペンディング中のイベントは入ることのない、設計的となる
            var loopTopScanNo = this._indexer.ScanNoToIndex(GetNextScanNo(scanNo, direction, _loopTopEvent));
            // loopTopScanNo holds a list position from ScanNoToIndex. It is negative when the scan
            // returned by GetNextScanNo has no position, including its 0 result for an unknown
            // scanNo.
            if (loopTopScanNo < 0)
            {
                return 0;
            }

            var loopTopHeader = this._spectrumHeaderListStream.Get(loopTopScanNo);

            // Counts the headers that CollectMatches gathers walking forward from the loop top,
            // with the loop top's loop number as the condition and the IgnoreScan filter passed
            // through.
            return this._spectrumHeaderListStream.CollectMatches((int index, Device.EventHeader item) =>
            {
                return item.LoopNumber == loopTopHeader.LoopNumber;

            }, MassSpectrumSYLEDOR.IgnoreScan, loopTopScanNo, Direction.Next).Count();
        }

        public int GetSegmentCount()
        {
            return this._segments.Count;
        }

        public int GetEventCount()
        {
            if (this._segments.Count == 0)
            {
                return 0;
            }

            // This returns the highest event number, not the number of events.
            return this._segments.SelectMany(x => x).Max(x => x.EventNo); ;
        }

        /// <summary>
        /// Reads the last header by position. CreateSegmentInfo uses this time to drop segments
        /// that start later.
        /// </summary>
        public int GetLastRetentionTime_ms()
        {
            int totalCnt = this._spectrumHeaderListStream.Count;
            if (totalCnt == 0)
            {
                return 0;
            }
 
            return (int)this._spectrumHeaderListStream.Get(totalCnt - 1).RetentionTimeMsec;
        }

        /// <summary>
        /// Intensity is the TotalIntensity stored in each header. The centroid at the same position
        /// is read only for its saturation flag.
        /// </summary>
        public IChromatogram GetTIC(uint eventNo, uint startRTMsec, uint endRTMsec)
        {
            var ticList = new List<ChromatogramPoint>();

            // 指定範囲のイベントデータを走査
            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);
            foreach (var index in indices)
            {
                var header = this._spectrumHeaderListStream.Get(index);
                var centroid = this._centroidSpectrumListStream.Get(index);
                ticList.Add(new ChromatogramPoint()
                {
                    Intensity = header.TotalIntensity,
                    IsSaturate = centroid.IsSaturated(),
                    RetentionTimeMsec = (int)header.RetentionTimeMsec
                });

            }
            // TICクロマ作成
            var chSegmentNo = EventNoToSegmentNo(eventNo);
            // The start and end scan numbers are those at the first and last selected positions,
            // or 0 when the window selected nothing.
            var chStartScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.First()).ScanNumber : 0;
            var chEndScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.Last()).ScanNumber : 0;
            // An event number that is not in the method gives null here. It is then reported as
            // Positive polarity and, through GetAcqMode, as Scan mode.
            var acqEvent = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);
            var chPolarity = acqEvent == null ? Polarity.Positive : acqEvent.Polarity;
            return new ChromatogramSYLEDOR(ChromatogramType.Tic, chSegmentNo, eventNo, GetAcqMode(acqEvent), chPolarity, chStartScanNo, chEndScanNo, ticList);
        }

        public IChromatogram GetBPC(uint eventNo, uint startRTMsec, uint endRTMsec, bool isSpecifiedMassRange, uint startMz10mu, uint endMz10mu)
        {
            var bpcList = new List<ChromatogramPoint>();

            // 指定範囲のイベントデータを走査
            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);
            foreach (var index in indices)
            {
                var cp = new ChromatogramPoint()
                {
                    RetentionTimeMsec = (int)this._spectrumHeaderListStream.Get(index).RetentionTimeMsec
                };

                // With a mass range, the base peak is searched in the centroid between startMz10mu
                // and endMz10mu. Without one, the header's stored BasePeakIntensity is used, and
                // the header is read a second time.
                if (isSpecifiedMassRange)
                {
                    var basePeak = this._centroidSpectrumListStream.Get(index).GetBPC(startMz10mu, endMz10mu);
                    cp.Intensity = basePeak.maxIntensity;
                    cp.IsSaturate = basePeak.isSaturated;
                }
                else
                {
                    var header = this._spectrumHeaderListStream.Get(index);
                    cp.Intensity = header.BasePeakIntensity;
                    var centroid = this._centroidSpectrumListStream.Get(index);
                    cp.IsSaturate = centroid.IsSaturated();
                }

                bpcList.Add(cp);
            }

            // BPCクロマ作成
            var chSegmentNo = EventNoToSegmentNo(eventNo);
            var chStartScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.First()).ScanNumber : 0;
            var chEndScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.Last()).ScanNumber : 0;
            var acqEvent = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);
            var polarity = acqEvent == null ? Polarity.Positive : acqEvent.Polarity;
            // This overload takes no ChromatogramType and carries the requested m/z bounds, even
            // when isSpecifiedMassRange is false.
            return new ChromatogramSYLEDOR(chSegmentNo, eventNo, GetAcqMode(acqEvent), polarity, chStartScanNo, chEndScanNo, startMz10mu, endMz10mu, bpcList);
        }

        /// <summary>
        /// This keeps its own read index, separate from AddSumTIC, and the number is 1-based. For example,
        /// with 3 stored records: reset reads record 0 and reports that more exist. The third call
        /// reads record 2 and reports none. A fourth call returns an empty chromatogram.
        /// </summary>
        public IChromatogram GetSumTIC(bool isResetIndex, out bool isNextDataExist)
        {
            if (isResetIndex)
            {
                this._sumTICReadIndex = 1;
            }
            else
            {
                this._sumTICReadIndex++;
            }

            var ticCounts = this._sumTICStream.Count;

            if (ticCounts < this._sumTICReadIndex)
            {
                isNextDataExist = false;
                // The empty result wraps a new SumTICInformation with no loop entries.
                return new ChromatogramSYLEDOR(ChromatogramType.SumTic, new SumTICInformation());
            }

            isNextDataExist = ticCounts == this._sumTICReadIndex ? false : true;
            // The 1-based cursor is reduced by one to address the 0-based stream position.
            var ticList = this._sumTICStream.Get(this._sumTICReadIndex - 1);
            return new ChromatogramSYLEDOR(ChromatogramType.SumTic, ticList);
        }

        public IChromatogram GetMIC(uint eventNo, uint startRTMsec, uint endRTMsec, IEnumerable<MzRange> mzRangeList)
        {
            List<ChromatogramPoint> micList = new List<ChromatogramPoint>();

            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);
            var aqEvent = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);
            var acqMode = GetAcqMode(aqEvent);
            // Every non-scan event, MRM included, counts as SIM here, because GetAcqMode maps all
            // non-scan events to Q1Sim.
            bool isSIM = (acqMode == EventAcqMode.Q1Sim);

            // イベントデータを走査
            foreach (var index in indices)
            {
                var centroid = this._centroidSpectrumListStream.Get(index);
                // Select is deferred, so CalculateIntegratedIntensity runs for each range once
                // during Sum. It runs again during Any, which stops at the first saturated range.
                var integIntArray = mzRangeList.Select(x => centroid.CalculateIntegratedIntensity(x.StartMz10mu, x.EndMz10mu, isSIM));
                // The integrated values of all ranges are summed, then cast to uint.
                var micIntensity = (uint)integIntArray.Sum(x => x.integratedIntensity);
                var isSaturate = integIntArray.Any(x => x.isSaturated);
                var rt = this._spectrumHeaderListStream.Get(index).RetentionTimeMsec;
                micList.Add(new ChromatogramPoint() { Intensity = micIntensity, IsSaturate = isSaturate, RetentionTimeMsec = (int)rt });
            }

            // MICクロマ作成
            var chSegmentNo = EventNoToSegmentNo(eventNo);
            var chStartScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.First()).ScanNumber : 0;
            var chEndScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.Last()).ScanNumber : 0;
            var polarity = aqEvent == null ? Polarity.Positive : aqEvent.Polarity;
            return new ChromatogramSYLEDOR(ChromatogramType.Mic, chSegmentNo, eventNo, acqMode, polarity, chStartScanNo, chEndScanNo, micList);
        }

        public IChromatogram GetMC(uint eventNo, int channelNo, uint startRTMsec, uint endRTMsec, uint startMz10mu, uint endMz10mu)
        {
            var roiList = new List<ChromatogramPoint>();

            var indices = GetIndicesForChromatogram(eventNo, startRTMsec, endRTMsec);
            // For Full Scan events the bounds go through AdjustMzRangeForMC. The chromatogram
            // reports the bounds after that call, not the requested ones.
            var mzRange = new MzRange(startMz10mu, endMz10mu);
            var isTIC = false;
            var acqEvent = GetAcquisitionMethod().EventList.GetEventByEventId((int)eventNo);

            bool isMultiMC = false;

            // A missing event gives acqEvent null, and null?.IsScan() == true evaluates to false,
            // so it takes the SIM/MRM branch.
            if (acqEvent?.IsScan() == true)
            {
                // Full Scan
                mzRange.AdjustMzRangeForMC();
                isTIC = false;
            }
            else
            {
                // SIM, MRM
                isMultiMC = true;
                // For SIM/MRM, an end m/z of 0 selects the whole mass-chromatogram path instead of
                // integrating a range.
                if (endMz10mu == 0)
                {
                    isTIC = true;
                }
                else
                {
                    isTIC = false;
                }
            }

            foreach (var index in indices)
            {
                var centroid = this._centroidSpectrumListStream.Get(index);

                uint roiIntensity;
                bool isSaturate;

                if (!isTIC)
                {
                    (roiIntensity, isSaturate) = centroid.CalculateIntegratedIntensity(mzRange.StartMz10mu, mzRange.EndMz10mu, isMultiMC);
                }
                else
                {
                    (roiIntensity, isSaturate) = centroid.GetMassChromatogram(mzRange.StartMz10mu, mzRange.EndMz10mu);
                }

                roiList.Add(new ChromatogramPoint()
                {
                    Intensity = roiIntensity,
                    IsSaturate = isSaturate,
                    RetentionTimeMsec = (int)this._spectrumHeaderListStream.Get(index).RetentionTimeMsec
                });
            }

            // ROIクロマ作成
            var chSegmentNo = EventNoToSegmentNo(eventNo);
            var chStartScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.First()).ScanNumber : 0;
            var chEndScanNo = indices.Any() ? this._spectrumHeaderListStream.Get(indices.Last()).ScanNumber : 0;
            var polarity = acqEvent == null ? Polarity.Positive : acqEvent.Polarity;
            return new ChromatogramSYLEDOR(chSegmentNo, eventNo, channelNo, GetAcqMode(acqEvent), polarity, chStartScanNo, chEndScanNo, mzRange.StartMz10mu, mzRange.EndMz10mu, roiList);
        }

        /// <summary>
        /// Start and end times of 0 reach GetIndicesForChromatogram, where an end of 0 means no
        /// upper limit. Each chromatogram therefore covers every stored scan of the event.
        /// </summary>
        public ICollection<IChromatogram> GetMultiMC(uint eventNo, IEnumerable<MzRange> mzRangeList)
        {
            // One mass chromatogram per range over the whole acquisition, channels numbered from 1
            // in list order.
            return mzRangeList.Select((mzRange, index) => GetMC(eventNo, index + 1, 0, 0, mzRange.StartMz10mu, mzRange.EndMz10mu)).ToList();
        }

        /// <summary>
        /// AddSpectrum appends one centroid per header, so this matches the header count.
        /// </summary>
        public int GetSpectrumCount()
        {
            return this._centroidSpectrumListStream.Count;
        }

        public IMassSpectrumSYLEDOR GetMassSpectrum(SpectrumCondition condition)
        {
            var spectrum = new MassSpectrumSYLEDOR();

            // Centroidを用いてプロパティをセット
            var index = this._indexer.ScanNoToIndex(condition.SpecScanNoList.FirstOrDefault());
            // An empty scan list gives FirstOrDefault 0, which is looked up as scan 0. Null is
            // returned when the first scan has no index.
            if (index < 0)
            {
                return null;
            }
            var header = this._spectrumHeaderListStream.Get(index);
            var targetEventNo = header.EventNumber;
            // acqEvent.Polarity and acqEvent.IsSIM() below are read without a null check, so the
            // first scan's event number must be present in the acquisition method.
            var acqEvent = GetAcquisitionMethod().EventList.GetEventByEventId((int)targetEventNo);

            // ScanNo, event, segment and time all come from the first requested scan. The other
            // scans only contribute to the centroid and profile data.
            spectrum.ScanNo = condition.SpecScanNoList.First();
            spectrum.SpecScanNo = condition.SpecScanNoList;
            spectrum.BackgroundSettings = condition.BackgroundSettings;
            spectrum.SegmentNo = EventNoToSegmentNo(targetEventNo);
            spectrum.EventNo = targetEventNo;
            spectrum.RetentionTimeMsec = header.RetentionTimeMsec;
            spectrum.Polarity = acqEvent.Polarity;
            spectrum.AcqMode = GetAcqMode(acqEvent);
            spectrum.SpecType = condition.SpecType;
            // Only the centroid call gets the sort-by-m/z flag, which is set for SIM events. The
            // profile call has no such argument.
            spectrum.CentroidDataList = GetCentroidSpectrum(condition.SpecScanNoList, condition.SpecType, condition.IsExcludedSaturationSpectrum, acqEvent.IsSIM());
            spectrum.ProfileDataList = GetProfileSpectrum(condition.SpecScanNoList, condition.SpecType, condition.IsExcludedSaturationSpectrum);
            // This is only set when averaging with saturation exclusion produced no points at all,
            // even though scans were requested.
            spectrum.IsAllSpectrumSaturate = condition.IsExcludedSaturationSpectrum && spectrum.SpecType == SpectrumType.Average && condition.SpecScanNoList.Any() &&
                !spectrum.CentroidDataList.Any() && !spectrum.ProfileDataList.Any();
            // When the result is empty and not because of saturation, the scans are reported as
            // not acquired.
            spectrum.IsNotAcquired = !spectrum.IsAllSpectrumSaturate && !spectrum.CentroidDataList.Any() && !spectrum.ProfileDataList.Any();

            // バックグラウンドを引く
            foreach (var background in condition.BackgroundSettings)
            {
                // Within one background setting, centroid blocks are collected, averaged into one
                // background and subtracted once. Profile blocks are subtracted from the profile
                // one at a time inside the loop.
                var backgroundList = new List<IEnumerable<MassSpectrumDataPoint>>();
                var blockCount = background.Blocks.Count();

                foreach (var backgroundBlock in background.Blocks)
                {
                    // A block of one scan is read as a single spectrum and a larger block as an
                    // average. Saturated scans are kept, and no m/z sorting is requested.
                    var bgCentroid = GetCentroidSpectrum(backgroundBlock.ScanNos, backgroundBlock.ScanNos.Count() == 1 ? SpectrumType.Single : SpectrumType.Average, false, false).ToList();
                    // Centroid backgrounds are averaged across blocks afterwards, so each block is
                    // scaled by weight × blockCount. With equal weights of 1/blockCount, this
                    // gives an even average. Profile blocks are subtracted one by one, so they are
                    // scaled by weight alone.
                    bgCentroid.ForEach(x => x.Intensity = (uint)(x.Intensity * backgroundBlock.Weight * blockCount));
                    backgroundList.Add(bgCentroid);

                    var bgProfile = GetProfileSpectrum(backgroundBlock.ScanNos, backgroundBlock.ScanNos.Count() == 1 ? SpectrumType.Single : SpectrumType.Average, false).ToList();
                    bgProfile.ForEach(x => x.Intensity = (uint)(x.Intensity * backgroundBlock.Weight));
                    // Because profile blocks are subtracted one by one, two blocks of weight 0.5
                    // remove 0.5 × A + 0.5 × B from the profile.
                    spectrum.ProfileDataList = SpectrumCalculator.SubtractProfileSpectrum(spectrum.ProfileDataList, bgProfile);
                }

                // Example: weights 0.25 and 0.75 over two blocks scale the centroids by 0.5 and
                // 1.5, and averaging the two gives 0.25 × A + 0.75 × B. The false argument keeps
                // saturated points in the background average.
                var averagedBg = SpectrumCalculator.AverageCentroidSpectrum(backgroundList, false);
                spectrum.CentroidDataList = SpectrumCalculator.SubtractCentroidSpectrum(spectrum.CentroidDataList, averagedBg);
            }

            // バックグラウンドがある場合、スペクトル種別を更新
            if (condition.BackgroundSettings.Any())
            {
                // Two or more settings give AveComplex for Average, AveSub and AveAveSub, and
                // Complex for every other type.
                if (spectrum.BackgroundSettings.Count() > 1)
                {
                    // 複数BG
                    if (spectrum.SpecType == SpectrumType.Average || spectrum.SpecType == SpectrumType.AveSub ||
                        spectrum.SpecType == SpectrumType.AveAveSub)
                    {
                        spectrum.SpecType = SpectrumType.AveComplex;
                    }
                    else
                    {
                        spectrum.SpecType = SpectrumType.Complex;
                    }
                }
                else // BGが1つの場合
                {
                    // With a single background, the spectrum type follows the type of the first
                    // background block.
                    if (spectrum.SpecType == SpectrumType.Single)
                    {
                        // Example: a Single spectrum becomes Subtract when the first block's type
                        // is not Average, and Average when it is.
                        spectrum.SpecType =
                            spectrum.BackgroundSettings.First().Blocks.First().Type != SpectrumType.Average
                                ? SpectrumType.Subtract
                                : SpectrumType.Average;
                    }
                    else if (spectrum.SpecType == SpectrumType.Average) // Averageの場合
                    {
                        // Types other than Single and Average, such as AveSub, keep their type
                        // when there is only one background setting.
                        spectrum.SpecType =
                            spectrum.BackgroundSettings.First().Blocks.First().Type != SpectrumType.Average
                                ? SpectrumType.AveSub
                                : SpectrumType.AveAveSub;
                    }
                }
            }


            // Totals and the base peak are computed after subtraction. The strict less-than keeps
            // the first point in list order as the base peak when intensities tie.
            foreach (var centroid in spectrum.CentroidDataList)
            {
                spectrum.CentroidTotalIntensity += centroid.Intensity;
                if (spectrum.BasepeakIntensity < centroid.Intensity)
                {
                    spectrum.BasepeakIntensity = centroid.Intensity;
                    spectrum.BasePeakMz10000u = centroid.Mz_0_0001u;
                }
            }

            if (spectrum.ProfileDataList.Count() > 0)
            {
                foreach (var profile in spectrum.ProfileDataList)
                {
                    spectrum.ProfileTotalIntensity += profile.Intensity;
                    if (spectrum.ProfileMaxIntensity < profile.Intensity)
                    {
                        spectrum.ProfileMaxIntensity = profile.Intensity;
                    }
                }
            }

            return spectrum;
        }

        public uint ScanNoToRetentionTimeMsec(uint scanNo)
        {
            // Example: with 1200 as the last stored scan number, a request for scan 5000 returns
            // the time of scan 1200.
            var allScanCount = GetExecutedScanCount();

            // A scan past the last one is clamped to the last scan.
            if (allScanCount < scanNo)
            {
                // SpectrumCountを越えていたら、最後のスキャン番号を再割り当て
                scanNo = allScanCount;
            }

            var index = this._indexer.ScanNoToIndex(scanNo);

            // A scan number with no index gives 0.
            if (index < 0)
            {
                return 0;
            }

            var header = this._spectrumHeaderListStream.Get(index);
            return header.RetentionTimeMsec;
        }

        /// <summary>
        /// ScanNoListに対応したRetentionTimeMsecへ変換する
        /// </summary>
        /// <param name="scanNoList">ScanNoList</param>
        /// <returns>ScanNoListに対応したRetentionTimeMsec</returns>
        public IEnumerable<uint> ScanNoToRetentionTimeMsec(IEnumerable<uint> scanNoList)
        {
            // Select is deferred, so each time is looked up when the result is enumerated, against
            // the data stored at that moment. The list overloads below behave the same way.
            return scanNoList.Select(ScanNoToRetentionTimeMsec);
        }

        public uint RetentionTimeMsecToScanNo(uint retentionTime_ms)
        {
            if (this._spectrumHeaderListStream.Count == 0)
            {
                return 0;
            }

            var firstHeader = this._spectrumHeaderListStream.First();
            // Times outside the acquired range are clamped to the first or last scan.
            if (retentionTime_ms <= firstHeader.RetentionTimeMsec)
            {
                return firstHeader.ScanNumber;
            }

            // Together with the check above, this means the search below only sees times strictly
            // between the first and last headers' times.
            var lastHeader = this._spectrumHeaderListStream.GetLast();
            if (retentionTime_ms >= lastHeader.RetentionTimeMsec)
            {
                return lastHeader.ScanNumber;
            }

            // 一致するものはなさそうだったので、近い要素を探し出し、ScanNumberを返す
            var nearEventHeader = this._spectrumHeaderListStream.NearBySearch((int index, Device.EventHeader value) =>
            {
                return value.RetentionTimeMsec.CompareTo(retentionTime_ms);

            }, (Device.EventHeader value1, Device.EventHeader value2) =>
            {
                // The uint difference wraps before the int cast. A header 40 ms before the target
                // gives (int)4294967256 = -40, and so a distance of 40.
                var diff1 = Math.Abs((int)(value1.RetentionTimeMsec - retentionTime_ms));
                var diff2 = Math.Abs((int)(value2.RetentionTimeMsec - retentionTime_ms));
                // On equal distance, the first candidate is chosen.
                if (diff1 > diff2)
                {
                    return ListStreamExtension.NearResult.Second;
                }
                else
                {
                    return ListStreamExtension.NearResult.First;
                }
            });
            return nearEventHeader.Item2.ScanNumber;
        }

        /// <summary>
        /// RetentionTimeListに対応したScanNoListへ変換する
        /// </summary>
        /// <param name="retentionTimeList">RetentionTimeList</param>
        /// <returns>RetentionTimeListに対応したScanNoList</returns>
        public IEnumerable<uint> RetentionTimeMsecToScanNo(IEnumerable<uint> retentionTimeList)
        {
            return retentionTimeList.Select(RetentionTimeMsecToScanNo);
        }

        public uint RetentionTimeMsecToScanNo(uint retentionTime, uint eventNo)
        {
            var scanNo = RetentionTimeMsecToScanNo(retentionTime);
            // A scan number of 0 means no data, and an event number of 0 means no event filter.
            // Both return the scan unchanged.
            if (scanNo == 0 || eventNo == 0)
            {
                return scanNo;
            }

            // The scan nearest in time is moved to eventNo's scan in the same loop. The result is
            // 0 when eventNo has no scan in that loop.
            return ScanNoToSameLoopScanNo(scanNo, eventNo);
        }

        /// <summary>
        /// RetentionTimeList、EventNoに対応したScanNoListへ変換する
        /// </summary>
        /// <param name="retentionTimeList">RetentionTimeList</param>
        /// <param name="eventNo">EventNo</param>
        /// <returns>RetentionTimeListに対応したScanNoList</returns>
        public IEnumerable<uint> RetentionTimeMsecToScanNo(IEnumerable<uint> retentionTimeList, uint eventNo)
        {
            return retentionTimeList.Select(x => RetentionTimeMsecToScanNo(x, eventNo));
        }

        public uint ScanNoToEventNo(uint scanNo)
        {
            var index = this._indexer.ScanNoToIndex(scanNo);
            if (index < 0)
            {
                return 0;
            }

            var header = this._spectrumHeaderListStream.Get(index);
            return header.EventNumber;
        }

        public ICollection<uint> ScanNoToLoopTime(IEnumerable<uint> scanNoList)
        {
            var loopTimeList = new List<uint>();
            // This needs a non-empty list whose scan numbers all resolve to an index. Each value
            // is the loop-time difference between a scan and the next one in the list. The last
            // value comes from the following loop top.
            var first = this._spectrumHeaderListStream.Get(this._indexer.ScanNoToIndex(scanNoList.First()));
            // Each value pairs a header with the previous one in list order. Loop times 0, 500 and
            // 1000 give 500 and 500.
            foreach (var header in scanNoList.Skip(1).Select(x => this._spectrumHeaderListStream.Get(this._indexer.ScanNoToIndex(x))))
            {
                // このscanNoListはScanNoの小さくなる順番で整列されるため、一つづつ見ていき、ループタイムを見ていく。
                loopTimeList.Add(header.LoopRetentionTimeMsec - first.LoopRetentionTimeMsec);
                first = header;
            }

            // first is now the last header of the list. With no later loop, GetNextScanNo keeps
            // the scan and snaps it to its own loop top, which equals first.ScanNumber only when
            // that scan is itself a loop top. Otherwise the next branch uses whichever loop top
            // came back.
            var dstScanNo = GetNextScanNo(first.ScanNumber, Direction.Next, _loopTopEvent);
            if (dstScanNo == 0)
            {
                // ループが終端している
                loopTimeList.Add(0);
            }
            else if (dstScanNo != first.ScanNumber)
            {
                // 次のループが見つかった（この場合、ループタイムは　新しいスキャンのLoopTime - 古いスキャンのLoopTime となる）
                var header = this._spectrumHeaderListStream.Get(this._indexer.ScanNoToIndex(dstScanNo));
                // Example: this scan at loop time 1000 and the next loop top at 1500 give 500 as
                // the last value.
                loopTimeList.Add(header.LoopRetentionTimeMsec - first.LoopRetentionTimeMsec);
            }
            else
            {
                // 終端もしないし、終端が見つからなかった
                if (loopTimeList.Any())
                {
                    // 前回と同じ値が入る
                    loopTimeList.Add(loopTimeList.Last());
                }
                else
                {
                    // 直通与件と思われるため、存在するハズ
                    var header = this._spectrumHeaderListStream.Get(this._indexer.ScanNoToIndex(dstScanNo));
                    var loopIndex = header.LoopNumber;

                    // ループトップを探す
                    for (uint i = dstScanNo - 1; i > 0; i--)
                    {
                        // Steps down one scan number at a time from dstScanNo - 1 toward 1. The
                        // first header with a different loop number belongs to an earlier loop.
                        var currentHeader = this._spectrumHeaderListStream.Get(this._indexer.ScanNoToIndex(i));
                        if (currentHeader.LoopNumber != loopIndex)
                        {
                            
                            // ループを見つけた場合は、絶対時刻 - ループ開始時刻 を0にする場合もあるようだ
                            if (currentHeader.LoopRetentionTimeMsec < first.LoopRetentionTimeMsec)
                            {
                                loopTimeList.Add(first.LoopRetentionTimeMsec - currentHeader.LoopRetentionTimeMsec);
                            }
                            else
                            {
                                loopTimeList.Add(0);
                            }
                            break;
                        }
                    }
                }
            }

            // The result always holds at least one value.
            if (!loopTimeList.Any())
            {
                loopTimeList.Add(0);
            }

            return loopTimeList;
        }


        public uint GetEventNo(int segmentNo, int index)
        {
            // Both segmentNo and index are 1-based. Any value out of range gives 0.
            if (segmentNo < 1 || segmentNo > this._segments.Count ||
                index < 1 || index > this._segments[segmentNo - 1].Count)
            {
                return 0;
            }

            return (uint)this._segments[segmentNo - 1][index - 1].EventNo;
        }

        public uint GetNextScanNo(uint scanNo, Direction direction, uint eventNo)
        {
            // mscalceventでは、先にscanNoから返しているが、検知されていないEventが入力されても、前後検索は動かないため、先にEventNoを
            // 補正させるように見える。
            // 必要そうな時に実装しようと思うが、おそらくGetLoopTopScanNoの有無だろうと思う。
            var index = this._indexer.ScanNoToIndex(scanNo);
            // A scan with no index gives 0 for every direction and event number.
            if (index < 0) return 0;

            // Event number 0 (_loopTopEvent) asks for a loop top instead of a scan of one event.
            if (this._loopTopEvent == eventNo)
            {
                // Current with the loop-top marker leaves scanNo as given, and only the snap to
                // its loop top below applies.
                if (direction == Direction.Current)
                {
                }
                else if (Direction.Next == direction || Direction.Previous == direction)
                {
                    var latestEventHeader = this._spectrumHeaderListStream.Get(index);
                    // The search starts one position past the current scan in the chosen direction
                    // and looks for a header of a different loop. For Next, that is a scan of the
                    // following loop. For Previous, it lies in an earlier loop, which the snap
                    // below moves to that loop's top.
                    var loopTopHeader = this._spectrumHeaderListStream.FindFirst((int _, Device.EventHeader item) =>
                    {
                        return item.LoopNumber != latestEventHeader.LoopNumber;

                    }, MassSpectrumSYLEDOR.IgnoreScan, index + (Direction.Previous == direction ? -1 : 1), direction);
                    // A negative Item1 means no header of another loop was found, so scanNo stays.
                    // Next at the last loop therefore returns the current loop's top.
                    scanNo = loopTopHeader.Item1 < 0 ? scanNo : loopTopHeader.Item2.ScanNumber;
                }
                else
                {
                    // Any other Direction value throws ArgumentNullException.
                    throw new ArgumentNullException();
                }

                // The result is always snapped back to the first scan of its loop.
                return GetLoopTopScanNo(scanNo);
            }
            else
            {
                if (direction == Direction.Current)
                {
                    return ScanNoToSameLoopScanNo(scanNo, eventNo);
                }
                else if (Direction.Next == direction || Direction.Previous == direction)
                {
                    // The event of the start scan decides the steps here; eventNo is not passed
                    // on.
                    return GetPreNextScanNoInSameEvent(scanNo, direction);
                }

                throw new ArgumentNullException();
            }
        }

        public uint GetPreNextScanNoInSameEvent(uint startScanNo, Direction direction)
        {
            var index = this._indexer.ScanNoToIndex(startScanNo);
            if (index < 0) return 0;

            var startEventNo = this._spectrumHeaderListStream.Get(index).EventNumber;
            // These are the positions of every stored scan of the start scan's event.
            var indices = this._indexer.EventNoToIndices(startEventNo);
            // The binary search assumes the event's indices are in ascending scan-number order.
            var searchIndex = indices.BinarySearch((int _, int headerIndex) =>
            {
                return this._spectrumHeaderListStream.Get(headerIndex).ScanNumber.CompareTo(startScanNo);
            }).Item1;

            if (searchIndex < 0)
            {
                return 0;
            }

            // Previous = -1, NextIndex = 1
            var increment = direction == Direction.Previous ? -1 : 1;
            // Example: event positions [3, 8, 13] with the start at position 8 give position 13
            // for Next and 3 for Previous. From 13, Next runs past the end and returns 0.
            searchIndex += increment;

            if (searchIndex < 0 || searchIndex >= indices.Count)
            {
                return 0;
            }

            return this._spectrumHeaderListStream.Get(indices[searchIndex]).ScanNumber;
        }

        public uint ScanNoToSameLoopScanNo(uint srcScanNo, uint dstEventNo)
        {
            // LoopNoが一致するものを探し出し、ScanNoの大きいものをとる
            var index = this._indexer.ScanNoToIndex(srcScanNo);
            if (index < 0)
            {
                return 0;
            }

            var loopNo = this._spectrumHeaderListStream.Get(index).LoopNumber;
            var indices = this._indexer.EventNoToIndices(dstEventNo);
            // This assumes that within one event, loop numbers ascend with the index.
            var searchIndex = indices.BinarySearch((int _, int headerIndex) =>
            {
                return this._spectrumHeaderListStream.Get(headerIndex).LoopNumber.CompareTo(loopNo);
            }).Item1;

            // 0 when dstEventNo has no scan whose loop number matches the source scan's.
            if (searchIndex < 0)
            {
                return 0;
            }

            return this._spectrumHeaderListStream.Get(indices[searchIndex]).ScanNumber;
        }

        public IEnumerable<uint> GetSaturateScanList(uint startScanNo, uint endScanNo, uint eventNo)
        {
            var saturateList = new List<uint>();
            var indices = this._indexer.EventNoToIndices(eventNo);
            foreach (var index in indices)
            {
                var header = this._spectrumHeaderListStream.Get(index);
                // Both header and centroid are read for every position of the event before the
                // range test. The work grows with the event's full scan count, not with the size
                // of the range.
                var centroid = this._centroidSpectrumListStream.Get(index);
                if (startScanNo <= header.ScanNumber &&
                    header.ScanNumber <= endScanNo &&
                    centroid.IsSaturated())
                {
                    saturateList.Add(header.ScanNumber);
                }
            }

            return saturateList;
        }

        public uint GetLoopTopScanNoFromRetentionTime(uint retentionTimeMsec)
        {
            // Finds the nearest scan by time, then the top of its loop. Times outside the stored
            // range go to the first or last scan's loop.
            var scanNo = RetentionTimeMsecToScanNo(retentionTimeMsec);
            return GetLoopTopScanNo(scanNo);
        }

        public void GetStartEndRTScanNoCentroid(uint eventNo, out uint startRTMsec, out uint endRTMsec,
            out uint startScanNo, out uint endScanNo)
        {
            startRTMsec = 0;
            endRTMsec = 0;
            startScanNo = 0;
            endScanNo = 0;

            // All four outputs stay 0 when the event has no stored scans. Otherwise they come from
            // the event's first and last positions.
            var indices = this._indexer.EventNoToIndices(eventNo);
            if (indices.Any())
            {
                var header = this._spectrumHeaderListStream.Get(indices.First());
                startRTMsec = header.RetentionTimeMsec;
                startScanNo = header.ScanNumber;

                header = this._spectrumHeaderListStream.Get(indices.Last());
                endRTMsec = header.RetentionTimeMsec;
                endScanNo = header.ScanNumber;
            }
        }

        public int GetProfileScanCount()
        {
            // Counts stored positions over scan events whose ScanEvent.SavesProfile is set.
            // Non-scan events are left out, even though AddSpectrum stores a profile entry for
            // every scan.
            return this.GetAcquisitionMethod().EventList.Events.Where(x => x.IsScan() && x.ScanEvent.SavesProfile)
                   .Select(x => x.EventNo).SelectMany(x => this._indexer.EventNoToIndices((uint)x))
                   .Count();
        }

        private uint GetLoopTopScanNo(uint scanNo)
        {
            // LoopNoが一致するものを探し出し、先頭の値を返す
            var index = this._indexer.ScanNoToIndex(scanNo);
            if (index < 0)
            {
                return 0;
            }
   
            var loopNo = this._spectrumHeaderListStream.Get(index).LoopNumber;
            // CollectMatches walks backwards from the scan's own position, using the scan's loop
            // number as the condition and passing the IgnoreScan filter through.
            var matchedHeaderList = this._spectrumHeaderListStream.CollectMatches((int _, Device.EventHeader item) => 
            {
                return item.LoopNumber == loopNo;
            }, MassSpectrumSYLEDOR.IgnoreScan, index, Direction.Previous);


            // The search runs backwards, so the last match is the earliest scan of the loop, which
            // is the loop top.
            return matchedHeaderList.Last().Item2.ScanNumber;
        }

        private void CreateSegmentInfo()
        {
            // キャッシュ化
            if (this._spectrumHeaderListStream.Count == 0)
            {
                // With no headers there are no segments, and no event dictionaries are built.
                this._segments = new List<List<AcquisitionEvent>>();
                return;
            }

            // 現在取得しているデータ群から、得られる総時間を算出
            var totalTime = GetLastRetentionTime_ms();
            // Only segments that start at or before the last acquired time are kept, so a run
            // still in progress shows no future segments.
            this._segments = this.GetAcquisitionMethod().EventList.Segments.Where(x => x.First().StartTimeMsec <= totalTime).ToList();

            // 全てのセグメントについてイベントDictionaryを作るのも何なので、
            // 該当イベントDictionaryのみにするように
            var eventNoList = new List<uint>();
            // Example: segments starting at 0, 60000 and 120000 ms, with the last scan at 90000
            // ms, keep the first two, and only their events are listed here.
            this._segments.ForEach(x => { x.ForEach(y => eventNoList.Add((uint)y.EventNo)); });
            // Dictionaries are built only for events in those segments. Events without scans are
            // then removed, and segments left empty are dropped.
            this._indexer.CreateEventNoToIndicesDictionary(eventNoList);

            // Dictionaryが存在しない場合は、SegmentのScanリストから削除する
            foreach (var seg in this._segments)
            {
                var removeEvents = new List<AcquisitionEvent>();
                foreach (var ev in seg)
                {
                    // Events are collected first and removed after the inner loop, because a List
                    // cannot be changed while foreach is enumerating it.
                    if (!this._indexer.EventNoToIndices((uint)ev.EventNo).Any())
                    {
                        removeEvents.Add(ev);
                    }
                }
                foreach (var ev in removeEvents)
                {
                    seg.Remove(ev);
                }
            }

            // 空になったSegmentを抜いた配列を作る
            this._segments = this._segments.Where(x => x.Count > 0).ToList();
        }

        private IEnumerable<Range<uint>> GetBlockInfo()
        {
            if (this._blocks == null)
            {
                this._blocks = new List<Range<uint>>();

                foreach (var seg in this._segments)
                {
                    // Each segment's time range is taken from its first event only.
                    var acqEvent = seg.First();
                    // Segments whose time ranges overlap or touch are merged into one block. For
                    // example, 0–1000 and 900–2000 become 0–2000.
                    var blockInfo = this._blocks.FirstOrDefault(x => acqEvent.EndTimeMsec >= x.Start && acqEvent.StartTimeMsec <= x.End);
                    if (blockInfo != null)
                    {
                        blockInfo.Start = Math.Min(blockInfo.Start, acqEvent.StartTimeMsec);
                        blockInfo.End = Math.Max(blockInfo.End, acqEvent.EndTimeMsec);
                    }
                    else
                    {
                        // A segment that touches no block opens a new one, so blocks are listed in
                        // the order their first segment appears.
                        this._blocks.Add(new Range<uint>() { Start = acqEvent.StartTimeMsec, End = acqEvent.EndTimeMsec });
                    }
                }
            }

            return this._blocks;
        }

        /// <summary>
        /// An end time of 0 means "up to the last scan".
        /// </summary>
        private IEnumerable<int> GetIndicesForChromatogram(uint eventNo, uint startRTMsec, uint endRTMsec)
        {
            if (endRTMsec == 0)
            {
                // UInt32.MaxValue is at or above every stored time, so the end search returns the
                // last position.
                endRTMsec = UInt32.MaxValue;
            }

            // 二分探索し、目的のRetention Timeに最も近い値を探し出す。
            Func<IList<int>, uint, int> search = (indices, rt) =>
            {
                if (!indices.Any()) return -1;
                // Times before the first scan map to position 0, and times at or after the last
                // scan map to the last position, so the window is clamped to the stored scans.
                if (rt < this._spectrumHeaderListStream.Get(indices.First()).RetentionTimeMsec)
                {
                    return 0;
                }
                else if (rt >= this._spectrumHeaderListStream.Get(indices.Last()).RetentionTimeMsec)
                {
                    return indices.Count - 1;
                }

                // The range stops at Count - 2 because the comparison also reads position index +
                // 1.
                return indices.BinarySearch((int index, int _) =>
                {
                    // The comparer returns 0 at position p when p's time is at or below rt and p +
                    // 1's time is above it, which picks the last scan not later than rt. For times
                    // 100, 200, 300 and rt 250, p is 1.
                    return this._spectrumHeaderListStream.Get(indices[index]).RetentionTimeMsec > rt
                        ? 1
                        : this._spectrumHeaderListStream.Get(indices[index + 1]).RetentionTimeMsec <= rt
                            ? -1
                            : 0;
                }, 0, indices.Count - 2).Item1;
            };

            // These are the positions of every stored scan of the event, in Indexer order. The
            // searches require the times to rise along that order.
            var allIndices = this._indexer.EventNoToIndices(eventNo);

            // インデックス数が一つ以下の場合はペンディングしか存在しないことになります。
            if (allIndices.Count < 2)
            {
                return allIndices;
            }

            // スキャン範囲を二分探索法により絞ります。
            var startIndex = search(allIndices, startRTMsec);
            // Both ends use the same rule, so the start is the last scan at or before startRTMsec;
            // a start of 250 over times 100, 200, 300 includes the scan at 200. A start later than
            // the end makes the Take count zero or negative, which yields nothing.
            var endIndex = search(allIndices, endRTMsec);
            // Both ends are included. For example, start 2 and end 4 take three scans.
            return allIndices.Skip(startIndex).Take(endIndex - startIndex + 1);
        }

        // Event番号からセグメント番号を検索し、（対応するのがなければ”０”を返します。）
        // ※ ペンディングイベント番号は上位（Prefix20bit）の番号をそのまま利用する前提で下位12bitを無視して
        //    検索する事とします。
        private int EventNoToSegmentNo(uint eventNo)
        {
            // A linear search that returns a 1-based segment number, or 0 when the event is in no
            // segment.
            for (var segIndex = 0; segIndex < this._segments.Count; segIndex++)
            {
                // The whole event number is compared for equality.
                if (this._segments[segIndex].Any(x => x.EventNo == eventNo))
                {
                    return segIndex + 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Serializes every CriticalSection body across threads.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// A count of 1 means writes may proceed. Lock(true) takes it to 0, and Lock(false) brings
        /// it back.
        /// </summary>
        private SemaphoreSlim _semaphoreLockSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// A Lock(true) holds the semaphore, so every write waits here until Lock(false) releases
        /// it. The Wait/Release pair only passes the gate and never keeps the semaphore. Only an
        /// ObjectDisposedException stops here; any other exception from the action, including the
        /// ArgumentNullException in AddSpectrum, reaches the caller.
        /// </summary>
        private void CriticalSection(Action action)
        {
            try
            {
                lock (this._lock)
                {
                    // The Wait happens while _lock is held. The first blocked writer keeps _lock,
                    // so later writers queue on _lock rather than on the semaphore until
                    // Lock(false).
                    if (this._semaphoreLockSlim.CurrentCount == 0)
                    {
                        this._semaphoreLockSlim.Wait();
                        this._semaphoreLockSlim.Release();
                    }

                    action();
                }
            }
            catch (ObjectDisposedException)
            {
                // ロック中にクローズされるとObjectDisposedになる可能性があるため握り潰す
            }
        }

        private IEnumerable<MassSpectrumDataPoint> GetCentroidSpectrum(IEnumerable<uint> scanNoList, SpectrumType spectrumType,
            bool isExcludedSaturationSpectrum, bool isSortByMz)
        {
            var spectrumList = new List<MassSpectrumDataPoint>();
            // An empty scan list returns an empty list for any spectrum type.
            if (!scanNoList.Any())
            {
                return spectrumList;
            }

            // Every type other than Single, including the subtract and complex types, takes the
            // averaging path.
            if (spectrumType == SpectrumType.Single)
            {
                // Single uses only the first scan number in the list.
                return this._centroidSpectrumListStream.Get(this._indexer.ScanNoToIndex(scanNoList.First()))
                    .ToSpectrum(isSortByMz);
            }

            // MassSpectrumListを作成してから平均化
            return SpectrumCalculator.AverageCentroidSpectrum(scanNoList.Select(x => this._centroidSpectrumListStream.Get(this._indexer.ScanNoToIndex(x)).ToSpectrum(isSortByMz)), isExcludedSaturationSpectrum);
        }

        private IEnumerable<MassSpectrumDataPoint> GetProfileSpectrum(IEnumerable<uint> scanNoList,
            SpectrumType spectrumType, bool isExcludedSaturationSpectrum)
        {
            var spectrumList = new List<MassSpectrumDataPoint>();
            if (!scanNoList.Any())
            {
                return spectrumList;
            }

            if (spectrumType == SpectrumType.Single)
            {
                // Single reads only the first scan's profile.
                return this._profileSpectrumListStream.Get(this._indexer.ScanNoToIndex(scanNoList.First())).ToSpectrum();
            }

            // indices is a deferred query, evaluated when AverageProfileSpectrum enumerates it.
            var indices = scanNoList.Select(x => this._indexer.ScanNoToIndex(x));
            // Profile averaging needs each scan's loop time, which ScanNoToLoopTime derives from
            // neighbouring loops.
            var loopTimeList = ScanNoToLoopTime(scanNoList);
            // isExcludedSaturationSpectrum is passed on, so saturation exclusion for profiles
            // happens inside AverageProfileSpectrum.
            return SpectrumCalculator.AverageProfileSpectrum(this._profileSpectrumListStream, indices, loopTimeList,
                isExcludedSaturationSpectrum);
        }

        /// <summary>
        /// ベースレベルの設定値を取得する。
        /// </summary>
        /// <returns>
        /// float: ベースレベル強度値。
        /// </returns>
        /// <remarks>
        /// ベースレベルの設定値を取得する。
        /// </remarks>
        public float GetBaseLevelIntensity()
        {
            // Returns the value last written by SetBaseLevelIntensity.
            return this._baseLevelStream.Read();
        }

        private EventAcqMode GetAcqMode(AcquisitionEvent acqEvent)
        {
            // A missing event is treated as Scan, and every non-scan event is reported as SIM.
            if (acqEvent != null && !acqEvent.IsScan())
            {
                // SIM/MRMイベントの場合
                return EventAcqMode.Q1Sim;
            }
            else
            {
                return EventAcqMode.Q1Scan;
            }
        }
    }
}
