/*
 * Runs MassChromatoSmoothObject.Smooth in place on chromatograms built from an index-to-intensity
 * function, one point every 500, with IsUseMassChromData false. The bilateral test checks that
 * noise is flattened, that a step edge stays sharp and that MaxInt follows the smoothed values.
 * The Savitzky-Golay test checks that a parabola is kept and that alternating noise is reweighted
 * by the 5-point weights.
 */
using System;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Smoothing of a mass chromatogram before MS peak picking (J11), on equally spaced data made here
    /// (a chromatogram given by its interval, not by a time per point).
    /// </summary>
    [TestFixture]
    public class MassSmoothingTests
    {
        private static MassChromatogramObject Chromatogram(Func<int, int> intensity, int points = 200)
        {
            // intensity is called for each index 0..points − 1; times are index × 500, so EndRT is
            // 99500 for the default 200 points.
            int[] values = Enumerable.Range(0, points).Select(intensity).ToArray();
            return new MassChromatogramObject
            {
                ChromIntList = values,
                RetTimeList = Enumerable.Range(0, points).Select(i => i * 500).ToArray(),
                TotalPoints = (uint)points,
                Interval = 500,
                StartRT = 0,
                EndRT = (points - 1) * 500,
                IsUseMassChromData = false,
            };
        }

        [Test]
        public void BilateralSmoothingFlattensNoiseAndKeepsAStep()
        {
            // baseline 1000 +- 50 for 100 points, then a plateau of 100000
            MassChromatogramObject chrom = Chromatogram(i => i < 100 ? 1000 + (i % 2 == 0 ? 50 : -50) : 100000);
            // SmoothingIntensity sets the intensity scale of the bilateral weights; the step of
            // 99000 lies far past 1000, so points on opposite sides of it barely weigh on each
            // other.
            HakeiParam hakei = new HakeiParam { SmoothingMode = Smoothes.Bilateral, SmoothingWidth = 100, SmoothingTimes = 1, SmoothingIntensity = 1000 };

            Assert.That(MassChromatoSmoothObject.Smooth(chrom, hakei, MassType.LCMS80XX), Is.EqualTo(IoModuleResult.S_OK));

            // Points 20..79 stay clear of both the start and the step, so only the noise decides
            // their spread.
            int[] baseline = chrom.ChromIntList.Skip(20).Take(60).ToArray();
            Assert.That(baseline.Max() - baseline.Min(), Is.LessThan(40), "noise of +-50 is flattened");
            Assert.That(chrom.ChromIntList[99], Is.LessThan(1100), "the last baseline point is not pulled up by the step");
            Assert.That(chrom.ChromIntList[100], Is.GreaterThan(99000), "the first plateau point keeps its height");
            // Smooth recomputes MaxInt from the smoothed list.
            Assert.That(chrom.MaxInt, Is.EqualTo(chrom.ChromIntList.Max()));
        }

        [Test]
        public void SavitzkyGolayKeepsAParabolaAndSmoothsNoise()
        {
            // a quadratic is reproduced by the quadratic Savitzky-Golay filter away from the ends
            MassChromatogramObject parabola = Chromatogram(i => 100000 - (i - 100) * (i - 100) * 5);
            // Only the mode and width are set, and the same settings smooth both chromatograms
            // below.
            HakeiParam hakei = new HakeiParam { SmoothingMode = Smoothes.Savistzkygollay, SmoothingWidth = 500 };

            Assert.That(MassChromatoSmoothObject.Smooth(parabola, hakei, MassType.LCMS80XX), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(parabola.ChromIntList[100], Is.EqualTo(100000).Within(1));
            // At i = 150 the parabola is 100000 − 50² × 5 = 87500, which a quadratic fit
            // reproduces within 1.
            Assert.That(parabola.ChromIntList[150], Is.EqualTo(100000 - 2500 * 5).Within(1));

            MassChromatogramObject noisy = Chromatogram(i => 1000 + (i % 2 == 0 ? 100 : -100));
            MassChromatoSmoothObject.Smooth(noisy, hakei, MassType.LCMS80XX);
            // 5-point weights (-3, 12, 17, 12, -3) / 35 turn +-100 into -+1300/35
            Assert.That(noisy.ChromIntList[50], Is.EqualTo(1000 - 1300.0 / 35).Within(1));
            // For odd index 51 (raw −100) the sum is 2·(−3)(−100) + 2·12·100 + 17·(−100) = 1300,
            // so the point becomes 1000 + 1300/35 ≈ 1037: the alternating noise flips sign and
            // shrinks.
            Assert.That(noisy.ChromIntList[51], Is.EqualTo(1000 + 1300.0 / 35).Within(1));
        }
    }
}
