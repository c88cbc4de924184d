using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Method;
using LabSolutionsIOExample;

namespace LcdTrayConverter.Tests
{
    /// <summary>
    /// Writes a small triple-quad data file through the library's own CompoundFile writer and the 034 example's
    /// MsDataFile: MRM event 1 with the transition 195.1 &gt; 138.1 (CE -20), one record per retention time. The
    /// file has no MS processing parameters, so the converter takes its raw-record path, whose record masses are
    /// in hundredths. WriteProcessed makes one that carries them, saved into it by the library itself.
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

        /// <summary>
        /// Writes a file whose scans take turns between two MRM events, caffeine 195.0877 &gt; 138.0662 (event 1,
        /// CE -20) and acetaminophen 152.0706 &gt; 110.0600 (event 2, CE -15), with intensities[i] the count at
        /// RetTime[i]; the records hold the masses in hundredths, while the library reports the set masses at the
        /// instrument's precision (0.05). The file starts with the (empty) processing
        /// storage, file property and audit trail of an LCMS data file; the library then loads it under a method
        /// whose compound table names both transitions and saves it, which writes the method's processing into it.
        /// </summary>
        internal static void WriteProcessed(string path, string methodPath, uint[] intensities)
        {
            CompoundFile.CreateStorage(out IStorage root, path);
            MsDataFile.WriteTlm(root, RetTime, 60000, DeviceIds.MSID_3030,
                MsDataFile.Parameters(DeviceIds.MSID_3030,
                    ("caffeine", 0, 60000, AcqModes.MRM, 0, 0, 0, new[] { (1950877, 1380662, -20000) }),
                    ("acetaminophen", 0, 60000, AcqModes.MRM, 0, 0, 0, new[] { (1520706, 1100600, -15000) })),
                i => (i % 2 == 0
                    ? MsDataFile.Record(RetTime[i], 1, i + 1, AcqModes.MRM, 1, 19509, 13807, intensities[i])
                    : MsDataFile.Record(RetTime[i], 2, i + 1, AcqModes.MRM, 1, 15207, 11006, intensities[i]), (short)(1 + i % 2), 0UL));
            MsDataFile.WriteSystemInformation(root, "SI");
            CompoundFile.CreateSubStorage(root, "Mass Data Processing");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(root, "File Property"), new byte[0]);
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(CompoundFile.CreateSubStorage(root, "Audit Trail"), "Audit Trail Property"), new byte[0]);
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);

            // the method, an LCMS-8050 one as MassDataProcJobTests makes it, and its compound table
            CompoundFile.CreateStorage(out root, methodPath);
            MsDataFile.WriteSystemInformation(root, "SI");
            CompoundFile.CreateSubStorage(root, "Mass Data Processing");
            CompoundFile.CreateSubStorage(root, "Audit Trail");
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
            var method = new MethodObject();
            Check(method.IO.LoadMethod(methodPath));
            Check(method.MS.SetCompoundTable(new List<MassCompoundTable>
            {
                new MassCompoundTable { IdNo = 1, KeyId = 1, GroupNo = 1, Name = "Caffeine", EventNo = 1, StartMass = 1950877, EndMass = 1380662, Rt = 12000 },
                new MassCompoundTable { IdNo = 2, KeyId = 2, GroupNo = 1, Name = "Acetaminophen", EventNo = 2, StartMass = 1520706, EndMass = 1100600, Rt = 18000 },
            }, -1));
            Check(method.IO.SaveMethod());
            method.IO.Close();

            var io = new IoModuleObject();
            Check(io.IO.LoadMethod(methodPath));
            Check(io.IO.LoadData(path));
            Check(io.IO.SaveData("processing"));
            io.Dispose();
        }

        private static void Check(IoModuleResult result)
        {
            if (result != IoModuleResult.S_OK)
                throw new InvalidOperationException(result.ToString());
        }
    }
}
