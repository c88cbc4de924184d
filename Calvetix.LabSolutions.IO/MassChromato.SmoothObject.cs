/*
 * Smooths the intensities of a list of chromatogram segments in place, choosing a path by the
 * smoothing mode. The modes are: nothing, a per-segment weighting through
 * MassDataProc.FixedWidthData, a per-segment call to Bilateral, or otherwise a repeated
 * triangular-kernel smoothing that can look across segment boundaries. In that last path each pass
 * clones all segments, reads only from the clones and writes results into the caller's objects.
 * Near a boundary it builds a combined RT/intensity buffer from neighbouring segments or
 * extrapolated points, then weights each point by its spacing and its distance from the centre.
 * GetChromRT supplies the RT lookups, and the smoothing paths recompute MinInt and MaxInt from the
 * new intensities.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
#endregion Using Directives

namespace Calvetix.LabSolutions.IO
{
    /// <summary>
    /// Stateless helper; every member is static and works only on the objects passed in, with
    /// Smooth_OverGroup as the entry point that dispatches to the other methods.
    /// </summary>
    internal class MassChromatoSmoothObject_OverGroup
    {
        // ----------------------------------------------------------------
        // S-G smoothing
        //
        // ----------------------------------------------------------------
        private static IoModuleResult CallSavitzkyGollayClass(MassChromatogramObject p2dChrom, HakeiParam pHakeiParam)
        {
            // Polynomial order fixed at 3; the switch cases for 1, 2 and 4 and the default are not
            // reached with this value.
            int m = 3;
            // Applies a fixed-width weight object to one segment's intensities, normalises by the
            // weights' integral and writes the result back, then refreshes the segment's intensity
            // range.
            int n = pHakeiParam.SmoothingWidth;
            // The window width is forced odd so it has a centre point, e.g. 6 becomes 7.
            if (n % 2 == 0)
            {
                n += 1;
            }
            UInt32 wdata_nrow = p2dChrom.TotalPoints;
            int[] wdata_val = p2dChrom.ChromIntList;
            // The weight object is built from the odd window width and m - 1, so with m fixed at 3
            // it receives 2.
            MassDataProc.FixedWidthData w = new MassDataProc.FixedWidthData((UInt32)n, m - 1);
            MassDataProc.FixedWidthData wdata = new MassDataProc.FixedWidthData(wdata_nrow, wdata_val);
            double w_sum = 0.0;
            switch (m)
            {
		        case 1:
				    w.OpEqual(1);
                    w_sum = n;
			        break;
		        case 2:
                case 3:
                case 4:
                    // The integral is taken over the whole window index range 0 to n - 1, e.g. 0
                    // to 6 for a width of 7.
                    w_sum = w.Integ(0, (UInt32) (n - 1));
                    break;
                default:
				    return IoModuleResult.S_FALSE;
            }
            wdata.OpMultiplEqual(w);
            // Weights are normalized by their integral so smoothing keeps overall intensity level.
            if (w_sum != 0)
            {
                wdata.OpMultiplEqual(1.0/w_sum);
            }
            // A mismatch in returned point count leaves the chromatogram untouched and reports
            // S_FALSE.
            if (wdata_nrow != wdata.GetData(wdata_nrow, wdata_val))
            {
                return IoModuleResult.S_FALSE;
            }
            (wdata_val).CopyTo(p2dChrom.ChromIntList, 0);

            // The range is recomputed from the smoothed values, because smoothing usually lowers
            // peaks and raises valleys.
            UInt32 dataPoints_chromato = p2dChrom.TotalPoints;
            int minInt = Int32.MaxValue;
            int maxInt = Int32.MinValue;
            for (UInt32 cnt = 0; cnt < dataPoints_chromato; cnt++)
            {
                int lIntensity = p2dChrom.ChromIntList[cnt];
                if (minInt > lIntensity)
                {
                    minInt = lIntensity;
                }
                if (maxInt < lIntensity)
                {
                    maxInt = lIntensity;
                }
            }
            // Min and max are stored only when points exist, since the sentinels would otherwise
            // be written.
            if (dataPoints_chromato > 0)
            {
                p2dChrom.MinInt = minInt;
                p2dChrom.MaxInt = maxInt;
            }
            return IoModuleResult.S_OK;
        }

        private static IoModuleResult Bilateral(MassChromatogramObject pst2dChrom, HakeiParam pHakeiParam)
        {
            return IoModuleResult.S_OK;
        }

        // Smooth OverGroup
        internal static IoModuleResult Smooth_OverGroup(List<MassChromatogramObject> p2dChrom_Orig, HakeiParam pHakeiParam)
        {
            // Mode checks run in order and return early, so SmoothingTimes only matters for the
            // final, cross-segment triangular path.
            int chromCount = p2dChrom_Orig.Count;
            IoModuleResult result = IoModuleResult.S_OK;

            if (pHakeiParam.SmoothingMode == Smoothes.None)
            {
                return IoModuleResult.S_OK;
            }

            // Each segment is smoothed on its own here, with no data shared between neighbouring
            // segments.
            if (pHakeiParam.SmoothingMode == Smoothes.Savistzkygollay)
            {
                // Only the last chromatogram's result is returned; earlier failures are
                // overwritten.
                for (int i = 0; i < chromCount; i++)
                {
                    result = CallSavitzkyGollayClass(p2dChrom_Orig[i], pHakeiParam);
                }
                return result;
            }

            if (pHakeiParam.SmoothingMode == Smoothes.Bilateral)
            {
                for (int i = 0; i < chromCount; i++)
                {
                    result = Bilateral(p2dChrom_Orig[i], pHakeiParam);
                }
                return result;
            }

            // Each pass clones the current data so all reads in a pass use values from before that
            // pass.
            UInt32 nLoop = (uint) pHakeiParam.SmoothingTimes;
            List<MassChromatogramObject> p2dChrom_Target = new List<MassChromatogramObject>();
            // With SmoothingTimes of 0 the loop body never runs and the data is returned unchanged
            // with S_OK. Each extra pass smooths the output of the previous one again.
            for (UInt32 m_cnt = 0; m_cnt < nLoop; m_cnt++ )
            {
                p2dChrom_Target.Clear();
                for (int i = 0; i < chromCount; i++)
                {
                    // The clones are the read source for the whole pass, while p2dChrom_Orig
                    // receives the results, so one segment's new values never feed its neighbour's
                    // window in the same pass.
                    p2dChrom_Target.Add(p2dChrom_Orig[i].Clone());
                }
                for (int i = 0; i < chromCount; i++)
                {
                    // Segments with zero interval or all-zero intensity are skipped, which also
                    // avoids dividing by zero.
                    if (0 != p2dChrom_Target[i].Interval)
                    {
                        // The skip test uses the MinInt and MaxInt of the clone, i.e. the range
                        // left by the previous pass or by the caller.
                        if (0 != p2dChrom_Target[i].MaxInt || 0 != p2dChrom_Target[i].MinInt)
                        {
                            // Smoothing width times 10 is the window span in RT units, e.g. width
                            // 3, interval 5 gives 6, made odd to 7.
                            UInt32 width = (uint) (pHakeiParam.SmoothingWidth*10.0/p2dChrom_Target[i].Interval);
                            // A computed width of 0 becomes 1, giving a single-weight kernel that
                            // leaves the segment unchanged in the normal path.
                            if (width % 2 == 0)
                            {
                                width++;
                            }
                            // Because width is odd, max + max equals width - 1, so the kernel
                            // fills indices 0 to width - 1 and the extra final slot stays zero and
                            // is never summed.
                            double[] lGaussian = new double[width + 1];
                            UInt32 max;
                            max = width/2;
                            // A triangular kernel: 1 at the centre falling by 2/width per step,
                            // e.g. width 7 gives 1/7, 3/7, 5/7, 1, 5/7, 3/7, 1/7 before
                            // normalising.
                            for (UInt32 m_cnt2 = 0; m_cnt2 <= max; m_cnt2++)
                            {
                                lGaussian[max + m_cnt2] = (1.0 - 2.0*m_cnt2/width);
                                lGaussian[max - m_cnt2] = lGaussian[max + m_cnt2];
                            }

                            double sum;
                            sum = 0.0;
                            for (UInt32 m_cnt2 = 0; m_cnt2 < width; m_cnt2++)
                            {
                                sum += lGaussian[m_cnt2];
                            }

                            // Normalising makes the weights sum to one so a flat signal stays
                            // unchanged.
                            for (UInt32 m_cnt2 = 0; m_cnt2 < width; m_cnt2++)
                            {
                                lGaussian[m_cnt2] = lGaussian[m_cnt2] /sum;
                            }

                            int minInt = Int32.MaxValue;
                            int maxInt = Int32.MinValue;

                            // Each point of the segment is handled in RT order, and its result is
                            // written straight into the caller's array.
                            UInt32 dataPoints_chromato = p2dChrom_Target[i].TotalPoints;
                            for (UInt32 m_cnt2 = 0; m_cnt2 < dataPoints_chromato; m_cnt2++)
                            {
                                // These counters are reset for every point: head/backward counts
                                // are points borrowed from neighbours, the interval counts are
                                // padding, and tailCatenate is the number of this segment's points
                                // in the buffer.
                                UInt32 minInterval = UInt32.MaxValue;
                                UInt32 headIntervals = 0;
                                UInt32 headCatenate = 0;
                                UInt32 tailCatenate = 0;

                                // The window reaches SmoothingWidth*5 either side of the point's
                                // RT, half of the span above; it is clamped at zero.
                                Int64 str_chromato = GetChromRT(p2dChrom_Target[i], m_cnt2) - (long) pHakeiParam.SmoothingWidth*5;
                                if (0 > str_chromato)
                                {
                                    str_chromato = 0;
                                }
                                // If the window starts before this segment, it borrows tail points
                                // of the previous segment, or pads with whole intervals when there
                                // is none.
                                if (p2dChrom_Target[i].StartRT > str_chromato)
                                {
                                    if (i > 0 && p2dChrom_Target[i - 1].Interval != 0)
                                    {
                                        if (minInterval > p2dChrom_Target[i - 1].Interval)
                                        {
                                            minInterval = p2dChrom_Target[i - 1].Interval;
                                        }
                                        // The walk is capped at the full window span expressed in
                                        // the previous segment's points, before any RT check.
                                        UInt32 prevPoints =
                                            (UInt32)
                                            (pHakeiParam.SmoothingWidth*10/p2dChrom_Target[i - 1].Interval);
                                        for (UInt32 prevPointIndex = 0; prevPointIndex < prevPoints; prevPointIndex++)
                                        {
                                            // Counts previous-segment points walking back from its
                                            // end while they stay inside the window.
                                            Int64 lTmp = p2dChrom_Target[i - 1].EndRT -
                                                         p2dChrom_Target[i - 1].Interval*prevPointIndex;
                                            if (str_chromato > lTmp)
                                            {
                                                break;
                                            }
                                            headCatenate++;
                                        }
                                    }
                                    else
                                    {
                                        // Example: StartRT 20, window start 0 and Interval 10 give
                                        // (20 - 0)/10 + 1 = 3 padding points.
                                        headIntervals =
                                            (UInt32) ((p2dChrom_Target[i].StartRT - str_chromato)/
                                                       p2dChrom_Target[i].Interval) + 1;
                                    }
                                    // Counts this segment's points from StartRT up to the window
                                    // end; e.g. RT 30, StartRT 20, SmoothingWidth 3 (reach 15) and
                                    // Interval 10 give (30 - 20 + 15)/10 + 1 = 3.
                                    tailCatenate =
                                        (UInt32)
                                        (GetChromRT(p2dChrom_Target[i], m_cnt2) - p2dChrom_Target[i].StartRT +
                                         pHakeiParam.SmoothingWidth*5)/p2dChrom_Target[i].Interval + 1;
                                    if (dataPoints_chromato < tailCatenate)
                                    {
                                        tailCatenate = dataPoints_chromato;
                                    }
                                }

                                //BackWard
                                int j_end = GetChromRT(p2dChrom_Target[i], m_cnt2) + pHakeiParam.SmoothingWidth*5;
                                UInt32 backwardCatenate = 0;
                                UInt32 tailIntervals = 0;
                                // Likewise at the far end, the window borrows leading points of
                                // the next segment, or pads past the last segment.
                                if (p2dChrom_Target[i].EndRT < j_end)
                                {
                                    
                                    // When a next segment exists but its interval is zero, neither
                                    // branch below runs, so nothing is borrowed or padded and only
                                    // tailCatenate is set.
                                    if (i + 1 < chromCount && p2dChrom_Target[i + 1].Interval != 0)
                                    {
                                        if (minInterval > p2dChrom_Target[i + 1].Interval)
                                        {
                                            minInterval = p2dChrom_Target[i + 1].Interval;
                                        }
                                        UInt32 nextPoints =
                                            (UInt32)
                                            (pHakeiParam.SmoothingWidth*10/p2dChrom_Target[i + 1].Interval);
                                        // Walks forward from the next segment's StartRT, counting
                                        // its points until one lies beyond the window end.
                                        for (UInt32 nextPointIndex = 0; nextPointIndex < nextPoints; nextPointIndex++)
                                        {
                                            if (j_end <
                                                (p2dChrom_Target[i + 1].StartRT +
                                                 p2dChrom_Target[i + 1].Interval*nextPointIndex))
                                            {
                                                break;
                                            }
                                            backwardCatenate++;
                                        }
                                    } 
                                    else if (i + 1 == chromCount)
                                    {
                                        tailIntervals =
                                            (UInt32) ((j_end - p2dChrom_Target[i].EndRT)/
                                                       p2dChrom_Target[i].Interval) + 1;
                                    }

                                    // Counts this segment's points from the window start to EndRT.
                                    // When both ends overflow, this value replaces the one
                                    // computed for the head side.
                                    tailCatenate =
                                        (UInt32)
                                        ((p2dChrom_Target[i].EndRT - GetChromRT(p2dChrom_Target[i], m_cnt2) +
                                          pHakeiParam.SmoothingWidth*5)/
                                          p2dChrom_Target[i].Interval + 1);
                                    if (dataPoints_chromato < tailCatenate)
                                    {
                                        tailCatenate = dataPoints_chromato;
                                    }
                                }

                                //Smoothing Normal
                                if (headCatenate == 0 && backwardCatenate == 0)
                                {
                                    double[] aData = new double[width + 1];
                                    int[] aChrom = p2dChrom_Target[i].ChromIntList;
                                    for (UInt32 m_cnt3 = 0; m_cnt3 < width; m_cnt3++)
                                    {
                                        // Near the start the unsigned offset m_cnt2 - max + m_cnt3
                                        // wraps, and the int cast turns it back into a negative
                                        // index. Example: width 7 (max 3) at point 1 gives indices
                                        // -2 to 4, and the first two take aChrom[0].
                                        if (m_cnt2 <= max)
                                        {
                                            int idx = (int) (m_cnt2 - max + m_cnt3);
                                            if (0 > idx)
                                            {
                                                aData[m_cnt3] = aChrom[0];
                                            }
                                            else if (dataPoints_chromato - 1 < idx)
                                            {
                                                aData[m_cnt3] = aChrom[dataPoints_chromato - 1];
                                            }
                                            else
                                            {
                                                aData[m_cnt3] = aChrom[m_cnt2 - max + m_cnt3];
                                            }
                                        }
                                        else if (max + m_cnt2 >= dataPoints_chromato)
                                        {
                                            if (m_cnt2 - max + m_cnt3 < dataPoints_chromato)
                                            {
                                                aData[m_cnt3] = aChrom[m_cnt2 - max + m_cnt3];
                                            }
                                            else
                                            {
                                                aData[m_cnt3] = aChrom[dataPoints_chromato - 1];
                                            }
                                        }
                                        else
                                        {
                                            // Interior points read the width samples centred on
                                            // m_cnt2 directly.
                                            aData[m_cnt3] = aChrom[m_cnt2 - max + m_cnt3];
                                        }
                                    }

                                    double lTmp = 0.0;
                                    for (UInt32 m_cnt3 = 0; m_cnt3 < width; m_cnt3++)
                                    {
                                        lTmp += lGaussian[m_cnt3] *aData[m_cnt3];
                                    }
                                    // The weighted sum is truncated toward zero by the int cast,
                                    // e.g. 12.9 is stored as 12.
                                    p2dChrom_Orig[i].ChromIntList[m_cnt2] = (int) lTmp;
                                }
                                else
                                {
                                    //Reverse Smoothing
                                    if (headIntervals != 0)
                                    {
                                        // Padding counts take the place of borrowed counts so the
                                        // combined buffer holds synthetic points extrapolated at
                                        // one interval spacing.
                                        headCatenate = headIntervals;
                                    }
                                    if (tailIntervals != 0)
                                    {
                                        backwardCatenate = tailIntervals;
                                    }

                                    // Buffer layout is head points, then this segment's points,
                                    // then trailing points, in increasing RT order, with their RTs
                                    // kept so the weights can follow the real spacing.
                                    UInt32 nTotal = headCatenate + backwardCatenate + tailCatenate;
                                    MassChromStruct.S_MASS_CHROMDATA[] mass_chrom_data =
                                        new MassChromStruct.S_MASS_CHROMDATA[nTotal];
                                    // j starts at zero and counts every head point plus each
                                    // segment point not later than the current RT.
                                    int j = 0;
                                    if (0 != headCatenate)
                                    {
                                        UInt32 prevChromPoints = 0;
                                        if (0 < i)
                                        {
                                            prevChromPoints = p2dChrom_Target[i - 1].TotalPoints;
                                        }
                                        for (UInt32 headIndex_cnt = 0; headIndex_cnt < headCatenate; headIndex_cnt++)
                                        {
                                            // Previous-segment points are taken from its end; e.g.
                                            // 10 points with headCatenate 3 gives indices 7, 8 and
                                            // 9.
                                            Int32 prevChromIndex = (int) (prevChromPoints - headCatenate + headIndex_cnt);
                                            // With no usable previous segment the first intensity
                                            // is repeated at RTs stepped back from StartRT.
                                            if (0 == i || (p2dChrom_Target[i - 1].MaxInt == 0 && p2dChrom_Target[i - 1].MinInt == 0))
                                            {
                                                mass_chrom_data[headIndex_cnt].lChromIntY =
                                                    p2dChrom_Target[i].ChromIntList[0];
                                                mass_chrom_data[headIndex_cnt].lRTX =
                                                    (int)
                                                    (p2dChrom_Target[i].StartRT -
                                                     (headCatenate - headIndex_cnt)*p2dChrom_Target[i].Interval);
                                            }
                                            else if (prevChromIndex < 0)
                                            {
                                                mass_chrom_data[headIndex_cnt].lChromIntY =
                                                    p2dChrom_Target[i - 1].ChromIntList[0];
                                                mass_chrom_data[headIndex_cnt].lRTX =
                                                    (int)
                                                    (p2dChrom_Target[i - 1].StartRT -
                                                     (headCatenate - prevChromPoints - headIndex_cnt)*
                                                     p2dChrom_Target[i - 1].Interval);
                                            }
                                            else
                                            {
                                                mass_chrom_data[headIndex_cnt].lChromIntY =
                                                    p2dChrom_Target[i - 1].ChromIntList[prevChromIndex];
                                                mass_chrom_data[headIndex_cnt].lRTX =
                                                    GetChromRT(p2dChrom_Target[i - 1], (uint)prevChromIndex);
                                            }
                                            j++;
                                        }
                                    }

                                    for (UInt32 tailCatenateIndex = 0; tailCatenateIndex < tailCatenate; tailCatenateIndex++)
                                    {
                                        // After a head extension the segment is copied from its
                                        // first point, otherwise from its last tailCatenate points
                                        // so the buffer ends at EndRT.
                                        if (headCatenate != 0)
                                        {
                                            mass_chrom_data[tailCatenateIndex + headCatenate].lChromIntY =
                                                p2dChrom_Target[i].ChromIntList[tailCatenateIndex];
                                            mass_chrom_data[tailCatenateIndex + headCatenate].lRTX =
                                                GetChromRT(p2dChrom_Target[i], tailCatenateIndex);
                                        }
                                        else if (backwardCatenate != 0)
                                        {
                                            mass_chrom_data[tailCatenateIndex + headCatenate].lChromIntY =
                                                p2dChrom_Target[i].ChromIntList[tailCatenateIndex + dataPoints_chromato - tailCatenate];
                                            mass_chrom_data[tailCatenateIndex + headCatenate].lRTX =
                                                GetChromRT(p2dChrom_Target[i],
                                                             tailCatenateIndex + dataPoints_chromato - tailCatenate);
                                        }
                                        // j counts buffer points at or before the current RT,
                                        // giving the centre position in the combined buffer.
                                        if (mass_chrom_data[tailCatenateIndex + headCatenate].lRTX <= GetChromRT(p2dChrom_Target[i], m_cnt2))
                                        {
                                            j++;
                                        }
                                    }

                                    if (backwardCatenate != 0)
                                    {
                                        UInt32 nextChromPoints = 0;
                                        if (chromCount > i + 1)
                                        {
                                            nextChromPoints = p2dChrom_Target[i + 1].TotalPoints;
                                        }
                                        for (UInt32 backwardIndex_cnt = 0; backwardIndex_cnt < backwardCatenate; backwardIndex_cnt++)
                                        {
                                            // With no next segment, or one whose range is all
                                            // zero, the last intensity is repeated at EndRT plus
                                            // whole intervals.
                                            if ((i + 1 == chromCount) || (p2dChrom_Target[i + 1].MaxInt == 0 && p2dChrom_Target[i + 1].MinInt == 0))
                                            {
                                                mass_chrom_data[backwardIndex_cnt + tailCatenate + headCatenate].lChromIntY =
                                                    p2dChrom_Target[i].ChromIntList[dataPoints_chromato - 1];
                                                mass_chrom_data[backwardIndex_cnt + tailCatenate + headCatenate].
                                                    lRTX = (int) (p2dChrom_Target[i].EndRT +
                                                                  p2dChrom_Target[i].Interval*
                                                                  (backwardIndex_cnt + 1));
                                            }
                                            else if (backwardIndex_cnt > (nextChromPoints - 1))
                                            {
                                                mass_chrom_data[backwardIndex_cnt + tailCatenate + headCatenate].lChromIntY =
                                                p2dChrom_Target[i + 1].ChromIntList[nextChromPoints - 1];
                                                mass_chrom_data[backwardIndex_cnt + tailCatenate + headCatenate].lRTX =
                                                    (int)
                                                    (p2dChrom_Target[i + 1].EndRT +
                                                     p2dChrom_Target[i + 1].Interval*
                                                     (backwardIndex_cnt + 1 - nextChromPoints));
                                            }
                                            else
                                            {
                                                mass_chrom_data[backwardIndex_cnt + tailCatenate + headCatenate].lChromIntY =
                                                    p2dChrom_Target[i + 1].ChromIntList[backwardIndex_cnt];
                                                mass_chrom_data[backwardIndex_cnt + tailCatenate + headCatenate].lRTX =
                                                    GetChromRT(p2dChrom_Target[i + 1], backwardIndex_cnt);
                                            }
                                        }
                                    }

                                    // Turns the count into the buffer index of the current point;
                                    // e.g. 2 head points plus the first segment point give j = 3,
                                    // then index 2. The lower bound of 1 keeps j off the first
                                    // buffer point.
                                    j--;
                                    if (j == 0)
                                    {
                                        j = 1;
                                    }

                                    //Smoothing
                                    double[] y_diff = new double[nTotal];
                                    // Too few points for spacing weights; all weight goes to index
                                    // j, and none if j is outside the buffer.
                                    if (nTotal < 3)
                                    {
                                        for (UInt32 m_cnt3 = 0; m_cnt3 < nTotal; m_cnt3++)
                                        {
                                            if (m_cnt3 == j)
                                            {
                                                y_diff[m_cnt3] = 1.0;
                                            }
                                            else
                                            {
                                                y_diff[m_cnt3] = 0.0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        double[] x_center = new double[nTotal];
                                        double[] y_copy = new double[nTotal];
                                        // Positions are measured from the first buffer point, so
                                        // the buffer starts at 0.
                                        double x_0 = mass_chrom_data[0].lRTX;
                                        for (UInt32 m_cnt3 = 0; m_cnt3 < nTotal; m_cnt3++)
                                        {
                                            x_center[m_cnt3] = mass_chrom_data[m_cnt3].lRTX - x_0;
                                        }
                                        double[] y_val = new double[nTotal];
                                        Array.Copy(x_center, 0, y_val, 0, x_center.Length);
                                        // Each point is weighted by its local spacing, so unevenly
                                        // spaced points from different segments contribute in
                                        // proportion to the time they cover.
                                        for (UInt32 m_cnt3 = 0; m_cnt3 < nTotal; m_cnt3++)
                                        {
                                            if (m_cnt3 == 0)
                                            {
                                                // End points use their one-sided gap, and interior
                                                // points use half the distance between their two
                                                // neighbours.
                                                y_copy[m_cnt3] = y_val[m_cnt3 + 1] - y_val[m_cnt3];
                                            }
                                            else if (m_cnt3 == nTotal - 1)
                                            {
                                                y_copy[m_cnt3] = y_val[m_cnt3] - y_val[m_cnt3 - 1];
                                            }
                                            else
                                            {
                                                y_copy[m_cnt3] = (y_val[m_cnt3 + 1] - y_val[m_cnt3] +
                                                                  (y_val[m_cnt3] - y_val[m_cnt3 - 1]))/2.0;
                                                // Where spacing changes, the point's effective
                                                // position is moved to a weighted mean of it and its
                                                // neighbours.
                                                if (y_val[m_cnt3 + 1] - y_val[m_cnt3] != y_val[m_cnt3] - y_val[m_cnt3 - 1])
                                                {
                                                    // Example: positions 0, 10 and 15 move the middle
                                                    // point to (20 + 0 + 15)/4 = 8.75.
                                                    x_center[m_cnt3] = (2.0*y_val[m_cnt3] + y_val[m_cnt3 - 1] + y_val[m_cnt3 + 1])/4.0;
                                                }
                                            }
                                        }

                                        double y_diff_sum = 0.0;
                                        // The centre uses the uncorrected position of point j,
                                        // while distances are measured to the adjusted positions.
                                        double x = y_val[j];
                                        double x_end = x_center[nTotal - 1];
                                        double a_denominator = 0.0;
                                        // minInterval ends as the smallest interval among this
                                        // segment and any neighbour that lent points.
                                        if (minInterval > p2dChrom_Target[i].Interval)
                                        {
                                            minInterval = p2dChrom_Target[i].Interval;
                                        }
                                        // The slope makes the triangular weight reach zero just
                                        // beyond the farther end of the buffer, keeping weights
                                        // non-negative.
                                        if (x <= x_end - x)
                                        {
                                            // Weight is 1 - 2|x - xc|/(2d + minInterval), where d
                                            // is the larger distance to either end. Example: x 10,
                                            // x_end 30, minInterval 5 gives d 20, and the farthest
                                            // point gets weight 5/45.
                                            a_denominator = -2.0 / (2 * (x_end - x) + minInterval);
                                        }
                                        else
                                        {
                                            a_denominator = -2.0 / (2 * x + minInterval);
                                        }
                                        for (UInt32 m_cnt3 = 0; m_cnt3 < nTotal; m_cnt3++)
                                        {
                                            y_diff[m_cnt3] =
                                                ((a_denominator*Math.Abs(x - x_center[m_cnt3]) + 1.0)) *
                                                (y_copy[m_cnt3]);
                                            y_diff_sum += y_diff[m_cnt3];
                                        }

                                        for (UInt32 m_cnt3 = 0; m_cnt3 < nTotal; m_cnt3++)
                                        {
                                            // After dividing by the total, the weights sum to one,
                                            // so a flat buffer reproduces its own level.
                                            y_diff[m_cnt3] = y_diff[m_cnt3]/y_diff_sum;
                                        }
                                    }

                                    double sum2 = 0.0;
                                    for (UInt32 m_cnt3 = 0; m_cnt3 < nTotal; m_cnt3++)
                                    {
                                        sum2 += y_diff[m_cnt3]*mass_chrom_data[m_cnt3].lChromIntY;
                                    }
                                    // As in the normal path, the result goes into the caller's
                                    // segment and is truncated toward zero.
                                    p2dChrom_Orig[i].ChromIntList[m_cnt2] = (int) sum2;
                                }

                                // The range is tracked from the new values as each point is
                                // written and stored after every point, so once the loop ends it
                                // covers the whole smoothed segment.
                                int lIntensity = p2dChrom_Orig[i].ChromIntList[m_cnt2];
                                if (minInt > lIntensity)
                                {
                                    minInt = lIntensity;
                                }
                                if (maxInt < lIntensity)
                                {
                                    maxInt = lIntensity;
                                }
                                if (dataPoints_chromato > 0)
                                {
                                    p2dChrom_Orig[i].MinInt = minInt;
                                    p2dChrom_Orig[i].MaxInt = maxInt;
                                }
                            }
                        }
                    }
                }
            }

            // The triangular path reports S_OK whether or not any segment was smoothed.
            return IoModuleResult.S_OK;
        }

        // ----------------------------------------------------------------
        private static int GetChromRT(MassChromatogramObject massChrom, UInt32 index)
        {
            // Returns the RT stored at index, or -1 when the object is null or the index is not
            // below TotalPoints.
            int result = -1;
            if (massChrom != null && 0 <= index && index < massChrom.TotalPoints)
            {
                result = massChrom.RetTimeList[index];
            }
            return result;
        }
    }
}
