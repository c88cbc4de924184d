using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace TestIoModule
{
    /// <summary>
    /// Shared helpers of the tests: the test
    /// data folder and number checks. The zip layouts that ZipStorageTest and ZipStreamTest state are made
    /// here from synthetic values the first time they are asked for; no vendor file is made.
    /// </summary>
    internal static class UTCommon
    {
        /// <summary>The copy of the test data the tests of this run work on (set by GlobalTestSetUpProcess).</summary>
        internal static string TestDataWorkingFolder { get; set; }

        /// <summary>The full path of a test data file given relative to the data folder.</summary>
        internal static string GetTestData(string relativePath)
        {
            string path = Path.GetFullPath(Path.Combine(TestDataWorkingFolder, relativePath));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (!File.Exists(path) && string.Equals(relativePath.Replace('\\', '/'), "ZipTest/Std01.zip", StringComparison.OrdinalIgnoreCase))
            {
                MakeStorageZip(path);
            }
            return path;
        }

        /// <summary>Copies a folder with everything below it; a missing source gives an empty folder.</summary>
        internal static void CopyDirectory(string sourceDir, string destDir)
        {
            Directory.CreateDirectory(destDir);
            if (!Directory.Exists(sourceDir))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(sourceDir))
            {
                CopyDirectory(dir, Path.Combine(destDir, Path.GetFileName(dir)));
            }
        }

        /// <summary>The value rounded to the given decimals (halves away from zero).</summary>
        internal static double Rounding(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>Whether the value, rounded to the given decimals, lies within percent % of the expected one.</summary>
        internal static bool IsWithinRange(double expected, double percent, double value, int digits)
        {
            return Math.Abs(Rounding(value, digits) - expected) <= Math.Abs(expected) * percent / 100.0;
        }

        /// <summary>
        /// A data file stored as a zip of storages (.lrdz form): 48 storages and 17 streams at the top,
        /// "TLM Raw Data" holding six streams, its "Retention Time" 1456 scan times of 4 bytes.
        /// </summary>
        private static void MakeStorageZip(string path)
        {
            var rawStreams = new Dictionary<string, byte[]>
            {
                { "MS Raw Data", new byte[256] },
                { "Retention Time", RetentionTimes(1456) },
                { "Spectrum Index", new byte[64] },
                { "Status", new byte[16] },
                { "SumTIC Data", new byte[64] },
                { "TIC Data", new byte[64] },
            };
            using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                archive.CreateEntry("TLM Raw Data/");
                foreach (var stream in rawStreams)
                {
                    using (var entry = archive.CreateEntry("TLM Raw Data/" + stream.Key).Open())
                    {
                        entry.Write(stream.Value, 0, stream.Value.Length);
                    }
                }
                for (int i = 1; i < 48; i++)
                {
                    archive.CreateEntry($"Storage {i:D2}/");
                }
                for (int i = 1; i <= 17; i++)
                {
                    using (var entry = archive.CreateEntry($"Stream {i:D2}").Open())
                    {
                        entry.WriteByte((byte)i);
                    }
                }
            }
        }

        private static byte[] RetentionTimes(int count)
        {
            var bytes = new byte[count * sizeof(int)];
            for (int i = 0; i < count; i++)
            {
                // one scan every 500 ms
                BitConverter.GetBytes(i * 500).CopyTo(bytes, i * sizeof(int));
            }
            return bytes;
        }
    }
}
