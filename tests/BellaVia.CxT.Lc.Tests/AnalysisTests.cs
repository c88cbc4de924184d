/*
 * Exercises AnalysisFactory.Open on small tab-separated data files written into a new temporary
 * folder for each test. One test reads the sample info, spectra, trace declarations and trace
 * points back from a file. The other tests check how a folder path, a missing path or a path with
 * another extension is resolved or refused. SetUp creates the folder and TearDown deletes it
 * recursively, so files written by one test are not seen by the next.
 */
using System;
using System.IO;
using System.Linq;
using BellaVia.CxT.Lc.Interfaces;
using NUnit.Framework;

namespace BellaVia.CxT.Lc.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// Reassigned by each SetUp to a path ending in a new GUID, so no two tests share a folder.
        /// </summary>
        private string _dir;

        [SetUp]
        public void MakeFolder()
        {
            _dir = Path.Combine(Path.GetTempPath(), "bellavia-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void RemoveFolder() => Directory.Delete(_dir, true);

        // A data file in the stand-in reader's own text format.
        private string WriteData(string name)
        {
            var path = Path.Combine(_dir, name);
            // The expectations below come from these rows. The two SPECTRUM rows give the x axis
            // 0.5, 1.5 and the intensities 4, 5.5, 6. The POINT rows for trace 2 give its times 0
            // and 1 and its values 10.5 and 11.
            File.WriteAllLines(path, new[]
            {
                "SAMPLE\tsample 7",
                "SOURCE\t3\t0.25\tPDA\tPDA-1\tPDA spectra",
                "SPECTRUM\t3\t0.5\t1 2 3",
                "SPECTRUM\t3\t1.5\t4 5.5 6",
                "TRACE\t1\t0\t-\t-\t-\tDetector\tD-1\tsignal",
                "TRACE\t2\t0\t1\t-\t-\tPump\tP-1\tpressure",
                "TRACE\t3\t0\t1\t2\t-\tPump\tP-1\tsolvent B",
                "TRACE\t4\t0.1\t-\t-\t1\tOven\tC-1\tcolumn temperature",
                "POINT\t2\t0\t10.5",
                "POINT\t2\t1\t11",
            });
            return path;
        }

        [Test]
        public void OpenSpectraTracesAndSampleInfo()
        {
            WriteData("run.unt");
            // A .u2 file is not read itself: its path opens the .unt beside it.
            File.WriteAllText(Path.Combine(_dir, "run.u2"), "");
            var analysis = new AnalysisFactory().Open(Path.Combine(_dir, "run.u2"));

            Assert.That(System.Text.Encoding.UTF8.GetString(analysis.SampleInfo), Is.EqualTo("sample 7"));

            // Single() also fails the test unless exactly one spectrum source was declared.
            var source = analysis.GetSpectrumSourceDeclarations().Single();
            Assert.That(source.XAxis, Is.EqualTo(new[] { 0.5, 1.5 }));
            Assert.That(source.XAxisUnit, Is.EqualTo(Unit.umMinutetimeSecond));
            Assert.That(source.Instrument, Is.EqualTo("PDA"));
            var spectra = analysis.GetSpectrumCollection(source.SpectrumCollectionId);
            Assert.That(spectra.NumberOfSpectra, Is.EqualTo(2));
            // Index 1 is the second SPECTRUM row, the one at time 1.5.
            Assert.That(spectra[1].Intensity, Is.EqualTo(new[] { 4, 5.5, 6 }));
            Assert.That(spectra[1].Time, Is.EqualTo(1.5));

            // Each declaration comes back wrapped as its most specific kind.
            var traces = analysis.GetTraceDeclarations();
            // The four TRACE rows come back in file order. Each type matches the fields set in its
            // row: rows 2 and 3 name pump 1, row 3 adds solvent 2, and row 4 names column 1.
            Assert.That(traces.Select(t => t.GetType()), Is.EqualTo(new[]
                { typeof(TraceDeclaration), typeof(TraceDeclarationPump), typeof(TraceDeclarationPumpSolvent), typeof(TraceDeclarationColumn) }));
            Assert.That(((ITraceDeclarationPumpSolvent)traces[2]).Solvent, Is.EqualTo(2));
            Assert.That(((ITraceDeclarationPumpSolvent)traces[2]).Pump, Is.EqualTo(1));
            Assert.That(((ITraceDeclarationColumn)traces[3]).Column, Is.EqualTo(1));
            Assert.That(traces[3].Description, Is.EqualTo("column temperature"));
            // traces[1] is the pump trace with id 2, the trace that both POINT rows belong to.
            var data = analysis.GetTraceDataCollection(traces[1].TraceId);
            Assert.That(data.Times, Is.EqualTo(new[] { 0.0, 1.0 }));
            Assert.That(data.Values, Is.EqualTo(new[] { 10.5, 11 }));

            // Close is followed by Dispose, so disposal is also run on an analysis that is already
            // closed.
            analysis.Close();
            ((IDisposable)analysis).Dispose();
        }

        [Test]
        public void AFolderOpensItsOnlyUntFile()
        {
            WriteData("a.unt");
            // With one .unt file in the folder, the folder path alone opens it. The 4 is the
            // number of TRACE rows.
            Assert.That(new AnalysisFactory().Open(_dir).GetTraceDeclarations(), Has.Length.EqualTo(4));

            WriteData("b.unt");
            // A second .unt file leaves no single file to choose, so the folder is refused. A path
            // that does not exist is refused the same way.
            Assert.Throws<ArgumentException>(() => new AnalysisFactory().Open(_dir));
            Assert.Throws<ArgumentException>(() => new AnalysisFactory().Open(Path.Combine(_dir, "none")));
        }

        [Test]
        public void OtherFilesAreRefused()
        {
            var path = WriteData("run.txt");
            // The file holds the same valid rows as the other tests, so the refusal follows from
            // the .txt name alone.
            Assert.Throws<ArgumentException>(() => new AnalysisFactory().Open(path));
            Assert.Throws<ArgumentException>(() => new AnalysisFactory().Open(Path.Combine(_dir, "empty")), "an empty folder");
        }
    }
}
