// STAND-IN, not product code: the raw-data wrapper classes of the vendor GC/MS assembly IoModuleGCMSRawDataRepository.dll,
// which 034's LabSolutions GC/MS reader (MassRawData/LabSolutionsGCMS) loads by file name and makes by bare class name.
// Only the members that reader calls. The stream layouts of "GCMS Raw Data" appear nowhere for this kind; they are taken
// from the first commit's old GC-MS reader (MassRawData/Gcms), whose private functions carry the names the reader calls
// here (get_TIC_RT, get_MIC_RT, get_msspec, RT_to_scan, GetSegmentEventFromScan, RTimeToSegment ...), with the two
// assumptions the README names for that reader (TIC Data holds one 32-bit value per scan; MRM peak types 101-104 use
// layouts 1-4):
//   Status           u16 format version, u16 energy, i32 total time (ms), u32 scans, u16 scan groups, u16 u16 mass range,
//                    u64 size, u16 checksum, 16+16 bytes class/MS version, 2 x 32 bytes status heads, i16 segments, then
//                    per segment: i16 events, u32 loops, i32 start time (ms), u32 first scan (0-based), then u16 noise filtering;
//   Retention Time   i32 per scan (ms);          Scan Group Index  u32 per scan group: its first scan (0-based);
//   Spectrum Index   u32 offsets per scan, or a nonzero i16 version and u64 offsets;   TIC Data  u32 per scan;
//   MS Raw Data      per scan at its offset: i16 scan peak type, u16 scan peaks, i16 SIM peak type, u16 SIM peaks, then
//                    the peaks: u16 mass (1/20 u) and an intensity of 1-4 bytes by type; bit 31 of an intensity = saturated.
// Scans interleave the events of their segment (scan group n = the n-th event counted over the segments). Masses cross
// in the library's unit (1/10000 u, 500 to a raw unit), as the acquisition parameters give them, and are matched in the
// raw unit with the old reader's windows (scan: -8..+11 raw units times the hydrogen correction; SIM and MRM: the
// mass itself). The acquisition parameters come from the GCHandle that
// IoModuleGCMSParameters hands out (a Calvetix.GCMS.GCMSParameters message).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Calvetix.GCMS;
using ComTypes = System.Runtime.InteropServices.ComTypes;

/// <summary>The bytes of one stream of "GCMS Raw Data"</summary>
public class GCMSStreamLoader : IDisposable
{
    internal readonly byte[] Data;

    public GCMSStreamLoader(ComTypes.IStream stream)
    {
        stream.Stat(out ComTypes.STATSTG stat, 1);
        stream.Seek(0, 0, IntPtr.Zero);
        Data = new byte[stat.cbSize];
        stream.Read(Data, Data.Length, IntPtr.Zero);
    }

    /// <summary>Hands this status stream to the reader's own LoadStatus (the reader object is internal to 034)</summary>
    public int LoadStatus(object main)
    {
        MethodInfo load = main.GetType().GetMethod("LoadStatus", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        return Convert.ToInt32(load.Invoke(main, new object[] { this }));
    }

    internal BinaryReader Reader() => new BinaryReader(new MemoryStream(Data));

    public void Dispose() { }
}

public class SegmentInfo : IDisposable
{
    public short nTotalGroup;
    public uint dwTotalLoop;
    public int lStartRT;
    public uint dwStartScan;
    public void Dispose() { }
}

public class StatusStream : IDisposable
{
    const ushort CurrentFormatVersion = 0x0067;
    ushort _formatVer;
    int _totalTime;
    uint _totalScan;
    ushort _totalGroup;
    string _classVer = "";
    short _totalSegment;
    readonly List<SegmentInfo> _segments = new List<SegmentInfo>();

    public int Load(object loader)
    {
        try
        {
            using (BinaryReader r = ((GCMSStreamLoader)loader).Reader())
            {
                _formatVer = r.ReadUInt16();
                r.ReadUInt16();
                _totalTime = r.ReadInt32();
                _totalScan = r.ReadUInt32();
                _totalGroup = r.ReadUInt16();
                r.ReadBytes(4 + 8 + 2);
                _classVer = System.Text.Encoding.ASCII.GetString(r.ReadBytes(16)).TrimEnd('\0');
                r.ReadBytes(16 + 64);
                _totalSegment = r.ReadInt16();
                _segments.Clear();
                for (int i = 0; i < _totalSegment; i++)
                {
                    _segments.Add(new SegmentInfo { nTotalGroup = r.ReadInt16(), dwTotalLoop = r.ReadUInt32(), lStartRT = r.ReadInt32(), dwStartScan = r.ReadUInt32() });
                }
                r.ReadUInt16();
            }
            return 0;
        }
        catch (Exception)
        {
            return -1;
        }
    }

