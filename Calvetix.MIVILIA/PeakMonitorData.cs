/*
 * Turns one serialized peak-monitor reading into a profile on an m/z axis, then into centroids,
 * peak tops and peak-shape figures, and holds eight such readings, one per event. SetByteString
 * parses the protobuf bytes and rebuilds the axes through CreateList when the acquisition layout
 * changes. It then splits each intensity word into a value and a saturation flag, trims the front
 * and behind margins, and passes the full with-margin profile to the centroid converter. Centroids
 * that fall inside the trimmed window are ranked by area, by profile peak top and by nearness to
 * the window centre, and their widths at 30 and 50 percent are computed. All recomputation runs
 * under one static lock. PeakMonitorDataMSNTWrapper sends each event of a data set to its slot by
 * event number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Google.Protobuf;
using Calvetix.Converter.Mass;
using Calvetix.Converter.MassSpectrumConvertersByMSPPP;
using Calvetix.Converter.MassSpectrumConverters;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Holds one reading's protobuf message together with the data derived from it; SetByteString
    /// replaces or refills the public arrays and lists, so readers see the result of the last call.
    /// </summary>
    public class PeakMonitorDataSetMSNTWrapper
    {
        /// <summary>
        /// Static, so one lock serializes SetByteString and CreateList across every instance, not
        /// per object; CreateList takes it again while SetByteString holds it, which C# lock allows
        /// on the same thread.
        /// </summary>
        private static readonly object _object = new object();
        /// <summary>
        /// Upper bound on the centroid count for which peak widths are computed; with 0 or more
        /// than 20 kept centroids the width and factor lists stay empty and the six width and
        /// factor values stay 0.
        /// </summary>
        private static readonly int _maxCalculateCentroidCount = 20;
        /// <summary>
        /// Layout used before any reading is set, with m/z in 0.01 u steps: 87.50 to 103.50 u
        /// measured, margins of 10.00 u in front and 1.00 u behind, so the method window is 97.5 to
        /// 102.5 u. MeasurementPoint starts at 0, so a first reading with any points forces the
        /// axes to be rebuilt.
        /// </summary>
        private Device.PeakMonitorData _peakMonitorData = new Device.PeakMonitorData()
        {
            StartMz10Mu = 8750,
            EndMz10Mu = 10350,
            FrontMzMargin10Mu = 1000,
            BehindMzMargin10Mu = 100,
            MeasurementPointPerMass = 10,
            RepeatCount = 1000,
            AcquisitionCount = 2,
            MeasurementPoint = 0
        };

        /// <summary>
        /// Width of one profile point in 0.01 u, set by CreateList as 100 /
        /// MeasurementPointPerMass; 10 points per mass gives 10, i.e. 0.1 u per point.
        /// SetByteString uses it to turn the margins into point counts.
        /// </summary>
        private double _delta10muPerPoint;

        /// <summary>
        /// Start of the method window: measured start plus front margin, e.g. (8750 + 1000) * 0.01
        /// = 97.5 u. Centroids below this are dropped.
        /// </summary>
        public double StartMz_u => (_peakMonitorData.StartMz10Mu +
                           _peakMonitorData.FrontMzMargin10Mu) * 0.01;
        public double MeasuredStartMz_u => _peakMonitorData.StartMz10Mu * 0.01;
        public double FrontMarginMz_u => _peakMonitorData.FrontMzMargin10Mu * 0.01;
        /// <summary>
        /// End of the method window: measured end minus behind margin, e.g. (10350 - 100) * 0.01 =
        /// 102.5 u. Centroids at or above it are dropped.
        /// </summary>
        public double EndMz_u => (_peakMonitorData.EndMz10Mu -
                          _peakMonitorData.BehindMzMargin10Mu) * 0.01;
        public double MeasuredEndMz_u => _peakMonitorData.EndMz10Mu * 0.01;
        public double BehindMarginMz_u => _peakMonitorData.BehindMzMargin10Mu * 0.01;

        /// <summary>
        /// Midpoint of the method window (100.0 u with the defaults) and the reference for
        /// NearestTargetCentroid.
        /// </summary>
        public double CenterMz_u => (StartMz_u + EndMz_u) / 2;
        /// <summary>
        /// Axis of the margin-trimmed profile in 0.01 u, parallel to ProfileIntensityList; when
        /// start and end m/z are equal it holds the plain point indices instead.
        /// </summary>
        public double[] ProfileMzList_10mu { get; private set; } = new double[0];
        public double[] ProfileMzList_u { get; private set; } = new double[0];
        /// <summary>
        /// Axis over every measured point including both margins; the converter's CenterIndex
        /// indexes into it.
        /// </summary>
        public double[] ProfileMzListWithMargin_10mu { get; private set; } = new double[0];

        /// <summary>
        /// Raw intensity words as received, still carrying the saturation flag.
        /// </summary>
        public uint[] ProfileIntensityIncludeFlagListWithMargin { get; private set; } = new uint[0];
        /// <summary>
        /// Masked intensities of the method window only, parallel to ProfileMzList_u and
        /// IsSaturatedList.
        /// </summary>
        public uint[] ProfileIntensityList { get; private set; } = new uint[0];
        public uint[] ProfileIntensityListWithMargin { get; private set; } = new uint[0];
        public bool[] IsSaturatedList { get; private set; } = new bool[0];
        public bool[] IsSaturatedListWithMargin { get; private set; } = new bool[0];
        public bool IsAnyPointSaturated { get; private set; }
        public uint MeasurementPoint => _peakMonitorData.MeasurementPoint;
        /// <summary>
        /// Highest masked intensity inside the method window and its m/z; the first point wins on
        /// ties, and if all points are zero it is the window's first point.
        /// </summary>
        public (double Mz, uint Intensity) MaxPeakTopProfile { get; private set; } = (0.0, 0);

        /// <summary>
        /// Parallel to CentroidMzList_u and PeakTopProfileIndexList: for each kept centroid, the
        /// profile m/z and masked intensity at the converter's CenterIndex.
        /// </summary>
        public IList<(double Mz, uint Intensity)> PeakTopProfileList { get; private set; } = new List<(double Mz, uint Intensity)>();
        /// <summary>
        /// Centroid centres as indices into the trimmed profile, i.e. the with-margin index minus
        /// the front margin points.
        /// </summary>
        public IList<Int32> PeakTopProfileIndexList { get; private set; } = new List<Int32>();

        public IList<double> CentroidMzList_u { get; private set; } = new List<double>();
        public IList<uint> CentroidIntensityList { get; private set; } = new List<uint>();
        /// <summary>
        /// MaxAreaValueCentroid has the largest centroid intensity, MaxPeakTopCentroid the largest
        /// profile intensity at its centre index, and NearestTargetCentroid the m/z closest to
        /// CenterMz_u; each is (0.0, 0) when no centroid was kept.
        /// </summary>
        public (double Mz, uint Intensity) MaxAreaValueCentroid { get; private set; } = (0.0, 0);
        public (double Mz, uint Intensity) MaxPeakTopCentroid { get; private set; } = (0.0, 0);
        public (double Mz, uint Intensity) NearestTargetCentroid { get; private set; } = (0.0, 0);

        /// <summary>
        /// Width at 50 percent for each centroid, in the same order as CentroidMzList_u; filled
        /// only when 1 to 20 centroids were kept.
        /// </summary>
        public IList<PeakWidth> FullWidthAtHalfMaximum { get; private set; } = new List<PeakWidth>();
        /// <summary>
        /// Ratio of the width at 30 percent to the width at 50 percent for each centroid, in the
        /// same order; 0 when the 30 percent width is not above double.Epsilon.
        /// </summary>
        public IList<double> PeakShapeEvaluationFactor { get; private set; } = new List<double>();
        public double MaxAreaValuePeakFWHM { get; private set; }
        public double MaxPeakTopIntensityFWHM { get; private set; }
        public double NearestTargetPeakFWHM { get; private set; }
        public double MaxAreaValuePeakPSEF { get; private set; }
        public double MaxPeakTopIntensityPSEF { get; private set; }
        public double NearestTargetPeakPSEF { get; private set; }

        public BaseLevelData BaseLevel { get; private set; } = new BaseLevelData();


        /// <summary>
        /// Stored by SetByteString and passed on by the copy constructor; nothing else in this
        /// class reads it.
        /// </summary>
        public bool IsDecchiage { get; private set; } = true;
        public PeakMonitorDataSetMSNTWrapper()
        {
        }

        /// <summary>
        /// Copies by serializing the other reading and parsing it again, so all derived data is
        /// recomputed under the lock instead of being copied field by field.
        /// </summary>
        public PeakMonitorDataSetMSNTWrapper(PeakMonitorDataSetMSNTWrapper other)
        {
            SetByteString(other.GetByteString(), other.BaseLevel, other.IsDecchiage);
        }

        public PeakMonitorDataSetMSNTWrapper Clone()
        {
            return new PeakMonitorDataSetMSNTWrapper(this);
        }

        /// <summary>
        /// Serializes the current message, intensity list included, in a form SetByteString
        /// accepts.
        /// </summary>
        public ByteString GetByteString()
        {
            return _peakMonitorData.ToByteString();
        }

        /// <summary>
        /// Clears the saturation flags and every peak value derived from a reading.
        /// </summary>
        private void ClearPeaks()
        {
            IsSaturatedList = new bool[0];
            IsSaturatedListWithMargin = new bool[0];
            IsAnyPointSaturated = false;
            MaxPeakTopProfile = (0.0, 0);
            ClearCentroids();
            ClearPeakShapes();
        }

        /// <summary>
        /// Clears the centroids and the peak tops found from them.
        /// </summary>
        private void ClearCentroids()
        {
            CentroidMzList_u.Clear();
            CentroidIntensityList.Clear();
            PeakTopProfileIndexList.Clear();
            PeakTopProfileList.Clear();
            MaxAreaValueCentroid = (0.0, 0);
            MaxPeakTopCentroid = (0.0, 0);
            NearestTargetCentroid = (0.0, 0);
        }

        /// <summary>
        /// Clears the peak widths and shape factors.
        /// </summary>
        private void ClearPeakShapes()
        {
            FullWidthAtHalfMaximum.Clear();
            PeakShapeEvaluationFactor.Clear();
            MaxPeakTopIntensityFWHM = 0;
            MaxPeakTopIntensityPSEF = 0;
            MaxAreaValuePeakFWHM = 0;
            MaxAreaValuePeakPSEF = 0;
            NearestTargetPeakFWHM = 0;
            NearestTargetPeakPSEF = 0;
        }

        /// <summary>
        /// Replaces the reading and recomputes all derived data under the shared lock. Axes are
        /// rebuilt only when range, margins, point count or points-per-mass change, or when the
        /// intensity count differs from the point count.
        /// </summary>
        public void SetByteString(ByteString bytes, BaseLevelData baseLevel, bool isDecchiage)
        {
            lock (_object)
            {
                // If ParseFrom throws on bad bytes, these two values are already replaced while
                // the message and the derived data keep their old values.
                BaseLevel = baseLevel;
                IsDecchiage = isDecchiage;
                var newPeakMonitorData = Device.PeakMonitorData.Parser.ParseFrom(bytes);
                // The comparison is made against the previous message before it is overwritten;
                // the point-count test also checks the old MeasurementPoint against the new
                // intensity count, so a reading whose list length differs from the old layout
                // rebuilds the axes.
                bool needsCreateList =
                   _peakMonitorData.StartMz10Mu != newPeakMonitorData.StartMz10Mu ||
                   _peakMonitorData.EndMz10Mu != newPeakMonitorData.EndMz10Mu ||
                   _peakMonitorData.MeasurementPoint != newPeakMonitorData.MeasurementPoint ||
                   _peakMonitorData.MeasurementPoint != newPeakMonitorData.IntensityList.Count ||
                   _peakMonitorData.MeasurementPointPerMass != newPeakMonitorData.MeasurementPointPerMass ||
                   _peakMonitorData.FrontMzMargin10Mu != newPeakMonitorData.FrontMzMargin10Mu ||
                   _peakMonitorData.BehindMzMargin10Mu != newPeakMonitorData.BehindMzMargin10Mu;
                _peakMonitorData = newPeakMonitorData;

                // Equal start and end m/z enter here on every call, whether or not the layout
                // changed.
                if (needsCreateList || _peakMonitorData.StartMz10Mu == _peakMonitorData.EndMz10Mu)
                {
                    if (_peakMonitorData.StartMz10Mu != _peakMonitorData.EndMz10Mu)
                    {
                        CreateList();
                    }
                    else
                    {
                        // With a zero-width range no m/z axis can be built, so the axis is the
                        // point index (0, 1, 2 ...) and its 0.01 multiple. Peaks are cleared and
                        // only masked intensities are kept; margins, saturation and centroids are
                        // not computed.
                        ProfileIntensityList = null;
                        ProfileIntensityList = new uint[_peakMonitorData.MeasurementPoint];
                        ProfileMzList_10mu = Enumerable.Range(0, (int)_peakMonitorData.MeasurementPoint).Select(n => (double)(n)).ToArray();
                        ProfileMzList_u = ProfileMzList_10mu.Select(x => x * 0.01).ToArray();
                        ClearPeaks();

                        ProfileIntensityList = _peakMonitorData.IntensityList.Select((x, index) => x & ConstValue.GMNTRAWDATA_MASK_SATURATE)
                            .ToArray();
                        return;
                    }
                }

                // With no points every profile array becomes empty and peaks are cleared, so this
                // slot does not count in HasAnyValidSpectra.
                if (_peakMonitorData.MeasurementPoint == 0)
                {
                    ProfileMzList_10mu = new double [0];
                    ProfileMzList_u = new double [0];
                    ProfileMzListWithMargin_10mu = new double[0];

                    ProfileIntensityList = new uint[0];
                    ProfileIntensityListWithMargin = new uint[0];
                    ProfileIntensityIncludeFlagListWithMargin = new uint[0];
                    ClearPeaks();
                    return;
                }

                Trace.Assert(0 < _peakMonitorData.MeasurementPoint);

                ProfileIntensityIncludeFlagListWithMargin = _peakMonitorData.IntensityList.ToArray();

                // Margin point counts use _delta10muPerPoint from the last CreateList, which ran
                // whenever range, margins or points-per-mass changed. With the defaults, 1000 / 10
                // = 100 front points and 100 / 10 = 10 behind points, so 160 points leave 50 in
                // the method window.
                int frontMarginPoints = (int)(_peakMonitorData.FrontMzMargin10Mu / _delta10muPerPoint);
                int behindMarginPoints = (int)(_peakMonitorData.BehindMzMargin10Mu / _delta10muPerPoint);
                int methodProfilePoints = (int)_peakMonitorData.MeasurementPoint - frontMarginPoints - behindMarginPoints;
                IsSaturatedListWithMargin = new bool[ProfileIntensityIncludeFlagListWithMargin.Length];
                IsSaturatedList = new bool[methodProfilePoints];
                ProfileIntensityList = new uint[methodProfilePoints];
                IsAnyPointSaturated = false;
                (int Index, uint Intensity) maxProfile = (0, 0);
                // One pass splits each raw word into its masked value (ANDed with
                // GMNTRAWDATA_MASK_SATURATE) and a saturation flag (GMNTRAWDATA_FLAG_SATURATE set)
                // for the with-margin arrays. It also copies method-window points into the trimmed
                // arrays and tracks their maximum.
                ProfileIntensityListWithMargin = ProfileIntensityIncludeFlagListWithMargin.Select((x, index) =>
                {
                    uint profValue = x & ConstValue.GMNTRAWDATA_MASK_SATURATE;
                    bool isSaturated = (x & ConstValue.GMNTRAWDATA_FLAG_SATURATE) != 0;
                    IsSaturatedListWithMargin[index] = isSaturated;
                    // Keeps indices from frontMarginPoints up to but excluding frontMarginPoints +
                    // methodProfilePoints; with 100 and 50 that is 100 to 149, stored at 0 to 49.
                    if ((frontMarginPoints - 1) < index && index < (methodProfilePoints + frontMarginPoints))
                    {

                        var indexWithoutMargin = index - frontMarginPoints;
                        ProfileIntensityList[indexWithoutMargin] = profValue;
                        IsSaturatedList[indexWithoutMargin] = isSaturated;
                        IsAnyPointSaturated |= isSaturated;
                        // Strict comparison, so the first of equal maxima is kept.
                        if (maxProfile.Intensity < profValue)
                        {
                            maxProfile = (indexWithoutMargin, profValue);
                        }
                    }

                    return profValue;
                }).ToArray();

                MaxPeakTopProfile = (ProfileMzList_u[maxProfile.Index], ProfileIntensityList[maxProfile.Index]);

                // The converter works on the whole with-margin profile, so its range is the
                // measured start and end in 0.01 u, with points per mass as the resolution.
                var parameter = new ProfileToCentroidConverterByMSPPP.ConvertParameter()
                {
                    BaseLevelAverage = (int)BaseLevel.BaseLevelAverage,
                    BaseLevelDeviation = BaseLevel.BaseLevelDeviation,
                    FirstMz = _peakMonitorData.StartMz10Mu,
                    EndMz = _peakMonitorData.EndMz10Mu,
                    CountPerDa = newPeakMonitorData.MeasurementPointPerMass
                };
                // Old centroids are cleared only here, after the profile arrays have been
                // replaced.
                ClearCentroids();
                uint maxPeakTopIntensity = 0;
                foreach (var result in ProfileToCentroidConverterByMSPPP.Convert(ProfileIntensityListWithMargin, IsSaturatedListWithMargin,
                    parameter))
                {
                    // Center is added to the measured start in u, so a Center of 12.34 with a
                    // start of 87.5 gives 99.84 u; CenterIndex minus the front margin gives the
                    // trimmed index, e.g. 123 - 100 = 23.
                    var centroidMz = MeasuredStartMz_u + result.Center;
                    var centroidPointNo = (int)result.CenterIndex - frontMarginPoints;

                    // Only centroids inside [StartMz_u, EndMz_u) whose centre lies within the
                    // trimmed profile are kept, so peaks found in the margins are discarded.
                    if (StartMz_u <= centroidMz &&
                        centroidMz < EndMz_u &&
                        0 <= centroidPointNo &&
                        centroidPointNo < ProfileIntensityList.Length)
                    {
                        var intensity = result.Intensity;

                        CentroidMzList_u.Add(centroidMz);
                        CentroidIntensityList.Add(intensity);

                        // Strict comparison: of centroids with equal intensity, the first stays
                        // the maximum.
                        if (MaxAreaValueCentroid.Intensity < intensity)
                        {
                            MaxAreaValueCentroid = (centroidMz, intensity);
                        }
                        // テーブル測定のピーク中心Indexを格納
                        PeakTopProfileIndexList.Add(centroidPointNo);
                        // The peak top is read from the with-margin arrays at CenterIndex, not
                        // taken from the centroid.
                        var value = ProfileMzListWithMargin_10mu[(int)result.CenterIndex] * 0.01;
                        var intensity1 = ProfileIntensityListWithMargin[(int)result.CenterIndex];
                        PeakTopProfileList.Add((value, intensity1));

                        // Ranks by profile intensity at the centre, but stores the centroid m/z
                        // and centroid intensity.
                        if (maxPeakTopIntensity < intensity1)
                        {
                            maxPeakTopIntensity = ProfileIntensityListWithMargin[(int)result.CenterIndex];
                            MaxPeakTopCentroid = (centroidMz, intensity);
                        }

                        // The initial (0.0, 0) lies CenterMz_u away from the centre, so the first
                        // kept centroid closer than that replaces it; on ties the earlier one is
                        // kept.
                        if (Math.Abs(centroidMz - CenterMz_u) < Math.Abs(NearestTargetCentroid.Mz - CenterMz_u))
                        {
                            NearestTargetCentroid = (centroidMz, intensity);
                        }
                    }
                }

                // Width values are cleared on every reading, so they stay 0 when the count check
                // below fails.
                ClearPeakShapes();

                if (0 < CentroidIntensityList.Count 
                    && CentroidIntensityList.Count <= _maxCalculateCentroidCount)
                {
                    // The index links PeakTopProfileList, CentroidMzList_u,
                    // PeakTopProfileIndexList and CentroidIntensityList, which were appended
                    // together in the loop above.
                    foreach (var (peakTopProfile , index) in PeakTopProfileList.Select((peakTopProfileMz_u , index) => (peakTopProfileMz_u , index)))
                    {
                        var centroid = CentroidMzList_u[index];
                        var peakTopProfilePosition = PeakTopProfileIndexList[index];
                        var percentList = new float[] { 30, 50 };
                        // Handles one centroid and its peak-top index at a time; the code reads
                        // index 0 of the result as the 30 percent width and index 1 as the 50
                        // percent width.
                        var peakWidthList = PeakWidthCalculator.CalculateFullWidthAtNPercent(
                            centroid,
                            ProfileMzList_u,
                            ProfileIntensityList,
                            new[] { peakTopProfilePosition },
                            new[] { CentroidIntensityList[index] },
                            BaseLevel.BaseLevelAverage,
                            percentList);
                        var halfMaximum30 = peakWidthList[0];
                        var fullWidthAtHalfMaximum50 = peakWidthList[1];
                        FullWidthAtHalfMaximum.Add(fullWidthAtHalfMaximum50);
                        // For example, widths of 0.6 u at 30 percent and 0.4 u at 50 percent give
                        // 1.5.
                        var peakShapeEvaluationFactor = (halfMaximum30.fullWidth > double.Epsilon) ?
                            halfMaximum30.fullWidth / fullWidthAtHalfMaximum50.fullWidth :
                            0;
                        PeakShapeEvaluationFactor.Add(peakShapeEvaluationFactor);
                        // Matches this centroid to each of the three selected ones within 0.00001
                        // u, so one peak can set more than one of the three value pairs.
                        if (Math.Abs(centroid - MaxPeakTopCentroid.Mz) <= 0.00001)
                        {
                            MaxPeakTopIntensityFWHM = fullWidthAtHalfMaximum50.fullWidth;
                            MaxPeakTopIntensityPSEF = peakShapeEvaluationFactor;
                        }
                        if (Math.Abs(centroid - MaxAreaValueCentroid.Mz) <= 0.00001)
                        {
                            MaxAreaValuePeakFWHM = fullWidthAtHalfMaximum50.fullWidth;
                            MaxAreaValuePeakPSEF = peakShapeEvaluationFactor;
                        }
                        if (Math.Abs(centroid - NearestTargetCentroid.Mz) <= 0.00001)
                        {
                            NearestTargetPeakFWHM = fullWidthAtHalfMaximum50.fullWidth;
                            NearestTargetPeakPSEF = peakShapeEvaluationFactor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds both m/z axes from the current message and nulls the intensity arrays, which
        /// SetByteString then refills; MeasurementPointPerMass must be above 0, as asserted.
        /// </summary>
        private void CreateList()
        {
            lock (_object)
            {
                Trace.Assert(0 < _peakMonitorData.MeasurementPointPerMass, nameof(_peakMonitorData.MeasurementPointPerMass));

                // プロファイル配列内の１点の分解能を求める
                _delta10muPerPoint = 100.0 / _peakMonitorData.MeasurementPointPerMass;
                Trace.Assert(0.0 < _delta10muPerPoint, nameof(_delta10muPerPoint));

                // Margins count as zero when there are no points, so both axes come out empty.
                int frontMarginPoints = 0 < _peakMonitorData.MeasurementPoint ? (int)(_peakMonitorData.FrontMzMargin10Mu / _delta10muPerPoint) : 0;
                int behindMarginPoints = 0 < _peakMonitorData.MeasurementPoint ? (int)(_peakMonitorData.BehindMzMargin10Mu / _delta10muPerPoint) : 0;
                // Method-window points are the total minus both margins, e.g. 160 - 100 - 10 = 50.
                // Point n of the full axis sits at StartMz10Mu + n * delta, so the first method
                // point is 8750 + 100 * 10 = 9750, i.e. 97.5 u.
                int methodProfilePoints = (int)_peakMonitorData.MeasurementPoint - frontMarginPoints - behindMarginPoints;
                Trace.Assert(0 <= methodProfilePoints);

                // 前半、メソッドの中央、後半からなる配列データの全体のm/z配列を求める
                ProfileMzListWithMargin_10mu = Enumerable.Range(0, (int)_peakMonitorData.MeasurementPoint).Select(n => (double)(_peakMonitorData.StartMz10Mu + (uint)(n) * _delta10muPerPoint)).ToArray();

                // 測定範囲からなるm/z配列を求める
                ProfileMzList_10mu = ProfileMzListWithMargin_10mu.Skip(frontMarginPoints).Take(methodProfilePoints).ToArray();
                ProfileMzList_u = ProfileMzList_10mu.Select(x => x * 0.01).ToArray();

                // Intensity and saturation arrays are nulled here and reassigned later in
                // SetByteString; the centroid lists and two of the selected centroids are reset as
                // well.
                ProfileIntensityList = null;
                ProfileIntensityListWithMargin = null;
                ProfileIntensityIncludeFlagListWithMargin = null;

                CentroidMzList_u.Clear();
                CentroidIntensityList.Clear();
                PeakTopProfileIndexList.Clear();
                PeakTopProfileList.Clear();
                MaxAreaValueCentroid = (0.0, 0);
                FullWidthAtHalfMaximum.Clear();
                IsSaturatedList = null;
                IsSaturatedListWithMargin = null;
                IsAnyPointSaturated = false;
                MaxPeakTopCentroid = (0.0, 0);
            }
        }
    }

    /// <summary>
    /// Eight reading slots, one for each event number from 1 to 8.
    /// </summary>
    public class PeakMonitorDataMSNTWrapper
    {
        public IList<PeakMonitorDataSetMSNTWrapper> Data { get; private set; } = new List<PeakMonitorDataSetMSNTWrapper>()
        {
            new PeakMonitorDataSetMSNTWrapper(),
            new PeakMonitorDataSetMSNTWrapper(),
            new PeakMonitorDataSetMSNTWrapper(),
            new PeakMonitorDataSetMSNTWrapper(),
            new PeakMonitorDataSetMSNTWrapper(),
            new PeakMonitorDataSetMSNTWrapper(),
            new PeakMonitorDataSetMSNTWrapper(),
            new PeakMonitorDataSetMSNTWrapper()
        };
        /// <summary>
        /// Static, so the last positive base level is shared by all instances. It is reused when a
        /// later reading brings a base level of zero or less; before any positive one, the reading's
        /// own base level is used.
        /// </summary>
        private static BaseLevelData _baseLevel;
        public PeakMonitorDataMSNTWrapper()
        {
        }

        public PeakMonitorDataMSNTWrapper(PeakMonitorDataSetMSNT peakMonitorDataSet, 
            BaseLevelData baseLevel, 
            bool isDecchiage)
        {
            if (0f < baseLevel.BaseLevelAverage)
            {
                _baseLevel = baseLevel;
            }

            // Loops Header.EventNo times over EventList; an event number outside 1..8 throws
            // IndexOutOfRangeException, and slots updated earlier in the loop stay updated.
            for (int num = 0; num < peakMonitorDataSet.Header.EventNo; num++)
            {
                int eventNo = (int)peakMonitorDataSet.EventList[num].EventHeader.EventNo;
                if (0 < eventNo && eventNo <= 8)
                {
                    // The slot index is the event number minus one, e.g. event 3 goes to Data[2].
                    Data[eventNo - 1].SetByteString(
                        peakMonitorDataSet.EventList[num].Data.ToByteString(),
                        _baseLevel ?? baseLevel,
                        isDecchiage);
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// True when at least one slot holds a non-empty trimmed profile.
        /// </summary>
        public bool HasAnyValidSpectra => Data.Any(x => 0 < x.ProfileIntensityList.Length);
        public PeakMonitorDataMSNTWrapper Clone()
        {
            // MemberwiseClone is shallow: the clone shares the same Data list and slot objects.
            return (PeakMonitorDataMSNTWrapper)MemberwiseClone();
        }
    }
}
