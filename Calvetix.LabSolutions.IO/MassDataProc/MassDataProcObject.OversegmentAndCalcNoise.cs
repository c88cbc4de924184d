/*
 * Works out which scans and retention times make up a mass peak's raw and background spectra, and
 * calculates chromatogram noise and signal-to-noise values. GetSpcListFromPeakData_Oversegment
 * turns the peak's top, start and end times into scans through the raw-data object. It fills
 * RawSpc and BackSpc of the spectrum list according to the raw and background modes, then converts
 * each non-zero scan back into its time. MassCalcTool_CalcNoise sets up one LSSNoiseCalc from
 * HakeiParam, narrows the time range, and runs the EP/USP/JP, ASTM or RMS path, returning results
 * through ref parameters. Two smaller helpers build the noise data file path and copy the current
 * settings into a noise data object, then empty its results and peak table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Processing;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        #region Private Method

        /// <summary>
        /// Fills massSpecListObject from peakData and returns the last IoModuleResult. RawMode,
        /// SubMode, SubavePoints, EventNo and the raw top time are written before the first check
        /// that can return. So a caller that gets an early failure still sees those fields changed.
        /// A later failure stops further work but keeps whatever was already filled in.
        /// </summary>
        internal static IoModuleResult GetSpcListFromPeakData_Oversegment(
            IMassRawData massRawData, MassPeakTable peakData,
            MassSpcProcessParam spcProcessParam,
            MassSpecListObject massSpecListObject
        )
        {
            // res is reassigned by nearly every call below. The return value is whichever result
            // was stored last, and each later block tests it to decide whether to run.
            IoModuleResult res = IoModuleResult.S_OK;
            int points;
            int nPointBuf, avePoint;
            short nProgressNo;
            // A width of zero or less falls back to 3 points. avePoint is half the width with
            // integer division: 3 gives 1, 4 or 5 give 2 scans on each side of the top, and a
            // width of 1 gives 0, which drops the averaged raw window further down.
            if (0 >= spcProcessParam.RawavePoints)
            {
                points = 3;
            }
            else
            {
                points = spcProcessParam.RawavePoints;
            }
            nPointBuf = points;
            nPointBuf /= 2;
            avePoint = nPointBuf;

            // nProgressNo is the segment holding the peak top. It is the fallback segment for T1
            // and T2 below if either of those lookups fails.
            res = massRawData.RTimeToSegment(out nProgressNo, peakData.Rt);
            if (Tool.Succeeded(res))
            {
                massRawData.GetEventCount(nProgressNo);
            }
            // The raw and background modes are copied first. The raw-mode branch below may then
            // overwrite RawMode, and background modes 1 and 2 may overwrite SubMode.
            massSpecListObject.RawMode = spcProcessParam.RawSpec;
            massSpecListObject.SubMode = spcProcessParam.BgSpec;
            // The background averaging count is at least 1. Only values above 1 make background
            // modes 1 and 2 build a multi-scan range; a count of 1 gives a single background scan.
            massSpecListObject.SubavePoints = (0 < spcProcessParam.SubavePoints) ?
                spcProcessParam.SubavePoints : (short)1;
            massSpecListObject.EventNo = peakData.EventNo;
            massSpecListObject.RawSpc.TopRetentionTime = peakData.Rt;

            // eventNo keeps the peak's event for the later lookup from top time to top scan, which
            // runs after the background switch.
            short eventNo = peakData.EventNo;

            uint uiScan;
            // uiScan is the scan at the peak top for this event. Raw mode 1 and background modes 1
            // to 4 start their boundary searches from it, so if this lookup fails the method
            // returns at once.
            res = massRawData.RTimeToScan(out uiScan, peakData.Rt, peakData.EventNo);
            if (!Tool.Succeeded(res))
            {
                return res;
            }

            // If T1 or T2 cannot be placed in a segment, the top's segment is used instead, so the
            // clamp below always has two bounds.
            short seg1 = nProgressNo;
            short seg2 = nProgressNo;
            res = massRawData.RTimeToSegment(out seg1, peakData.T1);
            if (!Tool.Succeeded(res))
            {
                seg1 = nProgressNo;
            }
            res = massRawData.RTimeToSegment(out seg2, peakData.T2);
            if (!Tool.Succeeded(res))
            {
                seg2 = nProgressNo;
            }
            int nRetMin, nRetMax, timeMin;
            // nRetMin is the start time of T1's segment and nRetMax is the end time of T2's
            // segment; timeMin only takes the unused value of each pair. Only the first call's
            // result is kept in res. The raw top time is then clamped into that range: a Rt of
            // 5000 with segments covering 6000..9000 becomes 6000.
            res = massRawData.SegmentToRTime(out nRetMin, out timeMin, seg1);
            massRawData.SegmentToRTime(out timeMin, out nRetMax, seg2);
            if (massSpecListObject.RawSpc.TopRetentionTime < nRetMin)
            {
                massSpecListObject.RawSpc.TopRetentionTime = nRetMin;
            }
            if (massSpecListObject.RawSpc.TopRetentionTime > nRetMax)
            {
                massSpecListObject.RawSpc.TopRetentionTime = nRetMax;
            }

            // These scratch values carry data in and out of each ShiftScanOnConnectChrom call.
            // Each call site resets them before use, so no value carries over from one call to the
            // next.
            uint scan = 0;
            uint scanBuf = 0;
            int retBuf = 0;
            short seqBuf = 0;
            int nRetBuf = 0;

            // The raw window is built only when the segment-to-time lookup for T1 succeeded.
            // Otherwise the raw start and end fields keep their earlier contents.
            if (Tool.Succeeded(res))
            {
                // Raw modes 0 and 2 average avePoint scans on each side of the top. When the
                // half-width is positive, RawMode becomes 1 whether or not the shifts succeed.
                // When it is 0, the raw start and end times are zeroed and RawMode becomes 0.
                if ((2 == spcProcessParam.RawSpec) || (spcProcessParam.RawSpec == 0))
                {
                    if (nPointBuf > 0)
                    {
                        // The top scan is looked up again from the clamped top time. It can differ
                        // from uiScan when the clamp moved the time into another segment.
                        res = massRawData.RTimeToScan(out scan,
                                                massSpecListObject.RawSpc.TopRetentionTime, massSpecListObject.EventNo);
                        if (Tool.Succeeded(res))
                        {
                            massSpecListObject.RawSpc.TopScan = scan;
                            scanBuf = 0;
                            retBuf = 0;
                            // The current start scan and time seed the ref arguments. Only scanBuf
                            // and nRetBuf are copied back as the new start. The count -avePoint
                            // and the T1..T2 bounds are what the call uses to choose the start
                            // scan on the left side of the top.
                            seqBuf = (short)(massSpecListObject.RawSpc.StartScan);
                            nRetBuf = massSpecListObject.RawSpc.StartRetentionTime;
                            res = massRawData.ShiftScanOnConnectChrom(massSpecListObject.RawSpc.TopScan,
                                                                              (-avePoint), peakData.T1,
                                                                              peakData.T2, ref scanBuf, ref retBuf,
                                                                              ref seqBuf, ref nRetBuf);
                            massSpecListObject.RawSpc.StartScan = scanBuf;
                            massSpecListObject.RawSpc.StartRetentionTime = nRetBuf;

                        }
                        // The end side runs only if the top lookup and the start shift both
                        // succeeded. It uses +avePoint from the same top scan. With avePoint 2,
                        // the window is two shifts left and two shifts right of TopScan.
                        if (Tool.Succeeded(res))
                        {
                            scanBuf = 0;
                            retBuf = 0;
                            seqBuf = (short)(massSpecListObject.RawSpc.EndScan);
                            nRetBuf = massSpecListObject.RawSpc.EndRetentionTime;
                            res = massRawData.ShiftScanOnConnectChrom(massSpecListObject.RawSpc.TopScan,
                                                                              avePoint, peakData.T1,
                                                                              peakData.T2, ref scanBuf, ref retBuf,
                                                                              ref seqBuf, ref nRetBuf);
                            massSpecListObject.RawSpc.EndScan = scanBuf;
                            massSpecListObject.RawSpc.EndRetentionTime = nRetBuf;

                        }
                        massSpecListObject.RawMode = 1;

                    }
                    else if (Tool.Succeeded(res))
                    {
                        // With no averaging width, the raw spectrum is just the top scan. Clearing
                        // the start and end times keeps the later scan-to-time conversions from
                        // treating the earlier values as a window.
                        massSpecListObject.RawSpc.StartRetentionTime = 0;
                        massSpecListObject.RawSpc.EndRetentionTime = 0;
                        massSpecListObject.RawMode = 0;

                    }
                }
                else if (1 == spcProcessParam.RawSpec)
                {
                    // Raw mode 1 covers the whole peak. The counts Int32.MinValue and
                    // Int32.MaxValue are passed instead of a width, so only the T1 and T2
                    // arguments bound each side. A side whose boundary time is 0 or less keeps its
                    // earlier value.
                    if (peakData.T1 > 0)
                    {
                        scanBuf = 0;
                        retBuf = 0;
                        // The start shift begins at uiScan rather than at a clamped top. This mode
                        // never writes RawSpc.TopScan here; it is filled in from the top time
                        // after the background switch.
                        seqBuf = (short)(massSpecListObject.RawSpc.StartScan);
                        nRetBuf = massSpecListObject.RawSpc.StartRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                                                                          Int32.MinValue, peakData.T1,
                                                                          peakData.T2, ref scanBuf, ref retBuf,
                                                                          ref seqBuf, ref nRetBuf);
                        massSpecListObject.RawSpc.StartScan = scanBuf;
                        massSpecListObject.RawSpc.StartRetentionTime = nRetBuf;

                    }
                    if (peakData.T2 > 0)
                    {
                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.RawSpc.EndScan);
                        nRetBuf = massSpecListObject.RawSpc.EndRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                                                                          Int32.MaxValue, peakData.T1,
                                                                          peakData.T2, ref scanBuf, ref retBuf,
                                                                          ref seqBuf, ref nRetBuf);
                        massSpecListObject.RawSpc.EndScan = scanBuf;
                        massSpecListObject.RawSpc.EndRetentionTime = nRetBuf;

                    }
                }

            }

            // 背景スキャン番号の算出
            switch (spcProcessParam.BgSpec)
            {
                // Mode 0 uses no background, so only the background times are zeroed. The
                // background scan fields keep their earlier values, and any non-zero ones are
                // converted to times again at the end.
                case 0:
                    massSpecListObject.BackSpc.TopRetentionTime = 0;
                    massSpecListObject.BackSpc.StartRetentionTime = 0;
                    massSpecListObject.BackSpc.EndRetentionTime = 0;
                    break;
                case 1:
                    // Mode 1 takes background from before the peak. The scan reached by moving
                    // left from the top within T1..T2 becomes the background end. If T1 is 0 or
                    // less, the peak top itself becomes the single background scan.
                    if (peakData.T1 > 0)
                    {

                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.BackSpc.EndScan);
                        nRetBuf = massSpecListObject.BackSpc.EndRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                                                                          Int32.MinValue, peakData.T1,
                                                                          peakData.T2, ref scanBuf, ref retBuf,
                                                                          ref seqBuf, ref nRetBuf);
                        massSpecListObject.BackSpc.EndScan = scanBuf;
                        massSpecListObject.BackSpc.EndRetentionTime = nRetBuf;
                        massSpecListObject.BackSpc.TopRetentionTime = 0;
                        massSpecListObject.BackSpc.TopScan = 0;


                        // With SubavePoints above 1, the start lies SubavePoints - 1 shifts before
                        // the end, bounded by 0..Int32.MaxValue rather than by the peak.
                        // SubavePoints 3 gives a shift of -2, so the window covers three scans.
                        // SubMode is then forced to 3.
                        if ((Tool.Succeeded(res)) && (1 < massSpecListObject.SubavePoints))
                        {
                            scanBuf = 0;
                            retBuf = 0;
                            seqBuf = (short)(massSpecListObject.BackSpc.StartScan);
                            nRetBuf = massSpecListObject.BackSpc.StartRetentionTime;
                            res = massRawData.ShiftScanOnConnectChrom(massSpecListObject.BackSpc.EndScan,
                                (-massSpecListObject.SubavePoints + 1), 0, Int32.MaxValue, ref scanBuf, ref retBuf,
                                                                       ref seqBuf, ref nRetBuf);
                            massSpecListObject.BackSpc.StartScan = scanBuf;
                            massSpecListObject.BackSpc.StartRetentionTime = nRetBuf;

                            // 背景算出モードを対象ピーク直前-対象ピーク直後 にセット
                            massSpecListObject.SubMode = 3;
                        }
                        else
                        {
                            // A failed shift, or a count of 1, turns the background into a single
                            // scan at the found end. Its time becomes the top, and the range
                            // fields are zeroed.
                            massSpecListObject.BackSpc.TopRetentionTime = massSpecListObject.BackSpc.EndRetentionTime;
                            massSpecListObject.BackSpc.TopScan = massSpecListObject.BackSpc.EndScan;
                            massSpecListObject.BackSpc.StartScan = 0;
                            massSpecListObject.BackSpc.EndScan = 0;
                            massSpecListObject.BackSpc.StartRetentionTime = 0;
                            massSpecListObject.BackSpc.EndRetentionTime = 0;
                        }
                    }
                    else
                    {
                        massSpecListObject.BackSpc.TopRetentionTime = peakData.Rt;
                        massSpecListObject.BackSpc.TopScan = uiScan;
                        massSpecListObject.BackSpc.StartScan = 0;
                        massSpecListObject.BackSpc.EndScan = 0;
                        massSpecListObject.BackSpc.StartRetentionTime = 0;
                        massSpecListObject.BackSpc.EndRetentionTime = 0;

                    }
                    break;
                case 2:
                    // Mode 2 mirrors mode 1 after the peak. The scan reached by moving right
                    // within T1..T2 becomes the background start. If T2 is 0 or less, the peak top
                    // is used as the single background scan.
                    if (peakData.T2 > 0)
                    {

                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.BackSpc.StartScan);
                        nRetBuf = massSpecListObject.BackSpc.StartRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                                                                          Int32.MaxValue, peakData.T1,
                                                                          peakData.T2, ref scanBuf, ref retBuf,
                                                                          ref seqBuf, ref nRetBuf);
                        massSpecListObject.BackSpc.StartScan = scanBuf;
                        massSpecListObject.BackSpc.StartRetentionTime = nRetBuf;
                        massSpecListObject.BackSpc.TopRetentionTime = 0;
                        massSpecListObject.BackSpc.TopScan = 0;


                        // The averaging range extends SubavePoints - 1 shifts to the right of the
                        // found start. SubavePoints 4 gives +3, so the end is three shifts later.
                        // As in mode 1, SubMode becomes 3 on this path.
                        if ((Tool.Succeeded(res)) && (1 < massSpecListObject.SubavePoints))
                        {
                            scanBuf = 0;
                            retBuf = 0;
                            seqBuf = (short)(massSpecListObject.BackSpc.EndScan);
                            nRetBuf = massSpecListObject.BackSpc.EndRetentionTime;
                            res = massRawData.ShiftScanOnConnectChrom(massSpecListObject.BackSpc.StartScan,
                                (massSpecListObject.SubavePoints - 1), 0, Int32.MaxValue, ref scanBuf, ref retBuf,
                                                                       ref seqBuf, ref nRetBuf);
                            massSpecListObject.BackSpc.EndScan = scanBuf;
                            massSpecListObject.BackSpc.EndRetentionTime = nRetBuf;

                            // 背景算出モードを対象ピーク直前-対象ピーク直後 にセット
                            massSpecListObject.SubMode = 3;
                        }
                        else
                        {
                            // Without a range, the found start becomes the single background top
                            // scan, and all range fields are cleared.
                            massSpecListObject.BackSpc.TopRetentionTime = massSpecListObject.BackSpc.StartRetentionTime;
                            massSpecListObject.BackSpc.TopScan = massSpecListObject.BackSpc.StartScan;
                            massSpecListObject.BackSpc.StartScan = 0;
                            massSpecListObject.BackSpc.EndScan = 0;
                            massSpecListObject.BackSpc.StartRetentionTime = 0;
                            massSpecListObject.BackSpc.EndRetentionTime = 0;
                        }
                    }
                    else
                    {
                        massSpecListObject.BackSpc.TopRetentionTime = peakData.Rt;
                        massSpecListObject.BackSpc.TopScan = uiScan;
                        massSpecListObject.BackSpc.StartScan = 0;
                        massSpecListObject.BackSpc.EndScan = 0;
                        massSpecListObject.BackSpc.StartRetentionTime = 0;
                        massSpecListObject.BackSpc.EndRetentionTime = 0;
                    }
                    break;
                case 3:
                    // Mode 3 takes background from the AvStart..AvEnd window in the processing
                    // parameters. If AvStart is before the peak top, the start is found by moving
                    // left from the top with AvStart as the lower bound. Otherwise it moves right
                    // with AvStart as the upper bound.
                    if (spcProcessParam.AvStart < peakData.Rt)
                    {
                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.BackSpc.StartScan);
                        nRetBuf = massSpecListObject.BackSpc.StartRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                                                Int32.MinValue, spcProcessParam.AvStart,
                                                Int32.MaxValue, ref scanBuf, ref retBuf,
                                                ref seqBuf, ref nRetBuf);
                        massSpecListObject.BackSpc.StartScan = scanBuf;
                        massSpecListObject.BackSpc.StartRetentionTime = nRetBuf;

                    }
                    else
                    {
                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.BackSpc.StartScan);
                        nRetBuf = massSpecListObject.BackSpc.StartRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                            Int32.MaxValue, 0, spcProcessParam.AvStart,
                                ref scanBuf, ref retBuf, ref seqBuf, ref nRetBuf);
                        massSpecListObject.BackSpc.StartScan = scanBuf;
                        massSpecListObject.BackSpc.StartRetentionTime = nRetBuf;
                    }
                    // The end is found by moving right from the new start, bounded above by AvEnd,
                    // so its result depends on the start step above. If the start step failed, the
                    // end keeps its earlier value.
                    if (Tool.Succeeded(res))
                    {
                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.BackSpc.EndScan);
                        nRetBuf = massSpecListObject.BackSpc.EndRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(massSpecListObject.BackSpc.StartScan,
                            Int32.MaxValue, 0, spcProcessParam.AvEnd,
                                ref scanBuf, ref retBuf, ref seqBuf, ref nRetBuf);
                        massSpecListObject.BackSpc.EndScan = scanBuf;
                        massSpecListObject.BackSpc.EndRetentionTime = nRetBuf;

                    }
                    // Mode 3 has no background top time. TopScan is not reset here, so it keeps
                    // any earlier non-zero value, which is converted to a time again below.
                    massSpecListObject.BackSpc.TopRetentionTime = 0;
                    break;
                case 4:
                    // Mode 4 uses the peak's own T1..T2 as the background range. The start and end
                    // times are set first so that the shift calls below use them as bounds.
                    massSpecListObject.BackSpc.TopRetentionTime = peakData.Rt;
                    massSpecListObject.BackSpc.StartRetentionTime = peakData.T1;
                    massSpecListObject.BackSpc.EndRetentionTime = peakData.T2;

                    if (massSpecListObject.BackSpc.StartRetentionTime > 0)
                    {
                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.BackSpc.StartScan);
                        nRetBuf = massSpecListObject.BackSpc.StartRetentionTime;
                        // The start is found by moving left from the top within T1..T2 and then
                        // replaces StartRetentionTime. The end shift that follows therefore uses
                        // this refined start time as its lower bound, not T1.
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                                                Int32.MinValue, massSpecListObject.BackSpc.StartRetentionTime,
                                                massSpecListObject.BackSpc.EndRetentionTime, ref scanBuf, ref retBuf,
                                                ref seqBuf, ref nRetBuf);
                        massSpecListObject.BackSpc.StartScan = scanBuf;
                        massSpecListObject.BackSpc.StartRetentionTime = nRetBuf;
                    }
                    // The end step runs only if the start step succeeded, or was skipped because
                    // T1 was 0 or less, and T2 is positive.
                    if (Tool.Succeeded(res) && (massSpecListObject.BackSpc.EndRetentionTime > 0))
                    {
                        scanBuf = 0;
                        retBuf = 0;
                        seqBuf = (short)(massSpecListObject.BackSpc.EndScan);
                        nRetBuf = massSpecListObject.BackSpc.EndRetentionTime;
                        res = massRawData.ShiftScanOnConnectChrom(uiScan,
                                                Int32.MaxValue, massSpecListObject.BackSpc.StartRetentionTime,
                                                massSpecListObject.BackSpc.EndRetentionTime, ref scanBuf, ref retBuf,
                                                ref seqBuf, ref nRetBuf);
                        massSpecListObject.BackSpc.EndScan = scanBuf;
                        massSpecListObject.BackSpc.EndRetentionTime = nRetBuf;
                    }
                    // The background top is always the peak-top scan in this mode. The conversion
                    // result replaces res, so a failure here stops every conversion that follows.
                    massSpecListObject.BackSpc.TopScan = uiScan;
                    int nTop = 0;
                    res = massRawData.ScanToRTime(out nTop, uiScan);
                    massSpecListObject.BackSpc.TopRetentionTime = nTop;
                    break;

                // An unknown background mode sets E_UNEXPECTED. Every later block tests res first,
                // so the method returns this error with the raw window already filled.
                default:
                    res = IoModuleResult.E_UNEXPECTED;
                    break;
            }

            // ※ if(Tool.Succeeded(res))を冗長にしないためにここで処理
            // toptimeがあるのにtopscanが変換できないとき計算しなおす
            if (Tool.Succeeded(res) && (massSpecListObject.RawSpc.TopRetentionTime > 0))
            {
                // The raw top scan is looked up from the top time using the saved event. This is
                // the only place TopScan is set for raw mode 1, and in modes 0 and 2 it repeats
                // the earlier lookup.
                res = massRawData.RTimeToScan(out scan,
                                                     massSpecListObject.RawSpc.TopRetentionTime, eventNo);
                massSpecListObject.RawSpc.TopScan = scan;
            }

            // ※ if(Tool.Succeeded(res))を冗長にしないためにここで処理
            int timeBuf = 0;
            // The following blocks each convert one non-zero scan back into its retention time, so
            // the stored times match real scans. A zero scan means the field is unset and keeps
            // its time. The first failed conversion zeroes that time and, since each block tests
            // res, skips all the others.
            if (Tool.Succeeded(res) && (massSpecListObject.RawSpc.TopScan > 0))
            {
                res = massRawData.ScanToRTime(out timeBuf,
                                                     Convert.ToUInt32(massSpecListObject.RawSpc.TopScan));
                massSpecListObject.RawSpc.TopRetentionTime = timeBuf;
                if (!(Tool.Succeeded(res)))
                {
                    massSpecListObject.RawSpc.TopRetentionTime = 0;
                }
            }

            // Same pattern for the raw start. With avePoint 1 around TopScan 100, a start shifted
            // to scan 99 replaces the time taken from ShiftScanOnConnectChrom with scan 99's own
            // time.
            if (Tool.Succeeded(res) && (massSpecListObject.RawSpc.StartScan > 0))
            {
                res = massRawData.ScanToRTime(out timeBuf,
                                                     Convert.ToUInt32(massSpecListObject.RawSpc.StartScan));
                massSpecListObject.RawSpc.StartRetentionTime = timeBuf;
                if (!(Tool.Succeeded(res)))
                {
                    massSpecListObject.RawSpc.StartRetentionTime = 0;
                }
            }

            if (Tool.Succeeded(res) && (massSpecListObject.RawSpc.EndScan > 0))
            {
                res = massRawData.ScanToRTime(out timeBuf,
                                                     Convert.ToUInt32(massSpecListObject.RawSpc.EndScan));
                massSpecListObject.RawSpc.EndRetentionTime = timeBuf;
                if (!(Tool.Succeeded(res)))
                {
                    massSpecListObject.RawSpc.EndRetentionTime = 0;
                }
            }

            // The background conversions run after the raw ones. In modes 1 and 2 without a range,
            // only TopScan is non-zero, so this block alone gives the single background scan its
            // time.
            if (Tool.Succeeded(res) && (massSpecListObject.BackSpc.TopScan > 0))
            {
                res = massRawData.ScanToRTime(out timeBuf,
                                                     Convert.ToUInt32(massSpecListObject.BackSpc.TopScan));
                massSpecListObject.BackSpc.TopRetentionTime = timeBuf;
                if (!(Tool.Succeeded(res)))
                {
                    massSpecListObject.BackSpc.TopRetentionTime = 0;
                }
            }

            if (Tool.Succeeded(res) && (massSpecListObject.BackSpc.StartScan > 0))
            {
                res = massRawData.ScanToRTime(out timeBuf,
                                                     Convert.ToUInt32(massSpecListObject.BackSpc.StartScan));
                massSpecListObject.BackSpc.StartRetentionTime = timeBuf;
                if (!(Tool.Succeeded(res)))
                {
                    massSpecListObject.BackSpc.StartRetentionTime = 0;
                }
            }

            if (Tool.Succeeded(res) && (massSpecListObject.BackSpc.EndScan > 0))
            {
                res = massRawData.ScanToRTime(out timeBuf,
                                                     Convert.ToUInt32(massSpecListObject.BackSpc.EndScan));
                massSpecListObject.BackSpc.EndRetentionTime = timeBuf;
                if (!(Tool.Succeeded(res)))
                {
                    massSpecListObject.BackSpc.EndRetentionTime = 0;
                }
            }

            // The result is S_OK-class only if every lookup and conversion that ran succeeded.
            // Otherwise it is the first failure after the early return, or the last ignorable one
            // from a skipped side.
            return res;
        }

        /// <summary>
        /// Calculates noise for chromData and writes results through the ref parameters. A null
        /// hakeiParam returns E_INVALIDARG with nothing written. A failure to load the chromatogram
        /// returns that code with noise left at Double.MaxValue. Any other failure returns E_FAIL
        /// with noise 0. start_ptime and end_ptime are used only by the RMS path.
        /// </summary>
        private static IoModuleResult MassCalcTool_CalcNoise(
            MassChromatogramObject chromData,
            HakeiParam hakeiParam,
            List<MassPeakTable> peakData,
            MassPeakTable targetPeakData,

            // 出力系
            ref double noise,
            ref double noiseFrom,
            ref double noiseTo,
            ref double signal,
            ref double SNRatio,

            ref int noiseStartTime,
            ref int noiseEndTime,

            // 引数系
            int start_ptime = 0,
            int end_ptime = 0
        )
        {
            // bRet is the second success flag. The final block needs both bRet and res to succeed
            // before it reads any result.
            IoModuleResult res = IoModuleResult.S_OK;
            bool bRet = true;
            if (null == hakeiParam)
            {
                res = IoModuleResult.E_INVALIDARG;
                return res;
            }

            // noise starts at Double.MaxValue, which the caller receives only when
            // SetMassChromData fails. signal, noiseStartTime and noiseEndTime are not reset; they
            // keep the caller's values unless a path below writes them.
            noise = System.Double.MaxValue;
            noiseFrom = 0.0;
            noiseTo = 0.0;
            SNRatio = 0.0;
            // A new calculator is made on each call. ASTM paths that call Calculate more than once
            // all work on this same instance.
            LSSNoiseCalc noiseCalculator = new LSSNoiseCalc();
            noiseCalculator.NoiseTest = true;
            noiseCalculator.DriftTest = false;
            res = noiseCalculator.SetMassChromData(chromData);
            if (Tool.Succeeded(res))
            {
                // The mode starts as CalcMethod. ASTM may switch it to eASTMPROC and, in its
                // fallback, back to eASTM. The minimum noise floor comes from the chromatogram and
                // is used when UseMinIonCountAsNoise is non-zero.
                noiseCalculator.Mode = hakeiParam.CalcMethod;
                noiseCalculator.UseMinNoise = Convert.ToBoolean(hakeiParam.UseMinIonCountAsNoise);
                noiseCalculator.MinNoiseValue = new LSSNoiseCalc.NoiseValue(chromData.MinNoise);

                // The integer chromatogram times are divided by 60000 to match the scale of the
                // HakeiParam noise times and Interval. For example, StartRT 90000 becomes 1.5.
                double timeStart = chromData.StartRT / 60000.0;
                double timeEnd = chromData.EndRT / 60000.0;
                // With TimeRange 1, the user's noise window narrows the chromatogram window. The
                // start moves to NoiseStartTime only if it is not before the chromatogram start
                // and is before its end. The end moves only if it is not after the chromatogram
                // end and is after the new start. So a chromatogram of 0.5..20 with a noise window
                // of 2..30 gives 2..20.
                if (1 == hakeiParam.TimeRange)
                {
                    double noiseStart = hakeiParam.NoiseStartTime;
                    double noiseEnd = hakeiParam.NoiseEndTime;
                    if (-1 != MassCalcTool.Tool_CompareDouble(noiseStart, timeStart, 5))
                    {
                        if (-1 == MassCalcTool.Tool_CompareDouble(noiseStart, timeEnd, 5))
                        {
                            // 開始時間：ノイズ範囲.開始時間＜クロマ開始時間≦ノイズ範囲.終了時間
                            timeStart = noiseStart;
                        }
                    }

                    if (1 != MassCalcTool.Tool_CompareDouble(noiseEnd, timeEnd, 5))
                    {
                        if (1 == MassCalcTool.Tool_CompareDouble(noiseEnd, timeStart, 5))
                        {
                            // 終了時間：クロマ開始時間＜ノイズ範囲.終了時間≦クロマ終了時間
                            timeEnd = noiseEnd;
                        }
                    }
                    // An inverted window clears bRet. EP/USP/JP keep this flag, but the ASTM and
                    // RMS paths reassign bRet from their own setup calls.
                    if (timeStart > timeEnd)
                    {
                        bRet = false;
                    }
                }
                switch (hakeiParam.CalcMethod)
                {
                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    //////// ＥＰ方式 ////////
                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    case ENoiseMethod.eEP:
                    case ENoiseMethod.eUSP:
                    case ENoiseMethod.eJP:
                        #region
                        // EP/USP/JP need a target peak; without one, bRet is false and the final
                        // block returns E_FAIL. Unless IsIncludePeak is set, each peak's T1..T2 is
                        // first registered with SetPeakDetectedRange.
                        if (null != targetPeakData)
                        {
                            if (!hakeiParam.IsIncludePeak)
                            {
                                if (null != peakData)
                                {
                                    if (null != peakData)
                                    {
                                        for (int i = 0; i < peakData.Count && Tool.Succeeded(res); ++i)
                                        {
                                            noiseCalculator.SetPeakDetectedRange(peakData[i].T1 / 60000.0, peakData[i].T2 / 60000.0);
                                        }
                                    }
                                }
                            }

                            // The calculator gets the target's height, its half-height width and
                            // its top time, all on the rescaled time axis. T50_s 60000 and T50_e
                            // 66000 give a width of 0.1.
                            noiseCalculator.SetEPCalcParams(
                            targetPeakData.Height, (targetPeakData.T50_e - targetPeakData.T50_s) / 60000.0,
                            targetPeakData.Rt / 60000.0);
                            noiseCalculator._bUseHeightFromExtrapolatedBL = hakeiParam.UseHeightFromExtrapolatedBL;
                            noiseCalculator._nHalfWidthMultiple = hakeiParam.WidthAtHalfHeight;
                            res = noiseCalculator.Calculate();
                            // SNRatio and signal are replaced only by non-zero results. SNRatio
                            // otherwise stays at the 0 set above, and signal keeps the caller's
                            // value.
                            if (0 != noiseCalculator._dEp7_SNRatio)
                            {
                                SNRatio = noiseCalculator._dEp7_SNRatio;
                            }
                            if (0 != noiseCalculator._dEp7_Signal)
                            {
                                signal = noiseCalculator._dEp7_Signal;
                            }
                        }
                        else
                        {
                            bRet = false;
                        }
                        #endregion
                        break;

                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    //////// ＡＳＴＭ方式 ////////
                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    case ENoiseMethod.eASTM:
                        #region
                        // ＡＳＴＭの場合はノイズ計算幅を見に行く
                        bRet = noiseCalculator.SetASTMTimePeriod((uint)(hakeiParam.Interval * 60));

                        // TimeRange 2 measures two windows, each NoiseBlock × Interval long, just
                        // before T1 and just after T2, clipped to the chromatogram. T1 300000
                        // (5.0) with NoiseBlock 3 and Interval 0.5 gives 3.5..5.0. A null target
                        // clears bRet, so the loop never reads targetPeakData.
                        if (2 == hakeiParam.TimeRange) // 自動で計算する場合
                        {
                            noiseCalculator.Mode = ENoiseMethod.eASTMPROC;

                            if (targetPeakData == null)
                            {
                                bRet = false;
                            }
                            double noiseStart = 0;
                            double noiseEnd = 0;
                            for (int i = 0; i < 2 & bRet; ++i)
                            {
                                if (i == 0)
                                {
                                    noiseEnd = targetPeakData.T1 / 60000.0;
                                    noiseStart = noiseEnd - hakeiParam.NoiseBlock * hakeiParam.Interval;
                                    if (-1 == MassCalcTool.Tool_CompareDouble(noiseStart,
                                        chromData.StartRT / 60000.0, 5))
                                    {
                                        noiseStart = chromData.StartRT / 60000.0;
                                    }
                                }
                                else
                                {
                                    noiseStart = targetPeakData.T2 / 60000.0;
                                    noiseEnd = noiseStart + hakeiParam.NoiseBlock * hakeiParam.Interval;
                                    if (1 == MassCalcTool.Tool_CompareDouble(noiseEnd,
                                        chromData.EndRT / 60000.0, 5))
                                    {
                                        noiseEnd = chromData.EndRT / 60000.0;
                                    }
                                }

                                // Each window must be non-empty. An empty or inverted window, a
                                // failed SetNoiseCalcTime or a failed Calculate clears bRet and
                                // ends the loop. The second window's Calculate runs on the same
                                // calculator as the first.
                                if (-1 == MassCalcTool.Tool_CompareDouble(noiseStart, noiseEnd, 5))
                                {
                                    bRet = noiseCalculator.SetNoiseCalcTime(noiseStart, noiseEnd);
                                    if (bRet)
                                    {
                                        res = noiseCalculator.Calculate();
                                    }
                                    if (Tool.Failed(res))
                                    {
                                        bRet = false;
                                    }
                                }
                                else
                                {
                                    bRet = false;
                                }
                            }
                        }
                        else
                        {
                            // When peaks are included, the whole narrowed window is measured once
                            // in the mode set from CalcMethod.
                            if (hakeiParam.IsIncludePeak == true)
                            {
                                // ピーク部分も含めたノイズ範囲
                                // 全体の範囲をセットしてノイズ計算
                                bRet = noiseCalculator.SetNoiseCalcTime(timeStart, timeEnd);
                                if (bRet)
                                {
                                    res = noiseCalculator.Calculate();
                                }
                            }
                            else
                            {
                                // ピーク部分以外 = ASTM-PROC
                                noiseCalculator.Mode = ENoiseMethod.eASTMPROC;

                                // When peaks are excluded, ASTM-PROC measures each gap between
                                // peaks in list order. noiseEnd is the previous peak's T2, or
                                // timeStart at first. noiseBase is the next peak's T1. An extra
                                // pass at i == Count closes the last gap at timeEnd.
                                double noiseStart = timeStart;
                                double noiseEnd = 0;
                                double noiseBase = 0;
                                bool bSucceeded = false;
                                bool bExistsPeak = false;

                                if (null != peakData)
                                {
                                    for (int i = 0; i < peakData.Count + 1 & bRet; ++i)
                                    {
                                        bool bCalc = true;
                                        // The extra pass measures from the last accepted peak's
                                        // T2, or from timeStart if none was accepted, up to
                                        // timeEnd.
                                        if (i == peakData.Count)
                                        {
                                            noiseEnd = noiseStart;
                                            noiseBase = timeEnd;
                                        }
                                        else
                                        {
                                            // A peak with either of these flag bits set does not
                                            // close a gap, and noiseStart is not moved. The next
                                            // accepted gap therefore runs across that peak,
                                            // starting from the earlier peak's T2.
                                            if ((0u != (peakData[i].PeakFlag & 2048u)) ||
                                                (0u != (peakData[i].PeakFlag & 256u)))
                                            {
                                                // ＮｏＰｒｏｃの場合はノイズの範囲とは認めない
                                                bCalc = false;
                                            }
                                            else
                                            {
                                                noiseEnd = noiseStart;
                                                noiseBase = peakData[i].T1 / 60000.0;
                                                noiseStart = peakData[i].T2 / 60000.0;
                                            }

                                            // bExistsPeak records whether any peak, flagged or
                                            // not, has its T1 or T2 after timeStart and not after
                                            // timeEnd. It decides whether the whole-window
                                            // fallback below runs.
                                            if (peakData.Count != 0)
                                            {
                                                double start = peakData[i].T1 / 60000.0;
                                                double end = peakData[i].T2 / 60000.0;
                                                if (((1 == MassCalcTool.Tool_CompareDouble(start, timeStart, 5)) &&
                                                     (1 != MassCalcTool.Tool_CompareDouble(start, timeEnd, 5))) ||
                                                     ((1 == MassCalcTool.Tool_CompareDouble(end, timeStart, 5)) &&
                                                     (1 != MassCalcTool.Tool_CompareDouble(end, timeEnd, 5)))
                                                   )
                                                {
                                                    bExistsPeak = true;
                                                }
                                            }
                                        }

                                        // A gap counts only if it lies inside timeStart..timeEnd,
                                        // is non-empty and is at least one Interval long. With
                                        // Interval 0.5, a gap of 4.2..4.6 is skipped and a gap of
                                        // 4.2..5.0 is measured.
                                        if ((-1 != MassCalcTool.Tool_CompareDouble(noiseEnd, timeStart, 5)) &&
                                            (1 != MassCalcTool.Tool_CompareDouble(noiseBase, timeEnd, 5)))
                                        {
                                            if (bCalc &&
                                                (-1 == MassCalcTool.Tool_CompareDouble(noiseEnd, noiseBase, 5)) &&
                                                (-1 != MassCalcTool.Tool_CompareDouble(noiseBase - noiseEnd, hakeiParam.Interval, 5))
                                            )
                                            {
                                                bRet = noiseCalculator.SetNoiseCalcTime(noiseEnd, noiseBase);
                                                if (bRet)
                                                {
                                                    res = noiseCalculator.Calculate();
                                                    if (Tool.Failed(res))
                                                    {
                                                        bRet = false;
                                                    }
                                                    else
                                                    {
                                                        bSucceeded = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // With no peak inside the window, or a null peakData, the whole
                                // window is measured again in plain ASTM mode. This runs after any
                                // gap calculations on the same calculator, and its success alone
                                // is enough.
                                if (false == bExistsPeak)
                                {
                                    noiseCalculator.Mode = ENoiseMethod.eASTM;
                                    bRet = noiseCalculator.SetNoiseCalcTime(timeStart, timeEnd);
                                    if (bRet)
                                    {
                                        res = noiseCalculator.Calculate();
                                    }
                                    if (Tool.Succeeded(res))
                                    {
                                        bSucceeded = true;
                                    }
                                }

                                // If no gap and no fallback produced a result, this path returns
                                // E_FAIL, even when bRet and res looked successful up to here.
                                if (false == bSucceeded)
                                {
                                    bRet = false;
                                    res = IoModuleResult.E_FAIL;
                                }

                            }
                        }
                        #endregion
                        break;
                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    //////// ＲＭＳ方式 ////////
                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    case ENoiseMethod.eRMS:
                        #region
                        // RMS registers peak ranges to exclude only when peaks are not included
                        // and TimeRange is not 3. start_ptime and end_ptime are passed in every
                        // case.
                        if (false == hakeiParam.IsIncludePeak && 3 != hakeiParam.TimeRange)
                        {
                            if (null != peakData)
                            {
                                for (int i = 0; i < peakData.Count && Tool.Succeeded(res); ++i)
                                {
                                    if (null != peakData)
                                    {
                                        // ピーク外
                                        noiseCalculator.SetPeakDetectedRange(peakData[i].T1 / 60000.0, peakData[i].T2 / 60000.0);
                                    }
                                }
                            }
                        }
                        noiseCalculator.SetNoiseTimeRange(start_ptime, end_ptime);
                        bRet = noiseCalculator.SetNoiseCalcTime(timeStart, timeEnd);
                        if (bRet)
                        {
                            // TimeRange 3 turns on NoiseAuto with NoiseInterval. All other ranges
                            // calculate over timeStart..timeEnd as given.
                            if (3 == hakeiParam.TimeRange)
                            {
                                noiseCalculator.NoiseAuto = true;
                                noiseCalculator.NoiseInterval = hakeiParam.NoiseInterval;
                            }
                            else
                            {
                                noiseCalculator.NoiseAuto = false;
                            }
                            res = noiseCalculator.Calculate();
                        }
                        #endregion
                        break;
                    default:
                        bRet = false;
                        break;
                }
                // Results are read only when res and bRet both show success. Otherwise noise
                // becomes 0 and E_FAIL replaces any more specific code, such as an error from
                // Calculate.
                if (Tool.Succeeded(res) && false != bRet)
                {
                    // ⅲ)計算モードがＥＰ＋自動算出の場合の専用処理
                    if (0 == hakeiParam.CalcMethod && 3 == hakeiParam.TimeRange)
                    {
                        // Only CalcMethod 0 with TimeRange 3 fills noiseStartTime and
                        // noiseEndTime, along with noise. noiseFrom and noiseTo copy them as
                        // doubles. Every other case reads GetNoiseResult and leaves noiseFrom and
                        // noiseTo at 0.
                        noiseCalculator.GetMinNoiseStartAndEndTime(ref noiseStartTime, ref noiseEndTime, ref noise);
                        noiseFrom = noiseStartTime;
                        noiseTo = noiseEndTime;
                    }
                    else
                    {
                        // ⅰ)ASTM(既存)
                        // ⅱ)ASTM(自動算出)
                        // ⅲ)EP+ASTM
                        // ⅳ)USP+ASTM
                        // ⅴ)JP+ASTM
                        // ⅵ)RMS+ASTM
                        noise = noiseCalculator.GetNoiseResult();
                    }
                }
                else
                {
                    noise = 0;
                    res = IoModuleResult.E_FAIL;
                }
            }
            return res;
        }

        /// <summary>
        /// ノイズ計算データ保存ファイル名取得
        /// </summary>
        /// <param name="hakeiParam"></param>
        /// <param name="dataFilePath"></param>
        /// <returns></returns>
        private static string GetNoiseDataPath(HakeiParam hakeiParam, string dataFilePath)
        {
            // NoiseDataFullPath 0 puts NoiseDataFileName in the folder of dataFilePath. If the
            // name is a full path, only its last part is kept, after trailing backslashes are
            // trimmed, so a name ending in "\\y\\" becomes "y". Any other value uses
            // NoiseDataFileName exactly as stored.
            string path;
            if (hakeiParam.NoiseDataFullPath == 0)// BaseDir + ファイル名
            {
                string dir = System.IO.Path.GetDirectoryName(dataFilePath);
                string filename = hakeiParam.NoiseDataFileName;

                // フルパスの場合は切捨て
                if (Tool.IsLogicalPath(filename))
                {
                    filename = System.IO.Path.GetFileName(filename.TrimEnd('\\'));
                }

                path = System.IO.Path.Combine(dir, filename);
            }
            else// フルパス
            {
                path = hakeiParam.NoiseDataFileName;
            }
            return path;
        }

        /// <summary>
        /// ノイズデータ（現在開いているデータ）へ現在のデータ処理条件の設定を反映する
        /// </summary>
        /// <param name="dataObj">データオブジェクト（現在開いているデータ）</param>
        /// <param name="massRawData"></param>
        /// <param name="dataProcObj"></param>
        /// <param name="currentMassDataProc"></param>
        /// <param name="currentLssDataLoadFormat"></param>
        /// <param name="currentmassDataLoadFormat"></param>
        /// <returns>IoModuleResult</returns>
        private static IoModuleResult ApplytCurrentDataSettingToNoiseData(
            Data.DataObject dataObj,
            MassRawData.MassRawDataObject massRawData,
            MassDataProc.MassDataProcObject dataProcObj,
            MassDataProc.MassDataProcObject currentMassDataProc,
            LSSDataLoadFormat.LSSDataLoadFormatObject currentLssDataLoadFormat,
            MassDataLoadFormat.MassDataLoadFormatObject currentmassDataLoadFormat
        )
        {
            // 引数チェック
            if (dataObj == null)
            {
                // Each argument must be non-null. The first null one ends the method with
                // E_INVALIDARG before anything is copied, so dataProcObj is left as it was.
                return IoModuleResult.E_INVALIDARG;
            }
            if (massRawData == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (dataProcObj == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (currentMassDataProc == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (currentLssDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (currentmassDataLoadFormat == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 現在開いているデータ処理データにコピー
            var res = dataProcObj.CopyObject(currentMassDataProc, false, false);

            // エラー判定
            if (Tool.Failed(res))
            {
                // If copying the current processing settings fails, the method returns before
                // dataObj's load-format object is looked up or changed.
                return res;
            }

            LSSDataLoadFormat.LSSDataLoadFormatObject lssDataLoadFormatObj = null;
            if (Tool.Succeeded(res))
            {
                // The load-format object is looked up in dataObj by its full type name. If it is
                // missing, the method returns E_UNEXPECTED, but the processing settings in
                // dataProcObj have already been overwritten by then.
                lssDataLoadFormatObj = (LSSDataLoadFormat.LSSDataLoadFormatObject)
                    dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject");
            }
            if (lssDataLoadFormatObj == null)
            {
                res = IoModuleResult.E_UNEXPECTED;
            }

            // 現在開いているデータ処理データから高速化、ロード設定を上書きコピー
            if (Tool.Succeeded(res))
            {
                res = lssDataLoadFormatObj.CopyObject(currentLssDataLoadFormat, false, false);
            }

            // エラー判定
            if (Tool.Failed(res))
            {
                // The clearing below runs only after both copies succeeded. Because it comes after
                // CopyObject, anything the copy put into CompoundResults or MCPeakData is emptied
                // as well.
                return res;
            }

            // ノイズ、ドリフト計算データはコピーしない
            dataProcObj.CompoundResults.ClearContents();

            // ピーク表クリア
            dataProcObj.MCPeakData.ClearContents();

            // res here is the successful result of the load-format copy. Any failure has already
            // returned before this point.
            return res;
        }

        #endregion
    }
}
