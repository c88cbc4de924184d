// Example of Calvetix.Converter and Calvetix.Converter.MassSpectrumConvertersByMSPPP: centroids, peak widths
// and smoothing of a profile of 10 points per u starting at m/z 100.
// Usage: ConverterExample.exe [profile.txt]   (one intensity a line; without a file a made-up profile is used)
using System;
using System.IO;
using System.Linq;
using Calvetix.Converter;
using Calvetix.Converter.Mass;
using Calvetix.Converter.MassSpectrumConverters;
using Calvetix.Converter.MassSpectrumConvertersByMSPPP;

static class Program
{
    static void Main(string[] args)
    {
        uint[] profile = args.Length > 0
            ? File.ReadAllLines(args[0]).Where(l => l.Trim().Length > 0).Select(uint.Parse).ToArray()
            : Enumerable.Range(0, 120).Select(i => 50 + (uint)(10000 * Math.Exp(-(i - 30.4) * (i - 30.4) / 18.0)
                                                      + 5000 * Math.Exp(-(i - 80.0) * (i - 80) / 18))).ToArray();
        double[] mz = Enumerable.Range(0, profile.Length).Select(i => 100 + i / 10.0).ToArray();
        // the converters read the saturation flag themselves; peak widths and smoothing take the intensity without it
        uint[] intensity = profile.Select(x => x & ConstValue.SQCLRAWDATA_MASK_SATURATE).ToArray();

        var peaks = ProfileToCentroidConverter.Convert(profile,
            new ProfileToCentroidConverter.ConvertParameter { ProfileThreshold = 100, BaseLevel = 50, IsDecchiage = false });
        Console.WriteLine("centroids (managed converter):");
        foreach (var p in peaks)
        {
            float fwhm = PeakWidthCalculator.CalculateFWHM(100 + p.Center, mz, intensity, new[] { (int)p.CenterIndex }, new[] { p.Intensity }, 50);
            Console.WriteLine($"  m/z {100 + p.Center:F3}  intensity {p.Intensity}  FWHM {fwhm:F3} u  saturated {p.IsSaturated}");
        }

        var msppp = ProfileToCentroidConverterByMSPPP.Convert(profile, new ProfileToCentroidConverterByMSPPP.ConvertParameter
        {
            FirstMz = 10000, EndMz = (uint)(10000 + profile.Length * 10), CountPerDa = 10, BaseLevelAverage = 50, BaseLevelDeviation = 1,
        });
        Console.WriteLine("centroids (MSPPP converter):");
        foreach (var p in msppp)
            Console.WriteLine($"  m/z {100 + p.Center:F2}  intensity {p.Intensity}");

        foreach (FilteringMode mode in Enum.GetValues(typeof(FilteringMode)))
        {
            var smoothed = new ProfileFilteringHelper(mode, 9, 25, 150).FilteringIntensities(intensity.Select(x => (double)x).ToList());
            Console.WriteLine($"smoothed apex ({mode}): {smoothed.Max():F1}");
        }
    }
}
