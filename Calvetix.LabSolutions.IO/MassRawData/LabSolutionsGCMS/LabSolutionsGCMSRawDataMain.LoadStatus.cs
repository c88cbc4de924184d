/*
 * Loads the scan status stream once into a lazily created wrapper, and discards it when loading
 * fails or it reports no scans. A successful load then hands the status format version to a
 * repository object and fills a per-scan list with zeros. A separate helper fetches a load-format
 * object from the file object on first use and caches it.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
    using System;

    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        internal IoModuleResult LoadStatus(dynamic stmStatus)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Only the first successful call loads anything; once m_pStatus is set, later calls
            // return S_OK without reading stmStatus.
            if (m_pStatus == null)
            {
                result = this.CreateWrapperClass("StatusStream", ref this.m_pStatus, null);
                if (Tool.Succeeded(result) && (this.m_pStatus != null))
                {
                    if ((int)this.m_pStatus.Load(stmStatus) == 0)
                    {
                        result = IoModuleResult.S_OK;
                    }
                    else
                    {
                        // Every nonzero return from Load is mapped to this one failure code, so
                        // the underlying value is not passed on.
                        result = (IoModuleResult)(-99999);
                    }
                    if (Tool.Failed(result))
                    {
                        // Clearing m_pStatus on failure lets a later call create the wrapper and
                        // load again.
                        this.m_pStatus = null;
                        return result;
                    }
                    // A status reporting zero or fewer scans is discarded and reported as E_FAIL.
                    if (this.m_pStatus.total_scan_no() <= 0)
                    {
                        this.m_pStatus = null;
                        return IoModuleResult.E_FAIL;
                    }
                    if (this.m_iomoduleGCMSRawDataRepository == null)
                    {
                        result = this.CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref this.m_iomoduleGCMSRawDataRepository, null);
                    }
                    // If creating the repository fails, that failure becomes the returned result,
                    // but the loaded status is kept.
                    if (Tool.Succeeded(result) && (this.m_iomoduleGCMSRawDataRepository != null))
                    {
                        this.m_iomoduleGCMSRawDataRepository.SetLogFormatVersion(this.m_pStatus.format_ver());
                    }
                    // The list is filled only while it is empty, with one zero per scan; for
                    // example, total_scan_no() of 3 gives [0, 0, 0].
                    if (this.m_saturateAry.Count == 0)
                    {
                        for (int i = 0; i < this.m_pStatus.total_scan_no(); i++)
                        {
                            this.m_saturateAry.Add(0);
                        }
                    }
                }
            }
            return result;
        }

        private LSSDataLoadFormatObject GetLSSDataLoadFormatObject()
        {
            // A null result is not cached, so the lookup runs again on the next call.
            if (this._lssDataLoadFormat == null)
            {
                this._lssDataLoadFormat = (LSSDataLoadFormatObject) this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject");
            }
            return this._lssDataLoadFormat;
        }
    }
}
