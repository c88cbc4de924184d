/*
 * Reads per-segment event data and mass chromatograms from GCMS raw data by delegating to
 * _labsolutionsgcmsRawDataMain. The event count needs the status stream to be opened, wrapped in a
 * loader object and loaded before the count is queried, and the stream is closed on every return
 * path. Chromatogram extraction converts the requested retention-time window using the MS detector
 * delay, extracts through GetMCHelper, then shifts the resulting chromatogram with the same delay.
 */
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{ 
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        private short GetEventCountInSegment(short segmentNo)
        {
            // Initialize returned value.
            short eventCountInSegment = 0;
                        
            // Get IStream object of obtained object.
            IStream pStream;
            IoModuleResult res = _labsolutionsgcmsRawDataMain.GetStream(STMN_GCMSRAWDATA_STATUS, out pStream);
            // When the status stream cannot be opened or is null, the method returns 0, the same
            // value as a segment with no events.
            if (!Tool.Succeeded(res) || pStream == null)
            {
                _labsolutionsgcmsRawDataMain.CloseStream(pStream);

                return eventCountInSegment;
            }

            // Create wrapper class.
            object obj = null;
            res = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref obj, pStream);
            if (Tool.Succeeded(res) && null != (dynamic)obj)
            {
                // Load object.
                res = _labsolutionsgcmsRawDataMain.LoadStatus((dynamic)obj);
                // The count is read only when loading succeeds; otherwise 0 is returned, but the
                // wrapper is still disposed.
                if (Tool.Succeeded(res))
                {
                    // Get event count in segments.
                    eventCountInSegment = _labsolutionsgcmsRawDataMain.GetEventCountInSegment(segmentNo);
                }

                ((dynamic)obj).Dispose();
            }

            // Close IStream object and release object.
            _labsolutionsgcmsRawDataMain.CloseStream(pStream);
            pStream = null;

            return eventCountInSegment;
        }

        public override short GetEventNo(short segmentNo, short eventIndex)
        {
            // Get event number.
            return _labsolutionsgcmsRawDataMain.GetEventNo(segmentNo, eventIndex);
        }

        public override IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool setMassRangeOnMRM = false)
        {
            // Get default MS delay time.
            IoModuleResult res = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            // If the delay time cannot be obtained, no extraction happens and that result is
            // returned.
            if (Tool.Succeeded(res))
            {
                // Subtract delay time from retention time range.
                startRT = _labsolutionsgcmsRawDataMain.SubDelayTime(startRT);
                endRT   = _labsolutionsgcmsRawDataMain.SubDelayTime(endRT);
                res = GetMCHelper(chrom, startRT, endRT, mzTrans, setMassRangeOnMRM);
                if (Tool.Succeeded(res))
                {
                    // The shift runs only on success, so a failed extraction leaves chrom
                    // unshifted.
                    _labsolutionsgcmsRawDataMain.ShiftChromWithDelayTime(chrom);
                }
            }

            return res;
        }
    }
}