    public ushort format_ver() => _formatVer;
    public bool IsCurrentFormatVersion() => _formatVer >= CurrentFormatVersion;
    public uint total_scan_no() => _totalScan;
    public ushort total_scan_group() => _totalGroup;
    public int totalTime() => _totalTime;
    public string classVer() => _classVer;
    public short nTotal_Segment() => _totalSegment;
    public void nTotal_Segment(short count) => _totalSegment = count;
    public int MaxSegment() => 128;
    public void ClearSegmentInfo() => _segments.Clear();

    public void SetSegmentInfo(uint segmentNo, short events, uint loops, int startRT, uint startScan)
    {
        while (_segments.Count < segmentNo) _segments.Add(new SegmentInfo());
        _segments[(int)segmentNo - 1] = new SegmentInfo { nTotalGroup = events, dwTotalLoop = loops, lStartRT = startRT, dwStartScan = startScan };
    }

    public bool GetSegmentInfo(short segmentNo, SegmentInfo info)
    {
        SegmentInfo s = Segment(segmentNo);
        if (s == null) return false;
        info.nTotalGroup = s.nTotalGroup; info.dwTotalLoop = s.dwTotalLoop; info.lStartRT = s.lStartRT; info.dwStartScan = s.dwStartScan;
        return true;
    }

    internal SegmentInfo Segment(int segmentNo) => 0 < segmentNo && segmentNo <= Math.Min(_totalSegment, _segments.Count) ? _segments[segmentNo - 1] : null;

    /// <summary>First scan (0-based) after the segment</summary>
    internal uint SegmentEnd(int segmentNo) => Segment(segmentNo + 1)?.dwStartScan ?? _totalScan;

    /// <summary>Segment (1-based) of a 0-based scan</summary>
    internal short SegmentOfScan(uint scan)
    {
        short seg = 1;
        while (seg < _totalSegment && Segment(seg + 1).dwStartScan <= scan) seg++;
        return seg;
    }

    /// <summary>Event (1-based) of a 0-based scan in its segment</summary>
    internal short EventOfScan(uint scan)
    {
        SegmentInfo s = Segment(SegmentOfScan(scan));
        return (short)((scan - s.dwStartScan) % s.nTotalGroup + 1);
    }

    public short GetSegmentNumberFromScan(uint scanNo) => SegmentOfScan(scanNo == 0 ? 0 : scanNo - 1);

    /// <summary>The loop top (1-based scan) of the loop of a scan, moved one loop by direction, within its segment</summary>
    public uint GetNextLoopTopScanNo(uint scanNo, short direction)
    {
        uint scan = Math.Min(scanNo, _totalScan);
        if (scan > 0) scan--;
        SegmentInfo s = Segment(SegmentOfScan(scan));
        if (s == null || s.nTotalGroup <= 0) return 0;
        long offset = scan - s.dwStartScan + Math.Sign(direction) * s.nTotalGroup;
        long loop = Math.Max(0, Math.Min(offset / s.nTotalGroup, (long)s.dwTotalLoop - 1));
        return (uint)(s.dwStartScan + loop * s.nTotalGroup + 1);
    }

    public void Dispose() { }
}

public class RetentionTimeStream : IDisposable
{
    internal int[] RT = new int[0];

    public int Load(object loader, uint totalScan)
    {
        byte[] d = ((GCMSStreamLoader)loader).Data;
        if (d.Length / 4 < totalScan) return -1;
        RT = Enumerable.Range(0, (int)totalScan).Select(i => BitConverter.ToInt32(d, i * 4)).ToArray();
        return 0;
    }

    /// <summary>Retention time of a 1-based scan (0 is the first)</summary>
    public int scan_to_RT(uint scanNo) => RT[Math.Min(scanNo == 0 ? 0 : scanNo - 1, (uint)RT.Length - 1)];

    public void Dispose() { }
}

public class ScanGroupIndexStream : IDisposable
{
    uint[] _top = new uint[0];

    public int Load(object loader, uint groups)
    {
        byte[] d = ((GCMSStreamLoader)loader).Data;
        if (d.Length / 4 < groups) return -1;
        _top = Enumerable.Range(0, (int)groups).Select(i => BitConverter.ToUInt32(d, i * 4)).ToArray();
        return 0;
    }

    /// <summary>First scan (0-based) of a 1-based scan group</summary>
    public uint GetTopScanNo(uint group) => _top[group - 1];

    public void Dispose() { }
}

public class SpectrumIndexStream : IDisposable
{
    internal ulong[] Offset = new ulong[0];

