/*
 * Builds a base peak chromatogram for a GC-MS run between two retention times and writes it into a
 * caller's chromatogram object. GetBPC loads the status, retention time and index streams into
 * instance fields and picks the scan group for the start time and event. It then passes these, the
 * raw data and the mass parameters to a repository object that fills a native chromatogram
 * wrapper. Finally it copies the result into the MassChromatogramObject and tags it as BPC.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// When no scan group exists for startRT and the event, it writes an empty header into the
        /// wrapper and returns S_FALSE without calling the repository.
        /// </summary>
        public IoModuleResult GetBPC(dynamic stmStatus, dynamic stmRetTime, object stmRawData, dynamic stmScanIndex, dynamic stmSpecIndex, double dHComp, MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // GcmsChromatogramのインスタンス取得.
            dynamic chromeInfo = null;
            ret = CreateWrapperClass("GcmsChromatogram", ref chromeInfo, null);
            if(ret.Succeeded() && chromeInfo != null)
            {
                // An event of 0 is rewritten as 1, so Event 0 reads the same scans as Event 1.
                if( mzTrans.Event<0 )
                    return IoModuleResult.E_INVALIDARG;
                if( mzTrans.Event==0 )
                    mzTrans.Event = 1;


                // 開始のscanに対応する測定グループを取得.
                Int16 segmentNo = 1;
                // segmentNo only feeds the empty-data header; a group of 0 or less is raised to 1
                // so that header always names a valid group.
                ret = RTimeToSegment(out segmentNo, startRT);
                if( ret.Failed() )
                    return ret;
                if( segmentNo<=0 )
                    segmentNo = 1;


                // Status読み込み.
                ret = this.LoadStatus(stmStatus);
                // Retention time, scan index and spectrum index load only while their fields are
                // null, so streams passed on later calls are ignored once these are cached; status
                // reloads every call. Checking ret first means the first failure skips the
                // remaining loads.
                if( ret.Succeeded() && m_pRTime==null )
                {
                    // RetTime読み込み.
                    ret = this.LoadRetTime(stmRetTime);
                }

                if( ret.Succeeded() && m_pScanIndex==null )
                {
                    // ScanIndex読み込み.
                    ret = this.LoadScanIndex(stmScanIndex);
                }


                if( ret.Succeeded() && m_pSpecIndex==null )
                {
                    // SpecIndex読み込み.
                    ret = this.LoadSpecIndex(stmSpecIndex);
                }

                if( ret.Failed() )
                    return ret;


                // 開始のscanから最新までに存在する測定グループを取得.
                Int16 scanGroup = this.GetScanGroupFromRTEvent(startRT, mzTrans.Event);
                // A scan group of 0 or less means no measurement group holds data at startRT for
                // this event.
                if( scanGroup<=0 )
                {
                    // クロマの値がない場合はヘッダ部に0のデータを設定して終了する.
                    SetNoDataGCMSChromInfo(chromeInfo, eChromType.BPC, 0L, 0L, mzTrans.Channel, segmentNo, mzTrans.Event);
                    ret = IoModuleResult.S_FALSE; // 検出データなし=クロマなし
                }
                else
                {
                    // RawData読み込み.
                    dynamic pRawDataStreamObject = null;
                    ret = this.CreateWrapperClass("MsRawDataStream", ref pRawDataStreamObject, null);
                    if(ret.Succeeded() && pRawDataStreamObject!=null)
                    {
                        // Raw data is loaded into a fresh stream object on each call rather than
                        // cached.
                        pRawDataStreamObject.Load(stmRawData);


                        // 測定パラメータ読み込み
                        var massParameterInfo = LoadMassParameters();
                        if (massParameterInfo != null)
                        {
                            IntPtr ptrParams = massParameterInfo.GetParametersWrapper();


                            // The repository wrapper is created once and kept in a field for later
                            // calls.
                            if (m_iomoduleGCMSRawDataRepository == null)
                            {
                                ret = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                            }


                            // Any nonzero return from get_BPC_RT becomes the single code -99999,
                            // so its specific error value is not passed on.
                            if (ret.Succeeded() && m_iomoduleGCMSRawDataRepository != null)
                            {
                                // クロマトグラム作成.
                                ret = (IoModuleResult)(((int)m_iomoduleGCMSRawDataRepository.get_BPC_RT(
                                    chromeInfo, m_pStatus, pRawDataStreamObject, m_pScanIndex, m_pSpecIndex, m_pRTime, ptrParams,
                                    mzTrans.Channel, startRT, endRT, scanGroup)) == 0 ? 0 : -99999);
                            }
                        }
                        else
                        {
                            ret = IoModuleResult.E_FAIL;
                        }


                        // Released on every path that created it, whether or not the mass
                        // parameters loaded.
                        pRawDataStreamObject.Dispose();
                    }
                }


                // chrom is filled only after a successful repository step, and its type is set
                // only if that copy succeeds.
                if( ret.Succeeded() )
                {
                    // クロマトグラム情報から、データの開始・終了と単調増加かを取得して設定.
                    ret = SetGCMSChrom(chromeInfo, false, chrom);
                    if(ret.Succeeded())
                    {
                        // クロマトグラムの位置関係を保持.
                        ret = this.SetChromType(chrom, Tool.TYPE_BPC, 0);
                    }
                }
                
                chromeInfo.Dispose();
            }

            return ret;
        }
    }
}
