/*
 * Writes a small synthetic MIVILIA run through RawDataRepository. Test data is then read from a
 * real compound file or from a chosen set of streams. Write(path) creates a file holding every
 * known stream and fills it with six loops. The other Write overload takes the streams, loop count
 * and scan spectra from the caller. Each loop adds a scan spectrum, a SIM spectrum and an
 * acquisition status. Logs, final sums, completion and the checksum are written around the loops.
 * The helpers ScanCentroid, SimCentroid and Centroid give the per-loop peak values that tests
 * compare against.
 */
using System;
using System.Linq;
using Calvetix.MIVILIA;
using Calvetix.MIVILIA.DataRepository;
using Calvetix.MIVILIA.Device;
using ComStorage;

namespace Calvetix.MIVILIA.DataRepository.Tests
{
    /// <summary>
    /// Writes a synthetic run into a compound file as the acquisition does: a scan event (1) and a SIM
    /// event (2) in one segment, six loops of 500 ms (or as many as given, with the scan event's spectra given).
    /// Loop k holds scan 2k-1 (event 1, at 500k ms) and scan 2k (event 2, at 500k+250 ms).
    /// </summary>
    internal static class SyntheticRun
    {
        /// <summary>
        /// This is the default loop count for Write(path), giving scans 1 to 12.
        /// </summary>
        public const int Loops = 6;

        /// <summary>
        /// Passing without leaves that one stream out of the set, so a run can be written or read
        /// with one stream missing.
        /// </summary>
        public static StreamSet Streams(StorageFile file, string without = null)
        {
            var set = new StreamSet();
            foreach (var name in StreamSet.GetStreamNameList().Where(x => x != without))
            {
                set.AddStream(file.OpenStream(name), name);
            }
            return set;
        }

        /// <summary>Scan event peaks: m/z 50 at 100k, m/z 69 at 1000+10k, m/z 100 at 500; loop 4 is saturated.</summary>
        public static CentroidSpectrum ScanCentroid(uint k) =>
            Centroid((5000, 100 * k, false), (6900, 1000 + 10 * k, k == 4), (10000, 500, false));

        /// <summary>SIM channels: m/z 69 at 2000+k, m/z 131 at 300.</summary>
        public static CentroidSpectrum SimCentroid(uint k) => Centroid((6900, 2000 + k, false), (13100, 300, false));

        public static void Write(string path)
        {
            // All stream names are created up front so that Streams can open each of them.
            using (var file = StorageFile.Create(path, StreamSet.GetStreamNameList()))
            {
                Write(Streams(file), Loops, ScanCentroid);
            }
        }

        /// <summary>Writes the run into the streams given: `loops` loops whose scan event k holds scanCentroid(k).</summary>
        public static void Write(StreamSet streams, int loops, Func<uint, CentroidSpectrum> scanCentroid)
        {
            using (var repository = new RawDataRepository(streams, false))
            {
                // Run-level data is set before any spectrum: version 1, a method with one scan
                // event and one SIM event, and a base level of 12.5 ± 0.75.
                repository.SetVersion(1);
                repository.SetAcquisitionMethod(Method());
                repository.SetBaseLevelData(new BaseLevelData { BaseLevelAverage = 12.5f, BaseLevelDeviation = 0.75f });
                var preLog = new StatusLogMSNT();
                // Two pre-acquisition entries, at 1000 and 2000 ms, each with an ion-source
                // temperature of 180 (between 179 and 181).
                foreach (var t in new uint[] { 1000, 2000 })
                {
                    preLog.LogItemList.Add(new StatusLogItemMSNT
                    {
                        ElapseTimeMsec = t,
                        ISTemperatureC = new StatusLogData { Average = 180, Maximum = 181, Minimum = 179 }
                    });
                }
                repository.SetPreAcquisitionLog(preLog);
                foreach (var comment in new[] { "start", "ready", "stop" })
                {
                    repository.AddOperationLog(new OperationLogItem { Comment1 = comment });
                }

                // Loop k = 1 gives scan 1 at 500 ms and scan 2 at 750 ms. Loop k = 6 gives scans
                // 11 and 12 at 3000 and 3250 ms.
                for (uint k = 1; k <= loops; k++)
                {
                    // The scan event also carries a three-point profile starting at 5000 in 10-mu
                    // units, with intensities k, 2k and 3k.
                    Add(repository, 2 * k - 1, 1, EventAcqMode.Q1Scan, 500 * k, k, scanCentroid(k),
                        new ScanData { StartMz10Mu = 5000, CountPerDa = 10, Intensities = { k, 2 * k, 3 * k }, IsSaturatedList = { false, false, false } });
                    // The SIM event has no profile points.
                    Add(repository, 2 * k, 2, EventAcqMode.Q1Sim, 500 * k + 250, k, SimCentroid(k), new ScanData());
                    // There is one status per loop at the loop's time, with a monitor temperature
                    // of 200 + k.
                    repository.AddAcquisitionStatus(new MSNTAcquisitionStatus { RetentionTimeMsec = 500 * k, IsMonitorTemperatureC = 200 + k });
                }
                // A single error entry is written at 1500 ms, which is loop 3's time.
                repository.AddErrorLog(new InstrumentErrorInfo { SwErrorCode = 42, RetentionTimeMsec = 1500 });
                // After the last spectrum the remaining calls close the run: final TIC sum,
                // Complete, then the checksum and data size.
                repository.AddFinalSumTIC();
                repository.Complete();
                repository.SetCheckSumAndDataSize();
            }
        }

