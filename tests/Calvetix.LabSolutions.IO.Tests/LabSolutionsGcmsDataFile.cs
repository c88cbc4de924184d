using System;
using System.Text;
using Calvetix.GCMS;
using Calvetix.GCMS.Config;
using Calvetix.LabSolutions.IO.Generic;
using Google.Protobuf;
using LabSolutionsIOExample;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Writes a LabSolutions GC-MS data file (MassType.LabSolGCMSSQ, or LabSolGCMSTQ for "GCMS-TQ") from synthetic
    /// values: the instrument name, the instrument configuration and method ("GUMM_Information/CalvetixGCMS.1":
    /// GUM.CONFIG, GUM.METHOD), the storage "GCMS Raw Data" with its "Mass Parameters" (the 64-byte class-name block
    /// and a version-20 GCMSParameters message), and the empty MS processing storage of every acquired data file.
    /// The raw-data streams go into "GCMS Raw Data" through the rawData callback.
    /// </summary>
    public static class LabSolutionsGcmsDataFile
    {
        /// <summary>Segment 1 (0-1 min): a scan of m/z 50-500; segment 2 (1-2 min): SIM of m/z 69, 131 and 219; each event every 10 s.</summary>
        public static GCMSParameters Parameters()
        {
            var scan = new EscanParam { AnalMode = (int)AcqModes.Scan, Period = 10000, CompName = "scan", LowerLimitMass = 50 * 20, UpperLimitMass = 500 * 20 };
            var sim = new EscanParam { AnalMode = (int)AcqModes.SIM, Period = 10000, CompName = "sim" };
            foreach (uint mz in new uint[] { 69, 131, 219 })
            {
                sim.SimChPrm.Add(new SimChParam { SimMass = mz * 20 });
            }
            var parameters = new GCMSParameters { Version = 20, AcqMode = (int)AcqModes.MixScan };
            parameters.SegmentPrm.Add(new SegmentParam { StartTime = 0, EndTime = 60000, EscanPrm = { scan } });
            parameters.SegmentPrm.Add(new SegmentParam { StartTime = 60000, EndTime = 120000, EscanPrm = { sim } });
            return parameters;
        }

        public static void Write(string path, GCMSParameters parameters, Action<IStorage> rawData = null, string instrument = "GCMS-QP")
        {
            byte[] massParameters = new byte[64];
            Encoding.ASCII.GetBytes("GCMSParameters").CopyTo(massParameters, 0);
            Array.Resize(ref massParameters, 64 + parameters.CalculateSize());
            parameters.ToByteArray().CopyTo(massParameters, 64);

            CompoundFile.CreateStorage(out IStorage root, path);
            MsDataFile.WriteSystemInformation(root, "SI", "GCMS", instrument);
            IStorage gum = CompoundFile.CreateSubStorage(CompoundFile.OpenChildStorage(root, "GUMM_Information"), "CalvetixGCMS.1");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gum, "GUM.CONFIG"), new DetectorMS().ToByteArray());
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(gum, "GUM.METHOD"), new MethodStream { Ms = ByteString.CopyFrom(massParameters) }.ToByteArray());
            IStorage raw = CompoundFile.CreateSubStorage(root, "GCMS Raw Data");
            CompoundFile.WriteStream(CompoundFile.OpenWriteStream(raw, "Mass Parameters"), massParameters);
            rawData?.Invoke(raw);
            CompoundFile.CloseStorage(CompoundFile.CreateSubStorage(root, "Mass Data Processing"));
            CompoundFile.CommitStorage(root);
            CompoundFile.CloseStorage(root);
        }
    }
}
