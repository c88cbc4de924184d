/*
 * Runs peak integration, column performance, calibration, identification, quantitation and
 * percentage calculations on one made-up chromatogram whose peak areas, heights and widths are
 * known in closed form. MadeChromatogram builds the signal and Integrate runs automatic
 * integration over it, so most tests start from the same two-peak table and pass it on to the
 * later calculations. Expected values come from the Gaussian formulas, not from stored results,
 * with tolerances that allow for sampling every 200 ms. Each test builds its own tables, so the
 * tests share no state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// LC/GC peak integration, column performance, calibration and quantitation (J12) of made data through CalcFuncWrapper, which marshals the
    /// parameters and the chromatogram into the calculation library's structures and back (the library is the
    /// stand-in of stubs/MassCalcWrapObject).
    /// </summary>
    [TestFixture]
    public class LSSPeakIntegrationTests
    {
        /// <summary>
        /// With an 8 min run this gives 8 * 60000 / 200 = 2400 points, and a sigma of 3 s spans 15
        /// samples.
        /// </summary>
        private const int Interval = 200; // ms

        /// <summary>Two Gaussian peaks (sigma 3 s) at 2 and 5 min on a 100 uV baseline, 8 min long.</summary>
        private static LSSChromatogramObject MadeChromatogram()
        {
            // 480000 ms / 200 ms = 2400 points, indices 0 to 2399.
            int points = 8 * 60000 / Interval;
            // EndPoint and EndRT are the last index and its time, 2399 and 479800 ms, so they must
            // stay one below TotalPoints and that index times Interval.
            var chrom = new LSSChromatogramObject { Interval = Interval, TotalPoints = (uint)points, EndPoint = (uint)(points - 1), EndRT = (points - 1) * Interval };
            // ChromList has to be allocated before it is indexed below.
            chrom.Allocate(points);
            for (int i = 0; i < points; i++)
            {
                // Time in seconds, so index 600 is t = 120 s and index 1500 is t = 300 s; both
                // peak apexes fall exactly on samples.
                double t = i * Interval / 1000.0;
                // A baseline of 100 plus Gaussians of height 50000 and 20000 with sigma 3 s; the
                // apexes are 180 s (60 sigma) apart, so the peaks do not overlap.
                chrom.ChromList[i] = 100 + 50000 * Math.Exp(-Math.Pow((t - 120) / 3, 2) / 2) + 20000 * Math.Exp(-Math.Pow((t - 300) / 3, 2) / 2);
            }
            // The range bounds are taken from the filled data: about 50100 at the first apex and
            // 100 on the flat baseline.
            chrom.MaxInt = chrom.ChromList.Max();
            chrom.MinInt = chrom.ChromList.Min();
            return chrom;
        }

        /// <summary>
        /// Integrates a fresh chromatogram with the given parameters, using the same one-key Pac
        /// time program for both program lists and a default column-performance parameter; the
        /// slice table is discarded.
        /// </summary>
        private static IoModuleResult Integrate(HakeiParam hakei, out LSSPeakTable peaks)
        {
            var key = new TimeProgKey(false, PeakPickAlgorithms.Pac);
            return CalcFuncWrapper.Calc_AutoPeakIntegration(hakei, 0, new TimeProgList(key), new TimeProgList(key), new ColPerfomParam(),
                MadeChromatogram(), out peaks, out LSSSliceDataTable slices);
        }

        [Test]
        public void AutoPeakIntegration_FindsEachPeakWithItsAreaAndHeight()
        {
            // A MinCount of 1000 is far below either expected area (about 376000 and 150400, in
            // the units the area checks use), so both peaks pass.
            var hakei = new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 };
            Assert.That(Integrate(hakei, out LSSPeakTable peaks), Is.EqualTo(IoModuleResult.S_OK));

            // Retention times are in ms and land exactly on the apex samples at 120 s and 300 s.
            Assert.That(peaks.Table.Select(p => p.rt), Is.EqualTo(new[] { 120000, 300000 }));
            // The area of a Gaussian is height * sigma * sqrt(2π), about 7.52 per unit height for
            // sigma 3, so the expected areas are about 376000 and 150400, with the 100 baseline
            // not counted.
            double areaPerHeight = 3 * Math.Sqrt(2 * Math.PI); // uV*s per uV of a sigma-3-s Gaussian
            Assert.That(peaks.Table[0].area, Is.EqualTo(50000 * areaPerHeight).Within(1).Percent);
            Assert.That(peaks.Table[1].area, Is.EqualTo(20000 * areaPerHeight).Within(1).Percent);
            // The 0.5 % tolerance, 250, would also admit the raw apex value of 50100 that still
            // includes the baseline.
            Assert.That(peaks.Table[0].height, Is.EqualTo(50000).Within(0.5).Percent);
            // Each peak's start t1 and end t2 must bracket its apex.
            Assert.That(peaks.Table.All(p => p.t1 < p.rt && p.rt < p.t2), Is.True);
        }

        [Test]
        public void AutoPeakIntegration_DropsPeaksUnderTheMinimumAreaAndAfterTheStopTime()
        {
            // The smaller peak's area is about 150400; 1.5 times that is about 225600, which lies
            // between the two areas, so the first call keeps only the larger peak.
            double smallArea = 20000 * 3 * Math.Sqrt(2 * Math.PI);
            Assert.That(Integrate(new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = (float)(smallArea * 1.5) }, out LSSPeakTable large), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(large.Table.Select(p => p.rt), Is.EqualTo(new[] { 120000 }));

            // A StopTm of 4 has to be read as minutes for this check to hold: a stop at 240 s
            // falls between the apexes at 120 s and 300 s.
            Assert.That(Integrate(new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000, StopTm = 4 }, out LSSPeakTable early), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(early.Table.Select(p => p.rt), Is.EqualTo(new[] { 120000 }));
        }

        [Test]
        public void ColumnPerformance_CountsPlatesFromTheHalfHeightWidths()
        {
            // The default two-peak integration is the input; its result code is checked in the
            // first test.
            Integrate(new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 }, out LSSPeakTable peaks);
            // The 150 passed here reappears scaled by 1000 in the height-per-plate check below.
            Assert.That(CalcFuncWrapper.Calc_ColumnPerformance(new ColPerfomParam(), 150f, peaks, out LSSPeakTable performance), Is.EqualTo(IoModuleResult.S_OK));

            // The half-height width is 2 * sqrt(2 ln 2) * sigma, about 2.355 * 3000 ≈ 7065 ms.
            double w50 = 2 * Math.Sqrt(2 * Math.Log(2)) * 3000; // ms, of a sigma-3-s Gaussian
            // The plate count uses N = 5.54 (tR / W50)^2: for 120000 ms, 120000 / 7065 ≈ 16.99,
            // which gives N ≈ 1598; for 300000 ms, N ≈ 9990.
            Assert.That(performance.Table[0].number_theo_plate[0], Is.EqualTo(5.54 * Math.Pow(120000 / w50, 2)).Within(2).Percent);
            Assert.That(performance.Table[1].number_theo_plate[0], Is.EqualTo(5.54 * Math.Pow(300000 / w50, 2)).Within(2).Percent);
            // Height per plate is the length figure divided by that same plate count, so it
            // matches to within 1e-6.
            Assert.That(performance.Table[1].height_theo_plate[0], Is.EqualTo(150000 / performance.Table[1].number_theo_plate[0]).Within(1e-6));
            // Resolution from half-height widths is 1.18 * ΔtR / (W1 + W2): 1.18 * 180000 / 14130
            // ≈ 15.0. It is read from the second peak of the pair.
            Assert.That(performance.Table[1].resolution[0], Is.EqualTo(1.18 * 180000 / (2 * w50)).Within(2).Percent);
            // A symmetric Gaussian gives a tailing factor of 1.
            Assert.That(performance.Table[0].tailing_factor, Is.EqualTo(1.0).Within(0.05));
        }

        /// <summary>
        /// Builds one calibration point: the compound id, the level, the concentration and the
        /// averaged raw area.
        /// </summary>
        private static LSSCalibPeak Point(short id, short level, float conc, double area)
            => new LSSCalibPeak { id_no = id, level_no = level, conc = conc, av_area_raw = area };

        [Test]
        public void CalibrationCurve_FitsALeastSquaresLinePerCompound()
        {
            var compounds = new LSSCompoundTable();
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 1, name = "A" });
            // With zero_through set, B's line is forced through the origin, which the f0 == 0
            // check below relies on.
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 2, name = "B", zero_through = 1 });
            // A: conc = 0.001 x area + 0.05 with the middle level off the line; B: conc = 0.002 x area exactly.
            var points = new[]
            {
                Point(1, 1, 1.05f, 1000), Point(1, 2, 2.10f, 2000), Point(1, 3, 4.05f, 4000),
                Point(2, 1, 1f, 500), Point(2, 2, 3f, 1500),
                new LSSCalibPeak { id_no = 1, level_no = 3, conc = 100f, av_area_raw = 10, de_flag = 1 },
            };
            // One output curve per compound in table order, filled in place.
            var curves = new[] { new LSSCalibCurve(), new LSSCalibCurve() };

            // The second set of points and curves is passed empty, with a count of 0.
            Assert.That(CalcFuncWrapper.Calc_CalibrationCurve(new QuantitationParam(), compounds, new LSSGroupingTableParam(), points.Length, points, curves,
                0, new LSSCalibPeak[0], new LSSCalibCurve[0], new byte[1], new byte[1]), Is.EqualTo(IoModuleResult.S_OK));

            // Least squares over (1000, 1.05), (2000, 2.10), (4000, 4.05).
            double mx = 7000 / 3.0, my = 7.2 / 3;
            // The centred sums give sxy = 1800 + 100 + 2750 = 4650 and sxx ≈ 4666667, so the slope
            // is about 0.000996 and the intercept about 2.4 - 2.325 = 0.075.
            double sxy = (1000 - mx) * (1.05 - my) + (2000 - mx) * (2.10 - my) + (4000 - mx) * (4.05 - my);
            double sxx = Math.Pow(1000 - mx, 2) + Math.Pow(2000 - mx, 2) + Math.Pow(4000 - mx, 2);
            Assert.That(curves[0].id_no, Is.EqualTo(1));
            Assert.That(curves[0].f1, Is.EqualTo(sxy / sxx).Within(1e-6));
            Assert.That(curves[0].f0, Is.EqualTo(my - sxy / sxx * mx).Within(1e-4));
            // The flagged level-3 point (conc 100, area 10) would drag the line far off if it were
            // counted.
            Assert.That(curves[0].cal_point, Is.EqualTo(3), "the point with de_flag is left out");
            // The off-line middle point keeps rr1 just below 1.
            Assert.That(curves[0].rr1, Is.LessThan(1).And.GreaterThan(0.99));
            // B's points (500, 1) and (1500, 3) lie exactly on 0.002 x, so the slope, the zero
            // intercept and an rr1 of 1 are exact.
            Assert.That(curves[1].f1, Is.EqualTo(0.002).Within(1e-9));
            Assert.That(curves[1].f0, Is.EqualTo(0));
            Assert.That(curves[1].rr1, Is.EqualTo(1).Within(1e-9));
        }

        [Test]
        public void IdentificationThenQuantitation_GivesEachCompoundItsConcentrationFromTheCurve()
        {
            // Starts from the default two-peak table, with apexes at 120000 and 300000 ms.
            Integrate(new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 }, out LSSPeakTable integrated);
            var compounds = new LSSCompoundTable();
            // Each expected time is 1 s off its apex, which is inside the window; compound 3 at
            // 400000 ms has no peak near it.
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 1, name = "A", rt = 121000, channel = 1, wb_flag = 1 });
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 2, name = "B", rt = 299000, channel = 1, wb_flag = 1 });
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 3, name = "not in the sample", rt = 400000, channel = 1, wb_flag = 1 });

            // Identification by retention-time window names the peaks (PeakIDTable makes the window about 1.35 s here).
            var quant = new QuantitationParam { TargWindow = 5 };
            var identification = new IdentificationRun(new SampleInfoObject(), quant, new List<LSSPeakTable> { integrated }, compounds, null, null, null);
            // Update runs the identification, and GetResultTable then fills the list with the
            // identified tables; the first one belongs to the single input table.
            Assert.That(identification.Update(), Is.True);
            var identified = new List<LSSPeakTable>();
            Assert.That(identification.GetResultTable(ref identified), Is.True);
            LSSPeakTable peaks = identified[0];
            // The matched peaks carry their compounds' ids in retention order.
            Assert.That(peaks.Table.Select(p => p.id_no), Is.EqualTo(new short[] { 1, 2 }));
            // There are curves for all three compounds, including the one with no peak, matched by
            // id_no.
            var curves = new List<LSSCalibCurve>
            {
                new LSSCalibCurve { id_no = 1, f1 = 0.001, f0 = 0.05 },
                new LSSCalibCurve { id_no = 2, f1 = 0.002 },
                new LSSCalibCurve { id_no = 3, f1 = 0.003 },
            };

            // Each identified peak gets its concentration from its compound's curve as f1 * area +
            // f0.
            Assert.That(CalcFuncWrapper.Calc_Quantitate(new SampleInfoObject(), quant, compounds, new LSSGroupingTableParam(),
                new List<LSSCalibPeak>(), new List<LSSCalibPeak>(), new List<LSSPeakTable> { peaks }, out List<LSSPeakTable> quantified,
                out LSSCompoundResultTable results, out LSSGroupingResultTable groups, 1, curves, new List<LSSCalibCurve>(), ""), Is.EqualTo(IoModuleResult.S_OK));

            // For example, an area of about 376000 gives 0.001 * 376000 + 0.05 ≈ 376.05.
            Assert.That(quantified[0].Table[0].conc, Is.EqualTo(0.001 * peaks.Table[0].area + 0.05).Within(1e-9));
            Assert.That(quantified[0].Table[1].conc, Is.EqualTo(0.002 * peaks.Table[1].area).Within(1e-9));
            // The result table has a row for every compound, detected or not, in compound order.
            Assert.That(results.Rows.Select(r => r.id_no), Is.EqualTo(new short[] { 1, 2, 3 }));
            Assert.That(results.Rows[1].conc, Is.EqualTo(quantified[0].Table[1].conc));
            // The result rt is the measured apex, 300000, not the expected 299000.
            Assert.That(results.Rows[1].rt, Is.EqualTo(300000));
            Assert.That(results.Rows[2].id_error, Is.Not.EqualTo(0), "no peak for the third compound");
        }

        [Test]
        public void CalibPeakInfo_TakesEachCompoundsPointFromAStandardAtItsLevel()
        {
            // The second peak is tagged as compound B by hand instead of through identification.
            Integrate(new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 }, out LSSPeakTable peaks);
            peaks.Table[1].id_no = 2;
            var compounds = new LSSCompoundTable();
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 1, name = "A" });
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 2, name = "B" });
            // Level concentrations are indexed from zero: the sample's Level 2 selects conc[1] =
            // 2.5.
            compounds.Rows[1].conc[0] = 1f;
            compounds.Rows[1].conc[1] = 2.5f;
            // One point per compound in table order, each starting with de_flag = 1, so the call
            // must clear the flag for the points it fills.
            var points = new[] { new LSSCalibPoint { de_flag = 1 }, new LSSCalibPoint { de_flag = 1 } };

            Assert.That(CalcFuncWrapper.Calc_GetCalibPeakInfo(new SampleInfoObject { Level = 2 }, new QuantitationParam(), compounds, new LSSGroupingTableParam(),
                1, new[] { peaks }, points, new LSSCalibPoint[0]), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(points[1].de_flag, Is.EqualTo(0));
            Assert.That(points[1].level_no, Is.EqualTo(2));
            Assert.That(points[1].conc, Is.EqualTo(2.5f));
            // The point's data is the area of the compound's peak.
            Assert.That(points[1].data, Is.EqualTo(peaks.Table[1].area));
            Assert.That(points[0].de_flag, Is.EqualTo(1), "compound A has no identified peak");
        }

        [Test]
        public void AreaHeightPercent_SharesEachTableBetweenItsPeaks()
        {
            Integrate(new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 }, out LSSPeakTable peaks);

            Assert.That(CalcFuncWrapper.Calc_AreaHeightPercent(new SampleInfoObject(), new QuantitationParam(), 1, new List<LSSPeakTable> { peaks },
                out List<LSSPeakTable> percent), Is.EqualTo(IoModuleResult.S_OK));

            // Both peaks share sigma 3 s, so their areas and heights both stand 5 : 2, about 71.4
            // % and 28.6 % of the totals.
            Assert.That(percent[0].Table.Select(p => p.area_pct), Is.EqualTo(new[] { 100 * 5 / 7.0, 100 * 2 / 7.0 }).Within(0.5));
            Assert.That(percent[0].Table.Select(p => p.height_pct), Is.EqualTo(new[] { 100 * 5 / 7.0, 100 * 2 / 7.0 }).Within(0.5));
            // The percentages are added to the same peaks without reordering them.
            Assert.That(percent[0].Table.Select(p => p.rt), Is.EqualTo(peaks.Table.Select(p => p.rt)));
        }
    

        [Test]
        public void DataProcIdentification_NamesPeaksAndAddsNotDetectedEntriesThatLeaveBeforeTheNextRun()
        {
            Integrate(new HakeiParam { PeakWidth = 5, PeakSlope = 1000, MinCount = 1000 }, out LSSPeakTable integrated);
            var compounds = new LSSCompoundTable();
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 1, name = "A", rt = 121000, channel = 1, wb_flag = 1 });
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 2, name = "B", rt = 299000, channel = 1, wb_flag = 1 });
            compounds.Rows.Add(new LSSCompoundTable.Row { id_no = 3, name = "not in the sample", rt = 400000, channel = 1, wb_flag = 1 });
            // Starts null; Calc_PeakIdentification fills it through ref.
            List<LSSPeakTable> identified = null;

            Assert.That(LSSDataProcObject.Calc_PeakIdentification(new SampleInfoObject(), new QuantitationParam { TargWindow = 5 },
                new List<LSSPeakTable> { integrated }, compounds, null, null, null, ref identified), Is.EqualTo(IoModuleResult.S_OK));
            LSSPeakTable peaks = identified[0];
            Assert.That(peaks.Table.Select(p => p.id_no), Is.EqualTo(new short[] { 1, 2 }));

            // The channel 1 compounds are offered; compounds 1 and 2 already have peaks, so the
            // test expects a single entry, for compound 3, placed after them at its expected time
            // with zero area.
            peaks.InsertNDPeaks(compounds.Rows.Where(r => r.channel == 1));
            Assert.That(peaks.Table.Select(p => p.id_no), Is.EqualTo(new short[] { 1, 2, 3 }));
            Assert.That(peaks.Table[2].rt, Is.EqualTo(400000));
            Assert.That(peaks.Table[2].area, Is.EqualTo(0));

            // DeleteNDPeaks removes those entries again, leaving the detected peaks in place.
            peaks.DeleteNDPeaks();
            Assert.That(peaks.Table.Select(p => p.rt), Is.EqualTo(new[] { 120000, 300000 }), "only the detected peaks stay");
        }

        [Test]
        public void CalcAverageArea_LeavesNonPositiveAreasOutOfTheSumUnlessIdentifyNdPeaks()
        {
            var peak = new LSSCalibPeak { peak_info = 0x7 };
            // Three raw areas, one of them negative.
            new[] { 10.0, -2, 6 }.CopyTo(peak.area_raw, 0);

            // Without the flag the -2 is left out of both the sum and the count: (10 + 6) / 2 = 8.
            peak.CalcAverageArea(3, false);
            Assert.That(peak.av_area_raw, Is.EqualTo(8));
            // With the flag all three count: (10 - 2 + 6) / 3 = 14/3.
            peak.CalcAverageArea(3, true);
            Assert.That(peak.av_area_raw, Is.EqualTo(14 / 3.0).Within(1e-9));
        }

        [Test]
        public void PeakTableNormalization_GivesEachPeakItsShareOfTheAreaAndHeightTotals()
        {
            var source = new LSSPeakTable();
            source.Table.Add(new LSSPeakData { id_no = 1, area = 300, height = 20 });
            source.Table.Add(new LSSPeakData { area = 100, height = 30 });
            var table = new PeakTable();
            table.SetPeakDataTable(source, 1);

            // The area total of 400 gives 300/400 = 75 % and 25 %; the height total of 50 gives
            // 20/50 = 40 % and 60 %.
            table.CalcNormalization();

            Assert.That(table.GetPeakDataTable().Table.Select(p => p.area_pct), Is.EqualTo(new[] { 75.0, 25.0 }));
            Assert.That(table.GetPeakDataTable().Table.Select(p => p.height_pct), Is.EqualTo(new[] { 40.0, 60.0 }));
        }
    }
}
