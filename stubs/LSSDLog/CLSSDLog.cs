// Stand-in for the LabSolutions host's debug-log library (Calvetix.LabSolutions.LSSDLog.CLSSDLog),
// which cannot be had. It writes each line to a plain trace file in the directory named by the
// LSSDLOG_DIR environment variable (else the temp folder).
using System;
using System.IO;

namespace Calvetix.LabSolutions.LSSDLog
{
    public enum E_DLOGLV
    {
        DLOGLV_ERROR,
        DLOGLV_WARN,
        DLOGLV_INFO,
        DLOGLV_DEBUG,
        DLOGLV_TIME
    }

    public static class CLSSDLog
    {
        private static readonly object _lock = new object();
        private static string _file;

        /// <summary>The directory of the log file, or empty while not initialized.</summary>
        public static string GetDLogDirectory()
        {
            return _file == null ? string.Empty : Path.GetDirectoryName(_file);
        }

        public static void InitializeEx(string file)
        {
            string dir = Environment.GetEnvironmentVariable("LSSDLOG_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.GetTempPath();
            Directory.CreateDirectory(dir);
            _file = Path.Combine(dir, Path.GetFileName(file));
        }

        public static void Write(E_DLOGLV level, string message)
        {
            if (_file == null) return;
            lock (_lock)
            {
                File.AppendAllText(_file, $"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}\t{level}\t{message}{Environment.NewLine}");
            }
        }
    }
}
