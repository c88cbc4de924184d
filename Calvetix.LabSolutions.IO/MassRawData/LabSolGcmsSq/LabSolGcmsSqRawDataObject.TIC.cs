/*
 * Reads a total ion chromatogram for a retention-time window with the MS detector delay taken into
 * account: the window bounds are adjusted by the delay before the helper reads, and the filled
 * chromatogram is shifted afterwards.
 */
using System;
using System.Xml.XPath;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    internal partial class LabSolGcmsSqRawDataObject : MassRawDataObject
    {        
        public override IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, Int16 eventNo)
        {
            // A failed delay lookup is returned as is, before either bound is changed.
            IoModuleResult iomoduleResultDelay = _labsolgcmssqRawDataMain.GetMSDetectorDelayTime();
            if (!Tool.Succeeded(iomoduleResultDelay))
                return iomoduleResultDelay;

            startRT = _labsolgcmssqRawDataMain.SubDelayTime(startRT);
            endRT   = _labsolgcmssqRawDataMain.SubDelayTime(endRT);
           
            IoModuleResult iomoduleResult = GetTICHelper(chrom, startRT, endRT, eventNo);

            if (Tool.Succeeded(iomoduleResult))
            {
                // The shift happens only after a successful read, so on failure the chromatogram
                // is left unshifted.
                _labsolgcmssqRawDataMain.ShiftChromWithDelayTime(chrom);
            }

            return iomoduleResult;
        }
    }
}
