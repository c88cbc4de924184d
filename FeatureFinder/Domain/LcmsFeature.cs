/*
 * Represents one LC-MS feature: MS features of similar mass gathered across scans, with running
 * scan, m/z, charge and apex bounds, plus an extracted-ion chronogram built from them.
 * AddMsFeature keeps the bounds up to date as members arrive. UpdateXic maps each scan to its
 * ScanTime, sums intensities per scan and fits a linear spline, which areas, smoothing, full width
 * at half maximum and peak search all read. SearchForPeaks walks the smoothed trace and its slope
 * to estimate apex times, and SplitFeature cuts the members at midpoints between those apexes into
 * new features, each with a rebuilt chronogram.
 */
using System;
using System.Linq;
using FeatureFinder.Util;
using MathNet.Numerics.Interpolation;
using System.Collections.Generic;
using MathNet.Numerics.Statistics;
using System.Text;
namespace FeatureFinder.Domain
{
    public class LcmsFeature
    {

        #region constructors
        /// <summary>
        /// Seeds every bound (scan, m/z, apex) from the single feature, so AddMsFeature only has to
        /// widen them; times, FullWidthHalfMax and the spline stay unset until UpdateXic.
        /// </summary>
        public LcmsFeature( MsFeature msFeature ) {
            FilesId = msFeature.FilesId;
            ScanNumberStart = msFeature.ScanNumber;
            ScanNumberEnd = msFeature.ScanNumber;
            ScanNumberApex = msFeature.ScanNumber;
            MzStart = msFeature.MonoMz;
            MzEnd = msFeature.MonoMz;
            Charge = msFeature.Charge;
            ChargeList = new HashSet<short> {msFeature.Charge};
            MaxIntensity = msFeature.ExperimentalIntensity;
            MonoMzApex = msFeature.MonoMz;
            MonoMassApex = msFeature.MonoMass;
            MsFeatureList = new List<MsFeature> {msFeature};
        }
        #endregion

        #region properties

        public int Id { get; set; }
        public int FilesId { get; set; }
        public int ScanNumberStart { get; private set; }
        public int ScanNumberEnd { get; private set; }
        public int ScanNumberApex { get; private set; }
        public double TimeStart { get; private set; }
        public double TimeEnd { get; private set; }
        public double TimeApex { get; set; }
        /// <summary>
        /// Charge of the most intense member so far, while ChargeList collects every member's
        /// charge; the two can differ when charge states were collapsed during clustering.
        /// </summary>
        public short Charge { get; private set; }
        public HashSet<short> ChargeList { get; private set; }
        public double MzStart { get; private set; }
        public double MzEnd { get; private set; }
        public double MaxIntensity { get; private set; }
        public double MonoMzApex { get; private set; }
        public double MonoMassApex { get; private set; }
        public double FullWidthHalfMax { get; private set; }

        /// <summary>
        /// Uses the mean MonoMass of all members, not MonoMassApex, converted with the apex Charge
        /// through MathUtil.CalculateMz.
        /// </summary>
        public double MonoMz {
            get {
                double average = MsFeatureList.Average(x => x.MonoMass);
                return MathUtil.CalculateMz(average,Charge);
            }
        }

        public double MonoMass {
            get {
                return MonoMassApex;
            }
        }

        /// <summary>
        /// Area under the spline between the first and last scan time; 0 before UpdateXic has built
        /// the spline.
        /// </summary>
        public double IntensitySum {
            get {
                if (Interpolation == null) {
                    return 0.0;
                }
                return Interpolation.Integrate(TimeStart, TimeEnd);
            }
        }

