using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    internal partial class LCGCRawDataObject
    {
        /// <summary>
        /// LC/GC data hold no PDA channel: the same answer as the base class's
        /// other PDA getters, S_OK with no chromatogram.
        /// </summary>
        public override IoModuleResult GetPDAChromatogramData(out LSSChromatogramObject lssChrom, short ConventionalChannelID,
            PDAChromatogramBranchType branchType = PDAChromatogramBranchType.Normal, PDAChromatogramFlag flag = PDAChromatogramFlag.Auto)
        {
            lssChrom = null;
            return IoModuleResult.S_OK;
        }
    }
}
