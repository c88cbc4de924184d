/*
 * Loads per-scan retention times once and finds the scan number for a given event after the next
 * loop-top scan. LoadRetTime creates a retention-time wrapper lazily and fills it using the total
 * scan count from m_pStatus. GetNextScanNo asks GetNextLoopTopScanNo for a base scan, then offsets
 * it by the event's position within the segment that holds scanNo.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        internal IoModuleResult LoadRetTime(object retentionTimeReader)
        {
            // Loading happens only once; when m_pRTime is already set, the call returns S_OK
            // without reading again.
            if (m_pRTime == null)
            {
                var result = CreateWrapperClass("RetentionTimeStream", ref m_pRTime, null);
                if (result.Succeeded() && m_pRTime != null)
                {
                    int ret = m_pRTime.Load(retentionTimeReader, m_pStatus.total_scan_no());
                    if (ret != 0)
                    {
                        result = (IoModuleResult)(-99999);
                        if (result.Failed())
                        {
                            // Clearing the field on failure lets a later call retry both creation
                            // and loading.
                            m_pRTime = null;
                            return result;
                        }
                    }
                }
            }
            return IoModuleResult.S_OK;
        }

        public short GetEventNo(short segmentNo, short eventIndex)
        {
            return eventIndex;
        }
        public uint GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            uint ret = GetNextLoopTopScanNo(scanNo, direction);

            // An eventNo of -1 asks for the loop-top scan itself, with no segment lookup.
            if (eventNo == -1)
            {
                return ret;
            }
            short segNo;
            // Only scans 1 through total_scan_no are looked up; any other scan number uses segment
            // 0.
            if ((0 != scanNo) && (scanNo <= m_pStatus.total_scan_no()))
                segNo = m_pStatus.GetSegmentNumberFromScan(scanNo);
            else
                segNo = 0;

            //****GetSegmentInfo:Obtain the event information of the segment
            short cntEve = 0;
            dynamic pSegment = null;
            var result = CreateWrapperClass("SegmentInfo", ref pSegment, null);
            if (result.Succeeded() && pSegment != null)
            {
                if (m_pStatus.GetSegmentInfo(segNo, pSegment))
                {
                    cntEve = pSegment.nTotalGroup;
                }
                // eventNo must lie from 1 to the segment's nTotalGroup, otherwise the result is 0.
                if (eventNo <= 0 || cntEve < eventNo)
                {
                    //********A predetermined segment search range was exceeded.
                    return 0;
                }
                pSegment.Dispose();
            }

            // With ret 120 and eventNo 3, the result is scan 122.
            return ret + (uint)(eventNo - 1);
        }
    }
}