    public int Load(object loader, uint totalScan)
    {
        byte[] d = ((GCMSStreamLoader)loader).Data;
        bool wide = d.Length >= 2 && BitConverter.ToInt16(d, 0) != 0;
        int size = wide ? 8 : 4, start = wide ? 2 : 0;
        if ((d.Length - start) / size < totalScan) return -1;
        Offset = Enumerable.Range(0, (int)totalScan)
            .Select(i => wide ? BitConverter.ToUInt64(d, start + i * 8) : BitConverter.ToUInt32(d, i * 4)).ToArray();
        return 0;
    }

    public void Dispose() { }
}

public class TICDataStream : IDisposable
{
    internal byte[] Data = new byte[0];
    public int Load(object loader) { Data = ((GCMSStreamLoader)loader).Data; return 0; }
    internal uint this[uint scan] => 4 * (scan + 1) <= Data.Length ? BitConverter.ToUInt32(Data, (int)scan * 4) : 0;
    public void Dispose() { }
}

public class MsRawDataStream : IDisposable
{
    internal byte[] Data = new byte[0];
    public int Load(object loader) { Data = ((GCMSStreamLoader)loader).Data; return 0; }

    /// <summary>The scan or the SIM peaks of the record of a 0-based scan</summary>
    internal List<KeyValuePair<ushort, uint>> Peaks(SpectrumIndexStream index, uint scan, bool sim)
    {
        var peaks = new List<KeyValuePair<ushort, uint>>();
        long pos = (long)index.Offset[scan];
        if (pos + 8 > Data.Length) return peaks;
        short scanType = BitConverter.ToInt16(Data, (int)pos), simType = BitConverter.ToInt16(Data, (int)pos + 4);
        int scanCount = BitConverter.ToUInt16(Data, (int)pos + 2), simCount = BitConverter.ToUInt16(Data, (int)pos + 6);
        pos += 8;
        if (sim) pos += scanCount * PeakSize(scanType);
        int type = sim ? simType : scanType, size = PeakSize(type);
        for (int i = 0; i < (sim ? simCount : scanCount) && pos + size <= Data.Length; i++, pos += size)
        {
            int p = (int)pos;
            uint intensity;
            switch (type % 100)
            {
                case 1: intensity = Data[p + 2]; break;
                case 2: intensity = BitConverter.ToUInt16(Data, p + 2); break;
                case 3: intensity = (uint)(Data[p + 2] | Data[p + 3] << 8 | Data[p + 4] << 16); break;
                default: intensity = BitConverter.ToUInt32(Data, p + 2); break;
            }
            peaks.Add(new KeyValuePair<ushort, uint>(BitConverter.ToUInt16(Data, p), intensity));
        }
        return peaks;
    }

    static int PeakSize(int type) => 2 + Math.Min(Math.Max(type % 100, 1), 4);

    public void Dispose() { }
}

public class GcmsChromatogram : IDisposable
{
    public class MassChromData
    {
        public int lRTX;
        public int lChromIntY;
        public byte byFlag;
    }

    int _detectorID, _chromType;
    public int lStartMass, lEndMass;
    public short nChannel, nSegment, nEvent, nProcFlag, nRange, nFactor, nMassStep;
    public int nOffset, nAnalysisMode;
    public uint dwPoints, dwInterval, dwTotalPoints, dwStartPoint, dwEndPoint;
    public int lStartRT, lEndRT, lMaxInt, lMinInt;
    public int[] vlChromInt = new int[0];
    public byte[] vbyFlag = new byte[0];
    public MassChromData[] vMassChromData = new MassChromData[0];

    public void SetDetectorID(int id) => _detectorID = id;
    public int GetDetectorID() => _detectorID;
    public void SetChromType(int type) => _chromType = type;
    public int GetChromType() => _chromType;
    public void Dispose() { }
}

public class GcmsMICTable : IDisposable
{
    public class MicMass
    {
        public int start_lmass;
        public int end_lmass;
    }

    public short mic_max, mic_page_no, mic_max_sub, use_tic;
    public MicMass[] mic_list = new MicMass[0];
    public MicMass[] mic_list_sub = new MicMass[0];

