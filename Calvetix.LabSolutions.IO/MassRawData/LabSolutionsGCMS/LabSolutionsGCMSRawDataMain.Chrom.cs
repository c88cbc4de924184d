using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain
    {
        #region IIoModuleMassRawData interface member functions

        /// <summary>
        /// Get the TIC data out of a specified range of retention times from a GCMS raw data file.
        /// </summary>
        /// <param name="stmStatus">Input stream holding the "Solution status"; loaded when not yet loaded.</param> 	
        /// <param name="stmRetTime">Input stream holding the "Retention times"; loaded when not yet loaded.</param> 	
        /// <param name="stmTIC">Stream holding the "TIC"</param> 	
        /// <param name="stmRawData">Stream holding the "Spectrum"</param> 	
        /// <param name="stmScanIndex">Input stream holding the "Scan indexes"; loaded when not yet loaded.</param> 	
        /// <param name="stmSpecIndex">Input stream holding the "Spec indexes"; loaded when not yet loaded.</param> 	
        /// <param name="chrom">Chromatogram object that receives the extracted chromatogram.</param>
        /// <param name="startRT">Beginning of retention time range.</param>	
        /// <param name="endRT">End of retention time range.</param>	
        /// <param name="rt">Retention time that the corrected range must include.</param>	
        /// <param name="eventNo">Event number; 0 selects event 1.</param>	
        /// <return>
        /// <list type="bullet"><description>
        /// S_OK Success.
        /// </description><description>
        /// S_FALSE No scan group found for "startRT" and "eventNo"; an empty chromatogram is set.
        /// </description><description>
        /// E_INVALIDARG The "eventNo" is lower than 0.
        /// </description><description>
        /// E_FAIL The mass parameters could not be loaded.
        /// </description></list>
        /// </return>
        internal IoModuleResult GetTICbyRT(
            object stmStatus,
            object stmRetTime,
            object stmTIC,
            object stmRawData,
            object stmScanIndex,
            object stmSpecIndex,
            MassChromatogramObject chrom,
            int startRT,
            int endRT,
            int rt,
            short eventNo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            dynamic wrapperChromatogram = null;
            ret = CreateWrapperClass("GcmsChromatogram", ref wrapperChromatogram, null);

            // (Mod.) Check the types of input parameters.
            short segBegin;
            if (Tool.Succeeded(ret) && (wrapperChromatogram != null))
            {
                // Negative events are rejected before anything is loaded; event 0 is treated as
                // event 1.
                if (eventNo < 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                if (eventNo == 0)
                {
                    eventNo = 1;
                }

                ret = RTimeToSegment(out segBegin, startRT);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                // A segment of 0 or less from the time lookup is raised to 1.
                if (segBegin <= 0)
                {
                    segBegin = 1;
                }
                
                // Status is always reloaded, while retention times, scan indexes and spec indexes
                // are loaded only when their cached field is still null, so later calls reuse
                // them.
                ret = this.LoadStatus(stmStatus);
                if (Tool.Succeeded(ret) && (null == m_pRTime))
                {
                    ret = this.LoadRetTime(stmRetTime);
                }

                if (Tool.Succeeded(ret) && (null == m_pScanIndex))
                {
                    ret = this.LoadScanIndex(stmScanIndex);
                }

                if (Tool.Succeeded(ret) && (null == m_pSpecIndex))
                {
                    ret = this.LoadSpecIndex(stmSpecIndex);
                }
                
                // (Mod.) Abort the process when IoModuleCallBack not returns S_OK.
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                // The scan group is looked up from startRT and the event, separately from
                // segBegin; when none is found the chromatogram is filled as empty and S_FALSE is
                // returned instead of an error.
                short segBegin0 = this.GetScanGroupFromRTEvent(startRT, eventNo);
                if (segBegin0 <= 0)
                {
                    // segBegin is passed here only to record the segment in the empty result; it
                    // has already been raised to at least 1.
                    SetNoDataGCMSChromInfo(wrapperChromatogram, eChromType.TIC, 0, 0, 0, segBegin, eventNo);

                    ret = IoModuleResult.S_FALSE;
                }
                else
                {
                    dynamic stmTICDataStream = null;
                    ret = CreateWrapperClass("TICDataStream", ref stmTICDataStream, null);

                    if (Tool.Succeeded(ret) && (stmTICDataStream != null))
                    {
                        // The TIC stream is loaded before the raw data wrapper is created, so both
                        // are ready when the repository is called.
                        stmTICDataStream.Load(stmTIC);

                        // (Mod.) Move class generation to evoke timing. 
                        dynamic stmRawDataStream = null;
                        ret = CreateWrapperClass("MsRawDataStream", ref stmRawDataStream, null);

                        if (Tool.Succeeded(ret) && (stmRawDataStream != null))
                        {
                            stmRawDataStream.Load(stmRawData);

                            //LabSolutions Library Class
                            LabSolutionsGCMSParametersObject mspar = this.LoadMassParameters();
                            if (null != mspar)
                            {
                                IntPtr parameters = mspar.GetParametersWrapper();

                                //LabSolutions RawData Library
                                if (null == m_iomoduleGCMSRawDataRepository)
                                {
                                    ret = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                                }
                                
                                if (Tool.Succeeded(ret) && null != m_iomoduleGCMSRawDataRepository)
                                {
                                    // The times are widened to long for the correction and
                                    // narrowed back to int for the call; the corrected range must
                                    // include rt, so it can differ from startRT and endRT.
                                    long startTime = startRT;
                                    long endTime = endRT;
                                    ret = GetCorrectStartEndTimeIncludedRT(mspar, ref startTime, ref endTime, rt);

                                    if (Tool.Succeeded(ret))
                                    {
                                        // The repository status is collapsed to 0 on zero and
                                        // -99999 on any other value, so its own error codes never
                                        // reach the caller; only zero counts as success.
                                        ret = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.get_TIC_RT(
                                            wrapperChromatogram,
                                            m_pStatus,
                                            stmTICDataStream,
                                            stmRawDataStream,
                                            m_pScanIndex,
                                            m_pSpecIndex,
                                            m_pRTime,
                                            parameters,
                                            (int)startTime,
                                            (int)endTime,
                                            segBegin0) == 0 ? 0 : -99999);
                                    }
                                }
                            }
                            else
                            {
                                // Without mass parameters the repository is never called and
                                // E_FAIL is returned.
                                ret = IoModuleResult.E_FAIL;
                            }

                            // Each stream wrapper is disposed on every path once it was created,
                            // whether or not the repository call succeeded.
                            stmRawDataStream.Dispose();
                        }

                        stmTICDataStream.Dispose();
                    }
                }

                // S_FALSE counts as success, so an empty chromatogram is still copied into chrom
                // and typed like a real one.
                if (Tool.Succeeded(ret))
                {
                    ret = SetGCMSChrom(wrapperChromatogram, false, chrom);
                    if (Tool.Succeeded(ret))
                    {
                        ret = SetChromType(chrom, 0, 0);
                    }
                }

                // The chromatogram wrapper is disposed on every path that reaches here; early
                // returns above leave it undisposed.
                wrapperChromatogram.Dispose();
            }
            return ret;
        }

        #endregion
    }
}
