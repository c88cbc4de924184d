/*
 * Defines the log levels and the contract that a debug logger implements.
 */
namespace Calvetix.MIVILIA.Debugger
{
	public enum Level
	{
		Error,
		Warning,
		Infomation,
		Debug,
		Timing
	}

	public interface IDebugLogger
	{
		bool IsInitialized { get; set; }

		void Log(Level level, string message);
	}
}
