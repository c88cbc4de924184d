/*
 * Reads MIC data from the GC-MS raw data into a chromatogram object that the caller supplies. It
 * checks the event number, then gets the MIC table for the page and the hydrogen compensation
 * value. Next it opens six raw-data streams (status, retention time, TIC, MS raw data, scan group
 * index, spectrum index) and wraps each in a "GCMSStreamLoader" object through the main data
 * helper. When all six loaders exist, the same helper does the extraction. Afterwards each opened
 * stream is closed, each loader is disposed, and the chromatogram's IfKind is set.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassRawData;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// startRT, endRT and rt go unchanged to the helper's extraction call; the result is that
        /// call's code, or the first failure code from the setup steps.
        /// </summary>
        IoModuleResult GetMICbyRTHelper(MassChromatogramObject chrom, int startRT, int endRT, int rt, int micPageId, short eventNo)
        {
            // A negative event number is rejected before any stream is opened, so there is nothing
            // to clean up and chrom is left untouched, including its IfKind.
            if (eventNo < 0)
                return IoModuleResult.E_INVALIDARG;

            // Zero is treated as the first event, so event 0 and event 1 request the same data.
            if (eventNo == 0)
                eventNo = 1;

            IoModuleResult result;

            // If getting the table for micPageId fails, or getting the compensation below fails,
            // the method returns at once; both returns happen before any stream is opened.
            MassMicTable micTable;
            result = _labsolutionsgcmsRawDataMain.GetMICTable(out micTable, micPageId); // 即時解析機能などで動的につくられた MicTable は Win64 DLL では渡せないので Win32 DLL で生成したテーブルを提供する
            if (Tool.Failed(result))
                return result;

            // Starts at 0 and is filled by reference; its value goes unchanged to the extraction.
            double hydrogenCompensation = 0;
            result = GetHydrogenCompensation(ref hydrogenCompensation);
            if (Tool.Failed(result))
                return result;

            // ------------------
            //  Stream Loaders
            // ------------------

            dynamic statusLoader = null;
            // The loaders are dynamic because CreateWrapperClass builds them by type name, so
            // their members are bound at run time.
            dynamic retentionTimeLoader = null;
            dynamic ticLoader = null;
            dynamic msRawDateLoader = null;
            dynamic scanGourpIndexLoader = null;
            dynamic spectrumIndexLoader = null;

            // Each stream has its own variable so that the cleanup below closes exactly those that
            // were opened, even when a later step failed.
            IStream isStatus = null;
            IStream isRetentionTime = null;
            IStream isTICData = null;
            IStream isMSRawData = null;
            IStream isScanGroupIndex = null;
            IStream isSpectrumIndex = null;

            // Open Streams
            result = this.GetStream(STMN_GCMSRAWDATA_STATUS, out isStatus);
            // If a stream opens with success but comes back null, its loader stays null and result
            // does not change; the chain goes on, but the extraction below is skipped.
            if (Tool.Succeeded(result) && isStatus != null)
                result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref statusLoader, isStatus);
            // Each later stream is opened only while result is still a success, so the first
            // failure stops further opening, and that failure code is returned.
            if (Tool.Succeeded(result))
            {
                result = this.GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out isRetentionTime);
                if (Tool.Succeeded(result) && isRetentionTime != null)
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref retentionTimeLoader, isRetentionTime);
            }
            if (Tool.Succeeded(result))
            {
                result = this.GetStream(STMN_GCMSRAWDATA_TICDATA, out isTICData);
                if (Tool.Succeeded(result) && isTICData != null)
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref ticLoader, isTICData);
            }
            if (Tool.Succeeded(result))
            {
                result = this.GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out isMSRawData);
                if (Tool.Succeeded(result) && isMSRawData != null)
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref msRawDateLoader, isMSRawData);
            }
            if (Tool.Succeeded(result))
            {
                result = this.GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out isScanGroupIndex);
                if (Tool.Succeeded(result) && isScanGroupIndex != null)
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref scanGourpIndexLoader, isScanGroupIndex);
            }
            if (Tool.Succeeded(result))
            {
                result = this.GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out isSpectrumIndex);
                if (Tool.Succeeded(result) && isSpectrumIndex != null)
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref spectrumIndexLoader, isSpectrumIndex);
            }
            if (Tool.Succeeded(result))
            {
                // All six loaders must exist; if any is missing, result keeps the last success
                // code from setup and chrom is not filled.
                if (statusLoader != null && retentionTimeLoader != null && ticLoader != null && msRawDateLoader != null
                 && scanGourpIndexLoader != null && spectrumIndexLoader != null)
                {
                    result = _labsolutionsgcmsRawDataMain.GetMICbyRT(
                        statusLoader, retentionTimeLoader, ticLoader, msRawDateLoader,
                        scanGourpIndexLoader, spectrumIndexLoader, micTable, hydrogenCompensation,
                        chrom, startRT, endRT, rt, eventNo);
                }
            }

            // Close all streams
            if (isStatus != null)
            {
                // Streams are closed before the loaders that wrap them are disposed; this cleanup
                // runs on success and on failure, since no return happens between the opening
                // steps and here.
                CloseStream(isStatus);
                isStatus = null;
            }
            if (isRetentionTime != null)
            {
                CloseStream(isRetentionTime);
                isRetentionTime = null;
            }
            if (isTICData != null)
            {
                CloseStream(isTICData);
                isTICData = null;
            }
            if (isMSRawData != null)
            {
                CloseStream(isMSRawData);
                isMSRawData = null;
            }
            if (isScanGroupIndex != null)
            {
                CloseStream(isScanGroupIndex);
                isScanGroupIndex = null;
            }
            if (isSpectrumIndex != null)
            {
                CloseStream(isSpectrumIndex);
                isSpectrumIndex = null;
            }

            // Release all loaders
            if (statusLoader != null)
            {
                // Dispose is resolved at run time on the dynamic loader object.
                statusLoader.Dispose();
                statusLoader = null;
            }
            if (retentionTimeLoader != null)
            {
                retentionTimeLoader.Dispose();
                retentionTimeLoader = null;
            }
            if (ticLoader != null)
            {
                ticLoader.Dispose();
                ticLoader = null;
            }
            if (msRawDateLoader != null)
            {
                msRawDateLoader.Dispose();
                msRawDateLoader = null;
            }
            if (scanGourpIndexLoader != null)
            {
                scanGourpIndexLoader.Dispose();
                scanGourpIndexLoader = null;
            }
            if (spectrumIndexLoader != null)
            {
                spectrumIndexLoader.Dispose();
                spectrumIndexLoader = null;
            }

            // The ionization type is set on chrom whatever result holds, so a failed extraction
            // still leaves IfKind set.
            chrom.IfKind = GetIonizationType();
            return result;
        }
    }
}
