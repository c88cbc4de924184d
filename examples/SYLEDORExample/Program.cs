// Builds a two-event LC-MS method, validates it, works out its event times, converts it to the instrument's acquisition
// parameters and writes them as protobuf bytes (nothing is sent anywhere).
// Usage: SYLEDORExample.exe [output.bin] [startMz endMz]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.SYLEDOR;
using Calvetix.SYLEDOR.Device;
using Google.Protobuf;

static class Program
{
    static int Main(string[] args)
    {
        var output = args.Length > 0 ? args[0] : "acquisition-parameter.bin";
        // The m/z range is checked only when both a start and an end are given. With a single
        // extra argument, that argument is ignored and the events keep their factory values.
        if (args.Length > 2)
        {
            foreach (var (id, text) in new[] { (ParameterID.StartMz, args[1]), (ParameterID.EndMz, args[2]) })
            {
                // Each text is checked against the range of its own event parameter before
                // anything is built. The first value out of range ends the run with exit code 1.
                if (!ParameterValidator.RangeValidate(new ParameterKey(MessageId.AcquisitionEvent, id), text, out var r))
                {
                    Console.WriteLine($"{id} {text} is out of range ({r.ErrDetail}); nearest allowed: {ParameterValidator.AdjustRange(r.Key, text)}");
                    return 1;
                }
            }
        }
        var method = AcquisitionMethodFactory.Create();
        foreach (var polarity in new[] { Polarity.Positive, Polarity.Negative })
        {
            var ev = AcquisitionEventFactory.CreateScanEvent(polarity);
            if (args.Length > 2)
            {
                // Parsing happens only after the range check has passed, and the same two texts
                // are used for both polarities.
                ev.ScanEvent.StartMz00001Unit = MzConverter.To10000u(double.Parse(args[1]));
                ev.ScanEvent.EndMz00001Unit = MzConverter.To10000u(double.Parse(args[2]));
            }
            method.EventList.AddEvent(ev);
        }
        // Called after both events are in the list and before the method stream is built from it.
        method.UpdateSamplingRateAndEventTime(1, 20);
        var stream = MethodStreamFactory.Create(method, AcquisitionInterfaceParamFactory.Create(), AcquisitionTimeProgramFactory.Create());

        var errors = new List<ValidateResult>();
        // Checks the method, interface and time program together. Each error reports the parameter
        // and the event index it concerns.
        if (!ParameterValidator.CorrelationValidateAcqMethod(ConfigInformationFactory.Create(), stream.Method, stream.Interface, stream.TimeProgram, ref errors))
        {
            foreach (var e in errors) Console.WriteLine($"invalid: {e.Key.ParamId} ({e.ErrDetail}) in event {e.TargetDataIndex}");
            return 1;
        }

        var tables = VoltageTableFactory.InitializeVoltageTableList();
        // The positive and negative voltage tables are passed separately, and each event's chosen
        // table number is printed below.
        var device = stream.ConvertToDeviceAcquisitionParameters(tables.TablePositive, tables.TableNegative, false, 1);
        foreach (var p in device.EventParameterList)
            Console.WriteLine($"event {p.EventNo}: scan {p.EventTimeMsec} ms, table {(int)p.VoltageTableNumber}, m/z {p.ScanParameter.MzStart10Mu / 100.0}-{p.ScanParameter.MzEnd10Mu / 100.0}, {p.ScanParameter.ScanVoltageList.Count} voltage(s)");
        File.WriteAllBytes(output, device.ToByteArray());
        Console.WriteLine($"{output}: {new FileInfo(output).Length} bytes (method bundle {stream.SerializeToByteArray().Length} bytes)");
        return 0;
    }
}
