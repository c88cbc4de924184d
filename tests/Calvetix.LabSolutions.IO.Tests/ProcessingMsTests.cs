/*
 * Tests of the stateless MS processing calls: per-compound peak integration (including AI
 * integration through a locally hosted service), compound identification over found peak tables,
 * calibration curves from standards, and concentration calculation from those curves. Inputs are
 * built in memory: Gaussian chromatograms, peak tables, compound and quantitation tables, and,
 * where spectra must be read, a triple-quad data file written into a temporary compound storage
 * and reopened. The nested Chromatograms class hands the API clones of the chromatograms the test
 * stored under (compound id, ref ion number). MakeCurve's output feeds the calibration-point and
 * concentration tests, so those depend on the curve being built first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData.Dummy;
using Calvetix.LabSolutions.IO.MassRawData.Tlm;
using Calvetix.LabSolutions.IO.Processing;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// The stateless MS processing API (Processing/PeakIntegrationMs.cs, IdentificationMs.cs, CalibrationMs*.cs)
    /// on peaks and chromatograms made here, with the MS calculation library stand-in (stubs/MassCalcWrapObject).
    /// </summary>
    [TestFixture]
    public class ProcessingMsTests
    {
        /// <summary>
        /// The mass set on every chromatogram transition and peak here. The first integration test
        /// expects it back as the base-peak mass read from the file, so it has to match the ion the
        /// file writes strongest.
        /// </summary>
        private const int Mass = 1520000;

        /// <summary>The chromatograms of the compounds as a data file would give them (the API takes them through
        /// this interface; here they are made).</summary>
        private class Chromatograms : IMassChromatogramMng
        {
            /// <summary>
            /// Keyed by (compound id, ref ion number), the same pair the API passes to
            /// GetRefIonChromatogram. Tests fill it directly; a key left out means that
            /// chromatogram cannot be loaded.
            /// </summary>
            internal readonly Dictionary<(short, short), MassChromatogramObject> Chroms = new Dictionary<(short, short), MassChromatogramObject>();

            /// <summary>
            /// Hands out c.Clone() rather than the stored object, so two ref ions sharing one
            /// stored chromatogram each get their own instance. A missing key sets massChrom to
            /// null and returns E_FAIL, which is how the load-failure test makes C2 unavailable.
            /// </summary>
            public IoModuleResult GetRefIonChromatogram(out MassChromatogramObject massChrom, short compId, short refIonNo, bool getRawData, bool isMSChrom)
                => (massChrom = Chroms.TryGetValue((compId, refIonNo), out var c) ? c.Clone() : null) != null ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;

            /// <summary>
            /// rangeAll, baseCorrect and smooth are ignored: every load returns the stored
            /// chromatogram through the raw-data path.
            /// </summary>
            public IoModuleResult LoadChromatoFromCompTable(out MassChromatogramObject massChrom, short compId, short refIonNo, bool rangeAll, bool baseCorrect = true, bool smooth = true)
                => GetRefIonChromatogram(out massChrom, compId, refIonNo, true, false);
        }

        /// <summary>
        /// A triple-quad data file written here ("TLM Raw Data" storage, as TlmRawDataTests lays it out): Q1 scans
        /// of event 1 over m/z 151-153 every 0.5 s for 1 min, m/z 152 carrying the peaks of <see cref="Intensity"/>.
        /// </summary>
        private static TlmRawDataObject WriteTlm(string path, Func<int, double> intensity, out FileObject file)
        {
            // 121 retention times, 0 to 60000 ms in steps of 500 ms, the same grid MassChrom uses
            // so the file and the chromatogram line up scan for scan.
            int[] rts = Enumerable.Range(0, 121).Select(i => i * 500).ToArray();
            // Creates a new compound-file storage at path; the write below needs it open and the
            // helper commits and closes it before reading back.
            Assert.That(CompoundFile.CreateStorage(out IStorage root, path), Is.EqualTo(IoModuleResult.S_OK));
            // The callback is called once per scan index i and returns that scan's record, a short
            // 1, and the scan total, which is the sum of the three intensities in the record.
            MsDataFile.WriteTlm(root, rts, rts.Last(), DeviceIds.MSID_3030, MassParametersTests.MakeStream(), i =>
            {
                // Worked example: at 20 s the intensity is about 10100, so top is 10100, the
                // neighbouring ions get 10100 / 10 = 1010 and 10100 / 20 = 505 (integer division),
                // and the total is 11615.
                uint top = (uint)Math.Round(intensity(rts[i]));
                // hundredths of m/z
                return (MsDataFile.Record(rts[i], 1, i + 1, AcqModes.Q1Scan, 3, 15100, 15300, 0, 0, top / 10, top, top / 20), (short)1, (ulong)(top + top / 10 + top / 20));
            });
            // Commit before close so the written streams are kept when the storage is released and
            // reopened below.
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            // The file is reopened through FileObject so the raw-data reader works on the stored
            // file, not on the storage used for writing.
            file = new FileObject();
            Assert.That(file.OpenRootStorage(path, true), Is.EqualTo(IoModuleResult.S_OK));
            var rawData = new TlmRawDataObject();
            // Connects the reader to the open file. Callers must disconnect it and close the root
            // storage before deleting the file, as the finally blocks do.
            rawData.ConnectFileObj(file);
            return rawData;
        }

        /// <summary>
        /// Builds the same signal as an in-memory chromatogram on the 0 to 60 s grid, as the
        /// chromatogram manager would give it for the written file.
        /// </summary>
        private static MassChromatogramObject MassChrom(Func<int, double> intensity)
        {
            int[] rts = Enumerable.Range(0, 121).Select(i => i * 500).ToArray();
            var chrom = new MassChromatogramObject
            {
                RetTimeList = rts, ChromIntList = rts.Select(t => (int)Math.Round(intensity(t))).ToArray(), SaturateList = new byte[rts.Length],
                TotalPoints = (uint)rts.Length, Interval = 500, MinInterval = 500, StartRT = 0, EndRT = rts.Last(), IsUseMassChromData = true,
            };
            // Start and end mass are equal, a single-mass transition.
            chrom.Transition.StartMass = Mass;
            chrom.Transition.EndMass = Mass;
            // Segment 1 and event 1 match the event the scans of WriteTlm are written under.
            chrom.Transition.Segment = 1;
            chrom.Transition.Event = 1;
            return chrom;
        }

        /// <summary>
        /// Deserializes the same parameter stream WriteTlm stored in the file, so the parameters
        /// describe the acquisition actually written. identifyMode defaults to PickingPeak; the
        /// averaging AI test passes (RefIonTypes)2 instead.
        /// </summary>
        private static MsPeakDetectionParameter DetectionParameter(TlmRawDataObject rawData, Chromatograms chroms, MsPeakDetectionCompoundParameter compound,
            RefIonTypes identifyMode = RefIonTypes.PickingPeak)
        {
            var parameterObject = new TlmParametersObject();
            Assert.That(parameterObject.DeserializeMassParameters(MassParametersTests.MakeStream()), Is.EqualTo(IoModuleResult.S_OK));
            return new MsPeakDetectionParameter(parameterObject, rawData, chroms, new ColPerfomParam(),
                identifyMode, 60000, 1, 500, 500, 0, new MassSpcProcessParam(), MassType.LCMS80XX,
                new List<MsPeakDetectionCompoundParameter> { compound }, false);
        }

        /// <summary>
        /// Both peaks share sigma 1.5 s, so their areas are in the ratio of their heights, 10000 to
        /// 4000.
        /// </summary>
        [Test]
        public void PeakIntegrationMsGivesThePeaksOfEachCompoundWithAreaPercentAndBasePeak()
        {
            // peaks at 20 s (height 10000) and 40 s (4000), sigma 1.5 s, on a base of 100
            Func<int, double> intensity = t => 100 + 10000 * Math.Exp(-Math.Pow(t - 20000, 2) / (2 * 1500.0 * 1500.0))
                                                  + 4000 * Math.Exp(-Math.Pow(t - 40000, 2) / (2 * 1500.0 * 1500.0));
            // A unique temporary name, so no run meets a leftover file from another.
            string path = Path.Combine(Path.GetTempPath(), "pims-" + Guid.NewGuid().ToString("N") + ".lcd");
            TlmRawDataObject rawData = WriteTlm(path, intensity, out FileObject file);
            try
            {
                // the mass chromatogram of m/z 152 of the file, as the chromatogram manager hands it on
                MassChromatogramObject chrom = MassChrom(intensity);
                var chroms = new Chromatograms();
                // Compound 1, ref ion 0: the ids the compound setting and the single ref-ion
                // parameter below use.
                chroms.Chroms[(1, 0)] = chrom;
                // One empty Pac time program serves as both time-program arguments of the compound
                // and of its ref ion.
                var timeProg = MsPeakDetectionTimeProgramParameter.Create(new List<TimeProg>(), PeakPickAlgorithms.Pac);
                var compound = new MsPeakDetectionCompoundParameter(
                    new MsPeakDetectionCompoundSetting(1, PeakTypes.Target, 1, 0, 1, 59000, null, null),
                    new HakeiParam { MinCount = 500 },
                    timeProg, timeProg,
                    new List<MsPeakDetectionRefIonParameter> { new MsPeakDetectionRefIonParameter(0, chrom, chrom, timeProg, timeProg) },
                    new MsSpectrumSimilarityParameter { Rt = 20000 },
                    new AIPeakIntegrationModel());
                // Ties the parameter object, the written raw data and the chromatogram manager
                // together for the call below.
                MsPeakDetectionParameter parameter = DetectionParameter(rawData, chroms, compound);

                IoModuleResult ret = PeakIntegrationMs.IntegratePeaksForMsCompounds(parameter, out MsPeakDetectionOutput output);

                Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
                // Single() on both levels also checks that exactly one compound and one ref ion
                // came out.
                IReadOnlyList<MassPeakTable> peaks = output.CompoundOutputs.Single().RefIonOutputs.Single().Peaks;
                // Apexes fall exactly on grid points (20000 and 40000 ms), so the RTs can be
                // compared exactly.
                Assert.That(peaks.Select(p => p.Rt), Is.EqualTo(new[] { 20000, 40000 }));
                // Worked number: 10000 / (10000 + 4000) gives about 71.4 % for the first peak; the
                // 1 % tolerance covers the base of 100 and rounding.
                Assert.That(peaks[0].AreaPct, Is.EqualTo(100.0 * 10000 / 14000).Within(1));
                Assert.That(peaks.Sum(p => p.HeightPct), Is.EqualTo(100.0).Within(1e-6));
                // the base peak of the spectrum at each apex is read from the raw data
                Assert.That(peaks.Select(p => p.BasePeakMass), Is.EqualTo(new[] { Mass, Mass }));
            }
            finally
            {
                // Order matters: the reader is disconnected and the root storage closed before the
                // file is deleted, because the open storage still holds the file.
                rawData.DisconnectFileObj();
                file.CloseRootStorage();
                File.Delete(path);
            }
        }

        /// <summary>
        /// Two points at a constant 100: a chromatogram that loads but has no peak. No interval or
        /// transition is set on it.
        /// </summary>
        private static MassChromatogramObject FlatChrom() => new MassChromatogramObject { RetTimeList = new[] { 0, 500 }, ChromIntList = new[] { 100, 100 }, SaturateList = new byte[2], TotalPoints = 2 };

        /// <summary>The detection parameters of compounds C1 and C2 (one ref ion each, no time programs) over chroms.</summary>
        private static MsPeakDetectionParameter TwoCompoundDetectionParameter(Chromatograms chroms, HakeiParam c1, HakeiParam c2)
        {
            // The parameter object is filled from the same stream as in DetectionParameter.
            var parameterObject = new TlmParametersObject();
            Assert.That(parameterObject.DeserializeMassParameters(MassParametersTests.MakeStream()), Is.EqualTo(IoModuleResult.S_OK));
            // One empty time program for ref ion 0, reused for both compounds and both program
            // kinds.
            var noTimeProg = new Dictionary<short, List<TimeProg>> { { 0, new List<TimeProg>() } };
            // A dummy raw-data object on an empty FileObject; these tests need no spectra.
            var rawData = new DummyRawDataObject();
            rawData.ConnectFileObj(new FileObject());

            // The helper builds one compound parameter per compound table entry, loading each
            // chromatogram through chroms, with C1 and C2 keyed by id 1 and 2 in every dictionary.
            return MsPeakDetectionParameterHelper.GetMsPeakDetectionParameter(
                MassType.LCMS80XX, rawData, parameterObject, chroms, new MassDataProcObject(), new Data.DataObject(), false,
                new List<MassCompoundTable> { new MassCompoundTable { IdNo = 1, Name = "C1" }, new MassCompoundTable { IdNo = 2, Name = "C2" } },
                new QuantitationParam(),
                new Dictionary<short, HakeiParam> { { 1, c1 }, { 2, c2 } },
                new Dictionary<short, Dictionary<short, List<TimeProg>>> { { 1, noTimeProg }, { 2, noTimeProg } },
                new Dictionary<short, Dictionary<short, List<TimeProg>>> { { 1, noTimeProg }, { 2, noTimeProg } },
                new Dictionary<short, List<MassIdentTable>> { { 1, new List<MassIdentTable>() }, { 2, new List<MassIdentTable>() } },
                new ColPerfomParam(), new MassSpcProcessParam());
        }

        /// <summary>
        /// C1 uses the Pac algorithm and C2 uses AI_V2; both must still get a non-null AI model
        /// parameter.
        /// </summary>
        [Test]
        public void MsPeakDetectionParameterGivesAnAIModelToAnAICompoundAndAnEmptyOneToOthers()
        {
            var chroms = new Chromatograms();
            chroms.Chroms[(1, 0)] = FlatChrom();
            chroms.Chroms[(2, 0)] = FlatChrom();

            MsPeakDetectionParameter parameter = TwoCompoundDetectionParameter(chroms,
                new HakeiParam { PeakPickAlgorithm = PeakPickAlgorithms.Pac }, new HakeiParam { PeakPickAlgorithm = PeakPickAlgorithms.AI_V2 });

            // Checks the count and that no entry is null, so the non-AI compound gets an empty
            // model object rather than none.
            Assert.That(parameter.CompoundParameters.Select(c => c.AIModelParameter).ToList(), Has.Count.EqualTo(2).And.All.Not.Null);
        }

        [Test]
        public void MsPeakDetectionParameterTakesACompoundWhoseChromatogramCannotBeLoaded()
        {
            // C2's chromatogram is not to be had: its load fails (logged) and gives no chromatogram
            var chroms = new Chromatograms();
            // Only C1's chromatogram is stored, so the lookup for (2, 0) returns E_FAIL.
            chroms.Chroms[(1, 0)] = FlatChrom();

            MsPeakDetectionParameter parameter = TwoCompoundDetectionParameter(chroms, new HakeiParam(), new HakeiParam());

            // C2 is still present and in table order, so a failed load does not drop a compound.
            Assert.That(parameter.CompoundParameters.Select(c => c.CompoundSetting.CompoundId), Is.EqualTo(new short[] { 1, 2 }));
        }

        /// <summary>
        /// A peak with bounds 6 s either side of its apex and a height of a tenth of its area.
        /// </summary>
        private static MassPeakTable FoundPeak(int rt, double area) => new MassPeakTable
        {
            Rt = rt, T1 = rt - 6000, T2 = rt + 6000, Area = area, Height = area / 10, StartMass = Mass, EndMass = 0,
        };

        /// <summary>
        /// Each compound is searched 2 min either side of its expected RT and takes the closest
        /// peak in its window.
        /// </summary>
        private static MsIdentificationCompoundParameter Compound(short id, PeakTypes type, int rt) => new MsIdentificationCompoundParameter(
            // as a method stores them: identified within a window around the RT, the closest peak, over RT +- 2 min
            new MassCompoundTable { IdNo = id, Type = type, Rt = rt, StartMass = Mass, Name = "C" + id, WbFlag = (short)MassCompoundTable.WbFlagValue.Window,
                PeakSelect = (short)MassCompoundTable.PeakSelectValue.Closest, StartPTime = rt - 120000, EndPTime = rt + 120000 },
            new HakeiParam(), new List<MassIdentTable>(), null);

        /// <summary>
        /// Worked number: the reference was expected at 120000 ms and found at 132000 ms, a factor
        /// of 1.1. The target's expected 300000 ms times 1.1 gives 330000 ms, so that peak is
        /// taken, not the one at 300000 ms.
        /// </summary>
        [Test]
        public void IdentificationMsFindsTheTargetThroughTheRetentionTimeOfTheReference()
        {
            // The reference compound (expected at 2.0 min) elutes 10 % late; the target (expected at 5.0 min) has
            // peaks at 5.0 and 5.5 min: by relative retention time the one at 5.5 min is the target.
            var peaks = new MsPeakTableSet(new List<MsCompoundPeakTableSet>
            {
                new MsCompoundPeakTableSet(1, new List<MsRefIonPeakTable> { new MsRefIonPeakTable(0, new List<MassPeakTable> { FoundPeak(132000, 5000) }) }),
                new MsCompoundPeakTableSet(2, new List<MsRefIonPeakTable> { new MsRefIonPeakTable(0, new List<MassPeakTable> { FoundPeak(300000, 8000), FoundPeak(330000, 6000) }) }),
            }, MassType.LCMS2020);
            // Relative mode makes the target's expected RT follow the reference's shift, with
            // closest-peak selection.
            var quant = new QuantitationParam
            {
                DefaultArMode = (short)QuantitationParam.RelativeArMode.Relative, WbFlag = 1, RefWindow = 1500, TargWindow = 500,
                PeakSelect = (short)QuantitationParam.PeakSelectsValue.Closest, DefaultProcTimeMode = 0, DefaultProcTimeRt = 120000,
            };
            var parameter = new MsIdentificationParameter(new MsIdentificationCommonParameter(new MassSpcProcessParam(), quant, false),
                new List<MsIdentificationCompoundParameter> { Compound(1, PeakTypes.Ref, 120000), Compound(2, PeakTypes.Target, 300000) },
                new ColPerfomParam());
            // A dummy raw-data object: identification here works on the peak tables alone.
            var sample = new MsIdentificationSampleInput(new SampleInfoObject(), MassType.LCMS2020, new DummyRawDataObject(), new TlmParametersObject());

            // peaks is passed by ref; the identified peak of each compound is read back from it
            // afterwards.
            IoModuleResult ret = IdentificationMs.IdentifyCompounds(sample, parameter, ref peaks, out Dictionary<short, MassCompoundResults> results);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            // Both compounds must carry the correct-mass-result bit in IdError.
            Assert.That(results[1].IdError & (short)Tool.IdErrorBitValue.eCorrectMassResult, Is.Not.Zero);
            Assert.That(peaks.GetIdentifiedPeakRef(1).Rt, Is.EqualTo(132000));
            Assert.That(results[2].IdError & (short)Tool.IdErrorBitValue.eCorrectMassResult, Is.Not.Zero);
            Assert.That(peaks.GetIdentifiedPeakRef(2).Rt, Is.EqualTo(330000));
            Assert.That(results[2].Area, Is.EqualTo(6000));
            // Peak numbers run across the whole table: the reference's peak is 1 and the target's
            // peaks are 2 and 3, so the chosen one at 330000 ms is 3.
            Assert.That(results[2].PeakTblNo, Is.EqualTo(3), "table-wide number: after the reference's one peak, the second of the target");
            Assert.That(results[2].IdError & (short)Tool.IdErrorBitValue.eMultiplePeaks, Is.Zero, "the peak at 5.0 min is outside the window");
        }
        /// <summary>
        /// The target is quantitated by internal standard 2, which has no compound entry and so no
        /// result.
        /// </summary>
        [Test]
        public void IdentificationMsGivesNoRatiosToATargetWhoseInternalStandardHasNoResult()
        {
            var peaks = new MsPeakTableSet(new List<MsCompoundPeakTableSet>
            {
                new MsCompoundPeakTableSet(1, new List<MsRefIonPeakTable> { new MsRefIonPeakTable(0, new List<MassPeakTable> { FoundPeak(300000, 2000) }) }),
            }, MassType.LCMS2020);
            // Absolute mode, so no reference shift enters the retention window.
            var quant = new QuantitationParam { DefaultArMode = (short)QuantitationParam.RelativeArMode.Absolute, WbFlag = 1, RefWindow = 1500, TargWindow = 500, DefaultProcTimeRt = 120000 };
            // quantitated by internal standard 2, which is not among the compounds
            MsIdentificationCompoundParameter compound = Compound(1, PeakTypes.Target, 300000);
            // QMethod IS with IdNoIs 2 names a standard that is not in the compound list.
            compound.CompoundSetting.QMethod = (short)QuantitationParam.QuantitativeCalculationKind.IS;
            compound.CompoundSetting.IdNoIs = 2;
            var parameter = new MsIdentificationParameter(new MsIdentificationCommonParameter(new MassSpcProcessParam(), quant, false),
                new List<MsIdentificationCompoundParameter> { compound }, new ColPerfomParam());
            var sample = new MsIdentificationSampleInput(new SampleInfoObject(), MassType.LCMS2020, new DummyRawDataObject(), new TlmParametersObject());

            Assert.That(IdentificationMs.IdentifyCompounds(sample, parameter, ref peaks, out _), Is.EqualTo(IoModuleResult.S_OK));
            // The identified peak keeps an area ratio of zero instead of a ratio to a missing
            // standard.
            Assert.That(peaks.GetIdentifiedPeakRef(1).AreaRatio, Is.Zero);
        }

        /// <summary>
        /// Amount and dilution of 1 leave the concentration read off the curve unscaled.
        /// </summary>
        private static SampleInfoObject Sample(SampleTypeKind type, short level) => new SampleInfoObject
        {
            SampleTypeID = type, Level = level, SampleAmount = 1, DilutionFactor = 1,
        };

        /// <summary>
        /// An identified peak of compound 1 at 5 min, with height equal to area.
        /// </summary>
        private static MassPeakTable IdentifiedPeak(double area) => new MassPeakTable { IdNo = 1, Rt = 300000, Area = area, Height = area, StartMass = Mass };

        /// <summary>A linear curve (area = 1000 conc + 200) made from three standards of one compound, quantitated by
        /// external standard.</summary>
        private static (CalibrationCurveOutputMs output, List<MassCompoundTable> compounds, QuantitationParam quant) MakeCurve()
        {
            // Levels 1 to 3 carry concentrations 1, 2 and 4.
            var compound = new MassCompoundTable { IdNo = 1, Type = PeakTypes.Target, Rt = 300000, StartMass = Mass, Name = "C1" };
            compound.Conc[0] = 1; compound.Conc[1] = 2; compound.Conc[2] = 4;
            // External standard over three levels.
            var quant = new QuantitationParam { Mode = QuantitationMode.ExternalStandard, LevelMax = 3, Function = 1, CalcBy = 1, UnitName = "ppb" };
            // Worked numbers: the areas 1000 × conc + 200 give 1200, 2200 and 4200 for
            // concentrations 1, 2 and 4.
            IReadOnlyList<CalibrationStandardSampleMs> standards = new[] { 1, 2, 4 }.Select((conc, i) => new CalibrationStandardSampleMs
            {
                FileName = "std" + (i + 1) + ".lcd", SampleInfo = Sample(SampleTypeKind.Standard, (short)(i + 1)), LevelNo = (short)(i + 1), AveTime = 1,
                IdentifiledPeaks = new Dictionary<short, MassPeakTable> { { 1, IdentifiedPeak(1000 * conc + 200) } },
            }).ToList();
            var compounds = new List<MassCompoundTable> { compound };

            // standards is passed by ref to the curve calculation.
            var (ret, output) = CalibrationMs.MakeCalibrationCurve(MassType.LCMS2020, "method.lcm", ref standards, compounds, new List<MassGroupTable>(), quant);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            return (output, compounds, quant);
        }

        [Test]
        public void CalibrationMsMakesTheCurveThroughTheStandards()
        {
            // Only the curve output is needed here; the compounds and quantitation settings are
            // discarded.
            var (output, _, _) = MakeCurve();

            CalibCurve curve = output.CalibCurve.Single();
            // The three points lie exactly on area = 1000 conc + 200, so slope and intercept come
            // back exactly and the correlation is 1.
            Assert.That(curve.F1, Is.EqualTo(1000).Within(1e-6));
            Assert.That(curve.F0, Is.EqualTo(200).Within(1e-6));
            Assert.That(curve.Rr1, Is.EqualTo(1).Within(1e-9));
            // With one injection per level the average raw area equals the single area written for
            // that level.
            Assert.That(output.CalibPeaks.OrderBy(p => p.LevelNo).Select(p => p.AvAreaRaw), Is.EqualTo(new[] { 1200.0, 2200.0, 4200.0 }));
        }

        [Test]
        public void CalibrationMsGivesThePointsOfACompoundWithoutATable()
        {
            var (output, _, quant) = MakeCurve();

            // Passing null for the compound table still gives the points of compound 1 from the
            // curve output.
            Assert.That(CalibrationMs.GetCalibPoint(out Dictionary<short, CalibPointInfo> points, quant, null, 1, output.CalibCurve, output.CalibPeaks, output.CalibDataFile, "method.lcm"),
                Is.EqualTo(IoModuleResult.S_OK));
            // The average concentration of each point matches its level: 1, 2, 4.
            Assert.That(points.Values.OrderBy(p => p.LevelNo).Select(p => p.CalibrationCurveAverageConcentration), Is.EqualTo(new[] { 1.0, 2.0, 4.0 }));
        }

        [Test]
        public void CalibrationMsSumsAGroupWithoutTheCompoundMissingFromAStandard()
        {
            // Both compounds belong to group 1, whose concentrations are 1, 2 and 4 at the three
            // levels.
            var compounds = new List<MassCompoundTable>
            {
                new MassCompoundTable { IdNo = 1, Type = PeakTypes.Target, Rt = 300000, StartMass = Mass, Name = "C1", GroupNo = 1 },
                new MassCompoundTable { IdNo = 2, Type = PeakTypes.Target, Rt = 330000, StartMass = Mass, Name = "C2", GroupNo = 1 },
            };
            var group = new MassGroupTable { GroupId = 1, Type = PeakTypes.Target, Name = "G1" };
            group.Conc[0] = 1; group.Conc[1] = 2; group.Conc[2] = 4;
            // Grouping is switched on; the test shows how a compound missing from a standard is
            // handled.
            var quant = new QuantitationParam { Mode = QuantitationMode.ExternalStandard, LevelMax = 3, Function = 1, CalcBy = 1, UnitName = "ppb", GroupingMode = 1, DeleteGroupingprocess = 2 };
            // C2 is not identified in the third standard
            IReadOnlyList<CalibrationStandardSampleMs> standards = new[] { 1, 2, 4 }.Select((conc, i) => new CalibrationStandardSampleMs
            {
                FileName = "std" + (i + 1) + ".lcd", SampleInfo = Sample(SampleTypeKind.Standard, (short)(i + 1)), LevelNo = (short)(i + 1), AveTime = 1,
                IdentifiledPeaks = i < 2
                    ? new Dictionary<short, MassPeakTable> { { 1, IdentifiedPeak(1000 * conc) }, { 2, IdentifiedPeak(500 * conc) } }
                    : new Dictionary<short, MassPeakTable> { { 1, IdentifiedPeak(1000 * conc) } },
            }).ToList();

            // The group curve is built from the sum of its members' areas at each level.
            var (ret, output) = CalibrationMs.MakeCalibrationCurve(MassType.LCMS2020, "method.lcm", ref standards, compounds, new List<MassGroupTable> { group }, quant);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            // Worked numbers: 1000 + 500 = 1500 and 2000 + 1000 = 3000 at levels 1 and 2; level 3
            // has only C1, so 4000 rather than failing.
            Assert.That(output.CalibPeaksGroup.OrderBy(p => p.LevelNo).Select(p => p.AvAreaRaw), Is.EqualTo(new[] { 1500.0, 3000.0, 4000.0 }));
        }

        [Test]
        public void ConcentrationCalculationReadsTheConcentrationOfAnUnknownFromTheCurve()
        {
            // Reuses the curve area = 1000 conc + 200 from MakeCurve.
            var (output, compounds, quant) = MakeCurve();
            var parameter = new ConcentrationCalculationParameterMs(quant, new QCCheckParam(), new RetentionIndexParam(), compounds,
                new[] { new LimitParameter(3, 10) }, new List<MassGroupTable>(), output);
            // Builds a fresh result and sample for each area; CalculateConcentration writes Conc
            // and QuError into that result, which is returned.
            Func<double, MassCompoundResults> quantitate = area =>
            {
                var result = new MassCompoundResults { IdNo = 1, IdError = (short)Tool.IdErrorBitValue.eCorrectMassResult, Area = area, Height = area, PeakTblNo = 1 };
                var sample = new ConcentrationCalculationSampleMs(Sample(SampleTypeKind.Unknown, 0), 1, MassType.LCMS2020,
                    new Dictionary<short, MassCompoundResults> { { 1, result } }, new Dictionary<short, MassPeakTable> { { 1, IdentifiedPeak(area) } });
                Assert.That(sample.CalculateConcentration(parameter, out _).Succeeded(), Is.True);
                return result;
            };

            // Worked numbers: (3200 − 200) / 1000 = 3.0 lies within the standards 1 to 4; (6200 −
            // 200) / 1000 = 6.0 is above the highest one.
            MassCompoundResults inRange = quantitate(3200), above = quantitate(6200);

            Assert.That(inRange.Conc, Is.EqualTo(3.0).Within(1e-6));
            Assert.That(above.Conc, Is.EqualTo(6.0).Within(1e-6));
            // the calibration-range bits of QuError: 0x20 above the highest standard, 0x40 below the lowest
            Assert.That(inRange.QuError & 0x60, Is.Zero);
            // Only the above-range bit is set for 6.0; neither bit is set for 3.0.
            Assert.That(above.QuError & 0x60, Is.EqualTo(0x20));
        }

        [Test]
        public void ConcentrationCalculationGivesAPeakAtTheOnlyRetentionIndexMarkerItsIndex()
        {
            // The curve is reused only so that the concentration step can run.
            var (output, compounds, quant) = MakeCurve();
            // A single retention-index marker: 1200 at 300000 ms, the RT of the identified peak.
            var marker = new RetentionIndexParam { RetentionIndexMax = 1 };
            marker.RetentionIndexList.Add(new RetentionIndexInfo { RetentionTime = 300000, RetentionIndex = 1200 });
            var parameter = new ConcentrationCalculationParameterMs(quant, new QCCheckParam(), marker, compounds,
                new[] { new LimitParameter(3, 10) }, new List<MassGroupTable>(), output);
            var result = new MassCompoundResults { IdNo = 1, IdError = (short)Tool.IdErrorBitValue.eCorrectMassResult, Area = 3200, Height = 3200, PeakTblNo = 1 };
            MassPeakTable peak = IdentifiedPeak(3200);
            var sample = new ConcentrationCalculationSampleMs(Sample(SampleTypeKind.Unknown, 0), 1, MassType.LCMS2020,
                new Dictionary<short, MassCompoundResults> { { 1, result } }, new Dictionary<short, MassPeakTable> { { 1, peak } });

            // The retention index is written into the peak passed in, alongside the concentration
            // in the result.
            Assert.That(sample.CalculateConcentration(parameter, out _).Succeeded(), Is.True);
            // A peak at the marker's own time takes the marker's index, 1200.
            Assert.That(peak.RetIndex, Is.EqualTo(1200));
            // Worked number: (3200 − 200) / 1000 = 3.0 from the same curve.
            Assert.That(result.Conc, Is.EqualTo(3.0).Within(1e-6));
        }

        /// <summary>
        /// No AI service is hosted in this test, unlike the one below.
        /// </summary>
        [Test]
        public void PeakIntegrationMsLeavesTheDefaultTimeProgramOfAnAICompoundAsGiven()
        {
            // AI integration of a compound with two ref ions that have no time program of their own, so both take
            // the compound's default one; with no AI service here each ref ion still gets the AI time-program head
            Func<int, double> intensity = t => 100 + 10000 * Math.Exp(-Math.Pow(t - 20000, 2) / (2 * 1500.0 * 1500.0));
            // A separate temporary name, so this test never shares a file with the non-AI test.
            string path = Path.Combine(Path.GetTempPath(), "pims-ai-" + Guid.NewGuid().ToString("N") + ".lcd");
            TlmRawDataObject rawData = WriteTlm(path, intensity, out FileObject file);
            try
            {
                MassChromatogramObject chrom = MassChrom(intensity);
                var chroms = new Chromatograms();
                chroms.Chroms[(1, 0)] = chrom;
                // The same chromatogram for both ref ions; the manager's clone gives each ref ion
                // its own instance.
                chroms.Chroms[(1, 1)] = chrom;
                // Kept in a variable so the assertion can check afterwards that it was not added
                // to.
                var defaultTimeProg = new List<TimeProg>();
                // target is the compound's default program, used for both of its time-program
                // arguments.
                var target = MsPeakDetectionTimeProgramParameter.Create(defaultTimeProg, PeakPickAlgorithms.AI_V2);
                // A local function, so each call gives a new empty program and the ref ions share
                // no list.
                MsPeakDetectionTimeProgramParameter None() => MsPeakDetectionTimeProgramParameter.Create(new List<TimeProg>(), PeakPickAlgorithms.AI_V2);
                var compound = new MsPeakDetectionCompoundParameter(
                    new MsPeakDetectionCompoundSetting(1, PeakTypes.Target, 1, 0, 1, 59000, null, null),
                    new HakeiParam { MinCount = 500, PeakPickAlgorithm = PeakPickAlgorithms.AI_V2 }, target, target,
                    new List<MsPeakDetectionRefIonParameter> { new MsPeakDetectionRefIonParameter(0, chrom, chrom, None(), None()), new MsPeakDetectionRefIonParameter(1, chrom, chrom, None(), None()) },
                    new MsSpectrumSimilarityParameter { Rt = 20000 }, new AIPeakIntegrationModel());
                MsPeakDetectionParameter parameter = DetectionParameter(rawData, chroms, compound);

                IoModuleResult ret = PeakIntegrationMs.IntegratePeaksForMsCompounds(parameter, out MsPeakDetectionOutput output);

                Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
                // Both ref ions produce an output although neither has its own time program.
                Assert.That(output.CompoundOutputs.Single().RefIonOutputs, Has.Count.EqualTo(2));
                // The default list is still empty, so AI entries went into copies, not into the
                // shared default.
                Assert.That(defaultTimeProg, Is.Empty, "the AI entries of a ref ion go into its own copy of the default");
            }
            finally
            {
                rawData.DisconnectFileObj();
                file.CloseRootStorage();
                File.Delete(path);
            }
        }

        /// <summary>
        /// NonParallelizable because the test hosts a service and installs a registry key, state
        /// other tests could see.
        /// </summary>
        [Test, NonParallelizable]
        public void PeakIntegrationMsGivesEveryRefIonOfAnAICompoundItsAIPeaksInTheAveragingMode()
        {
            // The AI service stand-in, hosted here and installed as the LC-MS AI service is.
            const string key = @"SOFTWARE\Pelvitia\AIPeakIntegration2";
            // All files for this test live in one temporary folder, deleted as a whole at the end.
            string dir = Path.Combine(Path.GetTempPath(), "pims-ai2-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Hosts the service on dir under key with a model named "MS model".
            AIPeakIntegrationService.Service service = LSSDataProcAITests.HostService(dir, key, "MS model");
            Func<int, double> intensity = t => 100 + 10000 * Math.Exp(-Math.Pow(t - 20000, 2) / (2 * 1500.0 * 1500.0));
            // The data file is written inside dir, so deleting dir also removes it.
            TlmRawDataObject rawData = WriteTlm(Path.Combine(dir, "sample.lcd"), intensity, out FileObject file);
            try
            {
                // two ref ions on the same chromatogram; ref-ion identify mode 2 (averaging) integrates every ref ion
                MassChromatogramObject chrom = MassChrom(intensity);
                var chroms = new Chromatograms();
                chroms.Chroms[(1, 0)] = chrom;
                chroms.Chroms[(1, 1)] = chrom;
                MsPeakDetectionTimeProgramParameter None() => MsPeakDetectionTimeProgramParameter.Create(new List<TimeProg>(), PeakPickAlgorithms.AI_V2);
                // The model id is taken from the hosted service for "MS model", so the compound
                // asks for the model that is actually served.
                var compound = new MsPeakDetectionCompoundParameter(
                    new MsPeakDetectionCompoundSetting(1, PeakTypes.Target, 1, 0, 1, 59000, null, null),
                    new HakeiParam { MinCount = 500, PeakPickAlgorithm = PeakPickAlgorithms.AI_V2 }, None(), None(),
                    new List<MsPeakDetectionRefIonParameter> { new MsPeakDetectionRefIonParameter(0, chrom, chrom, None(), None()), new MsPeakDetectionRefIonParameter(1, chrom, chrom, None(), None()) },
                    new MsSpectrumSimilarityParameter { Rt = 20000 },
                    new AIPeakIntegrationModel { ModelID = Guid.Parse(AIPeakIntegrationService.Service.ModelId("MS model")) });

                // Ref-ion identify mode 2 integrates every ref ion instead of only one.
                IoModuleResult ret = PeakIntegrationMs.IntegratePeaksForMsCompounds(DetectionParameter(rawData, chroms, compound, (RefIonTypes)2), out MsPeakDetectionOutput output);

                Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
                // the confidence the service gives its peak (the apex is the top of the chromatogram)
                Assert.That(output.CompoundOutputs.Single().RefIonOutputs.Select(r => r.Peaks.Single().Confidence), Is.EqualTo(new short[] { 1000, 1000 }));
            }
            finally
            {
                // Clean-up order: release the data file, dispose the service, then uninstall the
                // key (Install with false) before deleting the folder.
                rawData.DisconnectFileObj();
                file.CloseRootStorage();
                service.Dispose();
                LSSDataProcAITests.Install(dir, key, false);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Two peaks lie in the window: Biggest takes the 9000-area peak at 310000 ms, Closest the
        /// one at the expected 300000 ms.
        /// </summary>
        [TestCase(MassCompoundTable.PeakSelectValue.Biggest, 310000)]
        [TestCase(MassCompoundTable.PeakSelectValue.Closest, 300000)]
        public void IdentificationMsTakesThePeakTheCompoundsPeakSelectionNames(MassCompoundTable.PeakSelectValue select, int rt)
        {
            // two peaks in the window of a target expected at 5.0 min: a small one at 5.0 min and a big one at 5.17 min
            var peaks = new MsPeakTableSet(new List<MsCompoundPeakTableSet>
            {
                new MsCompoundPeakTableSet(1, new List<MsRefIonPeakTable> { new MsRefIonPeakTable(0, new List<MassPeakTable> { FoundPeak(300000, 2000), FoundPeak(310000, 9000) }) }),
            }, MassType.LCMS2020);
            // Absolute mode, so the window stays centred on the compound's own expected RT.
            var quant = new QuantitationParam { DefaultArMode = (short)QuantitationParam.RelativeArMode.Absolute, WbFlag = 1, RefWindow = 1500, TargWindow = 500, DefaultProcTimeRt = 120000 };
            MsIdentificationCompoundParameter compound = Compound(1, PeakTypes.Target, 300000);
            // Only the compound's own peak selection changes between the cases.
            compound.CompoundSetting.PeakSelect = (short)select;
            var parameter = new MsIdentificationParameter(new MsIdentificationCommonParameter(new MassSpcProcessParam(), quant, false),
                new List<MsIdentificationCompoundParameter> { compound }, new ColPerfomParam());
            var sample = new MsIdentificationSampleInput(new SampleInfoObject(), MassType.LCMS2020, new DummyRawDataObject(), new TlmParametersObject());

            Assert.That(IdentificationMs.IdentifyCompounds(sample, parameter, ref peaks, out _), Is.EqualTo(IoModuleResult.S_OK));
            // The identified peak's RT shows which selection rule was applied.
            Assert.That(peaks.GetIdentifiedPeakRef(1).Rt, Is.EqualTo(rt));
        }
    }
}
