// Example of Mass.DualProbeInterfaceParameters: prints a serialized parameter set as JSON; if the file does
// not exist yet, writes an example set to it first.
// Usage: MassExample.exe params.bin
using System;
using System.IO;
using Google.Protobuf;
using Mass;

static class Program
{
    static void Main(string[] args)
    {
        if (!File.Exists(args[0]))
        {
            var example = new DualProbeInterfaceParameters
            {
                MainInterfaceType = 1, UseNebulizingGas = true, NebulizingGasFlow = 3000, DlTemperature = 250, SubProbeHVNegative = -3500,
            };
            File.WriteAllBytes(args[0], example.ToByteArray());
        }
        using (var stream = File.OpenRead(args[0]))
            Console.WriteLine(DualProbeInterfaceParameters.Parser.ParseFrom(stream));
    }
}
