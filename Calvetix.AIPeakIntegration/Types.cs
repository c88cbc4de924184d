/*
 * Defines the JSON shapes for the peak-picking service. Requests carry per-compound chromatograms.
 * Responses share a success test based on rcode and carry either models or per-compound peak
 * lists. Each peak holds numeric pairs, exposes whole-millisecond bounds, sorts by start, then
 * end, and can have its intensities rescaled in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Calvetix.AIPeakIntegration
{
    public class Response
    {
        /// <summary>
        /// Read from the body, not the HTTP status; a missing rcode stays OK and counts as success.
        /// </summary>
        public HttpStatusCode rcode { get; set; } = HttpStatusCode.OK;

        public string category { get; set; } = "";

        public string message { get; set; } = "";

        public System.DateTimeOffset timestamp { get; set; }

        /// <summary>
        /// Any 2xx value passes: 201 succeeds, 404 fails.
        /// </summary>
        public bool IsSucess()
        {
            return 200 <= (int)rcode && (int)rcode <= 299;
        }

        public bool IsFailure()
        {
            return !IsSucess();
        }
    }

    class LoginRequest
    {
        public string password { get; set; } = "";
    }

    public class Chromatogram
    {
        public List<double> RetTimeList { get; set; } = new List<double>();

        /// <summary>
        /// Intensities are whole numbers here, and only RetTimeList length drives batching.
        /// </summary>
        public List<long> ChromIntList { get; set; } = new List<long>();
    }

    public class PeakPickingRequest
    {
        public string ModelID { get; set; } = "";

        public Dictionary<string, Chromatogram> CompoundIDToChromatogram = new Dictionary<string, Chromatogram>();
    }

    public class Peak: System.IComparable<Peak>
    {
        /// <summary>
        /// The setter is public so JSON can fill the list and the getter is private. Element 0 is
        /// read as the minute time and element 1 as intensity; a shorter list makes those reads
        /// throw.
        /// </summary>
        public List<double> start { private get; set; } = new List<double> { 0, 0 };

        public double StartRT_min => start[0];
        /// <summary>
        /// Multiplies minutes by 60,000 and rounds up; with EndRT_msec_Floor rounding down, the
        /// millisecond range lies inside the original one. Example: a start of 0.50001 gives
        /// 30000.6, so 30001, while the same value as an end floors to 30000.
        /// </summary>
        public int StartRT_msec_Ceiling => (int)Math.Ceiling(StartRT_min * 1000 * 60);

        public double StartIntensity => start[1];

        public List<double> end { private get; set; } = new List<double> { 0, 0 };

        public double EndRT_min => end[0];
        public int EndRT_msec_Floor => (int)Math.Floor(EndRT_min * 1000 * 60);

        public double EndIntensity => end[1];

        public List<double> peak { private get; set; } = new List<double> { 0, 0 };

        public double PeakRT => peak[0];
        public double PeakIntensity => peak[1];

        public double area { get; set; } = 0;

        public double confidence { get; set; } = 0;

        public string peak_type { get; set; } = "single";

        public int cluster_idx { get; set; } = -1;

        /// <summary>
        /// Null sorts first, and ties on start time are broken by end time.
        /// </summary>
        public int CompareTo(Peak rhs)
        {
            if (rhs == null) { 
                return 1; 
            }
            var ret = StartRT_min.CompareTo(rhs.StartRT_min);
            if (ret != 0) { 
                return ret;
            } 
            return EndRT_min.CompareTo(rhs.EndRT_min);
        }
        /// <summary>
        /// Maps each intensity y to max(0, y*scale + offset) by changing the lists in place; times,
        /// area and confidence are untouched. Example: y 100, scale 0.5 and offset -60 give -10,
        /// which is clamped to 0.
        /// </summary>
        public void TransformIntensity(double offset, double scale)
        {
            start[1] = Math.Max(0, start[1] * scale + offset);
            end[1] = Math.Max(0, end[1] * scale + offset);
            peak[1] = Math.Max(0, peak[1] * scale + offset);
        }
    }

    public class PeakPickingResponse : Response
    {
        public Dictionary<string, List<Peak>> peaks { get; set; } = new Dictionary<string, List<Peak>>();

        public List<string> error { get; set; } = new List<string>();
    }

    public class Model
    {
        public string MODEL_ID { get; set; } = "";

        public string MODEL_NAME { get; set; } = "";

        public DateTimeOffset CREATED_TIMESTAMP { get; set; }

        public string CREATED_BY { get; set; } = "";
    }

    public class ModelResponse : Response
    {
        public List<Model> models { get; set; } = new List<Model>();
    }
}
