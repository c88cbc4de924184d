/*
 * Turns a profile mass spectrum of raw intensities into centroid peaks by passing it to the MSPPP
 * wrapper's PeakPicking3 and copying what it returns into PeakResultMSPPP objects. A raw value
 * carries a saturation flag in its top bit and the intensity in the other bits. Either Convert
 * splits these itself or takes them already split, and both funnel into ConvertImpl. ConvertImpl
 * keeps only peaks above a threshold. It can then pass them to AdjustSpectra, which subtracts from
 * each peak a share of its neighbours' intensities. Both steps use one static wrapper instance
 * shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using Calvetix.Converter.Mass;
using MSPPPWrapper;

namespace Calvetix.Converter.MassSpectrumConvertersByMSPPP
{
    public static class ProfileToCentroidConverterByMSPPP
    {
        public class ConvertParameter
        {
            /// <summary>
            /// Cast to int before it reaches the wrapper, so any fractional part is dropped.
            /// </summary>
            public float CountPerDa { set; get; } = 10;
            public int BaseLevelAverage { set; get; }
            public float BaseLevelDeviation { set; get; }

            public UInt32 FirstMz { set; get; }
            public UInt32 EndMz { set; get; }
            public bool NeedAdjustSpectra { set; get; }
            public UInt32 CentroidThreshold { set; get; }
        }

        private enum PeakFoundStatus
        {
            PEAK_NOT_READY_FOUND = 0,
            /* Found first leftcut spectrum */
            PEAK_START_FOUND = 1,
            /* Found peak rightcut spectrum */
            PEAK_FOUND = 3,
        }
        public static float MassDivisionFactorOfMz { get; private set; } = 10;

        /// <summary>
        /// Shared by every call in the process; ConvertImpl calls PeakPicking3 on it and
        /// AdjustSpectra calls GetPeakOffset on it.
        /// </summary>
        private static MSPPPWrapper.MSPPPWrapper _mSPPPWrapper = new MSPPPWrapper.MSPPPWrapper();

        public static List<PeakResultMSPPP> Convert(IEnumerable<UInt32> profileIntensityWithSaturationFlag, ConvertParameter param)
        {
            var isSaturatedList = new List<bool>();

            // The lambda fills isSaturatedList as a side effect, so the list is only complete once
            // ToArray has enumerated the whole input, just before ConvertImpl runs.
            var profileIntensityWithoutSaturationFlag = profileIntensityWithSaturationFlag.Select(x =>
            {
                isSaturatedList.Add(IsSaturated(x));
                return GetDataIntensityWithoutSaturateFlag(x);
            }).ToArray();

            return ConvertImpl(profileIntensityWithoutSaturationFlag, 
                isSaturatedList,
                (uint)profileIntensityWithoutSaturationFlag.Count(),
                param.BaseLevelAverage, 
                param.BaseLevelDeviation, 
                param.CountPerDa, 
                param.FirstMz, 
                param.EndMz,
                param.NeedAdjustSpectra,
                param.CentroidThreshold);
        }
        /// <summary>
        /// The intensities are used as given, with no masking. Both sequences are counted and
        /// enumerated several times, so lazy sources are re-run each time.
        /// </summary>
        public static List<PeakResultMSPPP> Convert(IEnumerable<UInt32> profileIntensityWithoutSaturationFlag, IEnumerable<bool> isSaturatedList, ConvertParameter param)
        {
            return ConvertImpl(profileIntensityWithoutSaturationFlag,
                isSaturatedList,
                (uint)profileIntensityWithoutSaturationFlag.Count(),
                param.BaseLevelAverage,
                param.BaseLevelDeviation,
                param.CountPerDa,
                param.FirstMz,
                param.EndMz,
                param.NeedAdjustSpectra,
                param.CentroidThreshold);

        }
        private static List<PeakResultMSPPP> ConvertImpl(  IEnumerable<UInt32> profileIntensities,
                                                    IEnumerable<bool> isProfileSaturatedList,
                                                    UInt32 numOfPoints,
                                                    int baseLevelAverage,
                                                    float baseLevelDeviation,
                                                    float countPerDa,
                                                    UInt32 firstMz10Mu,
                                                    UInt32 endMz10Mu,
                                                    bool needAdjustSpectra,
                                                   UInt32 thresold)
        {
            // The intensities and flags must be the same, non-zero length, and numOfPoints must
            // match that length.
            Trace.Assert(profileIntensities.Count() == isProfileSaturatedList.Count());
            Trace.Assert(numOfPoints == profileIntensities.Count());
            Trace.Assert(0 < profileIntensities.Count());

            /* Get mz profile and intensity profile */
            UInt32[] profileIntensityWithoutSaturationFlag = profileIntensities.ToArray();
            double centroidEveryuMuCount = 100f;
            // This is the size of the output buffers, one slot per 100 units between FirstMz and
            // EndMz. For example, firstMz 1000 and endMz 51000 give 500 slots.
            uint centroidEveryUCount = (uint)((endMz10Mu - firstMz10Mu) / centroidEveryuMuCount);

            var mSPPPoutputCentroidMZIntensity = new CentroidSpectrumFromMSPPP[centroidEveryUCount];
            int countperda = (int)countPerDa;

            // The deviation is scaled by 100 and truncated for the wrapper; 1.5 becomes 150.
            int mSPPPBaselevelddeviation = (int)(baseLevelDeviation * 100);
            // The wrapper takes the saturation flags as bytes, 1 for saturated and 0 otherwise.
            var isProfileSaturatedLists = isProfileSaturatedList.Select<bool, byte>((flag) =>
            {
                if (flag is false)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }).ToArray();
            UInt32[] mSPPPoutputCentroidIndex = new uint[centroidEveryUCount];

            // The return value is used as the number of filled entries in both output arrays.
            // Index i of one array pairs with index i of the other.
            var result = _mSPPPWrapper.PeakPicking3(
                    mSPPPoutputCentroidMZIntensity,
                    profileIntensityWithoutSaturationFlag,
                    firstMz10Mu,
                    countperda,
                    baseLevelAverage,
                    mSPPPBaselevelddeviation,
                    isProfileSaturatedLists,
                    mSPPPoutputCentroidIndex,
                    (int)centroidEveryuMuCount);

            List<PeakResultMSPPP> peakResultMSPPPs = new List<PeakResultMSPPP>();

            for (int i = 0; i < result; i++)
            {
                var peakResultMSPPP = new PeakResultMSPPP();

                // Maps the centroid m/z back to a position relative to firstMz; mz 3500 with
                // firstMz 1000 gives 25. GetMzValue10Mu reverses this.
                peakResultMSPPP.Center = (float)((mSPPPoutputCentroidMZIntensity[i].mz - firstMz10Mu) / centroidEveryuMuCount);
                peakResultMSPPP.CenterIndex = mSPPPoutputCentroidIndex[i];
                // The centroid intensity carries the same flag layout as the raw input, so it is
                // split the same way. LeftIndex, RightIndex, LeftCut and RightCut are left at
                // their defaults.
                peakResultMSPPP.IsSaturated = IsSaturated(mSPPPoutputCentroidMZIntensity[i].intensity);
                peakResultMSPPP.Intensity = GetDataIntensityWithoutSaturateFlag(mSPPPoutputCentroidMZIntensity[i].intensity);
                peakResultMSPPP.IsDecchiage = false;
                // Strictly greater: a peak whose intensity equals the threshold is dropped.
                if(thresold < peakResultMSPPP.Intensity)
                {
                    peakResultMSPPPs.Add(peakResultMSPPP);
                }
            }

            if (needAdjustSpectra)
            {
                peakResultMSPPPs = AdjustSpectra(peakResultMSPPPs, countPerDa, firstMz10Mu);
            }
            return peakResultMSPPPs;
        }

        public static List<PeakResultMSPPP> AdjustSpectra(List<PeakResultMSPPP> peakResultMSPPPs, float countPerDa, float firstMz10Mu)
        {
            if(0 == peakResultMSPPPs.Count)
            {
                return peakResultMSPPPs;
            }

            // Works on clones so the caller's list is not changed. Each neighbour offset is read
            // from the original, unadjusted intensities, so results do not depend on processing
            // order.
            List<PeakResultMSPPP> pekaResultMSPPPAdjuseds = new List<PeakResultMSPPP>(peakResultMSPPPs.Select(x => { return x.Clone(); }));

            // Neighbours whose intensity is at or below this offset contribute nothing, and only
            // the part above it counts.
            int peakOffset = _mSPPPWrapper.GetPeakOffset();
            // Each side's coefficient is a line in m/z, in u: the slope times m/z plus the
            // intercept. The left and right sides have separate lines.
            double a1Left = 0.000112030;    // y=ax+b のa(左)
            double a1Right = -0.00014369;   // y=ax+b のa(右)

            double b1Left = 0.0777880;      // y=ax+b のb(左)
            double b1Right = 0.17235;       // y=ax+b のb(右)

            for (int i = 0; i < peakResultMSPPPs.Count ; i++)
            {
                double LeftOffset = 0;
                double RightOffset = 0;

                // i-1 が存在す且つピークが見つかっていて peakOffset よりも大きい場合に
                // LeftOffset を計算する
                if (0 < i &&
                    peakOffset < peakResultMSPPPs[i - 1].Intensity)
                {
                    // m/z 値に変換
                    float mzValue = GetMzValue10Mu(countPerDa, firstMz10Mu, peakResultMSPPPs[i].Center);
                    double mzValueU = Convert10MuToU(mzValue);

                    //  LeftOffset 計算
                    double a1 = a1Left * mzValueU + b1Left;
                    // For center 25 and firstMz 1000, m/z is 35 u. The left coefficient is
                    // 0.00011203 × 35 + 0.077788 ≈ 0.0817. A left neighbour 900 above peakOffset
                    // then removes about 73.5.
                    LeftOffset = (peakResultMSPPPs[i - 1].Intensity - peakOffset) * a1;
                }

                // i+1 が存在す且つピークが見つかっていて peakOffset よりも大きい場合に
                // RightOffset を計算する
                if (i < (peakResultMSPPPs.Count - 1) &&
                    peakOffset < peakResultMSPPPs[i + 1].Intensity)
                {
                    // m/z 値に変換
                    float mzValue = GetMzValue10Mu(countPerDa, firstMz10Mu, peakResultMSPPPs[i].Center);
                    double mzValueU = Convert10MuToU(mzValue);
                    // RightOffset 計算
                    double a1 = a1Right * mzValueU + b1Right;
                    // At 35 u the right coefficient is −0.00014369 × 35 + 0.17235 ≈ 0.1673,
                    // applied to the right neighbour's excess over peakOffset.
                    RightOffset = (peakResultMSPPPs[i + 1].Intensity - peakOffset) * a1;
                }

                // 強度算出
                pekaResultMSPPPAdjuseds[i].Intensity = peakResultMSPPPs[i].Intensity >= (LeftOffset + RightOffset)
                                                       ? (uint)Math.Round(
                                                        peakResultMSPPPs[i].Intensity - LeftOffset - RightOffset,
                                                        MidpointRounding.AwayFromZero)
                                                       : 0;

            }
            // The result has one entry per input peak, in the same order. An intensity smaller
            // than the two offsets combined becomes 0 instead of going negative, and other results
            // are rounded half away from zero.
            return pekaResultMSPPPAdjuseds;
        }

        /// <summary>
        /// m/z値取得 (10μu)
        /// </summary>
        private static float GetMzValue10Mu(float countPerDa, float firstMz10Mu, float centre)
        {
            // This computes center × 100 + firstMz, the inverse of how Center is derived. For
            // example, center 25 and firstMz 1000 give 3500.
            return centre * 100f + firstMz10Mu;
        }

        /// <summary>
        /// 10μu単位からu単位に変換
        /// </summary>
        public static double Convert10MuToU(float value)
        {
            // Dividing by 100 turns a GetMzValue10Mu result into u; 3500 becomes 35.0.
            return value / 100d;
        }

        /// <summary>
        /// saturate判定
        /// </summary>
        /// <param name="data">
        /// 元生データ[bit31:飽和フラグ, bit30~0:生データ強度]
        /// </param>
        /// <returns>異常なしの場合false</returns>
        /// <returns>飽和の場合true</returns>
        private static bool IsSaturated(UInt32 data) => (data & ConstValue.GMNTRAWDATA_FLAG_SATURATE) != 0;


        /// <summary>
        /// 飽和フラグを無視した生データを返す。
        /// </summary>
        ///  <param name="data">
        /// 元生データ[bit31:飽和フラグ, bit30~0:生データ強度]
        /// </param>
        /// <returns>飽和フラグを無視した生データ強度</returns>
        private static UInt32 GetDataIntensityWithoutSaturateFlag(UInt32 data) => data & ConstValue.GMNTRAWDATA_MASK_SATURATE;


    }
}
