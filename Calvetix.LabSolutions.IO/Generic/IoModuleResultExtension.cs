/*
 * Tests an IoModuleResult by Tool's success and failure rules and logs it through IoModuleLogger.
 * Each logging method returns the result it was given, so a call can wrap a return value; the
 * IfFailed forms write only for a failure.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// The result tests the callers write on the value: the same sign rule as Tool.Succeeded / Tool.Failed.
    /// </summary>
    public static class IoModuleResultExtension
    {
        public static bool Succeeded(this IoModuleResult result) => Tool.Succeeded(result);

        public static bool Failed(this IoModuleResult result) => Tool.Failed(result);

        public static IoModuleResult LogError(this IoModuleResult result, string message)
        {
            // Written only when the host has enabled errors on the logger's shared source; the
            // result is returned either way.
            IoModuleLogger.Error($"{message} ({result})");
            return result;
        }

        /// <summary>
        /// A success comes back untouched; a failure is logged with the result after the message,
        /// then returned.
        /// </summary>
        public static IoModuleResult IfFailedLogError(this IoModuleResult result, string message)
            => result.Failed() ? result.LogError(message) : result;

        /// <summary>The same, with the caller's source file, line and method (empty in release builds).</summary>
        public static IoModuleResult IfFailedLogError(this IoModuleResult result, string message, string sourceFile, int lineNumber, string methodName)
            => result.Failed() ? result.LogError($"{message} [{sourceFile}:{lineNumber} {methodName}]") : result;

        public static IoModuleResult LogWarning(this IoModuleResult result, string message)
        {
            IoModuleLogger.Warning($"{message} ({result})");
            return result;
        }

        public static IoModuleResult LogInformation(this IoModuleResult result, string message)
        {
            IoModuleLogger.Information($"{message} ({result})");
            return result;
        }

        /// <summary>
        /// Unlike LogWarning, a successful result passes through with nothing written.
        /// </summary>
        public static IoModuleResult IfFailedLogWarning(this IoModuleResult result, string message)
        {
            if (result.Failed())
            {
                IoModuleLogger.Warning($"{message} ({result})");
            }
            return result;
        }
    }
}
