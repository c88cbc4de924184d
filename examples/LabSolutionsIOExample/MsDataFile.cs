using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;

namespace LabSolutionsIOExample
{
    /// <summary>
    /// Writes a small triple-quadrupole MS data file (.lcd) from synthetic values through the library's
    /// compound-file API: the instrument name ("GUMM_Information/GUMMSubStg/SystemInformation") by which the
    /// library picks its raw-data reader, and the "TLM Raw Data" storage that reader opens (status, retention
    /// times, spectrum index, TIC, raw scan records and the acquisition parameters), in the layouts the
    /// library reads. Scans 1-4 alternate a Q3 scan (event 1, positive) and a precursor ion scan (event 2,
    /// negative) in segment 1 (0-1 min); scans 5-6 are neutral loss scans (event 3) in segment 2 (1-2 min).
    /// </summary>
    public static class MsDataFile
    {
        public static readonly int[] RetTime = { 30000, 30500, 31000, 31500, 90000, 90500 };
        public static readonly short[] Event = { 1, 2, 1, 2, 3, 3 };
        private static readonly AcqModes[] Mode = { AcqModes.Q3Scan, AcqModes.PrecursorIonScan, AcqModes.NeutralLosScan };

        /// <summary>Writes the file; scan i (0 origin) holds m/z 100, 101 and 102 with intensities 10(i+1), 5 and 20(i+1).</summary>
        public static void Write(string path)
        {
            CompoundFile.CreateStorage(out IStorage root, path);
            WriteSystemInformation(root, "SystemInformation");
            WriteTlm(root, RetTime, 120000, DeviceIds.MSID_8050, Parameters(DeviceIds.MSID_8050,
                    ("Q3 scan", 0, 60000, Mode[0], 0, 1000000, 1020000, new (int, int, int)[0]),
                    ("precursor ion scan", 0, 60000, Mode[1], 1, 1000000, 1020000, new (int, int, int)[0]),
                    ("neutral loss scan", 60000, 120000, Mode[2], 0, 1000000, 1020000, new (int, int, int)[0])),
                i => (Record(RetTime[i], Event[i], i + 1, Mode[Event[i] - 1], 3, 10000, 10200, 10000, 10200, (uint)(10 * (i + 1)), 5, (uint)(20 * (i + 1))),
                    Event[i], (ulong)(30 * (i + 1))));
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }

