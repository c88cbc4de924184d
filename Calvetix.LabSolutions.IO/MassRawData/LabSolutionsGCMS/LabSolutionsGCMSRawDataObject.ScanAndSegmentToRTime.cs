/*
 * Converts scan and segment numbers to retention times in milliseconds, and reads the stored
 * mass-parameter bytes for this raw-data object. Each conversion opens compound-file streams,
 * wraps each one in a "GCMSStreamLoader" object and has _labsolutionsgcmsRawDataMain load it. Only
 * then is the main object queried, so status must be loaded first and, for scans, retention-time
 * data as well. Streams and loaders are released on every path. Segment times are then passed
 * through the MS detector delay adjustment.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;
using static Calvetix.LabSolutions.IO.Generic.Tool;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// LabSolutionsGCMSRawData Class
    ///    システムラッパークラス
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// スキャン番号からリテンションタイムの取得(ヘルパー)
        /// </summary>
        /// <param name="rt">リテンションタイム[ms]</param>
        /// <param name="scanNo">スキャン番号</param>
        /// <returns>結果</returns>
        private IoModuleResult ScanToRTimeHelper(out int rt, uint scanNo)
        {
            // rt stays 0 unless the final ScanToRTime call runs, so a caller sees 0 on any earlier
            // failure.
            rt = 0;

            // 取得したオブジェクトのクリア
            dynamic loader = null;
            dynamic retentionTimeLoader = null;

            IStream stream = null;
            IStream streamRT = null;

            // GCMSのロード
            var result = GetStream(STMN_GCMSRAWDATA_STATUS, out stream);
            // If the stream comes back null with a success code, loader stays null and every later
            // step is skipped. The method then returns that success code with rt still 0.
            if ((Succeeded(result)) && (stream != null))
            {
                // ロードオブジェクトの作成
                result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref loader, stream);
            }

            if (Succeeded(result))
            {
                if (loader != null)
                {
                    // ロード
                    result = _labsolutionsgcmsRawDataMain.LoadStatus(loader);
                }
            }

            // The retention-time stream is opened only after status loads, so ScanToRTime works on
            // both loaded sets together.
            if (Succeeded(result))
            {
                // RetTimeのロード
                result = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out streamRT);
                if ((Succeeded(result)) && (streamRT != null))
                {
                    // ロードオブジェクトの作成
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref retentionTimeLoader, streamRT);
                }

            }
            if (Succeeded(result))
            {
                if (retentionTimeLoader != null)
                {
                    // ロード
                    result = _labsolutionsgcmsRawDataMain.LoadRetTime(retentionTimeLoader);
                    if (Succeeded(result))
                    {
                        // This is reached only when status and retention-time data have both
                        // loaded in this call.
                        result = _labsolutionsgcmsRawDataMain.ScanToRTime(out rt, scanNo);
                    }
                }
            }

            // 後始末
            if (stream != null)
            {
                // Streams are closed before the loaders that wrap them are disposed. Cleanup runs
                // whatever result came back, and result is not changed by it.
                CloseStream(stream);
                stream = null;
            }

            // 後始末
            if (streamRT != null)
            {
                CloseStream(streamRT);
                streamRT = null;
            }

            if (loader != null)
            {
                loader.Dispose();
                loader = null;
            }

            if (retentionTimeLoader != null)
            {
                retentionTimeLoader.Dispose();
                retentionTimeLoader = null;
            }

            return result;
        }

        /// <summary>
        /// セグメント番号からリテンションタイムの取得
        /// </summary>
        /// <param name="startRT">始めのリテンションタイム[ms]</param>
        /// <param name="endRT">終わりのリテンションタイム[ms]</param>
        /// <param name="segmentNo">セグメント番号[1～]</param>
        /// <returns>結果</returns>
        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;

            // The helper returns raw segment bounds, and the delay is applied only afterwards. A
            // failure in the helper returns its code with both times at 0.
            IoModuleResult result = SegmentToRTimeHelper(out startRT, out endRT, segmentNo);
            if (Succeeded(result))
            {
                // The detector delay must be fetched before AddDelayTime is used. If the fetch
                // fails, its failure code is returned and the unadjusted bounds stay in the out
                // parameters.
                result = this._labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
                if (Succeeded(result))
                {
                    // Both bounds are shifted the same way, so the width of the segment window is
                    // kept.
                    startRT = this._labsolutionsgcmsRawDataMain.AddDelayTime(startRT);
                    endRT = this._labsolutionsgcmsRawDataMain.AddDelayTime(endRT);
                }
            }
            return result;
        }

        /// <summary>
        /// セグメント番号からリテンションタイムの取得(ヘルパー)
        /// </summary>
        /// <param name="startRT">始めのリテンションタイム[ms]</param>
        /// <param name="endRT">終わりのリテンションタイム[ms]</param>
        /// <param name="segmentNo">セグメント番号[1～]</param>
        /// <returns>結果</returns>
        private IoModuleResult SegmentToRTimeHelper(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;

            // セグメント番号データのチェック
            if ((segmentNo <= 0) || (segmentNo > GetSegmentMax()))
            {
                // With no segments at all, any number yields S_OK and 0..0. Otherwise an
                // out-of-range number is rejected; for example, a maximum of 3 and segmentNo 4 (or
                // 0) give E_INVALIDARG.
                if( GetSegmentMax() == 0 )
                {
                    return IoModuleResult.S_OK;
                }
                else
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }

            IStream stream;
            var result = GetStream(STMN_GCMSRAWDATA_STATUS, out stream);
            if ((Succeeded(result)) && (stream != null))
            {
                dynamic loader = null;

                // ロードオブジェクトの作成
                result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref loader, stream);
                if ((Succeeded(result)) && (loader != null))
                {
                    // ロード
                    result = _labsolutionsgcmsRawDataMain.LoadStatus(loader);
                    if (Succeeded(result))
                    {
                        // データチェック
                        result = _labsolutionsgcmsRawDataMain.SegmentToRTime(out startRT, out endRT, segmentNo);
                    }

                    // The loader is disposed whether or not LoadStatus or SegmentToRTime
                    // succeeded.
                    loader.Dispose();
                }
            }

            CloseStream(stream);
            stream = null;

            return result;
        }

        /// <summary>
        /// MassParametersをXmlにしてシリアライズする
        /// </summary>
        /// <returns></returns>
        public override byte[] SerializeMassParameters()
        {
            byte[] array = null;

            IStream stream = null;
            // The storage is opened with false, and the method returns null when either the
            // storage or the mass-parameters stream is missing.
            var storage = GetMyStorage(false);
            if (storage != null)
            {
                stream = CompoundFile.OpenStream(storage, STMN_LABSOLUTIONSGCMSRAWDATA_MASSPARAMETERS);
                if (stream != null)
                {
                    // The stream's bytes are returned as stored, with no parsing or conversion
                    // here.
                    array = CompoundFile.ReadStream(stream);
                }
                CompoundFile.CloseStream(stream);
            }
            stream = null;

            return array;
        }

        /// <summary>
        /// イベントテーブルに登録されているイベントのリテンションタイムリストを任意の標準リテンションタイムに従って比例配
        /// 分し直す
        /// </summary>
        /// <param name="newRtList">再計算後のリテンションタイムリスト</param>
        /// <param name="rtList">再計算前のリテンションタイムリスト</param>
        /// <param name="standardRt">任意の標準リテンションタイム</param>
        /// <param name="convertEventNo">変換するイベント番号</param>
        /// <returns> 最終的な結果 </returns>
        public override IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo)
        {
            // The constructor copies the elements, so the caller gets a separate list with the
            // same values. A null rtList makes it throw ArgumentNullException.
            newRtList = new List<int>(rtList);
            // The times are left unconverted and E_NOTIMPL is returned, whatever standardRt and
            // convertEventNo are.
            return IoModuleResult.E_NOTIMPL;
        }
    }
}
