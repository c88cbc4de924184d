/*
 * Copies a stream's bytes into unmanaged memory and passes them to a native reader, which returns
 * a file id. The code then reads named attributes and datasets from that id into public fields.
 * Most reads go through GetAttribute, Read1DData or Read2DData, which throw
 * InvalidOperationException when the native call returns a negative value or reports exists == -1.
 * Acqmode and AutoMsmsEvent decide which optional datasets are read. The finally block closes the
 * id and then frees the buffer, so both stay valid until every read is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    internal class TlmCompressedDataContents
    {
        [DllImport("CompressedTLMRawDataReader.dll",
            CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern long SetBinaryImage(IntPtr binary, UInt32 size);
        [DllImport("CompressedTLMRawDataReader.dll",
            CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetAttribute(long file_id, string name, out int attributeValue, out int exists);
        [DllImport("CompressedTLMRawDataReader.dll",
            CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int Get1DimensionSize(long file_id, string name, out ulong x, out int exists);
        [DllImport("CompressedTLMRawDataReader.dll",
            CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int Get2DimensionSize(long file_id, string name, out ulong x, out ulong y, out int exists);
        [DllImport("CompressedTLMRawDataReader.dll",
            CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ReadData(long file_id, string name, IntPtr buffer, out int exists);
        [DllImport("CompressedTLMRawDataReader.dll",
            CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int CloseFile(long file_id);

        public int Q1Start;
        public int Q1End;
        public int Q3Start;
        public int Q3End;
        public List<int> RetentionTime = new List<int>();
        public List<Sim_mz> SimMzList = new List<Sim_mz>();
        public List<List<int>> RawSignal = new List<List<int>>();
        public int Acqmode { get; private set; }
        public int AutoMsmsEvent { get; private set; }
        public int Polarity { get; private set; }
        public int? IfStatus { get; set; }
        public List<int> IfStatusList { get; set; }
        public List<int> DependentConditionList { get; set; }
        public List<int> PrecursorPlaceList { get; set; }
        public List<int> DependentPrecursorList { get; set; }

        public TlmCompressedDataContents(IStream stream)
        {
            byte[] tlm = CompoundFile.ReadStream(stream);
            // This unmanaged copy is freed only in the finally block, after CloseFile, so it
            // outlives every read made through fileId.
            IntPtr ptr = Marshal.AllocHGlobal(tlm.Length);
            Marshal.Copy(tlm, 0, ptr, tlm.Length);
            long fileId = SetBinaryImage(ptr, (UInt32)tlm.Length);
            tlm = null;
            // A negative id means no file was opened, so only the buffer needs freeing before the
            // throw.
            if (fileId < 0)
            {
                Marshal.FreeHGlobal(ptr);
                throw new InvalidOperationException();
            }

            try
            {
                Acqmode = GetAttribute(fileId, "Acqmode");
                AutoMsmsEvent = GetAttribute(fileId, "AutoMSMSEvent");
                Polarity = GetAttribute(fileId, "Polarity");

                int ifStatus;
                int ifStatusExists;
                // IfStatus is read as a scalar attribute when it exists (exists == 1). Otherwise
                // it is read from the /IfStatus 1-D dataset, so exactly one of IfStatus and
                // IfStatusList gets set.
                if (GetAttribute(fileId, "IfStatus", out ifStatus, out ifStatusExists) < 0)
                { throw new InvalidOperationException(); }
                if (ifStatusExists == 1) { IfStatus = ifStatus; }
                else { IfStatusList = Read1DData(fileId, "/IfStatus").ToList(); }

                // The three dependent lists are read only when AutoMsmsEvent is 3; otherwise they
                // stay null.
                if (3 == AutoMsmsEvent)
                {
                    DependentConditionList = Read1DData(fileId, "/DependentCondition").ToList();
                    PrecursorPlaceList = Read1DData(fileId, "/PrecursorPlace").ToList();
                    DependentPrecursorList = Read1DData(fileId, "/DependentPrecursor").ToList();
                }

                // For Acqmode 15, 13 or 11, each /Mz row supplies Q1 from column 0 and Q3 from
                // column 1. Other modes read the four scan-range attributes instead and leave
                // SimMzList empty.
                if (Acqmode == 15 || Acqmode == 13
                    || Acqmode == 11)
                {
                    List<List<int>> mz = Read2DData(fileId, "/Mz");
                    for (int k = 0; k < mz.Count; k++)
                    {
                        Sim_mz sim_mz = new Sim_mz();
                        sim_mz.Q1 = mz[k][0];
                        sim_mz.Q3 = mz[k][1];
                        SimMzList.Add(sim_mz);
                    }
                }
                else
                {
                    Q1Start = GetAttribute(fileId, "Q1ScanStartMz");
                    Q1End = GetAttribute(fileId, "Q1ScanEndMz");
                    Q3Start = GetAttribute(fileId, "Q3ScanStartMz");
                    Q3End = GetAttribute(fileId, "Q3ScanEndMz");
                }

                // /Time and /Signal are read in every mode and replace the initial empty lists.
                RetentionTime = Read1DData(fileId, "/Time").ToList();
                RawSignal = Read2DData(fileId, "/Signal");
            }
            finally
            {
                // The native file is closed before its backing image memory is released.
                CloseFile(fileId);
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Only a negative return or exists == -1 throws; any other exists value returns val as
        /// read.
        /// </summary>
        private int GetAttribute(long file_id, string name)
        {
            int val, exists;
            if (GetAttribute(file_id, name, out val, out exists) < 0 || exists == -1)
            {
                throw new InvalidOperationException();
            }
            return val;
        }

        private int[] Read1DData(long file_id, string name)
        {
            ulong x;
            int exists;
            if (Get1DimensionSize(file_id, name, out x, out exists) < 0 || exists == -1)
            {
                throw new InvalidOperationException();
            }
            // Caps x so the 4 * x byte count fits in an int. int.MaxValue / 4 is 536870911, so the
            // largest allowed x gives 2147483644 bytes.
            if (x > (ulong)(int.MaxValue / 4))
            {
                throw new InvalidOperationException();
            }
            IntPtr ptr = Marshal.AllocHGlobal(4 * (int)x);
            // The buffer is freed before the throw so a failed read does not leave it allocated.
            if (ReadData(file_id, name, ptr, out exists) < 0 || exists == -1)
            {
                Marshal.FreeHGlobal(ptr);
                throw new InvalidOperationException();
            }
            // Each element is a 4-byte int, which matches the 4 * x bytes allocated and filled
            // above.
            int[] data = new int[x];
            Marshal.Copy(ptr, data, 0, data.Length);
            Marshal.FreeHGlobal(ptr);
            return data;
        }

        private List<List<int>> Read2DData(long file_id, string name)
        {
            ulong x;
            ulong y;
            int exists;
            if (Get2DimensionSize(file_id, name, out x, out y, out exists) < 0 || exists == -1)
            {
                throw new InvalidOperationException();
            }
            // Rejects either dimension above int.MaxValue / 4. When y is nonzero, it also rejects
            // any x above that limit divided by y, so 4 * x * y still fits in an int; for example,
            // y = 1000 allows x up to 536870. With y = 0 the product is 0.
            if (x > (ulong)(int.MaxValue / 4) || y > (ulong)(int.MaxValue / 4)
                || (y != 0 && x > (ulong)(int.MaxValue / 4) / y))
            {
                throw new InvalidOperationException();
            }
            IntPtr ptr = Marshal.AllocHGlobal(4 * (int)x * (int)y);
            if (ReadData(file_id, name, ptr, out exists) < 0 || exists == -1)
            {
                Marshal.FreeHGlobal(ptr);
                throw new InvalidOperationException();
            }
            // The native buffer is read as one flat array of x * y ints before being split into
            // rows.
            int[] data = new int[(int)x * (int)y];
            Marshal.Copy(ptr, data, 0, data.Length);
            Marshal.FreeHGlobal(ptr);
            List<List<int>> res = new List<List<int>>();
            // Builds x rows of y ints each; x = 0 or y = 0 gives no rows or empty rows.
            for (int i = 0; i < (int)x; i++)
            {
                List<int> list = new List<int>();
                for (int k = 0; k < (int)y; k++)
                {
                    // The layout is row-major: element (i, k) is at k + i * y, so with y = 3 row 1
                    // takes data[3], data[4] and data[5].
                    list.Add(data[k + i * (int)y]);
                }
                res.Add(list);
            }
            return res;
        }
    }
}
