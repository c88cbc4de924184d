/*
 * Exercises the .mlb library search on a text library written into a fresh temporary folder per
 * test. WriteLibrary lays out three records (Alpha, Beta, Gamma), and Spectrum turns flat m/z,
 * intensity pairs into a centroid spectrum. One test drives MSDBLibSrchAgent directly, searching
 * first and then reading the hit's record with GetSpectrumTable. Another saves a method naming the
 * library, reloads it with an MS data file and searches through DataObject.MS.Library. The last
 * checks that a missing file fails and returns no hit list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Method;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// MS library (.mlb) search (J13) through the library search wrapper, over a library the test
    /// writes in the library engine stand-in's text layout (stubs/MSMSDBCntl).
    /// </summary>
    [TestFixture]
    public class MassLibrarySearchTests
    {
        /// <summary>
        /// Per-test folder; its GUID name keeps concurrent runs apart, and TearDown deletes it
        /// recursively with everything written inside.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            _dir = Path.Combine(Path.GetTempPath(), "mslib_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_dir, true);

        private string WriteLibrary()
        {
            string path = Path.Combine(_dir, "made.mlb");
            // Records are separated by a blank line, and each gives Name, an optional CAS#,
            // Formula and MW, then Num Peaks and that many m/z intensity pairs. Pairs may stand
            // one per line or several on one line split by semicolons, as Beta's last three do,
            // and that record is still read as four peaks.
            File.WriteAllText(path,
                "Name: Alpha\nCAS#: 50-00-0\nNum Peaks: 3\n41 100\n55 400\n69 50\n\n" +
                "Name: Beta\nCAS#: 64-17-5\nFormula: C2H6O\nMW: 46\nNum Peaks: 4\n45 999\n31 600; 46 250; 29 100\n\n" +
                "Name: Gamma\nNum Peaks: 2\n91 999\n65 120\n");
            return path;
        }

        /// <summary>A centroid spectrum of (m/z, intensity) pairs; masses are held in 1/10000 units.</summary>
        private static MassSpectrumObject Spectrum(params int[] pairs)
        {
            MassSpectrumObject spectrum = new MassSpectrumObject();
            // pairs must have an even length: element i is the m/z and element i + 1 its
            // intensity.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                spectrum.CentroidList.Add(new MassSpecMzObject { Mass = pairs[i] * 10000, Intensity = pairs[i + 1] });
            }
            return spectrum;
        }

        [Test]
        public void SearchRanksTheMatchingEntryFirstAndReadsItsRecord()
        {
            // Only one library is in the list, and its hits report LibNo 1, so libraries are
            // numbered from 1 in list order.
            List<MassMlbFile> libraries = new List<MassMlbFile> { new MassMlbFile { FilePath = WriteLibrary(), MinSi = 10, MzTotalBand = 0.5f } };
            // HitMax 2 would allow two hits, yet only one comes back, because the other records
            // share no m/z with the query.
            MassMlbParam param = new MassMlbParam { HitMax = 2 };

            // The agent is disposed when the using block ends; the last assert checks that the
            // library file was already closed once the hits were read.
            using (MSDBLibSrchAgent agent = new MSDBLibSrchAgent())
            {
                // A spectrum of Beta with slightly different intensities and one extra peak.
                IoModuleResult ret = agent.SimilaritySearch(out List<MassMlbSIList> hits, param, libraries, new List<MassSpectrumObject> { Spectrum(31, 550, 45, 1000, 46, 260, 29, 90, 15, 20) });

                Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
                Assert.That(hits, Has.Count.EqualTo(1), "Alpha and Gamma share no peak with the spectrum");
                // EntryNo 2 is Beta, the second record of the file counting from 1.
                Assert.That(hits[0].EntryNo, Is.EqualTo(2));
                Assert.That(hits[0].LibNo, Is.EqualTo(1));
                // Intensities differ slightly and m/z 15 is an extra peak, so the score is not
                // perfect but stays within 95..100.
                Assert.That(hits[0].Similarity, Is.InRange(95, 100));

                // GetSpectrumTable fills the SpectrumTable of each hit in place from the library
                // its LibNo names.
                ret = agent.GetSpectrumTable(hits, libraries);
                Assert.That(ret, Is.EqualTo(IoModuleResult.S_OK));
                MsdbSpectrumTable table = hits[0].SpectrumTable;
                Assert.That(table.CompName, Is.EqualTo("Beta"));
                Assert.That(table.CompForm, Is.EqualTo("C2H6O"));
                // TheoryMW is the record's MW of 46, and the base-peak mass is the m/z of the
                // largest intensity, 45 at 999.
                Assert.That(table.TheoryMW, Is.EqualTo(46.0));
                Assert.That(table.MSPeakList, Has.Count.EqualTo(4));
                Assert.That(table.BPMass, Is.EqualTo(45.0));
                Assert.That(agent.IsDBFileOpen(), Is.False, "reading the hits closes the library again");
            }
        }

        [Test]
        public void SearchOfADataFileWithAMethodNamingOneLibraryFindsItsBestEntryFirst()
        {
            // The method names one library; its other nine library slots stay empty.
            string methodPath = Path.Combine(_dir, "m.lcm");
            // MassDataProcJobTests.NewMethod creates the method file at methodPath, and the test
            // edits it from there.
            MethodObject method = MassDataProcJobTests.NewMethod(methodPath);
            Assert.That(method.MS.GetMlbParameter(out MassMlbParam param), Is.EqualTo(IoModuleResult.S_OK));
            // The MLB parameters are read, changed and set back. Only then is the library list
            // stored and the method saved, because LoadMethod below reads everything from the
            // file.
            param.IsUseMlb = true;
            param.HitMax = 3;
            Assert.That(method.MS.SetMlbParameter(param), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.MS.SetMlbFileList(new List<MassMlbFile> { new MassMlbFile { FilePath = WriteLibrary(), MinSi = 10, MzTotalBand = 0.5f } }), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(method.IO.SaveMethod(), Is.EqualTo(IoModuleResult.S_OK));
            // The method is closed before reloading, so the search below sees only what SaveMethod
            // wrote.
            method.IO.Close();

            var io = new IoModuleObject();
            Assert.That(io.IO.LoadMethod(methodPath), Is.EqualTo(IoModuleResult.S_OK));
            // An MS data file is needed because this search runs through DataObject.MS.Library;
            // the loaded method supplies its library list.
            Assert.That(io.IO.LoadData(MassDataProcJobTests.WriteMsData(Path.Combine(_dir, "a.lcd"), 10000)), Is.EqualTo(IoModuleResult.S_OK));
            DataObject data = io.DataCollection.GetAt(0);

            // Unlike the direct search, no GetSpectrumTable call follows here, yet the first hit
            // already carries its SpectrumTable with the compound name.
            Assert.That(data.MS.Library.MlbSimilaritySearch(out List<MassMlbSIList> hits, Spectrum(31, 550, 45, 1000, 46, 260, 29, 90, 15, 20), false), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(hits[0].SpectrumTable.CompName, Is.EqualTo("Beta"));
            Assert.That(hits[0].LibNo, Is.EqualTo(1));
            io.Dispose();
        }

        [Test]
        public void SearchOfAMissingLibraryFails()
        {
            // The path lies inside the empty test folder, so no file exists there.
            List<MassMlbFile> libraries = new List<MassMlbFile> { new MassMlbFile { FilePath = Path.Combine(_dir, "none.mlb"), MzTotalBand = 0.5f } };

            using (MSDBLibSrchAgent agent = new MSDBLibSrchAgent())
            {
                IoModuleResult ret = agent.SimilaritySearch(out List<MassMlbSIList> hits, new MassMlbParam(), libraries, new List<MassSpectrumObject> { Spectrum(45, 1000) });

                // A failed search returns E_FAIL and leaves hits null rather than empty, so
                // callers must check the result before touching the list.
                Assert.That(ret, Is.EqualTo(IoModuleResult.E_FAIL));
                Assert.That(hits, Is.Null);
            }
        }
    }
}
