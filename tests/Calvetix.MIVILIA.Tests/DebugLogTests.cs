/*
 * Checks that DebugLog writes error, info and timing messages to the CLSSDLog host log when test
 * mode is off. The test points LSSDLOG_DIR at a new temp folder, starts the host log there, writes
 * one message per level, and reads the file back. It expects exactly one line per call, in call
 * order, each tagged with its level name. The finally block turns test mode back on and deletes
 * the folder.
 */
using System;
using System.IO;
using Calvetix.LabSolutions.LSSDLog;
using Calvetix.MIVILIA.Debugger;
using NUnit.Framework;

namespace Calvetix.MIVILIA.Tests
{
    [TestFixture]
    public class DebugLogTests
    {
        [Test]
        public void DebugLog_WritesEachLevelThroughTheHostLog()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mivilia-" + Guid.NewGuid().ToString("N"));
            // The variable is set before InitializeEx because the test then reads the log file
            // from this folder.
            Environment.SetEnvironmentVariable("LSSDLOG_DIR", dir);
            try
            {
                CLSSDLog.InitializeEx("debuglog-test.log");
                // Test mode is switched off so the three calls reach the file.
                DebugLog.IsLoggerTestMode = false;
                DebugLog.OutputError("first");
                DebugLog.OutputInfo("second");
                DebugLog.OutputTiming("third");

                var lines = File.ReadAllLines(Path.Combine(dir, "debuglog-test.log"));
                Assert.That(lines, Has.Length.EqualTo(3));
                Assert.That(lines[0], Does.Contain("DLOGLV_ERROR").And.Contain("first"));
                Assert.That(lines[1], Does.Contain("DLOGLV_INFO").And.Contain("second"));
                Assert.That(lines[2], Does.Contain("DLOGLV_TIME").And.Contain("third"));
            }
            finally
            {
                DebugLog.IsLoggerTestMode = true;
                Environment.SetEnvironmentVariable("LSSDLOG_DIR", null);
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
