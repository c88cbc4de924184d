/*
 * Turns a profile spectrum of unsigned intensities into a list of centroid peaks. The public
 * Convert overloads either split saturation flags out of the raw values or take them separately,
 * then pass everything to ConvertImpl. ConvertImpl subtracts the baseline and scans the points
 * left to right with a three-state status until a candidate is wide enough and ends in a valley or
 * below the threshold. It then walks out from the candidate's maximum to fix the tails, the area
 * and an intensity-weighted center. Optional decchiage points fill the gaps between peaks, and
 * SetSaturationFlag then marks each result whose index span covers a saturated input point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace Calvetix.Converter.MassSpectrumConverters
{
    /// <summary>
    /// プロファイルからセントロイドデータに変換するクラス
    /// </summary>
    public static class ProfileToCentroidConverter
    {
        /// <summary>
        /// プロファイルからセントロイドデータに変換します
        /// </summary>
        /// <param name="profileIntensityWithSaturationFlag">プロファイルのデータのコレクション</param>
        /// <param name="param">変換パラメータ</param>
        /// <returns>変換結果</returns>
        public static List<PeakResult> Convert(IEnumerable<uint> profileIntensityWithSaturationFlag, ConvertParameter param)
        {
            /// フラグ付の信号強度配列
            List<bool> isSaturatedList = new List<bool>();
            // Each raw value is split in one pass: the top bit goes into isSaturatedList and the
            // low 31 bits go into the array. ToArray forces the lambda to run once per element
            // before ConvertImpl starts, so both collections have the same length and order. For
            // example, 0x80000123 gives true and 0x123.
            uint[] profileIntensityWithoutSaturationFlagArray = profileIntensityWithSaturationFlag.Select(x =>
                                                            {
                                                                isSaturatedList.Add(IsSaturated(x));
                                                                return GetDataIntensityWithoutSaturateFlag(x);
                                                            }).ToArray();

            // The count of the materialized array equals the number of inputs. An empty input
            // still reaches ConvertImpl and fails its non-empty assertion there.
            return ConvertImpl(
                profileIntensityWithoutSaturationFlagArray,
                isSaturatedList,
                (uint)profileIntensityWithoutSaturationFlagArray.Count(),
                param.ProfileThreshold,
                param.TailCutThreshold,
                param.MinimumIgnore,
                param.Broad,
                param.IsDecchiage,
                param.ApplyRangeForMinimumIgnore,
                param.BaseLevel,
                param.CentroidThreshold);
        }

        /// <summary>
        /// プロファイルからセントロイドデータに変換します
        /// </summary>
        /// <param name="profileIntensityWithoutSaturationFlag">プロファイルの
        /// データのコレクション</param>
        /// <param name="isSaturatedList">フラグ</param>
        /// <param name="param">変換パラメータ</param>
        /// <returns>変換結果</returns>
        public static List<PeakResult> Convert(IEnumerable<uint> profileIntensityWithoutSaturationFlag, IEnumerable<bool> isSaturatedList, ConvertParameter param)
        {
            // ConvertImpl enumerates both sequences several times (for counts, assertions and the
            // baseline pass), so they must be re-enumerable, yield the same items each time and
            // have equal length.
            return ConvertImpl(
                profileIntensityWithoutSaturationFlag,
                isSaturatedList,
                (uint)profileIntensityWithoutSaturationFlag.Count(),
                param.ProfileThreshold,
                param.TailCutThreshold,
                param.MinimumIgnore,
                param.Broad,
                param.IsDecchiage,
                param.ApplyRangeForMinimumIgnore,
                param.BaseLevel,
                param.CentroidThreshold);
        }

        /// <summary>
        /// プロファイルからセントロイドデータに変換します
        /// </summary>
        /// <param name="profileIntensities">プロファイルのデータのコレクション</param>
        /// <param name="isProfileSaturatedList">フラグ</param>
        /// <param name="numOfPoints">point</param>
        /// <param name="profileThreshold">プロファイルに対する閾値</param>
        /// <param name="tailCut">テイルカット</param>
        /// <param name="minimumIgnore">最大信号強度に対する無視信号強度の割合</param>
        /// <param name="broad">ブロードネス</param>
        /// <param name="isDecchiage">デチャージ</param>
        /// <param name="applyRangeForMinimumIgnore">無視を適用するレンジ（点）</param>
        /// <param name="baseLevel">プロファイルのベースラインレベル</param>
        /// <param name="centroidThreshold">セントロイドに対する閾値</param>
        /// <returns>変換結果</returns>
        private static List<PeakResult> ConvertImpl(
            IEnumerable<uint> profileIntensities,
            IEnumerable<bool> isProfileSaturatedList,
            uint numOfPoints,
            uint profileThreshold,
            uint tailCut,
            uint minimumIgnore,
            uint broad,
            bool isDecchiage,
            uint applyRangeForMinimumIgnore,
            int baseLevel,
            uint centroidThreshold)
        {
            /// 結果格納先
            List<PeakResult> peakResult = new List<PeakResult>();

            // State of the open candidate: how many consecutive points are above profileThreshold,
            // its highest value and that value's index, and the ignore level. The ignore level is
            // minimumIgnore percent of the maximum, e.g. 1000 * 80 / 100 = 800.
            int numberOfPointOfBroad = 0;         /// ブロード幅
            uint maximumIntensity = 0;            /// 最大信号強度
            int indexOfMaxIntensity = 0;          /// 最大信号強度インデックス
            // Near the maximum, points at or above this level are kept in the same peak even when
            // the slope is not monotone. The level is recomputed whenever the maximum changes.
            uint intensityForIgnore = 0;          /// 無視信号強度
            // sumOfIntensity is the weight and sum_m is the first moment (value times offset from
            // the maximum index); together they give the center of a found peak.
            uint sumOfIntensity;                  /// 信号強度積算値
            int sum_m;                            /// 重心算出用の積算値

            /// ピーク候補が見つかったかのステータス
            PeakFoundStatus status = PeakFoundStatus.PEAK_NOT_READY_FOUND;

            // Index up to which decchiage points have been generated. It advances through each gap
            // and then jumps to each found peak's maximum.
            int indexOfDecchiage = 0;             /// デチャージポジション
            // Length of the flat run found by the last valley check. A nonzero value changes how
            // scanning resumes after a peak.
            int cnt = 0;                          /// 同じ値が続いた点数
            // Right edge of the previous peak. The next peak's left walk never moves to the left
            // of it.
            int indexOfLastPeakEnd = 0;           /// 前のピークの終了位置
            // Farthest index the right walk may reach: the last point by default, or the middle of
            // a plateau valley so that the two neighbouring peaks split the plateau.
            int indexOfLastMaxIntensity = 0;      /// ピーク探索の右端インデックス
            // Lowest value the tail walks may step onto. It is the tail-cut level, raised to
            // profileThreshold + 1 when the cut level is at or below the threshold.
            uint intensityOfDot = 0;              /// テールカットの信号強度
            // Float copies are used only when click is 32768 or more, where products such as click
            // * click may not fit in uint.
            float currentIntensityF = 0;          /// 都合で仕方なしfloat
            float clickF = 0;                     /// 都合で仕方なしfloat
            // Tail-cut positions in fractional index units. They are later divided by
            // MassDivisionFactorOfMz to give LeftCut and RightCut.
            float tmpLeftCut = 0;                 /// 左テール位置
            float tmpRightCut = 0;                /// 右テール位置

            /// フラグ個数チェック
            Trace.Assert(profileIntensities.Count() == isProfileSaturatedList.Count());
            /// 点数チェック
            Trace.Assert(numOfPoints == profileIntensities.Count());
            // An empty profile is rejected here because the code below reads intensities[0]
            // without a check.
            Trace.Assert(0 < profileIntensities.Count());
            /// データを取り出す
            List<uint> intensities = profileIntensities.Select(value =>
                                                        {
                                                            // Baseline subtraction is clamped at zero: with
                                                            // baseLevel 100, a value of 150 becomes 50 and a
                                                            // value of 80 becomes 0.
                                                            return (value <= baseLevel) ? 0 : value - (uint)baseLevel;
                                                        }).ToList();

            /// 最初のピーク候補探し
            if (intensities[0] > profileThreshold)
            {
                // The first point alone can open a candidate. With broad equal to 1, a single
                // point is already wide enough.
                numberOfPointOfBroad = 1;
                maximumIntensity = intensities[0];
                indexOfMaxIntensity = 0;
                intensityForIgnore = maximumIntensity * minimumIgnore / 100;
                if (broad == 1)
                {
                    status = PeakFoundStatus.PEAK_START_FOUND;
                }
            }
            else
            {
                // If point 0 is at or below the threshold, no candidate is open when the loop
                // starts.
                maximumIntensity = 0;
                numberOfPointOfBroad = 0;
            }

            /// 全出力点数に掛けて、一つづつ確認
            int index = 1;
            // index advances by one only in the final else branch or when a flat valley bottom is
            // skipped. After a found peak it jumps to the peak's right edge and past the following
            // descent.
            while (index < numOfPoints)
            {
                // The left and right neighbours are compared with the current point to detect a
                // valley, which ends the current candidate and can start the next one.
                uint leftIntensity = intensities[index - 1];         /// ひだり隣の値
                uint currentIntensity = intensities[index];           /// 今の値

                /// ピーク候補中？
                if (currentIntensity > profileThreshold)
                {
                    // Counts the points above the threshold since the candidate opened. Reaching
                    // broad marks the candidate as wide enough.
                    numberOfPointOfBroad++;

                    /// ピーク候補中の最大値のインデックスを覚える
                    if (maximumIntensity < currentIntensity)
                    {
                        maximumIntensity = currentIntensity;
                        indexOfMaxIntensity = index;
                        // The ignore level follows the running maximum, so within one candidate it
                        // can only rise.
                        intensityForIgnore = maximumIntensity * minimumIgnore / 100;
                    }

                    /// ブロードの確認
                    if (numberOfPointOfBroad == broad)
                    {
                        // Equality is enough here because the count grows by one per point. The
                        // plateau branch below can make it jump, so that branch tests with >=
                        // instead.
                        status = PeakFoundStatus.PEAK_START_FOUND;
                    }

                    /// ------------- ピークが始まる条件を確認 ---------------------
                    bool peakStartFound = false; /// ピーク開始は見つかってないとして初期化
                    // cnt is reset for every point so that it describes only the valley tested at
                    // this index. The peak handling below reads it.
                    cnt = 0;                      /// 同じ値の点数を初期化
                    indexOfLastMaxIntensity = (int)numOfPoints - 1;
                    // A valley is considered only once the value is below the ignore level or the
                    // scan is at least applyRangeForMinimumIgnore points past the maximum. For
                    // example, with the maximum at 50 and a range of 8, dips at 51 to 57 that stay
                    // at or above the ignore level do not end the peak.
                    if (currentIntensity < intensityForIgnore || (uint)index >= (uint)(indexOfMaxIntensity + (int)applyRangeForMinimumIgnore))
                    {
                        // Only a falling step into the current point can make it a valley.
                        if (leftIntensity > currentIntensity)
                        {
                            /// ------ ピークの谷の形を満たすか確認 IntensityOfOrigin[n-1] > IntensityOfOrigin[n] ----- 
                            if (index == (numOfPoints - 1))
                            {
                                // A falling last point ends the candidate.
                                peakStartFound = true;
                            }
                            else
                            {
                                uint rightIntensity = intensities[index + 1];                   /// 右隣の値
                                /// ---------------- ピーク開始の条件 1 -----------------------
                                /// IntensityOfOrigin[n-1] > IntensityOfOrigin[n] (すでに確認済) かつ IntensityOfOrigin[n] < IntensityOfOrigin[n+1]
                                if (currentIntensity < rightIntensity)
                                {
                                    // Strict local minimum: the point is lower than both of its
                                    // neighbours.
                                    peakStartFound = true;
                                }
                                else if (currentIntensity == rightIntensity)
                                {
                                    /// 同じ値がどこまで続いているか確認
                                    cnt = 1;
                                    // Counts how many following points equal the current one, so
                                    // cnt ends as the length of the run after index. For example,
                                    // values 5, 5, 5, 7 starting at index give cnt 2.
                                    for (; ((index + 1 + cnt) < numOfPoints); cnt++)
                                    {
                                        if (currentIntensity != intensities[index + 1 + cnt])   /// ---------------- ピーク開始の条件2 ------------------
                                        {
                                            break;
                                        }
                                    }
                                    // A flat run that reaches the end of the data also ends the
                                    // candidate.
                                    if ((index + 1 + cnt) >= numOfPoints)
                                    {
                                        peakStartFound = true;
                                    }
                                    else if (currentIntensity < intensities[index + 1 + cnt])
                                    {
                                        /// -------------- ピーク開始の条件 3---------------
                                        peakStartFound = true;
                                        // A plateau that rises on its right side is split in half.
                                        // Half of cnt is credited to this candidate's width, and
                                        // the right walk is stopped at the plateau middle, index +
                                        // ceil(cnt / 2): index + 1 for cnt 2, and index + 2 for
                                        // cnt 3.
                                        numberOfPointOfBroad += cnt >> 1;
                                        int plus = cnt >> 1;
                                        if ((cnt & 1) != 0)    /// 奇数の場合
                                            plus++;

                                        indexOfLastMaxIntensity = index + plus;           /// 値が同じだった区間の中央の点のインデックスを右端として用意しておく。

                                        // >= is needed because the width has just jumped by cnt /
                                        // 2 and may have gone past broad.
                                        if (numberOfPointOfBroad >= broad)
                                        {
                                            status = PeakFoundStatus.PEAK_START_FOUND;
                                        }
                                    }
                                    else
                                    {
                                        // A plateau that falls afterwards is not a valley, so cnt
                                        // is cleared and the candidate continues.
                                        cnt = 0;
                                    }
                                }
                            }
                        }
                    }
                    // At a valley, a wide-enough candidate becomes a found peak. Otherwise the
                    // candidate is discarded and the valley point starts a new one.
                    if (peakStartFound)
                    {
                        if (status == PeakFoundStatus.PEAK_START_FOUND)
                        {
                            status = PeakFoundStatus.PEAK_FOUND;
                        }
                        else
                        {
                            // Skips one equal neighbour, so the new candidate begins on the second
                            // point of a flat bottom.
                            if ((index < (numOfPoints - 1)) && (currentIntensity == intensities[index + 1]))
                            {
                                index++;
                            }
                            status = PeakFoundStatus.PEAK_NOT_READY_FOUND;
                            numberOfPointOfBroad = 1;
                            maximumIntensity = currentIntensity;
                            indexOfMaxIntensity = index;
                            intensityForIgnore = maximumIntensity * minimumIgnore / 100;
                        }
                    }
                    /// ---------------------------------------------------------
                }
                else
                {
                    if (status == PeakFoundStatus.PEAK_START_FOUND)
                    {
                        // A wide-enough candidate ends when the value drops to or below
                        // profileThreshold, and peak processing runs in this same iteration. A
                        // narrower candidate is simply dropped.
                        status = PeakFoundStatus.PEAK_FOUND;
                    }
                    else
                    {
                        /// ピーク候補
                        numberOfPointOfBroad = 0;
                        maximumIntensity = 0;
                    }
                }

                /// ---------------------------------------------------------------
                if (status == PeakFoundStatus.PEAK_FOUND)
                {
                    /// ピーク位置とその信号強度の記録
                    sumOfIntensity = intensities[indexOfMaxIntensity];
                    // sum holds twice the trapezoid area of the peak. The maximum and each walked
                    // point are added doubled, and each edge point is later subtracted once, so
                    // sum / 2 is the area with unit spacing. For values 2, 6, 4: 12 + 4 + 8 - 2 -
                    // 4 = 18, and 18 / 2 = 9, which matches 4 + 5.
                    sum_m = 0;
                    uint sum = intensities[indexOfMaxIntensity] << 1;                        /// 最大地点の信号強度は積算の最初は含めるほうがよいので２倍
                    // click is the tail-cut level, tailCut percent of the maximum, e.g. 1000 * 30
                    // / 100 = 300. Only points at or above it add to the center's weight and
                    // moment.
                    uint click = intensities[indexOfMaxIntensity] * tailCut / 100;           /// テールカットの信号強度

                    /// テールカットの点が出力閾値以下なら、テールカットは出力閾値+1にしておく
                    if (click <= profileThreshold)
                    {
                        intensityOfDot = profileThreshold + 1;
                    }
                    else
                    {
                        intensityOfDot = click;
                    }

                    /// ピークの左側
                    int leftIndex = indexOfMaxIntensity;
                    // The left walk continues while the point is at or above intensityOfDot and
                    // lies right of the previous peak's end. It also needs either no rise to the
                    // left, or a value still at or above the ignore level within
                    // applyRangeForMinimumIgnore points of the maximum.
                    uint leftValue = intensities[leftIndex];
                    while (leftValue >= intensityOfDot
                        && leftIndex > indexOfLastPeakEnd
                        && (intensities[leftIndex - 1] <= leftValue
                            || (leftValue >= intensityForIgnore && (uint)leftIndex >= (uint)(indexOfMaxIntensity - (int)applyRangeForMinimumIgnore))))
                    {
                        leftIndex--;
                        leftValue = intensities[leftIndex];
                        sum += leftValue << 1;
                        if (leftValue >= click)
                        {
                            sumOfIntensity += leftValue;
                            // Left offsets are negative, so points on the left pull the center to
                            // the left.
                            sum_m += (int)leftValue * (leftIndex - indexOfMaxIntensity);
                        }
                    }
                    // The edge point was added doubled but counts only once in a trapezoid, so one
                    // copy is removed.
                    sum -= leftValue;
                    tmpLeftCut = leftIndex;
                    // The tail is interpolated linearly between the edge and this neighbour, which
                    // lies toward the maximum.
                    uint leftInnerValue = intensities[leftIndex + 1];
                    // An edge at or below the threshold is treated as zero, so its last copy is
                    // removed. The doubled triangle under the line from zero up to the tail-cut
                    // level, click squared over the inner value, is subtracted as well.
                    if (leftValue <= profileThreshold)
                    {
                        sum -= leftValue;
                        // Below 32768, click * click stays within uint. A click of 70000, for
                        // example, would give 4.9e9, which exceeds uint.MaxValue, so the float
                        // path handles large values.
                        if (click < 32768)
                        {
                            sum -= click * click / leftInnerValue;
                        }
                        else
                        {
                            clickF = (float)click;
                            sum -= (uint)(clickF * clickF / (float)leftInnerValue);
                        }
                        // When the cut level is crossed between the edge and the inner point, the
                        // cut position moves right by click / inner (click 300 with inner 600
                        // gives +0.5). The interpolated crossing then adds its own weight and
                        // moment.
                        if (leftValue < click)
                        {
                            tmpLeftCut += (float)click / (float)leftInnerValue;
                            sumOfIntensity += click * (leftInnerValue - click) / leftInnerValue;
                            sum_m -= (int)(click * (leftInnerValue - click) * (leftInnerValue - click) / leftInnerValue / leftInnerValue);
                            sum_m += (int)((click * (leftInnerValue - click) / leftInnerValue) * (leftIndex + 1 - indexOfMaxIntensity));
                        }
                    }
                    else if (leftValue < click)
                    {
                        // When the edge is above the threshold but below click, the crossing lies
                        // (click - edge) / (inner - edge) from the edge. For edge 200, inner 400
                        // and click 300 this is +0.5, and the doubled trapezoid from the edge to
                        // the crossing, (200 + 300) * 100 / 200 = 250, is removed.
                        tmpLeftCut += (float)(click - leftValue) / (float)(leftInnerValue - leftValue);
                        if (click < 32768)
                        {
                            sum -= (leftValue + click) * (click - leftValue) / (leftInnerValue - leftValue);
                        }
                        else
                        {
                            clickF = (float)click;
                            currentIntensityF = (float)leftValue;
                            sum -= (uint)((currentIntensityF + clickF) * (clickF - currentIntensityF) / ((float)leftInnerValue - currentIntensityF));
                        }
                        sumOfIntensity += click * (leftInnerValue - click) / (leftInnerValue - leftValue);
                        sum_m -= (int)(click * (leftInnerValue - click) * (leftInnerValue - click) / (leftInnerValue - leftValue) / (leftInnerValue - leftValue));
                        sum_m += (int)((click * (leftInnerValue - click) / (leftInnerValue - leftValue)) * (leftIndex + 1 - indexOfMaxIntensity));
                    }

                    /// ピークの右側
                    Trace.Assert(0 <= indexOfMaxIntensity);
                    // Mirror of the left walk. It is bounded by indexOfLastMaxIntensity instead of
                    // the previous peak's end, and nextRightValue is refreshed only while a
                    // further point exists.
                    int rightIndex = indexOfMaxIntensity;
                    uint rightValue = intensities[rightIndex];
                    uint nextRightValue = intensities[rightIndex + 1];
                    while (rightValue >= intensityOfDot
                        && rightIndex < indexOfLastMaxIntensity
                        && (rightValue >= nextRightValue
                            || (rightValue >= intensityForIgnore && (uint)rightIndex <= (uint)(indexOfMaxIntensity + (int)applyRangeForMinimumIgnore))))
                    {
                        rightIndex++;
                        rightValue = intensities[rightIndex];
                        if (intensities.Count() > rightIndex + 1)
                        {
                            nextRightValue = intensities[rightIndex + 1];
                        }
                        sum += rightValue << 1;
                        if (rightValue >= click)
                        {
                            sumOfIntensity += rightValue;
                            // Right offsets are positive, so points on the right pull the center
                            // to the right.
                            sum_m += (int)(rightValue * (rightIndex - indexOfMaxIntensity));
                        }
                    }
                    sum -= rightValue;
                    tmpRightCut = rightIndex;
                    // The right-edge tail corrections mirror the left ones, except that the cut
                    // position moves left instead of right.
                    if (rightValue <= profileThreshold)
                    {
                        sum -= rightValue;
                        uint rightInnerValue = intensities[rightIndex - 1];
                        if (click < 32768)
                        {
                            sum -= click * click / rightInnerValue;
                        }
                        else
                        {
                            clickF = (float)click;
                            sum -= (uint)(clickF * clickF / (float)rightInnerValue);
                        }
                        if (rightValue < click)
                        {
                            tmpRightCut -= (float)click / (float)rightInnerValue;
                            sumOfIntensity += click * (rightInnerValue - click) / rightInnerValue;
                            sum_m += (int)(click * (rightInnerValue - click) * (rightInnerValue - click) / rightInnerValue / rightInnerValue);
                            sum_m += (int)(click * (rightInnerValue - click) / rightInnerValue) * (rightIndex - 1 - indexOfMaxIntensity);
                        }
                    }
                    else if (rightValue < click)
                    {
                        uint rightInnerValue = intensities[rightIndex - 1];
                        tmpRightCut -= (float)(click - rightValue) / (float)(rightInnerValue - rightValue);
                        if (click < 32768)
                        {
                            // The interpolation is skipped when the edge equals its inner
                            // neighbour, where the divisor would be zero.
                            if (rightInnerValue != rightValue)
                            {
                                sum -= (rightValue + click) * (click - rightValue) / (rightInnerValue - rightValue);
                            }
                        }
                        else
                        {
                            clickF = (float)click;
                            currentIntensityF = (float)rightValue;
                            sum -= (uint)((currentIntensityF + clickF) * (clickF - currentIntensityF) / ((float)rightInnerValue - currentIntensityF));
                        }
                        if (rightInnerValue != rightValue)
                        {
                            sumOfIntensity += click * (rightInnerValue - click) / (rightInnerValue - rightValue);
                            sum_m += (int)(click * (rightInnerValue - click) * (rightInnerValue - click) / (rightInnerValue - rightValue) / (rightInnerValue - rightValue));
                            sum_m += (int)(click * (rightInnerValue - click) / (rightInnerValue - rightValue)) * (rightIndex - 1 - indexOfMaxIntensity);
                        }
                    }

                    // Before this peak is recorded, decchiage points are spaced through the gap
                    // while more than 15 points remain before the maximum. The step is
                    // MassDivisionFactorOfMz while 20 or more points remain, and otherwise half of
                    // the remainder, rounded. From 0 to a maximum at 37, this gives points at 10,
                    // 20 and 29.
                    if (isDecchiage)
                    {
                        int step = 0;
                        /// ピークの前までデチャージ位置探し
                        while (indexOfDecchiage < (indexOfMaxIntensity - 15))
                        {
                            if ((indexOfMaxIntensity - indexOfDecchiage) >= 20)
                            {
                                step = (int)MassDivisionFactorOfMz;
                            }
                            else
                            {
                                step = (int)((indexOfMaxIntensity - indexOfDecchiage) / 2.0 + 0.5);
                            }
                            // Each point spans two indices on either side. Its intensity is half
                            // of a 1-2-2-2-1 weighted sum of those five values.
                            PeakResult pr = new PeakResult
                            {
                                CenterIndex = (uint)(indexOfDecchiage + step),
                                LeftIndex = (uint)(indexOfDecchiage + step - 2),
                                RightIndex = (uint)(indexOfDecchiage + step + 2),
                                Center = (float)(indexOfDecchiage + step) / MassDivisionFactorOfMz,
                                Intensity = (intensities[indexOfDecchiage + step] * 2 + intensities[indexOfDecchiage + step - 1] * 2 + intensities[indexOfDecchiage + step + 1] * 2 + intensities[indexOfDecchiage + step - 2] + intensities[indexOfDecchiage + step + 2]) / 2,
                                LeftCut = 0.0f,
                                RightCut = 0.0f,
                                IsDecchiage = true,
                            };
                            if (pr.Intensity >= profileThreshold * 5 && pr.Intensity > centroidThreshold)/// *5するのは、長いデチャージは一度しか使わないため、ピークとみなすレベルに合わせる。
                            {
                                peakResult.Add(pr);
                            }
                            // The position advances whether or not the point was kept, so each gap
                            // is covered only once.
                            indexOfDecchiage += step;
                        }
                    }

                    // The peak is recorded only if its area exceeds centroidThreshold. Center adds
                    // the weighted mean offset sum_m / sumOfIntensity to the maximum index and
                    // then scales: index 123 with offset -0.4 gives 12.26. Because decchiage
                    // points are added first, results stay in ascending index order.
                    if ((sum / 2) > centroidThreshold)
                    {
                        peakResult.Add(new PeakResult
                        {
                            Intensity = sum / 2,
                            Center = (sum_m / (float)sumOfIntensity + indexOfMaxIntensity) / MassDivisionFactorOfMz,
                            IsDecchiage = false,
                            RightIndex = (uint)rightIndex,
                            LeftIndex = (uint)leftIndex,
                            CenterIndex = (uint)indexOfMaxIntensity,
                            LeftCut = tmpLeftCut / MassDivisionFactorOfMz,
                            RightCut = tmpRightCut / MassDivisionFactorOfMz,
                        });
                    }

                    // Later decchiage points start from this peak's maximum, not from its right
                    // edge.
                    indexOfDecchiage = indexOfMaxIntensity;
                    /// ---------- 以後のピーク探しの事前準備 -------
                    /// ピークは見つかったことを確認するステータスを初期値に変更
                    status = PeakFoundStatus.PEAK_NOT_READY_FOUND;
                    numberOfPointOfBroad = 0;
                    maximumIntensity = 0;

                    /// ---------------------------------------------
                    /// ピークが終了した位置
                    indexOfLastPeakEnd = rightIndex;
                    // Scanning resumes at the right edge and first skips the descending slope that
                    // follows. With cnt nonzero, as last set by the valley check, only strictly
                    // falling points are skipped, and an odd cnt moves the boundary for the next
                    // left walk one point to the right.
                    index = rightIndex;

                    /// 次のピーク候補探し
                    if (cnt == 0)
                    {
                        /// ピークの峰を去ったことを確認する
                        for (; (index < numOfPoints - 1) && (intensities[index] >= intensities[index + 1]); index++)
                        {
                        }
                    }
                    else
                    {
                        if ((cnt & 1) != 0)
                        {
                            indexOfLastPeakEnd++;
                        }

                        for (; (index < numOfPoints - 1) && (intensities[index] > intensities[index + 1]); index++)
                        {
                            /// ピークの峰を去ったことを確認する
                        }
                    }
                }
                else
                {
                    // No peak was finished at this point, so the scan moves on to the next one.
                    index++;
                }
            } /// --------------------- ループ終端 --------------------

            /// 最後のピーク以降のデチャージ
            if (isDecchiage)
            {
                // The last index is treated as a virtual maximum so that decchiage points also
                // fill the gap after the last peak. With 100 points and the last peak at 60, this
                // gives points at 70, 80 and 90.
                indexOfMaxIntensity = (int)(numOfPoints - 1);
                int step = 0;
                while (indexOfDecchiage < (indexOfMaxIntensity - 15))
                {
                    if ((indexOfMaxIntensity - indexOfDecchiage) >= 20)
                        step = (int)MassDivisionFactorOfMz;
                    else
                        step = (int)((indexOfMaxIntensity - indexOfDecchiage) / 2f + 0.5);

                    PeakResult pr = new PeakResult
                    {
                        CenterIndex = (uint)(indexOfDecchiage + step),
                        LeftIndex = (uint)(indexOfDecchiage + step - 2),
                        RightIndex = (uint)(indexOfDecchiage + step + 2),
                        Center = (float)(indexOfDecchiage + step) / MassDivisionFactorOfMz,
                        Intensity = (intensities[indexOfDecchiage + step] * 2 + intensities[indexOfDecchiage + step - 1] * 2 + intensities[indexOfDecchiage + step + 1] * 2 + intensities[indexOfDecchiage + step - 2] + intensities[indexOfDecchiage + step + 2]) / 2,
                        LeftCut = 0.0f,
                        RightCut = 0.0f,
                        IsDecchiage = true,
                    };
                    if (pr.Intensity >= profileThreshold * 5 && pr.Intensity > centroidThreshold)
                    {
                        peakResult.Add(pr);
                    }
                    indexOfDecchiage += step;
                }
            }

            // Saturation is assigned in two passes, real peaks first and decchiage points second.
            // Each pass walks the flag sequence forward once and asserts that every entry it
            // handles starts at or after the index where the previous one ended.
            SetSaturationFlag(isProfileSaturatedList, peakResult, false);

            if (isDecchiage)
            {
                SetSaturationFlag(isProfileSaturatedList, peakResult, true);
            }

            return peakResult;
        }

        /// <summary>
        /// 飽和フラグをセットします
        /// </summary>
        /// <param name="isProfileSaturatedList">飽和フラグコレクション</param>
        /// <param name="result">PeakResultコレクション</param>
        /// <param name="isDecchiage">デチャージ</param>
        private static void SetSaturationFlag(IEnumerable<bool> isProfileSaturatedList, List<PeakResult> result, bool isDecchiage)
        {
            // A single forward enumerator is used, so an entry whose LeftIndex is below the
            // previous entry's RightIndex fails the assertion instead of rewinding. The first
            // MoveNext positions it on flag 0, and index tracks which flag Current refers to.
            using (IEnumerator<bool> profileEnum = isProfileSaturatedList.GetEnumerator())
            {
                Trace.Assert(profileEnum.MoveNext());
                int index = 0;

                foreach (PeakResult pr in result)
                {
                    if (isDecchiage == pr.IsDecchiage)
                    {
                        Trace.Assert(index <= (int)pr.LeftIndex);
                        // Advances to LeftIndex without reading the flags in between.
                        for (; index < (int)pr.LeftIndex; index++)
                        {
                            Trace.Assert(profileEnum.MoveNext());
                        }

                        // Checks flags LeftIndex through RightIndex inclusive: the current flag
                        // before each step, and the flag at RightIndex after the last step. When
                        // LeftIndex equals RightIndex the loop does not run and no flag is read.
                        while (index < (int)pr.RightIndex)
                        {
                            if (profileEnum.Current == true)
                            {
                                pr.IsSaturated = true;
                            }
                            Trace.Assert(profileEnum.MoveNext());
                            index++;

                            if ((index == (int)pr.RightIndex) && (profileEnum.Current == true))
                            {
                                pr.IsSaturated = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 飽和フラグの取得
        /// </summary>
        /// <param name="data">対象のデータ</param>
        /// <returns></returns>
        private static bool IsSaturated(uint data)
        {
            // Tests only the top bit, 0x80000000.
            return ((data & Mass.ConstValue.SQCLRAWDATA_FLAG_SATURATE) != 0);
        }

        /// <summary>
        /// 飽和フラグがあったら排除して返す
        /// </summary>
        /// <param name="data">対象のデータ</param>
        /// <returns></returns>
        private static uint GetDataIntensityWithoutSaturateFlag(uint data)
        {
            // Clears the top bit and keeps the 31-bit intensity, e.g. 0x80000123 becomes 0x123.
            return data & Mass.ConstValue.SQCLRAWDATA_MASK_SATURATE;
        }

        /// <summary>
        /// Divisor that turns indices into Center, LeftCut and RightCut, and also the usual
        /// decchiage step. Its setter is private and this class never assigns it, so it stays 10.
        /// </summary>
        public static float MassDivisionFactorOfMz { get; private set; } = 10.0f;

        /// <summary>
        /// ピークが見つかったか確認するステータス
        /// </summary>
        private enum PeakFoundStatus
        {
            /// <summary>ピークはまだ見つからない</summary>
            PEAK_NOT_READY_FOUND,
            /// <summary>ピーク開始は見つかった</summary>
            PEAK_START_FOUND,
            /// <summary>ピークが見つかった</summary>
            PEAK_FOUND = 3,
        }

        /// <summary>
        /// 変換パラメータ
        /// </summary>
        public class ConvertParameter
        {
            /// <summary>テールカット</summary>
            public uint TailCutThreshold { get; } = 30;
            /// <summary>最小ignore</summary>
            public uint MinimumIgnore { get; } = 80;
            /// <summary>ブロード</summary>
            public uint Broad { get; } = 4;
            /// <summary>無視を適用するレンジ</summary>
            public uint ApplyRangeForMinimumIgnore { get; } = 8;
            /// <summary>デチャージ</summary>
            public bool IsDecchiage { get; set;} = true;

            /// <summary>プロファイルの閾値</summary>
            public uint ProfileThreshold { get; set; }
            /// <summary>閾値</summary>
            public uint CentroidThreshold { get; set; }
            /// <summary>ベースライン</summary>
            public int BaseLevel { get; set; }
        }
    }
}
