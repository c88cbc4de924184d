// STAND-IN for PeakIDEA.dll (the vendor's GC-MS deconvolution library), reached from the two
// declarations of MassDataProc/CalcFuncWrapper.cs, which forward here where their [DllImport] lines
// stood. A plain deconvolution
// written from the caller: peaks are found in every mass chromatogram handed in, peaks whose apexes
// lie within the component width are grouped into one component, and each component is returned in
// the native layout the caller reads (one model per component: its spectrum is the apex intensity of
// each member m/z). Compiled into Calvetix.LabSolutions.IO (see its csproj).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using static Calvetix.LabSolutions.IO.Generic.MassChromStruct;
using static Calvetix.LabSolutions.IO.MassDataProc.CalcFuncWrapper;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal static class PeakIDEAStand
    {
        /// <summary>Blocks allocated for each component list, freed by FreeAllComponentData.</summary>
        private static readonly Dictionary<IntPtr, List<IntPtr>> Allocations = new Dictionary<IntPtr, List<IntPtr>>();

        private sealed class Apex
        {
            public int Chrom;
            public int Top;
            public int Start;
            public int End;
            public int Height;
        }

        internal static int DeconvolutePeakIDEAForCSharp(PeakIDEAParametersCpp param, S_MASS_CHROM[] chromData, int massChromatoNum, ref IntPtr componentPeakList, ref int componentSize)
        {
            componentPeakList = IntPtr.Zero;
            componentSize = 0;
            if (chromData == null || massChromatoNum <= 0)
            {
                return -1;
            }
            int count = Math.Min(massChromatoNum, chromData.Length);
            int[][] chroms = new int[count][];
            for (int i = 0; i < count; i++)
            {
                chroms[i] = ReadIntensities(chromData[i]);
            }
            // Every index handed back must be valid for all chromatograms (the caller looks them
            // up in a table as long as its TIC).
            int points = chroms.Min(c => c.Length);
            if (points < 3)
            {
                return -1;
            }

            int threshold = Math.Max(1, param.responseThreshold);
            List<Apex> apexes = new List<Apex>();
            for (int c = 0; c < count; c++)
            {
                apexes.AddRange(FindPeaks(chroms[c], points, threshold, c));
            }

            // Group apexes lying within the component width (in scans, at least one).
            int width = Math.Max(1, (int)param.componentWidth);
            List<List<Apex>> components = new List<List<Apex>>();
            foreach (Apex apex in apexes.OrderByDescending(a => a.Height))
            {
                List<Apex> home = components.FirstOrDefault(g => Math.Abs(g[0].Top - apex.Top) <= width && !g.Any(a => a.Chrom == apex.Chrom));
                if (home == null)
                {
                    components.Add(new List<Apex> { apex });
                }
                else
                {
                    home.Add(apex);
                }
            }
            int minPeaks = Math.Max(1, (int)param.minModelPeaks);
            components = components.Where(g => g.Count >= minPeaks).OrderBy(g => g[0].Top).ToList();

            List<IntPtr> blocks = new List<IntPtr>();
            int size = Marshal.SizeOf<ComponentPeakDataCpp>();
            IntPtr list = Alloc(blocks, Math.Max(1, components.Count) * size);
            for (int n = 0; n < components.Count; n++)
            {
                Marshal.StructureToPtr(BuildComponent(components[n], chromData, chroms, blocks), list + n * size, false);
            }
            Allocations[list] = blocks;
            componentPeakList = list;
            componentSize = components.Count;
            return 0;
        }

        internal static void FreeAllComponentData(ref IntPtr componentPeakList, int componentSize)
        {
            List<IntPtr> blocks;
            if (componentPeakList != IntPtr.Zero && Allocations.TryGetValue(componentPeakList, out blocks))
            {
                Allocations.Remove(componentPeakList);
                foreach (IntPtr block in blocks)
                {
                    Marshal.FreeHGlobal(block);
                }
            }
            componentPeakList = IntPtr.Zero;
        }

        /// <summary>Intensities of one chromatogram, from whichever buffer the caller filled.</summary>
        private static int[] ReadIntensities(S_MASS_CHROM chrom)
        {
            int total = (int)chrom.dwTotalPoints;
            int[] values = new int[Math.Max(0, total)];
            if (chrom.plChromInt != IntPtr.Zero)
            {
                Marshal.Copy(chrom.plChromInt, values, 0, values.Length);
            }
            else if (chrom.pMassChromData != IntPtr.Zero)
            {
                int size = Marshal.SizeOf<S_MASS_CHROMDATA>();
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = Marshal.PtrToStructure<S_MASS_CHROMDATA>(chrom.pMassChromData + i * size).lChromIntY;
                }
            }
            return values;
        }

        /// <summary>Local maxima at or above the threshold, bounded by the nearest minima.</summary>
        private static IEnumerable<Apex> FindPeaks(int[] y, int points, int threshold, int chrom)
        {
            // The last point is kept out of the apex range: the caller interpolates the apex
            // between its scan and the next one.
            for (int i = 1; i < points - 2; i++)
            {
                if (y[i] < threshold || y[i] < y[i - 1] || y[i] <= y[i + 1])
                {
                    continue;
                }
                int start = i;
                while (start > 0 && y[start - 1] < y[start])
                {
                    start--;
                }
                int end = i;
                while (end < points - 1 && y[end + 1] < y[end])
                {
                    end++;
                }
                yield return new Apex { Chrom = chrom, Top = i, Start = start, End = end, Height = y[i] };
            }
        }

        private static ComponentPeakDataCpp BuildComponent(List<Apex> group, S_MASS_CHROM[] chromData, int[][] chroms, List<IntPtr> blocks)
        {
            Apex basePeak = group[0];
            int start = group.Min(a => a.Start);
            int end = group.Max(a => a.End);
            List<Apex> byMz = group.OrderBy(a => chromData[a.Chrom].lStartMass).ToList();

            ComponentPeakDataCpp cp = new ComponentPeakDataCpp();
            cp.ticFlag = false;
            cp.topBinIndex = basePeak.Top * 10;
            cp.startScanIndex = start;
            cp.endScanIndex = end;
            cp.baseModelMz = chromData[basePeak.Chrom].lStartMass;
            cp.modelPeakNum = 1;
            // the model chromatogram's points, from the start scan on (the caller reads their times from startScanIndex)
            cp.dataPoints = end - start + 1;
            cp.srcSpecIntensity = basePeak.Height;
            cp.leftSubModelMz = chromData[byMz[0].Chrom].lStartMass;
            cp.rightSubModelMz = chromData[byMz[byMz.Count - 1].Chrom].lStartMass;
            cp.deconvPeakTailing = (double)(end - basePeak.Top + 1) / (basePeak.Top - start + 1);

            int[] mzList = byMz.Select(a => chromData[a.Chrom].lStartMass).ToArray();
            cp.mzComponentNum = (short)mzList.Length;
            cp.mzComponentList = CopyInts(mzList, blocks);

            // The model chromatogram: the member chromatograms summed from the component's start to its end.
            int[] model = new int[cp.dataPoints];
            foreach (Apex a in group)
            {
                for (int i = start; i <= end; i++)
                {
                    model[i - start] += chroms[a.Chrom][i];
                }
            }
            cp.modelChromatogram = CopyInts(model, blocks);

            ComponentMassChromatoCpp mc = new ComponentMassChromatoCpp { dataPoints = cp.dataPoints, intensityList = cp.modelChromatogram };
            cp.massChromatograms = Alloc(blocks, Marshal.SizeOf<ComponentMassChromatoCpp>());
            Marshal.StructureToPtr(mc, cp.massChromatograms, false);

            int[] pairs = byMz.SelectMany(a => new[] { chromData[a.Chrom].lStartMass, a.Height }).ToArray();
            ComponentSpectrumCpp spec = new ComponentSpectrumCpp { specNum = byMz.Count, spectrumPeakList = CopyInts(pairs, blocks) };
            cp.modelSpectra = Alloc(blocks, Marshal.SizeOf<ComponentSpectrumCpp>());
            Marshal.StructureToPtr(spec, cp.modelSpectra, false);

            // No library names the model: an empty name.
            IntPtr name = Alloc(blocks, 1);
            Marshal.WriteByte(name, 0);
            cp.modelNames = Alloc(blocks, IntPtr.Size);
            Marshal.WriteIntPtr(cp.modelNames, name);

            // The single model is the component's own spectrum: full score.
            cp.deconvSpecScores = Alloc(blocks, sizeof(short));
            Marshal.WriteInt16(cp.deconvSpecScores, 1000);
            cp.responses = CopyInts(new[] { model.Sum() }, blocks);
            return cp;
        }

        private static IntPtr CopyInts(int[] values, List<IntPtr> blocks)
        {
            IntPtr p = Alloc(blocks, Math.Max(1, values.Length) * sizeof(int));
            Marshal.Copy(values, 0, p, values.Length);
            return p;
        }

        private static IntPtr Alloc(List<IntPtr> blocks, int bytes)
        {
            IntPtr p = Marshal.AllocHGlobal(bytes);
            blocks.Add(p);
            return p;
        }
    }
}
