/*
 * Checks how MIVILIA settings turn into device payload messages. A time program of detector
 * voltage steps is sorted and converted to device SetEmhv commands, with values scaled by the
 * validator's decimal places. The result is then round-tripped through protobuf bytes. The narrow
 * peak monitor factory is checked for event count, margins, repeat settings, a JSON round trip and
 * rejection of a zero repeat count. It is also checked for taking a profile file from the work
 * folder in place of its built-in events.
 */
using System;
using System.IO;
using System.Linq;
using Calvetix.MIVILIA.Debugger;
using Calvetix.MIVILIA.Device;
using Google.Protobuf;
using NUnit.Framework;
using Command = Calvetix.MIVILIA.TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA;

namespace Calvetix.MIVILIA.Tests
{
    [TestFixture]
    public class PayloadTests
    {
        [OneTimeSetUp]
        public void Setup() => DebugLog.IsLoggerTestMode = true;

        [Test]
        public void TimeProgram_ConvertsToDetectorVoltageCommands()
        {
            var program = AcquisitionTimeProgramFactoryMIVILIA.Create();
            // The items are added out of time order; SortByTime puts the 60000 ms absolute step
            // first.
            program.AddItem(new TimeProgramItemMIVILIA { Time = 120000, Code = Command.DetectorHvRelative, Data = 20 });
            program.AddItem(new TimeProgramItemMIVILIA { Time = 60000, Code = Command.DetectorHvAbsolute, Data = 150 });
            program.SortByTime();
            // Scale is 10 raised to the parameter's decimal places, so stored integers are divided
            // by it; with two places, 150 would mean 1.50.
            double Scale(ParameterID id) => Math.Pow(10, ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionTimeProgram, id)).DecimalPlaces);

            // The 1.0 argument is the base for relative steps: the relative item becomes 1.0 plus
            // its scaled data, while the absolute item is just its scaled data.
            var device = program.ConvertToDeviceTimeProgram(1.0f);

            Assert.That(device.ItemList.Select(x => x.TimeMsec), Is.EqualTo(new uint[] { 60000, 120000 }));
            Assert.That(device.ItemList.All(x => x.CommandCode == ManualCommandMSNT.SetEmhv), Is.True);
            Assert.That(device.ItemList[0].Data.FloatType, Is.EqualTo(150 / Scale(ParameterID.TimeProgDetectorHvAbsolute)).Within(1e-5));
            Assert.That(device.ItemList[1].Data.FloatType, Is.EqualTo(1.0 + 20 / Scale(ParameterID.TimeProgDetectorHvRelative)).Within(1e-5));
            Assert.That(TimeProgramMSNT.Parser.ParseFrom(device.ToByteArray()), Is.EqualTo(device));
        }

        [Test]
        public void NarrowPeakMonitor_BuildsEightEventsWithMargins()
        {
            // Every event must carry the repeat count of 30; passing 0 instead throws
            // ArgumentOutOfRangeException.
            var set = PeakMonitorParametersExFactory.CreateNarrowPeakMonitorMSNT(PeakMonitorParametersExFactory.MonitorGroup.PFTBA, VoltageTableNumber.EiNotUseCid, true, 30);

            var events = set.PeakMonitorParameters.PeakMonitorEventList;
            Assert.That(set.Mode, Is.EqualTo(PeakMonitorMode.Narrow));
            Assert.That(events, Has.Count.EqualTo(set.PeakMonitorParameters.EventNumber));
            // The list holds as many events as EventNumber says, but only three of them are marked
            // for execution.
            Assert.That(events.Count(x => x.IsExecute), Is.EqualTo(3));
            // Margins lie outside the nominal range. Start plus the front margin is 6650 and end
            // minus the back margin is 7150, which is 66.50 to 71.50 u in 0.01 u units.
            Assert.That(events[0].StartMz10Mu + events[0].MzMarginFront10Mu, Is.EqualTo(6650));
            Assert.That(events[0].EndMz10Mu - events[0].MzMarginBehind10Mu, Is.EqualTo(7150));
            Assert.That(events[0].MzMarginFront10Mu, Is.GreaterThan(0));
            Assert.That(events.All(x => x.RepeatCount == 30 && x.VoltageTableNumber == VoltageTableNumber.EiNotUseCid), Is.True);
            // The Google.Protobuf JSON formatter and parser must reproduce the set exactly; the
            // next test writes its profile file in this format.
            Assert.That(PeakMonitorParametersExMSNT.Parser.ParseJson(JsonFormatter.Default.Format(set)), Is.EqualTo(set));
            Assert.Throws<ArgumentOutOfRangeException>(() => PeakMonitorParametersExFactory.CreateNarrowPeakMonitorMSNT(PeakMonitorParametersExFactory.MonitorGroup.PFTBA, VoltageTableNumber.EiNotUseCid, true, 0));
        }

        [Test]
        public void NarrowPeakMonitor_PrefersInstalledProfile()
        {
            var cwd = Environment.CurrentDirectory;
            var dir = Path.Combine(Path.GetTempPath(), "mivilia-" + Guid.NewGuid().ToString("N"));
            // Without the registry value the work folder is C:\LabSolutions\Work, a relative folder name off Windows.
            var work = Directory.CreateDirectory(Path.Combine(dir, @"C:\LabSolutions\Work"));
            try
            {
                Environment.CurrentDirectory = dir;
                // Built from another group and the CI table with one event removed, so a loaded
                // file shows up both as 7 events and as a different table number.
                var profile = PeakMonitorParametersExFactory.CreateNarrowPeakMonitorMSNT(PeakMonitorParametersExFactory.MonitorGroup.WaterAir, VoltageTableNumber.CiNotUseCid);
                profile.PeakMonitorParameters.PeakMonitorEventList.RemoveAt(1);
                File.WriteAllText(Path.Combine(work.FullName, "PeakMonitorNarrowEventPositive.json"), JsonFormatter.Default.Format(profile));

                // No repeat count and an acquisition count of 5. The asserts show the file's
                // events are used, with the acquisition count still applied to each one.
                var set = PeakMonitorParametersExFactory.CreateNarrowPeakMonitorMSNT(PeakMonitorParametersExFactory.MonitorGroup.PFTBA, VoltageTableNumber.EiNotUseCid, true, null, 5);

                Assert.That(set.PeakMonitorParameters.PeakMonitorEventList, Has.Count.EqualTo(7));
                Assert.That(set.PeakMonitorParameters.PeakMonitorEventList.All(x => x.VoltageTableNumber == VoltageTableNumber.CiNotUseCid && x.AcquisitionCount == 5), Is.True);
            }
            finally
            {
                // The working directory is restored before dir is deleted, so the folder being
                // deleted is not the current directory.
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
