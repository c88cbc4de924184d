using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// The chromatograms of a compound's reference ions as the MS peak detection reads them
    /// (implemented by MassChromatogramMng).
    /// </summary>
    public interface IMassChromatogramMng
    {
        IoModuleResult GetRefIonChromatogram(out MassChromatogramObject massChrom, short compId, short refIonNo, bool getRawData, bool isMSChrom);

        IoModuleResult LoadChromatoFromCompTable(out MassChromatogramObject massChrom, short compId, short refIonNo, bool rangeAll, bool baseCorrect = true, bool smooth = true);
    }
}
