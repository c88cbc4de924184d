using System;
using System.IO;
using Google.Protobuf;
using QTFL;

// Writes a small QTFL acquisition method to a file, reads it back and prints its segments, events and JSON (m/z values are stored in units of 1e-9).
static class Program
{
    static void Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : "qtfl-method.bin";
        var method = new QTFLParameters { Version = 1, SegmentArray = new SegmentArray(), EventArray = new EventArray() };
        var segment = new SegmentParam { StartTime = 0, EndTime = 300000 };
        segment.KeyIDArray.Add(1);
        method.SegmentArray.SegmentArray_.Add(segment);
        method.EventArray.EventArray_.Add(new EventParam { KeyID = 1, AcqMode = ACQ_MODE_QTFL.AtypeMs, PolarityPositive = true, StartMz = 100000000000, EndMz = 1000000000000 });
        File.WriteAllBytes(path, method.ToByteArray());

        var read = new QTFLParameters();
        using (var stream = File.OpenRead(path))
        {
            read.MergeFrom(stream);
        }
        foreach (var s in read.SegmentArray.SegmentArray_)
            Console.WriteLine($"segment {s.StartTime}-{s.EndTime}, events {string.Join(",", s.KeyIDArray)}");
        foreach (var e in read.EventArray.EventArray_)
            Console.WriteLine($"event {e.KeyID}: {e.AcqMode} {(e.PolarityPositive ? "+" : "-")} m/z {e.StartMz / 1e9}-{e.EndMz / 1e9}");
        Console.WriteLine(JsonFormatter.Default.Format(read));
    }
}
