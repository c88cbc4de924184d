// System.Diagnostics.Traceで利用するために必要
#define TRACE

using Calvetix.SYLEDOR.Debugger;
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace Calvetix.SYLEDOR.Debugger
{
    /// <summary>
    /// Static front end that tags each message with the caller's file, line and member, then sends
    /// it either to one shared IDebugLogger, created on first use, or, for the Trace methods, to
    /// System.Diagnostics.Trace.
    /// </summary>
    public static class DebugLog
    {
        /// <summary>
        /// Shared by every level method. It stays null until an LSSDebugLogger is built
        /// successfully. A failed construction leaves it null, so the next call tries again.
        /// </summary>
        static IDebugLogger _logger = null;
        /// <summary>
        /// When true, every Output* method skips both logger creation and output.
        /// OutputErrorAndThrowExIfFalse still throws its exception in this mode.
        /// </summary>
        public static bool IsLoggerTestMode {get; set;} = false;
        /// <summary>
        /// Read only at the moment the logger is constructed, so changing it after the first logged
        /// message has no effect on the existing logger.
        /// </summary>
        public static bool HasConfig { get; set; } = false;

        /// <summary>
        /// CriticalレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="message"></param>
        public static void OutputError(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            // In test mode nothing below runs, so no logger is created even on the first call.
            if (IsLoggerTestMode == false)
            {
                if (_logger == null)
                {
                    try
                    {
                        // Any exception from the constructor is swallowed. The message is then
                        // dropped by the null-conditional call below instead of failing the
                        // caller.
                        _logger = new LSSDebugLogger(HasConfig);
                    }
                    catch (Exception)
                    {
                    }
                }
                _logger?.Log(Level.Critical, CreateLogMessage(message, filePath, methodName, lineNumber));                
            }
        }

        /// <summary>
        /// 条件式に合致するか判定し、場合によってはCriticalレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="isTrue"></param>
        /// <param name="message"></param>
        public static void OutputErrorIfFalse(bool isTrue, string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (isTrue == false)
            {
                // The caller values received here are forwarded, so the entry points at the
                // original call site and not at this method.
                OutputError(message, filePath, methodName, lineNumber);
            }
        }

        /// <summary>
        /// 条件に合うか判定し、合わない場合はDebugLogにメッセージを出力します。（System.Diagnostics.Debug.Assertの置き換え）
        /// </summary>
        /// <param name="isTrue"></param>
        /// <param name="message"></param>
        public static void OutputErrorAndAssertIfFalse(bool isTrue, string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            // On a false condition this only logs at Critical, the same as OutputErrorIfFalse.
            if (isTrue == false)
            {
                OutputError(message, filePath, methodName, lineNumber);
            }
        }

        /// <summary>
        /// 条件に合うか判定し、合わない場合はCriticalレベルでDebugLogにメッセージを出力後、引数で指定したExceptionを発行します。
        /// </summary>
        public static void OutputErrorAndThrowExIfFalse(bool isTrue, string message, Exception ex)
        {
            if (isTrue == false)
            {
                // No caller values are passed here, so the compiler fills them at this call. The
                // entry names DebugLog.cs, OutputErrorAndThrowExIfFalse and this line instead of
                // the real caller.
                OutputError(message);

                // The throw happens after logging. If ex is null, the throw statement raises
                // NullReferenceException instead.
                throw ex;
            }
        }

        /// <summary>
        /// WarnレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="message"></param>
        public static void OutputWarning(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (IsLoggerTestMode == false)
            {
                // Same lazy creation as in OutputError. Whichever level method runs first creates
                // the single logger that all levels then share.
                if (_logger == null)
                {
                    try
                    {
                        _logger = new LSSDebugLogger(HasConfig);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Uses Level.Warning; the other level methods differ only in the Level value they
                // pass.
                _logger?.Log(Level.Warning, CreateLogMessage(message, filePath, methodName, lineNumber));                
            }
        }

        /// <summary>
        /// 条件式に合致するか判定し、場合によってはWarnレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="isTrue"></param>
        /// <param name="message"></param>
        public static void OutputWarningIfFalse(bool isTrue, string message)
        {
            if (isTrue == false)
            {
                // Only the message is passed, so the recorded location is this line in
                // DebugLog.cs. OutputInfoIfFalse, OutputDebugIfFalse and OutputTimingIfFalse
                // behave the same way.
                OutputWarning(message);
            }
        }

        /// <summary>
        /// InfoレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="message"></param>
        public static void OutputInfo(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (IsLoggerTestMode == false)
            {
                if (_logger == null)
                {
                    try
                    {
                        _logger = new LSSDebugLogger(HasConfig);
                    }
                    catch (Exception)
                    {
                    }
                }
                _logger?.Log(Level.Information, CreateLogMessage(message, filePath, methodName, lineNumber));                
            }
        }

        /// <summary>
        /// 条件式に合致するか判定し、場合によってはInfoレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="isTrue"></param>
        /// <param name="message"></param>
        public static void OutputInfoIfFalse(bool isTrue, string message)
        {
            if (isTrue == false)
            {
                // Logs at Information level with this method as the recorded caller.
                OutputInfo(message);
            }
        }

        /// <summary>
        /// DebugレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="message"></param>
        public static void OutputDebug(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (IsLoggerTestMode == false)
            {
                if (_logger == null)
                {
                    try
                    {
                        // If construction fails here too, the debug message is silently lost.
                        _logger = new LSSDebugLogger(HasConfig);
                    }
                    catch (Exception)
                    {
                    }
                }
                _logger?.Log(Level.Debug, CreateLogMessage(message, filePath, methodName, lineNumber));                
            }
        }

        /// <summary>
        /// 条件式に合致するか判定し、場合によってはDebugレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="isTrue"></param>
        /// <param name="message"></param>
        public static void OutputDebugIfFalse(bool isTrue, string message)
        {
            if (isTrue == false)
            {
                // Debug-level output still goes through the shared logger.
                OutputDebug(message);
            }
        }

        /// <summary>
        /// Timingレベルで出力します。
        /// </summary>
        /// <param name="message"></param>
        public static void OutputTiming(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (IsLoggerTestMode == false)
            {
                if (_logger == null)
                {
                    try
                    {
                        // The Timing level also uses the shared logger, so OutputTraceAndTimingLog
                        // depends on the same construction succeeding.
                        _logger = new LSSDebugLogger(HasConfig);
                    }
                    catch (Exception)
                    {
                    }
                }
                _logger?.Log(Level.Timing, CreateLogMessage(message, filePath, methodName, lineNumber));                
            }
        }

        /// <summary>
        /// 条件式に合致するか判定し、場合によってはTimingレベルでDebugLogにメッセージを出力します。
        /// </summary>
        /// <param name="isTrue"></param>
        /// <param name="message"></param>
        public static void OutputTimingIfFalse(bool isTrue, string message)
        {
            if (isTrue == false)
            {
                // Recorded caller is OutputTimingIfFalse, not the code that called it.
                OutputTiming(message);
            }
        }

        /// <summary>
        /// Traceレベルで出力します。
        /// </summary>
        /// <param name="message"></param>
        public static void OutputTrace(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            // Test mode also silences Trace output, even though this path never touches _logger.
            if (IsLoggerTestMode == false)
            {
                // Bypasses IDebugLogger and writes to the listeners configured on Trace. The
                // #define TRACE at the top of the file keeps these calls compiled in, because
                // Trace methods are conditional on that symbol at the call site.
                Trace.TraceInformation(CreateLogMessage(message, filePath, methodName, lineNumber));
            }
        }


        /// <summary>
        /// Traceで出力するメッセージにTimingレベルを組み合わせたもの
        /// </summary>
        /// <param name="message"></param>
        public static void OutputTraceAndTimingLog(bool isTrue, string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            // Unlike OutputTrace, this writes only when the condition is false, and it writes to
            // both Trace and the Timing log.
            if (isTrue == false)
            {
                // This copy carries the real caller's location, because the caller values are
                // passed explicitly.
                Trace.TraceInformation(CreateLogMessage(message, filePath, methodName, lineNumber));
                // The already formatted text is passed as the message, and OutputTiming adds a
                // second prefix from its own caller info. Example:
                // "...\DebugLog.cs(268):OutputTraceAndTimingLog: C:\src\A.cs(42):Load: failed".
                OutputTiming(CreateLogMessage(message, filePath, methodName, lineNumber));
            }
        }


        /// <summary>
        /// Builds every entry in the form path(line):member: message. A null message yields the
        /// prefix followed by nothing, because interpolation turns null into an empty string.
        /// </summary>
        static string CreateLogMessage(string message, string filePath, string methodName, int lineNumber)
        {
            return $"{filePath}({lineNumber}):{methodName}: {message}";
        }
    }
}