    public void AllocMicList(int count) => mic_list = Enumerable.Range(0, count).Select(i => new MicMass()).ToArray();
    public void AllocMicListSub(int count) => mic_list_sub = Enumerable.Range(0, count).Select(i => new MicMass()).ToArray();
    public void Dispose() { }
}

/// <summary>A spectrum: masses (1/10000 u, hydrogen correction applied), intensities and saturation flags, and its scans</summary>
public class GcmsSpec : IDisposable
{
    public uint dwScanNo, dwRawStart, dwRawEnd, dwBackScan, dwBackStart, dwBackEnd;
    public short nSegment, nEvent;
    public int nAnalysisMode, lTotalInt, lBPMass, lBPInt;
    public int[] vlMass = new int[0];
    public int[] vlInt = new int[0];
    public byte[] vbyFlag = new byte[0];
    public void Dispose() { }
}

public class GcmsSpecRange
{
    public uint top_scan, st_scan, end_scan;
    public int top_rt, st_rt, end_rt;
}

public class GcmsLibCompInfo
{
    public int lClassFlag;
    public uint dwCasNo;
    public ushort wMolw, wBasePeak, wRtIndex;
    public sbyte cLibType;
    public string strCompForm, strCompName;
}

public class GcmsSpecSubtractInfo : IDisposable
{
    internal int SubMode;
    public byte byCalcFlag;
    public GcmsSpecRange BackInfo = new GcmsSpecRange();
    public GcmsLibCompInfo LibCompInfo = new GcmsLibCompInfo();
    public void SetSubMode(int mode) => SubMode = mode;
    public void Dispose() { }
}

public class GcmsSpecList : IDisposable
{
    int _rawMode;
    public GcmsSpecRange raw_spc = new GcmsSpecRange();
    public GcmsSpecSubtractInfo[] spc_subtract_info = new GcmsSpecSubtractInfo[0];
    public short subave_points, segment, @event;

    public void SetRawMode(int mode) => _rawMode = mode;
    public int GetRawMode() => _rawMode;
    public void AllocSpcSubtractInfo(int count) => spc_subtract_info = Enumerable.Range(0, count).Select(i => new GcmsSpecSubtractInfo()).ToArray();
    public void Dispose() { }
}

/// <summary>The calculations of the reader over the loaded streams; every member answers 0 on success</summary>
public class IoModuleGCMSRawDataRepositoryObject : IDisposable
{
    const uint SaturateMask = 0x7FFFFFFF, SaturateFlag = 0x80000000;
    const int MarginLower = 8, MarginHigher = 11, MassUnit = 500;
    // 034's AcqModes: MixScan and Triple take each event's own mode; these modes read the SIM peaks
    static readonly int[] SimModes = { 1, 3, 11, 13, 15 };
    ushort _logFormatVersion;

    public void SetLogFormatVersion(ushort version) => _logFormatVersion = version;

    static GCMSParameters Param(IntPtr ptr) => (GCMSParameters)GCHandle.FromIntPtr(ptr).Target;

    /// <summary>Segment and event (1-based) of a 1-based scan group, from the status</summary>
    static void GroupToSegmentEvent(StatusStream status, int group, out short segment, out short eventNo)
    {
        segment = 1;
        while (status.Segment(segment) != null && group > status.Segment(segment).nTotalGroup && status.Segment(segment + 1) != null)
        {
            group -= status.Segment(segment).nTotalGroup;
            segment++;
        }
        eventNo = (short)group;
    }

    static int EventMode(GCMSParameters prm, short segment, short eventNo)
    {
        if ((prm.AcqMode == 5 || prm.AcqMode == 7) && segment <= prm.SegmentPrm.Count && eventNo <= prm.SegmentPrm[segment - 1].EscanPrm.Count)
        {
            return prm.SegmentPrm[segment - 1].EscanPrm[eventNo - 1].AnalMode;
        }
        return prm.AcqMode;
    }

    /// <summary>The scans (0-based) of a scan group, in order</summary>
    static List<uint> GroupScans(StatusStream status, short segment, short eventNo)
    {
        var scans = new List<uint>();
        SegmentInfo s = status.Segment(segment);
        if (s == null || eventNo < 1 || eventNo > s.nTotalGroup) return scans;
        for (uint scan = s.dwStartScan + (uint)eventNo - 1; scan < status.SegmentEnd(segment); scan += (uint)s.nTotalGroup) scans.Add(scan);
        return scans;
    }

    /// <summary>Index of the scan of the group nearest to rt (the earlier one on a tie, or with floor)</summary>
    static int Nearest(List<uint> scans, RetentionTimeStream rtime, int rt, bool floor = false)
    {
        int i = 0;
        while (i < scans.Count && rtime.RT[scans[i]] < rt) i++;
        if (i == scans.Count) return scans.Count - 1;
        if (i == 0 || rtime.RT[scans[i]] == rt) return i;
        return floor || rt - rtime.RT[scans[i - 1]] <= rtime.RT[scans[i]] - rt ? i - 1 : i;
    }

    /// <summary>The scans of a group from the one nearest startRT to the one nearest endRT (both 0: all its scans)</summary>
    static List<uint> WindowScans(StatusStream status, RetentionTimeStream rtime, int startRT, int endRT, short group, out short segment, out short eventNo)
    {
        GroupToSegmentEvent(status, group, out segment, out eventNo);
        List<uint> scans = GroupScans(status, segment, eventNo);
        if (scans.Count == 0 || (startRT == 0 && endRT == 0)) return scans;
        int first = Nearest(scans, rtime, startRT), last = Nearest(scans, rtime, endRT);
        return scans.GetRange(first, Math.Max(0, last - first + 1));
    }