        /// <summary>
        /// Linear spline of summed intensity against scan time, padded with a zero point 0.1 before
        /// and after the data; null until UpdateXic runs.
        /// </summary>
        private IInterpolation Interpolation { get; set; }
        public List<MsFeature> MsFeatureList { get; private set; }
        #endregion
        #region methods
        /// <summary>
        /// Widens the scan and m/z ranges. On a strictly greater intensity it moves the apex (m/z,
        /// mass, scan, charge) to the new member, so ties keep the earlier apex. Times and the
        /// spline are not touched, so UpdateXic must be called after the last addition.
        /// </summary>
        public void AddMsFeature(MsFeature msFeature) {
            var scanNumber = msFeature.ScanNumber;
            var monoMz = msFeature.MonoMz;
            var intensity = msFeature.ExperimentalIntensity;

            if ( scanNumber > ScanNumberEnd) {
                ScanNumberEnd = scanNumber;
            }
            else if ( scanNumber < ScanNumberStart ) {
                ScanNumberStart = scanNumber;
            }

            if ( monoMz < MzStart ) {
                MzStart = monoMz;
            }
            else if ( monoMz > MzEnd ) {
                MzEnd = monoMz;
            }

            if ( intensity > MaxIntensity ) {
                MonoMzApex = monoMz;
                MonoMassApex = msFeature.MonoMass;
                MaxIntensity = intensity;
                ScanNumberApex = msFeature.ScanNumber;
                Charge = msFeature.Charge;
            }

            ChargeList.Add(msFeature.Charge);
            MsFeatureList.Add(msFeature);
        }

        /// <summary>
        /// Builds the chronogram by grouping members by scan, ordered by scan number, each point
        /// taking that scan's ScanTime and the sum of member intensities. InterpolateSorted expects
        /// ascending times, so this relies on scan order matching time order.
        /// </summary>
        public void UpdateXic(Dictionary<int, Spectra> spectraDictionary) {
            
            var timeStart = double.MaxValue;
            var timeEnd = double.MinValue;

            var times = new List<double>();
            var intensities = new List<double>();

            foreach (var group in MsFeatureList.GroupBy(x => x.ScanNumber).OrderBy(x => x.Key)) {
                var time = spectraDictionary[group.Key].ScanTime;
                var intensity = group.Sum(x => x.ExperimentalIntensity);
                
                times.Add(time);
                intensities.Add(intensity);

                if (time < timeStart) {
                    timeStart = time;
                }

                if (time > timeEnd) {
                    timeEnd = time;
                }
            }


            TimeStart = timeStart;
            TimeEnd = timeEnd;

            if (!times.Any()) {
                Interpolation = null; 
            }

            // Zero anchors 0.1 time units outside the data pull the spline to zero at both ends;
            // scans at 5.0 and 5.1 with summed intensities 150 and 80 yield points (4.9,0),
            // (5.0,150), (5.1,80), (5.2,0).
            times.Insert(0, times[0] - 0.1);
            intensities.Insert(0, 0);
            times.Add(times[times.Count - 1] + 0.1);
            intensities.Add(0);

            Interpolation = LinearSpline.InterpolateSorted(times.ToArray(), intensities.ToArray());
            // Computed last because GetFullWidthHalfMax reads the spline assigned on the line
            // above.
            FullWidthHalfMax = GetFullWidthHalfMax(spectraDictionary);


        }

        /// <summary>
        /// Median gap between consecutive distinct member scan times. Only a positive earlier time
        /// counts as a predecessor, so the first scan just seeds previousTime. With one scan there
        /// are no gaps, and GetFullWidthHalfMax returns 0 when the result is NaN.
        /// </summary>
        public double GetMedianTimeDifference(Dictionary<int, Spectra> spectraDictionary) {
            var timeDifferences = new List<double>();
            var previousTime = 0.0;
            foreach (var group in MsFeatureList.GroupBy(x => x.ScanNumber).OrderBy(x => x.Key)) {
                var time = spectraDictionary[group.Key].ScanTime;
                if (previousTime > 0) {
                    timeDifferences.Add(time - previousTime);
                }
                previousTime = time;
            }
            return timeDifferences.Median();
        }

        /// <summary>
        /// Averages the spline at time and at smoothingFactor steps of medianTimeDifference on each
        /// side, 2*smoothingFactor+1 samples in all; with the default 1 and spacing 0.1, time 5.0
        /// averages the values at 4.9, 5.0 and 5.1.
        /// </summary>
        public double GetSmoothedIntensity(double time, double medianTimeDifference, int smoothingFactor = 1) {
            var values = new List<double>();
            values.Add(Interpolation.Interpolate(time));
            for (var i = 1; i <= smoothingFactor; i++) {
                values.Add(Interpolation.Interpolate(time - (i * medianTimeDifference)));
                values.Add(Interpolation.Interpolate(time + (i * medianTimeDifference)));
            }
            return values.Average();
        }

