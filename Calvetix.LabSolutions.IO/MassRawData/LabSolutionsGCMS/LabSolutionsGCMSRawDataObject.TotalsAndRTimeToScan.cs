using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// LabSolutionsGCMSRawDataObject
    /// which is used to access GCMS raw data
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// GetTotalScanNumber
        /// Gets the number of scans of read file
        /// </summary>
        /// <returns></returns>
        public override uint GetTotalScanNumber()
        {
            // Stays 0 when the status stream, the loader or the status load fails, so callers see
            // zero scans rather than an error.
            uint totalNum = 0;
            IoModuleResult result;

            IStream stream;

            result = _labsolutionsgcmsRawDataMain.GetStream(STMN_GCMSRAWDATA_STATUS, out stream);
            if(Tool.Succeeded(result) && stream != null)
            {
                dynamic obj = null;

                result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref obj, stream);
                if(Tool.Succeeded(result) && obj != null)
                {
                    // LoadStatus must run before GetTotalScanNumber, which reads the status just
                    // loaded from the stream.
                    result = _labsolutionsgcmsRawDataMain.LoadStatus(obj);

                    if(Tool.Succeeded(result))
                    {
                        totalNum = _labsolutionsgcmsRawDataMain.GetTotalScanNumber();
                    }
                    // The loader is disposed whether or not the status load succeeded.
                    obj.Dispose();
                }
            }

            // CloseStream runs even when GetStream failed or the loader was not created, so stream
            // may be null or unopened here; the stream is released on every path.
            _labsolutionsgcmsRawDataMain.CloseStream(stream);
            stream = null;

            return totalNum;
        }

        /// <summary>
        /// GetTotalTime
        /// Gets the total acquisition time of read file
        /// </summary>
        /// <returns></returns>
        public override int GetTotalTime()
        {
            // Stays 0 when any step fails, so a failed read looks like a zero-length run.
            int totalms = 0;
            IoModuleResult result;

            IStream stream;

            result = _labsolutionsgcmsRawDataMain.GetStream(STMN_GCMSRAWDATA_STATUS, out stream);
            if(Tool.Succeeded(result) && stream != null)
            {
                dynamic obj = null;

                result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref obj, stream);
                if(Tool.Succeeded(result) && obj != null)
                {
                    // LoadStatus must run before GetTotalTime, which reads the status just loaded
                    // from the stream.
                    result = _labsolutionsgcmsRawDataMain.LoadStatus(obj);

                    if(Tool.Succeeded(result))
                    {
                        totalms = _labsolutionsgcmsRawDataMain.GetTotalTime();
                    }
                    obj.Dispose();
                }
            }

            // CloseStream runs on every path, including when GetStream failed, so stream may be
            // null here.
            _labsolutionsgcmsRawDataMain.CloseStream(stream);
            stream = null;

            return totalms;
        }

        /// <summary>
        /// OffMemoryRawData
        /// Does nothing.
        /// </summary>
        public override void OffMemoryRawData()
        {
            // Do nothing.
        }

        /// <summary>
        /// OnMemoryRawData
        /// Do not support On-memory.
        /// </summary>
        /// <returns></returns>
        public override IoModuleResult OnMemoryRawData()
        {
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// ReleaseLargeMemory
        /// Does nothing.
        /// </summary>
        public override void ReleaseLargeMemory()
        {
            // Do nothing.
        }

        /// <summary>
        /// RTimeToScan
        ///  Converts RT into scan number.
        /// </summary>
        /// <param name="scanNo"></param>
        /// <param name="rt"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            // Set first so the out value is 0 when the detector delay lookup fails.
            scanNo = 0;

            // Get the detector delay time
            IoModuleResult result = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            // When the delay time cannot be read, rt is not converted and that failure result is
            // returned.
            if(Tool.Succeeded(result))
            {
                // When the detector delay is set up, subtract the detector delay time from the original RT
                rt = _labsolutionsgcmsRawDataMain.SubDelayTime(rt);

                // Converts RT into scan number.
                result = RTimeToScanHelper(out scanNo, rt, eventNo);
            }
            return result;
        }

        public override IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT,
                                                                IEnumerable<short> eventNos)
        {
            // Callers get an empty list rather than null together with E_NOTIMPL.
            scanNos = new List<uint>();
            return IoModuleResult.E_NOTIMPL;
        }
    }
}
