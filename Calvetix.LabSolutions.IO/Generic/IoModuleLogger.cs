using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// The module's logger: one shared
    /// TraceSource that IoModuleLoggerHandler attaches listeners to and sets the level of.
    /// </summary>
    public static class IoModuleLogger
    {
        /// <summary>
        /// The shared source. Nothing is written until the host adds a listener and a level.
        /// </summary>
        public static TraceSource TraceSource { get; } = new TraceSource("Calvetix.LabSolutions.IO", SourceLevels.Off);

        public static void Verbose(string message) => Write(TraceEventType.Verbose, message);

        /// <summary>
        /// Verbose with the caller's place, as passed by the callers (file, line, method).
        /// </summary>
        public static void Verbose(string message, string sourceFile, int lineNumber, string methodName)
        {
            Write(TraceEventType.Verbose, string.IsNullOrEmpty(sourceFile) ? message : $"{message} ({sourceFile}:{lineNumber} {methodName})");
        }

        public static void Information(string message) => Write(TraceEventType.Information, message);

        public static void Warning(string message) => Write(TraceEventType.Warning, message);

        public static void Error(string message) => Write(TraceEventType.Error, message);

        public static void Error(Exception exception, string message) => Write(TraceEventType.Error, $"{message} {exception}");

        public static void Critical(string message) => Write(TraceEventType.Critical, message);

        /// <summary>
        /// Logs a failed result code as an error; a success code writes nothing.
        /// </summary>
        public static void CheckErrorCode(IoModuleResult result, [CallerMemberName] string methodName = "")
        {
            if (Tool.Failed(result))
            {
                Error($"{methodName}: {result}");
            }
        }

        public static string TraceSourceFile([CallerFilePath] string sourceFile = "") => sourceFile;

        public static int TraceLineNumber([CallerLineNumber] int lineNumber = 0) => lineNumber;

        public static string TraceMethodName([CallerMemberName] string methodName = "") => methodName;

        private static void Write(TraceEventType type, string message)
        {
            if (TraceSource.Switch.ShouldTrace(type))
            {
                TraceSource.TraceEvent(type, 0, message);
                TraceSource.Flush();
            }
        }
    }
}
