/*
 * Reads MS features, MS1 spectra, peak candidates and peaks from an SQLite file as lists, and
 * writes LC-MS features and their links back into it. Every operation opens its own connection and
 * closes it before returning, so no reader stays open between calls. The create methods drop and
 * recreate their tables, which wipes earlier results. Call CreateLcmsFeaturesTables before
 * WriteLcmsFeatures, and CreateLcmsFeaturesToPeakCandidatesTables before the two link writers. The
 * link writers find a feature's Id either on the object or through the LcmsFeaturesToMsFeatures
 * rows that WriteLcmsFeatures stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FeatureFinder.Domain;
using Microsoft.Data.Sqlite;

namespace FeatureFinder.IO
{
    /// <summary>
    /// Reads MS features, spectra, peak candidates and peaks from an SQLite file and writes the
    /// LC-MS features and their links back into it. The tables and columns are listed in the README.
    /// </summary>
    public class BySpecReaderWriter
    {
        /// <summary>
        /// The connection string is built once here, and each operation opens a new connection from
        /// it.
        /// </summary>
        private readonly string _connectionString;

        public BySpecReaderWriter(string sqliteFilePath)
        {
            // ReadWrite without Create: a missing file is an error, not a new empty database.
            _connectionString = new SqliteConnectionStringBuilder {
                DataSource = sqliteFilePath,
                Mode = SqliteOpenMode.ReadWrite
            }.ToString();
        }

        #region reading
        /// <summary>
        /// MS features whose MatchScore is at most maxMatchScore (all of them by default), by Id.
        /// </summary>
        public IEnumerable<MsFeature> GetAllMsFeatures(double maxMatchScore = double.MaxValue)
        {
            // With the default limit, the filter keeps every row that has a MatchScore; a NULL
            // MatchScore never satisfies the comparison, so that row is left out.
            return Read("SELECT Id, FilesId, ScanNumber, Charge, MonoMz, TheoreticalIntensity, ExperimentalIntensity, MatchScore, MonoMass " +
                        "FROM MsFeatures WHERE MatchScore <= @max ORDER BY Id",
                        r => new MsFeature {
                            Id = r.GetInt32(0),
                            FilesId = r.GetInt32(1),
                            ScanNumber = r.GetInt32(2),
                            Charge = r.GetInt16(3),
                            MonoMz = r.GetDouble(4),
                            TheoreticalIntensity = r.GetDouble(5),
                            ExperimentalIntensity = r.GetDouble(6),
                            MatchScore = r.GetDouble(7),
                            MonoMass = r.GetDouble(8)
                        }, ("@max", maxMatchScore));
        }

        public IEnumerable<Spectra> GetAllMs1Spectra()
        {
            // The ORDER BY is what GetScanToIndexMap depends on to number scans in rising
            // ScanNumber order within each file.
            return Read("SELECT MsLevel, ScanNumber, FilesId, ScanTime FROM Spectra WHERE MsLevel = 1 ORDER BY FilesId, ScanNumber",
                        r => new Spectra {
                            MsLevel = r.GetInt16(0),
                            ScanNumber = r.GetInt32(1),
                            FilesId = r.GetInt32(2),
                            ScanTime = r.GetDouble(3)
                        });
        }

        /// <summary>
        /// FilesId, then ScanNumber, to the place (from 0) of the scan among the MS1 scans of its
        /// file, so that scan gaps are counted in MS1 scans.
        /// </summary>
        public Dictionary<int, Dictionary<int, int>> GetScanToIndexMap()
        {
            // GroupBy keeps the query's order inside each group, so the Select position is the MS1
            // rank. For example, MS1 scans 3, 5 and 9 of a file map to 0, 1 and 2, which makes
            // scans 3 and 9 two steps apart. A scan number repeated within a file makes
            // ToDictionary throw.
            return GetAllMs1Spectra().GroupBy(x => x.FilesId)
                                     .ToDictionary(g => g.Key,
                                                   g => g.Select((x, i) => new { x.ScanNumber, Index = i })
                                                         .ToDictionary(x => x.ScanNumber, x => x.Index));
        }

        public IEnumerable<PeakCandidate> GetAllPeakCandidates()
        {
            // Sequence is the only column checked for NULL; a missing sequence becomes null.
            return Read("SELECT CandidatesId, PeaksId, FilesId, Mass, StartTime, EndTime, ApexTime, ComputedArea, Sequence " +
                        "FROM PeakCandidates ORDER BY CandidatesId",
                        r => new PeakCandidate {
                            CandidatesId = r.GetInt32(0),
                            PeaksId = r.GetInt32(1),
                            FilesId = r.GetInt32(2),
                            Mass = r.GetDouble(3),
                            StartTime = r.GetDouble(4),
                            EndTime = r.GetDouble(5),
                            ApexTime = r.GetDouble(6),
                            ComputedArea = r.GetDouble(7),
                            Sequence = r.IsDBNull(8) ? null : r.GetString(8)
                        });
        }

        public IEnumerable<Peak> GetAllPeaks()
        {
            return Read("SELECT PeaksId, StartTime, EndTime, ApexTime FROM Peaks ORDER BY PeaksId",
                        r => new Peak {
                            PeaksId = r.GetInt32(0),
                            StartTime = r.GetDouble(1),
                            EndTime = r.GetDouble(2),
                            ApexTime = r.GetDouble(3)
                        });
        }
        #endregion

        #region writing
        /// <summary>
        /// (Re)creates LcmsFeatures and LcmsFeaturesToMsFeatures, empty.
        /// </summary>
        public void CreateLcmsFeaturesTables()
        {
            // The link table is dropped before LcmsFeatures. Id INTEGER PRIMARY KEY is the rowid,
            // which is what lets WriteLcmsFeatures read it back with last_insert_rowid. Each
            // statement commits on its own.
            Execute("DROP TABLE IF EXISTS LcmsFeaturesToMsFeatures",
                    "DROP TABLE IF EXISTS LcmsFeatures",
                    "CREATE TABLE LcmsFeatures (Id INTEGER PRIMARY KEY, FilesId INTEGER, ScanNumberStart INTEGER, ScanNumberEnd INTEGER, " +
                    "ScanNumberApex INTEGER, TimeStart REAL, TimeEnd REAL, Charge INTEGER, ChargeList TEXT, MzStart REAL, MzEnd REAL, " +
                    "MaxIntensity REAL, MonoMzApex REAL, MonoMassApex REAL, MonoMz REAL, MonoMass REAL, IntensitySum REAL, FullWidthHalfMax REAL)",
                    "CREATE TABLE LcmsFeaturesToMsFeatures (LcmsFeaturesId INTEGER, MsFeaturesId INTEGER)");
        }

        /// <summary>
        /// Writes the features and the MS features each is made of, and sets each feature's Id.
        /// </summary>
        public void WriteLcmsFeatures(IEnumerable<LcmsFeature> lcmsFeatures)
        {
            Write(lcmsFeatures, (c, f) => {
                // last_insert_rowid comes back boxed as a long, so it is unboxed to long before
                // being narrowed to int. ChargeList is stored sorted and comma-joined, so charges
                // 3 and 2 become "2,3". The values bind to @p0 through @p16 in argument order.
                f.Id = (int)(long)Command(c, "INSERT INTO LcmsFeatures (FilesId, ScanNumberStart, ScanNumberEnd, ScanNumberApex, TimeStart, TimeEnd, " +
                                         "Charge, ChargeList, MzStart, MzEnd, MaxIntensity, MonoMzApex, MonoMassApex, MonoMz, MonoMass, IntensitySum, FullWidthHalfMax) " +
                                         "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16); SELECT last_insert_rowid()",
                                         f.FilesId, f.ScanNumberStart, f.ScanNumberEnd, f.ScanNumberApex, f.TimeStart, f.TimeEnd,
                                         f.Charge, string.Join(",", f.ChargeList.OrderBy(x => x)), f.MzStart, f.MzEnd, f.MaxIntensity,
                                         f.MonoMzApex, f.MonoMassApex, f.MonoMz, f.MonoMass, f.IntensitySum, f.FullWidthHalfMax).ExecuteScalar();
                // Writes one link row per MS feature, using the Id just assigned.
                // FindLcmsFeaturesId later depends on these rows.
                foreach (var msFeature in f.MsFeatureList)
                {
                    Command(c, "INSERT INTO LcmsFeaturesToMsFeatures (LcmsFeaturesId, MsFeaturesId) VALUES (@p0, @p1)", f.Id, msFeature.Id).ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// (Re)creates both link tables: LcmsFeaturesToPeakCandidates and LcmsFeaturesToPeaks.
        /// </summary>
        public void CreateLcmsFeaturesToPeakCandidatesTables()
        {
            // Both link tables are dropped and recreated together, so calling this clears the
            // earlier candidate links and peak links alike.
            Execute("DROP TABLE IF EXISTS LcmsFeaturesToPeakCandidates",
                    "DROP TABLE IF EXISTS LcmsFeaturesToPeaks",
                    "CREATE TABLE LcmsFeaturesToPeakCandidates (LcmsFeaturesId INTEGER, CandidatesId INTEGER)",
                    "CREATE TABLE LcmsFeaturesToPeaks (LcmsFeaturesId INTEGER, PeaksId INTEGER, XicArea REAL, IsPrimary INTEGER)");
        }

        public void WriteLcmsFeaturesToPeakCandidates(Dictionary<PeakCandidate, List<LcmsFeature>> map)
        {
            // The map is flattened into one pair per candidate and feature, so a candidate with an
            // empty list writes no row.
            Write(map.SelectMany(x => x.Value.Select(f => new { Candidate = x.Key, Feature = f })), (c, x) => {
                // A null id means the feature was never written; that pair is skipped without
                // error.
                var id = FindLcmsFeaturesId(c, x.Feature);
                if (id != null)
                {
                    // The id may be a boxed int (from the feature's Id) or a boxed long (from the
                    // lookup query); either is bound as an integer.
                    Command(c, "INSERT INTO LcmsFeaturesToPeakCandidates (LcmsFeaturesId, CandidatesId) VALUES (@p0, @p1)",
                            id, x.Candidate.CandidatesId).ExecuteNonQuery();
                }
            });
        }

        public void WriteLcmsFeaturesToPeaksMap(IEnumerable<LcmsFeaturePeak> lcmsFeaturePeaks)
        {
            Write(lcmsFeaturePeaks, (c, x) => {
                // The lookup is the same as for peak candidates, and a feature that was not
                // written is skipped.
                var id = FindLcmsFeaturesId(c, x.LcmsFeature);
                if (id != null)
                {
                    // IsPrimary is stored as 1 or 0 in an INTEGER column.
                    Command(c, "INSERT INTO LcmsFeaturesToPeaks (LcmsFeaturesId, PeaksId, XicArea, IsPrimary) VALUES (@p0, @p1, @p2, @p3)",
                            id, x.Peak.PeaksId, x.XicArea, x.IsPrimary ? 1 : 0).ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// The written Id of a feature. A lazy query clusters again on each pass and hands in new
        /// objects without an Id, so the feature is found by its first MS feature, which belongs to
        /// no other feature. Null when the feature was not written.
        /// </summary>
        private static object FindLcmsFeaturesId(SqliteConnection connection, LcmsFeature lcmsFeature)
        {
            // An Id of 0 means WriteLcmsFeatures did not set it on this object, because the rowids
            // it assigns start at 1.
            if (lcmsFeature.Id != 0)
            {
                return lcmsFeature.Id;
            }
            // This runs on the writer's own connection inside the open transaction. It needs at
            // least one MS feature in the list, and ExecuteScalar returns null when no link row
            // matches.
            return Command(connection, "SELECT LcmsFeaturesId FROM LcmsFeaturesToMsFeatures WHERE MsFeaturesId = @p0",
                           lcmsFeature.MsFeatureList[0].Id).ExecuteScalar();
        }
        #endregion

        #region sqlite
        /// <summary>
        /// The caller owns the returned connection and must dispose it.
        /// </summary>
        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, params object[] values)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            for (var i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        /// <summary>
        /// Unlike Command, the parameters here are bound by explicit name. Rows are copied into a
        /// list before the connection closes, so the result stays usable after this returns.
        /// </summary>
        private List<T> Read<T>(string sql, Func<SqliteDataReader, T> create, params (string Name, object Value)[] parameters)
        {
            var result = new List<T>();
            using (var connection = Open())
            using (var command = Command(connection, sql))
            {
                foreach (var parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.Name, parameter.Value);
                }
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(create(reader));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// No transaction is used, so if one statement fails, the statements before it stay
        /// applied.
        /// </summary>
        private void Execute(params string[] statements)
        {
            using (var connection = Open())
            {
                foreach (var sql in statements)
                {
                    Command(connection, sql).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// All items go through one transaction. A lazy sequence is enumerated here, inside it. If
        /// write throws, Commit is skipped and disposing the transaction rolls back every row of
        /// this call.
        /// </summary>
        private void Write<T>(IEnumerable<T> items, Action<SqliteConnection, T> write)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var item in items)
                {
                    write(connection, item);
                }
                // Nothing from this call is kept in the file until this commit succeeds.
                transaction.Commit();
            }
        }
        #endregion
    }
}
