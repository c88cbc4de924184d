/*
 * Builds a total ion chromatogram from GC-MS raw data streams by creating dynamic wrapper objects
 * through CreateWrapperClass and handing them to a repository object. Status is reloaded on every
 * call, while retention times, scan indexes and spectrum indexes are loaded into instance fields
 * only when those fields are still null, so later calls reuse them. When both RT bounds are zero
 * every segment is processed and the per-segment results are merged into the caller's
 * chromatogram; otherwise only the segment holding startRT is processed and written straight into
 * it. The repository object is cached in a field, and the TIC and raw data wrappers are disposed
 * on exit.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region CalcChromatograms

        /// <summary>
        /// Get the total ion chrom at each event/segment
        /// Or all total ion chrom at specified RT
        /// </summary>
        /// <param name="stmStatus">the stream object for current total ion chrom status</param>
        /// <param name="stmRetTime">the stream object of the chromatogram retention time</param>
        /// <param name="stmTIC">the stream object of the TIC</param>
        /// <param name="stmRawData">the stream object of the center m_z</param>
        /// <param name="stmScanIndex">the stream object of the scan time indexes</param>
        /// <param name="stmSpecIndex">the stream object of the spectrum indexes</param>
        /// <param name="chrom">MassChromatogramObject</param>
        /// <param name="startRT">the start RT</param>
        /// <param name="endRT">the end RT</param>
        /// <param name="eventNo">event number</param>
        public IoModuleResult GetTIC(
            object stmStatus,
            object stmRetTime,
            object stmTIC,
            object stmRawData,
            object stmScanIndex,
            object stmSpecIndex,
            MassChromatogramObject chrom,
            int startRT,
            int endRT,
            short eventNo)
        {
            //*******************
            // INIT
            //*******************        
            dynamic tic = null;
            dynamic rawData = null;
            var nRet = IoModuleResult.S_OK;

            try
            {
                //*******************
                // LOAD
                //*******************
                {
                    dynamic stmObj = null;
                    // This wrapper serves the first segment; the loop disposes it after each
                    // segment and creates a new one when it finds the variable null.
                    nRet = CreateWrapperClass("GcmsChromatogram", ref stmObj, null);
                    if (!Tool.Succeeded(nRet) || stmObj == null)
                    {
                        return nRet;
                    }

                    // A negative event number stops the call with E_INVALIDARG before any stream
                    // is read.
                    if (eventNo < 0)    // SIM-SCAN mode
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // Event 0 is treated as event 1, and that adjusted value is what the result's
                    // Event is later set to.
                    if (eventNo == 0)
                    {
                        eventNo = 1;
                    }

                    // Each load runs only while the previous one succeeded, so the first failure
                    // skips the rest and is returned below.
                    nRet = this.LoadStatus(stmStatus);

                    if (Tool.Succeeded(nRet) && this.m_pRTime == null)
                    {
                        nRet = this.LoadRetTime(stmRetTime);
                    }

                    if (Tool.Succeeded(nRet) && this.m_pScanIndex == null)
                    {
                        nRet = this.LoadScanIndex(stmScanIndex);
                    }

                    if (Tool.Succeeded(nRet) && this.m_pSpecIndex == null)
                    {
                        nRet = this.LoadSpecIndex(stmSpecIndex);
                    }

                    if (Tool.Failed(nRet))
                    {
                        return nRet;
                    }

                    List<short> seglist = new List<short>();
                    List<MassChromatogramObject> chromlist = new List<MassChromatogramObject>();

                    bool bLoadAll = false;
                    // Both bounds zero selects the whole run, e.g. a segment maximum of 3 gives
                    // segments 1, 2 and 3; a maximum below 1 leaves the list empty, so the loop
                    // does nothing and chrom is left unchanged.
                    if (startRT == 0 && endRT == 0) // RT is null
                    {
                        bLoadAll = true;

                        // all segments
                        short nSegMax = this.GetSegmentMax();
                        for (short seg = 1; seg <= nSegMax; seg++)
                        {
                            seglist.Add(seg);
                        }
                    }
                    else
                    {
                        // get the target segment
                        short nSegNo = 1;
                        // Only the segment containing startRT is processed, and a non-positive
                        // segment number falls back to segment 1.
                        nRet = this.RTimeToSegment(out nSegNo, startRT);
                        if (Tool.Failed(nRet))
                        {
                            return nRet;
                        }

                        if (nSegNo <= 0)
                        {
                            nSegNo = 1;
                        }

                        seglist.Add(nSegNo);
                    }

                    // make the data stream
                    nRet = CreateWrapperClass("TICDataStream", ref tic, null);
                    if (Tool.Failed(nRet) || tic == null)
                    {
                        return nRet;
                    }
                    // The TIC and raw data streams are loaded into their wrappers once and shared
                    // by every segment in the loop.
                    tic.Load(stmTIC);

                    nRet = CreateWrapperClass("MsRawDataStream", ref rawData, null);
                    if (Tool.Failed(nRet) || rawData == null)
                    {
                        return nRet;
                    }
                    rawData.Load(stmRawData);

                    // load parameters
                    var massparam = this.LoadMassParameters();
                    // Without mass parameters no chromatogram can be requested, so the call fails
                    // here.
                    if (massparam == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    var nMassParameter = massparam.GetParametersWrapper();

                    // Load RawDataController
                    if (this.m_iomoduleGCMSRawDataRepository == null)
                    {
                        // The repository object is created once and kept in the field, so later
                        // calls skip this step and nRet still holds the earlier success.
                        nRet = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref this.m_iomoduleGCMSRawDataRepository, null);
                    }

                    if (Tool.Failed(nRet) || this.m_iomoduleGCMSRawDataRepository == null)
                    {
                        return nRet;
                    }

                    foreach (var segNo in seglist)
                    {
                        // After the first segment the wrapper has been disposed and nulled, so
                        // each later segment gets a fresh one.
                        if (stmObj == null)
                        {
                            nRet = CreateWrapperClass("GcmsChromatogram", ref stmObj, null);
                            if (!Tool.Succeeded(nRet) || stmObj == null)
                            {
                                nRet = Tool.Failed(nRet) ? nRet : IoModuleResult.E_FAIL;
                                break;
                            }
                        }

                        int nStartTime, nEndTime;

                        // In whole-run mode each segment uses its own time range from
                        // GetStartEndRTScanNo, and the scan numbers it also returns are not used
                        // here.
                        if (bLoadAll)
                        {
                            uint nS, nE;
                            GetStartEndRTScanNo((short)segNo, eventNo, out nStartTime, out nEndTime, out nS, out nE);
                        }
                        else
                        {
                            nStartTime = startRT;
                            nEndTime = endRT;
                        }

                        // The scan group is looked up from the start time and event; with no
                        // group, a no-data chromatogram is recorded for this segment and S_FALSE
                        // is set instead of calling the repository.
                        short nGroupNo = this.GetScanGroupFromRTEvent(nStartTime, eventNo);
                        if (nGroupNo <= 0)
                        {
                            this.SetNoDataGCMSChromInfo(stmObj, eChromType.TIC, 0L, 0L, 0, segNo, eventNo);
                            nRet = IoModuleResult.S_FALSE;
                        }
                        else
                        {
                            // The repository returns 0 on success; any other value becomes S_FAIL,
                            // which ends the loop after this segment's wrapper is disposed.
                            nRet = m_iomoduleGCMSRawDataRepository.get_TIC_RT(stmObj, this.m_pStatus, tic, rawData, this.m_pScanIndex, this.m_pSpecIndex, this.m_pRTime, nMassParameter, nStartTime, nEndTime, nGroupNo) == 0 ? IoModuleResult.S_OK : IoModuleResult.S_FAIL;
                        }

                        if (Tool.Succeeded(nRet))
                        {
                            if (bLoadAll)   // no rt, generate chromatogram for all event/segment
                            {
                                // to calc
                                MassChromatogramObject objChrom = new MassChromatogramObject();
                                // A new object is made per segment and added to the list even when
                                // SetGCMSChrom or SetChromType fails, so a failure leaves that
                                // partial entry in the list to be combined below.
                                nRet = this.SetGCMSChrom(stmObj, false, objChrom);

                                if (Tool.Succeeded(nRet))
                                {
                                    nRet = this.SetChromType(objChrom, 0, 0);
                                }

                                chromlist.Add(objChrom);
                            }
                            else            // has rt, generate specified event/segment
                            {
                                // With an explicit RT range the single segment's data goes
                                // straight into the caller's chromatogram.
                                nRet = this.SetGCMSChrom(stmObj, false, chrom);

                                if (Tool.Succeeded(nRet))
                                {
                                    nRet = this.SetChromType(chrom, 0, 0);
                                }
                            }
                        }

                        // This runs for every segment, whether or not it produced data; the
                        // next segment creates its own wrapper.
                        stmObj.Dispose();
                        stmObj = null;

                        if (Tool.Failed(nRet))
                        {
                            break;
                        }
                    }

                    // Merging happens only in whole-run mode, and the result's Segment is set to 0
                    // because it spans several segments.
                    if (chromlist.Count > 0)
                    {
                        this.CombineChromatogram(chromlist, chrom);
                        chrom.Transition.Event = eventNo;
                        chrom.Transition.Segment = 0;
                    }
                }
            }
            catch
            {
                // Any exception becomes E_FAIL; the finally block still disposes the wrappers.
                return IoModuleResult.E_FAIL;
            }
            finally
            {
                // This cleanup runs on every exit after the wrappers were created, including the
                // early returns inside the try block.
                if (rawData != null)
                {
                    rawData.Dispose();
                }

                if (tic != null)
                {
                    tic.Dispose();
                }
            }

            // The status of the last step is returned, so S_FALSE from a segment without a scan
            // group, or a combine after a failed segment, can still reach the caller.
            return nRet;
        }
        #endregion
    }
}
