// STAND-IN, not product code: the vendor assembly IoModuleGCMSParameters.dll, which cannot be had. 034's
// MassParameters/LabSolutionsGCMSParametersObject.cs loads it by file name and builds this class by its bare name with
// the mass parameters (the "Mass Parameters" stream less its 64-byte class-name block), then calls it late-bound.
// Only those calls; each answer is computed from the parsed Calvetix.GCMS.GCMSParameters message (messages of the
// .Stand assembly, stubs/IoModuleGCMSRawDataRepository), with the logic and units of the first commit's old GC-MS
// reader (MassParameters/GcmsParametersObject.cs): masses in 1/20 u, times in ms, segments and events from 1,
// modes numbered as 034's AcqModes. GetNativeParametersWrapperPtr hands the parsed message to the raw-data
// repository's replacement as a GCHandle (one type identity for both, as both see the .Stand assembly).
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Calvetix.GCMS;
using Google.Protobuf;

public class IoModuleGCMSParameters
{
    private const int Scan = 0, Sim = 1, MixScan = 5, Triple = 7, Q3Sim = 11, Q1Sim = 13, ProductIonScan = 14, Mrm = 15, PrecursorIonScan = 16, NeutralLossScan = 18;
    private static readonly int[] ScanModes = { 10, 12, ProductIonScan, PrecursorIonScan, NeutralLossScan };

    private readonly GCMSParameters _parameters = new GCMSParameters();
    private GCHandle _handle;

    public IoModuleGCMSParameters(byte[] massParamBytes)
    {
        _handle = GCHandle.Alloc(_parameters);
        _parameters.MergeFrom(massParamBytes);
    }

    ~IoModuleGCMSParameters() => _handle.Free();

    public IntPtr GetNativeParametersWrapperPtr() => GCHandle.ToIntPtr(_handle);

    public short GetSegmentMax() => (short)_parameters.SegmentPrm.Count;

    public short GetEventCount(short segmentNo)
        => (short)(segmentNo > 0 && segmentNo <= GetSegmentMax() ? _parameters.SegmentPrm[segmentNo - 1].EscanPrm.Count : 0);

    // all the events of all the segments, as the old reader counts them
    public ushort GetMaxEvents() => (ushort)_parameters.SegmentPrm.Sum(s => s.EscanPrm.Count);

    private EscanParam Event(short segmentNo, short eventNo)
        => eventNo > 0 && eventNo <= GetEventCount(segmentNo) ? _parameters.SegmentPrm[segmentNo - 1].EscanPrm[eventNo - 1] : null;

    // only the mixed runs (MixScan, Triple) have a mode per event; the others have the run's mode for every event
    private int Mode(EscanParam e) => _parameters.AcqMode == MixScan || _parameters.AcqMode == Triple ? e.AnalMode : _parameters.AcqMode;

    public int GetAcqMode(short segmentNo, short eventNo)
    {
        EscanParam e = Event(segmentNo, eventNo);
        return e == null ? -1 : Mode(e);
    }

    public int GetAnalysisTime(ref int startTime, ref int endTime, short segmentNo)
    {
        if (segmentNo <= 0 || segmentNo > GetSegmentMax()) return -1;
        startTime = _parameters.SegmentPrm[segmentNo - 1].StartTime;
        endTime = _parameters.SegmentPrm[segmentNo - 1].EndTime;
        return 0;
    }

    // the scan range of a scan event; the lowest and highest channel mass of a SIM or MRM event
    public int GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo)
    {
        EscanParam e = Event(segmentNo, eventNo);
        if (e == null) return -1;
        bool channels = e.SimChPrm.Count > 0;
        startMz = (int)(channels ? e.SimChPrm.Min(c => c.SimMass) : e.LowerLimitMass);
        endMz = (int)(channels ? e.SimChPrm.Max(c => c.SimMass) : e.UpperLimitMass);
        return 0;
    }

    // the first segment whose window [start, end) holds rt; 0 for none
    public short ConvertSegmentFromRTime(int rt)
    {
        int index = _parameters.SegmentPrm.ToList().FindIndex(s => rt >= s.StartTime && rt < s.EndTime);
        return (short)(index + 1);
    }

    // the energy (V times 100) of the channel of a SIM or MRM event, of the event otherwise
    public int GetCollisionEnergy(short segmentNo, short eventNo, short channel)
    {
        EscanParam e = Event(segmentNo, eventNo);
        if (e == null) return 0;
        return e.SimChPrm.Count > 0 ? (channel < e.SimChPrm.Count ? e.SimChPrm[channel].CollisionEnergy : 0) : e.CollisionEnergy;
    }

    /// <summary>
    /// The event in each segment startSegmentNo..endSegmentNo that continues the chromatogram of the given event
    /// (0 where none does): scan and SIM events keep their number; Q1/Q3 SIM and MRM events continue in the first
    /// event of the same mode and channels (and, for MRM, precursors and energies), or in the one such event of a
    /// segment with one when the given segment has one; Q1/Q3, product, precursor and neutral loss scans keep their
    /// number where that event has the same mode (and target mass). 0 = done, -1 = bad arguments or mode.
    /// </summary>
    public int GetConnectChromatogramEventInfo(short segmentNo, short eventNo, short startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent)
    {
        EscanParam e = Event(segmentNo, eventNo);
        if (e == null || startSegmentNo <= 0 || endSegmentNo > GetSegmentMax() || startSegmentNo > endSegmentNo) return -1;
        aryEvent = new short[endSegmentNo - startSegmentNo + 1];
        int mode = Mode(e);
        bool simType = mode == Q3Sim || mode == Q1Sim || mode == Mrm;
        if (!simType && mode != Scan && mode != Sim && !ScanModes.Contains(mode)) return -1;
        for (short seg = startSegmentNo; seg <= endSegmentNo; seg++)
        {
            short found = 0;
            if (seg == segmentNo || mode == Scan || mode == Sim)
            {
                found = eventNo;
            }
            else if (simType)
            {
                var events = _parameters.SegmentPrm[seg - 1].EscanPrm;
                bool single = SimTypeCount(segmentNo) == 1 && SimTypeCount(seg) == 1;
                int index = events.ToList().FindIndex(o => Mode(o) == mode && (single || SameChannels(o, e, mode)));
                found = (short)(index + 1);
            }
            else
            {
                EscanParam o = Event(seg, eventNo);
                bool target = mode == ProductIonScan || mode == PrecursorIonScan || mode == NeutralLossScan;
                found = o != null && Mode(o) == mode && (!target || o.TargetMass == e.TargetMass) ? eventNo : (short)0;
            }
            aryEvent[seg - startSegmentNo] = found;
        }
        return 0;
    }

    private int SimTypeCount(short segmentNo)
        => _parameters.SegmentPrm[segmentNo - 1].EscanPrm.Count(o => Mode(o) == Q3Sim || Mode(o) == Q1Sim || Mode(o) == Mrm);

    // the same channel masses in order (and, for MRM, the same precursors and energies)
    private static bool SameChannels(EscanParam a, EscanParam b, int mode)
        => a.SimChPrm.Select(c => (c.SimMass, mode == Mrm ? c.MrmPrecursorMass : 0, mode == Mrm ? c.CollisionEnergy : 0))
            .SequenceEqual(b.SimChPrm.Select(c => (c.SimMass, mode == Mrm ? c.MrmPrecursorMass : 0, mode == Mrm ? c.CollisionEnergy : 0)));
}
