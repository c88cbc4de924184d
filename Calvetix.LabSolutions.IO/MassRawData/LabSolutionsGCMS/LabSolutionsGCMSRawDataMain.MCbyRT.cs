/*
 * Builds a mass chromatogram for one m/z transition over a retention-time window from GC-MS raw
 * data streams. GetMCbyRT creates a chromatogram wrapper, checks the event number and converts the
 * mass range. It loads the index streams into instance fields that later calls reuse. It then
 * finds the scan group for the start time and event. With no group it records an empty
 * chromatogram; otherwise a repository object kept on the instance fills it from the raw data, and
 * the result is copied into massChrom.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;


namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        public IoModuleResult GetMCbyRT(object stmStatus, object stmRetTime, object stmRawData, object stmScanIndex,
            object stmSpecIndex, double dHComp, MassChromatogramObject massChrom, int startRT, int endRT, int rt,
            MzTransition mzTrans)
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            dynamic gcmsChromatogram = null;
            hr = CreateWrapperClass("GcmsChromatogram", ref gcmsChromatogram);

            if (Tool.Succeeded(hr) && gcmsChromatogram != null)
            {
                // A negative event is rejected before any stream is loaded.
                if (mzTrans.Event < 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                // Event 0 is rewritten to 1 on mzTrans itself, so the group lookup and
                // UpdateTransition both see event 1.
                if (mzTrans.Event == 0)
                {
                    mzTrans.Event = 1;
                }

                short startSeg = 1; //開始セグメント
                // startSeg is only used when reporting a no-data chromatogram, and a non-positive
                // segment is clamped to 1.
                hr = RTimeToSegment(out startSeg, startRT);
                if (Tool.Failed(hr))
                {
                    return hr;
                }
                if (startSeg <= 0)
                {
                    startSeg = 1;
                }

                bool isSim = false;
                long startMass = 0;
                long endMass = 0;
                // isSim and the converted bounds feed both the repository query and SetGCMSChrom.
                CnvertMRMMass(mzTrans.StartMass, mzTrans.EndMass, ref isSim, ref startMass, ref endMass);

                // Status is reloaded on every call, but the retention-time, scan and spectrum
                // indexes load only while their fields are null, so later calls on this instance
                // reuse them; any load failure returns before querying.
                hr = LoadStatus(stmStatus);
                if (Tool.Succeeded(hr) && m_pRTime == null)
                {
                    hr = LoadRetTime(stmRetTime);
                }
                if (Tool.Succeeded(hr) && m_pScanIndex == null)
                {
                    hr = LoadScanIndex(stmScanIndex);
                }
                if (Tool.Succeeded(hr) && m_pSpecIndex == null)
                {
                    hr = LoadSpecIndex(stmSpecIndex);
                }
                if (Tool.Failed(hr))
                {
                    return hr;
                }

                // A group of zero or less means no scan group matches startRT for this event.
                short group = GetScanGroupFromRTEvent(startRT, (short)mzTrans.Event);
                if (group <= 0)
                {
                    SetNoDataGCMSChromInfo(gcmsChromatogram, eChromType.MC,
                                           mzTrans.StartMass, mzTrans.EndMass, mzTrans.Channel,
                                           startSeg, (short)mzTrans.Event);
                    // S_FALSE separates an empty result from a failure; SetGCMSChrom runs
                    // afterwards only if Tool.Succeeded accepts it.
                    hr = IoModuleResult.S_FALSE;
                }
                else
                {
                    dynamic stmRawData2D = null;
                    hr = CreateWrapperClass("MsRawDataStream", ref stmRawData2D);
                    if (Tool.Succeeded(hr) && stmRawData2D != null)
                    {
                        stmRawData2D.Load(stmRawData);

                        LabSolutionsGCMSParametersObject lgcmsobj = LoadMassParameters();

                        if (lgcmsobj != null)
                        {
                            IntPtr ptrMassParameters = lgcmsobj.GetParametersWrapper();
                            // The repository wrapper is created once and kept for later calls.
                            if (m_iomoduleGCMSRawDataRepository == null)
                            {
                                hr = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository);
                            }

                            if (Tool.Succeeded(hr) && m_iomoduleGCMSRawDataRepository != null)
                            {
                                long calcStartTime = startRT;
                                long calcEndTime = endRT;
                                // The window is adjusted using rt and the mass parameters, and the
                                // query uses these adjusted times, cast to int, instead of startRT
                                // and endRT.
                                hr = GetCorrectStartEndTimeIncludedRT(lgcmsobj, ref calcStartTime, ref calcEndTime, rt);
                                if (Tool.Succeeded(hr))
                                {
                                    // Any nonzero return from get_MC_RT becomes E_FAIL.
                                    hr = ((int)m_iomoduleGCMSRawDataRepository.get_MC_RT(gcmsChromatogram,
                                        m_pStatus, stmRawData2D, m_pScanIndex, m_pSpecIndex, m_pRTime, ptrMassParameters,
                                            isSim, (int)startMass, (int)endMass, mzTrans.Channel, (int)calcStartTime,
                                            (int)calcEndTime, dHComp, group) == 0 ? IoModuleResult.S_OK : IoModuleResult.E_FAIL);
                                }
                            }
                        }
                        else
                        {
                            // Without mass parameters the chromatogram cannot be built, so this is
                            // a failure.
                            hr = IoModuleResult.E_FAIL;
                        }
                        // The raw data wrapper is disposed whether or not the query succeeded.
                        stmRawData2D.Dispose();
                    }
                }

                if (Tool.Succeeded(hr))
                {
                    hr = SetGCMSChrom(gcmsChromatogram, isSim, massChrom);
                    if (Tool.Succeeded(hr))
                    {
                        UpdateTransition(mzTrans, massChrom);
                    }
                }
                // The chromatogram wrapper is disposed only after SetGCMSChrom has copied its data
                // into massChrom.
                gcmsChromatogram.Dispose();
            }

            return hr;
        }
    }
}
