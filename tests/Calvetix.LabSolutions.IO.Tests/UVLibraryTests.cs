/*
 * Drives the PDA UV spectral library through its file life cycle. It creates and loads a library,
 * adds synthetic Gaussian spectra, searches by spectral similarity and by K' index, and stores
 * file and spectrum comments. It also exports to JCAMP-DX and imports back, including an export
 * under a culture that writes decimal commas. Every test that writes calls New and then Load in
 * ReadWrite mode before AddSpectrum. It reopens the file in a new UVLibrary to check what was
 * kept. Each test works in its own temporary directory, which TearDown deletes with everything in
 * it. A last test feeds ConvJCAMP.Import a table-form XYDATA block and expects a read error.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSDataProc.JCAMP;
using Calvetix.LabSolutions.IO.UVLibrary;
using NUnit.Framework;
using Library = Calvetix.LabSolutions.IO.UVLibrary.UVLibrary;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>PDA UV spectral library (J19) on spectra made here: new, add, search, JCAMP export and import.</summary>
    [TestFixture]
    public class UVLibraryTests
    {
        /// <summary>
        /// A per-test directory under the temp path, named with a fresh GUID.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "uvlib_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        /// <summary>A Gaussian band at lambdaMax nm, sampled from 200 to 400 nm every 2 nm (wavelengths in nm*100, intensities in uAU).</summary>
        private static UVSpectrumData Band(double lambdaMax, double height)
        {
            // The loop runs from 20000 to 40000 in steps of 200, giving 101 points.
            var spectrum = new UVSpectrumData { lStartWave = 20000, lEndWave = 40000 };
            for (int wave = 20000; wave <= 40000; wave += 200)
            {
                spectrum.plWavelength.Add(wave);
                // The band is height * exp(-((λ - λmax) / 15)^2), so it peaks at the given height
                // at λmax and falls to height / e 15 nm away.
                spectrum.pdSpecInt.Add(height * Math.Exp(-Math.Pow((wave / 100.0 - lambdaMax) / 15.0, 2)));
            }
            // dwTotalPoints and dMaxInt are set from the filled lists so they match them: 101
            // points, with the maximum at the sampled point nearest λmax.
            spectrum.dwTotalPoints = (uint)spectrum.plWavelength.Count;
            spectrum.dMaxInt = spectrum.pdSpecInt.Max();
            return spectrum;
        }

        private static IoModuleResult Add(Library library, UVSpectrumData spectrum, string name)
        {
            // The description repeats Band's 200 to 400 nm range and 2 nm step; the RtTime of
            // 90000 is what the JCAMP round trip later expects as lRT.
            var description = new UVSpecDescription { StartWv = 20000, EndWv = 40000, Step = 200, SmplName = name, RtTime = 90000 };
            // Both lambda lists start empty, so the entries carry no λmax or λmin data.
            var lambda = new PDALamdaInfo { LamdaMaxDataList = new System.Collections.Generic.List<PDALamdaDataInfo>(), LamdaMinDataList = new System.Collections.Generic.List<PDALamdaDataInfo>() };
            return library.AddSpectrum(description, lambda, spectrum, new PDAProcessList());
        }

        [Test]
        public void NewAddSearch_FindsTheSameShapeFirst_AndKeepsSpectraInTheFile()
        {
            string path = Path.Combine(_dir, "lib.llb");
            using (var library = new Library())
            {
                // New creates the file, and Load in ReadWrite mode must follow before spectra can
                // be added.
                Assert.That(library.New(path), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(library.Load(path, Library.FileOpenMode.ReadWrite), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(Add(library, Band(250, 1000000), "A"), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(Add(library, Band(300, 800000), "B"), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(Add(library, Band(350, 500000), "C"), Is.EqualTo(IoModuleResult.S_OK));
                library.Close();
            }

            using (var library = new Library())
            {
                // A new instance opened read-only shows what Save or Close wrote to disk.
                Assert.That(library.Load(path, Library.FileOpenMode.ReadOnly), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(library.GetEntryCount(), Is.EqualTo(3));

                // The unknown has B's shape at another height, shifted by 2 nm.
                var result = library.LibrarySearch(Band(302, 300000), out UVLibraryHitList hits,
                    new PDALibSearchParam { start_wave = 200, end_wave = 400 }, new PDASpectrumParam());
                Assert.That(result, Is.EqualTo(IoModuleResult.S_OK));
                // Serial ids follow insertion order, A = 1, B = 2, C = 3. A and C lie about 50 nm
                // from 302, where bands this narrow barely overlap, so both score near zero and
                // their order is left open.
                Assert.That(hits.Hit.Select(h => h.SerialId), Is.EqualTo(new[] { 2, 1, 3 }).Or.EqualTo(new[] { 2, 3, 1 }));
                Assert.That(hits.Hit[0].Similarity, Is.GreaterThan(0.98));
                Assert.That(hits.Hit[1].Similarity, Is.LessThan(0.5));
                Assert.That(hits.Hit[0].FileName, Is.EqualTo(path));
            }
        }

        [Test]
        public void SaveWithASpectrumComment_KeepsTheCommentsAndTheNextSpectrum()
        {
            string path = Path.Combine(_dir, "lib.llb");
            using (var library = new Library())
            {
                // New and Load return values are not checked here; the later asserts depend on
                // them succeeding.
                library.New(path);
                library.Load(path, Library.FileOpenMode.ReadWrite);
                Assert.That(Add(library, Band(250, 1000000), "A"), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(library.SetSpecComment(0, 0, "lot 7"), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(library.SetComment("file note"), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(library.Save(path), Is.EqualTo(IoModuleResult.S_OK));
                // B is added after the last Save, and the reopened file still holds it at index 1.
                Assert.That(Add(library, Band(300, 800000), "B"), Is.EqualTo(IoModuleResult.S_OK));
            }

            using (var library = new Library())
            {
                Assert.That(library.Load(path, Library.FileOpenMode.ReadOnly), Is.EqualTo(IoModuleResult.S_OK));
                string comment = null;
                // The comment is passed by ref with a 256-character limit.
                Assert.That(library.GetSpecComment(0, 0, ref comment, 256), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(comment, Is.EqualTo("lot 7"));
                Assert.That(library.GetComment(out string fileComment), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(fileComment, Is.EqualTo("file note"));
                Assert.That(library.GetUVSpectrumData(1, out UVSpectrumData second), Is.EqualTo(IoModuleResult.S_OK));
                // The stored intensities may differ from the computed band by up to 1.0.
                Assert.That(second.pdSpecInt, Is.EqualTo(Band(300, 800000).pdSpecInt).Within(1.0));
            }
        }

        [Test]
        public void ExportThenImport_JcampCarriesTheSpectrum()
        {
            string path = Path.Combine(_dir, "lib.llb");
            string jcamp = Path.Combine(_dir, "spectrum.jdx");
            var original = Band(280, 750000);
            using (var library = new Library())
            {
                library.New(path);
                library.Load(path, Library.FileOpenMode.ReadWrite);
                Assert.That(Add(library, original, "Caffeine"), Is.EqualTo(IoModuleResult.S_OK));
                // Entry 0 is exported with the flag that selects minutes for the retention time.
                Assert.That(library.Export(jcamp, 0, ConvJCAMP.JCAMP_DATA_RT_MINUTE), Is.EqualTo(IoModuleResult.S_OK));
            }
            // A JCAMP-DX file opens with a "##" labelled record.
            Assert.That(File.ReadAllText(jcamp), Does.StartWith("##"));

            string second = Path.Combine(_dir, "second.llb");
            using (var library = new Library())
            {
                library.New(second);
                library.Load(second, Library.FileOpenMode.ReadWrite);
                // The import goes into a second, empty library, so entry 0 can only be the
                // imported spectrum.
                Assert.That(library.Import(jcamp), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(library.GetEntryCount(), Is.EqualTo(1));
                Assert.That(library.GetUVSpectrumData(0, out UVSpectrumData imported), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(imported.plWavelength, Is.EqualTo(original.plWavelength));
                Assert.That(imported.lRT, Is.EqualTo(90000));
                // Wavelengths must come back exactly, intensities within 1.0.
                Assert.That(imported.pdSpecInt, Is.EqualTo(original.pdSpecInt).Within(1.0));
            }
        }

        [Test]
        public void ExportUnderADecimalCommaCulture_ImportsTheSameSpectrum()
        {
            string path = Path.Combine(_dir, "lib.llb");
            string jcamp = Path.Combine(_dir, "spectrum.jdx");
            var original = Band(280, 750000);
            // The thread culture is saved here and restored in the finally block, so the German
            // culture does not leak into later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // JCAMP-DX numbers take "." whatever the culture; "," separates X from Y.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                using (var library = new Library())
                {
                    library.New(path);
                    library.Load(path, Library.FileOpenMode.ReadWrite);
                    Assert.That(Add(library, original, "Caffeine"), Is.EqualTo(IoModuleResult.S_OK));
                    Assert.That(library.Export(jcamp, 0, ConvJCAMP.JCAMP_DATA_RT_MINUTE), Is.EqualTo(IoModuleResult.S_OK));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The import runs under the restored culture, so it reads what the German-culture
            // export actually put in the file.
            string second = Path.Combine(_dir, "second.llb");
            using (var library = new Library())
            {
                library.New(second);
                library.Load(second, Library.FileOpenMode.ReadWrite);
                Assert.That(library.Import(jcamp), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(library.GetUVSpectrumData(0, out UVSpectrumData imported), Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(imported.plWavelength, Is.EqualTo(original.plWavelength));
                Assert.That(imported.pdSpecInt, Is.EqualTo(original.pdSpecInt).Within(1.0));
            }
        }

        [Test]
        public void IndexSearchOnASingleKPrime_TakesItAsBothBounds()
        {
            string path = Path.Combine(_dir, "lib.llb");
            using (var library = new Library())
            {
                library.New(path);
                library.Load(path, Library.FileOpenMode.ReadWrite);
                Assert.That(Add(library, Band(250, 1000000), "A"), Is.EqualTo(IoModuleResult.S_OK));
                // Add gives the spectrum K' 0
                foreach (var (kPrime, hits) in new[] { ("0", 1), ("0.5", 0) })
                {
                    var criteria = new UVLibIndexSearchParamList();
                    criteria.param.Add(new UVLibIndexSearchParam { Enable = true, Index = UVLibIndexSearchParam.IndexSearchIndexType.KPrime, szParam = kPrime });
                    Assert.That(library.IndexSearch(criteria, out UVLibraryHitList hitList), Is.EqualTo(IoModuleResult.S_OK));
                    Assert.That(hitList.Hit.Count, Is.EqualTo(hits));
                }
            }
        }

        [Test]
        public void ImportOfAnotherXyDataForm_IsAReadError()
        {
            // the (X++(Y..Y)) table form instead of the (XY..XY) pairs that Export writes
            string jcamp = "##TITLE=Caffeine\n##DATE=2024/01/02\n##FIRSTX=200\n##LASTX=204\n##NPOINTS=3\n"
                         + "##XYDATA=(X++(Y..Y))\n200 0.1 0.2 0.3\n##END=\n";
            var procList = new System.Collections.Generic.List<ushort>();
            // ConvJCAMP.Import is called directly on the text, and only its return code is
            // checked.
            Assert.That(ConvJCAMP.Import(ref procList, out _, out _, out _, out _, jcamp, out _),
                Is.EqualTo(IoModuleResult.COMMON_E_FILEREADERROR));
        }
    }
}
