// STAND-IN for the MS functions of MassCalcWrapObject.dll (the vendor's calculation library):
// CalcMS_PeakIntegrationForCSharp and CalcMS_ColumnPerformanceForCSharp, reached from the
// [DllImport] declarations of MassDataProc/CalcFuncWrapper.cs, which now forward here. (The LC/GC
// functions of the same library are stood in for by the other file(s) of this folder.)
// A plain integrator written from the caller: apexes of the mass chromatogram at or above the
// minimum count, bounded by the nearest minima, a straight baseline between the bounds, area as the
// sum of the intensity above the baseline over the points; the peak widths at 5, 10 and 50 % height
// feed the column performance. Compiled into Calvetix.LabSolutions.IO (see its csproj).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using static Calvetix.LabSolutions.IO.Generic.MassChromStruct;
using static Calvetix.LabSolutions.IO.MassDataProc.CalcFuncWrapper;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal static class MassCalcWrapObjectMsStand
    {
        internal static int CalcMS_PeakIntegrationForCSharp(ref S_LSS_HAKEI_PARAM labSolHakeiParam, short calc_by, short totalCountForMethod, S_LSS_PPTIMEPROG[] pPPProgForMethod, short totalCountForData, S_LSS_PPTIMEPROG[] pPPProgForData, ref S_LSS_COLPERFORM_PARAM pColPerform, ref S_MASS_CHROM pChromData, ref IntPtr ppPeakData, IntPtr plPeakMax)
        {
            int[] rt;
            int[] y = ReadChromatogram(pChromData, out rt);
            double minCount = Math.Max(1.0, labSolHakeiParam.min_count);
            int maxPeaks = labSolHakeiParam.max_peak > 0 ? labSolHakeiParam.max_peak : int.MaxValue;

            List<S_MASS_PEAK_DATA> peaks = new List<S_MASS_PEAK_DATA>();
            for (int i = 1; i < y.Length - 1 && peaks.Count < maxPeaks; i++)
            {
                if (y[i] < minCount || y[i] < y[i - 1] || y[i] <= y[i + 1])
                {
                    continue;
                }
                int s = i;
                while (s > 0 && y[s - 1] == y[i]) // a flat top: the peak rises to its first point
                {
                    s--;
                }
                while (s > 0 && y[s - 1] < y[s])
                {
                    s--;
                }
                int e = i;
                while (e < y.Length - 1 && y[e + 1] < y[e])
                {
                    e++;
                }
                S_MASS_PEAK_DATA p = NewPeak();
                double slope = e == s ? 0 : (double)(y[e] - y[s]) / (e - s);
                double height = y[i] - (y[s] + slope * (i - s));
                if (height < minCount)
                {
                    continue;
                }
                double area = 0;
                for (int k = s; k <= e; k++)
                {
                    area += Math.Max(0, y[k] - (y[s] + slope * (k - s)));
                }
                p.rt = rt[i];
                p.t1 = rt[s];
                p.t2 = rt[e];
                p.h1 = y[s];
                p.h2 = y[e];
                p.h1_preBS = y[s];
                p.h2_preBS = y[e];
                p.height = height;
                p.area = area;
                p.start_mass = pChromData.lStartMass;
                p.end_mass = pChromData.lEndMass;
                p.base_peak_mass = pChromData.lStartMass;
                p.base_peak_int = y[i];
                p.nSegment = pChromData.nSegment;
                p.nEvent = pChromData.nEvent;
                p.nChannel = pChromData.nChannel;
                Width(y, rt, s, i, e, slope, 0.05, out p.t5_s, out p.t5_e);
                Width(y, rt, s, i, e, slope, 0.10, out p.t10_s, out p.t10_e);
                Width(y, rt, s, i, e, slope, 0.50, out p.t50_s, out p.t50_e);
                p.tUSP_s = p.t5_s;
                p.tUSP_e = p.t5_e;
                peaks.Add(p);
                i = e - 1;
            }

            double totalArea = peaks.Sum(p => p.area);
            double totalHeight = peaks.Sum(p => p.height);
            S_MASS_PEAK_DATA[] result = peaks.ToArray();
            for (int n = 0; n < result.Length; n++)
            {
                result[n].peak_num = (ushort)(n + 1);
                result[n].area_pct = totalArea > 0 ? result[n].area * 100.0 / totalArea : 0;
                result[n].height_pct = totalHeight > 0 ? result[n].height * 100.0 / totalHeight : 0;
            }
            CalcMS_ColumnPerformanceForCSharp(ref pColPerform, result, result.Length, false);

            int size = Marshal.SizeOf(typeof(S_MASS_PEAK_DATA));
            ppPeakData = Marshal.AllocCoTaskMem(Math.Max(1, result.Length) * size);
            for (int n = 0; n < result.Length; n++)
            {
                Marshal.StructureToPtr(result[n], ppPeakData + n * size, false);
            }
            Marshal.WriteInt16(plPeakMax, (short)result.Length);
            return 0;
        }

        internal static int CalcMS_ColumnPerformanceForCSharp(ref S_LSS_COLPERFORM_PARAM pColPerform, S_MASS_PEAK_DATA[] pPeakData, long lPeakMax, bool bIDPeak)
        {
            // Retention times are in ms; the dead time is given in minutes.
            double t0 = pColPerform.kdead_time * 60000.0;
            for (int n = 0; n < lPeakMax && n < pPeakData.Length; n++)
            {
                S_MASS_PEAK_DATA p = pPeakData[n];
                double w50 = p.t50_e - p.t50_s;
                p.k_prime = t0 > 0 ? (p.rt - t0) / t0 : 0;
                p.number_theo_plate[0] = w50 > 0 ? 5.54 * Math.Pow(p.rt / w50, 2) : 0;
                p.height_theo_plate[0] = p.number_theo_plate[0] > 0 && pColPerform.column_len > 0 ? pColPerform.column_len / p.number_theo_plate[0] : 0;
                double front5 = p.rt - p.t5_s;
                p.tailing_factor = front5 > 0 ? (p.t5_e - p.t5_s) / (2.0 * front5) : 0;
                double front10 = p.rt - p.t10_s;
                p.tailing_factor10 = front10 > 0 ? (p.t10_e - p.rt) / front10 : 0;
                if (n > 0)
                {
                    S_MASS_PEAK_DATA prev = pPeakData[n - 1];
                    double w = w50 + (prev.t50_e - prev.t50_s);
                    p.resolution[0] = w > 0 ? 1.18 * (p.rt - prev.rt) / w : 0;
                    double kPrev = t0 > 0 ? (prev.rt - t0) / t0 : 0;
                    p.separation_factor = kPrev > 0 ? p.k_prime / kPrev : 0;
                }
                pPeakData[n] = p;
            }
            return 0;
        }

        /// <summary>Intensities and retention times (ms) of the chromatogram.</summary>
        private static int[] ReadChromatogram(S_MASS_CHROM chrom, out int[] rt)
        {
            int total = Math.Max(0, (int)chrom.dwTotalPoints);
            int[] y = new int[total];
            rt = new int[total];
            if (chrom.pMassChromData != IntPtr.Zero)
            {
                int size = Marshal.SizeOf<S_MASS_CHROMDATA>();
                for (int i = 0; i < total; i++)
                {
                    S_MASS_CHROMDATA d = Marshal.PtrToStructure<S_MASS_CHROMDATA>(chrom.pMassChromData + i * size);
                    y[i] = d.lChromIntY;
                    rt[i] = d.lRTX;
                }
                return y;
            }
            if (chrom.plChromInt != IntPtr.Zero)
            {
                Marshal.Copy(chrom.plChromInt, y, 0, total);
            }
            for (int i = 0; i < total; i++)
            {
                rt[i] = chrom.lStartRT + (int)(i * chrom.dwInterval);
            }
            return y;
        }

        /// <summary>Times where the peak crosses the given fraction of its height on each side.</summary>
        private static void Width(int[] y, int[] rt, int s, int top, int e, double slope, double fraction, out int start, out int end)
        {
            Func<int, double> above = k => y[k] - (y[s] + slope * (k - s));
            double level = above(top) * fraction;
            start = rt[s];
            for (int k = top; k > s; k--)
            {
                if (above(k - 1) <= level)
                {
                    start = (int)(rt[k - 1] + (rt[k] - rt[k - 1]) * (level - above(k - 1)) / Math.Max(1e-9, above(k) - above(k - 1)));
                    break;
                }
            }
            end = rt[e];
            for (int k = top; k < e; k++)
            {
                if (above(k + 1) <= level)
                {
                    end = (int)(rt[k] + (rt[k + 1] - rt[k]) * (above(k) - level) / Math.Max(1e-9, above(k) - above(k + 1)));
                    break;
                }
            }
        }

        private static S_MASS_PEAK_DATA NewPeak()
        {
            return new S_MASS_PEAK_DATA
            {
                colchk_err_flag = new ushort[16],
                number_theo_plate = new double[16],
                height_theo_plate = new double[16],
                resolution = new double[16],
                reserve3 = new short[3],
                name = new byte[128],
                reserve2 = new short[2],
            };
        }
    }
}
