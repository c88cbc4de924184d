/*
 * Reads spectra stored as running totals. The intensity, saturation and decchiage lists each hold
 * cumulative sums, so one point's value is its entry minus the entry before it, and a range sum is
 * the entry at the last index minus the entry before the first. Range queries turn an m/z window,
 * in the units of Mz10MuList, into indices through a cached array copy of that list, then read the
 * cumulative lists at those indices. CentroidSpectrumDisplayData keeps two such spectra with their
 * event numbers, picks one by a display index matched against PortType.GRAPH1 or GRAPH2, and
 * copies spectra in and out as clones.
 */
#pragma warning disable 1591, 0612, 3021

using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Debugger;
using pb = global::Google.Protobuf;
namespace Calvetix.MIVILIA {

    #region Messages
    /// <summary>
    /// 重心特性データ
    /// </summary>
    public sealed partial class CentroidSpectrum : pb::IMessage<CentroidSpectrum> {
        /// <summary>
        /// True when the saturation running total rises anywhere from startIndex to endIndex
        /// inclusive. For example, totals [0,0,2,2] with start 1 and end 3 give 2 - 0 = 2, so true.
        /// An end before the start, or past the list, is logged and gives false.
        /// </summary>
        private bool IsSaturated(int startIndex, int endIndex) {
            if (endIndex < startIndex || AccumulatedSaturatedList.Count <= endIndex) {
                DebugLog.OutputError($"Not Any AccumulatedSaturatedList. : {AccumulatedSaturatedList.Count}");
                return false;
            }
            return (AccumulatedSaturatedList[endIndex] - ((startIndex == 0) ? 0 : (AccumulatedSaturatedList[startIndex - 1]))) != 0;
        }

        /// <summary>
        /// An index past the end gives false without logging, unlike IsSaturatedIntensity.
        /// </summary>
        public bool IsSaturated(int index) {
            if (index > AccumulatedSaturatedList.Count - 1) {
                return false;
            }
            return (AccumulatedSaturatedList[index] - ((index == 0) ? 0 : (AccumulatedSaturatedList[index - 1]))) != 0;
        }

        /// <summary>
        /// The m/z lookup array is dropped as well, so range lookups read the m/z values again
        /// after the clear.
        /// </summary>
        public void Clear() {
            AccumulatedIntensityList.Clear();
            AccumulatedSaturatedList.Clear();
            AccumulatedDecchiageList.Clear();
            Mz10MuList.Clear();
            mz10Mus = null;
        }

        /// <summary>
        /// 積算強度 と 飽和検出
        /// </summary>
        public (uint, bool) CalculateIntegratedIntensity(uint startMz10mu, uint endMz10mu, bool isSIM) {

            // In SIM mode, points with the same m/z are grouped, and each group inside the window
            // adds the average of its point intensities, truncated to uint. For example, two
            // points at one m/z with 10 and 15 add 12. This path scans Mz10MuList directly and
            // does not use the cached array.
            if (isSIM) {
                uint integratedIntensity = 0;
                bool isSaturated = false;

                var pairs = new System.Collections.Generic.List<Tuple<uint, uint, bool>>();
                for (var i = 0; i < Mz10MuList.Count; i++) {
                    pairs.Add(Tuple.Create(Mz10MuList[i], GetIntensity(i), IsSaturatedIntensity(i)));
                }

                foreach (var group in pairs.GroupBy(x => x.Item1))
                { // Mzが同じものはグループ化してます。
                    var key = group.Key;
                    if (startMz10mu <= key && endMz10mu >= key)
                    {
                        integratedIntensity += (uint)group.Average(x => x.Item2);
                        isSaturated |= group.Any(x => x.Item3);
                    }
                }
                return (integratedIntensity, isSaturated);
            }

            // Every point between the first and last match is counted. The result equals the sum
            // over the window only when the matching points sit next to each other, as they do
            // when m/z rises through the list. For example, totals [5,12,20,26] with matches at 1
            // and 2 give 20 - 5 = 15.
            var startIndex = MzRangeToFirstIndex(startMz10mu, endMz10mu);
            if (startIndex < 0) {
                return (0, false);
            }

            // This cannot be -1 here, because the same cached array already gave a first match.
            var endIndex = MzRangeToLastIndex(startMz10mu, endMz10mu);

            uint beginIntensity = (startIndex > 0) ? AccumulatedIntensityList[startIndex - 1] : 0;
            bool saturated = IsSaturated(startIndex, endIndex);
            return (AccumulatedIntensityList[endIndex] - beginIntensity, saturated);
        }

        /// <summary>
        /// TIC
        /// </summary>
        public uint GetTIC() {
            // The last running total is the sum over all points. An empty list gives 0.
            return (AccumulatedIntensityList.Count > 0) ? AccumulatedIntensityList.Last() : 0;
        }