    /// <summary>The loop time of a segment (ms): the periods of its events added up, as the old reader's get_interval</summary>
    static uint LoopTime(GCMSParameters prm, short segment)
        => segment <= prm.SegmentPrm.Count ? (uint)prm.SegmentPrm[segment - 1].EscanPrm.Sum(e => e.Period) : 0u;

    static int Fill(GcmsChromatogram chrom, List<uint> scans, RetentionTimeStream rtime, Func<uint, uint> value, int chromType, short segment, short eventNo, int mode, uint interval)
    {
        int n = scans.Count;
        chrom.SetDetectorID(17);
        chrom.SetChromType(chromType);
        chrom.nSegment = segment;
        chrom.nEvent = eventNo;
        chrom.nAnalysisMode = mode;
        chrom.dwPoints = chrom.dwTotalPoints = (uint)n;
        chrom.dwInterval = interval;
        chrom.vlChromInt = new int[n];
        chrom.vbyFlag = new byte[n];
        chrom.vMassChromData = new GcmsChromatogram.MassChromData[n];
        for (int i = 0; i < n; i++)
        {
            uint v = value(scans[i]);
            chrom.vlChromInt[i] = (int)(v & SaturateMask);
            chrom.vbyFlag[i] = (byte)((v & SaturateFlag) != 0 ? 1 : 0);
            chrom.vMassChromData[i] = new GcmsChromatogram.MassChromData { lRTX = rtime.RT[scans[i]], lChromIntY = chrom.vlChromInt[i], byFlag = chrom.vbyFlag[i] };
        }
        if (n > 0)
        {
            chrom.dwStartPoint = scans[0] + 1;
            chrom.dwEndPoint = scans[n - 1] + 1;
            chrom.lStartRT = rtime.RT[scans[0]];
            chrom.lEndRT = rtime.RT[scans[n - 1]];
            chrom.lMaxInt = chrom.vlChromInt.Max();
            chrom.lMinInt = chrom.vlChromInt.Min();
        }
        return 0;
    }

    /// <summary>Sum of the intensities of the peaks inside any of the windows; bit 31 when one of them is saturated</summary>
    static uint Sum(List<KeyValuePair<ushort, uint>> peaks, IList<KeyValuePair<int, int>> windows)
    {
        long sum = 0;
        uint saturated = 0;
        foreach (var p in peaks.Where(p => windows.Any(w => w.Key <= p.Key && p.Key <= w.Value)))
        {
            sum += p.Value & SaturateMask;
            saturated |= p.Value & SaturateFlag;
        }
        return (uint)Math.Min(sum, SaturateMask) | saturated;
    }

    /// <summary>A mass of the library's unit in raw units</summary>
    static int Raw(int mass) => (int)Math.Round(mass / (double)MassUnit);

    static KeyValuePair<int, int> Window(bool sim, int start, int end, double hComp) => sim
        ? new KeyValuePair<int, int>(Raw(start), Raw(end))
        : new KeyValuePair<int, int>(Raw(start) <= MarginLower ? 0 : (int)((Raw(start) - MarginLower) * hComp + 0.5), (int)((Raw(end) + MarginHigher) * hComp + 0.5));

    public int get_TIC_RT(GcmsChromatogram chrom, StatusStream status, TICDataStream tic, MsRawDataStream raw, ScanGroupIndexStream scanIndex,
                          SpectrumIndexStream specIndex, RetentionTimeStream rtime, IntPtr prm, int startRT, int endRT, short group)
    {
        List<uint> scans = WindowScans(status, rtime, startRT, endRT, group, out short seg, out short ev);
        return Fill(chrom, scans, rtime, s => tic[s], 0, seg, ev, EventMode(Param(prm), seg, ev), LoopTime(Param(prm), seg));
    }

    public int get_MC_RT(GcmsChromatogram chrom, StatusStream status, MsRawDataStream raw, ScanGroupIndexStream scanIndex, SpectrumIndexStream specIndex,
                         RetentionTimeStream rtime, IntPtr prm, bool isMRM, int startMass, int endMass, short channel, int startRT, int endRT, double hComp, short group)
    {
        List<uint> scans = WindowScans(status, rtime, startRT, endRT, group, out short seg, out short ev);
        int mode = EventMode(Param(prm), seg, ev);
        bool sim = isMRM || SimModes.Contains(mode);
        int target = isMRM ? endMass : startMass;
        var window = sim ? Window(true, target, target, hComp) : Window(false, startMass, endMass == 0 ? startMass : endMass, hComp);
        Fill(chrom, scans, rtime, s => Sum(raw.Peaks(specIndex, s, sim), new[] { window }), sim ? 3 : 2, seg, ev, mode, LoopTime(Param(prm), seg));
        chrom.lStartMass = startMass;
        chrom.lEndMass = endMass;
        chrom.nChannel = (short)Math.Max((short)0, channel);
        return 0;
    }

