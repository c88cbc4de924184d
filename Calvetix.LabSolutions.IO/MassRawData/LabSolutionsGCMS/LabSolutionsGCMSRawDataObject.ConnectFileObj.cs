/*
 * Connects a GCMS raw-data file to this container. It builds a fresh main helper for the file,
 * loads its wrapper assembly, and wraps the Status stream in a loader that the helper reads. When
 * the helper reports an older format, it also wraps the Scan Group Index and Retention Time
 * streams and passes all three loaders to a conversion step. Each step runs only while the
 * previous IoModuleResult succeeded, and any streams and loaders opened are then closed and
 * disposed. Averaged scan retrieval returns not-implemented, and event counts come from a
 * per-segment helper.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// GCMS形式のRawData格納用クラス
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// 操作対象となるFileObject情報をvbRawDataMainクラスにセットします。
        /// </summary>
        /// <param name="fileObj">FileObjectクラス（nullの場合はDisconnect）</param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            // 親クラスContainerのプロパティにセット
            base.ConnectFileObj(fileObj);

            // VBのVBRawDataMainクラスのインスタンスを生成
            _labsolutionsgcmsRawDataMain = new LabSolutionsGCMSRawDataMain(this._fileObj, this);
            // Called on the newly created helper before any wrapper class is requested from it
            // below.
            _labsolutionsgcmsRawDataMain.LoadWrapperAssembly();

            // 構成要素
            dynamic objStatus = null;
            // The loaders stay null unless their wrapper is created, and the conversion guard and
            // the cleanup below both test for null.
            dynamic objRT = null;
            dynamic objIndex = null;
            // 構成要素
            System.Runtime.InteropServices.ComTypes.IStream streamStatus = null;
            System.Runtime.InteropServices.ComTypes.IStream streamRT = null;
            System.Runtime.InteropServices.ComTypes.IStream streamIndex = null;

            // "Status"の構成要素のストリームから .NETのStreamオブジェクトを生成し、
            // CreateWrapperClass()メソッドに渡す。GCMSStreamLoaderクラスのインスタンスが返る。
            // （vbRawDataMain内部では構成要素「Status」の「Console Information」の情報をもつクラスに対応づける。）
            IoModuleResult ret = GetStream(STMN_GCMSRAWDATA_STATUS, out streamStatus);
            // If GetStream succeeds but yields a null stream, ret stays successful and objStatus
            // stays null, so LoadStatus still runs with a null loader.
            if (ret.Succeeded() && streamStatus != null)
            {
                ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref objStatus, streamStatus);
            }

            // LoadStatus()メソッドに渡す。
            if (ret.Succeeded())
            {
                // This result decides whether the format check runs at all, so a Status load
                // failure skips every older-format step.
                ret = _labsolutionsgcmsRawDataMain.LoadStatus(objStatus);
            }

            // 旧形式の場合は、さらに以下処理を行う
            if (ret.Succeeded() && !_labsolutionsgcmsRawDataMain.IsCurrentFormatVersion())
            {
                // "Scan Group Index"のストリームから .NETのStreamオブジェクトを生成し、
                // CreareWrapperClass()メソッドを呼び、GCMSStreamLoaderクラスのインスタンスを得る。
                // （vbRawDataMain内部では構成要素「Scan Group Index」の「Scan Group Index Table」の情報をもつクラスに対応づける。）
                ret = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out streamIndex);
                // A failure here leaves ret failed, so the Retention Time stream is never opened
                // and conversion is skipped.
                if (ret.Succeeded() && streamIndex != null)
                {
                    ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref objIndex, streamIndex);
                }

                if (ret.Succeeded())
                {
                    // "Retention Time"にも同様の処理を行う。
                    // （vbRawDataMain内部では構成要素「Retention Time」の「Retention Time Index」の情報をもつクラスに対応づける。）
                    ret = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out streamRT);
                    if (ret.Succeeded() && streamRT != null)
                    {
                        ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref objRT, streamRT);
                    }
                }

                // ret holds the first failing step's result, because each later step is skipped
                // once ret fails.
                if (ret.Succeeded())
                {
                    // 上記のGCMSStreamLoaderを各引数に取り ConvertToNewVersion()を呼び出し、
                    // Status、Scan Group Index、Retention Timeのサイズの値など、新形式に移し変える。
                    if (objStatus != null
                        && objIndex != null
                        && objRT != null)
                    {
                        // Runs only when all three loaders exist. If any stream came back null,
                        // conversion is skipped while ret still reports success.
                        ret = _labsolutionsgcmsRawDataMain.ConvertToNewVersion(objStatus, objIndex, objRT);
                    }
                }
            }

            // .NETのIStreamをRelease
            if (streamStatus != null)
            {
                // The cleanup runs after both successful and failed steps, because nothing above
                // returns early.
                this.CloseStream(streamStatus);
                streamStatus = null;
            }
            if (streamRT != null)
            {
                this.CloseStream(streamRT);
                streamRT = null;
            }
            if (streamIndex != null)
            {
                this.CloseStream(streamIndex);
                streamIndex = null;
            }

            // GCMSStreamLoaderを破棄
            if (objStatus != null)
            {
                // Dispose is resolved at runtime because the loaders are dynamic wrapper objects.
                objStatus.Dispose();
                objStatus = null;
            }
            if (objRT != null)
            {
                objRT.Dispose();
                objRT = null;
            }
            if (objIndex != null)
            {
                objIndex.Dispose();
                objIndex = null;
            }
        }

        /// <summary>
        /// 空読み取り取得
        /// </summary>
        /// <param name="massSpectrum">質量スペクトル格納クラス</param>
        /// <param name="scanNoList">スキャン番号リスト</param>
        /// <param name="isCentroid">重心化フラグ</param>
        /// <param name="retTimeList">リテンションタイムリスト</param>
        /// <param name="loopTimeList">ループタイムリスト</param>
        /// <param name="bProfile">プロファイルデータを隠蔽しない場合はtrue、隠蔽する場合はfalse</param>
        /// <returns></returns>
        public override IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid,
                                                           List<int> retTimeList, List<int> loopTimeList, bool bProfile)
        {
            massSpectrum = null;
            // Every argument is ignored, and callers always get a null spectrum with E_NOTIMPL.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// スキャン数取得
        /// </summary>
        /// <param name="segmentNo">セグメント番号</param>
        /// <returns>スキャン数</returns>
        public override short GetEventCount(short segmentNo)
        {
            // The segment number is passed through unchanged to the helper that counts events in
            // that segment.
            return GetEventCountInSegment(segmentNo);
        }
    }
}
