// STAND-IN for MSMSDBCntl.dll (the vendor's MS library database engine: open a library, read an entry,
// similarity search), reached from the [DllImport] declarations of MassDataProc/MSDBLibSrchAgent.cs,
// which now forward here. The vendor's library file format is not available, so a library here is
// a plain text file in the open MSP layout: entries of "Name:", optional "CAS#:", "Formula:", "MW:",
// a "Num Peaks:" line, then "m/z intensity" pairs; the n-th entry has SP_ID n. The search scores
// every entry of every library handed in against the query spectra (cosine of the intensities of
// peaks matched within the m/z tolerance band, 0-100) and returns the best hits; a slot with an empty
// path (a method keeps 10) is skipped.
// Compiled into Calvetix.LabSolutions.IO (see its csproj).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using static Calvetix.LabSolutions.IO.MassDataProc.MSDBLibSrchAgent;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal static unsafe class MSMSDBCntlStand
    {
        /// <summary>m/z values of the query spectra are held in 1/10000 units.</summary>
        private const double MassUnit = 10000.0;

        internal sealed class Entry
        {
            public string Name = string.Empty;
            public string Cas = string.Empty;
            public string Formula = string.Empty;
            public double MW;
            public List<KeyValuePair<double, double>> Peaks = new List<KeyValuePair<double, double>>();
        }

        private sealed class Engine
        {
            public List<Entry> Entries;
            public readonly List<IntPtr> SearchBlocks = new List<IntPtr>();
            public readonly Dictionary<IntPtr, List<IntPtr>> EntryBlocks = new Dictionary<IntPtr, List<IntPtr>>();
        }

        internal static IntPtr MSMSDBCntl_Create()
            => GCHandle.ToIntPtr(GCHandle.Alloc(new Engine()));

        internal static void MSMSDBCntl_Dispose(IntPtr ptrObject)
        {
            Engine engine = Get(ptrObject);
            FreeAll(engine.SearchBlocks);
            foreach (List<IntPtr> blocks in engine.EntryBlocks.Values)
            {
                FreeAll(blocks);
            }
            GCHandle.FromIntPtr(ptrObject).Free();
        }

        internal static int MSMSDBCntl_OpenDB(IntPtr ptrObject, string mlbPath, string mllbPass)
        {
            Engine engine = Get(ptrObject);
            engine.Entries = Load(mlbPath);
            return engine.Entries == null ? -1 : 0;
        }

        internal static int MSMSDBCntl_IsOpenDB(IntPtr ptrObject)
            => Get(ptrObject).Entries == null ? 0 : 1;

        internal static void MSMSDBCntl_CloseDB(IntPtr ptrObject)
            => Get(ptrObject).Entries = null;

        internal static int MSMSDBCntl_GetDataSP(IntPtr ptrObject, ref S_MSDB_SPECTRUM_TABLE stSpecTbl)
        {
            Engine engine = Get(ptrObject);
            if (engine.Entries == null || stSpecTbl.dwSP_ID < 1 || stSpecTbl.dwSP_ID > engine.Entries.Count)
            {
                return -1;
            }
            Entry entry = engine.Entries[(int)stSpecTbl.dwSP_ID - 1];
            List<IntPtr> blocks = new List<IntPtr>();
            IntPtr buffer = Marshal.AllocHGlobal(1);
            blocks.Add(buffer);

            stSpecTbl.stCompInfo.szCompName = Bytes(entry.Name, 256);
            stSpecTbl.stCompInfo.szSynonym = new byte[256];
            stSpecTbl.stCompInfo.szCompForm = Bytes(entry.Formula, 256);
            stSpecTbl.stCompInfo.szCASNo = Bytes(entry.Cas, 16);
            stSpecTbl.stCompInfo.dTheoryMW = entry.MW;

            double max = entry.Peaks.Count == 0 ? 0 : entry.Peaks.Max(p => p.Value);
            IntPtr peaks = Marshal.AllocHGlobal(Math.Max(1, entry.Peaks.Count) * sizeof(S_MSDB_MS_PEAK));
            blocks.Add(peaks);
            S_MSDB_MS_PEAK* peak = (S_MSDB_MS_PEAK*)peaks;
            foreach (KeyValuePair<double, double> p in entry.Peaks)
            {
                peak->dMass = p.Key;
                peak->lAbsIntensity = (int)p.Value;
                peak->dRelIntensity = max > 0 ? p.Value * 100.0 / max : 0;
                peak->dwIdentPK_ID = 0;
                peak++;
            }
            stSpecTbl.stSpecInfo.dwNoOfSpecPeak = (uint)entry.Peaks.Count;
            stSpecTbl.stSpecInfo.pstSpecPeak = (S_MSDB_MS_PEAK*)peaks;
            stSpecTbl.stSpecInfo.dBPMass = entry.Peaks.Count == 0 ? 0 : entry.Peaks.First(p => p.Value == max).Key;
            stSpecTbl.stPeakInfo.wNoOfPeaks = (ushort)entry.Peaks.Count;
            stSpecTbl.pBuffer = (void*)buffer;
            engine.EntryBlocks[buffer] = blocks;
            return 0;
        }

        internal static void MSMSDBCntl_Release(IntPtr ptrObject, void* ptrBuff)
        {
            Engine engine = Get(ptrObject);
            List<IntPtr> blocks;
            if (ptrBuff == null)
            {
                // The search results are released without naming them.
                FreeAll(engine.SearchBlocks);
            }
            else if (engine.EntryBlocks.TryGetValue((IntPtr)ptrBuff, out blocks))
            {
                engine.EntryBlocks.Remove((IntPtr)ptrBuff);
                FreeAll(blocks);
            }
        }

        internal static int MSMSDBCntl_SimilaritySearch(IntPtr pMsdbCntl, ref S_MASS_MLB_PARAM pMlbParam, S_MASS_MLBFILE[] pAryMlbFile, ref S_MLB_INDEX_TBL pIndexTbl, S_SRCH_AGENT_MASS_SPEC[] pAryMsSpec, int nMsSpecCount, short nTargetSpectrumPolarity, ref S_MSDB_SEARCH_RESULT_TABLE pResultTable)
        {
            Engine engine = Get(pMsdbCntl);
            List<List<KeyValuePair<double, double>>> queries = new List<List<KeyValuePair<double, double>>>();
            for (int i = 0; i < nMsSpecCount; i++)
            {
                List<KeyValuePair<double, double>> q = new List<KeyValuePair<double, double>>();
                S_SRCH_AGENT_MASS_CENTROID* c = pAryMsSpec[i].pCentroid;
                for (uint n = 0; n < pAryMsSpec[i].dwTotalCentroidPeaks; n++, c++)
                {
                    q.Add(new KeyValuePair<double, double>(c->lMass / MassUnit, c->lInt));
                }
                queries.Add(q);
            }

            List<Tuple<uint, string, uint>> hits = new List<Tuple<uint, string, uint>>();
            foreach (S_MASS_MLBFILE file in pAryMlbFile ?? new S_MASS_MLBFILE[0])
            {
                string path = Text(file.szFilePath);
                if (path.Length == 0)
                {
                    // An empty slot of the method's library list names no library.
                    continue;
                }
                List<Entry> entries = Load(path);
                if (entries == null)
                {
                    return -1;
                }
                double tolerance = file.fMzToleBand > 0 ? file.fMzToleBand : 0.5;
                for (int e = 0; e < entries.Count; e++)
                {
                    double best = queries.Count == 0 ? 0 : queries.Max(q => Similarity(q, entries[e].Peaks, tolerance));
                    uint si = (uint)Math.Round(best * 100);
                    if (si > 0 && si >= file.lMinSi)
                    {
                        hits.Add(Tuple.Create(si, path, (uint)(e + 1)));
                    }
                }
            }
            int max = pMlbParam.hit_max > 0 ? pMlbParam.hit_max : hits.Count;
            hits = hits.OrderByDescending(h => h.Item1).Take(max).ToList();

            IntPtr block = Marshal.AllocHGlobal(Math.Max(1, hits.Count) * sizeof(S_MSDB_LIBSRCH_RESULT));
            engine.SearchBlocks.Add(block);
            S_MSDB_LIBSRCH_RESULT* r = (S_MSDB_LIBSRCH_RESULT*)block;
            foreach (Tuple<uint, string, uint> hit in hits)
            {
                r->dwSimilarity = hit.Item1;
                byte[] path = Bytes(hit.Item2, 260);
                for (int i = 0; i < 260; i++)
                {
                    r->szDBFilePath[i] = path[i];
                }
                r->dwSP_ID = hit.Item3;
                r->nReserve = 0;
                r++;
            }
            pResultTable.wNoOfSrchRes = (ushort)hits.Count;
            pResultTable.pstSrchRes = (S_MSDB_LIBSRCH_RESULT*)block;
            pResultTable.dwDataLen = 0;
            pResultTable.pBuffer = null;
            return 0;
        }

        /// <summary>Cosine of the intensities of the peaks matched within the tolerance (0-1).</summary>
        internal static double Similarity(List<KeyValuePair<double, double>> query, List<KeyValuePair<double, double>> library, double tolerance)
        {
            double qq = query.Sum(p => p.Value * p.Value);
            double ll = library.Sum(p => p.Value * p.Value);
            if (qq <= 0 || ll <= 0)
            {
                return 0;
            }
            double ql = 0;
            foreach (KeyValuePair<double, double> q in query)
            {
                double match = library.Where(l => Math.Abs(l.Key - q.Key) <= tolerance).Select(l => l.Value).DefaultIfEmpty(0).Max();
                ql += q.Value * match;
            }
            return Math.Min(1.0, ql / Math.Sqrt(qq * ll));
        }

        /// <summary>Reads an MSP text library; null when the file cannot be read.</summary>
        internal static List<Entry> Load(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            List<Entry> entries = new List<Entry>();
            Entry current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int colon = line.IndexOf(':');
                if (line.Length == 0)
                {
                    current = null;
                    continue;
                }
                if (colon > 0 && !char.IsDigit(line[0]))
                {
                    string key = line.Substring(0, colon).Trim().ToUpperInvariant();
                    string value = line.Substring(colon + 1).Trim();
                    if (key == "NAME")
                    {
                        current = new Entry { Name = value };
                        entries.Add(current);
                    }
                    else if (current != null && (key == "CAS#" || key == "CASNO"))
                    {
                        current.Cas = value;
                    }
                    else if (current != null && key == "FORMULA")
                    {
                        current.Formula = value;
                    }
                    else if (current != null && key == "MW")
                    {
                        double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out current.MW);
                    }
                    continue;
                }
                if (current == null)
                {
                    continue;
                }
                string[] numbers = line.Split(new[] { ' ', '\t', ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i + 1 < numbers.Length; i += 2)
                {
                    double mz, intensity;
                    if (double.TryParse(numbers[i], NumberStyles.Float, CultureInfo.InvariantCulture, out mz)
                        && double.TryParse(numbers[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out intensity))
                    {
                        current.Peaks.Add(new KeyValuePair<double, double>(mz, intensity));
                    }
                }
            }
            return entries;
        }

        private static Engine Get(IntPtr ptrObject) => (Engine)GCHandle.FromIntPtr(ptrObject).Target;

        private static void FreeAll(List<IntPtr> blocks)
        {
            foreach (IntPtr block in blocks)
            {
                Marshal.FreeHGlobal(block);
            }
            blocks.Clear();
        }

        private static byte[] Bytes(string text, int size)
        {
            byte[] bytes = new byte[size];
            byte[] src = Encoding.Default.GetBytes(text ?? string.Empty);
            Array.Copy(src, bytes, Math.Min(src.Length, size - 1));
            return bytes;
        }

        private static string Text(byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.Default.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }
    }
}
