/*
 * Tests two stateless processing calls on data built in the test itself: PDA peak purity on a
 * synthetic three-dimensional run written as a temporary .lcd file, and external-standard
 * calibration followed by quantitation of one compound. Each test gets its own GUID-named
 * temporary directory from SetUp, and TearDown removes it recursively. The helpers Peak, PeakTable
 * and Sample build the peak and sample records that the processing calls read. Peak times are
 * given in scans and converted with Rate, the same interval used when the PDA data is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.Processing;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The stateless LC/GC/PDA processing API (Processing/PdaPurity.cs, CalibrationLcGcPda.cs) on data made here.
    /// </summary>
    [TestFixture]
    public class ProcessingPdaTests
    {
        /// <summary>
        /// Time per scan. It is passed to WritePda and also used by Peak to turn scan indexes into
        /// peak times, which keeps the two scales aligned. For example, scan 30 becomes time 7500.
        /// </summary>
        private const int Rate = 250;
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            // The GUID keeps repeated or parallel runs from sharing a directory.
            _dir = Path.Combine(Path.GetTempPath(), "processingpda_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        /// <summary>
        /// Peak(1, 30, 18, 42) gives rt 7500, t1 4500 and t2 10500, so each peak is the scan window
        /// around one elution apex.
        /// </summary>
        private static PDAPeakTableData Peak(short id, int top, int first, int last) => new PDAPeakTableData
        {
            peak_data = new LSSPeakData { id_no = id, rt = top * Rate, t1 = first * Rate, t2 = last * Rate },
        };

        [Test]
        public void PdaPurityJudgesEachPeakOfTheTable()
        {
            // There are 101 wavelengths from 20000 to 40000 in steps of 200. Since band divides by
            // 100, they span 200 to 400 nm in 2 nm steps, matching StartWave 200 and EndWave 400
            // below.
            List<int> waves = Enumerable.Range(0, 101).Select(i => 20000 + 200 * i).ToList();
            // This is a Gaussian absorption band centred on max nm with a width parameter of 15
            // nm.
            Func<int, double, double> band = (wave, max) => Math.Exp(-Math.Pow((wave / 100.0 - max) / 15.0, 2));
            // This is a Gaussian elution profile in scans centred on top, with a width parameter
            // of 5 scans.
            Func<int, double, double> elution = (scan, top) => Math.Exp(-Math.Pow((scan - top) / 5.0, 2));
            // The fixed seed makes the noise, and so the purity results, the same on every run.
            var random = new Random(3);
            // The noise is drawn once into a table, uniform in ±100, so the write callback returns
            // the same value whatever order it is called in.
            double[,] noise = new double[120, waves.Count];
            for (int s = 0; s < 120; s++)
                for (int w = 0; w < waves.Count; w++)
                    noise[s, w] = (random.NextDouble() - 0.5) * 200;
            // A (250 nm) alone at scan 30; B (330 nm) at 78 and C (280 nm) at 84 co-elute.
            var rawData = LSSRawDataTests.WritePda(Path.Combine(_dir, "purity.lcd"), 120, 0, Rate, waves, (scan, wave) => (int)Math.Round(
                1000 + noise[scan, waves.IndexOf(wave)] + 100000 * elution(scan, 30) * band(wave, 250)
                + 100000 * elution(scan, 78) * band(wave, 330) + 60000 * elution(scan, 84) * band(wave, 280)));
            // A uniform distribution of width 200 has a standard deviation of 200/√12 ≈ 57.7, so
            // each wavelength gets three times that, about 173, as its noise level.
            var noiseSpectrum = new UVSpectrumData { plWavelength = waves.ToList(), pdSpecInt = waves.Select(w => 3 * 200 / Math.Sqrt(12)).ToList() };
            // The first peak frames compound A alone. The second spans B and C, which co-elute.
            // The third, with id 0, covers only baseline.
            var table = new PDAPeakTable { Table = { Peak(1, 30, 18, 42), Peak(2, 80, 66, 96), Peak(0, 110, 104, 116) } };
            var multiCR = new PDAMultiCRTableData();
            multiCR.Derivative = new PDADerivativeData { c_wave = 25000, bandwidth = 4 };

            // Purity mode 1: only identified peaks (id_no > 0) are judged; the third peak keeps no purity.
            IoModuleResult ret = PdaPurity.CalculatePurity(rawData, new PDAPurityParam { StartWave = 200, EndWave = 400, PurityMode = 1 },
                multiCR, noiseSpectrum, ref table);

            // Assertions compare each peak's purity_index with its own sim_pt_threshold rather
            // than with a fixed number.
            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            PDAPeakTableData pure = table.Table[0], mixed = table.Table[1];
            Assert.That(pure.purity_index, Is.GreaterThan(pure.sim_pt_threshold), "the single compound is pure");
            Assert.That(pure.upslope_theshold, Is.LessThan(1));
            Assert.That(mixed.purity_index, Is.LessThan(mixed.sim_pt_threshold), "the co-eluting pair is not");
            Assert.That(mixed.downslope_theshold, Is.GreaterThan(1));
            // The peak with id 0 is skipped in mode 1, so its fields keep their default zeros.
            Assert.That(table.Table[2].purity_index, Is.Zero);
            Assert.That(table.Table[2].sim_pt_threshold, Is.Zero);
            // This call comes last because the table is passed by ref. Here a default parameter
            // and a null multi-channel table give E_INVALIDARG.
            Assert.That(PdaPurity.CalculatePurity(rawData, new PDAPurityParam(), null, noiseSpectrum, ref table), Is.EqualTo(IoModuleResult.E_INVALIDARG));
        }
        /// <summary>
        /// One identified peak at 120000, with height tied to area so that both scale together.
        /// </summary>
        private static LSSPeakTable PeakTable(double area) => new LSSPeakTable
        {
            Table = { new LSSPeakData { id_no = 1, rt = 120000, t1 = 110000, t2 = 130000, area = area, height = area / 10 } },
        };

        /// <summary>
        /// Sample amount and dilution factor are both 1, so they leave the computed concentration
        /// unscaled.
        /// </summary>
        private static SampleInfoObject Sample(SampleTypeKind type, short level) => new SampleInfoObject
        {
            SampleTypeID = type, Level = level, SampleAmount = 1, DilutionFactor = 1,
        };

        [Test]
        public void CalibrationLcGcPdaFitsTheStandardsAndQuantitatesAnUnknown()
        {
            // three standards of one compound (1, 2 and 4 units) with area = 1000 conc + 200
            var compounds = new LSSCompoundTable();
            var row = new LSSCompoundTable.Row { id_no = 1, name = "C1", channel = 1 };
            // Concentration slots 0 to 2 pair with the standards' levels 1 to 3.
            row.conc[0] = 1; row.conc[1] = 2; row.conc[2] = 4;
            compounds.Rows.Add(row);
            var groups = new LSSGroupingTableParam();
            var quant = new QuantitationParam { Mode = QuantitationMode.ExternalStandard, LevelMax = 3 };
            // Standard i gets level i+1 and area 1000·conc+200, which gives areas 1200, 2200 and
            // 4200.
            var standards = new[] { 1, 2, 4 }.Select((conc, i) => new CalibrationStandardSampleLcGcPda("std" + (i + 1) + ".lcd",
                Sample(SampleTypeKind.Standard, (short)(i + 1)), 1, "", new List<LSSPeakTable> { PeakTable(1000 * conc + 200) })).ToList();

            // The returned curve info is keyed by compound id, which is read back as [1] below.
            var (ret, output) = CalibrationLcGcPda.MakeCalibrationCurve(standards, quant, compounds, groups, "method.lcm", false);

            Assert.That(ret.Succeeded(), Is.True);
            LSSCalibCurve curve = output.CompoundCalibCurveInfoDict[1].CalibCurve;
            // concentration = f1 x area + f0
            Assert.That(curve.f1, Is.EqualTo(0.001).Within(1e-9));
            // Inverting area = 1000·conc + 200 gives conc = 0.001·area − 0.2, hence f1 0.001 and
            // f0 −0.2.
            Assert.That(curve.f0, Is.EqualTo(-0.2).Within(1e-9));
            Assert.That(curve.cal_point, Is.EqualTo(3));

            // Limits, like the compounds, are keyed by compound id 1.
            var parameter = new ConcentrationCalculationParameterLcGcPda(quant, compounds,
                new Dictionary<short, LimitParameter> { { 1, new LimitParameter(3, 10) } }, groups, output);
            // The unknown's peak tables are keyed by channel 1, matching row.channel. Its area of
            // 3200 traces to 0.001·3200 − 0.2 = 3.0.
            var unknown = new ConcentrationCalculationSampleLcGc2D(Sample(SampleTypeKind.Unknown, 0), 1,
                new Dictionary<short, LSSPeakTable> { { 1, PeakTable(3200) } });

            ret = CalibrationLcGcPda.CalculateConcentrationLcGc2D(unknown, parameter, out ConcentrationCalculationResultLcGc2D result);

            Assert.That(ret.Succeeded(), Is.True);
            Assert.That(result.CompoundResultTable.Rows.Single().conc, Is.EqualTo(3.0).Within(1e-6));
        }
    }
}
