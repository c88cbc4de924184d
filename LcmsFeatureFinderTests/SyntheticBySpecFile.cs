/*
 * Create writes a new SQLite file with four tables and fills them in one transaction. Each MS1
 * scan gets one MS feature for each compound whose apex lies within three Sigma of the scan time,
 * with a Gaussian intensity. Every peak becomes a row of Peaks, and each candidate copies the
 * times of the peak its PeaksId points to. Execute binds its arguments to @p0, @p1, … in order, so
 * every SQL text numbers its placeholders by argument position.
 */
using System;
using System.IO;
using FeatureFinder.Util;
using Microsoft.Data.Sqlite;

namespace LcmsFeatureFinderTests
{
    /// <summary>
    /// Makes a small SQLite input file from synthetic values: one data file (FilesId 1) with MS1
    /// scans at odd scan numbers 0.1 min apart (MS2 scans between them), Gaussian elution
    /// profiles of four compounds, some MS features with a poor match score, four peaks and four
    /// peak candidates.
    /// </summary>
    public static class SyntheticBySpecFile
    {
        /// <summary>
        /// No compound and no poor-match feature (masses 801 to 1121) has UnmatchedMass, so its
        /// candidate has no MS features behind it.
        /// </summary>
        public const double MassA = 1500.7, MassB = 2201.1, UnmatchedMass = 999.5;

        /// <summary>mass, charge, apex time (min), height</summary>
        private static readonly (double Mass, short Charge, double Apex, double Height)[] Compounds = {
            (MassA, 2, 3.0, 1e6),
            (MassA, 2, 12.0, 5e5),
            (MassB, 3, 7.0, 8e5),
            (MassB, 2, 7.0, 4e5),
        };

        /// <summary>PeaksId is the place + 1; start, apex, end (min)</summary>
        private static readonly (double Start, double Apex, double End)[] Peaks = {
            (2.5, 3.0, 3.5), (6.5, 7.0, 7.5), (11.5, 12.0, 12.5), (15.0, 15.5, 16.0)
        };

        /// <summary>mass, PeaksId</summary>
        private static readonly (double Mass, int PeaksId)[] Candidates = {
            (MassA, 1), (MassB, 2), (MassA, 3), (UnmatchedMass, 1)
        };

        /// <summary>
        /// Scan 340 is at 17.0 min, past the last apex plus three Sigma (12.0 + 0.6 min).
        /// </summary>
        public const int LastScan = 340;
        public const double Sigma = 0.2;

        public static void Create(string path)
        {
            // Deleting first gives every run an empty file; CREATE TABLE would fail on tables left
            // from an earlier run.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            // Pooling=False lets disposing the connection close the file instead of keeping it
            // open in a pool.
            using (var connection = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
            {
                connection.Open();
                Execute(connection, "CREATE TABLE Spectra (FilesId INTEGER, ScanNumber INTEGER, MsLevel INTEGER, ScanTime REAL)");
                Execute(connection, "CREATE TABLE MsFeatures (Id INTEGER PRIMARY KEY, FilesId INTEGER, ScanNumber INTEGER, Charge INTEGER, MonoMz REAL, " +
                                    "TheoreticalIntensity REAL, ExperimentalIntensity REAL, MatchScore REAL, MonoMass REAL)");
                Execute(connection, "CREATE TABLE PeakCandidates (CandidatesId INTEGER PRIMARY KEY, PeaksId INTEGER, FilesId INTEGER, Mass REAL, " +
                                    "StartTime REAL, EndTime REAL, ApexTime REAL, ComputedArea REAL, Sequence TEXT)");
                Execute(connection, "CREATE TABLE Peaks (PeaksId INTEGER PRIMARY KEY, StartTime REAL, EndTime REAL, ApexTime REAL)");
                // All inserts share this transaction; without the Commit below, disposing it drops
                // every row.
                using (var transaction = connection.BeginTransaction())
                {
                    for (var scan = 1; scan <= LastScan; scan++)
                    {
                        // Scan 61 is at 3.05 min and is MS1 (odd); scan 60 at 3.00 min is MS2.
                        var time = scan * 0.05;
                        var msLevel = scan % 2 == 1 ? 1 : 2;
                        Execute(connection, "INSERT INTO Spectra VALUES (1, @p0, @p1, @p2)", scan, msLevel, time);
                        if (msLevel != 1)
                        {
                            continue;
                        }
                        foreach (var c in Compounds)
                        {
                            // Three Sigma is 0.6 min, so the compound with apex 3.0 gets MS1 scans
                            // 49 (2.45 min) to 71 (3.55 min), 12 features.
                            if (Math.Abs(time - c.Apex) > 3 * Sigma)
                            {
                                continue;
                            }
                            // At 3.05 min for apex 3.0 and height 1e6: exp(-0.0025 / 0.08) =
                            // exp(-0.03125), about 0.969, so about 969,000.
                            var intensity = c.Height * Math.Exp(-(time - c.Apex) * (time - c.Apex) / (2 * Sigma * Sigma));
                            AddMsFeature(connection, scan, c.Charge, c.Mass, intensity, 0.05);
                        }
                        // A poor match every tenth MS1 scan, left out by a score limit of 0.2.
                        if (scan % 20 == 1)
                        {
                            // Scans 1, 21, …, 321 are always odd (MS1) and give 17 such features
                            // with charge 1 and mass 800 + scan; their score is 0.5, while the
                            // compound features have 0.05.
                            AddMsFeature(connection, scan, 1, 800 + scan, 1e4, 0.5);
                        }
                    }
                    for (var i = 0; i < Peaks.Length; i++)
                    {
                        // The Peaks columns run StartTime, EndTime, ApexTime, so End is bound
                        // before Apex, against the tuple order.
                        Execute(connection, "INSERT INTO Peaks VALUES (@p0, @p1, @p2, @p3)", i + 1, Peaks[i].Start, Peaks[i].End, Peaks[i].Apex);
                    }
                    for (var i = 0; i < Candidates.Length; i++)
                    {
                        // PeaksId counts from 1. Candidates 1 and 4 both point to peak 1 and get
                        // the same times.
                        var peak = Peaks[Candidates[i].PeaksId - 1];
                        // Every candidate belongs to file 1, with ComputedArea 0 and no sequence.
                        Execute(connection, "INSERT INTO PeakCandidates VALUES (@p0, @p1, 1, @p2, @p3, @p4, @p5, 0, NULL)",
                                i + 1, Candidates[i].PeaksId, Candidates[i].Mass, peak.Start, peak.End, peak.Apex);
                    }
                    transaction.Commit();
                }
            }
        }

        private static void AddMsFeature(SqliteConnection connection, int scan, short charge, double mass, double intensity, double score)
        {
            // Id is left out, so SQLite assigns it. @p3 fills both intensity columns, so they are
            // equal.
            Execute(connection, "INSERT INTO MsFeatures (FilesId, ScanNumber, Charge, MonoMz, TheoreticalIntensity, ExperimentalIntensity, MatchScore, MonoMass) " +
                                "VALUES (1, @p0, @p1, @p2, @p3, @p3, @p4, @p5)",
                    scan, charge, MathUtil.CalculateMz(mass, charge), intensity, score, mass);
        }

        private static void Execute(SqliteConnection connection, string sql, params object[] values)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (var i = 0; i < values.Length; i++)
                {
                    // Argument i becomes @p{i}, so a placeholder the SQL names but no argument
                    // supplies has no value.
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
