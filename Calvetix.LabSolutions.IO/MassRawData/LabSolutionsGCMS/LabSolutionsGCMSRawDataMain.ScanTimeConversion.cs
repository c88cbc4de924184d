using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        public IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            rt = 0; // Initialize the RT.

            // The last valid scan number equals total_scan_no(), so larger values are clamped to
            // it instead of being rejected.
            if (scanNo > m_pStatus.total_scan_no()) // If the value exceeds the range, use the last scan.
            {
                scanNo = m_pStatus.total_scan_no();
            }

            rt = m_pRTime.scan_to_RT(scanNo);

            return IoModuleResult.S_OK;
        }
        public IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            scanNo = 0;

            short nScanGroup = GetScanGroupFromRTEvent(rt, eventNo);
            if (0 >= nScanGroup)
            {
                return IoModuleResult.GCMSRAWDATA_E_NOEVENTORMASS;
            }

            // The repository wrapper is created on first use and kept for later calls.
            if (null == m_iomoduleGCMSRawDataRepository)
            {
                ret = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
            }

            if (Tool.Succeeded(ret) // Proceed only if the object was correctly created.

               && null != m_iomoduleGCMSRawDataRepository)
            {
                // Any nonzero result from RT_to_scan is collapsed to -99999, so the repository's
                // specific error code is not passed back to the caller.
                ret = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.RT_to_scan(ref scanNo, rt, m_pStatus, m_pRTime, nScanGroup) == 0 ? 0 : -99999);
            }

            return ret;
        }
        private short GetScanGroupFromRTEvent(int rt, short eventNo)
        {
            // Adjustment when event is 0.
            if (eventNo <= 0)
            {
                eventNo = 1;
            }

            LabSolutionsGCMSParametersObject oParametersObject = LoadMassParameters();

            AcqModes acqMode = oParametersObject.GetAcqMode();

            short nVal = 0;

            // Only these acquisition modes are resolved; any other mode leaves the group at 0,
            // which RTimeToScan reports as no event or mass.
            if (AcqModes.Scan == acqMode
                || AcqModes.SIM == acqMode
                || AcqModes.eScan == acqMode
                || AcqModes.MixScan == acqMode
                || AcqModes.Triple == acqMode)
            {
                short nMax = oParametersObject.GetSegmentMax();
                for (short i = 1; i <= nMax; i++)
                {
                    int startRT;
                    int endRT;
                    oParametersObject.GetAnalysisTime(out startRT, out endRT, i);
                    // Segments are compared as [startRT, endRT), so a time equal to endRT falls
                    // through to the next segment.
                    if ((startRT <= rt && endRT > rt)
                        || rt < startRT)
                    {
                        // If it is a segment including the target time or a segment before the starting time of the analysis.
                        // A time that lies before the first segment it has not yet passed is treated as belonging to that segment,
                        // so that a time in the gap between two segments is assigned to the following one.
                        if (oParametersObject.IsExistEvent(i, eventNo))
                        {
                            // The group number is the event count of every segment before this one
                            // plus the event number, e.g. segments with 3 and 2 events and event 2
                            // in segment 3 give 3 + 2 + 2 = 7.
                            nVal += eventNo;
                            break;
                        }
                        else
                        {
                            // In case where a target event is non-existing, return 0.
                            nVal = 0;
                            break;
                        }
                    }
                    else
                    {
                        // Since the event does not exist in the segment in process, it will be taken to the next segment.
                        nVal += oParametersObject.GetEventCount(i);
                    }
                }
            }
            return nVal;
        }
    }
}
