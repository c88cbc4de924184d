/*
 * Combines two mass chromatograms point by point, subtracting the second from the first or adding
 * them, and writes the result back into the first. SubtractChromato picks a time axis, asks
 * GetIntFromRT for each input's intensity at every axis time, combines the pair with
 * SubstractChromatoForRT or AddChromatoForRT, and then copies the temporary buffer into
 * massChrom1. GetIntFromRT interpolates linearly between neighbouring points, through
 * GetScanFromRT when a chromatogram has a fixed interval and GetIntFromRTForNotInterval when it
 * does not. A time outside a chromatogram's range contributes zero, and the saturation flags of
 * both inputs are cleared first.
 */
using System;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class MassChromatoSubtractObject
    {
        /// <summary>
        /// mode 1 subtracts and any other value adds; iBase is passed only to subtraction. Only
        /// massChrom1.Interval decides between the even grid and the merged time axis, and
        /// massChrom2 is modified too because its saturation flags are cleared.
        /// </summary>
        static internal IoModuleResult SubtractChromato( MassChromatogramObject massChrom1, MassChromatogramObject massChrom2, int mode, int iBase) {
            IoModuleResult hResult = IoModuleResult.S_OK;
            MassChromatogramObject tmpChromBuf = new MassChromatogramObject();

            MaskChrmSaturate( massChrom1 );
            MaskChrmSaturate( massChrom2 );

           uint sepNum = 0;

           int startRT, endRT, rt;
            // The grid step comes from massChrom1 alone, and the union range runs from the earlier
            // start to the later end.
            uint interval = massChrom1.Interval;
            startRT = Math.Min(massChrom1.StartRT, massChrom2.StartRT);
            endRT = Math.Max(massChrom1.EndRT, massChrom2.EndRT);

            if (massChrom1.Interval != 0)
            {
                // One slot per grid step plus one: for starts 100 and 200, ends 500 and 600 and an
                // interval of 50, (600 - 100) / 50 + 1 = 11 points.
                hResult = tmpChromBuf.AllocatePoint((int)((endRT - startRT) / interval + 1));
            }
            else
            {
                // The merged axis can hold at most every time of both inputs, so their point
                // counts added give the upper bound.
                hResult = tmpChromBuf.AllocatePoint((int)(massChrom1.TotalPoints + massChrom2.TotalPoints));
            }

            if (Tool.Failed(hResult))
            {
                return hResult;
            }

            // MaxInt starts at 0, so a result with only negative values still reports MaxInt 0;
            // MinInt starts at int.MaxValue so the first value always replaces it.
            tmpChromBuf.MaxInt = 0;
            tmpChromBuf.MinInt = int.MaxValue;

            sepNum = 0;

            if(0 < massChrom1.Interval) {

                int i = 0;
                // Times are startRT plus whole intervals; endRT is included only when it falls on
                // the grid, and the iteration count equals the slot count allocated above.
                for( rt = startRT; rt <= endRT; rt += (int)interval) {
                    if(mode == 1) {
                        tmpChromBuf.ChromIntList[i] 
                            = SubstractChromatoForRT(massChrom1, massChrom2, rt, iBase);
                    } else {
                        tmpChromBuf.ChromIntList[i] = AddChromatoForRT(massChrom1, massChrom2, rt);
                    }

                    tmpChromBuf.MaxInt = Math.Max(tmpChromBuf.ChromIntList[i], tmpChromBuf.MaxInt);
                    tmpChromBuf.MinInt = Math.Min(tmpChromBuf.ChromIntList[i], tmpChromBuf.MinInt);

                    tmpChromBuf.RetTimeList[i] = rt;

                    sepNum++;
                    i++;

                }
            } else {

                // A two-cursor merge: r1Scan and r2Scan walk each chromatogram's times in order,
                // and sepScan counts the merged times written.
                uint sepScan = 0, r1Scan = 0, r2Scan = 0;

                for( int i = 0; i < (massChrom1.TotalPoints + massChrom2.TotalPoints); i++) {
                    // A negative time is treated as that chromatogram having no more points, which
                    // the branches below rely on.
                    int t1 = MassChromatoSmoothObject.GetChromRT(massChrom1, r1Scan);
                    int t2 = MassChromatoSmoothObject.GetChromRT(massChrom2, r2Scan);

                    if(0 <= t1 && 0 <= t2)  {
                        // A time present in both inputs is written once and both cursors advance;
                        // for times 10, 20, 30 and 20, 25 the merged axis is 10, 20, 25, 30, four
                        // entries within the five-slot allocation.
                        if( t1 == t2) {
                            tmpChromBuf.RetTimeList[sepScan] = t1;
                            r1Scan++;
                            r2Scan++;
                        }
                        else if(t1 < t2) {
                            tmpChromBuf.RetTimeList[sepScan] = t1;
                            r1Scan++;
                        }
                        else {
                            tmpChromBuf.RetTimeList[sepScan] = t2;
                            r2Scan++;
                        }
                    } else if (0 <= t1) {
                        tmpChromBuf.RetTimeList[sepScan] =  t1;
                        r1Scan++;
                    } else if( t2 < 0) {
                        break;
                   } else {
                       tmpChromBuf.RetTimeList[sepScan] =  t2;
                       r2Scan++;
                   }
                   sepScan++;
                }

                // Intensities are computed in a second pass once the merged axis is complete.
                for(int i = 0; i < sepScan; i++) {
                    if(mode == 1) {
                        tmpChromBuf.ChromIntList[i] 
                            = SubstractChromatoForRT(massChrom1, massChrom2, tmpChromBuf.RetTimeList[i], iBase);
                    } else {
                        tmpChromBuf.ChromIntList[i] = AddChromatoForRT(massChrom1, massChrom2, tmpChromBuf.RetTimeList[i]);
                    }
                    
                    tmpChromBuf.MaxInt = Math.Max(tmpChromBuf.ChromIntList[i], tmpChromBuf.MaxInt);
                    tmpChromBuf.MinInt = Math.Min(tmpChromBuf.ChromIntList[i], tmpChromBuf.MinInt);
                    
                    sepNum++;
                }
            }

            // massChrom1 is reallocated to the result size and becomes the output, with scans
            // numbered 1 to sepNum and StartRT and EndRT set to the union range; if allocation
            // fails its code is returned and the assignments below are skipped.
            hResult = massChrom1.AllocatePoint((int)sepNum);
            if(Tool.Succeeded(hResult)) {
                massChrom1.StartRT = startRT;
                massChrom1.EndRT = endRT;
                massChrom1.StartPoint = 1;
                massChrom1.EndPoint = sepNum;
                massChrom1.TotalPoints = sepNum;

                massChrom1.MaxInt = tmpChromBuf.MaxInt;
                massChrom1.MinInt = tmpChromBuf.MinInt;

                for(int i = 0; i < sepNum; i++) {
                    massChrom1.RetTimeList[i] = tmpChromBuf.RetTimeList[i];

                    massChrom1.ChromIntList[i] = tmpChromBuf.ChromIntList[i];

                    massChrom1.SaturateList[i] = tmpChromBuf.SaturateList[i];
                }
            }

            return hResult;
        }

        //-------------------------- Static private methods ----------------------------
        static private void MaskChrmSaturate(MassChromatogramObject massChrom)
        {
            // A null chromatogram is ignored; otherwise the first TotalPoints flags are cleared.
            if (massChrom == null)
            {
                return;
            }

            for (int i = 0; i < massChrom.TotalPoints; i++)
            {
                massChrom.SaturateList[i] = 0;
            }
        }


        /// <summary>
        /// クロマトグラムを減算する。
        /// </summary>
        /// <param name="massChrom1">( I ) 入力・出力クロマトグラム１。</param>
        /// <param name="massChrom2">( I ) 入力クロマトグラム２。</param>
        /// <param name="rt">( I ) Range Time</param>
        /// <param name="iBase">( I ) ０なら、マイナスの値を０とする。</param>
        /// <returns>減算後の値</returns>
        static private int SubstractChromatoForRT(MassChromatogramObject massChrom1, MassChromatogramObject massChrom2, int rt, int iBase)
        {
            // A chromatogram that does not cover rt contributes 0, so outside massChrom2's range
            // the value is massChrom1's intensity unchanged.
            int intense1 = 0, intense2 = 0;
            int ret = 0;

            if (GetIntFromRT(massChrom1, rt, out intense1))
            {
                ret = intense1;
            }

            if (GetIntFromRT(massChrom2, rt, out intense2))
            {
                ret -= intense2;
            }

            // With iBase 0 negative differences are clamped: 120 minus 200 gives -80, returned as
            // 0; any other iBase keeps -80.
            if (ret < 0 && iBase == 0)
            {
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// クロマトグラムを加算する。
        /// </summary>
        /// <param name="massChrom1">( I ) 入力・出力クロマトグラム１。</param>
        /// <param name="massChrom2">( I ) 入力クロマトグラム２。</param>
        /// <param name="rt">( I ) Range Time</param>
        static private int AddChromatoForRT(MassChromatogramObject massChrom1, MassChromatogramObject massChrom2, int rt) {
			
		    // As in subtraction, an input that does not cover rt contributes 0.
		    int intense1 = 0, intense2 = 0;
            int ret = 0;

			if(GetIntFromRT(massChrom1, rt, out intense1)) {
				ret = intense1;
			}

			if( GetIntFromRT(massChrom2, rt, out intense2)) {
                // Saturating add: with ret 2,000,000,000 and intense2 200,000,000, int.MaxValue -
                // ret is 147,483,647, smaller than intense2, so the sum is clamped to int.MaxValue
                // instead of wrapping.
                if (int.MaxValue - ret < intense2)
                {
                    ret = int.MaxValue;
                }
                else
                {
                    ret += intense2;
                }
			}

			return ret;
		}

        /// <summary>
        /// Rangetimeより、クロマトグラムの強度を求める。
        /// </summary>
        /// <param name="massChrom">( I ) クロマトグラムオブジェクトへの参照。</param>
        /// <param name="rt">( I ) Range Time</param>
        /// <param name="intensity">( I ) クロマトグラムの強度。</param>
        /// <returns>rtにおいて、クロマトが一致していれば、true、されていなければfalse</returns>
        static private bool GetIntFromRT(MassChromatogramObject massChrom, long rt, out int intensity)
        {
            intensity = 0;

		    // Chromatograms without a fixed interval are searched by their stored times instead of
		    // computed scan positions.
		    if(massChrom.Interval == 0) {
			    return GetIntFromRTForNotInterval(massChrom, rt, out intensity);
            }

            bool bRet = false;
            uint scan;
            uint nextScan;

            // Scans are numbered from StartPoint, so list indexes below are scan minus StartPoint.
            if (GetScanFromRT(massChrom, rt, out scan, out nextScan))
            {
                bRet = true;

                int[] intList = massChrom.ChromIntList;
                // uint.MaxValue marks no usable neighbour: rt falls exactly on a grid point or the
                // neighbour is outside the scan range, and the scan's own value is returned
                // without interpolation.
                if (nextScan == uint.MaxValue)
                {
                    intensity = intList[scan - massChrom.StartPoint];
                    return bRet;
                }

                long left;
                long right;
                int leftInt;
                int rightInt;

                // left and right are the earlier and later of the two grid times, whichever side
                // nextScan lies on.
                if (scan < nextScan)
                {
                    left = massChrom.StartRT + massChrom.Interval * (scan - massChrom.StartPoint);
                    right = massChrom.StartRT + massChrom.Interval * (nextScan - massChrom.StartPoint);
                    leftInt = intList[scan - massChrom.StartPoint];
                    rightInt = intList[nextScan - massChrom.StartPoint];
                }
                else
                {
                    left = massChrom.StartRT + massChrom.Interval * (nextScan - massChrom.StartPoint);
                    right = massChrom.StartRT + massChrom.Interval * (scan - massChrom.StartPoint);
                    leftInt = intList[nextScan - massChrom.StartPoint];
                    rightInt = intList[scan - massChrom.StartPoint];
                }

                if (left < rt && rt < right)
                {
                    // Linear interpolation rounded by adding 0.5: with grid times 20 and 30,
                    // intensities 100 and 200 and rt 23, the value is 100 + (int)(10 * 3 + 0.5) =
                    // 130.
                    intensity = leftInt +
                                (int)((((double)(rightInt - leftInt) / (double)(right - left)) * (rt - left)) + 0.5);
                }
                else
                {
                    intensity = intList[scan - massChrom.StartPoint];
                }
            }
            return bRet;
        }

        /// <summary>
        /// 等間隔でないクロマトグラムの場合のGetInt
        /// </summary>
        /// <param name="massChrom">( I ) 入力クロマトグラム</param>
        /// <param name="rt">( I ) Range Time</param>
        /// <param name="intensity">( I ) クロマトグラムの強度。</param>
        /// <returns>rtにおいて、クロマトグラムの値が一致していれば、true、されていなければfalse</returns>
        static private bool GetIntFromRTForNotInterval(MassChromatogramObject massChrom, long rt, out int intensity)
        {
            bool bRet = false;
            intensity = 0;

            // rt outside StartRT to EndRT returns false with intensity 0; inside, the result is
            // true even when no stored segment brackets rt, and the intensity then stays 0.
            if (massChrom.StartRT <= rt && rt <= massChrom.EndRT)
            {
                bRet = true;

                int ti1;
                long rt1;
                int ti2;
                long rt2;

                // Stops before the last point. An rt equal to the final time is matched after
                // the loop.
                for (int i = 0; i < massChrom.TotalPoints - 1; i++)
                {
                    // Each lookup walks the list from the start, so its cost grows linearly with
                    // TotalPoints.
                    ti1 = massChrom.ChromIntList[i];
                    rt1 = massChrom.RetTimeList[i];
                    ti2 = massChrom.ChromIntList[i + 1];
                    rt2 = massChrom.RetTimeList[i + 1];

                    if (rt1 == rt)
                    {
                        intensity = ti1;
                        bRet = true;
                        break;
                    }
                    else if (rt1 < rt && rt < rt2)
                    {
                        // Example: times 10 and 25 with intensities 100 and 400 give, at rt 20,
                        // 100 + (int)(300 / 15 * 10 + 0.5) = 300.
                        intensity = ti1 + (int)(((((double)(ti2 - ti1)) / (double)(rt2 - rt1)) * (rt - rt1)) + 0.5);
                        bRet = true;
                        break;
                    }
                }

                if (massChrom.TotalPoints > 0 && massChrom.RetTimeList[massChrom.TotalPoints - 1] == rt)
                {
                    intensity = massChrom.ChromIntList[massChrom.TotalPoints - 1];
                }
            }
            return bRet;
        }


        /// <summary>
        /// RangetimeよりScanを求める
        /// </summary>
        /// <param name="massChrom">( I ) クロマトグラムオブジェクトへの参照。</param>
        /// <param name="rt">( I ) Range Time</param>
        /// <param name="scan">( I ) スキャン番号。</param>
        /// <param name="nextScan">( I ) 次のスキャン番号。</param>
        static private bool GetScanFromRT(MassChromatogramObject massChrom, long rt, out uint scan, out uint nextScan)
        {
            bool bRet = false;
            scan = 0;
            nextScan = 0;

            if (massChrom.StartRT <= rt && rt <= massChrom.EndRT)
            {
                // Rounds to the nearest scan: with StartRT 0, interval 10 and StartPoint 1, rt 27
                // gives (int)(2.7 + 0.5) + 1 = scan 4, whose time is 30, so nextScan becomes 3 on
                // the earlier side.
                scan = (uint)(((double)(rt - massChrom.StartRT) / (double)massChrom.Interval) + 0.5) + massChrom.StartPoint;

                // The clamps keep scan within StartPoint to EndPoint, so list indexes derived from
                // it stay in range.
                if (massChrom.StartPoint > scan)
                {
                    scan = massChrom.StartPoint;
                }

                if (scan > massChrom.EndPoint && scan > massChrom.EndPoint)
                {
                    scan = massChrom.EndPoint;
                }

                long trt = massChrom.StartRT + massChrom.Interval * (scan - massChrom.StartPoint);
                if (trt == rt)
                {
                    nextScan = uint.MaxValue;
                }
                else if (trt > rt)
                {
                    nextScan = scan - 1;
                }
                else
                {
                    nextScan = scan + 1;
                }

                // A neighbour outside the scan range gets the uint.MaxValue marker; this also
                // covers scan - 1 wrapping round when scan is 0.
                if(nextScan < massChrom.StartPoint || massChrom.EndPoint < nextScan) {
                    nextScan = uint.MaxValue;
                }
                bRet = true;
            }
            return bRet;
        }
    }
}
