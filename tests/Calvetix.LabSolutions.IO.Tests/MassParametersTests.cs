/*
 * Checks TlmParametersObject on a parameters stream built by MsDataFile.Parameters with three
 * events: a scan and an MRM event over 0..60000, then a later MRM event over 60000..120000. One
 * test deserializes the stream and queries segments, polarity, acquisition mode, transitions and
 * mass range by segment and event number. Another round-trips the stream through
 * SerializeMassParameters, a third loads a data file and sets an XML event table that lacks
 * AcqMode, and the last cuts the stream short. MakeStream is internal static, so other test
 * classes can reach it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using LabSolutionsIOExample;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// Triple-quadrupole acquisition parameters (the "MassParameters" stream of an LCMS-TQ file)
    /// read by TlmParametersObject from a stream the test writes in the stored layout.
    /// </summary>
    [TestFixture]
    public class MassParametersTests
    {
        /// <summary>
        /// Each tuple gives a name, a start and end time, the acquisition mode, a polarity flag (0
        /// reads back Positive, 1 Negative), the raw low and high mass, and transitions as raw
        /// (start mass, end mass, CE).
        /// </summary>
        internal static byte[] MakeStream() => MsDataFile.Parameters(DeviceIds.MSID_3030,
            ("scan", 0, 60000, AcqModes.Q1Scan, 0, 1000000, 5000000, new (int, int, int)[0]),
            ("caffeine", 0, 60000, AcqModes.MRM, 1, 0, 0, new[] { (1951000, 1381000, -20000), (1951000, 1100000, -30000) }),
            ("late", 60000, 120000, AcqModes.MRM, 0, 0, 0, new[] { (3000000, 2000000, 15000) }));

        [Test]
        public void Deserialize_GivesEventsSegmentsPolarityAndTransitions()
        {
            var param = new TlmParametersObject();
            Assert.That(param.DeserializeMassParameters(MakeStream()), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(param.IsReadable(), Is.True);
            Assert.That(param.DeviceID, Is.EqualTo(DeviceIds.MSID_3030));

            // events 1 and 2 share a time window, so they form segment 1; event 3 is segment 2
            Assert.That(param.GetEventCount(1), Is.EqualTo(2));
            // Event numbers run across segments: the late event is the only event of segment 2 yet
            // keeps number 3, as the later (2, 3) calls show.
            Assert.That(param.GetEventCount(2), Is.EqualTo(1));
            // A time of 90000 lies only in the late event's window 60000..120000, so the list
            // holds segment 2 alone.
            Assert.That(param.ConvertSegmentFromRTime(out List<short> segs, 90000), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(segs, Is.EqualTo(new short[] { 2 }));
            // The range runs from the earliest start over all events, 0, to the latest end,
            // 120000.
            Assert.That(param.GetAnalysisTime(out int start, out int end, 0), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((start, end), Is.EqualTo((0, 120000)));

            // Arguments are (segment, event): event 1 is the scan, and event 2 is caffeine, whose
            // flag 1 reads back as Negative.
            Assert.That(param.GetPolarity(1, 1), Is.EqualTo(Polarities.Positive));
            Assert.That(param.GetPolarity(1, 2), Is.EqualTo(Polarities.Negative));
            Assert.That(param.GetAcqMode(1, 2), Is.EqualTo(AcqModes.MRM));

            // trans lists caffeine's two transitions in stored order, so index 1 is the one with
            // CE −30000.
            param.GetTransition(out List<MzTransition> trans, 1, 2);
            Assert.That(trans.Count, Is.EqualTo(2));
            Assert.That(trans[1].StartMassRaw, Is.EqualTo(1951000));
            Assert.That(trans[1].EndMassRaw, Is.EqualTo(1100000));
            Assert.That(trans[1].CE, Is.EqualTo(-30000));

            int lo = 0, hi = 0;
            // The starting zeros are replaced by the scan event's stored range of
            // 1000000..5000000.
            Assert.That(param.GetMassRawRange(ref lo, ref hi, 1, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((lo, hi), Is.EqualTo((1000000, 5000000)));
        }

        [Test]
        public void SerializeThenDeserialize_KeepsTheEvents()
        {
            var param = new TlmParametersObject();
            param.DeserializeMassParameters(MakeStream());
            // The buffer comes from the loaded state, and a fresh object must read it back in the
            // same layout.
            Assert.That(param.SerializeMassParameters(out byte[] buf), Is.EqualTo(IoModuleResult.S_OK));

            var again = new TlmParametersObject();
            Assert.That(again.DeserializeMassParameters(buf), Is.EqualTo(IoModuleResult.S_OK));
            // Segment 2, event 3 is the late event; its single transition, its positive polarity
            // and segment 1's two events all survive the round trip.
            again.GetTransition(out List<MzTransition> trans, 2, 3);
            Assert.That(trans.Count, Is.EqualTo(1));
            Assert.That(trans[0].StartMassRaw, Is.EqualTo(3000000));
            Assert.That(again.GetPolarity(2, 3), Is.EqualTo(Polarities.Positive));
            Assert.That(again.GetEventCount(1), Is.EqualTo(2));
        }

        [Test]
        public void SetParameters_WithAnEventLackingItsMode_KeepsTheEvents()
        {
            // an LCMS-TQ data file of MakeStream's events; the new event table names no AcqMode
            string path = MassDataProcJobTests.WriteMsData(Path.Combine(Path.GetTempPath(), "tlm-" + Guid.NewGuid().ToString("N") + ".lcd"), 1000);
            var data = new DataObject();
            try
            {
                Assert.That(data.IO.LoadData(path), Is.EqualTo(IoModuleResult.S_OK));
                // The table names segment 1, event 1 with a Polarity only and no AcqMode.
                string xml = "<MSParameter Version=\"1.0\"><Segment no=\"1\"><Event no=\"1\"><Polarity>Positive</Polarity></Event></Segment></MSParameter>";
                // The refused table leaves the loaded events untouched: event 2 of segment 1 still
                // reads MRM afterwards.
                Assert.That(data.MS.Parameters.SetParameters(xml, MassParams.Parameter), Is.EqualTo(IoModuleResult.E_FAIL));
                Assert.That(data.MS.Parameters.GetAcqMode(1, 2), Is.EqualTo(AcqModes.MRM));
            }
            finally
            {
                data.IO.Close();
                File.Delete(path);
            }
        }

        [Test]
        public void Deserialize_TruncatedStream_IsUnsupported()
        {
            byte[] buf = MakeStream();
            var param = new TlmParametersObject();
            // Only the first 80 bytes are kept, and a stream that ends early is answered with
            // E_UNSUPPORTEDFILE rather than an exception.
            Assert.That(param.DeserializeMassParameters(new List<byte>(buf).GetRange(0, 80).ToArray()), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
        }
    }
}
