using System.IO;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using ComStorage;
using OpenMcdf;

namespace Calvetix.SYLEDOR.RawDataRepository.Tests
{
    /// <summary>
    /// A synthetic acquisition written the way the acquisition side feeds the repository: 10 loops,
    /// 200 ms apart, each with a positive scan event 1 (profile saved) at the loop start and a
    /// negative scan event 2 100 ms later. Scan s = 2 * (loop - 1) + event. Each centroid has peaks
    /// at m/z 100 (100 x loop), 200 (1000 x event) and 300 (10); the m/z 200 peak of loop 5,
    /// event 1 (scan 9) is saturated. Profiles of event 1 hold loop x (1, 2, 3) from m/z 100.
    /// </summary>
    internal static class SyntheticRun
    {
        public const int Loops = 10;

        public static uint ScanNo(uint loop, uint eventNo) => 2 * (loop - 1) + eventNo;

        public static uint RetentionTime(uint loop, uint eventNo) => loop * 200 + (eventNo - 1) * 100;

        public static uint Tic(uint loop, uint eventNo) => 100 * loop + 1000 * eventNo + 10;

        public static AcquisitionMethod Method()
        {
            var method = AcquisitionMethodFactory.Create();
            var scan = AcquisitionEventFactory.CreateScanEvent(Polarity.Positive);
            scan.ScanEvent.SavesProfile = true;
            method.EventList.AddEvent(scan);
            method.EventList.AddEvent(AcquisitionEventFactory.CreateScanEvent(Polarity.Negative));
            return method;
        }

        public static CentroidSpectrum Centroid(uint loop, uint eventNo)
        {
            var centroid = new CentroidSpectrum();
            uint total = 0, saturated = 0;
            foreach (var (mz10mu, intensity) in new[] { (10000u, 100 * loop), (20000u, 1000 * eventNo), (30000u, 10u) })
            {
                total += intensity;
                saturated += loop == 5 && eventNo == 1 && mz10mu == 20000 ? 1u : 0u;
                centroid.Mz10MuList.Add(mz10mu);
                centroid.AccumulatedIntensityList.Add(total);
                centroid.AccumulatedSaturatedList.Add(saturated);
                centroid.AccumulatedDecchiageList.Add(0);
            }
            return centroid;
        }

        /// <summary>Writes the whole run through the writer interface.</summary>
        public static void Write(IRawDataRepositoryWriter writer)
        {
            writer.SetVersion(1);
            writer.SetConfig(new InstrumentConfiguration { Version = Version.Version2 });
            writer.SetAcquisitionMethod(Method());
            writer.SetAcquisitionInterfaceParameter(AcquisitionInterfaceParamFactory.Create());
            writer.SetTuningCondition(new TuningParameter());
            writer.SetBaseLevelIntensity(12.5f);
            for (uint loop = 1; loop <= Loops; loop++)
            {
                writer.AddAcquisitionStatus(new CoMSAcquisitionStatus { RetentionTimeMsec = loop * 200, NebulisingGasMonitorFlowLmin = 1.5f * loop });
                for (uint eventNo = 1; eventNo <= 2; eventNo++)
                {
                    var header = new EventHeader
                    {
                        LoopNumber = loop,
                        LoopRetentionTimeMsec = loop * 200,
                        EventNumber = eventNo,
                        LoopEventNumber = eventNo,
                        ScanNumber = ScanNo(loop, eventNo),
                        RetentionTimeMsec = RetentionTime(loop, eventNo),
                        TotalIntensity = Tic(loop, eventNo),
                        BasePeakIntensity = 1000 * eventNo,
                    };
                    var profile = new ScanData();
                    if (eventNo == 1)
                    {
                        profile.StartMz10Mu = 10000;
                        profile.Intensities.AddRange(new[] { loop, 2 * loop, 3 * loop });
                        profile.IsSaturatedList.AddRange(new[] { false, false, false });
                    }
                    var centroid = Centroid(loop, eventNo);
                    writer.AddSumTIC(centroid, header, 1);
                    writer.AddSpectrum(header, centroid, profile, 1);
                }
            }
            writer.AddFinalSumTIC();
            writer.AddErrorLog(new InstrumentErrorInfo { SwErrorCode = 7, RetentionTimeMsec = 600 });
            for (uint i = 1; i <= 3; i++)
            {
                writer.AddOperationLog(new OperationLogItem { RtMsec = 100 * i, Comment1 = "op" + i });
            }
            writer.SetCheckSumAndDataSize();
            writer.Complete();
        }

        /// <summary>
        /// Creates the 21 named streams of a repository in a compound file. They are all created
        /// before any is opened for writing: an OpenMcdf stream kept open while a sibling is
        /// created writes back a stale directory entry that unlinks the sibling.
        /// </summary>
        public static StreamSet CreateStreams(Storage storage)
        {
            foreach (var name in StreamSet.GetStreamNameList())
            {
                storage.CreateStream(name).Dispose();
            }
            return OpenStreams(storage);
        }

        /// <summary>Opens every stream found in a compound file under its own name.</summary>
        public static StreamSet OpenStreams(Storage storage)
        {
            var streamSet = new StreamSet();
            foreach (var entry in storage.EnumerateEntries().Where(x => x.Type == EntryType.Stream))
            {
                streamSet.AddStream(new ManagedIStream(storage.OpenStream(entry.Name)), entry.Name);
            }
            return streamSet;
        }

        /// <summary>Writes the run into a new compound file at path.</summary>
        public static void WriteFile(string path)
        {
            using (var root = RootStorage.Create(path))
            {
                Write(new FileRepository(CreateStreams(root), isReadMode: false));
            }
        }

        /// <summary>A writer over in-memory streams.</summary>
        public static FileRepository InMemory(out StreamSet streamSet)
        {
            streamSet = new StreamSet();
            foreach (var name in StreamSet.GetStreamNameList())
            {
                streamSet.AddStream(new ManagedIStream(new MemoryStream()), name);
            }
            return new FileRepository(streamSet, isReadMode: false);
        }
    }
}
