/*
 * Creates every stream the repository names in a new compound file, fills them with nine synthetic
 * scans through FileRepository's writer interface, then reopens the file read-only and reads the
 * data back through the reader interface of the same class. OpenStreams builds the StreamSet that
 * both passes need from a storage's stream entries. The spectrum printed is chosen from the TIC
 * read back, not from a fixed scan number. The exit code is 1 only for a wrong argument count; a
 * checksum mismatch is printed but the run still ends with 0.
 */
using System;
using System.Linq;
using Calvetix.SYLEDOR;
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR.RawDataRepository;
using ComStorage;
using OpenMcdf;

// Writes a small synthetic scan run into the named streams of a compound file, then opens the file
// again and prints its TIC, the spectrum at the TIC apex and the checksum check.
// Usage: SYLEDORRepositoryExample.exe <file>
internal static class Program
{
    /// <summary>
    /// Takes only stream entries, skipping any sub-storage, and wraps each one for the repository
    /// under its own name. It can only see streams that already exist in the storage.
    /// </summary>
    private static StreamSet OpenStreams(Storage storage)
    {
        var streamSet = new StreamSet();
        foreach (var entry in storage.EnumerateEntries().Where(x => x.Type == EntryType.Stream))
        {
            streamSet.AddStream(new ManagedIStream(storage.OpenStream(entry.Name)), entry.Name);
        }
        return streamSet;
    }

    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("Usage: SYLEDORRepositoryExample.exe <file>");
            return 1;
        }

        var method = AcquisitionMethodFactory.Create();
        method.EventList.AddEvent(AcquisitionEventFactory.CreateScanEvent());
        using (var root = RootStorage.Create(args[0]))
        {
            // All streams exist before any is opened for writing (see OpenMcdf's directory entries).
            foreach (var name in StreamSet.GetStreamNameList())
            {
                root.CreateStream(name).Dispose();
            }
            IRawDataRepositoryWriter writer = new FileRepository(OpenStreams(root), isReadMode: false);
            writer.SetVersion(1);
            writer.SetAcquisitionMethod(method);
            for (uint scan = 1; scan <= 9; scan++)
            {
                // A peak at m/z 150 rising and falling over the run, on a flat one at m/z 250.
                var apex = (uint)(10000 * Math.Exp(-Math.Pow(scan - 5.0, 2) / 4));
                var centroid = new CentroidSpectrum();
                centroid.Mz10MuList.AddRange(new uint[] { 15000, 25000 });
                centroid.AccumulatedIntensityList.AddRange(new[] { apex, apex + 500 });
                centroid.AccumulatedSaturatedList.AddRange(new uint[] { 0, 0 });
                centroid.AccumulatedDecchiageList.AddRange(new uint[] { 0, 0 });
                // Retention times advance 500 ms per scan, running from 500 to 4500 ms.
                var header = new EventHeader { EventNumber = 1, LoopNumber = scan, LoopEventNumber = 1, ScanNumber = scan, RetentionTimeMsec = scan * 500, LoopRetentionTimeMsec = scan * 500, TotalIntensity = apex + 500, BasePeakIntensity = Math.Max(apex, 500) };
                writer.AddSumTIC(centroid, header, 1);
                writer.AddSpectrum(header, centroid, new ScanData(), 1);
            }
            writer.AddFinalSumTIC();
            writer.SetCheckSumAndDataSize();
            writer.Complete();
        }

        using (var root = RootStorage.OpenRead(args[0]))
        {
            IRawDataRepositoryReader reader = new FileRepository(OpenStreams(root));
            var tic = reader.GetTIC(1, 0, 0);
            Console.WriteLine("TIC (RT ms: intensity): " + string.Join(", ", tic.ChromPointList.Select(x => $"{x.RetentionTimeMsec}: {x.Intensity}")));
            // Picks the TIC point with the highest intensity. OrderByDescending is stable, so on a
            // tie the earliest point wins.
            var apexRT = (uint)tic.ChromPointList.OrderByDescending(x => x.Intensity).First().RetentionTimeMsec;
            var spectrum = reader.GetMassSpectrum(new SpectrumCondition(SpectrumType.Single, new[] { reader.RetentionTimeMsecToScanNo(apexRT) }));
            Console.WriteLine($"Spectrum at {spectrum.RetentionTimeMsec} ms (scan {spectrum.ScanNo}): " +
                string.Join(", ", spectrum.CentroidDataList.Select(x => $"m/z {x.Mz_0_0001u / 10000.0}: {x.Intensity}")));
            // The calculated checksum is cast to ushort first, so only its low 16 bits are
            // compared with the saved one.
            var isIntact = reader.GetSavedCheckSum() == (ushort)reader.CalculateCheckSum() && reader.GetSavedDataSize() == reader.CalculateStreamSize();
            Console.WriteLine($"{reader.GetExecutedScanCount()} scans, {reader.GetSavedDataSize()} bytes, checksum {(isIntact ? "matches" : "does not match")}");
        }
        return 0;
    }
}
