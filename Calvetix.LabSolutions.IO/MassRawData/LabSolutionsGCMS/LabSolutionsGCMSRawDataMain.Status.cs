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

        // Copies a spectrum object of the GC/MS raw-data assembly into the generic spectrum, as the old GC-MS reader's
        // record code fills its spectra: the peaks in mass order with their saturation flags, then where they came from
        // (the time of the first scan from the retention times loaded before every spectrum read).
        private IoModuleResult SetGCMSSpec(dynamic gcmsSpec, MassSpectrumObject spectrum)
        {
            int[] mass = gcmsSpec.vlMass;
            int[] intensity = gcmsSpec.vlInt;
            byte[] flag = gcmsSpec.vbyFlag;
            spectrum.CentroidList.Clear();
            spectrum.SaturateList.Clear();
            spectrum.AllocateMassCentroid((uint)mass.Length);
            for (int i = 0; i < mass.Length; i++)
            {
                spectrum.CentroidList[i].Mass = mass[i];
                spectrum.CentroidList[i].Intensity = intensity[i];
                spectrum.SaturateList[i] = flag[i];
            }
            spectrum.ScanNo = gcmsSpec.dwScanNo;
            spectrum.RawStart = gcmsSpec.dwRawStart;
            spectrum.RawEnd = gcmsSpec.dwRawEnd;
            spectrum.BackScan = gcmsSpec.dwBackScan;
            spectrum.BackStart = gcmsSpec.dwBackStart;
            spectrum.BackEnd = gcmsSpec.dwBackEnd;
            spectrum.SegmentNo = gcmsSpec.nSegment;
            spectrum.EventNo = gcmsSpec.nEvent;
            spectrum.RetentionTime = m_pRTime.scan_to_RT(gcmsSpec.dwRawStart);
            spectrum.AnalysisMode = (AcqModes)gcmsSpec.nAnalysisMode;
            spectrum.TotalInt = gcmsSpec.lTotalInt;
            spectrum.BPMass = gcmsSpec.lBPMass;
            spectrum.BPInt = gcmsSpec.lBPInt;
            return IoModuleResult.S_OK;
        }
    }
}