    public int get_MIC_RT(GcmsChromatogram chrom, StatusStream status, TICDataStream tic, MsRawDataStream raw, ScanGroupIndexStream scanIndex,
                          SpectrumIndexStream specIndex, RetentionTimeStream rtime, IntPtr prm, GcmsMICTable micTable, int startRT, int endRT, double hComp, short group)
    {
        List<uint> scans = WindowScans(status, rtime, startRT, endRT, group, out short seg, out short ev);
        int mode = EventMode(Param(prm), seg, ev);
        bool sim = SimModes.Contains(mode);
        var windows = micTable.mic_list.Take(micTable.mic_max)
            .Select(m => Window(sim, m.start_lmass, m.end_lmass, hComp)).ToList();
        return Fill(chrom, scans, rtime, s => Sum(raw.Peaks(specIndex, s, sim), windows), 1, seg, ev, mode, LoopTime(Param(prm), seg));
    }

    public int get_BPC_RT(GcmsChromatogram chrom, StatusStream status, MsRawDataStream raw, ScanGroupIndexStream scanIndex, SpectrumIndexStream specIndex,
                          RetentionTimeStream rtime, IntPtr prm, short channel, int startRT, int endRT, short group)
    {
        List<uint> scans = WindowScans(status, rtime, startRT, endRT, group, out short seg, out short ev);
        int mode = EventMode(Param(prm), seg, ev);
        bool sim = SimModes.Contains(mode);
        return Fill(chrom, scans, rtime, s => raw.Peaks(specIndex, s, sim).Select(p => p.Value).DefaultIfEmpty(0u).OrderBy(v => v & SaturateMask).Last(), 31, seg, ev, mode, LoopTime(Param(prm), seg));
    }

    /// <summary>Spectrum of one 0-based scan, or the mean of several (saturated peaks left out when asked), as mass to intensity</summary>
    static SortedDictionary<int, double> Spectrum(StatusStream status, MsRawDataStream raw, SpectrumIndexStream specIndex, GCMSParameters prm,
                                                  IList<uint> scans, double hComp, bool excludeSaturation, SortedDictionary<int, byte> flags)
    {
        var sum = new SortedDictionary<int, double>();
        foreach (uint scan in scans)
        {
            short seg = status.SegmentOfScan(scan), ev = status.EventOfScan(scan);
            foreach (var p in raw.Peaks(specIndex, scan, SimModes.Contains(EventMode(prm, seg, ev))))
            {
                bool saturated = (p.Value & SaturateFlag) != 0;
                if (saturated && excludeSaturation) continue;
                int mass = (int)(p.Key / hComp + 0.5) * MassUnit;
                sum[mass] = (sum.TryGetValue(mass, out double v) ? v : 0) + (p.Value & SaturateMask);
                if (flags != null) flags[mass] = (byte)((flags.TryGetValue(mass, out byte f) ? f : 0) | (saturated ? 1 : 0));
            }
        }
        foreach (int mass in sum.Keys.ToList()) sum[mass] /= Math.Max(1, scans.Count);
        return sum;
    }

    static int SetSpec(GcmsSpec spec, StatusStream status, GCMSParameters prm, uint scan, SortedDictionary<int, double> peaks, SortedDictionary<int, byte> flags)
    {
        spec.vlMass = peaks.Keys.ToArray();
        spec.vlInt = peaks.Values.Select(v => (int)Math.Round(v)).ToArray();
        spec.vbyFlag = spec.vlMass.Select(m => flags.TryGetValue(m, out byte f) ? f : (byte)0).ToArray();
        spec.lTotalInt = spec.vlInt.Sum();
        int top = spec.vlInt.Length == 0 ? -1 : Array.IndexOf(spec.vlInt, spec.vlInt.Max());
        spec.lBPMass = top < 0 ? 0 : spec.vlMass[top];
        spec.lBPInt = top < 0 ? 0 : spec.vlInt[top];
        spec.nSegment = status.SegmentOfScan(scan);
        spec.nEvent = status.EventOfScan(scan);
        spec.nAnalysisMode = EventMode(prm, spec.nSegment, spec.nEvent);
        spec.dwScanNo = spec.dwRawStart = spec.dwRawEnd = scan + 1;
        return 0;
    }

