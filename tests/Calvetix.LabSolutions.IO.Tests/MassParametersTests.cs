using System.Collections.Generic;
using System.IO;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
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
        private const short Q1SCAN = (short)AcqModes.Q1Scan;
        private const short MRM = (short)AcqModes.MRM;

        private static void Ints(BinaryWriter w, int count, int value = 0)
        {
            for (int i = 0; i < count; i++) w.Write(value);
        }

        // Version-0 event parameter (event time, Q1/Q3 resolution, parent event, auto MS/MS kind).
        private static void EventParamV0(BinaryWriter w, int eventTime)
        {
            w.Write(eventTime); w.Write((ushort)1); w.Write((ushort)1); w.Write((short)0); w.Write((short)0);
        }

        // Two version-0 analog-out tables with no entries.
        private static void AnalogV0(BinaryWriter w)
        {
            for (int i = 0; i < 2; i++) { w.Write(0u); w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0); w.Write((short)0); }
        }

        private static void Event(BinaryWriter w, short id, string name, int start, int end, short acqMode, ushort polarity,
            int q1StartRaw, int q1EndRaw, (int q1, int q3, int ce)[] channels)
        {
            w.Write(0u);                       // event block, version 0
            w.Write(id); w.Write((uint)id);    // event ID, key ID
            w.Write(name); w.Write(start); w.Write(end); w.Write(acqMode); w.Write(polarity);
            // scan event, version 0: event parameter, scan range, analog tables, survey condition
            w.Write(0u);
            EventParamV0(w, 500);
            w.Write(q1StartRaw); w.Write(q1EndRaw); w.Write(0); w.Write(0);
            w.Write(0); Ints(w, 32);
            AnalogV0(w);
            w.Write(0u); w.Write((ushort)0); for (int i = 0; i < 4; i++) w.Write((short)0);
            // SIM event, version 1: event parameter, SIM parameter, channels, analog tables
            w.Write(1u);
            EventParamV0(w, 300);
            w.Write((short)0); w.Write((short)0); w.Write(0);
            w.Write((short)channels.Length);
            foreach (var ch in channels)
            {
                w.Write(0u);
                w.Write(ch.q1); w.Write(ch.q3); w.Write(1000); w.Write(100); w.Write((short)0);
                w.Write(0);
                for (int i = 0; i < 32; i++) w.Write(i == 17 ? ch.ce : 0);
            }
            AnalogV0(w);
        }

        internal static byte[] MakeStream()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(Encoding.ASCII.GetBytes("CTLM3030Parameters".PadRight(64, '\0')));
                w.Write(4u); w.Write(0u);          // compatible version, version
                w.Write((ushort)DeviceIds.MSID_3030);
                // general parameters
                w.Write(0); w.Write((ushort)1); w.Write(230000u); w.Write((ushort)1); w.Write((ushort)1); w.Write(0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((short)0);
                w.Write(4u);                       // next key ID
                w.Write((short)3);                 // events
                Event(w, 1, "scan", 0, 60000, Q1SCAN, 0, 1000000, 5000000, new (int, int, int)[0]);
                Event(w, 2, "caffeine", 0, 60000, MRM, 1, 0, 0, new[] { (1951000, 1381000, -20000), (1951000, 1100000, -30000) });
                Event(w, 3, "late", 60000, 120000, MRM, 0, 0, 0, new[] { (3000000, 2000000, 15000) });
            }
            return ms.ToArray();
        }

        [Test]
        public void Deserialize_GivesEventsSegmentsPolarityAndTransitions()
        {
            var param = new TlmParametersObject();
            Assert.That(param.DeserializeMassParameters(MakeStream()), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(param.IsReadable(), Is.True);
            Assert.That(param.DeviceID, Is.EqualTo(DeviceIds.MSID_3030));

            // events 1 and 2 share a time window, so they form segment 1; event 3 is segment 2
            Assert.That(param.GetEventCount(1), Is.EqualTo(2));
            Assert.That(param.GetEventCount(2), Is.EqualTo(1));
            Assert.That(param.ConvertSegmentFromRTime(out List<short> segs, 90000), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That(segs, Is.EqualTo(new short[] { 2 }));
            Assert.That(param.GetAnalysisTime(out int start, out int end, 0), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((start, end), Is.EqualTo((0, 120000)));

            Assert.That(param.GetPolarity(1, 1), Is.EqualTo(Polarities.Positive));
            Assert.That(param.GetPolarity(1, 2), Is.EqualTo(Polarities.Negative));
            Assert.That(param.GetAcqMode(1, 2), Is.EqualTo(AcqModes.MRM));

            param.GetTransition(out List<MzTransition> trans, 1, 2);
            Assert.That(trans.Count, Is.EqualTo(2));
            Assert.That(trans[1].StartMassRaw, Is.EqualTo(1951000));
            Assert.That(trans[1].EndMassRaw, Is.EqualTo(1100000));
            Assert.That(trans[1].CE, Is.EqualTo(-30000));

            int lo = 0, hi = 0;
            Assert.That(param.GetMassRawRange(ref lo, ref hi, 1, 1), Is.EqualTo(IoModuleResult.S_OK));
            Assert.That((lo, hi), Is.EqualTo((1000000, 5000000)));
        }

        [Test]
        public void SerializeThenDeserialize_KeepsTheEvents()
        {
            var param = new TlmParametersObject();
            param.DeserializeMassParameters(MakeStream());
            Assert.That(param.SerializeMassParameters(out byte[] buf), Is.EqualTo(IoModuleResult.S_OK));

            var again = new TlmParametersObject();
            Assert.That(again.DeserializeMassParameters(buf), Is.EqualTo(IoModuleResult.S_OK));
            again.GetTransition(out List<MzTransition> trans, 2, 3);
            Assert.That(trans.Count, Is.EqualTo(1));
            Assert.That(trans[0].StartMassRaw, Is.EqualTo(3000000));
            Assert.That(again.GetPolarity(2, 3), Is.EqualTo(Polarities.Positive));
            Assert.That(again.GetEventCount(1), Is.EqualTo(2));
        }

        [Test]
        public void Deserialize_TruncatedStream_IsUnsupported()
        {
            byte[] buf = MakeStream();
            var param = new TlmParametersObject();
            Assert.That(param.DeserializeMassParameters(new List<byte>(buf).GetRange(0, 80).ToArray()), Is.EqualTo(IoModuleResult.E_UNSUPPORTEDFILE));
        }
    }
}
