/*
 * Builds a base peak chromatogram for one GC-MS channel over a retention-time range and stores it
 * in a caller-supplied chromatogram object. Status data is loaded on every call, while the
 * retention-time, scan-index and spectrum-index data are loaded only when their cached fields are
 * still null. The start time and event select a scan group, and the range is adjusted before the
 * chromatogram wrapper is filled. The native repository's get_BPC_RT then fills that wrapper, and
 * its contents are copied into the chromatogram and tagged as BPC.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// The chromatogram is built from the m_p fields, so any earlier use of this instance
        /// decides which streams are actually read here.
        /// </summary>
        internal IoModuleResult GetBPCbyRT(dynamic stmStatus, dynamic stmRetTime, dynamic stmRawData, dynamic stmScanIndex, dynamic stmSpecIndex, double dHComp,
                                        MassChromatogramObject chrom, int startRT, int endRT, int rt, MzTransition mzTrans)
        {

            IoModuleResult ret = IoModuleResult.S_OK;

            dynamic gcmsChromatogram = null;
            ret = CreateWrapperClass("GcmsChromatogram", ref gcmsChromatogram, null);

            if (Tool.Succeeded(ret) && gcmsChromatogram != null)
            {
                // A negative event is rejected before any stream is loaded.
                if (mzTrans.Event < 0)
                    return IoModuleResult.E_INVALIDARG;
                else if (mzTrans.Event == 0)
                {
                    mzTrans.Event = 1; // 0:all event時は1
                }

                //取得するよチャンネルグループを取得
                short segmentNo = 1;
                // The segment comes from startRT alone and is used only when the no-data
                // chromatogram info is recorded.
                ret = RTimeToSegment(out segmentNo, startRT);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                if (segmentNo <= 0)
                {
                    segmentNo = 1;       //0取得時は1で設定する必要がある
                }
                ret = LoadStatus(stmStatus);
                // LoadStatus always runs, but each later loader is skipped once its field is set
                // or an earlier step has failed.
                if (Tool.Succeeded(ret) && m_pRTime == null)
                {
                    ret = LoadRetTime(stmRetTime);
                }

                if (Tool.Succeeded(ret) && m_pScanIndex == null)
                {
                    ret = LoadScanIndex(stmScanIndex);
                }

                if (Tool.Succeeded(ret) && m_pSpecIndex == null)
                {
                    ret = LoadSpecIndex(stmSpecIndex);
                }

                if (Tool.Failed(ret))
                {
                    return ret;
                }

                //取得するscan_indexの範囲を算出
                short scanGroup = GetScanGroupFromRTEvent(startRT, mzTrans.Event);
                // A scan group of zero or less means no scans match this start time and event, so
                // no raw data is read.
                if (scanGroup <= 0)
                {
                    // The empty result still records the channel, segment and event, with zero for
                    // both of the other two values.
                    SetNoDataGCMSChromInfo(gcmsChromatogram, eChromType.BPC, 0L, 0L, mzTrans.Channel, segmentNo, mzTrans.Event);

                    ret = IoModuleResult.S_FALSE;
                }
                else
                {
                    dynamic Rawdata = null;
                    ret = CreateWrapperClass("MsRawDataStream", ref Rawdata, null);
                    if (Tool.Succeeded(ret) && Rawdata != null)
                    {
                        // The raw data wrapper is filled from the stream here and disposed at the
                        // end of this block, whatever the result.
                        Rawdata.Load(stmRawData);
                        //m_MassParameterを取得する
                        LabSolutionsGCMSParametersObject massParams = LoadMassParameters();
                        if (massParams != null)
                        {
                            IntPtr param = massParams.GetParametersWrapper();

                            // The repository wrapper is created once and kept in a field for later
                            // calls.
                            if (m_iomoduleGCMSRawDataRepository == null)
                            {
                                ret = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                            }
                            if (Tool.Succeeded(ret) && m_iomoduleGCMSRawDataRepository != null)
                            {
                                // The range is widened to long for the time adjustment and
                                // narrowed to int again for the native call.
                                long startTimeIncludedRT = startRT;
                                long endTimeIncludedRT = endRT;

                                /**************RTが0.1秒線になるように*************/
                                ret = GetCorrectStartEndTimeIncludedRT(massParams,
                                                                        ref startTimeIncludedRT,
                                                                        ref endTimeIncludedRT,
                                                                        rt);
                                /**************RTが0.1秒線になるように*************/

                                if (Tool.Succeeded(ret))
                                {
                                    //PBの引数はlong自体扱えないため変換
                                    ret = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.get_BPC_RT(
                                       gcmsChromatogram,
                                       m_pStatus,
                                       Rawdata,
                                       m_pScanIndex,
                                       m_pSpecIndex,
                                       m_pRTime,
                                       param,
                                       mzTrans.Channel,
                                       (int)(startTimeIncludedRT),
                                       (int)(endTimeIncludedRT),
                                       scanGroup) == 0 ? 0 : -99999);

                                }
                            }
                        }
                        else
                        {
                            // If the mass parameters cannot be loaded, the call fails without
                            // querying the repository.
                            ret = IoModuleResult.E_FAIL;
                        }
                        Rawdata.Dispose();
                    }
                }

                // On failure chrom is left untouched, and gcmsChromatogram is still disposed.
                if (Tool.Succeeded(ret))
                {
                    // The no-data path also reaches this step if its S_FALSE result counts as
                    // success.
                    ret = SetGCMSChrom(gcmsChromatogram, false, chrom);
                    if (Tool.Succeeded(ret))
                    {
                        // The chromatogram is marked as BPC only after the copy has succeeded.
                        ret = SetChromType(chrom, Tool.TYPE_BPC, 0);
                    }
                }

                // This is reached from the scan-group branch, but the early returns above leave
                // the wrapper undisposed.
                gcmsChromatogram.Dispose();
            }
            // The result is the first failure, S_FALSE for an empty result, or the result of
            // setting the chromatogram type.
            return ret;
        }

    }
}
