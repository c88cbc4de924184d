using System;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using LabSolutionsIOExample;

// Writes a small triple-quadrupole MS data file (MsDataFile; a Q-TOF one with the second argument qtof), opens it as a data file and prints the spectrum of each scan.
static class Program
{
    static void Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : "sample.lcd";
        if (args.Length > 1 && args[1] == "qtof") MsDataFile.WriteQtof(path); else MsDataFile.Write(path);

        var data = new DataObject();
        Console.WriteLine($"{path}: {data.IO.LoadData(path)}");
        for (uint scan = 1; data.MS.Spectrum.GetMSSpectrumByScan(out MassSpectrumObject spectrum, scan) == IoModuleResult.S_OK && spectrum != null; scan++)
        {
            Console.Write($"scan {scan}: segment {spectrum.SegmentNo} event {spectrum.EventNo} {spectrum.AnalysisMode} {spectrum.Polarity} {spectrum.RetentionTime} ms:");
            foreach (var p in spectrum.CentroidList)
                Console.Write($" {p.Mass / 10000.0}/{p.Intensity}");
            Console.WriteLine();
        }
        data.IO.Close();
    }
}
