/*
 * Rebuilds the segment table of status data whose format version is 102 or lower, using the scan
 * index and retention-time streams. Status is loaded first. The other two streams are loaded only
 * for those old formats, and the rebuilt table is written into m_pStatus.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        internal IoModuleResult ConvertToNewVersion(dynamic stmStatus, dynamic scanIdxStream, dynamic retTimeStream)
        {
            var result = IoModuleResult.S_OK;

            // A failed status load returns at once, since m_pStatus is read right after.
            result = LoadStatus(stmStatus);
            if (Tool.Failed(result)) { return result;}

            // Ver1仕様チェック、Ver2への変更
            ushort statusVer = m_pStatus.format_ver();
            if (Tool.Succeeded(result))
            {
                if (statusVer <= 102)
                {
                    result = LoadScanIndex(scanIdxStream);
                    if (Tool.Succeeded(result))
                    {
                        result = LoadRetTime(retTimeStream);
                    }

                    // This check looks only at the two fields, not at result, which is returned as
                    // it stands.
                    if (m_pScanIndex != null && m_pRTime != null)
                    {
                        // The segment count is capped at MaxSegment, so 40 scan groups with a
                        // maximum of 32 give 32 segments.
                        int nMaxSegment = m_pStatus.MaxSegment();
                        if ((long)m_pStatus.total_scan_group() > nMaxSegment)
                        {
                            m_pStatus.nTotal_Segment((short)nMaxSegment);
                        }
                        else
                        {
                            m_pStatus.nTotal_Segment((short)m_pStatus.total_scan_group());
                        }
                        m_pStatus.ClearSegmentInfo();
                        for (uint i = 1; i <= (uint)m_pStatus.nTotal_Segment(); )
                        {
                            uint nScanIdx = this.m_pScanIndex.GetTopScanNo(i);
                            // Each segment runs from its top scan to the next segment's top, and
                            // the last runs to total_scan_no, so tops 0 and 100 with 250 scans
                            // give counts 100 and 150.
                            uint nCount = i < (uint)m_pStatus.nTotal_Segment()
                                ? this.m_pScanIndex.GetTopScanNo(i + 1) - nScanIdx
                                : this.m_pStatus.total_scan_no() - nScanIdx;
                            // The retention time is read at the scan after the top, or is 0 when
                            // the top is not below total_scan_no.
                            long nRTime = (m_pScanIndex.GetTopScanNo(i) < m_pStatus.total_scan_no()) ? m_pRTime.scan_to_RT(nScanIdx + 1) : 0L;
                            m_pStatus.SetSegmentInfo(i, (short)1, nCount, (int)nRTime, nScanIdx);
                            i++;
                        }
                    }
                }
            }
            return result;
        }
    }
}
