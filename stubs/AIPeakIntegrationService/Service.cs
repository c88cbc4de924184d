// Stand-in for the AI peak-integration web service (PeakintelligenceLC, PeakintelligenceGCMS(2),
// AIPeakIntegration2), which cannot be had. It answers the endpoints that Calvetix.AIPeakIntegration's
// clients call, in the JSON shapes they read, on http://127.0.0.1:<port>/ (a leading /v1 or /v2 is ignored):
//   POST /login {"password"}  -> checks the SHA-256 of today's date "yyyyMMdd" and sets a session cookie
//   POST /logout              -> ends the session
//   GET  /model               -> the models named on the command line (id: a Guid made from the name)
//   POST /model/{id}          -> (logged in) picks the peaks of each posted chromatogram
// Peak picking is no AI: every run of points above 5 % of the chromatogram's height range is one peak,
// reaching on both sides down to the valley; area is the trapezoid area (intensity x min) above the
// straight line joining the peak's ends.
// Usage: mono AIPeakIntegrationService.exe <port> [model name ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace AIPeakIntegrationService
{
    public class Service : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _models;
        private readonly HashSet<string> _sessions = new HashSet<string>();

        public Service(int port, IEnumerable<string> modelNames)
        {
            _models = modelNames.ToDictionary(ModelId);
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public static void Main(string[] args)
        {
            using (var service = new Service(int.Parse(args[0]), args.Length > 1 ? args.Skip(1) : new[] { "stand-in peak picker" }))
            {
                service.Start();
                Console.WriteLine("listening on port " + args[0]);
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public void Dispose() => _listener.Close();

        public static string ModelId(string name)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name))).ToString();
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception) { return; } // closed

            var answer = new JObject();
            int code;
            try { code = Handle(context.Request, context.Response, answer); }
            catch (Exception ex) { code = 400; answer["category"] = "BadRequest"; answer["message"] = ex.Message; }
            answer["rcode"] = code;
            answer["category"] = answer["category"] ?? "";
            answer["message"] = answer["message"] ?? "";
            answer["timestamp"] = DateTimeOffset.Now.ToString("o");
            var bytes = Encoding.UTF8.GetBytes(answer.ToString(Newtonsoft.Json.Formatting.None));
            context.Response.StatusCode = code;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private int Handle(HttpListenerRequest request, HttpListenerResponse response, JObject answer)
        {
            var path = request.Url.AbsolutePath.TrimEnd('/');
            if (path.StartsWith("/v1/") || path.StartsWith("/v2/")) path = path.Substring(3);
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            var session = request.Cookies["session"]?.Value;

            if (request.HttpMethod == "POST" && path == "/login")
            {
                if ((string)JObject.Parse(body)["password"] != Password())
                {
                    answer["category"] = "Auth";
                    answer["message"] = "bad password";
                    return 401;
                }
                session = Guid.NewGuid().ToString();
                lock (_sessions) _sessions.Add(session);
                response.Cookies.Add(new Cookie("session", session, "/"));
                return 200;
            }
            if (request.HttpMethod == "POST" && path == "/logout")
            {
                lock (_sessions) _sessions.Remove(session ?? "");
                return 200;
            }
            if (request.HttpMethod == "GET" && path == "/model")
            {
                answer["models"] = new JArray(_models.Select(m => new JObject
                {
                    ["MODEL_ID"] = m.Key, ["MODEL_NAME"] = m.Value,
                    ["CREATED_TIMESTAMP"] = DateTimeOffset.Now.ToString("o"), ["CREATED_BY"] = "stand-in",
                }));
                return 200;
            }
            if (request.HttpMethod == "POST" && path.StartsWith("/model/") && _models.ContainsKey(path.Substring(7)))
            {
                lock (_sessions)
                {
                    if (session == null || !_sessions.Contains(session))
                    {
                        answer["category"] = "Auth";
                        answer["message"] = "not logged in";
                        return 401;
                    }
                }
                var peaks = new JObject();
                var errors = new JArray();
                foreach (var item in JObject.Parse(body).Properties())
                {
                    // The LC client posts {"Item1": chromatogram, "Item2": start min, "Item3": end min}; its
                    // retention times are in ms, so the window is turned into ms.
                    bool lc = item.Value["Item1"] != null;
                    var chrom = (JObject)(lc ? item.Value["Item1"] : item.Value);
                    var times = chrom["RetTimeList"].Select(t => (double)t).ToList();
                    var values = chrom["ChromIntList"].Select(v => (double)v).ToList();
                    double from = lc ? (double)item.Value["Item2"] * 60000 : double.MinValue;
                    double to = lc ? (double)item.Value["Item3"] * 60000 : double.MaxValue;
                    if (times.Count == 0 || times.Count != values.Count) { errors.Add(item.Name); continue; }
                    peaks[item.Name] = new JArray(PickPeaks(times, values, from, to).Select(p => p.ToJson(lc)));
                }
                answer["peaks"] = peaks;
                answer["error"] = errors;
                return 200;
            }
            answer["category"] = "NotFound";
            answer["message"] = path;
            return 404;
        }

        private static string Password()
        {
            using (var sha256 = SHA256.Create())
                return string.Concat(sha256.ComputeHash(Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyyMMdd"))).Select(b => b.ToString("x2")));
        }

        public static List<PickedPeak> PickPeaks(List<double> times, List<double> values, double fromMin, double toMin)
        {
            var result = new List<PickedPeak>();
            var inRange = Enumerable.Range(0, times.Count).Where(i => fromMin <= times[i] && times[i] <= toMin).ToList();
            if (inRange.Count < 3) return result;
            double low = inRange.Min(i => values[i]), high = inRange.Max(i => values[i]);
            double level = low + (high - low) * 0.05;
            int first = inRange.First(), last = inRange.Last();
            for (int i = first; i <= last; i++)
            {
                if (values[i] <= level) continue;
                int start = Math.Max(first, i - 1), end = i;
                while (end < last && values[end] > level) end++;
                // The ends go on down to the valleys, but not back into the previous peak.
                int previousEnd = result.Count > 0 ? times.IndexOf(result.Last().End[0]) : first;
                while (start > previousEnd && values[start - 1] < values[start]) start--;
                while (end < last && values[end + 1] < values[end]) end++;
                int apex = Enumerable.Range(start, end - start + 1).OrderByDescending(k => values[k]).First();
                double area = 0;
                for (int k = start; k < end; k++)
                {
                    double b0 = Baseline(times, values, start, end, k), b1 = Baseline(times, values, start, end, k + 1);
                    area += (values[k] - b0 + values[k + 1] - b1) / 2 * (times[k + 1] - times[k]);
                }
                result.Add(new PickedPeak
                {
                    Start = new[] { times[start], values[start] }, End = new[] { times[end], values[end] },
                    Apex = new[] { times[apex], values[apex] }, Area = area,
                    Confidence = high > low ? (values[apex] - low) / (high - low) : 0,
                });
                i = end;
            }
            return result;
        }

        private static double Baseline(List<double> t, List<double> v, int s, int e, int k) =>
            t[e] == t[s] ? v[s] : v[s] + (v[e] - v[s]) * (t[k] - t[s]) / (t[e] - t[s]);
    }

    public class PickedPeak
    {
        public double[] Start, End, Apex;
        public double Area, Confidence;

        public JObject ToJson(bool lc)
        {
            // The LC client reads the coordinates as strings.
            Func<double[], JArray> point = p => lc
                ? new JArray(p.Select(x => x.ToString("R", System.Globalization.CultureInfo.InvariantCulture)))
                : new JArray(p);
            var json = new JObject { ["start"] = point(Start), ["end"] = point(End), ["peak"] = point(Apex), ["area"] = Area, ["confidence"] = Confidence };
            if (!lc)
            {
                json["peak_type"] = "single";
                json["cluster_idx"] = -1;
            }
            return json;
        }
    }
}