    public int get_msspec(GcmsSpec spec, StatusStream status, MsRawDataStream raw, ScanGroupIndexStream scanIndex, SpectrumIndexStream specIndex,
                          IntPtr prm, uint scanNo, double hComp, short allEventNo)
    {
        if (scanNo == 0 || scanNo > status.total_scan_no()) return -1;
        var flags = new SortedDictionary<int, byte>();
        var peaks = Spectrum(status, raw, specIndex, Param(prm), new[] { scanNo - 1 }, hComp, false, flags);
        return SetSpec(spec, status, Param(prm), scanNo - 1, peaks, flags);
    }

    public int get_msspec_RT(GcmsSpec spec, StatusStream status, MsRawDataStream raw, ScanGroupIndexStream scanIndex, SpectrumIndexStream specIndex,
                             RetentionTimeStream rtime, IntPtr prm, int rt, double hComp, short group)
    {
        GroupToSegmentEvent(status, group, out short seg, out short ev);
        List<uint> scans = GroupScans(status, seg, ev);
        if (scans.Count == 0) return -1;
        uint scan = scans[Nearest(scans, rtime, rt)];
        var flags = new SortedDictionary<int, byte>();
        return SetSpec(spec, status, Param(prm), scan, Spectrum(status, raw, specIndex, Param(prm), new[] { scan }, hComp, false, flags), flags);
    }

    /// <summary>The scans (0-based) of a range: its top scan, else its start to end scans (same event), else its times</summary>
    static List<uint> RangeScans(StatusStream status, RetentionTimeStream rtime, GcmsSpecRange range, bool single, short segment, short eventNo)
    {
        if (single && range.top_scan != 0) return new List<uint> { range.top_scan - 1 };
        if (!single && range.st_scan != 0)
        {
            return GroupScans(status, status.SegmentOfScan(range.st_scan - 1), status.EventOfScan(range.st_scan - 1)).Where(s => range.st_scan - 1 <= s && s <= range.end_scan - 1).ToList();
        }
        List<uint> scans = GroupScans(status, segment, eventNo);
        if (scans.Count == 0) return scans;
        if (single) return new List<uint> { scans[Nearest(scans, rtime, range.top_rt)] };
        int first = Nearest(scans, rtime, range.st_rt), last = Nearest(scans, rtime, range.end_rt);
        return scans.GetRange(first, Math.Max(0, last - first + 1));
    }

    /// <summary>Spectrum of a spectrum list: one scan (raw mode 0) or the mean of a range, less the mean of the background range</summary>
    public int GetSpcListSpec(GcmsSpec spec, StatusStream status, MsRawDataStream raw, ScanGroupIndexStream scanIndex, SpectrumIndexStream specIndex,
                              RetentionTimeStream rtime, IntPtr prm, GcmsSpecList list, double hComp, bool excludeSaturation)
    {
        GCMSParameters p = Param(prm);
        short seg = Math.Max((short)1, list.segment), ev = Math.Max((short)1, list.@event);
        bool single = list.GetRawMode() == 0;
        List<uint> scans = RangeScans(status, rtime, list.raw_spc, single, seg, ev);
        if (scans.Count == 0) return -1;
        var flags = new SortedDictionary<int, byte>();
        var peaks = Spectrum(status, raw, specIndex, p, scans, hComp, excludeSaturation, flags);
        GcmsSpecRange back = list.spc_subtract_info.Length > 0 ? list.spc_subtract_info[0].BackInfo : new GcmsSpecRange();
        bool backSingle = back.top_scan != 0 || (back.st_scan == 0 && back.end_scan == 0 && back.top_rt != 0);
        List<uint> backScans = back.top_scan != 0 || back.st_scan != 0 || back.top_rt != 0 || back.st_rt != 0
            ? RangeScans(status, rtime, back, backSingle, status.SegmentOfScan(scans[0]), status.EventOfScan(scans[0]))
            : new List<uint>();
        foreach (var b in Spectrum(status, raw, specIndex, p, backScans, hComp, excludeSaturation, null))
        {
            if (peaks.ContainsKey(b.Key)) peaks[b.Key] = Math.Max(0, peaks[b.Key] - b.Value);
        }
        foreach (int mass in peaks.Where(x => x.Value <= 0).Select(x => x.Key).ToList()) peaks.Remove(mass);
        SetSpec(spec, status, p, scans[0], peaks, flags);
        spec.dwScanNo = single ? scans[0] + 1 : 0;
        spec.dwRawStart = scans[0] + 1;
        spec.dwRawEnd = scans[scans.Count - 1] + 1;
        spec.dwBackScan = backScans.Count > 0 && backSingle ? backScans[0] + 1 : 0;
        spec.dwBackStart = backScans.Count > 0 && !backSingle ? backScans[0] + 1 : 0;
        spec.dwBackEnd = backScans.Count > 0 && !backSingle ? backScans[backScans.Count - 1] + 1 : 0;
        return 0;
    }

