// Example of BellaVia.CxT.Lc: opens a .unt file, a .u2 file or a folder holding one .unt file and lists its
// sample info, spectra and traces.
// Usage: BellaViaExample.exe <path>
using System;
using System.Linq;
using System.Text;
using BellaVia.CxT.Lc;

static class Program
{
    static void Main(string[] args)
    {
        var analysis = new AnalysisFactory().Open(args[0]);
        Console.WriteLine("sample info: " + Encoding.UTF8.GetString(analysis.SampleInfo));
        foreach (var source in analysis.GetSpectrumSourceDeclarations())
        {
            var spectra = analysis.GetSpectrumCollection(source.SpectrumCollectionId);
            Console.WriteLine($"spectra '{source.Description}' ({source.Instrument}): {spectra.NumberOfSpectra}");
            for (int i = 0; i < spectra.NumberOfSpectra; i++)
                Console.WriteLine($"  t={spectra[i].Time}: {string.Join(" ", spectra[i].Intensity)}");
        }
        foreach (var trace in analysis.GetTraceDeclarations())
        {
            var data = analysis.GetTraceDataCollection(trace.TraceId);
            Console.WriteLine($"trace {trace.TraceId} '{trace.Description}' ({trace.GetType().Name}): " +
                string.Join(" ", data.Times.Zip(data.Values, (t, v) => $"{t}:{v}")));
        }
        analysis.Close();
    }
}