        /// <summary>
        /// BPC
        /// </summary>
        public (uint, bool) GetBPC(uint startMz10mu, uint endMz10mu) {

            // Returns the largest single-point intensity among the matches. Saturation is checked
            // over the whole span from the first match to the last.
            var indices = MzRangeToIndices(startMz10mu, endMz10mu);
            if (indices.Count <= 0) {
                return (0, false);
            }

            var saturated = IsSaturated(indices.First(), indices.Last());
            return (indices.Max(x => GetIntensity(x)), saturated);
        }

        /// <summary>
        /// クロマトグラム
        /// </summary>
        public (uint, bool) GetMassChromatogram(uint startMz10mu) {
            return GetMassChromatogram(startMz10mu, 0);
        }


        /// <summary>
        /// クロマトグラム
        /// </summary>
        public (uint, bool) GetMassChromatogram(uint startMz10mu, uint endMz10mu) {

            // An end of 0 makes a one-value window, and the one-argument overload passes 0. So
            // GetMassChromatogram(5000) matches only points at exactly 5000.
            if (endMz10mu == 0) {
                endMz10mu = startMz10mu;
            }

            var indices = MzRangeToIndices(startMz10mu, endMz10mu);
            if (indices.Count <= 0) {
                return (0, false);
            }

            // The average is truncated, so intensities 7 and 8 give 7.
            var intensity = (uint)indices.Average(x => GetIntensity(x));
            var saturated = IsSaturated(indices.First(), indices.Last());
            return (intensity, saturated);
        }

        /// <summary>
        /// 取得済み
        /// </summary>
        public bool HasData() {
            // Only the intensity list is checked.
            return AccumulatedIntensityList.Count > 0;
        }

        /// <summary>
        /// 積算強度
        /// </summary>
        public uint GetIntensity(int index) {
            // Out-of-range indices give 0 without logging. For example, totals [5,12,20] at index
            // 2 give 20 - 12 = 8.
            if (index < 0 || index >= AccumulatedIntensityList.Count) {
                return 0;
            }

            return AccumulatedIntensityList[index] - ((index == 0) ? 0 : (AccumulatedIntensityList[index - 1]));
        }

        /// <summary>
        /// 飽和検出
        /// </summary>
        public bool IsSaturatedIntensity(int index) {
            // Out-of-range indices are logged and give false, so ToSpectrum still yields a point
            // when this list is shorter than Mz10MuList.
            if (index < 0 || index >= AccumulatedSaturatedList.Count) {
                DebugLog.OutputError("Invalid array size : index = " + index + ", Saturation List Count = " + AccumulatedSaturatedList.Count);
                return false;
            }
            return (AccumulatedSaturatedList[index] - ((index == 0) ? 0 : (AccumulatedSaturatedList[index - 1]))) != 0;
        }

        /// <summary>
        /// m/z デッチアゲ検出
        /// </summary>
        public bool IsDecchiageIntensity(int index) {
            if (index < 0 || index >= AccumulatedDecchiageList.Count) {
                DebugLog.OutputError("Invalid array size : index = " + index + ", Decchiage List Count = " + AccumulatedDecchiageList.Count);
                return false;
            }
            return (AccumulatedDecchiageList[index] - ((index == 0) ? 0 : (AccumulatedDecchiageList[index - 1]))) != 0;
        }

        public System.Collections.Generic.List<int> MzRangeToIndices(uint startMz10mu, uint endMz10mu) {
            // The m/z array is copied once, on the first lookup, and then reused by all three
            // range methods. Later edits to Mz10MuList are not seen until Clear. A clone starts without the
            // copy.
            if (mz10Mus == null) {
                mz10Mus = Mz10MuList.ToArray();
            }

            var indices = new System.Collections.Generic.List<int>(2);

            // A linear scan, so the indices come out in ascending order.
            for (int i = 0; i < mz10Mus.Length; i++) {
                var mz10mu = mz10Mus[i];

                if (startMz10mu <= mz10mu && mz10mu <= endMz10mu) {
                    indices.Add(i);
                }
            }

            return indices;
        }

        /// <summary>
        /// Cache shared by MzRangeToIndices, MzRangeToFirstIndex and MzRangeToLastIndex. It is null
        /// until the first lookup and is reset by Clear.
        /// </summary>
        private uint[] mz10Mus;

