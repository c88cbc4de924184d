/*
 * Finds the peak top with the highest profile intensity within ±_radiusMz_u of a target m/z. It
 * then measures that peak's width at one or more intensity levels, each given as a percentage of
 * the peak's height above a baseline. For each level it walks the profile left and right from the
 * top and stops at the first point at or below the threshold. It linearly interpolates the
 * crossing m/z between that point and its neighbour on the top's side. The left and right
 * distances from the top's m/z become a PeakWidth, and a side with no crossing in range gets width
 * 0, which makes fullWidth 0. The CalculateFWHM overloads call the general method with a single 50
 * pct level; the profile arrays are parallel, as are the peak-top index and centroid arrays.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 

namespace Calvetix.Converter.MassSpectrumConverters 
{ 
    /// <summary>
    /// Measures widths of the strongest profile peak found within ±_radiusMz_u of the target m/z.
    /// </summary>
    public static class PeakWidthCalculator 
    { 
        // mz_u 対象のm/z値[u] 
        // profileMzList_u プロファイルのm/z配列[u] 
        // profileIntensities プロファイルの強度配列 
        // peakTopProfileIndexList ピークトップのプロファイルインデックス配列 
        // centroidIntensities ピークトップの重心値強度 
        // criteriaIntensity_pct 最大ピークトップを基準としたpct強度を出力 
        // baseLineIntensity ベースライン強度

        /// <summary>半値幅（Full Width at Half Maximum）の算出。</summary> 
        public static float CalculateFWHM(
            double targetMz_u,
            double[] profileMzList_u, 
            uint[] profileIntensities, 
            int[] peakTopProfileIndexList, 
            uint[] centroidIntensities, 
            double baseLineIntensity) 
        { var criteriaIntensity_halfMax_pct = new float[] { 50 }; 
            // Only one threshold is passed, so element 0 is the half-maximum width.
            return // 半値幅（Full Width at Half Maximum）
            (float)CalculateFullWidthAtNPercent( 
                targetMz_u, 
                profileMzList_u, 
                profileIntensities, 
                peakTopProfileIndexList, 
                centroidIntensities, 
                baseLineIntensity, 
                criteriaIntensity_halfMax_pct)[0].fullWidth; 
        }

        /// <summary>半値幅（Full Width at Half Maximum）の算出。</summary> 
        public static void CalculateFWHM(
            out PeakWidth width, 
            double targetMz_u, 
            double[] profileMzList_u, 
            uint[] profileIntensities, 
            int[] peakTopProfileIndexList, 
            uint[] centroidIntensities, 
            double baseLineIntensity)
        { 
            // With a single 50 pct level the threshold is halfway between baseline and top; a top
            // of 1000 over a baseline of 100 gives (1000 - 100) * 50 / 100 + 100 = 550.
            var criteriaIntensity_halfMax_pct = new float[] { 50 }; 
            // Unlike the float overload, this keeps the whole PeakWidth, including left and right
            // widths, the top m/z and the threshold used.
            width = CalculateFullWidthAtNPercent( 
                targetMz_u, 
                profileMzList_u, 
                profileIntensities, 
                peakTopProfileIndexList, 
                centroidIntensities, 
                baseLineIntensity, 
                criteriaIntensity_halfMax_pct)[0]; 
        }

        // pctから求める半値幅は、釣鐘形変動の全体で考えるなら、半値幅に限らずピーク幅は一意的には定まらない。 
        // パーセント強度を指定してやれば、求められるピーク幅は一意的に定まるので、パーセント強度を指定して
        // ピーク幅を求めるメソッド。

        /// <summary> 最大ピークトップを基準として指定した強度pct(1～100)別の幅を算出。 </summary>
        /// <remarks> 
        /// 半値幅は、Maximum peak topの提示強度に対して半分の強度のところの幅
        /// とする。
        ///  
        /// 例: 以下のイメージ図ではPeakWidthの配列[thresholdIntensity]が使用される部分である。
        /// <para>[ピークトップの強度を基準値pct]</para>    
        /// <para>ピーク幅の算出するために使用する強度基準値の設定</para>
        /// <para>┌──────┐　ここの強度が基準となる。</para>
        /// <para>│ 100pct。thresholdIntensity│</para>
        /// <para>│             　　　　　　　│</para>
        /// <para>│ 50pct。thresholdIntensity │   </para>
        /// <para>│                           │</para>
        /// <para>│ 10pct。thresholdIntensity │   </para>
        /// <para>└──────┘</para>
        /// </remarks>
        public static IList<PeakWidth> CalculateFullWidthAtNPercent(
            double targetMz_u, 
            double[] profileMzList_u, 
            uint[] profileIntensities, 
            int[] peakTopProfileIndexList, 
            uint[] centroidIntensities, 
            double baseLineIntensity, 
            IEnumerable<float> criteriaIntensity_pct)// pct
        { 
            // centroidIntensities has no null check and is dereferenced by the length comparison
            // below.
            if (profileMzList_u == null) 
            throw new ArgumentNullException("profileMzList_u"); 
            // The arrays are indexed without further null checks, so each required argument is
            // rejected here with its own name.
            if (profileIntensities == null) 
            throw new ArgumentNullException("profileIntensities"); 
            if (peakTopProfileIndexList == null) 
            throw new ArgumentNullException("peakTopProfileIndexList"); 
            if (criteriaIntensity_pct == null) 
            throw new ArgumentNullException("criteriaIntensity_pct");

            // Empty profiles are refused before any indexing, since the later walks read
            // profileIntensities and profileMzList_u directly.
            if (profileIntensities.Length == 0) 
                throw new ArgumentException("profile強度配列が空"); 
            if (profileMzList_u.Length == 0) 
                throw new ArgumentException("profile m/z 配列が空");

            // Peak toが無い質量値情報まわりのデータを渡しているとか。
            if (peakTopProfileIndexList.Length == 0)
                throw new ArgumentException("peak top profile index 配列が空");

            // profil強度配列の個数とunit m/z配列のそれが一致していない場合。
            if (profileIntensities.Length != profileMzList_u.Length)
                throw new ArgumentException("Profile 強度とm/zの配列長が違う");

            // 重心データの強度のデータ数とピーク収集配列の数が違っている。
            if (centroidIntensities.Length != peakTopProfileIndexList.Length)
                throw new ArgumentException("Centroid 強度とpeak top indexの配列長が違う");

            // profile強度プロファイルの個数以下にピーク位置リストのピーク位置が存在していない。
            if (profileIntensities.Length <= peakTopProfileIndexList.Last())
                throw new ArgumentException("Profile IndexがProfile Array範囲外");

            // ピーク位置（prile m/z値）の1次元配列
            var peakTopProfileMzList_u = peakTopProfileIndexList
                .Select(x => profileMzList_u[x])
                .ToArray();
            //  範囲半径値（+/-2x）を加算/減じた形で得た上下限値
            double xMin_u = (targetMz_u - _radiusMz_u);// -2.0
            // BinarySearch needs the peak-top m/z values sorted ascending; a miss is turned into
            // the first peak at or above xMin_u.
            int xMinIndex = Array.BinarySearch(peakTopProfileMzList_u, xMin_u);
            if (xMinIndex < 0)
            xMinIndex = ~xMinIndex;// ビット反転演算子

            // The upper edge of the search window; a target of 500.0 gives a window of 498.0 to
            // 502.0, and the left and right walks below also stop at these edges.
            double xMax_u = (targetMz_u + _radiusMz_u); // +2.0
            int xMaxIndex = Array.BinarySearch(peakTopProfileMzList_u, xMax_u);
            // The complement of a miss is the insertion point, and subtracting one picks the last
            // peak top at or below xMax_u; for peak-top m/z values {499, 501, 503} and xMax_u 502,
            // the insertion point 2 becomes index 1.
            if (xMaxIndex < 0)
            xMaxIndex = ~xMaxIndex - 1;// ビット反転演算子

            // m/z軸の上下限反転している場合は例外を出力。
            if (xMaxIndex < xMinIndex)
                throw new ArgumentException("Centroid Peak was Not Found.");

            // 範囲内のピークトップのうち最大のプロファイル強度を持つものと、そのピークトップ配列におけるインデックス
            var maxPeakTop = peakTopProfileIndexList
                .Select((value, index) => (intensity: profileIntensities[value], index: index))
                .Where(x => xMinIndex <= x.index && x.index <= xMaxIndex)
                .Max();

            // Value tuples compare by intensity first and then by index, so when two peak tops tie
            // on intensity, the later one in the array is chosen.
            uint maxProfilePeakTopIntensity = maxPeakTop.intensity;
            // This is a position in peakTopProfileIndexList and its parallel arrays, not a
            // position in the profile arrays.
            int maxPeakTopIndex = maxPeakTop.index;
            if (peakTopProfileMzList_u.Length < maxPeakTopIndex + 1)
            {
                throw new InvalidOperationException(
                        "peakTopProfileMzList_uの代入の際，アクセス違反が発生しました。" +
                        $" peakTopProfileMzList_u.Lengths.count = {peakTopProfileMzList_u.Length}" +
                        $" maxPeakTopIndex = {maxPeakTopIndex}"
                        );
            }
            // 最大ピークトップのプロファイルデータ配列における位置
            int maxPeakTopProfileIndex = peakTopProfileIndexList[maxPeakTopIndex];
            // The top's m/z and centroid intensity are read at the same position, which relies on
            // peakTopProfileMzList_u, peakTopProfileIndexList and centroidIntensities being
            // index-aligned.
            double maxPeakTopProfileMz_u = peakTopProfileMzList_u[maxPeakTopIndex];
            uint maxCentroidIntensity = centroidIntensities[maxPeakTopIndex];

            // 最大ピーク強度に対して算入したい割合を掛けた値を基準として決める。
            var intensityThresholds = criteriaIntensity_pct.Select(
                pct =>
                    // 最大ピーク強度 - ベースライン強度
                    // (最大ピーク強度 - ベースライン強度) * 引数の値（%数値）/100 + ベースライン強度 = 閾値強度
                    (maxProfilePeakTopIntensity - baseLineIntensity) * pct / 100 + baseLineIntensity);

            // ピーク算出強度の件数（要素数）
            var intensityThresholdsCnt = intensityThresholds.Count();

            if (intensityThresholdsCnt < 0)
            {
                throw new InvalidOperationException(string.Format("intensityThresholdsの要素数が{0}", intensityThresholdsCnt));
            }
            // 強度値の閾値別に開始地点（m/z値）を格納する（線形補完）
            var startMzs_u_List = new double[intensityThresholdsCnt];
            // intensityThresholds is a deferred Select, so it is re-run here, in the right-side
            // loop and in Zip; each run yields the same values because its inputs do not change.
            foreach (var arg in intensityThresholds.Select((threshold, index) => new { threshold, index }))
            { 
                double intensityThreshold = arg.threshold;
                int thresholdIndex = arg.index; // 配列インデックス

                // 最大ピーク位置からm/z値を算出していく
                for (int profileArrayIndex = maxPeakTopProfileIndex;
                    0 < profileArrayIndex
                    // m/z範囲内のもの
                    && xMin_u <= profileMzList_u[profileArrayIndex];
                    profileArrayIndex--)
                {
                    // 強度との閾値が以下のもの
                    uint currentIntensity = profileIntensities[profileArrayIndex];
                    // The first point walking left from the top whose intensity is at or below the
                    // threshold marks the crossing, and its right neighbour is the last point that
                    // was still above the threshold. For example, intensities 400 at 99.9 and 800
                    // at 100.0 with threshold 550 interpolate to 0.1 / 400 * 150 + 99.9 = 99.9375.
                    if (currentIntensity <= intensityThreshold) 
                    {
                        // Only a stop at the last profile point has no right neighbour; breaking
                        // there leaves this threshold's start at 0.0.
                        if (profileMzList_u.Length <= (profileArrayIndex + 1))
                        {
                            break;
                        }
                        // 隣接点と強度が異なるもの
                        var startMz_u = ((profileIntensities[profileArrayIndex] != profileIntensities[profileArrayIndex + 1])
                        // 強度に対応するm/z値を線形補完して算出
                        ? LinearInterpolation(currentIntensity, profileMzList_u[profileArrayIndex],
                        profileIntensities[profileArrayIndex + 1], profileMzList_u[profileArrayIndex + 1],
                        intensityThreshold)
                        // 隣接点と強度が同じもの
                        : 0.0d);

                        // Equal neighbour intensities were sent to 0.0 instead of being
                        // interpolated, so the interpolation divisor is nonzero here.
                        System.Diagnostics.Trace.Assert(!Double.IsInfinity(startMz_u));
                        if (startMzs_u_List.Length - 1 < thresholdIndex)
                        {
                            throw new InvalidOperationException(
                                    "startMzs時，アクセス違反が発生しました。" +
                                    $"startMzs.Length : {startMzs_u_List.Length}, " +
                                    $"index : {thresholdIndex}"
                                    );
                        }
                        // A threshold whose crossing is never reached inside the window keeps the
                        // array's default 0.0, which Zip later reads as a zero left width.
                        startMzs_u_List[thresholdIndex] = startMz_u;
                        // Stopping at the first crossing keeps the one nearest the top, so side
                        // lobes further out cannot widen the peak.
                        break;
                    }
                }
            }

            // 強度値の閾値別に終了地点（m/z値）格納する（線形補完）
            var endMzs_u_List = new double[intensityThresholdsCnt];
            foreach (var arg in intensityThresholds.Select((threshold, index) => new { threshold, index }))
            {
                double intensityThreshold = arg.threshold;
                int thresholdIndex = arg.index; // 配列インデックス

                // The right walk mirrors the left one, stopping at the array end or past xMax_u.
                for (int profileIndex = maxPeakTopProfileIndex;
                profileIndex < profileMzList_u.Length && (profileMzList_u[profileIndex] <= xMax_u);
                profileIndex++)
                {
                    // 閾値（強度）以下の点を探す
                    uint currentIntensity = profileIntensities[profileIndex];
                    // The first point to the right of the top at or below the threshold marks the
                    // right-side crossing, mirroring the left walk.
                    if (currentIntensity <= intensityThreshold)
                    {
                        // プロファイルインデックス番号が0よりも小さい値は不正値扱い（小数点等）
                        if (profileIndex - 1 < 0)
                        {
                            // This is reached only when the walk stops at profile index 0, where
                            // no previous point exists to interpolate against.
                            throw new InvalidOperationException(
                                    "endMzs時，アクセス違反が発生しました。" +
                                    $"(閾値部分のm/z の計算に失敗) profileIndex:{profileIndex} " +
                                    $"profileMzList_u.Length:{profileMzList_u.Length}");
                        }
                        // The previous point lies nearer the top and is still above the threshold,
                        // unless the walk stopped at the top itself. Interpolating intensity
                        // against m/z between it and the current point gives the threshold's m/z.
                        var preIntensity = profileIntensities[profileIndex - 1];
                        var preUnitMzValue = profileMzList_u[profileIndex - 1];
                        var currentUnitMzValue = profileMzList_u[profileIndex];
                        // 強度に対応するm/z値を線形補完して算出
                        var endMzs_u = ((preIntensity != currentIntensity)
                        // 強度に対応するm/z値を線形補完して算出
                                    ? LinearInterpolation(preIntensity, preUnitMzValue,
                                                            currentIntensity, currentUnitMzValue, intensityThreshold)
                                    : 0.0d);

                        // As on the left side, equal intensities give 0.0 instead of a division by
                        // zero.
                        System.Diagnostics.Trace.Assert(!Double.IsInfinity(endMzs_u));

                        if (endMzs_u_List.Length - 1 < thresholdIndex)
                        {
                            throw new InvalidOperationException(
                                $"endMzs時，アクセス違反が発生しました。" +
                                $"endMzs.Length:{endMzs_u_List.Length}, index:{thresholdIndex}"
                                );
                        }
                        // A threshold with no crossing before xMax_u or the array end keeps 0.0,
                        // and Zip turns it into a zero right width and a zero fullWidth.
                        endMzs_u_List[thresholdIndex] = endMzs_u;
                        break;
                    }
                }
            }

            // Start, end and threshold sequences are paired element by element in the order the
            // percentages were given.
            return Zip(startMzs_u_List, endMzs_u_List, intensityThresholds, (startMz, endMz, intensityThreshold) =>
            {
                // 左幅
                // (maxPeakTopProfileMz_u - startMz)
                double leftWidth = (startMz < Double.Epsilon)
                                ? 0.0
                                : maxPeakTopProfileMz_u - startMz;
                // 右幅
                // (endMz - maxPeakTopProfileMz_u)
                double rightWidth = (endMz < Double.Epsilon)
                                ? 0.0
                                : endMz - maxPeakTopProfileMz_u;
                
                // どちらかの値（左右どちらも）が不整合か初期値だった場合は、0幅ピーク
                return new PeakWidth
                {
                    leftWidth = leftWidth,
                    rightWidth = rightWidth,
                    // ピーク幅の総和
                    fullWidth = ((Double.Epsilon < rightWidth) && (Double.Epsilon < leftWidth))
                                ? leftWidth + rightWidth
                                : 0.0,
                    mz_u = maxPeakTopProfileMz_u,

                    profilePeakTopIntensnity = maxProfilePeakTopIntensity,
                    thresholdIntensity = intensityThreshold,
                    centroidIntensity = maxCentroidIntensity,
                };
            }).ToList();

        }

        /// <summary> 指定m/z値からプロファイル強度を算出。</summary> 
        /// <param name="profileIntensities"> プロファイル強度配列。</param> 
        /// <param name="profileMzs"> プロファイルm/z配列。</param> 
        /// <param name="mz"> m/z値。</param> 
        /// <returns> m/z 値に対応する強度値。</returns> 
        private static double CalculateProfileIntensity(uint[] profileIntensities, double[] profileMzs, double mz)
        {
            // Reads a profile intensity at an arbitrary m/z by binary search over profileMzs,
            // which must therefore be sorted ascending.
            if (profileIntensities == null)
                throw new ArgumentNullException("profileIntensities"); // profile強度配列
            if (profileMzs == null)
                throw new ArgumentNullException("profileMzs"); // profile m/z配列

            if (profileIntensities.Length == 0)
                throw new ArgumentException("強度配列が空");
            if (profileMzs.Length == 0)
                throw new ArgumentException("m/z 配列が空");

            // The two arrays are parallel, so equal lengths let the index found in profileMzs be
            // used directly in profileIntensities.
            if (profileIntensities.Length != profileMzs.Length)
                throw new ArgumentException("強度とm/zの配列長が違う");

            // 検索時に2分探索を使用する(Array.BinarySearch)
            int mzIndex = Array.BinarySearch(profileMzs, mz);
            // An exact m/z match returns the stored intensity with no interpolation.
            if (mzIndex >= 0)
                return profileIntensities[mzIndex];

            // The complement of a miss is the index of the first m/z greater than the query.
            mzIndex = ~mzIndex;// ビット反転演算子 
            // A query below the first m/z is clamped to the first intensity rather than
            // extrapolated.
            if (mzIndex == 0)
            return profileIntensities.First();

            // A query above the last m/z is clamped to the last intensity.
            if (mzIndex >= profileIntensities.Length)
            return profileIntensities.Last();

            // After the two clamps above, mzIndex lies in 1..Length-1, so both neighbours used for
            // interpolation exist. For m/z values {100, 101} with intensities {200, 400}, a query
            // of 100.25 gives (400 - 200) / 1 * 0.25 + 200 = 250.
            if ((mzIndex - 1 < 0) || (profileMzs.Length <= mzIndex))
            {
                throw new InvalidOperationException(
                    "profileMzsに対してアクセス違反が発生しました。" +
                    $"profileMzs.Length : {profileMzs.Length}, " +
                    $"index : {mzIndex}"
                    );
            }
            // ピーク強度から線形補完により現算出対象のm/z値に対応する強度を算出。
            return LinearInterpolation(profileMzs[mzIndex - 1], profileIntensities[mzIndex - 1],
            profileMzs[mzIndex], profileIntensities[mzIndex], mz);
        }
        /// <summary> X = x位置におけるY値（一次方程式出力した場合の座標位置）を算出。直線補完。</summary> 
        static double LinearInterpolation(double x1, double y1, double x2, double y2, double x)
        { return (y2 - y1) / (x2 - x1) * (x - x1) + y1; }
        // https://referencesource.microsoft.com/#System.Core/System/Linq/Enumerable.cs,3320

        private static IEnumerable<TResult> Zip<TFirst, TSecond, TThird, TResult>(
        IEnumerable<TFirst> source,
        IEnumerable<TSecond> second,
        IEnumerable<TThird> third,
        Func<TFirst, TSecond, TThird, TResult> selector)
        {
            // Stops at the shortest of the three sequences, like the two-sequence Enumerable.Zip.
            using (IEnumerator<TFirst> iterator1 = source.GetEnumerator())
            using (IEnumerator<TSecond> iterator2 = second.GetEnumerator())
            using (IEnumerator<TThird> iterator3 = third.GetEnumerator())
                while (iterator1.MoveNext() && iterator2.MoveNext() && iterator3.MoveNext())
                    yield return selector(iterator1.Current, iterator2.Current, iterator3.Current);
        }

        /// <summary> 算出基準にしているピーク探索範囲の上下limit.</summary> 
        static readonly double _radiusMz_u = 2.0;// +/-
    }

}