        /// <summary>
        /// Writes a small Q-TOF data file (an LCMS-9030): "QTFL RawData" with its acquisition parameters ("Mass Parameters":
        /// the 64-byte block and a version-6 QTFLParameters message; event 1 MS, event 2 data-dependent MS/MS, 0-2 min,
        /// positive) and the scans in the layout of the IOModuleQTFL replacement ("Scan Data"), and "Mass Data Load Format"
        /// with a MIC page of m/z 200.1 and 400.3 (+-0.1), and an empty "Mass Data Processing". Loop i (0 origin) at QtofRetTime[2i]: the survey scan holds m/z
        /// 200.1, 300.2 and 400.3 with intensities 10(i+1), 50 and 20(i+1); the dependent scan, precursor m/z 300.2
        /// (intensity 50, charge 1), holds m/z 100.05 and 150.1 with intensities 5(i+1) and 7.
        /// </summary>
        public static void WriteQtof(string path)
        {
            CompoundFile.CreateStorage(out IStorage root, path);
            WriteSystemInformation(root, "SystemInformation", "LCMS-QP", "LCMS-9030");
            // the (empty) MS processing storage every acquired data file carries
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            var method = new QTFL.QTFLParameters { Version = 6, DeviceID = (uint)DeviceIds.MSID_QTFL, IdTable = new QTFL.IDTable(),
                EventArray = new QTFL.EventArray(), InstParam = new QTFL.InstParam() };
            for (uint key = 1; key <= 2; key++)
            {
                method.IdTable.IdTable.Add(new QTFL.IDTable.Types.ID { KeyID = key, EventNo = key });
                method.EventArray.EventArray_.Add(new QTFL.EventParam { KeyID = key, PolarityPositive = true, AnalysisStartTime = 0,
                    AnalysisEndTime = 120000, AcqMode = key == 1 ? QTFL.ACQ_MODE_QTFL.AtypeMs : QTFL.ACQ_MODE_QTFL.AtypeMsms,
                    DDAParentKeyID = key - 1, StartMz = 100000000000, EndMz = 1000000000000, EventTime = 100,
                    CollisionEnergy = new QTFL.EventParam.Types.CollisionEnergy() });
            }
            var parameters = new MemoryStream();
            parameters.Write(Encoding.ASCII.GetBytes("QTFLParameters".PadRight(64, '\0')), 0, 64);
            Google.Protobuf.MessageExtensions.WriteTo(method, parameters);
            var scans = new MemoryStream();
            using (var w = new BinaryWriter(scans))
            {
                for (int i = 0; i < QtofRetTime.Length; i++)
                {
                    bool survey = i % 2 == 0;
                    int loop = i / 2 + 1;
                    w.Write(QtofRetTime[i]); w.Write((short)1); w.Write((short)(survey ? 1 : 2));
                    w.Write(survey ? 0L : 300200000000L); w.Write(survey ? 0 : 50); w.Write((short)(survey ? 0 : 1));
                    var points = survey ? new[] { (200100000000L, 10 * loop), (300200000000L, 50), (400300000000L, 20 * loop) }
                                        : new[] { (100050000000L, 5 * loop), (150100000000L, 7) };
                    w.Write(points.Length);
                    foreach (var (mz, intensity) in points) { w.Write(mz); w.Write(intensity); }
                }
            }
            IStorage raw = CompoundFile.CreateSubStorage(root, "QTFL RawData");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, "Mass Parameters"), parameters.ToArray());
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, "Scan Data"), scans.ToArray());
            WriteMicPage(root, (2000000, 2002000), (4002000, 4004000));
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }

        /// <summary>"Mass Data Load Format" with page 1 of the MIC table (the LC-MS data load format's layout): count, page,
        /// sub count, TIC use, then 64 + 16 ranges of start and end (1/10000 m/z) and 8 spare bytes.</summary>
        internal static void WriteMicPage(IStorage root, params (int Start, int End)[] ranges)
        {
            var mic = new MemoryStream();
            using (var w = new BinaryWriter(mic))
            {
                w.Write((short)ranges.Length); w.Write((short)1); w.Write((short)0); w.Write((short)0);
                for (int j = 0; j < 64 + 16; j++)
                {
                    w.Write(j < ranges.Length ? ranges[j].Start : 0); w.Write(j < ranges.Length ? ranges[j].End : 0); w.Write(0L);
                }
            }
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(CompoundFile.CreateSubStorage(root, "Mass Data Load Format"), "MIC Table"), mic.ToArray());
        }

        public static readonly int[] QtofRetTime = { 30000, 30500, 60000, 60500, 90000, 90500 };

        /// <summary>The instrument name (an LCMS-8050 unless named, with its kind) in an element of the given name.</summary>
        internal static void WriteSystemInformation(IStorage root, string element, string kind = "LCMS-QP", string name = "LCMS-8050")
        {
            IStorage gumm = CompoundFile.CreateSubStorage(CompoundFile.CreateSubStorage(root, "GUMM_Information"), "GUMMSubStg");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gumm, "SystemInformation"),
                Encoding.Unicode.GetBytes("<" + element + "><SGLI Name=\"" + kind + "\"><U>" + name + "</U></SGLI></" + element + ">"));
        }

        /// <summary>The "TLM Raw Data" storage; scan(i) gives the record, event and TIC of the scan at retTime[i].</summary>
        internal static void WriteTlm(IStorage root, int[] retTime, int totalTime, DeviceIds device, byte[] parameters,
            Func<int, (byte[] record, short evt, ulong tic)> scan)
        {
            var raw = new MemoryStream();
            var index = new MemoryStream();
            var tic = new MemoryStream();
            var rt = new MemoryStream();
            using (var wi = new BinaryWriter(index))
            using (var wt = new BinaryWriter(tic))
            using (var wr = new BinaryWriter(rt))
            {
                for (int i = 0; i < retTime.Length; i++)
                {
                    var (rec, evt, t) = scan(i);
                    wi.Write((uint)rec.Length); wi.Write(evt); wi.Write((short)0);
                    wi.Write((ulong)raw.Length); wi.Write(0u); wi.Write(0u);
                    raw.Write(rec, 0, rec.Length);
                    wt.Write(t);
                    wr.Write(retTime[i]);
                }
            }
            var streams = new Dictionary<string, byte[]>
            {
                { "Status", Status((uint)retTime.Length, totalTime, device) },
                { "Retention Time", rt.ToArray() },
                { "Spectrum Index", index.ToArray() },
                { "TIC Data", tic.ToArray() },
                { "MS Raw Data", raw.ToArray() },
                { "Mass Parameters", parameters },
            };
            IStorage tlm = CompoundFile.CreateSubStorage(root, "TLM Raw Data");
            foreach (var s in streams)
            {
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(tlm, s.Key), s.Value);
            }
        }

        // A scan record (format 202): times, event, scan number, mode, then the point count and the points: the Q1 and Q3
        // scan ranges (hundredths of m/z) and the intensities of a scan, or Q1 and Q3 mass and intensity of each MRM channel.
        internal static byte[] Record(int retTime, short evt, int scanNo, AcqModes mode, uint points, params uint[] data)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((uint)retTime); w.Write(0u);
                w.Write((ushort)evt); w.Write((ushort)0);
                w.Write(0u); w.Write((uint)scanNo);
                w.Write((byte)mode); w.Write((byte)0); w.Write((byte)0); w.Write((byte)0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write(0u); w.Write(0u);
                w.Write((byte)0); w.Write(new byte[3]);
                w.Write(points);
                foreach (uint value in data) w.Write(value);
            }
            return ms.ToArray();
        }

        private static byte[] Status(uint scans, int totalTime, DeviceIds device)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((ushort)202); w.Write((ushort)0); w.Write(totalTime); w.Write(scans);
                w.Write((ushort)1); w.Write((ushort)50); w.Write((ushort)1000);
                w.Write(new byte[32]); w.Write((short)device); w.Write(0u);
                w.Write((short)1); w.Write((short)0); w.Write((ushort)0); w.Write((ushort)0); w.Write(0L);
                for (int i = 0; i < 7 + 12 + 4 + 16; i++) w.Write((short)0);
                w.Write(0u); w.Write(0u);
                for (int i = 0; i < 12; i++) w.Write((short)0);
                w.Write((ushort)0);
            }
            return ms.ToArray();
        }

        // The acquisition parameters: segments and events 1, 2, ... (time window, mode, polarity 0 = positive, 1 = negative,
        // Q1 scan range, MRM channels with their collision energies).
        internal static byte[] Parameters(DeviceIds device,
            params (string name, int start, int end, AcqModes mode, ushort polarity, int q1Start, int q1End, (int q1, int q3, int ce)[] channels)[] events)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(Encoding.ASCII.GetBytes("CTLM3030Parameters".PadRight(64, '\0')));
                w.Write(4u); w.Write(0u);          // compatible version, version
                w.Write((ushort)device);
                w.Write(0); w.Write((ushort)1); w.Write(230000u); w.Write((ushort)1); w.Write((ushort)1); w.Write(0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0);
                w.Write((uint)events.Length + 1);  // next key ID
                w.Write((short)events.Length);
                for (short id = 1; id <= events.Length; id++)
                {
                    var e = events[id - 1];
                    w.Write(0u);                       // event block, version 0
                    w.Write(id); w.Write((uint)id);    // event ID, key ID
                    w.Write(e.name); w.Write(e.start); w.Write(e.end); w.Write((short)e.mode); w.Write(e.polarity);
                    // scan event, version 0: event parameter, scan range, analog tables, survey condition
                    w.Write(0u);
                    EventParam(w, 500);
                    w.Write(e.q1Start); w.Write(e.q1End); w.Write(0); w.Write(0);
                    w.Write(0); for (int i = 0; i < 32; i++) w.Write(0);
                    Analog(w);
                    w.Write(0u); w.Write((ushort)0); for (int i = 0; i < 4; i++) w.Write((short)0);
                    // SIM event, version 1: event parameter, SIM parameter, channels, analog tables
                    w.Write(1u);
                    EventParam(w, 300);
                    w.Write((short)0); w.Write((short)0); w.Write(0);
                    w.Write((short)e.channels.Length);
                    foreach (var ch in e.channels)
                    {
                        w.Write(0u);
                        w.Write(ch.q1); w.Write(ch.q3); w.Write(1000); w.Write(100); w.Write((short)0);
                        w.Write(0);
                        for (int i = 0; i < 32; i++) w.Write(i == 17 ? ch.ce : 0);
                    }
                    Analog(w);
                }
            }
            return ms.ToArray();
        }

        private static void EventParam(BinaryWriter w, int eventTime)
        {
            w.Write(eventTime); w.Write((ushort)1); w.Write((ushort)1); w.Write((short)0); w.Write((short)0);
        }

        private static void Analog(BinaryWriter w)
        {
            for (int i = 0; i < 2; i++) { w.Write(0u); w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0); w.Write((short)0); }
        }
    }
}
