/*
 * Turns a profile intensity array into a list of picked peaks. Callers first call
 * SetPeakPickingParam and then SetPeakProfileData, which splits each intensity into a value and a
 * saturation flag; only then can PeakPicking run. PeakPicking smooths the profile with a moving
 * average, then walks it with a three-phase state machine held in a flag word: waiting for a rise,
 * tracking the top, and tracking the descent. Each finished peak goes through SetSpectra, which
 * takes an interpolated centroid position and intensity from GetCentroidIntensity and marks the
 * peak saturated if any raw point near its top was. The instance fields are the state shared
 * between these calls and are overwritten on each new profile.
 */
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// Define the MassTlmPeakProcessing class.
    /// </summary>
    internal class Tlm8080PeakProcessing
    {
        /// <summary>
        /// This mask strips the saturation bit. PeakPicking also uses it as the starting bottom
        /// intensity, the largest value a masked point can hold.
        /// </summary>
        private const uint TLM8080_PEAKSATURATE_MASK = 0x7FFFFFFF;
        /// <summary>
        /// Centroid intensities are clamped to this ceiling.
        /// </summary>
        private const uint MAX_PROFILE_INTENSITY_TLM8080 = 20000000; // 8080 upper limit of 20M
        /// <summary>
        /// Phase bits in the state flag: bit 1 means a rise has been seen, bit 2 means the descent
        /// after the top is being followed.
        /// </summary>
        private const uint FLG_PEAKPICK_PROCESSING_1 = 0x00000001;
        private const uint FLG_PEAKPICK_PROCESSING_2 = 0x00000002;
        /// <summary>
        /// Nothing in this class changes this value. GetCentroidIntensity scales positions by 100
        /// divided by it, so with 10 each profile index maps to 10 position units.
        /// </summary>
        private ushort _dataPointsOneMass = 10;

        private uint _baseLevelAve = 0;    // Average baseline
        private uint _mth = 0;             // Threshold (average noise level * 8)
        private Tlm8080PeakpickingParam _peakPickingParam;
        private uint[] _rawProfileDataAry = null;
        private uint[] _filteredProfileDataAry = null;
        private byte[] _saturatedAry = null;

        private uint _dataPnt = 0;
        private uint _peaks = 0;

        /// <summary>
        /// Init the peakpickparam.
        /// </summary>
        /// <param name="baseLevelInfo"></param>
        /// <param name="peakPickParam"></param>
        /// <returns></returns>
        internal IoModuleResult SetPeakPickingParam(Tlm8080Baselevelnfo baseLevelInfo, Tlm8080PeakpickingParam peakPickParam)
        {
            if (peakPickParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // With a zero baseline, Filtering subtracts nothing. With a zero threshold, any
            // filtered value above 0 passes the threshold tests in phases 0 and 2.
            _baseLevelAve = 0;            // If setting a 0, the baseline correction would not be used.
            _mth = 0;                     // Case that you do not want to change of threshold
            // The parameters are copied so later changes to the caller's object do not affect a
            // run in progress.
            _peakPickingParam = peakPickParam.Clone();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Init the intensity array.
        /// </summary>
        /// <param name="intensityArray"></param>
        /// <returns></returns>
        internal IoModuleResult SetPeakProfileData(uint[] intensityArray)
        {
            if (intensityArray == null || intensityArray.Length == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            this._dataPnt = (uint)intensityArray.Length;
            this._rawProfileDataAry = new uint[this._dataPnt];
            this._filteredProfileDataAry = new uint[this._dataPnt];
            // A fresh array starts all zero, so no flag from a previous profile survives.
            this._saturatedAry = new byte[this._dataPnt];

            for (uint i = 0; i < this._dataPnt; i++)
            {
                // The top bit marks saturation: 0x80000010 is stored as raw 0x10 with a saturation
                // entry of 1.
                if ((intensityArray[i] & 0x80000000) != 0)
                {
                    this._saturatedAry[i] = 1;
                }
                // It is necessary to clear the bit of intensity to be sure that there is no saturation flag
                this._rawProfileDataAry[i] = intensityArray[i] & TLM8080_PEAKSATURATE_MASK;
            }

            return ret;
        }

        /// <summary>
        /// Peak picking.
        /// </summary>
        /// <param name="pickedPeaks">Peaks which exist on spectrum</param>
        /// <returns>Number of peaks in spectrum</returns>
        internal uint PeakPicking(out Tlm8080PickedPeaks pickedPeaks)
        {
            pickedPeaks = null;
            // The null test on the filtered array covers a call made before SetPeakProfileData.
            // Filtering also reads _peakPickingParam, so SetPeakPickingParam must have run as
            // well.
            if (this._dataPnt <= 0 || this._filteredProfileDataAry == null)
            {
                return 0;
            }

            // The peak count resets on each call, so the same profile can be picked again and
            // gives the same result.
            this._peaks = 0;
            pickedPeaks = new Tlm8080PickedPeaks();
            short width = 0;
            uint flag = 0;
            uint startPnt = 0;
            uint topPnt = 0;
            uint sameTopInt_Count = 0;

            uint intensity_Top = 0;
            // Starting the bottom at the masked maximum means the first point always becomes the
            // initial bottom in phase 0.
            uint intensity_Bottom = TLM8080_PEAKSATURATE_MASK;

            // Filtering
            this.Filtering();

            // Each point goes to exactly one phase handler, chosen by the highest phase bit that
            // is set; the handler returns the updated flag for the next point.
            for (uint i = 0; i < this._dataPnt; i++)
            {
                // Processing 2 
                if ((flag & FLG_PEAKPICK_PROCESSING_2) != 0)
                {
                    flag = this.PeakPicking_Processing2(flag, i, ref startPnt, ref intensity_Top, ref intensity_Bottom, ref topPnt, ref width, pickedPeaks);
                }
                // Processing1
                else if ((flag & FLG_PEAKPICK_PROCESSING_1) != 0)
                {
                    flag = this.PeakPicking_Processing1(flag, i, startPnt, ref intensity_Top, ref intensity_Bottom, ref topPnt, ref width, ref sameTopInt_Count);
                }
                // Processing0
                else
                {
                    flag = this.PeakPicking_Processing0(flag, i, ref intensity_Bottom, ref startPnt, ref width);
                }
            }

            //  Peak end process
            if ((flag & FLG_PEAKPICK_PROCESSING_1 | FLG_PEAKPICK_PROCESSING_2) != 0)
            {
                // Terminated on a peak
                if (topPnt >= this._dataPnt)
                {
                    // Keeps topPnt a valid index for SetSpectra's array reads.
                    topPnt = this._dataPnt - 1;
                }
                // A peak still open at the end of the data is recorded only if it is wider than
                // the pick width.
                this.PeakPicking_LastProcessing(topPnt, width, pickedPeaks);
            }
            // This counts the recorded peaks. Entries past this count in pickedPeaks.Peaks keep
            // their default zero values.
            return this._peaks;
        }

        /// <summary>
        /// Filtering
        /// </summary>
        private void Filtering()
        {
            // The window is 2h+1 points with h = PeakPickWidthPoints / 2. A width of 5 gives h = 2
            // and a 5-point average.
            uint filterHalfWidthPoints = (uint)(this._peakPickingParam.PeakPickWidthPoints / 2);
            uint i = 0;
            uint k = 0;
            uint dataPnt = this._dataPnt;
            int ave = 0;

            for (i = 0; i < dataPnt; i++)
            {
                // Points within h of either end have no full window, so they are only
                // baseline-corrected and not smoothed.
                if (i < filterHalfWidthPoints || i >= dataPnt - filterHalfWidthPoints)                // Head and tail end processing 
                {
                    ave = (int)this._rawProfileDataAry[i] - (int)this._baseLevelAve;
                }
                else                                            // Filtering
                {
                    ave = (int)this._rawProfileDataAry[i];
                    for (k = 1; k <= filterHalfWidthPoints; k++)
                    {
                        ave = ave + (int)this._rawProfileDataAry[i - k] + (int)this._rawProfileDataAry[i + k];
                    }
                    // The baseline is subtracted once per summed point, then the sum is divided by
                    // integer division. With h = 1, raw values 2, 8, 5 and a zero baseline give 15
                    // / 3 = 5.
                    ave = (ave - (int)(this._baseLevelAve * (2 * filterHalfWidthPoints + 1))) / (int)(2 * filterHalfWidthPoints + 1);
                }
                // Values that go below 0 after baseline subtraction are clamped to 0 before being
                // stored as unsigned.
                if (ave < 0)
                {
                    ave = 0;
                }
                this._filteredProfileDataAry[i] = (uint)ave;
            }
        }

        /// <summary>
        /// Process 0 in PeakPicking Processing
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="dataPnt"></param>
        /// <param name="intensity_Bottom"></param>
        /// <param name="startPnt"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        private uint PeakPicking_Processing0(uint flag, uint dataPnt, ref uint intensity_Bottom, ref uint startPnt, ref short width)
        {
            uint filteredIntensity = 0;

            filteredIntensity = this._filteredProfileDataAry[dataPnt];         // Data in the range of the threshold
            // Using <= moves startPnt to the latest of equal minima. A point that becomes the new
            // bottom can never start a peak, because v >= 2v fails for any v above the threshold.
            if (filteredIntensity <= intensity_Bottom)
            {
                intensity_Bottom = filteredIntensity;
                startPnt = dataPnt;
                width = 0;
            }
            // A rise starts when a point is above the threshold and at least twice the lowest
            // point so far; with a bottom of 10, a value of 20 qualifies.
            if (filteredIntensity > this._mth && filteredIntensity >= intensity_Bottom * 2)  // Determining the start or end of the peak
            {
                flag = flag | FLG_PEAKPICK_PROCESSING_1;
                // The bottom is reset to the maximum so the next descent measures its own minimum.
                intensity_Bottom = TLM8080_PEAKSATURATE_MASK;
            }
            return flag;
        }

        /// <summary>
        /// Process 1 in PeakPicking Processing
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="dataPnt"></param>
        /// <param name="startPnt"></param>
        /// <param name="intensity_Top"></param>
        /// <param name="intensity_Bottom"></param>
        /// <param name="topPnt"></param>
        /// <param name="width"></param>
        /// <param name="sameTopInt_Count"></param>
        /// <returns></returns>
        private uint PeakPicking_Processing1(uint flag, uint dataPnt, uint startPnt, ref uint intensity_Top, ref uint intensity_Bottom, ref uint topPnt, ref short width, ref uint sameTopInt_Count)
        {
            uint filteredIntensity = 0;

            // The ratio is a percentage: 50 means the top phase ends once the value drops below
            // half the top intensity.
            double peakEndDectionRate = this._peakPickingParam.PeakPickEndRatioFromMaxInt / 100.0f;

            filteredIntensity = this._filteredProfileDataAry[dataPnt]; // Data in the range of the threshold
            // Width counts the points since the rise, and the end test below compares it with the
            // pick width.
            width = (short)(width + 1);
            if (filteredIntensity > intensity_Top)         // Top retrieval
            {
                intensity_Top = filteredIntensity;
                topPnt = dataPnt;
                sameTopInt_Count = 0;
            }
            // Counts later points equal to the top, whether or not they are contiguous with it.
            if (dataPnt > topPnt)                          // Points that are candidates for top
            {
                if (intensity_Top == filteredIntensity)
                {
                    sameTopInt_Count++;
                }
                // The rise ends only when the value has fallen below the ratio and the peak is
                // already wider than the pick width. A narrow dip therefore does not split a peak.
                if (filteredIntensity < intensity_Top * peakEndDectionRate && width > this._peakPickingParam.PeakPickWidthPoints) // Determining the start or end of the peak
                {
                    uint sameContinues = sameTopInt_Count / 2;
                    if (sameContinues >= 1)
                    {
                        // Shifts the top into a flat plateau: a top at index 50 followed by 4
                        // equal points moves to index 52.
                        topPnt += sameContinues;
                    }
                    sameTopInt_Count = 0;
                    intensity_Bottom = filteredIntensity;
                    flag = flag | FLG_PEAKPICK_PROCESSING_2;
                }
            }
            return flag;
        }

        /// <summary>
        /// Process 2 in PeakPicking Processing
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="dataPnt"></param>
        /// <param name="startPnt"></param>
        /// <param name="intensity_Top"></param>
        /// <param name="intensity_Bottom"></param>
        /// <param name="topPnt"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        private uint PeakPicking_Processing2(uint flag, uint dataPnt, ref uint startPnt, ref uint intensity_Top, ref uint intensity_Bottom, ref uint topPnt, ref short width, Tlm8080PickedPeaks pickedPeaks)
        {
            if (pickedPeaks == null)
            {
                return 0;
            }

            uint filteredIntensity = 0;

            filteredIntensity = this._filteredProfileDataAry[dataPnt]; // Data in the range of the threshold
            width = (short)(width + 1);
            bool retturnToBaseLine = false;
            // Staying above the threshold while still falling keeps the descent going. A rise
            // above the threshold closes this peak at the valley and returns to phase 1 for an
            // adjoining peak. Dropping to the threshold or below returns to phase 0.
            if (filteredIntensity > this._mth)          // Determination that the strength of the peak is greater than the threshold
            {
                if (filteredIntensity <= intensity_Bottom)
                {
                    intensity_Bottom = filteredIntensity;
                }
                else
                {    // Determination that the signal is back to the base line
                    retturnToBaseLine = true;       // Bind peaks serving.
                    // Only bit 2 is cleared, so bit 1 stays set and the next point is handled by
                    // phase 1.
                    flag &= ~(uint)(FLG_PEAKPICK_PROCESSING_2);
                }
            }
            else
            {
                retturnToBaseLine = true;    // Bind peaks serving.
                // Clearing all bits restarts the search in phase 0. intensity_Bottom is not reset
                // here, so the next rise is measured against this descent's minimum.
                flag = 0;
            }

            if (retturnToBaseLine == true)
            {
                this.SetSpectra(topPnt, pickedPeaks);
                width = 1;
                // The new peak is taken to start one point before the valley, and its top tracking
                // restarts from the current point.
                startPnt = dataPnt - 1;
                topPnt = dataPnt;
                intensity_Top = filteredIntensity;
            }
            return flag;
        }

        private void SetSpectra(uint topPos, Tlm8080PickedPeaks pickedPeaks)
        {
            uint pos = 0;
            uint intensity = 0;

            // Once the output array is full, further peaks are dropped and the count stops
            // growing.
            if (this._peaks >= pickedPeaks.Peaks.Length)
            {
                return;
            }

            // Centroid processing
            intensity = this.GetCentroidIntensity(topPos, out pos, this._filteredProfileDataAry);

            // Recording data in memory
            pickedPeaks.Peaks[this._peaks].Mz = pos;
            pickedPeaks.Peaks[this._peaks].Intensity = intensity;

            ushort peakPickWidthPointsHalf = (ushort)(this._peakPickingParam.PeakPickWidthPoints / 2);
            uint checkFilterStart = 0;
            uint checkFilterEnd = this._dataPnt;
            // The saturation check window is [top − h, top + h), clipped to the data. A top of 10
            // with h = 2 checks indices 8 through 11.
            if (topPos >= peakPickWidthPointsHalf)
            {
                checkFilterStart = topPos - peakPickWidthPointsHalf;
            }
            if (this._dataPnt >= peakPickWidthPointsHalf && topPos <= this._dataPnt - peakPickWidthPointsHalf)
            {
                checkFilterEnd = topPos + peakPickWidthPointsHalf;
            }
            for (uint n = checkFilterStart; n < checkFilterEnd; n++)
            {
                if (1 == this._saturatedAry[n])
                {
                    // The top bit of the stored intensity reports saturation, in the same
                    // convention as the input profile.
                    pickedPeaks.Peaks[this._peaks].Intensity |= 0x80000000;
                    break;
                }
            }

            this._peaks++;
        }

        /// <summary>
        /// Last Process in PeakPicking Processing
        /// </summary>
        /// <param name="topPnt"></param>
        /// <param name="width"></param>
        /// <param name="pickedPeaks"></param>
        private void PeakPicking_LastProcessing(uint topPnt, short width, Tlm8080PickedPeaks pickedPeaks)
        {
            if (pickedPeaks == null)
            {
                return;
            }

            if (width > this._peakPickingParam.PeakPickWidthPoints)
            {
                // Recording data in memory
                this.SetSpectra(topPnt, pickedPeaks);
            }
        }

        /// <summary>
        /// CenterMassChange
        /// </summary>
        /// <param name="topPos"></param>
        /// <param name="pos"></param>
        /// <param name="profileData"></param>
        /// <returns></returns>
        private uint GetCentroidIntensity(uint topPos, out uint pos, uint[] profileData)
        {
            uint leftFlg = 0;
            uint rightFlg = 0;
            uint chgIntensity = 0;
            uint chgMass = 0;

            if (this._dataPnt <= 0)
            {
                pos = 0;
                return chgIntensity;
            }

            if (profileData == null)
            {
                pos = 0;
                return chgIntensity;
            }

            if (this._rawProfileDataAry == null)
            {
                pos = 0;
                return chgIntensity;
            }

            double dOneMassPerProfileSize = 100.0f / this._dataPointsOneMass;

            // Interpolation needs two points on each side of the top. Tops within 2 points of
            // either end skip it and fall back to the top point itself.
            if (topPos > 1 && topPos < this._dataPnt - 2)
            {
                if (profileData[topPos - 1] != profileData[topPos + 1])
                {
                    // The pair (leftFlg, rightFlg) always spans the top and its higher neighbour,
                    // so rightFlg is always leftFlg + 1.
                    if (profileData[topPos - 1] > profileData[topPos + 1])
                    {
                        leftFlg = topPos - 1;
                        rightFlg = topPos;
                    }
                    else
                    {
                        leftFlg = topPos;
                        rightFlg = topPos + 1;
                    }

                    double upont;
                    double downt;
                    // Weights −1/16, 9/16, 9/16, −1/16 estimate the value midway between leftFlg
                    // and rightFlg. For 0, 90, 100, 0 this gives 50.625 + 56.25, which truncates
                    // to 106.
                    upont = -0.0625f * profileData[leftFlg - 1] + 0.5625f * profileData[leftFlg];
                    downt = 0.5625f * profileData[rightFlg] - 0.0625f * profileData[rightFlg + 1];
                    chgIntensity = (uint)(upont + downt);
                }
            }

            // This branch runs only when the midpoint estimate beat the top; otherwise
            // chgIntensity is 0 or lower, and the top point is used.
            if (chgIntensity > profileData[topPos])         // center of Mass ーChange
            {
                // The position is the midpoint index scaled and rounded: leftFlg 20 with a scale
                // of 10 gives 205.
                chgMass = (uint)((leftFlg + 0.5) * dOneMassPerProfileSize + 0.5f);
                double leftFlgD, rightFlgD;
                double lowInt, highInt;
                double slope = 0;
                double section = 0;

                leftFlgD = (double)leftFlg;
                rightFlgD = (double)rightFlg;
                lowInt = this._rawProfileDataAry[leftFlg];
                highInt = this._rawProfileDataAry[rightFlg];
                double devider = rightFlgD - leftFlgD;
                slope = (highInt - lowInt) / devider;
                section = (rightFlgD * lowInt - leftFlgD * highInt) / devider;
                // Intensity is linearly interpolated on the raw data at the midpoint. Raw values
                // 90 and 100 at indices 20 and 21 give slope 10 and section −110, so 10 × 20.5 −
                // 110 + 0.5 rounds down to 95.
                chgIntensity = (uint)(slope * chgMass / dOneMassPerProfileSize + section + 0.5f);
            }
            else                                    // topPos = center of Mass
            {
                // Without interpolation the position is just the top index scaled, for example 37
                // × 10 = 370, and the intensity is the unsmoothed raw value.
                chgMass = (uint)(topPos * dOneMassPerProfileSize + 0.5f);
                chgIntensity = this._rawProfileDataAry[topPos];
            }

            pos = chgMass;
            if (chgIntensity >= MAX_PROFILE_INTENSITY_TLM8080)
            {
                chgIntensity = MAX_PROFILE_INTENSITY_TLM8080;
            }

            return chgIntensity;
        }
    }
}