    /// <summary>RT to the nearest scan (1-based) of a scan group; group 0 takes the first event of the segment holding rt</summary>
    public int RT_to_scan(ref uint scanNo, int rt, StatusStream status, RetentionTimeStream rtime, short group) => RT_to_scan(ref scanNo, rt, status, rtime, group, false);

    public int RT_to_scan(ref uint scanNo, int rt, StatusStream status, RetentionTimeStream rtime, short group, bool floor)
    {
        short seg, ev = 1;
        if (group > 0)
        {
            GroupToSegmentEvent(status, group, out seg, out ev);
        }
        else
        {
            for (seg = 1; status.Segment(seg + 1) != null && status.Segment(seg + 1).lStartRT <= rt; seg++) { }
        }
        List<uint> scans = GroupScans(status, seg, ev);
        if (scans.Count == 0) return -1;
        scanNo = scans[Nearest(scans, rtime, rt, floor)] + 1;
        return 0;
    }

    public int GetSegmentEventFromScan(ref short segmentNo, ref short eventNo, uint scanNo, StatusStream status, ScanGroupIndexStream scanIndex, IntPtr prm)
    {
        if (scanNo == 0 || scanNo > status.total_scan_no()) return -1;
        segmentNo = status.SegmentOfScan(scanNo - 1);
        eventNo = status.EventOfScan(scanNo - 1);
        return 0;
    }

    /// <summary>Segment (1-based) of the acquisition parameters holding rt, or the first one starting after it</summary>
    public int RTimeToSegment(int rt, ref short segmentNo, IntPtr prm)
    {
        GCMSParameters p = Param(prm);
        segmentNo = 0;
        foreach (SegmentParam s in p.SegmentPrm)
        {
            segmentNo++;
            if ((s.StartTime <= rt && rt < s.EndTime) || rt < s.StartTime) break;
        }
        return 0;
    }

    /// <summary>Start and end time of a segment of the acquisition parameters, bounded by the run's total time</summary>
    public int SegmentToRTime(ref int startRT, ref int endRT, short segmentNo, StatusStream status, IntPtr prm)
    {
        GCMSParameters p = Param(prm);
        if (segmentNo <= 0 || segmentNo > p.SegmentPrm.Count) return -1;
        startRT = p.SegmentPrm[segmentNo - 1].StartTime;
        endRT = p.SegmentPrm[segmentNo - 1].EndTime;
        if (status != null && status.classVer() != "CLASS-5000")
        {
            int total = status.totalTime();
            if (total < startRT) startRT = endRT = total;
            else if (total < endRT || segmentNo == p.SegmentPrm.Count) endRT = total;
        }
        return 0;
    }

    /// <summary>
    /// Moves a scan (1-based) by shift loops over the connected chromatogram (the loops of all segments in order), kept
    /// within the loops whose times lie between the limits; the event stays, or becomes the last of a segment with fewer.
    /// </summary>
    public int ShiftScanNoOnConnectChromatogram(StatusStream status, ScanGroupIndexStream scanIndex, RetentionTimeStream rtime, IntPtr prm,
                                                uint scanSrcNo, int shift, int startLimitRT, int endLimitRT,
                                                ref uint scanDstNo, ref int shiftActual, ref short eventActual, ref int rtActual)
    {
        if (scanSrcNo == 0 || scanSrcNo > status.total_scan_no()) return -1;
        var loopTops = new List<KeyValuePair<short, uint>>();
        for (short seg = 1; status.Segment(seg) != null; seg++)
        {
            SegmentInfo s = status.Segment(seg);
            for (uint top = s.dwStartScan; s.nTotalGroup > 0 && top < status.SegmentEnd(seg); top += (uint)s.nTotalGroup) loopTops.Add(new KeyValuePair<short, uint>(seg, top));
        }
        uint src = scanSrcNo - 1;
        int current = loopTops.FindLastIndex(l => l.Value <= src);
        short eventNo = (short)(src - loopTops[current].Value + 1);
        int first = loopTops.FindIndex(l => rtime.RT[l.Value] >= startLimitRT);
        int last = loopTops.FindLastIndex(l => rtime.RT[l.Value] <= endLimitRT);
        if (first < 0 || last < first) return -1;
        int target = (int)Math.Max(first, Math.Min(last, (long)current + shift));   // the caller shifts by int.MaxValue to go as far as the limits allow
        KeyValuePair<short, uint> loop = loopTops[target];
        eventActual = Math.Min(eventNo, status.Segment(loop.Key).nTotalGroup);
        scanDstNo = loop.Value + (uint)eventActual;
        shiftActual = target - current;
        rtActual = rtime.RT[scanDstNo - 1];
        return 0;
    }

    public void Dispose() { }
}
