/*
 * Converts between retention time (in 0.01-minute units), scan numbers and segment numbers for
 * GCMS raw data, applying the MS detector delay time. The public methods first ask the main data
 * object to load the detector delay. Segment lookup subtracts that delay from the time before
 * searching, and scan-to-time conversion adds it afterwards. The private scan lookup loads the
 * status stream and then the retention-time stream into wrapper objects and asks the main object
 * to convert. Afterwards it closes the streams and disposes the wrappers.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// 機種ごとに実装が必要な関数群です。
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// 保持時間を指定して、スキャン番号を取得するヘルパー関数です。
        /// </summary>
        /// <param name="scanNo">スキャン番号</param>
        /// <param name="rt">保持時間。0.01分単位</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>IoModuleResult型の結果コード</returns>
        private IoModuleResult RTimeToScanHelper(out uint scanNo, int rt, short eventNo)
        {
            // The result is chained through each step, so the first failure skips every later load
            // but still falls through to the cleanup below.
            IoModuleResult result;
            scanNo = 0;

            // A negative event number returns before any stream is opened, and event 0 is treated
            // as event 1.
            if (eventNo < 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (eventNo == 0)
            {
                eventNo = 1;
            }

            dynamic status = null;
            dynamic retTime = null;
            System.Runtime.InteropServices.ComTypes.IStream iStreamStatus = null;
            System.Runtime.InteropServices.ComTypes.IStream iStreamRetTime = null;

            // ステータスストリームの読み込み
            result = GetStream(STMN_GCMSRAWDATA_STATUS, out iStreamStatus);
            // If the stream comes back null with a success code, status stays null and LoadStatus
            // is skipped, but the retention-time stage still runs.
            if ((result.Succeeded() == true) && (iStreamStatus != null))
            {
                result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref status, iStreamStatus);
            }
            if (result.Succeeded() == true)
            {
                if (status != null)
                {
                    result = _labsolutionsgcmsRawDataMain.LoadStatus(status);
                }
            }

            // 保持時間情報の取得
            if (result.Succeeded() == true)
            {
                // Reached only if the status stream and its load succeeded.
                result = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out iStreamRetTime);
                if ((result.Succeeded() == true) && (iStreamRetTime != null))
                {
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref retTime, iStreamRetTime);
                }
            }
            if (result.Succeeded() == true)
            {
                // If the retention-time wrapper is null, no conversion happens, so scanNo remains
                // 0 even though the result may still report success.
                if (retTime != null)
                {
                    result = _labsolutionsgcmsRawDataMain.LoadRetTime(retTime);
                    if (result.Succeeded() == true)
                    {
                        result = _labsolutionsgcmsRawDataMain.RTimeToScan(out scanNo, rt, eventNo);
                    }
                }
            }

            // Cleanup runs on every path past the argument check, so a stream opened before a
            // later failure is still closed.
            if (iStreamStatus != null)
            {
                CloseStream(iStreamStatus);
                iStreamStatus = null;
            }
            if (iStreamRetTime != null)
            {
                CloseStream(iStreamRetTime);
                iStreamRetTime = null;
            }

            // The wrappers are disposed only after their underlying streams have been closed.
            if (status != null)
            {
                status.Dispose();
                status = null;
            }
            if (retTime != null)
            {
                retTime.Dispose();
                retTime = null;
            }

            return result;
        }

        // API 詳細は別紙 API宣言書を参照

        /// <summary>
        /// 時間からセグメントナンバーを取得します。LoadWorkStatus()を実行した後に使用して下さい。
        /// </summary>
        /// <param name="segmentNo">セグメントナンバー</param>
        /// <param name="rt">時間（0.01分）</param>
        /// <returns>IoModuleResult型の結果コード</returns>
        public override IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            segmentNo = 0;

            // The delay must be loaded before SubDelayTime uses it; on failure, segmentNo stays 0
            // and no lookup is made.
            IoModuleResult result = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            if (result.Succeeded() == true)
            {
                // The caller's time includes the detector delay, so it is shifted back by that
                // delay before the segment search.
                rt = _labsolutionsgcmsRawDataMain.SubDelayTime(rt);
                result = RTimeToSegmentHelper(out segmentNo, rt);
            }

            return result;
        }

        /// <summary>
        /// 時間からセグメントナンバーを取得します。LoadWorkStatus()を実行した後に使用して下さい。
        /// </summary>
        /// <param name="segmentNo">セグメントナンバー</param>
        /// <param name="rt">時間（0.01分）</param>
        /// <returns>IoModuleResult型の結果コード</returns>
        private IoModuleResult RTimeToSegmentHelper(out short segmentNo, int rt)
        {
            segmentNo = 0;
            // Forwards the time to the main object unchanged, so callers must pass a time that is
            // already delay-corrected.
            return _labsolutionsgcmsRawDataMain.RTimeToSegment(out segmentNo, rt);
        }

        /// <summary>
        /// 装置内部のディレイタイムを取得する。
        /// </summary>
        /// <param name="delayTime">ディレイタイム。0.01分単位</param>
        /// <returns>IoModuleResult型の結果コード</returns>
        public override IoModuleResult GetInternalDelayTime(out int delayTime)
        {
            delayTime = 0;
            // GetDelayTime is read only after a successful load; on failure, delayTime is returned
            // as 0 along with the error code.
            IoModuleResult result = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            if (result.Succeeded() == true)
            {
                delayTime = _labsolutionsgcmsRawDataMain.GetDelayTime();
            }
            return result;
        }

        /// <summary>
        /// スキャン番号から保持時間を取得します。
        /// </summary>
        /// <param name="rt">時間</param>
        /// <param name="scanNo">スキャンナンバー</param>
        /// <returns>IoModuleResult型の結果コード</returns>
        public override IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            rt = 0;

            // The raw scan time is computed first, and the delay is added afterwards. If loading
            // the delay fails, rt keeps the unadjusted value while the result reports the failure.
            IoModuleResult result = ScanToRTimeHelper(out rt, scanNo);
            if (result.Succeeded() == true)
            {
                result = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
                if (result.Succeeded() == true)
                {
                    rt = _labsolutionsgcmsRawDataMain.AddDelayTime(rt);
                }
            }

            return result;
        }
    }
}
