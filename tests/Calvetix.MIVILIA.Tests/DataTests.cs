/*
 * Tests the MIVILIA data types from acquired values to what is displayed or sent. Scan profiles
 * and SIM channels are turned into centroid spectra. The EventHeader passed in comes back with
 * base peak, total intensity and saturation filled in. Centroid spectra are replicated from a
 * server wrapper to a client wrapper as bytes. Peak monitor readings are placed into event slots,
 * trimmed to their window, and searched for a peak top and a centroid. Profiles are Gaussian peaks
 * with sigma 0.15 u, sampled on a fixed m/z grid, so the expected m/z and intensities follow
 * directly from the formulas.
 */
using System;
using System.Linq;
using Calvetix.MIVILIA.Debugger;
using Calvetix.MIVILIA.Device;
using NUnit.Framework;

namespace Calvetix.MIVILIA.Tests
{
    [TestFixture]
    public class DataTests
    {
        /// <summary>
        /// Logging is put into test mode once, before any test in the fixture runs.
        /// </summary>
        [OneTimeSetUp]
        public void Setup() => DebugLog.IsLoggerTestMode = true;

        // A profile from 50 u to 300 u at 10 points per Da with Gaussian peaks at 69 u and 219 u.
        private static ScanData MakeProfile()
        {
            // 2501 points, from 50.0 to 300.0 in steps of 0.1 u.
            var scan = new ScanData { StartMz10Mu = 5000, EndMz10Mu = 30000, CountPerDa = 10 };
            for (int i = 0; i <= 2500; i++)
            {
                double mz = 50 + i * 0.1;
                // The peak at 69 u has height 10000 and the one at 219 u has height 4000. Each is
                // sampled in the 0.1 u grid, so the larger peak gives the base peak.
                double y = 10000 * Math.Exp(-Math.Pow((mz - 69) / 0.15, 2) / 2) + 4000 * Math.Exp(-Math.Pow((mz - 219) / 0.15, 2) / 2);
                scan.Intensities.Add((uint)Math.Round(y));
                scan.IsSaturatedList.Add(false);
            }
            return scan;
        }

        [Test]
        public void ScanProfile_DecodesToCentroidsAndChromatogramValues()
        {
            var acqEvent = AcquisitionEventFactoryMIVILIA.CreateScanEvent();
            // The event's scan range matches the profile's 50 to 300 u.
            acqEvent.ScanEvent.StartMz00001Unit = MzConverter.To10000u(50);
            acqEvent.ScanEvent.EndMz00001Unit = MzConverter.To10000u(300);
            var header = new EventHeader();

            // A base level of 0 with deviation 1 leaves intensities uncorrected. The header passed
            // in is filled during this call and checked below.
            var centroid = MakeProfile().GetCentroidSpectrum(new BaseLevelData { BaseLevelAverage = 0, BaseLevelDeviation = 1 }, acqEvent, header, 0);

            // 6800 to 7000 and 21800 to 22000 bracket 69 and 219 u by ±1 u. Each should hold
            // exactly one centroid.
            var big = centroid.MzRangeToIndices(6800, 7000);
            var small = centroid.MzRangeToIndices(21800, 22000);
            Assert.That(big, Has.Count.EqualTo(1));
            Assert.That(small, Has.Count.EqualTo(1));
            Assert.That((int)centroid.Mz10MuList[big[0]], Is.EqualTo(6900).Within(10));
            Assert.That(centroid.GetIntensity(big[0]), Is.GreaterThan(centroid.GetIntensity(small[0])));
            Assert.That(header.BasePeakIntensity, Is.EqualTo(centroid.GetIntensity(big[0])));
            Assert.That(header.TotalIntensity, Is.EqualTo(centroid.GetTIC()));
            Assert.That(header.IsSaturated, Is.False);
            // 20000 to 25000 (200 to 250 u) contains only the 219 u peak, so the BPC equals its
            // intensity.
            var (bpc, saturated) = centroid.GetBPC(20000, 25000);
            Assert.That(bpc, Is.EqualTo(centroid.GetIntensity(small[0])));
            Assert.That(saturated, Is.False);
        }

        [Test]
        public void ScanProfile_AtTwentyPointsPerDa_GivesThePeaksMz()
        {
            var acqEvent = AcquisitionEventFactoryMIVILIA.CreateScanEvent();
            acqEvent.ScanEvent.StartMz00001Unit = MzConverter.To10000u(50);
            acqEvent.ScanEvent.EndMz00001Unit = MzConverter.To10000u(300);
            var scan = new ScanData { StartMz10Mu = 5000, EndMz10Mu = 30000, CountPerDa = 20 };
            // 5001 points at 0.05 u cover the same 50 to 300 u at 20 points per Da.
            for (int i = 0; i <= 5000; i++)
            {
                scan.Intensities.Add((uint)Math.Round(10000 * Math.Exp(-Math.Pow((50 + i * 0.05 - 69) / 0.15, 2) / 2)));
                scan.IsSaturatedList.Add(false);
            }

            var centroid = scan.GetCentroidSpectrum(new BaseLevelData { BaseLevelAverage = 0, BaseLevelDeviation = 1 }, acqEvent, new EventHeader(), 0);

            // Exactly one centroid must come out, at 69 u within 0.1 u.
            Assert.That(centroid.Mz10MuList.Select(x => (int)x), Is.EqualTo(new[] { 6900 }).Within(10));
        }

