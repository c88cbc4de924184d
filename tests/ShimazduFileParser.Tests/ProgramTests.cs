/*
 * Runs the parser's entry point in-process on triple-quadrupole and Q-TOF files written into a
 * fresh temporary folder. It checks the header lines and per-event spectrum files the program
 * writes, and its exit codes. Each value after the data file is preceded by a '-' in every call
 * here. Triple-quad headers come out grouped by segment and event, so the alternating scans appear
 * as 1, 3, 2, 4, and a missing value or an unknown command ends with exit code 1.
 */
using System;
using System.IO;
using System.Linq;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace ShimazduFileParser.Tests
{
    /// <summary>
    /// The two commands of the program, run through its Main on a triple-quadrupole data file written by
    /// MsDataFile: scans 1-4 alternate a Q3 scan (event 1) and a precursor ion scan (event 2) in segment 1,
    /// scans 5-6 are neutral loss scans (event 3) in segment 2.
    /// </summary>
    [TestFixture]
    public class ProgramTests
    {
        private string _dir;
        private string _lcd;

        private static int Main(params string[] args)
        {
            // Finds Main as the entry point of the assembly holding SegmentEventComparer and wraps
            // args as its single argument, so the int it returns is the program's exit code.
            return (int)typeof(SegmentEventComparer).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [SetUp]
        public void SetUp()
        {
            // Each test gets its own Guid-named folder, and TearDown deletes that folder with
            // everything written into it.
            _dir = Path.Combine(Path.GetTempPath(), "sfp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _lcd = Path.Combine(_dir, "sample.lcd");
            MsDataFile.Write(_lcd);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_dir, true);
        }

        [Test]
        public void GetScansHeaders_WritesOneLinePerScan_GroupedBySegmentAndEvent()
        {
            string headers = Path.Combine(_dir, "headers.txt");
            Assert.That(Main("-getScansHeaders", _lcd, "-", headers, "-", "n"), Is.EqualTo(0));

            string[] lines = File.ReadAllLines(headers);
            // Field 7 of each ';'-separated line is the scan number: event 1's scans 1 and 3 come
            // before event 2's scans 2 and 4, and segment 2's scans 5 and 6 follow.
            Assert.That(lines.Select(l => l.Split(';')[7].Trim()), Is.EqualTo(new[] { "ScanNo: 1", "ScanNo: 3", "ScanNo: 2", "ScanNo: 4", "ScanNo: 5", "ScanNo: 6" }));
            // Header lines write Centroid in lower case, 'true', while the spectrum files below
            // write 'True'.
            Assert.That(lines[0], Is.EqualTo("Segment: 1; Event: 1; NewEvent: 1; Retention Time: 0.5; Precursor Ion: 0; Precursor Intensity: 0; Charge State: 0; "
                + "ScanNo: 1; NewScanNo: 1; MSLevel: 1; Centroid: true; Polarity: Positive; Inst: ; ScanType: Q3 scan; "));
            Assert.That(lines[2], Does.StartWith("Segment: 1; Event: 2; NewEvent: 2; Retention Time: 0.5083;"));
            Assert.That(lines[2], Does.EndWith("MSLevel: 2; Centroid: true; Polarity: Negative; Inst: ; ScanType: Precursor scan; "));
            Assert.That(lines[5], Does.StartWith("Segment: 2; Event: 3;"));
            Assert.That(lines[5], Does.EndWith("ScanType: Neutral loss scan; "));
        }

        [Test]
        public void GetScansData_WritesTheListedSpectra_OneFilePerNewEvent()
        {
            string list = Path.Combine(_dir, "scans.csv");
            // After its header row, each line of the list gives Segment, Event, ScanNo, NewEvent
            // and NewScanNo; scans 1 and 3 share segment 1 and event 1 and so land in one file.
            File.WriteAllLines(list, new[] { "Segment,Event,ScanNo,NewEvent,NewScanNo", "1,1,1,1,1", "1,1,3,1,3", "2,3,6,3,6" });
            string outDir = Path.Combine(_dir, "out");
            Directory.CreateDirectory(outDir);
            // The y after the output folder asks for centroid data, which the headers show as
            // Centroid: True; the profile test passes n instead.
            Assert.That(Main("-getScansData", _lcd, "-", outDir, "-", "y", "-", "2", "-", list, "-", "n"), Is.EqualTo(0));

            // Each file is named after the data file, then the segment and event, so the three
            // listed scans give two files.
            Assert.That(Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n),
                Is.EqualTo(new[] { "sample_Segment1_Event1.txt", "sample_Segment2_Event6.txt" }));
            // Each scan is written as its header line, one tab-separated pair per point, and then
            // a blank line.
            Assert.That(File.ReadAllLines(Path.Combine(outDir, "sample_Segment1_Event1.txt")), Is.EqualTo(new[]
            {
                "Segment: 1; Event: 1; NewEvent: 1; Retention Time: 0.5; Precursor Ion: 0; Precursor Intensity: 0; Charge State: 0; "
                    + "ScanNo: 1; NewScanNo: 1; MSLevel: 1; Centroid: True; Polarity: Positive; Inst: ; ScanType: Q3 scan; ",
                "100\t10", "101\t5", "102\t20", "",
                "Segment: 1; Event: 1; NewEvent: 1; Retention Time: 0.5167; Precursor Ion: 0; Precursor Intensity: 0; Charge State: 0; "
                    + "ScanNo: 3; NewScanNo: 3; MSLevel: 1; Centroid: True; Polarity: Positive; Inst: ; ScanType: Q3 scan; ",
                "100\t30", "101\t5", "102\t60", "",
            }));
            string[] neutralLoss = File.ReadAllLines(Path.Combine(outDir, "sample_Segment2_Event6.txt"));
            Assert.That(neutralLoss[0], Does.Contain("ScanNo: 6; NewScanNo: 6; MSLevel: 2;"));
            Assert.That(neutralLoss.Skip(1), Is.EqualTo(new[] { "100\t60", "101\t5", "102\t120", "" }));
        }

        [Test]
        public void GetScansData_Profile_WritesThePointsOfTheScan()
        {
            string list = Path.Combine(_dir, "scans.csv");
            File.WriteAllLines(list, new[] { "Segment,Event,ScanNo,NewEvent,NewScanNo", "1,2,2,2,2" });
            // Here the test folder itself is the output folder, and n gives the profile points of
            // scan 2, shown as Centroid: False.
            Assert.That(Main("-getScansData", _lcd, "-", _dir, "-", "n", "-", "2", "-", list, "-", "n"), Is.EqualTo(0));

            string[] lines = File.ReadAllLines(Path.Combine(_dir, "sample_Segment1_Event2.txt"));
            Assert.That(lines[0], Does.Contain("ScanNo: 2; NewScanNo: 2; MSLevel: 2; Centroid: False;"));
            Assert.That(lines.Skip(1), Is.EqualTo(new[] { "100\t20", "101\t5", "102\t40", "" }));
        }

        [Test]
        public void GetScansHeaders_Qtof_WritesThePrecursorOfEachDependentScan()
        {
            // MsDataFile.WriteQtof: survey scans 1, 3, 5 (event 1), dependent scans 2, 4, 6 (event 2) on m/z 300.2
            string lcd = Path.Combine(_dir, "qtof.lcd");
            MsDataFile.WriteQtof(lcd);
            string headers = Path.Combine(_dir, "headers.txt");
            Assert.That(Main("-getScansHeaders", lcd, "-", headers, "-", "y"), Is.EqualTo(0));

            string[] lines = File.ReadAllLines(headers);
            Assert.That(lines.Length, Is.EqualTo(6));
            // lines[3] holds scan 4, so these Q-TOF headers follow scan order rather than the
            // event grouping of the triple-quad file; the dependent scan carries its precursor
            // m/z, intensity and charge.
            Assert.That(lines[3], Is.EqualTo("Segment: 1; Event: 2; NewEvent: 0; Retention Time: 1.0083; Precursor Ion: 300.2; Precursor Intensity: 50; "
                + "Charge State: 1; ScanNo: 4; NewScanNo: 4; MSLevel: 2; Centroid: true; Polarity: Positive; Inst: ; ScanType: QtflMsMs; "));
        }

        [Test]
        public void TooFewArguments_Returns1()
        {
            // The command alone, with no data file, counts as too few arguments.
            Assert.That(Main("-getScansHeaders"), Is.EqualTo(1));
        }

        [Test]
        public void UnknownOptionOrTooFewArgumentsForTheOption_Returns1()
        {
            // -getScans is not a command, and -getScansData stops after the output folder and one
            // more value, leaving out the rest it needs.
            Assert.That(Main("-getScans", _lcd, "-", _dir), Is.EqualTo(1));
            Assert.That(Main("-getScansData", _lcd, "-", _dir, "-", "y"), Is.EqualTo(1));
        }
    }
}
