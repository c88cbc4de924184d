/*
 * Implements the GC-MS raw data object's queries for dependent scans, the loop top, multiple mass
 * chromatograms, precursor lists and subtracted spectra. The dependent-scan and precursor queries
 * return empty lists with S_OK, and the multi-chromatogram query returns an empty list with
 * E_UNSUPPORTEDFILE. GetLoopTop and the subtract-spectrum method first load the MS detector delay
 * time through _labsolutionsgcmsRawDataMain, then shift their retention times with SubDelayTime
 * before calling a helper. GetLoopTopHelper opens the status and retention-time streams, wraps
 * each in a "GCMSStreamLoader" wrapper, loads both into the main object, asks it for the loop top,
 * and then releases everything. Each loading step runs only while the previous result has
 * succeeded.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// 任意のスキャンについて、依存スキャン番号のリストを取得する
        /// </summary>
        /// <param name="startRT">
        /// 依存スキャン番号リストを取得する任意のスキャンの保持時間の始点</param>
        /// <param name="endRT">
        /// 依存スキャン番号リストを取得する任意のスキャンの保持時間の終点</param>
        /// <param name="eventNo">Event番号</param>
        /// <param name="dependentScanList">依存スキャン番号のリスト</param>
        /// <param name="precursorMz">Precursor m/z</param>
        internal override IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList)
        {
            // The arguments are not read, so callers always get an empty list and a success
            // result.
            dependentScanList = new List<uint>();   //関数の戻り値を初期化
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// スキャン番号がfromRTime以後でトップとなるスキャン番号を取得する
        /// </summary>
        /// <param name="scanNo">スキャン番号</param>
        /// <param name="fromRTime">保持時間取得基準値</param>
        public override IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
        {
            scanNo = 0;
            // If loading the delay time fails, scanNo stays 0 and that error result is returned
            // without a lookup.
            IoModuleResult retVal = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            if (Tool.Succeeded(retVal))
            {
                // fromRTime is passed by value, so the corrected time affects only this call and
                // the helper.
                fromRTime = _labsolutionsgcmsRawDataMain.SubDelayTime(fromRTime);		// 検出器による遅延時間を差し引いた分補正する
                retVal = GetLoopTopHelper(out scanNo, fromRTime);
            }
            return retVal;
        }

        /// <summary>
        /// The search needs both status and retention-time data loaded into
        /// _labsolutionsgcmsRawDataMain; the streams and wrappers are local and released before
        /// returning.
        /// </summary>
        private IoModuleResult GetLoopTopHelper(out uint scanNo, int fromRTime)
        {
            scanNo = 0;
            dynamic wrapperStatus = null;	//ステータスデータ格納用
            dynamic wrapperRetTime = null;   //RetTimeデータ格納用
            IStream statusStream = null;
            IStream retTimeStream = null;

            //ステータスデータクラスの作成
            IoModuleResult retVal = GetStream(STMN_GCMSRAWDATA_STATUS, out statusStream);
            // If GetStream succeeds but gives a null stream, no wrapper is created, the status
            // load is skipped and retVal stays successful, so the retention-time steps below still
            // run.
            if (Tool.Succeeded(retVal) && statusStream != null)
            {
                retVal = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperStatus, statusStream);
            }
            if (Tool.Succeeded(retVal) && wrapperStatus != null)
            {
                retVal = _labsolutionsgcmsRawDataMain.LoadStatus(wrapperStatus);
            }

            //RetTimeデータクラスの作成
            if (Tool.Succeeded(retVal))
            {
                // Runs only when every status step has succeeded.
                retVal = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out retTimeStream);
                if (Tool.Succeeded(retVal) && retTimeStream != null)
                {
                    retVal = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperRetTime, retTimeStream);
                }
            }
            // If the retention-time wrapper was not created, GetLoopTop is not called and scanNo
            // stays 0 even when retVal reports success.
            if (Tool.Succeeded(retVal) && wrapperRetTime != null)
            {
                retVal = _labsolutionsgcmsRawDataMain.LoadRetTime(wrapperRetTime);
                if (Tool.Succeeded(retVal))
                {
                    retVal = _labsolutionsgcmsRawDataMain.GetLoopTop(out scanNo, fromRTime);
                }
            }

            // Cleanup runs whether or not the steps above succeeded: streams are closed first,
            // then wrappers are disposed. Setting the locals to null marks each as released.
            if (statusStream != null)
            {
                CloseStream(statusStream);
                statusStream = null;
            }
            if (retTimeStream != null)
            {
                CloseStream(retTimeStream);
                retTimeStream = null;
            }

            if (wrapperStatus != null)
            {
                // wrapperStatus is dynamic, so this Dispose call is bound at run time.
                wrapperStatus.Dispose();
                wrapperStatus = null;
            }

            if (wrapperRetTime != null)
            {
                wrapperRetTime.Dispose();
                wrapperRetTime = null;
            }
            return retVal;
        }



        /// <summary>
        /// 複数のマスクロマトグラムを取得する
        /// </summary>
        /// <param name="massChromList">マスクロマトグラムのリスト</param>
        /// <param name="mcCount">クロマトグラム数</param>
        /// <param name="startRT">開始リテンションタイム</param>
        /// <param name="endRT">終了リテンションタイム</param>
        /// <param name="tranitionList">M/Z値に対応するデータポイント番号（0～4095）</param>
        /// <param name="eventNo">Event番号</param>
        internal override IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT, List<MzTransition> tranitionList, short eventNo)
        {
            // The arguments are not read; an empty list is returned together with the
            // unsupported-file result.
            massChromList = new List<MassChromatogramObject>();
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 依存スキャンに対応するprecursorイオンm/z値のリストを取得する
        /// </summary>
        /// <param name="startRT">開始リテンションタイム</param>
        /// <param name="endRT">終了リテンションタイム</param>
        /// <param name="eventNo">Eventナンバー</param>
        /// <param name="precursorMzAry">precursorイオンm/zリスト</param>
        internal override IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry)
        {
            // The arguments are not read, so the precursor list is always empty with a success
            // result.
            precursorMzAry = new List<int>();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 指定したスペクトルからリストに存在するスペクトルを引いたものを求める
        /// </summary>
        /// <param name="spectrum">返却するスペクトル</param>
        /// <param name="spcList">標品スペクトル情報</param>
        /// <param name="subtractList">差し引きスペクトルリスト</param>
        /// <param name="bProfile">差し引きスペクトルをプロファイル表示モードで求めるかどうか</param>
        internal override IoModuleResult GetSpcListSpectrumWithSubtractInfo(out MassSpectrumObject spectrum, MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList, bool bProfile)
        {
            // Created before the delay check, so the caller receives an empty spectrum, not null,
            // when that check fails.
            spectrum = new MassSpectrumObject();
            IoModuleResult retVal = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            if (Tool.Succeeded(retVal))
            {
                // Top, start and end times of both the raw and background spectra are rewritten on
                // the objects reachable from spcList, so the delay correction is applied to that
                // input.
                spcList.RawSpc.TopRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.RawSpc.TopRetentionTime);            // 検出器による遅延時間を差し引いた分補正する
                spcList.RawSpc.StartRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.RawSpc.StartRetentionTime);        // 検出器による遅延時間を差し引いた分補正する
                spcList.RawSpc.EndRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.RawSpc.EndRetentionTime);            // 検出器による遅延時間を差し引いた分補正する
                spcList.BackSpc.TopRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.BackSpc.TopRetentionTime);          // 検出器による遅延時間を差し引いた分補正する
                spcList.BackSpc.StartRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.BackSpc.StartRetentionTime);      // 検出器による遅延時間を差し引いた分補正する
                spcList.BackSpc.EndRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.BackSpc.EndRetentionTime);          // 検出器による遅延時間を差し引いた分補正する
                // The helper fills the spectrum object created above, and its result becomes this
                // method's result.
                retVal = GetSpcListSpectrumWithSubtractInfoHelper(spectrum, spcList, subtractList, bProfile);
            }
            return retVal;
        }
    }
}
