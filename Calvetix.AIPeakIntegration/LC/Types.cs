/*
 * Defines the JSON shapes exchanged with the LC service. Requests carry per-compound chromatograms
 * plus integration start and end values. Responses inherit a success test based on rcode and
 * return either models or per-compound peak lists. Peak points arrive as string pairs and are
 * parsed to numbers on read; peaks sort by start, then end retention time.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Calvetix.AIPeakIntegration.LC
{
    public class Response
    {
        /// <summary>
        /// Success is judged from this body field, not the HTTP status; a body without rcode keeps
        /// OK and counts as success.
        /// </summary>
        public HttpStatusCode rcode { get; set; } = HttpStatusCode.OK;

        public string category { get; set; } = "";

        public string message { get; set; } = "";

        public System.DateTimeOffset timestamp { get; set; }

        /// <summary>
        /// Any 2xx code passes: 204 succeeds, 302 fails.
        /// </summary>
        public bool IsSuccess()
        {
            return 200 <= (int)rcode && (int)rcode <= 299;
        }

        public bool IsFailure()
        {
            return !IsSuccess();
        }
    }

    class LoginRequest
    {
        public string password { get; set; } = "";
    }

    public class Chromatogram
    {
        public List<double> RetTimeList { get; set; } = new List<double>();

        public List<double> ChromIntList { get; set; } = new List<double>();
    }

    public class PeakPickingRequest
    {
        public string ModelID { get; set; } = "";
        /// <summary>
        /// A public field, not a property; batching reads it, and only the batches are serialized.
        /// </summary>
        public Dictionary<string, Chromatogram> CompoundIDToChromatogram = new Dictionary<string, Chromatogram>();
        public float integrationStartMin;
        public float integrationEndMin;
    }

    public class Peak: IComparable<Peak>
    {
        /// <summary>
        /// The setter is public so JSON can fill the list and the getter is private, so reads go
        /// through the parsed properties: element 0 feeds StartRT and element 1 StartIntensity. A
        /// list shorter than two makes those reads throw.
        /// </summary>
        public List<string> start { private get; set; } = new List<string> { "0", "0" };

        public double StartRT => Convert.ToDouble(start[0]);

        public double StartIntensity => Convert.ToDouble(start[1]);

        public List<string> end { private get; set; } = new List<string> { "0", "0" };

        public double EndRT => Convert.ToDouble(end[0]);

        public double EndIntensity => Convert.ToDouble(end[1]);

        public List<string> peak { private get; set; } = new List<string> { "0", "0" };

        public double PeakRT => Convert.ToDouble(peak[0]);

        public double PeakIntensity => Convert.ToDouble(peak[1]);

        public double area { get; set; } = 0;

        public double confidence { get; set; } = 0;

        /// <summary>
        /// A null peak sorts before any other, and equal starts fall back to EndRT.
        /// </summary>
        public int CompareTo(Peak rhs)
        {
            if(rhs == null) { 
                return 1; 
            }
            var ret = StartRT.CompareTo(rhs.StartRT);
            if (ret != 0) { 
                return ret;
            } 
            return EndRT.CompareTo(rhs.EndRT);
        }
    }

    public class PeakPickingResponse: Response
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
