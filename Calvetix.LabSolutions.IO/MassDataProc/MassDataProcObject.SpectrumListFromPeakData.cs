/*
 * Converts one integrated peak into the scan and retention-time ranges for a raw spectrum and a
 * background spectrum, and writes them into a MassSpecListObject. GetSpcListFromPeakData first
 * settles the segment, the event and a clamped top time. It then builds the raw range, either by
 * stepping scans around the top or from the peak edges, and builds the background range according
 * to the background mode. Every time is then mapped to a scan with RTimeToScanOrGetLoopTop and
 * mapped back with ScanToRTime, so the stored times match real scans. Each step runs only while
 * the IoModuleResult still reports success, and the first failure is what gets returned.
 */
using Calvetix.LabSolutions.IO.Processing;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param;
using System.Runtime.CompilerServices;
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// MSデータ処理のIOMODULEWrapperの実装内部クラス
    /// </summary>
    public partial class MassDataProcObject
    {

        #region GC/MS データ処理準備

        #region データ取得データの特定

        /// <summary>
        /// 保存されているスペクトルのsegNOとevNutを取得します
        /// </summary>
        /// <param name="massRawData">MassRawDataオブジェクト</param>
        /// <param name="peakData">積分ピーク情報</param>
        /// <param name="spcProcessParam">スペクトル処理処理パラメータ</param>
        /// <param name="massSpecListObject">マススペクトルリストオブジェクト</param>
        /// <param name="specifiedEvent">使用するイベント番号（0のときはピークのイベント番号）</param>
        /// <returns>IoModuleResult</returns>
        internal static IoModuleResult GetSpcListFromPeakData(
            IMassRawData massRawData,
            MassPeakTable peakData,
            MassSpcProcessParam spcProcessParam,
            MassSpecListObject massSpecListObject,
            short specifiedEvent = 0
        ) {
            // result carries the outcome through the whole method. Most later blocks are guarded
            // by Tool.Succeeded, so once a call fails the remaining conversions are skipped and
            // that failure is returned, while fields already written keep their values.
            IoModuleResult result = IoModuleResult.S_OK;

            //ここからコードリフレクション
            int specPnts = (spcProcessParam.RawavePoints <= 0) ? 3 : spcProcessParam.RawavePoints; //SM_INTEGER
            // specPnts falls back to 3 when RawavePoints is zero or negative. baseWid is the
            // number of scans stepped on each side of the top by integer division: 5 points gives
            // 2, 3 or 2 gives 1, and 1 gives 0, which switches raw averaging off below.
            int baseWid = specPnts / 2; // SM_INTEGER

            // The modes are first copied from the parameters; the raw and background branches
            // below may overwrite them with SR_SPC_RAW_SPEC, SR_SPC_NON or SR_SPC_SUB_SPEC.
            massSpecListObject.RawMode = (MassSpecMode)spcProcessParam.RawSpec;
            massSpecListObject.SubMode = (MassSpecMode)spcProcessParam.BgSpec;
            // A zero or negative background averaging count becomes 1, and the left and right
            // background branches build a scan range only when this count is above 1.
            massSpecListObject.SubavePoints = (0 < spcProcessParam.SubavePoints) ? spcProcessParam.SubavePoints : (short)1;

            massSpecListObject.SegmentNo = peakData.Segment;
            // A nonzero specifiedEvent overrides the peak's event, and segment and event are then
            // forced to at least 1 before they are used for raw-data lookups.
            massSpecListObject.EventNo = (specifiedEvent == 0) ? peakData.EventNo : specifiedEvent;
            if (0 >= massSpecListObject.SegmentNo)
                massSpecListObject.SegmentNo = 1;
            if (0 >= massSpecListObject.EventNo)
                massSpecListObject.EventNo = 1;

            //Seg/Evの有効範囲。
            int preSegTime, postSegTime;
            uint preStartScan, postEndScan;
            // Fetches the time window and the first and last scan of this segment and event. All
            // later clamping uses these four values, so a failure here ends the method before any
            // range is written.
            result = massRawData.GetStartEndRTScanNo(massSpecListObject.SegmentNo, massSpecListObject.EventNo,
                out preSegTime, out postSegTime, out preStartScan, out postEndScan);
            if (Tool.Failed(result))
                return result;

            // The top time is clamped into the segment window. A time past the end becomes
            // postSegTime - 1 (for a window of 1000..5000, an Rt of 5200 gives 4999), while a time
            // exactly equal to postSegTime is kept.
            massSpecListObject.RawSpc.TopRetentionTime = peakData.Rt;
            if (massSpecListObject.RawSpc.TopRetentionTime < preSegTime)
                massSpecListObject.RawSpc.TopRetentionTime = preSegTime;
            if (massSpecListObject.RawSpc.TopRetentionTime > postSegTime)
                massSpecListObject.RawSpc.TopRetentionTime = postSegTime - 1;       //終端時刻を含むスキャンがないため

            uint scanNo = 0;
            int rtTmp = 0;
            // With RawSpec 0 or 2, the raw range is built by averaging around the top scan; when
            // baseWid is 0, averaging is switched off and the raw start and end times are zeroed.
            if (2 == spcProcessParam.RawSpec || spcProcessParam.RawSpec == 0)
            {
                if (0 < baseWid)
                {
                    //視線調査Release Onlineデータ取得スキャン情報よりDLLの履歴を参考に
                    result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                        massSpecListObject.RawSpc.TopRetentionTime, massSpecListObject.EventNo);
                    // TopScan is stored even if the lookup failed. In that case the widening is
                    // skipped, but RawMode is still set to SR_SPC_RAW_SPEC further down, and the
                    // start and end keep their previous values.
                    massSpecListObject.RawSpc.TopScan = scanNo;

                    if (Tool.Succeeded(result))
                    {
                        uint startTempScan = massSpecListObject.RawSpc.TopScan;
                        uint endTempScan = massSpecListObject.RawSpc.TopScan;
                        // Steps baseWid scans backward and forward from the top scan, passing -1
                        // as the event argument, unlike the event-specific lookups that follow.
                        // With baseWid 2 there are two Prev and two Next steps.
                        for (int i = 0; i < baseWid; i++)
                        {
                            startTempScan = massRawData.GetNextScanNo(startTempScan,
                                (int)RelativeScanNo.PrevScan,
                                -1);
                            endTempScan = massRawData.GetNextScanNo(endTempScan,
                                (int)RelativeScanNo.NextScan,
                                -1);
                        }

                        // Each end is then re-resolved with offset 0 for the list's event; when
                        // that lookup returns 0, the stepped scan is kept instead.
                        uint startScan = massRawData.GetNextScanNo(startTempScan, 0, massSpecListObject.EventNo);
                        uint endScan = massRawData.GetNextScanNo(endTempScan, 0, massSpecListObject.EventNo);
                        if (startScan == 0)
                            massSpecListObject.RawSpc.StartScan = startTempScan;
                        else
                            massSpecListObject.RawSpc.StartScan = startScan;
                        if (endScan == 0)
                            massSpecListObject.RawSpc.EndScan = endTempScan;
                        else
                            massSpecListObject.RawSpc.EndScan = endScan;

                        if (Tool.Succeeded(result))
                        {
                            //GCの正常な過去ファイルで、1スキャン目未満になる現象対応
                            if (massSpecListObject.RawSpc.StartScan < preStartScan)
                            {
                                massSpecListObject.RawSpc.StartScan = preStartScan;
                            }
                            if (massSpecListObject.RawSpc.EndScan > postEndScan)
                            {
                                massSpecListObject.RawSpc.EndScan = postEndScan;
                            }

                            // The start time is read from the clamped start scan; just below, it
                            // is raised to the peak start T1 when it falls earlier and T1 lies
                            // inside the segment window.
                            result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.RawSpc.StartScan);
                            massSpecListObject.RawSpc.StartRetentionTime = rtTmp;
                        }

                        // DLL times are inconsistent between scan.rt and pk.t.
                        // なるべくピーク範囲内で平均化するため
                        if (massSpecListObject.RawSpc.StartRetentionTime < peakData.T1 &&
                            preSegTime <= peakData.T1 && peakData.T1 <= postSegTime)
                            massSpecListObject.RawSpc.StartRetentionTime = peakData.T1;
                    }

                    // The end scan's time is capped at the peak end T2 when T2 lies inside the
                    // segment window, mirroring the start-side cap, so averaging stays within the
                    // peak where possible.
                    if (Tool.Succeeded(result))
                    {
                        result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.RawSpc.EndScan);
                        massSpecListObject.RawSpc.EndRetentionTime = rtTmp;

                        if (massSpecListObject.RawSpc.EndRetentionTime > peakData.T2 &&
                            preSegTime <= peakData.T2 && peakData.T2 <= postSegTime)
                            massSpecListObject.RawSpc.EndRetentionTime = peakData.T2;
                    }

                    massSpecListObject.RawMode = MassSpecMode.SR_SPC_RAW_SPEC;
                }
                else
                {
                    // With fewer than two averaging points, only the clamped top time is kept:
                    // start and end are zeroed and the raw mode becomes SR_SPC_NON.
                    massSpecListObject.RawSpc.StartRetentionTime = 0;
                    massSpecListObject.RawSpc.EndRetentionTime = 0;
                    massSpecListObject.RawMode = MassSpecMode.SR_SPC_NON;
                }

            }

            // In PEAK_RANGE mode the raw range is simply the peak limits T1..T2, while the top
            // time stays the clamped peak Rt.
            if (spcProcessParam.RawSpec == (uint)MassRawSpecMode.PEAK_RANGE)
            {
                // I can't change ps.raw.start(end) in order not to touch
                // parameters.db. so I use peak.t1(t2) to get ps.raw.tim1(tim2) scanNo.
                massSpecListObject.RawSpc.StartRetentionTime = peakData.T1;
                massSpecListObject.RawSpc.EndRetentionTime = peakData.T2;
            }

            // The background range is chosen by BgSpec. An unknown value sets E_FAIL, which skips
            // every later scan conversion, although the clamping after the switch still runs.
            switch (spcProcessParam.BgSpec)
            {
                case (short)MassBgSpecMode.SR_SPC_NON:
                    massSpecListObject.BackSpc.TopRetentionTime = 0;
                    massSpecListObject.BackSpc.StartRetentionTime = 0;
                    massSpecListObject.BackSpc.EndRetentionTime = 0;
                    break;
                // Left background: the range ends at the scan found for the peak start T1 and
                // reaches SubavePoints - 1 scans before it.
                case (short)MassBgSpecMode.SR_SPC_BGLEFT:
                    massSpecListObject.BackSpc.TopRetentionTime = peakData.T1;
                    if (1 < massSpecListObject.SubavePoints)
                    {
                        result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                            massSpecListObject.BackSpc.TopRetentionTime, massSpecListObject.EventNo);
                        massSpecListObject.BackSpc.TopScan = scanNo;

                        if (Tool.Succeeded(result))
                        {
                            // With top scan 10 and 5 points the range is scans 6..10. If the top
                            // scan is 4 or less, the start is pinned at scan 1, which also keeps
                            // the unsigned subtraction from wrapping.
                            if (massSpecListObject.BackSpc.TopScan <= massSpecListObject.SubavePoints - 1)
                                massSpecListObject.BackSpc.StartScan = 1;
                            else
                                massSpecListObject.BackSpc.StartScan = massSpecListObject.BackSpc.TopScan -
                                    (uint)(massSpecListObject.SubavePoints - 1);

                            massSpecListObject.BackSpc.EndScan = massSpecListObject.BackSpc.TopScan;
                        }

                        if (Tool.Succeeded(result))
                        {
                            result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.StartScan);
                            massSpecListObject.BackSpc.StartRetentionTime = rtTmp;

                            // 【視線調査】 今は何も不整合をおこしていないが視線調査
                            int preSegRt = 0, postSegRt = 0;
                            // The segment bounds are fetched again by segment number. If the start
                            // time falls before the segment start, the start is re-snapped to the
                            // scan at that boundary; those re-snapping calls do not update result.
                            if (Tool.Succeeded(result))
                                result = massRawData.SegmentToRTime(out preSegRt, out postSegRt, massSpecListObject.SegmentNo);

                            if (Tool.Succeeded(result) &&
                                massSpecListObject.BackSpc.StartRetentionTime < preSegRt)
                            {
                                RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                                    preSegRt, massSpecListObject.EventNo);
                                massSpecListObject.BackSpc.StartScan = scanNo;
                                massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.StartScan);
                                massSpecListObject.BackSpc.StartRetentionTime = rtTmp;
                            }
                        }

                        if (Tool.Succeeded(result))
                        {
                            result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.EndScan);
                            massSpecListObject.BackSpc.EndRetentionTime = rtTmp;
                        }

                        // The background is marked as a subtracted spectrum only when a scan range
                        // was built; with SubavePoints of 1, start and end are zeroed and only the
                        // top time remains.
                        massSpecListObject.SubMode = MassSpecMode.SR_SPC_SUB_SPEC;
                    }
                    else
                    {
                        massSpecListObject.BackSpc.StartRetentionTime = 0;
                        massSpecListObject.BackSpc.EndRetentionTime = 0;
                    }
                    break;
                // Right background: the range starts at the scan found for the peak end T2 and
                // runs SubavePoints - 1 scans forward, so top scan 20 with 5 points gives scans
                // 20..24.
                case (short)MassBgSpecMode.SR_SPC_BGRIGHT:
                    massSpecListObject.BackSpc.TopRetentionTime = peakData.T2;
                    if (1 < massSpecListObject.SubavePoints)
                    {
                        result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                            massSpecListObject.BackSpc.TopRetentionTime, massSpecListObject.EventNo);
                        massSpecListObject.BackSpc.TopScan = scanNo;

                        if (Tool.Succeeded(result))
                        {
                            massSpecListObject.BackSpc.StartScan = massSpecListObject.BackSpc.TopScan;
                            massSpecListObject.BackSpc.EndScan = massSpecListObject.BackSpc.TopScan +
                                (uint)(massSpecListObject.SubavePoints - 1);
                        }

                        if (Tool.Succeeded(result))
                        {
                            result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.StartScan);
                            massSpecListObject.BackSpc.StartRetentionTime = rtTmp;
                        }

                        if (Tool.Succeeded(result))
                        {
                            result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.EndScan);
                            massSpecListObject.BackSpc.EndRetentionTime = rtTmp;
                            if (Tool.Succeeded(result))
                            {
                                short segmentNoTemp = massSpecListObject.SegmentNo;

                                short segmentNoAtEndBgScan;
                                // If the last background scan lands in a later segment than the
                                // list's own, the end is pulled back. The scan at the segment end
                                // time is looked up with event 1 and stepped back one. It is then
                                // converted to a time, and that time is resolved again to a scan
                                // of the list's event.
                                result = massRawData.RTimeToSegment(out segmentNoAtEndBgScan,
                                    massSpecListObject.BackSpc.EndRetentionTime);
                                int preSegRt = 0, postSegRt = 0;
                                if (Tool.Succeeded(result) &&
                                    segmentNoTemp < segmentNoAtEndBgScan)
                                {   // bad case
                                    result = massRawData.SegmentToRTime(out preSegRt, out postSegRt, segmentNoTemp);

                                    uint tempScanNo = 0;
                                    if (Tool.Succeeded(result))
                                        result = RTimeToScanOrGetLoopTop(massRawData, out tempScanNo, postSegRt, 1);
                                    if (Tool.Succeeded(result))
                                    {
                                        // Steps to the scan just before the one found at the
                                        // segment end time, so the background end stays within the
                                        // current segment.
                                        tempScanNo--;
                                        result = massRawData.ScanToRTime(out rtTmp, tempScanNo);
                                        massSpecListObject.BackSpc.EndRetentionTime = rtTmp;
                                    }
                                    if (Tool.Succeeded(result))
                                    {
                                        result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                                            massSpecListObject.BackSpc.EndRetentionTime, massSpecListObject.EventNo);
                                        massSpecListObject.BackSpc.EndScan = scanNo;
                                    }
                                    if (Tool.Succeeded(result))
                                    {
                                        result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.EndScan);
                                        postSegRt = massSpecListObject.BackSpc.EndRetentionTime;
                                    }
                                }
                            }
                        }

                        massSpecListObject.SubMode = MassSpecMode.SR_SPC_SUB_SPEC;
                    }
                    else
                    {
                        massSpecListObject.BackSpc.StartRetentionTime = 0;
                        massSpecListObject.BackSpc.EndRetentionTime = 0;
                    }
                    break;
                // The peak-based background takes its window straight from the AvStart and AvEnd
                // parameters and has no top time.
                case (short)MassBgSpecMode.SR_SPC_BGPEAK:
                    massSpecListObject.BackSpc.TopRetentionTime = 0;
                    massSpecListObject.BackSpc.StartRetentionTime = spcProcessParam.AvStart;
                    massSpecListObject.BackSpc.EndRetentionTime = spcProcessParam.AvEnd;
                    break;
                case (short)MassBgSpecMode.SR_SPC_BGSMOOTH:
                    // The smoothing background reuses the peak's own Rt, T1 and T2 as its top,
                    // start and end.
                    massSpecListObject.BackSpc.TopRetentionTime = peakData.Rt;
                    massSpecListObject.BackSpc.StartRetentionTime = peakData.T1;
                    massSpecListObject.BackSpc.EndRetentionTime = peakData.T2;
                    break;
                default:
                    // Any other BgSpec leaves the background fields untouched and marks the whole
                    // call as failed.
                    result = IoModuleResult.E_FAIL;
                    break;
            }

            //【12jエラー対応】 Segmentの始端が0になっているが問題ない。
            if (0 < massSpecListObject.BackSpc.TopRetentionTime &&
                massSpecListObject.BackSpc.TopRetentionTime < preSegTime)
                massSpecListObject.BackSpc.TopRetentionTime = preSegTime;
            // Background times are clamped into the segment window like the raw top time, but only
            // when positive, so a zeroed or unused time stays 0; a time past the end becomes
            // postSegTime - 1.
            if (0 < massSpecListObject.BackSpc.TopRetentionTime &&
                massSpecListObject.BackSpc.TopRetentionTime > postSegTime)
                massSpecListObject.BackSpc.TopRetentionTime = postSegTime - 1;       //終端時刻を含むスキャンがないため

            if (0 < massSpecListObject.BackSpc.StartRetentionTime &&
                massSpecListObject.BackSpc.StartRetentionTime < preSegTime)
                massSpecListObject.BackSpc.StartRetentionTime = preSegTime;
            if (0 < massSpecListObject.BackSpc.StartRetentionTime &&
                massSpecListObject.BackSpc.StartRetentionTime > postSegTime)
                massSpecListObject.BackSpc.StartRetentionTime = postSegTime - 1;       //終端時刻を含むスキャンがないため

            if (0 < massSpecListObject.BackSpc.EndRetentionTime &&
                massSpecListObject.BackSpc.EndRetentionTime < preSegTime)
                massSpecListObject.BackSpc.EndRetentionTime = preSegTime;
            if (0 < massSpecListObject.BackSpc.EndRetentionTime &&
                massSpecListObject.BackSpc.EndRetentionTime > postSegTime)
                massSpecListObject.BackSpc.EndRetentionTime = postSegTime - 1;       //終端時刻を含むスキャンがないため

            // All six times are now resolved to scans of the list's event, replacing the scans
            // found earlier. For the raw range, this means the T1 and T2 caps applied to the times
            // decide the final scans.
            if (Tool.Succeeded(result))
            {
                result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                    massSpecListObject.RawSpc.TopRetentionTime, massSpecListObject.EventNo);
                massSpecListObject.RawSpc.TopScan = scanNo;
            }
            if (Tool.Succeeded(result))
            {
                result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                    massSpecListObject.RawSpc.StartRetentionTime, massSpecListObject.EventNo);
                massSpecListObject.RawSpc.StartScan = scanNo;
            }
            if (Tool.Succeeded(result))
            {
                result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                    massSpecListObject.RawSpc.EndRetentionTime, massSpecListObject.EventNo);
                massSpecListObject.RawSpc.EndScan = scanNo;
            }
            if (Tool.Succeeded(result))
            {
                result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                    massSpecListObject.BackSpc.TopRetentionTime, massSpecListObject.EventNo);
                massSpecListObject.BackSpc.TopScan = scanNo;
            }
            if (Tool.Succeeded(result))
            {
                result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                    massSpecListObject.BackSpc.StartRetentionTime, massSpecListObject.EventNo);
                massSpecListObject.BackSpc.StartScan = scanNo;
            }
            if (Tool.Succeeded(result))
            {
                result = RTimeToScanOrGetLoopTop(massRawData, out scanNo,
                    massSpecListObject.BackSpc.EndRetentionTime, massSpecListObject.EventNo);
                massSpecListObject.BackSpc.EndScan = scanNo;
            }

            // More precise absolute value using scanNo
            if (Tool.Succeeded(result) && massSpecListObject.RawSpc.TopScan != 0)
            {
                // Converting each scan back gives the time of an actual scan rather than the
                // requested time. A scan of 0 leaves its time as it is, and a failed conversion
                // zeroes that time and, through result, skips the remaining conversions.
                result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.RawSpc.TopScan);
                massSpecListObject.RawSpc.TopRetentionTime = rtTmp;
                if (Tool.Failed(result))
                    massSpecListObject.RawSpc.TopRetentionTime = 0;
            }
            if (Tool.Succeeded(result) && massSpecListObject.RawSpc.StartScan != 0)
            {
                result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.RawSpc.StartScan);
                massSpecListObject.RawSpc.StartRetentionTime = rtTmp;
                if (Tool.Failed(result))
                    massSpecListObject.RawSpc.StartRetentionTime = 0;
            }
            if (Tool.Succeeded(result) && massSpecListObject.RawSpc.EndScan != 0)
            {
                result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.RawSpc.EndScan);
                massSpecListObject.RawSpc.EndRetentionTime = rtTmp;
                if (Tool.Failed(result))
                    massSpecListObject.RawSpc.EndRetentionTime = 0;
            }
            if (Tool.Succeeded(result) && massSpecListObject.BackSpc.TopScan != 0)
            {
                result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.TopScan);
                massSpecListObject.BackSpc.TopRetentionTime = rtTmp;
                if (Tool.Failed(result))
                    massSpecListObject.BackSpc.TopRetentionTime = 0;
            }
            if (Tool.Succeeded(result) && massSpecListObject.BackSpc.StartScan != 0)
            {
                result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.StartScan);
                massSpecListObject.BackSpc.StartRetentionTime = rtTmp;
                if (Tool.Failed(result))
                    massSpecListObject.BackSpc.StartRetentionTime = 0;
            }
            if (Tool.Succeeded(result) && massSpecListObject.BackSpc.EndScan != 0)
            {
                result = massRawData.ScanToRTime(out rtTmp, massSpecListObject.BackSpc.EndScan);
                massSpecListObject.BackSpc.EndRetentionTime = rtTmp;
                if (Tool.Failed(result))
                    massSpecListObject.BackSpc.EndRetentionTime = 0;
            }

            // Returns the code of the call that stopped the chain, or the last guarded call's
            // result when none failed.
            return result;
        }
        #endregion
        #endregion

    }
}
