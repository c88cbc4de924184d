// STAND-IN for the vendor calculation library MassCalcWrapObject.dll (its LC/GC functions Calc_*), which
// cannot be had. Reached from LSSDataProc/CalcFuncWrapper.cs, whose [DllImport] declarations now forward
// here: the same names and signatures, handles in and out as the wrapper's ConversionStreams make them.
// Compiled into Calvetix.LabSolutions.IO (Calvetix.LabSolutions.IO/Calvetix.LabSolutions.IO.csproj).
// Calc_AutoPeakIntegration does a plain slope-threshold integration with straight baselines (or takes
// the peaks a time program forces, as the AI adapter writes them), Calc_ColumnPerformance a plain plate
// count, Calc_GetCalibPeakInfo collects a standard's calibration points, Calc_CalibrationCurve fits a
// least-squares line per compound, Calc_QuantitateForCSharp gives the concentrations from those lines
// (fitting them itself in its whole-calculation mode 0)
// and Calc_AreaHeightPercent the area and height percent. Group (grouped-compound) results are not
// computed.
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    internal static class MassCalcWrapStand
    {
        /// <summary>Reads the object behind a handle the wrapper made, leaving the memory to the wrapper.</summary>
        private static DT Read<ST, DT>(NativeStructures.Converter<ST, DT> converter, IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return default(DT);
            }
            var stream = converter.CreateStream();
            stream.Handle = handle;
            try
            {
                return stream.ConvertTo(false);
            }
            finally
            {
                stream.Handle = IntPtr.Zero;
                GC.SuppressFinalize(stream);
            }
        }

        /// <summary>Reads record index of the back-to-back records behind a handle the wrapper made.</summary>
        private static DT ReadAt<ST, DT>(NativeStructures.Converter<ST, DT> converter, IntPtr handle, int index)
        {
            var stream = converter.CreateStream();
            stream.Handle = handle;
            try
            {
                return stream.ConvertTo(index);
            }
            finally
            {
                stream.Handle = IntPtr.Zero;
                GC.SuppressFinalize(stream);
            }
        }

        /// <summary>Writes a record over record index of the back-to-back records behind a handle.</summary>
        private static void WriteAt<ST, DT>(NativeStructures.Converter<ST, DT> converter, IntPtr handle, int index, DT value)
        {
            IntPtr record = Write(converter, value);
            int size = converter.SizeOf(System.Runtime.InteropServices.Marshal.PtrToStructure(record, typeof(ST)));
            var bytes = new byte[size];
            System.Runtime.InteropServices.Marshal.Copy(record, bytes, 0, size);
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, handle + index * size, size);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(record);
        }

        /// <summary>Makes a handle the wrapper reads and frees.</summary>
        private static IntPtr Write<ST, DT>(NativeStructures.Converter<ST, DT> converter, DT value)
        {
            var stream = converter.CreateStream(value);
            IntPtr handle = stream.Handle;
            stream.Handle = IntPtr.Zero;
            GC.SuppressFinalize(stream);
            return handle;
        }

        /// <summary>
        /// Peaks of a chromatogram. Where the method or data time program holds forced peaks (EvType.BunchCalSt
        /// .. BunchCalEn pairs, as the AI adapter writes them), those are the peaks. Otherwise a peak starts
        /// where the slope (intensity per minute) rises above the threshold (HakeiParam.PeakSlope; when not
        /// set, five times the median absolute slope), has its top at the highest point and ends where the
        /// slope comes back above minus the threshold. The baseline is the straight line from start to end;
        /// area (intensity x s) and height are above it. Peaks under the minimum area (MinCount) are
        /// dropped; integration stops at StopTm (min) when set.
        /// </summary>
        internal static int Calc_AutoPeakIntegration(IntPtr pHakei, short calc_by, IntPtr pPPProgForMethod, IntPtr pPPProgForData,
            IntPtr pColPerform, IntPtr pChromData, ref IntPtr ppPeakDataTbl, ref IntPtr ppSliceDataTbl)
        {
            HakeiParam hakei = Read(NativeStructures.S_LSS_HAKEI_PARAM.Converter, pHakei) ?? new HakeiParam();
            LSSChromatogramObject chrom = Read(NativeStructures.S_2DCHROM.Converter, pChromData);
            if (chrom == null || chrom.ChromList == null || chrom.ChromList.Count < 3 || chrom.Interval == 0)
            {
                return (int)IoModuleResult.E_INVALIDARG;
            }

            List<double> y = chrom.ChromList;
            double dt = chrom.Interval;
            int last = y.Count - 1;
            if (hakei.StopTm > 0)
            {
                last = Math.Min(last, (int)((hakei.StopTm * 60000.0 - chrom.StartRT) / dt));
            }
            Func<int, int> toIndex = time => Math.Max(0, Math.Min(last, (int)Math.Round((time - chrom.StartRT) / dt)));

            var windows = new List<(int Start, int End)>();
            foreach (IntPtr program in new[] { pPPProgForMethod, pPPProgForData })
            {
                var rows = Read(NativeStructures.S_LSS_PEAKPICKPROG.Converter, program)?.Rows ?? new List<MassDataProc.TimeProg>();
                for (int r = 0; r + 1 < rows.Count; r++)
                {
                    if (rows[r].Code == (ushort)EvType.BunchCalSt && rows[r + 1].Code == (ushort)EvType.BunchCalEn)
                    {
                        windows.Add((toIndex(rows[r].Time), toIndex(rows[r + 1].Time)));
                    }
                }
            }

            if (windows.Count == 0)
            {
                double[] slope = new double[y.Count];
                for (int i = 1; i < y.Count - 1; i++)
                {
                    slope[i] = (y[i + 1] - y[i - 1]) / (2 * dt) * 60000.0;
                }
                double threshold = hakei.PeakSlope;
                if (threshold <= 0)
                {
                    var sorted = slope.Skip(1).Take(y.Count - 2).Select(Math.Abs).OrderBy(x => x).ToList();
                    threshold = Math.Max(5 * sorted[sorted.Count / 2], 1e-9);
                }
                int n = 1;
                while (n < last)
                {
                    if (!(slope[n] > threshold && slope[n + 1] > threshold))
                    {
                        n++;
                        continue;
                    }
                    int top = n;
                    while (top < last && y[top + 1] >= y[top])
                    {
                        top++;
                    }
                    int end = top + 1;
                    while (end < last && slope[end] < -threshold)
                    {
                        end++;
                    }
                    windows.Add((n - 1, end));
                    n = end + 1;
                }
            }

            var table = new LSSPeakTable();
            foreach (var (start, end) in windows.Where(w => w.End > w.Start).OrderBy(w => w.Start))
            {
                LSSPeakData peak = Integrate(chrom, start, end);
                if (peak.area >= hakei.MinCount)
                {
                    table.Table.Add(peak);
                }
            }
            ppPeakDataTbl = Write(NativeStructures.S_LSS_PEAK_TBL.Converter, table);
            // No slice data is made here: an empty slice table (the saved processing result carries one).
            ppSliceDataTbl = Write(NativeStructures.S_LSS_SLICEDT_TABLE.Converter, new LSSSliceDataTable());
            return (int)IoModuleResult.S_OK;
        }

        /// <summary>One peak from point start to point end over the straight baseline between them.</summary>
        private static LSSPeakData Integrate(LSSChromatogramObject chrom, int start, int end)
        {
            List<double> y = chrom.ChromList;
            double dt = chrom.Interval;
            double baseStep = (y[end] - y[start]) / (end - start);
            Func<int, double> above = i => y[i] - (y[start] + baseStep * (i - start));
            double area = 0;
            double height = 0;
            int apex = start;
            for (int i = start; i <= end; i++)
            {
                if (above(i) > height)
                {
                    height = above(i);
                    apex = i;
                }
                if (i < end)
                {
                    area += (above(i) + above(i + 1)) / 2 * dt / 1000.0;
                }
            }
            // Time (ms) where the peak crosses the given fraction of its height before and after the top.
            Func<double, bool, int> crossing = (fraction, after) =>
            {
                double level = height * fraction;
                int step = after ? 1 : -1;
                int i = apex;
                while (i + step >= start && i + step <= end && above(i + step) > level)
                {
                    i += step;
                }
                int j = Math.Max(start, Math.Min(end, i + step));
                double a = above(i), b = above(j);
                double at = a == b ? i : i + (j - i) * (a - level) / (a - b);
                return chrom.StartRT + (int)Math.Round(at * dt);
            };
            return new LSSPeakData
            {
                rt = chrom.StartRT + (int)Math.Round(apex * dt),
                t1 = chrom.StartRT + (int)Math.Round(start * dt),
                t2 = chrom.StartRT + (int)Math.Round(end * dt),
                h1 = y[start],
                h2 = y[end],
                area = area,
                height = height,
                t5_s = crossing(0.05, false),
                t5_e = crossing(0.05, true),
                t10_s = crossing(0.10, false),
                t10_e = crossing(0.10, true),
                t50_s = crossing(0.50, false),
                t50_e = crossing(0.50, true),
            };
        }

        /// <summary>
        /// The calibration point of each compound (one per compound, in table order) from a standard
        /// sample: the identified peak of largest area gives the response, the compound's concentration at
        /// the sample's level the concentration; a compound without a peak keeps de_flag set.
        /// </summary>
        internal static int Calc_GetCalibPeakInfo(IntPtr pSampleInfo, IntPtr pQuant, IntPtr pCompTbl, IntPtr pGroupTbl,
            int nPeakTblNum, IntPtr[] pPeakTbl, IntPtr pCalPoint, IntPtr pCalPointGroup)
        {
            LSSSampleInfo sample = Read(NativeStructures.S_LSS_SAMPLE_INFO.Converter, pSampleInfo);
            LSSCompoundTable compounds = Read(NativeStructures.S_LSS_COMPTBL_PARAM.Converter, pCompTbl);
            if (sample == null || compounds == null || pCalPoint == IntPtr.Zero)
            {
                return (int)IoModuleResult.E_INVALIDARG;
            }
            var peaks = Enumerable.Range(0, nPeakTblNum)
                .SelectMany(t => Read(NativeStructures.S_LSS_PEAK_TBL.Converter, pPeakTbl[t])?.Table ?? new List<LSSPeakData>())
                .Where(p => p.id_no > 0)
                .ToList();
            for (int c = 0; c < compounds.Rows.Count; c++)
            {
                var row = compounds.Rows[c];
                var peak = peaks.Where(p => p.id_no == row.id_no).OrderByDescending(p => p.area).FirstOrDefault();
                if (peak == null || sample.Level < 1 || sample.Level > row.conc.Length)
                {
                    continue;
                }
                LSSCalibPoint point = ReadAt(NativeStructures.S_CR_CAL_POINT.Converter, pCalPoint, c);
                point.de_flag = 0;
                point.id_no = row.id_no;
                point.level_no = sample.Level;
                point.smpl_amount = sample.SampleAmount;
                point.conc = row.conc[sample.Level - 1];
                point.data = peak.area;
                WriteAt(NativeStructures.S_CR_CAL_POINT.Converter, pCalPoint, c, point);
            }
            return (int)IoModuleResult.S_OK;
        }

        /// <summary>
        /// One least-squares line per compound of the compound table, concentration = f1 x response + f0,
        /// the response being the area ratio to the internal standard where there is one, else the area;
        /// through the origin when the compound's zero_through is 1. Points with de_flag set are left out.
        /// The curves (one per compound, in table order) get f1, f0, R squared (rr1), the residual sum of
        /// squares and the counts of levels and points; group curves are not written.
        /// </summary>
        internal static int Calc_CalibrationCurve(IntPtr pQuant, IntPtr pCompTbl, IntPtr pGroupTbl, int nCalPeakNum, IntPtr pCalPeak,
            IntPtr pCalCurve, int nCalPeakNumGroup, IntPtr pCalPeakGroup, IntPtr pCalCurveGroup, IntPtr pCalData, IntPtr pCalDataInfo)
        {
            LSSCompoundTable compounds = Read(NativeStructures.S_LSS_COMPTBL_PARAM.Converter, pCompTbl);
            if (compounds == null || pCalCurve == IntPtr.Zero)
            {
                return (int)IoModuleResult.E_INVALIDARG;
            }
            var points = Enumerable.Range(0, nCalPeakNum)
                .Select(i => ReadAt(NativeStructures.S_LSS_CAL_PEAK.Converter, pCalPeak, i))
                .Where(p => p != null && p.de_flag == 0)
                .ToList();

            for (int c = 0; c < compounds.Rows.Count; c++)
            {
                var row = compounds.Rows[c];
                LSSCalibCurve curve = ReadAt(NativeStructures.S_LSS_CAL_CURVE.Converter, pCalCurve, c);
                var own = points.Where(p => p.id_no == row.id_no).ToList();
                double[] x = own.Select(p => p.av_area_ratio != 0 ? p.av_area_ratio : p.av_area_raw).ToArray();
                double[] y = own.Select(p => (double)p.conc).ToArray();
                curve.id_no = row.id_no;
                curve.cal_point = own.Count;
                curve.cal_level = own.Select(p => p.level_no).Distinct().Count();
                if (own.Count >= (row.zero_through == 1 ? 1 : 2))
                {
                    double f1, f0;
                    if (row.zero_through == 1)
                    {
                        f1 = x.Zip(y, (a, b) => a * b).Sum() / x.Sum(a => a * a);
                        f0 = 0;
                    }
                    else
                    {
                        double mx = x.Average(), my = y.Average();
                        f1 = x.Zip(y, (a, b) => (a - mx) * (b - my)).Sum() / x.Sum(a => (a - mx) * (a - mx));
                        f0 = my - f1 * mx;
                    }
                    double rss = x.Zip(y, (a, b) => Math.Pow(b - (f1 * a + f0), 2)).Sum();
                    double tss = y.Sum(b => Math.Pow(b - y.Average(), 2));
                    curve.f1 = f1;
                    curve.f0 = f0;
                    curve.rss = rss;
                    curve.rr1 = tss > 0 ? 1 - rss / tss : 1;
                }
                WriteAt(NativeStructures.S_LSS_CAL_CURVE.Converter, pCalCurve, c, curve);
            }
            return (int)IoModuleResult.S_OK;
        }

        /// <summary>
        /// Plate count by the half-height width, N = 5.54 (tR / W0.5)^2, the plate height column length / N
        /// (um, the length given in mm), the USP tailing factor W0.05 / 2f and the resolution from the peak
        /// before, 1.18 (tR2 - tR1) / (W0.5,1 + W0.5,2); peaks without widths are left as they are.
        /// </summary>
        internal static int Calc_ColumnPerformance(IntPtr pColPerform, float fColumnLength, IntPtr pPeakTblIn, ref IntPtr ppPeakTblOut)
        {
            LSSPeakTable table = Read(NativeStructures.S_LSS_PEAK_TBL.Converter, pPeakTblIn);
            if (table == null)
            {
                return (int)IoModuleResult.E_INVALIDARG;
            }
            LSSPeakData previous = null;
            foreach (var peak in table.Table)
            {
                double w50 = peak.t50_e - peak.t50_s;
                if (w50 > 0 && peak.rt > 0)
                {
                    double plates = 5.54 * Math.Pow(peak.rt / w50, 2);
                    peak.number_theo_plate[0] = plates;
                    peak.height_theo_plate[0] = fColumnLength > 0 ? fColumnLength * 1000 / plates : 0;
                    if (peak.rt > peak.t5_s)
                    {
                        peak.tailing_factor = (peak.t5_e - peak.t5_s) / (2.0 * (peak.rt - peak.t5_s));
                    }
                    if (previous != null)
                    {
                        peak.resolution[0] = 1.18 * (peak.rt - previous.rt) / (w50 + (previous.t50_e - previous.t50_s));
                    }
                    previous = peak;
                }
            }
            // The wrapper passes an empty table here; the result replaces it.
            if (ppPeakTblOut != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ppPeakTblOut);
            }
            ppPeakTblOut = Write(NativeStructures.S_LSS_PEAK_TBL.Converter, table);
            return (int)IoModuleResult.S_OK;
        }

        /// <summary>
        /// Concentrations from the calibration curves (one per compound, in table order; in mode 0 fitted here
        /// from the calibration points as Calc_CalibrationCurve does): every identified
        /// peak (id_no set) gets f1 x area + f0 of its compound's curve, and each compound of the table one
        /// result row with the identified peak of largest area (its rt, area, height and concentration;
        /// id_error 2 when no peak was identified). Group results are not written.
        /// </summary>
        internal static int Calc_QuantitateForCSharp(IntPtr pSampleInfo, IntPtr pQuant, IntPtr pCompTbl, IntPtr pGroupTbl, int nCalPeakNum,
            IntPtr pCalPeak, int nCalPeakNumGroup, IntPtr pCalPeakGroup, int nPeakTblNum, IntPtr[] pPeakTblIn, IntPtr[] pPeakTblOut,
            ref IntPtr ppCompResult, ref IntPtr ppGroupResult, long lMode, IntPtr pCalCurve, IntPtr pCalCurveGroup)
        {
            LSSCompoundTable compounds = Read(NativeStructures.S_LSS_COMPTBL_PARAM.Converter, pCompTbl);
            // Mode 0 (the whole calculation) fits the curves from the calibration points first; mode 1 takes those given.
            var fitted = lMode != 1 && compounds != null && compounds.Rows.Count > 0
                ? NativeStructures.S_LSS_CAL_CURVE.Converter.CreateStream(compounds.Rows.Select(_ => new LSSCalibCurve()).ToArray()) : null;
            if (fitted != null)
            {
                Calc_CalibrationCurve(pQuant, pCompTbl, pGroupTbl, nCalPeakNum, pCalPeak, fitted.Handle, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                pCalCurve = fitted.Handle;
            }
            if (compounds == null || pCalCurve == IntPtr.Zero)
            {
                return (int)IoModuleResult.E_INVALIDARG;
            }
            var curves = new Dictionary<short, LSSCalibCurve>();
            for (int c = 0; c < compounds.Rows.Count; c++)
            {
                curves[compounds.Rows[c].id_no] = ReadAt(NativeStructures.S_LSS_CAL_CURVE.Converter, pCalCurve, c);
            }

            var identified = new List<(short Channel, LSSPeakData Peak)>();
            for (int t = 0; t < nPeakTblNum; t++)
            {
                LSSPeakTable table = Read(NativeStructures.S_LSS_PEAK_TBL.Converter, pPeakTblIn[t]);
                foreach (var peak in table.Table.Where(p => p.id_no > 0 && curves.ContainsKey(p.id_no)))
                {
                    var curve = curves[peak.id_no];
                    peak.conc = curve.f1 * peak.area + curve.f0;
                    identified.Add(((short)(t + 1), peak));
                }
                WriteAt(NativeStructures.S_LSS_PEAK_TBL.Converter, pPeakTblOut[t], 0, table);
            }

            var results = new LSSCompoundResultTable();
            foreach (var row in compounds.Rows)
            {
                var found = identified.Where(x => x.Peak.id_no == row.id_no).OrderByDescending(x => x.Peak.area).FirstOrDefault();
                var result = new LSSCompoundResultTable.Row { id_no = row.id_no, group_no = row.group_no };
                if (found.Peak != null)
                {
                    result.rt = found.Peak.rt;
                    result.area = found.Peak.area;
                    result.height = found.Peak.height;
                    result.conc = found.Peak.conc;
                    result.channel = found.Channel;
                }
                else
                {
                    result.id_error = 2;
                }
                results.Rows.Add(result);
            }
            results.peak_identify = (short)results.Rows.Count(r => r.id_error == 0);
            if (ppCompResult != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ppCompResult);
            }
            ppCompResult = Write(NativeStructures.S_LSS_QUR_TABLE.Converter, results);
            fitted?.Dispose();
            return (int)IoModuleResult.S_OK;
        }

        /// <summary>Area and height percent of each peak within its table.</summary>
        internal static int Calc_AreaHeightPercent(IntPtr pSampleInfo, IntPtr pQuant, int nPeakTblNum, IntPtr[] pPeakTblIn, IntPtr[] pPeakTblOut)
        {
            for (int t = 0; t < nPeakTblNum; t++)
            {
                LSSPeakTable table = Read(NativeStructures.S_LSS_PEAK_TBL.Converter, pPeakTblIn[t]);
                double totalArea = table.Table.Sum(p => p.area);
                double totalHeight = table.Table.Sum(p => p.height);
                foreach (var peak in table.Table)
                {
                    peak.area_pct = totalArea > 0 ? peak.area / totalArea * 100 : 0;
                    peak.height_pct = totalHeight > 0 ? peak.height / totalHeight * 100 : 0;
                }
                WriteAt(NativeStructures.S_LSS_PEAK_TBL.Converter, pPeakTblOut[t], 0, table);
            }
            return (int)IoModuleResult.S_OK;
        }
    }
}