        private static void Add(RawDataRepository repository, uint scanNo, uint eventNo, EventAcqMode mode, uint rt, uint loop,
            CentroidSpectrum centroid, ScanData profile)
        {
            // LoopRetentionTimeMsec is always the loop's scan-event time. The SIM scan at 500k+250
            // ms therefore records a loop time 250 ms earlier than its own.
            var header = new EventHeader
            {
                ScanNumber = scanNo,
                EventNumber = eventNo,
                LoopEventNumber = eventNo,
                AcqMode = mode,
                LoopNumber = loop,
                LoopRetentionTimeMsec = 500 * loop,
                RetentionTimeMsec = rt,
                TotalIntensity = centroid.GetTIC(),
                BasePeakIntensity = Enumerable.Range(0, centroid.Mz10MuList.Count).Max(i => centroid.GetIntensity(i)),
                IsSaturated = centroid.AccumulatedSaturatedList.Last() > 0
            };
            // The summed TIC is added before the spectrum itself.
            repository.AddSumTIC(centroid, header, 1);
            repository.AddSpectrum(header, centroid, profile, 1);
        }

        private static AcquisitionMethodMIVILIA Method()
        {
            var method = AcquisitionMethodFactoryMIVILIA.Create();
            // Profile output is switched on, matching the profile data that Write stores with each
            // scan spectrum.
            method.InstParam.OutputsProfile = true;
            foreach (var ev in new[] { AcquisitionEventFactoryMIVILIA.CreateScanEvent(), AcquisitionEventFactoryMIVILIA.CreateSIMEvent() })
            {
                ev.StartTimeMsec = 0;
                // Both events span 0 to 600000 ms, which covers every loop written here.
                ev.EndTimeMsec = 600000;
                method.EventList.AddEvent(ev);
            }
            // UpdateEventNo runs after both events are added, so they are numbered in list order.
            method.EventList.UpdateEventNo();
            return method;
        }

        /// <summary>
        /// Peaks are given as m/z in 10-mu units, intensity and a saturated flag.
        /// </summary>
        public static CentroidSpectrum Centroid(params (uint mz10mu, uint intensity, bool saturated)[] peaks)
        {
            var centroid = new CentroidSpectrum();
            uint intensity = 0, saturated = 0;
            foreach (var peak in peaks)
            {
                // Intensity and saturation are stored as running totals, not per-peak values.
                // ScanCentroid(4) gives intensities 400, 1040 and 500, stored as 400, 1440 and
                // 1940, with saturated counts 0, 1 and 1.
                intensity += peak.intensity;
                saturated += peak.saturated ? 1u : 0u;
                centroid.Mz10MuList.Add(peak.mz10mu);
                centroid.AccumulatedIntensityList.Add(intensity);
                centroid.AccumulatedSaturatedList.Add(saturated);
                centroid.AccumulatedDecchiageList.Add(0);
            }
            return centroid;
        }
    }
}
