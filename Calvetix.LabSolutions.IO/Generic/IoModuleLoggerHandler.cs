using System.Diagnostics;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Logger関連を操作するClass
    /// </summary>
    public static class IoModuleLoggerHandler
    {
        /// <summary>
        /// リスナーを追加します。
        /// </summary>
        /// <param name="listener">リスナー.</param>
        public static void AddListener(TraceListener listener)
        {
            // Listeners attach to the shared TraceSource, so they receive output from every part
            // of the module.
            IoModuleLogger.TraceSource.Listeners.Add(listener);
        }

        /// <summary>
        /// リスナーを削除します。
        /// </summary>
        /// <param name="listener">削除対象のリスナー.</param>
        public static void RemoveListener(TraceListener listener)
        {
            IoModuleLogger.TraceSource.Listeners.Remove(listener);
        }

        /// <summary>
        /// 出力レベルを指定します。※LabSolution側から呼ぶ
        /// </summary>
        /// <param name="level">出力レベル</param>
        public static void SetTraceLevel(SourceLevels level)
        {
            // The level applies to all listeners of the shared source.
            IoModuleLogger.TraceSource.Switch.Level = level;
        }

        /// <summary>
        /// リスナーと出力レベルを指定します。
        /// </summary>
        /// <param name="traceListener">リスナの設定</param>
        /// <param name="level">出力レベル</param>
        public static void ConfigureTraceSource(TraceListener traceListener, SourceLevels level)
        {
            // The listener is added on every call; calling this twice with the same listener adds
            // it twice.
            AddListener(traceListener);
            SetTraceLevel(level);
        }
    }
}
