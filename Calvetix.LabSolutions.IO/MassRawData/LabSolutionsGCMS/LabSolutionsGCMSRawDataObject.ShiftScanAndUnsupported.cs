/*
 * Computes a shift scan on a connected chromatogram for GCMS raw data. It opens three raw-data
 * streams (status, retention time and scan group index) and wraps each one in a loader object
 * built by the main raw-data object. It then hands all three wrappers to that object's shift-scan
 * computation. Streams and wrappers are released on every path after argument checking. The other
 * overrides here report not implemented or do nothing: they return E_NOTIMPL with any out
 * parameters set to null, and the cache clear returns at once.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        #region Public Member
        /// <summary>
        /// シフトスキャンを行います(LCMS)
        /// </summary>
        /// <param name="scanSrcNo">ShiftScanの対象となるスキャン番号</param>
        /// <param name="shift">Shift量(通常は-1/0/1)</param>
        /// <param name="startLimitRT">ShiftScan範囲の時刻(単位:マイクロ秒)start</param>
        /// <param name="endLimitRT">ShiftScan範囲の時刻(単位:マイクロ秒)end</param>
        /// <param name="scanDstNo">処理の結果出力されたスキャン番号</param>
        /// <param name="shiftActual">処理の結果移動した量</param>
        /// <returns>結果</returns>
        public override IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift
                                                    , int startLimitRT, int endLimitRT
                                                    , ref uint scanDstNo
                                                    , ref int shiftActual
                                                    , ref Int16 endActual
                                                    , ref int rtActual
                                                    )
        {
            var result = IoModuleResult.E_NOTIMPL;
            
            // Because scanSrcNo is unsigned, this test is true only for scan number 0. That case
            // returns before any stream is opened, so no cleanup is needed.
            if(0 >= scanSrcNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // These wrappers and streams stay null until each step succeeds. The null checks in
            // the cleanup below rely on that to release only what was actually created.
            dynamic statusWrapperObj = null;
            dynamic rtWrapperObject = null;
            dynamic sgiWrapperObject = null;
            IStream statusStream = null;
            IStream rtStream = null;
            IStream sgiStream = null;

            // Each later step runs only while result still reports success. If GetStream succeeds
            // but yields a null stream, its wrapper is never created and result keeps that success
            // code. The computation is then skipped, and the method returns success without
            // writing the ref outputs.
            result = GetStream(STMN_GCMSRAWDATA_STATUS, out statusStream);
            if( Tool.Succeeded(result) &&
                null != statusStream )
            {
                // The loader type is chosen by name as a string. The created object comes back
                // through the ref argument as a dynamic value.
                result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref statusWrapperObj, statusStream);
            }

            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out rtStream);
                if (Tool.Succeeded(result) &&
                    null != rtStream)
                {
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rtWrapperObject, rtStream);
                }
            }

            if (Tool.Succeeded(result))
            {
                // The scan group index stream is opened last, and only when the status and
                // retention time wrappers were both handled successfully.
                result = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out sgiStream);
                if (Tool.Succeeded(result) &&
                    null != sgiStream)
                {
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref sgiWrapperObject, sgiStream);
                }
            }

            if (Tool.Succeeded(result))
            {
                // All three wrappers are required. Missing any one of them skips the computation
                // without changing result.
                if (null != statusWrapperObj &&
                    null != rtWrapperObject &&
                    null != sgiWrapperObject)
                {
                    // The wrappers are passed in the order status, scan group index, retention
                    // time, which differs from the order they were created. The ref outputs
                    // (destination scan, actual shift, endActual, actual retention time) are
                    // written only by this call. Otherwise they keep the caller's values.
                    result = _labsolutionsgcmsRawDataMain.GetShiftScanOnConnectChromatogram(statusWrapperObj
                                                                        , sgiWrapperObject
                                                                        , rtWrapperObject
                                                                        , scanSrcNo
                                                                        , shift
                                                                        , startLimitRT
                                                                        , endLimitRT
                                                                        , ref scanDstNo
                                                                        , ref shiftActual
                                                                        , ref endActual
                                                                        , ref rtActual
                                                                        );
                }
            }

            // Cleanup closes all opened streams first and then disposes the wrappers. This runs
            // whether the steps above succeeded or failed.
            if (null != statusStream)
            {
                CloseStream(statusStream);
                statusStream = null;
            }
            if (null != rtStream)
            {
                CloseStream(rtStream);
                rtStream = null;
            }
            if (null != sgiStream)
            {
                CloseStream(sgiStream);
                sgiStream = null;
            }

            // Dispose is called through dynamic dispatch, so the method is resolved on the wrapper
            // object at run time.
            if (null != statusWrapperObj)
            {
                ((dynamic)statusWrapperObj).Dispose();
                statusWrapperObj = null;
            }

            if (null != rtWrapperObject)
            {
                ((dynamic)rtWrapperObject).Dispose();
                rtWrapperObject = null;
            }

            if (null != sgiWrapperObject)
            {
                ((dynamic)sgiWrapperObject).Dispose();
                sgiWrapperObject = null;
            }

            // Returns the code of the first failing step, or the result of the shift-scan
            // computation when every step ran.
            return result;
        }

        /// <summary>
        /// m/z list指定のマスクロマトグラムを取得する(GCMS向け)
        /// </summary>
        /// <param name="segmentNo">The segment (MS timed event segment) number</param>
        /// <param name="eventNo">The event number</param>
        /// <returns>Result</returns>
        public override IoModuleResult GetMICForMzList(MassChromatogramObject chrom
                                                    , int startRT, int endRT
                                                    , short segmentNo, short eventNo
                                                    , IEnumerable<MzTransition> mzTransitionList
                                                    , bool executesMergingMzRange = false
                                                    )
        {
            // Mass chromatograms for an m/z list are not supported for this data. chrom is
            // returned unchanged.
            return IoModuleResult.E_NOTIMPL;
        }

        public override void ClearMICForMzListCash()
        {
            // No m/z-list chromatogram cache is kept here, so there is nothing to clear.
            return;
        }

        public override IoModuleResult GetSpectrumByScanNoList(out MassSpectrumObject massSpectrum
                                            , out List<int> retTimeList
                                            , out List<int> loopTimeList
                                            , List<uint> averageScanNoList
                                            , List<uint> subtractScanNoList
                                            , bool bProfile)
        {
            // C# requires out parameters to be assigned before returning. Null results signal that
            // no spectrum or time lists were produced.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;

            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetMergedMaximumIntensityMSSpectrum(out MassSpectrumObject massSpectrum
                                                , out List<int> retTimeList
                                                , out List<int> loopTimeList
                                                , List<uint> mergeScanNoList
                                                , bool bProfile)
        {
            // Same as the scan-list spectrum above: the outputs are set to null and merged
            // maximum-intensity spectra report not implemented.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;

            return IoModuleResult.E_NOTIMPL;
        }

        #endregion
    }
}
