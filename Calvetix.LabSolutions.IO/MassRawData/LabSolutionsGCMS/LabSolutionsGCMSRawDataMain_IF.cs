/*
 * Extracts a mass chromatogram for one m/z transition from GCMS raw data streams. GetMC loads
 * status, retention-time, scan-index and spectrum-index data into fields, then picks the segments
 * to read from the retention-time window. For each segment it asks a repository wrapper to fill a
 * chromatogram wrapper, and copies the result into the caller's chrom. It copies directly for a
 * single window, or combines per-segment chromatograms when both RT bounds are zero. The raw-data
 * stream wrapper lives for one call and is disposed in the finally block, while the repository
 * wrapper persists in a field.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Xml.XPath;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region Get data

        /// <summary>
        /// chrom is filled in place and mzTrans can be changed: Event 0 becomes 1, and
        /// UpdateTransition is applied. Any exception, including a failed member binding on the
        /// dynamic wrappers, is turned into E_FAIL by the catch block.
        /// </summary>
        public IoModuleResult GetMC(object stmStatus, object stmRetTime, object stmRawData, object stmScanIndex, object stmSpecIndex,
                                double dHComp, MassChromatogramObject chrom,
                                int startRT, int endRT, MzTransition mzTrans, bool setMassRangeOnMRM = false)
        {
            IoModuleResult lr = IoModuleResult.S_OK;
            dynamic dynStmRawData = null;

            try
            {
                dynamic dynGcmsChrom = null;
                // This first chromatogram wrapper serves the first segment. The loop disposes it
                // after each segment and creates a fresh one on the next pass. If it can't be
                // created, lr as set here is the result.
                lr = CreateWrapperClass("GcmsChromatogram", ref dynGcmsChrom, null);
                if (lr.Succeeded() && (dynGcmsChrom != null))
                {
                    if (mzTrans.Event < 0)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // GCMSソリューションのv3.4.1以前のファイルで、mzTrans.Event == 0となっている場合が存在する
                    // 確実に1を設定して返さないと、内部Classの状態によってはエラーになる場合がある
                    // このチェックはどのモードでもいれておく
                    if (mzTrans.Event == 0)
                    {
                        mzTrans.Event = 1;
                    }

                    bool isMRM = false;
                    long startMass = 0;
                    long endMass = 0;
                    // Sets isMRM and the long mass bounds from the transition's start and end
                    // masses; both bounds are cast to int when passed to get_MC_RT.
                    CnvertMRMMass(mzTrans.StartMass, mzTrans.EndMass, ref isMRM, ref startMass, ref endMass);

                    // Status is reloaded on every call. Retention times and both indexes are
                    // loaded only while their fields are still null, so later calls reuse what the
                    // first call loaded.
                    lr = LoadStatus(stmStatus);
                    if (lr.Succeeded() && (m_pRTime == null))
                    {
                        lr = LoadRetTime(stmRetTime);
                    }
                    if (lr.Succeeded() && (m_pScanIndex == null))
                    {
                        lr = LoadScanIndex(stmScanIndex);
                    }
                    if (lr.Succeeded() && (m_pSpecIndex == null))
                    {
                        lr = LoadSpecIndex(stmSpecIndex);
                    }
                    if (lr.Failed())
                    {
                        return lr;
                    }

                    List<short> targetsegmentList = new List<short>();
                    List<MassChromatogramObject> massChromList = new List<MassChromatogramObject>();
                    bool isSegmentAll = false;
                    // Both bounds zero selects every segment. For example, if GetSegmentMax
                    // returns 3 the list is 1, 2, 3. If it returns 0 the loop never runs, chrom is
                    // left unchanged and lr keeps the load result.
                    if ((startRT == 0) && (endRT == 0))
                    {
                        // MRMの場合はイベント番号で対象となるセグメントを判別する
                        isSegmentAll = true;
                        short segmentMaxCount = GetSegmentMax();
                        for (short i = 1; i <= segmentMaxCount; i++)
                        {
                            targetsegmentList.Add(i);
                        }
                    }
                    else
                    {
                        // みつからないときは1セグメントの情報で返す
                        short targetSegment = 1;
                        // Only the segment containing startRT is read; endRT plays no part in
                        // choosing it.
                        lr = RTimeToSegment(out targetSegment, startRT);
                        if (lr.Failed())
                        {
                            return lr;
                        }
                        if (targetSegment <= 0)
                        {
                            targetSegment = 1;
                        }
                        targetsegmentList.Add(targetSegment);
                    }

                    dynStmRawData = null;

                    lr = CreateWrapperClass("MsRawDataStream", ref dynStmRawData, null);
                    if (lr.Failed() || (dynStmRawData == null))
                    {
                        return lr;
                    }
                    // From here on, an early return still reaches the finally block, which
                    // disposes this stream wrapper.
                    dynStmRawData.Load(stmRawData);

                    LabSolutionsGCMSParametersObject cLabsolutionsMassParameter = LoadMassParameters();
                    if (cLabsolutionsMassParameter == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    // The same parameter pointer is passed unchanged to every get_MC_RT call in
                    // the loop.
                    IntPtr pLabsolutionsGCMSParameter = cLabsolutionsMassParameter.GetParametersWrapper();

                    if (m_iomoduleGCMSRawDataRepository == null)
                    {
                        // Stored in a field, so the repository wrapper is created once and reused
                        // by later calls.
                        lr = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);// <--Important
                    }
                    if (lr.Failed() || (m_iomoduleGCMSRawDataRepository == null))
                    {
                        return lr;
                    }

                    foreach (short segment in targetsegmentList)
                    {
                        if (dynGcmsChrom == null)
                        {
                            lr = CreateWrapperClass("GcmsChromatogram", ref dynGcmsChrom, null);
                            if (lr.Failed() || (dynGcmsChrom == null))
                            {
                                lr = lr.Failed() ? lr : IoModuleResult.E_FAIL;
                                break;
                            }
                        }

                        int targetStartRT;
                        int targetEndRT;

                        if (isSegmentAll)
                        {
                            uint startScanNo = 0;
                            uint endScanNo = 0;
                            // In all-segment mode, each segment's own RT range for this event
                            // replaces the caller's zero bounds; the scan numbers are not used.
                            GetStartEndRTScanNo(segment, mzTrans.Event, out targetStartRT, out targetEndRT, out startScanNo, out endScanNo);
                        }
                        else
                        {
                            targetStartRT = startRT;
                            targetEndRT = endRT;
                        }

                        // The scan group is looked up at the start of the range. A value of 0 or
                        // less means the segment has no data for this event, so the wrapper gets
                        // empty chromatogram info instead of a raw-data read.
                        short scanGroup = GetScanGroupFromRTEvent(targetStartRT, mzTrans.Event);
                        if (scanGroup <= 0)
                        {
                            SetNoDataGCMSChromInfo(dynGcmsChrom, eChromType.MC, mzTrans.StartMass, mzTrans.EndMass, mzTrans.Channel, segment, mzTrans.Event);
                            lr = IoModuleResult.S_FALSE;
                        }
                        else
                        {
                            // The repository signals success with 0; any other return value
                            // becomes E_FAIL.
                            lr = ((int)m_iomoduleGCMSRawDataRepository.get_MC_RT(dynGcmsChrom, m_pStatus, dynStmRawData, m_pScanIndex, m_pSpecIndex, m_pRTime, pLabsolutionsGCMSParameter, isMRM, (int)startMass, (int)endMass, mzTrans.Channel, targetStartRT, targetEndRT, dHComp, scanGroup) == 0) ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
                        }

                        if (lr.Succeeded())
                        {
                            if (isSegmentAll)
                            {
                                MassChromatogramObject cMassChrom = new MassChromatogramObject();
                                lr = SetGCMSChrom(dynGcmsChrom, isMRM, cMassChrom);
                                if (lr.Succeeded())
                                {
                                    UpdateTransition(mzTrans, cMassChrom);
                                }
                                // The per-segment chromatogram is kept even when SetGCMSChrom
                                // failed; the failure check at the end of the pass then stops the
                                // loop.
                                massChromList.Add(cMassChrom);
                            }
                            else
                            {
                                lr = SetGCMSChrom(dynGcmsChrom, isMRM, chrom);
                                if (lr.Succeeded())
                                {
                                    UpdateTransition(mzTrans, chrom);
                                }
                            }
                        }

                        // Disposed on each pass so the next segment starts with a new wrapper,
                        // created at the top of the loop.
                        dynGcmsChrom.Dispose();
                        dynGcmsChrom = null;

                        if (lr.Failed())
                        {
                            //途中でエラー発生、処理終了
                            break;
                        }
                    }
                    // Also runs after a mid-loop failure, so chrom then holds only the segments
                    // read before it. Event and Segment are taken from mzTrans after combining.
                    if (massChromList.Count > 0)
                    {
                        CombineChromatogram(massChromList, chrom);
                        chrom.Transition.Event = mzTrans.Event;
                        chrom.Transition.Segment = mzTrans.Segment;
                    }
                }
            }
            catch
            {
                // The finally block still disposes the stream wrapper if it was created.
                return IoModuleResult.E_FAIL;
            }
            finally
            {
                if (dynStmRawData != null)
                {
                    dynStmRawData.Dispose();
                }
            }
            return lr;
        }
        #endregion
    }
}
