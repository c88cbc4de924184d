/*
 * Builds a mass chromatogram (MIC) for a retention-time range and scan event from GC-MS raw-data
 * streams. The caller's MIC table is copied into a wrapper object, and the status, retention time,
 * scan index and spectrum index data are loaded into instance fields. A repository object computes
 * the chromatogram from these, and the updated table and the chromatogram are then copied back
 * into the caller's objects. Each step runs only while the result so far reports success, so the
 * first failure is what gets returned.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        public IoModuleResult GetMIC(
            object stmStatus,
            object stmRetTime,
            object stmTIC,
            object stmRawData,
            object stmScanIndex,
            object stmSpecIndex,
            Calvetix.LabSolutions.IO.MassDataLoadFormat.MassMicTable micTable,
            double dHComp,
            Calvetix.LabSolutions.IO.Generic.MassChromatogramObject chrom,
            int startRT,
            int endRT,
            short eventNo)
        {
            dynamic stmMicTable = null;
            // If the MIC table wrapper cannot be created, or is null, nothing else runs and the
            // result of the creation attempt is returned.
            IoModuleResult iosts =  CreateWrapperClass("GcmsMICTable", ref stmMicTable, null);
            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && stmMicTable != null)
            {
                // The repository reads the table from this wrapper, and any changes it makes are
                // copied back into micTable after the chromatogram is computed.
                ConvertToGCMSMicTable(micTable, stmMicTable);
                dynamic stmChromatogram = null;
                iosts = CreateWrapperClass("GcmsChromatogram", ref stmChromatogram, null);
                if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && stmChromatogram != null)
                {
                    // Event numbers below zero are rejected, and zero is treated as event 1, so
                    // eventNo 0 and eventNo 1 produce the same chromatogram.
                    if(eventNo < 0)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                    else if(eventNo == 0)
                    {
                        eventNo = 1;
                    }

                    short segNo = 1;
                    // The segment for startRT is used only to describe an empty chromatogram when
                    // no scan group is found; a value of zero or below becomes 1.
                    iosts = RTimeToSegment(out segNo, startRT);
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Failed(iosts))
                    {
                        return iosts;
                    }
                    if(segNo <= 0)
                    {
                        segNo = 1;
                    }

                    // Status is loaded on every call. Retention time, scan index and spectrum
                    // index are loaded only while their fields are still null, so a later call
                    // reuses them. Each load runs only if the previous step succeeded.
                    iosts = LoadStatus(stmStatus);
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && m_pRTime == null)
                    {
                        iosts = LoadRetTime(stmRetTime);
                    }
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && m_pScanIndex == null)
                    {
                        iosts = LoadScanIndex(stmScanIndex);
                    }
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && m_pSpecIndex == null)
                    {
                        iosts = LoadSpecIndex(stmSpecIndex);
                    }
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Failed(iosts))
                    {
                        return iosts;
                    }
                    
                    // A scan group of zero or below means the range has no data, so the
                    // chromatogram is marked empty with zero bounds and S_FALSE is kept. No
                    // raw-data streams are created in that case.
                    short scanGroup = GetScanGroupFromRTEvent(startRT, eventNo);
                    if(scanGroup <= 0)
                    {
                        SetNoDataGCMSChromInfo(stmChromatogram, eChromType.MIC, 0L, 0L, 0, segNo, eventNo);
                        iosts = IoModuleResult.S_FALSE;
                    }
                    else
                    {
                        // load "ファイルから抽出した生データ" to process
                        dynamic stmTIC2process = null;
                        iosts = CreateWrapperClass("TICDataStream", ref stmTIC2process, null);
                        if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && stmTIC2process != null)
                        {
                            // The caller's TIC and raw-data streams are loaded into new wrappers,
                            // which are disposed once the repository call returns.
                            stmTIC2process.Load(stmTIC);

                            dynamic stmData2Process = null;
                            iosts = CreateWrapperClass("MsRawDataStream", ref stmData2Process, null);
                            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && stmData2Process != null)
                            {
                                stmData2Process.Load(stmRawData);

                                // load IO module class
                                Calvetix.LabSolutions.IO.MassParameters.LabSolutionsGCMSParametersObject massParameters = LoadMassParameters();
                                if (massParameters != null)
                                {
                                    IntPtr pOpts = massParameters.GetParametersWrapper();
                                    if (m_iomoduleGCMSRawDataRepository == null)
                                    {
                                        iosts = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                                    }
                                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts) && m_iomoduleGCMSRawDataRepository != null)
                                    {
                                        // load data
                                        iosts = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.get_MIC_RT(stmChromatogram, m_pStatus, stmTIC2process, stmData2Process, m_pScanIndex, m_pSpecIndex, m_pRTime, pOpts, stmMicTable, startRT, endRT, dHComp, scanGroup) == 0 ? 0 : -99999);
                                    }
                                }
                                else
                                {
                                    // Without mass parameters the result is E_FAIL, which also
                                    // skips copying the table and chromatogram back.
                                    iosts = IoModuleResult.E_FAIL;
                                }
                                stmData2Process.Dispose();
                            }
                            stmTIC2process.Dispose();
                        }
                    }
                    // Results are copied back in order: first the MIC table, then the
                    // chromatogram, then the chromatogram type with the table's MicPageNo. Each
                    // step runs only if the previous one succeeded.
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts))
                    {
                        iosts = SetGCMSMicTable(stmMicTable, micTable);
                    }
                    if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts))
                    {
                        iosts = SetGCMSChrom(stmChromatogram, false, chrom);
                        if(Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(iosts))
                        {
                            iosts = SetChromType(chrom, UInt32.MaxValue, micTable.MicPageNo);
                        }
                    }

                    stmChromatogram.Dispose();
                }
                /// dispose the micTable data steam instance
                stmMicTable.Dispose();
            }

            return iosts;
        }
    }
}
