/*
 * Builds a mass chromatogram (MIC) over a retention-time window of GC-MS raw data by handing the
 * work to dynamically created wrapper objects. The caller's MIC table is copied into a wrapper.
 * The status stream is loaded on every call, while the retention-time, scan-index and
 * spectrum-index streams are loaded into shared fields only when those fields are still null. TIC
 * and raw-data stream wrappers are created per call, and a repository object kept in a field
 * computes the chromatogram. Its results are then copied back into the caller's MIC table and
 * chromatogram.
 */
using System;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region Public Functions

        /// <summary>
        /// Returns E_INVALIDARG for a negative eventNo and S_FALSE when no scan group matches
        /// startRT and the event; otherwise it returns the result of the first failing step, or of
        /// the last copy-back.
        /// </summary>
        public IoModuleResult GetMICbyRT(dynamic stmStatus, dynamic stmRetTime, dynamic stmTIC,
            dynamic stmRawData, dynamic stmScanIndex, dynamic stmSpecIndex,
            MassMicTable micTable, double dHComp,
            MassChromatogramObject chrom, int startRT, int endRT, int rt, Int16 eventNo)
        {
            dynamic micTableObj = null;
            // The MIC table wrapper is created before anything else because both the native MIC
            // call and the final copy-back read it.
            IoModuleResult ret = CreateWrapperClass("GcmsMICTable", ref micTableObj, null);
            if (ret.Succeeded() && micTableObj != null)
            {
                // Copies the caller's table into the wrapper so the native MIC call can read it.
                ConvertToGCMSMicTable(micTable, micTableObj);
                dynamic chromObj = null;
                ret = CreateWrapperClass("GcmsChromatogram", ref chromObj, null);
                if (ret.Succeeded() && chromObj != null)
                {
                    // Event numbers are treated as one-based, so 0 is taken to mean the first
                    // event and only negative values are rejected.
                    if (eventNo < 0)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                    if (eventNo == 0)
                    {
                        eventNo = 1;
                    }

                    Int16 usSegment = 1;
                    // The segment found for startRT is only used to label the no-data chromatogram
                    // below; a result of 0 or less falls back to segment 1.
                    ret = RTimeToSegment(out usSegment, startRT);
                    if (ret.Failed())
                    {
                        return ret;
                    }

                    if (usSegment <= 0)
                    {
                        usSegment = 1;
                    }

                    // Each load runs only if the previous step succeeded, so the first failure
                    // stops the rest and is returned at the check below.
                    ret = LoadStatus(stmStatus);
                    if (ret.Succeeded() && m_pRTime == null)
                    {
                        ret = LoadRetTime(stmRetTime);
                    }
                    if (ret.Succeeded() && m_pScanIndex == null)
                    {
                        ret = LoadScanIndex(stmScanIndex);
                    }
                    if (ret.Succeeded() && m_pSpecIndex == null)
                    {
                        ret = LoadSpecIndex(stmSpecIndex);
                    }

                    if (ret.Failed())
                    {
                        return ret;
                    }
                    //--- Make MIC
                    Int16 usScanGroup = GetScanGroupFromRTEvent(startRT, eventNo);
                    // A scan group of 0 or less means no scan group matches startRT and this
                    // event, so an empty MIC chromatogram is recorded with zero start and end
                    // times.
                    if (usScanGroup <= 0)
                    {
                        SetNoDataGCMSChromInfo(chromObj, eChromType.MIC, 0L, 0L, 0, usSegment, eventNo);
                        ret = IoModuleResult.S_FALSE;
                    }
                    else
                    {
                        dynamic STicStmPointerObject = null;
                        ret = CreateWrapperClass("TICDataStream", ref STicStmPointerObject, null);
                        if (ret.Succeeded() && STicStmPointerObject != null)
                        {
                            // Both stream wrappers must hold their loaded data before they are
                            // passed to the repository call.
                            STicStmPointerObject.Load(stmTIC);

                            dynamic STicRawDataStreamObject = null;
                            ret = CreateWrapperClass("MsRawDataStream", ref STicRawDataStreamObject, null);
                            if (ret.Succeeded() && STicRawDataStreamObject != null)
                            {
                                STicRawDataStreamObject.Load(stmRawData);

                                // A null parameters object ends the branch with E_FAIL; the stream
                                // wrappers are still disposed afterwards.
                                LabSolutionsGCMSParametersObject prmObject = LoadMassParameters();
                                if (prmObject != null)
                                {
                                    IntPtr prm = prmObject.GetParametersWrapper();

                                    // The repository wrapper is created once and kept in a field,
                                    // so later calls reuse it.
                                    if (m_iomoduleGCMSRawDataRepository == null)
                                    {
                                        ret = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                                    }

                                    if (ret.Succeeded() && m_iomoduleGCMSRawDataRepository != null)
                                    {
                                        // The window is held in 64-bit locals so it can be passed
                                        // by reference and adjusted in place against rt and the
                                        // parameters, then narrowed back to int for the native
                                        // call.
                                        Int64 lStartTime = startRT;
                                        Int64 lEndTime = endRT;

                                        ret = GetCorrectStartEndTimeIncludedRT(prmObject, ref lStartTime, ref lEndTime, rt);
                                        // Any nonzero native result is collapsed to -99999, so the
                                        // specific code is lost. For example, a native return of 5
                                        // becomes -99999 and counts as a failure, while 0 becomes
                                        // success.
                                        if (ret.Succeeded())
                                        {
                                            //----- Create MIC
                                            ret =
                                                (IoModuleResult)
                                                ((int)(m_iomoduleGCMSRawDataRepository.get_MIC_RT(
                                                    // Chromatogram
                                                    chromObj,
                                                    // Status
                                                    m_pStatus,
                                                    // TIC
                                                    STicStmPointerObject,
                                                    // pointer to raw-data-stream
                                                    STicRawDataStreamObject,
                                                    // pointer to time-index-table-stream
                                                    m_pScanIndex,
                                                    // pointer to spectrum-index-table-stream
                                                    m_pSpecIndex,
                                                    // pointer to RT-index-table-stream
                                                    m_pRTime,
                                                    // Parameter
                                                    prm,

                                                    // MIC-TABLE (in)
                                                    micTableObj,
                                                    // StartTime
                                                    (int)lStartTime,
                                                    // EndTime
                                                    (int)lEndTime,
                                                    // HComp
                                                    dHComp,
                                                    // StartSegment
                                                    usScanGroup)) == 0 ? 0 : -99999);
                                        }
                                    }
                                }
                                else
                                {
                                    ret = IoModuleResult.E_FAIL;
                                }
                                // The per-call stream wrappers are disposed once the repository
                                // call has finished with them.
                                STicRawDataStreamObject.Dispose();
                            }
                            STicStmPointerObject.Dispose();
                        }
                    }

                    // Results are copied back only after every earlier step succeeded: first the
                    // MIC table wrapper into the caller's table, then the chromatogram.
                    if (ret.Succeeded())
                    {
                        ret = SetGCMSMicTable(micTableObj, micTable);
                    }
                    if (ret.Succeeded())
                    {
                        ret = SetGCMSChrom(chromObj, false, chrom);
                        if (ret.Succeeded())
                        {
                            // Tags the chromatogram with the caller's MIC page number so it can be
                            // matched to its table page.
                            ret = SetChromType(chrom, uint.MaxValue, micTable.MicPageNo);
                        }
                    }
                    chromObj.Dispose();
                }
                micTableObj.Dispose();
            }

            return ret;
        }
        #endregion Public Functions
    }
}
