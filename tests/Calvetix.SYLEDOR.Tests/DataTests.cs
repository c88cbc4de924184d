/*
 * Tests the SYLEDOR spectrum pipeline on synthetic data. Gaussian-peak profiles are turned into
 * centroid spectra, which also fill the event header's total and base peak intensity. The tests
 * also encode and decode spectra, centroid SIM channels and peak monitor data, and build
 * chromatograms from per-scan totals and mass windows. Expected values are traced from the known
 * peak positions.
 */
using System;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using NUnit.Framework;

namespace Calvetix.SYLEDOR.Tests
{
    public class DataTests
    {
        /// <summary>A synthetic profile of 0.1 u points from 100 u with Gaussian peaks at 105 u and 112 u.</summary>
        static ScanData Profile(double height)
        {
            // Point i sits at 100 + 0.1 i u, so i = 50 is 105 u and i = 120 is 112 u.
            var scan = new ScanData { StartMz10Mu = 10000 };
            for (int i = 0; i < 200; i++)
            {
                // Baseline 10, plus a peak of the given height at 105 u and one of half that
                // height at 112 u, each with a width of 2 points (exponent divisor 8 = 2 × 2²).
                scan.Intensities.Add((uint)(10 + height * Math.Exp(-Math.Pow(i - 50, 2) / 8.0) + height / 2 * Math.Exp(-Math.Pow(i - 120, 2) / 8.0)));
                scan.IsSaturatedList.Add(false);
            }
            return scan;
        }

        static CentroidSpectrum Centroid(ScanData scan, EventHeader header = null)
        {
            var ev = AcquisitionEventFactory.CreateScanEvent();
            // A supplied header is passed through so the converter can fill it; otherwise an empty
            // header is used.
            return ProtobufProfileToCentroidConverter.CalculateScanCentroidSpectrum(scan, ev.ScanEvent, header ?? new EventHeader(), 10);
        }

        [Test]
        public void DecodeProfileToCentroidSpectrumAndBack()
        {
            var data = new EventData { EventHeader = new EventHeader(), ScanData = Profile(5000) };
            // The event goes through protobuf bytes before centroiding, so the parsed copy is what
            // gets used.
            var parsed = EventData.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(data));
            var spectrum = Centroid(parsed.ScanData, parsed.EventHeader);

            // The centroids fall at 10500 and 11200, the two peak centres in 0.01 u. The taller
            // 105 u peak is first and is the base peak.
            Assert.That(spectrum.Mz10MuList, Is.EqualTo(new uint[] { 10500, 11200 }));
            Assert.That(spectrum.GetIntensity(0), Is.GreaterThan(spectrum.GetIntensity(1)));
            // The converter writes TIC and base peak intensity into the header it was given.
            Assert.That(parsed.EventHeader.TotalIntensity, Is.EqualTo(spectrum.GetTIC()));
            Assert.That(parsed.EventHeader.BasePeakIntensity, Is.EqualTo(spectrum.GetIntensity(0)));
            Assert.That(spectrum.GetMassChromatogram(10500).Intensity, Is.EqualTo(spectrum.GetIntensity(0)));

            var wire = CentroidSpectrum.Parser.ParseFrom(spectrum.GetEncodedMessageByteArray());
            // The parsed message is decoded before its lists are compared with the original.
            wire.DecodeMessage();
            Assert.That(wire.Mz10MuList, Is.EqualTo(spectrum.Mz10MuList));
            Assert.That(wire.AccumulatedIntensityList, Is.EqualTo(spectrum.AccumulatedIntensityList));
        }

        [Test]
        public void SimChannelsDecodeToOneEntryEach()
        {
            var sim = new SimData();
            sim.ChannelDataList.Add(new SimCh { Q1Mz10Mu = 20000, Intensity = 300 });
            sim.ChannelDataList.Add(new SimCh { Q1Mz10Mu = 30000, Intensity = 700, IsSaturated = true });
            var header = new EventHeader();
            // Each channel becomes one centroid entry. The header total is 300 + 700 = 1000, and
            // the mass chromatogram at 30000 returns the intensity with its saturated flag.
            var spectrum = ProtobufProfileToCentroidConverter.CalculateSIMCentroidSpectrum(SimData.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(sim)), 0, header);

