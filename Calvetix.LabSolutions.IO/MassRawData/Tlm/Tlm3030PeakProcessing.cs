/*
 * Finds peaks in one intensity profile. SetPeakPickingParam stores a copy of the parameters,
 * SetPeakProfileData splits each point into a saturation flag and a 31-bit intensity, and
 * PeakPicking smooths the profile and scans it once. The scan is a state machine in a flag word:
 * no bits means searching for a rise, bit 1 tracks a rising peak's top and bit 2 follows its fall.
 * Each finished peak goes to SetSpectra, which interpolates its position and intensity and marks
 * saturation in a table of at most 5000 peaks. The fields carry data between these calls, so they
 * run in that order.
 */
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// <para>ピークの画像法（Peak Picking）の処理クラス</para>
    /// </summary>
    class Tlm3030PeakProcessing
    {
        /// <summary>
        /// Bit 31 of an input point is the detector saturation flag; the low 31 bits are the
        /// intensity.
        /// </summary>
        private const uint TLM3030_PEAKSATURATE_MASK = 0x7fffffff;
        /// <summary>
        /// Upper cap on a reported peak intensity.
        /// </summary>
        private const uint MAX_PROFILE_INTENSITY_TLM3030 = 20000000;
        private const uint FLG_PEAKPICK_PROCESSING_1 = 1;
        private const uint FLG_PEAKPICK_PROCESSING_2 = 2;

        /// <summary>
        /// _baseLevelAve and _mth are assigned only in SetPeakPickingParam, where both become zero,
        /// so Filtering subtracts no baseline and any positive filtered point passes the threshold.
        /// </summary>
        private uint _baseLevelAve;
        /// <summary>
        /// Data points per mass unit; GetCentroidIntensity scales point indices by 100 / 10 = 10.
        /// </summary>
        private ushort _dataPointsOneMass = 10;
        private uint _mth;
        private Tlm3030PeakpickingParam _peakPickingParam;

        private uint[] _rawProfileDataAry;
        private uint[] _filteredProfileDataAry;
        /// <summary>
        /// Holds 1 where the input point had bit 31 set.
        /// </summary>
        private byte[] _saturatedAry;

        private uint _dataPnt;
        /// <summary>
        /// Number of peaks written during the current PeakPicking call, which is also the next free
        /// slot in the table.
        /// </summary>
        private uint _peaks;

        internal IoModuleResult SetPeakPickingParam(Tlm3030Baselevelnfo baseLevelInfo, Tlm3030PeakpickingParam peakPickParam)
        {
            if (peakPickParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            this._baseLevelAve = 0;
            this._mth = 0;
            // A copy is kept so that later changes to the caller's object do not affect picking.
            this._peakPickingParam = peakPickParam.Clone();

            return IoModuleResult.S_OK;
        }

        internal IoModuleResult SetPeakProfileData(uint[] intensityArray)
        {
            if (intensityArray == null || intensityArray.Length == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            // The point count sets the size of all three arrays; the filtered array is filled
            // later by PeakPicking.
            this._dataPnt = (uint)intensityArray.Length;

            _rawProfileDataAry = new uint[_dataPnt];
            _filteredProfileDataAry = new uint[_dataPnt];
            _saturatedAry = new byte[_dataPnt];

            for (uint i = 0; i < _dataPnt; i++)
            {
                // 検出器飽和フラグ
                if ((intensityArray[i] & ~TLM3030_PEAKSATURATE_MASK) != 0)
                {
                    // For example 0x80000064 is flagged saturated and kept as intensity 100.
                    _saturatedAry[i] = 1;
                }

                _rawProfileDataAry[i] = intensityArray[i] & TLM3030_PEAKSATURATE_MASK;
            }

            return ret;
        }
        internal uint PeakPicking(out Tlm3030PickedPeaks pickedPeaks)
        {
            pickedPeaks = null;
            // Returns 0 with a null table when no profile has been set; SetPeakPickingParam must
            // also have run, because Filtering reads its width.
            if (_dataPnt <= 0 || _filteredProfileDataAry == null)
            {
                return 0;
            }
            this._peaks = 0;
            // A fresh table for each call, so peaks from an earlier profile are not carried over.
            pickedPeaks = new Tlm3030PickedPeaks();

            short width = 0;
            uint flag = 0;
            uint sameTopInt_Count = 0;
            uint startPnt = 0;
            uint topPnt = 0;
            // Starts at the largest 31-bit value so that the first point becomes the bottom.
            uint intensity_Bottom = TLM3030_PEAKSATURATE_MASK;
            uint intensity_Top = 0;

            // スペクトルのフィルタリング>>Start
            this.Filtering();
            // スペクトルのフィルタリング<<End

            // 画像法処理  (論文「実用的なクロマトグラムのピーク検出法」に従う)>>Start
            for (uint dataPnt = 0; dataPnt < _dataPnt; dataPnt++)
            {
                // Bit 2 is checked first, so a falling peak stays in the fall step even though bit
                // 1 is still set.
                if ((flag & 2) != 0)
                {
                    flag = PeakPicking_Processing2(flag, dataPnt,
                                                ref startPnt, ref intensity_Top,
                                                ref intensity_Bottom, ref topPnt, ref width,
                                                pickedPeaks);
                }
                else if ((flag & 1) != 0)
                {
                    flag = PeakPicking_Processing1(flag, dataPnt, startPnt,
                                                    ref intensity_Top, ref intensity_Bottom,
                                                    ref topPnt, ref width, ref sameTopInt_Count);
                }
                else
                {
                    flag = PeakPicking_Processing0(flag, dataPnt, ref intensity_Bottom, ref startPnt, ref width);
                }
            }

            if ((flag & FLG_PEAKPICK_PROCESSING_1 | FLG_PEAKPICK_PROCESSING_2) != 0)
            {
                // Keeps the top index inside the profile before the final record.
                if (topPnt >= _dataPnt)
                {
                    topPnt = _dataPnt - 1;
                }
                // Records a peak still open at the end of the profile, but only when it spans more
                // than PeakPickWidthPoints points.
                this.PeakPicking_LastProcessing(topPnt, width, pickedPeaks);
            }
            // 画像法処理  (論文「実用的なクロマトグラムのピーク検出法」に従う)<<End

            return _peaks;

        }

        private void Filtering()
        {
            // Half the smoothing window; PeakPickWidthPoints 5 gives half 2 and a 5-point moving
            // average.
            uint half = (uint)(this._peakPickingParam.PeakPickWidthPoints / 2);
            uint i;
            uint k;
            uint dataPnt = _dataPnt;
            int intensity;

            for (i = 0; i < dataPnt; i++)
            {
                // Points within half of either end have no full window and keep their raw value
                // minus the baseline.
                if (i < half || i >= dataPnt - half)
                {
                    intensity = (int)(_rawProfileDataAry[i] - _baseLevelAve);
                }
                else
                {
                    intensity = (int)_rawProfileDataAry[i];
                    for (k = 1; k <= half; k++)
                    {
                        // Sums the point and its neighbours on each side; raw 10, 20, 30, 20, 10
                        // centred on 30 give 90.
                        intensity += (int)(_rawProfileDataAry[i - k] + _rawProfileDataAry[i + k]);
                    }
                    // Subtracts the baseline once per summed point and divides by the window size,
                    // so the 90 above becomes 18.
                    intensity = (int)(intensity - _baseLevelAve * (2 * half + 1)) / (int)(2 * half + 1);
                }

                // Results that go negative after baseline subtraction are clamped to zero.
                if (intensity < 0)
                {
                    intensity = 0;
                }
                _filteredProfileDataAry[i] = (uint)intensity;
            }
        }

        private uint PeakPicking_Processing0
            (uint flag, uint dataPnt,
            ref uint intensity_Bottom, ref uint startPnt, ref short width)
        {
            uint intensity = 0;

            intensity = _filteredProfileDataAry[dataPnt];

            // A new minimum moves the candidate start of the peak here and restarts its width.
            if (intensity <= intensity_Bottom)
            {
                intensity_Bottom = intensity;
                startPnt = dataPnt;
                width = 0;
            }

            // A rise starts when the point is above the threshold and at least twice the bottom,
            // so bottom 100 and point 250 start one; a point that has just become the bottom
            // cannot start a rise itself.
            if ((intensity > _mth) && (intensity >= intensity_Bottom * 2))
            {
                flag |= 1;
                intensity_Bottom = TLM3030_PEAKSATURATE_MASK;
            }

            return flag;
        }

        private uint PeakPicking_Processing1(
            uint flag, uint dataPnt, uint startPnt,
            ref uint intensity_Top, ref uint intensity_Bottom,
            ref uint topPnt, ref short width, ref uint sameTopInt_Count)
        {
            uint intensity = 0;
            // The end ratio as a fraction: PeakPickEndRatioFromMaxInt 50 gives 0.5.
            double end = (_peakPickingParam.PeakPickEndRatioFromMaxInt / 100f);

            intensity = _filteredProfileDataAry[dataPnt];

            // Width counts every point since the peak started.
            width++;
            // A new top resets the count of points equal to it.
            if (intensity > intensity_Top)
            {
                intensity_Top = intensity;
                topPnt = dataPnt;

                sameTopInt_Count = 0;
            }

            // After the top, each later point equal to it is counted as plateau.
            if (dataPnt > topPnt)
            {
                if (intensity_Top == intensity)
                {
                    sameTopInt_Count++;
                }

                // The fall begins once a point drops below the end ratio times the top and the
                // peak is wider than PeakPickWidthPoints; with top 1000 and ratio 50, that is a
                // point below 500.
                if (intensity < intensity_Top * end && width > _peakPickingParam.PeakPickWidthPoints)
                {
                    // A flat top is centred by moving the top by half the plateau count: top at 10
                    // with 11 and 12 equal gives count 2 and top 11.
                    uint tmpOfs = sameTopInt_Count / 2;
                    if (tmpOfs >= 1)
                    {
                        topPnt += tmpOfs;
                    }
                    sameTopInt_Count = 0;

                    // The falling point becomes the bottom that the fall step follows downward.
                    intensity_Bottom = intensity;
                    flag |= 2;
                }
            }

            return flag;
        }

        private uint PeakPicking_Processing2(
            uint flag, uint dataPnt, ref uint startPnt,
            ref uint intensity_Top, ref uint intensity_Bottom,
            ref uint topPnt, ref short width,
            Tlm3030PickedPeaks pickedPeaks)
        {
            if (pickedPeaks == null)
            {
                return 0;
            }

            uint intensity = 0;

            intensity = _filteredProfileDataAry[dataPnt];

            width++;

            bool isIntensityChanged = false;
            // While above the threshold, a lower or equal point deepens the valley.
            if (intensity > _mth)
            {
                if (intensity <= intensity_Bottom)
                {
                    intensity_Bottom = intensity;
                }
                else
                {
                    isIntensityChanged = true;
                    // A rise ends this peak, and because bit 1 is still set the next top is
                    // tracked from this point, which splits adjacent peaks at the valley.
                    flag &= ~((uint)2);
                }
            }
            else
            {
                isIntensityChanged = true;
                // Dropping to or below the threshold ends the peak and returns to searching for a
                // rise.
                flag = 0;
            }

            if (isIntensityChanged)
            {
                // Records the finished peak at its top index before the state is reset for the
                // next peak.
                this.SetSpectra(topPnt, pickedPeaks);

                width = 1;
                // The new peak starts at the valley point just before this one, with this point as
                // its first top.
                startPnt = dataPnt - 1;
                topPnt = dataPnt;
                intensity_Top = intensity;
            }

            return flag;
        }

        private void SetSpectra(uint topPos, Tlm3030PickedPeaks pickedPeaks)
        {
            uint pos = 0;
            uint intensity = 0;

            // Peaks beyond the table's 5000 slots are dropped without raising the count.
            if (_peaks >= pickedPeaks.Peaks.Length)
            {
                return;
            }

            // Position and intensity come from the filtered profile around the top.
            intensity = this.GetCentroidIntensity(topPos, out pos, this._filteredProfileDataAry);
            pickedPeaks.Peaks[_peaks].Mz = pos;
            pickedPeaks.Peaks[_peaks].Intensity = intensity;

            ushort half = (ushort)(this._peakPickingParam.PeakPickWidthPoints / 2);
            uint satFrom = 0;
            uint satTo = _dataPnt;

            // The saturation window runs from half before the top up to, but not including, half
            // after it, clipped to the profile: half 2 and top 10 check points 8 to 11.
            if (topPos >= half)
            {
                satFrom = topPos - half;
            }

            if (_dataPnt >= half && topPos <= _dataPnt - half)
            {
                satTo = topPos + half;
            }

            for (uint i = satFrom; i < satTo; i++)
            {
                if (1 == _saturatedAry[i])
                {
                    // Any saturated input point in the window sets bit 31 of the peak's intensity.
                    pickedPeaks.Peaks[_peaks].Intensity |= 0x80000000;
                    break;
                }
            }

            _peaks++;
        }

        private uint GetCentroidIntensity(
            uint topPos, out uint pos, uint[] profileData)
        {
            uint topSide = 0;
            uint tbtmSide = 0;
            uint centroidInt = 0;
            uint posRet = 0;

            // With no data, or with either array missing, the result is position 0 and intensity
            // 0.
            if (_dataPnt <= 0)
            {
                pos = posRet;
                return centroidInt;
            }

            if (profileData == null)
            {
                pos = posRet;
                return centroidInt;
            }

            if (_rawProfileDataAry == null)
            {
                pos = posRet;
                return centroidInt;
            }

            // Positions are point indices times 10.
            double step = 100.0 / _dataPointsOneMass;
            // Interpolation needs two points on each side of the top and unequal neighbours;
            // otherwise the top point itself is used.
            if (topPos > 1 && topPos < _dataPnt - 2 && profileData[topPos - 1] != profileData[topPos + 1])
            {
                // The pair is the top and its larger neighbour, lower index first.
                if (profileData[topPos - 1] > profileData[topPos + 1])
                {
                    topSide = topPos - 1;
                    tbtmSide = topPos;
                }
                else
                {
                    topSide = topPos;
                    tbtmSide = topPos + 1;
                }

                // Estimates the value midway between the pair with weights -1/16, 9/16, 9/16,
                // -1/16 over four points: filtered 10, 60, 100, 98, 40 with the top at index 2
                // give 52.5 + 52.625, so 105.
                double tmp1 = -0.0625f * profileData[topSide - 1] + 0.5625f * profileData[topSide];
                double tmp2 = 0.5625f * profileData[tbtmSide] - 0.0625f * profileData[tbtmSide + 1];

                centroidInt = (uint)(tmp1 + tmp2);
            }

            // The peak moves between points only when that midpoint exceeds the top's own filtered
            // value, as 105 does over 100.
            if (centroidInt > profileData[topPos])
            {
                // Rounded midpoint position: pair 20 and 21 give 205.
                posRet = (uint)((topSide + 0.5) * step + 0.5);
                double topPosTmp = topSide;
                double tbtmPosTmp = tbtmSide;

                double lowerIntTmp = _rawProfileDataAry[topSide];
                double higherIntTmp = _rawProfileDataAry[tbtmSide];

                double tmp1 = 0;
                double tmp2 = 0;
                double tmp3 = tbtmPosTmp - topPosTmp;
                // Slope and intercept of the line through the raw values at the pair, whose
                // indices differ by 1.
                tmp1 = (higherIntTmp - lowerIntTmp) / tmp3;
                tmp2 = (tbtmPosTmp * lowerIntTmp - topPosTmp * higherIntTmp) / tmp3;

                // Evaluated at the midpoint index 205 / 10 = 20.5: raw 100 and 200 at 20 and 21
                // give slope 100 and intercept -1900, so 100 × 20.5 - 1900 = 150.
                centroidInt = (uint)(tmp1 * posRet / step + tmp2 + 0.5);
            }
            else
            {
                // Otherwise the peak sits on its top point, with the raw intensity there.
                posRet = (uint)(topPos * step + 0.5);
                centroidInt = _rawProfileDataAry[topPos];
            }

            pos = posRet;

            //後続のTLMの処理でIntensity1/10の処理が行われるため最大値は２万*1000までとする
            if (centroidInt >= MAX_PROFILE_INTENSITY_TLM3030)
                centroidInt = MAX_PROFILE_INTENSITY_TLM3030;

            return centroidInt;
        }

        private void PeakPicking_LastProcessing(uint topPnt, short width, Tlm3030PickedPeaks pickedPeaks)
        {
            if (pickedPeaks == null)
            {
                return;
            }

            if (width > _peakPickingParam.PeakPickWidthPoints)
            {
                this.SetSpectra(topPnt, pickedPeaks);
            }
        }

    }

}
