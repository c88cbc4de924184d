/*
 * Reads the plain TLM raw-data storage: ITlmRawDataMain is the contract, and TlmRawDataMain fills
 * it for its TlmRawDataReader base by loading per-scan tables and decoding single scan records.
 * LoadTables reads the Status stream first, because its total scan count sizes the retention time,
 * TIC and spectrum index loads. It then copies those tables into per-scan arrays. ReadRecord uses
 * one scan's spectrum index entry to read that scan's record from the raw-data stream and turn it
 * into a TlmScanRecord. TlmRawDataMainCompress adds only a check for the compressed layout.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>What TlmRawDataObject asks of its reader (plain or compressed storage).</summary>
    internal interface ITlmRawDataMain
    {
        bool IsReadableParam();
        short GetSegmentMax();
        short GetEventCount(short segmentNo);
        short GetEventNo(short segmentNo, short eventIndex);
        uint GetTotalScanNumber();
        int GetTotalTime();
        void SetDelayTime();
        int SubDelayTime(int rt);
        int AddDelayTime(int rt);
        IoModuleResult ShiftChromWithDelayTime(MassChromatogramObject chrom);
        void SetDelayTimeExternally(int delayTime);
        IoModuleResult GetMSDetectorDelayTime(ref int delayTime);
        IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo);
        IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo);
        IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool setMassRangeOnMRM = false);
        IoModuleResult GetMCbyRT(MassChromatogramObject chrom, int startRT, int endRT, int rt, MzTransition mzTrans);
        IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo);
        IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo);
        IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject spcList);
        IoModuleResult GetAveragedScanData(out MassSpectrumObject spectrum, List<uint> scanNoList, bool isCentroid, List<int> retTimeList, List<int> loopTimeList);
        IoModuleResult ScanToRTime(out int rt, uint scanNo);
        IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo);
        IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos);
        IoModuleResult RTimeToSegment(out short segmentNo, int rt);
        IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo);
        uint GetNextScanNo(uint scanNo, short direction, short eventNo);
        IoModuleResult GetLoopTop(out uint scanNo, int fromRTime);
        IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo);
        IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan);
        IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList);
        IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry);
        IoModuleResult OnMemoryRawData();
        void OffMemoryRawData();
        void ReleaseLargeMemory();
        void ClearSpectraCache();
    }

    /// <summary>
    /// Reader of the "TLM Raw Data" storage of LCMS-80xx (8030/8040/8050/8060) data, through the
    /// stream helpers of this folder (TlmStatus, TlmRetensiontime, TlmTicData, TlmSpecIndex,
    /// RawDataStreamAdapter) and the record layout of Tlm8030AcqData.
    /// </summary>
    internal class TlmRawDataMain : TlmRawDataReader, ITlmRawDataMain
    {
        /// <summary>
        /// Loaded from the Status stream by LoadTables; IsReadableStatus answers from it, and
        /// derived classes can read it.
        /// </summary>
        protected readonly TlmStatus _status = new TlmStatus();
        /// <summary>
        /// Per-scan entries holding each record's event number, size and offset; LoadTables must
        /// fill it before ReadRecord indexes it.
        /// </summary>
        private readonly TlmSpecIndex _index = new TlmSpecIndex();
        /// <summary>
        /// Null until Adapter first creates it.
        /// </summary>
        private RawDataStreamAdapter _adapter;

        public TlmRawDataMain(FileObject fileObj, MassRawDataObject rawObj) : base(fileObj, rawObj)
        {
        }

        /// <summary>
        /// The raw-data stream, made at the first read: its finalizer closes the raw-data storage, so a reader
        /// that never reads (TlmRawDataObject's throw-away test for compressed data) must not own one.
        /// </summary>
        private RawDataStreamAdapter Adapter => _adapter ?? (_adapter = new RawDataStreamAdapter(_rawObj));

        protected override bool IsReadableStatus() => _status.IsReadable();

        protected override bool LoadTables()
        {
            // Status comes first because its scan count is needed to load the other three streams;
            // a failure here returns false before any of them is opened.
            IStream stream = OpenStream(STMN_STATUS);
            IoModuleResult ret = _status.Load(stream);
            CloseStream(stream);
            if (Tool.Failed(ret))
            {
                return false;
            }
            // Base fields that the later loads and the per-scan arrays depend on.
            _formatVer = _status._format_ver;
            _totalScan = _status._total_scan_no;
            _totalTime = _status._total_time;

            var retTime = new TlmRetensiontime();
            var tic = new TlmTicData();
            stream = OpenStream(STMN_RETENTIONTIME);
            ret = retTime.Load(stream, (int)_totalScan);
            CloseStream(stream);
            // Each later stream loads only if the previous one succeeded, so the first failure
            // carries through to the single check below and the arrays are left as they were.
            if (Tool.Succeeded(ret))
            {
                stream = OpenStream(STMN_TICDATA);
                ret = tic.Load(stream, _totalScan);
                CloseStream(stream);
            }
            if (Tool.Succeeded(ret))
            {
                stream = OpenStream(STMN_SPECTRUMINDEX);
                ret = _index.Load(stream, (int)_totalScan);
                CloseStream(stream);
            }
            if (Tool.Failed(ret))
            {
                return false;
            }
            // The arrays are sized by the scan count and filled index by index. With _totalScan 3,
            // entries 0 to 2 come from the three loaded tables, and each scan's event number comes
            // from its index entry; with 0 scans the arrays are empty and true is returned.
            _retTime = new int[_totalScan];
            _tic = new ulong[_totalScan];
            _scanEvent = new short[_totalScan];
            for (uint i = 0; i < _totalScan; i++)
            {
                _retTime[i] = retTime[i];
                _tic[i] = tic[i];
                _scanEvent[i] = _index[i]._eventNo;
            }
            return true;
        }

        protected override TlmScanRecord ReadRecord(uint scanIndex)
        {
            // The index entry gives the record's size and offset in the raw-data stream.
            STlmSpecIndex entry = _index[scanIndex];
            var acq = new Tlm8030AcqData();
            // The stream is opened for each record, and CloseRawDataStream is called on every
            // path, even after a failed open.
            IoModuleResult ret = Adapter.OpenRawDataStream();
            if (Tool.Succeeded(ret))
            {
                ret = acq.LoadMSRawDataStream(Adapter, _formatVer, entry._size, entry._offset);
            }
            Adapter.CloseRawDataStream();
            if (Tool.Failed(ret))
            {
                // A failed open or load gives null rather than a partial record.
                return null;
            }
            var rec = new TlmScanRecord
            {
                EventNo = (short)acq.GetEventNo(),
                AcqMode = acq.AcqMode,
                AutoMSMSEvent = acq.GetAutoMSMSEvent(),
                DependentPrecursor = (uint)FromRawMass(acq.GetDependentPrecursor()),
            };
            uint simCount = acq.GetSIMDataCount();
            // A record counts as SIM when it carries SIM data or its mode is MRM, Q1 SIM or Q3
            // SIM, so an MRM record with a count of 0 is SIM with empty channel arrays. SIM
            // records return here with channel masses and no scan range.
            rec.IsSim = simCount > 0 || acq.AcqMode == AcqModes.MRM || acq.AcqMode == AcqModes.Q1Sim || acq.AcqMode == AcqModes.Q3Sim;
            if (rec.IsSim)
            {
                rec.ChannelQ1 = new int[simCount];
                rec.ChannelQ3 = new int[simCount];
                rec.Intensity = new uint[simCount];
                rec.Saturated = new bool[simCount];
                for (uint i = 0; i < simCount; i++)
                {
                    rec.ChannelQ1[i] = FromRawMass(acq.GetSIMDataQ1Mz(i));
                    rec.ChannelQ3[i] = FromRawMass(acq.GetSIMDataQ3Mz(i));
                    rec.Intensity[i] = acq.GetSIMDataIntensity(i, false);
                    rec.Saturated[i] = acq.IsSaturateSIMDataIntensity(i);
                }
                return rec;
            }
            // Q3 scans and product ion scans take their m/z range from Q3; every other scan mode
            // takes it from Q1.
            bool q3Axis = acq.AcqMode == AcqModes.Q3Scan || acq.AcqMode == AcqModes.ProductIonScan;
            rec.ScanStartMz = FromRawMass(q3Axis ? acq.GetQ3ScanStartMz() : acq.GetQ1ScanStartMz());
            rec.ScanEndMz = FromRawMass(q3Axis ? acq.GetQ3ScanEndMz() : acq.GetQ1ScanEndMz());
            // One intensity and one saturation flag are stored per data point, with no per-point
            // m/z.
            uint count = acq.GetScanDataCount();
            rec.Intensity = new uint[count];
            rec.Saturated = new bool[count];
            for (uint i = 0; i < count; i++)
            {
                rec.Intensity[i] = acq.GetScanDataIntensity(i, false);
                rec.Saturated[i] = acq.IsSaturateScanDataIntensity(i);
            }
            return rec;
        }

        /// <summary>
        /// Going through Adapter creates the stream adapter if no read has made one yet.
        /// </summary>
        public override IoModuleResult OnMemoryRawData() => Adapter.OnMemoryRawData();

        public override void OffMemoryRawData() => Adapter.OffMemoryRawData();
    }

    /// <summary>
    /// Reader of TLM raw data kept in the compressed (HDF5-image) layout that
    /// CompressedTLMRawDataReader.dll decodes (TlmCompressedDataContents). That library is not
    /// available, so such data is recognised (no "MS Raw Data" stream beside the "Status" stream)
    /// but its reads fail as for a storage without the plain streams.
    /// </summary>
    internal class TlmRawDataMainCompress : TlmRawDataMain
    {
        /// <summary>
        /// The plain layout has this stream; its absence beside Status marks compressed data.
        /// </summary>
        private const string STMN_MSRAWDATA = "MS Raw Data";

        public TlmRawDataMainCompress(FileObject fileObj, MassRawDataObject rawObj) : base(fileObj, rawObj)
        {
        }

        /// <summary>
        /// Opens both streams on each get and closes both before answering. Status present with MS
        /// Raw Data absent gives true; both present, or Status absent, gives false.
        /// </summary>
        internal bool IsCompressedData
        {
            get
            {
                IStream status = OpenStream(STMN_STATUS);
                IStream raw = OpenStream(STMN_MSRAWDATA);
                bool compressed = status != null && raw == null;
                CloseStream(status);
                CloseStream(raw);
                return compressed;
            }
        }
    }
}
