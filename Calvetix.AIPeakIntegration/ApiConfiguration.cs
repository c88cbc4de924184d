/*
 * Holds the service base address and the per-call timeouts, and builds each endpoint by appending
 * a fixed path to BaseUrl, so changing BaseUrl moves every endpoint together.
 */
namespace Calvetix.AIPeakIntegration
{
    public class ApiConfiguration
    {
        public static readonly int peakPickingApiMaxBodySizeMByte = 500;
        private static readonly string defaultBaseUrl = "http://127.0.0.1:6007";

        public string BaseUrl { get; set; } = defaultBaseUrl;
        public System.TimeSpan DefaultTimout { get; set; } = System.TimeSpan.FromSeconds(100);

        /// <summary>
        /// Applied to each peak-picking batch POST; DefaultTimout covers the model list, login and
        /// logout.
        /// </summary>
        public System.TimeSpan PeakPickingTimout { get; set; } = System.TimeSpan.FromSeconds(300);

        public string LoginUrl => BaseUrl + "/login";
        public string LogoutUrl => BaseUrl + "/logout";
        public string ModelUrl => BaseUrl + "/model";

        /// <summary>
        /// The model ID is appended unescaped: ID m1 gives BaseUrl + /model/m1.
        /// </summary>
        public string PeakPickingUrl(string modelID)
        {
            return BaseUrl + "/model/" + modelID;
        }
    }
}
