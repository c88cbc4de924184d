using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// MS peak integration (the peak-pick step of J11) of a mass chromatogram made here, through the
    /// calculation wrapper that MassDataProcObject calls (calculation library stand-in:
    /// stubs/MassCalcWrapObject).
    /// </summary>
    [TestFixture]
    public class MassPeakIntegrationTests
    {
        /// <summary>Two Gaussian peaks (apex 1.0 and 2.0 min, heights 10000 and 4000, sigma 3 s), or the given signal, on a base of 100, every 0.5 s.</summary>
        private static MassChromatogramObject Chromatogram(Func<int, double> signal = null)
        {
            int[] rt = Enumerable.Range(0, 361).Select(i => i * 500).ToArray();
            Func<int, double> gauss = signal ?? ((t) => 10000 * Math.Exp(-Math.Pow(t - 60000, 2) / (2 * 3000.0 * 3000.0))
                                           + 4000 * Math.Exp(-Math.Pow(t - 120000, 2) / (2 * 3000.0 * 3000.0)));
            MassChromatogramObject chrom = new MassChromatogramObject
            {
                RetTimeList = rt,
                ChromIntList = rt.Select(t => (int)Math.Round(100 + gauss(t))).ToArray(),
                SaturateList = new byte[rt.Length],
                TotalPoints = (uint)rt.Length,
                Interval = 500,
                StartRT = 0,
                EndRT = rt.Last(),
                IsUseMassChromData = true,
            };
            chrom.Transition.StartMass = 1520000;
            chrom.Transition.EndMass = 1520000;
            return chrom;
        }

        [Test]
        public void BothPeaksAreFoundWithTheirApexAndAreaRatio()
        {
            HakeiParam hakeiParam = new HakeiParam { MinCount = 500 };
            List<MassPeakTable> peaks = new List<MassPeakTable>();

            IoModuleResult ret = CalcFuncWrapper.CalcMS_PeakIntegration(hakeiParam, 0, new List<TimeProg>(), new List<TimeProg>(), new(), Chromatogram(), peaks);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(peaks, Has.Count.EqualTo(2));
            Assert.That(peaks[0].Rt, Is.EqualTo(60000));
            Assert.That(peaks[1].Rt, Is.EqualTo(120000));
            Assert.That(peaks[0].Area / peaks[1].Area, Is.EqualTo(2.5).Within(0.05));
            Assert.That(peaks[0].Height, Is.EqualTo(10000).Within(150));
            Assert.That(peaks[0].StartMassRaw, Is.EqualTo(1520000));
            Assert.That(peaks[0].StartMass, Is.EqualTo(peaks[0].StartMassRaw), "display masses start out equal to the raw ones");
            Assert.That(peaks[0].T1, Is.LessThan(60000));
            Assert.That(peaks[0].T2, Is.GreaterThan(60000).And.LessThanOrEqualTo(peaks[1].T1));
        }

        [Test]
        public void TimeProgramOfAWindowAddsNoIntegrationStartWhenBaselineIntegrationWasEndedBeforeIt()
        {
            ushort start = Tool.MAKEWORD(5, 5), end = Tool.MAKEWORD(4, 5);
            // Baseline integration is started at 10 s and ended at 20 s, before the window of 30 to 90 s.
            var program = new List<TimeProg> { new TimeProg { Time = 10000, Code = start }, new TimeProg { Time = 20000, Code = end } };

            IoModuleResult ret = MassDataProcObject.HakeiSetParameter(out List<TimeProg> windowProgram, new HakeiParam(), program, 30000, 90000, 0, MassType.LCMS2020);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(windowProgram.Where(p => p.Code == start), Is.Empty, "integration stays off in the window");
        }

        /// <summary>One peak at 1.0 min of height 10000 whose tail (sigma 4 s) is twice its front (sigma 2 s): tailing factor
        /// W0.05 / 2f = 1.5, 10 % tailing factor b / a = 2.0.</summary>
        private static List<MassPeakTable> IntegrateATailingPeak()
        {
            var peaks = new List<MassPeakTable>();
            Func<int, double> tailing = (t) => 10000 * Math.Exp(-Math.Pow(t - 60000, 2) / (2 * Math.Pow(t < 60000 ? 2000.0 : 4000.0, 2)));
            Assert.That(CalcFuncWrapper.CalcMS_PeakIntegration(new HakeiParam { MinCount = 500 }, 0, new List<TimeProg>(), new List<TimeProg>(), new(), Chromatogram(tailing), peaks),
                Is.EqualTo(IoModuleResult.S_OK));
            return peaks;
        }

        [Test]
        public void APeakKeepsItsTailingFactorBesideThe10PercentOne()
        {
            List<MassPeakTable> peaks = IntegrateATailingPeak();

            Assert.That(peaks.Select(p => (Math.Round(p.TailingFactor, 1), Math.Round(p.TailingFactor10, 1))), Is.EqualTo(new[] { (1.5, 2.0) }));
        }

        [Test]
        public void ColumnPerformanceKeepsTheTailingFactorBesideThe10PercentOne()
        {
            List<MassPeakTable> peaks = IntegrateATailingPeak();

            // the recalculated copy of the peak is added after it
            Assert.That(CalcFuncWrapper.CalcMS_ColumnPerformance(new ColPerfomParam(), peaks, false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(peaks.Skip(1).Select(p => (Math.Round(p.TailingFactor, 1), Math.Round(p.TailingFactor10, 1))), Is.EqualTo(new[] { (1.5, 2.0) }));
        }
    }
}
