/*
 * Shifts a scan number along a connected chromatogram through a native repository wrapper that is
 * created on first use, and finds the retention-time range of scan data that contains a given RT.
 * The shift method first loads mass parameters, then status, then retention times and scan index.
 * Retention times and scan index are loaded only while their cached fields are null. Those cached
 * buffers and the parameter pointer are then passed to the repository. The range method combines a
 * range taken from the data with the caller's range, and sets both bounds to zero on failure.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        private void UpdateTransition(MzTransition mzTrans, MassChromatogramObject massChrom)
        {
            // Only the four start and end mass bounds are copied into the chromatogram's existing
            // transition; its other fields keep their values.
            massChrom.Transition.StartMass = mzTrans.StartMass;
            massChrom.Transition.StartMassRaw = mzTrans.StartMassRaw;
            massChrom.Transition.EndMass = mzTrans.EndMass;
            massChrom.Transition.EndMassRaw = mzTrans.EndMassRaw;
        }

        internal IoModuleResult GetShiftScanOnConnectChromatogram(
                dynamic stmStatus, dynamic stmScanIndex, dynamic stmRetTime
                , UInt32 scanSrcNo, Int32 shift, Int32 startLimitRT, Int32 endLimitRT
                , ref UInt32 scanDstNo, ref Int32 shiftActual, ref Int16 endActual, ref Int32 rtActual) {

            IoModuleResult bRC = IoModuleResult.S_OK;
            var massParameterObj = LoadMassParameters();
            if (massParameterObj != null) {
                bRC = LoadStatus(stmStatus);
                if (Tool.Succeeded(bRC) && null == m_pRTime) {
                    bRC = LoadRetTime(stmRetTime);
                }
                if (Tool.Succeeded(bRC) && null == m_pScanIndex) {
                    bRC = LoadScanIndex(stmScanIndex);
                }

                // A failure from any of the loads is returned unchanged, before the repository
                // wrapper is created.
                if (Tool.Failed(bRC)) {
                    return bRC;
                }

                IntPtr pVarParams = massParameterObj.GetParametersWrapper();

                if (null == m_iomoduleGCMSRawDataRepository) {
                    bRC = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                }
                if (Tool.Succeeded(bRC) && null != m_iomoduleGCMSRawDataRepository) {

                    // Any nonzero native result becomes -99999, so its specific code is lost; zero
                    // is passed through as 0.
                    bRC = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.ShiftScanNoOnConnectChromatogram(
                                m_pStatus, m_pScanIndex, m_pRTime
                                , pVarParams, scanSrcNo, shift, startLimitRT, endLimitRT
                                , ref scanDstNo, ref shiftActual, ref endActual, ref rtActual) == 0 ? 0 : -99999);
                }
            }
            else {
                // With no parameter object, no loading and no native call happen.
                bRC = IoModuleResult.E_FAIL;
            }

            return bRC;
        }

        /// <summary>
        /// 指定ＲＴの時に、開始 RT_start : lStartRT は、ScanIndex に基づき、
        /// 終了 RT_end   : lEndRT は、ScanListItem に基づき、決定する。
        /// この関数はマスクロマの実行条件を取得するものではなく、
        /// そのファイルのスキャンデータで、指定されたRTを含んでいるかを知る関数（取得のみ）。
        /// </summary>
        /// <param name="lStartRT">final RT_start</param>
        /// <param name="lEndRT">final RT_end</param>
        private IoModuleResult GetCorrectStartEndTimeIncludedRT(LabSolutionsGCMSParametersObject labsolgcmsParam, ref Int64 lStartRT, ref Int64 lEndRT, Int32 rt) {

            long lCurrentStartRT, lCurrentEndRT;
            IoModuleResult bRC = GetStartEndTimeIncludedRT(labsolgcmsParam, out lCurrentStartRT, out lCurrentEndRT, rt);
            // On success, the caller's incoming lStartRT and lEndRT are passed in with the range
            // taken from the data, and the combined result is written back into the same refs.
            if (Tool.Succeeded(bRC)) {

                /* 実際のデータから取得できる */

                /* ユーザが再設定した範囲（UI上で変更できる範囲） */
                GetStartEndAndTime(lCurrentStartRT, lCurrentEndRT, lStartRT, lEndRT, out lStartRT, out lEndRT);
                return bRC;
            }

            // On failure, both bounds are set to 0 instead of keeping the caller's input.
            lStartRT = 0;
            lEndRT = 0;
            return bRC;
        }
    }
}
