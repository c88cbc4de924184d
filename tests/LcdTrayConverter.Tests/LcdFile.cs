using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using LabSolutionsIOExample;

namespace LcdTrayConverter.Tests
{
    /// <summary>
    /// Writes a small triple-quad data file through the library's own CompoundFile writer and the 034 example's
    /// MsDataFile: MRM event 1 with the transition 195.1 &gt; 138.1 (CE -20), one record per retention time. The
    /// file has no MS processing parameters, so the converter takes its raw-record path, whose record masses are
    /// in hundredths.
    /// </summary>
    internal static class LcdFile
    {
        internal static readonly int[] RetTime = { 0, 6000, 12000, 18000, 24000, 30000 };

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
            CompoundFile.CreateStorage(out IStorage root, path);
            MsDataFile.WriteTlm(root, RetTime, 60000, DeviceIds.MSID_3030,
                MsDataFile.Parameters(DeviceIds.MSID_3030, ("caffeine", 0, 60000, AcqModes.MRM, 0, 0, 0, new[] { (1951000, 1381000, -20000) })),
                i => (MsDataFile.Record(RetTime[i], 1, i + 1, AcqModes.MRM, 1, 19510, 13810, intensities[i]), (short)1, (ulong)(1000 + intensities[i])));
            // the instrument name that tells the reader this is triple-quad data
            MsDataFile.WriteSystemInformation(root, "SI");
            if (pressure != null)
                WritePressure(root, pressure);
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }
    }
}
