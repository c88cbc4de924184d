/*
 * Fills a mass chromatogram for a retention-time window: it first fetches the detector delay time,
 * converts both window ends with it, delegates the extraction to GetMICHelper, and then shifts the
 * filled chromatogram by the delay.
 */
using Google.Protobuf.Reflection;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        public override IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo)
        {
            // The delay must be loaded before SubDelayTime runs; on failure its result is returned
            // and chrom is left untouched.
            var ret = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            if (!Tool.Succeeded(ret))
            {
                return ret;
            }

            startRT = _labsolutionsgcmsRawDataMain.SubDelayTime(startRT);
            endRT = _labsolutionsgcmsRawDataMain.SubDelayTime(endRT);
            ret = GetMICHelper(chrom, startRT, endRT, micPageId, eventNo);
            // The shift runs only on success.
            if (Tool.Succeeded(ret))
            {
                _labsolutionsgcmsRawDataMain.ShiftChromWithDelayTime(chrom);
            }
            return ret;
        }
    }
}
