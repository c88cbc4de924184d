/*
 * Sets LC-specific defaults, runs the base initialization, appends "/v1" to the resulting BaseUrl
 * and copies that URL into new API configurations.
 */
using System;
using Calvetix.AIPeakIntegration.LC;

namespace Calvetix.AIPeakIntegration
{
    public class InstallConfiguration_LC:InstallConfigration
    {
        public InstallConfiguration_LC()
        {
            registrySubKey = @"SOFTWARE\CALVETIX\PeakintelligenceLC";
            defaultUrl = @"http://127.0.0.1:6010";
            defaultModulePath = @"C:\Program Files (x86)\Calvetix\PeakintelligenceLC\api\PeakintelligenceLC.exe";
            defaultLogPath = @"C:\ProgramData\Calvetix\PeakintelligenceLC\log";
            startWaitTime = TimeSpan.FromSeconds(10);

            // Called after the defaults are assigned, so they are already set when it runs.
            InitializeFromRegistry();

            // Appended after initialization, once per constructed instance.
            BaseUrl += "/v1";
        }

        /// <summary>
        /// Each call returns a new object holding the suffixed BaseUrl.
        /// </summary>
        public LC.ApiConfiguration CreateApiConfiguration_LC()
        {
            var apiConfig = new LC.ApiConfiguration();
            apiConfig.BaseUrl = this.BaseUrl;
            return apiConfig;
        }
    }
}
