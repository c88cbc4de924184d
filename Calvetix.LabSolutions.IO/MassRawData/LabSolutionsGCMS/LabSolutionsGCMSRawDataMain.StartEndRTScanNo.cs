/*
 * Computes the first and last scan numbers for one event (group) of a 1-based segment and converts
 * both to retention times. Segment data comes from m_pStatus through a SegmentInfo wrapper object.
 * That same object is reused to read the following segment's start scan, and m_pRTime supplies the
 * retention times.
 */
using System;
using System.IO.Compression;
using System.Xml.Serialization;


using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS;



namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// I/Oモジュール main class
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region RawDataIO
        #region GetStartEndRTScanNo

        //------------------+----------------+--------------+--------------+--------------+
        // segmentNoに対しeventNoからのScan情報を返す。
        // startRT (out) : eventNoのstart RT
        // endRT (out) : eventNoのend RT
        // startScanNo (out) ; eventNoのstart ScanNo
        // endScanNo (out) ; eventNoのend ScanNo
        // segmentNoでのeventNoのMS分析が開始されていなかった場合は、S_FALSEを返却。
        //------------------+----------------+--------------+--------------+--------------+
        internal IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo)
        {
            // The out values are zeroed first, so every early return leaves them defined.
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;

            if ((null == m_pStatus) || (null == m_pRTime))
            {
                return IoModuleResult.E_FAIL;
            }
            // Segment numbers are 1-based, so the valid range is 1 to nTotal_Segment inclusive.
            if ((segmentNo == 0) || (m_pStatus.nTotal_Segment() < segmentNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            short eventTotal = 0;
            uint groupOffset = 0;        // セグメント内の最初のスキャン番号
            dynamic SegInfo = null;
            IoModuleResult result = CreateWrapperClass("SegmentInfo", ref SegInfo, null);
            if (Tool.Succeeded(result) && (null != SegInfo))
            {
                // If this lookup fails, eventTotal stays 0, so the next check returns S_FALSE.
                if (m_pStatus.GetSegmentInfo(segmentNo, SegInfo))
                {
                    eventTotal = SegInfo.nTotalGroup;
                    groupOffset = SegInfo.dwStartScan;
                }
                if (eventNo == 0 || eventTotal < eventNo)
                {
                    return IoModuleResult.S_FALSE;
                }

                // Example: with dwStartScan 100, three events and eventNo 2, the start scan is
                // 102. If the next segment starts at 200, the end scan is 200 - (3 - 2) = 199.
                UInt32 startOffset = groupOffset + (uint)eventNo;
                UInt32 endOffset = 0;
                // The last segment has no successor, so the total scan count bounds its end
                // instead.
                if (segmentNo == m_pStatus.nTotal_Segment())
                {
                    endOffset = m_pStatus.total_scan_no() - (uint)(eventTotal - eventNo);
                }
                else
                {
                    // This overwrites SegInfo with the next segment's data; the current segment's
                    // values are already in locals.
                    if (m_pStatus.GetSegmentInfo((short)(segmentNo + 1), SegInfo))
                    {
                        endOffset = SegInfo.dwStartScan - (uint)(eventTotal - eventNo);
                    }
                    else
                    {
                        return IoModuleResult.S_FALSE;
                    }
                }

                startRT = m_pRTime.scan_to_RT(startOffset);
                endRT = m_pRTime.scan_to_RT(endOffset);
                startScanNo = startOffset;
                endScanNo = endOffset;

                SegInfo.Dispose();
            }

            return IoModuleResult.S_OK;
        }
        #endregion GetStartEndRTScanNo
        #endregion RawDataIO
    }
}
