using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain
    {
        // Releases the reader objects of the vendor GC/MS assembly that this object keeps between calls
        // (status, retention times, scan and spectrum indexes, repository); the raw-data object calls it on disconnect.
        public void Dispose()
        {
            foreach (object held in new object[] { m_pStatus, m_pRTime, m_pScanIndex, m_pSpecIndex, m_iomoduleGCMSRawDataRepository })
            {
                (held as IDisposable)?.Dispose();
            }
            m_pStatus = m_pRTime = m_pScanIndex = m_pSpecIndex = m_iomoduleGCMSRawDataRepository = null;
        }
    }
}