            Assert.That(spectrum.Mz10MuList, Is.EqualTo(new uint[] { 20000, 30000 }));
            Assert.That(header.TotalIntensity, Is.EqualTo(1000));
            Assert.That(spectrum.GetMassChromatogram(30000), Is.EqualTo((700u, true)));
        }

        [Test]
        public void ChromatogramsFromScans()
        {
            // Three scans 500 ms apart with heights 1000, 3000 and 2000. Each gives a TIC point
            // and a point summed over 111.50 to 112.50 u, the window around the smaller peak.
            var points = new[] { 1000.0, 3000.0, 2000.0 }.Select((h, i) =>
            {
                var s = Centroid(Profile(h));
                return (tic: new ChromatogramPoint { RetentionTimeMsec = i * 500, Intensity = s.GetTIC() },
                        mc: new ChromatogramPoint { RetentionTimeMsec = i * 500, Intensity = s.GetMassChromatogram(11150, 11250).Intensity });
            }).ToList();

            var tic = new ChromatogramSYLEDOR(ChromatogramType.Tic, 1, 1, EventAcqMode.Q1Scan, Polarity.Positive, 1, 3, points.Select(p => p.tic).ToList());
            // This overload takes m/z bounds rather than a type, and the asserts show it yields an
            // Mc chromatogram.
            var mc = new ChromatogramSYLEDOR(1, 1, 0, EventAcqMode.Q1Scan, Polarity.Positive, 1, 3, 11150, 11250, points.Select(p => p.mc).ToList());

            Assert.That(tic.MinInterval, Is.EqualTo(500));
            Assert.That(tic.IsSameInterval, Is.True);
            Assert.That(tic.EndRetentionTimeMsec, Is.EqualTo(1000));
            // Heights rise and then fall, so the TIC is neither ascending nor descending.
            Assert.That(tic.ChromPointList.Select(p => p.Intensity).ToList(), Is.Not.Ordered.Ascending.And.Not.Ordered.Descending);
            Assert.That(mc.ChromType, Is.EqualTo(ChromatogramType.Mc));
            Assert.That(mc.ChromPointList.ElementAt(1).Intensity, Is.GreaterThan(mc.ChromPointList.ElementAt(0).Intensity));
            // The window holds only the 112 u peak, so it stays below the TIC of the same scan.
            Assert.That(mc.ChromPointList.ElementAt(1).Intensity, Is.LessThan(tic.ChromPointList.ElementAt(1).Intensity));
        }

        [Test]
        public void SumTicWithUnevenLoopsStaysUnevenWhenStored()
        {
            // A record flagged as uneven must keep that flag through serialization and
            // chromatogram construction.
            var stored = SumTICInformation.Parser.ParseFrom(new SumTICInformation { IsSameInterval = false, MinInterval = 100 }.SerializeToByteArray());
            Assert.That(new ChromatogramSYLEDOR(ChromatogramType.SumTic, stored).IsSameInterval, Is.False);
        }

        [Test]
        public void PeakMonitorCentroidAtTwentyPointsPerMass()
        {
            // 0.05 u a point from 100 u, 0.5 u margins, one Gaussian peak at 102 u.
            var data = new PeakMonitorData { StartMz10Mu = 10000, EndMz10Mu = 10400, FrontMzMargin10Mu = 50, BehindMzMargin10Mu = 50, MeasurementPointPerMass = 20, MeasurementPoint = 80 };
            // With 0.05 u per point from 100 u, point 40 is 100 + 40 × 0.05 = 102 u, and 80 points
            // cover 100 to 104 u.
            data.IntensityList.AddRange(Enumerable.Range(0, 80).Select(i => (uint)(10 + 5000 * Math.Exp(-Math.Pow(i - 40, 2) / 8.0))));
            var wrapper = new PeakMonitorDataSetWrapper();
            // The data are handed over as a serialized ByteString; CentroidMzList_u then holds a
            // single centroid in u.
            wrapper.SetByteString(Google.Protobuf.MessageExtensions.ToByteString(data), 0f, false);
            Assert.That(wrapper.CentroidMzList_u.Single(), Is.EqualTo(102.0).Within(0.01));
        }
    }
}
