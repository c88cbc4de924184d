/*
 * Reads triple-quadrupole raw data from a data file's storage and turns it into scan lookups,
 * chromatograms and spectra. Derived readers supply the table loading and the record decoding.
 * EnsureLoaded runs LoadTables once, on first need, and every scan, chromatogram and spectrum path
 * checks it first. Decoded records are cached by scan number in GetRecord. Chromatograms sum
 * record intensities per scan through TransitionIntensity or RangeIntensity, while spectra merge
 * points by mass in a sorted map before MakeSpectrum builds the centroid and profile lists.
 * Segments, events and polarity come lazily from Parameters, and delay shifts stay 0 until
 * SetDelayTime runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// One scan of triple-quadrupole raw data as the readers use it: the event, the acquisition
    /// mode and either the SIM/MRM channels or the scan range with its intensities. Masses are in
    /// the library's unit (1/Tool.MASSNUMBER_UNIT of m/z), taken from the record's hundredths by
    /// FromRawMass; intensities are without the saturation bit.
    /// </summary>
    internal class TlmScanRecord
    {
        /// <summary>
        /// Event number of the scan; scan lookups compare it with the per-scan _scanEvent table and
        /// the event number a caller asks for.
        /// </summary>
        internal short EventNo;
        internal AcqModes AcqMode;
        /// <summary>
        /// The auto MS/MS methods below compare this with 3 for dependent scans and with 2 for
        /// survey scans.
        /// </summary>
        internal uint AutoMSMSEvent;
        /// <summary>
        /// Precursor m/z of a dependent scan. GetDependentScanList compares it through Rounded,
        /// while GetPrecursorListForDependent uses it as it is.
        /// </summary>
        internal uint DependentPrecursor;

        /// <summary>
        /// When true, the channel arrays hold the masses and the scan range is not used; when
        /// false, MassAt derives the masses from ScanStartMz and ScanEndMz.
        /// </summary>
        internal bool IsSim;
        /// <summary>
        /// The channel arrays are indexed in step with Intensity, so for SIM/MRM they must be at
        /// least as long as Intensity.
        /// </summary>
        internal int[] ChannelQ1 = new int[0];
        internal int[] ChannelQ3 = new int[0];

        /// <summary>
        /// First and last masses of a scan. The points of Intensity are spread evenly between them,
        /// both ends included.
        /// </summary>
        internal int ScanStartMz;
        internal int ScanEndMz;

        /// <summary>Channel or scan-point intensities</summary>
        internal uint[] Intensity = new uint[0];
        /// <summary>
        /// Indexed in step with Intensity. AddPoints reads both with the same index, so the two
        /// must be the same length.
        /// </summary>
        internal bool[] Saturated = new bool[0];

        /// <summary>Mass of a channel (Q3 for MRM and Q3 SIM, Q1 for Q1 SIM) or of a scan point</summary>
        internal int MassAt(int i)
        {
            // For SIM records, channel i's mass comes straight from the channel arrays. Only Q1
            // SIM takes Q1; every other mode, MRM included, takes Q3.
            if (IsSim)
            {
                return AcqMode == AcqModes.Q1Sim ? ChannelQ1[i] : ChannelQ3[i];
            }
            // A scan with one point (or none) has no spacing to interpolate, so it reports the
            // start mass and avoids a division by zero.
            if (Intensity.Length <= 1)
            {
                return ScanStartMz;
            }
            // Linear interpolation done in long, so the product cannot overflow. Example: start
            // 1000000, end 2000000, 11 points, i = 5 gives 1000000 + 1000000*5/10 = 1500000.
            return (int)(ScanStartMz + (long)(ScanEndMz - ScanStartMz) * i / (Intensity.Length - 1));
        }

        /// <summary>
        /// Scan points have no precursor, so they report a Q1 mass of 0.
        /// </summary>
        internal int Q1At(int i) => IsSim ? ChannelQ1[i] : 0;
    }

    /// <summary>
    /// Reader of the "TLM Raw Data" storage of an LCMS triple-quadrupole data file: the streams
    /// "Status" (format version, scan count, total time), "Retention Time" (Int32 ms per scan),
    /// "Spectrum Index" (24-byte record per scan: size, event, offset into "MS Raw Data"), "TIC Data"
    /// (UInt64 per scan), "MS Raw Data" (one record per scan, zlib-compressed when it starts with
    /// 0xFFFFFFFF) and "Mass Parameters" (segments and events). The instrument-specific part (the
    /// stream helper classes and the record layout) is left to the derived readers.
    /// Scan numbers are 1 origin; times are in ms; the MS delay time is removed by the caller
    /// (SubDelayTime) before the time arguments reach this class.
    /// </summary>
    internal abstract class TlmRawDataReader
    {
        /// <summary>
        /// Names of streams in the storage. The base class never opens them itself.
        /// </summary>
        protected const string STMN_STATUS = "Status";
        protected const string STMN_RETENTIONTIME = "Retention Time";
        protected const string STMN_SPECTRUMINDEX = "Spectrum Index";
        protected const string STMN_TICDATA = "TIC Data";

        /// <summary>
        /// Data file the reader belongs to. It can be null: the lookups guard it with ?. and fall
        /// back to 0 or E_NOTLOADDATA.
        /// </summary>
        protected readonly FileObject _fileObj;
        protected readonly MassRawDataObject _rawObj;

        /// <summary>
        /// _loaded records that loading was tried and _loadedOk whether it worked, so a failed load
        /// is not retried.
        /// </summary>
        private bool _loaded;
        private bool _loadedOk;
        /// <summary>
        /// The loops here index _retTime, _tic and _scanEvent from 0 to _totalScan - 1, so
        /// LoadTables must fill each array with at least _totalScan entries.
        /// </summary>
        protected uint _totalScan;
        protected int _totalTime;
        protected ushort _formatVer;
        protected int[] _retTime = new int[0];
        protected ulong[] _tic = new ulong[0];
        protected short[] _scanEvent = new short[0];

        /// <summary>
        /// Cached by Parameters once a source is found; it stays null while neither source gives
        /// one.
        /// </summary>
        private TlmParametersObject _params;
        /// <summary>
        /// Keyed by the 1-origin scan number. It grows with every scan read until ClearSpectraCache
        /// or ReleaseLargeMemory empties it.
        /// </summary>
        private readonly Dictionary<uint, TlmScanRecord> _recordCache = new Dictionary<uint, TlmScanRecord>();

        private int _delayTime;
        /// <summary>
        /// Set by SetDelayTimeExternally, including to 0. While it is null, SetDelayTime falls back
        /// to the data file's delay.
        /// </summary>
        private int? _externalDelayTime;

        protected TlmRawDataReader(FileObject fileObj, MassRawDataObject rawObj)
        {
            _fileObj = fileObj;
            _rawObj = rawObj;
        }

        #region instrument-specific part

        /// <summary>A mass of a raw record (hundredths of m/z) in the library's unit: 19510 gives 1951000.</summary>
        protected static int FromRawMass(uint rawMass) => (int)(rawMass * (long)(Tool.MASSNUMBER_UNIT / 100));

        /// <summary>Reads status, retention times, TIC and index; fills the fields above.</summary>
        protected abstract bool LoadTables();

        /// <summary>Reads and decodes the raw record of a scan (0 origin), or null.</summary>
        protected abstract TlmScanRecord ReadRecord(uint scanIndex);

        /// <summary>
        /// Checked by IsReadableParam only after the tables have loaded.
        /// </summary>
        protected abstract bool IsReadableStatus();

        public abstract IoModuleResult OnMemoryRawData();

        /// <summary>
        /// Called by ReleaseLargeMemory after the record cache has been cleared.
        /// </summary>
        public abstract void OffMemoryRawData();

        #endregion

        #region loading

        /// <summary>
        /// Returns whatever GetStream puts out, possibly null. Streams opened here are meant to be
        /// handed back through CloseStream.
        /// </summary>
        protected IStream OpenStream(string name)
        {
            _rawObj.GetStream(name, out IStream stream);
            return stream;
        }

        protected void CloseStream(IStream stream)
        {
            // A null stream is ignored, so CloseStream can be called from cleanup code even when
            // opening failed.
            if (stream != null)
            {
                _rawObj.CloseStream(stream);
            }
        }

        private bool EnsureLoaded()
        {
            if (!_loaded)
            {
                // The flag is set before LoadTables runs, so a throwing or failing load happens
                // only once; later calls return the stored false without reading again.
                _loaded = true;
                try
                {
                    _loadedOk = LoadTables();
                }
                catch
                {
                    // Any exception from the derived reader is turned into a failed load, so
                    // callers see E_NOTLOADDATA or 0 instead of the exception.
                    _loadedOk = false;
                }
            }
            return _loadedOk;
        }

        /// <summary>The acquisition method: "Mass Parameters" of this storage, else the file's parameters.</summary>
        protected TlmParametersObject Parameters
        {
            get
            {
                if (_params == null)
                {
                    // The storage's own "Mass Parameters" come first; the file-level parameters
                    // object is only the fallback.
                    byte[] buf = _rawObj.SerializeMassParameters();
                    if (buf != null)
                    {
                        var p = new TlmParametersObject();
                        // A buffer that fails to deserialize is dropped, and the fallback below is
                        // tried instead.
                        if (Tool.Succeeded(p.DeserializeMassParameters(buf)))
                        {
                            _params = p;
                        }
                    }
                    if (_params == null && _fileObj != null)
                    {
                        // If neither source gives parameters, _params stays null and both are
                        // tried again on the next access.
                        _params = _fileObj.GetLssStgObject(FileObject.MSPARAMETERSOBJ) as TlmParametersObject;
                    }
                }
                return _params;
            }
        }

        private TlmScanRecord GetRecord(uint scanNo)
        {
            // Scan numbers are 1 origin: 0 and anything above _totalScan give null without
            // touching the reader.
            if (!EnsureLoaded() || scanNo < 1 || scanNo > _totalScan)
            {
                return null;
            }
            if (!_recordCache.TryGetValue(scanNo, out TlmScanRecord rec))
            {
                // The derived reader takes a 0-origin index, hence scanNo - 1.
                rec = ReadRecord(scanNo - 1);
                // Null results are not cached, so an unreadable scan is read again on each
                // request.
                if (rec == null)
                {
                    return null;
                }
                _recordCache[scanNo] = rec;
            }
            return rec;
        }

        public void ClearSpectraCache()
        {
            _recordCache.Clear();
        }

        public void ReleaseLargeMemory()
        {
            // Clears the cache before OffMemoryRawData, so no decoded record outlives the raw data
            // released after it.
            _recordCache.Clear();
            OffMemoryRawData();
        }

        public bool IsReadableParam()
        {
            return EnsureLoaded() && IsReadableStatus();
        }

        #endregion

        #region delay time

        /// <summary>The MS detector delay of the data file (LSS data load format), 0 when there is none.</summary>
        public IoModuleResult GetMSDetectorDelayTime(ref int delayTime)
        {
            // Starts at 0, so a missing data file, load format or delay entry all give 0 with
            // S_OK.
            delayTime = 0;
            var loadFormat = _fileObj?.GetLssStgObject(FileObject.LSSDATALOADFORMATOBJ) as LSSDataLoadFormatObject;
            LssDelayTime delay = loadFormat?.GetDelayTimeRef();
            if (delay != null)
            {
                delayTime = delay.DetMS_DelayTime;
            }
            return IoModuleResult.S_OK;
        }

        public void SetDelayTimeExternally(int delayTime)
        {
            _externalDelayTime = delayTime;
        }

        /// <summary>Takes the delay to use: the one set externally, else the data file's.</summary>
        public void SetDelayTime()
        {
            // Until this runs, _delayTime stays 0 and SubDelayTime and AddDelayTime change
            // nothing.
            int delay = 0;
            if (_externalDelayTime.HasValue)
            {
                delay = _externalDelayTime.Value;
            }
            else
            {
                GetMSDetectorDelayTime(ref delay);
            }
            _delayTime = delay;
        }

        /// <summary>
        /// SubDelayTime and AddDelayTime undo each other. With a delay of 300, SubDelayTime(5300)
        /// gives 5000 and AddDelayTime(5000) gives 5300.
        /// </summary>
        public int SubDelayTime(int rt) => rt - _delayTime;

        public int AddDelayTime(int rt) => rt + _delayTime;

        public IoModuleResult ShiftChromWithDelayTime(MassChromatogramObject chrom)
        {
            return ShiftChromWithDelayTime(chrom, _delayTime);
        }

        /// <summary>
        /// Adds the delay to each point time and to StartRT and EndRT, the opposite of
        /// SubDelayTime. Shifting the same chromatogram twice adds the delay twice.
        /// </summary>
        public IoModuleResult ShiftChromWithDelayTime(MassChromatogramObject chrom, int delayTime)
        {
            if (chrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            for (int i = 0; i < chrom.RetTimeList.Length; i++)
            {
                chrom.RetTimeList[i] += delayTime;
            }
            chrom.StartRT += delayTime;
            chrom.EndRT += delayTime;
            return IoModuleResult.S_OK;
        }

        #endregion

        #region segments and events

        public short GetSegmentMax()
        {
            var p = Parameters;
            // The segment count is the number of entries in the parameters' segment list; it is 0
            // without parameters.
            return p == null ? (short)0 : (short)p._segmentList.Count;
        }

        public short GetEventCount(short segmentNo)
        {
            var p = Parameters;
            return p == null ? (short)0 : p.GetEventCount(segmentNo);
        }

        public short GetEventNo(short segmentNo, short eventIndex)
        {
            var p = Parameters;
            // Both segment number and event index are 1 origin; anything out of range gives event
            // 0.
            if (p == null || segmentNo < 1 || segmentNo > p._segmentList.Count)
            {
                return 0;
            }
            var events = p._segmentList[segmentNo - 1]._eventNumberList;
            return (eventIndex < 1 || eventIndex > events.Count) ? (short)0 : events[eventIndex - 1];
        }

        public IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            segmentNo = 0;
            var p = Parameters;
            if (p == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            // A time that several segments cover gets the first segment of the returned list.
            IoModuleResult ret = p.ConvertSegmentFromRTime(out List<short> segments, rt);
            if (Tool.Succeeded(ret) && segments != null && segments.Count > 0)
            {
                segmentNo = segments[0];
                return IoModuleResult.S_OK;
            }
            return IoModuleResult.E_FAIL;
        }

        public IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;
            var p = Parameters;
            if (p == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            // Start and end come from the parameters' analysis time of the segment; the result
            // code is passed through unchanged.
            return p.GetAnalysisTime(out startRT, out endRT, segmentNo);
        }

        private Polarities GetPolarity(short eventNo)
        {
            var p = Parameters;
            return p == null ? Polarities.None : p.GetPolarity(0, eventNo);
        }

        #endregion

        #region scans and times

        public uint GetTotalScanNumber()
        {
            return EnsureLoaded() ? _totalScan : 0;
        }

        public int GetTotalTime()
        {
            return EnsureLoaded() ? _totalTime : 0;
        }

        /// <summary>
        /// Gives the retention time of a 1-origin scan as the Retention Time table holds it. A scan
        /// number out of range gives E_INVALIDARG.
        /// </summary>
        public IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            rt = 0;
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            if (scanNo < 1 || scanNo > _totalScan)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            rt = _retTime[scanNo - 1];
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// An event of 0 or below matches every scan, which is how callers ask for all events.
        /// </summary>
        private bool IsEventOf(uint scanIndex, short eventNo) => eventNo <= 0 || _scanEvent[scanIndex] == eventNo;

        /// <summary>The scan of the event (all events for 0) nearest to the time.</summary>
        public IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            scanNo = 0;
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            // Uses a strict less-than, so on a tie the earlier scan wins. Example: scans at 1000
            // and 2000 ms and rt 1500 ms both differ by 500, and the scan at 1000 ms is kept.
            long best = long.MaxValue;
            for (uint i = 0; i < _totalScan; i++)
            {
                if (!IsEventOf(i, eventNo))
                {
                    continue;
                }
                long diff = Math.Abs((long)_retTime[i] - rt);
                if (diff < best)
                {
                    best = diff;
                    scanNo = i + 1;
                }
            }
            // scanNo stays 0 only when no scan has the event, and that case gives E_FAIL.
            return scanNo == 0 ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        public IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos)
        {
            scanNos = new List<uint>();
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            // A null or empty event list matches every scan. Unlike ScansInRange, both time bounds
            // are always applied, so an endRT of 0 is not open-ended here.
            var events = eventNos == null ? new HashSet<short>() : new HashSet<short>(eventNos);
            for (uint i = 0; i < _totalScan; i++)
            {
                if (_retTime[i] >= startRT && _retTime[i] <= endRT && (events.Count == 0 || events.Contains(_scanEvent[i])))
                {
                    scanNos.Add(i + 1);
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>The next (direction &gt; 0) or previous scan of the event (of the given scan for 0); 0 when there is none.</summary>
        public uint GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            if (!EnsureLoaded() || scanNo < 1 || scanNo > _totalScan)
            {
                return 0;
            }
            // With event 0 the search follows the given scan's own event. The scan itself is never
            // returned, because the loop starts one step away from it.
            short ev = eventNo > 0 ? eventNo : _scanEvent[scanNo - 1];
            // Any direction of 0 or above steps forward; only a negative direction steps back.
            long step = direction < 0 ? -1 : 1;
            // The index is a long, so stepping back past scan 1 ends the loop at -1 instead of
            // wrapping around a uint.
            for (long i = (long)scanNo - 1 + step; i >= 0 && i < _totalScan; i += step)
            {
                if (_scanEvent[i] == ev)
                {
                    return (uint)(i + 1);
                }
            }
            return 0;
        }

        /// <summary>The first scan of the event loop that holds the scan nearest to the time.</summary>
        public IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
        {
            IoModuleResult ret = RTimeToScan(out scanNo, fromRTime, 0);
            if (Tool.Failed(ret))
            {
                return ret;
            }
            // A loop runs the events in rising order; it starts where the event number stops rising.
            while (scanNo > 1 && _scanEvent[scanNo - 2] < _scanEvent[scanNo - 1])
            {
                // Example: events 1,2,3,1,2,3 with the nearest scan 6 (event 3). It steps back to
                // 5 (2 < 3) and to 4 (1 < 2), then stops because event 3 at scan 3 is not below 1,
                // so the loop top is scan 4.
                scanNo--;
            }
            return IoModuleResult.S_OK;
        }

        public IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo)
        {
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;
            // The segment's time window comes from the parameters, so this method fails without
            // parameters even when the tables would load.
            IoModuleResult ret = SegmentToRTime(out int segStart, out int segEnd, segmentNo);
            if (Tool.Failed(ret))
            {
                return ret;
            }
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            for (uint i = 0; i < _totalScan; i++)
            {
                // Unlike IsEventOf, the event must match exactly, so event 0 finds nothing. Both
                // window ends are inclusive.
                if (_scanEvent[i] != eventNo || _retTime[i] < segStart || _retTime[i] > segEnd)
                {
                    continue;
                }
                if (startScanNo == 0)
                {
                    startScanNo = i + 1;
                    startRT = _retTime[i];
                }
                endScanNo = i + 1;
                endRT = _retTime[i];
            }
            return startScanNo == 0 ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        #endregion

        #region chromatograms

        private List<uint> ScansInRange(int startRT, int endRT, short eventNo)
        {
            var scans = new List<uint>();
            for (uint i = 0; i < _totalScan; i++)
            {
                // startRT is inclusive, and an endRT of 0 or less leaves the range open to the
                // last scan. Example: startRT 1000 and endRT 0 take every scan of the event from
                // 1000 ms on.
                if (IsEventOf(i, eventNo) && _retTime[i] >= startRT && (endRT <= 0 || _retTime[i] <= endRT))
                {
                    scans.Add(i + 1);
                }
            }
            return scans;
        }

        /// <summary>
        /// intensityOf gives a scan's intensity or a negative value when its record cannot be read;
        /// one negative value fails the whole chromatogram.
        /// </summary>
        private IoModuleResult FillChromatogram(MassChromatogramObject chrom, List<uint> scans, Func<uint, long> intensityOf, short eventNo)
        {
            chrom.AllocatePoint(scans.Count);
            int max = 0;
            // min starts at int.MaxValue so the first point sets it, and an empty chromatogram
            // reports 0 for both min and max.
            int min = scans.Count > 0 ? int.MaxValue : 0;
            for (int i = 0; i < scans.Count; i++)
            {
                long value = intensityOf(scans[i]);
                if (value < 0)
                {
                    return IoModuleResult.E_FAIL;
                }
                // Sums and TIC values above int.MaxValue are clamped, because the chromatogram
                // stores int intensities.
                int v = value > int.MaxValue ? int.MaxValue : (int)value;
                chrom.RetTimeList[i] = _retTime[scans[i] - 1];
                chrom.ChromIntList[i] = v;
                max = Math.Max(max, v);
                min = Math.Min(min, v);
            }
            chrom.TotalPoints = (uint)scans.Count;
            // each point carries its own retention time; the smallest spacing and whether all are equal
            chrom.IsUseMassChromData = true;
            // Differences of neighbouring times. For times 0, 500, 1000, 1600 the steps are 500,
            // 500, 600, so MinInterval is 500, IsSameInterval is false and Interval is 0.
            var steps = chrom.RetTimeList.Skip(1).Select((rt, i) => rt - chrom.RetTimeList[i]).ToList();
            chrom.MinInterval = steps.Count > 0 ? (uint)steps.Min() : 0;
            chrom.IsSameInterval = steps.Count > 0 && steps.All(step => step == steps[0]);
            chrom.Interval = chrom.IsSameInterval ? chrom.MinInterval : 0;
            chrom.StartPoint = 0;
            chrom.EndPoint = scans.Count > 0 ? (uint)(scans.Count - 1) : 0;
            chrom.StartRT = scans.Count > 0 ? chrom.RetTimeList[0] : 0;
            chrom.EndRT = scans.Count > 0 ? chrom.RetTimeList[scans.Count - 1] : 0;
            chrom.MaxInt = max;
            chrom.MinInt = min;
            // Polarity and analysis mode are set only for a single event; a chromatogram of all
            // events keeps whatever they held before.
            if (eventNo > 0)
            {
                chrom.Polarity = GetPolarity(eventNo);
                chrom.AnalysisMode = Parameters?.GetAcqMode(0, eventNo) ?? AcqModes.None;
            }
            return IoModuleResult.S_OK;
        }

        public IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
        {
            if (chrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            chrom.Transition.Event = eventNo;
            // The TIC comes from the TIC Data table, not from the raw records, so no record is
            // decoded.
            return FillChromatogram(chrom, ScansInRange(startRT, endRT, eventNo), scanNo => (long)_tic[scanNo - 1], eventNo);
        }

        /// <summary>
        /// The chromatogram of one transition: an MRM/SIM channel (by channel number, else by Q1
        /// and Q3 mass) or a mass range of a scan event (StartMass to -EndMass; one mass when
        /// EndMass is 0); the event's TIC when StartMass is Tool.TYPE_TIC (0).
        /// </summary>
        public IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool setMassRangeOnMRM = false)
        {
            if (chrom == null || mzTrans == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            // A TIC request goes through GetTIC, which sets only the event of the existing
            // Transition instead of storing a copy of mzTrans.
            if (Tool.IsTIC(mzTrans.StartMass))
            {
                return GetTIC(chrom, startRT, endRT, mzTrans.Event);
            }
            chrom.Transition = mzTrans.Clone();
            return FillChromatogram(chrom, ScansInRange(startRT, endRT, mzTrans.Event), scanNo =>
            {
                TlmScanRecord rec = GetRecord(scanNo);
                // An unreadable record returns -1, which makes FillChromatogram fail with E_FAIL.
                return rec == null ? -1 : TransitionIntensity(rec, mzTrans);
            }, mzTrans.Event);
        }

        public IoModuleResult GetMCbyRT(MassChromatogramObject chrom, int startRT, int endRT, int rt, MzTransition mzTrans)
        {
            return GetMC(chrom, startRT, endRT, mzTrans);
        }

        private static long Rounded(long mass) => Tool.ConvertToInstPrecisionMass(mass);

        private static long TransitionIntensity(TlmScanRecord rec, MzTransition trans)
        {
            long sum = 0;
            if (rec.IsSim)
            {
                // A channel number from 1 up to the channel count picks that channel directly and
                // skips the mass matching below.
                if (trans.Channel > 0 && trans.Channel <= rec.Intensity.Length)
                {
                    return rec.Intensity[trans.Channel - 1];
                }
                // Raw masses win when they are set. Otherwise the end mass is negated, since a
                // transition carries its end mass as a negative value.
                long q1 = Rounded(trans.StartMassRaw != 0 ? trans.StartMassRaw : trans.StartMass);
                long q3 = Rounded(trans.EndMassRaw != 0 ? trans.EndMassRaw : -trans.EndMass);
                for (int i = 0; i < rec.Intensity.Length; i++)
                {
                    // MRM needs both Q1 and Q3 to match, while the other SIM modes match MassAt(i)
                    // against the transition's start mass. Every matching channel is summed.
                    bool hit = rec.AcqMode == AcqModes.MRM
                        ? Rounded(rec.ChannelQ1[i]) == q1 && Rounded(rec.ChannelQ3[i]) == q3
                        : Rounded(rec.MassAt(i)) == q1;
                    if (hit)
                    {
                        sum += rec.Intensity[i];
                    }
                }
                return sum;
            }
            long start = Rounded(trans.StartMass);
            // A negative EndMass is a range end and 0 or above means one mass. Example: StartMass
            // 1000000 and EndMass -1010000 sum the points from 1000000 to 1010000 after Rounded.
            long end = trans.EndMass < 0 ? Rounded(-(long)trans.EndMass) : start;
            return RangeIntensity(rec, start, end);
        }

        private static long RangeIntensity(TlmScanRecord rec, long start, long end)
        {
            long sum = 0;
            for (int i = 0; i < rec.Intensity.Length; i++)
            {
                // Both the point mass and the bounds go through Rounded, so they are compared
                // after the same conversion. Both bounds are inclusive.
                long m = Rounded(rec.MassAt(i));
                if (m >= start && m <= end)
                {
                    sum += rec.Intensity[i];
                }
            }
            return sum;
        }

        /// <summary>The chromatogram of the mass ranges of a MIC page of the data load format.</summary>
        public IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo)
        {
            if (chrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The MIC table is looked up before the raw tables are loaded, so a missing load
            // format is reported without touching the raw data.
            var loadFormat = _fileObj?.GetLssStgObject(FileObject.MSDATALOADFORMATOBJ) as MassDataLoadFormatObject;
            if (loadFormat == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            IoModuleResult ret = loadFormat.GetMicTable(out MassMicTable micTable, micPageId);
            if (Tool.Failed(ret) || micTable == null)
            {
                return Tool.Failed(ret) ? ret : IoModuleResult.E_FAIL;
            }
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            // Only the first MicMax entries count (none when MicMax is negative), and null entries
            // are skipped.
            var ranges = micTable.MicList.Take(Math.Max((int)micTable.MicMax, 0)).Where(r => r != null).ToList();
            return FillChromatogram(chrom, ScansInRange(startRT, endRT, eventNo), scanNo =>
            {
                TlmScanRecord rec = GetRecord(scanNo);
                if (rec == null)
                {
                    return -1;
                }
                long sum = 0;
                foreach (var r in ranges)
                {
                    // A point that lies in two overlapping ranges adds to the sum once for each
                    // range.
                    sum += RangeIntensity(rec, Rounded(r.StartMassRaw), Rounded(r.EndMassRaw));
                }
                return sum;
            }, eventNo);
        }

        #endregion

        #region spectra

        public IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo)
        {
            spectrum = null;
            // Picks the scan of the event nearest to rt, then builds that one scan's spectrum.
            IoModuleResult ret = RTimeToScan(out uint scanNo, rt, eventNo);
            return Tool.Failed(ret) ? ret : GetSpectrumByScan(out spectrum, scanNo);
        }

        public IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo)
        {
            spectrum = null;
            TlmScanRecord rec = GetRecord(scanNo);
            if (rec == null)
            {
                // A null record after a good load means the scan number is out of range or the
                // record could not be decoded; both give E_INVALIDARG.
                return EnsureLoaded() ? IoModuleResult.E_INVALIDARG : IoModuleResult.E_NOTLOADDATA;
            }
            var points = new SortedDictionary<int, (int q1, long intensity, bool saturated)>();
            AddPoints(points, rec, 1);
            // Only scan records (not SIM/MRM) get a profile list.
            spectrum = MakeSpectrum(points, 1, !rec.IsSim);
            spectrum.ScanNo = scanNo;
            spectrum.RawStart = scanNo;
            spectrum.RawEnd = scanNo;
            spectrum.AveragedScanList.Add(scanNo);
            spectrum.RetentionTime = _retTime[scanNo - 1];
            SetEventInfo(spectrum, rec);
            return IoModuleResult.S_OK;
        }

        private void SetEventInfo(MassSpectrumObject spectrum, TlmScanRecord rec)
        {
            spectrum.EventNo = rec.EventNo;
            spectrum.AnalysisMode = rec.AcqMode;
            spectrum.Polarity = GetPolarity(rec.EventNo);
            // The segment is found from the spectrum's retention time, so RetentionTime must be
            // set before this runs. A failed lookup leaves SegmentNo at 0.
            RTimeToSegment(out short segmentNo, spectrum.RetentionTime);
            spectrum.SegmentNo = segmentNo;
            // the event's fixed m/z (product/precursor ion scans) or neutral loss, as its event information gives it
            List<Generic.Param.MS.MassEventInfo> events = null;
            Parameters?.GetEventInfo(out events);
            // The event number links the record to its event information; an event without an
            // entry, or missing parameters, gives 0.
            spectrum.AcqModeMz = events?.Find(e => e.Event == rec.EventNo)?.AcqModeMz ?? 0;
        }

        private static void AddPoints(SortedDictionary<int, (int q1, long intensity, bool saturated)> points, TlmScanRecord rec, int sign)
        {
            for (int i = 0; i < rec.Intensity.Length; i++)
            {
                int mass = rec.MassAt(i);
                // A mass not yet in the map starts from the default tuple, so its intensity is 0
                // and its saturation flag false.
                points.TryGetValue(mass, out var p);
                // Repeated masses add up their intensities and OR their saturation flags, and the
                // Q1 mass of the last record added is kept. Each call here passes a sign of 1.
                points[mass] = (rec.Q1At(i), p.intensity + sign * (long)rec.Intensity[i], p.saturated || rec.Saturated[i]);
            }
        }

        /// <summary>
        /// The spectrum of the points: the centroid list holds the points above 0; a scan (profile) also
        /// gets every point, zeros included, in the profile list.
        /// </summary>
        private static MassSpectrumObject MakeSpectrum(SortedDictionary<int, (int q1, long intensity, bool saturated)> points, int scanCount, bool isProfile)
        {
            var spectrum = new MassSpectrumObject();
            long total = 0;
            foreach (var p in points)
            {
                // Integer division gives the mean of scanCount scans. Example: 5 and 4 at one mass
                // sum to 9, and 9 / 2 gives 4.
                long value = p.Value.intensity / Math.Max(scanCount, 1);
                // Negative means are shown as 0, and means above int.MaxValue are clamped.
                int v = value > int.MaxValue ? int.MaxValue : (int)Math.Max(value, 0);
                if (isProfile)
                {
                    spectrum.ProfileList.Add(new MassSpecMzObject { Mass = p.Key, Q1Mass = p.Value.q1, Intensity = v });
                }
                // Zero and negative points stay in the profile but are left out of the centroid,
                // saturation list, total and base peak.
                if (value <= 0)
                {
                    continue;
                }
                spectrum.CentroidList.Add(new MassSpecMzObject { Mass = p.Key, Q1Mass = p.Value.q1, Intensity = v });
                spectrum.SaturateList.Add((byte)(p.Value.saturated ? 1 : 0));
                total += v;
                // Masses arrive in rising order and only a strictly larger value replaces the base
                // peak, so on a tie the lowest mass is kept.
                if (v > spectrum.BPInt)
                {
                    spectrum.BPInt = v;
                    spectrum.BPMass = p.Key;
                }
            }
            spectrum.TotalInt = total > int.MaxValue ? int.MaxValue : (int)total;
            return spectrum;
        }

        /// <summary>The mean spectrum of the scans (retention times and loop times of each added to the lists).</summary>
        public IoModuleResult GetAveragedScanData(out MassSpectrumObject spectrum, List<uint> scanNoList, bool isCentroid, List<int> retTimeList, List<int> loopTimeList)
        {
            spectrum = null;
            if (scanNoList == null || scanNoList.Count == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            var points = new SortedDictionary<int, (int q1, long intensity, bool saturated)>();
            TlmScanRecord first = null;
            foreach (uint scanNo in scanNoList)
            {
                TlmScanRecord rec = GetRecord(scanNo);
                if (rec == null)
                {
                    // Stops at the first unreadable scan, leaving spectrum null, even if earlier
                    // scans were read.
                    return EnsureLoaded() ? IoModuleResult.E_INVALIDARG : IoModuleResult.E_NOTLOADDATA;
                }
                // The first scan in the list decides profile versus centroid and gives the event
                // information for the whole mean.
                first = first ?? rec;
                AddPoints(points, rec, 1);
                retTimeList?.Add(_retTime[scanNo - 1]);
                uint next = GetNextScanNo(scanNo, 1, rec.EventNo);
                // The loop time is the gap to the next scan of the same event, or 0 for the last
                // one. Example: scans of the event at 1000 and 1600 ms give 600 for the first.
                loopTimeList?.Add(next == 0 ? 0 : _retTime[next - 1] - _retTime[scanNo - 1]);
            }
            spectrum = MakeSpectrum(points, scanNoList.Count, !first.IsSim);
            spectrum.ScanNo = scanNoList[0];
            spectrum.RawStart = scanNoList.Min();
            spectrum.RawEnd = scanNoList.Max();
            spectrum.AveragedScanList.AddRange(scanNoList);
            // Scan number and retention time come from the first scan as listed, while RawStart
            // and RawEnd are the lowest and highest scans.
            spectrum.RetentionTime = _retTime[scanNoList[0] - 1];
            SetEventInfo(spectrum, first);
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// The spectrum of a spectrum-list entry: the mean of the raw range (or the scan at its top
        /// time) of the event, less the mean of the background range when one is given.
        /// </summary>
        public IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject spcList)
        {
            spectrum = null;
            if (spcList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            List<uint> raw = RangeScans(spcList.RawSpc, spcList.EventNo);
            if (raw.Count == 0)
            {
                return IoModuleResult.E_FAIL;
            }
            IoModuleResult ret = GetAveragedScanData(out spectrum, raw, true, null, null);
            List<uint> back = RangeScans(spcList.BackSpc, spcList.EventNo);
            // Two cases skip the subtraction and return the plain mean: a missing background range
            // and one given only by its top time. back.Count is checked before BackSpc's times are
            // read, so a null range is never dereferenced.
            if (Tool.Failed(ret) || back.Count == 0 || spcList.BackSpc.EndRetentionTime <= spcList.BackSpc.StartRetentionTime)
            {
                return ret;
            }
            ret = GetAveragedScanData(out MassSpectrumObject background, back, true, null, null);
            if (Tool.Failed(ret))
            {
                return ret;
            }
            // scans are subtracted point by point of their profiles, SIM/MRM by their centroid lists
            bool isProfile = spectrum.ProfileList.Count > 0;
            var points = new SortedDictionary<int, (int q1, long intensity, bool saturated)>();
            foreach (var p in isProfile ? spectrum.ProfileList : spectrum.CentroidList)
            {
                // Saturation flags are reset here, so the subtracted spectrum reports no saturated
                // points.
                points[p.Mass] = (p.Q1Mass, p.Intensity, false);
            }
            foreach (var p in isProfile ? background.ProfileList : background.CentroidList)
            {
                points.TryGetValue(p.Mass, out var q);
                // For masses in both spectra, the background's Q1 mass replaces the raw one.
                // Example: 100 less 30 gives 70, and 100 less 120 gives -20, which MakeSpectrum
                // shows as 0 in the profile and drops from the centroid.
                points[p.Mass] = (p.Q1Mass, q.intensity - p.Intensity, false);
            }
            // A count of 1 keeps the difference as it is, since both inputs are already means.
            MassSpectrumObject subtracted = MakeSpectrum(points, 1, isProfile);
            subtracted.ScanNo = spectrum.ScanNo;
            subtracted.RawStart = spectrum.RawStart;
            subtracted.RawEnd = spectrum.RawEnd;
            subtracted.BackStart = back.Min();
            subtracted.BackEnd = back.Max();
            subtracted.AveragedScanList.AddRange(spectrum.AveragedScanList);
            subtracted.RetentionTime = spectrum.RetentionTime;
            subtracted.EventNo = spectrum.EventNo;
            subtracted.SegmentNo = spectrum.SegmentNo;
            subtracted.AnalysisMode = spectrum.AnalysisMode;
            subtracted.Polarity = spectrum.Polarity;
            spectrum = subtracted;
            return IoModuleResult.S_OK;
        }

        private List<uint> RangeScans(MassSpecRangeInfoObject range, short eventNo)
        {
            var scans = new List<uint>();
            if (range == null)
            {
                return scans;
            }
            // A time range with its end after its start takes priority. Otherwise a positive top
            // time gives the single nearest scan, and anything else gives an empty list.
            if (range.EndRetentionTime > range.StartRetentionTime)
            {
                scans.AddRange(ScansInRange(range.StartRetentionTime, range.EndRetentionTime, eventNo));
            }
            else if (range.TopRetentionTime > 0 && Tool.Succeeded(RTimeToScan(out uint top, range.TopRetentionTime, eventNo)))
            {
                scans.Add(top);
            }
            return scans;
        }

        #endregion

        #region auto MS/MS

        /// <summary>The dependent (auto MS/MS) scans of the event in the time range whose precursor is the given m/z.</summary>
        public IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList)
        {
            dependentScanList = new List<uint>();
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            foreach (uint scanNo in ScansInRange(startRT, endRT, eventNo))
            {
                TlmScanRecord rec = GetRecord(scanNo);
                // Both precursors go through Rounded before being compared, so the comparison uses
                // converted masses, not the raw values.
                if (rec != null && rec.AutoMSMSEvent == 3 && Rounded(rec.DependentPrecursor) == Rounded(precursorMz))
                {
                    dependentScanList.Add(scanNo);
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>The distinct precursor m/z of the dependent scans of the event in the time range.</summary>
        public IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry)
        {
            precursorMzAry = new List<int>();
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            foreach (uint scanNo in ScansInRange(startRT, endRT, eventNo))
            {
                TlmScanRecord rec = GetRecord(scanNo);
                // Unlike GetDependentScanList, precursors are compared exactly, without Rounded.
                // The list keeps them in the order they are first seen.
                if (rec != null && rec.AutoMSMSEvent == 3 && !precursorMzAry.Contains((int)rec.DependentPrecursor))
                {
                    precursorMzAry.Add((int)rec.DependentPrecursor);
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>For each dependent scan, the survey scan that ran before it in the same loop.</summary>
        public IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
        {
            parentAveragedScanList = new List<uint[]>();
            if (averagedScan == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (!EnsureLoaded())
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            var parents = new List<uint>();
            foreach (uint scanNo in averagedScan)
            {
                // The walk starts at the scan itself, so a scan whose own AutoMSMSEvent is 2 is
                // its own parent. A scan with no such record at or before it adds nothing.
                for (uint s = scanNo; s >= 1; s--)
                {
                    TlmScanRecord rec = GetRecord(s);
                    // Every scan passed on the way down is read and cached, and unreadable scans
                    // are stepped over.
                    if (rec != null && rec.AutoMSMSEvent == 2)
                    {
                        if (!parents.Contains(s))
                        {
                            parents.Add(s);
                        }
                        break;
                    }
                }
            }
            // All parents, without duplicates, go into one array, which becomes the only entry of
            // the returned list.
            parentAveragedScanList.Add(parents.ToArray());
            return IoModuleResult.S_OK;
        }

        #endregion
    }
}
