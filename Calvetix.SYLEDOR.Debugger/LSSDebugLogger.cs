using Calvetix.LabSolutions.LSSDLog;
using System.IO;
using System.Reflection;

namespace Calvetix.SYLEDOR.Debugger
{
	/// <summary>
	/// Writes DebugLog entries to the host's DLog.
	/// </summary>
	public class LSSDebugLogger : IDebugLogger
	{
		public bool IsInitialized { get; set; }

		/// <param name="hasConfig">true: the log file is named after the entry program, else after this assembly</param>
		public LSSDebugLogger(bool hasConfig)
		{
			try
			{
				if (string.IsNullOrEmpty(CLSSDLog.GetDLogDirectory()))
				{
					string name = hasConfig
						? Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)
						: Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);
					CLSSDLog.InitializeEx(name + ".log");
				}
				IsInitialized = true;
			}
			catch
			{
				IsInitialized = false;
			}
		}

		public void Log(Level level, string message)
		{
			if (IsInitialized)
			{
				CLSSDLog.Write(ConvertLevel(level), message);
			}
		}

		private static E_DLOGLV ConvertLevel(Level level)
		{
			switch (level)
			{
				case Level.Critical: return E_DLOGLV.DLOGLV_ERROR;
				case Level.Warning: return E_DLOGLV.DLOGLV_WARN;
				case Level.Debug: return E_DLOGLV.DLOGLV_DEBUG;
				case Level.Timing: return E_DLOGLV.DLOGLV_TIME;
				default: return E_DLOGLV.DLOGLV_INFO;
			}
		}
	}
}
