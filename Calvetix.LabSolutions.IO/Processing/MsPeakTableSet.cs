/*
 * Holds mass peak lists per compound and per reference ion, and maps each (compound, reference
 * ion) pair to a 1-based start offset and a peak count within one combined peak sequence. The
 * helper extensions build a set from a MassDataProcObject or from peak detection output; the
 * constructors require compound ids to run 1..n and target ids to run 0..n-1 by position. The
 * offset dictionary and each compound's identified peak are computed lazily on first read, and
 * SetPeakData swaps in a fresh Lazy so they are rebuilt from the new peaks. GCMS lays offsets out
 * compound by compound, other mass types ref ion by ref ion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic.Param;
using static Calvetix.LabSolutions.IO.Generic.IoModuleResult;

namespace Calvetix.LabSolutions.IO.Processing
{
    public class MsPeakTableSet
    {
        /// <summary>
        /// Starts as an empty list so the parameterless constructor yields a set with no compounds,
        /// whose offset dictionary is also empty.
        /// </summary>
        public IReadOnlyList<MsCompoundPeakTableSet> Compounds { get; } = new List<MsCompoundPeakTableSet>();
        private readonly MassType _massType;

        public MsPeakTableSet()
        {

        }
        public MsPeakTableSet(IReadOnlyList<MsCompoundPeakTableSet> compoundPeakTableSets, MassType massType)
        {
            if (compoundPeakTableSets == null)
                throw new ArgumentNullException(nameof(compoundPeakTableSets));

            // Entry i-1 must carry CompoundId i, so the list is 1-based and gap-free and compId -
            // 1 can index it directly everywhere else.
            for (short compId = 1; compId <= compoundPeakTableSets.Count; compId++)
            {
                if (compoundPeakTableSets[compId - 1].CompoundId != compId)
                    throw new ArgumentException($"Compound {compId + 1} does not match the expected CompoundId.");
            }

            Compounds = compoundPeakTableSets;
            _massType = massType;
            // Replaces the empty default from the field initializer, which runs before this body;
            // the dictionary is only built when PeakOffsetDic is first read.
            _peakOffsetDic = new Lazy<Dictionary<string, PeakOffset>>(() => GetCompPeakOffsetDic(massType, this));
        }

        private Lazy<Dictionary<string, PeakOffset>> _peakOffsetDic = new Lazy<Dictionary<string, PeakOffset>>(() => new Dictionary<string, PeakOffset>());

        internal IReadOnlyDictionary<string, PeakOffset> PeakOffsetDic => _peakOffsetDic.Value;

        public IoModuleResult SetPeakData(List<MassPeakTable> peakDataList, short compId, short refIonId)
        {
            if (compId <= 0 || compId > Compounds.Count)
                return E_INVALIDARG;

            var result = Compounds[compId - 1].SetPeakData(peakDataList, refIonId);
            // Offsets depend on every peak count, so after any change the cached dictionary is
            // dropped and rebuilt lazily on the next read.
            _peakOffsetDic = new Lazy<Dictionary<string, PeakOffset>>(() => GetCompPeakOffsetDic(_massType, this));
            return result;
        }

        /// <summary>
        /// Returns the live Peaks list of the ref ion, not a copy, so edits through peakTable
        /// change this set.
        /// </summary>
        public IoModuleResult GetPeakDataRef(short compId, short refIonId, out List<MassPeakTable> peakTable)
        {
            if (compId <= 0 || compId > Compounds.Count)
            {
                peakTable = null;
                return QUANTI_E_NOTPEAKDETECT;
            }

            var compound = Compounds[compId - 1];

            if (refIonId < 0 || refIonId >= compound.RefIons.Count)
            {
                peakTable = null;
                return QUANTI_E_NOTPEAKDETECT;
            }

            var refIon = compound.RefIons[refIonId];
            peakTable = refIon.Peaks;
            return S_OK;
        }

        public IoModuleResult GetPeakDataCopy(short compId, short refIonNo, out List<MassPeakTable> peakDataList)
        {
            peakDataList = null;
            var result = GetPeakDataRef(compId, refIonNo, out var peakTable);
            if (result.Failed())
            {
                result.LogError("GetPeakDataRef failed.");
                return result;
            }

            // Each peak is cloned, so the caller's list can be changed without touching the stored
            // tables.
            peakDataList = peakTable.Select(x => x.Clone()).ToList();
            return result;
        }

        public MassPeakTable GetIdentifiedPeakRef(short compId)
            => Compounds.ElementAtOrDefault(compId - 1)?.IdentifiedPeak;

        public Dictionary<short, MassPeakTable> GetIdentifiedPeaksRef()
            => Compounds.Select(c => c.IdentifiedPeak).Where((p) => p != null).ToDictionary(p => p.IdNo);

        private static Dictionary<string, PeakOffset> GetCompPeakOffsetDic(MassType massType, MsPeakTableSet peaks)
        {
            return GetPeakOffset(MassType.GCMS == massType, peaks);
        }

        private static Dictionary<string, PeakOffset> GetPeakOffset(bool isGcms, MsPeakTableSet peakParameter)
        {
            if (isGcms)
            {
                return GetPeakOffsetforGcms(peakParameter);
            }

            var peakOffsetDic = new Dictionary<string, PeakOffset>();

            // RefIonId runs from 0 to 5,
            // so (RefIonId, CompoundId) offsets are grouped by RefIonId not CompoundId
            var offset = 0;
            // Only ref ion ids 0 to 5 are laid out here; a compound with more ref ions gets no
            // entries for the extra ones. Example: compound 1 has 3 peaks on ion 0 and 4 on ion 1,
            // compound 2 has 2 on ion 0, giving offsets 1 (c1,i0), 4 (c2,i0), 6 (c1,i1).
            for (short refIonId = 0; refIonId <= 5; refIonId++)
            {
                var compOrder = peakParameter.Compounds;

                foreach (var compound in compOrder)
                {
                    if (compound.RefIons.Count <= refIonId)
                    {
                        continue;
                    }

                    var refIonData = compound.RefIons[refIonId];
                    
                    var peakOffset = new PeakOffset();
                    // Offsets are 1-based: the first table starts at 1 and each next one starts
                    // right after the previous table's PeakCount peaks.
                    peakOffset.Offset = offset + 1;
                    peakOffset.PeakCount = refIonData.Peaks?.Count ?? 0;

                    peakOffsetDic[PeakOffset.ToKey(compound.CompoundId, refIonId)] = peakOffset;
                    offset += peakOffset.PeakCount;
                }
            }

            return peakOffsetDic;
        }

        private static Dictionary<string, PeakOffset> GetPeakOffsetforGcms(MsPeakTableSet peakParameter)
        {
            var peakOffsetDic = new Dictionary<string, PeakOffset>();
            if (peakParameter != null && peakParameter.Compounds != null)
            {
                var offset = 0;
                var sortedCompList = new List<MsCompoundPeakTableSet>(peakParameter.Compounds);
                // Copies are sorted so the layout follows CompoundId and then TargetId, whatever
                // order the stored lists are in. With the same peaks as above: c1,i0 at 1, c1,i1
                // at 4, c2,i0 at 8.
                sortedCompList.Sort((a, b) => a.CompoundId.CompareTo(b.CompoundId));
                foreach (var compound in sortedCompList)
                {
                    if (compound.RefIons != null)
                    {
                        var sortedRefIons = new List<MsRefIonPeakTable>(compound.RefIons);
                        sortedRefIons.Sort((a, b) => a.TargetId.CompareTo(b.TargetId));

                        foreach (var refIonData in sortedRefIons)
                        {

                            var peakOffset = new PeakOffset();
                            peakOffset.Offset = offset + 1;
                            peakOffset.PeakCount = refIonData.Peaks?.Count ?? 0;

                            peakOffsetDic[PeakOffset.ToKey(compound.CompoundId, refIonData.TargetId)] = peakOffset;
                            offset += peakOffset.PeakCount;
                        }
                    }
                }
                return peakOffsetDic;
            }
            return peakOffsetDic;
        }
    }

    public class MsCompoundPeakTableSet
    {
        public MsCompoundPeakTableSet(short compoundId, List<MsRefIonPeakTable> refIons)
        {
            if (compoundId <= 0)
                throw new ArgumentOutOfRangeException(nameof(compoundId), "CompoundId must be greater than 0.");
            if (refIons == null)
                throw new ArgumentNullException(nameof(refIons));

            // Each ref ion's TargetId must equal its list position, so RefIons[refIonId] finds the
            // table for that id.
            for (short i = 0; i < refIons.Count; i++)
            {
                if (refIons[i].TargetId != i)
                    throw new ArgumentException($"RefIon {i} does not match the expected TargetId.");
            }

            CompoundId = compoundId;
            RefIons = refIons;
            // The lambda captures the same list stored in RefIons, so ion 0 tables added later are
            // seen if the value has not been read yet.
            _identifiedPeak = new Lazy<MassPeakTable>(() => GetIdentifiedPeak(refIons));
        }

        public short CompoundId { get; }
        public List<MsRefIonPeakTable> RefIons { get; }

        public MassPeakTable IdentifiedPeak => _identifiedPeak.Value;

        public IoModuleResult SetPeakData(List<MassPeakTable> peakDataList, short refIonId)
        {
            const short defaultRefIonId = 0;

            if (refIonId < 0)
                return E_INVALIDARG;

            if (refIonId >= RefIons.Count)
            {
                // A refIonId past the end pads RefIons with empty tables up to that id, keeping
                // TargetId equal to position. Example: with 2 ref ions and refIonId 4, tables 2, 3
                // and 4 are added.
                for (short id = (short)RefIons.Count; id <= refIonId; id++)
                {
                    RefIons.Add(new MsRefIonPeakTable(id, new List<MassPeakTable>()));
                }
            }

            var refIon = RefIons[refIonId];
            // The existing list is emptied and refilled rather than replaced, so references held
            // earlier through GetPeakDataRef see the new peaks; the peak objects themselves are
            // stored, not cloned.
            refIon.Peaks.Clear();

            if (peakDataList != null)
            {
                refIon.Peaks.AddRange(peakDataList);
            }

            // The identified peak is read only from ref ion 0, so only a change there resets it.
            if (refIonId == defaultRefIonId)
            {
                _identifiedPeak = new Lazy<MassPeakTable>(() => refIon.Peaks.FirstOrDefault(p => p.IdNo == CompoundId));
            }

            return S_OK;
        }

        /// <summary>
        /// Picks the ion 0 peak whose IdNo equals this compound's id; no ion 0 table or no such
        /// peak gives null.
        /// </summary>
        private MassPeakTable GetIdentifiedPeak(List<MsRefIonPeakTable> refIons)
        {
            const short qIon = 0;
            var defaultRefIon = refIons.ElementAtOrDefault(qIon);
            if (defaultRefIon == null)
            {
                return null;
            }

            return defaultRefIon.Peaks.FirstOrDefault(p => p.IdNo == CompoundId);
        }

        private Lazy<MassPeakTable> _identifiedPeak;
    }

    public class MsRefIonPeakTable
    {
        public MsRefIonPeakTable(short targetId, List<MassPeakTable> peaks)
        {
            TargetId = targetId;
            Peaks = peaks ?? throw new ArgumentNullException(nameof(peaks));
        }

        public short TargetId { get; }
        public List<MassPeakTable> Peaks { get; }
    }

    public static class MsPeakTableSetHelper
    {
        public static MsPeakTableSet GetMsPeakTableSet(this DataObject dataObject)
        {
            var massType = dataObject.GetMassType();
            return dataObject.Quantitative.MS.GetDataProcObject().GetMsPeakTableSet(massType);
        }

        public static MsPeakTableSet GetMsPeakTableSet(this MassDataProcObject massDataProcObject, MassType massType)
        {
            if (massDataProcObject == null)
                throw new ArgumentNullException(nameof(massDataProcObject));

            var compounds = new List<MsCompoundPeakTableSet>();
            // Failures here and in the ref ion lookup below are only logged, and the loop goes on
            // with whatever was returned.
            massDataProcObject.GetCompoundTable(out var compoundTables, 1, -1, true).IfFailedLogError("no target compound table.");
            foreach (var compound in compoundTables)
            {
                massDataProcObject.GetIdentPeakTableRef(out var refIonLists, compound.IdNo).IfFailedLogError(
                    $"Failed to get ref ion table: CompoundId {compound.IdNo}");

                var refIons = new List<MsRefIonPeakTable>();
                // Runs refIonLists.Count + 1 times, from id 0. An id whose fetch fails is skipped,
                // which leaves later tables off by one from their position and makes the
                // MsCompoundPeakTableSet constructor throw on the TargetId check.
                for (short peakRefIonId = 0; peakRefIonId < refIonLists.Count + 1; peakRefIonId++)
                {
                    if (massDataProcObject.GetPeakDataFromCompTbl(out var peaks, compound.IdNo, peakRefIonId).Succeeded())
                    {
                        refIons.Add(new MsRefIonPeakTable(peakRefIonId, peaks ?? new List<MassPeakTable>()));
                    }
                }

                compounds.Add(new MsCompoundPeakTableSet(compound.IdNo, refIons));
            }

            // The MsPeakTableSet constructor throws unless the compound tables come back with IdNo
            // running 1..n in order.
            return new MsPeakTableSet(compounds, massType);
        }

        public static MsPeakTableSet GetMsPeakTableSet(
            List<MassCompoundTable> massCompoundTables,
            Dictionary<short, List<MassIdentTable>> refIonLists,
            Dictionary<short, HakeiParam> hakeiParameters,
            MsPeakDetectionOutput msPeakDetection,
            MassType massType)
        {
            var compounds = new List<MsCompoundPeakTableSet>();
            foreach (var compound in massCompoundTables)
            {
                // A compound with no entry in refIonLists is left out of the set.
                if (refIonLists.TryGetValue(compound.IdNo, out var refIonList))
                {
                    var refIons = new List<MsRefIonPeakTable>();
                    var msPeakDetectionCompoundOutput = msPeakDetection.CompoundOutputs.FirstOrDefault(c => c.CompoundId == compound.IdNo);
                    var peakDetectionOutputs = msPeakDetectionCompoundOutput?.RefIonOutputs;
                    // Every id from 0 to refIonList.Count gets a table; an id with no matching
                    // detection output gets an empty list, and found peaks are copied into a new
                    // list.
                    for (short refIonNo = 0; refIonNo < refIonList.Count + 1; refIonNo++)
                    {
                        var refIon = peakDetectionOutputs?.FirstOrDefault(r => r.RefIonId == refIonNo);
                        var peaks = refIon?.Peaks;
                        refIons.Add(new MsRefIonPeakTable(refIonNo, peaks == null
                            ? new List<MassPeakTable>()
                            : peaks.ToList()));
                    }

                    compounds.Add(new MsCompoundPeakTableSet(compound.IdNo, refIons));
                }
            }

            return new MsPeakTableSet(compounds, massType);
        }

        /// <summary>
        /// Reads the ref ion 0 table of compId and returns its peak whose IdNo equals compId; any
        /// lookup failure or a missing peak gives E_FAIL.
        /// </summary>
        public static IoModuleResult GetPeakDataOfCompTblRef(this MsPeakTableSet peakParameter, out MassPeakTable peakData, short compId)
        {
            const short qIon = 0;
            peakData = null;
            var result = peakParameter.GetPeakDataRef(compId, qIon, out var peakDataList);
            if (result.Failed())
            {
                result.LogError($"Failed to get peak data reference.");
                return E_FAIL;
            }

            peakData = peakDataList?.FirstOrDefault(p => p.IdNo == compId);
            if (peakData == null)
                return E_FAIL;

            return S_OK;
        }
    }
}
