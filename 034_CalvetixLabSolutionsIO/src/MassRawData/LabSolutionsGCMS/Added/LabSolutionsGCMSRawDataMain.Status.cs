using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain
    {
        // Answers from the status stream loaded by LoadStatus (0 before it is loaded), read through the
        // status object of the vendor GC/MS assembly as the other pieces of this class read it.
        internal short GetSegmentMax()
        {
            return null == m_pStatus ? (short)0 : (short)m_pStatus.nTotal_Segment();
        }

        internal uint GetTotalScanNumber()
        {
            return null == m_pStatus ? 0u : (uint)m_pStatus.total_scan_no();
        }

        internal int GetTotalTime()
        {
            return null == m_pStatus ? 0 : (int)m_pStatus.totalTime();
        }

        // Copies a spectrum object of the vendor GC/MS assembly into the generic spectrum. Which members that
        // object holds is not known from this code, so the copy is not written; it is reached only after that
        // assembly was loaded.
        private IoModuleResult SetGCMSSpec(dynamic gcmsSpec, MassSpectrumObject spectrum)
        {
            throw new NotSupportedException("Reading spectra of the vendor GC/MS assembly is not supported.");
        }
    }
}
