/*
 * Client for the LC peak-picking service: it lists models, and for peak picking it logs in, posts
 * the compounds in batches with the request's integration start and end attached to each compound,
 * then logs out from a finally block. Requests share one static HttpClient, separate from the one
 * in the non-LC client; its handler stores cookies across calls, and each call's timeout comes
 * from a cancellation token. Failures reported in a JSON body are traced and returned, except at
 * login, where they throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Calvetix.AIPeakIntegration.LC
{
    public class Client
    {
        private ApiConfiguration _config = new ApiConfiguration();

        public Client(ApiConfiguration apiConfig)
        {
            _config = apiConfig;
        }

        /// <summary>
        /// A failure in the returned rcode is not thrown, so callers must check IsFailure.
        /// </summary>
        public async Task<ModelResponse> GetModelsAsync()
        {
            var jsonRes =
                await (await InnerHttpClient.GetAsync(_config.ModelUrl,
                        _config.DefaultTimeout)
                    .ConfigureAwait(false))
                .Content.ReadAsStringAsync().ConfigureAwait(false);
            var ret = DeserializeFromJson<ModelResponse>(jsonRes);
            if (ret.IsFailure())
            {
                Trace.TraceError($"Failed to get models AIPeakIntegration. : {ret.rcode}, {ret.category}, {ret.message}");
            }
            return ret;
        }

        /// <summary>
        /// Each compound is sent in exactly one batch, and the list holds one response per batch in
        /// send order.
        /// </summary>
        public async Task<List<PeakPickingResponse>> PostPeakPickingAsync(PeakPickingRequest request)
        {
            try
            {
                // No token is passed to later calls, so login must come first for any cookie it
                // sets to reach the batches.
                var loginRes = await LoginAsync().ConfigureAwait(false);
                if (!loginRes.IsSuccess())
                {
                    // Throwing here still triggers the logout in the finally block.
                    throw new InvalidOperationException($"Failed to login AIPeakIntegration. : {loginRes.rcode}, {loginRes.category}, {loginRes.message}");
                }
                var ret = new List<PeakPickingResponse>();
                foreach (var onePickTask in DevidePeakPickRequest(request))
                {
                    var jsonPickTask = SerializeToJSON(onePickTask);
                    var jsonRes = await (await InnerHttpClient
                            .PostJsonAsync(_config.PeakPickingUrl(request.ModelID),
                                jsonPickTask, _config.PeakPickingTimeout)
                            .ConfigureAwait(false))
                        .Content.ReadAsStringAsync().ConfigureAwait(false);
                    var res = DeserializeFromJson<PeakPickingResponse>(jsonRes);
                    // A failed batch is logged and kept, and later batches are still sent.
                    if (res.IsFailure())
                    {
                        Trace.TraceError($"Failed to post peak picking AIPeakIntegration. : {res.rcode}, {res.category}, {res.message}");
                    }
                    // Peaks are sorted in place by StartRT, then EndRT, through Peak.CompareTo.
                    foreach (var cmdRes in res.peaks)
                    {
                        cmdRes.Value.Sort();
                    }
                    ret.Add(res);
                }
                return ret;
            }
            finally
            {
                // A logout failure reported in the body is only traced, and the try block's result
                // or exception stands.
                var logoutRes = await LogoutAsync().ConfigureAwait(false);
                if (logoutRes.IsFailure())
                {
                    Trace.TraceError($"Failed to post peak picking AIPeakIntegration. : {logoutRes.rcode}, {logoutRes.category}, {logoutRes.message}");
                }
            }
        }

        /// <summary>
        /// The password is the lowercase hex SHA-256 of the local date formatted as yyyyMMdd: 32
        /// hash bytes become 64 characters once the dashes are stripped. It changes at local
        /// midnight.
        /// </summary>
        private string CreateLoginPassword()
        {
            var strToday = System.DateTime.Now.ToString("yyyyMMdd");
            var strHashIn = Encoding.UTF8.GetBytes(strToday);
            using (var sha256 = SHA256.Create())
            {
                var strHashOut = sha256.ComputeHash(strHashIn);
                return BitConverter.ToString(strHashOut).Replace("-", string.Empty).ToLower();
            }
        }

        /// <summary>
        /// IsoDateTimeConverter keeps dates in ISO 8601 form both ways.
        /// </summary>
        private string SerializeToJSON<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj, new IsoDateTimeConverter());
        }

        private T DeserializeFromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, new IsoDateTimeConverter());
        }

        private async Task<Response> LoginAsync()
        {
            var request = new LoginRequest
            {
                password = CreateLoginPassword(),
            };
            var jsonReq = SerializeToJSON(request);
            var jsonRes =
                await (await InnerHttpClient.PostJsonAsync(_config.LoginUrl, jsonReq, _config.DefaultTimeout)
                        .ConfigureAwait(false))
                    .Content.ReadAsStringAsync().ConfigureAwait(false);
            var res = DeserializeFromJson<Response>(jsonRes);
            if (res.IsFailure())
            {
                Trace.TraceError($"Failed to login AIPeakIntegration. : {res.rcode}, {res.category}, {res.message}");
            }
            return res;
        }

        private async Task<Response> LogoutAsync()
        {
            // The body is an empty string; only what the shared handler carries links this call to
            // the login.
            var jsonRes =
                await (await InnerHttpClient.PostJsonAsync(_config.LogoutUrl, "", _config.DefaultTimeout)
                        .ConfigureAwait(false))
                    .Content.ReadAsStringAsync().ConfigureAwait(false);
            var ret = DeserializeFromJson<Response>(jsonRes);
            if (ret.IsFailure())
            {
                Trace.TraceError($"Failed to logout AIPeakIntegration. : {ret.rcode}, {ret.category}, {ret.message}");
            }
            return ret;
        }

        /// <summary>
        /// Uses the same 10,000,000-point batching as the non-LC client, but wraps each compound in
        /// a Tuple of chromatogram, integrationStartMin and integrationEndMin, which Newtonsoft
        /// writes as an object with Item1, Item2 and Item3. Example: sizes 4,000,000 and 7,000,000
        /// go out as two batches, since 11,000,000 exceeds the limit.
        /// </summary>
        private IEnumerable<Dictionary<string, Tuple<Chromatogram, float, float>>> DevidePeakPickRequest(PeakPickingRequest req)
        {
            var devidedRet = new Dictionary<string, Tuple<Chromatogram, float, float>>();
            long totalPoints = 0;
            foreach (var compIdAndChromato in req.CompoundIDToChromatogram)
            {
                var compId = compIdAndChromato.Key;
                var chromato = compIdAndChromato.Value;
                var nPoint = chromato.RetTimeList.Count;
                // Checking totalPoints > 0 first stops an empty first batch, so an oversized
                // chromatogram is sent alone.
                if (totalPoints > 0?
                    totalPoints + nPoint > 1000_0000:
                    false)
                {
                    yield return devidedRet;
                    devidedRet = new Dictionary<string, Tuple<Chromatogram, float, float>>();
                    totalPoints = 0;
                }
                totalPoints += nPoint;
                devidedRet.Add(compId, new Tuple<Chromatogram, float, float>(chromato,req.integrationStartMin, req.integrationEndMin));
            }
            // Yielded unconditionally, so an empty request still sends one empty batch.
            yield return devidedRet;
        }

        /// <summary>
        /// Built once per process; the cookie-keeping handler and the HttpClient are reused by
        /// every call.
        /// </summary>
        private static class InnerHttpClient
        {
            static readonly HttpClientHandler _handler;
            static readonly HttpClient _httpClient;

            static InnerHttpClient()
            {
                _handler = new HttpClientHandler
                {
                    UseCookies = true
                };
                _httpClient = new HttpClient(_handler);
                // The client timeout is infinite so each call's token decides, letting batch POSTs
                // run up to PeakPickingTimeout.
                _httpClient.Timeout = Timeout.InfiniteTimeSpan;
            }

            public static async Task<HttpResponseMessage> GetAsync(string url, System.TimeSpan timeout)
            {
                var source = new CancellationTokenSource(timeout);
                return await _httpClient.GetAsync(url, source.Token).ConfigureAwait(false);
            }

            public static async Task<HttpResponseMessage> PostJsonAsync(string url, string json,
                System.TimeSpan timeout)
            {
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                // Overwrites StringContent's content type, dropping the charset parameter while
                // the bytes stay UTF-8.
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                var source = new CancellationTokenSource(timeout);
                return await _httpClient.PostAsync(url, content, source.Token).ConfigureAwait(false);
            }
        }
    }
}
