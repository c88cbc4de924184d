/*
 * Reads a total ion chromatogram for a retention-time range, adjusting the range by the MS
 * detector delay before reading and shifting the result by that delay afterwards.
 */
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject
    {
        public override IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
        {
            // If this fails, its result is returned and nothing is read or shifted.
            IoModuleResult ret = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            if (Tool.Succeeded(ret))
            {
                startRT = _labsolutionsgcmsRawDataMain.SubDelayTime(startRT);
                endRT = _labsolutionsgcmsRawDataMain.SubDelayTime(endRT);
                ret = GetTICHelper(chrom, startRT, endRT, eventNo);
                if (Tool.Succeeded(ret))
                {
	                _labsolutionsgcmsRawDataMain.ShiftChromWithDelayTime(chrom);
                }
            }
            return ret;
        }
    }
}
