using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    // The constructor of a library entry (MassLibCompoundInfo has get-only properties and none; its
    // reader, MassDataProc/Added/MassLibLibraryReader.cs, builds the entries). The base peak is taken
    // from the spectrum.
    public partial class MassLibCompoundInfo
    {
        internal MassLibCompoundInfo(string compoundName, string casNo, ushort molecularWeight, ushort retentionIndex,
            string compositionFormula, IReadOnlyList<MassSpecMzObject> massSpectrum)
        {
            CompoundName = compoundName ?? "";
            ShortCompoundName = CompoundName;
            CasNo = casNo ?? "";
            MolecularWeight = molecularWeight;
            RetentionIndex = retentionIndex;
            CompositionFormula = compositionFormula ?? "";
            Comment = "";
            CustomClassType = "";
            StructuralFormulaImagePath = "";
            MassSpectrum = massSpectrum ?? new List<MassSpecMzObject>();
            MassSpecMzObject basePeak = MassSpectrum.OrderByDescending(p => p.Intensity).FirstOrDefault();
            BasePeakMz = basePeak == null ? (ushort)0 : (ushort)(basePeak.Mass / Tool.MASSNUMBER_UNIT);
            BasePeakIntensity = basePeak == null ? 0 : basePeak.Intensity;
        }
    }
}
