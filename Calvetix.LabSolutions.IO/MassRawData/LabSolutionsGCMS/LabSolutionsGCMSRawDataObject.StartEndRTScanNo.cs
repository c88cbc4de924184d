namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        #region Function
        /// <summary>
        /// Extracts scan numbers, start RT and end RT corresponding to the segment number and the event number supplied as parameters.
        /// </summary>
        /// <param name="segmentNo">Segment number</param>
        /// <param name="eventNo">Event number</param>
        /// <param name="startRT">Start time</param>
        /// <param name="endRT">End time</param>
        /// <param name="startScanNo">Scan number at the start time</param>
        /// <param name="endScanNo">Scan number at the end time</param>
        /// <returns>
        /// IoModuleResult
        /// </returns>
        public override Calvetix.LabSolutions.IO.Generic.IoModuleResult GetStartEndRTScanNo(
            short segmentNo,
            short eventNo,
            out int startRT,
            out int endRT,
            out uint startScanNo,
            out uint endScanNo)
        {
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;

            Calvetix.LabSolutions.IO.Generic.IoModuleResult ret = GetStartEndRTScanNoHelper(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);

            // The helper's out values are kept even when this check fails, so callers must look at
            // ret before using them; on failure they may hold partial or zero values.
            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret))
            {
                // The delay time is fetched before it is added, and a failure here is returned
                // even though the helper's RT and scan values were already filled in.
                ret = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
                if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret))
                {
                    // Only the retention times are shifted by the detector delay; scan numbers
                    // stay as read.
                    startRT = _labsolutionsgcmsRawDataMain.AddDelayTime(startRT);
                    endRT = _labsolutionsgcmsRawDataMain.AddDelayTime(endRT);
                }
            }

            return ret;
        }

        /// <summary>GetStartEndRTScanNoHelper Function
        /// Gets the start RT, end RT, start scan number, and end scan number of the event corresponding to the segment number and the event number that are specified.
        /// </summary>
        /// <param name="segmentNo">Segment number</param>
        /// <param name="eventNo">Event number</param>
        /// <param name="startRT">Start time</param>
        /// <param name="endRT">End time</param>
        /// <param name="startScanNo">Scan number at the start time</param>
        /// <param name="endScanNo">Scan number at the end time</param>
        /// <returns>
        /// IoModuleResult
        /// </returns>
        private Calvetix.LabSolutions.IO.Generic.IoModuleResult GetStartEndRTScanNoHelper(
            short segmentNo,
            short eventNo,
            out int startRT,
            out int endRT,
            out uint startScanNo,
            out uint endScanNo)
        {
            // Out parameters must be set before any early path, so they start at zero and stay
            // zero unless the final lookup runs.
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;

            dynamic pStatusInfo = null;
            dynamic pRTInfo = null;

            System.Runtime.InteropServices.ComTypes.IStream pStatusStream = null;
            System.Runtime.InteropServices.ComTypes.IStream pRTStream = null;
            Calvetix.LabSolutions.IO.Generic.IoModuleResult ret = GetStream(STMN_GCMSRAWDATA_STATUS, out pStatusStream);
            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret) && pStatusStream != null)
            {
                ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref pStatusInfo, pStatusStream);
            }
            // A null status stream leaves ret successful and pStatusInfo null, so status loading
            // is skipped without reporting an error.
            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret))
            {
                if(pStatusInfo != null)
                {
                    ret = _labsolutionsgcmsRawDataMain.LoadStatus(pStatusInfo);
                }
            }
            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret))
            {
                // The retention-time stream is only opened once status loading has succeeded,
                // because the lookup below reads both.
                ret = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out pRTStream);
                if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret) && pRTStream != null)
                {
                    ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref pRTInfo, pRTStream);
                }
            }
            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret))
            {
                // If the retention-time stream was null, ret stays successful but no values are
                // read, so the caller sees success with all outputs zero.
                if (pRTInfo != null) 
                {
                    ret = _labsolutionsgcmsRawDataMain.LoadRetTime(pRTInfo);
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(ret))
                    {
                        ret = _labsolutionsgcmsRawDataMain.GetStartEndRTScanNo(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);
                    }
                }
            }
            
            // Cleanup runs on every path, whatever ret holds, so any stream or wrapper opened
            // before a failure is still released.
            if (pStatusStream != null)
            {
                CloseStream(pStatusStream);
                pStatusStream = null;
            }
            if (pRTStream != null)
            {
                CloseStream(pRTStream);
                pRTStream = null;
            }
            // The wrappers are created over the streams and are disposed after the streams are
            // closed; this order should be kept unless the wrapper's lifetime rules are known.
            if (pStatusInfo != null)
            {
                pStatusInfo.Dispose();
                pStatusInfo = null;
            }
            if (pRTInfo != null)
            {
                pRTInfo.Dispose();
                pRTInfo = null;
            }
            return ret;
        }
        #endregion Function

    }
}