        /// <summary>
        /// The same symmetric window applied to the spline's slope, which is piecewise constant for
        /// a linear spline, so smoothing blends the slopes of neighbouring segments.
        /// </summary>
        public double GetSmoothedDerivative(double time, double medianTimeDifference, int smoothingFactor = 1) {
            var values = new List<double>();
            values.Add(Interpolation.Differentiate(time));
            for (var i = 1; i <= smoothingFactor; i++) {
                values.Add(Interpolation.Differentiate(time - (i * medianTimeDifference)));
                values.Add(Interpolation.Differentiate(time + (i * medianTimeDifference)));
            }
            return values.Average();
        }
        
        /// <summary>
        /// Clamps the requested window to TimeStart and TimeEnd before integrating, so the
        /// zero-padding segments outside the data are excluded; returns 0 when no spline exists.
        /// </summary>
        public double GetIntensity(double startTime, double endTime) {
            if (startTime < TimeStart) {
                startTime = TimeStart;
            }
            if (endTime > TimeEnd) {
                endTime = TimeEnd;
            }

            if (Interpolation != null) {
                return Interpolation.Integrate(startTime, endTime);
            }
            return 0.0;
        }

        /// <summary>
        /// Steps outward from the apex scan's time in median-spacing increments until the spline
        /// falls below half its apex value, stopping after about 1000 steps per side. The width is
        /// right minus left, rounded to 4 decimals, and is a whole multiple of the spacing. For
        /// example, apex 200 at 5.0 with spacing 0.1 and first values under 100 at 5.3 and 4.8
        /// gives 0.5.
        /// </summary>
        public double GetFullWidthHalfMax(Dictionary<int, Spectra> spectraDictionary) {
            var startTime = spectraDictionary[ScanNumberApex].ScanTime;
            
            var halfMax = Interpolation.Interpolate(startTime) / 2;
            var medianTimeDifference = GetMedianTimeDifference(spectraDictionary);
            if (double.IsNaN(medianTimeDifference)) {
                return 0.0;
            }
            double right = 0;
            double left = 0;
            var tries = 0;
            for (var time = startTime; ; time += medianTimeDifference) {
                var value = Interpolation.Interpolate(time);
                if (value < halfMax || tries++ > 1000) {
                    right = time;
                    break;
                }
            }
            tries = 0;
            for (var time =  startTime; ; time -= medianTimeDifference) {
                var value = Interpolation.Interpolate(time);
                if ( value < halfMax || tries++ > 1000 ) {
                    left = time;
                    break;
                }
            }

            return Math.Round(right - left,4);
        }
        

        #region peak detection/spliting
        /// <summary>
        /// Sorts the caller's apex list in place and cuts at midpoints between neighbours. Members
        /// with a scan time in (previous cut, cut] form one feature, and those after the last cut
        /// form the final one. Apexes 5.0, 6.0 and 7.0 give cuts 5.5 and 6.5 and up to three
        /// features; empty slices are skipped, and fewer than two apexes return an empty list.
        /// </summary>
        public List<LcmsFeature> SplitFeature( List<double> apexList, Dictionary<int,Spectra> spectraDictionary) {
            if (apexList.Count < 2) {
                return new List<LcmsFeature>();
            }
            apexList.Sort();
            var returnFeatures = new List<LcmsFeature>();

            var tempList = new List<MsFeature>();
            var leftSplit = 0.0;
            for (var i = 1; i < apexList.Count; i++) {
                tempList.Clear();
                var rightSplit = apexList[i - 1] + (apexList[i] - apexList[i - 1])/2;
                var splittedList = new List<MsFeature>();
                foreach ( var msFeature in MsFeatureList) {
                    var scanTime = spectraDictionary[msFeature.ScanNumber].ScanTime;
                    if ( scanTime <= rightSplit && scanTime > leftSplit ) {
                        splittedList.Add(msFeature);
                    }
                    if ( scanTime > rightSplit ) {
                        tempList.Add(msFeature);
                    }
                }
                if (splittedList.Any()) {
                    var newLcmsFeature = CreateNewLcmsFeature(splittedList);
                    returnFeatures.Add(newLcmsFeature);
                }
                leftSplit = rightSplit;
            }
            if (tempList.Any()) {
                var newLcmsFeature = CreateNewLcmsFeature(tempList);
                returnFeatures.Add(newLcmsFeature);
            }
            // New features are built only through AddMsFeature, so their chronograms must be
            // rebuilt here before times, areas or FWHM are read.
            foreach (var lcmsFeature in returnFeatures) {
                lcmsFeature.UpdateXic(spectraDictionary);
            }

            return returnFeatures;
        } 

