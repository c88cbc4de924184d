// STAND-IN for IOModuleQTFL.dll (the vendor's Q-TOF raw-data wrapper, type IOModuleQTFL.QTFLLibWrapper), which
// 034's MassRawData/Qtfl/QtflRawDataMain.cs loads by file name and calls late-bound. Only the members that caller
// calls, written from it; the blocks it exchanges are those of Qtfl/Added/QtflCallDll.cs (a count, then pointers to
// the arrays), allocated here with AllocHGlobal as the caller frees them. The wrapper's own data layout appears
// nowhere, so the layout read here is this replacement's own:
//   "QTFL RawData/Scan Data": one record per scan, in scan order (scan numbers from 1): retention time (int32, ms),
//   segment (int16), event (int16), precursor m/z (int64, nano-m/z; 0 for a survey scan), precursor intensity
//   (int32), charge (int16), point count n (int32), then n points of m/z (int64, nano-m/z) and intensity (int32);
//   "Mass Data Load Format/MIC Table": the MIC pages as the library's LC-MS data load format lays them out.
// A loop of scans starts where the event number stops rising; its first scan is the survey (parent) scan of the
// loop's dependent scans. Spectra are averaged, subtracted and merged point by point on equal m/z.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace IOModuleQTFL
{
    public class QTFLLibWrapper : IDisposable
    {
        const int S_OK = 0;
        const int S_FALSE = 1;
        const int E_INVALIDARG = -2147024809;
        const long NMZ_PER_UNIT = 100000;   // nano-m/z per library mass unit (1/10000 m/z)

        class Scan
        {
            public int Rt, PrecursorIntensity;
            public short Segment, Event, Charge;
            public long PrecursorMz;
            public long[] Mass;
            public int[] Intensity;
            public uint Top;                // scan number of the loop's first scan
        }

        readonly List<Scan> _scans = new List<Scan>();
        readonly List<(int start, int end)[]> _micPages = new List<(int start, int end)[]>();

        public QTFLLibWrapper(IntPtr mainStorage, IntPtr tuningStorage, IntPtr dataLoadFormatStorage)
        {
            using (var r = new BinaryReader(new MemoryStream(Read(mainStorage, "Scan Data"))))
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    var s = new Scan { Rt = r.ReadInt32(), Segment = r.ReadInt16(), Event = r.ReadInt16(), PrecursorMz = r.ReadInt64(),
                                       PrecursorIntensity = r.ReadInt32(), Charge = r.ReadInt16() };
                    int n = r.ReadInt32();
                    s.Mass = new long[n];
                    s.Intensity = new int[n];
                    for (int i = 0; i < n; i++)
                    {
                        s.Mass[i] = r.ReadInt64();
                        s.Intensity[i] = r.ReadInt32();
                    }
                    s.Top = (_scans.Count == 0 || _scans[_scans.Count - 1].Event >= s.Event) ? (uint)_scans.Count + 1 : _scans[_scans.Count - 1].Top;
                    _scans.Add(s);
                }
            }
            // a page: MicMax, page number, MicMaxSub, UseTic (int16 each), then 64 + 16 ranges of start, end (int32) and 8 bytes
            using (var r = new BinaryReader(new MemoryStream(Read(dataLoadFormatStorage, "MIC Table"))))
            {
                while (r.BaseStream.Length - r.BaseStream.Position >= 8 + 80 * 16)
                {
                    int max = Math.Min(Math.Max(0, (int)r.ReadInt16()), 64);
                    r.ReadBytes(6);
                    var ranges = new (int, int)[64];
                    for (int j = 0; j < 64; j++)
                    {
                        ranges[j] = (r.ReadInt32(), r.ReadInt32());
                        r.ReadBytes(8);
                    }
                    r.ReadBytes(16 * 16);
                    _micPages.Add(ranges.Take(max).ToArray());
                }
            }
        }

        static byte[] Read(IntPtr storage, string name)
        {
            if (IntPtr.Zero == storage)
            {
                return new byte[0];
            }
            IStream stream = CompoundFile.OpenStream((IStorage)Marshal.GetObjectForIUnknown(storage), name);
            byte[] data = stream == null ? null : CompoundFile.ReadStream(stream);
            CompoundFile.CloseStream(stream);
            return data ?? new byte[0];
        }

        public void Dispose()
        {
            _scans.Clear();
        }

        #region blocks

        static IntPtr Copy<T>(T[] values, Action<T[], IntPtr> copy)
        {
            IntPtr p = Marshal.AllocHGlobal(Math.Max(1, values.Length) * Marshal.SizeOf(typeof(T)));
            copy(values, p);
            return p;
        }
        static IntPtr Of(int[] v) => Copy(v, (a, p) => Marshal.Copy(a, 0, p, a.Length));
        static IntPtr Of(long[] v) => Copy(v, (a, p) => Marshal.Copy(a, 0, p, a.Length));
        static IntPtr Of(short[] v) => Copy(v, (a, p) => Marshal.Copy(a, 0, p, a.Length));

        /// <summary>A block of a count followed by pointers (and room for trailing fields).</summary>
        static IntPtr Block(int count, int extra, params IntPtr[] arrays)
        {
            IntPtr block = Marshal.AllocHGlobal(IntPtr.Size * (1 + arrays.Length) + extra);
            Marshal.WriteInt32(block, count);
            for (int i = 0; i < arrays.Length; i++)
            {
                Marshal.WriteIntPtr(block, IntPtr.Size * (1 + i), arrays[i]);
            }
            return block;
        }

        static IntPtr Value(int v) { IntPtr p = Marshal.AllocHGlobal(4); Marshal.WriteInt32(p, v); return p; }
        static IntPtr Value(short v) { IntPtr p = Marshal.AllocHGlobal(2); Marshal.WriteInt16(p, v); return p; }

        static T[] From<T>(IntPtr list, int index, Func<IntPtr, int, T> read)
        {
            int n = Marshal.ReadInt32(list);
            IntPtr p = Marshal.ReadIntPtr(list, IntPtr.Size * (1 + index));
            return Enumerable.Range(0, Math.Max(0, n)).Select(i => read(p, i)).ToArray();
        }
        static uint[] Uints(IntPtr list) => From(list, 0, (p, i) => (uint)Marshal.ReadInt32(p, 4 * i));

        IntPtr Chrom(IEnumerable<Scan> scans, Func<Scan, int> intensity)
        {
            var list = scans.ToList();
            return Block(list.Count, 0, Of(list.Select(intensity).ToArray()), Of(list.Select(s => s.Rt).ToArray()), IntPtr.Zero);
        }

        static IntPtr Spectrum(SortedDictionary<long, double> points, uint scanNo, Scan scan)
        {
            var kept = points.Where(p => p.Value > 0).ToList();
            IntPtr block = Block(kept.Count, 12, Of(kept.Select(p => p.Key).ToArray()), Of(kept.Select(p => (int)Math.Round(p.Value)).ToArray()), IntPtr.Zero);
            int at = IntPtr.Size * 4;
            Marshal.WriteInt32(block, at, (int)scanNo);
            Marshal.WriteInt32(block, at + 4, scan.Rt);
            Marshal.WriteInt16(block, at + 8, scan.Segment);
            Marshal.WriteInt16(block, at + 10, scan.Event);
            return block;
        }

        #endregion

        #region scans

        Scan At(uint scanNo) => (scanNo >= 1 && scanNo <= _scans.Count) ? _scans[(int)scanNo - 1] : null;

        IEnumerable<uint> Numbers => Enumerable.Range(1, _scans.Count).Select(i => (uint)i);

        IEnumerable<Scan> InRange(int startRT, int endRT, short eventNo)
            => _scans.Where(s => s.Rt >= startRT && s.Rt <= endRT && (eventNo == 0 || s.Event == eventNo));

        static int Sum(Scan s, long start, long end)
        {
            long sum = 0;
            for (int i = 0; i < s.Mass.Length; i++)
            {
                if (s.Mass[i] >= start * NMZ_PER_UNIT && s.Mass[i] <= end * NMZ_PER_UNIT) { sum += s.Intensity[i]; }
            }
            return (int)Math.Min(sum, int.MaxValue);
        }

        /// <summary>The points of the scans added in with the sign, each divided by the count of the scans (with max, the largest kept).</summary>
        SortedDictionary<long, double> Add(SortedDictionary<long, double> points, IEnumerable<uint> scanNos, double sign, bool max = false)
        {
            var scans = scanNos.Select(At).Where(s => s != null).ToList();
            foreach (Scan s in scans)
            {
                for (int i = 0; i < s.Mass.Length; i++)
                {
                    points.TryGetValue(s.Mass[i], out double v);
                    points[s.Mass[i]] = max ? Math.Max(v, s.Intensity[i]) : v + sign * s.Intensity[i] / scans.Count;
                }
            }
            return points;
        }

        /// <summary>The scans from start to end of the event of the first; without a start, the top scan alone (if any).</summary>
        IEnumerable<uint> Range(uint top, uint start, uint end)
        {
            short ev = At(top != 0 ? top : start)?.Event ?? 0;
            if (start == 0)
            {
                return At(top) == null ? Enumerable.Empty<uint>() : new[] { top };
            }
            return Numbers.Where(n => n >= start && n <= Math.Max(start, end) && At(n).Event == ev);
        }

        int AveragedOut(out IntPtr spec, out IntPtr retTime, out IntPtr loopTime, uint[] scans, uint[] subtract, bool max)
        {
            spec = retTime = loopTime = IntPtr.Zero;
            if (scans.Length == 0 || scans.Concat(subtract).Any(n => At(n) == null))
            {
                return E_INVALIDARG;
            }
            var points = Add(Add(new SortedDictionary<long, double>(), scans, 1, max), subtract, -1);
            spec = Spectrum(points, scans[0], At(scans[0]));
            retTime = Block(scans.Length, 0, Of(scans.Select(n => At(n).Rt).ToArray()));
            loopTime = Block(scans.Length, 0, Of(scans.Select(n => At(At(n).Top).Rt).ToArray()));
            return S_OK;
        }

        #endregion

        public int QTFLRawData_GetTotalSegment(out IntPtr p) { p = Value(_scans.Select(s => s.Segment).DefaultIfEmpty().Max()); return S_OK; }

        public int QTFLRawData_GetEventCountInSegment(out IntPtr p, short segmentNo)
        {
            p = Value((short)_scans.Where(s => s.Segment == segmentNo).Select(s => s.Event).Distinct().Count());
            return S_OK;
        }

        public int QTFLRawData_GetEventNo(out IntPtr p, short segmentNo, short eventIndex)
        {
            var events = _scans.Where(s => s.Segment == segmentNo).Select(s => s.Event).Distinct().OrderBy(e => e).ToList();
            p = Value(eventIndex >= 1 && eventIndex <= events.Count ? events[eventIndex - 1] : (short)0);
            return eventIndex >= 1 && eventIndex <= events.Count ? S_OK : S_FALSE;
        }

        public int QTFLRawData_GetTotalScan(out IntPtr p) { p = Value(_scans.Count); return S_OK; }

        public int QTFLRawData_GetTotalTime(out IntPtr p) { p = Value(_scans.Select(s => s.Rt).DefaultIfEmpty().Max()); return S_OK; }

        public int QTFLRawData_GetTIC(out IntPtr p, int startRT, int endRT, short eventNo, ushort polarity)
        {
            p = Chrom(InRange(startRT, endRT, eventNo), s => (int)Math.Min(s.Intensity.Sum(i => (long)i), int.MaxValue));
            return S_OK;
        }

        public int QTFLRawData_GetBPC(out IntPtr p, int startRT, int endRT, short eventNo, ushort polarity)
        {
            p = Chrom(InRange(startRT, endRT, eventNo), s => s.Intensity.DefaultIfEmpty().Max());
            return S_OK;
        }

        public int QTFLRawData_GetMC(out IntPtr p, int startRT, int endRT, int startMass, int endMass, short eventNo, ushort polarity, short channel)
        {
            // one m/z when endMass is 0, else the range to |endMass| (as the triple-quad reader takes a transition)
            p = Chrom(InRange(startRT, endRT, eventNo), s => Sum(s, startMass, endMass == 0 ? startMass : Math.Abs((long)endMass)));
            return S_OK;
        }

        public int QTFLRawData_GetMIC(out IntPtr p, int startRT, int endRT, int micPageId, short eventNo, ushort polarity)
        {
            int page = Math.Abs(micPageId);
            p = IntPtr.Zero;
            if (page < 1 || page > _micPages.Count)
            {
                return S_FALSE;
            }
            p = Chrom(InRange(startRT, endRT, eventNo), s => _micPages[page - 1].Sum(m => Sum(s, m.start, m.end)));
            return S_OK;
        }

        public int QTFLRawData_GetMultiMC(out IntPtr p, short mcCount, int startRT, int endRT, IntPtr startMass, IntPtr endMass,
                                          short segmentNo, short eventNo, ushort polarity)
        {
            var chroms = new IntPtr[mcCount];
            for (int i = 0; i < mcCount; i++)
            {
                int start = Marshal.ReadInt32(startMass, 4 * i), end = Marshal.ReadInt32(endMass, 4 * i);
                chroms[i] = Chrom(InRange(startRT, endRT, eventNo), s => Sum(s, start, end));
            }
            IntPtr array = Marshal.AllocHGlobal(Math.Max(1, chroms.Length) * IntPtr.Size);
            Marshal.Copy(chroms, 0, array, chroms.Length);
            p = Block(mcCount, 0, array);
            return S_OK;
        }

        public int QTFLRawData_GetMICForMzList(out IntPtr p, int startRT, int endRT, short eventNo, ushort polarity, int count, IntPtr mzTransList)
        {
            long[] start = From(mzTransList, 0, (a, i) => Marshal.ReadInt64(a, 8 * i));
            long[] end = From(mzTransList, 1, (a, i) => Marshal.ReadInt64(a, 8 * i));
            p = Chrom(InRange(startRT, endRT, eventNo), s => Enumerable.Range(0, start.Length).Sum(i => Sum(s, start[i], end[i])));
            return S_OK;
        }

        public int QTFLRawData_ScanToEventNo(out IntPtr p, uint scanNo) { p = Value(At(scanNo)?.Event ?? 0); return At(scanNo) == null ? S_FALSE : S_OK; }

        public int QTFLRawData_ScanToRTime(out IntPtr p, uint scanNo) { p = Value(At(scanNo)?.Rt ?? 0); return At(scanNo) == null ? S_FALSE : S_OK; }

        /// <summary>The scan of the event nearest to the time.</summary>
        public int QTFLRawData_RTimeToScan(out IntPtr p, int rt, short eventNo)
        {
            uint scanNo = Numbers.Where(n => eventNo == 0 || At(n).Event == eventNo).OrderBy(n => Math.Abs((long)At(n).Rt - rt)).FirstOrDefault();
            p = Value((int)scanNo);
            return scanNo == 0 ? S_FALSE : S_OK;
        }

        /// <summary>The scans of the listed events (all for none) between the times.</summary>
        public int QTFLRawData_RTimeToScan(out IntPtr p, int startRT, int endRT, IntPtr eventList)
        {
            short[] events = From(eventList, 0, (a, i) => Marshal.ReadInt16(a, 2 * i));
            int[] scans = Numbers.Where(n => At(n).Rt >= startRT && At(n).Rt <= endRT && (events.Length == 0 || events.Contains(At(n).Event)))
                                 .Select(n => (int)n).ToArray();
            p = Block(scans.Length, 0, Of(scans));
            return scans.Length == 0 ? S_FALSE : S_OK;
        }

        /// <summary>The next (direction &gt; 0) or previous scan of the event (of the given scan for 0); 0 when there is none.</summary>
        public uint QTFLRawData_GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            if (At(scanNo) == null)
            {
                return 0;
            }
            short ev = eventNo > 0 ? eventNo : At(scanNo).Event;
            var same = Numbers.Where(n => At(n).Event == ev);
            return direction < 0 ? same.LastOrDefault(n => n < scanNo) : same.FirstOrDefault(n => n > scanNo);
        }

        public int QTFLRawData_GetPreNextScanNoInSameEventWrapper(out IntPtr p, uint startScanNo, bool previousSearch)
        {
            p = Value((int)QTFLRawData_GetNextScanNo(startScanNo, (short)(previousSearch ? -1 : 1), 0));
            return S_OK;
        }

        public int QTFLRawData_GetLoopTopScanNo(out IntPtr p, int fromRTime)
        {
            uint top = Numbers.FirstOrDefault(n => At(n).Top == n && At(n).Rt >= fromRTime);
            p = Value((int)top);
            return top == 0 ? S_FALSE : S_OK;
        }

        public int QTFLRawData_ScanNoToSameLoopScanNo(out IntPtr p, uint srcScanNo, short eventNo)
        {
            uint scanNo = At(srcScanNo) == null ? 0 : Numbers.FirstOrDefault(n => At(n).Top == At(srcScanNo).Top && At(n).Event == eventNo);
            p = Value((int)scanNo);
            return scanNo == 0 ? S_FALSE : S_OK;
        }

        public int QTFLRawData_GetStartEndRTScanNo(short eventNo, out IntPtr startRt, out IntPtr endRt, out IntPtr startScanNo, out IntPtr endScanNo)
        {
            var scans = Numbers.Where(n => At(n).Event == eventNo).ToList();
            uint first = scans.FirstOrDefault(), last = scans.LastOrDefault();
            startRt = Value(At(first)?.Rt ?? 0);
            endRt = Value(At(last)?.Rt ?? 0);
            startScanNo = Value((int)first);
            endScanNo = Value((int)last);
            return scans.Count == 0 ? S_FALSE : S_OK;
        }

        /// <summary>The survey (loop top) scans of the scans given.</summary>
        public int QTFLRawData_GetParentScanList(out IntPtr p, IntPtr scanList)
        {
            uint[] scans = Uints(scanList);
            p = IntPtr.Zero;
            if (scans.Any(n => At(n) == null))
            {
                return E_INVALIDARG;
            }
            int[] tops = scans.Select(n => (int)At(n).Top).Distinct().ToArray();
            p = Block(tops.Length, 0, Of(tops));
            return S_OK;
        }

        public int QTFLRawData_GetSpectrum(out IntPtr p, int rt, short eventNo, ushort polarity, bool bProfile)
        {
            p = IntPtr.Zero;
            return QTFLRawData_RTimeToScan(out IntPtr scan, rt, eventNo) != S_OK ? S_FALSE
                : QTFLRawData_GetSpectrumByScanNo(out p, (uint)ReadAndFree(scan), polarity, bProfile);
        }

        static int ReadAndFree(IntPtr p) { int v = Marshal.ReadInt32(p); Marshal.FreeHGlobal(p); return v; }

        public int QTFLRawData_GetSpectrumByScanNo(out IntPtr p, uint scanNo, ushort polarity, bool bProfile)
        {
            p = IntPtr.Zero;
            if (At(scanNo) == null)
            {
                return S_FALSE;
            }
            p = Spectrum(Add(new SortedDictionary<long, double>(), new[] { scanNo }, 1), scanNo, At(scanNo));
            return S_OK;
        }

        /// <summary>The raw range averaged, less the averaged background range and each subtracted range.</summary>
        public int QTFLRawData_GetSpcListSpectrum(out IntPtr p, IntPtr spcList, ushort polarity, int subtractCount, IntPtr subtractList, bool bProfile)
        {
            uint[] l = Uints(spcList);
            uint[] sub = subtractCount > 0 ? Uints(subtractList) : new uint[0];
            var raw = Range(l[0], l[1], l[2]).ToList();
            p = IntPtr.Zero;
            if (raw.Count == 0)
            {
                return S_FALSE;
            }
            var points = Add(Add(new SortedDictionary<long, double>(), raw, 1), Range(l[3], l[4], l[5]), -1);
            for (int i = 0; i + 1 < sub.Length; i += 2)
            {
                Add(points, Range(0, sub[i], sub[i + 1]), -1);
            }
            uint top = l[0] != 0 ? l[0] : raw[0];
            p = Spectrum(points, top, At(top));
            return S_OK;
        }

        public int QTFLRawData_GetAveragedScanData(out IntPtr spec, IntPtr scanList, out IntPtr retTime, out IntPtr loopTime, ushort polarity, bool bProfile)
            => AveragedOut(out spec, out retTime, out loopTime, Uints(scanList), new uint[0], false);

        public int QTFLRawData_GetSpectrumByScanNoList(out IntPtr spec, out IntPtr retTime, out IntPtr loopTime, IntPtr averageScanNos,
                                                       IntPtr subtractScanNos, ushort polarity, bool bProfile)
            => AveragedOut(out spec, out retTime, out loopTime, Uints(averageScanNos), Uints(subtractScanNos), false);

        public int GetMergedMaximumIntensityMSSpectrum(out IntPtr spec, out IntPtr retTime, out IntPtr loopTime, IntPtr mergeScanNos,
                                                       ushort polarity, bool bProfile)
            => AveragedOut(out spec, out retTime, out loopTime, Uints(mergeScanNos), new uint[0], true);

        /// <summary>
        /// The summed intensities of the target window and of each reference window (at most five) in the raw range of the
        /// spectrum list, averaged.
        /// </summary>
        public int QTFLRawData_GetReferenceIonIntensityBySpectrum(IntPtr spcList, int targetMass, int targetEndMass, IntPtr identMassList,
                                                                  int count, ushort polarity, out IntPtr result)
        {
            uint[] l = Uints(spcList);
            int[] windows = From(identMassList, 0, (a, i) => Marshal.ReadInt32(a, 4 * i));
            var raw = Range(l[0], l[1], l[2]).Select(At).ToList();
            result = IntPtr.Zero;
            if (raw.Count == 0)
            {
                return S_FALSE;
            }
            Func<long, long, double> mean = (start, end) => raw.Average(s => (double)Sum(s, start, end));
            var act = new double[6];
            act[0] = mean(targetMass, targetEndMass);
            int n = Math.Min(Math.Min(count, 5), windows.Length / 2);
            for (int i = 0; i < n; i++)
            {
                act[i + 1] = mean(windows[i], windows[count + i]);
            }
            result = Marshal.AllocCoTaskMem(8 * 7);
            Marshal.WriteInt32(result, n);
            Marshal.Copy(act, 0, result + 8, 6);
            return S_OK;
        }

        /// <summary>
        /// The dependent (MS/MS) scans of the run between the times, each with its survey scan (its loop's top). With
        /// filtering and a valid intensity threshold (filter fields 7 and 6), weaker precursors are left out.
        /// </summary>
        public int QTFLRawData_GetPrecursorList(bool isFiltering, IntPtr filter, IntPtr segmentArray, short ionKind, double rtStart, double rtEnd,
                                                out IntPtr result)
        {
            double[] f = From(filter, 0, (a, i) => BitConverter.Int64BitsToDouble(Marshal.ReadInt64(a, 8 * i)));
            var deps = Numbers.Where(n => At(n).PrecursorMz != 0 && At(n).Rt >= rtStart && At(n).Rt <= rtEnd
                                          && !(isFiltering && f[7] != 0 && At(n).PrecursorIntensity < f[6])).ToList();
            Func<Func<uint, int>, IntPtr> ints = v => Of(deps.Select(v).ToArray());
            Func<Func<uint, short>, IntPtr> shorts = v => Of(deps.Select(v).ToArray());
            result = Block(deps.Count, 0,
                shorts(n => At(At(n).Top).Segment), shorts(n => At(At(n).Top).Event), ints(n => (int)At(n).Top), ints(n => At(At(n).Top).Rt),
                shorts(n => At(n).Event), ints(n => (int)n), ints(n => At(n).Rt),
                Of(deps.Select(n => At(n).PrecursorMz).ToArray()), ints(n => At(n).PrecursorIntensity), shorts(n => At(n).Charge));
            return S_OK;
        }
    }
}
