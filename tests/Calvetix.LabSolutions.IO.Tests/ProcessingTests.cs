/*
 * Exercises four stateless processing calls on chromatograms generated here: baseline correction,
 * MS peak noise, LC peak integration and column performance. Chromatogram builds a mass
 * chromatogram with one Gaussian peak on a baseline that the caller passes in. Tests compare
 * results against that same baseline function. LcChromatogram builds a noise-free two-peak LC
 * trace. IntegrateLc integrates that trace and asserts success, and both the integration test and
 * the column-performance test use its peak table. Random seeds are fixed, so every expected value
 * is reproducible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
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
            // The fixed seed makes the added noise (0 to 39, since Next excludes its upper bound)
            // the same on every run.
            Random random = new Random(1);
            // 241 points from 0 to 120000 ms in 500 ms steps.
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
            // Equal start and end masses make this a single-mass transition.
            chrom.Transition.StartMass = 1520000;
            chrom.Transition.EndMass = 1520000;
            return chrom;
        }

        [Test]
        public void BaselineCorrectionSubtractsThePeakBaselineAndFlattensTheRest()
        {
            // The baseline rises 10 per second: 1450 at 45 s, 1600 at the 60 s apex, and 1750 at
            // 75 s.
            Func<int, double> baseline = t => 1000 + t / 100.0;
            MassChromatogramObject chrom = Chromatogram(baseline);
            int[] before = chrom.ChromIntList.ToArray();
            // H1PreBS and H2PreBS are the exact baseline values at T1 and T2, so the line through
            // them is the true baseline under the peak.
            MassPeakTable peak = new MassPeakTable { T1 = 45000, T2 = 75000, H1PreBS = baseline(45000), H2PreBS = baseline(75000) };

            BaselineCorrection.CorrectBaseline(chrom, new List<MassPeakTable> { peak }, 4.0);

            // The 60000 ms apex is point 120.
            int apex = Array.IndexOf(chrom.RetTimeList, 60000);
            // Only the baseline value at the apex (1600) should be removed; the added noise
            // accounts for the tolerance of 1.
            Assert.That(chrom.ChromIntList[apex], Is.EqualTo(before[apex] - baseline(60000)).Within(1));
            // outside the peak the rising baseline (straight line) goes through the high-pass filter: what is left is noise only
            Assert.That(chrom.ChromIntList.Take(80).Max(), Is.LessThan(100));
            // Skip(160) starts at 80 s, past T2 at 75 s. Take(80) above ends at 39.5 s, before T1
            // at 45 s.
            Assert.That(chrom.ChromIntList.Skip(160).Max(), Is.LessThan(100));
        }

        [Test]
        public void BaselineCorrectionSubtractsTheBaselineOfAPeakRunningPastTheLastPoint()
        {
            Func<int, double> baseline = t => 1000 + t / 100.0;
            MassChromatogramObject chrom = Chromatogram(baseline);
            int[] before = chrom.ChromIntList.ToArray();
            // The second peak ends after the chromatogram's last point (120 s).
            MassPeakTable peak = new MassPeakTable { T1 = 45000, T2 = 75000, H1PreBS = baseline(45000), H2PreBS = baseline(75000) };
            // T2 is 125000, beyond EndRT of 120000. H2PreBS is the baseline extended to that time.
            MassPeakTable last = new MassPeakTable { T1 = 110000, T2 = 125000, H1PreBS = baseline(110000), H2PreBS = baseline(125000) };

            BaselineCorrection.CorrectBaseline(chrom, new List<MassPeakTable> { peak, last }, 4.0);

            int apex = Array.IndexOf(chrom.RetTimeList, 60000);
            Assert.That(chrom.ChromIntList[apex], Is.EqualTo(before[apex] - baseline(60000)).Within(1));
            // The last point is at 120 s, where the baseline is 2200. It must be removed there
            // too, even though the peak's end lies outside the data.
            Assert.That(chrom.ChromIntList.Last(), Is.EqualTo(before.Last() - baseline(120000)).Within(1));
        }

        [Test]
        public void NoiseCalculationMsFillsNoiseOfEachPeak()
        {
            // A flat baseline of 100 plus noise of 0 to 39 keeps the measured noise well under
            // 100.
            MassChromatogramObject chrom = Chromatogram(t => 100);
            HakeiParam hakeiParam = new HakeiParam { MinCount = 500 };
            List<MassPeakTable> peaks = new List<MassPeakTable>();
            // Integration fills peaks, which is empty before the call. The empty time programs
            // leave only hakeiParam to steer detection.
            Assert.That(CalcFuncWrapper.CalcMS_PeakIntegration(hakeiParam, 0, new List<TimeProg>(), new List<TimeProg>(), new(), chrom, peaks), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(peaks, Is.Not.Empty);

            // The two trailing nulls are the noise bounds. As the later GCMS call shows, LCMS2020
            // accepts them unset.
            IoModuleResult ret = NoiseCalculationMs.CalculateNoiseForMsPeaks(chrom, chrom, MassType.LCMS2020, hakeiParam, ref peaks, -1, -1, null, null);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(peaks[0].Noise, Is.GreaterThan(0).And.LessThan(100));
            // NoiseValid must be set in CalcFlag alongside the stored noise value.
            Assert.That(peaks[0].CalcFlag & (ushort)PeakCalcFlag.NoiseValid, Is.Not.Zero);
            // The same call with GCMS and null bounds is rejected before it touches the peaks.
            Assert.That(NoiseCalculationMs.CalculateNoiseForMsPeaks(chrom, chrom, MassType.GCMS, hakeiParam, ref peaks, -1, -1, null, null),
                Is.EqualTo(IoModuleResult.E_INVALIDARG), "GCMS noise needs both noise bounds");
        }

        [Test]
        public void NoiseCalculationMsGivesEachGcmsPeakItsOwnSnRatioFromTheMeasuredNoise()
        {
            MassChromatogramObject chrom = Chromatogram(t => 100);
            // noise kept from the measurement (mode 1) on the first peak
            List<MassPeakTable> peaks = new List<MassPeakTable>
            {
                new MassPeakTable { Height = 500, Noise = 10, NoiseCalcMode = 1 },
                new MassPeakTable { Height = 200 },
            };

            // Bounds of 0 and 0 are non-null, which satisfies the GCMS requirement that both be
            // present.
            IoModuleResult ret = NoiseCalculationMs.CalculateNoiseForMsPeaks(chrom, chrom, MassType.GCMS, new HakeiParam(), ref peaks, -1, -1, 0, 0);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            // Both peaks get noise 10, the measured value kept on the first peak. So 500/10 = 50
            // and 200/10 = 20.
            Assert.That(peaks.Select(p => p.SnRatio), Is.EqualTo(new[] { 50.0, 20.0 }));
            Assert.That(peaks.Select(p => p.Noise), Is.EqualTo(new[] { 10.0, 10.0 }));
        }
            /// <summary>Two Gaussian peaks (sigma 3 s, heights 50000 and 20000) at 2 and 5 min on a 100 uV baseline, every 200 ms.</summary>
        private static LSSChromatogramObject LcChromatogram()
        {
            // Eight minutes at 200 ms gives 2400 points.
            int points = 8 * 60000 / 200;
            // EndPoint is the last index, and EndRT is 2399·200 = 479800.
            var chrom = new LSSChromatogramObject { Interval = 200, TotalPoints = (uint)points, EndPoint = (uint)(points - 1), EndRT = (points - 1) * 200 };
            // Allocate runs before the loop writes into ChromList.
            chrom.Allocate(points);
            for (int i = 0; i < points; i++)
            {
                // t is in seconds, so the apexes sit at 120 and 300 s with sigma 3 s.
                double t = i * 200 / 1000.0;
                chrom.ChromList[i] = 100 + 50000 * Math.Exp(-Math.Pow((t - 120) / 3, 2) / 2) + 20000 * Math.Exp(-Math.Pow((t - 300) / 3, 2) / 2);
            }
            // MaxInt and MinInt are filled from the finished data, so they match the points.
            chrom.MaxInt = chrom.ChromList.Max();
            chrom.MinInt = chrom.ChromList.Min();
            return chrom;
        }

        private static LSSPeakTable IntegrateLc()
        {
            // The same Pac key is used for both the method and the data time programs.
            var key = new TimeProgKey(false, PeakPickAlgorithms.Pac);
            var parameter = new PeakDetectionParameter
            {
                HakeiParam = new HakeiParam { PeakWidth = 5, PeakSlope = 1000 },
                MethodTimeProgList = new TimeProgList(key),
                DataTimeProgList = new TimeProgList(key),
                ColPerformParam = new ColPerfomParam(),
            };
            LSSChromatogramObject chrom = LcChromatogram();
            // The noise input gets an empty peak list.
            IoModuleResult ret = PeakIntegrationLcGcPda.IntegratePeaksFor2D(chrom, parameter, new NoiseCalculationAdditionalInput(chrom, new List<LSSPeakData>()),
                out LSSPeakTable peakTable, out LSSDataProc.LSSSliceDataTable slices);
            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            return peakTable;
        }

        [Test]
        public void IntegratePeaksFor2DFindsThePeaksWithTheirAreaPercent()
        {
            LSSPeakTable peakTable = IntegrateLc();

            // The apex times in ms equal the generated 120 s and 300 s.
            Assert.That(peakTable.Table.Select(p => p.rt), Is.EqualTo(new[] { 120000, 300000 }));
            // With equal sigmas, area is proportional to height, so the first peak is 50000/70000
            // ≈ 71.4 %.
            Assert.That(peakTable.Table[0].area_pct, Is.EqualTo(100.0 * 50000 / 70000).Within(0.5));
            Assert.That(peakTable.Table.Sum(p => p.height_pct), Is.EqualTo(100.0).Within(1e-6));
        }

        [Test]
        public void ColumnPerformanceGivesPlatesAndResolutionOfEachPeak()
        {
            var param = new ColPerfomParam { ColumnLen = 150 };

            // One peak table goes in and one table comes back, indexed as tables[0].
            var (ret, tables) = ColumnPerformance.CalculateColumnPerformanceLcGc2D(param, new[] { IntegrateLc() });

            Assert.That(ret.Failed(), Is.False);
            LSSPeakData first = tables[0].Table[0];
            // Gaussian: width at half height 2.355 sigma, N = 5.54 (tR / W0.5)^2
            Assert.That(first.number_theo_plate[0], Is.EqualTo(5.54 * Math.Pow(120000 / (2.355 * 3000), 2)).Within(5).Percent);
            // The apexes are 180 s apart while each peak is only about 12 s wide at its base, so
            // the second peak's resolution far exceeds 10.
            Assert.That(tables[0].Table[1].resolution[0], Is.GreaterThan(10));
        }
    }
}
