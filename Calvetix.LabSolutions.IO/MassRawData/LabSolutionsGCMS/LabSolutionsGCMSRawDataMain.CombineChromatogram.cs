/*
 * Merges a list of mass chromatogram segments into one chromatogram object by concatenating their
 * points in list order. Header settings come from the first segment, while the end point and end
 * retention time come from the last. Intensity extremes and minimum noise are reduced over all
 * segments. The point total is summed first, so the combined point storage is sized before any
 * data is copied into it.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// LabSolutionsGCMSデータのGMNTアクセス用オブジェクト
    /// </summary>
    partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region Method

        #region GetData

        #region Properties

        /// <summary>
        /// Combine chromatogram data.
        /// </summary>
        /// <param name="chromatogramList">Target chromatogram list</param>
        /// <param name="combinedChrom">Combined chromatogram object</param>
        private void CombineChromatogram(List<MassChromatogramObject> chromatogramList,
            MassChromatogramObject combinedChrom)
        {
            // The list must hold at least one element, because index 0 and count - 1 are read
            // before any loop; an empty list throws here.
            int count = chromatogramList.Count;
            combinedChrom.AnalysisMode = chromatogramList[0].AnalysisMode;
            combinedChrom.AreaCalcMode = chromatogramList[0].AreaCalcMode;
            combinedChrom.ChromType = chromatogramList[0].ChromType;
            combinedChrom.DetectorID = chromatogramList[0].DetectorID;
            // The combined range spans from the first segment's start to the last segment's end,
            // so the list order sets the range.
            combinedChrom.EndPoint = chromatogramList[count - 1].EndPoint;
            combinedChrom.EndRT = chromatogramList[count - 1].EndRT;
            combinedChrom.Factor = chromatogramList[0].Factor;
            combinedChrom.IfDetail = chromatogramList[0].IfDetail;
            combinedChrom.IfKind = chromatogramList[0].IfKind;
            combinedChrom.Interval = chromatogramList[0].Interval;
            combinedChrom.IsCombined = chromatogramList[0].IsCombined;
            combinedChrom.IsSameInterval = chromatogramList[0].IsSameInterval;
            combinedChrom.IsUseMassChromData = chromatogramList[0].IsUseMassChromData;
            combinedChrom.MassStep = chromatogramList[0].MassStep;
            combinedChrom.MinInterval = chromatogramList[0].MinInterval;
            combinedChrom.Offset = chromatogramList[0].Offset;
            combinedChrom.Polarity = chromatogramList[0].Polarity;
            combinedChrom.ProbeType = chromatogramList[0].ProbeType;
            combinedChrom.ProcFlag = chromatogramList[0].ProcFlag;
            combinedChrom.Range = chromatogramList[0].Range;
            combinedChrom.StartPoint = chromatogramList[0].StartPoint;
            combinedChrom.StartRT = chromatogramList[0].StartRT;
            combinedChrom.Transition = chromatogramList[0].Transition;

            // Each sentinel starts at the opposite extreme, so the first segment always replaces
            // it; with one segment, its own values pass straight through.
            float mMinNoise = float.MaxValue;
            int mMinInt = int.MaxValue;
            int mMaxInt = int.MinValue;
            int totalPoints = 0;

            foreach (MassChromatogramObject targetChrom in chromatogramList)
            {
                if (targetChrom.MinNoise < mMinNoise)
                {
                    mMinNoise = targetChrom.MinNoise;
                }
                if (targetChrom.MinInt < mMinInt)
                {
                    mMinInt = targetChrom.MinInt;
                }
                if (targetChrom.MaxInt > mMaxInt)
                {
                    mMaxInt = targetChrom.MaxInt;
                }
                // Only ChromIntList lengths are summed, so RetTimeList and SaturateList of each
                // segment must be at least as long for the copy below.
                totalPoints += targetChrom.ChromIntList.Length;
            }

            combinedChrom.MaxInt = mMaxInt;
            combinedChrom.MinInt = mMinInt;
            combinedChrom.MinNoise = mMinNoise;
            combinedChrom.TotalPoints = (uint)totalPoints;
            // This runs after totalPoints is known and before the copy loop, which writes up to
            // index totalPoints - 1 of the combined lists.
            combinedChrom.AllocatePoint(totalPoints);

            // Combine chromatogram data.
            int position = 0;
            foreach (MassChromatogramObject targetChrom in chromatogramList)
            {
                // Number of points
                int points = targetChrom.ChromIntList.Length;
                // The segment's points land at an offset equal to all earlier segments' lengths;
                // for segments of 100 and 50 points, the second one fills indices 100 to 149.
                for (int i = 0; i < points; i++)
                {
                    combinedChrom.ChromIntList[i + position] = targetChrom.ChromIntList[i];
                    combinedChrom.RetTimeList[i + position] = targetChrom.RetTimeList[i];
                    combinedChrom.SaturateList[i + position] = targetChrom.SaturateList[i];
                }
                // The offset advances by this segment's length, so segments never overlap and
                // leave no gaps.
                position += points;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
