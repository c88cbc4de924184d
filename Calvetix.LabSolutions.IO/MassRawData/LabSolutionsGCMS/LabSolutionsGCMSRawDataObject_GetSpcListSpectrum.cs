/*
 * Fetches an averaged mass spectrum and its spectrum list in one call from GC/MS raw data. It
 * first reads a hydrogen compensation value and the spectrum display conditions, and returns at
 * once if either read fails. It then opens five named raw-data streams in a fixed order and wraps
 * each in a "GCMSStreamLoader" wrapper. The five wrappers go to the main object's
 * GetSpcListSpectrum together with the compensation value and a saturated-spectrum exclusion flag.
 * Streams are then closed and wrappers disposed, after which the spectrum is converted to display
 * format and tagged with its ionization type.
 */
using System.Collections.Generic;
using System.IO.Compression;
using static Calvetix.LabSolutions.IO.Generic.Tool;
using CSIoResult = Calvetix.LabSolutions.IO.Generic.IoModuleResult;
using static Calvetix.LabSolutions.IO.Generic.IoModuleResult;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        #region GetSpcListSpectrum

        /// <summary>
        /// 平均化質量スペクトルおよびリスト同時取得
        /// </summary>
        /// <remarks>測定時間を指定してスペクトルとリストデータを返却する。
        /// ユーザーがデータファイルの先頭から指定した時間
        /// ※ピークトップ（最高スキャン）の時間を設定権アンプリ本体に拠る。</remarks>
        /// <param name="spectrum">スペクトルデータ</param>
        /// <param name="spcList">スペクトルリストデータ</param>
        /// <param name="bProfile">尖鋭データか否か</param>
        /// <param name="averagedScanList">平均化に採用されているスキャン番号一覧</param>
        /// <param name="retTimeList">平均化に採用されている時間のリスト</param>
        /// <param name="loopTimeList">平均化に採用されている時間のリスト(重複時刻を含む)</param>
        /// <returns>インターフェース関数呼び出しの戻り値</returns>
        private CSIoResult GetSpcListSpectrumHelper(MassSpectrumObject spectrum,
            MassSpecListObject spcList, bool bProfile,
            List<uint> averagedScanList, List<int> retTimeList, List<int> loopTimeList)
        {
            //水素化補正値取得
            double dHitenKankyakuValue = 0;
            // The compensation value read here is later passed into the averaging call; a failure
            // returns before any stream is opened, so there is nothing to release.
            var retResult = GetHydrogenCompensation(ref dHitenKankyakuValue);
            if (retResult.Failed())
            {
                return retResult;
            }

            /* スペクトル表示条件構造体取得 */
            MassSpcForm spcFormObj = null;
            // This also returns before any stream exists; spcFormObj later supplies the saturation
            // exclusion flag (true only when ExclusionSaturatedSpectrum is 1) and is handed to
            // ConvertSpcFormat.
            retResult = _labsolutionsgcmsRawDataMain.GetSpcForm(out spcFormObj);
            if (retResult.Failed())
            {
                return retResult;
            }

            //飽和スペクトル除外フラグ取得
            bool bUnsaturationSpc = (1 == spcFormObj.ExclusionSaturatedSpectrum) ? true : false;

            //各ストリームハンドラ
            dynamic objStreamLoaderHandle = null;
            // Every handle starts as null so that the cleanup section can tell which wrappers were
            // actually created; after a failure, the wrappers that were never reached stay null.
            dynamic objDatafileReaderHandle = null;
            dynamic gcmsDataFileReader = null;
            dynamic objDatafileReaderHandleScanIndex = null;
            dynamic objDatafileReaderHandleSpectrumIndex = null;
            // Streams also start as null, because any of them may never be opened if an earlier
            // step fails.
            IStream fsGcmsStatus = null;
            IStream fsGcmsRetentiontime = null;
            IStream fsGcmsRawdata = null;
            IStream fsGcmsScanIndex = null;
            IStream fsGcmsSpectrumIndex = null;

            // ストリーム名指定でGCMSRawDataの各ストリームを取得する
            retResult = GetStream(STMN_GCMSRAWDATA_STATUS, out fsGcmsStatus);
            // If GetStream succeeds but yields a null stream, no wrapper is built and retResult
            // still reads success; the all-handles check before the averaging call then decides
            // what happens.
            if (retResult.Succeeded() && (fsGcmsStatus != null))
            {
                retResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref objStreamLoaderHandle, fsGcmsStatus);
            }
            // Each later stream is opened only while every earlier step has succeeded, so the
            // first failure stops further opening and retResult carries that failure through to
            // the return.
            if (retResult.Succeeded())
            {
                retResult = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out fsGcmsRetentiontime);
                if (retResult.Succeeded() && (fsGcmsRetentiontime != null))
                {
                    retResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref objDatafileReaderHandle, fsGcmsRetentiontime);
                }
            }
            if (retResult.Succeeded())
            {
                retResult = GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out fsGcmsRawdata);
                if (retResult.Succeeded() && (fsGcmsRawdata != null))
                {
                    retResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsDataFileReader, fsGcmsRawdata);
                }
            }
            if (retResult.Succeeded())
            {
                retResult = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out fsGcmsScanIndex);
                if (retResult.Succeeded() && (fsGcmsScanIndex != null))
                {
                    retResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref objDatafileReaderHandleScanIndex, fsGcmsScanIndex);
                }
            }
            if (retResult.Succeeded())
            {
                retResult = GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out fsGcmsSpectrumIndex);
                if (retResult.Succeeded() && (fsGcmsSpectrumIndex != null))
                {
                    retResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref objDatafileReaderHandleSpectrumIndex, fsGcmsSpectrumIndex);
                }
            }
            /* --------------------スペクトル平均化情報一括取得-------------------- */
            if (retResult.Succeeded())
            {
                // All five wrappers must exist; if any is null while the result reads success, the
                // averaging call is skipped and retResult keeps its current value.
                if ((null != objStreamLoaderHandle) &&
                    (null != objDatafileReaderHandle) &&
                    (null != gcmsDataFileReader) &&
                    (null != objDatafileReaderHandleScanIndex) &&
                    (null != objDatafileReaderHandleSpectrumIndex))
                {
                    // The wrappers are passed in the order status, retention time, raw data,
                    // scan-group index and spectrum index, and this call fills spcList and
                    // spectrum.
                    retResult = _labsolutionsgcmsRawDataMain.GetSpcListSpectrum(objStreamLoaderHandle,
                                objDatafileReaderHandle,
                                gcmsDataFileReader,
                                objDatafileReaderHandleScanIndex,
                                objDatafileReaderHandleSpectrumIndex,
                                dHitenKankyakuValue, bUnsaturationSpc,
                                spcList,
                                spectrum);
                }
            }

            //オブジェクト削除処理（共通）
            if (fsGcmsStatus != null)
            {
                // Cleanup runs on every path that reaches this point, success or failure: all
                // streams are closed first, then all wrappers are disposed, and each variable is
                // reset to null.
                CloseStream(fsGcmsStatus);
                fsGcmsStatus = null;
            }
            if (fsGcmsRetentiontime != null)
            {
                CloseStream(fsGcmsRetentiontime);
                fsGcmsRetentiontime = null;
            }
            if (fsGcmsRawdata != null)
            {
                CloseStream(fsGcmsRawdata);
                fsGcmsRawdata = null;
            }
            if (fsGcmsScanIndex != null)
            {
                CloseStream(fsGcmsScanIndex);
                fsGcmsScanIndex = null;
            }
            if (fsGcmsSpectrumIndex != null)
            {
                CloseStream(fsGcmsSpectrumIndex);
                fsGcmsSpectrumIndex = null;
            }
            if (objStreamLoaderHandle != null)
            {
                // Dispose is bound at runtime because the handle is dynamic, so a wrapper without
                // Dispose would fail only when this line runs.
                objStreamLoaderHandle.Dispose();
                objStreamLoaderHandle = null;
            }
            if (objDatafileReaderHandle != null)
            {
                objDatafileReaderHandle.Dispose();
                objDatafileReaderHandle = null;
            }
            if (gcmsDataFileReader != null)
            {
                gcmsDataFileReader.Dispose();
                gcmsDataFileReader = null;
            }
            if (objDatafileReaderHandleScanIndex != null)
            {
                objDatafileReaderHandleScanIndex.Dispose();
                objDatafileReaderHandleScanIndex = null;
            }
            if (objDatafileReaderHandleSpectrumIndex != null)
            {
                objDatafileReaderHandleSpectrumIndex.Dispose();
                objDatafileReaderHandleSpectrumIndex = null;
            }


            //----------質量電荷比リスト取得

            if (spcFormObj != null)
            {
                // The spectrum is converted to the display format only after every stream and
                // wrapper has been released, and only when every step succeeded; the converted
                // result then becomes the value returned to the caller.
                if (retResult.Succeeded())
                {
                    retResult = ConvertSpcFormat(spectrum, ref spcFormObj);
                }
                // IfKind is set whenever spcFormObj is non-null, even when an earlier step failed,
                // because this line sits outside the success check.
                spectrum.IfKind = GetIonizationType();
            }

            // The returned value is the first failure met along the way or, when every step
            // succeeded, the result of ConvertSpcFormat.
            return retResult;
        }
        #endregion
    }
}
