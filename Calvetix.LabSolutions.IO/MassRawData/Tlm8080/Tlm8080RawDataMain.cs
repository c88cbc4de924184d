/*
 * Reads LCMS-8080 raw data in two stages. LoadTables reads the status stream first, because its
 * scan count sizes the retention-time, TIC and spectrum-index tables that follow. It copies those
 * tables into the base reader's per-scan arrays. ReadRecord then uses the offset and size in a
 * scan's spectrum-index entry to decode one acquisition record from the raw data stream. It turns
 * that record into either SIM channel data or a scan over a mass range. LoadTables must succeed
 * before ReadRecord is called, since the index and format version come from it.
 */
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData.Tlm;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// Reader of the "TLM Raw Data" storage of LCMS-8080 data: the common reader (TlmRawDataReader)
    /// over the stream helpers of this folder and the record layout of Tlm8080AcqData.
    /// </summary>
    internal class Tlm8080RawDataMain : TlmRawDataReader
    {
        private readonly TlmStatus _status = new TlmStatus();
        /// <summary>
        /// Holds the event number, size and offset of each scan; it is filled by LoadTables and
        /// read by ReadRecord.
        /// </summary>
        private readonly TlmSpecIndex _index = new TlmSpecIndex();
        /// <summary>
        /// Opens and closes the raw data stream for each record read and switches in-memory loading
        /// on or off.
        /// </summary>
        private readonly RawDataStreamAdapter _adapter;

        public Tlm8080RawDataMain(FileObject fileObj, MassRawDataObject rawObj) : base(fileObj, rawObj)
        {
            _adapter = new RawDataStreamAdapter(rawObj);
        }

        protected override bool IsReadableStatus() => _status.IsReadable();

        /// <summary>
        /// Returns false when the status stream fails to load, leaving the base totals and per-scan
        /// arrays unset.
        /// </summary>
        protected override bool LoadTables()
        {
            IStream stream = OpenStream(STMN_STATUS);
            IoModuleResult ret = _status.Load(stream);
            CloseStream(stream);
            if (Tool.Failed(ret))
            {
                return false;
            }
            _formatVer = _status._format_ver;
            _totalScan = _status._total_scan_no;
            _totalTime = _status._total_time;

            var retTime = new TlmRetensiontime();
            var tic = new TlmTicData();
            stream = OpenStream(STMN_RETENTIONTIME);
            ret = retTime.Load(stream, (int)_totalScan);
            CloseStream(stream);
            // Each table loads only if the previous one succeeded, so the first failure stops the
            // chain and reaches the check below.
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
            // All three arrays have one slot per scan, and the event number of each scan comes
            // from its spectrum-index entry.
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
            // The index entry for the scan must exist, so scanIndex must be below the total scan
            // count.
            STlmSpecIndex entry = _index[scanIndex];
            var acq = new Tlm8080AcqData();
            IoModuleResult ret = _adapter.OpenRawDataStream();
            if (Tool.Succeeded(ret))
            {
                ret = acq.LoadMSRawDataStream(_adapter, _formatVer, entry._size, entry._offset);
            }
            // The stream is closed whether the open or the load failed, and a failed scan then
            // yields null.
            _adapter.CloseRawDataStream();
            if (Tool.Failed(ret))
            {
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
            // A scan counts as SIM when it has SIM data or its mode is MRM, Q1Sim or Q3Sim. An MRM
            // scan with zero SIM data therefore gets empty channel and intensity arrays.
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
            // Q3Scan and ProductIonScan take their scan range from the Q3 limits, and every other
            // scan mode takes it from the Q1 limits.
            bool q3Axis = acq.AcqMode == AcqModes.Q3Scan || acq.AcqMode == AcqModes.ProductIonScan;
            rec.ScanStartMz = FromRawMass(q3Axis ? acq.GetQ3ScanStartMz() : acq.GetQ1ScanStartMz());
            rec.ScanEndMz = FromRawMass(q3Axis ? acq.GetQ3ScanEndMz() : acq.GetQ1ScanEndMz());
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
        /// In-memory loading is handled entirely by the adapter, which ReadRecord also reads
        /// through.
        /// </summary>
        public override IoModuleResult OnMemoryRawData() => _adapter.OnMemoryRawData();

        public override void OffMemoryRawData() => _adapter.OffMemoryRawData();
    }
}
