using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    partial class LabSolGcmsSqRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// Obtains specified intensity information in the mass chromatogram. 
        /// </summary>
        public override IoModuleResult GetMCbyRT(
            Calvetix.LabSolutions.IO.Generic.MassChromatogramObject massChrom,
            int startRT,
            int endRT,
            int rt,
            MzTransition mzTrans)
        {
            // The delay time must be read before any conversion; if it fails, nothing is extracted
            // and that failure result is returned unchanged.
            IoModuleResult res = _labsolgcmssqRawDataMain.GetMSDetectorDelayTime();
            if (Tool.Succeeded(res))
            {
                // The delay time is subtracted.
                startRT = _labsolgcmssqRawDataMain.SubDelayTime(startRT);
                endRT = _labsolgcmssqRawDataMain.SubDelayTime(endRT);
                // All three times are converted so the window and the target time stay on the same
                // instrument time base.
                rt = _labsolgcmssqRawDataMain.SubDelayTime(rt);
                res = GetMCbyRTHelper(massChrom, startRT, endRT, rt, mzTrans);

                // Reconstruct the time series after acquiring the mass chromatogram. 
                if (Tool.Succeeded(res))
                    _labsolgcmssqRawDataMain.ShiftChromWithDelayTime(massChrom);
            }
            // Shifting happens only after a successful extraction.
            return res;
        }
    }
}
