using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Method;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// MS data processing (J11) as the program joins it: an LCMS-TQ data file made here (the MRM transitions
    /// 195.1&gt;138.1 and 195.1&gt;110.0 of event 2, see MassParametersTests, with one compound eluting at
    /// 30 s) is loaded by DataObject, and its MassDataProcObject picks the peaks of a transition through the
    /// calculation stand-in (stubs/MassCalcWrapObject); with a method, IoModuleObject identifies the compound,
    /// makes the calibration curve from the standards and quantitates.
    /// </summary>
    [TestFixture]
    public class MassDataProcJobTests
    {
        private const int Scans = 240, Step = 250; // ms; events 1 (Q1 scan) and 2 (MRM) take turns
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "msproc_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        /// <summary>The compound's signal (sigma 2 s, apex at 30 s) of the given height on a base of 100.</summary>
        private static uint Signal(int rt, double height) => (uint)Math.Round(100 + height * Math.Exp(-Math.Pow((rt - 30000) / 2000.0, 2) / 2));

        /// <summary>One scan record: a three-point Q1 scan (event 1) or the two MRM channels (event 2, quantifier and 30 % qualifier); masses in hundredths of m/z.</summary>
        private static byte[] Record(int scan, double height)
        {
            int rt = scan * Step;
            return scan % 2 == 0
                ? MsDataFile.Record(rt, 1, scan + 1, AcqModes.Q1Scan, 3, 10000, 10200, 0, 0, 10, 20, 5)
                : MsDataFile.Record(rt, 2, scan + 1, AcqModes.MRM, 2, 19510, 13810, Signal(rt, height), 19510, 11000, Signal(rt, 0.3 * height));
        }

        /// <summary>Writes an LCMS-8050 data file whose compound has the given height.</summary>
        internal static string WriteMsData(string path, double height)
        {
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            MsDataFile.WriteTlm(root, Enumerable.Range(0, Scans).Select(i => i * Step).ToArray(), (Scans - 1) * Step, DeviceIds.MSID_3030,
                MassParametersTests.MakeStream(), i => (Record(i, height), (short)(i % 2 == 0 ? 1 : 2), 1000UL));
            LSSDataProcJobTests.WriteDelayTimes(root, 0);
            // The processing storage, where the parameters and results go (defaults until set).
            CompoundFile.CreateSubStorage(root, "Mass Data Processing");
            // The system information names the instrument, an LCMS-TQ.
            MsDataFile.WriteSystemInformation(root, "SI");
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStorage(root);
            return path;
        }

        private static readonly MzTransition Quantifier = new MzTransition { Segment = 1, Event = 2, StartMassRaw = 1951000, StartMass = 1951000, EndMassRaw = 1381000, EndMass = 1381000 };

        private static DataObject Load(string path)
        {
            var data = new DataObject();
            Assert.That(data.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
            return data;
        }

        /// <summary>Sets the data processing's default integration parameters (no smoothing) and picks the quantifier's chromatogram.</summary>
        private static IoModuleResult PeakPick(DataObject data, float minCount, out List<MassPeakTable> peaks)
        {
            MassDataProcObject proc = data.Quantitative.MS.GetDataProcObject();
            Assert.That(proc.SetPeakPickParam(new HakeiParam { SmoothingMode = Smoothes.NoSmoothing, MinCount = minCount }, 0), Is.EqualTo(IoModuleResult.S_OK));
            return data.MS.PeakData.IntegrationChromatogram(Quantifier, out peaks);
        }

        [Test]
        public void PeakPick_FindsTheCompoundInItsMrmChromatogram()
        {
            using (DataObject data = Load(WriteMsData(Path.Combine(_dir, "a.lcd"), 10000)))
            {
                Assert.That(PeakPick(data, 1000, out List<MassPeakTable> peaks), Is.EqualTo(IoModuleResult.S_OK));

                // The MRM channel is sampled every 0.5 s (at 29.75 and 30.25 s either side of the apex).
                MassPeakTable peak = peaks.Single();
                Assert.That(peak.Rt, Is.EqualTo(30250));
                Assert.That(peak.Area, Is.EqualTo(10000 * 2 * Math.Sqrt(2 * Math.PI) / 0.5).Within(0.5).Percent, "sum of the points above the base");
                Assert.That(peak.Height, Is.EqualTo(Signal(30250, 10000) - 100).Within(1));
                Assert.That(peak.T1, Is.LessThan(30000 - 3 * 2000));
                Assert.That(peak.T2, Is.GreaterThan(30000 + 3 * 2000));
                Assert.That((peak.StartMassRaw, peak.EndMassRaw), Is.EqualTo((1951000, 1381000)));
            }
        }

        [Test]
        public void PeakPick_DropsAPeakBelowTheMinimumCountAndRefusesEventZero()
        {
            using (DataObject data = Load(WriteMsData(Path.Combine(_dir, "a.lcd"), 500)))
            {
                Assert.That(PeakPick(data, 1000, out List<MassPeakTable> peaks), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(peaks, Is.Empty, "the 500-count peak lies under the minimum count of 1000");

                var noEvent = new MzTransition { Segment = 1, Event = 0, StartMass = 1951000, EndMass = 1381000 };
                Assert.That(data.MS.PeakData.IntegrationChromatogram(noEvent, out peaks), Is.EqualTo(IoModuleResult.E_INVALIDARG));
            }
        }

        [Test]
        public void CustomParameterFormula_AppliesAFunctionToItsBracketOnly()
        {
            var formula = new ParseFormula(new LSSFunctionFactory());
            Assert.That(formula.GetResult("sqrt(4)+1", out ParseFormula.ParseError error, out short _), Is.EqualTo(3.0));
            Assert.That(error, Is.EqualTo(ParseFormula.ParseError.NoError));
            Assert.That(formula.GetResult("(sqrt(9))*2", out error, out short _), Is.EqualTo(6.0));
            Assert.That(error, Is.EqualTo(ParseFormula.ParseError.NoError));
        }

        /// <summary>A new method file of the LCMS-8050 (empty processing storage) at path, loaded.</summary>
        internal static MethodObject NewMethod(string path)
        {
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            MsDataFile.WriteSystemInformation(root, "SI");
            CompoundFile.CreateSubStorage(root, "Mass Data Processing");
            CompoundFile.CreateSubStorage(root, "Audit Trail");
            Assert.That(CompoundFile.CommitStorage(root), Is.EqualTo(IoModuleResult.S_OK));
            CompoundFile.CloseStorage(root);

            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            return method;
        }

        [Test]
        public void PeakPickParam_OfATransition_KeepsItsMassRangeWhenSavedAndLoaded()
        {
            string path = Path.Combine(_dir, "m.lcm");
            MethodObject method = NewMethod(path);
            var proc = (MassDataProcObject)method.GetLssStgObject(typeof(MassDataProcObject).FullName);
            Assert.That(proc.SetPeakPickParam(new HakeiParam { MinCount = 1234 }, Quantifier), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();

            var loaded = new MethodObject();
            Assert.That(loaded.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            proc = (MassDataProcObject)loaded.GetLssStgObject(typeof(MassDataProcObject).FullName);
            Assert.That(proc.GetPeakPickParam(out HakeiParam param, Quantifier), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(param.MinCount, Is.EqualTo(1234), "the transition's own setting, not the default");
            loaded.IO.Close();
        }

        [Test]
        public void StandardSpectrum_OfAnLcmsCompoundWithoutOne_IsReportedMissing()
        {
            MethodObject method = NewMethod(Path.Combine(_dir, "m.lcm"));
            var compound = new MassCompoundTable { IdNo = 1, Name = "C1", Rt = 30000, StartMass = 1951000, EndMass = 1381000, EventNo = 2, GroupNo = 1, KeyId = 1, CalcBy = 1 };
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { compound }, -1), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(method.MS.GetStandardSpectrum(out MassStandardSpectrum spectrum, 1), Is.EqualTo(IoModuleResult.E_NOSTANDARDSPECTRUM));
            Assert.That(spectrum, Is.Null);
            method.IO.Close();
        }

        /// <summary>
        /// A method of the LCMS-8050 (empty processing storage) whose one compound is the quantifier at 0.5 min,
        /// calibrated by external standard with the given curve function (1 straight line, 3 quadratic) through
        /// levels of the given concentrations.
        /// </summary>
        private string WriteMethod(short function, params float[] levels)
        {
            string path = Path.Combine(_dir, "m.lcm");
            MethodObject method = NewMethod(path);
            var compound = new MassCompoundTable { IdNo = 1, Name = "C1", Rt = 30000, StartMass = 1951000, EndMass = 1381000, EventNo = 2, GroupNo = 1, KeyId = 1, CalcBy = 1 };
            levels.CopyTo(compound.Conc, 0);
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { compound }, -1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.GetQuantitativeParameters(out QuantitationParam quant), Is.EqualTo(IoModuleResult.S_OK));
            quant.Mode = QuantitationMode.ExternalStandard; quant.LevelMax = (short)levels.Length; quant.Function = function;
            Assert.That(method.MS.SetQuantitativeParameters(quant), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();
            return path;
        }

        /// <summary>Loads the method and a data file of each height: standards of levels 1, 2, ... and, last, the unknown.</summary>
        private IoModuleObject LoadRun(string method, params double[] heights)
        {
            var io = new IoModuleObject();
            Assert.That(io.IO.LoadMethod(method), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(io.IO.LoadData(string.Join("\t", heights.Select((h, i) => WriteMsData(Path.Combine(_dir, i + ".lcd"), h)))),
                Is.EqualTo(IoModuleResult.S_OK));
            for (int i = 0; i < heights.Length; i++)
            {
                DataObject data = io.DataCollection.GetAt(i);
                data.SampleInfo.SampleAmount = 1;
                data.SampleInfo.DilutionFactor = 1;
                if (i < heights.Length - 1) { data.SampleType = SampleTypeKind.Standard; data.LevelNo = (short)(i + 1); }
            }
            return io;
        }

        [Test]
        public void CalculateAll_IdentifiesTheCompoundMakesTheCurveFromTheStandardsAndQuantitatesTheUnknown()
        {
            // Standards of levels 1 and 2 (heights 10000 and 20000) and an unknown of height 15000, processed
            // with the method as the program does: peak picking, identification, curve, concentration.
            var io = LoadRun(WriteMethod(1, 1, 2), 10000, 20000, 15000);

            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            var results = new List<MassCompoundResults>();
            for (int i = 0; i < 3; i++)
            {
                Assert.That(io.Quantitative.MS.GetCompoundResult(out MassCompoundResults result, 1, i), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(result.IdError & (short)Tool.IdErrorBitValue.eCorrectMassResult, Is.Not.Zero, "identified");
                Assert.That(io.DataCollection.GetAt(i).MS.PeakData.GetIDPeakData(out List<MassPeakTable> peaks, 1), Is.EqualTo(IoModuleResult.S_OK));
                MassPeakTable peak = peaks.Single(p => p.IdNo == 1);
                Assert.That((peak.Rt, peak.Name, peak.Area), Is.EqualTo((30250, "C1", result.Area)));
                results.Add(result);
            }
            // The curve goes through the two standards' areas (about 100 300 a unit), read by area.
            Assert.That(io.IO.GetMethod().MS.GetCalCurve(out CalibCurve curve, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(curve.F1, Is.EqualTo(results[1].Area - results[0].Area).Within(1e-6).Percent);
            Assert.That(curve.F0, Is.EqualTo(2 * results[0].Area - results[1].Area).Within(1e-3));
            Assert.That(curve.F1, Is.EqualTo(10000 * 2 * Math.Sqrt(2 * Math.PI) / 0.5).Within(1).Percent);
            Assert.That(results.Select(r => r.Conc).Take(2), Is.EqualTo(new[] { 1.0, 2.0 }).Within(1e-6));
            Assert.That(results[2].Conc, Is.EqualTo((results[2].Area - curve.F0) / curve.F1).Within(1e-9));
            Assert.That(results[2].Conc, Is.EqualTo(1.5).Within(0.5).Percent);
            io.Dispose();
        }

        [Test]
        public void CalculateAll_QuantitatesTheUnknownOnAQuadraticCurve()
        {
            // Responses 10000 c + 1000 c^2 at levels 1, 2 and 4; the unknown lies at 3.
            Func<double, double> height = c => 10000 * c + 1000 * c * c;
            IoModuleObject io = LoadRun(WriteMethod(3, 1, 2, 4), height(1), height(2), height(4), height(3));

            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(io.Quantitative.MS.GetCompoundResult(out MassCompoundResults unknown, 1, 3), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(unknown.Conc, Is.EqualTo(3.0).Within(0.001));
            Assert.That(unknown.QuError, Is.Zero, "inside the calibrated range");
            io.Dispose();
        }

        [Test]
        public void CalculateAll_QuantitatesAGroupByExternalStandardOnItsGroupCurve()
        {
            // The compound's group (levels 1 and 2, grouping on) by external standard: the unknown of height 15000 holds 1.5.
            string path = WriteMethod(1, 1, 2);
            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            var group = new MassGroupTable { GroupId = 1, Name = "G1", Type = PeakTypes.Target };
            new float[] { 1, 2 }.CopyTo(group.Conc, 0);
            Assert.That(method.MS.SetGroupTable(new List<MassGroupTable> { group }, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.GetQuantitativeParameters(out QuantitationParam quant), Is.EqualTo(IoModuleResult.S_OK));
            quant.GroupingMode = GroupingMode.On; quant.DeleteGroupingprocess = (short)OpClusterToDataflag.GroupingProcess;
            Assert.That(method.MS.SetQuantitativeParameters(quant), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();
            IoModuleObject io = LoadRun(path, 10000, 20000, 15000);

            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(io.DataCollection.GetAt(2).Quantitative.MS.GetGroupingResult(out MassGroupResults result, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(result.TotalConc, Is.EqualTo(1.5).Within(0.5).Percent);
            io.Dispose();
        }

        [Test]
        public void CalculateAll_ByInternalStandardQuantitatesOnTheRatiosToTheStandard()
        {
            // C1 (level 1: 1) against the qualifier as its internal standard C2 (2) on a curve through the origin:
            // the unknown has the standard's area ratio (1 / 0.3), so it holds 1 as the standard does.
            string path = Path.Combine(_dir, "m.lcm");
            MethodObject method = NewMethod(path);
            var target = new MassCompoundTable { IdNo = 1, Name = "C1", Type = PeakTypes.Target, IdNoIs = 2, GrNoIs = 1, Rt = 30000, StartMass = 1951000, EndMass = 1381000, EventNo = 2, GroupNo = 1, KeyId = 1, CalcBy = 1 };
            var istd = new MassCompoundTable { IdNo = 2, Name = "C2", Type = PeakTypes.Is, GrNoIs = 1, Rt = 30000, StartMass = 1951000, EndMass = 1100000, EventNo = 2, GroupNo = 2, KeyId = 2, CalcBy = 1 };
            target.Conc[0] = 1; istd.Conc[0] = 2;
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { target, istd }, -1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.GetQuantitativeParameters(out QuantitationParam quant), Is.EqualTo(IoModuleResult.S_OK));
            quant.Mode = QuantitationMode.InternalStandard; quant.LevelMax = 1; quant.Function = 1; quant.ZeroThrough = 1;
            Assert.That(method.MS.SetQuantitativeParameters(quant), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();
            IoModuleObject io = LoadRun(path, 10000, 15000);
            io.DataCollection.GetAt(1).SampleInfo.IsAmountMode = 1;   // the standard's amount is its level-1 concentration, not the sample's

            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(io.IO.GetMethod().MS.GetCalibPoint(out Dictionary<short, CalibPointInfo> points, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(io.Quantitative.MS.GetCompoundResult(out MassCompoundResults unknown, 1, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(points[1].AreaHeightAverage, Is.EqualTo(1 / 0.3).Within(1).Percent, "the area ratio to the internal standard");
            Assert.That(unknown.Conc, Is.EqualTo(1.0).Within(1e-3));
            io.Dispose();
        }

        [TestCase(false)]
        [TestCase(true)]
        public void CalculateAll_WithBlankCorrectionGivesEachStandardLevelItsOwnCalculatedConcentration(bool grouping)
        {
            // Level 1 is the blank (concentration 0) whose area is taken off the others; levels 2 and 3 hold 1 and 2.
            // With grouping on, the same holds for the curve of the compound's group.
            string path = WriteMethod(1, 0, 1, 2);
            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            var group = new MassGroupTable { GroupId = 1, Name = "G1", Type = PeakTypes.Target };
            new float[] { 0, 1, 2 }.CopyTo(group.Conc, 0);
            if (grouping) Assert.That(method.MS.SetGroupTable(new List<MassGroupTable> { group }, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.GetQuantitativeParameters(out QuantitationParam quant), Is.EqualTo(IoModuleResult.S_OK));
            quant.UseOffsetCorrect = Tool.QUANT_OFFSET_CORRECT_ON; quant.OffsetCorrectLevel = 1;
            if (grouping) { quant.GroupingMode = GroupingMode.On; quant.DeleteGroupingprocess = (short)OpClusterToDataflag.GroupingProcess; }
            Assert.That(method.MS.SetQuantitativeParameters(quant), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();
            // The standards of levels 2 and 3 come first, the blank (level 1) last.
            IoModuleObject io = LoadRun(path, 15000, 25000, 5000, 20000);
            for (int i = 0; i < 3; i++) io.DataCollection.GetAt(i).LevelNo = (short)((i + 1) % 3 + 1);

            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            // The back-calculated concentration of each standard is written to its own level.
            Dictionary<short, CalibPointInfo> points;
            Assert.That(grouping ? io.IO.GetMethod().MS.GetCalibPointGroup(out points, 1) : io.IO.GetMethod().MS.GetCalibPoint(out points, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(new[] { points[2].Conc, points[3].Conc }, Is.EqualTo(new[] { 1.0, 2.0 }).Within(1e-3));
            io.Dispose();
        }

        [Test]
        public void CalculateAll_GivesACompoundOnItsOwnMethodCalibrationPointsOnItsCurve()
        {
            // The compound is calibrated by external standard (its own method), the method's default being
            // corrected area normalization.
            string path = WriteMethod(1, 1, 2);
            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.GetCompoundTable(out List<MassCompoundTable> compounds, 1, -1), Is.EqualTo(IoModuleResult.S_OK));
            compounds[0].QMethod = (short)QuantitationMode.ExternalStandard;
            Assert.That(method.MS.SetCompoundTable(compounds, -1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.GetQuantitativeParameters(out QuantitationParam quant), Is.EqualTo(IoModuleResult.S_OK));
            quant.Mode = QuantitationMode.CorrectedAreaNormalization;
            Assert.That(method.MS.SetQuantitativeParameters(quant), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();
            IoModuleObject io = LoadRun(path, 10000, 20000, 15000);

            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            // Each standard's point (its area against its level's concentration) lies on the curve fitted from them.
            Assert.That(io.IO.GetMethod().MS.GetCalCurve(out CalibCurve curve, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(io.IO.GetMethod().MS.GetCalibPoint(out Dictionary<short, CalibPointInfo> points, 1), Is.EqualTo(IoModuleResult.S_OK));
            CalibPoint[] standards = { points[1].CalibPointList.Single(), points[2].CalibPointList.Single() };
            Assert.That(standards.Select(p => p.CalibrationCurveConcentration), Is.EqualTo(new[] { 1.0, 2.0 }));
            Assert.That(standards.Select(p => p.CalibrationCurveResponse),
                Is.EqualTo(standards.Select(p => curve.F1 * p.CalibrationCurveConcentration + curve.F0)).Within(1e-6).Percent);
            io.Dispose();
        }

        [Test]
        public void QCCheckResults_OfAStandardOutsideItsAccuracyLimits_ReportTheAccuracyAndDeviationErrors()
        {
            // Levels 1, 2 and 3 give responses 1 : 2 : 4, so on the straight line the level-1 standard reads
            // back 1.11 (111 %, +11 %) and the level-3 standard 3.11 (104 %, +4 %); the limits are 95-105 % and 5 %.
            string path = WriteMethod(1, 1, 2, 3);
            var method = new MethodObject();
            Assert.That(method.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            var proc = (MassDataProcObject)method.GetLssStgObject(typeof(MassDataProcObject).FullName);
            Assert.That(proc.GetQCCheckParam(out QCCheckParam qc), Is.EqualTo(IoModuleResult.S_OK));
            qc.Standard.UseAccuracyPerc = 1; qc.Standard.AccuracyDownLimit = 95; qc.Standard.AccuracyUpLimit = 105;
            qc.Standard.UseDevPerc = 1; qc.Standard.DevPercRange = 5;
            Assert.That(proc.SetQCCheckParameters(qc), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();
            IoModuleObject io = LoadRun(path, 10000, 20000, 40000, 15000);

            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(io.DataCollection.GetAt(0).Quantitative.MS.GetQCCheckResults(out List<QCCheckResult> flags, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(flags, Is.EqualTo(new[] { QCCheckResult.AccuracyError, QCCheckResult.DevPercentError }));
            Assert.That(io.DataCollection.GetAt(2).Quantitative.MS.GetQCCheckResults(out flags, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(flags, Is.Empty, "inside its limits");
            io.Dispose();
        }

        [Test, Repeat(40)]
        public void StepByStep_QuantitatesWhileGarbageCollectionsRun()
        {
            // A caller's steps (peak picking and identification of each file, the curve, each file's concentration)
            // while another thread forces collections, so that finalizers run during the raw-data reads.
            bool done = false;
            var collector = new Thread(() => { while (!Volatile.Read(ref done)) { GC.Collect(); GC.WaitForPendingFinalizers(); } });
            collector.Start();
            IoModuleObject io;
            try
            {
                io = LoadRun(WriteMethod(1, 1, 2), 10000, 20000, 15000);
                for (int i = 0; i < 3; i++)
                {
                    DataObject data = io.DataCollection.GetAt(i);
                    Assert.That(data.Quantitative.MS.CalculatePeakPick(-1), Is.EqualTo(IoModuleResult.S_OK));
                    Assert.That(data.Quantitative.MS.CalculateIdentify(-1), Is.EqualTo(IoModuleResult.S_OK));
                }
                Assert.That(io.Quantitative.MakeCalibrationCurve(), Is.EqualTo(IoModuleResult.S_OK));
                for (int i = 0; i < 3; i++)
                {
                    Assert.That(io.DataCollection.GetAt(i).Quantitative.MS.CalculateConcData(), Is.EqualTo(IoModuleResult.S_OK));
                }
            }
            finally
            {
                Volatile.Write(ref done, true);
                collector.Join();
            }

            var conc = new double[3];
            for (int i = 0; i < 3; i++)
            {
                Assert.That(io.Quantitative.MS.GetCompoundResult(out MassCompoundResults result, 1, i), Is.EqualTo(IoModuleResult.S_OK));
                conc[i] = result.Conc;
            }
            Assert.That(conc, Is.EqualTo(new[] { 1.0, 2.0, 1.5 }).Within(0.5).Percent);
            io.Dispose();
        }

        /// <summary>A stream over the given bytes; with null, a closed stream whose every read fails.</summary>
        private static IStream BytesStream(byte[] bytes)
        {
            var stream = new MemoryStream(bytes ?? new byte[0]);
            if (bytes == null)
                stream.Dispose();
            return new ComStorage.ManagedIStream(stream);
        }

        [Test]
        public void GroupCalibration_IsMadeAsItsFlagSays()
        {
            // A GC-MS group calibration file of one group whose curve is made: the data file header
            // (made, 1 level, 1 group; 2712 bytes) and one 96-byte curve record.
            var header = new byte[2712];
            BitConverter.GetBytes((short)1).CopyTo(header, 0);
            BitConverter.GetBytes((short)1).CopyTo(header, 2);
            BitConverter.GetBytes((short)1).CopyTo(header, 4);
            var group = new GcmsCalibGroupObject();
            Assert.That(group.LoadCalibInfo(BytesStream(new byte[96]), null, BytesStream(header)), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(group.IsMakeCalibCurve, Is.True);

            // Turned off, the curve it still holds is no longer taken as made.
            Assert.That(group.SetMakeCalibCurve(false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(group.IsMakeCalibCurve, Is.False);
            Assert.That(group.CalibDataFile.MakeCalibCurveGroup, Is.Zero);
        }

        [Test]
        public void CalibrationInfo_WhosePeakStreamCannotBeRead_FailsToLoad()
        {
            // An LC-MS calibration of one compound (data file header of 5288 bytes, one 96-byte curve) whose peak stream fails.
            var header = new byte[5288];
            BitConverter.GetBytes((short)1).CopyTo(header, 0);
            BitConverter.GetBytes((short)1).CopyTo(header, 2);
            BitConverter.GetBytes((short)1).CopyTo(header, 4);
            var curve = new byte[96];
            BitConverter.GetBytes((short)1).CopyTo(curve, 0);
            var calibration = new LcmsCalibrationObject();
            Assert.That(calibration.LoadCalibInfo(BytesStream(curve), BytesStream(null), BytesStream(header)), Is.EqualTo(IoModuleResult.E_FAIL));
        }

        [Test]
        public void GroupResults_OfAStreamCutShortInARecord_FailToLoad()
        {
            // The 64-byte header names two version-1 groups, but only the first 64-byte record follows.
            var bytes = new byte[64 + 64];
            BitConverter.GetBytes((short)2).CopyTo(bytes, 0);
            BitConverter.GetBytes((short)1).CopyTo(bytes, 4);
            Assert.That(new LcmsGroupResultsObject().LoadGroupResults(BytesStream(bytes)), Is.EqualTo(IoModuleResult.E_FAIL));
        }

        #region Time programs and manual identifications of peak picking

        [Test]
        public void DefaultTimeProgram_ReadFirstFromALoadedMethod_IsTheOneSaved()
        {
            string path = Path.Combine(_dir, "m.lcm");
            MethodObject method = NewMethod(path);
            var proc = (MassDataProcObject)method.GetLssStgObject(typeof(MassDataProcObject).FullName);
            Assert.That(proc.SetDefaultTimeProgram(new List<TimeProg> { new TimeProg(60000, 500, 1) }, PeakPickAlgorithms.Pac), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();

            var loaded = new MethodObject();
            Assert.That(loaded.IO.LoadMethod(path), Is.EqualTo(IoModuleResult.S_OK));
            proc = (MassDataProcObject)loaded.GetLssStgObject(typeof(MassDataProcObject).FullName);
            Assert.That(proc.GetDefaultTimeProgram(out List<TimeProg> program, PeakPickAlgorithms.Pac), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(program.Select(p => (p.Time, p.Data, p.Code)), Is.EqualTo(new[] { (60000, 500f, (ushort)1) }));
            loaded.IO.Close();
        }

        [Test]
        public void PeakPickIDs_OfTwoManuallyIdentifiedCompounds_RecordsBoth()
        {
            // C1 on the quantifier and C2 on the qualifier, identifications kept when made by hand.
            string path = Path.Combine(_dir, "m.lcm");
            MethodObject method = NewMethod(path);
            var c1 = new MassCompoundTable { IdNo = 1, Name = "C1", Rt = 30000, StartMass = 1951000, EndMass = 1381000, EventNo = 2, GroupNo = 1, KeyId = 1, CalcBy = 1 };
            var c2 = new MassCompoundTable { IdNo = 2, Name = "C2", Rt = 30000, StartMass = 1951000, EndMass = 1100000, EventNo = 2, GroupNo = 2, KeyId = 2, CalcBy = 1 };
            Assert.That(method.MS.SetCompoundTable(new List<MassCompoundTable> { c1, c2 }, -1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.GetQuantitativeParameters(out QuantitationParam quant), Is.EqualTo(IoModuleResult.S_OK));
            quant.KeepManualIdentification = 1;
            Assert.That(method.MS.SetQuantitativeParameters(quant), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            method.IO.Close();
            IoModuleObject io = LoadRun(path, 10000);
            Assert.That(io.Quantitative.MS.CalculateAll(), Is.EqualTo(IoModuleResult.S_OK));

            // Both identifications marked as made by hand, then both compounds picked again in one call.
            DataObject data = io.DataCollection.GetAt(0);
            MassDataProcObject proc = data.Quantitative.MS.GetDataProcObject();
            for (short id = 1; id <= 2; id++)
                proc.CompoundResults.GetQurListForCompRef(id).IdError |= (short)Tool.IdErrorBitValue.eManualIdent;
            var raw = (MassRawData.MassRawDataObject)data.GetLssStgObject(MassRawData.MassRawDataObject.StreamName);
            Assert.That(proc.PeakPickIDs(raw, new short[] { 1, 2 }), Is.EqualTo(IoModuleResult.S_OK));

            Assert.That(proc.manualIdentList.Keys, Is.EquivalentTo(new[] { 1, 2 }));
            Assert.That(proc.manualIdentList.Values.Select(m => m.Rt), Is.All.EqualTo(30250));
            io.Dispose();
        }

        #endregion
    }
}