        /// <summary>
        /// Seeds from the first element and adds the rest, so the apex becomes the first member
        /// with the highest intensity; SplitFeature calls this only after checking Any().
        /// </summary>
        private LcmsFeature CreateNewLcmsFeature(IList<MsFeature> msFeatures) {

            var returnFeature = new LcmsFeature(msFeatures[0]);
            for( var i = 1; i < msFeatures.Count;i++) {
                returnFeature.AddMsFeature(msFeatures[i]);
            }
            return returnFeature;
        }

        /// <summary>
        /// Walks member scans in order over the smoothed trace and returns estimated apex times. A
        /// turn counts when the smoothed slope goes from positive to negative, a local maximum sits
        /// at this or the previous sample, and the steepest rise to the left and steepest fall to
        /// the right both lie between 5 and 15 times the current intensity. Returns empty when the
        /// median spacing exceeds 1.0.
        /// </summary>
        public List<double> SearchForPeaks(Dictionary<int,Spectra> spectraDictionary) {
            var peakApexList = new List<double>();
            var medianTimeDifference = GetMedianTimeDifference(spectraDictionary);
            if ( medianTimeDifference > 1.0 ) {
                return peakApexList;
            }
            var sortedList = MsFeatureList.GroupBy(x => x.ScanNumber).OrderBy(x => x.Key).ToList();
           
            var apexIntensity = double.MinValue;
            var apexTime = 0.0;

            double previousDerivative = -1;
            
            var peakBegan = false;
            var previousTime = spectraDictionary[sortedList[0].Key].ScanTime;
            for ( var i = 0; i < sortedList.Count; i++) {
                var group = sortedList[i];
                var currentTime = spectraDictionary[group.Key].ScanTime;
                var currentIntensity = GetSmoothedIntensity(currentTime,medianTimeDifference);
                var currentDerivative = GetSmoothedDerivative(currentTime, medianTimeDifference);

                // A gap longer than spacing times the number of scans ends the current stretch: if
                // no turn was accepted since the last reset, the time of the highest intensity
                // seen so far is recorded, and tracking restarts.
                if (currentTime - previousTime > medianTimeDifference * sortedList.Count) {
                    if (!peakBegan) {
                        peakApexList.Add(apexTime);
                    }
                    apexIntensity = double.MinValue;
                    peakBegan = false;
                }
                else if (currentDerivative < 0 && previousDerivative > 0) {

                    var currentTimeMinusOne = currentTime - medianTimeDifference;
                    var currentTimePlusOne = currentTime + medianTimeDifference;
                    var currentIntensityPlusOne = GetSmoothedIntensity(currentTimePlusOne, medianTimeDifference);
                    var previousIntensity = GetSmoothedIntensity(currentTimeMinusOne, medianTimeDifference);
                    var previousIntensityMinusOne = GetSmoothedIntensity(currentTimeMinusOne - medianTimeDifference, medianTimeDifference);
                    if ( (currentIntensity > previousIntensity && currentIntensity > currentIntensityPlusOne) ||
                        previousIntensity > currentIntensity && previousIntensity > previousIntensityMinusOne) {

                        var previousDerivativeApex = FindDerivativeApex(currentTime, medianTimeDifference, 1, true);
                        var currentDerivativeApex = Math.Abs(FindDerivativeApex(currentTime, medianTimeDifference, 1, false));
                        // Bounds scale with the smoothed intensity: at intensity 1000 both slope
                        // extremes must lie strictly between 5000 and 15000 for the turn to count.
                        var lowerBound = currentIntensity * 5;
                        var upperBound = currentIntensity * 15;
                        if (previousDerivativeApex > lowerBound &&
                            previousDerivativeApex < upperBound &&
                            currentDerivativeApex > lowerBound &&
                            currentDerivativeApex < upperBound) {
                                var previousDerivative1 = GetSmoothedDerivative(currentTimeMinusOne, medianTimeDifference);
                                var actualApex = CalculateActualApex(currentTime, currentTimeMinusOne, currentDerivative, previousDerivative1);
                                peakApexList.Add(actualApex);
                                // Resetting apexIntensity and setting peakBegan keeps the
                                // max-tracking fallback from recording this region again at a gap
                                // or at the end.
                                apexIntensity = double.MinValue;
                                peakBegan = true;
                        }
                    }

                }

                if (currentIntensity > apexIntensity) {
                    apexIntensity = currentIntensity;
                    apexTime = currentTime;
                }

                previousDerivative = currentDerivative;
                previousTime = currentTime;
            }

            // When no turn was accepted since the last reset, the most intense sample is used, so
            // a non-empty member list yields at least one apex unless the spacing check returned
            // early.
            if ( !peakBegan ) {
                peakApexList.Add(apexTime);
            }

            return peakApexList;
        }

