/*
 * Finds a locally installed analysis module and starts its local web API. Each derived constructor
 * first fills the protected defaults, the registry subkey and the start wait. It then calls
 * InitializeFromRegistry, which reads the module path, log path and port from the config file
 * named in the registry, or falls back to the defaults when the key is absent. StartProcessAsync
 * then uses ModulePath to launch the executable. It waits, and polls the API through a Client
 * built from CreateApiConfiguration until the API answers.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Calvetix.AIPeakIntegration
{

    public class InstallConfigration
    {
        /// <summary>
        /// 解析手法別。継承クラスで設定する。
        /// </summary>
        protected string registrySubKey { get; set; }
        protected string defaultUrl { get; set; }
        protected string defaultModulePath { get; set; }
        protected string defaultLogPath { get; set; }
        /// <summary>
        /// Fixed delay after launching the process and before the first API poll; every derived
        /// class here sets it to 10 seconds.
        /// </summary>
        protected TimeSpan startWaitTime { get; set; }


        /// <summary>
        /// Set to true only when the registry subkey exists; ResetToDefault leaves it unchanged, so
        /// the default-settings path keeps it false.
        /// </summary>
        public bool IsInstalled { get; protected set; }

        public string ModulePath { get; protected set; }

        public string ModuleDir { get => Path.GetDirectoryName(ModulePath); }
        public string ModuleFileName { get => Path.GetFileName(ModulePath); }
        /// <summary>
        /// Used for the running-process check, e.g. a ModulePath ending in AIPeakIntegration2.exe
        /// gives the name AIPeakIntegration2.
        /// </summary>
        public string ModuleProcessName { get => Path.GetFileNameWithoutExtension(ModulePath); }

        public string LogPath { get; protected set; }

        public string BaseUrl { get; protected set; }

        public InstallConfigration() { }

        /// <summary>
        /// Reads registrySubKey, so derived constructors must assign the protected fields before
        /// calling this.
        /// </summary>
        protected void InitializeFromRegistry()
        {
            // Uses the 64-bit registry view regardless of the process bitness; OpenSubKey returns
            // null when the key is absent.
            using (var reglm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(registrySubKey))
            {
                if (reglm == null)
                {
                    Trace.TraceError("レジストリにAIPeakIntegration の登録情報がありませんでした。デフォルト設定を使用します。");
                    ResetToDefault();
                    return;
                }

                IsInstalled = true;
                // The ConfPath value names a UTF-8 text file of KEY=VALUE lines.
                var confpath = (string)reglm.GetValue("ConfPath");//HKLMからコンフィグファイルのパスを取得

                var fr = new StreamReader(confpath, Encoding.UTF8);
                string text = fr.ReadToEnd();
                // Splits only on CRLF, so a file with bare LF endings is read as one line.
                string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if (lines.Length == 0)
                {
                    ResetToDefault();
                }
                foreach (var l in lines)
                {
                    // Only the text before the first '=' and between the first and second '=' is
                    // kept, so a value containing '=' is cut at the second one; lines without '='
                    // are ignored.
                    var strs = l.Split('=');
                    if (strs.Length > 1)
                    {
                        // A key that appears twice makes Dictionary.Add throw ArgumentException.
                        dic.Add(strs[0].Trim(), strs[1].Trim());
                    }
                }
                // MODULE, LOG and PORT must all be present, or the indexer throws
                // KeyNotFoundException.
                ModulePath = dic["MODULE"];
                LogPath = dic["LOG"];

                var host = "127.0.0.1";
                var port = dic["PORT"];
                BaseUrl = $"http://{host}:{port}";
            }
        }

        /// <summary>
        /// この設定で使うApiConfigurationを生成。
        /// </summary>
        /// <returns></returns>
        public ApiConfiguration CreateApiConfiguration()
        {
            return new ApiConfiguration()
            {
                BaseUrl = BaseUrl,
            };
        }

        /// <summary>
        /// ピーク自動帰属プロセスが起動中かどうかを返す
        /// <para>複数プロセスが起動していても１つでも起動していれば起動中とみなす</para>
        /// </summary>
        /// <returns></returns>
        public bool IsPrcessStarted()
        {
            return Process.GetProcessesByName(ModuleProcessName).Length != 0;
        }

        /// <summary>
        /// ピーク自動帰属 プロセスを起動する。
        /// 成功：true  失敗：false
        /// </summary>
        /// <returns></returns>
        public async Task<bool> StartProcessAsync()
        {
            // Returns true as soon as any process with the module's name exists, without checking
            // its API.
            if (IsPrcessStarted()) return true;

            if (!IsInstalled)
            {
                Trace.TraceError("AIPeakIntegration はインストールされていません。");
                return false;
            }

            if (!File.Exists(ModulePath))
            {
                Trace.TraceError("ファイルが存在しません : " + ModulePath);
                return false;
            }

            // プロセスの起動
            var process = Process.Start(new ProcessStartInfo()
            {
                WorkingDirectory = ModuleDir,
                FileName = ModulePath,
                CreateNoWindow = true,
                UseShellExecute = false
            });
            if (process == null)
            {
                Trace.TraceError("AIPeakIntegraionのプロセスの起動に失敗しました。");
                return false;
            }

            //WebApiのセットアップ完了待ち
            await Task.Delay(startWaitTime).ConfigureAwait(false);

            var client = new Client(CreateApiConfiguration());

            var isSuccess = false;
            // Polls at most five times, one second apart, and stops at the first successful
            // GetModelsAsync. The worst case is startWaitTime plus about five seconds plus request
            // time.
            for (int i = 0; i < 5 && !isSuccess; i++)
            {
                //待つのはこっち
                await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);
                try
                {
                    var rev = await client.GetModelsAsync().ConfigureAwait(false);
                    isSuccess = rev.IsSucess();
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning(ex.Message);
                    Trace.TraceWarning(ex.StackTrace);
                }
            }

            return isSuccess;
        }

        protected void ResetToDefault()
        {
            BaseUrl = defaultUrl;
            ModulePath = defaultModulePath;
            LogPath = defaultLogPath;
        }
    }


    /// <summary>
    /// GCMS用のインストール情報
    /// </summary>
    public class InstallConfigration_GCMS : InstallConfigration
    {
        public InstallConfigration_GCMS()
        {
            registrySubKey = @"SOFTWARE\CALVETIX\PeakintelligenceGCMS";
            defaultUrl = "http://127.0.0.1:6008";
            defaultModulePath = @"C:\Program Files (x86)\Calvetix\PeakintelligenceGCMS\api\PeakintelligenceGCMS.exe";
            defaultLogPath = @"C:\ProgramData\Calvetix\PeakintelligenceGCMS\log";
            startWaitTime = TimeSpan.FromSeconds(10);

            // Fills the path properties from the registry and config file, or from the defaults
            // above.
            InitializeFromRegistry();
        }
    }

    /// <summary>
    /// GCMS V2用のインストール情報
    /// </summary>
    public class InstallConfigration_GCMS_V2 : InstallConfigration
    {
        public InstallConfigration_GCMS_V2()
        {
            registrySubKey = @"SOFTWARE\CALVETIX\PeakintelligenceGCMS2";
            defaultUrl = "http://127.0.0.1:6009/v2";
            defaultModulePath = @"C:\Program Files (x86)\Calvetix\PeakintelligenceGCMS2\api\PeakintelligenceGCMS2.exe";
            defaultLogPath = @"C:\ProgramData\Calvetix\PeakintelligenceGCMS2\log";

            startWaitTime = TimeSpan.FromSeconds(10);

            InitializeFromRegistry();

            //V2用に末尾に/v2追加
            if (IsInstalled)
                BaseUrl += "/v2";
        }
    }

    /// <summary>
    /// LCMS用のインストール情報
    /// </summary>
    public class InstallConfigration_LCMS : InstallConfigration
    {
        public InstallConfigration_LCMS()
        {
            registrySubKey = @"SOFTWARE\Pelvitia\AIPeakIntegration2";
            defaultUrl = "http://127.0.0.1:6007";
            defaultModulePath = @"C:\Program Files\Pelvitia\AIPeakIntegration2\api\AIPeakIntegration2.exe";
            defaultLogPath = @"C:\ProgramData\Pelvitia\AIPeakIntegration2\log";
            startWaitTime = TimeSpan.FromSeconds(10);

            InitializeFromRegistry();
        }
    }
}
