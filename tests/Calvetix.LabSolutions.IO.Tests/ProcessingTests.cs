using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Processing;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The stateless processing API (Processing/*) on chromatograms made here: data in, results out.
    /// </summary>
    [TestFixture]
    public class ProcessingTests
    {
        /// <summary>A Gaussian peak (apex 1.0 min, height 10000, sigma 3 s) on a rising baseline, with small noise, every 0.5 s.</summary>
        private static MassChromatogramObject Chromatogram(Func<int, double> baseline)
        {
            Random random = new Random(1);
            int[] rt = Enumerable.Range(0, 241).Select(i => i * 500).ToArray();
            MassChromatogramObject chrom = new MassChromatogramObject
            {
                RetTimeList = rt,
                ChromIntList = rt.Select(t => (int)Math.Round(baseline(t) + random.Next(0, 40)
                                              + 10000 * Math.Exp(-Math.Pow(t - 60000, 2) / (2 * 3000.0 * 3000.0)))).ToArray(),
                SaturateList = new byte[rt.Length],
                TotalPoints = (uint)rt.Length,
                Interval = 500,
                MinInterval = 500,
                StartRT = 0,
                EndRT = rt.Last(),
                IsUseMassChromData = true,
            };
            chrom.Transition.StartMass = 1520000;
            chrom.Transition.EndMass = 1520000;
            return chrom;
        }

        [Test]
        public void BaselineCorrectionSubtractsThePeakBaselineAndFlattensTheRest()
        {
            Func<int, double> baseline = t => 1000 + t / 100.0;
            MassChromatogramObject chrom = Chromatogram(baseline);
            int[] before = chrom.ChromIntList.ToArray();
            MassPeakTable peak = new MassPeakTable { T1 = 45000, T2 = 75000, H1PreBS = baseline(45000), H2PreBS = baseline(75000) };

            BaselineCorrection.CorrectBaseline(chrom, new List<MassPeakTable> { peak }, 4.0);

            int apex = Array.IndexOf(chrom.RetTimeList, 60000);
            Assert.That(chrom.ChromIntList[apex], Is.EqualTo(before[apex] - baseline(60000)).Within(1));
            // outside the peak the rising baseline (straight line) goes through the high-pass filter: what is left is noise only
            Assert.That(chrom.ChromIntList.Take(80).Max(), Is.LessThan(100));
            Assert.That(chrom.ChromIntList.Skip(160).Max(), Is.LessThan(100));
        }

        [Test]
        public void NoiseCalculationMsFillsNoiseOfEachPeak()
        {
            MassChromatogramObject chrom = Chromatogram(t => 100);
            HakeiParam hakeiParam = new HakeiParam { MinCount = 500 };
            List<MassPeakTable> peaks = new List<MassPeakTable>();
            Assert.That(CalcFuncWrapper.CalcMS_PeakIntegration(hakeiParam, 0, new List<TimeProg>(), new List<TimeProg>(), new(), chrom, peaks), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(peaks, Is.Not.Empty);

            IoModuleResult ret = NoiseCalculationMs.CalculateNoiseForMsPeaks(chrom, chrom, MassType.LCMS2020, hakeiParam, ref peaks, -1, -1, null, null);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(peaks[0].Noise, Is.GreaterThan(0).And.LessThan(100));
            Assert.That(peaks[0].CalcFlag & (ushort)PeakCalcFlag.NoiseValid, Is.Not.Zero);
            Assert.That(NoiseCalculationMs.CalculateNoiseForMsPeaks(chrom, chrom, MassType.GCMS, hakeiParam, ref peaks, -1, -1, null, null),
                Is.EqualTo(IoModuleResult.E_INVALIDARG), "GCMS noise needs both noise bounds");
        }
    }
}