        /// <summary>
        /// Places the slope's zero crossing between the two samples by their slope ratio: a
        /// previous slope of 30 and a current slope of -10 over 5.0 to 5.1 give weight 30/40 = 0.75
        /// and an apex at 5.075.
        /// </summary>
        private double CalculateActualApex( double currentTime, double previousTime, double currentDerivative, double previousDerivative ) {

            var sumDerivatives = previousDerivative + Math.Abs(currentDerivative);
            var weightOfPointClosestToRealApex = previousDerivative/sumDerivatives;
            var timeDifference = currentTime - previousTime;
            var actualApex = previousTime + (weightOfPointClosestToRealApex * timeDifference);

            return actualApex;
        }

        /// <summary>
        /// Samples up to six steps of medianTimeDifference, to the left starting one step back or
        /// to the right starting at startTime. It returns the largest positive slope on the left or
        /// the most negative slope on the right, and returns 0 as soon as a slope has the opposite
        /// sign, so the rise or fall must be unbroken.
        /// </summary>
        private double FindDerivativeApex( double startTime, double medianTimeDifference, int smoothingFactor, bool searchLeft) {
            const int tries = 5;
            if (searchLeft) {
                var derivativeApex = 0.0;
                var numberTimesExceededThreshold = 0;
                for (var time = startTime - medianTimeDifference; ; time -= medianTimeDifference) {
                    if (numberTimesExceededThreshold++ > tries) {
                        return derivativeApex;
                    }
                    var derivative = GetSmoothedDerivative(time, medianTimeDifference, smoothingFactor);
                    if (derivative < 0) {
                        return 0;
                    }
                    if (derivative > derivativeApex) {
                        derivativeApex = derivative;
                    }
                    
                }
            }

            var derivativeGoRight = 0.0;
            var numberTimesExceededThresholdGoRight = 0;
            for ( var time = startTime; ; time += medianTimeDifference) {
                if ( numberTimesExceededThresholdGoRight++ > tries) {
                    return derivativeGoRight;
                }
                var derivative = GetSmoothedDerivative(time, medianTimeDifference, smoothingFactor);
                if (derivative > 0) {
                    return 0;
                }
                if ( derivative < derivativeGoRight) {
                    derivativeGoRight = derivative;
                }
            }
        }

        /// <summary>
        /// Emits one comma-separated line per member scan: time, smoothed intensity, smoothed slope
        /// and the spline's second derivative, the last three truncated to int.
        /// </summary>
        public string PrintDerivatives(Dictionary<int, Spectra> spectraDictionary) {
            var medianTimeDifference = GetMedianTimeDifference(spectraDictionary);
            var stringBuilder = new StringBuilder();
            foreach (var group in MsFeatureList.GroupBy(x => x.ScanNumber).OrderBy(x => x.Key)) {
                var time = spectraDictionary[group.Key].ScanTime;
                stringBuilder.Append(time.ToString("##.000") + "," +
                                    (int)GetSmoothedIntensity(time, medianTimeDifference) + "," +
                                    (int)GetSmoothedDerivative(time, medianTimeDifference) + "," +
                                    (int)Interpolation.Differentiate2(time) + "\n");
            }
            return stringBuilder.ToString();
        }

        #endregion
        #endregion

        /// <summary>
        /// IntensitySum prints as 0 until UpdateXic has run.
        /// </summary>
        public override string ToString() {
            return String.Format("FilesId: {0}, ScanNumberStart: {1}, ScanNumberEnd: {2}, ScanNumberApex: {3}, Charge: {4}, MonoMzApex: {5}, MonoMassApex: {6}, IntensitySum: {7}",
                                 FilesId,
                                 ScanNumberStart, 
                                 ScanNumberEnd, 
                                 ScanNumberApex, 
                                 Charge,
                                 MonoMzApex, 
                                 MonoMassApex, 
                                 IntensitySum);
        }
        
        
    }
}
