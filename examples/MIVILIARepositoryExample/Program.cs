// Writes a small scan run into a compound file through RawDataRepository, reads it back and prints
// its TIC, one spectrum and whether the saved checksum still matches.
// Usage: MIVILIARepositoryExample.exe [file]   (default: run.dat in the temp folder)
using System;
using System.IO;
using System.Linq;
using Calvetix.MIVILIA;
using Calvetix.MIVILIA.DataRepository;
using Calvetix.MIVILIA.Device;
using ComStorage;

internal static class Program
{
    /// <summary>
    /// Opens each stream that StreamSet names in the compound file and registers it under that
    /// name. Both the write pass and the read pass call this. The file is created with the same
    /// name list, so every name has a stream to open.
    /// </summary>
    private static StreamSet Streams(StorageFile file)
    {
        var set = new StreamSet();
        foreach (var name in StreamSet.GetStreamNameList())
        {
            set.AddStream(file.OpenStream(name), name);
        }
        return set;
    }

    private static int Main(string[] args)
    {
        var path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "run.dat");
        // File.Delete does nothing when the file is absent, so each run starts from a new file.
        File.Delete(path);

        var method = AcquisitionMethodFactoryMIVILIA.Create();
        var scan = AcquisitionEventFactoryMIVILIA.CreateScanEvent();
        scan.StartTimeMsec = 0;
        method.EventList.AddEvent(scan);
        method.EventList.UpdateEventNo();

        using (var file = StorageFile.Create(path, StreamSet.GetStreamNameList()))
        using (var writer = new RawDataRepository(Streams(file), false))
        {
            writer.SetVersion(1);
            writer.SetAcquisitionMethod(method);
            // Writes five scans, k = 1 to 5, at 300 × k ms, giving 300, 600, 900, 1200 and 1500
            // ms. Scan 3, for example, holds intensities 300 and 450.
            for (uint k = 1; k <= 5; k++)
            {
                // Two centroid peaks (m/z 69 and 219) that grow with each scan.
                var centroid = new CentroidSpectrum { Mz10MuList = { 6900, 21900 }, AccumulatedIntensityList = { 100 * k, 150 * k },
                                                      AccumulatedSaturatedList = { 0, 0 }, AccumulatedDecchiageList = { 0, 0 } };
                var header = new EventHeader { ScanNumber = k, EventNumber = 1, LoopNumber = k, RetentionTimeMsec = 300 * k,
                                               LoopRetentionTimeMsec = 300 * k, TotalIntensity = centroid.GetTIC(), BasePeakIntensity = 100 * k };
                writer.AddSumTIC(centroid, header, 1);
                writer.AddSpectrum(header, centroid, new ScanData(), 1);
            }
            // The final TIC sum and Complete both come before the checksum and size are stored.
            // Those stored values are what the read pass compares at the end.
            writer.AddFinalSumTIC();
            writer.Complete();
            writer.SetCheckSumAndDataSize();
        }

        using (var file = StorageFile.Open(path))
        using (var reader = new RawDataRepository(Streams(file)))
        {
            Console.WriteLine($"{path}: {reader.GetSpectrumCount()} spectra, last at {reader.GetLastRetentionTime_ms()} ms");
            Console.WriteLine("TIC: " + string.Join(" ", reader.GetTIC(1, 0, 0).ChromPointList.Select(x => $"{x.RetentionTimeMsec}ms={x.Intensity}")));
            // 900 ms is the retention time written for k = 3 (300 × 3), so this asks for the third
            // scan written.
            var spectrum = reader.GetMassSpectrum(new SpectrumCondition(SpectrumType.Single, new uint[] { reader.RetentionTimeMsecToScanNo(900) }));
            Console.WriteLine($"scan {spectrum.ScanNo}: " + string.Join(" ", spectrum.CentroidDataList.Select(x => $"m/z {x.Mz_0_0001u / 10000.0}={x.Intensity}")));
            // The run counts as intact only when the stored checksum and the stored size both
            // equal freshly calculated ones. This result is also the exit code.
            var intact = reader.GetSavedCheckSum() == reader.CalculateCheckSum() && reader.GetSavedDataSize() == reader.CalculateStreamSize();
            Console.WriteLine(intact ? "checksum and size match" : "checksum or size does not match");
            return intact ? 0 : 1;
        }
    }
}
