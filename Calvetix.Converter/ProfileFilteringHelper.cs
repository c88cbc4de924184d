/*
 * Smooths intensity profiles with a fixed set of weights that the constructor builds once from the
 * mode and point count. Window modes take a windowed low-pass response built from the cut-off and
 * sampling frequencies, and moving-average modes take flat or triangular weights.
 * FilteringIntensities and FilteringSaturatedList return new lists from windows centred on each
 * point. FilteringAroundLastPoint writes one smoothed value in place, and
 * FilteringAroundLastPointReflexively repeats it along the array. Every filtering method returns
 * early or copies its input when Mode is None.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Calvetix.Converter
{
    public class ProfileFilteringHelper
    {
        #region フィールド, プロパティ

        public readonly FilteringMode Mode;
        /// <summary>
        /// For SMA and TMA the constructor lowers an even value by one, so this can be one less
        /// than the value passed in.
        /// </summary>
        public readonly int FilteringPoint = 0;
        /// <summary>
        /// This and the sampling frequency are read only when window coefficients are built, so the
        /// default of zero matters only for window modes.
        /// </summary>
        private readonly int _cutOffFrequency = 0;
        private readonly int _samplingFrequency = 0;

        /// <summary>
        /// The constructor allocates this with the requested point count. SMA swaps in an array of
        /// the reduced count, while TMA after a reduction leaves the last slot at zero, and readers
        /// index only the first FilteringPoint entries.
        /// </summary>
        private double[] _coefficientBuffer; //平滑化に用いる係数の配列

        #endregion

        #region メソッド

        /// <summary>
        /// <see cref="ProfileFilteringHelper"/> クラスのインスタンスを初期化します
        /// </summary>
        /// <param name="mode">使用する平滑化モード </param>
        /// <param name="filteringPoint">平滑化の際に使う点数</param>
        /// <param name="cutOffFrequency">カットオフ周波数</param>
        /// <param name="samplingFrequency">サンプリング周波数</param>
        public ProfileFilteringHelper(FilteringMode mode, Int32 filteringPoint,
            Int32 cutOffFrequency = 0,
            Int32 samplingFrequency = 0)
        {
            Mode = mode;
            FilteringPoint = filteringPoint;
            _cutOffFrequency = cutOffFrequency;
            _samplingFrequency = samplingFrequency;
            _coefficientBuffer = new double[FilteringPoint];

            if (Mode != FilteringMode.None)
            {
                if (FilteringModeHelper.IsWindowFunction(Mode))
                {
                    CaluculateCoefficient_WindowFunction();
                }
                else if (FilteringModeHelper.IsMovingAverage(Mode))
                {
                    // Moving averages need a centre point, so an even count such as 6 becomes 5.
                    if ((FilteringPoint % 2 == 0) && (FilteringPoint != 0))
                    {
                        FilteringPoint--;
                    }
                    CalculateCoefficient_MovingAverage();
                }
                else
                {
                    // In this branch no coefficients are built, so the buffer stays all zero.
                    System.Diagnostics.Trace.Assert(false, "invalid mode: " + Mode);
                    return;
                }
            }
        }


        /// <summary>
        /// FilteringPointを考慮しつつ強度プロファイルの平滑化を行います
        /// 強度プロファイル配列内の先頭及び末端付近の点に対しては平滑化は行われません
        /// </summary>
        /// <param name="intensities">平滑化する強度プロファイル</param>
        /// <returns>平滑化された強度プロファイル</returns>
        public List<double> FilteringIntensities(IReadOnlyList<double> intensities)
        {
            // Returns a copy, so callers get a new list in every case.
            if ((Mode == FilteringMode.None) || (FilteringPoint == 0))
            {
                return intensities.ToList();
            }

            int halfLength = FilteringPoint / 2;
            var result = new List<double>();
            for (int i = 0; i < intensities.Count(); i++)
            {
                double value = 0.0d;
                double weightSum = 0.0d;
                // The window runs from halfLength points before i to halfLength points after it,
                // and weightIndex walks the coefficients in step. For example, with TMA and 5
                // points, i = 0 skips j = -2 and -1 and gives (3·x0 + 2·x1 + 1·x2) / 6. Points off
                // either end are left out, and dividing by the sum of the weights used keeps the
                // edge results scaled like the middle.
                for (int j = i - halfLength, weightIndex = 0; j <= i + halfLength && weightIndex < FilteringPoint; j++, weightIndex++)
                {
                    if (j >= 0 && intensities.Count() > j)
                    {
                        value += _coefficientBuffer[weightIndex] * intensities[j];
                        weightSum += _coefficientBuffer[weightIndex];
                    }
                }

                // If the weights in range sum to zero or less, the whole input is returned as a
                // copy, and results already computed are discarded.
                if (weightSum <= 0.0d)
                {
                    Trace.Assert(false);
                    return intensities.ToList();
                }

                result.Add(value / weightSum);
            }

            return result;
        }

        /// <summary>
        /// FilteringPointを考慮しつつ飽和フラグ配列の平滑化（幅を広げる）を行います
        /// 飽和フラグ配列内の先頭及び末端付近の点に対しては平滑化は行われません
        /// </summary>
        /// <param name="saturatedList">平滑化する飽和フラグ配列</param>
        /// <returns>平滑化された飽和フラグ配列</returns>
        public List<bool> FilteringSaturatedList(IReadOnlyList<bool> saturatedList)
        {
            if ((Mode == FilteringMode.None) || (FilteringPoint == 0))
            {
                return saturatedList.ToList();
            }

            int halfLength = FilteringPoint / 2;
            var result = new List<bool>();
            for (int i = 0; i < saturatedList.Count(); i++)
            {
                bool isSaturated = saturatedList[i]; // 着目する点が飽和していたら、結果も飽和する
                // Widens saturated regions. With 5 points, a single true at index 10 marks indices
                // 8 through 12 true. Near the ends the window is simply cut off.
                for (int j = i - halfLength; j <= i + halfLength; j++)
                {
                    if (j >= 0 && saturatedList.Count() > j && saturatedList[j])
                    {
                        isSaturated = true;
                        break;
                    }
                }

                result.Add(isSaturated);
            }

            return result;
        }

        /// <summary>
        /// FilteringPoint を考慮しつつ、最終ポイントにおける強度を平滑化します
        /// 配列内の先頭及び末端付近の点に対しては平滑化は行われません
        /// </summary>
        public void FilteringAroundLastPoint(IList<uint> intensities, int targetPointCount = 0)
        {
            Trace.Assert(targetPointCount <= intensities.Count);
            if ((Mode == FilteringMode.None) || (FilteringPoint == 0)) return;
            // 対象となるサンプル数の指定がない場合はすべてのサンプルを利用して計算する
            if (targetPointCount == 0) targetPointCount = intensities.Count;

            // 引数がゼロオリジンなので、サンプル数 - 1
            int endIndex = targetPointCount - 1;
            // These are the start and centre of a window of FilteringPoint samples that ends at
            // endIndex. For 5 points and targetPointCount 7, the window is 2..6 and index 4 is
            // rewritten. With targetPointCount 4 the start would be -1, so nothing changes.
            int offsetIndex = endIndex - (FilteringPoint - 1);
            // 平滑化ポイント数は奇数なので、FilteringPoint / 2 （奇数 / 2）の商として有効範囲に格納
            int formerIndex = endIndex - FilteringPoint / 2;
            if (0 <= offsetIndex && 0 <= formerIndex)
            {
                double value = 0;
                // Coefficients are applied from the window end backwards, which gives the same
                // result for a symmetric odd-length set. There is no division by a weight sum
                // here, so this depends on the built coefficients summing to 1.
                for (int i = endIndex, j = 0; i >= offsetIndex; i--, j++)
                {
                    value += _coefficientBuffer[j] * intensities[i];
                }
                // 強度変換エラーが発生した際はすべて0と出力されるので、
                // ここでは強度バッファが負である時のみ対応を想定する
                if (0 > value)
                {
                    value = 0;
                }
                // 強度バッファが Int32 の範囲値内に収まっていない場合は最大値に変換
                // ピークベーススペクトルの様にそのピークの検出限界が大きい場合を想定した対応
                else if (Int32.MaxValue < value)
                {
                    value = Int32.MaxValue;
                }
                // The result is clamped to 0..Int32.MaxValue before rounding, which rounds a half
                // away from zero.
                intensities[formerIndex] = (uint)Math.Round(value, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// FilteringPoint を考慮しつつ、配列内の全ての点で強度を平滑化します
        /// 配列内の先頭及び末端付近の点に対しては平滑化は行われません
        /// </summary>
        public void FilteringAroundLastPointReflexively(IList<uint> intensities)
        {
            if (Mode == FilteringMode.None) return;
            // Each call rewrites the centre of the window ending at index i-1, in place. Points
            // before that centre were rewritten by earlier calls, so each new value is built
            // partly from already-smoothed values. The first and last FilteringPoint/2 points are
            // never a centre, so they stay unchanged.
            for (int i = 1; i <= intensities.Count; i++)
            {
                FilteringAroundLastPoint(intensities, i);
            }
        }

        #endregion

        #region ローカル メソッド

        /// <summary>
        /// Builds a low-pass kernel in which each ideal response value is multiplied by a window
        /// weight, and then normalises the results to sum to 1.
        /// </summary>
        private void CaluculateCoefficient_WindowFunction()
        {
            double[] weightList = new double[FilteringPoint];
            double[] hList = new double[FilteringPoint];

            int i = 0;
            int j = 0;
            int linearCoefficient = FilteringPoint / 2;

            // 窓関数による係数の計算（のちに、ここで計算した係数と有効フーリエ応答関数を掛けあわせ、規格化する）
            // Hamming
            switch (Mode)
            {
                case FilteringMode.Hamming:
                    i = 0;
                    // Index i runs left to right while the distance j from the centre falls to 0
                    // and then rises again. For 5 points j goes 2,1,0,1,2, giving Hamming weights
                    // of about 0.17, 0.68, 1.0, 0.68 and 0.17.
                    for (j = linearCoefficient; j >= 0; j--)
                    {
                        weightList[i] = 0.54d + 0.46d * Math.Cos(2d * Math.PI * j / FilteringPoint);
                        i++;
                    }
                    for (j = 1; i < FilteringPoint; j++)
                    {
                        weightList[i] = 0.54d + 0.46d * Math.Cos(2d * Math.PI * j / FilteringPoint);
                        i++;
                    }
                    break;

                //Hanning
                case FilteringMode.Hanning:
                    i = 0;
                    for (j = linearCoefficient; j >= 0; j--)
                    {
                        weightList[i] = 0.5d + 0.5d * Math.Cos(2d * Math.PI * j / FilteringPoint);
                        i++;
                    }
                    for (j = 1; i < FilteringPoint; j++)
                    {
                        weightList[i] = 0.5d + 0.5d * Math.Cos(2d * Math.PI * j / FilteringPoint);
                        i++;
                    }
                    break;

                //Blackman
                case FilteringMode.Blackman:
                    i = 0;
                    for (j = linearCoefficient; j >= 0; j--)
                    {
                        weightList[i] = 0.42d + 0.5d * Math.Cos(2d * Math.PI * j / FilteringPoint)
                            + 0.08d * Math.Cos(4d * Math.PI * j / FilteringPoint);
                        i++;
                    }
                    for (j = 1; i < FilteringPoint; j++)
                    {
                        weightList[i] = 0.42d + 0.5d * Math.Cos(2d * Math.PI * j / FilteringPoint)
                            + 0.08d * Math.Cos(4d * Math.PI * j / FilteringPoint);
                        i++;
                    }
                    break;

                //LowPass (rectangular window: the sinc response alone)
                case FilteringMode.LowPass:
                    for (i = 0; i < FilteringPoint; i++)
                    {
                        weightList[i] = 1d;
                    }
                    break;
                default:
                    throw new InvalidOperationException();
            }

            //有効フーリエ応答関数の計算
            //まず、計算の定数部分を計算してから、カットオフ周波数と係数の積を掛ける。
            //最後にセンターの値を含める事でD.C.の値を合わせる。
            i = 0;

            // Holds the ideal low-pass response sin(2πj·fc/fs)/(πj) for the samples on either
            // side. The centre slot takes its limit at j = 0, 2·fc/fs, in the same layout as the
            // window weights.
            for (j = linearCoefficient; j > 0; j--)
            {
                hList[i] = (1 / (Math.PI * j))
                           * Math.Sin(2 * Math.PI * j * _cutOffFrequency / _samplingFrequency);
                i++;
            }
            hList[i++] = ((double)2 * _cutOffFrequency) / _samplingFrequency;
            for (j = 1; i < FilteringPoint; j++)
            {
                hList[i] = (1 / (Math.PI * j))
                           * Math.Sin(2 * Math.PI * j * _cutOffFrequency / _samplingFrequency);
                i++;
            }

            //窓関数による係数と応答関数の積の和（総和）を計算する
            double weightSum = 0;

            // Dividing by the total gives a gain of exactly 1 for a constant input, which
            // FilteringAroundLastPoint relies on.
            for (int k = 0; k < FilteringPoint; k++)
            {
                _coefficientBuffer[k] = hList[k] * weightList[k];
                weightSum += _coefficientBuffer[k];
            }

            //最後に総和によって全ての係数を割ることで規格化する。
            for (int k = 0; k < FilteringPoint; k++)
            {
                _coefficientBuffer[k] /= weightSum;
            }
        }

        private void CalculateCoefficient_MovingAverage()
        {
            if (FilteringPoint == 0)
            {
                return;
            }
            switch (Mode)
            {
                case FilteringMode.SMA:
                    _coefficientBuffer =
                        Enumerable.Repeat((double)1 / FilteringPoint, FilteringPoint).ToArray();
                    break;

                case FilteringMode.TMA:
                    int centerIndex = FilteringPoint / 2;

                    // This builds weights that rise towards the centre and then fall. For 5 points
                    // the buffer becomes 1,2,3,2,1, and dividing by the sum of 9 gives 1/9, 2/9,
                    // 3/9, 2/9 and 1/9.
                    for (int k = 1; k <= centerIndex; k++)
                    {
                        _coefficientBuffer[k - 1] = k;
                        _coefficientBuffer[FilteringPoint - k] = k;
                    }

                    _coefficientBuffer[centerIndex] = centerIndex + 1;

                    double weightSum = _coefficientBuffer.Sum();

                    for (int k = 0; k < FilteringPoint; k++)
                    {
                        _coefficientBuffer[k] /= weightSum;
                    }
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }
        #endregion
    }

}
