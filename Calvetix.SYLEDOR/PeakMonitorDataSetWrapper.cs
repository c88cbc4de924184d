/*
 * Decodes one peak-monitor event from a protobuf message into m/z-aligned profile arrays, with and
 * without the front and behind margins, and derives centroids and peak widths from them.
 * SetByteString is the entry point: it parses the bytes and calls CreateList to rebuild the m/z
 * grid when the mass layout changes. It then strips saturation flags from the raw intensities,
 * runs the centroid converter over the margined profile, and picks three centroids: largest
 * converter intensity, highest peak-top point and nearest to the range center. Widths at 30% and
 * 50% are computed only for 1 to 20 centroids. All of this runs under one static lock shared by
 * every instance, and copies go through the serialized bytes so each copy recomputes its own
 * derived arrays.
 */
using Google.Protobuf;
using Calvetix.Converter.Mass;
using Calvetix.Converter.MassSpectrumConverters;
using Calvetix.SYLEDOR.Device;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Every public property holds the result of the last SetByteString call; before the first call
    /// the arrays are empty and the m/z properties come from the default message below.
    /// </summary>
    public class PeakMonitorDataSetWrapper
    {
        /// <summary>
        /// Static, so SetByteString and CreateList on different instances, for example different
        /// events, also wait for each other.
        /// </summary>
        private static readonly object _object = new object();
        /// <summary>
        /// Upper bound on the centroid count for which widths and shape factors are computed.
        /// </summary>
        private static readonly int _maxCalculateCentroidCount = 20;
        /// <summary>
        /// Step between neighbouring points in 10mu, set only by CreateList. The default message
        /// has a point count of 0, so the first message with points always counts as a mass change
        /// and runs CreateList before SetByteString divides by this value.
        /// </summary>
        private uint _delta10muPerPoint = default;

        public double StartMz_u
        {
            // Start of the method range in u, past the front margin; with the defaults (8750 +
            // 1000) * 0.01 gives 97.5.
            get { return (this._peakMonitorData.StartMz10Mu + this._peakMonitorData.FrontMzMargin10Mu) * 0.01; }
        }
        public double MeasuredStartMz_u
        {
            // Start of the whole scan in u, margin included; 87.5 with the defaults.
            get { return this._peakMonitorData.StartMz10Mu * 0.01; }
        }
        public double FrontMarginMz_u
        {
            get { return this._peakMonitorData.FrontMzMargin10Mu * 0.01; }
        }

        public double EndMz_u
        {
            // End of the method range in u, before the behind margin; with the defaults (10350 -
            // 100) * 0.01 gives 102.5.
            get { return (this._peakMonitorData.EndMz10Mu - this._peakMonitorData.BehindMzMargin10Mu) * 0.01; }
        }
        public double MeasuredEndMz_u
        {
            get { return this._peakMonitorData.EndMz10Mu * 0.01; }
        }
        public double BehindMarginMz_u
        {
            get { return this._peakMonitorData.BehindMzMargin10Mu * 0.01; }
        }
        public double CenterMz_u
        {
            // Midpoint of the method range and the target for NearestTargetCentroid; 100 with the
            // defaults.
            get { return (this.StartMz_u + this.EndMz_u) / 2; }
        }

        /// <summary>
        /// Set only from points inside the method range, so saturation in the margins alone leaves
        /// it false.
        /// </summary>
        public bool IsAnyPointSaturated
        {
            get; private set;
        } = false;

        public uint MeasurementPoint
        {
            get { return this._peakMonitorData.MeasurementPoint; }
        }

        /// <summary>
        /// The three FWHM and three PSEF values belong to the chosen centroids and stay 0 when the
        /// width loop is skipped or no peak matches.
        /// </summary>
        public double MaxAreaValuePeakFWHM
        {
            get; private set;
        } = default;
        public double MaxPeakTopIntensityFWHM
        {
            get; private set;
        } = default;
        public double NearestTargetPeakFWHM
        {
            get; private set;
        } = default;

        public double MaxAreaValuePeakPSEF
        {
            get; private set;
        } = default;
        public double MaxPeakTopIntensityPSEF
        {
            get; private set;
        } = default;
        public double NearestTargetPeakPSEF
        {
            get; private set;
        } = default;
        /// <summary>
        /// Passed to the converter truncated to int and to the width calculator as a float.
        /// </summary>
        public float BaseLevelIntensity { get; private set; } = default;
        /// <summary>
        /// Placeholder layout until the first message arrives; with 10 points per mass the step is
        /// 10 per point, spanning 87.5 to 103.5 u.
        /// </summary>
        private PeakMonitorData _peakMonitorData = new PeakMonitorData
        {
            StartMz10Mu = 8750,
            EndMz10Mu = 10350,
            FrontMzMargin10Mu = 1000,
            BehindMzMargin10Mu = 100,
            MeasurementPointPerMass = 10,
            RepeatCount = 1000,
            AcquisitionCount = 2,
            MeasurementPoint = 0,
        };
        /// <summary>
        /// Method-range grid built by CreateList; ProfileMzList_u holds the same points in u.
        /// </summary>
        public uint[] ProfileMzList_10mu { get; private set; } = new uint[] { };

        public double[] ProfileMzList_u { get; private set; } = new double[] { };

        public uint[] ProfileMzListWithMargin_10mu { get; private set; } = new uint[] { };

        /// <summary>
        /// Raw values as received, each one still carrying its saturation flag bit.
        /// </summary>
        public uint[] ProfileIntensityIncludeFlagListWithMargin { get; private set; } = new uint[] { };

        public uint[] ProfileIntensityList { get; private set; } = new uint[] { };

        /// <summary>
        /// Flag-stripped values over the full scan, index aligned with
        /// ProfileMzListWithMargin_10mu.
        /// </summary>
        public uint[] ProfileIntensityListWithMargin { get; private set; } = new uint[] { };

        /// <summary>
        /// Aligned with ProfileIntensityList; the margined variant is aligned with the raw list.
        /// </summary>
        public bool[] IsSaturatedList { get; private set; } = new bool[] { };
        public bool[] IsSaturatedListWithMargin { get; private set; } = new bool[] { };

        /// <summary>
        /// m/z in u and intensity of the highest profile point inside the method range.
        /// </summary>
        public (double, uint) MaxPeakTopProfile { get; private set; } = (default, default);

        /// <summary>
        /// For each kept centroid, the m/z and flag-stripped intensity of the profile point at its
        /// center index, in the same order as CentroidMzList_u.
        /// </summary>
        public IList<(double, uint)> PeakTopProfileList { get; private set; } = new List<(double, uint)>();

        /// <summary>
        /// Center index relative to the method range, so it indexes ProfileIntensityList and
        /// ProfileMzList_u.
        /// </summary>
        public IList<int> PeakTopProfileIndexList { get; private set; } = new List<int>();

        public IList<double> CentroidMzList_u { get; private set; } = new List<double>();

        public IList<uint> CentroidIntensityList { get; private set; } = new List<uint>();

        /// <summary>
        /// Centroid with the largest intensity reported by the converter.
        /// </summary>
        public (double, uint) MaxAreaValueCentroid { get; private set; } = (default, default);

        /// <summary>
        /// Centroid whose profile point at its center is highest; it stores the converter
        /// intensity, not that profile value.
        /// </summary>
        public (double, uint) MaxPeakTopCentroid { get; private set; } = (default, default);

        /// <summary>
        /// Centroid closest in m/z to CenterMz_u.
        /// </summary>
        public (double, uint) NearestTargetCentroid { get; private set; } = (default, default);

        /// <summary>
        /// One 50% width per centroid, filled only when there are 1 to 20 centroids;
        /// PeakShapeEvaluationFactor follows the same order.
        /// </summary>
        public IList<PeakWidth> FullWidthAtHalfMaximum { get; private set; } = new List<PeakWidth>();

        public IList<double> PeakShapeEvaluationFactor { get; private set; } = new List<double>();

        /// <summary>
        /// Passed to the converter parameter on every SetByteString call.
        /// </summary>
        public bool IsDecchiage { get; private set; } = true;

        public PeakMonitorDataSetWrapper()
        {
        }

        /// <summary>
        /// Copies by round trip through the message bytes plus base level and flag, so no derived
        /// array is shared with the source and all are recomputed here.
        /// </summary>
        public PeakMonitorDataSetWrapper(PeakMonitorDataSetWrapper other)
        {
            this.SetByteString(other.GetByteString(), other.BaseLevelIntensity, other.IsDecchiage);
        }

        public PeakMonitorDataSetWrapper Clone()
        {
            return new PeakMonitorDataSetWrapper(this);
        }

        /// <summary>
        /// Only the message is serialized; derived arrays, base level and flag are not included.
        /// </summary>
        public ByteString GetByteString()
        {
            return this._peakMonitorData.ToByteString();
        }

        /// <summary>
        /// Replaces the whole state of this event under the static lock.
        /// </summary>
        public void SetByteString(ByteString bytes, float baseLevelIntensity, bool isDecchiage)
        {
            lock (_object)
            {
                // These two are stored before parsing, so if ParseFrom throws on bad bytes they
                // keep the new values while everything else keeps the old state.
                this.BaseLevelIntensity = baseLevelIntensity;
                this.IsDecchiage = isDecchiage;

                var willSetPeakMonitorData = PeakMonitorData.Parser.ParseFrom(bytes);
                // The m/z grid is rebuilt only when start, end, margins, points per mass or point
                // count changes, or when the stored point count disagrees with the number of
                // intensities received.
                var isMassInfoChanged = this._peakMonitorData.StartMz10Mu != willSetPeakMonitorData.StartMz10Mu ||
                                        this._peakMonitorData.EndMz10Mu != willSetPeakMonitorData.EndMz10Mu ||
                                        this._peakMonitorData.FrontMzMargin10Mu != willSetPeakMonitorData.FrontMzMargin10Mu ||
                                        this._peakMonitorData.BehindMzMargin10Mu != willSetPeakMonitorData.BehindMzMargin10Mu ||
                                        this._peakMonitorData.MeasurementPointPerMass != willSetPeakMonitorData.MeasurementPointPerMass ||
                                        this._peakMonitorData.MeasurementPoint != willSetPeakMonitorData.MeasurementPoint ||
                                        this._peakMonitorData.MeasurementPoint != (uint)willSetPeakMonitorData.IntensityList.Count;

                // Must be replaced before CreateList, which reads the layout from this field.
                this._peakMonitorData = willSetPeakMonitorData;

                if (isMassInfoChanged)
                {
                    // CreateList sets the intensity and saturation arrays to null; one of the two
                    // branches below always replaces them.
                    this.CreateList();
                }

                // With no points every derived value is reset to empty or 0, which also replaces
                // the nulls left by CreateList so that callers can read Length.
                if (this._peakMonitorData.MeasurementPoint == 0)
                {
                    this.ProfileMzList_10mu = new uint[] { };
                    this.ProfileMzList_u = new double[] { };
                    this.ProfileMzListWithMargin_10mu = new uint[] { };
                    this.ProfileIntensityList = new uint[] { };
                    this.ProfileIntensityListWithMargin = new uint[] { };
                    this.ProfileIntensityIncludeFlagListWithMargin = new uint[] { };
                    this.IsSaturatedList = new bool[] { };
                    this.IsSaturatedListWithMargin = new bool[] { };
                    this.IsAnyPointSaturated = false;
                    this.MaxPeakTopProfile = (0, 0);

                    this.CentroidMzList_u.Clear();
                    this.CentroidIntensityList.Clear();
                    this.PeakTopProfileIndexList.Clear();
                    this.PeakTopProfileList.Clear();
                    this.MaxAreaValueCentroid = (0, 0);
                    this.MaxPeakTopCentroid = (0, 0);
                    this.NearestTargetCentroid = (0, 0);
                    this.FullWidthAtHalfMaximum.Clear();
                    this.PeakShapeEvaluationFactor.Clear();

                    this.MaxPeakTopIntensityFWHM = 0;
                    this.MaxPeakTopIntensityPSEF = 0;
                    this.MaxAreaValuePeakFWHM = 0;
                    this.MaxAreaValuePeakPSEF = 0;
                    this.NearestTargetPeakFWHM = 0;
                    this.NearestTargetPeakPSEF = 0;
                }
                else
                {
                    Trace.Assert(0 < this._peakMonitorData.MeasurementPoint);
                    // Copy of the raw values, flag bits included.
                    this.ProfileIntensityIncludeFlagListWithMargin = this._peakMonitorData.IntensityList.ToArray();
                    // Margins are converted from 10mu to point counts using the step computed by
                    // CreateList, so CreateList must have run at least once before this line. With
                    // the defaults, 100 / 10 gives 10 per point, so a front margin of 1000 is 100
                    // points and a behind margin of 100 is 10 points.
                    int frontMarginPoints = (int)(this._peakMonitorData.FrontMzMargin10Mu / this._delta10muPerPoint);
                    int behindMarginPoints = (int)(this._peakMonitorData.BehindMzMargin10Mu / this._delta10muPerPoint);
                    // With the defaults and 160 points (1600 / 10), 160 - 100 - 10 gives 50 method
                    // points covering 97.5 to 102.4 u.
                    int methodProfilePoints = (int)this._peakMonitorData.MeasurementPoint - frontMarginPoints - behindMarginPoints;

                    this.IsSaturatedListWithMargin = new bool[this.ProfileIntensityIncludeFlagListWithMargin.Length];
                    this.IsSaturatedList = new bool[methodProfilePoints];
                    this.ProfileIntensityList = new uint[methodProfilePoints];
                    this.IsAnyPointSaturated = false;
                    (int index, uint profile) maxProfile = (0, 0);

                    // One pass strips the saturation flag from every raw point and, for points
                    // inside the method range, fills the unmargined arrays at index minus front
                    // margin. It also tracks the highest point, keeping the first one on ties.
                    this.ProfileIntensityListWithMargin = this.ProfileIntensityIncludeFlagListWithMargin.Select((x, index) =>
                    {
                        // The mask clears the flag bit and leaves the intensity; the flag test
                        // reads that bit alone.
                        var withoutFlag = x & ConstValue.SQCLRAWDATA_MASK_SATURATE;
                        var isSaturate = (x & ConstValue.SQCLRAWDATA_FLAG_SATURATE) != 0;
                        this.IsSaturatedListWithMargin[index] = isSaturate;

                        // Same as frontMarginPoints <= index < frontMarginPoints +
                        // methodProfilePoints; with the defaults, indexes 100 to 149.
                        if (frontMarginPoints - 1 < index && index < methodProfilePoints + frontMarginPoints)
                        {
                            var x_after_subtract_index = index - frontMarginPoints;

                            this.ProfileIntensityList[x_after_subtract_index] = withoutFlag;
                            this.IsSaturatedList[x_after_subtract_index] = isSaturate;
                            this.IsAnyPointSaturated |= isSaturate;

                            //最大プロファイルポイントを求める
                            if (maxProfile.profile < withoutFlag)
                            {
                                maxProfile = (x_after_subtract_index, withoutFlag);
                            }
                        }

                        // Select is lazy, so ToArray is what actually runs this lambda and fills
                        // the saturation and unmargined arrays.
                        return withoutFlag;
                    }).ToArray();

                    // If no point inside the range is above zero, index 0 is used, so the method
                    // range must hold at least one point for this lookup.
                    Trace.Assert(maxProfile.index < this.ProfileMzList_u.Length);
                    Trace.Assert(maxProfile.index < this.ProfileIntensityList.Length);
                    // ProfileMzList_u and ProfileIntensityList both have methodProfilePoints
                    // entries when the grid matches the message, so one index serves both.
                    this.MaxPeakTopProfile = (this.ProfileMzList_u[maxProfile.index], this.ProfileIntensityList[maxProfile.index]);

                    // BaseLevel truncates toward zero, so a base level of 12.9 becomes 12.
                    ProfileToCentroidConverter.ConvertParameter parameter = new ProfileToCentroidConverter.ConvertParameter()
                    {
                        BaseLevel = (int)this.BaseLevelIntensity,
                        IsDecchiage = this.IsDecchiage,
                    };

                    // These are cleared here and filled again only from peaks kept by the filter
                    // below.
                    this.CentroidMzList_u.Clear();
                    this.CentroidIntensityList.Clear();
                    this.PeakTopProfileIndexList.Clear();
                    this.PeakTopProfileList.Clear();
                    this.MaxAreaValueCentroid = (0, 0);
                    this.MaxPeakTopCentroid = (0, 0);
                    this.NearestTargetCentroid = (0, 0);

                    // Profile value at the center of the best peak-top centroid so far, compared
                    // against each new peak's profile value.
                    var max_value_of_profile_intensity_list = 0u;

                    // The peaks are found on the full margined profile so that peaks near the
                    // range edges keep their neighbouring points. Results are then filtered back
                    // to the method range by both m/z and index.
                    var peakResults = ProfileToCentroidConverter.Convert(
                        this.ProfileIntensityListWithMargin,
                        this.IsSaturatedListWithMargin,
                        parameter);

                    foreach (var peakResult in peakResults)
                    {
                        // Peak center is in points; the step per point and the converter factor turn
                        // it into 10mu, which is divided by 100 below to give u relative to the
                        // measured start, margins included.
                        var delta_mass_mu = peakResult.Center * (float)this._delta10muPerPoint * ProfileToCentroidConverter.MassDivisionFactorOfMz;
                        // With a front margin of 100 points, a center index of 130 maps to 30 in
                        // the method range.
                        int centerIndex = (int)peakResult.CenterIndex - frontMarginPoints;
                        // With the defaults, a delta of 1000 in 10mu gives 87.5 + 10 = 97.5 u, the
                        // first m/z inside the method range.
                        var centroidMz_u = this.MeasuredStartMz_u + delta_mass_mu / 100d;

                        // A peak is kept only if both its m/z and its shifted center index fall
                        // inside the method range.
                        if (this.StartMz_u <= centroidMz_u &&
                            centroidMz_u < this.EndMz_u &&
                            0 <= centerIndex &&
                            centerIndex < this.ProfileIntensityList.Length)
                        {
                            var intensity = peakResult.Intensity;
                            this.CentroidMzList_u.Add(centroidMz_u);           // m/z
                            this.CentroidIntensityList.Add(intensity);        // intensity
                            // Each centroid intensity from the converter is compared with the
                            // current maximum; on a tie the earlier peak is kept.
                            if (this.MaxAreaValueCentroid.Item2 < intensity)
                            {
                                this.MaxAreaValueCentroid = (centroidMz_u, intensity);
                            }

                            // Appended in step with the centroid lists, so the same index
                            // addresses all four lists.
                            this.PeakTopProfileIndexList.Add(centerIndex);    // data index

                            // Uses the unshifted center index, because both arrays here include
                            // the margins.
                            var x_pos = MzConverter.From10muTo1u(this.ProfileMzListWithMargin_10mu[peakResult.CenterIndex]);
                            var y_intensity = this.ProfileIntensityListWithMargin[peakResult.CenterIndex];
                            this.PeakTopProfileList.Add((x_pos, y_intensity));

                            // ピークトップ強度が最大となるピーク位置を算出
                            if (max_value_of_profile_intensity_list < y_intensity)
                            {
                                max_value_of_profile_intensity_list = this.ProfileIntensityListWithMargin[peakResult.CenterIndex];
                                // Strict comparison, so on equal profile values the earlier peak
                                // stays chosen.
                                this.MaxPeakTopCentroid = (centroidMz_u, intensity);
                            }

                            // 検索対象動作点に一番近いピーク位置を算出する
                            if (Math.Abs(centroidMz_u - this.CenterMz_u) < Math.Abs(this.NearestTargetCentroid.Item1 - this.CenterMz_u))
                            {
                                // The target starts at m/z 0, so the first kept peak with a
                                // positive m/z replaces it; on equal distances the earlier peak is
                                // kept.
                                this.NearestTargetCentroid = (centroidMz_u, intensity);
                            }
                        }
                    }

                    // Reset on every call so that values from a previous message never survive a
                    // skipped width loop.
                    this.FullWidthAtHalfMaximum.Clear();
                    this.PeakShapeEvaluationFactor.Clear();

                    this.MaxPeakTopIntensityFWHM = 0;
                    this.MaxPeakTopIntensityPSEF = 0;
                    this.MaxAreaValuePeakFWHM = 0;
                    this.MaxAreaValuePeakPSEF = 0;
                    this.NearestTargetPeakFWHM = 0;
                    this.NearestTargetPeakPSEF = 0;

                    // Width and shape are computed only for 1 to 20 centroids; above that all
                    // widths stay empty and every FWHM and PSEF stays 0.
                    if (0 < this.CentroidIntensityList.Count && this.CentroidIntensityList.Count <= _maxCalculateCentroidCount)
                    {
                        //peakの幅・形状を計算. ループは重くなるのでやらなくて良いものを間引いて計算している.
                        foreach (var peakMzUAndIndex in this.PeakTopProfileList.Select((peakTopProfileMz_u, index) => (peakTopProfileMz_u, index)))
                        {
                            // The index pairs each peak-top entry with the centroid lists, which
                            // were appended together above.
                            var index = peakMzUAndIndex.index;
                            var currentCentroidMz_u = this.CentroidMzList_u[index];
                            var currentCentroidIndex = this.PeakTopProfileIndexList[index];
                            // The order fixes the results: widths[0] is the 30% width and
                            // widths[1] is the 50% width.
                            var percents = new[] { 30f, 50f };

                            //幅は狭い方が正義だろうということで、下限30%として計算する
                            //形状計算には「半値幅」が必要なので, 50%値は別途計算しておく
                            var widths = PeakWidthCalculator.CalculateFullWidthAtNPercent(currentCentroidMz_u,
                                                                                          this.ProfileMzList_u,
                                                                                          this.ProfileIntensityList,
                                                                                          new[] { currentCentroidIndex },
                                                                                          new[] { this.CentroidIntensityList[index] },
                                                                                          this.BaseLevelIntensity,
                                                                                          percents);

                            var any_peak_width = widths[0];
                            var any_peak_width_fwhm = widths[1];

                            // Every centroid gets an entry here, including ones that match none of
                            // the three chosen centroids.
                            this.FullWidthAtHalfMaximum.Add(any_peak_width_fwhm);

                            // PSEF is the 30% width divided by the 50% width, so a value at or
                            // above 1 means the base is broader than the half height; for example
                            // 0.6 / 0.4 gives 1.5. If the 30% width is effectively zero, the
                            // factor is 0.
                            var peakShapeEvaluationFactor = any_peak_width.fullWidth > double.Epsilon ? any_peak_width.fullWidth / any_peak_width_fwhm.fullWidth : 0;
                            this.PeakShapeEvaluationFactor.Add(peakShapeEvaluationFactor);

                            // Peaks are matched back to the selected centroids by m/z within 1e-5
                            // u. If two peaks are that close, the later one overwrites the
                            // earlier.
                            if (Math.Abs(currentCentroidMz_u - this.MaxPeakTopCentroid.Item1) <= 1e-5)
                            {
                                // The three selected centroids hold m/z values taken from this
                                // same list, so the exact match is within this tolerance.
                                this.MaxPeakTopIntensityFWHM = any_peak_width_fwhm.fullWidth;
                                this.MaxPeakTopIntensityPSEF = peakShapeEvaluationFactor;
                            }

                            if (Math.Abs(currentCentroidMz_u - this.MaxAreaValueCentroid.Item1) <= 1e-5)
                            {
                                this.MaxAreaValuePeakFWHM = any_peak_width_fwhm.fullWidth;
                                this.MaxAreaValuePeakPSEF = peakShapeEvaluationFactor;
                            }

                            if (Math.Abs(currentCentroidMz_u - this.NearestTargetCentroid.Item1) <= 1e-5)
                            {
                                this.NearestTargetPeakFWHM = any_peak_width_fwhm.fullWidth;
                                this.NearestTargetPeakPSEF = peakShapeEvaluationFactor;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This builds the m/z grid for the current settings and drops the intensity and saturation
        /// arrays, which SetByteString then fills again. It shares the static lock with
        /// SetByteString, so the lock is taken again while already held on the same thread.
        /// </summary>
        private void CreateList()
        {
            lock (_object)
            {
                // The divisor of the next line must be positive.
                Trace.Assert(0 < this._peakMonitorData.MeasurementPointPerMass, "MeasurementPointPerMass");

                // Integer division: points per mass above 100 gives a step of 0 and fails the
                // assert that follows, and values that do not divide 100 evenly round the step
                // down, for example 30 gives 3.
                this._delta10muPerPoint = 100 /* 1u = 100 10mu */ / this._peakMonitorData.MeasurementPointPerMass;

                Trace.Assert(0 < this._delta10muPerPoint, "_delta10muPerPoint");

                // With no points, both margins are treated as 0 so that methodProfilePoints does
                // not go negative.
                int frontMarginPoints = 0 < this._peakMonitorData.MeasurementPoint ? (int)(this._peakMonitorData.FrontMzMargin10Mu / this._delta10muPerPoint) : 0;
                int behindMarginPoints = 0 < this._peakMonitorData.MeasurementPoint ? (int)(this._peakMonitorData.BehindMzMargin10Mu / this._delta10muPerPoint) : 0;
                // With points present, the margins in points must not exceed the point count.
                int methodProfilePoints = (int)this._peakMonitorData.MeasurementPoint - frontMarginPoints - behindMarginPoints;

                Trace.Assert(0 <= methodProfilePoints);

                // One grid entry per point starting at the measured start; with the defaults 8750,
                // 8760 and so on up to 10340.
                this.ProfileMzListWithMargin_10mu = Enumerable.Range(0, (int)this._peakMonitorData.MeasurementPoint).Select(
                    n => this._peakMonitorData.StartMz10Mu + (uint)n * this._delta10muPerPoint).ToArray();

                // With the defaults, entries 100 to 149, which are 9750 to 10240 in 10mu.
                this.ProfileMzList_10mu = this.ProfileMzListWithMargin_10mu.Skip(frontMarginPoints).Take(methodProfilePoints).ToArray();

                this.ProfileMzList_u = this.ProfileMzList_10mu.Select(x => MzConverter.From10muTo1u(x)).ToArray();

                // These stay null until SetByteString refills them or, for zero points, replaces
                // them with empty arrays.
                this.ProfileIntensityList = null;
                this.ProfileIntensityListWithMargin = null;
                this.ProfileIntensityIncludeFlagListWithMargin = null;

                this.CentroidMzList_u.Clear();
                this.CentroidIntensityList.Clear();
                this.PeakTopProfileIndexList.Clear();
                this.PeakTopProfileList.Clear();
                // NearestTargetCentroid and the FWHM and PSEF values are not reset here;
                // SetByteString resets them after this returns.
                this.MaxAreaValueCentroid = (0, 0);

                this.FullWidthAtHalfMaximum.Clear();

                this.IsSaturatedList = null;
                this.IsSaturatedListWithMargin = null;
                this.IsAnyPointSaturated = false;
                this.MaxPeakTopCentroid = (0, 0);
            }
        }
    }
}
