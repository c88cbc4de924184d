using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.Converter;
using Calvetix.Converter.MassSpectrumConverters;
using Calvetix.Converter.MassSpectrumConvertersByMSPPP;
using NUnit.Framework;

namespace Calvetix.Converter.Tests
{
    public class ConverterTests
    {
        // A profile of 10 points per u: Gaussian peaks (height, apex index, sigma in points) on a base level.
        internal static uint[] Profile(int count, uint baseLevel, params (double height, double apex, double sigma)[] peaks) =>
            Enumerable.Range(0, count).Select(i => baseLevel + (uint)Math.Round(
                peaks.Sum(p => p.height * Math.Exp(-(i - p.apex) * (i - p.apex) / (2 * p.sigma * p.sigma))))).ToArray();

        private static List<PeakResult> Centroids(uint[] profile, int baseLevel = 0, bool decharge = false) =>
            ProfileToCentroidConverter.Convert(profile,
                new ProfileToCentroidConverter.ConvertParameter { ProfileThreshold = 10, BaseLevel = baseLevel, IsDecchiage = decharge });

        [Test]
        public void CentroidsAndFwhmFromProfile()
        {
            var profile = Profile(120, 0, (10000, 30.4, 3), (5000, 80, 3));
            var peaks = Centroids(profile);

            Assert.That(peaks.Select(p => p.Center), Is.EqualTo(new[] { 3.04f, 8.0f }).Within(0.02f));
            Assert.That(peaks.Select(p => p.CenterIndex), Is.EqualTo(new uint[] { 30, 80 }));
            // The intensity is the peak's area in points above the 30 % tail cut (|x| <= 1.55 sigma), which is
            // 0.879 of the whole area height * sigma * sqrt(2 pi).
            Assert.That(peaks[0].Intensity, Is.EqualTo(0.879 * 10000 * 3 * Math.Sqrt(2 * Math.PI)).Within(1).Percent);
            Assert.That(peaks[1].Intensity * 2.0, Is.EqualTo(peaks[0].Intensity).Within(1).Percent);

            var mz = Enumerable.Range(0, profile.Length).Select(i => i / 10.0).ToArray();
            // As the peak monitors call it: one peak top at a time; sigma 0.3 u gives 2.355 * 0.3 u.
            var widths = peaks.Select(p => PeakWidthCalculator.CalculateFWHM(p.Center, mz, profile,
                new[] { (int)p.CenterIndex }, new[] { p.Intensity }, 0));
            Assert.That(widths, Is.All.EqualTo(2 * Math.Sqrt(2 * Math.Log(2)) * 0.3).Within(0.01));
        }

        [TestCase(FilteringMode.Hamming)]
        [TestCase(FilteringMode.Hanning)]
        [TestCase(FilteringMode.Blackman)]
        [TestCase(FilteringMode.LowPass)]
        [TestCase(FilteringMode.SMA)]
        [TestCase(FilteringMode.TMA)]
        public void SmoothingKeepsLevelAndFlattensSpike(FilteringMode mode)
        {
            var helper = new ProfileFilteringHelper(mode, 9, 25, 150);
            var input = Enumerable.Repeat(100.0, 21).ToList();
            input[10] = 1100;

            var smoothed = helper.FilteringIntensities(input);

            Assert.That(smoothed[0], Is.EqualTo(100).Within(1e-9));
            Assert.That(smoothed[10], Is.GreaterThan(100).And.LessThan(1000));
            Assert.That(smoothed.Sum(), Is.EqualTo(input.Sum()).Within(1).Percent);

            // The running form smooths the point half a window behind the newest one.
            var running = input.Select(x => (uint)x).ToList();
            helper.FilteringAroundLastPoint(running, 15);
            Assert.That(running[15 - 1 - helper.FilteringPoint / 2], Is.EqualTo(Math.Round(smoothed[15 - 1 - helper.FilteringPoint / 2])).Within(1));
        }

        [Test]
        public void LowPassIsTheUnwindowedSinc()
        {
            // Half window 4 points, cut-off 25 of 150: h(j) = sin(2 pi j fc/fs) / (pi j) normalised.
            var h = Enumerable.Range(-4, 9).Select(Math.Abs).Select(j => j == 0 ? 2 * 25 / 150.0
                : 1 / (Math.PI * j) * Math.Sin(2 * Math.PI * j * 25 / 150.0)).ToArray();
            var impulse = new double[9];
            impulse[4] = 1;

            var response = new ProfileFilteringHelper(FilteringMode.LowPass, 9, 25, 150).FilteringIntensities(impulse);

            // The impulse's centre output is its own weight divided by the weights used there (all nine).
            Assert.That(response[4], Is.EqualTo(h[4] / h.Sum()).Within(1e-12));
        }