        /// <summary>
        /// Scans forward and stops at the first m/z inside the inclusive window. It returns -1 when
        /// nothing matches or the list is empty.
        /// </summary>
        public int MzRangeToFirstIndex(uint startMz10mu, uint endMz10mu) {
            if (mz10Mus == null) {
                mz10Mus = Mz10MuList.ToArray();
            }

            var length = mz10Mus.Length;

            for (int i = 0; i < length; i++) {
                var mz10mu = mz10Mus[i];

                if (startMz10mu <= mz10mu && mz10mu <= endMz10mu) {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Scans backward from the end, so it finds the highest matching index. It returns -1 when
        /// nothing matches.
        /// </summary>
        public int MzRangeToLastIndex(uint startMz10mu, uint endMz10mu) {
            if (mz10Mus == null) {
                mz10Mus = Mz10MuList.ToArray();
            }

            for (int i = mz10Mus.Length - 1; 0 <= i; i--) {
                var mz10mu = mz10Mus[i];

                if (startMz10mu <= mz10mu && mz10mu <= endMz10mu) {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// The result is deferred. The lists are read each time it is enumerated, not when this
        /// method is called, so later changes to the spectrum show up. OrderBy is stable, so points
        /// with equal m/z keep their list order.
        /// </summary>
        public IEnumerable<MassSpectrumDataPoint> ToSpectrum(bool isSortByMz) {

            var workSpectrum = Enumerable
                                    .Range(0, Mz10MuList.Count)
                                    .Select(x => new MassSpectrumDataPoint {
                                                                        Mz_0_0001u = MzConverter.From10muTo100uu(Mz10MuList[x]),
                                                                        Intensity = GetIntensity(x),
                                                                        IsSaturate = IsSaturatedIntensity(x),
                                                                        IsDecchiage = IsDecchiageIntensity(x)
                                                                    });

            if (isSortByMz == false) {
                return workSpectrum;
            }

            var sortedSpectrum = workSpectrum.OrderBy(x => x.Mz_0_0001u);

            return sortedSpectrum;
        }
    }

    /// <summary>
    /// GMNTレプリケーションデータ
    /// ＷＳへ送信するデータモデル
    /// </summary>
    public sealed partial class CentroidSpectrumDisplayData : pb::IMessage<CentroidSpectrumDisplayData> {
        /// <summary>
        /// Both slots start as empty spectra with event number 0. This runs in every constructor,
        /// including parsing, before any copy or read fills the fields.
        /// </summary>
        partial void OnConstruction() {
            CentroidGraph1 = new Calvetix.MIVILIA.CentroidSpectrum();
            CentroidGraph2 = new Calvetix.MIVILIA.CentroidSpectrum();
            EventNoGraph1 = 0;
            EventNoGraph2 = 0;
        }

        /// <summary>
        /// A clone is returned, so changes made by the caller do not reach the stored spectrum. Any
        /// index other than the two PortType values throws.
        /// </summary>
        public CentroidSpectrum GetSpectrum(int displayIndex) {
            switch (displayIndex) {
                case (int)PortType.GRAPH1:
                    return CentroidGraph1.Clone();
                case (int)PortType.GRAPH2:
                    return CentroidGraph2.Clone();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public int GetActualEventNo(int displayIndex) {
            switch (displayIndex) {
                case (int)PortType.GRAPH1:
                    return EventNoGraph1;
                case (int)PortType.GRAPH2:
                    return EventNoGraph2;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only the slots whose incoming spectrum has data are replaced, each together with its
        /// event number. An empty incoming slot leaves the current spectrum and event number in
        /// place.
        /// </summary>
        public void SetSpectrum(CentroidSpectrumDisplayData centroidSpectra) {
            if (centroidSpectra.CentroidGraph1.HasData()) {
                CentroidGraph1 = centroidSpectra.CentroidGraph1.Clone();
                EventNoGraph1 = centroidSpectra.EventNoGraph1;
            }
            if (centroidSpectra.CentroidGraph2.HasData()) {
                CentroidGraph2 = centroidSpectra.CentroidGraph2.Clone();
                EventNoGraph2 = centroidSpectra.EventNoGraph2;
            }
        }

        /// <summary>
        /// Stores a clone and leaves the event number alone; SetActualEventNo sets that separately.
        /// </summary>
        public void SetSpectrum(int displayIndex, CentroidSpectrum centroid) {
            switch (displayIndex) {
                case (int)PortType.GRAPH1:
                    CentroidGraph1 = centroid.Clone();
                    break;
                case (int)PortType.GRAPH2:
                    CentroidGraph2 = centroid.Clone();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        public void SetActualEventNo(int displayIndex,int eventNo){
            switch (displayIndex) {
                case (int)PortType.GRAPH1:
                    EventNoGraph1 = eventNo;
                    break;
                case (int)PortType.GRAPH2:
                    EventNoGraph2 = eventNo;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Clears the existing spectra in place rather than replacing them. Clear also drops each
        /// spectrum's cached m/z array, so the next lookup reads the list again.
        /// </summary>
        public void ResetCentroidSpectrum() {

            CentroidGraph1.Clear();
            CentroidGraph2.Clear();
            EventNoGraph1 = 0;
            EventNoGraph2 = 0;
        }

    }

    #endregion
}
