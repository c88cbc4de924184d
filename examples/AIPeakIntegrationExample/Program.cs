// Example of Calvetix.AIPeakIntegration: finds the installed LC and LCMS peak-integration services from the
// registry and their configuration file, lists their models and has the first model pick the peaks of a
// made-up chromatogram.
using System;
using System.Linq;
using Calvetix.AIPeakIntegration;
using LC = Calvetix.AIPeakIntegration.LC;

static class Program
{
    static void Main()
    {
        // 200 retention times from 0 to 9.95 min in steps of 0.05 min; for example, i = 40 gives t
        // = 2.
        var times = Enumerable.Range(0, 200).Select(i => i * 0.05).ToList();
        // A baseline of 100 plus two Gaussian peaks of height 10000 at 2 min and 4000 at 6 min, so
        // at t = 2 the signal is about 10100.
        var signal = times.Select(t => 100 + 10000 * Math.Exp(-(t - 2) * (t - 2) / 0.08) + 4000 * Math.Exp(-(t - 6) * (t - 6) / 0.08)).ToList();

        var lcms = new InstallConfigration_LCMS();
        Console.WriteLine($"LCMS installed={lcms.IsInstalled} url={lcms.BaseUrl}");
        var client = new Client(lcms.CreateApiConfiguration());
        // .Result blocks until the model list arrives, and First throws if the service returns no
        // models.
        var model = client.GetModelsAsync().Result.models.First();
        Console.WriteLine($"model {model.MODEL_NAME} ({model.MODEL_ID})");
        var request = new PeakPickingRequest { ModelID = model.MODEL_ID };
        // Intensities are truncated to long here, and the key "1_0" must match the key read back
        // from each response's peaks.
        request.CompoundIDToChromatogram["1_0"] = new Chromatogram { RetTimeList = times, ChromIntList = signal.Select(x => (long)x).ToList() };
        foreach (var peak in client.PostPeakPickingAsync(request).Result.SelectMany(r => r.peaks["1_0"]))
            Console.WriteLine($"  peak {peak.StartRT_min:F2}-{peak.EndRT_min:F2} min, top {peak.PeakRT:F2} min, area {peak.area:F1}");

        var lc = new InstallConfiguration_LC();
        Console.WriteLine($"LC installed={lc.IsInstalled} url={lc.BaseUrl}");
        var lcClient = new LC.Client(lc.CreateApiConfiguration_LC());
        // The integration window of 0 to 10 min covers all 200 times, and this chromatogram keeps
        // the double intensities unchanged.
        var lcRequest = new LC.PeakPickingRequest { ModelID = lcClient.GetModelsAsync().Result.models.First().MODEL_ID, integrationStartMin = 0, integrationEndMin = 10 };
        lcRequest.CompoundIDToChromatogram["0_0"] = new LC.Chromatogram { RetTimeList = times, ChromIntList = signal };
        foreach (var peak in lcClient.PostPeakPickingAsync(lcRequest).Result.SelectMany(r => r.peaks["0_0"]))
            Console.WriteLine($"  LC peak {peak.StartRT:F2}-{peak.EndRT:F2} min, top {peak.PeakRT:F2} min, area {peak.area:F1}");
    }
}