        [Test]
        public void SaturationFlagMarksOnlyThePeakThatHoldsIt()
        {
            var profile = Profile(120, 0, (10000, 30, 3), (5000, 80, 3));
            profile[31] |= 0x80000000;

            var peaks = Centroids(profile);

            Assert.That(peaks.Select(p => p.IsSaturated), Is.EqualTo(new[] { true, false }));
            Assert.That(peaks[0].Intensity, Is.EqualTo(Centroids(Profile(120, 0, (10000, 30, 3), (5000, 80, 3)))[0].Intensity));
        }

        [Test]
        public void BaseLevelIsTakenOff()
        {
            var plain = Centroids(Profile(120, 0, (10000, 30, 3), (5000, 80, 3)));
            var raised = Centroids(Profile(120, 500, (10000, 30, 3), (5000, 80, 3)), baseLevel: 500);

            Assert.That(raised.Select(p => p.Intensity), Is.EqualTo(plain.Select(p => p.Intensity)));
            Assert.That(raised.Select(p => p.Center), Is.EqualTo(plain.Select(p => p.Center)));
        }

        [Test]
        public void DechargeFillsTheGapsWithFillerPoints()
        {
            // A raised floor of 200 (above 5 x the profile threshold) between two well separated peaks.
            var profile = Profile(200, 0, (10000, 30, 3), (5000, 160, 3)).Select(x => Math.Max(x, 200u)).ToArray();

            var without = Centroids(profile);
            var with = Centroids(profile, decharge: true);

            Assert.That(without.Count(p => p.IsDecchiage), Is.Zero);
            var fillers = with.Where(p => p.IsDecchiage).ToList();
            // Fillers step every 10 points (1 u) from the start and from each apex, and stop 15 points short
            // of the next apex or the end; each is the weighted 5-point sum (2,2,2 and 1,1, halved) of the floor.
            Assert.That(fillers.Select(p => p.CenterIndex),
                Is.EqualTo(Enumerable.Range(1, 19).Select(k => (uint)(10 * k)).Except(new uint[] { 30, 160 })));
            Assert.That(fillers.Where(p => p.CenterIndex >= 50).Select(p => p.Intensity), Is.All.EqualTo(4 * 200));
            Assert.That(with.Where(p => !p.IsDecchiage).Select(p => p.Center), Is.EqualTo(without.Select(p => p.Center)));
        }

        [Test]
        public void MspppConverterGivesCentroidsInU()
        {
            // 10 points per u starting at m/z 100.00 (10000 in 10 mu units), ending at 112.00.
            var profile = Profile(120, 300, (10000, 30, 3), (5000, 80, 3));
            profile[80] |= 0x80000000;
            var param = new ProfileToCentroidConverterByMSPPP.ConvertParameter
            {
                FirstMz = 10000, EndMz = 11200, CountPerDa = 10, BaseLevelAverage = 300, BaseLevelDeviation = 0.5f,
            };

            var peaks = ProfileToCentroidConverterByMSPPP.Convert(profile, param);

            Assert.That(peaks.Select(p => p.Center), Is.EqualTo(new[] { 3.0f, 8.0f }).Within(0.011f));
            Assert.That(peaks.Select(p => p.CenterIndex), Is.EqualTo(new uint[] { 30, 80 }));
            Assert.That(peaks.Select(p => p.IsSaturated), Is.EqualTo(new[] { false, true }));
            Assert.That(peaks[0].Intensity, Is.EqualTo(0.879 * 10000 * 3 * Math.Sqrt(2 * Math.PI)).Within(1).Percent);

            // Peaks at or below the centroid threshold are dropped.
            param.CentroidThreshold = peaks[1].Intensity;
            Assert.That(ProfileToCentroidConverterByMSPPP.Convert(profile, param).Select(p => p.CenterIndex), Is.EqualTo(new uint[] { 30 }));
        }

        [Test]
        public void AdjustSpectraTakesTheNeighboursOverlapOff()
        {
            var peaks = new List<PeakResultMSPPP>
            {
                new PeakResultMSPPP { Center = 0, Intensity = 10000 },
                new PeakResultMSPPP { Center = 1, Intensity = 10000 },
                new PeakResultMSPPP { Center = 2, Intensity = 100 },
            };

            var adjusted = ProfileToCentroidConverterByMSPPP.AdjustSpectra(peaks, 10, 10000);

            // At m/z 101 the left share is 0.000112030 * 101 + 0.0777880 and the right share
            // -0.00014369 * 101 + 0.17235.
            double left = 0.000112030 * 101 + 0.0777880, right = -0.00014369 * 101 + 0.17235;
            Assert.That(adjusted[1].Intensity, Is.EqualTo((uint)Math.Round(10000 - 10000 * left - 100 * right)));
            // A small peak beside a large one goes to 0, never below.
            Assert.That(adjusted[2].Intensity, Is.EqualTo(0));
            Assert.That(peaks[1].Intensity, Is.EqualTo(10000), "the input is left as it was");
        }
    }
}
