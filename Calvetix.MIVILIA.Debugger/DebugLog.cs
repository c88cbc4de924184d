/*
 * Routes diagnostic messages at error, warning, info, debug and timing levels to one shared
 * IDebugLogger, prefixing each with the caller's file path, line number and member name. Each
 * level method checks IsLoggerTestMode, builds an LSSDebugLogger from HasConfig the first time one
 * is needed, and hands it the formatted text. The IfFalse wrappers log only when their condition
 * is false. The Trace methods bypass the shared logger and write through System.Diagnostics.Trace
 * instead. Set HasConfig before the first logged message, since it is read only when the logger is
 * constructed.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Calvetix.MIVILIA.Debugger
{
    public static class DebugLog
    {
        /// <summary>
        /// An explicit static constructor, even an empty one, stops the compiler marking the class
        /// beforefieldinit, so its static state is initialized at first use of the class.
        /// </summary>
        static DebugLog()
        {
        }

        /// <summary>
        /// Shared by every level method and created on first need. It stays null while construction
        /// keeps failing, so those messages are silently dropped and each later call tries again.
        /// </summary>
        private static IDebugLogger _logger;

        /// <summary>
        /// When true, every Output method writes nothing and no logger is created, except that
        /// OutputTraceAndTimingLog still writes its Trace line, because only its OutputTiming call
        /// checks this flag.
        /// </summary>
        public static bool IsLoggerTestMode
        {
            get;
            set;
        }
        /// <summary>
        /// Passed only to the LSSDebugLogger constructor, so changing it after the first
        /// successfully created logger has no effect.
        /// </summary>
        public static bool HasConfig
        {
            get;
            set;
        }

        #region ERR
        //--------------- ERR ---------------

        /// <summary>
        /// ERR メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="filePath">ファイル名（フルパス）</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="lineNumber">行番号</param>
        public static void OutputError(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!IsLoggerTestMode)
            {
                // Any exception from the constructor is swallowed so that logging never passes a
                // failure on to the caller. _logger then stays null, and the null-conditional call
                // below skips the write.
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
                _logger?.Log(Level.Error, CreateLogMessage(message, filePath, methodName, lineNumber));
            }
        }

        /// <summary>
        /// ERR メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputErrorIfFalse(bool isTrue, string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!isTrue)
            {
                // The caller-info values are forwarded explicitly, so the logged location is the
                // code that called this wrapper rather than this method.
                OutputError(message, filePath, methodName, lineNumber);
            }
        }

        /// <summary>
        /// ERR メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputErrorAndAssertIfFalse(bool isTrue, string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!isTrue)
            {
                OutputError(message, filePath, methodName, lineNumber);
            }
        }

        /// <summary>
        /// ERR メッセージを出力し、例外をスローします。
        /// </summary>
        /// <param name="isTrue"></param>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public static void OutputErrorAndThrowExIfFalse(bool isTrue, string message, Exception ex)
        {
            // OutputError is called without caller info here, so the logged location is this
            // method inside DebugLog. The given ex is then thrown, and a null ex makes the throw
            // raise NullReferenceException instead.
            if (!isTrue)
            {
                OutputError(message);
                throw ex;
            }
        }

        #endregion

        #region WARN

        //--------------- WARN ---------------
        /// <summary>
        /// WARN メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputWarning(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!IsLoggerTestMode)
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
                _logger?.Log(Level.Warning, CreateLogMessage(message, filePath, methodName, lineNumber));
            }
        }

        /// <summary>
        /// WARN メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputWarningIfFalse(bool isTrue, string message)
        {
            // This wrapper and the Info, Debug and Timing IfFalse wrappers take no caller-info
            // parameters, so the prefix records this file, the wrapper's own name and the line of
            // its inner call, not the original caller.
            if (!isTrue)
            {
                OutputWarning(message);
            }
        }

        #endregion

        #region INFO
        //--------------- INFO ---------------
        /// <summary>
        /// INFO メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputInfo(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!IsLoggerTestMode)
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
                _logger?.Log(Level.Infomation, CreateLogMessage(message, filePath, methodName, lineNumber));
            }

        }

        /// <summary>
        /// INFO メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputInfoIfFalse(bool isTrue, string message)
        {
            if (!isTrue)
            {
                OutputInfo(message);
            }
        }

        #endregion

        #region DEBUG
        //--------------- DEBUG ---------------
        /// <summary>
        /// DEBUG メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputDebug(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!IsLoggerTestMode)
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
                _logger?.Log(Level.Debug, CreateLogMessage(message, filePath, methodName, lineNumber));
            }
        }

        /// <summary>
        /// DEBUG メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputDebugIfFalse(bool isTrue, string message)
        {
            if (!isTrue)
            {
                OutputDebug(message);
            }
        }

        #endregion

        #region TIMING

        //--------------- Timing ---------------

        // TIMING メッセージを出力します。
        /// <param name="message">メッセージ</param>
        public static void OutputTiming(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!IsLoggerTestMode)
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
                // Timing messages use the Level value one above Debug, so the logger receives that
                // numeric level, reached by arithmetic rather than through a named member.
                _logger?.Log(Level.Debug + 1, CreateLogMessage(message, filePath, methodName, lineNumber));
            }
        }

        /// <summary>
        /// Timing メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputTimingIfFalse(bool isTrue, string message)
        {
            if (!isTrue)
            {
                OutputTiming(message);
            }
        }

        #endregion

        #region その他

        //--------------- Trace ---------------
        /// <summary>
        /// Trace メッセージを出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputTrace(string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!IsLoggerTestMode)
            {
                // Goes to the trace listeners configured for System.Diagnostics.Trace rather than
                // to _logger, so the LSSDebugLogger is neither created nor used here.
                Trace.TraceInformation(CreateLogMessage(message, filePath, methodName, lineNumber));
            }

        }

        //--------------- Trace ---------------
        /// <summary>
        /// 条件が偽の場合、Trace メッセージを出力し、さらにTimingで出力します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void OutputTraceAndTimingLog(bool isTrue, string message,
            [CallerFilePath] string filePath = "",
            [CallerMemberName] string methodName = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!isTrue)
            {
                Trace.TraceInformation(CreateLogMessage(message, filePath, methodName, lineNumber));
                // OutputTiming receives the already formatted text and fills its own caller info
                // from this call, so the timing entry carries two prefixes, e.g.
                // C:\src\DebugLog.cs(n):OutputTraceAndTimingLog: C:\src\Foo.cs(10):Run: started.
                OutputTiming(CreateLogMessage(message, filePath, methodName, lineNumber));
            }
        }


        #endregion

        /// <summary>
        /// ログメッセージの生成
        /// </summary>
        /// <param name="message"></param>
        /// <param name="filePath"></param>
        /// <param name="methodName"></param>
        /// <param name="lineNumber"></param>
        /// <returns></returns>

        private static string CreateLogMessage(string message, string filePath, string methodName, int lineNumber)
        {
            // The full path supplied by CallerFilePath is kept as it is, with no trimming to the
            // bare file name.
            string fileName = filePath;

            // For filePath C:\src\Foo.cs, lineNumber 42, methodName Run and message started, this
            // yields C:\src\Foo.cs(42):Run: started. A null message is formatted as an empty
            // string, leaving C:\src\Foo.cs(42):Run: with a trailing space.
            return string.Format("{0}({1}):{2}: {3}", fileName, lineNumber, methodName, message);
        }
    }
}
