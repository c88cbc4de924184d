/*
 * Defines the severity levels and the single-method logging contract.
 */
namespace Calvetix.SYLEDOR.Debugger
{
	public enum Level
	{
		Critical,
		Warning,
		Information,
		Debug,
		Timing
	}

	public interface IDebugLogger
	{
		void Log(Level level, string message);
	}
}
