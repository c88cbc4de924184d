/*
 * Answers scan-navigation, segment-count and spectrum queries for a GC/MS raw data file by
 * delegating to the shared _labsolutionsgcmsRawDataMain object. The next-scan and segment-count
 * queries follow the same sequence. They fetch the status stream and wrap it in a
 * "GCMSStreamLoader" object created by name. They load status into the main object, query it, then
 * dispose the wrapper and close the stream. The spectrum query first shifts the retention times in
 * the given scan list by the detector delay, then hands off to GetSpcListSpectrumHelper. The
 * remaining members only assign default outputs and return a fixed result code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// LabSolutions GC/MS 用のIoモジュールの Raw Data Object クラス
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// スキャン番号を指定して、次のスキャン番号を取得する
        /// </summary>
        /// <param name="scanNo"></param>
        /// <param name="direction"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            // Stays zero if getting the stream, creating the wrapper or loading status fails, so
            // zero is what the caller sees in each of those cases.
            uint nextScanNo = 0;

            // APIでエラーになる場合に備えて、ストリームをとりなおす
            IStream statusStream;
            IoModuleResult result = _labsolutionsgcmsRawDataMain.GetStream(STMN_GCMSRAWDATA_STATUS, out statusStream);

            // The wrapper is only built when the call reports success and also hands back a
            // non-null stream.
            if (Tool.Succeeded(result) && statusStream != null)
            {
                {
                    dynamic retReference = null;
                    // The wrapper is created by name and reached through dynamic, so its
                    // LoadStatus and Dispose members are bound only at run time.
                    result = (IoModuleResult)_labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref retReference, statusStream);

                    if (Tool.Succeeded(result) && retReference != null)
                    {
                        {
                            dynamic retObj = retReference;
                            // LoadStatus fills _labsolutionsgcmsRawDataMain from the stream; the
                            // query below reads that loaded state, which is why it runs only after
                            // this call succeeds.
                            result = (IoModuleResult)retObj.LoadStatus(_labsolutionsgcmsRawDataMain);
                            if (Tool.Succeeded(result))
                            {
                                // scanNo, direction and eventNo are passed through unchanged;
                                // their meaning is decided by the main object.
                                nextScanNo = _labsolutionsgcmsRawDataMain.GetNextScanNo(scanNo, direction, eventNo);
                            }

                            // Once the wrapper exists it is disposed whether or not LoadStatus
                            // succeeded.
                            retObj.Dispose();
                            retObj = null;
                        }
                    }
                }
            }
            // ストリームを解放する
            _labsolutionsgcmsRawDataMain.CloseStream(statusStream);
            // The stream is released on every path that reaches this point, including the failure
            // paths above.
            statusStream = null;

            return nextScanNo;
        }

        /// <summary>
        /// スキャン番号のperent preparescanリスト情報を取得する
        /// </summary>
        /// <param name="parentAveragedScanList">Perent averaged scan number</param>
        /// <param name="averagedScan">averaged scan number</param>
        /// <returns></returns>
        public override IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
        {
            // averagedScan is not read; the caller always gets an empty list with S_OK.
            parentAveragedScanList = new List<uint[]>();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// プリカーサリストを取得する
        /// </summary>
        /// <param name="precursorFilter">[in]プリカーサフィルタ条件</param>
        /// <param name="precursorResultData">プリカーサリスト</param>
        /// <returns>IoModuleResult</returns>
        public override IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData)
        {
            // The out value is a new empty object, so callers receive a non-null result alongside
            // E_NOTIMPL.
            precursorResultData = new PrecursorResultData();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 直後/直前のScan番号を取得
        /// </summary>
        /// <param name="targetScanNo"></param>
        /// <param name="startScanNo"></param>
        /// <param name="previousSearch"></param>
        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
        {
            // targetScanNo is set to zero and E_NOTIMPL is returned for every input.
            targetScanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }


        /// <summary>
        /// Spectrum 情報と 指定mass を使用して、ピーク強度情報を取得する
        /// </summary>
        /// <param name="spcList"></param>
        /// <param name="targetMass"></param>
        /// <param name="targetEndMass"></param>
        /// <param name="identMassList"></param>
        /// <param name="identEndMassList"></param>
        /// <param name="targetInt"></param>
        /// <param name="actIntList"></param>
        /// <returns></returns>
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass, List<int> identMassList, List<int> identEndMassList, out double targetInt, out List<double> actIntList)
        {
            // Outputs are zero and an empty list; no spectrum or mass argument is examined.
            targetInt = 0.0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Spectrum 情報と 指定mass を使用して、ピーク強度情報を取得する
        /// </summary>
        /// <param name="spcList"></param>
        /// <param name="targetMass"></param>
        /// <param name="targetEndMass"></param>
        /// <param name="identMassList"></param>
        /// <param name="identEndMassList"></param>
        /// <param name="identEventNoList"></param>
        /// <param name="targetInt"></param>
        /// <param name="actIntList"></param>
        /// <returns></returns>
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass, List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList, out double targetInt, out List<double> actIntList)
        {
            // This overload also ignores identEventNoList and returns the same defaults and
            // E_NOTIMPL.
            targetInt = 0.0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// セグメント数を取得する
        /// </summary>
        /// <returns>セグメント数</returns>
        public override short GetSegmentMax()
        {
            // Uses the same stream, wrapper and LoadStatus sequence as GetNextScanNo and returns
            // zero when any step fails.
            short segmentMax = 0;

            // APIでエラーになる場合に備えて、ストリームをとりなおす
            IStream statusStream;
            IoModuleResult result = _labsolutionsgcmsRawDataMain.GetStream(STMN_GCMSRAWDATA_STATUS, out statusStream);

            if (Tool.Succeeded(result) && statusStream != null)
            {
                {
                    dynamic retReference = null;
                    result = (IoModuleResult)_labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref retReference, statusStream);

                    if (Tool.Succeeded(result) && retReference != null)
                    {
                        {
                            dynamic retObj = retReference;
                            result = (IoModuleResult)retObj.LoadStatus(_labsolutionsgcmsRawDataMain);
                            if (Tool.Succeeded(result))
                            {
                                // The segment count is read from the main object only after status
                                // has been loaded into it.
                                segmentMax = _labsolutionsgcmsRawDataMain.GetSegmentMax();
                            }

                            retObj.Dispose();
                            retObj = null;
                        }
                    }
                }
            }
            // ストリームを解放する
            _labsolutionsgcmsRawDataMain.CloseStream(statusStream);
            statusStream = null;

            return segmentMax;
        }

        /// <summary>
        /// スキャンリストよりスペクトル情報を取得する
        /// </summary>
        /// <param name="spectrum">[out]取得したスペクトル情報</param>
        /// <param name="spcList">[in]取得対象のスキャンリスト情報</param>
        /// <param name="bProfile">プロファイルデータ取得フラグ</param>
        /// <param name="averagedScanList">パーセントリストスキャン情報保持リスト</param>
        /// <param name="retTimeList"></param>
        /// <param name="loopTimeList"></param>
        /// <returns></returns>
        public override IoModuleResult GetSpcListSpectrum(
            out MassSpectrumObject spectrum,
            MassSpecListObject spcList,
            bool bProfile,
            List<uint> averagedScanList = null,
            List<int> retTimeList = null,
            List<int> loopTimeList = null)
        {
            // spectrum is allocated up front, so it is non-null even when the delay lookup fails.
            spectrum = new MassSpectrumObject();

            // 遅延時間の決定
            IoModuleResult result = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            // If the delay time cannot be determined, spcList is left untouched, the helper is not
            // called, and that failure result is returned.
            if (Tool.Succeeded(result))
            {
                // ロードされている スペクトルリストに遅延時間を反映させる
                spcList.RawSpc.TopRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.RawSpc.TopRetentionTime);
                // The start, top and end times of RawSpc each pass through SubDelayTime and are
                // written back into the caller's object. Calling this method again with the same
                // spcList applies SubDelayTime again to the already shifted values.
                spcList.RawSpc.StartRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.RawSpc.StartRetentionTime);
                spcList.RawSpc.EndRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.RawSpc.EndRetentionTime);

                // The background spectrum's times are shifted the same way, so raw and background
                // ranges stay on one time base.
                spcList.BackSpc.TopRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.BackSpc.TopRetentionTime);
                spcList.BackSpc.StartRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.BackSpc.StartRetentionTime);
                spcList.BackSpc.EndRetentionTime = _labsolutionsgcmsRawDataMain.SubDelayTime(spcList.BackSpc.EndRetentionTime);

                // The helper fills the already allocated spectrum from the adjusted scan list, and
                // its result becomes this method's return value.
                result = GetSpcListSpectrumHelper(spectrum, spcList, bProfile, averagedScanList, retTimeList, loopTimeList);
            }
            return result;
        }
    }
}
