/*
 * Checks MS identification on spectra built in memory. Spectrum turns whole (m/z, intensity) pairs
 * into a centroid list scaled by Tool.MASSNUMBER_UNIT, and RefIon builds a reference-ion row whose
 * expected ratio and window are scaled by 1000. The reference-ion test passes both to
 * JudgeIndicativePeakBySpectrum and reads back the match count, the ratios and the error bits. The
 * library test ranks three in-memory entries through MassLibLibrarySimilarityCalculator.Run. Two
 * more tests take a retention index from an alkane name, and from a one-marker table held by a
 * subclass that serves only the data it was given.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// MS identification steps of MassDataProcObject on made spectra: the reference-ion check by spectrum
    /// (J11) and the similarity search over library entries (J13).
    /// </summary>
    [TestFixture]
    public class MassIdentificationTests
    {
        /// <summary>A centroid spectrum of (m/z, intensity) pairs; masses are held in 1/10000 units.</summary>
        private static MassSpectrumObject Spectrum(params (int mz, int intensity)[] points)
        {
            var spectrum = new MassSpectrumObject();
            // Each m/z is multiplied by Tool.MASSNUMBER_UNIT, so callers write whole masses while
            // the object holds scaled integers; intensities are stored as given.
            spectrum.CentroidList = points.Select(p => new MassSpecMzObject { Mass = p.mz * Tool.MASSNUMBER_UNIT, Intensity = p.intensity }).ToList();
            return spectrum;
        }

        /// <summary>Reference ion at m/z with an absolute ratio window: expected ratio and ± width in %.</summary>
        private static MassIdentTable RefIon(int mz, double ratio, double width)
            => new MassIdentTable
            {
                StartMass = mz * Tool.MASSNUMBER_UNIT, EndMass = mz * Tool.MASSNUMBER_UNIT,
                PpmType = (short)GC_IDENTIFY_PPM_TYPE.PPM_TYPE_AT_MASS,
                ArMode = (short)QtAbsoluteResponseModeSet.AbsoluteResponse,
                RInt = ratio * 1000, AbsRi = width * 1000,
            };

        [Test]
        public void ReferenceIonsAreJudgedByTheirRatioToTheTargetIon()
        {
            // target m/z 152 at 10000; m/z 110 at 2500 (25 %), m/z 80 at 6000 (60 %)
            List<MassSpectrumObject> spectra = new List<MassSpectrumObject> { Spectrum((152, 10000), (110, 2500), (80, 6000)) };
            // Ion 110 expects 25 % ± 5, a window of 20..30 %, and ion 80 expects 30 % ± 5, a
            // window of 25..35 %; RefIon stores them as RInt 25000 or 30000 with AbsRi 5000.
            var refIons = new List<MassIdentTable> { RefIon(110, 25, 5), RefIon(80, 30, 5) };
            var result = new MassCompoundResults();

            // Start and end mass of the target are both m/z 152 scaled, so the target is a single
            // mass; the returned count is checked against the one reference ion that falls inside
            // its window.
            short matched = MassDataProcObject.JudgeIndicativePeakBySpectrum(spectra, 152 * Tool.MASSNUMBER_UNIT, 152 * Tool.MASSNUMBER_UNIT,
                result, new QuantitationParam(), refIons, MassType.LCMS80XX);

            Assert.That(matched, Is.EqualTo(1), "25 % is inside 20..30 %, 60 % is outside 25..35 %");
            // Ratios come back on the same ×1000 scale as RInt, indexed in the order of refIons:
            // 2500 / 10000 = 25 % gives 25000, and 6000 / 10000 = 60 % gives 60000.
            Assert.That(result.IndTblNoRatio[0], Is.EqualTo(25000));
            Assert.That(result.IndTblNoRatio[1], Is.EqualTo(60000));
            // The failure bit of ion i is 0x04 shifted left by i: ion 0 would set 0x04 and ion 1
            // sets 0x08; only the second ion missed its window, so 0x08 is set and 0x04 stays
            // clear.
            Assert.That(result.IdError & (0x04 << 1), Is.Not.Zero, "the failed second ion is flagged");
            Assert.That(result.IdError & 0x04, Is.Zero);
        }

        [Test]
        public void LibrarySearchRanksTheMatchingEntryFirstAndKeepsTheMolecularWeightRange()
        {
            // Alpha and Heavy carry identical peaks and differ only in molecular weight (84
            // against 500); Beta shares no m/z with the query.
            var entries = new List<MassLibCompoundInfo>
            {
                new MassLibCompoundInfo("Beta", "", 46, 0, "C2H6O", Spectrum((45, 999), (31, 600), (46, 250)).CentroidList),
                new MassLibCompoundInfo("Alpha", "", 84, 0, "", Spectrum((41, 100), (55, 400), (69, 50)).CentroidList),
                new MassLibCompoundInfo("Heavy", "", 500, 0, "", Spectrum((41, 100), (55, 400), (69, 50)).CentroidList),
            };
            // The reader numbers its entries from 1 in list order (Beta 1, Alpha 2, Heavy 3),
            // which the expected EntryNo order 2, 1 relies on.
            var readers = new List<MassLibLibraryReader> { new MassLibLibraryReader("made.lib", entries) };
            // StartMW 0 and EndMW 200 admit Beta (46) and Alpha (84) and keep Heavy (500) out of
            // the hit list.
            var libParam = new MassLibParam { StartMW = 0, EndMW = 200 };

            // No library files are passed, only the in-memory reader, and the hits come back
            // ranked by similarity.
            IoModuleResult ret = MassLibLibrarySimilarityCalculator.Run(libParam, new List<MassLibFile>(), readers,
                Spectrum((41, 110), (55, 390), (69, 55)), out List<MassLibSiList> hits);

            Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(hits.Select(h => h.EntryNo), Is.EqualTo(new[] { 2, 1 }), "Heavy lies outside 0..200");
            // The query differs from Alpha only a little in intensity (110/390/55 against
            // 100/400/50), so its score stays above 990, while Beta, sharing no m/z, is still
            // listed with 0.
            Assert.That(hits[0].Similarity, Is.GreaterThan(990));
            Assert.That(hits[1].Similarity, Is.EqualTo(0));
            // EntryNo is fed back into ReadEntry, which shows the number addresses the reader's
            // own entry list.
            Assert.That(readers[0].ReadEntry(hits[0].EntryNo).CompoundName, Is.EqualTo("Alpha"));
        }

        /// <summary>
        /// 1300 is 100 times the carbon count 13, the retention index an n-alkane has by
        /// definition.
        /// </summary>
        [Test]
        public void RetentionIndexOfAnAlkaneName_ReadsFullWidthDigitsToo()
        {
            // the alkane C13 as a name of full-width letters gives the index 1300, as "C13" does
            Assert.That(RetentionIndexParamObject.GetRetentionIndexBasedOnCompoundName("\uFF23\uFF11\uFF13"), Is.EqualTo(1300f));
        }

        /// <summary>A retention index table held in memory, as a loaded one is.</summary>
        private class RetentionIndexTable : RetentionIndexParamObject
        {
            /// <summary>
            /// The table is placed straight into the protected field, so GetCalculatedRetIndex
            /// works on it without any stream or file being loaded.
            /// </summary>
            internal RetentionIndexTable(RetentionIndexParam table) { _retentionIndexParam = table; }
            /// <summary>
            /// Stream loading and saving play no part in this test, so both simply answer
            /// E_NOTIMPL.
            /// </summary>
            internal override IoModuleResult LoadRetentionIndexParam(IStream stream) => IoModuleResult.E_NOTIMPL;
            internal override IoModuleResult SaveRetentionIndexParam(IStream stream) => IoModuleResult.E_NOTIMPL;
            internal override IoModuleResult GetRetentionIndexParamFromDataFile(string path, out RetentionIndexParam table)
            {
                // An out parameter must be assigned before returning, so the table is set to null
                // alongside E_NOTIMPL.
                table = null;
                return IoModuleResult.E_NOTIMPL;
            }
        }

        [Test]
        public void RetentionIndexAtTheTimeOfTheOnlyMarker_IsTheMarkersIndex()
        {
            var table = new RetentionIndexParam { RetentionIndexMax = 1 };
            table.RetentionIndexList.Add(new RetentionIndexInfo { RetentionTime = 300000, RetentionIndex = 1200 });
            // With only one marker there is no second point to interpolate toward, so a time equal
            // to the marker's own (300000) must return its index, 1200, unchanged.
            Assert.That(new RetentionIndexTable(table).GetCalculatedRetIndex(300000, out float index), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(index, Is.EqualTo(1200f));
        }
    }
}
