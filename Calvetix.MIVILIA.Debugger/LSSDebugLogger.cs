/*
 * Adapts IDebugLogger to CLSSDLog. The constructor picks a log file name and initializes CLSSDLog
 * when it reports no log directory, and records the outcome in IsInitialized. Log then maps each
 * Level to an E_DLOGLV value and writes the message, doing nothing while IsInitialized is false.
 */
using Calvetix.MIVILIA.Debugger;
using Calvetix.LabSolutions.LSSDLog;
using System.Reflection;
using System.IO;

namespace Calvetix.MIVILIA.Debugger
{
	/// <summary>
	/// Log出力
	/// </summary>
	public class LSSDebugLogger : IDebugLogger
	{
		/// <summary>
		/// 初期化がうまくいっているかどうか
		/// </summary>
		public bool IsInitialized { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="hasConfig">設定ファイルがあるかどうか</param>
		public LSSDebugLogger(bool hasConfig)
		{
			// Any exception during setup, including one from the assembly lookups, leaves
			// IsInitialized false, so later Log calls are silently dropped.
			try
            {
                string dlogDirectory = CLSSDLog.GetDLogDirectory();
                // InitializeEx is only called when CLSSDLog returns no directory; a non-empty
                // directory goes straight to IsInitialized = true.
                if (string.IsNullOrEmpty(dlogDirectory))
                {
                    string executePath = Assembly.GetEntryAssembly().Location;
					string executeName = Path.GetFileNameWithoutExtension(executePath);

					string assemblyPath = Assembly.GetExecutingAssembly().Location;
					string assemblyName = Path.GetFileNameWithoutExtension(assemblyPath);
					// For example, an assembly file named Foo_Inst_unknown.dll gives Foo, so the
					// log file becomes Foo.log.
					string tagRemoveName = assemblyName.Replace("_Inst_unknown", "");

					string logfilename = hasConfig ? executeName + ".log" : tagRemoveName + ".log";

					// 初期化
					CLSSDLog.InitializeEx(logfilename);
				}

                IsInitialized = true;
            }
			catch
            {
                IsInitialized = false;
            }
		}

		/// <summary>
		/// Logを出力する
		/// </summary>
		/// <param name="level">ログのレベル</param>
		/// <param name="message">内容</param>
		public void Log(Level level, string message)
		{
			if (IsInitialized)
			{
				E_DLOGLV outputLevel = ConvertLevel(level, ref message);
				//////// 出力
				CLSSDLog.Write(outputLevel, message);
			}
		}

		/// <summary>
		/// IDebugLogger.Levelから対応するDLogのレベルに変換する。
		/// </summary>
		/// <param name="level">Debugloggerのレベル</param>
		/// <param name="message">ロガーから受け取ったメッセージ</param>
		/// <returns>対応するDLogログレベル</returns>
		private E_DLOGLV ConvertLevel(Level level, ref string message)
		{
			switch (level)
			{
				case Level.Error:
					return E_DLOGLV.DLOGLV_ERROR;

				case Level.Warning:
					return E_DLOGLV.DLOGLV_WARN;

				case Level.Infomation:
					return E_DLOGLV.DLOGLV_INFO;

				case Level.Debug:
					return E_DLOGLV.DLOGLV_DEBUG;

				case Level.Timing:
					return E_DLOGLV.DLOGLV_TIME;

				// Reached only for values cast to Level that lie outside its five named members.
				default:
					//決まらない場合InfoLevelに変換する
					return E_DLOGLV.DLOGLV_INFO;
			}
		}
	}
}
