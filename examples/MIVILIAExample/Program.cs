// Builds a GC-MS acquisition method (one scan event and a SIM event), validates it, saves the
// method stream to a file and prints the firmware time program and scan parameters.
using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.MIVILIA;
using Calvetix.MIVILIA.Debugger;

/// <summary>
/// Every step after validation (the save, the reload and the printing) runs whatever the validation
/// result is.
/// </summary>
class Program
{
    /// <summary>
    /// Returns 0 when the correlation check passed and 1 otherwise.
    /// </summary>
    static int Main(string[] args)
    {
        DebugLog.IsLoggerTestMode = true;
        var path = args.Length > 0 ? args[0] : "method.bin";

        var method = AcquisitionMethodFactoryMIVILIA.Create();
        method.EventList.AddEvent(AcquisitionEventFactoryMIVILIA.CreateScanEvent());
        var sim = AcquisitionEventFactoryMIVILIA.CreateSIMEvent();
        sim.SimEvent.SetMz("69, 219, 502");
        method.EventList.AddEvent(sim);
        // This runs only after both AddEvent calls, so it sees the complete event list that is
        // validated and saved below.
        method.EventList.UpdateEventNo();

        var results = new List<ValidateResult>();
        // The findings are collected into the list by ref but never printed. Only the returned
        // bool reaches the console and the exit code.
        var valid = ParameterValidator.CorrelationValidateAcqMethod(ConfigInformationMIVILIA.Create(), false, 0, 0, false, 0, method, ref results);
        Console.WriteLine($"valid: {valid}");

        var timeProgram = AcquisitionTimeProgramFactoryMIVILIA.Create();
        timeProgram.AddItem(new TimeProgramItemMIVILIA { Time = 60000, Code = TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.DetectorHvRelative, Data = 10 });
        var stream = MethodStreamFactoryMIVILIA.Create(method, timeProgram, new AcquisitionDITempProgram());
        // Everything printed below comes from the bytes parsed back from the file, not from the
        // objects built above, so the output shows what the serialization kept.
        File.WriteAllBytes(path, stream.SerializeToByteArray());
        var loaded = MethodStreamMIVILIA.ParseFromByteArray(File.ReadAllBytes(path));
        Console.WriteLine($"saved {path}: {loaded.Method.EventList.GetEventCount()} events");

        foreach (var ev in loaded.Method.EventList.GetEventList())
        {
            // Only scan events get scan parameters, so the SIM event added earlier is skipped
            // here.
            if (!ev.IsScan()) continue;
            var p = ev.CalculateScanParameters();
            Console.WriteLine($"scan event {ev.EventNo}: {p.ScanSpeedUpers} u/s, repeat {p.AdditionRepeatCount}");
        }
        foreach (var item in loaded.TimeProgram.ConvertToDeviceTimeProgram(1.0f).ItemList)
            Console.WriteLine($"firmware time program: {item.TimeMsec} ms {item.CommandCode} {item.Data.FloatType} kV");
        Console.WriteLine(loaded.Method.InstParam);
        return valid ? 0 : 1;
    }
}
