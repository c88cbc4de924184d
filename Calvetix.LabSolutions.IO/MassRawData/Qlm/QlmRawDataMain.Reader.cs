/*
 * Reads single-quadrupole scan data from named streams of a storage object. These are a status
 * stream with the segment start scans, start times and event counts, plus per-scan retention
 * times, a spectrum index, TIC values and raw records. Loaders cache each stream's content on its
 * first successful load. LoadStatus has to succeed before the others, since they pass its scan
 * total to their loads. Scan numbers are 0-based inside the arithmetic helpers and 1-based at the
 * internal entry points, which convert at the edges. Times seen by callers are shifted by a
 * detector delay that SetDelayTime fixes. Chromatograms take every n-th scan of a group, where n
 * is the segment's event count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData.Gcms;

namespace Calvetix.LabSolutions.IO.MassRawData.Qlm
{
    /// <summary>
    /// The members of the single-quadrupole LCMS reader that its other piece and QlmRawDataObject call:
    /// storages and loaders, delay time, segment/event/scan arithmetic and the TIC.
    /// Scans of a segment are stored loop by loop, the events of a loop one after the other (scan
    /// group = event of a segment, counted over the run). "Retention Time", "Scan Group Index" and
    /// "Spectrum Index" have the layouts of the GCMS reader's (same stream names); "TIC Data" holds one
    /// 32-bit intensity per scan. The records of "MS Raw Data" are read in the GCMS reader's record
    /// layout through its record code (GcmsRawDataMain.ReadCentroids, SumWindows): its callers here
    /// expect what that reader delivers. Profile records (RF axis, point count, calibration) are not
    /// given anywhere: they answer E_NOTIMPL.
    /// </summary>
    partial class QlmRawDataMain
    {
        /// <summary>
        /// Names of the streams read from the storage object; each loader opens, reads and closes
        /// its stream within one load.
        /// </summary>
        const string STMN_STATUS = "Status";
        const string STMN_MASSRAWDATA = "MS Raw Data";
        const string STMN_SCANGROUPINDEX = "Scan Group Index";
        const string STMN_SPECTRUMINDEX = "Spectrum Index";
        const string STMN_TICDATA = "TIC Data";
        const string STMN_RETENSIONTIME = "Retention Time";

        /// <summary>Upper widening of a scan-mode mass window (raw units)</summary>
        const int SV_YNORM = 11;

        /// <summary>
        /// The top bit of a TIC or chromatogram value marks saturation, and the low 31 bits hold
        /// the intensity: 0x80000064 reads as 100, saturated.
        /// </summary>
        const uint SATURATE_MASK = 0x7FFFFFFF;
        const uint SATURATE_FLAG = 0x80000000;

        private FileObject _fileObj;
        private LssStgObject _lssStgObject;
        /// <summary>
        /// Cached loads: each stays null until its loader succeeds, so a failed load is tried again
        /// on the next call.
        /// </summary>
        private SQlmStatus _qlmStatus;
        private QlmParametersObject _qlmParameters;
        private GcmsRetensiontime _qlmRetensiontime;
        private GcmsScanIndex _qlmScanIndex;
        private GcmsSpecIndex _qlmSpecIndex;
        /// <summary>
        /// Delay in ms, added to stored retention times on the way out and removed from callers'
        /// times on the way in; 0 until SetDelayTime runs.
        /// </summary>
        private int _delayTime;
        /// <summary>
        /// Once set by SetDelayTimeExternally, this replaces the file's own delay at every later
        /// SetDelayTime.
        /// </summary>
        private int? _externalDelayTime;

        internal QlmRawDataMain(FileObject fileObj, LssStgObject lssStgObject)
        {
            _fileObj = fileObj;
            _lssStgObject = lssStgObject;
        }

        #region loaders

        IoModuleResult LoadStatus()
        {
            // When the status is already loaded, the cached status is kept and nothing is read
            // again.
            if (_qlmStatus != null)
            {
                return IoModuleResult.S_OK;
            }
            SQlmStatus status = new SQlmStatus();
            IStream stream;
            IoModuleResult result = _lssStgObject.GetStream(STMN_STATUS, out stream);
            // A null stream skips Load and leaves the GetStream result, so only a status that has
            // actually loaded is cached.
            if (Tool.Succeeded(result) && stream != null)
            {
                result = status.Load(stream);
            }
            // The stream is closed on both paths, before the result is checked.
            _lssStgObject.CloseStream(stream);
            if (Tool.Succeeded(result))
            {
                _qlmStatus = status;
            }
            return result;
        }

        IoModuleResult LoadRetTime()
        {
            if (_qlmRetensiontime != null)
            {
                return IoModuleResult.S_OK;
            }
            GcmsRetensiontime retTime = new GcmsRetensiontime();
            IStream stream;
            IoModuleResult result = _lssStgObject.GetStream(STMN_RETENSIONTIME, out stream);
            if (Tool.Succeeded(result))
            {
                // The table is read for the status's scan total, so LoadStatus has to have
                // succeeded first; each caller shown here loads the status before this.
                result = retTime.Load(stream, _qlmStatus._total_scan_no);
            }
            _lssStgObject.CloseStream(stream);
            if (Tool.Succeeded(result))
            {
                _qlmRetensiontime = retTime;
            }
            return result;
        }

        IoModuleResult LoadScanIndex()
        {
            if (_qlmScanIndex != null)
            {
                return IoModuleResult.S_OK;
            }
            GcmsScanIndex scanIndex = new GcmsScanIndex();
            IStream stream;
            IoModuleResult result = _lssStgObject.GetStream(STMN_SCANGROUPINDEX, out stream);
            if (Tool.Succeeded(result))
            {
                // Sized by the scan total, like the retention times; a failed load caches nothing.
                result = scanIndex.Load(stream, _qlmStatus._total_scan_no);
            }
            _lssStgObject.CloseStream(stream);
            if (Tool.Succeeded(result))
            {
                _qlmScanIndex = scanIndex;
            }
            return result;
        }

        IoModuleResult LoadSpecIndex()
        {
            if (_qlmSpecIndex != null)
            {
                return IoModuleResult.S_OK;
            }
            GcmsSpecIndex specIndex = new GcmsSpecIndex();
            IStream stream;
            IoModuleResult result = _lssStgObject.GetStream(STMN_SPECTRUMINDEX, out stream);
            if (Tool.Succeeded(result))
            {
                // Also sized by the scan total; the spectrum index locates each scan's record in
                // "MS Raw Data" for GcmsRawDataMain.
                result = specIndex.Load(stream, _qlmStatus._total_scan_no);
            }
            _lssStgObject.CloseStream(stream);
            if (Tool.Succeeded(result))
            {
                _qlmSpecIndex = specIndex;
            }
            return result;
        }

        QlmParametersObject LoadMassParameters()
        {
            if (_qlmParameters == null)
            {
                // Fetched from the file object on the first call. An object of another type gives
                // null, and a null result is fetched again next time.
                _qlmParameters = _fileObj.GetLssStgObject(FileObject.MSPARAMETERSOBJ) as QlmParametersObject;
            }
            return _qlmParameters;
        }

        internal bool IsReadableParam()
        {
            // The status load must succeed, and the loaded status must report itself readable.
            return Tool.Succeeded(LoadStatus()) && _qlmStatus.IsReadable();
        }

        #endregion

        #region delay time

        /// <summary>The delay to use: the one set externally, else the data file's MS detector delay</summary>
        internal void SetDelayTime()
        {
            int delay;
            if (_externalDelayTime.HasValue)
            {
                delay = _externalDelayTime.Value;
            }
            else
            {
                // The internal lookup always succeeds and gives 0 when the file has no delay.
                GetInternalDelayTime(out delay);
            }
            _delayTime = delay;
        }

        internal void SetDelayTimeExternally(int delayTime)
        {
            _externalDelayTime = delayTime;
        }

        /// <summary>The MS detector delay of the data file (LSS data load format), 0 when there is none</summary>
        internal IoModuleResult GetInternalDelayTime(out int delayTime)
        {
            delayTime = 0;
            // A null at any step (no file object, no load format object, no delay record) leaves
            // 0.
            LssDelayTime delay = (_fileObj?.GetLssStgObject(FileObject.LSSDATALOADFORMATOBJ) as LSSDataLoadFormatObject)?.GetDelayTimeRef();
            if (delay != null)
            {
                delayTime = delay.DetMS_DelayTime;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Stored times lack the delay. SubDelayTime maps a caller's time into stored time and
        /// AddDelayTime maps it back, both using the delay last fixed by SetDelayTime.
        /// </summary>
        int SubDelayTime(int rt) { return rt - _delayTime; }

        int AddDelayTime(int rt) { return rt + _delayTime; }

        void ShiftChromatowithDelayTime(MassChromatogramObject massChrom)
        {
            // With no delay, the chromatogram is left untouched.
            if (0 == _delayTime)
            {
                return;
            }
            massChrom.StartRT += _delayTime;
            massChrom.EndRT += _delayTime;
            // Every point is shifted as well as the bounds, so the points and the bounds stay in
            // the same time base.
            for (int i = 0; i < massChrom.RetTimeList.Length; i++)
            {
                massChrom.RetTimeList[i] += _delayTime;
            }
        }

        #endregion

        #region segments, events and scans

        internal short GetSegmentMax()
        {
            // 0 segments when the status cannot be loaded; GetTotalTime below answers 0 in the
            // same case.
            return Tool.Succeeded(LoadStatus()) ? _qlmStatus._total_segment : (short)0;
        }

        internal int GetTotalTime()
        {
            return Tool.Succeeded(LoadStatus()) ? _qlmStatus._total_time : 0;
        }

        /// <summary>0-based segment whose start time is the last at or before rt</summary>
        short SegmentIndexOfRT(int rt)
        {
            // Segment start times are walked in order until the next one lies after rt. With
            // starts 0, 60000 and 120000 ms, rt 90000 gives 1, and a time before 0 gives 0. The
            // status must already be loaded.
            short seg = 0;
            while (seg + 1 < _qlmStatus._total_segment && _qlmStatus._startrt_of_segment[seg + 1] <= rt)
            {
                seg++;
            }
            return seg;
        }

        /// <summary>0-based segment of a 0-based scan</summary>
        short SegmentIndexOfScan(uint scan)
        {
            // Same walk over the segment start scans: with starts 0 and 100, scan 105 gives 1.
            short seg = 0;
            while (seg + 1 < _qlmStatus._total_segment && _qlmStatus._startscan_of_segment[seg + 1] <= scan)
            {
                seg++;
            }
            return seg;
        }

        /// <summary>0-based group of the first event of a 0-based segment</summary>
        short FirstGroupOfSegment(short seg)
        {
            // Groups are counted over the run, so a segment's first group is the sum of the event
            // counts of the segments before it: with 2, 3 and 1 events, segment 2 starts at group
            // 5.
            short group = 0;
            for (int i = 0; i < seg; i++)
            {
                group += _qlmStatus._event_in_segment[i];
            }
            return group;
        }

        /// <summary>0-based segment and 0-based event of a 0-based group</summary>
        void SegmentEventOfGroup(short group, out short seg, out short evt)
        {
            // Event counts are subtracted segment by segment until the remainder fits: with 2 and
            // 3 events, group 3 gives segment 1, event 1. The last segment takes whatever remains.
            seg = 0;
            evt = group;
            while (seg + 1 < _qlmStatus._total_segment && evt >= _qlmStatus._event_in_segment[seg])
            {
                evt -= _qlmStatus._event_in_segment[seg];
                seg++;
            }
        }

        /// <summary>0-based first and last scans of a 0-based group</summary>
        void ScanRangeOfGroup(short group, out uint first, out uint last)
        {
            short seg, evt;
            SegmentEventOfGroup(group, out seg, out evt);
            // The group's scans run from its first scan in steps of the event count, up to the
            // scan before the next segment's start, or before the scan total in the last segment.
            // For example, segment start 100, next start 130, 3 events and event 1 give first 101,
            // loops (129-101)/3 = 9 and last 101+27 = 128.
            uint segEnd = (seg + 1 < _qlmStatus._total_segment) ? _qlmStatus._startscan_of_segment[seg + 1] : _qlmStatus._total_scan_no;
            // A segment with 0 events is stepped as if it had one, which avoids a division by 0.
            uint events = (uint)Math.Max((short)1, _qlmStatus._event_in_segment[seg]);
            first = _qlmStatus._startscan_of_segment[seg] + (uint)evt;
            // When the segment ends at or before the first scan, the first scan is also the last.
            uint loops = (segEnd > first) ? (segEnd - 1 - first) / events : 0;
            last = first + loops * events;
        }

        uint EventsOfGroup(short group)
        {
            short seg, evt;
            SegmentEventOfGroup(group, out seg, out evt);
            // The group's scan step is its segment's event count, at least 1.
            return (uint)Math.Max((short)1, _qlmStatus._event_in_segment[seg]);
        }

        /// <summary>1-based scan group of an event (1-based) at rt, 0 when the event is not in that segment</summary>
        short GetGroupFromRTEvent(QlmParametersObject massParams, int rt, short eventNo)
        {
            // No status or no segments gives 0, meaning no group.
            if (_qlmStatus == null || 0 >= _qlmStatus._total_segment)
            {
                return 0;
            }
            // Event numbers of 0 or below are treated as event 1.
            if (0 >= eventNo)
            {
                eventNo = 1;
            }
            short seg = SegmentIndexOfRT(rt);
            // An event past the segment's count has no group there; the 0 returned is answered by
            // RTimeToScan with E_NOEVENTORMASS.
            if (eventNo > _qlmStatus._event_in_segment[seg])
            {
                return 0;
            }
            // The result is 1-based: with 2 and 3 events, event 2 of segment 1 (0-based) is group
            // 2+2 = 4.
            return (short)(FirstGroupOfSegment(seg) + eventNo);
        }

        /// <summary>0-based group of the first event of the segment at rt</summary>
        short GetTopGroupNumberFromRT(int rt)
        {
            return FirstGroupOfSegment(SegmentIndexOfRT(rt));
        }

        /// <summary>0-based group of a 0-based scan</summary>
        short GetGroupNumber(uint scanNo)
        {
            short seg = SegmentIndexOfScan(scanNo);
            short events = Math.Max((short)1, _qlmStatus._event_in_segment[seg]);
            // The scan's place in its loop gives the event. With segment starts 0 and 100 and
            // event counts 2 and 3, scan 105 is (105-100) % 3 = 2 past the segment's first group
            // 2, so it is group 4.
            return (short)(FirstGroupOfSegment(seg) + (scanNo - _qlmStatus._startscan_of_segment[seg]) % (uint)events);
        }

        /// <summary>0-based scan of a 0-based group taken last at or before rt (its first scan when rt is earlier)</summary>
        IoModuleResult GetScanNo(ref uint scanNo, int rt, short group)
        {
            // Needs the status and retention times loaded; a negative group is refused.
            if (_qlmStatus == null || _qlmRetensiontime == null || group < 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            uint first, last;
            ScanRangeOfGroup(group, out first, out last);
            uint step = EventsOfGroup(group);
            // The walk starts at the group's first scan, so a time before it gives that scan
            // rather than a failure.
            scanNo = first;
            // The walk stops at the first scan taken after rt and keeps the one before it; the
            // scan total also bounds the index.
            for (uint scan = first; scan <= last && scan < _qlmStatus._total_scan_no; scan += step)
            {
                if (_qlmRetensiontime[scan] > rt)
                {
                    break;
                }
                scanNo = scan;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>Retention time of a 1-based scan</summary>
        IoModuleResult scan_to_RT(out int rt, uint scanNo)
        {
            rt = 0;
            // Scans 1 to the total are valid; the table is 0-based, hence scanNo - 1.
            if (_qlmStatus == null || _qlmRetensiontime == null || 0 == scanNo || scanNo > _qlmStatus._total_scan_no)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            rt = _qlmRetensiontime[scanNo - 1];
            return IoModuleResult.S_OK;
        }

        /// <summary>1-based first scan of the loop taken at rt</summary>
        IoModuleResult RT_to_scan3(out uint scanNo, int rt, int adjustToRtParam)
        {
            scanNo = 0;
            uint scan = 0;
            // rt is used as stored time, without the delay. The first group of its segment is the
            // loop's first event, and that group's scan is made 1-based.
            short seg = SegmentIndexOfRT(rt);
            IoModuleResult result = GetScanNo(ref scan, rt, FirstGroupOfSegment(seg));
            if (Tool.Succeeded(result))
            {
                scanNo = scan + 1;
            }
            return result;
        }

        internal IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            rt = 0;
            // Loads the status, then the times, stopping at the first failure, and adds the delay
            // fixed by the last SetDelayTime; this method does not call SetDelayTime itself.
            IoModuleResult result = LoadStatus();
            if (Tool.Succeeded(result)) result = LoadRetTime();
            if (Tool.Succeeded(result)) result = scan_to_RT(out rt, scanNo);
            if (Tool.Succeeded(result)) rt = AddDelayTime(rt);
            return result;
        }

        internal IoModuleResult RTimeToScan(int rt, out uint scanNo, short eventNo)
        {
            scanNo = 0;
            IoModuleResult result = LoadStatus();
            if (Tool.Succeeded(result)) result = LoadRetTime();
            if (Tool.Failed(result)) return result;
            // The caller's time loses the delay before the segment and scan lookups, which work in
            // stored time.
            rt = SubDelayTime(rt);
            short group = GetGroupFromRTEvent(LoadMassParameters(), rt, eventNo);
            if (0 >= group)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }
            uint scan = 0;
            // The 1-based group is made 0-based for GetScanNo, and the scan found is made 1-based
            // again.
            result = GetScanNo(ref scan, rt, (short)(group - 1));
            if (Tool.Succeeded(result))
            {
                scanNo = scan + 1;
            }
            return result;
        }

        internal IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            segmentNo = 0;
            IoModuleResult result = LoadStatus();
            if (Tool.Succeeded(result))
            {
                // The segment is found in stored time and returned 1-based, using the delay last
                // set.
                segmentNo = (short)(SegmentIndexOfRT(SubDelayTime(rt)) + 1);
            }
            return result;
        }

        internal IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = endRT = 0;
            IoModuleResult result = LoadStatus();
            if (Tool.Failed(result)) return result;
            // Segment numbers are 1-based, from 1 to the segment total.
            if (0 >= segmentNo || segmentNo > _qlmStatus._total_segment)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            SetDelayTime();
            startRT = AddDelayTime(_qlmStatus._startrt_of_segment[segmentNo - 1]);
            // A segment ends where the next one starts, and the last one at the run's total time.
            // With starts 0 and 60000, total 120000 and delay 500, segment 2 runs from 60500 to
            // 120500.
            endRT = AddDelayTime(segmentNo < _qlmStatus._total_segment ? _qlmStatus._startrt_of_segment[segmentNo] : _qlmStatus._total_time);
            return result;
        }

        /// <summary>The time range of the segment at rt, within startRT..endRT</summary>
        IoModuleResult GetCorrectStartEndTimeIncludedRT(QlmParametersObject massParams, ref int startRT, ref int endRT, int rt)
        {
            // Works in stored time. The range is clamped to the bounds of the segment at rt, the
            // last segment ending at the total time: with a segment from 60000 to 120000,
            // 30000..90000 becomes 60000..90000. Crossed bounds are swapped.
            short seg = SegmentIndexOfRT(rt);
            int segStart = _qlmStatus._startrt_of_segment[seg];
            int segEnd = (seg + 1 < _qlmStatus._total_segment) ? _qlmStatus._startrt_of_segment[seg + 1] : _qlmStatus._total_time;
            startRT = Math.Max(startRT, segStart);
            endRT = Math.Min(endRT, segEnd);
            if (startRT > endRT)
            {
                int swap = startRT;
                startRT = endRT;
                endRT = swap;
            }
            return IoModuleResult.S_OK;
        }

        SQlmEscanParam GetEachParameter(short scanGroup, SQlmMsParam msParam)
        {
            // Escan parameters by 0-based group index; a null parameter set or an index out of
            // range gives null.
            return (msParam != null && scanGroup >= 0 && scanGroup < msParam.EscanPrmList.Count) ? msParam.EscanPrmList[scanGroup] : null;
        }

        /// <summary>Snaps the 0-based scans start..end (both 0: the whole run) to the scans of the group; returns the point count</summary>
        uint CorrectScanNumber(uint startScanNo, uint endScanNo, ref uint correctStart, ref uint correctEnd, short scanGroup)
        {
            uint first, last;
            ScanRangeOfGroup(scanGroup, out first, out last);
            uint step = EventsOfGroup(scanGroup);
            // 0 and 0 ask for the whole group.
            if (0 == startScanNo && 0 == endScanNo)
            {
                startScanNo = first;
                endScanNo = last;
            }
            if (startScanNo > endScanNo)
            {
                uint swap = startScanNo;
                startScanNo = endScanNo;
                endScanNo = swap;
            }
            // Start is rounded up and end down onto the group's scans. With first 101, step 3 and
            // last 128, start 105 and end 120 give 101 + (4+2)/3*3 = 107 and 101 + 19/3*3 = 119,
            // so (119-107)/3 + 1 = 5 points.
            correctStart = (startScanNo <= first) ? first : first + (startScanNo - first + step - 1) / step * step;
            correctEnd = (endScanNo >= last) ? last : first + (endScanNo - first) / step * step;
            // When no scan of the group lies between them, one point at the rounded start is kept.
            if (correctEnd < correctStart)
            {
                correctEnd = correctStart;
            }
            return (correctEnd - correctStart) / step + 1;
        }

        uint GetEOR(IStream stream)
        {
            // The end of the records is the size of the raw-data stream in bytes.
            return (uint)CompoundFile.GetStreamSize(stream);
        }

        #endregion

        #region chromatograms

        /// <summary>Moves the saturation bit of each point into SaturateList; gives the highest and lowest points</summary>
        void SetSaturateFlag(MassChromatogramObject massChrom, ref int maxInt, ref int minInt, uint points)
        {
            int max = int.MinValue;
            int min = int.MaxValue;
            // Bounded by both the point count and the array length.
            for (int i = 0; i < points && i < massChrom.ChromIntList.Length; i++)
            {
                // Saturated values lose the flag bit before max and min are taken, so the extremes
                // are plain intensities.
                if (0 != ((uint)massChrom.ChromIntList[i] & SATURATE_FLAG))
                {
                    massChrom.ChromIntList[i] &= (int)SATURATE_MASK;
                    massChrom.SaturateList[i] |= 1;
                }
                max = Math.Max(max, massChrom.ChromIntList[i]);
                min = Math.Min(min, massChrom.ChromIntList[i]);
            }
            // No points gives 0 and 0, not the int limits the loop started from.
            maxInt = (0 < points) ? max : 0;
            minInt = (0 < points) ? min : 0;
        }

        /// <summary>Type, transition, points and times of a chromatogram over the 0-based scans start..end of one group</summary>
        void SetOtherItems3(MassChromatogramObject massChrom, short chromType, int mass, uint points, uint startScanNo, uint endScanNo,
                            int maxInt, int minInt, int endMass)
        {
            // Segment, event and step come from the group of the first scan; the points are every
            // step-th scan from it.
            short group = GetGroupNumber(startScanNo);
            short seg, evt;
            SegmentEventOfGroup(group, out seg, out evt);
            uint step = EventsOfGroup(group);

            massChrom.DetectorID = 17;
            massChrom.ChromType = chromType;
            massChrom.Transition.StartMass = mass;
            massChrom.Transition.StartMassRaw = mass;
            massChrom.Transition.EndMass = endMass;
            massChrom.Transition.EndMassRaw = endMass;
            massChrom.Transition.Segment = (short)(seg + 1);
            massChrom.Transition.Event = (short)(evt + 1);
            massChrom.TotalPoints = points;
            massChrom.StartPoint = startScanNo + 1;
            massChrom.EndPoint = endScanNo + 1;
            massChrom.MaxInt = maxInt;
            massChrom.MinInt = minInt;
            for (uint i = 0; i < points && i < massChrom.RetTimeList.Length; i++)
            {
                // Times are stored times without the delay; an index past the last scan is held at
                // the last scan's time.
                massChrom.RetTimeList[i] = _qlmRetensiontime[Math.Min(startScanNo + i * step, _qlmStatus._total_scan_no - 1)];
            }
            if (0 < points)
            {
                massChrom.StartRT = massChrom.RetTimeList[0];
                massChrom.EndRT = massChrom.RetTimeList[points - 1];
            }
            // The interval is the spacing of the first two points, and 0 with fewer than two.
            massChrom.Interval = (1 < points) ? (uint)(massChrom.RetTimeList[1] - massChrom.RetTimeList[0]) : 0;
        }

        /// <summary>An empty chromatogram at startRT, for an event that has no scan group there</summary>
        internal IoModuleResult SetDummyData(MassChromatogramObject massChrom, QlmParametersObject massParams, int startRT, short eventNo)
        {
            // Zero points, both bounds at startRT and the event as asked, so callers get an empty
            // chromatogram rather than an error.
            IoModuleResult result = massChrom.AllocatePoint(0);
            massChrom.TotalPoints = 0;
            massChrom.StartRT = massChrom.EndRT = startRT;
            massChrom.Transition.Event = eventNo;
            return result;
        }

        /// <summary>Masses of the transition back from the reader's unit (0.05 u steps... scaled by 500) to the caller's</summary>
        void ConvertChromtoFrom05To0001(MassChromatogramObject massChrom)
        {
            // Only chromatograms of type 2, the type get_chromato_RT3 sets, are rescaled.
            // Multiplying by 500 takes 1/20 u to 1/10000 u, so 2000 (100 u) becomes 1000000.
            if (2 == massChrom.ChromType)
            {
                massChrom.Transition.StartMass *= 500;
                massChrom.Transition.EndMass *= 500;
                massChrom.Transition.StartMassRaw = massChrom.Transition.StartMass;
                massChrom.Transition.EndMassRaw = massChrom.Transition.EndMass;
            }
        }

        /// <summary>Nothing is subtracted: this reader keeps no offset</summary>
        void ShiftChromatoToZeroLevel(MassChromatogramObject massChrom)
        {
        }

        /// <summary>TIC from the 1-based scans start..end (both 0: the whole group) of a 1-based group</summary>
        IoModuleResult GetTIC3(MassChromatogramObject massChrom, IStream ticStream, IStream rawStream, SQlmMsParam msParam,
                               uint startScanNo, uint endScanNo, short scanGroup)
        {
            if (ticStream == null || _qlmStatus == null || 0 >= scanGroup)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // 1-based to 0-based, except that 0 stays 0, so 0 and 0 still mean the whole group.
            if (0 != startScanNo) startScanNo--;
            if (0 != endScanNo) endScanNo--;
            scanGroup--;

            uint total = _qlmStatus._total_scan_no;
            // The TIC stream must hold one 4-byte value per scan of the run, so 1000 scans need
            // 4000 bytes; a shorter stream gives QLMRAWD_E_RAWDATAERROR.
            if ((long)CompoundFile.GetStreamSize(ticStream) < (long)total * sizeof(int))
            {
                return IoModuleResult.QLMRAWD_E_RAWDATAERROR;
            }
            // Start and end are replaced by the group's rounded scans, and the point count follows
            // from them.
            uint points = CorrectScanNumber(startScanNo, endScanNo, ref startScanNo, ref endScanNo, scanGroup);
            IoModuleResult result = massChrom.AllocatePoint((int)points);
            if (Tool.Failed(result))
            {
                return result;
            }
            // The whole table is read from the start of the stream on each call; the value of scan
            // s lies at byte 4*s, so scan 107 is at byte 428.
            ticStream.Seek(0, 0, IntPtr.Zero);
            byte[] tic = CompoundFile.ReadStream(ticStream, (int)(total * sizeof(int)));
            uint step = EventsOfGroup(scanGroup);
            // Every step-th value from the rounded start, one per loop of the group's segment.
            for (uint i = 0; i < points; i++)
            {
                massChrom.ChromIntList[i] = BitConverter.ToInt32(tic, (int)((startScanNo + i * step) * sizeof(int)));
            }
            int maxInt = 0, minInt = 0;
            SetSaturateFlag(massChrom, ref maxInt, ref minInt, points);
            // Chromatogram type 0 and masses of 0 are passed for a TIC.
            SetOtherItems3(massChrom, 0, 0, points, startScanNo, endScanNo, maxInt, minInt, 0);
            return result;
        }

        /// <summary>TIC of a 1-based group from startRT to endRT</summary>
        IoModuleResult GetTICRT3(MassChromatogramObject massChrom, IStream ticStream, IStream rawStream, SQlmMsParam msParam,
                                 int startRT, int endRT, short scanGroup)
        {
            // The 1-based group is made 0-based; a value of 0 or below then picks the first group
            // of the segment at startRT.
            scanGroup--;
            if (scanGroup < 0) scanGroup = GetTopGroupNumberFromRT(startRT);
            uint startScanNo = 0, endScanNo = 0;
            // Both times are mapped to the group's last scan at or before them, then made 1-based
            // for GetTIC3.
            IoModuleResult result = GetScanNo(ref startScanNo, startRT, scanGroup);
            if (Tool.Succeeded(result)) result = GetScanNo(ref endScanNo, endRT, scanGroup);
            if (Tool.Failed(result)) return result;
            return GetTIC3(massChrom, ticStream, rawStream, msParam, startScanNo + 1, endScanNo + 1, (short)(scanGroup + 1));
        }

        /// <summary>Mass chromatogram of one transition: a one-window MIC of the group</summary>
        IoModuleResult get_chromato_RT3(MassChromatogramObject massChrom, IStream rawStream, SQlmMsParam msParam, MzTransition mzTrans,
                                        int startMassRange, int endMassRange, int startRT, int endRT, double HComp, short scanGroup)
        {
            MassMicTable micTable = new MassMicTable();
            micTable.MicMax = 1;
            micTable.MicList = new[] { new MassMicTableList() };
            micTable.MicList[0].StartMass = mzTrans.StartMass;
            // An EndMass of 0 makes the window the single StartMass.
            micTable.MicList[0].EndMass = (0 != mzTrans.EndMass) ? mzTrans.EndMass : mzTrans.StartMass;
            // scanGroup stays 1-based for GetMIC3, while GetScanNo takes the 0-based group.
            short group = (short)(scanGroup - 1);
            uint startScanNo = 0, endScanNo = 0;
            IoModuleResult result = GetScanNo(ref startScanNo, startRT, group);
            if (Tool.Succeeded(result)) result = GetScanNo(ref endScanNo, endRT, group);
            if (Tool.Succeeded(result))
            {
                result = GetMIC3(massChrom, rawStream, null, msParam, micTable, startScanNo + 1, endScanNo + 1, HComp, scanGroup);
            }
            if (Tool.Succeeded(result))
            {
                // Type 2 tells ConvertChromtoFrom05To0001 to rescale. The transition gets back the
                // caller's masses, including an EndMass of 0.
                massChrom.ChromType = 2;
                massChrom.Transition.StartMass = mzTrans.StartMass;
                massChrom.Transition.EndMass = mzTrans.EndMass;
            }
            return result;
        }

        /// <summary>Per point, the summed intensities of the peaks in the mass windows of the "MS Raw Data" records of the
        /// 0-based scans start..end of the group: their scan peaks (readMode 0) or their SIM peaks (1)</summary>
        IoModuleResult ReadMIC(MassChromatogramObject massChrom, IStream rawStream, short micCount, McData[] mcData,
                               uint startScanNo, uint endScanNo, uint totalScanNo, uint eor, int readMode, short scanGroup)
        {
            // A peak mass counts when it lies inside any of the first micCount windows, ends
            // included. readMode 0 picks the scan peaks and any other value the SIM peaks; the
            // sums go into ChromIntList.
            return GcmsRawDataMain.SumWindows(_qlmSpecIndex, rawStream, startScanNo, endScanNo, totalScanNo, eor, 0 == readMode,
                                              mass => mcData.Take(micCount).Any(m => m.startMass <= mass && mass <= m.endMass), massChrom.ChromIntList);
        }

        /// <summary>Intensities of mass windows read from profile records: their layout is not given</summary>
        IoModuleResult read_MIC_profile(MassChromatogramObject massChrom, IStream rawStream, short micCount, McData[] mcData,
                                        uint startScanNo, uint endScanNo, uint totalScanNo, uint eor, SQlmMsParam msParam, short scanGroup)
        {
            // No profile record layout is read, so this always answers E_NOTIMPL.
            return IoModuleResult.E_NOTIMPL;
        }

        internal IoModuleResult GetMCbyRT(double HComp, int startRT, int endRT, int rt, MzTransition mzTrans,
                                          int startMassRange, int endMassRange, MassChromatogramObject massChrom)
        {
            // The range is first cut to the segment holding rt, and the chromatogram is then read
            // over it; a failure in the cut is returned instead.
            IoModuleResult result = AdjustRangeToSegmentAt(ref startRT, ref endRT, rt);
            return Tool.Succeeded(result) ? GetMC(HComp, startRT, endRT, mzTrans, startMassRange, endMassRange, massChrom) : result;
        }

        internal IoModuleResult GetTICbyRT(int startRT, int endRT, int rt, MassChromatogramObject massChrom, short eventNo)
        {
            IoModuleResult result = AdjustRangeToSegmentAt(ref startRT, ref endRT, rt);
            return Tool.Succeeded(result) ? GetTIC(startRT, endRT, massChrom, eventNo) : result;
        }

        /// <summary>startRT..endRT (with delay) narrowed to the segment at rt</summary>
        IoModuleResult AdjustRangeToSegmentAt(ref int startRT, ref int endRT, int rt)
        {
            // Parameters are fetched before the status; a null parameter object is passed on as it
            // is.
            QlmParametersObject massParams = LoadMassParameters();
            IoModuleResult result = LoadStatus();
            if (Tool.Failed(result)) return result;
            // The delay is fixed before it is removed, so the clamp runs in stored time and the
            // result is shifted back. With delay 500, rt 60600 falls at 60100, inside a segment
            // starting at 60000.
            SetDelayTime();
            startRT = SubDelayTime(startRT);
            endRT = SubDelayTime(endRT);
            result = GetCorrectStartEndTimeIncludedRT(massParams, ref startRT, ref endRT, SubDelayTime(rt));
            startRT = AddDelayTime(startRT);
            endRT = AddDelayTime(endRT);
            return result;
        }

        #endregion

        #region spectra

        /// <summary>Spectrum of the event at rt: its scan taken last at or before rt</summary>
        internal IoModuleResult GetSpectrum(MassSpcForm spcForm, double HComp, int rt, MassSpectrumObject spectrum, short eventNo)
        {
            uint scanNo;
            // The delay is fixed here, so RTimeToScan and the spectrum read use the same delay.
            SetDelayTime();
            IoModuleResult result = RTimeToScan(rt, out scanNo, eventNo);
            return Tool.Succeeded(result) ? GetSpectrumByScan(spcForm, HComp, scanNo, spectrum) : result;
        }

        /// <summary>Spectrum of a 1-based scan from its record: the SIM peaks of a SIM event, else the scan peaks</summary>
        internal IoModuleResult GetSpectrumByScan(MassSpcForm spcForm, double HComp, uint scanNo, MassSpectrumObject spectrum)
        {
            IoModuleResult result = LoadStatus();
            if (Tool.Succeeded(result)) result = LoadRetTime();
            if (Tool.Succeeded(result)) result = LoadSpecIndex();
            if (Tool.Failed(result)) return result;
            // The scan must be 1-based and within the run.
            if (0 == scanNo || scanNo > _qlmStatus._total_scan_no)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            SetDelayTime();
            short seg, evt;
            SegmentEventOfGroup(GetGroupNumber(scanNo - 1), out seg, out evt);
            // The scan's segment and event pick the acquisition mode from the parameters; without
            // parameters, the scan is read as a scan-mode one.
            AcqModes mode = LoadMassParameters()?.GetAcqMode((short)(seg + 1), (short)(evt + 1)) ?? AcqModes.Scan;
            // Profile records have no given layout, so a profile scan answers E_NOTIMPL.
            if (AcqModes.Profile == mode)
            {
                return IoModuleResult.E_NOTIMPL;
            }
            IStream stream;
            result = _lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);
            if (Tool.Succeeded(result))
            {
                // The record is located through the spectrum index, with the stream size as the
                // end; SIM events take the SIM peaks.
                result = GcmsRawDataMain.ReadCentroids(_qlmSpecIndex, stream, scanNo - 1, GetEOR(stream), AcqModes.SIM == mode, HComp, spectrum);
            }
            _lssStgObject.CloseStream(stream);
            if (Tool.Failed(result)) return result;
            // masses from the record's unit (1/20 u) to the caller's, as ConvertChromtoFrom05To0001 does
            spectrum.CentroidList.ForEach(p => p.Mass *= 500);
            spectrum.BPMass *= 500;
            // Start, end and number are all this one scan; the time is stored time plus the delay.
            spectrum.ScanNo = spectrum.RawStart = spectrum.RawEnd = scanNo;
            spectrum.SegmentNo = (short)(seg + 1);
            spectrum.EventNo = (short)(evt + 1);
            spectrum.RetentionTime = AddDelayTime(_qlmRetensiontime[scanNo - 1]);
            spectrum.AnalysisMode = mode;
            return result;
        }

        /// <summary>
        /// Spectrum of a spectrum-list entry in its event: the scan at its top (RawMode 0) or the mean of the scans of its
        /// range (RawMode 1), less the background when SubMode is set (3: the mean of the background range, else the
        /// background top scan); the scans taken and their times go back into spcList
        /// </summary>
        internal IoModuleResult GetSpcListSpectrum(MassSpcForm spcForm, double HComp, MassSpecListObject spcList, MassSpectrumObject spectrum)
        {
            SetDelayTime();
            // Sums by mass are kept sorted so the peaks come out in mass order; saturated masses
            // are those flagged in the raw scans.
            var sums = new SortedDictionary<int, long>();
            var saturated = new HashSet<int>();
            List<uint> raw, back = null;
            IoModuleResult result = ListScans(spcList.RawSpc, 1 == spcList.RawMode, spcList.EventNo, out raw);
            if (Tool.Succeeded(result) && 0 < spcList.SubMode)
            {
                // The background mean is subtracted before the raw mean is added, both into the
                // same sums.
                result = ListScans(spcList.BackSpc, 3 == spcList.SubMode, spcList.EventNo, out back);
                if (Tool.Succeeded(result)) result = AddMean(back, HComp, -1, sums, saturated, spectrum);
            }
            if (Tool.Succeeded(result)) result = AddMean(raw, HComp, 1, sums, saturated, spectrum);
            if (Tool.Failed(result)) return result;

            // The spectrum served as scratch for each scan read, so its peaks are rebuilt here.
            spectrum.CentroidList.Clear();
            spectrum.SaturateList.Clear();
            spectrum.BPInt = 0;
            long total = 0;
            // Only masses whose net sum is positive are kept: raw 500 and background 200 give 300,
            // while raw 50 and background 80 give -30, which is dropped.
            foreach (KeyValuePair<int, long> p in sums.Where(p => 0 < p.Value))
            {
                spectrum.CentroidList.Add(new MassSpecMzObject { Mass = p.Key, Intensity = (int)p.Value });
                spectrum.SaturateList.Add(saturated.Contains(p.Key) ? (byte)1 : (byte)0);
                total += p.Value;
                // The highest net sum is the base peak; ties keep the lower mass.
                if (spectrum.BPInt < p.Value)
                {
                    spectrum.BPInt = (int)p.Value;
                    spectrum.BPMass = p.Key;
                }
            }
            spectrum.TotalInt = (int)Math.Min(total, int.MaxValue);
            // raw holds at least one scan, since ListScans adds its start scan in every successful
            // case.
            spectrum.ScanNo = raw[0];
            spectrum.RawStart = raw[0];
            spectrum.RawEnd = raw[raw.Count - 1];
            int rt;
            ScanToRTime(out rt, raw[0]);
            spectrum.RetentionTime = rt;
            // Top mode writes its scan and time back; range mode writes both ends.
            if (0 == spcList.RawMode)
            {
                spcList.RawSpc.TopScan = raw[0];
                spcList.RawSpc.TopRetentionTime = rt;
            }
            else
            {
                ScanToRTime(out rt, spcList.RawSpc.StartScan = spectrum.RawStart);
                spcList.RawSpc.StartRetentionTime = rt;
                ScanToRTime(out rt, spcList.RawSpc.EndScan = spectrum.RawEnd);
                spcList.RawSpc.EndRetentionTime = rt;
            }
            // The background is written back as a range for SubMode 3, and as its top scan
            // otherwise.
            if (back != null && 3 == spcList.SubMode)
            {
                ScanToRTime(out rt, spcList.BackSpc.StartScan = spectrum.BackStart = back[0]);
                spcList.BackSpc.StartRetentionTime = rt;
                ScanToRTime(out rt, spcList.BackSpc.EndScan = spectrum.BackEnd = back[back.Count - 1]);
                spcList.BackSpc.EndRetentionTime = rt;
            }
            else if (back != null)
            {
                ScanToRTime(out rt, spcList.BackSpc.TopScan = spectrum.BackScan = back[0]);
                spcList.BackSpc.TopRetentionTime = rt;
            }
            return result;
        }

        /// <summary>The 1-based scans of a spectrum range in the event: its top scan (else the scan at its top time, else at its
        /// start time) or, with isRange, the scans of that event from its start to its end (scan, else the first scan at
        /// or after its start time and the last at or before its end time)</summary>
        IoModuleResult ListScans(MassSpecRangeInfoObject range, bool isRange, short eventNo, out List<uint> scans)
        {
            scans = new List<uint>();
            // Range mode starts from the start scan and top mode from the top scan; 0 means none
            // is given, and a time decides instead.
            uint start = isRange ? range.StartScan : range.TopScan;
            uint end = range.EndScan;
            IoModuleResult result = IoModuleResult.S_OK;
            if (0 == start)
            {
                // Time lookups give the event's last scan at or before the time.
                result = RTimeToScan((isRange || 0 >= range.TopRetentionTime) ? range.StartRetentionTime : range.TopRetentionTime, out start, eventNo);
            }
            if (isRange && 0 == end && Tool.Succeeded(result))
            {
                result = RTimeToScan(range.EndRetentionTime, out end, eventNo);
            }
            if (Tool.Failed(result)) return result;
            // The group, step and bounds come from the start scan, made 0-based.
            short group = GetGroupNumber(start - 1);
            uint first, last, step = EventsOfGroup(group);
            ScanRangeOfGroup(group, out first, out last);
            // A range given by time should begin at or after its start time, so a scan found
            // earlier than that moves on one loop; the delay is added so the comparison is in the
            // caller's time.
            if (isRange && 0 == range.StartScan && start <= last && AddDelayTime(_qlmRetensiontime[start - 1]) < range.StartRetentionTime)
            {
                start += step;
            }
            // The end is capped at the group's last scan, made 1-based; a single spectrum uses the
            // start alone.
            end = isRange ? Math.Min(end, last + 1) : start;
            // The start is always taken, even when it lies past the end: with step 3, start 108
            // and end 120 give 108, 111, 114, 117 and 120.
            for (uint scan = start; scan == start || scan <= end; scan += step)
            {
                scans.Add(scan);
            }
            return result;
        }

        /// <summary>Adds sign times the mean of the spectra of the 1-based scans to sums (saturated masses of the raw
        /// spectra kept apart)</summary>
        IoModuleResult AddMean(List<uint> scans, double HComp, int sign, SortedDictionary<int, long> sums, HashSet<int> saturated,
                               MassSpectrumObject spectrum)
        {
            // Intensities are summed per mass over all the scans before the mean is taken.
            var scanSums = new Dictionary<int, long>();
            foreach (uint scanNo in scans)
            {
                // Each scan's spectrum is read into the caller's spectrum object, which the read
                // fills.
                IoModuleResult result = GetSpectrumByScan(null, HComp, scanNo, spectrum);
                if (Tool.Failed(result)) return result;
                for (int i = 0; i < spectrum.CentroidList.Count; i++)
                {
                    int mass = spectrum.CentroidList[i].Mass;
                    scanSums.TryGetValue(mass, out long sum);
                    scanSums[mass] = sum + spectrum.CentroidList[i].Intensity;
                    // Only raw scans (positive sign) mark saturation.
                    if (0 < sign && 0 != spectrum.SaturateList[i]) saturated.Add(mass);
                }
            }
            foreach (KeyValuePair<int, long> p in scanSums)
            {
                sums.TryGetValue(p.Key, out long sum);
                // The sign is applied before the integer division: 700 over 2 scans adds 350, or
                // subtracts 350 as background. A mass seen in only some of the scans is still
                // divided by the full count.
                sums[p.Key] = sum + sign * p.Value / scans.Count;
            }
            return IoModuleResult.S_OK;
        }

        #endregion
    }
}
