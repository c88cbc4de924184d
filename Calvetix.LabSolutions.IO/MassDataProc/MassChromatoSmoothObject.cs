/*
 * Smooths chromatogram intensities in place and then refreshes each chromatogram's MinInt and
 * MaxInt from the new values. Smooth first handles the no-smoothing, Savitzky-Golay and bilateral
 * modes, sending the last two to CallSavitzkyGollayClass and CallBilateral. For the standard modes
 * it picks one of three layouts. Data with uneven retention times gets a window rebuilt for each
 * point by scanning retention times. Even-spaced data uses a fixed point count through
 * UnfixedWidthData. Anything else uses a sliding triangular average written straight into
 * ChromIntList. Smooth_OverGroup smooths a list of adjacent segments, borrowing neighbour-segment
 * points where a window crosses a segment boundary. GetChromRT's -1 result is how the scans detect
 * a step past either end and switch to extrapolated times.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    class MassChromatoSmoothObject
    {
        /// <summary>
        /// Returns the retention time stored at index, or -1 when the chromatogram is null or index
        /// is not below TotalPoints. Callers pass (UInt32)(j - k), so a step before the first point
        /// wraps to a huge unsigned value: j = 0 and k = 1 gives UInt32.MaxValue, which fails the
        /// bound check and yields -1.
        /// </summary>
        internal static int GetChromRT(MassChromatogramObject massChrom, uint index)
        {
            int retTime = -1;

            if (massChrom != null &&
                0 <= index && index < massChrom.TotalPoints)
            {
                retTime = massChrom.RetTimeList[(int)index];
            }
            return retTime;
        }

        /// <summary>
        /// Smooths massChrom.ChromIntList in place according to hakeiParam.SmoothingMode and
        /// returns S_OK unless an argument is null. Early exits for no smoothing, fewer than 3
        /// points or zero width leave MinInt and MaxInt as they were.
        /// </summary>
        internal static IoModuleResult Smooth(
            MassChromatogramObject  massChrom, 
            HakeiParam              hakeiParam, 
            MassType                massType)
        {
            if (massChrom == null || hakeiParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Procedure
            if (Smoothes.NoSmoothing == hakeiParam.SmoothingMode)
            {
                return IoModuleResult.S_OK;
            }
            // With fewer than 3 points, no window can have a neighbour on both sides, so the data
            // is returned untouched.
            if (3 > massChrom.TotalPoints)
            {
                return IoModuleResult.S_OK;
            }

            // Savitzky-Golay and bilateral are sent to their helpers before the width check below,
            // so those helpers apply their own width and point-count guards.
            if (Smoothes.Savistzkygollay == hakeiParam.SmoothingMode)
            {
                return CallSavitzkyGollayClass(massChrom, hakeiParam, massType);
            }
            else if (Smoothes.Bilateral == hakeiParam.SmoothingMode)
            {
                return CallBilateral(massChrom, hakeiParam, massType);
            }

            UInt32 uiTotalPoint = massChrom.TotalPoints;

            // A zero SmoothingWidth gives an empty window and ends here without touching the data.
            if (0 == hakeiParam.SmoothingWidth || 2 >= uiTotalPoint)
            {
                return IoModuleResult.S_OK;
            }

            // This branch is for data with its own retention-time list whose spacing is not
            // uniform, so the window has to be rebuilt point by point from actual times.
            if (true == massChrom.IsUseMassChromData && true != massChrom.IsSameInterval)
            {
                // These spacings extrapolate times past the ends: iPostRtDiff is the gap between
                // StartRT and the second point, and iPreRtDiff is the gap between the
                // second-to-last point and EndRT. For example, with StartRT 1000 and RT[1] 1050, a
                // step 2 before point 0 is placed at 1000 + 50 * (0 - 2) = 900.
                int     iPostRtDiff = GetChromRT(massChrom, (UInt32)1) - massChrom.StartRT;
                int     iPreRtDiff = massChrom.EndRT - GetChromRT(massChrom, massChrom.TotalPoints - 2);

                UnfixedWidthData    calcDat = null;
                // calcDat holds the kernel weights filled by SetNumData and CalcTriangle and
                // passed to Convolution. It is created once and kept across points, so a kernel
                // built for one point can be reused by the next when widthPointPre says the size
                // is unchanged.
                calcDat = new UnfixedWidthData(massChrom, massChrom.TotalPoints);

                int         dtCur = 0;
                int         dtMinus = 1;
                // widthPoint counts the center plus accepted neighbours, and widthMinus and
                // widthPlus split that count into left and right. widthPointPre remembers the
                // kernel size now held in calcDat, with 0 meaning the kernel must be rebuilt.
                UInt32      widthPoint = 1;
                UInt32      widthPointPre = 0;
                UInt32      widthMinus = 0;
                UInt32      widthPlus = 0;

                Int16       smoothTimes = hakeiParam.SmoothingTimes;
                // Set during a scan when any neighbour gap differs from the gap between the center
                // and its first left neighbour, which marks the local spacing as irregular.
                bool        bFlgDiffRTverMasschrom = false; 

                int         dtNextTimePre = 0;
                int         dtEzDifCPre = 0;
                int         dtPreTime = 0;
                int         dtPreTimePre = 0;
                int         dtNextTime = 0;

                // The width is scaled by 10 into the units of the retention-time list.
                // SmoothingWidth 3 gives 30, so the window below covers dtCur - 15 to dtCur + 15
                // after integer halving.
                UInt32      uiSmoothingWidth = (UInt32)(hakeiParam.SmoothingWidth * 10);

                switch(hakeiParam.SmoothingMode)
                {
                    case Smoothes.Standard:
                        // Standard mode caps the window at 50 times MinInterval: with MinInterval
                        // 20 any scaled width above 1000 becomes 1000. It then falls into the
                        // PriorityWidth code, which applies no cap.
                        if (uiSmoothingWidth > (massChrom.MinInterval * 50))
                        {
                            uiSmoothingWidth = massChrom.MinInterval * 50;
                        }
                        goto case Smoothes.Standard_PriorityWidth;

                    case Smoothes.Standard_PriorityWidth:

                        // Each pass smooths all points once. SmoothingTimes is an Int16 compared
                        // against an unsigned counter, so zero or a negative value gives no
                        // passes.
                        for (UInt32 i = 0; i < smoothTimes; i++)
                        {
                            // A fresh smoothData per pass is the Convolution target for every
                            // point of that pass.
                            UnfixedWidthData    smoothData = new UnfixedWidthData(uiTotalPoint, massChrom);

                            for (UInt32 j = 0; j < uiTotalPoint; j++)
                            {
                                widthPoint = 1;
                                widthMinus = 0;
                                widthPlus = 0;
                                dtMinus = 1;
                                dtCur = GetChromRT(massChrom, j);
                                // Window bounds in retention time around the current point, each
                                // half the scaled width from the center.
                                int dtMinSmoothRange = (int)(dtCur - (uiSmoothingWidth / 2));
                                int dtMaxSmoothRange = (int)(dtCur + (uiSmoothingWidth / 2));

                                // Seeding both neighbour times with the center makes the first
                                // spacing checks compare against the center itself.
                                dtPreTime = dtNextTime = dtCur;

                                // Steps outward one point at a time on both sides and counts each
                                // neighbour whose time lies inside the window. For times
                                // 0,10,20,30,40 at j = 2 with width 20 (range 10..30), step 1
                                // accepts 10 and 30 and step 2 sees 0 and 40 outside, giving
                                // widthPoint 3 with 1 on each side.
                                while (true)
                                {
                                    dtPreTimePre = dtPreTime;
                                    // j - dtMinus below zero wraps on the cast, so GetChromRT
                                    // returns -1 and the time is extrapolated on the next line.
                                    dtPreTime = GetChromRT(massChrom, (UInt32)(j - dtMinus));

                                    if (-1 == dtPreTime)
                                    {
                                        dtPreTime = massChrom.StartRT + iPostRtDiff * ((Int32)j - dtMinus);
                                    }

                                    if (1 == dtMinus)
                                    {
                                        // The gap from the center to its first left neighbour is
                                        // the reference spacing that every later gap is compared
                                        // with.
                                        dtEzDifCPre = dtCur - dtPreTime;
                                    }
                                    dtNextTimePre = dtNextTime;
                                    dtNextTime = GetChromRT(massChrom, (UInt32)(j + dtMinus));

                                    if (-1 == dtNextTime)
                                    {
                                        dtNextTime = massChrom.EndRT + iPreRtDiff * ((Int32)j + dtMinus - (Int32)uiTotalPoint + 1);
                                    }

                                    if (dtMinSmoothRange <= dtPreTime)
                                    {
                                        // The left side is compared only from the second step on,
                                        // because at step 1 its gap is the reference itself. The
                                        // right side is checked from step 1, so an uneven left and
                                        // right first gap already sets the flag.
                                        if (1 < dtMinus)
                                        {
                                            if (!bFlgDiffRTverMasschrom)
                                            {
                                                if (dtEzDifCPre != dtPreTimePre - dtPreTime)
                                                {
                                                    bFlgDiffRTverMasschrom = true;
                                                }
                                            }
                                        }
                                        widthMinus++;
                                        widthPoint++;
                                    }

                                    if (dtMaxSmoothRange >= dtNextTime)
                                    {
                                        if (!bFlgDiffRTverMasschrom)
                                        {
                                            if (dtEzDifCPre != (dtNextTime - dtNextTimePre))
                                            {
                                                bFlgDiffRTverMasschrom = true;
                                            }
                                        }
                                        widthPlus++;
                                        widthPoint++;
                                    }

                                    // The scan stops only when both sides are outside the window.
                                    // A side that left early keeps being read but is not counted
                                    // again, since its times move further out.
                                    if (dtPreTime < dtMinSmoothRange && dtMaxSmoothRange < dtNextTime)
                                    {
                                        break;
                                    }
                                    dtMinus++;
                                }

                                // Irregular spacing with at least 3 points, unequal side counts,
                                // or an even total forces a fresh triangle for this point, and
                                // widthPointPre is cleared so the next regular point rebuilds too.
                                // Otherwise the kernel is rebuilt only when the size changed, and
                                // it is marked reusable only if CalcTriangle returned true.
                                if ((3 <= widthPoint && bFlgDiffRTverMasschrom) || widthMinus != widthPlus || 0 == widthPoint % 2)
                                {
                                    calcDat.SetNumData(widthPoint);
                                    calcDat.CalcTriangle(j, (Int32)(j - widthMinus), uiSmoothingWidth);
                                    widthPointPre = 0;
                                }
                                else if (widthPointPre != widthPoint)
                                {
                                    calcDat.SetNumData(widthPoint);
                                    if (calcDat.CalcTriangle(j, (Int32)(j - widthMinus), uiSmoothingWidth))
                                    {
                                        widthPointPre = widthPoint;
                                    }
                                    else
                                    {
                                        widthPointPre = 0;
                                    }
                                }
                                // The window starts widthMinus points left of j. Because
                                // extrapolated times can be counted, j - widthMinus may wrap, and
                                // the Int32 cast then makes it negative: j = 0 with widthMinus 1
                                // gives -1.
                                smoothData.Convolution(calcDat, (Int32)widthPoint, (Int32)j, (Int32)(j - widthMinus));
                                // The irregularity flag is cleared for each point, so it reflects
                                // only that point's own scan.
                                bFlgDiffRTverMasschrom = false;
                            }
                        }
                        break;

                    // Any other mode leaves the data and MinInt/MaxInt untouched.
                    default:
                        return IoModuleResult.S_OK;
                }
            }
            else if (true == massChrom.IsUseMassChromData && true == massChrom.IsSameInterval)
            {
                UInt32      piMasscorrVal = 0;
                UInt32      uiMasschorInterval = 0;

                // In the even-spaced case the window is a fixed point count, the scaled width
                // divided by MinInterval: SmoothingWidth 3 with MinInterval 10 gives 30 / 10 = 3
                // points.
                piMasscorrVal = (UInt32)(hakeiParam.SmoothingWidth * 10);
                uiMasschorInterval = massChrom.MinInterval;
                piMasscorrVal /= uiMasschorInterval;

                switch(hakeiParam.SmoothingMode)
                {
                    case Smoothes.Standard:
                        // Standard mode caps the window at 50 points before falling into the
                        // shared code.
                        if (piMasscorrVal > 50)
                        {
                            piMasscorrVal = 50;
                        }
                        goto case Smoothes.Standard_PriorityWidth;

                    case Smoothes.Standard_PriorityWidth:

                        // An even count is made odd so the center point has equal neighbours on
                        // each side, so 4 becomes 5 and 0 becomes 1.
                        if (0 == piMasscorrVal % 2)
                        {
                            piMasscorrVal++;
                        }

                        UInt32 smoothTimes = (UInt32)hakeiParam.SmoothingTimes;
                        // Passes are capped at 100 regardless of SmoothingTimes.
                        if (100 < smoothTimes)
                        {
                            smoothTimes = 100;
                        }
                        UnfixedWidthData calcData = new UnfixedWidthData(massChrom, massChrom.TotalPoints);

                        for (UInt32 i = 0; i < smoothTimes; i++)
                        {
                            UnfixedWidthData smoothData = new UnfixedWidthData(uiTotalPoint, massChrom);

                            // The kernel is recomputed every pass with the same size, so each pass
                            // uses identical weights.
                            calcData.SetNumData(piMasscorrVal);
                            calcData.CalcTriangle2();
                            // The window for point j starts half a window to its left. For j below
                            // the half width, the unsigned subtraction wraps and the Int32 cast
                            // makes the start negative.
                            UInt32 iMasscorrValHalf = piMasscorrVal / 2;

                            for (UInt32 j = 0; j < uiTotalPoint; j++)
                            {
                                smoothData.Convolution(calcData, (Int32)piMasscorrVal, (Int32)j, (Int32)(j - iMasscorrValHalf));
                            }
                        }
                        break;

                    default:
                        return IoModuleResult.S_OK;
                }
            }
            else
            {
                // For fixed-interval data the window in points is the scaled width over Interval:
                // SmoothingWidth 5 with Interval 10 gives 50 / 10 = 5.
                UInt32  iWidth = (UInt32)(hakeiParam.SmoothingWidth * 10) / massChrom.Interval;

                if (0 == iWidth % 2)
                {
                    iWidth = iWidth + 1;
                }

                UInt32      loopTimes = (UInt32)hakeiParam.SmoothingTimes;

                // Zero passes, or a window of at most 2 points after the odd adjustment, ends here
                // without changing the data.
                if (0 == loopTimes || 2 >= iWidth)
                {
                    return IoModuleResult.S_OK;
                }

                UInt32      ff = 0;
                switch (hakeiParam.SmoothingMode)
                {
                    case Smoothes.Standard:
                        // Standard mode caps the window at 501 points, keeping it odd, so 500 also
                        // becomes 501.
                        if (iWidth >= 500)
                        {
                            iWidth = 501;
                        }
                        goto case Smoothes.Standard_PriorityWidth;

                    case Smoothes.Standard_PriorityWidth:

                        if (loopTimes >= 100)
                        {
                            loopTimes = 100;
                        }
                        // A window wider than the data is shrunk to TotalPoints - 1 and made odd:
                        // 10 points turns a 21-point window into 9, and 9 points gives 8, which
                        // becomes 9.
                        if (uiTotalPoint < iWidth)
                        {
                            iWidth = uiTotalPoint - 1;
                            if (0u == iWidth % 2)
                            {
                                ++iWidth;
                            }
                        }
                        // hist is a sliding window of input intensities that is shifted left by
                        // one after each output point.
                        double[] hist = new double[iWidth + 1];
                        if (null == hist)
                        {
                            return IoModuleResult.E_OUTOFMEMORY;
                        }
                        double[] coef = new double[iWidth + 1];
                        if (null == coef)
                        {
                            return IoModuleResult.E_OUTOFMEMORY;
                        }
                        double total = 0.0;

                        UInt32 halfWidth = iWidth / 2;

                        // Builds a symmetric triangle centered at halfWidth with weight 1 -
                        // 2i/iWidth. For iWidth 5 this gives 0.2, 0.6, 1, 0.6, 0.2, which sums to
                        // 2.6 and normalises to about 0.077, 0.231, 0.385, 0.231, 0.077.
                        for (uint i = 0; i <= halfWidth; i++)
                        {
                            coef[halfWidth + i] = 1.0 - 2.0 * i / iWidth;
                            coef[halfWidth - i] = coef[halfWidth + i];
                        }
                        for (uint i = 0; i < iWidth; i++)
                        {
                            total += coef[i];
                        }
                        for (uint i = 0; i < iWidth; i++)
                        {
                            coef[i] /= total;
                        }

                        double newdat = 0.0;
                        ff = 0;
                        for (UInt32 hosu = 0; loopTimes > hosu; hosu++)
                        {
                            // Primes the window for point 0: the first halfWidth + 1 slots repeat
                            // the first intensity as left padding, and the rest take points
                            // 1..halfWidth. For iWidth 5 that is y0, y0, y0, y1, y2.
                            for (UInt32 i = 0; i < iWidth; i++)
                            {
                                if (i <= halfWidth)
                                {
                                    hist[i] = massChrom.ChromIntList[0];
                                }
                                else
                                {
                                    hist[i] = massChrom.ChromIntList[(int)(i - halfWidth)];
                                }
                            }
                            // ff is the one-based position of the next point to feed into the
                            // window, just past the right half of the first window.
                            ff = iWidth / 2 + 1;
                            for (uint i = 0; i < uiTotalPoint; i++)
                            {
                                newdat = 0.0;
                                for (uint j = 0; j < iWidth; j++)
                                {
                                    newdat += coef[j] * hist[j];
                                }

                                // Writing into ChromIntList is safe for later windows because each
                                // feed reads index ff - 1, which is always ahead of i, while
                                // earlier original values live only in hist. The cast truncates
                                // toward zero.
                                massChrom.ChromIntList[(int)i] = (int)newdat;
                                for (uint j = 0; j < iWidth - 1; j++)
                                {
                                    hist[j] = hist[j + 1];
                                }
                                // Once ff reaches TotalPoints it stops growing, so the last
                                // intensity is fed repeatedly as right-edge padding.
                                if (ff < uiTotalPoint)
                                {
                                    ff++;
                                }
                                hist[iWidth - 1] = massChrom.ChromIntList[(int)(ff - 1)];
                            }
                        }
                        break;

                    default:
                        return IoModuleResult.S_OK;
                }
            }

            // Number of points
            UInt32      uiCount = uiTotalPoint;

            // The lower limit of data intensity
            Int32       iMin = Int32.MaxValue;

            // Data output strength upper limit
            Int32       iMax = Int32.MinValue;

            // Data intensity
            Int32       iInt = 0;

            // Judgment of Minimum Maximum Intensity
            for (UInt32 i = 0; i < uiCount; i++)
            {
                // Finds the smallest and largest smoothed intensity so MinInt and MaxInt match the
                // new data.
                iInt = massChrom.ChromIntList[(int)i];
                if (iMin > iInt)
                {
                    iMin = iInt;
                }

                if (iMax < iInt)
                {
                    iMax = iInt;
                }
            }

            if (0 < uiCount)
            {
                massChrom.MinInt = iMin;
                massChrom.MaxInt = iMax;
            }

            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Smooths a list of adjacent chromatogram segments in place. For the standard modes, a
        /// window that crosses a segment boundary takes real points from the neighbouring segment,
        /// or virtual edge points at the first and last segment, with a distance-weighted kernel.
        /// </summary>
        internal static IoModuleResult Smooth_OverGroup(
            List<MassChromatogramObject>    p2dChrom_Orig , 
            HakeiParam                      pHakeiParam , 
            MassType                        massType)
        {
            int                                 poinLen = p2dChrom_Orig.Count ;
            IoModuleResult                      rt = IoModuleResult.S_OK ;
            if( Smoothes.NoSmoothing == pHakeiParam.SmoothingMode )
            {
                return IoModuleResult.S_OK ;
            }
            if( Smoothes.Savistzkygollay == pHakeiParam.SmoothingMode )
            {
                // Savitzky-Golay and bilateral are applied to each segment on its own, and only
                // the last segment's result code is returned.
                for( int cnt = 0 ; cnt < poinLen ; cnt++ )
                {
                    rt = CallSavitzkyGollayClass(
                            p2dChrom_Orig[cnt] , 
                            pHakeiParam   , 
                            massType
                        );
                }
                return rt ;
            }
            else if( Smoothes.Bilateral == pHakeiParam.SmoothingMode )
            {
                for( int cnt = 0 ; cnt < poinLen ; cnt++ )
                {
                    rt = CallBilateral(
                            p2dChrom_Orig[cnt] , 
                            pHakeiParam   , 
                            massType
                        );
                }
                return rt ;
            }

            UInt32                              loopTimes = (UInt32)pHakeiParam.SmoothingTimes ;
            List<MassChromatogramObject>        p2dChrom ;
            p2dChrom = new List<MassChromatogramObject>() ;

            // Each pass clones every segment into p2dChrom. Intensities and times are read from
            // the clones, and results are written into p2dChrom_Orig.
            for( UInt32 durian = 0 ; durian < loopTimes ; durian++) 
            {
                p2dChrom.Clear() ;
                for( int con = 0 ; con < poinLen ; con++ )
                {
                    p2dChrom.Add( p2dChrom_Orig[con].Clone() ) ;
                }
                for( int ranbu = 0 ; ranbu < poinLen ; ranbu++)
                {
                    // A segment with zero Interval is skipped, which also keeps the point-count
                    // divisions below away from zero.
                    if( 0 == p2dChrom[ ranbu].Interval)
                    {
                        continue ;
                    }
                    // A segment whose MaxInt and MinInt are both 0 is treated as empty and left
                    // unsmoothed.
                    if( 0 == p2dChrom[ ranbu].MaxInt && 
                        0 == p2dChrom[ ranbu].MinInt 
                        )
                    {
                        continue ;
                    }
                    // Window size in points for this segment, made odd: SmoothingWidth 3 with
                    // Interval 10 gives 3, and 4 would become 5.
                    UInt32      smoothPoint = (UInt32)(pHakeiParam.SmoothingWidth * 10.0 / p2dChrom[ ranbu].Interval );
                    if( 0 == smoothPoint % 2 )
                    {
                        smoothPoint += 1;
                    }
                    // This is the same normalised triangle as in Smooth; it is used when the
                    // window stays inside the segment.
                    double[]    coef        = new double[ smoothPoint + 1 ] ;
                    UInt32      halfWidth   = smoothPoint / 2 ;
                    for( UInt32 cnt = 0 ; cnt <= halfWidth ; cnt++ )
                    {
                        coef[ halfWidth + cnt ] = 1.0 - 2.0 * cnt / smoothPoint ;
                        coef[ halfWidth - cnt ] = coef[ halfWidth + cnt ] ;
                    }
                    double      total = 0.0 ;
                    for( UInt32 cnt = 0; cnt < smoothPoint ; cnt++)
                    {
                        total += coef[ cnt] ;
                    }
                    for ( UInt32 cnt = 0; cnt < smoothPoint ; cnt++ )
                    {
                        coef[ cnt] = coef[ cnt] / total ;
                    }
                    // minInt and maxInt follow the smoothed values of this segment during the pass
                    // and are written back after every point.
                    int         minInt  = Int32.MaxValue ;
                    int         maxInt  = Int32.MinValue ;
                    // smoothing
                    {
                        UInt32      tpnt = p2dChrom[ ranbu].TotalPoints ;
                        for( UInt32 strawberry = 0 ; strawberry < tpnt ; strawberry++) 
                        {
                            // masterBef ends up as the smallest Interval among this segment and
                            // any neighbour consulted. It pads the distance-weight denominator
                            // below.
                            UInt32      masterBef = UInt32.MaxValue ;
                            UInt32      pointBef  = 0 ;
                            UInt32      mint_point = 0 ;
                            UInt32      maxt_point = 0 ;
                            // The window starts half the scaled width, SmoothingWidth * 5, before
                            // the current time and is clamped at 0.
                            long        startRTTmp = 
                                GetChromRT( p2dChrom[ ranbu] , strawberry) -
                                pHakeiParam.SmoothingWidth * 5
                                ;
                            if( 0 > startRTTmp )
                            {
                                startRTTmp = 0 ;
                            }
                            
                            // This branch runs when the window starts before this segment does.
                            if( p2dChrom[ ranbu].StartRT > startRTTmp)
                            {
                                // With a usable previous segment, pointBef counts its points back
                                // from EndRT that still lie at or after the window start, up to
                                // the window length. With EndRT 1000, Interval 10 and a start of
                                // 975, the times 1000, 990 and 980 are counted and 970 stops it,
                                // so pointBef is 3.
                                if( ranbu > 0 && 
                                    0 != p2dChrom[ ranbu - 1 ].Interval
                                    )
                                {
                                    if( masterBef > p2dChrom[ ranbu-1].Interval)
                                    {
                                        masterBef = p2dChrom[ ranbu - 1].Interval ;
                                    }
                                    UInt32      maxloop = (UInt32)(
                                        pHakeiParam.SmoothingWidth * 10 / p2dChrom[ranbu - 1].Interval) ;
                                    for( UInt32 hose = 0; hose < maxloop ; hose ++)
                                    {
                                        long    ParentRt = 
                                          p2dChrom[ranbu - 1].EndRT - 
                                          (long)p2dChrom[ ranbu - 1].Interval * hose ;
                                        if( startRTTmp > ParentRt )
                                        {
                                            break ;
                                        }
                                        pointBef ++;
                                    }
                                }
                                else
                                {
                                    // Without a usable previous segment, mint_point counts virtual
                                    // points before StartRT: StartRT 100, a start of 75 and
                                    // Interval 10 give 25 / 10 + 1 = 3.
                                    mint_point = (UInt32)(
                                        ( p2dChrom[ ranbu].StartRT - startRTTmp) / 
                                        p2dChrom[ranbu].Interval) + 1 ;
                                }
                                // maxt_point counts this segment's points from its start up to the
                                // window end, capped at TotalPoints. With RT 110, StartRT 100, a
                                // half width of 25 and Interval 10, it is 35 / 10 + 1 = 4.
                                maxt_point = (UInt32)(GetChromRT( p2dChrom[ ranbu] , strawberry) - p2dChrom[ ranbu].StartRT) + 
                                                    (UInt32)(pHakeiParam.SmoothingWidth * 5);
                                maxt_point /= p2dChrom[ ranbu].Interval ;
                                maxt_point += 1 ;
                                if( tpnt < maxt_point )
                                {
                                    maxt_point = tpnt ;
                                }
                            }
                            int         endRtTmp = GetChromRT( p2dChrom[ ranbu] , strawberry) + 
                                                    pHakeiParam.SmoothingWidth * 5 ;
                            UInt32      mint_pointAft = 0 ;
                            UInt32      pointAft = 0 ;
                            // This branch runs when the window ends after this segment does.
                            if( p2dChrom[ ranbu].EndRT < endRtTmp)
                            {
                                // With a usable next segment, pointAft counts its points from
                                // StartRT up to the window end, limited to the window length.
                                if( ranbu + 1 < poinLen && 
                                    0 != p2dChrom[ ranbu + 1].Interval
                                    )
                                {
                                    if( masterBef > p2dChrom[ ranbu+1].Interval)
                                    {
                                        masterBef = p2dChrom[ ranbu + 1].Interval ;
                                    }
                                    UInt32      maxloop = (UInt32)( 
                                        pHakeiParam.SmoothingWidth * 10 / 
                                        p2dChrom[ranbu + 1].Interval) ;
                                    for( UInt32 hose = 0; hose < maxloop ; hose ++)
                                    {
                                        if( endRtTmp < p2dChrom[ ranbu + 1].StartRT + 
                                            p2dChrom[ ranbu + 1].Interval * hose)
                                        {
                                            break ;
                                        }
                                        pointAft ++;
                                    }
                                }
                                else if( ranbu + 1 == poinLen )
                                {
                                    // Only the last segment gets virtual points past EndRT. If the
                                    // next segment exists but has zero Interval, both counts stay
                                    // 0.
                                    mint_pointAft = (UInt32)( 
                                        ( endRtTmp - p2dChrom[ ranbu].EndRT)/ 
                                        p2dChrom[ranbu].Interval) + 1 ;
                                }
                                // maxt_point is recomputed as the count of this segment's points
                                // from the window start to EndRT, replacing the value set for the
                                // left edge.
                                maxt_point =  (UInt32)(
                                    (p2dChrom[ ranbu].EndRT - GetChromRT( 
                                        p2dChrom[ ranbu] , strawberry) + 
                                    pHakeiParam.SmoothingWidth * 5)/
                                    p2dChrom[ranbu].Interval + 1 );
                                if( tpnt < maxt_point )
                                {
                                    maxt_point = tpnt ;
                                }
                            }

                            // When no real neighbour points were counted, the plain triangle is
                            // applied within the segment with edge padding. This holds even if
                            // mint_point or mint_pointAft were set, so a lone segment always takes
                            // this path.
                            if( 0 == pointBef && 0 == pointAft )
                            {
                                double[]    tmp = new double[ smoothPoint + 1] ;
                                int[]       inten   = p2dChrom[ ranbu].ChromIntList ;
                                for( UInt32 grape = 0 ; grape < smoothPoint ; grape++) 
                                {
                                    // Near the start, indices before 0 repeat the first intensity
                                    // and indices past the end repeat the last one. Near the end,
                                    // only the last intensity repeats.
                                    if( strawberry <= halfWidth )
                                    { 
                                        int     indexTmp = (int)(strawberry - halfWidth + grape) ;
                                        if( 0 > indexTmp )
                                        {
                                            tmp[ grape] = inten[ 0] ;
                                        }
                                        else if( indexTmp > (tpnt - 1))
                                        {
                                            tmp[ grape] = inten[ tpnt - 1] ;
                                        }
                                        else
                                        {
                                            tmp[ grape] = inten[ strawberry - halfWidth + grape] ;
                                        }
                                    }
                                    else if( halfWidth + strawberry >= tpnt)
                                    {
                                        if( strawberry - halfWidth + grape < tpnt )
                                        {
                                            tmp[ grape] = inten[ strawberry - halfWidth + grape] ;
                                        }
                                        else
                                        {
                                            tmp[ grape] = inten[ tpnt - 1] ;
                                        }
                                    }
                                    else
                                    {
                                        tmp[ grape] = inten[ strawberry - halfWidth + grape] ;
                                    }
                                }

                                double  newVal = 0;
                                for( UInt32 cnt = 0 ; cnt < smoothPoint ; cnt ++ ) 
                                {
                                    newVal += coef[ cnt] * tmp[ cnt] ;
                                }

                                p2dChrom_Orig[ ranbu].ChromIntList[ (int)strawberry] = (int)newVal ;
                            }
                            else
                            {
                                // Virtual edge counts are used only here, when the other side has
                                // real neighbour points.
                                if( 0 != mint_point )
                                {
                                    pointBef = mint_point ;
                                }

                                if( 0 != mint_pointAft )
                                {
                                    pointAft = mint_pointAft ;
                                }
                                // The combined window holds pointBef points from before,
                                // maxt_point points of this segment and pointAft points from
                                // after, in time order.
                                UInt32 totalSmooth = pointBef + pointAft + maxt_point ;
                                MassChromStruct.S_MASS_CHROMDATA[]      hist ;
                                hist = new MassChromStruct.S_MASS_CHROMDATA[ totalSmooth] ;
                                // pointCnt counts entries at or before the current time. After the
                                // decrement below it is the center's index in hist.
                                int     pointCnt = 0 ;
                                if( 0 != pointBef)
                                {
                                    UInt32  masIntvl = 0 ;
                                    if(0 < ranbu)
                                    {
                                        // Despite its name, masIntvl is the previous segment's
                                        // point count, used to take its last pointBef points.
                                        masIntvl = p2dChrom[ ranbu - 1].TotalPoints ;
                                    }
                                    for( UInt32 lemon = 0; lemon < pointBef; lemon++)
                                    {
                                        int     masindex = (int)(masIntvl - pointBef + lemon) ;
                                        // When there is no real previous data, either the first
                                        // segment or an all-zero neighbour, points are made up
                                        // from this segment's first intensity, placed Interval
                                        // apart before StartRT.
                                        if(
                                            0 == ranbu || 
                                            0 == p2dChrom[ ranbu - 1].MaxInt && 
                                            0 == p2dChrom[ ranbu - 1].MinInt
                                            )
                                        {
                                            hist[ lemon].lChromIntY = 
                                              p2dChrom[ ranbu].ChromIntList[ 0] ;
                                            hist[ lemon].lRTX       = (int)(p2dChrom[ ranbu].StartRT - 
                                                 ( pointBef - lemon) * p2dChrom[ ranbu].Interval);
                                        }
                                        else if( masindex < 0 )
                                        {
                                            hist[ lemon].lChromIntY 
                                              = p2dChrom[ ranbu - 1].ChromIntList[ 0];
                                            // When pointBef is more than the previous segment has,
                                            // its first intensity is repeated at times
                                            // extrapolated before its StartRT.
                                            hist[ lemon].lRTX  = (int)(p2dChrom[ ranbu - 1].StartRT - 
                                                ( pointBef - masIntvl - lemon) * p2dChrom[ ranbu - 1].Interval);
                                        }
                                        else
                                        {
                                            hist[ lemon].lChromIntY 
                                              = p2dChrom[ ranbu - 1].ChromIntList[ masindex] ;
                                            hist[ lemon].lRTX  = GetChromRT( 
                                                p2dChrom[ ranbu - 1] , (UInt32)masindex);
                                        }
                                        pointCnt ++ ;
                                    }
                                }
                                for( UInt32 lemon = 0 ; lemon < maxt_point ; lemon ++ )
                                {
                                    // With points before, this segment contributes its first
                                    // maxt_point points. With points only after, it contributes
                                    // its last maxt_point points, which line up with the
                                    // maxt_point counted from the end.
                                    if( 0 != pointBef )
                                    {
                                        hist[ lemon + pointBef].lChromIntY = 
                                          p2dChrom[ ranbu].ChromIntList[ lemon] ;
                                        hist[ lemon + pointBef].lRTX       = GetChromRT( 
                                            p2dChrom[ ranbu] , lemon);
                                    }
                                    else if( 0 != pointAft )
                                    {
                                        hist[ lemon + pointBef].lChromIntY = 
                                          p2dChrom[ ranbu].ChromIntList[ lemon + tpnt - maxt_point] ;
                                        hist[ lemon + pointBef].lRTX       = GetChromRT( 
                                            p2dChrom[ ranbu] , lemon + tpnt - maxt_point);
                                    }

                                    if( hist[ lemon + pointBef].lRTX <= 
                                        GetChromRT( p2dChrom[ ranbu] , strawberry) )
                                    {
                                        pointCnt ++;
                                    }
                                }
                                if( 0 != pointAft )
                                {
                                    UInt32  masIntvl = 0;
                                    if( poinLen > ranbu + 1 )
                                    {
                                        masIntvl = p2dChrom[ ranbu + 1].TotalPoints ;
                                    }
                                    for( UInt32 hpeach = 0 ; 
                                         hpeach < pointAft ; 
                                         hpeach ++ )
                                    {
                                        // For the last segment or an all-zero next segment, the
                                        // last intensity of this segment is repeated at EndRT plus
                                        // whole intervals.
                                        if( 
                                            ranbu + 1 == poinLen || 
                                            0 == p2dChrom[ ranbu + 1].MaxInt && 
                                            0 == p2dChrom[ ranbu + 1].MinInt
                                            )
                                        {
                                            hist[ hpeach + maxt_point + pointBef].lChromIntY 
                                              = p2dChrom[ ranbu].ChromIntList[ tpnt - 1] ;
                                            hist[ hpeach + maxt_point + pointBef].lRTX       = p2dChrom[ ranbu].EndRT + 
                                                (int)p2dChrom[ ranbu].Interval * ((int)hpeach + 1) ;
                                        }
                                        else if( hpeach > masIntvl - 1 )
                                        {
                                            hist[ hpeach + maxt_point + pointBef].lChromIntY 
                                              = p2dChrom[ ranbu + 1].ChromIntList[ masIntvl - 1];
                                            // Past the next segment's point count, its last
                                            // intensity is repeated at times extrapolated beyond
                                            // its EndRT.
                                            hist[ hpeach + maxt_point + pointBef].lRTX       = p2dChrom[ ranbu + 1].EndRT + 
                                                (int)p2dChrom[ ranbu + 1].Interval * ( (int)hpeach + 1 - (int)masIntvl) ;
                                        }
                                        else
                                        {
                                            hist[ hpeach + maxt_point + pointBef].lChromIntY 
                                              = p2dChrom[ ranbu + 1].ChromIntList[ hpeach] ;
                                            hist[ hpeach + maxt_point + pointBef].lRTX       = GetChromRT( 
                                                p2dChrom[ ranbu + 1] , hpeach) ;
                                        }
                                    }
                                }
                                // The count becomes a zero-based center index, and a result of 0
                                // is raised to 1.
                                pointCnt -- ;
                                if( 0 == pointCnt)
                                {
                                    pointCnt = 1 ;
                                }

                                double[]    newCoef = new double[ totalSmooth] ;
                                {
                                    // With fewer than 3 points, only the entry whose index equals
                                    // pointCnt gets weight 1, so no averaging happens.
                                    if( totalSmooth < 3 )
                                    {
                                        for( UInt32 cnt = 0 ; cnt < totalSmooth ; cnt ++ )
                                        {
                                            if( cnt == pointCnt)
                                            {
                                                newCoef[ cnt] = 1.0 ;
                                            }
                                            else
                                            {
                                                newCoef[ cnt] = 0.0 ;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        double[]    checkMass = new double[ totalSmooth ] ;
                                        double[]    checInten = new double[ totalSmooth ] ;
                                        // Times are shifted to offsets from the first entry;
                                        // check2 keeps these raw offsets while checkMass may be
                                        // adjusted.
                                        Int64       minus = hist[0].lRTX;
                                        for( UInt32 cnt = 0 ; cnt < totalSmooth ; cnt++ )
                                        {
                                            checkMass[ cnt] = hist[cnt].lRTX - minus ;
                                        }
                                        double[]    check2 = new double[  totalSmooth] ;
                                        checkMass.CopyTo( check2, 0 ) ;

                                        // checInten is the spacing each point stands for: a
                                        // one-sided gap at the ends and the mean of both gaps
                                        // inside. Offsets 0, 10, 30 give 10, 15 and 20.
                                        for( UInt32 cnt = 0 ; cnt < totalSmooth ; cnt ++ )
                                        {
                                            if( 0 == cnt )
                                            {
                                                checInten[cnt] = ( check2[ cnt + 1] - 
                                                                   check2[ cnt]     );
                                            }
                                            else if( cnt == totalSmooth - 1 )
                                            {
                                                checInten[cnt] = ( check2[ cnt] - 
                                                                   check2[ cnt- 1 ] );
                                            }
                                            else
                                            {

                                                checInten[cnt] = (( check2[ cnt + 1] - check2[ cnt]) + 
                                                                  ( check2[ cnt] - check2[ cnt - 1])) / 2 ;

                                                // Where the two gaps differ, the point's position is
                                                // pulled toward its neighbours: offsets 0, 10, 30
                                                // move the middle point to (20 + 0 + 30) / 4 = 12.5.
                                                if( check2[ cnt + 1] - check2[ cnt] != check2[ cnt] - check2[ cnt - 1])
                                                {
                                                    checkMass[ cnt] = (2*check2[ cnt] + check2[ cnt - 1] + check2[ cnt + 1]) / 4 ;
                                                }
                                            }
                                        }

                                        double  sumConst = 0.0 ;
                                        // masCent is the center's raw offset, and mas_HalfWH is
                                        // the last offset, that is the full span, since end points
                                        // are never adjusted.
                                        double  masCent = check2[ pointCnt] ;
                                        double  mas_HalfWH = checkMass[ totalSmooth - 1] ;
                                        double  tmp5 = 0.0 ;
                                        if( masterBef > p2dChrom[ ranbu].Interval)
                                        {
                                            masterBef = p2dChrom[ ranbu].Interval ;
                                        }
                                        // The slope is set by the farther end distance D, so the
                                        // weight 1 + tmp5*d falls linearly to masterBef/(2D +
                                        // masterBef) at that end and stays positive. For a span of
                                        // 40, center 20 and masterBef 10, tmp5 is -0.04 and the
                                        // end weight is 0.2.
                                        if( masCent <= mas_HalfWH - masCent )
                                        {
                                            tmp5 = (-2.0) / (2.0 * (mas_HalfWH - masCent) + masterBef) ;
                                        }
                                        else
                                        {
                                            tmp5 = (-2.0) / (2.0 * masCent + masterBef) ;
                                        }
                                        for( UInt32 count = 0;  count < totalSmooth ; count ++)
                                        {
                                            // Each triangle weight is scaled by its point's
                                            // spacing, so wider-spaced points count more. The loop
                                            // below then normalises the weights to sum to 1.
                                            newCoef[ count] = (tmp5 * (Math.Abs(masCent - checkMass[count])) + 1) * checInten[count];
                                            sumConst += newCoef[ count] ;
                                        }
                                        for( UInt32 count = 0; count < totalSmooth ; count++ )
                                        {
                                            newCoef[ count] /= sumConst ;
                                        }
                                    }
                                }
                                double  newVal = 0 ;
                                for( UInt32 cnt = 0;  cnt < totalSmooth ; cnt++)
                                {
                                    newVal += newCoef[ cnt] * hist[ cnt].lChromIntY ;
                                }
                                p2dChrom_Orig[ ranbu].ChromIntList[ (int)strawberry] = (int)newVal ;
                            }
                            // Because MinInt and MaxInt are written after every point, they cover
                            // the whole segment once its last point is done.
                            int         data = p2dChrom_Orig[ ranbu].ChromIntList[ (int)strawberry] ;
                            if( minInt > data )
                            {
                                minInt = data ;
                            }
                            if( maxInt < data)
                            {
                                maxInt = data ;
                            }
                            if( 0 < tpnt)
                            {
                                p2dChrom_Orig[ ranbu].MinInt = minInt ;
                                p2dChrom_Orig[ ranbu].MaxInt = maxInt ;
                            }
                        }
                    }
                }
            }
            return IoModuleResult.S_OK ;
        }

        /// <summary>
        /// Applies bilateral smoothing in place with the same three data layouts as Smooth, then
        /// refreshes MinInt and MaxInt. Zero width or at most 2 points returns without changes.
        /// </summary>
        private static IoModuleResult CallBilateral(
            MassChromatogramObject  massChrom,
            HakeiParam              hakeiParam, 
            MassType                massType)
        {
            UInt32      uiTotalPoint = massChrom.TotalPoints;

            if (0 == hakeiParam.SmoothingWidth || 2 >= uiTotalPoint)
            {
                return IoModuleResult.S_OK;
            }

            if (true == massChrom.IsUseMassChromData &&
                true != massChrom.IsSameInterval)
            {
                // These edge spacings extrapolate times past both ends, exactly as in Smooth.
                int     iPostRtDiff = GetChromRT(massChrom, (UInt32)1) - massChrom.StartRT;
                int     iPreRtDiff =
                    massChrom.EndRT - GetChromRT(massChrom, uiTotalPoint - 2);

                UnfixedWidthData    calcDat = null;
                calcDat = new UnfixedWidthData(massChrom, uiTotalPoint);

                int         dat1 = 0;
                int         dat2 = 0;
                int         dat3 = 0;
                int         dat4 = 1;
                UInt32      uiCenterIndex = 1;
                UInt32      uiWeightNum = 0;
                UInt32      uiWeightNum2 = 0;
                UInt32      uiWeightNum3 = 0;

                UInt32      uiConvolutionNum = (UInt32)hakeiParam.SmoothingTimes;
                bool        bFlgDiffRTverMasschrom = false;

                int         dat6 = 0;
                int         dat8 = 0;
                int         dat9 = 0;
                int         datA = 0;
                int         datB = 0;

                // The bilateral window is five times the scaled width on each side: SmoothingWidth
                // 3 gives 150, so times from center - 150 to center + 150 are included.
                UInt32      uiBilateralWidth = (UInt32)(hakeiParam.SmoothingWidth * 10 * 5);

                for (UInt32 i = 0; i < uiConvolutionNum; i++)
                {
                    UnfixedWidthData    calcDat2 = new UnfixedWidthData(uiTotalPoint, massChrom);

                    for (UInt32 j = 0; j < uiTotalPoint; j++)
                    {
                        uiCenterIndex = 1;
                        uiWeightNum = 0;
                        uiWeightNum2 = 0;
                        dat4 = 1;
                        // dat1 is the center time, dat2 and dat3 are the window bounds, datA and
                        // datB the current left and right times, dat4 the step, and dat6 the
                        // reference gap. uiWeightNum and uiWeightNum2 count the left and right
                        // points.
                        dat1 = GetChromRT(massChrom, j);
                        dat2 = (int)(dat1 - uiBilateralWidth);
                        dat3 = (int)(dat1 + uiBilateralWidth);

                        datA = datB = dat1;

                        // This is the same outward scan as in Smooth: it counts neighbours inside
                        // the window on each side and flags any gap that differs from the first
                        // left gap.
                        while (true)
                        {
                            dat9 = datA;
                            datA = GetChromRT(massChrom, (UInt32)(j - dat4));

                            if (datA == -1)
                            {
                                datA = massChrom.StartRT + iPostRtDiff * ((Int32)j - dat4);
                            }

                            if (1 == dat4)
                            {
                                dat6 = dat1 - datA;
                            }
                            dat8 = datB;
                            datB = GetChromRT(massChrom, (UInt32)(j + dat4));

                            if (datB == -1)
                            {
                                datB = massChrom.EndRT + iPreRtDiff * ((Int32)j + dat4 - (Int32)uiTotalPoint + 1);
                            }

                            if (dat2 <= datA)
                            {
                                if (1 < dat4 && false == bFlgDiffRTverMasschrom)
                                {
                                    if (dat6 != dat9 - datA)
                                    {
                                        bFlgDiffRTverMasschrom = true;
                                    }
                                }
                                uiWeightNum++;
                                uiCenterIndex++;
                            }
                            if (datB <= dat3)
                            {
                                if (false == bFlgDiffRTverMasschrom)
                                {
                                    if (dat6 != datB - dat8)
                                    {
                                        bFlgDiffRTverMasschrom = true;
                                    }
                                }
                                uiWeightNum2++;
                                uiCenterIndex++;
                            }
                            if (datA < dat2 && dat3 < datB)
                            {
                                break;
                            }
                            dat4++;
                        }


                        // Irregular, lopsided or even windows get per-point time weights and a
                        // bilateral pass over the actual neighbours, starting uiWeightNum points
                        // left of j. uiWeightNum3 is cleared so the next regular point rebuilds
                        // its kernel.
                        if ((3 <= uiCenterIndex && bFlgDiffRTverMasschrom) || uiWeightNum != uiWeightNum2 || 0 == uiCenterIndex % 2)
                        {
                            calcDat.SetNumData(uiCenterIndex);
                            calcDat.CalcTimeWeight(j, (Int32)(j - uiWeightNum), hakeiParam.SmoothingWidth * 10d);
                            calcDat2.CalcBilateral(calcDat, uiCenterIndex, j, j - uiWeightNum, hakeiParam.SmoothingIntensity);
                            uiWeightNum3 = 0;
                        }
                        else
                        {
                            // For regular spacing, the width in points is the scaled width over
                            // the reference gap, times 5. With SmoothingWidth 3 and a gap of 10
                            // that is 3 * 5 = 15.
                            double  abc = hakeiParam.SmoothingWidth * 10f / dat6;
                            UInt32  uiLooseSmoothingNum = (UInt32)(abc * 5);

                            // A zero point count skips this point, leaving its value as the pass
                            // found it.
                            if (0 == uiLooseSmoothingNum)
                            {
                                continue;
                            }

                            // The time-weight kernel is rebuilt only when its size differs from
                            // the last one built on this path.
                            if (uiWeightNum3 != uiLooseSmoothingNum)
                            {
                                calcDat.SetNumData(uiLooseSmoothingNum);
                                calcDat.CalcTimeWeight2(abc);
                                uiWeightNum3 = uiLooseSmoothingNum;
                            }

                            calcDat2.CalcBilateral2(calcDat, (Int32)uiLooseSmoothingNum, (Int32)j, hakeiParam.SmoothingIntensity);
                        }
                        bFlgDiffRTverMasschrom = false;
                    }
                }

            }
            else if (true == massChrom.IsUseMassChromData &&
                true == massChrom.IsSameInterval)
            {
                // For even spacing, one point count derived from MinInterval serves every point:
                // SmoothingWidth 2 with MinInterval 10 gives 2 * 5 = 10.
                double      dInterval = hakeiParam.SmoothingWidth * 10f / massChrom.MinInterval;
                UInt32      uiLooseSmoothingNum = (UInt32)(dInterval * 5);

                if (0 == uiLooseSmoothingNum)
                {
                    return IoModuleResult.S_OK;
                }

                UInt32      uiConvolutionNum = (UInt32)hakeiParam.SmoothingTimes;
                UnfixedWidthData  bilateralWeight = 
                    new UnfixedWidthData(massChrom, uiTotalPoint);

                for (UInt32 i = 0; i < uiConvolutionNum; i++)
                {
                    UnfixedWidthData  calcData = 
                        new UnfixedWidthData(uiTotalPoint, massChrom);
                    // Weights are rebuilt at the start of each pass with the same size and scale.
                    bilateralWeight.SetNumData(uiLooseSmoothingNum);
                    bilateralWeight.CalcTimeWeight2(dInterval);

                    for (UInt32 j = 0; j < uiTotalPoint; j++)
                    {
                        calcData.CalcBilateral2(bilateralWeight,
                                                (int)uiLooseSmoothingNum,
                                                (int)j,
                                                hakeiParam.SmoothingIntensity);
                    }

                }
            }
            else
            {
                // For fixed-interval data, the window is based on Interval and works on
                // ChromIntList directly through FixedWidthData.
                double      dWidth = hakeiParam.SmoothingWidth * 10f / massChrom.Interval;
                UInt32      uiLooseSmoothingNum = (UInt32)(dWidth * 5);

                if (0 == uiLooseSmoothingNum)
                {
                    return IoModuleResult.S_OK;
                }

                FixedWidthData  bilateralWeight = 
                    new FixedWidthData(massChrom.ChromIntList, uiTotalPoint);

                // For GCMS data, a single bilateral pass with the GCMS-specific weights is
                // applied, and SmoothingTimes is not used.
                if (massType == MassType.GCMS)
                {
                    FixedWidthData calcData = 
                        new FixedWidthData(uiTotalPoint, massChrom.ChromIntList);
                    bilateralWeight.SetNumData(uiLooseSmoothingNum);
                    bilateralWeight.CalcTimeWeight_forGCMS(dWidth);

                    for (UInt32 i = 0; i < uiTotalPoint; i++)
                    {
                        calcData.CalcBilateral_forGCMS(bilateralWeight, (int)uiLooseSmoothingNum,
                                                             (int)i, hakeiParam.SmoothingIntensity);
                    }
                }
                else
                {

                    // Other mass types repeat the bilateral pass SmoothingTimes times, rebuilding
                    // the weights before each pass.
                    UInt32      uiConvolutionNum = (UInt32)hakeiParam.SmoothingTimes;
                    for (UInt32 i = 0; i < uiConvolutionNum; i++)
                    {
                        FixedWidthData  calcData = 
                            new FixedWidthData(uiTotalPoint, massChrom.ChromIntList);
                        bilateralWeight.SetNumData(uiLooseSmoothingNum);
                        bilateralWeight.CalcTimeWeight(dWidth);

                        for (UInt32 j = 0; j < uiTotalPoint; j++)
                        {
                            calcData.CalcBilateral(bilateralWeight,
                                                   (int)uiLooseSmoothingNum,
                                                   (int)j,
                                                   hakeiParam.SmoothingIntensity);
                        }

                    }
                }
            }

            // Number of points
            UInt32      uiCount = uiTotalPoint;

            // The lower limit of data intensity
            int     iMin = int.MaxValue;

            // Data output strength upper limit
            int     iMax = int.MinValue;

            // Data intensity
            int     iInt = 0;

            // Judgment of Minimum Maximum Intensity
            for (UInt32 i = 0; i < uiCount; i++)
            {
                // Rescans the smoothed intensities for MinInt and MaxInt.
                iInt = massChrom.ChromIntList[i];
                if (iMin > iInt)
                {
                    iMin = iInt;
                }

                if (iMax < iInt)
                {
                    iMax = iInt;
                }
            }

            if (0 < uiCount)
            {
                massChrom.MinInt = iMin;
                massChrom.MaxInt = iMax;
            }

            return IoModuleResult.S_OK;

        }

        /// <summary>
        /// Applies Savitzky-Golay smoothing in place across the three data layouts, then refreshes
        /// MinInt and MaxInt.
        /// </summary>
        private static IoModuleResult CallSavitzkyGollayClass(
            MassChromatogramObject  massChrom, 
            HakeiParam              hakeiParam,
            MassType                massType)
        {
            int     iWidth = hakeiParam.SmoothingWidth;
            // Both callers in this document reach here only in Savitzky-Golay mode. Non-GCMS
            // widths are divided by 100 with integer division, then made odd: 700 gives 7 and 250
            // gives 2, which becomes 3.
            if (Smoothes.Savistzkygollay == hakeiParam.SmoothingMode)
            {
                if (MassType.GCMS != massType)
                {
                    iWidth /= 100;
                }

                if (0 == iWidth % 2)
                {
                    iWidth += 1;
                }
            }
            

            UInt32 uiTotalPoint = massChrom.TotalPoints;

            Int32[] iInt = massChrom.ChromIntList;

            // For uneven spacing, at least 2 points are needed, since the edge spacings read the
            // second and second-to-last points.
            if (true == massChrom.IsUseMassChromData &&
                true != massChrom.IsSameInterval)
            {
                if (2 > uiTotalPoint)
                {
                    return IoModuleResult.S_OK;
                }
                // calcData is given each point's result, and calcDataT holds a reusable kernel for
                // points with regular spacing.
                UnfixedWidthData    calcData = new UnfixedWidthData(uiTotalPoint, massChrom);

                UInt32  uiIndex = 0;
                UInt32  uiTempPoints = 1;
                UInt32  dat = 1;
                UInt32  iSavitzkyDatNum = 0;
                UInt32  uiTempPoints2 = 0;
                UInt32  iSavitzkyDatNum2 = 0;
                UInt32  dat8 = 0;

                int     iPostRtDiff = GetChromRT(massChrom, (UInt32)1) - massChrom.StartRT;
                int     iPreRtDiff =
                     massChrom.EndRT - GetChromRT(massChrom, uiTotalPoint - 2);

                UnfixedWidthData    calcDataT = new UnfixedWidthData(massChrom, uiTotalPoint);

                bool    bFlgDiff = false;

                int     datA = 0;
                int     datB = 0;
                int     datC = 0;
                int     datD = 0;
                int     datE = 0;
                int     datF = 0;
                int     datG = 0;

                // The width turns from points into retention time: 7 points at MinInterval 20
                // becomes 140, so each window spans 70 on each side.
                iWidth = iWidth * (int)massChrom.MinInterval;
                for (uiIndex = 0; uiIndex < uiTotalPoint; ++uiIndex)
                {
                    dat = 1;
                    iSavitzkyDatNum = 0;
                    uiTempPoints2 = 0;
                    uiTempPoints = 1;

                    //計算対象のスペクトル
                    datF = GetChromRT(massChrom, uiIndex);

                    //計算対象のスペクトルの削除範囲の開始時刻
                    datA = datF - iWidth / 2;

                    //計算対象のスペクトルの削除範囲の終了時刻
                    datB = datF + iWidth / 2;

                    //以下、中心位置を起点に、スペクトルを取得して、削除範囲の開始 終了点を
                    //　超えるまで、スペクトルを検索しリストアップする。
                    datD = datC = datF;

                    // The scan matches the ones in Smooth and CallBilateral: count in-window
                    // neighbours on each side and flag gaps that differ from the first left gap.
                    for (; ; )
                    {
                        datE = datC;
                        datC = GetChromRT(massChrom, uiIndex - dat);

                        if (-1 == datC)
                        {
                            datC = massChrom.StartRT + iPostRtDiff * (Int32)(uiIndex - dat);
                        }

                        if (1 == dat)
                        {
                            datG = datF - datC;
                        }
                        dat8 = (UInt32)datD;
                        datD = GetChromRT(massChrom, uiIndex + dat);

                        if (-1 == datD)
                        {
                            datD = massChrom.EndRT + iPreRtDiff * (Int32)(uiIndex + dat - uiTotalPoint + 1);
                        }

                        if (datA <= datC)
                        {
                            if (1 < dat && false == bFlgDiff)
                            {
                                if (datG != datE - datC)
                                {
                                    bFlgDiff = true;
                                }
                            }

                            ++iSavitzkyDatNum;
                            ++uiTempPoints;
                        }

                        if (datD <= datB)
                        {
                            if (false == bFlgDiff)
                            {
                                if (datG != datD - (int)dat8)
                                {
                                    bFlgDiff = true;
                                }
                            }
                            ++uiTempPoints2;
                            ++uiTempPoints;
                        }

                        if (datC < datA && datB < datD)
                        {
                            break;
                        }
                        ++dat;
                    }

                    // Here irregular spacing forces a per-point fit only with more than 3 points.
                    // Together with lopsided or even windows, this leads to CalcSavitzkyData on
                    // the actual neighbours and clears the cached kernel size.
                    if ((3 < uiTempPoints && true == bFlgDiff) ||
                        iSavitzkyDatNum != uiTempPoints2 ||
                        0 == uiTempPoints % 2)
                    {
                        calcData.CalcSavitzkyData(uiIndex, (Int32)(uiIndex - iSavitzkyDatNum), uiTempPoints);
                        bFlgDiff = false;
                        iSavitzkyDatNum2 = 0;
                        continue;
                    }

                    // The cached kernel is rebuilt only when the window size differs from the last
                    // regular point.
                    if (uiTempPoints != iSavitzkyDatNum2)
                    {
                        calcDataT.SetNumData(uiTempPoints);
                        calcDataT.CalcSavitzky2();
                    }

                    calcData.Convolution(calcDataT, (Int32)uiTempPoints, (Int32)uiIndex, (Int32)(uiIndex - iSavitzkyDatNum));

                    // Records the kernel size now in calcDataT, so the next regular point of the
                    // same size skips the rebuild.
                    iSavitzkyDatNum2 = uiTempPoints;
                    bFlgDiff = false;

                }
            }
            else
            {
                if (true == massChrom.IsUseMassChromData &&
                    true == massChrom.IsSameInterval)
                {
                    UnfixedWidthData    calcData = new UnfixedWidthData(uiTotalPoint, massChrom);
                    UnfixedWidthData    calcData2 = new UnfixedWidthData(massChrom, uiTotalPoint);

                    // For even spacing, the width stays a point count and one kernel serves every
                    // point.
                    calcData2.SetNumData((UInt32)iWidth);
                    calcData2.CalcSavitzky2();

                    // Each window starts half a window left of i; for early points the unsigned
                    // subtraction wraps and the Int32 cast makes the start negative.
                    UInt32      uiTempPt = (UInt32)(iWidth / 2);

                    for (UInt32 i = 0; i < uiTotalPoint; i++)
                    {
                        calcData.Convolution(calcData2, iWidth, (Int32)i, (Int32)(i - uiTempPt));
                    }
                }
                else
                {
                    if (0 < massChrom.TotalPoints)
                    {
                        int     uiWidth = 3;    // Savitsky - Smoothing processing polynomial

                        // For fixed-interval data, calcData is built from the window size and
                        // uiWidth - 1, and savData wraps the intensity array iInt.
                        FixedWidthData  calcData = new FixedWidthData((UInt32)iWidth, uiWidth - 1);
                        FixedWidthData  savData  = new FixedWidthData(uiTotalPoint, iInt);

                        double  Std = 0.0;

                        // With uiWidth fixed at 3, the coefficient integral over the window
                        // becomes Std, which savData is scaled by after the coefficients are
                        // applied.
                        switch (uiWidth)
                        {
                            case 1:
                                calcData.OpEqual(1.0);
                                Std = iWidth;
                                break;

                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                // Savitsky-Golay coefficient R *
                                // Constant term reinsert number
                                Std = calcData.Integ(0, ((UInt32)iWidth) - 1);
                                break;

                            default:    // It should not be executed
                                return IoModuleResult.E_FAIL;
                        }
                        // Savitsky-Golay coefficient * Constant term taking over amount
                        savData.OpMultiplEqual(calcData);

                        // A constant term addition number has been added in case of an even number
                        if (0.0 != Std)
                        {
                            // Division by Std happens only when it is nonzero, so a zero integral
                            // leaves the coefficient products unscaled.
                            savData.OpMultiplEqual(1 / Std);
                        }

                        // What is the number of sheets in the savData? Checking the number of sheets
                        if (uiTotalPoint != savData.GetData(uiTotalPoint, iInt))
                        {
                            // GetData receives the same array as ChromIntList, and a returned
                            // count other than TotalPoints is reported as E_FAIL.
                            return IoModuleResult.E_FAIL;
                        }
                    }
                }
            }

            UInt32      uiCount = massChrom.TotalPoints;
            int     iMin = int.MaxValue;
            int     iMax = int.MinValue;
            int     iInt2 = 0;

            // Rescans ChromIntList after smoothing so MinInt and MaxInt match the new values.
            for (UInt32 i = 0; i < uiCount; ++i)
            {
                iInt2 = massChrom.ChromIntList[(int)i];

                if (iMin > iInt2)
                {
                    iMin = iInt2;
                }
                if (iMax < iInt2)
                {
                    iMax = iInt2;
                }
            }
            if (0 < uiCount)
            {
                massChrom.MinInt = iMin;
                massChrom.MaxInt = iMax;
            }

            return IoModuleResult.S_OK;
        }
    }
}
