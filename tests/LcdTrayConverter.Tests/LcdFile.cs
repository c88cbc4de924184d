using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;

namespace LcdTrayConverter.Tests
{
    /// <summary>
    /// Writes a small triple-quad data file through the library's own CompoundFile writer, with the stream
    /// layouts of the 034 tests (TlmRawDataTests, MassParametersTests): MRM event 1 with the transition
    /// 195.1 &gt; 138.1 (CE -20), one record per retention time. The file has no MS processing parameters, so
    /// the converter takes its raw-record path, whose record masses are in hundredths.
    /// </summary>
    internal static class LcdFile
    {
        internal static readonly int[] RetTime = { 0, 6000, 12000, 18000, 24000, 30000 };

        private static void Ints(BinaryWriter w, int count) { for (int i = 0; i < count; i++) w.Write(0); }

        private static void EventParam(BinaryWriter w, int eventTime)
        {
            w.Write(eventTime); w.Write((ushort)1); w.Write((ushort)1); w.Write((short)0); w.Write((short)0);
        }

        private static void Analog(BinaryWriter w)
        {
            for (int i = 0; i < 2; i++) { w.Write(0u); w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0); w.Write((short)0); }
        }

        private static byte[] Parameters()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(Encoding.ASCII.GetBytes("CTLM3030Parameters".PadRight(64, '\0')));
                w.Write(4u); w.Write(0u);
                w.Write((ushort)DeviceIds.MSID_3030);
                w.Write(0); w.Write((ushort)1); w.Write(230000u); w.Write((ushort)1); w.Write((ushort)1); w.Write(0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0);
                w.Write(2u);
                w.Write((short)1);
                // event 1: MRM over the whole run, one channel
                w.Write(0u);
                w.Write((short)1); w.Write(1u);
                w.Write("caffeine"); w.Write(0); w.Write(60000); w.Write((short)AcqModes.MRM); w.Write((ushort)0);
                w.Write(0u); EventParam(w, 500);
                w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); Ints(w, 32); Analog(w);
                w.Write(0u); w.Write((ushort)0); for (int i = 0; i < 4; i++) w.Write((short)0);
                w.Write(1u); EventParam(w, 300);
                w.Write((short)0); w.Write((short)0); w.Write(0);
                w.Write((short)1);
                w.Write(0u); w.Write(1951000); w.Write(1381000); w.Write(1000); w.Write(100); w.Write((short)0); w.Write(0);
                for (int i = 0; i < 32; i++) w.Write(i == 17 ? -20000 : 0);
                Analog(w);
            }
            return ms.ToArray();
        }

        private static byte[] Record(int scanIndex, uint intensity)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                w.Write((uint)RetTime[scanIndex]); w.Write(0u);
                w.Write((ushort)1); w.Write((ushort)0);
                w.Write(0u); w.Write((uint)scanIndex + 1);
                w.Write((byte)AcqModes.MRM); w.Write((byte)0); w.Write((byte)0); w.Write((byte)0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write(0u); w.Write(0u);
                w.Write((byte)0); w.Write(new byte[3]);
                w.Write(1u);
                w.Write(19510u); w.Write(13810u); w.Write(intensity);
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
                w.Write(new byte[32]); w.Write((short)DeviceIds.MSID_3030); w.Write(0u);
                w.Write((short)1); w.Write((short)0); w.Write((ushort)0); w.Write((ushort)0); w.Write(0L);
                for (int i = 0; i < 7 + 12 + 4 + 16; i++) w.Write((short)0);
                w.Write(0u); w.Write(0u);
                for (int i = 0; i < 12; i++) w.Write((short)0);
                w.Write((ushort)0);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// The status log of pump 1 (channel 1), one point every 0.1 min, encoded by the library's own (internal)
        /// ConvertChromato writer as LSSRawDataTests do; its 2D Data Item scales the raw values by 0.01 MPa.
        /// </summary>
        private static void WritePressure(IStorage root, int[] raw)
        {
            IStorage lss = CompoundFile.CreateSubStorage(root, "LSS Raw Data");
            string cf = BitConverter.ToString(BitConverter.GetBytes(0.01)).Replace("-", "");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(lss, "2D Data Item U"), Encoding.Unicode.GetBytes(
                "<DIL><DII><DK>2</DK><CN>1</CN><RDC>1</RDC><DSID>LC.PUMP.1.ST#1</DSID><CF>" + cf +
                "</CF><Axis ID=\"0\"><Unit>MPa</Unit><VF>1</VF></Axis></DII></DIL>"));

            IStream stream = CompoundFile.OpenWriteStream(lss, "StatusLog Ch1");
            Assembly io = typeof(CompoundFile).Assembly;
            Type convertType = io.GetType("Calvetix.LabSolutions.IO.Generic.ConvertChromato", true);
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            object convert = Activator.CreateInstance(convertType, true);
            object cwb = Activator.CreateInstance(convertType.GetNestedType("S_CWBEXT"));
            object[] args = { convert, (short)0, false, stream, cwb, 6000u, 0 };
            io.GetType("Calvetix.LabSolutions.IO.Generic.ConvertChromatoOpen", true)
                .GetMethod("convraw_open_chrmt_write", any).Invoke(null, args);
            cwb = args[4];
            foreach (int value in raw)
            {
                args = new object[] { stream, value, cwb, (byte)0 };
                convertType.GetMethod("convraw_put_chrmt_dt", any).Invoke(convert, args);
                cwb = args[2];
            }
            convertType.GetMethod("convraw_close_chrmt_write", any).Invoke(convert, new[] { stream, cwb });
        }

        /// <summary>
        /// Writes the file; intensities[i] is the MRM count at RetTime[i], and the TIC is 1000 more. With
        /// pressure, the file also holds the pump's status log.
        /// </summary>
        internal static void Write(string path, uint[] intensities, int[]? pressure = null)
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
                    byte[] rec = Record(i, intensities[i]);
                    wi.Write((uint)rec.Length); wi.Write((short)1); wi.Write((short)0);
                    wi.Write((ulong)raw.Length); wi.Write(0u); wi.Write(0u);
                    raw.Write(rec, 0, rec.Length);
                    wt.Write((ulong)(1000 + intensities[i]));
                    wr.Write(RetTime[i]);
                }
            }
            var streams = new Dictionary<string, byte[]>
            {
                { "Status", Status((uint)RetTime.Length, 60000) },
                { "Retention Time", rt.ToArray() },
                { "Spectrum Index", index.ToArray() },
                { "TIC Data", tic.ToArray() },
                { "MS Raw Data", raw.ToArray() },
                { "Mass Parameters", Parameters() },
            };
            CompoundFile.CreateStorage(out IStorage root, path);
            IStorage tlm = CompoundFile.CreateSubStorage(root, "TLM Raw Data");
            foreach (var s in streams)
                CompoundFile.WriteStream(CompoundFile.OpenWriteStream(tlm, s.Key), s.Value);
            // the instrument name that tells the reader this is triple-quad data
            IStorage gumm = CompoundFile.CreateSubStorage(CompoundFile.CreateSubStorage(root, "GUMM_Information"), "GUMMSubStg");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gumm, "SystemInformation"),
                Encoding.Unicode.GetBytes("<SI><SGLI Name=\"LCMS-QP\"><U>LCMS-8050</U></SGLI></SI>"));
            if (pressure != null)
                WritePressure(root, pressure);
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }
    }
}
