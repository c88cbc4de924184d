/*
 * Checks the QTFL protobuf types in two ways. First, reflection loads every generated descriptor
 * holder and message class and cross-checks them against each other. Then three representative
 * messages are filled, written to binary, merged back, formatted to JSON and parsed again.
 * BinaryThenJson does both round trips for any message type and returns the copy parsed from JSON,
 * so each test's own asserts run on a message that has passed through both formats.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using NUnit.Framework;
using QTFL;

namespace QTFL.Tests
{
    public class QtflMessageTests
    {
        // Every *Reflection holder builds its file descriptor, and every message class finds itself in it
        // (a damaged descriptor or a wrong MessageTypes index fails here).
        [Test]
        public void EveryDescriptorLoadsAndNamesItsClass()
        {
            var types = typeof(QTFLParameters).Assembly.GetTypes();
            // Every type whose name ends in Reflection is read as a file-descriptor holder through
            // its static Descriptor property; the test expects 18 of them and none null.
            var files = types.Where(t => t.Name.EndsWith("Reflection"))
                .Select(t => (FileDescriptor)t.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static).GetValue(null))
                .ToList();
            Assert.AreEqual(18, files.Count);
            Assert.That(files, Has.None.Null);
            // GetTypes includes nested types, so this takes every concrete message class, nested
            // ones too; the count has only a lower bound, more than 140.
            var messages = types.Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            Assert.That(messages.Count, Is.GreaterThan(140));
            foreach (var t in messages)
            {
                var d = (MessageDescriptor)t.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                // Each message's descriptor must point back at the same CLR type and belong to one
                // of the loaded files; the type's full name becomes the failure message.
                Assert.AreEqual(t, d.ClrType, t.FullName);
                Assert.That(files, Does.Contain(d.File), t.FullName);
            }
        }

        // A method as QtflParametersObject reads it: id table, instrument settings, segments and events with DDA.
        [Test]
        public void QtflParametersRoundTrip()
        {
            var p = new QTFLParameters { Version = 3, DeviceID = 7, MainInterfaceType = 2, MaxMz = 2000000, IsAnalogUse = true };
            p.IdTable = new IDTable();
            p.IdTable.IdTable.Add(new IDTable.Types.ID { KeyID = 11, EventNo = 1 });
            p.IdTable.IdTable.Add(new IDTable.Types.ID { KeyID = 12, EventNo = 2 });
            p.IdTableCh = new IDTable_Ch();
            // Key 12 gets a per-event channel table whose channel id is a two-byte ByteString.
            var ch = new IDTable_Ch.Types.ID { KeyID = 12, ChIDTable = new IDTable_Ch_inEvent() };
            ch.ChIDTable.IdTable.Add(new IDTable_Ch_inEvent.Types.ID { ChID = ByteString.CopyFrom(1, 2), ChNo = 1 });
            p.IdTableCh.IdTable.Add(ch);
            p.InstParam = new InstParam { DetectorVoltageMode = DETECTOR_VOLTAGE_MODE.DetectorVoltageAbsolute, DetectorVoltageRelative = -50, UseCIDGas = true, QTransmissionMzWidthNmz = 3000 };
            p.SegmentArray = new SegmentArray();
            var seg = new SegmentParam { StartTime = 0, EndTime = 600000 };
            seg.KeyIDArray.Add(new uint[] { 11, 12 });
            p.SegmentArray.SegmentArray_.Add(seg);
            p.EventArray = new EventArray();
            // Setting DLVoltage selects that member of its oneof, and the case check after the
            // round trip confirms that this choice survives both formats.
            p.EventArray.EventArray_.Add(new EventParam { KeyID = 11, AcqMode = ACQ_MODE_QTFL.AtypeMs, PolarityPositive = true, StartMz = 100000, EndMz = 1000000, DLVoltage = 5 });
            // Event 12 is the MS/MS event whose DDA parent is the survey event 11.
            var dda = new EventParam { KeyID = 12, AcqMode = ACQ_MODE_QTFL.AtypeMsms, DDAParentKeyID = 11, Q1Resolution = Q1_RESOLUTION.UnitResolution };
            dda.DdaConfig = new DDAConfig { SearchMzFirstNmz = 100000, SearchMzLastNmz = 900000, IsValence = true, ValenceFirst = 1, ValenceLast = 3, UseIncludeIon = true };
            // An empty IncludeIon is still one element of the repeated field, so the list keeps
            // its length through the round trip.
            dda.DdaConfig.IncludeIon.Add(new IncludeIon());
            p.EventArray.EventArray_.Add(dda);

            var read = BinaryThenJson(p);
            Assert.AreEqual(12u, read.IdTable.IdTable[1].KeyID);
            Assert.AreEqual(EventParam.DLVoltageOptionOneofCase.DLVoltage, read.EventArray.EventArray_[0].DLVoltageOptionCase);
            Assert.AreEqual(3u, read.EventArray.EventArray_[1].DdaConfig.ValenceLast);
            Assert.AreEqual(new uint[] { 11, 12 }, read.SegmentArray.SegmentArray_[0].KeyIDArray.ToArray());
        }

        // The GUM.CONFIG stream as QtflGumObject reads it, with every imported file (StartSetting among them).
        [Test]
        public void ConfigInfoDataRoundTrip()
        {
            var c = new ConfigInfoData { UseFlg = true, DeviceName = "QTFL", Ifs = ConfigInfoData.Types.Ifs.Apci, AnalogUse = true };
            c.Startsettingdata = new StartSettingData { UnstableMode = true };
            c.Eeprominfodata = new EepromInfoData { Q1RfApplicationModeNega = 2 };
            c.AutotuningSample = new SampleTableData();
            c.AutotuningSample.Tablerow.Add(new SampleTableRow { Samplename = "s1", Polarity = Polarity.Nega, TheoreticalNmz = 1234567 });
            c.Syschkinfodata = new SysChkInfoData();
            c.Detailinfodata = new DetailInfoData();

            var read = BinaryThenJson(c);
            Assert.IsTrue(read.Startsettingdata.UnstableMode);
            Assert.AreEqual(Polarity.Nega, read.AutotuningSample.Tablerow[0].Polarity);
        }

        // The GUM.METHOD stream: three opaque byte blocks.
        [Test]
        public void MethodStreamRoundTrip()
        {
            // The 300 zero bytes check that a long run of zeros is kept whole; in JSON, bytes
            // fields travel as base64.
            var m = new MethodStream { Ms = ByteString.CopyFrom(0, 1, 255), MsInterface = ByteString.CopyFromUtf8("if"), MsProgram = ByteString.CopyFrom(new byte[300]) };
            Assert.AreEqual(300, BinaryThenJson(m).MsProgram.Length);
        }

        /// <summary>
        /// Merges the binary form into a fresh instance and compares it with the original. Then it
        /// formats that copy to JSON and parses the text back with the same descriptor, and the
        /// JSON text is the failure message of the second compare.
        /// </summary>
        static T BinaryThenJson<T>(T message) where T : IMessage<T>, new()
        {
            var fromBinary = new T();
            using (var stream = new MemoryStream(message.ToByteArray()))
            {
                fromBinary.MergeFrom(stream);
            }
            Assert.AreEqual(message, fromBinary);
            var json = JsonFormatter.Default.Format(fromBinary);
            // Parse with a descriptor returns an IMessage, hence the cast to T.
            var fromJson = (T)JsonParser.Default.Parse(json, fromBinary.Descriptor);
            Assert.AreEqual(message, fromJson, json);
            return fromJson;
        }
    }
}
