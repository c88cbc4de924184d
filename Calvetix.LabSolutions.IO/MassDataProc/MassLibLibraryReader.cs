using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Reader of one spectral library (.lib) for the library search, used by MassDataProcObject.LibSearch.cs,
    /// MassQualitativeObject.QualitativeResultEdits.cs and InsightObject.LibSearchHitProperties.cs.
    /// The layout of a .lib file is not known to this library, so a reader opened on a path holds no
    /// entries; the search runs over the entries a reader is given (MassLibCompoundInfo).
    /// </summary>
    internal class MassLibLibraryReader : IDisposable
    {
        private readonly List<MassLibCompoundInfo> _entries;

        internal MassLibLibraryReader(string filePath) : this(filePath, null) { }

        internal MassLibLibraryReader(string filePath, IEnumerable<MassLibCompoundInfo> entries)
        {
            FilePath = filePath;
            _entries = entries == null ? new List<MassLibCompoundInfo>() : entries.ToList();
        }

        internal string FilePath { get; }

        internal int EntryCount => _entries.Count;

        /// <summary>The entry of a 1-based entry number (as MassLibSiList.EntryNo); null when there is none.</summary>
        internal MassLibCompoundInfo ReadEntry(int entryNo)
            => 1 <= entryNo && entryNo <= _entries.Count ? _entries[entryNo - 1] : null;

        public void Dispose() { }
    }

    /// <summary>
    /// Similarity search of a spectrum over the library readers, used by MassDataProcObject.LibSimilaritySearch.
    /// Entries outside the molecular-weight range
    /// of the parameters (when EndMW is set) are skipped; the similarity is the squared cosine of the two
    /// spectra on integer m/z, in 0.1 units (0..1000), as the SI values elsewhere; hits are sorted by
    /// similarity and cut to HitMax (when set).
    /// </summary>
    internal static class MassLibLibrarySimilarityCalculator
    {
        internal static IoModuleResult Run(MassLibParam libParam, List<MassLibFile> libFileList, IReadOnlyList<MassLibLibraryReader> readers,
            MassSpectrumObject massSpec, out List<MassLibSiList> massLibSiList)
        {
            massLibSiList = new List<MassLibSiList>();
            if (libParam == null || readers == null || massSpec == null)
                return IoModuleResult.E_INVALIDARG;

            Dictionary<int, double> query = ToUnitSpectrum(massSpec.CentroidList != null && massSpec.CentroidList.Count > 0 ? massSpec.CentroidList : massSpec.ProfileList);
            if (query.Count == 0)
                return IoModuleResult.S_FALSE;

            for (int libIndex = 0; libIndex < readers.Count; libIndex++)
            {
                MassLibLibraryReader reader = readers[libIndex];
                for (int entryNo = 1; entryNo <= reader.EntryCount; entryNo++)
                {
                    MassLibCompoundInfo entry = reader.ReadEntry(entryNo);
                    if (libParam.EndMW > 0 && (entry.MolecularWeight < libParam.StartMW || libParam.EndMW < entry.MolecularWeight))
                        continue;
                    double cos = Cosine(query, ToUnitSpectrum(entry.MassSpectrum));
                    massLibSiList.Add(new MassLibSiList(reader.FilePath, entryNo, (short)(libIndex + 1), (int)Math.Round(cos * cos * 1000.0)));
                }
            }
            massLibSiList = massLibSiList.OrderByDescending(hit => hit.Similarity).ToList();
            if (libParam.HitMax > 0 && massLibSiList.Count > libParam.HitMax)
                massLibSiList.RemoveRange(libParam.HitMax, massLibSiList.Count - libParam.HitMax);
            return IoModuleResult.S_OK;
        }

        private static Dictionary<int, double> ToUnitSpectrum(IEnumerable<MassSpecMzObject> points)
        {
            var spectrum = new Dictionary<int, double>();
            if (points == null) return spectrum;
            foreach (MassSpecMzObject p in points)
            {
                if (p == null || p.Intensity <= 0) continue;
                int mz = (int)Math.Round((double)p.Mass / Tool.MASSNUMBER_UNIT);
                spectrum.TryGetValue(mz, out double v);
                spectrum[mz] = v + p.Intensity;
            }
            return spectrum;
        }

        private static double Cosine(Dictionary<int, double> a, Dictionary<int, double> b)
        {
            if (a.Count == 0 || b.Count == 0) return 0.0;
            double dot = a.Where(kv => b.ContainsKey(kv.Key)).Sum(kv => kv.Value * b[kv.Key]);
            double na = Math.Sqrt(a.Values.Sum(v => v * v)), nb = Math.Sqrt(b.Values.Sum(v => v * v));
            return dot / (na * nb);
        }
    }
}
