using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// PDA peak purity on a made spectrum set: a pure peak and a peak of two co-eluting compounds with
    /// different spectra, on a flat background with noise, judged against the noise spectrum.
    /// </summary>
    [TestFixture]
    public class PDAPurityTests
    {
        private const int Rate = 250;
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "pdapurity_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        private static double Band(int wave, double max) => Math.Exp(-Math.Pow((wave / 100.0 - max) / 15.0, 2));

        private static double Elution(int scan, double top) => Math.Exp(-Math.Pow((scan - top) / 5.0, 2));

        private static PDAPurityPeakData Peak(int top, int first, int last) => new PDAPurityPeakData
        {
            Rt = top * Rate, T1 = first * Rate, T2 = last * Rate, BaseRtS = first * Rate, BaseRtE = last * Rate,
        };

        [Test]
        public void PurePeakPassesAndCoelutingPeakFails()
        {
            List<int> waves = Enumerable.Range(0, 101).Select(i => 20000 + 200 * i).ToList();
            var random = new Random(7);
            double[,] noise = new double[120, waves.Count];
            for (int s = 0; s < 120; s++)
                for (int w = 0; w < waves.Count; w++)
                    noise[s, w] = (random.NextDouble() - 0.5) * 200;
            // A (250 nm) alone at scan 30; B (330 nm) at scan 78 and C (280 nm) at scan 84 overlap; background 1000.
            Func<int, int, int> absorbance = (scan, wave) => (int)Math.Round(1000 + noise[scan, waves.IndexOf(wave)]
                + 100000 * Elution(scan, 30) * Band(wave, 250)
                + 100000 * Elution(scan, 78) * Band(wave, 330) + 60000 * Elution(scan, 84) * Band(wave, 280));
            var rawData = LSSRawDataTests.WritePda(Path.Combine(_dir, "purity.lcd"), 120, 0, Rate, waves, absorbance);

            // Three standard deviations of the noise at each wavelength, as the noise-spectrum calculation stores it.
            var noiseSpectrum = new UVSpectrumData { plWavelength = waves.ToList(), pdSpecInt = waves.Select(w => 3 * 200 / Math.Sqrt(12)).ToList() };
            var param = new PDAPurityParam { StartWave = 200, EndWave = 400 };
            var purity = new PDAPurityObject();

            Assert.That(purity.CalculatePurity(rawData, param, Peak(30, 18, 42), 1, noiseSpectrum, PDA_Purity_Mode.PDA_PURITY_TOTAL_AND_3POINT, 0, 100),
                Is.EqualTo(IoModuleResult.S_OK));
            PDATotalPurityResult pureTotal = purity.GetTotalPurityResult();
            PDA3PointPurityResult pure3 = purity.Get3PointPurityResult();
            Assert.That(pureTotal.PurityIndex, Is.GreaterThan(pureTotal.SimPtThreshold));
            Assert.That(pure3.UpslopeTheshold, Is.LessThan(1));
            Assert.That(pure3.DownslopeTheshold, Is.LessThan(1));
            // The background is taken off: the peak-top spectrum has its maximum at 250 nm and none of the 1000 offset.
            Assert.That(purity.GetPuritySpectrum(2, out UVSpectrumData top), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(top.plWavelength[top.pdSpecInt.IndexOf(top.dMaxInt)], Is.EqualTo(25000));
            Assert.That(top.pdSpecInt.First(), Is.EqualTo(0).Within(500));
            Assert.That(purity.GetPurityCurve(out IReadOnlyList<float> curve, PDAPurityObject.PurityCurveType.SimilarityCurve), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(curve.Count, Is.EqualTo(25));

            Assert.That(purity.CalculatePurity(rawData, param, Peak(80, 66, 96), 0, noiseSpectrum, PDA_Purity_Mode.PDA_PURITY_TOTAL_AND_3POINT, 0, 100),
                Is.EqualTo(IoModuleResult.S_OK));
            PDATotalPurityResult mixedTotal = purity.GetTotalPurityResult();
            PDA3PointPurityResult mixed3 = purity.Get3PointPurityResult();
            Assert.That(mixedTotal.PurityIndex, Is.LessThan(mixedTotal.SimPtThreshold));
            Assert.That(mixedTotal.MinPurityIndex, Is.LessThan(pureTotal.MinPurityIndex));
            Assert.That(mixed3.UpslopeTheshold, Is.GreaterThan(1));
            Assert.That(mixed3.DownslopeTheshold, Is.GreaterThan(1));
            Assert.That(mixed3.ThreeptSim, Is.LessThan(pure3.ThreeptSim));
            // Without isCurve no curves are kept.
            Assert.That(purity.GetPurityCurve(out curve, PDAPurityObject.PurityCurveType.PurityCurve), Is.EqualTo(IoModuleResult.E_FAIL));
        }
    }
}
