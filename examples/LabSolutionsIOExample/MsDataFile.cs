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
            var raw = new MemoryStream();
            var index = new MemoryStream();
            var tic = new MemoryStream();
            var rt = new MemoryStream();
            using (var wi = new BinaryWriter(index))
            using (var wt = new BinaryWriter(tic))
            using (var wr = new BinaryWriter(rt))
            {
                for (int i = 0; i < RetTime.Length; i++)
                {
                    byte[] rec = Record(i);
                    wi.Write((uint)rec.Length); wi.Write(Event[i]); wi.Write((short)0);
                    wi.Write((ulong)raw.Length); wi.Write(0u); wi.Write(0u);
                    raw.Write(rec, 0, rec.Length);
                    wt.Write((ulong)(30 * (i + 1)));
                    wr.Write(RetTime[i]);
                }
            }
            var streams = new Dictionary<string, byte[]>
            {
                { "Status", Status((uint)RetTime.Length, 120000) },
                { "Retention Time", rt.ToArray() },
                { "Spectrum Index", index.ToArray() },
                { "TIC Data", tic.ToArray() },
                { "MS Raw Data", raw.ToArray() },
                { "Mass Parameters", Parameters() },
            };
            CompoundFile.CreateStorage(out IStorage root, path);
            IStorage gumm = CompoundFile.CreateSubStorage(CompoundFile.CreateSubStorage(root, "GUMM_Information"), "GUMMSubStg");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gumm, "SystemInformation"),
                Encoding.Unicode.GetBytes("<SystemInformation><SGLI Name=\"LCMS-QP\"><U>LCMS-8050</U></SGLI></SystemInformation>"));
            IStorage tlm = CompoundFile.CreateSubStorage(root, "TLM Raw Data");
            foreach (var s in streams)
            {
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(tlm, s.Key), s.Value);
            }
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }

        // A scan record (format 202): times, event, scan number, mode, then the Q1 and Q3 scan ranges (hundredths of m/z)
        // and the intensities.
        private static byte[] Record(int i)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((uint)RetTime[i]); w.Write(0u);
                w.Write((ushort)Event[i]); w.Write((ushort)0);
                w.Write(0u); w.Write((uint)i + 1);
                w.Write((byte)Mode[Event[i] - 1]); w.Write((byte)0); w.Write((byte)0); w.Write((byte)0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write(0u); w.Write(0u);
                w.Write((byte)0); w.Write(new byte[3]);
                w.Write(3u);
                w.Write(10000u); w.Write(10200u); w.Write(10000u); w.Write(10200u);
                w.Write((uint)(10 * (i + 1))); w.Write(5u); w.Write((uint)(20 * (i + 1)));
            }
            return ms.ToArray();
        }

        private static byte[] Status(uint scans, int totalTime)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((ushort)202); w.Write((ushort)0); w.Write(totalTime); w.Write(scans);
                w.Write((ushort)1); w.Write((ushort)50); w.Write((ushort)1000);
                w.Write(new byte[32]); w.Write((short)DeviceIds.MSID_8050); w.Write(0u);
                w.Write((short)1); w.Write((short)0); w.Write((ushort)0); w.Write((ushort)0); w.Write(0L);
                for (int i = 0; i < 7 + 12 + 4 + 16; i++) w.Write((short)0);
                w.Write(0u); w.Write(0u);
                for (int i = 0; i < 12; i++) w.Write((short)0);
                w.Write((ushort)0);
            }
            return ms.ToArray();
        }

        // The acquisition parameters: segments and events (time window, mode, polarity 0 = positive, 1 = negative).
        private static byte[] Parameters()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(Encoding.ASCII.GetBytes("CTLM3030Parameters".PadRight(64, '\0')));
                w.Write(4u); w.Write(0u);          // compatible version, version
                w.Write((ushort)DeviceIds.MSID_8050);
                w.Write(0); w.Write((ushort)1); w.Write(230000u); w.Write((ushort)1); w.Write((ushort)1); w.Write(0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0);
                w.Write(4u);                       // next key ID
                w.Write((short)3);                 // events
                ParamEvent(w, 1, "Q3 scan", 0, 60000, Mode[0], 0);
                ParamEvent(w, 2, "precursor ion scan", 0, 60000, Mode[1], 1);
                ParamEvent(w, 3, "neutral loss scan", 60000, 120000, Mode[2], 0);
            }
            return ms.ToArray();
        }

        private static void ParamEvent(BinaryWriter w, short id, string name, int start, int end, AcqModes acqMode, ushort polarity)
        {
            w.Write(0u);                       // event block, version 0
            w.Write(id); w.Write((uint)id);    // event ID, key ID
            w.Write(name); w.Write(start); w.Write(end); w.Write((short)acqMode); w.Write(polarity);
            // scan event, version 0: event parameter, scan range, analog tables, survey condition
            w.Write(0u);
            EventParam(w, 500);
            w.Write(1000000); w.Write(1020000); w.Write(0); w.Write(0);
            w.Write(0); for (int i = 0; i < 32; i++) w.Write(0);
            Analog(w);
            w.Write(0u); w.Write((ushort)0); for (int i = 0; i < 4; i++) w.Write((short)0);
            // SIM event, version 1: event parameter, SIM parameter, no channels, analog tables
            w.Write(1u);
            EventParam(w, 300);
            w.Write((short)0); w.Write((short)0); w.Write(0);
            w.Write((short)0);
            Analog(w);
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