        [Test]
        public void SimData_DecodesEveryChannel()
        {
            var sim = new SimData();
            sim.ChannelDataList.Add(new SimCh { Q1Mz10Mu = 6900, Intensity = 500 });
            sim.ChannelDataList.Add(new SimCh { Q1Mz10Mu = 21900, Intensity = 1500, IsSaturated = true });
            var header = new EventHeader();

            var centroid = sim.GetCentroidSpectrum(0, header);

            Assert.That(centroid.Mz10MuList, Is.EqualTo(new uint[] { 6900, 21900 }));
            // 500 + 1500 = 2000.
            Assert.That(centroid.GetTIC(), Is.EqualTo(2000));
            Assert.That(centroid.IsSaturatedIntensity(1), Is.True);
            Assert.That(header.BasePeakIntensity, Is.EqualTo(1500));
            // One saturated channel is enough to mark the header saturated.
            Assert.That(header.IsSaturated, Is.True);
        }

        [Test]
        public void Replication_SpectraSetOnTheServerReachTheClient()
        {
            var sim = new SimData();
            sim.ChannelDataList.Add(new SimCh { Q1Mz10Mu = 6900, Intensity = 500 });
            // The spectrum is stored for GRAPH1 with event number 2. Both must survive the trip to
            // the client.
            var spectra = new CentroidSpectrumDisplayData { EventNoGraph1 = 2 };
            spectra.SetSpectrum((int)PortType.GRAPH1, sim.GetCentroidSpectrum(0, new EventHeader()));
            var server = new ReplicationServerToClientRawDataWrapper();
            var client = new ReplicationServerToClientRawDataWrapper();

            server.SetLatestCentroidSpectra(spectra);
            // The client gets only the bytes the server serialized, not the objects themselves.
            client.ParseFromByteArray(server.SerializeToByteArray());

            Assert.That(client.GetCentroidSpectrumDisplayData().GetSpectrum((int)PortType.GRAPH1), Is.EqualTo(spectra.CentroidGraph1));
            Assert.That(client.GetCentroidSpectrumDisplayData().GetActualEventNo((int)PortType.GRAPH1), Is.EqualTo(2));
            // After the reset, the server's GRAPH1 spectrum holds no data.
            server.ResetSpectrumList();
            Assert.That(server.GetCentroidSpectrumDisplayData().CentroidGraph1.HasData(), Is.False);
        }

        [Test]
        public void PeakMonitorData_FindsPeakTopAndCentroidInEachEventSlot()
        {
            // Window 66.50-71.50 u measured from 56.50 u (front margin 10 u) to 72.50 u (behind
            // margin 1 u) at 10 points per Da, with a peak at 69.00 u.
            var data = new PeakMonitorData { StartMz10Mu = 5650, EndMz10Mu = 7250, FrontMzMargin10Mu = 1000, BehindMzMargin10Mu = 100, MeasurementPointPerMass = 10, MeasurementPoint = 161 };
            // 161 points cover 56.5 to 72.5 u at 0.1 u, with a peak of height 8000 at 69 u.
            for (int i = 0; i < 161; i++)
                data.IntensityList.Add((uint)Math.Round(8000 * Math.Exp(-Math.Pow((56.5 + i * 0.1 - 69) / 0.15, 2) / 2)));
            var set = new PeakMonitorDataSetMSNT { Header = new PeakMonitorDataHeader { EventNo = 1 } };
            // The event data carries EventNo 2, so it goes into slot 1 and slot 0 stays empty.
            set.EventList.Add(new PeakMonitorEventData { EventHeader = new PeakMonitorEventDataHeader { EventNo = 2 }, Data = data });

            var monitor = new PeakMonitorDataMSNTWrapper(set, new BaseLevelData { BaseLevelAverage = 1, BaseLevelDeviation = 1 }, false);

            Assert.That(monitor.HasAnyValidSpectra, Is.True);
            Assert.That(monitor.Data[0].ProfileIntensityList, Is.Empty);
            var slot = monitor.Data[1];
            // The front margin removes 100 points and the behind margin removes 10, leaving 161 -
            // 110 = 51. That matches the 66.5 to 71.5 u window at 10 points per Da.
            Assert.That(slot.ProfileIntensityList, Has.Length.EqualTo(51));
            Assert.That(slot.MaxPeakTopProfile.Mz, Is.EqualTo(69.0).Within(0.001));
            Assert.That(slot.NearestTargetCentroid.Mz, Is.EqualTo(69.0).Within(0.1));

            set.EventList[0].EventHeader.EventNo = 9;
            // With event number 9 the wrapper throws instead of placing the data.
            Assert.Throws<IndexOutOfRangeException>(() => new PeakMonitorDataMSNTWrapper(set, new BaseLevelData(), false));
        }

        [Test]
        public void PeakMonitorData_ReadsASingleMzWindowAgain()
        {
            // Start and end at 69.00 u: the points have no m/z axis, and the same reading arrives twice.
            var data = new PeakMonitorData { StartMz10Mu = 6900, EndMz10Mu = 6900, MeasurementPointPerMass = 10, MeasurementPoint = 3, IntensityList = { 10, 20, 30 } };
            var slot = new PeakMonitorDataSetMSNTWrapper();

            // The same reading is set twice. The slot must hold it once, not append it.
            slot.SetByteString(Google.Protobuf.MessageExtensions.ToByteString(data), new BaseLevelData(), false);
            slot.SetByteString(Google.Protobuf.MessageExtensions.ToByteString(data), new BaseLevelData(), false);

            Assert.That(slot.ProfileIntensityList, Is.EqualTo(new uint[] { 10, 20, 30 }));
        }
    }
}
